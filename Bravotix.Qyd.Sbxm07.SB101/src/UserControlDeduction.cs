/*
 * Shows and edits a two-part deduction and exemption return in two DevExpress banded grids, both
 * bound to tables of one DataSet. LoadZenmetorData fills the tables from the report object, and
 * Save builds fresh report sections from them. While the user types, cell-change handlers
 * recompute the derived columns in a chain, because each value the code sets raises the handler
 * again. Check appends validation messages to the main form's error list and compares totals with
 * other report controls, while Print and PrintPreview draw the labels and grids into a
 * PrintingSystem document. Row 0 of the exemption table is a fixed row with an empty deduction
 * code, created before any saved rows are read, and the grid handlers, Delete, Check and printing
 * all treat it specially.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    /// <summary>
    /// The base class supplies the members reached through this and base here, such as
    /// panelContent, ZenmetorData and ParentSbxmBase. It also declares the members marked override,
    /// so the surrounding framework calls LoadZenmetorData, Save, LoadZenmetorControl and
    /// PostEditor.
    /// </summary>
    public class UserControlDeduction : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		private Label label1;
		private Label labelSSQ;
		private GridControl gridControl1;
		private BandedGridColumn bandedGridColumn1;
		private BandedGridColumn bandedGridColumn2;
		private BandedGridColumn bandedGridColumn3;
		private BandedGridColumn bandedGridColumn4;
		private BandedGridColumn bandedGridColumn5;
		private BandedGridColumn bandedGridColumn6;
		private BandedGridColumn bandedGridColumn7;
		private BandedGridColumn bandedGridColumn8;
		private GridBand gridBand4;
		private GridBand gridBand5;
		private GridBand gridBand6;
		private GridBand gridBand7;
		private GridBand gridBand8;
		private GridControl gridControl2;
		private BandedGridColumn bandedGridColumn9;
		private BandedGridColumn bandedGridColumn10;
		private BandedGridColumn bandedGridColumn11;
		private GridBand gridBand14;
		private BandedGridColumn bandedGridColumn13;
		private BandedGridColumn bandedGridColumn14;
		private BandedGridColumn bandedGridColumn15;
		private BandedGridColumn bandedGridColumn16;
		private Label labelCASignContent;
		private Label labelCASignTitle;
		private BandedGridColumn bandedGridColumn17;
		private BandedGridColumn bandedGridColumn18;
		private BandedGridColumn bandedGridColumn19;
		private GridBand gridBand15;
		private GridBand gridBand16;
		private GridBand gridBand17;
		private GridBand gridBand18;
		private GridBand gridBand20;
		private BandedGridColumn bandedGridColumn20;
		/// <summary>
		/// Holds the three tables TableDeduction, TableExemption and TableCodeList. The two grids
		/// bind to it through DataMember names, so renaming a table breaks the binding.
		/// </summary>
		private DataSet dataSet1;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		private DataColumn dataColumn11;
		private DataColumn dataColumn12;
		private DataColumn dataColumn13;
		/// <summary>
		/// Backs the deduction grid. BEGINNING, ACCRUED, TOTAL, ACTUAL and ENDING are decimals that
		/// default to 0, CODE and DEDUCTIONCODE are strings, and INDEX is an Int32.
		/// </summary>
		private DataTable dataTableDeduction;
		private DataColumn dataColumn14;
		private DataColumn dataColumn15;
		private DataColumn dataColumn16;
		private DataColumn dataColumn17;
		private DataColumn dataColumn18;
		private DataColumn dataColumn19;
		/// <summary>
		/// Holds CODE, NAME and RATE rows loaded by the helper. Both lookup editors show NAME for a
		/// stored CODE, and CalculateExemption reads RATE from it.
		/// </summary>
		private DataTable dataTableCodeList;
		private DataColumn dataColumn20;
		private DataColumn dataColumn21;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		/// <summary>
		/// Backs the exemption grid. Row 0 is reserved for the export-exemption row that
		/// AddExportExemptionRow creates, and the decimal columns default to 0, which the direct
		/// casts in the Calculate methods rely on.
		/// </summary>
		private DataTable dataTableExemption;
		private BandedGridView bandedGridViewDeduction;
		private BandedGridView bandedGridViewExemption;
		private GridBand gridBand1;
		private GridBand gridBand2;
		private GridBand gridBand3;
		private GridBand gridBand10;
		private GridBand gridBand11;
		private GridBand gridBand12;
		private GridBand gridBand13;
		private GridBand gridBand22;
		private GridBand gridBand24;
		private GridBand gridBand26;
		private GridBand gridBand27;
		private DataColumn dataColumn24;
		private Label labelNSRMC;
		private Label label4;
		private Label label5;
		private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
		/// <summary>
		/// These lists are created in the constructor rather than by the designer. Each one is
		/// hosted in its own popup container: deductionList1 serves the deduction grid and
		/// deductionList2 serves the exemption grid.
		/// </summary>
		private UserControlDeductionList deductionList1;
		private UserControlDeductionList deductionList2;
		/// <summary>
		/// Stays null until either grid gets focus or a mouse press. While it is null, Delete
		/// returns without doing anything.
		/// </summary>
		private BandedGridView currentGridView;
		/// <summary>
		/// A new instance replaces this on every Print or PrintPreview call, so no document carries
		/// over between calls.
		/// </summary>
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private System.ComponentModel.Container components = null;

		public UserControlDeduction()
		{
			// Must run first, because the popup container controls the next lines size and fill
			// are created inside InitializeComponent.
			InitializeComponent();

			deductionList1 = new UserControlDeductionList();
			popupContainerControl1.Size = deductionList1.Size;
			// The list becomes a child of the popup container, so the repository popup editor that
			// points at that container displays this list when it drops down.
			popupContainerControl1.Controls.Add(deductionList1);

			deductionList2 = new UserControlDeductionList();
			popupContainerControl2.Size = deductionList1.Size;
			popupContainerControl2.Controls.Add(deductionList2);

			gridControl1.GotFocus += new EventHandler(gridControl1_GotFocus);
			gridControl2.GotFocus += new EventHandler(gridControl1_GotFocus);
			gridControl1.MouseDown += new MouseEventHandler(gridControl1_MouseDown);
			gridControl2.MouseDown += new MouseEventHandler(gridControl1_MouseDown);
		}

		private static UserControlDeduction instance = null;
		/// <summary>
		/// Creates one shared control on the first read and returns that same object afterwards.
		/// Setting the property replaces it, and setting it to null makes the next read build a new
		/// control.
		/// </summary>
		public static UserControlDeduction Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlDeduction();
				return instance;
			}
			set
			{
				instance = value;
			}
		}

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
			this.label1 = new System.Windows.Forms.Label();
			this.labelSSQ = new System.Windows.Forms.Label();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTableDeduction = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataTableExemption = new System.Data.DataTable();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataTableCodeList = new System.Data.DataTable();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.bandedGridViewDeduction = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.bandedGridViewExemption = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand27 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExemption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableCodeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewDeduction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewExemption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
			this.panelContent.Controls.Add(this.popupContainerControl2);
			this.panelContent.Controls.Add(this.popupContainerControl1);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.gridControl2);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.labelSSQ);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.labelNSRMC);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(1160, 750);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(1160, 48);
			this.label1.TabIndex = 113;
			this.label1.Text = "增值税减免税申报明细表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelSSQ
			// 
			this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSSQ.Location = new System.Drawing.Point(0, 48);
			this.labelSSQ.Name = "labelSSQ";
			this.labelSSQ.Size = new System.Drawing.Size(1160, 23);
			this.labelSSQ.TabIndex = 114;
			this.labelSSQ.Text = "税款所属期间";
			this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableDeduction";
			this.gridControl1.DataSource = this.dataSet1;
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(16, 112);
			this.gridControl1.MainView = this.bandedGridViewDeduction;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemLookUpEdit1,
																												 this.repositoryItemPopupContainerEdit1});
			this.gridControl1.Size = new System.Drawing.Size(1128, 280);
			this.gridControl1.Styles.AddReplace("ColumnHead", new DevExpress.Utils.ViewStyleEx("ColumnHead", "", new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 115;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTableDeduction,
																		  this.dataTableExemption,
																		  this.dataTableCodeList});
			// 
			// dataTableDeduction
			// 
			this.dataTableDeduction.Columns.AddRange(new System.Data.DataColumn[] {
																					  this.dataColumn1,
																					  this.dataColumn2,
																					  this.dataColumn3,
																					  this.dataColumn4,
																					  this.dataColumn5,
																					  this.dataColumn14,
																					  this.dataColumn15,
																					  this.dataColumn16});
			this.dataTableDeduction.TableName = "TableDeduction";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "BEGINNING";
			this.dataColumn1.DataType = typeof(Decimal);
			this.dataColumn1.DefaultValue = new Decimal(0);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "ACCRUED";
			this.dataColumn2.DataType = typeof(Decimal);
			this.dataColumn2.DefaultValue = new Decimal(0);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "TOTAL";
			this.dataColumn3.DataType = typeof(Decimal);
			this.dataColumn3.DefaultValue = new Decimal(0);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "ACTUAL";
			this.dataColumn4.DataType = typeof(Decimal);
			this.dataColumn4.DefaultValue = new Decimal(0);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "ENDING";
			this.dataColumn5.DataType = typeof(Decimal);
			this.dataColumn5.DefaultValue = new Decimal(0);
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "CODE";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "DEDUCTIONCODE";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "INDEX";
			this.dataColumn16.DataType = typeof(System.Int32);
			// 
			// dataTableExemption
			// 
			this.dataTableExemption.Columns.AddRange(new System.Data.DataColumn[] {
																					  this.dataColumn6,
																					  this.dataColumn7,
																					  this.dataColumn8,
																					  this.dataColumn9,
																					  this.dataColumn10,
																					  this.dataColumn11,
																					  this.dataColumn12,
																					  this.dataColumn13,
																					  this.dataColumn17,
																					  this.dataColumn18,
																					  this.dataColumn19});
			this.dataTableExemption.TableName = "TableExemption";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "KJZYFPXSE";
			this.dataColumn6.DataType = typeof(Decimal);
			this.dataColumn6.DefaultValue = new Decimal(0);
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "KJQTFPXSE";
			this.dataColumn7.DataType = typeof(Decimal);
			this.dataColumn7.DefaultValue = new Decimal(0);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "WKJFPXSE";
			this.dataColumn8.DataType = typeof(Decimal);
			this.dataColumn8.DefaultValue = new Decimal(0);
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "MSXSEHJ";
			this.dataColumn9.DataType = typeof(Decimal);
			this.dataColumn9.DefaultValue = new Decimal(0);
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "MSKCBQSJKCJE";
			this.dataColumn10.DataType = typeof(Decimal);
			this.dataColumn10.DefaultValue = new Decimal(0);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "KCHMSXSE";
			this.dataColumn11.DataType = typeof(Decimal);
			this.dataColumn11.DefaultValue = new Decimal(0);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "MSXSEJXSE";
			this.dataColumn12.DataType = typeof(Decimal);
			this.dataColumn12.DefaultValue = new Decimal(0);
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "MSE";
			this.dataColumn13.DataType = typeof(Decimal);
			this.dataColumn13.DefaultValue = new Decimal(0);
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "CODE";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "DEDUCTIONCODE";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "INDEX";
			this.dataColumn19.DataType = typeof(System.Int32);
			// 
			// dataTableCodeList
			// 
			this.dataTableCodeList.Columns.AddRange(new System.Data.DataColumn[] {
																					 this.dataColumn20,
																					 this.dataColumn21,
																					 this.dataColumn24});
			this.dataTableCodeList.TableName = "TableCodeList";
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "CODE";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "NAME";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "RATE";
			this.dataColumn24.DataType = typeof(decimal);
			this.dataColumn24.DefaultValue = new Decimal(0);
			// 
			// bandedGridViewDeduction
			// 
			this.bandedGridViewDeduction.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																												this.gridBand4});
			this.bandedGridViewDeduction.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																														  this.bandedGridColumn1,
																														  this.bandedGridColumn2,
																														  this.bandedGridColumn3,
																														  this.bandedGridColumn4,
																														  this.bandedGridColumn5,
																														  this.bandedGridColumn6,
																														  this.bandedGridColumn7,
																														  this.bandedGridColumn8});
			this.bandedGridViewDeduction.Name = "bandedGridViewDeduction";
			this.bandedGridViewDeduction.OptionsMenu.EnableColumnMenu = false;
			this.bandedGridViewDeduction.OptionsMenu.EnableFooterMenu = false;
			this.bandedGridViewDeduction.OptionsView.ShowFooter = true;
			this.bandedGridViewDeduction.OptionsView.ShowGroupedColumns = false;
			this.bandedGridViewDeduction.OptionsView.ShowGroupPanel = false;
			this.bandedGridViewDeduction.OptionsView.ShowIndicator = false;
			this.bandedGridViewDeduction.OptionsView.ShowNewItemRow = true;
			this.bandedGridViewDeduction.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridViewDeduction_CellValueChanged);
			// 
			// gridBand4
			// 
			this.gridBand4.Caption = "一、减税项目";
			this.gridBand4.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand1,
																									 this.gridBand2,
																									 this.gridBand3,
																									 this.gridBand5,
																									 this.gridBand6,
																									 this.gridBand7,
																									 this.gridBand8,
																									 this.gridBand10});
			this.gridBand4.HeaderStyleName = "ColumnHead";
			this.gridBand4.Name = "gridBand4";
			this.gridBand4.Width = 1126;
			// 
			// gridBand1
			// 
			this.gridBand1.Columns.Add(this.bandedGridColumn1);
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 146;
			// 
			// bandedGridColumn1
			// 
			this.bandedGridColumn1.Caption = "征收品目";
			this.bandedGridColumn1.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.bandedGridColumn1.FieldName = "CODE";
			this.bandedGridColumn1.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn1.Name = "bandedGridColumn1";
			this.bandedGridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn1.Visible = true;
			this.bandedGridColumn1.Width = 146;
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "NAME", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit1.DataSource = this.dataTableCodeList;
			this.repositoryItemLookUpEdit1.DisplayMember = "NAME";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullString = "";
			this.repositoryItemLookUpEdit1.ShowHeader = false;
			this.repositoryItemLookUpEdit1.ValueMember = "CODE";
			// 
			// gridBand2
			// 
			this.gridBand2.Columns.Add(this.bandedGridColumn2);
			this.gridBand2.Name = "gridBand2";
			this.gridBand2.Width = 400;
			// 
			// bandedGridColumn2
			// 
			this.bandedGridColumn2.Caption = "减税项目代码及名称";
			this.bandedGridColumn2.ColumnEdit = this.repositoryItemPopupContainerEdit1;
			this.bandedGridColumn2.FieldName = "DEDUCTIONCODE";
			this.bandedGridColumn2.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn2.Name = "bandedGridColumn2";
			this.bandedGridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn2.SummaryItem.DisplayFormat = "合计";
			this.bandedGridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.bandedGridColumn2.Visible = true;
			this.bandedGridColumn2.Width = 400;
			// 
			// repositoryItemPopupContainerEdit1
			// 
			this.repositoryItemPopupContainerEdit1.AutoHeight = false;
			this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			this.repositoryItemPopupContainerEdit1.PopupControl = this.popupContainerControl1;
			this.repositoryItemPopupContainerEdit1.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryCloseUp);
			this.repositoryItemPopupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryPopUp);
			this.repositoryItemPopupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit1_QueryResultValue);
			this.repositoryItemPopupContainerEdit1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit1_QueryDisplayText);
			// 
			// popupContainerControl1
			// 
			this.popupContainerControl1.Location = new System.Drawing.Point(112, 216);
			this.popupContainerControl1.Name = "popupContainerControl1";
			this.popupContainerControl1.Size = new System.Drawing.Size(112, 112);
			this.popupContainerControl1.TabIndex = 2176;
			// 
			// gridBand3
			// 
			this.gridBand3.Columns.Add(this.bandedGridColumn3);
			this.gridBand3.Name = "gridBand3";
			this.gridBand3.Width = 36;
			// 
			// bandedGridColumn3
			// 
			this.bandedGridColumn3.Caption = "栏次";
			this.bandedGridColumn3.FieldName = "INDEX";
			this.bandedGridColumn3.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn3.Name = "bandedGridColumn3";
			this.bandedGridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn3.Visible = true;
			this.bandedGridColumn3.Width = 36;
			// 
			// gridBand5
			// 
			this.gridBand5.Caption = "期初余额";
			this.gridBand5.Columns.Add(this.bandedGridColumn4);
			this.gridBand5.HeaderStyleName = "ColumnHead";
			this.gridBand5.Name = "gridBand5";
			this.gridBand5.Width = 110;
			// 
			// bandedGridColumn4
			// 
			this.bandedGridColumn4.Caption = "1";
			this.bandedGridColumn4.FieldName = "BEGINNING";
			this.bandedGridColumn4.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn4.Name = "bandedGridColumn4";
			this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(386));
			this.bandedGridColumn4.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn4.Visible = true;
			this.bandedGridColumn4.Width = 110;
			// 
			// gridBand6
			// 
			this.gridBand6.Caption = "本期发生额";
			this.gridBand6.Columns.Add(this.bandedGridColumn5);
			this.gridBand6.HeaderStyleName = "ColumnHead";
			this.gridBand6.Name = "gridBand6";
			this.gridBand6.Width = 110;
			// 
			// bandedGridColumn5
			// 
			this.bandedGridColumn5.Caption = "2";
			this.bandedGridColumn5.FieldName = "ACCRUED";
			this.bandedGridColumn5.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn5.Name = "bandedGridColumn5";
			this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn5.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn5.Visible = true;
			this.bandedGridColumn5.Width = 110;
			// 
			// gridBand7
			// 
			this.gridBand7.Caption = "本期应抵减税额";
			this.gridBand7.Columns.Add(this.bandedGridColumn6);
			this.gridBand7.HeaderStyleName = "ColumnHead";
			this.gridBand7.Name = "gridBand7";
			this.gridBand7.Width = 110;
			// 
			// bandedGridColumn6
			// 
			this.bandedGridColumn6.Caption = "3=1+2";
			this.bandedGridColumn6.FieldName = "TOTAL";
			this.bandedGridColumn6.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn6.Name = "bandedGridColumn6";
			this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn6.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn6.Visible = true;
			this.bandedGridColumn6.Width = 110;
			// 
			// gridBand8
			// 
			this.gridBand8.Caption = "本期实际抵减税额";
			this.gridBand8.Columns.Add(this.bandedGridColumn7);
			this.gridBand8.HeaderStyleName = "ColumnHead";
			this.gridBand8.Name = "gridBand8";
			this.gridBand8.Width = 110;
			// 
			// bandedGridColumn7
			// 
			this.bandedGridColumn7.Caption = "4≤3";
			this.bandedGridColumn7.FieldName = "ACTUAL";
			this.bandedGridColumn7.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn7.Name = "bandedGridColumn7";
			this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn7.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn7.Visible = true;
			this.bandedGridColumn7.Width = 110;
			// 
			// gridBand10
			// 
			this.gridBand10.Caption = "期末余额";
			this.gridBand10.Columns.Add(this.bandedGridColumn8);
			this.gridBand10.HeaderStyleName = "ColumnHead";
			this.gridBand10.Name = "gridBand10";
			this.gridBand10.Width = 104;
			// 
			// bandedGridColumn8
			// 
			this.bandedGridColumn8.Caption = "5=3-4";
			this.bandedGridColumn8.FieldName = "ENDING";
			this.bandedGridColumn8.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn8.Name = "bandedGridColumn8";
			this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn8.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn8.Visible = true;
			this.bandedGridColumn8.Width = 104;
			// 
			// gridControl2
			// 
			this.gridControl2.DataMember = "TableExemption";
			this.gridControl2.DataSource = this.dataSet1;
			// 
			// gridControl2.EmbeddedNavigator
			// 
			this.gridControl2.EmbeddedNavigator.Name = "";
			this.gridControl2.Location = new System.Drawing.Point(16, 392);
			this.gridControl2.MainView = this.bandedGridViewExemption;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemLookUpEdit2,
																												 this.repositoryItemPopupContainerEdit2});
			this.gridControl2.Size = new System.Drawing.Size(1128, 280);
			this.gridControl2.Styles.AddReplace("ColumnHead", new DevExpress.Utils.ViewStyleEx("ColumnHead", "", new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl2.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl2.TabIndex = 116;
			this.gridControl2.Text = "gridControl2";
			// 
			// bandedGridViewExemption
			// 
			this.bandedGridViewExemption.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																												this.gridBand14});
			this.bandedGridViewExemption.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																														  this.bandedGridColumn9,
																														  this.bandedGridColumn10,
																														  this.bandedGridColumn11,
																														  this.bandedGridColumn13,
																														  this.bandedGridColumn14,
																														  this.bandedGridColumn15,
																														  this.bandedGridColumn16,
																														  this.bandedGridColumn17,
																														  this.bandedGridColumn18,
																														  this.bandedGridColumn19,
																														  this.bandedGridColumn20});
			this.bandedGridViewExemption.Name = "bandedGridViewExemption";
			this.bandedGridViewExemption.OptionsMenu.EnableColumnMenu = false;
			this.bandedGridViewExemption.OptionsMenu.EnableFooterMenu = false;
			this.bandedGridViewExemption.OptionsView.ShowFooter = true;
			this.bandedGridViewExemption.OptionsView.ShowGroupedColumns = false;
			this.bandedGridViewExemption.OptionsView.ShowGroupPanel = false;
			this.bandedGridViewExemption.OptionsView.ShowIndicator = false;
			this.bandedGridViewExemption.OptionsView.ShowNewItemRow = true;
			this.bandedGridViewExemption.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.bandedGridViewExemption_ShowingEditor);
			this.bandedGridViewExemption.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridViewExemption_CellValueChanged);
			this.bandedGridViewExemption.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridViewExemption_CustomDrawCell);
			// 
			// gridBand14
			// 
			this.gridBand14.Caption = "二、免税项目";
			this.gridBand14.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand11,
																									  this.gridBand12,
																									  this.gridBand13,
																									  this.gridBand15,
																									  this.gridBand22,
																									  this.gridBand24,
																									  this.gridBand26,
																									  this.gridBand27});
			this.gridBand14.HeaderStyleName = "ColumnHead";
			this.gridBand14.Name = "gridBand14";
			this.gridBand14.Width = 1126;
			// 
			// gridBand11
			// 
			this.gridBand11.Columns.Add(this.bandedGridColumn9);
			this.gridBand11.Name = "gridBand11";
			this.gridBand11.Width = 104;
			// 
			// bandedGridColumn9
			// 
			this.bandedGridColumn9.Caption = "征收品目";
			this.bandedGridColumn9.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.bandedGridColumn9.FieldName = "CODE";
			this.bandedGridColumn9.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn9.Name = "bandedGridColumn9";
			this.bandedGridColumn9.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn9.Visible = true;
			this.bandedGridColumn9.Width = 104;
			// 
			// repositoryItemLookUpEdit2
			// 
			this.repositoryItemLookUpEdit2.AutoHeight = false;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "NAME", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit2.DataSource = this.dataTableCodeList;
			this.repositoryItemLookUpEdit2.DisplayMember = "NAME";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullString = "";
			this.repositoryItemLookUpEdit2.ShowHeader = false;
			this.repositoryItemLookUpEdit2.ValueMember = "CODE";
			// 
			// gridBand12
			// 
			this.gridBand12.Columns.Add(this.bandedGridColumn10);
			this.gridBand12.Name = "gridBand12";
			this.gridBand12.Width = 141;
			// 
			// bandedGridColumn10
			// 
			this.bandedGridColumn10.Caption = "减税项目代码及名称";
			this.bandedGridColumn10.ColumnEdit = this.repositoryItemPopupContainerEdit2;
			this.bandedGridColumn10.FieldName = "DEDUCTIONCODE";
			this.bandedGridColumn10.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn10.Name = "bandedGridColumn10";
			this.bandedGridColumn10.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn10.SummaryItem.DisplayFormat = "合计";
			this.bandedGridColumn10.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.bandedGridColumn10.Visible = true;
			this.bandedGridColumn10.Width = 141;
			// 
			// repositoryItemPopupContainerEdit2
			// 
			this.repositoryItemPopupContainerEdit2.AutoHeight = false;
			this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
			this.repositoryItemPopupContainerEdit2.PopupControl = this.popupContainerControl2;
			this.repositoryItemPopupContainerEdit2.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit2_QueryCloseUp);
			this.repositoryItemPopupContainerEdit2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit2_QueryPopUp);
			this.repositoryItemPopupContainerEdit2.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit2_QueryResultValue);
			this.repositoryItemPopupContainerEdit2.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit2_QueryDisplayText);
			// 
			// popupContainerControl2
			// 
			this.popupContainerControl2.Location = new System.Drawing.Point(256, 536);
			this.popupContainerControl2.Name = "popupContainerControl2";
			this.popupContainerControl2.Size = new System.Drawing.Size(88, 100);
			this.popupContainerControl2.TabIndex = 2177;
			// 
			// gridBand13
			// 
			this.gridBand13.Columns.Add(this.bandedGridColumn11);
			this.gridBand13.Name = "gridBand13";
			this.gridBand13.Width = 36;
			// 
			// bandedGridColumn11
			// 
			this.bandedGridColumn11.Caption = "栏次";
			this.bandedGridColumn11.FieldName = "INDEX";
			this.bandedGridColumn11.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn11.Name = "bandedGridColumn11";
			this.bandedGridColumn11.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn11.Visible = true;
			this.bandedGridColumn11.Width = 36;
			// 
			// gridBand15
			// 
			this.gridBand15.Caption = "免征增值税销售额明细";
			this.gridBand15.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									  this.gridBand16,
																									  this.gridBand17,
																									  this.gridBand18,
																									  this.gridBand20});
			this.gridBand15.HeaderStyleName = "ColumnHead";
			this.gridBand15.Name = "gridBand15";
			this.gridBand15.Width = 408;
			// 
			// gridBand16
			// 
			this.gridBand16.Caption = "开具增值税\r\n专用发票销售额";
			this.gridBand16.Columns.Add(this.bandedGridColumn13);
			this.gridBand16.HeaderStyleName = "ColumnHead";
			this.gridBand16.Name = "gridBand16";
			this.gridBand16.RowCount = 2;
			this.gridBand16.Width = 102;
			// 
			// bandedGridColumn13
			// 
			this.bandedGridColumn13.Caption = "1";
			this.bandedGridColumn13.FieldName = "KJZYFPXSE";
			this.bandedGridColumn13.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn13.Name = "bandedGridColumn13";
			this.bandedGridColumn13.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn13.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn13.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn13.Visible = true;
			this.bandedGridColumn13.Width = 102;
			// 
			// gridBand17
			// 
			this.gridBand17.Caption = "开具其他\r\n发票销售额";
			this.gridBand17.Columns.Add(this.bandedGridColumn14);
			this.gridBand17.HeaderStyleName = "ColumnHead";
			this.gridBand17.Name = "gridBand17";
			this.gridBand17.Width = 102;
			// 
			// bandedGridColumn14
			// 
			this.bandedGridColumn14.Caption = "2";
			this.bandedGridColumn14.FieldName = "KJQTFPXSE";
			this.bandedGridColumn14.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn14.Name = "bandedGridColumn14";
			this.bandedGridColumn14.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn14.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn14.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn14.Visible = true;
			this.bandedGridColumn14.Width = 102;
			// 
			// gridBand18
			// 
			this.gridBand18.Caption = "未开具\r\n发票销售额";
			this.gridBand18.Columns.Add(this.bandedGridColumn15);
			this.gridBand18.HeaderStyleName = "ColumnHead";
			this.gridBand18.Name = "gridBand18";
			this.gridBand18.Width = 102;
			// 
			// bandedGridColumn15
			// 
			this.bandedGridColumn15.Caption = "3";
			this.bandedGridColumn15.FieldName = "WKJFPXSE";
			this.bandedGridColumn15.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn15.Name = "bandedGridColumn15";
			this.bandedGridColumn15.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(394));
			this.bandedGridColumn15.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn15.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn15.Visible = true;
			this.bandedGridColumn15.Width = 102;
			// 
			// gridBand20
			// 
			this.gridBand20.Caption = "免税销售额合计";
			this.gridBand20.Columns.Add(this.bandedGridColumn16);
			this.gridBand20.HeaderStyleName = "ColumnHead";
			this.gridBand20.Name = "gridBand20";
			this.gridBand20.Width = 102;
			// 
			// bandedGridColumn16
			// 
			this.bandedGridColumn16.Caption = "4=1+2+3";
			this.bandedGridColumn16.FieldName = "MSXSEHJ";
			this.bandedGridColumn16.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn16.Name = "bandedGridColumn16";
			this.bandedGridColumn16.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn16.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn16.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn16.Visible = true;
			this.bandedGridColumn16.Width = 102;
			// 
			// gridBand22
			// 
			this.gridBand22.Caption = "免税服务扣除\r\n项目本期实际\r\n扣除金额";
			this.gridBand22.Columns.Add(this.bandedGridColumn17);
			this.gridBand22.HeaderStyleName = "ColumnHead";
			this.gridBand22.Name = "gridBand22";
			this.gridBand22.Width = 101;
			// 
			// bandedGridColumn17
			// 
			this.bandedGridColumn17.Caption = "5";
			this.bandedGridColumn17.FieldName = "MSKCBQSJKCJE";
			this.bandedGridColumn17.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn17.Name = "bandedGridColumn17";
			this.bandedGridColumn17.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
			this.bandedGridColumn17.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn17.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn17.Visible = true;
			this.bandedGridColumn17.Width = 101;
			// 
			// gridBand24
			// 
			this.gridBand24.Caption = "扣除后免\r\n税销售额";
			this.gridBand24.Columns.Add(this.bandedGridColumn18);
			this.gridBand24.HeaderStyleName = "ColumnHead";
			this.gridBand24.Name = "gridBand24";
			this.gridBand24.Width = 101;
			// 
			// bandedGridColumn18
			// 
			this.bandedGridColumn18.Caption = "6=4-5";
			this.bandedGridColumn18.FieldName = "KCHMSXSE";
			this.bandedGridColumn18.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn18.Name = "bandedGridColumn18";
			this.bandedGridColumn18.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(938));
			this.bandedGridColumn18.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn18.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn18.Visible = true;
			this.bandedGridColumn18.Width = 101;
			// 
			// gridBand26
			// 
			this.gridBand26.Caption = "免税销售额\r\n对应的进项税额";
			this.gridBand26.Columns.Add(this.bandedGridColumn19);
			this.gridBand26.HeaderStyleName = "ColumnHead";
			this.gridBand26.Name = "gridBand26";
			this.gridBand26.Width = 108;
			// 
			// bandedGridColumn19
			// 
			this.bandedGridColumn19.Caption = "7";
			this.bandedGridColumn19.FieldName = "MSXSEJXSE";
			this.bandedGridColumn19.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn19.Name = "bandedGridColumn19";
			this.bandedGridColumn19.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
			this.bandedGridColumn19.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn19.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn19.Visible = true;
			this.bandedGridColumn19.Width = 108;
			// 
			// gridBand27
			// 
			this.gridBand27.Caption = "免税额";
			this.gridBand27.Columns.Add(this.bandedGridColumn20);
			this.gridBand27.HeaderStyleName = "ColumnHead";
			this.gridBand27.Name = "gridBand27";
			this.gridBand27.Width = 127;
			// 
			// bandedGridColumn20
			// 
			this.bandedGridColumn20.Caption = "8";
			this.bandedGridColumn20.FieldName = "MSE";
			this.bandedGridColumn20.HeaderStyleName = "ColumnHead";
			this.bandedGridColumn20.Name = "bandedGridColumn20";
			this.bandedGridColumn20.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(936));
			this.bandedGridColumn20.SummaryItem.DisplayFormat = "{0:n2}";
			this.bandedGridColumn20.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn20.Visible = true;
			this.bandedGridColumn20.Width = 127;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(136, 672);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(1008, 48);
			this.labelCASignContent.TabIndex = 2094;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(16, 672);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(120, 48);
			this.labelCASignTitle.TabIndex = 2093;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Navy;
			this.labelNSRMC.Location = new System.Drawing.Point(152, 88);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(504, 16);
			this.labelNSRMC.TabIndex = 2174;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 2173;
			this.label4.Text = "纳税人名称（公章）：";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(1954, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(224, 16);
			this.label5.TabIndex = 2175;
			this.label5.Text = "金额单位：元（列至角分）";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UserControlDeduction
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlDeduction";
			this.Size = new System.Drawing.Size(1184, 776);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExemption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableCodeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewDeduction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridViewExemption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();

		}
		#endregion

		/// <summary>
		/// Rebuilds both tables from ZenmetorData on each call, so a repeated load replaces rows
		/// rather than accumulating them.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// The code list is loaded first so that the lookup columns and the RATE lookup in
			// CalculateExemption see the current codes.
			helper.LoadCodeList(dataTableCodeList);

			dataTableDeduction.Rows.Clear();
			dataTableExemption.Rows.Clear();

			// Clearing the table and then adding this row must come before the saved rows are
			// read, because the export branch below writes into Rows[0].
			AddExportExemptionRow();

			// If ZenmetorData is null or of another type, both tables are left holding only the
			// export-exemption row.
			if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB101.SB101)
			{
				Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 report = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;

				if (report.Deduction != null)
				{
					// Saved rows are added in stored order. Their index comes from the saved text
					// rather than being recomputed.
					foreach (Bravotix.Qyd.Data.Zenmetor07.SB101.DeductionRow row in report.Deduction.DataRows)
					{
						DataRow dataRow = dataTableDeduction.NewRow();
						// DataRow lookup by column name falls back to a case-insensitive match, so
						// "Code" reaches the CODE column.
						dataRow["Code"] = row.Code;
						// The saved strings must parse as numbers. int.Parse and decimal.Parse
						// throw on empty or malformed text.
						dataRow["Index"] = int.Parse(row.Index);
						// Both popup containers take deductionList1's size, and both lists are the
						// same control type.
						dataRow["DeductionCode"] = row.DeductionCode;
						// TOTAL and ENDING are parsed from the saved text just like the input
						// columns, and no Calculate method is called here, so saved derived values
						// appear exactly as stored.
						dataRow["Beginning"] = decimal.Parse(row.Beginning);
						dataRow["Accrued"] = decimal.Parse(row.Accrued);
						// Both grids share these handlers, which record the last grid focused or
						// clicked as the target for Delete.
						dataRow["Total"] = decimal.Parse(row.Total);
						dataRow["Actual"] = decimal.Parse(row.Actual);
						dataRow["Ending"] = decimal.Parse(row.Ending);
						// A row is added only after all its fields are set, so a parse failure
						// partway through leaves that row out and stops the loop with the
						// exception.
						dataTableDeduction.Rows.Add(dataRow);
					}
				}

				// Row 0 already exists here, so an export row in the saved data overwrites its
				// values in place.
				if (report.Exemption != null)
				{
					foreach (Bravotix.Qyd.Data.Zenmetor07.SB101.ExemptionRow row in report.Exemption.DataRows)
					{
						// A saved exemption row with no deduction code is the export-exemption
						// row. It is written into the fixed row 0 rather than added, so reloading
						// never duplicates it.
						bool isExport = (row.DeductionCode == null || row.DeductionCode.Length == 0);
						// If the saved data holds several rows with an empty deduction code, each
						// one writes into row 0 and the last of them wins.
						DataRow dataRow = isExport ? dataTableExemption.Rows[0]
												   : dataTableExemption.NewRow();
						// The export row still takes its CODE from the saved data, even though
						// Check never requires a code on it.
						dataRow["Code"] = row.Code;
						dataRow["DeductionCode"] = row.DeductionCode;
						// Row 0 keeps the index it was given in AddExportExemptionRow. Only added
						// rows take the saved index.
						if (!isExport)
							dataRow["Index"] = int.Parse(row.Index);
						dataRow["KJZYFPXSE"] = decimal.Parse(row.KJZYFPXSE);
						dataRow["KJQTFPXSE"] = decimal.Parse(row.KJQTFPXSE);
						dataRow["WKJFPXSE"] = decimal.Parse(row.WKJFPXSE);
						dataRow["MSXSEHJ"] = decimal.Parse(row.MSXSEHJ);
						dataRow["MSKCBQSJKCJE"] = decimal.Parse(row.MSKCBQSJKCJE);
						dataRow["KCHMSXSE"] = decimal.Parse(row.KCHMSXSE);
						dataRow["MSXSEJXSE"] = decimal.Parse(row.MSXSEJXSE);
						dataRow["MSE"] = decimal.Parse(row.MSE);
						// Row 0 is already in the table, so adding it again would throw. Only new
						// rows are added.
						if (!isExport)
							dataTableExemption.Rows.Add(dataRow);
					}
				}
			}
		}

		/// <summary>
		/// Sender must be an SB101. Any other object gives a null report, and the first assignment
		/// then throws. Both sections are replaced outright, so nothing from earlier sections
		/// survives.
		/// </summary>
		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 report = sender as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;

			#region Deduction

			report.Deduction = new Bravotix.Qyd.Data.Zenmetor07.SB101.Deduction();
			report.Deduction.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead();
			// Only the code "SB101" maps to FB123. Any other project code maps to FB127.
			report.Deduction.DataHead.FBDM = NsrEnvironment.SBXMDM == "SB101" ? "FB123" : "FB127";
			report.Deduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			// Dates are written as eight digits, year then month then day.
			report.Deduction.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
			report.Deduction.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
			report.Deduction.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			report.Deduction.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB101.DeductionRow[dataTableDeduction.Rows.Count];

			for (int i = 0; i < dataTableDeduction.Rows.Count; i++)
			{
				report.Deduction.DataRows[i] = new Bravotix.Qyd.Data.Zenmetor07.SB101.DeductionRow();
				// The text columns go through "as string", which turns DBNull into null. The
				// numeric columns go through ToString, which turns DBNull into an empty string.
				report.Deduction.DataRows[i].Code = dataTableDeduction.Rows[i]["Code"] as string;
				report.Deduction.DataRows[i].DeductionCode = dataTableDeduction.Rows[i]["DeductionCode"] as string;
				report.Deduction.DataRows[i].Index = dataTableDeduction.Rows[i]["Index"].ToString();
				// Decimals are written with the current culture's ToString, and LoadZenmetorData
				// reads them back with the current culture's decimal.Parse, so a round trip
				// depends on both running under the same culture.
				report.Deduction.DataRows[i].Beginning = dataTableDeduction.Rows[i]["Beginning"].ToString();
				report.Deduction.DataRows[i].Accrued = dataTableDeduction.Rows[i]["Accrued"].ToString();
				report.Deduction.DataRows[i].Total = dataTableDeduction.Rows[i]["Total"].ToString();
				report.Deduction.DataRows[i].Actual = dataTableDeduction.Rows[i]["Actual"].ToString();
				report.Deduction.DataRows[i].Ending = dataTableDeduction.Rows[i]["Ending"].ToString();
			}

			#endregion

			#region Exemption

			report.Exemption = new Bravotix.Qyd.Data.Zenmetor07.SB101.Exemption();
			report.Exemption.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead();
			// This is the same project-code switch as the deduction head, giving FB124 or FB128.
			report.Exemption.DataHead.FBDM = NsrEnvironment.SBXMDM == "SB101" ? "FB124" : "FB128";
			report.Exemption.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			report.Exemption.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
			report.Exemption.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
			report.Exemption.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			report.Exemption.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB101.ExemptionRow[dataTableExemption.Rows.Count];

			// The loop follows table order, so the export-exemption row, which is always row 0, is
			// always the first saved exemption row.
			for (int i = 0; i < dataTableExemption.Rows.Count; i++)
			{
				report.Exemption.DataRows[i] = new Bravotix.Qyd.Data.Zenmetor07.SB101.ExemptionRow();
				report.Exemption.DataRows[i].Code = dataTableExemption.Rows[i]["Code"] as string;
				// DBNull becomes an empty string so that LoadZenmetorData again treats this row as the
				// export-exemption row.
				report.Exemption.DataRows[i].DeductionCode = dataTableExemption.Rows[i]["DeductionCode"] == DBNull.Value
														   ? string.Empty
														   : dataTableExemption.Rows[i]["DeductionCode"] as string;
				// The export row saves the index 1 that AddExportExemptionRow gave it.
				report.Exemption.DataRows[i].Index = dataTableExemption.Rows[i]["Index"].ToString();
				report.Exemption.DataRows[i].KJZYFPXSE = dataTableExemption.Rows[i]["KJZYFPXSE"].ToString();
				report.Exemption.DataRows[i].KJQTFPXSE = dataTableExemption.Rows[i]["KJQTFPXSE"].ToString();
				report.Exemption.DataRows[i].WKJFPXSE = dataTableExemption.Rows[i]["WKJFPXSE"].ToString();
				report.Exemption.DataRows[i].MSXSEHJ = dataTableExemption.Rows[i]["MSXSEHJ"].ToString();
				report.Exemption.DataRows[i].MSKCBQSJKCJE = dataTableExemption.Rows[i]["MSKCBQSJKCJE"].ToString();
				report.Exemption.DataRows[i].KCHMSXSE = dataTableExemption.Rows[i]["KCHMSXSE"].ToString();
				report.Exemption.DataRows[i].MSXSEJXSE = dataTableExemption.Rows[i]["MSXSEJXSE"].ToString();
				report.Exemption.DataRows[i].MSE = dataTableExemption.Rows[i]["MSE"].ToString();
			}

			#endregion
		}

		/// <summary>
		/// The deduction-code document is loaded before either popup tree is filled from it.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// The base setup runs before this control loads its own data.
			base.LoadZenmetorControl();

			ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);

			// Each list gets its own tree, because each popup shows a separate list instance.
			helper.LoadDeductionTree(deductionList1.TreeList);
			helper.LoadDeductionTree(deductionList2.TreeList);

			// Data returned from verification takes the taxpayer name from basic information.
			// Otherwise the name comes from the report head.
			if (NsrEnvironment.CurFolder == FolderType.HeDuiBack)
				LoadHD2Control();
			else
				LoadReport2Control(this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101);

			// The period label is filled last, from SSQS and SSQZ.
			LoadSSQ();
		}

		private void LoadSSQ()
		{
			// The format uses single M and d, so months and days print without leading zeros, and
			// the two ends are joined with " 至 ".
			labelSSQ.Text = SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
		}

		private void LoadHD2Control()
		{
			labelNSRMC.Text = NsrBasicInfor.Nsrmc;
		}

		private void LoadReport2Control(Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 report)
		{
			// ZenmetorData must be an SB101 with a Head. Otherwise the report or the head is null
			// and reading NSRMC throws.
			labelNSRMC.Text = report.Head.NSRMC;
		}

		/// <summary>
		/// This property returns null when the parent helper is not an SB103Helper.
		/// </summary>
		SB103Helper helper
		{
			// This is evaluated on every access rather than cached, so it follows any change to
			// the parent's helper.
			get { return base.ParentSbxmBase.Helper as SB103Helper; }
		}

		/// <summary>
		/// Creates the export-exemption row that always sits at row 0. The grid handlers lock its
		/// deduction-code cell and show fixed text there, and Delete and Check skip it.
		/// </summary>
		private void AddExportExemptionRow()
		{
			// NewRow applies the column defaults, so the export row starts with every amount at 0
			// and CODE as DBNull.
			DataRow dataRow = dataTableExemption.NewRow();
			dataRow["DeductionCode"] = string.Empty;
			dataRow["Index"] = 1;

			dataTableExemption.Rows.Add(dataRow);
		}

		/// <summary>
		/// Commits any open cell edit and the current row in both grids, so Save and Check read
		/// committed values.
		/// </summary>
		public override void PostEditor()
		{
			// Each editor is posted before its row is updated, so the value still in the open cell
			// editor reaches the row before the row is committed to the table.
			bandedGridViewDeduction.PostEditor();
			bandedGridViewDeduction.UpdateCurrentRow();
			bandedGridViewExemption.PostEditor();
			bandedGridViewExemption.UpdateCurrentRow();
		}

		private void CalculateIndex()
		{
			int index = 1;
			for (int i = 0; i < bandedGridViewDeduction.DataRowCount; ++i)
			{
				if (!bandedGridViewDeduction.IsNewItemRow(i))
					bandedGridViewDeduction.SetRowCellValue(i, bandedGridViewDeduction.Columns["INDEX"], index.ToString());
			}
		}

		/// <summary>
		/// If a row still has no index (null, DBNull or 0) when another field changes, it gets
		/// DataRowCount, its 1-based place (the row being entered is counted). Changes to INDEX
		/// itself are skipped, because SetRowCellValue raises CellValueChanged again.
		/// </summary>
		private void SetNewRowIndex(CellValueChangedEventArgs e)
		{
			// Column names are compared case-insensitively throughout this class, so "INDEX" here
			// matches the column even when it is written in another case elsewhere.
			if (string.Compare(e.Column.FieldName, "INDEX", true) != 0)
			{
				BandedGridColumn column = (e.Column.View as BandedGridView).Columns["INDEX"];
				object index = e.Column.View.GetRowCellValue(e.RowHandle, column);
				// The value set is a string, and the Int32 INDEX column converts it when it is
				// stored in the row.
				if (index == null || index == DBNull.Value || ((index is int) && (int)index == 0))
					e.Column.View.SetRowCellValue(e.RowHandle, column, ((e.Column.View as BandedGridView).DataRowCount).ToString());
			}
		}

		/// <summary>
		/// An empty cell counts as 0, so a row with only ACCRUED 50 gets TOTAL 50.
		/// </summary>
		private void CalculateDeductionTotal(int rowHandle)
		{
			object beginning = bandedGridViewDeduction.GetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["BEGINNING"]);
			object accrued = bandedGridViewDeduction.GetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["ACCRUED"]);
			// Setting TOTAL raises CellValueChanged for TOTAL, and that event is what triggers the
			// ENDING step.
			bandedGridViewDeduction.SetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["TOTAL"],
				(beginning == DBNull.Value ? new decimal(0) : (decimal)beginning) + (accrued == DBNull.Value ? new decimal(0) : (decimal)accrued));
		}

		private void CalculateDeductionEnding(int rowHandle)
		{
			object total = bandedGridViewDeduction.GetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["TOTAL"]);
			object actual = bandedGridViewDeduction.GetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["ACTUAL"]);
			// Nothing here keeps ENDING from going negative. For example, TOTAL 150 with ACTUAL
			// 200 stores ENDING -50, and Check is what reports ACTUAL above TOTAL.
			bandedGridViewDeduction.SetRowCellValue(rowHandle, bandedGridViewDeduction.Columns["ENDING"],
				(total == DBNull.Value ? new decimal(0) : (decimal)total) - (actual == DBNull.Value ? new decimal(0) : (decimal)actual));
		}

		/// <summary>
		/// The recalculation chains through CellValueChanged, which SetRowCellValue raises. Editing
		/// BEGINNING or ACCRUED sets TOTAL, and that change then recomputes ENDING. Example: 100 +
		/// 50 gives TOTAL 150, and ACTUAL 120 gives ENDING 30.
		/// </summary>
		private void bandedGridViewDeduction_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// This runs first for every edited column, so a row gets its index even when the
			// changed column has no formula.
			SetNewRowIndex(e);
			if (string.Compare(e.Column.FieldName, "BEGINNING", true) == 0
				|| string.Compare(e.Column.FieldName, "ACCRUED", true) == 0)
				CalculateDeductionTotal(e.RowHandle);

			if (string.Compare(e.Column.FieldName, "TOTAL", true) == 0
				|| string.Compare(e.Column.FieldName, "ACTUAL", true) == 0)
				CalculateDeductionEnding(e.RowHandle);
		}

		/// <summary>
		/// These are direct casts, so every cell must hold a decimal. The column default of 0
		/// supplies that for new rows.
		/// </summary>
		private void CalculateExemptionTotal(int rowHandle)
		{
			decimal valueKJZYFPXSE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["KJZYFPXSE"]);
			decimal valueKJQTFPXSE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["KJQTFPXSE"]);
			decimal valueWKJFPXSE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["WKJFPXSE"]);
			// The sum is written to MSXSEHJ, and the handler's second branch reacts to that by
			// recomputing KCHMSXSE.
			bandedGridViewExemption.SetRowCellValue(rowHandle, bandedGridViewExemption.Columns["MSXSEHJ"],
				valueKJZYFPXSE + valueKJQTFPXSE + valueWKJFPXSE);
		}

		private void CalculateExemptionTaxable(int rowHandle)
		{
			decimal valueMSXSEHJ = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["MSXSEHJ"]);
			decimal valueMSKCBQSJKCJE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["MSKCBQSJKCJE"]);
			// Example: MSXSEHJ 300 with MSKCBQSJKCJE 500 stores KCHMSXSE -200, because this step
			// does no clamping.
			bandedGridViewExemption.SetRowCellValue(rowHandle, bandedGridViewExemption.Columns["KCHMSXSE"],
				valueMSXSEHJ - valueMSKCBQSJKCJE);
		}

		private void CalculateExemption(int rowHandle)
		{
			decimal valueKCHMSXSE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["KCHMSXSE"]);
			decimal valueMSXSEJXSE = (decimal)bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["MSXSEJXSE"]);

			object code = bandedGridViewExemption.GetRowCellValue(rowHandle, bandedGridViewExemption.Columns["CODE"]);
			// When the row has no code, the rate stays 0 and MSE comes out as -MSXSEJXSE.
			decimal rate = new decimal(0);
			if (code is string)
			{
				// Quotes are doubled to keep the Select filter well-formed. The code is expected
				// to be in the code list, since dataRows[0] is read without a count check.
				DataRow[] dataRows = dataTableCodeList.Select("CODE='" + ((string)code).Replace("'", "''") + "'");
				// RATE is a decimal column that defaults to 0, so a code row with no rate set
				// gives MSE = -MSXSEJXSE.
				rate = (decimal)dataRows[0]["RATE"];
			}

			bandedGridViewExemption.SetRowCellValue(rowHandle, bandedGridViewExemption.Columns["MSE"],
				valueKCHMSXSE * rate - valueMSXSEJXSE);
		}

		/// <summary>
		/// Three steps cascade here through CellValueChanged. Example: 1000 + 200 + 300 gives
		/// MSXSEHJ 1500. Minus MSKCBQSJKCJE 100 gives KCHMSXSE 1400. With RATE 0.1 and MSXSEJXSE
		/// 20, MSE becomes 1400 * 0.1 - 20 = 120.
		/// </summary>
		private void bandedGridViewExemption_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			SetNewRowIndex(e);
			if (string.Compare(e.Column.FieldName, "KJZYFPXSE", true) == 0
				|| string.Compare(e.Column.FieldName, "KJQTFPXSE", true) == 0
				|| string.Compare(e.Column.FieldName, "WKJFPXSE", true) == 0)
				CalculateExemptionTotal(e.RowHandle);

			if (string.Compare(e.Column.FieldName, "MSXSEHJ", true) == 0
				|| string.Compare(e.Column.FieldName, "MSKCBQSJKCJE", true) == 0)
				CalculateExemptionTaxable(e.RowHandle);

			// The handler reacts only to KCHMSXSE and MSXSEJXSE at this step. Changing CODE alone
			// does not recompute MSE, so a new rate takes effect only the next time one of those
			// two values changes.
			if (string.Compare(e.Column.FieldName, "KCHMSXSE", true) == 0
				|| string.Compare(e.Column.FieldName, "MSXSEJXSE", true) == 0)
				CalculateExemption(e.RowHandle);
		}


		/// <summary>
		/// This reads FormSB101.Instance on every access, so messages go to whichever form that
		/// property currently returns.
		/// </summary>
		private FormSB101 mainForm
		{
			get { return FormSB101.Instance; }
		}

		/// <summary>
		/// Appends messages to the main form's error list and never throws for bad entries. Row
		/// numbers in the messages are the grid position plus one. Title prefixes every message.
		/// </summary>
		public void Check()
		{
			decimal DeductionTotal = new decimal(0);
			for (int i = 0; i < bandedGridViewDeduction.DataRowCount; i++)
			{
				// The new-item row holds no committed data, so it is left out of both the checks
				// and the sums.
				if (bandedGridViewDeduction.IsNewItemRow(i))
				{
					continue;
				}

				object valueCode = bandedGridViewDeduction.GetRowCellValue(i, bandedGridViewDeduction.Columns["CODE"]);
				// The DBNull and null tests come before the Length test. Short-circuit evaluation
				// therefore reaches "as string" only for a real value.
				if (valueCode == DBNull.Value || valueCode == null || (valueCode as string).Length == 0)
					mainForm.ErrorList.Add(Title + "减税项目第" + (i + 1).ToString() + "行“征收品目”不能为空！");

				valueCode = bandedGridViewDeduction.GetRowCellValue(i, bandedGridViewDeduction.Columns["DEDUCTIONCODE"]);
				if (valueCode == DBNull.Value || valueCode == null || (valueCode as string).Length == 0)
					mainForm.ErrorList.Add(Title + "减税项目第" + (i + 1).ToString() + "行“减税项目代码及名称”不能为空！");

				// Both values are cast directly, so each must be a decimal. The column default of
				// 0 supplies that for added rows.
				decimal valueActual = (decimal)bandedGridViewDeduction.GetRowCellValue(i, bandedGridViewDeduction.Columns["ACTUAL"]);
				decimal valueTotal = (decimal)bandedGridViewDeduction.GetRowCellValue(i, bandedGridViewDeduction.Columns["TOTAL"]);
				// Equal values pass. For example, TOTAL 150 with ACTUAL 150 adds nothing, while
				// ACTUAL 151 adds one message.
				if (valueActual > valueTotal)
					mainForm.ErrorList.Add(Title + "第" + (i + 1).ToString() + "行“本期实际抵减税额”应小于等于“本期应抵减税额”！");

				// Example: if EditBox(23, 1) is 500 and GetDKSE(2) is 100, the ACTUAL values
				// summed here must total exactly 400 to avoid the message below.
				DeductionTotal = DeductionTotal + valueActual;
			}

			// The summed actual deduction must equal main-return line 23, column 1, minus
			// GetDKSE(2).
			if (DeductionTotal
				!= UserControlNSSBB.Instance.EditBox(23, 1).Value - UserControlZZSNSSBBFLZL.Instance.GetDKSE(2))
				mainForm.ErrorList.Add(Title + "本期实际抵减税额应等于主表第23行“本月数”-附列资料（四）第2行“分支机构预征缴纳税款”第4列“本期实际抵减税额”！");


			decimal ExemptionTotal = new decimal(0);
			for (int i = 0; i < bandedGridViewExemption.DataRowCount; i++)
			{
				if (bandedGridViewExemption.IsNewItemRow(i))
				{
					continue;
				}

				// Row 0 is the export-exemption row, so it skips the code checks. Its MSXSEHJ
				// still counts toward the total.
				if (i > 0)
				{
					// These checks run only for rows after the export-exemption row, since that
					// row has no deduction code by design.
					object valueCode = bandedGridViewExemption.GetRowCellValue(i, bandedGridViewExemption.Columns["CODE"]);
					if (valueCode == DBNull.Value || valueCode == null || (valueCode as string).Length == 0)
						mainForm.ErrorList.Add(Title + "免税项目第" + (i + 1).ToString() + "行“征收品目”不能为空！");

					valueCode = bandedGridViewExemption.GetRowCellValue(i, bandedGridViewExemption.Columns["DEDUCTIONCODE"]);
					if (valueCode == DBNull.Value || valueCode == null || (valueCode as string).Length == 0)
						mainForm.ErrorList.Add(Title + "免税项目第" + (i + 1).ToString() + "行“减税项目代码及名称”不能为空！");
				}

				// This is a direct cast as well, so MSXSEHJ must hold a decimal on every row that
				// is counted.
				ExemptionTotal = ExemptionTotal + (decimal)bandedGridViewExemption.GetRowCellValue(i, bandedGridViewExemption.Columns["MSXSEHJ"]);
			}
			// The exemption sales total must equal main-return line 8, column 1.
			if (ExemptionTotal != UserControlNSSBB.Instance.EditBox(8, 1).Value)
				mainForm.ErrorList.Add(Title + "免税销售额合计应等于主表免税货物及劳务销售额！");
		}

		#region event handler

		/// <summary>
		/// The four handlers for popup editor 1 pass each popup event on to deductionList1, so
		/// open, close, value and text all follow that list's selection.
		/// </summary>
		private void repositoryItemPopupContainerEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			deductionList1.QueryCloseUp(e);
		}

		private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			deductionList1.QueryPopUp(e);
		}

		private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
		{
			deductionList1.QueryResultValue(e);
		}

		private void repositoryItemPopupContainerEdit1_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			// The helper is passed through so the list can turn a stored deduction code into
			// display text.
			deductionList1.QueryDisplayText(helper, e);
		}

		/// <summary>
		/// The handlers for popup editor 2 follow the same pattern for the exemption grid, using
		/// deductionList2.
		/// </summary>
		private void repositoryItemPopupContainerEdit2_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			deductionList2.QueryCloseUp(e);
		}

		private void repositoryItemPopupContainerEdit2_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			deductionList2.QueryPopUp(e);
		}

		private void repositoryItemPopupContainerEdit2_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
		{
			deductionList2.QueryResultValue(e);
		}

		private void repositoryItemPopupContainerEdit2_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			deductionList2.QueryDisplayText(helper, e);
		}

		private void bandedGridViewExemption_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (string.Compare(e.Column.FieldName, "DeductionCode", true) == 0
				&& e.RowHandle > 0)
				e.RepositoryItem = repositoryItemPopupContainerEdit2;
		}

		/// <summary>
		/// The deduction code of the export-exemption row cannot be edited. Its cell shows fixed
		/// text instead.
		/// </summary>
		private void bandedGridViewExemption_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This cancels only the editor for the deduction-code cell of row 0. Every other
			// column in that row, and every column in later rows, stays editable.
			if (bandedGridViewExemption.FocusedRowHandle == 0
				&& string.Compare(bandedGridViewExemption.FocusedColumn.FieldName, "DeductionCode", true) == 0)
				e.Cancel = true;
		}

		/// <summary>
		/// On screen, row 0 shows this label in place of its empty code. CustomDrawCell does the
		/// same for print.
		/// </summary>
		private void bandedGridViewExemption_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// The change affects only the displayed text. The underlying value stays an empty
			// string, and Save relies on that value to mark the export row.
			if (e.RowHandle == 0 && string.Compare(e.Column.FieldName, "DeductionCode", true) == 0)
				e.DisplayText = "出口免税";
		}

		#region 删除

		public void Delete()
		{
			if (currentGridView == null)
				return;

			// The view is captured before the message box opens. When focus returns, the GotFocus
			// handler can reassign currentGridView, and restoring it keeps the delete on the grid
			// that was current when Delete was called.
			BandedGridView gridView_ = currentGridView;

			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			currentGridView = gridView_;

			// GetSelectedRows returns row handles in the grid's current order, which may differ
			// from table order when the view is sorted.
			int[] selrows = currentGridView.GetSelectedRows();
			if (selrows != null)
			{
				try
				{
					// EndUpdate sits in the finally block, so grid redrawing resumes even if a
					// DeleteRow call throws.
					currentGridView.BeginUpdate();
					// Sorting and deleting from the highest handle down keeps the lower handles
					// pointing at the same rows.
					Array.Sort(selrows);
					for (int i = selrows.Length - 1; i >= 0; --i)
					{
						if (currentGridView.IsNewItemRow(selrows[i]))
							continue;

						// The export-exemption row and the new-item row are never deleted.
						if (selrows[i] == 0 && currentGridView.Equals(bandedGridViewExemption))
							continue;

						// Deleting through the view also removes the bound DataRow, so the next
						// Save no longer writes this row.
						currentGridView.DeleteRow(selrows[i]);
					}
				}
				finally
				{
					currentGridView.EndUpdate();
				}
			}
		}

		#endregion

		#region 打印

		public override string Title
		{
			get
			{
				// The same text is label1's caption, and Check places it at the front of each
				// message.
				return "增值税减免税申报明细表";
			}
		}

		/// <summary>
		/// This method must stay in step with PrintPreview, which builds the same page. The two
		/// differ only in the final call.
		/// </summary>
		public void Print()
		{
			// Each call builds the whole document from scratch in a new PrintingSystem.
			printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup formSP = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
			// The instance is passed by ref, so the page-setup form may replace the PrintingSystem
			// object, and the code below uses whatever object it leaves behind.
			formSP.ZenmetorPageSetup(ref this.printingSystem);
			// The one-unit side margins and landscape orientation apply only when no saved page
			// setup exists.
			if (!formSP.ExistConfig)
			{
				this.printingSystem.PageSettings.LeftMargin = this.printingSystem.PageSettings.RightMargin = 1;
				this.printingSystem.PageSettings.Landscape = true;
				formSP.AutoWidth = false;
			}

			printingSystem.Graph.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
			// Everything drawn between Begin and End goes into this document, which is why
			// DrawCAImage has to come before End.
			printingSystem.Begin();

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			printingSystem.Graph.BeginUnionRect();

			BasicFun basicFun = new BasicFun();
			// The handler replaces the blank deduction code of exemption row 0 with fixed text
			// when the grid rows are drawn.
			basicFun.CustomDrawCellText += new BasicFun.CustomDrawCellHandler(CustomDrawCell);
			// Multiplying by 0.254 turns hundredths of an inch into millimetres, matching
			// PageUnit, and dividing by the control width gives millimetres per pixel. Example:
			// 1001 usable gives 1000 * 0.254 = 254 mm, and 254 / 1184 is about 0.215.
			float zoom = (float)(((this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f) / this.Width);

			// The title, period and taxpayer labels are drawn as DetailHeader. The signature
			// labels are drawn as MarginalFooter.
			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.DetailHeader;
			basicFun.DrawControl(label1, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelSSQ, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(label4, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelNSRMC, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(label5, new Point(0, 0), printingSystem, zoom);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridHeadBand(gridControl1, printingSystem, zoom, 1);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridViewDetail(gridControl1, printingSystem, zoom, 1, 0);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridHeadBand(gridControl2, printingSystem, zoom, 1);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridViewDetail(gridControl2, printingSystem, zoom, 1, 0);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.MarginalFooter;
			basicFun.DrawControl(labelCASignTitle, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelCASignContent, new Point(0, 0), printingSystem, zoom);

			DrawCAImage(printingSystem.Graph, zoom);

			printingSystem.End();

			// This sends the finished document to the printer without showing a preview.
			printingSystem.Print();
		}

		public void PrintPreview()
		{
			// The page is built exactly as in Print. Any change to one method's layout needs the
			// same change in the other.
			printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup formSP = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
			formSP.ZenmetorPageSetup(ref this.printingSystem);
			if (!formSP.ExistConfig)
			{
				this.printingSystem.PageSettings.LeftMargin = this.printingSystem.PageSettings.RightMargin = 1;
				this.printingSystem.PageSettings.Landscape = true;
				formSP.AutoWidth = false;
			}

			printingSystem.Graph.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
			printingSystem.Begin();

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			printingSystem.Graph.BeginUnionRect();

			BasicFun basicFun = new BasicFun();
			basicFun.CustomDrawCellText += new BasicFun.CustomDrawCellHandler(CustomDrawCell);
			float zoom = (float)(((this.printingSystem.PageSettings.UsefulPageSize.Width - 1) * 0.254f) / this.Width);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.DetailHeader;
			basicFun.DrawControl(label1, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelSSQ, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(label4, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelNSRMC, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(label5, new Point(0, 0), printingSystem, zoom);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridHeadBand(gridControl1, printingSystem, zoom, 1);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridViewDetail(gridControl1, printingSystem, zoom, 1, 0);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridHeadBand(gridControl2, printingSystem, zoom, 1);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.None;
			basicFun.DrawBandedGridViewDetail(gridControl2, printingSystem, zoom, 1, 0);

			printingSystem.Graph.Modifier = DevExpress.XtraPrinting.BrickModifier.MarginalFooter;
			basicFun.DrawControl(labelCASignTitle, new Point(0, 0), printingSystem, zoom);
			basicFun.DrawControl(labelCASignContent, new Point(0, 0), printingSystem, zoom);

			DrawCAImage(printingSystem.Graph, zoom);

			printingSystem.End();

			// The preview opens as a modal dialog owned by this control.
			printingSystem.PreviewForm.ShowDialog(this);
		}

		/// <summary>
		/// This gives the printed export-exemption row the same fixed text it shows on screen.
		/// </summary>
		public void CustomDrawCell(Bravotix.Qyd.Print.CustomDrawCellArg e)
		{
			// BasicFun passes cells from both grids to this handler. The view check keeps row 0 of
			// the deduction grid, which is an ordinary row, from being relabelled.
			if (e.RowHandle == 0 && e.Column.View.Equals(bandedGridViewExemption)
				&& string.Compare(e.Column.FieldName, "DeductionCode", true) == 0)
				e.Text = "出口免税";
		}

		#endregion

		protected override Label caLabel
		{
			// This label holds the signature text that the base class reads through this property.
			get { return labelCASignContent; }
		}

		public override Point CALocation
		{
			get { return new Point(16, 8); }
		}

		protected override Control caRefreshControl
		{
			get { return label1; }
		}

		protected override string XslVersion
		{
			get
			{
                return "1.0";
			}
		}

		protected override string XSLKey
		{
			get
			{
				// SB103 selects FB127, and every other project code selects FB123.
				return string.Compare(NsrEnvironment.SBXMDM, "SB103", true) == 0 ? "FB127" : "FB123";
			}
		}

		#endregion

		private void gridControl1_GotFocus(object sender, EventArgs e)
		{
			// Both grids use a BandedGridView as their MainView, so this cast always yields the
			// view that Delete should act on.
			currentGridView = (sender as GridControl).MainView as BandedGridView;
		}

		private void gridControl1_MouseDown(object sender, MouseEventArgs e)
		{
			// A mouse press updates the same field, so clicking a grid that already has focus
			// still makes it the target for Delete.
			currentGridView = (sender as GridControl).MainView as BandedGridView;
		}

        
	}
}
