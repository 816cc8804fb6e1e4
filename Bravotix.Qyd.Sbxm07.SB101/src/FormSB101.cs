/*
 * Shows an editable return as a tab control: page 0 is a fill-in wizard, and each other page is a
 * UserControlSBXMBase nested in a scrolling Panel. LoadZenmetorData must run before
 * LoadZenmetorControl. The first gathers period dates, JH004 totals and DJ_SZDZ rows and hands the
 * deserialized SB101 to every page; the second picks the visible pages, fills them in a fixed
 * order and sets the toolbar for the folder. Edits come back through ZenmetorChanged, which
 * recalculates and clears Checked and Saved. Save checks, rebuilds an SB101 from the visible
 * pages, may CA-sign each one, and writes it; fj and fjList track attachments.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Data.Zenmetor07.SB101;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;
using Crownwood.Magic.Controls;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.CA;
using System.Data;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    using SB101 = Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;
    using TabControl = Crownwood.Magic.Controls.TabControl;
    using TabPage = Crownwood.Magic.Controls.TabPage;

	/// <summary>
	/// 增值税纳税申报表
	/// </summary>
    public class FormSB101 : SbxmBase
    {
        /// <summary>
        /// Buttons are told apart by reference in toolBar_ButtonClick, not by text or index.
        /// LoadZenmetorControl sets Enabled for save, check, attachment, DZ and PM by folder.
        /// tabControl1_SelectionChanged sets it for import, zoom, print and preview, and
        /// RefreshDeleteStatus sets it for delete.
        /// </summary>
        private ToolBar toolBar;
        private ToolBarButton toolBarSave;
        private ToolBarButton toolBarSeparator2;
        private ToolBarButton toolBarButton2;
        private ToolBarButton toolBarClose;
        private ToolBarButton toolBarButtonDelete;
        private ToolBarButton toolBarButtonPM;
        private ToolBarButton toolBarButtonPrint;
        private ToolBarButton toolBarButtonPreview;
        private ToolBarButton toolBarButtonCheck;
        private ToolBarButton toolBarButtonImport;
        private ToolBarButton toolBarButtonAttachment;
        private ToolBarButton toolBarButtonDZ;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton3;
        private StatusBar statusBar;
        private StatusBarPanel statusBarPanelPrompt;
        private StatusBarPanel statusBarPanelNsrsbh;
        private StatusBarPanel statusBarPanelNsrmc;
        private ToolBarButton toolBarButtonZoom;
        /// <summary>
        /// Created with zero height. Check writes the result into it and resizes it to 24 pixels on
        /// a clean result or 64 when there are errors or warnings.
        /// </summary>
        private TextBox textBoxError;
        private Splitter splitter1;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        public bool Add007 = false;
        public bool Add010 = false;
        /// <summary>
        /// Set to true by ShowSZPM after the item dialog is confirmed; nothing in this form sets it
        /// back.
        /// </summary>
        public bool PMModified = false;
        /// <summary>
        /// Check and Save raise Checked and Saved, and userControl_ZenmetorChanged clears them on
        /// every edit made outside loading. The wizard is told after each change through
        /// UpdateCheck and UpdateSaveStatus. Checked means that a check ran, not that it passed.
        /// </summary>
        public bool Checked = false;
        public bool Saved = false;
        /// <summary>
        /// Filled at the end of LoadZenmetorData from GetLoadErrorMessage. An empty string means
        /// the data loaded and LoadZenmetorControl may fill the pages.
        /// </summary>
        string loadErrorMessage = string.Empty;
        /// <summary>
        /// Built in the constructor, not in InitializeComponent. Each TabPage holds one Panel whose
        /// first child is the page control, which is why lookups walk tp.Controls[0].Controls[0].
        /// </summary>
        TabControl tabControl1;
        /// <summary>
        /// 标识FormSB101是否已经实例化，程序中只能有一个FormSB101实例
        /// </summary>
        public static FormSB101 Instance =null;
        /// <summary>
        /// Kept in a field because it is not reached through a static Instance like the other
        /// pages. LoadZenmetorControl gives it the environment, data and attachments. Check, Save,
        /// DeleteFj, AddFj, ShowFJ and ShowSZPM tell it when status changes.
        /// </summary>
        UserControlWizard wizard;
        /// <summary>
        /// 存放附件申报父报表的填写信息
        /// </summary>
        TypeFj fj;
        /// <summary>
        /// Reset at the start of LoadZenmetorData. It is set only for to-send returns when a JH004
        /// file for this taxpayer and period is found, and only then are JH004SE and JH004FS
        /// summed.
        /// </summary>
        internal bool JH004Exist = false;
        /// <summary>
        /// JH004中的稽核销项税额
        /// </summary>
        internal decimal JH004SE = 0;
        /// <summary>
        /// JH004中的稽核发票份数
        /// </summary>
        internal int JH004FS = 0;
        /// <summary>
        /// Deserialized from the alphabetically last DJ_SZDZ file, and only for to-send returns.
        /// GetSbxmAbstract derives DZSE from it and reports "0" when it is null.
        /// </summary>
        DJ_SZDZ szdz;
        /// <summary>
        /// 是否暂停刷新CA数字签名状态
        /// </summary>
        bool suspendRefreshCA = false;
        /// <summary>
        /// Static, so ShowSZPM builds it once from DM1_SB_ZSPM.xml and later forms in the same
        /// process share it. If the file is missing it stays null, and the next ShowSZPM call tries
        /// again.
        /// </summary>
        static DataTable dmTable;
		/// <summary>
		/// 是否需要显示附表三
		/// </summary>
        bool showFB3 = false;
		/// <summary>
		/// 是否需要显示附表四
		/// </summary>
        bool showFB4 = false;
		/// <summary>
		/// 是否需要显示附表四 (新版)
		/// </summary>
        bool showFB4New = false;
		/// <summary>
		/// 是否需要显示附表一五
		/// </summary>
        bool showWHSYJSF = false;
		/// <summary>
		/// 是否需要显示附表一八
		/// </summary>
        bool showFB118 = false;
        /// <summary>
        /// Check clears both lists before filling them. Save refuses to write while ErrorList has
        /// entries and asks for confirmation when only WarnList has entries.
        /// </summary>
        public ArrayList ErrorList = new ArrayList();
        public ArrayList WarnList = new ArrayList();
        /// <summary>
        /// Maps a tab title to the last accepted FormZoom result; Zoom seeds a title it has not
        /// seen with "10-10". Tabs that share a title share one entry.
        /// </summary>
        Hashtable zoomTable = new Hashtable();
        /// <summary>
        /// Holds the attachment codes added in this session or found in the loaded return, such as
        /// "PB004" or "PB012". FjAdded and FjFinished read it, DeleteFj removes a code, and
        /// AddPB012 and AddPB010 add theirs on every call.
        /// </summary>
        ArrayList fjList = new ArrayList();
        /// <summary>
        /// Keeps at most one FormSzdz window; ShowSZDZ closes the previous one before it opens a
        /// new one.
        /// </summary>
        FormSzdz frmSzdz;
        System.ComponentModel.Container components = null;
        /// <summary>
		/// 附表三已经完成
		/// </summary>
        public bool FB104Finished = false;
		/// <summary>
		/// 附表一已经完成
		/// </summary>
        public bool FB101Finished = false;
		/// <summary>
		/// 附表二已经完成
		/// </summary>
        public bool FB103Finished = false;
		/// <summary>
		/// 附表四已经完成
		/// </summary>
        public bool FB106Finished = false;
		/// <summary>
		/// 附表七已经完成
		/// </summary>
        public bool FB107Finished = false;
		/// <summary>
		/// SB101已经完成
		/// </summary>
        public bool SB101Finished = false;
        public FormSB101()
        {
            // Assigned first, so FormSB101.Instance already refers to this form while the pages
            // below are created and wired.
            Instance = this;
            InitializeComponent();
            // panel1 is docked Fill and holds the tab control. Because the tab control is also
            // docked Fill, the Location and Size given to it are replaced by the docked bounds.
            Panel panel1 = new Panel();
            tabControl1 = new TabControl();
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 41);
			tabControl1.CausesValidation = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(706, 446);
            tabControl1.TabIndex = 1;
            tabControl1.PositionTop = true;
            tabControl1.ShowArrows = true;
            tabControl1.ShrinkPagesToFit = false;

            panel1.Dock = DockStyle.Fill;
			panel1.CausesValidation = true;
            panel1.Controls.Add(tabControl1);
            Controls.Add(panel1);

			// WinForms docks controls from the back of the z-order to the front. Bringing the Fill
			// panel to the front makes it take only the space left after the toolbar, status bar,
			// error box and splitter have docked.
			panel1.BringToFront();

			// Each page class's static Instance is set to null before the AddTabPage calls below
			// read it back. The pages added here are therefore whatever each Instance getter
			// returns after this reset.
			UserControlNSSBB.Instance = null;
			UserControlJCXMMX.Instance = null;
			UserControlXSMX.Instance = null;
			UserControlDJSEMX.Instance = null;
			UserControlJXSEMX.Instance = null;
            UserControlGDZCJXSEDK.Instance = null;
            UserControlWHSYJSF.Instance = null;
            UserControlYSFWKCXMQD.Instance = null;
            UserControlZZSNSSBBFLZL.Instance = null;
            UserControlFB118.Instance = null;
            UserControlDeduction.Instance = null;

            // The wizard is added first, so it is tab page 0. LoadZenmetorControl relies on that order
            // when it picks which tab to select first.
            wizard = new UserControlWizard();
            AddTabPage(wizard);
            // Tab order follows these calls, so the main form page UserControlNSSBB is tab 1.
            // LoadZenmetorControl selects tab 1 when the wizard page is hidden.
            AddTabPage(UserControlNSSBB.Instance);
			AddTabPage(UserControlXSMX.Instance);
			AddTabPage(UserControlJXSEMX.Instance);
			AddTabPage(UserControlJCXMMX.Instance);
			AddTabPage(UserControlDJSEMX.Instance);
            AddTabPage(UserControlZZSNSSBBFLZL.Instance);
            AddTabPage(UserControlGDZCJXSEDK.Instance);
            AddTabPage(UserControlWHSYJSF.Instance);
            AddTabPage(UserControlYSFWKCXMQD.Instance);
            AddTabPage(UserControlFB118.Instance);
            AddTabPage(UserControlDeduction.Instance);
            
			// Both events lead to RefreshDeleteStatus. The delete button for the XSMX and JCXMMX
			// pages depends on their CanDelete, which can change when the current row or view
			// moves.
			UserControlXSMX.Instance.CurrentRowChanged += new EventHandler(Instance_CurrentRowChanged);
            UserControlJCXMMX.Instance.CurrentViewChanged += new EventHandler(Instance_CurrentRowChanged);

            // LoadZenmetorControl also calls this handler directly after it chooses the first tab.
            tabControl1.SelectionChanged += new EventHandler(tabControl1_SelectionChanged);
        }

        /// <summary>
        /// Compares the type's Name string, not type identity, and selects the first tab whose page
        /// matches. When no page matches, the selection stays as it is.
        /// </summary>
        public void SelectUserControl(Type type)
        {
            foreach (TabPage tp in tabControl1.TabPages)
                if (tp.Controls.Count > 0 && tp.Controls[0].Controls.Count > 0
                    && tp.Controls[0].Controls[0].GetType().Name == type.Name)
                {
                    tabControl1.SelectedTab = tp;
                    break;
                }
        }

		/// <summary>
		/// 程序执行的入口
		/// </summary>
		[STAThread]
		static void Main() 
		{
             // Nothing here calls LoadZenmetorData or LoadZenmetorControl; the form is shown
             // exactly as the constructor built it.
             Application.Run(new FormSB101());
		}        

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

        /// <summary>
        /// 窗体设计生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB101));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPM = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCheck = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonImport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonAttachment = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDZ = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonZoom = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.statusBarPanelPrompt = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelNsrsbh = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelNsrmc = new System.Windows.Forms.StatusBarPanel();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).BeginInit();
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
            this.toolBarButtonPrint,
            this.toolBarButtonPreview,
            this.toolBarSeparator2,
            this.toolBarButton1,
            this.toolBarButtonPM,
            this.toolBarButtonCheck,
            this.toolBarButtonDelete,
            this.toolBarButton3,
            this.toolBarButtonImport,
            this.toolBarButtonAttachment,
            this.toolBarButtonDZ,
            this.toolBarButton2,
            this.toolBarButtonZoom,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(784, 41);
            this.toolBar.TabIndex = 13;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarSave
            // 
            this.toolBarSave.ImageIndex = 1;
            this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存申报表";
            // 
            // toolBarButtonPrint
            // 
            this.toolBarButtonPrint.ImageIndex = 3;
            this.toolBarButtonPrint.Text = "打印";
            // 
            // toolBarButtonPreview
            // 
            this.toolBarButtonPreview.DropDownMenu = this.contextMenu1;
            this.toolBarButtonPreview.ImageIndex = 4;
            this.toolBarButtonPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButtonPreview.Text = "预览";
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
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
            this.menuItem2.Click += new System.EventHandler(this.menuItemPageSetup_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "转成HTML";
            this.menuItem3.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonPM
            // 
            this.toolBarButtonPM.ImageIndex = 12;
            this.toolBarButtonPM.Text = "品目";
            // 
            // toolBarButtonCheck
            // 
            this.toolBarButtonCheck.ImageIndex = 9;
            this.toolBarButtonCheck.Text = "审核";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonImport
            // 
            this.toolBarButtonImport.ImageIndex = 15;
            this.toolBarButtonImport.Text = "导入";
            // 
            // toolBarButtonAttachment
            // 
            this.toolBarButtonAttachment.ImageIndex = 11;
            this.toolBarButtonAttachment.Text = "附件";
            // 
            // toolBarButtonDZ
            // 
            this.toolBarButtonDZ.ImageIndex = 5;
            this.toolBarButtonDZ.Text = "带征";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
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
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 578);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanelPrompt,
            this.statusBarPanelNsrsbh,
            this.statusBarPanelNsrmc});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(784, 20);
            this.statusBar.TabIndex = 14;
            this.statusBar.Text = "statusBar1";
            // 
            // statusBarPanelPrompt
            // 
            this.statusBarPanelPrompt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanelPrompt.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelPrompt.Icon")));
            this.statusBarPanelPrompt.Text = "(提示)";
            this.statusBarPanelPrompt.Width = 548;
            // 
            // statusBarPanelNsrsbh
            // 
            this.statusBarPanelNsrsbh.ToolTipText = "纳税人识别号";
            this.statusBarPanelNsrsbh.Width = 120;
            // 
            // statusBarPanelNsrmc
            // 
            this.statusBarPanelNsrmc.ToolTipText = "纳税人名称";
            // 
            // textBoxError
            // 
            this.textBoxError.AutoSize = false;
            this.textBoxError.BackColor = System.Drawing.Color.Yellow;
            this.textBoxError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxError.Location = new System.Drawing.Point(0, 578);
            this.textBoxError.Multiline = true;
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            this.textBoxError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxError.Size = new System.Drawing.Size(784, 0);
            this.textBoxError.TabIndex = 15;
            this.textBoxError.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 575);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(784, 3);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // FormSB101
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(784, 598);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSB101";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增值税纳税申报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
		/// 添加选项卡
		/// </summary>
        private TabPage AddTabPage(UserControl userControl)
        {
            // The type name is used only to build the tab and panel names. Two pages of the same
            // class, as AddPB012 adds, therefore get identical names, and other code finds pages
            // by walking TabPages rather than by name.
            string d = userControl.GetType().Name;
			TabPage tp = new TabPage();
			tp.AutoScroll = true;
			tp.Font = new Font("宋体",9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(134)));
            tp.Name = "tabPage" + d;
            tp.Size = new Size(698, 418);
			// Any control that is not a UserControlSBXMBase gets the fixed wizard title.
			if (userControl is UserControlSBXMBase)
				tp.Title = (userControl as UserControlSBXMBase).Title;
			else
				tp.Title = "填写向导";
			// The wizard is docked Fill further down. Other pages keep their own size and are
			// placed by tabPage_SizeChanged whenever the tab is resized.
			if (!(userControl is UserControlWizard))
                tp.SizeChanged += new EventHandler(tabPage_SizeChanged);
			tp.CausesValidation = true;

			// The Panel between the tab page and the page control carries the scrolling and the 3D
			// border. LoadZenmetorControl, AddPB012 and AddPB010 later set the form's background
			// image on it.
			Panel panel = new Panel();
			panel.AutoScroll = true;
			panel.CausesValidation = true;
			panel.BorderStyle = BorderStyle.Fixed3D;
			panel.Dock = DockStyle.Fill;
            panel.Name = "panel" + d;
			tp.Controls.Add(panel);

			panel.Controls.Add(userControl);
			if (userControl is UserControlWizard)
				userControl.Dock = DockStyle.Fill;

			// Every form page reports edits through ZenmetorChanged. userControl_ZenmetorChanged
			// recalculates the dependent pages and clears the checked and saved state.
			if (userControl is UserControlSBXMBase)
				(userControl as UserControlSBXMBase).ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
            
			// The new page is returned so that AddPB012 and AddPB010 can set the background of its
			// panel.
			tabControl1.TabPages.Add(tp);
            return tp;
        }

		/// <summary>
		/// 当子窗口大小发生变化时对窗体的摆放
		/// </summary>
		private void tabPage_SizeChanged(object sender, EventArgs e)
		{
			// sender is the TabPage; the first child of its panel is the page control. A page
			// narrower than the tab is centred: a tab width of 900 and a page width of 700 give
			// Left = (900 - 700) / 2 = 100. A page as wide as the tab or wider sits at Left 8. A
			// page shorter than the tab starts at Top 36, otherwise at Top 8.
			Control tp = sender as Control;
			Control uc = tp.Controls[0].Controls[0];
			if (uc.Width < tp.Width)
				uc.Left = (tp.Width - uc.Width) / 2;
			else
				uc.Left = 8;
			if (uc.Height < tp.Height)
				uc.Top = 36;
			else
				uc.Top = 8;
            tp.Refresh();
		}

        public override SbxmAbstract GetSbxmAbstract()
        {
            // Sbbdm collects codes and Sbbmc collects display names, both comma separated and kept
            // item for item in step. SB103 uses the JB variant of each code. For SB101 with only
            // the JCXMMX schedule, Sbbdm before the attachment entries reads
            // "SB101,FB101,FB102,FB103,FB105,SZHD,FB107,FB104,FB123,FB124".
            SbxmAbstract aInfo = new SbxmAbstract();
            SB101 zenmetor = ZenmetorData as SB101;
            aInfo.Nsrmc = NsrEnvironment.Nsrmc;
            aInfo.Nsrsbh = NsrBasicInfor.Nsrsbh;
            aInfo.Sbbdm = NsrEnvironment.SBXMDM;
            if (NsrEnvironment.SBXMDM == "SB103")
                aInfo.Sbbdm += ",FB101JB,FB102JB,FB103JB,FB105JB,SZHD,FB107JB";
            else
                aInfo.Sbbdm += ",FB101,FB102,FB103,FB105,SZHD,FB107";
            aInfo.Sbblx = "0";
            aInfo.Sbbmc = NsrEnvironment.SBXMMC + ","
                + UserControlXSMX.Instance.Title
                + (NsrEnvironment.SBXMDM == "SB103" ? ",FB102JB," : ",FB102,")
                + UserControlJXSEMX.Instance.Title
                + (NsrEnvironment.SBXMDM == "SB103" ? ",FB105JB," : ",FB105,")
                + "税种核定,FB107";
            // Optional schedules are listed only when the return in ZenmetorData holds their data.
            // After a save, ZenmetorData is the return that Save has just written.
            if (zenmetor.JCXMMX != null)
            {
                aInfo.Sbbdm += NsrEnvironment.SBXMDM == "SB103" ? ",FB104JB" : ",FB104";
                aInfo.Sbbmc += "," + UserControlJCXMMX.Instance.Title;
            }
            if (zenmetor.DJSEMXNEW != null)
            {
                aInfo.Sbbdm += NsrEnvironment.SBXMDM == "SB103" ? ",FB106NEWJB" : ",FB106NEW";
                aInfo.Sbbmc += "," + UserControlZZSNSSBBFLZL.Instance.Title;
            }
            if (zenmetor.WHSYJSF != null)
            {
                aInfo.Sbbdm += NsrEnvironment.SBXMDM == "SB103" ? ",FB113JB,FB114JB" : ",FB113,FB114";
                aInfo.Sbbmc += "," + UserControlWHSYJSF.Instance.Title + "," + UserControlYSFWKCXMQD.Instance.Title;
            }
            if (zenmetor.BFCPXSTJB != null)
            {
                aInfo.Sbbdm += ",FB118";
                aInfo.Sbbmc += "," + UserControlFB118.Instance.Title;
            }
            aInfo.Sbbdm += NsrEnvironment.SBXMDM == "SB103" ? ",FB127,FB128" : ",FB123,FB124";
            // The deduction entry adds two codes but repeats the same title for both names.
            aInfo.Sbbmc += "," + UserControlDeduction.Instance.Title + "," + UserControlDeduction.Instance.Title;
            // AttachmentHelper appends the attachment entries before the dates and amounts are
            // filled in.
            AttachmentHelper.LoadFJAbstract(zenmetor, aInfo);
            aInfo.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            aInfo.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // SE is the return's Head.SE plus, when the WHSYJSF schedule is present, the BYS of
            // its DataRows[15]. Both values are parsed with decimal.Parse. Head.SE "1200.50" and
            // BYS "30" give "1230.50".
            decimal se = decimal.Parse((ZenmetorData as SB101).Head.SE);
            if ((ZenmetorData as SB101).WHSYJSF != null)
                se += decimal.Parse((ZenmetorData as SB101).WHSYJSF.DataRows[15].BYS);
            aInfo.SE = se.ToString();
            // Counts the months of the period with both ends included: a period from month 1 to
            // month 3 gives 3, and a single month gives 1. The count is passed to
            // FormSzdz.CalculateSB101DZSE.
            int sbqs = SSQZ.Month - SSQS.Month + 1;
            if (szdz != null)
                aInfo.DZSE = FormSzdz.CalculateSB101DZSE(sbqs, UserControlXSMX.GetZenmetorDzInfo((ZenmetorData as SB101), szdz), NsrEnvironment).ToString();
            else
                aInfo.DZSE = "0";
            aInfo.SSQS = SSQS.ToString("yyyyMMdd");
            aInfo.SSQZ = SSQZ.ToString("yyyyMMdd");
            aInfo.ZSXMDM = NsrEnvironment.SBSZDM;
            aInfo.ZSXMMC = NsrEnvironment.SBSZ;
            // The CA entry is listed only when the environment saves CA signatures, the same
            // setting under which Save adds a CASign.
            if (NsrEnvironment.SaveCASign)
            {
                aInfo.Sbbdm += ",CASign";
                aInfo.Sbbmc += ",CA签名";
            }
            return aInfo;
        }

        public bool ExistLoadError
        {
            get
            {
                // Any non-empty message counts as a load error and blocks LoadZenmetorControl.
                return loadErrorMessage.Length > 0;
            }
        }

		/// <summary>
		/// 得到载入数据时的错误描述
		/// </summary>
		/// <returns></returns>
		private string GetLoadErrorMessage()
		{
            // A sent return never blocks loading. A to-send return needs SB_ZZSSB on the main
            // page. That value is read after every page's LoadZenmetorData has run, so this method
            // must be called after LoadZenmetorFile.
            if (NsrEnvironment.CurFolder == FolderType.Sent)
                return string.Empty;
            if (UserControlNSSBB.Instance.SB_ZZSSB == null)
                return "不存在当期的上期核定数据";
            return string.Empty;
		}

		/// <summary>
		/// 载入数据时的错误描述
		/// </summary>
		public override string GetLoadError()
		{
			// Empty when the last load succeeded.
			return loadErrorMessage;
		}

        private SB103Helper helper
        {
            get
            {
                // Null when Helper is not an SB103Helper. The to-send branch of LoadZenmetorData,
                // ShowFB118, LoadZenmetorControl and ShowSZDZ all read through it.
                return Helper as SB103Helper;
            }
        }

        /// <summary>
        /// 载入基础数据（包括申报主体环境数据、纳税人基础信息和报表数据）
        /// </summary>
        public override void LoadZenmetorData()
        {
			//载入JH004（决定用户是否需要调整稽核销项税额）
            JH004Exist = false;
            // ZenmetorControlLoaded stays false until LoadZenmetorControl finishes, which tells other code
            // that the controls are not yet filled.
            ZenmetorControlLoaded = false;
            // Stays null for sent returns, so every page then receives a null DJ_SZPM07.
            DJ_SZPM c = null;
            // Period dates, the item list, JH004 and DJ_SZDZ come from helper and the core data
            // folder only for returns still to be sent. For Sent returns, LoadZenmetorFile reads the
            // dates from the file head.
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
            {
                c = helper.DJ_SZPM;
                SSQS = helper.SSQS;
                SSQZ = helper.SSQZ;

                // The pattern holds no wildcard, so it matches only the file named for this
                // taxpayer and the start month, if that file exists. Its XFSE and XFFS values are
                // added to JH004SE and JH004FS, which start from zero. A file that lacks either
                // node adds nothing for that node. With XFSE "1000.00" and XFFS "3", the totals
                // become 1000.00 and 3.
                string[] jh004 = Directory.GetFiles(NsrEnvironment.HedsjDirectory, 
                    "JH_" + NsrBasicInfor.Nsrsbh + "_JH004_" + SSQS.ToString("yyyyMM") + ".xml");
                if (jh004.Length > 0)
                {
                    JH004Exist = true;
                    JH004SE = 0;
                    JH004FS = 0;
                    foreach (string s in jh004)
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, external resources referenced by the file are not
                        // fetched while it loads.
                        doc.XmlResolver = null;
                        doc.Load(s);
                        // The absolute path requires the root element to be JH004; with any other
                        // root no node is found.
                        XmlNode nodeSE = doc.DocumentElement.SelectSingleNode("/" + "JH004" + "/XFSE");
                        if (nodeSE != null)
                            JH004SE += StaticLib.ToDecimal(nodeSE.InnerText);

                        XmlNode nodeFS = doc.DocumentElement.SelectSingleNode("/" + "JH004" + "/XFFS");
                        if (nodeFS != null)
                            JH004FS += StaticLib.ToInt(nodeFS.InnerText);
                    }
                }

            	// showWHSYJSF and szdz are reset so that nothing from an earlier load carries
            	// over.
            	showWHSYJSF = false;
				szdz = null;
                string[] szdz_file = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZDZ*.xml"); 
				if (szdz_file.Length > 0)
				{
					// After sorting, the last name in order is deserialized.
					System.Array.Sort(szdz_file); 
					szdz = StaticLib.DeSerialize(szdz_file[szdz_file.Length-1], typeof(DJ_SZDZ)) as DJ_SZDZ;
				}
				if (szdz != null)
				{
					// Any row with item 0330 under code 65 switches on the WHSYJSF pages and
					// passes its HDSL to SetFL. When several rows match, the HDSL of the last one
					// stays.
					foreach (TypeSzdzRow row in szdz.SZDZ)
						if (row.DZZSPM.Trim() == "0330" && row.DZZSXMDM.Trim() == "65")
						{
							showWHSYJSF = true;
							UserControlWHSYJSF.Instance.SetFL(row.HDSL);
						}
				}

                // szdz can be null here when no file was found.
                UserControlXSMX.Instance.DJ_SZDZ = szdz;                
            }

            // Cleared so that a missing return file leaves no earlier return in place.
            ZenmetorData = null;
            // 处理空的Sbb文件
            foreach (TabPage tp in tabControl1.TabPages)
                if (tp.Controls.Count > 0 && tp.Controls[0].Controls.Count > 0
                    && tp.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase ctrl = tp.Controls[0].Controls[0] as UserControlSBXMBase;
                    ctrl.NsrEnvironment = NsrEnvironment;
                    ctrl.NsrBasicInfor = NsrBasicInfor;
                    ctrl.ZenmetorData = null;
                    ctrl.DJ_SZPM07 = c;
                    ctrl.SSQS = SSQS;
                    ctrl.SSQZ = SSQZ;
                }

            // Sent returns are read from the sent folder and all others from the to-send folder,
            // under the same file name.
            string fileName = NsrEnvironment.CurFolder == FolderType.Sent ?
                Path.Combine( NsrEnvironment.SentDirectory, sbFileName) : Path.Combine( NsrEnvironment.ToSendDirectory, sbFileName);
            LoadZenmetorFile(fileName);

			// Must come after LoadZenmetorFile, because it reads main-page state that exists only
			// after the pages have loaded.
			loadErrorMessage = GetLoadErrorMessage();
        }

        /// <summary>
        /// 已经存在的附件信息
        /// </summary>
        public TypeFj Fj
        {
            get
            {
                return fj;
            }
        }

        private void LoadZenmetorFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                // If the file does not exist, ZenmetorData stays null, and each page still receives
                // LoadZenmetorData with null.
                ZenmetorData = StaticLib.DeSerialize(fileName, typeof(SB101));

                // A sent return takes its period from its own head, in yyyyMMdd form. ParseExact
                // throws when the text has any other form.
                if (NsrEnvironment.CurFolder == FolderType.Sent)
                {
                    SSQS = DateTime.ParseExact((ZenmetorData as SB101).Head.SSQS, "yyyyMMdd", null);
                    SSQZ = DateTime.ParseExact((ZenmetorData as SB101).Head.SSQZ, "yyyyMMdd", null);
                }
            }

            // Each page receives the data and the dates before its own LoadZenmetorData runs.
            foreach (TabPage tp in tabControl1.TabPages)
				if (tp.Controls.Count > 0 && tp.Controls[0].Controls.Count > 0
				  && tp.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					UserControlSBXMBase ctrl = tp.Controls[0].Controls[0] as UserControlSBXMBase;
					ctrl.ZenmetorData = ZenmetorData;
                    ctrl.SSQS = SSQS;
                    ctrl.SSQZ = SSQZ;
					ctrl.LoadZenmetorData();
				}
			// After this, fj is never null, so code that runs after loading can use it without a
			// null test.
			if (ZenmetorData != null)
				fj = (ZenmetorData as SB101).FJ;
			if (fj == null)
				fj = new TypeFj();
        }

        /// <summary>
        /// 附表三中存在未完成标志
        /// </summary>
        public string FB3BZ
        {
            get
            {
                // Returns an empty string when the main page has no KWBZ, so the "1" tests in
                // LoadZenmetorControl come out false.
                if (UserControlNSSBB.Instance.KWBZ != null)
                    return (UserControlNSSBB.Instance.KWBZ.FB3_BZ);
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// 附表四中存在未完成标志
        /// </summary>
        public string FB4BZ
        {
            get
            {
                // Follows the same rule as FB3BZ, reading FB4_BZ instead.
                if (UserControlNSSBB.Instance.KWBZ != null)
                    return (UserControlNSSBB.Instance.KWBZ.FB4_BZ);
                else
                    return string.Empty;
            }
        }

		/// <summary>
		/// 判断是否需要显示附表一八
		/// </summary>
		/// <returns></returns>
		private bool ShowFB118()
		{
            // A sent return shows FB118 when it carries BFCPXSTJB data. A to-send return shows it
            // when the taxpayer id appears in helper.ConsumptionList.
            if (NsrEnvironment.CurFolder == FolderType.Sent)
                return (ZenmetorData as SB101).BFCPXSTJB != null;
            else
                return Array.IndexOf(helper.ConsumptionList, NsrBasicInfor.Nsrsbh) >= 0 ;
                
		}
 
        /// <summary>
        /// 载入界面控件显示的数据
        /// </summary>
        public override void LoadZenmetorControl()
        {
			// When loading failed, nothing is filled, suspendRefreshCA is not raised and
			// ZenmetorControlLoaded stays false.
			if (this.ExistLoadError)
				return;

            // While the controls load, ZenmetorChanged events still recalculate but do not reset CA
            // labels or the saved and checked flags. The flag is cleared again at the end of this
            // method.
            suspendRefreshCA = true;

			// init controls.
			showFB3 = NsrEnvironment.CurFolder == FolderType.ToSend && FB3BZ == "1"
				|| NsrEnvironment.CurFolder == FolderType.Sent && (ZenmetorData as SB101).JCXMHZ != null
				;
			showFB4New = NsrEnvironment.CurFolder == FolderType.ToSend && FB4BZ == "1"
                || NsrEnvironment.CurFolder == FolderType.Sent && (ZenmetorData as SB101).DJSEMXNEW != null
				;

			// The old DJSEMX page is shown only for sent returns that carry DJSEMX data; for
			// to-send returns it stays hidden.
			showFB4 = NsrEnvironment.CurFolder == FolderType.Sent && (ZenmetorData as SB101).DJSEMX != null;
            // For to-send returns, showWHSYJSF keeps the value that LoadZenmetorData derived from
            // DJ_SZDZ.
            if (NsrEnvironment.CurFolder == FolderType.Sent)
                showWHSYJSF = (ZenmetorData as SB101).WHSYJSF != null;

            showFB118 = ShowFB118();

            // The deduction page is always shown for to-send returns. A sent return shows it only
            // when it carries Deduction data.
            helper.ShowDeduction = NsrEnvironment.CurFolder == FolderType.ToSend || (ZenmetorData as SB101).Deduction != null;


            // 重绘TabPage中Panel及界面元素(显示\隐藏附表、设置背景色等)
            foreach (TabPage tp in tabControl1.TabPages)
                if (tp.Controls.Count > 0 && tp.Controls[0].Controls.Count > 0)
                {
                    // A page whose flag is off is hidden through MyVisible. Hidden pages are left
                    // out of the PostEditor pass in Check, out of Save and out of CA signing. Only
                    // visible pages get the form's background colour and image.
                    tp.Controls[0].BackgroundImage = BackGroundImage;
                    if (tp.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        UserControlSBXMBase uc = tp.Controls[0].Controls[0] as UserControlSBXMBase;
                        if ((uc is UserControlJCXMMX) && !showFB3)
                            tp.MyVisible = false;
                        else if ((uc is UserControlDJSEMX) && !showFB4)
                            tp.MyVisible = false;
                        else if (((uc is UserControlWHSYJSF) || (uc is UserControlYSFWKCXMQD)) 
                            && !showWHSYJSF)
                            tp.MyVisible = false;
                        else if ((uc is UserControlFB118) && !showFB118)
                            tp.MyVisible = false;
                        else if (uc is UserControlDeduction && !helper.ShowDeduction)
                            tp.MyVisible = false;

                        else
                        {
                            uc.BackColor = BackGroundColor;
                            uc.BackgroundImage = BackGroundImage;
                        }
                    }
                }



			// 载入存海关编码对应表、农产品抵扣清单、农产品收购凭证抵扣清单的tabpage;
			if (ZenmetorData != null)
			{
				// Attachment pages are rebuilt from the saved return. QDMX brings back the two
				// PB012 list pages, and PB010 or PB010JB brings back the PB010 page. PB004, PB002,
				// PB007 and PB014 are only recorded in fjList, because they have no tab page.
				SB101 zenmetor = ZenmetorData as SB101;
				if (zenmetor.QDMX != null)
					AddPB012();
				if (zenmetor.FJ != null)
				{
					if (zenmetor.FJ.PB010 != null || zenmetor.FJ.PB010JB != null)
						AddPB010();
					if (zenmetor.FJ.PB004 != null || zenmetor.FJ.PB004JB != null)
						fjList.Add("PB004");
					if (zenmetor.FJ.PB002 != null || zenmetor.FJ.PB002JB != null)
						fjList.Add("PB002");
					if (zenmetor.FJ.PB007 != null || zenmetor.FJ.PB007JB != null)
						fjList.Add("PB007");
                    if (zenmetor.FJ.PB014 != null || zenmetor.FJ.PB014JB != null)
                        fjList.Add("PB014");
				}
			}

			// 调用userControl的LoadZenmetorControl();
            if(helper.ShowDeduction)
                UserControlDeduction.Instance.LoadZenmetorControl();
			UserControlGDZCJXSEDK.Instance.LoadZenmetorControl();
            if (showWHSYJSF)
            {
                UserControlWHSYJSF.Instance.LoadZenmetorControl();
                UserControlYSFWKCXMQD.Instance.LoadZenmetorControl();
            }
            UserControlZZSNSSBBFLZL.Instance.LoadZenmetorControl();
			if (showFB4)
	            UserControlDJSEMX.Instance.LoadZenmetorControl();
			UserControlXSMX.Instance.LoadZenmetorControl();
			UserControlJCXMMX.Instance.LoadZenmetorControl();
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
                UserControlXSMX.Instance.CalculateReference(UserControlJCXMMX.Instance);
			UserControlJXSEMX.Instance.LoadZenmetorControl();
            UserControlNSSBB.Instance.LoadZenmetorControl();

            if (showFB118)
                UserControlFB118.Instance.LoadZenmetorControl();

			// The wizard loads last, after every schedule page, and is told whether the WHSYJSF
			// pages are shown.
			wizard.NsrEnvironment = NsrEnvironment;
			wizard.NsrBasicInfor = NsrBasicInfor;
			wizard.ZenmetorData = ZenmetorData;
			wizard.Fj = Fj;
            wizard.ShowWHSYJSF = showWHSYJSF;
			wizard.LoadZenmetorControl();
			// Selects the wizard when it is visible, otherwise tab 1, the main form page.
			tabControl1.SelectedTab = 
                (tabControl1.TabPages[0].MyVisible == true ? 
                tabControl1.TabPages[0] : tabControl1.TabPages[1]);
            // Called directly so that the toolbar matches the selected page even when the
            // selection did not change.
            tabControl1_SelectionChanged(null, null);

            // ZenmetorControlLoaded is set before Calculate34, so that calculation runs with the
            // controls marked as loaded.
            ZenmetorControlLoaded = true;

			// Calculate34 runs only for to-send returns, and only after ZenmetorControlLoaded is
			// set.
			if (NsrEnvironment.CurFolder == FolderType.ToSend)
                UserControlNSSBB.Instance.Calculate34();

            // Saving, checking, attachments and DZ are enabled only for returns still to be sent.
            // The item button also needs the main page's KWBZ with KWNSR_BZ set to "1".
            toolBarButtonDZ.Enabled = toolBarButtonAttachment.Enabled = toolBarButtonCheck.Enabled = toolBarSave.Enabled
				= NsrEnvironment.CurFolder == FolderType.ToSend;
            toolBarButtonPM.Enabled =
                NsrEnvironment.CurFolder == FolderType.ToSend
                && UserControlNSSBB.Instance.KWBZ != null
                && UserControlNSSBB.Instance.KWBZ.KWNSR_BZ == "1";
            // From here on, page edits again clear the CA labels and the Checked and Saved flags.
            suspendRefreshCA = false;
		}

        public override void DeleteVerifyFailedFiles()
        {
            // The return file is moved into a "000" folder under DataDirectory, which is created
            // when missing. Its new name is SBXMDM followed by the six-digit year and month, with
            // no extension. Any earlier file of that name is deleted first, because File.Move
            // fails when the target exists.
            string puttingDirectory = Path.Combine(NsrEnvironment.DataDirectory, "000");
            if (!Directory.Exists(puttingDirectory))
                Directory.CreateDirectory(puttingDirectory);

            string destFileName = Path.Combine(puttingDirectory, NsrEnvironment.SBXMDM + NsrEnvironment.SBNY.ToString("yyyyMM"));
            if (File.Exists(destFileName))
                File.Delete(destFileName);

            File.Move(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), destFileName);

            // After the move, every CA file in the to-send folder that matches caFileSearchPattern
            // is deleted.
            string[] cas = Directory.GetFiles(NsrEnvironment.ToSendDirectory, caFileSearchPattern);
            foreach (string ca in cas)
                File.Delete(ca);
        }
        

        /// <summary>
        /// 返回一个数组，包括报表内部关联的所有文件及其相应的路径。
        /// 发送目录的CA文件、SB101、附件文件（已发送时为\sent下的相应文件，未发送时为\tosend下的相应文件）
        /// </summary>
        /// <returns></returns>
        public override string[] GetDataFileList()
        {
            // Reads the folder that matches CurFolder. The result lists CA files first, then
            // attachment files, then the return file last. For example, two CA files plus a PB004
            // with one path give four names, and the fourth is the return.
            string path = NsrEnvironment.CurFolder == FolderType.ToSend ?
                NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] cas = Directory.GetFiles(path, caFileSearchPattern);
            ArrayList fileList = new ArrayList();
            if (fj != null)
            {
                // The PB010 file name is built from the start month and Dzbszhh, not taken from
                // fj.
                if (fj.PB010 != null || fj.PB010JB != null)
                    fileList.Add(Path.Combine(path, "JDCCLSBDM" + SSQS.ToString("yyyyMM") + "_" + NsrEnvironment.Dzbszhh + "_JK.xls"));
                // PB007, PB008 and PB009 contribute only their first path, while PB002 and PB004
                // contribute every path.
                if (fj.PB007 != null && fj.PB007.PATH != null && fj.PB007.PATH.Length > 0)
                    fileList.Add(Path.Combine(path, fj.PB007.PATH[0]));
                if (fj.PB008 != null && fj.PB008.PATH != null && fj.PB008.PATH.Length > 0)
                    fileList.Add(Path.Combine(path, fj.PB008.PATH[0]));
                if (fj.PB009 != null && fj.PB009.PATH != null && fj.PB009.PATH.Length > 0)
                    fileList.Add(Path.Combine(path, fj.PB009.PATH[0]));

                if (fj.PB002 != null)
                {
                    foreach (string s in fj.PB002.PATH)
                        fileList.Add(Path.Combine(path, s));
                }
                if (fj.PB002JB != null)
                {
                    foreach (TypeFjmx fjmx in fj.PB002JB)
                    {
                        foreach (string s in fjmx.PATH)
                            fileList.Add(Path.Combine(path, s));
                    }
                }

                if(fj.PB007JB != null)
                {
                    foreach (TypeFjmx jdcmx in fj.PB007JB)
                        fileList.Add(Path.Combine(path, jdcmx.PATH[0]));
                }
                if (fj.PB008JB != null)
                {
                    foreach (TypeJdclyc jdclyc in fj.PB008JB)
                        fileList.Add(Path.Combine(path, jdclyc.PATH[0]));
                }
                if (fj.PB009JB != null)
                {
                    foreach (TypeJdccgl jdccgl in fj.PB009JB)
                        fileList.Add(Path.Combine(path, jdccgl.PATH[0]));
                }
                if (fj.PB004 != null)
                {
                    foreach (string s in fj.PB004.PATH)
                        fileList.Add(Path.Combine(path, s));
                }
                // PB014's PATH is a single string, not an array.
                if (fj.PB014 != null && fj.PB014.PATH != null && fj.PB014.PATH.Length > 0)
                    fileList.Add(Path.Combine(path, fj.PB014.PATH));
                if (fj.PB014JB != null)
                {
                    foreach (TypePB014 pb014 in fj.PB014JB)
                        if (pb014.PATH != null && pb014.PATH.Length > 0)
                            fileList.Add(Path.Combine(path, pb014.PATH));
                }
            }
            // One slot more than the CA files plus the attachments, reserved for the return file.
            string[] fileNames = new string[cas.Length + fileList.Count + 1];
            Array.Copy(cas, fileNames, cas.Length);
            for (int i = 0; i < fileList.Count; i++)
                fileNames[cas.Length + i] = fileList[i] as string;
            fileNames[fileNames.Length - 1] = Path.Combine(path, sbFileName);

            return fileNames;
        }

        public override bool DeleteToSendSbxm()
        {
            // Deletes every listed file and always returns true; File.Delete does nothing for a
            // file that does not exist. Because the list follows CurFolder, this deletes from the
            // sent folder when a sent return is open.
            string[] files = GetDataFileList();
            foreach (string s in files)
                File.Delete(s);
            return true;
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // The first row is always the return file, under the form's code and name. Each
            // attachment file then adds a row with SBBDM "FJ" and the attachment code as SBBMC,
            // for example "PB002".
            SBKZRow row = new SBKZRow();
            row.FILENAME = sbFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            ArrayList rowList = new ArrayList();
            rowList.Add(row);
            if (fj != null)
            {
                if (fj.PB010 != null)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB010.PATH[0];
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB010";
                    rowList.Add(row);
                }
                if (fj.PB010JB != null)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB010JB.PATH[0];
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB010JB";
                    rowList.Add(row);
                }

                if (fj.PB002 != null)
                {
                    foreach (string s in fj.PB002.PATH)
                    {
                        row = new SBKZRow();
                        row.FILENAME = s;
                        row.SBBDM = "FJ";
                        row.SBBMC = "PB002";
                        rowList.Add(row);
                    }
                }

                if (fj.PB002JB != null)
                {
                    foreach (TypeFjmx fjmx in fj.PB002JB)
                    {
                        foreach (string s in fjmx.PATH)
                        {
                            row = new SBKZRow();
                            row.FILENAME = s;
                            row.SBBDM = "FJ";
                            row.SBBMC = "PB002JB";
                            rowList.Add(row);
                        }
                    }
                }

                if (fj.PB004 != null)
                {
                    foreach (string s in fj.PB004.PATH)
                    {
                        row = new SBKZRow();
                        row.FILENAME = s;
                        row.SBBDM = "FJ";
                        row.SBBMC = "PB004";
                        rowList.Add(row);
                    }
                }
                if (fj.PB007 != null && fj.PB007.PATH != null && fj.PB007.PATH.Length > 0)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB007.PATH[0];
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB007";
                    rowList.Add(row);
                }
                if (fj.PB007JB != null)
                {
                    foreach (TypeFjmx fjmx in fj.PB007JB)
                        if (fjmx.PATH != null && fjmx.PATH.Length > 0)
                        {
                            row = new SBKZRow();
                            row.FILENAME = fjmx.PATH[0];
                            row.SBBDM = "FJ";
                            row.SBBMC = "PB007JB";
                            rowList.Add(row);
                        }
                }
                if (fj.PB008 != null && fj.PB008.PATH != null && fj.PB008.PATH.Length > 0)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB008.PATH[0];
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB008";
                    rowList.Add(row);
                }
                if (fj.PB008JB != null)
                {
                    foreach (TypeJdclyc fjmx in fj.PB008JB)
                        if (fjmx.PATH != null && fjmx.PATH.Length > 0)
                        {
                            row = new SBKZRow();
                            row.FILENAME = fjmx.PATH[0];
                            row.SBBDM = "FJ";
                            row.SBBMC = "PB008JB";
                            rowList.Add(row);
                        }
                }
                if (fj.PB009 != null && fj.PB009.PATH != null && fj.PB009.PATH.Length > 0)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB009.PATH[0];
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB009";
                    rowList.Add(row);
                }
                if (fj.PB009JB != null)
                {
                    foreach (TypeJdccgl fjmx in fj.PB009JB)
                        if (fjmx.PATH != null && fjmx.PATH.Length > 0)
                        {
                            row = new SBKZRow();
                            row.FILENAME = fjmx.PATH[0];
                            row.SBBDM = "FJ";
                            row.SBBMC = "PB009JB";
                            rowList.Add(row);
                        }
                }
                if (fj.PB014 != null && fj.PB014.PATH != null && fj.PB014.PATH.Length > 0)
                {
                    row = new SBKZRow();
                    row.FILENAME = fj.PB014.PATH;
                    row.SBBDM = "FJ";
                    row.SBBMC = "PB014";
                    rowList.Add(row);
                }
                if(fj.PB014JB != null)
                {
                    foreach(TypePB014 pb014 in fj.PB014JB)
                    {
                        row = new SBKZRow();
                        row.FILENAME = pb014.PATH;
                        row.SBBDM = "FJ";
                        row.SBBMC = "PB014JB";
                        rowList.Add(row);
                    }
                }
            }

            // Every listed file is copied from the to-send folder into path, overwriting files
            // already there. File.Copy throws when a source file is missing.
            foreach (SBKZRow sbkz in rowList)
                File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbkz.FILENAME), Path.Combine(path, sbkz.FILENAME), true);
            return (SBKZRow[])rowList.ToArray(typeof(SBKZRow));
        }

		/// <summary>
		/// 当前显示的UserControl子类
		/// </summary>
		private UserControl currentUserControl
		{
			get
			{
				// Null when no tab is selected, when the tab holds no page, or when the page is
				// not a UserControlSBXMBase.
				if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Controls.Count > 0
					&& tabControl1.SelectedTab.Controls[0].Controls.Count > 0
					&& tabControl1.SelectedTab.Controls[0].Controls[0] is UserControlSBXMBase)
					return tabControl1.SelectedTab.Controls[0].Controls[0] as UserControl;

				return null;
			}
		}

        /// <summary>
        /// 审核当前申报表
        /// </summary>
        public void Check(bool show)
        {
            // Checked is set before any test runs, so it records that a check ran, not that it
            // passed.
            Checked = true;
            wizard.UpdateCheck();
			ErrorList.Clear();
			WarnList.Clear();

            // 审核开始前的预操作
            foreach (TabPage tp in this.tabControl1.TabPages)
                if (tp.MyVisible && tp.Controls.Count > 0
                    && tp.Controls[0].Controls.Count > 0
                    && tp.Controls[0].Controls[0] is UserControlSBXMBase)
                    (tp.Controls[0].Controls[0] as UserControlSBXMBase).PostEditor();

            // The PostEditor pass above covers visible pages only, while the page checks that
            // follow go through Instance. Deduction, XSMX, JXSEMX, NSSBB and ZZSNSSBBFLZL are
            // always checked; the other pages are checked only when their flag shows them.
            UserControlDeduction.Instance.Check();
            if (showFB3)
				UserControlJCXMMX.Instance.Check();
			if (showFB4)
				UserControlDJSEMX.Instance.Check();
			UserControlXSMX.Instance.Check();    
            UserControlJXSEMX.Instance.Check();
			UserControlNSSBB.Instance.Check();
            if (showWHSYJSF)
            {
                UserControlWHSYJSF.Instance.Check();
                UserControlYSFWKCXMQD.Instance.Check();
            }
            UserControlZZSNSSBBFLZL.Instance.Check();

			// This comparison runs whether or not the WHSYJSF pages are shown.
			decimal value = UserControlXSMX.Instance.Calculate65();
            if (value > UserControlWHSYJSF.Instance.JFSR)
				ErrorList.Add(UserControlWHSYJSF.Instance.Title + "第1行计费收入应大于等于附表一“广告服务”品目的小计销售额+小计销项税额。");
            // Raises a warning, not an error, when BSQQNMYBZ is "1" and the PB014 attachment for
            // the form type is missing. SB101 needs PB014, and SB103 needs a non-empty PB014JB.
            if (UserControlJXSEMX.Instance.DJ_NSRXX.BSQQNMYBZ == "1")
                if (Fj == null || NsrEnvironment.SBXMDM == "SB101" && Fj.PB014 == null ||NsrEnvironment.SBXMDM == "SB103" && (Fj.PB014JB == null || fj.PB014JB.Length == 0))
                    WarnList.Add("您尚未添加“外高桥保税区区内贸易表”");
			// The farm-product lists are checked only when both of their pages exist and are
			// visible.
			DataTable[] tables = GetNCPTable();
			if (tables[0] != null && tables[1] != null 
				&& !UserControlClsbdm.Check(tables[0], tables[1]))
				ErrorList.Add("PB012农产品抵扣清单存在错误！");
            // With no errors and no warnings, the box turns white and shows a pass line, and a
            // message box appears only when show is true. Otherwise the box stays yellow and lists
            // each error and then each warning on its own line.
            if (ErrorList.Count == 0 && WarnList.Count == 0)
            {
                this.textBoxError.BackColor = Color.White;
                textBoxError.Text = "====审核通过!====";
                if(show)
                    MessageBox.Show(this, "审核通过！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.textBoxError.Height = 24;
            }
            else
            {
                textBoxError.BackColor = Color.Yellow;
                string s = "====审核结果====";
                foreach (string s1 in ErrorList) s += "\r\n错误：" + s1;
                foreach (string s1 in WarnList) s += "\r\n提示：" + s1;
                textBoxError.Text = s;
                this.textBoxError.Height = 64;
            }
        }

        private string sbFileName
        {
            // SBXMDM appears twice in the name. Taxpayer id X and code SB101 give
            // "SB1_X_SB101_SB101_", then the six-digit year and month, then ".xml".
            get { return "SB1_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
        }


        public bool Save()
        {
			// Check(false) runs without the pass message box. Errors stop the save, and warnings
			// need a Yes, with No as the default button.
			Check(false);
			if (ErrorList.Count > 0)
			{
				MessageBox.Show(this, "审核结果中存在错误信息，请修改后再保存。", Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			if (WarnList.Count > 0)
			{
				if (MessageBox.Show(this, "审核结果中存在提示信息，请检查并确认是否继续保存？", Application.ProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return false;
			}

            // The return is built afresh rather than updated in ZenmetorData, so it holds only
            // what the visible pages write into it in their Save.
            SB101 zenmetor = new SB101();

            Head head = new Head();
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
			head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.ZSXMMC = NsrEnvironment.SBSZ;

            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBLX = "0";
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.SSQS = SSQS.ToString("yyyyMMdd");
            head.SSQZ = SSQZ.ToString("yyyyMMdd");
            head.ZSXMDM = NsrEnvironment.SBSZDM;
            // SE starts as "0". The message at the end reads head.SE after the pages have saved
            // into zenmetor.
            head.SE = "0";

            zenmetor.Head = head;
			// fj is the object handed to the attachment dialogs, and it goes into the return as it
			// stands.
			zenmetor.FJ = fj;

            // 开始处理一般信息、各行业控制微件的界面输入
            foreach (TabPage tp in this.tabControl1.TabPages)
                if (tp.MyVisible && tp.Controls.Count > 0
                    && tp.Controls[0].Controls.Count > 0
                    && tp.Controls[0].Controls[0] is UserControlSBXMBase)
                    (tp.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetor);

            if (this.NsrEnvironment.SaveCASign)
            {
                // A CA session is opened for this save. A null password ends the save: the session
                // is released and no file is written.
                CAUtility.InitialOnce = true;
                string password = GetCAPassword();
                if (password == null)
                {
                    CAUtility.UnInitialOnceCA();
                    return false;
                }

                zenmetor.CASign = new CASign();
                ArrayList caItemList = new ArrayList();
                try
                {
                    // Wizard and Clsbdm pages are not signed; userControl_ZenmetorChanged skips
                    // the same pages when it hides CA labels.
                    for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                        if (this.tabControl1.TabPages[i].MyVisible && tabControl1.TabPages[i].Controls.Count > 0
                            && tabControl1.TabPages[i].Controls[0].Controls.Count > 0
                            && tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)
                        {
                            if (tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlWizard)
                                continue;
                            if (tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlClsbdm)
                                continue;

                            // The whole return is serialized into ZenmetorStream again before each page
                            // is signed, so each signature is computed over the complete zenmetor as it
                            // stands.
                            this.ZenmetorStream = new MemoryStream();
                            StaticLib.Serial(zenmetor, this.ZenmetorStream);
                            caItemList.Add((tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(password));
                        }
                }
                catch (CAException ex)
                {
                    // A CAException is logged and shown, and the save stops before any file is
                    // written. The finally block releases the CA session in every case.
                    StaticLib.WriteLog(ex.ElinkMessage);
                    MessageBox.Show(this, "保存失败：" + ex.ElinkMessage);
                    return false;
                }
                finally
                {
                    CAUtility.UnInitialOnceCA();
                }
                // BDList holds one item per signed page, in tab order.
                zenmetor.CASign.BDList = (CASignItem[])caItemList.ToArray(typeof(CASignItem));
            }
            // Overwrites the return file in the to-send folder.
            StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            // The saved return is the form's data from now on: the save event's listing reads it (GetSbxmAbstract).
            ZenmetorData = zenmetor;
            // TriggerSaveEvent fires after ZenmetorData refers to the saved return and before the
            // flags are raised.
            this.TriggerSaveEvent();
            Checked = true;
            Saved = true;
            wizard.UpdateCheck();
            wizard.UpdateSaveStatus();
            // Only the first visible Clsbdm page with no caption, the PB010 page, is written to
            // Excel. The two captioned PB012 pages are not.
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                if (this.tabControl1.TabPages[i].MyVisible && tabControl1.TabPages[i].Controls.Count > 0
                    && tabControl1.TabPages[i].Controls[0].Controls.Count > 0
                    && tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlClsbdm
                    && (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlClsbdm).ViewCaption.Length == 0)
                {
                    (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlClsbdm).Save2Excel();
                    break;
                }
            // head.SE holds the value the pages wrote. The format "#,##0.#0" gives group
            // separators and two decimals, so 1234.5 prints as "1,234.50" and 0 prints as "0.00".
            string sbMsg = "申报表保存成功！" + 
                "\r\n本期应补（退）税额：" + decimal.Parse(head.SE).ToString("#,##0.#0") + "元";

            if (showWHSYJSF)
                sbMsg += "\r\n" + UserControlWHSYJSF.Instance.Title + "税额：" + UserControlWHSYJSF.Instance.SE.ToString("#,##0.#0") + "元";
            // When EditBox(20, 2) is non-zero, the message shows EditBox(20, 1) and this value on
            // separate lines. When it is zero, only EditBox(20, 1) is shown.
            decimal e20r2 = UserControlNSSBB.Instance.EditBox(20, 2).Value;
            if (e20r2 != 0)
            {
                sbMsg += "\r\n本期期末留抵税额：" + UserControlNSSBB.Instance.EditBox(20, 1).Value.ToString("#,##0.#0") + "元";
                sbMsg += "\r\n剩余的2011年年末留抵税额：" + e20r2.ToString("#,##0.#0") + "元";
            }
            else
                sbMsg += "\r\n期末留抵税额：" + UserControlNSSBB.Instance.EditBox(20, 1).Value.ToString("#,##0.#0") + "元";

            MessageBox.Show(this, sbMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }


        private void Zoom()
        {
            // The first zoom of a tab title starts from "10-10", and the dialog's result is kept
            // only when it closes with OK.
            if (!zoomTable.Contains(tabControl1.SelectedTab.Title))
                zoomTable.Add(tabControl1.SelectedTab.Title, "10-10");
            FormZoom formZoom = new FormZoom();
            formZoom.Control = currentUserControl;
            formZoom.Result = zoomTable[tabControl1.SelectedTab.Title] as string;

            if (formZoom.ShowDialog(this) == DialogResult.OK)
                zoomTable[tabControl1.SelectedTab.Title] = formZoom.Result;
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // No branch checks the folder; they rely on the editing buttons being disabled for
            // sent returns.
            if (e.Button.Equals(toolBarClose))
                this.Close();
            else if (e.Button.Equals(toolBarButtonZoom))
                Zoom();
            else if (e.Button.Equals(toolBarSave))
                this.Save();
            else if (e.Button.Equals(toolBarButtonDelete))
            {
                // Delete goes to whichever page is showing; pages without a branch here ignore the
                // button.
                if (this.currentUserControl is UserControlJCXMMX)
                    UserControlJCXMMX.Instance.Delete();
                else if (this.currentUserControl is UserControlXSMX)
                    UserControlXSMX.Instance.Delete();
                else if (this.currentUserControl is UserControlDJSEMX)
                    UserControlDJSEMX.Instance.Delete();
                else if (this.currentUserControl is UserControlClsbdm)
                    (this.currentUserControl as UserControlClsbdm).Delete();
                else if (this.currentUserControl is UserControlYSFWKCXMQD)
                    (this.currentUserControl as UserControlYSFWKCXMQD).Delete();
                else if(this.currentUserControl is UserControlDeduction)
                    (this.currentUserControl as UserControlDeduction).Delete();
            }
            else if (e.Button.Equals(toolBarButtonPM))
                ShowSZPM();
            else if (e.Button.Equals(toolBarButtonAttachment))
                AddFj("");
            else if (e.Button.Equals(toolBarButtonImport))
            {
                if (currentUserControl is UserControlJCXMMX)
                    UserControlJCXMMX.Instance.Import();
                else if (currentUserControl is UserControlDJSEMX)
                    UserControlDJSEMX.Instance.Import();
                else if (currentUserControl is UserControlClsbdm)
                {
                    // A Clsbdm page with no caption, the PB010 page, imports on its own. Either
                    // captioned page imports both PB012 lists together through ImportNCP.
                    if ((currentUserControl as UserControlClsbdm).ViewCaption.Length == 0)
                        (currentUserControl as UserControlClsbdm).Import();
                    else
                        ImportNCP();
                }
                else if (currentUserControl is UserControlYSFWKCXMQD)
                    UserControlYSFWKCXMQD.Instance.Import();
            }
            else if (e.Button.Equals(toolBarButtonDZ))
                ShowSZDZ();
            else if (e.Button.Equals(toolBarButtonCheck))
                Check(true);
            else if (e.Button.Equals(toolBarButtonPreview))
                PrintPreview();
            else if (e.Button.Equals(toolBarButtonPrint))
				this.Print();
        }

		/// <summary>
		/// 得到农产品抵扣清单和农产品收购凭证抵扣清单的datatable
		/// </summary>
		/// <returns></returns>
		private DataTable[] GetNCPTable()
		{
			// Pages are found by the exact captions set in AddPB012, and only while they are
			// visible. A missing page leaves null in its slot, and when a caption repeats, the
			// later page wins.
			DataTable dtPTFP = null;
			DataTable dtSGPZ = null;
			foreach (TabPage tp in this.tabControl1.TabPages)
				if (tp.MyVisible && tp.Controls.Count > 0
					&& tp.Controls[0].Controls.Count > 0
					&& tp.Controls[0].Controls[0] is UserControlClsbdm)
				{
					UserControlClsbdm ctrl = tp.Controls[0].Controls[0] as UserControlClsbdm;
					if (ctrl.ViewCaption == "农产品普通发票抵扣清单")
						dtPTFP = ctrl.DataTablePTFP;
					else if (ctrl.ViewCaption == "农产品收购凭证抵扣清单")
						dtSGPZ = ctrl.DataTableSGPZ;
				}
			return new DataTable[] { dtPTFP, dtSGPZ };
		}

		/// <summary>
		/// 导入农产品抵扣清单和农产品收购凭证抵扣清单。
		/// </summary>
		private void ImportNCP()
		{
			DataTable[] tables = GetNCPTable();
			// Either table can be null when its page is missing.
			UserControlClsbdm.ImportNCP(tables[0], tables[1]);
		}

        private void PrintPreview()
        {
            // JCXMMX and deduction pages print themselves; every other page is printed as a
            // picture of its control.
            if (currentUserControl is UserControlJCXMMX)
                (currentUserControl as UserControlJCXMMX).PrintPreview();
            else if(currentUserControl is UserControlDeduction)
                UserControlDeduction.Instance.PrintPreview();
            else if (currentUserControl is UserControlSBXMBase)
            {
                UserControlSBXMBase ctrl = currentUserControl as UserControlSBXMBase;
                PrintingSystem printSystem = new PrintingSystem();
                string accountDirectory = NsrEnvironment.AccountDirectory;
                // Settings stored for the page's PageSetupKey under the account folder are
                // applied. Without stored settings, both side margins are 1 and only the XSMX page
                // prints in landscape.
                FormZenmetorPageSetup f = new FormZenmetorPageSetup(ctrl.PageSetupKey, accountDirectory);
                f.ZenmetorPageSetup(ref printSystem);
                if (!f.ExistConfig)
                {
                    printSystem.PageSettings.LeftMargin = printSystem.PageSettings.RightMargin = 1;
                    printSystem.PageSettings.Landscape = currentUserControl is UserControlXSMX;
                }
                Bravotix.Qyd.Print.ContainerPrintLink printContainer = new Bravotix.Qyd.Print.ContainerPrintLink(printSystem);
                // The draw area is the page control's size plus 4 pixels of width.
                printContainer.DrawAreaSize = new Size(ctrl.Width + 4, ctrl.Height);
                printContainer.Container = ctrl;
                printContainer.ContainerTopLeft = new Point(0, 0);
                printContainer.PrintPreview(this);
            }
        }

		private void Print()
		{
			// Uses the same routing and settings as PrintPreview, but sends the page straight to
			// the printer.
			if (currentUserControl is UserControlJCXMMX)
				(currentUserControl as UserControlJCXMMX).Print();
            else if (currentUserControl is UserControlDeduction)
                UserControlDeduction.Instance.Print();
			else if (currentUserControl is UserControlSBXMBase)
			{
				UserControlSBXMBase ctrl = currentUserControl as UserControlSBXMBase;
				PrintingSystem printSystem = new PrintingSystem();
				string accountDirectory = NsrEnvironment.AccountDirectory;
				FormZenmetorPageSetup f = new FormZenmetorPageSetup(ctrl.PageSetupKey, accountDirectory);
				f.ZenmetorPageSetup(ref printSystem);
				if (!f.ExistConfig)
				{
					printSystem.PageSettings.LeftMargin = printSystem.PageSettings.RightMargin = 1;
					printSystem.PageSettings.Landscape = currentUserControl is UserControlXSMX;
				}
				Bravotix.Qyd.Print.ContainerPrintLink printContainer = new Bravotix.Qyd.Print.ContainerPrintLink(printSystem);
				printContainer.DrawAreaSize = new Size(ctrl.Width + 4, ctrl.Height);
				printContainer.Container = ctrl;
				printContainer.ContainerTopLeft = new Point(0, 0);
                printContainer.Print();
            }
		}


		/// <summary>
		/// 删除附件（删除文件以及相应的FormFjXz窗口）
		/// </summary>
		public void DeleteFj(string dm)
		{
			// The code is removed from fjList even when fj is null. In that case no file is
			// touched and the wizard is not updated.
			fjList.Remove(dm);
			if (fj != null)
			{
				// For PB004 and PB002, the plain and JB forms share one else-if chain. One call
				// clears the plain form when it is set, and the JB form only when the plain one is
				// absent.
				if (dm == "PB004" && fj.PB004 != null)
				{
					foreach (string s in fj.PB004.PATH)
					{
						string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
						if (File.Exists(FileName))
							File.Delete(FileName); 
					}
					fj.PB004 = null;
				}
				else if (dm == "PB004" && fj.PB004JB != null)
				{
					foreach (string s in fj.PB004JB.PATH)
					{
						string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
						if (File.Exists(FileName))
							File.Delete(FileName); 
					}
					fj.PB004JB = null;
				}
				else if (dm == "PB002" && fj.PB002 != null)
				{
					foreach (string s in fj.PB002.PATH)
					{
						string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
						if (File.Exists(FileName))
							File.Delete(FileName); 
					}
					fj.PB002 = null;
				}
				else if (dm == "PB002" && fj.PB002JB != null)
				{
					foreach (TypeFjmx fjmx in fj.PB002JB)
						foreach (string s in fjmx.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
					fj.PB002JB = null;
				}
				else if (dm == "PB007")
				{
					// PB007 clears PB007, PB008, PB009 and their JB forms together, deleting each
					// listed file from the to-send folder; files already gone are skipped.
					if (fj.PB007 != null)
					{
						foreach (string s in fj.PB007.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
						fj.PB007 = null;
					}
					if (fj.PB008 != null)
					{
						foreach (string s in fj.PB008.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
						fj.PB008 = null;
					}
					if (fj.PB009 != null)
					{
						foreach (string s in fj.PB009.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
						fj.PB009 = null;
					}
					if (fj.PB007JB != null)
					{
						foreach (TypeFjmx fjmx in fj.PB007JB)
							if (fjmx.PATH != null)
								foreach (string s in fjmx.PATH)
								{
									string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
									if (File.Exists(FileName))
										File.Delete(FileName); 
								}
						fj.PB007JB = null;
					}
					if (fj.PB008JB != null)
					{
						foreach (TypeJdclyc jdclyc in fj.PB008JB)
							if (jdclyc.PATH != null)
								foreach (string s in jdclyc.PATH)
								{
									string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
									if (File.Exists(FileName))
										File.Delete(FileName); 
								}
						fj.PB008JB = null;
					}
					if (fj.PB009JB != null)
					{
						foreach (TypeJdccgl jdccgl in fj.PB009JB)
							if (jdccgl.PATH != null)
								foreach (string s in jdccgl.PATH)
								{
									string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
									if (File.Exists(FileName))
										File.Delete(FileName); 
								}
						fj.PB009JB = null;
					}
				}
				else if (dm == "PB012" || dm == "PB010") // 存海关编码对应表和农产品抵扣清单
				{
					// Tabs are removed from the end backwards, so RemoveAt does not shift pages
					// still to be visited. PB012 removes both captioned list pages. PB010 removes
					// the uncaptioned page and then deletes its files.
					int count = this.tabControl1.TabPages.Count;
					for (int i = count-1; i >= 0; i--)
						if (this.tabControl1.TabPages[i].Controls.Count > 0 
							&& this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0
							&& this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlClsbdm
							&& ((dm == "PB012" && (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlClsbdm).ViewCaption.Length > 0)
							|| dm == "PB010" && (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlClsbdm).ViewCaption.Length == 0))
							this.tabControl1.TabPages.RemoveAt(i);
					if (dm == "PB010" && fj.PB010 != null)
					{
						foreach (string s in fj.PB010.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
						fj.PB010 = null;
					}
					if (dm == "PB010" && fj.PB010JB != null)
					{
						foreach (string s in fj.PB010JB.PATH)
						{
							string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, s);
							if (File.Exists(FileName))
								File.Delete(FileName); 
						}
						fj.PB010JB = null;
					}
				}
				else if(dm == "PB014" && fj.PB014 != null)
				{
                    // PB014 holds one path string; its JB form is cleared only when the plain form
                    // is absent.
                    string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, fj.PB014.PATH);
                    if (File.Exists(FileName))
                        File.Delete(FileName);
                    fj.PB014 = null;
				}
				else if(dm == "PB014" && fj.PB014JB != null)
				{
                    foreach (TypePB014 pb014 in fj.PB014JB)
                        if (pb014.PATH != null && pb014.PATH.Length > 0)
                        {
                            string FileName = Path.Combine(NsrEnvironment.ToSendDirectory, pb014.PATH);
                            if (File.Exists(FileName))
                                File.Delete(FileName);
                        }
                    fj.PB014JB = null;
				}
				// 更新向导界面
				this.wizard.UpateFjStatus();
			}
		}


		/// <summary>
		/// 添加申报附件
		/// </summary>
		public string AddFj(string dm)
		{
			// With an empty code, the type dialog is shown with the wizard's list. Cancelling
			// leaves the code empty, and the method returns "".
			if (dm.Length == 0) // 显示FormFjLxxz窗体，添加附件
			{
				FormFjLxxz fFJLX = new FormFjLxxz();
				fFJLX.FjList = wizard.FjList;
				if (fFJLX.ShowDialog(this) == DialogResult.OK)
					dm = fFJLX.DM;
			}
			if (dm.Length > 0)
			{
				// A code that was already added skips the dialogs and goes straight to ShowFJ.
				if (!this.FjAdded(dm))
				{
					if (dm == "PB012")
						AddPB012();
					else if (dm == "PB010")
						AddPB010();
					else
					{
						Form f = null;
						// SB103 returns use FormAddQuaterAttach and all others use
						// AttachmentSelectForm. Both receive fj itself, the environment and the
						// taxpayer data. Cancelling returns "" without recording the code.
						if (NsrEnvironment.SBXMDM == "SB103")
						{
							FormAddQuaterAttach fFjFjxz = new FormAddQuaterAttach();
							fFjFjxz.AttachmentType = dm;
							fFjFjxz.ZzsFjmx = fj;
							fFjFjxz.Environment = FormSB101.Instance.NsrEnvironment;
							fFjFjxz.IsTaxpayerFlag = UserControlJXSEMX.Instance.FdqNsr;
                            fFjFjxz.NsrBasicInfor = FormSB101.Instance.NsrBasicInfor;
							f = fFjFjxz;
						}
						else
						{
							AttachmentSelectForm fFjFjxz = new AttachmentSelectForm();
							fFjFjxz.AttachmentType = dm;
							fFjFjxz.ZzsFjmx = fj;
							fFjFjxz.Environment = FormSB101.Instance.NsrEnvironment;
							fFjFjxz.FDQNSR = UserControlJXSEMX.Instance.FdqNsr;
                            fFjFjxz.NsrBasicInfor = FormSB101.Instance.NsrBasicInfor;
							f = fFjFjxz;
						}
						if (f.ShowDialog() != DialogResult.OK)
							return "";
						fjList.Add(dm);
						// After a PB004 is added, a reminder is shown whose wording depends on the
						// main page's ZYJKSMQY.
						if (dm == "PB004")
							MessageBox.Show(this, UserControlNSSBB.Instance.ZYJKSMQY ? "需向主管税务机关提供抵扣海关完税凭证相关的合同复印件" : "需向主管税务机关提供抵扣海关完税凭证相关的代理进口合同复印件", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// 更新向导界面
					this.wizard.UpateFjStatus();
				}
				// Returns the code on success, including when it had already been added.
				this.ShowFJ(dm);
				return dm;
			}
			else
				return "";
		}


		/// <summary>
		/// 添加存海关编码对应表和农产品抵扣清单
		/// </summary>
		public void AddPB012()
		{
			// 添加PB012存海关编码对应表
			UserControlClsbdm tp = new UserControlClsbdm();
			// Each page gets its data and period before LoadZenmetorData, and its colours before
			// LoadZenmetorControl. Only then is it added as a tab, which also hooks
			// ZenmetorChanged.
			tp.NsrBasicInfor = NsrBasicInfor;
			tp.NsrEnvironment = NsrEnvironment;
			tp.ZenmetorData = ZenmetorData;
			tp.SSQS = SSQS;
			tp.SSQZ = SSQZ;
			// The caption matters: GetNCPTable, NCPFS, NCPJE, NCPSE, ShowFJ and DeleteFj tell the
			// two PB012 pages from the PB010 page by ViewCaption.
			tp.ViewCaption = "农产品普通发票抵扣清单";
			tp.LoadZenmetorData();
			tp.BackColor = BackGroundColor;
			tp.BackgroundImage = BackGroundImage;
			tp.LoadZenmetorControl();
			AddTabPage(tp).Controls[0].BackgroundImage = BackGroundImage;
			UserControlClsbdm tp1 = new UserControlClsbdm();
			tp1.NsrBasicInfor = NsrBasicInfor;
			tp1.NsrEnvironment = NsrEnvironment;
			tp1.ZenmetorData = ZenmetorData;
			tp1.SSQS = SSQS;
			tp1.SSQZ = SSQZ;
			tp1.ViewCaption = "农产品收购凭证抵扣清单";
			tp1.LoadZenmetorData();
			tp1.BackColor = BackGroundColor;
			tp1.BackgroundImage = BackGroundImage;
			tp1.LoadZenmetorControl();
			AddTabPage(tp1).Controls[0].BackgroundImage = BackGroundImage;
			// "PB012" is added on every call, so a repeated call adds two more pages and a second
			// entry.
			fjList.Add("PB012");
		}

		public void AddPB010()
		{
			// ViewCaption is not set on this page. Other code tells the PB010 page apart by its
			// empty ViewCaption.
			UserControlClsbdm tp = new UserControlClsbdm();
			tp.NsrBasicInfor = NsrBasicInfor;
			tp.NsrEnvironment = NsrEnvironment;
			tp.ZenmetorData = ZenmetorData;
			tp.SSQS = SSQS;
			tp.SSQZ = SSQZ;
			tp.LoadZenmetorData();
			tp.BackColor = BackGroundColor;
			tp.BackgroundImage = BackGroundImage;
			tp.LoadZenmetorControl();
			AddTabPage(tp).Controls[0].BackgroundImage = BackGroundImage;
			fjList.Add("PB010");
		}
		
		public bool FjAdded(string dm)
		{
			return fjList.Contains(dm);
		}

		public bool FjFinished
		{
			get
			{
				// True as soon as any attachment code has been recorded.
				return fjList.Count > 0;
			}
		}

		/// <summary>
		/// 农产品抵扣份数
		/// </summary>
		public int NCPFS
		{
			get
			{
				// Adds FS over every captioned Clsbdm page, visible or not, and leaves out the
				// PB010 page; pages with 3 and 5 give 8. NCPJE and NCPSE sum JE and SE the same
				// way.
				int FS = 0;
				foreach (TabPage tp in this.tabControl1.TabPages)
					if (tp.Controls.Count > 0
						&& tp.Controls[0].Controls.Count > 0
						&& tp.Controls[0].Controls[0] is UserControlClsbdm)
					{
						UserControlClsbdm ctrl = tp.Controls[0].Controls[0] as UserControlClsbdm;
						if (ctrl.ViewCaption.Length > 0)
							FS += ctrl.FS;
					}
			
				return FS;
			}
		}

		/// <summary>
		/// 农产品抵扣进项金额
		/// </summary>
		public decimal NCPJE
		{
			get
			{
				decimal JE = 0;
				foreach (TabPage tp in this.tabControl1.TabPages)
					if (tp.Controls.Count > 0
						&& tp.Controls[0].Controls.Count > 0
						&& tp.Controls[0].Controls[0] is UserControlClsbdm)
					{
						UserControlClsbdm ctrl = tp.Controls[0].Controls[0] as UserControlClsbdm;
						if (ctrl.ViewCaption.Length > 0)
							JE += ctrl.JE;
					}
			
				return JE;
			}
		}

		/// <summary>
		/// 农产品抵扣税额
		/// </summary>
		public decimal NCPSE
		{
			get
			{
				decimal SE = 0;
				foreach (TabPage tp in this.tabControl1.TabPages)
					if (tp.Controls.Count > 0
						&& tp.Controls[0].Controls.Count > 0
						&& tp.Controls[0].Controls[0] is UserControlClsbdm)
					{
						UserControlClsbdm ctrl = tp.Controls[0].Controls[0] as UserControlClsbdm;
						if (ctrl.ViewCaption.Length > 0)
							SE += ctrl.SE;
					}
			
				return SE;
			}
		}

		/// <summary>
		/// 显示农产品抵扣清单，需要从附表一中调用
		/// </summary>
		public void ShowFJ(string dm)
		{
			if (FjAdded(dm))
			{
                // For PB012 or PB010, the matching tab is selected unless a Clsbdm page is already
                // showing, and PB012 picks the first captioned page. In every case the wizard then
                // receives fj and the code.
                if (dm == "PB012" || dm == "PB010")
                    if (!(currentUserControl is UserControlClsbdm))
					{
						foreach (TabPage tp in this.tabControl1.TabPages)
							if (tp.Controls.Count > 0
								&& tp.Controls[0].Controls.Count > 0
								&& tp.Controls[0].Controls[0] is UserControlClsbdm
								&& ((tp.Controls[0].Controls[0] as UserControlClsbdm).ViewCaption.Length > 0 && dm == "PB012"
								|| (tp.Controls[0].Controls[0] as UserControlClsbdm).ViewCaption.Length == 0 && dm == "PB010"))
							{
								tabControl1.SelectedTab = tp;
								break;
							}
					}
                wizard.Fj = fj;
                wizard.AddFj(dm);
			}
			else
			{
				// A PB012 that has not been added yet is created here; any other code that has not
				// been added does nothing.
				if (dm == "PB012")
					AddPB012();
			}
		}


		/// <summary>
		/// 窗体关闭前进行提示保存
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Asks only when the main page reports a change on a to-send return. Cancel keeps the
			// form open, and so does Yes when Save fails; No closes without saving.
			if (UserControlNSSBB.Instance.Modified && NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				DialogResult result = MessageBox.Show(this, "报表已修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Cancel || result == DialogResult.Yes && !this.Save())
					e.Cancel = true;
			}
		}
        private void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            // These three recalculations run on every change, including while LoadZenmetorControl
            // holds suspendRefreshCA.
            UserControlXSMX.Instance.CalculateReference(sender);
            UserControlJCXMMX.Instance.Calculate(sender);
            UserControlNSSBB.Instance.CalculateReference(sender);

            if (suspendRefreshCA)
                return;

            //利用CalculateReference计算JCXMMX后会触发userControl_ZenmetorChanged-》CalculateReference(UserControlXSMX.Instance)计算XMMX-》再完成界面计算，导致刷新CA失败。
            //临时解决办法，调用该函数时禁止刷新CA
            foreach (TabPage tp in this.tabControl1.TabPages)
                if (tp.Controls.Count > 0 && tp.Controls[0].Controls.Count > 0
                    && tp.Controls[0].Controls[0] is UserControlSBXMBase
                    && tp.MyVisible)
                {
                    // Wizard and Clsbdm pages are skipped, the same pages that Save leaves
                    // unsigned.
                    if (tp.Controls[0].Controls[0] is UserControlWizard
                        || tp.Controls[0].Controls[0] is UserControlClsbdm)
                        continue;
                    UserControlSBXMBase ctrl = tp.Controls[0].Controls[0] as UserControlSBXMBase;
                    ctrl.HideCA();
                    ctrl.DisableCALabel();
                }

            // Any edit made outside loading leaves the return unchecked and unsaved.
            Checked = false;
            wizard.UpdateCheck();
            Saved = false;
            wizard.UpdateSaveStatus();
        }
        public void ShowSZPM()
        {
            // Built once per process. Only rows with ZSXMDM "01" are kept. A missing or empty SL
            // becomes 0, so SL text "" gives 0, and a missing TZBZ becomes an empty string.
            if (dmTable == null)
            {
                string FileName = Path.Combine(NsrEnvironment.HedsjDirectory, "DM1_SB_ZSPM.xml");
                if (File.Exists(FileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // Read with the system default encoding; the reader is closed in finally even
                    // when parsing fails.
                    StreamReader sr = new StreamReader(FileName, System.Text.Encoding.Default);
                    try
                    {
                        doc.Load(sr);
                    }
                    finally
                    {
                        sr.Close();
                    }
                    dmTable = new DataTable();
                    dmTable.Columns.Add("DM");
                    dmTable.Columns.Add("MC");
                    dmTable.Columns.Add("SL", typeof(decimal));
                    dmTable.Columns.Add("TZBZ");
                    foreach (XmlElement element in doc.DocumentElement.SelectNodes("Row"))
                    {
                        if (element.SelectSingleNode("ZSXMDM").InnerText != "01")
                            continue;
                        XmlNode nodeTz = element.SelectSingleNode("TZBZ");
                        DataRow row = dmTable.NewRow();
                        row["DM"] = element.SelectSingleNode("ZSPMDM").InnerText;
                        row["MC"] = element.SelectSingleNode("ZSPMMC").InnerText;
                        XmlNode node = element.SelectSingleNode("SL");
                        row["SL"] = node == null || node.InnerText.Length == 0 ? 0 : decimal.Parse(node.InnerText);
                        row["TZBZ"] = nodeTz == null ? string.Empty : nodeTz.InnerText;
                        dmTable.Rows.Add(row);
                    }
                }
            }
            FormSZPM f = new FormSZPM();
            f.DMTable = dmTable;
            f.SMTable = UserControlXSMX.Instance.SZPMTable;
            // On OK, the XSMX page refreshes its item control, PMModified is set and the wizard is
            // updated. Cancel changes nothing.
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                UserControlXSMX.Instance.UpdateToSendSZPMControl();
                PMModified = true;
                this.wizard.UpdatePM();
            }
        }

        public StatusBarPanel StatusBarPanel
        {
            // Gives other code access to the status bar's prompt panel.
            get { return statusBarPanelPrompt; }
        }
        private void ShowSZDZ()
        {
            // Closing the old window first keeps at most one open.
            if (frmSzdz != null)
            {
                frmSzdz.Close();
                frmSzdz = null;
            }

            frmSzdz = new FormSzdz();
            frmSzdz.Zsxmdm = "01";
            frmSzdz.SBNY = NsrEnvironment.SBNY;
            frmSzdz.ReportHelper = helper;
            // To-send returns use the XSMX page's current DZInfo, and sent returns use the one
            // from the saved data.
            frmSzdz.LoadSzdzDataForSB00107(NsrEnvironment.HedsjDirectory, NsrEnvironment.CurFolder == FolderType.ToSend ? UserControlXSMX.Instance.DZInfo : UserControlXSMX.Instance.ZenmetorDZInfo);
            string s = frmSzdz.Dzse.ToString();

            // Placed against the form's right edge, level with the form's top.
            frmSzdz.Location = new Point(this.Width - frmSzdz.Width, this.Location.Y);
            frmSzdz.Show();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+S saves only while the save button is enabled, but the key is consumed either
            // way. F12 opens the SZDZ window for any folder, unlike the DZ button.
            if (keyData == (Keys.S | Keys.Control))
            {
                if (toolBarSave.Enabled)
                    Save();
                return true;
            }
            else if (keyData == Keys.F12)
            {
                this.ShowSZDZ();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }


        private void tabControl1_SelectionChanged(object sender, EventArgs e)
        {
            RefreshDeleteStatus();
            // Import is offered only for to-send returns on Clsbdm, JCXMMX, DJSEMX or YSFWKCXMQD
            // pages. Print and preview need a page other than the wizard.
            toolBarButtonImport.Enabled =
                NsrEnvironment.CurFolder == FolderType.ToSend
                && (currentUserControl is UserControlClsbdm || currentUserControl is UserControlJCXMMX
                || currentUserControl is UserControlDJSEMX || currentUserControl is UserControlYSFWKCXMQD);
            toolBarButtonZoom.Enabled = currentUserControl != null;
            toolBarButtonPrint.Enabled = toolBarButtonPreview.Enabled = currentUserControl != null
                && !(currentUserControl is UserControlWizard);
            // Each Finished flag is raised the first time its page is shown, and nothing in this
            // form lowers it again.
            if (currentUserControl is UserControlJCXMMX)
                FB104Finished = true;
            else if (currentUserControl is UserControlXSMX)
                FB101Finished = true;
            else if (currentUserControl is UserControlJXSEMX)
                FB103Finished = true;
            else if (currentUserControl is UserControlDJSEMX)
                FB106Finished = true;
            else if (currentUserControl is UserControlGDZCJXSEDK)
                FB107Finished = true;
            else if (currentUserControl is UserControlNSSBB)
                SB101Finished = true;

            // The WHSYJSF page receives the YSFWKCXMQD total on every tab change, whether or not
            // these pages are shown.
            UserControlWHSYJSF.Instance.SetKCXMBQFSE(UserControlYSFWKCXMQD.Instance.GetHJ());
        }
        private void RefreshDeleteStatus()
        {
            // False while NsrEnvironment is unset. JCXMMX and XSMX also need their CanDelete; the
            // other listed pages allow delete whenever they are shown.
            toolBarButtonDelete.Enabled = NsrEnvironment != null 
                && NsrEnvironment.CurFolder == FolderType.ToSend
                && ((currentUserControl is UserControlJCXMMX && UserControlJCXMMX.Instance.CanDelete)
                || currentUserControl is UserControlDJSEMX || currentUserControl is UserControlClsbdm
                || currentUserControl is UserControlXSMX && UserControlXSMX.Instance.CanDelete
                || currentUserControl is UserControlYSFWKCXMQD
                || currentUserControl is UserControlDeduction);
        }
        private void Instance_CurrentRowChanged(object sender, EventArgs e)
        {
            RefreshDeleteStatus();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }

        private void menuItemConvert2HTML_Click(object sender, EventArgs e)
        {
            // Output goes to a temp folder under the startup path, created when missing, and is
            // named after the tab title with ".htm".
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp\\"))
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            string fileName = Application.StartupPath + "\\temp\\" + tabControl1.SelectedTab.Title + ".htm";
            Panel pl = this.tabControl1.SelectedTab.Controls[0] as Panel;
            // The JCXMMX page is converted by SortedControl.ControlToHtml and opened maximized in
            // IExplore.exe. The Replace call collapses doubled backslashes in the path.
            if (currentUserControl is UserControlJCXMMX)
            {
                SortedControl.ControlToHtml(new Control[] { pl.Controls[0] }, fileName, 1);
                ProcessStartInfo psi = new ProcessStartInfo("IExplore.exe");
                psi.WindowStyle = ProcessWindowStyle.Maximized;
                psi.Arguments = fileName.Replace("\\\\", "\\");
                System.Diagnostics.Process.Start(psi);
            }
            else
            {
                FormHtmlPrint f = new FormHtmlPrint();
                f.PrintControls = new Control[1];
                // Other pages go through FormHtmlPrint with the panel scrolled back to the
                // top-left, so the output starts at the page's origin.
                pl.AutoScrollPosition = new Point(0, 0);
                f.PrintControls[0] = pl;
                f.FileName = fileName;
                f.ShowDialog(this);
            }
        }

        private void menuItemPageSetup_Click(object sender, EventArgs e)
        {
            // The dialog edits the settings stored under the page's PageSetupKey, which Print and
            // PrintPreview then apply.
            if (this.currentUserControl is UserControlSBXMBase)
            {
                UserControlSBXMBase ctrl = currentUserControl as UserControlSBXMBase;
                string accountDirectory = NsrEnvironment.AccountDirectory;
                FormZenmetorPageSetup f = new FormZenmetorPageSetup(ctrl.PageSetupKey, accountDirectory);
                f.ShowDialog();
            }
        }
    }
}
