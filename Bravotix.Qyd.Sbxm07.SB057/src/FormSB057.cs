/*
 * Hosts five schedule controls as tabs, fills them from XML files in the environment directories,
 * and writes one combined QysdsydnssbB file per period. LoadZenmetorData reads the DJ_SZPM, JYXM
 * code-table and DJ_NSRXX files into sl, existHD and zclx. It then passes the environment and
 * period to every page and loads the saved file. LoadZenmetorControl decides which pages show and
 * loads only the visible ones. Save checks the data, lets each visible page add its part to one
 * data object, optionally adds CA signature items, and serializes the result. Calculation and
 * change events from the page controls come back here to keep the totals and the Modified flags in
 * step.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using DevExpress.XtraPrinting;
    using Bravotix.Qyd;
    using Bravotix.Qyd.AppForms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;
    using Bravotix.Qyd.Print;
    using Bravotix.Qyd.Util;
    using Crownwood.Magic.Controls;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormSB057 : SbxmBase
    {
        /// <summary>
        /// Tab indexes follow the order of the AddTabPage calls in the constructor: 0 main form, 1
        /// FB057, 2 XWQQXXXB, 3 XWQQXX, 4 Small. Save, SetPageVisible, LoadZenmetorControl and
        /// Instance_OnInterCalculation use the literal indexes 1 to 4, so reordering those calls
        /// changes which schedule each of them touches.
        /// </summary>
        private const int newSmallV1PageIndex = 2;
        private const int smallV1PageIndex = 3;
        private const int smallV2PageIndex = 4;
        private Crownwood.Magic.Controls.TabControl tabControl1;
        private ContextMenu contextMenu;
        private Container components = null;
        private MenuItem menuItemPrintPreview;
        private MenuItem menuItemPageSetup;
        private MenuItem menuItemConvert2HTML;
        /// <summary>
        /// Rate text from the YSSDL node of a matching code-table row. Each LoadZenmetorData resets
        /// it to "0", and only the to-send folder copies it into userControlSB057.SL.
        /// </summary>
        private string sl = string.Empty;
        /// <summary>
        /// Period start and end. They are copied to every page and written as yyyyMMdd into the
        /// saved head and the abstract; ssqz also sets the JSSBNY cutoff and the year expected in
        /// the DJ_XXWLRDXX file.
        /// </summary>
        private DateTime ssqs;
        private DateTime ssqz;
        private ToolBar toolBar;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarSeparator1;
        private ToolBarButton toolBarRefresh;
        private ToolBarButton toolBarCheck;
        private ToolBarButton toolBarSearch;
        private ToolBarButton toolBarSeparator2;
        private ToolBarButton toolBarAttachment;
        private ToolBarButton toolBarAdd;
        private ToolBarButton toolBarDelete;
        private ToolBarButton toolBarModify;
        private ToolBarButton toolBarAutofill;
        private ToolBarButton toolBarImport;
        private ToolBarButton toolBarSeparator3;
        private ToolBarButton toolBarCalc;
        private ToolBarButton toolBarSum;
        private ToolBarButton toolBarSeparator4;
        private ToolBarButton toolBarButtonDR;
        private ToolBarButton toolBarClose;
        private Panel panelContent;
        private UserControlSB057 userControlSB057;
        /// <summary>
        /// Latest DJ_SZPM file, or an empty &lt;DJ_SZPM/&gt; root when there is none; the two row
        /// loops in LoadZenmetorData query it.
        /// </summary>
        private XmlDocument szpmXmlDoc;
        /// <summary>
        /// Maps a control's type name to the TabPage built for it, so AddTabPage builds each page
        /// at most once.
        /// </summary>
        private Hashtable tabPageTable = new Hashtable();
        /// <summary>
        /// ZCLXDM text from the latest DJ_NSRXX file, or empty when the node is absent. fbVisible
        /// and GetSbxmAbstract test whether it starts with "25" or "35".
        /// </summary>
        private string zclx = "";
        /// <summary>
        /// Set by LoadZenmetorData and read by GetLoadError, which refuses to open the to-send form
        /// while it is false.
        /// </summary>
        private bool existHD = false;

        public FormSB057()
        {
            this.InitializeComponent();
            // The tab control is built here rather than in InitializeComponent and is placed in
            // panelContent, so it fills the area below the toolbar.
            this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0x29);
            this.tabControl1.CausesValidation = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x2c2, 0x1be);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.PositionTop = true;
            this.tabControl1.ShrinkPagesToFit = false;
            this.panelContent.Controls.Add(this.tabControl1);
            // The field keeps the page-0 control so Save, LoadZenmetorControl and the close check
            // can call it directly without searching the tabs.
            this.userControlSB057 = UserControlSB057.Instance;
            this.AddTabPage(this.userControlSB057);
            this.AddTabPage(UserControlFB057.Instance);
            this.AddTabPage(UserControlXWQQXXXB.Instance);
            this.AddTabPage(UserControlXWQQXX.Instance);
            this.AddTabPage(UserControlSmall.Instance);
            // Before the tab switches, GetFocus is called on the SB057 and FB057 controls.
            this.tabControl1.SelectionChanging += new EventHandler(this.tabControl1_SelectionChanging);
            base.Load += new EventHandler(this.FormSB057_Load);
            this.toolBar.TabStop = true;
            // FB057 does not subscribe; all four handlers share one method, which tells the
            // senders apart by their type.
            UserControlSB057.Instance.OnInterCalculation +=new EventHandler(Instance_OnInterCalculation);
            UserControlXWQQXXXB.Instance.OnInterCalculation += new EventHandler(Instance_OnInterCalculation);
            UserControlXWQQXX.Instance.OnInterCalculation += new EventHandler(Instance_OnInterCalculation);
            UserControlSmall.Instance.OnInterCalculation += new EventHandler(Instance_OnInterCalculation);
        }

        private void FormSB057_Load(object sender, EventArgs e)
        {
            // Stays true except for a sent file whose first data row has a nonempty ZSPMDM but a
            // null MSSR; such a file is refused.
            bool flag = true;
            if ((NsrEnvironment.CurFolder == FolderType.SENT) && (this.ZenmetorData != null))
            {
                QysdsydnssbB zenmetorData = this.ZenmetorData as QysdsydnssbB;
                if (((zenmetorData.Body != null) && (zenmetorData.Body.DataRows != null)) && ((zenmetorData.Body.DataRows.Length > 0) && !(zenmetorData.Body.DataRows[0].ZSPMDM == "")))
                {
                    flag = zenmetorData.Body.DataRows[0].MSSR != null;
                }
            }
            if (flag)
            {
                foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
                {
                    page.SizeChanged += new EventHandler(this.tabPage_SizeChanged);
                    // Called once directly so that each page is centred before any resize happens.
                    this.tabPage_SizeChanged(page, e);
                }
            }
            else
            {
                // The form is hidden before the message is shown and then closed, so the rest of
                // the load is skipped.
                base.Visible = false;
                MessageBox.Show("申报表样式已变动，不支持此操作。");
                base.Close();
            }
        }

        /// <summary>
        /// Only visible pages whose panel holds a control are checked, and only the SB057 and FB057
        /// controls report Modified. For each one, GetFocus is called before its flag is read.
        /// </summary>
        private void FormSB057_Closing(object sender, CancelEventArgs e)
        {
            bool modified = false;
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                if (((this.tabControl1.TabPages[i].Controls.Count > 0) && (this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)) && this.tabControl1.TabPages[i].MyVisible)
                {
                    if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB057)
                    {
                        (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057).GetFocus();
                        modified |= (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057).Modified;
                    }
                    if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFB057)
                    {
                        (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057).GetFocus();
                        modified |= (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057).Modified;
                    }
                }
            }
            // Yes saves and keeps the form open if Save returns false (a failed check or no CA
            // password). No closes without saving. Cancel keeps the form open.
            if (modified)
            {
                DialogResult dialogResult = MessageBox.Show(this, "申报表已被修改，要保存吗？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!this.Save())
                    {
                        e.Cancel = true;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The pages are released only on an explicit Dispose, before the components container
            // and the base class are disposed.
            if (disposing)
                this.ReleasePages();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Only Save, Print, Preview, a hidden separator and Close go into
        /// the toolbar's Buttons. The other buttons are set up here, and LoadZenmetorControl
        /// switches their Enabled state. The Preview button drops down the context menu for
        /// preview, page setup and HTML export.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(FormSB057));
            this.contextMenu = new ContextMenu();
            this.menuItemPrintPreview = new MenuItem();
            this.menuItemPageSetup = new MenuItem();
            this.menuItemConvert2HTML = new MenuItem();
            this.toolBar = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBarPreview = new ToolBarButton();
            this.toolBarSeparator2 = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.toolBarSeparator1 = new ToolBarButton();
            this.toolBarRefresh = new ToolBarButton();
            this.toolBarCheck = new ToolBarButton();
            this.toolBarSearch = new ToolBarButton();
            this.toolBarAttachment = new ToolBarButton();
            this.toolBarAdd = new ToolBarButton();
            this.toolBarDelete = new ToolBarButton();
            this.toolBarModify = new ToolBarButton();
            this.toolBarAutofill = new ToolBarButton();
            this.toolBarImport = new ToolBarButton();
            this.toolBarSeparator3 = new ToolBarButton();
            this.toolBarCalc = new ToolBarButton();
            this.toolBarSum = new ToolBarButton();
            this.toolBarSeparator4 = new ToolBarButton();
            this.toolBarButtonDR = new ToolBarButton();
            this.panelContent = new Panel();
            base.SuspendLayout();
            this.imageListToolBar.ImageStream = (ImageListStreamer) manager.GetObject("imageListToolBar.ImageStream");
            this.contextMenu.MenuItems.AddRange(new MenuItem[] { this.menuItemPrintPreview, this.menuItemPageSetup, this.menuItemConvert2HTML });
            this.menuItemPrintPreview.Index = 0;
            this.menuItemPrintPreview.Text = "打印预览";
            this.menuItemPrintPreview.Click += new EventHandler(this.PrintPreview);
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new EventHandler(this.PageSetup);
            this.menuItemConvert2HTML.Index = 2;
            this.menuItemConvert2HTML.Text = "转成HTML";
            this.menuItemConvert2HTML.Click += new EventHandler(this.Export2HTML);
            this.toolBar.Appearance = ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new ToolBarButton[] { this.toolBarSave, this.toolBarPrint, this.toolBarPreview, this.toolBarSeparator2, this.toolBarClose });
            this.toolBar.ButtonSize = new Size(0x1f, 0x23);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new Size(0x1c0, 0x29);
            this.toolBar.TabIndex = 10;
            this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            this.toolBarSave.ImageIndex = 1;
            this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存申报表";
            this.toolBarPrint.ImageIndex = 3;
            this.toolBarPrint.Text = "打印";
            this.toolBarPrint.ToolTipText = "打印当前申报表";
            this.toolBarPreview.DropDownMenu = this.contextMenu;
            this.toolBarPreview.ImageIndex = 4;
            this.toolBarPreview.Style = ToolBarButtonStyle.DropDownButton;
            this.toolBarPreview.Text = "预览";
            this.toolBarPreview.ToolTipText = "打印预览";
            this.toolBarSeparator2.Style = ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            this.toolBarSeparator1.Style = ToolBarButtonStyle.Separator;
            this.toolBarSeparator1.Visible = false;
            this.toolBarRefresh.ImageIndex = 2;
            this.toolBarRefresh.Text = "设置";
            this.toolBarRefresh.ToolTipText = "打印设置";
            this.toolBarRefresh.Visible = false;
            this.toolBarCheck.ImageIndex = 9;
            this.toolBarCheck.Text = "审核";
            this.toolBarCheck.ToolTipText = "审核申报表与附件之间的逻辑关系";
            this.toolBarSearch.ImageIndex = 15;
            this.toolBarSearch.Text = "查找";
            this.toolBarSearch.ToolTipText = "查找清单";
            this.toolBarSearch.Visible = false;
            this.toolBarAttachment.ImageIndex = 11;
            this.toolBarAttachment.Text = "附件";
            this.toolBarAttachment.ToolTipText = "添加附件";
            this.toolBarAdd.ImageIndex = 20;
            this.toolBarAdd.Text = "新增";
            this.toolBarAdd.ToolTipText = "新增";
            this.toolBarAdd.Visible = false;
            this.toolBarDelete.ImageIndex = 13;
            this.toolBarDelete.Text = "删除";
            this.toolBarDelete.ToolTipText = "删除选中的发票";
            this.toolBarDelete.Visible = false;
            this.toolBarModify.ImageIndex = 0x15;
            this.toolBarModify.Text = "修改";
            this.toolBarModify.ToolTipText = "修改";
            this.toolBarModify.Visible = false;
            this.toolBarAutofill.ImageIndex = 14;
            this.toolBarAutofill.Text = "填充";
            this.toolBarAutofill.ToolTipText = "自动填充棕色及绿色单元中的数据";
            this.toolBarAutofill.Visible = false;
            this.toolBarImport.ImageIndex = 10;
            this.toolBarImport.Text = "导入";
            this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
            this.toolBarImport.Visible = false;
            this.toolBarSeparator3.Style = ToolBarButtonStyle.Separator;
            this.toolBarSeparator3.Visible = false;
            this.toolBarCalc.ImageIndex = 5;
            this.toolBarCalc.Text = "带征";
            this.toolBarCalc.ToolTipText = "带征信息";
            this.toolBarSum.ImageIndex = 0x17;
            this.toolBarSum.Text = "求和";
            this.toolBarSum.ToolTipText = "求和";
            this.toolBarSum.Visible = false;
            this.toolBarSeparator4.Style = ToolBarButtonStyle.Separator;
            this.toolBarSeparator4.Visible = false;
            this.toolBarButtonDR.ImageIndex = 15;
            this.toolBarButtonDR.Text = "导入";
            this.toolBarButtonDR.ToolTipText = "导入";
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderStyle = BorderStyle.Fixed3D;
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Location = new Point(0, 0x29);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(0x1c0, 0x19c);
            this.panelContent.TabIndex = 11;
            this.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x1c0, 0x1c5);
            base.Controls.Add(this.panelContent);
            base.Controls.Add(this.toolBar);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MinimizeBox = false;
            base.Name = "FormSB057";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "企业所得税月(季)度纳税申报表(B类)";
            base.WindowState = FormWindowState.Maximized;
            base.Closing += new CancelEventHandler(this.FormSB057_Closing);
            base.ResumeLayout(false);
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes every file that GetDataFileList matches for the current folder and month,
            // then the CA mark file. It always returns true, so a failing File.Delete ends the
            // call with an exception instead of a false result.
            foreach (string str in this.GetDataFileList())
            {
                File.Delete(str);
            }
            this.userControlSB057.DeleteCAMarkFile();
            return true;
        }

        public override string[] GetDataFileList()
        {
            string sentDirectory;
            if (NsrEnvironment.CurFolder == FolderType.TOSEND)
            {
                sentDirectory = NsrEnvironment.ToSendDirectory;
            }
            else
            {
                sentDirectory = NsrEnvironment.SentDirectory;
            }
            // The pattern matches any name that contains SB057 followed later by the month. For
            // example, SBNY in April 2015 gives "*SB057*201504*".
            string[] files = Directory.GetFiles(sentDirectory, "*SB057*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            return files;
        }

        public override string GetLoadError()
        {
            // The sent folder is never blocked. In the to-send folder, existHD is checked first
            // and then the month.
            if (NsrEnvironment.CurFolder == FolderType.SENT)
            {
                return string.Empty;
            }
            if (!this.existHD)
            {
                return "本月该申报表无核定信息，不能填写！";
            }
            // Only January, April, July and October pass. For example, April gives 4 % 3 = 1 and
            // is accepted, while May gives 5 % 3 = 2 and is rejected.
            if (NsrEnvironment.SBNY.Month % 3 != 1)
            {
                return "根据市局通知，本表改为季度申报，具体情况请与你户的税务管理员联系！";
            }
            return string.Empty;
        }

        /// <summary>
        /// LoadZenmetorData must have run first, because fbVisible reads zclx and the sent ZenmetorData, and
        /// SetPageVisible reads ZenmetorData.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Stays false while the pages load, so the popup in Instance_OnInterCalculation cannot
            // appear during loading.
            base.ZenmetorControlLoaded = false;
            // The FB057 page follows fbVisible. Pages 2 to 4 are set later by SetPageVisible.
            this.tabControl1.TabPages[1].MyVisible = this.fbVisible;
            this.userControlSB057.sl5 = 0M;
            this.userControlSB057.sl8 = 0M;
            // Becomes UserControlSmall.New. It turns false only when a DJ_XXWLRDXX file holds the
            // expected year.
            bool flag = true;
            if (NsrEnvironment.CurFolder == FolderType.TOSEND)
            {
                this.userControlSB057.SL = this.sl;
                // Of all matching files, the last one in sorted name order is used.
                string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_XXWLRDXX*.xml");
                if (files.Length > 0)
                {
                    Array.Sort(files);
                    XmlDocument document = new XmlDocument();
                    document.Load(files[files.Length - 1]);
                    StreamReader reader = new StreamReader(files[files.Length - 1], Encoding.GetEncoding("gb2312"));
                    try
                    {
                        // This second Load reads through a gb2312 reader and replaces what the
                        // first Load read from the path.
                        document.Load(reader);
                    }
                    finally
                    {
                        reader.Close();
                    }
                    XmlNode node = document.DocumentElement.SelectSingleNode("Row/ND");
                    // The expected ND depends on the period end. With ssqz in March 2015, "201503"
                    // sorts before "201504", giving "2013"; with ssqz in June 2015 it gives
                    // "2014". The fixed-width yyyyMM text makes the string order match the date
                    // order.
                    string str = (string.Compare(this.ssqz.ToString("yyyyMM"), "201504") < 0) ? "2013" : "2014";
                    if ((node != null) && (node.InnerText == str))
                    {
                        // The document goes to the Small control only when its year matches;
                        // otherwise that control is marked New.
                        UserControlSmall.Instance.InformationDoc = document;
                        flag = false;
                    }
                }
                files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_QYSDSKYDJRQ*.xml");
                if (files.Length > 0)
                {
                    Array.Sort(files);
                    XmlDocument document2 = new XmlDocument();
                    document2.Load(files[files.Length - 1]);
                    StreamReader reader2 = new StreamReader(files[files.Length - 1], Encoding.GetEncoding("gb2312"));
                    try
                    {
                        document2.Load(reader2);
                    }
                    finally
                    {
                        reader2.Close();
                    }
                    XmlNode node2 = document2.DocumentElement.SelectSingleNode("Row/DJRQ");
                    if (node2 != null)
                    {
                        // DJRQ must be exactly yyyyMMdd, or ParseExact throws. When the node is
                        // absent, RegistedDate is left unchanged.
                        this.userControlSB057.RegistedDate = DateTime.ParseExact(node2.InnerText, "yyyyMMdd", null);
                    }
                }
                UserControlSmall.Instance.New = flag;
            }
            // Needs ZenmetorData in the sent folder, so it must run after LoadZenmetorData.
            this.SetPageVisible();
            foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
            {
                // Pages without a UserControlSBXMBase, and hidden pages, are skipped, so hidden
                // schedules never get LoadZenmetorControl.
                if (((page.Controls.Count <= 0) || (page.Controls[0].Controls.Count <= 0)) || !(page.Controls[0].Controls[0] is UserControlSBXMBase))
                {
                    continue;
                }
                if (!page.MyVisible)
                {
                    continue;
                }
                page.Controls[0].BackgroundImage = this.BackGroundImage;
                UserControlSBXMBase base2 = page.Controls[0].Controls[0] as UserControlSBXMBase;
                base2.BackColor = this.BackGroundColor;
                base2.BackgroundImage = this.BackGroundImage;
                base2.LoadZenmetorControl();
            }
            // Runs after every visible page has loaded.
            this.userControlSB057.RefreshSmallEnterpriseStatus();
            if (NsrEnvironment.CurFolder == FolderType.TOSEND)
            {
                // Calculate4 runs only for a to-send form, which can still be edited.
                this.userControlSB057.Calculate4();
            }
            this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
            this.tabControl1.Recalculate();
            // Chained assignment: the import, save, check and calculation buttons are enabled only
            // in the to-send folder.
            this.toolBarButtonDR.Enabled = this.toolBarSave.Enabled = this.toolBarCheck.Enabled = this.toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.TOSEND;
            base.ZenmetorControlLoaded = true;
        }

        public override void LoadZenmetorData()
        {
            // Both values are reset on every load, so nothing carries over from an earlier period.
            this.existHD = false;
            this.sl = "0";
            if (NsrEnvironment.CurFolder == FolderType.TOSEND)
            {
                this.szpmXmlDoc = new XmlDocument();
                // With no DJ_SZPM file an empty document is used, so existHD stays false and
                // GetLoadError reports the missing assessment.
                string[] strArray = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
                Array.Sort(strArray);
                if (strArray.Length > 0)
                    this.szpmXmlDoc.Load(strArray[strArray.Length - 1]);
                else
                    this.szpmXmlDoc.LoadXml("<DJ_SZPM/>");
                // Rows whose ZSXMDM is '04'.
                XmlNodeList list = this.szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04']");
                foreach (XmlNode node in list)
                {
                    // A row counts if its JSSBNY is missing or empty, or if its first six
                    // characters are not before the period-end month. For example, JSSBNY
                    // "20151231" with ssqz in June 2015 gives "201512" >= "201506", which counts.
                    if (((node["JSSBNY"] == null) || (node["JSSBNY"].InnerText.Length == 0)) || (string.Compare(node["JSSBNY"].InnerText.Substring(0, 6), this.ssqz.ToString("yyyyMM")) >= 0))
                    {
                        this.existHD = true;
                        break;
                    }
                }
                this.existHD = (list.Count > 0) && this.existHD;
                // Sets ZSPMDM, ZSPMMC and SL10 from each row in turn. At the first row whose
                // ZSPMDM and JYXMDM pair is in the code table, sl is taken and existHD is forced
                // true, even if the JSSBNY test above failed. With no match, the control keeps the
                // last row's values and sl stays "0".
                foreach (XmlNode node2 in list)
                {
                    this.userControlSB057.ZSPMDM = node2["ZSPMDM"].InnerText;
                    this.userControlSB057.ZSPMMC = node2["ZSPMDM_MC"].InnerText;
                    string innerText = node2["JYXMDM"].InnerText;
                    this.userControlSB057.SL10 = StaticLib.ToDecimal(node2["SL"].InnerText);
                    // The code-table file name depends on Version, and the file is re-read for
                    // every row.
                    strArray = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM" + this.Version + "_DJ_JYXM*.xml");
                    Array.Sort(strArray);
                    XmlDocument document2 = new XmlDocument();
                    document2.Load(strArray[strArray.Length - 1]);
                    if (document2.DocumentElement.SelectSingleNode("/DM_DJ_JYXM/Row[ZSXMDM='04' and ZSPMDM='" + this.userControlSB057.ZSPMDM + "' and JYXMDM='" + innerText + "']") != null)
                    {
                        // This lookup filters on JYXMDM only, so YSSDL comes from the first table
                        // row with that JYXMDM, whatever its ZSPMDM.
                        this.sl = document2.DocumentElement.SelectSingleNode("/DM_DJ_JYXM/Row[ZSXMDM='04' and JYXMDM='" + innerText + "']")["YSSDL"].InnerText;
                        this.existHD = true;
                        break;
                    }
                }
                strArray = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
                Array.Sort(strArray);
                XmlDocument document3 = new XmlDocument();
                if (strArray.Length > 0)
                {
                    // DJ_NSRXX is read as gb2312. Without the file, an empty root leaves zclx
                    // empty.
                    StreamReader reader = new StreamReader(strArray[strArray.Length - 1], Encoding.GetEncoding("gb2312"));
                    try
                    {
                        document3.Load(reader);
                    }
                    finally
                    {
                        reader.Close();
                    }
                }
                else
                    document3.LoadXml("<DJ_NSRXX/>");
                XmlNode node3 = document3.DocumentElement.SelectSingleNode("/DJ_NSRXX/ZCLXDM");
                this.zclx = (node3 == null) ? string.Empty : node3.InnerText;
                // A third pass sets ZSPMDM and ZSPMMC again. It stops at the first row whose
                // JYXMDM alone is in the code table, so the final codes can come from a different
                // row than the one that gave sl.
                list = this.szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04']");
                foreach (XmlNode node4 in list)
                {
                    this.userControlSB057.ZSPMDM = node4["ZSPMDM"].InnerText;
                    this.userControlSB057.ZSPMMC = node4["ZSPMDM_MC"].InnerText;
                    string str2 = node4["JYXMDM"].InnerText;
                    strArray = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DM" + this.Version + "_DJ_JYXM*.xml");
                    Array.Sort(strArray);
                    XmlDocument document4 = new XmlDocument();
                    document4.Load(strArray[strArray.Length - 1]);
                    if (document4.DocumentElement.SelectSingleNode("/DM_DJ_JYXM/Row[ZSXMDM='04' and JYXMDM='" + str2 + "']") != null)
                    {
                        break;
                    }
                }
            }
            // Every page gets the environment and the period before LoadZenmetorFile, and any earlier
            // data is cleared.
            this.ZenmetorData = null;
            foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
            {
                if (((page.Controls.Count > 0) && (page.Controls[0].Controls.Count > 0)) && (page.Controls[0].Controls[0] is UserControlSBXMBase))
                {
                    UserControlSBXMBase base2 = page.Controls[0].Controls[0] as UserControlSBXMBase;
                    base2.NsrEnvironment = base.NsrEnvironment;
                    base2.NsrBasicInfor = base.NsrBasicInfor;
                    base2.SSQS = this.ssqs;
                    base2.SSQZ = this.ssqz;
                    base2.ZenmetorData = null;
                }
            }
            // The sent folder reads from SentDirectory; every other folder reads from
            // ToSendDirectory. The file name is the same in both.
            string path = (NsrEnvironment.CurFolder == FolderType.SENT) ? Path.Combine(NsrEnvironment.SentDirectory, this.sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
            this.LoadZenmetorFile(path);
        }

        private void PageSetup(object sender, EventArgs e)
        {
            // The setup is stored per SBXMDM under the account directory, and PrintPreview and
            // Print read it back.
            new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory).ShowDialog();
        }

        private void PrintPreview(object sender, EventArgs e)
        {
            PrintingSystem ps = new PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            // With no saved setup, the left and right margins are set to 1.
            if (!setup.ExistConfig)
            {
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
            }
            ContainerPrintLink link = new ContainerPrintLink(ps);
            // Renders only the control on the selected tab. The drawing area is 4 units wider than
            // that control.
            link.DrawAreaSize = new Size(this.currentUserControl.Width + 4, this.currentUserControl.Height);
            link.Container = this.currentUserControl;
            link.ContainerTopLeft = new Point(0, 0);
            link.PrintPreview(this);
        }

        private bool Save()
        {
            // Checks run in order: SB057 first, then the Small page if it is visible. A failed
            // Small check selects its tab.
            if (!this.userControlSB057.Check())
            {
                return false;
            }
            if (this.tabControl1.TabPages[4].MyVisible && !UserControlSmall.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[4];
                return false;
            }
            QysdsydnssbB data = new QysdsydnssbB();
            QysdsydnssbBHead head = new QysdsydnssbBHead();
            head.NSRSBH = base.NsrBasicInfor.Nsrsbh;
            head.NSRMC = base.NsrBasicInfor.Nsrmc;
            head.SBNY = base.NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = base.NsrEnvironment.SBXMMC;
            head.ZSXMMC = base.NsrEnvironment.SBSZ;
            head.SBBDM = base.NsrEnvironment.SBXMDM;
            head.SBBLX = "0";
            head.SBRQ = base.NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.ZSXMDM = base.NsrEnvironment.SBSZDM;
            head.SSQS = this.ssqs.ToString("yyyyMMdd");
            head.SSQZ = this.ssqz.ToString("yyyyMMdd");
            data.Head = head;
            data.Body = new QysdsydnssbBBody();
            QysdsydnssbBBodyDataHead head2 = new QysdsydnssbBBodyDataHead();
            head2.CWFZR = "";
            head2.DZ = (base.NsrBasicInfor.Jydz == null) ? string.Empty : base.NsrBasicInfor.Jydz;
            head2.JJLX = "";
            head2.KHYH = base.NsrBasicInfor.Khyhmc;
            head2.KHZH = base.NsrBasicInfor.Khzh;
            head2.NSRNM = base.NsrBasicInfor.Nsrnm;
            head2.NSRSBH = base.NsrBasicInfor.Nsrsbh;
            head2.SWGLM = base.NsrBasicInfor.Nsrnm;
            head2.ZCLX = base.NsrBasicInfor.Djlxmc;
            data.Body.DataHead = head2;
            // FB057 writes into the shared data object before SB057. After them, at most one of
            // pages 2, 3 and 4 adds its part: the first visible one in that order.
            if (this.tabControl1.TabPages[1].MyVisible)
            {
                UserControlFB057.Instance.Save(data);
            }
            this.userControlSB057.Save(data);
            if (this.tabControl1.TabPages[2].MyVisible)
            {
                UserControlXWQQXXXB.Instance.Save(data);
            }
            else if (this.tabControl1.TabPages[3].MyVisible)
            {
                UserControlXWQQXX.Instance.Save(data);
            }
            else if (this.tabControl1.TabPages[4].MyVisible)
            {
                UserControlSmall.Instance.Save(data);
            }
            // SE is read after every page has saved, so it holds the SB057 tax as it stands at
            // save time.
            head.SE = this.userControlSB057.SE.ToString();
            if (base.NsrEnvironment.SaveCASign)
            {
                string password = base.GetCAPassword();
                // Without a password, nothing is written and the close handler keeps the form
                // open.
                if (password == null)
                {
                    return false;
                }
                // Before each GetCASignItem call, the data in its current state is serialized into
                // a fresh ZenmetorStream. The first time it has no CASign; later times include the
                // items already filled.
                base.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(data, base.ZenmetorStream);
                data.CASign = new CASign();
                if (this.tabControl1.TabPages[1].MyVisible)
                {
                    // Three slots with FB057, otherwise two. For example, FB057 and Small visible
                    // gives [SB057, FB057, Small]. If none of pages 2 to 4 is visible, the last
                    // slot stays null.
                    data.CASign.BDList = new CASignItem[3];
                }
                else
                {
                    data.CASign.BDList = new CASignItem[2];
                }
                data.CASign.BDList[0] = this.userControlSB057.GetCASignItem(password);
                // Modified is cleared only in this signed branch.
                this.userControlSB057.Modified = false;
                if (this.tabControl1.TabPages[1].MyVisible)
                {
                    base.ZenmetorStream = new MemoryStream();
                    StaticLib.Serial(data, base.ZenmetorStream);
                    data.CASign.BDList[1] = UserControlFB057.Instance.GetCASignItem(password);
                    UserControlFB057.Instance.Modified = false;
                }
                base.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(data, base.ZenmetorStream);
                if (this.tabControl1.TabPages[2].MyVisible)
                {
                    data.CASign.BDList[data.CASign.BDList.Length - 1] = UserControlXWQQXXXB.Instance.GetCASignItem(password);
                }
                else if (this.tabControl1.TabPages[3].MyVisible)
                {
                    data.CASign.BDList[data.CASign.BDList.Length - 1] = UserControlXWQQXX.Instance.GetCASignItem(password);
                }
                else if (this.tabControl1.TabPages[4].MyVisible)
                {
                    data.CASign.BDList[data.CASign.BDList.Length - 1] = UserControlSmall.Instance.GetCASignItem(password);
                }
            }
            // The file is always written to the to-send directory under sbFileName, replacing any
            // earlier save for the month.
            StaticLib.Serial(data, Path.Combine(base.NsrEnvironment.ToSendDirectory, this.sbFileName));
            base.TriggerSaveEvent();
            // The tax is formatted with "#,##0.#0", so 12345.6 shows as 12,345.60.
            MessageBox.Show(this, "申报表保存成功！\r\n" + "税额：" + this.userControlSB057.SE.ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return true;
        }

        private void Print()
        {
            PrintingSystem ps = new PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            if (!setup.ExistConfig)
            {
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
            }
            ContainerPrintLink link = new ContainerPrintLink(ps);
            link.DrawAreaSize = new Size(this.currentUserControl.Width + 4, this.currentUserControl.Height);
            link.Container = this.currentUserControl;
            link.ContainerTopLeft = new Point(0, 0);
            // Same setup as PrintPreview, but sends the selected tab's control straight to the
            // printer.
            link.Print();
        }

        private void SetPageVisible()
        {
            // A to-send form always uses the Small page and hides pages 2 and 3. A sent form
            // follows what the saved data contains.
            if (NsrEnvironment.CurFolder == FolderType.TOSEND)
            {
                this.tabControl1.TabPages[2].MyVisible = false;
                this.tabControl1.TabPages[3].MyVisible = false;
                this.tabControl1.TabPages[4].MyVisible = true;
            }
            else
            {
                QysdsydnssbB zenmetorData = this.ZenmetorData as QysdsydnssbB;
                // XxwlxxbNew picks the Small page. Otherwise FB116Row.QYXB "1" shows page 2, any
                // other value shows page 3, and with no FB116Row neither is shown.
                if (zenmetorData.Body.XxwlxxbNew != null)
                {
                    this.tabControl1.TabPages[2].MyVisible = false;
                    this.tabControl1.TabPages[3].MyVisible = false;
                    this.tabControl1.TabPages[4].MyVisible = true;
                }
                else
                {
                    if ((zenmetorData.Body.Xxwlxxb != null) && (zenmetorData.Body.Xxwlxxb.FB116Row != null))
                    {
                        if (zenmetorData.Body.Xxwlxxb.FB116Row.QYXB == "1")
                        {
                            this.tabControl1.TabPages[2].MyVisible = true;
                            this.tabControl1.TabPages[3].MyVisible = false;
                        }
                        else
                        {
                            this.tabControl1.TabPages[2].MyVisible = false;
                            this.tabControl1.TabPages[3].MyVisible = true;
                        }
                    }
                    else
                    {
                        this.tabControl1.TabPages[2].MyVisible = false;
                        this.tabControl1.TabPages[3].MyVisible = false;
                    }
                    this.tabControl1.TabPages[4].MyVisible = false;
                }
            }
        }

        private void tabControl1_SelectionChanging(object sender, EventArgs e)
        {
            // There is no count check here. It relies on AddTabPage giving every page a panel that
            // holds its control.
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                if ((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057) != null)
                {
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057).GetFocus();
                }
                if ((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057) != null)
                {
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057).GetFocus();
                }
            }
        }

        private void FormSB057_SizeChanged(object sender, EventArgs e)
        {
        }

        private string sbFileName
        {
            get
            {
                // Example: Version "1", Nsrsbh "123", SBXMDM "SB057" and April 2015 give
                // "SB1_123_SB057_SB057_201504.xml"; SBXMDM appears twice.
                return ("SB" + this.Version + "_" + base.NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
            }
        }

        private Control currentUserControl
        {
            get
            {
                // Null when no tab is selected or the selected page holds no control.
                if (((this.tabControl1.SelectedTab != null) && (this.tabControl1.SelectedTab.Controls.Count > 0)) && (this.tabControl1.SelectedTab.Controls[0].Controls.Count > 0))
                {
                    return this.tabControl1.SelectedTab.Controls[0].Controls[0];
                }
                return null;
            }
        }

        private bool fbVisible
        {
            get
            {
                // To-send: visible unless zclx starts with "25" or "35". Empty text gives IndexOf
                // -1, so the page stays visible, while "251" hides it. Sent: visible only when the
                // saved body has DataMXB.
                return (((NsrEnvironment.CurFolder == FolderType.TOSEND) && (this.zclx.IndexOf("25") != 0) && (this.zclx.IndexOf("35") != 0)) || ((NsrEnvironment.CurFolder == FolderType.SENT) && ((this.ZenmetorData as QysdsydnssbB).Body.DataMXB != null)));
            }
        }

        public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
        {
            // Overwrites any file with the same name in the target folder, and returns one row
            // describing it.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName), Path.Combine(path, this.sbFileName), true);
            return new Bravotix.Qyd.Data.SBKZRow[] { new Bravotix.Qyd.Data.SBKZRow { FILENAME = this.sbFileName, SBBDM = NsrEnvironment.SBXMDM, SBBMC = NsrEnvironment.SBXMMC } };
        }

        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            Bravotix.Qyd.Data.SbxmAbstract abstract2 = new Bravotix.Qyd.Data.SbxmAbstract();
            abstract2.Nsrmc = NsrEnvironment.Nsrmc;
            abstract2.Nsrsbh = base.NsrBasicInfor.Nsrsbh;
            abstract2.Sbbdm = NsrEnvironment.SBXMDM;
            abstract2.Sbblx = "0";
            abstract2.Sbbmc = NsrEnvironment.SBXMMC;
            // FB057 is listed by the zclx rule alone, in either folder. Codes and names are
            // appended comma-separated in a fixed order: FB057, Xxwlxxb, FB120, CASign. For
            // example, zclx "110" with XxwlxxbNew and signing gives SBXMDM +
            // ",FB057,FB120,CASign".
            if ((this.zclx.IndexOf("25") != 0) && (this.zclx.IndexOf("35") != 0))
            {
                abstract2.Sbbdm = abstract2.Sbbdm + ",FB057";
                abstract2.Sbbmc = abstract2.Sbbmc + "," + UserControlFB057.Instance.Title;
            }
            if ((this.ZenmetorData is QysdsydnssbB) && ((this.ZenmetorData as QysdsydnssbB).Body.Xxwlxxb != null))
            {
                abstract2.Sbbdm = abstract2.Sbbdm + ",Xxwlxxb";
                abstract2.Sbbmc = abstract2.Sbbmc + "," + UserControlSmall.Instance.Title;
            }
            if ((this.ZenmetorData is QysdsydnssbB) && ((this.ZenmetorData as QysdsydnssbB).Body.XxwlxxbNew != null))
            {
                abstract2.Sbbdm = abstract2.Sbbdm + ",FB120";
                abstract2.Sbbmc = abstract2.Sbbmc + "," + UserControlSmall.Instance.Title;
            }
            if (base.NsrEnvironment.SaveCASign)
            {
                abstract2.Sbbdm = abstract2.Sbbdm + ",CASign";
                abstract2.Sbbmc = abstract2.Sbbmc + ",CA签名";
            }
            abstract2.SBNY = base.NsrEnvironment.SBNY.ToString("yyyyMM");
            abstract2.SBRQ = base.NsrEnvironment.CurDate.ToString("yyyyMMdd");
            abstract2.SE = UserControlSB057.Instance.SE.ToString();
            abstract2.SSQS = this.ssqs.ToString("yyyyMMdd");
            abstract2.SSQZ = this.ssqz.ToString("yyyyMMdd");
            // The abstract always uses the fixed "09", while the saved head takes ZSXMDM from
            // SBSZDM.
            abstract2.ZSXMDM = "09";
            abstract2.ZSXMMC = "企业所得税";
            return abstract2;
        }

        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabPage page = sender as Crownwood.Magic.Controls.TabPage;
            Control control = page.Controls[0].Controls[0];
            // A control narrower than its page is centred; a wider one sits 8 from the left. For
            // example, page 800 and control 600 give Left 100. Height is handled the same way,
            // with 4 from the top.
            if (control.Width < page.Width)
            {
                control.Left = (page.Width - control.Width) / 2;
            }
            else
            {
                control.Left = 8;
            }
            if (control.Height < page.Height)
            {
                control.Top = (page.Height - control.Height) / 2;
            }
            else
            {
                control.Top = 4;
            }
            page.Refresh();
        }

        /// <summary>
        /// Pages are cached by type name. The controls are shared instances, so a repeat call
        /// re-adds the same page without a second ZenmetorChanged subscription.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            // The type name is the key, so each control type gets one page.
            string name = userControl.GetType().Name;
            if (!this.tabPageTable.ContainsKey(name))
            {
                Crownwood.Magic.Controls.TabPage page = new Crownwood.Magic.Controls.TabPage();
                page.AutoScroll = true;
                page.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
                page.Name = "tabPage" + name;
                page.Size = new Size(0x2ba, 0x1a2);
                page.Title = userControl.Title;
                page.CausesValidation = true;
                Panel panel = new Panel();
                panel.AutoScroll = true;
                panel.CausesValidation = true;
                panel.BorderStyle = BorderStyle.Fixed3D;
                panel.Dock = DockStyle.Fill;
                panel.Name = "panel" + name;
                page.Controls.Add(panel);
                panel.Controls.Add(userControl);
                this.tabPageTable.Add(name, page);
                // Subscribed only when the page is first built, so a repeat call adds no second
                // handler.
                userControl.ZenmetorChanged += new EventHandler(this.userControl_ZenmetorChanged);
            }
            this.tabControl1.TabPages.Add(this.tabPageTable[name] as Crownwood.Magic.Controls.TabPage);
        }

        private void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            // Any change on any page hides the CA display and disables the CA label on every
            // visible page. It also marks SB057 and FB057 as modified, visible or not, so the
            // close prompt appears.
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                if ((((this.tabControl1.TabPages[i].Controls.Count > 0) && (this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)) && this.tabControl1.TabPages[i].MyVisible) && (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase) != null)
                {
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).HideCA();
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).DisableCALabel();
                }
                if ((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057) != null)
                {
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB057).Modified = true;
                }
                if ((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057) != null)
                {
                    (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFB057).Modified = true;
                }
            }
        }

        /// <summary>
        /// Only Close, Save, Preview and Print are handled. The result of Save is not used here.
        /// </summary>
        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button.Equals(this.toolBarClose))
            {
                base.Close();
            }
            else if (e.Button.Equals(this.toolBarSave))
            {
                this.Save();
            }
            else if (e.Button.Equals(this.toolBarPreview))
            {
                this.PrintPreview(null, null);
            }
            else if (e.Button.Equals(this.toolBarPrint))
            {
                this.Print();
            }
        }
        private void Export2HTML(object sender, EventArgs e)
        {
            FormHtmlPrint print = new FormHtmlPrint();
            print.PrintControls = new Control[1];
            // The scroll position is reset before panelContent is passed to the HTML dialog. The
            // output goes to temp\<SBXMDM>.htm under the start-up folder, and the folder is
            // created when missing.
            this.panelContent.AutoScrollPosition = new Point(0, 0);
            print.PrintControls[0] = this.panelContent;
            if (!Directory.Exists(Application.StartupPath + @"\temp\"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\temp\");
            }
            print.FileName = Application.StartupPath + @"\temp\" + NsrEnvironment.SBXMDM + ".htm";
            print.ShowDialog(this);
        }

        private void Instance_OnInterCalculation(object sender, EventArgs e)
        {
            // Events from a hidden XWQQXX or XWQQXXXB page are ignored. Small events are not
            // filtered by visibility.
            if (sender is UserControlXWQQXX)
            {
                if (!(sender as UserControlXWQQXX).MyVisible)
                {
                    return;
                }
            }
            if (sender is UserControlXWQQXXXB)
            {
                if (!(sender as UserControlXWQQXXXB).MyVisible)
                {
                    return;
                }
            }
            // A change on one of these schedules makes SB057 recalculate with CalculateXWJM. Any
            // other sender, which among the subscribers can only be SB057, updates the XS status.
            if (sender is UserControlXWQQXX || sender is UserControlXWQQXXXB || sender is UserControlSmall)
            {
                UserControlSB057.Instance.CalculateXWJM();
            }
            else
            {
                // Uses the page-2 control when that page is visible, and otherwise the page-3
                // control; this includes the to-send case where only Small shows. The XS value is
                // read before UpdateXSStatus changes it.
                bool status = tabControl1.TabPages[2].MyVisible ? UserControlXWQQXXXB.Instance.XS : UserControlXWQQXX.Instance.XS;
                bool result = tabControl1.TabPages[2].MyVisible ? UserControlXWQQXXXB.Instance.UpdateXSStatus() : UserControlXWQQXX.Instance.UpdateXSStatus();
                // The message appears only when the update returns true, loading has finished,
                // SB057.XS is false, and the earlier XS was true.
                if (result && ZenmetorControlLoaded && !userControlSB057.XS)
                {
                    if (status)
                        MessageBox.Show(this, "第6行应纳税所得额大于30万，你企业不符合享受小型微利企业所得税优惠政策条件。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
