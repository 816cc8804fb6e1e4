/*
 * Hosts the consumption tax page in a window with a tool bar and does the form-level file work. It
 * passes the environment and taxpayer to the page and has it load, writes the return the page
 * fills to the to-send directory (optionally signed), and lists, deletes and copies that file for
 * transmission. It also opens the 带征 window from the button or F12. The file name depends only on
 * the item code and declaration month. The noAssessment flag, set through the page's event,
 * becomes a load error for returns still to be sent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Xfs
{
	/// <summary>
	/// 消费税纳税申报表（SB003）：the form the old catalog (version "0") names for SB003, laid out
	/// as its sibling, the old business tax form (021's
	/// FormYys): a tool bar (save, print, preview, 带征, close) over the page UserControlXfs, which
	/// reads and writes the return (SB0_纳税人识别号_SB003_SB003_yyyyMM.xml) itself.
	/// </summary>
	public class FormXfs : SbxmBase
	{
		private ToolBar toolBar;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarCalc;
		private ToolBarButton toolBarClose;
		private Panel panel1;
		private UserControlXfs controlXfs;
		private FormSzdz frmSzdz;
		/// <summary>
		/// Reset on each load and set only by controlXfs_NoAssessment.
		/// </summary>
		private bool noAssessment;

		public FormXfs()
		{
			// The tool bar must exist before NewButton runs, because NewButton adds each button to
			// it.
			toolBar = new ToolBar();
			toolBarSave = NewButton("保存", "保存申报表", 1);
			toolBarPrint = NewButton("打印", "打印申报表", 3);
			toolBarPreview = NewButton("预览", "打印预览", 4);
			toolBarCalc = NewButton("带征", "带征信息", 5);
			toolBarClose = NewButton("关闭", "关闭退出", 6);
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.ButtonSize = new Size(31, 35);
			toolBar.ImageList = imageListToolBar;
			toolBar.ShowToolTips = true;
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			panel1 = new Panel();
			panel1.AutoScroll = true;
			panel1.Dock = DockStyle.Fill;
			controlXfs = new UserControlXfs();
			// The handler only sets noAssessment.
			controlXfs.a += new EventHandler(controlXfs_NoAssessment);
			panel1.Controls.Add(controlXfs);
			// The fill panel is added before the tool bar because WinForms docks the later-added
			// control first, so the tool bar takes the top and the panel the rest.
			Controls.Add(panel1);
			Controls.Add(toolBar);
			ClientSize = new Size(1060, 640);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "消费税纳税申报表";
		}

		private ToolBarButton NewButton(string text, string toolTip, int imageIndex)
		{
			ToolBarButton button = new ToolBarButton();
			button.Text = text;
			button.ToolTipText = toolTip;
			// The index points into the inherited imageListToolBar.
			button.ImageIndex = imageIndex;
			toolBar.Buttons.Add(button);
			return button;
		}

		private string sbFileName
		{
			get { return GetZenmetorFileName(NsrEnvironment.SBXMDM, NsrEnvironment.SBNY.ToString("yyyyMM")); }
		}

		protected override string Title
		{
			get { return "消费税纳税申报表"; }
		}

		protected override bool ShowF12
		{
			get { return true; }
		}

		private void controlXfs_NoAssessment(object sender, EventArgs e)
		{
			noAssessment = true;
		}

		public override void LoadZenmetorData()
		{
			// Reset first so a flag from an earlier load does not carry over.
			noAssessment = false;
			// Environment and taxpayer reach the page before InitData, SetSsq and LoadZenmetorData
			// run, in that order; the loaded object then becomes this form's data.
			controlXfs.NsrEnvironment = NsrEnvironment;
			controlXfs.NsrBasicInfor = NsrBasicInfor;
			controlXfs.imgGroundColor = BackGroundImage;
			// A transparent background is replaced by white.
			controlXfs.colorGround = BackGroundColor == Color.Transparent ? Color.White : BackGroundColor;
			controlXfs.InitData();
			controlXfs.SetSsq();
			controlXfs.LoadZenmetorData();
			ZenmetorData = controlXfs.ZenmetorData;
		}

		public override void LoadZenmetorControl()
		{
			controlXfs.LoadZenmetorControl();
			// Saving and 带征 are enabled only for returns in the to-send folder.
			toolBarSave.Enabled = toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
		}

		public override string GetLoadError()
		{
			if (NsrEnvironment.CurFolder == FolderType.ToSend && noAssessment)
				return "本期该申报表无核定信息，不能填写！";
			return string.Empty;
		}

		private void Save()
		{
			// PostEditor commits the pending edit and recalculates, so the saved figures match the
			// screen.
			controlXfs.PostEditor();
			Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs xfs = new Bravotix.Qyd.Data.Zenmetor.Xfs.Xfs();
			controlXfs.Save(xfs);
			if (NsrEnvironment.SaveCASign)
			{
				// With signing on, a null password cancels the whole save before anything is
				// written.
				string caPassword = GetCAPassword();
				if (caPassword == null)
					return;
				// The stream is serialized before CASign is attached, so it holds the return
				// without the signature.
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(xfs, ZenmetorStream);
				xfs.CASign = new CASign();
				xfs.CASign.BDList = new CASignItem[] { controlXfs.GetCASignItem(caPassword) };
			}
			StaticLib.Serial(xfs, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			ZenmetorData = xfs;
			TriggerSaveEvent();
			// SE is parsed back from the saved head and shown with thousands separators.
			MessageBox.Show(this, "申报表保存成功！\r\n税额：" + StaticLib.ToDecimal(xfs.Head.SE).ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			// A FormSzdz is built here only to compute the 带征 amount and is never shown.
			SbxmAbstract sa = controlXfs.SbxmAbstract;
			FormSzdz szdz = new FormSzdz();
			szdz.Zsxmdm = UserControlXfs.ZSXMDM;
			szdz.SBNY = NsrEnvironment.SBNY;
			szdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			szdz.DZInfos = controlXfs.DZInfos;
			sa.DZSE = szdz.Dzse.ToString();
			return sa;
		}

		public override string[] GetDataFileList()
		{
			// Reads from the folder being viewed; the signature files come first, and the return
			// file is always last.
			string directory = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string[] caSignFiles = Directory.GetFiles(directory, caFileSearchPattern);
			string[] dataFileList = new string[caSignFiles.Length + 1];
			Array.Copy(caSignFiles, dataFileList, caSignFiles.Length);
			dataFileList[dataFileList.Length - 1] = Path.Combine(directory, sbFileName);
			return dataFileList;
		}

		public override bool DeleteToSendSbxm()
		{
			// Every listed file is deleted, and the result is always true.
			foreach (string file in GetDataFileList())
				File.Delete(file);
			return true;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// The return is copied into path, overwriting any file there, and reported as the only
			// row.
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
				controlXfs.Print();
			else if (e.Button == toolBarPreview)
				controlXfs.PrintPreview();
			else if (e.Button == toolBarCalc)
				ShowSzdzInfo();
			else if (e.Button == toolBarClose)
				Close();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F12 opens the 带征 window, and the key still goes on to the base handling.
			if (keyData == Keys.F12)
				ShowSzdzInfo();
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>带征信息：按各行的税额计算的附加税费</summary>
		private void ShowSzdzInfo()
		{
			// A window opened earlier is closed so only one stays open.
			if (frmSzdz != null)
				frmSzdz.Close();
			frmSzdz = new FormSzdz();
			frmSzdz.Zsxmdm = UserControlXfs.ZSXMDM;
			frmSzdz.SBNY = NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			frmSzdz.DZInfos = controlXfs.DZInfos;
			// x is this form's width minus the window's width, e.g. 1060 − 300 = 760, and y is
			// this form's top.
			frmSzdz.Location = new Point(Width - frmSzdz.Width, Location.Y);
			frmSzdz.Show();
		}
	}
}
