/*
 * Shows one total in a docked group box. Assigning the SB_YJWJS property rebuilds the group box
 * title from the data's SSQ period. It then sums YJWJSE across every row of the data's YJWJS table
 * and writes the sum to labelYJWJS with two decimals.
 */
namespace Bravotix.Qyd.UIControl
{
    using Bravotix.Qyd;
    using Bravotix.Qyd.Data.Hd07;
    using Bravotix.Qyd.Util;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class UserControlSBYJWJS : UserControl
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelYJWJS;
        private Bravotix.Qyd.Data.Hd07.SB_YJWJS m_sb_yjwjs;

        public UserControlSBYJWJS()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.labelYJWJS = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.labelYJWJS);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x188, 0x160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "应缴未缴数";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x18, 0x2f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4f, 0x11);
            this.label1.TabIndex = 0;
            this.label1.Text = "应缴未缴数：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.labelYJWJS.Location = new Point(0x70, 0x2e);
            this.labelYJWJS.Name = "labelYJWJS";
            this.labelYJWJS.Size = new Size(0xc0, 0x10);
            this.labelYJWJS.TabIndex = 1;
            this.labelYJWJS.TextAlign = ContentAlignment.MiddleLeft;
            this.BackColor = Color.White;
            base.Controls.Add(this.groupBox1);
            base.DockPadding.All = 4;
            base.Name = "UserControlSBYJWJS";
            base.Size = new Size(400, 360);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public Bravotix.Qyd.Data.Hd07.SB_YJWJS SB_YJWJS
        {
            get
            {
                return this.m_sb_yjwjs;
            }
            set
            {
                // Starts at zero, so assigning null shows a zero total instead of keeping the
                // previous one.
                decimal num = 0M;
                // The title is reset on every assignment before the period suffix is added, so
                // repeated sets never stack suffixes.
                this.groupBox1.Text = "核定征收企业所得税应缴未缴数";
                this.m_sb_yjwjs = value;
                if (this.m_sb_yjwjs != null)
                {
                    GroupBox box = this.groupBox1;
                    // SSQ must be six digits in yyyyMM form; for example, "202403" appends
                    // "(2024年3月)". Any other shape makes ParseExact throw after m_sb_yjwjs has
                    // already been replaced.
                    box.Text = box.Text + "(" + DateTime.ParseExact(this.m_sb_yjwjs.SSQ, "yyyyMM", null).ToString("yyyy年M月") + ")";
                    foreach (Bravotix.Qyd.Data.Hd07.SB_YJWJSYJWJSRow row in this.m_sb_yjwjs.YJWJS)
                    {
                        // Each row's YJWJSE is converted with StaticLib.ToDecimal and added to the
                        // running total.
                        num += StaticLib.ToDecimal(row.YJWJSE);
                    }
                }
                this.labelYJWJS.Text = num.ToString("n2");
            }
        }
    }
}
