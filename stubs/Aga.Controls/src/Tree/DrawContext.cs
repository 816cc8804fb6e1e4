// Stand-in for the Aga.Controls tree view (what one row is drawn with).
using System.Drawing;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// 画一行所用的：画布、行的范围、字体，以及该行是否选中、树是否有焦点。
    /// </summary>
    public struct DrawContext
    {
        private Graphics _graphics;
        private Rectangle _bounds;
        private Font _font;
        private bool _selected;
        private bool _focused;

        /// <summary>
        /// Fixed at construction here; Aga.Controls' DrawContext has settable properties,
        /// DrawSelection and DrawFocus.
        /// </summary>
        public DrawContext(Graphics graphics, Rectangle bounds, Font font, bool selected, bool focused)
        {
            _graphics = graphics;
            _bounds = bounds;
            _font = font;
            _selected = selected;
            _focused = focused;
        }

        public Graphics Graphics
        {
            get { return _graphics; }
        }

        public Rectangle Bounds
        {
            get { return _bounds; }
        }

        public Font Font
        {
            get { return _font; }
        }

        public bool Selected
        {
            get { return _selected; }
        }

        public bool Focused
        {
            get { return _focused; }
        }
    }
}
