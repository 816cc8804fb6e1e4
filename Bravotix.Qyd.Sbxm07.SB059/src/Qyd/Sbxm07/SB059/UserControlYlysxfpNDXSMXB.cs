/*
 * Shows and edits a yearly list of cigarette sales rows, one per brand and size, in a DevExpress
 * grid bound to dataTableXSMX, with header and footer panels around it. LoadZenmetorData copies
 * rows from the XfsYanSB data into the table, and LoadZenmetorControl then fills the header labels
 * and enables or disables the grid. ImportExcel can instead refill the table from a workbook, and
 * Save writes every table row back into a new DataNDSXMX block of the report object passed to it.
 * Grid edits pass through CellValueChanged, which recomputes the sales amount, and ValidateRow,
 * whose message the InvalidRowException handler shows. Edits, deletes and imports set Modified,
 * and setting it true hides the electronic signature; the sheet key FB074 links the saved block to
 * its signature item.
 */
#pragma warning disable 108
namespace Bravotix.Qyd.Sbxm07.SB059
{
	#region using 

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

	using DevExpress.Utils;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraPrinting;

	using Bravotix.Qyd;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07.SB059;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.Print;
    using Bravotix.Qyd.Util;

	#endregion

	/// <summary>
	/// Members such as ZenmetorData, NsrBasicInfor, SSQS, SSQZ, ZenmetorControlLoaded, HideCA and
	/// DisableCALabel are used here without being declared in this class, so they come from
	/// UserControlSBXMBase.
	/// </summary>
	public class UserControlYlysxfpNDXSMXB : UserControlSBXMBase
	{
		private static UserControlYlysxfpNDXSMXB instance;
		/// <summary>
		/// One shared instance is created lazily on first access; this is not thread-safe, which
		/// suits access from the UI thread only.
		/// </summary>
		public static UserControlYlysxfpNDXSMXB Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlYlysxfpNDXSMXB();

