/*
 * Step tile that shows one of four fixed titles chosen by Index, a centred image and a corner
 * number picture, on a fill that is grey until Finished and blue afterwards. CreateBackGroundImage
 * renders the tile face into a cached bitmap, each background paint copies that bitmap, and
 * OnPaint draws a 3-pixel frame that turns light grey while hovered. Within this class the cache
 * is built only by an explicit CreateBackGroundImage call or by a change to Finished, so the tile
 * has no face before either happens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
    public class ControlMetroItem : Control
    {
        private bool finished = false;
        private bool hover = false;
        private bool down = false;
        
        private Bitmap backGroundBitmap = null;

        public Image Image;
        public Image HoverImage;
        public Image DownImage;

        /// <summary>
        /// One-based step number; it indexes the four-entry title array and the number picture
        /// lists as Index - 1, so only values 1 to 4 fit the titles.
        /// </summary>
        public int Index = 1;

        public bool ActivatedByParent = false;

        public ControlMetroItem()
        {
            Cursor = Cursors.Hand;
        }

        private static string[] title = new string[] { "填写申报表", "发送申报表", "收取回执", "下载凭证" };
        /// <summary>
        /// Call this once the size is final. The bitmap is (Width - 3) by (Height - 3) and is not
        /// rebuilt on resize, and a control 3 pixels or smaller in either dimension cannot build
        /// it.
        /// </summary>
        public void CreateBackGroundImage()
        {
            // The previous cache is disposed before it is replaced, so repeated calls do not pile
            // up bitmaps.
            if (backGroundBitmap != null)
                backGroundBitmap.Dispose();

            backGroundBitmap = new Bitmap(Width - 3, Height - 3);
            Graphics g = Graphics.FromImage(backGroundBitmap);

            SolidBrush brush = new SolidBrush(Finished ? Color.FromArgb(97, 176, 233) : Color.FromArgb(177,177,177));
            // The fill starts at (3,3), which leaves a 3-pixel strip along the top and left of the
            // bitmap; the frame drawn in OnPaint covers those same strips of the control.
            g.FillRectangle(brush, 3, 3, backGroundBitmap.Width, backGroundBitmap.Height);
            
            if (Image != null)
                g.DrawImage(Image, new Rectangle(Width / 2 - Image.Width / 2, Height / 2 - Image.Height / 2, Image.Width, Image.Height));

            Bitmap image = Finished ? Bravotix.Qyd.UIControl.Resources.NumberFImages[Index - 1] : Bravotix.Qyd.UIControl.Resources.NumberImages[Index - 1];
            // The badge sits 32 pixels from the right and 28 from the bottom of the bitmap. The
            // unfinished picture is forced to 24x24, while the finished one keeps its own width
            // and is drawn 24 high.
            g.DrawImage(image, new Rectangle(backGroundBitmap.Width - 32, backGroundBitmap.Height - 28, Finished ? image.Width : 24, 24));

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            g.DrawString(title[Index - 1], Font, Brushes.White, 8, 8, format);

            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && backGroundBitmap != null)
                backGroundBitmap.Dispose();
        }

        public bool Finished
        {
            get { return finished;  }
            set
            {
                // Only a real change rebuilds the cache, so assigning the current value again does
                // nothing.
                if (finished != value)
                {
                    finished = value;
                    CreateBackGroundImage();
                    Invalidate();
                }
            }
        }

        public bool Hover
        {
            get {  return hover; }
            set
            {
                if (hover != value)
                {
                    hover = value;
                    Invalidate();
                }
            }
        }

        public bool Down
        {
            get { return down; }
            set
            {
                if (down != value)
                {
                    down = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Without a cache nothing is painted here, not even the base background, because
            // base.OnPaintBackground is never called.
            if (backGroundBitmap != null)
                pevent.Graphics.DrawImage(backGroundBitmap, this.ClientRectangle,
                    0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Four 3-pixel strips along the edges form the frame; its colour depends only on
            // Hover.
            e.Graphics.FillRectangle(Hover ? Brushes.LightGray : Brushes.White, 0, 0, Width, 3);
            e.Graphics.FillRectangle(Hover ? Brushes.LightGray : Brushes.White, 0, 0, 3, Height);
            e.Graphics.FillRectangle(Hover ? Brushes.LightGray : Brushes.White, Width - 3, 0, 3, Height);
            e.Graphics.FillRectangle(Hover ? Brushes.LightGray : Brushes.White, 0, Height - 3, Width, 3);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool bMoveIn = ClientRectangle.Contains(PointToClient(Cursor.Position));
            // Hover starts only when ActivatedByParent is not set, and unlike in ControlMetroImage
            // no parent is told about it.
            if (bMoveIn && !ActivatedByParent && !hover)
            {
                hover = true;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!down)
            {
                down = true;
                if (Parent is ControlToolBarButton)
                    (Parent as ControlToolBarButton).Down = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // With ActivatedByParent set, hover and pressed state are kept when the pointer leaves
            // the control.
            if (!ActivatedByParent)
            {
                bool bNeedInvalidate = down || hover;

                down = false;
                hover = false;

                if (bNeedInvalidate)
                    Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (down)
            {
                down = false;
                if (Parent is ControlToolBarButton)
                    (Parent as ControlToolBarButton).Down = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }
    }
}
