/*
 * Shows and edits the withholding declaration SB013 as a read-only grid of rows, with a head
 * (taxpayer id, tax period, declaration date) above it and a row of column totals below it.
 * LoadZenmetorData clears the table and totals and picks the sent or to-send file by one fixed
 * per-month name. LoadZenmetorFile then deserializes that file, refills dataTableDJDK and
 * recomputes the totals. Rows change only through the public staging fields: the host fills them
 * and calls Add or SetModify, and GetModify copies the row at rowNumber back into them. rowNumber
 * is set by grid clicks and current-cell changes. Save rebuilds a Dkdj object from the head
 * labels' Tag values, the rows and the total labels, optionally adds a CA signature, and writes it
 * to the to-send folder.
 */
namespace Bravotix.Qyd.Sbxm07.Dkdj
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor.Dkdj;
	using System.IO;
	using Bravotix.Qyd.Util;
	using System.Globalization;
	using Bravotix.Qyd.Data.Hd;
	using DevExpress.XtraPrinting;
	using Bravotix.Qyd.Data.Hd07;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.UIControl;

	/// <summary>
	/// 代扣代缴税费选配目录，存放代扣代缴税费录入界面(适用于该类型申报表)
	/// </summary>
	public class UserControNewlDkdj : UserControlSBXMBase
	{
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private Bravotix.Qyd.Data.Hd.DM_SB_ZSPM dmZspms;

		#region 事件
		/// <summary>
		/// Raised with null arguments by LoadZenmetorData each time the current folder is Sent. It
		/// fires before the file is looked up, so it fires whether or not the file exists.
		/// </summary>
		public event EventHandler OnNoExistsHD;				//事件--无HD数据
		public event EventHandler OnDelete;				//事件--删除按钮
		/// <summary>
		/// Raised with null arguments by a click on linkLabel1 and by F4 in ProcessCmdKey. The
		/// event adds nothing by itself: a row appears only when Add is later called with the
		/// staging fields filled.
		/// </summary>
		public event EventHandler OnAdd;				//事件--增加按钮
		/// <summary>
		/// Raised by dataGrid1_MouseUp on a repeated click at the same pixel. rowNumber already
		/// points at the clicked row, so a handler can read it with GetModify and write it back
		/// with SetModify.
		/// </summary>
		public event EventHandler OnModify;				//事件--行单击响应
		#endregion

		#region 公共字段
		public StatusBar StatusBarPrompt;
		public string SentSbxmNo;

		//校验导向主表、明细表分别为以下三个固定字段
		public string LSNSR = string.Empty;
		/// <summary>
		/// The fields from here down stage one grid row. NSRDM, XMDM, PMDM and YSSE go to the
		/// columns LSNSRDM, ZSXMDM, ZSPMDM and YSYE. SLSE is the rate as the grid shows it, and SL
		/// is the raw rate string that Save writes.
		/// </summary>
		public string NSRDM = string.Empty;
		public string ZSXM = string.Empty;
		public string XMDM = string.Empty;
		public string ZSPM = string.Empty;
		public string PMDM = string.Empty;
		public decimal JSJE = new decimal(0);
		public decimal JMSE = new decimal(0);
		public decimal KSSL = new decimal(0);
		public decimal SLSE = new decimal(0);
		public decimal YSSE = new decimal(0);
		public string SL = String.Empty;
        /// <summary>
        /// ClearUnit resets every staging field except XMBH and BABH. These two keep their last
        /// values after an Add or SetModify until the host sets them again.
        /// </summary>
        public string XMBH = string.Empty;
        public string BABH = string.Empty;
		#endregion

		#region 私有变量
		/// <summary>
		/// Index into dataTableDJDK of the selected row, or -1 before any selection. Delete,
		/// GetModify and SetModify all read it. Delete leaves it unchanged after removing a row.
		/// </summary>
		private int rowNumber = -1;

		SbxmAbstract sbxmAbs = new SbxmAbstract();

		/// <summary>
		/// Shared by Print and PrintPreview. It starts as A4 landscape from
		/// InitializeComponentComplete and is passed by ref to ZenmetorPageSetup before every
		/// print.
		/// </summary>
		private PrintingSystem printingSystem = new PrintingSystem();
		public bool Saved = true;

		/// <summary>
		/// Backs Modified. Add, Delete and SetModify set it to true, and only a successful Save or
		/// file write path sets it back to false.
		/// </summary>
		private bool isModified = false;
		/// <summary>
		/// pX and pY hold the position of the last cell click that did not raise OnModify.
		/// dataGrid1_MouseUp compares the next click with them.
		/// </summary>
		private int pX = 0;
		private int pY = 0;
		private bool canAdd = true; //选择临时征收导入时
		/// <summary>
		/// The scroll arguments created by the first Print or PrintPreview. Whichever of the two
		/// runs first creates them, and both replay them afterwards.
		/// </summary>
		private ScrollEventArgs se;

		/// <summary>
		/// For a taxpayer id X and an SBNY in March 2024 this gives "SB1_X_SB013_SB013_202403.xml".
		/// The return code is written out here and is not read from BDDM.
		/// </summary>
		private string sbFileName
		{

			get
			{
				// The file name depends only on the taxpayer id and the declaration month, so
				// there is one file per month. Load, save and NewZenmetor all rely on this same name.
				return "SB1_" + NsrBasicInfor.Nsrsbh + "_SB013_SB013_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		#region 声明
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelNsrsbh;
		private System.Windows.Forms.Label labelSssj1;
		private System.Windows.Forms.Label labelSssj2;
		private System.Windows.Forms.Label labelSbrq;
		private ClassDataGrid dataGrid1;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable dataTableDJDK;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn1;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn2;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn3;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn4;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn5;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn6;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn7;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn8;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn9;
		public DataGridFormattableTextBoxColumn dataGridTextBoxColumn10;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelJSJE;
		private System.Windows.Forms.Label labelKSSL;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelJMSE;
		private System.Windows.Forms.Label labelYSSE;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private Panel panelHead;
		private Panel panelFoot;
		private LinkLabel linkLabel1;
		private Label labelSDFS;
		private Label labelJEDW;
		private Label labelCASignContent;
		private Label labelCASignTitle;
		private DataColumn dataColumn13;
		private DataColumn dataColumn14;
		private Label label5;
		private Label label7;
		/// <summary>
		/// Cache behind the DJ_SDSZPM property. InitData sets it back to null so the next read goes
		/// to disk.
		/// </summary>
		private DJ_SDSZPM dj_sdszpm;
		/// <summary>
		/// Set from the last row of a loaded file, or by the host, and written unchanged into the
		/// SDFS of every row that Save writes.
		/// </summary>
		public string SDFSDM;
		private string sdfsmc;

		#endregion 声明

		#endregion

		#region 构造

		/// <summary>
		/// InitializeComponentComplete has to run after InitializeComponent, because it adds its
		/// ten column styles to dataGridTableStyle1, which InitializeComponent creates. The binding
		/// is then set again to the same table and data set.
		/// </summary>
		public UserControNewlDkdj()
		{
			InitializeComponent();
			InitializeComponentComplete();
			this.dataGrid1.DataMember = dataTableDJDK.TableName;
			this.dataGrid1.DataSource = dataSet;
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region 组件初始化代码
        /// <summary>
        /// panelContent is not declared here and comes from UserControlSBXMBase. The table has
        /// fourteen columns, but only ten have a column style. LSNSRDM, ZSXMDM, ZSPMDM and SL are
        /// kept in the rows for saving and are never shown. The tax column is named YSYE, and all
        /// code refers to it by that name.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelJEDW = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelNsrsbh = new System.Windows.Forms.Label();
            this.labelSssj1 = new System.Windows.Forms.Label();
            this.labelSssj2 = new System.Windows.Forms.Label();
            this.labelSbrq = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.dataGrid1 = new Bravotix.Qyd.Sbxm07.Dkdj.ClassDataGrid();
            this.dataSet = new System.Data.DataSet();
            this.dataTableDJDK = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.panelHead = new System.Windows.Forms.Panel();
            this.labelSDFS = new System.Windows.Forms.Label();
            this.panelFoot = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelJMSE = new System.Windows.Forms.Label();
            this.labelJSJE = new System.Windows.Forms.Label();
            this.labelKSSL = new System.Windows.Forms.Label();
            this.labelYSSE = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDJDK)).BeginInit();
            this.panelHead.SuspendLayout();
            this.panelFoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.linkLabel1);
            this.panelContent.Controls.Add(this.dataGrid1);
            this.panelContent.Controls.Add(this.panelFoot);
            this.panelContent.Controls.Add(this.panelHead);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1124, 534);
            this.panelContent.TabIndex = 2075;
            // 
            // labelJEDW
            // 
            this.labelJEDW.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelJEDW.Location = new System.Drawing.Point(920, 80);
            this.labelJEDW.Name = "labelJEDW";
            this.labelJEDW.Size = new System.Drawing.Size(104, 17);
            this.labelJEDW.TabIndex = 1566;
            this.labelJEDW.Text = "金额单位：元";
            this.labelJEDW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(24, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 17);
            this.label14.TabIndex = 1564;
            this.label14.Text = "纳税人识别号：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(408, 81);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 17);
            this.label13.TabIndex = 1557;
            this.label13.Text = "申报日期：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(195, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 18);
            this.label2.TabIndex = 1546;
            this.label2.Text = "到";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(24, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 17);
            this.label3.TabIndex = 1545;
            this.label3.Text = "税款所属期：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(400, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 24);
            this.label1.TabIndex = 1544;
            this.label1.Text = "上海市代扣代缴税费申报表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNsrsbh
            // 
            this.labelNsrsbh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNsrsbh.Location = new System.Drawing.Point(117, 80);
            this.labelNsrsbh.Name = "labelNsrsbh";
            this.labelNsrsbh.Size = new System.Drawing.Size(231, 18);
            this.labelNsrsbh.TabIndex = 2071;
            this.labelNsrsbh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSssj1
            // 
            this.labelSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSssj1.Location = new System.Drawing.Point(105, 53);
            this.labelSssj1.Name = "labelSssj1";
            this.labelSssj1.Size = new System.Drawing.Size(93, 18);
            this.labelSssj1.TabIndex = 2072;
            this.labelSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSssj2
            // 
            this.labelSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSssj2.Location = new System.Drawing.Point(224, 53);
            this.labelSssj2.Name = "labelSssj2";
            this.labelSssj2.Size = new System.Drawing.Size(96, 18);
            this.labelSssj2.TabIndex = 2073;
            this.labelSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSbrq
            // 
            this.labelSbrq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSbrq.Location = new System.Drawing.Point(474, 80);
            this.labelSbrq.Name = "labelSbrq";
            this.labelSbrq.Size = new System.Drawing.Size(93, 18);
            this.labelSbrq.TabIndex = 2074;
            this.labelSbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(12, 147);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(260, 19);
            this.linkLabel1.TabIndex = 2084;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "请点击按钮[增加]或按F4键录入代扣代缴税费";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // dataGrid1
            // 
            this.dataGrid1.AllowNavigation = false;
            this.dataGrid1.AllowSorting = false;
            this.dataGrid1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "TableDJDK";
            this.dataGrid1.DataSource = this.dataSet;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(6, 120);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.RowHeadersVisible = false;
            this.dataGrid1.Size = new System.Drawing.Size(1107, 328);
            this.dataGrid1.TabIndex = 2075;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseUp);
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableDJDK});
            // 
            // dataTableDJDK
            // 
            this.dataTableDJDK.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14});
            this.dataTableDJDK.TableName = "TableDJDK";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "临时纳税人";
            this.dataColumn1.ColumnName = "LSNSR";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "征收项目";
            this.dataColumn2.ColumnName = "ZSXM";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "征收品目";
            this.dataColumn3.ColumnName = "ZSPM";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "记税金额";
            this.dataColumn4.ColumnName = "JSJE";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "课税数量";
            this.dataColumn5.ColumnName = "KSSL";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "税率%（税额）";
            this.dataColumn6.ColumnName = "SLSE";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "减免税额";
            this.dataColumn7.ColumnName = "JMSE";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "应收税额";
            this.dataColumn8.ColumnName = "YSYE";
            this.dataColumn8.DataType = typeof(decimal);
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "临时纳税人代码";
            this.dataColumn9.ColumnName = "LSNSRDM";
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "征收项目代码";
            this.dataColumn10.ColumnName = "ZSXMDM";
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "征收品目代码";
            this.dataColumn11.ColumnName = "ZSPMDM";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "SL";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "工程作业或劳务项目编号";
            this.dataColumn13.ColumnName = "XMBH";
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "扣缴企业所得税备案编号";
            this.dataColumn14.ColumnName = "BABH";
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.LightCyan;
            this.dataGridTableStyle1.DataGrid = this.dataGrid1;
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "TableDJDK";
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.labelSDFS);
            this.panelHead.Controls.Add(this.label1);
            this.panelHead.Controls.Add(this.label2);
            this.panelHead.Controls.Add(this.label3);
            this.panelHead.Controls.Add(this.label13);
            this.panelHead.Controls.Add(this.label14);
            this.panelHead.Controls.Add(this.labelJEDW);
            this.panelHead.Controls.Add(this.labelSssj1);
            this.panelHead.Controls.Add(this.labelSssj2);
            this.panelHead.Controls.Add(this.labelNsrsbh);
            this.panelHead.Controls.Add(this.labelSbrq);
            this.panelHead.Location = new System.Drawing.Point(8, 8);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(1103, 104);
            this.panelHead.TabIndex = 2082;
            // 
            // labelSDFS
            // 
            this.labelSDFS.AutoSize = true;
            this.labelSDFS.Location = new System.Drawing.Point(960, 56);
            this.labelSDFS.Name = "labelSDFS";
            this.labelSDFS.Size = new System.Drawing.Size(66, 17);
            this.labelSDFS.TabIndex = 2075;
            this.labelSDFS.Text = "三代类型：";
            this.labelSDFS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelFoot
            // 
            this.panelFoot.Controls.Add(this.label7);
            this.panelFoot.Controls.Add(this.label5);
            this.panelFoot.Controls.Add(this.label4);
            this.panelFoot.Controls.Add(this.labelJMSE);
            this.panelFoot.Controls.Add(this.labelJSJE);
            this.panelFoot.Controls.Add(this.labelKSSL);
            this.panelFoot.Controls.Add(this.labelYSSE);
            this.panelFoot.Controls.Add(this.label6);
            this.panelFoot.Location = new System.Drawing.Point(5, 448);
            this.panelFoot.Name = "panelFoot";
            this.panelFoot.Size = new System.Drawing.Size(1107, 24);
            this.panelFoot.TabIndex = 2083;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Info;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(936, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 2083;
            this.label7.Text = "----";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Info;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(809, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 24);
            this.label5.TabIndex = 2082;
            this.label5.Text = "----";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(342, 24);
            this.label4.TabIndex = 2076;
            this.label4.Text = "合计";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelJMSE
            // 
            this.labelJMSE.BackColor = System.Drawing.SystemColors.Info;
            this.labelJMSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelJMSE.Location = new System.Drawing.Point(593, 0);
            this.labelJMSE.Name = "labelJMSE";
            this.labelJMSE.Size = new System.Drawing.Size(90, 24);
            this.labelJMSE.TabIndex = 2080;
            this.labelJMSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJSJE
            // 
            this.labelJSJE.BackColor = System.Drawing.SystemColors.Info;
            this.labelJSJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelJSJE.Location = new System.Drawing.Point(343, 0);
            this.labelJSJE.Name = "labelJSJE";
            this.labelJSJE.Size = new System.Drawing.Size(80, 24);
            this.labelJSJE.TabIndex = 2077;
            this.labelJSJE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelKSSL
            // 
            this.labelKSSL.BackColor = System.Drawing.SystemColors.Info;
            this.labelKSSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKSSL.Location = new System.Drawing.Point(423, 0);
            this.labelKSSL.Name = "labelKSSL";
            this.labelKSSL.Size = new System.Drawing.Size(80, 24);
            this.labelKSSL.TabIndex = 2078;
            this.labelKSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelYSSE
            // 
            this.labelYSSE.BackColor = System.Drawing.SystemColors.Info;
            this.labelYSSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelYSSE.Location = new System.Drawing.Point(683, 0);
            this.labelYSSE.Name = "labelYSSE";
            this.labelYSSE.Size = new System.Drawing.Size(126, 24);
            this.labelYSSE.TabIndex = 2081;
            this.labelYSSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(503, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 24);
            this.label6.TabIndex = 2079;
            this.label6.Text = "----";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(150, 472);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(962, 48);
            this.labelCASignContent.TabIndex = 2091;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(6, 472);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(144, 48);
            this.labelCASignTitle.TabIndex = 2090;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControNewlDkdj
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControNewlDkdj";
            this.Size = new System.Drawing.Size(1148, 560);
            this.Resize += new System.EventHandler(this.UserControNewlDkdj_Resize);
            this.Load += new System.EventHandler(this.UserControNewlDkdj_Load);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDJDK)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelFoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#region Properties

		/// <summary>
		/// When no dictionary file matches, dj_sdszpm stays null, so every later read searches the
		/// folder again. ExistHD reads this property, so the first F4 or Delete in the to-send
		/// folder can trigger the file load.
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SDSZPM DJ_SDSZPM
		{
			get
			{
				if(dj_sdszpm == null) 
				{
					// Of the matching dictionary files, the one whose name sorts last (ordinal
					// string order) is loaded. It is cached until InitData sets the field back to
					// null.
					string[] fn = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_SDSZPM*.xml");
					if(fn.Length > 0)
					{
						Array.Sort(fn);
						dj_sdszpm = (DJ_SDSZPM)StaticLib.DeSerialize(fn[fn.Length - 1],typeof(DJ_SDSZPM));
					}
				}
				return dj_sdszpm;
			}
			set
			{
				dj_sdszpm = value;
			}
		}

		/// <summary>
		/// 是否存在HD数据
		/// </summary>
		public bool ExistHD
		{
			get
			{
				// A missing dictionary file counts as no HD data.
				if(DJ_SDSZPM == null) return false;
				foreach(DJ_SDSZPMSDSZPMRow itemRow in DJ_SDSZPM.SDSZPM)
				{
					// HD data counts as present only when at least one row has a ZSXMDM other than
					// "04". A dictionary that holds only "04" rows disables F4 and Delete.
					if(itemRow.ZSXMDM != "04") 
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion

		#region 打印
		/// <summary>
		/// 打印
		/// </summary>
		public void Print()
		{
			// The totals are centered and YSSE is narrowed to 123 only for printing. Everything is
			// put back after Print returns, except panelHead's width.
			int footWidth = panelFoot.Width;
			labelYSSE.Width = 123;
			labelYSSE.TextAlign = ContentAlignment.MiddleCenter;
			labelKSSL.TextAlign = ContentAlignment.MiddleCenter;
			labelJSJE.TextAlign = ContentAlignment.MiddleCenter;
			labelJMSE.TextAlign = ContentAlignment.MiddleCenter;

			// The page setup form is built from the return code SB013 and the account directory,
			// the same pair that PrintPreview and PrintSetup use.
			string sbPath = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup frm = new FormZenmetorPageSetup(BDDM, sbPath);
			frm.ZenmetorPageSetup(ref printingSystem);

			// With the column widths as built, the sum is 110+80+150+80+80+90+90+124+150+150 =
			// 1104. After the user drags a column wider, the new widths count instead.
			int gridWidth = 0;
			for (int i = 0; i < this.dataGridTableStyle1.GridColumnStyles.Count; i++)
			{
				gridWidth += this.dataGridTableStyle1.GridColumnStyles[i].Width;
			}
			// The head and foot are stretched to the total of the column widths so they match the
			// printed grid.
			panelHead.Width = gridWidth;
			panelFoot.Width = gridWidth;

			// The link prints dataGrid1 with panelHead above it and panelFoot below it. This is
			// why both panels are resized to the grid width first.
			Bravotix.Qyd.Print.DataGridLink dataGridLink1 = new Bravotix.Qyd.Print.DataGridLink(printingSystem,this.dataGrid1);
			dataGridLink1.HeadContainer = panelHead;
			dataGridLink1.FootContainer = panelFoot;

			// The first print scrolls with a LargeIncrement of 0 and keeps those args, and later
			// prints replay them with a null sender.
			if(se != null)
			{
				this.dataGrid1.SetScroll(null,se);
			}
			else
			{
				se = new ScrollEventArgs(ScrollEventType.LargeIncrement,0);
				this.dataGrid1.SetScroll(this.dataGrid1,se);
			}

			dataGridLink1.Print();
			panelFoot.Width = footWidth;
			// This puts back the built width of 126. dataGridTextBoxColumn_WidthChanged sets it to
			// the column's width again on the next column resize.
			labelYSSE.Width = 126;
			labelYSSE.TextAlign = ContentAlignment.MiddleRight;
			labelKSSL.TextAlign = ContentAlignment.MiddleRight;
			labelJSJE.TextAlign = ContentAlignment.MiddleRight;
			labelJMSE.TextAlign = ContentAlignment.MiddleRight;
		}

		/// <summary>
		/// Shows the page setup form modally with no owner. It uses the same return code and
		/// account directory that Print and PrintPreview pass to ZenmetorPageSetup.
		/// </summary>
		public void PrintSetup()
		{
			string sbPath = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup frm = new FormZenmetorPageSetup(BDDM,sbPath);
			frm.ShowDialog();
		}

		/// <summary>
		/// Follows the same steps as Print. The differences are that the page is centered and the
		/// preview is shown with this control as owner.
		/// </summary>
		public void PrintPreview()
		{
			string sbPath = NsrEnvironment.AccountDirectory;
			int footWidth = panelFoot.Width;
			labelYSSE.Width = 123;
			labelYSSE.TextAlign = ContentAlignment.MiddleCenter;
			labelKSSL.TextAlign = ContentAlignment.MiddleCenter;
			labelJSJE.TextAlign = ContentAlignment.MiddleCenter;
			labelJMSE.TextAlign = ContentAlignment.MiddleCenter;

			FormZenmetorPageSetup frm = new FormZenmetorPageSetup(BDDM,sbPath);
			frm.ZenmetorPageSetup(ref printingSystem);

			int gridWidth = 0;
			for (int i = 0; i < this.dataGridTableStyle1.GridColumnStyles.Count; i++)
			{
				gridWidth += this.dataGridTableStyle1.GridColumnStyles[i].Width;
			}
			panelHead.Width = gridWidth;
			panelFoot.Width = gridWidth;

			Bravotix.Qyd.Print.DataGridLink dataGridLink1 = new Bravotix.Qyd.Print.DataGridLink(printingSystem,this.dataGrid1);
			dataGridLink1.CenterPage = true;
			dataGridLink1.HeadContainer = panelHead;
			dataGridLink1.FootContainer = panelFoot;

			// se is shared with Print, so a preview after a print replays the arguments that Print
			// created.
			if(se != null)
			{
				this.dataGrid1.SetScroll(null,se);
			}
			else
			{
				se = new ScrollEventArgs(ScrollEventType.LargeIncrement,0);
				this.dataGrid1.SetScroll(this.dataGrid1,se);
			}
			dataGridLink1.PrintPreview(this);
			panelFoot.Width = footWidth;
			labelYSSE.Width = 126;
			labelYSSE.TextAlign = ContentAlignment.MiddleRight;
			labelKSSL.TextAlign = ContentAlignment.MiddleRight;
			labelJSJE.TextAlign = ContentAlignment.MiddleRight;
			labelJMSE.TextAlign = ContentAlignment.MiddleRight;
		}
		#endregion

		#region 背景色
		private Image imgGround;
		/// <summary>
		/// imgGround is read only in the Load handler, so an image set after the control has loaded
		/// does not show.
		/// </summary>
		public Image imgGroundColor
		{
			get{return imgGround;}
			set{imgGround = value;}
		}
		private Color colGround;
		/// <summary>
		/// Applied to panelContent and its direct label children on Load, and again by
		/// SetDisabledMode(true).
		/// </summary>
		public Color colorGround
		{
			get{return colGround;}
			set{colGround = value;}
		}
		#endregion

		#region 申报项目摘要信息
		/// <summary>
		/// Builds a new summary on every read. ZenmetorData must hold a Dkdj: after
		/// LoadZenmetorData finds no file it is null, the cast gives null, and reading Head throws.
		/// </summary>
		[DescriptionAttribute("申报项目摘要信息")]
		public SbxmAbstract SbxmAbstract
		{
			get
			{
				SbxmAbstract sbxmAbsctract = new SbxmAbstract();
				sbxmAbsctract.Nsrmc = NsrBasicInfor.Nsrmc;
				sbxmAbsctract.Nsrsbh = NsrBasicInfor.Nsrsbh;
				sbxmAbsctract.Sbbdm = BDDM;
				sbxmAbsctract.Sbblx = SBBLX;
				sbxmAbsctract.Sbbmc = BDDM_MC;
				// With CA signing on, the code "SB013" becomes "SB013,CASign" and the name gets
				// ",CA签名" added. This happens whether or not the data has a signature yet.
				if(NsrEnvironment.SaveCASign)
				{
					sbxmAbsctract.Sbbdm += ",CASign";
					sbxmAbsctract.Sbbmc += ",CA签名";
				}
				sbxmAbsctract.SBNY = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).Head.SBNY;
				sbxmAbsctract.SBRQ = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).Head.SBRQ;
				sbxmAbsctract.SE = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).Head.SE;
				sbxmAbsctract.SSQS = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).Head.SSQS;
				sbxmAbsctract.SSQZ = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).Head.SSQZ;
				sbxmAbsctract.ZSXMDM = ZSXMDM;
				sbxmAbsctract.ZSXMMC = ZSXMDM_MC;
				return sbxmAbsctract;
			}
		}
		#endregion

		#region  修改标志

		[DescriptionAttribute("修改标志")]
		public bool Modified
		{
			get{return this.isModified;}
			set{this.isModified = value;}
		}

		#endregion

		#region  组件初始化续
        /// <summary>
        /// Builds the ten displayed columns in grid order: LSNSR, ZSXM, ZSPM, JSJE, KSSL, SLSE,
        /// JMSE, YSYE, XMBH, BABH. Each column's WidthChanged goes to one handler that lays out the
        /// total labels in the same order, so reordering columns here moves them out of line with
        /// their totals.
        /// </summary>
        private void InitializeComponentComplete()
        {
            // These are only starting values. Print and PrintPreview pass printingSystem to
            // ZenmetorPageSetup, which can change them.
            this.printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printingSystem.PageSettings.Landscape = true;
            this.dataGridTextBoxColumn1 = new DataGridFormattableTextBoxColumn(0);
            this.dataGridTextBoxColumn2 = new DataGridFormattableTextBoxColumn(1);
            this.dataGridTextBoxColumn3 = new DataGridFormattableTextBoxColumn(2);
            this.dataGridTextBoxColumn4 = new DataGridFormattableTextBoxColumn(3);
            this.dataGridTextBoxColumn5 = new DataGridFormattableTextBoxColumn(4);
            this.dataGridTextBoxColumn6 = new DataGridFormattableTextBoxColumn(5);
            this.dataGridTextBoxColumn7 = new DataGridFormattableTextBoxColumn(6);
            this.dataGridTextBoxColumn8 = new DataGridFormattableTextBoxColumn(7);
            this.dataGridTextBoxColumn9 = new DataGridFormattableTextBoxColumn(8);
            this.dataGridTextBoxColumn10 = new DataGridFormattableTextBoxColumn(9);

            this.dataGridTextBoxColumn1.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn2.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn3.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn4.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn5.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn6.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn7.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn8.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn9.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTextBoxColumn10.WidthChanged += new System.EventHandler(this.dataGridTextBoxColumn_WidthChanged);
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4,
            this.dataGridTextBoxColumn5,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn7,
            this.dataGridTextBoxColumn8,
            this.dataGridTextBoxColumn9,
            this.dataGridTextBoxColumn10});
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "临时纳税人";
            this.dataGridTextBoxColumn1.MappingName = "LSNSR";
            this.dataGridTextBoxColumn1.NullText = "";
            this.dataGridTextBoxColumn1.ReadOnly = true;
            this.dataGridTextBoxColumn1.Width = 110;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "征收项目";
            this.dataGridTextBoxColumn2.MappingName = "ZSXM";
            this.dataGridTextBoxColumn2.NullText = "";
            this.dataGridTextBoxColumn2.ReadOnly = true;
            this.dataGridTextBoxColumn2.Width = 80;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "征收品目";
            this.dataGridTextBoxColumn3.MappingName = "ZSPM";
            this.dataGridTextBoxColumn3.NullText = "";
            this.dataGridTextBoxColumn3.ReadOnly = true;
            this.dataGridTextBoxColumn3.Width = 150;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Alignment = HorizontalAlignment.Center;
            // Two decimal placeholders round shown amounts to two places with group separators, so
            // 12345.678 shows as 12,345.68. The stored value keeps its full precision.
            this.dataGridTextBoxColumn4.Format = "#,##0.#0";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "计税金额";
            this.dataGridTextBoxColumn4.MappingName = "JSJE";
            this.dataGridTextBoxColumn4.NullText = "";
            this.dataGridTextBoxColumn4.ReadOnly = true;
            this.dataGridTextBoxColumn4.Width = 80;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn5.Format = "#,##0.#0";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "课税数量";
            this.dataGridTextBoxColumn5.MappingName = "KSSL";
            this.dataGridTextBoxColumn5.NullText = "";
            this.dataGridTextBoxColumn5.ReadOnly = true;
            this.dataGridTextBoxColumn5.Width = 80;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn6.Format = "#,##0.#0";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "税率%（税额）";
            this.dataGridTextBoxColumn6.MappingName = "SLSE";
            this.dataGridTextBoxColumn6.NullText = "";
            this.dataGridTextBoxColumn6.ReadOnly = true;
            this.dataGridTextBoxColumn6.Width = 90;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn7.Format = "#,##0.#0";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "减免税额";
            this.dataGridTextBoxColumn7.MappingName = "JMSE";
            this.dataGridTextBoxColumn7.NullText = "";
            this.dataGridTextBoxColumn7.ReadOnly = true;
            this.dataGridTextBoxColumn7.Width = 90;
            // 
            // dataGridTextBoxColumn8
            // 
            this.dataGridTextBoxColumn8.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn8.Format = "#,##0.#0";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "应征税额";
            this.dataGridTextBoxColumn8.MappingName = "YSYE";
            this.dataGridTextBoxColumn8.NullText = "";
            this.dataGridTextBoxColumn8.ReadOnly = true;
            this.dataGridTextBoxColumn8.Width = 124;
            // 
            // dataGridTextBoxColumn9
            // 
            this.dataGridTextBoxColumn9.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "工程作业或劳务项目编号";
            this.dataGridTextBoxColumn9.MappingName = "XMBH";
            this.dataGridTextBoxColumn9.NullText = "";
            this.dataGridTextBoxColumn9.ReadOnly = true;
            this.dataGridTextBoxColumn9.Width = 150;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Alignment = HorizontalAlignment.Center;
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "扣缴企业所得税备案编号";
            this.dataGridTextBoxColumn10.MappingName = "BABH";
            this.dataGridTextBoxColumn10.NullText = "";
            this.dataGridTextBoxColumn10.ReadOnly = true;
            this.dataGridTextBoxColumn10.Width = 150;
        }
		#endregion

		#region 保存数据

		/// <summary>
		/// Refuses an empty table with a message and returns false before anything is built.
		/// Otherwise it returns true only after the file is written.
		/// </summary>
		public bool Save()
		{
			if(dataTableDJDK.Rows.Count == 0)
			{
				MessageBox.Show(this,"无可保存数据！","提示");
				return false;
			}
			Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj DkdjZENMETOR = new Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj();
			Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeHead typeHead = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeHead();
			typeHead.NSRMC =  NsrBasicInfor.Nsrmc; 
			typeHead.NSRSBH = NsrBasicInfor.Nsrsbh; 
			typeHead.SBBDM = BDDM; 
			typeHead.SBBMC = BDDM_MC; 
			typeHead.SBBLX = SBBLX; 
			// The declaration month comes from SBNY and the declaration date from CurDate, not
			// from labelSbrq. A re-saved file therefore takes the environment's current date even
			// when the loaded file showed another one.
			typeHead.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM"); 
			typeHead.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd"); 
			// Tag holds the yyyyMMdd form set by InitData or LoadZenmetorFile. If neither has run, Tag
			// is null and this line throws before the file is written.
			typeHead.SSQS = this.labelSssj1.Tag.ToString(); 
			typeHead.SSQZ = this.labelSssj2.Tag.ToString(); 
			typeHead.ZSXMDM = ZSXMDM; 
			typeHead.ZSXMMC = ZSXMDM_MC; 
			// An empty total becomes "0" so the head tax SE is never blank. The label itself is
			// changed, and that "0" then goes into DataXj.YZSE and the save prompt.
			if(this.labelYSSE.Text == null ||this.labelYSSE.Text.Trim() == ""){this.labelYSSE.Text = "0";} 
			typeHead.SE = this.labelYSSE.Text; 
			DkdjZENMETOR.Head = typeHead;
			Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeBody typeBody = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeBody();
			Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjHead typeBodyHead = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjHead();
			typeBodyHead.CWFZR = "";
			typeBodyHead.DZ = NsrBasicInfor.Jydz;
			typeBodyHead.JJLX = NsrBasicInfor.Djlxmc;
			typeBodyHead.KHYH = NsrBasicInfor.Khyhmc;
			typeBodyHead.KHZH = NsrBasicInfor.Khzh;
			typeBodyHead.NSRNM = NsrBasicInfor.Nsrnm;
			typeBodyHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			typeBodyHead.SWGLM = NsrBasicInfor.Nsrnm;
			typeBodyHead.ZCLX = NsrBasicInfor.Djlxmc;
			typeBody.DataHead = typeBodyHead;
			// The check at the top already guarantees at least one row here, so DataRows is always
			// set.
			int recordCount = dataTableDJDK.Rows.Count;
			if(recordCount > 0)
			{
				Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjZspm[] TypeDkdjZspms = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjZspm[recordCount];
				int i = 0;
				int j = 0;
				while(i < recordCount)
				{
					Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjZspm itemzspm = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjZspm();
					itemzspm.LSNSRDM = dataTableDJDK.Rows[i]["LSNSRDM"].ToString(); 
					itemzspm.ZSXMDM = dataTableDJDK.Rows[i]["ZSXMDM"].ToString(); 
					itemzspm.ZSPMDM = dataTableDJDK.Rows[i]["ZSPMDM"].ToString();
					itemzspm.LSNSRMC = dataTableDJDK.Rows[i]["LSNSR"].ToString(); 
					itemzspm.ZSXMMC = dataTableDJDK.Rows[i]["ZSXM"].ToString(); 
					itemzspm.ZSPMMC = dataTableDJDK.Rows[i]["ZSPM"].ToString();
					itemzspm.KSSL = dataTableDJDK.Rows[i]["KSSL"].ToString(); 
					// Only the raw SL is written, and SLSE is not saved. LoadZenmetorFile rebuilds
					// SLSE from SL when the file is read back.
					itemzspm.SL = dataTableDJDK.Rows[i]["SL"].ToString(); 
					// Amounts are written with the current culture's decimal ToString.
					// LoadZenmetorFile reads them with decimal.Parse, which uses the same culture.
					itemzspm.JSJE = dataTableDJDK.Rows[i]["JSJE"].ToString(); 
					itemzspm.JMSE = dataTableDJDK.Rows[i]["JMSE"].ToString(); 
					itemzspm.YZSE = dataTableDJDK.Rows[i]["YSYE"].ToString();
					itemzspm.XMBH = dataTableDJDK.Rows[i]["XMBH"].ToString();
					itemzspm.BABH = dataTableDJDK.Rows[i]["BABH"].ToString();
					// XH numbers the rows from 1 in grid order. Any rows the user deleted are not
					// counted.
					itemzspm.XH = (j + 1).ToString();
					// Every line gets the same SDFS code and name from the control, not a value
					// kept per row.
					itemzspm.SDFS = SDFSDM;
					itemzspm.SDFSMC = SDFSMC;

					TypeDkdjZspms[j] = itemzspm;
					j += 1;
					i += 1;
				}
				typeBody.DataRows = TypeDkdjZspms;
			}
			Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDataXj typeDataXj = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDataXj();
			// The totals are taken from the label texts as shown, not computed again. Only
			// labelYSSE gets the "0" replacement above, so the other three totals can be empty
			// strings.
			typeDataXj.JSJE = this.labelJSJE.Text; 
			typeDataXj.JMSE = this.labelJMSE.Text; 
			typeDataXj.YZSE = this.labelYSSE.Text;
			typeDataXj.KSSL = this.labelKSSL.Text;
			typeBody.DataXj = typeDataXj;
			
			DkdjZENMETOR.Body = typeBody;

			//保存CA签名
			if(NsrEnvironment.SaveCASign)
			{
				// A null password ends the save with false before ZenmetorData is assigned or any
				// file is written.
				string password = this.ParentSbxmBase.GetCAPassword();
				if(password == null) 
				{
					return false;
				}
				this.ZenmetorData = this.ParentSbxmBase.ZenmetorData = DkdjZENMETOR;
				// The unsigned object is serialized into the parent's ZenmetorStream before CASign
				// is attached, so that stream holds the data without the signature block.
				this.ParentSbxmBase.ZenmetorStream = new MemoryStream();
				StaticLib.Serial(DkdjZENMETOR,this.ParentSbxmBase.ZenmetorStream);
				DkdjZENMETOR.CASign = new CASign();
				DkdjZENMETOR.CASign.BDList = new CASignItem[] {this.GetCASignItem(password)};	
			}
			// This control and the parent hold the same object, including any signature that was
			// just attached.
			this.ZenmetorData = this.ParentSbxmBase.ZenmetorData = DkdjZENMETOR;

			try
			{
				// Saving always goes to the to-send folder under the fixed per-month name, so it
				// overwrites any earlier save for the same SBNY.
				StaticLib.Serial(DkdjZENMETOR, Path.Combine(NsrEnvironment.ToSendDirectory,this.sbFileName));
				this.Modified = false;
				StaticLib.PromptMsg("申报表保存成功！！\r\n税额："+ labelYSSE.Text +"元");
				return true;
			}
			catch(Exception err)
			{
				//记录错误日志
				StaticLib.WrtieErrorLog(err.ToString());
				// A failed write is logged and shown, Modified stays as it was, and the method
				// falls through to return false.
				StaticLib.ErrMsg("数据保存失败，原因：" + err.ToString());
			}
			return false;
		}
		#endregion

		#region Load申报表数据

		public override void LoadZenmetorData()
		{
			// ZenmetorControlLoaded stays false from here until LoadZenmetorControl sets it back to true.
			ZenmetorControlLoaded = false;

			//清空明细
			if(dataTableDJDK.Rows.Count > 0)
			{
				// Rows are removed from the last one back so the indexes that remain stay valid.
				for(int i = dataTableDJDK.Rows.Count - 1;i >= 0;i--)
				{
					dataTableDJDK.Rows.RemoveAt(i);
				}
			}

			//清空合计
			labelYSSE.Text = "";
			labelJSJE.Text =  "";
			labelJMSE.Text =  "";
			labelKSSL.Text = "";

			string zenmetorFileName = string.Empty;
			// Any folder other than Sent reads from the to-send directory.
			if(NsrEnvironment.CurFolder == FolderType.Sent)
			{
				// Once a sent declaration has been viewed, canAdd is never set back to true in
				// this class.
				canAdd = false;
				zenmetorFileName = Path.Combine(NsrEnvironment.SentDirectory, this.sbFileName);
				if(OnNoExistsHD != null) OnNoExistsHD(this,null);
			}
			else
				zenmetorFileName = Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);

			// A missing file clears both this control's data and the parent's, so a stale
			// declaration cannot be signed or summarized.
			if(!File.Exists(zenmetorFileName))
			{
				// The tax period and date labels keep whatever InitData or an earlier load put in
				// them, and the table and totals stay empty.
				linkLabel1.Visible = true;
				this.ZenmetorData = null;
				ParentSbxmBase.ZenmetorData = null;
			}
			else LoadZenmetorFile(zenmetorFileName);
			
		}

		/// <summary>
		/// labelJEDW sits at 920 and is 104 wide, so its right edge is 1024. labelSDFS auto-sizes
		/// to its text, so a 90-pixel-wide text puts its left edge at 934.
		/// </summary>
		public string SDFSMC
		{
			get{return sdfsmc;}
			set
			{
				sdfsmc = value;
				labelSDFS.Text = "三代类型：" + value;
				// labelSDFS is kept right-aligned with the amount-unit label whatever its text
				// length.
				labelSDFS.Left = labelJEDW.Right - labelSDFS.Width;
			}
		}

		/// <summary>
		/// Rows are appended to dataTableDJDK, not put in place of the existing ones.
		/// LoadZenmetorData clears the table before it calls this method, and any other caller has
		/// to do the same.
		/// </summary>
		public void LoadZenmetorFile(string zenmetorFileName)
		{
			// Both are cleared first, so a file with no rows leaves the declaration type empty
			// instead of keeping the previous file's type.
			SDFSDM = string.Empty;
			SDFSMC = string.Empty;
			// The parent gets the same result even when it is null, so the two always match after
			// a load.
			ZenmetorData = StaticLib.DeSerialize(zenmetorFileName ,typeof(Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj));
			Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj DkdjData = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj;
			ParentSbxmBase.ZenmetorData = DkdjData;
			if(DkdjData == null) return;
			// A bad or missing date in the head is ignored, and the labels keep their earlier
			// values.
			try
			{
				// The three dates are parsed before any label is set, so one bad date leaves all
				// three labels unchanged.
				DateTime sbrq = DateTime.ParseExact(DkdjData.Head.SBRQ,"yyyyMMdd",null);
				DateTime ssqs = DateTime.ParseExact(DkdjData.Head.SSQS,"yyyyMMdd",null);
				DateTime ssqz = DateTime.ParseExact(DkdjData.Head.SSQZ,"yyyyMMdd",null);

				labelSbrq.Text = sbrq.ToString("yyyy年MM月dd日");
				labelSbrq.Tag = sbrq.ToString("yyyyMMdd");
				labelSssj1.Text = ssqs.ToString("yyyy年MM月dd日");
				labelSssj1.Tag = ssqs.ToString("yyyyMMdd");
				labelSssj2.Text = ssqz.ToString("yyyy年MM月dd日");
				labelSssj2.Tag = ssqz.ToString("yyyyMMdd");
			}
			catch{}
			
			// A file with no Body leaves the link label's visibility and the totals as
			// LoadZenmetorData left them.
			if(DkdjData.Body != null)
			{
				if(DkdjData.Body.DataRows != null)
				{
					foreach(Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDkdjZspm itemZspm in DkdjData.Body.DataRows)
					{
						// Each row overwrites SDFS, so the last row decides the declaration type.
						// With no rows it stays empty.
						SDFSDM = itemZspm.SDFS;
						SDFSMC = itemZspm.SDFSMC;

						DataRow newRow = dataTableDJDK.NewRow();
						newRow["LSNSR"] = itemZspm.LSNSRMC;
						newRow["LSNSRDM"] = itemZspm.LSNSRDM;
						newRow["ZSXM"] = itemZspm.ZSXMMC;
						newRow["ZSXMDM"] = itemZspm.ZSXMDM;
						newRow["ZSPMDM"] = itemZspm.ZSPMDM;
						newRow["ZSPM"] = itemZspm.ZSPMMC;

						// These Parse calls are not inside the try block above, so a bad amount in
						// the file throws out of LoadZenmetorFile after the rows before it have been
						// added.
						newRow["JSJE"] = decimal.Parse(itemZspm.JSJE);
						newRow["KSSL"] = decimal.Parse(itemZspm.KSSL);

						newRow["JMSE"] = decimal.Parse(itemZspm.JMSE);
						newRow["YSYE"] = decimal.Parse(itemZspm.YZSE);
						newRow["XMBH"] = itemZspm.XMBH;
                        newRow["BABH"] = itemZspm.BABH;
						// SL is stored raw for saving, while SLSE shows it as a percentage: a
						// value above 1 is kept as is and a value of 1 or less is scaled by 100,
						// so 0.03 shows as 3 and 5 stays 5.
						decimal sl = decimal.Parse(itemZspm.SL);
						// SL is stored in the current culture's text form, so GetModify and Save
						// pass it on without reparsing.
						newRow["SL"] = sl.ToString();
						// A stored rate of exactly 1 counts as a fraction and shows as 100.
						if(sl > 1)
							newRow["SLSE"] = sl;
						else
							newRow["SLSE"] = sl * 100;
						dataTableDJDK.Rows.Add(newRow);
					}
				}

				if(dataTableDJDK.Rows.Count > 0)
					linkLabel1.Visible = false; 
				else 
					linkLabel1.Visible = true;
				// Totals are computed again from the rows. The saved DataXj values are only
				// checked to be present and are not shown.
				Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeDataXj typeDataXj = DkdjData.Body.DataXj;
				// When DataXj is missing, the totals stay blank even if rows were loaded.
				if(typeDataXj != null)
				{
					//计算合计栏
					this.CalculateSummary();
				}
			}
		}
		#endregion 

		#region 增加、删除、单行修改信息
		/// <summary>
		/// Resets the staging fields that Add and SetModify have just copied into a row. XMBH and
		/// BABH are not touched here.
		/// </summary>
		private void ClearUnit()
		{
			this.LSNSR = string.Empty;
			this.NSRDM = string.Empty;
			this.ZSXM = string.Empty;
			this.XMDM = string.Empty;
			this.ZSPM = string.Empty;
			this.PMDM = string.Empty;
			JSJE = new decimal(0); ;
			JMSE = new decimal(0); ;
			KSSL = new decimal(0); ;
			SLSE = new decimal(0); ;
			YSSE = new decimal(0);
			SL = String.Empty;
		}

		public void Add()
		{
			DataRow dataRow = dataTableDJDK.NewRow();
			// An empty LSNSR (no taxpayer staged) adds nothing: a row of DBNull fields would be saved
			// with empty amounts, which LoadZenmetorFile cannot read back.
			if(this.LSNSR != string.Empty)
			{
				dataRow["LSNSR"] = this.LSNSR;
				dataRow["LSNSRDM"] = this.NSRDM;
				dataRow["ZSXM"] = this.ZSXM;
				dataRow["ZSXMDM"] = this.XMDM;
				dataRow["ZSPMDM"] = this.PMDM;
				dataRow["ZSPM"] = this.ZSPM;
				dataRow["JSJE"] = this.JSJE;
				dataRow["KSSL"] = this.KSSL;
				dataRow["JMSE"] = this.JMSE;
				dataRow["SLSE"] = this.SLSE;
				dataRow["YSYE"] = this.YSSE;
				dataRow["SL"] = this.SL;
                dataRow["XMBH"] = this.XMBH;
                dataRow["BABH"] = this.BABH;
			}
			else return;
			dataTableDJDK.Rows.Add(dataRow);
			if(linkLabel1.Visible) linkLabel1.Visible = false;
			// The entry fields are cleared after each add so the next entry starts from zero.
			ClearUnit();
			CalculateSummary();
			this.Modified = true;
			// Any change to the rows hides the signature, because it no longer matches the data.
			this.HideCA();
			this.DisableCALabel();
		}

		public void Delete()
		{
			// rowNumber starts at -1 until a row is clicked. An index before the first row or past
			// the end shows the "select first" message.
			if(dataTableDJDK.Rows.Count > 0 && rowNumber >= 0 && rowNumber <= dataTableDJDK.Rows.Count - 1)
			{
				if(MessageBox.Show(this,"确定要删除选中的记录吗?","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
				{
					// RemoveAt removes the row from the collection at once, so the rows after it
					// move up by one index. rowNumber keeps its old value and may then point at
					// the next row or past the end.
					dataTableDJDK.Rows.RemoveAt(rowNumber);
					CalculateSummary();
					this.Modified = true;
					this.HideCA();
					this.DisableCALabel();
					MessageBox.Show(this," 删除成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					if(dataTableDJDK.Rows.Count == 0)linkLabel1.Visible = true;
				}
			}
			else if(dataTableDJDK.Rows.Count == 0) 
			{
				MessageBox.Show(this,"无可删除数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(this,"请先选择要删除的数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}	

		/// <summary>
		/// No range check is done here. A rowNumber of -1 or one past the end makes the row indexer
		/// throw before any field is written.
		/// </summary>
		public void SetModify()
		{
			// rowNumber must point to an existing row.
			dataTableDJDK.Rows[rowNumber]["LSNSR"] = this.LSNSR;
			dataTableDJDK.Rows[rowNumber]["LSNSRDM"] = this.NSRDM;
			dataTableDJDK.Rows[rowNumber]["ZSXM"] = this.ZSXM;
			dataTableDJDK.Rows[rowNumber]["ZSXMDM"] = this.XMDM;
			dataTableDJDK.Rows[rowNumber]["ZSPMDM"] = this.PMDM;
			dataTableDJDK.Rows[rowNumber]["JSJE"] = this.JSJE;
			dataTableDJDK.Rows[rowNumber]["KSSL"] = this.KSSL;
			dataTableDJDK.Rows[rowNumber]["JMSE"] = this.JMSE;
			dataTableDJDK.Rows[rowNumber]["SLSE"] = this.SLSE;
			dataTableDJDK.Rows[rowNumber]["YSYE"] = this.YSSE;
			dataTableDJDK.Rows[rowNumber]["SL"] = this.SL;
			dataTableDJDK.Rows[rowNumber]["ZSPM"] = this.ZSPM;
			dataTableDJDK.Rows[rowNumber]["XMBH"] = this.XMBH;
            dataTableDJDK.Rows[rowNumber]["BABH"] = this.BABH;
			ClearUnit();
			CalculateSummary();
			// Repaints the grid after the cells change.
			dataGrid1.Invalidate();
			this.Modified = true;
			this.HideCA();
			this.DisableCALabel();
		}
		#endregion

		#region 增加修改公共窗口

		/// <summary>
		/// The reverse of SetModify: it fills every staging field from the row at rowNumber. The
		/// host can then open its entry window with the row's current values.
		/// </summary>
		public bool GetModify()
		{
			// Any parse failure makes this return false, and the fields may then hold only part of
			// the row.
			if(rowNumber < 0) return false;
			try
			{
				this.LSNSR = dataTableDJDK.Rows[rowNumber]["LSNSR"].ToString();
				this.NSRDM = dataTableDJDK.Rows[rowNumber]["LSNSRDM"].ToString();
				this.ZSXM = dataTableDJDK.Rows[rowNumber]["ZSXM"].ToString();
				this.XMDM = dataTableDJDK.Rows[rowNumber]["ZSXMDM"].ToString();
				this.PMDM = dataTableDJDK.Rows[rowNumber]["ZSPMDM"].ToString();
				// Values are read back through ToString and the current culture. This round-trip
				// works because the same culture wrote them.
				this.JSJE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["JSJE"].ToString());
				this.KSSL = decimal.Parse(dataTableDJDK.Rows[rowNumber]["KSSL"].ToString());
				this.JMSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["JMSE"].ToString());
				// SLSE is read back as the displayed percentage, not the raw rate. A row loaded
				// with SL 0.03 has SLSE 3.00, and that is the value the field receives.
				this.SLSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["SLSE"].ToString());
				this.SL = dataTableDJDK.Rows[rowNumber]["SL"].ToString();
				this.YSSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["YSYE"].ToString());
				this.ZSPM = dataTableDJDK.Rows[rowNumber]["ZSPM"].ToString();
				this.XMBH = dataTableDJDK.Rows[rowNumber]["XMBH"].ToString();
				this.BABH = dataTableDJDK.Rows[rowNumber]["BABH"].ToString();
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion 增加修改公共窗口

		#region 页面显示公共处理
		/// <summary>
		/// 是否是新建申报表文件
		/// </summary>
		public bool NewZenmetor
		{
			get
			{
				// This is true only in the to-send folder when this month's file does not exist
				// yet.
				return NsrEnvironment.CurFolder == FolderType.ToSend && !File.Exists(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			}
		}

		/// <summary>
		/// 改变申报表色调及加载数据
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// The base class runs first, then the head labels and totals are recoloured. The grid
			// text is black in the to-send folder and uses the inactive colour elsewhere.
			base.LoadZenmetorControl();
			this.BackColor = SbxmBase.ZenmetorBackColor;
			this.labelNsrsbh.ForeColor = SbxmBase.TitleForColor;
			this.labelSssj1.ForeColor = SbxmBase.TitleForColor;
			this.labelSssj2.ForeColor = SbxmBase.TitleForColor;
			this.labelSbrq.ForeColor = SbxmBase.TitleForColor;

			this.dataGridTableStyle1.BackColor = Color.White;
			
			this.labelYSSE.BackColor = label4.BackColor;
			this.labelKSSL.BackColor = label4.BackColor;
			this.labelJSJE.BackColor = label4.BackColor;
			this.labelJMSE.BackColor = label4.BackColor;
			this.label6.BackColor = label4.BackColor;
			this.labelYSSE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
			this.labelKSSL.ForeColor = SbxmBase.InActiveTextBoxBackColor;
			this.labelJSJE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
			this.labelJMSE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
			this.dataGridTableStyle1.ForeColor = NsrEnvironment.CurFolder == FolderType.ToSend ? Color.Black : SbxmBase.InActiveTextBoxBackColor;
			ZenmetorControlLoaded = true;
		}

		private void UserControNewlDkdj_Resize(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Only direct children of panelContent whose names start with "label" get the background
		/// colour, which here are the two CA signature labels. The head and foot labels sit inside
		/// panels and linkLabel1's name does not match, so they are left as they are.
		/// </summary>
		private void UserControNewlDkdj_Load(object sender, EventArgs e)
		{
			if(imgGround != null) this.BackgroundImage = imgGround;
			this.panelContent.BackColor = this.colorGround;
			for(int i = 0; i < this.panelContent.Controls.Count; i++)
			{
				if(panelContent.Controls[i].Name.ToString().StartsWith("label"))
					panelContent.Controls[i].BackColor = this.colorGround;
			}
			// AllowNew is turned off so the grid cannot add blank rows. New rows come only through
			// Add and LoadZenmetorFile.
			dataTableDJDK.DefaultView.AllowNew = false;
		}

		/// <summary>
		/// Sets the head from the environment for a new declaration. Save reads only the Tag values
		/// of the two period labels, so these must be set before saving a declaration that was not
		/// loaded from a file.
		/// </summary>
		public void InitData()
		{
			//1017  因为税务人员编辑申报的数据去向后，税局端再做修正上税，故就不应该再使用原有的缓存中的税总字典HD数据。
			DJ_SDSZPM = null;
			// Resetting DJ_SDSZPM makes the next read load the dictionary file from disk again.
			labelNsrsbh.Text = NsrBasicInfor.Nsrsbh;
			//税款所属期起
			System.DateTime dt = NsrEnvironment.SBNY;
			// Both period bounds cover the whole month before SBNY. For an SBNY of 2024-03-15,
			// AddDays(1 - 15) gives 2024-03-01 and AddMonths(-1) gives 2024-02-01.
			System.DateTime day = dt.AddDays(1 - dt.Day).AddMonths(-1);
			// Stepping back by the day of the month lands on the last day of the previous month:
			// 2024-03-15 minus 15 days is 2024-02-29, so leap years come out right.
			System.DateTime edDay = dt.AddDays(-1 * dt.Day);
			labelSssj1.Text = day.ToString("yyyy年MM月dd日");
			labelSssj1.Tag = day.ToString("yyyyMMdd");
			//税款所属期止
			labelSssj2.Text = edDay.ToString("yyyy年MM月dd日");
			labelSssj2.Tag = edDay.ToString("yyyyMMdd");
			// The declaration date shown is the environment's current date. Save takes SBRQ from
			// CurDate directly, not from this label.
			labelSbrq.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			labelSbrq.Tag = NsrEnvironment.CurDate.ToString("yyyyMMdd");
		}
		
		/// <summary>
		/// Called after every Add, Delete, SetModify and file load. For two rows with YSYE 100.50
		/// and 200, labelYSSE shows "300.50", because decimal sums keep the larger scale.
		/// </summary>
		private void CalculateSummary()
		{
			//对部分栏进行求和运算
			if(dataTableDJDK.Rows.Count > 0)
			{
				// Compute skips DBNull. The result can be DBNull when every value in the column is
				// null, and it then shows as empty text.
				labelYSSE.Text = dataTableDJDK.Compute("SUM(YSYE)",null).ToString();
				labelJMSE.Text = dataTableDJDK.Compute("SUM(JMSE)",null).ToString();
				labelJSJE.Text = dataTableDJDK.Compute("SUM(JSJE)",null).ToString();
				labelKSSL.Text = dataTableDJDK.Compute("SUM(KSSL)",null).ToString();
			}
			else
			{
				labelJSJE.Text =  null;
				labelYSSE.Text = null;
				labelJMSE.Text =  null;
				labelKSSL.Text = null;
			}
		}

		#endregion
		#region 双击对应行具体业务信息的添加与修改
		private void dataGrid1_MouseUp(object sender, MouseEventArgs e)
		{
			Point clickPoint = new Point(e.X,e.Y); 
			DataGrid.HitTestInfo hitTestInfo = dataGrid1.HitTest(clickPoint);
			if(hitTestInfo.Type == DataGrid.HitTestType.Cell)
			{
				// The grid's row index can be used as the table index because sorting is off on
				// both the grid and its style, and Load turns AllowNew off. The view therefore
				// lists the rows in table order with no extra new row.
				rowNumber = hitTestInfo.Row;
				dataGrid1.Select(hitTestInfo.Row);
				dataGrid1.SelectionBackColor = Color.Blue;//当前行选中时颜色的设置
				// A second mouse-up at exactly the same pixel counts as a double click and starts
				// an edit. Any other click only records where it happened.
				if(pX == e.X && pY == e.Y)
				{
					if(OnModify != null)  OnModify(this,null);
				}
				else
				{
					pY = e.Y;
					pX =e.X;
				}
			}
		}
		#endregion
		#region 单击行状态改变
		/// <summary>
		/// Keyboard moves and programmatic cell changes update rowNumber here. Mouse clicks on
		/// cells update it in dataGrid1_MouseUp as well.
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object sender, EventArgs e)
		{
			// CurrentCell is used as-is, so this assumes the grid has at least one row when the
			// event fires.
			dataGrid1.Select(dataGrid1.CurrentCell.RowNumber);
			dataGrid1.SelectionBackColor = Color.Blue;//当前行选中时颜色的设置
			rowNumber = dataGrid1.CurrentCell.RowNumber;
		}
		#endregion

		#region 查看时不可编辑设置
		/// <summary>
		/// Disabling affects the grid, the labels and the link directly inside panelContent.
		/// panelHead and panelFoot are panels and are not matched, so the labels inside them stay
		/// enabled and are only recoloured.
		/// </summary>
		public void SetDisabledMode(bool disabled)
		{
			if(disabled)
			{
				this.panelContent.BackColor = this.colorGround;
				foreach(Control control in panelContent.Controls)
				{
					if(control is System.Windows.Forms.DataGrid || control is System.Windows.Forms.Label || control is System.Windows.Forms.LinkLabel)
					{
						control.Enabled = !disabled;
						control.ForeColor = SbxmBase.InActiveTextBoxBackColor;
					}
				}

				foreach(Control control in panelHead.Controls)
				{
					if(control is System.Windows.Forms.Label)
					{
						control.BackColor = panelContent.BackColor;
						control.BackColor = panelContent.BackColor;
					}
				}
				foreach(Control control in panelFoot.Controls)
				{
					if(control is System.Windows.Forms.Label)
					{
						control.BackColor = panelContent.BackColor;
						control.ForeColor = SbxmBase.TitleForColor;
					}
				}

			}
			else 
			{
				foreach(Control control in panelContent.Controls)
				{
					if(control is System.Windows.Forms.DataGrid || control is System.Windows.Forms.Label|| control is System.Windows.Forms.LinkLabel)
						control.Enabled = !disabled;
				}
				foreach(Control control in panelHead.Controls)
				{
					if(control is System.Windows.Forms.Label)
					{
						control.BackColor = panelContent.BackColor;
						control.ForeColor = SbxmBase.TitleForColor;
					}
				}
				foreach(Control control in panelFoot.Controls)
				{
					if(control is System.Windows.Forms.Label)
					{
						control.BackColor = panelContent.BackColor;
						control.ForeColor = SbxmBase.TitleForColor;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Unlike F4, the link raises OnAdd with no check of the folder or of HD data. In the Sent
		/// folder this depends on the link being hidden, which happens when the loaded file has
		/// rows.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if(OnAdd != null) OnAdd(this,null);
		}


		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F4 and Delete are handled only in the to-send folder when HD data exists. Otherwise
			// the keys go to the base handling.
			if(keyData == Keys.F4 && NsrEnvironment.CurFolder == FolderType.ToSend && ExistHD)
			{
				if(OnAdd != null) OnAdd(this,null);
				return true;
			}
			if(keyData == Keys.Delete && NsrEnvironment.CurFolder == FolderType.ToSend && ExistHD)
			{
				Delete();
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// With the columns as built, label4 is 110+80+150+2 = 342 wide, the same as its designed
		/// width. The six summed widths come to 342+80+80+90+90+124 = 806. That is less than the
		/// grid's 1107, so the foot panel takes the grid's width.
		/// </summary>
		private void dataGridTextBoxColumn_WidthChanged(object sender, EventArgs e)
		{
			//改变对应栏位
			label4.Location = new Point(0,0);
			// The 2 pixels cover the borders of the three merged text columns, so the "合计" cell
			// lines up with the grid.
			label4.Width = dataGridTextBoxColumn1.Width + dataGridTextBoxColumn2.Width + dataGridTextBoxColumn3.Width + 2;
			labelJSJE.Width = dataGridTextBoxColumn4.Width;
			labelKSSL.Width = dataGridTextBoxColumn5.Width;
			label6.Width = dataGridTextBoxColumn6.Width;
			labelJMSE.Width = dataGridTextBoxColumn7.Width;
			labelYSSE.Width = dataGridTextBoxColumn8.Width;
			label5.Width = dataGridTextBoxColumn9.Width;
			label7.Width = dataGridTextBoxColumn10.Width;

			// The two trailing labels are left out of this width sum. The foot panel is never
			// narrower than the grid.
			int dw = label4.Width + labelJSJE.Width + labelKSSL.Width + label6.Width + labelJMSE.Width + labelYSSE.Width;
			if(dw < dataGrid1.Width)
				panelFoot.Width = dataGrid1.Width;
			else
				panelFoot.Width = dw;

			// Each foot label starts where the one before it ends, matching the grid's column
			// order from JSJE through BABH.
			labelJSJE.Location = new Point(label4.Location.X + label4.Width,labelJSJE.Location.Y);
			labelKSSL.Location = new Point(labelJSJE.Location.X + labelJSJE.Width,labelKSSL.Location.Y);
			label6.Location = new Point(labelKSSL.Location.X + labelKSSL.Width,label6.Location.Y);
			labelJMSE.Location = new Point(label6.Location.X + label6.Width,labelJMSE.Location.Y);
			labelYSSE.Location = new Point(labelJMSE.Location.X + labelJMSE.Width,labelYSSE.Location.Y);
			label5.Location = new Point(labelYSSE.Location.X + labelYSSE.Width,labelYSSE.Location.Y);
			label7.Location = new Point(label5.Location.X + label5.Width, label5.Location.Y);
		}

		#region 实现抽象属性_CALocation
		public override Point CALocation
		{
			get { return new Point(10,20);}
		}
		#endregion

		#region 实现抽象属性_CALabel

		/// <summary>
		/// The bordered label under the totals serves as the signature label for the base class.
		/// </summary>
		protected override Label caLabel
		{
			get{return labelCASignContent;}
		}

		#endregion

		#region 实现抽象属性_XSLKey
		/// <summary>
		/// The same code as BDDM.
		/// </summary>
		protected override string XSLKey
		{
			get{return "SB013";}
		}
		#endregion

		#region 实现抽象属性_ZenmetorCASignItem
		protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
		{
			get 
			{
				// This returns the first signature entry, or null when the data is not a Dkdj or
				// has no entries.
				if(this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).CASign != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).CASign.BDList != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).CASign.BDList.Length > 0)
					return (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj).CASign.BDList[0];
				else
					return null;
			}
		}
		#endregion

		#region 实现抽象属性_CARefreshControl
		protected override Control caRefreshControl
		{
			get{return this.labelSssj2;}
		}
		#endregion

		/// <summary>
		/// The return code goes into the summary, the saved head and the page setup key. sbFileName
		/// spells "SB013" itself and does not read this field.
		/// </summary>
		public static string BDDM = "SB013";
		public static string BDDM_MC = "上海市代扣代缴税费申报表";
		public static string SBBLX = "0";
		public static string DMSBZspm = "*DM1_SB_ZSPM*";
		public static string LszsFileNamePattern = "*SB_LSZS*";
		/// <summary>
		/// Empty unless set from outside. It is copied as-is into the saved head and the summary.
		/// </summary>
		public static string ZSXMDM = "";

		public static string ZSXMDM_MC ="" ;

	}
}
