/*
 * Hosts the fuel purchase, sale and stock detail page in a maximized window under a flat tool bar,
 * and passes the opener's calls on to that page. The opener calls LoadZenmetorData, which hands
 * the page its owner, environment and background before letting it load, and then
 * LoadZenmetorControl, which shows the page and locks editing outside the outbox. Saving goes
 * through the page and then reloads the report data from the file just written, so the opener's
 * save event sees what is on disk.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.CpyGxcmxb
{
    /// <summary>
    /// 成品油购销存情况明细表（FB015）：the form that hosts the page UserControlCpyGxcmxb,
    /// in the plain form of its sibling forms: a tool bar (save,
    /// print, preview, add, change, delete, close) over the page, and what the opener calls.
    /// </summary>
    public class FormCpyGxcmxb : SbxmBase
    {
        private ToolBar toolBar;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarPrint;
        private ToolBarButton toolBarPreview;
        private ToolBarButton toolBarAdd;
        private ToolBarButton toolBarModify;
        private ToolBarButton toolBarDelete;
        private ToolBarButton toolBarClose;
        private Panel panelContent;
        private UserControlCpyGxcmxb userControlCpyGxcmxb;

        public FormCpyGxcmxb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel is added before the tool bar, so the bar docks at the top and the fill-docked
        /// panel takes only the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            toolBar = new ToolBar();
            toolBarSave = Button("保存", "保存申报表");
            toolBarPrint = Button("打印", "打印当前报表");
            toolBarPreview = Button("预览", "打印预览");
            toolBarAdd = Button("增加", "增加一种油品");
            toolBarModify = Button("修改", "修改当前油品");
            toolBarDelete = Button("删除", "删除当前油品");
            toolBarClose = Button("关闭", "关闭退出");
            toolBar.Appearance = ToolBarAppearance.Flat;
            toolBar.ShowToolTips = true;
            toolBar.Buttons.AddRange(new ToolBarButton[] { toolBarSave, toolBarPrint, toolBarPreview, toolBarAdd, toolBarModify, toolBarDelete, toolBarClose });
            toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);

            userControlCpyGxcmxb = new UserControlCpyGxcmxb();
            userControlCpyGxcmxb.Dock = DockStyle.Fill;
            panelContent = new Panel();
            panelContent.Dock = DockStyle.Fill;
            panelContent.AutoScroll = true;
            panelContent.Controls.Add(userControlCpyGxcmxb);

            ClientSize = new Size(880, 600);
            Controls.Add(panelContent);
            Controls.Add(toolBar);
            Text = UserControlCpyGxcmxb.BDDM_MC;
            WindowState = FormWindowState.Maximized;
        }

        private static ToolBarButton Button(string text, string toolTip)
        {
            ToolBarButton button = new ToolBarButton();
            button.Text = text;
            button.ToolTipText = toolTip;
            return button;
        }

        #region 申报项目
        /// <summary>装载申报表数据：the page reads the period and this month's file</summary>
        public override void LoadZenmetorData()
        {
            userControlCpyGxcmxb.ParentSbxmBase = this;
            userControlCpyGxcmxb.NsrEnvironment = NsrEnvironment;
            userControlCpyGxcmxb.NsrBasicInfor = NsrBasicInfor;
            userControlCpyGxcmxb.SentSbxmNo = SentSbxmNo;
            userControlCpyGxcmxb.imgGroundColor = BackGroundImage;
            // A transparent background colour becomes white for the page; any other colour passes
            // through unchanged.
            userControlCpyGxcmxb.colorGround = BackGroundColor == Color.Transparent ? Color.White : BackGroundColor;
            // The page's InitData and its own load run only after every setting above has been
            // handed to it.
            userControlCpyGxcmxb.InitData();
            userControlCpyGxcmxb.LoadZenmetorData();
        }

        /// <summary>装载申报表控件；已报的申报表只能查看</summary>
        public override void LoadZenmetorControl()
        {
            LoadReportControl(userControlCpyGxcmxb);
            // Only a return in the outbox can be changed; for a sent one, save, add, change and
            // delete are disabled while print, preview and close stay on.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            toolBarSave.Enabled = toolBarAdd.Enabled = toolBarModify.Enabled = toolBarDelete.Enabled = editable;
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            // The form's ZenmetorData is given to the page before the page's SbxmAbstract is read.
            userControlCpyGxcmxb.ZenmetorData = ZenmetorData;
            return userControlCpyGxcmxb.SbxmAbstract;
        }

        /// <summary>签名文件与申报表文件（申报表文件在最后）</summary>
        public override string[] GetDataFileList()
        {
            string directory = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            // Every signature file matching caFileSearchPattern in the folder is listed first; the
            // return file, named from the page's BDDM and the period as yyyyMM, is appended only
            // if it exists, so the list can be empty.
            ArrayList files = new ArrayList(Directory.GetFiles(directory, caFileSearchPattern));
            string zenmetorFile = Path.Combine(directory, GetZenmetorFileName(UserControlCpyGxcmxb.BDDM, NsrEnvironment.SBNY.ToString("yyyyMM")));
            if (File.Exists(zenmetorFile))
                files.Add(zenmetorFile);
            return (string[])files.ToArray(typeof(string));
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes everything GetDataFileList returns, so the outbox signature files go along
            // with the return file; the result is always true.
            foreach (string file in GetDataFileList())
                File.Delete(file);
            return true;
        }

        public override string[] ErrorCheck()
        {
            string message = userControlCpyGxcmxb.InternalCheck(NsrEnvironment.SBNY.ToString("yyyyMM"));
            // An empty message from the page gives an empty array, meaning no errors; otherwise
            // that one message is the only entry.
            return message.Length == 0 ? new string[0] : new string[] { message };
        }
        #endregion

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == toolBarSave)
                Save();
            else if (e.Button == toolBarPrint)
                userControlCpyGxcmxb.Print();
            else if (e.Button == toolBarPreview)
                userControlCpyGxcmxb.PrintPreview();
            else if (e.Button == toolBarAdd)
                userControlCpyGxcmxb.AddRecordCpy();
            else if (e.Button == toolBarModify)
                userControlCpyGxcmxb.ChangeRowValue();
            else if (e.Button == toolBarDelete)
                userControlCpyGxcmxb.DeleteRow();
            else if (e.Button == toolBarClose)
                Close();
        }

        /// <summary>保存：the page writes its file and the opener files it in the outbox</summary>
        public bool Save()
        {
            // PostEditor runs before the page writes its file.
            PostEditor();
            // If the page's own Save fails, the form's data is not reloaded, no event fires, and
            // the method returns false.
            if (!userControlCpyGxcmxb.Save())
                return false;
            // 申报表数据取自刚保存的文件
            ZenmetorData = userControlCpyGxcmxb.ZenmetorData = Bravotix.Qyd.Util.StaticLib.DeSerialize(
                Path.Combine(NsrEnvironment.ToSendDirectory, userControlCpyGxcmxb.sbFileName), typeof(Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb.CpyGxcmxb));
            // TriggerSaveEvent fires only after the reload, so listeners see the data as saved.
            TriggerSaveEvent();
            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S saves only while the return is in the outbox; in the sent folder the key goes
            // on to the base handling.
            if (keyData == (Keys.Control | Keys.S) && NsrEnvironment.CurFolder == FolderType.ToSend)
            {
                Save();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
