/*
 * Handles a pressed column header as one of the tree's input states. ClickColumnState remembers
 * where the press happened. Dragging far enough hands control to a ReorderColumnState. Releasing
 * the button first restores the tree's input, then raises the column-click notification.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    internal abstract class ColumnState : InputState
    {
        private TreeColumn _column;
        public TreeColumn Column
        {
            get { return _column; }
        }

        public ColumnState(TreeViewAdv tree, TreeColumn column)
            : base(tree)
        {
            _column = column;
        }
    }

    internal class ClickColumnState : ColumnState
    {
        private Point _location;

        public ClickColumnState(TreeViewAdv tree, TreeColumn column, Point location)
            :base(tree, column)
        {
            _location = location;            
        }

        public override void KeyDown(KeyEventArgs args)
        {
        }

        public override void MouseDown(TreeNodeAdvMouseEventArgs args)
        {
        }

        public override bool MouseMove(MouseEventArgs args)
        {
            // Both conditions must hold: a drag distance over 4 by TreeViewAdv.Dist, and
            // AllowColumnReorder. Otherwise this state stays active, and a later MouseUp still
            // counts as a click.
            if (TreeViewAdv.Dist(_location, new Point(args.X, args.Y)) > 4 && Tree.AllowColumnReorder)
            {
                Tree.Input = new ReorderColumnState(Tree, Column, new Point(args.X, args.Y));
                Tree.UpdateView();
            }
            return true;
        }

        public override void MouseUp(TreeNodeAdvMouseEventArgs args)
        {
            Tree.ChangeInput();
            Tree.UpdateView();
            Tree.OnColumnClicked(Column);
        }
    }
}
