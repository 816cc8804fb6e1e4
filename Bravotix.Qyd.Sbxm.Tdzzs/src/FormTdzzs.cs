/*
 * Hosts one UserControlTdzzs editor in a form with Save, Print, Preview, Help and Close buttons
 * and sends each action to that control. LoadZenmetorData picks the outbox or sent folder from
 * NsrEnvironment.CurFolder and finds the period's XML file by SBXMDM and the SBNY month. It either
 * reads that file or, for a new outbox form, takes the ZSPMDM from the DJ_SZPM assessment file.
 * The Load handler then puts the control on the panel, or closes the form if the user cancelled
 * the no-assessment prompt. Saving always runs the control's SaveXml and then TriggerSaveEvent,
 * while the SbxmBase overrides report or delete the saved file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd;

namespace Bravotix.Qyd.Sbxm.Tdzzs
{
	/// <summary>
	/// The form holds little state of its own: the editor control keeps the data and the Modified
	/// and NewModified flags, and the form reads and sets them.
	/// </summary>
	public class FormTdzzs : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single editor instance lives as long as the form, and every load, save, print and
        /// delete goes through it.
        /// </summary>
        private UserControlTdzzs zenmetorTdzzs = new UserControlTdzzs();
        private NsrEnvironment formEnv = new NsrEnvironment();
        private System.Windows.Forms.Panel panelTdzzs;
        private System.Windows.Forms.StatusBar statusBarPrompt;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        /// <summary>
        /// Carries the user's cancel from LoadZenmetorData to the Load handler.
        /// </summary>
        private bool isCancel;

		public FormTdzzs()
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTdzzs));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusBarPrompt = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.panelTdzzs = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSave,
            this.toolBarPrint,
            this.toolBarPreview,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(392, 41);
            this.toolBar.TabIndex = 3;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarSave
            // 
            this.toolBarSave.ImageIndex = 0;
            this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存申报表";
            // 
            // toolBarPrint
            // 
            this.toolBarPrint.ImageIndex = 2;
            this.toolBarPrint.Text = "打印";
            this.toolBarPrint.ToolTipText = "打印当前申报表";
            // 
            // toolBarPreview
            // 
            this.toolBarPreview.DropDownMenu = this.contextMenu;
            this.toolBarPreview.ImageIndex = 3;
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
            // toolBarHelp
            // 
            this.toolBarHelp.ImageIndex = 14;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助";
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 5;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusBarPrompt
            // 
            this.statusBarPrompt.Location = new System.Drawing.Point(0, 383);
            this.statusBarPrompt.Name = "statusBarPrompt";
            this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
			this.statusBarPanel1});
            this.statusBarPrompt.ShowPanels = true;
            this.statusBarPrompt.Size = new System.Drawing.Size(392, 22);
            this.statusBarPrompt.TabIndex = 4;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Width = 376;
            // 
            // panelTdzzs
            // 
            this.panelTdzzs.AutoScroll = true;
            this.panelTdzzs.BackColor = System.Drawing.SystemColors.Info;
            this.panelTdzzs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTdzzs.BackgroundImage")));
            this.panelTdzzs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTdzzs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTdzzs.Location = new System.Drawing.Point(0, 41);
            this.panelTdzzs.Name = "panelTdzzs";
            this.panelTdzzs.Size = new System.Drawing.Size(392, 342);
            this.panelTdzzs.TabIndex = 5;
            //
            // FormTdzzs
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(392, 405);
            this.Controls.Add(this.panelTdzzs);
            this.Controls.Add(this.statusBarPrompt);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormTdzzs";
            this.ShowInTaskbar = false;
            this.Text = "FormTdzzs";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormTdzzs_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTdzzs_Closing);
            this.Load += new System.EventHandler(this.FormTdzzs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs after LoadZenmetorData has set up the editor; this handler only docks the control
        /// and sets the Save button.
        /// </summary>
        private void FormTdzzs_Load(object sender, System.EventArgs e)
        {
            // isCancel is set by LoadZenmetorData when the user cancels the "no assessment" prompt, so
            // the form closes as soon as it loads and the flag is reset for the next load.
            if (isCancel)
            {
                this.Close();
                isCancel = false;
                return ;
            }
            // Only the outbox enables saving here; for the sent folder LoadZenmetorData has already
            // disabled the Save button.
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
                toolBarSave.Enabled = true;
            // Clearing first keeps the panel from holding more than one copy of the editor if the
            // form loads again.
            panelTdzzs.Controls.Clear();
            panelTdzzs.Controls.Add(zenmetorTdzzs);
            zenmetorTdzzs.Top = 10;
            zenmetorTdzzs.StatusBarPrompt = this.statusBarPrompt;
        }

        /// <summary>
        /// Returns true when a matching assessment entry sets zenmetorTdzzs.Zspm; returns false
        /// when the DJ_SZPM file is missing or no entry qualifies.
        /// </summary>
        private bool SetHdZspm()
        {
            // Only the first file that matches the pattern is read.
            string[] fileList = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
            DJ_SZPM dj_szpm = new DJ_SZPM();
            if (fileList.Length == 0)
            {
                MessageBox.Show("系统找不到税种项目核定信息文件", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            DJ_SZPM.DeSerial(fileList[0], out dj_szpm);
            for (int i = 0; i < dj_szpm.SZPM.Length; i++)
            {
                // Entries with another ZSXMDM are skipped, and the first one that qualifies wins.
                if (dj_szpm.SZPM[i].ZSXMDM == "15")
                {
                    // An empty JSSBNY has no end month, so the entry counts as still valid.
                    if (dj_szpm.SZPM[i].JSSBNY == "")
                    {
                        zenmetorTdzzs.Zspm = dj_szpm.SZPM[i].ZSPMDM;
                        return true;
                    }
                    else
                        if (DateTime.ParseExact(dj_szpm.SZPM[i].JSSBNY, "yyyyMM", null) >= NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1))
                    {
                        zenmetorTdzzs.Zspm = dj_szpm.SZPM[i].ZSPMDM;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false to keep the form open. No closes without saving, Yes closes only if
        /// SaveXml succeeds, and an unmodified editor closes at once.
        /// </summary>
        private bool IsCloseReady()
        {
            DialogResult r;

            if (zenmetorTdzzs.Modified == true)
            {
                r = MessageBox.Show("申报表已被修改，要保存吗？", "保存提示",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    if (!zenmetorTdzzs.SaveXml())
                        return false;
                    TriggerSaveEvent();

                }
                // Cancel is checked after Yes, so a Yes that saves falls through to return true.
                if (r == DialogResult.Cancel)
                {
                    return false;
                }

            }
            return true ;
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The index follows the AddRange order in InitializeComponent: 0 Save, 1 Print, 2
            // Preview, 3 Help, 4 Close. Reordering the buttons changes these cases.
            switch (toolBar.Buttons.IndexOf(e.Button))
            {
                case 0:
                    if (zenmetorTdzzs.SaveXml())
                        TriggerSaveEvent();
                    break;
                case 1:
                    zenmetorTdzzs.Print();
                    break;
                case 2:
                    zenmetorTdzzs.PrintPreview();
                    break;
                case 4:
                    Close();
                    break;
                case 3:
                    HelpBZ();
                    break;
            }
        }

        /// <summary>
        /// Resets the editor to an editable new state, then narrows it for the sent folder or when
        /// no assessment exists.
        /// </summary>
        public override void LoadZenmetorData()
        {
            zenmetorTdzzs.curEnv = NsrEnvironment;
            zenmetorTdzzs.basicInfo = NsrBasicInfor;
            String[] files;
            String sbxmdm = NsrEnvironment.SBXMDM;
            // A background image from the base replaces the designer image, and a transparent
            // colour is turned into white for the editor.
            if (BackGroundImage != null)
                this.panelTdzzs.BackgroundImage = BackGroundImage;
            zenmetorTdzzs.imgGroundColor = this.panelTdzzs.BackgroundImage;
            zenmetorTdzzs.colorGround = BackGroundColor;
            if (BackGroundColor == Color.Transparent)
                zenmetorTdzzs.colorGround = Color.White;

            zenmetorTdzzs.Enabled = true;
            zenmetorTdzzs.NewModified = true ;
            this.toolBarSave.Enabled = true;
            zenmetorTdzzs.Browsed = false;

            if (NsrEnvironment.CurFolder == FolderType.发件箱)
            {
                this.Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month +"月\\" + NsrEnvironment.SBXMMC;

                zenmetorTdzzs.Browsed = false;
                zenmetorTdzzs.initcolor();
                // Only "SB012" gets its own pattern; any other SBXMDM looks for SB023 files.
                if (sbxmdm == "SB012")
                    files =
                        Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB012_" +
                        NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                else
                    files =
                        Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB023_" +
                        NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
            }
            else
            {
                this.Text = "已发件\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month +"月\\" + NsrEnvironment.SBXMMC;
                zenmetorTdzzs.Browsed = true;
                String path = NsrEnvironment.SentDirectory;

                if (sbxmdm == "SB012")
                    files =
                        Directory.GetFiles(path, "*SB012_" +
                        NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                else
                    files = Directory.GetFiles(path, "*SB023_" +
                        NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                // Sent files are read-only, so NewModified is false here and the no-file branch
                // below does nothing for this folder.
                zenmetorTdzzs.NewModified = false;
                this.toolBarSave.Enabled = false;
            }
            // Initialisation comes before ReadXml or SetSsq, so the loaded or computed values are
            // not overwritten.
            zenmetorTdzzs.ZenmetorInit();
            if (files.Length == 0)
            {
                if (zenmetorTdzzs.NewModified == true)
                    if (!SetHdZspm())
                    {
                        DialogResult r = MessageBox.Show("本月该申报表无核定信息，不能填写。",
                            "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        // OK leaves the form open for viewing only; Cancel sets isCancel so the
                        // Load handler closes the form.
                        if (r == DialogResult.OK)
                        {
                            zenmetorTdzzs.Browsed = true;
                            zenmetorTdzzs.Enabled = false;
                            this.toolBarSave.Enabled = false;
                        }
                        else
                            isCancel = true;
                    }
                    else
                        zenmetorTdzzs.SetSsq();
            }
            else
            {
                // When several files match, only the first one is loaded.
                zenmetorTdzzs.ReadXml(files[0]);
                zenmetorTdzzs.NewModified = false;

            }
        }

        /// <summary>
        /// Saves into the given directory and returns one row that holds the code, the name and the
        /// saved file's name without its directory.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(String path)
        {
            // path 是申报表保存的路径
            String fullpath = zenmetorTdzzs.Save(path);
            SBKZRow[] sbrow = new SBKZRow[1];
            sbrow[0] = new SBKZRow();
            sbrow[0].SBBDM = NsrEnvironment.SBXMDM;
            sbrow[0].SBBMC = NsrEnvironment.SBXMMC;
            FileInfo fi = new FileInfo(fullpath);
            sbrow[0].FILENAME = fi.Name;
            return sbrow;
        }

        public override string[] GetDataFileList()
        {
            string path;
            string fileName;
            string[] ret;
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
                path = NsrEnvironment.ToSendDirectory;
            else
                path = NsrEnvironment.SentDirectory;
            // This builds the exact file name, while LoadZenmetorData matches with a wildcard, so a
            // file with another prefix can be loaded yet not listed here.
            if (NsrEnvironment.SBXMDM == "SB012")
                fileName = path + "\\SB0_" +
                    NsrBasicInfor.Nsrsbh + "_SB012_SB012_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            else
                fileName = path + "\\SB0_" +
                    NsrBasicInfor.Nsrsbh + "_SB023_SB023_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            // Returns null, not an empty array, when the file is absent.
            if (!File.Exists(fileName))
                return null;
            ret = new string[1];
            ret[0] = fileName;
            return ret;
        }

        /// <summary>
        /// Deletes the first outbox match for both SB012 and SB023 in the SBNY month, whatever the
        /// current SBXMDM is. It then resets the editor so the next load treats the form as new.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            try
            {
                String[] files =
                    Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB012_" +
                    NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                //是否有符合调件条件的申报表
                if (files.Length != 0)
                    File.Delete(files[0]);
                // If this second search or delete throws, the first deletion has already happened
                // and is not undone.
                files =
                    Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB023_" +
                    NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                //是否有符合调件条件的申报表
                if (files.Length != 0)
                    File.Delete(files[0]);
                zenmetorTdzzs.Zspm = "";
                zenmetorTdzzs.NewModified = true;
                return true;
            }
            catch (Exception e)
            {
                // Errors are logged and shown, then reported to the caller as false.
                StaticLib.WrtieErrorLog(e.ToString());
                MessageBox.Show("删除申报数据时发生错误！" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            return zenmetorTdzzs.SbxmAbstract;
        }

        /// <summary>
        /// The key is always passed on to the base handler afterwards, even when F1 or Ctrl+S was
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.F1))
                HelpBZ();
            // Ctrl+S is matched by adding the hash codes of S and Control, which equals the
            // combined key value; other modifier combinations do not match. It saves only while
            // the save button is enabled.
            if (keyData.GetHashCode() == (Keys.S.GetHashCode() + Keys.Control.GetHashCode()) && toolBarSave.Enabled)
            {
                if (zenmetorTdzzs.SaveXml())
                    TriggerSaveEvent();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Below a form width of 850 the editor sits at the left edge; otherwise it is centred. For
        /// a width of 1000 and an editor 800 wide, left is 100. A negative result is clamped to 0.
        /// </summary>
        private void FormTdzzs_Resize(object sender, System.EventArgs e)
        {
            int left = 0;
            if(this.Width < 850)
                left = 0 ;
            else
                left = (this.Width - zenmetorTdzzs.Width)/2;
            if(left<0)
                left=0;
            zenmetorTdzzs.Location = new Point(left,0);
        }

        /// <summary>
        /// Cancelling the close event keeps the form open when the save prompt is cancelled or the
        /// save fails.
        /// </summary>
        private void FormTdzzs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsCloseReady())
                e.Cancel = true;
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            zenmetorTdzzs.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            zenmetorTdzzs.PageSetup();
        }

        /// <summary>
        /// Exports the whole editor panel to temp\tdzzs.htm under the startup path and creates the
        /// temp folder if it is missing.
        /// </summary>
        private void Output()
        {
            FormHtmlPrint form = new FormHtmlPrint();
            form.PrintControls = new Control[1];
            form.PrintControls[0] = this.panelTdzzs;
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");

            form.FileName = Application.StartupPath + "\\temp\\tdzzs.htm";
            form.ShowDialog(this);
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            Output();
        }

        /// <summary>
        /// Does nothing when HELP.CHM is missing; otherwise it opens the topic for this form inside
        /// the help file.
        /// </summary>
        private void HelpBZ()
        {
            if (File.Exists(Application.StartupPath + "\\HELP.CHM"))
                Help.ShowHelp(this, Application.StartupPath + "\\HELP.CHM", "11其它申报表填写说明\\17SB023.htm");
        }
    }
}
