/*
 * Collects and saves the FB152 report. A modal dialog shows the taxpayer's current business-tax
 * items in a read-only grid (TableYYS) and lets the user pick up to five VAT product rows in an
 * editable grid (TableYGZ). LoadZenmetorData fills both tables through FB152Helper, reusing a
 * previously saved report when one exists, and LoadZenmetorControl must run after it. While rows
 * are edited, the gridView2 handlers derive each row's tax method, simple-levy item and rate from
 * its product code, and they block the edits the rules forbid. Saving validates the rows,
 * serializes them under a header, signs an XSL-transformed abstract of the XML, and writes the
 * signed report to the to-send folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.FB152
{
	/// <summary>
	/// 针对FB152（营业税纳税人全部改征增值税申报报告表）的采集报告表界面类
	/// </summary>
    public class FormFB152 : SbxmBase
	{
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Data.DataSet dataSet1;
        /// <summary>
        /// Rows loaded by helper.LoadYYSPM. They are shown only in gridView1 and are always written
        /// first on save, with ZSXM "02".
        /// </summary>
        private System.Data.DataTable dataTableYYS;
        /// <summary>
        /// Rows the user edits in gridView2. Rows flagged READONLY come from the helper's load and
        /// cannot be deleted or edited, and they skip the method checks on save.
        /// </summary>
        private System.Data.DataTable dataTableYGZ;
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
        private System.Windows.Forms.Label labelNSRLX;
        /// <summary>
        /// Editor for the ZSPM column of gridView2. The constructor binds it so the cell stores a
        /// PMDM code and shows its PMMC name.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private Button buttonDelete;
        private Button buttonAdd;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Hidden column that carries the READONLY flag. The format condition in
        /// InitializeComponent uses it to grey out locked rows.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReadOnly;
        private DataColumn dataColumn14;
        private Button buttonSave;
        /// <summary>
        /// Fixed two-choice editor for JSFS. gridView2_CustomRowCellEdit only assigns it to a row
        /// when a general taxpayer may choose the method.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxJSFS;
        private System.Windows.Forms.Button buttonSkip;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Typed view of the base Helper. It is null if the base holds a helper of another type,
        /// and every handler below dereferences it without a check.
        /// </summary>
        private FB152Helper helper
        {
            get { return this.Helper as FB152Helper; }
        }

        /// <summary>
        /// Cache of one lookup editor per product code, filled by CreateEditor. Each code's item
        /// table is fetched once, and the same editor instance is reused for every row and every
        /// repaint.
        /// </summary>
        private Hashtable editorTable = new Hashtable();

        /// <summary>
        /// Builds the designer layout, then points the product lookup at the shared
        /// FB152Helper.DataTableYGZPM table. The gridView2 handlers are attached here rather than
        /// in InitializeComponent.
        /// </summary>
        public FormFB152()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            repositoryItemLookUpEdit1.DataSource = FB152Helper.DataTableYGZPM;
            repositoryItemLookUpEdit1.DisplayMember = "PMMC";
            repositoryItemLookUpEdit1.ValueMember = "PMDM";
            gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView2_CellValueChanged);
            gridView2.ShowingEditor += new CancelEventHandler(gridView2_ShowingEditor);
            gridView2.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView2_CustomRowCellEdit);
            gridView2.InitNewRow += new DevExpress.Data.InitNewRowEventHandler(gridView2_InitNewRow);
            gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView2_CustomDrawCell);            
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB152));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelNSRLX = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableYYS = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataTableYGZ = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnReadOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxJSFS = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonSkip = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableYYS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableYGZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxJSFS)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(672, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "    根据财政部、国家税务总局颁布的财税〔2016〕36号《关于全面推开营业税改征增值" +
                "税试点的通知》，自2016年5月1日起，建筑业、房地产业、金融业、生活服务业等全部营" +
                "业税纳税人，由缴纳营业税改为缴纳增值税。";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "您的纳税人类型：";
            // 
            // labelNSRLX
            // 
            this.labelNSRLX.Location = new System.Drawing.Point(120, 80);
            this.labelNSRLX.Name = "labelNSRLX";
            this.labelNSRLX.TabIndex = 2;
            this.labelNSRLX.Text = "一般纳税人";
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "TableYYS";
            this.gridControl1.DataSource = this.dataSet1;
            // 
            // 
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(16, 136);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(680, 118);
            this.gridControl1.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, SystemColors.Control, SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyleEx("FocusedCell", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8F), ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseImage))), System.Drawing.Color.Gainsboro, SystemColors.WindowText, System.Drawing.Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, SystemColors.WindowText, System.Drawing.Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("Row", new DevExpress.Utils.ViewStyleEx("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8F), DevExpress.Utils.StyleOptions.StyleEnabled, System.Drawing.Color.Gainsboro, SystemColors.WindowText, System.Drawing.Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", SystemColors.Control, System.Drawing.Color.Blue, SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 3;
            this.gridControl1.Text = "gridControl1";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableYYS,
            this.dataTableYGZ});
            // 
            // dataTableYYS
            // 
            this.dataTableYYS.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn11});
            this.dataTableYYS.TableName = "TableYYS";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ZSXM";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ZSPM";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "JSFS";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "NSQX";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "SL";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ZSPMMC";
            // 
            // dataTableYGZ
            // 
            this.dataTableYGZ.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14});
            this.dataTableYGZ.TableName = "TableYGZ";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "ZSXM";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "ZSPM";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "JSFS";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "NSQX";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "SL";
            this.dataColumn10.DataType = typeof(decimal);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "JYZSFS";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "READONLY";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = ((object)(false));
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "ZSPMMC";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnDM,
            this.gridColumnPM,
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumnSL});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnDM
            // 
            this.gridColumnDM.Caption = "征收项目";
            this.gridColumnDM.FieldName = "ZSXM";
            this.gridColumnDM.Name = "gridColumnDM";
            this.gridColumnDM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
            this.gridColumnDM.VisibleIndex = 0;
            this.gridColumnDM.Width = 119;
            // 
            // gridColumnPM
            // 
            this.gridColumnPM.Caption = "征收品目";
            this.gridColumnPM.FieldName = "ZSPMMC";
            this.gridColumnPM.Name = "gridColumnPM";
            this.gridColumnPM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(680));
            this.gridColumnPM.VisibleIndex = 1;
            this.gridColumnPM.Width = 216;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "计税方式";
            this.gridColumn3.FieldName = "JSFS";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
            this.gridColumn3.StyleName = "Style1";
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 111;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "纳税期限";
            this.gridColumn1.FieldName = "NSQX";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(958));
            this.gridColumn1.StyleName = "Style1";
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 125;
            // 
            // gridColumnSL
            // 
            this.gridColumnSL.Caption = "税率";
            this.gridColumnSL.DisplayFormat.FormatString = "#0%";
            this.gridColumnSL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnSL.FieldName = "SL";
            this.gridColumnSL.Name = "gridColumnSL";
            this.gridColumnSL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
            this.gridColumnSL.VisibleIndex = 4;
            this.gridColumnSL.Width = 95;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(264, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "您当前营业税核定项目";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 264);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(264, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "请选择您的营改增品目";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // gridControl2
            // 
            this.gridControl2.DataMember = "TableYGZ";
            this.gridControl2.DataSource = this.dataSet1;
            // 
            // 
            // 
            this.gridControl2.EmbeddedNavigator.Name = "";
            this.gridControl2.Location = new System.Drawing.Point(16, 288);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemComboBoxJSFS});
            this.gridControl2.Size = new System.Drawing.Size(680, 152);
            this.gridControl2.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, SystemColors.Control, SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl2.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.Color.Gainsboro, SystemColors.WindowText, System.Drawing.Color.Gainsboro, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl2.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", SystemColors.Control, System.Drawing.Color.Blue, SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl2.TabIndex = 5;
            this.gridControl2.Text = "gridControl2";
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumnReadOnly});
            this.gridView2.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            new DevExpress.XtraGrid.StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, null, "Style1", true, null, this.gridColumnReadOnly, true)});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "征收项目";
            this.gridColumn2.FieldName = "ZSXM";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 106;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "征收品目";
            this.gridColumn4.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn4.FieldName = "ZSPM";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 119;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PMMC")});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullString = "";
            this.repositoryItemLookUpEdit1.PopupWidth = 250;
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "计税方式";
            this.gridColumn5.FieldName = "JSFS";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(136));
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 119;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "纳税期限";
            this.gridColumn6.FieldName = "NSQX";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 101;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "税率/征收率";
            this.gridColumn7.DisplayFormat.FormatString = "#0%";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "SL";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(552));
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 82;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "简易征收项目";
            this.gridColumn8.FieldName = "JYZSFS";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(398));
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 139;
            // 
            // gridColumnReadOnly
            // 
            this.gridColumnReadOnly.Caption = "gridColumn9";
            this.gridColumnReadOnly.FieldName = "READONLY";
            this.gridColumnReadOnly.Name = "gridColumnReadOnly";
            // 
            // repositoryItemComboBoxJSFS
            // 
            this.repositoryItemComboBoxJSFS.AutoHeight = false;
            this.repositoryItemComboBoxJSFS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxJSFS.Items.AddRange(new object[] {
            "一般计税方式",
            "简易计税方式"});
            this.repositoryItemComboBoxJSFS.Name = "repositoryItemComboBoxJSFS";
            this.repositoryItemComboBoxJSFS.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 516);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(680, 32);
            this.label6.TabIndex = 7;
            this.label6.Text = "    根据《营业税改征增值税试点实施办法》，第十八条 一般纳税人发生应税行为适用一" +
                "般计税方法计税。一般纳税人发生财政部和国家税务总局规定的特定应税行为，可以选择" +
                "适用简易计税方法计税，但一经选择，36个月内不得变更。";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(616, 448);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "删除(&D)";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 584);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(384, 23);
            this.label7.TabIndex = 9;
            this.label7.Text = "    如有任何问题，请联系主管税务机关";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(616, 616);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "保存(&S)";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(520, 448);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.Text = "增加(&A)";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSkip.Location = new System.Drawing.Point(528, 616);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.TabIndex = 12;
            this.buttonSkip.Text = "退出(&C)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 548);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(680, 23);
            this.label3.TabIndex = 13;
            this.label3.Text = "    不需采集，选择退出。";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 488);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(672, 28);
            this.label8.TabIndex = 14;
            this.label8.Text = "    一般纳税人对特定品目选择简易计税方式的，申报该品目时按照相关规定，既可采用简易" +
                "计税方式，也可采用一般计税方式。2016年5月1日前已核定的品目，如需变更计税方式，请" +
                "到主管税务机关办理。";
            // 
            // FormFB152
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(712, 664);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonSkip);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelNSRLX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFB152";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "纳税人经营项目采集";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableYYS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableYGZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxJSFS)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        public override void LoadZenmetorData()
        {            
            // The base load runs first. ZenmetorData is then replaced only when a saved report
            // file exists in the folder currently in use, which is the to-send or the sent
            // directory.
            base.LoadZenmetorData();

            string path = Path.Combine(NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory, Helper.reportFileName);
            if (File.Exists(path)) ZenmetorData = StaticLib.DeSerialize(path, typeof(Data.Zenmetor07.FB152));

            // The helper calls run after ZenmetorData is settled, so LoadYGZPM sees the saved
            // report when there is one and otherwise sees whatever the base load left.
            helper.LoadAccountData();
            helper.LoadYYSPM(this.dataTableYYS);
            helper.LoadYGZPM(this.dataTableYGZ, ZenmetorData);
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();            
            // helper.YBNSR is read here, so this method depends on the data loaded by
            // LoadZenmetorData.
            this.labelNSRLX.Text = helper.YBNSR ? "一般纳税人" : "小规模纳税人";
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // DataRowCount includes the locked rows, so the limit of five covers all rows in the
            // grid, not only the ones the user added.
            if (this.gridView2.DataRowCount >= 5) MessageBox.Show(this, "最多选择5条品目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else this.gridView2.AddNewRow();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Reads the READONLY flag of the focused row. Only a boxed true blocks deletion; a
            // null or DBNull value lets the row be deleted.
            object obj = this.gridView2.GetRowCellValue(this.gridView2.FocusedRowHandle, this.gridView2.Columns["READONLY"]);
            if (obj is bool && (bool)obj) MessageBox.Show(this, "该行无法删除！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else this.gridView2.DeleteRow(this.gridView2.FocusedRowHandle);
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A new product code resets the row. ZSXM is set, then JSFS is chosen. A small-scale
            // taxpayer always gets the simple method. A general taxpayer gets the general method
            // for a product outside the simple-levy list, and DBNull for a product where the user
            // must choose. Otherwise the simple method applies.
            if (e.Column.FieldName == "ZSPM")
            {
                this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["ZSXM"], "增值税");                
                string jsfs = this.gridView2.GetRowCellValue(e.RowHandle, this.gridView2.Columns["JSFS"]) as string;
                object obj = "";
                if (!helper.YBNSR) obj = "简易计税方式";
                else if (!FB152Helper.IsJYZSPM(e.Value as string)) obj = "一般计税方式";
                else if (FB152Helper.NeedSelectJSFS(e.Value as string)) obj = DBNull.Value;
                else obj = "简易计税方式";

                // Setting JSFS through the view raises CellValueChanged again, this time for the
                // JSFS branch below, so JYZSFS and SL are refreshed in the same step.
                this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["JSFS"], obj);

                // LayoutChanged makes the grid request its cell editors again, so
                // gridView2_CustomRowCellEdit picks the editors for the new product.
                this.gridView2.LayoutChanged();
            }
            else if (e.Column.FieldName == "JSFS")
            {
                // JYZSFS follows JSFS. DBNull clears it, which forces a choice that the save check
                // enforces. The general method, or any small-scale taxpayer, gets the placeholder
                // "--". Otherwise the helper's fixed item for the product is used, and that may
                // itself be DBNull.
                if (e.Value == DBNull.Value) this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["JYZSFS"], DBNull.Value);
                else if (e.Value as string == "一般计税方式" || !helper.YBNSR)  this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["JYZSFS"], "--");
                else this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["JYZSFS"], FB152Helper.GetJYZSXMValue(this.gridView2.GetRowCellValue(e.RowHandle, this.gridView2.Columns["ZSPM"]) as string));                

                this.gridView2.LayoutChanged();

                // The rate follows the method: GetSL for the general method, and GetZSL for every
                // other value, including DBNull.
                string pmdm = this.gridView2.GetRowCellValue(e.RowHandle, this.gridView2.Columns["ZSPM"]) as string;
                if (e.Value as string == "一般计税方式") this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["SL"], FB152Helper.GetSL(pmdm));
                else this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["SL"], FB152Helper.GetZSL(pmdm));                
            }
        }

        private void gridView2_ShowingEditor(object sender, CancelEventArgs e)
        {            
            // Locked rows refuse every editor. For other rows only ZSPM is always editable, and
            // JYZSFS and JSFS are opened only under the conditions below.
            object obj = gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridView2.Columns["READONLY"]);
            if (obj is bool && (bool)obj) e.Cancel = true;
            else if (gridView2.FocusedColumn.FieldName == "JYZSFS") 
                if (gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridView2.Columns["JSFS"]) as string == "一般计税方式") e.Cancel = true;
                else if (!helper.YBNSR) e.Cancel = true;
                else
                {
                    object pmdm = gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridView2.Columns["ZSPM"]);
                    object jsfs = gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridView2.Columns["JSFS"]);
                    // Under the simple method, a product whose helper value for JYZSFS is not
                    // DBNull already has its item filled in, so the cell stays closed. Only
                    // products without a fixed item open the editor.
                    if (pmdm is string && jsfs is string && jsfs as string == "简易计税方式" && FB152Helper.GetJYZSXMValue(pmdm as string) != DBNull.Value) e.Cancel = true;
                }
            else if (gridView2.FocusedColumn.FieldName == "JSFS") e.Cancel = !helper.YBNSR || !FB152Helper.NeedLookUpEditor(gridView2.GetRowCellValue(gridView2.FocusedRowHandle, gridView2.Columns["ZSPM"]) as string);                       
            else e.Cancel = gridView2.FocusedColumn.FieldName != "ZSPM";
        }

        /// <summary>
        /// Chooses the editor for each cell as it is drawn or edited. A null RepositoryItem leaves
        /// the column's plain editor. Exceptions are shown in a message box instead of escaping the
        /// grid's paint path.
        /// </summary>
        private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "JYZSFS")
                    if (!helper.YBNSR) e.RepositoryItem = null;
                    else
                    {    
                        object pmdm = gridView2.GetRowCellValue(e.RowHandle, gridView2.Columns["ZSPM"]);
                        // Only products for which NeedLookUpEditor is true get the per-product
                        // list built by CreateEditor.
                        if (FB152Helper.NeedLookUpEditor(pmdm as string)) e.RepositoryItem = this.CreateEditor(pmdm as string);
                        else e.RepositoryItem = null;                        
                    }
                else if (e.Column.FieldName == "JSFS")
                    if (helper.YBNSR && FB152Helper.NeedLookUpEditor(gridView2.GetRowCellValue(e.RowHandle, gridView2.Columns["ZSPM"]) as string)) e.RepositoryItem = repositoryItemComboBoxJSFS;
                    else e.RepositoryItem = null;                    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Returns the cached lookup for a product code, or builds one from
        /// FB152Helper.GetXMTable(code) with DM as the stored value and MC as the shown name, then
        /// caches it under that code.
        /// </summary>
        private RepositoryItemLookUpEdit CreateEditor(string code)
        {
            if (editorTable.Contains(code)) return editorTable[code] as RepositoryItemLookUpEdit;            
            
            DataTable dt = FB152Helper.GetXMTable(code);
            RepositoryItemLookUpEdit editor = new RepositoryItemLookUpEdit();

            editor.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { 
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MC")
            });

            editor.ShowHeader = false;
            editor.PopupWidth = 450;
            editor.ValueMember = "DM";
            editor.DisplayMember = "MC";
            editor.DataSource = dt;
            editor.NullString = string.Empty;

            editorTable.Add(code, editor);
            return editor;
        }

        /// <summary>
        /// New rows get their filing-period value from helper.GetNSQX(). The other columns stay
        /// empty until a product is picked.
        /// </summary>
        private void gridView2_InitNewRow(object sender, DevExpress.Data.InitNewRowEventArgs e)
        {
            try
            {
                this.gridView2.SetRowCellValue(e.RowHandle, this.gridView2.Columns["NSQX"], helper.GetNSQX());                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
                
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // PostEditor and UpdateCurrentRow commit the value in any open editor to the
            // DataTable. Without them, the last cell the user typed into would be missing from
            // both the checks and the report.
            this.gridView2.PostEditor();
            this.gridView2.UpdateCurrentRow();
            
            ArrayList arrayList = new ArrayList();                    
            
            // Validates every row in order and stops at the first failure. ZSPM must be set and
            // must not repeat. For rows A, B, A the third row fails, because arrayList already
            // holds A.
            for (int i = 0; i < this.gridView2.DataRowCount; i++)
            {                
                object pmdm = this.gridView2.GetRowCellValue(i, this.gridView2.Columns["ZSPM"]);
                if (pmdm == DBNull.Value)
                {
                    MessageBox.Show(this, "“征收品目”栏不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                foreach (string pm in arrayList)
                    if (pm == pmdm as string)
                    {
                        MessageBox.Show(this, "“征收品目”栏不能重复！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                arrayList.Add(pmdm);

                object obj = gridView2.GetRowCellValue(i, gridView2.Columns["READONLY"]);
                // Locked rows still count in the duplicate check above but skip the method and
                // item checks.
                if (obj is bool && (bool)obj) continue;
                
                if (this.gridView2.GetRowCellValue(i, this.gridView2.Columns["JSFS"]) == DBNull.Value)
                {
                    MessageBox.Show(this, "“计税方式”栏不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // JYZSFS is required only for general taxpayers. The placeholder "--" passes,
                // because it is not DBNull.
                if (helper.YBNSR && this.gridView2.GetRowCellValue(i, this.gridView2.Columns["JYZSFS"]) == DBNull.Value)
                {
                    MessageBox.Show(this, "“简易征收项目”栏不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            if (this.gridView2.DataRowCount == 0)
                MessageBox.Show(this, "下期无可申报品目，请返回修改！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else
            {
                // READONLY = 0 matches the rows the user added. If there are none, saving still
                // goes ahead, but only after the user answers Yes.
                if (this.dataTableYGZ.Select("READONLY = 0").Length == 0 && MessageBox.Show(this, "您未选择此次营改增征收项目，下期将不能进行相关项目的增值税申报，是否继续？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // A null password ends the save before anything is built or written.
                string pwd = GetCAPassword();
                if (pwd == null) return;

                Data.Zenmetor07.FB152 fb152 = new Data.Zenmetor07.FB152();

                ZenmetorHead head = new ZenmetorHead();                

                head.NSRSBH = NsrBasicInfor.Nsrsbh;
                head.NSRMC = NsrBasicInfor.Nsrmc;
                head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                head.SBBMC = NsrEnvironment.SBXMMC;
                head.ZSXMMC = NsrEnvironment.SBXMMC;   
                head.SBBDM = NsrEnvironment.SBXMDM;
                head.SBBLX = "0";
                head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                head.SSQS = this.SSQS.ToString("yyyyMMdd");
                head.SSQZ = this.SSQZ.ToString("yyyyMMdd");
                head.ZSXMDM = "01";
                head.SE = "0";                
                
                fb152.Head = head;

                // Select() without arguments skips deleted rows, matching the loop below that
                // skips rows whose state is Deleted. The array therefore holds exactly one slot
                // per written row.
                fb152.DataRows = new FB152Row[this.dataTableYGZ.Select().Length + this.dataTableYYS.Rows.Count];

                // MXXH runs across both tables. With 2 YYS rows and 3 YGZ rows, the values are 0
                // to 4, and the YYS rows come first.
                int index = 0;
                foreach (DataRow row in this.dataTableYYS.Rows)
                {
                    FB152Row fb152Row = new FB152Row();                    

                    fb152Row.MXXH = index.ToString();	
                    fb152Row.ZSXM = "02";
                    fb152Row.ZSPM = row["ZSPM"] as string;
                    fb152Row.JSFS = String.Empty;

                    fb152Row.JYZSXM = "";
                    // The text "月" maps to "20". Any other value, including an empty one, maps to
                    // "30".
                    fb152Row.NSQX = (row["NSQX"] as string == "月") ? "20" : "30";
                    fb152Row.SL = row["SL"].ToString();
                    fb152Row.XFBZ = "01";
                    fb152Row.ZZSNSRLX = helper.YBNSR ? "01" : "02";

                    fb152.DataRows[index] = fb152Row;
                    index++;
                }

                foreach (DataRow row in this.dataTableYGZ.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    FB152Row fb152Row = new FB152Row();                    

                    fb152Row.MXXH = index.ToString();	
                    fb152Row.ZSXM = "01";
                    fb152Row.ZSPM = row["ZSPM"] as string;
                    string jsfs = row["JSFS"] as string;
                    // The general method maps to "01" and the simple method to "02". An empty
                    // value, null or "--" maps to an empty string. Any other text also maps to
                    // "02".
                    fb152Row.JSFS = (jsfs == null || jsfs == string.Empty || jsfs == "--") ? "" : ((jsfs == "一般计税方式") ? "01" : "02");

                    string jyzsxm = row["JYZSFS"] as string;
                    fb152Row.JYZSXM = (jyzsxm == null || jyzsxm == string.Empty || jyzsxm == "--") ? "" : jyzsxm;                                        

                    fb152Row.NSQX = (row["NSQX"] as string == "月") ? "20" : "30";
                    fb152Row.SL = row["SL"].ToString();
                    fb152Row.ZZSNSRLX = helper.YBNSR ? "01" : "02";
                    // The cast requires READONLY to be a bool. The column's default of false
                    // guarantees this for rows added in the grid.
                    fb152Row.XFBZ = ((bool)row["READONLY"]) ? "01" : "02";

                    fb152.DataRows[index] = fb152Row;
                    index++;
                }

                // The report is first serialized without a signature. GetAbstractString reads this
                // stream, so the abstract that gets signed never contains the CASign block added
                // below.
                this.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(fb152, ZenmetorStream);
                
                // CA签名
                fb152.CASign = new CASign();
                CASignItem item = new CASignItem();
                item.BDID = "FB152";
                item.MarkStr = NsrEnvironment.CAXLH;

                item.XslVersion = "1.0";
                item.SignStr = base.GetCASignString(GetAbstractString());
                fb152.CASign.BDList = new CASignItem[1];
                fb152.CASign.BDList[0] = item;

                // The signed report always goes to the to-send directory, whichever folder it was
                // loaded from. The dialog then closes with OK.
                StaticLib.Serial(fb152, Path.Combine(NsrEnvironment.ToSendDirectory, Helper.reportFileName));

                StaticLib.PromptMsg("申报表保存成功！");
                this.TriggerSaveEvent();
                this.DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// 按照需求文档要求来设定营业税改征增值税纳税人全部改征增值税申报报告表masterdata.xml用对象的数据。
        /// </summary>
        /// <returns></returns>
        public override SbxmAbstract GetSbxmAbstract()
        {
            // Builds the summary record for this report from the environment and the tax period.
            // Code and name each get a second entry, so the signature is listed next to the
            // report.
            SbxmAbstract abstr = new SbxmAbstract();

            abstr.Nsrmc = NsrEnvironment.Nsrmc;
            abstr.Nsrsbh = NsrBasicInfor.Nsrsbh;
            abstr.Sbbdm = NsrEnvironment.SBXMDM;
            abstr.Sbblx = "0";
            abstr.Sbbmc = NsrEnvironment.SBXMMC;


            abstr.Sbbdm += ",CASign";
            abstr.Sbbmc += ",CA签名";

            abstr.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            abstr.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            abstr.SE = "0";
            abstr.SSQS = this.SSQS.ToString("yyyyMMdd");            
            abstr.SSQZ = this.SSQZ.ToString("yyyyMMdd");
            
            abstr.ZSXMDM = NsrEnvironment.SBSZDM;
            abstr.ZSXMMC = NsrEnvironment.SBSZ;
            abstr.DZSE = "0";
            return abstr;
        }

        /// <summary>
        /// Returns every file that matches caFileSearchPattern in the current folder, then the
        /// report path last. The report path is added whether or not that file exists.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string dir = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;

            string[] fileses = Directory.GetFiles(dir, caFileSearchPattern);
            string[] retFiles = new string[fileses.Length + 1];
            System.Array.Copy(fileses, retFiles, fileses.Length);
            retFiles[retFiles.Length - 1] = Path.Combine(dir, this.Helper.reportFileName);
            return retFiles;
        }

        /// <summary>
        /// 重载DeleteToSendSbxm方法，以适用于需要删除多个申报表的情况。
        /// </summary>
        /// <returns></returns>
        public override bool DeleteToSendSbxm()
        {
            // Deletes every path from GetDataFileList, so it acts on the folder in use.
            // File.Delete does not fail on a missing file, and the method always reports true.
            foreach (string fileName in GetDataFileList())
            {
                File.Delete(fileName);
            }

            return true;
        }

        /// <summary>
        /// 得到申报控制记录集，用于生成申报受理附件12116see.xml中的相关部分。
        /// </summary>
        /// <returns>申报控制记录集，如果没有要申报的项目，就返回null。</returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies the report from the to-send directory into path, overwriting any existing
            // copy. It always returns a single control row for it.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, this.Helper.reportFileName), Path.Combine(path, this.Helper.reportFileName), true);
            SBKZRow kzRow = new SBKZRow();

            kzRow.FILENAME = Helper.reportFileName;
            kzRow.SBBDM = NsrEnvironment.SBXMDM;
            kzRow.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { kzRow };
        }
        
        /// <summary>
        /// Builds the text to be signed. It loads the FB152 stylesheet, rewinds ZenmetorStream
        /// (left at its end by the serialization), reads it as gb2312, and transforms it into
        /// indented XML in the system's default encoding. It then decodes HTML entities, logs the
        /// result and returns it. ZenmetorStream must be set first, which only buttonSave_Click
        /// does.
        /// </summary>
        private string GetAbstractString()
        {
            System.Xml.Xsl.XslTransform transform = new System.Xml.Xsl.XslTransform();

            System.Xml.XmlReader reader = new System.Xml.XmlTextReader((GetXsl("FB152", "FB152")));
            transform.Load(reader, new System.Xml.XmlUrlResolver(), null);

            ZenmetorStream.Position = 0;
            
            System.IO.StreamReader readerX = new System.IO.StreamReader(ZenmetorStream, System.Text.Encoding.GetEncoding("gb2312"));
            System.Xml.XPath.XPathDocument xp = new System.Xml.XPath.XPathDocument(readerX);

            
            System.IO.MemoryStream ms = new MemoryStream();
            System.Xml.XmlTextWriter tw = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.Default);

            tw.Formatting = System.Xml.Formatting.Indented;

            transform.Transform(xp, null, tw, null);
            tw.Close();

            string ret = System.Web.HttpUtility.HtmlDecode(System.Text.Encoding.Default.GetString(ms.ToArray()));
            StaticLib.WriteLog(ret);

            return ret;
        }

        private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            
        }    

        #region 营改增采集确认
        /// <summary>
        /// 纳税人经营项目采集的确认：the main window calls it each time an account is selected.
        /// When the rules offer FB152 to the account (NeedConfirmFB152),
        /// the collection form opens as the opener opens a declaration, with the main window's
        /// handlers; 退出 leaves it for the next time.
        /// </summary>
        public static void ConfirmFB152(Bravotix.Qyd.Manager.Account account, EventHandler save, GetCAPasswordEventHandler getPass,
            GetCASignStringEventHandler getSign, EventHandler send)
        {
            // Two early exits without showing anything: the account does not need collection, or
            // the account's version has no FB152 set row.
            if (!NeedConfirmFB152(account))
                return;
            string version = Bravotix.Qyd.Manager.Manager.GetManagerInstance().GetVersion(account.SWJGDM);
            if (ZenmetorSetRow.GetZenmetorSetRow(version, "FB152") == null)
                return;
            // The form is initialized against the to-send folder. Only the handlers that are not
            // null are attached.
            SbxmBase form = GetSbxmBase(version, "FB152");
            account.InitializeSbxmBase(form, "FB152", FolderType.ToSend);
            if (save != null)
                form.OnSave += save;
            if (getPass != null)
                form.OnGetCAPassword += getPass;
            if (getSign != null)
                form.OnGetCASignString += getSign;
            if (send != null)
                form.OnSendZenmetor += send;
            // Data must load before the controls, because LoadZenmetorControl reads the taxpayer
            // type that the data load fills. ShowDialog blocks until the form closes.
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            form.ShowDialog();
        }

        /// <summary>
        /// 需要采集：the account's items select FB152 (the selection rules select it for a taxpayer of
        /// the 营改增 assessment), and the account has not yet sent it nor chosen it for sending
        /// (Account.IsFB152Sent).
        /// </summary>
        public static bool NeedConfirmFB152(Bravotix.Qyd.Manager.Account account)
        {
            // A missing account or item list means no collection is needed.
            if (account == null || account.ZenmetorSetRowList == null)
                return false;
            // Only the first row whose code is FB152 decides the result. If there is no such row,
            // the answer is false.
            foreach (ZenmetorSetRow row in account.ZenmetorSetRowList)
                if (row.SBXMDM == "FB152")
                    return row.SelectFlag && !account.IsFB152Sent();
            return false;
        }
        #endregion
	}
}
