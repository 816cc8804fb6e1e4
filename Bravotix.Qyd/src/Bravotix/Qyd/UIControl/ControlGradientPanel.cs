/*
 * Panel whose background is a vertical gradient that runs from a pale blue-grey at the top to a
 * light blue at the bottom. The gradient is drawn only once, in the constructor, into a bitmap as
 * wide as the primary screen and 100 pixels shorter than it. Each background paint copies the
 * top-left part of that bitmap at the client size, pixel for pixel, so the gradient never
 * stretches when the panel is resized.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
    public class ControlGradientPanel : Panel
    {
        private LinearGradientBrush gradientBrush;

        private Bitmap backGroundBitmap;

        public ControlGradientPanel()
        {
            // UserPaint together with AllPaintingInWmPaint makes both background and foreground
            // painting run from WM_PAINT, which avoids a separate erase pass.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

            backGroundBitmap = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100);

            Rectangle rect = new Rectangle(0, 0, backGroundBitmap.Width, backGroundBitmap.Height);
            gradientBrush = new LinearGradientBrush(rect, Color.FromArgb(240, 243, 248), Color.FromArgb(180, 206, 229), LinearGradientMode.Vertical);
            Graphics g = Graphics.FromImage(backGroundBitmap);
            g.FillRectangle(gradientBrush,rect);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            backGroundBitmap.Dispose();
            gradientBrush.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            // The source rectangle is the client size taken from (0,0), so a resize only changes
            // how much of the cached gradient is shown.
            pevent.Graphics.DrawImage(backGroundBitmap, this.ClientRectangle,
                0, 0, ClientRectangle.Width,ClientRectangle.Height, GraphicsUnit.Pixel);
        }
    }
}
