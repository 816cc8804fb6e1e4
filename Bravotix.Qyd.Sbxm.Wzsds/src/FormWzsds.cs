/*
 * Hosts a UserControlWzsds editor for one monthly return inside a Windows Forms window, and
 * connects a toolbar, a dropdown menu and keyboard shortcuts to its save, print, preview, page
 * setup and HTML export. LoadZenmetorData configures the control from the environment and reads
 * the month's saved XML from the to-send or sent folder. The Load handler relies on the
 * NewModified flag set there: for an unsaved return it must find assessment items through
 * SetHdZspm, or else editing is disabled or the form closes. The other overrides build the
 * submission row, list the data file and delete the pending file, all keyed by month-based file
 * names.
 */
namespace Bravotix.Qyd.Sbxm.Wzsds {
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Hd;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Sbxm07.Wzsds;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;

	public class FormWzsds : SbxmBase {
		private Panel panel1;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private IContainer components;
		private ToolBarButton toolBarClose;
		private ToolBar toolBar;
		private StatusBarPanel statusBarPanel1;
		private Panel panelWzsds;
		private StatusBar statusBarPrompt;
		private ContextMenu contextMenu;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private ImageList imageList;
		private MenuItem menuItem3;
		private ToolBarButton toolBarHelp;
		/// <summary>
		/// Set when the user picks Cancel on the no-assessment prompt; FormWzsds_Load then closes
		/// the form and clears the flag.
		/// </summary>
		private bool isCancel = false;
		/// <summary>
		/// Created once with the form; LoadZenmetorData reconfigures this same instance each time
		/// data is loaded.
		/// </summary>
		private UserControlWzsds zenmetorWzsds = new UserControlWzsds();

		public FormWzsds() {
			this.InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new Container();
			ResourceManager resources = new ResourceManager(typeof(FormWzsds));
			this.panel1 = new Panel();
			this.panelWzsds = new Panel();
			this.statusBarPrompt = new StatusBar();
			this.statusBarPanel1 = new StatusBarPanel();
			this.toolBar = new ToolBar();
			this.toolBarSave = new ToolBarButton();
			this.toolBarPrint = new ToolBarButton();
			this.toolBarPreview = new ToolBarButton();
			this.contextMenu = new ContextMenu();
			this.menuItem1 = new MenuItem();
			this.menuItem2 = new MenuItem();
			this.menuItem3 = new MenuItem();
			this.toolBarHelp = new ToolBarButton();
			this.toolBarClose = new ToolBarButton();
			this.imageList = new ImageList(this.components);
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Controls.Add(this.panelWzsds);
			this.panel1.Controls.Add(this.statusBarPrompt);
			this.panel1.Controls.Add(this.toolBar);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(464, 397);
			this.panel1.TabIndex = 0;
			// 
			// panelWzsds
			// 
			this.panelWzsds.AutoScroll = true;
			this.panelWzsds.BackColor = SystemColors.Info;
			this.panelWzsds.BackgroundImage = (Image)(resources.GetObject("panelWzsds.BackgroundImage"));
			this.panelWzsds.BorderStyle = BorderStyle.Fixed3D;
			this.panelWzsds.Dock = DockStyle.Fill;
			this.panelWzsds.Location = new Point(0, 41);
			this.panelWzsds.Name = "panelWzsds";
			this.panelWzsds.Size = new Size(464, 334);
			this.panelWzsds.TabIndex = 6;
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new Point(0, 375);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new StatusBarPanel[] {
																		  this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new Size(464, 22);
			this.statusBarPrompt.TabIndex = 5;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = (Icon)(resources.GetObject("statusBarPanel1.Icon"));
			this.statusBarPanel1.Width = 448;
			// 
			// toolBar
			// 
			this.toolBar.AllowDrop = true;
			this.toolBar.Appearance = ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new ToolBarButton[] {
																  this.toolBarSave,
																  this.toolBarPrint,
																  this.toolBarPreview,
																  this.toolBarHelp,
																  this.toolBarClose});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Location = new Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new Size(464, 41);
			this.toolBar.TabIndex = 3;
			this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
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
			this.toolBarPreview.Style = ToolBarButtonStyle.DropDownButton;
			this.toolBarPreview.Text = "预览";
			this.toolBarPreview.ToolTipText = "打印预览";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new MenuItem[] {
																   this.menuItem1,
																   this.menuItem2,
																   this.menuItem3});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "打印预览";
			this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "页面设置";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "转成HTML";
			this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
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
			// imageList
			// 
			this.imageList.ImageSize = new Size(16, 16);
			this.imageList.ImageStream = (ImageListStreamer)(resources.GetObject("imageList.ImageStream"));
			this.imageList.TransparentColor = Color.Transparent;
			// 
			// FormWzsds
			// 
			this.AutoScaleBaseSize = new Size(6, 14);
			this.BackColor = SystemColors.Info;
			this.ClientSize = new Size(464, 397);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormWzsds";
			this.ShowInTaskbar = false;
			this.Text = "FormWzsds";
			this.WindowState = FormWindowState.Maximized;
			this.Resize += new EventHandler(this.FormWzsds_Resize);
			this.Closing += new CancelEventHandler(this.FormWzsds_Closing);
			this.Load += new EventHandler(this.FormWzsds_Load);
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}

