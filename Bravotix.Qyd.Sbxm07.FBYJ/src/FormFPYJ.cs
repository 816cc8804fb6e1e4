/*
 * Edits a list of invoice number ranges and stores it as an XML request file named after the
 * taxpayer and period. Each range has an invoice code, start and end number, count, kind and
 * issue-date range. Once a reply summary file is available, the reply is shown as an HTML notice.
 * The host calls LoadZenmetorData first: it picks the request file, deserializes it, gathers
 * ranges and a suggested start date from earlier filings in GetCheckData, and reads the reply
 * fields in GetHtmlString. LoadZenmetorControl then copies that state into the grid, date pickers,
 * status header and browser. Adding and editing go through the FormTJYJHD dialog, deletion uses
 * the grid's operation column, and Save rebuilds the request from the grid table and overwrites
 * the file that the Generate and file-list members find through sbFileName.
 */
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Bravotix.Qyd.Sbxm07.FBYJ
{
	/// <summary>
	/// Implements the SbxmBase members for item FP001. Every member that locates the request file
	/// depends on sbFileName, and only LoadZenmetorData assigns it.
	/// </summary>
	public class FormFPYJ : Bravotix.Qyd.Data.SbxmBase
	{
		private System.Windows.Forms.Button buttonADD;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Data.DataSet dataSet1;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
		/// <summary>
		/// TableTmp is the grid source and the only input Save reads. Its columns are given no
		/// DataType, so every cell holds a string. The ID column is a per-row key used to find a
		/// row again after the editor closes.
		/// </summary>
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumnFPDM;
		private System.Data.DataColumn dataColumnFPQSHM;
		private System.Data.DataColumn dataColumnFPZZHM;
		private System.Data.DataColumn dataColumnFS;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Data.DataColumn dataColumnFPZLDM;
		private System.Data.DataColumn dataColumnFPZLMC;
		private DevExpress.XtraGrid.Columns.GridColumn colFPDM;
		private DevExpress.XtraGrid.Columns.GridColumn colFPQSHM;
		private DevExpress.XtraGrid.Columns.GridColumn colFPZZHM;
		private DevExpress.XtraGrid.Columns.GridColumn colFS;
		private DevExpress.XtraGrid.Columns.GridColumn colFPZLDM;
		private DevExpress.XtraGrid.Columns.GridColumn colFPZLMC;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCZ;
		/// <summary>
		/// Request file name in the form SB1_&lt;Nsrsbh&gt;_FP001_FP001_&lt;yyyyMM&gt;.xml. It is
		/// null until LoadZenmetorData runs, and Path.Combine throws ArgumentNullException on a
		/// null part, so Save and the file members need that call first.
		/// </summary>
		private string sbFileName;
		private System.Windows.Forms.Panel panelSJ;
		private System.Windows.Forms.Panel panelHead;
		private System.Windows.Forms.Label labelZT;
		private System.Windows.Forms.Label labelBSRQ;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Displays htmlString. It is made visible and placed under the grid only when a reply file
		/// name is set.
		/// </summary>
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		/// <summary>
		/// The FP_GPXX document that is last by file name, or an empty XmlDocument when none is
		/// found. It is only handed on to the range editor.
		/// </summary>
		private System.Xml.XmlDocument xmlDocFP_GPXX;
		/// <summary>
		/// TableHDchk holds the code, start and end of ranges from recent earlier filings,
		/// collected by GetCheckData and passed to the editor as its check table. GetCheckData only
		/// appends to it.
		/// </summary>
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumnFPDMchk;
		private System.Data.DataColumn dataColumnFPHSchk;
		private System.Data.DataColumn dataColumnFPHZchk;
		private System.Data.DataColumn KPRQ_S;
		private System.Data.DataColumn KPRQ_Z;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKPRQ_S;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKPRQ_Z;
		private System.Data.DataColumn dataColumnID;
		/// <summary>
		/// Suggested start date for the request. DateTime.MinValue means no recent filing has been
		/// seen.
		/// </summary>
		private DateTime newDay;
		private string htmlString;
		private string JGMC;
		/// <summary>
		/// The request being shown. It is set by deserialization in LoadZenmetorData or replaced by
		/// Save, and it is null before either; GetSbxmAbstract reads its Head and throws while it
		/// is null.
		/// </summary>
		private Fpyj fpyj;
		private System.ComponentModel.Container components = null;
		private string SBBDM = "FP001";
		/// <summary>
		/// BDDM filters this form's rows in the SSSX and reply XPath queries, and it is written
		/// into the request header, the summary and the control row.
		/// </summary>
		private string BDDM = "FP001";
		private string BDMC = "发票验旧";
		/// <summary>
		/// Set after an edit through the editor or a single-click delete. The Closing handler
		/// offers to save while it is true.
		/// </summary>
		private bool isModified = false;
		/// <summary>
		/// alFpzldm and alFpzlmc are parallel lists of kind codes and kind names. htFpzldm maps
		/// each kind code to a Hashtable whose keys are the FPDM values of that kind, each with an
		/// empty-string value. GetCheckData fills all three, and the editor receives them on every
		/// open.
		/// </summary>
		private ArrayList alFpzldm = new ArrayList();
		private ArrayList alFpzlmc = new ArrayList();
		private Hashtable htFpzldm = new Hashtable();
		/// <summary>
		/// SQRQ, MSG and JGDM start empty and are overwritten from the matching reply node in
		/// GetHtmlString. An empty JGDM counts as not approved in the status checks.
		/// </summary>
		private string SQRQ = "";
		private string MSG = "";
		private string JGDM = "";
		/// <summary>
		/// Holds either 0 or 1. GetCheckData sets it to 1 when a matching SBQK row exists while the
		/// grid table is still empty, and the editor receives the value on each open.
		/// </summary>
		private int iisfirstTicket = 0;
		
		public FormFPYJ()
		{
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the designer layout: the grid sits at top 48, the date panel and status header
		/// start hidden, and the browser and buttons sit at the bottom. LoadZenmetorControl later
		/// repositions or hides these, depending on whether a reply exists. The delete column
		/// gridColumnCZ uses a hyperlink editor captioned 删除, and the kind code column has no
		/// visible index, so only the kind name shows. The grid's click, double-click and
		/// mouse-down handlers drive deletion and editing.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(Bravotix.Qyd.Sbxm07.FBYJ.FormFPYJ));
			this.buttonADD = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumnFPDM = new System.Data.DataColumn();
			this.dataColumnFPQSHM = new System.Data.DataColumn();
			this.dataColumnFPZZHM = new System.Data.DataColumn();
			this.dataColumnFS = new System.Data.DataColumn();
			this.dataColumnFPZLDM = new System.Data.DataColumn();
			this.dataColumnFPZLMC = new System.Data.DataColumn();
			this.KPRQ_S = new System.Data.DataColumn();
			this.KPRQ_Z = new System.Data.DataColumn();
			this.dataColumnID = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumnFPDMchk = new System.Data.DataColumn();
			this.dataColumnFPHSchk = new System.Data.DataColumn();
			this.dataColumnFPHZchk = new System.Data.DataColumn();
			this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFPDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFPQSHM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFPZZHM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFS = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFPZLDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFPZLMC = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCZ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.gridColumnKPRQ_S = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKPRQ_Z = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelSJ = new System.Windows.Forms.Panel();
			this.panelHead = new System.Windows.Forms.Panel();
			this.labelZT = new System.Windows.Forms.Label();
			this.labelBSRQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
			this.panelSJ.SuspendLayout();
			this.panelHead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// buttonADD
			// 
			this.buttonADD.Location = new System.Drawing.Point(34, 16);
			this.buttonADD.Name = "buttonADD";
			this.buttonADD.Size = new System.Drawing.Size(94, 23);
			this.buttonADD.TabIndex = 7;
			this.buttonADD.Text = "添加验旧号段";
			this.buttonADD.Click += new System.EventHandler(this.buttonADD_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(23, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "开具起始时间";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(279, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "开具截止时间";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCancel.Location = new System.Drawing.Point(373, 290);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonSave.Location = new System.Drawing.Point(245, 290);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.TabIndex = 5;
			this.buttonSave.Text = "保存申请";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "yyyy年MM月dd日";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(111, 12);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
			this.dateTimePicker1.TabIndex = 9;
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.CustomFormat = "yyyy年MM月dd日";
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker2.Location = new System.Drawing.Point(375, 12);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(136, 21);
			this.dateTimePicker2.TabIndex = 10;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable1,
																		  this.dataTable2});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumnFPDM,
																			  this.dataColumnFPQSHM,
																			  this.dataColumnFPZZHM,
																			  this.dataColumnFS,
																			  this.dataColumnFPZLDM,
																			  this.dataColumnFPZLMC,
																			  this.KPRQ_S,
																			  this.KPRQ_Z,
																			  this.dataColumnID});
			this.dataTable1.TableName = "TableTmp";
			// 
			// dataColumnFPDM
			// 
			this.dataColumnFPDM.Caption = "发票代码";
			this.dataColumnFPDM.ColumnName = "FPDM";
			// 
			// dataColumnFPQSHM
			// 
			this.dataColumnFPQSHM.Caption = "发票起始号码";
			this.dataColumnFPQSHM.ColumnName = "FPQSHM";
			// 
			// dataColumnFPZZHM
			// 
			this.dataColumnFPZZHM.Caption = "发票终止号码";
			this.dataColumnFPZZHM.ColumnName = "FPZZHM";
			// 
			// dataColumnFS
			// 
			this.dataColumnFS.Caption = "份数";
			this.dataColumnFS.ColumnName = "FS";
			// 
			// dataColumnFPZLDM
			// 
			this.dataColumnFPZLDM.Caption = "发票种类代码";
			this.dataColumnFPZLDM.ColumnName = "FPZLDM";
			// 
			// dataColumnFPZLMC
			// 
			this.dataColumnFPZLMC.Caption = "发票种类名称";
			this.dataColumnFPZLMC.ColumnName = "FPZLMC";
			// 
			// KPRQ_S
			// 
			this.KPRQ_S.ColumnName = "KPRQ_S";
			// 
			// KPRQ_Z
			// 
			this.KPRQ_Z.ColumnName = "KPRQ_Z";
			// 
			// dataColumnID
			// 
			this.dataColumnID.ColumnName = "ID";
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumnFPDMchk,
																			  this.dataColumnFPHSchk,
																			  this.dataColumnFPHZchk});
			this.dataTable2.TableName = "TableHDchk";
			// 
			// dataColumnFPDMchk
			// 
			this.dataColumnFPDMchk.ColumnName = "FPDMchk";
			// 
			// dataColumnFPHSchk
			// 
			this.dataColumnFPHSchk.ColumnName = "FPHSchk";
			// 
			// dataColumnFPHZchk
			// 
			this.dataColumnFPHZchk.ColumnName = "FPHZchk";
			// 
			// repositoryItemHyperLinkEdit1
			// 
			this.repositoryItemHyperLinkEdit1.AutoHeight = false;
			this.repositoryItemHyperLinkEdit1.Caption = "删除";
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			this.repositoryItemHyperLinkEdit1.SingleClick = true;
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.DataSource = this.dataTable1;
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(0, 48);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemHyperLinkEdit1,
																												 this.repositoryItemHyperLinkEdit2});
			this.gridControl1.Size = new System.Drawing.Size(730, 232);
			this.gridControl1.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 11;
			this.gridControl1.Text = "gridControl1";
			this.gridControl1.DoubleClick += new EventHandler(this.gridControl1_DoubleClick);
			this.gridControl1.Click += new EventHandler(this.gridControl1_Click);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.colFPDM,
																							 this.colFPQSHM,
																							 this.colFPZZHM,
																							 this.colFS,
																							 this.colFPZLDM,
																							 this.colFPZLMC,
																							 this.gridColumnCZ,
																							 this.gridColumnKPRQ_S,
																							 this.gridColumnKPRQ_Z});
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsView.ShowDetailButtons = false;
			this.gridView1.OptionsView.ShowFilterPanel = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
			this.gridView1.Click += new EventHandler(this.gridView1_Click);
			this.gridView1.MouseDown += new MouseEventHandler(this.gridView1_MouseDown);
			// 
			// colFPDM
			// 
			this.colFPDM.Caption = "发票代码";
			this.colFPDM.FieldName = "FPDM";
			this.colFPDM.HeaderStyleName = "Style1";
			this.colFPDM.Name = "colFPDM";
			this.colFPDM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.NonEditable)));
			this.colFPDM.VisibleIndex = 1;
			this.colFPDM.Width = 81;
			// 
			// colFPQSHM
			// 
			this.colFPQSHM.Caption = "发票起始号码";
			this.colFPQSHM.FieldName = "FPQSHM";
			this.colFPQSHM.HeaderStyleName = "Style1";
			this.colFPQSHM.Name = "colFPQSHM";
			this.colFPQSHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.colFPQSHM.VisibleIndex = 2;
			this.colFPQSHM.Width = 87;
			// 
			// colFPZZHM
			// 
			this.colFPZZHM.Caption = "发票终止号码";
			this.colFPZZHM.FieldName = "FPZZHM";
			this.colFPZZHM.HeaderStyleName = "Style1";
			this.colFPZZHM.Name = "colFPZZHM";
			this.colFPZZHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.colFPZZHM.VisibleIndex = 3;
			this.colFPZZHM.Width = 87;
			// 
			// colFS
			// 
			this.colFS.Caption = "份数";
			this.colFS.FieldName = "FS";
			this.colFS.HeaderStyleName = "Style1";
			this.colFS.Name = "colFS";
			this.colFS.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.colFS.StyleName = "Style2";
			this.colFS.SummaryItem.DisplayFormat = "合计: {0}";
			this.colFS.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colFS.VisibleIndex = 6;
			this.colFS.Width = 71;
			// 
			// colFPZLDM
			// 
			this.colFPZLDM.Caption = "发票种类代码";
			this.colFPZLDM.FieldName = "FPZLDM";
			this.colFPZLDM.Name = "colFPZLDM";
			this.colFPZLDM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.colFPZLDM.Width = 20;
			// 
			// colFPZLMC
			// 
			this.colFPZLMC.Caption = "发票种类";
			this.colFPZLMC.FieldName = "FPZLMC";
			this.colFPZLMC.HeaderStyleName = "Style1";
			this.colFPZLMC.Name = "colFPZLMC";
			this.colFPZLMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.colFPZLMC.VisibleIndex = 0;
			this.colFPZLMC.Width = 188;
			// 
			// gridColumnCZ
			// 
			this.gridColumnCZ.ColumnEdit = this.repositoryItemHyperLinkEdit2;
			this.gridColumnCZ.Name = "gridColumnCZ";
			this.gridColumnCZ.VisibleIndex = 7;
			this.gridColumnCZ.Width = 32;
			// 
			// repositoryItemHyperLinkEdit2
			// 
			this.repositoryItemHyperLinkEdit2.AutoHeight = false;
			this.repositoryItemHyperLinkEdit2.Caption = "删除";
			this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
			this.repositoryItemHyperLinkEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemHyperLinkEdit2_ButtonClick);
			this.repositoryItemHyperLinkEdit2.Click += new EventHandler(this.repositoryItemHyperLinkEdit2_Click);
			// 
			// gridColumnKPRQ_S
			// 
			this.gridColumnKPRQ_S.Caption = "开具起始时间";
			this.gridColumnKPRQ_S.FieldName = "KPRQ_S";
			this.gridColumnKPRQ_S.HeaderStyleName = "Style1";
			this.gridColumnKPRQ_S.Name = "gridColumnKPRQ_S";
			this.gridColumnKPRQ_S.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.gridColumnKPRQ_S.VisibleIndex = 4;
			this.gridColumnKPRQ_S.Width = 85;
			// 
			// gridColumnKPRQ_Z
			// 
			this.gridColumnKPRQ_Z.Caption = "开具截止时间";
			this.gridColumnKPRQ_Z.FieldName = "KPRQ_Z";
			this.gridColumnKPRQ_Z.HeaderStyleName = "Style1";
			this.gridColumnKPRQ_Z.Name = "gridColumnKPRQ_Z";
			this.gridColumnKPRQ_Z.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.gridColumnKPRQ_Z.VisibleIndex = 5;
			this.gridColumnKPRQ_Z.Width = 85;
			// 
			// panelSJ
			// 
			this.panelSJ.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.label2,
																				  this.label1,
																				  this.dateTimePicker2,
																				  this.dateTimePicker1});
			this.panelSJ.Location = new System.Drawing.Point(296, 8);
			this.panelSJ.Name = "panelSJ";
			this.panelSJ.Size = new System.Drawing.Size(280, 40);
			this.panelSJ.TabIndex = 12;
			this.panelSJ.Visible = false;
			// 
			// panelHead
			// 
			this.panelHead.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.labelZT,
																					this.labelBSRQ,
																					this.label6,
																					this.label14});
			this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHead.Location = new System.Drawing.Point(0, 0);
			this.panelHead.Name = "panelHead";
			this.panelHead.Size = new System.Drawing.Size(730, 36);
			this.panelHead.TabIndex = 53;
			this.panelHead.Visible = false;
			// 
			// labelZT
			// 
			this.labelZT.ForeColor = System.Drawing.Color.Blue;
			this.labelZT.Location = new System.Drawing.Point(287, 16);
			this.labelZT.Name = "labelZT";
			this.labelZT.Size = new System.Drawing.Size(100, 17);
			this.labelZT.TabIndex = 48;
			this.labelZT.Click += new EventHandler(this.labelZT_Click);
			// 
			// labelBSRQ
			// 
			this.labelBSRQ.ForeColor = System.Drawing.Color.Blue;
			this.labelBSRQ.Location = new System.Drawing.Point(103, 16);
			this.labelBSRQ.Name = "labelBSRQ";
			this.labelBSRQ.Size = new System.Drawing.Size(100, 17);
			this.labelBSRQ.TabIndex = 46;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(223, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 17);
			this.label6.TabIndex = 47;
			this.label6.Text = "状态";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(31, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 17);
			this.label14.TabIndex = 45;
			this.label14.Text = "申请日期";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(480, 288);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(300, 150);
			this.axWebBrowser1.TabIndex = 54;
			// 
			// FormFPYJ
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(730, 330);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.axWebBrowser1,
																		  this.panelHead,
																		  this.panelSJ,
																		  this.gridControl1,
																		  this.buttonADD,
																		  this.buttonCancel,
																		  this.buttonSave});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFPYJ";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "发票验旧申请单";
			this.Closing += new CancelEventHandler(this.FormFPYJ_Closing);
			this.Load += new EventHandler(this.FormFPYJ_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
			this.panelSJ.ResumeLayout(false);
			this.panelHead.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Copies into destfolder under the same file name, replacing any existing copy. Returns
		/// the new path, or empty text if the source is missing.
		/// </summary>
		private string copyFile(string sourcefilepath, string destfolder)
		{
			
			if (System.IO.File.Exists(sourcefilepath))
			{
				System.IO.FileInfo fi = new System.IO.FileInfo(sourcefilepath);
				// Only the source's file name is kept, so the copy lands directly in destfolder.
				string destpath = System.IO.Path.Combine(destfolder, fi.Name);
				fi.CopyTo(destpath, true);
				return destpath;
			}
			return "";
		}
		
		/// <summary>
		/// Builds the list entry for this item from fixed values and the current request. It uses
		/// the form code and name, type "0", tax "0", SBNY as yyyyMM, the current date as yyyyMMdd,
		/// and the period from the loaded request header.
		/// </summary>
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			Bravotix.Qyd.Data.SbxmAbstract sbxmabs = new Bravotix.Qyd.Data.SbxmAbstract();
			sbxmabs.Nsrmc = this.NsrBasicInfor.Nsrmc;
			sbxmabs.Nsrsbh = this.NsrBasicInfor.Nsrsbh;
			sbxmabs.Sbbdm = this.BDDM;
			sbxmabs.Sbblx = "0";
			sbxmabs.Sbbmc = this.BDMC;
			sbxmabs.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmabs.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmabs.SE = "0";
			sbxmabs.SSQS = this.fpyj.Head.SSQS;
			sbxmabs.SSQZ = this.fpyj.Head.SSQZ;
			return sbxmabs;
		}
		
		/// <summary>
		/// Applies the state left by LoadZenmetorData to the controls. This covers the status
		/// header and browser when a reply exists, read-only mode in the Sent box, grid rows from
		/// fpyj, the date pickers from the request period, and a form height of 368 or 588.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			if (this.HZWJM != "")
			{
				// Navigating to about:blank and pumping messages until Busy clears gives the
				// browser a Document, which the write below needs.
				object emptyParam = null;
				this.axWebBrowser1.Navigate("about:blank", ref emptyParam, ref emptyParam, ref emptyParam, ref emptyParam);
				// Shows the reply's result name. Without a matching reply node JGMC stays unset,
				// and the label is blank.
				this.labelZT.Text = this.JGMC;
				// Underline and hand cursor mark the status as clickable, matching the condition
				// in labelZT_Click.
				if (MSG != null && MSG.Length>0 && this.JGDM != "0000")
				{
					this.labelZT.Font = new Font("宋体", 9, System.Drawing.FontStyle.Underline);
					this.labelZT.Cursor = System.Windows.Forms.Cursors.Hand;
				}
				// Any code other than 0000, including 2000 and the empty default, turns the status
				// red.
				if (this.JGDM !="0000")
				{
					this.labelZT.ForeColor = Color.Red;
				}
				while (this.axWebBrowser1.Busy)
				{
					System.Windows.Forms.Application.DoEvents();
				}							
			}
			// In the Sent box the form becomes read-only: no saving, no date changes and no delete
			// column. buttonADD is hidden by both layout branches further down.
			if (NsrEnvironment.CurFolder == FolderType.SentBox)
			{
				//当前处于已发送文件夹
				buttonSave.Enabled = false;
				dateTimePicker1.Enabled = false;
				dateTimePicker2.Enabled = false;
				// VisibleIndex -1 hides the delete column, so sent requests cannot lose rows.
				gridColumnCZ.VisibleIndex = -1;
			}
			else
			{
				//设为可用
				buttonSave.Enabled = true;			
			}
			//绑定发票验旧信息
			this.dataTable1.Rows.Clear();
			// Each Body row becomes one grid row, with FPHS and FPHZ filling the start and end
			// number columns.
			if (fpyj!=null && fpyj.Body!=null && fpyj.Body.Length>0)
			{
				for (int i = 0; i < fpyj.Body.Length; i++)
				{
					DataRow dataRow = this.dataTable1.NewRow();
					dataRow["FPDM"] = fpyj.Body[i].FPDM;
					dataRow["FPQSHM"] = fpyj.Body[i].FPHS;
					dataRow["FPZZHM"] = fpyj.Body[i].FPHZ;
					dataRow["FS"] = fpyj.Body[i].FS;
					dataRow["FPZLDM"] = fpyj.Body[i].FPZLDM;
					dataRow["FPZLMC"] = fpyj.Body[i].FPZLMC;
					dataRow["KPRQ_S"] = fpyj.Body[i].KPRQ_S;
					dataRow["KPRQ_Z"] = fpyj.Body[i].KPRQ_Z;
					// IDs come from the static counter on FormTJYJHD, so they stay unique across
					// every dialog instance. The edit path finds a row again by this ID.
					dataRow["ID"] = "" + FormTJYJHD.Id_Index;
					FormTJYJHD.Id_Index++;
					this.dataTable1.Rows.Add(dataRow);
				}
			}
			// ParseExact throws FormatException unless SSQS and SSQZ are exactly eight digits that
			// form a valid yyyyMMdd date.
			if (fpyj!=null && fpyj.Head!=null)
			{
				string SSQS = fpyj.Head.SSQS;
				string SSQZ = fpyj.Head.SSQZ;				
				DateTime dateSSQS = DateTime.ParseExact(SSQS,"yyyyMMdd",System.Globalization.DateTimeFormatInfo.InvariantInfo);
				// Writing the pickers here replaces the start date that GetCheckData may have set,
				// because this method runs after it.
				DateTime dateSSQZ = DateTime.ParseExact(SSQZ,"yyyyMMdd",System.Globalization.DateTimeFormatInfo.InvariantInfo);
				
				//设置期间
				this.dateTimePicker1.Value = dateSSQS;
				this.dateTimePicker2.Value = dateSSQZ;
				
				//设置备案日期
				string strBeiAnDate = "";
				// The SQRQ returned with the reply takes precedence; otherwise the saved SBRQ is
				// shown. It is parsed as yyyy-MM-dd, as in GetHtmlString.
				if (SQRQ != null && SQRQ.Length >= 8)
				{
					//已返回申报时间
					strBeiAnDate = StaticLib.ToDate(SQRQ,"yyyy-MM-dd").ToString("yyyy年MM月dd日");							
				}
				else
				{
					//未返回申报时间
					strBeiAnDate = StaticLib.ToDate(fpyj.Head.SBRQ,"yyyyMMdd").ToString("yyyy年MM月dd日");
				}
				// The date is shown as yyyy年MM月dd日, matching the picker format.
				this.labelBSRQ.Text = strBeiAnDate;
			}
			//根据HZ生成html代码
			if (this.HZWJM == "")
			{
				// Without a reply, a Sent-box request shows the header with the fixed status 待审核
				// and moves the date panel below it. In other folders the header is hidden and the
				// date panel goes to the top.
				if (NsrEnvironment.CurFolder == FolderType.SentBox)
				{
					panelHead.Visible = true;
					this.buttonADD.Visible = false;
					this.panelSJ.Top = this.panelHead.Height;
					this.labelZT.Text = "待审核";
				}
				else
				{
					panelHead.Visible = false;
					this.buttonADD.Visible = true;
					this.panelSJ.Top = 0;
				}
				this.axWebBrowser1.Visible = false;
				// Without a reply the browser is hidden and the form is shrunk to fit just the
				// grid and buttons. Below, 588 leaves room for the 215 px notice.
				this.Height = 368;
			}
			else
			{
				// With a reply, the header is shown, adding is hidden, and the browser is placed
				// 10 px under the grid at the grid's width.
				panelHead.Visible = true;
				this.buttonADD.Visible = false;
				this.panelSJ.Top = this.panelHead.Height;
				this.axWebBrowser1.Visible = true;
				this.axWebBrowser1.Left = this.gridControl1.Left;
				this.axWebBrowser1.Top = this.gridControl1.Bottom+10;
				this.axWebBrowser1.Width = this.gridControl1.Width;
				this.axWebBrowser1.Height = 215;
				// Writes the prepared notice directly into the blank document; close() ends the
				// write stream so the page renders.
				mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)this.axWebBrowser1.Document;
				// Document is null when the blank page has not loaded; nothing is then written and
				// the browser stays empty.
				if (doc != null)
				{
					doc.write(new object[]{this.htmlString});
					doc.close();
				}
				this.Height = 588;
			}
		}		
		/// <summary>
		/// Reads the reply summary at HZWJM and builds htmlString as a notice. JGDM 2000 gives a
		/// rejection text with an optional failed-range table, 0000 gives an approval text with the
		/// returned ranges, and any other code prints MSG as error text. The notice ends with the
		/// office name and processing date. The method also stores MSG, JGDM, JGMC and SQRQ for
		/// LoadZenmetorControl and labelZT_Click. With an empty HZWJM it does nothing, and
		/// htmlString stays unset.
		/// </summary>
		private void GetHtmlString()
		{	
			if (this.HZWJM != "")
			{
				XmlDocument hzWjmDoc = new XmlDocument();
				// A null resolver stops the loader from fetching external DTDs or entities
				// referenced by the file.
				hzWjmDoc.XmlResolver = null;
				hzWjmDoc.Load(this.HZWJM);
				//汇总文件中的NSR
				string strMc = "";
				// If several nodes match, the last one wins, both here and in the HZH loop below.
				foreach(XmlNode nsrNode in hzWjmDoc.DocumentElement.SelectNodes("/SBHZ"))
				{
					// If a child element is missing, the indexer returns null and the InnerText
					// access throws NullReferenceException. The same holds for every child element
					// read below.
					strMc = nsrNode["NSRMC"].InnerText;
				}
				//汇总文件中的该条信息
				string strShh="";
				string strJgMc="";
				string strSwjMc="";
				string strCjrq="";
				// Fills the reply fields from the HZH node whose BDDM matches this form. With no
				// match, they keep their previous values.
				foreach(XmlNode hzNode in hzWjmDoc.DocumentElement.SelectNodes("/SBHZ/HZJL/HZH[BDDM='"+this.BDDM+"']"))
				{
					this.MSG = hzNode["MSG"].InnerText;
					this.JGDM = hzNode["JGDM"].InnerText;
					this.JGMC = hzNode["JGMC"].InnerText;
					this.SQRQ = hzNode["SQRQ"].InnerText;
					strShh = hzNode["SQH"].InnerText;
					strSwjMc = hzNode["SWJMC"].InnerText;
					strCjrq = hzNode["CJRQ"].InnerText;
				}
				//记录行的集合
				System.Xml.XmlNodeList rowsNodeList = hzWjmDoc.DocumentElement.SelectNodes("/SBHZ/HZJL/HZH[BDDM='"+this.BDDM+"']/"+"FPYJ"+"/ROW");
				//根据不同的HZWJM,设置统一的html文档头
				this.htmlString = "<HTML><HEAD><STYLE>"+ 
					"BODY {"+
					"	FONT-FAMILY: Arial; FONT-SIZE: 14px"+
					"}"+
					"TABLE {"+
					"	FONT-FAMILY: Arial; FONT-SIZE: 14px"+
					"}"+
					(rowsNodeList==null ? "" :
					"td {"+
					"	font-size: 9pt;"+
					"}"+
					".errorcell {"+
					"	font-size: 9pt;"+
					"	color: #FF0000;"+
					"	border-top-width: 1pt;"+
					"	border-right-width: 1pt;"+
					"	border-bottom-width: 1pt;"+
					"	border-left-width: 1pt;"+
					"	border-top-style: none;"+
					"	border-right-style: solid;"+
					"	border-bottom-style: solid;"+
					"	border-left-style: none;"+
					"	border-top-color: #000000;"+
					"	border-right-color: #000000;"+
					"	border-bottom-color: #000000;"+
					"	border-left-color: #000000;"+
					"}"+
					".leftcell {"+
					"	border-top-width: 1pt;"+
					"	border-right-width: 1pt;"+
					"	border-bottom-width: 1pt;"+
					"	border-left-width: 1pt;"+
					"	border-top-style: none;"+
					"	border-right-style: solid;"+
					"	border-bottom-style: solid;"+
					"	border-left-style: solid;"+
					"	border-top-color: #000000;"+
					"	border-right-color: #000000;"+
					"	border-bottom-color: #000000;"+
					"	border-left-color: #000000;"+
					"}"+
					".commoncell {"+
					"	border-top-width: 1pt;"+
					"	border-right-width: 1pt;"+
					"	border-bottom-width: 1pt;"+
					"	border-left-width: 1pt;"+
					"	border-top-style: none;"+
					"	border-right-style: solid;"+
					"	border-bottom-style: solid;"+
					"	border-left-style: none;"+
					"	border-top-color: #000000;"+
					"	border-right-color: #000000;"+
					"	border-bottom-color: #000000;"+
					"	border-left-color: #000000;"+
					"}"+
					".lefttitle {"+
					"	border-top-width: 1pt;"+
					"	border-right-width: 1pt;"+
					"	border-bottom-width: 2pt;"+
					"	border-left-width: 1pt;"+
					"	border-top-style: solid;"+
					"	border-right-style: solid;"+
					"	border-bottom-style: solid;"+
					"	border-left-style: solid;"+
					"	border-top-color: #000000;"+
					"	border-right-color: #000000;"+
					"	border-bottom-color: #000000;"+
					"	border-left-color: #000000;"+
					"	text-align: center;"+
					"}"+
					".commontitle {"+
					"	border-top-width: 1pt;"+
					"	border-right-width: 1pt;"+
					"	border-bottom-width: 2pt;"+
					"	border-top-style: solid;"+
					"	border-right-style: solid;"+
					"	border-bottom-style: solid;"+
					"	border-left-style: none;"+
					"	border-top-color: #000000;"+
					"	border-right-color: #000000;"+
					"	border-bottom-color: #000000;"+
					"	border-left-color: #000000;"+
					"	border-left-width: 0pt;"+
					"	text-align: center;"+
					"}");
				string strSqrqhz = "";
				// SQRQ is parsed as yyyy-MM-dd, here and in LoadZenmetorControl.
				strSqrqhz = StaticLib.ToDate(this.SQRQ,"yyyy-MM-dd").ToString("yyyy年MM月dd日");
				string strJgrqhz = "";
				// CJRQ becomes the processing date printed at the bottom right, parsed from the
				// same yyyy-MM-dd input format as SQRQ.
				strJgrqhz = StaticLib.ToDate(strCjrq,"yyyy-MM-dd").ToString("yyyy年MM月dd日");
				string pass = "";
				// JGDM 0000 means approved and 2000 means rejected. Any other code shows MSG as a
				// processing error, with no pass/fail tag in the title.
				if (JGDM == "2000")
				{
					pass = "（未通过）";
				} 
				else if (JGDM == "0000")
				{
					pass = "（通过）";
				}
				// The title carries the pass tag. The taxpayer name and request number are
				// HTML-encoded, while the dates are formatted locally from parsed values.
				htmlString = this.htmlString+
					"</STYLE></HEAD>"+
					"<BODY leftMargin=3 topMargin=2 scroll=auto>"+
					"<TABLE><TBODY>"+
					"<TR><TD align=center><STRONG>发票网络验旧通知书"+pass+"&nbsp; </STRONG></TD></TR>"+
					"<TR><TD>"+System.Net.WebUtility.HtmlEncode(strMc)+" </TD></TR>"+
					"<TR><TD>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;你(单位)于"+strSqrqhz+"发票网络验旧申请(申请号："+System.Net.WebUtility.HtmlEncode(strShh)+")，";
				if (JGDM == "2000")
				{
					htmlString = htmlString + "经审核，不同意你(单位)申请的事项。 ";
					//新增：发票代码不存在时，返回结果集和相关的状态
					if (rowsNodeList != null && rowsNodeList.Count > 0)
					{
						// For a rejection, the result table appears only when the reply lists
						// rows. Each listed row is shown with the fixed status 未通过 and the reason
						// from JGZT.
						htmlString = htmlString + "</TD></TR>"+
							"<TR><TD align=center><BR>发票验旧结果清单</TD></TR>"+
							"<TR><TD align=center>";
						htmlString = htmlString + "<table width=90% border='0' cellspacing='0'>"+ 
							"<tr><td nowrap='' class='lefttitle'>发票代码</td>"+
							"<td nowrap='' class='commontitle'>起始号码</td>"+
							"<td nowrap='' class='commontitle'>终止号码</td>"+
							"<td nowrap='' class='commontitle'>数量</td>"+
							"<td nowrap='' class='commontitle'>状态</td>"+
							"<td nowrap='' class='commontitle'>未通过原因</td></tr>";
						foreach(XmlNode rowNode in rowsNodeList)
						{
							string FPDM = rowNode["FPDM"].InnerText;
							string QSHM = rowNode["QSHM"].InnerText;
							string ZZHM = rowNode["ZZHM"].InnerText;
							string SL = rowNode["SL"].InnerText;
							// Every text taken from the reply is HTML-encoded before it is
							// concatenated into the page.
							string JGMS = rowNode["JGZT"]==null ? "&nbsp;" : System.Net.WebUtility.HtmlEncode(rowNode["JGZT"].InnerText);
							// this.htmlString and htmlString are the same field, so each row is
							// appended to the text built so far.
							htmlString = this.htmlString+
								"<tr><td class='leftcell'>"+System.Net.WebUtility.HtmlEncode(FPDM)+"</td>"+
								"<td align='left' nowrap='' class='commoncell'>"+System.Net.WebUtility.HtmlEncode(QSHM)+"</td>"+
								"<td align='left' nowrap='' class='commoncell'>"+System.Net.WebUtility.HtmlEncode(ZZHM)+"</td>"+
								"<td align='right' nowrap='' class='commoncell'>"+System.Net.WebUtility.HtmlEncode(SL)+"</td>"+
								"<td align='right' nowrap='' class='commoncell'>未通过</td>"+
								"<td align='right' nowrap='' class='commoncell'>"+JGMS+"</td></tr>";
						}
						htmlString = htmlString+"</table>";
					}
				}
				else if (JGDM == "0000")
				{
					// For an approval the table lists every returned row. An empty node list gives
					// a table with only its header.
					htmlString = htmlString+"经审核，同意你(单位)申请的事项，你单位本次发票验旧情况如下： "+
						"</TD></TR><TR><TD align=center><BR>发票验旧结果清单 </TD></TR><TR><TD align=center>";
					htmlString = htmlString + "<table width=100% border='0' cellspacing='0'>"+
						"<tr><td nowrap='' class='lefttitle'>发票种类代码</td>"+
						"<td nowrap='' class='lefttitle'>发票代码</td>"+
						"<td nowrap='' class='commontitle'>起始号码</td>"+
						"<td nowrap='' class='commontitle'>终止号码</td>"+
						"<td nowrap='' class='commontitle'>数量</td></tr>";
					foreach(XmlNode rowNode in rowsNodeList)
					{
						string FPZLDM = rowNode["FPZLDM"].InnerText;
						string FPDM = rowNode["FPDM"].InnerText;
						string QSHM = rowNode["QSHM"].InnerText;
						string ZZHM = rowNode["ZZHM"].InnerText;
						string SL = rowNode["SL"].InnerText;
						htmlString = this.htmlString+
							"<tr><td class='leftcell'>"+System.Net.WebUtility.HtmlEncode(FPZLDM)+"</td>"+
							"<td class='leftcell'>"+System.Net.WebUtility.HtmlEncode(FPDM)+"</td>"+
							"<td align='left' nowrap='' class='commoncell'>"+System.Net.WebUtility.HtmlEncode(QSHM)+"</td>"+
							"<td align='left' nowrap='' class='commoncell'>"+System.Net.WebUtility.HtmlEncode(ZZHM)+"</td>"+
							"<td nowrap='' class='commoncell' align='right'>"+System.Net.WebUtility.HtmlEncode(SL)+"　</td></tr>";
					}
					htmlString = htmlString+"</table>";					
				}
				else
				{
					// Any other code prints MSG, encoded, with no table.
					htmlString = htmlString + "处理异常，相关信息如下："+System.Net.WebUtility.HtmlEncode(this.MSG);
				}
				// Closes the message cell and appends the office name and processing date,
				// right-aligned.
				htmlString = this.htmlString+
					"</TD></TR>"+
					"<TR><TD align=right><br>"+
					"<DIV><SPAN>"+System.Net.WebUtility.HtmlEncode(strSwjMc)+" </SPAN></DIV>"+
					"<DIV><SPAN lang=EN-US>"+strJgrqhz+"</SPAN></DIV></TD></TR></TBODY></TABLE></BODY></HTML>";
			}
		}
		
		/// <summary>
		/// Locates and loads the saved request for the current period, then runs GetCheckData and
		/// GetHtmlString. The folder searched depends on whether the Sent box is open.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// 读取数据
			this.sbFileName = "SB1_" + this.NsrBasicInfor.Nsrsbh + "_FP001_FP001_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			string path;
			if(NsrEnvironment.CurFolder == FolderType.SentBox)
			{
				path = System.IO.Path.Combine(NsrEnvironment.SentDirectory, this.sbFileName);
			}
			else
			{
				path = System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
			}
			// Clearing here empties the grid before GetCheckData checks its row count. As a
			// result, iisfirstTicket is set to 1 whenever a matching SBQK row exists.
			this.dataTable1.Rows.Clear();
			// When the file is absent, fpyj keeps whatever it held before, which is null on the
			// first load.
			if (System.IO.File.Exists(path))
			{
				// Order matters: GetCheckData fills the history table and may move the start date,
				// and GetHtmlString sets JGMC, JGDM, MSG and SQRQ, which LoadZenmetorControl reads
				// afterwards. LoadZenmetorData must therefore run before LoadZenmetorControl.
				fpyj = (Bravotix.Qyd.Sbxm07.FBYJ.Fpyj)StaticLib.DeSerialize(path, Type.GetType("Bravotix.Qyd.Sbxm07.FBYJ.Fpyj"));
			}
			//帮助计算新的开始日期
			GetCheckData();
			GetHtmlString();
		}
		
		/// <summary>
		/// Loads reference data from HedsjDirectory and from two levels above it. It reads the
		/// FP_GPXX document, and it reads the kind table DM1_FP_BS.xml into the three kind
		/// collections. For this form's SBQK rows filed within three months, it adds the ranges of
		/// earlier requests (Sent folder) and approved replies (Received folder) to dataTable2, and
		/// it tracks newDay along the way.
		/// </summary>
		private void GetCheckData()
		{
			string[] fileNames = null;
			//查询FP_GPXX数据
			fileNames = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*FP_GPXX*.xml");
			this.xmlDocFP_GPXX = new XmlDocument();
			if (fileNames != null && fileNames.Length > 0)
			{
				//以最后修改的文件为准
				Array.Sort(fileNames);
				this.xmlDocFP_GPXX.Load(fileNames[fileNames.Length-1]);
			}
			//查询发票种类代码表
			fileNames = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"DM1_FP_BS.xml");
			XmlDocument xmldoc = new XmlDocument();
			if (fileNames != null && fileNames.Length > 0)
			{
				//以最后修改的文件为准
				Array.Sort(fileNames);
				xmldoc.Load(fileNames[fileNames.Length-1]);
				this.alFpzldm.Clear();
				this.alFpzlmc.Clear();
				// Builds FPZLDM to set of FPDM. alFpzldm and alFpzlmc get one entry per new code,
				// in the same order, so an index into one matches the other. htFpzldm is not
				// cleared, so on a repeated call, codes already present are not added to the lists
				// again.
				foreach(XmlNode node in xmldoc.DocumentElement.SelectNodes("/DM_FP_BS/Row"))
				{
					string key = node["FPZLDM"].InnerText;
					if (!this.htFpzldm.ContainsKey(key))
					{
						//新的
						Hashtable ht = new Hashtable();
						this.htFpzldm[key] = ht;
						this.alFpzldm.Add(key);
						this.alFpzlmc.Add(node["FPZLMC"].InnerText);
						ht[node["FPDM"].InnerText] = "";
					}
					else
					{
						//原来的
						Hashtable ht = (Hashtable)this.htFpzldm[key];
						ht[node["FPDM"].InnerText] = "";
					}
				}
			}
			// SSSX and Partition files are looked up two directory levels above HedsjDirectory.
			// The SBSJ folders below are resolved from that same base.
			string hedsjPath = NsrEnvironment.HedsjDirectory+@"\..\..";
			// Both documents stay empty when no file is found, and the InnerText test below then
			// skips all filing history.
			XmlDocument doc = new XmlDocument();
			XmlDocument doc1 = new XmlDocument();
			fileNames = Directory.GetFiles(hedsjPath,"*SSSX*.xml");
			if (fileNames != null && fileNames.Length > 0)
			{
				//以最后修改的文件为准
				Array.Sort(fileNames);
				doc.Load(fileNames[fileNames.Length-1]);
			}
			
			fileNames = Directory.GetFiles(hedsjPath,"*Partition*.xml");
			if (fileNames != null && fileNames.Length > 0)
			{
				//以最后修改的文件为准
				Array.Sort(fileNames);
				doc1.Load(fileNames[fileNames.Length-1]);
			}

			if (doc.InnerText != "")
			{
				// Only SBQK rows whose SBXMDM equals BDDM are taken. SBRQ, SSQZ, SBQKDM and SBXH
				// are read from each of them.
				foreach(XmlNode node in doc.DocumentElement.SelectNodes("/SSSX/SBQK/SBQKRow"+"[SBXMDM = '"+BDDM+"'] "))
				{
					// This is set for any matching SBQK row, before the date filter, and only
					// while no range is listed yet. Once it is 1, nothing here sets it back to 0.
					if (this.dataTable1.Rows.Count == 0)
					{
						iisfirstTicket = 1;
					}
					//子节点
					string strSbrq = node["SBRQ"].InnerText;
					// The cutoff is built as yyyyMMdd, so an ordinal string comparison orders it
					// the same way as the dates. Rows filed before the cutoff are skipped.
					string strNow = NsrEnvironment.CurDate.AddMonths(-3).ToString("yyyyMMdd");
					if (strSbrq.CompareTo(strNow)<0) //sbqk中的日期小于（当前日期-3个月）
					{
						//只检索最近3个月的数据
						continue;
					}
					// newDay ends as the day after the latest SSQZ among the recent rows. For
					// example, SSQZ values of 20xx0131 and 20xx0228 give the 1st of March. It
					// stays MinValue when no recent row exists.
					if(newDay == DateTime.MinValue)
					{
						newDay = DateTime.ParseExact(node["SSQZ"].InnerText,"yyyyMMdd",System.Globalization.DateTimeFormatInfo.InvariantInfo);
						//新的开始日期＝发票验旧的期间
						newDay = newDay.AddDays(1);
					}
					else
					{
						DateTime SZQZ = DateTime.ParseExact(node["SSQZ"].InnerText,"yyyyMMdd",System.Globalization.DateTimeFormatInfo.InvariantInfo);
						// Because the test is <=, an SSQZ equal to newDay still moves it: a newDay
						// of the 1st with an SSQZ of the 1st becomes the 2nd.
						if(newDay <= SZQZ)
						{
							newDay = SZQZ;
							newDay = newDay.AddDays(1);
						}
					}
					//如果SBQKDM=2000，跳过，且不显示
					if (node["SBQKDM"].InnerText == "2000")
					{
					}
						//如果SBQKDM=-1，拿到相应的申报发票验旧xml文件，取出其中的数据
					else if (node["SBQKDM"].InnerText == "-1")
					{
						//已发送文件夹下
						foreach(XmlNode node1 in doc1.DocumentElement.SelectNodes("/Partition/Sent/"+"SentRow"+"[SBXH='"+node["SBXH"].InnerText+"']"))
						{
							// For code -1, each Partition Sent row with the same SBXH points to
							// the folder of the earlier request, whose Body rows give FPDM, FPHS
							// and FPHZ. With no Partition file, doc1 has no DocumentElement, and
							// reaching this branch or the 0000 branch throws
							// NullReferenceException.
							string Nian = node1["SBNY"].InnerText;
							string Cishu = node1["SBCS"].InnerText;
							// The folder name is SBNY and SBCS joined with no separator, taken
							// from the Partition Sent row that has the same SBXH.
							string xmlFileName = hedsjPath + @"\SBSJ\Sent\" + Nian + Cishu;
							XmlDocument doc2 = new XmlDocument();
							// GetFiles throws DirectoryNotFoundException if that folder is
							// missing. An empty folder leaves doc2 without a root, and the
							// continue below skips it.
							fileNames = Directory.GetFiles(xmlFileName,"*FP001*.xml");
							if (fileNames != null && fileNames.Length > 0)
							{
								//以最后修改的文件为准
								Array.Sort(fileNames);
								doc2.Load(fileNames[fileNames.Length-1]);
							}
							if (doc2.DocumentElement == null)
								continue;
							foreach(XmlNode node3 in doc2.DocumentElement.SelectNodes("/Fpyj/Body/Row"))
							{
								DataRow drow = this.dataTable2.NewRow();
								drow["FPDMchk"]=node3["FPDM"].InnerText;
								drow["FPHSchk"]=node3["FPHS"].InnerText;
								drow["FPHZchk"]=node3["FPHZ"].InnerText;
								this.dataTable2.Rows.Add(drow);
							}
						}
					}

						//如果SBQKDM=0000，拿到相应的申报发票备案xml文件，取出其中的数据
					else if (node["SBQKDM"].InnerText == "0000")
					{
						//已接收文件夹下
						foreach(XmlNode node2 in doc1.DocumentElement.SelectNodes("/Partition/Received/"+"ReceivedRow"+"[SBXH='"+node["SBXH"].InnerText+"']"))
						{
							// For code 0000, the Received row with the same SBXH names the reply
							// file. Its ROW elements under this form's HZH give FPDM, QSHM and
							// ZZHM, which are stored in the same three check columns.
							string FileName = node2["FILENAME"].InnerText;
							string xmlFileName = hedsjPath + @"\SBSJ\Received\" + FileName;
							XmlDocument doc3 = new XmlDocument();
							doc3.XmlResolver = null;
							// Load throws if the named reply file does not exist.
							doc3.Load(xmlFileName);
							foreach(XmlNode node3 in doc3.DocumentElement.SelectNodes("/SBHZ/HZJL/HZH[BDDM='"+BDDM+"']/"+"FPYJ"+"/ROW"))
							{
								DataRow drow = this.dataTable2.NewRow();
								drow["FPDMchk"]=node3["FPDM"].InnerText;
								drow["FPHSchk"]=node3["QSHM"].InnerText;
								drow["FPHZchk"]=node3["ZZHM"].InnerText;
								this.dataTable2.Rows.Add(drow);
							}
						}
					}
				}
			}
			// The start picker is moved only when a recent filing was found. Otherwise it keeps
			// its current value.
			if (newDay == DateTime.MinValue)
				return;
			this.dateTimePicker1.Value = newDay;
		}

		public override string SBXMDM
		{
			get
			{
				return "FP001";
			}
		}
		
		/// <summary>
		/// Reads only the To-Send folder, whichever box is open. The returned array holds the one
		/// copied path.
		/// </summary>
		public override string[] GenerateSbFiles(string path)
		{
			string strfilepath = System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
			if (System.IO.File.Exists(strfilepath))
			{
				// The request file is copied with overwrite into the target folder; null means
				// nothing has been saved yet.
				return new string[]{copyFile(strfilepath, path)};
			}
			return null;
		}
		
		/// <summary>
		/// Performs the same copy as GenerateSbFiles, then describes the copied file in a control
		/// row with this form's code and name.
		/// </summary>
		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			string strfilepath = System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
			if (System.IO.File.Exists(strfilepath))
			{
				string[] destFile = new string[]{copyFile(strfilepath, path)};
				// Exactly one control row is produced, naming the copied file without its path.
				Bravotix.Qyd.Data.SBKZRow[] returnValue =  new Bravotix.Qyd.Data.SBKZRow[]{new Bravotix.Qyd.Data.SBKZRow()};
				returnValue[0].SBBDM = this.BDDM;
				returnValue[0].SBBMC = this.BDMC;
				returnValue[0].FILENAME = new System.IO.FileInfo(destFile[0]).Name;
				return returnValue;
			}
			return null;
		}
		
		/// <summary>
		/// Returns the request file path for the open box as a one-element array, or null when the
		/// file is absent.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string path;
			// Only the To-Send box reads the To-Send folder; every other folder reads the Sent
			// folder.
			if(NsrEnvironment.CurFolder == FolderType.ToSendBox)
			{
				path = NsrEnvironment.ToSendDirectory;
			}
			else
			{
				path = NsrEnvironment.SentDirectory;
			}
			string filePath = System.IO.Path.Combine(path, this.sbFileName);
			if (System.IO.File.Exists(filePath))
			{
				return new string[]{filePath};
			}
			return null;
		}
		
		public override bool DeleteToSendSbxm()
		{
			// Deletes whatever GetDataFileList returns, which in any box other than To-Send is the
			// Sent copy.
			string[] me = this.GetDataFileList();
			if (me != null)
			{
				foreach (string file in me)
				{
					if (System.IO.File.Exists(file))
					{
						System.IO.File.Delete(file);
					}
				}
			}			
			// Returns true whether or not a file existed to delete.
			return true;
		}
		
		private void FormFPYJ_Load(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Callback that the editor raises through addOneRow to append a row while it is still
		/// open. Rows.Add throws ArgumentException if the row belongs to another table or is
		/// already in this one.
		/// </summary>
		private void AddOneRow(System.Data.DataRow dataRow)
		{
			this.dataTable1.Rows.Add(dataRow);
		}
		
		private void buttonADD_Click(object sender, System.EventArgs e)
		{
			FormTJYJHD frm = new FormTJYJHD();
			frm.Today = NsrEnvironment.CurDate;
			frm.alFpzldm = this.alFpzldm;
			frm.alFpzlmc = this.alFpzlmc;
			frm.htFpzldm = this.htFpzldm;
			frm.SetXmlFP_GPXX = this.xmlDocFP_GPXX;
			frm.SetTosendTable = this.dataTable1;
			frm.SetChkTable = this.dataTable2;
			frm.iisfirstTicket = this.iisfirstTicket;
			frm.addOneRow += new FPYJDataRowHandler(AddOneRow);
			// On OK, a new row is built from the editor's results and given the next shared ID. On
			// cancel nothing is added here, though any rows already added through addOneRow
			// remain.
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				System.Data.DataRow dataRow = this.dataTable1.NewRow();				
				dataRow["FPDM"] = frm.GetFPID;
				dataRow["FPZZHM"] = frm.GetEDNum;
				dataRow["FPQSHM"] = frm.GetBGNum;
				dataRow["FS"] = frm.GetTotal;			
				dataRow["FPZLDM"] = frm.GetFPZLDM;
				dataRow["FPZLMC"] = frm.GetFPZLMC;
				dataRow["KPRQ_S"] = frm.KPRQ_S;
				dataRow["KPRQ_Z"] = frm.KPRQ_Z;
				dataRow["ID"] = "" + FormTJYJHD.Id_Index;
				FormTJYJHD.Id_Index++;
				this.dataTable1.Rows.Add(dataRow);
				this.isModified = frm.isModified;
			}
		}
		
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it. Unsaved changes still go through the
			// Closing prompt.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// An empty grid stops the save with a prompt and keeps the form open.
			if (this.dataTable1.Rows.Count == 0)
			{
				StaticLib.PromptMsg("请输入待验证发票信息");
				return;
			}
			// isModified is cleared before Close, so the Closing handler does not ask to save a
			// second time.
			if (this.Save())
			{
				// Save returns true unless serialization throws, so the base save event fires
				// after every completed write.
				this.TriggerSaveEvent();
			}
			this.isModified = false;
			this.Close();
		}
		
		public bool Save()
		{
			// Rebuilds the whole request from the grid on every save, then overwrites the file in
			// the To-Send folder. Every cell is stored as text, with empty text for a null cell.
			fpyj = new Bravotix.Qyd.Sbxm07.FBYJ.Fpyj();
			fpyj.Head = new FpyjHead();
			fpyj.Head.NSRSBH = this.NsrBasicInfor.Nsrsbh;
			fpyj.Head.NSRMC = this.NsrBasicInfor.Nsrmc;
			fpyj.Head.SBBDM = this.BDDM;
			fpyj.Head.SBBMC = this.BDMC;
			fpyj.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			// First day of the month before SBNY. For SBNY on the 15th of March, adding (1 - 15)
			// days gives 1 March, and AddMonths(-1) gives 1 February.
			fpyj.Head.SSQS = NsrEnvironment.SBNY.AddDays((1 - NsrEnvironment.SBNY.Day)).AddMonths(-1).ToString("yyyyMMdd");
			// Last day of the month before SBNY. Subtracting SBNY.Day days from the 15th of March
			// lands on the last day of February, in leap and common years alike.
			fpyj.Head.SSQZ = NsrEnvironment.SBNY.AddDays(-1 * NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
			fpyj.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// The body has one element per grid row, in table order.
			fpyj.Body = new FpyjBodyRow[this.dataTable1.Rows.Count];
			for (int i = 0; i < this.dataTable1.Rows.Count; i++)
			{
				fpyj.Body[i] = new FpyjBodyRow();
				DataRow row = this.dataTable1.Rows[i];
				fpyj.Body[i].FPZLDM = "" + row["FPZLDM"];
				fpyj.Body[i].FPZLMC = "" + row["FPZLMC"];
				fpyj.Body[i].FPDM = "" + row["FPDM"];
				fpyj.Body[i].FPHS = "" + row["FPQSHM"];
				fpyj.Body[i].FPHZ = "" + row["FPZZHM"];
				fpyj.Body[i].FS = "" + row["FS"];
				//新的两个字段
				fpyj.Body[i].KPRQ_S = "" + row["KPRQ_S"];
				fpyj.Body[i].KPRQ_Z = "" + row["KPRQ_Z"];
			}
			// The file name is sbFileName, so this is the same file that LoadZenmetorData reads
			// from the To-Send folder.
			Bravotix.Qyd.Util.StaticLib.Serial(fpyj, System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName));
			return true;
		}
		
		private void repositoryItemHyperLinkEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
		}
		
		private void repositoryItemHyperLinkEdit2_Click(object sender, System.EventArgs e)
		{
		}
		
		private void gridControl1_DoubleClick(object sender, EventArgs e)
		{
			System.Windows.Forms.BindingContext myBindingManagerBase = this.gridControl1.BindingContext;
			System.Windows.Forms.BindingManagerBase myCurrencyManager	= myBindingManagerBase[this.gridControl1.DataSource,this.gridControl1.DataMember];
			if (myCurrencyManager.Count == 0)
			{
			}
		}
		//双击
		private void gridView1_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicks in the Sent box do nothing, matching its read-only layout.
			if (NsrEnvironment.CurFolder == FolderType.SentBox)
			{
				//当前处于已发送文件夹
				return;
			}
			// The stored coordinates are whole numbers, so ToString followed by int.Parse returns
			// them unchanged.
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.gridView1.CalcHitInfo( 
				new System.Drawing.Point(int.Parse(thisgridX.ToString()), int.Parse(thisgridY.ToString())));
			// A double-click on the delete column asks for confirmation. A double-click anywhere
			// else opens the range editor for the current row.
			if (gridHitInfo.InRowCell && gridHitInfo.Column == this.gridColumnCZ)
			{
				DialogResult result = MessageBox.Show("确定删除本条记录？","提示",System.Windows.Forms.MessageBoxButtons.OKCancel);
				if (result == DialogResult.OK)
				{
					// GetDataRow maps the focused handle to its DataRow. That row is removed from
					// the bound table, and the grid is redrawn.
					DataRow fpRow = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
					this.dataTable1.Rows.Remove(fpRow);
					this.gridControl1.RefreshDataSource();
				}
				else
				{
					return;
				}
			}
			else
			{
				System.Windows.Forms.BindingContext myBindingManagerBase = this.gridControl1.BindingContext;
				System.Windows.Forms.BindingManagerBase myCurrencyManager	= myBindingManagerBase[this.gridControl1.DataSource,this.gridControl1.DataMember];
				// An empty table has no current row, so no editor opens.
				if (myCurrencyManager.Count == 0)
				{
					return;
				}
				//修改
				FormTJYJHD frm = new FormTJYJHD();
				frm.Today = NsrEnvironment.CurDate;
				frm.alFpzldm = this.alFpzldm;
				frm.alFpzlmc = this.alFpzlmc;
				frm.htFpzldm = this.htFpzldm;
				frm.SetXmlFP_GPXX = this.xmlDocFP_GPXX;
				frm.SetTosendTable = this.dataTable1;
				frm.SetChkTable = this.dataTable2;
				frm.iisfirstTicket = this.iisfirstTicket;
				frm.dataTableFpyj = this.dataTable1;
				// The binding manager's current row is the focused grid row. Its ID is handed to
				// the editor as selectId.
				DataRowView dataRowV = (DataRowView)myCurrencyManager.Current;
				frm.selectId = "" + dataRowV.Row["ID"];
				frm.addOneRow += new FPYJDataRowHandler(AddOneRow);
				if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The row is found again by ID, because the editor may change the table while
					// it is open.
					DataRow[] rows = this.dataTable1.Select("ID='" + frm.selectId + "'");
					// If the row was removed in the meantime, nothing is updated.
					if (rows != null && rows.Length>0)
					{
						DataRow dataRow = rows[0];
						dataRow["FPDM"] = frm.GetFPID;
						dataRow["FPZZHM"] = frm.GetEDNum;
						dataRow["FPQSHM"] = frm.GetBGNum;
						dataRow["FS"] = frm.GetTotal;			
						dataRow["FPZLDM"] = frm.GetFPZLDM;
						dataRow["FPZLMC"] = frm.GetFPZLMC;
						dataRow["KPRQ_S"] = frm.KPRQ_S;
						dataRow["KPRQ_Z"] = frm.KPRQ_Z;
						this.isModified = frm.isModified;
					}					
				}
				// The editor's modified flag is taken over even when it was cancelled, because its
				// addOneRow callback can add rows directly.
				if(frm.isModified)
					this.isModified = frm.isModified;
			}


		}
		
		private void labelZT_Click(object sender, System.EventArgs e)
		{
			// Shows the failure text only for a non-approved reply that carries a message,
			// matching the underline set in LoadZenmetorControl.
			if (MSG != null && MSG.Length>0 && this.JGDM!="0000")
			{
				System.Windows.Forms.MessageBox.Show("申报失败原因：" + MSG, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);	
			}
		}

		private static int tips = 0;
		/// <summary>
		/// Answering No lets the form close without saving. The handler never sets e.Cancel, so
		/// closing is never stopped.
		/// </summary>
		private void FormFPYJ_Closing(object sender, CancelEventArgs e)
		{
			if (this.isModified)
			{
				if (Bravotix.Qyd.Util.StaticLib.OptionMsg("发票验旧申请单已修改，是否保存？") == System.Windows.Forms.DialogResult.Yes)
				{
					// Reuses the Save button path. Because that path clears isModified before its
					// own Close, this handler is not re-entered with a prompt.
					buttonSave_Click(null, null);
				}		
			}
		}
		private void gridView1_MouseDown(object sender, MouseEventArgs e)
		{
			// Click and DoubleClick carry no position, so the last mouse-down point is kept here
			// for their hit tests.
			thisgridX = e.X;
			thisgridY = e.Y;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.gridView1.CalcHitInfo( 
				new System.Drawing.Point(int.Parse(thisgridX.ToString()), int.Parse(thisgridY.ToString())));
			// The hand cursor marks the delete column under the pointer at mouse-down.
			if (gridHitInfo.InRowCell && gridHitInfo.Column == this.gridColumnCZ)
			{
				this.Cursor = System.Windows.Forms.Cursors.Hand;
			}
			else
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// A single click on the delete column asks for confirmation and removes the focused row.
		/// The cursor is reset first because mouse-down set it to a hand.
		/// </summary>
		private void gridView1_Click(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.gridView1.CalcHitInfo( 
				new System.Drawing.Point(int.Parse(thisgridX.ToString()), int.Parse(thisgridY.ToString())));
			if (gridHitInfo.InRowCell && gridHitInfo.Column == this.gridColumnCZ)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				DialogResult result = MessageBox.Show("确定删除本条记录？","提示",System.Windows.Forms.MessageBoxButtons.OKCancel);
				if (result == DialogResult.OK)
				{
					// The row to remove is the focused one, which the grid sets on the preceding
					// mouse-down.
					DataRow fpRow = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
					this.dataTable1.Rows.Remove(fpRow);
					this.gridControl1.RefreshDataSource();
					isModified = true;
				}
			}
		}

		private void gridControl1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Last mouse-down position in view coordinates. Only gridView1_MouseDown writes it, and
		/// the click and double-click hit tests read it.
		/// </summary>
		private double thisgridY = 0;
		private double thisgridX = 0;
	}
}
