/*
 * Edits one row of sixteen numbers in a grid view that the caller owns and passes in through
 * InitData. On load, the mode string decides the start: Input appends and focuses a new grid row
 * with every box at zero, and Modify fills the boxes from the row already focused. OK and Apply
 * both run CheckInput first, then write the boxes into the focused row by column position and
 * commit it. Apply may also append another blank row, and the apped flag tells OK what is still to
 * write or delete. The caller-set blnAddNew field controls whether Apply appends rows and which
 * row OK or Cancel removes.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

namespace FuelStation.MonthlyOilSalesSummary
{
	/// <summary>
	/// Dialog that edits one row of a caller-supplied grid view: the caller must call InitData
	/// before the form loads. The sixteen edit boxes map by position to grid columns 0 to 15, and
	/// that same order is used in SetEditBox, buttonApp_Click and buttonOK_Click.
	/// </summary>
	public class MonthlyOilSalesEntryForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The left column stacks groupBoxCYSL, groupBoxYSXSSL and groupBoxXSJE from top to bottom.
		/// groupBoxYKCYL fills the right side and holds groupBoxBYS above groupBox1.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxCYSL;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The sixteen EditBox fields are public, so the caller can read or set them directly.
		/// Their grid column is fixed by SetEditBox and the write-back code, not by this
		/// declaration order. textBoxCYSL_BY is column 0 and textBoxCYSL_LJ is column 1.
		/// </summary>
		public Bravotix.Qyd.Forms.EditBox textBoxCYSL_BY;
		private System.Windows.Forms.Label label2;
		public Bravotix.Qyd.Forms.EditBox textBoxCYSL_LJ;
		private System.Windows.Forms.GroupBox groupBoxYSXSSL;
		/// <summary>
		/// textBoxYSXS_BY is column 10 and textBoxYSXS_LJ is column 11.
		/// </summary>
		public Bravotix.Qyd.Forms.EditBox textBoxYSXS_LJ;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public Bravotix.Qyd.Forms.EditBox textBoxYSXS_BY;
		private System.Windows.Forms.Label labelDW;
		private System.Windows.Forms.GroupBox groupBoxXSJE;
		private System.Windows.Forms.GroupBox groupBoxTGJYJ;
		/// <summary>
		/// CertifiedPumpCurrentMonthBox is column 12 and CertifiedPumpCumulativeBox is column 13.
		/// The NonCertified pair maps the same way to columns 14 and 15.
		/// </summary>
		public Bravotix.Qyd.Forms.EditBox CertifiedPumpCumulativeBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public Bravotix.Qyd.Forms.EditBox CertifiedPumpCurrentMonthBox;
		private System.Windows.Forms.GroupBox groupBoxBTGJYJ;
		public Bravotix.Qyd.Forms.EditBox NonCertifiedPumpCumulativeBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		public Bravotix.Qyd.Forms.EditBox NonCertifiedPumpCurrentMonthBox;
		private System.Windows.Forms.GroupBox groupBoxYKCYL;
		private System.Windows.Forms.GroupBox groupBoxBYS;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// These are the boxes of groupBoxBYS. ZY, DK, DC and JC map to columns 2, 3, 4 and 5.
		/// </summary>
		public Bravotix.Qyd.Forms.EditBox textBoxBY_ZY;
		public Bravotix.Qyd.Forms.EditBox textBoxBY_DK;
		public Bravotix.Qyd.Forms.EditBox textBoxBY_DC;
		public Bravotix.Qyd.Forms.EditBox textBoxBY_JC;
		/// <summary>
		/// These are the boxes of groupBox1, declared in reverse. JC, DC, DK and ZY map to columns
		/// 9, 8, 7 and 6.
		/// </summary>
		public Bravotix.Qyd.Forms.EditBox textBoxLJ_JC;
		public Bravotix.Qyd.Forms.EditBox textBoxLJ_DC;
		public Bravotix.Qyd.Forms.EditBox textBoxLJ_DK;
		public Bravotix.Qyd.Forms.EditBox textBoxLJ_ZY;
		/// <summary>
		/// Each button is wired in InitializeComponent to its click handler. None of the handlers
		/// sets DialogResult, so the only lasting effect is the grid rows they change.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApp;
		
		private NsrEnvironment			curEnv;
		/// <summary>
		/// Both grid references stay null until InitData runs. The designer code never creates
		/// them, and they are not added to this form's Controls.
		/// </summary>
		private GridControl		gridControl1;
		private GridView		gridView1;
		
		/// <summary>
		/// 环境参数
		/// </summary>
		[Description("环境参数")]
		public NsrEnvironment Environment
		{
			get {return curEnv;}
			set {curEnv = value;}
		}
		
		/// <summary>
		/// 是否新增状态
		/// </summary>
		public bool		blnAddNew;
		
		/// <summary>
		/// 修改 or 输入
		/// </summary>
		private string sMode="INPUT";
		/// <summary>
		/// Set once Apply has written a row. After that, OK no longer writes the fields. If
		/// blnAddNew is also set, OK deletes the focused row instead, which is the blank row Apply
		/// appended.
		/// </summary>
		private bool	apped = false;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load compares the mode against "Input" and "Modify" exactly, including case. Any other
		/// value leaves the title and fields as designed and adds no row.
		/// </summary>
		public MonthlyOilSalesEntryForm(string InputMode)
		{
			// The mode is stored before InitializeComponent. It is read only later, by Load and
			// the button handlers.
			sMode = InputMode;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null because the designer code registers nothing with it. Because
			// the caller's grid is not among this form's controls, base.Dispose does not dispose
			// it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxCYSL = new System.Windows.Forms.GroupBox();
			this.textBoxCYSL_LJ = new Bravotix.Qyd.Forms.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxCYSL_BY = new Bravotix.Qyd.Forms.EditBox();
			this.groupBoxYSXSSL = new System.Windows.Forms.GroupBox();
			this.textBoxYSXS_LJ = new Bravotix.Qyd.Forms.EditBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxYSXS_BY = new Bravotix.Qyd.Forms.EditBox();
			this.labelDW = new System.Windows.Forms.Label();
			this.groupBoxXSJE = new System.Windows.Forms.GroupBox();
			this.groupBoxBTGJYJ = new System.Windows.Forms.GroupBox();
			this.NonCertifiedPumpCumulativeBox = new Bravotix.Qyd.Forms.EditBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.NonCertifiedPumpCurrentMonthBox = new Bravotix.Qyd.Forms.EditBox();
			this.groupBoxTGJYJ = new System.Windows.Forms.GroupBox();
			this.CertifiedPumpCumulativeBox = new Bravotix.Qyd.Forms.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.CertifiedPumpCurrentMonthBox = new Bravotix.Qyd.Forms.EditBox();
			this.groupBoxYKCYL = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxLJ_JC = new Bravotix.Qyd.Forms.EditBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBoxLJ_DC = new Bravotix.Qyd.Forms.EditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBoxLJ_DK = new Bravotix.Qyd.Forms.EditBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBoxLJ_ZY = new Bravotix.Qyd.Forms.EditBox();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBoxBYS = new System.Windows.Forms.GroupBox();
			this.textBoxBY_JC = new Bravotix.Qyd.Forms.EditBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBoxBY_DC = new Bravotix.Qyd.Forms.EditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxBY_DK = new Bravotix.Qyd.Forms.EditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxBY_ZY = new Bravotix.Qyd.Forms.EditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApp = new System.Windows.Forms.Button();
			this.groupBoxCYSL.SuspendLayout();
			this.groupBoxYSXSSL.SuspendLayout();
			this.groupBoxXSJE.SuspendLayout();
			this.groupBoxBTGJYJ.SuspendLayout();
			this.groupBoxTGJYJ.SuspendLayout();
			this.groupBoxYKCYL.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxBYS.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCYSL
			// 
			this.groupBoxCYSL.Controls.Add(this.textBoxCYSL_LJ);
			this.groupBoxCYSL.Controls.Add(this.label2);
			this.groupBoxCYSL.Controls.Add(this.label1);
			this.groupBoxCYSL.Controls.Add(this.textBoxCYSL_BY);
			this.groupBoxCYSL.Location = new System.Drawing.Point(16, 23);
			this.groupBoxCYSL.Name = "groupBoxCYSL";
			this.groupBoxCYSL.Size = new System.Drawing.Size(240, 73);
			this.groupBoxCYSL.TabIndex = 0;
			this.groupBoxCYSL.TabStop = false;
			this.groupBoxCYSL.Text = "出油数量";
			// 
			// textBoxCYSL_LJ
			// 
			this.textBoxCYSL_LJ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxCYSL_LJ.IsModified = false;
			this.textBoxCYSL_LJ.Location = new System.Drawing.Point(83, 44);
			this.textBoxCYSL_LJ.Name = "textBoxCYSL_LJ";
			this.textBoxCYSL_LJ.Size = new System.Drawing.Size(120, 21);
			this.textBoxCYSL_LJ.TabIndex = 3;
			this.textBoxCYSL_LJ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCYSL_LJ_KeyDown);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(23, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "累计数";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(23, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "本月数";
			// 
			// textBoxCYSL_BY
			// 
			this.textBoxCYSL_BY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxCYSL_BY.IsModified = false;
			this.textBoxCYSL_BY.Location = new System.Drawing.Point(84, 16);
			this.textBoxCYSL_BY.Name = "textBoxCYSL_BY";
			this.textBoxCYSL_BY.Size = new System.Drawing.Size(120, 21);
			this.textBoxCYSL_BY.TabIndex = 1;
			this.textBoxCYSL_BY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCYSL_BY_KeyDown);
			// 
			// groupBoxYSXSSL
			// 
			this.groupBoxYSXSSL.Controls.Add(this.textBoxYSXS_LJ);
			this.groupBoxYSXSSL.Controls.Add(this.label3);
			this.groupBoxYSXSSL.Controls.Add(this.label4);
			this.groupBoxYSXSSL.Controls.Add(this.textBoxYSXS_BY);
			this.groupBoxYSXSSL.Location = new System.Drawing.Point(16, 99);
			this.groupBoxYSXSSL.Name = "groupBoxYSXSSL";
			this.groupBoxYSXSSL.Size = new System.Drawing.Size(240, 76);
			this.groupBoxYSXSSL.TabIndex = 4;
			this.groupBoxYSXSSL.TabStop = false;
			this.groupBoxYSXSSL.Text = "应税销售数量";
			// 
			// textBoxYSXS_LJ
			// 
			this.textBoxYSXS_LJ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxYSXS_LJ.IsModified = false;
			this.textBoxYSXS_LJ.Location = new System.Drawing.Point(81, 45);
			this.textBoxYSXS_LJ.Name = "textBoxYSXS_LJ";
			this.textBoxYSXS_LJ.Size = new System.Drawing.Size(120, 21);
			this.textBoxYSXS_LJ.TabIndex = 3;
			this.textBoxYSXS_LJ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYSXS_LJ_KeyDown);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(19, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "累计数";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(21, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "本月数";
			// 
			// textBoxYSXS_BY
			// 
			this.textBoxYSXS_BY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxYSXS_BY.IsModified = false;
			this.textBoxYSXS_BY.Location = new System.Drawing.Point(81, 16);
			this.textBoxYSXS_BY.Name = "textBoxYSXS_BY";
			this.textBoxYSXS_BY.Size = new System.Drawing.Size(120, 21);
			this.textBoxYSXS_BY.TabIndex = 1;
			this.textBoxYSXS_BY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYSXS_BY_KeyDown);
			// 
			// labelDW
			// 
			this.labelDW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDW.Location = new System.Drawing.Point(465, 7);
			this.labelDW.Name = "labelDW";
			this.labelDW.Size = new System.Drawing.Size(80, 16);
			this.labelDW.TabIndex = 6;
			this.labelDW.Text = "单位：升、元";
			// 
			// groupBoxXSJE
			// 
			this.groupBoxXSJE.Controls.Add(this.groupBoxBTGJYJ);
			this.groupBoxXSJE.Controls.Add(this.groupBoxTGJYJ);
			this.groupBoxXSJE.Location = new System.Drawing.Point(16, 179);
			this.groupBoxXSJE.Name = "groupBoxXSJE";
			this.groupBoxXSJE.Size = new System.Drawing.Size(240, 176);
			this.groupBoxXSJE.TabIndex = 7;
			this.groupBoxXSJE.TabStop = false;
			this.groupBoxXSJE.Text = "销售金额";
			// 
			// groupBoxBTGJYJ
			// 
			this.groupBoxBTGJYJ.Controls.Add(this.NonCertifiedPumpCumulativeBox);
			this.groupBoxBTGJYJ.Controls.Add(this.label7);
			this.groupBoxBTGJYJ.Controls.Add(this.label8);
			this.groupBoxBTGJYJ.Controls.Add(this.NonCertifiedPumpCurrentMonthBox);
			this.groupBoxBTGJYJ.Location = new System.Drawing.Point(8, 96);
			this.groupBoxBTGJYJ.Name = "groupBoxBTGJYJ";
			this.groupBoxBTGJYJ.Size = new System.Drawing.Size(216, 72);
			this.groupBoxBTGJYJ.TabIndex = 2;
			this.groupBoxBTGJYJ.TabStop = false;
			this.groupBoxBTGJYJ.Text = "不通过加油机";
			// 
			// NonCertifiedPumpCumulativeBox
			// 
			this.NonCertifiedPumpCumulativeBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.NonCertifiedPumpCumulativeBox.IsModified = false;
			this.NonCertifiedPumpCumulativeBox.Location = new System.Drawing.Point(72, 45);
			this.NonCertifiedPumpCumulativeBox.Name = "NonCertifiedPumpCumulativeBox";
			this.NonCertifiedPumpCumulativeBox.Size = new System.Drawing.Size(120, 21);
			this.NonCertifiedPumpCumulativeBox.TabIndex = 3;
			this.NonCertifiedPumpCumulativeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NonCertifiedPumpCumulativeBox_KeyDown);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "累计数";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 1;
			this.label8.Text = "本月数";
			// 
			// NonCertifiedPumpCurrentMonthBox
			// 
			this.NonCertifiedPumpCurrentMonthBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.NonCertifiedPumpCurrentMonthBox.IsModified = false;
			this.NonCertifiedPumpCurrentMonthBox.Location = new System.Drawing.Point(72, 16);
			this.NonCertifiedPumpCurrentMonthBox.Name = "NonCertifiedPumpCurrentMonthBox";
			this.NonCertifiedPumpCurrentMonthBox.Size = new System.Drawing.Size(120, 21);
			this.NonCertifiedPumpCurrentMonthBox.TabIndex = 1;
			this.NonCertifiedPumpCurrentMonthBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NonCertifiedPumpCurrentMonthBox_KeyDown);
			// 
			// groupBoxTGJYJ
			// 
			this.groupBoxTGJYJ.Controls.Add(this.CertifiedPumpCumulativeBox);
			this.groupBoxTGJYJ.Controls.Add(this.label5);
			this.groupBoxTGJYJ.Controls.Add(this.label6);
			this.groupBoxTGJYJ.Controls.Add(this.CertifiedPumpCurrentMonthBox);
			this.groupBoxTGJYJ.Location = new System.Drawing.Point(8, 16);
			this.groupBoxTGJYJ.Name = "groupBoxTGJYJ";
			this.groupBoxTGJYJ.Size = new System.Drawing.Size(216, 72);
			this.groupBoxTGJYJ.TabIndex = 1;
			this.groupBoxTGJYJ.TabStop = false;
			this.groupBoxTGJYJ.Text = "通过加油机";
			// 
			// CertifiedPumpCumulativeBox
			// 
			this.CertifiedPumpCumulativeBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CertifiedPumpCumulativeBox.IsModified = false;
			this.CertifiedPumpCumulativeBox.Location = new System.Drawing.Point(72, 44);
			this.CertifiedPumpCumulativeBox.Name = "CertifiedPumpCumulativeBox";
			this.CertifiedPumpCumulativeBox.Size = new System.Drawing.Size(120, 21);
			this.CertifiedPumpCumulativeBox.TabIndex = 3;
			this.CertifiedPumpCumulativeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CertifiedPumpCumulativeBox_KeyDown);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "累计数";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "本月数";
			// 
			// CertifiedPumpCurrentMonthBox
			// 
			this.CertifiedPumpCurrentMonthBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CertifiedPumpCurrentMonthBox.IsModified = false;
			this.CertifiedPumpCurrentMonthBox.Location = new System.Drawing.Point(72, 16);
			this.CertifiedPumpCurrentMonthBox.Name = "CertifiedPumpCurrentMonthBox";
			this.CertifiedPumpCurrentMonthBox.Size = new System.Drawing.Size(120, 21);
			this.CertifiedPumpCurrentMonthBox.TabIndex = 1;
			this.CertifiedPumpCurrentMonthBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CertifiedPumpCurrentMonthBox_KeyDown);
			// 
			// groupBoxYKCYL
			// 
			this.groupBoxYKCYL.Controls.Add(this.groupBox1);
			this.groupBoxYKCYL.Controls.Add(this.groupBoxBYS);
			this.groupBoxYKCYL.Location = new System.Drawing.Point(280, 27);
			this.groupBoxYKCYL.Name = "groupBoxYKCYL";
			this.groupBoxYKCYL.Size = new System.Drawing.Size(272, 325);
			this.groupBoxYKCYL.TabIndex = 8;
			this.groupBoxYKCYL.TabStop = false;
			this.groupBoxYKCYL.Text = "应扣除油量";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxLJ_JC);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.textBoxLJ_DC);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.textBoxLJ_DK);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.textBoxLJ_ZY);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Location = new System.Drawing.Point(38, 173);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 137);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "累计数";
			// 
			// textBoxLJ_JC
			// 
			this.textBoxLJ_JC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxLJ_JC.IsModified = false;
			this.textBoxLJ_JC.Location = new System.Drawing.Point(57, 106);
			this.textBoxLJ_JC.Name = "textBoxLJ_JC";
			this.textBoxLJ_JC.Size = new System.Drawing.Size(129, 21);
			this.textBoxLJ_JC.TabIndex = 8;
			this.textBoxLJ_JC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLJ_JC_KeyDown);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(17, 109);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 16);
			this.label13.TabIndex = 7;
			this.label13.Text = "检测";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxLJ_DC
			// 
			this.textBoxLJ_DC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxLJ_DC.IsModified = false;
			this.textBoxLJ_DC.Location = new System.Drawing.Point(58, 77);
			this.textBoxLJ_DC.Name = "textBoxLJ_DC";
			this.textBoxLJ_DC.Size = new System.Drawing.Size(128, 21);
			this.textBoxLJ_DC.TabIndex = 6;
			this.textBoxLJ_DC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLJ_DC_KeyDown);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(18, 83);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 16);
			this.label14.TabIndex = 5;
			this.label14.Text = "代储";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxLJ_DK
			// 
			this.textBoxLJ_DK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxLJ_DK.IsModified = false;
			this.textBoxLJ_DK.Location = new System.Drawing.Point(57, 48);
			this.textBoxLJ_DK.Name = "textBoxLJ_DK";
			this.textBoxLJ_DK.Size = new System.Drawing.Size(129, 21);
			this.textBoxLJ_DK.TabIndex = 4;
			this.textBoxLJ_DK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLJ_DK_KeyDown);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(12, 50);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(36, 16);
			this.label15.TabIndex = 3;
			this.label15.Text = "倒库";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxLJ_ZY
			// 
			this.textBoxLJ_ZY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxLJ_ZY.IsModified = false;
			this.textBoxLJ_ZY.Location = new System.Drawing.Point(58, 18);
			this.textBoxLJ_ZY.Name = "textBoxLJ_ZY";
			this.textBoxLJ_ZY.Size = new System.Drawing.Size(128, 21);
			this.textBoxLJ_ZY.TabIndex = 2;
			this.textBoxLJ_ZY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLJ_ZY_KeyDown);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(19, 22);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(29, 16);
			this.label16.TabIndex = 0;
			this.label16.Text = "自用";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// groupBoxBYS
			// 
			this.groupBoxBYS.Controls.Add(this.textBoxBY_JC);
			this.groupBoxBYS.Controls.Add(this.label12);
			this.groupBoxBYS.Controls.Add(this.textBoxBY_DC);
			this.groupBoxBYS.Controls.Add(this.label11);
			this.groupBoxBYS.Controls.Add(this.textBoxBY_DK);
			this.groupBoxBYS.Controls.Add(this.label10);
			this.groupBoxBYS.Controls.Add(this.textBoxBY_ZY);
			this.groupBoxBYS.Controls.Add(this.label9);
			this.groupBoxBYS.Location = new System.Drawing.Point(40, 13);
			this.groupBoxBYS.Name = "groupBoxBYS";
			this.groupBoxBYS.Size = new System.Drawing.Size(200, 139);
			this.groupBoxBYS.TabIndex = 0;
			this.groupBoxBYS.TabStop = false;
			this.groupBoxBYS.Text = "本月数";
			// 
			// textBoxBY_JC
			// 
			this.textBoxBY_JC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxBY_JC.IsModified = false;
			this.textBoxBY_JC.Location = new System.Drawing.Point(62, 105);
			this.textBoxBY_JC.Name = "textBoxBY_JC";
			this.textBoxBY_JC.Size = new System.Drawing.Size(122, 21);
			this.textBoxBY_JC.TabIndex = 8;
			this.textBoxBY_JC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBY_JC_KeyDown);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(11, 107);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(37, 16);
			this.label12.TabIndex = 7;
			this.label12.Text = "检测";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxBY_DC
			// 
			this.textBoxBY_DC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxBY_DC.IsModified = false;
			this.textBoxBY_DC.Location = new System.Drawing.Point(62, 74);
			this.textBoxBY_DC.Name = "textBoxBY_DC";
			this.textBoxBY_DC.Size = new System.Drawing.Size(122, 21);
			this.textBoxBY_DC.TabIndex = 6;
			this.textBoxBY_DC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBY_DC_KeyDown);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(11, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(37, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "代储";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxBY_DK
			// 
			this.textBoxBY_DK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxBY_DK.IsModified = false;
			this.textBoxBY_DK.Location = new System.Drawing.Point(64, 45);
			this.textBoxBY_DK.Name = "textBoxBY_DK";
			this.textBoxBY_DK.Size = new System.Drawing.Size(120, 21);
			this.textBoxBY_DK.TabIndex = 4;
			this.textBoxBY_DK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBY_DK_KeyDown);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 51);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 3;
			this.label10.Text = "倒库";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxBY_ZY
			// 
			this.textBoxBY_ZY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxBY_ZY.IsModified = false;
			this.textBoxBY_ZY.Location = new System.Drawing.Point(64, 17);
			this.textBoxBY_ZY.Name = "textBoxBY_ZY";
			this.textBoxBY_ZY.Size = new System.Drawing.Size(120, 21);
			this.textBoxBY_ZY.TabIndex = 2;
			this.textBoxBY_ZY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBY_ZY_KeyDown);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(11, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(37, 16);
			this.label9.TabIndex = 0;
			this.label9.Text = "自用";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(136, 370);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "确定";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(240, 370);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(64, 24);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApp
			// 
			this.buttonApp.Location = new System.Drawing.Point(336, 370);
			this.buttonApp.Name = "buttonApp";
			this.buttonApp.Size = new System.Drawing.Size(64, 24);
			this.buttonApp.TabIndex = 11;
			this.buttonApp.Text = "应用";
			this.buttonApp.Click += new System.EventHandler(this.buttonApp_Click);
			// 
			// MonthlyOilSalesEntryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(570, 406);
			this.Controls.Add(this.buttonApp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxYKCYL);
			this.Controls.Add(this.groupBoxXSJE);
			this.Controls.Add(this.labelDW);
			this.Controls.Add(this.groupBoxCYSL);
			this.Controls.Add(this.groupBoxYSXSSL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MonthlyOilSalesEntryForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "加油站月销售油品汇总表录入明细";
			this.Load += new System.EventHandler(this.MonthlyOilSalesEntryForm_Load);
			this.groupBoxCYSL.ResumeLayout(false);
			this.groupBoxYSXSSL.ResumeLayout(false);
			this.groupBoxXSJE.ResumeLayout(false);
			this.groupBoxBTGJYJ.ResumeLayout(false);
			this.groupBoxTGJYJ.ResumeLayout(false);
			this.groupBoxYKCYL.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxBYS.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void MonthlyOilSalesEntryForm_Load(object sender, System.EventArgs e)
		{

			// Case-sensitive match on the constructor argument. The field default does not match
			// either case.
			switch (sMode)
			{
				// Input mode appends its row whether or not blnAddNew is set. blnAddNew only
				// governs the further rows that Apply appends.
				case "Input":
					this.Text = "加油站月销售油品汇总表明细录入---新增" ;
					// A new grid row is added before the fields are cleared, so Apply and OK write
					// into this row and Cancel removes it.
					gridView1.AddNewRow();
					ClearFields();
					break;
				case "Modify":
					this.Text = "加油站月销售油品汇总表明细录入---修改" ;
					// Modify mode fills the boxes from whichever row is focused in the caller's
					// grid.
					SetEditBox();
					break;
			}
		}

		/// <summary>
		/// Reads the focused row by column position 0 to 15, in the same order Apply writes them
		/// back. There must be a focused data row: if GetDataRow returns null, the ItemArray access
		/// throws. A DBNull cell becomes an empty string before conversion.
		/// </summary>
		private void SetEditBox()
		{
			// FocusedRowHandle here is the row the caller's grid had focused when the dialog
			// opened.
			DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
			// ItemArray positions follow the column order of the row's DataTable. That order must
			// match the grid view's Columns order used by buttonApp_Click and buttonOK_Click, or
			// values land in the wrong boxes.
			textBoxCYSL_BY.Value = StaticLib.ToDecimal(dr.ItemArray[0].ToString());
			textBoxCYSL_LJ.Value = StaticLib.ToDecimal(dr.ItemArray[1].ToString());
			textBoxBY_ZY.Value = StaticLib.ToDecimal(dr.ItemArray[2].ToString());
			textBoxBY_DK.Value = StaticLib.ToDecimal(dr.ItemArray[3].ToString());
			textBoxBY_DC.Value = StaticLib.ToDecimal(dr.ItemArray[4].ToString());
			textBoxBY_JC.Value = StaticLib.ToDecimal(dr.ItemArray[5].ToString());			
			textBoxLJ_ZY.Value = StaticLib.ToDecimal(dr.ItemArray[6].ToString());
			textBoxLJ_DK.Value = StaticLib.ToDecimal(dr.ItemArray[7].ToString());
			textBoxLJ_DC.Value = StaticLib.ToDecimal(dr.ItemArray[8].ToString());
			textBoxLJ_JC.Value = StaticLib.ToDecimal(dr.ItemArray[9].ToString());
			textBoxYSXS_BY.Value = StaticLib.ToDecimal(dr.ItemArray[10].ToString());
			textBoxYSXS_LJ.Value = StaticLib.ToDecimal(dr.ItemArray[11].ToString());
			CertifiedPumpCurrentMonthBox.Value = StaticLib.ToDecimal(dr.ItemArray[12].ToString());
			CertifiedPumpCumulativeBox.Value = StaticLib.ToDecimal(dr.ItemArray[13].ToString());
			NonCertifiedPumpCurrentMonthBox.Value = StaticLib.ToDecimal(dr.ItemArray[14].ToString());
			NonCertifiedPumpCumulativeBox.Value = StaticLib.ToDecimal(dr.ItemArray[15].ToString());
		}
	

		/// <summary>
		/// Enter moves through the boxes in this order: outflow current and cumulative,
		/// current-month deductions, cumulative deductions, taxable sales, then metered and
		/// non-metered amounts. From the last box it moves to the Apply button. Each handler names
		/// its successor, so reordering means editing two handlers.
		/// </summary>
		private void textBoxCYSL_BY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxCYSL_LJ.Focus();			
				textBoxCYSL_LJ.SelectAll();
			}
		}

		/// <summary>
		/// From the outflow pair, the chain jumps right to the first current-month deduction box,
		/// not down to the taxable-sales group below it.
		/// </summary>
		private void textBoxCYSL_LJ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxBY_ZY.Focus();			
				textBoxBY_ZY.SelectAll();
			}
		}

		private void CertifiedPumpCurrentMonthBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				CertifiedPumpCumulativeBox.Focus();			
				CertifiedPumpCumulativeBox.SelectAll();
			}		
		}

		private void CertifiedPumpCumulativeBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				NonCertifiedPumpCurrentMonthBox.Focus();			
				NonCertifiedPumpCurrentMonthBox.SelectAll();
			}		
		}

		private void textBoxYSXS_BY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxYSXS_LJ.Focus();			
				textBoxYSXS_LJ.SelectAll();
			}		
		}

		/// <summary>
		/// From the taxable-sales pair, the chain returns to the left column, into the certified
		/// pump group.
		/// </summary>
		private void textBoxYSXS_LJ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				CertifiedPumpCurrentMonthBox.Focus();			
				CertifiedPumpCurrentMonthBox.SelectAll();
			}		
		}

		private void NonCertifiedPumpCurrentMonthBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				NonCertifiedPumpCumulativeBox.Focus();			
				NonCertifiedPumpCumulativeBox.SelectAll();
			}		
		}

		private void NonCertifiedPumpCumulativeBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// End of the Enter chain. Focus goes to Apply rather than OK, so repeated entry stays
			// in the dialog.
			if ( e.KeyCode == Keys.Enter)
				buttonApp.Focus();				
		}

		private void textBoxBY_ZY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxBY_DK.Focus();			
				textBoxBY_DK.SelectAll();
			}		
		}

		private void textBoxBY_DK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxBY_DC.Focus();			
				textBoxBY_DC.SelectAll();
			}		

		}

		private void textBoxBY_DC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxBY_JC.Focus();			
				textBoxBY_JC.SelectAll();
			}		
		}

		/// <summary>
		/// The last current-month deduction box hands over to the first box of the cumulative
		/// deduction group.
		/// </summary>
		private void textBoxBY_JC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxLJ_ZY.Focus();			
				textBoxLJ_ZY.SelectAll();
			}		
		}

		private void textBoxLJ_ZY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxLJ_DK.Focus();			
				textBoxLJ_DK.Select();
			}		
		}

		private void textBoxLJ_DK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxLJ_DC.Focus();			
				textBoxLJ_DC.SelectAll();
			}		
		}

		private void textBoxLJ_DC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				textBoxLJ_JC.Focus();			
				textBoxLJ_JC.SelectAll();
			}		
		}

		private void textBoxLJ_JC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter)
			{
				// After the cumulative deductions, focus goes back to the left column, to the
				// taxable-sales current-month box.
				textBoxYSXS_BY.Focus();			
				textBoxYSXS_BY.SelectAll();
			}		
		}

		//初始数据GRID
		public void InitData(GridControl gridControl, GridView gridView)
		{
			// Must run before the form loads. Load, SetEditBox and the buttons all use these
			// references without checking for null.
			gridControl1 = gridControl;
			gridView1 = gridView;
		}

		//将控件清空
		private void ClearFields()
		{
			// Every box gets zero. The order of these assignments does not matter, since nothing
			// reads the boxes between them. All sixteen boxes are covered, which the zero values
			// need to pass CheckInput.
			NonCertifiedPumpCurrentMonthBox.Value = 0;
			NonCertifiedPumpCumulativeBox.Value = 0;
			textBoxBY_DC.Value = 0;
			textBoxBY_DK.Value = 0;
			textBoxBY_JC.Value = 0;
			textBoxBY_ZY.Value = 0;
			textBoxCYSL_BY.Value = 0;
			textBoxCYSL_LJ.Value = 0;
			textBoxLJ_DC.Value = 0;
			textBoxLJ_DK.Value = 0;
			textBoxLJ_JC.Value = 0;
			textBoxLJ_ZY.Value = 0;
			CertifiedPumpCurrentMonthBox.Value = 0;
			CertifiedPumpCumulativeBox.Value = 0;
			textBoxYSXS_BY.Value = 0;
			textBoxYSXS_LJ.Value = 0;
		}

		/// <summary>
		/// Writes all sixteen values to the focused row, then commits them. Apply can run any
		/// number of times while the dialog is open.
		/// </summary>
		private void buttonApp_Click(object sender, System.EventArgs e)
		{
			// Validation reads each box's Text, while the writes below use Value. A rejected box
			// returns here before any SetRowCellValue, so the row keeps its old values.
			if (!CheckInput()) return;
			// Column index i here must match ItemArray position i in SetEditBox. Inserting or
			// moving a grid column shifts every one of these sixteen writes.
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[0],textBoxCYSL_BY.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[1],textBoxCYSL_LJ.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[2],textBoxBY_ZY.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[3],textBoxBY_DK.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[4],textBoxBY_DC.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[5],textBoxBY_JC.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[6],textBoxLJ_ZY.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[7],textBoxLJ_DK.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[8],textBoxLJ_DC.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[9],textBoxLJ_JC.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[10],textBoxYSXS_BY.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[11],textBoxYSXS_LJ.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[12],CertifiedPumpCurrentMonthBox.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[13],CertifiedPumpCumulativeBox.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[14],NonCertifiedPumpCurrentMonthBox.Value);
			gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[15],NonCertifiedPumpCumulativeBox.Value);
			// Commit before AddNewRow moves the focus, otherwise the pending values would stay
			// uncommitted on the row being left.
			gridView1.UpdateCurrentRow();
			// With blnAddNew set, each Apply leaves a fresh blank row focused for the next entry.
			// OK or Cancel then deletes that row.
			if (blnAddNew == true)
				gridView1.AddNewRow();
			// Input mode clears the boxes so the next row starts at zero. Modify mode keeps the
			// values just written.
			if (sMode.Equals("Input"))
				ClearFields();
			// Worked example with Input mode and blnAddNew set: Load adds row A, Apply writes A,
			// commits it, adds blank row B and clears the boxes. OK then sees apped, skips writing
			// and deletes B, which leaves only A in the grid.
			apped = true;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Deletes only the focused row, the one added on load or by the last Apply. Rows
			// already committed by Apply stay in the grid.
			if (sMode == "Input" || blnAddNew == true)
				gridView1.DeleteRow(gridView1.FocusedRowHandle);
			// This runs even when nothing was deleted. It commits any pending edit on whichever
			// row now has focus before the form closes.
			gridView1.UpdateCurrentRow();
			this.Close();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Validation runs even after Apply has committed. Any box left invalid after Apply
			// still blocks OK from closing the dialog.
			if (!CheckInput()) return;
       
			// When Apply has already run, the row it committed is kept as is and the box contents
			// are not written again.
			if (apped == false)
			{
				// Example without Apply: in Input mode this fills the row that Load appended. In
				// Modify mode it overwrites the row SetEditBox read.
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[0],textBoxCYSL_BY.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[1],textBoxCYSL_LJ.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[2],textBoxBY_ZY.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[3],textBoxBY_DK.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[4],textBoxBY_DC.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[5],textBoxBY_JC.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[6],textBoxLJ_ZY.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[7],textBoxLJ_DK.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[8],textBoxLJ_DC.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[9],textBoxLJ_JC.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[10],textBoxYSXS_BY.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[11],textBoxYSXS_LJ.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[12],CertifiedPumpCurrentMonthBox.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[13],CertifiedPumpCumulativeBox.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[14],NonCertifiedPumpCurrentMonthBox.Value);
				gridView1.SetRowCellValue(gridView1.FocusedRowHandle,gridView1.Columns[15],NonCertifiedPumpCumulativeBox.Value);				
				// This commits the sixteen writes before any delete or close.
				gridView1.UpdateCurrentRow();
				if (sMode.Equals("Input"))
					ClearFields();
			}
			// Removes the trailing blank row that Apply added when blnAddNew is set.
			if (blnAddNew == true && apped == true)
				gridView1.DeleteRow(gridView1.FocusedRowHandle);
			this.Close();			
		}

		private double GetDouble(string sDouble)
		{
			try
			{
				// Examples: "-2.5" returns -2.5 and CheckInput rejects it, while "0" returns 0 and
				// is accepted.
				if (sDouble == "" || sDouble == null)
					return 0 ;
				else
					return Convert.ToDouble(sDouble);
			}
			catch (Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				StaticLib.ErrMsg("非法数字");
				return 0 ;
			}
		}

		/// <summary>
		/// Checks each box in turn for a number and then for a value of at least zero. It stops at
		/// the first failure, shows a message and focuses and selects that box so the user can
		/// retype it. It returns true only when every check passes. Callers write nothing when it
		/// returns false.
		/// </summary>
		private bool CheckInput()
		{
			// Boxes are checked in column order 0 to 15, the same order as the Enter chain. The
			// first box reported is therefore the earliest faulty one along that chain.
			if (!StaticLib.IsNumber(textBoxCYSL_BY.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxCYSL_BY.Focus();			
				textBoxCYSL_BY.SelectAll();
				return false;
			}
			// The limit is strictly below zero, so 0 passes and -0.01 fails.
			if (GetDouble(textBoxCYSL_BY.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxCYSL_BY.Focus();			
				textBoxCYSL_BY.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxCYSL_LJ.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxCYSL_LJ.Focus();			
				textBoxCYSL_LJ.SelectAll();
				return false;
			}
			if (GetDouble(textBoxCYSL_LJ.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxCYSL_LJ.Focus();			
				textBoxCYSL_LJ.SelectAll();
				return false;
			}
			// The current-month deduction boxes, columns 2 to 5, follow in the same pattern.
			if (!StaticLib.IsNumber(textBoxBY_ZY.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxBY_ZY.Focus();			
				textBoxBY_ZY.SelectAll();
				return false;
			}
			if (GetDouble(textBoxBY_ZY.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxBY_ZY.Focus();			
				textBoxBY_ZY.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxBY_DK.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxBY_DK.Focus();			
				textBoxBY_DK.SelectAll();
				return false;
			}
			if (GetDouble(textBoxBY_DK.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxBY_DK.Focus();			
				textBoxBY_DK.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxBY_DC.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxBY_DC.Focus();			
				textBoxBY_DC.SelectAll();
				return false;
			}
			if (GetDouble(textBoxBY_DC.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxBY_DC.Focus();			
				textBoxBY_DC.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxBY_JC.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxBY_JC.Focus();			
				textBoxBY_JC.SelectAll();
				return false;
			}
			if (GetDouble(textBoxBY_JC.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxBY_JC.Focus();			
				textBoxBY_JC.SelectAll();
				return false;
			}
			// The cumulative deduction boxes, columns 6 to 9, follow in the same pattern.
			if (!StaticLib.IsNumber(textBoxLJ_ZY.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxLJ_ZY.Focus();			
				textBoxLJ_ZY.SelectAll();
				return false;
			}
			if (GetDouble(textBoxLJ_ZY.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxLJ_ZY.Focus();			
				textBoxLJ_ZY.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxLJ_DK.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxLJ_DK.Focus();			
				textBoxLJ_DK.SelectAll();
				return false;
			}
			if (GetDouble(textBoxLJ_DK.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxLJ_DK.Focus();			
				textBoxLJ_DK.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxLJ_DC.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxLJ_DC.Focus();			
				textBoxLJ_DC.SelectAll();
				return false;
			}
			if (GetDouble(textBoxLJ_DC.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxLJ_DC.Focus();			
				textBoxLJ_DC.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxLJ_JC.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxLJ_JC.Focus();			
				textBoxLJ_JC.SelectAll();
				return false;
			}
			if (GetDouble(textBoxLJ_JC.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxLJ_JC.Focus();			
				textBoxLJ_JC.SelectAll();
				return false;
			}
			// The taxable-sales pair is columns 10 and 11.
			if (!StaticLib.IsNumber(textBoxYSXS_BY.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxYSXS_BY.Focus();			
				textBoxYSXS_BY.SelectAll();
				return false;
			}
			if (GetDouble(textBoxYSXS_BY.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxYSXS_BY.Focus();			
				textBoxYSXS_BY.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(textBoxYSXS_LJ.Text))
			{
				StaticLib.ErrMsg("非法数字");
				textBoxYSXS_LJ.Focus();			
				textBoxYSXS_LJ.SelectAll();
				return false;
			}
			if (GetDouble(textBoxYSXS_LJ.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				textBoxYSXS_LJ.Focus();			
				textBoxYSXS_LJ.SelectAll();
				return false;
			}
			// The pump boxes come last, columns 12 to 15, which is where the Enter chain ends
			// before reaching Apply.
			if (!StaticLib.IsNumber(CertifiedPumpCurrentMonthBox.Text))
			{
				StaticLib.ErrMsg("非法数字");
				CertifiedPumpCurrentMonthBox.Focus();			
				CertifiedPumpCurrentMonthBox.SelectAll();
				return false;
			}
			if (GetDouble(CertifiedPumpCurrentMonthBox.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				CertifiedPumpCurrentMonthBox.Focus();			
				CertifiedPumpCurrentMonthBox.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(CertifiedPumpCumulativeBox.Text))
			{
				StaticLib.ErrMsg("非法数字");
				CertifiedPumpCumulativeBox.Focus();			
				CertifiedPumpCumulativeBox.SelectAll();
				return false;
			}
			if (GetDouble(CertifiedPumpCumulativeBox.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				CertifiedPumpCumulativeBox.Focus();			
				CertifiedPumpCumulativeBox.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(NonCertifiedPumpCurrentMonthBox.Text))
			{
				StaticLib.ErrMsg("非法数字");
				NonCertifiedPumpCurrentMonthBox.Focus();			
				NonCertifiedPumpCurrentMonthBox.SelectAll();
				return false;
			}
			if (GetDouble(NonCertifiedPumpCurrentMonthBox.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				NonCertifiedPumpCurrentMonthBox.Focus();			
				NonCertifiedPumpCurrentMonthBox.SelectAll();
				return false;
			}
			if (!StaticLib.IsNumber(NonCertifiedPumpCumulativeBox.Text))
			{
				StaticLib.ErrMsg("非法数字");
				NonCertifiedPumpCumulativeBox.Focus();			
				NonCertifiedPumpCumulativeBox.SelectAll();
				return false;
			}
			if (GetDouble(NonCertifiedPumpCumulativeBox.Text) < 0)
			{
				StaticLib.ErrMsg("数字不能小于零");
				NonCertifiedPumpCumulativeBox.Focus();			
				NonCertifiedPumpCumulativeBox.SelectAll();
				return false;
			}
			// This is reached only after all thirty-two checks, two per box, have passed. Both
			// write paths rely on this before touching the grid.
			return true;
		}
	}
}
