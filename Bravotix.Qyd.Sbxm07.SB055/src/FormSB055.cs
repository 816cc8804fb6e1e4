/*
 * Hosts the securities stamp-tax withholding return page inside a toolbar form. LoadZenmetorData
 * reads the return file from the sent folder or the outbox, or builds an empty one, then fills its
 * head and hands environment, period and data to the page; LoadZenmetorControl then lays the page
 * out. Save has the page write its rows into the same Yhs object, puts the total tax in the head,
 * can sign the serialized data, and always writes to the outbox. Closing an outbox return with
 * unsaved edits offers to save. The file-list, delete and export overrides all work on the file
 * named from the tax item code and the declaration month.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB055;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB055
{
    /// <summary>
    /// 证券交易印花税代扣代缴申报表窗体（SB055）：hosts UserControlSB055 as FormFB140 hosts its page;
    /// the catalog names this form.
    /// </summary>
    public class FormSB055 : SbxmBase
    {
        /// <summary>
        /// toolBar1_ButtonClick matches buttons by reference, so each button field must stay the
        /// instance added to toolBar1.
        /// </summary>
        private ToolBar toolBar1;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarClose;
        private Panel panelContent;
        /// <summary>
        /// Created in the constructor after InitializeComponent, because it needs panelContent to
        /// exist first.
        /// </summary>
        private UserControlSB055 userControlSB055;

        public FormSB055()
        {
            InitializeComponent();
            userControlSB055 = new UserControlSB055();
            // The page reaches back to this form through ParentSbxmBase, so the link is set before
            // any load call.
            userControlSB055.ParentSbxmBase = this;
            panelContent.Controls.Add(userControlSB055);
            panelContent.SizeChanged += new EventHandler(panelContent_SizeChanged);
        }

        private void InitializeComponent()
        {
            this.toolBar1 = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBarPreview = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.panelContent = new Panel();
            this.SuspendLayout();
            this.toolBarSave.Text = "保存";
            this.toolBarPrint.Text = "打印";
            this.toolBarPreview.Text = "预览";
            this.toolBarClose.Text = "关闭";
            this.toolBar1.Appearance = ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new ToolBarButton[] { toolBarSave, toolBarPrint, toolBarPreview, toolBarClose });
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.panelContent.AutoScroll = true;
            this.panelContent.Dock = DockStyle.Fill;
            this.ClientSize = new Size(900, 520);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar1);
            this.Name = "FormSB055";
            this.Text = "证券交易印花税代扣代缴申报表";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        private void panelContent_SizeChanged(object sender, EventArgs e)
        {
            // The page is centred horizontally when it is narrower than the panel, otherwise it
            // sits 8 px from the left. Vertically it sits a quarter of the spare height down,
            // otherwise 4 px. Example: a panel 1000 wide with a page 800 wide gives Left 100; a
            // panel 600 high with a page 400 high gives Top 50.
            userControlSB055.Left = userControlSB055.Width < panelContent.Width ? (panelContent.Width - userControlSB055.Width) / 2 : 8;
            userControlSB055.Top = userControlSB055.Height < panelContent.Height ? (panelContent.Height - userControlSB055.Height) / 4 : 4;
        }

        /// <summary>SB版本_纳税人识别号_SB055_SB055_申报月份.xml</summary>
        private string sbFileName
        {
            // The declaration month goes in as six digits yyyyMM, so a sent copy and an outbox
            // copy for the same month share one name.
            get { return GetZenmetorFileName(NsrEnvironment.SBXMDM, NsrEnvironment.SBNY.ToString("yyyyMM")); }
        }

        private string dataDirectory
        {
            // Only the sent folder reads from SentDirectory; every other folder value reads from
            // the outbox, while Save always writes to the outbox.
            get { return NsrEnvironment.CurFolder == FolderType.Sent ? NsrEnvironment.SentDirectory : NsrEnvironment.ToSendDirectory; }
        }

        private Yhs yhs
        {
            get { return ZenmetorData as Yhs; }
        }

        /// <summary>
        /// 读取保存的申报表；没有时新建一张，表头填纳税人与申报日期，品目由页面从核定中取得。
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Cleared first so that a failed read leaves no earlier return in place.
            ZenmetorData = null;
            string fileName = Path.Combine(dataDirectory, sbFileName);
            // 新建的表还没有签名，打开时不验证
            VerifyCA = File.Exists(fileName);
            if (File.Exists(fileName))
            {
                ZenmetorData = StaticLib.DeSerialize(fileName, typeof(Yhs));
                if (NsrEnvironment.CurFolder == FolderType.Sent)
                {
                    // A sent return keeps the period it was filed for: SSQS and SSQZ come back
                    // from its head in yyyyMMdd form and replace the form's period. ParseExact
                    // throws on any other format.
                    SSQS = DateTime.ParseExact(yhs.Head.SSQS, "yyyyMMdd", null);
                    SSQZ = DateTime.ParseExact(yhs.Head.SSQZ, "yyyyMMdd", null);
                }
            }
            else
            {
                Yhs data = new Yhs();
                data.Head = new YhsHead();
                data.Body = new BankAccountBody();
                ZenmetorData = data;
            }
            // Runs on both branches, so an outbox return read from disk has its head refreshed
            // from the current environment on every load.
            FillHead(yhs);
            // The page gets environment, taxpayer, period and data before its own LoadZenmetorData
            // runs, since that load works from these values.
            userControlSB055.NsrEnvironment = NsrEnvironment;
            userControlSB055.NsrBasicInfor = NsrBasicInfor;
            userControlSB055.SSQS = SSQS;
            userControlSB055.SSQZ = SSQZ;
            userControlSB055.ZenmetorData = ZenmetorData;
            userControlSB055.LoadZenmetorData();
        }

        /// <summary>表头：待发送的表按当前环境填写，已发送的保持原样</summary>
        private void FillHead(Yhs data)
        {
            // A filed head is left as it is only when it already has a declaration date; a sent
            // return without SBRQ is refilled like an outbox one.
            if (NsrEnvironment.CurFolder == FolderType.Sent && data.Head.SBRQ != null)
                return;
            data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Head.NSRMC = NsrBasicInfor.Nsrmc;
            data.Head.SBBDM = NsrEnvironment.SBXMDM;
            data.Head.SBBMC = NsrEnvironment.SBXMMC;
            data.Head.SBBLX = "0";
            data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            // SBRQ takes the current date, so each load and save of an outbox return restamps the
            // declaration date.
            data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            data.Head.ZSXMDM = NsrEnvironment.SBSZDM;
            data.Head.ZSXMMC = NsrEnvironment.SBSZ;
            // For a sent return, SSQS and SSQZ are the values LoadZenmetorData has just read from
            // this same head.
            data.Head.SSQS = SSQS.ToString("yyyyMMdd");
            data.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
        }

        public override void LoadZenmetorControl()
        {
            panelContent.BackgroundImage = BackGroundImage;
            LoadReportControl(userControlSB055);
            // Modified is reset after layout so that loading values does not count as an edit.
            // Saving is enabled only in the outbox folder.
            userControlSB055.Modified = false;
            toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
        }

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Print and preview go straight to the page, without saving first.
            if (e.Button == toolBarSave)
                Save();
            else if (e.Button == toolBarPrint)
                userControlSB055.ReportPrint();
            else if (e.Button == toolBarPreview)
                userControlSB055.ReportPrintPreview();
            else if (e.Button == toolBarClose)
                Close();
        }

        /// <summary>
        /// 保存：the page writes its rows and period (it refuses a tax changed by more than 100 from
        /// the computed one), the head takes the total tax, and the file goes to the outbox.
        /// </summary>
        private bool Save()
        {
            // Works on the loaded Yhs in place, so the head is refilled and any old signature
            // dropped before the page writes into it.
            Yhs data = yhs;
            FillHead(data);
            // Cleared so the old signature is not serialized into the data that the new signature
            // covers.
            data.CASign = null;
            try
            {
                // Any exception from the page, such as its refusal of an edited tax, is shown as
                // an error and stops the save before anything is written.
                userControlSB055.Save(data);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // SE is taken only after the page has written its rows, so it is the total of the rows
            // being saved.
            data.Head.SE = userControlSB055.SE.ToString();
            if (NsrEnvironment.SaveCASign)
            {
                string password = GetCAPassword();
                // A null password stops the save with nothing written.
                if (password == null)
                    return false;
                // The return is serialized into ZenmetorStream before CASign is attached, so these
                // bytes hold no signature block.
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(data, ZenmetorStream);
                data.CASign = new CASign();
                data.CASign.BDList = new CASignItem[] { userControlSB055.GetCASignItem(password) };
            }
            // The file is always written to the outbox, whatever the current folder, and replaces
            // the previous file of the same name.
            StaticLib.Serial(data, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            // The page is marked clean and the save event raised only after the write has
            // succeeded.
            userControlSB055.Modified = false;
            TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + userControlSB055.SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The prompt appears only for a modified outbox return. NsrEnvironment is checked for
            // null first, so a form that never received an environment closes without a prompt.
            if (NsrEnvironment != null && NsrEnvironment.CurFolder == FolderType.ToSend && userControlSB055.Modified)
            {
                DialogResult result = MessageBox.Show(this, "申报表已被修改，是否保存？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open, and so does Yes when Save fails; No closes without
                // saving.
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Save()))
                    e.Cancel = true;
            }
            base.OnClosing(e);
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            // The page's data is set back to the form's before SbxmAbstract is read, so the
            // summary describes the form's current return.
            userControlSB055.ZenmetorData = ZenmetorData;
            return userControlSB055.SbxmAbstract;
        }

        /// <summary>签名文件在前，申报表文件在后</summary>
        public override string[] GetDataFileList()
        {
            // Signature files come first and the return file last. The return file is listed even
            // when it does not exist on disk.
            string[] caFiles = Directory.GetFiles(dataDirectory, caFileSearchPattern);
            string[] files = new string[caFiles.Length + 1];
            Array.Copy(caFiles, files, caFiles.Length);
            files[files.Length - 1] = Path.Combine(dataDirectory, sbFileName);
            return files;
        }

        public override bool DeleteToSendSbxm()
        {
            // File.Delete ignores a missing file, so a list that includes an unwritten return
            // still deletes the rest. True is returned whenever no delete throws.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies the outbox return into the export path, overwriting any copy there. The
            // single row names that file and the tax item.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }
    }
}
