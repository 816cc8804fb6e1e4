/*
 * Shows a fixed-size entry grid with fifteen input rows (0 to 14) and a totals row, each split
 * into columns A to H, plus header labels, two drop-down lists and empty header labels. Leave
 * handlers on the quantity (D), amount (F) and reduction (G) cells reset negative numbers to "0"
 * and put focus back, and most of the D and F handlers also clear the reduction in the same row.
 * The G handler checks the reduction against the tax due (H) in the same row. The G handler and
 * the per-row D and F handlers find their row by cutting the row number out of the sender's Name,
 * so control names are part of the logic. Several handlers pass expression strings they build to
 * Total.GetString for a rate lookup or a recalculation, and Load and Resize pin the control to
 * tableWidth by tableHeight.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Sbxm;
using DevExpress.XtraPrinting;
using System.Windows.Forms.VisualStyles;
using Bravotix.Qyd.AppForms;


namespace Bravotix.Qyd.Sbxm.Dkdj
{
    public partial class UserControlDkdj : UserControl
    {
        #region Private Member Variables
        /// <summary>
        /// These give the fixed outer size that the Load and Resize handlers enforce. If the cell
        /// layout grows, these must grow with it.
        /// </summary>
        private int tableWidth = 820;
        /// <summary>
        /// The lowest drawn cells are in the totals row at y = 451 with height 21, so the grid ends
        /// at 472 inside panel1, and panel1 itself starts 7 pixels down.
        /// </summary>
        private int tableHeight = 500;

        #endregion //Private Member Variables

        #region 构造方法
        /// <summary>
        /// All cells, the labels and both drop-down lists are created and placed by
        /// InitializeComponent. Nothing is built at run time.
        /// </summary>
        public UserControlDkdj()
        {
            // The Load and Resize handlers are attached inside this call, so the fixed size only
            // takes effect after it has run.
            InitializeComponent();
        }

        #endregion //构造方法

        #region Component Designer generated code
        /// <summary>
        /// Cells are placed by hand. Columns sit at x = 24, 162, 249, 429, 510, 573, 642 and 723
        /// with widths 138, 87, 180, 81, 63, 69, 81 and 81, so each cell ends where the next begins
        /// (24 + 138 = 162, up to 723 + 81 = 804). Column F sits at 429, left of D at 510. Row n is
        /// at y = 136 + 21n, so row 14 is at 430 and the totals row at 451. In row n the tab order
        /// is A, B, C, F, D, G at 100n + 10, 20, 30, 35, 40, 70. E and H use indices from 1568 up,
        /// so they come after every input row.
        /// </summary>
        private void InitializeComponent()
        {
            this.cellH20 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG20 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF20 = new Bravotix.Qyd.Forms.EditBox();
            this.labelcellE20 = new System.Windows.Forms.Label();
            this.cellD20 = new Bravotix.Qyd.Forms.EditBox();
            this.cellH14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD14 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC14 = new System.Windows.Forms.TextBox();
            this.cellB14 = new System.Windows.Forms.TextBox();
            this.cellA14 = new System.Windows.Forms.TextBox();
            this.cellH13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD13 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC13 = new System.Windows.Forms.TextBox();
            this.cellB13 = new System.Windows.Forms.TextBox();
            this.cellA13 = new System.Windows.Forms.TextBox();
            this.cellH12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD12 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC12 = new System.Windows.Forms.TextBox();
            this.cellB12 = new System.Windows.Forms.TextBox();
            this.cellA12 = new System.Windows.Forms.TextBox();
            this.cellH11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD11 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC11 = new System.Windows.Forms.TextBox();
            this.cellB11 = new System.Windows.Forms.TextBox();
            this.cellA11 = new System.Windows.Forms.TextBox();
            this.cellH10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD10 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC10 = new System.Windows.Forms.TextBox();
            this.cellB10 = new System.Windows.Forms.TextBox();
            this.cellA10 = new System.Windows.Forms.TextBox();
            this.cellH9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD9 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC9 = new System.Windows.Forms.TextBox();
            this.cellB9 = new System.Windows.Forms.TextBox();
            this.cellA9 = new System.Windows.Forms.TextBox();
            this.cellH8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD8 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC8 = new System.Windows.Forms.TextBox();
            this.cellB8 = new System.Windows.Forms.TextBox();
            this.cellA8 = new System.Windows.Forms.TextBox();
            this.cellH7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD7 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC7 = new System.Windows.Forms.TextBox();
            this.cellB7 = new System.Windows.Forms.TextBox();
            this.cellA7 = new System.Windows.Forms.TextBox();
            this.cellH6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD6 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC6 = new System.Windows.Forms.TextBox();
            this.cellB6 = new System.Windows.Forms.TextBox();
            this.cellA6 = new System.Windows.Forms.TextBox();
            this.cellH5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD5 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC5 = new System.Windows.Forms.TextBox();
            this.cellB5 = new System.Windows.Forms.TextBox();
            this.cellA5 = new System.Windows.Forms.TextBox();
            this.cellH4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD4 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC4 = new System.Windows.Forms.TextBox();
            this.cellB4 = new System.Windows.Forms.TextBox();
            this.cellA4 = new System.Windows.Forms.TextBox();
            this.cellH3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD3 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC3 = new System.Windows.Forms.TextBox();
            this.cellB3 = new System.Windows.Forms.TextBox();
            this.cellA3 = new System.Windows.Forms.TextBox();
            this.cellH2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD2 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC2 = new System.Windows.Forms.TextBox();
            this.cellB2 = new System.Windows.Forms.TextBox();
            this.cellA2 = new System.Windows.Forms.TextBox();
            this.cellH1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD1 = new Bravotix.Qyd.Forms.EditBox();
            this.cellC1 = new System.Windows.Forms.TextBox();
            this.cellB1 = new System.Windows.Forms.TextBox();
            this.cellA1 = new System.Windows.Forms.TextBox();
            this.cellH0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellG0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellF0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellE0 = new Bravotix.Qyd.Forms.EditBox();
            this.cellD0 = new Bravotix.Qyd.Forms.EditBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cellC0 = new System.Windows.Forms.TextBox();
            this.cellB0 = new System.Windows.Forms.TextBox();
            this.cellA0 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labelcellA20 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxXM = new System.Windows.Forms.ComboBox();
            this.comboBoxLsnsr = new System.Windows.Forms.ComboBox();
            this.labelNsrsbh = new System.Windows.Forms.Label();
            this.labelSssj1 = new System.Windows.Forms.Label();
            this.labelSssj2 = new System.Windows.Forms.Label();
            this.labelSbrq = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellH20
            // 
            this.cellH20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH20.ForeColor = System.Drawing.Color.Blue;
            this.cellH20.IsModified = false;
            this.cellH20.Location = new System.Drawing.Point(723, 451);
            this.cellH20.Name = "cellH20";
            this.cellH20.ReadOnly = true;
            this.cellH20.Size = new System.Drawing.Size(81, 21);
            this.cellH20.TabIndex = 1728;
            this.cellH20.TabStop = false;
            this.cellH20.ToolTip = "应征税额.合计=税额";
            // 
            // cellG20
            // 
            this.cellG20.IsModified = false;
            this.cellG20.Location = new System.Drawing.Point(642, 451);
            this.cellG20.Name = "cellG20";
            this.cellG20.ReadOnly = true;
            this.cellG20.Size = new System.Drawing.Size(81, 21);
            this.cellG20.TabIndex = 2070;
            this.cellG20.TabStop = false;
            // 
            // cellF20
            // 
            this.cellF20.IsModified = false;
            this.cellF20.Location = new System.Drawing.Point(429, 451);
            this.cellF20.Name = "cellF20";
            this.cellF20.ReadOnly = true;
            this.cellF20.Size = new System.Drawing.Size(81, 21);
            this.cellF20.TabIndex = 2035;
            this.cellF20.TabStop = false;
            // 
            // labelcellE20
            // 
            this.labelcellE20.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelcellE20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcellE20.Location = new System.Drawing.Point(573, 451);
            this.labelcellE20.Name = "labelcellE20";
            this.labelcellE20.Size = new System.Drawing.Size(69, 21);
            this.labelcellE20.TabIndex = 1725;
            this.labelcellE20.Text = "---";
            this.labelcellE20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cellD20
            // 
            this.cellD20.IsModified = false;
            this.cellD20.Location = new System.Drawing.Point(510, 451);
            this.cellD20.Name = "cellD20";
            this.cellD20.ReadOnly = true;
            this.cellD20.Size = new System.Drawing.Size(63, 21);
            this.cellD20.TabIndex = 2040;
            this.cellD20.TabStop = false;
            // 
            // cellH14
            // 
            this.cellH14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH14.IsModified = false;
            this.cellH14.Location = new System.Drawing.Point(723, 430);
            this.cellH14.Name = "cellH14";
            this.cellH14.Size = new System.Drawing.Size(81, 21);
            this.cellH14.TabIndex = 1683;
            this.cellH14.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG14
            // 
            this.cellG14.IsModified = false;
            this.cellG14.Location = new System.Drawing.Point(642, 430);
            this.cellG14.Name = "cellG14";
            this.cellG14.Size = new System.Drawing.Size(81, 21);
            this.cellG14.TabIndex = 1470;
            this.cellG14.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF14
            // 
            this.cellF14.IsModified = false;
            this.cellF14.Location = new System.Drawing.Point(429, 430);
            this.cellF14.Name = "cellF14";
            this.cellF14.Size = new System.Drawing.Size(81, 21);
            this.cellF14.TabIndex = 1435;
            this.cellF14.ToolTip = "计税金额应≥0";
            this.cellF14.Leave += new System.EventHandler(this.cellF14_Leave);
            // 
            // cellE14
            // 
            this.cellE14.BackColor = System.Drawing.SystemColors.Window;
            this.cellE14.DecimalFormat = "#,##0.##";
            this.cellE14.IsModified = false;
            this.cellE14.Location = new System.Drawing.Point(573, 430);
            this.cellE14.Name = "cellE14";
            this.cellE14.Size = new System.Drawing.Size(69, 21);
            this.cellE14.TabIndex = 1680;
            // 
            // cellD14
            // 
            this.cellD14.IsModified = false;
            this.cellD14.Location = new System.Drawing.Point(510, 430);
            this.cellD14.Name = "cellD14";
            this.cellD14.Size = new System.Drawing.Size(63, 21);
            this.cellD14.TabIndex = 1440;
            this.cellD14.ToolTip = "课税数量应≥0";
            this.cellD14.Leave += new System.EventHandler(this.cellD14_Leave);
            // 
            // cellC14
            // 
            this.cellC14.AutoSize = false;
            this.cellC14.BackColor = System.Drawing.SystemColors.Info;
            this.cellC14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC14.Location = new System.Drawing.Point(249, 430);
            this.cellC14.Name = "cellC14";
            this.cellC14.Size = new System.Drawing.Size(180, 21);
            this.cellC14.TabIndex = 1430;
            this.cellC14.Text = "";
            this.cellC14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB14
            // 
            this.cellB14.AutoSize = false;
            this.cellB14.BackColor = System.Drawing.SystemColors.Window;
            this.cellB14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB14.Location = new System.Drawing.Point(162, 430);
            this.cellB14.Name = "cellB14";
            this.cellB14.Size = new System.Drawing.Size(87, 21);
            this.cellB14.TabIndex = 1420;
            this.cellB14.Text = "";
            this.cellB14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA14
            // 
            this.cellA14.AutoSize = false;
            this.cellA14.BackColor = System.Drawing.SystemColors.Window;
            this.cellA14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA14.Location = new System.Drawing.Point(24, 430);
            this.cellA14.Name = "cellA14";
            this.cellA14.Size = new System.Drawing.Size(138, 21);
            this.cellA14.TabIndex = 1410;
            this.cellA14.Text = "";
            this.cellA14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH13
            // 
            this.cellH13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH13.IsModified = false;
            this.cellH13.Location = new System.Drawing.Point(723, 409);
            this.cellH13.Name = "cellH13";
            this.cellH13.Size = new System.Drawing.Size(81, 21);
            this.cellH13.TabIndex = 1675;
            this.cellH13.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG13
            // 
            this.cellG13.IsModified = false;
            this.cellG13.Location = new System.Drawing.Point(642, 409);
            this.cellG13.Name = "cellG13";
            this.cellG13.Size = new System.Drawing.Size(81, 21);
            this.cellG13.TabIndex = 1370;
            this.cellG13.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF13
            // 
            this.cellF13.IsModified = false;
            this.cellF13.Location = new System.Drawing.Point(429, 409);
            this.cellF13.Name = "cellF13";
            this.cellF13.Size = new System.Drawing.Size(81, 21);
            this.cellF13.TabIndex = 1335;
            this.cellF13.ToolTip = "计税金额应≥0";
            this.cellF13.Leave += new System.EventHandler(this.cellF13_Leave);
            // 
            // cellE13
            // 
            this.cellE13.BackColor = System.Drawing.SystemColors.Window;
            this.cellE13.DecimalFormat = "#,##0.##";
            this.cellE13.IsModified = false;
            this.cellE13.Location = new System.Drawing.Point(573, 409);
            this.cellE13.Name = "cellE13";
            this.cellE13.Size = new System.Drawing.Size(69, 21);
            this.cellE13.TabIndex = 1672;
            // 
            // cellD13
            // 
            this.cellD13.IsModified = false;
            this.cellD13.Location = new System.Drawing.Point(510, 409);
            this.cellD13.Name = "cellD13";
            this.cellD13.Size = new System.Drawing.Size(63, 21);
            this.cellD13.TabIndex = 1340;
            this.cellD13.ToolTip = "课税数量应≥0";
            this.cellD13.Leave += new System.EventHandler(this.cellD13_Leave);
            // 
            // cellC13
            // 
            this.cellC13.AutoSize = false;
            this.cellC13.BackColor = System.Drawing.SystemColors.Info;
            this.cellC13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC13.Location = new System.Drawing.Point(249, 409);
            this.cellC13.Name = "cellC13";
            this.cellC13.Size = new System.Drawing.Size(180, 21);
            this.cellC13.TabIndex = 1330;
            this.cellC13.Text = "";
            this.cellC13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB13
            // 
            this.cellB13.AutoSize = false;
            this.cellB13.BackColor = System.Drawing.SystemColors.Window;
            this.cellB13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB13.Location = new System.Drawing.Point(162, 409);
            this.cellB13.Name = "cellB13";
            this.cellB13.Size = new System.Drawing.Size(87, 21);
            this.cellB13.TabIndex = 1320;
            this.cellB13.Text = "";
            this.cellB13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA13
            // 
            this.cellA13.AutoSize = false;
            this.cellA13.BackColor = System.Drawing.SystemColors.Window;
            this.cellA13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA13.Location = new System.Drawing.Point(24, 409);
            this.cellA13.Name = "cellA13";
            this.cellA13.Size = new System.Drawing.Size(138, 21);
            this.cellA13.TabIndex = 1310;
            this.cellA13.Text = "";
            this.cellA13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH12
            // 
            this.cellH12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH12.IsModified = false;
            this.cellH12.Location = new System.Drawing.Point(723, 388);
            this.cellH12.Name = "cellH12";
            this.cellH12.Size = new System.Drawing.Size(81, 21);
            this.cellH12.TabIndex = 1667;
            this.cellH12.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG12
            // 
            this.cellG12.IsModified = false;
            this.cellG12.Location = new System.Drawing.Point(642, 388);
            this.cellG12.Name = "cellG12";
            this.cellG12.Size = new System.Drawing.Size(81, 21);
            this.cellG12.TabIndex = 1270;
            this.cellG12.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF12
            // 
            this.cellF12.IsModified = false;
            this.cellF12.Location = new System.Drawing.Point(429, 388);
            this.cellF12.Name = "cellF12";
            this.cellF12.Size = new System.Drawing.Size(81, 21);
            this.cellF12.TabIndex = 1235;
            this.cellF12.ToolTip = "计税金额应≥0";
            this.cellF12.Leave += new System.EventHandler(this.cellF12_Leave);
            // 
            // cellE12
            // 
            this.cellE12.BackColor = System.Drawing.SystemColors.Window;
            this.cellE12.DecimalFormat = "#,##0.##";
            this.cellE12.IsModified = false;
            this.cellE12.Location = new System.Drawing.Point(573, 388);
            this.cellE12.Name = "cellE12";
            this.cellE12.Size = new System.Drawing.Size(69, 21);
            this.cellE12.TabIndex = 1664;
            // 
            // cellD12
            // 
            this.cellD12.IsModified = false;
            this.cellD12.Location = new System.Drawing.Point(510, 388);
            this.cellD12.Name = "cellD12";
            this.cellD12.Size = new System.Drawing.Size(63, 21);
            this.cellD12.TabIndex = 1240;
            this.cellD12.ToolTip = "课税数量应≥0";
            this.cellD12.Leave += new System.EventHandler(this.cellD12_Leave);
            // 
            // cellC12
            // 
            this.cellC12.AutoSize = false;
            this.cellC12.BackColor = System.Drawing.SystemColors.Info;
            this.cellC12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC12.Location = new System.Drawing.Point(249, 388);
            this.cellC12.Name = "cellC12";
            this.cellC12.Size = new System.Drawing.Size(180, 21);
            this.cellC12.TabIndex = 1230;
            this.cellC12.Text = "";
            this.cellC12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB12
            // 
            this.cellB12.AutoSize = false;
            this.cellB12.BackColor = System.Drawing.SystemColors.Window;
            this.cellB12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB12.Location = new System.Drawing.Point(162, 388);
            this.cellB12.Name = "cellB12";
            this.cellB12.Size = new System.Drawing.Size(87, 21);
            this.cellB12.TabIndex = 1220;
            this.cellB12.Text = "";
            this.cellB12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA12
            // 
            this.cellA12.AutoSize = false;
            this.cellA12.BackColor = System.Drawing.SystemColors.Window;
            this.cellA12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA12.Location = new System.Drawing.Point(24, 388);
            this.cellA12.Name = "cellA12";
            this.cellA12.Size = new System.Drawing.Size(138, 21);
            this.cellA12.TabIndex = 1210;
            this.cellA12.Text = "";
            this.cellA12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH11
            // 
            this.cellH11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH11.IsModified = false;
            this.cellH11.Location = new System.Drawing.Point(723, 367);
            this.cellH11.Name = "cellH11";
            this.cellH11.Size = new System.Drawing.Size(81, 21);
            this.cellH11.TabIndex = 1659;
            this.cellH11.TabStop = false;
            this.cellH11.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG11
            // 
            this.cellG11.IsModified = false;
            this.cellG11.Location = new System.Drawing.Point(642, 367);
            this.cellG11.Name = "cellG11";
            this.cellG11.Size = new System.Drawing.Size(81, 21);
            this.cellG11.TabIndex = 1170;
            this.cellG11.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF11
            // 
            this.cellF11.IsModified = false;
            this.cellF11.Location = new System.Drawing.Point(429, 367);
            this.cellF11.Name = "cellF11";
            this.cellF11.Size = new System.Drawing.Size(81, 21);
            this.cellF11.TabIndex = 1135;
            this.cellF11.ToolTip = "计税金额应≥0";
            this.cellF11.Leave += new System.EventHandler(this.cellF11_Leave);
            // 
            // cellE11
            // 
            this.cellE11.BackColor = System.Drawing.SystemColors.Window;
            this.cellE11.DecimalFormat = "#,##0.##";
            this.cellE11.IsModified = false;
            this.cellE11.Location = new System.Drawing.Point(573, 367);
            this.cellE11.Name = "cellE11";
            this.cellE11.Size = new System.Drawing.Size(69, 21);
            this.cellE11.TabIndex = 1656;
            // 
            // cellD11
            // 
            this.cellD11.IsModified = false;
            this.cellD11.Location = new System.Drawing.Point(510, 367);
            this.cellD11.Name = "cellD11";
            this.cellD11.Size = new System.Drawing.Size(63, 21);
            this.cellD11.TabIndex = 1140;
            this.cellD11.ToolTip = "课税数量应≥0";
            this.cellD11.Leave += new System.EventHandler(this.cellD11_Leave);
            // 
            // cellC11
            // 
            this.cellC11.AutoSize = false;
            this.cellC11.BackColor = System.Drawing.SystemColors.Info;
            this.cellC11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC11.Location = new System.Drawing.Point(249, 367);
            this.cellC11.Name = "cellC11";
            this.cellC11.Size = new System.Drawing.Size(180, 21);
            this.cellC11.TabIndex = 1130;
            this.cellC11.Text = "";
            this.cellC11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB11
            // 
            this.cellB11.AutoSize = false;
            this.cellB11.BackColor = System.Drawing.SystemColors.Window;
            this.cellB11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB11.Location = new System.Drawing.Point(162, 367);
            this.cellB11.Name = "cellB11";
            this.cellB11.Size = new System.Drawing.Size(87, 21);
            this.cellB11.TabIndex = 1120;
            this.cellB11.Text = "";
            this.cellB11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA11
            // 
            this.cellA11.AutoSize = false;
            this.cellA11.BackColor = System.Drawing.SystemColors.Window;
            this.cellA11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA11.Location = new System.Drawing.Point(24, 367);
            this.cellA11.Name = "cellA11";
            this.cellA11.Size = new System.Drawing.Size(138, 21);
            this.cellA11.TabIndex = 1110;
            this.cellA11.Text = "";
            this.cellA11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH10
            // 
            this.cellH10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH10.IsModified = false;
            this.cellH10.Location = new System.Drawing.Point(723, 346);
            this.cellH10.Name = "cellH10";
            this.cellH10.Size = new System.Drawing.Size(81, 21);
            this.cellH10.TabIndex = 1651;
            this.cellH10.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG10
            // 
            this.cellG10.IsModified = false;
            this.cellG10.Location = new System.Drawing.Point(642, 346);
            this.cellG10.Name = "cellG10";
            this.cellG10.Size = new System.Drawing.Size(81, 21);
            this.cellG10.TabIndex = 1070;
            this.cellG10.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF10
            // 
            this.cellF10.IsModified = false;
            this.cellF10.Location = new System.Drawing.Point(429, 346);
            this.cellF10.Name = "cellF10";
            this.cellF10.Size = new System.Drawing.Size(81, 21);
            this.cellF10.TabIndex = 1035;
            this.cellF10.ToolTip = "计税金额应≥0";
            this.cellF10.Leave += new System.EventHandler(this.cellF10_Leave);
            // 
            // cellE10
            // 
            this.cellE10.BackColor = System.Drawing.SystemColors.Window;
            this.cellE10.DecimalFormat = "#,##0.##";
            this.cellE10.IsModified = false;
            this.cellE10.Location = new System.Drawing.Point(573, 346);
            this.cellE10.Name = "cellE10";
            this.cellE10.Size = new System.Drawing.Size(69, 21);
            this.cellE10.TabIndex = 1648;
            // 
            // cellD10
            // 
            this.cellD10.IsModified = false;
            this.cellD10.Location = new System.Drawing.Point(510, 346);
            this.cellD10.Name = "cellD10";
            this.cellD10.Size = new System.Drawing.Size(63, 21);
            this.cellD10.TabIndex = 1040;
            this.cellD10.ToolTip = "课税数量应≥0";
            this.cellD10.Leave += new System.EventHandler(this.cellD10_Leave);
            // 
            // cellC10
            // 
            this.cellC10.AutoSize = false;
            this.cellC10.BackColor = System.Drawing.SystemColors.Info;
            this.cellC10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC10.Location = new System.Drawing.Point(249, 346);
            this.cellC10.Name = "cellC10";
            this.cellC10.Size = new System.Drawing.Size(180, 21);
            this.cellC10.TabIndex = 1030;
            this.cellC10.Text = "";
            this.cellC10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB10
            // 
            this.cellB10.AutoSize = false;
            this.cellB10.BackColor = System.Drawing.SystemColors.Window;
            this.cellB10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB10.Location = new System.Drawing.Point(162, 346);
            this.cellB10.Name = "cellB10";
            this.cellB10.Size = new System.Drawing.Size(87, 21);
            this.cellB10.TabIndex = 1020;
            this.cellB10.Text = "";
            this.cellB10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA10
            // 
            this.cellA10.AutoSize = false;
            this.cellA10.BackColor = System.Drawing.SystemColors.Window;
            this.cellA10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA10.Location = new System.Drawing.Point(24, 346);
            this.cellA10.Name = "cellA10";
            this.cellA10.Size = new System.Drawing.Size(138, 21);
            this.cellA10.TabIndex = 1010;
            this.cellA10.Text = "";
            this.cellA10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH9
            // 
            this.cellH9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH9.IsModified = false;
            this.cellH9.Location = new System.Drawing.Point(723, 325);
            this.cellH9.Name = "cellH9";
            this.cellH9.Size = new System.Drawing.Size(81, 21);
            this.cellH9.TabIndex = 1643;
            this.cellH9.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG9
            // 
            this.cellG9.IsModified = false;
            this.cellG9.Location = new System.Drawing.Point(642, 325);
            this.cellG9.Name = "cellG9";
            this.cellG9.Size = new System.Drawing.Size(81, 21);
            this.cellG9.TabIndex = 970;
            this.cellG9.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF9
            // 
            this.cellF9.IsModified = false;
            this.cellF9.Location = new System.Drawing.Point(429, 325);
            this.cellF9.Name = "cellF9";
            this.cellF9.Size = new System.Drawing.Size(81, 21);
            this.cellF9.TabIndex = 935;
            this.cellF9.ToolTip = "计税金额应≥0";
            this.cellF9.Leave += new System.EventHandler(this.cellF9_Leave);
            // 
            // cellE9
            // 
            this.cellE9.BackColor = System.Drawing.SystemColors.Window;
            this.cellE9.DecimalFormat = "#,##0.##";
            this.cellE9.IsModified = false;
            this.cellE9.Location = new System.Drawing.Point(573, 325);
            this.cellE9.Name = "cellE9";
            this.cellE9.Size = new System.Drawing.Size(69, 21);
            this.cellE9.TabIndex = 1640;
            // 
            // cellD9
            // 
            this.cellD9.IsModified = false;
            this.cellD9.Location = new System.Drawing.Point(510, 325);
            this.cellD9.Name = "cellD9";
            this.cellD9.Size = new System.Drawing.Size(63, 21);
            this.cellD9.TabIndex = 940;
            this.cellD9.ToolTip = "课税数量应≥0";
            this.cellD9.Leave += new System.EventHandler(this.cellD9_Leave);
            // 
            // cellC9
            // 
            this.cellC9.AutoSize = false;
            this.cellC9.BackColor = System.Drawing.SystemColors.Info;
            this.cellC9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC9.Location = new System.Drawing.Point(249, 325);
            this.cellC9.Name = "cellC9";
            this.cellC9.Size = new System.Drawing.Size(180, 21);
            this.cellC9.TabIndex = 930;
            this.cellC9.Text = "";
            this.cellC9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB9
            // 
            this.cellB9.AutoSize = false;
            this.cellB9.BackColor = System.Drawing.SystemColors.Window;
            this.cellB9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB9.Location = new System.Drawing.Point(162, 325);
            this.cellB9.Name = "cellB9";
            this.cellB9.Size = new System.Drawing.Size(87, 21);
            this.cellB9.TabIndex = 920;
            this.cellB9.Text = "";
            this.cellB9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA9
            // 
            this.cellA9.AutoSize = false;
            this.cellA9.BackColor = System.Drawing.SystemColors.Window;
            this.cellA9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA9.Location = new System.Drawing.Point(24, 325);
            this.cellA9.Name = "cellA9";
            this.cellA9.Size = new System.Drawing.Size(138, 21);
            this.cellA9.TabIndex = 910;
            this.cellA9.Text = "";
            this.cellA9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH8
            // 
            this.cellH8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH8.IsModified = false;
            this.cellH8.Location = new System.Drawing.Point(723, 304);
            this.cellH8.Name = "cellH8";
            this.cellH8.Size = new System.Drawing.Size(81, 21);
            this.cellH8.TabIndex = 1635;
            this.cellH8.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG8
            // 
            this.cellG8.IsModified = false;
            this.cellG8.Location = new System.Drawing.Point(642, 304);
            this.cellG8.Name = "cellG8";
            this.cellG8.Size = new System.Drawing.Size(81, 21);
            this.cellG8.TabIndex = 870;
            this.cellG8.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF8
            // 
            this.cellF8.IsModified = false;
            this.cellF8.Location = new System.Drawing.Point(429, 304);
            this.cellF8.Name = "cellF8";
            this.cellF8.Size = new System.Drawing.Size(81, 21);
            this.cellF8.TabIndex = 835;
            this.cellF8.ToolTip = "计税金额应≥0";
            this.cellF8.Leave += new System.EventHandler(this.cellF8_Leave);
            // 
            // cellE8
            // 
            this.cellE8.BackColor = System.Drawing.SystemColors.Window;
            this.cellE8.DecimalFormat = "#,##0.##";
            this.cellE8.IsModified = false;
            this.cellE8.Location = new System.Drawing.Point(573, 304);
            this.cellE8.Name = "cellE8";
            this.cellE8.Size = new System.Drawing.Size(69, 21);
            this.cellE8.TabIndex = 1632;
            // 
            // cellD8
            // 
            this.cellD8.IsModified = false;
            this.cellD8.Location = new System.Drawing.Point(510, 304);
            this.cellD8.Name = "cellD8";
            this.cellD8.Size = new System.Drawing.Size(63, 21);
            this.cellD8.TabIndex = 840;
            this.cellD8.ToolTip = "课税数量应≥0";
            this.cellD8.Leave += new System.EventHandler(this.cellD8_Leave);
            // 
            // cellC8
            // 
            this.cellC8.AutoSize = false;
            this.cellC8.BackColor = System.Drawing.SystemColors.Info;
            this.cellC8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC8.Location = new System.Drawing.Point(249, 304);
            this.cellC8.Name = "cellC8";
            this.cellC8.Size = new System.Drawing.Size(180, 21);
            this.cellC8.TabIndex = 830;
            this.cellC8.Text = "";
            this.cellC8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB8
            // 
            this.cellB8.AutoSize = false;
            this.cellB8.BackColor = System.Drawing.SystemColors.Window;
            this.cellB8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB8.Location = new System.Drawing.Point(162, 304);
            this.cellB8.Name = "cellB8";
            this.cellB8.Size = new System.Drawing.Size(87, 21);
            this.cellB8.TabIndex = 820;
            this.cellB8.Text = "";
            this.cellB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA8
            // 
            this.cellA8.AutoSize = false;
            this.cellA8.BackColor = System.Drawing.SystemColors.Window;
            this.cellA8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA8.Location = new System.Drawing.Point(24, 304);
            this.cellA8.Name = "cellA8";
            this.cellA8.Size = new System.Drawing.Size(138, 21);
            this.cellA8.TabIndex = 810;
            this.cellA8.Text = "";
            this.cellA8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH7
            // 
            this.cellH7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH7.IsModified = false;
            this.cellH7.Location = new System.Drawing.Point(723, 283);
            this.cellH7.Name = "cellH7";
            this.cellH7.Size = new System.Drawing.Size(81, 21);
            this.cellH7.TabIndex = 1627;
            this.cellH7.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG7
            // 
            this.cellG7.IsModified = false;
            this.cellG7.Location = new System.Drawing.Point(642, 283);
            this.cellG7.Name = "cellG7";
            this.cellG7.Size = new System.Drawing.Size(81, 21);
            this.cellG7.TabIndex = 770;
            this.cellG7.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF7
            // 
            this.cellF7.IsModified = false;
            this.cellF7.Location = new System.Drawing.Point(429, 283);
            this.cellF7.Name = "cellF7";
            this.cellF7.Size = new System.Drawing.Size(81, 21);
            this.cellF7.TabIndex = 735;
            this.cellF7.ToolTip = "计税金额应≥0";
            this.cellF7.Leave += new System.EventHandler(this.cellF7_Leave);
            // 
            // cellE7
            // 
            this.cellE7.BackColor = System.Drawing.SystemColors.Window;
            this.cellE7.DecimalFormat = "#,##0.##";
            this.cellE7.IsModified = false;
            this.cellE7.Location = new System.Drawing.Point(573, 283);
            this.cellE7.Name = "cellE7";
            this.cellE7.Size = new System.Drawing.Size(69, 21);
            this.cellE7.TabIndex = 1624;
            // 
            // cellD7
            // 
            this.cellD7.IsModified = false;
            this.cellD7.Location = new System.Drawing.Point(510, 283);
            this.cellD7.Name = "cellD7";
            this.cellD7.Size = new System.Drawing.Size(63, 21);
            this.cellD7.TabIndex = 740;
            this.cellD7.ToolTip = "课税数量应≥0";
            this.cellD7.Leave += new System.EventHandler(this.cellD7_Leave);
            // 
            // cellC7
            // 
            this.cellC7.AutoSize = false;
            this.cellC7.BackColor = System.Drawing.SystemColors.Info;
            this.cellC7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC7.Location = new System.Drawing.Point(249, 283);
            this.cellC7.Name = "cellC7";
            this.cellC7.Size = new System.Drawing.Size(180, 21);
            this.cellC7.TabIndex = 730;
            this.cellC7.Text = "";
            this.cellC7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB7
            // 
            this.cellB7.AutoSize = false;
            this.cellB7.BackColor = System.Drawing.SystemColors.Window;
            this.cellB7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB7.Location = new System.Drawing.Point(162, 283);
            this.cellB7.Name = "cellB7";
            this.cellB7.Size = new System.Drawing.Size(87, 21);
            this.cellB7.TabIndex = 720;
            this.cellB7.Text = "";
            this.cellB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA7
            // 
            this.cellA7.AutoSize = false;
            this.cellA7.BackColor = System.Drawing.SystemColors.Window;
            this.cellA7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA7.Location = new System.Drawing.Point(24, 283);
            this.cellA7.Name = "cellA7";
            this.cellA7.Size = new System.Drawing.Size(138, 21);
            this.cellA7.TabIndex = 710;
            this.cellA7.Text = "";
            this.cellA7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH6
            // 
            this.cellH6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH6.IsModified = false;
            this.cellH6.Location = new System.Drawing.Point(723, 262);
            this.cellH6.Name = "cellH6";
            this.cellH6.Size = new System.Drawing.Size(81, 21);
            this.cellH6.TabIndex = 1619;
            this.cellH6.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG6
            // 
            this.cellG6.IsModified = false;
            this.cellG6.Location = new System.Drawing.Point(642, 262);
            this.cellG6.Name = "cellG6";
            this.cellG6.Size = new System.Drawing.Size(81, 21);
            this.cellG6.TabIndex = 670;
            this.cellG6.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF6
            // 
            this.cellF6.IsModified = false;
            this.cellF6.Location = new System.Drawing.Point(429, 262);
            this.cellF6.Name = "cellF6";
            this.cellF6.Size = new System.Drawing.Size(81, 21);
            this.cellF6.TabIndex = 635;
            this.cellF6.ToolTip = "计税金额应≥0";
            this.cellF6.Leave += new System.EventHandler(this.cellF6_Leave);
            // 
            // cellE6
            // 
            this.cellE6.BackColor = System.Drawing.SystemColors.Window;
            this.cellE6.DecimalFormat = "#,##0.##";
            this.cellE6.IsModified = false;
            this.cellE6.Location = new System.Drawing.Point(573, 262);
            this.cellE6.Name = "cellE6";
            this.cellE6.Size = new System.Drawing.Size(69, 21);
            this.cellE6.TabIndex = 1616;
            // 
            // cellD6
            // 
            this.cellD6.IsModified = false;
            this.cellD6.Location = new System.Drawing.Point(510, 262);
            this.cellD6.Name = "cellD6";
            this.cellD6.Size = new System.Drawing.Size(63, 21);
            this.cellD6.TabIndex = 640;
            this.cellD6.ToolTip = "课税数量应≥0";
            this.cellD6.Leave += new System.EventHandler(this.cellD6_Leave);
            // 
            // cellC6
            // 
            this.cellC6.AutoSize = false;
            this.cellC6.BackColor = System.Drawing.SystemColors.Info;
            this.cellC6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC6.Location = new System.Drawing.Point(249, 262);
            this.cellC6.Name = "cellC6";
            this.cellC6.Size = new System.Drawing.Size(180, 21);
            this.cellC6.TabIndex = 630;
            this.cellC6.Text = "";
            this.cellC6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB6
            // 
            this.cellB6.AutoSize = false;
            this.cellB6.BackColor = System.Drawing.SystemColors.Window;
            this.cellB6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB6.Location = new System.Drawing.Point(162, 262);
            this.cellB6.Name = "cellB6";
            this.cellB6.Size = new System.Drawing.Size(87, 21);
            this.cellB6.TabIndex = 620;
            this.cellB6.Text = "";
            this.cellB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA6
            // 
            this.cellA6.AutoSize = false;
            this.cellA6.BackColor = System.Drawing.SystemColors.Window;
            this.cellA6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA6.Location = new System.Drawing.Point(24, 262);
            this.cellA6.Name = "cellA6";
            this.cellA6.Size = new System.Drawing.Size(138, 21);
            this.cellA6.TabIndex = 610;
            this.cellA6.Text = "";
            this.cellA6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH5
            // 
            this.cellH5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH5.IsModified = false;
            this.cellH5.Location = new System.Drawing.Point(723, 241);
            this.cellH5.Name = "cellH5";
            this.cellH5.Size = new System.Drawing.Size(81, 21);
            this.cellH5.TabIndex = 1611;
            this.cellH5.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG5
            // 
            this.cellG5.IsModified = false;
            this.cellG5.Location = new System.Drawing.Point(642, 241);
            this.cellG5.Name = "cellG5";
            this.cellG5.Size = new System.Drawing.Size(81, 21);
            this.cellG5.TabIndex = 570;
            this.cellG5.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF5
            // 
            this.cellF5.IsModified = false;
            this.cellF5.Location = new System.Drawing.Point(429, 241);
            this.cellF5.Name = "cellF5";
            this.cellF5.Size = new System.Drawing.Size(81, 21);
            this.cellF5.TabIndex = 535;
            this.cellF5.ToolTip = "计税金额应≥0";
            this.cellF5.Leave += new System.EventHandler(this.cellF5_Leave);
            // 
            // cellE5
            // 
            this.cellE5.BackColor = System.Drawing.SystemColors.Window;
            this.cellE5.DecimalFormat = "#,##0.##";
            this.cellE5.IsModified = false;
            this.cellE5.Location = new System.Drawing.Point(573, 241);
            this.cellE5.Name = "cellE5";
            this.cellE5.Size = new System.Drawing.Size(69, 21);
            this.cellE5.TabIndex = 1608;
            // 
            // cellD5
            // 
            this.cellD5.IsModified = false;
            this.cellD5.Location = new System.Drawing.Point(510, 241);
            this.cellD5.Name = "cellD5";
            this.cellD5.Size = new System.Drawing.Size(63, 21);
            this.cellD5.TabIndex = 540;
            this.cellD5.ToolTip = "课税数量不得输入负数";
            this.cellD5.Leave += new System.EventHandler(this.cellD5_Leave);
            // 
            // cellC5
            // 
            this.cellC5.AutoSize = false;
            this.cellC5.BackColor = System.Drawing.SystemColors.Info;
            this.cellC5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC5.Location = new System.Drawing.Point(249, 241);
            this.cellC5.Name = "cellC5";
            this.cellC5.Size = new System.Drawing.Size(180, 21);
            this.cellC5.TabIndex = 530;
            this.cellC5.Text = "";
            this.cellC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB5
            // 
            this.cellB5.AutoSize = false;
            this.cellB5.BackColor = System.Drawing.SystemColors.Window;
            this.cellB5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB5.Location = new System.Drawing.Point(162, 241);
            this.cellB5.Name = "cellB5";
            this.cellB5.Size = new System.Drawing.Size(87, 21);
            this.cellB5.TabIndex = 520;
            this.cellB5.Text = "";
            this.cellB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA5
            // 
            this.cellA5.AutoSize = false;
            this.cellA5.BackColor = System.Drawing.SystemColors.Window;
            this.cellA5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA5.Location = new System.Drawing.Point(24, 241);
            this.cellA5.Name = "cellA5";
            this.cellA5.Size = new System.Drawing.Size(138, 21);
            this.cellA5.TabIndex = 510;
            this.cellA5.Text = "";
            this.cellA5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH4
            // 
            this.cellH4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH4.IsModified = false;
            this.cellH4.Location = new System.Drawing.Point(723, 220);
            this.cellH4.Name = "cellH4";
            this.cellH4.Size = new System.Drawing.Size(81, 21);
            this.cellH4.TabIndex = 1603;
            this.cellH4.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG4
            // 
            this.cellG4.IsModified = false;
            this.cellG4.Location = new System.Drawing.Point(642, 220);
            this.cellG4.Name = "cellG4";
            this.cellG4.Size = new System.Drawing.Size(81, 21);
            this.cellG4.TabIndex = 470;
            this.cellG4.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF4
            // 
            this.cellF4.IsModified = false;
            this.cellF4.Location = new System.Drawing.Point(429, 220);
            this.cellF4.Name = "cellF4";
            this.cellF4.Size = new System.Drawing.Size(81, 21);
            this.cellF4.TabIndex = 435;
            this.cellF4.ToolTip = "计税金额应≥0";
            this.cellF4.Leave += new System.EventHandler(this.cellF4_Leave);
            // 
            // cellE4
            // 
            this.cellE4.BackColor = System.Drawing.SystemColors.Window;
            this.cellE4.DecimalFormat = "#,##0.##";
            this.cellE4.IsModified = false;
            this.cellE4.Location = new System.Drawing.Point(573, 220);
            this.cellE4.Name = "cellE4";
            this.cellE4.Size = new System.Drawing.Size(69, 21);
            this.cellE4.TabIndex = 1600;
            // 
            // cellD4
            // 
            this.cellD4.IsModified = false;
            this.cellD4.Location = new System.Drawing.Point(510, 220);
            this.cellD4.Name = "cellD4";
            this.cellD4.Size = new System.Drawing.Size(63, 21);
            this.cellD4.TabIndex = 440;
            this.cellD4.ToolTip = "课税数量不得输入负数";
            this.cellD4.Leave += new System.EventHandler(this.cellD4_Leave);
            // 
            // cellC4
            // 
            this.cellC4.AutoSize = false;
            this.cellC4.BackColor = System.Drawing.SystemColors.Info;
            this.cellC4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC4.Location = new System.Drawing.Point(249, 220);
            this.cellC4.Name = "cellC4";
            this.cellC4.Size = new System.Drawing.Size(180, 21);
            this.cellC4.TabIndex = 430;
            this.cellC4.Text = "";
            this.cellC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB4
            // 
            this.cellB4.AutoSize = false;
            this.cellB4.BackColor = System.Drawing.SystemColors.Window;
            this.cellB4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB4.Location = new System.Drawing.Point(162, 220);
            this.cellB4.Name = "cellB4";
            this.cellB4.Size = new System.Drawing.Size(87, 21);
            this.cellB4.TabIndex = 420;
            this.cellB4.Text = "";
            this.cellB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA4
            // 
            this.cellA4.AutoSize = false;
            this.cellA4.BackColor = System.Drawing.SystemColors.Window;
            this.cellA4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA4.Location = new System.Drawing.Point(24, 220);
            this.cellA4.Name = "cellA4";
            this.cellA4.Size = new System.Drawing.Size(138, 21);
            this.cellA4.TabIndex = 410;
            this.cellA4.Text = "";
            this.cellA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH3
            // 
            this.cellH3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH3.IsModified = false;
            this.cellH3.Location = new System.Drawing.Point(723, 199);
            this.cellH3.Name = "cellH3";
            this.cellH3.Size = new System.Drawing.Size(81, 21);
            this.cellH3.TabIndex = 1595;
            this.cellH3.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG3
            // 
            this.cellG3.IsModified = false;
            this.cellG3.Location = new System.Drawing.Point(642, 199);
            this.cellG3.Name = "cellG3";
            this.cellG3.Size = new System.Drawing.Size(81, 21);
            this.cellG3.TabIndex = 370;
            this.cellG3.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF3
            // 
            this.cellF3.IsModified = false;
            this.cellF3.Location = new System.Drawing.Point(429, 199);
            this.cellF3.Name = "cellF3";
            this.cellF3.Size = new System.Drawing.Size(81, 21);
            this.cellF3.TabIndex = 335;
            this.cellF3.ToolTip = "计税金额应≥0";
            this.cellF3.Leave += new System.EventHandler(this.cellF3_Leave);
            // 
            // cellE3
            // 
            this.cellE3.BackColor = System.Drawing.SystemColors.Window;
            this.cellE3.DecimalFormat = "#,##0.##";
            this.cellE3.IsModified = false;
            this.cellE3.Location = new System.Drawing.Point(573, 199);
            this.cellE3.Name = "cellE3";
            this.cellE3.Size = new System.Drawing.Size(69, 21);
            this.cellE3.TabIndex = 1592;
            // 
            // cellD3
            // 
            this.cellD3.IsModified = false;
            this.cellD3.Location = new System.Drawing.Point(510, 199);
            this.cellD3.Name = "cellD3";
            this.cellD3.Size = new System.Drawing.Size(63, 21);
            this.cellD3.TabIndex = 340;
            this.cellD3.ToolTip = "课税数量不得输入负数";
            this.cellD3.Leave += new System.EventHandler(this.cellD3_Leave);
            // 
            // cellC3
            // 
            this.cellC3.AutoSize = false;
            this.cellC3.BackColor = System.Drawing.SystemColors.Info;
            this.cellC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC3.Location = new System.Drawing.Point(249, 199);
            this.cellC3.Name = "cellC3";
            this.cellC3.Size = new System.Drawing.Size(180, 21);
            this.cellC3.TabIndex = 330;
            this.cellC3.Text = "";
            this.cellC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB3
            // 
            this.cellB3.AutoSize = false;
            this.cellB3.BackColor = System.Drawing.SystemColors.Window;
            this.cellB3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB3.Location = new System.Drawing.Point(162, 199);
            this.cellB3.Name = "cellB3";
            this.cellB3.Size = new System.Drawing.Size(87, 21);
            this.cellB3.TabIndex = 320;
            this.cellB3.Text = "";
            this.cellB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA3
            // 
            this.cellA3.AutoSize = false;
            this.cellA3.BackColor = System.Drawing.SystemColors.Window;
            this.cellA3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA3.Location = new System.Drawing.Point(24, 199);
            this.cellA3.Name = "cellA3";
            this.cellA3.Size = new System.Drawing.Size(138, 21);
            this.cellA3.TabIndex = 310;
            this.cellA3.Text = "";
            this.cellA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH2
            // 
            this.cellH2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH2.IsModified = false;
            this.cellH2.Location = new System.Drawing.Point(723, 178);
            this.cellH2.Name = "cellH2";
            this.cellH2.Size = new System.Drawing.Size(81, 21);
            this.cellH2.TabIndex = 1587;
            this.cellH2.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG2
            // 
            this.cellG2.IsModified = false;
            this.cellG2.Location = new System.Drawing.Point(642, 178);
            this.cellG2.Name = "cellG2";
            this.cellG2.Size = new System.Drawing.Size(81, 21);
            this.cellG2.TabIndex = 270;
            this.cellG2.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF2
            // 
            this.cellF2.IsModified = false;
            this.cellF2.Location = new System.Drawing.Point(429, 178);
            this.cellF2.Name = "cellF2";
            this.cellF2.Size = new System.Drawing.Size(81, 21);
            this.cellF2.TabIndex = 235;
            this.cellF2.ToolTip = "计税金额不得输入负数";
            this.cellF2.Leave += new System.EventHandler(this.cellF2_Leave);
            // 
            // cellE2
            // 
            this.cellE2.BackColor = System.Drawing.SystemColors.Window;
            this.cellE2.DecimalFormat = "#,##0.##";
            this.cellE2.IsModified = false;
            this.cellE2.Location = new System.Drawing.Point(573, 178);
            this.cellE2.Name = "cellE2";
            this.cellE2.Size = new System.Drawing.Size(69, 21);
            this.cellE2.TabIndex = 1584;
            // 
            // cellD2
            // 
            this.cellD2.IsModified = false;
            this.cellD2.Location = new System.Drawing.Point(510, 178);
            this.cellD2.Name = "cellD2";
            this.cellD2.Size = new System.Drawing.Size(63, 21);
            this.cellD2.TabIndex = 240;
            this.cellD2.ToolTip = "课税数量不得输入负数";
            this.cellD2.Leave += new System.EventHandler(this.cellD2_Leave);
            // 
            // cellC2
            // 
            this.cellC2.AutoSize = false;
            this.cellC2.BackColor = System.Drawing.SystemColors.Info;
            this.cellC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC2.Location = new System.Drawing.Point(249, 178);
            this.cellC2.Name = "cellC2";
            this.cellC2.Size = new System.Drawing.Size(180, 21);
            this.cellC2.TabIndex = 230;
            this.cellC2.Text = "";
            this.cellC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB2
            // 
            this.cellB2.AutoSize = false;
            this.cellB2.BackColor = System.Drawing.SystemColors.Window;
            this.cellB2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB2.Location = new System.Drawing.Point(162, 178);
            this.cellB2.Name = "cellB2";
            this.cellB2.Size = new System.Drawing.Size(87, 21);
            this.cellB2.TabIndex = 220;
            this.cellB2.Text = "";
            this.cellB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA2
            // 
            this.cellA2.AutoSize = false;
            this.cellA2.BackColor = System.Drawing.SystemColors.Window;
            this.cellA2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA2.Location = new System.Drawing.Point(24, 178);
            this.cellA2.Name = "cellA2";
            this.cellA2.Size = new System.Drawing.Size(138, 21);
            this.cellA2.TabIndex = 210;
            this.cellA2.Text = "";
            this.cellA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH1
            // 
            this.cellH1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH1.IsModified = false;
            this.cellH1.Location = new System.Drawing.Point(723, 157);
            this.cellH1.Name = "cellH1";
            this.cellH1.Size = new System.Drawing.Size(81, 21);
            this.cellH1.TabIndex = 1579;
            this.cellH1.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG1
            // 
            this.cellG1.IsModified = false;
            this.cellG1.Location = new System.Drawing.Point(642, 157);
            this.cellG1.Name = "cellG1";
            this.cellG1.Size = new System.Drawing.Size(81, 21);
            this.cellG1.TabIndex = 170;
            this.cellG1.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF1
            // 
            this.cellF1.IsModified = false;
            this.cellF1.Location = new System.Drawing.Point(429, 157);
            this.cellF1.Name = "cellF1";
            this.cellF1.Size = new System.Drawing.Size(81, 21);
            this.cellF1.TabIndex = 135;
            this.cellF1.ToolTip = "计税金额不得输入负数";
            this.cellF1.Leave += new System.EventHandler(this.cellF1_Leave);
            // 
            // cellE1
            // 
            this.cellE1.BackColor = System.Drawing.SystemColors.Window;
            this.cellE1.DecimalFormat = "#,##0.##";
            this.cellE1.IsModified = false;
            this.cellE1.Location = new System.Drawing.Point(573, 157);
            this.cellE1.Name = "cellE1";
            this.cellE1.Size = new System.Drawing.Size(69, 21);
            this.cellE1.TabIndex = 1576;
            // 
            // cellD1
            // 
            this.cellD1.IsModified = false;
            this.cellD1.Location = new System.Drawing.Point(510, 157);
            this.cellD1.Name = "cellD1";
            this.cellD1.Size = new System.Drawing.Size(63, 21);
            this.cellD1.TabIndex = 140;
            this.cellD1.ToolTip = "课税数量不得输入负数";
            this.cellD1.Leave += new System.EventHandler(this.cellD1_Leave);
            // 
            // cellC1
            // 
            this.cellC1.AutoSize = false;
            this.cellC1.BackColor = System.Drawing.SystemColors.Info;
            this.cellC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC1.Location = new System.Drawing.Point(249, 157);
            this.cellC1.Name = "cellC1";
            this.cellC1.Size = new System.Drawing.Size(180, 21);
            this.cellC1.TabIndex = 130;
            this.cellC1.Text = "";
            this.cellC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB1
            // 
            this.cellB1.AutoSize = false;
            this.cellB1.BackColor = System.Drawing.SystemColors.Window;
            this.cellB1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB1.Location = new System.Drawing.Point(162, 157);
            this.cellB1.Name = "cellB1";
            this.cellB1.Size = new System.Drawing.Size(87, 21);
            this.cellB1.TabIndex = 120;
            this.cellB1.Text = "";
            this.cellB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA1
            // 
            this.cellA1.AutoSize = false;
            this.cellA1.BackColor = System.Drawing.SystemColors.Window;
            this.cellA1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA1.Location = new System.Drawing.Point(24, 157);
            this.cellA1.Name = "cellA1";
            this.cellA1.Size = new System.Drawing.Size(138, 21);
            this.cellA1.TabIndex = 110;
            this.cellA1.Text = "";
            this.cellA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellH0
            // 
            this.cellH0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cellH0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cellH0.IsModified = false;
            this.cellH0.Location = new System.Drawing.Point(723, 136);
            this.cellH0.Name = "cellH0";
            this.cellH0.Size = new System.Drawing.Size(81, 21);
            this.cellH0.TabIndex = 1571;
            this.cellH0.ToolTip = "应征税额=计税金额*税率-减免税额";
            // 
            // cellG0
            // 
            this.cellG0.IsModified = false;
            this.cellG0.Location = new System.Drawing.Point(642, 136);
            this.cellG0.Name = "cellG0";
            this.cellG0.Size = new System.Drawing.Size(81, 21);
            this.cellG0.TabIndex = 70;
            this.cellG0.Leave += new System.EventHandler(this.cellG_Leave);
            // 
            // cellF0
            // 
            this.cellF0.IsModified = false;
            this.cellF0.Location = new System.Drawing.Point(429, 136);
            this.cellF0.Name = "cellF0";
            this.cellF0.Size = new System.Drawing.Size(81, 21);
            this.cellF0.TabIndex = 35;
            this.cellF0.ToolTip = "计税金额不得输入负数";
            this.cellF0.Leave += new System.EventHandler(this.cellF0_Leave);
            // 
            // cellE0
            // 
            this.cellE0.BackColor = System.Drawing.SystemColors.Window;
            this.cellE0.DecimalFormat = "#,##0.##";
            this.cellE0.IsModified = false;
            this.cellE0.Location = new System.Drawing.Point(573, 136);
            this.cellE0.Name = "cellE0";
            this.cellE0.Size = new System.Drawing.Size(69, 21);
            this.cellE0.TabIndex = 1568;
            // 
            // cellD0
            // 
            this.cellD0.Font = new System.Drawing.Font("宋体", 9F);
            this.cellD0.IsModified = false;
            this.cellD0.Location = new System.Drawing.Point(510, 136);
            this.cellD0.Name = "cellD0";
            this.cellD0.Size = new System.Drawing.Size(63, 21);
            this.cellD0.TabIndex = 40;
            this.cellD0.ToolTip = "课税数量不得输入负数";
            this.cellD0.Leave += new System.EventHandler(this.cellD0_Leave);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(702, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 17);
            this.label15.TabIndex = 1566;
            this.label15.Text = "金额单位：元";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(24, 88);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 18);
            this.label14.TabIndex = 1564;
            this.label14.Text = "纳税人识别号：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellC0
            // 
            this.cellC0.AutoSize = false;
            this.cellC0.BackColor = System.Drawing.SystemColors.Info;
            this.cellC0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellC0.Location = new System.Drawing.Point(249, 136);
            this.cellC0.Name = "cellC0";
            this.cellC0.Size = new System.Drawing.Size(180, 21);
            this.cellC0.TabIndex = 30;
            this.cellC0.Text = "";
            this.cellC0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellB0
            // 
            this.cellB0.AutoSize = false;
            this.cellB0.BackColor = System.Drawing.SystemColors.Window;
            this.cellB0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellB0.Location = new System.Drawing.Point(162, 136);
            this.cellB0.Name = "cellB0";
            this.cellB0.Size = new System.Drawing.Size(87, 21);
            this.cellB0.TabIndex = 20;
            this.cellB0.Text = "";
            this.cellB0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cellA0
            // 
            this.cellA0.AutoSize = false;
            this.cellA0.BackColor = System.Drawing.SystemColors.Window;
            this.cellA0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellA0.Location = new System.Drawing.Point(24, 136);
            this.cellA0.Name = "cellA0";
            this.cellA0.Size = new System.Drawing.Size(138, 21);
            this.cellA0.TabIndex = 10;
            this.cellA0.Text = "";
            this.cellA0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(408, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 18);
            this.label13.TabIndex = 1557;
            this.label13.Text = "申报日期：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelcellA20
            // 
            this.labelcellA20.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelcellA20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcellA20.Location = new System.Drawing.Point(24, 451);
            this.labelcellA20.Name = "labelcellA20";
            this.labelcellA20.Size = new System.Drawing.Size(405, 21);
            this.labelcellA20.TabIndex = 1555;
            this.labelcellA20.Text = "合计";
            this.labelcellA20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(723, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 24);
            this.label11.TabIndex = 1554;
            this.label11.Text = "应征税额";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(642, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 24);
            this.label10.TabIndex = 1553;
            this.label10.Text = "减免税额";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(429, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 24);
            this.label9.TabIndex = 1552;
            this.label9.Text = "计税金额";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(573, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 24);
            this.label8.TabIndex = 1551;
            this.label8.Text = "税率%/税额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(510, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 24);
            this.label7.TabIndex = 1550;
            this.label7.Text = "课税数量";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(249, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 24);
            this.label6.TabIndex = 1549;
            this.label6.Text = "征收品目";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(162, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 24);
            this.label5.TabIndex = 1548;
            this.label5.Text = "征收项目";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(24, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 24);
            this.label4.TabIndex = 1547;
            this.label4.Text = "临时纳税人";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(195, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 18);
            this.label2.TabIndex = 1546;
            this.label2.Text = "到";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(24, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 18);
            this.label3.TabIndex = 1545;
            this.label3.Text = "税款所属期：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(316, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 24);
            this.label1.TabIndex = 1544;
            this.label1.Text = "上海市代扣代缴税费申报表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxXM
            // 
            this.comboBoxXM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXM.Location = new System.Drawing.Point(78, 138);
            this.comboBoxXM.Name = "comboBoxXM";
            this.comboBoxXM.Size = new System.Drawing.Size(48, 20);
            this.comboBoxXM.TabIndex = 1729;
            this.comboBoxXM.Leave += new System.EventHandler(this.comboBoxXM_Leave);
            // 
            // comboBoxLsnsr
            // 
            this.comboBoxLsnsr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLsnsr.Location = new System.Drawing.Point(171, 138);
            this.comboBoxLsnsr.Name = "comboBoxLsnsr";
            this.comboBoxLsnsr.Size = new System.Drawing.Size(48, 20);
            this.comboBoxLsnsr.TabIndex = 1730;
            this.comboBoxLsnsr.Leave += new System.EventHandler(this.comboBoxLsnsr_Leave);
            // 
            // labelNsrsbh
            // 
            this.labelNsrsbh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNsrsbh.Location = new System.Drawing.Point(117, 88);
            this.labelNsrsbh.Name = "labelNsrsbh";
            this.labelNsrsbh.Size = new System.Drawing.Size(231, 18);
            this.labelNsrsbh.TabIndex = 2071;
            this.labelNsrsbh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSssj1
            // 
            this.labelSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSssj1.Location = new System.Drawing.Point(105, 69);
            this.labelSssj1.Name = "labelSssj1";
            this.labelSssj1.Size = new System.Drawing.Size(93, 18);
            this.labelSssj1.TabIndex = 2072;
            this.labelSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSssj2
            // 
            this.labelSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSssj2.Location = new System.Drawing.Point(216, 69);
            this.labelSssj2.Name = "labelSssj2";
            this.labelSssj2.Size = new System.Drawing.Size(93, 18);
            this.labelSssj2.TabIndex = 2073;
            this.labelSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSbrq
            // 
            this.labelSbrq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSbrq.Location = new System.Drawing.Point(474, 69);
            this.labelSbrq.Name = "labelSbrq";
            this.labelSbrq.Size = new System.Drawing.Size(93, 18);
            this.labelSbrq.TabIndex = 2074;
            this.labelSbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelNsrsbh);
            this.panel1.Controls.Add(this.labelSbrq);
            this.panel1.Controls.Add(this.labelSssj2);
            this.panel1.Controls.Add(this.labelSssj1);
            this.panel1.Controls.Add(this.cellH20);
            this.panel1.Controls.Add(this.cellG20);
            this.panel1.Controls.Add(this.cellF20);
            this.panel1.Controls.Add(this.labelcellE20);
            this.panel1.Controls.Add(this.cellD20);
            this.panel1.Controls.Add(this.cellH14);
            this.panel1.Controls.Add(this.cellG14);
            this.panel1.Controls.Add(this.cellF14);
            this.panel1.Controls.Add(this.cellE14);
            this.panel1.Controls.Add(this.cellD14);
            this.panel1.Controls.Add(this.cellC14);
            this.panel1.Controls.Add(this.cellB14);
            this.panel1.Controls.Add(this.cellA14);
            this.panel1.Controls.Add(this.cellH13);
            this.panel1.Controls.Add(this.cellG13);
            this.panel1.Controls.Add(this.cellF13);
            this.panel1.Controls.Add(this.cellE13);
            this.panel1.Controls.Add(this.cellD13);
            this.panel1.Controls.Add(this.cellC13);
            this.panel1.Controls.Add(this.cellB13);
            this.panel1.Controls.Add(this.cellA13);
            this.panel1.Controls.Add(this.cellH12);
            this.panel1.Controls.Add(this.cellG12);
            this.panel1.Controls.Add(this.cellF12);
            this.panel1.Controls.Add(this.cellE12);
            this.panel1.Controls.Add(this.cellD12);
            this.panel1.Controls.Add(this.cellC12);
            this.panel1.Controls.Add(this.cellB12);
            this.panel1.Controls.Add(this.cellA12);
            this.panel1.Controls.Add(this.cellH11);
            this.panel1.Controls.Add(this.cellG11);
            this.panel1.Controls.Add(this.cellF11);
            this.panel1.Controls.Add(this.cellE11);
            this.panel1.Controls.Add(this.cellD11);
            this.panel1.Controls.Add(this.cellC11);
            this.panel1.Controls.Add(this.cellB11);
            this.panel1.Controls.Add(this.cellA11);
            this.panel1.Controls.Add(this.cellH10);
            this.panel1.Controls.Add(this.cellG10);
            this.panel1.Controls.Add(this.cellF10);
            this.panel1.Controls.Add(this.cellE10);
            this.panel1.Controls.Add(this.cellD10);
            this.panel1.Controls.Add(this.cellC10);
            this.panel1.Controls.Add(this.cellB10);
            this.panel1.Controls.Add(this.cellA10);
            this.panel1.Controls.Add(this.cellH9);
            this.panel1.Controls.Add(this.cellG9);
            this.panel1.Controls.Add(this.cellF9);
            this.panel1.Controls.Add(this.cellE9);
            this.panel1.Controls.Add(this.cellD9);
            this.panel1.Controls.Add(this.cellC9);
            this.panel1.Controls.Add(this.cellB9);
            this.panel1.Controls.Add(this.cellA9);
            this.panel1.Controls.Add(this.cellH8);
            this.panel1.Controls.Add(this.cellG8);
            this.panel1.Controls.Add(this.cellF8);
            this.panel1.Controls.Add(this.cellE8);
            this.panel1.Controls.Add(this.cellD8);
            this.panel1.Controls.Add(this.cellC8);
            this.panel1.Controls.Add(this.cellB8);
            this.panel1.Controls.Add(this.cellA8);
            this.panel1.Controls.Add(this.cellH7);
            this.panel1.Controls.Add(this.cellG7);
            this.panel1.Controls.Add(this.cellF7);
            this.panel1.Controls.Add(this.cellE7);
            this.panel1.Controls.Add(this.cellD7);
            this.panel1.Controls.Add(this.cellC7);
            this.panel1.Controls.Add(this.cellB7);
            this.panel1.Controls.Add(this.cellA7);
            this.panel1.Controls.Add(this.cellH6);
            this.panel1.Controls.Add(this.cellG6);
            this.panel1.Controls.Add(this.cellF6);
            this.panel1.Controls.Add(this.cellE6);
            this.panel1.Controls.Add(this.cellD6);
            this.panel1.Controls.Add(this.cellC6);
            this.panel1.Controls.Add(this.cellB6);
            this.panel1.Controls.Add(this.cellA6);
            this.panel1.Controls.Add(this.cellH5);
            this.panel1.Controls.Add(this.cellG5);
            this.panel1.Controls.Add(this.cellF5);
            this.panel1.Controls.Add(this.cellE5);
            this.panel1.Controls.Add(this.cellD5);
            this.panel1.Controls.Add(this.cellC5);
            this.panel1.Controls.Add(this.cellB5);
            this.panel1.Controls.Add(this.cellA5);
            this.panel1.Controls.Add(this.cellH4);
            this.panel1.Controls.Add(this.cellG4);
            this.panel1.Controls.Add(this.cellF4);
            this.panel1.Controls.Add(this.cellE4);
            this.panel1.Controls.Add(this.cellD4);
            this.panel1.Controls.Add(this.cellC4);
            this.panel1.Controls.Add(this.cellB4);
            this.panel1.Controls.Add(this.cellA4);
            this.panel1.Controls.Add(this.cellH3);
            this.panel1.Controls.Add(this.cellG3);
            this.panel1.Controls.Add(this.cellF3);
            this.panel1.Controls.Add(this.cellE3);
            this.panel1.Controls.Add(this.cellD3);
            this.panel1.Controls.Add(this.cellC3);
            this.panel1.Controls.Add(this.cellB3);
            this.panel1.Controls.Add(this.cellA3);
            this.panel1.Controls.Add(this.cellH2);
            this.panel1.Controls.Add(this.cellG2);
            this.panel1.Controls.Add(this.cellF2);
            this.panel1.Controls.Add(this.cellE2);
            this.panel1.Controls.Add(this.cellD2);
            this.panel1.Controls.Add(this.cellC2);
            this.panel1.Controls.Add(this.cellB2);
            this.panel1.Controls.Add(this.cellA2);
            this.panel1.Controls.Add(this.cellH1);
            this.panel1.Controls.Add(this.cellG1);
            this.panel1.Controls.Add(this.cellF1);
            this.panel1.Controls.Add(this.cellE1);
            this.panel1.Controls.Add(this.cellD1);
            this.panel1.Controls.Add(this.cellC1);
            this.panel1.Controls.Add(this.cellB1);
            this.panel1.Controls.Add(this.cellA1);
            this.panel1.Controls.Add(this.cellH0);
            this.panel1.Controls.Add(this.cellG0);
            this.panel1.Controls.Add(this.cellF0);
            this.panel1.Controls.Add(this.cellE0);
            this.panel1.Controls.Add(this.cellD0);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cellC0);
            this.panel1.Controls.Add(this.cellB0);
            this.panel1.Controls.Add(this.cellA0);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.labelcellA20);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBoxXM);
            this.panel1.Controls.Add(this.comboBoxLsnsr);
            this.panel1.Location = new System.Drawing.Point(10, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 498);
            this.panel1.TabIndex = 2075;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Location = new System.Drawing.Point(15, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(819, 498);
            this.pictureBox1.TabIndex = 2076;
            this.pictureBox1.TabStop = false;
            // 
            // UserControlDkdj
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControlDkdj";
            this.Size = new System.Drawing.Size(846, 519);
            this.Resize += new System.EventHandler(this.UserControlDkdj_Resize);
            this.Load += new System.EventHandler(this.UserControlDkdj_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Chek
        /// <summary>
        /// The control is fixed at the table size on load, whatever size the designer or the host
        /// sets.
        /// </summary>
        private void UserControlDkdj_Load(object sender, EventArgs e)
        {
            // 820 by 500 matches the drawn panel width and height, with a small margin.
            this.Width = tableWidth;
            // If the Width assignment above changed the size, Resize has already run and set
            // Height as well, so this line changes nothing. It only matters when Width was already
            // 820.
            this.Height = tableHeight;
        }
        /// <summary>
        /// The size is forced back to the table size on every resize. Setting the same size again
        /// raises no further size change, so this does not loop.
        /// </summary>
        private void UserControlDkdj_Resize(object sender, EventArgs e)
        {
            // Each assignment can raise Resize again from inside this handler. Example: a host
            // sets 900 by 600. Width = 820 re-enters, the nested call finds Width correct and sets
            // Height to 500, which re-enters once more with nothing left to change. The outer
            // Height assignment is then a no-op.
            this.Width = tableWidth;
            this.Height = tableHeight;
        }
        #endregion //Private Check
        /// <summary>
        /// Quantity in row 0: negative values are reset to "0" and refocused, and a plain "0" is
        /// shown as an empty cell.
        /// </summary>
        private void cellD0_Leave(object sender, EventArgs e)
        {
            // cellG0_Leave gets this quantity cell as sender. It runs before the trimming and
            // comma removal below, so it sees the text exactly as typed.
            cellG0_Leave(sender, e);
            // Trailing whitespace and thousands separators are removed before the comparison, so
            // "1,000 " becomes "1000". A single "0" is then turned into an empty cell instead of
            // being kept as zero.
            cellD0.Text = cellD0.Text.TrimEnd().Replace(",", "");
            // The test compares text, so "0.00" or "00" is not equal to "0". Those stay in the
            // cell and parse below as zero, which passes the sign check unchanged.
            if (cellD0.Text != "0" && cellD0.Text != "")
            {
                // This parses the sender's text, which is the same cell as cellD0 when the handler
                // is wired to cellD0.
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                cellD0.Text = "";
        }
        /// <summary>
        /// This rewrites the cell through Total, using an expression made from the cell name and
        /// its text.
        /// </summary>
        private void cellDo2_Leave(object sender, EventArgs e)
        {
            // The cell's own name and its current text are combined into an expression string for
            // Total, and the result replaces the text. A quote inside the text becomes part of
            // that expression string.
            string buf = ((EditBox)sender).Text;
            ((EditBox)sender).Text = Total.GetString(((EditBox)sender).Name + "('" + buf + "',1)");
        }
        /// <summary>
        /// This is the rate cell handler for row 0. It looks up the rate and then runs the shared
        /// check.
        /// </summary>
        private void cellE0_Leave(object sender, EventArgs e)
        {
            // The rate is looked up only when row 0 has both a category and a rate. The return
            // value is not used here.
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            // The shared check runs after the rate lookup.
            cellG0_Leave(sender, e);
        }
        /// <summary>
        /// This one handler is shared by every reduction cell G0 to G14. It works out the row from
        /// the sender's name instead of hard-coding a row.
        /// </summary>
        private void cellG_Leave(object sender, EventArgs e)
        {
            // The row number is taken from the control name after the five-character prefix "cell"
            // plus column letter, so "cellG14" gives "14" and "cellG0" gives "0". Every cell name
            // must keep that shape, or the lookup of the matching row below finds the wrong
            // control or none.
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            // This runs the shared check first, before the reduction in this cell is validated.
            cellG0_Leave(sender, e);
            // A blank reduction skips both checks, so nothing is compared with the tax due.
            if (((EditBox)sender).Text != "")
            {
                double yzse = Convert.ToDouble(((EditBox)sender).Text);
                // A negative reduction is replaced by "0" and focus is put back on the cell with
                // its text selected, so the user has to look at it again before moving on.
                if (yzse < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = ((EditBox)sender).Text.Length;
                }
                // Controls.Find searches nested controls because the cells sit inside panel1, not
                // directly on this control. Taking [0] throws if no control named "cellH" plus
                // this row exists. The "0" prefix lets an empty tax-due cell parse as zero ("0" +
                // "" = "0"), while "0" + "120.5" = "0120.5" still parses as 120.5.
                string strHseLj = "0" + this.Controls.Find("cellH" + cellY, true)[0].Text;
                // When the tax due has grouping, "1,234.5" becomes "01,234.5", which the same
                // parse still reads as 1234.5.
                double buf = Convert.ToDouble(strHseLj);
                // A reduction may not exceed the tax due in the same row. For example, H = 120 and
                // G = 150 shows the message and resets G to "0". Equal values are accepted.
                if (yzse > buf)
                {
                    // yzse still holds the value parsed before any reset. A negative entry such as
                    // -5 therefore never reaches this message, because -5 is not greater than a
                    // parsed tax due of 0 or more. MessageBox.Show is modal, so the reset and
                    // refocus below run only after the user closes the box.
                    MessageBox.Show("原纳税人纳税申报填录时减免税额不应大于应征税额", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
        }
        /// <summary>
        /// This handles the amount in row 14. The shared check and the rate lookup run before the
        /// non-negative check.
        /// </summary>
        private void cellF14_Leave(object sender, EventArgs e)
        {
            // For "cellF14" the suffix is "14". The same value picks "cellG14", the cell cleared
            // at the end.
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            // cellG0_Leave gets the amount cell as sender and runs before the rate lookup and the
            // sign check, so it sees the amount before a negative value is reset.
            cellG0_Leave(sender, e);
            // The rate lookup runs only when row 0 has both a category and a rate entered,
            // whatever row triggered this handler. The "0" is prepended to the category text
            // passed to the lookup.
            if ( cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            // An empty cell stays empty and is not turned into "0", so a blank row is not recorded
            // as an explicit zero.
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                // A negative amount such as "-10" becomes "0". The selection length is read from
                // cellD0, so how much of this cell gets selected depends on what row 0's quantity
                // holds.
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
                // After the amount in a row changes, the reduction in the same row is cleared
                // whether or not the new amount was valid. This stops a reduction that was checked
                // against the old tax due from staying in place. The indentation makes it look
                // like part of the else branch, but it runs every time.
                this.Controls.Find("cellG" +cellY,true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the quantity in row 14. Rows 1 to 13 repeat the same steps for their own
        /// cells.
        /// </summary>
        private void cellD14_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            // Unlike cellF14_Leave, no cellG0_Leave call comes first. The rate lookup is the first
            // step, and its result is discarded.
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");

            // An empty cell is set to "" again, which leaves it empty. Any other text, including
            // "0", goes through the parse and the sign check.
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

                // This runs after the if/else, so leaving a quantity cell always empties that
                // row's reduction cell.
                this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This amount handler is wired to cellF0. It has the same rate lookup, sign check and
        /// reduction clearing as the row 1 to 14 amount handlers, and unlike cellF14_Leave it does
        /// not call cellG0_Leave.
        /// </summary>
        private void cellF0_Leave(object sender, EventArgs e)
        {
            // This is the same row-suffix rule as in the other handlers: "cellF0" gives "0".
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
           
            // Here the category and rate it reads come from the sender's own row, row 0.
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
                // With cellY = "0" this clears cellG0, which cellG_Leave later checks against
                // cellH0.
                this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This quantity handler is wired to cellD13. cellY becomes "13", so the reduction cleared
        /// at the end is cellG13.
        /// </summary>
        private void cellD13_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");

            if (((EditBox)sender).Text != "")
            {
                // A quantity of "0" is kept as "0" here. cellD0_Leave, by contrast, turns a lone
                // "0" into an empty cell.
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            // This line sits at method level rather than under the else, but it behaves the same
            // as in the D14 and F14 handlers: it runs after either branch.
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This has the same steps as cellD14_Leave. It works out the row from whichever cell
        /// raised the event.
        /// </summary>
        private void cellD14_Leave2(object sender, EventArgs e)
        {
            // Because the row comes from the sender's name, attaching this handler to cellD7, for
            // example, would clear cellG7 rather than cellG14.
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
           
            if ( cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
                this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }

        /// <summary>
        /// This handles the row 11 quantity. After it empties G11, the next cellG_Leave on that
        /// cell compares a fresh entry against H11.
        /// </summary>
        private void cellD11_Leave(object sender, EventArgs e)
        {
            // Every cast in these handlers is to EditBox. The D to H cells are EditBoxes and the A
            // to C cells are plain TextBoxes, so a handler like this attached to an A, B or C cell
            // would throw InvalidCastException here.
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
           
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }

        /// <summary>
        /// This handles the row 12 quantity, with the same steps as cellD13_Leave and cellY = "12".
        /// </summary>
        private void cellD12_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 10 quantity. It ends by emptying cellG10, whatever the quantity
        /// turned out to be.
        /// </summary>
        private void cellD10_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
           
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 10 amount. Like the other amount handlers below row 14, it does not
        /// call cellG0_Leave first.
        /// </summary>
        private void cellF10_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            // Leave fires whenever focus moves away, so even a visit to F10 that changes nothing
            // empties G10, and a reduction entered earlier must be typed again.
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// Substring(5) works for single-digit rows too: "cellD9" gives "9".
        /// </summary>
        private void cellD9_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 9 amount. In each row F is tabbed before D (F9 at 935, D9 at 940),
        /// so when the user tabs through a row this runs before cellD9_Leave.
        /// </summary>
        private void cellF9_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }

        /// <summary>
        /// This handles the row 8 quantity. D8 is tabbed right before G8 (840, then 870), so
        /// tabbing on from here lands on a reduction this handler has just emptied.
        /// </summary>
        private void cellD8_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 8 amount. If the amount is negative, the refocus pulls focus back
        /// to F8, but G8 is still cleared at the end of the same call.
        /// </summary>
        private void cellF8_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 7 quantity. If the user clicks from D7 straight into G7, this
        /// handler runs first and empties G7, so the click lands on a blank reduction.
        /// </summary>
        private void cellD7_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 7 amount. The rate lookup runs on every leave while row 0 has a
        /// category and a rate, even when the amount in row 7 did not change.
        /// </summary>
        private void cellF7_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";

            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }

        /// <summary>
        /// This handles the row 6 quantity, wired to cellD6. Its result is the row-6 reduction
        /// cellG6 emptied at the end.
        /// </summary>
        private void cellD6_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
           
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        private void cellF6_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        private void cellD5_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            // Example: D5 = "3" clears G5 inside this branch, while D5 = "" leaves G5 as it was.
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }
                // In this row the reduction is cleared only when the quantity cell is not empty.
                // Leaving the cell empty keeps the existing reduction.
                this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
            }
            else
                ((EditBox)sender).Text = "";
               
        }
        private void cellF5_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            // This runs after the if/else, so leaving the amount cell always empties that row's
            // reduction cell, even when the amount is blank.
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 4 quantity. Among the quantity handlers for rows 1 to 14, only row
        /// 5's keeps the reduction when the cell is left blank, so this one clears G4 either way.
        /// </summary>
        private void cellD4_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 4 amount. With cellY = "4" it empties cellG4 at the end, even when
        /// the amount was blank.
        /// </summary>
        private void cellF4_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 3 quantity. A value of "0.5" passes, since only values below zero
        /// are reset.
        /// </summary>
        private void cellD3_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 3 amount. A typed "-0" parses to negative zero, which is not less
        /// than zero, so it is kept as "-0".
        /// </summary>
        private void cellF3_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 2 quantity, wired to cellD2. The reduction it clears, cellG2, sits
        /// in the same row at y = 178.
        /// </summary>
        private void cellD2_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 2 amount. A negative entry leaves "0" in the cell while an empty
        /// entry stays empty, so later reads of this cell see the two cases differently.
        /// </summary>
        private void cellF2_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 1 quantity, wired to cellD1. It keeps a "0" quantity as typed,
        /// whereas cellD1_Leave2 empties a zero quantity.
        /// </summary>
        private void cellD1_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);
            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the row 1 amount. From cellF14_Leave down to this one, the per-row handlers
        /// differ only in which cell raises them, apart from cellF14_Leave, which first calls
        /// cellG0_Leave, and cellD5_Leave.
        /// </summary>
        private void cellF1_Leave(object sender, EventArgs e)
        {
            string cellY = ((EditBox)sender).Name.ToString().Substring(5);

            if (cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            this.Controls.Find("cellG" + cellY, true)[0].Text = "";//减免税额
        }
        /// <summary>
        /// This handles the amount in row 0. It chooses where focus goes next and refills the
        /// reduction from Total.
        /// </summary>
        private void cellF0_Leave2(object sender, EventArgs e)
        {
            // When the amount and rate are filled in but neither the quantity nor the reduction
            // is, focus moves to the quantity cell so the row is finished in that order.
            if (cellF0.Text.Length > 0 && cellE0.Text.Length > 0 && cellD0.Text.Length == 0 && cellG0.Text.Length == 0)
                cellD0.Select();
            // The focus move above happens before the sign check, so a negative amount still pulls
            // focus back to cellF0 afterwards.
            if (((EditBox)sender).Text != "" )
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";
            // The reduction cell is overwritten with a value from Total every time this handler
            // runs.
            cellG0.Text = Total.GetString("CheckData(1.0 + fzsl02)");
        }

        /// <summary>
        /// This handles the quantity in row 0. It recalculates only while the row has no reduction
        /// yet.
        /// </summary>
        private void cellD0_Leave2(object sender, EventArgs e)
        {
            // The recalculation only runs while the reduction is still empty, so a reduction the
            // user has already entered is never replaced here.
            if (cellG0.Text.Length == 0)
            {
                // The cell text is rewritten with a value from Total that is built from the cell's
                // own name and its current text.
                cellG0_Leave(sender, e);
                ((EditBox)sender).Text = Total.GetString("CheckData(" + ((EditBox)sender).Name + "('" + ((EditBox)sender).Text + "',1))");
                if ( cellC0.Text.Length > 0 && cellE0.Text.Length > 0)
                    Total.GetString("MRJShuiLv('qsyhs.ini','0" + cellC0.Text + "','ShuiLv','')");
                // The reduction is filled from Total only after the rate lookup above has run.
                // Keep that order.
                cellG0.Text = Total.GetString("CheckData(fzsl02 + sl02b)");
            }

            // When the branch above ran, the sign check applies to the text Total returned, not to
            // what the user typed.
            if (((EditBox)sender).Text != "")
            {
                double kssl = Convert.ToDouble(((EditBox)sender).Text);
                if (kssl < 0)
                {
                    ((EditBox)sender).Text = "0";
                    ((EditBox)sender).Focus();
                    ((EditBox)sender).SelectionStart = 0;
                    ((EditBox)sender).SelectionLength = cellD0.Text.Length;
                }

            }
            else
                ((EditBox)sender).Text = "";

        }
        /// <summary>
        /// This clears the row 1 reduction and turns a zero quantity into an empty cell, then sets
        /// two-decimal formatting.
        /// </summary>
        private void cellD1_Leave2(object sender, EventArgs e)
        {
            // For "cellD1" this gives "D": one character at index 4, which is the column letter,
            // not the row.
            string cellY = ((EditBox)sender).Name.ToString().Substring(4, 1);
            // The reduction in row 1 is cleared every time this runs, before the zero check.
            cellG1.Text = "";
            if (Convert.ToDouble(((EditBox)sender).Text.Replace(",","").Replace("，","")) == 0)
            {
                ((EditBox)sender).Text = "";
                // Two decimal places are requested for the column named by the letter plus the
                // suffix returned from Total.
                Total.GetString("Format22(cell" + cellY + Total.GetString("intToStr(2)") + ",'#,##0.00')");//精确到分2位小数
            }
        }
        /// <summary>
        /// Focus is routed based on the last character of the sender's text.
        /// </summary>
        private void CompWhereCursorStays(object sender, EventArgs e)
        {
            // This branches only on the last character of the sender's ToString text. A final "2"
            // does nothing. A final letter from a to o moves focus to the control named "cellD"
            // plus that letter. Any other final character leaves focus where it is.
            string temp = sender.ToString();
            string templast;
            // An empty ToString result makes this Substring(-1), which throws
            // ArgumentOutOfRangeException. A null sender already fails on the ToString call above.
            templast = temp.Substring(temp.Length - 1);
            // The letter test is case-sensitive, so a final "A" to "O" falls through and leaves
            // focus unchanged.
            if (templast == "2")
            {
            }
            else if (templast == "a" || templast == "b" || templast == "c" || templast == "d" || templast == "e" || templast == "f" || templast == "g" || templast == "h"
                || templast == "i" || templast == "j" || templast == "k" || templast == "l" || templast == "m" || templast == "n" || templast == "o")
            {
                // This throws if no control named "cellD" plus that letter exists, because [0] is
                // read from an empty result.
                this.Controls.Find("cellD" + templast, true)[0].Focus();
            }
        }

    }
}
