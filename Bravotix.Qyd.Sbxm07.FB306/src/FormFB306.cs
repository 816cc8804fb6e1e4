/*
 * Hosts one report-entry user control in a scrolling panel and routes toolbar and menu actions to
 * it. The toolbar handler sends clicks to save, zoom, row delete, preview or print. Preview and
 * print both build a DevExpress printing system from the stored page setup, with a landscape
 * fallback, and render the user control through a container link. Save commits pending edits and
 * validates them, fills a header from the environment, lets the control write its rows, can attach
 * a CA signature, and serializes everything to one XML file in the to-send directory. The
 * base-class overrides list, delete and package that file for submission and describe it in an
 * abstract record.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using DevExpress.XtraPrinting;

using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.FB306;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.FB306
{
    public class FormFB306 : SbxmBase
    {

        /// <summary>
        /// These controls are created in InitializeComponent, which hides most buttons and
        /// separators; only save, print, preview, delete, zoom and close stay visible.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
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
		private System.Windows.Forms.ToolBarButton toolBarSeparator3;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarSum;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolBarButton toolBarButtonZoom;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created in the constructor rather than by the designer; every toolbar action, print path
        /// and save goes through this single control.
        /// </summary>
        private UserControlYGZQYSFSBB userControlFB306;
        /// <summary>
        /// Passed to FormZoom as its starting Result and replaced only when that dialog returns OK,
        /// so the last accepted zoom is kept for the life of the form.
        /// </summary>
        private string zoomRate = "10-10";
		
		public FormFB306()
		{
			// Must run first, because the lines below use toolBarDelete and panel1, which it
			// creates.
			InitializeComponent();

            userControlFB306 = new UserControlYGZQYSFSBB();
            userControlFB306.Top = 16;
            // Delete starts disabled; the CurrentRowChanged handler turns it on only in editing
            // mode when the control reports CanDelete.
            this.toolBarDelete.Enabled = false;

            this.userControlFB306.CurrentRowChanged  += new EventHandler(userControlFB306_CurrentRowChanged);
            this.panel1.Controls.Add(this.userControlFB306);

            // Replaces the designer's Text; menuItemConvert2HTML_Click uses this title as the HTML
            // file name.
            this.Text = "营业税改征增值税试点企业税负变化申报表";
        }
		

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB306));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
            this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
            this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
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
            this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
            this.toolBarSum = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonZoom = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemPrintPreview,
            this.menuItemPageSetup,
            this.menuItemConvert2HTML});
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Index = 0;
            this.menuItemPrintPreview.Text = "打印预览";
            this.menuItemPrintPreview.Click += new System.EventHandler(this.menuItemPrintPreview_Click);
            // 
            // menuItemPageSetup
            // 
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
            // 
            // menuItemConvert2HTML
            // 
            this.menuItemConvert2HTML.Index = 2;
            this.menuItemConvert2HTML.Text = "转成HTML";
            this.menuItemConvert2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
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
            this.toolBarSeparator3,
            this.toolBarCalc,
            this.toolBarSum,
            this.toolBarSeparator4,
            this.toolBarButtonZoom,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(464, 41);
            this.toolBar.TabIndex = 10;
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
            this.toolBarCheck.ToolTipText = "审核申报表与附件之间的逻辑关系";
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
            this.toolBarAttachment.ImageIndex = 11;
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
            this.toolBarDelete.ImageIndex = 8;
            this.toolBarDelete.Text = "删除";
            this.toolBarDelete.ToolTipText = "删除选中的发票";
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
            // toolBarSeparator3
            // 
            this.toolBarSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator3.Visible = false;
            // 
            // toolBarCalc
            // 
            this.toolBarCalc.ImageIndex = 5;
            this.toolBarCalc.Text = "带征";
            this.toolBarCalc.ToolTipText = "带征信息";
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
            // toolBarButtonZoom
            // 
            this.toolBarButtonZoom.ImageIndex = 2;
            this.toolBarButtonZoom.Text = "缩放";
            // 
            // toolBarClose
            // 
            this.toolBarClose.ImageIndex = 6;
            this.toolBarClose.Text = "关闭";
            this.toolBarClose.ToolTipText = "关闭退出";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 389);
            this.panel1.TabIndex = 12;
            // 
            // FormFB306
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(464, 430);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFB306";
            this.Text = "FormFB306";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion

        #region Toolbar
        /// <summary>
        /// Matches the clicked button by reference against each field in turn; a button with no
        /// branch, such as the hidden ones, does nothing.
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button.Equals(this.toolBarClose))
            {
                Close();
            }
            else if (e.Button.Equals(this.toolBarSave))
            {
                Save();
            }
            else if (e.Button.Equals(this.toolBarButtonZoom))
            {
                Zoom();
            }
            else if (e.Button.Equals(this.toolBarDelete))
            {
                this.userControlFB306.Delete();
            }
            else if (e.Button.Equals(this.toolBarPreview))
            {
                this.PrintPreview();
            }
            else if (e.Button.Equals(this.toolBarPrint))
            {
                this.Print();
            }
        }

        /// <summary>
        /// Makes a new PrintingSystem on each call, so the stored page setup is read again for
        /// every preview.
        /// </summary>
        private void PrintPreview()
        {
            PrintingSystem printingSystem = new PrintingSystem();

            string profilePath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, profilePath);
            setup.ZenmetorPageSetup(ref printingSystem);
            if (!setup.ExistConfig)
            {
                // Runs only when no stored setup exists: it sets margins of 1 on both sides and
                // landscape, so saved settings are never overwritten here.
                printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = true;
            }

            ContainerPrintLink link = new ContainerPrintLink(printingSystem);
            // Uses the control's size at call time plus 4 pixels of width; for example, a 1000×600
            // control gives a 1004×600 draw area.
            link.DrawAreaSize = new Size(this.userControlFB306.Width+4, this.userControlFB306.Height);
            link.Container = userControlFB306;
            link.ContainerTopLeft = new Point(0,0);
            link.PrintPreview(this);
        }

        /// <summary>
        /// Mirrors PrintPreview step for step and differs only in calling Print, so a setup change
        /// in one should be made in the other.
        /// </summary>
        private void Print()
        {
            PrintingSystem printingSystem = new PrintingSystem();

            string profilePath = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, profilePath);
            setup.ZenmetorPageSetup(ref printingSystem);
            if (!setup.ExistConfig)
            {
                printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = true;
            }

            ContainerPrintLink link = new ContainerPrintLink(printingSystem);
            link.DrawAreaSize = new Size(this.userControlFB306.Width + 4, this.userControlFB306.Height);
            link.Container = userControlFB306;
            link.ContainerTopLeft = new Point(0, 0);
            link.Print();
        }

        private void Zoom()
        {
            FormZoom form = new FormZoom();
            form.Control = userControlFB306;
            form.Result = zoomRate;

            string[] shotShow1 = form.Result.Split(new char[] { '-' });

            // On any result other than OK, zoomRate keeps its earlier value.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                zoomRate = form.Result;
            }
        }
        #endregion

        /// <summary>
        /// Searches the to-send directory while editing and the sent directory otherwise. The
        /// result holds the files matching caFileSearchPattern, then the report XML path as the
        /// last element, whether or not that file exists. For example, two matching files give a
        /// three-element array.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string folder = NsrEnvironment.CurFolder == FolderType.Editing ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] caFiles = Directory.GetFiles(folder, caFileSearchPattern);

            string[] result = new string[caFiles.Length + 1];
            Array.Copy(caFiles, result, caFiles.Length);

            result[result.Length - 1] = Path.Combine(folder, sbFileName);
            return result;
        }

        public override bool DeleteToSendSbxm()
        {
            // GetFiles has already found the folder, so a missing report file does not stop the
            // loop. The method returns true unless a deletion throws.
            foreach (string file in GetDataFileList())
            {
                File.Delete(file);
            }

            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Always copies from the to-send directory, whatever CurFolder is, and overwrites any
            // copy at the destination. A single SBKZRow describes that one file.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);

            SBKZRow sbkz = new SBKZRow();
            sbkz.FILENAME = sbFileName;
            sbkz.SBBDM = NsrEnvironment.SBXMDM;
            sbkz.SBBMC = NsrEnvironment.SBXMMC;

            return new SBKZRow[] { sbkz };
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract abstr = new SbxmAbstract();
            abstr.Nsrmc = NsrEnvironment.Nsrmc;
            abstr.Nsrsbh = NsrBasicInfor.Nsrsbh;
            // The code list and the name list both get the same comma-separated suffix, and any CA
            // suffix below is added to both in the same order, so their entries stay aligned.
            // Sbblx here is "0", while Save writes "1" into the file header.
            abstr.Sbbdm = NsrEnvironment.SBXMDM + ",FB307,FB308";
            abstr.Sbblx = "0";
            abstr.Sbbmc = NsrEnvironment.SBXMMC + ",FB307,FB308";
            abstr.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            abstr.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            abstr.SE = "0";
            abstr.DZSE = "0";
            abstr.SSQS = this.SSQS.ToString("yyyyMMdd");
            abstr.SSQZ = this.SSQZ.ToString("yyyyMMdd");
            abstr.ZSXMDM = NsrEnvironment.SBSZDM;
            abstr.ZSXMMC = NsrEnvironment.SBSZ;

            // 增加CA数字证书摘要
            if (NsrEnvironment != null && NsrEnvironment.SaveCASign)
            {
                abstr.Sbbdm += ",CASign";
                abstr.Sbbmc += ",CA签名";
            }

            return abstr;
        }

        /// <summary>
        /// 加载申报表控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Save is enabled only in the editing folder; Save() itself does not check the folder,
            // so this is the only gate.
            this.toolBarSave.Enabled = NsrEnvironment.CurFolder == FolderType.Editing;

            //加载背景色和背景图片
            this.panel1.BackColor = this.userControlFB306.BackColor = BackGroundColor;
            // The panel and the control get the same colour and image, so the control blends into
            // its panel.
            this.panel1.BackgroundImage = this.userControlFB306.BackgroundImage = BackGroundImage;

            this.userControlFB306.LoadZenmetorControl();
            // Set only after the control has loaded its data.
            base.ZenmetorControlLoaded = true;
        }

        private string sbFileName
        {
            get
            {
                // Built again on each access from current environment values, in the form
                // "SB1_<taxpayer id>_<code>_<code>_<yyyyMM>.xml". Save, GetDataFileList and
                // GenerateSBKZRows all rely on getting the same name.
                return "SB1_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Shows the notice modally after the base load, and only in editing mode.
            if (NsrEnvironment.CurFolder == FolderType.Editing)
            {
                FormNotice notice = new FormNotice();
                notice.ShowDialog(this);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A Cancel answer, or a Yes whose save fails, sets e.Cancel and keeps the form open;
            // No closes without saving.
            base.OnClosing(e);

            if (this.userControlFB306.Modified && NsrEnvironment.CurFolder == FolderType.Editing)
            {
                DialogResult dr = MessageBox.Show(this, "报表已修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (dr == DialogResult.Yes)
                {
                    if (!this.Save())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        public bool Save()
        {
            // Commits any in-progress cell edit, so that Check and Save see it.
            this.userControlFB306.PostEditor();

            if (!this.userControlFB306.Check()) return false;
            // Fewer than two rows shows a message and returns false before anything is written.
            if (this.userControlFB306.RowCount < 2)
            {
                MessageBox.Show(this, "请先选择应税服务项目再保存！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            Bravotix.Qyd.Data.Zenmetor07.FB306.FB306 fb306 = new Bravotix.Qyd.Data.Zenmetor07.FB306.FB306();
            ZenmetorHead head = new ZenmetorHead();

            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = NsrEnvironment.SBSZ;
            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBLX = "1";
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.ZSXMDM = NsrEnvironment.SBSZDM;
            head.SE = "0";

            fb306.Head = head;

            // The control fills in its rows only after the header has been attached.
            this.userControlFB306.Save(fb306);

            // 增加CA数字证书签名
            if (NsrEnvironment.SaveCASign)
            {
                // InitialOnce is set before asking for the password; the null-password exit, the
                // CAException exit and the normal path each call UnInitialOnceCA.
                CAUtility.InitialOnce = true;
                string caPassword = GetCAPassword();
                // A null password ends the save with false, and no file is written.
                if (caPassword == null)
                {
                    CAUtility.UnInitialOnceCA();
                    return false;
                }

                fb306.CASign = new CASign();
                // BDList holds exactly one item, filled with the control's signature below.
                fb306.CASign.BDList = new CASignItem[1];
                ArrayList signList = new ArrayList();

                try
                {
                    // The report is serialized into ZenmetorStream before GetCASignItem runs. At that
                    // point the CASign item is still empty, so the signed content excludes the
                    // signature itself.
                    ZenmetorStream = new MemoryStream();
                    StaticLib.Serial(fb306, ZenmetorStream);
                    fb306.CASign.BDList[0] = this.userControlFB306.GetCASignItem(caPassword);
                }
                catch (CAException caEx)
                {
                    StaticLib.WriteLog(caEx.ElinkMessage);
                    CAUtility.UnInitialOnceCA();
                    MessageBox.Show(this, "保存失败：" + caEx.ElinkMessage);
                    return false;
                }
                CAUtility.UnInitialOnceCA();
            }

            // Written after any signing, so with SaveCASign on the file holds the CASign block.
            StaticLib.Serial(fb306, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));

            // Raised only after the file is written and before the success message.
            this.TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        private void userControlFB306_CurrentRowChanged(object sender, System.EventArgs e)
        {
            // Runs on every row change, so Delete follows the selected row: enabled only in
            // editing mode when the control allows deletion.
            this.toolBarDelete.Enabled = NsrEnvironment.CurFolder == FolderType.Editing && this.userControlFB306.CanDelete;
        }

        private void menuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            PrintPreview();
        }

        private void menuItemPageSetup_Click(object sender, System.EventArgs e)
        {
            string profilePath = NsrEnvironment.AccountDirectory;
            // Uses the same code and account directory as PrintPreview and Print, so settings
            // saved here apply to the next print.
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, profilePath);
            setup.ShowDialog();
        }

        private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
        {

            FormHtmlPrint form = new FormHtmlPrint();
            form.PrintControls = new Control[] { userControlFB306 };


            // Creates the temp folder under the startup path if needed; the HTML file is named
            // after the form title, so every export of this form targets the same path.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");

            form.FileName = Application.StartupPath + "\\temp\\" + this.Text + ".htm";


            form.ShowDialog(this);

        }
	}
}
