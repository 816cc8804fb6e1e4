/*
 * Hosts a two-page accounting statement editor: a balance sheet page and an income statement page,
 * picked from a tree and shown one at a time in the right-hand panel. A derived form passes the
 * codes, names and data class to the constructor, registers its two pages through SetPages, and
 * maps the data class to and from the pages through the abstract members. LoadZenmetorData must
 * run after SetPages: it loads the saved XML for the current declaration month, or else seeds the
 * opening balances from last month's statement. Saving recalculates and checks both pages, fills
 * the Head, signs each page into CASign and writes the GB2312 XML. Import, print, preview, page
 * setup and HTML output act on the page currently selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Text;

using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm.KjbbXqyNew
{
	/// <summary>
	/// 会计报表窗体（资产负债表与损益表/利润表）：what the statement forms shaped like the 07 sibling
	/// FormKjbbYSTL (046) share: a tree of the balance sheet and the income statement, checked before
	/// it saves SB版本_电子报税帐户号_表代码_表代码_申报月份.xml, signed page by page, with the import of
	/// the statement lines (FormCwbbImport, in this part), printing and the HTML output. A derived
	/// form names its code, the income statement's code, its title and the income statement's name,
	/// holds its two pages (SetPages) and reads and writes its own data class, whose Head and CASign
	/// are alike in every part.
	/// </summary>
	public abstract class StatementHostForm : SbxmBase
	{
		/// <summary>
		/// Holds three panels: prompt text, taxpayer ID and taxpayer name; only the prompt panel is
		/// written here, through ShowPrompt.
		/// </summary>
		private StatusBar statusBar;

		/// <summary>
		/// 数据列表
		/// </summary>
		protected ArrayList dataList = new ArrayList();

		/// <summary>
		/// 资产负债表与损益表（派生窗体设置）
		/// </summary>
		private UserControlSBXMBase zcfzbPage, sybPage;
		/// <summary>
		/// The same two page objects seen through IStatementPage; SetPages assigns both views, so
		/// they always refer to the same controls.
		/// </summary>
		private IStatementPage zcfzb, syb;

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
		/// Set from LoadZenmetor's result, true only when a saved file existed for the month.
		/// </summary>
		private bool zenmetorLoaded = false;
		
		/// <summary>
		/// Cleared at the start of every Check and read after both pages have checked; any entry in
		/// ErrorList blocks saving.
		/// </summary>
		public ArrayList ErrorList = new ArrayList();
		public ArrayList WarnList = new ArrayList();

		/// <summary>
		/// A date inside the statement period, set on load either from the saved Head's SSQZ or as
		/// the last day of the month before the declaration month, and later from the balance
		/// sheet's date picker in Check.
		/// </summary>
		public DateTime SSQ;

		/// <summary>
		/// Folder used for the statement file; LoadZenmetor and GetDataFileList set it from the
		/// current folder type, and SaveZenmetor writes there, so a load must come before a save.
		/// </summary>
		private string theZenmetorPath;
		private Panel panelZenmetor;
        private Panel panelRight;
        private ImageList imageListTree;
		private Panel panel1;

		/// <summary>
		/// 上月报表对象（派生窗体以它的数据类型给出）
		/// </summary>
		protected object PreMonth = null;

		/// <summary>
		/// Set before InitializeComponent runs, because the designer code reads incomeName for the
		/// second tree node and title for the caption.
		/// </summary>
		private string zenmetorCode, incomeCode, title, incomeName;
		private Type dataType;

		/// <param name="code">表代码（资产负债表，文件名与报表头的代码）</param>
		/// <param name="incomeCode">损益表的表代码</param>
		/// <param name="title">报表名称</param>
		/// <param name="incomeName">损益表的名称（损益表、利润表）</param>
		/// <param name="dataType">报表的数据类</param>
		protected StatementHostForm(string code, string incomeCode, string title, string incomeName, Type dataType)
		{
			// Assigned before InitializeComponent, since the tree node and window caption built
			// there depend on these values.
			this.zenmetorCode = code;
			this.incomeCode = incomeCode;
			this.title = title;
			this.incomeName = incomeName;
			this.dataType = dataType;
			InitializeComponent();
		}

		/// <summary>
		/// 两张报表页：each answers IStatementPage
		/// </summary>
		protected void SetPages<TZcfzb, TSyb>(TZcfzb zcfzb, TSyb syb)
			where TZcfzb : UserControlSBXMBase, IStatementPage
			where TSyb : UserControlSBXMBase, IStatementPage
		{
			// Each page is kept twice, as a control for layout and Enabled, and as IStatementPage
			// for data calls; every later method dereferences these fields, so this must run
			// before the form loads.
			zcfzbPage = zcfzb;
			sybPage = syb;
			this.zcfzb = zcfzb;
			this.syb = syb;
			LinkPages();
			// Both pages get this form as their parent.
			zcfzbPage.ParentSbxmBase = sybPage.ParentSbxmBase = this;
		}

		/// <summary>两张报表页互相引用（所属期随之改变）</summary>
		protected abstract void LinkPages();

		/// <summary>上月报表的资产负债表作为年初数</summary>
		protected abstract void SetNcs(object preMonth);

		/// <summary>保存的报表填入两张报表页（有数据的报表页不再是新填的）</summary>
		protected abstract void ShowZenmetor(object zenmetor);

		/// <summary>
		/// 两张报表页的数据（报表头与签名由这里填写）；一张报表页没有数据时为null
		/// </summary>
		protected abstract object GetZenmetor();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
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
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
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
			this.statusBarPanelPrompt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelPrompt.Text = "(提示)";
			this.statusBarPanelPrompt.Width = 342;
			this.statusBarPanelNsrsbh.ToolTipText = "纳税人识别号";
			this.statusBarPanelNsrsbh.Width = 120;
			this.statusBarPanelNsrmc.ToolTipText = "纳税人名称";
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
			this.panelRight.Controls.Add(this.panelZenmetor);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(210, 41);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(366, 426);
			this.panelRight.TabIndex = 10;
			this.panelZenmetor.AutoScroll = true;
			this.panelZenmetor.BackColor = System.Drawing.SystemColors.Window;
			this.panelZenmetor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZenmetor.Location = new System.Drawing.Point(0, 0);
			this.panelZenmetor.Name = "panelZenmetor";
			this.panelZenmetor.Size = new System.Drawing.Size(366, 426);
			this.panelZenmetor.TabIndex = 0;
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Location = new System.Drawing.Point(208, 41);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 426);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeft.Controls.Add(this.treeViewZenmetor);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 41);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(208, 426);
			this.panelLeft.TabIndex = 1;
			this.treeViewZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewZenmetor.ImageList = this.imageListTree;
			this.treeViewZenmetor.ItemHeight = 16;
			this.treeViewZenmetor.Location = new System.Drawing.Point(0, 0);
			this.treeViewZenmetor.Name = "treeViewZenmetor";
			this.treeViewZenmetor.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					new System.Windows.Forms.TreeNode("会计报表", new System.Windows.Forms.TreeNode[] {
																																								 new System.Windows.Forms.TreeNode("资产负债表"),
																																								 new System.Windows.Forms.TreeNode(incomeName)})});
			this.treeViewZenmetor.SelectedImageIndex = 1;
			this.treeViewZenmetor.Size = new System.Drawing.Size(204, 422);
			this.treeViewZenmetor.TabIndex = 2;
			this.treeViewZenmetor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZenmetor_AfterSelect);
			this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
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
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存申报表";
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			this.toolBarPrint.ImageIndex = 3;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText = "打印当前报表";
			this.toolBarPreview.DropDownMenu = this.contextMenu;
			this.toolBarPreview.ImageIndex = 4;
			this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarPreview.Text = "预览";
			this.toolBarPreview.ToolTipText = "打印预览";
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItem1,
																						this.menuItem2,
																						this.menuItem3});
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "打印预览";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "页面设置";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "转成HTML";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			this.toolBarImport.ImageIndex = 15;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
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
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 469);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(578, 3);
			this.splitter2.TabIndex = 17;
			this.splitter2.TabStop = false;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 0;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 496);
			this.Controls.Add(this.paneBody);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.textBoxError);
			this.Controls.Add(this.statusBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = GetType().Name;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = title;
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
		/// 报表文件名：SB版本_电子报税帐户号_表代码_表代码_申报月份.xml
		/// </summary>
		private string ZenmetorFileName
		{
			// Joins the base Version, the account number, the statement code twice and the
			// declaration month; for example, version 3, account A and code C give SB3_A_C_C_ plus
			// yyyyMM and .xml.
			get { return "SB" + Version + "_" + NsrEnvironment.Dzbszhh + "_" + zenmetorCode + "_" + zenmetorCode + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
		}

		/// <summary>
		/// 取表数据源文件
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			// The to-do folder holds statements not yet sent, while any other folder type reads
			// from the sent directory.
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
				theZenmetorPath = NsrEnvironment.ToSendDirectory;
			else
				theZenmetorPath = NsrEnvironment.SentDirectory;

			string xmlFile = theZenmetorPath + "\\" + ZenmetorFileName;
			if (! File.Exists(xmlFile))
				return null;

            // The signature files are every file in the same folder matching caFileSearchPattern,
            // not only this statement's.
            string[] signFiles = Directory.GetFiles(theZenmetorPath, caFileSearchPattern);

            // The XML always comes first, followed by the signature files in the order
            // Directory.GetFiles returns; with no XML the method returns null and no signature
            // files are listed.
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
            // Always reads from the to-send directory, whatever folder is current.
            string xmlFile = NsrEnvironment.ToSendDirectory + "\\" + ZenmetorFileName;
            if (! File.Exists(xmlFile))
                return null;

            string destFile;
            // Full paths are compared so that spelling differences do not trigger a copy; when the
            // target is another folder the file is copied there, overwriting any existing copy.
            if (new DirectoryInfo(new FileInfo(xmlFile).DirectoryName).FullName != new DirectoryInfo(path).FullName)
            {
                destFile = path + "\\" + new FileInfo(xmlFile).Name;
                File.Copy(xmlFile, destFile, true);
            }
            else
                destFile = xmlFile;

            // Always exactly one row, naming the copied file by its name only.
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

			// Returns true both when the file was missing and when it was deleted; an exception
			// from File.Delete propagates to the caller.
			bool ret = false;

			string fileName = NsrEnvironment.ToSendDirectory + "\\" + ZenmetorFileName;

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

			// Pages are linked again here, in case the derived form changes them after SetPages.
			LinkPages();
			if (BackGroundImage != null)
				panelZenmetor.BackgroundImage = BackGroundImage;

			zcfzb.imgGroundColor = panelZenmetor.BackgroundImage;
			zcfzb.colorGround = BackGroundColor;
			syb.imgGroundColor = panelZenmetor.BackgroundImage;
			syb.colorGround = BackGroundColor;
			// A transparent base colour is replaced by white on both pages, while the background
			// image is still passed on.
			if (BackGroundColor == Color.Transparent)
			{
				zcfzb.colorGround = Color.White;
				syb.colorGround = Color.White;
			}


			zcfzbPage.NsrEnvironment = NsrEnvironment;
			zcfzbPage.NsrBasicInfor  = NsrBasicInfor;

			sybPage.NsrEnvironment = NsrEnvironment;
			sybPage.NsrBasicInfor = NsrBasicInfor;

			// Both pages start enabled, new and editable; LoadZenmetor then marks them as browsed
			// when the sent folder is open.
			sybPage.Enabled = true;
			syb.NewModified = true;
			syb.Browsed = false;

			zcfzbPage.Enabled = true;
			zcfzb.NewModified = true;
			zcfzb.Browsed = false;

			this.toolBarSave.Enabled = true;
			this.toolBarImport.Enabled = true;

			zenmetorLoaded = LoadZenmetor();

			// With no saved statement, SSQ becomes the last day of the previous month; for
			// example, a March declaration month minus its day number lands on the last day of
			// February, and last month's balance sheet seeds the opening balances.
			if (this.ZenmetorData == null)
			{
				SSQ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
				LoadSyZenmetor();
			}
			else
				SSQ = DateTime.ParseExact(SSQZOf(this.ZenmetorData), "yyyyMMdd",null);

		}
		
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

            zcfzbPage.LoadZenmetorControl();
            sybPage.LoadZenmetorControl();
            // Checking is offered only for statements still to be sent.
            toolBarCheck.Enabled = (NsrEnvironment.CurFolder == FolderType.TODO_TYPE);
			textBoxError.Text = string.Empty;
			// The error box is collapsed to zero height until Check shows results.
			textBoxError.Height = 0;

			zcfzb.SetDateTimePickerSsq(SSQ);
			syb.SetDateTimePickerSsq(SSQ);
		}

		private void LoadSyZenmetor()
		{

            // A January period has no previous month in the same year, so its opening balances are
            // not taken from any earlier statement.
            if (SSQ.Month == 1) return;

		    DateTime syDate = SSQ.AddMonths(-1);

			// FindPreMonth keeps PreMonth only when it matches, so SetNcs runs only with a
			// statement of the right type and month.
			FindPreMonth(syDate);
			if (PreMonth != null)
				SetNcs(PreMonth);
		}

		/// <summary>
		/// 上月报表：the one saved for the month before SSQ, kept only when its period ends in syDate's month
		/// </summary>
		private void FindPreMonth(DateTime syDate)
		{
			// The lookup key is SSQ's own year and month; the result is then filtered by type and
			// by the month of its SSQZ.
			PreMonth = this.GetPreMonthZenmetor(SSQ.ToString("yyyyMM"), dataType);
			if (PreMonth != null && PreMonth.GetType() != dataType)
				PreMonth = null;
			if (PreMonth != null)
			{
				// For example, with SSQ in March, syDate falls in February, so a statement whose
				// SSQZ begins with February's yyyyMM is kept and any other is dropped.
				if (! SSQZOf(PreMonth).StartsWith(syDate.ToString("yyyyMM")))
					PreMonth = null;
			}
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
			// Lists the two statement codes plus the signature entry, matched one by one by the
			// names in Sbbmc.
			sbxmAbstract.Sbbdm  = zenmetorCode + "," + incomeCode + ",CASign";
			sbxmAbstract.Sbblx  = "1";
			sbxmAbstract.Sbbmc  = title + "(资产负债表)," + title + "(" + incomeName + "),CA签名串";
			sbxmAbstract.SBNY  = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ  = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmAbstract.SE		= "" + (0);
			sbxmAbstract.SSQS   = SSQ.ToString("yyyyMM") + "01";
			// The period end is the last day of SSQ's month; a February in a leap year gives
			// yyyy0229.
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
			// Nodes are matched by their text, so the tree labels and incomeName have to match
			// these comparisons exactly.
			if (e.Node.Text == "资产负债表")
			{
				// The panel holds only one page at a time: the previous one is removed before the
				// chosen one is added.
				panelZenmetor.Controls.Clear();
				panelZenmetor.Controls.Add(zcfzbPage);
				zcfzb.SetFirstControlFocus();
				panelZenmetor.Controls[0].Left = 10;
			}
			else if (e.Node.Text == incomeName)
			{
				panelZenmetor.Controls.Clear();
				panelZenmetor.Controls.Add(sybPage);
				syb.SetFirstControlFocus();
				if (sybPage.Left < 0)
					sybPage.Left = 10;
				sybPage.Top = panelZenmetor.Top + 30;
			}
			// Selecting the root node leaves the previous page in place; whatever is shown is
			// moved to the top and centred.
			if (panelZenmetor.Controls.Count >= 1)
			{
				panelZenmetor.Controls[0].Top = 20;
				SetControlCenter();
			}

			SetButton();
		}

		/// <summary>
		/// 审核
		/// </summary>
		/// <param name="show"></param>
		private void Check(bool show)
		{

			ErrorList.Clear();
			WarnList.Clear();

			// The period is taken from the balance sheet's date picker, so the income statement's
			// picker is not used here.
			SSQ = zcfzb.GetDateTimePickerSsq();
			DateTime syDate = SSQ.AddMonths(-1);

			// PreMonth is refreshed before the page checks run, so they see last month's statement
			// for the period now selected.
			FindPreMonth(syDate);

			zcfzb.Check();
			syb.Check();



			// With no messages the box shows a pass line at 24 pixels high; otherwise it lists
			// every error and then every warning at 64 pixels high.
			if (ErrorList.Count == 0 && WarnList.Count == 0)
			{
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
			// In the sent folder only saving and importing are disabled; the pages' Enabled state
			// is left as LoadZenmetor set it.
			if (NsrEnvironment.CurFolder == FolderType.SENT_TYPE)
			{
				this.toolBarSave.Enabled = false;
				this.toolBarImport.Enabled = false;
			}
			else
			{
				this.toolBarSave.Enabled = true;
				this.toolBarImport.Enabled = true;
				sybPage.Enabled = true;
				zcfzbPage.Enabled = true;
			}

		}

		/// <summary>
		/// 判断是否可以关闭窗体
		/// </summary>
		/// <returns></returns>
		private bool IsCloseReady()
		{
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
			{
				// Asks only when a page is marked modified in the to-do folder: Yes saves and
				// cancels the close if saving fails, No closes without saving, and Cancel keeps
				// the form open.
				if (zcfzb.Modified || syb.Modified)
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
			panelZenmetor.BackColor = SbxmBase.ZenmetorBackColor;
			panelZenmetor.Controls.Clear();

			this.treeViewZenmetor.ExpandAll();

			SetControlCenter();

			// Selecting the balance sheet node raises AfterSelect; the page is then added again
			// explicitly so it is shown even if that event did not fire.
			treeViewZenmetor.SelectedNode = treeViewZenmetor.Nodes[0].Nodes[0];
			treeViewZenmetor.Nodes[0].FirstNode.Checked = true;
			panelZenmetor.Controls.Clear();
			panelZenmetor.Controls.Add(zcfzbPage);
			zcfzb.SetFirstControlFocus();
			panelZenmetor.Controls[0].Left = 10;

			SetButton();
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void Save()
		{
			// Nothing is saved, checked or signed when neither page is marked modified.
			if (syb.Modified || zcfzb.Modified)
				SaveZenmetor();
		}


		/// <summary>
		/// 数据引入
		/// </summary>
		private void Import()
		{
            // Import targets whichever statement is selected; with the root node selected nothing
            // happens.
            string sbbname = treeViewZenmetor.SelectedNode.Text;
			if (sbbname == "资产负债表")
				Import("ZCFZB");
			else if (sbbname == incomeName)
				Import("SYB");
		}

		private void Import(string sbbtype)
		{
			FormCwbbImport form = new FormCwbbImport(sbbtype);
			form.ShowDialog();
			// The list is replaced with the dialog's data however the dialog was closed, then
			// applied to the chosen page.
			dataList = form.arrData;
			SetValue(sbbtype);
		}

		#region 打印部分
		/// <summary>
		/// 打印预览
		/// </summary>
		private void PrintPreview()
		{
			// Only the page currently in the panel is printed; the method is found by name through
			// reflection, invoked with no arguments, and skipped when the control has none.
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
			// ZenmetorData is cleared first, so it stays null whenever no file is read.
			this.ZenmetorData = null;
			if (NsrEnvironment.CurFolder == FolderType.TODO_TYPE)
			{
				theZenmetorPath = NsrEnvironment.ToSendDirectory;
				sybPage.Enabled = true;
				zcfzbPage.Enabled = true;

				syb.Browsed = false;
				zcfzb.Browsed = false;

				// The to-do folder leaves both pages editable, while the sent folder below marks
				// them as browsed and disables save and import.
				zcfzb.LoadComplete1();
				syb.LoadComplete1();
				
			}
			else
			{
				theZenmetorPath = NsrEnvironment.SentDirectory;

				syb.Browsed = true;
				zcfzb.Browsed = true;

				zcfzb.LoadComplete();
				syb.LoadComplete();

				this.toolBarSave.Enabled = false;
				this.toolBarImport.Enabled = false;
			}


			// A missing file clears the data on the form and both pages and reports false, so the
			// caller falls back to last month's opening balances.
			string xmlFile = Path.Combine(theZenmetorPath , ZenmetorFileName);
			if (! File.Exists(xmlFile))
			{
				this.zcfzbPage.ZenmetorData = sybPage.ZenmetorData = this.ZenmetorData = null;
				return false;
			}

			// If deserialization throws, the error is logged and shown, ZenmetorData stays null,
			// and this empty instance is still passed to ShowZenmetor with true returned.
			object sbbv3 = Activator.CreateInstance(dataType);
			try
			{
				// The file is read in GB2312, the same encoding SaveZenmetor writes.
				StreamReader sr = new StreamReader(xmlFile, Encoding.GetEncoding("gb2312"));
				try
				{
					XmlSerializer mySerializer = new XmlSerializer(dataType);
					sbbv3 = mySerializer.Deserialize(sr);
					this.zcfzbPage.ZenmetorData = sybPage.ZenmetorData = this.ZenmetorData = sbbv3;
				}
				catch ( System.Exception ee)
				{
					StaticLib.WrtieErrorLog(ee.ToString());
					StaticLib.ErrMsg(ee.ToString());
				}
				sr.Close();
			}
			catch
			{
				return false;
			}

			ShowZenmetor(sbbv3);
			return true;
		}

		/// <summary>
		/// 保存文件
		/// </summary>
		/// <returns></returns>
		protected bool SaveZenmetor()
		{

			// Totals are recalculated before checking, so the check and the saved file both see
			// the derived values.
			zcfzb.Calculate();
			syb.Calculate();

			Check(false);

			// Errors always block the save; warnings block it unless the user answers Yes, and the
			// default button is No.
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

			string xmlFile = theZenmetorPath + "\\" + ZenmetorFileName;
			object zenmetor = GetZenmetor();
			if (zenmetor==null)
			{
				StaticLib.WarningMsg("报表保存失败！");
				return false;
			}

			// The Head is filled just before signing, so the signed data carries the current
			// taxpayer and period.
			GenerateHead(zenmetor);
            // A null password means no signing is done, and nothing is saved.
            string password = base.GetCAPassword();
            if (password == null)
                return false;

            // CASign is attached with two empty slots before the first serialization, so the
            // statement's shape is the same when each page signs.
            CASign caSign = new CASign();
            caSign.BDList = new CASignItem[2];
            DataElements.Set(zenmetor, "CASign", caSign);
            this.ZenmetorStream = new MemoryStream();

            
            StaticLib.Serial(zenmetor, this.ZenmetorStream);
            caSign.BDList[0] = this.zcfzbPage.GetCASignItem(password);
            // The statement is serialized again after the first item is stored, so ZenmetorStream
            // holds BDList[0] when the income statement page's item is taken.
            this.ZenmetorStream = new MemoryStream();
            StaticLib.Serial(zenmetor, this.ZenmetorStream);
            caSign.BDList[1] = this.sybPage.GetCASignItem(password);
            #region save

			StreamWriter sw = new StreamWriter(xmlFile, false, Encoding.GetEncoding("gb2312"));
			try
			{
				XmlSerializer mySerializer = new XmlSerializer(dataType);
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // An empty prefix and namespace keep xmlns declarations off the root element.
                ns.Add("", "");
                mySerializer.Serialize(sw, zenmetor, ns);
			}
			catch ( System.Exception ee)
			{
				StaticLib.WrtieErrorLog(ee.ToString());
				StaticLib.ErrMsg(ee.ToString());
				sw.Close();
				// On a write failure the partly written file is closed and deleted, so no broken
				// file is left behind for the month.
				File.Delete(xmlFile);
				return false;
			}
			sw.Close();

			// Modified is cleared only after a successful write, so a failed save keeps the close
			// prompt active.
			zcfzb.Modified = false;
			syb.Modified = false;

			this.TriggerSaveEvent();

			StaticLib.PromptMsg("报表保存成功！");
			#endregion

			return true;
		}

        /// <summary>
        /// 生成报表头：the statements' data classes differ per part, but their Head carries the same
        /// text elements, NSRSBH to SE
        /// </summary>
        /// <param name="zenmetor"></param>
        private void GenerateHead(object zenmetor)
        {
            object head = DataElements.New(zenmetor, "Head");
            SetHead(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
            SetHead(head, "NSRMC", NsrBasicInfor.Nsrmc);
            SetHead(head, "SBBDM", zenmetorCode);
            SetHead(head, "SBBLX", "1");
            SetHead(head, "SBBMC", title);
            SetHead(head, "SBNY", NsrEnvironment.SBNY.ToString("yyyyMM"));
            SetHead(head, "SBRQ", NsrEnvironment.CurDate.ToString("yyyyMMdd"));
            SetHead(head, "SE", "" + (0));
            DateTime ssqDate;
            // The period comes from the balance sheet's date picker unless it gives
            // DateTime.MinValue, in which case the month before the declaration month is used.
            if (zcfzb != null && zcfzb.GetDateTimePickerSsq() != DateTime.MinValue)
                ssqDate = zcfzb.GetDateTimePickerSsq();
            else
                ssqDate = NsrEnvironment.SBNY.AddMonths(-1);
            SetHead(head, "SSQS", ssqDate.ToString("yyyyMM") + "01");
            // The period always runs from the first to the last day of one month; for example,
            // April gives yyyy0401 to yyyy0430.
            SetHead(head, "SSQZ", ssqDate.ToString("yyyyMM") + (DateTime.DaysInMonth(ssqDate.Year, ssqDate.Month)).ToString());

            SetHead(head, "ZSXMDM", "");
            SetHead(head, "ZSXMMC", "");

        }

        private static void SetHead(object head, string element, string value)
        {
            DataElements.Set(head, element, value);
        }

        /// <summary>
        /// 报表数据的所属期止（报表头的 SSQZ）
        /// </summary>
        private string SSQZOf(object zenmetor)
        {
            // Reads Head and then its SSQZ text; LoadZenmetorData expects the value in yyyyMMdd
            // form.
            return (string)DataElements.Get(DataElements.Get(zenmetor, "Head"), "SSQZ");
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
			if (panelZenmetor.Controls.Count > 0) 
			{
				Control control = panelZenmetor.Controls[0];
				// Plain Panel controls are skipped, and a page wider than the panel keeps its
				// Left; for example, a panel 800 wide and a page 600 wide give Left 100.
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
		protected void SetValue(string sbbtype)
		{
			string rowvalue = "";     //默认为空
			try
			{
				if (dataList.Count > 0) 
				{
					for (int i=0;i<dataList.Count;i++) 
					{
						string[] data = new String[3];
						char[] delim={','};
						// Each row must split into at least three fields: line code, first amount
						// and second amount; fewer fields throw and end the whole import.
						data = dataList[i].ToString().Split(delim);
						rowvalue = data[0]+","+data[1]+","+data[2];
						// Hyphens in a line code become underscores, so 1-2 is passed to the page
						// as 1_2.
						string code = data[0].Replace("-","_");
						if (sbbtype == "ZCFZB") 
						{
							// 导入行为“行次,期末余额,年初余额”（FormCwbbImport），资产负债表页取（年初数, 期末数）
							zcfzb.SetCellValue(code, StaticLib.ToDecimal(data[2]), StaticLib.ToDecimal(data[1]));
						}
						if (sbbtype == "SYB") 
						{
							// The income statement takes the amounts in the order they appear in
							// the row, unlike the balance sheet above.
							syb.SetCellValue(code, StaticLib.ToDecimal(data[1]), StaticLib.ToDecimal(data[2]));
						}
	
					}
					// Modified and Calculate apply only after all rows are written; rows written
					// before a failing row stay on the page.
					if (sbbtype == "ZCFZB") 
					{
						zcfzb.Modified = true;
						zcfzb.Calculate();
					}
					if (sbbtype == "SYB") 
					{
						syb.Modified = true;
						syb.Calculate();
					}
				}
			
			}
			catch (Exception ex)
			{
				// rowvalue names the last row that was fully split, which is the failing row
				// unless that row failed while splitting.
				StaticLib.WarningMsg("会计数据导入申报表有误！\n"+rowvalue);
				StaticLib.WrtieErrorLog("会计数据导入申报表有误！\n" + rowvalue + "\n" + ex.Message);
			}
		}

		/// <summary>
		/// 输出内容
		/// </summary>
		private  void Output()
		{
			FormHtmlPrint form = new FormHtmlPrint();
			form.PrintControls = new Control[1];
			// The whole display panel is output, so the file holds only the page currently shown.
			form.PrintControls[0] = panelZenmetor;
			if(!Directory.Exists(Application.StartupPath + "\\temp\\"))
			{
				Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			}

			// The same fixed file under the program's temp folder is reused on every export.
			form.FileName = Application.StartupPath + "\\temp\\cwbb.htm";
			form.ShowDialog(this);
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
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

