// Stand-in for the Aga.Controls tree view (dragging a header column).
using System.Windows.Forms;
using System.Drawing;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 拖动表头的一列（表头画作按下）：松开时把该列移到鼠标所在列的位置；Esc 放弃。
    /// </summary>
    internal class ReorderColumnState : ColumnState
    {
        public ReorderColumnState(TreeViewAdv tree, TreeColumn column, Point location)
            : base(tree, column)
        {
        }

        public override void KeyDown(KeyEventArgs args)
        {
            if (args.KeyCode == Keys.Escape)
            {
                Tree.ChangeInput();
                Tree.UpdateView();
                args.Handled = true;
            }
        }

        public override void MouseDown(TreeNodeAdvMouseEventArgs args)
        {
        }

        /// <summary>
        /// Nothing is tracked or drawn while dragging here; Aga.Controls shows the dragged column's
        /// image.
        /// </summary>
        public override bool MouseMove(MouseEventArgs args)
        {
            return true;
        }

        public override void MouseUp(TreeNodeAdvMouseEventArgs args)
        {
            Tree.ChangeInput();
            Tree.MoveColumn(Column, args.X);
            Tree.UpdateView();
        }
    }
}
