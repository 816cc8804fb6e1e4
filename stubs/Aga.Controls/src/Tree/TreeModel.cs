// Stand-in for the Aga.Controls tree view (its model).
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 树的数据模型：Root 不显示，它的 Nodes 是树的第一层。节点的文字、图像或子节点一变，
    /// 显示这个模型的 TreeViewAdv 就随之更新。
    /// </summary>
    public class TreeModel
    {
        private Node _root;
        public Node Root
        {
            get { return _root; }
        }

        public Collection<Node> Nodes
        {
            get { return _root.Nodes; }
        }

        public TreeModel()
        {
            _root = new Node();
            _root.Owner = this;
        }

        /// <summary>
        /// Aga.Controls raises NodesChanged, NodesInserted, NodesRemoved and StructureChanged, each
        /// with event arguments.
        /// </summary>
        internal event Action<Node> NodeChanged;
        internal event Action<Node> StructureChanged;

        internal void OnNodeChanged(Node node)
        {
            if (NodeChanged != null)
                NodeChanged(node);
        }

        internal void OnStructureChanged(Node parent)
        {
            if (StructureChanged != null)
                StructureChanged(parent);
        }
    }
}
