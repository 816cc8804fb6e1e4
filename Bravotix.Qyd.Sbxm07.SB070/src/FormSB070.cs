/*
 * Hosts one tax return page in a tool-bar window and moves the return between that page, the XML
 * file and the host framework. LoadZenmetorData reads the period's file from the folder being
 * viewed and hands environment, data and period to every page. LoadZenmetorControl then loads the
 * helper's code list around the pages' own loads. Save rebuilds the whole return from header
 * fields plus each page's Save, can add CA signature items, and writes it to the outbox. The
 * overrides below list, delete and copy that same file for the framework.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.SB070
{
    using SB070 = Bravotix.Qyd.Data.Zenmetor07.SB070;

    /// <summary>
    /// 涂料消费税纳税申报表：the form the catalog names for SB070, laid out as
    /// its sibling FormSB071 (batteries, the same data layout): a tool bar (save, print,
    /// preview, 带征, close) over a tab holding the main table UserControlSB070. The rows are the
    /// assessed coating items that SB070Helper accepts; the return is saved as
    /// SB1_纳税人识别号_SB070_SB070_yyyyMM.xml in the outbox.
    /// </summary>
    public class FormSB070 : SbxmBase
    {
        /// <summary>
        /// The tool bar docks at the top, which is the ToolBar default; its buttons appear in the
        /// order NewButton adds them and are matched by reference in toolBar_ButtonClick.
        /// </summary>
        private ToolBar toolBar;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarCalc;
        private ToolBarButton toolBarClose;
        private Panel panelZenmetor;
        private TabControl tabControl1;
        /// <summary>
        /// Holds the last 带征 window this form opened, so that ShowSzdzInfo can close it before
        /// opening a new one.
        /// </summary>
        private FormSzdz frmSzdz;

        public FormSB070()
        {
            toolBar = new ToolBar();
            // Image indexes point into the base class's imageListToolBar; buttons appear left to
            // right in the order of these calls.
            toolBarSave = NewButton("保存", "保存申报表", 1);
            toolBarPrint = NewButton("打印", "打印当前申报表", 3);
            toolBarPreview = NewButton("预览", "打印预览", 4);
            toolBarCalc = NewButton("带征", "带征信息", 5);
            toolBarClose = NewButton("关闭", "关闭退出", 6);
            toolBar.Appearance = ToolBarAppearance.Flat;
            toolBar.ButtonSize = new Size(31, 35);
            toolBar.ImageList = imageListToolBar;
            toolBar.ShowToolTips = true;
            toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
            panelZenmetor = new Panel();
            panelZenmetor.AutoScroll = true;
            panelZenmetor.BorderStyle = BorderStyle.FixedSingle;
            panelZenmetor.Dock = DockStyle.Fill;
            tabControl1 = new TabControl();
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.PositionTop = true;
            tabControl1.ShowArrows = true;
            tabControl1.ShrinkPagesToFit = false;
            panelZenmetor.Controls.Add(tabControl1);
            // The fill panel is added before the tool bar because WinForms docks the last-added
            // control first; the tool bar takes the top edge and the panel fills the space left
            // below it.
            Controls.Add(panelZenmetor);
            Controls.Add(toolBar);
            // ClientSize and centering apply only to the restored window, since the form opens
            // maximized.
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Text = "涂料消费税纳税申报表";
            // The page is the single shared instance, so every opening of this form reuses the
            // same control until LoadZenmetorControl rebuilds its rows.
            AddTabPage(UserControlSB070.Instance);
        }

        /// <summary>
        /// Creates a button, appends it to the tool bar at once and returns it, so the constructor
        /// keeps a field that the click handler can compare by reference.
        /// </summary>
        private ToolBarButton NewButton(string text, string toolTip, int imageIndex)
        {
            ToolBarButton button = new ToolBarButton();
            button.Text = text;
            button.ToolTipText = toolTip;
            button.ImageIndex = imageIndex;
            toolBar.Buttons.Add(button);
            return button;
        }

        /// <summary>
        /// Nests the control inside a panel inside the tab page; currentUserControl and the loops
        /// in LoadZenmetorData, LoadZenmetorControl and Save reach it through
        /// Controls[0].Controls[0], so this nesting must not change.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            TabPage tabPage = new TabPage();
            tabPage.AutoScroll = true;
            tabPage.Title = userControl.Title;
            Panel panel = new Panel();
            panel.AutoScroll = true;
            panel.Dock = DockStyle.Fill;
            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            tabControl1.TabPages.Add(tabPage);
        }

        /// <summary>
        /// Follows the nesting AddTabPage builds; returns null when no tab is selected or when the
        /// selected page or its panel holds no control.
        /// </summary>
        private Control currentUserControl
        {
            get
            {
                if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Controls.Count > 0 && tabControl1.SelectedTab.Controls[0].Controls.Count > 0)
                    return tabControl1.SelectedTab.Controls[0].Controls[0];
                return null;
            }
        }

        /// <summary>
        /// Null unless the base Helper is an SB070Helper.
        /// </summary>
        private SB070Helper helper
        {
            get { return Helper as SB070Helper; }
        }

        /// <summary>
        /// The name is built from the same environment values in every folder, so the file
        /// LoadZenmetorData reads from the sent folder has the name Save writes to the outbox; a
        /// second Save in the same month overwrites the first.
        /// </summary>
        private string sbFileName
        {
            get { return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
        }

        protected override string Title
        {
            get { return "涂料消费税纳税申报表"; }
        }

        protected override bool ShowF12
        {
            get { return true; }
        }

        public override void LoadZenmetorData()
        {
            // Marks the controls not loaded until LoadZenmetorControl finishes; ZenmetorData is
            // cleared first, so when no file exists the pages start empty instead of showing the
            // previous return.
            ZenmetorControlLoaded = false;
            base.LoadSZPM(false);
            ZenmetorData = null;
            // Reads from the sent folder when sent returns are being viewed, otherwise from the
            // outbox.
            string file = Path.Combine(NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory, sbFileName);
            if (File.Exists(file))
                ZenmetorData = StaticLib.DeSerialize(file, typeof(SB070));
            // For a sent return the period comes from the file's own header, which Save writes as
            // yyyyMMdd; ParseExact throws if the stored text has any other form. Outbox returns
            // keep the period already set on the form.
            if (ZenmetorData != null && NsrEnvironment.CurFolder == FolderType.Sent)
            {
                Helper.SSQS = SSQS = DateTime.ParseExact((ZenmetorData as SB070).Head.SSQS, "yyyyMMdd", null);
                Helper.SSQZ = SSQZ = DateTime.ParseExact((ZenmetorData as SB070).Head.SSQZ, "yyyyMMdd", null);
            }
            // Every page must receive environment, data and period before its own LoadZenmetorData
            // runs, because it reads them there.
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                control.NsrEnvironment = NsrEnvironment;
                control.NsrBasicInfor = NsrBasicInfor;
                control.ZenmetorData = ZenmetorData;
                control.SSQS = SSQS;
                control.SSQZ = SSQZ;
                control.LoadZenmetorData();
            }
        }

        public override void LoadZenmetorControl()
        {
            // The saved data is passed to the code list load, and the pages build their rows from
            // helper.CodeList inside the BeginLoadCodeList and EndLoadCodeList bracket.
            helper.BeginLoadCodeList();
            helper.LoadMyCodeList(ZenmetorData);
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                control.BackColor = BackGroundColor;
                control.BackgroundImage = BackGroundImage;
                control.LoadZenmetorControl();
            }
            helper.EndLoadCodeList();
            // Shows the first page and only then marks the controls as loaded.
            tabControl1.SelectedTab = tabControl1.TabPages[0];
            ZenmetorControlLoaded = true;
            // Save and 带征 are enabled only for outbox returns; sent returns open for viewing only.
            toolBarSave.Enabled = toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
        }

        public override string GetLoadError()
        {
            // An outbox return can't be filled without assessment data for the period, while sent
            // returns open regardless; an empty string means no error.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && !ExistHeDing)
                return "本期该申报表无核定信息，不能填写！";
            return string.Empty;
        }

        private void Save()
        {
            (currentUserControl as UserControlSBXMBase).PostEditor();
            // The return is rebuilt from scratch on every save, after the page's pending edit has
            // been committed; nothing from the loaded ZenmetorData is carried over.
            SB070 zenmetorData = new SB070();
            ZenmetorHead head = new ZenmetorHead();
            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = "消费税";
            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBLX = "0";
            // The save time is stored with seconds; the period bounds use yyyyMMdd, the form that
            // LoadZenmetorData parses back.
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd HHmmss");
            head.SSQS = SSQS.ToString("yyyyMMdd");
            head.SSQZ = SSQZ.ToString("yyyyMMdd");
            head.ZSXMDM = "03";
            // SE is the page's tax to pay, always with two decimals: 1234.5 gives 1234.50, without
            // the grouping used in the message below.
            head.SE = UserControlSB070.Instance.Tax.ToString("###0.#0");
            zenmetorData.Head = head;
            // Body and its DataHead must exist before the pages' Save calls, which fill Body.Rows
            // and Body.Tax.
            zenmetorData.Body = new SB070Body();
            zenmetorData.Body.DataHead = new FormHead();
            zenmetorData.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            zenmetorData.Body.DataHead.JJLX = string.Empty;
            zenmetorData.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
            zenmetorData.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
            zenmetorData.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
            zenmetorData.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            zenmetorData.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetorData.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
            zenmetorData.Body.DataHead.TBR = string.Empty;
            // Each page writes its own part into the same object, in tab order.
            foreach (TabPage tabPage in tabControl1.TabPages)
                (tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetorData);
            // With signing on, a null password from the prompt ends Save before anything is
            // written, so the file and ZenmetorData keep their previous state.
            if (NsrEnvironment.SaveCASign)
            {
                string caPassword = GetCAPassword();
                if (caPassword == null)
                    return;
                zenmetorData.CASign = new CASign();
                // One signature item is made per tab page, in tab order; ZenmetorStream is
                // refilled with the serialized return just before each page's GetCASignItem call.
                zenmetorData.CASign.BDList = new CASignItem[tabControl1.TabPages.Count];
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    ZenmetorStream = new MemoryStream();
                    StaticLib.Serial(zenmetorData, ZenmetorStream);
                    zenmetorData.CASign.BDList[i] = (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(caPassword);
                }
            }
            // Always written to the outbox, replacing any earlier file of the same name.
            StaticLib.Serial(zenmetorData, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            // Replacing ZenmetorData lets GetSbxmAbstract report the SE that was just saved.
            ZenmetorData = zenmetorData;
            TriggerSaveEvent();
            // The message shows the live Tax with thousands separators, so 1234.5 shows as
            // 1,234.50.
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + UserControlSB070.Instance.Tax.ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            // Summarises the last saved or loaded return, not unsaved edits: SE comes from the
            // stored header, or is 0 when there is no data.
            SB070 data = ZenmetorData as SB070;
            SbxmAbstract sa = new SbxmAbstract();
            sa.Nsrmc = NsrEnvironment.Nsrmc;
            sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sa.Sbbdm = NsrEnvironment.SBXMDM;
            sa.Sbblx = "0";
            sa.Sbbmc = NsrEnvironment.SBXMMC;
            if (NsrEnvironment.SaveCASign)
            {
                // With signing on, the code and name each gain a CASign entry next to the return.
                sa.Sbbdm += ",CASign";
                sa.Sbbmc += ",CA签名";
            }
            sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sa.SE = data == null ? "0" : data.Head.SE;
            sa.SSQS = SSQS.ToString("yyyyMMdd");
            sa.SSQZ = SSQZ.ToString("yyyyMMdd");
            sa.ZSXMDM = "03";
            sa.ZSXMMC = "消费税";
            // This FormSzdz serves only as a calculator: it is loaded and given one DZInfo built
            // from SE but is never shown, and its Dzse becomes the abstract's DZSE.
            FormSzdz szdz = new FormSzdz();
            szdz.Zsxmdm = "03";
            szdz.SBNY = NsrEnvironment.SBNY;
            szdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
            ArrayList dzInfos = new ArrayList();
            dzInfos.Add(new DZInfo("03", string.Empty, decimal.Zero, StaticLib.ToDecimal(sa.SE)));
            szdz.DZInfos = dzInfos;
            sa.DZSE = szdz.Dzse.ToString();
            return sa;
        }

        public override string[] GetDataFileList()
        {
            string directory = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            // Lists the signature files in the viewed folder that match caFileSearchPattern, then
            // appends the return file last; two signature files give three entries. The return
            // path is listed whether or not that file exists.
            string[] caSignFiles = Directory.GetFiles(directory, caFileSearchPattern);
            string[] dataFileList = new string[caSignFiles.Length + 1];
            Array.Copy(caSignFiles, dataFileList, caSignFiles.Length);
            dataFileList[dataFileList.Length - 1] = Path.Combine(directory, sbFileName);
            return dataFileList;
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes every listed file in whichever folder is being viewed; File.Delete ignores a
            // missing file, and true is returned whenever no delete throws.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies only the outbox return file into path, overwriting a file of that name there,
            // and reports it as the single row.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference against the fields that NewButton filled.
            if (e.Button == toolBarSave)
                Save();
            else if (e.Button == toolBarPrint)
                PrintLink().Print();
            else if (e.Button == toolBarPreview)
                PrintLink().PrintPreview(this);
            else if (e.Button == toolBarCalc)
                ShowSzdzInfo();
            else if (e.Button == toolBarClose)
                Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F12 opens the 带征 window, and the key still goes on to the base handling.
            if (keyData == Keys.F12)
                ShowSzdzInfo();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>当前申报表页的打印：按帐户的页面设置</summary>
        private ContainerPrintLink PrintLink()
        {
            // A new printing system is made for each print or preview, with page settings loaded
            // for this return code from the account directory.
            PrintingSystem ps = new PrintingSystem();
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            ContainerPrintLink link = new ContainerPrintLink(ps);
            // The drawn area is the current page's size plus 4 pixels of width.
            link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
            link.Container = currentUserControl;
            link.ContainerTopLeft = new Point(0, 0);
            return link;
        }

        /// <summary>带征信息：按本期应补（退）税额计算的附加税费</summary>
        private void ShowSzdzInfo()
        {
            // Closing the previous window keeps at most one 带征 window open.
            if (frmSzdz != null)
                frmSzdz.Close();
            frmSzdz = new FormSzdz();
            frmSzdz.Zsxmdm = "03";
            frmSzdz.SBNY = NsrEnvironment.SBNY;
            frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
            ArrayList dzInfos = new ArrayList();
            // Uses the live Tax from the page, so unsaved edits count here, whereas
            // GetSbxmAbstract reads the saved SE.
            dzInfos.Add(new DZInfo("03", string.Empty, decimal.Zero, UserControlSB070.Instance.Tax));
            frmSzdz.DZInfos = dzInfos;
            // Placed against the right edge of this form, at the form's top.
            frmSzdz.Location = new Point(Width - frmSzdz.Width, Location.Y);
            frmSzdz.Show();
        }
    }
}
