/*
 * Hosts the editor for a monthly or quarterly enterprise income tax prepayment return. The editor
 * is a tab control holding eight singleton schedule controls whose page positions are fixed by the
 * order of the constructor's AddTabPage calls. LoadZenmetorData must run first: it reads the
 * newest downloaded registration and tax-item XML files, pushes their flags into the helper and
 * the schedules, and loads the saved return. LoadZenmetorControl then decides which pages are
 * visible, from the folder and the data, and loads each visible page. Save posts and checks the
 * pages, builds a fresh QysdsydnssbA, optionally CA-signs it and writes it to the to-send
 * directory. Schedule events are routed back through this form so that figures flow between the
 * schedules.
 */
namespace Bravotix.Qyd.Sbxm07.SB056
{
    using Crownwood.Magic.Controls;
    using Bravotix.Qyd.AppForms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB056;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Print;
    using Bravotix.Qyd.Util;
    using Bravotix.Qyd.Sbxm07.SB057;
    using Bravotix.Qyd.Sbxm07.SB058;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormSB056 : SbxmBase
    {
        /// <summary>
        /// The four page-index constants agree with the AddTabPage order: 0 main sheet, 1 FPB, 2
        /// XWQQXXXB, 3 XWQQXX, 4 Small, 5 IncomeDeduction, 6 Depreciation, 7 TaxDeduction. Save,
        /// LoadZenmetorControl and the event handlers index pages by literal numbers, so a change
        /// to the page order must be made in all of them.
        /// </summary>
        private const int depreciationPageIndex = 6;
        private MenuItem menuItemConvert2HTML;
        private MenuItem menuItemPageSetup;
        private MenuItem menuItemPrintPreview;
        private Panel panelContent;
        private const int smallPageIndex = 4;
        private const int incomeDeductionPageIndex = 5;
        private const int taxDeductionPageIndex = 7;
        /// <summary>
        /// Casts the base Helper on each read. It yields null if Helper is some other type, and
        /// every helper call below would then throw.
        /// </summary>
        private SB056Helper helper => (Helper as SB056Helper);
        private System.ComponentModel.Container components = null;
        private ContextMenu contextMenu;
        /// <summary>
        /// Read from the HZNSQYLB node of the newest DJ_NSRXX file in LoadZenmetorData. It is empty
        /// when that node is absent, and it is compared only against "0" and "1".
        /// </summary>
        private string hznsqylb;
        /// <summary>
        /// Keyed by the user control's type name. Values are the TabPage wrappers that AddTabPage
        /// builds.
        /// </summary>
        private Hashtable tabPageTable = new Hashtable();
        private Crownwood.Magic.Controls.TabControl tabControl1;
        private ToolBar toolBar;
        private ToolBarButton toolBarButtonDelete;
        private ToolBarButton toolBarClose;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarSeparator1;
        private StatusBar statusBar;
        private StatusBarPanel statusBarPanelPrompt;
        private StatusBarPanel statusBarPanelNsrsbh;
        private StatusBarPanel statusBarPanelNsrmc;
        private DateTime preSSQS;
        private DateTime preSSQZ;
        /// <summary>
        /// Period start and end of the return. They supply the SSQS and SSQZ header fields, the
        /// yyyyMM value compared against JSSBNY, and the month used in the previous-period profit
        /// check.
        /// </summary>
        private DateTime ssqs;
        private DateTime ssqz;
        /// <summary>
        /// The saved file name has the form SB{Version}_{Nsrsbh}_{SBXMDM}_{SBXMDM}_{yyyyMM}.xml.
        /// With Version "1" and SBXMDM "SB056" it has the same shape as the previous-return name
        /// that GetSQLRZE builds by hand. GetDataFileList, GenerateSBKZRows, Save and
        /// LoadZenmetorData all use this one name.
        /// </summary>
        private string sbFileName => 
            ("SB" + this.Version + "_" + base.NsrBasicInfor.Nsrsbh + "_" + base.NsrEnvironment.SBXMDM + "_" + base.NsrEnvironment.SBXMDM + "_" + base.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
        /// <summary>
        /// Returns the shared singleton, so the form's reference and the control placed on page 0
        /// are the same object.
        /// </summary>
        private SB056.UserControlSB056 userControlSB056 =>
            UserControlSB056.Instance;
        public FormSB056()
        {
            this.InitializeComponent();
            // The tab control is created after InitializeComponent because it is added to
            // panelContent, which InitializeComponent creates.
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
            // The order of these eight calls fixes the page indices that every later method uses.
            this.AddTabPage(UserControlSB056.Instance);
            this.AddTabPage(UserControlFPB.Instance);
            this.AddTabPage(UserControlXWQQXXXB.Instance);
            this.AddTabPage(UserControlXWQQXX.Instance);
            this.AddTabPage(UserControlSmall.Instance);
            this.AddTabPage(UserControlIncomeDeduction.Instance);
            this.AddTabPage(UserControlDepreciation.Instance);
            this.AddTabPage(UserControlTaxDeduction.Instance);
            this.tabControl1.SelectionChanged += new EventHandler(this.tabControl1_SelectionChanged);
            // The Load handler decides whether the form stays open at all. See FormSB056_Load.
            base.Load += new EventHandler(this.FormSB056_Load);
            this.toolBar.TabStop = true;
            // Changes on the main sheet are pushed into the FPB schedule through
            // Instance_ZenmetorChanged. The calculation events from the other schedules all go to
            // Instance_OnInterCalculation, which works out the source from the sender type.
            UserControlSB056.Instance.ZenmetorChanged += new EventHandler(this.Instance_ZenmetorChanged);
            UserControlSB056.Instance.OnInterCalculation += new EventHandler(this.Instance_OnInterCalculation);
            UserControlSmall.Instance.OnInterCalculation += new EventHandler(this.Instance_OnInterCalculation);
            UserControlIncomeDeduction.Instance.OnInterCalculation += new EventHandler(this.Instance_OnInterCalculation);
            UserControlTaxDeduction.Instance.OnInterCalculation += new EventHandler(this.Instance_OnInterCalculation);
            UserControlDepreciation.Instance.OnInterCalculation += new EventHandler(this.Instance_OnInterCalculation);
        }

        /// <summary>
        /// Wraps the control in a scrolling, Fixed3D, fill-docked panel inside a new TabPage. The
        /// resulting nesting, TabPage then Panel then user control, is what the rest of the form
        /// reaches through Controls[0].Controls[0].
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string name = userControl.GetType().Name;
            if (!this.tabPageTable.ContainsKey(name))
            {
                Crownwood.Magic.Controls.TabPage c = new Crownwood.Magic.Controls.TabPage();
                c.AutoScroll = true;
                c.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
                c.Name = "tabPage" + name;
                c.Size = new Size(698, 418);
                // The tab caption comes from the control's own Title, so Export2HTML also names
                // its output file after it.
                c.Title = userControl.Title;
                c.CausesValidation = true;
                Panel panel = new Panel();
                panel.AutoScroll = true;
                panel.CausesValidation = true;
                panel.BorderStyle = BorderStyle.Fixed3D;
                panel.Dock = DockStyle.Fill;
                panel.Name = "panel" + name;
                c.Controls.Add(panel);
                panel.Controls.Add(userControl);
                this.tabPageTable.Add(name, c);
                userControl.ZenmetorChanged += new EventHandler(this.userControl_ZenmetorChanged);
            }
            // The page is added to the tab control on every call, but it is built, cached in
            // tabPageTable and hooked to userControl_ZenmetorChanged only the first time a control type
            // is seen. The cache is keyed by type name, so each control type gets one page and one
            // subscription.
            this.tabControl1.TabPages.Add(this.tabPageTable[name] as Crownwood.Magic.Controls.TabPage);
        }

        protected override void Dispose(bool disposing)
        {
            // ReleasePages runs only on an explicit dispose. It runs before the designer
            // components and the base form are disposed.
            if (disposing)
                this.ReleasePages();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the Work folder, the FPB page is shown when hznsqylb is "0" and kdqsszhbz is "1", or
        /// when hznsqylb is "1", kdqsszhbz is "1" and cyqylb is "0". For example, "1","1","1" hides
        /// it. In the Sendbox folder, it is shown only when the saved return carries a DataFPB
        /// section.
        /// </summary>
        private bool fbVisible =>
            (((NsrEnvironment.CurFolder == FolderType.Work) && (((hznsqylb == "0") && (kdqsszhbz == "1")) || (((hznsqylb == "1") && (kdqsszhbz == "1")) && (cyqylb == "0")))) || ((NsrEnvironment.CurFolder == FolderType.Sendbox) && ((ZenmetorData as QysdsydnssbA).Body.DataFPB != null)));

        /// <summary>
        /// Writes the current page as an .htm file under a temp folder beside the executable, named
        /// after the tab title. The FPB page is converted directly and opened maximized in Internet
        /// Explorer. Every other page is passed to FormHtmlPrint, which is shown modally.
        /// </summary>
        private void Export2HTML(object sender, EventArgs e)
        {
            if (!Directory.Exists(Application.StartupPath + @"\temp\"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\temp\");
            }
            string fileName = Application.StartupPath + @"\temp\" + this.tabControl1.SelectedTab.Title + ".htm";
            // The first child of every TabPage is the panel that AddTabPage created. Its own first
            // child is the schedule control.
            Panel panel = this.tabControl1.SelectedTab.Controls[0] as Panel;
            if (this.currentUserControl is UserControlFPB)
            {
                SortedControl.ControlToHtml(new Control[] { panel.Controls[0] }, fileName, 1.0);
                ProcessStartInfo info1 = new ProcessStartInfo("IExplore.exe");
                info1.WindowStyle = ProcessWindowStyle.Maximized;
                // Collapses any doubled backslashes that the path concatenation produced before
                // the path is passed as the browser argument.
                info1.Arguments = fileName.Replace(@"\\", @"\");
                Process.Start(info1);
            }
            else
            {
                FormHtmlPrint print = new FormHtmlPrint();
                print.PrintControls = new Control[1];
                // The outer content panel is scrolled back to its origin before the page panel is
                // handed to the print form.
                this.panelContent.AutoScrollPosition = new Point(0, 0);
                print.PrintControls[0] = panel;
                print.FileName = fileName;
                print.ShowDialog(this);
            }
        }

        /// <summary>
        /// Only the main sheet and the FPB page report unsaved changes, and only on visible pages.
        /// Yes saves, and a failed save keeps the form open. Cancel keeps it open. No closes
        /// without saving.
        /// </summary>
        private void FormSB056_Closing(object sender, CancelEventArgs e)
        {
            bool flag = false;
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                // Pages with no panel or no control inside are skipped, which avoids index errors
                // on Controls[0].
                if (((this.tabControl1.TabPages[i].Controls.Count > 0) && (this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)) && this.tabControl1.TabPages[i].MyVisible)
                {
                    if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB056)
                    {
                        flag = flag || (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB056).Modified;
                    }
                    if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB)
                    {
                        flag = flag || (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified;
                    }
                }
            }
            if (flag)
            {
                DialogResult click = MessageBox.Show(this, "申报表已被修改，要保存吗？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (click == DialogResult.Yes)
                {
                    if (!this.Save())
                    {
                        e.Cancel = true;
                    }
                }
                else if (flag && (click == DialogResult.Cancel))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A saved return opened from the Sendbox folder is rejected when its period section has a
        /// non-empty ZSPMDM but no BQBZSSR value. The form is then hidden, told the layout has
        /// changed, and closed. Otherwise each page is centred once immediately and again whenever
        /// it is resized.
        /// </summary>
        private void FormSB056_Load(object sender, EventArgs e)
        {
            bool flag = true;
            if ((NsrEnvironment.CurFolder == FolderType.Sendbox) && (ZenmetorData != null))
            {
                QysdsydnssbA zenmetorData = (QysdsydnssbA) ZenmetorData;
                if ((((zenmetorData.Body != null) && (zenmetorData.Body.DataZb != null)) && (zenmetorData.Body.DataZb.Bqsbs != null)) && ((zenmetorData.Body.DataZb.Bqsbs.ZSPMDM != "") && (zenmetorData.Body.DataZb.Bqsbs.BQBZSSR == null)))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
                {
                    page.SizeChanged += new EventHandler(this.tabPage_SizeChanged);
                    // Invoked directly once, because SizeChanged does not fire for the sizes pages
                    // already have at load time.
                    this.tabPage_SizeChanged(page, e);
                }
                if (((this.hznsqylb == "0") && (this.kdqsszhbz == "1")) && ((NsrEnvironment.CurFolder == FolderType.Work) && (this.ssqs.Month != 1)))
                {
                    MessageBox.Show(this, "请自行填写第13行实际已缴所得税额。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                base.Visible = false;
                MessageBox.Show("申报表样式已变动，不支持此操作。");
                base.Close();
            }
        }

        /// <summary>
        /// Copies the saved return from the to-send directory into path, overwriting any existing
        /// copy, and describes it with a single control row. File.Copy throws if the return has not
        /// been saved yet.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName), Path.Combine(path, this.sbFileName), true);
            SBKZRow row = new SBKZRow();
            row.FILENAME = this.sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }

        /// <summary>
        /// Follows the TabPage, Panel, control nesting of the selected page. It returns null when
        /// no tab is selected or the page is empty.
        /// </summary>
        private Control currentUserControl
        {
            get
            {
                if (((this.tabControl1.SelectedTab != null) && (this.tabControl1.SelectedTab.Controls.Count > 0)) && (this.tabControl1.SelectedTab.Controls[0].Controls.Count > 0))
                {
                    return this.tabControl1.SelectedTab.Controls[0].Controls[0];
                }
                return null;
            }
        }

        /// <summary>
        /// The Work folder reads from the to-send directory and the other folders read from the
        /// sent directory. CA mark files for the main sheet and the FPB page are added only when CA
        /// signing is on and the file exists. The returned list is what DeleteToSendSbxm removes.
        /// </summary>
        public override string[] GetDataFileList()
        {
            ArrayList list = new ArrayList();
            string path = (NsrEnvironment.CurFolder == FolderType.Work) ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            list.Add(Path.Combine(path, this.sbFileName));
            if (NsrEnvironment.SaveCASign)
            {
                if (File.Exists(this.userControlSB056.CAMarkFileName))
                {
                    list.Add(this.userControlSB056.CAMarkFileName);
                }
                if (File.Exists(UserControlFPB.Instance.CAMarkFileName))
                {
                    list.Add(UserControlFPB.Instance.CAMarkFileName);
                }
            }
            return (string[]) list.ToArray(typeof(string));
        }

        /// <summary>
        /// Deletes each listed file and always reports success. File.Delete does nothing for a file
        /// that does not exist.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            foreach (string file in this.GetDataFileList())
            {
                File.Delete(file);
            }
            return true;
        }

        /// <summary>
        /// Decides whether a new return may be filled in. Sendbox returns are never blocked. In
        /// other folders, szpmXmlDoc must already have been loaded by LoadZenmetorData.
        /// </summary>
        public override string GetLoadError()
        {
            if (NsrEnvironment.CurFolder == FolderType.Sendbox)
            {
                return string.Empty;
            }
            // Only tax-item rows with ZSXMDM '04' are considered. A row is in force when JSSBNY is
            // missing or empty, or when its first six characters sort at or after the period end's
            // yyyyMM.
            XmlNodeList list = this.szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04']");
            bool flag = list.Count > 0;
            if (flag)
            {
                flag = false;
                foreach (XmlNode node in list)
                {
                    if((node["JSSBNY"] == null) || (node["JSSBNY"].InnerText.Length == 0) || (string.Compare(node["JSSBNY"].InnerText.Substring(0, 6), this.ssqz.ToString("yyyyMM")) >= 0))
                    {
                        // The first row in force sets ZSPMDM and SL. A later row in force with
                        // rate 0.25 overrides it and ends the scan. For example, rows in force
                        // with SL 0.2 and then 0.25 leave 0.25 and that row's ZSPMDM. With no row
                        // in force, the user is told to download the assessment data.
                        if (!flag)
                        {
                            this.userControlSB056.ZSPMDM = node["ZSPMDM"].InnerText;
                            this.userControlSB056.SL = StaticLib.ToDecimal(node["SL"].InnerText);
                            flag = true;
                        }
                        if (StaticLib.ToDecimal(node["SL"].InnerText) == 0.25M)
                        {
                            this.userControlSB056.ZSPMDM = node["ZSPMDM"].InnerText;
                            this.userControlSB056.SL = StaticLib.ToDecimal(node["SL"].InnerText);
                            flag = true;
                            break;
                        }
                    }
                }
            }
            if (!flag)
            {
                return "请先下载核定数据，再填写申报表！";
            }
            // Quarterly filers, those with an NSQXDM '30' row, may file only in months 1, 4, 7 and
            // 10, where Month % 3 is 1. For example, month 5 gives 2 and is refused.
            if (((NsrEnvironment.SBNY.Month % 3) != 1) && (this.szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04' and NSQXDM='30']").Count > 0))
            {
                return "按季申报，不在申报期！";
            }
            // A head-office filer must have an FPB assessment on file before filling in the
            // return.
            if (this.userControlSB056.ZJG && !UserControlFPB.Instance.ExistHD)
            {
                return "请按照沪国税所〔2013〕7号文件先办理《汇总纳税总机构企业所得税分摊比例备案》！";
            }
            return string.Empty;
        }

        /// <summary>
        /// The abstract shown for this return comes entirely from the main sheet.
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract() => 
            this.userControlSB056.SbxmAbstract;

        /// <summary>
        /// Looks up last quarter's cumulative total profit and stores it in SQLRZE. The steps are:
        /// the partition's SB056 status rows with SBQKDM 0000 whose stored period equals this
        /// period shifted back three months; the last such row's SBXH; the matching Sent row; the
        /// folder named SBNY plus SBCS under the sent directory; the SB1_ file inside it; and
        /// finally Ljsbs/LJLRZE. Any missing step returns false.
        /// </summary>
        private bool GetSQLRZE()
        {
            string xml = this.userControlSB056.LoadPartition();
            if (xml.Trim() == string.Empty)
            {
                return false;
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            // Both ends of the period are moved back three months. For example, a return for
            // months 4 to 6 matches a stored period of months 1 to 3.
            XmlNodeList list = document.DocumentElement.SelectNodes("/Partition/SBQK/SBQKRow[SBXMDM='SB056' and SBQKDM='0000' and SSQS='" + this.ssqs.AddMonths(-3).ToString("yyyyMMdd") + "' and SSQZ='" + this.ssqz.AddMonths(-3).ToString("yyyyMMdd") + "']");
            if (list.Count == 0)
            {
                return false;
            }
            // When several status rows match, the last one in document order is used.
            XmlNode node = list[list.Count - 1];
            node = document.DocumentElement.SelectSingleNode("/Partition/Sent/SentRow[SBXH='" + node["SBXH"].InnerText + "']");
            if (node == null)
            {
                return false;
            }
            string path = Path.Combine(NsrEnvironment.SentDirectory, node["SBNY"].InnerText + node["SBCS"].InnerText);
            if (!Directory.Exists(path))
            {
                return false;
            }
            string str2 = Path.Combine(path, "SB1_" + base.NsrBasicInfor.Nsrsbh + "_SB056_SB056_" + node["SBNY"].InnerText + ".xml");
            if (!File.Exists(str2))
            {
                return false;
            }
            // The file is read with the system default encoding. A read failure closes the reader
            // and returns false. A parse failure is logged and also returns false.
            TextReader reader = new StreamReader(str2, Encoding.Default);
            try
            {
                xml = reader.ReadToEnd();
                reader.Close();
            }
            catch
            {
                reader.Close();
                return false;
            }
            document = new XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (Exception exception)
            {
                StaticLib.WriteLog(exception.ToString());
                return false;
            }
            node = ((XmlNode) document).SelectSingleNode("QysdsydnssbA/Body/DataZb/Ljsbs/LJLRZE");
            if (node == null)
            {
                return false;
            }
            this.SQLRZE = StaticLib.ToDecimal(node.InnerText);
            return true;
        }

        /// <summary>
        /// Compares the total profit on the return with the profit statement for the same month.
        /// Once the check has fired, it records its key in the shared CheckedList, so later calls
        /// in the same session return null. When CheckedList is null, the warning repeats on every
        /// save. An empty GetLrze result never warns.
        /// </summary>
        public override string[] WarningCheck()
        {
            string key = "SB056-FB";
            if ((SbxmBase.CheckedList != null) && SbxmBase.CheckedList.Contains(key))
            {
                return null;
            }
            string lrze = this.userControlSB056.GetLrze(NsrEnvironment.SBNY);
            if ((lrze.Length > 0) && (StaticLib.ToDecimal(lrze) != this.userControlSB056.GetGrossProfit()))
            {
                if (SbxmBase.CheckedList != null)
                {
                    SbxmBase.CheckedList.Add(key, NsrEnvironment.SBXMDM);
                }
                return new string[] { "您本期填报的《企业所得税月（季）度预缴纳申报表（A类）》第4行“利润总额”与您本期录入的会计利润表（损益表）中的利润总额不一致，请再进一步确认。" };
            }
            return null;
        }

        /// <summary>
        /// Save runs its steps in order. It posts pending edits on visible pages, the main sheet
        /// always. It asks about warnings, then validates the schedules one by one, and on the
        /// first failure selects that page and returns false. It then builds a fresh return from
        /// the controls, optionally signs it, writes it, and reports the tax amount. The result is
        /// false whenever nothing was written.
        /// </summary>
        private bool Save()
        {
            if (this.tabControl1.TabPages[1].MyVisible)
            {
                UserControlFPB.Instance.PostEditor();
            }
            this.userControlSB056.PostEditor();
            if (this.tabControl1.TabPages[2].MyVisible)
            {
                UserControlXWQQXXXB.Instance.PostEditor();
            }
            if (this.tabControl1.TabPages[4].MyVisible)
            {
                UserControlSmall.Instance.PostEditor();
            }
            if (this.tabControl1.TabPages[5].MyVisible)
            {
                UserControlIncomeDeduction.Instance.PostEditor();
            }
            if (this.tabControl1.TabPages[7].MyVisible)
            {
                UserControlTaxDeduction.Instance.PostEditor();
            }
            string[] warnings = this.WarningCheck();
            // The confirmation defaults to No, so pressing Enter abandons the save.
            if (((warnings != null) && (warnings.Length > 0)) && (MessageBox.Show(this, warnings[0] + "\r\n是否继续保存？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes))
            {
                return false;
            }
            // The income- and tax-deduction checks are gated by the helper flags, not by page
            // visibility. The other checks use the page's MyVisible.
            if (this.helper.TaxDeductionVisible && !UserControlTaxDeduction.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[7];
                return false;
            }
            if (this.helper.IncomeDeductionVisible && !UserControlIncomeDeduction.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[5];
                return false;
            }
            if (this.tabControl1.TabPages[1].MyVisible && !UserControlFPB.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[1];
                return false;
            }
            if (this.tabControl1.TabPages[6].MyVisible && !UserControlDepreciation.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[6];
                return false;
            }
            if (!this.userControlSB056.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
                return false;
            }
            if (this.tabControl1.TabPages[4].MyVisible && !UserControlSmall.Instance.Check())
            {
                this.tabControl1.SelectedTab = this.tabControl1.TabPages[4];
                return false;
            }
            // A new object is built on every save, so only what each schedule's Save writes ends
            // up in the file.
            QysdsydnssbA zenmetor = new QysdsydnssbA();
            QysdsydnssbAHead head = new QysdsydnssbAHead();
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
            zenmetor.Head = head;
            zenmetor.Body = new QysdsydnssbABody();
            BodyDataHead dataHead = new BodyDataHead();
            dataHead.CWFZR = "";
            // A missing business address is written as an empty string rather than null.
            dataHead.DZ = (NsrBasicInfor.Jydz == null) ? string.Empty : NsrBasicInfor.Jydz;
            dataHead.JJLX = "";
            dataHead.KHYH = NsrBasicInfor.Khyhmc;
            dataHead.KHZH = NsrBasicInfor.Khzh;
            dataHead.NSRNM = NsrBasicInfor.Nsrnm;
            dataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            dataHead.PZHJ = "0";
            dataHead.SWGLM = NsrBasicInfor.Nsrnm;
            dataHead.ZCLX = NsrBasicInfor.Djlxmc;
            zenmetor.Body.DataHead = dataHead;
            // The main sheet is saved first, and head.SE is read from it only after its Save has
            // run. The optional schedules are saved only when their page or helper flag is on.
            this.userControlSB056.Save(zenmetor);
            if (this.tabControl1.TabPages[1].MyVisible)
            {
                UserControlFPB.Instance.Save(zenmetor);
            }
            head.SE = this.userControlSB056.SE.ToString();
            if (this.tabControl1.TabPages[4].MyVisible)
            {
                UserControlSmall.Instance.Save(zenmetor);
            }
            if (this.tabControl1.TabPages[6].MyVisible)
            {
                UserControlDepreciation.Instance.Save(zenmetor);
            }
            if (this.helper.IncomeDeductionVisible)
            {
                UserControlIncomeDeduction.Instance.Save(zenmetor);
            }
            if (this.helper.TaxDeductionVisible)
            {
                UserControlTaxDeduction.Instance.Save(zenmetor);
            }
            // Signing happens after every schedule has been written into zenmetor. A null password
            // means the user cancelled, and the save stops without writing the file.
            if (NsrEnvironment.SaveCASign)
            {
                string password = base.GetCAPassword();
                if (password == null)
                {
                    return false;
                }
                zenmetor.CASign = new CASign();
                ArrayList items = new ArrayList();
                for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                {
                    if (((this.tabControl1.TabPages[i].Controls.Count > 0) && (this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)) && (this.tabControl1.TabPages[i].MyVisible && (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)))
                    {
                        // ZenmetorStream is set again for each visible page from the complete zenmetor, and
                        // GetCASignItem signs from it. Signing clears the Modified flag, so a
                        // signed save does not prompt again on close.
                        this.ZenmetorStream = new MemoryStream();
                        StaticLib.Serial(zenmetor, this.ZenmetorStream);
                        items.Add((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(password));
                        if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB056)
                        {
                            (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB056).Modified = false;
                        }
                        if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB)
                        {
                            (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified = false;
                        }
                    }
                }
                // BDList holds one signature item per visible schedule page, in tab order.
                zenmetor.CASign.BDList = (CASignItem[]) items.ToArray(typeof(CASignItem));
            }
            // Written to the same to-send path that GetDataFileList and GenerateSBKZRows use for
            // the Work folder. The save event is raised after the file exists. The amount is shown
            // with group separators and two decimals, so 12345.6 appears as 12,345.60.
            StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName));
            base.TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + this.userControlSB056.SE.ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Layout of the toolbar, the status bar and the content panel. Every toolbar button goes
        /// through toolBar_ButtonClick. The Preview button's drop-down menu offers print preview,
        /// page setup and HTML export. The Closing prompt is wired here, and the form opens
        /// maximized and centred.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(FormSB056));
            this.contextMenu = new ContextMenu();
            this.menuItemPrintPreview = new MenuItem();
            this.menuItemPageSetup = new MenuItem();
            this.menuItemConvert2HTML = new MenuItem();
            this.toolBar = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBarPreview = new ToolBarButton();
            this.toolBarButtonDelete = new ToolBarButton();
            this.toolBarSeparator1 = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.panelContent = new Panel();
            this.statusBar = new StatusBar();
            this.statusBarPanelPrompt = new StatusBarPanel();
            this.statusBarPanelNsrsbh = new StatusBarPanel();
            this.statusBarPanelNsrmc = new StatusBarPanel();
            ((ISupportInitialize) this.statusBarPanelPrompt).BeginInit();
            ((ISupportInitialize) this.statusBarPanelNsrsbh).BeginInit();
            ((ISupportInitialize) this.statusBarPanelNsrmc).BeginInit();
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
            this.toolBar.Buttons.AddRange(new ToolBarButton[] { this.toolBarSave, this.toolBarPrint, this.toolBarPreview, this.toolBarButtonDelete, this.toolBarSeparator1, this.toolBarClose });
            this.toolBar.ButtonSize = new Size(0x1f, 0x23);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = base.imageListToolBar;
            this.toolBar.Location = new Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new Size(0x162, 0x29);
            this.toolBar.TabIndex = 9;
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
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            this.toolBarSeparator1.Style = ToolBarButtonStyle.Separator;
            this.toolBarSeparator1.Visible = false;
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderStyle = BorderStyle.Fixed3D;
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Location = new Point(0, 0x29);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(0x162, 0x12e);
            this.panelContent.TabIndex = 10;
            this.statusBar.Location = new Point(0, 0x157);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new StatusBarPanel[] { this.statusBarPanelPrompt, this.statusBarPanelNsrsbh, this.statusBarPanelNsrmc });
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new Size(0x162, 20);
            this.statusBar.TabIndex = 0x10;
            this.statusBar.Text = "statusBar1";
            this.statusBarPanelPrompt.AutoSize = StatusBarPanelAutoSize.Spring;
            this.statusBarPanelPrompt.Icon = (Icon) manager.GetObject("statusBarPanelPrompt.Icon");
            this.statusBarPanelPrompt.Text = "(提示)";
            this.statusBarPanelPrompt.Width = 0x76;
            this.statusBarPanelNsrsbh.ToolTipText = "纳税人识别号";
            this.statusBarPanelNsrsbh.Width = 120;
            this.statusBarPanelNsrmc.ToolTipText = "纳税人名称";
            this.AutoScaleBaseSize = new Size(6, 0xe);
            base.ClientSize = new Size(0x162, 0x16b);
            base.Controls.Add(this.panelContent);
            base.Controls.Add(this.statusBar);
            base.Controls.Add(this.toolBar);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MinimizeBox = false;
            base.Name = "FormSB056";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "企业所得税月(季)度纳税申报表(A类)";
            base.WindowState = FormWindowState.Maximized;
            base.Closing += new CancelEventHandler(this.FormSB056_Closing);
            ((ISupportInitialize) this.statusBarPanelPrompt).EndInit();
            ((ISupportInitialize) this.statusBarPanelNsrsbh).EndInit();
            ((ISupportInitialize) this.statusBarPanelNsrmc).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Decides page visibility and loads every visible schedule. ZenmetorControlLoaded stays
        /// false until the end, so a handler can tell that loading is still in progress. The shared
        /// calculator receives this form's helper before any page loads.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            this.ZenmetorControlLoaded = false;
            SB056.SB056Calculator.Instance.Helper = this.helper;
            // Tab visibility must be settled before the per-page LoadZenmetorControl loop below,
            // because that loop only loads visible pages.
            this.tabControl1.TabPages[1].MyVisible = this.fbVisible;
            bool flag = true;
            if (NsrEnvironment.CurFolder == FolderType.Work)
            {
                this.tabControl1.TabPages[6].MyVisible = this.helper.DepreciationVisible;
                this.tabControl1.TabPages[5].MyVisible = this.helper.IncomeDeductionVisible;
                this.tabControl1.TabPages[7].MyVisible = this.helper.TaxDeductionVisible;
                this.tabControl1.TabPages[2].MyVisible = false;
                this.tabControl1.TabPages[3].MyVisible = false;
                // A branch filer never gets the Small page. Other filers in the Work folder always
                // see it.
                if (this.userControlSB056.FZJG)
                {
                    this.tabControl1.TabPages[4].MyVisible = false;
                }
                else
                {
                    UserControlSmall.Instance.InformationDoc = null;
                    // The newest small-enterprise determination file, by sorted name, is handed to
                    // the Small page only when its Row/ND equals the year expected for the period.
                    // A fixed cutoff month decides which of two years is expected. Accepting it
                    // sets New to false. Otherwise the page starts as new with no document.
                    string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_XXWLRDXX*.xml");
                    if (files.Length > 0)
                    {
                        Array.Sort((Array) files);
                        XmlDocument document = new XmlDocument();
                        document.Load(files[files.Length - 1]);
                        TextReader reader = new StreamReader(files[files.Length - 1], Encoding.GetEncoding("gb2312"));
                        try
                        {
                            document.Load(reader);
                        }
                        finally
                        {
                            reader.Close();
                        }
                        XmlNode node = ((XmlNode) document.DocumentElement).SelectSingleNode("Row/ND");
                        string str = (string.Compare(this.ssqz.ToString("yyyyMM"), "201504") < 0) ? "2013" : "2014";
                        if ((node != null) && (node.InnerText == str))
                        {
                            UserControlSmall.Instance.InformationDoc = document;
                            flag = false;
                        }
                    }
                    // The newest registration-date file supplies helper.RegistedDate. DJRQ must be
                    // exactly yyyyMMdd, or ParseExact throws.
                    files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_QYSDSKYDJRQ*.xml");
                    if (files.Length > 0)
                    {
                        Array.Sort((Array) files);
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(files[files.Length - 1]);
                        TextReader textReader = new StreamReader(files[files.Length - 1], Encoding.GetEncoding("gb2312"));
                        try
                        {
                            xmlDoc.Load(textReader);
                        }
                        finally
                        {
                            textReader.Close();
                        }
                        XmlNode node2 = ((XmlNode) xmlDoc.DocumentElement).SelectSingleNode("Row/DJRQ");
                        if (node2 != null)
                        {
                            this.helper.RegistedDate = DateTime.ParseExact(node2.InnerText, "yyyyMMdd", null);
                        }
                    }
                    this.tabControl1.TabPages[4].MyVisible = true;
                    UserControlSmall.Instance.New = flag;
                }
            }
            else
            {
                // Saved returns show the depreciation, income-deduction and tax-deduction pages
                // only when the file contains those sections.
                this.tabControl1.TabPages[6].MyVisible = ((QysdsydnssbA) ZenmetorData).Body.GDZCJSZJ != null;
                this.tabControl1.TabPages[5].MyVisible = ((QysdsydnssbA) ZenmetorData).Body.IncomeDeduction != null;
                this.tabControl1.TabPages[7].MyVisible = ((QysdsydnssbA) ZenmetorData).Body.TaxDeduction != null;
                Bravotix.Qyd.Data.Zenmetor07.SB056.Xxwlxxb xxwlxxb = ((QysdsydnssbA) ZenmetorData).Body.Xxwlxxb;
                Bravotix.Qyd.Data.Zenmetor07.SB056.XxwlxxbNew new2 = ((QysdsydnssbA) ZenmetorData).Body.XxwlxxbNew;
                // A new-style small-enterprise section, or an old-style one for a period starting
                // at or after a fixed year, shows page 4 only. An old-style section before that
                // year shows page 2 when QYXB is "1" and page 3 otherwise. With neither section,
                // pages 2 to 4 are all hidden.
                if ((new2 != null) || ((xxwlxxb != null) && (this.ssqs.Year >= 0x7df)))
                {
                    this.tabControl1.TabPages[2].MyVisible = this.tabControl1.TabPages[3].MyVisible = false;
                    this.tabControl1.TabPages[4].MyVisible = true;
                }
                else if ((xxwlxxb != null) && (this.ssqs.Year < 0x7df))
                {
                    this.tabControl1.TabPages[2].MyVisible = xxwlxxb.FB115Row.QYXB == "1";
                    this.tabControl1.TabPages[3].MyVisible = !this.tabControl1.TabPages[2].MyVisible;
                    this.tabControl1.TabPages[4].MyVisible = false;
                }
                else
                {
                    this.tabControl1.TabPages[2].MyVisible = this.tabControl1.TabPages[3].MyVisible = this.tabControl1.TabPages[4].MyVisible = false;
                }
            }
            // A new Work return with the depreciation page asks for the industry through the asset
            // wizard. Any other case takes the industry from the first saved depreciation entry,
            // or clears both values when there is none. That includes Sendbox returns and existing
            // Work returns.
            if ((NsrEnvironment.CurFolder == FolderType.Work) && (ZenmetorData == null))
            {
                if (this.helper.DepreciationVisible)
                {
                    FormAssetWizard wizard = new FormAssetWizard();
                    wizard.ShowDialog(this);
                    this.helper.IndustryCode = wizard.IndustryCode;
                    this.helper.IndustryName = wizard.IndustryName;
                    this.helper.ImportantIndustryCode = wizard.ImportantIndustryCode;
                    this.helper.ImportantIndustryName = wizard.ImportantIndustryName;
                }
            }
            else
            {
                QysdsydnssbA zenmetorData = ZenmetorData as QysdsydnssbA;
                if ((zenmetorData.Body.GDZCJSZJ == null) || (zenmetorData.Body.GDZCJSZJ.Length == 0))
                {
                    this.helper.IndustryCode = this.helper.IndustryName = string.Empty;
                }
                else
                {
                    this.helper.IndustryCode = zenmetorData.Body.GDZCJSZJ[0].SSHY;
                    this.helper.IndustryName = SB056Helper.GetIndustryName(zenmetorData.Body.GDZCJSZJ[0].SSHY);
                }
            }
            if ((NsrEnvironment.CurFolder == FolderType.Work) && this.helper.DepreciationVisible)
            {
                this.tabControl1.TabPages[6].MyVisible = true;
            }
            // Each visible schedule gets the form's background and is editable only in the Work
            // folder, so Sendbox returns are read-only. The schedule then loads its own data.
            foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
            {
                if (page.MyVisible && ((page.Controls.Count > 0) && (page.Controls[0].Controls.Count > 0)) && (page.Controls[0].Controls[0] is UserControlSBXMBase))
                {
                    page.Controls[0].BackgroundImage = this.BackGroundImage;
                    page.Controls[0].Controls[0].Enabled = NsrEnvironment.CurFolder == FolderType.Work;
                    UserControlSBXMBase base2 = page.Controls[0].Controls[0] as UserControlSBXMBase;
                    base2.BackColor = this.BackGroundColor;
                    base2.BackgroundImage = this.BackGroundImage;
                    base2.LoadZenmetorControl();
                }
            }
            // The main sheet's references are computed after every page has loaded. The first tab
            // is then selected and the tab layout recalculated.
            this.userControlSB056.CalculateReference();
            this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
            this.tabControl1.Recalculate();
            this.toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.Work;
            this.toolBarButtonDelete.Enabled = false;
            // Checks the previous month's return against the previous month's profit statement.
            // str2 is the yyyyMM of the month before the period start. For example, a period
            // starting in month 4 matches rows whose SSQZ begins with month 3. When both rows
            // exist and their LRZE values differ, a warning is shown. Without a previous return,
            // nothing is shown.
            if ((NsrEnvironment.CurFolder == FolderType.Work) && (this.kjbbSQXmlDoc != null))
            {
                decimal num = 0;
                decimal num2 = 0;
                string str2 = this.ssqs.AddMonths(-1).ToString("yyyyMM");
                XmlNode node3 = ((XmlNode) this.kjbbSQXmlDoc.DocumentElement).SelectSingleNode("Row[SBBDM='KJBB' and starts-with(SSQZ,'" + str2 + "')]");
                XmlNode node4 = ((XmlNode) this.kjbbSQXmlDoc.DocumentElement).SelectSingleNode("Row[SBBDM='SB056' and starts-with(SSQZ,'" + str2 + "')]");
                // The previous-period return exists but its accounting statement does not. The
                // user is warned, and the profit comparison below is skipped.
                if ((node4 != null) && (node3 == null))
                {
                    MessageBox.Show(this, "税务机关仍未收到您的上期会计利润表（损益表），请尽快提交。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (node4 != null)
                {
                    if (node3 != null)
                    {
                        num2 = decimal.Parse(node3["LRZE"].InnerText);
                    }
                    if (node4 != null)
                    {
                        num = decimal.Parse(node4["LRZE"].InnerText);
                    }
                    if (num2 != num)
                    {
                        MessageBox.Show(this, "您上期填报的《企业所得税月（季）度预缴纳税申报表（A类）》第4行“利润总额”与您上期录入的会计利润表（损益表）中的利润总额仍然不一致，请再进一步确认并及时修改。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            // Runs after all pages are loaded, because it reads FHXS from both the main sheet and
            // the Small page.
            this.UpdateDepreciationXXWL();
            this.ZenmetorControlLoaded = true;
        }

        /// <summary>
        /// Must run before LoadZenmetorControl. It resets the helper and the previous-profit
        /// document, then reads the newest DJ_NSRXX file, the last name in sorted order, to get
        /// four filer flags. Each flag is empty when its node is absent.
        /// </summary>
        public override void LoadZenmetorData()
        {
            this.helper.LoadBeginning();
            this.kjbbSQXmlDoc = null;
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
            Array.Sort((Array) files);
            XmlDocument document = new XmlDocument();
            // The newest DJ_NSRXX file is read as gb2312. When no such file exists, an empty
            // document is used, so GetLoadError can ask for the assessment download.
            if (files.Length > 0)
            {
                TextReader reader = new StreamReader(files[files.Length - 1], Encoding.GetEncoding("gb2312"));
                try
                {
                    document.Load(reader);
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                document.LoadXml("<DJ_NSRXX/>");
            }
            XmlNode node = ((XmlNode) document.DocumentElement).SelectSingleNode("/DJ_NSRXX/HZNSQYLB");
            this.hznsqylb = (node == null) ? string.Empty : node.InnerText;
            node = ((XmlNode) document.DocumentElement).SelectSingleNode("/DJ_NSRXX/KDQSSZHBZ");
            this.kdqsszhbz = (node == null) ? string.Empty : node.InnerText;
            node = ((XmlNode) document.DocumentElement).SelectSingleNode("/DJ_NSRXX/CYQYLB");
            this.cyqylb = (node == null) ? string.Empty : node.InnerText;
            node = ((XmlNode) document.DocumentElement).SelectSingleNode("/DJ_NSRXX/JDYJBL");
            this.jydjbl = (node == null) ? string.Empty : node.InnerText;
            // The chained assignment gives the helper, the main sheet and the FPB page the same
            // flag value. JDYJBL goes to the main sheet only.
            this.helper.HZNSQYLB = this.userControlSB056.HZNSQYLB = UserControlFPB.Instance.HZNSQYLB = this.hznsqylb;
            this.helper.KDQSSZHBZ = this.userControlSB056.KDQSSZHBZ = UserControlFPB.Instance.KDQSSZHBZ = this.kdqsszhbz;
            this.helper.CYQYLB = this.userControlSB056.CYQYLB = UserControlFPB.Instance.CYQYLB = this.cyqylb;
            this.userControlSB056.JDYJBL = this.jydjbl;
            this.userControlSB056.SbFileName = Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
            // Module setup runs only after the helper holds the three flags.
            this.helper.InitialModules();
            if (NsrEnvironment.CurFolder == FolderType.Work)
            {
                // In the Work folder, the tax-item document is kept for GetLoadError. An empty
                // root is used when no file exists, so the row query simply finds nothing.
                this.szpmXmlDoc = new XmlDocument();
                files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
                Array.Sort((Array) files);
                if (files.Length > 0)
                {
                    this.szpmXmlDoc.Load(files[files.Length - 1]);
                }
                else
                {
                    this.szpmXmlDoc.LoadXml("<DJ_SZPM/>");
                }
                XmlNodeList list = this.szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04']");
                bool flag = list.Count > 0;
                this.userControlSB056.LJSXmlDoc = null;
                if (flag)
                {
                    flag = false;
                    foreach (XmlNode node2 in list)
                    {
                        // Selects the item with the same rules as GetLoadError: the first row in
                        // force is used, and a row in force with rate 0.25 replaces it and ends
                        // the scan.
                        if (((node2["JSSBNY"] == null) || (node2["JSSBNY"].InnerText.Length == 0)) || (string.Compare(node2["JSSBNY"].InnerText.Substring(0, 6), this.ssqz.ToString("yyyyMM")) >= 0))
                        {
                            if (!flag)
                            {
                                this.userControlSB056.ZSPMDM = node2["ZSPMDM"].InnerText;
                                this.userControlSB056.SL = StaticLib.ToDecimal(node2["SL"].InnerText);
                                flag = true;
                            }
                            if (StaticLib.ToDecimal(node2["SL"].InnerText) == 0.25M)
                            {
                                this.userControlSB056.ZSPMDM = node2["ZSPMDM"].InnerText;
                                this.userControlSB056.SL = StaticLib.ToDecimal(node2["SL"].InnerText);
                                break;
                            }
                        }
                    }
                    // The cumulative-tax and previous-profit documents are loaded only when a
                    // current tax item was found. Otherwise both stay null, and the profit
                    // comparison in LoadZenmetorControl is skipped.
                    if (flag)
                    {
                        files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_QYSDS_*.xml");
                        if (files.Length > 0)
                        {
                            Array.Sort((Array) files);
                            this.userControlSB056.LJSXmlDoc = new XmlDocument();
                            this.userControlSB056.LJSXmlDoc.Load(files[files.Length - 1]);
                        }
                        files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_SQLRZE*.xml");
                        if (files.Length > 0)
                        {
                            Array.Sort((Array) files);
                            this.kjbbSQXmlDoc = new XmlDocument();
                            this.kjbbSQXmlDoc.Load(files[files.Length - 1]);
                        }
                    }
                }
            }
            // Every page, visible or not, receives the environment and the filer's basic details
            // before any data is loaded.
            foreach (Crownwood.Magic.Controls.TabPage page in this.tabControl1.TabPages)
            {
                if ((page.Controls.Count > 0) && (page.Controls[0].Controls.Count > 0))
                {
                    if (page.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        UserControlSBXMBase base2 = page.Controls[0].Controls[0] as UserControlSBXMBase;
                        base2.NsrEnvironment = NsrEnvironment;
                        base2.NsrBasicInfor = NsrBasicInfor;
                    }
                }
            }
            // Sendbox returns are read from the sent directory and all others from the to-send
            // directory.
            string path = (NsrEnvironment.CurFolder == FolderType.Sendbox) ? Path.Combine(NsrEnvironment.SentDirectory, this.sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, this.sbFileName);
            this.LoadZenmetorFile(path);
        }

        /// <summary>
        /// Page setup is stored per return code under the account directory.
        /// </summary>
        private void PageSetup(object sender, EventArgs e)
        {
            new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory).ShowDialog();
        }

        /// <summary>
        /// The FPB page prints through its own method. Every other page is treated as a
        /// UserControlSBXMBase and uses its report printing.
        /// </summary>
        private void Print()
        {
            if (this.currentUserControl is UserControlFPB)
            {
                UserControlFPB.Instance.Print();
            }
            else
            {
                (this.currentUserControl as UserControlSBXMBase).ReportPrint();
            }
        }

        /// <summary>
        /// Chooses the preview path the same way Print does.
        /// </summary>
        private void PrintPreview(object sender, EventArgs e)
        {
            if (this.currentUserControl is UserControlFPB)
            {
                UserControlFPB.Instance.PrintPreview();
            }
            else
            {
                (this.currentUserControl as UserControlSBXMBase).ReportPrintPreview();
            }
        }

        /// <summary>
        /// Passes figures between schedules. Events from hidden pages 2, 3 and 5 are ignored.
        /// Deductions and depreciation adjustments are copied into the main sheet, and
        /// tax-deduction and small-enterprise changes make the main sheet refresh. A main-sheet
        /// change makes the tax-deduction page recompute and refreshes the depreciation flag.
        /// </summary>
        private void Instance_OnInterCalculation(object sender, EventArgs e)
        {
            if ((sender is UserControlXWQQXX) && !(sender as UserControlXWQQXX).MyVisible)
            {
                return;
            }
            if ((sender is UserControlXWQQXXXB) && !(sender as UserControlXWQQXXXB).MyVisible)
            {
                return;
            }
            if ((sender is UserControlIncomeDeduction) && !this.tabControl1.TabPages[5].MyVisible)
            {
                return;
            }
            if (sender is UserControlIncomeDeduction)
            {
                UserControlSB056.Instance.BeginningIncomeDeduction = UserControlIncomeDeduction.Instance.Beginning;
                UserControlSB056.Instance.EndingIncomeDeduction = UserControlIncomeDeduction.Instance.Ending;
            }
            else if (sender is UserControlTaxDeduction)
            {
                UserControlSB056.Instance.RefreshTaxDeduction();
            }
            else if (sender is UserControlSmall)
            {
                UserControlSB056.Instance.RefreshSmallEnterpriseStatus();
            }
            else if (sender is UserControlDepreciation)
            {
                UserControlSB056.Instance.AccuredDepreciation = UserControlDepreciation.Instance.AccuredAjust;
                UserControlSB056.Instance.AccumulatedDepreciation = UserControlDepreciation.Instance.AccumulatedAjust;
            }
            else if (sender is UserControlSB056)
            {
                UserControlTaxDeduction.Instance.CalculateReference();
                this.UpdateDepreciationXXWL();
            }
        }

        /// <summary>
        /// Pushes four allocation amounts from the main sheet into the FPB page. This happens only
        /// in the Work folder, only when the FPB page is visible, and only for a filer that is not
        /// a branch.
        /// </summary>
        private void Instance_ZenmetorChanged(object sender, EventArgs e)
        {
            if ((this.tabControl1.TabPages[1].MyVisible && (this.NsrEnvironment.CurFolder == FolderType.Work)) && !this.userControlSB056.FZJG)
            {
                UserControlFPB.Instance.SetZbData(this.userControlSB056.KFTSDSE, this.userControlSB056.ZJGFTSDSE, this.userControlSB056.ZJGCZJZFPSDSE, this.userControlSB056.FZJGFTSDSE);
            }
        }

        /// <summary>
        /// Delete is enabled only in the Work folder, on the FPB page, when that page allows
        /// deletion. Leaving for any page other than depreciation clears the status-bar prompt.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, EventArgs e)
        {
            this.toolBarButtonDelete.Enabled = ((NsrEnvironment.CurFolder == FolderType.Work) && (this.currentUserControl is UserControlFPB)) && (this.currentUserControl as UserControlFPB).CanDelete;
            if (!(this.currentUserControl is UserControlDepreciation))
            {
                this.SetTooltip(string.Empty);
            }
        }

        /// <summary>
        /// Centres the schedule when it is smaller than the page and otherwise pins it near the
        /// top-left at 8 and 4. For example, a page 700 wide holding a 600-wide control gives Left
        /// = 50.
        /// </summary>
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabPage page = sender as Crownwood.Magic.Controls.TabPage;
            Control control = page.Controls[0].Controls[0];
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
        /// Public so that schedule controls can show hints in the status bar.
        /// tabControl1_SelectionChanged clears the hint.
        /// </summary>
        public void SetTooltip(string tooltip)
        {
            this.statusBarPanelPrompt.Text = tooltip;
        }

        /// <summary>
        /// Dispatches by button identity. The Save result is not used here because Save reports its
        /// own outcome. Delete always acts on the FPB page, the only page where the button is
        /// enabled.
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
            else if (e.Button.Equals(this.toolBarButtonDelete))
            {
                UserControlFPB.Instance.Delete();
            }
        }

        /// <summary>
        /// The depreciation page is told that the filer qualifies only when both the main sheet and
        /// the Small page report FHXS.
        /// </summary>
        private void UpdateDepreciationXXWL()
        {
            if (this.tabControl1.TabPages[6].MyVisible)
            {
                UserControlDepreciation.Instance.RefreshXXWL(this.userControlSB056.FHXS && UserControlSmall.Instance.FHXS);
            }
        }

        /// <summary>
        /// Runs for every control added through AddTabPage. Outside the Sendbox folder, any edit
        /// hides the CA display on every visible page and disables its CA label. The main sheet and
        /// the FPB page are marked Modified, which the Closing prompt checks.
        /// </summary>
        private void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            if (NsrEnvironment.CurFolder != FolderType.Sendbox)
            {
                for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                {
                    if (((this.tabControl1.TabPages[i].Controls.Count > 0) && (this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)) && (this.tabControl1.TabPages[i].MyVisible && (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)))
                    {
                        (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).HideCA();
                        (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).DisableCALabel();
                        if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB056)
                        {
                            (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB056).Modified = true;
                        }
                        if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB)
                        {
                            (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// From the KDQSSZHBZ node. It is compared with "1" in fbVisible and in the load-time
        /// reminder.
        /// </summary>
        private string kdqsszhbz { get; set; } = string.Empty;

        /// <summary>
        /// From the CYQYLB node. fbVisible uses it only when hznsqylb is "1".
        /// </summary>
        private string cyqylb { get; set; } = string.Empty;

        /// <summary>
        /// From the JDYJBL node. It is passed only to the main sheet.
        /// </summary>
        private string jydjbl { get; set; } = string.Empty;

        /// <summary>
        /// Set only for the Work folder in LoadZenmetorData. GetLoadError reads it outside the
        /// Sendbox folder.
        /// </summary>
        private XmlDocument szpmXmlDoc { get; set; } = null;

        /// <summary>
        /// Written only by GetSQLRZE. It stays zero until a previous-quarter return is found.
        /// </summary>
        private decimal SQLRZE { get; set; } = decimal.Zero;

        /// <summary>
        /// Loaded only when a current tax item exists and an SB_SQLRZE file is present. Null skips
        /// the previous-period profit check.
        /// </summary>
        private XmlDocument kjbbSQXmlDoc { get; set; } = null;
    }
}
