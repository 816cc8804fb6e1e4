/*
 * Shows and edits a declaration's invoice detail rows (number, date, quantity, price, rate),
 * keeping normal rows (LB "0") in the table the grid is bound to and remark rows (LB "1") in a
 * second table the grid does not show. LoadZenmetorData copies the declaration's DataFB601 rows
 * into the two tables, and LoadZenmetorControl then fills the header, sets edit or read-only mode,
 * accepts the rows and sets the loaded flag that lets cell edits raise change events. Save turns
 * both tables back into one renumbered row array on the declaration it is given, normal rows
 * first. ImportExcel replaces both tables from the first sheet of an Excel file after checking
 * each row. Print and PrintPreView render the grid between the header and footer panels. One
 * shared instance is reused, so each load clears the tables before filling them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Sbxm07.SB060
{
	/// <summary>
	/// 准予抵减消费税凭证明细 的摘要说明。
	/// </summary>
	public class UserControlZydjMx : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// Bound through DataMember "TableZyDjMx" to the normal-row table only, so remark rows in
		/// TableZyDjMx2 never appear in the grid and cannot be edited or deleted here.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;
		private System.Data.DataSet dataSet1;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label labelSSRQ;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelNSRNM;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTitle;
		/// <summary>
		/// Filled in LoadZenmetorData with code and name pairs of tax items, and only while the
		/// current folder is the edited one.
		/// </summary>
		private DataTable dataTableZSPM;
		private DataColumn dataColumn21;
		private DataColumn dataColumn22;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private GridColumn gridColumnFPHM;
		private GridColumn gridColumnKPRQ;
		private GridColumn gridColumnSL;
		private GridColumn gridColumnDJ;
		private GridColumn gridColumnLB;
		private GridColumn gridColumnDESL;
		private GridColumn gridColumnMXXH;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Panel panelFoot;
		/// <summary>
		/// Holds normal rows (LB "0") and is the grid's data source, so its columns must keep the
		/// field names the grid columns use.
		/// </summary>
		private DataTable dataTablezydjmx;
		/// <summary>
		/// Holds remark rows (LB "1"), which have the same shape as the normal rows. Its columns
		/// carry a "2" suffix, and WSJG and SKJE take the places of DJ and DESL.
		/// </summary>
		private DataTable dataTableZyDjMx2;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		private DataColumn dataColumn11;
		private DataColumn dataColumn12;
		private DataColumn dataColumn13;
		private DataColumn dataColumn14;
		private Label label36;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		/// <summary>
		/// Editor for the rate column, which offers only the two listed rates. The Excel import
		/// check accepts the same two values.
		/// </summary>
		private RepositoryItemComboBox repositoryItemComboBox1;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Private, so the control is only reached through Instance. The handlers are attached
		/// after InitializeComponent because they use controls it creates.
		/// </summary>
		private UserControlZydjMx()
		{
			InitializeComponent();
			this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanging);
			this.Load += new System.EventHandler(this.UserControlZyDjMx_Load);
			this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// Builds the three tables, the grid columns, the header labels and the signature footer
		/// inside panelContent, which the base class provides. The grid's DataMember must equal the
		/// TableName of the normal-row table, or the grid binds to nothing.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTablezydjmx = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataTableZyDjMx2 = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnMXXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFPHM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKPRQ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDJ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDESL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gridColumnLB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.labelSSRQ = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelNSRNM = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.label36 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablezydjmx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZyDjMx2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.label36);
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.panelHeader);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(744, 406);
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableZyDjMx";
			this.gridControl1.DataSource = this.dataSet1;
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(56, 136);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemLookUpEdit1,
				this.repositoryItemComboBox1});
			this.gridControl1.Size = new System.Drawing.Size(680, 200);
			this.gridControl1.Styles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyleEx("FooterPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.FloralWhite, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("GroupButton", new DevExpress.Utils.ViewStyleEx("GroupButton", "Grid", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyleEx("GroupFooter", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyleEx("GroupRow", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.Beige, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnHeader", new DevExpress.Utils.ViewStyleEx("ColumnHeader", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 0;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTablezydjmx,
				this.dataTableZSPM,
				this.dataTableZyDjMx2});
			// 
			// dataTablezydjmx
			// 
			this.dataTablezydjmx.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn3,
				this.dataColumn4,
				this.dataColumn5,
				this.dataColumn6,
				this.dataColumn7});
			this.dataTablezydjmx.TableName = "TableZyDjMx";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "MXXH";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "FPHM";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "KPRQ";
			this.dataColumn3.DataType = typeof(System.DateTime);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "SL";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "DJ";
			this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "DESL";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "LB";
			// 
			// dataTableZSPM
			// 
			this.dataTableZSPM.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn21,
				this.dataColumn22});
			this.dataTableZSPM.TableName = "TableZSPM";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "ZSPMDM";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "ZSPMMC";
			// 
			// dataTableZyDjMx2
			// 
			this.dataTableZyDjMx2.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn8,
				this.dataColumn9,
				this.dataColumn10,
				this.dataColumn11,
				this.dataColumn12,
				this.dataColumn13,
				this.dataColumn14});
			this.dataTableZyDjMx2.TableName = "TableZyDjMx2";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "MXXH2";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "FPHM2";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "KPRQ2";
			this.dataColumn10.DataType = typeof(System.DateTime);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "SL2";
			this.dataColumn11.DataType = typeof(decimal);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "WSJG";
			this.dataColumn12.DataType = typeof(decimal);
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "SKJE";
			this.dataColumn13.DataType = typeof(decimal);
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "LB2";
			// 
			// gridView1
			// 
			this.gridView1.ColumnPanelRowHeight = 26;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnMXXH,
				this.gridColumnFPHM,
				this.gridColumnKPRQ,
				this.gridColumnSL,
				this.gridColumnDJ,
				this.gridColumnDESL,
				this.gridColumnLB});
			this.gridView1.GroupFormat = "{1}";
			this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "XL", this.gridColumnKPRQ, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "XSE", this.gridColumnSL, "")});
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowSort = false;
			this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
			this.gridView1.OptionsPrint.PrintFooter = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupedColumns = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowNewItemRow = true;
			// 
			// gridColumnMXXH
			// 
			this.gridColumnMXXH.Caption = "序号";
			this.gridColumnMXXH.FieldName = "MXXH";
			this.gridColumnMXXH.Name = "gridColumnMXXH";
			// 
			// gridColumnFPHM
			// 
			this.gridColumnFPHM.Caption = "号码";
			this.gridColumnFPHM.FieldName = "FPHM";
			this.gridColumnFPHM.HeaderStyleName = "ColumnHeader";
			this.gridColumnFPHM.Name = "gridColumnFPHM";
			this.gridColumnFPHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnFPHM.SummaryItem.DisplayFormat = "合计";
			this.gridColumnFPHM.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnFPHM.VisibleIndex = 0;
			this.gridColumnFPHM.Width = 136;
			// 
			// gridColumnKPRQ
			// 
			this.gridColumnKPRQ.Caption = "开票日期";
			this.gridColumnKPRQ.FieldName = "KPRQ";
			this.gridColumnKPRQ.HeaderStyleName = "ColumnHeader";
			this.gridColumnKPRQ.Name = "gridColumnKPRQ";
			this.gridColumnKPRQ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnKPRQ.SummaryItem.DisplayFormat = "————";
			this.gridColumnKPRQ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnKPRQ.VisibleIndex = 1;
			this.gridColumnKPRQ.Width = 128;
			// 
			// gridColumnSL
			// 
			this.gridColumnSL.Caption = "数量";
			this.gridColumnSL.DisplayFormat.FormatString = "###0.#0";
			this.gridColumnSL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnSL.FieldName = "SL";
			this.gridColumnSL.HeaderStyleName = "ColumnHeader";
			this.gridColumnSL.Name = "gridColumnSL";
			this.gridColumnSL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnSL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnSL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnSL.VisibleIndex = 2;
			this.gridColumnSL.Width = 130;
			// 
			// gridColumnDJ
			// 
			this.gridColumnDJ.Caption = "单价";
			this.gridColumnDJ.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnDJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnDJ.FieldName = "DJ";
			this.gridColumnDJ.HeaderStyleName = "ColumnHeader";
			this.gridColumnDJ.Name = "gridColumnDJ";
			this.gridColumnDJ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnDJ.SummaryItem.DisplayFormat = "————";
			this.gridColumnDJ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnDJ.VisibleIndex = 3;
			this.gridColumnDJ.Width = 103;
			// 
			// gridColumnDESL
			// 
			this.gridColumnDESL.Caption = "定额税率（元/ 吨）";
			this.gridColumnDESL.ColumnEdit = this.repositoryItemComboBox1;
			this.gridColumnDESL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnDESL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnDESL.FieldName = "DESL";
			this.gridColumnDESL.HeaderStyleName = "ColumnHeader";
			this.gridColumnDESL.Name = "gridColumnDESL";
			this.gridColumnDESL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnDESL.SummaryItem.DisplayFormat = "————";
			this.gridColumnDESL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnDESL.VisibleIndex = 4;
			this.gridColumnDESL.Width = 139;
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Items.AddRange(new object[] {
				"220.00",
				"250.00"});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// gridColumnLB
			// 
			this.gridColumnLB.Caption = "类别";
			this.gridColumnLB.FieldName = "LB";
			this.gridColumnLB.HeaderStyleName = "ColumnHeader";
			this.gridColumnLB.Name = "gridColumnLB";
			this.gridColumnLB.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnLB.Width = 36;
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo()});
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullString = "";
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.label30);
			this.panelHeader.Controls.Add(this.labelSSRQ);
			this.panelHeader.Controls.Add(this.labelTBRQ);
			this.panelHeader.Controls.Add(this.label29);
			this.panelHeader.Controls.Add(this.labelNSRNM);
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Controls.Add(this.labelNSRMC);
			this.panelHeader.Controls.Add(this.labelNSRSBH);
			this.panelHeader.Controls.Add(this.label4);
			this.panelHeader.Controls.Add(this.label3);
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(744, 136);
			this.panelHeader.TabIndex = 1;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(224, 48);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(120, 16);
			this.label30.TabIndex = 139;
			this.label30.Text = "税款所属时间：";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSSRQ
			// 
			this.labelSSRQ.ForeColor = System.Drawing.Color.Black;
			this.labelSSRQ.Location = new System.Drawing.Point(328, 48);
			this.labelSSRQ.Name = "labelSSRQ";
			this.labelSSRQ.Size = new System.Drawing.Size(296, 16);
			this.labelSSRQ.TabIndex = 140;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.ForeColor = System.Drawing.Color.Black;
			this.labelTBRQ.Location = new System.Drawing.Point(64, 92);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(120, 16);
			this.labelTBRQ.TabIndex = 138;
			this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 92);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 137;
			this.label29.Text = "填表日期：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRNM
			// 
			this.labelNSRNM.ForeColor = System.Drawing.Color.Black;
			this.labelNSRNM.Location = new System.Drawing.Point(168, 112);
			this.labelNSRNM.Name = "labelNSRNM";
			this.labelNSRNM.Size = new System.Drawing.Size(160, 16);
			this.labelNSRNM.TabIndex = 136;
			this.labelNSRNM.Text = "金额单位：元（列至角分）";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 135;
			this.label1.Text = "数量单位：升";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.Black;
			this.labelNSRMC.Location = new System.Drawing.Point(124, 72);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(332, 16);
			this.labelNSRMC.TabIndex = 134;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.Black;
			this.labelNSRSBH.Location = new System.Drawing.Point(584, 72);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(144, 16);
			this.labelNSRSBH.TabIndex = 133;
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 132;
			this.label4.Text = "纳税人名称(公章)：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(464, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 131;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(744, 48);
			this.labelTitle.TabIndex = 129;
			this.labelTitle.Text = "准予抵减消费税凭证明细";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(1, 0);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(128, 48);
			this.labelCASignTitle.TabIndex = 2087;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(129, 0);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(599, 48);
			this.labelCASignContent.TabIndex = 2088;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Location = new System.Drawing.Point(8, 336);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(728, 48);
			this.panelFoot.TabIndex = 789;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.SystemColors.Control;
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label36.Location = new System.Drawing.Point(9, 136);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(48, 200);
			this.label36.TabIndex = 2168;
			this.label36.Text = "啤酒(增值税专用发票)";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UserControlZydjMx
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlZydjMx";
			this.Size = new System.Drawing.Size(768, 432);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablezydjmx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZyDjMx2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		//编辑页面
		protected override string XSLKey
		{
			// The same key selects this form's entry in the signature list and is written as the
			// form code in Save, so the two must be changed together.
			get { return "FB061"; }
		}
		protected override Data.CASignItem ZenmetorCASignItem
		{
			get
			{
				// Returns the signature entry whose BDID equals XSLKey. It returns null when the
				// declaration, its signature, or the signature list is missing or empty.
				if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration)
					if ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration).CASign != null)
						if ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration).CASign.BDList != null)
							if ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration).CASign.BDList.Length > 0)
							{
								// If several entries share the key, the first one in list order is
								// returned.
								foreach (Data.CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration).CASign.BDList)
									if (item.BDID == XSLKey) return item;
								return null;
							}
							else return null;
						else return null;
					else return null;
				else return null;
			}
		}
		protected override System.Windows.Forms.Label caLabel
		{
			// The footer label that shows the signature text.
			get { return labelCASignContent; }
		}
		public override System.Drawing.Point CALocation
		{
			get { return new Point(10, 0); }
		}
		protected override Control caRefreshControl
		{
			// Returns the header label that shows the quantity unit.
			get { return this.label1; }
		}
		#region "标题属性"

		public override string Title
		{
			get
			{
				// Same text as the title label in the header.
				return "准予抵减消费税凭证明细";
			}
		}

		#endregion
		private Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration sb060
		{
			// Null whenever ZenmetorData holds some other type. LoadZenmetorData checks for that,
			// but the non-edit branch of LoadZenmetorControl reads Head.SBRQ without a check.
			get { return this.ZenmetorData as Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration; }
		}

		/// <summary>
		/// Shared by every use of the control, so the tables and the Modified flag carry over from
		/// one load to the next until they are reset.
		/// </summary>
		private static UserControlZydjMx instance;

		/// <summary>
		/// One shared instance is created on first use and reused afterwards.
		/// </summary>
		public static UserControlZydjMx Instance
		{
			get
			{
				if (instance == null)
					instance = new UserControlZydjMx();
				return instance;
			}
		}

		/// <summary>
		/// Cached after the first successful read. If no matching file is found it stays null, and
		/// the directory is searched again on the next access. The setter can replace or clear the
		/// cache.
		/// </summary>
		private Data.Hd07.DM_SB_ZSPM dm_sb_zspm;
		public Data.Hd07.DM_SB_ZSPM DM_SB_ZSPM
		{
			get
			{
				if (dm_sb_zspm == null)
				{
					// When several code files match, the one last in the returned list is used.
					string[] hdFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_ZSPM*.xml");
					if (hdFiles.Length > 0)
						dm_sb_zspm = StaticLib.DeSerialize(hdFiles[hdFiles.Length - 1],
							typeof(Qyd.Data.Hd07.DM_SB_ZSPM)) as Qyd.Data.Hd07.DM_SB_ZSPM;
				}
				return dm_sb_zspm;
			}
			set { dm_sb_zspm = value; }
		}

		public override void LoadZenmetorData()
		{
			// With the flag cleared, cell-change handling during the fill raises no change event.
			this.ZenmetorControlLoaded = false;//数据加载没完成

			// DataTableZSPM
			dataTableZSPM.Rows.Clear();
			// Tax item codes are filled only while editing. Item code "03" is combined with a
			// product code accepted by isJiulXfp.
			if (NsrEnvironment.CurFolder == FolderType.Edited && this.DM_SB_ZSPM != null)
				foreach (Qyd.Data.Hd07.DM_SB_ZSPMRow zspm in this.DM_SB_ZSPM.Items)
					//加入消费税商品偏码
					if (zspm.ZSXMDM == "03" && isJiulXfp(zspm.ZSPMDM))
					{
						dataTableZSPM.Rows.Add(new object[] { zspm.ZSPMDM, zspm.ZSPMMC });
					}

			// Both tables are cleared because the shared instance still holds the rows of the
			// previous load.
			dataTablezydjmx.Rows.Clear();
			dataTableZyDjMx2.Rows.Clear();
			// If any level of the path is missing, both tables stay empty and the grid shows no
			// rows.
			if (sb060 != null && sb060.Body != null && sb060.Body.DataFB601 != null && sb060.Body.DataFB601.DataRows != null)
				foreach (Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row fbrow in sb060.Body.DataFB601.DataRows)
				{
					// Rows without an invoice number are skipped on load, so the next Save leaves
					// them out.
					if (fbrow.FPHM == null || fbrow.FPHM == "")
					{
						continue;
					}
					// LB "0" marks a normal row shown in the grid, and LB "1" marks a remark row
					// kept in the second table. Rows with any other LB are not loaded, so the next
					// Save drops them.
					if (fbrow.LB == "0")
					{
						DataRow row = dataTablezydjmx.NewRow();
						row["MXXH"] = fbrow.MXXH;
						row["FPHM"] = fbrow.FPHM;
						// An empty date loads as DBNull. Otherwise it must be yyyyMMdd; Save
						// writes the same format back.
						if (fbrow.KPRQ == string.Empty)
							row["KPRQ"] = DBNull.Value;
						else
							row["KPRQ"] = DateTime.ParseExact(fbrow.KPRQ, "yyyyMMdd", null);
						row["SL"] = StaticLib.ToDecimal(fbrow.SL);
						row["DJ"] = StaticLib.ToDecimal(fbrow.DJ);
						row["DESL"] = StaticLib.ToDecimal(fbrow.DESL);
						row["LB"] = fbrow.LB;
						dataTablezydjmx.Rows.Add(row);
					}
					else if (fbrow.LB == "1")
					{
						// Remark rows reuse the shared fields. DJ holds the tax-paid price and
						// DESL holds the tax amount, and Save writes them back the same way.
						DataRow row = dataTableZyDjMx2.NewRow();
						row["MXXH2"] = fbrow.MXXH;
						row["FPHM2"] = fbrow.FPHM;
						if (fbrow.KPRQ == string.Empty)
							row["KPRQ2"] = DBNull.Value;
						else
							row["KPRQ2"] = DateTime.ParseExact(fbrow.KPRQ, "yyyyMMdd", null);
						row["SL2"] = StaticLib.ToDecimal(fbrow.SL);
						row["WSJG"] = StaticLib.ToDecimal(fbrow.DJ);
						row["SKJE"] = StaticLib.ToDecimal(fbrow.DESL);
						row["LB2"] = fbrow.LB;
						dataTableZyDjMx2.Rows.Add(row);
					}
				}

			// Loading is not an edit, so the flag starts out clear.
			this.Modified = false;
		}
		//数据修改时用
		private bool isModified = false;
		/// <summary>
		/// Set true by cell edits, import and delete, and cleared by load, control load and save.
		/// </summary>
		public bool Modified
		{
			get { return isModified; }
			set { isModified = value; }
		}



		/// <summary>
		/// Normally runs after LoadZenmetorData. It fills the header from the taxpayer data, and
		/// outside the edited folder it locks the grid.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			SetDisabledMode(NsrEnvironment.CurFolder != FolderType.Edited);
			this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
			this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
			// SSQS and SSQZ come from the base class and are shown as Chinese year, month and day
			// text.
			this.labelSSRQ.Text = "自 " + SSQS.ToString("yyyy年MM月dd日") + " 至 " + SSQZ.ToString("yyyy年MM月dd日");
			if (NsrEnvironment.CurFolder == FolderType.Edited)
				this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			else
				this.labelTBRQ.Text = DateTime.ParseExact(sb060.Head.SBRQ.Substring(0, 8),
					"yyyyMMdd", null).ToString("yyyy 年 M 月 d 日");
			// Loaded rows are marked unchanged so they are not counted as user edits.
			this.dataSet1.AcceptChanges();
			this.Modified = false;

			// From this point on, grid edits raise the change event.
			this.ZenmetorControlLoaded = true;//控件加载完成
		}

		/// <summary>
		/// Sender must be the declaration to fill, with its Body already set. Its previous
		/// DataFB601 block is replaced, not merged.
		/// </summary>
		public override void Save(Object sender)
		{
			// Commits a cell that is still being edited, so its value is included in the saved
			// rows.
			ColumnView view = gridView1;
			view.CloseEditor();
			view.UpdateCurrentRow();
			Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration kcjeDataClass = sender as Qyd.Data.Zenmetor07.SB060.BeerWineDeclaration;
			ArrayList ArrayFB601Row = new ArrayList();
			int index = 1;
			for (int i = 0; i < dataTablezydjmx.Rows.Count; i++)
			{
				DataRow fbrow = dataTablezydjmx.Rows[i];

				//序号，号码，开票日期，数量，单价，定额税率，类别（新增一列类别，0：正常行，1：备注行）
				Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row row
					= new Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row();
				// Saved rows are renumbered. Normal rows come first, then remark rows continue the
				// same count. For example, 3 normal and 2 remark rows get 1–3 and 4–5, whatever
				// numbers they showed on screen.
				row.MXXH = index.ToString();
				row.FPHM = fbrow["FPHM"].ToString();
				row.KPRQ = fbrow["KPRQ"] == DBNull.Value ? string.Empty : ((DateTime)fbrow["KPRQ"]).ToString("yyyyMMdd");
				row.SL = ResultForSave(fbrow["SL"].ToString());
				row.DJ = ResultForSave(fbrow["DJ"].ToString());
				row.DESL = ResultForSave(fbrow["DESL"].ToString());
				// Normal rows entered in the grid get "0" from the cell-change handler, so this is
				// "0" for every row in this table.
				row.LB = fbrow["LB"].ToString();
				ArrayFB601Row.Add(row);
				index++;
			}
			foreach (DataRow fbrow in dataTableZyDjMx2.Rows)
			{
				//序号，号码，开票日期，数量，单价，定额税率，类别（新增一列类别，0：正常行，1：备注行）
				Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row row
					= new Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row();
				row.MXXH = index.ToString();
				row.FPHM = fbrow["FPHM2"].ToString();
				row.KPRQ = fbrow["KPRQ2"] == DBNull.Value ? string.Empty : ((DateTime)fbrow["KPRQ2"]).ToString("yyyyMMdd");
				row.SL = ResultForSave(fbrow["SL2"].ToString());
				row.DJ = ResultForSave(fbrow["WSJG"].ToString());
				row.DESL = ResultForSave(fbrow["SKJE"].ToString());
				row.LB = fbrow["LB2"].ToString();
				ArrayFB601Row.Add(row);
				index++;
			}
			// A fresh block replaces the old one, so saved rows come only from the two tables.
			kcjeDataClass.Body.DataFB601 = new Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601();
			kcjeDataClass.Body.DataFB601.DataHead = new Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataHead();
			// The form code written here is the same key used to find this form's electronic
			// signature.
			kcjeDataClass.Body.DataFB601.DataHead.FBDM = "FB061";
			kcjeDataClass.Body.DataFB601.DataHead.NSRMC = NsrEnvironment.Nsrmc;
			kcjeDataClass.Body.DataFB601.DataHead.SKSSQ = "";
			// The filing date written is the current date at save time, not the date shown in the
			// header.
			kcjeDataClass.Body.DataFB601.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// The array is sized to the collected rows. It is empty when both tables are empty.
			kcjeDataClass.Body.DataFB601.DataRows = new Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB601DataRowsFB601Row[ArrayFB601Row.Count];
			ArrayFB601Row.CopyTo(kcjeDataClass.Body.DataFB601.DataRows);

			this.Modified = false;
		}
		/// <summary>
		/// 导入Excel数据
		/// </summary>
		/// <param name="fileName"></param>
		public void ImportExcel(String fileName)
		{
			#region "读取文件并放入DataTable"
			// Collects one DictionaryEntry per rejected row, pairing the source row with its
			// message, for FormImportResult.
			ArrayList errJCMX = new ArrayList();

			// Import replaces all existing rows. If reading the file fails, both tables are left
			// empty.
			dataTablezydjmx.Rows.Clear();
			dataTableZyDjMx2.Rows.Clear();
			// Jet 4.0 with "Excel 8.0" reads .xls workbooks. IMEX=1 makes mixed-type columns read
			// as text. HDR is left at its default, so the first sheet row is taken as column
			// headers and is not imported.
			string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";"
				+ ";Extended Properties=\"Excel 8.0;IMEX=1\";Persist Security Info=False;";

			OleDbConnection conn = new OleDbConnection(strConn);
			// Open runs before the try block. If it fails, the exception leaves this method before
			// the finally block, so Modified is not set.
			conn.Open();
			DataSet ds = new DataSet();
			try
			{
				DataTable sheetNames = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
				// Only the first sheet returned by the OLE DB schema is read.
				string First_sheetName = sheetNames.Rows[0]["TABLE_NAME"] as string;

				OleDbDataAdapter _myCommand = new OleDbDataAdapter();
				// A "]" in the sheet name is doubled so the name stays valid inside the brackets.
				_myCommand.SelectCommand = new OleDbCommand("SELECT * FROM [" + (First_sheetName ?? string.Empty).Replace("]", "]]") + "]", conn);
				// The sheet rows land in a local table named JCMX, separate from the control's own
				// DataSet.
				_myCommand.Fill(ds, "JCMX");

				#endregion
				// Width in digits of the sheet's row count, used to right-align row numbers in
				// error messages. For example, 120 rows gives (int)2.08 + 1 = 3, so "7" is shown
				// as "  7".
				int length = (int)Math.Log10(ds.Tables["JCMX"].Rows.Count) + 1;
				//行表
				for (int i = 0; i < ds.Tables["JCMX"].Rows.Count; i++)
				{
					//如果全行无内容,则跳过该行
					bool isBlankRow = true;
					// A row counts as blank only if every cell is DBNull. Blank rows are skipped
					// without any error.
					foreach (object obj in ds.Tables["JCMX"].Rows[i].ItemArray)
						if (obj != DBNull.Value)
						{
							isBlankRow = false;
							break;
						}
					if (isBlankRow)
						continue;

					string errorMsg = string.Empty;
					// The sheet's own number is used only to label error messages. Imported rows
					// are numbered separately.
					string XH = ds.Tables["JCMX"].Rows[i][0] == DBNull.Value ? string.Empty : ds.Tables["JCMX"].Rows[i][0].ToString();
					if (XH.Length < length) XH = new string(' ', length - XH.Length) + XH;
					// Columns are read by position: 0 number, 1 category, 2 invoice number, 3
					// date, 4 quantity, 5 price, 6 rate or tax amount.
					object LB = ds.Tables["JCMX"].Rows[i][1];
					string FPHM = ds.Tables["JCMX"].Rows[i][2] == DBNull.Value ? string.Empty : ds.Tables["JCMX"].Rows[i][2].ToString();

					object KPRQ = ds.Tables["JCMX"].Rows[i][3];
					object SL = ds.Tables["JCMX"].Rows[i][4];
					object DJ = ds.Tables["JCMX"].Rows[i][5];
					object DESL = ds.Tables["JCMX"].Rows[i][6];
					// Only the first failing check in this chain is reported. The numeric checks
					// below run only when no earlier error was found.
					if (LB.ToString() != "0" && LB.ToString() != "1") errorMsg += "无效类别代码";
					else if (!(KPRQ is DateTime)) errorMsg += "开票日期应为日期型";
					else if ((DateTime)KPRQ > NsrEnvironment.CurDate) errorMsg += "开票日期不能大于填报日期";
					else if (FPHM.Length > 200) errorMsg += "号码长度最大为200位";
					if (errorMsg == string.Empty)
					{
						// DBNull turns into "", which decimal.Parse rejects, so an empty quantity,
						// price or rate cell is an error.
						try { decimal.Parse(SL.ToString()); }
						catch { errorMsg += "数量应为数值型"; }
					}
					if (errorMsg == string.Empty)
					{
						try { decimal.Parse(DJ.ToString()); }
						catch { errorMsg += "单价/完税价格应为数值型"; }
					}
					if (errorMsg == string.Empty)
					{
						try { decimal.Parse(DESL.ToString()); }
						catch { errorMsg += "定额税率（元/吨）/税款金额 应为数值型"; }
					}
					// The tax-rate check compares text, not numbers. A normal row passes only if
					// the cell reads exactly "220" or "250", matching the two choices in the
					// grid's tax-rate drop-down. This check runs even when an earlier check has
					// already failed, so both messages can appear together.
					if (LB.ToString() == "0" && DESL.ToString() != "220" && DESL.ToString() != "250")
						errorMsg += "无效的定额税率";

					//无误的数据进入DataTable
					if (errorMsg == string.Empty)
					{
						//序号，号码，开票日期，数量，单价，定额税率，类别（0：正常行，1：备注行）
						if (LB.ToString() == "0")
						{
							DataRow dataRow_DJMX = dataTablezydjmx.NewRow();
							// The number is the combined count of both tables plus one, so
							// imported rows are numbered 1, 2, 3… in sheet order, whichever table
							// they land in.
							dataRow_DJMX["MXXH"] = dataTablezydjmx.Rows.Count + dataTableZyDjMx2.Rows.Count + 1;
							dataRow_DJMX["FPHM"] = FPHM;
							dataRow_DJMX["KPRQ"] = KPRQ;
							// The raw sheet values are stored as they are. The DataRow converts
							// them to the column types (DateTime, decimal) when they are assigned.
							dataRow_DJMX["SL"] = SL;
							dataRow_DJMX["DJ"] = DJ;
							dataRow_DJMX["DESL"] = DESL;
							dataRow_DJMX["LB"] = LB;
							dataTablezydjmx.Rows.Add(dataRow_DJMX);
						}
						else if (LB.ToString() == "1")
						{
							DataRow dataRow_DJMX = dataTableZyDjMx2.NewRow();
							dataRow_DJMX["MXXH2"] = dataTablezydjmx.Rows.Count + dataTableZyDjMx2.Rows.Count + 1;
							dataRow_DJMX["FPHM2"] = FPHM;
							dataRow_DJMX["KPRQ2"] = KPRQ;
							dataRow_DJMX["SL2"] = SL;
							dataRow_DJMX["WSJG"] = DJ;
							dataRow_DJMX["SKJE"] = DESL;
							dataRow_DJMX["LB2"] = LB;
							dataTableZyDjMx2.Rows.Add(dataRow_DJMX);
						}
					}
					//有误的数据无法继续处理
					else
					{
						// A rejected row is reported and left out. Rows that passed stay imported,
						// so an import can be partly applied.
						errJCMX.Add(new DictionaryEntry(ds.Tables["JCMX"].Rows[i], ("序号：" + XH + " 错误原因：" + errorMsg)));
					}
				}
			}
			finally
			{
				conn.Close();
				// The data is marked modified even when reading the file throws.
				Modified = true;
			}


			//读取指定数据到Panel

			LoadZenmetorControl();
			//导入结果反馈
			if (errJCMX.Count == 0)
				if (dataTablezydjmx.Rows.Count > 0 || dataTableZyDjMx2.Rows.Count > 0)
					MessageBox.Show(this, "导入成功！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
			{
				FormImportResult form = new FormImportResult();
				form.ErrorList = errJCMX;
				form.ShowDialog(this);
			}
			Modified = true;
		}

		private void gridView1_GroupLevelStyle(object sender, GroupLevelStyleEventArgs e)
		{

		}
		/// <summary>
		/// 打印预览
		/// </summary>
		public void PrintPreView()
		{


			#region "配置打印控件"
			PrintingSystem ps = new PrintingSystem();
			string dataDir = NsrEnvironment.AccountDirectory;
			// Page settings are looked up by this control's type name under the account directory.
			AppForms.FormZenmetorPageSetup pageSetup = new AppForms.FormZenmetorPageSetup(this.GetType().Name, dataDir);
			pageSetup.ZenmetorPageSetup(ref ps);
			if (!pageSetup.ExistConfig)
			{
				// These defaults apply only when no saved page setup exists for this screen.
				ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
				ps.PageSettings.Landscape = true;//横
			}

			#endregion

			// The header panel prints above the grid and the signature panel below it. Only grid
			// rows print, so remark rows do not.
			Bravotix.Qyd.Print.GridReportLink report = new Bravotix.Qyd.Print.GridReportLink(ps, gridControl1);
			report.UserControlSBXM = this;
			report.HeadContainer = panelHeader;
			report.FootContainer = panelFoot;
			report.PrintPreview(this);
		}

		/// <summary>
		/// 打印
		/// </summary>
		public void Print()
		{
			#region "配置打印控件"
			// Same setup as PrintPreView, but the report goes straight to the printer.
			PrintingSystem ps = new PrintingSystem();
			string dataDir = NsrEnvironment.AccountDirectory;
			AppForms.FormZenmetorPageSetup pageSetup = new AppForms.FormZenmetorPageSetup(this.GetType().Name, dataDir);
			pageSetup.ZenmetorPageSetup(ref ps);
			if (!pageSetup.ExistConfig)
			{
				ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
				ps.PageSettings.Landscape = true;//横
			}

			#endregion

			Bravotix.Qyd.Print.GridReportLink report = new Bravotix.Qyd.Print.GridReportLink(ps, gridControl1);
			report.UserControlSBXM = this;
			report.HeadContainer = panelHeader;
			report.FootContainer = panelFoot;
			report.Print();
		}

		private void UserControlZyDjMx_Load(object sender, EventArgs e)
		{
			this.gridView1_FocusedRowChanged(null, null);

			gridControl1.Focus();
			// Marks the rows present at first display as unchanged.
			dataSet1.AcceptChanges();
		}

		private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{

			// Attached to CellValueChanged, so it runs after the new value has been stored in the
			// row.
			DataRow row = gridView1.GetDataRow(e.RowHandle);
			// A row entered through the new-item row has no number yet. It takes the next combined
			// number and is always a normal row.
			if (row["MXXH"] == null || row["MXXH"].ToString() == "")
			{
				// Numbers the new row from the combined row count. Save renumbers all rows anyway,
				// so this number only matters on screen.
				row["MXXH"] = this.getXH();
				row["LB"] = "0";
			}
			// Cuts the invoice number to the same 200-character limit that Excel import enforces.
			if (e.Column.FieldName == "FPHM" && e.Value.ToString().Length > 200)
				gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 200));
			// An invoice date later than the filing date is refused and replaced with the filing
			// date.
			if (e.Column.FieldName == "KPRQ" && e.Value is DateTime && (DateTime)e.Value > NsrEnvironment.CurDate)
			{
				MessageBox.Show("开票日期有误,请确认后再填！");
				// The replacement date raises this handler again, and it is not later than the
				// filing date, so the message is not shown twice.
				gridView1.SetRowCellValue(e.RowHandle, e.Column, NsrEnvironment.CurDate);
			}
			// Set for every change, including the repeat calls caused by SetRowCellValue.
			Modified = true;
			// Change notifications are raised only after loading has finished, so filling the grid
			// during load does not mark the return as changed.
			if (this.ZenmetorControlLoaded)
				this.TrigZenmetorChangedEvent();
		}



		private int getXH()
		{
			// For example, 4 normal rows and 1 remark row give 4 + 1 + 1 = 6.
			return dataTablezydjmx.Rows.Count + dataTableZyDjMx2.Rows.Count + 1;
		}
		//输入控件->dataRow中允许存储的数据时-存储前进行格式化处理
		private string ResultForSave(string str_num)
		{
			// Nonzero values are saved with two decimals, for example 12.5 becomes "12.50" and 0.5
			// becomes "0.50". Zero, and anything StaticLib.ToDecimal maps to zero, is saved as
			// "0".
			decimal decVar = StaticLib.ToDecimal(str_num);
			// The format rounds to two places, so 3.456 is saved as "3.46" and 1234.5 as
			// "1234.50", with no thousands separator.
			if (decVar != 0)
				return decVar.ToString("###0.#0");
			else
				return "0";

		}
		/// <summary>
		/// 控制本页面输入控件的编辑或禁用状态
		/// </summary>
		/// <param name="disable">控制为否允许编辑的状态</param>
		public void SetDisabledMode(bool disable)
		{
			//禁用允许输入的页面组件
			if (disable)
			{
				// Only direct children are checked, so label36 and the grid match here. The header
				// and footer are Panels, so their labels are not disabled, and the signature
				// labels keep their state.
				foreach (Control ctl in panelContent.Controls)
					if (ctl is GridControl || ctl is Label || ctl is LinkLabel)
					{
						ctl.Enabled = !disable;
						ctl.ForeColor = SbxmBase.InActiveTextBoxBackColor;
					}
				// Value labels in the header stay black when disabled so the company details
				// remain readable.
				foreach (Control ctl in panelHeader.Controls)
					if (ctl is Label)
						if (ctl.Name == "labelNSRMC" || ctl.Name == "labelNSRSBH" || ctl.Name == "labelSSRQ" || ctl.Name == "labelTBRQ")
							(ctl as Label).ForeColor = System.Drawing.Color.Black;
			}
			else//允许所有输入
			{
				foreach (Control ctl in panelContent.Controls)
					if (ctl is GridControl || ctl is Label || ctl is LinkLabel)
						ctl.Enabled = !disable;
				// Only the colour of the four header value labels is restored. The other header
				// labels are not changed.
				foreach (Control ctl in panelHeader.Controls)
					if (ctl is Label)
						if (ctl.Name == "labelNSRMC" || ctl.Name == "labelNSRSBH" || ctl.Name == "labelSSRQ" || ctl.Name == "labelTBRQ")
							(ctl as Label).ForeColor = SbxmBase.TitleForColor;

			}

		}
		/// <summary>
		/// 删除行
		/// </summary>
		public void Delete()
		{
			//表格控件
			DevExpress.XtraGrid.Views.Grid.GridView view = gridView1;
			//提示是否要删除，如果是NO退出方法
			if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			//检索所有选择的行
			int[] rowHandles = view.GetSelectedRows();

			//选择的行大于零
			if (rowHandles != null && rowHandles.Length > 0)
			{
				try
				{
					gridView1.BeginUpdate();
					//是否是组，不允许组的删除
					if (!view.IsGroupRow(rowHandles[0]))
					{
						// Rows are deleted from the highest handle down so the handles still to be
						// deleted keep pointing at the same rows.
						Array.Sort(rowHandles);
						for (int i = rowHandles.Length - 1; i >= 0; i--)
						{
							view.DeleteRow(rowHandles[i]);
						}
					}
				}
				finally
				{
					this.Modified = true;
					//在删除行后
					gridView1.EndUpdate();
					// Accepts the deletions so they are not left as pending changes in the
					// DataSet.
					this.dataSet1.AcceptChanges();
				}
			}
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{

		}

		/// <summary>
		/// 判断商品编码是否属于"酒类商品"
		/// </summary>
		/// <returns></returns>
		bool isJiulXfp(string szpm)
		{
			// Only these product codes are offered as tax items.
			switch (szpm)
			{
				case "0203":
				case "0205":
				case "0206":
				case "0207":
				case "0208":
				case "0209":
				case "0210":
				case "0212":
				case "0211":
					return true;
			}
			return false;
		}
	}
}