		private void FormWzsds_Load(object sender, EventArgs e) {
			// NewModified stays true only when LoadZenmetorData found no saved file in the to-send
			// folder, so a fresh return needs its assessment items before it can be filled in.
			if(zenmetorWzsds.NewModified) 
			{
				if(!SetHdZspm())
				{
					// OK keeps the form open with the editor disabled, while Cancel closes the
					// form further down.
					DialogResult result = MessageBox.Show("本月该申报表无核定信息，不能填写。", "提示", MessageBoxButtons.OKCancel , MessageBoxIcon.Information);
					if(result == DialogResult.OK)
					{
						zenmetorWzsds.Enabled = false;
					}
					else
					{
						isCancel =  true;
					}
				}
				else
					zenmetorWzsds.SetSsq();
			}
			
			// Disabling the save button also blocks Ctrl+S, because ProcessCmdKey tests
			// toolBarSave.Enabled.
			if(!zenmetorWzsds.Enabled)
			{
				toolBarSave.Enabled = false;
			}

			if(isCancel)
			{
				// Close raises Closing, which runs IsCloseReady. The flag is reset so a later load
				// is not closed at once, and the early return keeps the editor out of the panel.
				this.Close();
				isCancel = false;
				return;
			}
			// Clearing first leaves the editor as the only control in the scrolling panel.
			this.panelWzsds.Controls.Clear();
			this.panelWzsds.Controls.Add(zenmetorWzsds);
			zenmetorWzsds.Top = 0;
			zenmetorWzsds.StatusBarPrompt = (statusBarPrompt);	
		}
		
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
			// Cases are chosen by the button's position in toolBar.Buttons, so the order Save,
			// Print, Preview, Help, Close set in InitializeComponent must be kept. Clicking the
			// Preview button itself, not its arrow, previews directly.
			switch(this.toolBar.Buttons.IndexOf(e.Button)) {
				case 0:
					zenmetorWzsds.SaveXml();
					this.TriggerSaveEvent();
					return;
				case 1:
					zenmetorWzsds.Print();
					return;
				case 2:
					zenmetorWzsds.PrintPreview();
					return;
				case 4:
					this.Close();
					return;
				case 3:
					this.HelpBZ();
					break;
			}
		}

		// 关闭窗口检查
		private bool IsCloseReady() {
			// Yes saves and allows closing, No closes without saving, and Cancel returns false,
			// which FormWzsds_Closing turns into e.Cancel.
			if(zenmetorWzsds.Modified)
			{
				DialogResult result=MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(result==DialogResult.Yes)
				{
					zenmetorWzsds.SaveXml();
					this.TriggerSaveEvent();
				}
				if(result==DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}

		// 装载数据
		public override void LoadZenmetorData() {
			zenmetorWzsds.curEnv = this.NsrEnvironment;
			zenmetorWzsds.basicInfo = this.NsrBasicInfor;			
			zenmetorWzsds.Version = this.Version;	// 页面在窗体装载前（发送时）也按本表的目录版本命名文件
			if(this.BackGroundImage != null) {
				panelWzsds.BackgroundImage = this.BackGroundImage;
			}
			zenmetorWzsds.imgGroundColor = panelWzsds.BackgroundImage;
			zenmetorWzsds.colorGround = this.BackGroundColor;
			// A transparent background colour is replaced by white for the editor.
			if(this.BackGroundColor == Color.Transparent) zenmetorWzsds.colorGround = Color.White;
			zenmetorWzsds.Enabled = true;
			zenmetorWzsds.NewModified = true;
			zenmetorWzsds.Browsed = false;
			toolBarSave.Enabled = true;
			string [] records;
			string subdir;
			// In the to-send folder the return stays editable. Otherwise it is opened for browsing
			// only, with saving disabled and NewModified cleared so Load skips the assessment
			// lookup. The search pattern ends with the return month as yyyyMM plus ".xml".
			if(NsrEnvironment.CurFolder == FolderType.sendBox) {
				this.Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
				records = Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB007_"+NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");	
				zenmetorWzsds.initcolor();
			}
			else {
				this.Text = "已发件\\"+NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month +"月\\" + NsrEnvironment.SBXMMC;
				zenmetorWzsds.Browsed = true;
				subdir = NsrEnvironment.SentDirectory;
				records = Directory.GetFiles(subdir,"*SB007_"+NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
				zenmetorWzsds.NewModified = false;
				toolBarSave.Enabled = false;
			}
			// Initialisation runs after the settings above and before ReadXml, so a saved file is
			// read into an initialised control.
			zenmetorWzsds.ZenmetorInit();
			// With no saved file, the control keeps the blank state from ZenmetorInit and NewModified
			// stays true.
			if(records.Length == 0)
				return;
			// Only the first matching file is read; after reading, NewModified is false, so Load
			// does no assessment check.
			zenmetorWzsds.ReadXml((string)records[0]);
			zenmetorWzsds.NewModified = false;
		}

        /// <summary>
        /// Reads the first DJ_SZPM file in the assessment folder and scans entries whose ZSXMDM is
        /// "05". The first usable entry with SL above 0.03 sets Zspm and Zspm_SL, and the first
        /// with SL below 0.04 sets Zspm_DF and Zspm_DF_SL. A rate of 0.035 qualifies for both. An
        /// entry is usable if JSSBNY is empty, or if its end month is not before the first day of
        /// the month preceding SBNY. For example, SBNY on day 15 of month M gives AddDays(-14),
        /// which is day 1 of M, then AddMonths(-1), which is day 1 of M-1, so an end month of M-1
        /// passes and M-2 fails. The method returns true only when both items were found.
        /// </summary>
        private bool SetHdZspm()
        {
            string[] paths;
            bool exist = false, exist1 = false;
            paths = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");

            if (paths.Length == 0)
            {
                StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
                return false;
            }

            DJ_SZPM sbbxx;
            DJ_SZPM.DeSerial(paths[0], out sbbxx);
            for (int i = 0; i < sbbxx.SZPM.Length; i++)
            {
                if (sbbxx.SZPM[i].ZSXMDM == "05")
                {
                    if (!exist && (Convert.ToDouble(sbbxx.SZPM[i].SL) > 0.03))
                    {

                        if (sbbxx.SZPM[i].JSSBNY == "")
                        {
                            zenmetorWzsds.Zspm = sbbxx.SZPM[i].ZSPMDM;
                            zenmetorWzsds.Zspm_SL = sbbxx.SZPM[i].SL;
                            exist = true;
                        }
                        else if (DateTime.ParseExact(sbbxx.SZPM[i].JSSBNY, "yyyyMM", null) >= NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1))
                        {
                            zenmetorWzsds.Zspm = sbbxx.SZPM[i].ZSPMDM;
                            zenmetorWzsds.Zspm_SL = sbbxx.SZPM[i].SL;
                            exist = true;
                        }
                    }

                    if (!exist1 && (Convert.ToDouble(sbbxx.SZPM[i].SL) < 0.04))
                    {
                        if (sbbxx.SZPM[i].JSSBNY == "")
                        {
                            zenmetorWzsds.Zspm_DF = sbbxx.SZPM[i].ZSPMDM;
                            zenmetorWzsds.Zspm_DF_SL = sbbxx.SZPM[i].SL;
                            exist1 = true;
                        }
                        else if (DateTime.ParseExact(sbbxx.SZPM[i].JSSBNY, "yyyyMM", null) >= NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1))
                        {
                            zenmetorWzsds.Zspm_DF = sbbxx.SZPM[i].ZSPMDM;
                            zenmetorWzsds.Zspm_DF_SL = sbbxx.SZPM[i].SL;
                            exist1 = true;
                        }
                    }
                }
            }

            if (exist && exist1)
                return true;
            else
                return false;
        }

		// 生成申报对象
		public override SBKZRow[] GenerateSBKZRows(string path) {			
			// Exactly one row is produced; FILENAME holds only the name part of the path that the
			// control's Save returns.
			string filename = this.zenmetorWzsds.Save(path);
			SBKZRow[] rows = new SBKZRow[1];
			rows[0] = new SBKZRow();
			rows[0].SBBDM = this.NsrEnvironment.SBXMDM;
			rows[0].SBBMC = this.NsrEnvironment.SBXMMC;
			FileInfo info = new FileInfo(filename);
			rows[0].FILENAME = info.Name;
			return rows;			
		}

		/// <summary>
		/// Returns null rather than an empty array when the month's file is absent. The folder
		/// follows CurFolder, as in LoadZenmetorData.
		/// </summary>
		public override string[] GetDataFileList() {
			string subdir;
			if(NsrEnvironment.CurFolder == FolderType.sendBox)
				subdir = NsrEnvironment.ToSendDirectory;
			else
				subdir = NsrEnvironment.SentDirectory;

			// This exact name must match the pattern searched in LoadZenmetorData, or a saved return
			// will not be listed.
			string filename = subdir + @"\SB0_" + this.NsrBasicInfor.Nsrsbh + "_SB007_SB007_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			if(File.Exists(filename) == false) {
				return null;
			}

			string [] list = new string[1];
			list[0] = filename;			
			return list;
		}

		// 删除申报
		public override bool DeleteToSendSbxm() {
			// Always works on the to-send folder, whatever CurFolder is. Clearing Zspm and Zspm_DF
			// and setting NewModified makes the next load repeat the assessment lookup. Any
			// exception is logged and shown, and false is returned.
			try {
				// This pattern matches the return month, and only the first match is removed.
				string[] records = Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB007_"+NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
				if (records.Length != 0)
				{
					File.Delete(records[0]);
				}
                zenmetorWzsds.Zspm = "";
                zenmetorWzsds.Zspm_DF = "";
				zenmetorWzsds.NewModified = true;
				return true;
			}
			catch(Exception ex) {
				Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(ex.ToString());
				MessageBox.Show("删除申报数据时发生错误！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

        public override SbxmAbstract GetSbxmAbstract()
        {
            return zenmetorWzsds.SbxmAbstract;
        }

		protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData) {
			if(keyData.Equals(Keys.F1)) HelpBZ();
			
			// For the Keys enum, GetHashCode equals the value, so this matches exactly Ctrl+S. The
			// key still goes on to the base class afterwards.
			if(toolBarSave.Enabled && keyData.GetHashCode() == (Keys.S.GetHashCode() + Keys.Control.GetHashCode())) {
				zenmetorWzsds.SaveXml();
				this.TriggerSaveEvent();
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Below 850 pixels wide the editor is pinned left. Otherwise it is centred, for example a
		/// width of 1000 with an 800-wide editor gives a left of 100, and a negative result is
		/// clamped to 0.
		/// </summary>
		private void FormWzsds_Resize(object sender, EventArgs e)
		{
			int setLeft;
			if(this.Width < 850) {
				setLeft = 0;
			}
			else {
				setLeft = (this.Width - zenmetorWzsds.Width) / 2;
				if (setLeft < 0) setLeft = 0;
			}
			zenmetorWzsds.Location = new Point(setLeft, 0);
		}	

		private void FormWzsds_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.IsCloseReady()) {
				e.Cancel = false;
			}
			else {
				e.Cancel =true;
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e) {
			zenmetorWzsds.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e) {
			zenmetorWzsds.PageSetup();
		}

		/// <summary>
		/// Exports the whole editor panel through FormHtmlPrint to temp\wzsds.htm under the startup
		/// folder, creating the folder first. Each export reuses that same file name.
		/// </summary>
		private void Output() {
			Bravotix.Qyd.AppForms.FormHtmlPrint fp = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			fp.PrintControls = new Control[1];
			fp.PrintControls[0] = this.panelWzsds;
			if(!Directory.Exists(Application.StartupPath + @"\temp\")){
				Directory.CreateDirectory(Application.StartupPath + @"\temp\");
			}
			fp.FileName = Application.StartupPath + @"\temp\wzsds.htm";
			fp.ShowDialog(this);
		}

		private void menuItem3_Click(object sender, System.EventArgs e) {
			Output();
		}

		/// <summary>
		/// Does nothing when HELP.CHM is absent from the startup folder. F1 and the Help button
		/// both come here.
		/// </summary>
		private void HelpBZ() {
			if(File.Exists(Application.StartupPath + @"\HELP.CHM")) {
				Help.ShowHelp(this, Application.StartupPath + @"\HELP.CHM", @"11其它申报表填写说明\5SB007.htm");
			}
		}

	}
}
