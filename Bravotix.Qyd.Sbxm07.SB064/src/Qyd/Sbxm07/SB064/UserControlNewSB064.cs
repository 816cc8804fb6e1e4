/*
 * Shows and edits one consumption-tax collected-and-remitted filing as a read-only grid bound to
 * dataTableDJDK, with a header panel of taxpayer and period labels and a footer row whose label5
 * holds the tax total. LoadZenmetorData clears the table and builds sbFileName. When a saved file
 * exists in the sent or to-send folder, LoadZenmetorFile turns its Dkdj rows back into table rows,
 * and LoadZenmetorControl then fills the period and date labels whose Tag values Save later reads.
 * Add, SetModify and Delete change rows using the public exchange fields filled by the host's
 * entry dialog and the rowNumber taken from grid clicks; each successful change reruns
 * CalculateSummary and sets Modified. Save runs ErrorCheck, maps the rows into a Dkdj head and
 * body, can attach a CA signature, and serializes the result to the to-send folder, while Print
 * and PrintPreview pass the grid and both panels to a DataGridLink.
 */
namespace Bravotix.Qyd.Sbxm07.SB064 {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;	  

	using Bravotix.Qyd;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Util;
	using DevExpress.XtraPrinting;
	using Bravotix.Qyd.Data.Zenmetor07.SB064;
	using Bravotix.Qyd.UIControl;
	using ClassDataGrid = Bravotix.Qyd.Sbxm07.Dkdj.ClassDataGrid;
	///<summary>
	///消费税代收代缴申报表
	///</summary>
	public class UserControlNewSB064 : UserControlSBXMBase {
		#region Member variable
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		//申报文件名称
		private string sbFileName = null;
        //消费品名称数据集
		private Bravotix.Qyd.Data.Hd.DM_SB_ZSPM dmZspms ;
		/// <summary>
		/// Scroll arguments created on the first Print or PrintPreview call and reused by later
		/// calls to nudge the grid before it is read for output.
		/// </summary>
		private System.Windows.Forms.ScrollEventArgs se;
		public StatusBar StatusBarPrompt;
		//发送过来的申报项目编码，用于批量添加代收代缴记录
		public string SentSbxmNo;
		private Label labelNsrsbh;
		private Label labelSssj1;
		private Label labelSssj2;
		private Label labelSbrq;
		/// <summary>
		/// Backing field for imgGroundColor; UserControlNewSB064_Load uses it as the control's
		/// BackgroundImage when it is not null.
		/// </summary>
		private System.Drawing.Image imgGround;
		/// <summary>
		/// Backing field for colorGround; painted onto panelContent on Load and again by
		/// SetDisabledMode.
		/// </summary>
		private System.Drawing.Color colGround;
		/// <summary>
		/// Read-only grid showing dataTableDJDK through dataGridTableStyle1. Rows never change by
		/// typing in it; only Add, SetModify, Delete and the load path change them.
		/// </summary>
		private ClassDataGrid dataGrid1;
		private System.Data.DataSet dataSet;
		/// <summary>
		/// The single table behind the filing. It has fifteen columns, but the grid style shows
		/// only nine of them. Code and flag columns such as LSNSRDM, ZSPMDM, SDFSDM and IsBlsl stay
		/// hidden but are read by Save, ErrorCheck and GetModify.
		/// </summary>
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
		private Label label4;
		private Label labelJSJE;
		private Label labelKSSL;
		private Label label6;
		private Label labelJMSE;
		private Label labelYSSE;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private Panel panelHead;
		private Panel panelFoot;
		private System.Windows.Forms.LinkLabel linkLabel1;
		/// <summary>
		/// Set by the host before Add or SetModify and copied into the row's IsBlsl column. When
		/// true, Save divides SYSL by 100, so the host passes the rate in percent.
		/// </summary>
		public bool isBlsl;
		private Label labelJEDW;
		private Label label5;
		private Label label7;
		private System.Data.DataColumn dataColumn13;
		private Label label8;
		private Label labelNsrmc;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private Label labelCASignContent;
		private Label labelCASignTitle;
		/// <summary>
		/// Cache for the DJ_SDSZPM property; null means the folder has not been read yet or the
		/// cache was reset by LoadZenmetorData.
		/// </summary>
		private Bravotix.Qyd.Data.Hd07.DJ_SDSZPM dj_sdszpm;
		/// <summary>
		/// Set by the host before Add or SetModify and stored in the SDFSDM column; GetModify
		/// copies the selected row's value back here.
		/// </summary>
		public string SDFSDM;
		private string sdfsmc;
		/// <summary>
		/// Filing date shown in labelSbrq. LoadZenmetorData sets it to the current date, and
		/// LoadZenmetorFile replaces it only when the file's SBRQ parses.
		/// </summary>
		private DateTime sbrq; 
		#endregion

		/// <summary>
		/// Raised with null arguments when LoadZenmetorData opens a filing from the sent folder.
		/// </summary>
		public event System.EventHandler OnNoExistsHD;
		public event System.EventHandler OnDelete;
		/// <summary>
		/// Raised by the empty-form link and by F4; this control adds no row itself, and the host
		/// is expected to fill the exchange fields and call Add.
		/// </summary>
		public event System.EventHandler OnAdd;
        /// <summary>
        /// Raised when a second mouse-up lands on exactly the same pixel inside a grid cell, which
        /// dataGrid1_MouseUp treats as a double click.
        /// </summary>
        public event System.EventHandler OnModify;

		#region 续传
        //消费税
        public decimal SE
        {
            get
            {
                // label5 holds the total as CalculateSummary formats it, with thousands separators
                // and two decimals. A blank label is set to "0" by Save before this is read for
                // the success message.
                return StaticLib.ToDecimal(this.label5.Text); 
			}
		}

		/// <summary>
		/// These public fields are the exchange area for the entry dialog. The host fills them
		/// before Add or SetModify, GetModify fills them from the selected row, and ClearUnit
		/// resets all of them except BQDSDJSK and SL.
		/// </summary>
		public string LSNSR=string.Empty;		//临时纳税人名称
		public string NSRDM=string.Empty;		//临时纳税人代码
		public string ZSXM=string.Empty; //征收项目
		public string XMDM=string.Empty;//征收项目代码
		public string ZSPM=string.Empty;//征收品目
		public string PMDM=string.Empty;//征收品目代码
		public decimal SYSL=0;              //适用税率
		public decimal STJGDL=0;  		//受托加工数量
		public decimal TLCPXSJG=0;      //同类未税
		public decimal CLCB=0;          //材料成本
		public decimal JGF=0;           //加工费
		public decimal ZCJSJG=0;            //组成计价
		public decimal BQDSDJSK=0;          //消费税
		public string SL=string.Empty;			//金额单位
		#endregion

		/// <summary>
		/// Index into dataTableDJDK of the selected row; it starts at -1 and is set by grid clicks
		/// and current-cell changes. Delete range-checks it, GetModify checks only for negative,
		/// and SetModify uses it as is.
		/// </summary>
		private int rowNumber=-1;
		private SbxmAbstract sbxmAbs = new SbxmAbstract();
		/// <summary>
		/// Shared by Print and PrintPreview. InitializeComponentComplete gives it A4 landscape, and
		/// FormZenmetorPageSetup overwrites the settings before each output.
		/// </summary>
		private PrintingSystem printingSystem = new PrintingSystem();
        //申报数据状态标志位
		public bool Saved=true;
		/// <summary>
		/// Backing field for Modified. Add, SetModify and a confirmed Delete set it; a successful
		/// Save clears it.
		/// </summary>
		private bool isModified=false;
		/// <summary>
		/// Position of the previous mouse-up inside a grid cell, compared with the next one to
		/// detect a double click. pY below is its partner.
		/// </summary>
		private int pX=0;
		private int pY=0;
	    /// <summary>
	    /// Cleared when LoadZenmetorData opens a sent filing.
	    /// </summary>
	    private bool canAdd = true;
		private System.ComponentModel.Container components = null;



		/// <summary>
		/// InitializeComponentComplete must follow InitializeComponent, because it adds column
		/// styles to dataGridTableStyle1 and hooks their widths, and both are created there.
		/// </summary>
		public UserControlNewSB064() {
			InitializeComponent();
			InitializeComponentComplete();

			// The grid is bound again after the column styles exist, so it lays out using the
			// styled columns.
			dataGrid1.DataMember=dataTableDJDK.TableName;
			dataGrid1.DataSource=dataSet;
		}

