/*
 * Runs one filing item's return in a maximized window, with a toolbar on top and a scrolling panel
 * that holds the single shared UserControlGYZZY page. Loading reads the saved XML from the sent or
 * to-send folder, or builds a fresh head, and hands the data, the period dates and the environment
 * to the page before the page loads its fields. LoadZenmetorControl must follow a load to draw the
 * fields. Saving has the page fill a new body, signs it when signing is on, and writes two copies:
 * a to-send copy named with the filing month, and an unsigned copy in the data directory. The
 * period kept in ssqs and ssqz feeds the summary built by GetSbxmAbstract.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB203;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.FB203
{
    /// <summary>
    /// 工业制造业企业财务补充数据采集表（FB203）：the form the catalog names for the item, as
    /// its sibling FormFB204 is. It hosts the shared UserControlGYZZY,
    /// which calls RefreshToolBar, and saves, imports, prints and lists the return as FormFB204
    /// does its own.
    /// </summary>
    public class FormFB203 : SbxmBase
    {
        /// <summary>
        /// Static so that the page's static-free RefreshReadOnly can reach it through
        /// RefreshToolBar; each new form replaces it.
        /// </summary>
        private static ToolBarButton toolBarButtonSave;
        /// <summary>
        /// Start and end of the return's period. LoadZenmetorFile and Save set them and
        /// GetSbxmAbstract reads them, so the summary shows whichever of those two ran last.
        /// </summary>
        private DateTime ssqs;
        private DateTime ssqz;
        private ToolBar toolBar;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarButtonDR;
        private ToolBarButton toolBarHelp;
        private ToolBarButton toolBarClose;
        private ContextMenu contextMenu;
        private MenuItem menuItemPrintPreview;
        private MenuItem menuItemPageSetup;
        private MenuItem menuItemConvert2HTML;
        private Panel panel1;

        public FormFB203()
        {
            InitializeComponent();
            // A control has only one parent at a time, so adding the shared page here moves it out
            // of any earlier form's panel.
            this.panel1.Controls.Add(UserControlGYZZY.Instance);
            // RefreshToolBar reaches the button of the most recently constructed form through this
            // field; calling it before any form is constructed throws NullReferenceException.
            toolBarButtonSave = toolBarSave;
            this.Load += new EventHandler(FormFB203_Load);
        }

        internal static void RefreshToolBar(bool enabled)
        {
            toolBarButtonSave.Enabled = enabled;
        }

        private void FormFB203_Load(object sender, EventArgs e)
        {
            UserControlGYZZY.Instance.CheckSSQValid();
        }

        /// <summary>
        /// The toolbar's single ButtonClick handler dispatches on the pressed button, while the
        /// Preview drop-down's menu items have their own Click handlers. The panel is added before
        /// the toolbar, so the toolbar docks first along the top and the filled panel takes the
        /// space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolBar = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBarPreview = new ToolBarButton();
            this.toolBarButtonDR = new ToolBarButton();
            this.toolBarHelp = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.contextMenu = new ContextMenu();
            this.menuItemPrintPreview = new MenuItem();
            this.menuItemPageSetup = new MenuItem();
            this.menuItemConvert2HTML = new MenuItem();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.menuItemPrintPreview.Index = 0;
            this.menuItemPrintPreview.Text = "打印预览";
            this.menuItemPrintPreview.Click += new EventHandler(this.PrintPreview);
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new EventHandler(this.menuItemPageSetup_Click);
            this.menuItemConvert2HTML.Index = 2;
            this.menuItemConvert2HTML.Text = "转成HTML";
            this.menuItemConvert2HTML.Click += new EventHandler(this.menuItemConvert2HTML_Click);
            this.contextMenu.MenuItems.AddRange(new MenuItem[] { this.menuItemPrintPreview, this.menuItemPageSetup, this.menuItemConvert2HTML });
            this.toolBar.Appearance = ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new ToolBarButton[] { this.toolBarSave, this.toolBarPrint, this.toolBarPreview, this.toolBarButtonDR, this.toolBarHelp, this.toolBarClose });
            this.toolBar.ButtonSize = new Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new Size(304, 42);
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
            this.toolBarButtonDR.ImageIndex = 15;
            this.toolBarButtonDR.Text = "导入";
            this.toolBarButtonDR.ToolTipText = "导入";
            this.toolBarHelp.ImageIndex = 0;
            this.toolBarHelp.Text = "帮助";
            this.toolBarHelp.ToolTipText = "帮助";
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(704, 573);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar);
            this.Name = "FormFB203";
            this.Text = "工业制造业企业财务补充数据采集表";
            this.WindowState = FormWindowState.Maximized;
            this.Resize += new EventHandler(this.FormFB203_Resize);
            this.ResumeLayout(false);
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference to the fields. A click on the main part of Preview
            // previews at once, and its arrow opens contextMenu instead.
            if (e.Button.Equals(toolBarClose))
                this.Close();
            else if (e.Button.Equals(toolBarSave))
                Save();
            else if (e.Button.Equals(toolBarPrint))
                Print();
            else if (e.Button.Equals(toolBarPreview))
                PrintPreview(null, null);
            else if (e.Button.Equals(toolBarButtonDR))
                Import();
        }

        private void Import()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "申报表文件(*.xml)|*.xml";
            openFileDialog1.Multiselect = false;
            // Nothing changes unless the user confirms a file. The chosen file then replaces the
            // page's data, the page is redrawn, and only then is the signature text cleared.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // 导入的数据没有签名
                LoadZenmetorFile(openFileDialog1.FileName);
                LoadZenmetorControl();
                UserControlGYZZY.Instance.ClearCA();
            }
        }

        /// <summary>申报表文件名：SB版本_纳税人识别号_代码_代码_申报月份.xml</summary>
        private string sbFileName
        {
            get
            {
                // Rebuilt from the environment on every read, so a change of filing month or item
                // points every caller at a different file name.
                return "SB" + this.Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM
                    + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        public override void LoadZenmetorControl()
        {
            // The page is repositioned for the current panel size before it redraws, and then
            // takes the base background image and color.
            FormFB203_Resize(null, null);
            this.panel1.BackgroundImage = BackGroundImage;
            UserControlGYZZY.Instance.BackgroundImage = BackGroundImage;
            UserControlGYZZY.Instance.BackColor = BackGroundColor;
            UserControlGYZZY.Instance.LoadZenmetorControl();
        }

        /// <summary>表页放得下时居中，否则靠上（可滚动）</summary>
        private void FormFB203_Resize(object sender, EventArgs e)
        {
            // For example, a panel 600 high and a page 500 high give Top (600 - 500) / 2 = 50.
            // Left changes only when the panel is wider, so a narrower panel keeps the page's last
            // Left.
            if (panel1.Height > UserControlGYZZY.Instance.Height)
                UserControlGYZZY.Instance.Top = (panel1.Height - UserControlGYZZY.Instance.Height) / 2;
            else
                UserControlGYZZY.Instance.Top = 8;
            if (panel1.Width > UserControlGYZZY.Instance.Width)
                UserControlGYZZY.Instance.Left = (panel1.Width - UserControlGYZZY.Instance.Width) / 2;
        }

        private ContainerPrintLink PrintLink()
        {
            // Each call builds a new printing system and applies this item's page setup from the
            // account directory. When no setup has been saved, the page prints landscape.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            if (!setup.ExistConfig)
                ps.PageSettings.Landscape = true;
            ContainerPrintLink link = new ContainerPrintLink(ps);
            // The print area is the page's own size widened by four pixels, drawn from the page's
            // top-left corner.
            link.DrawAreaSize = new Size(UserControlGYZZY.Instance.Width + 4, UserControlGYZZY.Instance.Height);
            link.Container = UserControlGYZZY.Instance;
            link.ContainerTopLeft = new Point(0, 0);
            return link;
        }

        private void Print()
        {
            PrintLink().Print();
        }

        private void PrintPreview(object sender, EventArgs e)
        {
            PrintLink().PrintPreview(this);
        }

        private void menuItemPageSetup_Click(object sender, EventArgs e)
        {
            // Built with the same item code and account directory that PrintLink passes to its
            // page setup.
            FormZenmetorPageSetup form = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
            form.ShowDialog();
        }

        private void menuItemConvert2HTML_Click(object sender, EventArgs e)
        {
            FormHtmlPrint form = new FormHtmlPrint();
            form.PrintControls = new Control[] { UserControlGYZZY.Instance };
            // The temp folder under the startup path is created when it is missing. The file name
            // is fixed, so every conversion targets the same FB203.htm.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            form.FileName = Application.StartupPath + "\\temp\\" + "FB203.htm";
            form.ShowDialog(this);
        }

        public override string[] GetDataFileList()
        {
            // The to-send folder view lists to-send files and every other view lists sent ones.
            // The list holds every file matching caFileSearchPattern, followed by the return's own
            // path, which is appended whether or not that file exists.
            string folder = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] files = Directory.GetFiles(folder, caFileSearchPattern);
            string[] ret = new string[files.Length + 1];
            Array.Copy(files, ret, files.Length);
            ret[ret.Length - 1] = Path.Combine(folder, sbFileName);
            return ret;
        }

        public override bool DeleteToSendSbxm()
        {
            // File.Delete raises no error for a path that does not exist, so an absent return file
            // does not stop the loop.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract ret = new SbxmAbstract();
            ret.Nsrmc = NsrEnvironment.Nsrmc;
            ret.Nsrsbh = NsrBasicInfor.Nsrsbh;
            ret.Sbbdm = NsrEnvironment.SBXMDM;
            // Tax amounts are fixed at "0" and the collection item is left blank. The period comes
            // from ssqs and ssqz.
            ret.Sbblx = "0";
            ret.Sbbmc = NsrEnvironment.SBXMMC;
            if (NsrEnvironment.SaveCASign)
            {
                ret.Sbbdm += ",CASign";
                ret.Sbbmc += ",CA签名";
            }
            ret.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            ret.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            ret.SE = "0";
            ret.SSQS = ssqs.ToString("yyyyMMdd");
            ret.SSQZ = ssqz.ToString("yyyyMMdd");
            ret.ZSXMDM = "";
            ret.ZSXMMC = "";
            ret.DZSE = "0";
            return ret;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Always copies from the to-send folder, overwriting any file of the same name under
            // path. File.Copy throws when the return has not been saved there.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }

        public override void LoadZenmetorData()
        {
            // Only the Sent folder view reads from the sent directory; every other view reads the
            // to-send copy.
            string fileName = NsrEnvironment.CurFolder == FolderType.Sent ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
            LoadZenmetorFile(fileName);
        }

        /// <summary>
        /// 加载申报表文件：a saved return, or a new one for the month before the filing month.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            NSRXXQRBHBCSJ data = null;
            if (File.Exists(fileName))
                data = StaticLib.DeSerialize(fileName, typeof(NSRXXQRBHBCSJ)) as NSRXXQRBHBCSJ;
            this.ZenmetorData = data;
            // For a loaded file, an SBRQ longer than eight characters keeps only its first eight,
            // the yyyyMMdd part. For example, a 14-character yyyyMMddHHmmss value keeps just its
            // date.
            if (data == null)
            {
                data = new NSRXXQRBHBCSJ();
                data.Body = new Body();
                Head head = new Head();
                head.NSRSBH = NsrBasicInfor.Nsrsbh;
                head.NSRMC = NsrBasicInfor.Nsrmc;
                head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                // A new return covers the whole month before the filing month. If SBNY falls on
                // day 15, AddDays(-14) reaches day 1 and AddMonths(-1) then gives the first of the
                // previous month; AddDays(-15) from SBNY gives that previous month's last day.
                head.SSQS = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");
                head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
                data.Head = head;
            }
            else if (data.Head.SBRQ.Length > 8)
                data.Head.SBRQ = data.Head.SBRQ.Substring(0, 8);
            // ParseExact throws FormatException unless both period strings are exactly yyyyMMdd.
            ssqs = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
            ssqz = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            // Environment, taxpayer info, data and period all reach the page before its
            // LoadZenmetorData runs, because that load works from them.
            UserControlGYZZY.Instance.NsrEnvironment = NsrEnvironment;
            UserControlGYZZY.Instance.NsrBasicInfor = NsrBasicInfor;
            UserControlGYZZY.Instance.ZenmetorData = data;
            UserControlGYZZY.Instance.SSQS = ssqs;
            UserControlGYZZY.Instance.SSQZ = ssqz;
            UserControlGYZZY.Instance.LoadZenmetorData();
        }

        /// <summary>可填的栏目全为零或空时不保存</summary>
        private bool Check()
        {
            // Only direct children of PanelContent are examined, and read-only fields are skipped,
            // so computed or locked cells never count as filled. The first editable EditBox with a
            // nonzero Value, or editable TextBox with non-blank text, ends the scan with true.
            // EditBox is tested first, so it is judged by its Value.
            foreach (Control control in UserControlGYZZY.Instance.PanelContent.Controls)
            {
                if (control is EditBox)
                {
                    if (!(control as EditBox).ReadOnly && (control as EditBox).Value != 0)
                        return true;
                }
                else if (control is TextBox)
                {
                    if (!(control as TextBox).ReadOnly && (control as TextBox).Text.Trim().Length > 0)
                        return true;
                }
            }
            // Reached whenever no editable field is filled, including when the page has no
            // editable fields at all.
            MessageBox.Show(this, "申报数据尚未填写，请填写后保存！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void Save()
        {
            if (!Check())
                return;
            // The period is taken back from the page, where the user may have changed it.
            ssqs = UserControlGYZZY.Instance.SSQS;
            ssqz = UserControlGYZZY.Instance.SSQZ;
            NSRXXQRBHBCSJ data = new NSRXXQRBHBCSJ();
            Head head = new Head();
            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = "";
            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBLX = "1";
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.ZSXMDM = "";
            head.SSQS = ssqs.ToString("yyyyMMdd");
            head.SSQZ = ssqz.ToString("yyyyMMdd");
            head.SE = "0";
            data.Head = head;
            data.Body = new Body();
            // The page writes its fields into the new Body.
            UserControlGYZZY.Instance.Save(data);
            if (NsrEnvironment.SaveCASign)
            {
                // A null password cancels the whole save: no file is written and no save event
                // fires.
                string password = GetCAPassword();
                if (password == null)
                    return;
                data.CASign = new CASign();
                // The return is serialized into ZenmetorStream with an empty CASign before the
                // signature item is generated, so the item is made only after the stream holds the
                // return.
                this.ZenmetorStream = new MemoryStream();
                StaticLib.Serial(data, this.ZenmetorStream);
                data.CASign.BDList = new CASignItem[] { UserControlGYZZY.Instance.GetCASignItem(password) };
            }
            // The to-send copy keeps the signature, and CASign is cleared before the second copy.
            // The data-directory name carries no filing month, so every save replaces that same
            // file.
            StaticLib.Serial(data, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            data.CASign = null;
            StaticLib.Serial(data, Path.Combine(NsrEnvironment.DataDirectory, "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + ".xml"));
            // Fires only after both files are written.
            this.TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
