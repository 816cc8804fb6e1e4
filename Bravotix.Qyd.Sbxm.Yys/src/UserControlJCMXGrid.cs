/*
 * Shows a per-document deduction detail grid bound to dataTableJCMX, with two small tables feeding
 * the dropdowns for tax item and document type. LoadZenmetorControl fills the header labels.
 * LoadZenmetorData refills the two dropdown tables from DJ_SZPM and the DM_DJ_JCPZZL code table,
 * then refills the detail rows from the current return. Save writes the grid rows back into a
 * fresh detail section of the return object it is given. Grid events keep the row numbers, the
 * totals label and the column 8 check in step. DataChanged and the DataRows property let other
 * screens follow the per-item totals of column 8.
 */
namespace Bravotix.Qyd.Sbxm.Yys {
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Collections;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Data;

    /// <summary>
    /// This is the detail sheet of turnover deductions. Each row is one document, and column 8 may
    /// not exceed column 6.
    /// </summary>
    public class UserControlJCMXGrid : Bravotix.Qyd.Data.UserControlSBXMBase {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// Holds the detail table and both dropdown tables; the grid reaches the detail table
        /// through DataMember "TableJCMX".
        /// </summary>
        private System.Data.DataSet dataSet1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private System.Data.DataColumn dataColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        /// <summary>
        /// Looks up dataTableZSPM by ZSPMDM. Save and CellValueChanged also use it to turn an item
        /// code into names, so a code missing from that table gives no row there.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditZSPM;
        /// <summary>
        /// Looks up dataTablePZZL by PZZLDM; Save reads the document type name from it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPZZL;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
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
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelFoot;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        /// <summary>
        /// The rows being edited, one per document; the two amount columns are decimal and default
        /// to 0.
        /// </summary>
        private System.Data.DataTable dataTableJCMX;
        /// <summary>
        /// Choices for column 2, refilled by LoadZenmetorData, and only in the Declare folder.
        /// </summary>
        private System.Data.DataTable dataTableZSPM;
        private System.Data.DataTable dataTablePZZL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnZSPM;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnXH;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnXM;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		/// <summary>
		/// Holds the column totals text written by RefreshSummaryLine.
		/// </summary>
		private System.Windows.Forms.Label labelSum;

