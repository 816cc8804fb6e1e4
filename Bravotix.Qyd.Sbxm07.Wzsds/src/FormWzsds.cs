/*
 * Hosts one data-entry control inside a window and connects the toolbar, menu, keyboard and window
 * events to that control's save, print, preview, import and page-setup routines. LoadZenmetorData
 * chooses the outbox or sent folder for the current filing month and loads the first matching
 * SB007 file. In the outbox it also reads the assessment files through SetHdZspm to fill the
 * control's Zspm and Zspm_DF values. The Load handler then uses the existHD result to decide
 * whether the form stays open and whether it can be edited.
 */
namespace Bravotix.Qyd.Sbxm07.Wzsds {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bravotix.Qyd;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Hd07;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.Print;

	public class FormWzsds : SbxmBase
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.Panel panelWzsds;
		private System.Windows.Forms.StatusBar statusBarPrompt;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		/// <summary>
		/// One control instance is created with the form and reused by every load, so values such
		/// as Zspm stay set until LoadZenmetorData or DeleteToSendSbxm changes them.
		/// </summary>
		private UserControlWzsds zenmetorWzsds = new UserControlWzsds();
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		/// <summary>
		/// Set only when the user chooses Cancel in the no-assessment prompt, which makes the Load
		/// handler close the form at once.
		/// </summary>
		private bool isCancel = false;
		/// <summary>
		/// Only SetHdZspm sets this, through LoadZenmetorData. If LoadZenmetorData has not run
		/// before the form loads, it stays false.
		/// </summary>
		private bool existHD = false;

