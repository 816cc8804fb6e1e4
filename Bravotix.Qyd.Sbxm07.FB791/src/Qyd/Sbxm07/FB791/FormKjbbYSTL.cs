/*
 * Runs a monthly filing form that pairs a balance-sheet control and an income-statement control,
 * loads and saves both as one gb2312 XML file, and checks them before saving. Data loading sets
 * the working folder, the period date SSQ and each control's data, and control loading then pushes
 * SSQ into both date pickers, so it must run after data loading. Saving recalculates, checks,
 * builds the header, takes two signature items over serialized snapshots and writes the file, and
 * it blocks on errors and asks before going on with warnings. The file name is rebuilt the same
 * way in several methods, and the tree selection decides which single control sits in the display
 * panel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Text;

using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm07.FB791
{
	/// <summary>
	/// 铁运报表
	/// </summary>
	public class FormKjbbYSTL : SbxmBase
	{
		/// <summary>
		/// The three panels show a prompt, the taxpayer id and the taxpayer name; ShowPrompt writes
		/// only the first.
		/// </summary>
		private StatusBar statusBar;

		/// <summary>
		/// 数据列表
		/// </summary>
		private ArrayList dataList = new ArrayList();

		/// <summary>
		/// 填报资产负债表
		/// </summary>
		private UserControlZcfzb zenmetorZcfzb = new UserControlZcfzb();

		/// <summary>
		/// 填报损益表
		/// </summary>
		private UserControlSyb zenmetorSyb = new UserControlSyb();

		private StatusBarPanel statusBarPanelPrompt;
		private StatusBarPanel statusBarPanelNsrsbh;
		private StatusBarPanel statusBarPanelNsrmc;
		private System.Windows.Forms.Panel paneBody;
		private System.Windows.Forms.ToolBar toolBar1;
		
        private Panel panelLeft;
        private Splitter splitter1;
		private ContextMenu contextMenu;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private TreeView treeViewZenmetor;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarCheck;
        private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarImport;
		private ToolBarButton toolBarClose;
		private System.ComponentModel.IContainer components;
		private TextBox textBoxError;
		private Splitter splitter2;
		/// <summary>
		/// Holds LoadZenmetor's result: true only when the filing file existed and could be opened.
		/// </summary>
		private bool zenmetorLoaded = false;
		
		/// <summary>
		/// Cleared at the start of each Check; the counts after checking decide the result text and
		/// whether saving may go on.
		/// </summary>
		public ArrayList ErrorList = new ArrayList();
		public ArrayList WarnList = new ArrayList();

		/// <summary>
		/// Period date for the filing; its year and month build SSQS and SSQZ and select the
		/// previous-month report.
		/// </summary>
		public DateTime SSQ;

		/// <summary>
		/// Folder that LoadZenmetor and GetDataFileList choose from the current folder type;
		/// SaveZenmetor writes into it, so one of them must have run first.
		/// </summary>
		private string theZenmetorPath;
		private Panel panelZenmetor;
        private Panel panelRight;
        private ImageList imageListTree;
		private Panel panel1;

		/// <summary>
		/// Kept only when its SSQZ starts with the month before SSQ; otherwise set to null.
		/// </summary>
		public Kjbb PreMonthZenmetor = null;    //上月报表对象

		/// <summary>
		/// Filled by WarningCheck with the other return's document for the same period, or null
		/// when none is found.
		/// </summary>
		private XmlDocument sb056XmlDoc = null;

		public FormKjbbYSTL()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Each report control gets a reference to the other one and to this form;
            // LoadZenmetorData sets the cross references again.
            zenmetorSyb.zenmetorZcfzb = zenmetorZcfzb;
            zenmetorZcfzb.zenmetorSyb = zenmetorSyb;
			zenmetorZcfzb.ParentSbxmBase = zenmetorSyb.ParentSbxmBase = this;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormKjbbYSTL));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelPrompt = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrsbh = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrmc = new System.Windows.Forms.StatusBarPanel();
			this.paneBody = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelZenmetor = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeViewZenmetor = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarCheck = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.textBoxError = new System.Windows.Forms.TextBox();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).BeginInit();
			this.paneBody.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 472);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelPrompt,
																						 this.statusBarPanelNsrsbh,
																						 this.statusBarPanelNsrmc});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(578, 24);
			this.statusBar.TabIndex = 2;
			this.statusBar.Text = "statusBar1";
			// 
			// statusBarPanelPrompt
			// 
			this.statusBarPanelPrompt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelPrompt.Text = "(提示)";
			this.statusBarPanelPrompt.Width = 342;
			// 
			// statusBarPanelNsrsbh
			// 
			this.statusBarPanelNsrsbh.ToolTipText = "纳税人识别号";
			this.statusBarPanelNsrsbh.Width = 120;
			// 
			// statusBarPanelNsrmc
			// 
			this.statusBarPanelNsrmc.ToolTipText = "纳税人名称";
			// 
			// paneBody
			// 
			this.paneBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paneBody.Controls.Add(this.panelRight);
			this.paneBody.Controls.Add(this.splitter1);
			this.paneBody.Controls.Add(this.panelLeft);
			this.paneBody.Controls.Add(this.toolBar1);
			this.paneBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paneBody.Location = new System.Drawing.Point(0, 0);
			this.paneBody.Name = "paneBody";
			this.paneBody.Size = new System.Drawing.Size(578, 469);
			this.paneBody.TabIndex = 0;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.panelZenmetor);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(210, 41);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(366, 426);
			this.panelRight.TabIndex = 10;
			// 
			// panelZenmetor
			// 
			this.panelZenmetor.AutoScroll = true;
			this.panelZenmetor.BackColor = System.Drawing.SystemColors.Window;
			this.panelZenmetor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZenmetor.Location = new System.Drawing.Point(0, 0);
			this.panelZenmetor.Name = "panelZenmetor";
			this.panelZenmetor.Size = new System.Drawing.Size(366, 426);
			this.panelZenmetor.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Location = new System.Drawing.Point(208, 41);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 426);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeft.Controls.Add(this.treeViewZenmetor);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 41);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(208, 426);
			this.panelLeft.TabIndex = 1;
			// 
			// treeViewZenmetor
			// 
			this.treeViewZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewZenmetor.ImageList = this.imageListTree;
			this.treeViewZenmetor.ItemHeight = 16;
			this.treeViewZenmetor.Location = new System.Drawing.Point(0, 0);
			this.treeViewZenmetor.Name = "treeViewZenmetor";
			this.treeViewZenmetor.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					new System.Windows.Forms.TreeNode("会计报表", new System.Windows.Forms.TreeNode[] {
																																								 new System.Windows.Forms.TreeNode("资产负债表"),
																																								 new System.Windows.Forms.TreeNode("损益表")})});
			this.treeViewZenmetor.SelectedImageIndex = 1;
			this.treeViewZenmetor.Size = new System.Drawing.Size(204, 422);
			this.treeViewZenmetor.TabIndex = 2;
			this.treeViewZenmetor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZenmetor_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarCheck,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarImport,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(576, 41);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存申报表";
			// 
			// toolBarCheck
			// 
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			// 
			// toolBarPrint
			// 
			this.toolBarPrint.ImageIndex = 3;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText = "打印当前报表";
			// 
			// toolBarPreview
			// 
			this.toolBarPreview.DropDownMenu = this.contextMenu;
			this.toolBarPreview.ImageIndex = 4;
			this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarPreview.Text = "预览";
			this.toolBarPreview.ToolTipText = "打印预览";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItem1,
																						this.menuItem2,
																						this.menuItem3});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "打印预览";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "页面设置";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "转成HTML";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// toolBarImport
			// 
			this.toolBarImport.ImageIndex = 15;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// textBoxError
			// 
			this.textBoxError.AutoSize = false;
			this.textBoxError.BackColor = System.Drawing.Color.Yellow;
			this.textBoxError.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxError.Location = new System.Drawing.Point(0, 472);
			this.textBoxError.Multiline = true;
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.ReadOnly = true;
			this.textBoxError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxError.Size = new System.Drawing.Size(578, 0);
			this.textBoxError.TabIndex = 16;
			this.textBoxError.Text = "";
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 469);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(578, 3);
			this.splitter2.TabIndex = 17;
			this.splitter2.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 0;
			// 
			// FormKjbbYSTL
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 496);
			this.Controls.Add(this.paneBody);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.textBoxError);
			this.Controls.Add(this.statusBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormKjbbYSTL";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "运输（铁路）企业月度会计报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormKjbbDBQY_Closing);
			this.Load += new System.EventHandler(this.FormKjbbDBQY_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).EndInit();
			this.paneBody.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
            // Lets the form run on its own as a standalone window.
            Application.Run(new FormKjbbYSTL());
		}

		/// <summary>
		/// 取表数据源文件
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			// Filings not yet sent are read from the to-send folder, and all other folder types
			// from the sent folder.
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
				theZenmetorPath = NsrEnvironment.ToSendDirectory;
			else
				theZenmetorPath = NsrEnvironment.SentDirectory;

			// The file name is "SB" + Version + "_" + account + "_FB791_FB791_" + yyyyMM of the
			// filing month; LoadZenmetor, SaveZenmetor, GenerateSBKZRows and DeleteToSendSbxm build the same
			// name and must stay in step.
			string xmlFile = theZenmetorPath + "\\SB" + Version + "_" + NsrEnvironment.Dzbszhh + "_FB791_FB791_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			// A missing filing file gives null, not an empty array.
			if (! File.Exists(xmlFile))
				return null;

            // Signature files matching the inherited search pattern follow the XML file, so the
            // result always holds the filing first; for two signature files the array has three
            // entries.
            string[] signFiles = Directory.GetFiles(theZenmetorPath, caFileSearchPattern);

            String[] fileNames = new string[signFiles.Length + 1];
            fileNames[0] = xmlFile;
            Array.Copy(signFiles, 0, fileNames, 1, signFiles.Length);

            return fileNames;
		}

        /// <summary>
        /// 生成申报资料对应的扩展数据
        ///     其实就是返回一个申报扩展数据
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>申报扩展数据			</returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Always reads from the to-send folder, whatever the current folder type is.
            string xmlFile = NsrEnvironment.ToSendDirectory + "\\SB" + Version + "_" + NsrEnvironment.Dzbszhh + "_FB791_FB791_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            if (! File.Exists(xmlFile))
                return null;

            string destFile;
            // Copies into path, overwriting any file of the same name, only when path is a
            // different directory; otherwise the existing file is used where it is.
            if (new DirectoryInfo(new FileInfo(xmlFile).DirectoryName).FullName != new DirectoryInfo(path).FullName)
            {
                destFile = path + "\\" + new FileInfo(xmlFile).Name;
                File.Copy(xmlFile, destFile, true);
            }
            else
                destFile = xmlFile;

            // Returns exactly one row, carrying the current item's code and name and the file name
            // without its directory.
            SBKZRow[] rows = new SBKZRow[1];
            rows[0] = new SBKZRow();
            rows[0].SBBDM = NsrEnvironment.SBXMDM;
            rows[0].SBBMC = NsrEnvironment.SBXMMC;
            rows[0].FILENAME = new FileInfo(destFile).Name;

            return rows;
        }

		/// <summary>
		/// 清除申报数据
		/// </summary>
		public override bool DeleteToSendSbxm()
		{

			// Returns true both when the file was absent and after deleting it; an exception from
			// File.Delete is not caught here.
			bool ret = false;

			string fileName = NsrEnvironment.ToSendDirectory + "\\SB" + Version + "_" + NsrEnvironment.Dzbszhh + "_FB791_FB791_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";

			if (! File.Exists(fileName))
				ret = true;
			else
			{
				File.Delete(fileName);
				ret = true;
			}

			return ret;
            
        }

		public override void LoadZenmetorData()
		{
			// 文件数据加载检查

			zenmetorSyb.zenmetorZcfzb = this.zenmetorZcfzb;
			zenmetorZcfzb.zenmetorSyb = this.zenmetorSyb;
			// The panel keeps its own background image when none is supplied, and that image is
			// passed to both controls.
			if (BackGroundImage != null)
				panelZenmetor.BackgroundImage = BackGroundImage;

			zenmetorZcfzb.imgGroundColor = panelZenmetor.BackgroundImage;
			zenmetorZcfzb.colorGround = BackGroundColor;
			zenmetorSyb.imgGroundColor = panelZenmetor.BackgroundImage;
			zenmetorSyb.colorGround = BackGroundColor;
			// A transparent background color is replaced by white on both controls.
			if (BackGroundColor == Color.Transparent)
			{
				zenmetorZcfzb.colorGround = Color.White;
				zenmetorSyb.colorGround = Color.White;
			}


			zenmetorZcfzb.NsrEnvironment = NsrEnvironment;
			zenmetorZcfzb.NsrBasicInfor  = NsrBasicInfor;

			zenmetorSyb.NsrEnvironment = NsrEnvironment;
			zenmetorSyb.NsrBasicInfor = NsrBasicInfor;

			// Both controls start enabled and marked as new; LoadZenmetor then resets Browsed and
			// enables or read-only prepares them by folder type.
			zenmetorSyb.Enabled = true;
			zenmetorSyb.NewModified = true;
			zenmetorSyb.Browsed = false;

			zenmetorZcfzb.Enabled = true;
			zenmetorZcfzb.NewModified = true;
			zenmetorZcfzb.Browsed = false;

			this.toolBarSave.Enabled = true;
			this.toolBarImport.Enabled = true;

			zenmetorLoaded = LoadZenmetor();

			// With no saved filing, SSQ becomes the last day of the month before the filing month:
			// a filing day of 15 subtracts 15 days and lands on the previous month's final day.
			// Otherwise SSQ is parsed from the saved header's SSQZ.
			if (this.ZenmetorData == null)
			{
				SSQ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
				LoadSyZenmetor();
			}
			else
				SSQ = DateTime.ParseExact((this.ZenmetorData as Kjbb).Head.SSQZ, "yyyyMMdd",null);

		}
		
		/// <summary>
		/// Uses SSQ, so LoadZenmetorData must have set it before this runs.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

            zenmetorZcfzb.LoadZenmetorControl();
            zenmetorSyb.LoadZenmetorControl();
            // Checking is offered only while the filing is still in the to-send folder.
            toolBarCheck.Enabled = (NsrEnvironment.CurFolder == FolderType.TODO_TYPE);
			textBoxError.Text = string.Empty;
			// A zero height hides the result box until Check sizes it again.
			textBoxError.Height = 0;

			zenmetorZcfzb.SetDateTimePickerSsq(SSQ);
			zenmetorSyb.SetDateTimePickerSsq(SSQ);
		}

		private void LoadSyZenmetor()
		{

            // When SSQ falls in January it returns at once, so no previous-month report is fetched
            // and no opening values are set from one.
            if (SSQ.Month == 1) return;

		    DateTime syDate = SSQ.AddMonths(-1);

			// The previous report is looked up by SSQ's month and then kept only if its SSQZ
			// begins with the prior month's yyyyMM.
			PreMonthZenmetor = this.GetPreMonthZenmetor(SSQ.ToString("yyyyMM"),typeof(Kjbb)) as Kjbb;
			if (PreMonthZenmetor != null)
			{
				if (! PreMonthZenmetor.Head.SSQZ.StartsWith(syDate.ToString("yyyyMM")))
					PreMonthZenmetor = null;
			}
			// Opening figures on the balance sheet are filled only when that report exists and has
			// a balance sheet body.
			if (PreMonthZenmetor != null && PreMonthZenmetor.Body.ZCFZB!=null) 
				zenmetorZcfzb.SetNcs(PreMonthZenmetor.Body.ZCFZB);
		}

		/// <summary>
		/// 纳税申报摘要对象
		/// </summary>
		/// <returns></returns>
		public override SbxmAbstract GetSbxmAbstract()
		{

			SbxmAbstract sbxmAbstract = new SbxmAbstract();

			sbxmAbstract.Nsrmc	= this.NsrBasicInfor.Nsrmc;
			sbxmAbstract.Nsrsbh = this.NsrBasicInfor.Nsrsbh;
			// The three comma-separated codes and the three names are matched by position.
			sbxmAbstract.Sbbdm  = "FB791,FB792,CASign";
			sbxmAbstract.Sbblx  = "1";
			sbxmAbstract.Sbbmc  = "运输（铁路）企业月度会计报表(资产负债表),运输（铁路）企业月度会计报表(损益表),CA签名串";
			sbxmAbstract.SBNY  = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ  = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmAbstract.SE		= "" + (0);
			// SSQS is always the first of SSQ's month and SSQZ that month's last day: a 30-day
			// month ends in 30, February of a leap year in 29.
			sbxmAbstract.SSQS   = SSQ.ToString("yyyyMM") + "01";
			sbxmAbstract.SSQZ   = SSQ.ToString("yyyyMM") + (DateTime.DaysInMonth(SSQ.Year, SSQ.Month)).ToString() ;
			sbxmAbstract.ZSXMDM  = "";
			sbxmAbstract.ZSXMMC  = "";

			return sbxmAbstract;
		}

		/// <summary>
		/// 树视图选定节点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeViewZenmetor_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Each report node clears the panel and shows only its own control; any other node,
			// such as the root, leaves the panel unchanged.
			switch (e.Node.Text)
			{
				case "资产负债表":
					panelZenmetor.Controls.Clear();
					panelZenmetor.Controls.Add(zenmetorZcfzb);
					zenmetorZcfzb.SetFirstControlFocus();
					panelZenmetor.Controls[0].Left = 10;
					break;

				case "损益表":
					panelZenmetor.Controls.Clear();
					panelZenmetor.Controls.Add(zenmetorSyb);
					zenmetorSyb.SetFirstControlFocus();
					// The income statement is moved to 10 only when it sits off to the left.
					if (zenmetorSyb.Left < 0)
						zenmetorSyb.Left = 10;
					zenmetorSyb.Top = panelZenmetor.Top + 30;
					break;
				default:
					break;
			}
			// The Top of 20 set here replaces the Top set in either case, and centering then
			// adjusts Left.
			if (panelZenmetor.Controls.Count >= 1)
			{
				panelZenmetor.Controls[0].Top = 20;
				SetControlCenter();
			}

			SetButton();
		}

		public override string[] WarningCheck()
		{
			// Key stored in the shared CheckedList so this comparison runs at most once while the
			// key stays there.
			string checkKey = "SB056-FB";
			// 这张表的审核必须先审核主表的数据
			if (SbxmBase.CheckedList != null && SbxmBase.CheckedList.Contains(checkKey))
				return null;
			
			// The other return is loaded for the same period; without it no warning is produced.
			sb056XmlDoc = this.LoadZenmetorDocumentBySSQZ("SB056",this.SSQ);
			if (sb056XmlDoc == null)
				return null;
			
			/* sb056按季比对 */
			decimal lr = decimal.Parse(sb056XmlDoc.DocumentElement.SelectSingleNode("/QysdsydnssbA/Body/DataZb/Ljsbs/LJLRZE").InnerText);
			// Compares the cumulative profit total in that return with the income statement's
			// profit total and warns when they differ by any amount.
			if (lr != zenmetorSyb.LRZE)
			{
				// Records the key before returning, so a later call returns null even if the
				// mismatch remains.
				if (SbxmBase.CheckedList != null)
					SbxmBase.CheckedList.Add(checkKey, NsrEnvironment.SBXMDM);
				string[] ret  = new string[1]{"您本期填报的会计利润表（损益表）中的利润总额与您本期录入的《企业所得税月（季）度预缴纳申报表（A类）》第4行“利润总额”不一致，请再进一步确认。"};
				return ret;
			}
			return null;

		}

		/// <summary>
		/// 审核
		/// </summary>
		/// <param name="show"></param>
		private void Check(bool show)
		{

			// Both lists start empty on every call, so results never carry over from an earlier
			// check.
			ErrorList.Clear();
			WarnList.Clear();

			// SSQ follows the balance sheet's date picker, so a changed period is used by the
			// previous-month lookup and by WarningCheck.
			SSQ = zenmetorZcfzb.GetDateTimePickerSsq();
			DateTime syDate = SSQ.AddMonths(-1);

			PreMonthZenmetor = this.GetPreMonthZenmetor(SSQ.ToString("yyyyMM"),typeof(Kjbb)) as Kjbb;
			if (PreMonthZenmetor != null)
			{
				if (! PreMonthZenmetor.Head.SSQZ.StartsWith(syDate.ToString("yyyyMM")))
					PreMonthZenmetor = null;
			}

			zenmetorZcfzb.Check();
			zenmetorSyb.Check();

			// 预警审核
			string[] sz  = WarningCheck();
			// Any warning strings are appended after the report controls' own checks.
			if (sz != null && sz.Length>0)
			{
				foreach (string msg in sz)
					WarnList.Add(msg);
			}

			// 审核情况

			if (ErrorList.Count == 0 && WarnList.Count == 0)
			{
				// A pass shows a white one-line box of height 24; any error or warning shows a
				// yellow box of height 64 with errors listed before warnings.
				textBoxError.BackColor = Color.White;
				textBoxError.Text = "====审核通过!====";
				if (show)
					MessageBox.Show(this, "审核通过！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

				textBoxError.Height = 24;
			}
			else
			{
				textBoxError.BackColor = Color.Yellow;
				string buff = "====审核结果====";

				foreach (string msg in ErrorList)
					buff += "\r\n错误：" + msg;
				foreach (string msg in WarnList)
					buff += "\r\n提示：" + msg;
				textBoxError.Text = buff;

				textBoxError.Height = 64;
			}
		}

		/// <summary>
		/// 按钮控制
		/// </summary>
		private void SetButton()
		{
			// In the sent folder only the save and import buttons are turned off; the report
			// controls are not disabled here.
			if (NsrEnvironment.CurFolder == FolderType.SENT_TYPE)
			{
				this.toolBarSave.Enabled = false;
				this.toolBarImport.Enabled = false;
			}
			else
			{
				this.toolBarSave.Enabled = true;
				this.toolBarImport.Enabled = true;
				zenmetorSyb.Enabled = true;
				zenmetorZcfzb.Enabled = true;
			}

		}

		/// <summary>
		/// 判断是否可以关闭窗体
		/// </summary>
		/// <returns></returns>
		private bool IsCloseReady()
		{
			// 修改数据是否保存
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
			{
				// Asked only for the to-send folder and only when either report is modified; Yes
				// closes only if the save succeeds, No closes without saving, and Cancel keeps the
				// form open.
				if (zenmetorZcfzb.Modified || zenmetorSyb.Modified)
				{
					DialogResult dResult = MessageBox.Show("报表已修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dResult == DialogResult.Yes && (! this.SaveZenmetor()))
						return false;
					if (dResult == DialogResult.Cancel)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 窗体关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKjbbDBQY_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event keeps the form open when the user cancels or saving fails.
			if (! IsCloseReady())
				e.Cancel = true;
		}

		/// <summary>
		/// 添加的代码
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKjbbDBQY_Load(object sender, System.EventArgs e)
		{
			// The panel takes the shared back color from the base class.
			panelZenmetor.BackColor = SbxmBase.ZenmetorBackColor;
			panelZenmetor.Controls.Clear();

			// 自动展开树型目录
			this.treeViewZenmetor.ExpandAll();

			SetControlCenter();

			//载入默认的表
			treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[0].Nodes[0];
			treeViewZenmetor.Nodes[0].FirstNode.Checked = true;
			panelZenmetor.Controls.Clear();
			panelZenmetor.Controls.Add(zenmetorZcfzb);
			this.zenmetorZcfzb.SetFirstControlFocus();
			panelZenmetor.Controls[0].Left = 10;

			SetButton();
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void Save()
		{
			// Saves only when a report is modified; SaveZenmetor's result is not used.
			if (zenmetorSyb.Modified || zenmetorZcfzb.Modified)
				SaveZenmetor();
		}


		/// <summary>
		/// 数据引入
		/// </summary>
		private void Import()
		{
            // The import dialog's rows replace dataList and are applied to the report named by the
            // selected node; the root node does nothing.
            string sbbname = treeViewZenmetor.SelectedNode.Text;
			switch (sbbname)
			{
                case "资产负债表":
                    FormCwbbImport form2 = new FormCwbbImport("ZCFZB");
                    form2.ShowDialog();
                    dataList = form2.arrData;
                    SetValue("ZCFZB");
                    break;
                case "损益表":
                    FormCwbbImport form3 = new FormCwbbImport("SYB");
                    form3.ShowDialog();
                    dataList = form3.arrData;
                    SetValue("SYB");
                    break;
			}
		}

		#region 打印部分
		/// <summary>
		/// 打印预览
		/// </summary>
		private void PrintPreview()
		{
			// Calls a method named PrintPreview on each control in the panel through reflection,
			// which is only the report now shown; controls without such a method are skipped.
			for (int i = 0; i < panelZenmetor.Controls.Count; i++)
			{
				Control cont = panelZenmetor.Controls[i] as Control;

				Type myType = cont.GetType();
				MethodInfo print = myType.GetMethod("PrintPreview",BindingFlags.NonPublic |BindingFlags.Instance | BindingFlags.Public);
				if (print != null)
					print.Invoke(cont, null);
			}
		}

		/// <summary>
		/// 打印
		/// </summary>
		private void Print()
		{
			// Same lookup as PrintPreview, for a method named Print.
			for (int i = 0; i < panelZenmetor.Controls.Count; i++)
			{
				Control cont = panelZenmetor.Controls[i] as Control;

				Type myType = cont.GetType();
				MethodInfo print = myType.GetMethod("Print",BindingFlags.NonPublic |BindingFlags.Instance | BindingFlags.Public);
				if (print != null)
					print.Invoke(cont, null);
			}
		}

		/// <summary>
		/// 页面设置
		/// </summary>
		private void PageSetup()
		{
			// Same lookup as PrintPreview, for a method named PageSetup.
			for (int i = 0; i < panelZenmetor.Controls.Count; i++)
			{
				Control cont = panelZenmetor.Controls[i] as Control;

				Type myType = cont.GetType();
				MethodInfo print = myType.GetMethod("PageSetup",BindingFlags.NonPublic |BindingFlags.Instance | BindingFlags.Public);
				if (print != null)
					print.Invoke(cont, null);
			}
		}

		#endregion


		#region 报表数据
		/// <summary>
		/// 载入数据
		/// </summary>
		private bool LoadZenmetor()
		{
			// Cleared first so a missing or unreadable file leaves no earlier data behind.
			this.ZenmetorData = null;
			// To-send filings stay editable; sent filings are marked as browsed and save and
			// import are turned off.
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
			{
				theZenmetorPath = NsrEnvironment.ToSendDirectory;
				zenmetorSyb.Enabled = true;
				zenmetorZcfzb.Enabled = true;

				zenmetorSyb.Browsed = false;
				zenmetorZcfzb.Browsed = false;

				zenmetorZcfzb.LoadComplete1();
				zenmetorSyb.LoadComplete1();
				
			}
			else
			{
				theZenmetorPath = NsrEnvironment.SentDirectory;

				zenmetorSyb.Browsed = true;
				zenmetorZcfzb.Browsed = true;

				zenmetorZcfzb.LoadComplete();
				zenmetorSyb.LoadComplete();

				this.toolBarSave.Enabled = false;
				this.toolBarImport.Enabled = false;
			}


			// The file name matches the one in GetDataFileList and SaveZenmetor.
			string xmlFile = Path.Combine(theZenmetorPath , "SB"+Version+"_"+NsrEnvironment.Dzbszhh + "_FB791_FB791_"+NsrEnvironment.SBNY.ToString("yyyyMM")+ ".xml");
			if (! File.Exists(xmlFile))
			{
				// With no file, the form and both controls share a null data object and the method
				// reports false.
				this.zenmetorZcfzb.ZenmetorData = this.zenmetorSyb.ZenmetorData = this.ZenmetorData = null;
				return false;
			}

			Kjbb sbbv3 = new Kjbb();
			try
			{
				// The file is read as gb2312, the same encoding SaveZenmetor writes.
				StreamReader sr = new StreamReader(xmlFile, Encoding.GetEncoding("gb2312"));
				try
				{
					XmlSerializer mySerializer = new XmlSerializer(typeof(Bravotix.Qyd.Sbxm07.FB791.Kjbb));
					sbbv3 = (Bravotix.Qyd.Sbxm07.FB791.Kjbb)(mySerializer.Deserialize(sr));
					this.zenmetorZcfzb.ZenmetorData = this.zenmetorSyb.ZenmetorData = this.ZenmetorData = sbbv3;
				}
				catch ( System.Exception ee)
				{
					// A deserialization error is logged and shown but does not return; the reader
					// is still closed.
					StaticLib.WrtieErrorLog(ee.ToString());
					StaticLib.ErrMsg(ee.ToString());
				}
				sr.Close();
			}
			catch
			{
				// Reached when the reader cannot be opened, giving false.
				return false;
			}

			// Each report is filled only from its own section, and only then is it marked as no
			// longer new.
			if (sbbv3.Body.ZCFZB != null)
			{
				this.zenmetorZcfzb.SetZCFZB(sbbv3.Body.ZCFZB);
				this.zenmetorZcfzb.NewModified = false;
			}

			if (sbbv3.Body.LRB != null)
			{
				this.zenmetorSyb.SetSYB(sbbv3.Body.LRB);
				this.zenmetorSyb.NewModified = false;
			}
			return true;
		}

		/// <summary>
		/// 保存文件
		/// </summary>
		/// <returns></returns>
		private bool SaveZenmetor()
		{

			// Both reports are recalculated before checking, so checks see derived totals.
			zenmetorZcfzb.Calculate();
			zenmetorSyb.Calculate();

			Check(false);

			// Any error stops the save; warnings ask the user, with No as the default button.
			if (ErrorList.Count > 0)
			{
				MessageBox.Show(this, "审核结果中存在错误信息，请修改后再保存。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			else if (WarnList.Count > 0)
			{
				if (MessageBox.Show(this, "审核结果中存在提示信息，请检查并确认是否继续保存？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return false;
			}

			// Built from theZenmetorPath, so the file goes to whichever folder the last load
			// chose.
			string xmlFile = theZenmetorPath + "\\SB"+Version+"_"+NsrEnvironment.Dzbszhh + "_FB791_FB791_"+NsrEnvironment.SBNY.ToString("yyyyMM")+ ".xml";
			Kjbb zenmetor = new Kjbb();
			zenmetor.Body = new Body();

			zenmetor.Body.ZCFZB = zenmetorZcfzb.GetZCFZB();
			// A null section from either control ends the save with a warning and no file written.
			if (zenmetor.Body.ZCFZB==null)
			{
				StaticLib.WarningMsg("报表保存失败！");
				return false;
			}

			// The income statement's period is aligned to the balance sheet's before its section
			// is taken.
			zenmetorSyb.SetDateTimePickerSsq(zenmetorZcfzb.GetDateTimePickerSsq());			
			zenmetor.Body.LRB = zenmetorSyb.GetSYB();

			if (zenmetor.Body.LRB==null)
			{
				StaticLib.WarningMsg("报表保存失败！");
				return false;
			}

			GenerateHead(zenmetor);
            // Without a password the save stops before any file is written.
            string password = base.GetCAPassword();
            if (password == null)
                return false;

            zenmetor.CASign = new CASign();
            zenmetor.CASign.BDList = new CASignItem[2];
            this.ZenmetorStream = new MemoryStream();

            
            StaticLib.Serial(zenmetor, this.ZenmetorStream);
            // The first item is taken while ZenmetorStream holds the serialized filing with an empty
            // two-slot signature list, so the signature covers the data without any signature in
            // it.
            zenmetor.CASign.BDList[0] = this.zenmetorZcfzb.GetCASignItem(password);
            // ZenmetorStream is replaced by a fresh serialization that now includes BDList[0]
            // before the second item is taken.
            this.ZenmetorStream = new MemoryStream();
            StaticLib.Serial(zenmetor, this.ZenmetorStream);
            zenmetor.CASign.BDList[1] = this.zenmetorSyb.GetCASignItem(password);
            #region save

			// Overwrites any existing file with gb2312 text.
			StreamWriter sw = new StreamWriter(xmlFile, false, Encoding.GetEncoding("gb2312"));
			try
			{
				XmlSerializer mySerializer = new XmlSerializer(typeof(Bravotix.Qyd.Sbxm07.FB791.Kjbb));
                // An empty prefix and namespace keep the serializer from adding its default xsi
                // and xsd declarations to the root.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                mySerializer.Serialize(sw, zenmetor, ns);
			}
			catch ( System.Exception ee)
			{
				// On failure the partial file is closed and deleted, so no half-written filing
				// remains.
				StaticLib.WrtieErrorLog(ee.ToString());
				StaticLib.ErrMsg(ee.ToString());
				sw.Close();
				File.Delete(xmlFile);
				return false;
			}
			// The writer is closed and the reports are marked unmodified only when serialization
			// completed, so the success prompt appears only after a full write.
			sw.Close();

						// 标志改变
			zenmetorZcfzb.Modified = false;
			zenmetorSyb.Modified = false;

			// Raised only after a complete write and after both reports are marked unmodified.
			this.TriggerSaveEvent();

			StaticLib.PromptMsg("报表保存成功！");
			#endregion

			return true;
		}

        /// <summary>
        /// 生成报表头
        /// </summary>
        /// <param name="zenmetor"></param>
        private void GenerateHead(Kjbb zenmetor)
        {
            // Header code, type and name describe the whole filing rather than either report.
            zenmetor.Head = new Head();
            zenmetor.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetor.Head.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetor.Head.SBBDM = "FB791";
            zenmetor.Head.SBBLX = "1";
            zenmetor.Head.SBBMC = "运输（铁路）企业月度会计报表";
            zenmetor.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetor.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetor.Head.SE = "" + (0);
            DateTime ssqDate;
            // The period comes from the balance sheet's picker unless it is unset, in which case
            // the month before the filing month is used.
            if (zenmetorZcfzb != null && zenmetorZcfzb.GetDateTimePickerSsq() != DateTime.MinValue)
                ssqDate = zenmetorZcfzb.GetDateTimePickerSsq();
            else
                ssqDate = NsrEnvironment.SBNY.AddMonths(-1);
            // SSQS is the first day and SSQZ the last day of that month, the same rule as
            // GetSbxmAbstract.
            zenmetor.Head.SSQS = ssqDate.ToString("yyyyMM") + "01";
            zenmetor.Head.SSQZ = ssqDate.ToString("yyyyMM") + (DateTime.DaysInMonth(ssqDate.Year, ssqDate.Month)).ToString();

            zenmetor.Head.ZSXMDM = "";
            zenmetor.Head.ZSXMMC = "";

        }

		/// <summary>
		/// 显示提示信息
		/// </summary>
		/// <param name="msg"></param>
		public void ShowPrompt(string msg)
		{
			statusBarPanelPrompt.Text = msg;
		}
		#endregion

		private void panelZenmetor_Resize(object sender, EventArgs e)
		{
			SetControlCenter();
		}

		private void SetControlCenter()     //窗体自动居中调整
		{
			// Centers only the first control and only when it is not a plain Panel and fits: a
			// panel 800 wide and a control 600 wide give Left 100, while a wider control keeps its
			// Left.
			if (panelZenmetor.Controls.Count > 0) 
			{
				Control control = panelZenmetor.Controls[0];
				if (control.GetType().FullName != "System.Windows.Forms.Panel")
				{
					if (panelZenmetor.Width >= control.Width)
						control.Left = (panelZenmetor.Width - control.Width)/2;
				}
			}

		}
		/// <summary>
		/// 数据引入赋值
		/// </summary>
		/// <param name="sbbtype"></param>
		private void SetValue(string sbbtype)
		{
			// Keeps the last row text built, so the warning can show it.
			string rowvalue = "";     //默认为空
			try
			{
				if (dataList.Count > 0) 
				{
					for (int i=0;i<dataList.Count;i++) 
					{
						string[] data = new String[3];
						char[] delim={','};
						// A row "3-1,100,80" gives code "3_1"; the balance sheet receives (80,
						// 100) and the income statement (100, 80). A row with fewer than three
						// fields throws into the catch, leaving earlier rows applied and skipping
						// the Calculate below.
						data = dataList[i].ToString().Split(delim);
						rowvalue = data[0]+","+data[1]+","+data[2];
						string code = data[0].Replace("-","_");
						if (sbbtype == "ZCFZB") 
						{
							// 导入行为“行次,期末余额,年初余额”（FormCwbbImport），资产负债表页取（年初数, 期末数）
							zenmetorZcfzb.SetCellValue(code, StaticLib.ToDecimal(data[2]), StaticLib.ToDecimal(data[1]));
						}
						if (sbbtype == "SYB") 
						{
							zenmetorSyb.SetCellValue(code, StaticLib.ToDecimal(data[1]), StaticLib.ToDecimal(data[2]));
						}
	
					}
					// After all rows the target report is marked modified and recalculated, so
					// closing the form will ask to save.
					if (sbbtype == "ZCFZB") 
					{
						zenmetorZcfzb.Modified = true;
						zenmetorZcfzb.Calculate();
					}
					if (sbbtype == "SYB") 
					{
						zenmetorSyb.Modified = true;
						zenmetorSyb.Calculate();
					}
				}
			
			}
			catch (Exception ex)
			{
				StaticLib.WarningMsg("会计数据导入申报表有误！\n"+rowvalue);
				StaticLib.WrtieErrorLog("会计数据导入申报表有误！\n" + rowvalue + "\n" + ex.Message);
			}
		}

		/// <summary>
		/// 输出内容
		/// </summary>
		private  void Output()
		{
			// Prints the whole display panel, and so only the report shown, to an HTML file in a
			// temp folder under the startup path, creating that folder when needed.
			FormHtmlPrint form = new FormHtmlPrint();
			form.PrintControls = new Control[1];
			form.PrintControls[0] = panelZenmetor;
			if(!Directory.Exists(Application.StartupPath + "\\temp\\"))
			{
				Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			}

			form.FileName = Application.StartupPath + "\\temp\\cwbb.htm";
			form.ShowDialog(this);
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each toolbar button maps to one action; the preview button's own click runs
			// PrintPreview, while its drop-down menu offers preview, page setup and HTML output.
			if (e.Button.Equals(this.toolBarSave))
			{
				this.Save();
			}
			else if (e.Button.Equals(this.toolBarCheck))
			{
				this.Check(true);
			}
			else if (e.Button.Equals(this.toolBarPrint))
			{
				this.Print();
			}
			else if (e.Button.Equals(this.toolBarPreview))
			{
				this.PrintPreview();
			}
			else if (e.Button.Equals(this.toolBarImport))
			{
				this.Import();
			}
			else if (e.Button.Equals(this.toolBarClose)) 
			{
				this.Close();
			}
		
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.PageSetup();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}
    }
}
