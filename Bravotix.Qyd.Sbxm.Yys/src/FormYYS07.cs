/*
 * Shows a business tax return as a maximized form with a toolbar over five tabbed pages and loads,
 * checks, saves, prints and exports it. Each page is a singleton control of type
 * UserControlSBXMBase, placed in a panel inside a TabPage, so the code reaches it as
 * TabPage.Controls[0].Controls[0]. LoadZenmetorData gives every page the taxpayer context and then
 * reads the XML file, whose object is shared by reference across all pages. Save runs the summary
 * page's Check, lets each page write its part into one new object and serializes that to the
 * to-send folder. LoadZenmetorControl then sets appearance and which controls are enabled, based
 * on the current folder.
 */
namespace Bravotix.Qyd.Sbxm.Yys
{
	using System;
	using Crownwood.Magic.Controls;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using Bravotix.Qyd.Print;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Hd;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.Util;
    using System.IO;
	using TabPage = Crownwood.Magic.Controls.TabPage;


	public class FormYYS07 : SbxmBase
	{
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent, and placed inside a
		/// fill-docked panel under the toolbar.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarRefresh;
		private System.Windows.Forms.ToolBarButton toolBarCheck;
		private System.Windows.Forms.ToolBarButton toolBarSearch;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarAttachment;
		private System.Windows.Forms.ToolBarButton toolBarAdd;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.ToolBarButton toolBarModify;
		private System.Windows.Forms.ToolBarButton toolBarAutofill;
		private System.Windows.Forms.ToolBarButton toolBarImport;
		private System.Windows.Forms.ToolBarButton toolBarSeparator3;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarSum;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		private System.Windows.Forms.ToolBarButton toolBarButtonDR;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		private Bravotix.Qyd.AppForms.FormSzdz frmSzdz;
		/// <summary>
		/// Maps a control's type name to the TabPage already built for it, so the same control type
		/// added again reuses its page.
		/// </summary>
		private Hashtable tabPageTable = new Hashtable();


		public FormYYS07()
		{
			// Must run first because it creates the toolbar that the panel added below has to dock
			// against.
			InitializeComponent();

			Panel panel1 = new Panel();
			tabControl1 = new Crownwood.Magic.Controls.TabControl();
			//
			// tabControl1
			//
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
			//
			// panel1
			//
			panel1.Dock = DockStyle.Fill;
			panel1.CausesValidation = true;
			panel1.Controls.Add(this.tabControl1);
			this.Controls.Add(panel1);
			// Docked controls are laid out from the back of the z-order to the front, so bringing
			// the fill panel to the front makes it take only the area the top toolbar leaves.
			panel1.BringToFront();

			// The order of these names is the order of the tabs, and LoadZenmetorControl later
			// selects the first one.
			string[] userControlNames = new string[]{
						"UserControlYYSCZZS",
						"UserControlYYSJTYS",
						"UserControlJCMXGrid",
						"UserControlYYSJCXMHZ",
						"UserControlHWYSYYYEJCXMQDGrid"
			};

			foreach (string userControlName in userControlNames)
			{
				if (userControlName == "UserControlYYSCZZS")
					this.AddTabPage(UserControlYYSCZZS.Instance);
				else if (userControlName == "UserControlYYSJTYS")
					this.AddTabPage(UserControlYYSJTYS.Instance);
				else if (userControlName == "UserControlJCMXGrid")
					this.AddTabPage(UserControlJCMXGrid.Instance);
				else if (userControlName == "UserControlYYSJCXMHZ")
					this.AddTabPage(UserControlYYSJCXMHZ.Instance);
				else if (userControlName == "UserControlHWYSYYYEJCXMQDGrid")
					this.AddTabPage(UserControlHWYSYYYEJCXMQDGrid.Instance);
				else
				{
					// A name with no branch above is resolved by reflection as the assembly name,
					// a dot and the control name; the "as" cast yields null if the created object
					// is not a UserControlSBXMBase.
					string typeName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "." + userControlName;
					UserControlSBXMBase userControl = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeName) as UserControlSBXMBase;
					this.AddTabPage(userControl);
				}
			}
			// Attached only once every page exists; the handler sets the Delete button for the
			// newly selected page.
			tabControl1.SelectionChanged += new EventHandler(this.tabControl1_SelectionChanged);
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

