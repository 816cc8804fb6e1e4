/*
 * Event argument types for the advanced tree view. The base type carries the affected node, a
 * derived type adds a settable Cancel flag, and a PaintEventArgs subtype adds the node, drawing
 * context, row index and row rectangle for drawing a single row. Every value is fixed at
 * construction except Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class TreeViewAdvEventArgs : EventArgs
    {
        private TreeNodeAdv _node;
        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            _node = node;
        }
    }

    /// <summary>
    /// Cancel starts false and is the only writable member among these argument types.
    /// </summary>
    public class TreeViewAdvCancelEventArgs : TreeViewAdvEventArgs
    {
        private bool _cancel;
        public bool Cancel
        {
            get { return _cancel;}
            set { _cancel = value;}
        }

        public TreeViewAdvCancelEventArgs(TreeNodeAdv node) : base(node)
        {
        }
    }

    public class TreeViewRowDrawEventArgs : PaintEventArgs
    {
        private TreeNodeAdv _node;

        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        private DrawContext _context;

        public DrawContext Context
        {
            get { return _context; }
        }

        private int _row;

        public int Row
        {
            get { return _row; }
        }

        private Rectangle _rowRect;

        public Rectangle RowRect
        {
            get { return _rowRect; }
        }

        /// <summary>
        /// The Graphics and clip rectangle go to PaintEventArgs; the other four values are stored
        /// exactly as given, with no null or range checks.
        /// </summary>
        public TreeViewRowDrawEventArgs(Graphics graphics, Rectangle clipRectangle, TreeNodeAdv node, DrawContext context,
            int row, Rectangle rowRect)
            : base(graphics, clipRectangle)
        {
            _node = node;
            _context = context;
            _row = row;
            _rowRect = rowRect;
        }
    }
}
