/*
 * Edits the deduction-calculation rows of an SB071 return in a banded grid bound to
 * dataTableDeduction; dataTableCodeList supplies item codes and rates, and a tree popup supplies
 * deduction nature codes. LoadZenmetorControl loads the code XML, fills the tree once and sets the
 * header labels, while LoadZenmetorData fills the code list and copies the Deduction2 rows into
 * the table. Cell edits chain SetRate, SetDeductionName and CalculateTax to fill each row's rate,
 * name and TAX. Save writes the table back to Deduction2, Check compares the TAX total with the
 * main form, and Print and PrintPreview render the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB071
{
	using SB071 = Bravotix.Qyd.Data.Zenmetor07.SB071;
	using SB061 = Bravotix.Qyd.Data.Zenmetor07.SB061;
	public class UserControlDeduction : UserControlSBXMBase
    {
        private Label labelTBRQ;
        private Label label8;
        private Label labelNSRMC;
        private Label label6;
        private Label labelSSQ;
        private Label labelNSRSBH;
        private Label label10;
        private Label label3;
        private Label labelhead;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        /// <summary>
        /// Hosts deductionList as the drop-down of the DEDUCTIONCODE editor; the constructor sizes
        /// it to the list.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        /// <summary>
        /// The corner band over the CODE column. Its header is painted by
        /// bandedGridView1_CustomDrawBandHeader on screen and by CustomDrawBand in print, and both
        /// recognize this band.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandTopLeft;
        /// <summary>
        /// Holds both tables; the grid binds to it through DataMember TableDeduction.
        /// </summary>
        private System.Data.DataSet dataSet1;
        /// <summary>
        /// One row per deduction line; its PRICERATE holds a percent, while the return stores the
        /// rate as a fraction.
        /// </summary>
        private System.Data.DataTable dataTableDeduction;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        /// <summary>
        /// Item codes with their NAME and RATE, filled by helper.LoadCodeList. The CODE column's
        /// lookup editor shows NAME and stores CODE, and SetRate reads RATE, which is a fraction.
        /// </summary>
        private System.Data.DataTable dataTableCodeList;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;

        /// <summary>
        /// Tree picker shown in the DEDUCTIONCODE popup; its TreeList is filled by
        /// helper.LoadDeductionTree, and it handles the popup's query events.
        /// </summary>
        private UserControlDeductionList deductionList;
        /// <summary>
        /// Replaced by a new PrintingSystem on every Print or PrintPreview.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;

		private System.ComponentModel.Container components = null;

        public UserControlDeduction()
		{
			InitializeComponent();

            // The tree popup is built after InitializeComponent, and the popup container is sized
            // to fit it.
            deductionList = new UserControlDeductionList();
            // The popup takes the list's size once, at construction.
            popupContainerControl1.Size = deductionList.Size;
            popupContainerControl1.Controls.Add(deductionList);
		}

        /// <summary>
        /// This is a single shared instance that is created lazily on first access. It is not
        /// thread-safe, which matters little for UI-thread use.
        /// </summary>
        private static UserControlDeduction instance = null;
        public static UserControlDeduction Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlDeduction();
                return instance;
            }
        }

        /// <summary>
        /// Casts the parent's Helper with as, so this is null when that Helper is not an
        /// SB071Helper; the tree, the code list and the name lookup all go through it.
        /// </summary>
        private SB071Helper helper
        {
            get
            {
                return ParentSbxmBase.Helper as SB071Helper;
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on Dispose(true); the base class then releases
			// the rest.
			if( disposing )
			{
				if(components != null)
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
            this.labelTBRQ = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelhead = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableDeduction = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataTableCodeList = new System.Data.DataTable();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandTopLeft = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableCodeList)).   BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.popupContainerControl1);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.gridControl1);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.labelTBRQ);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1112, 670);
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTBRQ.Location = new System.Drawing.Point(96, 96);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(111, 18);
            this.labelTBRQ.TabIndex = 2320;
            this.labelTBRQ.Text = "    年   月   日";
            this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(16, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 18);
            this.label8.TabIndex = 2319;
            this.label8.Text = "填表日期 ：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.Location = new System.Drawing.Point(480, 65);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(608, 23);
            this.labelNSRMC.TabIndex = 2321;
            this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(344, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 23);
            this.label6.TabIndex = 2318;
            this.label6.Text = "纳税人名称(公章)：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSSQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSSQ.Location = new System.Drawing.Point(8, 48);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(1112, 16);
            this.labelSSQ.TabIndex = 2317;
            this.labelSSQ.Text = "税款所属期：";
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNSRSBH.Location = new System.Drawing.Point(144, 65);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(189, 23);
            this.labelNSRSBH.TabIndex = 2316;
            this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(944, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 2314;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(16, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 2315;
            this.label3.Text = "纳税人识别号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelhead
            // 
            this.labelhead.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelhead.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelhead.Location = new System.Drawing.Point(8, 8);
            this.labelhead.Name = "labelhead";
            this.labelhead.Size = new System.Drawing.Size(1112, 40);
            this.labelhead.TabIndex = 2313;
            this.labelhead.Text = "本期减（免）税额计算表";
            this.labelhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "TableDeduction";
            this.gridControl1.DataSource = this.dataSet1;
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(16, 128);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1080, 472);
            this.gridControl1.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ReadOnlyColumn", new DevExpress.Utils.ViewStyleEx("ReadOnlyColumn", "", System.Drawing.Color.LightGray, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("BandPanel", new DevExpress.Utils.ViewStyleEx("BandPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 2322;
            this.gridControl1.Text = "gridControl1";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableDeduction,
            this.dataTableCodeList});
            // 
            // dataTableDeduction
            // 
            this.dataTableDeduction.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.dataTableDeduction.TableName = "TableDeduction";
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
            this.dataColumn16.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "DEDUCTIONNAME";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "PRICE";
            this.dataColumn2.DataType = typeof(decimal);
            this.dataColumn2.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "PRICERATE";
            this.dataColumn3.DataType = typeof(decimal);
            this.dataColumn3.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "COUNT";
            this.dataColumn4.DataType = typeof(decimal);
            this.dataColumn4.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "COUNTRATE";
            this.dataColumn5.DataType = typeof(decimal);
            this.dataColumn5.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "TAX";
            this.dataColumn6.DataType = typeof(decimal);
            this.dataColumn6.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.dataColumn24.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandTopLeft,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8});
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsView.ShowFooter = true;
            this.bandedGridView1.OptionsView.ShowGroupedColumns = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.OptionsView.ShowNewItemRow = true;
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.CustomDrawBandHeader += new DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventHandler(this.bandedGridView1_CustomDrawBandHeader);
            // 
            // gridBandTopLeft
            // 
            this.gridBandTopLeft.Columns.Add(this.bandedGridColumn1);
            this.gridBandTopLeft.Name = "gridBandTopLeft";
            this.gridBandTopLeft.RowCount = 3;
            this.gridBandTopLeft.Width = 185;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "1";
            this.bandedGridColumn1.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.bandedGridColumn1.FieldName = "CODE";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn1.SummaryItem.DisplayFormat = "合计";
            this.bandedGridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 185;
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
            this.repositoryItemLookUpEdit1.PopupWidth = 200;
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "CODE";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "减（免）性质代码";
            this.gridBand2.Columns.Add(this.bandedGridColumn2);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 111;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "2";
            this.bandedGridColumn2.ColumnEdit = this.repositoryItemPopupContainerEdit1;
            this.bandedGridColumn2.FieldName = "DEDUCTIONCODE";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 111;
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
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Location = new System.Drawing.Point(352, 416);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.TabIndex = 2325;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "减（免）项目名称";
            this.gridBand3.Columns.Add(this.bandedGridColumn3);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 267;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "3";
            this.bandedGridColumn3.FieldName = "DEDUCTIONNAME";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn3.StyleName = "ReadOnlyColumn";
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 267;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "减（免）金额";
            this.gridBand4.Columns.Add(this.bandedGridColumn4);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 137;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "4";
            this.bandedGridColumn4.FieldName = "PRICE";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn4.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 137;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "适用税率\r\n（从价定率）";
            this.gridBand5.Columns.Add(this.bandedGridColumn5);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 84;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "5(%)";
            this.bandedGridColumn5.FieldName = "PRICERATE";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn5.Visible = true;
            this.bandedGridColumn5.Width = 84;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "减（免）数量";
            this.gridBand6.Columns.Add(this.bandedGridColumn6);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 88;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.Caption = "6";
            this.bandedGridColumn6.FieldName = "COUNT";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn6.Visible = true;
            this.bandedGridColumn6.Width = 88;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "适用税率\r\n（从量定额）";
            this.gridBand7.Columns.Add(this.bandedGridColumn7);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 96;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "7";
            this.bandedGridColumn7.FieldName = "COUNTRATE";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn7.Visible = true;
            this.bandedGridColumn7.Width = 96;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "减（免）税额";
            this.gridBand8.Columns.Add(this.bandedGridColumn8);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 110;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.Caption = "8";
            this.bandedGridColumn8.FieldName = "TAX";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.Printable) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.bandedGridColumn8.StyleName = "ReadOnlyColumn";
            this.bandedGridColumn8.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn8.Visible = true;
            this.bandedGridColumn8.Width = 110;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(223, 600);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(873, 48);
            this.labelCASignContent.TabIndex = 2324;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 600);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(207, 48);
            this.labelCASignTitle.TabIndex = 2323;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlDeduction
            // 
            this.Controls.Add(this.labelSSQ);
            this.Controls.Add(this.labelhead);
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlDeduction";
            this.Size = new System.Drawing.Size(1136, 696);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.Controls.SetChildIndex(this.labelhead, 0);
            this.Controls.SetChildIndex(this.labelSSQ, 0);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableCodeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Private Property
        private bool treeLoaded = false;
        #endregion
        #region Public Method
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();

            ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
            // The deduction tree is filled only once for each instance. The code XML is reloaded
            // on every call.
            if (!treeLoaded)
            {
                helper.LoadDeductionTree(deductionList.TreeList);
                treeLoaded = true;
            }
            // In the HD folder the header comes from the taxpayer's basic information and the
            // current date; otherwise it comes from the saved return's head.
            if (NsrEnvironment.CurFolder == FolderType.HD)
                LoadHD2Control();
            else
                LoadReport2Control(ZenmetorData as SB071);
            // The period label is set in both branches.
            LoadSSQ();
        }
        #endregion

        #region Private Method
        private void LoadSSQ()
        {
            // This replaces the designer caption "税款所属期：" with the two dates alone, each with
            // month and day written without leading zeros.
            labelSSQ.Text = SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
        }

        private void LoadHD2Control()
        {
            this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
            this.labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
        }

        /// <summary>
        /// report must be non-null and have a Head, so outside the HD folder ZenmetorData must be
        /// an SB071 when this runs.
        /// </summary>
        private void LoadReport2Control(SB071 report)
        {
            labelNSRMC.Text = report.Head.NSRMC;
            labelNSRSBH.Text = report.Head.NSRSBH;
            // SBRQ must be at least 8 characters long and start with yyyyMMdd; otherwise Substring
            // or ParseExact throws.
            labelTBRQ.Text = DateTime.ParseExact(report.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年M月d日");
        }

        public override void PostEditor()
        {
            // Pending edits are committed to the data table before anyone reads it, for example
            // before Save or Check.
            this.bandedGridView1.PostEditor();
            this.bandedGridView1.UpdateCurrentRow();
        }
        #endregion

        #region TreeList PopUp Option
        /// <summary>
        /// The three popup events are passed to deductionList. The CancelEventArgs let it stop the
        /// popup from opening or closing, and QueryResultValue lets it set the value written to
        /// DEDUCTIONCODE, whose change then fills DEDUCTIONNAME through
        /// bandedGridView1_CellValueChanged.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            deductionList.QueryCloseUp(e);
        }

        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            deductionList.QueryPopUp(e);
        }

        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            deductionList.QueryResultValue(e);
        }
        #endregion

        #region CustomDrawBandHeader
        private void bandedGridView1_CustomDrawBandHeader(object sender, DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventArgs e)
        {
            // Only the corner band is drawn here; other bands keep the default painting because
            // Handled stays false for them.
            if (e.Band.Name == "gridBandTopLeft")
            {
                // The default band header is painted first, then a diagonal line and two captions
                // split it into an upper-right and a lower-left label.
                e.Painter.DrawObject(e.Info);
                Rectangle r = e.Bounds;
                Graphics g = e.Graphics;
                // Pens.Black is a shared framework pen, so it is used without creating or
                // disposing one.
                Pen redPen = Pens.Black;
                g.DrawLine(redPen, 0, 0, e.Bounds.Width, e.Bounds.Height-2);

                // The upper half holds "项目" centered, and the lower half holds the item-name
                // caption aligned left, leaving room on each side of the diagonal.
                Rectangle upRect = new Rectangle(0, 6, e.Bounds.Width - 6, e.Bounds.Height / 2 - 6);
                Rectangle downRect = new Rectangle(4, e.Bounds.Height / 2, e.Bounds.Width - 4, e.Bounds.Height / 2 - 6);
                StringFormat f = new StringFormat();
                f.Alignment = StringAlignment.Center;
                f.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString("项目", this.Font, Brushes.Black, upRect, f);
                f.Alignment = StringAlignment.Near;
                f.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString("应税消费品名称", this.Font, Brushes.Black, downRect, f);
                // Handled stops the grid from painting the default header again over the custom
                // drawing.
                e.Handled = true;
            }
        }
        #endregion

        public override void LoadZenmetorData()
        {
            // The code list is filled before the rows so the CODE lookup editor can show a name
            // for each loaded code.
            helper.LoadCodeList(dataTableCodeList);

            // The table is cleared first so that reloading does not duplicate rows. If there is no
            // Deduction2, the grid is left empty.
            dataTableDeduction.Rows.Clear();
            if(ZenmetorData is SB071)
            {
                SB071 report = ZenmetorData as SB071;
                if(report.Body.Deduction2!=null)
                {
                    DataRow row;
                    // This assumes DataRows is not null whenever Deduction2 is set.
                    foreach(SB061.DeductionRow item in report.Body.Deduction2.DataRows)
                    {
                        row = dataTableDeduction.NewRow();
                        // Mixed-case names such as "Code" reach the upper-case columns because
                        // DataTable column lookup ignores case when no two columns differ only by
                        // case.
                        row["Code"] = item.Code;
                        row["DeductionCode"] = item.DeductionCode;
                        row["DeductionName"] = item.DeductionName;
                        // decimal.Parse uses the current culture and throws on empty or
                        // non-numeric text, so every numeric field of a stored row must hold a
                        // number.
                        row["Price"] = decimal.Parse(item.Price);
                        // The stored rate is a fraction and the grid shows it as a percent, so it
                        // is multiplied by 100 here; Save divides by 100 again. Example: a stored
                        // 0.3 shows as 30.
                        row["PriceRate"] = decimal.Parse(item.PriceRate) * 100;
                        row["Count"] = decimal.Parse(item.Count);
                        row["CountRate"] = decimal.Parse(item.CountRate);
                        row["Tax"] = decimal.Parse(item.Tax);
                        // Rows added straight to the table bypass the grid's cell events, so the
                        // stored TAX is shown as saved and is not recalculated.
                        dataTableDeduction.Rows.Add(row);
                    }
                }
            }
        }
        /// <summary>
        /// sender must be an SB071. Like LoadZenmetorData, this relies on case-insensitive column
        /// lookup for names such as "Price".
        /// </summary>
        public override void Save(object sender)
        {
            SB071 report = sender as SB071;
            report.Body.Deduction2 = new SB061.Deduction();
            report.Body.Deduction2.DataHead = new FBDataHead();
            report.Body.Deduction2.DataHead.FBDM = XSLKey;
            report.Body.Deduction2.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            report.Body.Deduction2.DataHead.SKSSQ = string.Empty;
            report.Body.Deduction2.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Rows are rebuilt from scratch on every save, and Index is renumbered 1..n in table
            // order. Any earlier Deduction2 is replaced.
            report.Body.Deduction2.DataRows = new SB061.DeductionRow[dataTableDeduction.Rows.Count];
            for(int i=0;i<dataTableDeduction.Rows.Count;i++)
            {
                report.Body.Deduction2.DataRows[i] = new SB061.DeductionRow();
                report.Body.Deduction2.DataRows[i].Index = (i+1).ToString();
                // The "as string" casts turn a DBNull cell into null, whereas the ToString calls
                // below turn it into an empty string.
                report.Body.Deduction2.DataRows[i].Code = dataTableDeduction.Rows[i]["Code"] as string;
                report.Body.Deduction2.DataRows[i].DeductionCode = dataTableDeduction.Rows[i]["DeductionCode"] as string;
                report.Body.Deduction2.DataRows[i].DeductionName = dataTableDeduction.Rows[i]["DeductionName"] as string;
                // Decimal ToString uses the current culture, which matches decimal.Parse on load
                // as long as the culture does not change.
                report.Body.Deduction2.DataRows[i].Price = dataTableDeduction.Rows[i]["Price"].ToString();
                // This reverses the ×100 applied in LoadZenmetorData and SetRate, so the return keeps a
                // fraction. Example: a grid value of 30 is saved as "0.3". The cast needs
                // PRICERATE to hold a decimal, and its column default of 0 covers rows the user
                // never touched.
                report.Body.Deduction2.DataRows[i].PriceRate = ((decimal)dataTableDeduction.Rows[i]["PriceRate"] / 100).ToString();
                report.Body.Deduction2.DataRows[i].Count = dataTableDeduction.Rows[i]["Count"].ToString();
                report.Body.Deduction2.DataRows[i].CountRate = dataTableDeduction.Rows[i]["CountRate"].ToString();
                report.Body.Deduction2.DataRows[i].Tax = dataTableDeduction.Rows[i]["Tax"].ToString();
            }
        }

        /// <summary>
        /// When the item code changes, this copies that code's RATE from dataTableCodeList into
        /// PRICERATE as a percent; for example, a RATE of 0.05 puts 5 in the cell.
        /// </summary>
        private void SetRate(CellValueChangedEventArgs e)
        {
            if (string.Compare(e.Column.FieldName, "CODE", true) != 0)
                return;
            // Single quotes are doubled so that a code containing one does not break the Select
            // filter. Only the first match is used.
            DataRow[] rows = dataTableCodeList.Select("CODE='" + Convert.ToString(e.Value).Replace("'", "''") + "'");
            // An unknown or cleared code leaves the current rate as it is.
            if (rows.Length == 0)
                return;
            DataRow row = rows[0];
            // The code-list RATE is a fraction and is turned into a percent to match the PRICERATE
            // column. Setting the cell raises CellValueChanged again, and that run recalculates
            // TAX.
            this.bandedGridView1.SetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["PRICERATE"], (decimal)row["RATE"]*100);
        }

        /// <summary>
        /// When the deduction nature code changes, DEDUCTIONNAME is filled from
        /// helper.GetDeductionNameByCode, and a value that is not a string is looked up as null.
        /// The name write raises CellValueChanged again for DEDUCTIONNAME, which none of the three
        /// steps act on.
        /// </summary>
        private void SetDeductionName(CellValueChangedEventArgs e)
        {
            if (string.Compare(e.Column.FieldName, "DEDUCTIONCODE", true) != 0)
                return;
            this.bandedGridView1.SetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["DEDUCTIONNAME"], helper.GetDeductionNameByCode(e.Value as string));
        }
        private void CalculateTax(CellValueChangedEventArgs e)
        {
            // Names are compared ignoring case, because the grid reports "PRICE" while this list
            // spells it "Price". TAX is not in the list, so setting it here does not start this
            // calculation again.
            if (string.Compare(e.Column.FieldName, "Price", true) == 0 ||
                string.Compare(e.Column.FieldName, "PriceRate", true) == 0 ||
                string.Compare(e.Column.FieldName, "Count", true) == 0 ||
                string.Compare(e.Column.FieldName, "CountRate", true) == 0)
            {
                // Each of the four casts throws if the cell holds DBNull; the decimal columns
                // default to 0, which covers new rows.
                decimal price = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["PRICE"]);
                decimal priceRate = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["PRICERATE"]);
                decimal count = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["COUNT"]);
                decimal countRate = (decimal)this.bandedGridView1.GetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["COUNTRATE"]);
                // PRICERATE is a percent, so it is divided by 100 before use; the ad-valorem part
                // and the per-unit part are added. Example: price 1000 at 30% plus count 50 at 0.5
                // gives 300 + 25 = 325.
                this.bandedGridView1.SetRowCellValue(e.RowHandle, this.bandedGridView1.Columns["TAX"], ReportHelper.Round(price * priceRate / 100 + count * countRate));
            }
        }

        /// <summary>
        /// Trace: choosing a CODE whose RATE is 0.3 makes SetRate write 30 to PRICERATE. That
        /// nested event skips SetRate and SetDeductionName and runs CalculateTax, which writes TAX.
        /// TAX is in no step's list, so the chain stops there. Back in the outer call, CODE matches
        /// neither of the later steps.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The order matters. SetRate and SetDeductionName each write another cell, and those
            // writes raise this event again, where CalculateTax picks up the new rate. Each helper
            // checks the field name and ignores columns that are not its own.
            SetRate(e);
            SetDeductionName(e);
            CalculateTax(e);
        }

        #region HDControl Interfaces
        /// <summary>
        /// Used as the prefix of every Check message.
        /// </summary>
        public override string Title
        {
            get
            {
                return "本期减（免）税额明细表";
            }
        }
        /// <summary>
        /// Returns one message per failed rule, in row order, with the total check last; an empty
        /// array means the page passed. Row numbers in messages are the row handle plus one.
        /// </summary>
        public object[] Check()
        {
            ArrayList data = new ArrayList();

            // Totals TAX over the data rows for the check against the main form. For example, rows
            // of 325 and 100 give 425, which the main form's deduction must equal exactly.
            decimal allTax = 0;
            for (int i = 0; i < this.bandedGridView1.DataRowCount; ++i)
            {
                // The new-item row is skipped, so an empty placeholder row never produces an
                // error.
                if (this.bandedGridView1.IsNewItemRow(i))
                    continue;
                object temp = this.bandedGridView1.GetRowCellValue(i, this.bandedGridView1.Columns["CODE"]);
                // Only null and DBNull count as empty here; a cell holding an empty string passes.
                if (temp == DBNull.Value || temp == null)
                    data.Add(Title + "第" + (i + 1).ToString() + "行“应税消费品名称”不能为空！");

                temp = this.bandedGridView1.GetRowCellValue(i, this.bandedGridView1.Columns["DEDUCTIONCODE"]);
                if (temp == DBNull.Value || temp == null)
                    data.Add(Title + "第" + (i + 1).ToString() + "行“减（免）性质代码”不能为空！");

                // This sums the TAX of every data row, including rows that failed the checks
                // above.
                allTax += (decimal)this.bandedGridView1.GetRowCellValue(i, this.bandedGridView1.Columns["TAX"]);
            }
            // The sum must equal the main form's deduction exactly, with no tolerance. Each row's
            // TAX has already been rounded by ReportHelper.Round.
            if (allTax != UserControlBattery.Instance.Deduction)
                data.Add(Title+"中“减（免）税额”应与主表“本期减（免）税额”栏数值一致！");
            return (data.ToArray());
        }
        /// <summary>
        /// Deletes the selected rows after a Yes/No confirmation.
        /// </summary>
        public void Delete()
        {
            // The confirmation defaults to No, so pressing Enter keeps the rows.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            int[] selects = this.bandedGridView1.GetSelectedRows();
            // BeginUpdate and EndUpdate are paired in try/finally so the grid repaints even if a
            // deletion throws.
            if (selects != null)
            {
                try
                {
                    this.bandedGridView1.BeginUpdate();
                    // Rows are deleted from the highest handle down, so a deletion does not shift
                    // the handles still waiting to be deleted.
                    Array.Sort(selects);
                    for (int i = selects.Length - 1; i >= 0; --i)
                    {
                        // The new-item row cannot be deleted and is skipped.
                        if (this.bandedGridView1.IsNewItemRow(selects[i]))
                            continue;
                        this.bandedGridView1.DeleteRow(selects[i]);
                    }
                }
                finally
                {
                    this.bandedGridView1.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Builds the print document from the page setup stored under PageSetupKey in the account
        /// directory and sends it straight to the printer, with no preview.
        /// </summary>
        public void Print()
        {
            printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            FormZenmetorPageSetup oSetup = new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
            oSetup.ZenmetorPageSetup(ref printingSystem);
            // When no saved page setup exists, the page is landscape with 1-unit side margins and
            // no auto width.
            if (!oSetup.ExistConfig)
            {
                printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = true;
                oSetup.AutoWidth = false;
            }

            // Coordinates in the printing helpers below are in millimetres.
            printingSystem.Graph.PageUnit = GraphicsUnit.Millimeter;
            printingSystem.Begin();

            printingSystem.Graph.Modifier = BrickModifier.Detail;
            printingSystem.Graph.BeginUnionRect();
            // 创建打印元素
            BasicFun fun = new BasicFun();
            // The handler lets CustomDrawBand draw the split corner header in print, where the
            // on-screen painting in bandedGridView1_CustomDrawBandHeader does not apply.
            fun.CustomDrawBand += new BasicFun.CustomDrawBandHandler(this.CustomDrawBand);

            printingSystem.Graph.Modifier = BrickModifier.Detail;
            fun.DrawBandedGridHeadBand(gridControl1, printingSystem, 1,1);
            printingSystem.Graph.Modifier = BrickModifier.Detail;
            fun.DrawBandedGridViewDetail(gridControl1, printingSystem, 1, 1,0);
            // The signature labels are drawn UnGrouped, after the grid header and detail have gone
            // into the Detail area.
            printingSystem.Graph.Modifier = BrickModifier.UnGrouped;
            fun.DrawControl(labelCASignTitle, new Point(0, 0), printingSystem);
            fun.DrawControl(labelCASignContent, new Point(0, 0), printingSystem);

            // The base class adds the signature image to the same graph before the document is
            // closed.
            base.DrawCAImage(printingSystem.Graph);

            printingSystem.End();
            printingSystem.Print();            
        }

        /// <summary>
        /// Repeats the build steps of Print exactly, so a layout change made in one must also be
        /// made in the other for the preview to match the printout.
        /// </summary>
        public void PrintPreview()
        {
            printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            FormZenmetorPageSetup oSetup = new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
            oSetup.ZenmetorPageSetup(ref printingSystem);
            if (!oSetup.ExistConfig)
            {
                printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = true;
                oSetup.AutoWidth = false;
            }

            printingSystem.Graph.PageUnit = GraphicsUnit.Millimeter;
            printingSystem.Begin();

            printingSystem.Graph.Modifier = BrickModifier.Detail;
            printingSystem.Graph.BeginUnionRect();
            // 创建打印元素
            BasicFun fun = new BasicFun();
            fun.CustomDrawBand += new BasicFun.CustomDrawBandHandler(this.CustomDrawBand);


            printingSystem.Graph.Modifier = BrickModifier.Detail;
            fun.DrawBandedGridHeadBand(gridControl1, printingSystem, 1,1);
            printingSystem.Graph.Modifier = BrickModifier.Detail;
            fun.DrawBandedGridViewDetail(gridControl1, printingSystem, 1, 1,0);
            printingSystem.Graph.Modifier = BrickModifier.UnGrouped;
            fun.DrawControl(labelCASignTitle, new Point(0, 0), printingSystem);
            fun.DrawControl(labelCASignContent, new Point(0, 0), printingSystem);

            base.DrawCAImage(printingSystem.Graph);
            printingSystem.End();
            // PrintPreview builds the same document as Print but shows it modally instead of
            // sending it to the printer.
            printingSystem.PreviewForm.ShowDialog(this);
        }

        public void CustomDrawBand(CustomDrawBandArg e)
        {
            // This is the printed version of the split header. It adds the diagonal plus the top
            // and left borders, because with Handled set the default band drawing is suppressed.
            if (e.Band.Equals(gridBandTopLeft))
            {
                RectangleF r = e.Bounds;

                // Each caption gets half of the band height.
                RectangleF upRect = new RectangleF (0, 0, e.Bounds.Width, e.Bounds.Height/2);
                RectangleF downRect = new RectangleF(0, e.Bounds.Height / 2, e.Bounds.Width, e.Bounds.Height / 2);
                 
                // On paper "项目" is right-aligned in the upper half, unlike the centered caption on
                // screen; the padding spaces keep both captions off the borders.
                BrickStringFormat f = new BrickStringFormat(StringFormatFlags.LineLimit, StringAlignment.Far, StringAlignment.Center);
                e.Graphics.StringFormat = f;
                e.Graphics.DrawString("项目  ", Color.Black, upRect, BorderSide.None);

                f = new BrickStringFormat(StringFormatFlags.LineLimit, StringAlignment.Near, StringAlignment.Center);
                e.Graphics.StringFormat = f;
                e.Graphics.DrawString("  应税消费品名称", Color.Black, downRect, BorderSide.None);

                // The diagonal runs corner to corner in the band's own coordinates, from top-left
                // to bottom-right.
                e.Graphics.DrawLine(new PointF(0, 0), new PointF(e.Bounds.Width, e.Bounds.Height), Color.Black, 1);
                e.Graphics.DrawLine(new PointF(0, 0), new PointF(0, e.Bounds.Height), Color.Black, 1);
                e.Graphics.DrawLine(new PointF(0, 0), new PointF(e.Bounds.Width, 0), Color.Black, 1);
                e.Handled = true;
            }
        }
        #endregion

        #region CAImage Printing
        protected override System.Windows.Forms.Label caLabel
        {
            get { return this.labelCASignContent; }
        }


        public override System.Drawing.Point CALocation
        {
            get
            {
                return new Point(16, 8);
            }
        }

        protected override System.Windows.Forms.Control caRefreshControl
        {
            get { return this.label3; }
        }
        #endregion

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Save stamps this into DataHead.FBDM, so it identifies the saved section.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB133"; }
        }
    }
}