		[STAThread]
		private static void Main()
		{
			// Entry point that runs this form by itself.
			System.Windows.Forms.Application.Run(new FormYYS07());
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Designer setup of the toolbar and the preview drop-down menu; several buttons are
		/// created hidden, and toolBar_ButtonClick dispatches the clicks.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormYYS07));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarRefresh = new System.Windows.Forms.ToolBarButton();
			this.toolBarCheck = new System.Windows.Forms.ToolBarButton();
			this.toolBarSearch = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarAttachment = new System.Windows.Forms.ToolBarButton();
			this.toolBarAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarModify = new System.Windows.Forms.ToolBarButton();
			this.toolBarAutofill = new System.Windows.Forms.ToolBarButton();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
			this.toolBarSum = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDR = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			//
			// imageListToolBar
			//
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			//
			// toolBar
			//
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																																							this.toolBarSave,
																																							this.toolBarPrint,
																																							this.toolBarPreview,
																																							this.toolBarSeparator1,
																																							this.toolBarRefresh,
																																							this.toolBarCheck,
																																							this.toolBarSearch,
																																							this.toolBarSeparator2,
																																							this.toolBarAttachment,
																																							this.toolBarAdd,
																																							this.toolBarDelete,
																																							this.toolBarModify,
																																							this.toolBarAutofill,
																																							this.toolBarImport,
																																							this.toolBarSeparator3,
																																							this.toolBarCalc,
																																							this.toolBarSum,
																																							this.toolBarSeparator4,
																																							this.toolBarButtonDR,
																																							this.toolBarHelp,
																																							this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(706, 41);
			this.toolBar.TabIndex = 8;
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
			// contextMenu
			//
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																									this.menuItemPrintPreview,
																																									this.menuItemPageSetup,
																																									this.menuItemConvert2HTML});
			//
			// menuItemPrintPreview
			//
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			this.menuItemPrintPreview.Click += new System.EventHandler(this.PrintPreview);
			//
			// menuItemPageSetup
			//
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
			//
			// menuItemConvert2HTML
			//
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
			//
			// toolBarSeparator1
			//
			this.toolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator1.Visible = false;
			//
			// toolBarRefresh
			//
			this.toolBarRefresh.ImageIndex = 2;
			this.toolBarRefresh.Text = "设置";
			this.toolBarRefresh.ToolTipText = "打印设置";
			this.toolBarRefresh.Visible = false;
			//
			// toolBarCheck
			//
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			this.toolBarCheck.ToolTipText = "审核申报表与附件之间的逻辑关系";
			//
			// toolBarSearch
			//
			this.toolBarSearch.ImageIndex = 15;
			this.toolBarSearch.Text = "查找";
			this.toolBarSearch.ToolTipText = "查找清单";
			this.toolBarSearch.Visible = false;
			//
			// toolBarSeparator2
			//
			this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator2.Visible = false;
			//
			// toolBarAttachment
			//
			this.toolBarAttachment.ImageIndex = 11;
			this.toolBarAttachment.Text = "附件";
			this.toolBarAttachment.ToolTipText = "添加附件";
			this.toolBarAttachment.Visible = false;
			//
			// toolBarAdd
			//
			this.toolBarAdd.ImageIndex = 20;
			this.toolBarAdd.Text = "新增";
			this.toolBarAdd.ToolTipText = "新增";
			this.toolBarAdd.Visible = false;
			//
			// toolBarDelete
			//
			this.toolBarDelete.ImageIndex = 8;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除选中的发票";
			//
			// toolBarModify
			//
			this.toolBarModify.ImageIndex = 21;
			this.toolBarModify.Text = "修改";
			this.toolBarModify.ToolTipText = "修改";
			this.toolBarModify.Visible = false;
			//
			// toolBarAutofill
			//
			this.toolBarAutofill.ImageIndex = 14;
			this.toolBarAutofill.Text = "填充";
			this.toolBarAutofill.ToolTipText = "自动填充棕色及绿色单元中的数据";
			this.toolBarAutofill.Visible = false;
			//
			// toolBarImport
			//
			this.toolBarImport.ImageIndex = 10;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
			this.toolBarImport.Visible = false;
			//
			// toolBarSeparator3
			//
			this.toolBarSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator3.Visible = false;
			//
			// toolBarCalc
			//
			this.toolBarCalc.ImageIndex = 5;
			this.toolBarCalc.Text = "带征";
			this.toolBarCalc.ToolTipText = "带征信息";
			//
			// toolBarSum
			//
			this.toolBarSum.ImageIndex = 23;
			this.toolBarSum.Text = "求和";
			this.toolBarSum.ToolTipText = "求和";
			this.toolBarSum.Visible = false;
			//
			// toolBarSeparator4
			//
			this.toolBarSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator4.Visible = false;
			//
			// toolBarButtonDR
			//
			this.toolBarButtonDR.ImageIndex = 15;
			this.toolBarButtonDR.Text = "导入";
			this.toolBarButtonDR.ToolTipText = "导入";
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
			// FormYYS07
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(706, 487);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormYYS07";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "营业税纳税申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>
		/// 保存表
		/// </summary>
		private string sbFileName
		{
			get
			{
				// The project code SBXMDM appears twice on purpose or not; either way LoadZenmetorData,
				// GetDataFileList, DeleteToSendSbxm and GenerateSBKZRows all rebuild this same
				// name. Changing the pattern here breaks finding files already saved under the old
				// name.
				return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh
					+ "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_"
					+ NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void Save()
		{
			// Nothing is built or written when the summary page reports errors; Check has already
			// shown them and switched to that page.
			if (!this.Check())
				return;

			Bravotix.Qyd.Data.Zenmetor.SB039.Yys zenmetor = new Bravotix.Qyd.Data.Zenmetor.SB039.Yys();
			zenmetor.Head = new Bravotix.Qyd.Data.Zenmetor.SB039.YysHead();
			zenmetor.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			zenmetor.Head.NSRMC = NsrBasicInfor.Nsrmc;
			zenmetor.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.SBBMC = NsrEnvironment.SBXMMC;
			zenmetor.Head.ZSXMMC = "营业税";
			zenmetor.Head.SBBDM = NsrEnvironment.SBXMDM;
			zenmetor.Head.SBBLX = "0";
			zenmetor.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd HHmmss");
			// Start of the period: with SBNY on day 15 of month M, AddDays(-14) gives day 1 of M
			// and AddMonths(-1) gives day 1 of month M-1.
			zenmetor.Head.SSQS = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1).ToString("yyyyMMdd"); //申请期起
			// End of the period: day 15 minus 15 days is day 0 of M, which is the last day of
			// month M-1.
			zenmetor.Head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd"); //申请期止
			zenmetor.Head.ZSXMDM = "02";
			zenmetor.Body = new Bravotix.Qyd.Data.Zenmetor.SB039.YysBody();
			zenmetor.Body.DataHead = new Bravotix.Qyd.Data.Zenmetor.SB039.YysBodyDataHead();

			// 基本信息		
			zenmetor.Body.DataHead.DZ = NsrBasicInfor.Jydz;
			zenmetor.Body.DataHead.JJLX = "";
			zenmetor.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
			zenmetor.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
			zenmetor.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
			zenmetor.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			zenmetor.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
			zenmetor.Body.DataHead.YZBM = NsrBasicInfor.Yzbm;
			zenmetor.Body.DataHead.XMMC = string.Empty;
			zenmetor.Body.DataHead.XMDZ = string.Empty;
			zenmetor.Body.DataHead.YB = string.Empty;
			zenmetor.Body.DataHead.TBR = string.Empty;

			// 保存表体
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				// Each page writes its own part of the body into the same object, so pages have to
				// be visited before the object is serialized.
				if (tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetor);
				}
			}
			// 保存
			StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));

			// 触发保存事件
			TriggerSaveEvent();

			// 提示保存
			MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}



		/// <summary>
		/// Buttons that have no branch here, such as Check, Help and DR, do nothing when clicked.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(this.toolBarSave))
				this.Save();
			else if (e.Button.Equals(this.toolBarClose))
				this.Close();
			else if (e.Button.Equals(this.toolBarPreview))
				this.PrintPreview(sender, e);
			else if (e.Button.Equals(this.toolBarPrint))
				this.Print();
			else if (e.Button.Equals(this.toolBarImport))
				this.Import();
			else if (e.Button.Equals(this.toolBarCalc))
				this.ShowSzdzInfo();
			else if (e.Button.Equals(this.toolBarDelete))
				this.Delete();
		}

		/// <summary>
		/// 删除
		/// </summary>
		private void Delete()
		{
			// Only the two grid pages support deleting rows, and tabControl1_SelectionChanged
			// enables the button only when one of them is selected.
			if (this.currentUserControl is UserControlHWYSYYYEJCXMQDGrid)
				UserControlHWYSYYYEJCXMQDGrid.Instance.Delete();
			else if (this.currentUserControl is UserControlJCMXGrid)
				UserControlJCMXGrid.Instance.Delete();
		}

		/// <summary>
		/// 申报表单
		/// </summary>
		private UserControlYYSJCXMHZ FB7
		{
			get
			{
				// Returns the first page whose control is the summary control, or null when no
				// such page exists; Check relies on it to validate.
				foreach (TabPage tabPage in tabControl1.TabPages)
				{
					if (tabPage.Controls.Count > 0 &&
						tabPage.Controls[0].Controls.Count > 0 &&
						tabPage.Controls[0].Controls[0] is UserControlYYSJCXMHZ)
					{
						return tabPage.Controls[0].Controls[0] as UserControlYYSJCXMHZ;
					}
				}
				return null;
			}
		}


		/// <summary>
		/// 审核检查
		/// </summary>
		/// <returns></returns>
		private bool Check()
		{
			// The summary control returns its error messages as an object array; null or an empty
			// array means the data can be saved.
			object[] o = this.FB7.Check();
			if (o != null && o.Length > 0)
			{
				string strError = string.Empty;
				foreach (object s in o)
				{
					strError += (s as string);
					strError += "\r\n";
				}
				strError += "不可保存！";
				// The control sits in a panel inside the TabPage, so Parent.Parent is the page
				// that gets selected to show the user where the errors are.
				tabControl1.SelectedTab = this.FB7.Parent.Parent as TabPage;
				MessageBox.Show(this, strError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 导入
		/// </summary>
		private void Import()
		{
			OpenFileDialog frmOpenFileDialog = new OpenFileDialog();
			frmOpenFileDialog.Filter = "申报表文件(*.xml)|*.xml";
			frmOpenFileDialog.Multiselect = false;

			if (frmOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Importing only loads the file into the pages; nothing is written to disk until
				// the user saves.
				this.LoadZenmetorFile(frmOpenFileDialog.FileName);
				// Re-applies background, enabled state and tab selection after the pages have been
				// reloaded.
				this.LoadZenmetorControl();
			}
		}

		/// <summary>
		/// 显示税种对账信息
		/// </summary>
		private void ShowSzdzInfo()
		{
			if (frmSzdz == null)
				frmSzdz = new FormSzdz();
			else
			{
				frmSzdz.Close();
				frmSzdz = null;
			}

			frmSzdz = new FormSzdz();
			frmSzdz.Zsxmdm = "02";
			frmSzdz.SBNY = NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData(NsrEnvironment.HedsjDirectory);

			ArrayList dzInfos = new ArrayList();
			// The list starts with one entry built from the tax amount of the YYSCZZS page, and
			// the YYSJTYS page then adds its own entries.
			dzInfos.Add(new DZInfo("02", string.Empty, 0, UserControlYYSCZZS.Instance.SE));
			UserControlYYSJTYS.Instance.LoadDZInfo(dzInfos);


			frmSzdz.DZInfos = dzInfos;
			// Places the window against the right edge of this form, level with its top.
			frmSzdz.Location = new Point(this.Width - frmSzdz.Width, this.Location.Y);
			frmSzdz.Show();
		}

		/// <summary>
		/// 打印预览
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			if (currentUserControl == null)
				return;

			// The grid pages print themselves; any other page is rendered as an image of its
			// control through a DevExpress container link.
			if (this.currentUserControl is UserControlHWYSYYYEJCXMQDGrid)
				UserControlHWYSYYYEJCXMQDGrid.Instance.PrintPreview();
			else if (this.currentUserControl is UserControlJCMXGrid)
				UserControlJCMXGrid.Instance.PrintPreview();
			else
			{

				DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();


				string directory = NsrEnvironment.AccountDirectory;
				// Page settings are kept per control type name in the account directory, the same
				// key used by menuItemPageSetup_Click.
				FormZenmetorPageSetup fmPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name, directory);
				fmPageSetup.ZenmetorPageSetup(ref ps);




				ContainerPrintLink cpl = new ContainerPrintLink(ps);
				// The drawn area is the control's own size, widened by 4 pixels.
				cpl.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
				cpl.Container = currentUserControl;
				cpl.ContainerTopLeft = new System.Drawing.Point(0, 0);

				cpl.PrintPreview(this);

			}
		}

		/// <summary>
		/// 打印
		/// </summary>
		private void Print()
		{
			if (currentUserControl == null)
				return;

			// Same routing and page setup as PrintPreview, but sends the output straight to the
			// printer.
			if (this.currentUserControl is UserControlHWYSYYYEJCXMQDGrid)
				UserControlHWYSYYYEJCXMQDGrid.Instance.Print();
			else if (this.currentUserControl is UserControlJCMXGrid)
				UserControlJCMXGrid.Instance.Print();
			else
			{
				DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();


				string directory = NsrEnvironment.AccountDirectory;
				FormZenmetorPageSetup fmPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name, directory);
				fmPageSetup.ZenmetorPageSetup(ref ps);



				ContainerPrintLink cpl = new ContainerPrintLink(ps);
				cpl.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
				cpl.Container = currentUserControl;
				cpl.ContainerTopLeft = new System.Drawing.Point(0, 0);
				cpl.Print();
			}
		}

		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			// Takes the scrolling panel of the selected tab, which wraps the page's control.
			Panel panel = ((Control)tabControl1.SelectedTab).Controls[0] as Panel;

			FormHtmlPrint fmHtmlPrint = new FormHtmlPrint();
			fmHtmlPrint.PrintControls = new Control[1];
			// Scrolling back to the top-left corner puts the panel's content at its origin before
			// it is rendered to HTML.
			panel.AutoScrollPosition = new Point(0, 0);
			fmHtmlPrint.PrintControls[0] = panel;
			if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			// The output is always written to the same file under temp, so each export replaces
			// the one before.
			fmHtmlPrint.FileName = Application.StartupPath + "\\temp\\yys.htm";
			fmHtmlPrint.ShowDialog(this);
		}

		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string directory = NsrEnvironment.AccountDirectory;
			// Edits the page settings kept for the selected control's type, which Print and
			// PrintPreview load later.
			FormZenmetorPageSetup fmPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name, directory);
			fmPageSetup.ShowDialog();
		}

		/// <summary>
		/// 添加标签
		/// </summary>
		private void AddTabPage(UserControlSBXMBase userControl)
		{
			// The type name is the cache key, so each control type gets at most one TabPage and
			// one panel.
			string name = userControl.GetType().Name;
			if (!tabPageTable.ContainsKey(name))
			{
				TabPage tabPage = new TabPage();
				tabPage.AutoScroll = true;
				tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
				tabPage.Name = "tabPage" + name;
				tabPage.Size = new Size(698, 418);
				tabPage.Title = userControl.Title;
				tabPage.CausesValidation = true;
				tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);

				Panel panel = new Panel();
				panel.AutoScroll = true;
				panel.CausesValidation = true;
				panel.BorderStyle = BorderStyle.Fixed3D;
				panel.Dock = DockStyle.Fill;
				panel.Name = "panel" + name;

				tabPage.Controls.Add(panel);
				// Builds the TabPage, panel and control nesting that every lookup in this form
				// depends on through Controls[0].Controls[0].
				panel.Controls.Add(userControl);

				tabPageTable.Add(name, tabPage);
			}
			// Runs for new and cached pages alike, so a type added twice puts the same TabPage
			// into the tab control again.
			tabControl1.TabPages.Add(tabPageTable[name] as TabPage);
		}


		/// <summary>
		/// 当前登记
		/// </summary>
		private Control currentUserControl
		{
			get
			{
				// Returns the control inside the selected tab's panel, or null when no tab is
				// selected or the tab holds no control.
				if (tabControl1.SelectedTab != null &&
					tabControl1.SelectedTab.Controls.Count > 0 &&
					tabControl1.SelectedTab.Controls[0].Controls.Count > 0)
					return tabControl1.SelectedTab.Controls[0].Controls[0];
				else
					return null;
			}
		}

		private void tabPage_SizeChanged(object sender, System.EventArgs e)
		{
			Control tabPage = sender as Control;
			// Reaches through the panel to the page's control.
			Control c = tabPage.Controls[0].Controls[0];
			// A control narrower than the page is centered: a page 698 wide and a control 600 wide
			// give Left = 49. A control as wide as the page or wider is pinned 8 pixels from the
			// left so its edge stays visible.
			if (c.Width < tabPage.Width)
				c.Left = (tabPage.Width - c.Width) / 2;
			else
				c.Left = 8;
			// The same rule applies vertically, with a 4-pixel margin when the control is at least
			// as tall as the page.
			if (c.Height < tabPage.Height)
				c.Top = (tabPage.Height - c.Height) / 2;
			else
				c.Top = 4;
			tabPage.Refresh();
		}

		/// <summary>
		/// 加载指定的申报表数据文件
		/// </summary>
		/// <param name="fileName"></param>
		private void LoadZenmetorFile(string fileName)
		{
			// If the file is missing, zenmetor stays null and every control still gets LoadZenmetorData with
			// null data, which is how a fresh, empty return is shown.
			Bravotix.Qyd.Data.Zenmetor.SB039.Yys zenmetor = null;
			if (File.Exists(fileName))
				zenmetor = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor.SB039.Yys)) as Bravotix.Qyd.Data.Zenmetor.SB039.Yys;

			// 加载报表体
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				if (tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					// Every page receives the same object and must have it before its
					// LoadZenmetorData call reads it.
					userControl.ZenmetorData = zenmetor;
					userControl.LoadZenmetorData();
				}
			}

		}

		/// <summary>
		/// 返回申报摘要数据
		/// </summary>
		/// <returns></returns>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sa = new SbxmAbstract();
			sa.Nsrmc = NsrEnvironment.Nsrmc;
			sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
			// A comma-separated list of codes, with the project code followed by four fixed
			// attachment codes; Sbbmc lists five titles in a matching comma-separated form.
			sa.Sbbdm = NsrEnvironment.SBXMDM + ",FB031,FB035,FB036,FB037";
			sa.Sbblx = "0";
			sa.Sbbmc = NsrEnvironment.SBXMMC + "," +
				UserControlYYSJTYS.Instance.Title + "," +
				UserControlJCMXGrid.Instance.Title + "," +
				UserControlYYSJCXMHZ.Instance.Title + "," +
				UserControlHWYSYYYEJCXMQDGrid.Instance.Title;
			sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sa.SE = UserControlYYSCZZS.Instance.SE.ToString();
			sa.SSQS = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1).ToString("yyyyMMdd"); //申请期起
			sa.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd"); //申请期止
			sa.ZSXMDM = "02";
			sa.ZSXMMC = "营业税";


			// This FormSzdz is never shown; it is built as in ShowSzdzInfo only so its Dzse value
			// can be read for the summary.
			FormSzdz sz = new FormSzdz();
			sz.Zsxmdm = "02";
			sz.SBNY = NsrEnvironment.SBNY;
			sz.LoadSzdzData(NsrEnvironment.HedsjDirectory);

			ArrayList dzInfos = new ArrayList();
			dzInfos.Add(new DZInfo("02", string.Empty, 0, UserControlYYSCZZS.Instance.SE));
			UserControlYYSJTYS.Instance.LoadDZInfo(dzInfos);

			sz.DZInfos = dzInfos;

			sa.DZSE = sz.Dzse.ToString();
			return sa;
		}

		/// <summary>
		/// 加载控件
		/// </summary>
		public override void LoadZenmetorControl()
		{
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				if (tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					tabPage.Controls[0].BackgroundImage = BackGroundImage;
					// Pages can be edited only when the return is in the to-send folder, which is
					// the same condition that enables the save, import, check and Calc buttons
					// below.
					tabPage.Controls[0].Controls[0].Enabled = NsrEnvironment.CurFolder == FolderType.ToSendFolder;
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.BackColor = BackGroundColor;
					userControl.BackgroundImage = BackGroundImage;
					userControl.LoadZenmetorControl();
				}
			}
			// Throws if no tabs exist; the constructor adds five.
			this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
			toolBarSave.Enabled = toolBarImport.Enabled = toolBarCheck.Enabled = toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.ToSendFolder;
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				if (tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					// The context has to be in place before LoadZenmetorFile, because each page's
					// LoadZenmetorData uses it.
					userControl.NsrEnvironment = NsrEnvironment;
					userControl.NsrBasicInfor = NsrBasicInfor;
					userControl.DJ_SZPM = new Hdxx().GetSzpm("02", NsrEnvironment.HedsjDirectory, NsrEnvironment.SBNY.ToString("yyyyMM"));
				}
			}

			// Only the sent folder reads from SentDirectory; any other folder value reads from
			// ToSendDirectory.
			string fileName = NsrEnvironment.CurFolder == FolderType.SentFolder ?
				Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);

			this.LoadZenmetorFile(fileName);
		}

		/// <summary>
		/// 返回装入错误
		/// </summary>
		/// <returns></returns>
		public override string GetLoadError()
		{
			// Only the YYSJTYS page is asked for load errors.
			return UserControlYYSJTYS.Instance.GetLoadError();
		}

		/// <summary>
		/// 返回数据文件列表
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			// Here the test is reversed: only the to-send folder maps to ToSendDirectory, and any
			// other value maps to SentDirectory.
			string directory = NsrEnvironment.CurFolder == FolderType.ToSendFolder ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			return new string[] { 
				Path.Combine(directory, sbFileName), 
			};
		}

		/// <summary>
		/// 删除申报数据文件
		/// </summary>
		/// <returns></returns>
		public override bool DeleteToSendSbxm()
		{
			// File.Delete does not throw for a missing file, so deleting a return that was never
			// saved still returns true.
			foreach (string file in GetDataFileList())
			{
				File.Delete(file);
			}
			return true;
		}

		/// <summary>
		/// 生成离线申报控制行
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Always copies the to-send copy, overwriting any file of the same name in the target
			// directory, and throws if the return was never saved.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = sbFileName;
			row.SBBDM = "SB039";
			row.SBBMC = "营业税纳税申报表";
			return new SBKZRow[] { 
				row,
			};
		}

		private void tabControl1_SelectionChanged(object sender, System.EventArgs e)
		{
			// Delete is enabled only while a grid page is selected and the return can still be
			// edited.
			this.toolBarDelete.Enabled = NsrEnvironment.CurFolder == FolderType.ToSendFolder
				&& (this.currentUserControl is UserControlHWYSYYYEJCXMQDGrid || this.currentUserControl is UserControlJCMXGrid);
		}
	}
}
