// Stand-in for the Aga.Controls tree view (its mouse event data).
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 树上的一次鼠标动作及其下的节点（不在任何节点上时为 null）。
    /// </summary>
    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        private TreeNodeAdv _node;
        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        public TreeNodeAdvMouseEventArgs(MouseEventArgs args, TreeNodeAdv node)
            : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {
            _node = node;
        }
    }
}
