/*
 * Shows a vehicle and vessel tax declaration form whose report control, UserControlCcsys, sits in
 * a scrolling panel and does the editing, saving, printing and XML reading. Toolbar buttons and
 * the preview drop-down menu only forward to that control. The SbxmBase overrides find this
 * report's files in the to-send or sent directory, using the control's SBFileName as the search
 * pattern. They then delete those files, or copy them out and turn them into send-list rows.
 * LoadZenmetorData hands the taxpayer info and environment to the control, picks the directory by
 * the current folder, and reloads the last matching XML file. The fileNames field holds the latest
 * file search and is shared by GetDataFileList and LoadZenmetorData.
 */
namespace Bravotix.Qyd.Sbxm07.Ccsys {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Print;
    using Bravotix.Qyd.AppForms;

    using DevExpress.XtraPrinting;

    public class FormCcsys : SbxmBase{
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private ToolBarButton toolBarButtonImport;

        /// <summary>
        /// Refreshed from the control's summary by GenerateSbFiles and DeleteToSendSbxm, so it
        /// holds the summary from the latest of those calls.
        /// </summary>
        public SbxmAbstract sbAbc = new SbxmAbstract();

        //生成报表表格控件
        private UserControlCcsys userControlCcsys1 = new UserControlCcsys(); 

        //文件处理
        string[] fileNames = null;  

