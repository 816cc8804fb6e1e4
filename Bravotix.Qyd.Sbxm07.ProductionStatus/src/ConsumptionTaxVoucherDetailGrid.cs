/*
 * Edits, imports, saves and prints a list of vouchers for deductible consumption tax. The list is
 * a DevExpress grid bound to dataTableJCMX, and dataTableZSPM and dataTablePZZL feed its product
 * and voucher-category lookup editors. LoadZenmetorData rebuilds the lookups, in the store folder
 * only, and copies the FB631 rows of the loaded XfsqtxfpSB return into the table.
 * LoadZenmetorControl then fills the header labels, picks editable or read-only mode by folder and
 * sets ZenmetorControlLoaded, so change notifications go out only after both have run. Cell edits
 * go through gridView1_CellValueChanged, ImportExcel replaces every row from a workbook, Delete
 * removes rows and renumbers, and Save writes the table back as FB631 rows. The control is one
 * lazily created shared instance, so its tables, editors and Modified flag carry over between
 * loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.OleDb;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data.Zenmetor07.SB063;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
	/// <summary>
	/// 准予扣除消费税凭证明细表控件。
	/// </summary>
	public class ConsumptionTaxVoucherDetailGrid : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// Shows TableJCMX of dataSet1 through gridView1, with a new-item row at the bottom for
		/// adding vouchers and a footer where only the tax-amount column holds a real sum.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;
		private System.Data.DataSet dataSet1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label labelSSRQ;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFoot;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		/// <summary>
		/// Detail rows edited on screen. Each product and voucher category is kept as a code column
		/// plus a name column, and SYSL holds the rate as a percentage.
		/// </summary>
		private System.Data.DataTable dataTableJCMX;
		/// <summary>
		/// Source of the product lookup: code, name, item code, item name and rate as text. It is
		/// filled only in the store folder, so elsewhere every lookup into it finds nothing.
		/// </summary>
		private System.Data.DataTable dataTableZSPM;
		/// <summary>
		/// Source of the voucher-category lookup: name in PZLB and code in PZLBDM. It is filled
		/// with four fixed rows in the store folder only.
		/// </summary>
		private System.Data.DataTable dataTablePZZL;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnZspmdm;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnYsxfpMc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPzlb;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPzhm;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnKprq;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSysl;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXfsSe;
        private Label labelNSRNM;
        private Label label1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Data.DataColumn dataColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSl;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnZSXMDM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnZSXMMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPMDM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMXXH;
        private System.Data.DataColumn dataColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Data.DataColumn dataColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPZLBDM;
		/// <summary>
		/// The single shared instance handed out by Instance. The constructor is private, so no
		/// other instance can be made.
		/// </summary>
		private static ConsumptionTaxVoucherDetailGrid instance = null;


        /// <summary>
        /// Creates the control on first access. Every later access returns the same object, so grid
        /// state, editor assignments and the modified flag persist between uses.
        /// </summary>
        public static ConsumptionTaxVoucherDetailGrid Instance
        {
            get
            {
                if (instance == null)
                    instance = new ConsumptionTaxVoucherDetailGrid();
                return instance;
            }
        }

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backs Modified. Cell edits, imports and deletes set it, and Save clears it.
		/// </summary>
		private bool isModified = false;

        /// <summary>
        /// The handlers are attached after InitializeComponent because the table and view fields
        /// they hook into are created there.
        /// </summary>
        private ConsumptionTaxVoucherDetailGrid()
        {
            InitializeComponent();
            this.Load += new EventHandler(ConsumptionTaxVoucherDetailGrid_Load);
            this.dataTableJCMX.RowChanged += new DataRowChangeEventHandler(dataTableJCMX_RowChanged);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView1_ShowingEditor);
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(gridView1_InvalidRowException);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(gridView1_ValidateRow);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
        }



        #region 组件设计器生成的代码
        /// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTableJCMX = new System.Data.DataTable();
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
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataTablePZZL = new System.Data.DataTable();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnYsxfpMc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumnPzlb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumnPzhm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKprq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.gridColumnSl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnJe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSysl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnXfsSe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnZSXMDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnZSXMMC = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnZspmdm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMXXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnPZLBDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.labelSSRQ = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelNSRNM = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.gridColumnPMDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJCMX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZZL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panelHeader);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(848, 518);
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableJCMX";
			this.gridControl1.DataSource = this.dataSet1;
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(16, 136);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												   this.repositoryItemDateEdit1,
																												   this.repositoryItemTextEdit1,
																												   this.repositoryItemLookUpEdit1,
																												   this.repositoryItemLookUpEdit2});
			this.gridControl1.Size = new System.Drawing.Size(816, 312);
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 1;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dataTableJCMX,
																		 this.dataTableZSPM,
																		 this.dataTablePZZL});
			// 
			// dataTableJCMX
			// 
			this.dataTableJCMX.Columns.AddRange(new System.Data.DataColumn[] {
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
																				 this.dataColumn18,
																				 this.dataColumn20});
			this.dataTableJCMX.TableName = "TableJCMX";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "ZSXMDM";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "ZSXMMC";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "ZSPMDM";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "ZSPMMC";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "PZLB";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "PZHM";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "KPRQ";
			this.dataColumn7.DataType = typeof(System.DateTime);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "SL";
			this.dataColumn8.DataType = typeof(System.Decimal);
			this.dataColumn8.DefaultValue = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "JE";
			this.dataColumn9.DataType = typeof(System.Decimal);
			this.dataColumn9.DefaultValue = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "SYSL";
			this.dataColumn10.DataType = typeof(System.Decimal);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "XFSSE";
			this.dataColumn11.DataType = typeof(System.Decimal);
			this.dataColumn11.DefaultValue = new decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "MXXH";
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "PZLBDM";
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
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "ZSPMDM";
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
			// dataTablePZZL
			// 
			this.dataTablePZZL.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn14,
																				 this.dataColumn15});
			this.dataTablePZZL.TableName = "TablePZZL";
			// 
			// dataColumn14
			// 
			this.dataColumn14.Caption = "";
			this.dataColumn14.ColumnName = "PZLB";
			// 
			// dataColumn15
			// 
			this.dataColumn15.Caption = "";
			this.dataColumn15.ColumnName = "PZLBDM";
			// 
			// gridView1
			// 
			this.gridView1.ColumnPanelRowHeight = 26;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnYsxfpMc,
																							 this.gridColumnPzlb,
																							 this.gridColumnPzhm,
																							 this.gridColumnKprq,
																							 this.gridColumnSl,
																							 this.gridColumnJe,
																							 this.gridColumnSysl,
																							 this.gridColumnXfsSe,
																							 this.gridColumnZSXMDM,
																							 this.gridColumnZSXMMC,
																							 this.gridColumnZspmdm,
																							 this.gridColumnMXXH,
																							 this.gridColumnPZLBDM});
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsPrint.PrintFooter = false;
			this.gridView1.OptionsPrint.PrintGroupFooter = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowNewItemRow = true;
			// 
			// gridColumnYsxfpMc
			// 
			this.gridColumnYsxfpMc.Caption = "应税消费品名称";
			this.gridColumnYsxfpMc.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gridColumnYsxfpMc.FieldName = "ZSPMDM";
			this.gridColumnYsxfpMc.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnYsxfpMc.Name = "gridColumnYsxfpMc";
			this.gridColumnYsxfpMc.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnYsxfpMc.SummaryItem.DisplayFormat = "合计";
			this.gridColumnYsxfpMc.SummaryItem.FieldName = "YsxfpMC";
			this.gridColumnYsxfpMc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnYsxfpMc.VisibleIndex = 0;
			this.gridColumnYsxfpMc.Width = 114;
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMDM", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default)});
			this.repositoryItemLookUpEdit1.DataSource = this.dataTableZSPM;
			this.repositoryItemLookUpEdit1.DisplayMember = "ZSPMMC";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullString = "";
			this.repositoryItemLookUpEdit1.ValueMember = "ZSPMDM";
			// 
			// gridColumnPzlb
			// 
			this.gridColumnPzlb.Caption = "凭证类别";
			this.gridColumnPzlb.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.gridColumnPzlb.FieldName = "PZLBDM";
			this.gridColumnPzlb.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnPzlb.Name = "gridColumnPzlb";
			this.gridColumnPzlb.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnPzlb.SummaryItem.DisplayFormat = "————";
			this.gridColumnPzlb.SummaryItem.FieldName = "Pzlb";
			this.gridColumnPzlb.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnPzlb.VisibleIndex = 1;
			this.gridColumnPzlb.Width = 95;
			// 
			// repositoryItemLookUpEdit2
			// 
			this.repositoryItemLookUpEdit2.AutoHeight = false;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.ViewStyle("EditorButtonStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseAngle | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText))});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													   new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZLB", "", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit2.DataSource = this.dataTablePZZL;
			this.repositoryItemLookUpEdit2.DisplayMember = "PZLB";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullString = "";
			this.repositoryItemLookUpEdit2.ValueMember = "PZLBDM";
			// 
			// gridColumnPzhm
			// 
			this.gridColumnPzhm.Caption = "凭证号码";
			this.gridColumnPzhm.FieldName = "PZHM";
			this.gridColumnPzhm.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnPzhm.Name = "gridColumnPzhm";
			this.gridColumnPzhm.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnPzhm.SummaryItem.DisplayFormat = "————";
			this.gridColumnPzhm.SummaryItem.FieldName = "Pzhm";
			this.gridColumnPzhm.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnPzhm.VisibleIndex = 2;
			this.gridColumnPzhm.Width = 81;
			// 
			// gridColumnKprq
			// 
			this.gridColumnKprq.Caption = "开票日期";
			this.gridColumnKprq.ColumnEdit = this.repositoryItemDateEdit1;
			this.gridColumnKprq.DisplayFormat.FormatString = "yyyy年M月d日";
			this.gridColumnKprq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnKprq.FieldName = "KPRQ";
			this.gridColumnKprq.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnKprq.Name = "gridColumnKprq";
			this.gridColumnKprq.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Editable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnKprq.SummaryItem.DisplayFormat = "————";
			this.gridColumnKprq.SummaryItem.FieldName = "Kprq";
			this.gridColumnKprq.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnKprq.VisibleIndex = 3;
			this.gridColumnKprq.Width = 110;
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月00日";
			this.repositoryItemDateEdit1.MaskData.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.ShowClear = false;
			this.repositoryItemDateEdit1.ShowToday = false;
			// 
			// gridColumnSl
			// 
			this.gridColumnSl.Caption = "数量";
			this.gridColumnSl.DisplayFormat.FormatString = "###0.#0";
			this.gridColumnSl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnSl.FieldName = "SL";
			this.gridColumnSl.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnSl.Name = "gridColumnSl";
			this.gridColumnSl.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnSl.SummaryItem.DisplayFormat = "————";
			this.gridColumnSl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnSl.VisibleIndex = 4;
			this.gridColumnSl.Width = 88;
			// 
			// gridColumnJe
			// 
			this.gridColumnJe.Caption = "金额";
			this.gridColumnJe.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnJe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnJe.FieldName = "JE";
			this.gridColumnJe.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJe.Name = "gridColumnJe";
			this.gridColumnJe.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnJe.SummaryItem.DisplayFormat = "————";
			this.gridColumnJe.SummaryItem.FieldName = "JCPZKJJE";
			this.gridColumnJe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJe.VisibleIndex = 5;
			this.gridColumnJe.Width = 91;
			// 
			// gridColumnSysl
			// 
			this.gridColumnSysl.Caption = "适用税率";
			this.gridColumnSysl.FieldName = "SYSL";
			this.gridColumnSysl.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnSysl.Name = "gridColumnSysl";
			this.gridColumnSysl.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly)));
			this.gridColumnSysl.SummaryItem.DisplayFormat = "————";
			this.gridColumnSysl.SummaryItem.FieldName = "Sysl";
			this.gridColumnSysl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnSysl.VisibleIndex = 6;
			this.gridColumnSysl.Width = 98;
			// 
			// gridColumnXfsSe
			// 
			this.gridColumnXfsSe.Caption = "消费税税额";
			this.gridColumnXfsSe.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXfsSe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXfsSe.FieldName = "XFSSE";
			this.gridColumnXfsSe.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXfsSe.Name = "gridColumnXfsSe";
			this.gridColumnXfsSe.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanShowModuleMenu) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.Editable) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
				| DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
			this.gridColumnXfsSe.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnXfsSe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnXfsSe.VisibleIndex = 7;
			this.gridColumnXfsSe.Width = 101;
			// 
			// gridColumnZSXMDM
			// 
			this.gridColumnZSXMDM.Caption = "gridColumnXMDM";
			this.gridColumnZSXMDM.FieldName = "ZSXMDM";
			this.gridColumnZSXMDM.Name = "gridColumnZSXMDM";
			// 
			// gridColumnZSXMMC
			// 
			this.gridColumnZSXMMC.Caption = "gridColumnZSPMDM";
			this.gridColumnZSXMMC.FieldName = "ZSXMMC";
			this.gridColumnZSXMMC.Name = "gridColumnZSXMMC";
			// 
			// gridColumnZspmdm
			// 
			this.gridColumnZspmdm.Caption = "征收品目代码";
			this.gridColumnZspmdm.FieldName = "ZSPMMC";
			this.gridColumnZspmdm.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnZspmdm.Name = "gridColumnZspmdm";
			this.gridColumnZspmdm.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
			this.gridColumnZspmdm.Width = 115;
			// 
			// gridColumnMXXH
			// 
			this.gridColumnMXXH.Caption = "gridColumn4";
			this.gridColumnMXXH.FieldName = "MXXH";
			this.gridColumnMXXH.Name = "gridColumnMXXH";
			// 
			// gridColumnPZLBDM
			// 
			this.gridColumnPZLBDM.Caption = "gridColumn1";
			this.gridColumnPZLBDM.FieldName = "PZLB";
			this.gridColumnPZLBDM.Name = "gridColumnPZLBDM";
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 10;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.labelNSRSBH);
			this.panelHeader.Controls.Add(this.label30);
			this.panelHeader.Controls.Add(this.labelSSRQ);
			this.panelHeader.Controls.Add(this.labelTBRQ);
			this.panelHeader.Controls.Add(this.label29);
			this.panelHeader.Controls.Add(this.labelNSRNM);
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Controls.Add(this.labelNSRMC);
			this.panelHeader.Controls.Add(this.label4);
			this.panelHeader.Controls.Add(this.label3);
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Location = new System.Drawing.Point(16, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(816, 128);
			this.panelHeader.TabIndex = 2;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.Black;
			this.labelNSRSBH.Location = new System.Drawing.Point(656, 80);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(128, 16);
			this.labelNSRSBH.TabIndex = 133;
			this.labelNSRSBH.Text = "310106123456789-1234";
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(256, 56);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(104, 16);
			this.label30.TabIndex = 139;
			this.label30.Text = "税款所属时间：";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSSRQ
			// 
			this.labelSSRQ.ForeColor = System.Drawing.Color.Black;
			this.labelSSRQ.Location = new System.Drawing.Point(360, 56);
			this.labelSSRQ.Name = "labelSSRQ";
			this.labelSSRQ.Size = new System.Drawing.Size(232, 16);
			this.labelSSRQ.TabIndex = 140;
			this.labelSSRQ.Text = "2008年03月01日 至 2008年05月31日";
			this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.ForeColor = System.Drawing.Color.Black;
			this.labelTBRQ.Location = new System.Drawing.Point(64, 104);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(192, 16);
			this.labelTBRQ.TabIndex = 138;
			this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 104);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 137;
			this.label29.Text = "填表日期：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRNM
			// 
			this.labelNSRNM.ForeColor = System.Drawing.Color.Black;
			this.labelNSRNM.Location = new System.Drawing.Point(640, 104);
			this.labelNSRNM.Name = "labelNSRNM";
			this.labelNSRNM.Size = new System.Drawing.Size(160, 16);
			this.labelNSRNM.TabIndex = 136;
			this.labelNSRNM.Text = "金额单位：元（列至角分）";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(512, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 16);
			this.label1.TabIndex = 135;
			this.label1.Text = "计量单位：升";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Black;
			this.labelNSRMC.Location = new System.Drawing.Point(128, 80);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(376, 16);
			this.labelNSRMC.TabIndex = 134;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 132;
			this.label4.Text = "纳税人名称(公章)：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(560, 80);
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
			this.labelTitle.Size = new System.Drawing.Size(816, 48);
			this.labelTitle.TabIndex = 129;
			this.labelTitle.Text = "准予扣除消费税凭证明细表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Location = new System.Drawing.Point(16, 454);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(816, 48);
			this.panelFoot.TabIndex = 0;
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
			// gridColumnPMDM
			// 
			this.gridColumnPMDM.Caption = "gridColumn3";
			this.gridColumnPMDM.FieldName = "ZSPMDM";
			this.gridColumnPMDM.Name = "gridColumnPMDM";
			this.gridColumnPMDM.VisibleIndex = 10;
			// 
			// ConsumptionTaxVoucherDetailGrid
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "ConsumptionTaxVoucherDetailGrid";
			this.Size = new System.Drawing.Size(872, 544);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJCMX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZZL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set true by any grid edit, import or delete and false by a successful Save. Callers read
		/// it to decide whether unsaved changes exist.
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

        /// <summary>
        /// 税目表标题,对应于 SB()
        /// </summary>
        public override string Title
        {
            // The form's caption, which is the same text as the title label in the header panel.
            get { return "准予扣除消费税凭证明细表"; }
        }

        /// <summary>
        /// Cached voucher-category code list, filled on first access of DM_DJ_JCPZZL.
        /// </summary>
        private Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL dm_dj_jcpzzl = null;
        /// <summary>
        /// Deserializes the file that GetHedsjFileName finds for "DM1_DJ_JCPZZL" in the hedsj
        /// directory. If the result is not a DM_DJ_JCPZZL, the as-cast yields null, nothing is
        /// cached and the next access deserializes again.
        /// </summary>
        public Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL DM_DJ_JCPZZL
        {
            get
            {
                // Loaded once from the code file on first use and cached; if no file name is
                // found, null is returned and the next access tries again.
                if (dm_dj_jcpzzl == null)
                {
                    string fileName = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DM1_DJ_JCPZZL");
                    if (fileName == null || fileName == string.Empty)
                        return null;
                    else
                        dm_dj_jcpzzl = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL)) as Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL;
                }
                return dm_dj_jcpzzl;
            }
        }

        /// <summary>
        /// The loaded return viewed as the SB063 type. It is null when ZenmetorData is null or of
        /// another type, and the code reading it checks for null before use.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB sb063
        {
            get
            {
                return ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB;
            }
        }

        /// <summary>
        /// Prepares labels and editors for the current folder. It must run after the data is
        /// loaded, because outside the store folder it reads the fill date from the loaded header.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // The form is editable only in the store folder; every other folder shows the saved
            // return read-only.
            SetDisabledMode(!(NsrEnvironment.CurFolder == FolderType.StoreFolder));
            // The filer's name and ID come from the shared basic information, not from the loaded
            // return.
            labelNSRMC.Text = NsrBasicInfor.Nsrmc;
            labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            // The tax period is shown with two-digit month and day, while the fill date below uses
            // the unpadded "yyyy 年 M 月 d 日" form.
            labelSSRQ.Text = this.SSQS.ToString("yyyy年MM月dd日") + " 至 " + this.SSQZ.ToString("yyyy年MM月dd日");
            if (NsrEnvironment.CurFolder == FolderType.StoreFolder)
            {
                // The editors are reassigned here because the other branch removes them from the
                // shared instance. Without this, returning to the store folder would leave plain
                // text cells.
                gridColumnYsxfpMc.ColumnEdit = repositoryItemLookUpEdit1;
                gridColumnPzlb.ColumnEdit = repositoryItemLookUpEdit2;
                labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy 年 M 月 d 日");
            }
            else
            {
                // Without the lookup editors the cells show the stored column value as it is. In
                // the sent folder LoadZenmetorData stores names there instead of codes.
                gridColumnYsxfpMc.ColumnEdit = null;
                gridColumnPzlb.ColumnEdit = null;
                // Fill date is read from the first eight characters of the header's SBRQ as
                // yyyyMMdd; a shorter or non-date value throws.
                labelTBRQ.Text = System.DateTime.ParseExact(sb063.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy 年 M 月 d 日");
            }

            // Set last so the change events fired while the control is being filled do not report
            // user edits.
            ZenmetorControlLoaded = true;
        }


        /// <summary>
        /// Rebuilds all three tables from scratch on every call. The lookups are rebuilt before the
        /// detail rows so a row's product code can find its lookup entry.
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Cleared first so the row changes made while reloading do not trigger change
            // notifications.
            ZenmetorControlLoaded = false;
            // Cleared unconditionally, so outside the store folder both lookups stay empty.
            dataTableZSPM.Rows.Clear();
            dataTablePZZL.Rows.Clear();
            if (NsrEnvironment.CurFolder == FolderType.StoreFolder)
            {
                // Each candidate row must pass three tests: item code, the product check on the
                // shared UserControlQtysxfpXfs instance, and the date check against this form's
                // period.
                if (DJ_SZPM07.SZPM != null && DJ_SZPM07.SZPM.Length > 0)
                {
                    foreach (DJ_SZPMRow item in DJ_SZPM07.SZPM)
                    {
                        // Only consumption-tax items (code "03") that pass the other-taxable-goods
                        // check and fall within the tax period are offered as products.
                        if (item.ZSXMDM == "03" && UserControlQtysxfpXfs.Instance.isCpySzpm(item.ZSPMDM) && SbxmBase.ValidateSZPMSSQ(item, this.SSQS, this.SSQZ))
                            dataTableZSPM.Rows.Add(new object[] { item.ZSPMDM, item.ZSPMDM_MC, item.ZSXMDM, item.ZSXMDM_MC, item.SL });
                    }
                }
                // Each row is name first, then code, matching the column order of dataTablePZZL.
                // The grid stores the code and displays the name.
                dataTablePZZL.Rows.Add(new object[] { "增值税专用发票", "10" });
                dataTablePZZL.Rows.Add(new object[] { "海关进口消费税专用缴款书", "20" });
                dataTablePZZL.Rows.Add(new object[] { "代扣代缴税款凭证", "30" });
                dataTablePZZL.Rows.Add(new object[] { "普通发票", "40" });
            }
            // Cleared even when the return has no FB631 rows, which leaves an empty grid with only
            // the new-item row.
            dataTableJCMX.Rows.Clear();
            // Every level of the return down to DataRows is checked, so a return without this
            // section loads as an empty list instead of throwing.
            if (sb063 != null && sb063.Body != null && sb063.Body.DataFB631 != null && sb063.Body.DataFB631.DataRows != null)
            {
                DataRow row;
                foreach (XfsqtxfpSBBodyDataFB631DataRowsFB631Row item in sb063.Body.DataFB631.DataRows)
                {
                    row = dataTableJCMX.NewRow();
                    // The stored sequence number is kept as is and is not recomputed on load.
                    row["MXXH"] = item.XH;
                    // In the sent folder the lookup editors are removed in LoadZenmetorControl, so the
                    // code columns are filled with the display names to make the plain cells show
                    // readable text instead of codes.
                    row["ZSPMDM"] = NsrEnvironment.CurFolder == FolderType.SendFolder ? item.YSXFPMC : item.ZSPMDM;
                    row["ZSPMMC"] = item.YSXFPMC;
                    row["PZLBDM"] = NsrEnvironment.CurFolder == FolderType.SendFolder ? item.PZLBMC : item.PZLB;
                    row["PZLB"] = item.PZLBMC;
                    row["PZHM"] = item.PZHM;
                    // An empty stored date becomes DBNull so the DateTime column accepts it; any
                    // other value must be exactly eight digits in yyyyMMdd form or ParseExact
                    // throws.
                    row["KPRQ"] = item.KPRQ == string.Empty ? DBNull.Value : (object)DateTime.ParseExact(item.KPRQ, "yyyyMMdd", null);
                    // Quantity, amount and tax are converted with StaticLib.ToDecimal into the
                    // decimal-typed columns.
                    row["SL"] = StaticLib.ToDecimal(item.SL);
                    row["JE"] = StaticLib.ToDecimal(item.JE);
                    // SYSL is stored in the return as a fraction and shown in the grid as a
                    // percentage, so it is scaled by 100 here and divided by 100 again in Save; a
                    // stored 0.05 appears as 5.
                    row["SYSL"] = StaticLib.ToDecimal(item.SYSL) * new decimal(100);
                    row["XFSSE"] = StaticLib.ToDecimal(item.XFSSE);
                    // With ZenmetorControlLoaded already false, the RowChanged event raised by
                    // this add only refreshes the summary and sends no change notification.
                    dataTableJCMX.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// Reads vouchers from an Excel workbook, validates each row and shows either a success
        /// message or the list of rejected rows. It leaves the form marked modified.
        /// </summary>
        public void ImportExcel(string fileName)
        {
            ArrayList errorRows = new ArrayList();
            // Import replaces the whole detail list; rows already on screen are discarded even
            // when every sheet row turns out invalid.
            dataTableJCMX.Rows.Clear();
            // Connects to the workbook through the Jet 4.0 provider in Excel 8.0 format. IMEX=1
            // makes the driver read mixed-type columns as text.
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "Microsoft.Jet.OLEDB.4.0";
            builder.DataSource = fileName;
            builder["Extended Properties"] = "Excel 8.0;IMEX=1";
            builder.PersistSecurityInfo = false;
            string connstr = builder.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstr);
            // The connection is opened before the try block, so the finally block closes only a
            // connection that actually opened.
            conn.Open();
            DataSet ds = new DataSet();
            try
            {
                // A workbook for which the provider reports no tables throws at Rows[0] on the
                // next line.
                DataTable sheetstable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table the Jet provider reports is read; the order of sheets in
                // that list comes from the provider.
                string sheetname = sheetstable.Rows[0]["TABLE_NAME"] as string;
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = new OleDbCommand("SELECT * FROM [" + sheetname + "]", conn);
                da.Fill(ds, "JCMX");
                // The row count sets the width the imported sequence number is left-padded to in
                // error messages: 250 rows gives (int)log10(250)+1 = 3, so "7" shows as "  7".
                // With zero rows Log10 returns negative infinity and the int cast gives an
                // unspecified value, but the loop below never runs then.
                int iLen = (int)Math.Log10(ds.Tables["JCMX"].Rows.Count) + 1;
                for (int i = 0; i < ds.Tables["JCMX"].Rows.Count; i++)
                {
                    bool IsEmptyRow = true;
                    // A sheet row counts as blank only when every cell is DBNull; such rows are
                    // skipped silently and never reported as errors.
                    foreach (object j in ds.Tables["JCMX"].Rows[i].ItemArray)
                        if (j != DBNull.Value)
                        {
                            IsEmptyRow = false;
                            break;
                        }
                    if (!IsEmptyRow)
                    {
                        string error = "";
                        string xh = ds.Tables["JCMX"].Rows[i][0] == DBNull.Value ? string.Empty : ds.Tables["JCMX"].Rows[i][0].ToString();
                        if (xh.Length < iLen)
                            xh = new string(' ', iLen - xh.Length) + xh;
                        // Sheet columns are read by position: 0 sequence number, 1 product code, 2
                        // voucher-category code, 3 voucher number, 4 invoice date, 5 quantity, 6
                        // amount, 7 rate, 8 tax amount. Header names are ignored.
                        object ZSPMDM = ds.Tables["JCMX"].Rows[i][1];
                        object PZLBDM = ds.Tables["JCMX"].Rows[i][2];
                        string PZHM = ds.Tables["JCMX"].Rows[i][3] == DBNull.Value ? string.Empty : ds.Tables["JCMX"].Rows[i][3].ToString();
                        object KPRQ = ds.Tables["JCMX"].Rows[i][4];
                        object SL = ds.Tables["JCMX"].Rows[i][5];
                        object JE = ds.Tables["JCMX"].Rows[i][6];
                        object SYSL = ds.Tables["JCMX"].Rows[i][7];
                        object XFSSE = ds.Tables["JCMX"].Rows[i][8];
                        // The lookup sources are only filled in the store folder, so outside it
                        // every imported row fails here with an invalid-code error.
                        DataRowView rowZSPM = repositoryItemLookUpEdit1.GetDataSourceRowByKeyValue(ZSPMDM) as DataRowView;
                        // The sheet rate must match the lookup's SL text exactly, because the two
                        // are compared as strings. A lookup value "0.05" accepts "0.05" but
                        // rejects "0.050" or "5".
                        if (rowZSPM == null)
                            error += "无效应税消费品代码";
                        else if (rowZSPM["SL"] == null || rowZSPM["SL"].ToString() != SYSL.ToString())
                            error += "无效税率";
                        else if (repositoryItemLookUpEdit2.GetDataSourceRowByKeyValue(PZLBDM) == null)
                            error += "无效凭证类别代码";
                        else if (!(KPRQ is DateTime))
                            error += "开票日期应为日期型";
                        else if ((DateTime)KPRQ > NsrEnvironment.CurDate)
                            error += "开票日期不能大于填报日期";
                        else if (PZHM.Length > 200)
                            error += "减除凭证号码长度最大为200位";
                        // The numeric checks run only while no earlier error exists, so each
                        // rejected row reports exactly one reason.
                        if (error == string.Empty)
                            try
                            {
                                // An empty cell arrives as DBNull, whose text is empty, so
                                // decimal.Parse fails and the row is rejected for a non-numeric
                                // quantity.
                                decimal.Parse(SL.ToString());
                            }
                            catch
                            {
                                error += "数量应为数值型";
                            }
                        if (error == string.Empty)
                            try
                            {
                                decimal.Parse(JE.ToString());
                            }
                            catch
                            {
                                error += "金额应为数值型";
                            }
                        if (error == string.Empty)
                            try
                            {
                                decimal.Parse(SYSL.ToString());
                            }
                            catch
                            {
                                error += "适用税率应为数值型";
                            }
                        if (error == string.Empty)
                            try
                            {
                                decimal.Parse(XFSSE.ToString());
                            }
                            catch
                            {
                                error += "消费税税额应为数值型";
                            }
                        if (error == string.Empty)
                        {
                            // The row is built only once every check has passed, so a rejected
                            // sheet row never touches dataTableJCMX.
                            DataRow newrow = dataTableJCMX.NewRow();
                            // Imported rows are numbered 1, 2, 3 in the order they are accepted,
                            // so rejected sheet rows leave no gaps.
                            newrow["MXXH"] = dataTableJCMX.Rows.Count + 1;
                            // Every imported row gets the fixed item code "03" and its name, the
                            // same item code LoadZenmetorData filters the product lookup by.
                            newrow["ZSXMDM"] = "03";
                            newrow["ZSXMMC"] = "消费税";
                            newrow["ZSPMDM"] = ZSPMDM;
                            newrow["ZSPMMC"] = rowZSPM["ZSPMMC"];
                            newrow["PZLBDM"] = PZLBDM;
                            // The category name is taken from the lookup by code, so PZLB and
                            // PZLBDM stay a matching pair, just as a grid edit keeps them.
                            newrow["PZLB"] = repositoryItemLookUpEdit2.GetDisplayValueByKeyValue(PZLBDM);
                            newrow["PZHM"] = PZHM;
                            newrow["KPRQ"] = KPRQ;
                            newrow["SL"] = SL;
                            newrow["JE"] = JE;
                            // The rate was checked above to equal the lookup's fraction text, so
                            // scaling by 100 gives the percentage the grid shows. A rate of 0.05
                            // becomes 5.
                            newrow["SYSL"] = StaticLib.ToDecimal(SYSL.ToString()) * 100;
                            newrow["XFSSE"] = XFSSE;
                            dataTableJCMX.Rows.Add(newrow);
                        }
                        else
                            errorRows.Add(new DictionaryEntry(ds.Tables["JCMX"].Rows[i], "序号：" + xh + " 错误原因：" + error));
                    }
                }
            }
            finally
            {
                conn.Close();
            }
            // Reapplies the header labels and editor mode after the table was rebuilt.
            LoadZenmetorControl();
            //Fire 纳税额改变 事件
            DataChanged?.Invoke(null, null);
            // With no errors, the message depends on whether any row was added. A sheet of only
            // blank rows therefore ends with the "no records" error.
            if (errorRows.Count == 0)
            {
                if (dataTableJCMX.Rows.Count > 0)
                {
                    MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // When any row failed, only the error dialog is shown, even if other rows were
                // imported.
                FormImportResult frm = new FormImportResult();
                frm.ErrorList = errorRows;
                frm.ShowDialog(this);
            }
            // Set even when nothing was imported, because the previous rows were already cleared.
            Modified = true;
        }
		#region Save
        /// <summary>
        /// Writes the grid rows into the return passed as sender, not into ZenmetorData. Sender
        /// must be an XfsqtxfpSB with a Body, because its members are read without a null check.
        /// </summary>
        public override void Save(object sender)
        {
            // Closing the editor and committing the focused row first makes a value still being
            // typed reach dataTableJCMX before it is read.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            XfsqtxfpSB sb063 = sender as XfsqtxfpSB;
            ArrayList dataRows = new ArrayList();
            foreach (DataRow row in dataTableJCMX.Rows)
            {
                // Rows are filtered on the stored code column. In the sent folder that column
                // holds names, which still count as filled.
                string zspmdm = row["ZSPMDM"] as string;
                // Rows with no product code, such as a new row left blank, are left out of the
                // saved return.
                if (zspmdm == string.Empty || zspmdm == null)
                {
                    continue;
                }
                XfsqtxfpSBBodyDataFB631DataRowsFB631Row sbrow = new XfsqtxfpSBBodyDataFB631DataRowsFB631Row();
                DataRowView rowZSPM = repositoryItemLookUpEdit1.GetDataSourceRowByKeyValue(zspmdm) as DataRowView;
                // Each stored sequence number is written as it stands, so the return keeps the
                // grid's numbering, including any gaps.
                sbrow.XH = row["MXXH"].ToString();
                sbrow.ZSPMDM = row["ZSPMDM"].ToString();
                sbrow.YSXFPMC = row["ZSPMMC"].ToString();
                sbrow.PZLB = row["PZLBDM"].ToString();
                sbrow.PZLBMC = row["PZLB"].ToString();
                sbrow.PZHM = row["PZHM"].ToString();
                // An empty date becomes an empty string, and any other date becomes yyyyMMdd, the
                // same form LoadZenmetorData parses.
                sbrow.KPRQ = row["KPRQ"] == DBNull.Value ? string.Empty : ((DateTime)row["KPRQ"]).ToString("yyyyMMdd");
                // Quantity, amount and tax go through ResultForSave, so zero is written as "0" and
                // other values with at least two decimals.
                sbrow.SL = ResultForSave(row["SL"].ToString());
                sbrow.JE = ResultForSave(row["JE"].ToString());
                // Reverses the ×100 applied on load and import, so the return again holds the rate
                // as a fraction.
                sbrow.SYSL = ResultForSave((StaticLib.ToDecimal(row["SYSL"].ToString()) / 100).ToString());
                sbrow.XFSSE = ResultForSave(row["XFSSE"].ToString());
                dataRows.Add(sbrow);
            }
            // The section is rebuilt from scratch each save, so rows deleted on screen disappear
            // from the return.
            sb063.Body.DataFB631 = new XfsqtxfpSBBodyDataFB631();
            sb063.Body.DataFB631.DataHead = new XfsqtxfpSBBodyDataFB631DataHead();
            // "FB066" is the same form code returned by XSLKey for signature lookup.
            sb063.Body.DataFB631.DataHead.FBDM = "FB066";
            sb063.Body.DataFB631.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            sb063.Body.DataFB631.DataHead.SKSSQ = "";
            sb063.Body.DataFB631.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The array is sized from the filtered list, so skipped rows leave no empty slots.
            sb063.Body.DataFB631.DataRows = new XfsqtxfpSBBodyDataFB631DataRowsFB631Row[dataRows.Count];
            dataRows.CopyTo(sb063.Body.DataFB631.DataRows);
            Modified = false;
        }


        #endregion

        /// <summary>
        /// Raised when a product or tax amount changes, after an import and after a delete. The
        /// import and delete paths pass null sender and arguments.
        /// </summary>
        public event EventHandler DataChanged;

        public Hashtable DataRows
        {
            get
            {
                Hashtable rows = new Hashtable();
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                }
                return rows;
            }
        }

        /// <summary>
        /// 重新计算序号
        /// </summary>
        private void CalculateXH()
        {
            // Numbers start at 1 and count only rows that have a product name. For rows A (named),
            // B (blank), C (named), A gets 1 and C gets 2.
            int XH = 1;
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // gridColumnZspmdm is bound to the product name field, so a row gets a sequence
                // number only once a product name has been filled in; other rows are skipped
                // without consuming a number.
                string ZSPMDM = gridView1.GetRowCellValue(i, gridColumnZspmdm) as string;
                if (ZSPMDM == string.Empty || ZSPMDM == null)
                {
                    continue;
                }
                // Each assignment raises CellValueChanged for the sequence column, which that
                // handler ignores.
                gridView1.SetRowCellValue(i, gridColumnMXXH, XH++);
            }
            RefreshSummaryLine();
        }

        /// <summary>
		/// 当单元格内容被改变时保存序号设定值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
            // Setting the sequence number below raises this event again; returning early stops
            // that from recursing and from marking the form modified twice.
            if (e.Column.FieldName == gridColumnMXXH.FieldName)
                return;
            
            // Choosing a product copies its item code and name, its product name and its rate into
            // the row, plus a sequence number. A lookup SL of "0.1" shows as 10 in the rate
            // column.
            if (e.Column.FieldName == "ZSPMDM")
			{
				//根据征收品目的明细代码显示征收品目类名称
				//子表1（征收品目分类）
				DataRowView rowView1 = repositoryItemLookUpEdit1.GetDataSourceRowByKeyValue(e.Value) as DataRowView;
                if (rowView1 != null)
                {
                    // If the chosen code is not in the lookup, none of these fields change and
                    // they keep their previous values.
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnZSXMDM, rowView1["ZSXMDM"]);
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnZSXMMC, rowView1["ZSXMMC"]);
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnZspmdm, rowView1["ZSPMMC"]);
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnSysl, StaticLib.ToDecimal(rowView1["SL"].ToString()) * 100);
                    // Numbers from the row handle, which can repeat or skip after sorting or
                    // deletion; Delete renumbers all rows with CalculateXH.
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnMXXH, gridView1.IsNewItemRow(e.RowHandle) ? dataTableJCMX.Rows.Count + 1 : e.RowHandle + 1);
                }
            }
            if (e.Column.FieldName == gridColumnPzhm.FieldName && e.Value != null && e.Value.ToString().Length > 200)
            {
                // Writing the truncated text raises this event again, but with 200 characters the
                // length test fails and the recursion ends.
                gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 200));
            }
			// gridColumnPzlb edits the code field PZLBDM, while gridColumnPZLBDM is bound to the
			// name field PZLB. This copies the chosen category's name into that name field.
			if (e.Column.FieldName == gridColumnPzlb.FieldName)
			{
                DataRowView rowView = repositoryItemLookUpEdit2.GetDataSourceRowByKeyValue(e.Value) as DataRowView;
                if (rowView != null)
                    gridView1.SetRowCellValue(e.RowHandle, gridColumnPZLBDM, rowView["PZLB"]);
			}
            // Only product and tax-amount edits raise DataChanged. Other column edits only mark
            // the form modified.
            if (e.Column.FieldName == "ZSPMDM" || e.Column.FieldName == gridColumnXfsSe.FieldName)
                DataChanged?.Invoke(sender, e);
            // A future invoice date is replaced with the current filing date rather than cleared,
            // so the cell always holds a date after this check.
            if (e.Column.FieldName == gridColumnKprq.FieldName && e.Value is DateTime && (DateTime)e.Value > NsrEnvironment.CurDate)
            {
                MessageBox.Show("开票日期有误,请确认后再填！");
                gridView1.SetRowCellValue(e.RowHandle, e.Column, NsrEnvironment.CurDate);
            }
			
			// Reached for every cell change through the view except the sequence column, including
			// the values this handler itself writes.
			Modified = true;
            // Suppressed until LoadZenmetorControl has finished, so values set while preparing the
            // form are not reported as edits.
            if (ZenmetorControlLoaded)
                TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// Runs before any editor opens and can cancel it.
        /// </summary>
        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every column except the product lookup stays locked until a product is chosen,
            // because the rate and sequence number are filled from that choice.
            if(gridView1.FocusedColumn.FieldName != "ZSPMDM")
            {
                // The check reads the product code through the lookup column. An empty new-item
                // row holds null and an existing row without a product holds DBNull, and both
                // block editing.
                object value = gridView1.GetRowCellValue(gridView1.FocusedRowHandle,gridColumnYsxfpMc);
                if(value == null || value == DBNull.Value)
                {
                    MessageBox.Show(this,"请先选择应税消费品！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

		/// <summary>
		/// 预览报表
		/// </summary>
		public void PrintPreview()
		{
			// A new printing system is built for each call, with the page setup saved under this
			// control's type name in the account directory.
			PrintingSystem ps = new PrintingSystem();
            string path = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup formPageSetup =new FormZenmetorPageSetup(this.GetType().Name,path);
			
			formPageSetup.ZenmetorPageSetup(ref ps);
			
			// The link prints the grid with the header panel above it and the footer panel,
			// holding the signature labels, below it.
			Bravotix.Qyd.Print.GridReportLink link = new Bravotix.Qyd.Print.GridReportLink(ps, gridControl1);
			link.UserControlSBXM = this;
            link.HeadContainer = panelHeader;
            link.FootContainer = panelFoot;
			link.PrintPreview(this);
		}

		/// <summary>
		/// 打印
		/// </summary>
		public void Print()
		{
			// Same setup as PrintPreview, but it sends the report straight to the printer without
			// a preview.
			PrintingSystem ps = new PrintingSystem();
            string path = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup formPageSetup = new FormZenmetorPageSetup(this.GetType().Name, path);

            formPageSetup.ZenmetorPageSetup(ref ps);

			Bravotix.Qyd.Print.GridReportLink link = new Bravotix.Qyd.Print.GridReportLink(ps, gridControl1);
			link.UserControlSBXM = this;
            link.HeadContainer = panelHeader;
            link.FootContainer = panelFoot;
			link.Print();
		}

        private void RefreshSummaryLine()
        {
        }

        private void ConsumptionTaxVoucherDetailGrid_Load(object sender, EventArgs e)
        {
            RefreshSummaryLine();
        }

        /// <summary>
        /// Runs for every add, change or delete in dataTableJCMX, including the adds made while
        /// loading or importing.
        /// </summary>
        private void dataTableJCMX_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            RefreshSummaryLine();
            if (ZenmetorControlLoaded)
                TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// Asks first, with No as the default button. Choosing No returns before any row is touched
        /// and raises no event.
        /// </summary>
        public void Delete()
        {
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Returns the handles of the selected rows.
                int[] selectedRows = gridView1.GetSelectedRows();
                if (selectedRows != null)
                {
                    //循环删除数据
                    try
                    {
                        gridView1.BeginUpdate();
                        // Deleting from the highest handle down keeps the lower handles still to
                        // be deleted valid as rows are removed.
                        Array.Sort(selectedRows);
                        for (int i = selectedRows.Length - 1; i >= 0; i--)
                            gridView1.DeleteRow(selectedRows[i]);
                        // Set inside the try block, so it is set only if every DeleteRow call
                        // returned without throwing.
                        Modified = true;
                    }
                    finally
                    {
                        gridView1.EndUpdate();
                    }
                }
            }
            else
                return;
            //重新计算序号行
            CalculateXH();
            // Raised after renumbering, so listeners see the final sequence numbers and the
            // remaining tax amounts.
            DataChanged?.Invoke(null, null);
        }
        /// <summary>
        /// 在生成保存文件时用于将为0的数值转换为"0"，其余保留两位小数
        /// 1、金额；2、比例；3、数量
        /// </summary>
        /// <param name="str_num"></param>
        /// <returns></returns>
        private string ResultForSave(string str_num)
        {
            decimal dec_num = StaticLib.ToDecimal(str_num);
            // Zero is written as "0"; other values use "###0.#0", so 12.5 becomes "12.50" and
            // 1234.567 becomes "1234.57".
            if (dec_num != 0)
            {
                // Without a group separator, 1234.5 gives "1234.50", and 0.5 gives "0.50" because
                // the units place is fixed.
                return dec_num.ToString("###0.#0");
            }
            else
            {
                return "0";
            }
        }
        #region 窗体禁用用户修改功能

        /// <summary>
        /// 设置窗体是否允许修改
        /// </summary>
        /// <param name="disable"></param>
        public void SetDisabledMode(bool disable)
        {
            //禁用功能区数据修改方法
            if (disable)
            {
                #region 禁用

                // Among the controls this class adds to panelContent, only gridControl1 matches
                // this test. The header and footer panels are Panels, so their labels are handled
                // by the loop below or left unchanged.
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    if (ctrl is DevExpress.XtraGrid.GridControl || ctrl is Label || ctrl is LinkLabel)
                    {
                        // Set to false in this branch, which disables the grid and labels.
                        ctrl.Enabled = !disable;
                        // The disabled grid takes the inactive colour shared through SbxmBase.
                        ctrl.ForeColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                }

                foreach (Control ctrl in this.panelHeader.Controls)
                {
                    // The filer's name, ID, period and fill date stay black so they stay readable
                    // while the rest is greyed.
                    if (ctrl is Label)
                        if (ctrl.Name == "labelNSRMC" || ctrl.Name == "labelNSRSBH" || ctrl.Name == "labelSSRQ" || ctrl.Name == "labelTBRQ")
                            (ctrl as Label).ForeColor = Color.Black;
                }
                #endregion
            }
            //启用功能区数据功能
            else
            {
                #region 启用

                // Enabling restores the Enabled state only. The ForeColor set while disabled is
                // left as it is.
                foreach (Control ctrl in this.panelContent.Controls)
                {
                    if (ctrl is DevExpress.XtraGrid.GridControl || ctrl is Label || ctrl is LinkLabel)
                        ctrl.Enabled = !disable;
                }

                foreach (Control ctrl in this.panelHeader.Controls)
                {
                    if (ctrl is Label)
                        if (ctrl.Name == "labelNSRMC" || ctrl.Name == "labelNSRSBH" || ctrl.Name == "labelSSRQ" || ctrl.Name == "labelTBRQ")
                            (ctrl as Label).ForeColor = SbxmBase.TitleForColor;
                }
                #endregion
            }
        }
        #endregion

        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

        }

        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.WindowCaption = "错误";
            e.ErrorText = "列8[本期应减除金额] 应≤ 列6[减除凭证开具金额]\r\n\r\n是否需要修改该数值？";
        }

        /// <summary>
        /// The label that shows the electronic signature string in the footer panel.
        /// </summary>
        protected override System.Windows.Forms.Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        /// <summary>
        /// A fixed offset for the signature display.
        /// </summary>
        public override Point CALocation
        {
            get
            {
                return new Point(10, 0);
            }
        }

        /// <summary>
        /// The form ID used to find this form's entry in the return's signature list, and the same
        /// code Save writes as FBDM.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB066"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Every step from the return type down to a non-empty BDList is checked before the
                // list is walked. Any missing step gives null.
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB).CASign != null
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList != null
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList.Length > 0)
                {
                    foreach (var item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB063.XfsqtxfpSB).CASign.BDList)
                    {
                        // Picks the signature whose form ID matches this form's key; null when
                        // none matches or no list exists.
                        if (item.BDID == XSLKey)
                            return item;
                    }
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The signature title label in the footer, returned as the control for refreshing the
        /// signature display.
        /// </summary>
        protected override System.Windows.Forms.Control caRefreshControl
        {
            get { return this.labelCASignTitle; }
        }
    }
}
