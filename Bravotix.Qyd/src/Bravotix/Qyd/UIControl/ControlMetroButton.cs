/*
 * Flat button that fills itself with one of two solid colours, a darker one while the pointer is
 * over it, and draws its text in white centred in the control. Both brushes and the measured text
 * size are captured on the first paint and then kept for the control's lifetime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
    public class ControlMetroButton : Control
    {
        public Color HoverBackColor;
        /// <summary>
        /// Guards the one-time creation in InitialBrushes and tells Dispose whether there are
        /// brushes to release.
        /// </summary>
        private bool brushesInitialed = false;
        private bool hoverd = false;

        private Brush brushHover;
        private Brush brushLeave;
        private SizeF textSize;

        public ControlMetroButton()
        {
            BackColor = Color.FromArgb(33,130,231);
            HoverBackColor = Color.FromArgb(24, 101, 189);

            this.Size = new Size(92, 32);
            Cursor = Cursors.Hand;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && brushesInitialed)
            {
                brushHover.Dispose();
                brushLeave.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitialBrushes(Graphics g)
        {
            if (brushesInitialed) return;
            brushesInitialed = true;

            brushHover = new SolidBrush(HoverBackColor);
            brushLeave = new SolidBrush(BackColor);
            textSize = g.MeasureString(Text, Font);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            InitialBrushes(e.Graphics);
            e.Graphics.FillRectangle(hoverd ? brushHover : brushLeave, DisplayRectangle);
            // Centring example: a 92x32 button whose text measures 40x14 draws that text at (26,
            // 9).
            e.Graphics.DrawString(Text, Font, Brushes.White, (Width - textSize.Width) / 2, (Height - textSize.Height) / 2);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover is read from the current cursor position rather than from e, and Invalidate
            // runs only when the state flips, so moving within the button does not cause repaints.
            bool moveInRect = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (moveInRect != hoverd)
            {
                hoverd = moveInRect;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (hoverd)
            {
                hoverd = false;
                Invalidate();
            }
        }
    }
}
