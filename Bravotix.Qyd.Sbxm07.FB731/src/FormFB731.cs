/*
 * Shows UserControlZCFZB and UserControlSYFPB as two tab pages in a docked tab control. Both
 * controls share one deserialized data object and one reporting period, and they are saved
 * together into a single XML file. LoadZenmetorData reads that file from the to-send or sent
 * folder, or computes a default period, and pushes the data and period into every tab.
 * LoadZenmetorControl then applies colours and images and lets each control build itself. Save
 * rebuilds the data object from both controls, can add two CA signatures, writes the file to the
 * to-send folder and replaces ZenmetorData, which GetSbxmAbstract reads. Print, preview, page
 * setup and HTML export all act on the control in the selected tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB731;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.FB731
{
    public class FormFB731 : Bravotix.Qyd.Data.SbxmBase
	{
		/// <summary>
		/// Fills the area below the toolbar and hosts tabControl1, which the constructor adds after
		/// InitializeComponent has created this panel.
		/// </summary>
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPreView;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConver2HTML;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        public FormFB731()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // The tab control is built here rather than in InitializeComponent, so it must come
            // after that call: panelContent has to exist before the tab control can be added to
            // it.
            tabControl1 = new Crownwood.Magic.Controls.TabControl();
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 41);
            this.tabControl1.CausesValidation = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(706, 446);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.PositionTop = true;
            this.tabControl1.ShowArrows = true;
            this.tabControl1.ShrinkPagesToFit = false;
            this.panelContent.Controls.Add(this.tabControl1);

            // Tab order matters: UserControlZCFZB becomes page 0 and UserControlSYFPB page 1, and
            // LoadZenmetorControl addresses the pages by these indexes.
            userControlZCFZB = new UserControlZCFZB();
            AddTabPage(userControlZCFZB);

            userControlSYFPB = new UserControlSYFPB();
            AddTabPage(userControlSYFPB);
            // Both controls share one handler, which tells them apart by sender type and copies
            // the new period start to the other control.
            userControlZCFZB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);
            userControlSYFPB.SSQChanged += new EventHandler(userControlZCFZB_SSQChanged);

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB731));
            this.panelContent = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPreView = new System.Windows.Forms.MenuItem();
            this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
            this.menuItemConver2HTML = new System.Windows.Forms.MenuItem();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 41);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1050, 583);
            this.panelContent.TabIndex = 14;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSave,
            this.toolBarPrint,
            this.toolBarPreview,
            this.toolBarButtonDelete,
            this.toolBarSeparator2,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(1050, 41);
            this.toolBar.TabIndex = 15;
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
            this.menuItemPreView,
            this.menuItemPageSetup,
            this.menuItemConver2HTML});
            // 
            // menuItemPreView
            // 
            this.menuItemPreView.Index = 0;
            this.menuItemPreView.Text = "打印预览";
            this.menuItemPreView.Click += new System.EventHandler(this.menuItemPreView_Click);
            // 
            // menuItemPageSetup
            // 
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
            // 
            // menuItemConver2HTML
            // 
            this.menuItemConver2HTML.Index = 2;
            this.menuItemConver2HTML.Text = "转成HTML";
            this.menuItemConver2HTML.Click += new System.EventHandler(this.menuItemConver2HTML_Click);
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            this.toolBarButtonDelete.Visible = false;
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
            // FormFB731
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1050, 624);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFB731";
            this.Text = "村集体经济组织会计报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion

        public override SbxmAbstract GetSbxmAbstract()
        {
            // Builds the summary from the environment and from the head of ZenmetorData, so it
            // reflects whatever Save last wrote or LoadZenmetorData last read.
            SbxmAbstract sa = new SbxmAbstract();

            sa.Nsrmc = NsrEnvironment.Nsrmc;
            sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sa.Sbblx = "0";
            sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sa.SE = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731).Head.SE;
            // The period Save wrote into the head (a picked period leaves ssqz as it was).
            sa.SSQS = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731).Head.SSQS;
            sa.SSQZ = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731).Head.SSQZ;
            // Each value is a comma-separated list of three report codes or names. The CA entry is
            // appended to both lists only when CA signing is enabled, so codes and names stay
            // aligned position by position.
            sa.Sbbdm = "FB731,FB732,FB733";
            sa.Sbbmc = "村集体经济组织会计报表(资产负债表),村集体经济组织会计报表(收益及收益分配表),村集体经济组织会计报表(补充资料)";
            sa.ZSXMDM = string.Empty;
            sa.ZSXMMC = string.Empty;
            if (NsrEnvironment.SaveCASign)
            {
                sa.Sbbdm += ",CASign";
                sa.Sbbmc += ",CA签名";
            }

            sa.DZSE = "";

            return sa;
        }

        private Crownwood.Magic.Controls.TabControl tabControl1;

        UserControlZCFZB userControlZCFZB;
        UserControlSYFPB userControlSYFPB;

        public override void LoadZenmetorControl()
        {
            // Marks the controls as loaded before building them; LoadZenmetorData clears this flag
            // again whenever data is re-read.
            ZenmetorControlLoaded = true;


            this.tabControl1.SelectedTab = tabControl1.TabPages[0];

            // TabPages[i].Controls[0] is the panel created in AddTabPage, so the background image
            // is set on the panel as well as on the user control inside it.
            tabControl1.TabPages[0].Controls[0].BackgroundImage = BackGroundImage;
            tabControl1.TabPages[1].Controls[0].BackgroundImage = BackGroundImage;
            this.userControlZCFZB.BackGroundColor = BackGroundColor;
            this.userControlSYFPB.BackGroundColor = BackGroundColor;

            this.userControlZCFZB.BackgroundImage = BackGroundImage;
            this.userControlSYFPB.BackgroundImage = BackGroundImage;

            // Each control builds its own content last, after its colour and image are assigned.
            userControlZCFZB.LoadZenmetorControl();
            userControlSYFPB.LoadZenmetorControl();
        }



        public override void LoadZenmetorData()
        {
            // Cleared first so that a missing file leaves ZenmetorData null and takes the
            // default-period branch below.
            ZenmetorControlLoaded = false;
            ZenmetorData = null;

            // The file name is the same in both folders; only the directory depends on which
            // folder is currently open.
            string fname = NsrEnvironment.CurFolder == FolderType.ToSendFolder ?
                Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName) :
                Path.Combine(NsrEnvironment.SentDirectory, SBFileName);
            if (File.Exists(fname))
                ZenmetorData = StaticLib.DeSerialize(fname, typeof(Bravotix.Qyd.Data.Zenmetor07.FB731.FB731));

            // With no saved data, the period defaults to the whole month before SBNY. If SBNY
            // falls on day 15, AddDays(-14) gives day 1 of that month and AddMonths(-1) gives day
            // 1 of the previous month. AddDays(-15) gives the last day of the previous month.
            if (ZenmetorData == null)
            {
                ssqs = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1);//上月1号
                ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);//上月30或31号
            }
            else
            {
                // Saved heads hold dates as yyyyMMdd strings, the format Save writes; any other
                // content makes ParseExact throw.
                ssqs = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731).Head.SSQS, "yyyyMMdd", null);
                ssqz = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB731.FB731).Head.SSQZ, "yyyyMMdd", null);
            }

            foreach (Crownwood.Magic.Controls.TabPage page in tabControl1.TabPages)
            {
                // Every tab receives the same ZenmetorData instance and period, so the two tabs stay
                // consistent.
                UserControlSBXMBase control =
                    page.Controls[0].Controls[0] as UserControlSBXMBase;
                control.ZenmetorData = this.ZenmetorData;
                control.NsrBasicInfor = this.NsrBasicInfor;
                control.NsrEnvironment = this.NsrEnvironment;
                //简易处理  时间设此
                control.SSQS = ssqs;
                control.SSQZ = ssqz;
                // Data and period are assigned before this call so each control can read them
                // while filling itself.
                control.LoadZenmetorData();
            }
        }

        private void AddTabPage(UserControlSBXMBase userControl)
        {
            // The control's type name makes the tab page and panel names distinct per control
            // type.
            string name = userControl.GetType().Name;

            // 
            // tabPage
            // 
            Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
            tabPage.AutoScroll = true;
            tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            tabPage.Name = "tabPage" + name;
            tabPage.Size = new System.Drawing.Size(698, 418);
            tabPage.Title = userControl.Title;
            tabPage.CausesValidation = true;
            // The page recentres its control whenever it is resized.
            tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);


            // 
            // panel1
            // 
            Panel panel = new Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "panel" + name;
            // Load triggers an initial centring before any resize happens; ZenmetorChanged clears
            // the CA display on every tab.
            userControl.Load += new EventHandler(userControl_Load);
            userControl.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);

            // The nesting of tab page, then panel, then user control is what every
            // Controls[0].Controls[0] lookup in this form relies on.
            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            tabControl1.TabPages.Add(tabPage);
        }


        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Control tabPage = sender as Control;
            Control userControl = tabPage.Controls[0].Controls[0];
            // Centres the control when it is smaller than the page, otherwise pins it near the
            // top-left corner. A 600-pixel-wide control in a 700-pixel page gets Left = (700 -
            // 600) / 2 = 50, while a 900-pixel control gets Left = 8. Height is handled the same
            // way, with a 4-pixel fallback.
            if (userControl.Width < tabPage.Width)
                userControl.Left = (tabPage.Width - userControl.Width) / 2;
            else
                userControl.Left = 8;
            if (userControl.Height < tabPage.Height)
                userControl.Top = (tabPage.Height - userControl.Height) / 2;
            else
                userControl.Top = 4;
            tabPage.Refresh();
        }

        private void userControl_Load(object sender, EventArgs e)
        {
            // sender is the user control; its Parent is the panel and Parent.Parent the tab page,
            // which is what tabPage_SizeChanged expects.
            tabPage_SizeChanged((sender as Control).Parent.Parent, e);
        }

        private UserControlSBXMBase currentControl
        {
            get
            {
                // Resolves the user control in the selected tab through the tab page and panel
                // nesting built by AddTabPage.
                return this.tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
            }
        }

        private void Print()
        {
            // Print and PrintPreview differ only in their final call. Both apply the page setup
            // for the current control's PageSetupKey and the account directory to a new printing
            // system.
            DevExpress.XtraPrinting.PrintingSystem pt = new DevExpress.XtraPrinting.PrintingSystem();
            string styleDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fpg = new FormZenmetorPageSetup(currentControl.PageSetupKey, styleDirectory);
            fpg.ZenmetorPageSetup(ref pt);

            ContainerPrintLink link = new ContainerPrintLink(pt);
            // The drawing area is 4 pixels wider than the control, and the control is rendered
            // from its top-left corner.
            link.DrawAreaSize = new Size(currentControl.Width + 4, currentControl.Height);
            link.Container = currentControl;
            link.ContainerTopLeft = new Point(0, 0);
            link.Print();
        }

        private void PrintPreview()
        {
            DevExpress.XtraPrinting.PrintingSystem pt = new DevExpress.XtraPrinting.PrintingSystem();
            string styleDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fpg = new FormZenmetorPageSetup(currentControl.PageSetupKey, styleDirectory);
            fpg.ZenmetorPageSetup(ref pt);

            ContainerPrintLink link = new ContainerPrintLink(pt);
            link.DrawAreaSize = new Size(currentControl.Width + 4, currentControl.Height);
            link.Container = currentControl;
            link.ContainerTopLeft = new Point(0, 0);
            link.PrintPreview(this);
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Only Close, Save, Print and Preview are acted on; clicks on any other button have no
            // effect here.
            if (e.Button.Equals(toolBarClose))
                this.Close();
            else if (e.Button.Equals(toolBarSave))
                this.Save();
            else if (e.Button.Equals(toolBarPrint))
                this.Print();
            else if (e.Button.Equals(toolBarPreview))
                this.PrintPreview();
        }

        public string SBFileName
        {
            get
            {
                // Yields SB{Version}_{Nsrsbh}_{SBXMDM}_{SBXMDM}_{yyyyMM}.xml, with the item code
                // repeated and the month taken from SBNY. Each taxpayer, item and month therefore
                // maps to one file name.
                return "SB" + Version + "_" +
                  NsrBasicInfor.Nsrsbh + "_" +
                  NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" +
                  NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        public override string[] GetDataFileList()
        {
            string directory = NsrEnvironment.CurFolder == FolderType.ToSendFolder ?
                NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            // Returns the files matching caFileSearchPattern in the current folder. The data file
            // path is appended as the last element whether or not that file exists.
            string[] file = Directory.GetFiles(directory, this.caFileSearchPattern);
            string[] fileList = new string[file.Length + 1];
            Array.Copy(file, fileList, file.Length);
            fileList[fileList.Length - 1] = Path.Combine(directory, SBFileName);

            return fileList;
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes every path GetDataFileList returns; File.Delete does not throw for a missing
            // file, so an unsaved data file is simply passed over.
            foreach (string fileName in GetDataFileList())
                System.IO.File.Delete(fileName);

            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies the saved file from the to-send folder into path, overwriting any copy there,
            // and describes it with a single row.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName),
                Path.Combine(path, SBFileName), true);

            SBKZRow sbkzrow = new SBKZRow();
            sbkzrow.FILENAME = SBFileName;
            sbkzrow.SBBDM = NsrEnvironment.SBXMDM;
            sbkzrow.SBBMC = NsrEnvironment.SBXMMC;

            return new SBKZRow[] { sbkzrow };
        }

        private void Save()
        {
            // A new object is built on every save rather than editing ZenmetorData, so nothing
            // from the loaded file survives except what the controls write back.
            Bravotix.Qyd.Data.Zenmetor07.FB731.FB731 zenmetor = new Bravotix.Qyd.Data.Zenmetor07.FB731.FB731();
            zenmetor.Body = new Body();
            zenmetor.Head = new Bravotix.Qyd.Data.Zenmetor07.ZenmetorHead();

            zenmetor.Head.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetor.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetor.Head.SBBDM = NsrEnvironment.SBXMDM;
            zenmetor.Head.SBBLX = "0";
            zenmetor.Head.SBBMC = NsrEnvironment.SBXMMC;
            zenmetor.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetor.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetor.Head.SE = "0";
            // The period always covers the whole month of ssqs, whatever day it holds. In a 30-day
            // month SSQS ends in 01 and SSQZ in 30, and a leap-year February gives 29. ssqz is not
            // used here.
            zenmetor.Head.SSQS = ssqs.ToString("yyyyMM") + "01";
            zenmetor.Head.SSQZ = ssqs.ToString("yyyyMM") + DateTime.DaysInMonth(ssqs.Year, ssqs.Month);
            zenmetor.Head.ZSXMDM = "";
            zenmetor.Head.ZSXMMC = "";

            // Each control writes its own part into the shared object; both must run before
            // signing, since the signatures follow serializations of this object.
            userControlZCFZB.Save(zenmetor);
            userControlSYFPB.Save(zenmetor);

            if (NsrEnvironment.SaveCASign)
            {
                // A null password ends the save without writing the file or showing the success
                // message.
                string password = GetCAPassword();
                if (password == null) return;

                zenmetor.CASign = new CASign();
                zenmetor.CASign.BDList = new CASignItem[2];
                            
                // A fresh MemoryStream is assigned before each serialization so that each
                // signature covers only the current state of zenmetor.
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(zenmetor, this.ZenmetorStream);
                zenmetor.CASign.BDList[0] = userControlZCFZB.GetCASignItem(password);

                // The second serialization already contains the item stored in BDList[0], so the
                // order of the two signatures matters.
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(zenmetor, this.ZenmetorStream);
                zenmetor.CASign.BDList[1] = userControlSYFPB.GetCASignItem(password);
            }
            // The file is always written to the to-send folder, replacing any earlier version. The
            // new object then becomes ZenmetorData for GetSbxmAbstract.
            StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName));
            ZenmetorData = zenmetor;

            // Listeners are notified before the message box appears.
            this.TriggerSaveEvent();

            MessageBox.Show(this, "保存成功！", System.Windows.Forms.Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void menuItemPageSetup_Click(object sender, System.EventArgs e)
        {
            string styleDirectory = NsrEnvironment.AccountDirectory;
            // Built with the same key and directory that Print and PrintPreview pass to
            // FormZenmetorPageSetup.
            FormZenmetorPageSetup fpg = new FormZenmetorPageSetup(currentControl.PageSetupKey, styleDirectory);
            fpg.ShowDialog();
        }

        private void menuItemConver2HTML_Click(object sender, EventArgs e)
        {
            // Exports the control in the selected tab under its own title.
            FormHtmlPrint.Export2Html(this, this.currentControl, currentControl.Title);
        }




        /// <summary>
        /// 申报表改变
        /// </summary>
        private void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            // Any edit in either control clears the CA display on all tabs. The checks skip pages
            // that lack the tab page, panel and control nesting.
            foreach (Crownwood.Magic.Controls.TabPage page in tabControl1.TabPages)
                if (page.Controls.Count > 0 && page.Controls[0].Controls.Count > 0 &&
                    page.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase zenmetor =
                        page.Controls[0].Controls[0] as UserControlSBXMBase;
                    zenmetor.HideCA();
                    zenmetor.DisableCALabel();
                }
        }

        private void menuItemPreView_Click(object sender, System.EventArgs e)
        {
            PrintPreview();
        }

        /// <summary>
        /// 时间发生改变
        /// </summary>
        private void userControlZCFZB_SSQChanged(object sender, EventArgs e)
        {
            // Keeps the two tabs on the same period: whichever control raised the event pushes its
            // start date to the other. Only ssqs is synced; Save and the summary take the month from it.
            if (sender is UserControlZCFZB)
            {
                ssqs = userControlZCFZB.SSQS;
                userControlSYFPB.SetDateTimePickerSsq(ssqs);
            }
            else
            {
                ssqs = userControlSYFPB.SSQS;
                userControlZCFZB.SetDateTimePickerSsq(ssqs);
            }

        }
        /// <summary>
        /// Start of the reporting period, set by LoadZenmetorData and updated whenever either
        /// control's period changes. Save derives both head dates from its month.
        /// </summary>
        private DateTime ssqs;
        /// <summary>
        /// End of the period, set only by LoadZenmetorData and passed to the controls there; picker
        /// changes leave it unchanged.
        /// </summary>
        private DateTime ssqz;
    }
}
