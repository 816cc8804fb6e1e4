/*
 * A modal dialog that rescales a control by a horizontal and a vertical ratio, where 10 stands for
 * the original size. The caller sets Control and Result (the ratio already applied) before showing
 * it. On OK the control is scaled by new ratio divided by old ratio, and Result takes the new
 * ratio. Because each scaling is relative to the ratio already applied, the control ends at the
 * chosen multiple of its original size rather than stacking scalings.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 缩放当前页：水平、垂直比例（以 10 为原大，Result 记为“水平-垂直”，如“10-10”）。
    /// 确定时按新比例相对于原比例缩放 Control，Result 记下新比例。
    /// </summary>
    public class FormZoom : Form
    {
        private NumericUpDown numericX;
        private NumericUpDown numericY;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Ratio currently applied to Control, as "horizontal-vertical"; it is also the divisor
        /// when OK rescales.
        /// </summary>
        private string result = "10-10";

        /// <summary>要缩放的页</summary>
        public Control Control;

        public FormZoom()
        {
            Text = "缩放";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 110);
            Label labelX = new Label();
            labelX.Text = "水平比例(10为原大)";
            labelX.SetBounds(12, 14, 130, 22);
            numericX = NewNumeric(150, 12);
            Label labelY = new Label();
            labelY.Text = "垂直比例(10为原大)";
            labelY.SetBounds(12, 44, 130, 22);
            numericY = NewNumeric(150, 42);
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(92, 76, 74, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(174, 76, 74, 26);
            Controls.AddRange(new Control[] { labelX, numericX, labelY, numericY, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private NumericUpDown NewNumeric(int left, int top)
        {
            NumericUpDown numeric = new NumericUpDown();
            // With 10 as original size, the 5 to 20 range allows half to double size (5/10 = 0.5,
            // 20/10 = 2).
            numeric.Minimum = 5;
            numeric.Maximum = 20;
            numeric.Value = 10;
            numeric.SetBounds(left, top, 90, 22);
            return numeric;
        }

        /// <summary>比例，“水平-垂直”</summary>
        public string Result
        {
            get { return result; }
            set
            {
                // Null or a value without '-' falls back to "10-10". The spin boxes are clamped
                // into their range, but result keeps the text as given, so "25-3" shows 20 and 5
                // while the stored ratio stays "25-3".
                result = value == null || value.IndexOf('-') < 0 ? "10-10" : value;
                string[] parts = result.Split('-');
                numericX.Value = Math.Min(numericX.Maximum, Math.Max(numericX.Minimum, decimal.Parse(parts[0])));
                numericY.Value = Math.Min(numericY.Maximum, Math.Max(numericY.Minimum, decimal.Parse(parts[1])));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Example: old "10-10" and new 15 and 10 give Scale(1.5, 1.0). A later return from
            // "15-10" to 10 gives 10/15 ≈ 0.667 horizontally, which brings the control back to its
            // original width.
            string[] old = result.Split('-');
            if (Control != null)
                Control.Scale(new SizeF((float)numericX.Value / float.Parse(old[0]), (float)numericY.Value / float.Parse(old[1])));
            // The "0" format writes whole numbers, matching the integer values the spin boxes
            // hold, so the next Split('-') parses cleanly.
            result = numericX.Value.ToString("0") + "-" + numericY.Value.ToString("0");
            // Setting DialogResult closes the modal dialog. Cancel closes through CancelButton and
            // leaves Control and Result unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
