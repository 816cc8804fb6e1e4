/*
 * Runs the quarterly non-resident enterprise income tax return as a tabbed window with one tab for
 * the main sheet and one for the shared deduction schedule. The host calls LoadZenmetorData first,
 * which reads registration data, hands the period and taxpayer context to both sheets and loads
 * the saved return file. It then calls LoadZenmetorControl to dress and load each tab.
 * GetLoadError can block the return, and it reads the registration document and registration type
 * only for the ToSend folder. Save asks both sheets to fill one document, signs it when CA signing
 * is on and writes it under the name built by sbFileName.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor07.SB066;

namespace Bravotix.Qyd.Sbxm07.SB066
{
    /// <summary>
    /// 非居民企业所得税申报表
    /// 申报类型=0，申报表=SB066
    /// </summary>
    public partial class FormSB066 : SbxmBase
    {
        #region 成员变量

        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarSeparator2;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.Panel panelContent;
        private Crownwood.Magic.Controls.TabControl tabControl1;
        /// <summary>
        /// Period start, copied into both sheets and written into the saved head and the abstract
        /// as yyyyMMdd.
        /// </summary>
        private DateTime ssqs;
        /// <summary>
        /// Period end. GetLoadError compares its yyyyMM against each registration row's JSSBNY.
        /// </summary>
        private DateTime ssqz;
        private UserControlSB066 userControlSB066;
        /// <summary>
        /// Newest DJ_SZPM registration document. It is loaded only in ToSend mode, and GetLoadError
        /// queries it.
        /// </summary>
        private XmlDocument szpmXmlDoc;
        private System.Windows.Forms.MenuItem menuItemPreView;
        private System.Windows.Forms.MenuItem menuItemPageSetup;
        private System.Windows.Forms.MenuItem menuItemConver2HTML;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Registration type code read from DJ_NSRXX/ZCLXDM. It stays empty until LoadZenmetorData
        /// runs in ToSend mode or when that node is missing, and an empty value fails the "25"/"35"
        /// prefix test in GetLoadError.
        /// </summary>
        private string zclx = "";

        #endregion

        #region 属性

        #region SbFileName
        private string sbFileName
        {
            get
            {
                // The name joins the version, the taxpayer id, the form code twice and the filing
                // month as yyyyMM. Save, GenerateSBKZRows and LoadZenmetorData all depend on it,
                // so changing it orphans files that were already saved.
                return "SB"+Version+"_"
                    + NsrBasicInfor.Nsrsbh + "_"    // 纳税人识别号
                    + NsrEnvironment.SBXMDM + "_"
                    + NsrEnvironment.SBXMDM + "_"
                    + NsrEnvironment.SBNY.ToString("yyyyMM")     // 申报年月（yyyyMM）
                    + ".xml";
            }
        }
        #endregion

        #endregion

        #region 构造函数

        public FormSB066()
        {
            InitializeComponent();

            // The tab control is built here because panelContent only exists after
            // InitializeComponent has run.
            this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 41);
            this.tabControl1.CausesValidation = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(706, 446);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.PositionTop = true;
            this.tabControl1.ShrinkPagesToFit = false;
            this.panelContent.Controls.Add(this.tabControl1);

            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            this.SizeChanged += new System.EventHandler(this.FormSB066_SizeChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSB066_Closing);
            this.Load += new System.EventHandler(this.FormSB066_Load);
            this.menuItemConver2HTML.Click += new EventHandler(menuItemConver2HTML_Click);
            this.menuItemPageSetup.Click += new EventHandler(menuItemPageSetup_Click);
            this.menuItemPreView.Click += new EventHandler(menuItemPreView_Click);

            // The main sheet gets its own instance, but the deduction tab uses the shared
            // UserControlDeduction.Instance. Adding the main sheet first makes it tab 0, which is
            // the one selected at start.
            userControlSB066 = new UserControlSB066();

            AddTabPage(userControlSB066);
            AddTabPage(UserControlDeduction.Instance);
        }

        /// <summary>
        /// Each page is built as TabPage &gt; Panel &gt; user control. LoadZenmetorControl, Print,
        /// PrintPreview and tabPage_SizeChanged all reach the control through
        /// Controls[0].Controls[0], so this nesting has to stay as it is.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string name = userControl.GetType().Name;

            Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
            tabPage.AutoScroll = true;
            tabPage.Font = new System.Drawing.Font(
                    "宋体",
                    9F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((System.Byte)(134)));
            // Page and panel names come from the control's type name, so two controls of the same
            // type would share a name.
            tabPage.Name = "tabPage" + name;
            tabPage.Size = new System.Drawing.Size(698, 418);
            tabPage.Title = userControl.Title;
            tabPage.CausesValidation = true;
            System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "panel" + name;
            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            this.tabControl1.TabPages.Add(tabPage);
        }

        #endregion

        #region 析构函数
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

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB066));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPreView = new System.Windows.Forms.MenuItem();
            this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
            this.menuItemConver2HTML = new System.Windows.Forms.MenuItem();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemPreView,
                                                                                         this.menuItemPageSetup,
                                                                                         this.menuItemConver2HTML});
            // 
            // menuItemPreView
            // 
            this.menuItemPreView.Index = 0;
            this.menuItemPreView.Text = "打印预览";
            // 
            // menuItemPageSetup
            // 
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            // 
            // menuItemConver2HTML
            // 
            this.menuItemConver2HTML.Index = 2;
            this.menuItemConver2HTML.Text = "转成HTML";
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.toolBarSave,
                                                                                        this.toolBarPrint,
                                                                                        this.toolBarPreview,
                                                                                        this.toolBarSeparator2,
                                                                                        this.toolBarHelp,
                                                                                        this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(528, 41);
            this.toolBar.TabIndex = 11;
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
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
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
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 41);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(528, 405);
            this.panelContent.TabIndex = 10;
            // 
            // FormSB066
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(528, 446);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormSB066";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "非居民企业所得税季度申报表（据实申报）";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FormSB066());
        }

        #region ISbxm 成员

        public override bool DeleteToSendSbxm()
        {
            // 删除所有数据文件
            foreach (string filename in GetDataFileList())
            {
                // Deletes every match from GetDataFileList. That list follows CurFolder, so in
                // Sent mode the files are deleted from the Sent directory, and the method returns
                // true whenever no delete throws.
                File.Delete(filename);
            }

            return true;
        }

        /// <summary>
        /// 生成电子申报表对象数组
        /// </summary>
        /// <returns>电子申报表对象数组</returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies the file that Save wrote to ToSend, replacing any file of the same name in
            // path. If Save has not run, File.Copy throws because the source is missing.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);

            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;

            // The return is shipped as a single row even though the file holds both sheets.
            return new SBKZRow[] { row };
        }

        public override string GetLoadError()
        {
            // Returns from the Sent folder are never blocked. Past this point szpmXmlDoc is only
            // read when LoadZenmetorData has loaded it for the ToSend folder.
            if (NsrEnvironment.CurFolder == FolderType.Sent)
                return string.Empty;

            // Selects only the registration rows whose ZSXMDM is '04', the code that
            // GetSbxmAbstract also writes for enterprise income tax.
            XmlNodeList nodeList = szpmXmlDoc.DocumentElement.SelectNodes(
                @"/DJ_SZPM/SZPM/Row[ZSXMDM='04']");

            bool hasXmlRow = false;
            foreach (XmlNode node in nodeList)
            {
                // A row counts if its JSSBNY is absent, empty or not earlier than the period end.
                // Both sides are fixed-width digit strings, so the ordinal comparison orders them
                // as months. For example, a JSSBNY starting 202312 passes against a period end of
                // 202309.
                if (node["JSSBNY"] == null
                    || node["JSSBNY"].InnerText.Length == 0
                    || string.Compare(node["JSSBNY"].InnerText.Substring(0, 6), ssqz.ToString("yyyyMM")) >= 0)
                {
                    hasXmlRow = true;
                    break;
                }
            }

            // && binds tighter than ||, so this blocks when no row qualifies, or when the
            // registration type starts with neither "25" nor "35".
            if (!hasXmlRow || !zclx.StartsWith("25") && !zclx.StartsWith("35"))
                return "本月该申报表无核定信息，不能填写！";

            // Only months 1, 4, 7 and 10 leave remainder 1, so filing is open only in those
            // months. For month 5, 5 % 3 = 2 and the return is refused.
            if (NsrEnvironment.SBNY.Month % 3 != 1)
                return "该表为季度申报，本月不能填写！";

            return string.Empty;
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();

            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;

            // Codes and names are comma lists in step: the main form, then the deduction schedule,
            // then CASign when signing is enabled.
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",FB143";
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + "," + UserControlDeduction.Instance.Title;

            if (NsrEnvironment.SaveCASign)
            {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名";
            }

            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The tax amount comes from the main sheet only.
            sbxmAbstract.SE = userControlSB066.SE.ToString();
            sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
            sbxmAbstract.ZSXMDM = "04";
            sbxmAbstract.ZSXMMC = "企业所得税";

            return sbxmAbstract;
        }

        public override string[] GetDataFileList()
        {
            string directory;

            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                directory = NsrEnvironment.ToSendDirectory;
            else
                directory = NsrEnvironment.SentDirectory;

            // Matches any file that has SB066 followed later by the filing month as yyyyMM. This
            // covers the name produced by sbFileName.
            string[] filenames = Directory.GetFiles(directory, "*SB066*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");

            return filenames;
        }

        /// <summary>
        /// 加载申报表界面
        /// </summary>
        public override void LoadZenmetorControl()
        {
           (this.Helper as SB066Helper).LoadBeginning();

            // 加载申报表界面
            foreach (Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0)
                {
                    // Each tab's panel gets the background image too, not only the user control
                    // inside it.
                    tabPage.Controls[0].BackgroundImage = this.BackGroundImage;
                    if (tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        UserControlSBXMBase ucSBXMBase = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                        ucSBXMBase.BackColor = BackGroundColor;
                        ucSBXMBase.BackgroundImage = this.BackGroundImage;
                        ucSBXMBase.LoadZenmetorControl();
                    }
                }
            
            // The Save button is enabled only in ToSend mode.
            this.toolBarSave.Enabled = (NsrEnvironment.CurFolder == FolderType.ToSend);
        }

        public override void LoadZenmetorData()
        {
            // 加载申报表数据
            this.ZenmetorData = null;

            if (NsrEnvironment.CurFolder == FolderType.ToSend)
            {
                szpmXmlDoc = new XmlDocument();
                // Sorts the names and loads the file whose name sorts last. If no file matches,
                // the index is -1 and the access throws.
                string[] filenames = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
                Array.Sort(filenames);
                szpmXmlDoc.Load(filenames[filenames.Length - 1]);

                filenames = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
                Array.Sort(filenames);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filenames[filenames.Length - 1]);

                XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(@"/DJ_NSRXX/ZCLXDM");
                // A missing ZCLXDM node leaves the type empty, which later makes GetLoadError
                // refuse the return.
                zclx = (node == null) ? string.Empty : node.InnerText;
            }
            // Both sheets need the environment, taxpayer data and period before LoadZenmetorFile
            // supplies their contents. Their ZenmetorData is reset so nothing from a previous load
            // carries over.
            userControlSB066.NsrEnvironment = this.NsrEnvironment;
            userControlSB066.NsrBasicInfor = this.NsrBasicInfor;
            userControlSB066.SSQS = this.ssqs;
            userControlSB066.SSQZ = this.ssqz;
            userControlSB066.ZenmetorData = null;

            UserControlDeduction.Instance.NsrEnvironment = this.NsrEnvironment;
            UserControlDeduction.Instance.NsrBasicInfor = this.NsrBasicInfor;
            UserControlDeduction.Instance.SSQS = this.ssqs;
            UserControlDeduction.Instance.SSQZ = this.ssqz;
            UserControlDeduction.Instance.ZenmetorData = null;

            //加载申报表文件
            string filename = NsrEnvironment.CurFolder == FolderType.Sent
                ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName)
                : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);

            LoadZenmetorFile(filename);
        }

        #endregion

        #region 窗体标题

        protected override string Title
        {
            get { return "非居民企业所得税季度申报（据实申报）"; }
        }

        #endregion
        #region 命令按钮事件
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The Help button has no branch here, so clicking it does nothing in this handler.
            if (e.Button.Equals(toolBarClose))
                this.Close();
            else if (e.Button.Equals(toolBarSave))
                this.Save();
            else if (e.Button.Equals(toolBarPreview))
                this.PrintPreview(null, null);
            else if (e.Button.Equals(toolBarPrint))
                this.Print();
        }
        private void Save()
        {
            //判断申报表是否填写企业所得税
            if (this.userControlSB066.EmptyCheck() != "")
            {
                MessageBox.Show(this, this.userControlSB066.EmptyCheck(), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //保存申报表内容
            Bravotix.Qyd.Data.Zenmetor07.SB066.SB066 document = new Bravotix.Qyd.Data.Zenmetor07.SB066.SB066();

            SB066Head head = new SB066Head();
            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = NsrEnvironment.SBSZ;
            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBLX = "0";
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.ZSXMDM = NsrEnvironment.SBSZDM;
            head.SSQS = this.ssqs.ToString("yyyyMMdd");
            head.SSQZ = this.ssqz.ToString("yyyyMMdd");
            document.Head = head;
            document.Body = new SB066Body();

            SB066BodyDataHead h = new SB066BodyDataHead();
            h.CWFZR = "";
            // A null address is stored as an empty string. The other fields are copied as they
            // are.
            h.DZ = NsrBasicInfor.Jydz == null ? string.Empty : NsrBasicInfor.Jydz;
            h.JJLX = "";
            h.KHYH = NsrBasicInfor.Khyhmc;
            h.KHZH = NsrBasicInfor.Khzh;
            h.NSRNM = NsrBasicInfor.Nsrnm;
            h.NSRSBH = NsrBasicInfor.Nsrsbh;
            h.SWGLM = NsrBasicInfor.Nsrnm;
            h.ZCLX = NsrBasicInfor.Djlxmc;
            document.Body.DataHead = h;

            // Both sheets write into the same document, the main sheet first.
            this.userControlSB066.Save(document);
            UserControlDeduction.Instance.Save(document);

            // SE is read after the sheets have saved, then set on the head.
            head.SE = userControlSB066.SE.ToString();
            if (NsrEnvironment.SaveCASign)
            {
                string password = GetCAPassword();
                // A null password cancels the save, so no file is written and no save event is
                // raised.
                if (password == null)
                    return;

                // Before each signature a fresh ZenmetorStream is given the document as it stands at
                // that moment. The second serialization already contains the first signature item,
                // so the schedule's signature covers it.
                this.ZenmetorStream = new System.IO.MemoryStream();
                StaticLib.Serial(document, this.ZenmetorStream);

                document.CASign = new CASign();

                document.CASign.BDList = new CASignItem[2];
                document.CASign.BDList[0] = this.userControlSB066.GetCASignItem(password);

                this.ZenmetorStream = new System.IO.MemoryStream();
                StaticLib.Serial(document, this.ZenmetorStream);
                document.CASign.BDList[1] = UserControlDeduction.Instance.GetCASignItem(password);
            }

            // Overwrites the return file in ToSend. The CASign block, when present, is serialized
            // with it.
            StaticLib.Serial(document, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));

            TriggerSaveEvent();

            // The amount is formatted with thousands separators and two decimals, so 12345.5 is
            // shown as 12,345.50.
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + userControlSB066.SE.ToString("#,##0.#0") + "元", Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        private void Print()
        {
            // Acts on whichever tab is selected, so the deduction schedule can be printed when its
            // tab is active.
            UserControlSBXMBase ucSBXMBase = this.tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
            ucSBXMBase.ReportPrintPreview();
        }

        private void PrintPreview(object sender, EventArgs e)
        {
            UserControlSBXMBase ucSBXMBase = this.tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
            ucSBXMBase.ReportPrintPreview();
        }
        #endregion

        #region 调整申报表的位置
        private void FormSB066_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.userControlSB066.Width < this.panelContent.Width)
                this.userControlSB066.Left = (this.ClientSize.Width - this.userControlSB066.Width) / 2;
            else
                this.userControlSB066.Left = 8;

            if (this.userControlSB066.Height < this.panelContent.Height)
                this.userControlSB066.Top = (this.ClientSize.Height - this.userControlSB066.Height) / 4;
            else
                this.userControlSB066.Top = 4;
        }
        #endregion

        #region 关闭时的处理事件
        private void FormSB066_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool modifyFlag = this.userControlSB066.Modified;
            // The user is asked only when the main sheet reports a change. If the check fails, the
            // message is shown and the close is cancelled so the edits are kept.
            if (modifyFlag && MessageBox.Show(this, "申报表已被修改，要保存吗？", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.userControlSB066.EmptyCheck() != "")
                {
                    MessageBox.Show(this, this.userControlSB066.EmptyCheck(), Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
                else
                    this.Save();
            }
        }
        #endregion

        /// <summary>
        /// 把申报表导出成HTML文件
        /// </summary>
        private void menuItemConver2HTML_Click(object sender, System.EventArgs e)
        {
            AppForms.FormHtmlPrint formPrint = new AppForms.FormHtmlPrint();
            formPrint.PrintControls = new Control[1];
            // Scrolls back to the origin before panelContent is handed over for HTML export.
            this.panelContent.AutoScrollPosition = new Point(0, 0);
            formPrint.PrintControls[0] = this.panelContent;
            // Creates the temp folder under the start-up directory when it is missing. The export
            // file is named after the form code.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");

            formPrint.FileName = Application.StartupPath + "\\temp\\" + NsrEnvironment.SBXMDM + ".htm";
            formPrint.ShowDialog(this);
        }

        private void menuItemPageSetup_Click(object sender, EventArgs e)
        {
            AppForms.FormZenmetorPageSetup formZenmetorPageSetup = new AppForms.FormZenmetorPageSetup(this.NsrEnvironment.SBXMDM, this.NsrEnvironment.AccountDirectory);
            formZenmetorPageSetup.ShowDialog();
        }

        private void menuItemPreView_Click(object sender, EventArgs e)
        {
            this.PrintPreview(sender, e);
        }

        private void FormSB066_Load(object sender, System.EventArgs e)
        {
            // The reminder appears only when editing ToSend returns.
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                MessageBox.Show(this, "本表第1-3行数据应填写季度数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.panelContent.AutoScroll = false;

            if (this.userControlSB066.Height < this.panelContent.Height)
                this.userControlSB066.Top = (this.panelContent.Height - this.userControlSB066.Height) / 4;
            else
                this.userControlSB066.Top = 4;

            this.panelContent.AutoScroll = true;

            foreach (Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
            {
                // Every tab is repositioned whenever it resizes, and the call right after
                // positions it once straight away.
                tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);
                tabPage_SizeChanged(tabPage, e);
            }
        }
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabPage tabPage = sender as Crownwood.Magic.Controls.TabPage;
            Control control = tabPage.Controls[0].Controls[0];
            // Centres the control on both axes when it fits. Otherwise it falls back to fixed
            // margins of 8 on the left and 4 on top. A 700-wide control on a 1000-wide page gets
            // Left = 150.
            if (control.Width < tabPage.Width)
                control.Left = (tabPage.Width - control.Width) / 2;
            else
                control.Left = 8;

            if (control.Height < tabPage.Height)
                control.Top = (tabPage.Height - control.Height) / 2;
            else
                control.Top = 4;

            tabPage.Refresh();
        }
    }
}
