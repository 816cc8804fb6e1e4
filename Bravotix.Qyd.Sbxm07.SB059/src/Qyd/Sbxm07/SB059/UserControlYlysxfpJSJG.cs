/*
 * Shows one return's table of cigarette brands and pack specs, each with a sales quantity, a
 * tax-base price and a sales amount, in an editable grid backed by dataTableXSMX. LoadZenmetorData
 * copies stored rows from the XfsYanSB body into that table, and LoadZenmetorControl then fills
 * the header and sets editability from the current folder. ImportExcel can replace the rows from a
 * spreadsheet instead. Grid events keep XSE equal to XL × JSJG × 50, trim overlong text, validate
 * rows, number them and set Modified, which hides the CA signature. ErrorCheck and Save write the
 * rows back into a freshly built price block, and Print and PrintPreview render the grid between
 * the header and footer panels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB059;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Forms;

using System.Collections.Generic;
using DevExpress.Data;

namespace Bravotix.Qyd.Sbxm07.SB059
{
    /// <summary>
    /// 各牌号规格卷烟消费税计税价格
    /// </summary>
    public class UserControlYlysxfpJSJG : UserControlSBXMBase
    {
        /// <summary>
        /// Bound to dataSet1's "TableXSMX" through gridView1. The same control is handed to
        /// GridReportLink in Print and PrintPreview, so printed output follows the grid's current
        /// rows and layout.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Backing field for Instance. Only the Instance getter assigns it, so once it is created
        /// the same control is reused for every return shown in the process.
        /// </summary>
        private static UserControlYlysxfpJSJG instance = null;
        /// <summary>
        /// Holds three tables. Only TableXSMX is bound to the grid. TableZSPM and TablePZLB are the
        /// data sources of the two lookup editors.
        /// </summary>
        private System.Data.DataSet dataSet1;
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
        private System.Data.DataTable dataTableZSPM;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

        /// <summary>
        /// Returned by caLabel, so this footer box is where the base class shows the signature
        /// text. It sits in panelFoot and is therefore also printed.
        /// </summary>
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// Main view of gridControl1. The constructor attaches the row validation and cell-change
        /// handlers that hold the rules for this table.
        /// </summary>
        private GridView gridView1;
        private System.Windows.Forms.Label labelNSRNM;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Data.DataColumn dataColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPMDM;
        /// <summary>
        /// Holds the row sequence number. Only ValidateRow and CalculateXH write it, and the
        /// CellValueChanged handler ignores changes to it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMXXH;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataTable dataTablePZLB;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        /// <summary>
        /// The working copy of the price rows. MXXH, ZYPH, BZGG and BZ use the default column type,
        /// and CL, XL, JSJG and XSE are decimal. CL has no grid column: it comes in with loaded
        /// data and goes back out on save, and imported rows leave it empty.
        /// </summary>
        private System.Data.DataTable dataTableXSMX;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJSJG;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXSE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJYPH;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZGG;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;

        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent adds nothing to it, so it
        /// stays null unless other code sets it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public static UserControlYlysxfpJSJG Instance
        {
            // One instance is shared for the life of the process, and it is created on first
            // access. The constructor is private, so this is the only way to get one.
            get
            {
                if (instance == null)
                    instance = new UserControlYlysxfpJSJG();
                return instance;
            }
        }

        /// <summary>
        /// Backing field for Modified. Edits, deletes, imports and renumbering set it, and only
        /// Save clears it.
        /// </summary>
        private bool isModified = false;

        /// <summary>
        /// Carries the message from ValidateRow to InvalidRowException. A row that passes does not
        /// reset it, so it always holds the most recent failure.
        /// </summary>
        private string rowErrorText = string.Empty;

        /// <summary>
        /// Private so that Instance is the only way to create the control. InitializeComponent must
        /// run first, because every handler below is attached to an object it creates.
        /// </summary>
        private UserControlYlysxfpJSJG()
        {
            InitializeComponent();
            this.Load += new EventHandler(UserControlYlysxfpJSJG_Load);
            // Every row change in the table, including rows added by load and import, calls
            // RefreshSummaryLine.
            this.dataTableXSMX.RowChanged += new DataRowChangeEventHandler(dataTableXSMX_RowChanged);
            this.gridView1.ShowingEditor += new CancelEventHandler(gridView1_ShowingEditor);
            this.gridView1.InvalidRowException += new InvalidRowExceptionEventHandler(gridView1_InvalidRowException);
            this.gridView1.ValidateRow += new ValidateRowEventHandler(gridView1_ValidateRow);
            this.gridView1.CellValueChanged += new CellValueChangedEventHandler(gridView1_CellValueChanged);
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The grid, data set and labels are
            // child controls or fields, and they go through base.Dispose.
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
        /// Builds the data set, its three tables, the grid view, its columns and editors, and the
        /// header and footer panels. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs
        /// bracket the setup so that bindings and layout are applied once all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableXSMX = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataTableZSPM = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataTablePZLB = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnJYPH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnBZGG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnXL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnJSJG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnXSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnBZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnMXXH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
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
            this.gridControl1.DataMember = "TableXSMX";
            this.gridControl1.DataSource = this.dataSet1;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(16, 144);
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
            this.gridControl1.Size = new System.Drawing.Size(816, 304);
            this.gridControl1.Styles.AddReplace("ColumnStyle", new DevExpress.Utils.ViewStyleEx("ColumnStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnStyle1", new DevExpress.Utils.ViewStyleEx("ColumnStyle1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 1;
            this.gridControl1.Text = "gridControl1";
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
            this.dataColumn7});
            this.dataTableXSMX.TableName = "TableXSMX";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "MXXH";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ZYPH";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "BZGG";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "CL";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "XL";
            this.dataColumn4.ColumnName = "XL";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "JSJG";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "XSE";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "BZ";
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
            this.dataColumn12.AllowDBNull = false;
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
            // gridView1
            // 
            this.gridView1.ColumnPanelRowHeight = 26;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnJYPH,
            this.gridColumnBZGG,
            this.gridColumnXL,
            this.gridColumnJSJG,
            this.gridColumnXSE,
            this.gridColumnBZ,
            this.gridColumnMXXH});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsPrint.PrintFooter = false;
            this.gridView1.OptionsPrint.PrintGroupFooter = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;

            this.gridColumnJYPH.Caption = "卷烟牌号";
            this.gridColumnJYPH.ColumnEdit = repositoryItemTextEdit5;
            this.gridColumnJYPH.FieldName = "ZYPH";
            this.gridColumnJYPH.HeaderStyleName = "ColumnHeaderStyle";
            this.gridColumnJYPH.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gridColumnJYPH.Name = "gridColumnJYPH";
            this.gridColumnJYPH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
            this.gridColumnJYPH.StyleName = "ColumnStyle";
            this.gridColumnJYPH.SummaryItem.DisplayFormat = "合计";
            this.gridColumnJYPH.SummaryItem.FieldName = "YsxfpMC";
            this.gridColumnJYPH.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gridColumnJYPH.VisibleIndex = 0;
            this.gridColumnJYPH.Width = 124;
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.MaxLength = 50;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // gridColumnBZGG
            // 
            this.gridColumnBZGG.Caption = "烟支包装规格";
            this.gridColumnBZGG.ColumnEdit = this.repositoryItemTextEdit6;
            this.gridColumnBZGG.FieldName = "BZGG";
            this.gridColumnBZGG.HeaderStyleName = "ColumnHeaderStyle";
            this.gridColumnBZGG.Name = "gridColumnBZGG";
            this.gridColumnBZGG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
            this.gridColumnBZGG.StyleName = "ColumnStyle";
            this.gridColumnBZGG.SummaryItem.DisplayFormat = "————";
            this.gridColumnBZGG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gridColumnBZGG.VisibleIndex = 1;
            this.gridColumnBZGG.Width = 112;
            this.repositoryItemTextEdit6.AutoHeight = false;
            this.repositoryItemTextEdit6.MaxLength = 50;
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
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
            this.gridColumnXL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
            this.gridColumnXL.StyleName = "ColumnStyle1";
            this.gridColumnXL.SummaryItem.DisplayFormat = "{0:n2}";
            this.gridColumnXL.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumnXL.VisibleIndex = 2;
            this.gridColumnXL.Width = 130;
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.EditFormat.FormatString = "####0.#0";
            this.repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit3.MaxLength = 21;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit3.NullText = "0";
            // 
            // gridColumnJSJG
            // 
            this.gridColumnJSJG.Caption = "消费税计税价格";
            this.gridColumnJSJG.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumnJSJG.DisplayFormat.FormatString = "#,##0.#0";
            this.gridColumnJSJG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnJSJG.FieldName = "JSJG";
            this.gridColumnJSJG.HeaderStyleName = "ColumnHeaderStyle";
            this.gridColumnJSJG.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumnJSJG.Name = "gridColumnJSJG";
            this.gridColumnJSJG.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumnJSJG.StyleName = "ColumnStyle1";
            this.gridColumnJSJG.SummaryItem.DisplayFormat = "————";
            this.gridColumnJSJG.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gridColumnJSJG.VisibleIndex = 3;
            this.gridColumnJSJG.Width = 112;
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
            this.gridColumnXSE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(168));
            this.gridColumnXSE.StyleName = "ColumnStyle1";
            this.gridColumnXSE.SummaryItem.DisplayFormat = "————";
            this.gridColumnXSE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gridColumnXSE.VisibleIndex = 4;
            this.gridColumnXSE.Width = 111;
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
            this.gridColumnBZ.VisibleIndex = 5;
            this.gridColumnBZ.Width = 212;
            this.repositoryItemTextEdit8.AutoHeight = false;
            this.repositoryItemTextEdit8.MaxLength = 50;
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // gridColumnMXXH
            // 
            this.gridColumnMXXH.Caption = "gridColumn4";
            this.gridColumnMXXH.FieldName = "MXXH";
            this.gridColumnMXXH.Name = "gridColumnMXXH";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.MaskData.EditMask = "9999年99月00日";
            this.repositoryItemDateEdit1.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(1));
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
            this.panelHeader.Location = new System.Drawing.Point(16, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(816, 128);
            this.panelHeader.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(268, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 16);
            this.label30.TabIndex = 139;
            this.label30.Text = "所属期：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSRQ
            // 
            this.labelSSRQ.ForeColor = System.Drawing.Color.Black;
            this.labelSSRQ.Location = new System.Drawing.Point(324, 56);
            this.labelSSRQ.Name = "labelSSRQ";
            this.labelSSRQ.Size = new System.Drawing.Size(224, 16);
            this.labelSSRQ.TabIndex = 140;
            this.labelSSRQ.Text = "2008年03月01日 至 2008年05月31日";
            this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.ForeColor = System.Drawing.Color.Black;
            this.labelTBRQ.Location = new System.Drawing.Point(72, 104);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(176, 16);
            this.labelTBRQ.TabIndex = 138;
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
            this.labelNSRNM.Location = new System.Drawing.Point(576, 104);
            this.labelNSRNM.Name = "labelNSRNM";
            this.labelNSRNM.Size = new System.Drawing.Size(192, 16);
            this.labelNSRNM.TabIndex = 136;
            this.labelNSRNM.Text = "单位：万支、元、元/条（200支）";
            this.labelNSRNM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.ForeColor = System.Drawing.Color.Black;
            this.labelNSRMC.Location = new System.Drawing.Point(128, 80);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(360, 16);
            this.labelNSRMC.TabIndex = 134;
            this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.ForeColor = System.Drawing.Color.Black;
            this.labelNSRSBH.Location = new System.Drawing.Point(672, 80);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(112, 16);
            this.labelNSRSBH.TabIndex = 133;
            this.labelNSRSBH.Text = "310103123456789-1";
            this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label3.Location = new System.Drawing.Point(576, 80);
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
            this.labelTitle.Text = "各牌号规格卷烟消费税计税价格";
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
            // UserControlYlysxfpJSJG
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlYlysxfpJSJG";
            this.Size = new System.Drawing.Size(872, 544);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableXSMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePZLB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelFoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Callers read this to learn whether there are unsaved changes. Reading it moves focus, so
        /// it should not be polled from code that needs the current cell editor to stay open.
        /// </summary>
        public bool Modified
        {
            get
            {
                //在获取修改标志时，改变焦点，使验证有效。
                label29.Focus();
                return isModified;
            }
            set
            {
                isModified = value;
                // Any change to the data makes the existing CA signature stale, so it is hidden
                // and the user is prompted to check it again.
                if (value)
                {
                    HideCA();
                    //提醒重新验证CA签名信息
                    this.DisableCALabel();
                }
            }
        }

        /// <summary>
        /// Fixed title, the same as labelTitle's text.
        /// </summary>
        public override string Title
        {
            get
            {
                return "各牌号规格卷烟消费税计税价格";
            }
        }

        /// <summary>
        /// Cache for the deserialized code table behind DM_DJ_JCPZZL. It stays null until a file is
        /// found and deserializes to that type.
        /// </summary>
        private Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL dm_dj_jcpzzl = null;

        public Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL DM_DJ_JCPZZL
        {
            get
            {
                if (dm_dj_jcpzzl == null)
                {
                    // The file name for the "DM1_DJ_JCPZZL" key is resolved inside
                    // NsrEnvironment.HedsjDirectory by the base class method.
                    string filename = this.GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DM1_DJ_JCPZZL");

                    // With no file found, null is returned and nothing is cached, so the lookup
                    // runs again on the next access.
                    if (filename == null || filename == string.Empty)
                        return null;

                    // The `as` cast yields null when the file holds another type, and that null is
                    // not kept as a cached value, so the next access tries the file again.
                    dm_dj_jcpzzl = StaticLib.DeSerialize(filename,
                        typeof(Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL)) as Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL;
                }

                return dm_dj_jcpzzl;
            }
        }

        /// <summary>
        /// ZenmetorData seen as a tax return. It is null when the data is unset or of another type.
        /// LoadZenmetorData checks for that, while LoadZenmetorControl's non-DETAIL branch reads
        /// Head.SBRQ through it.
        /// </summary>
        private XfsYanSB sb059
        {
            get
            {
                return ZenmetorData as XfsYanSB;
            }
        }

        /// <summary>
        /// Runs the base load first and then sets the header. It must follow LoadZenmetorData,
        /// because it is the step that sets ZenmetorControlLoaded back to true after the rows are
        /// rebuilt.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();

            // The grid can be edited only in the DETAIL folder. Every other folder shows the
            // return read-only.
            SetDisabledMode(NsrEnvironment.CurFolder != FolderType.DETAIL);

            // Taxpayer name and identifier for the header, read from NsrBasicInfor.
            labelNSRMC.Text = NsrBasicInfor.Nsrmc;
            labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            // The start date is moved back to day 1 of its month, and the end date is moved
            // forward by the start day minus one. For example, a start of the 15th and an end of
            // the 20th gives the 1st and the 20th + 14 days.
            labelSSRQ.Text = this.SSQS.AddDays(-this.SSQS.Day + 1).ToString("yyyy年MM月dd日") +
                " 至 " + this.SSQZ.AddDays(this.SSQS.Day - 1).ToString("yyyy年MM月dd日");

            // While editing in DETAIL, the fill date is today's CurDate. In any other folder it is
            // the stored SBRQ, whose first eight characters are parsed as yyyyMMdd and shown as
            // 年/月/日. Text shorter than eight characters, or not in that form, makes this throw.
            if (NsrEnvironment.CurFolder == Data.FolderType.DETAIL)
                labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            else
                labelTBRQ.Text = System.DateTime.ParseExact(this.sb059.Head.SBRQ.Substring(0, 8),
            "yyyyMMdd", null).ToString("yyyy年MM月dd日");

            this.ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// Replaces the table's rows with the stored detail rows, in stored order. It keeps each
        /// stored MXXH as it is. The item fields hold the text that Save wrote, so the decimal
        /// columns convert that text when it is assigned.
        /// </summary>
        public override void LoadZenmetorData()
        {

            // Loaded is set false while rows are rebuilt. Only LoadZenmetorControl sets it back to
            // true.
            this.ZenmetorControlLoaded = false;
            // Clearing first keeps rows from a previously shown return out of the grid, because
            // the control instance is shared.
            dataTableXSMX.Rows.Clear();

            // If any level of the body is missing, the grid stays empty instead of throwing.
            if (this.sb059 != null && this.sb059.Body != null && this.sb059.Body.DataJGB != null
                && this.sb059.Body.DataJGB.DataRows != null)
            {
                DataRow row;
                foreach (XfsYanSBBodyDataJGBDataRowsJGBRow item in this.sb059.Body.DataJGB.DataRows)
                {
                    row = dataTableXSMX.NewRow();
                    row["MXXH"] = item.MXXH;
                    row["ZYPH"] = item.ZYPH;
                    row["BZGG"] = item.BZGG;
                    row["CL"] = item.CL;
                    row["XL"] = item.XL;
                    row["JSJG"] = item.JSJG;
                    row["XSE"] = item.XSE;
                    row["BZ"] = item.BZ;
                    dataTableXSMX.Rows.Add(row);
                }
            }
        }

        /// <param name="fileName"></param>
        public void ImportExcel(string fileName)
        {
            // Each rejected sheet row is stored as a DictionaryEntry whose key is the source
            // DataRow and whose value is the message. FormImportResult shows this list.
            ArrayList errors = new ArrayList();
            // Existing rows are cleared before the file is opened, so a file that fails to open
            // still leaves the grid empty.
            dataTableXSMX.Rows.Clear();

            // Jet 4.0 with "Excel 8.0" reads .xls workbooks, and IMEX=1 reads mixed-type columns
            // as text. No HDR setting is given, so Jet's default applies and the first sheet row
            // is taken as column headers, not data.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName
                + ";;Extended Properties=\"Excel 8.0;IMEX=1\";Persist Security Info=False;";
            OleDbConnection myConn = new OleDbConnection(strCon);
            // The connection is opened before the try, so a failed Open throws straight out of the
            // method and no close is needed.
            myConn.Open();

            DataSet myDataSet = new DataSet();

            try
            {
                // The schema table lists the workbook's sheets and named ranges. Its first row
                // chooses the source, so the sheet to import must come first there.
                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Only the first table reported in the schema is imported. A workbook with no
                // sheets throws here, and the finally block still closes the connection.
                string tableName = schemaTable.Rows[0]["TABLE_NAME"] as string;

                OleDbDataAdapter myCommand = new OleDbDataAdapter();
                // The name is put in square brackets because sheet table names end in "$" and can
                // contain spaces.
                myCommand.SelectCommand = new OleDbCommand("SELECT * FROM [" + tableName + "]", myConn);
                //使用DataAdapter的Fill方法将数据添加给DataSet对象
                myCommand.Fill(myDataSet, "JCMX");
                // Log10 of the row count plus one is the digit count of that count, e.g. 250 rows
                // gives (int)2.39 + 1 = 3. With zero rows Log10 returns negative infinity and the
                // int cast does not give a meaningful value. maxNum is not read afterwards.
                int maxNum = (int)System.Math.Log10(myDataSet.Tables["JCMX"].Rows.Count) + 1;

                int j = 0, k = 0;

                //检查空行
                for (j = 0; j < myDataSet.Tables["JCMX"].Rows.Count; j++)
                {
                    bool isBlank = true;
                    // A row counts as blank only when every cell is DBNull. A cell that holds even
                    // empty text makes the row count as non-blank.
                    foreach (object obj in myDataSet.Tables["JCMX"].Rows[j].ItemArray)
                    {
                        if (obj != System.DBNull.Value)
                        {
                            isBlank = false;
                            break;
                        }
                    }

                    if (!isBlank)
                    {
                        string hzStr = string.Empty;
                        // k counts only non-blank sheet rows, so the sequence number given to a
                        // row or its error skips blank lines. Rejected rows still use up a number,
                        // so imported MXXH values can have gaps.
                        int index = k++;

                        // Cells are read by position: 0 is the brand, 1 the pack spec, 2 the sales
                        // quantity and 3 the tax-base price. An empty cell is DBNull, whose
                        // ToString is empty text, so the length checks below also catch missing
                        // cells.
                        object o0 = myDataSet.Tables["JCMX"].Rows[j][0];
                        object o1 = myDataSet.Tables["JCMX"].Rows[j][1];
                        object o2 = myDataSet.Tables["JCMX"].Rows[j][2];
                        object o3 = myDataSet.Tables["JCMX"].Rows[j][3];
                        // Column 4 of the sheet is never read. Column 5 holds the remark, and the
                        // code assumes the sheet has at least six columns.
                        string bz = myDataSet.Tables["JCMX"].Rows[j][5] == System.DBNull.Value ?
                            string.Empty : myDataSet.Tables["JCMX"].Rows[j][5].ToString();

                        // hzStr stays empty until the first failed check. Each later check
                        // requires it to be empty, so a row reports only its first error, in
                        // column order.
                        if (hzStr == string.Empty && o0.ToString().Length == 0)
                            hzStr += "卷烟牌号不能为空";

                        if (hzStr == string.Empty && o0.ToString().Length > 50)
                            hzStr += "卷烟牌号长度最大为50位";

                        if (hzStr == string.Empty && o1.ToString().Length == 0)
                            hzStr += "烟支包装规格不能为空";

                        if (hzStr == string.Empty && o1.ToString().Length > 50)
                            hzStr += "烟支包装规格长度最大为50位";

                        if (hzStr == string.Empty)
                        {
                            try
                            {
                                // The check for "E" is case-sensitive. A lowercase "1.5e+3" goes
                                // to the default parse, fails, and is reported as non-numeric.
                                decimal v = 0;
                                // Excel can hand over large or small numbers in exponent form such
                                // as "1.5E+3". The default Decimal.Parse style rejects that form,
                                // so NumberStyles.Any is used only when an "E" is present after
                                // the first character.
                                if (o2.ToString().IndexOf("E") > 0)
                                {
                                    v = Decimal.Parse(o2.ToString(),
                                        System.Globalization.NumberStyles.Any);
                                }
                                else
                                {
                                    v = Decimal.Parse(o2.ToString());
                                }
                                // Negative quantities are caught by the same check as zero and get
                                // the same message.
                                if (v <= 0)
                                    hzStr += "销量不能为0";

                                // 999999999999999999.99 has 18 integer digits and two decimals,
                                // which is 21 characters with the point. That matches MaxLength 21
                                // on the numeric grid editors.
                                if (v > 999999999999999999.99M)
                                    hzStr += "销量最大长度为21位";
                            }
                            catch
                            {
                                // The catch turns a parse failure, including empty text from a
                                // missing cell, into the "not numeric" message instead of aborting
                                // the import.
                                hzStr += "销量应为数值型";
                            }
                        }

                        if (hzStr == string.Empty)
                        {
                            try
                            {
                                decimal v = 0;
                                // Same parsing and range rules as the quantity, applied to the
                                // tax-base price in cell 3.
                                if (o3.ToString().IndexOf("E") > 0)
                                {
                                    v = Decimal.Parse(o3.ToString(),
                                        System.Globalization.NumberStyles.Any);
                                }
                                else
                                {
                                    v = Decimal.Parse(o3.ToString());
                                }
                                if (v <= 0)
                                    hzStr += "消费税计税价格不能为0";

                                if (v > 999999999999999999.99M)
                                    hzStr += "消费税计税价格最大长度为21位";
                            }
                            catch
                            {
                                hzStr += "消费税计税价格应为数值型";
                            }
                        }
                        // Remarks may be up to 100 characters here, twice the grid editor's
                        // MaxLength of 50.
                        if (hzStr == string.Empty && bz.Length > 100)
                            hzStr += "备注长度最大为100位";

                        if (hzStr == string.Empty)
                        {
                            DataRow row = dataTableXSMX.NewRow();
                            // The sequence number is the row's position among non-blank sheet
                            // rows. For example, the third non-blank row gets 3, even if earlier
                            // rows were rejected.
                            row["MXXH"] = index + 1;
                            row["ZYPH"] = o0;
                            row["BZGG"] = o1;
                            // Both numbers are parsed again with NumberStyles.Any, which gives the
                            // same values that the checks above accepted.
                            row["XL"] = Decimal.Parse(o2.ToString(), System.Globalization.NumberStyles.Any);
                            row["JSJG"] = Decimal.Parse(o3.ToString(), System.Globalization.NumberStyles.Any);
                            // XSE is recomputed from the parsed text of the two cells, which also
                            // takes the exponent form. With 12.5 and 300, this stores 187500
                            // (1 万支 = 50 条).
                            row["XSE"] = decimal.Parse(o2.ToString(), System.Globalization.NumberStyles.Any) * decimal.Parse(o3.ToString(), System.Globalization.NumberStyles.Any) * 50;
                            row["BZ"] = bz;
                            dataTableXSMX.Rows.Add(row);
                        }
                        else
                        {
                            // The source sheet row is kept together with its message so the result
                            // dialog can show both.
                            errors.Add(new DictionaryEntry(
                                myDataSet.Tables["JCMX"].Rows[j],
                                "序号：" + (index + 1) + " 错误原因：" + hzStr));
                        }
                    }
                }
            }
            finally
            {
                myConn.Close();
            }

            // Refreshes the header and edit mode after the rows are replaced.
            LoadZenmetorControl();
            // DataChanged is raised after LoadZenmetorControl refreshes the header, and before the
            // result message is shown.
            if (DataChanged != null)
                DataChanged(null, null);

            if (errors.Count == 0)
            {
                if (dataTableXSMX.Rows.Count > 0)
                    MessageBox.Show(this, "导入成功！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, "无可导入记录！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Rows that passed stay in the grid even when this dialog lists the rejected ones.
                FormImportResult dlg = new FormImportResult();
                dlg.ErrorList = errors;
                dlg.ShowDialog(this);
            }

            // The import is marked as modified even when every row was rejected, because the grid
            // was cleared either way. This also hides the CA signature state.
            Modified = true;
        }


        /// <returns></returns>
        public string ErrorCheck()
        {
            // Pending grid edits are committed first, so the checks see the cell the user is still
            // typing in.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();

            // A single row is checked on its own; when it has no data row, the grid is treated as
            // empty and passes.
            if (gridView1.RowCount == 1)
            {
                System.Data.DataRow lastRow = gridView1.GetDataRow(0);
                if (lastRow == null) return "";

                int k = 0;
                if (lastRow["ZYPH"] == System.DBNull.Value || lastRow["ZYPH"].ToString() == "") k++;
                if (lastRow["BZGG"] == System.DBNull.Value || lastRow["BZGG"].ToString() == "") k++;
                // The values are compared as text, so only the exact strings "0" and "0.00" count
                // as zero. A value such as "0.0" passes this check.
                if (lastRow["XL"] == System.DBNull.Value || lastRow["XL"].ToString() == "0" || lastRow["XL"].ToString() == "0.00") k++;
                if (lastRow["JSJG"] == System.DBNull.Value || lastRow["JSJG"].ToString() == "0" || lastRow["JSJG"].ToString() == "0.00") k++;
                if (lastRow["XSE"] == System.DBNull.Value || lastRow["XSE"].ToString() == "0" || lastRow["XSE"].ToString() == "0.00") k++;
                // A missing remark is DBNull, whose ToString is empty, so it passes the length
                // check.
                if (lastRow["BZ"].ToString().Length > 100) k++;
                if (k > 0)
                    return "各牌号规格卷烟消费税计税价格数据不完整,不能保存！";
            }

            // RowCount does not count the new-item row, so the loop runs up to the last data row.
            for (int i = 0; i < gridView1.RowCount; i ++)
            {
                // Rows are fetched by grid row handle, so they are checked in the grid's display
                // order.
                System.Data.DataRow row = gridView1.GetDataRow(i);
                int n = 0;
                if (row["ZYPH"] == System.DBNull.Value || row["ZYPH"].ToString() == "") n++;
                if (row["BZGG"] == System.DBNull.Value || row["BZGG"].ToString() == "") n++;
                if (row["XL"] == System.DBNull.Value || row["XL"].ToString() == "0" || row["XL"].ToString() == "0.00") n++;
                if (row["JSJG"] == System.DBNull.Value || row["JSJG"].ToString() == "0" || row["JSJG"].ToString() == "0.00") n++;
                if (row["XSE"] == System.DBNull.Value || row["XSE"].ToString() == "0" || row["XSE"].ToString() == "0.00") n++;
                if (row["BZ"].ToString().Length > 100) n++;

                if (n > 0)
                    return "各牌号规格卷烟消费税计税价格数据不完整,不能保存！";
            }

            return "";
        }

        /// <param name="sender"></param>
        public override void Save(object sender)
        {
            // The open editor is committed first. Otherwise the current cell's value would be
            // missing from the saved rows.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();

            XfsYanSB sb = sender as XfsYanSB;
            System.Collections.ArrayList al = new ArrayList();
            XfsYanSBBodyDataJGBDataRowsJGBRow item;
            foreach (System.Data.DataRow row in dataTableXSMX.Rows)
            {
                item = new XfsYanSBBodyDataJGBDataRowsJGBRow();
                // The sequence number is saved as text. LoadZenmetorData reads it back unchanged.
                item.MXXH = row["MXXH"].ToString();
                item.ZYPH = row["ZYPH"].ToString();
                item.BZGG = row["BZGG"].ToString();
                item.CL = ResultForSave(row["CL"].ToString());
                item.XL = ResultForSave(row["XL"].ToString());
                item.JSJG = ResultForSave(row["JSJG"].ToString());
                item.XSE = ResultForSave(row["XSE"].ToString());
                item.BZ = row["BZ"].ToString();

                al.Add(item);
            }

            // The whole price block is rebuilt on every save, so rows deleted in the grid do not
            // survive in the return.
            sb.Body.DataJGB = new XfsYanSBBodyDataJGB();
            sb.Body.DataJGB.DataHead = new XfsYanSBBodyDataJGBDataHead();
            // "FB071" is the same value that XSLKey returns, which ZenmetorCASignItem uses to pick
            // this table's signature entry.
            sb.Body.DataJGB.DataHead.FBDM = "FB071";
            // The name comes from NsrEnvironment.Nsrmc, while the header label shows
            // NsrBasicInfor.Nsrmc.
            sb.Body.DataJGB.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            // These must use the same arithmetic as the header label in LoadZenmetorControl, so the
            // saved period matches what was shown on screen.
            sb.Body.DataJGB.DataHead.SKSSQS = this.SSQS.AddDays(-this.SSQS.Day + 1).ToString("yyyyMMdd");
            sb.Body.DataJGB.DataHead.SKSSQZ = this.SSQZ.AddDays(this.SSQS.Day - 1).ToString("yyyyMMdd");
            // The saved fill date is always CurDate, even in folders where the header shows the
            // stored SBRQ.
            sb.Body.DataJGB.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The array is sized to the collected rows and filled in the same order.
            sb.Body.DataJGB.DataRows = new XfsYanSBBodyDataJGBDataRowsJGBRow[al.Count];
            al.CopyTo(sb.Body.DataJGB.DataRows);

            // Clearing the flag through the property skips the CA hiding, which happens only when
            // the value is true.
            Modified = false;
        }

        /// <summary>
        /// Raised with a null sender and null args after an import and after a delete. Single cell
        /// edits raise only Modified, not this event.
        /// </summary>
        public event EventHandler DataChanged = null;

        /// <param name="str_num"></param>
        /// <returns></returns>
        private string ResultForSave(string str_num)
        {
            // Zero and unparsable text are both stored as "0". Other values are stored with two
            // decimals, e.g. 1234.5 becomes "1234.50".
            decimal s = StaticLib.ToDecimal(str_num);
            // "###0.#0" gives no thousands separator and at least two decimals, and extra decimals
            // are rounded to two. A negative value keeps its sign.
            if (s != 0)
                return s.ToString("###0.#0");
            else
                return "0";
        }

        /// <summary>
        /// Switches the grid between editable and read-only. Of the controls this file adds to
        /// panelContent, only gridControl1 matches the type test in the first loop, because the
        /// labels sit inside panelHeader and panelFoot. The header value labels are then recoloured
        /// in the second loop.
        /// </summary>
        public void SetDisabledMode(bool disable)
        {
            if (disable)
            {
                foreach (System.Windows.Forms.Control c in this.panelContent.Controls)
                {
                    if (c is DevExpress.XtraGrid.GridControl
                        || c is System.Windows.Forms.Label || c is System.Windows.Forms.LinkLabel)
                    {
                        c.Enabled = !disable;
                        // The inactive colour is applied to every label first, and then the four
                        // value labels below are set back to black so they stay readable.
                        c.ForeColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                }

                foreach (System.Windows.Forms.Control c in this.panelHeader.Controls)
                {
                    if (c is System.Windows.Forms.Label)
                    {
                        if (c.Name == "labelNSRMC" || c.Name == "labelNSRSBH" ||
                            c.Name == "labelSSRQ" || c.Name == "labelTBRQ")
                            (c as System.Windows.Forms.Label).ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                // Re-enabling does not restore the grid's ForeColor that disabling changed. Only
                // the four header value labels get a colour back, TitleForColor.
                foreach (System.Windows.Forms.Control c in this.panelContent.Controls)
                {
                    if (c is DevExpress.XtraGrid.GridControl
                        || c is System.Windows.Forms.Label || c is System.Windows.Forms.LinkLabel)
                        c.Enabled = !disable;
                }

                foreach (System.Windows.Forms.Control c in this.panelHeader.Controls)
                {
                    if (c is System.Windows.Forms.Label)
                    {
                        if (c.Name == "labelNSRMC" || c.Name == "labelNSRSBH" ||
                            c.Name == "labelSSRQ" || c.Name == "labelTBRQ")
                            (c as System.Windows.Forms.Label).ForeColor = SbxmBase.TitleForColor;
                    }
                }
            }
        }

        public Hashtable DataRows
        {
            get
            {
                Hashtable hs = new Hashtable();

                #region 报表
                for (int i = 0; i < gridView1.RowCount; i++)
                {

                }
                #endregion

                return hs;
            }
        }

        /// <summary>
        /// Renumbers MXXH from 1 in grid display order, counting only rows that have a brand. For
        /// example, rows with brands A, (none) and B get 1, their old number, and 2.
        /// </summary>
        private void CalculateXH()
        {
            // 重新计算项目序号
            int num = 1;
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // A DBNull brand comes back as null from the `as string` cast, so an empty new row
                // is skipped as well.
                string pmdm = gridView1.GetRowCellValue(i, gridColumnJYPH) as string;
                // Rows with no brand (ZYPH) are skipped and keep their old MXXH, while the counter
                // keeps going only for rows that have one.
                if (pmdm == string.Empty || pmdm == null)
                {
                    continue;
                }
                gridView1.SetRowCellValue(i, gridColumnMXXH, num++);
                // Any renumbered row marks the sheet modified, which also hides the CA signature.
                Modified = true;
            }

            RefreshSummaryLine();
        }

        /// <summary>
        /// Fires for user edits and also for the SetRowCellValue calls made here and in ValidateRow
        /// and CalculateXH. The checks below are written so that those re-entries end without
        /// looping.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            #region

            // Writes to MXXH come from CalculateXH and ValidateRow. Returning here stops those
            // from marking the sheet modified on their own.
            if (e.Column.FieldName == "MXXH")
                return;

            if (e.Column.FieldName == "XL" || e.Column.FieldName == "JSJG")
            {
                // Display text is used here because, at this point, the edited cell may not have
                // reached the other column. Text that shows thousands separators, such as
                // "1,234.00", is parsed with the current culture.
                string xlStr = gridView1.GetRowCellDisplayText(e.RowHandle, gridColumnXL);
                string jsjgStr = gridView1.GetRowCellDisplayText(e.RowHandle, gridColumnJSJG);

                // Decimal.Parse's default style accepts the thousands separators of the "#,##0.#0"
                // display format. An empty display text counts as zero.
                decimal xl = (xlStr.Length > 0 ? Decimal.Parse(xlStr) : 0);
                decimal jsjg = (jsjgStr.Length > 0 ? Decimal.Parse(jsjgStr) : 0);

                // XSE is xl (万支) times jsjg (元/条) times 50 (条 per 万支), and a missing operand
                // counts as 0. This keeps the sales amount in step with either of its inputs.
                gridView1.SetRowCellValue(e.RowHandle, gridColumnXSE, xl * jsjg * 50);
            }

            // The brand and spec editors already have MaxLength 50. This covers values set without
            // the editor.
            if (e.Column.FieldName == "ZYPH" || e.Column.FieldName == "BZGG")
            {
                // Overlong brand or spec text is cut to 50 characters, matching the editor
                // MaxLength and the import limit. Setting the cell raises this handler again with
                // the shorter value.
                if (e.Value.ToString().Length > 50)
                    gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 50));
            }


            // Remarks pasted or set past 100 characters are cut back. The same 100 limit is
            // enforced by ErrorCheck and ImportExcel.
            if (e.Column.FieldName == "BZ")
            {
                if (e.Value.ToString().Length > 100)
                    gridView1.SetRowCellValue(e.RowHandle, e.Column, e.Value.ToString().Substring(0, 100));
            }

            // The XSE write above re-enters this handler with the XSE column. It skips both
            // branches and only reaches this line, so the recalculation does not repeat.
            this.Modified = true;

            #endregion
        }

        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Page settings are loaded per control type name from the account directory and applied to
        /// a new printing system. The report link then adds panelHeader above the grid and
        /// panelFoot below it and opens a preview owned by this control.
        /// </summary>
        public void PrintPreview()
        {
            PrintingSystem printingSystem = new PrintingSystem();
            string zenmetorPath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup pageSetupDlg = new FormZenmetorPageSetup(this.GetType().Name, zenmetorPath);
            pageSetupDlg.ZenmetorPageSetup(ref printingSystem);
            GridReportLink reportLink1 = new GridReportLink(printingSystem, this.gridControl1);
            reportLink1.UserControlSBXM = this;
            reportLink1.HeadContainer = this.panelHeader;
            reportLink1.FootContainer = this.panelFoot;
            reportLink1.PrintPreview(this);
        }

        /// <summary>
        /// Same setup as PrintPreview, but the report goes straight to the printer.
        /// </summary>
        public void Print()
        {
            PrintingSystem printingSystem = new PrintingSystem();
            string zenmetorPath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup pageSetupDlg = new FormZenmetorPageSetup(this.GetType().Name, zenmetorPath);
            pageSetupDlg.ZenmetorPageSetup(ref printingSystem);
            GridReportLink reportLink1 = new GridReportLink(printingSystem, this.gridControl1);
            reportLink1.UserControlSBXM = this;
            reportLink1.HeadContainer = this.panelHeader;
            reportLink1.FootContainer = this.panelFoot;
            reportLink1.Print();
        }

        private void RefreshSummaryLine()
        {
        }

        private void UserControlYlysxfpJSJG_Load(object sender, EventArgs e)
        {
            RefreshSummaryLine();
        }

        private void dataTableXSMX_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            RefreshSummaryLine();
        }

        /// <summary>
        /// Asks first, with No as the default button. After a Yes, renumbering, DataChanged and
        /// Modified run even when no row was selected.
        /// </summary>
        public void Delete()
        {
            DialogResult dr = MessageBox.Show("是否删除选定行？", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (dr != DialogResult.Yes)
                return;

            int[] selectedRows =
                gridView1.GetSelectedRows();
            if (selectedRows != null)
            {
                try
                {
                    // BeginUpdate holds back repainting until all selected rows are gone. The
                    // finally block ends the update even if a delete throws.
                    gridView1.BeginUpdate();

                    // Handles are sorted and deleted from the highest down, so removing a row
                    // never shifts the handles still waiting to be deleted.
                    Array.Sort(selectedRows);
                    for (int i = selectedRows.Length - 1; i >= 0; i--)
                        gridView1.DeleteRow(selectedRows[i]);
                }
                finally
                {
                    gridView1.EndUpdate();
                }
            }
            // Renumbering after the delete closes the gaps the removed rows left in MXXH.
            CalculateXH();

            if (DataChanged != null)
                DataChanged(null, null);

            Modified = true;
        }

        /// <summary>
        /// Checks the brand, spec, quantity, price and amount in that order, trimming whitespace,
        /// and stops at the first failure. A failed row makes the grid raise InvalidRowException
        /// and keep the row open for editing.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            string jypp = this.gridView1.GetRowCellValue(e.RowHandle, gridColumnJYPH) as string;
            if (jypp == null || jypp.Trim().Length == 0)
            {
                // The chain of nested checks stops at the first failure. rowErrorText carries that
                // message to InvalidRowException, which runs after this handler.
                e.Valid = false;
                this.rowErrorText = "卷烟牌号不能为空！";
            }
            else
            {
                string js = this.gridView1.GetRowCellValue(e.RowHandle, gridColumnBZGG) as string;
                if (js == null || js.Trim().Length == 0)
                {
                    e.Valid = false;
                    this.rowErrorText = "烟支包装规格不能为空！";
                }
                else
                {
                    object ynl = this.gridView1.GetRowCellValue(e.RowHandle, gridColumnXL);
                    // Zero is rejected only when it appears as the text "0" or "0.00", the same
                    // rule that ErrorCheck uses.
                    if (ynl == null || ynl.ToString().Trim().Length == 0 || ynl.ToString().Trim() == "0.00" || ynl.ToString().Trim() == "0")
                    {
                        e.Valid = false;
                        this.rowErrorText = "销量不能为空！";
                    }
                    else
                    {
                        object ynsjg = this.gridView1.GetRowCellValue(e.RowHandle, gridColumnJSJG);
                        if (ynsjg == null || ynsjg.ToString().Trim().Length == 0 || ynsjg.ToString().Trim() == "0.00" || ynsjg.ToString().Trim() == "0")
                        {
                            e.Valid = false;
                            this.rowErrorText = "消费税计税价格不能为空！";
                        }
                        else
                        {
                            object zsje = this.gridView1.GetRowCellValue(e.RowHandle, gridColumnXSE);
                            if (zsje == null || zsje.ToString().Trim().Length == 0 || zsje.ToString().Trim() == "0.00" || zsje.ToString().Trim() == "0")
                            {
                                e.Valid = false;
                                this.rowErrorText = "销售额不能为空！";
                            }
                            else
                            {
                                // Once a row passes every check, its sequence number is set to its
                                // row handle + 1, or for the new-item row (whose handle is no
                                // position) to the number after the table's rows. CalculateXH
                                // renumbers the rows after deletes.
                                this.gridView1.SetRowCellValue(e.RowHandle, gridColumnMXXH, gridView1.IsNewItemRow(e.RowHandle) ? dataTableXSMX.Rows.Count + 1 : e.RowHandle + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the message chosen by ValidateRow into the grid's error dialog, under the caption
        /// "错误".
        /// </summary>
        private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.WindowCaption = "错误";
            e.ErrorText = this.rowErrorText;
        }


        /// <summary>
        /// Tells the base class which label shows the signature text.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return this.labelCASignContent;
            }
        }

        /// <summary>
        /// Fixed point that the base class reads as the CA location.
        /// </summary>
        public override System.Drawing.Point CALocation
        {
            get
            {
                return new System.Drawing.Point(10, 2);
            }
        }

        /// <summary>
        /// Identifies this table among the signature entries. It equals the FBDM that Save writes
        /// into the block head.
        /// </summary>
        protected override string XSLKey
        {
            get
            { return "FB071"; }
        }

        /// <summary>
        /// Returns the first BDList entry whose BDID equals XSLKey. It returns null when the data
        /// is not an XfsYanSB, has no signature or an empty list, or has no matching entry.
        /// </summary>
        protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB).CASign != null
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB).CASign.BDList != null
                    && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB).CASign.BDList.Length > 0)
                {
                    foreach (Bravotix.Qyd.Data.CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB059.XfsYanSB).CASign.BDList)
                        if (item.BDID == this.XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Gives the base class the period caption label as the control it uses for the CA refresh.
        /// </summary>
        protected override System.Windows.Forms.Control caRefreshControl
        {
            get { return this.label30; }
        }
    }
}
