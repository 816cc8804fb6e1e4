/*
 * Draws its own checkbox: a black border around the control and a centred 10×10 white square, with
 * an embedded bitmap drawn inside the square when Checked is true. The bitmap is loaded once and
 * shared by all instances.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.FB140 {
    public class MyCheckLabel : Control {
        private bool checkState = false;
        public MyCheckLabel() {
        }
        public bool Checked {
            get {
                return checkState;
            }
            // The control repaints only when the value actually changes.
            set {
                if (checkState != value) {
                    checkState = value;
                    this.Invalidate();
                }
            }
        }

        private static Image checkImage = null;
        /// <summary>
        /// The embedded bitmap is loaded on first use and then reused by every instance.
        /// </summary>
        public static Image CheckImage {
            get {
                if (checkImage == null) {
                    checkImage = Image.FromStream(typeof(MyCheckLabel).Assembly.GetManifestResourceStream("Bravotix.Qyd.Sbxm07.FB140.Checked.bmp"));
                }
                return checkImage;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // Width - 1 and Height - 1 keep the border's right and bottom edges inside the client
            // area. On a 20×20 control the square sits at (5,5), and the image is drawn from (6,6)
            // at its own size.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
            Rectangle checkRect = new Rectangle(Width / 2 - 5, Height / 2 - 5, 10, 10);
            e.Graphics.FillRectangle(Brushes.White, checkRect);
            e.Graphics.DrawRectangle(Pens.Black, checkRect);
            if (Checked) e.Graphics.DrawImage(CheckImage, checkRect.X + 1, checkRect.Y + 1, CheckImage.Width, CheckImage.Height);
        }
    }
}
