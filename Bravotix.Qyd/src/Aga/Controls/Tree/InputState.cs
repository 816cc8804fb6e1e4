/*
 * Base for the tree's mouse and keyboard modes. Each subclass gets the TreeViewAdv it acts on. It
 * must handle key down, mouse down and mouse up, while move and double-click have do-nothing
 * defaults.
 */
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    internal abstract class InputState
    {
        private TreeViewAdv _tree;
        public TreeViewAdv Tree
        {
            get { return _tree; }
        }

        public InputState(TreeViewAdv tree)
        {
            _tree = tree;
        }

        /// <summary>
        /// The default returns false for states that ignore movement; ClickColumnState overrides it
        /// to return true.
        /// </summary>
        public virtual bool MouseMove(MouseEventArgs args)
        {
            return false;
        }

        public abstract void KeyDown(KeyEventArgs args);

        public virtual void MouseDoubleClick(TreeNodeAdvMouseEventArgs args)
        {
        }

        public abstract void MouseDown(TreeNodeAdvMouseEventArgs args);

        public abstract void MouseUp(TreeNodeAdvMouseEventArgs args);
    }
}
