/*
 * A window that hosts one UserControlNSXX and hands it almost every menu, toolbar and base-class
 * request. The constructor builds the menus and toolbar and creates the control. LoadZenmetorData
 * then runs readOnly to set the caption and the read-only flag from NsrEnvironment.CurFolder,
 * gives the flag and the environment to the control, docks it, and has it load its data. Saves
 * reach the base class through TriggerSaveEvent in two ways: from the private Save when the
 * control's Save returns true, and from the control's OnSave event, which is hooked in Load.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;
namespace Bravotix.Qyd.Sbxm.Grsds
{
	/// <summary>
	/// FormNSXX 的摘要说明。
	/// </summary>
	public class FormNSXX : SbxmBase
	{
		/// <summary>
		/// Every handler below calls this instance, so it is created in the constructor, before any
		/// menu or toolbar click can arrive.
		/// </summary>
		private UserControlNSXX userControlNSXX;
		#region WIN组件
		private MainMenu MenuCaiD;
		private MenuItem menuItem8;
		private MenuItem menuItem13;
		private MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItemDYYL;
		private System.Windows.Forms.MenuItem menuItemDY;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemDel;
		private System.Windows.Forms.MenuItem menuItemAdd;
		private System.Windows.Forms.MenuItem menuItemXG;
		private System.Windows.Forms.MenuItem menuItemJS;
		private System.Windows.Forms.MenuItem menuItemZGXXWH;
		private System.Windows.Forms.MenuItem menuItemBianJ;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarAdd;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ToolBarButton toolBarModify;
		private System.Windows.Forms.ImageList imageListTB;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButtonZG;
		private System.Windows.Forms.MenuItem menuItemDR;
		private System.Windows.Forms.ToolBarButton toolBarFind;
		private System.Windows.Forms.MenuItem menuItemFind;
		private System.Windows.Forms.MenuItem menuItemTJ;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemTool;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemYMSZ;
		private System.Windows.Forms.ToolBarButton toolBarYMSZ;
		/// <summary>
		/// The drop-down menu of the preview toolbar button, with its preview, page setup and HTML
		/// export items.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemYL;
		private System.Windows.Forms.MenuItem menuItemSZ;
		private System.Windows.Forms.ToolBarButton toolBarInput;
		private System.Windows.Forms.MenuItem menuItemSelectAll;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemXTCS;
		private System.Windows.Forms.MenuItem menuItemHTML;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.ComponentModel.IContainer components;
		#endregion
		/// <summary>
		/// Set by readOnly; LoadZenmetorData copies it into the control once, so later changes here
		/// do not reach the control.
		/// </summary>
		private bool boolReadOnly=false;
		public FormNSXX()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The control is created here but is only docked and added to the form in LoadZenmetorData;
			// until then menu actions run against a control that is not shown.
			userControlNSXX=new UserControlNSXX();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are disposed only on an explicit Dispose (disposing true), not
			// when a finalizer runs.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormNSXX));
			this.MenuCaiD = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemDYYL = new System.Windows.Forms.MenuItem();
			this.menuItemDY = new System.Windows.Forms.MenuItem();
			this.menuItemYMSZ = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemDR = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemBianJ = new System.Windows.Forms.MenuItem();
			this.menuItemAdd = new System.Windows.Forms.MenuItem();
			this.menuItemXG = new System.Windows.Forms.MenuItem();
			this.menuItemDel = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItemFind = new System.Windows.Forms.MenuItem();
			this.menuItemSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItemTool = new System.Windows.Forms.MenuItem();
			this.menuItemJS = new System.Windows.Forms.MenuItem();
			this.menuItemTJ = new System.Windows.Forms.MenuItem();
			this.menuItemZGXXWH = new System.Windows.Forms.MenuItem();
			this.menuItemXTCS = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZG = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemYL = new System.Windows.Forms.MenuItem();
			this.menuItemSZ = new System.Windows.Forms.MenuItem();
			this.menuItemHTML = new System.Windows.Forms.MenuItem();
			this.toolBarYMSZ = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarInput = new System.Windows.Forms.ToolBarButton();
			this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarModify = new System.Windows.Forms.ToolBarButton();
			this.toolBarFind = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.imageListTB = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// MenuCaiD
			// 
			this.MenuCaiD.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemFile,
																					 this.menuItemBianJ,
																					 this.menuItemTool,
																					 this.menuItemHelp});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemSave,
																						 this.menuItemDYYL,
																						 this.menuItemDY,
																						 this.menuItemYMSZ,
																						 this.menuItem8,
																						 this.menuItemDR,
																						 this.menuItemSaveAs,
																						 this.menuItem13,
																						 this.menuItemExit});
			this.menuItemFile.Text = "文件(&F)";
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 0;
			this.menuItemSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItemSave.Text = "保存(&S)";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemDYYL
			// 
			this.menuItemDYYL.Index = 1;
			this.menuItemDYYL.Text = "打印预览(&V)";
			this.menuItemDYYL.Click += new System.EventHandler(this.menuItemDYYL_Click);
			// 
			// menuItemDY
			// 
			this.menuItemDY.Index = 2;
			this.menuItemDY.Text = "打印(&P)";
			this.menuItemDY.Click += new System.EventHandler(this.menuItemDY_Click);
			// 
			// menuItemYMSZ
			// 
			this.menuItemYMSZ.Index = 3;
			this.menuItemYMSZ.Text = "页面设置";
			this.menuItemYMSZ.Click += new System.EventHandler(this.menuItemYMSZ_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 4;
			this.menuItem8.Text = "-";
			// 
			// menuItemDR
			// 
			this.menuItemDR.Index = 5;
			this.menuItemDR.Text = "导入(&I)";
			this.menuItemDR.Click += new System.EventHandler(this.menuItemDR_Click);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 6;
			this.menuItemSaveAs.Text = "导出(&E)";
			this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 7;
			this.menuItem13.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 8;
			this.menuItemExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menuItemExit.Text = "退出(&X)";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemBianJ
			// 
			this.menuItemBianJ.Index = 1;
			this.menuItemBianJ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemAdd,
																						  this.menuItemXG,
																						  this.menuItemDel,
																						  this.menuItem25,
																						  this.menuItemCopy,
																						  this.menuItemPaste,
																						  this.menuItemFind,
																						  this.menuItemSelectAll});
			this.menuItemBianJ.Text = "编辑(&E)";
			// 
			// menuItemAdd
			// 
			this.menuItemAdd.Index = 0;
			this.menuItemAdd.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuItemAdd.Text = "新增(&A)";
			this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
			// 
			// menuItemXG
			// 
			this.menuItemXG.Index = 1;
			this.menuItemXG.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.menuItemXG.Text = "修改(&E)";
			this.menuItemXG.Click += new System.EventHandler(this.menuItemXG_Click);
			// 
			// menuItemDel
			// 
			this.menuItemDel.Index = 2;
			this.menuItemDel.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemDel.Text = "删除(&D)";
			this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 3;
			this.menuItem25.Text = "-";
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 4;
			this.menuItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItemCopy.Text = "复制(&C)";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 5;
			this.menuItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItemPaste.Text = "粘贴(&V)";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItemFind
			// 
			this.menuItemFind.Index = 6;
			this.menuItemFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.menuItemFind.Text = "查找(&F)";
			this.menuItemFind.Click += new System.EventHandler(this.menuItemFind_Click);
			// 
			// menuItemSelectAll
			// 
			this.menuItemSelectAll.Index = 7;
			this.menuItemSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuItemSelectAll.Text = "全选(&A)";
			this.menuItemSelectAll.Click += new System.EventHandler(this.menuItemQBFZ_Click);
			// 
			// menuItemTool
			// 
			this.menuItemTool.Index = 2;
			this.menuItemTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemJS,
																						 this.menuItemTJ,
																						 this.menuItemZGXXWH,
																						 this.menuItemXTCS});
			this.menuItemTool.Text = "工具(&T)";
			// 
			// menuItemJS
			// 
			this.menuItemJS.Index = 0;
			this.menuItemJS.Text = "计算(&C)";
			this.menuItemJS.Click += new System.EventHandler(this.menuItemJS_Click);
			// 
			// menuItemTJ
			// 
			this.menuItemTJ.Index = 1;
			this.menuItemTJ.Text = "统计(&T)";
			this.menuItemTJ.Click += new System.EventHandler(this.menuItemTJ_Click);
			// 
			// menuItemZGXXWH
			// 
			this.menuItemZGXXWH.Index = 2;
			this.menuItemZGXXWH.Text = "职工信息维护(&Z)";
			this.menuItemZGXXWH.Click += new System.EventHandler(this.menuItemZGXXWH_Click);
			// 
			// menuItemXTCS
			// 
			this.menuItemXTCS.Index = 3;
			this.menuItemXTCS.Text = "选项(&S)";
			this.menuItemXTCS.Click += new System.EventHandler(this.menuItemXTCS_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 3;
			this.menuItemHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuItemHelp.ShowShortcut = false;
			this.menuItemHelp.Text = "帮助(&H)";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
																					   this.toolBarCalc,
																					   this.toolBarButtonZG,
																					   this.toolBarPrint,
																					   this.toolBarPreview,
																					   this.toolBarYMSZ,
																					   this.toolBarButton1,
																					   this.toolBarAdd,
																					   this.toolBarInput,
																					   this.toolBarDelete,
																					   this.toolBarModify,
																					   this.toolBarFind,
																					   this.toolBarButton2,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListTB;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(794, 41);
			this.toolBar.TabIndex = 6;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 0;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存申报表";
			// 
			// toolBarCalc
			// 
			this.toolBarCalc.ImageIndex = 1;
			this.toolBarCalc.Text = "计算";
			this.toolBarCalc.ToolTipText = "计算税额和税率";
			// 
			// toolBarButtonZG
			// 
			this.toolBarButtonZG.ImageIndex = 2;
			this.toolBarButtonZG.Text = "职工";
			this.toolBarButtonZG.ToolTipText = "职工信息维护";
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
																						this.menuItemYL,
																						this.menuItemSZ,
																						this.menuItemHTML});
			// 
			// menuItemYL
			// 
			this.menuItemYL.Index = 0;
			this.menuItemYL.Text = "打印预览";
			this.menuItemYL.Click += new System.EventHandler(this.menuItemYL_Click);
			// 
			// menuItemSZ
			// 
			this.menuItemSZ.Index = 1;
			this.menuItemSZ.Text = "页面设置";
			this.menuItemSZ.Click += new System.EventHandler(this.menuItemSZ_Click);
			// 
			// menuItemHTML
			// 
			this.menuItemHTML.Index = 2;
			this.menuItemHTML.Text = "转成HTML";
			this.menuItemHTML.Click += new System.EventHandler(this.menuItemHTML_Click);
			// 
			// toolBarYMSZ
			// 
			this.toolBarYMSZ.ImageIndex = 4;
			this.toolBarYMSZ.Text = "设置";
			this.toolBarYMSZ.ToolTipText = "页面设置";
			this.toolBarYMSZ.Visible = false;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarAdd
			// 
			this.toolBarAdd.ImageIndex = 5;
			this.toolBarAdd.Text = "新增";
			this.toolBarAdd.ToolTipText = "新增职工纳税信息";
			// 
			// toolBarInput
			// 
			this.toolBarInput.ImageIndex = 10;
			this.toolBarInput.Text = "导入";
			this.toolBarInput.ToolTipText = "导入职工纳税信息";
			// 
			// toolBarDelete
			// 
			this.toolBarDelete.ImageIndex = 6;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除选中的纳税信息";
			// 
			// toolBarModify
			// 
			this.toolBarModify.ImageIndex = 7;
			this.toolBarModify.Text = "修改";
			this.toolBarModify.ToolTipText = "修改指定的纳税信息";
			// 
			// toolBarFind
			// 
			this.toolBarFind.ImageIndex = 8;
			this.toolBarFind.Text = "查找";
			this.toolBarFind.ToolTipText = "查找指定姓名或工号的职工纳税信息";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 11;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText = "帮助信息";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 9;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// imageListTB
			// 
			this.imageListTB.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTB.ImageStream")));
			this.imageListTB.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FormNSXX
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(794, 555);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.MenuCaiD;
			this.MinimizeBox = false;
			this.Name = "FormNSXX";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "个人所得税代扣代缴";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormNSXX_Closing);
			this.Load += new System.EventHandler(this.FormNSXX_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#region "基类方法实现"
		#region "privite method"
		/// <summary>
		/// Example: when CurFolder is SENT, the caption becomes "已发件箱\yyyy年MM月\&lt;SBXMMC&gt;", the
		/// flag becomes true and the editing commands are disabled; any other folder gives "发件箱\…"
		/// and enables them.
		/// </summary>
		private bool readOnly()
		{
			if(NsrEnvironment.CurFolder==FolderType.SENT)
			{
				this.Text="已发件箱"+'\\'+NsrEnvironment.SBNY.ToString("yyyy年MM月")+'\\'+NsrEnvironment.SBXMMC;
				boolReadOnly=true;
			}
			else
			{
				this.Text="发件箱"+'\\'+NsrEnvironment.SBNY.ToString("yyyy年MM月")+'\\'+NsrEnvironment.SBXMMC;
				boolReadOnly=false;
			}
			// Each action is reachable from both a menu item and a toolbar button, so both are
			// switched; copy, find, select all, print, export and statistics stay enabled in
			// read-only mode.
			menuItemAdd.Enabled=!boolReadOnly;
			menuItemDel.Enabled=!boolReadOnly;
			menuItemPaste.Enabled=!boolReadOnly;
			menuItemXG.Enabled=!boolReadOnly;
			menuItemDR.Enabled=!boolReadOnly;
			menuItemSave.Enabled=!boolReadOnly;
			menuItemJS.Enabled=!boolReadOnly;
			toolBarSave.Enabled=!boolReadOnly;
			toolBarCalc.Enabled=!boolReadOnly;
			toolBarModify.Enabled=!boolReadOnly;
			toolBarAdd.Enabled=!boolReadOnly;
			toolBarDelete.Enabled=!boolReadOnly;
			toolBarInput.Enabled=!boolReadOnly;
			return boolReadOnly;

		}
		#endregion

		private void menuItemAdd_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.ZengJNSXX();
		}

		private void menuItemXG_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.XiuGNSXX();
		}

		private void menuItemDel_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PiLSC();
		}

		/// <summary>
		/// Goes through the private Save, so the base save event fires only when the control
		/// reports success.
		/// </summary>
		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void menuItemSaveAs_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.NSXXDC();
		}

		private void menuItemDYYL_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PrintPreview();
		}

		private void menuItemDY_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.Print();
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Calls the control's Exit, not this form's private Exit; e.Cancel is never set here, so
		/// this handler does not stop the close.
		/// </summary>
		private void FormNSXX_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			userControlNSXX.Exit();
		}

		public override string[] GetDataFileList()
		{
			return userControlNSXX.GetDataFileList();
		}

		public override string[] GenerateSbFiles(string path)
		{
			// Passes the base-class values LastMonthSBXH and SBSBFlag, so the result depends on
			// the state the base class holds when this is called.
			return userControlNSXX.GenerateSbFiles(path, LastMonthSBXH, SBSBFlag);
		}

		public override bool DeleteToSendSbxm()
		{
			return userControlNSXX.DeleteToSendSbxm();
		}

		/// <summary>
		/// Order matters: readOnly must run first so boolReadOnly and the caption match the current
		/// folder before the flag is copied into the user control. The control receives environment
		/// and taxpayer info before its own LoadZenmetorData reads them.
		/// </summary>
		public override void LoadZenmetorData()
		{
			//是否已经发送过该申报表的处理:包括1:已经发送到发件箱和已经发送出去
			readOnly();
			// Fill docking works with SetChildIndex(…, 0) below: the child at index 0 is docked
			// last, so it takes the space the toolbar leaves instead of lying under it.
			userControlNSXX.Dock=System.Windows.Forms.DockStyle.Fill;
			userControlNSXX.NsrBasicInfor=this.NsrBasicInfor;
			userControlNSXX.NsrEnvironment=this.NsrEnvironment;
			// This is a value copy of the flag that readOnly has just computed.
			userControlNSXX.boolReadOnly=boolReadOnly;
			this.Controls.Add(userControlNSXX);
			this.Controls.SetChildIndex(userControlNSXX,0);
			// Called last, after the control has its environment, taxpayer info and read-only flag
			// and is on the form.
			userControlNSXX.LoadZenmetorData();
		}
        /**
         * 个人所得税申报表数据完整性检查(暂时无用)
         **/
		public string[] Check()
		{
            // Always returns null, whatever the data.
            return null;
		}
		public override SbxmAbstract GetSbxmAbstract()
		{
			return userControlNSXX.GetSbxmAbstract();
		}
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			return userControlNSXX.GenerateSBKZRows(path,this.LastMonthSBXH,this.SBSBFlag);
		}
		public override void GenerateSbFilesAfterSBCG(string path, string sbxh)
		{
			userControlNSXX.GenerateSBAfterCG(path,sbxh);
		}

		public override void AfterReceiveSBCGHZ(bool sentflag, string sbxh)
		{
			userControlNSXX.AfterSuccess(sentflag,sbxh);
		}
		#endregion
		/// <summary>
		/// If the control's Save returns false, no save event is raised.
		/// </summary>
		private void Save()
		{
			if(userControlNSXX.Save())
				base.TriggerSaveEvent();
		}
		private void Exit()
		{
			// Reads the grid's current cell, so the grid must have a current cell and at least one
			// table style.
			int h=userControlNSXX.dataGridNSXX.CurrentCell.RowNumber;
			int l=userControlNSXX.dataGridNSXX.CurrentCell.ColumnNumber;
			// EndEdit with shouldAbort false commits an edit still in progress, so BoolXiuG below
			// also counts an unfinished cell change.
			userControlNSXX.dataGridNSXX.EndEdit(userControlNSXX.dataGridNSXX.TableStyles[0].GridColumnStyles[l],h,false);
			if(userControlNSXX.BoolXiuG)
			{
				String s="您已经改动了表中的内容，请问是否保存";
				System.Windows.Forms.DialogResult dlgResult=StaticLib.OptionMsg(s);
				// Only Yes saves; any other answer closes the form and drops the changes.
				if(dlgResult==System.Windows.Forms.DialogResult.Yes)
					Save();
			}
			this.Close();
		}
		/// <summary>
		/// 工具条按钮点击事件处理函数
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatch is by the button's Text, so changing a Text in InitializeComponent silently
			// cuts that button off; text that matches no case does nothing.
			switch(e.Button.Text.ToString())
			{
				case "新增":
					userControlNSXX.ZengJNSXX();
					break;
				case "删除":
					userControlNSXX.PiLSC();
					break;
				case "关闭":
					this.Close();
					break;
				case "保存":
					Save();
					break;
				case "修改":
					userControlNSXX.XiuGNSXX();
					break;
				case "计算":
					userControlNSXX.Calculate();
					break;
				// On the drop-down preview button, a click on the main part comes here, while the
				// arrow opens contextMenu.
				case "预览":
					userControlNSXX.PrintPreview();
					break;
				case "打印":
					userControlNSXX.Print();
					break;
				// The "设置" button is created with Visible false, so this case runs only if that
				// button is shown.
				case "设置"://设置页面
					userControlNSXX.PageSetup();
					break;
				case "帮助":
					this.HelpShow();
					break;
				case "查找":
					userControlNSXX.NSXXFind();
					break;
				case "职工":
					userControlNSXX.ZhiGXXWH();
					break;
				case "导入"://导入数据
					userControlNSXX.NSXXDR();
					break;
			}
		}
		
		private void menuItemDR_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.NSXXDR();
		}

		private void menuItemTJ_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.TJNSXX();
		}

		private void menuItemJS_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.Calculate();
		}

		private void menuItemFind_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.NSXXFind();
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
			HelpShow();
		}

		private void menuItemZGXXWH_Click(object sender,System.EventArgs e)
		{
			 userControlNSXX.ZhiGXXWH();
		}

		private void menuItemQBFZ_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.SelectAll();
		}

		private void menuItemYMSZ_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PageSetup();
		}

		private void menuItem_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PrintPreview();
		}

		private void menuItemSZ_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PageSetup();
		}

		private void menuItemYL_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.PrintPreview();
		}

		private void menuItemPaste_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.Paste();
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.Copy();
		}
		/// <summary>
		/// Control saves are passed on only from Load onward; OnSave raised before this line is not
		/// forwarded.
		/// </summary>
		private void FormNSXX_Load(object sender, System.EventArgs e)
		{
			userControlNSXX.OnSave+=new EventHandler(userControlNSXX_OnSave);
		}

		private void menuItemXTCS_Click(object sender, System.EventArgs e)
		{
			userControlNSXX.CanSSZ();
		}

		private void menuItemHTML_Click(object sender, System.EventArgs e)
		{
			//调用新的方法，支持多个控件打印
			FormHtmlPrint f=new FormHtmlPrint();
			// The header panel and then the grid are passed in that order to the HTML printer.
			f.PrintControls= new System.Windows.Forms.Control[2];
			f.PrintControls[0]=userControlNSXX.panelHead;
			f.PrintControls[1]=userControlNSXX.dataGridNSXX;
			// The temp folder under the startup path is created first because the output file is
			// placed there.
			if(!Directory.Exists(Application.StartupPath+"\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath+"\\temp\\");//如果temp目录不存在则创建该目录
			f.FileName =Application.StartupPath+"\\temp\\Grsds.htm";//要保存的文件
			f.ShowDialog(this);
		}

		/// <summary>
		/// Passes on saves that the control starts itself, so the base class sees them as well as
		/// saves started from this form.
		/// </summary>
		private void userControlNSXX_OnSave(object sender, EventArgs e)
		{
			//触发表合格改变事件
			base.TriggerSaveEvent();
		}


		private void HelpShow()
		{
			// Opens help.chm from the application folder at the topic for this return.
			System.Windows.Forms.Help.ShowHelp(this,System.IO.Path.Combine(Application.StartupPath,"help.chm"),"10个人所得税代扣代缴申报表\\0个人所得税代扣代缴申报表.htm");
		}


		//覆盖ProcessCmdKey方法以处理为菜单项设置删除
		protected  override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// The form checks menu shortcuts only in base.ProcessCmdKey, so changing the shortcut
			// first takes effect for this same key press.
			if(keyData==Keys.Delete)//处理键盘上的删除键盘
			{
				// When the grid has focus, Delete runs the menu's batch delete; otherwise the
				// shortcut moves to F10, so Delete works as usual in other controls, for example
				// removing text in a text box.
				if(this.userControlNSXX.ActiveControl==this.userControlNSXX.dataGridNSXX)
                    this.menuItemDel.Shortcut=Shortcut.Del;
				else
					this.menuItemDel.Shortcut=Shortcut.F10;
			};
			return base.ProcessCmdKey(ref msg,keyData);
		}

	}
}
