/*
 * Edits the refined-oil sales detail lines of a return in a grid grouped by oil category and
 * writes them back into the return's DataFB612 block. LoadZenmetorData fills the category lookup
 * table and the bound detail table from the stored rows. LoadZenmetorControl sets the labels and
 * edit mode and accepts changes, and the Load event seeds one blank row per category group. Each
 * cell change runs two handlers: one trims text to its length limit and sets Modified, the other
 * appends a blank row when a group's last row is edited and refreshes group sums. Save walks the
 * seven groups and rebuilds DataFB612; ImportExcel replaces all lines from a worksheet.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.SB061;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB061
{
    /// <summary>
    /// 成品油销售明细 的摘要说明。
    /// </summary>
    public class UserControlCpyXsMx : UserControlSBXMBase
    {
        #region Initialize
        /// <summary>
        /// Together with the private constructor, this gives one shared instance, which Instance
        /// creates on its first read.
        /// </summary>
        private static UserControlCpyXsMx instance = null;
        /// <summary>
        /// Raised by ImportExcel after an import, with null sender and null arguments.
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// Cache behind the DM_SB_ZSPM property, filled from the code file on its first read.
        /// </summary>
        private DM_SB_ZSPM dm_sb_zspm;
        private System.ComponentModel.Container components = null;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Holds the detail table bound to the grid and the category table bound to the lookup
        /// editor.
        /// </summary>
        private System.Data.DataSet dataSet1;
        /// <summary>
        /// Also serves as the page head when the grid is printed or previewed.
        /// </summary>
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
        /// Category code and name choices, refilled on every LoadZenmetorData.
        /// </summary>
        private System.Data.DataTable dataTableZSPM;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditZSPM;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNumeric;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// The grouping column on ZSPMMC. Its group rows carry the negative handles that Save,
        /// AddNewRow and Delete work with.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSBXMMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCPYMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFPDM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFPHM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGhfMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGhfSH;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZ;
        /// <summary>
        /// Bound to the grid as TableCpyXsMx. XL and XSE are decimal columns; every other column
        /// keeps the default string type.
        /// </summary>
        private System.Data.DataTable dataTableCpyXsMX;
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
        private System.Windows.Forms.Label labelCASignTitle;
        private System.Windows.Forms.Label labelCASignContent;
        /// <summary>
        /// Holds the signature labels and serves as the page foot when the grid is printed.
        /// </summary>
        private System.Windows.Forms.Panel panelFoot;
        /// <summary>
        /// Singleton
        /// </summary>
        public static UserControlCpyXsMx Instance
        {
            get
            {
                if (instance == null) instance = new UserControlCpyXsMx();
                return instance;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        private UserControlCpyXsMx()
        {
            // 该调用是 Windows.Forms 设计器所必需的。
            this.InitializeComponent();

            // Despite its name, this handler is attached to CellValueChanged, alongside
            // gridView1_CellValueChanged wired in InitializeComponent, so both run for every cell
            // change.
            this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanging);
            // The Load handler seeds the blank row of each group once the control loads.
            this.Load += new EventHandler(UserControlCpyXsMx_Load);
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// Designer layout: header and foot panels, the grid bound to dataSet1's TableCpyXsMx
        /// grouped by category name with XL and XSE sums per group and in the footer, and the
        /// editors used by the columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableCpyXsMX = new System.Data.DataTable();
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
            this.dataTableZSPM = new System.Data.DataTable();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCPYMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFPDM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFPHM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnXL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnXSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGhfMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGhfSH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSBXMMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditZSPM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditNumeric = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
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
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableCpyXsMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditZSPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumeric)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelFoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelFoot);
            this.panelContent.Controls.Add(this.panelHeader);
            this.panelContent.Controls.Add(this.gridControl1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(912, 606);
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "TableCpyXsMx";
            this.gridControl1.DataSource = this.dataSet1;
            // 
            // 
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(16, 136);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditZSPM,
            this.repositoryItemDateEdit1,
            this.repositoryItemTextEdit20,
            this.repositoryItemTextEditNumeric});
            this.gridControl1.Size = new System.Drawing.Size(880, 406);
            this.gridControl1.Styles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyleEx("FooterPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FloralWhite, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("GroupButton", new DevExpress.Utils.ViewStyleEx("GroupButton", "Grid", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyleEx("GroupFooter", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyleEx("GroupRow", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Beige, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnHeader", new DevExpress.Utils.ViewStyleEx("ColumnHeader", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 0;
            this.gridControl1.Text = "gridControl1";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableCpyXsMX,
            this.dataTableZSPM});
            // 
            // dataTableCpyXsMX
            // 
            this.dataTableCpyXsMX.Columns.AddRange(new System.Data.DataColumn[] {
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
            this.dataColumn11});
            this.dataTableCpyXsMX.TableName = "TableCpyXsMx";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "MXXH";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ZSPMDM";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "CPYMC";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "FPDM";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "FPHM";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "XL";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "XSE";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "GHFNSRMC";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "GHFNSRSBH";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "BZ";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ZSPMMC";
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
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCPYMC,
            this.gridColumnFPDM,
            this.gridColumnFPHM,
            this.gridColumnXL,
            this.gridColumnXSE,
            this.gridColumnGhfMC,
            this.gridColumnGhfSH,
            this.gridColumnBZ,
            this.gridColumnSBXMMC});
            this.gridView1.GroupFormat = "{1}";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CPYMC", this.gridColumnCPYMC, "小计"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "XL", this.gridColumnXL, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "XSE", this.gridColumnXSE, "{0:n2}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsPrint.PrintFooter = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;
            this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // gridColumnCPYMC
            // 
            this.gridColumnCPYMC.Caption = "成品油名称";
            this.gridColumnCPYMC.FieldName = "CPYMC";
            this.gridColumnCPYMC.HeaderStyleName = "ColumnHeader";
            this.gridColumnCPYMC.MinWidth = 120;
            this.gridColumnCPYMC.Name = "gridColumnCPYMC";
            this.gridColumnCPYMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnCPYMC.SummaryItem.DisplayFormat = "合计";
            this.gridColumnCPYMC.SummaryItem.FieldName = "FMHM";
            this.gridColumnCPYMC.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gridColumnCPYMC.VisibleIndex = 0;
            this.gridColumnCPYMC.Width = 137;
            // 
            // gridColumnFPDM
            // 
            this.gridColumnFPDM.Caption = "发票代码";
            this.gridColumnFPDM.FieldName = "FPDM";
            this.gridColumnFPDM.HeaderStyleName = "ColumnHeader";
            this.gridColumnFPDM.Name = "gridColumnFPDM";
            this.gridColumnFPDM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnFPDM.VisibleIndex = 1;
            this.gridColumnFPDM.Width = 104;
            // 
            // gridColumnFPHM
            // 
            this.gridColumnFPHM.Caption = "发票号码";
            this.gridColumnFPHM.FieldName = "FPHM";
            this.gridColumnFPHM.HeaderStyleName = "ColumnHeader";
            this.gridColumnFPHM.Name = "gridColumnFPHM";
            this.gridColumnFPHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnFPHM.VisibleIndex = 2;
            this.gridColumnFPHM.Width = 98;
            // 
            // gridColumnXL
            // 
            this.gridColumnXL.Caption = "销量";
            this.gridColumnXL.DisplayFormat.FormatString = "###0.#0";
            this.gridColumnXL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnXL.FieldName = "XL";
            this.gridColumnXL.HeaderStyleName = "ColumnHeader";
            this.gridColumnXL.Name = "gridColumnXL";
            this.gridColumnXL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnXL.SummaryItem.DisplayFormat = "{0:n2}";
            this.gridColumnXL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumnXL.VisibleIndex = 3;
            this.gridColumnXL.Width = 87;
            // 
            // gridColumnXSE
            // 
            this.gridColumnXSE.Caption = "销售额";
            this.gridColumnXSE.DisplayFormat.FormatString = "#,##0.#0";
            this.gridColumnXSE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnXSE.FieldName = "XSE";
            this.gridColumnXSE.HeaderStyleName = "ColumnHeader";
            this.gridColumnXSE.Name = "gridColumnXSE";
            this.gridColumnXSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnXSE.SummaryItem.DisplayFormat = "{0:n2}";
            this.gridColumnXSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumnXSE.VisibleIndex = 4;
            this.gridColumnXSE.Width = 97;
            // 
            // gridColumnGhfMC
            // 
            this.gridColumnGhfMC.Caption = "购货方纳税人名称";
            this.gridColumnGhfMC.FieldName = "GHFNSRMC";
            this.gridColumnGhfMC.HeaderStyleName = "ColumnHeader";
            this.gridColumnGhfMC.Name = "gridColumnGhfMC";
            this.gridColumnGhfMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnGhfMC.VisibleIndex = 5;
            this.gridColumnGhfMC.Width = 119;
            // 
            // gridColumnGhfSH
            // 
            this.gridColumnGhfSH.Caption = "购货方纳税人识别号";
            this.gridColumnGhfSH.FieldName = "GHFNSRSBH";
            this.gridColumnGhfSH.HeaderStyleName = "ColumnHeader";
            this.gridColumnGhfSH.Name = "gridColumnGhfSH";
            this.gridColumnGhfSH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnGhfSH.VisibleIndex = 6;
            this.gridColumnGhfSH.Width = 120;
            // 
            // gridColumnBZ
            // 
            this.gridColumnBZ.Caption = "备注";
            this.gridColumnBZ.FieldName = "BZ";
            this.gridColumnBZ.HeaderStyleName = "ColumnHeader";
            this.gridColumnBZ.Name = "gridColumnBZ";
            this.gridColumnBZ.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnBZ.VisibleIndex = 7;
            this.gridColumnBZ.Width = 86;
            // 
            // gridColumnSBXMMC
            // 
            this.gridColumnSBXMMC.Caption = "bandedGridColumn18";
            this.gridColumnSBXMMC.FieldName = "ZSPMMC";
            this.gridColumnSBXMMC.GroupIndex = 0;
            this.gridColumnSBXMMC.Name = "gridColumnSBXMMC";
            this.gridColumnSBXMMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
            this.gridColumnSBXMMC.SortIndex = 0;
            this.gridColumnSBXMMC.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            this.gridColumnSBXMMC.Width = 131;
            // 
            // repositoryItemLookUpEditZSPM
            // 
            this.repositoryItemLookUpEditZSPM.AutoHeight = false;
            this.repositoryItemLookUpEditZSPM.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditZSPM.DataSource = this.dataTableZSPM;
            this.repositoryItemLookUpEditZSPM.DisplayMember = "ZSPMMC";
            this.repositoryItemLookUpEditZSPM.Name = "repositoryItemLookUpEditZSPM";
            this.repositoryItemLookUpEditZSPM.NullString = "";
            this.repositoryItemLookUpEditZSPM.ShowHeader = false;
            this.repositoryItemLookUpEditZSPM.ValueMember = "ZSPMDM";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月";
            this.repositoryItemDateEdit1.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(1));
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ShowClear = false;
            this.repositoryItemDateEdit1.ShowToday = false;
            // 
            // repositoryItemTextEdit20
            // 
            this.repositoryItemTextEdit20.AutoHeight = false;
            this.repositoryItemTextEdit20.MaxLength = 20;
            this.repositoryItemTextEdit20.Name = "repositoryItemTextEdit20";
            // 
            // repositoryItemTextEditNumeric
            // 
            this.repositoryItemTextEditNumeric.AutoHeight = false;
            this.repositoryItemTextEditNumeric.DisplayFormat.FormatString = "#,##0.00";
            this.repositoryItemTextEditNumeric.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditNumeric.EditFormat.FormatString = "#0.00";
            this.repositoryItemTextEditNumeric.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditNumeric.Name = "repositoryItemTextEditNumeric";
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
            this.panelHeader.Size = new System.Drawing.Size(912, 136);
            this.panelHeader.TabIndex = 100;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(304, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(88, 16);
            this.label30.TabIndex = 139;
            this.label30.Text = "税款所属时间：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSRQ
            // 
            this.labelSSRQ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelSSRQ.Location = new System.Drawing.Point(408, 48);
            this.labelSSRQ.Name = "labelSSRQ";
            this.labelSSRQ.Size = new System.Drawing.Size(296, 16);
            this.labelSSRQ.TabIndex = 140;
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.ForeColor = System.Drawing.Color.Navy;
            this.labelTBRQ.Location = new System.Drawing.Point(80, 92);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(256, 16);
            this.labelTBRQ.TabIndex = 138;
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
            this.labelNSRMC.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRMC.Location = new System.Drawing.Point(120, 72);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(384, 16);
            this.labelNSRMC.TabIndex = 134;
            this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRSBH.Location = new System.Drawing.Point(696, 72);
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
            this.label3.Location = new System.Drawing.Point(600, 72);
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
            this.labelTitle.Size = new System.Drawing.Size(912, 48);
            this.labelTitle.TabIndex = 129;
            this.labelTitle.Text = "成品油销售明细表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 0);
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
            this.labelCASignContent.Location = new System.Drawing.Point(144, 0);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(752, 48);
            this.labelCASignContent.TabIndex = 2088;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFoot
            // 
            this.panelFoot.Controls.Add(this.labelCASignTitle);
            this.panelFoot.Controls.Add(this.labelCASignContent);
            this.panelFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFoot.Location = new System.Drawing.Point(0, 542);
            this.panelFoot.Name = "panelFoot";
            this.panelFoot.Size = new System.Drawing.Size(912, 64);
            this.panelFoot.TabIndex = 789;
            // 
            // UserControlCpyXsMx
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlCpyXsMx";
            this.Size = new System.Drawing.Size(936, 632);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableCpyXsMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditZSPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumeric)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelFoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Initialize

        #region 属性
        public override string Title
        {
            get { return "成品油销售明细表"; }
        }

        /// <summary>
        /// 属于该界面的申报表数据，无数据时为Null
        /// </summary>
        XfsCPYSB sb061
        {
            // Null when no data is loaded or the data is not an XfsCPYSB.
            get { return this.ZenmetorData as XfsCPYSB; }
        }
        /// <summary>
        /// Loaded lazily from the newest-listed code file matching the pattern. It stays null when
        /// no file matches, and LoadZenmetorData then fails when enumerating it.
        /// </summary>
        public DM_SB_ZSPM DM_SB_ZSPM
        {
            get
            {
                if (dm_sb_zspm == null)
                {
                    // Only the HedsjDirectory folder itself is searched, not its subfolders.
                    string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_ZSPM*.xml");
                    if (files.Length > 0)
                        dm_sb_zspm = StaticLib.DeSerialize(files[files.Length - 1], typeof(DM_SB_ZSPM)) as DM_SB_ZSPM;
                }
                return dm_sb_zspm;
            }
            set
            {
                // Setting null makes the next read load the file again.
                dm_sb_zspm = value;
            }
        }
        #endregion

        #region 加载
        /// <summary>
        /// 初始化声明书对象
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Kept off during loading, so grid changes raised while rows are filled do not fire
            // the changed event.
            this.ZenmetorControlLoaded = false;
            #region 征收品目
            // Cleared first so reloading never duplicates choices; outside the working folder the
            // list stays empty.
            dataTableZSPM.Rows.Clear();
            // Category choices are filled only in the working folder, keeping items whose project
            // code is "03" and whose category code passes ValidCode.
            if (NsrEnvironment.CurFolder == FolderType.Working && this.DM_SB_ZSPM != null)
            {
                foreach (DM_SB_ZSPMRow row in this.DM_SB_ZSPM.Items)
                {
                    if (row.ZSXMDM == "03" && Bravotix.Qyd.Sbxm07.SB061.SB061Helper.ValidCode(row.ZSPMDM))
                        dataTableZSPM.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMMC });
                }
            }
            #endregion
            #region 配石油产品销售明细表
            // Cleared whether or not data exists, so a return without DataFB612 shows an empty
            // grid.
            dataTableCpyXsMX.Rows.Clear();
            if (sb061 != null && sb061.Body != null && sb061.Body.DataFB612 != null && sb061.Body.DataFB612.DataRows != null)
            {
                DataRow mxRow;
                foreach (XfsCPYSBBodyDataFB612DataRowsFB612Row row in sb061.Body.DataFB612.DataRows)
                {
                    // Stored rows whose category is rejected by isCpySzpm are not shown. The next
                    // Save drops them, because it rebuilds DataFB612 from the grid.
                    if(!UserControlCpyXfs.Instance.isCpySzpm(row.ZSPMDM))
                    {
                        continue;
                    }
                    mxRow = dataTableCpyXsMX.NewRow();
                    mxRow["MXXH"] = row.MXXH;
                    mxRow["ZSPMDM"] = row.ZSPMDM;
                    // The category name is derived from the code rather than read from the stored
                    // row, so the grouping always follows the code.
                    mxRow["ZSPMMC"] = Bravotix.Qyd.Sbxm07.SB061.SB061Helper.GetTypeName(row.ZSPMDM);
                    mxRow["CPYMC"] = row.CPYMC;
                    mxRow["FPDM"] = row.FPDM;
                    mxRow["FPHM"] = row.FPHM;
                    // Stored amounts are strings and are turned into decimals for the two typed
                    // columns.
                    mxRow["XL"] = StaticLib.ToDecimal(row.XL);
                    mxRow["XSE"] = StaticLib.ToDecimal(row.XSE);
                    mxRow["GHFNSRMC"] = row.GHFNSRMC;
                    mxRow["GHFNSRSBH"] = row.GHFNSRSBH;
                    mxRow["BZ"] = row.BZ;
                    dataTableCpyXsMX.Rows.Add(mxRow);
                }
            }
            #endregion
            this.Modified = false;
        }
        /// <summary>
        /// Backed by isModified: it becomes true on any cell edit and false after loading and after
        /// Save.
        /// </summary>
        public bool Modified
        {
            get { return isModified; }
            set { isModified = value; }
        }
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Only the working folder is editable; every other folder gets the disabled mode.
            this.SetDisabledMode(NsrEnvironment.CurFolder != FolderType.Working);
            this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
            this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            this.labelSSRQ.Text = "\t" + this.SSQS.ToString("yyyy年MM月dd日") + " 至 " + this.SSQZ.ToString("yyyy年MM月dd日");
            if (NsrEnvironment.CurFolder == FolderType.Working)
            {
                // In the working folder the product name is typed in an editor capped at 20
                // characters.
                this.gridColumnCPYMC.ColumnEdit = repositoryItemTextEdit20;
                this.gridColumnCPYMC.FieldName = "CPYMC";
                // The working folder shows the current date as the fill date.
                this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            }
            else
            {
                this.gridColumnCPYMC.ColumnEdit = null;
                // FieldName is CPYMC in both branches; only the editor differs.
                this.gridColumnCPYMC.FieldName = "CPYMC";
                // Outside the working folder the fill date comes from the stored return. Its first
                // eight characters must be yyyyMMdd, or ParseExact throws.
                this.labelTBRQ.Text = DateTime.ParseExact(sb061.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy 年 M 月 d 日");
            }
            // Accepts the loaded rows so the DataSet starts without pending changes.
            dataSet1.AcceptChanges();
            this.ZenmetorControlLoaded = true;
            this.Modified = false;
        }
        /// <summary>
        /// Formats a saved amount with two decimals and no thousands separator. For example, 1234.5
        /// gives "1234.50", 3.456 gives "3.46", and 0 or an unparsable value gives "0".
        /// </summary>
        private string ResultForSave(string str_num)
        {
            Decimal tmp_num = StaticLib.ToDecimal(str_num);
            if (tmp_num != 0m)
                return tmp_num.ToString("###0.#0");
            else
                return "0";
        }
        /// <summary>
        /// True for the blank row AddNewRow adds (every typed column still empty); rows loaded
        /// from the file carry 0 amounts and never count as blank.
        /// </summary>
        private bool IsBlankRow(DataRow dataRow)
        {
            // The category code, category name and MXXH are left out because AddNewRow fills the
            // category itself, so only the columns a user types decide.
            foreach (string col in new string[] { "CPYMC", "FPDM", "FPHM", "XL", "XSE", "GHFNSRMC", "GHFNSRSBH", "BZ" })
                if (dataRow[col] != DBNull.Value && dataRow[col].ToString() != string.Empty) return false;
            return true;
        }
        /// <summary>
        /// 设置是否禁止修改模式
        /// </summary>
        public void SetDisabledMode(bool disable)
        {
            // Read-only mode greys and disables the grid and labels. The header's data labels are
            // reset to black so they stay readable.
            if (disable)
            {
                foreach (Control ctl in this.panelContent.Controls)
                {
                    if (ctl is GridControl || ctl is Label || ctl is LinkLabel)
                    {
                        ctl.Enabled = !disable;
                        ctl.ForeColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                }
                foreach (Control ctl in this.panelHeader.Controls)
                {
                    if (ctl is Label && (ctl.Name == "labelNSRMC" || ctl.Name == "labelNSRSBH" || ctl.Name == "labelSSRQ" || ctl.Name == "labelTBRQ"))
                        (ctl as Label).ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Control ctl in this.panelContent.Controls)
                {
                    if (ctl is GridControl || ctl is Label || ctl is LinkLabel)
                        ctl.Enabled = !disable;
                }
                foreach (Control ctl in this.panelHeader.Controls)
                {
                    if (ctl is Label && (ctl.Name == "labelNSRMC" || ctl.Name == "labelNSRSBH" || ctl.Name == "labelSSRQ" || ctl.Name == "labelTBRQ"))
                        (ctl as Label).ForeColor = SbxmBase.TitleForColor;
                }
            }
        }
        #endregion

        #region Save 保存
        /// <summary>
        /// 保存XML文件
        /// </summary>
        public override void Save(object sender)
        {
            // Commit any open cell edit and the focused row first, so a value still being typed is
            // written into the DataTable before it is read below.
            this.gridView1.CloseEditor();
            this.gridView1.UpdateCurrentRow();
            // sender must be an XfsCPYSB with a Body; for any other type the cast gives null.
            XfsCPYSB inst_sb061 = sender as XfsCPYSB;
            ArrayList alRows = new ArrayList();

            int rowIndex = 1;
            // Group row handles are negative, one per category, from -1 down to -7. This assumes
            // exactly seven category groups, which UserControlCpyXsMx_Load ensures by adding one
            // row to each.
            for (int sbxmIndex = -1; sbxmIndex > -8; sbxmIndex--)
            {
                // The upper bound is the group's last child. It is skipped only when it is the
                // blank row AddNewRow keeps at the end of a group, so blank rows are never saved.
                int lastChildHandle = gridView1.GetChildRowHandle(sbxmIndex, gridView1.GetChildRowCount(sbxmIndex) - 1);
                // Every handle from the group's first child to its last is taken in turn as one of
                // its rows.
                for (int rowHandle = gridView1.GetChildRowHandle(sbxmIndex, 0); rowHandle <= lastChildHandle; rowHandle++)
                {
                    // Handles that yield no data row are skipped.
                    DataRow dataRow = this.gridView1.GetDataRow(rowHandle);
                    if (dataRow == null || (rowHandle == lastChildHandle && this.IsBlankRow(dataRow))) continue;
                    XfsCPYSBBodyDataFB612DataRowsFB612Row fb612_row = new XfsCPYSBBodyDataFB612DataRowsFB612Row();
                    // MXXH is renumbered 1, 2, 3… across all groups in display order. Numbers
                    // loaded from the file or set by import are not kept.
                    fb612_row.MXXH = rowIndex.ToString();
                    // The category code comes from the stored data, the import, or the group the
                    // row was added to.
                    fb612_row.ZSPMDM = dataRow["ZSPMDM"].ToString();
                    fb612_row.ZSPMMC = dataRow["ZSPMMC"].ToString();
                    fb612_row.CPYMC = dataRow["CPYMC"].ToString();
                    fb612_row.FPDM = dataRow["FPDM"].ToString();
                    fb612_row.FPHM = dataRow["FPHM"].ToString();
                    fb612_row.GHFNSRMC = dataRow["GHFNSRMC"].ToString();
                    fb612_row.GHFNSRSBH = dataRow["GHFNSRSBH"].ToString();
                    // Amounts pass through ResultForSave, so an empty or zero cell is stored as
                    // "0", not as an empty string.
                    fb612_row.XSE = this.ResultForSave(dataRow["XSE"].ToString());
                    fb612_row.XL = this.ResultForSave(dataRow["XL"].ToString());
                    fb612_row.BZ = dataRow["BZ"].ToString();
                    alRows.Add(fb612_row);
                    rowIndex++;
                }
            }
            inst_sb061.Body.DataFB612 = new XfsCPYSBBodyDataFB612();
            inst_sb061.Body.DataFB612.DataHead = new XfsCPYSBBodyDataFB612DataHead();
            // The form code matches XSLKey, which is used to pick the signature item for this
            // table.
            inst_sb061.Body.DataFB612.DataHead.FBDM = "FB064";
            inst_sb061.Body.DataFB612.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            // The period field of the table head is written empty.
            inst_sb061.Body.DataFB612.DataHead.SKSSQ = "";
            // TBRQ is the current date in yyyyMMdd form, which can differ from the stored date
            // that labelTBRQ shows outside the working folder.
            inst_sb061.Body.DataFB612.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The whole DataFB612 block is replaced on each save. Rows not produced by the loop
            // above are gone afterwards.
            inst_sb061.Body.DataFB612.DataRows = new XfsCPYSBBodyDataFB612DataRowsFB612Row[alRows.Count];
            alRows.CopyTo(inst_sb061.Body.DataFB612.DataRows);
            this.Modified = false;
        }
        #endregion

        #region 打印、打印预览
        private void gridView1_GroupLevelStyle(object sender, DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs e)
        {
        }
        public void PrintPreView()
        {
            PrintingSystem printingSysterm = new PrintingSystem();
            string typeDirectory = NsrEnvironment.AccountDirectory;
            // The setup is keyed by this control's type name, so each table keeps its own page
            // settings.
            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.GetType().Name, typeDirectory);
            pageSetup.ZenmetorPageSetup(ref printingSysterm);
            // Landscape with 1-unit side margins is used only when no saved page setup exists for
            // this control type.
            if (!pageSetup.ExistConfig)
            {
                printingSysterm.PageSettings.LeftMargin = printingSysterm.PageSettings.RightMargin = 1;
                printingSysterm.PageSettings.Landscape = true;
            }
            // The report is built from the grid, with panelHeader and panelFoot placed above and
            // below it.
            GridReportLink link1 = new GridReportLink(printingSysterm, this.gridControl1);
            link1.UserControlSBXM = this;
            link1.HeadContainer = this.panelHeader;
            link1.FootContainer = this.panelFoot;
            // Opens the preview. Print below builds the same report and prints it directly.
            link1.PrintPreview(this);
        }
        public void Print()
        {
            // Same setup as PrintPreView, including the landscape default, but the report goes
            // straight to the printer.
            PrintingSystem printingSysterm = new PrintingSystem();
            string typeDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.GetType().Name, typeDirectory);
            pageSetup.ZenmetorPageSetup(ref printingSysterm);
            if (!pageSetup.ExistConfig)
            {
                printingSysterm.PageSettings.LeftMargin = printingSysterm.PageSettings.RightMargin = 1;
                printingSysterm.PageSettings.Landscape = true;
            }

            GridReportLink link1 = new GridReportLink(printingSysterm, this.gridControl1);
            link1.UserControlSBXM = this;
            link1.HeadContainer = this.panelHeader;
            link1.FootContainer = this.panelFoot;
            link1.Print();
        }
        #endregion

        private void UserControlCpyXsMx_Load(object sender, EventArgs e)
        {
            // All groups are expanded, so every row, including the seeded ones, is shown.
            gridView1.ExpandAllGroups();
            // One blank row is seeded under each of the seven group handles. This makes every
            // category appear as a group even with no data, and Save's loop over -1..-7 relies on
            // it.
            this.AddNewRow(-1);
            this.AddNewRow(-2);
            this.AddNewRow(-3);
            this.AddNewRow(-4);
            this.AddNewRow(-5);
            this.AddNewRow(-6);
            this.AddNewRow(-7);
            // Passing null makes the handler treat the focus as group -1, setting the initial
            // options of the grouping column.
            this.gridView1_FocusedRowChanged(null, null);
            this.gridControl1.Focus();
            // Seeded rows are accepted, so they do not count as pending changes.
            dataSet1.AcceptChanges();
        }
        #region 导入外部明细表 ImportExcel
        public void ImportExcel(string fileName)
        {
            // Collects one entry per rejected sheet row, pairing the source row with its message,
            // for FormImportResult.
            ArrayList lsErr = new ArrayList();

            // Import replaces every existing line; rows are not merged.
            this.dataTableCpyXsMX.Rows.Clear();

            // Opens the workbook as an Excel 8.0 data source through OLE DB.
            string sconnection = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";;Extended Properties=""Excel 8.0;IMEX=1"";Persist Security Info=False;";
            OleDbConnection oleDbConnection = new OleDbConnection(sconnection);
            oleDbConnection.Open();
            DataSet myDataset = new DataSet();
            try
            {
                #region 导入数据到临时数据表
                // Lists the workbook's tables; the first entry names the sheet that is read.
                DataTable schemaTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table listed in the workbook schema is read.
                string tableName = schemaTable.Rows[0]["TABLE_NAME"] as string;
                OleDbDataAdapter myOleDbDataAdapter = new OleDbDataAdapter();
                // Closing brackets in the sheet name are doubled so the name stays inside the
                // bracketed identifier.
                myOleDbDataAdapter.SelectCommand = new OleDbCommand(@"SELECT * FROM [" + (tableName == null ? tableName : tableName.Replace("]", "]]")) + "]", oleDbConnection);
                // All rows of that sheet land in table JCMX of a scratch DataSet.
                myOleDbDataAdapter.Fill(myDataset, "JCMX");
                #endregion
                // This is the digit count of the sheet's row count, for example 150 rows gives 3.
                // It is used to right-pad serial numbers in error messages so they line up.
                int i_jcmxxh_length = (int)Math.Log10(myDataset.Tables["JCMX"].Rows.Count) + 1;
                // Each sheet row is checked on its own. A bad row is reported and the remaining
                // rows continue.
                for (int row_num = 0; row_num < myDataset.Tables["JCMX"].Rows.Count; row_num++)
                {
                    Boolean isNullRow = true;
                    // A row is skipped silently when every cell is DBNull. It produces neither a
                    // line nor an error.
                    foreach (Object str_cell in myDataset.Tables["JCMX"].Rows[row_num].ItemArray)
                    {
                        if (str_cell != DBNull.Value)
                        {
                            isNullRow = false;
                            break;
                        }
                    }
                    if (!isNullRow)
                    {
                        string errorStr = string.Empty;
                        // Columns are read by position, 0 to 9: serial, category code, product
                        // name, invoice code, invoice number, quantity, amount, buyer name, buyer
                        // ID and remarks. A sheet with its columns in another order is misread.
                        string xlsJcmxxh = myDataset.Tables["JCMX"].Rows[row_num][0] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][0].ToString();
                        // For example, with a width of 3 the serial "7" becomes "  7".
                        if (xlsJcmxxh.Length < i_jcmxxh_length) xlsJcmxxh = new string(' ', i_jcmxxh_length - xlsJcmxxh.Length) + xlsJcmxxh;
                        string xlsZspmdm_jsvalue = myDataset.Tables["JCMX"].Rows[row_num][1] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][1].ToString();
                        string xlsCpyxsmx_cpymc = myDataset.Tables["JCMX"].Rows[row_num][2] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][2].ToString();
                        string xlsCpyxsmx_fpdm = myDataset.Tables["JCMX"].Rows[row_num][3] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][3].ToString();
                        // An empty invoice-number cell becomes two spaces, not an empty string,
                        // and is stored that way.
                        string xlsCpyxsmx_fphm = myDataset.Tables["JCMX"].Rows[row_num][4] == System.DBNull.Value ? "  " : myDataset.Tables["JCMX"].Rows[row_num][4].ToString();
                        // The two amounts stay raw cell objects: they are checked by parsing below
                        // and stored as read.
                        object objCpyxsmx_xl = myDataset.Tables["JCMX"].Rows[row_num][5];
                        object objCpyxsmx_xse = myDataset.Tables["JCMX"].Rows[row_num][6];
                        string xlsCpyxsmx_GhfMc = myDataset.Tables["JCMX"].Rows[row_num][7] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][7].ToString();
                        string xlsCpyxsmx_GhfSh = myDataset.Tables["JCMX"].Rows[row_num][8] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][8].ToString();
                        string xlsCpyxsmx_Bz = myDataset.Tables["JCMX"].Rows[row_num][9] == System.DBNull.Value ? string.Empty : myDataset.Tables["JCMX"].Rows[row_num][9].ToString();
                        // 检查数据合法性
                        if (!SB061Helper.ValidCode(xlsZspmdm_jsvalue)) errorStr += "无效应税项目";
                        else if (xlsCpyxsmx_cpymc.Length > 200) errorStr += "成品油名称长度最大为200位";
                        else if (xlsCpyxsmx_fpdm.Length > 200) errorStr += "发票代码长度最大为200位";
                        else if (xlsCpyxsmx_fphm.Length > 200) errorStr += "发票号码长度最大为200位";
                        else if (xlsCpyxsmx_GhfMc.Length > 200) errorStr += "购货方纳税人名称长度最大为200位";
                        else if (xlsCpyxsmx_GhfSh.Length > 30) errorStr += "购货方纳税人识别号长度最大为30位";
                        else if (xlsCpyxsmx_Bz.Length > 400) errorStr += "备注长度最大为400位";
                        // The text checks stop at the first failure, so each rejected row gets one
                        // reason. The amounts are checked only when every text check passes, first
                        // XL and then XSE.
                        if (errorStr == String.Empty)
                        {
                            // Parsing uses the current culture. A DBNull cell gives an empty
                            // string, which fails to parse and is reported.
                            try { Decimal.Parse(objCpyxsmx_xl.ToString()); }
                            catch { errorStr += "销量应为数值型"; }
                        }
                        if (errorStr == String.Empty)
                        {
                            try { Decimal.Parse(objCpyxsmx_xse.ToString()); }
                            catch { errorStr += "销售额应为数值型"; }
                        }
                        // 导入数据文件
                        if (errorStr == string.Empty)
                        {
                            // Accepted rows join the table in sheet order.
                            DataRow row = this.dataTableCpyXsMX.NewRow();
                            // A temporary serial by table position. Save renumbers it anyway.
                            row["MXXH"] = this.dataTableCpyXsMX.Rows.Count + 1;
                            row["ZSPMDM"] = xlsZspmdm_jsvalue;
                            // The category name comes from the code, as it does when loading, so
                            // imported rows group with the rest.
                            row["ZSPMMC"] = SB061Helper.GetTypeName(xlsZspmdm_jsvalue);
                            row["CPYMC"] = xlsCpyxsmx_cpymc;
                            row["FPDM"] = xlsCpyxsmx_fpdm;
                            row["FPHM"] = xlsCpyxsmx_fphm;
                            row["XL"] = objCpyxsmx_xl;
                            row["XSE"] = objCpyxsmx_xse;
                            row["GHFNSRMC"] = xlsCpyxsmx_GhfMc;
                            row["GHFNSRSBH"] = xlsCpyxsmx_GhfSh;
                            row["BZ"] = xlsCpyxsmx_Bz;
                            this.dataTableCpyXsMX.Rows.Add(row);
                        }
                        else
                            lsErr.Add(new DictionaryEntry(myDataset.Tables["JCMX"].Rows[row_num], "序号：" + xlsJcmxxh + " 错误原因：" + errorStr));
                    }
                }
            }
            finally
            {
                // Closed on every path that reaches the try block.
                oleDbConnection.Close();
                // Runs even when reading fails. It restores the blank row per group after the
                // table was cleared.
                this.UserControlCpyXsMx_Load(null, null);
            }
            // Reloads labels and accepts changes, so imported rows are not flagged as modified.
            this.LoadZenmetorControl();
            // Raised whether or not any rows were rejected.
            if (this.DataChanged != null) this.DataChanged(null, null);
            if (lsErr.Count == 0)
            {
                if (this.dataTableCpyXsMX.Rows.Count > 0)
                    MessageBox.Show(this, "导入成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, "无可导入记录！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Accepted rows stay in the grid; the dialog lists only the rejected ones.
                FormImportResult frmImportResult = new FormImportResult();
                frmImportResult.ErrorList = lsErr;
                frmImportResult.ShowDialog(this);
            }
            
        }
        /// <summary>
        /// Attached to CellValueChanged, alongside gridView1_CellValueChanged. It grows the group's
        /// blank row once the last row is edited, and refreshes group sums only for decimal
        /// columns.
        /// </summary>
        private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Commits the edited row to the DataTable before a row is added beneath it.
            this.gridView1.UpdateCurrentRow();
            // A blank row is added only when the edited row was its group's last one, so typing
            // into the blank row always leaves another one below it.
            this.AddNewRow(e.RowHandle);
            // Sums are refreshed only for the two decimal columns, XL and XSE.
            if (this.dataTableCpyXsMX.Columns[e.Column.FieldName].DataType == typeof(Decimal)) this.gridView1.UpdateGroupSummary();
            // The change event is raised only after loading finished, so filling the grid during
            // load does not mark the return as changed.
            if (this.ZenmetorControlLoaded) this.TrigZenmetorChangedEvent();
        }
        /// <summary>
        /// 增加行当示
        /// </summary>
        private void AddNewRow(int rowHandle)
        {
            // FocusedRowChanged is detached while the DataTable changes, so the handler does not
            // run on the grid's refresh. It is reattached on both exit paths.
            this.gridView1.FocusedRowChanged -= new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // A group handle is used as it is; a data row is replaced by its parent group.
            int parentHandleToAdd = gridView1.IsGroupRow(rowHandle) ? rowHandle : gridView1.GetParentRowHandle(rowHandle);
            // For a data row other than the group's last child nothing is added; a group handle
            // always gets a new row.
            if (!gridView1.IsGroupRow(rowHandle) && rowHandle != gridView1.GetChildRowHandle(parentHandleToAdd, gridView1.GetChildRowCount(parentHandleToAdd) - 1))
            {
                this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
                return;
            }
            // The new row gets only its category, and every typed column stays empty, which is the
            // state IsBlankRow tests for.
            DataRow row = dataTableCpyXsMX.NewRow();
            // The group handle is mapped to a category code and name. Groups are sorted ascending
            // by ZSPMMC, so each handle stands for a position in that sort order. Renaming a
            // category or adding one shifts these pairs. A handle outside -1..-7 gives an empty
            // code and name.
            switch (parentHandleToAdd)
            {
                case -3:
                    row["ZSPMDM"] = "0820";
                    row["ZSPMMC"] = "汽油";
                    break;
                case -1:
                    row["ZSPMDM"] = "0824";
                    row["ZSPMMC"] = "柴油";
                    break;
                case -7:
                    row["ZSPMDM"] = "0821";
                    row["ZSPMMC"] = "石脑油";
                    break;
                case -5:
                    row["ZSPMDM"] = "0822";
                    row["ZSPMMC"] = "溶剂油";
                    break;
                case -6:
                    row["ZSPMDM"] = "0823";
                    row["ZSPMMC"] = "润滑油";
                    break;
                case -4:
                    row["ZSPMDM"] = "0826";
                    row["ZSPMMC"] = "燃料油";
                    break;
                case -2:
                    row["ZSPMDM"] = "0825";
                    row["ZSPMMC"] = "航空煤油";
                    break;
                default:
                    row["ZSPMDM"] = "";
                    row["ZSPMMC"] = "";
                    break;
            }
            dataTableCpyXsMX.Rows.Add(row);
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
        }
        #endregion
        #region Delete 删除当前行
        public void Delete()
        {
            // The default button is No, so pressing Enter cancels.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            int[] selectedRows = this.gridView1.GetSelectedRows();
            if (selectedRows != null)
            {
                try
                {
                    // Repainting is held until all deletes are done, and EndUpdate in finally runs
                    // even if a delete throws.
                    gridView1.BeginUpdate();
                    // Deletion only happens when the first selected handle is a data row. All
                    // selected rows are treated as children of that row's group.
                    if (!gridView1.IsGroupRow(selectedRows[0]))
                    {
                        // The group of the first selected row decides which blank row is
                        // protected.
                        int groupRowHandle = gridView1.GetParentRowHandle(selectedRows[0]);
                        // Deleting from the highest handle down keeps the remaining handles valid
                        // during the loop.
                        Array.Sort(selectedRows);
                        // The group's last child, its blank row, is never deleted, so each group
                        // keeps a place for new entries and stays visible to Save.
                        for (int rowIndex = selectedRows.Length - 1; rowIndex >= 0; rowIndex--)
                            if (selectedRows[rowIndex] != gridView1.GetChildRowHandle(groupRowHandle, gridView1.GetChildRowCount(groupRowHandle) - 1))
                                gridView1.DeleteRow(selectedRows[rowIndex]);
                    }
                }
                finally
                {
                    gridView1.EndUpdate();
                }
            }
        }
        #endregion
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A null argument, as from the load handler, counts as group -1. Otherwise the focused
            // row's group handle is used.
            int parentRowHandle = e == null ? -1 : gridView1.IsGroupRow(e.FocusedRowHandle) ? e.FocusedRowHandle : gridView1.GetParentRowHandle(e.FocusedRowHandle);
            // Only group -1 gets the first option set; every other group gets the second.
            if (parentRowHandle == -1)
                this.gridColumnSBXMMC.Options = (ColumnOptions)136;
            else
                this.gridColumnSBXMMC.Options = (ColumnOptions)40;
        }
        private bool isModified = false;

        /// <summary>
        /// 稽查通用单元格事件
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // e.Value is converted with ToString, so a null value here throws.
            if ((e.Column.FieldName == "FPDM"
                || e.Column.FieldName == "FPHM"
                || e.Column.FieldName == "GHFNSRMC"
                || e.Column.FieldName == "CPYMC") && e.Value.ToString().Length > 200)
                this.gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 200));
            // The limits match ImportExcel's checks. A trimmed value is within its limit, so if
            // writing it back raises this event again, nothing more is cut.
            if (e.Column.FieldName == "BZ" && e.Value.ToString().Length > 400)
                this.gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 400));
            // For example, a 35-character buyer ID is cut to its first 30 characters.
            if (e.Column.FieldName == "GHFNSRSBH" && e.Value.ToString().Length > 30)
                this.gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 30));
            // Set for every change, including changes made while loading. LoadZenmetorData and
            // LoadZenmetorControl clear it at their end.
            this.Modified = true;
        }

        #region 电子签名
        /// <summary>
        /// The signature text appears in the foot panel's content label.
        /// </summary>
        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        public override System.Drawing.Point CALocation
        {
            get { return new Point(10, 2); }
        }

        protected override string XSLKey
        {
            get { return "FB064"; }
        }

        /// <summary>
        /// Returns the signature entry whose BDID equals XSLKey. It returns null when the return
        /// has no signature list or no matching entry.
        /// </summary>
        protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                if (ZenmetorData is XfsCPYSB && (ZenmetorData as XfsCPYSB).CASign != null && (ZenmetorData as XfsCPYSB).CASign.BDList != null && (ZenmetorData as XfsCPYSB).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (ZenmetorData as XfsCPYSB).CASign.BDList)
                        if (item.BDID == XSLKey) return item;
                    return null;
                }
                else return null;
            }
        }
        #endregion 电子签名

        /// <summary>
        /// 放置申报表时手动刷新区域
        /// </summary>
        protected override System.Windows.Forms.Control caRefreshControl
        {
            // The label that is refreshed when the signature is placed.
            get { return label1; }
        }
    }
}
