/*
 * A DevExpress grid user control that lets the user view, edit, import, print and save a list of
 * sales detail rows (barcode, brand spec, category, type, price, quantity, amount, remark) held in
 * the DataTable dataTableXSMX. Rows come in from the attached XfsjyxfpSB in LoadZenmetorData, from
 * an XML file in ImportXML, or from the first sheet of an Excel workbook in ImportExcel; Save
 * copies them back out into a fresh detail block on the object passed as sender. Every path that
 * changes rows calls CalculateSum, which totals quantity and amount and hands them to the shared
 * UserControlSB068 instance. Edits set Modified, whose setter hides the signature area, and the
 * DataChanged event is raised after deletes and imports. Grid events recompute the amount as
 * quantity × price × 50 and block rows with missing fields.
 */
namespace Bravotix.Qyd.Sbxm07.SB068 {

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Mask;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraPrinting;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07.SB068;
	using Bravotix.Qyd.Print;
	using Bravotix.Qyd.Util;
	/// <summary>
	/// Extends UserControlSBXMBase and overrides its title, load, save and signature members. The
	/// grid, tables and header/footer panels are all built in InitializeComponent.
	/// </summary>
	public class UserControlYlysxfpYFXSMXB : UserControlSBXMBase {
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		/// <summary>
		/// Backing table for the grid: gridControl1 binds to dataSet1 with DataMember "TableXSMX".
		/// XSSL, XSE and XSJG are typed decimal; every other column keeps the default string type,
		/// so codes and text are stored as entered.
		/// </summary>
		private System.Data.DataTable dataTableXSMX;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn12;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
		private System.Data.DataTable dataTableZSPM;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYTBZSPTM;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		public DevExpress.XtraGrid.Columns.GridColumn gridColumnJYPHGG;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSJG;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSE;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZ;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXH;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTablePZLB;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label labelSSRQ;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label labelNSRNM;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Panel panelFoot;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPMDM;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSSL;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYLB;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYLX;
		private DataColumn dataColumn3;
		private DataColumn dataColumn10;
		private RepositoryItemComboBox repositoryItemComboBox1;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		/// <summary>
		/// Source for the category column's lookup editor: the grid cell stores the DM code and the
		/// drop-down shows MC. Its rows are added in the constructor.
		/// </summary>
		private DataTable dataTableJYLB;
		private DataColumn dataColumn5;
		private DataColumn dataColumn9;
		/// <summary>
		/// Source for the type column's lookup editor, built the same way as dataTableJYLB with
		/// five code/caption pairs.
		/// </summary>
		private DataTable dataTableJYLX;
		private DataColumn dataColumn11;
		private DataColumn dataColumn20;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing field for Instance; set on first access and then reused for the life of the
		/// process.
		/// </summary>
		private static UserControlYlysxfpYFXSMXB instance = null;
		/// <summary>
		/// Read and written only through Modified, whose getter and setter add side effects.
		/// </summary>
		private bool isModified = false;
		public UserControlYlysxfpYFXSMXB() {
			InitializeComponent();
			// The handlers are attached after InitializeComponent because gridView1 exists only
			// once that method has run.
			gridView1.CellValueChanged += new CellValueChangedEventHandler(gridView1_CellValueChanged);
			gridView1.ValidateRow += new ValidateRowEventHandler(gridView1_ValidateRow);
			gridView1.InvalidRowException += new InvalidRowExceptionEventHandler(gridView1_InvalidRowException);

			// Lookup rows are added here, after InitializeComponent has created the DM and MC
			// columns. The two-digit codes are what the grid stores in JYLB and JYLX and what Save
			// writes out.
			dataTableJYLB.Rows.Add(new object[] { "01", "国产卷烟" });
			dataTableJYLB.Rows.Add(new object[] { "02", "进口卷烟" });
			dataTableJYLB.Rows.Add(new object[] { "03", "罚没卷烟" });
			dataTableJYLB.Rows.Add(new object[] { "04", "其他" });
			dataTableJYLX.Rows.Add(new object[] { "01", "一类卷烟" });
			dataTableJYLX.Rows.Add(new object[] { "02", "二类卷烟" });
			dataTableJYLX.Rows.Add(new object[] { "03", "三类卷烟" });
			dataTableJYLX.Rows.Add(new object[] { "04", "四类卷烟" });
			dataTableJYLX.Rows.Add(new object[] { "05", "五类卷烟" });
		}
		#region Dispose
		/// <summary>
		/// Disposes the container when called from Dispose(), then lets the base class release its
		/// own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region 单例
		/// <summary>
		/// There is one shared instance. It is created lazily and the check is not locked, so it
		/// must be used from the UI thread only.
		/// </summary>
		public static UserControlYlysxfpYFXSMXB Instance {
			// The first read constructs the control, which runs InitializeComponent and fills both
			// lookup tables.
			get {
				if (instance == null)
					instance = new UserControlYlysxfpYFXSMXB();
				return instance;
			}
		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataTableXSMX = new System.Data.DataTable();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnJYTBZSPTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnJYPHGG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnJYLB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dataTableJYLB = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.gridColumnJYLX = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dataTableJYLX = new System.Data.DataTable();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.gridColumnXSJG = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnXSSL = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnXSE = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnXH = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTablePZLB = new System.Data.DataTable();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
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
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.gridColumnPMDM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJYLB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJYLX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(848, 518);
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "XSSL";
			this.dataColumn4.ColumnName = "XSSL";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "BZ";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "SL";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "JYPHGG";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "JYTBZSPTM";
			// 
			// dataTableXSMX
			// 
			this.dataTableXSMX.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn18,
																				 this.dataColumn1,
																				 this.dataColumn2,
																				 this.dataColumn4,
																				 this.dataColumn6,
																				 this.dataColumn7,
																				 this.dataColumn8,
																				 this.dataColumn3,
																				 this.dataColumn10});
			this.dataTableXSMX.TableName = "TableXSMX";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "XH";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "XSE";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "XSJG";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "JYLB";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "JYLX";
			// 
			// dataColumn12
			// 
			this.dataColumn12.AllowDBNull = false;
			this.dataColumn12.ColumnName = "ZSPMDM";
			// 
			// repositoryItemTextEdit8
			// 
			this.repositoryItemTextEdit8.AutoHeight = false;
			this.repositoryItemTextEdit8.MaxLength = 50;
			this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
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
			// gridView1
			// 
			this.gridView1.ColumnPanelRowHeight = 40;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnJYTBZSPTM,
																							 this.gridColumnJYPHGG,
																							 this.gridColumnJYLB,
																							 this.gridColumnJYLX,
																							 this.gridColumnXSJG,
																							 this.gridColumnXSSL,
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
			// 
			// gridColumnJYTBZSPTM
			// 
			this.gridColumnJYTBZSPTM.Caption = "卷烟条包装商品条码";
			this.gridColumnJYTBZSPTM.ColumnEdit = this.repositoryItemTextEdit6;
			this.gridColumnJYTBZSPTM.FieldName = "JYTBZSPTM";
			this.gridColumnJYTBZSPTM.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYTBZSPTM.Name = "gridColumnJYTBZSPTM";
			this.gridColumnJYTBZSPTM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(462));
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
			this.repositoryItemTextEdit6.MaxLength = 13;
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
			this.gridColumnJYPHGG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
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
			// gridColumnJYLB
			// 
			this.gridColumnJYLB.Caption = "卷烟类别";
			this.gridColumnJYLB.ColumnEdit = this.repositoryItemLookUpEdit4;
			this.gridColumnJYLB.FieldName = "JYLB";
			this.gridColumnJYLB.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYLB.Name = "gridColumnJYLB";
			this.gridColumnJYLB.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(410));
			this.gridColumnJYLB.StyleName = "ColumnStyle";
			this.gridColumnJYLB.VisibleIndex = 2;
			this.gridColumnJYLB.Width = 90;
			// 
			// repositoryItemLookUpEdit4
			// 
			this.repositoryItemLookUpEdit4.AutoHeight = false;
			this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MC", "MC", 26, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit4.DataSource = this.dataTableJYLB;
			this.repositoryItemLookUpEdit4.DisplayMember = "MC";
			this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
			this.repositoryItemLookUpEdit4.NullString = "";
			this.repositoryItemLookUpEdit4.ShowHeader = false;
			this.repositoryItemLookUpEdit4.ValueMember = "DM";
			// 
			// dataTableJYLB
			// 
			this.dataTableJYLB.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn5,
																				 this.dataColumn9});
			this.dataTableJYLB.TableName = "TableJYLB";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "DM";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "MC";
			// 
			// gridColumnJYLX
			// 
			this.gridColumnJYLX.Caption = "卷烟类型";
			this.gridColumnJYLX.ColumnEdit = this.repositoryItemLookUpEdit3;
			this.gridColumnJYLX.FieldName = "JYLX";
			this.gridColumnJYLX.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnJYLX.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumnJYLX.Name = "gridColumnJYLX";
			this.gridColumnJYLX.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnJYLX.StyleName = "ColumnStyle";
			this.gridColumnJYLX.SummaryItem.DisplayFormat = "————";
			this.gridColumnJYLX.SummaryItem.FieldName = "JSJG";
			this.gridColumnJYLX.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnJYLX.VisibleIndex = 3;
			this.gridColumnJYLX.Width = 90;
			// 
			// repositoryItemLookUpEdit3
			// 
			this.repositoryItemLookUpEdit3.AutoHeight = false;
			this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MC", "MC", 26, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit3.DataSource = this.dataTableJYLX;
			this.repositoryItemLookUpEdit3.DisplayMember = "MC";
			this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
			this.repositoryItemLookUpEdit3.NullString = "";
			this.repositoryItemLookUpEdit3.ShowHeader = false;
			this.repositoryItemLookUpEdit3.ValueMember = "DM";
			// 
			// dataTableJYLX
			// 
			this.dataTableJYLX.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn11,
																				 this.dataColumn20});
			this.dataTableJYLX.TableName = "TableJYLX";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "DM";
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "MC";
			// 
			// gridColumnXSJG
			// 
			this.gridColumnXSJG.Caption = "  销售价格    元/条(200支)";
			this.gridColumnXSJG.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSJG.FieldName = "XSJG";
			this.gridColumnXSJG.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSJG.Name = "gridColumnXSJG";
			this.gridColumnXSJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
			this.gridColumnXSJG.StyleName = "ColumnStyle1";
			this.gridColumnXSJG.VisibleIndex = 4;
			this.gridColumnXSJG.Width = 90;
			// 
			// gridColumnXSSL
			// 
			this.gridColumnXSSL.Caption = " 销售数量 (万支)";
			this.gridColumnXSSL.ColumnEdit = this.repositoryItemTextEdit3;
			this.gridColumnXSSL.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSSL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSSL.FieldName = "XSSL";
			this.gridColumnXSSL.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSSL.Name = "gridColumnXSSL";
			this.gridColumnXSSL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.gridColumnXSSL.StyleName = "ColumnStyle1";
			this.gridColumnXSSL.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnXSSL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnXSSL.VisibleIndex = 5;
			this.gridColumnXSSL.Width = 80;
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
			// gridColumnXSE
			// 
			this.gridColumnXSE.Caption = "销售额(元)";
			this.gridColumnXSE.ColumnEdit = this.repositoryItemTextEdit7;
			this.gridColumnXSE.DisplayFormat.FormatString = "#,##0.#0";
			this.gridColumnXSE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnXSE.FieldName = "XSE";
			this.gridColumnXSE.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnXSE.Name = "gridColumnXSE";
			this.gridColumnXSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(168));
			this.gridColumnXSE.StyleName = "ColumnStyle1";
			this.gridColumnXSE.SummaryItem.DisplayFormat = "{0:n2}";
			this.gridColumnXSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.gridColumnXSE.VisibleIndex = 6;
			this.gridColumnXSE.Width = 101;
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.EditFormat.FormatString = "###0.#0";
			this.repositoryItemTextEdit7.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// gridColumnBZ
			// 
			this.gridColumnBZ.Caption = "备注";
			this.gridColumnBZ.ColumnEdit = this.repositoryItemTextEdit8;
			this.gridColumnBZ.FieldName = "BZ";
			this.gridColumnBZ.HeaderStyleName = "ColumnHeaderStyle";
			this.gridColumnBZ.Name = "gridColumnBZ";
			this.gridColumnBZ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
			this.gridColumnBZ.StyleName = "ColumnStyle";
			this.gridColumnBZ.SummaryItem.DisplayFormat = "————";
			this.gridColumnBZ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.gridColumnBZ.VisibleIndex = 7;
			this.gridColumnBZ.Width = 139;
			// 
			// gridColumnXH
			// 
			this.gridColumnXH.Caption = "gridColumn4";
			this.gridColumnXH.FieldName = "XH";
			this.gridColumnXH.Name = "gridColumnXH";
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemComboBox1.Items.AddRange(new object[] {
																		 "国产卷烟",
																		 "进口卷烟",
																		 "罚没卷烟",
																		 "其他"});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
			// gridControl1
			// 
			this.gridControl1.DataMember = "TableXSMX";
			this.gridControl1.DataSource = this.dataSet1;
			// 
			// 
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(16, 136);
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
																												  this.repositoryItemTextEdit8,
																												  this.repositoryItemComboBox1,
																												  this.repositoryItemLookUpEdit3,
																												  this.repositoryItemLookUpEdit4});
			this.gridControl1.Size = new System.Drawing.Size(816, 328);
			this.gridControl1.Styles.AddReplace("ColumnStyle", new DevExpress.Utils.ViewStyleEx("ColumnStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnStyle1", new DevExpress.Utils.ViewStyleEx("ColumnStyle1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 7;
			this.gridControl1.Text = "gridControl1";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTableXSMX,
																		  this.dataTableZSPM,
																		  this.dataTablePZLB,
																		  this.dataTableJYLB,
																		  this.dataTableJYLX});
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
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月00日";
			this.repositoryItemDateEdit1.MaskData.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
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
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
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
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZLB")});
			this.repositoryItemLookUpEdit2.DataSource = this.dataTablePZLB;
			this.repositoryItemLookUpEdit2.DisplayMember = "PZLB";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullString = "";
			this.repositoryItemLookUpEdit2.ValueMember = "PZLBDM";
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
			this.panelHeader.Location = new System.Drawing.Point(24, 8);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(816, 128);
			this.panelHeader.TabIndex = 8;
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
			this.labelTitle.Text = "卷烟批发企业月份销售明细清单";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelCASignContent);
			this.panelFoot.Controls.Add(this.labelCASignTitle);
			this.panelFoot.Location = new System.Drawing.Point(24, 472);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(816, 48);
			this.panelFoot.TabIndex = 6;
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
			// UserControlYlysxfpYFXSMXB
			// 
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.panelFoot);
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlYlysxfpYFXSMXB";
			this.Size = new System.Drawing.Size(872, 544);
			this.Controls.SetChildIndex(this.panelContent, 0);
			this.Controls.SetChildIndex(this.panelFoot, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJYLB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJYLX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 内部属性
		/// <summary>
		/// Delete, ImportXML and ImportExcel set this to true, while Save sets it to false. Setting
		/// false leaves the signature area as it is.
		/// </summary>
		public bool Modified {
			get {
				// Moving focus to a label ends any open grid edit, so a value still being typed
				// counts as a change.
				this.label29.Focus();//此处强制结束编辑状态
				return this.isModified;
			}
			set {
				this.isModified = value;
				// Any change hides the signature, because the signature no longer matches the
				// edited data.
				if(value == true) {
					this.HideCA();
					this.DisableCALabel();
				}

			}
		}
		#endregion

		#region 保存报表实例
		/// <summary>
		/// LoadZenmetorControl passes true whenever the current folder is not snbbsj, so outside
		/// that folder the grid cannot be edited.
		/// </summary>
		public void SetDisabledMode(bool disable) {
			if(disable) {
				foreach(Control ctl in panelContent.Controls) {
					// When disabled, the grid and labels are greyed out, while the four header
					// value labels stay black so they remain readable in print.
					if(ctl is DevExpress.XtraGrid.GridControl || ctl is Label || ctl is LinkLabel) {
						// Only controls placed directly in panelContent are visited, which here is
						// gridControl1. The disabled colour is applied only in this branch and is
						// not reset when enabling.
						ctl.Enabled = !disable;
						ctl.ForeColor = SbxmBase.InActiveTextBoxBackColor;
					}
				}
				foreach(Control ctl in panelHeader.Controls) {
					if(ctl is System.Windows.Forms.Label) {
						if(ctl.Name == "labelNSRMC" ||
							ctl.Name == "labelNSRSBH" ||
							ctl.Name == "labelSSRQ" ||
							ctl.Name == "labelTBRQ") (ctl as Label).ForeColor = System.Drawing.Color.Black;
					}

				}
			}
			else {
				// Enabling turns the same controls back on and recolours the four header value
				// labels with the base title colour.
				foreach(Control ctl in panelContent.Controls) {
					if(ctl is DevExpress.XtraGrid.GridControl || ctl is Label || ctl is LinkLabel) {
						ctl.Enabled = !disable;
					}
				}
				foreach(Control ctl in panelHeader.Controls) {
					if(ctl is System.Windows.Forms.Label) {
						if(ctl.Name == "labelNSRMC" ||
							ctl.Name == "labelNSRSBH" ||
							ctl.Name == "labelSSRQ" ||
							ctl.Name == "labelTBRQ") (ctl as Label).ForeColor = SbxmBase.TitleForColor;
					}

				}
			}

		}
		/// <summary>
		/// Converts the cell text with StaticLib.ToDecimal and formats it without group separators.
		/// For example 1234.567 is written as "1234.57", because the format rounds to two places.
		/// </summary>
		private string ResultForSave(string str_num) {
			decimal num = StaticLib.ToDecimal(str_num);
			// Non-zero values are written with at least two decimals, for example 12.5 becomes
			// "12.50". Zero is written as "0".
			if(num != 0) return num.ToString("###0.#0");
			return "0";
		}

		#endregion

		#region ISbxm 成员
		#region 标题
		/// <summary>
		/// Fixed caption for this list, the same text as labelTitle.
		/// </summary>
		public override string Title {
			get {
				return "卷烟批发企业月份销售明细清单";
			}
		}
		#endregion
		#region 加载控件
		/// <summary>
		/// The base load runs first and ZenmetorControlLoaded is set last. LoadZenmetorData clears
		/// that flag, so the data must be loaded before the control for the flag to end up true.
		/// </summary>
		public override void LoadZenmetorControl() {
			base.LoadZenmetorControl();
			this.SetDisabledMode(!(NsrEnvironment.CurFolder == FolderType.snbbsj));


			// Taxpayer name and id come from NsrBasicInfor and replace the designer's sample text
			// on each load.
			this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
			this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;

			// The period label is built from the base class dates SSQS and SSQZ, each formatted as
			// year, month and day.
			this.labelSSRQ.Text = SSQS.ToString("yyyy年MM月dd日") + " 至 " + SSQZ.ToString("yyyy年MM月dd日");
			if(NsrEnvironment.CurFolder == FolderType.snbbsj) {
				// In the snbbsj folder the fill date is the current working date. Other folders
				// read it from the stored head, which requires sb068 and its Head to be present.
				this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			}
			else {
				// SBRQ must hold at least 8 characters starting with yyyyMMdd, or Substring or
				// ParseExact throws.
				this.labelTBRQ.Text = DateTime.ParseExact(sb068.Head.SBRQ.Substring(0,8),"yyyyMMdd",null).ToString("yyyy年MM月dd日");
			}
			ZenmetorControlLoaded = true;
		}


		#endregion
		#region read

		/// <summary>
		/// The as-cast returns null when ZenmetorData is missing or of another type, and
		/// LoadZenmetorData checks for that null.
		/// </summary>
		private Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB sb068 {
			get {
				return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB;
			}
		}
		/// <summary>
		/// Rows are cleared first, so if any link from sb068 down to DataRows is null the grid is
		/// left empty and CalculateSum is not called, which leaves the parent totals as they were.
		/// </summary>
		public override void LoadZenmetorData() {
			this.ZenmetorControlLoaded = false;
			dataTableXSMX.Rows.Clear();
			if(this.sb068 != null && this.sb068.Body != null && this.sb068.Body.DataYFSXMX != null && this.sb068.Body.DataYFSXMX.DataRows != null) {
				DataRow row;
				foreach(XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow detail in this.sb068.Body.DataYFSXMX.DataRows) {
					row = dataTableXSMX.NewRow();
					// The stored XH is kept as loaded here; Save numbers rows again from 1.
					row["XH"] = detail.XH;
					row["JYPHGG"] = detail.JYPHGG;
					row["JYTBZSPTM"] = detail.JYTBZSPTM;
					row["JYLB"] = detail.JYLB;
					row["JYLX"] = detail.JYLX;
					row["XSJG"] = detail.XSJG;
					row["XSSL"] = detail.XSSL;
					row["XSE"] = detail.XSE;
					row["BZ"] = detail.BZ;
					dataTableXSMX.Rows.Add(row);
				}
				// Totals are pushed to the parent once, after all rows are in, and not once per
				// row.
				this.CalculateSum();	
			}
		}

		#endregion

		#region save
		/// <summary>
		/// The confirmation defaults to No. Declining returns before anything is touched.
		/// </summary>
		public void Delete() {
			if(MessageBox.Show("是否删除选定行？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes) {

				int[] rowHandles = this.gridView1.GetSelectedRows();
				if (rowHandles != null) {
					try {
						gridView1.BeginUpdate();
						// Deleting from the highest handle down keeps the lower handles pointing
						// at the same rows during the loop.
						Array.Sort(rowHandles);
						for (int i = rowHandles.Length - 1; i >= 0; i--) {
							gridView1.DeleteRow(rowHandles[i]);
						}
					} finally {
						gridView1.EndUpdate();
					}
				}

				// Renumbering, totals, the change event and the Modified flag all follow the
				// deletion, so the parent totals drop the deleted amounts.
				CalculateXH();
				CalculateSum();
				if (DataChanged != null) {
					// Subscribers receive null for both sender and event args, here and in both
					// import methods.
					DataChanged.Invoke(null, null);
				}
				this.Modified = true;
			}
			else {
				return;
			}
		}

		public void PrintPreview(){
			PrintingSystem pt = new PrintingSystem();

			// Page settings are keyed by this control's type name and the account directory, and
			// are applied to the new printing system before the report link is created.
			FormZenmetorPageSetup psetup = new FormZenmetorPageSetup(this.GetType().Name, NsrEnvironment.AccountDirectory);
			psetup.ZenmetorPageSetup(ref pt);

			GridReportLink gridlink = new GridReportLink(pt, gridControl1);

			gridlink.UserControlSBXM = this;
			// The header and footer panels are handed to the link as its head and foot containers,
			// together with the grid.
			gridlink.HeadContainer = panelHeader;
			gridlink.FootContainer = panelFoot;

			gridlink.PrintPreview(this);
		}

		public void Print(){
			
			// Builds the same report as PrintPreview but sends it straight to the printer.
			PrintingSystem pt = new PrintingSystem();

			FormZenmetorPageSetup psetup = new FormZenmetorPageSetup(this.GetType().Name, NsrEnvironment.AccountDirectory);
			psetup.ZenmetorPageSetup(ref pt);

			GridReportLink gridlink = new GridReportLink(pt, gridControl1);
			
			gridlink.UserControlSBXM = this;
			gridlink.HeadContainer = panelHeader;
			gridlink.FootContainer = panelFoot;

			gridlink.Print();
		}

		public override void Save(object sender) {
			// Closing the editor and committing the row makes a pending cell edit reach the
			// DataTable before it is copied.
			this.gridView1.CloseEditor();
			this.gridView1.UpdateCurrentRow();
			// idx supplies the XH of each saved row, counting up from 1.
			int idx = 1;
			// sender must be an XfsjyxfpSB whose Body is already set, or the assignments below
			// throw.
			XfsjyxfpSB m_sb068 = sender as XfsjyxfpSB;
			System.Collections.ArrayList detailArrayList = new ArrayList();
			foreach(DataRow dr in dataTableXSMX.Rows) {
				XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow detail = new XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow();
				// Sequence numbers are renumbered from 1 in table order on save, replacing any
				// stored XH.
				detail.XH = "" + idx;
				// DBNull.ToString() returns an empty string, so empty text cells are saved as "".
				detail.JYTBZSPTM = dr["JYTBZSPTM"].ToString();
				detail.JYPHGG = dr["JYPHGG"].ToString();
				detail.JYLB = dr["JYLB"].ToString();
				detail.JYLX = dr["JYLX"].ToString();
				// Price, quantity and amount pass through ResultForSave, so zero is saved as "0"
				// and other values with two decimals.
				detail.XSJG = ResultForSave(dr["XSJG"].ToString());
				detail.XSSL = this.ResultForSave(dr["XSSL"].ToString());
				detail.XSE = this.ResultForSave(dr["XSE"].ToString());
				detail.BZ = dr["BZ"].ToString();
				idx++;
				detailArrayList.Add(detail);

			}
			// A new detail block replaces any earlier one, so rows removed since the last save do
			// not survive.
			m_sb068.Body.DataYFSXMX = new XfsYanSBBodyDataYFSXMX();
			m_sb068.Body.DataYFSXMX.DataHead = new XfsYanSBBodyDataYFSXMXDataHead();
			// The list code written here is the same "FB073" that XSLKey uses to find this list's
			// signature item.
			m_sb068.Body.DataYFSXMX.DataHead.FBDM="FB073";
			m_sb068.Body.DataYFSXMX.DataHead.NSRMC = NsrEnvironment.Nsrmc;
			// The tax period written is the whole calendar year before the filing month, for
			// example filing month 2009-03 gives 20080101 to 20081231.
			m_sb068.Body.DataYFSXMX.DataHead.SKSSQS = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")+ "0101";
			m_sb068.Body.DataYFSXMX.DataHead.SKSSQZ = NsrEnvironment.SBNY.AddYears(-1).ToString("yyyy")+ "1231";
			// The fill date saved is the current working date in yyyyMMdd form.
			m_sb068.Body.DataYFSXMX.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			// The array is sized to the collected rows, so an empty table saves a zero-length
			// array and not null.
			m_sb068.Body.DataYFSXMX.DataRows = new XfsYanSBBodyDataYFSXMXDataRowsYFSXMXRow[detailArrayList.Count];
			detailArrayList.CopyTo(m_sb068.Body.DataYFSXMX.DataRows); 
			// Save clears the flag through the property setter. Because the value is false, the
			// signature area is not hidden.
			this.Modified = false;
		}
		#endregion

		#region  导入
		public void ImportXML(string fileName) {

			bool flagHadData=false;
			// The file is decoded with the system's default ANSI code page and not from any
			// encoding declared in the XML.
			StreamReader sr = new StreamReader(fileName, Encoding.Default);
			XmlTextReader xtr = new XmlTextReader(sr);
			// With no resolver, external DTDs and entities are not fetched while reading.
			xtr.XmlResolver = null;

			try {
				DataRow dataRow =null;
				string xmlFlag = String.Empty;
				// The reader walks the file node by node. xmlFlag remembers which column the next
				// text node belongs to, and dataRow holds the detail row being built.
				while (xtr.Read()) {
					switch (xtr.NodeType) {
						case XmlNodeType.Element:
							switch(xtr.Name) {
								case "JypfYfMxxx"://明细行
									// The table is cleared only when the first detail element is
									// met, so a file with no detail rows leaves the current list
									// untouched.
									if(flagHadData==false) {
										this.dataTableXSMX.Rows.Clear();
										flagHadData=true;
									}
#region 建立一行
									dataRow = this.dataTableXSMX.NewRow();
#endregion
									break;
								case "bztm"://条码
									// The barcode and remark elements have names unlike their
									// columns, so they are mapped to them here.
									xmlFlag="JYTBZSPTM";
									break;
								case "beizhu"://备注
									xmlFlag="BZ";
									break;
								case "jyphgg"://牌号规格
								case "jylb"://卷烟类别
								case "jylx"://卷烟类型
								case "xsjg"://销售价格
								case "xssl"://销售数量
								case "xse"://销售额
									// The element name is used directly as the column name.
									// DataColumnCollection falls back to a case-insensitive match,
									// so "jyphgg" finds the JYPHGG column.
									xmlFlag = xtr.Name;
									break;
								default:
									// Any other element clears the flag, so its text, and the text
									// of a detail element itself, is ignored.
									xmlFlag=string.Empty;
									break;
							}
							break;
						case XmlNodeType.Text:
							// Text is taken only while a detail row is open and the last element
							// started was a mapped one.
							if (xmlFlag.Length>0 && dataRow!=null) {
								// Only the element names beginning with "xs" (xsjg, xssl, xse) are
								// parsed as decimals. A non-numeric value throws out of the read,
								// and rows added before that point stay in the table.
								if(xmlFlag.StartsWith("xs")) {
									// decimal.Parse uses the current culture and accepts no
									// exponent, so a value such as "1.5E+2" fails here.
									dataRow[xmlFlag] = decimal.Parse(xtr.Value);
								} else {
									dataRow[xmlFlag] = xtr.Value;
								}
								
							}
							break;
						case XmlNodeType.EndElement:
							if(xtr.Name=="JypfYfMxxx") {
								// A closing detail tag is expected to follow an opening one.
								// Otherwise dataRow is null here.
								this.dataTableXSMX.Rows.Add(dataRow);
								// XH is set after the row is added, so it equals the row's 1-based
								// position in the table.
								dataRow["XH"] = this.dataTableXSMX.Rows.Count.ToString();
								dataRow = null;
								// Resetting dataRow stops text found between detail elements from
								// landing in the row already added.
								break;
							}
							break;

					}



				}
			} finally {
				// 关闭读取器
				sr.Close();
				// Both readers are closed even when a parse error escapes the loop.
				xtr.Close();
			}



			// With no detail element the method only shows a message; totals, DataChanged and
			// Modified are left unchanged.
			if (!flagHadData) {
				MessageBox.Show(this,"无可导入记录！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			} else {
				this.CalculateSum();
				if (DataChanged != null) {
					DataChanged.Invoke(null, null);
				}
				this.Modified = true;
                MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		public void ImportExcel(string fileName) {
			ArrayList InvalidList = new ArrayList();
            // Existing rows are cleared before the file is opened, so a failed open or read leaves
            // the list empty.
            this.dataTableXSMX.Rows.Clear();

			// The Jet provider reads the workbook as a database, and IMEX=1 makes mixed-type
			// columns come back as text. HDR is not given, so the provider's default treats the
			// first sheet row as column names and not as data.
			string excelConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" 
				+ "Data Source=" + fileName + ";;"  
				+ @"Extended Properties=""Excel 8.0;IMEX=1"";"  
				+ "Persist Security Info=False;";
			OleDbConnection excelConnection = new OleDbConnection(excelConnectionString);
			excelConnection.Open();
			DataSet ds = new DataSet();
			try {
				DataTable WorkSheets = excelConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables,null);
				// Only the first table returned by the schema query is read. The workbook must
				// have at least one sheet, or Rows[0] throws.
				string firstSheetName = WorkSheets.Rows[0]["TABLE_NAME"] as string;
				OleDbDataAdapter WorkSheetsDataAdapter = new OleDbDataAdapter();
				// The sheet name from the schema query is bracketed so names with spaces or a
				// trailing $ still form a valid table reference.
				WorkSheetsDataAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [" + firstSheetName + "]",excelConnection) ;
				WorkSheetsDataAdapter.Fill(ds, "JCMX");

				// rowNo counts the non-empty rows seen so far and feeds the sequence number j.
				int rowNo = 0;
				for (int i = 0; i < ds.Tables["JCMX"].Rows.Count; i++)
				{
					// A row is skipped when columns 1–6 and 8 are all empty, even if column 0 or
					// column 7 holds a value. Skipped rows do not advance the sequence number.
					if (ds.Tables["JCMX"].Rows[i][1] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][2] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][3] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][4] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][5] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][6] == DBNull.Value &&
						ds.Tables["JCMX"].Rows[i][8] == DBNull.Value )
					{
						continue;
					}
					bool isNull = true;
					// Any row that reaches this loop has a non-null value in one of the tested
					// columns, so isNull stays false for it.
					foreach(object o in ds.Tables["JCMX"].Rows[i].ItemArray) {
						if(o != DBNull.Value) {
							isNull = false;
							break;
						}
					}
					if (!isNull) {
						string errMsg = string.Empty;
						// j counts accepted and rejected rows alike, so the error list reports the
						// position among non-empty sheet rows rather than the Excel row number.
						int j = rowNo++;
						// Columns are read by fixed position: 1 barcode, 2 brand spec, 3 category,
						// 5 price, 6 quantity and 8 remark; column 4, the type, is read only when
						// the row is added.
						object tbztm = ds.Tables["JCMX"].Rows[i][1];
						object phgg = ds.Tables["JCMX"].Rows[i][2];
						object lb = ds.Tables["JCMX"].Rows[i][3];
						object jg = ds.Tables["JCMX"].Rows[i][5];
						object sl = ds.Tables["JCMX"].Rows[i][6];
						// A DBNull remark becomes an empty string, so it passes the length check.
						string bz = ds.Tables["JCMX"].Rows[i][8] == DBNull.Value ? string.Empty : ds.Tables["JCMX"].Rows[i][8].ToString();

						/*验证 0*/
						if (errMsg == string.Empty && tbztm.ToString().Length == 0)
							errMsg += "卷烟条包装商品条码不能为空";
						// Each check runs only while errMsg is empty, so a row reports just its
						// first failure. A DBNull cell gives "" from ToString and fails the
						// matching empty check.
						if (errMsg == string.Empty && tbztm.ToString().Length > 50)
							errMsg += "卷烟条包装商品条码长度最大为50位";
						/*验证 1*/
						if (errMsg == string.Empty && phgg.ToString().Length == 0)
							errMsg += "卷烟牌号规格不能为空";
						if (errMsg == string.Empty && phgg.ToString().Length > 50)
							errMsg += "卷烟牌号规格长度最大为50位";
						/* 验证 2*/
						if (errMsg == string.Empty && lb.ToString().Length == 0)
							errMsg += "卷烟类别不能为空";
						if (errMsg == string.Empty && lb.ToString().Length > 50)
							errMsg += "卷烟类别长度最大为50位";
						/*验证 4*/
						if (errMsg == string.Empty) {
							try {
								// An empty price cell throws inside decimal.Parse and lands in the
								// catch, so a missing price is reported as non-numeric.
								decimal d = decimal.Zero;
								// Text containing "E" after the first character is parsed with
								// NumberStyles.Any, so exponent forms from Excel such as "1.5E+2"
								// become 150. Other text goes through the default decimal parse.
								if (jg.ToString().IndexOf("E")>0) {
									d = decimal.Parse(jg.ToString(),System.Globalization.NumberStyles.Any);
								} else {
									d = Decimal.Parse(jg.ToString());
								}
								// Zero and negative prices both fail, and the upper bound can only
								// fail for a positive value, so at most one of these messages is
								// added.
								if (d <= Decimal.Zero)
									errMsg += "销售价格不能为0";
								// This bound is 18 integer digits plus 2 decimals, matching the
								// 21-character limit of the quantity editor.
								if (d > 999999999999999999.99m)
									errMsg += "销售价格最大长度为21位";
							} catch {
								errMsg += "销售价格应为数值型";
							}
						}
						/*验证 5*/
						if (errMsg == string.Empty) {
							try {
								decimal d = decimal.Zero;
								// Quantity goes through the same exponent test and bounds as
								// price.
								if (sl.ToString().IndexOf("E")>0) {
									d = decimal.Parse(sl.ToString(),System.Globalization.NumberStyles.Any);
								} else {
									d = Decimal.Parse(sl.ToString());
								}
								if (d <= Decimal.Zero)
									errMsg += "销售数量不能为0";
								if (d > 999999999999999999.99m)
									errMsg += "销售数量最大长度为21位";
							} catch {
								errMsg += "调拨价格应为数值型";
							}
						}
						/* 验证 6*/
						if (errMsg == string.Empty && bz.Length > 50)
							errMsg += "备注长度最大为50位";
						// Only rows with no error reach the table; the others are collected for
						// the result dialog.
						if (errMsg == string.Empty) {
							DataRow dr = this.dataTableXSMX.NewRow();
							// XH is the row's position among non-empty sheet rows. If the second
							// of three rows fails, the accepted rows get 1 and 3.
							dr["XH"] = j + 1;
							dr["JYTBZSPTM"] = tbztm; 
							dr["JYPHGG"] = phgg;
							dr["JYLB"] = lb;
							// The type is read from its own sheet column, next to the category.
							dr["JYLX"] = ds.Tables["JCMX"].Rows[i][4];
							// Price and quantity are stored as the raw sheet values, which the
							// decimal columns convert when the row is set.
							dr["XSJG"] = jg;
							dr["XSSL"] = sl;
							// Amount is quantity × price × 50, the same rule the grid applies on
							// edit. For example 2.5 × 300.00 × 50 = 37,500.00. The values are
							// parsed again from the sheet text, so they must already have passed
							// the checks above.
							dr["XSE"] = decimal.Parse(sl.ToString(), System.Globalization.NumberStyles.Any) * decimal.Parse(jg.ToString(), System.Globalization.NumberStyles.Any)* (decimal)50;
							dr["BZ"] = bz;
							this.dataTableXSMX.Rows.Add(dr);
						} else {
							// Each rejected entry pairs the source sheet row with a message
							// holding its sequence number and the first error found.
							InvalidList.Add(new DictionaryEntry(ds.Tables["JCMX"].Rows[i],"序号：" + (j + 1) + " 错误原因：" + errMsg));
						}
					}
				}
			} finally {
				excelConnection.Close();
			}
			// Totals are recomputed once after the connection is closed, covering only the
			// accepted rows.
			this.CalculateSum();

            // LoadZenmetorControl is called again to refresh the header labels and the enabled state
            // after the import.
            LoadZenmetorControl();
			if (DataChanged != null) {
				DataChanged.Invoke(null, null);
			}

			// With no rejected rows the user sees success, or an error if nothing was imported.
			// Otherwise only the result dialog is shown, even when some rows were accepted.
			if (InvalidList.Count == 0) {//没有错误记录
				if (this.dataTableXSMX.Rows.Count > 0)
					MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {//显示错误记录
				FormImportResult form = new FormImportResult();
				form.ErrorList = InvalidList;
				form.ShowDialog(this);
			}
			// Modified is set even when no row was imported, which hides the signature area.
			Modified = true;
		}


		#endregion
		#endregion

		/// <summary>
		/// Raised with null sender and args after deletes and imports. Cell edits and Save do not
		/// raise it.
		/// </summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// Only rows with a value in the ZSPMDM column are numbered. The detail table has no such
		/// column, so this loop assigns no numbers.
		/// </summary>
		private void CalculateXH() {
			int idx = 1;
			for(int i=0; i < gridView1.RowCount; i++) {
				string countryCode = gridView1.GetRowCellValue(i, this.gridColumnPMDM) as string;
				// A value that is not a string also gives null from the as-cast and is skipped.
				if (countryCode==string.Empty || countryCode==null) {
					continue;
				}
				gridView1.SetRowCellValue(i, this.gridColumnXH, idx++);
				this.Modified = true;
			}

			this.RefreshSummaryLine();
		}


		private void RefreshSummaryLine() {

		}

		/// <summary>
		/// Handles every committed cell change. Setting XSE below fires this handler again for the
		/// XSE column, which commits the row and totals again.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			// XH changes return early so renumbering does not mark the form modified through this
			// handler.
			if(e.Column.FieldName == "XH") return;
			// Amount is recomputed from the display text of quantity and price. The display format
			// "#,##0.#0" can insert thousands separators, which the default decimal parse may not
			// accept.
			if(e.Column.FieldName == "XSSL" || e.Column.FieldName == "XSJG") {
				string strXSSL = gridView1.GetRowCellDisplayText(e.RowHandle,gridColumnXSSL);
				string strXSJG= gridView1.GetRowCellDisplayText(e.RowHandle,gridColumnXSJG);
				// An empty display text counts as zero. For example, quantity 1.20 and price
				// 250.00 give 1.20 × 250.00 × 50 = 15,000.00 for XSE.
				decimal XSSL = strXSSL.Length > 0 ? Decimal.Parse(strXSSL) : Decimal.Zero;
				decimal XSJG = strXSJG.Length > 0 ? Decimal.Parse(strXSJG) : Decimal.Zero;
				gridView1.SetRowCellValue(e.RowHandle, gridColumnXSE, XSSL*XSJG*(decimal)50);
				this.CalculateSum();
			}
			// Barcode and brand are cut to 50 characters and remarks to 100 in the handler. The
			// cut value re-enters this handler through SetRowCellValue.
			if (e.Column.FieldName == "JYTBZSPTM" || e.Column.FieldName == "JYPHGG") {
				// Longer text is cut in the handler, and the shortened value re-enters it without
				// being cut again.
				if(e.Value.ToString().Length > 50)
					gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 50));
			}
			if (e.Column.FieldName == "BZ") {
				if(e.Value.ToString().Length > 100)
					gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 100));
			}

			// Committing the row first ensures CalculateSum, which reads the DataTable and not the
			// grid, sees the new amount.
			if(e.Column.FieldName == "XSE") {
				this.gridView1.UpdateCurrentRow();
				this.CalculateSum();
			}
			// Every change other than XH marks the control modified, including the amount set by
			// this handler.
			this.Modified = true;
		}

		/// <summary>
		/// Only cells that hold decimal values are summed; empty (DBNull) cells count as zero. The
		/// totals are pushed to the parent return on every call.
		/// </summary>
		private void CalculateSum() {
			decimal xssl = decimal.Zero;
			decimal xse = decimal.Zero;
			foreach(DataRow row in this.dataTableXSMX.Rows) {
				if (row["XSSL"] is decimal)
					xssl += (decimal)row["XSSL"];
				if (row["XSE"] is decimal)
					xse += (decimal)row["XSE"];
			}
			// Zeros are sent when the table is empty, so the parent totals are reset.
			UserControlSB068.Instance.SetFPData(xssl,xse);
		}

		/// <summary>
		/// Fields are checked in the order brand, barcode, category, type, quantity, price, amount.
		/// The first failure marks the row invalid, stores its message in rowErrorText and returns.
		/// </summary>
		private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e) {
			// The category and type lookups store string codes, so the as-casts for them give the
			// stored text or null.
			string phgg = this.gridView1.GetRowCellValue(e.RowHandle,this.gridColumnJYPHGG) as string;
			if (phgg == null || phgg.Trim().Length==0) {
				e.Valid = false;
				rowErrorText = "卷烟牌号规格不能为空！";
				return;
			}
			string tbztm = gridView1.GetRowCellValue(e.RowHandle,this.gridColumnJYTBZSPTM) as string;
			if (tbztm == null || tbztm.Trim().Length==0) {
				e.Valid = false;
				rowErrorText = "卷烟条包装商品条码不能为空！";
				return;
			}
			string lb = gridView1.GetRowCellValue(e.RowHandle,this.gridColumnJYLB) as string;
			if (lb == null || lb.Trim().Length==0) {
				e.Valid = false;
				rowErrorText = "卷烟类别不能为空！";
				return;
			}
			string lx = gridView1.GetRowCellValue(e.RowHandle,this.gridColumnJYLX) as string;
			if (lx == null || lx.Trim().Length==0) {
				e.Valid = false;
				rowErrorText = "卷烟类型不能为空！";
				return;
            }
            // Zero is rejected only when its text is exactly "0" or "0.00", so other zero forms
            // such as "0.0" pass this check.
            object jg = gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXSSL);
            // Decimal cells are turned into text with ToString, so 0m gives "0" and 0.00m gives
            // "0.00", the two zero forms this check catches.
            if (jg == null || jg.ToString().Trim().Length==0 || jg.ToString().Trim()=="0.00" || jg.ToString().Trim()=="0")
            {
                e.Valid = false;
                rowErrorText = "销售数量不能为空！";
                return;
            }
            jg = gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXSJG);
			if (jg == null || jg.ToString().Trim().Length==0 || jg.ToString().Trim()=="0.00" || jg.ToString().Trim()=="0") {
				e.Valid = false;
				rowErrorText = "销售价格不能为空！";
				return;
			}
			jg = gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXSE);
			if (jg == null || jg.ToString().Trim().Length==0 || jg.ToString().Trim()=="0.00" || jg.ToString().Trim()=="0") {
				e.Valid = false;
				rowErrorText = "销售额不能为空！";
				return;
			}

			// XH is set from the row handle. For the new-item row the handle is negative, so this
			// gives a value other than the row's position.
			this.gridView1.SetRowCellValue(e.RowHandle,this.gridColumnXH,e.RowHandle+1);
		}

		/// <summary>
		/// Shared between ValidateRow, which sets it, and InvalidRowException, which shows it. It
		/// is not cleared after use, but each failing check sets it again first.
		/// </summary>
		private string rowErrorText=string.Empty;
		private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e) {
			e.WindowCaption = "错误";
			// The message shown is the one stored by the ValidateRow call that just failed.
			e.ErrorText=rowErrorText;

		}

		#region CA区域成员
		protected override Label caLabel {
			// The signature text is shown in the bordered footer label next to its caption label.
			get { return this.labelCASignContent; }
		}

		public override Point CALocation{
			// Fixed offset for the signature display, returned new on each read.
			get { return new Point(10, 2); }
		}


		/// <summary>
		/// 此报表的校验码列表中的校验码xslKey  
		/// </summary>
		protected override string XSLKey {
			get {
				// Same code as the FBDM that Save writes into the list head.
				return "FB073";
			}
		}

		/// <summary>
		/// 取得校验码
		/// </summary>
		protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem{
			get {
				// Returns null when ZenmetorData is not an XfsjyxfpSB, has no CASign, has a null
				// or empty BDList, or has no item whose BDID matches; otherwise it returns the
				// first match.
				if (ZenmetorData is XfsjyxfpSB 
					&& (ZenmetorData as XfsjyxfpSB).CASign != null 
					&& (ZenmetorData as XfsjyxfpSB).CASign.BDList != null 
					&& (ZenmetorData as XfsjyxfpSB).CASign.BDList.Length > 0) {

					foreach (Bravotix.Qyd.Data.CASignItem item in (ZenmetorData as XfsjyxfpSB).CASign.BDList) {
						// The signature item for this list is the one whose BDID equals the list
						// code "FB073". The same code is written into the list head on save.
						if (item.BDID == this.XSLKey)
							return item;
					}

					return null;
				} else
					return null;
			}
		}

		/// <summary>
		/// 强制刷新控件，用于解决CA串无法远显示问题
		/// </summary>
		protected override Control caRefreshControl {
			// label30 is the header label returned as the control to refresh.
			get { return label30; }
		}
		#endregion

	}
}