		/// <summary>
		/// Disposes the designer container when called from Dispose(); the base class then releases
		/// the control itself.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					((System.IDisposable)components).Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// Designer layout: a header panel with title, period, date and taxpayer labels, the grid,
		/// and a footer panel of total cells and the CA signature area. It also defines the fifteen
		/// typed columns of TableDJDK; the column styles are added later by
		/// InitializeComponentComplete.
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
			this.dataGrid1 = new ClassDataGrid();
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
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.panelHead = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.labelNsrmc = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelJMSE = new System.Windows.Forms.Label();
			this.labelJSJE = new System.Windows.Forms.Label();
			this.labelKSSL = new System.Windows.Forms.Label();
			this.labelYSSE = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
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
			this.panelContent.Controls.Add(this.linkLabel1);
			this.panelContent.Controls.Add(this.dataGrid1);
			this.panelContent.Controls.Add(this.panelHead);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(932, 558);
			this.panelContent.TabIndex = 2075;
			// 
			// labelJEDW
			// 
			this.labelJEDW.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelJEDW.Location = new System.Drawing.Point(704, 112);
			this.labelJEDW.Name = "labelJEDW";
			this.labelJEDW.Size = new System.Drawing.Size(168, 17); 
			this.labelJEDW.TabIndex = 1566;
			this.labelJEDW.Text = "金额单位：元(列至角分)";
			this.labelJEDW.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(632, 81);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(91, 17);
			this.label14.TabIndex = 1564;
			this.label14.Text = "纳税人识别号：";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label13.Location = new System.Drawing.Point(24, 112);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 17);
			this.label13.TabIndex = 1557;
			this.label13.Text = "申报日期：";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(464, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 18);
			this.label2.TabIndex=1546;
			this.label2.Text = "到";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(288, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 17);
			this.label3.TabIndex=1545;
			this.label3.Text = "税款所属期：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(325, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 24);
			this.label1.TabIndex=1544;
			this.label1.Text = "本期代收代缴计算申报表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// labelNsrsbh
			// 
			this.labelNsrsbh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelNsrsbh.Location = new System.Drawing.Point(728, 80);
			this.labelNsrsbh.Name = "labelNsrsbh";
			this.labelNsrsbh.Size = new System.Drawing.Size(136, 18);
			this.labelNsrsbh.TabIndex=2071;
			this.labelNsrsbh.Text = "310112123456789-99654";
			this.labelNsrsbh.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
			// 
			// labelSssj1
			// 
			this.labelSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelSssj1.Location = new System.Drawing.Point(368, 50);
			this.labelSssj1.Name = "labelSssj1";
			this.labelSssj1.Size = new System.Drawing.Size(93, 18);
			this.labelSssj1.TabIndex=2072;
			this.labelSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// labelSssj2
			// 
			this.labelSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelSssj2.Location = new System.Drawing.Point(496, 50);
			this.labelSssj2.Name = "labelSssj2";
			this.labelSssj2.Size = new System.Drawing.Size(96, 18);
			this.labelSssj2.TabIndex=2073;
			this.labelSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// labelSbrq
			// 
			this.labelSbrq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelSbrq.Location = new System.Drawing.Point(88, 112);
			this.labelSbrq.Name = "labelSbrq";
			this.labelSbrq.Size = new System.Drawing.Size(93, 18);
			this.labelSbrq.TabIndex=2074;
			this.labelSbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(32, 168);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(260, 19);
			this.linkLabel1.TabIndex=2084;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "请点击按钮[增加]或按F4键录入代收代缴税费";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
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
			this.dataGrid1.Location = new System.Drawing.Point(16, 144);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.RowHeadersVisible = false;
			this.dataGrid1.Size = new System.Drawing.Size(900, 328);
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
			this.dataColumn14,
			this.dataColumn15});
			this.dataTableDJDK.TableName = "TableDJDK";
			// 
			// dataColumn1
			// 
            this.dataColumn1.Caption = "委托方单位名称";
			this.dataColumn1.ColumnName = "LSNSRMC";
			// 
			// dataColumn2
			// 
            this.dataColumn2.Caption = "应税消费品名称";
			this.dataColumn2.ColumnName = "ZSXMMC";
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "征收品目";
			this.dataColumn3.ColumnName = "ZSPMMC";
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "适用税率";
			this.dataColumn4.ColumnName = "SYSL";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn5
			// 
            this.dataColumn5.Caption = "委托加工数量";
			this.dataColumn5.ColumnName = "WTJGSL";
            this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "材料成本";
			this.dataColumn6.ColumnName = "CLCB";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn7
			// 
			this.dataColumn7.Caption = "加工费";
			this.dataColumn7.ColumnName = "JGF";
			this.dataColumn7.DataType = typeof(decimal);
			// 
			// dataColumn8
			// 
			this.dataColumn8.Caption = "组成计税价格";
			this.dataColumn8.ColumnName = "ZCJSJG";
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
			this.dataColumn12.Caption = "本期代收代缴税款";
			this.dataColumn12.ColumnName = "BQDSDJSK";
			this.dataColumn12.DataType = typeof(decimal);
			// 
			// dataColumn13
			// 
			this.dataColumn13.Caption = "同类产品销售价格";
			this.dataColumn13.ColumnName = "TLCPXSJG";
			this.dataColumn13.DataType = typeof(decimal);
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "SDFSDM";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "IsBlsl";
			this.dataColumn15.DataType = typeof(bool);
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
			this.panelHead.Controls.Add(this.label8); 
			this.panelHead.Controls.Add(this.labelNsrmc); 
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
			this.panelHead.Location = new System.Drawing.Point(16, 8);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(898, 136);
			this.panelHead.TabIndex = 2082;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.Location = new System.Drawing.Point(26, 81);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(128, 17);
			this.label8.TabIndex = 2075;
			this.label8.Text = "纳税人名称（公章）：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// labelNsrmc
			// 
			this.labelNsrmc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelNsrmc.Location = new System.Drawing.Point(152, 80);
			this.labelNsrmc.Name = "labelNsrmc";
			this.labelNsrmc.Size = new System.Drawing.Size(312, 18);
			this.labelNsrmc.TabIndex = 2076;
			this.labelNsrmc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Controls.Add(this.label7);
			this.panelFoot.Controls.Add(this.label5);
			this.panelFoot.Controls.Add(this.label4);
			this.panelFoot.Controls.Add(this.labelJMSE);
			this.panelFoot.Controls.Add(this.labelJSJE);
			this.panelFoot.Controls.Add(this.labelKSSL);
			this.panelFoot.Controls.Add(this.labelYSSE);
			this.panelFoot.Controls.Add(this.label6);
			this.panelFoot.Location = new System.Drawing.Point(16, 472);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(896, 80);
			this.panelFoot.TabIndex = 2083;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(232, 24);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(664, 48);
			this.labelCASignContent.TabIndex = 2182;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(0, 24);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(232, 48);
			this.labelCASignTitle.TabIndex = 2181;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.Info;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(232, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 24);
			this.label7.TabIndex = 2083;
			this.label7.Text = "————";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Info;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(789, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(107, 24);
			this.label5.TabIndex = 2082;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(0, 0); 
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(232, 24);
			this.label4.TabIndex = 2076;
			this.label4.Text = "合计";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// labelJMSE
			// 
			this.labelJMSE.BackColor = System.Drawing.SystemColors.Info;
			this.labelJMSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelJMSE.Location = new System.Drawing.Point(589, 0);
			this.labelJMSE.Name = "labelJMSE";
			this.labelJMSE.Size = new System.Drawing.Size(100, 24);
			this.labelJMSE.TabIndex = 2080;
			this.labelJMSE.Text = "————";
			this.labelJMSE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// labelJSJE
			// 
			this.labelJSJE.BackColor = System.Drawing.SystemColors.Info;
			this.labelJSJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelJSJE.Location = new System.Drawing.Point(312, 0);
			this.labelJSJE.Name = "labelJSJE";
			this.labelJSJE.Size = new System.Drawing.Size(90, 24);
			this.labelJSJE.TabIndex = 2077;
			this.labelJSJE.Text = "————";
			this.labelJSJE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// labelKSSL
			// 
			this.labelKSSL.BackColor = System.Drawing.SystemColors.Info;
			this.labelKSSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelKSSL.Location = new System.Drawing.Point(402, 0);
			this.labelKSSL.Name = "labelKSSL";
			this.labelKSSL.Size = new System.Drawing.Size(110, 24);
			this.labelKSSL.TabIndex = 2078;
			this.labelKSSL.Text = "————";
			this.labelKSSL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// labelYSSE
			// 
			this.labelYSSE.BackColor = System.Drawing.SystemColors.Info;
			this.labelYSSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelYSSE.Location = new System.Drawing.Point(689, 0);
			this.labelYSSE.Name = "labelYSSE";
			this.labelYSSE.Size = new System.Drawing.Size(100, 24);
			this.labelYSSE.TabIndex = 2081;
			this.labelYSSE.Text = "————";
			this.labelYSSE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Info;
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(512, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 24);
			this.label6.TabIndex = 2079;
			this.label6.Text = "————";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// UserControlNewSB064
			// 
			this.BackColor = System.Drawing.SystemColors.Info;
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlNewSB064";
			this.Size = new System.Drawing.Size(956, 584);
			this.Resize += new System.EventHandler(this.UserControlNewSB064_Resize);
			this.Load += new System.EventHandler(this.UserControlNewSB064_Load);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDJDK)).EndInit();
			this.panelHead.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loaded lazily from the HD data directory on first read and cached in dj_sdszpm until
		/// LoadZenmetorData sets it to null.
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SDSZPM DJ_SDSZPM
		{
			get
			{
				if (dj_sdszpm == null)
				{
					// Only the last file by sorted name is read. With date-stamped names that is
					// the newest.
					string[] fileNames = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_SDSZPM*.xml");
					// With no matching file the value stays null, ExistHD is false, and F4 and Del
					// do nothing.
					if (fileNames.Length>0)
					{

						Array.Sort(fileNames);
						// If the file does not deserialize as DJ_SDSZPM, the as-cast yields null,
						// so the cache stays empty and the next read searches the folder again.
						dj_sdszpm = StaticLib.DeSerialize(fileNames[fileNames.Length-1],typeof(Bravotix.Qyd.Data.Hd07.DJ_SDSZPM)) as Bravotix.Qyd.Data.Hd07.DJ_SDSZPM;
					}
				}
				return dj_sdszpm;
			}
			set
			{
				// LoadZenmetorData assigns null here so the next read reloads from disk for the
				// new period.
				dj_sdszpm = value;
			}
		}
		/// <summary>
		/// Used by ProcessCmdKey to gate F4 and Del.
		/// </summary>
		public bool ExistHD
		{
			get
			{
                // Reading this property may load the file the first time it is used.
                return DJ_SDSZPM != null; 
			}
		}		

		#region 打印相关
		//打印申报表
		public void Print() {
			// The footer width is remembered here because it is changed to the column total for
			// printing and put back afterwards.
			int tempWidth = panelFoot.Width;
            // label5 gets a fixed width of 110 for output, replacing the width set by
            // dataGridTextBoxColumn_WidthChanged.
            label5.Width = 110;
			// The four dash-filled footer cells are centred for print; only label5's alignment is
			// put back after printing.
			this.labelYSSE.TextAlign =ContentAlignment.MiddleCenter;
			this.labelKSSL.TextAlign =ContentAlignment.MiddleCenter;
			this.labelJSJE.TextAlign =ContentAlignment.MiddleCenter;
			this.labelJMSE.TextAlign =ContentAlignment.MiddleCenter;
			//从配置文件中读取页面设置
            string accountDir = NsrEnvironment.AccountDirectory;
            // The page setup form is built only to call ZenmetorPageSetup, which applies the
            // settings saved for this form code and account to printingSystem; the form is not
            // shown here.
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, accountDir);
            frmPageSetup.ZenmetorPageSetup(ref printingSystem);
            // The header and footer are set to the total column width so they line up with the
            // printed grid.
            int dtblStyleTotleWidth = 0;
            // Example with the default widths: 120+110+80+90+110+80+98+98+110 = 896, so both
            // panels become 896 wide.
            for (int k = 0; k < this.dataGridTableStyle1.GridColumnStyles.Count; k++)
            {
                dtblStyleTotleWidth += this.dataGridTableStyle1.GridColumnStyles[k].Width;
            }
            panelHead.Width = dtblStyleTotleWidth;
            panelFoot.Width = dtblStyleTotleWidth;
            // DataGridLink renders the grid between the header and footer panels, so the panels
            // must already have their print widths at this point.
            Bravotix.Qyd.Print.DataGridLink link = new Bravotix.Qyd.Print.DataGridLink(this.printingSystem,this.dataGrid1);
            link.HeadContainer = this.panelHead;
            link.FootContainer = this.panelFoot;
	        // Scrolling the grid once forces it to redraw before the link reads it. The first call
	        // creates the event args, later calls reuse them.
	        if (se == null)
	        {
	            se = new ScrollEventArgs(ScrollEventType.LargeIncrement, 0);
	            this.dataGrid1.SetScroll(dataGrid1, se);
	        }
	        else
                this.dataGrid1.SetScroll(null, se);
			// Sends the output straight to the printer using the page settings applied above.
			link.Print();
            // Only the footer width is put back after printing; the header keeps the printed
            // width.
            panelFoot.Width = tempWidth;
			// Width is set back to 110 rather than to the value dataGridTextBoxColumn_WidthChanged
			// computed, so the footer may differ from the grid until a column width changes again.
			this.label5.Width = 110;
			this.label5.TextAlign= ContentAlignment.MiddleRight;
		}
        //打印格式设置
        public void PrintSetup()
        {
            // Uses the same form code and account directory as Print and PrintPreview, so the
            // choices made in this dialog are what their ZenmetorPageSetup calls read back.
            string accountDir = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, accountDir);    
            frmPageSetup.ShowDialog();       
        }

		/// <summary>
		/// Same preparation as Print, except that the header and footer panels keep their on-screen
		/// widths and the link is told to fit all columns on one page.
		/// </summary>
		public void PrintPreview() {
            string accountDir = NsrEnvironment.AccountDirectory;
            int tempWidth = panelFoot.Width;
            label5.Width = 110;
            this.labelYSSE.TextAlign = ContentAlignment.MiddleCenter;
            this.labelKSSL.TextAlign = ContentAlignment.MiddleCenter;
            this.labelJSJE.TextAlign = ContentAlignment.MiddleCenter;
            this.labelJMSE.TextAlign = ContentAlignment.MiddleCenter;
            //从配置文件中读取页面设置
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(BDDM, accountDir);           
            // Saved page settings are applied to printingSystem before the link is built, as in
            // Print.
            frmPageSetup.ZenmetorPageSetup(ref printingSystem);
            int dtblStyleTotleWidth = 0;
            for (int k = 0; k < this.dataGridTableStyle1.GridColumnStyles.Count; k++)
            {
                dtblStyleTotleWidth += this.dataGridTableStyle1.GridColumnStyles[k].Width;
            }
            Bravotix.Qyd.Print.DataGridLink link = new Bravotix.Qyd.Print.DataGridLink(printingSystem, dataGrid1);
			// Preview keeps all columns on one page.
			link.UserControlSBXM = this;
            link.IsOnePageCol = true;
            link.HeadContainer = this.panelHead;
            link.FootContainer = this.panelFoot;
            //强制刷新datagrid
            if (se == null)
            {
                se = new ScrollEventArgs(ScrollEventType.LargeIncrement, 0);
                this.dataGrid1.SetScroll(dataGrid1, se);
            }
            else
                this.dataGrid1.SetScroll(null, se);

            // Opens the preview with this control passed to the link; afterwards the footer width
            // and label5 are reset as in Print.
            link.PrintPreview(this);
            panelFoot.Width = tempWidth;
            this.label5.Width = 110;
            this.label5.TextAlign = ContentAlignment.MiddleRight;
		}
		#endregion

		#region  属性定义
		/// <summary>
		/// Optional background image; setting it after Load has no effect until Load runs again.
		/// </summary>
		public Image imgGroundColor 
		{ 
			get
			{
				return imgGround;
			}
			set
			{
				imgGround = value;
			}
		}
		/// <summary>
		/// Background colour used for panelContent on Load and in SetDisabledMode.
		/// </summary>
		public Color colorGround 
		{
			get
			{
				return colGround;
			}
			set
			{
				colGround = value;
			}
		}
        /// <summary>
        /// Builds a new summary object on each read; nothing is cached.
        /// </summary>
        [Description("申报项目摘要信息")]
        public SbxmAbstract SbxmAbstract
        {
            get
            {
                // Taxpayer fields come from NsrBasicInfor, and form code, type and name come from
                // the static fields at the end of the class.
                SbxmAbstract result = new SbxmAbstract();
                result.Nsrmc = NsrBasicInfor.Nsrmc;
				result.Nsrsbh = NsrBasicInfor.Nsrsbh;
				result.Sbbdm = BDDM;
				result.Sbblx = SBBLX;
                result.Sbbmc = BDDM_MC;
                // With signing on, both code and name get a suffix, e.g. SB064 becomes
                // "SB064,CASign".
                if (NsrEnvironment.SaveCASign)
                {
                    result.Sbbdm += ",CASign";
                    result.Sbbmc += ",CA签名";
                }
                // Filing month is yyyyMM and filing date yyyyMMdd, e.g. 202401 and 20240131; Save
                // writes the same two formats into its header.
                result.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				result.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                decimal dsdj = 0;
                // Compute on an empty table returns DBNull, which would not parse, so the sum is
                // taken only when rows exist.
                if (dataTableDJDK.Rows.Count>0)
                    dsdj =StaticLib.ToDecimal(dataTableDJDK.Compute("SUM(BQDSDJSK)",null).ToString());
                // The tax is the raw decimal sum as text, e.g. rows of 100.5 and 20 give "120.5",
                // without the two-decimal formatting that Save applies.
                result.SE = dsdj.ToString();
                // The period comes from the SSQS and SSQZ properties, whereas Save reads it from
                // the Tag values on labelSssj1 and labelSssj2.
                result.SSQS = SSQS.ToString("yyyyMMdd");
                result.SSQZ = SSQZ.ToString("yyyyMMdd");
                // ZSXMDM and ZSXMDM_MC are the static fields at the end of the class, not the
                // fixed "03" that Save writes.
                result.ZSXMDM = ZSXMDM;
				result.ZSXMMC = ZSXMDM_MC;
                return result;
            }
        }
        /// <summary>
        /// Read by the host to know whether unsaved changes exist.
        /// </summary>
        [Description("修改标志")]
        public bool Modified
        {
            get
            {
                return isModified;
            }
            set
            {
                isModified = value;
            }
        }
		#endregion
  
        #region   初始化列样式 
        /// <summary>
        /// Builds the nine visible column styles in display order;
        /// dataGridTextBoxColumn_WidthChanged maps footer cells to them by this order. The default
        /// paper is set here because nothing else sets it before the first print.
        /// </summary>
        private void InitializeComponentComplete() {
            // A4 landscape is the default until FormZenmetorPageSetup applies saved settings.
            this.printingSystem.PageSettings.PaperKind = PaperKind.A4 ;
			this.printingSystem.PageSettings.Landscape =true;
			// The constructor argument is passed to DataGridFormattableTextBoxColumn as given; its
			// use is inside that class.
			dataGridTextBoxColumn1 = new DataGridFormattableTextBoxColumn(0);
			dataGridTextBoxColumn2 = new DataGridFormattableTextBoxColumn(1);
            dataGridTextBoxColumn3 = new DataGridFormattableTextBoxColumn(2);
			dataGridTextBoxColumn4 = new DataGridFormattableTextBoxColumn(3);
			dataGridTextBoxColumn5 = new DataGridFormattableTextBoxColumn(4);
			dataGridTextBoxColumn6 = new DataGridFormattableTextBoxColumn(5);
			dataGridTextBoxColumn7 = new DataGridFormattableTextBoxColumn(6);
			dataGridTextBoxColumn8 = new DataGridFormattableTextBoxColumn(7);
			dataGridTextBoxColumn9 = new DataGridFormattableTextBoxColumn(8);
			// Each column shares one width handler, so resizing any column reruns the whole footer
			// layout.
			dataGridTextBoxColumn1.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn2.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
            dataGridTextBoxColumn3.WidthChanged += new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn4.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn5.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn6.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn7.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn8.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			dataGridTextBoxColumn9.WidthChanged +=new EventHandler(dataGridTextBoxColumn_WidthChanged);
			// AddRange order decides the column order in the grid and in the printed table.
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                        this.dataGridTextBoxColumn1,
                                                                                                                        this.dataGridTextBoxColumn2,
                                                                                                                        this.dataGridTextBoxColumn3,
                                                                                                                        this.dataGridTextBoxColumn4,
                                                                                                                        this.dataGridTextBoxColumn5,
                                                                                                                        this.dataGridTextBoxColumn6,
                                                                                                                        this.dataGridTextBoxColumn7,
                                                                                                                        this.dataGridTextBoxColumn8,
                                                                                                                        this.dataGridTextBoxColumn9});
            // 
            // dataGridTextBoxColumn1
            // 
			this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "委托方单位名称";
			this.dataGridTextBoxColumn1.MappingName = "LSNSRMC";
			this.dataGridTextBoxColumn1.NullText = "";
			this.dataGridTextBoxColumn1.ReadOnly = true;
			this.dataGridTextBoxColumn1.Width = 120;
            // 
            // dataGridTextBoxColumn2
            // 
			this.dataGridTextBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "项目应税消费品名称";
			// The second column shows the ZSPMMC name; the ZSXMMC column exists in the table but
			// has no style and is not shown.
			this.dataGridTextBoxColumn2.MappingName = "ZSPMMC";
			this.dataGridTextBoxColumn2.NullText = "";
			this.dataGridTextBoxColumn2.ReadOnly = true;
			this.dataGridTextBoxColumn2.Width = 110;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// "#,##0.#0" shows a thousands separator and two decimals, e.g. 1234.5 shows as
			// 1,234.50.
			this.dataGridTextBoxColumn3.Format = "#,##0.#0";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "适用税率";
			this.dataGridTextBoxColumn3.MappingName = "SYSL";
			this.dataGridTextBoxColumn3.NullText = "";
			this.dataGridTextBoxColumn3.ReadOnly = true;
			this.dataGridTextBoxColumn3.Width = 80;
            // 
            // dataGridTextBoxColumn4
            // 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// Quantity uses "###0.#0", so it has no thousands separator: 1234.5 shows as 1234.50.
			this.dataGridTextBoxColumn4.Format = "###0.#0";
			this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "受托加工数量";
			this.dataGridTextBoxColumn4.MappingName = "WTJGSL";
			this.dataGridTextBoxColumn4.NullText = "";
			this.dataGridTextBoxColumn4.ReadOnly = true;
			this.dataGridTextBoxColumn4.Width = 90;
            // 
            // dataGridTextBoxColumn5
            // 
			this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn5.Format = "#,##0.#0";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "同类产品销售价格";
			this.dataGridTextBoxColumn5.MappingName = "TLCPXSJG";
			this.dataGridTextBoxColumn5.NullText = "";
			this.dataGridTextBoxColumn5.ReadOnly = true;
			this.dataGridTextBoxColumn5.Width = 110;
            // 
            // dataGridTextBoxColumn6
            // 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn6.Format = "#,##0.#0";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "材料成本";
			this.dataGridTextBoxColumn6.MappingName = "CLCB";
			this.dataGridTextBoxColumn6.NullText = "";
			this.dataGridTextBoxColumn6.ReadOnly = true;
			this.dataGridTextBoxColumn6.Width = 80; 
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn7.Format = "#,##0.#0";
			this.dataGridTextBoxColumn7.FormatInfo = null;
			this.dataGridTextBoxColumn7.HeaderText = "加工费";
			this.dataGridTextBoxColumn7.MappingName = "JGF";
			this.dataGridTextBoxColumn7.NullText = "";
			this.dataGridTextBoxColumn7.ReadOnly = true;
			this.dataGridTextBoxColumn7.Width = 98;
			// 
			// dataGridTextBoxColumn8
			// 
			this.dataGridTextBoxColumn8.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn8.Format = "#,##0.#0";
			this.dataGridTextBoxColumn8.FormatInfo = null;
			this.dataGridTextBoxColumn8.HeaderText = "组成计税价格";
			this.dataGridTextBoxColumn8.MappingName = "ZCJSJG";
			this.dataGridTextBoxColumn8.NullText = "";
			this.dataGridTextBoxColumn8.ReadOnly = true;
			this.dataGridTextBoxColumn8.Width = 98;
			// 
			// dataGridTextBoxColumn9
			// 
			this.dataGridTextBoxColumn9.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn9.Format = "#,##0.#0";
			this.dataGridTextBoxColumn9.FormatInfo = null;
			this.dataGridTextBoxColumn9.HeaderText = "本期代收代缴税款";
			this.dataGridTextBoxColumn9.MappingName = "BQDSDJSK";
			this.dataGridTextBoxColumn9.NullText = "";
			this.dataGridTextBoxColumn9.ReadOnly = true;
			this.dataGridTextBoxColumn9.Width = 110; 

        } 
        #endregion

		#region   存盘
		//保存申报表数据
		public bool Save() {


			// An empty table is refused before any check runs, so no filing with zero rows is ever
			// written.
			if (this.dataTableDJDK.Rows.Count==0) {
				// Shown with this control as owner, and the method returns before any file work.
				MessageBox.Show(this,"无可保存数据！","提示");
				return false;
			}
					
			// ErrorCheck returns an empty string when every row passes; any other text is shown
			// and the user may still choose to save.
			string errorMSG = ErrorCheck();
			if(errorMSG != null && !errorMSG.Equals(""))
			{
				// The check message is shown with a continue question; only Yes goes on to build
				// and write the file.
				if (MessageBox.Show(this,errorMSG+ "要继续保存吗？",
					System.Windows.Forms.Application.ProductName,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes) 
				{
				return false;
				}

			}

			// Dkdj is the file object: Head carries the filing summary, and Body carries a detail
			// header plus one TypeDkdjZspm per table row.
			Bravotix.Qyd.Data.Zenmetor07.SB064.Dkdj zenmetor = new Bravotix.Qyd.Data.Zenmetor07.SB064.Dkdj();
			Bravotix.Qyd.Data.Zenmetor07.SB064.TypeHead head = new Bravotix.Qyd.Data.Zenmetor07.SB064.TypeHead();
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.SBBDM = BDDM;
			head.SBBMC = BDDM_MC;
			head.SBBLX = SBBLX;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // These Tag values are set by LoadZenmetorControl, so it must run before Save; a null
            // Tag throws here.
            head.SSQS = this.labelSssj1.Tag.ToString();
            head.SSQZ = this.labelSssj2.Tag.ToString();
			// The tax item code and name are fixed for the header and for each row, whatever the
			// table's ZSXMDM and ZSXMMC columns hold.
			head.ZSXMDM = "03";
			head.ZSXMMC = "消费税";
			// A blank total is set to "0" on screen so the header tax always gets a number;
			// ResultForSave turns zero into "0".
			if (this.label5.Text == null || this.label5.Text.Trim() == "")
				this.label5.Text = "0";
			// Example: label5 showing "1,500.50" is parsed and written as "1500.50", while a label
			// of "0" is written as "0".
			head.SE = ResultForSave(this.label5.Text);
			zenmetor.Head = head;

			Bravotix.Qyd.Data.Zenmetor07.SB064.TypeBody body = new Bravotix.Qyd.Data.Zenmetor07.SB064.TypeBody();
			Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjHead detailHead = new Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjHead();
            // The finance-officer field is written empty, and SWGLM below receives the same Nsrnm
            // value as NSRNM.
            detailHead.CWFZR = "";
			detailHead.DZ = NsrBasicInfor.Jydz;
			detailHead.JJLX = NsrBasicInfor.Djlxmc;
            detailHead.KHYH = NsrBasicInfor.Khyhmc;
            detailHead.KHZH = NsrBasicInfor.Khzh;
            detailHead.NSRNM = NsrBasicInfor.Nsrnm;
			detailHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			detailHead.SWGLM = NsrBasicInfor.Nsrnm;
			detailHead.ZCLX = NsrBasicInfor.Djlxmc;
			body.DataHead = detailHead;
			// count is above zero here because the empty case returned at the top, so DataRows is
			// set on each save that gets this far.
			int count = this.dataTableDJDK.Rows.Count;
            if (count>0)
            {
				Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjZspm[] zspm = new Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjZspm[count];
				// i walks the table rows and j numbers the saved items; both rise together here,
				// so XH runs 1, 2, 3 in table order.
				for (int i = 0,j=0;i<count;i++)
				{
                    Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjZspm item = new Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjZspm();
					item.LSNSRDM = this.dataTableDJDK.Rows[i]["LSNSRDM"].ToString();
					item.ZSXMDM = "03";
                    item.ZSPMDM = this.dataTableDJDK.Rows[i]["ZSPMDM"].ToString();
					item.LSNSRMC = this.dataTableDJDK.Rows[i]["LSNSRMC"].ToString();
					item.ZSXMMC = "消费税";
					item.ZSPMMC = this.dataTableDJDK.Rows[i]["ZSPMMC"].ToString();
					// Each numeric cell is converted through ResultForSave, so zero or empty
					// values are stored as "0" and others with two decimals.
					item.BQDSDJSK =ResultForSave( this.dataTableDJDK.Rows[i]["BQDSDJSK"].ToString());
					item.CLCB = ResultForSave(this.dataTableDJDK.Rows[i]["CLCB"].ToString());
					item.JGF = ResultForSave(this.dataTableDJDK.Rows[i]["JGF"].ToString());
					item.TLCPXSJG = ResultForSave(this.dataTableDJDK.Rows[i]["TLCPXSJG"].ToString());
					// A row marked IsBlsl keeps its rate in percent in the grid, and the file gets
					// the fraction: 30 becomes 0.30. LoadZenmetorFile reverses this, so the two must
					// stay paired.
					if ((bool)this.dataTableDJDK.Rows[i]["IsBlsl"])
						item.SYSL = ResultForSave((StaticLib.ToDecimal(this.dataTableDJDK.Rows[i]["SYSL"].ToString())/100).ToString());
					else
						item.SYSL = ResultForSave(this.dataTableDJDK.Rows[i]["SYSL"].ToString());
					item.XH = (j+1).ToString();
					// SDFS is taken from the hidden SDFSDM column that Add and SetModify fill from
					// the public SDFSDM field.
					item.SDFS = this.dataTableDJDK.Rows[i]["SDFSDM"].ToString();
					item.WTJGSL = ResultForSave(this.dataTableDJDK.Rows[i]["WTJGSL"].ToString());
					item.ZCJSJG = ResultForSave(this.dataTableDJDK.Rows[i]["ZCJSJG"].ToString());
					zspm[j]= item;
					j++;
				}
				body.DataRows = zspm;
			}
			zenmetor.Body = body;

			// Stays unassigned when signing is off, because it is only used inside the signing
			// branch.
			string passWord;
            // With signing on, a null password cancels the save before anything is written.
            if (NsrEnvironment.SaveCASign)
            {
                // The password comes from the parent screen; a null result means the user gave
                // none.
                passWord = this.ParentSbxmBase.GetCAPassword();
                if (passWord == null)
                    return false;
                // The signature list has exactly one entry, for this form.
                zenmetor.CASign = new CASign();
                zenmetor.CASign.BDList = new CASignItem[1];
                // The filing is serialized into ZenmetorStream before the signature item is built, so
                // GetCASignItem can read the body first. Keep this order.
                ParentSbxmBase.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(zenmetor, ParentSbxmBase.ZenmetorStream);
                zenmetor.CASign.BDList[0] = GetCASignItem(passWord);
            }

			try
			{
                // The file goes to the to-send folder under the name from LoadZenmetorData; Modified is
                // cleared only after the write succeeds.
                zenmetor.Serial(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
				Modified=false;
				// SE re-parses label5, which was set to "0" above if it was blank, and shows it
				// with thousands separators.
				StaticLib.PromptMsg("申报表保存成功！\r\n税额："+SE.ToString("#,##0.#0")+"元");
				return true;
			}
			catch (System.Exception exception)
			{
				// A failure is logged and shown, and the method returns false, so the caller can
				// tell a save failed.
				StaticLib.WrtieErrorLog(exception.ToString());
		
				// The full exception text, stack included, is shown to the user as well as logged.
				StaticLib.ErrMsg("数据保存失败，原因：" +exception.ToString() );	
				return false;
			}


		} 
		#endregion

		#region   加载申报表
		//加载申报表数据
        public override void LoadZenmetorData()
        {
            //初始化为false
            ZenmetorControlLoaded = false;

            #region  为申报表数据和申报表视图赋初始值
            // Old filing data, the date and the cached DJ_SDSZPM are reset first, so a new period
            // never shows values from the last one loaded.
            ParentSbxmBase.ZenmetorData = ZenmetorData = null;
            // sbrq is reset before any file is read, so LoadZenmetorFile can overwrite it only
            // when the file has a valid SBRQ.
            sbrq = NsrEnvironment.CurDate;
			DJ_SDSZPM = null;
            // The file name joins taxpayer id, form code (twice) and filing month, e.g.
            // SB1_<nsrsbh>_SB064_SB064_202401.xml. Save and NewZenmetor rebuild the same path from this
            // field.
            sbFileName = "SB1_" + NsrBasicInfor.Nsrsbh + "_" + BDDM + "_" + BDDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			if (this.dataTableDJDK.Rows.Count>0)
			{
				// Rows are removed from the end so the indexes of the rows still to go do not
				// shift.
				for (int i = this.dataTableDJDK.Rows.Count-1;i>=0;i--)
				{
					// RemoveAt deletes the rows outright instead of marking them deleted, so no
					// pending changes remain in the table.
					this.dataTableDJDK.Rows.RemoveAt(i);
				}
			}
            #endregion

            // The file path depends on the folder: sent filings are read from SentDirectory, all
            // others from ToSendDirectory.
            string fName;
            // A filing already sent cannot be added to, and listeners are told through
            // OnNoExistsHD.
            if (NsrEnvironment.CurFolder == FolderType.Sent)
            {
                // canAdd is only ever set to false in this method.
                canAdd = false;
                fName = Path.Combine(NsrEnvironment.SentDirectory, sbFileName);
                if (OnNoExistsHD != null)
                {
                    // Fired before the file is read, so listeners run while the table is still
                    // empty.
                    OnNoExistsHD(this, null);
                }
            }
            else
                fName = Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);

			// With no file, the empty-form prompt shows and the total is blanked.
			if (!File.Exists(fName))
			{
				// The link invites the user to add a row and stays visible until Add or a load
				// with rows hides it.
				this.linkLabel1.Visible = true;
				// An empty label makes the SE property read a blank total, and Save replaces it
				// with "0".
				label5.Text = "";
			}
			else
				LoadZenmetorFile(fName);

		}

		/// <summary>
		/// Plain get and set for sdfsmc, the name paired with the SDFSDM code.
		/// </summary>
		public string SDFSMC
		{
			get
			{
				return sdfsmc;
			}
			set
			{
				sdfsmc = value;
			}
		}
		//加载申报表
		public void LoadZenmetorFile(string zenmetorFileName)
		{

			// A file that does not deserialize as Dkdj gives null, which only blanks the total.
			ParentSbxmBase.ZenmetorData=ZenmetorData=StaticLib.DeSerialize(zenmetorFileName,typeof(Bravotix.Qyd.Data.Zenmetor07.SB064.Dkdj));
			// The deserialized object is stored on both this control and the parent, so CA
			// signature lookup through ZenmetorCASignItem sees the same data.
			Bravotix.Qyd.Data.Zenmetor07.SB064.Dkdj zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB064.Dkdj;    
			if (zenmetor==null)
				this.label5.Text = "";
			else
			{
                if (NsrEnvironment.CurFolder == FolderType.Sent)
                {
                    // Only sent filings take their tax period from the file; others keep the
                    // current period.
                    SSQS = DateTime.ParseExact(zenmetor.Head.SSQS, "yyyyMMdd", null);
                    SSQZ = DateTime.ParseExact(zenmetor.Head.SSQZ, "yyyyMMdd", null);
                } 
                // A bad or missing filing date leaves sbrq at the current date set in LoadZenmetorData.
                try
		        {
                    // sbrq only feeds labelSbrq, which is filled later by LoadZenmetorControl.
                    sbrq = DateTime.ParseExact(zenmetor.Head.SBRQ, "yyyyMMdd", null);
				}
		        catch
		        {
		        }
			{ 
				// With no body, the table stays empty and the link's visibility and the total are
				// left as they were.
				if (zenmetor.Body!=null)
				{
					if (zenmetor.Body.DataRows!=null)
					{
					for (int i=0;i<zenmetor.Body.DataRows.Length;i++)
					{
						Bravotix.Qyd.Data.Zenmetor07.SB064.TypeDkdjZspm item = zenmetor.Body.DataRows[i];
						// NewRow starts with the table defaults; all fifteen columns are filled
						// below, so IsBlsl is never left empty on loaded rows.
						DataRow newRow = dataTableDJDK.NewRow();
						newRow["SDFSDM"]=item.SDFS;
						newRow["LSNSRMC"]=item.LSNSRMC;
						newRow["LSNSRDM"]=item.LSNSRDM;
						newRow["ZSXMMC"]=item.ZSXMMC;
						newRow["ZSXMDM"]=item.ZSXMDM;
						newRow["ZSPMDM"]=item.ZSPMDM;
						newRow["ZSPMMC"]=item.ZSPMMC;
						// Numbers in the file are text and are converted with ToDecimal before
						// they go into the decimal columns.
						newRow["ZCJSJG"] = StaticLib.ToDecimal(item.ZCJSJG);
						newRow["WTJGSL"] = StaticLib.ToDecimal(item.WTJGSL);
						newRow["TLCPXSJG"] = StaticLib.ToDecimal(item.TLCPXSJG);
						// A stored rate above 1 is a per-unit amount and is shown as is. A rate of
						// 1 or less is a fraction shown in percent, so 0.3 shows as 30 with IsBlsl
						// true. A unit rate of 1 or less would be read as a fraction.
						if (StaticLib.ToDecimal(item.SYSL)>1)
						{
							newRow["SYSL"]=StaticLib.ToDecimal(item.SYSL);
							newRow["IsBlsl"] = false;
						}
						else
						{
							// Example: a stored "0.30" shows as 30.00 with IsBlsl true, and Save
							// divides it back to 0.30.
							newRow["SYSL"]=StaticLib.ToDecimal(item.SYSL)*100;
							newRow["IsBlsl"] = true;
						}
						newRow["JGF"]=StaticLib.ToDecimal(item.JGF);
						newRow["CLCB"]=StaticLib.ToDecimal(item.CLCB);
						newRow["BQDSDJSK"]=StaticLib.ToDecimal(item.BQDSDJSK);
						// Rows are appended in file order, so their position matches the saved XH
						// numbering.
						dataTableDJDK.Rows.Add(newRow);
					}
					}
					// The total is recalculated from the loaded rows, not read from the header SE.
					CalculateSummary();
					// With a body but no data rows, the table stays empty and the prompt link is
					// shown again.
					if (dataTableDJDK.Rows.Count>0)
						this.linkLabel1.Visible=false;
					else
						this.linkLabel1.Visible=true;
				}
			}
			}
 
		}
		#endregion
		
		#region  增删改
		/// <summary>
		/// Resets the values passed in from the entry dialog so the next Add starts empty. BQDSDJSK
		/// is not reset here.
		/// </summary>
		private void ClearUnit()
		{
			// The dialog fields are cleared so a later Add without new input adds only default
			// values.
			LSNSR=string.Empty;		//临时纳税人名称
			NSRDM=string.Empty;		//临时纳税人代码
			ZSXM	=string.Empty; //征收项目
			XMDM	=string.Empty;//征收项目代码
			ZSPM=string.Empty;//征收品目
			PMDM	=string.Empty;//征收品目代码
			SYSL	=0;              //适用税率
			STJGDL	=0;  		//受托加工数量
			CLCB=0;          //材料成本
			JGF=0;           //加工费
			ZCJSJG	=0;            //组成计价
			TLCPXSJG=0;
		}  
	
		//添加一条明细记录
		public void Add() {
			// NewRow gives DBNull in each column that is not set below, which is what a row added
			// with a blank LSNSR holds.
			DataRow rowNew = dataTableDJDK.NewRow();
            // A blank client name adds a row with only default values, which still counts as a row
            // for Save.
            if (LSNSR!=string.Empty)
            {
				rowNew["LSNSRMC"] = LSNSR;
				rowNew["LSNSRDM"] = NSRDM; 
				// SDFSDM is the public field set by the host, not one of the fields that ClearUnit
				// resets.
				rowNew["SDFSDM"] = SDFSDM; 
				rowNew["ZSXMMC"] = ZSXM; 
				rowNew["ZSXMDM"] = XMDM;
				rowNew["ZSPMDM"] = PMDM; 
				rowNew["ZSPMMC"] = ZSPM; 
				// SYSL is stored exactly as given; whether it is a percent or a unit amount is
				// recorded only by IsBlsl.
				rowNew["SYSL"] = SYSL;   
				rowNew["WTJGSL"] = STJGDL; 
				rowNew["CLCB"] = CLCB; 
				rowNew["JGF"] = JGF; 
				rowNew["ZCJSJG"] = ZCJSJG; 
				rowNew["TLCPXSJG"] = TLCPXSJG; 
				rowNew["BQDSDJSK"] = BQDSDJSK; 
		}
			// IsBlsl must be set on every row; Save and ErrorCheck cast it straight to bool.
			rowNew["IsBlsl"] = isBlsl;
			// Adding to the table refreshes the bound grid, so no explicit refresh is needed here.
			dataTableDJDK.Rows.Add(rowNew);
			if (linkLabel1.Visible)
				linkLabel1.Visible=false;
			// ClearUnit does not touch the new row; CalculateSummary then sums BQDSDJSK over all
			// rows, including this one.
			ClearUnit();//清空最近一次输入记录
			CalculateSummary();
			// Add does not save; the row lives only in the table until Save writes the file.
			Modified=true;
		}

		public void Delete()
		{
			// rowNumber comes from the last grid click or cell change and may point past the end
			// after rows were removed, so the range is checked first.
			if (dataTableDJDK.Rows.Count>0 && rowNumber >= 0 && rowNumber <= dataTableDJDK.Rows.Count-1) 
			{
				if (MessageBox.Show(this,"确定要删除选中的记录吗?", "提示",
					   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					   MessageBoxDefaultButton.Button2) ==DialogResult.Yes) {
					// rowNumber is not changed after removal, so it may now point at the next row
					// or past the end.
					dataTableDJDK.Rows.RemoveAt(rowNumber);
					CalculateSummary();
					Modified=true;
					// The total and the Modified flag are already updated before this message is
					// shown.
					MessageBox.Show(this," 删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					if (dataTableDJDK.Rows.Count==0)
						linkLabel1.Visible = true;
				}
            }
			else if (dataTableDJDK.Rows.Count==0)	
					MessageBox.Show(this,"无可删除数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show(this,"请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); 
		}


		/// <summary>
		/// Assumes rowNumber is a valid row, normally checked by GetModify first.
		/// </summary>
		public void SetModify() { 
			// Values are written into the existing row in place, so its position and saved XH
			// number stay the same.
			dataTableDJDK.Rows[rowNumber]["LSNSRMC"] = LSNSR;
			dataTableDJDK.Rows[rowNumber]["LSNSRDM"] = NSRDM; 
			// The item name and code are forced to the consumption-tax values, as Save does.
			dataTableDJDK.Rows[rowNumber]["ZSXMMC"] = "消费税"; 
			dataTableDJDK.Rows[rowNumber]["SDFSDM"] = SDFSDM;
			dataTableDJDK.Rows[rowNumber]["ZSXMDM"] = "03";
			dataTableDJDK.Rows[rowNumber]["ZSPMDM"] = PMDM; 
			dataTableDJDK.Rows[rowNumber]["SYSL"] = SYSL;   
			dataTableDJDK.Rows[rowNumber]["TLCPXSJG"] = TLCPXSJG; 
			dataTableDJDK.Rows[rowNumber]["WTJGSL"] = STJGDL; 
			dataTableDJDK.Rows[rowNumber]["CLCB"] = CLCB; 
			dataTableDJDK.Rows[rowNumber]["JGF"] = JGF; 
			dataTableDJDK.Rows[rowNumber]["ZCJSJG"] = ZCJSJG; 
			dataTableDJDK.Rows[rowNumber]["BQDSDJSK"] = BQDSDJSK; 
			dataTableDJDK.Rows[rowNumber]["ZSPMMC"] = ZSPM; 
			// IsBlsl is overwritten from the current isBlsl field, so the host must set that field
			// for edits as well as for adds.
			dataTableDJDK.Rows[rowNumber]["IsBlsl"] = isBlsl;
			ClearUnit();
			CalculateSummary();
			// Invalidate forces the read-only grid to repaint the changed cells.
			dataGrid1.Invalidate();
			Modified=true;
		}
		/// <summary>
		/// Copies the selected row into the public fields for the edit dialog; false means nothing
		/// is selected or a numeric cell would not parse.
		/// </summary>
		public bool GetModify()
		{
			// rowNumber can be -1 before any selection; an index past the end throws below and
			// lands in the catch.
			if (rowNumber<0)
				return false;
		
			try
			{
				// ToString of a DBNull cell gives an empty string, so text fields come back as ""
				// rather than null.
				LSNSR = dataTableDJDK.Rows[rowNumber]["LSNSRMC"].ToString();
				NSRDM = dataTableDJDK.Rows[rowNumber]["LSNSRDM"].ToString();
				// Item name and code are set to the fixed values, not read from the row.
				ZSXM = "消费税";
				XMDM="03";
				SDFSDM = dataTableDJDK.Rows[rowNumber]["SDFSDM"].ToString();
				PMDM = dataTableDJDK.Rows[rowNumber]["ZSPMDM"].ToString();
				// decimal.Parse fails on an empty cell, so a row added with a blank client name
				// makes GetModify return false. isBlsl is not read back from the row here.
				SYSL = decimal.Parse(dataTableDJDK.Rows[rowNumber]["SYSL"].ToString());
				TLCPXSJG = decimal.Parse(dataTableDJDK.Rows[rowNumber]["TLCPXSJG"].ToString());
				STJGDL = decimal.Parse(dataTableDJDK.Rows[rowNumber]["WTJGSL"].ToString());
				CLCB = decimal.Parse(dataTableDJDK.Rows[rowNumber]["CLCB"].ToString());
				JGF = decimal.Parse(dataTableDJDK.Rows[rowNumber]["JGF"].ToString());			
				ZCJSJG = decimal.Parse(dataTableDJDK.Rows[rowNumber]["ZCJSJG"].ToString());
				BQDSDJSK = decimal.Parse(dataTableDJDK.Rows[rowNumber]["BQDSDJSK"].ToString());
				ZSPM= dataTableDJDK.Rows[rowNumber]["ZSPMMC"].ToString(); 
				return true;
			}
			catch
			{
				// Any failure leaves the fields partly filled with values from the selected row.
				return false;
			}
		}  


		/// <summary>
		/// 数据检查
		/// </summary>
		/// <returns></returns>
		public string ErrorCheck()
		{
            
			// An empty table skips all checks and returns "".
			if (dataTableDJDK.Rows.Count>0)
			{	
				// temp_a to temp_d hold the client and item name of the last row seen in each
				// pair, used in the message for that pair.
				string temp_a="";
				string temp_b="";
				string temp_c="";
				string temp_d="";
				// bol_a to bol_h record whether each side of a pair has its required value; they
				// start false and are declared outside the client loop, so they are not reset
				// between clients.
				bool bol_a=false;
				bool bol_b=false;
				bool bol_c=false;
				bool bol_d=false;
				bool bol_e=false;
				bool bol_f=false;
				bool bol_g=false;
				bool bol_h=false;
				// Parity flags, one per code pair, flipped once for each matching row.
				bool a=true;
				bool b=true;
				bool c=true;
				bool d=true;
                foreach (DataRow item in dataTableDJDK.Rows)
			    {
                    // A rate-type row with tax due and zero quantity stops the check at the first
                    // such row.
                    if ((bool)item["IsBlsl"] && StaticLib.ToDecimal(item["BQDSDJSK"].ToString()) != 0 && StaticLib.ToDecimal(item["WTJGSL"].ToString()) == 0)
                        return item["ZSPMMC"] + " 受托加工数量不可为0！";
			    }
				// Client codes are collected once each so every client's rows are checked as one
				// group.
				ArrayList arrLSNSR = new ArrayList();
				// arrLSNSR keeps the client codes in first-seen order, so clients are checked in
				// that order.
				foreach (DataRow row in dataTableDJDK.Rows)
				{
					if (!arrLSNSR.Contains(row["LSNSRDM"].ToString()))
						arrLSNSR.Add(row["LSNSRDM"].ToString());
				}
				// Checks run one client at a time, and the first failing pair ends the whole
				// check.
				for (int j=0;j<arrLSNSR.Count;j++)
				{
					// Single quotes are doubled so a code holding a quote cannot break the Select
					// filter.
					foreach (DataRow row1 in this.dataTableDJDK.Select("LSNSRDM = '"+arrLSNSR[j].ToString().Replace("'","''")+"'"))
					{
						// The codes come in pairs: 0107/0109, 0110/0108, 0207/0209, 0208/0210. In
						// each pair one side needs a price (TLCPXSJG or ZCJSJG) and the other a
						// quantity (WTJGSL).
						switch (row1["ZSPMDM"].ToString())
						{
							case "0107":
								temp_a = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								// Example: TLCPXSJG 0 and ZCJSJG 500 give bol_a true, since either
								// price being non-zero is enough.
								bol_a = ((row1["TLCPXSJG"] != null && StaticLib.ToDecimal(row1["TLCPXSJG"].ToString()) != 0) || (row1["ZCJSJG"] != null && StaticLib.ToDecimal(row1["ZCJSJG"].ToString()) != 0));
								// Each pair's flag flips once per matching row, so it is true
								// again only after an even count, e.g. one row of each code in the
								// pair.
								a = !a;
								break;
							case "0109":
								temp_a = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								// Quantity side: bol_b is true only when WTJGSL is non-zero.
								bol_b = ((row1["WTJGSL"] != null && StaticLib.ToDecimal(row1["WTJGSL"].ToString()) != 0));
								a = !a;
								break;
							case "0110":
								temp_b = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_c = ((row1["WTJGSL"] != null && StaticLib.ToDecimal(row1["WTJGSL"].ToString()) != 0));
								b = !b;
								break;
							case "0108":
								temp_b = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_d = ((row1["TLCPXSJG"] != null && StaticLib.ToDecimal(row1["TLCPXSJG"].ToString()) != 0) || (row1["ZCJSJG"] != null && StaticLib.ToDecimal(row1["ZCJSJG"].ToString()) != 0));
								b = !b;
								break;
							case "0207":
								temp_c = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_e = ((row1["WTJGSL"] != null && StaticLib.ToDecimal(row1["WTJGSL"].ToString()) != 0));
								c = !c;
								break;
							case "0209":
								temp_c = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_f = ((row1["TLCPXSJG"] != null && StaticLib.ToDecimal(row1["TLCPXSJG"].ToString()) != 0) || (row1["ZCJSJG"] != null && StaticLib.ToDecimal(row1["ZCJSJG"].ToString()) != 0));
								c = !c;
								break;
							case "0208":
								temp_d = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_g = ((row1["WTJGSL"] != null && StaticLib.ToDecimal(row1["WTJGSL"].ToString()) != 0));
								d = !d;
								break;
							case "0210":
								temp_d = row1["LSNSRMC"].ToString()+row1["ZSPMMC"].ToString();
								bol_h = ((row1["TLCPXSJG"] != null && StaticLib.ToDecimal(row1["TLCPXSJG"].ToString()) != 0) || (row1["ZCJSJG"] != null && StaticLib.ToDecimal(row1["ZCJSJG"].ToString()) != 0));
								d = !d;
								break;
						}
					}
					// A pair fails when only one side is filled, or when an odd number of rows
					// came in, such as only one half of the pair.
					if (bol_a!=bol_b || !a) return temp_a +" 采用复合计征方式计算消费税，该数据尚未填写完整";
					if (bol_c!=bol_d || !b) return temp_b +" 采用复合计征方式计算消费税，该数据尚未填写完整";
					if (bol_e!=bol_f || !c) return temp_c +" 采用复合计征方式计算消费税，该数据尚未填写完整";
					if (bol_g!=bol_h || !d) return temp_d +" 采用复合计征方式计算消费税，该数据尚未填写完整";
				}
			}
			// An empty string means no problem; Save treats both null and "" that way.
			return "";
		}

		/// <summary>
		/// Builds the path from sbFileName, so LoadZenmetorData must have run first.
		/// </summary>
		public bool NewZenmetor
		{
			get
			{
				// True only for the unsent folder when nothing has been saved for this month; a
				// sent filing never counts as new.
				return NsrEnvironment.CurFolder == FolderType.Weizr && !File.Exists(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			}
		}	

		#endregion

		#region     初始化申报表控件
		public override void LoadZenmetorControl() 
		{
			// The base class runs first, and the colours and header texts below are set after it.
			base.LoadZenmetorControl();

            #region   初始化为申报表控件赋初始值
            #region 设置BackColor 
            // 申报表页面控件的颜色
            this.BackColor = SbxmBase.ZenmetorBackColor;
            #region  Title颜色
            // The four value labels take the shared title colour; the caption labels keep their
            // designer colour.
            this.labelNsrsbh.ForeColor = SbxmBase.TitleForColor;
            this.labelSssj1.ForeColor = SbxmBase.TitleForColor;
            this.labelSssj2.ForeColor = SbxmBase.TitleForColor;
            this.labelSbrq.ForeColor = SbxmBase.TitleForColor;
            #endregion

            #region  DataGrid背景颜色
            this.dataGridTableStyle1.BackColor = Color.White;
            #endregion


			#region  Label背景颜色
			// The footer cells copy label4's current background so the total row looks uniform.
			this.labelYSSE.BackColor = this.label4.BackColor;
			this.labelKSSL.BackColor = this.label4.BackColor;
			this.labelJSJE.BackColor = this.label4.BackColor;
			this.labelJMSE.BackColor = this.label4.BackColor;
			this.label6.BackColor = this.label4.BackColor;
			#endregion

            #region  本期征收税额字体颜色 
            this.label5.ForeColor = Color.Blue;
            #endregion

			#region   申报表数据视图前景色
			// 申报数据视图前景色
			this.dataGridTableStyle1.ForeColor = 
				NsrEnvironment.CurFolder == FolderType.Weizr ? Color.Black : SbxmBase.InActiveTextBoxBackColor;
			#endregion
            #endregion 
 
            #region 页面数据初始化
            //申报表头的申报日期,时间段
            this.labelNsrsbh.Text = NsrBasicInfor.Nsrsbh;
            this.labelNsrmc.Text = NsrBasicInfor.Nsrmc;
            // Labels show the dates in Chinese long form, e.g. 2024年01月31日, while the Tag keeps
            // yyyyMMdd for Save.
            this.labelSssj1.Text = SSQS.ToString("yyyy年MM月dd日");
            this.labelSssj1.Tag = SSQS.ToString("yyyyMMdd");
            this.labelSssj2.Text = SSQZ.ToString("yyyy年MM月dd日");;
            this.labelSssj2.Tag = SSQZ.ToString("yyyyMMdd");
            // sbrq reflects a loaded file only if LoadZenmetorData ran before this method.
            this.labelSbrq.Text = this.sbrq.ToString("yyyy年MM月dd日");
            this.labelSbrq.Tag = this.sbrq.ToString("yyyyMMdd");
            
            #endregion 

            #endregion

			// Set last, so the flag is true only after all labels are filled.
			ZenmetorControlLoaded = true;
		}
		#endregion	 
 
		private void UserControlNewSB064_Resize(object sender, System.EventArgs e) {
		}

        //加载用户控件时执行
		private void UserControlNewSB064_Load(object sender, System.EventArgs e) { 
	
			// A null image leaves the existing background image in place.
			if (imgGround != null)
				this.BackgroundImage = imgGround;

			panelContent.BackColor = colorGround;
				
			for (int i=0;i<panelContent.Controls.Count;i++)
			{
				// Only direct children of panelContent are checked, by name prefix rather than by
				// type.
				if (panelContent.Controls[i].Name.ToString().StartsWith("label"))
					panelContent.Controls[i].BackColor = colorGround;
			}
			// Blocks the grid's blank new row; rows are only added through Add.
			dataTableDJDK.DefaultView.AllowNew = false;

		}

        #region 计算合计
        /// <summary>
        /// Example: rows of 1200.5 and 300 give 1,500.50; an empty table clears the label instead
        /// of showing zero.
        /// </summary>
        private void CalculateSummary()
		{	
			if (dataTableDJDK.Rows.Count>0)
				label5.Text =  StaticLib.ToDecimal(dataTableDJDK.Compute("SUM(BQDSDJSK)",null).ToString()).ToString("#,##0.#0");
			else
                label5.Text = null;
		}
		#endregion

		private void dataGrid1_MouseUp(object sender, MouseEventArgs e)
		{
			// HitTest works with client coordinates, which MouseEventArgs already provides.
			Point pt= new Point(e.X,e.Y);
			DataGrid.HitTestInfo hit=dataGrid1.HitTest(pt);
			if(hit.Type==DataGrid.HitTestType.Cell)
			{
				// Only hits on a cell change the selection; clicks on headers or blank space leave
				// rowNumber as it was.
				rowNumber=hit.Row;
				this.dataGrid1.Select(hit.Row);
				// Selecting the whole row with a blue highlight makes the Delete and modify target
				// visible.
				dataGrid1.SelectionBackColor=Color.Blue;
				// 双击
				if (pX==e.X && pY==e.Y)
				{
					if (OnModify != null)
						OnModify(this,null);
				}
				else
				{
					// The position is stored only when it differs, so a third click at the same
					// point fires OnModify again.
					pY = e.Y;
					pX = e.X;
				}
			}			
		}


		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{ 
			// Keyboard moves also change the selection, so Delete and GetModify follow arrow keys
			// as well as clicks.
			this.dataGrid1.Select(this.dataGrid1.CurrentCell.RowNumber);
			dataGrid1.SelectionBackColor=Color.Blue;
			rowNumber = dataGrid1.CurrentCell.RowNumber;
		} 

		/// <summary>
		/// Switches the form between read-only and editable looks by enabling and recolouring
		/// controls.
		/// </summary>
		public void SetDisabledMode(bool disabled)
		{
			if (disabled)
			{
				// Disabling touches only the grid, labels and link labels that sit directly in
				// panelContent; labels inside panelHead and panelFoot are only recoloured.
				panelContent.BackColor = colorGround;
				foreach (Control control in this.panelContent.Controls)
				{
					if ((control is DataGrid) || (control is Label) || (control is LinkLabel))
					{
						// Because disabled is true in this branch, Enabled becomes false.
						control.Enabled=!disabled;
						control.ForeColor = SbxmBase.InActiveTextBoxBackColor ;
					}
				}
				foreach (Control control in this.panelHead.Controls)
				{
					if (control is Label)
					{
						((Label)control).BackColor = this.panelContent.BackColor;
						// Both lines set the same property; the label keeps panelContent's colour.
						control.BackColor = this.panelContent.BackColor;
					}
				}

				foreach (Control control in this.panelFoot.Controls)
				{
					if (control is Label)
					{
						((Label)control).BackColor = this.panelContent.BackColor;
						((Label)control).ForeColor = SbxmBase.TitleForColor;
					}
				}
			}
			else
			{  
				// Enabling clears the disabled state of the same controls, and the colours are put
				// back in the loops below.
				foreach (Control control in this.panelContent.Controls)
				{
					if ((control is DataGrid)||(control is Label) || (control is LinkLabel))
					{
						control.Enabled=!disabled;
					}
				}
				foreach (Control control in this.panelHead.Controls)
				{
					if (control is Label)
					{
						((Label)control).BackColor = this.panelContent.BackColor;
						// The five value labels return to the title colour, and the caption labels
						// go black.
						if (((Label)control).Name == "labelNsrsbh" || ((Label)control).Name == "labelNsrmc" || ((Label)control).Name == "labelSbrq" || ((Label)control).Name == "labelSssj1" || ((Label)control).Name == "labelSssj2")
							((Label)control).ForeColor = SbxmBase.TitleForColor;
						else
							control.ForeColor = Color.Black;
					}
				}

				foreach (Control control in this.panelFoot.Controls)
				{
					if (control is Label)
					{
						((Label)control).BackColor = this.panelContent.BackColor;
						control.ForeColor = Color.Black;
					}
				}
				// label5 is set blue after the loop has made the footer labels black, matching
				// LoadZenmetorControl.
				this.label5.ForeColor = Color.Blue;
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// With no subscriber the click does nothing.
			if (OnAdd != null)
				OnAdd(this,null);
		}

        /// <summary>
        /// 快捷键 
        /// F4 增加
        /// Del 删除
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The hotkeys work only on unsent filings that have DJ_SDSZPM data; other keys go to
            // the base.
            if (keyData == Keys.F4 && NsrEnvironment.CurFolder == FolderType.Weizr && this.ExistHD)
            {
                // Returning true below marks the key as handled even when nobody listens to OnAdd.
                if (OnAdd != null)
                    OnAdd(this, null);
                return true;
            }
            else if (keyData == Keys.Delete && NsrEnvironment.CurFolder == FolderType.Weizr && this.ExistHD)
            {
                // Delete shows its own confirmation and messages, so the key is handled here in
                // all cases.
                this.Delete();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Non-zero values keep at least two decimals with no separators, e.g. 1234.5 gives
		/// "1234.50". Zero is saved as "0".
		/// </summary>
		private string ResultForSave(string str_num)
		{
			// Example: "1,234.5" becomes "1234.50" if ToDecimal accepts the separator, and ""
			// becomes "0".
			decimal d_num = StaticLib.ToDecimal(str_num);
			if (d_num !=0)
				return d_num.ToString("###0.#0");
			else
				return "0";
					
		}

        #region   DataGrid Column Width  Changed
        /// <summary>
        /// Resizes and repositions the footer cells to match the grid columns. The labels pair with
        /// columns by position: column 3 with label7, 4 with labelJSJE, 5 with labelKSSL, 6 with
        /// label6, 7 with labelJMSE, 8 with labelYSSE and 9 with label5.
        /// </summary>
        private void dataGridTextBoxColumn_WidthChanged(object sender, EventArgs e)
		{
			this.label4.Location = new Point(0,0);
			// Footer cells follow the grid columns; the total label covers the first two columns.
			this.label4.Width = dataGridTextBoxColumn1.Width +dataGridTextBoxColumn2.Width ;
			// The footer label names do not match the data in their columns; go by position.
			label7.Width=dataGridTextBoxColumn3.Width;
			this.labelJSJE.Width = dataGridTextBoxColumn4.Width ;
			this.labelKSSL.Width = dataGridTextBoxColumn5.Width;
			this.label6.Width = dataGridTextBoxColumn6.Width;
			this.labelJMSE.Width = dataGridTextBoxColumn7.Width ;
			this.labelYSSE.Width = dataGridTextBoxColumn8.Width ;
			label5.Width = dataGridTextBoxColumn9.Width;
			// Example with the default widths: 230+80+90+110+80+98+98+110 = 896.
			int total = this.label4.Width + this.label7.Width +this.labelJSJE.Width +this.labelKSSL.Width +this.label6.Width +this.labelJMSE.Width +this.labelYSSE.Width +this.label5.Width  ;
			// The footer is never narrower than the grid.
			if (total < dataGrid1.Width)
				this.panelFoot.Width =dataGrid1.Width;
			else
				this.panelFoot.Width = total;
			// label5 takes the gap between grid width and column total, so the footer reaches the
			// grid edge. It shrinks when the columns are wider.
			this.label5.Width += dataGrid1.Width - total;
			// Each cell is placed at the right edge of the one before it, so this has to run after
			// the widths are set.
			this.label7.Location = new Point(label4.Location.X +label4.Width,label7.Location.Y);
			// Each cell starts where the one to its left ends, beginning at label4's x of 0.
			this.labelJSJE.Location = new Point(label7.Location.X +label7.Width,label7.Location.Y);
			this.labelKSSL.Location = new Point(labelJSJE.Location.X +labelJSJE.Width,this.labelKSSL.Location.Y);
			this.label6.Location = new Point(labelKSSL.Location.X +labelKSSL.Width,this.label6.Location.Y);
			this.labelJMSE.Location = new Point(label6.Location.X +label6.Width,this.labelJMSE.Location.Y);
            this.labelYSSE.Location = new Point(labelJMSE.Location.X + labelJMSE.Width, labelYSSE.Location.Y);
            // label5 comes last and already includes the width adjustment made above.
            this.label5.Location = new Point(labelYSSE.Location.X + labelYSSE.Width, label5.Location.Y);
        }
        #endregion

        #region  计算电子签名串位置
        /// <summary>
        /// 电子签名串显示的XSL路径Key
        /// </summary>
        protected override string XSLKey
        {
            // Also matched against each signature's BDID in ZenmetorCASignItem.
            get { return "SB064"; }
        }

        /// <summary>
        /// 电子签名串坐标点 X和相对于无资料申报表模版的ZoomNum
        /// </summary>
        public override Point CALocation
        {
            // A fixed point returned to the base class.
            get { return new Point(10,2); }
        }

        /// <summary>
        /// 动态设置电子签名串
        /// </summary>
        protected override Label caLabel
        {
            // The footer label beside "电子签名串", where the signature text is shown.
            get { return labelCASignContent; }
        }

        /// <summary>
        /// 查询已保存的电子签名串
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Only a signature whose BDID matches XSLKey belongs to this form; other entries
                // are skipped.
                if (ZenmetorData is Dkdj && (ZenmetorData as Dkdj).CASign != null && (ZenmetorData as Dkdj).CASign.BDList != null && (ZenmetorData as Dkdj).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in ((Dkdj)ZenmetorData).CASign.BDList)
                        if (item.BDID == this.XSLKey)
                            return item;
                    // A list without an entry for this form gives null, the same as no signature.
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 刷新服务提醒控件
        /// </summary>
        protected override Control caRefreshControl
        {
            get
            {
                // The title label is returned as the control to refresh.
                return label1;
            }
        }
        #endregion

        /// <summary>
        /// Static, so it is shared by all instances. It is used in sbFileName, in the page setup
        /// key and in the saved header.
        /// </summary>
        public static string BDDM = "SB064";			//申报表代码
		public static string BDDM_MC = "消费税代收代缴申报表";
		public static string SBBLX = "0";
		public static string DMSBZspm = "*DM1_SB_ZSPM*";	//代码申报子税品目
		public static string LszsFileNamePattern = "*SB_LSZS*";
		/// <summary>
		/// SbxmAbstract reads this static code and name, while Save writes "03" and "消费税" directly.
		/// </summary>
		public static string ZSXMDM="";				//征收项目代码
		public static string ZSXMDM_MC="";			//征收项目名称
	}
}
