/*
 * A WinForms control of labels showing a summary for an attached schedule: a period, a count, a
 * total amount and three file names. The owner sets Fj and then calls LoadFj with a code. Only
 * "PB007" changes anything. A single PB007 record fills every label, while PB007JB entries are
 * totalled and the file-name labels are hidden.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserControlFj2 : UserControl
    {
        private Label labelJdcfpcgl;
        private Label label16;
        private Label labelJdcfplyc;
        private Label label14;
        private Label labelJdcfpqd;
        private Label label11;
        private Label labelJdcJe;
        private Label label10;
        private Label labelJdcFs;
        private Label label4;
        private Label labelJdcSbssq;
        private Label label48;

        /// <summary>
        /// 附列（2）
        /// </summary>
        public Data.Zenmetor07.Zzs.TypeFj Fj;
        /// <summary>
        /// Disposed only when non-null.
        /// </summary>
        private Container components = null;

        public UserControlFj2()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelJdcfpcgl = new Label();
            this.label16 = new Label();
            this.labelJdcfplyc = new Label();
            this.label14 = new Label();
            this.labelJdcfpqd = new Label();
            this.label11 = new Label();
            this.labelJdcJe = new Label();
            this.label10 = new Label();
            this.labelJdcFs = new Label();
            this.label4 = new Label();
            this.labelJdcSbssq = new Label();
            this.label48 = new Label();
            base.SuspendLayout();
            this.labelJdcfpcgl.Location = new Point(40, 200);
            this.labelJdcfpcgl.Name = "labelJdcfpcgl";
            this.labelJdcfpcgl.Size = new Size(240, 14);
            this.labelJdcfpcgl.TabIndex = 0x100;
            this.labelJdcfpcgl.Text = "JDCFPQD200506_310088666666669_JK.xml";
            this.labelJdcfpcgl.TextAlign = ContentAlignment.MiddleLeft;
            this.label16.Location = new Point(0x10, 0xb8);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0xde, 14);
            this.label16.TabIndex = 0xff;
            this.label16.Text = "3、机动车销售存根联清单";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            this.labelJdcfplyc.Location = new Point(40, 160);
            this.labelJdcfplyc.Name = "labelJdcfplyc";
            this.labelJdcfplyc.Size = new Size(240, 14);
            this.labelJdcfplyc.TabIndex = 0xfe;
            this.labelJdcfplyc.Text = "JDCFPQD200506_310088666666669_JK.xml";
            this.labelJdcfplyc.TextAlign = ContentAlignment.MiddleLeft;
            this.label14.Location = new Point(0x10, 0x90);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0xde, 14);
            this.label14.TabIndex = 0xfd;
            this.label14.Text = "2、机动车销售统一发票领用存月报表";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            this.labelJdcfpqd.Location = new Point(40, 120);
            this.labelJdcfpqd.Name = "labelJdcfpqd";
            this.labelJdcfpqd.Size = new Size(240, 14);
            this.labelJdcfpqd.TabIndex = 0xfc;
            this.labelJdcfpqd.Text = "JDCFPQD200506_310088666666669_JK.xml";
            this.labelJdcfpqd.TextAlign = ContentAlignment.MiddleLeft;
            this.label11.Location = new Point(0x10, 0x68);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0xde, 14);
            this.label11.TabIndex = 0xfb;
            this.label11.Text = "1、机动车销售统一发票清单";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            this.labelJdcJe.Location = new Point(0xe0, 0x38);
            this.labelJdcJe.Name = "labelJdcJe";
            this.labelJdcJe.Size = new Size(0x68, 14);
            this.labelJdcJe.TabIndex = 250;
            this.labelJdcJe.Text = "label9";
            this.labelJdcJe.TextAlign = ContentAlignment.MiddleLeft;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(120, 0x38);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x5b, 0x11);
            this.label10.TabIndex = 0xf9;
            this.label10.Text = "价费合计金额：";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            this.labelJdcFs.Location = new Point(0x38, 0x38);
            this.labelJdcFs.Name = "labelJdcFs";
            this.labelJdcFs.Size = new Size(0x38, 14);
            this.labelJdcFs.TabIndex = 0xf8;
            this.labelJdcFs.Text = "label3";
            this.labelJdcFs.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 0x38);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2a, 0x11);
            this.label4.TabIndex = 0xf7;
            this.label4.Text = "份数：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.labelJdcSbssq.Location = new Point(0x58, 0x20);
            this.labelJdcSbssq.Name = "labelJdcSbssq";
            this.labelJdcSbssq.Size = new Size(280, 14);
            this.labelJdcSbssq.TabIndex = 0xf6;
            this.labelJdcSbssq.Text = "labelSbssq";
            this.labelJdcSbssq.TextAlign = ContentAlignment.MiddleLeft;
            this.label48.Location = new Point(8, 0x20);
            this.label48.Name = "label48";
            this.label48.Size = new Size(0x48, 14);
            this.label48.TabIndex = 0xf5;
            this.label48.Text = "所属月份：";
            this.label48.TextAlign = ContentAlignment.MiddleLeft;
            base.Controls.Add(this.labelJdcfpcgl);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.labelJdcfplyc);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.labelJdcfpqd);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.labelJdcJe);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.labelJdcFs);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.labelJdcSbssq);
            base.Controls.Add(this.label48);
            base.Name = "UserControlFj2";
            base.Size = new Size(0x180, 0x108);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fj must be assigned before this call. Any code other than "PB007", or no matching data,
        /// leaves the labels as they were.
        /// </summary>
        public void LoadFj(string dm)
        {
            if ((dm == "PB007") && ((this.Fj != null) && (this.Fj.PB007 != null)))
            {
                this.labelJdcFs.Text = this.Fj.PB007.FS;
                // The format gives grouped thousands and two decimals, so 1234.5 shows as
                // "1,234.50".
                this.labelJdcJe.Text = Util.StaticLib.ToDecimal(this.Fj.PB007.JE).ToString("#,##0.#0");
                this.label11.Visible = this.label14.Visible = this.label16.Visible = this.labelJdcfpqd.Visible = this.labelJdcfplyc.Visible = this.labelJdcfpcgl.Visible = true;
                // Each file label shows the first entry of its record's PATH.
                this.labelJdcfpqd.Text = this.Fj.PB007.PATH[0];
                this.labelJdcfplyc.Text = this.Fj.PB008.PATH[0];
                this.labelJdcfpcgl.Text = this.Fj.PB009.PATH[0];
                // The period is converted only for exactly six characters, so "200506" becomes
                // "2005年06月". Any other value keeps the previous label text.
                if ((this.Fj.PB007.SSNY != null) && (this.Fj.PB007.SSNY.Length == 6))
                {
                    this.labelJdcSbssq.Text = DateTime.ParseExact(this.Fj.PB007.SSNY, "yyyyMM", null).ToString("yyyy年MM月");
                }
            }
            else if ((dm == "PB007") && ((this.Fj != null) && (this.Fj.PB007JB != null)))
            {
                this.label11.Visible = this.label14.Visible = this.label16.Visible = this.labelJdcfpqd.Visible = this.labelJdcfplyc.Visible = this.labelJdcfpcgl.Visible = false;
                decimal d = 0M;
                decimal num2 = 0M;
                string str = string.Empty;
                // For entries with FS "3" and "2" and months "200505" and "200506", this shows
                // count 5 and period "2005年5月,2005年6月". A comma goes before every entry but the
                // first.
                foreach (Data.Zenmetor07.Zzs.TypeFjmx mx in this.Fj.PB007JB)
                {
                    d += Util.StaticLib.ToDecimal(mx.FS);
                    num2 += Util.StaticLib.ToDecimal(mx.JE);
                    if (str.Length > 0)
                    {
                        str = str + ",";
                    }
                    str = str + DateTime.ParseExact(mx.SSNY, "yyyyMM", null).ToString("yyyy年M月");
                }
                this.labelJdcFs.Text = d.ToString();
                this.labelJdcJe.Text = num2.ToString("#,##0.#0");
                this.labelJdcSbssq.Text = str;
            }
        }
    }
}
