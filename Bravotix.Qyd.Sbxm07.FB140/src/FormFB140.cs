/*
 * Hosts the report's editing control inside a toolbar window and handles loading, saving, signing,
 * printing, deleting and exporting the report file. LoadZenmetorData reads the XML file named by
 * sbFileName and passes the environment, period and data to the control. Save checks and builds
 * the report, optionally signs it, then writes it to the same name in the to-send directory.
 * GetDataFileList, DeleteToSendSbxm and GenerateSBKZRows all find the file through sbFileName, so
 * the environment values it reads must not change between calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB140;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB140 {
    public class FormFB140 : SbxmBase {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemPrintPreview;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemConvert2HTML;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private UserControlFB140 userControlFB140;

        /// <summary>
        /// InitializeComponent must run first because panelContent must exist before the control is
        /// added to it. The SizeChanged handler keeps the control placed whenever the panel is
        /// resized.
        /// </summary>
        public FormFB140() {
            InitializeComponent();
            userControlFB140 = new UserControlFB140();
            userControlFB140.ParentSbxmBase = this;
            panelContent.Controls.Add(userControlFB140);
            panelContent.SizeChanged += new EventHandler(panelContent_SizeChanged);
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelContent is added before toolBar1, so the toolbar is docked first and the Fill panel
        /// takes the area below it. Every toolbar button goes through toolBar1_ButtonClick.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB140));
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItemPrintPreview,
                                                                                        this.menuItem2,
                                                                                        this.menuItemConvert2HTML});
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Index = 0;
            this.menuItemPrintPreview.Text = "打印预览";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "页面设置";
            // 
            // menuItemConvert2HTML
            // 
            this.menuItemConvert2HTML.Index = 2;
            this.menuItemConvert2HTML.Text = "转成HTML";
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                         this.toolBarSave,
                                                                                         this.toolBarPrint,
                                                                                         this.toolBarPreview,
                                                                                         this.toolBarButtonDelete,
                                                                                         this.toolBarHelp,
                                                                                         this.toolBarClose});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(624, 41);
            this.toolBar1.TabIndex = 1;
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
            this.toolBarPrint.ToolTipText = "打印申报表";
            // 
            // toolBarPreview
            // 
            this.toolBarPreview.DropDownMenu = this.contextMenu;
            this.toolBarPreview.ImageIndex = 4;
            this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarPreview.Text = "预览";
            this.toolBarPreview.ToolTipText = "打印预览";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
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
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 41);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(624, 461);
            this.panelContent.TabIndex = 2;
            // 
            // FormFB140
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(624, 502);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFB140";
            this.Text = "个人所得税减免税事项报告表";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Integer division places the control. With a 624-wide panel and a 500-wide control, Left
        /// is 62. A 461-high panel and a 300-high control give Top 40, a quarter of the spare
        /// height rather than half. A control larger than the panel is pinned near the top-left
        /// instead, and AutoScroll reaches the rest.
        /// </summary>
        private void panelContent_SizeChanged(object sender, EventArgs e) {
            if (userControlFB140.Width < panelContent.Width) {
                userControlFB140.Left = (panelContent.Width - userControlFB140.Width) / 2;
            } else {
                userControlFB140.Left = 8;
            }
            if (userControlFB140.Height < panelContent.Height) {
                userControlFB140.Top = (panelContent.Height - userControlFB140.Height) / 4;
            } else {
                userControlFB140.Top = 4;
            }
        }

        /// <summary>
        /// Sent reports are read from SentDirectory and all others from ToSendDirectory. Only for
        /// sent reports is the tax period restored, from the stored head. ParseExact throws if
        /// those strings are not exactly yyyyMMdd. When no file exists, the control gets null data.
        /// </summary>
        public override void LoadZenmetorData() {
            if (NsrEnvironment.CurFolder == FolderType.Todo) LoadSZPM(false);
            string filename = NsrEnvironment.CurFolder == FolderType.Sent ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
            if (File.Exists(filename) == true) {
                ZenmetorData = Util.StaticLib.DeSerialize(filename, typeof(Bravotix.Qyd.Data.Zenmetor07.FB140.FB140));
                if (NsrEnvironment.CurFolder == FolderType.Sent) {
                    SSQS = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140).Head.SSQS, "yyyyMMdd", null);
                    SSQZ = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140).Head.SSQZ, "yyyyMMdd", null);
                }
            } else {
                ZenmetorData = null;
            }
            userControlFB140.NsrEnvironment = NsrEnvironment;
            userControlFB140.NsrBasicInfor = NsrBasicInfor;
            userControlFB140.SSQS = SSQS;
            userControlFB140.SSQZ = SSQZ;
            userControlFB140.ZenmetorData = ZenmetorData;
            userControlFB140.LoadZenmetorData();
        }

        public override void LoadZenmetorControl() {
            panelContent.BackgroundImage = BackGroundImage;
            panelContent.BackColor = BackGroundColor;
            userControlFB140.LoadZenmetorControl();
            userControlFB140.BackColor = BackGroundColor;
            userControlFB140.BackgroundImage = BackGroundImage;
            // Save and Delete work only in the to-do folder; reports in other folders can only be
            // viewed and printed.
            toolBarSave.Enabled = toolBarButtonDelete.Enabled = (NsrEnvironment.CurFolder == FolderType.Todo);
        }

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
            if (e.Button.Equals(toolBarClose)) {
                Close();
            } else if (e.Button.Equals(toolBarButtonDelete)) {
                userControlFB140.Delete();
            } else if (e.Button.Equals(toolBarSave)) Save();
            else if (e.Button.Equals(toolBarPreview)) PrintPreview();
            else if (e.Button.Equals(toolBarPrint)) Print();
        }
        /// <summary>
        /// Built again on every read from Version, the taxpayer number, the report code (used
        /// twice) and the filing month as yyyyMM. Load, save, delete and export all rely on this
        /// same name.
        /// </summary>
        private string sbFileName {
            get {
                return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM+ "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }
        /// <summary>
        /// The default button is Cancel. Choosing Cancel, or choosing Yes when Save fails, keeps
        /// the form open. Choosing No closes it without saving.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (userControlFB140.UserModified) {
                DialogResult result = MessageBox.Show(this, "申报表已被修改，是否保存？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && Save() == false)) {
                    e.Cancel = true;
                    return;
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// A new printing system gets the saved page settings through ref, and then the link draws
        /// the whole control, with 4 extra pixels of width, into a preview window.
        /// </summary>
        private void PrintPreview() {
            DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;

            Bravotix.Qyd.AppForms.FormZenmetorPageSetup zenmetorPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(userControlFB140.PageSetupKey, accountDirectory);
            zenmetorPageSetup.ZenmetorPageSetup(ref printingSystem1);

            ContainerPrintLink printLink = new ContainerPrintLink(printingSystem1);
            printLink.DrawAreaSize = new Size(userControlFB140.Width + 4, userControlFB140.Height);
            printLink.Container = userControlFB140;
            printLink.ContainerTopLeft = new Point(0, 0);
            printLink.PrintPreview(this);
        }

        /// <summary>
        /// Uses the same setup as PrintPreview but sends the control straight to the printer.
        /// </summary>
        private void Print() {
            DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;

            Bravotix.Qyd.AppForms.FormZenmetorPageSetup zenmetorPageSetup = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(userControlFB140.PageSetupKey, accountDirectory);
            zenmetorPageSetup.ZenmetorPageSetup(ref printingSystem1);

            ContainerPrintLink printLink = new ContainerPrintLink(printingSystem1);
            printLink.DrawAreaSize = new Size(userControlFB140.Width + 4, userControlFB140.Height);
            printLink.Container = userControlFB140;
            printLink.ContainerTopLeft = new Point(0, 0);
            printLink.Print();

        }
        /// <summary>
        /// PostEditor runs before Check so that a value still being edited is included in
        /// validation. A failed check shows the message and returns false before anything is
        /// written.
        /// </summary>
        private bool Save() {
            userControlFB140.PostEditor();
            string errMsg = userControlFB140.Check();
            if (errMsg.Length > 0) {
                MessageBox.Show(this, errMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Bravotix.Qyd.Data.Zenmetor07.FB140.FB140 fb140 = new Bravotix.Qyd.Data.Zenmetor07.FB140.FB140();
            Bravotix.Qyd.Data.Zenmetor07.ZenmetorHead head = new Bravotix.Qyd.Data.Zenmetor07.ZenmetorHead();
            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = NsrEnvironment.SBXMMC;
            head.SBBDM = NsrEnvironment.SBXMDM;
            // The report type and tax amount are always written as "0".
            head.SBBLX = "0";
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.SSQS = SSQS.ToString("yyyyMMdd");
            head.SSQZ = SSQZ.ToString("yyyyMMdd");
            head.ZSXMDM = NsrEnvironment.SBXMDM;
            head.SE = "0";
            fb140.Head = head;
            // The control fills the report body into fb140 after the head is set.
            userControlFB140.Save(fb140);

            #region CA签名
            if (NsrEnvironment.SaveCASign == true) {
                CA.CAUtility.InitialOnce = true;
                string ASPkiPassword = base.GetCAPassword();
                // A null password stops the save, and the CA state is released before returning.
                if (ASPkiPassword == null) {
                    CA.CAUtility.UnInitialOnceCA();
                    return false;
                }

                fb140.CASign = new CASign();
                try {
                    fb140.CASign.BDList = new CASignItem[1];
                    ZenmetorStream = new MemoryStream();
                    // Serializes the report, without its signature item yet, into ZenmetorStream before
                    // GetCASignItem is called.
                    StaticLib.Serial(fb140, ZenmetorStream);
                    fb140.CASign.BDList[0] = userControlFB140.GetCASignItem(ASPkiPassword);
                } catch (CA.CAException ce) {
                    StaticLib.WriteLog(ce.ElinkMessage);
                    MessageBox.Show(this, "保存失败：" + ce.ElinkMessage);
                    return false;
                } finally {
                    CA.CAUtility.UnInitialOnceCA();
                }
            }
            #endregion

            // The file is written to the to-send directory whatever folder is open, overwriting
            // any earlier copy, and only then is the save event raised.
            StaticLib.Serial(fb140, System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            

            return true;
        }
        /// <summary>
        /// Lists this report's code with FB141 and FB142, and their names in the same order, adding
        /// CASign when signing is on. The tax fields are fixed at "0".
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract() {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();
            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",FB141,FB142";
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + ",个人所得税减免税事项减免税情况表,个人所得税减免税事项减免税人员名单表";
            if (NsrEnvironment.SaveCASign == true) {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名";
            }
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxmAbstract.SE = "0";
            sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
            sbxmAbstract.ZSXMDM = NsrEnvironment.SBSZDM;
            sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;
            sbxmAbstract.DZSE = "0";

            return sbxmAbstract;
        }
        /// <summary>
        /// Matching CA files come first, and the report file is always last, even if it does not
        /// exist. Two CA files, for example, give three entries with the report at index 2.
        /// </summary>
        public override string[] GetDataFileList() {
            string dataDirectory = NsrEnvironment.CurFolder == FolderType.Todo ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] cafileList = Directory.GetFiles(dataDirectory, caFileSearchPattern);
            string[] dataFileList = new string[cafileList.Length + 1];
            Array.Copy(cafileList, dataFileList, cafileList.Length);
            dataFileList[dataFileList.Length - 1] = Path.Combine(dataDirectory, sbFileName);

            return dataFileList;
        }

        /// <summary>
        /// Deletes every file that GetDataFileList returns, in the directory of the current folder,
        /// and always reports success. Any error from File.Delete is thrown to the caller.
        /// </summary>
        public override bool DeleteToSendSbxm() {
            string[] dataFileList = GetDataFileList();
            foreach (string file in dataFileList) {
                File.Delete(file);
            }

            return true;
        }

        /// <summary>
        /// Copies only the report file from the to-send directory into path, overwriting an
        /// existing copy, and describes it in a single row; CA files are not copied.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path) {
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path,sbFileName),true);
            SBKZRow sbkzRow1 = new SBKZRow();
            sbkzRow1.FILENAME = sbFileName;
            sbkzRow1.SBBDM = NsrEnvironment.SBXMDM;
            sbkzRow1.SBBMC = NsrEnvironment.SBXMMC;

            return new SBKZRow[] { sbkzRow1 };
        }
    }
}
