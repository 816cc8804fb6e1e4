/*
 * Runs the editing window for one return, which holds two SBXM user controls on tabs: the main
 * return control and the shared details grid. It routes toolbar, menu and key actions to whichever
 * control applies. LoadZenmetorData reads the saved XML for the current folder and pushes the
 * shared environment, taxpayer data, return data and period into each tab control, then loads each
 * control. Save runs both controls' checks and serialises both into one BusinessTaxReturnData,
 * adding per-tab CA sign items when enabled. When the MZ flag has changed, it also recalculates
 * the related SB039 and SB018 returns through a static ReCalculateZenmetor found by reflection.
 * The ReCalculateZenmetor in this class is the same hook for this return's own XML.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;

using Microsoft.Win32;
using Bravotix.Qyd;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor.Yys;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.Yys
{
	/// <summary>
	/// FormYys 的摘要说明。
	/// </summary>
	public class FormYys : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarCheck;
		private System.Windows.Forms.ToolBarButton toolBarRefresh;
		private System.Windows.Forms.ToolBarButton toolBarSearch;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarAttachment;
		private System.Windows.Forms.ToolBarButton toolBarAdd;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.ToolBarButton toolBarModify;
		private System.Windows.Forms.ToolBarButton toolBarAutofill;
		private System.Windows.Forms.ToolBarButton toolBarImport;
		private System.Windows.Forms.ToolBarButton toolBarSeparator3;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarSum;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Main return control. It is always the first tab, so Print, PrintPreview and DaoRu treat
        /// tab index 0 as this control.
        /// </summary>
        UserControlYys controlYys = new UserControlYys();
        /// <summary>
        /// Set from Helper.DJ_SZPM in LoadZenmetorData and handed to every tab control as
        /// DJ_SZPM07.
        /// </summary>
        Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm = null;  
        /// <summary>
        /// MZ value as of the last load or successful save. Save compares it with controlYys.MZ to
        /// decide whether related returns must be recalculated.
        /// </summary>
        bool oldMZ = false;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarButtonDR;
        /// <summary>
        /// Taken from UserControlJCMXGridSB004.Instance, so every FormYys in the process works on
        /// the same grid object. It is always the second tab.
        /// </summary>
        private UserControlJCMXGridSB004 userControlJCMX;
        private Crownwood.Magic.Controls.TabControl tabControl1;
        /// <summary>
        /// Pop-up opened by showSzdzInfo. Any open one is closed before a new one is made, and
        /// closing this form also closes it.
        /// </summary>
        private Bravotix.Qyd.AppForms.FormSzdz frmSzdz=null;

		public FormYys()
		{
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // The tab control is built here, after InitializeComponent, because panel1 must
            // already exist to hold it. Tab order matters: the main control goes first and the
            // grid second, since handlers below address tabs by index.
            this.tabControl1 = new Crownwood.Magic.Controls.TabControl();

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
            this.panel1.Controls.Add(this.tabControl1);
            AddTabPage(controlYys);

            userControlJCMX = UserControlJCMXGridSB004.Instance;
            AddTabPage(userControlJCMX);
            // Keeps the delete button's enabled state in step with the selected tab.
            this.tabControl1.SelectionChanged += new System.EventHandler(this.tabControl1_SelectionChanged);
            
            controlYys.ParentSbxmBase = this;
            userControlJCMX.UpdateToolBar += new EventHandler(userControlJCMX_UpdateToolBar);

            // AddTabPage nests each user control as TabPage > Panel > control, so
            // Controls[0].Controls[0] reaches it. The checks skip pages of any other shape, and
            // the same walk recurs in several methods below.
            foreach (Crownwood.Magic.Controls.TabPage o in this.tabControl1.TabPages)
            {
                if (o.Controls.Count > 0 && o.Controls[0].Controls.Count > 0 && o.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
                {
                    Bravotix.Qyd.Data.UserControlSBXMBase urc = o.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
                    // A data change on either tab lands in userControl_ZenmetorChanged.
                    urc.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
                }
            }
		}

        /// <summary>
        /// Reacts to a data change on any tab. It first recalculates the main return if needed,
        /// then hides the CA display and disables the CA label on every tab, whichever tab raised
        /// the event.
        /// </summary>
        void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            // Only changes from the grid make the main return recalculate; changes raised by
            // controlYys itself do not.
            if (sender is UserControlJCMXGridSB004)
                controlYys.Calculate();
            foreach (Crownwood.Magic.Controls.TabPage o in this.tabControl1.TabPages)
            {
                if (o.Controls.Count > 0 && o.Controls[0].Controls.Count > 0 && o.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
                {
                    Bravotix.Qyd.Data.UserControlSBXMBase urc = o.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
                    urc.HideCA();
                    urc.DisableCALabel();
                }
            }
        }

        /// <summary>
        /// Wraps a user control in a scrolling Fixed3D panel inside a new tab page titled with the
        /// control's Title. The page and panel names are made distinct by the control's type name.
        /// The page's SizeChanged and the control's Load both lead to the same centring routine.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string className = userControl.GetType().Name;
            Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
            tabPage.AutoScroll = true;
            tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            tabPage.Name = "tabPage" + className;
            tabPage.Size = new System.Drawing.Size(698, 418);
            tabPage.Title = userControl.Title;
            tabPage.CausesValidation = true;
            tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);
            
            System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "panel" + className;
            // Load fires when the control is first shown, by which time its panel and page parents
            // exist, so centring can use real sizes.
            userControl.Load += new EventHandler(userControl_Load);
            
            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            tabControl1.TabPages.Add(tabPage);
        }

        private void userControl_Load(object sender, EventArgs e)
        {
            // sender.Parent is the wrapping panel and Parent.Parent the tab page, which is the
            // sender tabPage_SizeChanged expects.
            tabPage_SizeChanged((sender as Control).Parent.Parent, e);
        }

        /// <summary>
        /// Centres the user control in the tab page on each axis where it fits, otherwise pins it
        /// at 8 from the left or 4 from the top. Example: a 698-wide page and a 500-wide control
        /// give Left = (698-500)/2 = 99, while a 900-wide control gets Left = 8.
        /// </summary>
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Control tabpage = sender as Control;
            // Controls[0] is the wrapping panel; its first child is the user control.
            Control subpanel = tabpage.Controls[0].Controls[0];

            if (subpanel.Width < tabpage.Width)
                subpanel.Left = (tabpage.Width - subpanel.Width) / 2;
            else
                subpanel.Left = 8;
            if (subpanel.Height < tabpage.Height)
                subpanel.Top = (tabpage.Height - subpanel.Height) / 2;
            else
                subpanel.Top = 4;
            tabpage.Refresh();
        }


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormYys));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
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
            this.toolBarImport = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
            this.toolBarSum = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDR = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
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
            this.toolBarImport,
            this.toolBarSeparator3,
            this.toolBarCalc,
            this.toolBarSum,
            this.toolBarSeparator4,
            this.toolBarButtonDR,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(522, 41);
            this.toolBar.TabIndex = 7;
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
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "打印预览";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "页面设置";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "转成HTML";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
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
            this.toolBarCheck.Enabled = false;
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
            this.toolBarAttachment.Enabled = false;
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
            // toolBarImport
            // 
            this.toolBarImport.ImageIndex = 10;
            this.toolBarImport.Text = "导入";
            this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
            this.toolBarImport.Visible = false;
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
            // toolBarButtonDR
            // 
            this.toolBarButtonDR.ImageIndex = 15;
            this.toolBarButtonDR.Text = "导入";
            this.toolBarButtonDR.ToolTipText = "导入";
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
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 565);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(522, 22);
            this.statusBar1.TabIndex = 1;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Width = 506;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 524);
            this.panel1.TabIndex = 8;
            // 
            // FormYys
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(522, 587);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormYys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "营业税纳税申报表                       按F12显示带征信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormYys_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormYys_Closing);
            this.Load += new System.EventHandler(this.FormYys_Load);
            this.Closed += new System.EventHandler(this.FormYys_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        public string SBFileName
        {
            get
            {
                // LoadZenmetorData uses this name to find the saved return. The item code appears
                // twice, and the month is written as yyyyMM. Save writes to controlYys.SBFileName
                // instead.
                return "SB"
                    + this.Version + "_"
                    + NsrBasicInfor.Nsrsbh + "_"
                    + NsrEnvironment.SBXMDM + "_"
                    + NsrEnvironment.SBXMDM + "_"
                    + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        /// <summary>
        /// Accepts a tax item row when its ZSPMDM starts with 4, 5, 8 or 9, or equals 3101. For
        /// example, "4010" passes and "3102" fails. ZSPMDM needs at least one character, because
        /// its first character is read.
        /// </summary>
        public override bool ValidateSZPM(DJ_SZPMRow szpmRow)
        {
            if (szpmRow.ZSPMDM[0] == '4' || szpmRow.ZSPMDM[0] == '5' || szpmRow.ZSPMDM[0] == '8' || szpmRow.ZSPMDM[0] == '9' || szpmRow.ZSPMDM == "3101")
                return true;
            else
                return false;
        }
        
        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            szpm = this.Helper.DJ_SZPM;
            // The helper supplies the default period. For the sent folder it is replaced below by
            // the dates stored in the saved file's head.
            SSQS = this.Helper.SSQS;
            SSQZ = this.Helper.SSQZ;
            // The file name depends only on the version, the taxpayer, the item code and the
            // month, so each return has one file per folder. When the file is missing, ZenmetorData
            // becomes null.
            string fileName = NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.SentBox ? Path.Combine(NsrEnvironment.SentDirectory, SBFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName);
            if (File.Exists(fileName))
                ZenmetorData = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData));
            else
                ZenmetorData = null;
            Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData yys = this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData;
            // A sent return shows the SSQS and SSQZ it was saved with, parsed from yyyyMMdd text.
            if (NsrEnvironment.CurFolder==FolderType.SentBox)
            {
                SSQS = DateTime.ParseExact(yys.Head.SSQS, "yyyyMMdd", null);
                SSQZ = DateTime.ParseExact(yys.Head.SSQZ, "yyyyMMdd", null);
            }

            // Every tab control is handed the same environment, taxpayer info, ZenmetorData, SZPM
            // table and period.
            foreach (Crownwood.Magic.Controls.TabPage o in this.tabControl1.TabPages)
            {
                if (o.Controls.Count > 0 && o.Controls[0].Controls.Count > 0 && o.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
                {
                    Bravotix.Qyd.Data.UserControlSBXMBase urc = o.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;

                    urc.NsrEnvironment = this.NsrEnvironment;
                    urc.NsrBasicInfor = this.NsrBasicInfor;
                    urc.ZenmetorData = this.ZenmetorData;
                    urc.DJ_SZPM07 = szpm;
                    urc.SSQS = SSQS;
                    urc.SSQZ = SSQZ;
                }
            }

            controlYys.SentSbxmNo = this.SentSbxmNo;
            controlYys.Version = this.Version;
            // A form background image, if set, replaces panel1's. The main control then takes
            // whatever image panel1 ends up with.
            if (this.BackGroundImage != null)
                this.panel1.BackgroundImage = this.BackGroundImage;
            controlYys.imgGroundColor = this.panel1.BackgroundImage;
            controlYys.colorGround = this.BackGroundColor;
            // A transparent form colour is replaced by white for the main control.
            if (this.BackGroundColor == Color.Transparent)
                controlYys.colorGround = Color.White;
            // InitData has to run before LoadZenmetorData, and LoadComplete last. The details sheet
            // loads after the main form, and LoadYYS runs after both.
            controlYys.InitData();
            controlYys.LoadZenmetorData();
            controlYys.LoadComplete();

            userControlJCMX.LoadZenmetorData();
            this.LoadYYS();
        }

        public decimal XSESum
        {
            get
            {
                return yysXSESum;
            }
        }

        public override string[] GenerateSbFiles(string path)
        {
            // Delegates to the main control, which returns the generated file paths or null.
            return this.controlYys.GenerateSbFiles(path);
        }

        /// <summary>
        /// Turns each generated file into an SBKZRow keyed by the bare file name. Names starting
        /// with YSFPCGL become FJ/PB006 and YSFPYYEKC become FJ/PB011; all others take the main
        /// form's FormCode and FormName. A null list gives null, and an empty list gives an empty
        /// array.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            string[] sbFiles = GenerateSbFiles(path);
            if (sbFiles == null)
                return null;
            SBKZRow[] rows = new SBKZRow[sbFiles.Length];
            for (int i = 0; i < sbFiles.Length; i++)
            {
                rows[i] = new SBKZRow();
                rows[i].FILENAME = new FileInfo(sbFiles[i]).Name;
                if (rows[i].FILENAME.StartsWith("YSFPCGL"))
                {
                    rows[i].SBBDM = "FJ";
                    rows[i].SBBMC = "PB006";
                }
                else if (rows[i].FILENAME.StartsWith("YSFPYYEKC"))
                {
                    rows[i].SBBDM = "FJ";
                    rows[i].SBBMC = "PB011";
                }
                else
                {
                    rows[i].SBBDM = UserControlYys.FormCode;
                    rows[i].SBBMC = UserControlYys.FormName;
                }
            }
            return rows;
        }

        /// <summary>
        /// Collects this return's data files in the current folder. These are names containing the
        /// item code followed later by the tax month, plus the YSFPCGL and YSFPYYEKC files of the
        /// previous month. The outbox reads the to-send directory; any other folder reads the sent
        /// directory.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string sDir;
            if (this.NsrEnvironment.CurFolder==FolderType.OutBox)
                sDir = this.NsrEnvironment.ToSendDirectory;
            else
                sDir = this.NsrEnvironment.SentDirectory;
            string[] files = Directory.GetFiles(sDir, "*" + NsrEnvironment.SBXMDM + "*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            // AddMonths(-1) also rolls the year back, so a January return looks for the December
            // files of the year before.
            string[] fpFiles = Directory.GetFiles(sDir, "*YSFPCGL" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + "*");
            string[] fpFiles2 = Directory.GetFiles(sDir, "*YSFPYYEKC" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + "*");
            // The three lists are joined in that order with no duplicate removal.
            string[] mergeFiles = new string[files.Length + fpFiles.Length + fpFiles2.Length];
            Array.Copy(files, 0, mergeFiles, 0, files.Length);
            Array.Copy(fpFiles, 0, mergeFiles, files.Length, fpFiles.Length);
            Array.Copy(fpFiles2, 0, mergeFiles, files.Length + fpFiles.Length, fpFiles2.Length);
            return mergeFiles;
        }

        /// <summary>
        /// Deletes every file GetDataFileList finds, including the previous-month YSFPCGL and
        /// YSFPYYEKC files. It returns true whenever no exception escapes.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            string[] files = GetDataFileList();
            foreach (string file in files)
                File.Delete(file);
            return true;
        }

        /// <summary>
        /// Builds the summary from the main control, then fills DZSE using a temporary FormSzdz
        /// loaded with the item code, month and HedsjDirectory data. The first DZInfo's TotalSale
        /// is overwritten with yysXSESumAll before the list is handed over, so Dzse reflects that
        /// total. The form is disposed without being shown.
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract abstr = controlYys.SbxmAbstract;
            FormSzdz dz = new FormSzdz();
            dz.Zsxmdm = UserControlYys.TaxItemCode;
            dz.SBNY = NsrEnvironment.SBNY;
            dz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
            System.Collections.ArrayList dzinfos = controlYys.DZInfos;
            if (dzinfos.Count > 0)
                (dzinfos[0] as DZInfo).TotalSale = this.yysXSESumAll;
            dz.DZInfos = dzinfos;
            abstr.DZSE = dz.Dzse.ToString();
            abstr.YYE = "" + controlYys.Yye;
            dz.Dispose();
            return abstr;
        }

        #region 操作过程
        public void addAttachment()
        {
            controlYys.addAttachment();
        }

        /// <summary>
        /// Gate for Save. The grid must hold at least one record, and then both controls' checks
        /// must pass. Because &amp;&amp; stops early, the grid's Check is skipped when the main
        /// control's Check fails.
        /// </summary>
        private bool Check()
        {
            if (!userControlJCMX.ExistRecords())
            {
                MessageBox.Show(this, "请填写《营业税营业额减除项目明细表》！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return controlYys.Check() && userControlJCMX.Check();
        }
        
        /// <summary>
        /// Static hook reached by reflection with a form instance, a return XML and the MZ flag. It
        /// rewrites the XML in place without saving it. Each row gets new YJDYS, WJDYS and XWQYJMBZ
        /// values, the DataXj subtotals and Head/SE are recomputed, and the SB004 CA sign string is
        /// regenerated.
        /// </summary>
        public static void ReCalculateZenmetor(SbxmBase zenmetorInstance, System.Xml.XmlDocument xmlDocument, bool mz)
        {
            Bravotix.Qyd.Data.Hd07.WS_YHJHPJ yhjhpj = null;
            // The last name after sorting is taken as the WS_YHJHPJ file to use. With no file,
            // yhjhpj stays null and is passed to GetYhjhpjRow as null.
            string[] yhjFiles = System.IO.Directory.GetFiles(zenmetorInstance.NsrEnvironment.HedsjDirectory, "*WS_YHJHPJ*.xml");
            if (yhjFiles.Length > 0)
            {
                Array.Sort(yhjFiles);
                yhjhpj = Bravotix.Qyd.Util.StaticLib.DeSerialize(yhjFiles[yhjFiles.Length-1], typeof(Bravotix.Qyd.Data.Hd07.WS_YHJHPJ)) as Bravotix.Qyd.Data.Hd07.WS_YHJHPJ;
            }
            decimal yjdys = 0;
            decimal wjdys = 0;
            decimal se = 0;
            // The period from the XML head, in yyyyMMdd form, selects the matching WS_YHJHPJ row
            // for each item.
            DateTime ssqs = DateTime.ParseExact(xmlDocument.DocumentElement.SelectSingleNode("/Yys/Head/SSQS").InnerText, "yyyyMMdd", null);
            DateTime ssqz = DateTime.ParseExact(xmlDocument.DocumentElement.SelectSingleNode("/Yys/Head/SSQZ").InnerText, "yyyyMMdd", null);

            foreach (XmlNode node in xmlDocument.DocumentElement.SelectNodes("/Yys/Body/DataRows/Row"))
            {
                string zspmdm = node["ZSPMDM"].InnerText;
                // Rows with an empty item code add nothing and are left unchanged.
                if (zspmdm.Length == 0)
                    continue;
                
                decimal sl = decimal.Parse(node["SL"].InnerText);
                // Example: NSYYE 10000 and SL 0.05 give YJDYS 500, and with YIJDYS 100 the WJDYS
                // is 400. With mz true, YJDYS is 0, so the same row's WJDYS becomes -100.
                decimal yjdys_row = mz ? 0 : decimal.Parse(node["NSYYE"].InnerText) * sl;
                yjdys += yjdys_row;
                node["YJDYS"].InnerText = yjdys_row.ToString();
                decimal yijdys_row = decimal.Parse(node["YIJDYS"].InnerText);
                decimal wjdys_row = yjdys_row - yijdys_row;
                wjdys += wjdys_row;
                node["WJDYS"].InnerText = wjdys_row.ToString();

                // Older files may lack XWQYJMBZ, so the element is created before it is set to "1"
                // or "0".
                if (node["XWQYJMBZ"] == null)
                    node.AppendChild(xmlDocument.CreateElement("XWQYJMBZ"));
                node["XWQYJMBZ"].InnerText = mz ? "1" : "0";


                Bravotix.Qyd.Data.Hd07.WS_YHJHPJRow yhjhpj_row = UserControlYys.GetYhjhpjRow(yhjhpj, zspmdm, ssqs, ssqz);
                // With no matching WS_YHJHPJ row, the row's WJDYS is added to SE as is. Otherwise
                // the amount from GetOneRowSeAfterJM is added.
                if (yhjhpj_row == null)
                    se += wjdys_row;
                else
                    se += UserControlYys.GetOneRowSeAfterJM(yhjhpj_row, decimal.Parse(node["NSYYE"].InnerText), sl, yijdys_row, wjdys_row);
            }
            
            // Only the YJDYS and WJDYS subtotals are rewritten; other DataXj fields keep their
            // values.
            XmlNode xmlYSE = xmlDocument.DocumentElement.SelectSingleNode("/Yys/Body/DataXj");
            xmlYSE["YJDYS"].InnerText = yjdys.ToString();
            xmlYSE["WJDYS"].InnerText = wjdys.ToString();
            xmlDocument.DocumentElement.SelectSingleNode("/Yys/Head/SE").InnerText = se.ToString();

            // The SB004 sign item must already be in the XML. Its SignStr is replaced, not added.
            XmlNode node_CA = xmlDocument.DocumentElement.SelectSingleNode("/Yys/CASign/BDList/Item[BDID='SB004']");
            // The SB004 stylesheet renders the document as text in the system default encoding.
            // HTML entities are decoded before signing, so the signed string is the rendered text,
            // not the raw XML.
            System.Xml.Xsl.XslTransform transform = new System.Xml.Xsl.XslTransform();
            System.Xml.XmlReader reader = new XmlTextReader(SbxmBase.GetXsl("SB004", "SB004"));
            transform.Load(reader, new XmlUrlResolver(), null);
            MemoryStream ms = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(ms,System.Text.Encoding.Default);
            writer.Formatting = Formatting.Indented;
            transform.Transform(xmlDocument.DocumentElement, null, writer, null);
            writer.Close();
            string s = System.Web.HttpUtility.HtmlDecode(System.Text.Encoding.Default.GetString(ms.ToArray()));
            node_CA["SignStr"].InnerText = zenmetorInstance.GetCASignString(s);
            // The signed text is also written to the log.
            StaticLib.WriteLog(s);
        }

        /// <summary>
        /// Returns false, writing nothing, when the checks fail, the user declines the
        /// recalculation, or the CA password prompt yields null.
        /// </summary>
        private bool Save()
        {
            if (!Check())
                return false;
            // When MZ differs from its last saved value and related returns are waiting in the
            // to-send table, the user must agree before their tax is recalculated. No is the
            // default button.
            if (oldMZ != controlYys.MZ && toSendYYSZenmetorTable.Count > 0)
            {
                string s = "根据国家税务总局关于暂免征收部分小微企业增值税和营业税政策，您本次修改将导致同期申报的\r\n";
                foreach (string zenmetor in new string[] { "SB039", "SB018" })
                    if (toSendYYSZenmetorTable.Contains(zenmetor))
                        s += ZenmetorSetRow.GetSBXMMC(zenmetor) + "\r\n";
                s += "税额发生变化，点【是】软件将为您自动调整税额，点【否】放弃保存，返回修改。";
                if (MessageBox.Show(this, s, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return false;
            }
            
            // Both controls write into one fresh data object, so the saved file holds the main
            // return and the grid together.
            Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData yys = new Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData();
            controlYys.Save(yys);
            userControlJCMX.Save(yys);
            if (this.NsrEnvironment.SaveCASign)
            {
                string password = GetCAPassword();
                if (password == null)
                    return false;

                yys.CASign = new CASign();
                // One sign slot per tab, indexed like TabPages. A tab without an SBXM control
                // leaves its slot null.
                yys.CASign.BDList = new CASignItem[this.tabControl1.TabPages.Count];

                for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                {
                    if (this.tabControl1.TabPages[i].Controls.Count > 0 && this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0 && this.tabControl1.TabPages[i].Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
                    {

                        // ZenmetorStream is refilled before each tab signs. By the second tab, the
                        // serialised data already contains the first tab's sign item.
                        ZenmetorStream = new MemoryStream();
                        Bravotix.Qyd.Util.StaticLib.Serial(yys, ZenmetorStream);

                        yys.CASign.BDList[i] = (this.tabControl1.TabPages[i].Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).GetCASignItem(password);

                    }
                }
            }

            string appendMsg = string.Empty; ;
            if (oldMZ != controlYys.MZ && toSendYYSZenmetorTable.Count > 0)
            {
                // Only SB039 and SB018 are handled, and only those present in the to-send table.
                // Each is recalculated, saved to the to-send directory, and its new tax appended
                // to the message. SB018 reads SE from /Jryys/Head/SE, and SB039 from /Yys/Head/SE.
                foreach (string zenmetor in new string[] { "SB039", "SB018" })
                    if (toSendYYSZenmetorTable.Contains(zenmetor))
                    {
                        System.Xml.XmlDocument xmlSb = toSendYYSZenmetorTable[zenmetor] as System.Xml.XmlDocument;
                        ZenmetorSetRow set = ZenmetorSetRow.GetZenmetorSetRow("1", zenmetor);
                        // The class that handles each related return is loaded from the assembly
                        // named in the settings table. Its static ReCalculateZenmetor gets this form,
                        // the XML and the new exemption flag.
                        System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, set.ASSEMBLYFILE));
                        Type type = assembly.GetType(set.CLASSNAME);
                        type.InvokeMember("ReCalculateZenmetor", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null, null, new object[] { this, xmlSb, this.controlYys.MZ });
                        xmlSb.Save(Path.Combine(NsrEnvironment.ToSendDirectory, GetZenmetorFileName(zenmetor, NsrEnvironment.SBNY.ToString("yyyyMM"))));
                        appendMsg += ("\r\n" + zenmetor + set.SBXMMC + "税额调整为：" + decimal.Parse(xmlSb.DocumentElement.SelectSingleNode(zenmetor=="SB018"?"/Jryys/Head/SE":"/Yys/Head/SE").InnerText).ToString("#,##0.#0") + "元");
                    }
                if (appendMsg.Length > 0)
                    appendMsg = "\r\n" + appendMsg;
            }

            // The return itself is written after any related returns, always to the to-send
            // directory.
            StaticLib.Serial(yys, Path.Combine(NsrEnvironment.ToSendDirectory, controlYys.SBFileName));
            this.TriggerSaveEvent();
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + controlYys.SE.ToString("#,##0.#0") + "元" + appendMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Recording the saved MZ stops the next save from prompting again for the same change.
            this.oldMZ = this.controlYys.MZ;
            return true;
        }
        #endregion 操作过程

        #region 事件定义
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatches by button position in toolBar.Buttons, so the order of the AddRange in
            // InitializeComponent decides which case runs. Positions 3, 7, 14 and 17 are
            // separators. Cases 5, 6, 9 and 10 and unlisted positions do nothing here.
            switch (toolBar.Buttons.IndexOf(e.Button))
            {
                case 0:		// 保存
                    Save();
                    break;
                case 1:		// 打印
                    // Prints whichever of the two tabs is selected.
                    if (tabControl1.SelectedTab.Equals(tabControl1.TabPages[0]))
                        controlYys.Print();
                    else if (tabControl1.SelectedTab.Equals(tabControl1.TabPages[1]))
                        userControlJCMX.Print();
                    break;
                case 2:		// 预览
                    PrintPreview();
                    break;
                case 5:		// 审核
                    break;
                case 6:		// 查找

                    break;
                case 8:		// 附件
                    addAttachment();
                    break;
                case 9:		// 新增

                    break;
                case 10:		// 删除

                    break;
                case 15:    //带征详情
                    showSzdzInfo();
                    break;
                case 20:	// 关闭
                    Close();
                    break;
                case 19:	// 帮助
                    HelpBZ();
                    break;
                case 18:	// 导入
                    DaoRu();
                    break;
            }
            //只有当是明细信息页时，“删除”按钮才起作用
            if (e.Button.Equals(toolBarDelete))
                userControlJCMX.Delete();

        }

        /// <summary>
        /// Imports into the selected tab. On the first tab an XML return is deserialised and passed
        /// to the main control with true. On any other tab an .xls file goes to the grid's
        /// ImportExcel. Cancelling the dialog changes nothing.
        /// </summary>
        public void DaoRu()
        {
            if (tabControl1.SelectedTab.Equals(tabControl1.TabPages[0]))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "申报表文件(*.xml)|*.xml";
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData yys = Bravotix.Qyd.Util.StaticLib.DeSerialize(openFileDialog.FileName, typeof(Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData)) as Bravotix.Qyd.Data.Zenmetor.Yys.BusinessTaxReturnData;
                    controlYys.LoadZenmetorFile(yys, true);
                }
            }
            else
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "营业税营业额减除项目明细表导入文件(*.xls)|*.xls";
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    userControlJCMX.ImportExcel(openFileDialog.FileName); ;
            }
        }

        /// <summary>
        /// Sets editability and the caption from the folder. In the outbox the main control is
        /// editable and every visible button is enabled except check and attachment. Elsewhere the
        /// main control is disabled. Hidden buttons keep their designer state. The caption reads
        /// folder, then year and month, then title.
        /// </summary>
        private void FormYys_Load(object sender, System.EventArgs e)
        {
            panel1.Top = 10;
            if (controlYys.Left < 0)
                controlYys.Left = 10;
            if (controlYys.Top < 0)
                controlYys.Top = 10;

            string sFolder = "";
            if (this.NsrEnvironment.CurFolder == FolderType.OutBox)
                sFolder = "发件箱";
            else
                sFolder = "已发件";
            if (this.NsrEnvironment.CurFolder == FolderType.OutBox)
            {
                controlYys.SetDisabledMode(false);
                foreach (ToolBarButton o in toolBar.Buttons)
                {
                    if (o.Visible) o.Enabled = true;
                }
                this.toolBarCheck.Enabled = false;
                this.toolBarAttachment.Enabled = false;
            }
            else
                controlYys.SetDisabledMode(true);
            this.Text = sFolder + "\\"
                + this.NsrEnvironment.SBNY.ToString("yyyy年MM月")
                + "\\营业税纳税申报表                  按F12显示带征信息";
            this.panel1.BackColor = SbxmBase.ZenmetorBackColor;
            controlYys.StatusBarPrompt = this.statusBar1;
        }

        /// <summary>
        /// Gives each tab control the form's background and its enabled state, lets it build its
        /// display, and then selects the first tab. Import, save and the Calc button work only in
        /// the outbox.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            this.ZenmetorControlLoaded = true;
            foreach (Crownwood.Magic.Controls.TabPage o in this.tabControl1.TabPages)
            {
                if (o.Controls.Count > 0 && o.Controls[0].Controls.Count > 0 && o.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
                {
                    o.Controls[0].BackgroundImage = this.BackGroundImage;
                    o.Controls[0].Controls[0].Enabled = this.NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.OutBox;
                    Bravotix.Qyd.Data.UserControlSBXMBase urc = o.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
                    urc.BackColor = this.BackGroundColor;
                    urc.BackgroundImage = this.BackGroundImage;
                    urc.LoadZenmetorControl();
                }
            }
            tabControl1.SelectedTab = tabControl1.TabPages[0];
            toolBarButtonDR.Enabled = toolBarSave.Enabled = toolBarCalc.Enabled = this.NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.OutBox;
            controlYys.LoadZenmetorControl();
            // A new outbox return with no saved data takes mzYYS as its baseline. Otherwise the
            // baseline is what the main control loaded, so Save's MZ comparison starts from the
            // stored state.
            oldMZ = this.NsrEnvironment.CurFolder == FolderType.OutBox && this.ZenmetorData == null ? mzYYS : controlYys.MZ;
        }
         
        /// <summary>
        /// Always builds a fresh FormSzdz, closing any earlier one. The new form is placed against
        /// the right edge of this form at the same top.
        /// </summary>
        private void showSzdzInfo()
        {
            if (frmSzdz != null)
            {
                frmSzdz.Close();
                frmSzdz =null;
            }
            frmSzdz = new FormSzdz();
            controlYys.initSzdz(frmSzdz);
            frmSzdz.Location = new Point(this.Width - frmSzdz.Width, this.Location.Y);
            frmSzdz.Show();
        }
        /// <summary>
        /// F12 and F1 are caught here so they work whichever child has focus. The key still goes on
        /// to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData.Equals(Keys.F12))
                showSzdzInfo();
            if  (keyData.Equals(Keys.F1))
                HelpBZ();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Asks only when the main control is enabled and modified. Yes saves and keeps the form
        /// open if Save returns false; Cancel keeps it open; No closes without saving. The pop-up
        /// is closed only on this path, and only when closing goes ahead.
        /// </summary>
        private void FormYys_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (controlYys.Enabled && controlYys.Modified)
            {
                DialogResult result = MessageBox.Show("申报表已被修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!Save())
                        e.Cancel = true;
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
                if (!e.Cancel && frmSzdz != null)
                {
                    frmSzdz.Close();
                    frmSzdz = null;
                }
            }
        }

        private void FormYys_Closed(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Centres the main control for a 1152-wide layout once the form is at least 850 wide;
        /// otherwise it sits at 0. Example: width 1280 gives (1280-1152)/2 = 64, while width 1000
        /// gives -76, clamped to 0.
        /// </summary>
        private void FormYys_Resize(object sender, System.EventArgs e)
        {
            int left;
            if (this.Width < 850)
                left = 0;
            else
                left = (this.Width - 1152) / 2;
            if (left < 0)
                left = 0;
            controlYys.Location = new Point(left, 10);
        }

        /// <summary>
        /// Previews whichever of the first two tabs is selected; any other tab does nothing.
        /// </summary>
        private void PrintPreview()
        {
            if (tabControl1.SelectedTab.Equals(tabControl1.TabPages[0]))
                controlYys.PrintPreview();
            else if (tabControl1.SelectedTab.Equals(tabControl1.TabPages[1]))
                userControlJCMX.PrintPreview();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // Page setup always goes to the main control, whichever tab is selected.
            controlYys.PrintSetup();
        }

        private void contextMenu_Popup(object sender, System.EventArgs e)
        {
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            ControlToHtml();
        }

        /// <summary>
        /// Exports panel1 as HTML to temp\yys.htm under the startup folder, creating the folder if
        /// it is missing. The scroll position is reset first so the panel is captured from its
        /// top-left.
        /// </summary>
        private void ControlToHtml()
        {
            FormHtmlPrint o = new FormHtmlPrint();
            o.PrintControls = new Control[1];
            this.panel1.AutoScrollPosition = new Point(0, 0);
            o.PrintControls[0] = this.panel1;
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            o.FileName = Application.StartupPath + "\\temp\\yys.htm";
            o.ShowDialog(this);
        }




        /// <summary>
        /// Opens the SB004 topic of HELP.CHM from the startup folder. Nothing happens if the file
        /// is missing.
        /// </summary>
        private void HelpBZ()
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\HELP.CHM"))
                System.Windows.Forms.Help.ShowHelp(this,
                    Application.StartupPath + "\\HELP.CHM",
                    "11其它申报表填写说明\\3SB004.htm");
        }

        #endregion 事件定义

        private void tabControl1_SelectionChanged(object sender, EventArgs e)
        {
            // Delete is enabled only in the outbox, only on the second tab, and only when the grid
            // allows deletion.
            this.toolBarDelete.Enabled = this.NsrEnvironment.CurFolder == FolderType.OutBox && this.tabControl1.TabPages[1].Equals(this.tabControl1.SelectedTab)&&this.userControlJCMX.EnableDelete;
        }
        
        
        private void userControlJCMX_UpdateToolBar(object sender, EventArgs e)
        {
            // Unlike the selection handler, this applies the grid's EnableDelete without checking
            // the folder or the selected tab.
            this.toolBarDelete.Enabled = this.userControlJCMX.EnableDelete;
        }
    }
}
