/*
 * Hosts a UserControlSydwsds return table inside a scrollable panel, and wires toolbar, menu and
 * keyboard actions to the table's save, print, preview and page-setup methods. LoadZenmetorData
 * resets the table and picks the outbox or sent folder from NsrEnvironment.CurFolder. It then
 * reads that month's SB014 XML file if one exists, and leaves NewModified true when none is found.
 * The Load handler uses that flag to decide whether to look up assessed tax items through
 * SetHdZspm, make the table read-only, or close the form. Closing asks to save when the table
 * reports changes, and the other overrides hand the base class the data file list, control rows
 * and summary.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Security.Principal;

using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;	  
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.Sydwsds
{
	/// <summary>
	/// Summary description for FormSydwsds.
	/// </summary>
	public class FormSydwsds : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBarSydwsds;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBBPrintView;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelShow;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.StatusBar statusBarPrompt;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
        /// <summary>
        /// Set only when the user cancels the no-assessment prompt in Load; Load then closes the
        /// form and clears the flag again.
        /// </summary>
        private bool isCancel = false;
        /// <summary>
        /// The single table instance, created with the form and shared by every method here; it
        /// only becomes visible once Load adds it to panelShow.
        /// </summary>
        private UserControlSydwsds sydwsds = new UserControlSydwsds(); 

		public FormSydwsds()	//构造函数
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on explicit disposal, not when called from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSydwsds));
			this.toolBarSydwsds = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBBPrintView = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.statusBarPrompt = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panelShow = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolBarSydwsds
			// 
			this.toolBarSydwsds.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarSydwsds.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.toolBarSave,
																							   this.toolBarPrint,
																							   this.toolBBPrintView,
																							   this.toolBarHelp,
																							   this.toolBarClose});
			this.toolBarSydwsds.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBarSydwsds.DropDownArrows = true;
			this.toolBarSydwsds.ImageList = this.imageList;
			this.toolBarSydwsds.Location = new System.Drawing.Point(0, 0);
			this.toolBarSydwsds.Name = "toolBarSydwsds";
			this.toolBarSydwsds.ShowToolTips = true;
			this.toolBarSydwsds.Size = new System.Drawing.Size(645, 41);
			this.toolBarSydwsds.TabIndex = 0;
			this.toolBarSydwsds.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarSydwsds_ButtonClick);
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
			// toolBBPrintView
			// 
			this.toolBBPrintView.DropDownMenu = this.contextMenu;
			this.toolBBPrintView.ImageIndex = 4;
			this.toolBBPrintView.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBBPrintView.Text = "预览";
			this.toolBBPrintView.ToolTipText = "打印预览";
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
			this.toolBarHelp.ImageIndex = 0;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText = "帮助";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new System.Drawing.Point(0, 563);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							   this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new System.Drawing.Size(645, 22);
			this.statusBarPrompt.TabIndex = 0;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 629;
			// 
			// panelShow
			// 
			this.panelShow.AutoScroll = true;
			this.panelShow.BackColor = System.Drawing.SystemColors.Info;
			this.panelShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelShow.BackgroundImage")));
			this.panelShow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelShow.Location = new System.Drawing.Point(0, 41);
			this.panelShow.Name = "panelShow";
			this.panelShow.Size = new System.Drawing.Size(645, 522);
			this.panelShow.TabIndex = 1;
			// 
			// FormSydwsds
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(645, 585);
			this.Controls.Add(this.panelShow);
			this.Controls.Add(this.statusBarPrompt);
			this.Controls.Add(this.toolBarSydwsds);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
            this.Name = "FormSydwsds";
            this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "上海市事业单位社会团体，民办非企业单位企业所得税季度纳税申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormSydwsds_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSydwsds_Closing);
			this.Load += new System.EventHandler(this.FormSydwsds_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion

        private void FormSydwsds_Load(object sender, System.EventArgs e)
        {
            // The check on assessed items runs only when NewModified is still true, after
            // LoadZenmetorData found no saved file for this month. A return loaded from disk skips the
            // check.
            if (sydwsds.NewModified)
            {
                // On success SetHdZspm has already stored the item code and rate in Zspm and
                // Zspm_SL; false covers both a missing core file and no qualifying item.
                if (SetHdZspm() == false)
                {
                    DialogResult dr = MessageBox.Show("本月该申报表无核定信息，不能填写。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    // OK keeps the form open with a disabled, browse-only table; any other answer
                    // sets isCancel so the form closes further down.
                    if (dr == DialogResult.OK)
                    {
                        sydwsds.Browsed = true;
                        sydwsds.Enabled = false;
                    }
                    else
                        isCancel = true;
                }
                else
                    sydwsds.SetSsq();
            }
            // This also catches the read-only case set just above, so Save cannot be used on a
            // table with no assessment.
            if (sydwsds.Enabled == false)
                toolBarSave.Enabled = false;
            // In the outbox folder Save is turned back on only while the table is enabled, so it
            // stays off when there is no assessment.
            if (isCancel == false)
            {
                if (NsrEnvironment.CurFolder == FolderType.OutBox && sydwsds.Enabled)
                    this.toolBarSave.Enabled = true;
                // Clearing first keeps a repeated load from stacking a second copy of the table in
                // the panel.
                panelShow.Controls.Clear();
                panelShow.Controls.Add(sydwsds);
                sydwsds.Top = 10;
                sydwsds.StatusBarPrompt = statusBarPrompt;
            }
            else
            {
                // Close raises the Closing handler, which runs IsCloseReady before the form goes
                // away; the flag is reset so a later load starts clean.
                this.Close();
                isCancel = false;
            }
        }

        private bool SetHdZspm()
        {
            // Only the first matching file is read below, and Directory.GetFiles does not promise
            // any order, so several matching files make the choice unpredictable.
            string[] filename = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
            Bravotix.Qyd.Data.Hd07.DJ_SZPM hdszpm = new Bravotix.Qyd.Data.Hd07.DJ_SZPM();
            if (filename.Length == 0)
            {
                StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
                return false;
            }
            else
            {
                DJ_SZPM.DeSerial(filename[0], out hdszpm);
                for (int i = 0; i < hdszpm.SZPM.Length; i++)
                {
                    // An item qualifies when its ZSXMDM is "04" and its rate SL is above 0.03; the
                    // first qualifying item in array order wins.
                    if (hdszpm.SZPM[i].ZSXMDM == "04" && Convert.ToDouble(hdszpm.SZPM[i].SL) > 0.03)
                    {
                        // An empty or null end month JSSBNY means the assessment has no end and is
                        // always accepted.
                        if (hdszpm.SZPM[i].JSSBNY == null || hdszpm.SZPM[i].JSSBNY == "")
                        {
                            sydwsds.Zspm = hdszpm.SZPM[i].ZSPMDM;
                            sydwsds.Zspm_SL = hdszpm.SZPM[i].SL;
                            return true;
                        }
                        else
                        {
                            // The right side is the first day of the month before SBNY: if SBNY
                            // falls on day 15, AddDays(-14) gives day 1 of that month and
                            // AddMonths(-1) steps back one month. An end month equal to that
                            // previous month or later passes; an earlier one fails and the loop
                            // moves on.
                            if (DateTime.ParseExact(hdszpm.SZPM[i].JSSBNY, "yyyyMM",null) >=
                                NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1))
                            {
                                sydwsds.Zspm = hdszpm.SZPM[i].ZSPMDM;
                                sydwsds.Zspm_SL = hdszpm.SZPM[i].SL;
                                return true;
                            }
                        }
                    }
                }
                // Reached when the file has no qualifying item.
                return false;
            }

        }

        /// <summary>
        /// Removes this month's outbox file and resets the table so the next load treats the return
        /// as new.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            try
            {
                // 删除旧历史库保存的文件
                string[] oldfilename = Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB014_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                // Only the first match is deleted; if none exists the reset below still runs.
                if (oldfilename.Length != 0)
                    File.Delete(oldfilename[0]);

                // NewModified true makes the Load handler run the assessment lookup again.
                this.sydwsds.Zspm = "";
                this.sydwsds.NewModified = true;
                return true;
            }
            catch (Exception exc)
            {
                // Any failure is logged and shown, and false tells the caller the deletion did not
                // complete.
                StaticLib.WrtieErrorLog(exc.ToString());
                StaticLib.WarningMsg("删除申报数据时发生错误！" + exc.Message);
                return false;
            }
        }

        public override void LoadZenmetorData()
        {
            // The environment, basic info and colours are passed to the table before ZenmetorInit
            // or ReadXml run.
            sydwsds.curEnv = this.NsrEnvironment;
            sydwsds.basicInfo = this.NsrBasicInfor;
            if (BackGroundImage != null)
                panelShow.BackgroundImage = BackGroundImage;
            sydwsds.imgGroundColor = panelShow.BackgroundImage;
            sydwsds.colorGround = BackGroundColor;
            // A transparent background colour is replaced with white for the table.
            if (BackGroundColor == Color.Transparent)
                sydwsds.colorGround = Color.White;

            // These are reset on every call so state from an earlier sent-folder view does not
            // carry over.
            sydwsds.Enabled = true;
            sydwsds.NewModified = true;
            toolBarSave.Enabled = true;
            sydwsds.Browsed = false;

            string[] filename;
            // The outbox copy stays editable; any other folder is treated as already sent and
            // becomes browse-only with Save turned off.
            if (NsrEnvironment.CurFolder == FolderType.OutBox)
            {
                Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
				// 读取旧历史库
				filename=Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB014_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                sydwsds.initcolor();
            }
            else
            {
                Text = "已发件\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
                sydwsds.Browsed = true;
                string path=NsrEnvironment.SentDirectory ;
                filename = Directory.GetFiles(path, "*SB014_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                sydwsds.NewModified = false;
                toolBarSave.Enabled = false;

            }
            // ZenmetorInit runs before the file check, so an empty table is still shown when no data
            // file exists.
            sydwsds.ZenmetorInit();
            // With no file NewModified stays true, which the Load handler reads as a new return.
            if (filename.Length == 0)
                return;
            sydwsds.ReadXml(filename[0]);
            // A return read from disk is marked as not new, so the Load handler skips the
            // assessment check.
            sydwsds.NewModified = false;	
        }

        /// <summary>
        /// Saves the table under path and describes it as one control row holding the item code,
        /// item name and bare file name without its directory.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            string filename = sydwsds.Save(path);
            SBKZRow[] sbkzs = new SBKZRow[1];
            sbkzs[0] = new SBKZRow();
            sbkzs[0].SBBDM = NsrEnvironment.SBXMDM;
            sbkzs[0].SBBMC = NsrEnvironment.SBXMMC;
            FileInfo fileinfo = new FileInfo(filename);
            sbkzs[0].FILENAME = fileinfo.Name;
            return sbkzs;
        }

        public override string[] GetDataFileList()
        {
			//判断税源文件夹
			string folder ; 
			if(NsrEnvironment.CurFolder == FolderType.OutBox)  
				folder = NsrEnvironment.ToSendDirectory ;
			else
				folder = NsrEnvironment.SentDirectory  ;

			// Unlike the wildcard search used elsewhere, this builds one exact name from the
			// taxpayer number and month; a missing file yields null, not an empty array.
			string strPath = folder + @"\SB1_"+NsrBasicInfor.Nsrsbh+"_SB014_SB014_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if ( File.Exists  (strPath)   == false)
				return null; 
			else
			{
				string [] filename = new string[1];
				filename[0] = strPath;
				return filename;
			}						
		}

        public override SbxmAbstract GetSbxmAbstract()
        {
            return sydwsds.SbxmAbstract;
        }

        #region ToolBar Button Click
        private void toolBarSydwsds_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Cases follow the AddRange order of the buttons: 0 Save, 1 Print, 2 Preview, 3 Help,
            // 4 Close, so reordering the buttons changes what each one does.
            int index = toolBarSydwsds.Buttons.IndexOf(e.Button);
            switch (index)
            {
                case 0:
                    // The save event is raised only when SaveXml reports success.
                    if (sydwsds.SaveXml())
                        this.TriggerSaveEvent();
                    break;
                case 1:
                    sydwsds.Print();
                    break;
                case 2:
                    sydwsds.PrintPreview();
                    break;
                case 4:
                    this.Close();
                    break;
                case 3:
                    this.HelpBZ();
                    break;
            }
        }

        //导入
        private void Import()
        {
            // Loads the chosen XML file into the table; cancelling the dialog changes nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "申报表文件(*.xml)|*.xml";
            ofd.Multiselect = false;
            if (ofd.ShowDialog(this) == DialogResult.OK)
                sydwsds.ReadXml(ofd.FileName);
        }
        #endregion

        #region WindowsEvent
        //关闭时检查数据是否已被保存
        private bool IsCloseReady()
        {
            // This checks Modified, the edit flag, not NewModified, which marks a return with no
            // saved file.
            if (sydwsds.Modified == true)
            {
                DialogResult dr = MessageBox.Show("申报表已被修改，要保存吗？", "保存提示",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves and then closes. No closes without saving. Cancel, or a save that
                // SaveXml refuses, keeps the form open.
                if (dr == DialogResult.Yes)
                {
                    if (!this.sydwsds.SaveXml())
                        return false;
                    this.TriggerSaveEvent();
                }
                if (dr == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        //键击事件处理
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // F1 opens help and the key still passes on to the checks below and the base handler.
            if (keyData.Equals(Keys.F1))
                this.HelpBZ();
            // This compares the numeric value of keyData with Keys.S plus Keys.Control, so it
            // matches Ctrl+S only, and saves only while the save button is enabled. The save event
            // fires only when SaveXml reports success, and the key still goes on to the base handler.
            if (keyData.GetHashCode() == Keys.S.GetHashCode() + Keys.Control.GetHashCode() && toolBarSave.Enabled)
            {
                if (this.sydwsds.SaveXml())
                    this.TriggerSaveEvent();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //窗口大小发生变化事件
        private void FormSydwsds_Resize(object sender, System.EventArgs e)
        {
            int x;
            // Below 850 pixels wide the table sits at the left edge; at 1000 it is offset by (1000
            // - 771) / 2 = 114 to centre it.
            if (this.Width < 850)
                x = 0;
            else
                x = (this.Width - 771) / 2;
            sydwsds.Location = new Point(x, 0);
        }

        //窗口即将关闭事件
        private void FormSydwsds_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is cancelled whenever IsCloseReady returns false, that is, on Cancel or a
            // failed save.
            if (IsCloseReady())
                e.Cancel = false;
            else
                e.Cancel = true;
        }
        #endregion

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            sydwsds.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            sydwsds.PageSetup();
        }

        private void Output()
        {
            // Exports the whole panel, not just the table, to temp\sydwsds.htm under the startup
            // folder, creating that folder first if needed.
            FormHtmlPrint FormHtmlPrint = new FormHtmlPrint();
            FormHtmlPrint.PrintControls = new Control[1];
            FormHtmlPrint.PrintControls[0] = this.panelShow;
            if (!Directory.Exists(Application.StartupPath + @"\temp\"))
                Directory.CreateDirectory(Application.StartupPath + @"\temp\");
            FormHtmlPrint.FileName = Application.StartupPath + @"\temp\sydwsds.htm";
            FormHtmlPrint.ShowDialog(this);
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            this.Output();
        }

        private void HelpBZ()
        {
            // If HELP.CHM is missing from the startup folder, nothing happens and no message is
            // shown.
            if (File.Exists(Application.StartupPath + @"\HELP.CHM"))
                Help.ShowHelp(this, Application.StartupPath + @"\HELP.CHM", "11其它申报表填写说明\\10SB014.htm");
        }
    }
}
