/*
 * Lays out a fixed dialog: an item list on the left and tabbed detail pages on the right.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	public partial class FormAccountProperty07 : System.Windows.Forms.Form
	{
		#region System Component
		/// <summary>
		/// The main tab control sits at y -70, so its tab buttons fall outside the visible panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormAccountProperty07));
			this.listViewPropertyList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageAccount = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelFPUpdateDate = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.textBoxSSFWWZ = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonDownHdDirect = new System.Windows.Forms.Button();
			this.labelSqsjUpdateTime = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.labelDmUpdateTime = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.labelHdsjUpdateTime = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelHdsjDownloadTime = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxUsePasswordProtect = new System.Windows.Forms.CheckBox();
			this.checkBoxDownloadHzWhenStartup = new System.Windows.Forms.CheckBox();
			this.textBoxSWFJ = new System.Windows.Forms.TextBox();
			this.textBoxNSRSBH = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxAccountName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPageSZINFO = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.listViewZspm = new System.Windows.Forms.ListView();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader116 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.listViewZsxm = new System.Windows.Forms.ListView();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.tabPageSZDZ = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.listViewSZDZ = new System.Windows.Forms.ListView();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
			this.tabPageZRRTZBL = new System.Windows.Forms.TabPage();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.listViewZRRTZBL = new System.Windows.Forms.ListView();
			this.columnHeader82 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader83 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader84 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader85 = new System.Windows.Forms.ColumnHeader();
			this.tabPageQTQCSJ = new System.Windows.Forms.TabPage();
			this.groupBoxQTYJS = new System.Windows.Forms.GroupBox();
			this.listViewQTYJS = new System.Windows.Forms.ListView();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader81 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxQTQCSJ = new System.Windows.Forms.GroupBox();
			this.listViewYYJS = new System.Windows.Forms.ListView();
			this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader86 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader102 = new System.Windows.Forms.ColumnHeader();
			this.tabPageRDBZ = new System.Windows.Forms.TabPage();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.label55 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.labelFB4BZ = new System.Windows.Forms.Label();
			this.labelFB3BZ = new System.Windows.Forms.Label();
			this.labelJZJTBZ = new System.Windows.Forms.Label();
			this.labelKWNSRBZ = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.labelJYDJBL = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.labelKDQSSZHBZ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelCYQYLB = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelBSQQNMYBZ = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.labelHZNSQYLB = new System.Windows.Forms.Label();
			this.label_NSRXX_CWBB = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label_NSRXX_ZDSYBZ = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label_NSRXX_YSFPZKDKBZ = new System.Windows.Forms.Label();
			this.label_NSRXX_FJWZBZ = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.listViewRDBZ = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader117 = new System.Windows.Forms.ColumnHeader();
			this.tabPageBankInfo = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label_YHXX_YHZH = new System.Windows.Forms.Label();
			this.label_YHXX_ZHLX = new System.Windows.Forms.Label();
			this.label_YHXX_YHMC = new System.Windows.Forms.Label();
			this.label_YHXX_YHHB = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.tabPageSBXM = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tabControlSBXM = new System.Windows.Forms.TabControl();
			this.tabPageZenmetor = new System.Windows.Forms.TabPage();
			this.tabPageFb = new System.Windows.Forms.TabPage();
			this.tabPageFP = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.tabPageFCS = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.listViewFcs = new System.Windows.Forms.ListView();
			this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader89 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.tabPageBaseInfo = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelJYDZ = new System.Windows.Forms.Label();
			this.labelZCDZ = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.labelFRXM = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.labelZZSQYLBDM = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label_NSRXX_GLJG = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRJC = new System.Windows.Forms.Label();
			this.label_NSRXX_DLJNLZS = new System.Windows.Forms.Label();
			this.label_NSRXX_LSGX = new System.Windows.Forms.Label();
			this.label_NSRXX_DJZT = new System.Windows.Forms.Label();
			this.label_NSRXX_DJLX = new System.Windows.Forms.Label();
			this.label_NSRXX_ZZSNSLX = new System.Windows.Forms.Label();
			this.label_NSRXX_GMJJHY = new System.Windows.Forms.Label();
			this.label_NSRXX_ZCLX = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRMC = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRSBM = new System.Windows.Forms.Label();
			this.label_NSRXX_NSRDM = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tabPageTDSYS = new System.Windows.Forms.TabPage();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.listViewTdsys = new System.Windows.Forms.ListView();
			this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader74 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader92 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader94 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader95 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader97 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader98 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader100 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader101 = new System.Windows.Forms.ColumnHeader();
			this.tabPageQCLD = new System.Windows.Forms.TabPage();
			this.groupBoxSqld = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label51 = new System.Windows.Forms.Label();
			this.labelNMLD2011 = new System.Windows.Forms.Label();
			this.labelZzssbLjdj = new System.Windows.Forms.Label();
			this.labelZzssbBqrkcb = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.labelZzssbQcwjcb = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.labelZzssbBqjnqs = new System.Windows.Forms.Label();
			this.labelZzssbBqjnsq = new System.Windows.Forms.Label();
			this.labelZzssbZyjksyj = new System.Windows.Forms.Label();
			this.labelZzssbFcyj = new System.Windows.Forms.Label();
			this.labelZzssbBqyj = new System.Windows.Forms.Label();
			this.labelZzssbZyjks = new System.Windows.Forms.Label();
			this.labelZzssbQcwj = new System.Windows.Forms.Label();
			this.labelZzssbSqld = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.listViewZzssbBnlj = new System.Windows.Forms.ListView();
			this.columnHeaderZzssbXmmc = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderZzssbBnlj = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderZzssbJzjt = new System.Windows.Forms.ColumnHeader();
			this.tabPageNet = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxSXDLWZ = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxWZZDZ = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPageDDKQC = new System.Windows.Forms.TabPage();
			this.groupBoxDDKQC = new System.Windows.Forms.GroupBox();
			this.listViewDDKQC = new System.Windows.Forms.ListView();
			this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
			this.tabPageCA = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.listViewFenJuCA = new System.Windows.Forms.ListView();
			this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.listViewQiYeCA = new System.Windows.Forms.ListView();
			this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader60 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.buttonCAChangeType = new System.Windows.Forms.Button();
			this.tabPageCCSYS = new System.Windows.Forms.TabPage();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.listViewCcsys = new System.Windows.Forms.ListView();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader88 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.tabPageJM = new System.Windows.Forms.TabPage();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.listViewJM = new System.Windows.Forms.ListView();
			this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader67 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader68 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader69 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader70 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader71 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader72 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader73 = new System.Windows.Forms.ColumnHeader();
			this.tabPageFDQZYBNSR = new System.Windows.Forms.TabPage();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.labelFDQZYBNSRSE = new System.Windows.Forms.Label();
			this.labelFDQZYBNSRJE = new System.Windows.Forms.Label();
			this.labelFDQZYBNSRFS = new System.Windows.Forms.Label();
			this.labelFDQZYBNSRSSQ = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.tabPageLSNSR = new System.Windows.Forms.TabPage();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.listViewSDSZPM = new System.Windows.Forms.ListView();
			this.columnHeader103 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader104 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader105 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader106 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader107 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader108 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader109 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader110 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader111 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader112 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader113 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader114 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader115 = new System.Windows.Forms.ColumnHeader();
			this.listViewLSNRS = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader76 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader77 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader78 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader79 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader80 = new System.Windows.Forms.ColumnHeader();
			this.tabPageZJYQYJMED = new System.Windows.Forms.TabPage();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.listViewZJYQYJMED = new System.Windows.Forms.ListView();
			this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader96 = new System.Windows.Forms.ColumnHeader();
			this.panelContent = new System.Windows.Forms.Panel();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.timerLoadData = new System.Windows.Forms.Timer(this.components);
			this.labelFB15BZ = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPageAccount.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPageSZINFO.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPageSZDZ.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPageZRRTZBL.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.tabPageQTQCSJ.SuspendLayout();
			this.groupBoxQTYJS.SuspendLayout();
			this.groupBoxQTQCSJ.SuspendLayout();
			this.tabPageRDBZ.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabPageBankInfo.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPageSBXM.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabControlSBXM.SuspendLayout();
			this.tabPageFCS.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabPageBaseInfo.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabPageTDSYS.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tabPageQCLD.SuspendLayout();
			this.groupBoxSqld.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tabPageNet.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPageDDKQC.SuspendLayout();
			this.groupBoxDDKQC.SuspendLayout();
			this.tabPageCA.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.tabPageCCSYS.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabPageJM.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.tabPageFDQZYBNSR.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabPageLSNSR.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.tabPageZJYQYJMED.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewPropertyList
			// 
			this.listViewPropertyList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewPropertyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listViewPropertyList.Dock = System.Windows.Forms.DockStyle.Left;
			this.listViewPropertyList.FullRowSelect = true;
			this.listViewPropertyList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewPropertyList.HideSelection = false;
			this.listViewPropertyList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("帐户", 11),
            new System.Windows.Forms.ListViewItem("CA证书", 12),
            new System.Windows.Forms.ListViewItem("申报项目", 5),
            new System.Windows.Forms.ListViewItem("纳税人基本信息", 2),
            new System.Windows.Forms.ListViewItem("纳税人认定标志", 4),
            new System.Windows.Forms.ListViewItem("银行信息", 10),
            new System.Windows.Forms.ListViewItem("征收项目与品目", 7),
            new System.Windows.Forms.ListViewItem("税种带征", 6),
            new System.Windows.Forms.ListViewItem("减免文书", 4),
            new System.Windows.Forms.ListViewItem("再就业企业减免额度", 4),
            new System.Windows.Forms.ListViewItem("补充资料核定", 4),
            new System.Windows.Forms.ListViewItem("一般增值税期初数据", 4),
            new System.Windows.Forms.ListViewItem("增值税多缴数", 4),
            new System.Windows.Forms.ListViewItem("增值税附表三期初余额", 4),
            new System.Windows.Forms.ListViewItem("预(已)缴数", 4),
            new System.Windows.Forms.ListViewItem("企业所得税预缴比例", 4),
            new System.Windows.Forms.ListViewItem("企业所得税应缴未缴数", 4),
            new System.Windows.Forms.ListViewItem("企业所得税上期数据", 4),
            new System.Windows.Forms.ListViewItem("企业所得税汇总纳税分支机构所得税相关数据", 4),
            new System.Windows.Forms.ListViewItem("营业税减除汇总表期初留抵", 4),
            new System.Windows.Forms.ListViewItem("消费税期初数据", 4),
            new System.Windows.Forms.ListViewItem("自然人投资比例", 4),
            new System.Windows.Forms.ListViewItem("独资合伙累计数(个人)", 4),
            new System.Windows.Forms.ListViewItem("独资合伙累计数(企业)", 4),
            new System.Windows.Forms.ListViewItem("车船使用税", 0),
            new System.Windows.Forms.ListViewItem("房产税", 1),
            new System.Windows.Forms.ListViewItem("房屋登记信息", 4),
            new System.Windows.Forms.ListViewItem("房产税减免备案", 4),
            new System.Windows.Forms.ListViewItem("土地使用税", 8),
            new System.Windows.Forms.ListViewItem("废旧电器基金表上期数据", 4),
            new System.Windows.Forms.ListViewItem("临时纳税人", 4),
            new System.Windows.Forms.ListViewItem("临时纳税人减免文书", 4),
            new System.Windows.Forms.ListViewItem("未报送补充资料", 4),
            new System.Windows.Forms.ListViewItem("期初待抵扣数据", 4),
            new System.Windows.Forms.ListViewItem("允许和不允许抵扣数据", 4),
            new System.Windows.Forms.ListViewItem("专用发票待抵扣数据", 4),
            new System.Windows.Forms.ListViewItem("辅导期转一般纳税人...", 4),
            new System.Windows.Forms.ListViewItem("发票库存信息", 4)});
			this.listViewPropertyList.Location = new System.Drawing.Point(0, 24);
			this.listViewPropertyList.Name = "listViewPropertyList";
			this.listViewPropertyList.Size = new System.Drawing.Size(192, 431);
			this.listViewPropertyList.SmallImageList = this.imageList1;
			this.listViewPropertyList.TabIndex = 0;
			this.listViewPropertyList.View = System.Windows.Forms.View.Details;
			this.listViewPropertyList.SelectedIndexChanged += new System.EventHandler(this.listViewPropertyList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 150;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControl1.Controls.Add(this.tabPageAccount);
			this.tabControl1.Controls.Add(this.tabPageSZINFO);
			this.tabControl1.Controls.Add(this.tabPageSZDZ);
			this.tabControl1.Controls.Add(this.tabPageZRRTZBL);
			this.tabControl1.Controls.Add(this.tabPageQTQCSJ);
			this.tabControl1.Controls.Add(this.tabPageRDBZ);
			this.tabControl1.Controls.Add(this.tabPageBankInfo);
			this.tabControl1.Controls.Add(this.tabPageSBXM);
			this.tabControl1.Controls.Add(this.tabPageFCS);
			this.tabControl1.Controls.Add(this.tabPageBaseInfo);
			this.tabControl1.Controls.Add(this.tabPageTDSYS);
			this.tabControl1.Controls.Add(this.tabPageQCLD);
			this.tabControl1.Controls.Add(this.tabPageNet);
			this.tabControl1.Controls.Add(this.tabPageDDKQC);
			this.tabControl1.Controls.Add(this.tabPageCA);
			this.tabControl1.Controls.Add(this.tabPageCCSYS);
			this.tabControl1.Controls.Add(this.tabPageJM);
			this.tabControl1.Controls.Add(this.tabPageFDQZYBNSR);
			this.tabControl1.Controls.Add(this.tabPageLSNSR);
			this.tabControl1.Controls.Add(this.tabPageZJYQYJMED);
			this.tabControl1.Location = new System.Drawing.Point(-4, -70);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(478, 509);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPageAccount
			// 
			this.tabPageAccount.BackColor = System.Drawing.Color.White;
			this.tabPageAccount.Controls.Add(this.groupBox1);
			this.tabPageAccount.Location = new System.Drawing.Point(4, 70);
			this.tabPageAccount.Name = "tabPageAccount";
			this.tabPageAccount.Size = new System.Drawing.Size(470, 435);
			this.tabPageAccount.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelFPUpdateDate);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.textBoxSSFWWZ);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.buttonDownHdDirect);
			this.groupBox1.Controls.Add(this.labelSqsjUpdateTime);
			this.groupBox1.Controls.Add(this.label31);
			this.groupBox1.Controls.Add(this.labelDmUpdateTime);
			this.groupBox1.Controls.Add(this.label33);
			this.groupBox1.Controls.Add(this.labelHdsjUpdateTime);
			this.groupBox1.Controls.Add(this.label29);
			this.groupBox1.Controls.Add(this.labelHdsjDownloadTime);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.checkBoxUsePasswordProtect);
			this.groupBox1.Controls.Add(this.checkBoxDownloadHzWhenStartup);
			this.groupBox1.Controls.Add(this.textBoxSWFJ);
			this.groupBox1.Controls.Add(this.textBoxNSRSBH);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBoxAccountName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 416);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "帐户";
			// 
			// labelFPUpdateDate
			// 
			this.labelFPUpdateDate.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelFPUpdateDate.Location = new System.Drawing.Point(200, 320);
			this.labelFPUpdateDate.Name = "labelFPUpdateDate";
			this.labelFPUpdateDate.Size = new System.Drawing.Size(152, 23);
			this.labelFPUpdateDate.TabIndex = 20;
			this.labelFPUpdateDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(32, 320);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(168, 23);
			this.label22.TabIndex = 19;
			this.label22.Text = "最后一次发票数据更新时间：";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxSSFWWZ
			// 
			this.textBoxSSFWWZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSSFWWZ.Location = new System.Drawing.Point(112, 112);
			this.textBoxSSFWWZ.Name = "textBoxSSFWWZ";
			this.textBoxSSFWWZ.ReadOnly = true;
			this.textBoxSSFWWZ.Size = new System.Drawing.Size(248, 21);
			this.textBoxSSFWWZ.TabIndex = 18;
			this.textBoxSSFWWZ.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 17;
			this.label1.Text = "所属服务商";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonDownHdDirect
			// 
			this.buttonDownHdDirect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
			this.buttonDownHdDirect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDownHdDirect.Location = new System.Drawing.Point(248, 368);
			this.buttonDownHdDirect.Name = "buttonDownHdDirect";
			this.buttonDownHdDirect.Size = new System.Drawing.Size(104, 23);
			this.buttonDownHdDirect.TabIndex = 16;
			this.buttonDownHdDirect.Text = "强制更新核定";
			this.buttonDownHdDirect.Click += new System.EventHandler(this.buttonDownHdDirect_Click);
			// 
			// labelSqsjUpdateTime
			// 
			this.labelSqsjUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelSqsjUpdateTime.Location = new System.Drawing.Point(200, 296);
			this.labelSqsjUpdateTime.Name = "labelSqsjUpdateTime";
			this.labelSqsjUpdateTime.Size = new System.Drawing.Size(152, 23);
			this.labelSqsjUpdateTime.TabIndex = 15;
			this.labelSqsjUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(32, 296);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(168, 23);
			this.label31.TabIndex = 14;
			this.label31.Text = "最后一次期初数据更新时间：";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDmUpdateTime
			// 
			this.labelDmUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelDmUpdateTime.Location = new System.Drawing.Point(200, 272);
			this.labelDmUpdateTime.Name = "labelDmUpdateTime";
			this.labelDmUpdateTime.Size = new System.Drawing.Size(152, 23);
			this.labelDmUpdateTime.TabIndex = 13;
			this.labelDmUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(32, 272);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(168, 23);
			this.label33.TabIndex = 12;
			this.label33.Text = "最后一次代码数据更新时间：";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHdsjUpdateTime
			// 
			this.labelHdsjUpdateTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelHdsjUpdateTime.Location = new System.Drawing.Point(200, 248);
			this.labelHdsjUpdateTime.Name = "labelHdsjUpdateTime";
			this.labelHdsjUpdateTime.Size = new System.Drawing.Size(152, 23);
			this.labelHdsjUpdateTime.TabIndex = 11;
			this.labelHdsjUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(32, 248);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(168, 23);
			this.label29.TabIndex = 10;
			this.label29.Text = "最后一次核定数据更新时间：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHdsjDownloadTime
			// 
			this.labelHdsjDownloadTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelHdsjDownloadTime.Location = new System.Drawing.Point(200, 224);
			this.labelHdsjDownloadTime.Name = "labelHdsjDownloadTime";
			this.labelHdsjDownloadTime.Size = new System.Drawing.Size(152, 23);
			this.labelHdsjDownloadTime.TabIndex = 9;
			this.labelHdsjDownloadTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(32, 224);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(168, 23);
			this.label5.TabIndex = 8;
			this.label5.Text = "最后一次核定数据下载日期：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxUsePasswordProtect
			// 
			this.checkBoxUsePasswordProtect.Location = new System.Drawing.Point(112, 184);
			this.checkBoxUsePasswordProtect.Name = "checkBoxUsePasswordProtect";
			this.checkBoxUsePasswordProtect.Size = new System.Drawing.Size(240, 24);
			this.checkBoxUsePasswordProtect.TabIndex = 7;
			this.checkBoxUsePasswordProtect.Text = "使用密码保护";
			this.checkBoxUsePasswordProtect.Click += new System.EventHandler(this.checkBoxUsePasswordProtect_Click);
			// 
			// checkBoxDownloadHzWhenStartup
			// 
			this.checkBoxDownloadHzWhenStartup.Location = new System.Drawing.Point(112, 152);
			this.checkBoxDownloadHzWhenStartup.Name = "checkBoxDownloadHzWhenStartup";
			this.checkBoxDownloadHzWhenStartup.Size = new System.Drawing.Size(240, 24);
			this.checkBoxDownloadHzWhenStartup.TabIndex = 6;
			this.checkBoxDownloadHzWhenStartup.Text = "启动时自动收取回执";
			// 
			// textBoxSWFJ
			// 
			this.textBoxSWFJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSWFJ.Location = new System.Drawing.Point(112, 88);
			this.textBoxSWFJ.Name = "textBoxSWFJ";
			this.textBoxSWFJ.ReadOnly = true;
			this.textBoxSWFJ.Size = new System.Drawing.Size(248, 21);
			this.textBoxSWFJ.TabIndex = 5;
			this.textBoxSWFJ.Text = "";
			// 
			// textBoxNSRSBH
			// 
			this.textBoxNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNSRSBH.Location = new System.Drawing.Point(112, 64);
			this.textBoxNSRSBH.Name = "textBoxNSRSBH";
			this.textBoxNSRSBH.ReadOnly = true;
			this.textBoxNSRSBH.Size = new System.Drawing.Size(248, 21);
			this.textBoxNSRSBH.TabIndex = 4;
			this.textBoxNSRSBH.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "所属税务机关";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "纳税人识别号";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxAccountName
			// 
			this.textBoxAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAccountName.Location = new System.Drawing.Point(112, 40);
			this.textBoxAccountName.Name = "textBoxAccountName";
			this.textBoxAccountName.Size = new System.Drawing.Size(248, 21);
			this.textBoxAccountName.TabIndex = 1;
			this.textBoxAccountName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 0;
			this.label2.Text = "用户名";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageSZINFO
			// 
			this.tabPageSZINFO.BackColor = System.Drawing.Color.White;
			this.tabPageSZINFO.Controls.Add(this.groupBox9);
			this.tabPageSZINFO.Controls.Add(this.groupBox5);
			this.tabPageSZINFO.Location = new System.Drawing.Point(4, 70);
			this.tabPageSZINFO.Name = "tabPageSZINFO";
			this.tabPageSZINFO.Size = new System.Drawing.Size(470, 435);
			this.tabPageSZINFO.TabIndex = 6;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.listViewZspm);
			this.groupBox9.Location = new System.Drawing.Point(8, 208);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(456, 208);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "征收品目";
			// 
			// listViewZspm
			// 
			this.listViewZspm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZspm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader32,
            this.columnHeader38,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader116,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader2,
            this.columnHeader39,
            this.columnHeader56});
			this.listViewZspm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZspm.FullRowSelect = true;
			this.listViewZspm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZspm.Location = new System.Drawing.Point(3, 17);
			this.listViewZspm.Name = "listViewZspm";
			this.listViewZspm.Size = new System.Drawing.Size(450, 188);
			this.listViewZspm.TabIndex = 1;
			this.listViewZspm.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "征收品目";
			this.columnHeader32.Width = 120;
			// 
			// columnHeader38
			// 
			this.columnHeader38.Text = "税率";
			this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "纳税期限";
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "征收方式";
			// 
			// columnHeader116
			// 
			this.columnHeader116.Text = "经营项目";
			// 
			// columnHeader35
			// 
			this.columnHeader35.Text = "开始申报年月";
			this.columnHeader35.Width = 90;
			// 
			// columnHeader36
			// 
			this.columnHeader36.Text = "结束申报年月";
			this.columnHeader36.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "核定销售";
			// 
			// columnHeader39
			// 
			this.columnHeader39.Text = "双定户";
			// 
			// columnHeader56
			// 
			this.columnHeader56.Text = "特征标志";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.listViewZsxm);
			this.groupBox5.Location = new System.Drawing.Point(8, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(456, 192);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "征收项目";
			// 
			// listViewZsxm
			// 
			this.listViewZsxm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZsxm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader24});
			this.listViewZsxm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZsxm.FullRowSelect = true;
			this.listViewZsxm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZsxm.Location = new System.Drawing.Point(3, 17);
			this.listViewZsxm.Name = "listViewZsxm";
			this.listViewZsxm.Size = new System.Drawing.Size(450, 172);
			this.listViewZsxm.TabIndex = 0;
			this.listViewZsxm.View = System.Windows.Forms.View.Details;
			this.listViewZsxm.SelectedIndexChanged += new System.EventHandler(this.listViewZsxm_SelectedIndexChanged);
			this.listViewZsxm.Click += new System.EventHandler(this.listViewZsxm_Click);
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "ZSXMDM";
			this.columnHeader23.Width = 0;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "征收项目";
			this.columnHeader24.Width = 100;
			// 
			// tabPageSZDZ
			// 
			this.tabPageSZDZ.BackColor = System.Drawing.Color.White;
			this.tabPageSZDZ.Controls.Add(this.groupBox7);
			this.tabPageSZDZ.Location = new System.Drawing.Point(4, 70);
			this.tabPageSZDZ.Name = "tabPageSZDZ";
			this.tabPageSZDZ.Size = new System.Drawing.Size(470, 435);
			this.tabPageSZDZ.TabIndex = 8;
			// 
			// groupBox7
			// 
			this.groupBox7.BackColor = System.Drawing.Color.White;
			this.groupBox7.Controls.Add(this.listViewSZDZ);
			this.groupBox7.Location = new System.Drawing.Point(8, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(456, 416);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "税种带征";
			// 
			// listViewSZDZ
			// 
			this.listViewSZDZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewSZDZ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader3,
            this.columnHeader25,
            this.columnHeader21,
            this.columnHeader33,
            this.columnHeader34});
			this.listViewSZDZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewSZDZ.FullRowSelect = true;
			this.listViewSZDZ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSZDZ.Location = new System.Drawing.Point(3, 17);
			this.listViewSZDZ.Name = "listViewSZDZ";
			this.listViewSZDZ.Size = new System.Drawing.Size(450, 396);
			this.listViewSZDZ.TabIndex = 0;
			this.listViewSZDZ.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "征收项目";
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "征收品目";
			this.columnHeader14.Width = 90;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "带征征收项目";
			this.columnHeader15.Width = 120;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "带征征收品目（附加税）";
			this.columnHeader16.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "开始申报年月";
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "结束申报日期";
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "核定税率";
			this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "应纳税额";
			this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "经营项目";
			// 
			// tabPageZRRTZBL
			// 
			this.tabPageZRRTZBL.BackColor = System.Drawing.Color.White;
			this.tabPageZRRTZBL.Controls.Add(this.groupBox18);
			this.tabPageZRRTZBL.Location = new System.Drawing.Point(4, 70);
			this.tabPageZRRTZBL.Name = "tabPageZRRTZBL";
			this.tabPageZRRTZBL.Size = new System.Drawing.Size(470, 435);
			this.tabPageZRRTZBL.TabIndex = 21;
			this.tabPageZRRTZBL.Text = "tabPage2";
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.listViewZRRTZBL);
			this.groupBox18.Location = new System.Drawing.Point(8, 8);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(456, 416);
			this.groupBox18.TabIndex = 0;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "自然人投资比例";
			// 
			// listViewZRRTZBL
			// 
			this.listViewZRRTZBL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZRRTZBL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader82,
            this.columnHeader83,
            this.columnHeader84,
            this.columnHeader85});
			this.listViewZRRTZBL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZRRTZBL.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZRRTZBL.Location = new System.Drawing.Point(3, 17);
			this.listViewZRRTZBL.Name = "listViewZRRTZBL";
			this.listViewZRRTZBL.Size = new System.Drawing.Size(450, 396);
			this.listViewZRRTZBL.TabIndex = 0;
			this.listViewZRRTZBL.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader82
			// 
			this.columnHeader82.Text = "证件号";
			// 
			// columnHeader83
			// 
			this.columnHeader83.Text = "自然人姓名";
			// 
			// columnHeader84
			// 
			this.columnHeader84.Text = "投资比例";
			this.columnHeader84.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader85
			// 
			this.columnHeader85.Text = "投资比例分母";
			this.columnHeader85.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPageQTQCSJ
			// 
			this.tabPageQTQCSJ.BackColor = System.Drawing.Color.White;
			this.tabPageQTQCSJ.Controls.Add(this.groupBoxQTYJS);
			this.tabPageQTQCSJ.Controls.Add(this.groupBoxQTQCSJ);
			this.tabPageQTQCSJ.Location = new System.Drawing.Point(4, 70);
			this.tabPageQTQCSJ.Name = "tabPageQTQCSJ";
			this.tabPageQTQCSJ.Size = new System.Drawing.Size(470, 435);
			this.tabPageQTQCSJ.TabIndex = 18;
			// 
			// groupBoxQTYJS
			// 
			this.groupBoxQTYJS.Controls.Add(this.listViewQTYJS);
			this.groupBoxQTYJS.Location = new System.Drawing.Point(8, 208);
			this.groupBoxQTYJS.Name = "groupBoxQTYJS";
			this.groupBoxQTYJS.Size = new System.Drawing.Size(456, 216);
			this.groupBoxQTYJS.TabIndex = 1;
			this.groupBoxQTYJS.TabStop = false;
			this.groupBoxQTYJS.Text = "其他预(已)缴数";
			// 
			// listViewQTYJS
			// 
			this.listViewQTYJS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewQTYJS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader81});
			this.listViewQTYJS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewQTYJS.FullRowSelect = true;
			this.listViewQTYJS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewQTYJS.Location = new System.Drawing.Point(3, 17);
			this.listViewQTYJS.Name = "listViewQTYJS";
			this.listViewQTYJS.Size = new System.Drawing.Size(450, 196);
			this.listViewQTYJS.TabIndex = 1;
			this.listViewQTYJS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "征收项目";
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "征收品目";
			// 
			// columnHeader81
			// 
			this.columnHeader81.Text = "预缴税额";
			// 
			// groupBoxQTQCSJ
			// 
			this.groupBoxQTQCSJ.Controls.Add(this.listViewYYJS);
			this.groupBoxQTQCSJ.Location = new System.Drawing.Point(8, 8);
			this.groupBoxQTQCSJ.Name = "groupBoxQTQCSJ";
			this.groupBoxQTQCSJ.Size = new System.Drawing.Size(456, 192);
			this.groupBoxQTQCSJ.TabIndex = 0;
			this.groupBoxQTQCSJ.TabStop = false;
			this.groupBoxQTQCSJ.Text = "预(已)缴数";
			// 
			// listViewYYJS
			// 
			this.listViewYYJS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewYYJS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader52,
            this.columnHeader86,
            this.columnHeader102});
			this.listViewYYJS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewYYJS.FullRowSelect = true;
			this.listViewYYJS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewYYJS.Location = new System.Drawing.Point(3, 17);
			this.listViewYYJS.Name = "listViewYYJS";
			this.listViewYYJS.Size = new System.Drawing.Size(450, 172);
			this.listViewYYJS.TabIndex = 0;
			this.listViewYYJS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader52
			// 
			this.columnHeader52.Text = "征收项目";
			// 
			// columnHeader86
			// 
			this.columnHeader86.Text = "征收品目";
			// 
			// columnHeader102
			// 
			this.columnHeader102.Text = "预缴税额";
			// 
			// tabPageRDBZ
			// 
			this.tabPageRDBZ.BackColor = System.Drawing.Color.White;
			this.tabPageRDBZ.Controls.Add(this.groupBox15);
			this.tabPageRDBZ.Location = new System.Drawing.Point(4, 70);
			this.tabPageRDBZ.Name = "tabPageRDBZ";
			this.tabPageRDBZ.Size = new System.Drawing.Size(470, 435);
			this.tabPageRDBZ.TabIndex = 17;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label25);
			this.groupBox15.Controls.Add(this.labelFB15BZ);
			this.groupBox15.Controls.Add(this.label55);
			this.groupBox15.Controls.Add(this.label56);
			this.groupBox15.Controls.Add(this.label65);
			this.groupBox15.Controls.Add(this.label66);
			this.groupBox15.Controls.Add(this.labelFB4BZ);
			this.groupBox15.Controls.Add(this.labelFB3BZ);
			this.groupBox15.Controls.Add(this.labelJZJTBZ);
			this.groupBox15.Controls.Add(this.labelKWNSRBZ);
			this.groupBox15.Controls.Add(this.label52);
			this.groupBox15.Controls.Add(this.labelJYDJBL);
			this.groupBox15.Controls.Add(this.label37);
			this.groupBox15.Controls.Add(this.labelKDQSSZHBZ);
			this.groupBox15.Controls.Add(this.label6);
			this.groupBox15.Controls.Add(this.labelCYQYLB);
			this.groupBox15.Controls.Add(this.label17);
			this.groupBox15.Controls.Add(this.labelBSQQNMYBZ);
			this.groupBox15.Controls.Add(this.label16);
			this.groupBox15.Controls.Add(this.labelHZNSQYLB);
			this.groupBox15.Controls.Add(this.label_NSRXX_CWBB);
			this.groupBox15.Controls.Add(this.label39);
			this.groupBox15.Controls.Add(this.label_NSRXX_ZDSYBZ);
			this.groupBox15.Controls.Add(this.label30);
			this.groupBox15.Controls.Add(this.label_NSRXX_YSFPZKDKBZ);
			this.groupBox15.Controls.Add(this.label_NSRXX_FJWZBZ);
			this.groupBox15.Controls.Add(this.label27);
			this.groupBox15.Controls.Add(this.label28);
			this.groupBox15.Controls.Add(this.listViewRDBZ);
			this.groupBox15.Location = new System.Drawing.Point(8, 8);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(456, 416);
			this.groupBox15.TabIndex = 0;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "纳税人认定标志";
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(16, 244);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(156, 17);
			this.label55.TabIndex = 156;
			this.label55.Text = "销售额减除项目金额明细表";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(16, 226);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(156, 17);
			this.label56.TabIndex = 155;
			this.label56.Text = "即征即退标志";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(16, 208);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(156, 17);
			this.label65.TabIndex = 154;
			this.label65.Text = "营业税改征增值税纳税人";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(16, 262);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(156, 17);
			this.label66.TabIndex = 153;
			this.label66.Text = "可抵减税额明细表";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFB4BZ
			// 
			this.labelFB4BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB4BZ.Location = new System.Drawing.Point(176, 262);
			this.labelFB4BZ.Name = "labelFB4BZ";
			this.labelFB4BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB4BZ.TabIndex = 152;
			this.labelFB4BZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFB3BZ
			// 
			this.labelFB3BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB3BZ.Location = new System.Drawing.Point(176, 244);
			this.labelFB3BZ.Name = "labelFB3BZ";
			this.labelFB3BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB3BZ.TabIndex = 151;
			this.labelFB3BZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelJZJTBZ
			// 
			this.labelJZJTBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelJZJTBZ.Location = new System.Drawing.Point(176, 226);
			this.labelJZJTBZ.Name = "labelJZJTBZ";
			this.labelJZJTBZ.Size = new System.Drawing.Size(248, 17);
			this.labelJZJTBZ.TabIndex = 150;
			this.labelJZJTBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelKWNSRBZ
			// 
			this.labelKWNSRBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelKWNSRBZ.Location = new System.Drawing.Point(176, 208);
			this.labelKWNSRBZ.Name = "labelKWNSRBZ";
			this.labelKWNSRBZ.Size = new System.Drawing.Size(248, 17);
			this.labelKWNSRBZ.TabIndex = 149;
			this.labelKWNSRBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(16, 159);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(156, 17);
			this.label52.TabIndex = 148;
			this.label52.Text = "企业所得税就地预缴比例";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelJYDJBL
			// 
			this.labelJYDJBL.BackColor = System.Drawing.SystemColors.Control;
			this.labelJYDJBL.Location = new System.Drawing.Point(176, 159);
			this.labelJYDJBL.Name = "labelJYDJBL";
			this.labelJYDJBL.Size = new System.Drawing.Size(248, 17);
			this.labelJYDJBL.TabIndex = 147;
			this.labelJYDJBL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(16, 140);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(156, 17);
			this.label37.TabIndex = 146;
			this.label37.Text = "跨地区税收转移企业标志";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelKDQSSZHBZ
			// 
			this.labelKDQSSZHBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelKDQSSZHBZ.Location = new System.Drawing.Point(176, 140);
			this.labelKDQSSZHBZ.Name = "labelKDQSSZHBZ";
			this.labelKDQSSZHBZ.Size = new System.Drawing.Size(248, 17);
			this.labelKDQSSZHBZ.TabIndex = 145;
			this.labelKDQSSZHBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 122);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(156, 17);
			this.label6.TabIndex = 144;
			this.label6.Text = "成员企业类别";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelCYQYLB
			// 
			this.labelCYQYLB.BackColor = System.Drawing.SystemColors.Control;
			this.labelCYQYLB.Location = new System.Drawing.Point(176, 122);
			this.labelCYQYLB.Name = "labelCYQYLB";
			this.labelCYQYLB.Size = new System.Drawing.Size(248, 17);
			this.labelCYQYLB.TabIndex = 143;
			this.labelCYQYLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(16, 177);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(156, 17);
			this.label17.TabIndex = 142;
			this.label17.Text = "保税区区内贸易标志";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBSQQNMYBZ
			// 
			this.labelBSQQNMYBZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelBSQQNMYBZ.Location = new System.Drawing.Point(176, 177);
			this.labelBSQQNMYBZ.Name = "labelBSQQNMYBZ";
			this.labelBSQQNMYBZ.Size = new System.Drawing.Size(248, 17);
			this.labelBSQQNMYBZ.TabIndex = 141;
			this.labelBSQQNMYBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 104);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(156, 17);
			this.label16.TabIndex = 140;
			this.label16.Text = "汇总纳税企业类别";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelHZNSQYLB
			// 
			this.labelHZNSQYLB.BackColor = System.Drawing.SystemColors.Control;
			this.labelHZNSQYLB.Location = new System.Drawing.Point(176, 104);
			this.labelHZNSQYLB.Name = "labelHZNSQYLB";
			this.labelHZNSQYLB.Size = new System.Drawing.Size(248, 17);
			this.labelHZNSQYLB.TabIndex = 139;
			this.labelHZNSQYLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_CWBB
			// 
			this.label_NSRXX_CWBB.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_CWBB.Location = new System.Drawing.Point(176, 78);
			this.label_NSRXX_CWBB.Name = "label_NSRXX_CWBB";
			this.label_NSRXX_CWBB.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_CWBB.TabIndex = 138;
			this.label_NSRXX_CWBB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(16, 78);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(156, 17);
			this.label39.TabIndex = 137;
			this.label39.Text = "财务报表名称";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_ZDSYBZ
			// 
			this.label_NSRXX_ZDSYBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_ZDSYBZ.Location = new System.Drawing.Point(176, 60);
			this.label_NSRXX_ZDSYBZ.Name = "label_NSRXX_ZDSYBZ";
			this.label_NSRXX_ZDSYBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_ZDSYBZ.TabIndex = 136;
			this.label_NSRXX_ZDSYBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(16, 60);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(156, 17);
			this.label30.TabIndex = 135;
			this.label30.Text = "重点税源标志";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_YSFPZKDKBZ
			// 
			this.label_NSRXX_YSFPZKDKBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_YSFPZKDKBZ.Location = new System.Drawing.Point(176, 42);
			this.label_NSRXX_YSFPZKDKBZ.Name = "label_NSRXX_YSFPZKDKBZ";
			this.label_NSRXX_YSFPZKDKBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_YSFPZKDKBZ.TabIndex = 134;
			this.label_NSRXX_YSFPZKDKBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_FJWZBZ
			// 
			this.label_NSRXX_FJWZBZ.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_FJWZBZ.Location = new System.Drawing.Point(176, 24);
			this.label_NSRXX_FJWZBZ.Name = "label_NSRXX_FJWZBZ";
			this.label_NSRXX_FJWZBZ.Size = new System.Drawing.Size(248, 17);
			this.label_NSRXX_FJWZBZ.TabIndex = 133;
			this.label_NSRXX_FJWZBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 42);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(156, 17);
			this.label27.TabIndex = 132;
			this.label27.Text = "运输发票自开代开标志";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 24);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(156, 17);
			this.label28.TabIndex = 131;
			this.label28.Text = "废旧物资标志";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listViewRDBZ
			// 
			this.listViewRDBZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewRDBZ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader64,
            this.columnHeader117});
			this.listViewRDBZ.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewRDBZ.FullRowSelect = true;
			this.listViewRDBZ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewRDBZ.Location = new System.Drawing.Point(3, 309);
			this.listViewRDBZ.Name = "listViewRDBZ";
			this.listViewRDBZ.Size = new System.Drawing.Size(450, 104);
			this.listViewRDBZ.TabIndex = 0;
			this.listViewRDBZ.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "标志类型";
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "认定标志";
			// 
			// columnHeader64
			// 
			this.columnHeader64.Text = "认定时间起";
			this.columnHeader64.Width = 75;
			// 
			// columnHeader117
			// 
			this.columnHeader117.Text = "认定时间止";
			this.columnHeader117.Width = 75;
			// 
			// tabPageBankInfo
			// 
			this.tabPageBankInfo.BackColor = System.Drawing.Color.White;
			this.tabPageBankInfo.Controls.Add(this.groupBox4);
			this.tabPageBankInfo.Location = new System.Drawing.Point(4, 70);
			this.tabPageBankInfo.Name = "tabPageBankInfo";
			this.tabPageBankInfo.Size = new System.Drawing.Size(470, 435);
			this.tabPageBankInfo.TabIndex = 5;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label_YHXX_YHZH);
			this.groupBox4.Controls.Add(this.label_YHXX_ZHLX);
			this.groupBox4.Controls.Add(this.label_YHXX_YHMC);
			this.groupBox4.Controls.Add(this.label_YHXX_YHHB);
			this.groupBox4.Controls.Add(this.label36);
			this.groupBox4.Controls.Add(this.label40);
			this.groupBox4.Controls.Add(this.label42);
			this.groupBox4.Controls.Add(this.label43);
			this.groupBox4.Location = new System.Drawing.Point(8, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(456, 416);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "银行信息";
			// 
			// label_YHXX_YHZH
			// 
			this.label_YHXX_YHZH.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHZH.Location = new System.Drawing.Point(136, 80);
			this.label_YHXX_YHZH.Name = "label_YHXX_YHZH";
			this.label_YHXX_YHZH.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHZH.TabIndex = 51;
			this.label_YHXX_YHZH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_ZHLX
			// 
			this.label_YHXX_ZHLX.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_ZHLX.Location = new System.Drawing.Point(136, 104);
			this.label_YHXX_ZHLX.Name = "label_YHXX_ZHLX";
			this.label_YHXX_ZHLX.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_ZHLX.TabIndex = 47;
			this.label_YHXX_ZHLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_YHMC
			// 
			this.label_YHXX_YHMC.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHMC.Location = new System.Drawing.Point(136, 56);
			this.label_YHXX_YHMC.Name = "label_YHXX_YHMC";
			this.label_YHXX_YHMC.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHMC.TabIndex = 45;
			this.label_YHXX_YHMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_YHXX_YHHB
			// 
			this.label_YHXX_YHHB.BackColor = System.Drawing.SystemColors.Control;
			this.label_YHXX_YHHB.Location = new System.Drawing.Point(136, 32);
			this.label_YHXX_YHHB.Name = "label_YHXX_YHHB";
			this.label_YHXX_YHHB.Size = new System.Drawing.Size(288, 17);
			this.label_YHXX_YHHB.TabIndex = 44;
			this.label_YHXX_YHHB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(24, 80);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(100, 17);
			this.label36.TabIndex = 43;
			this.label36.Text = "银行帐号";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(24, 104);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(100, 17);
			this.label40.TabIndex = 39;
			this.label40.Text = "帐号类型";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(24, 56);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(100, 17);
			this.label42.TabIndex = 37;
			this.label42.Text = "银行名称";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(24, 32);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(100, 17);
			this.label43.TabIndex = 36;
			this.label43.Text = "银行行别";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageSBXM
			// 
			this.tabPageSBXM.BackColor = System.Drawing.Color.White;
			this.tabPageSBXM.Controls.Add(this.groupBox8);
			this.tabPageSBXM.Location = new System.Drawing.Point(4, 70);
			this.tabPageSBXM.Name = "tabPageSBXM";
			this.tabPageSBXM.Size = new System.Drawing.Size(470, 435);
			this.tabPageSBXM.TabIndex = 3;
			// 
			// groupBox8
			// 
			this.groupBox8.BackColor = System.Drawing.Color.White;
			this.groupBox8.Controls.Add(this.tabControlSBXM);
			this.groupBox8.Controls.Add(this.label26);
			this.groupBox8.Location = new System.Drawing.Point(8, 8);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(456, 416);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "申报项目";
			// 
			// tabControlSBXM
			// 
			this.tabControlSBXM.Controls.Add(this.tabPageZenmetor);
			this.tabControlSBXM.Controls.Add(this.tabPageFb);
			this.tabControlSBXM.Controls.Add(this.tabPageFP);
			this.tabControlSBXM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSBXM.Location = new System.Drawing.Point(3, 40);
			this.tabControlSBXM.Name = "tabControlSBXM";
			this.tabControlSBXM.SelectedIndex = 0;
			this.tabControlSBXM.Size = new System.Drawing.Size(450, 373);
			this.tabControlSBXM.TabIndex = 3;
			// 
			// tabPageZenmetor
			// 
			this.tabPageZenmetor.Location = new System.Drawing.Point(4, 21);
			this.tabPageZenmetor.Name = "tabPageZenmetor";
			this.tabPageZenmetor.Size = new System.Drawing.Size(442, 348);
			this.tabPageZenmetor.TabIndex = 0;
			this.tabPageZenmetor.Text = "纳税申报表";
			// 
			// tabPageFb
			// 
			this.tabPageFb.Location = new System.Drawing.Point(4, 21);
			this.tabPageFb.Name = "tabPageFb";
			this.tabPageFb.Size = new System.Drawing.Size(442, 348);
			this.tabPageFb.TabIndex = 1;
			this.tabPageFb.Text = "会计报表及附表";
			// 
			// tabPageFP
			// 
			this.tabPageFP.Location = new System.Drawing.Point(4, 21);
			this.tabPageFP.Name = "tabPageFP";
			this.tabPageFP.Size = new System.Drawing.Size(442, 348);
			this.tabPageFP.TabIndex = 2;
			this.tabPageFP.Text = "涉税事项";
			// 
			// label26
			// 
			this.label26.Dock = System.Windows.Forms.DockStyle.Top;
			this.label26.Location = new System.Drawing.Point(3, 17);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(450, 23);
			this.label26.TabIndex = 2;
			this.label26.Text = "请从下列申报中选择您需要的申报项目，只有被选中的申报项目才能够填写。";
			// 
			// tabPageFCS
			// 
			this.tabPageFCS.BackColor = System.Drawing.Color.White;
			this.tabPageFCS.Controls.Add(this.groupBox6);
			this.tabPageFCS.Location = new System.Drawing.Point(4, 70);
			this.tabPageFCS.Name = "tabPageFCS";
			this.tabPageFCS.Size = new System.Drawing.Size(470, 435);
			this.tabPageFCS.TabIndex = 10;
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.White;
			this.groupBox6.Controls.Add(this.listViewFcs);
			this.groupBox6.Location = new System.Drawing.Point(7, 8);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(456, 416);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "房产税";
			// 
			// listViewFcs
			// 
			this.listViewFcs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewFcs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader46,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader89,
            this.columnHeader90,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
			this.listViewFcs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFcs.FullRowSelect = true;
			this.listViewFcs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFcs.Location = new System.Drawing.Point(3, 17);
			this.listViewFcs.Name = "listViewFcs";
			this.listViewFcs.Size = new System.Drawing.Size(450, 396);
			this.listViewFcs.TabIndex = 0;
			this.listViewFcs.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader46
			// 
			this.columnHeader46.Text = "房权证号";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "征收项目";
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "征收品目";
			this.columnHeader7.Width = 120;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "房屋及土地坐落地址";
			this.columnHeader8.Width = 90;
			// 
			// columnHeader89
			// 
			this.columnHeader89.Text = "房屋来源";
			// 
			// columnHeader90
			// 
			this.columnHeader90.Text = "房屋结构和用途";
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "房屋账面原值";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader9.Width = 85;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "出租房产原值";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "应纳税额";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPageBaseInfo
			// 
			this.tabPageBaseInfo.BackColor = System.Drawing.Color.White;
			this.tabPageBaseInfo.Controls.Add(this.groupBox3);
			this.tabPageBaseInfo.Location = new System.Drawing.Point(4, 70);
			this.tabPageBaseInfo.Name = "tabPageBaseInfo";
			this.tabPageBaseInfo.Size = new System.Drawing.Size(470, 435);
			this.tabPageBaseInfo.TabIndex = 4;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel2);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 416);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "基本信息";
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.labelJYDZ);
			this.panel2.Controls.Add(this.labelZCDZ);
			this.panel2.Controls.Add(this.label34);
			this.panel2.Controls.Add(this.label35);
			this.panel2.Controls.Add(this.labelFRXM);
			this.panel2.Controls.Add(this.label41);
			this.panel2.Controls.Add(this.labelZZSQYLBDM);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.label_NSRXX_GLJG);
			this.panel2.Controls.Add(this.label38);
			this.panel2.Controls.Add(this.label_NSRXX_NSRJC);
			this.panel2.Controls.Add(this.label_NSRXX_DLJNLZS);
			this.panel2.Controls.Add(this.label_NSRXX_LSGX);
			this.panel2.Controls.Add(this.label_NSRXX_DJZT);
			this.panel2.Controls.Add(this.label_NSRXX_DJLX);
			this.panel2.Controls.Add(this.label_NSRXX_ZZSNSLX);
			this.panel2.Controls.Add(this.label_NSRXX_GMJJHY);
			this.panel2.Controls.Add(this.label_NSRXX_ZCLX);
			this.panel2.Controls.Add(this.label_NSRXX_NSRMC);
			this.panel2.Controls.Add(this.label_NSRXX_NSRSBM);
			this.panel2.Controls.Add(this.label_NSRXX_NSRDM);
			this.panel2.Controls.Add(this.label23);
			this.panel2.Controls.Add(this.label24);
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.label20);
			this.panel2.Controls.Add(this.label21);
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Location = new System.Drawing.Point(8, 17);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(440, 391);
			this.panel2.TabIndex = 0;
			// 
			// labelJYDZ
			// 
			this.labelJYDZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelJYDZ.Location = new System.Drawing.Point(152, 300);
			this.labelJYDZ.Name = "labelJYDZ";
			this.labelJYDZ.Size = new System.Drawing.Size(256, 17);
			this.labelJYDZ.TabIndex = 92;
			this.labelJYDZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZCDZ
			// 
			this.labelZCDZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelZCDZ.Location = new System.Drawing.Point(152, 282);
			this.labelZCDZ.Name = "labelZCDZ";
			this.labelZCDZ.Size = new System.Drawing.Size(256, 17);
			this.labelZCDZ.TabIndex = 91;
			this.labelZCDZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(4, 300);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(133, 17);
			this.label34.TabIndex = 90;
			this.label34.Text = "经营地址";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(4, 282);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(133, 17);
			this.label35.TabIndex = 89;
			this.label35.Text = "注册地址";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFRXM
			// 
			this.labelFRXM.BackColor = System.Drawing.SystemColors.Control;
			this.labelFRXM.Location = new System.Drawing.Point(152, 264);
			this.labelFRXM.Name = "labelFRXM";
			this.labelFRXM.Size = new System.Drawing.Size(256, 17);
			this.labelFRXM.TabIndex = 88;
			this.labelFRXM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(4, 264);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(133, 17);
			this.label41.TabIndex = 87;
			this.label41.Text = "法定代表人姓名";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZZSQYLBDM
			// 
			this.labelZZSQYLBDM.BackColor = System.Drawing.SystemColors.Control;
			this.labelZZSQYLBDM.Location = new System.Drawing.Point(152, 238);
			this.labelZZSQYLBDM.Name = "labelZZSQYLBDM";
			this.labelZZSQYLBDM.Size = new System.Drawing.Size(256, 17);
			this.labelZZSQYLBDM.TabIndex = 86;
			this.labelZZSQYLBDM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(4, 238);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(133, 17);
			this.label14.TabIndex = 85;
			this.label14.Text = "增值税企业类别";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_GLJG
			// 
			this.label_NSRXX_GLJG.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_GLJG.Location = new System.Drawing.Point(152, 220);
			this.label_NSRXX_GLJG.Name = "label_NSRXX_GLJG";
			this.label_NSRXX_GLJG.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_GLJG.TabIndex = 84;
			this.label_NSRXX_GLJG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(4, 220);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(133, 17);
			this.label38.TabIndex = 82;
			this.label38.Text = "管理机关";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_NSRXX_NSRJC
			// 
			this.label_NSRXX_NSRJC.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_NSRJC.Location = new System.Drawing.Point(152, 55);
			this.label_NSRXX_NSRJC.Name = "label_NSRXX_NSRJC";
			this.label_NSRXX_NSRJC.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRJC.TabIndex = 75;
			this.label_NSRXX_NSRJC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_DLJNLZS
			// 
			this.label_NSRXX_DLJNLZS.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_DLJNLZS.Location = new System.Drawing.Point(152, 194);
			this.label_NSRXX_DLJNLZS.Name = "label_NSRXX_DLJNLZS";
			this.label_NSRXX_DLJNLZS.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DLJNLZS.TabIndex = 74;
			this.label_NSRXX_DLJNLZS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_LSGX
			// 
			this.label_NSRXX_LSGX.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_LSGX.Location = new System.Drawing.Point(152, 176);
			this.label_NSRXX_LSGX.Name = "label_NSRXX_LSGX";
			this.label_NSRXX_LSGX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_LSGX.TabIndex = 72;
			this.label_NSRXX_LSGX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_DJZT
			// 
			this.label_NSRXX_DJZT.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_DJZT.Location = new System.Drawing.Point(152, 158);
			this.label_NSRXX_DJZT.Name = "label_NSRXX_DJZT";
			this.label_NSRXX_DJZT.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DJZT.TabIndex = 71;
			this.label_NSRXX_DJZT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_DJLX
			// 
			this.label_NSRXX_DJLX.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_DJLX.Location = new System.Drawing.Point(152, 133);
			this.label_NSRXX_DJLX.Name = "label_NSRXX_DJLX";
			this.label_NSRXX_DJLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_DJLX.TabIndex = 70;
			this.label_NSRXX_DJLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_ZZSNSLX
			// 
			this.label_NSRXX_ZZSNSLX.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_ZZSNSLX.Location = new System.Drawing.Point(152, 115);
			this.label_NSRXX_ZZSNSLX.Name = "label_NSRXX_ZZSNSLX";
			this.label_NSRXX_ZZSNSLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_ZZSNSLX.TabIndex = 64;
			this.label_NSRXX_ZZSNSLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_GMJJHY
			// 
			this.label_NSRXX_GMJJHY.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_GMJJHY.Location = new System.Drawing.Point(152, 97);
			this.label_NSRXX_GMJJHY.Name = "label_NSRXX_GMJJHY";
			this.label_NSRXX_GMJJHY.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_GMJJHY.TabIndex = 63;
			this.label_NSRXX_GMJJHY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_ZCLX
			// 
			this.label_NSRXX_ZCLX.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_ZCLX.Location = new System.Drawing.Point(152, 79);
			this.label_NSRXX_ZCLX.Name = "label_NSRXX_ZCLX";
			this.label_NSRXX_ZCLX.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_ZCLX.TabIndex = 62;
			this.label_NSRXX_ZCLX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_NSRMC
			// 
			this.label_NSRXX_NSRMC.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_NSRMC.Location = new System.Drawing.Point(152, 19);
			this.label_NSRXX_NSRMC.Name = "label_NSRXX_NSRMC";
			this.label_NSRXX_NSRMC.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRMC.TabIndex = 61;
			this.label_NSRXX_NSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_NSRSBM
			// 
			this.label_NSRXX_NSRSBM.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_NSRSBM.Location = new System.Drawing.Point(152, 37);
			this.label_NSRXX_NSRSBM.Name = "label_NSRXX_NSRSBM";
			this.label_NSRXX_NSRSBM.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRSBM.TabIndex = 60;
			this.label_NSRXX_NSRSBM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NSRXX_NSRDM
			// 
			this.label_NSRXX_NSRDM.BackColor = System.Drawing.SystemColors.Control;
			this.label_NSRXX_NSRDM.Location = new System.Drawing.Point(152, 1);
			this.label_NSRXX_NSRDM.Name = "label_NSRXX_NSRDM";
			this.label_NSRXX_NSRDM.Size = new System.Drawing.Size(256, 17);
			this.label_NSRXX_NSRDM.TabIndex = 59;
			this.label_NSRXX_NSRDM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(4, 55);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(133, 17);
			this.label23.TabIndex = 56;
			this.label23.Text = "纳税人简称";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(4, 194);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(133, 17);
			this.label24.TabIndex = 55;
			this.label24.Text = "独立缴纳流转税标志";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(4, 176);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(133, 17);
			this.label19.TabIndex = 53;
			this.label19.Text = "隶属关系";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(4, 158);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(133, 17);
			this.label20.TabIndex = 52;
			this.label20.Text = "登记状态";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(4, 133);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(133, 17);
			this.label21.TabIndex = 51;
			this.label21.Text = "登记类型";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(4, 115);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(133, 17);
			this.label18.TabIndex = 45;
			this.label18.Text = "增值税纳税类型";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 97);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(133, 17);
			this.label13.TabIndex = 44;
			this.label13.Text = "国民经济行业";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 79);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(133, 17);
			this.label12.TabIndex = 43;
			this.label12.Text = "注册类型";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(4, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(133, 17);
			this.label11.TabIndex = 42;
			this.label11.Text = "纳税人名称";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 37);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(133, 17);
			this.label10.TabIndex = 41;
			this.label10.Text = "纳税人识别码";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 1);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(133, 17);
			this.label9.TabIndex = 40;
			this.label9.Text = "纳税人代码";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageTDSYS
			// 
			this.tabPageTDSYS.BackColor = System.Drawing.Color.White;
			this.tabPageTDSYS.Controls.Add(this.groupBox13);
			this.tabPageTDSYS.Location = new System.Drawing.Point(4, 70);
			this.tabPageTDSYS.Name = "tabPageTDSYS";
			this.tabPageTDSYS.Size = new System.Drawing.Size(470, 435);
			this.tabPageTDSYS.TabIndex = 11;
			// 
			// groupBox13
			// 
			this.groupBox13.BackColor = System.Drawing.Color.White;
			this.groupBox13.Controls.Add(this.listViewTdsys);
			this.groupBox13.Location = new System.Drawing.Point(7, 8);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(456, 416);
			this.groupBox13.TabIndex = 3;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "土地使用税";
			// 
			// listViewTdsys
			// 
			this.listViewTdsys.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewTdsys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader49,
            this.columnHeader51,
            this.columnHeader74,
            this.columnHeader92,
            this.columnHeader93,
            this.columnHeader94,
            this.columnHeader95,
            this.columnHeader53,
            this.columnHeader97,
            this.columnHeader98,
            this.columnHeader99,
            this.columnHeader55,
            this.columnHeader100,
            this.columnHeader101});
			this.listViewTdsys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTdsys.FullRowSelect = true;
			this.listViewTdsys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewTdsys.Location = new System.Drawing.Point(3, 17);
			this.listViewTdsys.Name = "listViewTdsys";
			this.listViewTdsys.Size = new System.Drawing.Size(450, 396);
			this.listViewTdsys.TabIndex = 0;
			this.listViewTdsys.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader49
			// 
			this.columnHeader49.Text = "征收项目";
			// 
			// columnHeader51
			// 
			this.columnHeader51.Text = "征收品目";
			this.columnHeader51.Width = 120;
			// 
			// columnHeader74
			// 
			this.columnHeader74.Text = "土地使用证号";
			this.columnHeader74.Width = 90;
			// 
			// columnHeader92
			// 
			this.columnHeader92.Text = "登记起始日期";
			this.columnHeader92.Width = 90;
			// 
			// columnHeader93
			// 
			this.columnHeader93.Text = "登记终止日期";
			this.columnHeader93.Width = 90;
			// 
			// columnHeader94
			// 
			this.columnHeader94.Text = "土地坐落地址";
			this.columnHeader94.Width = 90;
			// 
			// columnHeader95
			// 
			this.columnHeader95.Text = "土地用途";
			// 
			// columnHeader53
			// 
			this.columnHeader53.Text = "土地面积";
			this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader97
			// 
			this.columnHeader97.Text = "法定免税面积";
			this.columnHeader97.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader97.Width = 90;
			// 
			// columnHeader98
			// 
			this.columnHeader98.Text = "应税土地面积";
			this.columnHeader98.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader98.Width = 90;
			// 
			// columnHeader99
			// 
			this.columnHeader99.Text = "单位年税额";
			this.columnHeader99.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader99.Width = 80;
			// 
			// columnHeader55
			// 
			this.columnHeader55.Text = "年应纳税额";
			this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader55.Width = 80;
			// 
			// columnHeader100
			// 
			this.columnHeader100.Text = "减免税额";
			this.columnHeader100.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader101
			// 
			this.columnHeader101.Text = "减免原因";
			// 
			// tabPageQCLD
			// 
			this.tabPageQCLD.BackColor = System.Drawing.Color.White;
			this.tabPageQCLD.Controls.Add(this.groupBoxSqld);
			this.tabPageQCLD.Location = new System.Drawing.Point(4, 70);
			this.tabPageQCLD.Name = "tabPageQCLD";
			this.tabPageQCLD.Size = new System.Drawing.Size(470, 435);
			this.tabPageQCLD.TabIndex = 12;
			// 
			// groupBoxSqld
			// 
			this.groupBoxSqld.BackColor = System.Drawing.Color.White;
			this.groupBoxSqld.Controls.Add(this.panel3);
			this.groupBoxSqld.Controls.Add(this.listViewZzssbBnlj);
			this.groupBoxSqld.Location = new System.Drawing.Point(7, 8);
			this.groupBoxSqld.Name = "groupBoxSqld";
			this.groupBoxSqld.Size = new System.Drawing.Size(456, 416);
			this.groupBoxSqld.TabIndex = 4;
			this.groupBoxSqld.TabStop = false;
			this.groupBoxSqld.Text = "一般增值税期初数据";
			// 
			// panel3
			// 
			this.panel3.AutoScroll = true;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.label51);
			this.panel3.Controls.Add(this.labelNMLD2011);
			this.panel3.Controls.Add(this.labelZzssbLjdj);
			this.panel3.Controls.Add(this.labelZzssbBqrkcb);
			this.panel3.Controls.Add(this.label45);
			this.panel3.Controls.Add(this.label46);
			this.panel3.Controls.Add(this.labelZzssbQcwjcb);
			this.panel3.Controls.Add(this.label48);
			this.panel3.Controls.Add(this.labelZzssbBqjnqs);
			this.panel3.Controls.Add(this.labelZzssbBqjnsq);
			this.panel3.Controls.Add(this.labelZzssbZyjksyj);
			this.panel3.Controls.Add(this.labelZzssbFcyj);
			this.panel3.Controls.Add(this.labelZzssbBqyj);
			this.panel3.Controls.Add(this.labelZzssbZyjks);
			this.panel3.Controls.Add(this.labelZzssbQcwj);
			this.panel3.Controls.Add(this.labelZzssbSqld);
			this.panel3.Controls.Add(this.label57);
			this.panel3.Controls.Add(this.label58);
			this.panel3.Controls.Add(this.label59);
			this.panel3.Controls.Add(this.label60);
			this.panel3.Controls.Add(this.label61);
			this.panel3.Controls.Add(this.label62);
			this.panel3.Controls.Add(this.label63);
			this.panel3.Controls.Add(this.label64);
			this.panel3.Controls.Add(this.label32);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 17);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(450, 144);
			this.panel3.TabIndex = 1;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(16, 208);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(184, 17);
			this.label51.TabIndex = 110;
			this.label51.Text = "2011年年末留抵税额";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNMLD2011
			// 
			this.labelNMLD2011.BackColor = System.Drawing.SystemColors.Control;
			this.labelNMLD2011.Location = new System.Drawing.Point(208, 206);
			this.labelNMLD2011.Name = "labelNMLD2011";
			this.labelNMLD2011.Size = new System.Drawing.Size(208, 17);
			this.labelNMLD2011.TabIndex = 109;
			this.labelNMLD2011.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbLjdj
			// 
			this.labelZzssbLjdj.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbLjdj.Location = new System.Drawing.Point(208, 188);
			this.labelZzssbLjdj.Name = "labelZzssbLjdj";
			this.labelZzssbLjdj.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbLjdj.TabIndex = 108;
			this.labelZzssbLjdj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbBqrkcb
			// 
			this.labelZzssbBqrkcb.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbBqrkcb.Location = new System.Drawing.Point(208, 170);
			this.labelZzssbBqrkcb.Name = "labelZzssbBqrkcb";
			this.labelZzssbBqrkcb.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbBqrkcb.TabIndex = 107;
			this.labelZzssbBqrkcb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(16, 188);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(184, 17);
			this.label45.TabIndex = 106;
			this.label45.Text = "累计多缴税额(多缴为负数)";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(16, 170);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(184, 17);
			this.label46.TabIndex = 105;
			this.label46.Text = "本期入库查补税额";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZzssbQcwjcb
			// 
			this.labelZzssbQcwjcb.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbQcwjcb.Location = new System.Drawing.Point(208, 152);
			this.labelZzssbQcwjcb.Name = "labelZzssbQcwjcb";
			this.labelZzssbQcwjcb.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbQcwjcb.TabIndex = 104;
			this.labelZzssbQcwjcb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(16, 152);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(184, 17);
			this.label48.TabIndex = 103;
			this.label48.Text = "期初未缴查补税额";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZzssbBqjnqs
			// 
			this.labelZzssbBqjnqs.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbBqjnqs.Location = new System.Drawing.Point(208, 134);
			this.labelZzssbBqjnqs.Name = "labelZzssbBqjnqs";
			this.labelZzssbBqjnqs.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbBqjnqs.TabIndex = 102;
			this.labelZzssbBqjnqs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbBqjnsq
			// 
			this.labelZzssbBqjnsq.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbBqjnsq.Location = new System.Drawing.Point(208, 116);
			this.labelZzssbBqjnsq.Name = "labelZzssbBqjnsq";
			this.labelZzssbBqjnsq.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbBqjnsq.TabIndex = 101;
			this.labelZzssbBqjnsq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbZyjksyj
			// 
			this.labelZzssbZyjksyj.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbZyjksyj.Location = new System.Drawing.Point(208, 98);
			this.labelZzssbZyjksyj.Name = "labelZzssbZyjksyj";
			this.labelZzssbZyjksyj.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbZyjksyj.TabIndex = 100;
			this.labelZzssbZyjksyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbFcyj
			// 
			this.labelZzssbFcyj.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbFcyj.Location = new System.Drawing.Point(208, 80);
			this.labelZzssbFcyj.Name = "labelZzssbFcyj";
			this.labelZzssbFcyj.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbFcyj.TabIndex = 99;
			this.labelZzssbFcyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbBqyj
			// 
			this.labelZzssbBqyj.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbBqyj.Location = new System.Drawing.Point(208, 62);
			this.labelZzssbBqyj.Name = "labelZzssbBqyj";
			this.labelZzssbBqyj.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbBqyj.TabIndex = 98;
			this.labelZzssbBqyj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbZyjks
			// 
			this.labelZzssbZyjks.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbZyjks.Location = new System.Drawing.Point(208, 44);
			this.labelZzssbZyjks.Name = "labelZzssbZyjks";
			this.labelZzssbZyjks.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbZyjks.TabIndex = 97;
			this.labelZzssbZyjks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbQcwj
			// 
			this.labelZzssbQcwj.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbQcwj.Location = new System.Drawing.Point(208, 26);
			this.labelZzssbQcwj.Name = "labelZzssbQcwj";
			this.labelZzssbQcwj.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbQcwj.TabIndex = 96;
			this.labelZzssbQcwj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZzssbSqld
			// 
			this.labelZzssbSqld.BackColor = System.Drawing.SystemColors.Control;
			this.labelZzssbSqld.Location = new System.Drawing.Point(208, 8);
			this.labelZzssbSqld.Name = "labelZzssbSqld";
			this.labelZzssbSqld.Size = new System.Drawing.Size(208, 17);
			this.labelZzssbSqld.TabIndex = 95;
			this.labelZzssbSqld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(16, 134);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(184, 17);
			this.label57.TabIndex = 94;
			this.label57.Text = "  本期缴纳欠缴税额";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(16, 116);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(184, 17);
			this.label58.TabIndex = 93;
			this.label58.Text = "  本期缴纳上期应纳税额";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(16, 98);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(184, 17);
			this.label59.TabIndex = 92;
			this.label59.Text = "  出口开具专用缴款书预缴税额";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(16, 80);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(184, 17);
			this.label60.TabIndex = 91;
			this.label60.Text = "  分次预缴税额";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(16, 62);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(184, 17);
			this.label61.TabIndex = 90;
			this.label61.Text = "本期已缴税额";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(16, 44);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(184, 17);
			this.label62.TabIndex = 89;
			this.label62.Text = "实收出口开具专用缴款书退税额";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(16, 26);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(184, 17);
			this.label63.TabIndex = 88;
			this.label63.Text = "期初未缴税额";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point(16, 8);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(184, 17);
			this.label64.TabIndex = 87;
			this.label64.Text = "上期留抵税额";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(0, 40);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(16, 176);
			this.label32.TabIndex = 0;
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listViewZzssbBnlj
			// 
			this.listViewZzssbBnlj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewZzssbBnlj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderZzssbXmmc,
            this.columnHeaderZzssbBnlj,
            this.columnHeaderZzssbJzjt});
			this.listViewZzssbBnlj.FullRowSelect = true;
			this.listViewZzssbBnlj.GridLines = true;
			this.listViewZzssbBnlj.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZzssbBnlj.Location = new System.Drawing.Point(3, 168);
			this.listViewZzssbBnlj.Name = "listViewZzssbBnlj";
			this.listViewZzssbBnlj.Size = new System.Drawing.Size(450, 240);
			this.listViewZzssbBnlj.TabIndex = 0;
			this.listViewZzssbBnlj.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderZzssbXmmc
			// 
			this.columnHeaderZzssbXmmc.Text = "";
			this.columnHeaderZzssbXmmc.Width = 196;
			// 
			// columnHeaderZzssbBnlj
			// 
			this.columnHeaderZzssbBnlj.Text = "一般本年累计";
			this.columnHeaderZzssbBnlj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderZzssbBnlj.Width = 114;
			// 
			// columnHeaderZzssbJzjt
			// 
			this.columnHeaderZzssbJzjt.Text = "即征即退本年累计";
			this.columnHeaderZzssbJzjt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderZzssbJzjt.Width = 122;
			// 
			// tabPageNet
			// 
			this.tabPageNet.BackColor = System.Drawing.Color.White;
			this.tabPageNet.Controls.Add(this.groupBox2);
			this.tabPageNet.Location = new System.Drawing.Point(4, 70);
			this.tabPageNet.Name = "tabPageNet";
			this.tabPageNet.Size = new System.Drawing.Size(470, 435);
			this.tabPageNet.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBoxSXDLWZ);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.textBoxWZZDZ);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(456, 416);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "网络";
			// 
			// comboBoxSXDLWZ
			// 
			this.comboBoxSXDLWZ.Location = new System.Drawing.Point(136, 72);
			this.comboBoxSXDLWZ.Name = "comboBoxSXDLWZ";
			this.comboBoxSXDLWZ.Size = new System.Drawing.Size(200, 20);
			this.comboBoxSXDLWZ.TabIndex = 5;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 23);
			this.label8.TabIndex = 4;
			this.label8.Text = "固定登录网址";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxWZZDZ
			// 
			this.textBoxWZZDZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxWZZDZ.Location = new System.Drawing.Point(136, 40);
			this.textBoxWZZDZ.Name = "textBoxWZZDZ";
			this.textBoxWZZDZ.ReadOnly = true;
			this.textBoxWZZDZ.Size = new System.Drawing.Size(200, 21);
			this.textBoxWZZDZ.TabIndex = 3;
			this.textBoxWZZDZ.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(24, 40);
			this.label7.Name = "label7";
			this.label7.TabIndex = 1;
			this.label7.Text = "网站主地址";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageDDKQC
			// 
			this.tabPageDDKQC.BackColor = System.Drawing.Color.White;
			this.tabPageDDKQC.Controls.Add(this.groupBoxDDKQC);
			this.tabPageDDKQC.Location = new System.Drawing.Point(4, 70);
			this.tabPageDDKQC.Name = "tabPageDDKQC";
			this.tabPageDDKQC.Size = new System.Drawing.Size(470, 435);
			this.tabPageDDKQC.TabIndex = 14;
			// 
			// groupBoxDDKQC
			// 
			this.groupBoxDDKQC.Controls.Add(this.listViewDDKQC);
			this.groupBoxDDKQC.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDDKQC.Name = "groupBoxDDKQC";
			this.groupBoxDDKQC.Size = new System.Drawing.Size(456, 416);
			this.groupBoxDDKQC.TabIndex = 0;
			this.groupBoxDDKQC.TabStop = false;
			this.groupBoxDDKQC.Text = "期初待抵扣数据";
			// 
			// listViewDDKQC
			// 
			this.listViewDDKQC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewDDKQC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader31,
            this.columnHeader40,
            this.columnHeader41});
			this.listViewDDKQC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewDDKQC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewDDKQC.Location = new System.Drawing.Point(3, 17);
			this.listViewDDKQC.Name = "listViewDDKQC";
			this.listViewDDKQC.Size = new System.Drawing.Size(450, 396);
			this.listViewDDKQC.TabIndex = 0;
			this.listViewDDKQC.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader31
			// 
			this.columnHeader31.Text = "份数";
			this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader40
			// 
			this.columnHeader40.Text = "金额";
			this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader40.Width = 90;
			// 
			// columnHeader41
			// 
			this.columnHeader41.Text = "税额";
			this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader41.Width = 91;
			// 
			// tabPageCA
			// 
			this.tabPageCA.BackColor = System.Drawing.Color.White;
			this.tabPageCA.Controls.Add(this.groupBox11);
			this.tabPageCA.Controls.Add(this.groupBox10);
			this.tabPageCA.Location = new System.Drawing.Point(4, 70);
			this.tabPageCA.Name = "tabPageCA";
			this.tabPageCA.Size = new System.Drawing.Size(470, 435);
			this.tabPageCA.TabIndex = 2;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.listViewFenJuCA);
			this.groupBox11.Location = new System.Drawing.Point(8, 16);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(456, 184);
			this.groupBox11.TabIndex = 1;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "税务局CA证书";
			// 
			// listViewFenJuCA
			// 
			this.listViewFenJuCA.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewFenJuCA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader54,
            this.columnHeader65,
            this.columnHeader57,
            this.columnHeader58});
			this.listViewFenJuCA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFenJuCA.FullRowSelect = true;
			this.listViewFenJuCA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFenJuCA.Location = new System.Drawing.Point(3, 17);
			this.listViewFenJuCA.Name = "listViewFenJuCA";
			this.listViewFenJuCA.Size = new System.Drawing.Size(450, 164);
			this.listViewFenJuCA.TabIndex = 0;
			this.listViewFenJuCA.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader54
			// 
			this.columnHeader54.Text = "用户通用名";
			this.columnHeader54.Width = 160;
			// 
			// columnHeader65
			// 
			this.columnHeader65.Text = "CA序列号";
			this.columnHeader65.Width = 160;
			// 
			// columnHeader57
			// 
			this.columnHeader57.Text = "有效期起";
			// 
			// columnHeader58
			// 
			this.columnHeader58.Text = "有效期止";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.listViewQiYeCA);
			this.groupBox10.Controls.Add(this.buttonCAChangeType);
			this.groupBox10.Location = new System.Drawing.Point(8, 208);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(456, 208);
			this.groupBox10.TabIndex = 0;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "纳税人CA证书";
			// 
			// listViewQiYeCA
			// 
			this.listViewQiYeCA.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewQiYeCA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader59,
            this.columnHeader66,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader60,
            this.columnHeader63,
            this.columnHeader30});
			this.listViewQiYeCA.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewQiYeCA.FullRowSelect = true;
			this.listViewQiYeCA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewQiYeCA.Location = new System.Drawing.Point(3, 17);
			this.listViewQiYeCA.Name = "listViewQiYeCA";
			this.listViewQiYeCA.Size = new System.Drawing.Size(450, 151);
			this.listViewQiYeCA.TabIndex = 0;
			this.listViewQiYeCA.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader59
			// 
			this.columnHeader59.Text = "用户通用名";
			this.columnHeader59.Width = 120;
			// 
			// columnHeader66
			// 
			this.columnHeader66.Text = "CA序列号";
			// 
			// columnHeader61
			// 
			this.columnHeader61.Text = "有效期起";
			// 
			// columnHeader62
			// 
			this.columnHeader62.Text = "有效期止";
			// 
			// columnHeader60
			// 
			this.columnHeader60.Text = "技监局代码";
			this.columnHeader60.Width = 120;
			// 
			// columnHeader63
			// 
			this.columnHeader63.Text = "用户Email";
			this.columnHeader63.Width = 100;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "纳税人识别号";
			this.columnHeader30.Width = 150;
			// 
			// buttonCAChangeType
			// 
			this.buttonCAChangeType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
			this.buttonCAChangeType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCAChangeType.Location = new System.Drawing.Point(360, 176);
			this.buttonCAChangeType.Name = "buttonCAChangeType";
			this.buttonCAChangeType.TabIndex = 7;
			this.buttonCAChangeType.Text = "更改CA类型";
			this.buttonCAChangeType.Click += new System.EventHandler(this.buttonCAChangeType_Click);
			// 
			// tabPageCCSYS
			// 
			this.tabPageCCSYS.BackColor = System.Drawing.Color.White;
			this.tabPageCCSYS.Controls.Add(this.groupBox12);
			this.tabPageCCSYS.Location = new System.Drawing.Point(4, 70);
			this.tabPageCCSYS.Name = "tabPageCCSYS";
			this.tabPageCCSYS.Size = new System.Drawing.Size(470, 435);
			this.tabPageCCSYS.TabIndex = 9;
			// 
			// groupBox12
			// 
			this.groupBox12.BackColor = System.Drawing.Color.White;
			this.groupBox12.Controls.Add(this.listViewCcsys);
			this.groupBox12.Location = new System.Drawing.Point(7, 8);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(456, 416);
			this.groupBox12.TabIndex = 1;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "车船使用税";
			// 
			// listViewCcsys
			// 
			this.listViewCcsys.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewCcsys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader42,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader88,
            this.columnHeader87,
            this.columnHeader37,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader20,
            this.columnHeader22});
			this.listViewCcsys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewCcsys.FullRowSelect = true;
			this.listViewCcsys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewCcsys.Location = new System.Drawing.Point(3, 17);
			this.listViewCcsys.Name = "listViewCcsys";
			this.listViewCcsys.Size = new System.Drawing.Size(450, 396);
			this.listViewCcsys.TabIndex = 0;
			this.listViewCcsys.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "车架号码";
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "登记起始日期";
			this.columnHeader18.Width = 90;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "登记终止日期";
			this.columnHeader19.Width = 90;
			// 
			// columnHeader42
			// 
			this.columnHeader42.Text = "征收项目";
			// 
			// columnHeader44
			// 
			this.columnHeader44.Text = "征收品目";
			this.columnHeader44.Width = 120;
			// 
			// columnHeader45
			// 
			this.columnHeader45.Text = "车辆种类";
			this.columnHeader45.Width = 90;
			// 
			// columnHeader88
			// 
			this.columnHeader88.Text = "领取车船牌证或转籍过户时间";
			// 
			// columnHeader87
			// 
			this.columnHeader87.Text = "车辆牌号";
			// 
			// columnHeader37
			// 
			this.columnHeader37.Text = "车辆乘坐人数";
			this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader47
			// 
			this.columnHeader47.Text = "总载重吨位";
			this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader47.Width = 75;
			// 
			// columnHeader48
			// 
			this.columnHeader48.Text = "应纳税额";
			this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "减免税额";
			this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "减免原因";
			// 
			// tabPageJM
			// 
			this.tabPageJM.BackColor = System.Drawing.Color.White;
			this.tabPageJM.Controls.Add(this.groupBox14);
			this.tabPageJM.Location = new System.Drawing.Point(4, 70);
			this.tabPageJM.Name = "tabPageJM";
			this.tabPageJM.Size = new System.Drawing.Size(470, 435);
			this.tabPageJM.TabIndex = 15;
			this.tabPageJM.Text = "tabPage1";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.listViewJM);
			this.groupBox14.Location = new System.Drawing.Point(8, 8);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(456, 416);
			this.groupBox14.TabIndex = 0;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "减免文书";
			// 
			// listViewJM
			// 
			this.listViewJM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewJM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader43,
            this.columnHeader50,
            this.columnHeader67,
            this.columnHeader68,
            this.columnHeader69,
            this.columnHeader70,
            this.columnHeader71,
            this.columnHeader72,
            this.columnHeader73});
			this.listViewJM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewJM.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewJM.Location = new System.Drawing.Point(3, 17);
			this.listViewJM.Name = "listViewJM";
			this.listViewJM.Size = new System.Drawing.Size(450, 396);
			this.listViewJM.TabIndex = 0;
			this.listViewJM.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader43
			// 
			this.columnHeader43.Text = "减免原因";
			// 
			// columnHeader50
			// 
			this.columnHeader50.Text = "征收项目";
			// 
			// columnHeader67
			// 
			this.columnHeader67.Text = "征收品目";
			// 
			// columnHeader68
			// 
			this.columnHeader68.Text = "所属日期始";
			// 
			// columnHeader69
			// 
			this.columnHeader69.Text = "所属日期止";
			// 
			// columnHeader70
			// 
			this.columnHeader70.Text = "批准额";
			this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeader71
			// 
			this.columnHeader71.Text = "批准幅度";
			// 
			// columnHeader72
			// 
			this.columnHeader72.Text = "批准减免税率";
			// 
			// columnHeader73
			// 
			this.columnHeader73.Text = "剩余额";
			this.columnHeader73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPageFDQZYBNSR
			// 
			this.tabPageFDQZYBNSR.BackColor = System.Drawing.Color.White;
			this.tabPageFDQZYBNSR.Controls.Add(this.groupBox16);
			this.tabPageFDQZYBNSR.Location = new System.Drawing.Point(4, 70);
			this.tabPageFDQZYBNSR.Name = "tabPageFDQZYBNSR";
			this.tabPageFDQZYBNSR.Size = new System.Drawing.Size(470, 435);
			this.tabPageFDQZYBNSR.TabIndex = 19;
			this.tabPageFDQZYBNSR.Text = "tabPage1";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.labelFDQZYBNSRSE);
			this.groupBox16.Controls.Add(this.labelFDQZYBNSRJE);
			this.groupBox16.Controls.Add(this.labelFDQZYBNSRFS);
			this.groupBox16.Controls.Add(this.labelFDQZYBNSRSSQ);
			this.groupBox16.Controls.Add(this.label50);
			this.groupBox16.Controls.Add(this.label49);
			this.groupBox16.Controls.Add(this.label47);
			this.groupBox16.Controls.Add(this.label44);
			this.groupBox16.Location = new System.Drawing.Point(8, 8);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(456, 416);
			this.groupBox16.TabIndex = 0;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "辅导期一般纳税人被认定为一般纳税人当期申报抵扣";
			// 
			// labelFDQZYBNSRSE
			// 
			this.labelFDQZYBNSRSE.BackColor = System.Drawing.SystemColors.Control;
			this.labelFDQZYBNSRSE.Location = new System.Drawing.Point(120, 112);
			this.labelFDQZYBNSRSE.Name = "labelFDQZYBNSRSE";
			this.labelFDQZYBNSRSE.Size = new System.Drawing.Size(232, 22);
			this.labelFDQZYBNSRSE.TabIndex = 7;
			this.labelFDQZYBNSRSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFDQZYBNSRJE
			// 
			this.labelFDQZYBNSRJE.BackColor = System.Drawing.SystemColors.Control;
			this.labelFDQZYBNSRJE.Location = new System.Drawing.Point(120, 88);
			this.labelFDQZYBNSRJE.Name = "labelFDQZYBNSRJE";
			this.labelFDQZYBNSRJE.Size = new System.Drawing.Size(232, 22);
			this.labelFDQZYBNSRJE.TabIndex = 6;
			this.labelFDQZYBNSRJE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFDQZYBNSRFS
			// 
			this.labelFDQZYBNSRFS.BackColor = System.Drawing.SystemColors.Control;
			this.labelFDQZYBNSRFS.Location = new System.Drawing.Point(120, 64);
			this.labelFDQZYBNSRFS.Name = "labelFDQZYBNSRFS";
			this.labelFDQZYBNSRFS.Size = new System.Drawing.Size(232, 22);
			this.labelFDQZYBNSRFS.TabIndex = 5;
			this.labelFDQZYBNSRFS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFDQZYBNSRSSQ
			// 
			this.labelFDQZYBNSRSSQ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFDQZYBNSRSSQ.Location = new System.Drawing.Point(120, 40);
			this.labelFDQZYBNSRSSQ.Name = "labelFDQZYBNSRSSQ";
			this.labelFDQZYBNSRSSQ.Size = new System.Drawing.Size(232, 22);
			this.labelFDQZYBNSRSSQ.TabIndex = 4;
			this.labelFDQZYBNSRSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(32, 112);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(80, 23);
			this.label50.TabIndex = 3;
			this.label50.Text = "税额";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(32, 88);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(80, 23);
			this.label49.TabIndex = 2;
			this.label49.Text = "金额";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(32, 64);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(80, 23);
			this.label47.TabIndex = 1;
			this.label47.Text = "份数";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(32, 40);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(80, 23);
			this.label44.TabIndex = 0;
			this.label44.Text = "所属期";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageLSNSR
			// 
			this.tabPageLSNSR.BackColor = System.Drawing.Color.White;
			this.tabPageLSNSR.Controls.Add(this.groupBox17);
			this.tabPageLSNSR.Location = new System.Drawing.Point(4, 70);
			this.tabPageLSNSR.Name = "tabPageLSNSR";
			this.tabPageLSNSR.Size = new System.Drawing.Size(470, 435);
			this.tabPageLSNSR.TabIndex = 20;
			this.tabPageLSNSR.Text = "tabPage1";
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.listViewSDSZPM);
			this.groupBox17.Controls.Add(this.listViewLSNRS);
			this.groupBox17.Location = new System.Drawing.Point(8, 8);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(456, 416);
			this.groupBox17.TabIndex = 0;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "临时纳税人";
			// 
			// listViewSDSZPM
			// 
			this.listViewSDSZPM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewSDSZPM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader103,
            this.columnHeader104,
            this.columnHeader105,
            this.columnHeader106,
            this.columnHeader107,
            this.columnHeader108,
            this.columnHeader109,
            this.columnHeader110,
            this.columnHeader111,
            this.columnHeader112,
            this.columnHeader113,
            this.columnHeader114,
            this.columnHeader115});
			this.listViewSDSZPM.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewSDSZPM.FullRowSelect = true;
			this.listViewSDSZPM.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSDSZPM.Location = new System.Drawing.Point(3, 205);
			this.listViewSDSZPM.Name = "listViewSDSZPM";
			this.listViewSDSZPM.Size = new System.Drawing.Size(450, 208);
			this.listViewSDSZPM.TabIndex = 1;
			this.listViewSDSZPM.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader103
			// 
			this.columnHeader103.Text = "征收项目";
			// 
			// columnHeader104
			// 
			this.columnHeader104.Text = "征收品目";
			// 
			// columnHeader105
			// 
			this.columnHeader105.Text = "经营项目";
			// 
			// columnHeader106
			// 
			this.columnHeader106.Text = "计税依据";
			// 
			// columnHeader107
			// 
			this.columnHeader107.Text = "核定销售(计税金额)";
			// 
			// columnHeader108
			// 
			this.columnHeader108.Text = "速算扣除数";
			// 
			// columnHeader109
			// 
			this.columnHeader109.Text = "应纳税额";
			// 
			// columnHeader110
			// 
			this.columnHeader110.Text = "纳税期限";
			// 
			// columnHeader111
			// 
			this.columnHeader111.Text = "征收方式";
			// 
			// columnHeader112
			// 
			this.columnHeader112.Text = "开始申报年月";
			// 
			// columnHeader113
			// 
			this.columnHeader113.Text = "结束申报日期";
			// 
			// columnHeader114
			// 
			this.columnHeader114.Text = "三代标志";
			// 
			// columnHeader115
			// 
			this.columnHeader115.Text = "税率";
			// 
			// listViewLSNRS
			// 
			this.listViewLSNRS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewLSNRS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader75,
            this.columnHeader76,
            this.columnHeader77,
            this.columnHeader78,
            this.columnHeader79,
            this.columnHeader80});
			this.listViewLSNRS.FullRowSelect = true;
			this.listViewLSNRS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewLSNRS.HideSelection = false;
			this.listViewLSNRS.Location = new System.Drawing.Point(3, 17);
			this.listViewLSNRS.Name = "listViewLSNRS";
			this.listViewLSNRS.Size = new System.Drawing.Size(450, 183);
			this.listViewLSNRS.TabIndex = 0;
			this.listViewLSNRS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "临时纳税人代码";
			// 
			// columnHeader75
			// 
			this.columnHeader75.Text = "临时纳税人名称";
			// 
			// columnHeader76
			// 
			this.columnHeader76.Text = "国民经济行业";
			// 
			// columnHeader77
			// 
			this.columnHeader77.Text = "注册类型";
			// 
			// columnHeader78
			// 
			this.columnHeader78.Text = "隶属关系";
			// 
			// columnHeader79
			// 
			this.columnHeader79.Text = "开始申报年月";
			// 
			// columnHeader80
			// 
			this.columnHeader80.Text = "结束申报日期";
			// 
			// tabPageZJYQYJMED
			// 
			this.tabPageZJYQYJMED.BackColor = System.Drawing.Color.White;
			this.tabPageZJYQYJMED.Controls.Add(this.groupBox19);
			this.tabPageZJYQYJMED.Location = new System.Drawing.Point(4, 70);
			this.tabPageZJYQYJMED.Name = "tabPageZJYQYJMED";
			this.tabPageZJYQYJMED.Size = new System.Drawing.Size(470, 435);
			this.tabPageZJYQYJMED.TabIndex = 22;
			this.tabPageZJYQYJMED.Text = "tabPage1";
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.listViewZJYQYJMED);
			this.groupBox19.Location = new System.Drawing.Point(8, 8);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(456, 416);
			this.groupBox19.TabIndex = 0;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "再就业企业减免额度";
			// 
			// listViewZJYQYJMED
			// 
			this.listViewZJYQYJMED.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewZJYQYJMED.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader91,
            this.columnHeader96});
			this.listViewZJYQYJMED.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewZJYQYJMED.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZJYQYJMED.Location = new System.Drawing.Point(3, 17);
			this.listViewZJYQYJMED.Name = "listViewZJYQYJMED";
			this.listViewZJYQYJMED.Size = new System.Drawing.Size(450, 396);
			this.listViewZJYQYJMED.TabIndex = 0;
			this.listViewZJYQYJMED.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader91
			// 
			this.columnHeader91.Text = "所属日期止";
			// 
			// columnHeader96
			// 
			this.columnHeader96.Text = "减免金额";
			// 
			// panelContent
			// 
			this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelContent.Controls.Add(this.tabControl1);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(192, 24);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(472, 431);
			this.panelContent.TabIndex = 4;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.labelNSRMC.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelNSRMC.Location = new System.Drawing.Point(0, 0);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(664, 24);
			this.labelNSRMC.TabIndex = 2;
			this.labelNSRMC.Text = "label1";
			this.labelNSRMC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonOk);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 455);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(664, 40);
			this.panel1.TabIndex = 3;
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCancel.Location = new System.Drawing.Point(560, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(243)), ((System.Byte)(233)));
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOk.Location = new System.Drawing.Point(472, 8);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "应用";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// timerLoadData
			// 
			this.timerLoadData.Tick += new System.EventHandler(this.timerLoadData_Tick);
			// 
			// labelFB15BZ
			// 
			this.labelFB15BZ.BackColor = System.Drawing.SystemColors.Control;
			this.labelFB15BZ.Location = new System.Drawing.Point(176, 280);
			this.labelFB15BZ.Name = "labelFB15BZ";
			this.labelFB15BZ.Size = new System.Drawing.Size(248, 17);
			this.labelFB15BZ.TabIndex = 157;
			this.labelFB15BZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 280);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(156, 17);
			this.label25.TabIndex = 158;
			this.label25.Text = "跨境应税服务标识";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormAccountProperty07
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(664, 495);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.listViewPropertyList);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelNSRMC);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAccountProperty07";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "帐户属性";
			this.Load += new System.EventHandler(this.FormAccountProperty_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageAccount.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPageSZINFO.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.tabPageSZDZ.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.tabPageZRRTZBL.ResumeLayout(false);
			this.groupBox18.ResumeLayout(false);
			this.tabPageQTQCSJ.ResumeLayout(false);
			this.groupBoxQTYJS.ResumeLayout(false);
			this.groupBoxQTQCSJ.ResumeLayout(false);
			this.tabPageRDBZ.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.tabPageBankInfo.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabPageSBXM.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.tabControlSBXM.ResumeLayout(false);
			this.tabPageFCS.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabPageBaseInfo.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabPageTDSYS.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.tabPageQCLD.ResumeLayout(false);
			this.groupBoxSqld.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.tabPageNet.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPageDDKQC.ResumeLayout(false);
			this.groupBoxDDKQC.ResumeLayout(false);
			this.tabPageCA.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.tabPageCCSYS.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.tabPageJM.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.tabPageFDQZYBNSR.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.tabPageLSNSR.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.tabPageZJYQYJMED.ResumeLayout(false);
			this.groupBox19.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #endregion
	}
}
