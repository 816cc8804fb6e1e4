// Stand-in for the Aga.Controls tree view (a node of its model).
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 模型中的一个节点：文字、Tag、图像序号（未选中 ImageIndex，选中 SelectedImageIndex，
    /// 取自 TreeViewAdv.ImageList，-1 为无图像）和子节点。
    /// </summary>
    public class Node
    {
        private string _text;
        private object _tag;
        private int _imageIndex = -1;
        private int _selectedImageIndex = -1;
        private Node _parent;
        private NodeCollection _nodes;

        internal TreeModel Owner;

        public Node()
            : this(string.Empty)
        {
        }

        public Node(string text)
        {
            _text = text;
            _nodes = new NodeCollection(this);
        }

        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    NotifyChanged();
                }
            }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                if (_imageIndex != value)
                {
                    _imageIndex = value;
                    NotifyChanged();
                }
            }
        }

        /// <summary>
        /// 选中时的图像序号；小于 0 时选中也用 ImageIndex。
        /// </summary>
        public int SelectedImageIndex
        {
            get { return _selectedImageIndex; }
            set
            {
                if (_selectedImageIndex != value)
                {
                    _selectedImageIndex = value;
                    NotifyChanged();
                }
            }
        }

        public Node Parent
        {
            get { return _parent; }
        }

        public Collection<Node> Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// 节点所在的模型，节点还未挂到模型上时为 null。
        /// </summary>
        internal TreeModel Model
        {
            get
            {
                Node node = this;
                while (node._parent != null)
                    node = node._parent;
                return node.Owner;
            }
        }

        private void NotifyChanged()
        {
            TreeModel model = Model;
            if (model != null)
                model.OnNodeChanged(this);
        }

        private void NotifyStructureChanged()
        {
            TreeModel model = Model;
            if (model != null)
                model.OnStructureChanged(this);
        }

        /// <summary>
        /// 子节点集合：加入时节点离开原来的父节点，每次变动都通知模型。
        /// </summary>
        private class NodeCollection : Collection<Node>
        {
            private Node _owner;

            public NodeCollection(Node owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item._parent != null)
                    item._parent.Nodes.Remove(item);
                item._parent = _owner;
                base.InsertItem(Math.Min(index, Count), item);
                // Every change here raises one structure change for the parent. Aga.Controls
                // instead reports insertions and removals through their own model events.
                _owner.NotifyStructureChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index]._parent = null;
                base.RemoveItem(index);
                _owner.NotifyStructureChanged();
            }

            protected override void SetItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item._parent != null)
                    item._parent.Nodes.Remove(item);
                this[index]._parent = null;
                item._parent = _owner;
                base.SetItem(index, item);
                _owner.NotifyStructureChanged();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                    node._parent = null;
                base.ClearItems();
                _owner.NotifyStructureChanged();
            }
        }
    }
}