        public FormCcsys() {
            InitializeComponent();
        }
        /// <summary>
        /// 清除所有正在使用的资源。 
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。 
        /// </summary>      
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCcsys));
            this.toolBar1 = new System.Windows.Forms.ToolBar();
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
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // toolBar1
            // 
            this.toolBar1.AllowDrop = true;
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSave,
            this.toolBarPrint,
            this.toolBarPreview,
            this.toolBarButtonImport,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(692, 41);
            this.toolBar1.TabIndex = 5;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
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
            this.toolBarButtonImport.Visible = false;
            // 
            // toolBarHelp
            // 
            this.toolBarHelp.ImageIndex = 0;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助信息";
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 476);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(692, 22);
            this.statusBar1.TabIndex = 6;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Width = 676;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 435);
            this.panel1.TabIndex = 7;
            // 
            // FormCcsys
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(692, 498);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.toolBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormCcsys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车船使用税";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(FormCcsys_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormCcsys_Closing);
            this.Load += new System.EventHandler(this.FormCcsys_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion

        #region 页面及实例化
        //显示税款控件
        private void FormCcsys_Load(object sender, System.EventArgs e) {

            #region 设置确定状态
            if(!userControlCcsys1.Sure)
                Close();
            userControlCcsys1.Sure = true;
            #endregion

            // Centring runs before the control is added, so the control's position is already set
            // when it first appears in the panel.
            setForm();
            this.panel1.Controls.Add(userControlCcsys1);

            //权限控制
            this.toolBarButtonImport.Enabled = NsrEnvironment.CurFolder == FolderType.sendBox;
        }

        private void FormCcsys_Resize(object sender, System.EventArgs e) {
            setForm();
        }

        /// <summary>
        /// Centres the report control across the panel and clamps it to the left edge when it is
        /// wider than the panel. For example, a 692-wide panel and a 600-wide control give left =
        /// 46, while an 800-wide control gives -54, which becomes 0. Panels wider than 850 also add
        /// a top margin of 20.
        /// </summary>
        private void setForm() {
            panel1.Location = new Point(0, 0);
            int left = (panel1.Size.Width - userControlCcsys1.Size.Width) / 2;
            left = left < 0 ? 0 : left;
            userControlCcsys1.Location = new Point(left, 0);
            if(panel1.Size.Width > 850)
                userControlCcsys1.Top = 20;
            else
                userControlCcsys1.Top = 0;
        }
        #endregion

 
        #region 环境变量
        /// <summary>
        /// Both setters must run before IniData in LoadZenmetorData so the control has taxpayer
        /// details and directories when it initialises.
        /// </summary>
        private void setNsrBasicInfor() {
            userControlCcsys1.NsrBasicInfor = this.NsrBasicInfor;
        }
        private void setEnviroment() {
            userControlCcsys1.Enviroment = NsrEnvironment;
        }
        #endregion


        #region 相关按钮响应事件
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
            // Dispatch uses the button caption, so a caption changed in InitializeComponent
            // without this case being updated leaves that button doing nothing.
            switch(e.Button.Text){
                case "保存": 
                    // The save event fires only when the control reports a successful save.
                    if(userControlCcsys1.Save())
                        TriggerSaveEvent();
                    break;
                case "打印": 
                    userControlCcsys1.Print();                    
                    break;
                case "预览":
                    userControlCcsys1.PrintPreview();
                    break;
                case "关闭":
                    this.Close();
                    break;
                case "帮助":
                    BangZ();
                    break;
                case "导入":
                    Import();                                 
                    break;
            }
        }

        private void Import() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "申报表文件(*.xml)|*.xml";
            dlg.Multiselect = false;
            // Only a file confirmed with OK is read into the control; cancelling the dialog
            // changes nothing.
            if(dlg.ShowDialog(this) == DialogResult.OK)
                userControlCcsys1.ReadXml(dlg.FileName);
        }

        //关闭时提示保存
        private void FormCcsys_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The save prompt appears only for an assessed report; otherwise the form closes
            // without checking for edits.
            if (userControlCcsys1.HeDing) {
                if (!IsCloseReady())
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true to let the form close. That happens when nothing was modified, when the
        /// user chooses No (changes are discarded), and when Yes leads to a successful save.
        /// </summary>
        private bool IsCloseReady() {
            if (userControlCcsys1.Modified) {
                DialogResult rslt = MessageBox.Show("报表已修改，要保存吗？", "保存提示",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (rslt == DialogResult.Yes) {//保存
                    // Choosing Yes keeps the form open when Save returns false. Cancel also keeps
                    // the form open.
                    if (userControlCcsys1.Save())
                        TriggerSaveEvent();
                    else
                        return false;
                }
                if (rslt == DialogResult.Cancel) {//取消
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 实体方法实现以及数据相关方法
        //生成报表文件
        public override string[] GenerateSbFiles(string path) {
            // This refreshes the shared summary before the file search runs.
            sbAbc = userControlCcsys1.SbxmAbstract;
            //获取该申报项目所有的文件
            string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, userControlCcsys1.SBFileName);
            //依次拷贝文件到执行目录中
            if (files.Length > 0) {
                ArrayList ar = new ArrayList();
                // Each matched file is copied into the target path and overwrites any file already
                // there. One entry is added per match, so the returned length equals the number of
                // matched files.
                foreach (string t in files) {
                    FileInfo fInfo = new FileInfo(t);
                    string fName = Path.Combine(path, fInfo.Name);
                    fInfo.CopyTo(fName, true);
                    ar.Add(userControlCcsys1.SBFileName);
                }
                return (string[])ar.ToArray(typeof(string));
            }
            // Returns null when no file matches. GenerateSBKZRows then returns null too, and the
            // send skips this item.
            return null;
        }
        /// <summary>
        /// 获得发送清单
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override SBKZRow[] GenerateSBKZRows(string path) {
            // One row is built per entry from GenerateSbFiles. Every row carries the same
            // declaration item code and name taken from the environment.
            string[] flist = GenerateSbFiles(path);
            if (flist == null)
                return null;
            SBKZRow[] row = new SBKZRow[flist.Length];
            for (int i = 0; i < flist.Length; i++) {
                row[i] = new SBKZRow();
                row[i].SBBDM = NsrEnvironment.SBXMDM;
                row[i].SBBMC = NsrEnvironment.SBXMMC;
                row[i].FILENAME = flist[i];
            }
            return row;
        }

        /// <summary>
        /// The sent directory is searched only when the sent folder is current; every other folder
        /// searches the to-send directory. The result is also stored in fileNames.
        /// </summary>
        public override string[] GetDataFileList() {
            if (NsrEnvironment.CurFolder == FolderType.sentBox) {
                fileNames = Directory.GetFiles(NsrEnvironment.SentDirectory
                    , userControlCcsys1.SBFileName);
            } else
                fileNames = Directory.GetFiles(NsrEnvironment.ToSendDirectory
                    , userControlCcsys1.SBFileName);
            return fileNames;
        }

        /// <summary>
        /// Removes every file in the to-send directory that matches the pattern. If nothing
        /// matches, nothing is deleted, and true is still returned.
        /// </summary>
        public override bool DeleteToSendSbxm() {
            sbAbc = userControlCcsys1.SbxmAbstract;
            //获取该申报项目所有的文件
            string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, userControlCcsys1.SBFileName);
            foreach (string t in files) {
                File.Delete(t);
            }
            return true;
        }

        //报表数据校验
        public string[] Check() {
            return null;
        }

        public override SbxmAbstract GetSbxmAbstract() {
            return userControlCcsys1.SbxmAbstract;
        }
        #endregion

        #region 实体方法重写
        //修改层次数据
        public override void LoadZenmetorData() {
            setNsrBasicInfor();
            setEnviroment();
            userControlCcsys1.Enabled = true;
            // Buttons[0] is the save button, because it was added first in InitializeComponent.
            this.toolBar1.Buttons[0].Enabled = true;
            if (this.BackGroundImage != null) {
                panel1.BackgroundImage = BackGroundImage;
            }
            userControlCcsys1.imgGroundColor = panel1.BackgroundImage;
            userControlCcsys1.colorGround = BackGroundColor;
            // A transparent form colour is replaced with white for the control's background.
            if (BackGroundColor == Color.Transparent) {
                userControlCcsys1.colorGround = Color.White;
            }
            // Sent reports are read-only. Save is disabled and the Modified flag is cleared after
            // loading, so closing does not prompt.
            if (NsrEnvironment.CurFolder == FolderType.sentBox) {
                    userControlCcsys1.IniData();
                    fileNames = Directory.GetFiles(this.NsrEnvironment.SentDirectory, userControlCcsys1.SBFileName);
                    this.Text = "已发件\\" + this.NsrEnvironment.SBNY.ToString("yyyy年MM月") + "\\"
                        + userControlCcsys1.SbxmAbstract.Sbbmc;
                    this.toolBar1.Buttons[0].Enabled = false;
                    userControlCcsys1.Modified = false;
            } else {
                userControlCcsys1.IniData();
                this.Text = "发件箱\\" + NsrEnvironment.SBNY.ToString("yyyy年MM月") + "\\" + NsrEnvironment.SBXMMC;
                fileNames = Directory.GetFiles(NsrEnvironment.ToSendDirectory, userControlCcsys1.SBFileName);

            }
            // Only the last path in the search result is loaded; with no matching file the control
            // keeps the data from IniData.
            if (fileNames.Length > 0) {
                userControlCcsys1.ReadXml(fileNames[fileNames.Length - 1]);
            }
            //未核定时禁止保存
            if(!userControlCcsys1.HeDing) toolBar1.Buttons[0].Enabled = false;
        }
        #endregion

        #region 右键菜单相关
        private void menuItem1_Click(object sender, System.EventArgs e) {
            userControlCcsys1.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e) {
            userControlCcsys1.PageSetup();
        }
        #endregion

        //将界面信息转换成的HTML格式
        private void ControlToHtml() {
            FormHtmlPrint frm = new FormHtmlPrint();
            Control[] printControls = new Control[1];
            // The scroll position is reset to the origin before the panel is handed over, so its
            // content is taken from the top.
            panel1.AutoScrollPosition = new Point(0, 0);
            printControls[0] = panel1;
            frm.PrintControls = printControls;
            // The temp folder under the startup path is created on demand, so the HTML file can be
            // written there.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            frm.FileName = Application.StartupPath + "\\temp\\ccsys.htm";
            frm.ShowDialog(this);
        }
        
        private void menuItem3_Click(object sender, System.EventArgs e) {
            ControlToHtml();
        }
        private void BangZ() {
            Help.ShowHelp(this, "help.chm", "11其它申报表填写说明\\14SB019.htm");
        }
        /// <summary>
        /// F1 opens the help topic and then still passes the key on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if(keyData == Keys.F1) {
                BangZ();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

}
