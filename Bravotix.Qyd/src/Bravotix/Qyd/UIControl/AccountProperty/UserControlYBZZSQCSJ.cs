/*
 * Shows, read-only, the opening value-added-tax figures of a general taxpayer for the account
 * assigned to Account. Nothing is filled in until OnLoad, which reads Account.SB_ZZSSB07 once. Its
 * BYS part fills the right-hand value labels in the scrolling panel, its SSQS date extends the
 * group box title, and its YBBNLJ and JZJTBNLJ parts fill the two amount columns of a fixed 38-row
 * table. Every amount passes through ParseDecimal, which turns a numeric string into a grouped
 * two-decimal text or a blank. The control holds only labels and a list, and writes nothing back
 * to the account.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.UIControl.AccountProperty;

namespace Bravotix.Qyd.UIControl.AccountProperty
{
    /// <summary>
    /// 一般纳税人期初数据设置
    /// </summary>
    public class UserControlYBZZSQCSJ : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 组件设计器所需的变量
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Docked to fill the control inside its 4-pixel padding. Its Text starts as the bare
        /// title, and OnLoad appends the tax period in brackets only when SSQS parses.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSqld;
        /// <summary>
        /// Fills the group box above the table and scrolls. Its rows run from y=8 down to y=223,
        /// but its designed height is 204, so at the designed size the last two rows are reached
        /// only by scrolling.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label labelNMLD2011;
        /// <summary>
        /// The labelZzssb value labels share one layout: x=208, width 208, right-aligned on a
        /// control-coloured background, with rows 18 pixels apart starting at y=8. The designer
        /// gives them no text, so their text comes only from OnLoad.
        /// </summary>
        private System.Windows.Forms.Label labelZzssbLjdj;
        private System.Windows.Forms.Label labelZzssbBqrkcb;
        /// <summary>
        /// The numbered caption labels (label45, label46, label48, label51 and label57 to label64)
        /// are fixed texts at x=16, left-aligned. Each one lines up with the value label at the
        /// same y, for example label64 at y=8 with labelZzssbSqld.
        /// </summary>
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label labelZzssbQcwjcb;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label labelZzssbBqjnqs;
        private System.Windows.Forms.Label labelZzssbBqjnsq;
        private System.Windows.Forms.Label labelZzssbZyjksyj;
        private System.Windows.Forms.Label labelZzssbFcyj;
        private System.Windows.Forms.Label labelZzssbBqyj;
        private System.Windows.Forms.Label labelZzssbZyjks;
        private System.Windows.Forms.Label labelZzssbQcwj;
        private System.Windows.Forms.Label labelZzssbSqld;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// The table has three columns: the item name, the regular year-to-date total, and the
        /// immediate-refund year-to-date total. Subitems must be added in that order.
        /// </summary>
        private System.Windows.Forms.ListView listViewZzssbBnlj;
        /// <summary>
        /// The column widths add up to 196 + 114 + 122 = 432 pixels against the table's 450. The
        /// first header has no text because that column holds the row captions.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderZzssbXmmc;
        /// <summary>
        /// Right-aligned so that amounts of different lengths, all with exactly two decimals, line
        /// up on their decimal point.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderZzssbBnlj;
        private System.Windows.Forms.ColumnHeader columnHeaderZzssbJzjt;
        /// <summary>
        /// label1 has no text. It is docked at the bottom of the group box as an 8-pixel gap
        /// between the balance panel and the table.
        /// </summary>
        private Label label1;
        /// <summary>
        /// 账户
        /// </summary>
        public Account Account = null;

        /// <summary>
        /// This is the stripe colour applied to alternate rows of listViewZzssbBnlj after it is
        /// filled.
        /// </summary>
        private Color gridcolor = Color.FromArgb(247,243,233);

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlYBZZSQCSJ()
        {
            //
            // 必需的 Windows 窗体设计器支持
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The child controls are disposed
            // through the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose runs whether or not disposing is true, so the UserControl's own cleanup
            // is never skipped.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSqld = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.labelNMLD2011 = new System.Windows.Forms.Label();
            this.labelZzssbLjdj = new System.Windows.Forms.Label();
            this.labelZzssbBqrkcb = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.labelZzssbQcwjcb = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.labelZzssbBqjnqs = new System.Windows.Forms.Label();
            this.labelZzssbBqjnsq = new System.Windows.Forms.Label();
            this.labelZzssbZyjksyj = new System.Windows.Forms.Label();
            this.labelZzssbFcyj = new System.Windows.Forms.Label();
            this.labelZzssbBqyj = new System.Windows.Forms.Label();
            this.labelZzssbZyjks = new System.Windows.Forms.Label();
            this.labelZzssbQcwj = new System.Windows.Forms.Label();
            this.labelZzssbSqld = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.listViewZzssbBnlj = new System.Windows.Forms.ListView();
            this.columnHeaderZzssbXmmc = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZzssbBnlj = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZzssbJzjt = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxSqld.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSqld
            // 
            this.groupBoxSqld.BackColor = System.Drawing.Color.White;
            this.groupBoxSqld.Controls.Add(this.label1);
            this.groupBoxSqld.Controls.Add(this.panel3);
            this.groupBoxSqld.Controls.Add(this.listViewZzssbBnlj);
            this.groupBoxSqld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSqld.Location = new System.Drawing.Point(4, 4);
            this.groupBoxSqld.Name = "groupBoxSqld";
            this.groupBoxSqld.Size = new System.Drawing.Size(456, 416);
            this.groupBoxSqld.TabIndex = 5;
            this.groupBoxSqld.TabStop = false;
            this.groupBoxSqld.Text = "一般增值税期初数据";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label51);
            this.panel3.Controls.Add(this.labelNMLD2011);
            this.panel3.Controls.Add(this.labelZzssbLjdj);
            this.panel3.Controls.Add(this.labelZzssbBqrkcb);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.labelZzssbQcwjcb);
            this.panel3.Controls.Add(this.label48);
            this.panel3.Controls.Add(this.labelZzssbBqjnqs);
            this.panel3.Controls.Add(this.labelZzssbBqjnsq);
            this.panel3.Controls.Add(this.labelZzssbZyjksyj);
            this.panel3.Controls.Add(this.labelZzssbFcyj);
            this.panel3.Controls.Add(this.labelZzssbBqyj);
            this.panel3.Controls.Add(this.labelZzssbZyjks);
            this.panel3.Controls.Add(this.labelZzssbQcwj);
            this.panel3.Controls.Add(this.labelZzssbSqld);
            this.panel3.Controls.Add(this.label57);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Controls.Add(this.label61);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.label63);
            this.panel3.Controls.Add(this.label64);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(450, 204);
            this.panel3.TabIndex = 1;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(16, 208);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(184, 17);
            this.label51.TabIndex = 110;
            this.label51.Text = "2011年年末留抵税额";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNMLD2011
            // 
            this.labelNMLD2011.BackColor = System.Drawing.SystemColors.Control;
            this.labelNMLD2011.Location = new System.Drawing.Point(208, 206);
            this.labelNMLD2011.Name = "labelNMLD2011";
            this.labelNMLD2011.Size = new System.Drawing.Size(208, 17);
            this.labelNMLD2011.TabIndex = 109;
            this.labelNMLD2011.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbLjdj
            // 
            this.labelZzssbLjdj.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbLjdj.Location = new System.Drawing.Point(208, 188);
            this.labelZzssbLjdj.Name = "labelZzssbLjdj";
            this.labelZzssbLjdj.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbLjdj.TabIndex = 108;
            this.labelZzssbLjdj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbBqrkcb
            // 
            this.labelZzssbBqrkcb.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbBqrkcb.Location = new System.Drawing.Point(208, 170);
            this.labelZzssbBqrkcb.Name = "labelZzssbBqrkcb";
            this.labelZzssbBqrkcb.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbBqrkcb.TabIndex = 107;
            this.labelZzssbBqrkcb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(16, 188);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(184, 17);
            this.label45.TabIndex = 106;
            this.label45.Text = "累计多缴税额(多缴为负数)";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(16, 170);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(184, 17);
            this.label46.TabIndex = 105;
            this.label46.Text = "本期入库查补税额";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZzssbQcwjcb
            // 
            this.labelZzssbQcwjcb.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbQcwjcb.Location = new System.Drawing.Point(208, 152);
            this.labelZzssbQcwjcb.Name = "labelZzssbQcwjcb";
            this.labelZzssbQcwjcb.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbQcwjcb.TabIndex = 104;
            this.labelZzssbQcwjcb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(16, 152);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(184, 17);
            this.label48.TabIndex = 103;
            this.label48.Text = "期初未缴查补税额";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZzssbBqjnqs
            // 
            this.labelZzssbBqjnqs.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbBqjnqs.Location = new System.Drawing.Point(208, 134);
            this.labelZzssbBqjnqs.Name = "labelZzssbBqjnqs";
            this.labelZzssbBqjnqs.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbBqjnqs.TabIndex = 102;
            this.labelZzssbBqjnqs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbBqjnsq
            // 
            this.labelZzssbBqjnsq.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbBqjnsq.Location = new System.Drawing.Point(208, 116);
            this.labelZzssbBqjnsq.Name = "labelZzssbBqjnsq";
            this.labelZzssbBqjnsq.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbBqjnsq.TabIndex = 101;
            this.labelZzssbBqjnsq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbZyjksyj
            // 
            this.labelZzssbZyjksyj.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbZyjksyj.Location = new System.Drawing.Point(208, 98);
            this.labelZzssbZyjksyj.Name = "labelZzssbZyjksyj";
            this.labelZzssbZyjksyj.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbZyjksyj.TabIndex = 100;
            this.labelZzssbZyjksyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbFcyj
            // 
            this.labelZzssbFcyj.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbFcyj.Location = new System.Drawing.Point(208, 80);
            this.labelZzssbFcyj.Name = "labelZzssbFcyj";
            this.labelZzssbFcyj.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbFcyj.TabIndex = 99;
            this.labelZzssbFcyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbBqyj
            // 
            this.labelZzssbBqyj.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbBqyj.Location = new System.Drawing.Point(208, 62);
            this.labelZzssbBqyj.Name = "labelZzssbBqyj";
            this.labelZzssbBqyj.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbBqyj.TabIndex = 98;
            this.labelZzssbBqyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbZyjks
            // 
            this.labelZzssbZyjks.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbZyjks.Location = new System.Drawing.Point(208, 44);
            this.labelZzssbZyjks.Name = "labelZzssbZyjks";
            this.labelZzssbZyjks.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbZyjks.TabIndex = 97;
            this.labelZzssbZyjks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbQcwj
            // 
            this.labelZzssbQcwj.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbQcwj.Location = new System.Drawing.Point(208, 26);
            this.labelZzssbQcwj.Name = "labelZzssbQcwj";
            this.labelZzssbQcwj.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbQcwj.TabIndex = 96;
            this.labelZzssbQcwj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZzssbSqld
            // 
            this.labelZzssbSqld.BackColor = System.Drawing.SystemColors.Control;
            this.labelZzssbSqld.Location = new System.Drawing.Point(208, 8);
            this.labelZzssbSqld.Name = "labelZzssbSqld";
            this.labelZzssbSqld.Size = new System.Drawing.Size(208, 17);
            this.labelZzssbSqld.TabIndex = 95;
            this.labelZzssbSqld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(16, 134);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(184, 17);
            this.label57.TabIndex = 94;
            this.label57.Text = "  本期缴纳欠缴税额";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(16, 116);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(184, 17);
            this.label58.TabIndex = 93;
            this.label58.Text = "  本期缴纳上期应纳税额";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(16, 98);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(184, 17);
            this.label59.TabIndex = 92;
            this.label59.Text = "  出口开具专用缴款书预缴税额";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(16, 80);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(184, 17);
            this.label60.TabIndex = 91;
            this.label60.Text = "  分次预缴税额";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(16, 62);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(184, 17);
            this.label61.TabIndex = 90;
            this.label61.Text = "本期已缴税额";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(16, 44);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(184, 17);
            this.label62.TabIndex = 89;
            this.label62.Text = "实收出口开具专用缴款书退税额";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(16, 26);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(184, 17);
            this.label63.TabIndex = 88;
            this.label63.Text = "期初未缴税额";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(16, 8);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(184, 17);
            this.label64.TabIndex = 87;
            this.label64.Text = "上期留抵税额";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(0, 40);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 176);
            this.label32.TabIndex = 0;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewZzssbBnlj
            // 
            this.listViewZzssbBnlj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewZzssbBnlj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderZzssbXmmc,
            this.columnHeaderZzssbBnlj,
            this.columnHeaderZzssbJzjt});
            this.listViewZzssbBnlj.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewZzssbBnlj.FullRowSelect = true;
            this.listViewZzssbBnlj.GridLines = true;
            this.listViewZzssbBnlj.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewZzssbBnlj.Location = new System.Drawing.Point(3, 221);
            this.listViewZzssbBnlj.Name = "listViewZzssbBnlj";
            this.listViewZzssbBnlj.Size = new System.Drawing.Size(450, 192);
            this.listViewZzssbBnlj.TabIndex = 0;
            this.listViewZzssbBnlj.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderZzssbXmmc
            // 
            this.columnHeaderZzssbXmmc.Text = "";
            this.columnHeaderZzssbXmmc.Width = 196;
            // 
            // columnHeaderZzssbBnlj
            // 
            this.columnHeaderZzssbBnlj.Text = "一般本年累计";
            this.columnHeaderZzssbBnlj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderZzssbBnlj.Width = 114;
            // 
            // columnHeaderZzssbJzjt
            // 
            this.columnHeaderZzssbJzjt.Text = "即征即退本年累计";
            this.columnHeaderZzssbJzjt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderZzssbJzjt.Width = 122;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(3, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(450, 8);
            this.label1.TabIndex = 2;
            // 
            // UserControlYBZZSQCSJ
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxSqld);
            this.DockPadding.All = 4;
            this.Name = "UserControlYBZZSQCSJ";
            this.Size = new System.Drawing.Size(464, 424);
            this.groupBoxSqld.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs when the control is first loaded. Nothing in this class reads Account again, so
        /// assigning a different account afterwards does not change what is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Account must be assigned before the control loads, because it is read here without a
            // null check. When SB_ZZSSB07 is null, every label, the title and the table stay as
            // the designer left them.
            Bravotix.Qyd.Data.Hd07.SB_ZZSSB zzssb = this.Account.SB_ZZSSB07;
            if (zzssb != null)
            {
                // A missing BYS leaves only the opening-balance labels blank. The title and the
                // year-to-date table are still filled from zzssb.
                if (zzssb.BYS != null)
                {
                    // Each source field is a string that ParseDecimal reformats, so labels show
                    // either a two-decimal amount or nothing at all.
                    this.labelZzssbSqld.Text = this.ParseDecimal(zzssb.BYS.SQLDSE);//上期留抵税额
                    this.labelZzssbQcwj.Text = this.ParseDecimal(zzssb.BYS.QCWJSE);//期初未缴税额
                    // The panel reads this figure from BYS.CKJKSTSE, but the table row with the
                    // same caption reads SSCKTSE from YBBNLJ and JZJTBNLJ. The two sources use
                    // different field names for matching captions.
                    this.labelZzssbZyjks.Text = this.ParseDecimal(zzssb.BYS.CKJKSTSE);//实收出口开具专用缴款书退税额
                    this.labelZzssbBqyj.Text = this.ParseDecimal(zzssb.BYS.BQYJSE);//本期已缴税额
                    this.labelZzssbFcyj.Text = this.ParseDecimal(zzssb.BYS.FCYJSE);//分次预缴税额
                    this.labelZzssbZyjksyj.Text = this.ParseDecimal(zzssb.BYS.CKJKSYJSE);//出口开具专用缴款书预缴税额
                    // Each label is assigned on its own, so reordering these lines changes
                    // nothing. Where a value appears on screen comes from the designer layout, not
                    // from the order of these lines.
                    this.labelZzssbBqjnsq.Text = this.ParseDecimal(zzssb.BYS.BQJNSQYNSE);//本期缴纳上期应纳税额
                    this.labelZzssbBqjnqs.Text = this.ParseDecimal(zzssb.BYS.BQJNQJSE);//本期缴纳欠缴税额
                    this.labelZzssbQcwjcb.Text = this.ParseDecimal(zzssb.BYS.QCWJCBSE);//期初未缴查补税额
                    this.labelZzssbBqrkcb.Text = this.ParseDecimal(zzssb.BYS.BQRKCBSE);//本期入库查补税额
                    // The sign carries meaning here: an overpaid total arrives as a negative
                    // number and is shown as is, for example "-1,200.00".
                    this.labelZzssbLjdj.Text = this.ParseDecimal(zzssb.BYS.DJHJ);// 累计多缴税额(多缴为负数)
                    // The 累计多缴 and 2011 year-end values have no matching table row, so they appear
                    // only in this panel.
                    this.labelNMLD2011.Text = this.ParseDecimal(zzssb.BYS.NMLD2011);// 2011年年末留抵税额
                }
                // Only the title parse is guarded. An exception from ParseDecimal in the label
                // assignments above is not caught by this block.
                try
                {
                    // SSQS must be exactly eight digits in yyyyMMdd form, for example "20120301",
                    // which gives the title "一般增值税期初数据（2012年03月）". A null provider means the
                    // current culture is used. If SSQS is null or badly formed, the empty catch
                    // keeps the designer title without the month, and the table below is still
                    // filled.
                    this.groupBoxSqld.Text = "一般增值税期初数据（" + DateTime.ParseExact(zzssb.SSQS, "yyyyMMdd", null).ToString("yyyy年MM月") + "）";
                }
                catch
                {
                }
                //一般纳税人本年累计数据
                this.listViewZzssbBnlj.Items.Clear();

                // Every row adds the YBBNLJ value first and then the JZJTBNLJ value. A ListView
                // places subitems purely by position, so this order must match the 一般本年累计 and
                // 即征即退本年累计 column order. When a source is null its cell is not added at all, and a
                // missing YBBNLJ is padded with a blank cell further down. The row labels are
                // added even when both sources are null, so the row list stays the same for every
                // account.
                System.Windows.Forms.ListViewItem item = this.listViewZzssbBnlj.Items.Add("（一）按适用税率征税货物及劳务销售额");
                // The two ifs are tested separately. When only JZJTBNLJ is present, its value
                // first lands at subitem 1, the 一般本年累计 column, and stays there until the padding
                // step after the last row shifts it to subitem 2.
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.ZSHWJLWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.ZSHWJLWXSE));
                // Leading spaces and the 其中 prefix are the only indentation. The ListView has no
                // hierarchy, so a sub-row is just a row whose caption starts with spaces.
                item = this.listViewZzssbBnlj.Items.Add("    其中：应税货物销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YSHWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YSHWXSE));
                item = this.listViewZzssbBnlj.Items.Add("          应税劳务销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YSLWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YSLWXSE));
                item = this.listViewZzssbBnlj.Items.Add("          纳税检查调整的销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.ZSHW_JCTZ));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.ZSHW_JCTZ));
                // The markers (一) to (四) number the sales groups. Rows between two markers belong
                // to the preceding group only through their captions, not through any structure.
                item = this.listViewZzssbBnlj.Items.Add("（二）按简易征收办法征税货物销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JYZSXXE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JYZSXXE));
                item = this.listViewZzssbBnlj.Items.Add("    其中：纳税检查调整的销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JYZSXXE_JCTZ));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JYZSXXE_JCTZ));
                item = this.listViewZzssbBnlj.Items.Add("（三）免、抵、退办法出口货物销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.MDTCKHWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.MDTCKHWXSE));
                item = this.listViewZzssbBnlj.Items.Add("（四）免税货物及劳务销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.MSHWJLWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.MSHWJLWXSE));
                item = this.listViewZzssbBnlj.Items.Add("    其中：免税货物销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.MSHWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.MSHWXSE));
                item = this.listViewZzssbBnlj.Items.Add("          免税劳务销售额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.MSLWXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.MSLWXSE));
                // From 销项税额 onward the captions follow the tax computation lines rather than the
                // sales groups. Each row still reads the same-named field from both year-to-date
                // sources.
                item = this.listViewZzssbBnlj.Items.Add("销项税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.XXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.XXSE));
                item = this.listViewZzssbBnlj.Items.Add("进项税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JXSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JXSE));
                // This row reads SQLDSE from the year-to-date sources, while labelZzssbSqld reads
                // SQLDSE from BYS. The panel and the table can therefore show different figures
                // under the same caption.
                item = this.listViewZzssbBnlj.Items.Add("上期留抵税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.SQLDSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.SQLDSE));
                item = this.listViewZzssbBnlj.Items.Add("进项税额转出");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JXSEZC));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JXSEZC));
                item = this.listViewZzssbBnlj.Items.Add("免抵退货物应退税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.MDTHWYTSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.MDTHWYTSE));
                item = this.listViewZzssbBnlj.Items.Add("按适用税率计算的纳税检查应补缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.NSJCYBJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.NSJCYBJSE));
                item = this.listViewZzssbBnlj.Items.Add("应抵扣税额合计");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YDKSEHJ));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YDKSEHJ));
                item = this.listViewZzssbBnlj.Items.Add("实际抵扣税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.SJDKSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.SJDKSE));
                item = this.listViewZzssbBnlj.Items.Add("应纳税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YNSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YNSE));
                item = this.listViewZzssbBnlj.Items.Add("期末留抵税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QMLDSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QMLDSE));
                item = this.listViewZzssbBnlj.Items.Add("简易征收办法计算的应纳税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JYZSYNSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JYZSYNSE));
                item = this.listViewZzssbBnlj.Items.Add("按简易征收办法计算的纳税检查应补缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JYZSYBT_JCTZ));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JYZSYBT_JCTZ));
                item = this.listViewZzssbBnlj.Items.Add("应纳税额减征额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YNSEJZE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YNSEJZE));
                item = this.listViewZzssbBnlj.Items.Add("应纳税额合计");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YNSEHJ));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YNSEHJ));
                // Like the 上期留抵税额 row, this row shares its caption with a panel label,
                // labelZzssbQcwj, but draws QCWJSE from YBBNLJ and JZJTBNLJ instead of BYS.
                item = this.listViewZzssbBnlj.Items.Add("期初未缴税额（多缴为负数）");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QCWJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QCWJSE));
                item = this.listViewZzssbBnlj.Items.Add("实收出口开具专用缴款书退税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.SSCKTSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.SSCKTSE));
                item = this.listViewZzssbBnlj.Items.Add("本期已缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.BQYJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.BQYJSE));
                // The year-to-date field read here is YJSE, whereas the panel's 分次预缴税额 label reads
                // BYS.FCYJSE.
                item = this.listViewZzssbBnlj.Items.Add("其中：①分次预缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.YJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.YJSE));
                // This row reads CKZYYJSE, while the panel label with the same caption reads
                // BYS.CKJKSYJSE.
                item = this.listViewZzssbBnlj.Items.Add("      ②出口开具专用缴款书预缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.CKZYYJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.CKZYYJSE));
                item = this.listViewZzssbBnlj.Items.Add("      ③本期缴纳上期应纳税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.BQJNSQYNSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.BQJNSQYNSE));
                item = this.listViewZzssbBnlj.Items.Add("      ④本期缴纳欠缴税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.BQJNQJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.BQJNQJSE));
                item = this.listViewZzssbBnlj.Items.Add("期末未缴税额（多缴为负数）");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QMWJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QMWJSE));
                item = this.listViewZzssbBnlj.Items.Add("其中：欠缴税额（≥0）");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QJSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QJSE));
                item = this.listViewZzssbBnlj.Items.Add("本期应补退税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.BQYBT));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.BQYBT));
                // 即征即退实际退税额 is read from both sources like every other row, so the 一般本年累计 column
                // also shows a value here whenever YBBNLJ carries one.
                item = this.listViewZzssbBnlj.Items.Add("即征即退实际退税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.JZJTSJTSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.JZJTSJTSE));
                // The three 查补 rows close the table. The first two repeat the captions of
                // labelZzssbQcwjcb and labelZzssbBqrkcb, but their values come from YBBNLJ and
                // JZJTBNLJ, not from BYS.
                item = this.listViewZzssbBnlj.Items.Add("期初未缴查补税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QCWJCBSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QCWJCBSE));
                item = this.listViewZzssbBnlj.Items.Add("本期入库查补税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.BQRKCBSE));
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.BQRKCBSE));
                // This is row index 37, the 38th and last row. Its index is odd, so the striping
                // loop shades it. Index 0, the first row, stays unshaded, which gives 19 shaded
                // rows out of 38.
                item = this.listViewZzssbBnlj.Items.Add("期末未缴查补税额");
                if (zzssb.YBBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.YBBNLJ.QMWJCBSE));
                // The last row is filled here. The loop below shades rows at odd indexes (the 2nd,
                // 4th and so on) with gridcolor, so any row added, removed or moved shifts the
                // banding of all rows after it.
                if (zzssb.JZJTBNLJ != null) item.SubItems.Add(this.ParseDecimal(zzssb.JZJTBNLJ.QMWJCBSE));

                // Keep the JZJTBNLJ values under their own column when YBBNLJ is missing.
                if (zzssb.YBBNLJ == null && zzssb.JZJTBNLJ != null)
                    foreach (System.Windows.Forms.ListViewItem row in this.listViewZzssbBnlj.Items)
                        row.SubItems.Insert(1, new System.Windows.Forms.ListViewItem.ListViewSubItem(row, ""));

                //隔行改变背景色
                for (int i = 0; i < this.listViewZzssbBnlj.Items.Count; i++)
                    if ((i % 2) == 1)
                        this.listViewZzssbBnlj.Items[i].SubItems[0].BackColor = this.gridcolor;
            }
        }

        /// <summary>
        /// Formats a numeric string with thousands separators and exactly two decimals, for example
        /// "1234.5" becomes "1,234.50" and "0" becomes "0.00". Parsing and formatting use the
        /// current culture. A string that is not a number makes decimal.Parse throw, and nothing
        /// here catches it, so OnLoad fails.
        /// </summary>
        private string ParseDecimal(string num)
        {
            // Null or empty means no figure, so the cell or label is left blank rather than
            // showing "0.00".
            if (num != null && num.Length > 0)
                return decimal.Parse(num).ToString("#,##0.#0");
            return "";
        }
    }
}
