// Stand-in for the Aga.Controls tree view (a row node of the tree).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// TreeViewAdv 中显示的一个节点。Tag 是它所显示的模型节点（Node）；第一层节点的 Parent 为 null。
    /// </summary>
    public class TreeNodeAdv
    {
        private TreeViewAdv _tree;
        private object _tag;
        private TreeNodeAdv _parent;
        private List<TreeNodeAdv> _nodes = new List<TreeNodeAdv>();
        private ReadOnlyCollection<TreeNodeAdv> _children;
        private bool _isExpanded;

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            _tree = tree;
            _tag = tag;
            _children = new ReadOnlyCollection<TreeNodeAdv>(_nodes);
        }

        public object Tag
        {
            get { return _tag; }
            internal set { _tag = value; }
        }

        public TreeViewAdv Tree
        {
            get { return _tree; }
        }

        /// <summary>
        /// 父节点；第一层节点（其父是不显示的根）为 null。
        /// </summary>
        public TreeNodeAdv Parent
        {
            // In this stub, first-level nodes report null. In Aga.Controls, their Parent is the
            // tree's hidden root node.
            get { return _parent == null || _parent._parent == null ? null : _parent; }
        }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return _children; }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

        /// <summary>
        /// 展开；先引发可取消的 BeforeExpand。没有子节点时不做什么。
        /// </summary>
        public void Expand()
        {
            _tree.ExpandNode(this);
        }

        public void Collapse()
        {
            _tree.CollapseNode(this);
        }

        /// <summary>
        /// 就地编辑节点文字（树的 LabelEdit 为 true 时）。
        /// </summary>
        public void BeginEdit()
        {
            _tree.BeginEdit(this);
        }

        internal TreeNodeAdv ParentNode
        {
            get { return _parent; }
            set { _parent = value; }
        }

        internal List<TreeNodeAdv> Nodes
        {
            get { return _nodes; }
        }

        internal bool Expanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }

        /// <summary>
        /// 第一层为 0，不显示的根为 -1。
        /// </summary>
        internal int Level
        {
            get
            {
                int level = -1;
                for (TreeNodeAdv node = _parent; node != null; node = node._parent)
                    level++;
                return level;
            }
        }
    }
}