        /// <summary>
        /// One shared screen is created on first access; the constructor is private.
        /// </summary>
        public static UserControlJCMXGrid Instance {
            get { 
                if (instance == null)
					instance = new UserControlJCMXGrid();
				return instance;
            }
        }
        /// <summary>
        /// Static, so once created the same control, with its rows and cached code table, is reused
        /// by every caller of Instance.
        /// </summary>
        private static UserControlJCMXGrid instance;

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Cache for the DM_DJ_JCPZZL property; it stays null until a file is found and read.
        /// </summary>
        private Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL dm_dj_jcpzzl;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Handlers are attached after InitializeComponent, because the view and table are created
        /// there.
        /// </summary>
        private UserControlJCMXGrid() {
            InitializeComponent();

            this.Load += new System.EventHandler(this.UserControlJCMXGrid_Load);
            // RowChanged also fires for the Rows.Add calls in LoadZenmetorData, so the totals
            // label is refreshed while data loads.
            dataTableJCMX.RowChanged += new DataRowChangeEventHandler(dataTableJCMX_RowChanged);

            this.bandedGridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.bandedGridView1_ShowingEditor);
            this.bandedGridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.bandedGridView1_InvalidRowException);
            // ValidateRow only marks the row invalid; InvalidRowException then sets the caption
            // and text of the message the grid shows.
            this.bandedGridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.bandedGridView1_ValidateRow);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
        }

        protected override void Dispose( bool disposing ) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.dataTableZSPM = new System.Data.DataTable();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataTablePZZL = new System.Data.DataTable();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumnXM = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumnZSPM = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemLookUpEditZSPM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumnXH = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemLookUpEditPZZL = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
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
			this.label2 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelFoot = new System.Windows.Forms.Panel();
			this.labelSum = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJCMX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZZL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditZSPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPZZL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFoot.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.gridControl1);
			this.panelContent.Controls.Add(this.panelHeader);
			this.panelContent.Controls.Add(this.panelFoot);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(816, 550);
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.gridControl1.DataMember = "TableJCMX";
			this.gridControl1.DataSource = this.dataSet1;
			// 
			// 
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(4, 96);
			this.gridControl1.MainView = this.bandedGridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemLookUpEditZSPM,
																												 this.repositoryItemLookUpEditPZZL,
																												 this.repositoryItemDateEdit1,
																												 this.repositoryItemTextEdit1});
			this.gridControl1.Size = new System.Drawing.Size(804, 336);
			this.gridControl1.Styles.AddReplace("ColumnHeaderStyle", new DevExpress.Utils.ViewStyleEx("ColumnHeaderStyle", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl1.TabIndex = 0;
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
																				 this.dataColumn11});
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
			this.dataColumn5.ColumnName = "XH";
			this.dataColumn5.DataType = typeof(int);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "JCPZZLDM";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "JCPZZLMC";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "JCPZHM";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "JCPZKJJE";
			this.dataColumn9.DataType = typeof(decimal);
			this.dataColumn9.DefaultValue = new decimal(0);
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "JCPZKJRQ";
			this.dataColumn10.DataType = typeof(System.DateTime);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "BQJCJE";
			this.dataColumn11.DataType = typeof(decimal);
			this.dataColumn11.DefaultValue = new decimal(0);
			// 
			// dataTableZSPM
			// 
			this.dataTableZSPM.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn12,
																				 this.dataColumn13,
																				 this.dataColumn16,
																				 this.dataColumn17});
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
			// dataTablePZZL
			// 
			this.dataTablePZZL.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn14,
																				 this.dataColumn15});
			this.dataTablePZZL.TableName = "TablePZZL";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "PZZLDM";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "PZZLMC";
			// 
			// bandedGridView1
			// 
			this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																										this.gridBand1,
																										this.gridBand2,
																										this.gridBand3});
			this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
																												  this.bandedGridColumnXM,
																												  this.bandedGridColumnZSPM,
																												  this.bandedGridColumnXH,
																												  this.bandedGridColumn4,
																												  this.bandedGridColumn5,
																												  this.bandedGridColumn6,
																												  this.bandedGridColumn7,
																												  this.bandedGridColumn8});
			this.bandedGridView1.Name = "bandedGridView1";
			this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
			this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
			this.bandedGridView1.OptionsPrint.PrintFooter = false;
			this.bandedGridView1.OptionsPrint.PrintGroupFooter = false;
			this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
			this.bandedGridView1.OptionsView.ShowGroupedColumns = false;
			this.bandedGridView1.OptionsView.ShowGroupPanel = false;
			this.bandedGridView1.OptionsView.ShowNewItemRow = true;
			// 
			// gridBand1
			// 
			this.gridBand1.Caption = "税目";
			this.gridBand1.Columns.Add(this.bandedGridColumnXM);
			this.gridBand1.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 65;
			// 
			// bandedGridColumnXM
			// 
			this.bandedGridColumnXM.Caption = "1";
			this.bandedGridColumnXM.FieldName = "ZSXMMC";
			this.bandedGridColumnXM.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumnXM.Name = "bandedGridColumnXM";
			this.bandedGridColumnXM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
			this.bandedGridColumnXM.Visible = true;
			this.bandedGridColumnXM.Width = 65;
			// 
			// gridBand2
			// 
			this.gridBand2.Caption = "应税项目";
			this.gridBand2.Columns.Add(this.bandedGridColumnZSPM);
			this.gridBand2.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand2.Name = "gridBand2";
			this.gridBand2.Width = 114;
			// 
			// bandedGridColumnZSPM
			// 
			this.bandedGridColumnZSPM.Caption = "2";
			this.bandedGridColumnZSPM.ColumnEdit = this.repositoryItemLookUpEditZSPM;
			this.bandedGridColumnZSPM.FieldName = "ZSPMDM";
			this.bandedGridColumnZSPM.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumnZSPM.Name = "bandedGridColumnZSPM";
			this.bandedGridColumnZSPM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumnZSPM.Visible = true;
			this.bandedGridColumnZSPM.Width = 114;
			// 
			// repositoryItemLookUpEditZSPM
			// 
			this.repositoryItemLookUpEditZSPM.AutoHeight = false;
			this.repositoryItemLookUpEditZSPM.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditZSPM.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC", "ZSPMMC", 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditZSPM.DataSource = this.dataTableZSPM;
			this.repositoryItemLookUpEditZSPM.DisplayMember = "ZSPMMC";
			this.repositoryItemLookUpEditZSPM.Name = "repositoryItemLookUpEditZSPM";
			this.repositoryItemLookUpEditZSPM.NullString = "";
			this.repositoryItemLookUpEditZSPM.ShowHeader = false;
			this.repositoryItemLookUpEditZSPM.ValueMember = "ZSPMDM";
			// 
			// gridBand3
			// 
			this.gridBand3.Caption = "减除项目";
			this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
																									 this.gridBand4,
																									 this.gridBand5,
																									 this.gridBand6,
																									 this.gridBand7,
																									 this.gridBand8,
																									 this.gridBand9});
			this.gridBand3.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand3.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.gridBand3.Name = "gridBand3";
			this.gridBand3.Width = 608;
			// 
			// gridBand4
			// 
			this.gridBand4.Caption = "序号";
			this.gridBand4.Columns.Add(this.bandedGridColumnXH);
			this.gridBand4.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand4.Name = "gridBand4";
			this.gridBand4.Width = 38;
			// 
			// bandedGridColumnXH
			// 
			this.bandedGridColumnXH.Caption = "3";
			this.bandedGridColumnXH.FieldName = "XH";
			this.bandedGridColumnXH.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumnXH.Name = "bandedGridColumnXH";
			this.bandedGridColumnXH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
			this.bandedGridColumnXH.Visible = true;
			this.bandedGridColumnXH.Width = 38;
			// 
			// gridBand5
			// 
			this.gridBand5.Caption = "减除凭证种类";
			this.gridBand5.Columns.Add(this.bandedGridColumn4);
			this.gridBand5.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand5.Name = "gridBand5";
			this.gridBand5.Width = 110;
			// 
			// bandedGridColumn4
			// 
			this.bandedGridColumn4.Caption = "4";
			this.bandedGridColumn4.ColumnEdit = this.repositoryItemLookUpEditPZZL;
			this.bandedGridColumn4.FieldName = "JCPZZLDM";
			this.bandedGridColumn4.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn4.Name = "bandedGridColumn4";
			this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumn4.Visible = true;
			this.bandedGridColumn4.Width = 110;
			// 
			// repositoryItemLookUpEditPZZL
			// 
			this.repositoryItemLookUpEditPZZL.AutoHeight = false;
			this.repositoryItemLookUpEditPZZL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditPZZL.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PZZLMC", "PZZLMC", 53, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditPZZL.DataSource = this.dataTablePZZL;
			this.repositoryItemLookUpEditPZZL.DisplayMember = "PZZLMC";
			this.repositoryItemLookUpEditPZZL.Name = "repositoryItemLookUpEditPZZL";
			this.repositoryItemLookUpEditPZZL.NullString = "";
			this.repositoryItemLookUpEditPZZL.ShowHeader = false;
			this.repositoryItemLookUpEditPZZL.ValueMember = "PZZLDM";
			// 
			// gridBand6
			// 
			this.gridBand6.Caption = "减除凭证号码";
			this.gridBand6.Columns.Add(this.bandedGridColumn5);
			this.gridBand6.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand6.Name = "gridBand6";
			this.gridBand6.Width = 99;
			// 
			// bandedGridColumn5
			// 
			this.bandedGridColumn5.Caption = "5";
			this.bandedGridColumn5.ColumnEdit = this.repositoryItemTextEdit1;
			this.bandedGridColumn5.FieldName = "JCPZHM";
			this.bandedGridColumn5.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn5.Name = "bandedGridColumn5";
			this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumn5.Visible = true;
			this.bandedGridColumn5.Width = 99;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 10;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// gridBand7
			// 
			this.gridBand7.Caption = "减除凭证开具金额";
			this.gridBand7.Columns.Add(this.bandedGridColumn6);
			this.gridBand7.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand7.Name = "gridBand7";
			this.gridBand7.Width = 113;
			// 
			// bandedGridColumn6
			// 
			this.bandedGridColumn6.Caption = "6";
			this.bandedGridColumn6.FieldName = "JCPZKJJE";
			this.bandedGridColumn6.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn6.Name = "bandedGridColumn6";
			this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumn6.SummaryItem.DisplayFormat = "减除凭证开具金额合计： {0:c2}";
			this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn6.Visible = true;
			this.bandedGridColumn6.Width = 113;
			// 
			// gridBand8
			// 
			this.gridBand8.Caption = "减除凭证开具日期";
			this.gridBand8.Columns.Add(this.bandedGridColumn7);
			this.gridBand8.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand8.Name = "gridBand8";
			this.gridBand8.Width = 119;
			// 
			// bandedGridColumn7
			// 
			this.bandedGridColumn7.Caption = "7";
			this.bandedGridColumn7.ColumnEdit = this.repositoryItemDateEdit1;
			this.bandedGridColumn7.DisplayFormat.FormatString = "yyyy年M月d日";
			this.bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.bandedGridColumn7.FieldName = "JCPZKJRQ";
			this.bandedGridColumn7.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn7.Name = "bandedGridColumn7";
			this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumn7.Visible = true;
			this.bandedGridColumn7.Width = 119;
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
			// gridBand9
			// 
			this.gridBand9.Caption = "本期应减除金额";
			this.gridBand9.Columns.Add(this.bandedGridColumn8);
			this.gridBand9.HeaderStyleName = "ColumnHeaderStyle";
			this.gridBand9.Name = "gridBand9";
			this.gridBand9.Width = 129;
			// 
			// bandedGridColumn8
			// 
			this.bandedGridColumn8.Caption = "8应≤6";
			this.bandedGridColumn8.FieldName = "BQJCJE";
			this.bandedGridColumn8.HeaderStyleName = "ColumnHeaderStyle";
			this.bandedGridColumn8.Name = "bandedGridColumn8";
			this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
			this.bandedGridColumn8.SummaryItem.DisplayFormat = "本期应减除金额合计： {0:c2}";
			this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.bandedGridColumn8.Visible = true;
			this.bandedGridColumn8.Width = 129;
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
			this.panelHeader.Controls.Add(this.label2);
			this.panelHeader.Controls.Add(this.labelTitle);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(816, 94);
			this.panelHeader.TabIndex = 1;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(416, 72);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(120, 16);
			this.label30.TabIndex = 139;
			this.label30.Text = "税款所属时间：";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSSRQ
			// 
			this.labelSSRQ.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelSSRQ.Location = new System.Drawing.Point(500, 72);
			this.labelSSRQ.Name = "labelSSRQ";
			this.labelSSRQ.Size = new System.Drawing.Size(296, 16);
			this.labelSSRQ.TabIndex = 140;
			this.labelSSRQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.ForeColor = System.Drawing.Color.Navy;
			this.labelTBRQ.Location = new System.Drawing.Point(660, 56);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(136, 16);
			this.labelTBRQ.TabIndex = 138;
			this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(604, 56);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 137;
			this.label29.Text = "填表日期：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRNM
			// 
			this.labelNSRNM.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelNSRNM.Location = new System.Drawing.Point(348, 56);
			this.labelNSRNM.Name = "labelNSRNM";
			this.labelNSRNM.Size = new System.Drawing.Size(120, 16);
			this.labelNSRNM.TabIndex = 136;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(276, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 135;
			this.label1.Text = "电脑代码：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelNSRMC.Location = new System.Drawing.Point(124, 72);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(296, 16);
			this.labelNSRMC.TabIndex = 134;
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelNSRSBH.Location = new System.Drawing.Point(124, 56);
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
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 131;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 48);
			this.label2.TabIndex = 130;
			this.label2.Text = "附表六：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(816, 48);
			this.labelTitle.TabIndex = 129;
			this.labelTitle.Text = "营业税营业额减除项目明细表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panelFoot
			// 
			this.panelFoot.Controls.Add(this.labelSum);
			this.panelFoot.Controls.Add(this.label25);
			this.panelFoot.Controls.Add(this.label24);
			this.panelFoot.Controls.Add(this.label23);
			this.panelFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFoot.Location = new System.Drawing.Point(0, 438);
			this.panelFoot.Name = "panelFoot";
			this.panelFoot.Size = new System.Drawing.Size(816, 112);
			this.panelFoot.TabIndex = 2;
			// 
			// labelSum
			// 
			this.labelSum.Location = new System.Drawing.Point(8, 0);
			this.labelSum.Name = "labelSum";
			this.labelSum.Size = new System.Drawing.Size(768, 23);
			this.labelSum.TabIndex = 121;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(4, 88);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(648, 23);
			this.label25.TabIndex = 120;
			this.label25.Text = "      2.每一凭证填写一行，并按税目、征收项目填写。";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(4, 72);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(648, 16);
			this.label24.TabIndex = 119;
			this.label24.Text = "注： 1.征收项目为公路、内河、近海运输的纳税人取得货物运输业发票需减除的，填入附表八，不在本表填列。";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(4, 40);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(216, 23);
			this.label23.TabIndex = 118;
			this.label23.Text = "企业负责人：";
			this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// UserControlJCMXGrid
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlJCMXGrid";
			this.Size = new System.Drawing.Size(840, 576);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableJCMX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePZZL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditZSPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPZZL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelFoot.ResumeLayout(false);

		}

		#endregion

        #region --  ISBXM 成员 ------------------------------------
        /// <summary>
        /// Fixed title of this sheet.
        /// </summary>
        public override string Title {
            get { return "减除项目明细表"; }
        }
        /// <summary>
        /// LoadZenmetorData reads this through Instance, so the cache that matters is the one on
        /// the shared instance.
        /// </summary>
        public Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL DM_DJ_JCPZZL {
            get
            {
                // The table is cached only after a file name is found. A missing file returns null
                // and is looked up again on the next call.
                if (dm_dj_jcpzzl == null)
                {//获取文件名
                    string hedsjFilename = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DM_DJ_JCPZZL");
                    // Both a null and an empty file name count as not found.
                    if (hedsjFilename == null || hedsjFilename == string.Empty) return null;
                    // The as cast gives null when the file does not hold this type; the field then
                    // stays null and the next call tries again.
                    dm_dj_jcpzzl = StaticLib.DeSerialize(hedsjFilename, typeof(Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL)) as Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZL;
                }
                return dm_dj_jcpzzl;
            }
        }
        
        /// <summary>
        /// This is null when ZenmetorData is not a Yys; LoadZenmetorData checks for that before reading.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor.SB039.Yys yys {
            get { return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.SB039.Yys; }
        }

        /// <summary>
        /// Fills only the header labels; the grid rows are handled by LoadZenmetorData.
        /// </summary>
        public override void LoadZenmetorControl() {
	        labelNSRMC.Text = NsrBasicInfor.Nsrmc;
	        labelNSRNM.Text = NsrBasicInfor.Nsrnm;
	        labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
	        // The fill date comes from CurDate, while the period label below is worked out from
	        // SBNY.
	        labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy 年 M 月 d 日");

            // The first day of SBNY's month is stepped back one month. Subtracting SBNY's day
            // gives the last day of the previous month. If SBNY falls on day 15 of month M, the
            // period runs from day 1 of M-1 to the last day of M-1.
            labelSSRQ.Text = "自 " + NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1).ToString("yyyy 年 M 月 d 日") +
                             " 至 " + NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyy 年 M 月 d 日");
        }

        public override void LoadZenmetorData() {
            // Each list is cleared before refilling, so loading again does not duplicate rows.
            dataTableZSPM.Rows.Clear();
    	    // Items are listed only in the Declare folder. Items whose row appears in
    	    // UserControlHWYSYYYEJCXMQDGrid.HDRows are left out, so they cannot be picked here.
    	    if(NsrEnvironment.CurFolder == FolderType.Declare && DJ_SZPM.SZPM != null && DJ_SZPM.SZPM.Length > 0)
                foreach(Bravotix.Qyd.Data.Hd.TypeSzpmRow rowZSPM in DJ_SZPM.SZPM)
			        if(rowZSPM.ZSXMDM == "02" && Array.IndexOf(UserControlHWYSYYYEJCXMQDGrid.HDRows, UserControlYYSJTYS.Instance.GetRow(rowZSPM.ZSPMDM)) < 0)
    			        dataTableZSPM.Rows.Add(new object[]{rowZSPM.ZSPMDM, rowZSPM.ZSPMDM_MC, rowZSPM.ZSXMDM, rowZSPM.ZSXMDM_MC});

            // Only code-table rows whose JCZLDM is "1" become document type choices; each is
            // stored as code and name.
            dataTablePZZL.Rows.Clear();
    	    // The code table must load in the Declare folder, because Items is read without a null
    	    // check.
    	    if(NsrEnvironment.CurFolder == FolderType.Declare)
    	        foreach(Bravotix.Qyd.Data.Hd07.DM_DJ_JCPZZLRow rowPZZL in Instance.DM_DJ_JCPZZL.Items)
			        if(rowPZZL.JCZLDM == "1")
    			        dataTablePZZL.Rows.Add(new object[]{rowPZZL.JCPZDM, rowPZZL.JCPZMC});

		    // Unlike the two dropdown tables, the detail rows are reloaded in every folder, not
		    // only in Declare.
		    dataTableJCMX.Rows.Clear();
            // If any level from the return down to DataRows is missing, the grid stays empty after
            // the Clear above.
            if(yys != null && yys.Body != null && yys.Body.Datajcmx != null && yys.Body.Datajcmx.DataRows != null)
            {
                foreach(Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDatajcmxRow rowJCMX in yys.Body.Datajcmx.DataRows)
                {
                    // NewRow starts both amount columns at 0 before the file's values are copied
                    // in.
                    DataRow dataRow = dataTableJCMX.NewRow();
                    // XH must hold an integer string, or int.Parse throws.
                    dataRow["XH"] = int.Parse(rowJCMX.XH);
                    // The file's XM goes into ZSXMDM, JCKJJE into JCPZKJJE and JCDKJE into BQJCJE;
                    // Save maps them back the other way.
                    dataRow["ZSXMDM"] = rowJCMX.XM;
                    dataRow["ZSXMMC"] = rowJCMX.XMMC;
                    dataRow["ZSPMDM"] = rowJCMX.ZSPMDM;
                    dataRow["ZSPMMC"] = rowJCMX.ZSPMMC;
                    dataRow["JCPZZLDM"] = rowJCMX.JCPZZL;
                    dataRow["JCPZZLMC"] = rowJCMX.JCPZZLMC;
                    dataRow["JCPZHM"] = rowJCMX.JCPZHM;
                    // Only an exact empty string means no date. Any other text must match
                    // yyyyMMdd, or ParseExact throws.
                    if(rowJCMX.JCKJRQ == string.Empty) 
                        dataRow["JCPZKJRQ"] = DBNull.Value;
                    else
                        dataRow["JCPZKJRQ"] = DateTime.ParseExact(rowJCMX.JCKJRQ, "yyyyMMdd", null);
                    dataRow["JCPZKJJE"] = StaticLib.ToDecimal(rowJCMX.JCKJJE);
                    dataRow["BQJCJE"] = StaticLib.ToDecimal(rowJCMX.JCDKJE);
                    // Each Rows.Add raises RowChanged, which refreshes the totals label.
                    dataTableJCMX.Rows.Add(dataRow);
                }
            }
        }

        /// <summary>
        /// The sender must be an SB039 Yys with a Body, since the result of the as cast and its
        /// Body are used without a null check.
        /// </summary>
        public override void Save(object sender) {
            // The open editor is closed and the current row is committed first. Otherwise a value
            // still being typed would not be in dataTableJCMX when it is read below.
            this.bandedGridView1.CloseEditor();
            this.bandedGridView1.UpdateCurrentRow();
            Bravotix.Qyd.Data.Zenmetor.SB039.Yys sb039 = sender as Bravotix.Qyd.Data.Zenmetor.SB039.Yys;

            // Collects the rows to save in the order of dataTableJCMX.Rows, which may differ from
            // the order shown in the view.
            ArrayList arrayList = new ArrayList();
            foreach(System.Data.DataRow dataRow in dataTableJCMX.Rows) {
                // A DBNull cell gives null through as string, so both unset and empty codes are
                // caught by the next test.
                string zspmdm = dataRow["ZSPMDM"] as string;
                // Rows without a tax item are not saved.
                if(zspmdm == string.Empty || zspmdm == null) continue;
                Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDatajcmxRow row = new Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDatajcmxRow();
                // The item code must exist in the lookup list filled by LoadZenmetorData. XM is taken
                // from that list, not from the row.
                DataRowView dataRowView = this.repositoryItemLookUpEditZSPM.GetDataSourceRowByKeyValue(zspmdm) as DataRowView;
                // Uses the row found in the item lookup table; a code that is not in dataTableZSPM
                // leaves dataRowView null.
                row.XM = dataRowView["ZSXMDM"] as string;
                row.XMMC = dataRow["ZSXMMC"] as string;
                // The same row number is written to both XH and JCXH.
                row.XH = dataRow["XH"].ToString();
                row.ZSPMDM = dataRow["ZSPMDM"] as string;
                // The item and document type names are taken from the current lookup lists by
                // code, not from the name columns in the row.
                row.ZSPMMC = this.repositoryItemLookUpEditZSPM.GetDisplayValueByKeyValue(row.ZSPMDM) as string;
                row.JCXH = dataRow["XH"].ToString();
                row.JCPZZL = dataRow["JCPZZLDM"] as string;
                row.JCPZZLMC = this.repositoryItemLookUpEditPZZL.GetDisplayValueByKeyValue(row.JCPZZL) as string;
                row.JCPZHM = dataRow["JCPZHM"] as string;
                // Both amount casts need decimal cells; the columns default to 0 for new rows.
                row.JCKJJE = ((decimal)dataRow["JCPZKJJE"]).ToString();
                // The date is written back in the same yyyyMMdd form LoadZenmetorData parses, and as an
                // empty string when it is absent.
                row.JCKJRQ = dataRow["JCPZKJRQ"] == DBNull.Value ? string.Empty : ((DateTime)dataRow["JCPZKJRQ"]).ToString("yyyyMMdd");
                row.JCDKJE = ((decimal)dataRow["BQJCJE"]).ToString();
                arrayList.Add(row);
            }
            // The whole detail section is replaced on each save, so rows deleted in the grid leave
            // no trace.
            sb039.Body.Datajcmx = new Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDatajcmx();
            sb039.Body.Datajcmx.DataHead = new Bravotix.Qyd.Data.Zenmetor.SB039.YysFBDataHead();
            // The detail head gets the fixed code FB035, the taxpayer name, an empty SKSSQ and
            // today's date as yyyyMMdd.
            sb039.Body.Datajcmx.DataHead.FBDM = "FB035";
            sb039.Body.Datajcmx.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            sb039.Body.Datajcmx.DataHead.SKSSQ = "";
            sb039.Body.Datajcmx.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The array is sized to the rows collected, so a grid with no item rows saves an empty
            // array rather than null.
            sb039.Body.Datajcmx.DataRows = new Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDatajcmxRow[arrayList.Count];
            arrayList.CopyTo(sb039.Body.Datajcmx.DataRows);
        }

        #endregion

        /// <summary>
        /// Raised when an item code or column 8 changes, and after Delete.
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// A new table is built on every read, keyed by item code, holding the sum of column 8. Two
        /// rows of item A with 100 and 50 give A = 150. Rows without a code are left out.
        /// </summary>
        public System.Collections.Hashtable DataRows {
            // Reads through the view's rows rather than dataTableJCMX, so it sums what the grid
            // currently holds.
            get { 
                Hashtable ht = new Hashtable();
                for(int i = 0; i < this.bandedGridView1.RowCount; i++) {
                    string zspmdm = this.bandedGridView1.GetRowCellValue(i, bandedGridColumnZSPM) as string;
                    if(zspmdm == string.Empty || zspmdm == null) continue;
                    if(!ht.ContainsKey(zspmdm)) ht.Add(zspmdm, (decimal)0);
                    decimal ye = (decimal)ht[zspmdm];
                    // The cast needs column 8 to hold a decimal in every row that has an item
                    // code.
                    ye += (decimal)this.bandedGridView1.GetRowCellValue(i, bandedGridColumn8);
                    ht[zspmdm] = ye;
                }
                return ht;
            }
        }

        /// <summary>
        /// Only rows with a tax item are numbered, from 1 upward. Rows A, blank, B get 1, their old
        /// value, 2. Rows without a tax item keep whatever XH they had.
        /// </summary>
        private void CalculateXH() {
            // Numbers follow the view's row handles from 0 upward, so they match the order the
            // rows are shown in.
            int xh = 1;
            for(int i = 0; i < this.bandedGridView1.RowCount; i++) {
                string zspmdm = this.bandedGridView1.GetRowCellValue(i, bandedGridColumnZSPM) as string;
                if(zspmdm == string.Empty || zspmdm == null) continue;
                // This write raises CellValueChanged for XH, which returns at once, so numbering
                // does not run again from inside itself.
                this.bandedGridView1.SetRowCellValue(i, this.bandedGridColumnXH, xh++);
            }
            // The totals label is refreshed after numbering, so Delete also updates the totals
            // through this call.
            RefreshSummaryLine();
        }

        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            // XH is written by CalculateXH through SetRowCellValue. Returning here keeps that
            // write from setting off more handling.
            if(e.Column.FieldName == "XH") return;
            if(e.Column.FieldName == "ZSPMDM") {
                // Looks up the chosen code in dataTableZSPM to fill column 1 with the matching
                // item name.
                DataRowView row = this.repositoryItemLookUpEditZSPM.GetDataSourceRowByKeyValue(e.Value) as DataRowView;
                // An unknown or cleared code clears the item name.
                this.bandedGridView1.SetRowCellValue(e.RowHandle, this.bandedGridColumnXM, row == null ? (object)DBNull.Value : row["ZSXMMC"]);
            }
            // Only the item code and column 8 feed DataRows, so only they raise DataChanged.
            if(e.Column.FieldName == "ZSPMDM" || e.Column.FieldName == "BQJCJE") if(this.DataChanged != null) this.DataChanged(sender, e);
            // Rows are renumbered only when a row with no XH yet gets a tax item. Changing the
            // item of a row that is already numbered keeps its number.
            if(e.Column.FieldName == "ZSPMDM" && this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridColumnXH) == DBNull.Value) CalculateXH();
        }

        private void bandedGridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
            // Every column except the item and XH stays locked until an item is chosen. Rows
            // without one are skipped by Save, DataRows and numbering.
            if(this.bandedGridView1.FocusedColumn.FieldName != "ZSPMDM" && this.bandedGridView1.FocusedColumn.FieldName != "XH") {
                // On the new-item row nothing has been entered yet, so the cell reads as null or
                // DBNull and editing is blocked there too.
                object obj = this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridColumnZSPM);
                if(obj == null || obj == DBNull.Value) {
                    MessageBox.Show(this, "请先选择应税项目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Page setup is read per control type and account folder. The header and footer panels
        /// print around the grid.
        /// </summary>
        public void PrintPreview() {
            // A new printing system is built on each call, so page settings from an earlier
            // preview do not carry over except through the setup form.
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            string folder = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup form = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.GetType().Name, folder);
            // The report link is created after this call, because printingSystem is passed by
            // reference and the link must use whatever object the call leaves in it.
            form.ZenmetorPageSetup(ref printingSystem);
            Bravotix.Qyd.Print.GridReportLink gridReportLink = new Bravotix.Qyd.Print.GridReportLink(printingSystem, this.gridControl1);
            gridReportLink.HeadContainer = this.panelHeader;
            gridReportLink.FootContainer = this.panelFoot;
            gridReportLink.PrintPreview(this);
        }
        /// <summary>
        /// Same page setup and header and footer panels as PrintPreview, but sends the report to
        /// the printer without a preview.
        /// </summary>
        public void Print() {
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            string folder = NsrEnvironment.AccountDirectory;
            Bravotix.Qyd.AppForms.FormZenmetorPageSetup form = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.GetType().Name, folder);
            form.ZenmetorPageSetup(ref printingSystem);
            Bravotix.Qyd.Print.GridReportLink gridReportLink = new Bravotix.Qyd.Print.GridReportLink(printingSystem, this.gridControl1);
            gridReportLink.HeadContainer = this.panelHeader;
            gridReportLink.FootContainer = this.panelFoot;
            gridReportLink.Print();
        }
        /// <summary>
        /// Grid footer printing is off. This label in panelFoot carries the column totals, as both
        /// the screen and FootContainer show it.
        /// </summary>
        private void RefreshSummaryLine(){
            // The text is rebuilt from empty each time, so totals do not pile up across calls.
            this.labelSum.Text = string.Empty;
            // In this view only columns 6 and 8 have a Sum summary, so the label shows those two
            // totals, each followed by four spaces.
            foreach(DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.bandedGridView1.Columns)
                if(gridColumn.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None)
                    this.labelSum.Text += gridColumn.SummaryText + "    ";
	    }

        /// <summary>
        /// Fills the totals label when the control first loads, before any row has changed.
        /// </summary>
        private void UserControlJCMXGrid_Load(object sender, System.EventArgs e) {
            RefreshSummaryLine();
        }

        /// <summary>
        /// RowChanged covers added and edited rows only. Deletions refresh the totals through
        /// CalculateXH in Delete.
        /// </summary>
        private void dataTableJCMX_RowChanged(object sender, DataRowChangeEventArgs e) {
            RefreshSummaryLine();
        }
        public void Delete()
        {
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // Gives the row handles of the selected rows, which the loop below deletes one by one.
            int[] selectedRows = this.bandedGridView1.GetSelectedRows();
            if (selectedRows != null)
            {
                try
                {
                    // EndUpdate sits in finally, so the view is unlocked even if a deletion
                    // throws.
                    this.bandedGridView1.BeginUpdate();
                    Array.Sort(selectedRows);
                    // Rows are deleted from the highest handle down, so each deletion leaves the
                    // handles still to be deleted unchanged. With handles 1 and 3, deleting 1
                    // first would shift row 3 to handle 2.
                    for (int i = selectedRows.Length - 1; i >= 0; i--)
                        this.bandedGridView1.DeleteRow(selectedRows[i]);
                }
                finally
                {
                    this.bandedGridView1.EndUpdate();
                }
            }
            // Renumbering runs even when no rows were selected, and it refreshes the totals label
            // as well.
            CalculateXH();
            // DataChanged is raised with null sender and arguments, and handlers must accept both.
            if (DataChanged != null)
                DataChanged(null, null);
        }

        private void bandedGridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
            // Both casts need decimal cells. The columns default to 0, so new rows start valid.
            decimal dkje = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridColumn8);
            // Column 6 is read the same way, so both cells must hold decimals for the comparison.
            decimal kjje = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridColumn6);
            // An equal amount is accepted. Column 8 at 100 against column 6 at 100 passes; 101
            // against 100 fails.
            if(dkje > kjje) {
                e.Valid = false;
                // Both columns are flagged, so both cells show the error mark while the row is
                // invalid.
                this.bandedGridView1.SetColumnError(this.bandedGridColumn8, "8应≤6");
                this.bandedGridView1.SetColumnError(this.bandedGridColumn6, "8应≤6");
            }
        }

        /// <summary>
        /// This replaces the default error text with the column 8 ≤ column 6 rule, asked as a
        /// question.
        /// </summary>
        private void bandedGridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
            // Runs only after ValidateRow has set e.Valid to false; only the caption and text
            // change here.
            e.WindowCaption = "错误";
            e.ErrorText = "列8[本期应减除金额] 应≤ 列6[减除凭证开具金额]\r\n\r\n是否需要修改该数值？";
        }
    }
}
