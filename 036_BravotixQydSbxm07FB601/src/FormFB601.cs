using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB601;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.FB601
{
	/// <summary>
	/// 会计报表（FB601）：the form the catalog names for the item, which the part lacks. Written
	/// after the tabbed siblings (FormFB751, FormFB731), it hosts the part's balance sheet and a
	/// 利润表 page over the data's SYB, and saves both into
	/// SB版本_纳税人识别号_FB601_FB601_申报月份.xml in the outbox.
	/// </summary>
	public class FormFB601 : SbxmBase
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
		private TabControl tabControl1;
		private UserControlZcfzb userControlZcfzb;
		private UserControlLrb userControlLrb;

		private DateTime ssqs;
		private DateTime ssqz;

		public FormFB601()
		{
			InitializeComponent();
			userControlZcfzb = new UserControlZcfzb();
			AddTabPage(userControlZcfzb);
			userControlLrb = new UserControlLrb();
			AddTabPage(userControlLrb);
			userControlLrb.SSQChanged += new EventHandler(userControlLrb_SSQChanged);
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
			Name = "FormFB601";
			Text = "会计报表";
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}

		private void AddTabPage(UserControlSBXMBase userControl)
		{
			string name = userControl.GetType().Name;
			TabPage tabPage = new TabPage();
			tabPage.AutoScroll = true;
			tabPage.Name = "tabPage" + name;
			tabPage.Title = userControl.Title;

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
		}

		private UserControlSBXMBase[] pages
		{
			get { return new UserControlSBXMBase[] { userControlZcfzb, userControlLrb }; }
		}

		public string SBFileName
		{
			get
			{
				return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_"
					+ NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		private string folder
		{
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
			sbxmAbstract.Sbbdm = "FB601,FB602";
			sbxmAbstract.Sbbmc = "会计报表(资产负债表),会计报表(利润表)";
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

		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;
			ZenmetorData = null;
			string fileName = Path.Combine(folder, SBFileName);
			if (File.Exists(fileName))
				ZenmetorData = StaticLib.DeSerialize(fileName, typeof(Kjbb));

			if (ZenmetorData == null)
			{
				// 所属期：申报月份的上月
				ssqs = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1);
				ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
			}
			else
			{
				ssqs = DateTime.ParseExact((ZenmetorData as Kjbb).Head.TaxPeriodStart, "yyyyMMdd", null);
				ssqz = DateTime.ParseExact((ZenmetorData as Kjbb).Head.TaxPeriodEnd, "yyyyMMdd", null);
			}

			foreach (UserControlSBXMBase page in pages)
			{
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
			ZenmetorControlLoaded = true;
			tabControl1.SelectedTab = tabControl1.TabPages[0];
			userControlLrb.colorGround = BackGroundColor == Color.Transparent ? Color.White : BackGroundColor;
			userControlLrb.imgGroundColor = BackGroundImage;
			foreach (UserControlSBXMBase page in pages)
				page.LoadZenmetorControl();

			Kjbb zenmetor = ZenmetorData as Kjbb;
			if (zenmetor != null && zenmetor.Body != null)
			{
				if (zenmetor.Body.BalanceSheet != null)
					userControlZcfzb.SetZCFZB(zenmetor.Body.BalanceSheet);
				if (zenmetor.Body.IncomeStatement != null)
					userControlLrb.SetLRB(zenmetor.Body.IncomeStatement);
			}
			else
				userControlZcfzb.SetDateTimePickerSsq(ssqz);
			userControlLrb.SetDateTimePickerSsq(ssqz);
		}

		public override string[] GetDataFileList()
		{
			string[] signFiles = Directory.GetFiles(folder, caFileSearchPattern);
			string[] fileList = new string[signFiles.Length + 1];
			Array.Copy(signFiles, fileList, signFiles.Length);
			fileList[fileList.Length - 1] = Path.Combine(folder, SBFileName);
			return fileList;
		}

		public override bool DeleteToSendSbxm()
		{
			foreach (string fileName in GetDataFileList())
				File.Delete(fileName);
			return true;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName), Path.Combine(path, SBFileName), true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = SBFileName;
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[] { row };
		}

		/// <summary>保存：两张报表写入一份申报表，需要时逐页签名，写入发件箱</summary>
		private void Save()
		{
			userControlZcfzb.Validate();
			userControlLrb.Validate();
			ssqz = userControlZcfzb.GetDateTimePickerSsq();
			ssqs = ssqz.AddDays(-ssqz.Day + 1);

			Kjbb zenmetor = new Kjbb();
			zenmetor.Head = new KjbbHead();
			zenmetor.Head.TaxpayerName = NsrBasicInfor.Nsrmc;
			zenmetor.Head.TaxpayerId = NsrBasicInfor.Nsrsbh;
			zenmetor.Head.ReturnFormCode = NsrEnvironment.SBXMDM;
			zenmetor.Head.ReturnFormType = "0";
			zenmetor.Head.ReturnFormName = NsrEnvironment.SBXMMC;
			zenmetor.Head.ReturnPeriodMonth = NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.FilingDate = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Head.TaxAmount = "0";
			zenmetor.Head.TaxPeriodStart = ssqs.ToString("yyyyMMdd");
			zenmetor.Head.TaxPeriodEnd = ssqs.ToString("yyyyMM") + DateTime.DaysInMonth(ssqs.Year, ssqs.Month).ToString();
			zenmetor.Head.TaxItemCode = "";
			zenmetor.Head.TaxItemName = "";
			userControlZcfzb.Calculate();
			userControlLrb.Calculate();
			zenmetor.Body = new ReportBody();
			zenmetor.Body.BalanceSheet = userControlZcfzb.GetZCFZB();
			zenmetor.Body.IncomeStatement = userControlLrb.GetLRB();

			if (NsrEnvironment.SaveCASign)
			{
				string password = GetCAPassword();
				if (password == null)
					return;
				zenmetor.CASign = new CASign();
				zenmetor.CASign.BDList = new CASignItem[pages.Length];
				for (int i = 0; i < pages.Length; i++)
				{
					ZenmetorStream = new MemoryStream();
					StaticLib.Serial(zenmetor, ZenmetorStream);
					zenmetor.CASign.BDList[i] = pages[i].GetCASignItem(password);
				}
			}

			StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName));
			ZenmetorData = zenmetor;
			foreach (UserControlSBXMBase page in pages)
				page.ZenmetorData = zenmetor;
			userControlLrb.Modified = false;
			TriggerSaveEvent();
			MessageBox.Show(this, "保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void PrintPreview()
		{
			if (tabControl1.SelectedIndex == 0)
				userControlZcfzb.PrintPreview();
			else
				userControlLrb.PrintPreview();
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(toolBarClose))
				Close();
			else if (e.Button.Equals(toolBarSave))
				Save();
			else if (e.Button.Equals(toolBarPrint))
			{
				if (tabControl1.SelectedIndex == 0)
					userControlZcfzb.Print();
				else
					userControlLrb.Print();
			}
			else if (e.Button.Equals(toolBarPreview))
				PrintPreview();
		}

		private void menuItemPreView_Click(object sender, EventArgs e)
		{
			PrintPreview();
		}

		private void menuItemPageSetup_Click(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)
				userControlZcfzb.PageSetup();
			else
				userControlLrb.PageSetup();
		}

		private void userControl_ZenmetorChanged(object sender, EventArgs e)
		{
			foreach (UserControlSBXMBase page in pages)
			{
				page.HideCA();
				page.DisableCALabel();
			}
		}

		/// <summary>利润表改变所属期时资产负债表随之改变</summary>
		private void userControlLrb_SSQChanged(object sender, EventArgs e)
		{
			userControlZcfzb.SetDateTimePickerSsq(userControlLrb.SSQS);
		}
	}
}
