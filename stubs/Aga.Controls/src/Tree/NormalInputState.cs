// Stand-in for the Aga.Controls tree view (its default input state).
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 平常的鼠标与键盘处理：单击加减号展开或折叠，单击节点选中它，双击有子节点的节点展开或折叠；
    /// 方向键移动选中、左右键折叠展开，F2 就地编辑。
    /// </summary>
    internal class NormalInputState : InputState
    {
        public NormalInputState(TreeViewAdv tree)
            : base(tree)
        {
        }

        /// <summary>
        /// Modifier keys are ignored here, so a click always selects one node. In Aga.Controls,
        /// Ctrl or Shift can extend the selection when multiple selection is on.
        /// </summary>
        public override void MouseDown(TreeNodeAdvMouseEventArgs args)
        {
            TreeNodeAdv node = args.Node;
            if (node == null)
                return;
            if (node.Children.Count > 0 && Tree.IsOnPlusMinus(node, args.Location))
                node.IsExpanded = !node.IsExpanded;
            else if (args.Button == MouseButtons.Left || args.Button == MouseButtons.Right)
                Tree.SelectedNode = node;
        }

        public override void MouseUp(TreeNodeAdvMouseEventArgs args)
        {
        }

        public override void MouseDoubleClick(TreeNodeAdvMouseEventArgs args)
        {
            TreeNodeAdv node = args.Node;
            if (node != null && node.Children.Count > 0 && args.Button == MouseButtons.Left
                && !Tree.IsOnPlusMinus(node, args.Location))
                node.IsExpanded = !node.IsExpanded;
        }

        public override void KeyDown(KeyEventArgs args)
        {
            TreeNodeAdv node = Tree.SelectedNode;
            switch (args.KeyCode)
            {
                case Keys.Up:
                    Tree.SelectRow(node == null ? 0 : Tree.RowOf(node) - 1);
                    break;
                case Keys.Down:
                    Tree.SelectRow(node == null ? 0 : Tree.RowOf(node) + 1);
                    break;
                case Keys.Home:
                    Tree.SelectRow(0);
                    break;
                case Keys.End:
                    Tree.SelectRow(int.MaxValue);
                    break;
                case Keys.Left:
                    if (node == null)
                        return;
                    if (node.IsExpanded && node.Children.Count > 0)
                        node.Collapse();
                    else if (node.Parent != null)
                        Tree.SelectedNode = node.Parent;
                    break;
                case Keys.Right:
                    if (node == null || node.Children.Count == 0)
                        return;
                    if (!node.IsExpanded)
                        node.Expand();
                    else
                        Tree.SelectedNode = node.Children[0];
                    break;
                case Keys.F2:
                    if (node == null || !Tree.LabelEdit)
                        return;
                    node.BeginEdit();
                    break;
                default:
                    return;
            }
            args.Handled = true;
        }
    }
}