		public FormWzsds()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormWzsds));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelWzsds = new System.Windows.Forms.Panel();
			this.statusBarPrompt = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarButtonImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.panelWzsds);
			this.panel1.Controls.Add(this.statusBarPrompt);
			this.panel1.Controls.Add(this.toolBar);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 397);
			this.panel1.TabIndex = 0;
			// 
			// panelWzsds
			// 
			this.panelWzsds.AutoScroll = true;
			this.panelWzsds.BackColor = System.Drawing.SystemColors.Info;
			this.panelWzsds.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWzsds.BackgroundImage")));
			this.panelWzsds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelWzsds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWzsds.Location = new System.Drawing.Point(0, 41);
			this.panelWzsds.Name = "panelWzsds";
			this.panelWzsds.Size = new System.Drawing.Size(464, 334);
			this.panelWzsds.TabIndex = 6;
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new System.Drawing.Point(0, 375);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																								this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new System.Drawing.Size(464, 22);
			this.statusBarPrompt.TabIndex = 5;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 448;
			// 
			// toolBar
			// 
			this.toolBar.AllowDrop = true;
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
																					   this.toolBarPrint,
																					   this.toolBarPreview,
																					   this.toolBarButtonImport,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(464, 41);
			this.toolBar.TabIndex = 3;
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
			// toolBarButtonImport
			// 
			this.toolBarButtonImport.ImageIndex = 15;
			this.toolBarButtonImport.Text = "导入";
			this.toolBarButtonImport.ToolTipText = "导入";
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
			// FormWzsds
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(464, 397);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormWzsds";
			this.Text = "FormWzsds";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormWzsds_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormWzsds_Closing);
			this.Load += new System.EventHandler(this.FormWzsds_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormWzsds_Load(object sender, System.EventArgs e) {
			// The inner if/else belongs to this if because there are no braces. In the outbox with
			// no assessment, OK keeps the form open with the control disabled, and Cancel marks
			// the form to close.
			if(NsrEnvironment.CurFolder == FolderType.ToSend && !this.existHD) 
				if(MessageBox.Show(this,"本月该申报表无核定信息，不能填写。",Application.ProductName,MessageBoxButtons.OKCancel,MessageBoxIcon.Information)==DialogResult.OK){
					this.zenmetorWzsds.Enabled =false;
				}else{
					this.isCancel = true;
				}
			// A disabled control cannot be saved, so the save button follows it. This also covers
			// the sent folder, where LoadZenmetorData has already turned save off.
			if (!this.zenmetorWzsds.Enabled)
				this.toolBarSave.Enabled = false;

			this.toolBarButtonImport.Enabled = (NsrEnvironment.CurFolder == FolderType.ToSend);
			
			// Close is called from inside Load. The flag is cleared first, so a later load of the
			// same form is not closed again.
			if (this.isCancel){
				this.Close();
				this.isCancel = false;
				return;
			}

			// The panel is cleared before the control is added, so repeated loads never place a
			// second copy in the panel.
			this.panelWzsds.Controls.Clear();
			this.panelWzsds.Controls.Add(this.zenmetorWzsds);
			this.zenmetorWzsds.Top = 0;

			this.zenmetorWzsds.StatusBarPrompt = this.statusBarPrompt;
		}

		public override void LoadZenmetorControl() {
			this.zenmetorWzsds.LoadZenmetorControl();
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			// The case numbers are positions in the toolbar's AddRange order, so reordering the
			// buttons there changes which action each button runs.
			switch (toolBar.Buttons.IndexOf(e.Button)) {
				case 0: // save
					// Saving always runs SaveXml followed by TriggerSaveEvent. Ctrl+S and the
					// close prompt use the same pair of calls.
					this.zenmetorWzsds.SaveXml();
					TriggerSaveEvent();
					break;
				case 1: // print
					this.zenmetorWzsds.Print();
					break;
				case 2: // preview
					this.zenmetorWzsds.PrintPreview();
					break;
				case 3://import
					this.Import();
					break;
				case 5: // close form
					this.Close();
					break;
				case 4: // help
					this.HelpBZ();
					break;
			}
		}

		/// <summary>
		/// A file only reaches ReadXml when the dialog returns OK. The import button itself is only
		/// enabled for the outbox.
		/// </summary>
		private void Import() {
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "申报表文件(*.xml)|*.xml";
			openFileDialog1.Multiselect = false;
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
				this.zenmetorWzsds.ReadXml(openFileDialog1.FileName);
		}

		/// <summary>
		/// Yes saves and allows the close, No allows it without saving, and Cancel returns false so
		/// the Closing handler keeps the form open. An unmodified control closes without any
		/// prompt.
		/// </summary>
		private bool IsCloseReady() {
			if (this.zenmetorWzsds.Modified) {
				DialogResult ret = MessageBox.Show("申报表已被修改，要保存吗？", "保存提示",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (ret == System.Windows.Forms.DialogResult.Yes) {
					this.zenmetorWzsds.SaveXml();
					TriggerSaveEvent();
				}
				if (ret == DialogResult.Cancel)
					return false;
			}
			return true;
		}

		public override void LoadZenmetorData() {
			// Environment and basic info are given to the control before ZenmetorInit and ReadXml
			// run further down.
			zenmetorWzsds.curEnv = this.NsrEnvironment;
			zenmetorWzsds.basicInfo = this.NsrBasicInfor;

			// A supplied background image replaces the designer image. Otherwise the panel keeps
			// its own image, and that image is passed to the control.
			if(this.BackGroundImage != null) this.panelWzsds.BackgroundImage = this.BackGroundImage;
			zenmetorWzsds.imgGroundColor = this.panelWzsds.BackgroundImage;
			zenmetorWzsds.colorGround = this.BackGroundColor;
			// A transparent background colour is replaced with white.
			if(this.BackGroundColor == Color.Transparent) zenmetorWzsds.colorGround = Color.White;
			
			this.zenmetorWzsds.Enabled =true;
			zenmetorWzsds.NewModified =true;
			zenmetorWzsds.Browsed =false;
			this.toolBarSave.Enabled = true;
			string[] filenames;
			if (NsrEnvironment.CurFolder == global::Bravotix.Qyd.Data.FolderType.ToSend) {
				this.Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
				// Files are matched by the SB007 suffix and the filing month as yyyyMM. Only the
				// first match is read below.
				filenames = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB007_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
				this.zenmetorWzsds.initcolor();

				// Runs only for the outbox, so in the sent folder existHD keeps its previous
				// value.
				this.existHD = SetHdZspm();
			}
			else {
				this.Text = "已发件\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
				this.zenmetorWzsds.Browsed = true;
				string dir = NsrEnvironment.SentDirectory;
				filenames = System.IO.Directory.GetFiles(dir,"*SB007_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
				this.zenmetorWzsds.NewModified=false;
				this.toolBarSave.Enabled =false;
			}
			this.zenmetorWzsds.ZenmetorInit();

			if(filenames.Length>0)	{
				this.zenmetorWzsds.ReadXml(filenames[0]);
				// NewModified is reset after ReadXml, so a file just loaded counts as not newly
				// modified.
				this.zenmetorWzsds.NewModified = false;
			}
			
			zenmetorWzsds.SetSsq();
			zenmetorWzsds.AutoSetYje();
		}

		private bool SetHdZspm() {
			string[] filenames;
			bool exist1 = false;
			bool exist2 = false;

 			filenames = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM_*.xml");
			DJ_SZPM djSzpm = new DJ_SZPM();
			// Without the item file, a warning is shown and false is returned, which the Load
			// handler treats as having no assessment.
			if(filenames.Length==0){
				StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
				return false;
			}
			else{
				DJ_SZPM.DeSerial(filenames[0], out djSzpm);
				
				filenames = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM1_SB_WZDQBZ*.xml");
				DM_SB_WZDQBZ dqbzItem = null;
				// The flag file is optional. Without it every item keeps the flag "0" and cannot
				// match either branch.
				if(filenames.Length>0) DM_SB_WZDQBZ.DeSerial(filenames[0],out dqbzItem);

				for (int i = 0; i < djSzpm.SZPM.Length; i ++){
					// Items are skipped unless ZSXMDM is "05", and any item whose ZSFSDM is "50"
					// is skipped too.
					if (djSzpm.SZPM[i].ZSXMDM != "05" || djSzpm.SZPM[i].ZSFSDM == "50") continue;
					string zspm = djSzpm.SZPM[i].ZSPMDM;
					string dqbz = "0";
					if(dqbzItem!=null){
						for(int j=0;j<dqbzItem.Items.Length;j++){
							if(dqbzItem.Items[j].ZSPMDM == zspm) {
								dqbz = dqbzItem.Items[j].DQBZ;
								break;
							}
						}
					}
					
					// The first qualifying item with flag "1" fills Zspm and Zspm_SL; later
					// matches are ignored. An item qualifies when its end month is blank or not
					// earlier than the month before the filing month.
					if(!exist1 && dqbz == "1"){
						if(djSzpm.SZPM[i].JSSBNY == null || djSzpm.SZPM[i].JSSBNY.Trim() == "") {
							this.zenmetorWzsds.Zspm = djSzpm.SZPM[i].ZSPMDM;
							this.zenmetorWzsds.Zspm_SL = djSzpm.SZPM[i].SL;
							exist1 = true;
						}
						else if(DateTime.ParseExact(djSzpm.SZPM[i].JSSBNY,"yyyyMM",null)>=(NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day+1)).AddMonths(-1)){
							this.zenmetorWzsds.Zspm = djSzpm.SZPM[i].ZSPMDM;
							this.zenmetorWzsds.Zspm_SL = djSzpm.SZPM[i].SL;
							exist1 = true;
						}
					}

					if(!exist2 && dqbz == "2"){
						if(djSzpm.SZPM[i].JSSBNY == null || djSzpm.SZPM[i].JSSBNY.Trim() == "") {
							this.zenmetorWzsds.Zspm_DF = djSzpm.SZPM[i].ZSPMDM;
							this.zenmetorWzsds.Zspm_DF_SL = djSzpm.SZPM[i].SL;
							exist2 = true;
						}
						else if(DateTime.ParseExact(djSzpm.SZPM[i].JSSBNY,"yyyyMM",null)>=(NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day+1)).AddMonths(-1)){
							this.zenmetorWzsds.Zspm_DF = djSzpm.SZPM[i].ZSPMDM;
							this.zenmetorWzsds.Zspm_DF_SL = djSzpm.SZPM[i].SL;
							exist2 = true;
						}
					}
				}
				// True only when both the flag "1" item and the flag "2" item were found.
				if(exist1 && exist2 != false) return true;
				else return false;
			}
		}

		/// <summary>
		/// The control's Save writes into the given path. The single row records only the file
		/// name, without its directory.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path) {
			string filename = this.zenmetorWzsds.Save(path);
			SBKZRow[] ret = new SBKZRow[1];
			ret[0] = new SBKZRow();
			ret[0].SBBDM = NsrEnvironment.SBXMDM;
			ret[0].SBBMC = NsrEnvironment.SBXMMC;
			System.IO.FileInfo theFile = new System.IO.FileInfo(filename);
			ret[0].FILENAME = theFile.Name;
			return ret;
		}

		public override string[] GetDataFileList() {
			string dir;
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
				dir = NsrEnvironment.ToSendDirectory;
			else
				dir = NsrEnvironment.SentDirectory;
			// The expected name is built exactly from the taxpayer number and the filing month.
			// Null, not an empty array, means no file exists.
			string ret = dir + "\\SB1_" + NsrBasicInfor.Nsrsbh +
				"_SB007_SB007_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			if (!System.IO.File.Exists(ret)) return null;
			return new string[]{ret};
		}

		public override bool DeleteToSendSbxm() {

			try {
				// Only this month's SB007 file in the outbox is deleted. Clearing Zspm and Zspm_DF
				// afterwards means the assessed items must be set again by LoadZenmetorData.
				string[] ret = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB007_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
				if(ret.Length!=0)
					System.IO.File.Delete(ret[0]);

				this.zenmetorWzsds.Zspm = "";
				this.zenmetorWzsds.Zspm_DF = "";

				zenmetorWzsds.NewModified = true;
				return true;
			}
			catch (Exception ex) {
				StaticLib.WrtieErrorLog(ex.ToString());
				MessageBox.Show("删除申报数据时发生错误！" + ex.Message, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}
		}

		public override SbxmAbstract GetSbxmAbstract() {

			return this.zenmetorWzsds.SbxmAbstract;
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {   
		
			if (keyData.Equals(Keys.F1)){ 
				HelpBZ();
			}

			// Compares the combined key value, so only Ctrl+S with no other modifiers saves, while
			// the save button is enabled. The key is still passed on to the base handler afterwards.
			if (this.toolBarSave.Enabled && keyData.GetHashCode() == (Keys.S.GetHashCode() + Keys.Control.GetHashCode())){
				this.zenmetorWzsds.SaveXml();
				TriggerSaveEvent();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void FormWzsds_Resize(object sender, System.EventArgs e) {
			int left;
			// Below 850 pixels the control stays at the left edge. Otherwise it is centred: a form
			// 1000 wide with a control 800 wide gives left = 100. A control wider than the form is
			// clamped to 0.
			if (this.Width < 850) left = 0;else left = (this.Width - zenmetorWzsds.Width) / 2;
			if (left < 0) left = 0;
			this.zenmetorWzsds.Location = new Point(left,0);
		}

		private void FormWzsds_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (IsCloseReady())
				e.Cancel = false;
			else
				e.Cancel = true;
		}

		private void menuItem1_Click(object sender, System.EventArgs e) {
			zenmetorWzsds.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e) {
			zenmetorWzsds.PageSetup();
		}

		private void Output() {
			FormHtmlPrint frm = new FormHtmlPrint();
			frm.PrintControls=new Control[1];
			frm.PrintControls[0]=panelWzsds;
			if(!System.IO.Directory.Exists(Application.StartupPath + "\\temp\\"))
				System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			// The HTML export always uses the fixed name wzsds.htm in a temp folder under the
			// startup path, which is created on first use.
			frm.FileName=Application.StartupPath + "\\temp\\wzsds.htm";
			frm.ShowDialog(this);
		}

		private void menuItem3_Click(object sender, System.EventArgs e) {
			Output();
		}

		private void HelpBZ() {
			// Help opens only when HELP.CHM sits in the startup folder; otherwise F1 and the help
			// button do nothing.
			if (System.IO.File.Exists(Application.StartupPath + "\\HELP.CHM"))
				Help.ShowHelp( this, Application.StartupPath + "\\HELP.CHM","11其它申报表填写说明\\5SB007.htm");
		}
	}
}
