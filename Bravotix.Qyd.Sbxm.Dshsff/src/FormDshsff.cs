/*
 * Hosts a single UserControlDshsff inside a scrolling panel and wires a toolbar, preview drop-down
 * menu and status bar around it. Toolbar clicks are dispatched by each button's position in the
 * toolbar, so the switch statements depend on the order the buttons are added in
 * InitializeComponent. On load, the current folder (draft or sent) decides whether the control is
 * editable and which visible buttons stay enabled. The base-class overrides locate this return's
 * data files by matching the code BDDM and the filing year-month in file names, then copy, list or
 * delete them. Closing the window prompts to save if the control reports changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.Dshsff
{
    public class FormDshsff : SbxmBase
    {
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarSeparator1;
        private System.Windows.Forms.ToolBarButton toolBarRefresh;
        private System.Windows.Forms.ToolBarButton toolBarCheck;
        private System.Windows.Forms.ToolBarButton toolBarSearch;
        private System.Windows.Forms.ToolBarButton toolBarSeparator2;
        private System.Windows.Forms.ToolBarButton toolBarAttachment;
        private System.Windows.Forms.ToolBarButton toolBarAdd;
        private System.Windows.Forms.ToolBarButton toolBarDelete;
        private System.Windows.Forms.ToolBarButton toolBarModify;
        private System.Windows.Forms.ToolBarButton toolBarAutofill;
        private System.Windows.Forms.ToolBarButton toolBarImport;
        private System.Windows.Forms.ToolBarButton toolBarSeparator3;
        private System.Windows.Forms.ToolBarButton toolBarCalc;
        private System.Windows.Forms.ToolBarButton toolBarSum;
        private System.Windows.Forms.ToolBarButton toolBarSeparator4;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        /// <summary>
        /// Created at field initialisation rather than in InitializeComponent, so it is not placed
        /// on the form there; FormDshsff_Load adds it to panel1.
        /// </summary>
        private UserControlDshsff userControlDshsff1 = new UserControlDshsff();
        private System.ComponentModel.IContainer components = null;

        public FormDshsff()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormDshsff));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarRefresh = new System.Windows.Forms.ToolBarButton();
            this.toolBarCheck = new System.Windows.Forms.ToolBarButton();
            this.toolBarSearch = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarAttachment = new System.Windows.Forms.ToolBarButton();
            this.toolBarAdd = new System.Windows.Forms.ToolBarButton();
            this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarModify = new System.Windows.Forms.ToolBarButton();
            this.toolBarAutofill = new System.Windows.Forms.ToolBarButton();
            this.toolBarImport = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
            this.toolBarSum = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarSeparator1,
																						this.toolBarRefresh,
																						this.toolBarCheck,
																						this.toolBarSearch,
																						this.toolBarSeparator2,
																						this.toolBarAttachment,
																						this.toolBarAdd,
																						this.toolBarDelete,
																						this.toolBarModify,
																						this.toolBarAutofill,
																						this.toolBarImport,
																						this.toolBarSeparator3,
																						this.toolBarCalc,
																						this.toolBarSum,
																						this.toolBarSeparator4,
																						this.toolBarHelp,
																						this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageList1;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(640, 41);
            this.toolBar.TabIndex = 11;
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
            // toolBarSeparator1
            // 
            this.toolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator1.Visible = false;
            // 
            // toolBarRefresh
            // 
            this.toolBarRefresh.ImageIndex = 2;
            this.toolBarRefresh.Text = "设置";
            this.toolBarRefresh.ToolTipText = "打印设置";
            this.toolBarRefresh.Visible = false;
            // 
            // toolBarCheck
            // 
            this.toolBarCheck.ImageIndex = 9;
            this.toolBarCheck.Text = "审核";
            this.toolBarCheck.ToolTipText = "审核各申报表之间的逻辑关系";
            this.toolBarCheck.Visible = false;
            // 
            // toolBarSearch
            // 
            this.toolBarSearch.ImageIndex = 15;
            this.toolBarSearch.Text = "查找";
            this.toolBarSearch.ToolTipText = "查找清单";
            this.toolBarSearch.Visible = false;
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
            // 
            // toolBarAttachment
            // 
            this.toolBarAttachment.ImageIndex = 19;
            this.toolBarAttachment.Text = "附件";
            this.toolBarAttachment.ToolTipText = "添加附件";
            this.toolBarAttachment.Visible = false;
            // 
            // toolBarAdd
            // 
            this.toolBarAdd.ImageIndex = 20;
            this.toolBarAdd.Text = "新增";
            this.toolBarAdd.ToolTipText = "新增";
            this.toolBarAdd.Visible = false;
            // 
            // toolBarDelete
            // 
            this.toolBarDelete.ImageIndex = 13;
            this.toolBarDelete.Text = "删除";
            this.toolBarDelete.ToolTipText = "删除选中的发票";
            this.toolBarDelete.Visible = false;
            // 
            // toolBarModify
            // 
            this.toolBarModify.ImageIndex = 21;
            this.toolBarModify.Text = "修改";
            this.toolBarModify.ToolTipText = "修改";
            this.toolBarModify.Visible = false;
            // 
            // toolBarAutofill
            // 
            this.toolBarAutofill.ImageIndex = 14;
            this.toolBarAutofill.Text = "填充";
            this.toolBarAutofill.ToolTipText = "自动填充棕色及绿色单元中的数据";
            this.toolBarAutofill.Visible = false;
            // 
            // toolBarImport
            // 
            this.toolBarImport.ImageIndex = 10;
            this.toolBarImport.Text = "导入";
            this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
            this.toolBarImport.Visible = false;
            // 
            // toolBarSeparator3
            // 
            this.toolBarSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator3.Visible = false;
            // 
            // toolBarCalc
            // 
            this.toolBarCalc.ImageIndex = 22;
            this.toolBarCalc.Text = "计算";
            this.toolBarCalc.ToolTipText = "计算";
            this.toolBarCalc.Visible = false;
            // 
            // toolBarSum
            // 
            this.toolBarSum.ImageIndex = 23;
            this.toolBarSum.Text = "求和";
            this.toolBarSum.ToolTipText = "求和";
            this.toolBarSum.Visible = false;
            // 
            // toolBarSeparator4
            // 
            this.toolBarSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator4.Visible = false;
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 399);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						   this.statusBarPanel1});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(640, 22);
            this.statusBar1.TabIndex = 12;
            this.statusBar1.Text = "statusBar1";
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Width = 624;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 358);
            this.panel1.TabIndex = 13;
            // 
            // toolBarHelp
            // 
            this.toolBarHelp.ImageIndex = 0;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助";
            // 
            // FormDshsff
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(640, 421);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormDshsff";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormDshsff_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDshsff_Closing);
            this.Load += new System.EventHandler(this.FormDshsff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region 工具框方法
        /// <summary>
        /// 桌面中的工具栏按钮事件
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Indexes follow the AddRange order: 0 save, 1 print, 2 preview, 4 settings, 5 check,
            // 6 search, 8 attachment, 9 add, 10 delete, 18 help, 19 close; separators sit at 3, 7,
            // 14 and 17. Inserting or reordering buttons shifts these numbers and must be matched
            // here and in the enable lists below. Indexes with no case, and cases 6, 8, 9 and 10,
            // do nothing.
            switch(toolBar.Buttons.IndexOf(e.Button))
            {
                case 0:
                    Save();
                    break;
                case 1:	//打印
                    userControlDshsff1.Print();
                    break;
                case 2:	//打印预览
                    userControlDshsff1.PrintPreview();
                    break;
                case 5:	//审核
                    this.Check();
                    break;
                case 4: //打印设置
                    userControlDshsff1.PrintSetup();
                    break;
                case 6: //查找
                    break;
                case 8: //附件
                    break;
                case 9:	//增加
                    break;
                case 10: //删除
                    break;
                case 19: //退出
                    this.Close();
                    break;
                case 18: //帮助
                    this.HelpBZ();
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void FormDshsff_Load(object sender, System.EventArgs e)
        {
            // LoadComplete runs before the control is placed in the panel; the panel is cleared
            // first so the control is its only child.
            userControlDshsff1.LoadComplete();
            panel1.Controls.Clear();
            panel1.Controls.Add(userControlDshsff1);
            // Matches the vertical offset of 10 that FormDshsff_Resize uses when it repositions
            // the control.
            userControlDshsff1.Top = 10;

            string depName = "";
            if (NsrEnvironment.CurFolder == FolderType.Draft)//发件箱
                depName = "发件箱";
            else
                depName = "已发件";
            // The caption is the folder label, the filing year-month and a fixed suffix, separated
            // by backslashes.
            this.Text = depName + "\\" + NsrEnvironment.SBNY.ToString("yyyy年MM月") + "\\代上海市附费";
            //初始化一般性表格背景色
            panel1.BackColor = ZenmetorBackColor;
            userControlDshsff1.StatusBarPrompt = this.statusBar1;
            // Draft returns are editable and every visible button is enabled; any other folder
            // puts the control in disabled mode.
            if (NsrEnvironment.CurFolder == FolderType.Draft)
            {
                userControlDshsff1.SetDisabledMode(false);
                foreach (ToolBarButton tbb in toolBar.Buttons)
                {
                    if (tbb.Visible)
                        tbb.Enabled = true;
                }
            }
            else
            {
                userControlDshsff1.SetDisabledMode(true);
                foreach (ToolBarButton tbb in toolBar.Buttons)
                {
                    if (tbb.Visible)
                    {
                        int index = toolBar.Buttons.IndexOf(tbb);
                        switch (index)
                        {
                            // Only print, preview, settings, help and close stay enabled for
                            // non-draft returns; save, the one other visible button, is disabled,
                            // so a sent return can be viewed and printed but not saved.
                            case 1:
                            case 2:
                            case 4:
                            case 18:
                            case 19:
                                break;
                            default:
                                tbb.Enabled = false;
                                break;
                        }
                    }
                }
            }
        }

        private void userControlSB0261_OnNoExistsHD(object sender, EventArgs e)
        {

            // Disables the whole control and applies the same read-only button set as
            // FormDshsff_Load uses for non-draft folders.
            userControlDshsff1.Enabled = false;
            foreach (ToolBarButton tbb in toolBar.Buttons)
            {
                if (tbb.Visible)
                {
                    int index = toolBar.Buttons.IndexOf(tbb);
                    switch (index)
                    {
                        case 1:
                        case 2:
                        case 4:
                        case 18:
                        case 19:
                            break;
                        default:
                            tbb.Enabled = false;
                            break;
                    }
                }
            }
        }

        #region 基类初始化及事件
        /// <summary>
        /// Pushes the environment, taxpayer info and sent number into the control before InitData
        /// and LoadZenmetorData, which depend on them.
        /// </summary>
        public override void LoadZenmetorData()
        {
            userControlDshsff1.Environment = NsrEnvironment;
            userControlDshsff1.NsrBasicInfor = NsrBasicInfor;
            userControlDshsff1.SentSbxmNo = SentSbxmNo;
            //加载背景图
            if (BackGroundImage != null)
                this.panel1.BackgroundImage = BackGroundImage;
            // The control receives the panel's image, which is left unchanged when BackGroundImage
            // is null.
            userControlDshsff1.imgGroundColor = this.panel1.BackgroundImage;
            userControlDshsff1.colorGround = BackGroundColor;
            // A transparent background colour is replaced by white for the control.
            if (BackGroundColor == Color.Transparent)
                userControlDshsff1.colorGround = Color.White;
            // InitData must run before LoadZenmetorData, after the environment and taxpayer info above
            // are set.
            userControlDshsff1.InitData();
            userControlDshsff1.LoadZenmetorData();
        }

        /// <summary>
        /// Always searches the to-send directory, whatever the current folder. Each file matching
        /// *BDDM*yyyyMM* is copied into path, replacing any file of the same name, and the
        /// destination paths are returned; null is returned when nothing matches.
        /// </summary>
        public override string[] GenerateSbFiles(string path)
        {
            string folder = NsrEnvironment.ToSendDirectory;
            string[] ss = Directory.GetFiles(folder,"*"+UserControlDshsff.BDDM +"*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
            if (ss.Length>0)
            {
                ArrayList alFiles = new ArrayList();
                foreach(string sss in ss)
                {
                    FileInfo fi = new FileInfo(sss);
                    string destFile = Path.Combine(path,fi.Name);
                    fi.CopyTo(destFile,true);
                    alFiles.Add(destFile);
                }
                return (string[])alFiles.ToArray(typeof(string));
            }
            else
                return null;
        }

        /// <summary>
        /// Does the same copy as GenerateSbFiles but returns one row per copied file, holding the
        /// return code, its name and the bare file name rather than the full path; null is returned
        /// when nothing matches.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            string folder = NsrEnvironment.ToSendDirectory;
            string[] ss = Directory.GetFiles(folder,"*"+UserControlDshsff.BDDM +"*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
            if (ss.Length>0)
            {
                ArrayList alFiles = new ArrayList();
                foreach(string sss in ss)
                {
                    FileInfo fi = new FileInfo(sss);
                    string destFile = Path.Combine(path,fi.Name);
                    fi.CopyTo(destFile,true);
                    SBKZRow rZip = new SBKZRow();
                    rZip.SBBDM = UserControlDshsff.BDDM;
                    rZip.SBBMC = UserControlDshsff.BDDM_MC;
                    rZip.FILENAME = fi.Name;
                    alFiles.Add(rZip);
                }
                return (SBKZRow[])alFiles.ToArray(typeof(SBKZRow));
            }
            else
                return null;
        }

        /// <summary>
        /// Unlike the two generators above, the directory here follows the current folder: to-send
        /// for drafts, sent otherwise.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string folder;
            if (NsrEnvironment.CurFolder == FolderType.Draft)
            {
                folder = NsrEnvironment.ToSendDirectory;
            }
            else
            {
                folder = NsrEnvironment.SentDirectory;
            }
            string[] ss = Directory.GetFiles(folder,"*"+UserControlDshsff.BDDM +"*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
            return ss;
        }

        /// <summary>
        /// Deletes every file GetDataFileList returns, so the directory used depends on CurFolder.
        /// It returns true whenever it finishes; an exception from File.Delete propagates to the
        /// caller and leaves the remaining files in place.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            string[] files = GetDataFileList();
            foreach(string file in files)
                File.Delete(file);
            return true;
        }

        #endregion

        #region 审核功能
        /// <summary>
        /// Only shows a pass message and returns null.
        /// </summary>
        public string[] Check()
        {

            StaticLib.PromptMsg("审核通过！");
            return null;
        }
        #endregion

        public override SbxmAbstract GetSbxmAbstract()
        {
            return userControlDshsff1.SbxmAbstract;
        }

        private void FormDshsff_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only when the control is enabled and reports changes. Yes saves
            // and keeps the window open if Save returns false; Cancel keeps it open; No closes
            // without saving.
            if (userControlDshsff1.Enabled == true && userControlDshsff1.Modified)
            {
                DialogResult DR = MessageBox.Show("申报表已被修改，要保存吗？", "提示", MessageBoxButtons.YesNoCancel);
                if (DR == DialogResult.Yes)
                {
                    if (!Save())
                        e.Cancel = true;
                }
                else if (DR == DialogResult.Cancel)
                    e.Cancel = true;
            }

        }

        /// <summary>
        /// Centres the control horizontally once the form is at least 850 wide. For example, a
        /// width of 1024 gives (1024 - 772) / 2 = 126, and a width of 800 gives 0.
        /// </summary>
        private void FormDshsff_Resize(object sender, System.EventArgs e)
        {
            int left;
            if (this.Width < 850)
                left = 0;
            else
                left = (this.Width - 772) / 2;

            userControlDshsff1.Location = new Point(left, 10);	
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            userControlDshsff1.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            userControlDshsff1.PrintSetup();
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            ControlToHtml();
        }

        private void ControlToHtml()
        {
            Bravotix.Qyd.AppForms.FormHtmlPrint formdy=new Bravotix.Qyd.AppForms.FormHtmlPrint ();
            formdy.PrintControls =new Control[1];
            // Scrolls the panel back to its top-left corner before passing it to the HTML form as
            // the single control to render.
            panel1.AutoScrollPosition = new Point(0, 0);
            formdy.PrintControls[0]= panel1;
            //if exists tempdir
            if(!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            
            formdy.FileName=Application.StartupPath + "\\temp\\dshsff.htm";
            formdy.ShowDialog(this);
        }


        /// <summary>
        /// Does nothing when HELP.CHM is missing from the startup folder; otherwise opens the help
        /// file at this return's topic page.
        /// </summary>
        private void HelpBZ()
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\HELP.CHM") == true)
            {
                System.Windows.Forms.Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\HELP.CHM", "11其它申报表填写说明\\20SB026.htm");
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens help, and the key is still passed on to the base handling afterwards.
            if (keyData.Equals(Keys.F1)) this.HelpBZ();

            return base.ProcessCmdKey (ref msg, keyData);
        }

        /// <summary>
        /// Returns false with a warning when IsZenmetorInputed reports nothing entered. Otherwise
        /// it saves through the control and raises the base save event, then returns true; bl_save
        /// is never set to false.
        /// </summary>
        private bool Save()
        {
            bool bl_save = true;
            if (!userControlDshsff1.IsZenmetorInputed())
            {
                StaticLib.WarningMsg("请填写申报表后再保存。");
                return false;
            }
            else
            {
                userControlDshsff1.Save();
                this.TriggerSaveEvent ();
            }
            return bl_save;
        }
    }
}
