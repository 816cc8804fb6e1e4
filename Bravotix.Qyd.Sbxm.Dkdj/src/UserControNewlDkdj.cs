/*
 * Shows a withholding tax return as a read-only grid over one DataTable (TableDJDK), keeps column
 * totals in footer labels, writes and reads the rows as an XML file, and prints the grid with a
 * header and footer through DevExpress. The host fills the Environment and NsrBasicInfor
 * properties, then calls InitData to set the period labels, their Tags and the file name, and
 * after that LoadZenmetorData. Row edits go through the public staging fields: the host fills them
 * and calls Add, or calls GetModify to copy the selected row out and SetModify to write it back.
 * The selected row is kept in rowNumber, which mouse clicks and cell changes update. Key presses
 * and clicks are passed to the host as the OnAdd, OnDelete, OnModify and OnNoExistsHD events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Sbxm;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using ZenmetorDkdj = Bravotix.Qyd.Data.Zenmetor.Dkdj;
using Hd = Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.UIControl;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Print;
namespace Bravotix.Qyd.Sbxm.Dkdj
{
  /// <summary>
  /// Every row lives in dataTableDJDK, and the grid, the footer totals, Save and the print link all
  /// read from that table. The public staging fields above are the only way rows enter or change
  /// apart from loading a file.
  /// </summary>
  public class UserControNewlDkdj : System.Windows.Forms.UserControl
	{
		#region 静态变量
		/// <summary>
		/// 表单代码
		/// </summary>
        public static string BDDM = "SB013";
        /// <summary>
        /// Written into the saved head as SBBMC and into SbxmAbstract as Sbbmc.
        /// </summary>
        public static string BDDM_MC = "上海市代扣代缴税费申报表";
        /// <summary>
        /// Written into the saved head as SBBLX and into SbxmAbstract as Sbblx.
        /// </summary>
        public static string SBBLX = "0";
        public static string DMSBZspm = "*DM_SB_ZSPM*";
        /// <summary>
        /// Search pattern passed to Directory.GetFiles in ExistsHD. It is applied inside
        /// Environment.HedsjDirectory only, not in subfolders.
        /// </summary>
        public static string LszsFileNamePattern = "*SB_LSZS*";
        /// <summary>
        /// ZSXMDM and ZSXMDM_MC go into the head and the abstract as they are. Because they are
        /// static, a value set for one instance is seen by every instance.
        /// </summary>
        public static string ZSXMDM = "";
        public static string ZSXMDM_MC = "";
		#endregion

        #region "内部变量定义"
        /// <summary>
        /// 临时纳税人
        /// </summary>
        public string LSNSR = string.Empty;
        /// <summary>
        /// 纳税人代码
        /// </summary>
        public string NSRDM = string.Empty;
        /// <summary>
        /// 征收项目
        /// </summary>
        public string ZSXM = string.Empty;
        /// <summary>
        /// 项目代码
        /// </summary>
        public string XMDM = string.Empty;
        /// <summary>
        /// 征收品目
        /// </summary>
        public string ZSPM = string.Empty;
        /// <summary>
        /// 品目代码
        /// </summary>
        public string PMDM = string.Empty;
        /// <summary>
        /// 计税金额
        /// </summary>
        public decimal JSJE = 0;
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal JMSE = 0;
        /// <summary>
        /// 课税数量
        /// </summary>
        public decimal KSSL = 0;
        /// <summary>
        /// 税率（税额）
        /// </summary>
        public decimal SLSE = 0;
        /// <summary>
        /// 应收税额
        /// </summary>
        public decimal YSSE = 0;
        /// <summary>
        /// 税率
        /// </summary>
        public string SL = string.Empty;
        /// <summary>
        /// 设置当前行
        /// </summary>
        private int rowNumber = -1;
        /// <summary>
        /// Supplies the taxpayer id shown in the header, the name and id in the head and abstract,
        /// and the bank, address and type fields in the body head. It must be replaced through
        /// NsrBasicInfor before InitData, because InitData builds the file name from Nsrsbh.
        /// </summary>
        private NsrBasicInfor NsrBasicInfo = new NsrBasicInfor();
        /// <summary>
        /// Source of SBNY, CurDate, CurFolder and the account, assessment, to-send and sent
        /// directories. The Environment property gets and sets this same object.
        /// </summary>
        private NsrEnvironment curEnv = new NsrEnvironment();
        /// <summary>
        /// Set only by InitData. Save and LoadZenmetorData combine it with a directory, so it stays
        /// null until InitData has run.
        /// </summary>
        private string sbFileName;
        private Bravotix.Qyd.Data.Hd.DM_SB_ZSPM dmZspms;
        /// <summary>
        /// Cached after the first Print or PrintPreview and passed back to SetScroll on later runs.
        /// </summary>
        private System.Windows.Forms.ScrollEventArgs se;
        SbxmAbstract sbxmAbs = new SbxmAbstract();
        /// <summary>
        /// Shared by Print and PrintPreview. InitializeComponentComplete gives it A4 landscape
        /// defaults, and ZenmetorPageSetup then changes it by ref before each run.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem = new PrintingSystem();
        /// <summary>
        ///  申报表数据保存成功标志，
        ///  在已保存且发送成功后，界面无法修改数据
        /// </summary>
        public bool Saved = true;
        /// <summary>
        /// 数据变更标志
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// pX and pY hold the last mouse-up point inside a grid cell; dataGrid1_MouseUp compares
        /// the next mouse-up against them.
        /// </summary>
        private int pX = 0;
        private int pY = 0;
        /// <summary>
        /// Read by both KeyUp handlers before they raise OnAdd for F4. The link label click does
        /// not check it.
        /// </summary>
        private bool canAdd = true;
        #endregion

        #region "事件"
        /// <summary>
        /// 不存在核定税吉
        /// </summary>
        public event System.EventHandler OnNoExistsHD;
        /// <summary>
        /// Raised when Delete is released on the grid. The control removes nothing itself; the host
        /// decides whether to call Delete.
        /// </summary>
        public event System.EventHandler OnDelete;
        /// <summary>
        /// Raised by the link label click and by F4 while canAdd is true. It only tells the host to
        /// start an add.
        /// </summary>
        public event System.EventHandler OnAdd;
        /// <summary>
        /// Raised from dataGrid1_MouseUp when the mouse is released twice at the same point in a
        /// cell.
        /// </summary>
        public event System.EventHandler OnModify;
        #endregion

        #region 窗体设计变量声明
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.StatusBar StatusBarPrompt;
        public string SentSbxmNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelNsrsbh;
        private System.Windows.Forms.Label labelSssj1;
        private System.Windows.Forms.Label labelSssj2;
        private System.Windows.Forms.Label labelSbrq;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// imgGround and colGround are applied in the Load handler. colGround is also used again by
        /// SetDisabledMode.
        /// </summary>
        private System.Drawing.Image imgGround;
        private System.Drawing.Color colGround;
        private ClassDataGrid dataGrid1;
        /// <summary>
        /// The table's column named YSYE holds the amount due, while the matching staging field is
        /// named YSSE. Code that addresses columns by name must use YSYE.
        /// </summary>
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
        /// <summary>
        /// The eight grid column styles are created in InitializeComponentComplete, not in
        /// InitializeComponent. Their widths drive the footer layout and the printed width.
        /// </summary>
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn1;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn2;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn3;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn4;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn5;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn6;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn7;
        public DataGridFormattableTextBoxColumn dataGridTextBoxColumn8;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The footer labels show the column sums written by CalculateSummary. Save copies their
        /// text into the saved totals, and labelYSSE also becomes head.SE.
        /// </summary>
        private System.Windows.Forms.Label labelJSJE;
        private System.Windows.Forms.Label labelKSSL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelJMSE;
        private System.Windows.Forms.Label labelYSSE;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        /// <summary>
        /// panelHead and panelFoot are on screen and are also handed to the print link as the page
        /// header and footer.
        /// </summary>
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Panel panelFoot;
        /// <summary>
        /// Visible only while the table has no rows. Add, Delete and LoadZenmetorData toggle it.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        #endregion
        #region 窗体设计
        #region 构造函数及主函数
        public UserControNewlDkdj()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Must run after InitializeComponent, because it adds the column styles to
            // dataGridTableStyle1, which InitializeComponent creates.
            InitializeComponentComplete();
            // This handler covers F4 when the key reaches the control itself; the grid has its own
            // KeyUp handler for when it has the focus.
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(UserControNewlDkdj_KeyUp);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose call, not when the
			// finalizer runs.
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
		#region 窗体初始化程序
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelNsrsbh = new System.Windows.Forms.Label();
            this.labelSssj1 = new System.Windows.Forms.Label();
            this.labelSssj2 = new System.Windows.Forms.Label();
            this.labelSbrq = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.dataGrid1 = new Bravotix.Qyd.Sbxm.ClassDataGrid();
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
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.panelHead = new System.Windows.Forms.Panel();
            this.panelFoot = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.labelJMSE = new System.Windows.Forms.Label();
            this.labelJSJE = new System.Windows.Forms.Label();
            this.labelKSSL = new System.Windows.Forms.Label();
            this.labelYSSE = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDJDK)).BeginInit();
            this.panelHead.SuspendLayout();
            this.panelFoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(680, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 17);
            this.label15.TabIndex = 1566;
            this.label15.Text = "金额单位：元";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(24, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 18);
            this.label14.TabIndex = 1564;
            this.label14.Text = "纳税人识别号：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(24, 53);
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
            // labelNsrsbh
            // 
            this.labelNsrsbh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNsrsbh.Location = new System.Drawing.Point(117, 81);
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
            this.labelSbrq.Location = new System.Drawing.Point(474, 69);
            this.labelSbrq.Name = "labelSbrq";
            this.labelSbrq.Size = new System.Drawing.Size(93, 18);
            this.labelSbrq.TabIndex = 2074;
            this.labelSbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.dataGrid1);
            this.panel1.Controls.Add(this.panelHead);
            this.panel1.Controls.Add(this.panelFoot);
            this.panel1.Location = new System.Drawing.Point(10, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 498);
            this.panel1.TabIndex = 2075;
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
            this.dataGrid1.Size = new System.Drawing.Size(808, 328);
            this.dataGrid1.TabIndex = 2075;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dataGrid1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGrid1_KeyUp);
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
            this.dataColumn12});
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
            this.panelHead.Controls.Add(this.label1);
            this.panelHead.Controls.Add(this.label2);
            this.panelHead.Controls.Add(this.label3);
            this.panelHead.Controls.Add(this.label13);
            this.panelHead.Controls.Add(this.label14);
            this.panelHead.Controls.Add(this.label15);
            this.panelHead.Controls.Add(this.labelSssj1);
            this.panelHead.Controls.Add(this.labelSssj2);
            this.panelHead.Controls.Add(this.labelNsrsbh);
            this.panelHead.Controls.Add(this.labelSbrq);
            this.panelHead.Location = new System.Drawing.Point(8, 8);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(800, 104);
            this.panelHead.TabIndex = 2082;
            // 
            // panelFoot
            // 
            this.panelFoot.Controls.Add(this.label4);
            this.panelFoot.Controls.Add(this.labelJMSE);
            this.panelFoot.Controls.Add(this.labelJSJE);
            this.panelFoot.Controls.Add(this.labelKSSL);
            this.panelFoot.Controls.Add(this.labelYSSE);
            this.panelFoot.Controls.Add(this.label6);
            this.panelFoot.Location = new System.Drawing.Point(5, 448);
            this.panelFoot.Name = "panelFoot";
            this.panelFoot.Size = new System.Drawing.Size(816, 40);
            this.panelFoot.TabIndex = 2083;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(0, 0);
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
            this.labelJMSE.Location = new System.Drawing.Point(592, 0);
            this.labelJMSE.Name = "labelJMSE";
            this.labelJMSE.Size = new System.Drawing.Size(90, 24);
            this.labelJMSE.TabIndex = 2080;
            this.labelJMSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJSJE
            // 
            this.labelJSJE.BackColor = System.Drawing.SystemColors.Info;
            this.labelJSJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelJSJE.Location = new System.Drawing.Point(342, 0);
            this.labelJSJE.Name = "labelJSJE";
            this.labelJSJE.Size = new System.Drawing.Size(80, 24);
            this.labelJSJE.TabIndex = 2077;
            this.labelJSJE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelKSSL
            // 
            this.labelKSSL.BackColor = System.Drawing.SystemColors.Info;
            this.labelKSSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKSSL.Location = new System.Drawing.Point(422, 0);
            this.labelKSSL.Name = "labelKSSL";
            this.labelKSSL.Size = new System.Drawing.Size(80, 24);
            this.labelKSSL.TabIndex = 2078;
            this.labelKSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelYSSE
            // 
            this.labelYSSE.BackColor = System.Drawing.SystemColors.Info;
            this.labelYSSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelYSSE.Location = new System.Drawing.Point(682, 0);
            this.labelYSSE.Name = "labelYSSE";
            this.labelYSSE.Size = new System.Drawing.Size(126, 24);
            this.labelYSSE.TabIndex = 2081;
            this.labelYSSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(502, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 24);
            this.label6.TabIndex = 2079;
            this.label6.Text = "----";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // UserControNewlDkdj
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControNewlDkdj";
            this.Size = new System.Drawing.Size(846, 519);
            this.Resize += new System.EventHandler(this.UserControNewlDkdj_Resize);
            this.Load += new System.EventHandler(this.UserControNewlDkdj_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDJDK)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelFoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
        /// <summary>
        /// The steps run in this order: switch the footer to its print layout, apply the saved page
        /// setup for BDDM, size the head and foot to the grid, scroll the grid, print, then restore
        /// the footer. With the default column widths, wids is 110+80+150+80+80+90+90+124 = 804, so
        /// the head becomes 806 and the foot 804.
        /// </summary>
        public void Print()
        {
            // Footer width and label alignment are changed for the printout and put back at the
            // end; if printing throws they stay changed.
            int wid = panelFoot.Width;
            // 123 versus the on-screen 126 is the printed width of the total cell.
            labelYSSE.Width = 123;
            // The totals are centred for the printout and set back to right-aligned after
            // printing.
            labelYSSE.TextAlign = ContentAlignment.MiddleCenter;
            labelKSSL.TextAlign = ContentAlignment.MiddleCenter;
            labelJSJE.TextAlign = ContentAlignment.MiddleCenter;
            labelJMSE.TextAlign = ContentAlignment.MiddleCenter;
            string path = curEnv.AccountDirectory;
            // The page setup is keyed by the form code and the account directory, so every account
            // keeps its own settings for this form.
            FormZenmetorPageSetup pgSet = new FormZenmetorPageSetup(BDDM, path);
            pgSet.ZenmetorPageSetup(ref printingSystem);
            int wids = 0;
            for (int i = 0; i < dataGridTableStyle1.GridColumnStyles.Count; i++)
                wids += dataGridTableStyle1.GridColumnStyles[i].Width;
            // The head and foot are sized to the sum of the column widths so they line up with the
            // printed grid; the head takes 2 extra pixels.
            panelHead.Width = wids + 2;
            panelFoot.Width = wids;
            // The link prints dataGrid1 through the shared printingSystem, with panelHead and
            // panelFoot repeated as page header and footer.
            DataGridLink link = new DataGridLink(printingSystem, dataGrid1);
            link.HeadContainer = panelHead; link.FootContainer = panelFoot;
            // The first print scrolls the grid to the top; later ones reuse the same scroll
            // arguments.
            if (se != null)
                dataGrid1.SetScroll(null, se);
            else
            {
                se = new ScrollEventArgs(ScrollEventType.First, 0);
                dataGrid1.SetScroll(dataGrid1, se);
            }
            link.Print();
            // Only the footer width is saved and put back; panelHead keeps the width wids + 2
            // after printing.
            panelFoot.Width = wid;
            // The restore uses the fixed designer width 126, not the current width of column 8.
            labelYSSE.Width = 126;
            labelYSSE.TextAlign = ContentAlignment.MiddleRight;
            labelKSSL.TextAlign = ContentAlignment.MiddleRight;
            labelJSJE.TextAlign = ContentAlignment.MiddleRight;
            labelJMSE.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Opens the page setup dialog with the same form code and account directory that Print and
        /// PrintPreview pass to FormZenmetorPageSetup.
        /// </summary>
        public void PrintSetup()
        {
            string path = curEnv.AccountDirectory;
            FormZenmetorPageSetup pgSet = new FormZenmetorPageSetup(BDDM, path);
            pgSet.ShowDialog();
        }

        /// <summary>
        /// Same steps as Print, with the page centred and shown in a preview owned by this control.
        /// </summary>
        public void PrintPreview()
        {
            //在每页上按照选择的大小重新显示表头及纳税人基本资料
            string path = curEnv.AccountDirectory;
            int wid = panelFoot.Width;
            labelYSSE.Width = 123;
            labelYSSE.TextAlign = ContentAlignment.MiddleCenter;
            labelKSSL.TextAlign = ContentAlignment.MiddleCenter;
            labelJSJE.TextAlign = ContentAlignment.MiddleCenter;
            labelJMSE.TextAlign = ContentAlignment.MiddleCenter;
            FormZenmetorPageSetup pgSet = new FormZenmetorPageSetup(BDDM, path);
            pgSet.ZenmetorPageSetup(ref printingSystem);
            int wids = 0;
            for (int i = 0; i < dataGridTableStyle1.GridColumnStyles.Count; i++)
                wids += dataGridTableStyle1.GridColumnStyles[i].Width;
            panelHead.Width = wids+2;
            panelFoot.Width = wids;
            DataGridLink link = new DataGridLink(printingSystem,dataGrid1);
            // Centring is set only for the preview; Print leaves CenterPage at its default.
            link.CenterPage = true;
            link.HeadContainer = panelHead; link.FootContainer = panelFoot;
            if (se !=null)
                dataGrid1.SetScroll(null, se);
            else
            {
                se = new ScrollEventArgs(ScrollEventType.First, 0);
                dataGrid1.SetScroll(dataGrid1, se);
            }
            // Passing this as the owner ties the preview window to this control.
            link.PrintPreview(this);
            panelFoot.Width = wid;
            labelYSSE.Width = 126;
            labelYSSE.TextAlign = ContentAlignment.MiddleRight;
            labelKSSL.TextAlign = ContentAlignment.MiddleRight;
            labelJSJE.TextAlign = ContentAlignment.MiddleRight;
            labelJMSE.TextAlign = ContentAlignment.MiddleRight;
        }

        #region 对外公开的属性
        /// <summary>
        /// 环境变量
        /// </summary>
        [DescriptionAttribute("环境参数")]
        public Bravotix.Qyd.Data.NsrEnvironment Environment
        {
            // The cast adds nothing, because value already has the NsrEnvironment type. Setting
            // the property replaces curEnv, which LoadComplete reads directly.
            set { curEnv = (NsrEnvironment)value; }
            get { return curEnv; }
        }

        public System.Drawing.Image imgGroundColor
        {
            set { imgGround = value; }
            get { return imgGround; }
        }

        public System.Drawing.Color colorGround
        {
            set { colGround = value; }
            get { return colGround; }
        }

        /// <summary>
        /// 申报表摘要信息
        /// </summary>
        [DescriptionAttribute("申报项目摘要信息")]
        public Bravotix.Qyd.Data.SbxmAbstract SbxmAbstract
        {
            // Each get builds a new SbxmAbstract from the current state. It needs NsrBasicInfo,
            // the Environment dates and the period label Tags to be in place.
            get
            {
                Bravotix.Qyd.Data.SbxmAbstract curSbxmAbs = new SbxmAbstract();
                curSbxmAbs.Nsrmc = NsrBasicInfo.Nsrmc;
                curSbxmAbs.Nsrsbh = NsrBasicInfo.Nsrsbh;
                curSbxmAbs.Sbbdm = BDDM;
                curSbxmAbs.Sbblx = SBBLX;
                curSbxmAbs.Sbbmc = BDDM_MC;
                // SBNY is cut down to year and month, so 2024-03-15 becomes "202403". The CurDate
                // below keeps the day, as in "20240315".
                curSbxmAbs.SBNY = Environment.SBNY.ToString("yyyyMM");
                curSbxmAbs.SBRQ = Environment.CurDate.ToString("yyyyMMdd");
                decimal dec = 0;
                // With no rows SE is "0". Otherwise it is the sum of column YSYE: for rows of
                // 100.50 and 20 it is 120.50.
                if (dataTableDJDK.Rows.Count > 0)
                    dec = decimal.Parse(dataTableDJDK.Compute("SUM(YSYE)", null).ToString());
                // Save writes SE from labelYSSE text instead. Both come from the same SUM(YSYE)
                // once CalculateSummary has run.
                curSbxmAbs.SE = dec.ToString();
                // The Tags are set by InitData or LoadZenmetorData; before either runs this throws.
                curSbxmAbs.SSQS = labelSssj1.Tag.ToString();
                curSbxmAbs.SSQZ = labelSssj2.Tag.ToString();
                curSbxmAbs.ZSXMDM = ZSXMDM;
                curSbxmAbs.ZSXMMC = ZSXMDM_MC;
                return curSbxmAbs;
            }
        }
        /// <summary>
        /// 是否修改
        /// </summary>
        [DescriptionAttribute("修改标志")]
        public bool Modified
        {
            // Set to true by Add, Delete and SetModify. Cleared by a successful Save and by
            // LoadComplete.
            set { isModified = value; }
            get { return isModified; }
        }

        public NsrBasicInfor NsrBasicInfor
        {
            get { return NsrBasicInfo; }
            set { NsrBasicInfo = value; }
        }
        #endregion

        /// <summary>
        /// Completes the grid setup that the designer code leaves out: print defaults, the eight
        /// column styles, their shared width handler, and each column's format and width.
        /// </summary>
        private void InitializeComponentComplete()
        {
            // A4 landscape is the default before FormZenmetorPageSetup applies the saved settings for
            // this form.
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = true;
            // The numbers passed in are the column positions 0-7, matching the order they are
            // added to the table style.
            dataGridTextBoxColumn1 = new DataGridFormattableTextBoxColumn(0);
            dataGridTextBoxColumn2 = new DataGridFormattableTextBoxColumn(1);
            dataGridTextBoxColumn3 = new DataGridFormattableTextBoxColumn(2);
            dataGridTextBoxColumn4 = new DataGridFormattableTextBoxColumn(3);
            dataGridTextBoxColumn5 = new DataGridFormattableTextBoxColumn(4);
            dataGridTextBoxColumn6 = new DataGridFormattableTextBoxColumn(5);
            dataGridTextBoxColumn7 = new DataGridFormattableTextBoxColumn(6);
            dataGridTextBoxColumn8 = new DataGridFormattableTextBoxColumn(7);      
            
            // Every column shares one width handler so the footer is realigned whenever any column
            // is resized.
            dataGridTextBoxColumn1.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn2.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn3.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn4.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn5.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn6.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn7.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn8.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);           
            // The AddRange order fixes the on-screen order of the columns.
            // dataGridTextBoxColumn_WidthChanged expects columns 1-3 to be the text columns and
            // 4-8 the amounts in this order.
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                    dataGridTextBoxColumn1,
                    dataGridTextBoxColumn2,
                    dataGridTextBoxColumn3,
                    dataGridTextBoxColumn4,
                    dataGridTextBoxColumn5,
                    dataGridTextBoxColumn6,
                    dataGridTextBoxColumn7,
                    dataGridTextBoxColumn8});            
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;            
            this.dataGridTextBoxColumn1.HeaderText = "临时纳税人";
            // Each MappingName must equal a DataColumn name in TableDJDK, or that column is not
            // shown. The code columns and SL have no style, so they stay hidden.
            this.dataGridTextBoxColumn1.MappingName = "LSNSR";
            this.dataGridTextBoxColumn1.NullText = "";
            this.dataGridTextBoxColumn1.ReadOnly = true;
            this.dataGridTextBoxColumn1.Width = 110;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // Amount columns show thousands separators and at least two decimals.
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
            this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn6.Format = "#,##0.#0";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            // This column shows SLSE, which is the display value: a percentage for rates, or the
            // fixed amount. The raw rate is kept in the hidden SL column.
            this.dataGridTextBoxColumn6.HeaderText = "税率%（税额）";
            this.dataGridTextBoxColumn6.MappingName = "SLSE";
            this.dataGridTextBoxColumn6.NullText = "";
            this.dataGridTextBoxColumn6.ReadOnly = true;
            this.dataGridTextBoxColumn6.Width = 90;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.dataGridTextBoxColumn8.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn8.Format = "#,##0.#0";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "应征税额";
            // Maps to YSYE, the table's name for the amount due.
            this.dataGridTextBoxColumn8.MappingName = "YSYE";
            this.dataGridTextBoxColumn8.NullText = "";
            this.dataGridTextBoxColumn8.ReadOnly = true;
            // With these widths, columns 1-3 total 340, which is label4's 342 minus the 2 border
            // pixels the width handler adds.
            this.dataGridTextBoxColumn8.Width = 124;  
        }
        /// <summary>
        /// Returns true only when a file matching LszsFileNamePattern exists and its deserialized
        /// SB_LSZS holds at least one LSZS entry. Every false result first raises OnNoExistsHD.
        /// </summary>
        public bool ExistsHD()
        {
            // HedsjDirectory must exist, or GetFiles throws.
            string[] files = Directory.GetFiles(Environment.HedsjDirectory, LszsFileNamePattern);
            if (files.Length > 0)
            {
                // The instance made here is replaced through the out parameter of DeSerial.
                Hd.SB_LSZS hdsj = new Hd.SB_LSZS();
                // Only the last file that matches the pattern is read; the control counts as
                // having assessed data only when it holds at least one LSZS entry.
                Hd.SB_LSZS.DeSerial(files[files.Length - 1], out hdsj);
                if (hdsj != null && hdsj.LSZS != null && hdsj.LSZS.Length > 0)
                    return true;
                else
                {
                    // Both failure paths raise OnNoExistsHD so the host can react however the
                    // check fails.
                    if(OnNoExistsHD!=null)
                        OnNoExistsHD(this, null);
                    return false;
                }
            }
            else
            {
                if (OnNoExistsHD != null)
                    OnNoExistsHD(this, null);
                return false;
            }
        }

        /// <summary>
        /// Builds a Dkdj document from the head fields, the taxpayer info, every table row and the
        /// footer totals, then serialises it to ToSendDirectory under sbFileName. It returns false
        /// for an empty table or a failed write, and true once the file is written.
        /// </summary>
        public bool Save()
        {
            if (dataTableDJDK.Rows.Count==0)
            {
                MessageBox.Show(this, "无可保存数据！", "提示");
                return false;
            }
            ZenmetorDkdj.Dkdj zenmetorXml = new ZenmetorDkdj.Dkdj();
            ZenmetorDkdj.TypeHead head = new Bravotix.Qyd.Data.Zenmetor.Dkdj.TypeHead();
            head.NSRMC = NsrBasicInfo.Nsrmc;
            head.NSRSBH = NsrBasicInfo.Nsrsbh;
            head.SBBDM = BDDM;
            head.SBBMC = BDDM_MC;
            head.SBBLX = SBBLX;
            head.SBNY = Environment.SBNY.ToString("yyyyMM");
            head.SBRQ = Environment.CurDate.ToString("yyyyMMdd");
            // labelSssj1.Tag and labelSssj2.Tag hold yyyyMMdd strings, such as "20240201" and
            // "20240229" for an SBNY in March 2024.
            head.SSQS = labelSssj1.Tag.ToString();
            head.SSQZ = labelSssj2.Tag.ToString();
            head.ZSXMDM = ZSXMDM;
            head.ZSXMMC = ZSXMDM_MC;
            // An empty total is written as "0" so the head carries a number; the label is changed
            // on screen too.
            if (labelYSSE.Text == null || labelYSSE.Text.Trim() == "")
                labelYSSE.Text = "0";
            // The saved total is the label text as CalculateSummary wrote it: plain decimal text
            // without the thousands separators the grid shows.
            head.SE = labelYSSE.Text;

            zenmetorXml.Head = head;//申报表头
            ZenmetorDkdj.TypeBody body = new ZenmetorDkdj.TypeBody();
            ZenmetorDkdj.TypeDkdjHead bodyhead = new ZenmetorDkdj.TypeDkdjHead();

            // CWFZR is always written as an empty string. SWGLM gets the same Nsrnm value as
            // NSRNM.
            bodyhead.CWFZR = "";
            bodyhead.DZ = NsrBasicInfo.Jydz;
            bodyhead.JJLX = NsrBasicInfo.Djlxmc;
            bodyhead.KHYH = NsrBasicInfo.Khyhmc;
            bodyhead.KHZH = NsrBasicInfo.Khzh;
            bodyhead.NSRNM = NsrBasicInfo.Nsrnm;
            bodyhead.NSRSBH = NsrBasicInfo.Nsrsbh;
            bodyhead.SWGLM = NsrBasicInfo.Nsrnm;
            bodyhead.ZCLX = NsrBasicInfo.Djlxmc;
            body.DataHead = bodyhead;//表体头
            ZenmetorDkdj.TypeDkdjZspm[] rows;
            // Rows.Count is never 0 here because of the check above, so DataRows is always filled.
            if (dataTableDJDK.Rows.Count > 0)
            {
                rows = new ZenmetorDkdj.TypeDkdjZspm[dataTableDJDK.Rows.Count];
                int sequence = 0;
                for (int i = 0; i < dataTableDJDK.Rows.Count; i++)
                {
                    ZenmetorDkdj.TypeDkdjZspm zenmetorDkdj = new ZenmetorDkdj.TypeDkdjZspm();
                    // ToString turns a DBNull cell into an empty string, and decimal cells into
                    // their invariant-looking text, such as 0.03 becoming "0.03".
                    zenmetorDkdj.LSNSRDM = dataTableDJDK.Rows[i]["LSNSRDM"].ToString();
                    zenmetorDkdj.ZSXMDM = dataTableDJDK.Rows[i]["ZSXMDM"].ToString();
                    zenmetorDkdj.ZSPMDM = dataTableDJDK.Rows[i]["ZSPMDM"].ToString();
                    zenmetorDkdj.LSNSRMC = dataTableDJDK.Rows[i]["LSNSR"].ToString();
                    zenmetorDkdj.ZSXMMC = dataTableDJDK.Rows[i]["ZSXM"].ToString();
                    zenmetorDkdj.ZSPMMC = dataTableDJDK.Rows[i]["ZSPM"].ToString();
                    zenmetorDkdj.KSSL = dataTableDJDK.Rows[i]["KSSL"].ToString();
                    // SL carries the raw rate or amount string, not the percentage shown in SLSE.
                    // LoadZenmetorData rebuilds SLSE from this value.
                    zenmetorDkdj.SL = dataTableDJDK.Rows[i]["SL"].ToString();
                    zenmetorDkdj.JSJE = dataTableDJDK.Rows[i]["JSJE"].ToString();
                    zenmetorDkdj.JMSE = dataTableDJDK.Rows[i]["JMSE"].ToString();
                    zenmetorDkdj.YZSE = dataTableDJDK.Rows[i]["YSYE"].ToString();
                    // XH numbers rows from 1 in table order; LoadZenmetorData reads them back in that
                    // same order.
                    zenmetorDkdj.XH = (sequence + 1).ToString();
                    rows[sequence] = zenmetorDkdj;
                    sequence = sequence + 1;
                }
                body.DataRows = rows;//表体内容
            }
            ZenmetorDkdj.TypeDataXj dataXj = new ZenmetorDkdj.TypeDataXj();//合计
            // The totals come from the footer labels, so they reflect the last CalculateSummary.
            // Before any row change they may still be blank.
            dataXj.JSJE = labelJSJE.Text;
            dataXj.JMSE = labelJMSE.Text;
            dataXj.YZSE = labelYSSE.Text;
            body.DataXj = dataXj;
            zenmetorXml.Body = body;
            try
            {
                // Modified is cleared only after the file is written, so a failed save still
                // counts as unsaved.
                zenmetorXml.Serial(Path.Combine(Environment.ToSendDirectory, sbFileName));
                Modified = false;
                StaticLib.PromptMsg("申报表保存成功！");
                return true;
            }
            catch (Exception err)
            {
                // Both the log and the message box get the full exception text, including the
                // stack trace.
                StaticLib.WrtieErrorLog(err.ToString());
                StaticLib.ErrMsg("数据保存失败，原因：" + err.ToString());
                return false;
            }
        }
        /// <summary>
        /// Clears the table and totals, picks the sent or to-send folder from CurFolder, reads
        /// sbFileName from it, then refills the period labels, the rows and the totals. InitData
        /// must have run first, because sbFileName is combined with the folder before the file
        /// check.
        /// </summary>
        public void LoadZenmetorData()
        {
            // Rows are removed from the end down so RemoveAt does not shift indexes still to be
            // visited.
            if (dataTableDJDK.Rows.Count > 0)
            {
                for (int i = dataTableDJDK.Rows.Count-1; i >= 0; i--)
                {
                    dataTableDJDK.Rows.RemoveAt(i);
                }
            }
            // The totals are blanked first, so a missing or unreadable file leaves an empty
            // footer.
            labelYSSE.Text = "";
            labelJSJE.Text = "";
            labelJMSE.Text = "";
            labelKSSL.Text = "";
            string file;
            // A return in the sent folder is read from there and made view-only: canAdd blocks F4,
            // and OnNoExistsHD lets the host disable its add button.
            if (Environment.CurFolder == FolderType.SENT)
            {
                // canAdd is never set back to true in this control, so once a sent return is
                // loaded F4 stays blocked.
                canAdd = false;
                file= Path.Combine(Environment.SentDirectory, sbFileName);
                if(OnNoExistsHD!=null)
                    OnNoExistsHD(this, null);
            }
            else
                file = Path.Combine(Environment.ToSendDirectory, sbFileName);
            ZenmetorDkdj.Dkdj zenmetorXml = null;
            // With no file, the empty table stays, the link is shown, and the period labels keep
            // the InitData values.
            if (!File.Exists(file))
            {
                linkLabel1.Visible=true;
                return;
            }
            ZenmetorDkdj.Dkdj.DeSerial(file, out zenmetorXml);

            // A null result returns with the table already cleared and the link visibility left as
            // it was.
            if (zenmetorXml == null)
                return;
            try
            {
                // The Tags hold the yyyyMMdd strings that Save and SbxmAbstract write back, so
                // they must be set whenever the labels are; a bad date in the file leaves the
                // values from InitData in place.
                DateTime sbrq = DateTime.ParseExact(zenmetorXml.Head.SBRQ, "yyyyMMdd", null);
                DateTime kssj = DateTime.ParseExact(zenmetorXml.Head.SSQS, "yyyyMMdd", null);
                DateTime zzsj = DateTime.ParseExact(zenmetorXml.Head.SSQZ, "yyyyMMdd", null);
                // The labels show dates in the Chinese yyyy年MM月dd日 form, while the Tags keep
                // yyyyMMdd for saving.
                labelSbrq.Text = sbrq.ToString("yyyy年MM月dd日");
                labelSbrq.Tag = sbrq.ToString("yyyyMMdd");
                labelSssj1.Text = kssj.ToString("yyyy年MM月dd日");
                labelSssj1.Tag = kssj.ToString("yyyyMMdd");
                labelSssj2.Text = zzsj.ToString("yyyy年MM月dd日");
                labelSssj2.Tag = zzsj.ToString("yyyyMMdd");
            }
            catch { }

            // A null Body leaves the grid empty and does not touch the link or the totals.
            if (zenmetorXml.Body != null)
            {
                if (zenmetorXml.Body.DataRows != null)
                {
                    //按存储顺序读出
                    for (int i = 0; i < zenmetorXml.Body.DataRows.Length; i++)
                    {
                        ZenmetorDkdj.TypeDkdjZspm zenmetorDkdj = zenmetorXml.Body.DataRows[i];
                        DataRow newRow = dataTableDJDK.NewRow();
                        newRow["LSNSR"] = zenmetorDkdj.LSNSRMC;
                        newRow["LSNSRDM"] = zenmetorDkdj.LSNSRDM;
                        newRow["ZSXM"] = zenmetorDkdj.ZSXMMC;
                        newRow["ZSXMDM"] = zenmetorDkdj.ZSXMDM;
                        newRow["ZSPMDM"] = zenmetorDkdj.ZSPMDM;
                        newRow["ZSPM"] = zenmetorDkdj.ZSPMMC;
                        // decimal.Parse throws on an empty or malformed value, which would stop
                        // loading partway with some rows already added.
                        newRow["JSJE"] = decimal.Parse(zenmetorDkdj.JSJE);
                        newRow["KSSL"] = decimal.Parse(zenmetorDkdj.KSSL);
                        newRow["JMSE"] =decimal.Parse(zenmetorDkdj.JMSE);
                        newRow["YSYE"] = decimal.Parse(zenmetorDkdj.YZSE);
                        decimal dd = decimal.Parse(zenmetorDkdj.SL);
                        // SL is stored back as the parsed decimal's text, keeping its scale, so
                        // "0.030" stays "0.030".
                        newRow["SL"]=dd.ToString();
                        // A stored SL above 1 is taken as a fixed amount and shown as is; 1 or
                        // below is a rate and shown as a percentage, so 0.03 displays as 3 in the
                        // SLSE column while SL keeps the raw 0.03 for saving.
                        if (dd>1.0m)
                            newRow["SLSE"] =dd;
                        else
                            newRow["SLSE"] = dd * 100;
                        dataTableDJDK.Rows.Add(newRow);
                    }
                }
                if (dataTableDJDK.Rows.Count > 0)
                    linkLabel1.Visible = false;
                else
                    linkLabel1.Visible = true;
                ZenmetorDkdj.TypeDataXj dataXj = zenmetorXml.Body.DataXj;

                // Totals are recomputed from the loaded rows rather than taken from the saved
                // DataXj, so they always match the grid.
                if (dataXj != null)
                    CalculateSummary();
            }
        }
        #region "信息维护"
        /// <summary>
        /// Resets every staging field to empty or zero. With LSNSR empty, the next Add does nothing
        /// until the host stages a new row.
        /// </summary>
        private void ClearUnit()
        {
            LSNSR = string.Empty;
            NSRDM = string.Empty;

            ZSXM = string.Empty;
            XMDM = string.Empty;
            ZSPM = string.Empty;
            PMDM = string.Empty;

            JSJE = 0;
            JMSE = 0;
            KSSL = 0;
            SLSE = 0;
            YSSE = 0;
            SL = string.Empty;
        }

        /// <summary>
        /// 增加
        /// </summary>
        public void Add()
        {
            // The new row is built before the check. If LSNSR is empty it is dropped without ever
            // being added to the table.
            DataRow newRow = dataTableDJDK.NewRow();
            // When no taxpayer name has been staged nothing is added: a row of DBNull fields would
            // be saved with empty amounts, which LoadZenmetorData cannot read back.
            if (LSNSR != string.Empty)
            {
                newRow["LSNSR"] = LSNSR;
                newRow["LSNSRDM"] = NSRDM;

                newRow["ZSXM"] = ZSXM;
                newRow["ZSXMDM"] = XMDM;
                newRow["ZSPMDM"] = PMDM;
                newRow["ZSPM"] = ZSPM;
                newRow["JSJE"] = JSJE;
                newRow["KSSL"] =KSSL;
                newRow["JMSE"] =JMSE;
                // Add stores SLSE exactly as staged; only LoadZenmetorData derives SLSE from SL.
                // The caller must supply the display value itself, for example 3 for a 0.03 rate.
                newRow["SLSE"] = SLSE;
                newRow["YSYE"] =YSSE;
                newRow["SL"] = SL;
            }
            else
                return;
            dataTableDJDK.Rows.Add(newRow);
            if (linkLabel1.Visible)
                linkLabel1.Visible = false;
            // The staged fields are cleared after each add, so every Add needs the caller to fill
            // them again first.
            ClearUnit();
            // Totals are recomputed after every add, so the footer and the saved totals follow the
            // table.
            CalculateSummary();
            Modified = true;
        }

        /// <summary>
        /// 删除选中的记录
        /// </summary>
        public void Delete()
        {
            // rowNumber may be out of date after earlier deletes, so it is checked against the
            // current count.
            if (dataTableDJDK.Rows.Count > 0 && rowNumber >= 0 && rowNumber <= dataTableDJDK.Rows.Count - 1)
            {
                // The default button is No, so pressing Enter cancels the delete.
                if (MessageBox.Show(this, "确定要删除选中的记录吗?", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // rowNumber is not reset after removal. After deleting the last row it equals
                    // Count, so the next Delete asks the user to select a row.
                    dataTableDJDK.Rows.RemoveAt(rowNumber);
                    CalculateSummary();
                    Modified = true;
                    System.Windows.Forms.MessageBox.Show(this, " 删除成功！", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    if (dataTableDJDK.Rows.Count == 0)
                        linkLabel1.Visible = true;
                }
            }
            else
            {
                if (dataTableDJDK.Rows.Count == 0)
                    System.Windows.Forms.MessageBox.Show(this, "无可删除数据！", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                else
                    System.Windows.Forms.MessageBox.Show(this, "请先选择要删除的数据！", "提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the staging fields back into the row at rowNumber, then clears them and refreshes
        /// the totals. The host normally fills them first through GetModify.
        /// </summary>
        public void SetModify()
        {
            // rowNumber must point at an existing row; it is not checked here, and a value of -1
            // or past the end throws.
            dataTableDJDK.Rows[rowNumber]["LSNSR"] = LSNSR;
            dataTableDJDK.Rows[rowNumber]["LSNSRDM"] = NSRDM;
            dataTableDJDK.Rows[rowNumber]["ZSXM"] = ZSXM;
            dataTableDJDK.Rows[rowNumber]["ZSXMDM"] = XMDM;
            dataTableDJDK.Rows[rowNumber]["ZSPMDM"] = PMDM;
            dataTableDJDK.Rows[rowNumber]["JSJE"] = JSJE;
            dataTableDJDK.Rows[rowNumber]["KSSL"] = KSSL;
            dataTableDJDK.Rows[rowNumber]["JMSE"] = JMSE;
            dataTableDJDK.Rows[rowNumber]["SLSE"] = SLSE;
            dataTableDJDK.Rows[rowNumber]["YSYE"] = YSSE;
            dataTableDJDK.Rows[rowNumber]["SL"] = SL;
            dataTableDJDK.Rows[rowNumber]["ZSPM"] = ZSPM;
            ClearUnit();
            CalculateSummary();
            // The grid is invalidated so the edited cells are repainted with the new values.
            dataGrid1.Invalidate();
            Modified = true;
        }

        /// <summary>
        /// Copies the row at rowNumber into the staging fields for the host to edit. It returns
        /// false when no row is selected or a value cannot be read.
        /// </summary>
        public bool GetModify()
        {
            // A row must have been picked by click or cell change first; a -1 means nothing is
            // selected.
            if (rowNumber < 0)
                return false;
            try
            {
                LSNSR = dataTableDJDK.Rows[rowNumber]["LSNSR"].ToString();
                NSRDM = dataTableDJDK.Rows[rowNumber]["LSNSRDM"].ToString();
                ZSXM = dataTableDJDK.Rows[rowNumber]["ZSXM"].ToString();
                XMDM = dataTableDJDK.Rows[rowNumber]["ZSXMDM"].ToString();
                PMDM = dataTableDJDK.Rows[rowNumber]["ZSPMDM"].ToString();
                // Any unparsable decimal sends this to the catch and returns false, with the
                // fields before it already overwritten.
                JSJE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["JSJE"].ToString());
                KSSL = decimal.Parse(dataTableDJDK.Rows[rowNumber]["KSSL"].ToString());
                JMSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["JMSE"].ToString());
                // SLSE is read from the display column, as a percentage for rates, and SL as the
                // raw string. Writing both back unchanged through SetModify keeps them consistent.
                SLSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["SLSE"].ToString());
                SL = dataTableDJDK.Rows[rowNumber]["SL"].ToString();
                YSSE = decimal.Parse(dataTableDJDK.Rows[rowNumber]["YSYE"].ToString());
                ZSPM = dataTableDJDK.Rows[rowNumber]["ZSPM"].ToString();
                return true;
            }
            catch (System.Exception err)
            {
                return false;
            }
        }
        #endregion
        #region 窗体公用事件
        private void UserControNewlDkdj_Resize(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControNewlDkdj_Load(object sender, System.EventArgs e)
        {
            // The background image is applied only when one was set. The colour is applied even
            // when it is unset.
            if (imgGround != null)
                this.BackgroundImage = imgGround;
            panel1.BackColor = colGround;
            // Only controls whose Name starts with "label" take the panel colour.
            for (int i = 0; i < panel1.Controls.Count; i++)
                if (panel1.Controls[i].Name.ToString().StartsWith("label"))
                    panel1.Controls[i].BackColor = colGround;
            // DefaultView.AllowNew is turned off so the grid shows no empty new-row line; rows
            // only come in through Add and LoadZenmetorData.
            dataTableDJDK.DefaultView.AllowNew = false;
        }
        #endregion

        #region 初始化基础数据
        /// <summary>
        /// Fills the header labels from the taxpayer id, SBNY and CurDate, and fixes sbFileName.
        /// The Tags set here are what Save and SbxmAbstract read if no file later overrides them.
        /// </summary>
        public void InitData()
        {
            #region 纳税人管理模块接口方式
            labelNsrsbh.Text = NsrBasicInfo.Nsrsbh;
            DateTime kssj = Environment.SBNY;
            // The period runs over the whole month before SBNY: for SBNY 2024-03-15, AddDays(1-15)
            // gives 03-01, then AddMonths(-1) gives 02-01 as the start.
            DateTime zzsj = kssj.AddDays(1 - kssj.Day).AddMonths(-1);
            // Stepping back SBNY.Day days lands on the last day of the previous month, so
            // 2024-03-15 minus 15 days gives 02-29 as the end.
            DateTime zzsj1 = kssj.AddDays(-1 * kssj.Day);
            // Continuing the example, the Tags become "20240201" and "20240229", and the labels
            // show 2024年02月01日 and 2024年02月29日.
            labelSssj1.Text = zzsj.ToString("yyyy年MM月dd日");
            labelSssj1.Tag = zzsj.ToString("yyyyMMdd");
            labelSssj2.Text = zzsj1.ToString("yyyy年MM月dd日");
            labelSssj2.Tag = zzsj1.ToString("yyyyMMdd");
            labelSbrq.Text = Environment.CurDate.ToString("yyyy年MM月dd日");
            labelSbrq.Tag = Environment.CurDate.ToString("yyyyMMdd");
            // The file name ties the return to the taxpayer id, form code and month, so Save and
            // LoadZenmetorData find the same file only after InitData has run; before that sbFileName
            // is null. The form code appears twice in the name.
            sbFileName = "SB0_" + NsrBasicInfo.Nsrsbh + "_" + UserControNewlDkdj.BDDM + "_" + UserControNewlDkdj.BDDM
                + "_" + Environment.SBNY.ToString("yyyyMM") + ".xml";
            #endregion
        }
        #endregion

        /// <summary>
        /// Sums the four amount columns with DataTable.Compute and writes the results as plain
        /// decimal text into the footer labels. Rows of 100.50 and 20.00 in YSYE give "120.50".
        /// </summary>
        private void CalculateSummary()
        {
            if (dataTableDJDK.Rows.Count > 0)
            {
                labelYSSE.Text = dataTableDJDK.Compute("SUM(YSYE)", null).ToString();
                labelJMSE.Text = dataTableDJDK.Compute("SUM(JMSE)", null).ToString();
                labelJSJE.Text = dataTableDJDK.Compute("SUM(JSJE)", null).ToString();
                labelKSSL.Text = dataTableDJDK.Compute("SUM(KSSL)", null).ToString();
            }
            else
            {
                // Null text leaves the footer cells blank when there are no rows.
                labelJSJE.Text = null;
                labelYSSE.Text = null;
                labelJMSE.Text = null;
                labelKSSL.Text = null;
            }
        }

        private void dataGrid1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point pt = new Point(e.X, e.Y);
            DataGrid.HitTestInfo hitTestInfo = dataGrid1.HitTest(pt);
            // Only clicks on a cell change the selection. Clicks on headers or empty grid space
            // leave rowNumber as it was.
            if (hitTestInfo.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)
            {
                rowNumber = hitTestInfo.Row;
                dataGrid1.Select(hitTestInfo.Row);
                // Selecting the whole row and colouring it blue shows which row Delete, GetModify
                // and SetModify will act on.
                dataGrid1.SelectionBackColor = Color.Blue;
                // A second mouse-up at the same pixel is taken as a double click and raises
                // OnModify; any other position is stored for the next compare.
                if (pX == e.X && pY == e.Y)
                {
                    if (OnModify != null)
                        OnModify(this, null);
                }
                else
                {
                    pY = e.Y;
                    pX = e.X;
                }
            }//0008879: 代开代扣界面选中完整的行，修改应收税额
        }
        /// <summary>
        /// 设置选中行的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // CurrentCell changes when the keyboard moves the selection, keeping rowNumber in step
            // with the mouse path.
            dataGrid1.Select(dataGrid1.CurrentCell.RowNumber);
            dataGrid1.SelectionBackColor = Color.Blue;
            rowNumber = dataGrid1.CurrentCell.RowNumber;
        }

        /// <summary>
        /// Switches the look between disabled and enabled. Among panel1's direct children, only
        /// dataGrid1 and linkLabel1 are Labels, LinkLabels or DataGrids, so the header and footer
        /// panels stay enabled and are only recoloured.
        /// </summary>
        public void SetDisabledMode(bool disabled)
        {
            if (disabled)
            {
                panel1.BackColor = colGround;
                foreach (Control ctrl in panel1.Controls)
                {
                    if (ctrl is DataGrid || ctrl is Label || ctrl is LinkLabel)
                    {
                        ctrl.Enabled = !disabled;
                        // In the disabled state the grid and link text take the inactive colour.
                        ctrl.ForeColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                }
                foreach (Control ctrl in panelHead.Controls)
                {
                    if (ctrl is Label)
                    {
                        // BackColor is set twice; the second assignment has no further effect.
                        ctrl.BackColor = panel1.BackColor; ctrl.BackColor = panel1.BackColor;
                    }
                }
                foreach (Control ctrl in panelFoot.Controls)
                {
                    if (ctrl is Label)
                    {
                        ctrl.BackColor = panel1.BackColor; ctrl.ForeColor=SbxmBase.TitleForColor;
                    }
                }
                // LoadComplete then sets its own colours over some of these.
                LoadComplete();
            }
            else
            {
                // Enabling turns dataGrid1 and linkLabel1 back on but leaves their foreground
                // colours as set.
                foreach (Control ctrl in panel1.Controls)
                {
                    if (ctrl is DataGrid || ctrl is Label || ctrl is LinkLabel)
                        ctrl.Enabled = !disabled;
                }
                foreach (Control ctrl in panelHead.Controls)
                {
                    if (ctrl is Label)
                    {
                        ctrl.BackColor = panel1.BackColor;  ctrl.ForeColor = SbxmBase.TitleForColor;
                    }
                }
                foreach (Control ctrl in panelFoot.Controls)
                {
                    if (ctrl is Label)
                    {
                        ctrl.BackColor = panel1.BackColor; ctrl.ForeColor = SbxmBase.TitleForColor;
                    }
                }
            }
        }

        /// <summary>
        /// Recolours the header, grid and footer according to CurFolder. For sent returns it raises
        /// OnNoExistsHD so the host can turn off adding. It also clears Modified.
        /// </summary>
        public void LoadComplete()
        {
            //随终端设置界面的停用启用状态刷新界面
            this.BackColor = SbxmBase.ZenmetorBackColor;
            labelNsrsbh.ForeColor = SbxmBase.TitleForColor;
            labelSssj1.ForeColor = SbxmBase.TitleForColor;
            labelSssj2.ForeColor = SbxmBase.TitleForColor;
            labelSbrq.ForeColor = SbxmBase.TitleForColor;
            // Sent returns show grid text in the inactive colour; others show it in black.
            if (curEnv.CurFolder == FolderType.SENT)
            {
                dataGridTableStyle1.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            }
            else
            {
                dataGridTableStyle1.ForeColor = Color.Black;
            }
            dataGridTableStyle1.BackColor = Color.White;
            // The footer total cells copy label4's background so the whole footer row matches.
            labelYSSE.BackColor = label4.BackColor;
            labelKSSL.BackColor = label4.BackColor;
            labelJSJE.BackColor = label4.BackColor;
            labelJMSE.BackColor = label4.BackColor;
            label6.BackColor = label4.BackColor;

            // The text colour set through dataGridTableStyle1 above is what controls how the grid
            // rows are drawn.
            dataGrid1.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            labelYSSE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            labelKSSL.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            labelJSJE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            labelJMSE.ForeColor = SbxmBase.InActiveTextBoxBackColor;
            linkLabel1.ForeColor = SbxmBase.InActiveTextBoxBackColor;

            //查看完申报表后，[增加]按钮变灰
            if (Environment.CurFolder == FolderType.SENT && OnNoExistsHD!=null)
            {
                OnNoExistsHD(this, null);
            }
            // The colour refresh marks the data unchanged, so call this only when nothing unsaved
            // is pending.
            Modified = false;
        }

        /// <summary>
        /// Raises OnAdd without checking canAdd, so the link still works for a sent return while it
        /// is visible.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (OnAdd != null)
                OnAdd(this, null);
        }

        /// <summary>
        /// Delete raises OnDelete even for sent returns, since canAdd is checked only for F4.
        /// </summary>
        private void dataGrid1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && OnDelete != null)
                OnDelete(this, null);
            // Delete is passed on to the host to confirm; F4 only adds while canAdd is set.
            if (e.KeyCode == Keys.F4 && canAdd&&OnAdd != null)
                OnAdd(this, null);
        }

        private void UserControNewlDkdj_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && canAdd && OnAdd != null)
                OnAdd(this, null);
        }

        /// <summary>
        /// The footer cells follow the grid columns: label4 covers columns 1-3 plus 2 pixels for
        /// borders, and each total sits under its column, placed left to right in this order
        /// because each position uses the previous cell's.
        /// </summary>
        private void dataGridTextBoxColumn_WidthChanged(object sender, EventArgs e)
        {
            // With the default widths, label4 is 110+80+150+2 = 342, which puts labelJSJE at 342,
            // labelKSSL at 422, label6 at 502, labelJMSE at 592 and labelYSSE at 682, the same as
            // the designer layout.
            label4.Location = new Point(0, 0);
            label4.Width = dataGridTextBoxColumn1.Width +
               dataGridTextBoxColumn2.Width + dataGridTextBoxColumn3.Width+2;

            labelJSJE.Width = dataGridTextBoxColumn4.Width;

            labelKSSL.Width = dataGridTextBoxColumn5.Width;

            label6.Width = dataGridTextBoxColumn6.Width;

            labelJMSE.Width = dataGridTextBoxColumn7.Width;

            labelYSSE.Width = dataGridTextBoxColumn8.Width;
            // With the defaults the total is 342+80+80+90+90+124 = 806. That is less than the
            // grid's 808, so the footer is set to 808.
            int totalWidth = label4.Width + labelJSJE.Width + labelKSSL.Width + label6.Width + labelJMSE.Width + labelYSSE.Width;
            // The footer is never narrower than the grid.
            if (totalWidth < dataGrid1.Width)
                panelFoot.Width = dataGrid1.Width;
            else
                panelFoot.Width = totalWidth;
            // Each cell's X position is the previous cell's X plus its width, so these lines must
            // run left to right after all the widths are set. The Y position of each cell is kept.
            labelJSJE.Location = new Point(label4.Location.X + label4.Width, labelJSJE.Location.Y);
            labelKSSL.Location = new Point(labelJSJE.Location.X + labelJSJE.Width, labelKSSL.Location.Y);
            label6.Location = new Point(labelKSSL.Location.X + labelKSSL.Width, label6.Location.Y);
            labelJMSE.Location = new Point(label6.Location.X + label6.Width, labelJMSE.Location.Y);
            labelYSSE.Location = new Point(labelJMSE.Location.X + labelJMSE.Width, labelYSSE.Location.Y);
            
        }        
    }
}
