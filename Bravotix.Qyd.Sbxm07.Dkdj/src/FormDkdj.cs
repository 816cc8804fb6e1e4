/*
 * Hosts the withholding return page and drives its editing through a tool bar and the page's own
 * events: add, change, delete, save, print, import and close. Adding and changing go through the
 * row dialog FormLR; after OK, SetUnits copies the dialog's choices onto the page's properties
 * before the page's Add or SetModify is called. Editable requires both the outbox and assessed
 * items for the period; without assessed items, every button except print, preview and close is
 * turned off. The return is one XML file named from the taxpayer number, the report code and the
 * period.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm.Dkdj;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Dkdj
{
	/// <summary>
	/// 上海市代扣代缴税费申报表（SB013）：the form that hosts the withholding page
	/// UserControNewlDkdj. Lines are added and changed through the row dialog FormLR (增加, F4,
	/// 修改 or a double click), removed with 删除; 导入 reads a saved return's XML. It cannot be
	/// filled without the assessed withholding items (DJ_SDSZPM).
	/// </summary>
	public class FormDkdj : SbxmBase
	{
		private ToolBar toolBar;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarAdd;
		private ToolBarButton toolBarModify;
		private ToolBarButton toolBarDelete;
		private ToolBarButton toolBarImport;
		private ToolBarButton toolBarClose;
		private ContextMenu contextMenu;
		private Panel panel1;
		private StatusBar statusBar1;
		/// <summary>
		/// The page is created with the form, so the constructor can place it and hook its events
		/// before anything is loaded.
		/// </summary>
		private UserControNewlDkdj userControlDkdj = new UserControNewlDkdj();

		public FormDkdj()
		{
			toolBar = new ToolBar();
			toolBar.Name = "toolBar";
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.ImageList = imageListToolBar;
			toolBar.ShowToolTips = true;
			contextMenu = new ContextMenu(new MenuItem[] {
				new MenuItem("打印预览", new EventHandler(menuItemPreview_Click)),
				new MenuItem("页面设置", new EventHandler(menuItemSetup_Click)) });
			toolBarSave = NewButton("保存");
			toolBarPrint = NewButton("打印");
			toolBarPreview = NewButton("预览");
			// Preview is a drop-down button: a click on the button previews, and its arrow opens
			// the preview and page-setup menu.
			toolBarPreview.Style = ToolBarButtonStyle.DropDownButton;
			toolBarPreview.DropDownMenu = contextMenu;
			toolBarAdd = NewButton("增加");
			toolBarModify = NewButton("修改");
			toolBarDelete = NewButton("删除");
			toolBarImport = NewButton("导入");
			toolBarClose = NewButton("关闭");
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			panel1 = new Panel();
			panel1.AutoScroll = true;
			panel1.Dock = DockStyle.Fill;
			statusBar1 = new StatusBar();
			// The panel is added first and the bars after it, so the fill-docked panel takes only
			// the space the tool bar and status bar leave.
			Controls.Add(panel1);
			Controls.Add(statusBar1);
			Controls.Add(toolBar);
			panel1.Controls.Add(userControlDkdj);
			ClientSize = new Size(1000, 640);
			WindowState = FormWindowState.Maximized;
			Text = UserControNewlDkdj.BDDM_MC;
			userControlDkdj.OnAdd += new EventHandler(userControlDkdj_OnAdd);
			userControlDkdj.OnModify += new EventHandler(userControlDkdj_OnModify);
			userControlDkdj.OnDelete += new EventHandler(userControlDkdj_OnDelete);
			userControlDkdj.OnNoExistsHD += new EventHandler(userControlDkdj_OnNoExistsHD);
			Closing += new System.ComponentModel.CancelEventHandler(FormDkdj_Closing);
		}

		/// <summary>
		/// Each button is added to the bar as it is made, so the calls above set the order on
		/// screen.
		/// </summary>
		private ToolBarButton NewButton(string text)
		{
			ToolBarButton button = new ToolBarButton(text);
			button.ToolTipText = text;
			toolBar.Buttons.Add(button);
			return button;
		}

		private bool Editable
		{
			// Both must hold: a sent return, or an outbox return without assessed items, is
			// read-only.
			get { return NsrEnvironment.CurFolder == FolderType.ToSend && userControlDkdj.ExistHD; }
		}

		#region 装载
		public override void LoadZenmetorData()
		{
			userControlDkdj.NsrEnvironment = NsrEnvironment;
			userControlDkdj.NsrBasicInfor = NsrBasicInfor;
			userControlDkdj.SentSbxmNo = SentSbxmNo;
			userControlDkdj.StatusBarPrompt = statusBar1;
			// Without an image from the opener the panel keeps its own background, and the page is
			// given whatever the panel has.
			if (BackGroundImage != null)
				panel1.BackgroundImage = BackGroundImage;
			userControlDkdj.imgGroundColor = panel1.BackgroundImage;
			userControlDkdj.colorGround = BackGroundColor == Color.Transparent ? Color.White : BackGroundColor;
			userControlDkdj.InitData();
			userControlDkdj.LoadZenmetorData();
		}

		public override void LoadZenmetorControl()
		{
			userControlDkdj.LoadZenmetorControl();
			userControlDkdj.SetDisabledMode(!Editable);
			foreach (ToolBarButton button in toolBar.Buttons)
				button.Enabled = Editable || button == toolBarPrint || button == toolBarPreview || button == toolBarClose;
			// The caption shows the folder, the period and the report name, followed by the F4
			// hint.
			Text = (NsrEnvironment.CurFolder == FolderType.ToSend ? "发件箱" : "已发件") + "\\"
				+ NsrEnvironment.SBNY.ToString("yyyy年MM月") + "\\" + UserControNewlDkdj.BDDM_MC + "        按F4键录入代扣代缴税费";
		}

		/// <summary>发件箱中无代扣代缴的核定时不能填写</summary>
		public override string GetLoadError()
		{
			// Only the outbox reports this error; a sent return still opens for viewing without
			// assessed items.
			if (NsrEnvironment.CurFolder == FolderType.ToSend && !userControlDkdj.ExistHD)
				return "本期该申报表无核定信息，不能填写！";
			return string.Empty;
		}
		#endregion

		#region 申报文件
		private string sbFileName
		{
			get
			{
				// The report code appears twice, giving SB1_<识别号>_<BDDM>_<BDDM>_<yyyyMM>.xml.
				return "SB1_" + NsrBasicInfor.Nsrsbh + "_" + UserControNewlDkdj.BDDM + "_" + UserControNewlDkdj.BDDM
					+ "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}

		public override string[] GetDataFileList()
		{
			string folder = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string file = Path.Combine(folder, sbFileName);
			// Returns null rather than an empty array when the file is missing.
			if (!File.Exists(file))
				return null;
			return new string[] { file };
		}

		public override bool DeleteToSendSbxm()
		{
			string file = Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
			if (File.Exists(file))
				File.Delete(file);
			// DeleteCAMarkFile runs whether or not the return file existed.
			userControlDkdj.DeleteCAMarkFile();
			return true;
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			return userControlDkdj.SbxmAbstract;
		}
		#endregion

		#region 工具栏
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarSave)
				Save();
			else if (e.Button == toolBarPrint)
				userControlDkdj.Print();
			else if (e.Button == toolBarPreview)
				userControlDkdj.PrintPreview();
			else if (e.Button == toolBarAdd)
				Add();
			else if (e.Button == toolBarModify)
				Modify();
			else if (e.Button == toolBarDelete)
				userControlDkdj.Delete();
			else if (e.Button == toolBarImport)
				Import();
			else if (e.Button == toolBarClose)
				Close();
		}

		private void Save()
		{
			// TriggerSaveEvent fires only when the page reports a successful save.
			if (userControlDkdj.Save())
				TriggerSaveEvent();
		}

		private void Import()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "申报表文件(*.xml)|*.xml";
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				userControlDkdj.LoadZenmetorFile(dialog.FileName);
				// Marking the page modified makes closing ask whether to save the imported data.
				userControlDkdj.Modified = true;
			}
		}

		private FormLR NewFormLR()
		{
			FormLR frm = new FormLR();
			FormLR.DMSBZspm = UserControNewlDkdj.DMSBZspm;	// 本页的品目代码表（DM1_SB_ZSPM）交给行录入窗口
			frm.NsrBasicInfor = NsrBasicInfor;
			frm.Environment = NsrEnvironment;
			// InitCombobox runs last, after the code table, the taxpayer and the environment have
			// been handed over.
			frm.InitCombobox();
			return frm;
		}

		/// <summary>增加一行：在行录入窗口中选择临时纳税人、征收项目和品目，填写计税金额或课税数量</summary>
		private void Add()
		{
			FormLR frm = NewFormLR();
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// The page is touched only after OK, and SetUnits fills its properties before the
				// page's Add is called; a cancelled dialog changes nothing.
				SetUnits(frm);
				userControlDkdj.Add();
			}
		}

		/// <summary>修改当前行</summary>
		private void Modify()
		{
			// When GetModify reports nothing to change, a prompt appears and no dialog opens.
			if (!userControlDkdj.GetModify())
			{
				MessageBox.Show(this, "请先选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			FormLR frm = NewFormLR();
			// Each list is set to the entry equal to the page's current text; IndexOf gives -1
			// when there is no such entry, which leaves that list without a selection.
			frm.comboBoxNSR.SelectedIndex = frm.comboBoxNSR.Items.IndexOf(userControlDkdj.LSNSR);
			frm.comboBoxZSXM.SelectedIndex = frm.comboBoxZSXM.Items.IndexOf(userControlDkdj.ZSXM);
			frm.comboBoxZSPM.SelectedIndex = frm.comboBoxZSPM.Items.IndexOf(userControlDkdj.ZSPM);
			frm.textBoxJSJE.Value = userControlDkdj.JSJE;
			frm.textBoxJSSL.Value = userControlDkdj.KSSL;
			frm.textBoxJMSE.Value = userControlDkdj.JMSE;
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				SetUnits(frm);
				userControlDkdj.SetModify();
			}
		}

		/// <summary>行录入窗口的选择和金额交给申报表页</summary>
		private void SetUnits(FormLR frm)
		{
			userControlDkdj.LSNSR = frm.comboBoxNSR.SelectedItem.ToString();
			userControlDkdj.NSRDM = frm.textBoxNSRDM.Text;
			userControlDkdj.ZSXM = frm.comboBoxZSXM.SelectedItem.ToString();
			userControlDkdj.XMDM = frm.listBoxZSXMDM.SelectedItem.ToString();
			userControlDkdj.ZSPM = frm.comboBoxZSPM.SelectedItem.ToString();
			userControlDkdj.PMDM = frm.listBoxZSPMDM.SelectedItem.ToString();
			userControlDkdj.SL = frm.listBoxSL.SelectedItem.ToString();
			decimal sl = StaticLib.ToDecimal(userControlDkdj.SL);
			// A rate above 1 is kept as it is and one of 1 or less is multiplied by 100: "0.03"
			// gives 3, "5" gives 5 and "1" gives 100.
			userControlDkdj.SLSE = sl > 1 ? sl : sl * 100;
			userControlDkdj.JSJE = frm.textBoxJSJE.Value;
			userControlDkdj.KSSL = frm.textBoxJSSL.Value;
			userControlDkdj.JMSE = frm.textBoxJMSE.Value;
			userControlDkdj.YSSE = frm.textBoxYZSE.Value;
		}

		private void userControlDkdj_OnAdd(object sender, EventArgs e)
		{
			Add();
		}

		private void userControlDkdj_OnModify(object sender, EventArgs e)
		{
			// The page's change request opens the dialog only while editing is allowed.
			if (Editable)
				Modify();
		}

		private void userControlDkdj_OnDelete(object sender, EventArgs e)
		{
			// The page's delete request calls the page's own Delete, the same as the tool bar
			// button.
			userControlDkdj.Delete();
		}

		private void userControlDkdj_OnNoExistsHD(object sender, EventArgs e)
		{
			// Only print, preview and close are left enabled; the same three buttons stay on in
			// LoadZenmetorControl when editing is not allowed.
			foreach (ToolBarButton button in toolBar.Buttons)
				button.Enabled = button == toolBarPrint || button == toolBarPreview || button == toolBarClose;
		}

		private void menuItemPreview_Click(object sender, EventArgs e)
		{
			userControlDkdj.PrintPreview();
		}

		private void menuItemSetup_Click(object sender, EventArgs e)
		{
			userControlDkdj.PrintSetup();
		}
		#endregion

		private void FormDkdj_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an outbox return with unsaved changes asks; a null environment, a sent return
			// or no change lets the form close at once.
			if (NsrEnvironment == null || NsrEnvironment.CurFolder != FolderType.ToSend || !userControlDkdj.Modified)
				return;
			DialogResult result = MessageBox.Show(this, "申报表已被修改，要保存吗？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes saves and then closes, No closes without saving, and Cancel keeps the form open.
			if (result == DialogResult.Yes)
				Save();
			else if (result == DialogResult.Cancel)
				e.Cancel = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+S follows the save button's state; while saving is disabled the key goes on to
			// the base handling.
			if (keyData == (Keys.Control | Keys.S) && toolBarSave.Enabled)
			{
				Save();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
