/*
 * Shows one 成品油购销存 report as a banded grid over datasetZzsFb.TableCpy and moves it to and from a
 * serialised CpyGxcmxb file. Each grid row holds a model text in the form "code name" plus
 * numbered quantity and amount columns. LoadZenmetorData first fills the DM_YPXH code table
 * through LoadDm, then appends the stored rows, turning each saved code back into "code name"
 * through GetYpxh. Rows change only through the FormCpyGxcmxbInput dialog opened by a double
 * click, or through DeleteRow and the Delete key, and each of these paths sets Modified unless the
 * current folder is 已报. InitData sets the period fields ssqs and ssqz, which Save later writes
 * into the head. Save rebuilds the whole object from the table, adds totals, optionally signs it,
 * stores it as ZenmetorData here and on the parent, and then writes the file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Bravotix.Qyd.Util;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor;

using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data.Hd;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Bravotix.Qyd.Sbxm07.Zzs.Data;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.Data;

namespace Bravotix.Qyd.Sbxm07.CpyGxcmxb
{
    /// <summary>
    /// Report page built on UserControlSBXMBase. It takes the taxpayer, dates and directories from
    /// NsrEnvironment and NsrBasicInfor, and shares the loaded or saved report object with
    /// ParentSbxmBase through ZenmetorData.
    /// </summary>
    public class UserControlCpyGxcmxb : UserControlSBXMBase
    {
        #region 字段

        /// <summary>
        /// Report code used by sbFileName and by the SbxmAbstract summary. Save, XSLKey and the
        /// page-setup calls write the same code as the literal "FB015", so a change here must be
        /// made in those places too.
        /// </summary>
        public static string BDDM = "FB015";
        /// <summary>
        /// Summary name put into Sbbmc on every read of SbxmAbstract. Save writes the same text as
        /// a literal into Head.SBBMC.
        /// </summary>
        public static string BDDM_MC = "成品油购销存情况明细表";
        /// <summary>
        /// Copied into the summary's Sbblx. Save writes the same value as the literal "1".
        /// </summary>
        public static string SBBLX = "1";

        /// <summary>
        /// Backing field for Modified. CellValueChanged sets it directly rather than through the
        /// property.
        /// </summary>
        private bool bModified = false;
        public string SentSbxmNo;

        //申报表数据类
        private SbxmAbstract sbxm = new SbxmAbstract();
        /// <summary>
        /// First day of the month before SBNY. Only InitData assigns it, and Save formats it as
        /// yyyyMMdd into Head.SSQS.
        /// </summary>
        private DateTime ssqs;
        /// <summary>
        /// Last day of the month before SBNY, set by InitData together with ssqs and written by
        /// Save as Head.SSQZ.
        /// </summary>
        private DateTime ssqz;
        /// <summary>
        /// Grid data source, through DataMember "TableCpy". Save, IsEmpty and InternalCheck count
        /// and sum its rows, and LoadZenmetorData appends rows to it.
        /// </summary>
        private DatasetZzsFb datasetZzsFb;
        /// <summary>
        /// Holds the DM_YPXH model code table. LoadDm refills it, and GetYpxh looks codes up in it
        /// by primary key.
        /// </summary>
        private DatasetDM datasetDM;

        /// <summary>
        /// Filled in Load with the month before SBNY in the form yyyy年MM月, and printed as part of
        /// panelHead.
        /// </summary>
        public System.Windows.Forms.Label labelSbssq;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Receives NsrEnvironment.Nsrmc in Load. It sits in panelHead, so it also appears on
        /// printouts.
        /// </summary>
        private System.Windows.Forms.Label labelNsrmc;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Label labelComment;
        private System.ComponentModel.IContainer components;
        private bool bShowTree;
        private DateTime ssq;
        public System.Windows.Forms.Panel PanelTree;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.GridControl gridControlCpy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewFb;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnYpxh;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand24;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand27;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand28;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand29;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand31;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand33;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditYpxh;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// Label that caLabel returns, where the base class shows the signature content. Edits call
        /// HideCA and DisableCALabel, which act on it.
        /// </summary>
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// Created with the components container, so Dispose releases it. Load sets A4 landscape,
        /// and Print or PrintPreview then apply the saved page setup for FB015 on top.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private bool isBrowsed;

        #endregion

        #region 构造函数
        /// <summary>
        /// Builds only the controls. Data arrives later through LoadZenmetorData, and the period
        /// fields stay DateTime.MinValue until InitData runs.
        /// </summary>
        public UserControlCpyGxcmxb()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Disposing the container also disposes printingSystem1, which was registered with it in
        /// InitializeComponent.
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
            // The base call runs whether or not disposing is true, so the base class releases its
            // own resources in both cases.
            base.Dispose(disposing);
        }

        #endregion

        #region CODE
        /// <summary>
        /// Lays out three areas inside panelContent: panelHead with the title, period and taxpayer
        /// labels, panel2 with the grid, and panel3 docked at the bottom with the formula note and
        /// the signature labels. The view has Editable set to false, so cells change only through
        /// the input dialog. Columns 1–18 are bound to fields 第1列…第18列. The amount columns 3, 7,
        /// 10, 13 and 17 show footer sums, while the other columns use a custom summary with fixed
        /// display text. Columns 4, 8, 14 and 18 use the read-only centred style.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHead = new System.Windows.Forms.Panel();
            this.labelSbssq = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.labelNsrmc = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.datasetZzsFb = new Bravotix.Qyd.Sbxm07.Zzs.Data.DatasetZzsFb();
            this.datasetDM = new Bravotix.Qyd.Sbxm07.Zzs.Data.DatasetDM();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.gridControlCpy = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewFb = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnYpxh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand23 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand25 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand27 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand28 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand29 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand30 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand31 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand32 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand33 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.panelContent.SuspendLayout();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datasetZzsFb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetDM)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCpy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewFb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panel3);
            this.panelContent.Controls.Add(this.panel2);
            this.panelContent.Controls.Add(this.panelHead);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(832, 518);
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.labelSbssq);
            this.panelHead.Controls.Add(this.label54);
            this.panelHead.Controls.Add(this.label47);
            this.panelHead.Controls.Add(this.label46);
            this.panelHead.Controls.Add(this.labelNsrmc);
            this.panelHead.Controls.Add(this.label50);
            this.panelHead.Location = new System.Drawing.Point(8, 16);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(816, 80);
            this.panelHead.TabIndex = 46;
            // 
            // labelSbssq
            // 
            this.labelSbssq.BackColor = System.Drawing.SystemColors.Info;
            this.labelSbssq.Location = new System.Drawing.Point(412, 33);
            this.labelSbssq.Name = "labelSbssq";
            this.labelSbssq.Size = new System.Drawing.Size(96, 19);
            this.labelSbssq.TabIndex = 51;
            this.labelSbssq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label54.Location = new System.Drawing.Point(560, 56);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(244, 16);
            this.label54.TabIndex = 50;
            this.label54.Text = "单位:吨、元";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.Location = new System.Drawing.Point(336, 33);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 19);
            this.label47.TabIndex = 47;
            this.label47.Text = "税款所属期:";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(244, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(328, 23);
            this.label46.TabIndex = 46;
            this.label46.Text = "成品油购销存情况明细表";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNsrmc
            // 
            this.labelNsrmc.BackColor = System.Drawing.SystemColors.Info;
            this.labelNsrmc.Location = new System.Drawing.Point(128, 57);
            this.labelNsrmc.Name = "labelNsrmc";
            this.labelNsrmc.Size = new System.Drawing.Size(320, 16);
            this.labelNsrmc.TabIndex = 49;
            this.labelNsrmc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 57);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(120, 16);
            this.label50.TabIndex = 48;
            this.label50.Text = "单位名称（印章）:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(16, 64);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(384, 16);
            this.labelComment.TabIndex = 44;
            this.labelComment.Text = "注:本表逻辑关系式为：15=1+5-9-11；16=2+6-12；17=3+7-10-13。";
            this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // datasetZzsFb
            // 
            this.datasetZzsFb.DataSetName = "DatasetZzsFb";
            this.datasetZzsFb.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // datasetDM
            // 
            this.datasetDM.DataSetName = "DatasetDM";
            this.datasetDM.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelComment);
            this.panel3.Controls.Add(this.labelCASignTitle);
            this.panel3.Controls.Add(this.labelCASignContent);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(832, 88);
            this.panel3.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlCpy);
            this.panel2.Location = new System.Drawing.Point(8, 96);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(816, 328);
            this.panel2.TabIndex = 48;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(152, 0);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(672, 48);
            this.labelCASignContent.TabIndex = 2095;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(8, 0);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(144, 48);
            this.labelCASignTitle.TabIndex = 2094;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridControlCpy
            // 
            this.gridControlCpy.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridControlCpy.DataMember = "TableCpy";
            this.gridControlCpy.DataSource = this.datasetZzsFb;
            // 
            // 
            // 
            this.gridControlCpy.EmbeddedNavigator.Name = "";
            this.gridControlCpy.Location = new System.Drawing.Point(0, 0);
            this.gridControlCpy.MainView = this.bandedGridViewFb;
            this.gridControlCpy.Name = "gridControlCpy";
            this.gridControlCpy.Size = new System.Drawing.Size(816, 320);
            this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyRight", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleRowTitle", new DevExpress.Utils.ViewStyleEx("StyleRowTitle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataEditCenterMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditCenterMust", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataEditCenter", new DevExpress.Utils.ViewStyleEx("StyleDataEditCenter", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleReadOnlyCell", new DevExpress.Utils.ViewStyleEx("StyleReadOnlyCell", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataEditRightMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditRightMust", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataEditLeftMust", new DevExpress.Utils.ViewStyleEx("StyleDataEditLeftMust", "", System.Drawing.Color.LightCyan, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyCenter", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyCenter", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleColTitle", new DevExpress.Utils.ViewStyleEx("StyleColTitle", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataReadonlyLeft", new DevExpress.Utils.ViewStyleEx("StyleDataReadonlyLeft", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleRowTitleRight", new DevExpress.Utils.ViewStyleEx("StyleRowTitleRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.Styles.AddReplace("StyleDataEditRight", new DevExpress.Utils.ViewStyleEx("StyleDataEditRight", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlCpy.TabIndex = 44;
            this.gridControlCpy.Text = "gridControl1";
            this.gridControlCpy.DoubleClick += new System.EventHandler(this.gridControlCpy_DoubleClick);
            // 
            // bandedGridViewFb
            // 
            this.bandedGridViewFb.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand9,
            this.gridBand16,
            this.gridBand27});
            this.bandedGridViewFb.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumnYpxh,
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13,
            this.bandedGridColumn14,
            this.bandedGridColumn15,
            this.bandedGridColumn16,
            this.bandedGridColumn17,
            this.bandedGridColumn18});
            this.bandedGridViewFb.Name = "bandedGridViewFb";
            this.bandedGridViewFb.OptionsBehavior.Editable = false;
            this.bandedGridViewFb.OptionsNavigation.EnterMoveNextColumn = true;
            this.bandedGridViewFb.OptionsView.ColumnAutoWidth = false;
            this.bandedGridViewFb.OptionsView.ShowDetailButtons = false;
            this.bandedGridViewFb.OptionsView.ShowFilterPanel = false;
            this.bandedGridViewFb.OptionsView.ShowFooter = true;
            this.bandedGridViewFb.OptionsView.ShowGroupedColumns = false;
            this.bandedGridViewFb.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewFb.OptionsView.ShowNewItemRow = true;
            this.bandedGridViewFb.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridViewFb_CellValueChanged);
            this.bandedGridViewFb.DoubleClick += new System.EventHandler(this.bandedGridViewFb_DoubleClick);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "油品型号";
            this.gridBand1.Columns.Add(this.bandedGridColumnYpxh);
            this.gridBand1.HeaderStyleName = "StyleColTitle";
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand1.Width = 105;
            // 
            // bandedGridColumnYpxh
            // 
            this.bandedGridColumnYpxh.FieldName = "油品型号";
            this.bandedGridColumnYpxh.Name = "bandedGridColumnYpxh";
            this.bandedGridColumnYpxh.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumnYpxh.SummaryItem.DisplayFormat = "合计";
            this.bandedGridColumnYpxh.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumnYpxh.Visible = true;
            this.bandedGridColumnYpxh.Width = 105;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "期初库存";
            this.gridBand2.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand3,
            this.gridBand6});
            this.gridBand2.HeaderStyleName = "StyleColTitle";
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand2.Width = 303;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "数量";
            this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand4,
            this.gridBand5});
            this.gridBand3.HeaderStyleName = "StyleColTitle";
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand3.Width = 156;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "自购";
            this.gridBand4.Columns.Add(this.bandedGridColumn1);
            this.gridBand4.HeaderStyleName = "StyleColTitle";
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand4.RowCount = 2;
            this.gridBand4.Width = 64;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "1";
            this.bandedGridColumn1.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn1.FieldName = "第1列";
            this.bandedGridColumn1.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn1.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn1.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 64;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "代储";
            this.gridBand5.Columns.Add(this.bandedGridColumn2);
            this.gridBand5.HeaderStyleName = "StyleColTitle";
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand5.RowCount = 2;
            this.gridBand5.Width = 92;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "2";
            this.bandedGridColumn2.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn2.FieldName = "第2列";
            this.bandedGridColumn2.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn2.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 92;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "金额";
            this.gridBand6.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand7,
            this.gridBand8});
            this.gridBand6.HeaderStyleName = "StyleColTitle";
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand6.Width = 147;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "自购";
            this.gridBand7.Columns.Add(this.bandedGridColumn3);
            this.gridBand7.HeaderStyleName = "StyleColTitle";
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand7.RowCount = 2;
            this.gridBand7.Width = 69;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "3";
            this.bandedGridColumn3.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn3.FieldName = "第3列";
            this.bandedGridColumn3.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn3.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 69;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "代储";
            this.gridBand8.Columns.Add(this.bandedGridColumn4);
            this.gridBand8.HeaderStyleName = "StyleColTitle";
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand8.RowCount = 2;
            this.gridBand8.Width = 78;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "4";
            this.bandedGridColumn4.DisplayFormat.FormatString = "--";
            this.bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.bandedGridColumn4.FieldName = "第4列";
            this.bandedGridColumn4.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(288));
            this.bandedGridColumn4.StyleName = "StyleDataReadonlyCenter";
            this.bandedGridColumn4.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 78;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "本期入库";
            this.gridBand9.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand10,
            this.gridBand13});
            this.gridBand9.HeaderStyleName = "StyleColTitle";
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand9.Width = 278;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "数量";
            this.gridBand10.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand11,
            this.gridBand12});
            this.gridBand10.HeaderStyleName = "StyleColTitle";
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand10.Width = 146;
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "自购";
            this.gridBand11.Columns.Add(this.bandedGridColumn5);
            this.gridBand11.HeaderStyleName = "StyleColTitle";
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand11.RowCount = 2;
            this.gridBand11.Width = 60;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "5";
            this.bandedGridColumn5.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn5.FieldName = "第5列";
            this.bandedGridColumn5.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn5.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn5.Visible = true;
            this.bandedGridColumn5.Width = 60;
            // 
            // gridBand12
            // 
            this.gridBand12.Caption = "代储";
            this.gridBand12.Columns.Add(this.bandedGridColumn6);
            this.gridBand12.HeaderStyleName = "StyleColTitle";
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand12.RowCount = 2;
            this.gridBand12.Width = 86;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.Caption = "6";
            this.bandedGridColumn6.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn6.FieldName = "第6列";
            this.bandedGridColumn6.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn6.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn6.Visible = true;
            this.bandedGridColumn6.Width = 86;
            // 
            // gridBand13
            // 
            this.gridBand13.Caption = "金额";
            this.gridBand13.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand14,
            this.gridBand15});
            this.gridBand13.HeaderStyleName = "StyleColTitle";
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand13.Width = 132;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "自购";
            this.gridBand14.Columns.Add(this.bandedGridColumn7);
            this.gridBand14.HeaderStyleName = "StyleColTitle";
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand14.RowCount = 2;
            this.gridBand14.Width = 59;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "7";
            this.bandedGridColumn7.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn7.FieldName = "第7列";
            this.bandedGridColumn7.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn7.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn7.Visible = true;
            this.bandedGridColumn7.Width = 59;
            // 
            // gridBand15
            // 
            this.gridBand15.Caption = "代储";
            this.gridBand15.Columns.Add(this.bandedGridColumn8);
            this.gridBand15.HeaderStyleName = "StyleColTitle";
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand15.RowCount = 2;
            this.gridBand15.Width = 73;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.Caption = "8";
            this.bandedGridColumn8.FieldName = "第8列";
            this.bandedGridColumn8.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(288));
            this.bandedGridColumn8.StyleName = "StyleDataReadonlyCenter";
            this.bandedGridColumn8.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn8.Visible = true;
            this.bandedGridColumn8.Width = 73;
            // 
            // gridBand16
            // 
            this.gridBand16.Caption = "本期出库";
            this.gridBand16.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand17,
            this.gridBand20});
            this.gridBand16.HeaderStyleName = "StyleColTitle";
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand16.Width = 342;
            // 
            // gridBand17
            // 
            this.gridBand17.Caption = "应税部分";
            this.gridBand17.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand18,
            this.gridBand19});
            this.gridBand17.HeaderStyleName = "StyleColTitle";
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand17.Width = 101;
            // 
            // gridBand18
            // 
            this.gridBand18.Caption = "数量";
            this.gridBand18.Columns.Add(this.bandedGridColumn9);
            this.gridBand18.HeaderStyleName = "StyleColTitle";
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand18.RowCount = 2;
            this.gridBand18.Width = 41;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.Caption = "9";
            this.bandedGridColumn9.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn9.FieldName = "第9列";
            this.bandedGridColumn9.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn9.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn9.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn9.Visible = true;
            this.bandedGridColumn9.Width = 41;
            // 
            // gridBand19
            // 
            this.gridBand19.Caption = "金额";
            this.gridBand19.Columns.Add(this.bandedGridColumn10);
            this.gridBand19.HeaderStyleName = "StyleColTitle";
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand19.RowCount = 2;
            this.gridBand19.Width = 60;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.Caption = "10";
            this.bandedGridColumn10.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn10.FieldName = "第10列";
            this.bandedGridColumn10.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn10.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn10.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn10.Visible = true;
            this.bandedGridColumn10.Width = 60;
            // 
            // gridBand20
            // 
            this.gridBand20.Caption = "非应税部分";
            this.gridBand20.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand21,
            this.gridBand24});
            this.gridBand20.HeaderStyleName = "StyleColTitle";
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand20.Width = 241;
            // 
            // gridBand21
            // 
            this.gridBand21.Caption = "数量";
            this.gridBand21.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand22,
            this.gridBand23});
            this.gridBand21.HeaderStyleName = "StyleColTitle";
            this.gridBand21.Name = "gridBand21";
            this.gridBand21.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand21.Width = 105;
            // 
            // gridBand22
            // 
            this.gridBand22.Caption = "自用";
            this.gridBand22.Columns.Add(this.bandedGridColumn11);
            this.gridBand22.HeaderStyleName = "StyleColTitle";
            this.gridBand22.Name = "gridBand22";
            this.gridBand22.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand22.Width = 46;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.Caption = "11";
            this.bandedGridColumn11.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn11.FieldName = "第11列";
            this.bandedGridColumn11.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn11.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn11.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn11.Visible = true;
            this.bandedGridColumn11.Width = 46;
            // 
            // gridBand23
            // 
            this.gridBand23.Caption = "代储";
            this.gridBand23.Columns.Add(this.bandedGridColumn12);
            this.gridBand23.HeaderStyleName = "StyleColTitle";
            this.gridBand23.Name = "gridBand23";
            this.gridBand23.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand23.Width = 59;
            // 
            // bandedGridColumn12
            // 
            this.bandedGridColumn12.Caption = "12";
            this.bandedGridColumn12.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn12.FieldName = "第12列";
            this.bandedGridColumn12.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            this.bandedGridColumn12.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn12.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn12.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn12.Visible = true;
            this.bandedGridColumn12.Width = 59;
            // 
            // gridBand24
            // 
            this.gridBand24.Caption = "金额";
            this.gridBand24.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand25,
            this.gridBand26});
            this.gridBand24.HeaderStyleName = "StyleColTitle";
            this.gridBand24.Name = "gridBand24";
            this.gridBand24.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand24.Width = 136;
            // 
            // gridBand25
            // 
            this.gridBand25.Caption = "自用";
            this.gridBand25.Columns.Add(this.bandedGridColumn13);
            this.gridBand25.HeaderStyleName = "StyleColTitle";
            this.gridBand25.Name = "gridBand25";
            this.gridBand25.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand25.Width = 50;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.Caption = "13";
            this.bandedGridColumn13.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn13.FieldName = "第13列";
            this.bandedGridColumn13.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            this.bandedGridColumn13.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn13.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn13.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn13.Visible = true;
            this.bandedGridColumn13.Width = 50;
            // 
            // gridBand26
            // 
            this.gridBand26.Caption = "代储";
            this.gridBand26.Columns.Add(this.bandedGridColumn14);
            this.gridBand26.HeaderStyleName = "StyleColTitle";
            this.gridBand26.Name = "gridBand26";
            this.gridBand26.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand26.Width = 86;
            // 
            // bandedGridColumn14
            // 
            this.bandedGridColumn14.Caption = "14";
            this.bandedGridColumn14.FieldName = "第14列";
            this.bandedGridColumn14.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            this.bandedGridColumn14.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(288));
            this.bandedGridColumn14.StyleName = "StyleDataReadonlyCenter";
            this.bandedGridColumn14.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn14.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn14.Visible = true;
            this.bandedGridColumn14.Width = 86;
            // 
            // gridBand27
            // 
            this.gridBand27.Caption = "期末库存";
            this.gridBand27.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand28,
            this.gridBand31});
            this.gridBand27.HeaderStyleName = "StyleColTitle";
            this.gridBand27.Name = "gridBand27";
            this.gridBand27.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand27.Width = 267;
            // 
            // gridBand28
            // 
            this.gridBand28.Caption = "数量";
            this.gridBand28.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand29,
            this.gridBand30});
            this.gridBand28.HeaderStyleName = "StyleColTitle";
            this.gridBand28.Name = "gridBand28";
            this.gridBand28.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand28.Width = 145;
            // 
            // gridBand29
            // 
            this.gridBand29.Caption = "自购";
            this.gridBand29.Columns.Add(this.bandedGridColumn15);
            this.gridBand29.HeaderStyleName = "StyleColTitle";
            this.gridBand29.Name = "gridBand29";
            this.gridBand29.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand29.RowCount = 2;
            this.gridBand29.Width = 63;
            // 
            // bandedGridColumn15
            // 
            this.bandedGridColumn15.Caption = "15";
            this.bandedGridColumn15.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn15.FieldName = "第15列";
            this.bandedGridColumn15.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            this.bandedGridColumn15.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn15.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn15.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn15.Visible = true;
            this.bandedGridColumn15.Width = 63;
            // 
            // gridBand30
            // 
            this.gridBand30.Caption = "代储";
            this.gridBand30.Columns.Add(this.bandedGridColumn16);
            this.gridBand30.HeaderStyleName = "StyleColTitle";
            this.gridBand30.Name = "gridBand30";
            this.gridBand30.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand30.RowCount = 2;
            this.gridBand30.Width = 82;
            // 
            // bandedGridColumn16
            // 
            this.bandedGridColumn16.Caption = "16";
            this.bandedGridColumn16.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn16.FieldName = "第16列";
            this.bandedGridColumn16.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            this.bandedGridColumn16.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn16.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn16.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn16.Visible = true;
            this.bandedGridColumn16.Width = 82;
            // 
            // gridBand31
            // 
            this.gridBand31.Caption = "金额";
            this.gridBand31.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand32,
            this.gridBand33});
            this.gridBand31.HeaderStyleName = "StyleColTitle";
            this.gridBand31.Name = "gridBand31";
            this.gridBand31.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand31.Width = 122;
            // 
            // gridBand32
            // 
            this.gridBand32.Caption = "自购";
            this.gridBand32.Columns.Add(this.bandedGridColumn17);
            this.gridBand32.HeaderStyleName = "StyleColTitle";
            this.gridBand32.Name = "gridBand32";
            this.gridBand32.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand32.RowCount = 2;
            this.gridBand32.Width = 47;
            // 
            // bandedGridColumn17
            // 
            this.bandedGridColumn17.Caption = "17";
            this.bandedGridColumn17.DisplayFormat.FormatString = "#,##0.#0";
            this.bandedGridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn17.FieldName = "第17列";
            this.bandedGridColumn17.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn17.Name = "bandedGridColumn17";
            this.bandedGridColumn17.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(392));
            this.bandedGridColumn17.SummaryItem.DisplayFormat = "{0:n2}";
            this.bandedGridColumn17.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.bandedGridColumn17.Visible = true;
            this.bandedGridColumn17.Width = 47;
            // 
            // gridBand33
            // 
            this.gridBand33.Caption = "代储";
            this.gridBand33.Columns.Add(this.bandedGridColumn18);
            this.gridBand33.HeaderStyleName = "StyleColTitle";
            this.gridBand33.Name = "gridBand33";
            this.gridBand33.Options = ((DevExpress.XtraGrid.Views.BandedGrid.BandOptions)((DevExpress.XtraGrid.Views.BandedGrid.BandOptions.CanHide | DevExpress.XtraGrid.Views.BandedGrid.BandOptions.RepeatInCustomization)));
            this.gridBand33.RowCount = 2;
            this.gridBand33.Width = 75;
            // 
            // bandedGridColumn18
            // 
            this.bandedGridColumn18.Caption = "18";
            this.bandedGridColumn18.DisplayFormat.FormatString = "--";
            this.bandedGridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.bandedGridColumn18.FieldName = "第18列";
            this.bandedGridColumn18.HeaderStyleName = "StyleColTitle";
            this.bandedGridColumn18.Name = "bandedGridColumn18";
            this.bandedGridColumn18.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(288));
            this.bandedGridColumn18.StyleName = "StyleDataReadonlyCenter";
            this.bandedGridColumn18.SummaryItem.DisplayFormat = "——";
            this.bandedGridColumn18.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.bandedGridColumn18.Visible = true;
            // 
            // UserControlCpyGxcmxb
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlCpyGxcmxb";
            this.Size = new System.Drawing.Size(856, 544);
            this.Load += new System.EventHandler(this.UserControlCpyGxcmxb_Load);
            this.SizeChanged += new System.EventHandler(this.UserControlCpyGxcmxb_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.UserControlCpyGxcmxb_MouseEnter);
            this.panelContent.ResumeLayout(false);
            this.panelHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datasetZzsFb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetDM)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCpy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewFb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 属性

        public bool Browsed
        {
            get { return isBrowsed; }
            set { isBrowsed = value; }
        }

        /// <summary>
        /// Set to true by every edit path and by AddRecordCpy before its dialog opens. Set to false
        /// in Load and after a successful file write in Save.
        /// </summary>
        [Description("修改标志")]
        public bool Modified
        {
            get { return bModified; }
            set { bModified = value; }
        }

        public bool NewModified { get; set; }

        [Description("显示树")]
        public bool ShowTree
        {
            set
            {
                bShowTree = value;
            }
        }

        /// <summary>
        /// Applied as BackgroundImage in Load only when not null, so it has to be assigned before
        /// the control loads.
        /// </summary>
        Image imgGround;
        [Description("报表窗体底色")]
        public Image imgGroundColor
        {
            get { return imgGround; }
            set { imgGround = value; }
        }

        /// <summary>
        /// Read only once, in Load. If it is never set, it stays Color.Empty, and that value is
        /// then assigned to the panels and labels.
        /// </summary>
        Color colGround;
        [Description("控件底色")]
        public Color colorGround
        {
            get { return colGround; }
            set { colGround = value; }
        }

        public string sbFileName
        {
            get
            {
                // BDDM appears twice in the name and the month is SBNY as yyyyMM, so there is one
                // file per taxpayer, report and filing month. Save writes it under
                // ToSendDirectory. LoadZenmetorData reads it from there or from SentDirectory.
                // The version letter is the host form's (version 0's FB015 opens this page too), as
                // its file list and the opener, which reopens a return by that letter, read it.
                return ParentSbxmBase.GetZenmetorFileName(BDDM, NsrEnvironment.SBNY.ToString("yyyyMM"));
            }
        }

        /// <summary>
        /// Returns the same sbxm instance on every read, overwriting its fields each time. A caller
        /// holding an earlier result therefore sees the values of the latest read.
        /// </summary>
        [Description("申报项目摘要信息")]
        public SbxmAbstract SbxmAbstract
        {
            get
            {
                // The taxpayer name and number come from NsrBasicInfor. Save's DataHead.NSRMC uses
                // NsrEnvironment.Nsrmc instead.
                sbxm.Nsrmc = NsrBasicInfor.Nsrmc;
                sbxm.Nsrsbh = NsrBasicInfor.Nsrsbh;
                sbxm.Sbbdm = BDDM;
                sbxm.Sbblx = SBBLX;
                sbxm.Sbbmc = BDDM_MC;

                if (NsrEnvironment.SaveCASign)
                {
                    // Sbbdm and Sbbmc are reset above on every read, so the suffix is added once
                    // per read and does not pile up.
                    sbxm.Sbbdm += ",CASign";
                    sbxm.Sbbmc += ",CA签名串";
                }

                // ZenmetorData must hold a CpyGxcmxb, set by LoadZenmetorData or Save. If it holds anything
                // else, the cast gives null and reading Head throws.
                sbxm.SBNY = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).Head.SBNY;
                sbxm.SBRQ = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).Head.SBRQ;
                // This report carries no tax amount, so both tax figures are always "0".
                sbxm.DZSE = "0";
                sbxm.SE = "0";
                sbxm.SSQS = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).Head.SSQS;
                sbxm.SSQZ = (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).Head.SSQZ;
                return sbxm;
            }
        }

        #endregion
        #region 方法
        private void UserControlCpyGxcmxb_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the grid 10 pixels narrower than the control. At the designed width of 856,
            // the grid is 846 wide.
            this.gridControlCpy.Width = this.Width - 10;
            // 170 pixels are left for the header and footer panels. At the designed 544 height,
            // the grid gets 374.
            this.gridControlCpy.Height = this.Height - 120 - 50;
        }

        private void UserControlCpyGxcmxb_Load(object sender, EventArgs e)
        {
            // Load runs once, when the control is first shown, so later changes to NsrEnvironment
            // are not reflected in these labels.
            labelNsrmc.Text = NsrEnvironment.Nsrmc;
            Enabled = true;
            // The displayed period is the month before SBNY, matching SKSSQ written by Save.
            DateTime cur = NsrEnvironment.SBNY.AddMonths(-1);
            labelSbssq.Text = cur.ToString("yyyy年MM月");
            // Any flag set before the control was shown is reset here, so Modified reflects only
            // changes made after loading.
            Modified = false;

            // These are only defaults. FormZenmetorPageSetup.ZenmetorPageSetup in Print and
            // PrintPreview applies the stored settings afterwards.
            printingSystem1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem1.PageSettings.Landscape = true;

            if (imgGround != null) BackgroundImage = imgGround;
            // Applied to panelContent and then, in the loops below, to its direct children and
            // panelHead's children. Controls nested deeper, such as those in panel2, are not
            // recoloured.
            panelContent.BackColor = colorGround;

            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                // Every child control name must be at least five characters long, or Substring
                // throws during Load. Only names starting with "label" are recoloured.
                String strName = panelContent.Controls[i].Name.ToString().Substring(0, 5).Trim();
                String strText = "label";
                if (strName.Equals(strText)) panelContent.Controls[i].BackColor = colorGround;
            }
            for (int i = 0; i < panelHead.Controls.Count; i++)
            {
                String strName = panelHead.Controls[i].Name.ToString().Substring(0, 5).Trim();
                String strText = "label";
                if (strName.Equals(strText)) panelHead.Controls[i].BackColor = colorGround;
            }
            // panel3 and labelComment are not direct children of panelContent's label set or
            // panelHead, so they are coloured explicitly. labelComment's name starts with "label"
            // but it sits inside panel3.
            panel3.BackColor = colorGround;
            labelComment.BackColor = colorGround;

            // CellFocus draws the focus rectangle around the focused cell rather than the whole
            // row.
            this.bandedGridViewFb.FocusRectStyle = DrawFocusRectStyle.CellFocus;

            // Title colour comes from the shared SbxmBase setting, so all report pages use the
            // same colour for these values.
            labelSbssq.ForeColor = SbxmBase.TitleForColor;
            labelNsrmc.ForeColor = SbxmBase.TitleForColor;
        }

        // 打印预览
        public void PrintPreview()
        {
            string xmlPath = NsrEnvironment.AccountDirectory;
            // Page settings are kept per report code under the account directory and applied
            // before each preview or print.
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB015", xmlPath);
            // The page setup is passed by ref and applied to printingSystem1 before a link is
            // built, so the preview uses the saved margins and paper.
            form.ZenmetorPageSetup(ref printingSystem1);

            // A new GridReportLink is created on each call, so nothing from an earlier preview
            // carries over except the printingSystem1 settings.
            GridReportLink gridReportLink = new GridReportLink(this.printingSystem1, this.gridControlCpy);
            // The header and footer panels are printed with the grid, so the signature label is
            // printed too.
            gridReportLink.HeadContainer = this.panelHead;
            gridReportLink.FootContainer = this.panel3;
            gridReportLink.UserControlSBXM = this;
            // The control itself is passed as the preview's owner.
            gridReportLink.PrintPreview(this);
        }
        // 打印
        public void Print()
        {
            // Same steps as PrintPreview, ending in a direct print instead of a preview. Any
            // change to the header, footer or page setup should be made in both methods.
            string xmlPath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB015", xmlPath);
            form.ZenmetorPageSetup(ref printingSystem1);

            GridReportLink gridReportLink = new GridReportLink(this.printingSystem1, this.gridControlCpy);
            gridReportLink.HeadContainer = this.panelHead;
            gridReportLink.FootContainer = this.panel3;
            gridReportLink.UserControlSBXM = this;
            gridReportLink.Print();
        }
        // 页面设置
        public void PageSetup()
        {
            // Only opens the settings dialog for FB015 under the account directory.
            // printingSystem1 is not changed here, and Print and PrintPreview load the settings
            // when they run.
            string xmlPath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB015", xmlPath);
            form.ShowDialog();
        }

        // 删除记录功能
        public void DeleteRow()
        {
            // Reports in the sent folder are read-only here, and the edit paths below check the
            // same thing.
            if (NsrEnvironment.CurFolder == FolderType.已报)
                return;

            try
            {
                // Removes the focused row from the view, which removes it from TableCpy as well,
                // so Save and the totals no longer include it.
                this.bandedGridViewFb.DeleteRow(this.bandedGridViewFb.FocusedRowHandle);
                StaticLib.WarningMsg("删除数据成功！");
                // Modified is set only after the deletion call returns. If it throws, the catch
                // reports the error and the flag and signature stay as they were.
                Modified = true;

                // A deletion changes the signed content, so the shown signature is withdrawn.
                HideCA();
                DisableCALabel();
            }
            catch (Exception exp)
            {
                StaticLib.ErrMsg("删除数据失败！\n" + exp.Message);
            }
        }

        /// <summary>
        /// Counts data rows in TableCpy only; the grid's new-item row is not included.
        /// </summary>
        public bool IsEmpty()
        {
            bool bEmpty = false;
            // Deleted rows that are still tracked by the DataTable remain in Rows.Count, but the
            // view's DeleteRow removes them from the collection.
            int nCount = this.datasetZzsFb.TableCpy.Rows.Count;
            if (nCount == 0)
                bEmpty = true;
            return bEmpty;
        }

        /// <summary>
        /// Returns true only when the file was written. Every other outcome returns false and shows
        /// a message.
        /// </summary>
        public bool Save()
        {
            // The row count is taken once. The detail array below is sized from it, and it selects
            // the placeholder branch when it is 0.
            int nCount = this.datasetZzsFb.TableCpy.Rows.Count;

            Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb cpyGxcmxb;

            try
            {
                //表头内容
                cpyGxcmxb = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb();

                // A fresh head is built on each save, so nothing from a loaded file's head, other
                // than what the fields below recompute, is kept.
                cpyGxcmxb.Head = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeHead();
                cpyGxcmxb.Head.NSRMC = NsrBasicInfor.Nsrmc;
                cpyGxcmxb.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
                cpyGxcmxb.Head.SBBLX = "1";	//（1：申报表、2：附表）
                // SBNY is written as yyyyMM; for a filing month of March 2024 this gives "202403".
                // SBRQ is the current date as yyyyMMdd.
                cpyGxcmxb.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                cpyGxcmxb.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

                cpyGxcmxb.Head.SBBMC = "成品油购销存情况明细表";
                cpyGxcmxb.Head.SBBDM = "FB015";

                // The head tax figure is always "0", consistent with the summary's SE and DZSE.
                cpyGxcmxb.Head.SE = "0";
                // These come from ssqs and ssqz, which InitData sets to the month before SBNY; for
                // SBNY in March 2024 they give "20240201" and "20240229".
                cpyGxcmxb.Head.SSQS = this.ssqs.ToString("yyyyMMdd");
                cpyGxcmxb.Head.SSQZ = this.ssqz.ToString("yyyyMMdd");
                // The levy item code and name are written as empty strings.
                cpyGxcmxb.Head.ZSXMDM = "";
                cpyGxcmxb.Head.ZSXMMC = "";

                //申报表正式数据
                cpyGxcmxb.Body = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeBody();
                cpyGxcmxb.Body.DataHead = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbHead();

                cpyGxcmxb.Body.DataHead.NSRMC = NsrEnvironment.Nsrmc;
                cpyGxcmxb.Body.DataHead.FBDM = "FB015";
                // The detail head repeats the report code as the literal "FB015" in FBDM.
                cpyGxcmxb.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
                // The tax period is the month before the filing month. SBNY itself goes into
                // Head.SBNY and the file name.
                cpyGxcmxb.Body.DataHead.SKSSQ = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");

                //申报表行信息
                Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbMx[] cpyite;
                // With no rows, one placeholder row is written with code "101" and all figures
                // "0", so the file always has at least one detail row.
                if (nCount == 0)
                {
                    //若无数据，则也插入一行空数据
                    cpyite = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbMx[1];
                    cpyite[0] = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbMx();

                    // The sequence number "1" matches what the loop below gives the first real
                    // row.
                    cpyite[0].XH = "1";
                    cpyite[0].YPXH = "101";
                    cpyite[0].QCKCSL_ZG = "0";
                    cpyite[0].QCKCJE_ZG = "0";
                    cpyite[0].QCKCSL_DC = "0";
                    cpyite[0].QCKCJE_DC = "0";
                    cpyite[0].BQRKSL_ZG = "0";
                    cpyite[0].BQRKJE_ZG = "0";
                    cpyite[0].BQRKSL_DC = "0";
                    cpyite[0].BQRKJE_DC = "0";
                    cpyite[0].BQCKYSSL = "0";
                    cpyite[0].BQCKYSJE = "0";
                    cpyite[0].BQCKFYSSL_ZY = "0";
                    cpyite[0].BQCKFYSSL_DC = "0";
                    cpyite[0].BQCKFYSJE_ZY = "0";
                    cpyite[0].BQCKFYSJE_DC = "0";
                    cpyite[0].QMKCSL_ZG = "0";
                    cpyite[0].QMKCSL_DC = "0";
                    cpyite[0].QMKCJE_ZG = "0";
                    cpyite[0].QMKCJE_DC = "0";
                }
                else
                {
                    // There is one detail entry per TableCpy row, in table order.
                    cpyite = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbMx[nCount];

                    for (int i = 0; i < nCount; i++)
                    {
                        // XH is 1-based: row index 0 is written as "1", and index 4 as "5".
                        int j = i + 1;
                        cpyite[i] = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbMx();

                        cpyite[i].XH = j.ToString();
                        // The stored text must be "code name": a three-character code, one space,
                        // then the name, as GetYpxh and the edit dialog's list build it.
                        // Characters 0–2 become YPXH and everything from index 4 becomes YPXH_MC;
                        // "abc xyz" gives "abc" and "xyz". A value shorter than four characters
                        // throws, and the outer catch turns that into a failed save.
                        cpyite[i].YPXH = this.datasetZzsFb.TableCpy.Rows[i]["油品型号"].ToString().Substring(0, 3);
                        cpyite[i].YPXH_MC = this.datasetZzsFb.TableCpy.Rows[i]["油品型号"].ToString().Substring(4).Trim();

                        // Cells are written with ToString. A DBNull cell becomes an empty string,
                        // and a decimal such as 12.5 becomes "12.5".
                        cpyite[i].QCKCSL_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第1列"].ToString();
                        cpyite[i].QCKCSL_DC = this.datasetZzsFb.TableCpy.Rows[i]["第2列"].ToString();
                        cpyite[i].QCKCJE_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第3列"].ToString();

                        // Columns 5 and 6 are quantities and column 7 is the amount. The field
                        // names pair each grid column with its file field.
                        cpyite[i].BQRKSL_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第5列"].ToString();
                        cpyite[i].BQRKSL_DC = this.datasetZzsFb.TableCpy.Rows[i]["第6列"].ToString();
                        cpyite[i].BQRKJE_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第7列"].ToString();

                        // Column 9 is the quantity and column 10 the amount of the 应税部分 outbound
                        // group.
                        cpyite[i].BQCKYSSL = this.datasetZzsFb.TableCpy.Rows[i]["第9列"].ToString();
                        cpyite[i].BQCKYSJE = this.datasetZzsFb.TableCpy.Rows[i]["第10列"].ToString();
                        // Columns 11–13 fill the 非应税部分 fields: two quantities and the 自用 amount.
                        cpyite[i].BQCKFYSSL_ZY = this.datasetZzsFb.TableCpy.Rows[i]["第11列"].ToString();
                        cpyite[i].BQCKFYSSL_DC = this.datasetZzsFb.TableCpy.Rows[i]["第12列"].ToString();
                        cpyite[i].BQCKFYSJE_ZY = this.datasetZzsFb.TableCpy.Rows[i]["第13列"].ToString();

                        // Columns 15–17 are the closing figures. Save takes them as stored and
                        // does not recompute them from the other columns.
                        cpyite[i].QMKCSL_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第15列"].ToString();
                        cpyite[i].QMKCSL_DC = this.datasetZzsFb.TableCpy.Rows[i]["第16列"].ToString();
                        cpyite[i].QMKCJE_ZG = this.datasetZzsFb.TableCpy.Rows[i]["第17列"].ToString();

                        // The 代储 amount columns 4, 8, 14 and 18 are never taken from the grid.
                        // They are always written as "0", and the grid shows them read-only as
                        // "--".
                        cpyite[i].QCKCJE_DC = "0";
                        cpyite[i].BQRKJE_DC = "0";
                        cpyite[i].BQCKFYSJE_DC = "0";
                        cpyite[i].QMKCJE_DC = "0";
                    }
                }

                //申报表合计行
                cpyGxcmxb.Body.DataXj = new Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeDataXj();
                // Each total sums over every row in TableCpy. With no rows, Compute returns
                // DBNull, so the totals are written as empty strings even though the placeholder
                // row holds zeros.
                cpyGxcmxb.Body.DataXj.QCKCSL_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第1列)", null).ToString();
                cpyGxcmxb.Body.DataXj.QCKCSL_DC = this.datasetZzsFb.TableCpy.Compute("sum(第2列)", null).ToString();
                cpyGxcmxb.Body.DataXj.QCKCJE_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第3列)", null).ToString();
                // Each 代储 amount total is "0", matching the detail rows, which never carry these
                // values.
                cpyGxcmxb.Body.DataXj.QCKCJE_DC = "0";

                cpyGxcmxb.Body.DataXj.BQRKSL_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第5列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQRKJE_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第7列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQRKSL_DC = this.datasetZzsFb.TableCpy.Compute("sum(第6列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQRKJE_DC = "0";

                cpyGxcmxb.Body.DataXj.BQCKYSSL = this.datasetZzsFb.TableCpy.Compute("sum(第9列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQCKYSJE = this.datasetZzsFb.TableCpy.Compute("sum(第10列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQCKFYSSL_ZY = this.datasetZzsFb.TableCpy.Compute("sum(第11列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQCKFYSSL_DC = this.datasetZzsFb.TableCpy.Compute("sum(第12列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQCKFYSJE_ZY = this.datasetZzsFb.TableCpy.Compute("sum(第13列)", null).ToString();
                cpyGxcmxb.Body.DataXj.BQCKFYSJE_DC = "0";

                cpyGxcmxb.Body.DataXj.QMKCSL_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第15列)", null).ToString();
                cpyGxcmxb.Body.DataXj.QMKCSL_DC = this.datasetZzsFb.TableCpy.Compute("sum(第16列)", null).ToString();
                cpyGxcmxb.Body.DataXj.QMKCJE_ZG = this.datasetZzsFb.TableCpy.Compute("sum(第17列)", null).ToString();
                cpyGxcmxb.Body.DataXj.QMKCJE_DC = "0";

                // DataRows is assigned last, after the totals, and the array is never null: it
                // holds the placeholder or the real rows.
                cpyGxcmxb.Body.DataRows = cpyite;

                // The unsigned report is serialised into ZenmetorStream before CASign is attached, so
                // the stream holds the data without the signature block. ZenmetorData is set first on
                // both this control and its parent, because they must refer to the same object
                // that gets signed.
                if (NsrEnvironment.SaveCASign)
                {
                    string password = base.ParentSbxmBase.GetCAPassword();
                    // A cancelled password prompt aborts the save with nothing written, and
                    // Modified stays true.
                    if (password == null) return false;
                    // The chained assignment gives this control and the parent the same instance,
                    // so the CASign block added below is visible through both.
                    base.ParentSbxmBase.ZenmetorData = this.ZenmetorData = cpyGxcmxb;
                    // A new MemoryStream replaces any earlier one, so the parent always holds the
                    // bytes of this save only.
                    base.ParentSbxmBase.ZenmetorStream = new MemoryStream();
                    StaticLib.Serial(cpyGxcmxb, base.ParentSbxmBase.ZenmetorStream);
                    cpyGxcmxb.CASign = new Bravotix.Qyd.Data.CASign();
                    cpyGxcmxb.CASign.BDList = new Bravotix.Qyd.Data.CASignItem[1];
                    // The single signature entry comes from the base class using the password just
                    // entered. ZenmetorCASignItem reads BDList[0] back.
                    cpyGxcmxb.CASign.BDList[0] = base.GetCASignItem(password);
                }
                else
                    base.ParentSbxmBase.ZenmetorData = this.ZenmetorData = cpyGxcmxb;

                // The file always goes to ToSendDirectory, under the same name that
                // LoadZenmetorData looks for, so the next load in that folder finds it.
                string zenmetorFileName = Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);

                try
                {
                    // This write includes the CASign block when signing is on, unlike the stream
                    // written above.
                    StaticLib.Serial(cpyGxcmxb, zenmetorFileName);
                    // Modified is cleared only after the file is written. The inner catch logs the
                    // full exception, while the outer catch reports failures while building the
                    // data, such as a bad model code.
                    this.Modified = false;
                    StaticLib.PromptMsg("申报表保存成功！");
                    return true;
                }
                catch (Exception exp)
                {
                    // The error is logged before it is shown, so the full exception text is kept
                    // even if the message box is dismissed.
                    StaticLib.WrtieErrorLog(exp.ToString());
                    StaticLib.ErrMsg("数据保存失败，原因：" + exp.ToString());
                    return false;
                }
            }
            catch (Exception exp)
            {
                // Failures while building the data show only exp.Message and are not logged.
                // ZenmetorData may already have been replaced if the failure came after the
                // assignment above.
                System.Windows.Forms.MessageBox.Show(exp.Message);
                return false;
            }
        }

        //控件预加载
        public override void LoadZenmetorControl()
        {
            // The base load runs before the flag is set, so ZenmetorControlLoaded is true only
            // once the base work has completed.
            base.LoadZenmetorControl();

            ZenmetorControlLoaded = true;
        }

        //装载申报表数据（公共方法）

        public override void LoadZenmetorData()
        {
            // The flag is cleared while data loads; LoadZenmetorControl sets it after the base load.
            ZenmetorControlLoaded = false;

            // The code table must be filled before rows are read, because GetYpxh looks every
            // stored code up in DM_YPXH.
            LoadDm();

            string zenmetorFile;
            // The folder chosen for reading follows CurFolder, while Save always writes to
            // ToSendDirectory.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.已报)
                zenmetorFile = Path.Combine(NsrEnvironment.SentDirectory, sbFileName);
            else
                zenmetorFile = Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
            // The file name comes from sbFileName, so the lookup is for the current SBNY month
            // only.
            if (File.Exists(zenmetorFile) == false)
            {
                // With no file, the grid keeps whatever rows it already holds, and the parent's
                // data is cleared to match.
                ZenmetorData = null;
                base.ParentSbxmBase.ZenmetorData = null;
            }
            else
            {
                // The file is deserialised as a CpyGxcmxb. The result is kept as ZenmetorData even
                // before the cast below checks it.
                ZenmetorData = StaticLib.DeSerialize(zenmetorFile, typeof(Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb));
                Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb pfbbData = ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb;
                // The parent receives the cast result, which is null when the file held another
                // type, even though ZenmetorData keeps the uncast object.
                base.ParentSbxmBase.ZenmetorData = pfbbData;
                // A file that does not deserialise into this type leaves the grid unchanged.
                if (pfbbData == null) return;
                // A file without a Body leaves the grid unchanged, but ZenmetorData is still set
                // from it.
                if (pfbbData.Body != null)
                {
                    Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.TypeCpyGxcmxbHead headRow = pfbbData.Body.DataHead;
                    if (pfbbData.Body.DataRows != null)
                    {
                        // Rows are appended; TableCpy is not cleared here, so loading twice
                        // without InitData duplicates rows.
                        for (int i = 0; i < pfbbData.Body.DataRows.Length; i++)
                        {
                            // Each saved detail row becomes one new TableCpy row, in file order.
                            // XH is not read back, because the row position gives the order.
                            DataRow drv = datasetZzsFb.TableCpy.NewRow();
                            // A saved code missing from the code file keeps its saved name.
                            // Columns 4, 8, 14 and 18 are not read back.
                            string strYpxh = GetYpxh(pfbbData.Body.DataRows[i].YPXH.ToString(), pfbbData.Body.DataRows[i].YPXH_MC);
                            drv["油品型号"] = strYpxh;
                            drv["第1列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QCKCSL_ZG);
                            drv["第2列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QCKCSL_DC);
                            drv["第3列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QCKCJE_ZG);
                            drv["第5列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQRKSL_ZG);
                            drv["第6列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQRKSL_DC);
                            drv["第7列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQRKJE_ZG);
                            drv["第9列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQCKYSSL);
                            drv["第10列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQCKYSJE);
                            drv["第11列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQCKFYSSL_ZY);
                            drv["第12列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQCKFYSSL_DC);
                            drv["第13列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].BQCKFYSJE_ZY);
                            drv["第15列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QMKCSL_ZG);
                            drv["第16列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QMKCSL_DC);
                            drv["第17列"] = StaticLib.ToDecimal(pfbbData.Body.DataRows[i].QMKCJE_ZG);
                            // Rows are added straight to the DataTable, so the bound grid shows
                            // them without any call on the view.
                            this.datasetZzsFb.TableCpy.Rows.Add(drv);
                        }
                    }
                }
            }
        }

        public void LoadDm()
        {
            // The whole dataset is cleared first, so repeated loads do not add the same codes
            // again, which would clash with the primary key that Rows.Find relies on.
            this.datasetDM.Clear();
            // Only the first file matching the pattern is used. If none exists, the code table
            // stays empty after the warning, and saved rows then keep their saved names.
            string[] xmlFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_YPXH*.xml");
            DM_SB_YPXH dmypxh = new DM_SB_YPXH();

            // Directory.GetFiles throws if HedsjDirectory does not exist, and nothing in this
            // method catches it.
            if (xmlFiles.Length == 0)
            {
                StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
                return;
            }
            else
            {
                // Fills dmypxh from the first matching file. The object created above is replaced
                // through the out argument.
                DM_SB_YPXH.DeSerial(xmlFiles[0], out dmypxh);

                // Codes and names are stored as text, one table row per entry, in file order.
                for (int i = 0; i < dmypxh.Row.Length; i++)
                {
                    DataRow drv = this.datasetDM.DM_YPXH.NewRow();
                    drv["YPXHDM"] = dmypxh.Row[i].YPXHDM.ToString();
                    drv["YPXHMC"] = dmypxh.Row[i].YPXHMC.ToString();
                    this.datasetDM.DM_YPXH.Rows.Add(drv);
                }
            }

        }

        // 修改标志
        private void bandedGridViewFb_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any cell change makes an existing signature stale, so it is hidden and the label
            // disabled until the next signed save.
            bModified = true;

            HideCA();
            DisableCALabel();
        }

        public bool AddRecordCpy()
        {
            // Nothing is opened for a return in the 已报 folder, and false tells the caller that no
            // dialog was shown.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.已报)
                return false;

            // The mode string "Input" and blnAddNew set to true put the dialog into add mode.
            // ChangeRowValue uses "MODIFY" and false.
            FormCpyGxcmxbInput formInput = new FormCpyGxcmxbInput("Input");
            DataRow drv = this.bandedGridViewFb.GetDataRow(this.bandedGridViewFb.FocusedRowHandle);

            // The dialog receives the grid, the view and the lookup item, and works on them
            // directly. This method does not copy any values back after it closes.
            formInput.InitData(this.gridControlCpy, this.bandedGridViewFb, this.repositoryItemLookUpEditYpxh);
            formInput.Environment = NsrEnvironment;
            formInput.blnAddNew = true;
            // Modified is set before the dialog opens, so it stays true even if the dialog adds
            // nothing.
            this.Modified = true;
            // The dialog is modal, so the method returns only after it closes. Unlike the edit and
            // delete paths, nothing here hides the CA signature.
            formInput.ShowDialog();

            // True means only that the dialog was shown, not that a row was added.
            return true;
        }

        private string GetYpxh(string strYpxh, string strYpxhMc)
        {
            // Rows.Find needs DM_YPXH to have a primary key on the code column. A missing code
            // yields null, and the name saved with the row is used instead.
            DataRow drv = this.datasetDM.DM_YPXH.Rows.Find(strYpxh);
            if (drv == null)
                return strYpxh + " " + strYpxhMc;
            // The single space is the separator that Save splits on at index 3, and the combo box
            // text in ChangeRowValue uses the same format.
            string strResult = strYpxh +" "+ ((Bravotix.Qyd.Sbxm07.Zzs.Data.DatasetDM.DM_YPXHRow)drv).YPXHMC.ToString();
            // For code "101" found with name N, the result is "101 N". The name always comes from
            // the code table, even when the file saved a different one.
            return strResult;
        }

        public void InitData()
        {
            // The row count is read before the dataset is cleared, so the loop below uses the
            // count from before clearing.
            int nCount = this.bandedGridViewFb.RowCount;
            DateTime cur = NsrEnvironment.SBNY;
            // This gives the whole month before SBNY. If SBNY is on day 15, AddDays(-14) reaches
            // day 1 of that month, and AddMonths(-1) gives day 1 of the month before.
            DateTime dtmStart = cur.AddDays(1 - cur.Day).AddMonths(-1);
            // AddDays(-15) from day 15 lands on the last day of the previous month, whatever that
            // month's length.
            DateTime dtmEnd = cur.AddDays(-1 * cur.Day);

            // Save writes SSQS and SSQZ from these fields, so InitData must run before Save.
            // Otherwise both are written as DateTime.MinValue.
            this.ssqs = dtmStart;
            this.ssqz = dtmEnd;

            // Clearing the dataset empties TableCpy and DM_YPXH together, and LoadDm later refills
            // the code table.
            this.datasetZzsFb.Clear();
            // The loop runs nCount − 1 times, deleting row 0 each time. With 4 rows it deletes
            // three times, and with 0 or 1 rows it does nothing.
            for (nCount -= 1; nCount > 0; nCount--)
                this.bandedGridViewFb.DeleteRow(0);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Deletion happens only while the view has more than one row. The key is always passed
            // on to the base afterwards.
            if (keyData.GetHashCode() == Keys.Delete.GetHashCode())
            {
                // Comparing hash codes of Keys values compares the enum values, so only a plain
                // Delete matches; Shift+Delete carries a modifier and does not.
                if (this.bandedGridViewFb.RowCount > 1 && NsrEnvironment.CurFolder != FolderType.已报)
                {
                    try
                    {
                        this.bandedGridViewFb.DeleteRow(this.bandedGridViewFb.FocusedRowHandle);
                        StaticLib.WarningMsg("删除数据成功！");
                        Modified = true;
                        HideCA();
                        DisableCALabel();
                    }
                    catch (Exception exp)
                    {
                        StaticLib.ErrMsg("删除数据失败！\n" + exp.Message);
                    }
                }

            }
            // The key goes on to the base even after a deletion, so the grid and the form still
            // see the Delete key.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void bandedGridViewFb_DoubleClick(object sender, EventArgs e)
        {
        }

        private void gridControlCpy_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to the grid's client coordinates before the hit
            // test, so the click point is tested within the grid.
            BandedGridHitInfo hitInfo = this.bandedGridViewFb.CalcHitInfo(((Control)sender).PointToClient(Control.MousePosition));
            // A row whose model cell has a value is edited. Otherwise, such as on the new-item
            // row, a new record is added.
            if (hitInfo.InRow)
                if (this.bandedGridViewFb.GetRowCellValue(this.bandedGridViewFb.FocusedRowHandle, bandedGridViewFb.Columns.ColumnByName("bandedGridColumnYpxh")) != null)
                    ChangeRowValue();
                else
                    AddRecordCpy();
        }

        public void ChangeRowValue()
        {
            // The 已报 guard returns before anything changes, so a double click there leaves
            // Modified and the signature untouched.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.已报)
                return;

            // This repeats the caller's null check, because the method is public and may be called
            // directly.
            if (this.bandedGridViewFb.GetRowCellValue(this.bandedGridViewFb.FocusedRowHandle, bandedGridViewFb.Columns.ColumnByName("bandedGridColumnYpxh")) == null)
                return;

            // The dialog receives the same grid, view and lookup item as in add mode, with
            // blnAddNew set to false.
            FormCpyGxcmxbInput formInput = new FormCpyGxcmxbInput("MODIFY");
            DataRow drv = this.bandedGridViewFb.GetDataRow(this.bandedGridViewFb.FocusedRowHandle);

            formInput.InitData(this.gridControlCpy, this.bandedGridViewFb, this.repositoryItemLookUpEditYpxh);
            formInput.Environment = NsrEnvironment;
            formInput.blnAddNew = false;

            // The row's model text in the form "code name" is kept so that the matching combo
            // entry can be selected below.
            string strYpxh = drv["油品型号"].ToString();
            // decimal.Parse needs every listed cell to hold a value. An empty or DBNull cell gives
            // an empty string and throws FormatException.
            formInput.txtQckcZgsl.Value = decimal.Parse(drv["第1列"].ToString());
            formInput.txtQckcDcsl.Value = decimal.Parse(drv["第2列"].ToString());
            formInput.txtQckcZgje.Value = decimal.Parse(drv["第3列"].ToString());
            formInput.txtBqrkZgsl.Value = decimal.Parse(drv["第5列"].ToString());
            formInput.txtBqrkDcsl.Value = decimal.Parse(drv["第6列"].ToString());
            formInput.txtBqrkZgje.Value = decimal.Parse(drv["第7列"].ToString());
            formInput.txtBqckYsSl.Value = decimal.Parse(drv["第9列"].ToString());
            formInput.txtBqckYsje.Value = decimal.Parse(drv["第10列"].ToString());
            formInput.txtBqckFysZysl.Value = decimal.Parse(drv["第11列"].ToString());
            formInput.txtBqckFysDcsl.Value = decimal.Parse(drv["第12列"].ToString());
            formInput.txtBqckFysZyje.Value = decimal.Parse(drv["第13列"].ToString());
            formInput.txtQmkcZgsl.Value = decimal.Parse(drv["第15列"].ToString());
            formInput.txtQmkcDcsl.Value = decimal.Parse(drv["第16列"].ToString());
            formInput.txtQmkcZgje.Value = decimal.Parse(drv["第17列"].ToString());

            //装载品目
            string[] xmlFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_YPXH*.xml");
            Bravotix.Qyd.Data.Hd.DM_SB_YPXH dmypxh = new Bravotix.Qyd.Data.Hd.DM_SB_YPXH();
            // With no code file, the combo keeps whatever items the dialog already had, and the
            // match below runs against those.
            if (xmlFiles.Length != 0)
            {
                Bravotix.Qyd.Data.Hd.DM_SB_YPXH.DeSerial(xmlFiles[0], out dmypxh);
                // The list is rebuilt from the file with a prompt entry at index 0, so real codes
                // start at index 1, in the same "code name" format that GetYpxh produces.
                formInput.cboYpxh.Items.Clear();
                formInput.cboYpxh.Items.Add("--请选择--");
                for (int i = 0; i < dmypxh.Row.Length; i++)
                {
                    formInput.cboYpxh.Items.Add(dmypxh.Row[i].YPXHDM.ToString() + " " + dmypxh.Row[i].YPXHMC.ToString());
                }
            }
            // 决定品目
            for (int i = 0; i < formInput.cboYpxh.Items.Count; i++)
            {
                // The match is by exact text. A row whose saved name differs from the file's name
                // finds no entry, and the selection stays as the dialog set it.
                if (formInput.cboYpxh.Items[i].ToString().Equals(strYpxh))
                {
                    formInput.cboYpxh.SelectedIndex = i;
                    break;
                }
            }

            // The dialog is modal. Any changes to the row are made by the dialog itself while it
            // is open.
            formInput.ShowDialog();

            // After the dialog closes, the combo on the closed dialog is pointed back at the row's
            // original model text.
            int nCount = formInput.cboYpxh.Items.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (formInput.cboYpxh.Items[i].ToString().Equals(strYpxh))
                {
                    formInput.cboYpxh.SelectedIndex = i;
                    break;
                }
            }
            // The signature is hidden after any edit dialog, whether or not values changed.
            this.Modified = true;
            HideCA();
            DisableCALabel();
        }

        private void UserControlCpyGxcmxb_MouseEnter(object sender, EventArgs e)
        {
        }

        //表内和表间校验

        public string InternalCheck(string ssny)
        {
            // 表内校验
            string strResult = "";
            // The only rule here is the row count; the formulas shown in labelComment are not
            // evaluated.
            int nCount = this.datasetZzsFb.TableCpy.Rows.Count;

            // The only in-table rule is that at least one detail row exists.
            if (nCount == 0)
                strResult += "请填写当月的成品油购销明细\n\r";

            // An empty string means the check passed, and each message ends in "\n\r".
            return strResult;
        }

        //警告性校验

        public string[] WarningCheck()
        {
            // Returns null rather than an empty array when there are no warnings.
            return null;
        }

        #endregion
        #region CA
        /// <summary>
        /// The base class shows signature text in this label. It sits in panel3, so it is printed
        /// with the footer.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return labelCASignContent;
            }
        }

        /// <summary>
        /// The signature display position is fixed at (10, 20) and does not follow resizing.
        /// </summary>
        public override Point CALocation
        {
            get
            {
                return new Point(10, 20);
            }
        }
        protected override Bravotix.Qyd.Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // Only the first signature entry is returned; Save always creates exactly one.
                if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb
                    && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).CASign != null
                    && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).CASign.BDList != null
                    && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).CASign.BDList.Length > 0)
                    return (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb).CASign.BDList[0];
                return null;
            }
        }

        /// <summary>
        /// Returns the same literal report code as Save and the page-setup calls.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "FB015";
            }
        }

        /// <summary>
        /// The base class uses label47, the 税款所属期 caption in panelHead, as the control to refresh
        /// for the signature display.
        /// </summary>
        protected override Control caRefreshControl
        {
            get
            {
                return this.label47;
            }
        }
        #endregion
    }
}
