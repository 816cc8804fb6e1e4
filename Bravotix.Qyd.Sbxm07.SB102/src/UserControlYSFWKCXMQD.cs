/*
 * A screen that edits one list section of an SB102 return, with six columns: the supplier's tax ID
 * and name, the service, the voucher type, the voucher number and an amount. LoadZenmetorData
 * copies the section's rows into a local DataTable bound to the grid. LoadZenmetorControl then
 * fills the header labels, sets whether the grid can be edited and sets ZenmetorControlLoaded, so
 * that only later cell edits set Modified. Rows can be edited, deleted or replaced from an .xls
 * sheet. Check rejects blank rows, and Save rebuilds the section from the same table, so Check
 * should run before Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Bravotix.Qyd.Data.Zenmetor07.SB101;
using Bravotix.Qyd.Data.Zenmetor07.SB102;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB102
{
    /// <summary>
    /// The base class supplies panelContent, the period dates SSQS and SSQZ, ZenmetorData and the
    /// ZenmetorControlLoaded flag that the methods below read and set.
    /// </summary>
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
        /// Backing field for Instance. It stays null until the first read of Instance.
        /// </summary>
        private static UserControlYSFWKCXMQD instance = null;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Lazily created shared screen. The setter can replace it or set it to null so the next
        /// read builds a fresh one.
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

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Single table behind the grid. Loading, import, delete, Check, Save and the footer sum
        /// all work on this table, not on a copy.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Set only through Modified. The grid handler sets it to the value of
        /// ZenmetorControlLoaded.
        /// </summary>
        private bool bModified = false;
        /// <summary>
        /// The table columns must match the grid columns' FieldName values (NSRSBH, DWMC, XMMC,
        /// PZZL, PZHM, JE), or the grid shows empty cells for them.
        /// </summary>
        public UserControlYSFWKCXMQD()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            dt = new DataTable();
            dt.Columns.Add("NSRSBH", typeof(string));
            dt.Columns.Add("DWMC", typeof(string));
            dt.Columns.Add("XMMC", typeof(string));
            dt.Columns.Add("PZZL", typeof(string));
            dt.Columns.Add("PZHM", typeof(string));
            // JE is typed decimal so the column's Sum footer and the rounding in the cell handler
            // get numbers rather than text.
            dt.Columns.Add("JE", typeof(decimal));
            // The table is bound only after all of its columns exist, so the grid picks up the
            // full schema.
            gridControl1.DataSource = dt;
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDecimalEdit)).BeginInit();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.label6);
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
            this.lblNSRSBH.Location = new System.Drawing.Point(112, 61);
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
            this.label2.Location = new System.Drawing.Point(16, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 19);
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
            this.gridColumnNSRSBH.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            this.gridColumnDWMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            this.gridColumnFWXMMC.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            this.gridColumnPZZL.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            this.gridColumnPZHM.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            this.gridColumnJE.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(414));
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
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(236, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(248, 24);
            this.label6.TabIndex = 23;
            this.label6.Text = "文化事业建设费申报表附列资料";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(268, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 24);
            this.label1.TabIndex = 24;
            this.label1.Text = "应税服务扣除项目清单";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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


        public override string Title
        {
            get
            {
                return "文化事业建设费扣除清单";
            }
        }

        /// <summary>
        /// The same label is also returned by caRefreshControl, so signature text is shown and
        /// refreshed in one place.
        /// </summary>
        override protected System.Windows.Forms.Label caLabel
        {
            get
            {
                return labelCASignContent;
            }
        }

        public override System.Drawing.Point CALocation
        {
            get
            {
                return new System.Drawing.Point(16, 48);
            }
        }

        /// <summary>
        /// This key is used three times: to pick the signature entry, to build PageSetupKey and as
        /// FBDM in the saved section head.
        /// </summary>
        override protected string XSLKey
        {
            get
            {
                return "FB112";
            }
        }
        override protected string XslVersion
        {
            get
            {
                return "1.0";
            }
        }
        override protected Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // Picks the signature entry whose BDID equals this form's XSLKey ("FB112"). It
                // returns null when there is no SB102 data, no signature list, an empty list or no
                // match.
                if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).CASign != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).CASign.BDList != null && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).CASign.BDList.Length > 0)
                {
                    // The first entry whose BDID matches wins. Later duplicates are never reached.
                    foreach (Bravotix.Qyd.Data.CASignItem sItem in (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).CASign.BDList)
                    {
                        if (sItem.BDID == this.XSLKey)
                            return sItem;
                    }
                    return null;
                }
                else
                    return null;
            }
        }

        override protected System.Windows.Forms.Control caRefreshControl
        {
            get
            {
                return this.labelCASignContent;
            }
        }


        #region 属性
        [Description("修改标志")]
        public bool Modified
        {
            get { return bModified; }
            set { bModified = value; }
        }

        public override string PageSetupKey
        {
            get
            {
                // Page settings are stored per return code plus form key, so this form keeps its
                // own layout.
                return NsrEnvironment.SBXMDM + XSLKey;
            }
        }

        /// <summary>
        /// Null when ZenmetorData is not an SB102. LoadZenmetorData and LoadZenmetorControl test
        /// for that before reading Body.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 zenmetorData
        {
            get
            {
                return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102;
            }
        }


        #endregion

        public override void LoadZenmetorData()
        {
            // The flag stays false while rows are copied in, so that filling the table does not
            // mark the form as modified.
            ZenmetorControlLoaded = false;
            // Clears existing rows so a reload never appends to the previous data.
            dt.Clear();
            // With no SB102 data, no section or zero rows, the table is left empty after the Clear
            // above.
            if (zenmetorData != null && zenmetorData.Body.WHSYJSEYSFWKCXMQD != null && zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows.Length > 0)
            {
                // Rows are added in the saved order, so the grid shows them in the same order Save
                // wrote them.
                for (int i = 0; i < zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows.Length; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["NSRSBH"] = zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRSBM;
                    dr["DWMC"] = zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRMC;
                    dr["XMMC"] = zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].FWXMMC;
                    dr["PZZL"] = zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].PZZL;
                    dr["PZHM"] = zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].PZHM;
                    // Amounts are stored as text in the return and converted to decimal for the
                    // grid column.
                    dr["JE"] = StaticLib.ToDecimal(zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataRows[i].JE);
                    dt.Rows.Add(dr);
                }
            }
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter (key code 13) is turned into Tab, so it moves to the next cell or field
            // instead of committing or closing.
            if (msg.WParam.ToInt32() == 13)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Holds the same object as zenmetorData. The else-branch below reads Head through this
            // local after zenmetorData has passed the null test.
            Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 zenmetor = null;
            if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB102.SB102)
                zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102;
            // The grid can be edited only for returns in the user data folder. Returns from other
            // folders are shown read-only.
            gridView1.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.UserDataDir;
            // For a return being filled in, the labels show the current taxpayer and today's date.
            // Otherwise they show the values saved in the return's head.
            if (NsrEnvironment.CurFolder == FolderType.UserDataDir)
            {
                this.lblNSRSBH.Text = NsrBasicInfor.Nsrsbh;
                this.lblNSRMC.Text = NsrBasicInfor.Nsrmc;
                this.lblTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
            }
            else if (zenmetorData != null && zenmetorData.Body.WHSYJSEYSFWKCXMQD != null && zenmetorData.Body.WHSYJSEYSFWKCXMQD.DataHead != null)
            {
                this.lblNSRMC.Text = zenmetor.Head.NSRMC;
                this.lblNSRSBH.Text = zenmetor.Head.NSRSBH;
                // SBRQ must be an eight-digit yyyyMMdd date, or ParseExact throws.
                this.lblTBRQ.Text = "填表日期：" + DateTime.ParseExact(zenmetor.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
            }
            // The period is shown from SSQS to SSQZ in both branches.
            this.lblSSQ.Text = SSQS.ToString("yyyy年MM月dd日") + "至" + SSQZ.ToString("yyyy年MM月dd日");
            // ZenmetorControlLoaded is set last, so any CellValueChanged raised while the control
            // is loading still leaves Modified false.
            this.panelContent.BackColor = BackGroundColor;
            ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// 设置屏蔽模式
        /// </summary>
        public void SetDisabledMode(bool disable)
        {
            // Runs on every call, whether disable is true or false.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control c = panelContent.Controls[i];
                // Matches the exact type name, so only plain Labels get the background colour.
                // Controls derived from Label keep theirs.
                if (c.GetType().FullName == "System.Windows.Forms.Label")
                {
                    c.BackColor = BackGroundColor;
                }
            }
            // Only EditBox controls directly inside panelContent are switched. The grid's own
            // Editable setting is not changed here.
            if (disable)
            {
                foreach (Control c in this.panelContent.Controls)
                {
                    if (c is Bravotix.Qyd.Forms.EditBox)
                    {
                        (c as Bravotix.Qyd.Forms.EditBox).Enabled = false;
                        (c as Bravotix.Qyd.Forms.EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
                    }
                }
            }
            else
            {
                foreach (Control c in this.panelContent.Controls)
                {
                    // When enabling, a read-only box keeps the inactive colour and an editable one
                    // turns white.
                    if (c is Bravotix.Qyd.Forms.EditBox)
                    {
                        (c as Bravotix.Qyd.Forms.EditBox).Enabled = true;
                        (c as Bravotix.Qyd.Forms.EditBox).BackColor = (c as Bravotix.Qyd.Forms.EditBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                        (c as Bravotix.Qyd.Forms.EditBox).EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    }
                }
            }

        }

        /// <summary>
        /// Raised for user edits and for values written through the grid. The JE branch detaches
        /// the handler so its own write does not run it again.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            // Only edits made after LoadZenmetorControl has finished mark the form as changed. Rows
            // filled in during loading leave Modified as it was.
            this.Modified = ZenmetorControlLoaded;

            if (e.Column == gridColumnJE)
            {
                // The cell value may be null, DBNull, blank or text. objToDecimal turns the first
                // three into 0.
                decimal jm = objToDecimal(gridView1.GetRowCellValue(e.RowHandle, gridColumnJE));
                // Rounds the amount to two decimals through its text form. For example, 12.345
                // gives "12.35" and 7 gives "7.00", which reads back as 7.00.
                jm = objToDecimal(jm.ToString("#0.00"));
                // The handler is detached while the rounded value is written back, so
                // SetRowCellValue does not raise CellValueChanged and run this method again. It is
                // attached again straight after.
                gridView1.CellValueChanged -= new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
                gridView1.SetRowCellValue(e.RowHandle, gridColumnJE, jm);
                gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
            }
        }
        /// <summary>
        /// Converts a grid or sheet value to decimal. It is used by rounding, import, Check and
        /// GetHJ, so its 0 and -1 results decide which rows count as blank.
        /// </summary>
        private decimal objToDecimal(object arg)
        {
            // Null, DBNull and blank or whitespace text all count as 0.
            if (arg == System.DBNull.Value || arg == null)
                return 0;
            else if (arg.ToString().Trim() == String.Empty)
                return 0;
            else
            {
                // Text that does not parse as a decimal gives -1, not 0.
                decimal d = -1;
                try
                {
                    // decimal.Parse uses the current culture's number format, so the decimal
                    // separator follows the machine's settings.
                    d = decimal.Parse(arg.ToString());
                }
                catch (Exception e)
                { }
                return d;
            }
        }
        /// <summary>
        /// The total comes from the grid's Sum summary on JE, which covers the rows the grid
        /// currently shows.
        /// </summary>
        public decimal GetHJ()
        {
            // Commits any open cell edit first, so the footer sum includes the value still being
            // typed. Focus then moves off the grid.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            this.lblNSRMC.Focus();
            // Returns 0 when the sum is null or blank.
            return objToDecimal(gridColumnJE.SummaryItem.SummaryValue);
        }

        public void Delete()
        {
            // The No button is the default, so pressing Enter at this prompt deletes nothing.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            int[] rows = gridView1.GetSelectedRows();
            // Nothing happens when no rows are selected.
            if (rows != null)
            {
                try
                {
                    // EndUpdate sits in finally, so the grid redraws again even if a DeleteRow
                    // call throws.
                    gridView1.BeginUpdate();
                    // Rows are deleted from the highest handle down, so each deletion leaves the
                    // handles still waiting in the array unchanged.
                    Array.Sort(rows);
                    // For example, selected handles {5, 2, 3} sort to {2, 3, 5} and are deleted as
                    // 5, then 3, then 2.
                    for (int i = rows.Length - 1; i >= 0; i--)
                        gridView1.DeleteRow(rows[i]);
                }
                finally
                {
                    gridView1.EndUpdate();
                }
            }
        }
        /// <summary>
        /// When the table is empty, the file dialog opens without asking.
        /// </summary>
        public void Import()
        {
            // Asks for confirmation only when the grid already has rows, because the import
            // replaces them all.
            if (dt.Rows.Count > 0 && MessageBox.Show("是否要覆盖申报表中的内容", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            OpenFileDialog dlg = new OpenFileDialog();
            // Only .xls files are offered, which matches the Excel 8.0 setting used in
            // ImportExcel.
            dlg.Filter = "文化事业建设费减除项目销售额明细表(*.xls)|*.xls";
            dlg.Multiselect = false;
            // Cancelling the dialog leaves the table as it was. Only the confirmation above has
            // run.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                ImportExcel(dlg.FileName);
            }
        }
        /// <summary>
        /// Reads the workbook through the Jet OLE DB provider. IMEX=1 makes it read mixed-type
        /// columns as text. No HDR setting is given, so the provider's default treats the first
        /// sheet row as column headers and does not import it.
        /// </summary>
        private void ImportExcel(string filename)
        {
            string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";;Extended Properties=\"Excel 8.0;IMEX=1\";Persist Security Info=False;";
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connStr);
            // This empty table is replaced by the filled one from the DataSet after Fill.
            DataTable impDt = new DataTable();
            bool isNullRow = false;
            // The current rows are cleared before the file is opened. A file that cannot be read
            // leaves the grid empty.
            dt.Rows.Clear();
            DataSet dsExport = new DataSet();

            try
            {
                conn.Open();
                // The schema table lists the workbook's sheets and named ranges. Its first row
                // decides which one is read.
                DataTable schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                // Only the first table in the workbook's schema list is read. Any other sheets are
                // ignored.
                string sheetName = schemaTable.Rows[0]["TABLE_NAME"] as string;
                System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter();
                // A "]" in the sheet name is doubled so it stays inside the bracketed identifier.
                myCommand.SelectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM [" + (sheetName == null ? sheetName : sheetName.Replace("]", "]]")) + "]", conn);
                // Fill creates the YSFWXMQD table in the DataSet with the sheet's columns. A sheet
                // with fewer than six columns makes the indexing below throw, which is caught and
                // shown.
                myCommand.Fill(dsExport, "YSFWXMQD");
                int rowIndex = dt.Rows.Count;
                impDt = dsExport.Tables["YSFWXMQD"];
                for (int i = 0; i < impDt.Rows.Count; i++)
                {
                    isNullRow = false;
                    DataRow row = dt.NewRow();
                    // Columns are taken by position, in the order supplier tax ID, name, service,
                    // voucher type, voucher number, amount. Header names play no part.
                    row["NSRSBH"] = impDt.Rows[i][0].ToString();
                    row["DWMC"] = impDt.Rows[i][1].ToString();
                    row["XMMC"] = impDt.Rows[i][2].ToString();
                    row["PZZL"] = impDt.Rows[i][3].ToString();
                    row["PZHM"] = impDt.Rows[i][4].ToString();
                    // An amount that is not a number becomes -1, so such a row is kept and
                    // imported with -1. For example, "abc" gives -1 and a blank cell gives 0.
                    row["JE"] = objToDecimal(impDt.Rows[i][5]);
                    // A row is skipped only when all five text cells are blank and the amount is
                    // zero (blank, null or a zero such as 0.00).
                    if (row["NSRSBH"].ToString().Trim() == String.Empty &&
                        row["DWMC"].ToString().Trim() == String.Empty &&
                        row["XMMC"].ToString().Trim() == String.Empty &&
                        row["PZZL"].ToString().Trim() == String.Empty &&
                        row["PZHM"].ToString().Trim() == String.Empty &&
                        objToDecimal(row["JE"]) == 0)
                        isNullRow = true;
                    // Rows with data are appended in sheet order. A blank row in the middle of the
                    // sheet is dropped without ending the loop.
                    if (!isNullRow)
                        dt.Rows.Add(row);
                }

            }
            catch (Exception err)
            {
                // Rows added before the error stay in the table and are shown after the rebinding
                // below.
                MessageBox.Show(err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed in finally, whether or not reading succeeded.
                conn.Close();
            }
            // The grid is rebound to the same table after the import.
            gridControl1.DataSource = dt;
        }

        /// <summary>
        /// Returns false and shows one message at the first blank row. It returns true for an empty
        /// table.
        /// </summary>
        public bool Check()
        {
            //完成对数据的校验,发现错误显示错误
            gridView1.CloseEditor();
            // The edit being typed is committed first, so a cell that has just been filled does
            // not leave its row counted as blank.
            gridView1.UpdateCurrentRow();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rejects a row whose text cells are all blank and whose amount converts to zero,
                // including 0.00 and a blank cell. The check stops at the first such row and shows
                // one message.
                if (dt.Rows[i]["NSRSBH"].ToString().Trim() == "" && dt.Rows[i]["DWMC"].ToString().Trim() == "" && dt.Rows[i]["XMMC"].ToString().Trim() == "" && dt.Rows[i]["PZZL"].ToString().Trim() == "" && dt.Rows[i]["PZHM"].ToString().Trim() == "" && objToDecimal(dt.Rows[i]["JE"]) == 0)
                {
                    MessageBox.Show("文化事业建设费扣除清单中有空行，请填写后再保存", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Writes the table into the sender's body and leaves the header labels and the rest of the
        /// return unchanged.
        /// </summary>
        public override void Save(object sender)
        {
            // Commits the cell being edited so it is part of what gets saved.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();


            // The sender must be an SB102. Any other object gives null here, and the next line
            // throws.
            Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102;

            // Replaces the whole section, head and rows, on every save. Rows are written in grid
            // order.
            zenmetor.Body.WHSYJSEYSFWKCXMQD = new WHSYJSFYSFWKCXMQD();
            // A new head is built each time, so no earlier head values carry over.
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead = new FBDataHead();
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead.FBDM = XSLKey;
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            // Period and fill dates are written as yyyyMMdd, for example 20240131. That is the
            // same form that LoadZenmetorControl parses back from SBRQ.
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // One output row is written for each table row, blank rows included. Check is what
            // keeps blank rows out.
            zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows = new WHSYJSFYSFWKCXMQDRow[dt.Rows.Count];
            // An empty table gives a zero-length row array, not null.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i] = new WHSYJSFYSFWKCXMQDRow();
                // Row numbers start at 1 and follow the current row order.
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].HC = Convert.ToString(i + 1);
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRSBM = dt.Rows[i]["NSRSBH"].ToString();
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].KPFNSRMC = dt.Rows[i]["DWMC"].ToString();
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].FWXMMC = dt.Rows[i]["XMMC"].ToString();
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].PZZL = dt.Rows[i]["PZZL"].ToString();
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].PZHM = dt.Rows[i]["PZHM"].ToString();
                // The amount is written as the decimal's own text, so a rounded cell such as 7.00
                // is saved as "7.00".
                zenmetor.Body.WHSYJSEYSFWKCXMQD.DataRows[i].JE = dt.Rows[i]["JE"].ToString();
            }


        }
    }
}
