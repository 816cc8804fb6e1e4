/*
 * Paints a panel background of diagonal stripes, with a 48×48 image from Resources.support near
 * the bottom-right corner. One striped bitmap, as wide as the screen and 100 pixels tall, is built
 * by the first instance and shared by all instances. Each instance copies the client-sized
 * top-left part of it, draws the image on that copy and caches the result. OnResize clears that
 * cache, and OnPaintBackground rebuilds it on demand before drawing it.
 */
namespace Bravotix.Qyd.UIControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for ControlTitlePanel.
    /// </summary>
    public class ControlTitlePanel : Control
    {
        public const int SupportImageWidth = 48;
        public const int SupportImageHeight = 48;

        Bitmap        backBitmapWithTitle = null;
        SolidBrush    backBrush;
        Pen            p1,p2;
        /// <summary>
        /// Shared by every instance and released by the application-exit handler, not by Dispose.
        /// </summary>
        static Bitmap backGroundBitmap = null;
		
        public ControlTitlePanel()
        {
            // With UserPaint the control draws itself, and the OnPaintBackground override covers
            // the whole client area from the cached bitmap.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			
            backBrush = new SolidBrush(Color.FromArgb(223, 233, 240));
            p1 = new Pen(Color.FromArgb(212, 221, 227));
            p2 = new Pen(Color.FromArgb(219, 228, 235));
			
            // Built only by the first instance, which also registers the exit handler, so that
            // handler is attached once.
            if (backGroundBitmap == null)
            {
                backGroundBitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, 100);
                Graphics gr = Graphics.FromImage(backGroundBitmap);
                gr.FillRectangle(backBrush, 0, 0, backGroundBitmap.Width, backGroundBitmap.Height);
                // Each step draws two adjacent lines where x + y equals i and i + 1, running from
                // the top edge to the left edge. This gives two-pixel stripes every 4 pixels, and
                // running to Width + 4 lets the last stripes reach the top-right corner.
                for (int i=0; i < backGroundBitmap.Width+4; i+=4)
                {
                    gr.DrawLine(p1, i, 0, 0, i);
                    gr.DrawLine(p2, i+1, 0, 0, i+1);
                }
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose (disposing);

            if (backBitmapWithTitle != null)
                backBitmapWithTitle.Dispose();
            p1.Dispose();
            p2.Dispose();
            backBrush.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only drops the cached image; the next background paint rebuilds it at the new size.
            backBitmapWithTitle = null;
            Invalidate();
        }

        private void CreateImageWithTitle()
        {
            if (backBitmapWithTitle == null)
            {
                backBitmapWithTitle = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);

                Graphics gr = Graphics.FromImage(backBitmapWithTitle);
                gr.DrawImage(backGroundBitmap, ClientRectangle, 0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel);
                // The image's right edge sits 36 pixels in from the panel's right and its bottom 2
                // pixels above the panel's bottom; for a 400×80 panel it is drawn at (316, 30).
                gr.DrawImage(Resources.support, Width - 36 - SupportImageWidth, Height - SupportImageHeight    - 2, SupportImageWidth, SupportImageHeight);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            CreateImageWithTitle();
            pevent.Graphics.DrawImage(backBitmapWithTitle, ClientRectangle, 0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel);
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            backGroundBitmap.Dispose();
        }
    }
}
