/*
 * Holds a statement made of several pages in one tabbed form. AddTabPage puts each page into a tab
 * and a list. LoadZenmetorData reads the saved file from the current folder and gives every page
 * the same data object, period and environment before that page loads; LoadZenmetorControl then
 * shows them. Save builds a fresh data object with a Head, lets each page calculate and write its
 * part of the Body, optionally attaches a CASign holding one signed item per page, and serializes
 * the result to the outbox. A period change on one page is copied to the others, and any edit
 * hides the signature on every page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 报表页能打印：a page that prints, previews and sets up its page itself.
	/// </summary>
	public interface IPrintablePage
	{
		void PrintPreview();
		void Print();
		void PageSetup();
	}

	/// <summary>
	/// 分页的会计报表窗体：what the tabbed statement forms share, as the tabbed FormFB751 and
	/// FormFB731 have them: one tab a page, the period of all pages kept alike, the data read from and
	/// saved (with the signature of each page when the account signs) to
	/// SB版本_纳税人识别号_申报项目_申报项目_申报月份.xml in the outbox. A derived form adds its pages
	/// (AddTabPage; the period of an IStatementPage is followed, that of a part's own page the form
	/// subscribes to userControl_SSQChanged), and changes what differs between the statements in
	/// the virtual steps.
	/// </summary>
	public abstract class StatementTabForm : SbxmBase
	{
		private Panel panelContent;
		private ToolBar toolBar;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarClose;
		private ContextMenu contextMenu;
		private MenuItem menuItemPreView;
		private MenuItem menuItemPageSetup;
		protected TabControl tabControl1;
		/// <summary>
		/// Pages in the order they were added. This order is the tab order and also the order of
		/// the CASign BDList items.
		/// </summary>
		private List<UserControlSBXMBase> pageList = new List<UserControlSBXMBase>();

		/// <summary>
		/// The 所属期 start and end shared by all pages. They come from the saved Head or from the
		/// declaration month, and ssqs follows SSQChanged.
		/// </summary>
		protected DateTime ssqs;
		protected DateTime ssqz;

		private string title, sbbdm, sbbmc;
		private Type dataType;

		/// <summary>
		/// 每页都像报表一样打印（UserControlSBXMBase 的 ReportPrint），不用报表页自己的打印
		/// </summary>
		protected bool PrintAsReport;

		/// <param name="title">报表名称</param>
		/// <param name="sbbdm">各页的表代码（申报摘要）</param>
		/// <param name="sbbmc">各页的名称（申报摘要）</param>
		/// <param name="dataType">报表的数据类（Head、Body、CASign）</param>
		protected StatementTabForm(string title, string sbbdm, string sbbmc, Type dataType)
		{
			this.title = title;
			this.sbbdm = sbbdm;
			this.sbbmc = sbbmc;
			this.dataType = dataType;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			panelContent = new Panel();
			toolBar = new ToolBar();
			toolBarSave = new ToolBarButton();
			toolBarPrint = new ToolBarButton();
			toolBarPreview = new ToolBarButton();
			toolBarClose = new ToolBarButton();
			contextMenu = new ContextMenu();
			menuItemPreView = new MenuItem();
			menuItemPageSetup = new MenuItem();
			tabControl1 = new TabControl();
			SuspendLayout();

			tabControl1.Dock = DockStyle.Fill;
			tabControl1.Name = "tabControl1";
			tabControl1.PositionTop = true;
			tabControl1.ShowArrows = true;
			tabControl1.ShrinkPagesToFit = false;

			panelContent.AutoScroll = true;
			panelContent.BorderStyle = BorderStyle.Fixed3D;
			panelContent.Dock = DockStyle.Fill;
			panelContent.Name = "panelContent";
			panelContent.Controls.Add(tabControl1);

			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.Buttons.AddRange(new ToolBarButton[] { toolBarSave, toolBarPrint, toolBarPreview, toolBarClose });
			toolBar.DropDownArrows = true;
			toolBar.ImageList = imageListToolBar;
			toolBar.Name = "toolBar";
			toolBar.ShowToolTips = true;
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			toolBarSave.Text = "保存";
			toolBarSave.ToolTipText = "保存申报表";
			toolBarPrint.Text = "打印";
			toolBarPrint.ToolTipText = "打印当前申报表";
			toolBarPreview.DropDownMenu = contextMenu;
			toolBarPreview.Style = ToolBarButtonStyle.DropDownButton;
			toolBarPreview.Text = "预览";
			toolBarPreview.ToolTipText = "打印预览";
			toolBarClose.Text = "关闭";
			toolBarClose.ToolTipText = "关闭退出";

			contextMenu.MenuItems.AddRange(new MenuItem[] { menuItemPreView, menuItemPageSetup });
			menuItemPreView.Text = "打印预览";
			menuItemPreView.Click += new EventHandler(menuItemPreView_Click);
			menuItemPageSetup.Text = "页面设置";
			menuItemPageSetup.Click += new EventHandler(menuItemPageSetup_Click);

			AutoScaleBaseSize = new Size(6, 14);
			ClientSize = new Size(1050, 624);
			Controls.Add(panelContent);
			Controls.Add(toolBar);
			Name = GetType().Name;
			Text = title;
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}

		protected void AddTabPage(UserControlSBXMBase userControl)
		{
			string name = userControl.GetType().Name;
			TabPage tabPage = new TabPage();
			tabPage.AutoScroll = true;
			tabPage.Name = "tabPage" + name;
			tabPage.Title = userControl.Title;

			// Each page sits in a docked, scrolling panel inside its tab. currentControl and
			// LoadZenmetorControl reach the page through exactly this tab → panel → page nesting.
			Panel panel = new Panel();
			panel.AutoScroll = true;
			panel.BorderStyle = BorderStyle.Fixed3D;
			panel.Dock = DockStyle.Fill;
			panel.Name = "panel" + name;
			userControl.Location = new Point(8, 4);
			userControl.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);

			tabPage.Controls.Add(panel);
			panel.Controls.Add(userControl);
			tabControl1.TabPages.Add(tabPage);
			pageList.Add(userControl);
			// Only StatementPages report period changes back. Other pages receive the period from
			// this form but never send it.
			if (userControl is StatementPage)
				((StatementPage)userControl).SSQChanged += new EventHandler(userControl_SSQChanged);
		}

		private UserControlSBXMBase currentControl
		{
			// Walks from the selected tab to its first panel and then to that panel's first
			// control. The as-cast yields null when that control is not a page.
			get { return tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase; }
		}

		protected UserControlSBXMBase[] pages
		{
			get { return pageList.ToArray(); }
		}

		public string SBFileName
		{
			get
			{
				// The project code appears twice, for example
				// SB<Version>_<识别号>_<代码>_<代码>_yyyyMM.xml.
				return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_"
					+ NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		private string folder
		{
			// Reading and deleting use the outbox while the current folder is ToSend, and the sent
			// folder otherwise. Save always writes to the outbox.
			get { return NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory; }
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sbxmAbstract = new SbxmAbstract();
			sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
			sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
			sbxmAbstract.Sbblx = "0";
			sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmAbstract.SE = "0";
			sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
			sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
			sbxmAbstract.Sbbdm = sbbdm;
			sbxmAbstract.Sbbmc = sbbmc;
			sbxmAbstract.ZSXMDM = string.Empty;
			sbxmAbstract.ZSXMMC = string.Empty;
			// When signing is on, the table code and name lists gain the CASign part alongside the
			// statement.
			if (NsrEnvironment.SaveCASign)
			{
				sbxmAbstract.Sbbdm += ",CASign";
				sbxmAbstract.Sbbmc += ",CA签名";
			}
			sbxmAbstract.DZSE = "";
			return sbxmAbstract;
		}

		public override void LoadZenmetorData()
		{
			// Marks the controls as not loaded, so page handlers that check ZenmetorControlLoaded
			// ignore the changes loading makes.
			ZenmetorControlLoaded = false;
			// Cleared first, so a missing or unreadable file leaves null and the pages start
			// empty.
			ZenmetorData = null;
			string fileName = Path.Combine(folder, SBFileName);
			if (File.Exists(fileName))
				ZenmetorData = StaticLib.DeSerialize(fileName, dataType);

			if (ZenmetorData == null)
			{
				// 所属期：申报月份的上月
				ssqs = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1);
				ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
			}
			else
			{
				object head = DataElements.Get(ZenmetorData, "Head");
				// Head SSQS and SSQZ must be yyyyMMdd text, because ParseExact throws on anything
				// else.
				ssqs = DateTime.ParseExact((string)DataElements.Get(head, "SSQS"), "yyyyMMdd", null);
				ssqz = DateTime.ParseExact((string)DataElements.Get(head, "SSQZ"), "yyyyMMdd", null);
			}

			foreach (UserControlSBXMBase page in pages)
			{
				// Every page receives the same data object. Each page's LoadZenmetorData runs only
				// after its period and environment have been set.
				page.ZenmetorData = ZenmetorData;
				page.SSQS = ssqs;
				page.SSQZ = ssqz;
				page.NsrBasicInfor = NsrBasicInfor;
				page.NsrEnvironment = NsrEnvironment;
				page.ParentSbxmBase = this;
				page.LoadZenmetorData();
			}
		}

		public override void LoadZenmetorControl()
		{
			// Set before the pages load their controls, so from here on their edit handlers count
			// changes.
			ZenmetorControlLoaded = true;
			tabControl1.SelectedTab = tabControl1.TabPages[0];
			SetBackground();
			foreach (UserControlSBXMBase page in pages)
			{
				page.LoadZenmetorControl();
				// 036/037 的资产负债表页的标题取自 NsrEnvironment（加页时尚为空）
				((TabPage)page.Parent.Parent).Title = page.Title;
			}
			ShowZenmetor();
		}

		/// <summary>报表页的底色与底图（框架设置）：those of the pages that are IStatementPages</summary>
		protected virtual void SetBackground()
		{
			foreach (UserControlSBXMBase page in pages)
			{
				IStatementPage statementPage = page as IStatementPage;
				if (statementPage == null)
					continue;
				// A transparent frame colour becomes white.
				statementPage.colorGround = BackGroundColor == Color.Transparent ? Color.White : BackGroundColor;
				statementPage.imgGroundColor = BackGroundImage;
			}
		}

		/// <summary>各页载入之后：a form whose pages do not read the data themselves fills them here</summary>
		protected virtual void ShowZenmetor()
		{
		}

		public override string[] GetDataFileList()
		{
			// The folder's signature files come first in the list and the statement file last.
			string[] signFiles = Directory.GetFiles(folder, caFileSearchPattern);
			string[] fileList = new string[signFiles.Length + 1];
			Array.Copy(signFiles, fileList, signFiles.Length);
			fileList[fileList.Length - 1] = Path.Combine(folder, SBFileName);
			return fileList;
		}

		public override bool DeleteToSendSbxm()
		{
			// File.Delete does nothing for a file that does not exist, so an unsaved form still
			// returns true.
			foreach (string fileName in GetDataFileList())
				File.Delete(fileName);
			return true;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies from the outbox whatever the current folder is, overwriting the target. A
			// single row describes the whole multi-page statement.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName), Path.Combine(path, SBFileName), true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = SBFileName;
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[] { row };
		}

		/// <summary>保存：各页写入自己的报表，需要时逐页签名，写入发件箱</summary>
		protected void Save()
		{
			// A false from the check ends the save before anything is built or written.
			if (!BeforeSave())
				return;

			// A new data object is built on every save. Fields that neither the Head nor the pages
			// set keep the type's defaults.
			object zenmetor = Activator.CreateInstance(dataType);
			object head = DataElements.New(zenmetor, "Head");
			DataElements.Set(head, "NSRMC", NsrBasicInfor.Nsrmc);
			DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
			DataElements.Set(head, "SBBDM", NsrEnvironment.SBXMDM);
			DataElements.Set(head, "SBBLX", "0");
			DataElements.Set(head, "SBBMC", NsrEnvironment.SBXMMC);
			DataElements.Set(head, "SBNY", NsrEnvironment.SBNY.ToString("yyyyMM"));
			DataElements.Set(head, "SBRQ", NsrEnvironment.CurDate.ToString("yyyyMMdd"));
			DataElements.Set(head, "SE", "0");
			// Both bounds are built from ssqs: the first day of its month, and the last day of the
			// same month (29 for a leap-year February).
			DataElements.Set(head, "SSQS", ssqs.ToString("yyyyMM") + "01");
			DataElements.Set(head, "SSQZ", ssqs.ToString("yyyyMM") + DateTime.DaysInMonth(ssqs.Year, ssqs.Month).ToString());
			DataElements.Set(head, "ZSXMDM", "");
			DataElements.Set(head, "ZSXMMC", "");
			SavePages(zenmetor);

			// Signing runs after SavePages, so each page signs the completed statement.
			if (NsrEnvironment.SaveCASign)
			{
				string password = GetCAPassword();
				// A null password returns with nothing written and the modified flags unchanged.
				if (password == null)
					return;
				CASign caSign = new CASign();
				caSign.BDList = new CASignItem[pages.Length];
				// The CASign is attached before any serializing. The stream for page i therefore
				// already contains the items for pages 0..i-1, while item i and those after it are
				// still empty.
				DataElements.Set(zenmetor, "CASign", caSign);
				for (int i = 0; i < pages.Length; i++)
				{
					// A fresh stream is created for each page, holding the state at the moment
					// that page signs.
					ZenmetorStream = new MemoryStream();
					StaticLib.Serial(zenmetor, ZenmetorStream);
					caSign.BDList[i] = pages[i].GetCASignItem(password);
				}
			}

			StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName));
			// The form and all pages adopt the saved object, so later work sees exactly what was
			// written.
			ZenmetorData = zenmetor;
			foreach (UserControlSBXMBase page in pages)
				page.ZenmetorData = zenmetor;
			// The modified flags are cleared before the save event is raised and the message is
			// shown.
			Saved();
			TriggerSaveEvent();
			MessageBox.Show(this, "保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>保存之前（审核）：false stops the save</summary>
		protected virtual bool BeforeSave()
		{
			return true;
		}

		/// <summary>各页计算并写入报表体（每页的 Save）</summary>
		protected virtual void SavePages(object zenmetor)
		{
			// Body is created once here, and each page then writes its own part after calculating.
			DataElements.New(zenmetor, "Body");
			foreach (UserControlSBXMBase page in pages)
			{
				if (page is IStatementPage)
					((IStatementPage)page).Calculate();
				page.Save(zenmetor);
			}
		}

		/// <summary>保存之后：the IStatementPages are no longer modified</summary>
		protected virtual void Saved()
		{
			foreach (UserControlSBXMBase page in pages)
				if (page is IStatementPage)
					((IStatementPage)page).Modified = false;
		}

		#region 打印
		private void PrintPreview()
		{
			// A page prints itself only when it implements IPrintablePage and PrintAsReport is
			// off. Otherwise the page's report printing is used.
			if (currentControl is IPrintablePage && !PrintAsReport)
				((IPrintablePage)currentControl).PrintPreview();
			else
				currentControl.ReportPrintPreview();
		}

		private void Print()
		{
			if (currentControl is IPrintablePage && !PrintAsReport)
				((IPrintablePage)currentControl).Print();
			else
				currentControl.ReportPrint();
		}

		private void PageSetup()
		{
			if (currentControl is IPrintablePage && !PrintAsReport)
				((IPrintablePage)currentControl).PageSetup();
			else
				new FormZenmetorPageSetup(currentControl.PageSetupKey, NsrEnvironment.AccountDirectory).ShowDialog();
		}
		#endregion

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(toolBarClose))
				Close();
			else if (e.Button.Equals(toolBarSave))
				Save();
			else if (e.Button.Equals(toolBarPrint))
				Print();
			else if (e.Button.Equals(toolBarPreview))
				PrintPreview();
		}

		private void menuItemPreView_Click(object sender, EventArgs e)
		{
			PrintPreview();
		}

		private void menuItemPageSetup_Click(object sender, EventArgs e)
		{
			PageSetup();
		}

		private void userControl_ZenmetorChanged(object sender, EventArgs e)
		{
			// An edit on any page invalidates the signature for all pages, so every page hides its
			// signature.
			foreach (UserControlSBXMBase page in pages)
			{
				page.HideCA();
				page.DisableCALabel();
			}
		}

		/// <summary>各页所属期一致：改变的一页把所属期给其他页</summary>
		protected virtual void userControl_SSQChanged(object sender, EventArgs e)
		{
			// Only the start of the period is taken from the sender; ssqz keeps its value.
			ssqs = (sender as UserControlSBXMBase).SSQS;
			// The sender is skipped so the change is not sent back to it.
			foreach (UserControlSBXMBase page in pages)
				if (page != sender)
					SetDateTimePickerSsq(page, ssqs);
		}

		/// <summary>一页的所属期（报表页的 SetDateTimePickerSsq）</summary>
		protected virtual void SetDateTimePickerSsq(UserControlSBXMBase page, DateTime date)
		{
			((IStatementPage)page).SetDateTimePickerSsq(date);
		}
	}
}
