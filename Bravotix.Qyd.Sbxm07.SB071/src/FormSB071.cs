/*
 * Builds the battery consumption-tax return window: a toolbar over a tabbed panel holding four
 * shared singleton user controls (battery, exemption, agency, deduction). LoadZenmetorData reads
 * the saved XML for the period and hands it to every page, LoadZenmetorControl then builds code
 * lists, sets page visibility and loads each visible page, and only after both have run can Save,
 * Print or the summary methods be used. Save validates the deduction page, gathers a head plus
 * each visible page's data into one object, optionally signs it per page, and writes it to the
 * to-send folder. The battery control's Tax value feeds the header amount, the summary, the save
 * message and the tax-breakdown window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;
using Crownwood.Magic.Controls;
using DevExpress.XtraPrinting;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.SB071
{
	/// <summary>
	/// FormSB071 的摘要说明。
	/// </summary>
	public class FormSB071 : SbxmBase
	{
		/// <summary>
		/// With pages added in CreateControls order, index 1 is the UserControlJM page and index 3
		/// the UserControlDeduction page; LoadZenmetorControl shows or hides both together, so
		/// changing the add order changes which pages these constants affect.
		/// </summary>
		private const int deductionPageIndex = 1; //抵扣方式page索引
		/// <summary>
		/// Check tests this page's visibility before running the deduction validation.
		/// </summary>
		private const int deduction2PageIndex = 3; //销售鞭炮焰火 外购乘用车、中轻型商用客车已税消费品 抵扣方式page索引
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		#region 主菜单
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		#endregion
		#region 工具栏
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
		#endregion
		private TabControl tabControl1;
		private System.Windows.Forms.Panel panelZenmetor;
		/// <summary>
		/// Non-modal tax-breakdown window opened from the toolbar; ShowSzdzInfo replaces it on each
		/// click.
		/// </summary>
		private FormSzdz frmSzdz;
		#region 构造函数
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// InitializeComponent must run first because CreateControls adds the tab control into
		/// panelZenmetor, which it creates.
		/// </summary>
		public FormSB071()
		{
			InitializeComponent();
			CreateControls();
		}
		/// <summary>
		/// Tab order here fixes the page indexes used everywhere else: 0 battery, 1 exemption, 2
		/// agency, 3 deduction.
		/// </summary>
		private void CreateControls()
		{
			#region tabControl
			tabControl1=new TabControl();
			tabControl1.Dock=DockStyle.Fill;
			tabControl1.Location=new Point(0,41);
			tabControl1.CausesValidation=true;
			tabControl1.Name="tabControl1";
			tabControl1.SelectedIndex=0;
			tabControl1.Size=new Size(706, 446);
			tabControl1.TabIndex=1;
			tabControl1.PositionTop=true;
			tabControl1.ShowArrows=true;
			tabControl1.ShrinkPagesToFit=false;
			panelZenmetor.Controls.Add(tabControl1);

			//电池
			AddTabPage(UserControlBattery.Instance);
			//减免税
			AddTabPage(UserControlJM.Instance);
			//代征罚款代扣代缴
			AddTabPage(UserControlAgency.Instance);
			//抵扣
			AddTabPage(UserControlDeduction.Instance);

			// Attached after the pages exist so the delete button state follows whichever page is
			// selected.
			tabControl1.SelectionChanged += new EventHandler(tabControl1_SelectionChanged);
			
			//减免税Calculation
			UserControlJM.Instance.OnInterCalculation+=new EventHandler(Instance_OnInterCalculation);
			#endregion
		}
		/// <summary>
		/// Each page holds a bordered fill panel which in turn holds the user control, so
		/// page.Controls[0].Controls[0] is always the user control; every loop in this class
		/// depends on that two-level nesting.
		/// </summary>
		private void AddTabPage(UserControlSBXMBase userControl)
		{
			string controlName=userControl.GetType().Name;
			TabPage tabPage=new TabPage();
			tabPage.AutoScroll=true;
			tabPage.Font=new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			tabPage.Name="tabPage"+controlName;
			tabPage.Size = new System.Drawing.Size(698, 418);
			tabPage.Title=userControl.Title;
			tabPage.CausesValidation=true;
			tabPage.SizeChanged+=new EventHandler(tabPage_SizeChanged);
			Panel panel=new Panel();
			panel.AutoScroll=true;
			panel.CausesValidation=true;
			panel.BorderStyle=BorderStyle.FixedSingle;
			panel.Dock=DockStyle.Fill;
			panel.Name="panel"+controlName;
			tabPage.Controls.Add(panel);
			panel.Controls.Add(userControl);
			userControl.Load+=new EventHandler(userControl_Load);
			tabControl1.TabPages.Add(tabPage);
		}
		/// <summary>
		/// Walks the same tab, panel, control nesting as AddTabPage and returns null when no tab is
		/// selected or the page is empty; Save, Print and PrintPreview use the result without a
		/// null check, so they need a selected populated page.
		/// </summary>
		private Control currentUserControl
		{
			get
			{
				if(tabControl1.SelectedTab!=null&&tabControl1.SelectedTab.Controls.Count>0&&tabControl1.SelectedTab.Controls[0].Controls.Count>0)
					return tabControl1.SelectedTab.Controls[0].Controls[0];
				return null;
			}
		}
		/// <summary>
		/// Centres the user control inside the page when it is smaller than the page, otherwise
		/// pins it near the top-left. Example: page width 698, control width 600 gives Left = (698
		/// - 600) / 2 = 49; a control 800 wide gets Left = 8.
		/// </summary>
		private void tabPage_SizeChanged(object sender, EventArgs e)
		{
			Control tabPage=sender as Control;
			Control control=tabPage.Controls[0].Controls[0];
			if(control.Width<tabPage.Width)
				control.Left=(tabPage.Width-control.Width)/2;
			else
				control.Left=8;
			if(control.Height<tabPage.Height)
				control.Top=(tabPage.Height-control.Height)/2;
			else
				control.Top=4;
			tabPage.Refresh();
		}
		/// <summary>
		/// The sender's parent is the panel and its parent the tab page, so the first layout
		/// happens once the control has loaded and knows its size.
		/// </summary>
		private void userControl_Load(object sender, EventArgs e)
		{
			tabPage_SizeChanged((sender as Control).Parent.Parent,e);
		}
		#endregion

		#region Dispose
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
		#endregion

		#region InitializeComponent
		/// <summary>
		/// imageListToolBar is not declared here, so it comes from the base form; its image stream
		/// is loaded from this form's resources before the toolbar uses it.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB071));
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			#region 主菜单
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			#endregion
			#region 工具栏(菜单)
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
			#endregion
            this.panelZenmetor = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			#region 快捷菜单
			//
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{this.menuItemPrintPreview,
																					   this.menuItemPageSetup,
																					   this.menuItemConvert2HTML});
			// 
			// menuItemPrintPreview
			// 
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			this.menuItemPrintPreview.Click += new System.EventHandler(this.PrintPreview);
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			this.menuItemPageSetup.Click += new System.EventHandler(PageSetup);
			//
			// menuItemConvert2HTML
			//
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text="转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(Export2HTML);
			#endregion
			#region 工具栏
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[]{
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
			this.toolBar.Size = new System.Drawing.Size(704, 41);
			this.toolBar.TabIndex = 9;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText="保存申报表";
			// 
			// toolBarPrint
			// 
			this.toolBarPrint.ImageIndex = 3;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText="打印当前申报表";
			// 
			// toolBarPreview
			// 
			this.toolBarPreview.DropDownMenu = this.contextMenu;
			this.toolBarPreview.ImageIndex = 4;
			this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarPreview.Text = "预览";
			this.toolBarPreview.ToolTipText="打印预览";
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
			this.toolBarRefresh.ToolTipText="打印设置";
			this.toolBarRefresh.Visible = false;
			// 
			// toolBarCheck
			// 
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			this.toolBarCheck.ToolTipText="审核申报表与附件之间的逻辑关系";
			this.toolBarCheck.Visible = false;
			// 
			// toolBarSearch
			// 
			this.toolBarSearch.ImageIndex = 15;
			this.toolBarSearch.Text = "查找";
			this.toolBarSearch.ToolTipText="查找清单";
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
			this.toolBarAttachment.ToolTipText="添加附件";
			this.toolBarAttachment.Visible = false;
			// 
			// toolBarAdd
			// 
			this.toolBarAdd.ImageIndex = 20;
			this.toolBarAdd.Text = "新增";
			this.toolBarAdd.ToolTipText="新增";
			this.toolBarAdd.Visible = false;
			// 
			// toolBarDelete
			// 
			this.toolBarDelete.ImageIndex = 8;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText="删除选中的发票";
			// 
			// toolBarModify
			// 
			this.toolBarModify.ImageIndex = 21;
			this.toolBarModify.Text = "修改";
			this.toolBarModify.ToolTipText="修改";
			this.toolBarModify.Visible = false;
			// 
			// toolBarAutofill
			// 
			this.toolBarAutofill.ImageIndex = 14;
			this.toolBarAutofill.Text = "填充";
			this.toolBarAutofill.ToolTipText="自动填充棕色及绿色单元中的数据";
			this.toolBarAutofill.Visible = false;
			// 
			// toolBarImport
			// 
			this.toolBarImport.ImageIndex = 10;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText="从外部文件或台帐导入数据";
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
			this.toolBarCalc.ToolTipText="带征信息";
			this.toolBarCalc.Visible = true;
			// 
			// toolBarSum
			// 
			this.toolBarSum.ImageIndex = 23;
			this.toolBarSum.Text = "求和";
			this.toolBarSum.ToolTipText="求和";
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
			this.toolBarButtonDR.ToolTipText="导入";
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 0;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText="帮助";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText="关闭退出";
			#endregion
			// 
			// panelZenmetor
			// 
			this.panelZenmetor.AutoScroll = true;
			this.panelZenmetor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZenmetor.Location = new System.Drawing.Point(0, 41);
			this.panelZenmetor.Name = "panelZenmetor";
			this.panelZenmetor.Size = new System.Drawing.Size(704, 445);
			this.panelZenmetor.TabIndex = 10;
            // 
            // FormSB071
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(704, 486);
            this.Controls.Add(this.panelZenmetor);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSB071";
            this.Text = "电池消费税纳税申报表";
            this.ResumeLayout(false);

		}
		#endregion

		#region 属性
		/// <summary>
		/// Name of the saved data file, built as "SB" + Version + "_" + taxpayer id + "_" + code +
		/// "_" + code + "_" + period as yyyyMM + ".xml"; for code C it reads
		/// SB{Version}_{id}_C_C_{yyyyMM}.xml. Load, save, delete and export all locate the file
		/// through this name.
		/// </summary>
		private string sbFileName
		{
			get
			{
				return "SB"+Version+"_"+NsrBasicInfor.Nsrsbh+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			}
		}
		#endregion
		
		#region 方法
		
		/// <summary>
		/// Clears the loaded flag so no page reacts to partial state, resets shared data on every
		/// page, then loads the file for the current folder.
		/// </summary>
		public override void LoadZenmetorData()
		{
            ZenmetorControlLoaded = false;

			DJ_SZPM dataSZRow = base.LoadSZPM(false);
			// Cleared first so that, when no file exists, pages receive null and start empty
			// rather than keeping the previous period's data.
			ZenmetorData=null;
            foreach (TabPage tabPage in tabControl1.TabPages)
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    control.NsrEnvironment = NsrEnvironment;
                    control.NsrBasicInfor = NsrBasicInfor;
                    control.ZenmetorData = null;
                }
	
			// Sent returns are read from the sent directory; any other folder reads from the
			// to-send directory.
			string file=NsrEnvironment.CurFolder==FolderType.SENT?Path.Combine(NsrEnvironment.SentDirectory,sbFileName):Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName);
			LoadZenmetorFile(file);
		}

        /// <summary>
        /// When the file is absent ZenmetorData stays null and each page loads with no data.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            if (File.Exists(fileName))
                ZenmetorData = StaticLib.DeSerialize(fileName, typeof(Data.Zenmetor07.SB071));
            // Sent returns take their tax period from the stored head (yyyyMMdd strings) and copy
            // it into both the helper and this form; this path needs the file to have been
            // deserialized.
            if (NsrEnvironment.CurFolder == FolderType.SENT)
            {
                Helper.SSQS = SSQS = DateTime.ParseExact((ZenmetorData as Data.Zenmetor07.SB071).Head.SSQS, "yyyyMMdd", null);
                Helper.SSQZ = SSQZ = DateTime.ParseExact((ZenmetorData as Data.Zenmetor07.SB071).Head.SSQZ, "yyyyMMdd", null);
            }
            // Data and the period go onto each page before its own LoadZenmetorData, because the
            // page reads them while loading.
            foreach (TabPage tabPage in tabControl1.TabPages)
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    control.ZenmetorData = ZenmetorData;
                    control.SSQS = SSQS;
                    control.SSQZ = SSQZ;
                    control.LoadZenmetorData();
                }
        }

		/// <summary>
		/// The Begin/EndLoadCodeList pair brackets all page loading so the pages can use the code
		/// lists built from the loaded data.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			((Helper as SB071Helper)).BeginLoadCodeList();
			((Helper as SB071Helper)).LoadMyCodeList(this.ZenmetorData);
			this.helper.LoadDeductionCodeList(this.ZenmetorData);
            // Both deduction-related pages are shown only when the deduction code list has
            // entries; hidden pages are not loaded here and are skipped by Save.
            tabControl1.TabPages[deductionPageIndex].MyVisible = tabControl1.TabPages[deduction2PageIndex].MyVisible = helper.DeductionCodeList.Count > 0;
            foreach (TabPage tabPage in tabControl1.TabPages)
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                {
                    tabPage.Controls[0].BackgroundImage = BackGroundImage;
                    UserControlSBXMBase control = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
                    control.BackColor = BackGroundColor;
                    control.BackgroundImage = BackGroundImage;
                    control.LoadZenmetorControl();
                }
			((Helper as SB071Helper)).EndLoadCodeList();

			// Always returns to the battery page after a load.
			tabControl1.SelectedTab=tabControl1.TabPages[0];
            ZenmetorControlLoaded = true;
            // Save, import, check and the tax-breakdown button are enabled only for returns in the
            // to-send folder; sent returns are read-only.
            toolBarButtonDR.Enabled = toolBarSave.Enabled = toolBarCheck.Enabled = toolBarCalc.Enabled = NsrEnvironment.CurFolder == FolderType.TOSND;
		}

		/// <summary>
		/// Commits the current page's pending edit before validation so the last typed value is
		/// included.
		/// </summary>
		private void Save()
		{
            (currentUserControl as UserControlSBXMBase).PostEditor();
			// A failed check stops here, before any file is written.
			if(!Check())return;
			Data.Zenmetor07.SB071 zenmetorData=new Data.Zenmetor07.SB071();
			#region 应税消费税程序acHead
			ZenmetorHead acHead=new ZenmetorHead();
			acHead.NSRSBH=NsrBasicInfor.Nsrsbh;
			acHead.NSRMC=NsrBasicInfor.Nsrmc;
			acHead.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			acHead.SBBMC=NsrEnvironment.SBXMMC;
            acHead.ZSXMMC = "消费税";
			acHead.SBBDM=NsrEnvironment.SBXMDM;
			acHead.SBBLX="0";
			acHead.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd HHmmss");
			acHead.SSQS=SSQS.ToString("yyyyMMdd");
			acHead.SSQZ=SSQZ.ToString("yyyyMMdd");
			acHead.ZSXMDM="03";
			// Zero is written as "0"; other values use "###0.#0", so 1234.5 becomes "1234.50".
			acHead.SE=UserControlBattery.Instance.Tax!=decimal.Zero?UserControlBattery.Instance.Tax.ToString("###0.#0"):"0";
			zenmetorData.Head=acHead;
			#endregion
			#region Data
			zenmetorData.Body=new SB071Body();
			zenmetorData.Body.DataHead=new FormHead();
			zenmetorData.Body.DataHead.DZ=NsrBasicInfor.Jydz;
			zenmetorData.Body.DataHead.JJLX=string.Empty;
			zenmetorData.Body.DataHead.ZCLX=NsrBasicInfor.Djlxmc;
			zenmetorData.Body.DataHead.KHYH=NsrBasicInfor.Khyhmc;
			zenmetorData.Body.DataHead.KHZH=NsrBasicInfor.Khzh;
			zenmetorData.Body.DataHead.NSRNM=NsrBasicInfor.Nsrnm;
			zenmetorData.Body.DataHead.NSRSBH=NsrBasicInfor.Nsrsbh;
			zenmetorData.Body.DataHead.SWGLM=NsrBasicInfor.Nsrnm;
			zenmetorData.Body.DataHead.TBR=string.Empty;
			
			#region UserControlBase
            // Each visible page writes its own section into the shared object; hidden pages
            // contribute nothing.
            foreach (TabPage tabPage in tabControl1.TabPages)
                if (tabPage.MyVisible && tabPage.Controls.Count > 0 && tabPage.Controls[0].Controls.Count > 0 && tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
                    (tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetorData);
			#endregion
			#endregion
			#region 进行电子签名
			// With signing on, a null password means the user cancelled and the save ends without
			// writing the file.
			if(NsrEnvironment.SaveCASign)
			{
				string caPassword=base.GetCAPassword();
				if(caPassword==null)
					return;
                zenmetorData.CASign = new CASign();
                // The signature array has one slot per tab, so slot i belongs to page i; slots for
                // pages without a user control stay null. Before each page signs, the assembled
                // data is serialized into ZenmetorStream.
                zenmetorData.CASign.BDList = new CASignItem[tabControl1.TabPages.Count];
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                    if (tabControl1.TabPages[i].Controls.Count > 0 && tabControl1.TabPages[i].Controls[0].Controls.Count > 0 && tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        ZenmetorStream = new MemoryStream();
                        StaticLib.Serial(zenmetorData, ZenmetorStream);
                        zenmetorData.CASign.BDList[i] = (tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(caPassword);
                    }
			}
			#endregion
			// The file is always written to the to-send directory, overwriting any earlier save
			// for the same period.
			StaticLib.Serial(zenmetorData,Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName));
			base.TriggerSaveEvent();
			// The message uses "#,##0.#0", so 1234.5 shows as "1,234.50".
			MessageBox.Show(this,"申报表保存成功！\r\n税额："+UserControlBattery.Instance.Tax.ToString("#,##0.#0")+"元",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
        
		/// <summary>
		/// Builds the summary line for the return list; codes and names are comma lists in matching
		/// order, with the main code and name followed by the three attached pages.
		/// </summary>
		public override SbxmAbstract  GetSbxmAbstract()
		{
            SbxmAbstract sa = new SbxmAbstract();
			sa.Nsrmc=NsrEnvironment.Nsrmc;
			sa.Nsrsbh=NsrBasicInfor.Nsrsbh;
			sa.Sbbdm=NsrEnvironment.SBXMDM+",FB078,FB079,FB133";
			sa.Sbblx="0";
            sa.Sbbmc = NsrEnvironment.SBXMMC + "," + UserControlJM.Instance.Title + "," + UserControlAgency.Instance.Title + "," + UserControlDeduction.Instance.Title;
            if (NsrEnvironment.SaveCASign)
            {
                // Code and name gain a CA entry together so the two lists stay aligned.
                sa.Sbbdm += ",CASign";
                sa.Sbbmc += ",CA签名";
            }
			sa.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			sa.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sa.SE=UserControlBattery.Instance.Tax.ToString();
			sa.SSQS=SSQS.ToString("yyyyMMdd");
			sa.SSQZ=SSQZ.ToString("yyyyMMdd");
			sa.ZSXMDM="03";
            sa.ZSXMMC = "消费税";
			// A separate breakdown window is built only to compute the breakdown amount from the
			// battery tax and the stored breakdown data; it is never shown.
			FormSzdz frmSzdz=new FormSzdz();
			frmSzdz.Zsxmdm="03";
			frmSzdz.SBNY=NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			ArrayList dzInfos=new ArrayList();
			dzInfos.Add(new DZInfo("03",string.Empty,decimal.Zero,UserControlBattery.Instance.Tax));
			frmSzdz.DZInfos=dzInfos;
			sa.DZSE=frmSzdz.Dzse.ToString();
			return sa;
		}
		/// <summary>
		/// Signature files found by the base search pattern come first and the data file is always
		/// last, whether or not it exists yet.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string directory=NsrEnvironment.CurFolder==FolderType.TOSND?NsrEnvironment.ToSendDirectory:NsrEnvironment.SentDirectory;
			string[] caSignFiles=Directory.GetFiles(directory,base.caFileSearchPattern);
			string[] dataFileList=new string[caSignFiles.Length+1];
			Array.Copy(caSignFiles,dataFileList,caSignFiles.Length);
			dataFileList[dataFileList.Length-1]=Path.Combine(directory,sbFileName);
			return dataFileList;
		}
		public override bool DeleteToSendSbxm()
		{
			// File.Delete does nothing for a missing file, so the data file being absent does not
			// stop the loop.
			foreach(string file in GetDataFileList())
				File.Delete(file);
            return true;
		}
		/// <summary>
		/// Copies the saved return into the target folder, replacing any copy there, and describes
		/// it with one row.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),Path.Combine(path,sbFileName),true);
			SBKZRow xmRow=new SBKZRow();
			xmRow.FILENAME=sbFileName;
            xmRow.SBBDM = NsrEnvironment.SBXMDM;
            xmRow.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { xmRow };
		}
		#endregion
		#region EventHandlers
		/// <summary>
		/// Print, preview and save act on the shared singletons or the selected page; delete always
		/// targets the deduction page, whose button is only enabled while that page is selected.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(this.toolBarClose))
				this.Close();
            else if (e.Button.Equals(toolBarSave))
                Save();
            else if (e.Button.Equals(toolBarPreview))
                PrintPreview(sender, e);
            else if (e.Button.Equals(toolBarPrint))
                Print();
            else if (e.Button.Equals(toolBarCalc))
                ShowSzdzInfo();
            else if (e.Button.Equals(toolBarDelete))
                UserControlDeduction.Instance.Delete();
		}

        /// <summary>
        /// Opens the stored page settings for this return code under the account directory.
        /// </summary>
        private void PageSetup(object sender, EventArgs e) //页面设置
        {
            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
            pageSetup.ShowDialog();
        }
        /// <summary>
        /// Renders the whole tab panel to an HTML file named by the return code in a temp folder
        /// under the startup path, creating the folder if needed.
        /// </summary>
        private void Export2HTML(object sender, EventArgs e)
        {
            FormHtmlPrint form = new FormHtmlPrint();
            form.PrintControls = new Control[] { panelZenmetor };
            // Scrolled back to the origin so the capture starts at the top-left of the panel.
            panelZenmetor.AutoScrollPosition = new Point(0, 0);
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            form.FileName = Application.StartupPath + "\\temp\\" + NsrEnvironment.SBXMDM + ".htm";
            form.ShowDialog(this);
        }

        /// <summary>
        /// Prints only the selected page's user control with the saved page settings.
        /// </summary>
        private void Print() //为了快捷按钮，加一层
        {
            PrintingSystem ps = new PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            // Without a saved setup the left and right margins fall back to 1.
            if (!setup.ExistConfig)
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
            ContainerPrintLink link = new ContainerPrintLink(ps);
            // Four extra units of width go into the draw area beyond the control's own width.
            link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
            link.Container = currentUserControl;
            link.ContainerTopLeft = new Point(0, 0);
            link.Print();
        }

        /// <summary>
        /// Same setup as Print, but the result opens in a preview window owned by this form.
        /// </summary>
        private void PrintPreview(object sender, EventArgs e) //打印预览
        {
            PrintingSystem ps = new PrintingSystem();
            string accountDirectory = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            if (!setup.ExistConfig)
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
            ContainerPrintLink link = new ContainerPrintLink(ps);
            link.DrawAreaSize = new Size(currentUserControl.Width + 4, currentUserControl.Height);
            link.Container = currentUserControl;
            link.ContainerTopLeft = new Point(0, 0);
            link.PrintPreview(this);
        }

		/// <summary>
		/// Any open breakdown window is closed and a fresh one is built, so it always shows the
		/// current battery tax.
		/// </summary>
		private void ShowSzdzInfo()
		{
			if(frmSzdz==null)
				frmSzdz=new FormSzdz();
			else
			{
				frmSzdz.Close();
				frmSzdz=null;
			}
			frmSzdz=new FormSzdz();
			frmSzdz.Zsxmdm="03";
			frmSzdz.SBNY=NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			ArrayList dzInfos=new ArrayList();
			dzInfos.Add(new DZInfo("03",string.Empty,decimal.Zero,UserControlBattery.Instance.Tax));
			frmSzdz.DZInfos=dzInfos;
			// Placed against the right edge of this form at the same top position.
			frmSzdz.Location=new Point(this.Width-frmSzdz.Width,this.Location.Y);
			frmSzdz.Show();
		}
		
		
		/// <summary>
		/// Runs the deduction page's own validation only when that page is visible; each message
		/// goes on its own line, followed by a note that saving is refused.
		/// </summary>
		private bool Check() //保存前 的检查
		{
			if(tabControl1.TabPages[deduction2PageIndex].MyVisible)
			{
				object[] messages=UserControlDeduction.Instance.Check();
				if(messages.Length>0)
				{
					string message=string.Empty;
					foreach(object m in messages)
					{
						message+=m as string;
						message+="\r\n";
					}
					message+="不可保存！";
					MessageBox.Show(this,message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}
		private void Instance_OnInterCalculation(object sender, EventArgs e)
		{
			UserControlBattery.Instance.SetDeduction(UserControlJM.Instance.Deduction);
		}
		#endregion

		/// <summary>
		/// Typed view of the base Helper; the cast yields null if the base helper is of another
		/// type.
		/// </summary>
		private SB071Helper helper
		{
			get
			{
				return Helper as SB071Helper;
			}
		}
		private void tabControl1_SelectionChanged(object sender, System.EventArgs e)
		{
            // Delete is available only on the deduction page and only for returns still in the
            // to-send folder.
            toolBarDelete.Enabled = currentUserControl is UserControlDeduction && NsrEnvironment.CurFolder == FolderType.TOSND;
		}
	}
}
