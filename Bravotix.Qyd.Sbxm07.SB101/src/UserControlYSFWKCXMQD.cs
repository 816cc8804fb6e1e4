/*
 * Edits the list of deduction items attached to an SB101 return in a grid bound to a single
 * DataTable, dt, with five text columns and one amount. LoadZenmetorData copies rows from the
 * WHSYJSEYSFWKCXMQD attachment of the loaded return, ImportExcel reads them from the first table
 * of an .xls workbook, and the user can type them into the grid's new-item row. Check reports
 * blank rows, GetHJ reads the footer total of JE, and Save rebuilds the attachment from dt under a
 * header built from the taxpayer, the period and the current date. LoadZenmetorData clears
 * ZenmetorControlLoaded and LoadZenmetorControl sets it again; this flag decides whether grid
 * edits mark the page Modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using System.Drawing;
using System.Data.OleDb;
using System.Data;


using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    public class UserControlYSFWKCXMQD : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        private System.Windows.Forms.Label lblTBRQ;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblSSQ;
        private System.Windows.Forms.Label lblNSRMC;
        private System.Windows.Forms.Label lblNSRSBH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNSRSBH;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDWMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFWXMMC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPZZL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPZHM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJE;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemDecimalEdit;
        private System.Windows.Forms.Label labelCASignContent;
        /// <summary>
        /// A single shared instance is created on first access to Instance. Assigning Instance
        /// replaces it, and assigning null lets the next read build a new one.
        /// </summary>
        private static UserControlYSFWKCXMQD instance=null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing field for Modified, which gridView1_CellValueChanged sets.
        /// </summary>
        private bool bModified=false;
        #region 主属性
        /// <summary>
        /// 用户控件实例
        /// </summary>
        public static UserControlYSFWKCXMQD Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlYSFWKCXMQD();
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion

        /// <summary>
        /// The only table behind the grid. Its row order becomes the HC line numbers in Save.
        /// </summary>
        private System.Data.DataTable dt;
        
        #region 构造函数 dispose
        public UserControlYSFWKCXMQD()
		{
			// Must run first because it creates gridControl1 and gridView1. It also sets the
			// column FieldNames that match dt, the footer Count on NSRSBH, the Sum on JE that
			// GetHJ reads, the always-visible new-item row, and the CellValueChanged handler.
			InitializeComponent();

            // Column names must match the grid columns' FieldName values and the keys used in
            // Save, LoadZenmetorData and Check.
            dt = new System.Data.DataTable();
            dt.Columns.Add("NSRSBH", typeof(string));
            dt.Columns.Add("DWMC", typeof(string));
            dt.Columns.Add("XMMC", typeof(string));
            dt.Columns.Add("PZZL", typeof(string));
            dt.Columns.Add("PZHM", typeof(string));
            dt.Columns.Add("JE", typeof(decimal));
           
            // The grid binds to dt itself, so edits in the grid and rows added in code share one
            // table.
            this.gridControl1.DataSource = dt;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit dispose; otherwise the call goes straight
			// to the base.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.lblTBRQ = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSSQ = new System.Windows.Forms.Label();
            this.lblNSRMC = new System.Windows.Forms.Label();
            this.lblNSRSBH = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNSRSBH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnDWMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFWXMMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPZZL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPZHM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnJE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDecimalEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDecimalEdit)).BeginInit();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.gridControl1);
            this.panelContent.Controls.Add(this.lblTBRQ);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.lblSSQ);
            this.panelContent.Controls.Add(this.lblNSRMC);
            this.panelContent.Controls.Add(this.lblNSRSBH);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(720, 614);
            // 
            // lblTBRQ
            // 
            this.lblTBRQ.Location = new System.Drawing.Point(567, 114);
            this.lblTBRQ.Name = "lblTBRQ";
            this.lblTBRQ.Size = new System.Drawing.Size(120, 23);
            this.lblTBRQ.TabIndex = 19;
            this.lblTBRQ.Text = "label10";
            this.lblTBRQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(496, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 23);
            this.label9.TabIndex = 18;
            this.label9.Text = "填表日期：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(520, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 23);
            this.label8.TabIndex = 17;
            this.label8.Text = "金额单位：元（列至角分）";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSSQ
            // 
            this.lblSSQ.AutoSize = true;
            this.lblSSQ.Location = new System.Drawing.Point(101, 117);
            this.lblSSQ.Name = "lblSSQ";
            this.lblSSQ.Size = new System.Drawing.Size(42, 17);
            this.lblSSQ.TabIndex = 16;
            this.lblSSQ.Text = "label7";
            this.lblSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNSRMC
            // 
            this.lblNSRMC.AutoSize = true;
            this.lblNSRMC.Location = new System.Drawing.Point(176, 89);
            this.lblNSRMC.Name = "lblNSRMC";
            this.lblNSRMC.Size = new System.Drawing.Size(42, 17);
            this.lblNSRMC.TabIndex = 15;
            this.lblNSRMC.Text = "label6";
            this.lblNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNSRSBH
            // 
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Location = new System.Drawing.Point(112, 62);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.Size = new System.Drawing.Size(42, 17);
            this.lblNSRSBH.TabIndex = 14;
            this.lblNSRSBH.Text = "label5";
            this.lblNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 13;
            this.label4.Text = "费款所属期：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "纳税义务人名称（公章）：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "纳税人识别号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridControl1
            // 
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(16, 144);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemDecimalEdit});
            this.gridControl1.Size = new System.Drawing.Size(688, 384);
            this.gridControl1.Styles.AddReplace("ColumnHead", new DevExpress.Utils.ViewStyleEx("ColumnHead", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 20;
            this.gridControl1.Text = "gridControl1";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNSRSBH,
            this.gridColumnDWMC,
            this.gridColumnFWXMMC,
            this.gridColumnPZZL,
            this.gridColumnPZHM,
            this.gridColumnJE});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFilterPanel = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // gridColumnNSRSBH
            // 
            this.gridColumnNSRSBH.Caption = "开票方纳税人识别号";
            this.gridColumnNSRSBH.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnNSRSBH.FieldName = "NSRSBH";
            this.gridColumnNSRSBH.HeaderStyleName = "ColumnHead";
            this.gridColumnNSRSBH.Name = "gridColumnNSRSBH";
            this.gridColumnNSRSBH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnNSRSBH.SummaryItem.DisplayFormat = "合计";
            this.gridColumnNSRSBH.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnNSRSBH.VisibleIndex = 0;
            this.gridColumnNSRSBH.Width = 125;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumnDWMC
            // 
            this.gridColumnDWMC.Caption = "开票方单位名称";
            this.gridColumnDWMC.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnDWMC.FieldName = "DWMC";
            this.gridColumnDWMC.HeaderStyleName = "ColumnHead";
            this.gridColumnDWMC.Name = "gridColumnDWMC";
            this.gridColumnDWMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnDWMC.VisibleIndex = 1;
            this.gridColumnDWMC.Width = 108;
            // 
            // gridColumnFWXMMC
            // 
            this.gridColumnFWXMMC.Caption = "服务项目名称";
            this.gridColumnFWXMMC.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnFWXMMC.FieldName = "XMMC";
            this.gridColumnFWXMMC.HeaderStyleName = "ColumnHead";
            this.gridColumnFWXMMC.Name = "gridColumnFWXMMC";
            this.gridColumnFWXMMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnFWXMMC.VisibleIndex = 2;
            this.gridColumnFWXMMC.Width = 108;
            // 
            // gridColumnPZZL
            // 
            this.gridColumnPZZL.Caption = "凭证种类";
            this.gridColumnPZZL.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnPZZL.FieldName = "PZZL";
            this.gridColumnPZZL.HeaderStyleName = "ColumnHead";
            this.gridColumnPZZL.Name = "gridColumnPZZL";
            this.gridColumnPZZL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnPZZL.VisibleIndex = 3;
            this.gridColumnPZZL.Width = 108;
            // 
            // gridColumnPZHM
            // 
            this.gridColumnPZHM.Caption = "凭证号码";
            this.gridColumnPZHM.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnPZHM.FieldName = "PZHM";
            this.gridColumnPZHM.HeaderStyleName = "ColumnHead";
            this.gridColumnPZHM.Name = "gridColumnPZHM";
            this.gridColumnPZHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnPZHM.VisibleIndex = 4;
            this.gridColumnPZHM.Width = 108;
            // 
            // gridColumnJE
            // 
            this.gridColumnJE.Caption = "金额";
            this.gridColumnJE.ColumnEdit = this.repositoryItemDecimalEdit;
            this.gridColumnJE.FieldName = "JE";
            this.gridColumnJE.HeaderStyleName = "ColumnHead";
            this.gridColumnJE.Name = "gridColumnJE";
            this.gridColumnJE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInGroupColumnChooser) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanShowCaption)));
            this.gridColumnJE.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumnJE.VisibleIndex = 5;
            this.gridColumnJE.Width = 109;
            // 
            // repositoryItemDecimalEdit
            // 
            this.repositoryItemDecimalEdit.AutoHeight = false;
            this.repositoryItemDecimalEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemDecimalEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemDecimalEdit.Name = "repositoryItemDecimalEdit";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(16, 528);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 72);
            this.label5.TabIndex = 21;
            this.label5.Text = "电子签名串";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new System.Drawing.Point(144, 528);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(560, 72);
            this.labelCASignContent.TabIndex = 22;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(268, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "应税服务扣除项目清单";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(236, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(248, 24);
            this.label7.TabIndex = 25;
            this.label7.Text = "文化事业建设费申报表附列资料";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControlYSFWKCXMQD
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlYSFWKCXMQD";
            this.Size = new System.Drawing.Size(744, 640);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDecimalEdit)).EndInit();

        }
        #endregion

        #region 重载属性
        public override string Title
        {
            get
            {
                return "文化事业建设费扣除清单";
            }
        }
        protected override Label caLabel
        {
            get
            {
                // The signature text is shown in labelCASignContent, which is also returned as
                // caRefreshControl.
                return labelCASignContent;
            }
        }
        /// <summary>
        /// 获得电子签名的位置
        /// </summary>
        public override Point CALocation
        {
            get
            {
                return new Point(16, 48);
            }
        }

        protected override string XSLKey
        {
            get
            {
                string strFBDM = "FB114";
                // The key is "FB114", or "FB114JB" for project SB103. The same key picks the
                // signature item, becomes FBDM on save and forms part of PageSetupKey.
                if (NsrEnvironment.SBXMDM == "SB103")
                    strFBDM += "JB";
                return strFBDM;
            }
        }
        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }
        protected override Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // Only an SB101 entity carries signature data; any other ZenmetorData yields null.
                if (ZenmetorData is Data.Zenmetor07.SB101.SB101)
                {
                    // No signature data, or an empty list, yields null rather than an item.
                    if ((ZenmetorData as Data.Zenmetor07.SB101.SB101).CASign == null || (ZenmetorData as Data.Zenmetor07.SB101.SB101).CASign.BDList == null ||
                    (ZenmetorData as Data.Zenmetor07.SB101.SB101).CASign.BDList.Length == 0)
                        return null;
                    foreach (Data.CASignItem signItem in (ZenmetorData as Data.Zenmetor07.SB101.SB101).CASign.BDList)
                    {
                        // The first signature entry whose BDID equals this page's key is used; any
                        // later duplicates are ignored.
                        if (signItem.BDID == XSLKey)
                            return signItem;
                    }
                    return null;
                }
                return null;
            }
        }
        protected override Control caRefreshControl
        {
            get
            {
                return labelCASignContent;
            }
        }
        #endregion

        #region 新增属性
        /// <summary>
		/// 修改标志
		/// </summary>
        [Description("修改标志")]
		public bool Modified
		{
			get
			{
				return this.bModified;
			}
			set
			{
				this.bModified = value;
			}
		}
        #endregion

        #region 重载方法
        public override string PageSetupKey
        {
            get
            {
                // Joins the project code and XSLKey; for example, SB101 gives "SB101FB114" and
                // SB103 gives "SB103FB114JB".
                return NsrEnvironment.SBXMDM + XSLKey;
            }
        }

        #endregion

        private Data.Zenmetor07.SB101.SB101 zenmetorData
        {
            // Typed view of ZenmetorData. It is null when the data is not an SB101.
            get { return ZenmetorData as Data.Zenmetor07.SB101.SB101; }
        }

        public void Import()
        {
            // Ask for confirmation only when rows already exist. Cancelling keeps the current rows
            // untouched.
            if (this.dt.Rows.Count > 0 && MessageBox.Show("是否要覆盖申报表中的内容", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;
 
            // Only .xls files are offered, and only one file can be picked. Cancelling the dialog
            // keeps the current rows, because the table is cleared only inside ImportExcel.
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "文化事业建设费减除项目销售额明细表(*.xls)|*.xls";
            dlg.Multiselect = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                ImportExcel(dlg.FileName);
          
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="filename"></param>
        private void ImportExcel(string filename)
        {
            // IMEX=1 makes Jet read mixed-type columns as text. The values are then trimmed and
            // parsed per cell below.
            string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";" + @";Extended Properties=""Excel 8.0;IMEX=1"";Persist Security Info=False;";

            // Creating the connection does not open the file. Opening happens in the try block
            // below, so a missing or unreadable file is reported by the catch.
            OleDbConnection conn = new OleDbConnection(connStr);
           
            DataTable dtTemp = new DataTable();
            bool isEmptyData = false;

            // Existing rows are cleared before the file is opened. A failed read therefore leaves
            // the grid empty rather than restoring the old rows.
            this.dt.Rows.Clear();

            DataSet ds = new DataSet();
            try
            {
                conn.Open();
                DataTable schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                // Only the first table in the workbook schema is read. A workbook with no tables
                // throws here, and the error is shown below.
                string tableName = schemaTable.Rows[0]["TABLE_NAME"] as string;

                OleDbDataAdapter myCommand = new OleDbDataAdapter();
                // Close brackets in the sheet name are doubled so the name stays inside the
                // bracketed identifier.
                myCommand.SelectCommand = new OleDbCommand("SELECT * FROM [" + (tableName ?? string.Empty).Replace("]", "]]") + "]", conn);

                // Fills a table named YSFWXMQD inside ds, which dtTemp then takes.
                myCommand.Fill(ds, "YSFWXMQD");



                int countFor = this.dt.Rows.Count;
                dtTemp = ds.Tables["YSFWXMQD"];
                
                // Columns are taken by position, 0 to 5, in the grid's order. Header text in the
                // sheet is not checked.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow(); 
                    // DBNull cells become empty strings through ToString, so blank spreadsheet
                    // cells arrive as empty text rather than DBNull.
                    dr["NSRSBH"] = dtTemp.Rows[i][0].ToString().Trim();
                    dr["DWMC"] = dtTemp.Rows[i][1].ToString().Trim();
                    dr["XMMC"] = dtTemp.Rows[i][2].ToString().Trim();
                    dr["PZZL"] = dtTemp.Rows[i][3].ToString().Trim();
                    dr["PZHM"] = dtTemp.Rows[i][4].ToString().Trim();
                    // The amount goes through objToDecimal first, so an unparseable cell arrives
                    // as -1 and a blank one as 0.
                    dr["JE"] = objToDecimal(dtTemp.Rows[i][5]).ToString("n2");
                    // A row is dropped only when all five text fields are blank and the amount is
                    // 0. A row whose only content is an unparseable amount is kept, because
                    // objToDecimal turned that amount into -1.
                    isEmptyData = dr["NSRSBH"].ToString().Trim() == string.Empty &&
                        dr["DWMC"].ToString().Trim() == string.Empty &&
                        dr["XMMC"].ToString().Trim() == string.Empty &&
                        dr["PZZL"].ToString().Trim() == string.Empty &&
                        dr["PZHM"].ToString().Trim() == string.Empty &&
                        objToDecimal(dr["JE"]) == 0;
                    if (!isEmptyData)
                        this.dt.Rows.Add(dr); 
                }
               
            }
            catch (System.Exception e)
            {
                // Any failure, from opening the file to filling dt, is shown in a message box.
                // Rows added before the failure stay in dt.
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed either way.
                conn.Close();
            }

            gridControl1.DataSource = dt;
        }
        #region 界面和实体对象的数据交换
        public override void LoadZenmetorData()
        {
            // Marks the page as loading so cell changes made while filling dt do not set Modified.
            this.ZenmetorControlLoaded = false;

            // Empties dt before copying, so the grid never shows rows from a previous return.
            dt.Clear();
            if (this.zenmetorData != null)
            {
                // A missing attachment or one with no rows leaves the table empty after the Clear
                // above.
                if (this.zenmetorData.WHSYJSEYSFWKCXMQD != null && this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows.Length > 0)
                {
                    for (int j = 0; j < this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows.Length; j++)
                    {
                        DataRow dr = dt.NewRow();
                        dr["NSRSBH"] = this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].KPFNSRSBM;
                        // Entity field names differ from dt's columns: KPFNSRSBM maps to NSRSBH,
                        // KPFNSRMC to DWMC and FWXMMC to XMMC. Save maps them back the same way.
                        dr["DWMC"] = this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].KPFNSRMC;
                        dr["XMMC"] = this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].FWXMMC;
                        dr["PZZL"] = this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].PZZL;
                        dr["PZHM"] = this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].PZHM;
                        // The JE text from the entity is converted to a decimal for dt's decimal
                        // column.
                        dr["JE"] = Bravotix.Qyd.Util.StaticLib.ToDecimal(this.zenmetorData.WHSYJSEYSFWKCXMQD.DataRows[j].JE);
                        dt.Rows.Add(dr);
                    }
                }
            }
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter (WParam 13) is turned into a Tab, so Enter moves to the next field instead of
            // reaching the grid or base handling.
            if ((int)msg.WParam == 13)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override void LoadZenmetorControl()
        {
            // Base loading runs before the labels here are filled.
            base.LoadZenmetorControl();
            Data.Zenmetor07.SB101.SB101 zenmetor101 = null;
            if (ZenmetorData is Data.Zenmetor07.SB101.SB101)
                zenmetor101 = ZenmetorData as Data.Zenmetor07.SB101.SB101;
      
            // The grid is editable only when working in the new-return folder. Otherwise it shows
            // saved data read-only.
            gridView1.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.btnNew;
               
            // A new return shows the taxpayer from NsrBasicInfor and the current date. A saved
            // return shows the name, number and date stored in its head, and keeps the designer
            // text when the attachment or its header is missing.
            if (NsrEnvironment.CurFolder == FolderType.btnNew)
            {
                lblNSRSBH.Text = this.NsrBasicInfor.Nsrsbh;
                lblNSRMC.Text = this.NsrBasicInfor.Nsrmc;
                lblTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");

            }
            else
            {
                // zenmetor101 is dereferenced here. The zenmetorData check ensures ZenmetorData is an SB101, so
                // zenmetor101 is set whenever this branch runs.
                if (this.zenmetorData != null && this.zenmetorData.WHSYJSEYSFWKCXMQD != null && this.zenmetorData.WHSYJSEYSFWKCXMQD.DataHead != null)
                {
                    lblNSRMC.Text = zenmetor101.Head.NSRMC;
                    lblNSRSBH.Text = zenmetor101.Head.NSRSBH;
                    // SBRQ must be exactly yyyyMMdd; any other form makes ParseExact throw.
                    lblTBRQ.Text = "填表日期：" + DateTime.ParseExact(zenmetor101.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
                }
            }

            // The period is always shown from SSQS and SSQZ, whichever folder is active.
            lblSSQ.Text = SSQS.ToString("yyyy年MM月dd日") + "至" + SSQZ.ToString("yyyy年MM月dd日");
            // The page background uses BackGroundColor, the same colour SetDisabledMode gives
            // plain labels.
            panelContent.BackColor = BackGroundColor;

            // From here on, each grid edit sets Modified to true.
            ZenmetorControlLoaded = true;
        }
        public void SetDisabledMode(bool disable)
        {
            // Labels are recoloured in both modes; the disable flag changes only EditBox controls.
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ControlTemp = panelContent.Controls[i];
                // Only controls whose exact type is Label are recoloured; subclasses of Label keep
                // their colour.
                if (ControlTemp.GetType().FullName == "System.Windows.Forms.Label")
                    ControlTemp.BackColor = this.BackGroundColor;
            }

            if (disable)
            {
                foreach (Control ctrl in panelContent.Controls)
                {
                    // Only EditBox controls are toggled. The grid's editability is set separately
                    // in LoadZenmetorControl.
                    if ((ctrl as Bravotix.Qyd.Forms.EditBox) != null)
                    {
                        (ctrl as Bravotix.Qyd.Forms.EditBox).Enabled = false;
                        (ctrl as Bravotix.Qyd.Forms.EditBox).BackColor = Bravotix.Qyd.Data.SbxmBase.InActiveTextBoxBackColor;
                    }

                }
            }
            else
            {
                foreach (Control ctrl in panelContent.Controls)
                {
                    // Re-enables each EditBox. Read-only boxes keep the inactive colour, the
                    // others turn white, and every one gets ActiveTextBoxBackColor as its
                    // EnterBackColor.
                    if ((ctrl as Bravotix.Qyd.Forms.EditBox) != null)
                    {
                        (ctrl as Bravotix.Qyd.Forms.EditBox).Enabled = true;
                        (ctrl as Bravotix.Qyd.Forms.EditBox).BackColor = ((ctrl as Bravotix.Qyd.Forms.EditBox).ReadOnly == true) ?
                                                                     Bravotix.Qyd.Data.SbxmBase.InActiveTextBoxBackColor : Color.White;
                        (ctrl as Bravotix.Qyd.Forms.EditBox).EnterBackColor = Bravotix.Qyd.Data.SbxmBase.ActiveTextBoxBackColor;
                    }

                }
            }
        }

        #endregion
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Modified becomes true only after LoadZenmetorControl has finished. Values filled in while
            // loading do not mark the page as changed.
            Modified = ZenmetorControlLoaded; 
            
            // Only amount edits are rounded; edits to the text columns only update Modified.
            if (e.Column == this.gridColumnJE )
            {
                // A cleared cell reads as 0 here and is written back as 0, so the amount does not
                // stay empty after an edit.
                decimal cellValue = objToDecimal(this.gridView1.GetRowCellValue(e.RowHandle, this.gridColumnJE));

                // Round the amount to two places by formatting and re-parsing. For example, 12.345
                // becomes "12.35" and is stored as 12.35.
                cellValue = objToDecimal(cellValue.ToString("#0.00"));
                // Detach this handler while the rounded value is written back. Otherwise
                // SetRowCellValue raises CellValueChanged again and re-enters this method for the
                // same cell.
                this.gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
                this.gridView1.SetRowCellValue(e.RowHandle, this.gridColumnJE, cellValue);
                this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            }
        }

        /// <summary>
        /// Shared conversion used by the import, the rounding in the cell handler, the blank-row
        /// tests and GetHJ.
        /// </summary>
        private   decimal objToDecimal(object arg)
        {
            if (arg == DBNull.Value || arg == null)
                return 0;
            if (arg.ToString().Trim() == string.Empty)
                return 0;
            // Text that Convert.ToDecimal cannot parse returns -1. Null, DBNull and blank text
            // return 0, so callers cannot tell a blank cell from a literal zero.
            decimal retValue = -1;
            try
            {
                // Convert.ToDecimal(string) parses with the current culture and allows group
                // separators. So text such as "1,234.50", as produced by the "n2" format during
                // import, reads back as 1234.50 where the culture groups with commas.
                retValue = Convert.ToDecimal(arg.ToString());
            }
            catch (System.Exception e)
            {

            }
            return retValue;
        }


        public   decimal GetHJ()
        {
            // Close the editor, commit the row and move focus away so a value still being typed is
            // counted in the footer sum before it is read.
            this.gridView1.CloseEditor();
            this.gridView1.UpdateCurrentRow();
            this.lblNSRMC.Focus();
            // Takes the total from the grid's footer Sum on JE, not from dt. Any filtering done by
            // the view would therefore change it.
            return objToDecimal(this.gridColumnJE.SummaryItem.SummaryValue);
        }
        public void Delete()
        {
            // The default button is the second one, No, so pressing Enter on the prompt cancels
            // the deletion.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            int[] selectedRows = this.gridView1.GetSelectedRows();
            // A null result deletes nothing.
            if (selectedRows != null)
            {
                // BeginUpdate holds repainting until EndUpdate in the finally block, which runs
                // even if a deletion throws.
                this.gridView1.BeginUpdate();
                try
                {
                    // GetSelectedRows does not guarantee any order, so sort the handles before the
                    // reverse walk.
                    Array.Sort(selectedRows);
                    // Rows are deleted from the highest handle down. Each deletion then leaves the
                    // handles of the rows still to be deleted unchanged.
                    for (int i = selectedRows.Length - 1; i >= 0; i--)
                    {
                        this.gridView1.DeleteRow(selectedRows[i]);
                    }
                }
                finally
                {
                    this.gridView1.EndUpdate();
                }
            }
        }

        //查错
        public   void Check()
        {
            // Commits the cell being edited, so a value still in the editor is included in the
            // blank-row test.
            this.gridView1.CloseEditor();
            this.gridView1.UpdateCurrentRow();
            // Adds one error per blank row, so several blank rows add the same message several
            // times. Rows with any field filled pass.
            for (int i = 0; i < this.dt.Rows.Count; i++)
            {
  
                // Uses the same blank-row test as ImportExcel, so imported rows never trigger it.
                // A blank row can still come from the grid's new-item row or from a saved list.
                if (this.dt.Rows[i]["NSRSBH"].ToString().Trim() == ""
                    && this.dt.Rows[i]["DWMC"].ToString().Trim() == ""
                    && this.dt.Rows[i]["XMMC"].ToString().Trim() == ""
                    && this.dt.Rows[i]["PZZL"].ToString().Trim() == ""
                    && this.dt.Rows[i]["PZHM"].ToString().Trim() == ""
                    && objToDecimal(this.dt.Rows[i]["JE"]) == 0)
                    FormSB101.Instance.ErrorList.Add("文化事业建设费扣除清单中有空行，请填写后再保存");

            }
        }
        
        public override void Save(object sender)
        {
            // Commit any pending cell edit so it is included in dt before copying.
            this.gridView1.CloseEditor();
            this.gridView1.UpdateCurrentRow();

            // sender must be an SB101. Any other object makes sb101 null, and the next line
            // throws.
            Data.Zenmetor07.SB101.SB101 sb101 = sender as Data.Zenmetor07.SB101.SB101;

            #region 保存文化事业建设费扣除表
            // The attachment is rebuilt from scratch on each save. Rows deleted in the grid
            // therefore do not survive in the entity.
            sb101.WHSYJSEYSFWKCXMQD = new Data.Zenmetor07.SB101.WHSYJSFYSFWKCXMQD();
            sb101.WHSYJSEYSFWKCXMQD.DataHead = new Data.Zenmetor07.SB101.FBDataHead();
            sb101.WHSYJSEYSFWKCXMQD.DataHead.FBDM = this.XSLKey;
            sb101.WHSYJSEYSFWKCXMQD.DataHead.NSRMC = this.NsrBasicInfor.Nsrmc;
            sb101.WHSYJSEYSFWKCXMQD.DataHead.QSRQ = this.SSQS.ToString("yyyyMMdd");
            sb101.WHSYJSEYSFWKCXMQD.DataHead.JZRQ = this.SSQZ.ToString("yyyyMMdd");
            // All three dates are written as yyyyMMdd.
            sb101.WHSYJSEYSFWKCXMQD.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            
            // Sized to dt, so an empty grid saves a zero-length row array. LoadZenmetorData later
            // treats that array as nothing to load.
            sb101.WHSYJSEYSFWKCXMQD.DataRows = new Data.Zenmetor07.SB101.WHSYJSFYSFWKCXMQDRow[this.dt.Rows.Count];
            for (int i = 0; i < this.dt.Rows.Count; i++)
            {
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i] = new Data.Zenmetor07.SB101.WHSYJSFYSFWKCXMQDRow();
                // HC is the 1-based line number in dt order, e.g. the third row gets "3".
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].HC = Convert.ToString(i + 1);
                // Text fields are saved exactly as they stand in dt, including blank rows that
                // Check would report.
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRSBM = this.dt.Rows[i]["NSRSBH"].ToString();
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRMC = this.dt.Rows[i]["DWMC"].ToString();
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].FWXMMC = this.dt.Rows[i]["XMMC"].ToString();
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].PZZL = this.dt.Rows[i]["PZZL"].ToString();
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].PZHM = this.dt.Rows[i]["PZHM"].ToString();
                // JE is stored as the decimal's string form. LoadZenmetorData reads it back through
                // StaticLib.ToDecimal.
                sb101.WHSYJSEYSFWKCXMQD.DataRows[i].JE = this.dt.Rows[i]["JE"].ToString();
            }
            #endregion
        }
    }
}
