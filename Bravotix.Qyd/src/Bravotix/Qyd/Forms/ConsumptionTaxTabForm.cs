/*
 * Shows the pages of a consumption tax return in tabs under a tool bar and drives them as one
 * return. LoadZenmetorData finds the saved file and gives every page the same environment,
 * registration data, return object and period before each page loads; LoadZenmetorControl then
 * builds the pages' controls. Save builds a new return object, fills its Head and DataHead, lets
 * each page add its section in tab order, optionally signs it and writes it to the outbox. One
 * file name serves lookup, deletion, copying and the summary.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 消费税申报表窗体：what the 07 consumption tax forms (FormSB059 ... FormSB063,
	/// laid out as their sibling forms FormSB071 and FormSB068) share:
	/// a tool bar (save, print, preview, 带征, close) over tabs holding the part's pages
	/// (AddTabPage), each of which loads and saves its own section of the return. The return (its
	/// data class has Head, Body with its DataHead, and CASign, read and written through
	/// DataElements) is saved as SB版本_纳税人识别号_申报项目_申报项目_yyyyMM.xml in the outbox, with
	/// the tax (SE) a derived form gives (Tax).
	/// </summary>
	public abstract class ConsumptionTaxTabForm : SbxmBase
	{
		protected ToolBar toolBar;
		protected ToolBarButton toolBarSave;
		protected ToolBarButton toolBarPrint;
		protected ToolBarButton toolBarPreview;
		protected ToolBarButton toolBarCalc;
		protected ToolBarButton toolBarClose;
		private Panel panelZenmetor;
		protected TabControl tabControl1;
		private FormSzdz frmSzdz;

		private string title;
		private Type dataType;
		private string sbbdm;
		private int firstScheduleTab;

		/// <param name="title">申报表名称</param>
		/// <param name="dataType">申报表的数据类</param>
		/// <param name="sbbdm">附表的表代码（申报摘要，接在申报项目之后，如“,FB060,FB061”）</param>
		/// <param name="firstScheduleTab">名称列入申报摘要的第一页（主表一页时为1）</param>
		protected ConsumptionTaxTabForm(string title, Type dataType, string sbbdm, int firstScheduleTab)
		{
			this.title = title;
			this.dataType = dataType;
			this.sbbdm = sbbdm;
			this.firstScheduleTab = firstScheduleTab;
			toolBar = new ToolBar();
			toolBarSave = NewButton("保存", "保存申报表", 1);
			toolBarPrint = NewButton("打印", "打印当前申报表", 3);
			toolBarPreview = NewButton("预览", "打印预览", 4);
			toolBarCalc = NewButton("带征", "带征信息", 5);
			toolBarClose = NewButton("关闭", "关闭退出", 6);
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.ButtonSize = new Size(31, 35);
			toolBar.ImageList = imageListToolBar;
			toolBar.ShowToolTips = true;
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			panelZenmetor = new Panel();
			panelZenmetor.AutoScroll = true;
			panelZenmetor.BorderStyle = BorderStyle.FixedSingle;
			panelZenmetor.Dock = DockStyle.Fill;
			tabControl1 = new TabControl();
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.PositionTop = true;
			tabControl1.ShowArrows = true;
			tabControl1.ShrinkPagesToFit = false;
			panelZenmetor.Controls.Add(tabControl1);
			// Adding the fill panel before the tool bar puts the tool bar later in Controls. It is
			// therefore docked first and takes the top edge, and the panel fills the rest.
			Controls.Add(panelZenmetor);
			Controls.Add(toolBar);
			ClientSize = new Size(900, 600);
			StartPosition = FormStartPosition.CenterScreen;
			WindowState = FormWindowState.Maximized;
			Text = title;
		}

		private ToolBarButton NewButton(string text, string toolTip, int imageIndex)
		{
			ToolBarButton button = new ToolBarButton();
			button.Text = text;
			button.ToolTipText = toolTip;
			button.ImageIndex = imageIndex;
			toolBar.Buttons.Add(button);
			return button;
		}

		/// <summary>
		/// Each page is nested TabPage → Panel → user control. The loops and currentUserControl
		/// reach the page as Controls[0].Controls[0], so pages must be added only through this
		/// method.
		/// </summary>
		protected void AddTabPage(UserControlSBXMBase userControl)
		{
			TabPage tabPage = new TabPage();
			tabPage.AutoScroll = true;
			tabPage.Title = userControl.Title;
			Panel panel = new Panel();
			panel.AutoScroll = true;
			panel.Dock = DockStyle.Fill;
			tabPage.Controls.Add(panel);
			panel.Controls.Add(userControl);
			tabControl1.TabPages.Add(tabPage);
		}

		private Control currentUserControl
		{
			get
			{
				// Returns null when no tab is selected or the selected tab lacks that nesting.
				if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Controls.Count > 0 && tabControl1.SelectedTab.Controls[0].Controls.Count > 0)
					return tabControl1.SelectedTab.Controls[0].Controls[0];
				return null;
			}
		}

		private string sbFileName
		{
			// The account's identifier, the item code (twice) and the declaration month form the
			// name. That gives one file per account, item and month, looked up in the outbox or
			// the sent folder.
			get { return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
		}

		protected override string Title
		{
			get { return title; }
		}

		protected override bool ShowF12
		{
			get { return true; }
		}

		/// <summary>本期应补（退）税额（申报表的税额）：没有主表的申报表为0</summary>
		protected virtual decimal Tax
		{
			get { return decimal.Zero; }
		}

		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;
			DJ_SZPM szpm = base.LoadSZPM(false);
			if (szpm == null)
				szpm = new DJ_SZPM();
			if (szpm.SZPM == null)
				szpm.SZPM = new DJ_SZPMRow[0];
			// Cleared first, so a missing file leaves no data from an earlier load.
			ZenmetorData = null;
			string file = Path.Combine(NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory, sbFileName);
			if (File.Exists(file))
				ZenmetorData = StaticLib.DeSerialize(file, dataType);
			// For a sent return the period is taken from the saved Head in yyyyMMdd form, so the
			// return shows the period it was filed for. ParseExact throws if either date is
			// missing or malformed.
			if (ZenmetorData != null && NsrEnvironment.CurFolder == FolderType.Sent)
			{
				object head = DataElements.Get(ZenmetorData, "Head");
				SSQS = DateTime.ParseExact((string)DataElements.Get(head, "SSQS"), "yyyyMMdd", null);
				SSQZ = DateTime.ParseExact((string)DataElements.Get(head, "SSQZ"), "yyyyMMdd", null);
			}
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				// Every page shares the one return object, and each property is set before the
				// page's LoadZenmetorData runs.
				UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
				control.NsrEnvironment = NsrEnvironment;
				control.NsrBasicInfor = NsrBasicInfor;
				control.DJ_SZPM07 = szpm;
				control.ZenmetorData = ZenmetorData;
				control.SSQS = SSQS;
				control.SSQZ = SSQZ;
				control.LoadZenmetorData();
			}
		}

		public override void LoadZenmetorControl()
		{
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
				control.BackColor = BackGroundColor;
				control.BackgroundImage = BackGroundImage;
				control.LoadZenmetorControl();
			}
			// TabPages[0] throws if no page was added, so derived forms must add their pages
			// before loading.
			tabControl1.SelectedTab = tabControl1.TabPages[0];
			ZenmetorControlLoaded = true;
			// Save and 带征 are enabled only while the return is in the outbox folder.
			toolBarSave.Enabled = toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
		}

		public override string GetLoadError()
		{
			if (NsrEnvironment.CurFolder == FolderType.ToSend && !ExistHeDing)
				return "本期该申报表无核定信息，不能填写！";
			return string.Empty;
		}

		/// <summary>保存之前（审核）：false stops the save</summary>
		protected virtual bool BeforeSave()
		{
			return true;
		}

		private void Save()
		{
			(currentUserControl as UserControlSBXMBase).PostEditor();
			if (!BeforeSave())
				return;
			// Each save builds a new return object. Nothing from the loaded file is carried over
			// except what the pages write back.
			object zenmetorData = Activator.CreateInstance(dataType);
			object head = DataElements.New(zenmetorData, "Head");
			DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
			DataElements.Set(head, "NSRMC", NsrBasicInfor.Nsrmc);
			DataElements.Set(head, "SBBDM", NsrEnvironment.SBXMDM);
			DataElements.Set(head, "SBBMC", NsrEnvironment.SBXMMC);
			DataElements.Set(head, "SBBLX", "0");
			DataElements.Set(head, "SBNY", NsrEnvironment.SBNY.ToString("yyyyMM"));
			DataElements.Set(head, "SSQS", SSQS.ToString("yyyyMMdd"));
			DataElements.Set(head, "SSQZ", SSQZ.ToString("yyyyMMdd"));
			DataElements.Set(head, "SBRQ", NsrEnvironment.CurDate.ToString("yyyyMMdd"));
			DataElements.Set(head, "ZSXMDM", "03");
			DataElements.Set(head, "ZSXMMC", "消费税");
			// SE is Tax rounded by ReportHelper.Round.
			DataElements.Set(head, "SE", StaticLib.DecimalToString(ReportHelper.Round(Tax)));
			object dataHead = DataElements.New(DataElements.New(zenmetorData, "Body"), "DataHead");
			DataElements.Set(dataHead, "NSRNM", NsrBasicInfor.Nsrnm);
			DataElements.Set(dataHead, "NSRSBH", NsrBasicInfor.Nsrsbh);
			DataElements.Set(dataHead, "SWGLM", NsrBasicInfor.Nsrnm);
			DataElements.Set(dataHead, "JJLX", string.Empty);
			DataElements.Set(dataHead, "ZCLX", NsrBasicInfor.Djlxmc);
			DataElements.Set(dataHead, "DZ", NsrBasicInfor.Jydz);
			DataElements.Set(dataHead, "KHYH", NsrBasicInfor.Khyhmc);
			DataElements.Set(dataHead, "KHZH", NsrBasicInfor.Khzh);

			// The pages write their sections into the same object in tab order.
			foreach (TabPage tabPage in tabControl1.TabPages)
				(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetorData);
			if (NsrEnvironment.SaveCASign)
			{
				string caPassword = GetCAPassword();
				// A null password ends the save: nothing is written, ZenmetorData stays as it was
				// and no save event fires.
				if (caPassword == null)
					return;
				CASign caSign = new CASign();
				caSign.BDList = new CASignItem[tabControl1.TabPages.Count];
				DataElements.Set(zenmetorData, "CASign", caSign);
				// CASign is attached before the loop and BDList fills as the loop goes, so the
				// serialization made for page i already holds the items of pages 0 to i-1. A new
				// ZenmetorStream is set before each GetCASignItem call.
				for (int i = 0; i < tabControl1.TabPages.Count; i++)
				{
					ZenmetorStream = new MemoryStream();
					StaticLib.Serial(zenmetorData, ZenmetorStream);
					caSign.BDList[i] = (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(caPassword);
				}
			}
			StaticLib.Serial(zenmetorData, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			// Keeping the saved object lets GetSbxmAbstract read the new Head and its SE.
			ZenmetorData = zenmetorData;
			TriggerSaveEvent();
			// The message shows Tax unrounded, with two decimals and group separators.
			MessageBox.Show(this, "申报表保存成功！\r\n税额：" + Tax.ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			object head = ZenmetorData == null ? null : DataElements.Get(ZenmetorData, "Head");
			SbxmAbstract sa = new SbxmAbstract();
			sa.Nsrmc = NsrEnvironment.Nsrmc;
			sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
			// sbbdm begins with a comma, so the codes join into one comma-separated list.
			sa.Sbbdm = NsrEnvironment.SBXMDM + sbbdm;
			sa.Sbblx = "0";
			sa.Sbbmc = NsrEnvironment.SBXMMC;
			// Worked example: with firstScheduleTab 1 and three tabs, the names are SBXMMC
			// followed by the titles of tabs 1 and 2. The main page's title is left out.
			for (int i = firstScheduleTab; i < tabControl1.TabPages.Count; i++)
				sa.Sbbmc += "," + tabControl1.TabPages[i].Title;
			if (NsrEnvironment.SaveCASign)
			{
				sa.Sbbdm += ",CASign";
				sa.Sbbmc += ",CA签名";
			}
			sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// SE comes from the saved Head, or "0" when nothing has been saved. It also feeds the
			// DZSE calculation below.
			sa.SE = head == null ? "0" : (string)DataElements.Get(head, "SE");
			sa.SSQS = SSQS.ToString("yyyyMMdd");
			sa.SSQZ = SSQZ.ToString("yyyyMMdd");
			sa.ZSXMDM = "03";
			sa.ZSXMMC = "消费税";
			FormSzdz szdz = new FormSzdz();
			szdz.Zsxmdm = "03";
			szdz.SBNY = NsrEnvironment.SBNY;
			szdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			ArrayList dzInfos = new ArrayList();
			dzInfos.Add(new DZInfo("03", string.Empty, decimal.Zero, StaticLib.ToDecimal(sa.SE)));
			szdz.DZInfos = dzInfos;
			sa.DZSE = szdz.Dzse.ToString();
			return sa;
		}
		public override string[] GetDataFileList()
		{
			// The CA signature files matching caFileSearchPattern come first and the return file
			// last. The return file is listed whether or not it exists.
			string directory = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string[] caSignFiles = Directory.GetFiles(directory, caFileSearchPattern);
			string[] dataFileList = new string[caSignFiles.Length + 1];
			Array.Copy(caSignFiles, dataFileList, caSignFiles.Length);
			dataFileList[dataFileList.Length - 1] = Path.Combine(directory, sbFileName);
			return dataFileList;
		}

		public override bool DeleteToSendSbxm()
		{
			// Deletes in whichever folder GetDataFileList chose from CurFolder. File.Delete
			// ignores a listed file that does not exist.
			foreach (string file in GetDataFileList())
				File.Delete(file);
			return true;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Always copies from the outbox, whatever the current folder, and overwrites a file of
			// the same name in path.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = sbFileName;
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[] { row };
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarSave)
				Save();
			else if (e.Button == toolBarPrint)
				PrintLink().Print();
			else if (e.Button == toolBarPreview)
				PrintLink().PrintPreview(this);
			else if (e.Button == toolBarCalc)
				ShowSzdzInfo();
			else if (e.Button == toolBarClose)
				Close();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F12 opens the info window and is then still passed to the base handling.
			if (keyData == Keys.F12)
				ShowSzdzInfo();
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>当前申报表页的打印：按帐户的页面设置</summary>
		private ContainerPrintLink PrintLink()
		{
			PrintingSystem ps = new PrintingSystem();
			FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
			setup.ZenmetorPageSetup(ref ps);
			ContainerPrintLink link = new ContainerPrintLink(ps);
			// The current page control is printed as one container, at its width plus 4 pixels.
			link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
			link.Container = currentUserControl;
			link.ContainerTopLeft = new Point(0, 0);
			return link;
		}

		/// <summary>带征信息：按本期应补（退）税额计算的附加税费</summary>
		private void ShowSzdzInfo()
		{
			// Only one info window stays open: an earlier one is closed before a new one is made.
			if (frmSzdz != null)
				frmSzdz.Close();
			frmSzdz = new FormSzdz();
			frmSzdz.Zsxmdm = "03";
			frmSzdz.SBNY = NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			ArrayList dzInfos = new ArrayList();
			dzInfos.Add(new DZInfo("03", string.Empty, decimal.Zero, Tax));
			frmSzdz.DZInfos = dzInfos;
			// The window is placed at this form's right edge, level with its top.
			frmSzdz.Location = new Point(Width - frmSzdz.Width, Location.Y);
			frmSzdz.Show();
		}
	}
}