				return instance;
			}
		}

		#region 视图设计

		private DataColumn dataColumn6;
		private GridColumn gridColumnBZ;
		private RepositoryItemTextEdit repositoryItemTextEdit8;
		private DataColumn dataColumn5;
		private DataColumn dataColumn12;
		/// <summary>
		/// Data source for repositoryItemLookUpEdit1, which stores ZSPMDM and displays ZSPMMC;
		/// nothing in this class fills it.
		/// </summary>
		private DataTable dataTableZSPM;
		private DataColumn dataColumn13;
		private DataColumn dataColumn16;
		private DataColumn dataColumn17;
		private DataColumn dataColumn19;
		private DataColumn dataColumn7;
		private DataColumn dataColumn4;
		private DataColumn dataColumn1;
		private DataColumn dataColumn18;
		/// <summary>
		/// Table behind gridView1 (DataMember "TableXSMX"); its column names are the keys used by
		/// LoadZenmetorData, Save, ImportExcel and the grid columns' FieldName, so renaming one
		/// means changing all of them together.
		/// </summary>
		private DataTable dataTableXSMX;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataSet dataSet1;
		/// <summary>
		/// Data source for repositoryItemLookUpEdit2, which stores PZLBDM and displays PZLB.
		/// </summary>
		private DataTable dataTablePZLB;
		private DataColumn dataColumn14;
		private DataColumn dataColumn15;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCL;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXL;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSE;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private System.Windows.Forms.Panel panelFoot;
		private Label labelCASignContent;
		private Label labelCASignTitle;
		private System.Windows.Forms.Panel panelHeader;
		private Label label30;
		private Label labelSSRQ;
		private Label labelTBRQ;
		private Label label29;
		private Label labelNSRNM;
		private Label labelNSRMC;
		private Label labelNSRSBH;
		private Label label4;
		private Label label3;
		private Label labelTitle;
		private GridColumn gridColumnPMDM;
		/// <summary>
		/// CalculateXH reads this column to decide which rows get a sequence number.
		/// </summary>
		public DevExpress.XtraGrid.Columns.GridColumn gridColumnJYPHGG;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYTBZSPTM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXFSJSJG;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSJG;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTBJG;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		/// <summary>
		/// Holds the sequence number that CalculateXH and ValidateRow write; edits to it are
		/// ignored by the CellValueChanged handler.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXH;

		#endregion

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing field of Modified; read it through the property so pending grid edits are posted
		/// first.
		/// </summary>
		private bool isModified = false;
		/// <summary>
		/// Written by gridView1_ValidateRow on a failed check and read by
		/// gridView1_InvalidRowException; it keeps the last failure text until the next failure
		/// overwrites it.
		/// </summary>
		private string rowErrorText = string.Empty;

		public UserControlYlysxfpNDXSMXB()
		{
			// Must run before the handlers below are attached, because gridView1 is created inside
			// it.
			InitializeComponent();

			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
			// ValidateRow and InvalidRowException work as a pair: the first rejects the row and
			// stores the reason, the second shows that reason in the error box.
			this.gridView1.ValidateRow += new ValidateRowEventHandler(gridView1_ValidateRow);
			this.gridView1.InvalidRowException += new InvalidRowExceptionEventHandler(gridView1_InvalidRowException);
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataColumn6 = new System.Data.DataColumn();
			this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataTableXSMX = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTablePZLB = new System.Data.DataTable();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.gridColumnXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnJYTBZSPTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnJYPHGG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnCL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXSJG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnTBJG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnXFSJSJG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXSE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.labelSSRQ = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelNSRNM = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.gridColumnPMDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			this.panelFoot.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(848, 518);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "XSE";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// gridColumnBZ
			// 
			this.gridColumnBZ.Caption = "备注";
			this.gridColumnBZ.ColumnEdit = this.repositoryItemTextEdit8;
			this.gridColumnBZ.FieldName = "BZ";
			this.gridColumnBZ.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnBZ.Name = "gridColumnBZ";
			this.gridColumnBZ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
			this.gridColumnBZ.StyleName = "ColumnStyle";
			this.gridColumnBZ.SummaryItem.DisplayFormat = "————";
			this.gridColumnBZ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnBZ.VisibleIndex = 8;
			this.gridColumnBZ.Width = 81;
			// 
			// repositoryItemTextEdit8
			// 
			this.repositoryItemTextEdit8.AutoHeight = false;
			this.repositoryItemTextEdit8.MaxLength = 50;
			this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "XFSJSJG";
			this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn12
			// 
			this.dataColumn12.AllowDBNull = false;
			this.dataColumn12.ColumnName = "ZSPMDM";
			// 
			// dataTableZSPM
			// 
			this.dataTableZSPM.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn12,
																				 this.dataColumn13,
																				 this.dataColumn16,
																				 this.dataColumn17,
																				 this.dataColumn19});
			this.dataTableZSPM.TableName = "TableZSPM";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "ZSPMMC";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "ZSXMDM";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "ZSXMMC";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "SL";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "BZ";
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "XL";
			this.dataColumn4.ColumnName = "XL";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "JYPHGG";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "XH";
			// 
			// dataTableXSMX
			// 
			this.dataTableXSMX.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn18,
																				 this.dataColumn1,
																				 this.dataColumn2,
																				 this.dataColumn3,
																				 this.dataColumn4,
																				 this.dataColumn5,
																				 this.dataColumn6,
																				 this.dataColumn7,
																				 this.dataColumn8,
																				 this.dataColumn9});
			this.dataTableXSMX.TableName = "TableXSMX";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "JYTBZSPTM";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "CL";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "XSJG";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "TBJG";
			this.dataColumn9.DataType = typeof(decimal);
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTableXSMX,
																		  this.dataTableZSPM,
																		  this.dataTablePZLB});
			// 
			// dataTablePZLB
			// 
			this.dataTablePZLB.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn14,
																				 this.dataColumn15});
			this.dataTablePZLB.TableName = "TablePZLB";
			// 
			// dataColumn14
			// 
			this.dataColumn14.AllowDBNull = false;
			this.dataColumn14.ColumnName = "PZLBDM";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "PZLB";
			// 
			// gridColumnXH
			// 
			this.gridColumnXH.Caption = "gridColumn4";
			this.gridColumnXH.FieldName = "XH";
			this.gridColumnXH.Name = "gridColumnXH";
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableXSMX";
			this.gridControl1.DataSource = this.dataSet1;
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(20, 129);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												  this.repositoryItemDateEdit1,
																												  this.repositoryItemTextEdit1,
																												  this.repositoryItemLookUpEdit1,
																												  this.repositoryItemLookUpEdit2,
																												  this.repositoryItemTextEdit2,
																												  this.repositoryItemTextEdit3,
																												  this.repositoryItemTextEdit4,
																												  this.repositoryItemTextEdit5,
																												  this.repositoryItemTextEdit6,
																												  this.repositoryItemTextEdit7,
																												  this.repositoryItemTextEdit8});
			this.gridControl1.Size = new System.Drawing.Size(816, 328);
			this.gridControl1.Styles.AddReplace("ColumnStyle", new DevExpress.Utils.ViewStyleEx("ColumnStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnStyle1", new DevExpress.Utils.ViewStyleEx("ColumnStyle1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 4;
			this.gridControl1.Text = "gridControl1";
			// 
			// gridView1
			// 
			this.gridView1.ColumnPanelRowHeight = 50;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnJYTBZSPTM,
																							 this.gridColumnJYPHGG,
																							 this.gridColumnCL,
																							 this.gridColumnXL,
																							 this.gridColumnXSJG,
																							 this.gridColumnTBJG,
																							 this.gridColumnXFSJSJG,
																							 this.gridColumnXSE,
																							 this.gridColumnBZ,
																							 this.gridColumnXH});
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsPrint.PrintFooter = false;
			this.gridView1.OptionsPrint.PrintGroupFooter = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowNewItemRow = true;
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			// 
			// gridColumnJYTBZSPTM
			// 
			this.gridColumnJYTBZSPTM.Caption = "卷烟条包装商品条码";
			this.gridColumnJYTBZSPTM.ColumnEdit = this.repositoryItemTextEdit6;
			this.gridColumnJYTBZSPTM.FieldName = "JYTBZSPTM";
			this.gridColumnJYTBZSPTM.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYTBZSPTM.Name = "gridColumnJYTBZSPTM";
			this.gridColumnJYTBZSPTM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
			this.gridColumnJYTBZSPTM.StyleName = "ColumnStyle";
			this.gridColumnJYTBZSPTM.SummaryItem.DisplayFormat = "————";
			this.gridColumnJYTBZSPTM.SummaryItem.FieldName = "BZGG";
			this.gridColumnJYTBZSPTM.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJYTBZSPTM.VisibleIndex = 0;
			this.gridColumnJYTBZSPTM.Width = 95;
			// 
			// repositoryItemTextEdit6
			// 
			this.repositoryItemTextEdit6.AutoHeight = false;
			this.repositoryItemTextEdit6.MaxLength = 50;
			this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
			// 
			// gridColumnJYPHGG
			// 
			this.gridColumnJYPHGG.Caption = "卷烟牌号规格";
			this.gridColumnJYPHGG.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridColumnJYPHGG.FieldName = "JYPHGG";
			this.gridColumnJYPHGG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYPHGG.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.gridColumnJYPHGG.Name = "gridColumnJYPHGG";
			this.gridColumnJYPHGG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnJYPHGG.StyleName = "ColumnStyle";
			this.gridColumnJYPHGG.SummaryItem.DisplayFormat = "合计";
			this.gridColumnJYPHGG.SummaryItem.FieldName = "YsxfpMC";
			this.gridColumnJYPHGG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJYPHGG.VisibleIndex = 1;
			this.gridColumnJYPHGG.Width = 114;
			// 
			// repositoryItemTextEdit5
			// 
			this.repositoryItemTextEdit5.AutoHeight = false;
			this.repositoryItemTextEdit5.MaxLength = 50;
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// gridColumnCL
			// 
			this.gridColumnCL.Caption = "产量";
			this.gridColumnCL.ColumnEdit = this.repositoryItemTextEdit2;
			this.gridColumnCL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnCL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnCL.FieldName = "CL";
			this.gridColumnCL.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnCL.Name = "gridColumnCL";
			this.gridColumnCL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
			this.gridColumnCL.StyleName = "ColumnStyle1";
			this.gridColumnCL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnCL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnCL.VisibleIndex = 2;
			this.gridColumnCL.Width = 70;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit2.MaskData.Blank = "0";
			this.repositoryItemTextEdit2.MaxLength = 21;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			this.repositoryItemTextEdit2.NullText = "0";
			// 
			// gridColumnXL
			// 
			this.gridColumnXL.Caption = "销量";
			this.gridColumnXL.ColumnEdit = this.repositoryItemTextEdit3;
			this.gridColumnXL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXL.FieldName = "XL";
			this.gridColumnXL.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXL.Name = "gridColumnXL";
			this.gridColumnXL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanExpandGroupByClick) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
			this.gridColumnXL.StyleName = "ColumnStyle1";
			this.gridColumnXL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnXL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnXL.VisibleIndex = 3;
			this.gridColumnXL.Width = 80;
			// 
			// repositoryItemTextEdit3
			// 
			this.repositoryItemTextEdit3.AutoHeight = false;
			this.repositoryItemTextEdit3.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit3.MaxLength = 21;
			this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
			this.repositoryItemTextEdit3.NullText = "0";
			// 
			// gridColumnXSJG
			// 
			this.gridColumnXSJG.Caption = "销售价格";
			this.gridColumnXSJG.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSJG.FieldName = "XSJG";
			this.gridColumnXSJG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSJG.Name = "gridColumnXSJG";
			this.gridColumnXSJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)));
			this.gridColumnXSJG.StyleName = "ColumnStyle1";
			this.gridColumnXSJG.VisibleIndex = 4;
			this.gridColumnXSJG.Width = 90;
			// 
			// gridColumnTBJG
			// 
			this.gridColumnTBJG.Caption = "调拨价格";
			this.gridColumnTBJG.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnTBJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnTBJG.FieldName = "TBJG";
			this.gridColumnTBJG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnTBJG.Name = "gridColumnTBJG";
			this.gridColumnTBJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
			this.gridColumnTBJG.StyleName = "ColumnStyle1";
			this.gridColumnTBJG.VisibleIndex = 5;
			this.gridColumnTBJG.Width = 90;
			// 
			// gridColumnXFSJSJG
			// 
			this.gridColumnXFSJSJG.Caption = "消费税计税价格";
			this.gridColumnXFSJSJG.ColumnEdit = this.repositoryItemTextEdit4;
			this.gridColumnXFSJSJG.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXFSJSJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXFSJSJG.FieldName = "XFSJSJG";
			this.gridColumnXFSJSJG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXFSJSJG.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumnXFSJSJG.Name = "gridColumnXFSJSJG";
			this.gridColumnXFSJSJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnXFSJSJG.StyleName = "ColumnStyle1";
			this.gridColumnXFSJSJG.SummaryItem.DisplayFormat = "————";
			this.gridColumnXFSJSJG.SummaryItem.FieldName = "JSJG";
			this.gridColumnXFSJSJG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnXFSJSJG.VisibleIndex = 6;
			this.gridColumnXFSJSJG.Width = 90;
			// 
			// repositoryItemTextEdit4
			// 
			this.repositoryItemTextEdit4.AutoHeight = false;
			this.repositoryItemTextEdit4.EditFormat.FormatString = "####0.#0";
			this.repositoryItemTextEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit4.MaxLength = 21;
			this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
			this.repositoryItemTextEdit4.NullText = "0";
			// 
			// gridColumnXSE
			// 
			this.gridColumnXSE.Caption = "销售额";
			this.gridColumnXSE.ColumnEdit = this.repositoryItemTextEdit7;
			this.gridColumnXSE.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSE.FieldName = "XSE";
			this.gridColumnXSE.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSE.Name = "gridColumnXSE";
			this.gridColumnXSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanExpandGroupByClick) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
			this.gridColumnXSE.StyleName = "ColumnStyle1";
			this.gridColumnXSE.SummaryItem.DisplayFormat = "————";
			this.gridColumnXSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnXSE.VisibleIndex = 7;
			this.gridColumnXSE.Width = 91;
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.EditFormat.FormatString = "###0.#0";
			this.repositoryItemTextEdit7.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月00日";
			this.repositoryItemDateEdit1.MaskData.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.ShowClear = false;
			this.repositoryItemDateEdit1.ShowToday = false;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 10;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit1.DataSource = this.dataTableZSPM;
			this.repositoryItemLookUpEdit1.DisplayMember = "ZSPMMC";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullString = "";
			this.repositoryItemLookUpEdit1.ValueMember = "ZSPMDM";
			// 
			// repositoryItemLookUpEdit2
			// 
			this.repositoryItemLookUpEdit2.AutoHeight = false;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZLB")});
			this.repositoryItemLookUpEdit2.DataSource = this.dataTablePZLB;
			this.repositoryItemLookUpEdit2.DisplayMember = "PZLB";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullString = "";
			this.repositoryItemLookUpEdit2.ValueMember = "PZLBDM";
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Location = new System.Drawing.Point(28, 470);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(816, 48);
			this.panelFoot.TabIndex = 3;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(188, 0);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(628, 48);
			this.labelCASignContent.TabIndex = 2088;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(0, 0);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(188, 48);
			this.labelCASignTitle.TabIndex = 0;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.label30);
			this.panelHeader.Controls.Add(this.labelSSRQ);
			this.panelHeader.Controls.Add(this.labelTBRQ);
			this.panelHeader.Controls.Add(this.label29);
			this.panelHeader.Controls.Add(this.labelNSRNM);
			this.panelHeader.Controls.Add(this.labelNSRMC);
			this.panelHeader.Controls.Add(this.labelNSRSBH);
			this.panelHeader.Controls.Add(this.label4);
			this.panelHeader.Controls.Add(this.label3);
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Location = new System.Drawing.Point(28, 8);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(816, 128);
			this.panelHeader.TabIndex = 5;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(240, 50);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(96, 16);
			this.label30.TabIndex = 139;
			this.label30.Text = "税款所属期：";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSSRQ
			// 
			this.labelSSRQ.ForeColor = System.Drawing.Color.Black;
			this.labelSSRQ.Location = new System.Drawing.Point(336, 50);
			this.labelSSRQ.Name = "labelSSRQ";
			this.labelSSRQ.Size = new System.Drawing.Size(256, 16);
			this.labelSSRQ.TabIndex = 140;
			this.labelSSRQ.Text = "2008年03月01日 至 2008年05月31日";
			this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.ForeColor = System.Drawing.Color.Black;
			this.labelTBRQ.Location = new System.Drawing.Point(56, 98);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(176, 16);
			this.labelTBRQ.TabIndex = 138;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(0, 98);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 137;
			this.label29.Text = "填表日期：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRNM
			// 
			this.labelNSRNM.ForeColor = System.Drawing.Color.Black;
			this.labelNSRNM.Location = new System.Drawing.Point(561, 98);
			this.labelNSRNM.Name = "labelNSRNM";
			this.labelNSRNM.Size = new System.Drawing.Size(192, 16);
			this.labelNSRNM.TabIndex = 136;
			this.labelNSRNM.Text = "单位：万支、元、元/条（200支）";
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Black;
			this.labelNSRMC.Location = new System.Drawing.Point(112, 74);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(360, 16);
			this.labelNSRMC.TabIndex = 134;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.Black;
			this.labelNSRSBH.Location = new System.Drawing.Point(656, 74);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(112, 16);
			this.labelNSRSBH.TabIndex = 133;
			this.labelNSRSBH.Text = "310103123456789-1";
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 132;
			this.label4.Text = "纳税人名称(公章)：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(560, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 131;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(816, 40);
			this.labelTitle.TabIndex = 129;
			this.labelTitle.Text = "卷烟生产企业年度销售明细表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// gridColumnPMDM
			// 
			this.gridColumnPMDM.Caption = "gridColumn3";
			this.gridColumnPMDM.FieldName = "ZSPMDM";
			this.gridColumnPMDM.Name = "gridColumnPMDM";
			this.gridColumnPMDM.VisibleIndex = 10;
			// 
			// UserControlYlysxfpNDXSMXB
			// 
			this.Controls.Add(this.panelFoot);
			this.Controls.Add(this.panelHeader);
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlYlysxfpNDXSMXB";
			this.Size = new System.Drawing.Size(872, 544);
			this.Controls.SetChildIndex(this.panelContent, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.panelFoot, 0);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			this.panelFoot.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public bool Modified
		{
			// Moving focus to label29 takes focus off the grid, which posts any value still in the
			// editor; that post can raise CellValueChanged and set the flag, so reading Modified
			// can itself turn it true.
			get
			{
				//先失去焦点以便保存grid上的数据更改
				this.label29.Focus();
				return isModified;
			}
			set
			{
				// Setting false only clears the flag; nothing here shows the signature again.
				isModified = value;
				// Any change hides the electronic signature, since it no longer matches the edited
				// data.
				if( value )
				{
					// 签名串隐藏
					HideCA();
					DisableCALabel();
				}
			}
		}

		public override string Title
		{
			// Same text as labelTitle in the header.
			get{ return "卷烟生产企业年度销售明细表"; }
		}

		Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB sb059
		{
			// Null when ZenmetorData is not an XfsYanSB; LoadZenmetorData checks for that, while
			// LoadZenmetorControl reads sb059.Head whenever the current folder is not DummyFolder.
			get { return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB; }
		}

		//加载在缓冲区里的申报表
		public override void LoadZenmetorControl()
		{
			// The base load runs before the header labels are filled. Every folder other than
			// DummyFolder puts the grid in disabled mode. In that mode the fill date comes from
			// the stored SBRQ: its first eight characters are parsed as yyyyMMdd and shown as
			// yyyy年MM月dd日, so a shorter SBRQ makes Substring throw and non-digit text makes
			// ParseExact throw FormatException. In DummyFolder the fill date is
			// NsrEnvironment.CurDate.
			base.LoadZenmetorControl();

			// 初始化模式
			SetDisabledMode(NsrEnvironment.CurFolder != FolderType.DummyFolder);

			// 表头
			this.labelNSRMC.Text = this.NsrBasicInfor.Nsrmc;
			this.labelNSRSBH.Text = this.NsrBasicInfor.Nsrsbh;
			// The period always shows the full years of the start and end dates, from 1 January to
			// 31 December, whatever days SSQS and SSQZ hold.
			this.labelSSRQ.Text = SSQS.ToString("yyyy年") + "01月01日" + " 至 " + SSQZ.ToString("yyyy年") + "12月31日";;

			// 填表日期
			if (NsrEnvironment.CurFolder == FolderType.DummyFolder )
				this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			else   
				this.labelTBRQ.Text = DateTime.ParseExact(sb059.Head.SBRQ.Substring(0,8), "yyyyMMdd", null).ToString("yyyy年MM月dd日");
			
			// The loaded flag is set only after all header labels are filled.
			ZenmetorControlLoaded = true;
		}

		public override void LoadZenmetorData()
		{
			// The loaded flag is cleared while the rows are replaced, and LoadZenmetorControl sets it
			// again.
			ZenmetorControlLoaded = false;

			// Clearing first means a reload replaces rows instead of appending to the old ones.
			dataTableXSMX.Rows.Clear();
			// A missing body or row list leaves the table empty instead of failing.
			if( sb059 != null && sb059.Body != null  && sb059.Body.DataNDSXMX != null && sb059.Body.DataNDSXMX.DataRows != null )
			{
				DataRow dataRow = null;
				for( int i = 0; i < sb059.Body.DataNDSXMX.DataRows.Length; i++ )
				{
					// Rows are copied in stored order, and XH is kept as stored; only Save
					// renumbers.
					XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow row = sb059.Body.DataNDSXMX.DataRows[i];
					dataRow = dataTableXSMX.NewRow();
					dataRow["XH"] = row.XH;
					dataRow["JYPHGG"] = row.JYPHGG;
					dataRow["JYTBZSPTM"] = row.JYTBZSPTM;
					// The stored fields are strings (Save writes them with ResultForSave), so
					// assigning them to the decimal columns converts the text, and text that
					// cannot convert throws here.
					dataRow["CL"] = row.CL;
					dataRow["XL"] = row.XL;
					dataRow["XSJG"] = row.XSJG;
					dataRow["TBJG"] = row.TBJG;
					dataRow["XFSJSJG"] = row.XFSJSJG;
					dataRow["XSE"] = row.XSE;
					dataRow["BZ"] = row.BZ;

					dataTableXSMX.Rows.Add(dataRow);
				}
			}
		}

		/// <summary>
		/// Only controls placed directly in panelContent and panelHeader are visited; gridControl1
		/// sits in panelContent, so disabling it stops all grid editing. The four header value
		/// labels are matched by Name, so a designer rename stops them being recoloured.
		/// </summary>
		public void SetDisabledMode(bool disable)
		{
			if (disable)
			{
				//页面内容
				foreach (Control control in this.panelContent.Controls)
					if (control is DevExpress.XtraGrid.GridControl ||
                        control is Label ||
                        control is LinkLabel)
					{
						// In this branch !disable is false, so each matched control is disabled
						// and given SbxmBase.InActiveTextBoxBackColor as its text colour.
						control.Enabled = !disable;

						//ForeColor
						control.ForeColor = SbxmBase.InActiveTextBoxBackColor;
					}

				//表头
				foreach (System.Windows.Forms.Control control in this.panelHeader.Controls)
					if (control is System.Windows.Forms.Label)
					{
						// In disabled mode the header values turn black; the enabled branch below
						// gives them SbxmBase.TitleForColor instead.
						if (control.Name == "labelNSRMC" ||
							control.Name == "labelNSRSBH" ||
							control.Name == "labelSSRQ" ||
							control.Name == "labelTBRQ")
							(control as System.Windows.Forms.Label).ForeColor = System.Drawing.Color.Black;
					}
			}
			else
			{
				//页面内容
				foreach (Control control in this.panelContent.Controls)
					if (control is DevExpress.XtraGrid.GridControl ||
                        control is Label ||
                        control is LinkLabel)
						control.Enabled = !disable;

				//表头
				foreach (System.Windows.Forms.Control control in this.panelHeader.Controls)
					if (control is System.Windows.Forms.Label)
					{
						if (control.Name == "labelNSRMC" ||
							control.Name == "labelNSRSBH" ||
							control.Name == "labelSSRQ" ||
							control.Name == "labelTBRQ")
							(control as System.Windows.Forms.Label).ForeColor = SbxmBase.TitleForColor;
					}
			}
		}

		#region for save, pirnt and import

		private string ResultForSave(string str_num)
		{
			// The format "###0.#0" writes no group separators and rounds to two decimals, so a
			// displayed "1,234.00" is saved as "1234.00".
			decimal num = StaticLib.ToDecimal(str_num);
			// Zero, empty and non-numeric text are all saved as "0"; other values keep at least
			// two decimals, e.g. 12.5 becomes "12.50".
			if (num != 0)
				return num.ToString("###0.#0");
			else return "0";
		}

		/// <summary>
		/// The sender is the report to fill, and the local sb059 hides the property of the same
		/// name, so rows go into the passed object, which need not be ZenmetorData. A sender that
		/// is not an XfsYanSB gives null, and then the write to sb059.Body throws
		/// NullReferenceException; sb059.Body must already exist.
		/// </summary>
		public override void Save(object sender)
		{
			// Closing the editor and committing the current row first means a value still being
			// typed is included in the save.
			this.gridView1.CloseEditor();
			this.gridView1.UpdateCurrentRow();
			XfsYanSB sb059 = sender as XfsYanSB;

			int NO = 1;
			ArrayList tempArray = new ArrayList();
			// Rows are written in the DataTable's own order, not in the grid's current sort order.
			foreach (DataRow dataRow in this.dataTableXSMX.Rows)
			{
				XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow rowNDSXMX = new XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow();
				// Sequence numbers are rewritten 1..n in table order on every save, whatever XH
				// values the rows had.
				rowNDSXMX.XH = "" + NO;
				// An empty cell holds DBNull, whose ToString gives an empty string, so blank text
				// cells are saved as "".
				rowNDSXMX.JYTBZSPTM = dataRow["JYTBZSPTM"].ToString();
				rowNDSXMX.JYPHGG = dataRow["JYPHGG"].ToString();
				rowNDSXMX.CL = ResultForSave(dataRow["CL"].ToString());
				rowNDSXMX.XL = ResultForSave(dataRow["XL"].ToString());
				rowNDSXMX.XSJG = ResultForSave(dataRow["XSJG"].ToString());
				rowNDSXMX.TBJG = ResultForSave(dataRow["TBJG"].ToString());
				rowNDSXMX.XFSJSJG = ResultForSave(dataRow["XFSJSJG"].ToString());
				rowNDSXMX.XSE = ResultForSave(dataRow["XSE"].ToString());
				rowNDSXMX.BZ = dataRow["BZ"].ToString();

				NO++;
				tempArray.Add(rowNDSXMX);
			}
			// A fresh DataNDSXMX replaces the old block entirely. Its FBDM "FB074" is the same key
			// XSLKey returns, which ties the block to its signature item.
			sb059.Body.DataNDSXMX = new XfsYanSBBodyDataNDSXMX();
			sb059.Body.DataNDSXMX.DataHead = new XfsYanSBBodyDataNDSXMXDataHead();
			sb059.Body.DataNDSXMX.DataHead.FBDM = "FB074";
			sb059.Body.DataNDSXMX.DataHead.NSRMC = NsrEnvironment.Nsrmc;
			// The tax period is always the whole calendar year before the filing month's year,
			// e.g. a filing month in 2009 gives 20080101 to 20081231.
			sb059.Body.DataNDSXMX.DataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "0101";
            sb059.Body.DataNDSXMX.DataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy") + "1231";
			// The fill date is always the current date at save time, not the date shown in
			// labelTBRQ.
			sb059.Body.DataNDSXMX.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// The array has the exact row count, so an empty table saves an empty array rather
			// than null.
			sb059.Body.DataNDSXMX.DataRows = new XfsYanSBBodyDataNDSXMXDataRowsNDSXMXRow[tempArray.Count];
			tempArray.CopyTo(sb059.Body.DataNDSXMX.DataRows);

			// After a save the flag is clear, but a signature hidden by earlier edits stays
			// hidden.
			this.Modified = false;
		}

		public void Delete()
		{
			// The default button is No (Button2); any answer other than Yes returns before
			// anything changes, so Modified stays as it was and DataChanged is not raised.
			if (MessageBox.Show("是否删除选定行？",Application.ProductName,
				MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			int[] rows = gridView1.GetSelectedRows();
			// An empty selection skips the deletes, but renumbering, DataChanged and Modified =
			// true still run below.
			if (rows != null)
			{
				try
				{
					// BeginUpdate with EndUpdate in the finally block means the grid redraws once,
					// and updating resumes even if a delete throws.
					this.gridView1.BeginUpdate();
					// Rows are deleted from the highest handle down so earlier deletions do not
					// shift the handles still waiting to be deleted.
					Array.Sort(rows);
					for (int i = rows.Length - 1; i >= 0; i--)
						this.gridView1.DeleteRow(rows[i]);
				}
				finally
				{
					this.gridView1.EndUpdate();
				}
			}
			//重新调整序号
			CalculateXH();
			//　调用加载事件
			if (DataChanged!=null)
				DataChanged(null,null);
			// Set after renumbering; CalculateXH already sets it for each row it numbers.
			this.Modified = true;
		}

		/// <summary>
		/// Each call builds a new PrintingSystem. FormZenmetorPageSetup gets the control's type
		/// name and the account directory and receives the printing system by ref, so it may
		/// replace the instance before the link uses it. The grid prints with panelHeader above it
		/// and panelFoot below it.
		/// </summary>
		public void PrintPreview()
		{
			//纸张设置
			PrintingSystem printingSystem = new PrintingSystem();
			string _filePath=NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup pageSetupForm = new FormZenmetorPageSetup(this.GetType().Name,_filePath);
			pageSetupForm.ZenmetorPageSetup(ref printingSystem);

			GridReportLink link = new GridReportLink(printingSystem, this.gridControl1);
			link.UserControlSBXM=this;
			link.HeadContainer = this.panelHeader;
			link.FootContainer = this.panelFoot;
			link.PrintPreview(this);
		}

		/// <summary>
		/// Same setup as PrintPreview, but it prints straight away; a change to the page setup or
		/// to the header and footer wiring has to be made in both methods.
		/// </summary>
		public void Print()
		{
			//纸张设置
			PrintingSystem printingSystem = new PrintingSystem();
			string _filePath=NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup pageSetupForm = new FormZenmetorPageSetup(this.GetType().Name,_filePath);
			pageSetupForm.ZenmetorPageSetup(ref printingSystem);

			GridReportLink link = new GridReportLink(printingSystem, this.gridControl1);
			link.UserControlSBXM=this;
			link.HeadContainer = this.panelHeader;
			link.FootContainer = this.panelFoot;
			link.Print();
		}

		/// <summary>
		/// Imports a workbook through the Jet OLE DB provider with Excel 8.0 settings. IMEX=1 makes
		/// Jet read mixed-type columns as text, which is why numbers are parsed from strings below.
		/// Each non-blank row is checked field by field; a valid row becomes a table row, and an
		/// invalid one goes into errorList with its message.
		/// </summary>
		public void ImportExcel(string fileName)
		{
			ArrayList errorList = new ArrayList();
			// The existing rows are cleared before the file opens, so a failed open or read leaves
			// the grid empty.
			this.dataTableXSMX.Rows.Clear();
			// 定义OleDb连接字符串
			string connectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";" +
				";Extended Properties=\"Excel 8.0;IMEX=1\"" + ";Persist Security Info=False;";

			OleDbConnection connection = new OleDbConnection(connectString);
			connection.Open();
			DataSet workTable = new DataSet();
			try
			{
				DataTable schemaTable = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
				// Only the first table the provider lists is imported; other sheets in the
				// workbook are ignored.
				string sheetName = schemaTable.Rows[0]["TABLE_NAME"] as string;
				OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
				dataAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [" + sheetName + "]", connection);

				// HDR is not set, so Jet treats the first sheet row as column headings and data
				// starts on the second row; cells are still read by position, not by heading text.
				dataAdapter.Fill(workTable, "JCMX");

				// Digit count of the row count, e.g. 250 rows gives 3. Log10 of zero rows is
				// negative infinity, so an empty sheet gives an undefined int here; the value is
				// not used below.
				int width = (int)Math.Log10(workTable.Tables["JCMX"].Rows.Count) + 1;
				int m = 0;
				for (int i = 0; i < workTable.Tables["JCMX"].Rows.Count; i++)
				{
					// A row is skipped only when every cell is DBNull; a cell holding spaces makes
					// the row count.
					bool nullRow = true;
					foreach (Object cell in workTable.Tables["JCMX"].Rows[i].ItemArray)
						if (!(cell is DBNull))
						{
							nullRow = false;
							break;
						}
					if (nullRow)
						continue;

					string exMsg = string.Empty;
					// NO counts only non-blank rows, so sequence numbers and error messages skip
					// fully empty sheet rows. Example: rows 1, 3 and 4 with data get numbers 1, 2
					// and 3.
					int NO = m++;
					// Columns map by index: 0 barcode, 1 brand and size, 2 output, 3 sales volume,
					// 4 sales price, 5 transfer price, 6 tax base price, 8 remark. A sheet with
					// fewer than nine columns makes the DataRow indexer throw
					// IndexOutOfRangeException; that exception leaves the method after the finally
					// closes the connection, so no message is shown and Modified is not set.
					Object cell0 = workTable.Tables["JCMX"].Rows[i][0];
					Object cell1 = workTable.Tables["JCMX"].Rows[i][1];
					Object cell2 = workTable.Tables["JCMX"].Rows[i][2];
					Object cell3 = workTable.Tables["JCMX"].Rows[i][3];
					Object cell4 = workTable.Tables["JCMX"].Rows[i][4];
					Object cell5 = workTable.Tables["JCMX"].Rows[i][5];
					Object cell6 = workTable.Tables["JCMX"].Rows[i][6];
					// Column 7 of the sheet is not read; the remark comes from column 8, and a
					// missing remark becomes an empty string instead of DBNull.
					string temp_cell8 = workTable.Tables["JCMX"].Rows[i][8] is DBNull ? string.Empty : workTable.Tables["JCMX"].Rows[i][8].ToString();

					// Each check runs only while no earlier check has failed, so a row reports
					// only its first error.
					if (exMsg == string.Empty)
						if (cell0.ToString().Length == 0)
							exMsg += "卷烟条包装商品条码不能为空";
					// The 50-character limits match the MaxLength of the grid's text editors for
					// these two columns.
					if (exMsg == string.Empty)
						if (cell0.ToString().Length > 50)
							exMsg += "卷烟条包装商品条码长度最大为50位";
					if (exMsg == string.Empty)
						if (cell1.ToString().Length == 0)
							exMsg += "卷烟牌号规格不能为空";
					if (exMsg == string.Empty)
						if (cell1.ToString().Length > 50)
							exMsg += "卷烟牌号规格长度最大为50位";

					if (exMsg == string.Empty)
					{
						try
						{
							// Decimal.Parse runs with the current culture. The check <= 0 rejects
							// negatives as well as zero, although the message names only zero, and
							// the upper bound can only fail when the lower one passed, so at most
							// one of the two messages is added.
							Decimal ncl = 0;
							// Excel can hand large or small numbers over as scientific text such
							// as "1.5E+20"; those need NumberStyles.Any, while plain text is
							// parsed with the default style. A leading "E" (index 0) takes the
							// plain path and fails as non-numeric.
							if (cell2.ToString().IndexOf("E") > 0)
								ncl = Decimal.Parse(cell2.ToString(), System.Globalization.NumberStyles.Any);
							else
								ncl = Decimal.Parse(cell2.ToString());
							if (ncl <= 0)
								exMsg += "产量不能为0";
							// The limit 999999999999999999.99 is the largest value with 18 integer
							// digits and 2 decimals, which fills the 21-character editor limit
							// including the point.
							if (ncl > 999999999999999999.99m)
								exMsg += "产量最大长度为21位";
						}
						catch
						{
							exMsg += "产量应为数值型";
						}
					}
					if (exMsg == string.Empty)
					{
						try
						{
							// Sales volume, sales price, transfer price and tax base price go
							// through the same parse and range rules as output, each only while
							// the row has no error yet.
							Decimal xl = 0;
							if (cell3.ToString().IndexOf("E") > 0)
								xl = Decimal.Parse(cell3.ToString(), System.Globalization.NumberStyles.Any);
							else
								xl = Decimal.Parse(cell3.ToString());
							if (xl <= 0)
								exMsg += "销量不能为0";
							if (xl > 999999999999999999.99m)
								exMsg += "销量最大长度为21位";
						}
						catch
						{
							exMsg += "销量应为数值型";
						}
					}
					if (exMsg == string.Empty)
					{
						try
						{
							Decimal xsjg = 0;
							if (cell4.ToString().IndexOf("E") > 0)
								xsjg = Decimal.Parse(cell4.ToString(), System.Globalization.NumberStyles.Any);
							else
								xsjg = Decimal.Parse(cell4.ToString());
							if (xsjg <= 0)
								exMsg += "销售价格不能为0";
							if (xsjg > 999999999999999999.99m)
								exMsg += "销售价格最大长度为21位";
						}
						catch
						{
							exMsg += "销售价格应为数值型";
						}
					}

					if (exMsg == string.Empty)
					{
						try
						{
							Decimal tbjg = 0;
							if (cell5.ToString().IndexOf("E") > 0)
								tbjg = Decimal.Parse(cell5.ToString(), System.Globalization.NumberStyles.Any);
							else
								tbjg = Decimal.Parse(cell5.ToString());
							if (tbjg <= 0)
								exMsg += "调拨价格不能为0";
							if (tbjg > 999999999999999999.99m)
								exMsg += "调拨价格最大长度为21位";
						}
						catch
						{
							exMsg += "调拨价格应为数值型";
						}
					}

					if (exMsg == string.Empty)
					{
						try
						{
							Decimal jsjg = 0;
							if (cell6.ToString().IndexOf("E") > 0)
								jsjg = Decimal.Parse(cell6.ToString(), System.Globalization.NumberStyles.Any);
							else
								jsjg = Decimal.Parse(cell6.ToString());
							if (jsjg <= 0)
								exMsg += "消费税计税价格不能为0";
							if (jsjg > 999999999999999999.99m)
								exMsg += "消费税计税价格最大长度为21位";
						}
						catch
						{
							exMsg += "消费税计税价格应为数值型";
						}
					}
					// The import limits the remark to 50 characters, matching the BZ editor's
					// MaxLength; the CellValueChanged handler truncates only text longer than 100.
					if (exMsg == string.Empty)
						if (temp_cell8.Length > 50)
							exMsg += "备注长度最大为50位";

					if (exMsg == string.Empty)
					{
						DataRow dataRow = dataTableXSMX.NewRow();
						// Failed rows also use up a number, so the imported XH values can have
						// gaps. Example: three data rows where the second fails give XH 1 and 3,
						// and the error list shows "序号：2".
						dataRow["XH"] = NO + 1;
						dataRow["JYTBZSPTM"] = cell0;
						dataRow["JYPHGG"] = cell1;
						// NumberStyles.Any accepts every form that passed the validation above, so
						// these parses do not fail for a row that reached this point.
						dataRow["CL"] = Decimal.Parse(cell2.ToString(), System.Globalization.NumberStyles.Any);
						dataRow["XL"] = Decimal.Parse(cell3.ToString(), System.Globalization.NumberStyles.Any);
						dataRow["XSJG"] = Decimal.Parse(cell4.ToString(), System.Globalization.NumberStyles.Any);
						dataRow["TBJG"] = Decimal.Parse(cell5.ToString(), System.Globalization.NumberStyles.Any);
						dataRow["XFSJSJG"] = Decimal.Parse(cell6.ToString(), System.Globalization.NumberStyles.Any);
						// Sales amount is volume times price times 50, the same rule as the grid
						// edit handler; the 50 turns a per-carton price into the
						// per-ten-thousand-stick unit in the header. Example: volume 2, price 100
						// gives 2 * 100 * 50 = 10000.
						dataRow["XSE"] = decimal.Parse(cell3.ToString(), System.Globalization.NumberStyles.Any)*decimal.Parse(cell4.ToString(), System.Globalization.NumberStyles.Any)*50;
						dataRow["BZ"] = temp_cell8;
						dataTableXSMX.Rows.Add(dataRow);
					}
					else
						errorList.Add(new DictionaryEntry(workTable.Tables["JCMX"].Rows[i], "序号：" + (NO + 1) + " 错误原因：" + exMsg));
				}
			}
			finally
			{
				// The connection is closed even when reading or parsing throws.
				connection.Close();
			}

			// Reloading the control refreshes the header labels and sets the disabled mode again
			// after the import.
			this.LoadZenmetorControl();
			//　调用加载事件
			if (DataChanged!=null)
				DataChanged(null,null);
			// The success or empty message appears only when no row failed; when any row failed,
			// only the error dialog is shown, even though the valid rows were imported.
			if (errorList.Count == 0)
			{
				if (this.dataTableXSMX.Rows.Count > 0)
					MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				FormImportResult formImportResult = new FormImportResult();
				formImportResult.ErrorList = errorList;
				formImportResult.ShowDialog(this);
			}
			// The sheet is marked modified even when no row was imported, which hides the
			// signature.
			this.Modified = true;
		}

		/// <summary>
		/// 更改数据时发生
		/// </summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 排序并计算序号
		/// </summary>
		private void CalculateXH()
		{
			// Numbers follow the view's row handles, which track the grid's current sort and
			// filter, whereas Save renumbers in table order; the two can give different numbers
			// for the same row.
			int NO = 1;
			for (int i = 0; i < this.gridView1.RowCount; i++)
			{
				// Rows without a brand and size (JYPHGG) are skipped and get no new number, so
				// numbering counts only rows that have one.
				string temp_MC = this.gridView1.GetRowCellValue(i, this.gridColumnJYPHGG) as string;
				if (temp_MC == string.Empty || temp_MC == null)
				{
					continue;
				}
				// Setting XH raises CellValueChanged, which returns early for that column, so the
				// Modified assignment on the next line is what marks the change.
				this.gridView1.SetRowCellValue(i, this.gridColumnXH, NO++);
				this.Modified = true;
			}
			RefreshSummaryLine();
		}

		private void RefreshSummaryLine()
		{

		}

		#endregion

		#region 数据变更

		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Returning early on the sequence column stops the renumbering in CalculateXH and
			// ValidateRow from marking the sheet modified again.
			if (e.Column.FieldName == "XH")
				return;
			if (e.Column.FieldName == "XL" || e.Column.FieldName == "XSJG")
			{
				string temp_value1 = this.gridView1.GetRowCellDisplayText(e.RowHandle, this.gridColumnXL);
				string temp_value2 = this.gridView1.GetRowCellDisplayText(e.RowHandle, this.gridColumnXSJG);
				// Decimal.Parse on display text depends on the current culture and on the display
				// format; a grouped value such as "1,234.00" parses only if the culture's group
				// separator is a comma.
				Decimal cell1 = temp_value1.Length > 0 ? Decimal.Parse(temp_value1) : 0;
				Decimal cell2 = temp_value2.Length > 0 ? Decimal.Parse(temp_value2) : 0;
				// Recomputes the sales amount whenever volume or price changes, using the
				// displayed text of both cells; an empty cell counts as 0, so the amount becomes 0
				// until both are filled. Example: volume 3.5 and price 80 give 3.5 * 80 * 50 =
				// 14000.
				this.gridView1.SetRowCellValue(e.RowHandle, this.gridColumnXSE, cell1 * cell2 * 50);
			}
			// Writing the shortened value raises CellValueChanged again for the same column; that
			// pass finds 50 characters or fewer and stops, so the handler re-enters only once.
			if (e.Column.FieldName == "JYTBZSPTM" || e.Column.FieldName == "JYPHGG")
				if (e.Value.ToString().Length > 50)
					this.gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 50));
			// Remarks are cut at 100 characters here, although the BZ editor's MaxLength already
			// stops typing beyond 50.
			if (e.Column.FieldName == "BZ")
				if (e.Value.ToString().Length > 100)
					this.gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 100));

			this.Modified = true;
		}

		private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			// Checks stop at the first failure; rowErrorText keeps that message for the
			// InvalidRowException handler to show.
			string YsxfpPH = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnJYPHGG) as string;
			// The brand and size is checked before the barcode, so a row missing both reports the
			// brand and size first.
			if (YsxfpPH == null || YsxfpPH.Trim().Length == 0)
			{
				e.Valid = false;
				this.rowErrorText = "卷烟牌号规格不能为空！";
				return;
			}
			string YsxfpDM = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnJYTBZSPTM) as string;
			if (YsxfpDM == null || YsxfpDM.Trim().Length == 0)
			{
				e.Valid = false;
				this.rowErrorText = "卷烟条包装商品条码不能为空！";
				return;
			}
			Object objtemp_cl = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnCL);
			// A value of zero counts as empty, whether it is stored as "0" or "0.00"; other zero
			// forms such as "0.0" pass.
			if (objtemp_cl == null || objtemp_cl.ToString().Trim().Length == 0 || objtemp_cl.ToString().Trim() == "0.00" || objtemp_cl.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "产量不能为空！";
				return;
			}
			// The remaining numeric columns use the same empty-or-zero test, in column order, so
			// the first one that fails is the one reported.
			Object objtemp_xl = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXL);
			if (objtemp_xl == null || objtemp_xl.ToString().Trim().Length == 0 || objtemp_xl.ToString().Trim() == "0.00" || objtemp_xl.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "销量不能为空！";
				return;
			}
			Object objtemp_xsjg = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXSJG);
			if (objtemp_xsjg == null || objtemp_xsjg.ToString().Trim().Length == 0 || objtemp_xsjg.ToString().Trim() == "0.00" || objtemp_xsjg.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "销售价格不能为空！";
				return;
			}
			Object objtemp_tbjg = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnTBJG);
			if (objtemp_tbjg == null || objtemp_tbjg.ToString().Trim().Length == 0 || objtemp_tbjg.ToString().Trim() == "0.00" || objtemp_tbjg.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "调拨价格不能为空！";
				return;
			}
			Object objtemp_xfsjsjg = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXFSJSJG);
			if (objtemp_xfsjsjg == null || objtemp_xfsjsjg.ToString().Trim().Length == 0 || objtemp_xfsjsjg.ToString().Trim() == "0.00" || objtemp_xfsjsjg.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "消费税计税价格不能为空！";
				return;
			}
			// XSE is checked last; it is normally filled by the CellValueChanged handler from
			// volume and price, which were checked just above.
			Object objtemp_xse = this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXSE);
			if (objtemp_xse == null || objtemp_xse.ToString().Trim().Length == 0 || objtemp_xse.ToString().Trim() == "0.00" || objtemp_xse.ToString().Trim() == "0")
			{
				e.Valid = false;
				this.rowErrorText = "销售额不能为空！";
				return;
			}
			// The row number is taken from the row handle, so it matches the display order only
			// while rows are not sorted or filtered; the new-item row, whose handle is no position,
			// takes the number after the table's rows.
			this.gridView1.SetRowCellValue(e.RowHandle, this.gridColumnXH, this.gridView1.IsNewItemRow(e.RowHandle) ? this.dataTableXSMX.Rows.Count + 1 : e.RowHandle + 1);
		}

		private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// The error box shows the reason stored by the last failed ValidateRow call.
			e.WindowCaption = "错误";
			e.ErrorText = this.rowErrorText;
		}

		#endregion

		#region 签名串

		protected override Label caLabel
		{
			// The footer label labelCASignContent is the signature label this sheet exposes to the
			// base class.
			get { return this.labelCASignContent; }
		}

		public override Point CALocation
		{
			get { return new Point(10, 2); }
		}

		protected override string XSLKey
		{
			// The same code Save writes as FBDM, so the saved block and its signature item share
			// one key.
			get { return "FB074"; }
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				// The signature item is the one whose BDID equals the sheet key FB074, the same
				// code written as FBDM on save; if none matches there is nothing to show.
				if (this.ZenmetorData is XfsYanSB &&
					(this.ZenmetorData as XfsYanSB).CASign != null &&
					(this.ZenmetorData as XfsYanSB).CASign.BDList != null &&
					(this.ZenmetorData as XfsYanSB).CASign.BDList.Length > 0)
				{
					// Only the first item with a matching BDID is returned; any later duplicates
					// are ignored.
					foreach (CASignItem item in (this.ZenmetorData as XfsYanSB).CASign.BDList)
						if (item.BDID == this.XSLKey)
							return item;
					// The list exists but has no item for this sheet, so there is no signature to
					// show.
					return null;
				}
				else
					return null;
			}
		}

		protected override Control caRefreshControl
		{
			// Returns the header label30, the caption beside the tax period.
			get { return this.label30; }
		}

		#endregion
    }
}
