/*
 * Hosts the four sheets of a key tax-source return, each a singleton user control in its own tab,
 * and drives their loading, tab visibility, printing, import and saving. LoadZenmetorData hands
 * the environment and taxpayer info to each sheet and loads the XML file. LoadZenmetorControl then
 * decides which tabs are shown: from the newest DJ_CJBBZ file in the to-send folder, and from the
 * loaded ZenmetorData otherwise, so the data must be loaded first. Save gathers every visible
 * sheet into one ZDSYSB object, optionally CA-signs it, and writes it under sbFileName. The static
 * formZdsy lets the sheets call SetNewSSQQ when the user picks another period.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Util;

using DevExpress.XtraPrinting;

using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Print;
using System.Xml;
using System.IO;
using System.Reflection;
using Crownwood.Magic.Controls;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
	/// <summary>
	/// 重点税源申报表。
	/// </summary>
    public partial class FormZdsy : SbxmBase
    {
        /// <summary>
        /// Built in the constructor rather than in InitializeComponent; the other members find each
        /// sheet through the nesting tab page, then panel, then user control.
        /// </summary>
        private Crownwood.Magic.Controls.TabControl tabControl1;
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
		private System.Windows.Forms.ToolBarButton toolBarImport;
		private System.Windows.Forms.ToolBarButton toolBarSeparator3;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarSum;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		private System.Windows.Forms.ToolBarButton toolBarButtonDR;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		/// <summary>
		/// Start and end of the reporting period. The SSQS setter keeps the end at the last day of
		/// the start month, but Save assigns both fields straight from the JBXX sheet.
		/// </summary>
		private DateTime ssqs;
        private DateTime ssqz;

        /// <summary>
        /// Set to the most recently constructed or loaded instance, so the static SetNewSSQQ and
        /// RefreshSSQ act on that form.
        /// </summary>
        static FormZdsy formZdsy;
        /// <summary>
        /// Within this class it is only written: cleared on each normal load and set to true just
        /// before an import.
        /// </summary>
        private bool isImport = false;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Maps a user control's type name to the tab page built for it, so that each control type
        /// gets only one page.
        /// </summary>
        Hashtable tabPageTable = new Hashtable();

        public FormZdsy()
        {
            InitializeComponent();

            System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 41);
            this.tabControl1.CausesValidation = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(706, 446);
            this.tabControl1.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.CausesValidation = true;
            panel1.Controls.Add(this.tabControl1);
            // BringToFront puts the fill-docked panel at the front of the z-order, which makes it
            // the last control docked, so it takes the space left beside the toolbar rather than
            // lying under it.
            this.Controls.Add(panel1);
            panel1.BringToFront();
            this.tabControl1.PositionTop = true;
            this.tabControl1.ShowArrows = true;
            this.tabControl1.ShrinkPagesToFit = false;

            // The order of these calls fixes the tab indexes that RefreshTabPageVisible, Check and
            // Save use: 0 is JBXX, 1 is Product, 2 is RealEstate and 3 is DCWJ.
            AddTabPage(UserControlJBXX.Instance);
            AddTabPage(UserControlProduct.Instance);
            AddTabPage(UserControlRealEstate.Instance);
            AddTabPage(UserControlDCWJ.Instance);

            // Size handlers are attached in Load, after all the pages exist; the selection handler
            // keeps the Delete button in step with the current sheet.
            this.Load += new EventHandler(FormZdsy_Load);
			this.tabControl1.SelectionChanged += new EventHandler(tabControl1_SelectionChanged);

            formZdsy = this;
        }

        /// <summary>
        /// Wraps the control in a scrollable, fill-docked panel with a 3D border, inside a new tab
        /// page titled with the control's Title. The page is built once per type name and then
        /// reused from tabPageTable.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string userControlName = userControl.GetType().Name;
            if (!tabPageTable.ContainsKey(userControlName))
            {
                TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
                tabPage.AutoScroll = true;
                tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
                tabPage.Name = "tabPage" + userControlName;
                tabPage.Size = new System.Drawing.Size(698, 418);
                tabPage.Title = userControl.Title;
                tabPage.CausesValidation = true;

                System.Windows.Forms.Panel userControlPanel = new System.Windows.Forms.Panel();
                userControlPanel.AutoScroll = true;
                userControlPanel.CausesValidation = true;
                userControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                userControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                userControlPanel.Name = "panel" + userControlName;
                tabPage.Controls.Add(userControlPanel);
                userControlPanel.Controls.Add(userControl);

                tabPageTable.Add(userControlName, tabPage);
            }
            // Runs on every call, so the cached page is added to the tab control even when it was
            // built earlier.
            this.tabControl1.TabPages.Add((Crownwood.Magic.Controls.TabPage)tabPageTable[userControlName]);
        }

        /// <summary>
        /// An empty string means the form may be filled in. Any folder other than 待发送, or a to-send
        /// form whose tabs are all hidden after LoadZenmetorControl, yields the "not yet approved"
        /// message.
        /// </summary>
        public override string GetLoadError()
        {
            if (NsrEnvironment.CurFolder == FolderType.待发送)
            {
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    if (tabPage.MyVisible)
                        return "";
                }
            }
            return "本表尚未核定，不可填写！";
        }

        /// <summary>
        /// Lays out the hosted control inside its resized page: it is centred when smaller than the
        /// page and pinned near the top-left when not.
        /// </summary>
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            TabPage tabPage = (TabPage)sender;
            // Page, then panel, then user control, the nesting built by AddTabPage.
            Control userControl = tabPage.Controls[0].Controls[0];
            if (userControl.Width < tabPage.Width)
            {
                // The Product and RealEstate grids are stretched to fill the page, leaving 24
                // pixels in all. For example, a 700-wide page gives a 676-wide control, which the
                // centring below places at Left 12.
                if (userControl is UserControlProduct || userControl is UserControlRealEstate)
                {
                    userControl.Width = tabPage.Width - 24;
                }
                userControl.Left = (tabPage.Width - userControl.Width) / 2;
            }
            else
            {
                userControl.Left = 8;
            }

            // For example, a 300-high control on a 418-high page gets Top (418 - 300) / 2 = 59; a
            // control taller than the page sits at Top 4 and the panel scrolls.
            if (userControl.Height < tabPage.Height)
            {
                userControl.Top = (tabPage.Height - userControl.Height) / 2;
            }
            else
            {
                userControl.Top = 4;
            }

            tabPage.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormZdsy));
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
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
			this.toolBarSum = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDR = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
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
			this.menuItemPrintPreview.Click += new System.EventHandler(this.PrintPreView);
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
			this.toolBar.Size = new System.Drawing.Size(477, 41);
			this.toolBar.TabIndex = 9;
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
			// FormZdsy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(477, 458);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormZdsy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "重点税源申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormZdsy_Closing);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Pages are already sized when Load fires, so each size handler is also called once
        /// directly to lay out the first view.
        /// </summary>
        private void FormZdsy_Load(object sender, EventArgs e)
        {
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);
                tabPage_SizeChanged(tabPage, e);
            }
            // Sets the initial enabled state of the Delete button for the tab that starts out
            // selected.
            tabControl1_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Built from Version, the taxpayer id, the item code (used twice) and the reporting month.
        /// For example, Version "1", id "X", code "Y" and March 2008 give "SB1_X_Y_Y_200803.xml".
        /// </summary>
        private string sbFileName
        {
            get
            {
                return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM +
                    "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        #region 所属期起止控制
        /// <summary>
        /// 所属期起
        /// </summary>
        public DateTime SSQS
        {
            get { return ssqs; }
            set
            {
                // Meant for a first-of-month value. 2008-02-01 gives an end of 2008-03-01 minus
                // one day, which is 2008-02-29; a mid-month value such as 2008-01-15 would give
                // 2008-02-14.
                ssqs = value;
                ssqz = ssqs.AddMonths(1).AddDays(-1);
            }
        }

        /// <summary>
        /// 所属期止
        /// </summary>
        public DateTime SSQZ
        {
            get { return ssqz; }
        }
        #endregion

        /// <summary>
        /// 从文件或数据对象中加载申报表数据
        /// </summary>
        public override void LoadZenmetorData()
        {
            // A normal load is not an import. It also makes this instance the target of the static
            // period handlers.
            isImport = false;
            formZdsy = this;
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    userControl.NsrEnvironment = NsrEnvironment;
                    userControl.NsrBasicInfor = NsrBasicInfor;
                }
            }

            // Sent forms are read from SentDirectory. Every other folder reads from
            // ToSendDirectory, which is where Save writes.
            string xmlFile = NsrEnvironment.CurFolder == FolderType.已发送 ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
            this.LoadZenmetorFile(xmlFile);
        }

        /// <summary>
        /// 当前纳税人所申报税种
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract()
        {
            // The code list and the name list are built in the same order, so the n-th code
            // matches the n-th name; the CASign entry, when present, comes last in both.
            SbxmAbstract sbxmAbstract = new SbxmAbstract();

            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            // FB041 is always listed. FB042, FB044 and FB046 are added only for sheets whose
            // NeedSB is set, each with its sheet's name.
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM + ",FB041";
            if (UserControlProduct.Instance.NeedSB)
                sbxmAbstract.Sbbdm += ",FB042";
            if (UserControlRealEstate.Instance.NeedSB)
                sbxmAbstract.Sbbdm += ",FB044";
            if (UserControlDCWJ.Instance.NeedSB)
                sbxmAbstract.Sbbdm += ",FB046";
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC + "," + UserControlJBXX.Instance.Title;
            if (UserControlProduct.Instance.NeedSB)
                sbxmAbstract.Sbbmc += "," + UserControlProduct.Instance.Title;
            if (UserControlRealEstate.Instance.NeedSB)
                sbxmAbstract.Sbbmc += "," + UserControlRealEstate.Instance.Title;
            if (UserControlDCWJ.Instance.NeedSB)
                sbxmAbstract.Sbbmc += "," + UserControlDCWJ.Instance.Title;
            if (NsrEnvironment.SaveCASign)
            {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名串";
            }
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxmAbstract.SE = "0";

            // Uses the fields as they stand, so the period written is the one last set by SSQS,
            // Save or the sheets' period change.
            sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
            sbxmAbstract.ZSXMDM = "";
            sbxmAbstract.ZSXMMC = "";
            sbxmAbstract.DZSE = "";

            return sbxmAbstract;
        }

        /// <summary>
        /// Copies the saved file from ToSendDirectory into the export path, overwriting any copy
        /// there, and reports it as a single row with a fixed form code and name.
        /// </summary>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);

            SBKZRow sbkz = new SBKZRow();
            sbkz.FILENAME = sbFileName;
            sbkz.SBBDM = "SB045";
            sbkz.SBBMC = "重点税源申报表";
            return new SBKZRow[] { sbkz };
        }

        /// <summary>
        /// Collects the files matching caFileSearchPattern in the current folder's directory and
        /// appends the form's own XML path last; that path is added whether or not the file exists.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string path = NsrEnvironment.CurFolder == FolderType.待发送 ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] files = Directory.GetFiles(path, this.caFileSearchPattern);
            string[] newFiles = new string[files.Length + 1];
            Array.Copy(files, newFiles, files.Length);
            newFiles[newFiles.Length - 1] = Path.Combine(path, sbFileName);

            return newFiles;
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, so an unsaved form still deletes cleanly.
        /// Any other I/O error propagates, and otherwise the result is true.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            string[] files = GetDataFileList();
            foreach (string file in files)
                File.Delete(file);

            return true;
        }

        public override void LoadZenmetorControl()
        {
            // Hiding every page first makes RefreshTabPageVisible see all of them as newly shown,
            // so loadTabPageList receives every visible sheet. If the refresh returns false, the
            // pages stay hidden and GetLoadError reports it.
            if (NsrEnvironment.CurFolder == FolderType.待发送)
            {
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    tabPage.MyVisible = false;
                }
            }
            // The return value is not used here; a failed refresh simply leaves no visible sheet.
            RefreshTabPageVisible(this.ssqs);

            ArrayList TabPageList = new ArrayList();
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0
                    && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                    TabPageList.Add(tabPage);
            }
            LoadZenmetorControl(TabPageList);

            // Import, Save, Check and Calc are only usable on a to-send form; sent forms are
            // read-only.
            this.toolBarButtonDR.Enabled = this.toolBarSave.Enabled = this.toolBarCheck.Enabled =
                this.toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.待发送;
        }

		/// <summary>
		/// Delete applies only to the grid sheets, and only while the form is still editable.
		/// </summary>
		private void tabControl1_SelectionChanged(object sender, EventArgs e)
		{
			toolBarDelete.Enabled = NsrEnvironment.CurFolder == FolderType.待发送 && (currentUserControl is UserControlProduct || currentUserControl is UserControlRealEstate);
		}

		/// <summary>
		/// Clicking the body of the Preview drop-down button previews; the menu items under it have
		/// their own Click handlers.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(toolBarSave))
			{
				Save();
			}
			else if (e.Button.Equals(toolBarClose))
			{
				this.Close();
			}
			else if (e.Button.Equals(toolBarPrint))
			{
				Print();
			}
			else if (e.Button.Equals(toolBarPreview))
			{
				PrintPreView(sender, e);
			}
			else if (e.Button.Equals(toolBarButtonDR))
			{
				Import();
			}
			else if (e.Button.Equals(toolBarDelete))
			{
				Delete();
			}
		}

		private void menuItemConvert2HTML_Click(object sender, EventArgs e)
		{
			// Renders the selected tab's scrolling panel, not just the user control, into
			// temp\yys.htm under the startup folder.
			Panel print = (Panel)((TabPage)tabControl1.SelectedTab).Controls[0] as Panel;
			FormHtmlPrint formHtmlPrint = new FormHtmlPrint();
			formHtmlPrint.PrintControls = new Control[] { print };
			// Scrolls back to the origin so the HTML capture starts at the top-left of the sheet.
			print.AutoScrollPosition = new Point(0, 0);
			if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			formHtmlPrint.FileName = Application.StartupPath + "\\temp\\yys.htm";
			formHtmlPrint.ShowDialog(this);
		}

		private void menuItemPageSetup_Click(object sender, EventArgs e)
		{
			// Page settings are stored per sheet under its PageSetupKey in the account directory.
			FormZenmetorPageSetup formsetPageSetup = new FormZenmetorPageSetup(currentUserControl.PageSetupKey, NsrEnvironment.AccountDirectory);
			// The wide grid sheets get landscape pages, a fixed width and left and right margins
			// of 1.
			if (currentUserControl is UserControlProduct || currentUserControl is UserControlRealEstate)
			{
				formsetPageSetup.AutoWidth = false;
				formsetPageSetup.Landscape = true;
				formsetPageSetup.LeftMargin = formsetPageSetup.RightMargin = 1m;
			}

			formsetPageSetup.ShowDialog(this);
		}

		/// <summary>
		/// Only the grid sheets support deleting rows; on the other tabs this does nothing.
		/// </summary>
		private void Delete()
		{
			if (currentUserControl is UserControlProduct)
				UserControlProduct.Instance.Delete();
			else if (currentUserControl is UserControlRealEstate)
				UserControlRealEstate.Instance.Delete();
		}

		/// <summary>
		/// The sheet hosted by the selected tab, or null when no tab is selected or the page lacks
		/// the panel-and-control nesting.
		/// </summary>
		private UserControlSBXMBase currentUserControl
		{
			get
			{
				if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Controls.Count > 0 && tabControl1.SelectedTab.Controls[0].Controls.Count > 0
					&& tabControl1.SelectedTab.Controls[0].Controls[0] is UserControlSBXMBase)
					return tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
				else
					return null;
			}
		}

        /// <summary>
        /// The grid sheets print themselves. Any other sheet is drawn through a DevExpress
        /// ContainerPrintLink, using the saved page settings applied to a fresh PrintingSystem.
        /// </summary>
        private void Print()
        {
            if (currentUserControl is UserControlProduct)
                UserControlProduct.Instance.Print();
            else if (currentUserControl is UserControlRealEstate)
                UserControlRealEstate.Instance.Print();
            else
            {
                PrintingSystem printingSystem = new PrintingSystem();
                string configDirectory = NsrEnvironment.AccountDirectory;
                FormZenmetorPageSetup formsetPageSetup = new FormZenmetorPageSetup(currentUserControl.PageSetupKey, configDirectory);
                formsetPageSetup.ZenmetorPageSetup(ref printingSystem);
                ContainerPrintLink link = new ContainerPrintLink(printingSystem);
                // The draw area is 4 pixels wider than the control and exactly its height, taken
                // from the control's origin.
                link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
                link.Container = currentUserControl;
                link.ContainerTopLeft = new Point(0, 0);
                link.Print();
            }
        }

        /// <summary>
        /// Same rendering path as Print, but it opens the preview window owned by this form instead
        /// of printing.
        /// </summary>
        private void PrintPreView(object sender, System.EventArgs e)
        {
            if (currentUserControl is UserControlProduct)
                UserControlProduct.Instance.PrintPreview();
            else if (currentUserControl is UserControlRealEstate)
                UserControlRealEstate.Instance.PrintPreview();
            else
            {
                PrintingSystem printingSystem = new PrintingSystem();
                string configDirectory = NsrEnvironment.AccountDirectory;
                FormZenmetorPageSetup formsetPageSetup = new FormZenmetorPageSetup(currentUserControl.PageSetupKey, configDirectory);
                formsetPageSetup.ZenmetorPageSetup(ref printingSystem);
                ContainerPrintLink link = new ContainerPrintLink(printingSystem);
                link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
                link.Container = currentUserControl;
                link.ContainerTopLeft = new Point(0, 0);
                link.PrintPreview(this);
            }
        }

        private void Import()
        {
            OpenFileDialog xmlFileDialog = new OpenFileDialog();
            xmlFileDialog.Filter = "申报表文件(*.xml)|*.xml";
            // Only one .xml file can be picked; cancelling the dialog leaves the form unchanged.
            xmlFileDialog.Multiselect = false;

            if (xmlFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The isImport flag is set before the file is loaded so that loading can tell an
                // import from a normal open. LoadZenmetorControl then rebuilds the visible tabs for the
                // imported data.
                isImport = true;

                this.LoadZenmetorFile(xmlFileDialog.FileName);
                this.LoadZenmetorControl();
            }
        }

        /// <summary>
        /// Returns false to stop a save. Save calls emptyCheck just before this, so on that path
        /// the third condition below holds and a failing DCWJ check always stops it.
        /// </summary>
        private bool Check()
        {
            // The last tab is index 3, so a failing DCWJ check moves the user to that sheet.
            if (tabControl1.TabPages[3].MyVisible && !UserControlDCWJ.Instance.Check() && UserControlJBXX.Instance.emptyCheck())
            {
                tabControl1.SelectedTab = tabControl1.TabPages[tabControl1.TabPages.Count - 1];
                return false;
            }
            else
            {
                // Product and RealEstate are checked only when shown; with && a failing Product
                // check skips the RealEstate check.
                bool result = true;
                if (tabControl1.TabPages[1].MyVisible)
                    result = result && UserControlProduct.Instance.Check();
                if (tabControl1.TabPages[2].MyVisible)
                    result = result && UserControlRealEstate.Instance.Check();
                return result;
            }
        }

        /// <summary>
        /// 申请变动所属期起止
        /// </summary>
        public static void SetNewSSQQ(DateTimePicker dateTimePicker)
        {
            // The latest allowed period start is the first day of the month before the reporting
            // month. For example, a reporting month of May 2008 gives 2008-04-01.
            DateTime dqssq = new DateTime(formZdsy.NsrEnvironment.SBNY.AddMonths(-1).Year, formZdsy.NsrEnvironment.SBNY.AddMonths(-1).Month, 1);

            // The picked date is cut to its month start and clamped. Continuing the example,
            // picking 2008-07-20 gives 2008-07-01, which is later than 2008-04-01 and so becomes
            // 2008-04-01.
            DateTime newssq = new DateTime(dateTimePicker.Value.Year, dateTimePicker.Value.Month, 1);
            if (newssq > dqssq)
                newssq = dqssq;
            // A later year is capped at December 2008. For example, with a reporting month of
            // March 2010 a pick of June 2009 passes the first clamp but becomes 2008-12-01 here.
            if (newssq.Year > 2008)
                newssq = new DateTime(2008, 12, 1);

            // On failure RefreshTabPageVisible has left the tabs as they were and SSQS keeps its
            // old value.
            bool sucess = formZdsy.RefreshTabPageVisible(newssq);
            if (sucess)
                formZdsy.SSQS = newssq;
            // BeginInvoke posts these calls to the picker's message queue, so they run in this
            // order after the current event has finished. RefreshSSQ pushes the period to every
            // sheet, which on failure is the unchanged one; then comes either the error box or the
            // reload of newly shown tabs.
            dateTimePicker.BeginInvoke(new MethodInvoker(RefreshSSQ));
            if (!sucess)
                dateTimePicker.BeginInvoke(new MethodInvoker(ShowSSQError));
            else
                dateTimePicker.BeginInvoke(new MethodInvoker(formZdsy.ReLoadZenmetorControl));
        }

        /// <summary>
        /// Sends the form's current period to all four sheets, whether or not their tabs are
        /// visible.
        /// </summary>
        public static void RefreshSSQ()
        {
            UserControlJBXX.Instance.SetNewSSQQ(formZdsy.SSQS, formZdsy.SSQZ);
            UserControlProduct.Instance.SetNewSSQQ(formZdsy.SSQS, formZdsy.SSQZ);
            UserControlRealEstate.Instance.SetNewSSQQ(formZdsy.SSQS, formZdsy.SSQZ);
            UserControlDCWJ.Instance.SetNewSSQQ(formZdsy.SSQS, formZdsy.SSQZ);
        }

        /// <summary>
        /// The tabs that the last to-send RefreshTabPageVisible turned from hidden to visible;
        /// ReLoadZenmetorControl loads only these, so sheets already shown keep their state.
        /// </summary>
        ArrayList loadTabPageList = new ArrayList();
        public void ReLoadZenmetorControl()
        {
            LoadZenmetorControl(loadTabPageList);
        }

        /// <summary>
        /// Loads each listed tab that is still visible. Each is styled with the form's background,
        /// enabled only on a to-send form, and then asked to load itself.
        /// </summary>
        public void LoadZenmetorControl(ArrayList tabPageList)
        {
            foreach (TabPage tabPage in tabPageList)
            {
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    tabPage.Controls[0].BackgroundImage = BackGroundImage;
                    tabPage.Controls[0].Controls[0].Enabled = NsrEnvironment.CurFolder == FolderType.待发送;
                    UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    userControl.BackColor = BackGroundColor;
                    userControl.BackgroundImage = BackGroundImage;
                    userControl.LoadZenmetorControl();
                    // JBXX is told whether the 07 sheet applies. The flag is computed in
                    // RefreshTabPageVisible, before this runs.
                    if (userControl is UserControlJBXX)
                        (userControl as UserControlJBXX).IsGyqy = isGyqy;
                }
            }
        }

        public static void ShowSSQError()
        {
            MessageBox.Show("当前所属期无可填写报表，请重新选择所属期！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Set to true when the registration file lists code 07; this class never sets it back to
        /// false.
        /// </summary>
        public bool isGyqy = false;
        /// <summary>
        /// Shows the tabs that apply to the period ssqq and selects the first visible one. It
        /// returns false only on a to-send form whose registration file lists no matching sheet,
        /// and in that case the visibility is left unchanged.
        /// </summary>
        public bool RefreshTabPageVisible(DateTime ssqq)
        {
            if (NsrEnvironment.CurFolder == FolderType.待发送)
            {
                // Cleared first, so after a failed refresh ReLoadZenmetorControl has nothing to
                // load.
                loadTabPageList.Clear();

                ArrayList bblist = new ArrayList();
                // Of the matching files, the last name in sorted order is read. With no such file
                // the list stays empty, every tab ends hidden, and true is still returned.
                string[] cjbbzfiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_CJBBZ*");
                if (cjbbzfiles.Length > 0)
                {
                    Array.Sort(cjbbzfiles);

                    XmlDocument cjbbzDoc = new XmlDocument();
                    cjbbzDoc.XmlResolver = null;
                    cjbbzDoc.Load(cjbbzfiles[cjbbzfiles.Length - 1]);
                    foreach (XmlNode rowNode in cjbbzDoc.SelectNodes("/DJ_CJBBZ/CJBBZ/Row"))
                    {
                        // Only codes 06 to 09 are kept; each one maps to one of the four tabs in
                        // the switch below.
                        if (string.Compare(rowNode["BBDM"].InnerText, "06") == 0 || string.Compare(rowNode["BBDM"].InnerText, "07") == 0
                            || string.Compare(rowNode["BBDM"].InnerText, "08") == 0 || string.Compare(rowNode["BBDM"].InnerText, "09") == 0)
                        {
                            // The yyyyMM strings are fixed width, so string order equals date
                            // order. For example, for June 2008 a QSBSNY of "20080101" gives
                            // "200801", which is not later than "200806", so the row starts in
                            // time.
                            if (string.Compare(ssqq.ToString("yyyyMM"), rowNode["QSBSNY"].InnerText.Substring(0, 6)) >= 0)
                            {
                                // An empty ZZBSNY means the sheet has no end. Otherwise the period
                                // must not be later than its first six characters; for example,
                                // "20081231" keeps June 2008.
                                if (rowNode["ZZBSNY"].InnerText == null || rowNode["ZZBSNY"].InnerText.Length == 0
                                    || string.Compare(ssqq.ToString("yyyyMM"), rowNode["ZZBSNY"].InnerText.Substring(0, 6)) <= 0)
                                    bblist.Add(rowNode["BBDM"].InnerText);
                            }
                        }
                    }
                    if (bblist.Count == 0)
                        return false;
                }

                // Records the old visibility so the loop below can tell which tabs have just been
                // turned on.
                Hashtable originVisibleTable = new Hashtable();
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    originVisibleTable.Add(tabPage, tabPage.MyVisible);
                    tabPage.MyVisible = false;
                }

                foreach (string bbdm in bblist)
                {
                    switch (bbdm)
                    {
                        case "06":
                            tabControl1.TabPages[0].MyVisible = true;
                            break;
                        case "07":
                            tabControl1.TabPages[1].MyVisible = true;
                            isGyqy = true;
                            break;
                        case "08":
                            // The RealEstate and DCWJ sheets are shown only for quarter-end months
                            // (March, June, September and December), because month % 3 is 0 for
                            // exactly those.
                            tabControl1.TabPages[2].MyVisible = ssqq.Month % 3 == 0;
                            break;
                        case "09":
                            tabControl1.TabPages[3].MyVisible = ssqq.Month % 3 == 0;
                            break;
                        default:
                            break;
                    }
                }

                // Only tabs that went from hidden to visible are queued for loading.
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    if (tabPage.MyVisible && !(bool)originVisibleTable[tabPage])
                        loadTabPageList.Add(tabPage);
                }
            }
            else
            {
                // A form that is not in the to-send folder shows exactly the sheets whose body
                // parts are present in the loaded data.
                tabControl1.TabPages[0].MyVisible = (this.ZenmetorData as ZDSYSB).Body.Datazb != null;
                tabControl1.TabPages[1].MyVisible = (this.ZenmetorData as ZDSYSB).Body.DataB2 != null;
                tabControl1.TabPages[2].MyVisible = (this.ZenmetorData as ZDSYSB).Body.DataB4 != null;
                tabControl1.TabPages[3].MyVisible = (this.ZenmetorData as ZDSYSB).Body.DataB5 != null;
            }

            // Selects the first visible tab and then recalculates and repaints the tab strip so
            // that the hidden tabs disappear.
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.MyVisible)
                {
                    tabControl1.SelectedTab = tabPage;
                    break;
                }
            }
            tabControl1.Recalculate();
            tabControl1.Refresh();
            return true;
        }

        /// <summary>
        /// Validates the visible sheets, builds a ZDSYSB with a header from the environment and the
        /// body parts written by each sheet, signs it if required, then writes it to the to-send
        /// folder. Returns false, with nothing written, when a check fails or the signing password
        /// is not given.
        /// </summary>
        private bool Save()
        {
            // The period in the file comes from the JBXX sheet; these assignments bypass the SSQS
            // setter.
            ssqs = UserControlJBXX.Instance.SSQS;
            ssqz = UserControlJBXX.Instance.SSQZ;

            if (!UserControlJBXX.Instance.emptyCheck())
                return false;

            if (!Check())
                return false;

            ZDSYSB zenmetor = new ZDSYSB();
            ZDSYSBHead head = new ZDSYSBHead();

            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SBBDM = NsrEnvironment.SBXMDM;
            head.SBBMC = NsrEnvironment.SBXMMC;
            head.SBBLX = "0";
            head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            head.SSQS = ssqs.ToString("yyyyMMdd");
            head.SSQZ = ssqz.ToString("yyyyMMdd");
            head.ZSXMDM = "";
            head.ZSXMMC = "";
            head.SE = "0";
            zenmetor.Head = head;

            zenmetor.Body = new ZDSYSBBody();
            // Each visible sheet writes its own part into the shared body; hidden sheets add
            // nothing, so their parts stay unset and the sent-folder view hides them.
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    (tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetor);
                }
            }

            if (NsrEnvironment.SaveCASign)
            {
                // A null password stops the save before anything is written.
                string password = GetCAPassword();
                if (password == null)
                    return false;

                zenmetor.CASign = new CASign();
                ArrayList arrayList = new ArrayList();
                // Every visible sheet except DCWJ gets its own signature item. The return is
                // serialized into ZenmetorStream again before each item, so each signature covers the
                // sheet data with CASign already attached but its BDList still empty.
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    if (tabControl1.TabPages[i].Controls.Count > 0 && tabControl1.TabPages[i].Controls[0].Controls.Count > 0 &&
                        tabControl1.TabPages[i].MyVisible && tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        if (tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlDCWJ)
                            continue;
                        ZenmetorStream = new MemoryStream();
                        StaticLib.Serial(zenmetor, ZenmetorStream);
                        arrayList.Add((tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(password));
                    }
                }
                // One signature item per signed sheet, in tab order.
                zenmetor.CASign.BDList = new CASignItem[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                    zenmetor.CASign.BDList[i] = (CASignItem)arrayList[i];
            }

            // The file name matches the one LoadZenmetorData, GenerateSBKZRows and GetDataFileList
            // look for.
            StaticLib.Serial(zenmetor, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));

            this.TriggerSaveEvent();

            MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Asks to save when any visible sheet reports Modified. Yes saves and keeps the form open
        /// if validation or saving fails, No closes without saving, and Cancel keeps the form open.
        /// </summary>
        private void FormZdsy_Closing(object sender, CancelEventArgs e)
        {
            bool saved = true;
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControl userControl = tabPage.Controls[0].Controls[0] as UserControl;
                    if (userControl is UserControlProduct && (userControl as UserControlProduct).Modified) saved = false;
                    if (userControl is UserControlRealEstate && (userControl as UserControlRealEstate).Modified) saved = false;
                    if (userControl is UserControlJBXX && (userControl as UserControlJBXX).Modified) saved = false;
                    if (userControl is UserControlDCWJ && (userControl as UserControlDCWJ).Modified) saved = false;
                }
            }

            if (!saved)
            {
                DialogResult dr = MessageBox.Show("申报表已被修改，要保存吗？", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Validation runs here and again inside Save; either failure cancels the
                    // close.
                    if (!UserControlJBXX.Instance.emptyCheck() || !Check())
                        e.Cancel = true;
                    else if (!Save())
                        e.Cancel = true;
                }
                else if (dr == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }
    }
}
