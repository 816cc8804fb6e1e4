/*
 * Shows a small fixed dialog with two spin boxes for horizontal and vertical zoom in percent and,
 * on OK, rescales the attached control by the ratio of the new zoom to the old one. The Result
 * setter parses the stored string and shows it in the spin boxes; buttonOK_Click parses that same
 * string again as the old zoom. Result must therefore hold the zoom the control is currently at
 * before the dialog is shown, or the scaling ratio is wrong.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.FB306
{
    /// <summary>
    /// 缩放：scales the report page on the screen, for its callers (FormFB306 here, and
    /// FormSB101 of part 083 in the same way): Control is the page, Result the zoom as "横向-纵向"
    /// in tenths ("10-10" is 100%), which the caller keeps and hands back on the next call. OK
    /// scales the page from the old zoom to the new one and leaves the new one in Result.
    /// </summary>
    public class FormZoom : Form
    {
        private Label labelX;
        private Label labelY;
        private NumericUpDown numericX;
        private NumericUpDown numericY;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Also the value Parse falls back to, so an unset or bad Result always counts as 100% both
        /// ways.
        /// </summary>
        private string result = "10-10";

        /// <summary>要缩放的控件</summary>
        public Control Control;

        public FormZoom()
        {
            labelX = new Label();
            labelX.Text = "横向（%）：";
            labelX.Location = new Point(16, 20);
            labelX.Size = new Size(80, 20);
            numericX = new NumericUpDown();
            numericX.Location = new Point(100, 18);
            numericX.Minimum = 50;
            numericX.Maximum = 200;
            numericX.Increment = 10;
            labelY = new Label();
            labelY.Text = "纵向（%）：";
            labelY.Location = new Point(16, 52);
            labelY.Size = new Size(80, 20);
            numericY = new NumericUpDown();
            numericY.Location = new Point(100, 50);
            numericY.Minimum = 50;
            numericY.Maximum = 200;
            numericY.Increment = 10;
            buttonOK = new Button();
            buttonOK.Text = "确定(&O)";
            buttonOK.Location = new Point(24, 90);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消(&C)";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(120, 90);
            Controls.AddRange(new Control[] { labelX, numericX, labelY, numericY, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(220, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "缩放";
            Result = result;
        }

        /// <summary>缩放比例“横向-纵向”，以十分之一为单位</summary>
        public string Result
        {
            get { return result; }
            set
            {
                result = value;
                int[] rate = Parse(value);
                // Tenths become percent and are clamped to 50–200: "5-30" shows as 50 and 200. The
                // field keeps the string as given, so the old zoom used on OK is the unclamped
                // one.
                numericX.Value = Math.Max(numericX.Minimum, Math.Min(numericX.Maximum, rate[0] * 10));
                numericY.Value = Math.Max(numericY.Minimum, Math.Min(numericY.Maximum, rate[1] * 10));
            }
        }

        private static int[] Parse(string value)
        {
            // Null, a string that is not two parts, or a part that is not a positive integer all
            // give 10,10, so the divisions in buttonOK_Click never divide by zero.
            string[] parts = (value == null ? "10-10" : value).Split('-');
            int x, y;
            if (parts.Length != 2 || !int.TryParse(parts[0], out x) || !int.TryParse(parts[1], out y) || x <= 0 || y <= 0)
                return new int[] { 10, 10 };
            return new int[] { x, y };
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int[] old = Parse(result);
            // Integer division back to tenths: 150 gives 15, and a typed 155 also gives 15. With
            // old "10-10" and new 150/100 the control is scaled by (1.5, 1.0).
            int x = (int)numericX.Value / 10;
            int y = (int)numericY.Value / 10;
            if (Control != null)
                Control.Scale(new SizeF((float)x / old[0], (float)y / old[1]));
            // Updated only after scaling, so the next call's old zoom matches the control's
            // current size.
            result = x + "-" + y;
            // Closes the modal dialog; Cancel leaves both the control and Result unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
