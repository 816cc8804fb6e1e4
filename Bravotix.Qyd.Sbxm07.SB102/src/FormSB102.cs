/*
 * Runs a tabbed editor for one tax return: a main sheet plus several schedule user controls, each
 * reached through its static Instance member and placed in its own tab. The controls are fed in
 * two steps. LoadZenmetorData reads the assessment XML files and the saved return, gives every
 * control the shared context, and then lets each control load. LoadZenmetorControl then decides
 * which tabs are visible and loads them. A ZenmetorChanged event from a control recalculates
 * dependent sheets and, outside loading, clears the signature display on visible tabs. Save checks
 * the controls and has each visible one write into a fresh return object. It then optionally adds
 * signatures, writes the XML to the to-send folder and raises the base save event. Toolbar
 * buttons, hotkeys and the preview menu act on whichever control sits in the selected tab.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.SB102;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	/// <summary>
	/// FormSB102 的摘要说明。
	/// </summary>
	public class FormSB102 : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Set to the form at the end of its constructor, so it refers to the most recently
		/// constructed FormSB102.
		/// </summary>
		public static FormSB102 Instance;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.ToolBarButton toolBarButtonPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButtonCheck;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		private System.Windows.Forms.ToolBarButton toolBarButtonDZ;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ToolBarButton toolBarButtonPM;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent; every tab page it holds is
		/// made by AddTabPage.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSB102()
		{
			// Runs first so the toolbar is already on the form when the fill panel is added below.
			InitializeComponent();
			Panel panel1 = new Panel();

			tabControl1 = new Crownwood.Magic.Controls.TabControl();
			// With Dock set to Fill, the Location and Size values below are replaced by the
			// layout.
			tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl1.Location = new System.Drawing.Point(0, 41);
			tabControl1.CausesValidation = true;
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(706, 446);
			tabControl1.TabIndex = 1;
			tabControl1.PositionTop = true;
			tabControl1.ShowArrows = true;
			tabControl1.ShrinkPagesToFit = false;
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.CausesValidation = true;
			panel1.Controls.Add(tabControl1);

			base.Controls.Add(panel1);
			// Docking works from the back of the z-order to the front. Bringing the fill panel to
			// the front makes it dock last, so it takes the space left under the top-docked
			// toolbar.
			panel1.BringToFront();

			// AddTabPage reads each Instance right after it is set to null and calls GetType on
			// it, so each Instance getter must yield a control at this point.
			UserControlSB102.Instance = null ;
			UserControlJCXMMX.Instance = null ;
			UserControlDJSEMX.Instance = null ;
			UserControlWHSYJSF.Instance = null ;
			UserControlYSFWKCXMQD.Instance = null ;
			UserControlZZSNSSBBFLZL.Instance = null ;
			UserControlDeduction.Instance = null ;

			// The order of these calls is the tab order. Tab 0 is the main sheet, which
			// LoadZenmetorControl selects at the end.
			this.AddTabPage(UserControlSB102.Instance);
			this.AddTabPage(UserControlJCXMMX.Instance);
			this.AddTabPage(UserControlDJSEMX.Instance);
			this.AddTabPage(UserControlZZSNSSBBFLZL.Instance);
			this.AddTabPage(UserControlWHSYJSF.Instance);
			this.AddTabPage(UserControlYSFWKCXMQD.Instance);
			this.AddTabPage(UserControlDeduction.Instance);

			Instance = this;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (FormSB102));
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
			this.toolBarButtonDZ = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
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
																					   this.toolBarButtonDZ,
																					   this.toolBarButton2,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(608, 41);
			this.toolBar.TabIndex = 14;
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
			// toolBarButtonDZ
			// 
			this.toolBarButtonDZ.ImageIndex = 5;
			this.toolBarButtonDZ.Text = "带征";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// FormSB102
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(608, 502);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.toolBar});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSB102";
			this.Text = "增值税纳税申报表（适用于小规模纳税人）";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
		#endregion

		#region 属性

		/// <summary>
		/// 是否显示FB3
		/// </summary>
		private bool showFB3 = false ;

		/// <summary>
		/// 是否显示FB4
		/// </summary>
		private bool showFB4New = false ;

		/// <summary>
		/// 是否显示文化事业建设费附表
		/// </summary>
		private bool showWHSYJSF = false ;

		/// <summary>
		/// 暂停撤销签名
		/// </summary>
		private bool suspendRefreshCA = false ;
		#endregion

		/// <summary>
		/// Maps a control's runtime type name to its tab page. A type therefore gets one page, one
		/// panel and one ZenmetorChanged subscription.
		/// </summary>
		private Hashtable tabPageTable = new Hashtable();
		private void AddTabPage(UserControlSBXMBase userControl)
		{
			string userControlName = userControl.GetType().Name;

			// When a type name is already present, the stored page is reused. The control passed
			// in is then not placed anywhere, and its events are not hooked.
			if(!tabPageTable.ContainsKey(userControlName))
			{
				Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
				tabPage.AutoScroll = true;
				tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(134)));
				tabPage.Name = "tabPage" + userControlName;
				tabPage.Size = new System.Drawing.Size(698, 418);
				tabPage.Title = userControl.Title;
				tabPage.SizeChanged += new EventHandler(this.tabPage_SizeChanged);
				tabPage.CausesValidation = true;

				Panel panel = new Panel();
				panel.AutoScroll = true;
				panel.CausesValidation = true;
				panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				panel.Dock = System.Windows.Forms.DockStyle.Fill;
				panel.Name = "panel" + userControlName;

				tabPage.Controls.Add(panel);
				// Builds the nesting tabPage → panel → userControl. The rest of the form finds a
				// page's control through Controls[0].Controls[0], so this layout must be kept.
				panel.Controls.Add(userControl);

				tabPageTable.Add(userControlName, tabPage);

				userControl.ZenmetorChanged += new EventHandler(this.userControl_ZenmetorChanged);
			}

			// Runs on every call, including for a cached page, so repeated calls for one type add
			// the same page again.
			tabControl1.TabPages.Add(tabPageTable[userControlName] as Crownwood.Magic.Controls.TabPage);
		}

		private void tabPage_SizeChanged(object sender, EventArgs e)
		{
			Control tabPage = sender as Control;
			// Relies on the nesting from AddTabPage: the page's first child is the panel, and its
			// first child is the schedule control.
			Control userControl = tabPage.Controls[0].Controls[0];

			//默认卡在tabPage左上角
			if(userControl.Width < tabPage.Width)
				userControl.Left = ((tabPage.Width - userControl.Width)/2);
			else
				userControl.Left = 8;

			// A control shorter than the page starts 36 from the top; otherwise it starts at 8.
			if(userControl.Height < tabPage.Height)
				userControl.Top = 36;
			else
				userControl.Top = 8;

			tabPage.Refresh();

		}

		/// <summary>
		/// Edits in the ZZSNSSBBFLZL or JCXMMX schedules recalculate the main sheet. Main-sheet
		/// edits recalculate the WHSYJSF schedule only while that schedule is shown.
		/// </summary>
		private void userControl_ZenmetorChanged(object sender, EventArgs e)
		{
			//重算申报表的值
			if(sender is UserControlZZSNSSBBFLZL || sender is UserControlJCXMMX)
				UserControlSB102.Instance.Calculate();
			else if(sender is UserControlSB102 && showWHSYJSF) 
				UserControlWHSYJSF.Instance.Calculate();

			// This is true while LoadZenmetorControl runs, so loading does not discard signatures that
			// were just read.
			if ( suspendRefreshCA )
				return ;

			//撤销上一次属性表的签名
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
			{
				// The signature display is cleared on every visible tab, not only on the one that
				// changed. Hidden tabs are left as they are.
				if(tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase && tabPage.MyVisible)
				{

					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.HideCA();
					userControl.DisableCALabel();
				}
			}
		}

		/// <summary>
		/// 原先的导入申报表数据。
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Marks the controls as not loaded; LoadZenmetorControl sets this back to true once
			// its loading is done.
			this.ZenmetorControlLoaded = false ;
			// Cleared so a previous load's decision does not carry over. It is set again below (Sb
			// folder) or in LoadZenmetorControl (ReSb folder).
			showWHSYJSF =false;

			//20050804 修改分区携带税种调整信息
			DJ_SZDZ dzInfo = null;
			// When several matching files exist, the one whose full path sorts last is used. For
			// example, of paths ending "_1.xml" and "_2.xml", the "_2" file is read.
			string[] files = System.IO.Directory.GetFiles(base.NsrEnvironment.HedsjDirectory,"*DJ_SZDZ*.xml") ;
			if(files.Length>0)
			{
				Array.Sort(files) ;
				dzInfo = StaticLib.DeSerialize(files[files.Length-1],typeof(DJ_SZDZ)) as DJ_SZDZ  ;
			}
			// Assigned even when no file was found, so the main sheet gets null rather than
			// keeping older data.
			UserControlSB102.Instance.DJ_SZDZ = dzInfo;

			// Only in the Sb folder are the assessment rows scanned, the tax items loaded and the
			// kwbz file read. In other folders dj_szpm and kwbz keep whatever they held before,
			// which is null on first load.
			if(NsrEnvironment.CurFolder == FolderType.Sb)
			{
				if(dzInfo!=null)
				{
					foreach(TypeSzdzRow row in dzInfo.SZDZ)
					{
						//20060511增加文化事业建设费附表四,和预收账款费附表
						if(row.DZZSPM.Trim() == "0330" && row.DZZSXMDM.Trim() == "65")
						{
							showWHSYJSF = true;
							UserControlWHSYJSF.Instance.SetFL(row.HDSL);
						}
					}
				}

				this.dj_szpm = base.LoadSZPM();

				//20080630 增加本文件夹
				files = System.IO.Directory.GetFiles(base.NsrEnvironment.HedsjDirectory, "*SB_ZZSKWBZ*.xml");
				if(files.Length >0)
				{
					Array.Sort(files);
					// If no file matches, kwbz keeps its earlier value. While it is null, FB3BZ
					// and FB4BZ return an empty string and the PM button stays disabled.
					this.kwbz= StaticLib.DeSerialize(files[files.Length-1],typeof(SB_ZZSKWBZ)) as SB_ZZSKWBZ;
				}
                                
			}

			// A return being resubmitted (ReSb) is read from the sent folder; in any other folder
			// it is read from the to-send folder.
			string fileName = NsrEnvironment.CurFolder==FolderType.ReSb ? Path.Combine(NsrEnvironment.SentDirectory,sbFileName) : 
				Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName);
			this.LoadZenmetorFile(fileName);
		}

		/// <summary>
		/// 2009-03-07 征收品目
		/// </summary>

		private DJ_SZPM dj_szpm = null;

		private string sbFileName
		{
			get{
				// The declaration code appears twice. For example, Nsrsbh "X" and SBXMDM "S" give
				// "SB1_X_S_S_" followed by the yyyyMM month and ".xml".
				return "SB1_" + this.NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_"+this.NsrEnvironment.SBXMDM +"_"
					+ this.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}


		private void LoadZenmetorFile(string fileName)
		{
			// When the file is absent, ZenmetorData is not assigned and keeps its previous value.
			if(File.Exists(fileName)) 
				this.ZenmetorData = StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.SB102.SB102));  //保存路径
			if(NsrEnvironment.CurFolder == FolderType.ReSb)
			{
				// In the ReSb folder the tax period is taken from the loaded return's head.
				// ParseExact throws if SSQS or SSQZ is not exactly yyyyMMdd.
				this.SSQS = DateTime.ParseExact((this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Head.SSQS, "yyyyMMdd", null);
				this.SSQZ = DateTime.ParseExact((this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Head.SSQZ, "yyyyMMdd", null);
			}

			// First pass: gives every control on a page the shared environment, taxpayer data,
			// return data, tax items and period.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{

					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.NsrEnvironment = NsrEnvironment;
					userControl.NsrBasicInfor = NsrBasicInfor;
					userControl.ZenmetorData = ZenmetorData;
					userControl.DJ_SZPM07 = this.dj_szpm;
					userControl.SSQS = SSQS;
					userControl.SSQZ = SSQZ;
				}
			}

			// This is a second pass so that every control has the environment, return data, tax
			// items and period before any control's LoadZenmetorData runs.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{

					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.LoadZenmetorData();
				}
			}
			
		}
		

		/// <summary>
		/// 重写检查数据方法
		/// </summary>
		/// <returns></returns>
		public override string GetLoadError()
		{
			// Errors from the base class take precedence. An empty string means no error.
			string ret=base.GetLoadError();
			if ( ret.Length>0 )
				return ret;

			// 若核定品目不存在，则不能填写
			if(!UserControlSB102.Instance.ExistSZPM)
				 return "本期该申报表无核定信息，不能填写！";

			return string.Empty;
		}

		#region 20080627 小规模申报系统经常出现无法导入表的问题，临时修改
		/// <summary>
		/// 强制申报标志
		/// </summary>
		private SB_ZZSKWBZ kwbz = null;

		/// <summary>
		/// 附表三是否允许强制申报（柜台使用）
		/// </summary>

		public string FB3BZ
		{
			get{
				// Returns "" when no kwbz file was loaded. LoadZenmetorControl enables FB3 only
				// when this value is exactly "1".
				if ( this.kwbz != null )
					return this.kwbz.FB3_BZ;
				return "" ;
			}
		}

		/// <summary>
		/// 附表四是否允许强制申报（柜台使用）
		/// </summary>

		public string FB4BZ
		{
			get{
				if ( this.kwbz != null )
					return this.kwbz.FB4_BZ;
				return "" ;
			}
		}
		#endregion

		/// <summary>
		/// 20041110新增加的方法
		/// </summary>
		private SB102Helper helper
		{
			// Uses an "as" cast, so the value is null if base.Helper is not an SB102Helper.
			get{ return base.Helper as SB102Helper ; }
		}

		/// <summary>
		/// 重写加载申报表控件方法
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Suppresses signature clearing while the controls load, so ZenmetorChanged events raised
			// during loading do not hide existing signatures. It is switched back on only at the
			// end of this method.
			this.suspendRefreshCA = true ;
			//20070719 征管委更改
			this.helper.ShowDeduction = this.NsrEnvironment.CurFolder==FolderType.Sb 
				|| (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Body.Deduction!=null;


			// Because && binds tighter than ||, this reads as (Sb and FB3BZ == "1") or (ReSb and
			// the saved body has JCXMHZ). The chained assignment sets both the form field and the
			// control's ShowFB3.
			UserControlJCXMMX.Instance.ShowFB3 = showFB3 = this.NsrEnvironment.CurFolder==FolderType.Sb && this.FB3BZ=="1"
				|| this.NsrEnvironment.CurFolder==FolderType.ReSb 
				&& (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Body.JCXMHZ!=null;

			// The DJSEMX tab can appear only when resubmitting a return that already contains
			// DJSEMX; in the Sb folder it is hidden.
			bool showDJSEMX = this.NsrEnvironment.CurFolder==FolderType.ReSb 
				&& (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Body.DJSEMX!=null;

			showFB4New = this.NsrEnvironment.CurFolder==FolderType.Sb && this.FB4BZ=="1"
				|| this.NsrEnvironment.CurFolder==FolderType.ReSb 
				&& (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Body.DJSEMXNEW!=null;

			//20060511增加.文化事业建设费附表四和预收账款表
			if( this.NsrEnvironment.CurFolder == FolderType.ReSb 
				 && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102).Body.WHSYJSF != null)
				this.showWHSYJSF = true;

			
			// Hides optional tabs whose flag is off. Only tabs left visible get the form's
			// background colour and image on their control, while every page's panel gets the
			// background image.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{

					//20080829
					tabPage.Controls[0].BackgroundImage = this.BackGroundImage;
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					if(userControl is UserControlJCXMMX && !showFB3)
						tabPage.MyVisible = false;
					else if(userControl is UserControlDJSEMX && !showDJSEMX)
						tabPage.MyVisible = false;
					else if(userControl is UserControlWHSYJSF && !showWHSYJSF)
						tabPage.MyVisible = false;
					else if(userControl is UserControlYSFWKCXMQD && !showWHSYJSF)
						tabPage.MyVisible = false;
					else if(userControl is UserControlDeduction && !helper.ShowDeduction)
						tabPage.MyVisible = false;
					else
					{
						userControl.BackColor = this.BackGroundColor;
						userControl.BackgroundImage = this.BackGroundImage;
					}
				}
			}

			// Optional schedules are loaded only when their tab is shown. ZZSNSSBBFLZL is loaded
			// unconditionally, and the main sheet is loaded after all the schedules.
			if(helper.ShowDeduction)
				UserControlDeduction.Instance.LoadZenmetorControl();

			if(showDJSEMX)
				UserControlDJSEMX.Instance.LoadZenmetorControl();
			
			UserControlZZSNSSBBFLZL.Instance.LoadZenmetorControl();

			if(showWHSYJSF)
			{
				UserControlWHSYJSF.Instance.LoadZenmetorControl();
				UserControlYSFWKCXMQD.Instance.LoadZenmetorControl();
			}

			if(showFB3)
			{
				// The JCXMMX view change shares the main sheet's row-change handler, which
				// recomputes whether Delete is enabled.
				UserControlJCXMMX.Instance.CurrentViewChanged +=
					new EventHandler(Instance_CurrentRowChanged);
				UserControlJCXMMX.Instance.LoadZenmetorControl();
			}

				UserControlSB102.Instance.LoadZenmetorControl();

			// Set only after every control has loaded.
			ZenmetorControlLoaded = true;
			tabControl1.SelectedTab = tabControl1.TabPages[0];

			// Only in the Sb folder are row changes, a first recalculation of the main sheet and
			// tab switching hooked. In other folders, changing tabs does not update the Delete and
			// Import buttons.
			if(NsrEnvironment.CurFolder==FolderType.Sb)
			{
				UserControlSB102.Instance.CurrentRowChanged +=
					new EventHandler(Instance_CurrentRowChanged);
				UserControlSB102.Instance.Calculate();
				tabControl1.SelectionChanged += new EventHandler(this.tabControl1_SelectionChanged);
			}

			// Import starts disabled. tabControl1_SelectionChanged turns it on when a page that
			// supports importing is selected.
			toolBarButtonImport.Enabled = false;
			// Save, Check, Delete and DZ are usable only in the Sb folder; for resubmission and
			// viewing they stay disabled.
			toolBarButtonDZ.Enabled = toolBarButtonCheck.Enabled = toolBarSave.Enabled =
				toolBarButtonDelete.Enabled = NsrEnvironment.CurFolder==FolderType.Sb;
			
			//20080630 增加本文件夹 KWNSR_BZ
			this.toolBarButtonPM.Enabled = this.NsrEnvironment.CurFolder == FolderType.Sb && this.kwbz != null && this.kwbz.KWNSR_BZ == "1";

			// Turning this back on means later edits again clear the signature display on visible
			// tabs.
			this.suspendRefreshCA = false ;

		}

		public override void DeleteVerifyFailedFiles()
		{
			// Moves the to-send return into DataDirectory\000 under the name SBXMDM + yyyyMM, with
			// no extension. An earlier file of that name is deleted first, because File.Move does
			// not overwrite.
			string code_pfDir = Path.Combine(NsrEnvironment.DataDirectory,"000");
			if (!Directory.Exists(code_pfDir))
				Directory.CreateDirectory(code_pfDir);
			//zenmetor send
			string fromFileName = Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName);
			string toFileName = Path.Combine(code_pfDir,NsrEnvironment.SBXMDM
				+NsrEnvironment.SBNY.ToString("yyyyMM"));
			if (File.Exists(toFileName))
				File.Delete(toFileName);
			File.Move(fromFileName,toFileName);
			// After the move, every file in the to-send folder that matches caFileSearchPattern is
			// deleted.
			string[] ca_files = Directory.GetFiles(NsrEnvironment.ToSendDirectory,base.caFileSearchPattern);
			foreach(string ca_file in ca_files)
				File.Delete(ca_file);
		}

		/// <summary>
		/// 返回申报表数据xml文件列表。
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			// The Sb folder lists the to-send directory; any other folder lists the sent
			// directory.
			string dir = NsrEnvironment.CurFolder == FolderType.Sb ? 
				NsrEnvironment.ToSendDirectory:
				NsrEnvironment.SentDirectory;
			string[] ca_files = Directory.GetFiles(dir,base.caFileSearchPattern);
			string[] files = new string[ca_files.Length + 1];
			Array.Copy(ca_files,files,ca_files.Length);
			// Signature files come first and the return file is placed last. For example, two
			// signature files give an array of 3 with the return path at index 2. The path is
			// added whether or not the file exists.
			files[files.Length-1] = Path.Combine(dir,sbFileName);
			return files;
		}

		/// <summary>
		/// 删除待发送申报。
		/// </summary>
		/// <returns></returns>
		public override bool DeleteToSendSbxm()
		{
			// Deletes in the directory chosen by GetDataFileList, so outside the Sb folder this
			// removes files from the sent directory. The result is true unless File.Delete throws.
			foreach(string fileName in this.GetDataFileList())
				File.Delete(fileName);
			return true;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies the to-send return into the target folder under the same name, overwriting
			// any existing copy. It then describes the copy with a single control row.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),
				Path.Combine(path,sbFileName),true);
			SBKZRow r=new SBKZRow();
			r.FILENAME=sbFileName;
			r.SBBDM=NsrEnvironment.SBXMDM;
			r.SBBMC=NsrEnvironment.SBXMMC;
			return new SBKZRow[]{r};
		}

		#region 工具栏，打印等相关方法

		private UserControlSBXMBase currentUserControl
		{
			get{
				// Returns null when no tab is selected or the page lacks the panel-and-control
				// nesting.
				if(this.tabControl1.SelectedTab != null
					&& this.tabControl1.SelectedTab.Controls.Count>0 && 
					this.tabControl1.SelectedTab.Controls[0].Controls.Count>0 && this.tabControl1.SelectedTab.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					return this.tabControl1.SelectedTab.Controls[0].Controls[0] as UserControlSBXMBase;
				}
				return null;
			}
		}
		/// <summary>
		/// 工具栏按钮按下事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(toolBarClose))
			{
				Close();
			}
			else if(e.Button.Equals(toolBarSave))
			{
				Save();
			}
			else if(e.Button.Equals(toolBarButtonDelete))
			{
				// Delete acts only on these five control types; on any other page the click does
				// nothing.
				if(this.currentUserControl is UserControlJCXMMX)
					UserControlJCXMMX.Instance.Delete() ;
				else if(this.currentUserControl is UserControlDJSEMX)
					UserControlDJSEMX.Instance.Delete() ;
				else if(this.currentUserControl is UserControlSB102)
					UserControlSB102.Instance.Delete() ;
				else if(this.currentUserControl is UserControlYSFWKCXMQD)
					UserControlYSFWKCXMQD.Instance.Delete() ;
				else if(this.currentUserControl is UserControlDeduction)
					UserControlDeduction.Instance.Delete() ;
			}
				//20071030增加征收方式的选择
			else if(e.Button.Equals(this.toolBarButtonDZ))
				ShowSZDZ();
			else if(e.Button.Equals(this.toolBarButtonPM))
				ShowSZPM();
			else if(e.Button.Equals(this.toolBarButtonPreview))
				PrintPreview();
			else if(e.Button.Equals(this.toolBarButtonPrint))
				Print();
			else if(e.Button.Equals(this.toolBarButtonImport))
			{
				// Import acts only on the JCXMMX, DJSEMX and YSFWKCXMQD pages.
				if(this.currentUserControl is UserControlJCXMMX)
					((this.currentUserControl as UserControlJCXMMX)).Import() ;
				else if(this.currentUserControl is UserControlDJSEMX)
					((this.currentUserControl as UserControlDJSEMX)).Import() ;
				else if(this.currentUserControl is UserControlYSFWKCXMQD)
					((this.currentUserControl as UserControlYSFWKCXMQD)).Import() ;
			}
			else if(e.Button.Equals(this.toolBarButtonCheck))
			{
				// A message is shown only when every check passes.
				if(Check())
					MessageBox.Show(this,"审核通过！" ,  Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void PrintPreview()
		{
			// JCXMMX and Deduction use their own preview. Any other page is rendered as a
			// DevExpress container link, using the page settings stored under the control's
			// PageSetupKey in the account directory.
			if(this.currentUserControl is UserControlJCXMMX)
				UserControlJCXMMX.Instance.PrintPreview();
			else if(this.currentUserControl is UserControlDeduction)
				UserControlDeduction.Instance.PrintPreview() ;
			else
			{
				UserControlSBXMBase currentControl = currentUserControl;
				PrintingSystem ps = new PrintingSystem();
				string rootDirectory = base.NsrEnvironment.AccountDirectory ;
				FormZenmetorPageSetup frm = new FormZenmetorPageSetup(currentControl.PageSetupKey,rootDirectory);
				frm.ZenmetorPageSetup(ref ps);			
				ContainerPrintLink link = new ContainerPrintLink(ps);
				// The printed area is the control's own size, widened by 4 pixels.
				link.DrawAreaSize = new Size(currentControl.Width+4,currentControl.Height);
				link.Container = currentControl;
				link.ContainerTopLeft = new Point(0, 0);
				link.PrintPreview(this);
			}
		}

		/// <summary>
		/// Follows the same path as PrintPreview but sends the output straight to the printer.
		/// </summary>
		private void Print()
		{
			if(this.currentUserControl is UserControlJCXMMX)
				UserControlJCXMMX.Instance.Print();
			else if(this.currentUserControl is UserControlDeduction)
				UserControlDeduction.Instance.Print() ;
			else
			{
				UserControlSBXMBase currentControl = currentUserControl;
				PrintingSystem ps = new PrintingSystem();
				string rootDirectory = base.NsrEnvironment.AccountDirectory ;
				FormZenmetorPageSetup frm = new FormZenmetorPageSetup(currentControl.PageSetupKey,rootDirectory);
				frm.ZenmetorPageSetup(ref ps);			
				ContainerPrintLink link = new ContainerPrintLink(ps);
				link.DrawAreaSize = new Size(currentControl.Width+4,currentControl.Height);
				link.Container = currentControl;
				link.ContainerTopLeft = new Point(0, 0);
				link.Print();
			}
		}

		/// <summary>
		/// 征收品目代码表
		/// </summary>
		private static DataTable dmTable;

		public void ShowSZPM()
		{
			// The table is static, so it is built once, from the first main sheet's DMNodeList,
			// and shared by later forms.
			if(dmTable == null)
			{
				dmTable = new DataTable() ;
				dmTable.Columns.Add("DM") ;
				dmTable.Columns.Add("MC") ;
				dmTable.Columns.Add("SL",typeof(decimal)) ;
				dmTable.Columns.Add("TZBZ") ;

				foreach(System.Xml.XmlElement e in  UserControlSB102.Instance.DMNodeList)
				{
					System.Xml.XmlNode tzbzNode = e.SelectSingleNode("TZBZ") ;
					DataRow row = dmTable.NewRow() ;
					row["DM"] = e.SelectSingleNode("ZSPMDM").InnerText ;
					row["MC"] = e.SelectSingleNode("ZSPMMC").InnerText ;
					System.Xml.XmlNode node = e.SelectSingleNode("SL") ;
					// A missing or empty SL becomes 0. Otherwise the text is parsed with
					// decimal.Parse under the current culture.
					row["SL"] = node!=null && node.InnerText.Length>0 ? 
						decimal.Parse(node.InnerText):0;
					row["TZBZ"] = tzbzNode == null ? string.Empty : 
						tzbzNode.InnerText;
					dmTable.Rows.Add(row) ;
				}
			}
			FormSZPM frm =new FormSZPM() ;
			frm.DMTable = dmTable ;
			frm.SMTable = UserControlSB102.Instance.SZPMTable ;
			// The main sheet's tax item control is refreshed only when the dialog returns OK.
			if(frm.ShowDialog(this)==DialogResult.OK)
				UserControlSB102.Instance.UpdateToSendSZPMControl() ;
		}

		/// <summary>
		/// 征收地点窗体
		/// </summary>
		private FormSzdz frmSzdz;

		/// <summary>
		/// 征收地点
		/// </summary>
		private void ShowSZDZ()
		{
			// Closes any earlier window first, so at most one FormSzdz from this form is open at a
			// time.
			if(this.frmSzdz != null)
			{
				this.frmSzdz.Close() ;
				this.frmSzdz = null ;
			}
			this.frmSzdz=new FormSzdz() ;
			frmSzdz.ReportHelper = this.helper ;

			frmSzdz.Zsxmdm = "01";
			frmSzdz.SBNY  = this.NsrEnvironment.SBNY;

			// The Sb folder passes the current assessment data; other folders pass the data stored
			// with the loaded return.
			frmSzdz.LoadSzdzDataForSB00107(
				this.NsrEnvironment.HedsjDirectory,
				this.NsrEnvironment.CurFolder==FolderType.Sb?
				UserControlSB102.Instance.DZInfo:UserControlSB102.Instance.ZenmetorDZInfo);

			// Sets X to the form width minus the dialog width, which lines up with the form's
			// right edge when the form sits at the left of the screen, as when maximized. For
			// example, 1024 − 300 gives X = 724.
			frmSzdz.Location=new Point(this.Width-frmSzdz.Width,this.Location.Y);
			frmSzdz.Show() ;
		}

		/// <summary>
		/// 保存前检查
		/// </summary>
		/// <returns></returns>
		private bool Check()
		{
			// Pending cell edits on visible pages are posted first, so the checks below see them.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.MyVisible && tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
					((tabPage.Controls[0].Controls[0] as UserControlSBXMBase)).PostEditor();                   
			}
			//判断附表6是否完整
			if(!UserControlWHSYJSF.Instance.Check() )
				return false;

			//判断应税服务已核查项目情况附列资料是否完整。
			if(!UserControlYSFWKCXMQD.Instance.Check())
				return false;

			if(! UserControlZZSNSSBBFLZL.Instance.Check())
				return false;

			// Stops at the first failing check. JCXMMX is checked only while FB3 is shown, but
			// WHSYJSF, YSFWKCXMQD, ZZSNSSBBFLZL and Deduction are checked even when hidden. The
			// main sheet is checked last.
			if(this.showFB3 && !UserControlJCXMMX.Instance.Check())
				return false ;

			if(!UserControlDeduction.Instance.Check())
				return false ;

			return UserControlSB102.Instance.Check() ;
		}

		/// <summary>
		/// 定义hotkey处理
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+S is consumed even when Save is disabled, so it never reaches other handlers.
			if (keyData == (Keys.Control | Keys.S))
			{
				if (toolBarSave.Enabled)
					this.Save() ;
				return true ;
			}
			else if(keyData == Keys.F12)
			{
				// F12 opens the collection-place window in any folder, whether or not the DZ
				// button is enabled.
				this.ShowSZDZ();
				return true;
			}
			else
				return base.ProcessCmdKey (ref msg, keyData);
		}
		

		/// <summary>
		/// 返回申报文概要。
		/// </summary>
		/// <returns></returns>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract s = new SbxmAbstract();
			Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 zenmetor=ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB102.SB102;

			s.Nsrmc = NsrEnvironment.Nsrmc ;
			s.Nsrsbh = this.NsrBasicInfor.Nsrsbh ;
			// Codes and names are built as two parallel comma-separated lists. For example, a
			// return with JCXMMX only, no signature, ends with SBXMDM +
			// ",FB109,SZHD,FB108,FB125,FB126".
			s.Sbbdm=NsrEnvironment.SBXMDM+",FB109,SZHD";
			s.Sbblx="0";
			s.Sbbmc=NsrEnvironment.SBXMMC+",FB109,税种核定";

			if(zenmetor.Body.JCXMMX!=null)
			{
				s.Sbbdm+=",FB108";
				s.Sbbmc+=","+UserControlJCXMMX.Instance.Title;
			}

			if(zenmetor.Body.DJSEMXNEW!=null)
			{
				s.Sbbdm+=",FB110NEW";
				s.Sbbmc+=","+UserControlZZSNSSBBFLZL.Instance.Title;
			}

			if(zenmetor.Body.WHSYJSF != null)
			{
				s.Sbbdm += ",FB111,FB112";
				s.Sbbmc += ","+ UserControlWHSYJSF.Instance.Title + "," + UserControlYSFWKCXMQD.Instance.Title ;
			}

			s.Sbbdm+=",FB125,FB126";
			// The Deduction title is added twice to match the two codes FB125 and FB126.
			s.Sbbmc+=","+UserControlDeduction.Instance.Title
				+","+UserControlDeduction.Instance.Title;

			s.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			s.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			// Starts from the head's SE and, when WHSYJSF data is present, adds BYS from its row
			// at index 15. For example, "100.00" plus "5.00" gives "105.00".
			decimal se =decimal.Parse(zenmetor.Head.SE);

			//20070609 征管委更改 应纳税额合计 + 文化事业建设费
			if( zenmetor.Body.WHSYJSF != null)
				se += decimal.Parse(zenmetor.Body.WHSYJSF.DataRows[15].BYS);


			s.SE=se.ToString();

			// Without DJ_SZDZ, DZSE is "0". Otherwise the month count covers both ends of the
			// period: for example, start month 1 and end month 3 give 3 − 1 + 1 = 3.
			if(UserControlSB102.Instance.DJ_SZDZ==null)
				s.DZSE="0";
			else
			{
			    int months=SSQZ.Month - SSQS.Month+1;
			    s.DZSE = FormSzdz.CalculateSB101DZSE(
			        months,UserControlSB102.Instance.ZenmetorDZInfo,
			        base.NsrEnvironment).ToString();			
			}

			s.SSQS = this.SSQS.ToString("yyyyMMdd") ;
			s.SSQZ = this.SSQZ.ToString("yyyyMMdd") ;

			s.ZSXMDM=NsrEnvironment.SBSZDM;
			s.ZSXMMC=NsrEnvironment.SBSZ;
			// The signature entry is listed only when signatures are being saved.
			if(NsrEnvironment.SaveCASign)
			{
				s.Sbbdm+=",CASign";
				s.Sbbmc+=",CA签名";
			}
			return s;

		}

		#endregion

		private bool Save()
		{
			// Nothing is written if any check fails.
			if(!Check())
				return false ;
			Bravotix.Qyd.Data.Zenmetor07.SB102.SB102 zenmetor=new Bravotix.Qyd.Data.Zenmetor07.SB102.SB102();
			// The head uses the SB101 Head type with SE set to "0"; the body starts empty.
			Bravotix.Qyd.Data.Zenmetor07.SB101.Head head = new Bravotix.Qyd.Data.Zenmetor07.SB101.Head();
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
			head.NSRMC  = NsrBasicInfor.Nsrmc;
			head.SBNY   = NsrEnvironment.SBNY.ToString("yyyyMM") ;
			head.SBBMC  = NsrEnvironment.SBXMMC;
			head.ZSXMMC = NsrEnvironment.SBSZ;
			head.SBBDM  = NsrEnvironment.SBXMDM;
			head.SBBLX  = "0";
			head.SBRQ   = NsrEnvironment.CurDate.ToString("yyyyMMdd") ;
			head.SSQS   = this.SSQS.ToString("yyyyMMdd") ;
			head.SSQZ   = this.SSQZ.ToString("yyyyMMdd") ;
			head.ZSXMDM = NsrEnvironment.SBSZDM;
			head.SE = "0";
			zenmetor.Head = head;

			zenmetor.Body=new Body();
			
			// Only visible tabs write into the return, so hidden schedules contribute nothing.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.MyVisible && tabPage.Controls.Count>0 && 
					tabPage.Controls[0].Controls.Count>0 && 
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
					((tabPage.Controls[0].Controls[0] as UserControlSBXMBase)).Save(zenmetor);
			}

			if(NsrEnvironment.SaveCASign)
			{
				string pwd = GetCAPassword();
				// A null password ends the save before the file is written.
				if(pwd == null)
					return false;
				zenmetor.CASign = new CASign();
				ArrayList bdList = new ArrayList();
				// For each visible page, the whole return is serialized into ZenmetorStream just
				// before that control's GetCASignItem runs. At that point CASign is present but
				// its BDList is not yet set.
				for(int i=0;i<this.tabControl1.TabPages.Count;i++)
				{
					if(!this.tabControl1.TabPages[i].MyVisible)
						continue;
					if(this.tabControl1.TabPages[i].Controls.Count>0 && 
						this.tabControl1.TabPages[i].Controls[0].Controls.Count>0 &&
						this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase )
					{
						this.ZenmetorStream = new MemoryStream();
						StaticLib.Serial(zenmetor,this.ZenmetorStream);
						bdList.Add((this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(pwd));
					}
				}
				zenmetor.CASign.BDList = (CASignItem[])bdList.ToArray(typeof(CASignItem));
			}

			// Overwrites the to-send file for this taxpayer, declaration and month.
			StaticLib.Serial(zenmetor,Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName));  //保存路径
			// The saved return is the form's data from now on: the save event's listing reads it (GetSbxmAbstract).
			ZenmetorData = zenmetor;
			base.TriggerSaveEvent();

			// The format "#,##0.#0" gives, for example, 1234.5 as "1,234.50".
			if(this.showWHSYJSF)
				UserControlSB102.Instance.SEString += "\r\n" + UserControlWHSYJSF.Instance.Title 
					+"税额："+ UserControlWHSYJSF.Instance.SE.ToString("#,##0.#0") + "元";

			MessageBox.Show(this,"申报表保存成功！\r\n" + UserControlSB102.Instance.SEString,
				Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			
			return true;
		}

		/// <summary>
		/// 窗体关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnClosing(CancelEventArgs e)
		{
			//申报方式才提示保存
			if(UserControlSB102.Instance.Modified&&this.NsrEnvironment.CurFolder==FolderType.Sb)
			{
				// Cancel keeps the form open, and Yes keeps it open if saving fails. No closes
				// without saving. Only the main sheet's Modified flag is consulted.
				DialogResult dr=MessageBox.Show(this,"报表已修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(dr==DialogResult.Cancel)
					e.Cancel=true;
				if(dr==DialogResult.Yes)
				{
					if(!Save())
						e.Cancel=true;
				}
			}
		}


		private void RefreshDeleteStatus()
		{
			// Because && binds tighter than ||, this reads as (JCXMMX and it can delete) or DJSEMX
			// or (main sheet and it can delete), and it applies only in the Sb folder.
			this.toolBarButtonDelete.Enabled = this.NsrEnvironment!=null &&
				this.NsrEnvironment.CurFolder==FolderType.Sb &&
				(this.currentUserControl is UserControlJCXMMX && 
				UserControlJCXMMX.Instance.CanDelete ||
				this.currentUserControl is UserControlDJSEMX ||
				this.currentUserControl is UserControlSB102 && 
				UserControlSB102.Instance.CanDelete);
		}
		/// <summary>
		/// Raised by the main sheet's row change and by JCXMMX view changes, both hooked in
		/// LoadZenmetorControl.
		/// </summary>
		private void Instance_CurrentRowChanged(object sender, EventArgs e)
		{
			RefreshDeleteStatus();
		}
		private void tabControl1_SelectionChanged(object sender, EventArgs e)
		{
			// On a tab switch, Delete is enabled only for YSFWKCXMQD and Deduction. Other pages
			// get it back only when their row-change event calls RefreshDeleteStatus.
			this.toolBarButtonDelete.Enabled = this.currentUserControl is UserControlYSFWKCXMQD || this.currentUserControl is UserControlDeduction;
			// Import is enabled only in the Sb folder, and only on the JCXMMX, DJSEMX and
			// YSFWKCXMQD pages.
			this.toolBarButtonImport.Enabled = this.NsrEnvironment!=null && 
				this.NsrEnvironment.CurFolder == FolderType.Sb &&
				(this.currentUserControl is UserControlJCXMMX || this.currentUserControl is UserControlDJSEMX
				|| this.currentUserControl is UserControlYSFWKCXMQD);
			//增加判断对附表六的监控。20050518,因为附表六的减除栏次依赖附表
			//五附列资料的录入。

			UserControlWHSYJSF.Instance.SetKCXMBQFSE(UserControlYSFWKCXMQD.Instance.GetHJ());
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.PrintPreview();
		}

		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			// The HTML goes into a temp folder under the program folder, named after the selected
			// tab's title.
			if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp\\"))
				System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp\\") ;
			string tempFileName =Application.StartupPath + "\\temp\\"+tabControl1.SelectedTab.Title+".htm";
			if (this.currentUserControl is UserControlJCXMMX)
			{
				// JCXMMX is converted directly and opened in Internet Explorer. Any other page is
				// handed to FormHtmlPrint as a modal dialog.
				SortedControl.ControlToHtml(new Control[]{(this.tabControl1.SelectedTab.Controls[0] as Panel).Controls[0]},tempFileName,1);
				System.Diagnostics.ProcessStartInfo psiAPP = new System.Diagnostics.ProcessStartInfo("IExplore.exe");
				psiAPP.WindowStyle = ProcessWindowStyle.Maximized;
				// When StartupPath ends in a backslash, the join above doubles it; this collapses
				// the pair to one.
				psiAPP.Arguments = tempFileName.Replace("\\\\","\\");
				System.Diagnostics.Process.Start(psiAPP);
			}
			else
			{
				FormHtmlPrint frmHtmlPrint = new FormHtmlPrint();
				frmHtmlPrint.PrintControls = new Control[1];
				(this.tabControl1.SelectedTab.Controls[0] as Panel).AutoScrollPosition = new Point(0,0) ;
				// The panel is scrolled back to its top-left first, so the capture starts at the
				// control's origin.
				frmHtmlPrint.PrintControls[0] = (this.tabControl1.SelectedTab.Controls[0] as Panel) as Control;
				frmHtmlPrint.FileName = tempFileName;
				frmHtmlPrint.ShowDialog(this);
			}
		}


		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string rootDirectory = base.NsrEnvironment.AccountDirectory ;
			// Uses the same PageSetupKey and account directory as the generic branches of Print
			// and PrintPreview.
			FormZenmetorPageSetup frm = new FormZenmetorPageSetup(currentUserControl.PageSetupKey,rootDirectory);
			frm.ShowDialog();
		}

	}
}
