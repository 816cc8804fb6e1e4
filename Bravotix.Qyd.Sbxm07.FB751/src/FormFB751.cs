/*
 * Shows the four report sheets of one filing as tabs and moves a single serialized FB751 object
 * between disk and those sheets. LoadZenmetorData reads the XML file named by SBFileName from the
 * to-send or sent folder, works out the reporting period, and gives every sheet the same data,
 * period and environment before each sheet loads itself. Save builds a new FB751, lets each sheet
 * write its part in tab order, can add CA signature items, and overwrites the file in the to-send
 * folder. Print, preview, page setup and HTML export act only on the sheet in the selected tab.
 * Each sheet is reached through its tab page as Controls[0].Controls[0], a panel and then the
 * sheet, the nesting that AddTabPage builds.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraPrinting;
using Crownwood.Magic.Controls;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.FB751;
using Bravotix.Qyd.AppForms;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.FB751
{
	public class FormFB751 : SbxmBase
	{
		#region 变量定义

		#region 选项卡和内容区域变量定义

		/// <summary>
		/// 选项卡控件
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;

		/// <summary>
		/// 选项卡
		/// </summary>
		private UserControlZCFZB userControlZCFZB;
		private UserControlXJLLB userControlXJLLB;
		private UserControlLRB userControlLRB;

		#endregion
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPreView;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConver2HTML;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		/// <summary>
		/// Hidden by InitializeComponent and given no branch in toolBar_ButtonClick.
		/// </summary>
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private UserControlSYZQYBDB userControlSYZQYBDB;
		
		/// <summary>
		/// Start of the reporting period. LoadZenmetorData sets it, any sheet's SSQChanged replaces
		/// it, and Save uses only this field to build both SSQS and SSQZ.
		/// </summary>
		private DateTime ssqs;
		/// <summary>
		/// End of the reporting period. Only LoadZenmetorData sets it, and it is passed to the
		/// sheets there.
		/// </summary>
		private DateTime ssqz;

		private System.ComponentModel.Container components = null;

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormFB751()
		{
			// 这个调用是 Windows Form Designer 所必需的。
			InitializeComponent();
			// The tab control is built here rather than in InitializeComponent, so it must exist
			// before the AddTabPage calls below. It fills panelContent under the toolbar.
			this.tabControl1 = new TabControl();
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 41);
			this.tabControl1.CausesValidation = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(706, 446);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.PositionTop = true;
			this.tabControl1.ShowArrows = true;
			this.tabControl1.ShrinkPagesToFit = false;
			this.panelContent.Controls.Add(this.tabControl1);

			// The order set here is the order of every loop over TabPages, and so the order of
			// LoadZenmetorData, of Save and of the index of each CA signature item.
			userControlZCFZB = new UserControlZCFZB();
			AddTabPage(userControlZCFZB);

			userControlLRB = new UserControlLRB();
			AddTabPage(userControlLRB);

			userControlXJLLB = new UserControlXJLLB();
			AddTabPage(userControlXJLLB);

			userControlSYZQYBDB = new UserControlSYZQYBDB();
			AddTabPage(userControlSYZQYBDB);

			// All four sheets share one handler, which tells them apart by type.
			userControlZCFZB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);
			userControlLRB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);
			userControlXJLLB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);
			userControlSYZQYBDB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);
		}
		
		#endregion 构造函数

		#region 清理已使用的资源
		/// <summary>
		/// 清理已使用资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Builds the toolbar and the preview drop-down menu. The delete button and its separator
		/// are created but hidden, and every toolbar click goes to toolBar_ButtonClick.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB751));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPreView = new System.Windows.Forms.MenuItem();
            this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
            this.menuItemConver2HTML = new System.Windows.Forms.MenuItem();
            this.panelContent = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemPreView,
            this.menuItemPageSetup,
            this.menuItemConver2HTML});
            // 
            // menuItemPreView
            // 
            this.menuItemPreView.Index = 0;
            this.menuItemPreView.Text = "打印预览";
            this.menuItemPreView.Click += new System.EventHandler(this.menuItemPreView_Click);
            // 
            // menuItemPageSetup
            // 
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
            // 
            // menuItemConver2HTML
            // 
            this.menuItemConver2HTML.Index = 2;
            this.menuItemConver2HTML.Text = "转成HTML";
            this.menuItemConver2HTML.Click += new System.EventHandler(this.menuItemConver2HTML_Click);
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 41);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(880, 456);
            this.panelContent.TabIndex = 18;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSave,
            this.toolBarPrint,
            this.toolBarPreview,
            this.toolBarButtonDelete,
            this.toolBarSeparator2,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(880, 41);
            this.toolBar.TabIndex = 19;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarSave
            // 
            this.toolBarSave.ImageIndex = 1;
            this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存申报表";
            // 
            // toolBarPrint
            // 
            this.toolBarPrint.ImageIndex = 3;
            this.toolBarPrint.Text = "打印";
            this.toolBarPrint.ToolTipText = "打印当前申报表";
            // 
            // toolBarPreview
            // 
            this.toolBarPreview.DropDownMenu = this.contextMenu;
            this.toolBarPreview.ImageIndex = 4;
            this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarPreview.Text = "预览";
            this.toolBarPreview.ToolTipText = "打印预览";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            this.toolBarButtonDelete.Visible = false;
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
            // 
            // toolBarHelp
            // 
            this.toolBarHelp.ImageIndex = 0;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助";
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // FormFB751
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(880, 497);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFB751";
            this.Text = "典当业会计报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion Component Designer generated code

		/// <summary>
		/// Wraps a sheet as tab page, then scrolling panel, then sheet, the nesting that every
		/// Controls[0].Controls[0] lookup in this form relies on. The page and panel names come
		/// from the sheet's class name and the tab title from its Title.
		/// </summary>
		private void AddTabPage(UserControlSBXMBase userControl)
		{
			string className = userControl.GetType().Name;
			TabPage tabPage = new TabPage();
			tabPage.AutoScroll = true;
			tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			tabPage.Name = "tabPage" + className;
			tabPage.Size = new System.Drawing.Size(698, 418);
			tabPage.Title = userControl.Title;
			tabPage.CausesValidation = true;
			// Recenters the sheet each time the page is resized.
			tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);

			Panel panel = new Panel();
			panel.AutoScroll = true;
			panel.CausesValidation = true;
			panel.BorderStyle = BorderStyle.Fixed3D;
			panel.Dock = DockStyle.Fill;
			panel.Name = "panel" + className;

			// Load centers the sheet the first time it loads. ZenmetorChanged clears the CA state
			// on all sheets.
			userControl.Load += new EventHandler(userControl_Load);
			userControl.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);

			tabPage.Controls.Add(panel);
			panel.Controls.Add(userControl);
			tabControl1.TabPages.Add(tabPage);
		}

		/// <summary>
		/// Centers the sheet when it is smaller than the tab page and otherwise pins it near the
		/// top-left corner. Example: a page 700 wide and a sheet 500 wide give Left = (700 - 500) /
		/// 2 = 100, while a sheet 900 wide gets Left = 8. Height works the same way, with a
		/// fallback Top of 4.
		/// </summary>
		private void tabPage_SizeChanged(object sender, System.EventArgs e)
		{
			Control tabPage = sender as Control;

			// sender is the tab page. Its first child is the panel, and the panel's first child is
			// the sheet.
			Control control = tabPage.Controls[0].Controls[0];
			
			if (control.Width < tabPage.Width)
				control.Left = (tabPage.Width - control.Width) / 2;
			else
				control.Left = 8;

			if (control.Height < tabPage.Height)
				control.Top = (tabPage.Height - control.Height) / 2;
			else
				control.Top = 4;

			tabPage.Refresh();
		}

		/// <summary>
		/// The sheet's parent is the panel and the panel's parent is the tab page, so this runs the
		/// same centering once the sheet has loaded.
		/// </summary>
		private void userControl_Load(object sender, System.EventArgs e)
		{
			tabPage_SizeChanged((sender as Control).Parent.Parent, e);
		}
		#region ToolBar事件处理

		/// <summary>
		/// Dispatches by comparing the clicked button with each field. Only close, save, print and
		/// preview have a branch.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{			
			if (e.Button.Equals(this.toolBarClose))
			{
				this.Close();
			}
			else if (e.Button.Equals(this.toolBarSave))
			{
				this.Save();
			}
			else if (e.Button.Equals(this.toolBarPrint))
			{
				this.Print();
			}
			else if (e.Button.Equals(this.toolBarPreview))
			{
				this.PrintPreview();
			}
		}

		/// <summary>
		/// The sheet in the selected tab, reached through that tab's panel. Print, PrintPreview,
		/// page setup and HTML export all act on it, and the cast gives null if that child is not a
		/// sheet.
		/// </summary>
		private UserControlSBXMBase currentControl
		{
			get
			{
				// Throws if no tab is selected. LoadZenmetorControl always selects tab 0.
				return tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
			}
		}

		#endregion

		#region 整表参数处理

		/// <summary>
		/// 获取一个申报表摘要
		/// </summary>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sbxmAbstract = new SbxmAbstract(); 
			sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
			sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
			sbxmAbstract.Sbblx = "0";
			// The filing month and filing date come from the environment, not from the saved head.
			sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// ZenmetorData must already be loaded as an FB751. If it is null, this line throws.
			sbxmAbstract.SE = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).Head.SE;
			// The period Save wrote into the head (a picked period leaves ssqz as it was).
			sbxmAbstract.SSQS = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).Head.SSQS;
			sbxmAbstract.SSQZ = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).Head.SSQZ;
			// The codes and the names are comma-separated lists matched by position. A CA entry is
			// added to the end of both when signing is on.
			sbxmAbstract.Sbbdm = "FB751,FB752,FB753,FB754";
			sbxmAbstract.Sbbmc = "典当业会计报表(资产负债表),典当业会计报表(利润表),典当业会计报表(现金流量表),典当业会计报表(所有者权益变动表)";
			sbxmAbstract.ZSXMDM = string.Empty;
			sbxmAbstract.ZSXMMC = string.Empty;
			if (NsrEnvironment.SaveCASign)
			{
				sbxmAbstract.Sbbdm += ",CASign";
				sbxmAbstract.Sbbmc += ",CA签名";
			}

			sbxmAbstract.DZSE = "";

			return sbxmAbstract;
		}

		/// <summary>
		/// 加载UserControl
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Sets the loaded flag and selects the first tab, which currentControl relies on. It
			// then gives each panel and sheet the form's background and lets each sheet build its
			// own controls.
			ZenmetorControlLoaded = true;
			tabControl1.SelectedTab = (TabPage)tabControl1.TabPages[0];

			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				tabPage.Controls[0].BackgroundImage = this.BackGroundImage;
				tabPage.Controls[0].BackColor = this.BackGroundColor;

				tabPage.Controls[0].Controls[0].BackgroundImage = this.BackGroundImage;
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).LoadZenmetorControl();
			}
		}

		/// <summary>
		/// 加载申报表数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Cleared before reloading, so the form is not treated as loaded while ZenmetorData is null
			// or half assigned.
			ZenmetorControlLoaded = false;

			ZenmetorData = null;
			
			// The file is read from whichever folder CurFolder names: the to-send folder or the
			// sent folder.
			string sbPath = 
				NsrEnvironment.CurFolder == FolderType.ToSendFolder
				? Path.Combine(NsrEnvironment.ToSendDirectory, this.SBFileName)
				: Path.Combine(NsrEnvironment.SentDirectory,this.SBFileName);
			// A missing file leaves ZenmetorData null, which selects the default period below.
			if (File.Exists(sbPath))
				this.ZenmetorData = StaticLib.DeSerialize(sbPath, typeof(Bravotix.Qyd.Data.Zenmetor07.FB751.FB751));


			if (ZenmetorData == null)
			{
				// The default period is the whole month before SBNY. If SBNY falls on day 15,
				// AddDays(-15 + 1) moves to day 1 of that month and AddMonths(-1) moves to day 1
				// of the month before.
				ssqs = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day+1).AddMonths(-1);
				// From day 15, AddDays(-15) lands on the last day of the previous month, whatever
				// its length.
				ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
			}
			else
			{
				// The saved head holds yyyyMMdd strings, and ParseExact throws if a stored value
				// has any other form.
				ssqs = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).Head.SSQS, "yyyyMMdd", null);
				ssqz = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).Head.SSQZ, "yyyyMMdd", null);
			}

 			// Every sheet gets the same ZenmetorData and period. It must be set before each sheet's own
 			// LoadZenmetorData runs.
 			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).ZenmetorData = this.ZenmetorData;
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).SSQS = this.ssqs;
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).SSQZ = this.ssqz;
				
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).NsrBasicInfor = NsrBasicInfor;
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).NsrEnvironment = NsrEnvironment;

				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).LoadZenmetorData();
			}
		}

		/// <summary>
		/// 申报表文件名
		/// </summary>
		public string SBFileName
		{
			get
			{
				// Built from Version, the taxpayer number, SBXMDM twice and the filing month, so
				// each filing month has its own file. Save, LoadZenmetorData, GetDataFileList and
				// GenerateSBKZRows all find the data file by this name.
				return "SB" + Version + "_" + this.NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM
							+ "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM")
							+ ".xml";
			}
		}

		/// <summary>
		/// 生成申报包的数据文件列表
		/// </summary>
		public override string[] GetDataFileList()
		{
			// The same folder choice as LoadZenmetorData.
			string dummyFolder = NsrEnvironment.CurFolder == FolderType.ToSendFolder
				? NsrEnvironment.ToSendDirectory
				: NsrEnvironment.SentDirectory;
			string[] dataFiles = Directory.GetFiles(dummyFolder, caFileSearchPattern);

			// One extra slot holds the data file, always last, whether or not it exists on disk.
			string[] filesList = new string[dataFiles.Length+1];
			Array.Copy(dataFiles, filesList, dataFiles.Length);
			filesList[filesList.Length-1] = Path.Combine(dummyFolder, SBFileName);

			return filesList;
		}

		/// <summary>
		/// 删除申报包文件
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			// Deletes every file GetDataFileList returns, in the folder CurFolder selects.
			// File.Delete does not throw for a path that does not exist, and the method returns
			// true whenever nothing throws.
			string[] dataFiles = GetDataFileList();

			foreach (string path in dataFiles)
			{
				File.Delete(path);
			}
 
			return true;
		}

		/// <summary>
		/// 生成申报包的数据控制行
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies the saved data file from the to-send folder into path and overwrites any file
			// of the same name. The copy throws if the file was never saved.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName), Path.Combine(path, SBFileName), true);

			// A single control row describes the whole filing under the project's code and name.
			SBKZRow row = new SBKZRow();
			row.FILENAME = SBFileName;
			row.SBBDM = this.NsrEnvironment.SBXMDM;
			row.SBBMC = this.NsrEnvironment.SBXMMC;

			return new SBKZRow[] {row};
		}


		/// <summary>
		/// Builds a fresh filing from the four sheets. Each sheet writes its own part into zenmetor in
		/// tab order. The reporting period is taken only from ssqs.
		/// </summary>
		private void Save()
		{
			// A new FB751 is used rather than the loaded ZenmetorData, and its body is filled only
			// by the sheets' Save calls.
			Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = new Bravotix.Qyd.Data.Zenmetor07.FB751.FB751();
			zenmetor.Body = new Body();
			zenmetor.Head = new ZenmetorHead();
			zenmetor.Head.NSRMC = this.NsrBasicInfor.Nsrmc;
			zenmetor.Head.NSRSBH = this.NsrBasicInfor.Nsrsbh;
			zenmetor.Head.SBBDM = this.NsrEnvironment.SBXMDM;
			zenmetor.Head.SBBLX = "0";
			zenmetor.Head.SBBMC = this.NsrEnvironment.SBXMMC;
			zenmetor.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// SE is written as 0. GetSbxmAbstract reads it back from this head.
			zenmetor.Head.SE = "0";
			// The start is always day 01 of the month of ssqs.
			zenmetor.Head.SSQS = ssqs.ToString("yyyyMM")+"01";
			// The end is the last day of that same month: for a 30-day month DaysInMonth gives 30,
			// so the string ends in 30. The day count is never below 28, so it always has two
			// digits.
			zenmetor.Head.SSQZ = ssqs.ToString("yyyyMM")+DateTime.DaysInMonth(ssqs.Year,ssqs.Month).ToString();
			zenmetor.Head.ZSXMDM = "";
			zenmetor.Head.ZSXMMC = "";
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetor);
			}

			if (NsrEnvironment.SaveCASign)
			{
				string caPassword = GetCAPassword();
				// Without a password the method returns before the file is written, so nothing is
				// saved and no message appears.
				if (caPassword == null) return ;

				zenmetor.CASign = new CASign();
				// One signature item per tab, in tab order. Slots after i are still null when copy
				// i is serialized.
				zenmetor.CASign.BDList = new CASignItem[tabControl1.TabPages.Count];
				for (int i = 0; i < tabControl1.TabPages.Count; ++i)
				{
					// Before each sheet's item is taken, zenmetor is serialized again into a new
					// ZenmetorStream. That copy already holds the items added for the sheets before it.
					ZenmetorStream = new MemoryStream();
					StaticLib.Serial(zenmetor, ZenmetorStream);
					zenmetor.CASign.BDList[i] = (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(caPassword);
				}
			}

			// Overwrites the file that LoadZenmetorData reads back. It is always written into the
			// to-send directory.
			StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, this.SBFileName));
			// 保存事件中发件箱的摘要（GetSbxmAbstract）读取 ZenmetorData
			ZenmetorData = zenmetor;
			
			TriggerSaveEvent();
			MessageBox.Show(this, "保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Print && Save

		/// <summary>
		/// Prints the selected sheet through DevExpress. Saved page settings for the sheet's
		/// PageSetupKey under the account directory are applied first, and only when none exist
		/// does the width test choose the orientation.
		/// </summary>
		private void Print()
		{
            DevExpress.XtraPrinting.PrintingSystem printSystem = new PrintingSystem();

            string formName = NsrEnvironment.AccountDirectory;

            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.currentControl.PageSetupKey, formName);
            pageSetup.ZenmetorPageSetup(ref printSystem);

			// A sheet wider than the primary screen's working area gets landscape with left and
			// right margins of 1, and a narrower sheet gets portrait. A sheet of exactly equal
			// width keeps what the page settings already held.
			if (!pageSetup.ExistConfig)
				if (currentControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
				{
					printSystem.PageSettings.LeftMargin = printSystem.PageSettings.RightMargin = 1;
					printSystem.PageSettings.Landscape = true;
				}
			if (!pageSetup.ExistConfig)
				if (currentControl.Width < Screen.PrimaryScreen.WorkingArea.Width)
					printSystem.PageSettings.Landscape = false;

			ContainerPrintLink printLink = new ContainerPrintLink(printSystem);
			// The draw area is the sheet's size plus 4 pixels of width, and the sheet is drawn
			// from its top-left corner.
			printLink.DrawAreaSize = new Size(currentControl.Width + 4, currentControl.Height);

			printLink.Container = this.currentControl;
			printLink.ContainerTopLeft = new Point(0, 0);

			printLink.Print();
		}

		/// <summary>
		/// The same setup as Print, but it opens a preview owned by this form.
		/// </summary>
		private void PrintPreview()
		{
            DevExpress.XtraPrinting.PrintingSystem printSystem = new PrintingSystem();

            string formName = NsrEnvironment.AccountDirectory;

            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.currentControl.PageSetupKey, formName);
            pageSetup.ZenmetorPageSetup(ref printSystem);

			if (!pageSetup.ExistConfig)
				if (currentControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
				{
					printSystem.PageSettings.LeftMargin = printSystem.PageSettings.RightMargin = 1;
					printSystem.PageSettings.Landscape = true;
				}
			if (!pageSetup.ExistConfig)
				if (currentControl.Width < Screen.PrimaryScreen.WorkingArea.Width)
					printSystem.PageSettings.Landscape = false;

			ContainerPrintLink printLink = new ContainerPrintLink(printSystem);
			printLink.DrawAreaSize = new Size(currentControl.Width+4, currentControl.Height);

			printLink.Container = this.currentControl;
			printLink.ContainerTopLeft = new Point(0, 0);

            printLink.PrintPreview(this);
		}
		#endregion

		#region ContextMenu
		private void menuItemPreView_Click(object sender, System.EventArgs e)
		{
			// The same action as the toolbar preview button.
			PrintPreview();
		}

		/// <summary>
		/// Opens the page-setup dialog for the selected sheet with the same key and folder that
		/// Print and PrintPreview read.
		/// </summary>
		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string formName = NsrEnvironment.AccountDirectory;

			FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(this.currentControl.PageSetupKey, formName);
			pageSetup.ShowDialog();
		}

		private void menuItemConver2HTML_Click(object sender, System.EventArgs e)
		{
			// Exports the selected sheet to HTML under the sheet's Title.
			FormHtmlPrint.Export2Html(this, currentControl, currentControl.Title);
		}

		#endregion

		/// <summary>
		/// A data change in any sheet clears the CA display on all four sheets. The checks skip,
		/// without throwing, any tab page that lacks the panel-and-sheet nesting.
		/// </summary>
		private void userControl_ZenmetorChanged(object sender, System.EventArgs e)
		{
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				if (tabPage.Controls.Count > 0 
					&& tabPage.Controls[0].Controls.Count > 0 
					&& tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.HideCA();
					userControl.DisableCALabel();
				}
			}
		}

		/// <summary>
		/// One handler is shared by all four sheets. The sheet that changed supplies ssqs, and the
		/// other three are set to it, so the start period stays the same on every tab. ssqz is not
		/// touched here: Save and the summary take the month from ssqs.
		/// </summary>
		private void userControlZCFZB_SSQChanged(object sender, System.EventArgs e)
		{
			// The branches differ only in which sheet is the source. The other three always get
			// SetDateTimePickerSsq with the new ssqs.
			if(sender is UserControlZCFZB)
			{
				this.ssqs = this.userControlZCFZB.SSQS;
				this.userControlLRB.SetDateTimePickerSsq(ssqs);
				this.userControlSYZQYBDB.SetDateTimePickerSsq(ssqs);
				this.userControlXJLLB.SetDateTimePickerSsq(ssqs);
			}
			else if (sender is UserControlLRB)
			{
				this.ssqs = this.userControlLRB.SSQS;
				this.userControlZCFZB.SetDateTimePickerSsq(ssqs);
				this.userControlSYZQYBDB.SetDateTimePickerSsq(ssqs);
				this.userControlXJLLB.SetDateTimePickerSsq(ssqs);
			}
			else if (sender is UserControlSYZQYBDB)
			{
				this.ssqs = this.userControlSYZQYBDB.SSQS;
				this.userControlZCFZB.SetDateTimePickerSsq(ssqs);
				this.userControlXJLLB.SetDateTimePickerSsq(ssqs);
				this.userControlLRB.SetDateTimePickerSsq(ssqs);
			}
			else if (sender is UserControlXJLLB)
			{
				this.ssqs = this.userControlXJLLB.SSQS;
				this.userControlZCFZB.SetDateTimePickerSsq(ssqs);
				this.userControlSYZQYBDB.SetDateTimePickerSsq(ssqs);
				this.userControlLRB.SetDateTimePickerSsq(ssqs);
			}
		}
	
	}
}
