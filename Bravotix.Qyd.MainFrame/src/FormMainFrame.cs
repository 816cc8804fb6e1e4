using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.WinControls;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Resources;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.UIForm.TE;
using Bravotix.Qyd.UIControl;
using Declarations.Statistics;
using FormSbqktj = Declarations.Statistics.DeclarationStatisticsForm;
using FormFB152 = Bravotix.Qyd.Sbxm07.FB152.FormFB152;
using System.Xml;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 主窗体。
	/// </summary>
	public class FormMainFrame : System.Windows.Forms.Form
	{
		#region #########################这里是实现代理功能的声明
		[DllImport("User32.dll")]
		private static extern bool ShowWindow(IntPtr hWnd,
			int cmdShow);
		/// <summary>
		/// SetForegroundWindow is used by a second start to bring the running instance's main
		/// window forward before handing over its link.
		/// </summary>
		[DllImport("User32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);//启动保护已有的主窗口实例

		/// <summary>
		/// Creates the server end of the hand-off pipe in PipeThreadDoWork; a fresh instance is
		/// made for every message read.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr CreateNamedPipe(
			String lpName,
			uint dwOpenMode,
			uint dwPipeMode,
			uint nMaxInstances,
			uint nOutBufferSize,
			uint nInBufferSize,
			uint nDefaultTimeOut,
			IntPtr pipeSecurityDescriptor);
		/// <summary>
		/// Reads one message from the pipe; lpOverlapped is passed as 0, so no overlapped structure
		/// is used.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool ReadFile(IntPtr hHandle,
			byte[] lpBuffer,
			uint nNumberOfBytesToRead,
			ref uint lpNumberOfBytesRead,
			uint lpOverlapped);

		/// <summary>
		/// Opens the client end of the running instance's pipe in Main, using GENERIC_WRITE and
		/// OPEN_EXISTING, so it fails when no instance has created the pipe.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr CreateFile(
			String lpFileName,
			uint dwDesiredAccess,
			uint dwShareMode,
			uint attr,
			uint dwCreationDisposition,
			uint dwFlagsAndAttributes,
			uint hTemplateFile);
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool SetNamedPipeHandleState(
			IntPtr pipeHandle,
			uint lpMode,
			uint maxCount,
			uint timeout);
		/// <summary>
		/// Writes the link bytes into the pipe opened by CreateFile.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool WriteFile(IntPtr hHandle,
			byte[] lpBuffer,
			uint nNumberOfBytesToWrite,
			ref uint lpNumberOfBytesWritten,
			uint lpOverlapped);
		/// <summary>
		/// Releases a pipe handle on both the sending side (Main) and the listening side
		/// (PipeThreadDoWork).
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Because the pipe is created with PIPE_NOWAIT, ConnectNamedPipe and ReadFile return at
		/// once instead of blocking, which is why PipeThreadDoWork keeps polling and can check
		/// formMainClosed between attempts.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool ConnectNamedPipe(
			IntPtr handle,
			IntPtr overlapped);
		/// <summary>
		/// Win32 pipe flags passed to CreateNamedPipe: inbound only, read as messages,
		/// non-blocking, message type.
		/// </summary>
		const uint PIPE_ACCESS_INBOUND=0x1;
		const uint PIPE_TYPE_MESSAGE=0x4;
		const uint PIPE_READMODE_MESSAGE=0x2;
		const uint PIPE_NOWAIT=0x1;

		/// <summary>
		/// Both the sender in Main and the listener in PipeThreadDoWork use this one name; if
		/// either side changes it, the hand-off stops working.
		/// </summary>
		const string pipeName = @"\\.\pipe\dzsbdpipe";
		/// <summary>
		/// Access, creation and attribute flags for the CreateFile call that opens the client end
		/// of the pipe.
		/// </summary>
		const uint GENERIC_READ=0x80000000;
		const uint GENERIC_WRITE=0x40000000;
		const uint OPEN_EXISTING=3;
		const uint FILE_ATTRIBUTE_NORMAL=0x80;
		/// <summary>
		/// Link taken from the command line by GetActionParameter, set once in Main and empty when
		/// there is none; ValidateParameter and FormMainFrame_Load parse it.
		/// </summary>
		static string actionParameter = string.Empty;
		#endregion
		#region #####################我是分割线 各种变量声明

		private System.Windows.Forms.MainMenu mainMenu1;
		private Panel toolBar1;
		private Panel panelToolBar;
		private Splitter splitter1;
		private Splitter splitter2;
		/// <summary>
		/// Built in InitializeAccountTree rather than by the designer; its selection decides which
		/// content control is shown.
		/// </summary>
		private UserControlAccountTree treeViewAccountList;
		/// <summary>
		/// The list controls start as null and are created on first selection in
		/// treeViewAccountList_AfterSelect, so handlers that touch them check for null first.
		/// </summary>
		private UserControlToSendList toSendList;
		private UserControlReceivedList receivedList;
		private UserControlSentList sentList;
		private StatusBar statusBar;
		private Splitter splitter3;
		private StatusBarPanel statusBarPanelURL;
		private StatusBarPanel statusBarPanelDzbszhh;
		private StatusBarPanel statusBarPanelZHMC;
		private StatusBarPanel statusBarPanelServerDate;
		private ImageList imageList2;
		private UserControlZenmetorWizard userControlWizard;
		/// <summary>
		/// Created on the first selection of its node, like the lists above; UnInitialize is called
		/// on account change so that it reloads.
		/// </summary>
		private UserControlSBQK userControlSBQK1;
		private UserControlSSSXBLQK userControlSSSXBLQK1;
		private System.ComponentModel.IContainer components;
		private UserControlPZList userControlPZ;
		/// <summary>
		/// Static and shared across threads: CloseTE sets it, and the messenger thread and pipe
		/// thread poll it to stop.
		/// </summary>
		private static bool formMainClosed = false;
		/// <summary>
		/// Set to true at the end of treeViewAccountList_AfterSelect; ShowTEThread waits for it
		/// before it creates the messenger window.
		/// </summary>
		private static bool mainFormLoaded = false;
		/// <summary>
		/// Written by the XMPP callbacks. loginCompleted ends the wait in ShowTEThread, and
		/// loginSuccess is then read to decide whether to go on.
		/// </summary>
		private static bool loginCompleted = false;
		private static bool loginSuccess = false;
		/// <summary>
		/// Keep a single messenger window: the first incoming message creates it, and the shown
		/// flag stops a second modal ShowDialog while one is open.
		/// </summary>
		private static bool messengerFormCreated = false;
		private static bool messengerFormShowed = false;
		/// <summary>
		/// Raw text read from the pipe. The pipe thread writes it and DoAction reads it on the UI
		/// thread.
		/// </summary>
		private static string actionName = string.Empty;
		private UserControlAccount userControlAccount;
		private IconMenuItem fileMenu;
		private IconMenuItem viewMenu;
		private IconMenuItem accountMenu;
		private IconMenuItem proxyMenu;
		private IconMenuItem toolMenu;
		private IconMenuItem helpMenu;
		private IconMenuItem menuItemFileTXBB;
		private IconMenuItem menuItemFileSSSX;
		private IconMenuItem menuItemFileFSBB;
		private IconMenuItem menuItemFileSQHZ;
		private IconMenuItem menuItemFileGXHD;
		private IconMenuItem menuItemFileXZPZ;
		private IconMenuItem menuItemFileCXSB;
		private IconMenuItem menuItemAccountXJZH;
		private IconMenuItem menuItemAccountGM;
		private IconMenuItem menuItemAccountSCZH;
		private IconMenuItem menuItemAccountFWKL;
		private IconMenuItem menuItemAccountDQZHSX;
		private IconMenuItem menuItemAccountSBXMSZ;
		private IconMenuItem menuItemZDFJX;
		private IconMenuItem menuItemZDSJX;
		private IconMenuItem menuItemZDYFJ;
		private IconMenuItem menuItemZDSBQK;
		private IconMenuItem menuItemZDSSSZBLQK;
		private System.Windows.Forms.Panel panel3;
		private PictureBox pictureBoxWB;
		private PictureBox pictureBox2;
		private ToolTip toolTip1;
		private Label labelSW;
		private Panel panelLeft;
		private IconMenuItem menuItemViewPZ;
		private Image imageButtonWB;
		private Image imageButtonWBActive;
		/// <summary>
		/// Captured in the constructor by matching button captions, so the captions supplied in
		/// Resources.ToolBarCaptions must contain these exact strings; UpdateToolBarButtonDelete
		/// and UpdateToolBarButtonCancelStatus depend on them.
		/// </summary>
		private ControlToolBarButton buttonDelete;
		private ControlToolBarButton buttonCancel;

		/// <summary>
		/// The one frame created in Main, kept static so that the messenger thread, the pipe thread
		/// and Application_ThreadException can reach it.
		/// </summary>
		static FormMainFrame formmainframe;
		#endregion

		/// <summary>
		/// Runs ShowTEThread, which owns the messenger window's message loop; Main joins it after
		/// the main loop ends.
		/// </summary>
		private static Thread teThread;
		private UserControlGroup userControlGroup;
		/// <summary>
		/// True while a form opened by Tianjbb may save, so that Zenmetor_OnSave rebinds the
		/// to-send list; ModifyReport sets it to false.
		/// </summary>
		private bool newSbxm;
		/// <summary>
		/// Node type recorded on each tree selection; HzPrint reads it to decide whether printing
		/// applies.
		/// </summary>
		private Bravotix.Qyd.UIControl.NodeType currentSelectNodeType;
		/// <summary>
		/// Messenger window, created and run on teThread; it stays null until ShowTEThread gets
		/// past login and the first selection.
		/// </summary>
		private static FormTE formTE;
		/// <summary>
		/// Action part of the startup link, such as TXSBB. It is kept until the first tree
		/// selection and cleared at the end of treeViewAccountList_AfterSelect, so a link action
		/// runs once.
		/// </summary>
		private string actionName2 = string.Empty;
		string shortVersionString;
		/// <summary>
		/// True only during the call SSSX makes to Tianjbb, so the new-report form opens in
		/// tax-matter mode.
		/// </summary>
		bool sssx = false;
		Font fonttitle;
		Font fontversion;
		/// <summary>
		/// Used by Tianjbb around a forced UpdateHD: the first hides the "update finished" box, the
		/// second reports whether the update and CheckVersion succeeded.
		/// </summary>
		bool showHDUpdateResult = true;
		bool hdUpdated = false;
		/// <summary>
		/// Notice board shown once after the first selection when no link action is pending; being
		/// non-null stops it from showing again.
		/// </summary>
		private FormGongGaoLan formGongGaoLan;
		private static FormTEMessenger formMessenger;
		/// <summary>
		/// Builds the six top-level menus and all their items, wiring each Click to its handler.
		/// Clearing first means a repeat call replaces the menus instead of adding them again.
		/// Items whose Enabled or Checked state changes with the selected account are kept in
		/// fields; the rest are locals. The order given to AddRange, not the order of creation,
		/// sets the display order.
		/// </summary>
		private void LoadMenuItems()
		{
			mainMenu1.MenuItems.Clear();

			#region ####这是个分割#### 菜单控件实例化

			fileMenu = new Bravotix.Qyd.WinControls.IconMenuItem("文件", null, false, new string[] { "F" });
			viewMenu = new Bravotix.Qyd.WinControls.IconMenuItem("视图", null, false, new string[] { "V" });
			accountMenu = new Bravotix.Qyd.WinControls.IconMenuItem("帐户", null, false, new string[] { "A" });
			proxyMenu = new Bravotix.Qyd.WinControls.IconMenuItem("代理", null, false, new string[] { "P" });
			toolMenu = new Bravotix.Qyd.WinControls.IconMenuItem("工具", null, false, new string[] { "T" });
			helpMenu = new Bravotix.Qyd.WinControls.IconMenuItem("帮助", null, false, new string[] { "H" });

            menuItemFileTXBB = new Bravotix.Qyd.WinControls.IconMenuItem("填写申报表",UIResource.GetMenuItemImageByName("填写报表"), true, new string[0]);
            menuItemFileSSSX = new Bravotix.Qyd.WinControls.IconMenuItem("填写涉税事项", null, true, new string[0]);
            menuItemFileFSBB = new Bravotix.Qyd.WinControls.IconMenuItem("发送申报表",UIResource.GetMenuItemImageByName("发送报表"), true, new string[0]);
            menuItemFileSQHZ = new Bravotix.Qyd.WinControls.IconMenuItem("收取回执",UIResource.GetMenuItemImageByName("收取回执"), true, new string[0]);
            IconMenuItem menuItemFileSep3 = new Bravotix.Qyd.WinControls.IconMenuItem("-", null, true, new string[0]);
            menuItemFileGXHD = new Bravotix.Qyd.WinControls.IconMenuItem("下载核定",UIResource.GetMenuItemImageByName("下载核定"), true, new string[0]);
            menuItemFileXZPZ = new Bravotix.Qyd.WinControls.IconMenuItem("下载电子缴款凭证", null, true, new string[0]);
            IconMenuItem menuItemFileDYHZ = new Bravotix.Qyd.WinControls.IconMenuItem("打印回执",UIResource.GetMenuItemImageByName("打印回执"), true, new string[0]);
            IconMenuItem menuItemFileSep6 = new Bravotix.Qyd.WinControls.IconMenuItem("-", null, true, new string[0]);
            IconMenuItem menuItemFileTC = new Bravotix.Qyd.WinControls.IconMenuItem("退出",UIResource.GetMenuItemImageByName("退出"), true, new string[0]);
            menuItemFileCXSB = new Bravotix.Qyd.WinControls.IconMenuItem("撤销申报", null, true, new string[0]);
            // Ctrl+Shift+N opens a new report the same way as the toolbar and wizard.
            menuItemFileTXBB.Shortcut = Shortcut.CtrlShiftN;
            menuItemFileTXBB.Click += new EventHandler(Tianjbb);
            menuItemFileSSSX.Click += new EventHandler(SSSX);
            menuItemFileFSBB.Click += new EventHandler(SendZenmetor);
            menuItemFileSQHZ.Click += new EventHandler(ReceiveHZ);
            menuItemFileGXHD.Click += new EventHandler(UpdateHD);
            menuItemFileDYHZ.Click += new EventHandler(HzPrint);
            menuItemFileTC.Click += new EventHandler(menuItemFileTC_Click);
            menuItemFileCXSB.Click += new EventHandler(ZuoFei);
            menuItemFileXZPZ.Click += new EventHandler(DownloadPingZheng);
            // Display order of the File menu; the voucher download item sits before the first
            // separator even though it is created later.
            fileMenu.MenuItems.AddRange(new MenuItem[] { menuItemFileTXBB, menuItemFileSSSX,menuItemFileFSBB,menuItemFileSQHZ,menuItemFileXZPZ, menuItemFileSep3,menuItemFileCXSB,menuItemFileGXHD, menuItemFileDYHZ, menuItemFileSep6, menuItemFileTC});

            menuItemZDFJX = new Bravotix.Qyd.WinControls.IconMenuItem("发件箱",UIResource.GetMenuItemImageByName("发件箱"), true, new string[0]);
            menuItemZDSJX = new Bravotix.Qyd.WinControls.IconMenuItem("收件箱",UIResource.GetMenuItemImageByName("收件箱"), true, new string[0]);
            menuItemZDYFJ = new Bravotix.Qyd.WinControls.IconMenuItem("已发件",UIResource.GetMenuItemImageByName("已发件"), true, new string[0]);
            menuItemZDSBQK = new Bravotix.Qyd.WinControls.IconMenuItem("申报情况", null, true, new string[0]);
            menuItemZDSSSZBLQK = new Bravotix.Qyd.WinControls.IconMenuItem("涉税事项办理情况", null, true, new string[0]);
            menuItemViewPZ = new Bravotix.Qyd.WinControls.IconMenuItem("电子缴款凭证", null, true, new string[0]);
            // View menu items only select tree nodes; each one checks the account lock first.
            viewMenu.MenuItems.AddRange(new MenuItem[] { menuItemZDFJX, menuItemZDSJX, menuItemZDYFJ, menuItemZDSBQK,menuItemZDSSSZBLQK, menuItemViewPZ});
            menuItemZDFJX.Click += new EventHandler(menuItemSendBoxView_Click);
            menuItemZDSJX.Click += new EventHandler(menuItemReceivedBoxView_Click);
            menuItemZDYFJ.Click += new EventHandler(menuItemSentBoxView_Click);
            menuItemZDSBQK.Click += new EventHandler(menuItemSbqkBoxView_Click);
            menuItemZDSSSZBLQK.Click += new EventHandler(menuItemSssxblqkBoxView_Click);
            menuItemViewPZ.Click += new EventHandler(menuItemViewPZ_Click);

            menuItemAccountXJZH = new Bravotix.Qyd.WinControls.IconMenuItem("新建帐户",UIResource.GetMenuItemImageByName("新建帐户"), true, new string[0]);
            menuItemAccountGM = new Bravotix.Qyd.WinControls.IconMenuItem("更名",UIResource.GetMenuItemImageByName("更名"), true, new string[0]);
            menuItemAccountSCZH = new Bravotix.Qyd.WinControls.IconMenuItem("删除帐户",UIResource.GetMenuItemImageByName("删除帐户"), true, new string[0]);
            menuItemAccountFWKL = new Bravotix.Qyd.WinControls.IconMenuItem("使用密码保护",UIResource.GetMenuItemImageByName("访问口令"), true, new string[0]);
            menuItemAccountDQZHSX = new Bravotix.Qyd.WinControls.IconMenuItem("当前帐户属性",UIResource.GetMenuItemImageByName("当前帐户属性"), true, new string[0]);
            menuItemAccountSBXMSZ = new Bravotix.Qyd.WinControls.IconMenuItem("申报项目设置",UIResource.GetMenuItemImageByName("申报项目设置"), true, new string[0]);
            
            menuItemAccountXJZH.Click += new EventHandler(AccountNew);
            menuItemAccountGM.Click += new EventHandler(AccountRename);
            menuItemAccountSCZH.Click += new EventHandler(AccountDelete);
            menuItemAccountFWKL.Click += new EventHandler(PasswordProtection);
            menuItemAccountDQZHSX.Click += new EventHandler(AccountProperty);
            menuItemAccountSBXMSZ.Click += new EventHandler(Sbxmsz);
            // Account menu. The password item's Checked mark mirrors UsePasswordProtect and is
            // updated in AccountProperty, PasswordProtection and on account change.
            accountMenu.MenuItems.AddRange(new MenuItem[] { menuItemAccountXJZH, menuItemAccountGM,menuItemAccountSCZH,menuItemAccountFWKL,menuItemAccountDQZHSX,menuItemAccountSBXMSZ});

            IconMenuItem menuItemProxyBatchSendZenmetor = new Bravotix.Qyd.WinControls.IconMenuItem("发送申报表",UIResource.GetMenuItemImageByName("申报发送"), true, new string[0]);
            IconMenuItem menuItemProxyHZReceive = new Bravotix.Qyd.WinControls.IconMenuItem("收取回执",UIResource.GetMenuItemImageByName("收取回执"), true, new string[0]);
            IconMenuItem menuItemProxySQPZ = new Bravotix.Qyd.WinControls.IconMenuItem("下载凭证",UIResource.GetMenuItemImageByName("收取凭证"), true, new string[0]);
            IconMenuItem menuItemProxyHDReceive = new Bravotix.Qyd.WinControls.IconMenuItem("下载核定",UIResource.GetMenuItemImageByName("下载核定"), true, new string[0]);
            IconMenuItem menuItemProxyPZDY = new Bravotix.Qyd.WinControls.IconMenuItem("打印电子缴款凭证",UIResource.GetMenuItemImageByName("打印电子缴款凭证"), true, new string[0]);
            IconMenuItem menuItemProxyNavigate = new Bravotix.Qyd.WinControls.IconMenuItem("转到帐户",UIResource.GetMenuItemImageByName("转到帐户"), true, new string[0]);
            IconMenuItem menuItemProxySBQK = new Bravotix.Qyd.WinControls.IconMenuItem("申报情况查询",UIResource.GetMenuItemImageByName("申报情况统计"), true, new string[0]);
            IconMenuItem menuItemNewAccounts = new Bravotix.Qyd.WinControls.IconMenuItem("新建帐户",UIResource.GetMenuItemImageByName("新建帐户"), true, new string[0]);
            IconMenuItem menuItemProxyNewGroup = new Bravotix.Qyd.WinControls.IconMenuItem("新建帐户组",UIResource.GetMenuItemImageByName("新建帐户组"), true, new string[0]);
            IconMenuItem menuItemProxyGroupProperty = new Bravotix.Qyd.WinControls.IconMenuItem("帐户组属性",UIResource.GetMenuItemImageByName("帐户组属性"), true, new string[0]);
            IconMenuItem menuItemProxyDeleteGroup = new Bravotix.Qyd.WinControls.IconMenuItem("删除帐户组",UIResource.GetMenuItemImageByName("删除帐户组"), true, new string[0]);
            IconMenuItem menuItemProxyDELR = new Bravotix.Qyd.WinControls.IconMenuItem("个人所得税导入",UIResource.GetMenuItemImageByName("个人所得税导入"), true, new string[0]);
            IconMenuItem menuItemProxyZGXXDR = new Bravotix.Qyd.WinControls.IconMenuItem("职工信息",UIResource.GetMenuItemImageByName("职工信息"), true, new string[0]);
            IconMenuItem menuItemProxyNSXXDR = new Bravotix.Qyd.WinControls.IconMenuItem("纳税信息",UIResource.GetMenuItemImageByName("纳税信息"), true, new string[0]);
            // F3 opens the account search, which is useful when a proxy holds many accounts.
            menuItemProxyNavigate.Shortcut = Shortcut.F3;
            menuItemProxyHZReceive.Click += new EventHandler(ProxyHZReceive);
            menuItemProxySQPZ.Click += new EventHandler(menuItemProxySQPZ_Click);
            menuItemProxyBatchSendZenmetor.Click += new EventHandler(ProxySendZenmetor);
            menuItemProxyHDReceive.Click += new EventHandler(ProxyXZHD);
            menuItemProxyPZDY.Click += new EventHandler(menuItemProxyPZDY_Click);
            menuItemProxyNavigate.Click += new EventHandler(NavigateToAccount);
            menuItemNewAccounts.Click += new EventHandler(CreateAccounts);
            menuItemProxyNewGroup.Click += new EventHandler(NewGroup);
            menuItemProxyGroupProperty.Click += new EventHandler(GroupProperty);
            menuItemProxyDeleteGroup.Click += new EventHandler(DeleteGroup);
            menuItemProxyZGXXDR.Click += new EventHandler(menuItemProxyZGXXDR_Click);
            menuItemProxyNSXXDR.Click += new EventHandler(menuItemProxyNSXXDR_Click);
            // The income-tax import item is a submenu that holds the staff-info and tax-info
            // items.
            menuItemProxyDELR.MenuItems.AddRange(new MenuItem[] { menuItemProxyZGXXDR, menuItemProxyNSXXDR });
            // Proxy menu; the constructor makes it visible only when the Manager runs in proxy
            // mode.
            proxyMenu.MenuItems.AddRange(new MenuItem[] { menuItemProxyBatchSendZenmetor, menuItemProxyHZReceive, menuItemProxySQPZ, menuItemProxyHDReceive, menuItemProxyPZDY, menuItemProxyNavigate, menuItemProxySBQK, menuItemNewAccounts, menuItemProxyNewGroup, menuItemProxyDeleteGroup, menuItemProxyGroupProperty, menuItemProxyDELR });

            IconMenuItem menuItemProxySBQKQD = new Bravotix.Qyd.WinControls.IconMenuItem("申报情况清单",UIResource.GetMenuItemImageByName("收取回执"), true, new string[0]);
            IconMenuItem menuItemProxySBQKTJ = new Bravotix.Qyd.WinControls.IconMenuItem("申报情况统计",UIResource.GetMenuItemImageByName("申报发送"), true, new string[0]);
            menuItemProxySBQKQD.Click += new EventHandler(ProxySBQKQD);
            menuItemProxySBQKTJ.Click += new EventHandler(ProxySBQKTJ);
            // Filing-status query submenu holding the list and statistics forms.
            menuItemProxySBQK.MenuItems.AddRange(new MenuItem[] { menuItemProxySBQKQD, menuItemProxySBQKTJ });

            IconMenuItem menuItemToolUpdateSoftware = new Bravotix.Qyd.WinControls.IconMenuItem("更新软件",UIResource.GetMenuItemImageByName("更新软件"), true, new string[0]);
            IconMenuItem menuItemToolBackup = new Bravotix.Qyd.WinControls.IconMenuItem("数据备份",UIResource.GetMenuItemImageByName("数据备份"), true, new string[0]);
            IconMenuItem menuItemToolRecover = new Bravotix.Qyd.WinControls.IconMenuItem("数据恢复",UIResource.GetMenuItemImageByName("数据恢复"), true, new string[0]);
            IconMenuItem menuItemToolDetect = new Bravotix.Qyd.WinControls.IconMenuItem("软件自检",UIResource.GetMenuItemImageByName("软件自检"), true, new string[0]);
            IconMenuItem menuItemToolSetting = new Bravotix.Qyd.WinControls.IconMenuItem("网络设置",UIResource.GetMenuItemImageByName("网络设置"), true, new string[0]);
            menuItemToolUpdateSoftware.Click += new EventHandler(menuItemSoftwareUpdate);
            menuItemToolSetting.Click += new EventHandler(menuItemSystemSetting_Click);
            menuItemToolBackup.Click += new EventHandler(menuItemShuJuBeiFen);
            menuItemToolRecover.Click += new EventHandler(menuItemShuJuHuiFu);
            menuItemToolDetect.Click += new EventHandler(menuItemSoftwareDetection);
            toolMenu.MenuItems.AddRange(new MenuItem[] { menuItemToolUpdateSoftware, menuItemToolBackup, menuItemToolRecover, menuItemToolDetect, menuItemToolSetting });

			IconMenuItem menuItemHelpContent = new Bravotix.Qyd.WinControls.IconMenuItem("eTax@SH帮助", UIResource.GetMenuItemImageByName("eTax@SH帮助"), true, new string[0]);
            IconMenuItem menuItemHelpAbout = new Bravotix.Qyd.WinControls.IconMenuItem("关于eTax@SH", UIResource.GetMenuItemImageByName("关于eTax@SH"), true, new string[0]);
            IconMenuItem menuItemHelpDownPZ = new Bravotix.Qyd.WinControls.IconMenuItem("下载凭证", UIResource.GetMenuItemImageByName("下载凭证"), true, new string[0]);
            IconMenuItem menuItemNetWebSite = new Bravotix.Qyd.WinControls.IconMenuItem("电子报税服务网站", UIResource.GetMenuItemImageByName("电子服务网站"), true, new string[0]);
            IconMenuItem menuItemNetWebLogon = new Bravotix.Qyd.WinControls.IconMenuItem("上海税务网站", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
            IconMenuItem menuItemHelpCuoWuBaoGao = new Bravotix.Qyd.WinControls.IconMenuItem("发送错误报告", UIResource.GetMenuItemImageByName("发送错误报告"), true, new string[0]);
            IconMenuItem menuItemCaKanRiZhi = new Bravotix.Qyd.WinControls.IconMenuItem("查看日志", UIResource.GetMenuItemImageByName("查看日志"), true, new string[0]);
			// F1 opens the local help file through HelpBZ.
			menuItemHelpContent.Shortcut = Shortcut.F1;
            menuItemHelpContent.Click += new EventHandler(HelpBZ);
            menuItemHelpAbout.Click += new EventHandler(AboutQyd);
            menuItemNetWebLogon.Click += new EventHandler(DengLuCaiShuiWangZhan);
			menuItemHelpCuoWuBaoGao.Click+=new EventHandler(CuoWuBaoGao);
			menuItemHelpDownPZ.Click+=new EventHandler(DownloadPingZheng);
            menuItemCaKanRiZhi.Click += new EventHandler(CaKanRiZhi);

            IconMenuItem menuItemHomePage = new Bravotix.Qyd.WinControls.IconMenuItem("主页", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
            IconMenuItem menuItemGuoGaoLan = new Bravotix.Qyd.WinControls.IconMenuItem("公告栏", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
            IconMenuItem menuItemGXSM = new Bravotix.Qyd.WinControls.IconMenuItem("更新说明", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
			IconMenuItem menuItemWenTiJieDa = new Bravotix.Qyd.WinControls.IconMenuItem("常见问题解答", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
            IconMenuItem menuItemLianXiWoMen = new Bravotix.Qyd.WinControls.IconMenuItem("联系我们", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);
            IconMenuItem menuItemYongHuDengJi = new Bravotix.Qyd.WinControls.IconMenuItem("用户信息登记", null, true, new string[0]);
			IconMenuItem menuItemZaiXianJiaoCheng = new Bravotix.Qyd.WinControls.IconMenuItem("eTax@SH在线教程", UIResource.GetMenuItemImageByName("IE"), true, new string[0]);

			menuItemHomePage.Click+=new EventHandler(MenuHomePage);
			menuItemGuoGaoLan.Click+=new EventHandler(MenuGuoGaoLan);
            menuItemWenTiJieDa.Click += new EventHandler(MenuWenTiJieDa);
            menuItemLianXiWoMen.Click += new EventHandler(MenuLianXiWoMen);
            menuItemYongHuDengJi.Click += new EventHandler(MenuYongHuDengJi);
            menuItemGXSM.Click += new EventHandler(menuItemGXSM_Click);
			menuItemZaiXianJiaoCheng.Click += new EventHandler(MenuZaiXianJiaoCheng);
			// Website submenu; each item opens a URL taken from the account's or Manager's WZ data
			// and does nothing when that URL is empty.
			menuItemNetWebSite.MenuItems.AddRange(new MenuItem[]{menuItemHomePage,menuItemGuoGaoLan,menuItemLianXiWoMen,menuItemYongHuDengJi,menuItemZaiXianJiaoCheng});
			helpMenu.MenuItems.AddRange(new MenuItem[] { menuItemHelpContent, menuItemHelpAbout,menuItemGXSM, menuItemNetWebSite, menuItemNetWebLogon, menuItemHelpCuoWuBaoGao, menuItemCaKanRiZhi});

			#endregion

			#region ==================这是个分割================== 添加菜单控件

			// The top-level menus are attached only after all submenus are filled.
			mainMenu1.MenuItems.AddRange(new IconMenuItem[]{fileMenu,viewMenu,accountMenu,proxyMenu,toolMenu,helpMenu});
			#endregion
		}

		#region ******************这是一个分割******************这么绕的分割线是为了方便收折代码****用户界面构建
		/// <summary>
		/// Creates the account summary panel docked to fill the client area and routes its events
		/// to the same handlers the menus use. Called from the constructor in non-proxy mode, and
		/// later from treeViewAccountList_AfterSelect if it is still null.
		/// </summary>
		private void CreateUserControlAccount()
		{
			userControlAccount = new UserControlAccount();
			userControlAccount.OnNewZenmetor+=new EventHandler(Tianjbb);
			userControlAccount.OnEditZenmetor+=new EventHandler(userControlAccount_OnEditZenmetor);
			userControlAccount.OnReceiveHZ+=new EventHandler(ReceiveHZ);
			userControlAccount.OnBrowseSent+=new EventHandler(userControlAccount_OnBrowseSent);
			userControlAccount.OnBrowseSentByMonth+=new EventHandler(userControlAccount_OnBrowseSentByMonth);
			userControlAccount.OnBrowseReceived+=new EventHandler(menuItemReceivedBoxView_Click);
			userControlAccount.OnBrowseToSend+=new EventHandler(menuItemSendBoxView_Click);
			userControlAccount.Dock=DockStyle.Fill;
			Controls.Add(userControlAccount);
		}
		#endregion 
		/// <summary>
		/// Builds the frame in this order: designer controls, toolbar buttons, the mode-specific
		/// content panel, embedded images, menus, then the account tree. Tree selection handlers
		/// are attached only in FormMainFrame_Load, so nothing reacts to selection while the
		/// constructor runs.
		/// </summary>
		public FormMainFrame()
		{
			InitializeComponent();

            // Captions and images are walked from the end with separate indexes, because an empty
            // caption makes a separator that takes no image. For captions [A, "", B] with two
            // images, B takes image 1 and A takes image 0.
            int i = Bravotix.Qyd.UIControl.Resources.ToolBarImages.Length - 1;
            // Each button is docked Left and added to the end of the collection. WinForms docks
            // the last-added control outermost, so walking backwards puts caption 0 at the far
            // left and keeps caption order from left to right.
            for (int array = Bravotix.Qyd.UIControl.Resources.ToolBarCaptions.Length - 1; array >= 0; array--)  //按工具栏标题逐个添加按钮
			{
				ControlToolBarButton toolBarButton = new ControlToolBarButton();
                if (Bravotix.Qyd.UIControl.Resources.ToolBarCaptions[array].Length == 0)  //空标题生成分隔线
				{
					toolBarButton.Separator = true;
				}
				else
				{
                    toolBarButton.Text = Bravotix.Qyd.UIControl.Resources.ToolBarCaptions[array];
					toolBarButton.BackColor = toolBar1.BackColor;  //背景颜色与工具栏相同
                    toolBarButton.Image = (Image)Bravotix.Qyd.UIControl.Resources.ToolBarImages[i];
                    toolBarButton.DownImage = (Image)Bravotix.Qyd.UIControl.Resources.ToolBarImagesD[i];  //按下时的图片
                    toolBarButton.DisableImage = (Image)Bravotix.Qyd.UIControl.Resources.ToolBarImagesB[i]; //不能点击的时候用这个图片
					toolBarButton.Click += new EventHandler(button_Click);
					i--;
                    // The delete and cancel buttons are found by caption, because their enabled
                    // state is later set apart from the other buttons.
                    if (toolBarButton.Text == "删除")
                    {
                        buttonDelete = toolBarButton as ControlToolBarButton;
                    }
                    else if (toolBarButton.Text == "撤销申报")
                    {
                        buttonCancel = toolBarButton as ControlToolBarButton;
                    }
				}
				toolBarButton.Dock = DockStyle.Left;
				panelToolBar.Controls.Add(toolBarButton);
			}

			// In proxy mode the group overview fills the client area; otherwise the account panel
			// does. Both dock Fill, and treeViewAccountList_AfterSelect picks the visible one by
			// BringToFront.
			if (manager.RunAsProxy)
			{
				userControlGroup = new UserControlGroup();
				userControlGroup.Dock = DockStyle.Fill;
				userControlGroup.LoadGroupData();
				this.Controls.Add(userControlGroup);
			}
			if (!manager.RunAsProxy)
				CreateUserControlAccount();
			// Images for the toolbar picture button come from embedded resources; the hover
			// handlers swap between the two.
			this.imageButtonWB = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.MainFrame.Resources.button1.jpg"));
			this.imageButtonWBActive = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.MainFrame.Resources.button2.jpg"));
			this.pictureBoxWB.Image = this.imageButtonWB;
			this.pictureBoxWB.MouseHover +=new EventHandler(pictureBoxWB_MouseHover);
			this.pictureBoxWB.MouseLeave +=new EventHandler(pictureBoxWB_MouseLeave);
			this.pictureBoxWB.Click +=new EventHandler(pictureBoxWB_Click);

			LoadMenuItems();
			// The proxy menu is hidden unless the Manager runs in proxy mode.
			this.proxyMenu.Visible = Bravotix.Qyd.Manager.Manager.GetManagerInstance().RunAsProxy;
			// The tree is built after the menus; its groups are loaded later in
			// FormMainFrame_Load.
			InitializeAccountTree();

			this.userControlWizard.OnTianXieZenmetor+=new EventHandler(Tianjbb);
			this.userControlWizard.OnSendZenmetor+=new EventHandler(SendZenmetor);
			this.userControlWizard.OnReceiveHZ+=new EventHandler(ReceiveHZ);
			this.userControlWizard.OnDownPZ +=new EventHandler(DownloadPingZheng);
			// Keeps the visible to-send view in step when the Manager deletes a pending row.
			manager.On2SendRowDeleted +=new EventHandler(ToSendRowDeleted);
			fonttitle = new Font(this.Font.Name ,20,FontStyle.Bold );  //初始化字体
			fontversion = new Font(this.Font.Name,24,FontStyle.Bold);  //初始化版本字体

            this.Icon = UIResource.SBXMIcon;   //加载一个表单图标 icon在resource里面
			// On close, the shared proxy entry is cleared and the messenger thread is stopped (see
			// FormMainFrame_Closed).
			this.Closed +=new EventHandler(FormMainFrame_Closed);

			this.labelSW.Cursor = Cursors.Hand;
			this.labelSW.MouseHover +=new EventHandler(labelSW_MouseHover);
			this.labelSW.MouseLeave +=new EventHandler(labelSW_MouseLeave);
			this.labelSW.Click +=new EventHandler(labelSW_Click);
		}

		/// <summary>
		/// Adds the tree to the left panel and brings it to the front. A Fill control at the front
		/// of the z-order docks last, so it takes the space the wizard and splitter, both docked
		/// Bottom, leave free.
		/// </summary>
		void InitializeAccountTree()
		{
            treeViewAccountList = new UserControlAccountTree();
            treeViewAccountList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeViewAccountList.Location = new System.Drawing.Point(0, 0);
            treeViewAccountList.Name = "treeViewAccountList";
            treeViewAccountList.Size = new System.Drawing.Size(200, 192);
            treeViewAccountList.TabIndex = 0;
            this.panelLeft.Controls.Add(treeViewAccountList);
            this.treeViewAccountList.BringToFront();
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

		#region 第二部分  创建UI的各种部件（控件）
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMainFrame));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelURL = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelDzbszhh = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelZHMC = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelServerDate = new System.Windows.Forms.StatusBarPanel();
			this.toolBar1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelSW = new System.Windows.Forms.Label();
			this.pictureBoxWB = new System.Windows.Forms.PictureBox();
			this.panelToolBar = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.userControlWizard = new Bravotix.Qyd.UIControl.UserControlZenmetorWizard();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDzbszhh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelZHMC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelServerDate)).BeginInit();
			this.toolBar1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelToolBar.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 523);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelURL,
																						 this.statusBarPanelDzbszhh,
																						 this.statusBarPanelZHMC,
																						 this.statusBarPanelServerDate});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(792, 22);
			this.statusBar.TabIndex = 9;
			this.statusBar.Resize += new System.EventHandler(this.statusBar_Resize);
			// 
			// statusBarPanelDzbszhh
			// 
			this.statusBarPanelDzbszhh.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// statusBarPanelServerDate
			// 
			this.statusBarPanelServerDate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// toolBar1
			// 
			this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(245)), ((System.Byte)(246)), ((System.Byte)(247)));
			this.toolBar1.Controls.Add(this.panel3);
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.Size = new System.Drawing.Size(792, 57);
			this.toolBar1.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.Controls.Add(this.pictureBox2);
			this.panel3.Controls.Add(this.labelSW);
			this.panel3.Controls.Add(this.pictureBoxWB);
			this.panel3.Location = new System.Drawing.Point(608, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(180, 45);
			this.panel3.TabIndex = 2;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(152, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 13);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox2, "新浪认证");
			// 
			// labelSW
			// 
			this.labelSW.AutoSize = true;
			this.labelSW.Font = new System.Drawing.Font("宋体", ((System.Single)(9)), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelSW.ForeColor = System.Drawing.Color.DodgerBlue;
			this.labelSW.Location = new System.Drawing.Point(96, 12);
			this.labelSW.Name = "labelSW";
			this.labelSW.Size = new System.Drawing.Size(54, 17);
			this.labelSW.TabIndex = 1;
			this.labelSW.Text = "上海税务";
			this.labelSW.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pictureBoxWB
			// 
			this.pictureBoxWB.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxWB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxWB.Location = new System.Drawing.Point(24, 8);
			this.pictureBoxWB.Name = "pictureBoxWB";
			this.pictureBoxWB.Size = new System.Drawing.Size(62, 22);
			this.pictureBoxWB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxWB.TabIndex = 0;
			this.pictureBoxWB.TabStop = false;
			// 
			// panelToolBar
			// 
			this.panelToolBar.Controls.Add(this.toolBar1);
			this.panelToolBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelToolBar.Location = new System.Drawing.Point(0, 0);
			this.panelToolBar.Name = "panelToolBar";
			this.panelToolBar.Size = new System.Drawing.Size(792, 57);
			this.panelToolBar.TabIndex = 9;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.splitter2);
			this.panelLeft.Controls.Add(this.userControlWizard);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 57);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(270, 466);
			this.panelLeft.TabIndex = 2;
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(99)), ((System.Byte)(132)));
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 182);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(270, 24);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			this.splitter2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitter2_Paint);
			// 
			// userControlWizard
			// 
			this.userControlWizard.BackColor = System.Drawing.Color.White;
			this.userControlWizard.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.userControlWizard.Location = new System.Drawing.Point(0, 206);
			this.userControlWizard.Name = "userControlWizard";
			this.userControlWizard.ReceivedFlag = false;
			this.userControlWizard.SentFlag = false;
			this.userControlWizard.Size = new System.Drawing.Size(270, 260);
			this.userControlWizard.TabIndex = 2;
			this.userControlWizard.TianxieFlag = false;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(270, 57);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 466);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter3.Location = new System.Drawing.Point(0, 217);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(581, 3);
			this.splitter3.TabIndex = 1;
			this.splitter3.TabStop = false;
			// 
			// imageList2 
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FormMainFrame
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(792, 545);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelToolBar);
			this.Controls.Add(this.statusBar);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Menu = this.mainMenu1;
			this.Name = "FormMainFrame";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "网上报税";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormMainFrame_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDzbszhh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelZHMC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelServerDate)).EndInit();
			this.toolBar1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelToolBar.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region ############################启动相关#################我是分割线

		/// <summary>
		/// Tries to take a separate named mutex for up to 100 ms and calls Application.Exit if
		/// another holder keeps it.
		/// </summary>
		private static void RunOnlyOneClient()
		{
			Mutex mt=new Mutex(false,"Bravotix.Client");
			if(!mt.WaitOne(100,false))
				Application.Exit();			
		}
		/// <summary>
		/// True when any argument equals "-u", ignoring case; null or empty args give false. Main
		/// uses it to skip the login form and the software update check after an update restart.
		/// </summary>
		private static bool RestartFromUpdate(string[] args)
		{
			if(args==null || args.Length==0)
				return false;
			foreach(string item in args)
				if(string.Compare(item,"-u",true)==0)
					return true;
			return false;
		}
		/// <summary>
		/// True when any argument equals "-w", ignoring case. With this flag Main skips the login
		/// form even when accounts exist; the update menu passes it to the Shell executable.
		/// </summary>
		private static bool LoadFromCSWebSite(string[] args)
		{
			if(args==null || args.Length==0)
				return false;
			foreach(string item in args)
				if(string.Compare(item,"-w",true)==0)
					return true;
			return false;
		}

		private static string GetActionParameter(string[] args)
		{
			if(args==null || args.Length==0)
				return string.Empty;
			foreach(string item in args)
			{
				if(string.Compare(item,"-w",true)==0 ||
					string.Compare(item,"-u",true)==0)
					continue;
				if(item.Length>=14 &&
					string.Compare(item.Substring(0,13),"etaxshwsbs://",true)==0)
				{
					return item;
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Keeps the install path under HKLM\Software\eTax@SH and registers the etaxshwsbs: URL
		/// scheme so website links start this exe. Values are rewritten only when they differ,
		/// compared without regard to case. Writing HKLM and HKCR needs administrator rights. On
		/// any failure, Bravotix.Qyd.Install.exe is started if present and the error is logged.
		/// </summary>
		private static void CheckRegistry()
		{
			try
			{
				Microsoft.Win32.RegistryKey keyQyd=Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\eTax@SH",true);
				// A missing key is created and the path written; an existing key is rewritten only
				// when the stored path differs.
				if(keyQyd==null)
				{
					keyQyd=Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\eTax@SH");
					keyQyd.SetValue("Path",Application.StartupPath);
				}
				else
				{
					string path=keyQyd.GetValue("Path") as string;
					// A missing Path value reads as null, and string.Compare orders null before
					// any string, so a missing value is also rewritten.
					if(string.Compare(path,Application.StartupPath,true)!=0)
						keyQyd.SetValue("Path",Application.StartupPath);
				}
				keyQyd.Close();

				Microsoft.Win32.RegistryKey keyProtocol=Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("eTaxSHWSBS",true);
				if(keyProtocol==null)
				{
					keyProtocol=Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("eTaxSHWSBS");
					keyProtocol.SetValue("URL Protocol",string.Empty);
					// The command is the exe path followed by a quoted %1, so the shell passes the
					// whole link as one argument, which GetActionParameter then finds.
					Microsoft.Win32.RegistryKey keyCommand = keyProtocol.CreateSubKey(@"shell\open\command");
                    keyCommand.SetValue(string.Empty, Path.Combine(Application.StartupPath, "Bravotix.Qyd.MainFrame.exe") + " \"%1\"");
					keyCommand.Close();
				}
				else
				{
					Microsoft.Win32.RegistryKey keyCommand = keyProtocol.OpenSubKey(@"shell\open\command",true);
                    string value = Path.Combine(Application.StartupPath, "Bravotix.Qyd.MainFrame.exe") + " \"%1\"";
					// The command subkey is created again if it was removed while the protocol key
					// stayed.
					if(keyCommand==null)
						keyCommand = keyProtocol.CreateSubKey(@"shell\open\command");
					if(string.Compare(keyCommand.GetValue(string.Empty) as string,value,true)!=0)
						keyCommand.SetValue(string.Empty,value);
					keyCommand.Close();
				}
				keyProtocol.Close();
			}
			catch(Exception ex)
			{
				// Logging sits inside its own try, so a failure while starting the installer or
				// writing the log cannot escape CheckRegistry.
				try
				{
					string setupString=Path.Combine(Application.StartupPath,"Bravotix.Qyd.Install.exe");
					if(File.Exists(setupString))
					{
						Process.Start(setupString);
					}
					StaticLib.WriteLog(ex.ToString());
				}
				catch(Exception ex1)
				{
					StaticLib.WriteLog(ex1.ToString());
				}
			}
		}
		/// <summary>
		/// Appends a line with a general-format timestamp, plus a blank line, to the Log folder's
		/// text file in GB2312, creating the folder if needed. Main and the pipe thread use it;
		/// CaKanRiZhi opens this same file.
		/// </summary>
		private static void WriteLog(string logString)
		{
			string logfolder=Path.Combine(Application.StartupPath,"Log");
			if(!Directory.Exists(logfolder))
				Directory.CreateDirectory(logfolder);
			string filename = Path.Combine(logfolder, "网上电子报税.txt");
			
			StreamWriter sw=null;
			try
			{
				sw=new StreamWriter(filename, true, System.Text.Encoding.GetEncoding("gb2312"));
                sw.WriteLine(DateTime.Now.ToString("G") + " " + logString);
				sw.WriteLine();
			}
			finally
			{
				if(sw!=null)
					sw.Close();
			}
		}

		/// <summary>
		/// 验证启动参数中的纳税人识别号
		/// </summary>

		static bool ValidateParameter()
		{
			// No link means nothing to check, so the start goes on.
			if(actionParameter.Length==0)
				return true;

			string param=actionParameter.Substring(13).Replace("/",string.Empty);
			string[] paramParts=param.Split('?');
			if(paramParts.Length>=2)
			{
				// The hash arrives in URL-safe Base64; mapping '-' to '+' and '_' to '/' restores
				// the standard alphabet that GetSHA256 produces.
				string sha=paramParts[0].Replace("-","+").Replace("_","/");
				// A hash equal to GetSHA256 of an empty string means the link carried no taxpayer
				// number, which is reported as an error.
				if(sha==GetSHA256(string.Empty))
				{
					MessageBox.Show("纳税人识别号不能为空！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				else
				{
					// Account folders under DefaultGroup are named by taxpayer number; the link is
					// valid when some folder name hashes to the same value. A missing folder or no
					// match stops the start.
					string groupDir=Path.Combine(Application.StartupPath,"DefaultGroup");
					if(!Directory.Exists(groupDir))
						return false;
					foreach(string accountDir in Directory.GetDirectories(groupDir))
					{
						DirectoryInfo di=new DirectoryInfo(accountDir);
						if(GetSHA256(di.Name)==sha)
							return true;
					}
					MessageBox.Show("无效纳税人识别号！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			// A link with no '?' separator is rejected and Main returns.
			return false;
		}


        /// <summary>
        /// 程序的主入口函数
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
		static void Main(string[] args)
		{
			#region mutex多次启动只能启动一个程序的代码
			Mutex mt=new Mutex(false, "Bravotix.Qyd");

			// A normal start waits up to 5 s for a closing instance to release the lock. A start
			// that carries a link waits 0 ms, so it hands over at once when an instance is
			// running.
			int milliseconds=5000;
			actionParameter=GetActionParameter(args);
			if(actionParameter.Length>0)
				milliseconds=0;
			// Not getting the mutex means another instance is running. Without a link this start
			// just ends; with one it goes on to the pipe hand-off below.
			// The named mutex holds only within its process under Mono; InstanceLock holds across them.
			if(!mt.WaitOne(milliseconds, false) || !InstanceLock.WaitOne("Bravotix.Qyd", milliseconds))//多次启动不检查
			{
				if(actionParameter.Length==0)
					return;
			#endregion
				#region pipe通讯发送的代码  管道通讯

				// One attempt to open the running instance's pipe for writing; the handle value is
				// logged, and on failure so is the Win32 error code.
				IntPtr handle=IntPtr.Zero;
				while(true)
				{
					try
					{
						handle = CreateFile(pipeName,GENERIC_WRITE,0,0,OPEN_EXISTING,FILE_ATTRIBUTE_NORMAL,0);
					}
					catch(EntryPointNotFoundException e)
					{
						// Without Windows' pipe calls (Mono) the link cannot be handed over: logged, and the start ends.
						WriteLog(e.ToString());
						return;
					}
					WriteLog("Handle: "+handle.ToString());
					if(handle.ToInt32() > 0)
					{
						break;
					}
					else
					{
						WriteLog("CreateFile LastError"+Marshal.GetLastWin32Error().ToString());
						break;
					}

				}

				// Brings forward the main window of the first other process with the same process
				// name.
				foreach(Process p in Process.GetProcesses())
				{
					if(p.Id==Process.GetCurrentProcess().Id)
						continue;
					if(p.ProcessName==Process.GetCurrentProcess().ProcessName)
					{
						SetForegroundWindow(p.MainWindowHandle);
						break;
					}
				}
				try
				{

					// The link is encoded with the system default code page; PipeThreadDoWork
					// decodes it with Encoding.Default as well, so the text comes through
					// unchanged.
					byte[] buffer=Encoding.Default.GetBytes(args[0]);
					uint BytesWritten=0;
					WriteFile(handle,buffer,(uint)buffer.Length,ref BytesWritten,0);

					CloseHandle(handle);

					WriteLog("Closed");
					#endregion
				}
				catch(Exception e)
				{
					MessageBox.Show(e.ToString());
				}
			}
			else
			{
				try
				{
					// The link is checked before the Manager or any window is set up, so an
					// unknown taxpayer number ends the start early.
					if(!ValidateParameter())
						return;
					Manager.Manager qydmanager=Manager.Manager.GetManagerInstance();

					#region  ~~~~~~~~~~~~~~~~~这个地方又开始分割~~~  启动前的登录检查
					bool restartFromUpdate=false;
					bool loadFromCSWebSite=false;
					// The login form is shown only for non-local runs that have accounts and are
					// neither an update restart (-u) nor a start with -w; on that path Main
					// returns without building this frame.
					if(!qydmanager.IsRunOnLocalHost)
					{
						#region
						restartFromUpdate = RestartFromUpdate(args);//判断是不是重启程序

						if(!restartFromUpdate)
						{
							loadFromCSWebSite = LoadFromCSWebSite(args);

							if(!loadFromCSWebSite && qydmanager.HaveAccount())
							{
								FormLoginSWJ formLogin=new FormLoginSWJ();
								formLogin.ShowDialog();
								return;
							}
						}
						#endregion
					}
					#endregion
					#region  分割线
					// The flash form does the startup work while Main pumps messages until
					// StartQydEventFinished. NeedUpdateSoftware is false after an update restart,
					// so a second update check is not run.
					FormFlash formFlash=new FormFlash();
					formFlash.ShowAsFlash=true;
					formFlash.NeedUpdateSoftware=!restartFromUpdate;
					formFlash.Show();
					formFlash.Refresh();
					while(!formFlash.StartQydEventFinished)
					{
						Application.DoEvents();
					}

					switch(formFlash.StartMode)
					{
						case QydStartMode.Exception:
							MessageBox.Show(formFlash.ExceptionMessage,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						case QydStartMode.Close:
							break;
						case QydStartMode.Restart:
							// Restart relaunches through Bravotix.Qyd.Shell.exe, the same way the
							// update and restore menus do.
							Process.Start(Path.Combine(Application.StartupPath,"Bravotix.Qyd.Shell.exe"));
							break;
						case QydStartMode.Normal:
							// The frame is built and the registry checked before the flash form
							// closes, so the splash stays up during that work.
							formmainframe = new FormMainFrame();
							
							CheckRegistry();

							formFlash.Close();
							// The messenger thread runs its own Application.Run, so it needs the
							// STA apartment like the UI thread.
							teThread=new Thread(ShowTEThread);
							teThread.ApartmentState=ApartmentState.STA;
							
							// Registered before the threads start; it handles exceptions raised on
							// Windows Forms threads.
							Application.ThreadException +=new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
							teThread.Start();
							// Reads the links that later starts hand over through the pipe.
							new Thread(new ThreadStart(PipeThreadDoWork)).Start();

							EtaxSh3Download.EtaxSh3Download.DownLoad();
							// Runs the main message loop. After the frame closes, Join waits until
							// CloseTE has ended the messenger loop.
							Application.Run(formmainframe);
							
							teThread.Join();
							break;
						default:
							break;
					}
				}
				catch(System.Net.Sockets.SocketException e)
				{
					// A socket error gets its own message with the error code, worded as a failure
					// to reach the proxy share server.
					StaticLib.WriteLog("错误代码：" + e.ErrorCode + e.ToString());
					MessageBox.Show("与代理共享服务端连接失败！\r\n错误代码："+e.ErrorCode+"\r\n错误信息："+e.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception e)
				{
					// Any other startup failure is logged and shown, and Main returns.
					StaticLib.WriteLog(e.ToString());
					MessageBox.Show(e.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
                #endregion
		}

        #endregion
		/// <summary>
		/// The selected account lives in the Manager singleton, so this frame and every control
		/// that reads the Manager see the same account.
		/// </summary>
		public Account CurrentAccount
		{
			get
			{
				return Manager.Manager.GetManagerInstance().CurrentAccount;
			}
			set
			{
				Manager.Manager.GetManagerInstance().CurrentAccount=value;
			}
		}
		#region 1
		private void FormMainFrame_Load(object sender, System.EventArgs e)
		{
			// The tree is told which taxpayer the messenger connection asks for (empty when none)
			// before groups are loaded, so that account's node can be drawn differently.
			this.treeViewAccountList.TENsrsbm = VelvaTo.Messenger.TEConnection.RequestAccount==null ? string.Empty: VelvaTo.Messenger.TEConnection.RequestAccount.Nsrsbm;
			foreach(Group g in Manager.Manager.GetManagerInstance().Groups)
			{
				this.treeViewAccountList.LoadGroups(g);
				foreach(DictionaryEntry d in g.Accounts)
				{
					Account account=d.Value as Account;
					// Subscribes to change events on each account that exists now; accounts
					// created later are subscribed in AccountNew.
					account.OnToSendRowChanged +=new EventHandler(Account_OnToSendRowChanged);
					account.OnSBNYSelectChanged +=new EventHandler(Account_OnSBNYSelectChanged);
				}
			}

			// Selection handlers are attached only after the groups are in the tree, so loading
			// nodes does not run treeViewAccountList_AfterSelect.
			treeViewAccountList.TreeView.SelectionChanged +=new EventHandler(treeViewAccountList_AfterSelect);
			treeViewAccountList.TreeView.BeforeExpand +=new Aga.Controls.Tree.TreeViewAdv.TreeViewAdvCancelEventHandler(treeViewAccountList_BeforeExpand);
			this.treeViewAccountList.OnAccountNameChanged +=new EventHandler(treeViewAccountList_OnAccountNameChanged);
			this.treeViewAccountList.OnGroupNameChange +=new EventHandler(treeViewAccountList_OnGroupNameChange);

			Manager.Manager.GetManagerInstance().OnAccountSelectChanged +=new EventHandler(FormMainFrame_OnAccountSelectChanged);
			Manager.Manager.GetManagerInstance().OnGroupSelectChanged +=new EventHandler(FormMainFrame_OnGroupSelectChanged);

			this.statusBarPanelServerDate.Text = Manager.Manager.GetManagerInstance().ServerDate.ToString("yyyy年M月d日");
			// Lays out the status bar panels once, now that the date text is set.
			this.statusBar_Resize(sender,e);

			manager.OnServerDateChanged +=new EventHandler(manager_OnServerDateChanged);

			this.shortVersionString = new Version(Application.ProductVersion).ToString(2);

			// Gives the messenger form this window's handle.
			FormTEMessenger.MainFormHandle=this.Handle;

			#region 解析启动参数中的帐户与操作
			if(actionParameter.Length>0)
			{
				// Same parsing as ValidateParameter: the scheme is dropped, slashes are removed
				// and the text is split at '?'.
				string YYKJ=actionParameter.Substring(13).Replace("/",string.Empty);
				string[] YYKJParams=YYKJ.Split('?');
                #region  数组的长度
				if(YYKJParams.Length>=2)
				{
					// The hash travels in URL-safe Base64, as ValidateParameter reads it.
					YYKJParams[0]=YYKJParams[0].Replace("-","+").Replace("_","/");
					// With more than one account, a link for a non-default account selects that
					// account and keeps the action only if the hash matches one. A link for the
					// default account keeps the action without changing the selection. With a
					// single account, only a match on the default keeps the action.
					if(manager.AccountCount>1 && manager.DefaultAccount!=null)
					{
						if(GetSHA256(manager.DefaultAccount.Nsrsbm)!=YYKJParams[0])
						{
							Account account=manager.GetAccountBySHA256(YYKJParams[0]);
							if(account!=null)
							{
								actionName2=YYKJParams[1];
								treeViewAccountList.SelectGroupNode(null,account);
							}
						}
						else
							actionName2=YYKJParams[1];
					}
					else
						if(GetSHA256(manager.DefaultAccount.Nsrsbm)==YYKJParams[0])
						actionName2=YYKJParams[1];
				}
			}
                #endregion

            #endregion
			// The tree raises its selection at once, so the first selection comes after the link
			// is read (its action and the notice board wait for it), unless the link selected one.
			if(treeViewAccountList.SelectedNode==null)
				treeViewAccountList.SelectDefault();
		}

		/// <summary>
		/// Hashes the ASCII bytes of source with SHA-256 and returns standard Base64. Its 32 bytes
		/// give 44 characters ending in '='. Characters outside ASCII become '?' before hashing.
		/// </summary>
		private static string GetSHA256(string source)
		{
			System.Security.Cryptography.SHA256 sha256=new System.Security.Cryptography.SHA256Managed();
			return System.Convert.ToBase64String((sha256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(source))));
		}

		/// <summary>
		/// Sends the toolbar delete to the list that belongs to the selected node type; other node
		/// types do nothing.
		/// </summary>
		private void Delete(object sender, System.EventArgs e)
		{
			if(treeViewAccountList.CurrentNodeType==Bravotix.Qyd.UIControl.NodeType.NODE_TO_SEND)
				toSendList.Delete();
			else if(treeViewAccountList.CurrentNodeType==Bravotix.Qyd.UIControl.NodeType.NODE_SENTLIST
				|| treeViewAccountList.CurrentNodeType == Bravotix.Qyd.UIControl.NodeType.NODE_SENTLIST_AGE)
				sentList.Delete();
			else if(treeViewAccountList.CurrentNodeType == Bravotix.Qyd.UIControl.NodeType.NODE_RECEIVE)
				receivedList.Delete();
		}
		#endregion 

		#region 二	变量定义
		#region 左侧菜单相关
		#region ------------------1---------------
		/// <summary>
		/// Opens the new-report form only after four checks: the account is unlocked, no other user
		/// holds it, core data (HD) is current outside local mode, and in proxy mode the backlog of
		/// filled but unsent accounts is not too large.
		/// </summary>
		private void Tianjbb(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;

			if(!ValidateMachine("填写报表"))
			{
				return;		
			}
			#region 判断核定时间是否过期
			// A stale HD forces a quiet update: showHDUpdateResult hides the success box, and
			// hdUpdated stays false unless UpdateHD reaches a successful CheckVersion, in which
			// case filling goes on.
			if(!manager.IsRunOnLocalHost  && !CurrentAccount.HaveUpdateHD())
			{
				MessageBox.Show(this,"核定数据尚未更新，将更新核定数据！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				showHDUpdateResult=false;
				hdUpdated=false;
				this.UpdateHD(sender,e);
				showHDUpdateResult=true;
				if(!hdUpdated)
					return;
			}
			#endregion

			if(manager.RunAsProxy)
			{
				// The backlog count is for this account's Dzbszhh and SBNY. At 5000 or more the
				// batch send opens and filling stops. From 30 to 4999 the user is asked; OK sends
				// and stops, Cancel continues. For example, 120 pending accounts means the user is
				// asked.
				int sendAccountCount=manager.GetNeedSendAccountCount(CurrentAccount.Dzbszhh,CurrentAccount.SBNY);
				if(sendAccountCount>=5000)
				{
					MessageBox.Show(this,"当前报送月份已填写但尚未发送的申报表的帐户已超过5000户，请先发送申报数据！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					ProxySendZenmetor(sender, e);
					return;
				}
				else if(sendAccountCount>=30)
				{
					if(MessageBox.Show(this,"当前报送月份已填写但尚未发送的申报表的帐户已超过30户，请先发送申报数据！",Application.ProductName,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning)==DialogResult.OK)
					{
						ProxySendZenmetor(sender, e);
						return;
					}
				}
			}

			// Marks the save as a new form so Zenmetor_OnSave refreshes the to-send list; ModifyReport
			// clears it.
			newSbxm = true;
			// The form saves, signs and sends through callbacks into this frame, so results go
			// back to the to-send list and the wizard.
			FormNewZenmetor fnsbb = new FormNewZenmetor();
			fnsbb.SSSX=sssx;
			fnsbb.Account = CurrentAccount as Qyd.Manager.Account;
			fnsbb.ReportSaveEventHandler = new System.EventHandler(this.Zenmetor_OnSave);
			fnsbb.GetPassEventHandler=new Qyd.GetCAPasswordEventHandler(this.sbxmOpen_GetCAPassword);//填写报表的时候获取输入的密码
            fnsbb.GetSignEventHandler = new Qyd.GetCASignStringEventHandler(this.sbxmOpen_OnGetCASignString);//填写报表的时候获取签名
			fnsbb.SendReportEventHandler=new EventHandler(this.sbxmOpen_OnSendZenmetor);
			fnsbb.ShowDialog(this);
		}
        
		/// <summary>
		/// The flag holds only for the modal Tianjbb call, because ShowDialog returns only after
		/// the form closes.
		/// </summary>
		private void SSSX(object sender, System.EventArgs e)
		{
			this.sssx=true;
			this.Tianjbb(sender,e);
			this.sssx=false;
		}

		/// <summary>
		/// Refreshes whichever view is shown after the Manager deletes a pending row; other views
		/// update when they are next loaded.
		/// </summary>
		private void ToSendRowDeleted(object sender, System.EventArgs e)
		{
			if(currentControl is UserControlAccount)
				(currentControl as UserControlAccount).RefreshToSend();
			else if(currentControl is UserControlToSendList)
				(currentControl as UserControlToSendList).UpdateToSendRows();
		}
		#endregion 
		#region ---------------------2-----------------
		/// <summary>
		/// Opens the report code selected in the to-send list for editing.
		/// </summary>
		private void toSendList_OnEditZenmetor(object sender, System.EventArgs e)
		{
			ModifyReport(toSendList.SBXMDM);
		}
		/// <summary>
		/// Opens a sent report read-only with the form version it was sent under; the cursor shows
		/// busy during loading.
		/// </summary>
		private void sentList_OnBrowseZenmetor(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			string zenmetorVersion=CurrentAccount.GetSentZenmetorVersion(sentList.SBXMDM,sentList.SBNY,sentList.SBCS);

			// Version "0" combined with report SB045 means the form layout changed, so the report
			// is refused.
			if(zenmetorVersion=="0" && sentList.SBXMDM=="SB045")
			{
				MessageBox.Show(this,"报表样式已变更，无法打开该申报表！",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				this.Cursor = Cursors.Default;
				return;
			}

			// The form's view uses the HD directory for that version, so old reports show with the
			// core data they were filed against.
			SbxmBase zenmetorBase=SbxmBase.GetSbxmBase(zenmetorVersion,sentList.SBXMDM);
			CurrentAccount.InitializeSbxmBase(zenmetorBase,sentList.SBXMDM,FolderType.SENTVIEW);
			zenmetorBase.NsrEnvironment.HedsjDirectory=CurrentAccount.GetHDSJDirectoryByVersion(zenmetorVersion);
			zenmetorBase.NsrEnvironment.SBXH=sentList.SBCS;//设置申报次数
			zenmetorBase.NsrEnvironment.SBNY=sentList.SBNY;//设置申报月份
			// The receipt file path points into the account's received folder, or is empty when
			// the row has no receipt.
			if(sentList.HZWJM!=null && sentList.HZWJM.Length>0)
				zenmetorBase.HZWJM=Path.Combine(CurrentAccount.ReceivedDirectory,sentList.HZWJM);
			else
				zenmetorBase.HZWJM = string.Empty;
			DateTime sbny = sentList.SBNY;
			// Sent data lives in a subfolder named by the yyyyMM period followed by the filing
			// count SBCS, for example the six period digits with "2" appended for the second
			// filing.
			zenmetorBase.NsrEnvironment.SentDirectory = Path.Combine(zenmetorBase.NsrEnvironment.SentDirectory,sbny.ToString("yyyyMM")+sentList.SBCS);
			zenmetorBase.LoadZenmetorData();
			zenmetorBase.LoadZenmetorControl();

			this.Cursor = Cursors.Default;
			// The cursor is reset before the modal dialog, which blocks until the user closes it.
			zenmetorBase.ShowDialog(this);
		}

		/// <summary>
		/// Sends pending reports after, in order: unlock, a check that no other user holds the
		/// account, the selection dialog, the confirmation dialog, a local-mode warning where No is
		/// the default, and the CA password. Cancelling at any step stops the send.
		/// </summary>
		private void SendZenmetor(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			if(!ValidateMachine("发送报表"))
			{
				return;		
			}
			#region  发送报表选择
			FormZenmetorSendSelect formSend = new FormZenmetorSendSelect();
			if(formSend.ShowDialog(this) == DialogResult.Cancel)
				return;
			#endregion 

			#region   发送确认  并验证CA
			FormZenmetorSendConfirm formZenmetorSendConfirm  = new FormZenmetorSendConfirm();
			if(formZenmetorSendConfirm.ShowDialog(this) == DialogResult.Cancel)
				return;
			if(manager.IsRunOnLocalHost)
			{
				if(MessageBox.Show(this, "目前为本地运行方式，是否继续？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return;
			}

			if(!FormAccountPassword.ValidateCAPassword(this))
				return;
			#endregion ..
			#region   处理服务器返回的报表信息
			// Rows are refreshed while the progress dialog runs; afterwards the result picks the
			// dialog to show.
			FormZenmetorSendProgress fsbb = new FormZenmetorSendProgress();
			fsbb.OnDataRowsChanged+= new EventHandler(formsbbsendprogress_OnDataRowsChanged);
			fsbb.ShowDialog(this);

			switch(fsbb.SendFlag)
			{
				case SendResult.Failed:
				case SendResult.Error:
					FormZenmetorSendFailed formZenmetorSendFailed=new FormZenmetorSendFailed();
					// Failed and Error share the failure dialog; PossibleError is set only for
					// Error.
					formZenmetorSendFailed.PossibleError=fsbb.SendFlag==SendResult.Error;
					formZenmetorSendFailed.ErrorMessage = fsbb.Message;
					formZenmetorSendFailed.ShowDialog(this);
					break;
				case SendResult.Success:
				case SendResult.NewVersion:
					// Success and NewVersion both mark the wizard step as done; PossibleError is
					// raised for NewVersion.
					userControlWizard.SentFlag=true;
					Manager.Manager.GetManagerInstance().CurrentAccount.UpdateUI();
					FormZenmetorSendResult formZenmetorSendResult=new FormZenmetorSendResult();
					formZenmetorSendResult.PossibleError=fsbb.SendFlag!=SendResult.Success ;
					formZenmetorSendResult.ShowDialog(this);
					break;
			}
			#endregion .   处理结束 显示表单
		}
        #endregion
		/// <summary>
		/// Every list already created is rebound, then only the visible one refreshes its
		/// selection, since rebinding alone does not update what is on screen.
		/// </summary>
		private void formsbbsendprogress_OnDataRowsChanged(object sender, EventArgs e)
		{
			if(toSendList!=null)
				toSendList.RefreshDataBinding () ;
			if(sentList!=null)
				sentList.RefreshDataBinding () ;
			if(userControlSBQK1!=null)
				userControlSBQK1.RefreshDataBinding () ;
			if(userControlSSSXBLQK1!=null)
				userControlSSSXBLQK1.RefreshDataBinding () ;

			// 刷新UI，不可采用RefreshDataBinding。
			if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_TO_SEND && toSendList!=null)
				toSendList.RefreshSelect();
			else if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SBQK && userControlSBQK1!=null )
			{
				userControlSBQK1.RefreshSelect();
				// Sent rows can change what may be cancelled, so the cancel button is recomputed
				// while the filing-status view is shown.
				this.UpdateToolBarButtonCancelStatus();
			}
			else if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SENTLIST && sentList!=null)
				sentList.RefreshSentList ();
			else if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SSSXBLQK && userControlSSSXBLQK1!=null )
				userControlSSSXBLQK1.RefreshSelect ();
		}

		/// <summary>
		/// Sender is the report form. It is saved into the account, the partition file is written,
		/// and the to-send list is rebound only for a new report, since editing keeps the same row.
		/// </summary>
		private void Zenmetor_OnSave(object sender, System.EventArgs e)
		{
			CurrentAccount.SaveSbxm(sender as SbxmBase);
			CurrentAccount.SerializePartitionFile();
			if(newSbxm)
			{
				if(toSendList!=null)
				{
					toSendList.RefreshDataBinding();
					toSendList.RefreshSelect();
				}
			}
			this.userControlWizard.TianxieFlag=true;
		}
		/// <summary>
		/// The to-send list follows a change of the account's SBNY period.
		/// </summary>
		private void Account_OnSBNYSelectChanged(object sender, EventArgs e)
		{
			if(toSendList!=null)
				toSendList.UpdateSBNY();
		}

		/// <summary>
		/// Keeps both the account panel and the to-send list in step with changes to pending rows.
		/// </summary>
		private void Account_OnToSendRowChanged(object sender, EventArgs e)
		{
			if(this.userControlAccount!=null)
				this.userControlAccount.UpdateToSendRows();
			if(this.toSendList!=null)
				toSendList.UpdateToSendRows();
		}
		private void OnSentListViewClick(object sender, EventArgs e)
		{
		}
		#endregion 
		#region ---------------3--------------

		/// <summary>
		/// Fetches receipts for the current account after unlock and the other-user check.
		/// </summary>
		private void ReceiveHZ(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			if(!ValidateMachine("收取回执"))
			{
				return;		
			}
			// The CA password is asked only for accounts without password protection; protected
			// accounts have already passed UnlockAccount.
			if(!CurrentAccount.UsePasswordProtect && !FormAccountPassword.ValidateCAPassword(this,true))
				return;

			// In local mode only IsPeiXunAccount accounts may fetch receipts.
			if(manager.IsRunOnLocalHost && !CurrentAccount.IsPeiXunAccount)
				MessageBox.Show(this,"本地运行方式无法收取回执！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			else
			{
				FormHZReceiveProgress fhzrp=new FormHZReceiveProgress();
				fhzrp.ShowDialog(this);
				// A non-empty result message marks the wizard's receive step as done and is shown
				// to the user.
				if(fhzrp.Message!=null && fhzrp.Message.Length!=0)
				{
					userControlWizard.ReceivedFlag=true;
					MessageBox.Show(this,fhzrp.Message,Application.ProductName);
				}
				// Tree counts and lists are refreshed only when receipts arrived. RefreshSelect
				// runs only on the received node, where receivedList already exists.
				if(fhzrp.HZCount>0)
				{
					treeViewAccountList.RefreshAccountReceived();
					if(receivedList!=null)
						receivedList.RefreshDataBinding();
					if(treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_RECEIVE)
						receivedList.RefreshSelect();
					if(userControlAccount!=null)
						userControlAccount.UpdateReceived();
				}
			}
		}
		/// <summary>
		/// Updates core data (HD) for the current account. Tianjbb calls it too, with
		/// showHDUpdateResult false, and reads hdUpdated afterwards.
		/// </summary>
		public void UpdateHD(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(CurrentAccount,this.treeViewAccountList.SelectedNode))
				return;

			if(!CurrentAccount.UsePasswordProtect && !FormAccountPassword.ValidateCAPassword(this,true))
				return;

			// In local mode no download happens; IsPeiXunAccount accounts get the success message
			// and others an explanation.
			if(manager.IsRunOnLocalHost)
			{
				if(CurrentAccount.IsPeiXunAccount)
					MessageBox.Show(this,"核定数据更新结束！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
					MessageBox.Show(this,"本地运行方式无法更新核定数据！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				// The survey check result goes to the progress form, which downloads the data and
				// sets DownHDFlag.
				Bravotix.Qyd.Data.Net.FWDCXXFCQQ queryResult=HDReceiveProgress.CheckSurvey(this,CurrentAccount);

				FormHDReceiveProgress fhdrp=new FormHDReceiveProgress();
				fhdrp.FWDCXXFCQQ=queryResult;
				fhdrp.ShowDialog (this);
				if(!fhdrp.DownHDFlag)
				{
					MessageBox.Show(this,fhdrp.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else
				{
					if(showHDUpdateResult)
						MessageBox.Show(this,"核定数据更新结束！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);

					// After a successful download the config is saved, dependent checks run, and
					// the alarm flag is reset so FormSurvey2.Check can warn again.
					CurrentAccount.SerializeConfigFile ();
					// 更新变更报危比说明数据
					FormBCBWBS.CheckBCBWBS(CurrentAccount);
					// 页面检查
					CurrentAccount.SBZGRDBZAlarmed=false;
					FormSurvey2.Check(CurrentAccount);

					#region 检查版本
					try
					{
						// hdUpdated becomes true only when CheckVersion does not throw; a version
						// warning leaves it false, so a forced update from Tianjbb stops the form
						// from opening.
						this.CurrentAccount.CheckVersion();
						hdUpdated=true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					#endregion
				}
			}
		}
        #endregion
		#region -------------------4---------------

		/// <summary>
		/// Prints only when the node recorded at the last selection is the received box.
		/// </summary>
		private void HzPrint(object sender, System.EventArgs e)
		{
			if(currentSelectNodeType == Qyd.UIControl.NodeType.NODE_RECEIVE)
				receivedList.Print();
		}
		#endregion 
		#region --------5------------
		/// <summary>
		/// A sent report copied back to pending shows up once the to-send list is rebound.
		/// </summary>
		private void sentList_OnCopySent2ToSend(object sender, EventArgs e)
		{
			if(toSendList!=null)
				toSendList.RefreshDataBinding();
		}
		private void menuItemFileTC_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion 
		#region ------------------6--------------
		/// <summary>
		/// Selecting the sent box in the tree creates and shows the sent list, then scrolls it to
		/// the row that matches this receipt's SBXH.
		/// </summary>
		private void receivedList_OnNavigateToSentRow(object sender, System.EventArgs e)
		{
			treeViewAccountList.SelectSentBox();
			sentList.ScrollToSBXH(receivedList.SBXH);
		}

		/// <summary>
		/// Reverse of receivedList_OnNavigateToSentRow: the received box is selected, then scrolled
		/// to the sent row's receipt number.
		/// </summary>
		private void sentList_OnNavigateToReceived(object sender, System.EventArgs e)
		{
			treeViewAccountList.SelectReceivedBox();
			receivedList.ScrollToHZHM(sentList.HZHM);
		}
		/// <summary>
		/// Like sentList_OnBrowseZenmetor, but the version comes from the Manager for the account's
		/// SWJGDM and no receipt file is set.
		/// </summary>
		private void userControlSBQK1_OnBrowseSBXM(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			SbxmBase zenmetorBase=SbxmBase.GetSbxmBase(Manager.Manager.GetManagerInstance().GetVersion(CurrentAccount.SWJGDM),userControlSBQK1.SBXMDM);
			CurrentAccount.InitializeSbxmBase(zenmetorBase,userControlSBQK1.SBXMDM,FolderType.SENTVIEW);
			zenmetorBase.NsrEnvironment.SBXH=userControlSBQK1.SBCS;
			zenmetorBase.NsrEnvironment.SBNY=userControlSBQK1.SBNY;
			DateTime sbny = userControlSBQK1.SBNY;
			zenmetorBase.NsrEnvironment.SentDirectory = Path.Combine(zenmetorBase.NsrEnvironment.SentDirectory,sbny.ToString("yyyyMM")+userControlSBQK1.SBCS);
			zenmetorBase.LoadZenmetorData();
			zenmetorBase.LoadZenmetorControl();

			this.Cursor = Cursors.Default;
			zenmetorBase.ShowDialog(this);
		}
        #endregion
		#region ------------7------------
		/// <summary>
		/// Like the filing-status browse, but the receipt file is also set when the row has one.
		/// </summary>
		private void userControlSSSXBLQK1_OnBrowseSBXM(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			SbxmBase zenmetorBase=SbxmBase.GetSbxmBase(Manager.Manager.GetManagerInstance().GetVersion(CurrentAccount.SWJGDM),userControlSSSXBLQK1.SBXMDM);
			CurrentAccount.InitializeSbxmBase(zenmetorBase,userControlSSSXBLQK1.SBXMDM,FolderType.SENTVIEW);
			zenmetorBase.NsrEnvironment.SBXH=userControlSSSXBLQK1.SBCS;
			if(userControlSSSXBLQK1.HZWJM.Length==0)
				zenmetorBase.HZWJM = string.Empty; 
			else
				zenmetorBase.HZWJM = Path.Combine(manager.CurrentAccount.ReceivedDirectory,userControlSSSXBLQK1.HZWJM);
			zenmetorBase.NsrEnvironment.SBNY=userControlSSSXBLQK1.SBNY;
			DateTime sbny = userControlSSSXBLQK1.SBNY;
			zenmetorBase.NsrEnvironment.SentDirectory = Path.Combine(zenmetorBase.NsrEnvironment.SentDirectory,sbny.ToString("yyyyMM")+userControlSSSXBLQK1.SBCS);
			zenmetorBase.LoadZenmetorData();
			zenmetorBase.LoadZenmetorControl();
			this.Cursor = Cursors.Default;
			zenmetorBase.ShowDialog(this);
		}
        #endregion
		#region ------------------8-----------------
		/// <summary>
		/// Each view command checks the account lock first; the tree selection then runs
		/// treeViewAccountList_AfterSelect, which shows the matching control.
		/// </summary>
		private void menuItemSendBoxView_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectToSendBox();
		}
		private void menuItemReceivedBoxView_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectReceivedBox();
		}
		private void menuItemSentBoxView_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectSentBox();
		}
		private void menuItemSbqkBoxView_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectSbqkBox();
		}
		private void menuItemSssxblqkBoxView_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectSSSXBLQKBox();
		}
		#endregion
		#region ----------------9-------------
		private void menuItemViewPZ_Click(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			treeViewAccountList.SelectPZNode();
		}
		#endregion 
		#endregion 
		#region ------------------10--------------------
		/// <summary>
		/// Builds the title from the base name, a proxy suffix in proxy mode, the short version and
		/// the account name in brackets; the status panel shows the name too. Needs a non-null
		/// CurrentAccount.
		/// </summary>
		private void UpdateAccountName()
		{
			this.Text = "eTax@SH";
			if(Manager.Manager.GetManagerInstance().RunAsProxy)
				this.Text += "代理版";
			this.Text += this.shortVersionString;
			this.Text += " [" + CurrentAccount.AccountName + "]";
			this.statusBarPanelZHMC.Text = CurrentAccount.AccountName;
		}

		private void AccountRename(object sender, System.EventArgs e)
		{
			this.treeViewAccountList.Rename();
		}
		private void treeViewAccountList_OnAccountNameChanged(object sender, EventArgs e)
		{
			UpdateAccountName();
		}
		/// <summary>
		/// Group renames only reach the group overview, which exists only in proxy mode.
		/// </summary>
		private void treeViewAccountList_OnGroupNameChange(object sender, EventArgs e)
		{
			this.userControlGroup.RefreshGroupList();
		}
        #endregion
		#region ------------------11-----------------

		/// <summary>
		/// Compares the name before and after the properties dialog, so the tree and title update
		/// only on a real rename; the password mark and lock image are refreshed either way.
		/// </summary>
		private void AccountProperty(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;

			string oldName=CurrentAccount.AccountName;

			FormAccountProperty2 faccp = new FormAccountProperty2();

			if(faccp.ShowDialog(this)==DialogResult.OK)
			{
				this.menuItemAccountFWKL.Checked=CurrentAccount.UsePasswordProtect;
				treeViewAccountList.RefreshSecurityImage();
				if(CurrentAccount.AccountName!=oldName)
				{
					treeViewAccountList.RenameAccount(CurrentAccount.AccountName);
					treeViewAccountList_OnAccountNameChanged(sender,e);
				}
			}
		}
        #endregion
		#region ------------------12----------------
		/// <summary>
		/// Adds the new account to the tree and, in proxy mode, to the group overview. Its events
		/// are subscribed here because FormMainFrame_Load subscribed only accounts that existed at
		/// load time.
		/// </summary>
		private void AccountNew(object sender, System.EventArgs e)
		{
			FormNewAccount formNewAccount=new FormNewAccount();
			if(formNewAccount.ShowDialog(this)==DialogResult.OK)
			{
				treeViewAccountList.NewAccount(formNewAccount.NewAccount,true);
				treeViewAccountList.Select();
				if(userControlGroup!=null)
					userControlGroup.RefreshAccountsData();
				formNewAccount.NewAccount.OnSBNYSelectChanged +=new EventHandler(Account_OnSBNYSelectChanged);
				formNewAccount.NewAccount.OnToSendRowChanged +=new EventHandler(Account_OnToSendRowChanged);
			}
		}
		#endregion 
		#region -------------------13---------------------
		/// <summary>
		/// Toggles password protection after the CA password is checked. The menu's Checked state
		/// is flipped first and then copied into the account, the tree icon and the config file.
		/// </summary>
		private void PasswordProtection(object sender, System.EventArgs e)
		{
			if(this.CurrentAccount!=null)
			{
				if(FormAccountPassword.ValidateCAPassword(this))
				{
					this.menuItemAccountFWKL.Checked=!this.menuItemAccountFWKL.Checked;
					CurrentAccount.UsePasswordProtect=this.menuItemAccountFWKL.Checked;
					treeViewAccountList.RefreshSecurityImage();
					CurrentAccount.SerializeConfigFile() ;
				}
			}
		}
		#endregion 
		#region -------------------14---------------

		/// <summary>
		/// Deletes the current account and all its data after a confirmation where No is the
		/// default.
		/// </summary>
		private void AccountDelete(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;

			// Group and account are read before any tree change, because removing the node moves
			// the selection and with it the Manager's current account.
			Group group = Manager.Manager.GetManagerInstance().CurrentGroup;
			Account account = Manager.Manager.GetManagerInstance().CurrentAccount;
			if(MessageBox.Show(this,"删除帐户将会删除该帐户下所有数据，并且不能恢复！\r\n要删除帐户“" + account.Nsrsbm + "”吗？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				return;
			// For the last account, the data is deleted and the client is closed and relaunched
			// through Bravotix.Qyd.Shell.exe. Otherwise the tree node is removed before the data.
			if(manager.AccountCount==1)
			{
				group.DeleteAccount(account);
				MessageBox.Show(this,"企业端程序需要重新启动！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.Close();
				Process.Start(Path.Combine(Application.StartupPath,"Bravotix.Qyd.Shell.exe"));
			}
			else
			{
				treeViewAccountList.DeleteAccount();
				group.DeleteAccount(account);
				treeViewAccountList.Select();
				if(userControlGroup!=null)
					userControlGroup.RefreshAccountsData();
			}
		}
		#endregion 
		#region ---------------15-------------

		private void Sbxmsz(object sender, System.EventArgs e)
		{
			if(!UnlockAccount(this.CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			FormZenmetorSet formZenmetorSet = new FormZenmetorSet();
			formZenmetorSet.ShowDialog(this);
		}
        #endregion
		#region --------------16----------------

		/// <summary>
		/// Proxy-only command; the group overview exists in proxy mode, and its account data is
		/// refreshed after the dialog whatever the result.
		/// </summary>
		private void CreateAccounts(object sender, System.EventArgs e)
		{
			FormProxyNewAccount f=new FormProxyNewAccount();
			f.AccountTree=this.treeViewAccountList;
			f.ShowDialog(this);
			userControlGroup.RefreshAccountsData();
		}
		#endregion 
		#region -----------------17------------------

		/// <summary>
		/// After the batch dialog in share mode, this machine's current Dzbszhh (empty when none)
		/// is reported to the proxy manager with the batch label.
		/// </summary>
		private void ProxyHZReceive(object sender, System.EventArgs e)
		{
			FormProxyReceiveHZ f = new FormProxyReceiveHZ();
			f.ShowDialog(this);
			string dzbszhh=CurrentAccount==null?string.Empty:CurrentAccount.Dzbszhh;
			if(manager.ShareModel)
				manager.ProxyManager.SwitchAccount(System.Environment.MachineName, dzbszhh, "批量发送报表");
		}
        //代理功能
		private void menuItemProxySQPZ_Click(object sender, EventArgs e)
		{
			FormProxyReceiveHZ f = new FormProxyReceiveHZ();
			f.PZ=true;
			f.ShowDialog(this);
			string dzbszhh=CurrentAccount==null?string.Empty:CurrentAccount.Dzbszhh;
			if(manager.ShareModel)
				manager.ProxyManager.SwitchAccount(System.Environment.MachineName, dzbszhh, "批量发送报表");
		}
		#endregion 
		#region --------------18---------------
		private void ProxyXZHD(object sender, System.EventArgs e)
		{
			FormProxyReceiveHD fprhd=new FormProxyReceiveHD();
			fprhd.ShowDialog (this);
		}
        #region----------------------代理功能
        //批量电子缴款凭证
		private void menuItemProxyPZDY_Click(object sender, EventArgs e)
		{
			FormProxyPZ fpz=new FormProxyPZ();
			fpz.ShowDialog (this);
		}
        #endregion
        #endregion
		#region -----------19------------
		/// <summary>
		/// Also opened by Tianjbb when too many accounts have unsent reports.
		/// </summary>
		private void ProxySendZenmetor(object sender, System.EventArgs e)
		{
			FormProxySendZenmetor f=new FormProxySendZenmetor();
			f.ShowDialog (this);
			string dzbszhh=CurrentAccount==null?string.Empty:CurrentAccount.Dzbszhh;
			if(manager.ShareModel)
				manager.ProxyManager.SwitchAccount(System.Environment.MachineName, dzbszhh, "批量发送报表");
		}
		#endregion 
		#region ----------------20---------
		/// <summary>
		/// Searches accounts by the entered text and type. More than 10 matches asks for a narrower
		/// search, 1 is selected at once, 0 does nothing, and 2 to 10 open a chooser; for example,
		/// 4 matches open the chooser.
		/// </summary>
		private void NavigateToAccount(object sender, System.EventArgs e)
		{
			FormProxyF3 f=new FormProxyF3();
			if(f.ShowDialog()==DialogResult.OK)
			{
				ArrayList accounts=Manager.Manager.GetManagerInstance().GetMatchedAccounts(f.Dzbszhh,f.SearchType);
				if(accounts.Count>10)
				{
					MessageBox.Show(this,"请细化查询条件！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else if(accounts.Count==1)
				{
					this.treeViewAccountList.SelectGroupNode(null,accounts[0] as Account);
					this.treeViewAccountList.Select();
				}
				else if(accounts.Count==0)
				{
					return;
				}
				else
				{
					FormProxyMatchedAccounts f2 = new FormProxyMatchedAccounts();
					f2.Accounts=accounts;
					if(f2.ShowDialog(this)==DialogResult.OK)
					{
						this.treeViewAccountList.SelectGroupNode(null,f2.SelectedAccount);
						this.treeViewAccountList.Select();
					}
				}
			}
		}
		#endregion 
		#region -------------------21----------------

		/// <summary>
		/// The group is added to the Manager first, then to the group list and the tree, where it
		/// is selected.
		/// </summary>
		private void NewGroup(object sender, System.EventArgs e)
		{
			FormProxyNewGroup f=new FormProxyNewGroup();
			if(f.ShowDialog(this)==DialogResult.OK)
			{
				Manager.Manager.GetManagerInstance().Groups.Add(f.Group);
				this.userControlGroup.RefreshGroupList() ;
				this.treeViewAccountList.NewGroup(f.Group,true);
				this.treeViewAccountList.Select();
			}
		}
		#endregion 
		#region ----------------22-------------

		/// <summary>
		/// Reuses the new-group dialog in edit mode. The tree node is renamed only if the caption
		/// changed, and the group is saved on OK either way.
		/// </summary>
		private void GroupProperty(object sender, System.EventArgs e)
		{
			string oldName=Manager.Manager.GetManagerInstance().CurrentGroup.GroupCaption;
			FormProxyNewGroup f=new FormProxyNewGroup();
			f.Group=Manager.Manager.GetManagerInstance().CurrentGroup;
			if(f.ShowDialog(this)==DialogResult.OK)
			{
				if(oldName!=Manager.Manager.GetManagerInstance().CurrentGroup.GroupCaption)
				{
					this.treeViewAccountList.RenameGroup(Manager.Manager.GetManagerInstance().CurrentGroup.GroupCaption);
					this.treeViewAccountList_OnGroupNameChange(sender,e);
				}
				f.Group.Serialize();
			}
		}
		#endregion 
		#region -------------23------------
		private void ProxySBQKTJ(object sender, EventArgs e)
		{
			FormSbqktj f = new FormSbqktj();
			f.ShowDialog(this);
		}
		private void ProxySBQKQD(object sender, EventArgs e)
		{
			FormSbqkList f = new FormSbqkList();
			f.ShowDialog(this);
		}
		#endregion 
		#region ---------24--------
		/// <summary>
		/// The default group cannot be deleted; any other group needs the warning dialog answered
		/// Yes.
		/// </summary>
		private void DeleteGroup(object sender, System.EventArgs e)
		{
			if(Manager.Manager.GetManagerInstance().IsDefaultGroup(Manager.Manager.GetManagerInstance().CurrentGroup.GroupName))
				MessageBox.Show(this,"不能删除默认组！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
			{
				FormProxyDeleteGroupAlarm f=new FormProxyDeleteGroupAlarm();
				if(f.ShowDialog(this)!=DialogResult.Yes)
					return;
				// The tree and the group list drop the group too, as AccountDelete does for an
				// account: its node first (another group is selected), the list after the manager.
				Group group=Manager.Manager.GetManagerInstance().CurrentGroup;
				this.treeViewAccountList.DeleteGroup();
				Manager.Manager.GetManagerInstance().DeleteGroup(group);
				this.userControlGroup.RefreshGroupList();
			}
		}
        #endregion
		#region -------------25----------
		private void menuItemProxyZGXXDR_Click(object sender, EventArgs e)
		{
		}

		private void menuItemProxyNSXXDR_Click(object sender, EventArgs e)
		{
		}
		#endregion 
		#region ------------26------
		private void menuItemSystemSetting_Click(object sender, System.EventArgs e)
		{
			FormSystemSetting f=new FormSystemSetting();
			f.ShowDialog();		
		}
		#region ------------------BZ-----------------
		#region 帮助栏内容及操作(合并)
		/// <summary>
		/// Shows the help file next to the exe and does nothing if it is missing.
		/// </summary>
		private void HelpBZ(object sender, EventArgs e)
		{
			if(File.Exists(Path.Combine(Application.StartupPath,"HELP.CHM")))
				Help.ShowHelp(this, Path.Combine(Application.StartupPath,"HELP.CHM"));
		}
		#endregion
		#endregion
		#region ----------------27------------------
		/// <summary>
		/// Opens the same log file WriteLog appends to, through the default handler.
		/// </summary>
		private void CaKanRiZhi(object sender, System.EventArgs e)
		{
			if(File.Exists(Application.StartupPath+"\\Log\\网上电子报税.txt"))
				ShowUrlByIE(Application.StartupPath + "\\Log\\网上电子报税.txt");
		}

		/// <summary>
		/// Only the main account, whose Dzbszhh equals its Nsrsbm, may download vouchers.
		/// </summary>
		private void DownloadPingZheng(object sender, EventArgs e)
		{
			if(CurrentAccount.Dzbszhh != CurrentAccount.Nsrsbm)
			{
				MessageBox.Show( this, "当前账号非主账号，无法下载《电子缴款凭证》，请用主账号下载。", "下载凭证提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if(!UnlockAccount(CurrentAccount,this.treeViewAccountList.SelectedNode))
				return;
			if(manager.IsRunOnLocalHost)
				MessageBox.Show(this,"本地运行方式无法下载凭证！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			if(!CurrentAccount.UsePasswordProtect && !FormAccountPassword.ValidateCAPassword(this,true))
				return;
			// After a download that returns a message, the voucher list is reset so it reloads,
			// and it reloads at once if it is the visible control.
			FormHZReceiveProgress fhzrp=new FormHZReceiveProgress();
			fhzrp.PZ=true;
			fhzrp.ShowDialog(this);
			if(fhzrp.Message!=null && fhzrp.Message.Length!=0)
			{
				MessageBox.Show(this,fhzrp.Message,Application.ProductName);
				if(userControlPZ!=null)
					userControlPZ.UnInitialize();
				if(currentControl is UserControlPZList) 
					userControlPZ.LoadAccountData();
			}
		}
		#endregion 
		#region ---------------28-------------
		/// <summary>
		/// OK on the about box opens the list of loaded assemblies.
		/// </summary>
		private void AboutQyd(object sender, System.EventArgs e)
		{
			FormAbout f=new FormAbout();
			if(f.ShowDialog(this)==DialogResult.OK)
			{
				FormAssemblyList f2 = new FormAssemblyList();
				f2.ShowDialog(this);
			}
		}
        #endregion
		#region ----------------29-----------------
		/// <summary>
		/// Opens the tax office website through ShowUrlByIE.
		/// </summary>
		private void DengLuCaiShuiWangZhan(object sender, System.EventArgs e)
		{
			ShowUrlByIE("http://www.tax.sh.gov.cn");
		}
        #endregion
		#region --------30---------
		private void menuItemShuJuBeiFen(object sender, System.EventArgs e)
		{
			FormShuJuBeiFen f=new FormShuJuBeiFen();
			f.ShowDialog(this);
		}
		#endregion 
		#region ---------------31-------------
		private void menuItemShuJuHuiFu(object sender, System.EventArgs e)
		{
			// Restore overwrites the current data, so No is the default. After a successful
			// restore the client restarts through Bravotix.Qyd.Shell.exe.
			if(MessageBox.Show(this,"数据恢复后原来的数据将被覆盖，是否继续？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				return;
			FormShuJuHuiFu f=new FormShuJuHuiFu();
			if(f.ShowDialog(this)==DialogResult.OK)
			{
				this.Close();
				Process.Start(Path.Combine(Application.StartupPath,"Bravotix.Qyd.Shell.exe"));
			}
		}
		#endregion 
		#region ------------32---------
		/// <summary>
		/// The frame closes first, then the Shell executable starts with -w to run the update.
		/// </summary>
		private void menuItemSoftwareUpdate(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(this,"软件更新操作需要重新启动软件。\r\n是否重新启动软件以进行软件更新？","软件更新", MessageBoxButtons.YesNo)==DialogResult.Yes)
			{
				Close();
				ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(Application.StartupPath,"Bravotix.Qyd.Shell.exe"));
				psi.Arguments = "-w";
				Process.Start(psi);
			}
		}
		#endregion 
		#region -----------------33------------
		private void menuItemSoftwareDetection(object sender, System.EventArgs e)
		{
			FormDetection frm = new FormDetection();
			frm.ShowDialog(this);
		}
		#endregion 
		#region ------------------34----------------
		/// <summary>
		/// Starts the CA helper executable in the install folder's subfolder if the file exists.
		/// </summary>
		private void menuItemUSBScan(object sender, System.EventArgs e)
		{
			string exeFileName = Application.StartupPath + "\\UniTrust\\CA_REFER.exe";
			if(File.Exists(exeFileName))
				Process.Start(exeFileName);	
		}
		#endregion 
		#region -------------35------------------
		/// <summary>
		/// Opens the error report form only when the account's WZ data has a non-empty report email
		/// address.
		/// </summary>
		private void CuoWuBaoGao(object sender, System.EventArgs e)
		{
			Account account=this.CurrentAccount as Account;
			if(account!=null && account.WZ!=null && account.WZ.CWBG_EMAIL != null && account.WZ.CWBG_EMAIL.Length > 0)
			{
				FormSendErrorReport f=new FormSendErrorReport();
				f.ShowDialog(this);
			}
		}
		#endregion 
		#region --------------36------------
		/// <summary>
		/// Appends the tutorial path to the Manager's server URL; nothing happens when that URL is
		/// empty.
		/// </summary>
		private void MenuZaiXianJiaoCheng(object sender, System.EventArgs e)
		{
			string serverUrl=manager.WZ.ServerURL;
			if(serverUrl!=null && serverUrl.Length>0)
			{
				serverUrl += "/qyd/onlinetrain.htm";
				this.ShowUrlByIE(serverUrl);
			}
		}
		#endregion 
		#region ----------------37--------
		private void MenuYongHuDengJi(object sender, System.EventArgs e)
		{
			if(CurrentAccount!=null)
			{
				FormUserInfo f=new FormUserInfo();
				f.Account=CurrentAccount as Qyd.Manager.Account;
				f.ShowDialog(this);
			}
		}
		#endregion 
		#region -----------38---------
		private void MenuLianXiWoMen(object sender, System.EventArgs e)
		{
			Account account=CurrentAccount as Account;
			if(account!=null && account.WZ!=null)
			{
				string url=account.WZ.LXWM_URL;
				if(url!=null && url.Length>0)
					ShowUrlByIE(url);
			}
		}
		#endregion 
		#region ------------39---------
		/// <summary>
		/// Appends the FAQ path to the server URL; nothing happens when it is empty.
		/// </summary>
		private void MenuWenTiJieDa(object sender, System.EventArgs e)
		{
			string serverUrl=manager.WZ.ServerURL;
			if(serverUrl != null && serverUrl.Length>0)
			{
				serverUrl += "/qyd/faq/index.htm";
				this.ShowUrlByIE(serverUrl);
			}
		}
		#endregion 
		#region ---------------40--------
		/// <summary>
		/// Changes made on the notice board refresh the tree's receipt counts through
		/// receivedList_OnReceivedListChanged.
		/// </summary>
		private void MenuGuoGaoLan(object sender, System.EventArgs e)
		{
			if(CurrentAccount!=null)
			{
				FormGongGaoLan f=new FormGongGaoLan();
				f.Account=CurrentAccount;
				f.OnReceivedListChanged+=new EventHandler(receivedList_OnReceivedListChanged);
				f.ShowDialog(this);
			}
		}
		#endregion 
		#region --------------41-----------
		private void MenuHomePage(object sender, System.EventArgs e)
		{
			Account account=CurrentAccount as Account;
			if(account!=null && account.WZ!=null)
			{
				string url=account.WZ.FW_URL;
				if(url!=null && url.Length>0)
					ShowUrlByIE(url);
			}
		}
		#endregion 
		#endregion 
		#region 跳转相关
		/// <summary>
		/// Opens the URL with the default handler. If that throws, it starts the Internet Explorer
		/// executable maximized with the URL as argument.
		/// </summary>
		private void ShowUrlByIE(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch
			{
				ProcessStartInfo psi = new ProcessStartInfo("IExplore.exe");
				psi.WindowStyle = ProcessWindowStyle.Maximized;
				psi.Arguments = url;
				Process.Start(psi);
			}
			#endregion
		}
		#region ------------42--------------
		/// <summary>
		/// Central selection handler. It copies the selection into the Manager, creates the control
		/// for the node type on first use, loads it, brings it to the front and updates the
		/// toolbar. On the first run it marks the frame as loaded and may show the notice board.
		/// </summary>
		private void treeViewAccountList_AfterSelect(object sender, System.EventArgs e)
		{
			CurrentAccount = treeViewAccountList.GetCurrentAccount();
			Manager.Manager.GetManagerInstance().SetCurrentGroup(this.treeViewAccountList,treeViewAccountList.GetCurrentGroup());
			currentSelectNodeType=this.treeViewAccountList.GetNodeType(this.treeViewAccountList.SelectedNode);
			switch(currentSelectNodeType)
			{
				// Every branch except the received box and the voucher list deactivates the
				// received list when leaving it.
				case Qyd.UIControl.NodeType.NODE_MANAGER:
					if(receivedList!=null)
						receivedList.DeActive ();
					break;
				case Qyd.UIControl.NodeType.NODE_ACCOUNT:
					if(receivedList!=null)
						receivedList.DeActive ();
					if(userControlAccount==null)
						CreateUserControlAccount () ;
					break;
				case Qyd.UIControl.NodeType.NODE_TO_SEND:
					if(receivedList!=null)
						receivedList.DeActive ();
					if(toSendList==null)
					{
						// Each control is created once, docked Fill and added to the form; later
						// selections reuse it, and the one shown is chosen by BringToFront below.
						this.toSendList =new UserControlToSendList ();
						toSendList.OnEditZenmetor+=new EventHandler(toSendList_OnEditZenmetor);
						toSendList.OnTianjbb+=new EventHandler(Tianjbb);
						toSendList.UpdateDeleteStatus +=new EventHandler(toSendList_UpdateDeleteStatus);
						toSendList.Dock =DockStyle.Fill;
						this.Controls.Add(toSendList); 
					}
					break;
				case Qyd.UIControl.NodeType.NODE_RECEIVE :
					if(receivedList==null)
					{
						receivedList = new UserControlReceivedList();
						receivedList.Initialize ();  
						receivedList.Dock =DockStyle.Fill;
						receivedList.OnReceivedListChanged += new EventHandler(receivedList_OnReceivedListChanged);
						receivedList.OnNavigateToSentRow += new EventHandler(receivedList_OnNavigateToSentRow);
						this.Controls.Add(receivedList); 
					}
					break;
				case Qyd.UIControl.NodeType.NODE_SENTLIST:
				case Qyd.UIControl.NodeType.NODE_SENTLIST_YEAR:
				case Qyd.UIControl.NodeType.NODE_SENTLIST_AGE:
					if(receivedList!=null )
						receivedList.DeActive ();
					if(sentList==null)
					{
						this.sentList =new global::Bravotix.Qyd.UIControl.UserControlSentList ();
						sentList.Dock =DockStyle.Fill;
						this.Controls.Add(sentList); 
						sentList.OnBrowseZenmetor+=new EventHandler(this.sentList_OnBrowseZenmetor);
						sentList.OnNavigateToReceived +=new EventHandler(sentList_OnNavigateToReceived);
						sentList.OnCopySent2ToSend +=new EventHandler(sentList_OnCopySent2ToSend);
					}
					break;
				case Qyd.UIControl.NodeType.NODE_SBQK:
					if(receivedList!=null)
						receivedList.DeActive ();
					if(userControlSBQK1==null)
					{
						userControlSBQK1=new UserControlSBQK() ;
						userControlSBQK1.Dock =DockStyle.Fill;
						this.Controls.Add(userControlSBQK1); 
						userControlSBQK1.Initialize ();
						userControlSBQK1.OnBrowseSBXM += new EventHandler(this.userControlSBQK1_OnBrowseSBXM);
						userControlSBQK1.OnRefreshCancelStatus+=new EventHandler(userControlSBQK1_OnRefreshCancelStatus);
					}
					break;
				case Qyd.UIControl.NodeType.NODE_SSSXBLQK:
					if(receivedList!=null)
						receivedList.DeActive ();
					if(userControlSSSXBLQK1==null)
					{
						userControlSSSXBLQK1=new UserControlSSSXBLQK() ;
						userControlSSSXBLQK1.Dock =DockStyle.Fill;
						userControlSSSXBLQK1.Initialize ();
						userControlSSSXBLQK1.OnBrowseSBXM += new EventHandler(this.userControlSSSXBLQK1_OnBrowseSBXM);
						this.Controls.Add(userControlSSSXBLQK1); 
					}
					break;
				case Qyd.UIControl.NodeType.NODE_PZ:
					if(userControlPZ==null)
					{
						userControlPZ=new UserControlPZList() ;
						userControlPZ.Initialize ();
						userControlPZ.OnOpenPZ +=new EventHandler(userControlPZ_OnOpenPZ);
						userControlPZ.Dock =DockStyle.Fill;
						this.Controls.Add(userControlPZ); 
					}
					break;
				default:
					if(receivedList!=null)
						receivedList.DeActive ();
					break;
			}
			// currentControl follows the tree's current node, so the control just created or
			// reused gets the current account's data.
			if(currentControl!=null)
				currentControl.LoadAccountData();
			switch(currentSelectNodeType)
			{
				case Qyd.UIControl.NodeType.NODE_ACCOUNT:
					this.userControlAccount.BringToFront() ;
					break;
				case Qyd.UIControl.NodeType.NODE_TO_SEND :
					toSendList.RefreshSelect();
					this.toSendList.BringToFront();
					break;
				case Qyd.UIControl.NodeType.NODE_RECEIVE :
					this.receivedList.BringToFront();
					break;
				case Qyd.UIControl.NodeType.NODE_SENTLIST:
				case Qyd.UIControl.NodeType.NODE_SENTLIST_AGE:
					// Month and age nodes pass the tree's period, while the year node passes only
					// the year as a four-digit string.
					this.sentList.UpdateList(this.treeViewAccountList.SBNY);
					this.sentList.BringToFront(); 
					break;
				case Qyd.UIControl.NodeType.NODE_SENTLIST_YEAR:
					DateTime sbny = this.treeViewAccountList.SBNY;
					sentList.UpdateList(sbny.Year.ToString ());
					this.sentList.BringToFront(); 
					break;
				case Qyd.UIControl.NodeType.NODE_SBQK:
					this.userControlSBQK1.BringToFront();
					break;
				case Qyd.UIControl.NodeType.NODE_SSSXBLQK:
					this.userControlSSSXBLQK1.BringToFront();
					break;
				case Qyd.UIControl.NodeType.NODE_PZ:				
					this.userControlPZ.BringToFront() ;
					break;
				case Qyd.UIControl.NodeType.NODE_MANAGER:
					this.userControlGroup.BringToFront();
					break;
			}
			UpdateToolBarButtonDelete();
			UpdateToolBarButtonCancelStatus();

			// Lets ShowTEThread continue. The notice board shows once, for the default account,
			// only outside local mode and when no link action is pending.
			mainFormLoaded=true;
			if(actionName2.Length==0 && formGongGaoLan==null && !manager.IsRunOnLocalHost)
			{
				formGongGaoLan = new FormGongGaoLan();
				formGongGaoLan.Account = manager.DefaultAccount;
				formGongGaoLan.OnReceivedListChanged += new EventHandler(receivedList_OnReceivedListChanged);
				formGongGaoLan.ShowDialog(this);
			}
			// Clears the link action so it applies only to the first selection.
			actionName2=string.Empty;
		}
		/// <summary>
		/// A locked account node cannot be expanded until the password is entered.
		/// </summary>
		private void treeViewAccountList_BeforeExpand(object sender, Aga.Controls.Tree.TreeViewAdvCancelEventArgs e)
		{
			if(treeViewAccountList.IsAccountNode(e.Node))
			{
				Account account = (e.Node.Tag as Aga.Controls.Tree.Node).Tag as Account;
				if(!UnlockAccount(account, e.Node))
					e.Cancel = true;
			}
		}
		//
		// 解锁账户
		//
		private bool UnlockAccount(Account account, Aga.Controls.Tree.TreeNodeAdv node)
		{
			if(!IsAccountUnlocked(account, node))
			{
				if(FormAccountPassword.ValidateUser(account, this))
				{
					UnlockAccountNode(node);
					return true;
				}
				return false;
			}
			return true;
		}
		//
		// 解锁账户节点
		//
		private void UnlockAccountNode(Aga.Controls.Tree.TreeNodeAdv node)
		{
			(node.Tag as Aga.Controls.Tree.Node).SelectedImageIndex=
				(node.Tag as Aga.Controls.Tree.Node).ImageIndex = 
				(VelvaTo.Messenger.TEConnection.RequestAccount!=null && VelvaTo.Messenger.TEConnection.RequestAccount.Nsrsbm==((node.Tag as Aga.Controls.Tree.Node).Tag as Account).Nsrsbm) ? 10 : 7;
		}

		/// <summary>
		/// Null account gives false; an account without password protection gives true. For an
		/// account node, image index 6 or 9 means locked and any other index means open;
		/// non-account nodes count as open. For example, index 9 returns false, UnlockAccount
		/// prompts, and afterwards the index is 7 or 10.
		/// </summary>
		private bool IsAccountUnlocked(Account account, Aga.Controls.Tree.TreeNodeAdv node)
		{
			if(account==null)
				return false;
			if(!account.UsePasswordProtect)
				return true;
			if(treeViewAccountList.IsAccountNode(node))
			{
				int idx=(node.Tag as Aga.Controls.Tree.Node).ImageIndex;
				if(idx==6 || idx == 9)
					return false;
				return true;
			}
			else
				return true;
		}

		private void tabControl1_Resize(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Maps the tree's current node type to its control field, which may still be null. Manager
		/// and other node types return null, so the group overview is never treated as an account
		/// control.
		/// </summary>
		private IAccountControl currentControl
		{
			get
			{
                #region 根据当前节点类型返回对应控件
				switch(this.treeViewAccountList.CurrentNodeType)
				{
					case Qyd.UIControl.NodeType.NODE_TO_SEND:
						return toSendList;
					case Qyd.UIControl.NodeType.NODE_ACCOUNT:
						return userControlAccount;
					case Qyd.UIControl.NodeType.NODE_SENTLIST:
					case Qyd.UIControl.NodeType.NODE_SENTLIST_YEAR:
					case Qyd.UIControl.NodeType.NODE_SENTLIST_AGE:
						return sentList;
					case Qyd.UIControl.NodeType.NODE_SBQK:
						return userControlSBQK1;
					case Qyd.UIControl.NodeType.NODE_RECEIVE:
						return receivedList;
					case Qyd.UIControl.NodeType.NODE_SSSXBLQK:
						return this.userControlSSSXBLQK1;
					case Qyd.UIControl.NodeType.NODE_PZ:
						return this.userControlPZ;
					default:
						return null;
				}
				#endregion
			}
		}
		/// <summary>
		/// Updates the window for a new current account: wizard data, title and the other-user
		/// check. With no account it disables account commands; otherwise it enables them, reloads
		/// data and runs the startup checks or the pending link action.
		/// </summary>
		private void FormMainFrame_OnAccountSelectChanged(object sender, EventArgs e)
		{
			this.userControlWizard.UpdateAccountData();

			this.Text = "eTax@SH";
			if(Manager.Manager.GetManagerInstance().RunAsProxy)
				this.Text += "代理版";
			this.Text += this.shortVersionString;

			ValidateMachine("切换帐户");

			if(CurrentAccount == null)
			{
				#region 未选中帐户
				// The URL panel is cleared only outside proxy mode, so it stays in proxy mode.
				statusBarPanelDzbszhh.Text = string.Empty;
				statusBarPanelZHMC.Text =  string.Empty;
				if(!manager.RunAsProxy)
					statusBarPanelURL.Text = string.Empty;

				//Menu
				this.menuItemFileCXSB.Enabled = false;
				// Every account command is disabled while no account is selected.
				this.menuItemFileFSBB.Enabled = false;
				this.menuItemFileGXHD.Enabled = false;
				this.menuItemFileSQHZ.Enabled = false;
				this.menuItemFileTXBB.Enabled = false;
				this.menuItemFileSSSX.Enabled = false;
				this.menuItemFileXZPZ.Enabled = false;
				this.menuItemZDFJX.Enabled = false;
				this.menuItemZDSJX.Enabled = false;
				this.menuItemZDYFJ.Enabled = false;
				this.menuItemZDSBQK.Enabled = false;
				this.menuItemZDSSSZBLQK.Enabled = false;
				this.menuItemViewPZ.Enabled = false;

				this.menuItemAccountGM.Enabled = false;
				this.menuItemAccountSCZH.Enabled = false;
				this.menuItemAccountFWKL.Enabled = false;
				this.menuItemAccountDQZHSX.Enabled = false;
				this.menuItemAccountSBXMSZ.Enabled = false;

				// 工具栏
				foreach(Control control in this.panelToolBar.Controls)
				{
					// Help and exit stay usable without an account.
					if(!(control is ControlToolBarButton) || control.Text == "帮助" || control.Text == "退出")
						continue;
					(control as ControlToolBarButton).Disabled = true;
				}
				// The group overview exists only in proxy mode.
				if(userControlGroup!=null)
					userControlGroup.Group = Manager.Manager.GetManagerInstance().CurrentGroup;
                #endregion
			}
            #region 选中帐户
            else
            {
                // 记录操作日志
                Qyd.Util.StaticLib.WrtieBusinessLog("帐户名" + CurrentAccount.AccountName + " 纳税人识别码：" + CurrentAccount.Nsrsbm);

                //Menu
                this.menuItemFileCXSB.Enabled = !buttonCancel.Disabled;
                // Delete and cancel are skipped here, along with help and exit, because their
                // state depends on the shown list and is set by UpdateToolBarButtonDelete and
                // UpdateToolBarButtonCancelStatus.
                this.menuItemFileFSBB.Enabled = true;
                this.menuItemFileGXHD.Enabled = true;
                this.menuItemFileSQHZ.Enabled = true;
                this.menuItemFileTXBB.Enabled = true;
                this.menuItemFileSSSX.Enabled = true;
                this.menuItemFileXZPZ.Enabled = true;
                this.menuItemZDFJX.Enabled = true;
                this.menuItemZDSJX.Enabled = true;
                this.menuItemZDYFJ.Enabled = true;
                this.menuItemZDSBQK.Enabled = true;
                this.menuItemZDSSSZBLQK.Enabled = true;
                this.menuItemViewPZ.Enabled = true;

                this.menuItemAccountGM.Enabled = true;
                this.menuItemAccountSCZH.Enabled = true;
                this.menuItemAccountFWKL.Enabled = true;
                this.menuItemAccountDQZHSX.Enabled = true;
                this.menuItemAccountSBXMSZ.Enabled = true;

                // 工具栏
                foreach (Control control in this.panelToolBar.Controls)
                {
                    if (!(control is ControlToolBarButton) || control.Text == "帮助" || control.Text == "退出" || control.Text == "撤销申报" || control.Text == "删除")
                        continue;
                    (control as ControlToolBarButton).Disabled = false;
                }

                // UpdateAccountName rebuilds the full title, including the account name, over the
                // base text set above.
                this.UpdateAccountName();
                statusBarPanelURL.Text = manager.WZ.ServerURL;
                statusBarPanelDzbszhh.Text = CurrentAccount.Dzbszhh;
                if(currentControl!=null)
                    currentControl.LoadAccountData();
                // The voucher and filing-status views are reset so they load the new account's
                // data when shown next.
                if(userControlPZ!=null)
                    userControlPZ.UnInitialize() ;
                if(userControlSBQK1!=null)
                    userControlSBQK1.UnInitialize ();

                #region 更新账户状态
                this.menuItemAccountFWKL.Checked = CurrentAccount.UsePasswordProtect;
                // 页面检查

                if(actionName2.Length==0)
                {
                    // Without a link action, the form, ratio and survey checks run on each account
                    // change. With one, the action prefix (TXSBB, SSSX, FSSBB, XZHZ or XZPZ) picks
                    // the handler, which is called with null sender and args; other prefixes do
                    // nothing.
                    FormFB152.ConfirmFB152(this.CurrentAccount, new EventHandler(this.Zenmetor_OnSave), new Qyd.GetCAPasswordEventHandler(this.sbxmOpen_GetCAPassword), new Qyd.GetCASignStringEventHandler(this.sbxmOpen_OnGetCASignString), new EventHandler(this.sbxmOpen_OnSendZenmetor));

                    // 变更报危比报表
                    FormBCBWBS.CheckBCBWBS(CurrentAccount);

                    FormSurvey2.Check(CurrentAccount);
                }
                else 
                    if(actionName2.StartsWith("TXSBB"))
                    Tianjbb(null,null);
                else 
                    if(actionName2.StartsWith("SSSX"))
                    SSSX(null,null);
                else 
                    if(actionName2.StartsWith("FSSBB"))
                    SendZenmetor(null,null);
                else 
                    if(actionName2.StartsWith("XZHZ"))
                    ReceiveHZ(null,null);
                else if(actionName2.StartsWith("XZPZ"))
                    DownloadPingZheng(null, null);
                #endregion
            }
            #endregion
		}
		/// <summary>
		/// The Manager decides whether this machine may perform the operation on the current
		/// account; if not, a message says another user has the account open and false is returned.
		/// </summary>
		private bool ValidateMachine(string operation)
		{
			if(!manager.ValidateMachine(operation, CurrentAccount))
			{
				MessageBox.Show(this, "帐户已被其他用户打开！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}	
			return true;
		}
		/// <summary>
		/// Each use fetches the Manager singleton again, so this frame holds no copy of it.
		/// </summary>
		private Manager.Manager manager
		{
			get
			{
				return Bravotix.Qyd.Manager.Manager.GetManagerInstance();
			}
		}
        #region 帐户组切换
		/// <summary>
		/// The sender test stops echoes: the tree is not reselected when it raised the change, and
		/// the group overview is not reassigned when it did. In proxy mode the switch is logged.
		/// </summary>
		private void FormMainFrame_OnGroupSelectChanged(object sender, EventArgs e)
		{
			if(!sender.Equals(this.treeViewAccountList))
				this.treeViewAccountList.SelectGroupNode(Manager.Manager.GetManagerInstance().CurrentGroup,Manager.Manager.GetManagerInstance().CurrentAccount);
			if(userControlGroup!=null && !sender.Equals(userControlGroup))
				userControlGroup.Group=Manager.Manager.GetManagerInstance().CurrentGroup;
			if(manager.RunAsProxy)
				Bravotix.Qyd.Util.StaticLib.WrtieBusinessLog("帐户组名"+Manager.Manager.GetManagerInstance().CurrentGroup.GroupCaption+" 帐户组编号："+Manager.Manager.GetManagerInstance().CurrentGroup.GroupName);	
		}
		private void receivedList_OnReceivedListChanged(object sender, EventArgs e)
		{
			this.treeViewAccountList.RefreshAccountReceived() ;
			if(userControlAccount!=null)
				userControlAccount.UpdateReceived () ;
		}
        #endregion
		/// <summary>
		/// Gives the account number a fixed 115, the URL 30% and the date 15% of the bar, and the
		/// name the rest, each only if it meets that panel's MinWidth; the local is reused for
		/// every width. For width 1000: 115, 300, 150 and 435. Width 0 is skipped.
		/// </summary>
		private void statusBar_Resize(object sender, System.EventArgs e)
		{
			try
			{
				if(this.statusBar.Width==0)
					return;
				int serverDateWidth=115;
				if(serverDateWidth>=this.statusBarPanelDzbszhh.MinWidth)
					this.statusBarPanelDzbszhh.Width=serverDateWidth;

				serverDateWidth=(int)(this.statusBar.Width*0.3);
				if(serverDateWidth>=this.statusBarPanelURL.MinWidth)
					this.statusBarPanelURL.Width=serverDateWidth;

				serverDateWidth=(int)(this.statusBar.Width*0.15);
				if(serverDateWidth>=this.statusBarPanelServerDate.MinWidth)
					this.statusBarPanelServerDate.Width=serverDateWidth;

				serverDateWidth=this.statusBar.Width-this.statusBarPanelDzbszhh.Width-this.statusBarPanelServerDate.Width-this.statusBarPanelURL.Width;
				if(serverDateWidth>=this.statusBarPanelZHMC.MinWidth)
					this.statusBarPanelZHMC.Width=serverDateWidth;
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Draws the wizard caption in white on the dark splitter bar; the brush is disposed after
		/// each paint.
		/// </summary>
		private void splitter2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Brush b=new SolidBrush(Color.White);
			e.Graphics.DrawString("网上电子报税向导",this.Font,b, 4,6);
			b.Dispose();
		}

		/// <summary>
		/// Opens the self-check dialog, as menuItemSoftwareDetection does.
		/// </summary>
		private void menuItemSoftwareDetect_Click(object sender, System.EventArgs e)
		{
			FormDetection frm = new FormDetection();
			frm.ShowDialog(this);
		}

		/// <summary>
		/// Logs and shows an unhandled UI-thread exception, then stops the messenger and download
		/// threads; the application keeps running.
		/// </summary>
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			if(e.Exception!=null)
			{
				StaticLib.WriteLog(e.Exception.ToString());
				MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				try
				{
					if(formmainframe!=null)
						formmainframe.CloseTE();
				}
				catch(Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}
				VelvaTo.Messenger.TEConnection.CloseDownloadThread();
			}
		}


		/// <summary>
		/// Delete is enabled only when the visible to-send, received or sent list has rows; other
		/// node types leave it disabled.
		/// </summary>
		private void UpdateToolBarButtonDelete()
		{
			bool enabled = false;
			if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_TO_SEND)
				enabled = toSendList.Count>0;
			else if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_RECEIVE)
				enabled = receivedList.Count>0;
			else if(this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SENTLIST 
				|| this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SENTLIST_YEAR
				|| this.treeViewAccountList.CurrentNodeType==Qyd.UIControl.NodeType.NODE_SENTLIST_AGE)
				enabled = sentList.Count>0;
			buttonDelete.Disabled=!enabled;
		}
		/// <summary>
		/// Cancel is enabled only while the filing-status view is shown and reports that a cancel
		/// is possible; the File menu item follows the button.
		/// </summary>
		private void UpdateToolBarButtonCancelStatus()
		{
			buttonCancel.Disabled= !(this.currentControl is UserControlSBQK) || !(this.currentControl as UserControlSBQK).EnableCancel() ;
			this.menuItemFileCXSB.Enabled=!buttonCancel.Disabled;
		}
		/// <summary>
		/// In share mode this machine's proxy entry is cleared, and errors there are ignored so
		/// closing finishes. Then the messenger and download threads are stopped and the USB check
		/// runs.
		/// </summary>
		private void FormMainFrame_Closed(object sender, System.EventArgs e)
		{
			if(manager.ShareModel)
			{
				try
				{
					if(CurrentAccount!=null)
						manager.ProxyManager.SwitchAccount(System.Environment.MachineName, string.Empty, string.Empty);
				}
				catch
				{
				}
			}
			try
			{
				this.CloseTE();
			}
			catch(Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			VelvaTo.Messenger.TEConnection.CloseDownloadThread();
			CAUtility.CheckUSB(this);
		}

		/// <summary>
		/// Sets formMainClosed first, so the pipe and messenger threads stop even if no messenger
		/// window was ever made. From another thread it posts itself to formTE's thread; there,
		/// ExitThread ends Application.Run(formTE) and lets teThread.Join in Main return.
		/// </summary>
		public  void CloseTE()
		{
			formMainClosed=true;

			if(formTE==null)
				return;

			if(formTE.InvokeRequired)
				formTE.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.CloseTE));
			else
				formTE.ExitThread();
		}

		/// <summary>
		/// 事件：单位验证&amp;给定密码
		/// </summary>
		private string sbxmOpen_GetCAPassword()
		{
			if(!FormAccountPassword.ValidateCAPassword(this))
				return null;
			return CurrentAccount.Password;
		}
		/// <summary>
		/// 事件：给定有签名的报文
		/// </summary>
		private string sbxmOpen_OnGetCASignString(string source)
		{
			return CurrentAccount.GetStringSign(source);
		}

		/// <summary>
		/// Messenger thread body, skipped in proxy mode. It waits up to 15 s for the group ID
		/// service, logs in and waits up to 60 s for a result, then waits up to 60 s for the first
		/// selection. After that it builds and runs the messenger window on this thread. Any
		/// timeout, a missing group ID or a failed login ends the thread silently.
		/// </summary>
		private static void ShowTEThread()
		{
			if(Manager.Manager.GetManagerInstance().RunAsProxy)
				return;
			DateTime beginTime = DateTime.Now;
			while(!VelvaTo.Messenger.TEConnection.GetGroupIDServiceFinished)
			{
				if((DateTime.Now - beginTime).TotalSeconds > 15) 
				{
					System.Diagnostics.Debug.WriteLine("TEThreadExit:Timeout");
					return;
				}
				else if(formmainframe.InvokeRequired)
					formmainframe.Invoke(new MethodInvoker(Application.DoEvents));
				else
					Application.DoEvents();
			}
			if(VelvaTo.Messenger.TEConnection.GroupID == null || VelvaTo.Messenger.TEConnection.GroupID.Length == 0)
			{
				System.Diagnostics.Debug.WriteLine("TEThreadExit:NoID");
				return;
			}
			VelvaTo.Messenger.TEConnection connection = VelvaTo.Messenger.TEConnection.Instance;
			connection.OnLogin += new VelvaTo.Messenger.ObjectHandler(teConnection_OnLogin);
			connection.OnAuthError += new VelvaTo.Messenger.XmppElementHandler(teConnection_OnAuthError);
			connection.OnSocketError += new agsXMPP.ErrorHandler(teConnection_OnSocketError);
			connection.Login();
			beginTime = DateTime.Now;
			while(!loginCompleted)
			{
				// Closing the frame during login also ends the wait.
				if(formMainClosed)
					return;
				else if((DateTime.Now - beginTime).TotalSeconds > 60)
				{
					System.Diagnostics.Debug.WriteLine("TEThreadExit:LoginTimeout");
					return;
				}
			}
			beginTime = DateTime.Now;
			if(!loginSuccess)
			{
				System.Diagnostics.Debug.WriteLine("TEThreadExit:LoginFailed");
				return;
			}

			while(!mainFormLoaded)
				if((DateTime.Now - beginTime).TotalSeconds > 60)
					return;

			if(formMainClosed)
				return;
			// 建立Messenger窗口。
			formTE = new FormTE();
			try
			{
				System.Net.IPHostEntry ihe=System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName ());
				string hostAddress=ihe.AddressList [0].ToString ();
				// ShowClose is set when the local address or server URL starts with one of the
				// listed prefixes, when any account is not USB-based, or when the requested
				// account's Dzbszhh equals the listed constant; a lookup error leaves it unset.
				if(hostAddress.StartsWith ("203.0.113.1") || hostAddress.StartsWith ("203.0.113.2") 
					||  Qyd.Manager.Manager.GetManagerInstance().WZ.ServerURL.StartsWith("203.0.113.20") 
					|| Qyd.Manager.Manager.GetManagerInstance().ExistNonUSBAccount 
					|| (VelvaTo.Messenger.TEConnection.RequestAccount!=null && VelvaTo.Messenger.TEConnection.RequestAccount.Dzbszhh == "000000000000000")
					)
				{
					formTE.ShowClose=true;
				}
			}
			catch
			{
			}
			formTE.ShowAsTaskBarNotifier();
			formTE.TopMost = true;
			ErrorMessageBox.ShowTEButton = true;
			// Runs the messenger window's message loop on this thread until CloseTE calls
			// ExitThread.
			Application.Run(formTE);
			// Messenger窗口程序结束。
		}

		/// <summary>
		/// Message handling starts only after login. loginSuccess is set before loginCompleted, so
		/// the waiting thread sees success as soon as it stops waiting.
		/// </summary>
		static void teConnection_OnLogin(object sender)
		{
			VelvaTo.Messenger.TEConnection.Instance.OnMessage += new agsXMPP.protocol.client.MessageHandler(teConnection_OnMessage);
			VelvaTo.Messenger.TEConnection.Instance.SetStatus(agsXMPP.protocol.client.ShowType.chat);
			loginSuccess = true;
			loginCompleted = true;
		}
		/// <summary>
		/// Authentication and socket errors end the login wait with loginSuccess still false, so
		/// ShowTEThread exits.
		/// </summary>
		static void teConnection_OnAuthError(object sender, agsXMPP.Xml.Dom.Element e)
		{
			loginCompleted = true;
		}
		static void teConnection_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
		{
			// XMPP callbacks arrive off formTE's thread and are re-posted to it. Before the first
			// tree selection makes formTE, a message has no window to go to and is dropped.
			if(formTE == null)
				return;
			if(formTE.InvokeRequired)
			{
				formTE.BeginInvoke(new agsXMPP.protocol.client.MessageHandler(teConnection_OnMessage), new object[]{sender, msg});
				return;
			}
			// Typing notices, messages arriving while a chat is open, and RsMessage messages are
			// ignored.
			if(msg.Content == "input_changed" || msg.Content == "affirm") return;
			if(FormTE.Chatting) return;
			if(msg is VelvaTo.Messenger.protocol.TE.RsMessage) return;
			// The first accepted message creates one messenger form bound to a chat with its
			// sender; later messages reuse that form.
			if(!messengerFormCreated)
			{
				formMessenger = new FormTEMessenger();
				VelvaTo.Messenger.TEChat chat = VelvaTo.Messenger.TEConnection.Instance.TEChatOpen(msg.From);
				formMessenger.TEChat=chat;
				formMessenger.ChatInSession=false;
				messengerFormCreated = true;
			}
			formMessenger.ProcessMessage(msg);
			// ShowDialog pumps messages, so this handler can run again while the form is open; the
			// flag stops a nested ShowDialog and is cleared when the dialog closes.
			if(!messengerFormShowed)
			{
				messengerFormShowed = true;
				formMessenger.ShowDialog();
				messengerFormShowed = false;
			}
		}
		static void teConnection_OnSocketError(object sender, Exception ex)
		{
			loginCompleted = true;
		}

		private void menuItemToolFBYJ_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads the plug-in assembly from the install folder if present, creates its form by type
		/// name and shows it modally.
		/// </summary>
		private void menuItemToolFBMXBS_Click(object sender, System.EventArgs e)
		{
			string fileString = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Bravotix.Qyd.Sbxm07.FPMXSB.dll");
			if(System.IO.File.Exists(fileString))
			{
				System.Reflection.Assembly assembly=System.Reflection.Assembly.LoadFrom(fileString);
				System.Windows.Forms.Form f=(System.Windows.Forms.Form)assembly.CreateInstance("Bravotix.Qyd.Sbxm07.FPMXSB.FormFPMXBS");
				f.ShowDialog(this);	
			}
		}

		private void menuItemToolETaxDNKP_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Opens the selected voucher only if the CA host is registered, passing its file, print
		/// count, print time and row.
		/// </summary>
		private void userControlPZ_OnOpenPZ(object sender, System.EventArgs e)
		{
			FormPZ fpz = new FormPZ();
			if(!fpz.CAHostRegistered)
				return;
			fpz.FileName =userControlPZ.PZFileName; 
			fpz.DYCS =userControlPZ.DYCS; 
			fpz.DYSJ =userControlPZ.DYSJ ;
			fpz.DataRow = userControlPZ.DataRow;
			fpz.ShowDialog(this);	
		}

		private void pictureBoxWB_MouseHover(object sender, EventArgs e)
		{
			this.pictureBoxWB.Image =this.imageButtonWBActive;		
		}

		private void pictureBoxWB_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBoxWB.Image =this.imageButtonWB;
		}

		private void pictureBoxWB_Click(object sender, EventArgs e)
		{
			// Opens the external page linked from the toolbar picture.
			this.ShowUrlByIE("http://widget.weibo.com/dialog/follow.php?fuid=1977494531&refer=e.tax.sh.gov.cn&language=zh_cn&type=widget_page&vsrc=app_followbutton&backurl=http%3A%2F%2Fe.tax.sh.gov.cn%2Fpub%2F&rnd=1364891004366");
		}

		private void labelSW_MouseHover(object sender, EventArgs e)
		{
			// The label is underlined while the mouse hovers and plain again on leave.
			this.labelSW.Font =new Font("宋体", (float)9, FontStyle.Bold | FontStyle.Underline);	
		}

		private void labelSW_MouseLeave(object sender, EventArgs e)
		{
			this.labelSW.Font =new Font("宋体", (float)9, FontStyle.Bold);
		}

		private void labelSW_Click(object sender, EventArgs e)
		{
			this.ShowUrlByIE("http://e.weibo.com/shtax");	
		}
        /// <summary>
        /// 事件：发送报表并处理发送结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbxmOpen_OnSendZenmetor(object sender, EventArgs e)
		{
			// Same result handling as SendZenmetor, without the selection, confirmation and password
			// steps. JH is set for sends started from within a form.
			FormZenmetorSendProgress fsbb = new FormZenmetorSendProgress();
			// JH marks a send started from inside a report form; rows refresh through the same
			// handler SendZenmetor uses.
			fsbb.JH=true;
			fsbb.OnDataRowsChanged+= new EventHandler(formsbbsendprogress_OnDataRowsChanged);
			fsbb.ShowDialog(this);
			switch(fsbb.SendFlag)
			{
				case SendResult.Failed:
				case SendResult.Error:
					FormZenmetorSendFailed formZenmetorSendFailed=new FormZenmetorSendFailed();
					formZenmetorSendFailed.PossibleError=fsbb.SendFlag==SendResult.Error;
					formZenmetorSendFailed.ErrorMessage = fsbb.Message;
					formZenmetorSendFailed.ShowDialog(this);
					break;
				case SendResult.Success:
				case SendResult.NewVersion:
					userControlWizard.SentFlag=true;
					Manager.Manager.GetManagerInstance().CurrentAccount.UpdateUI();
					FormZenmetorSendResult formZenmetorSendResult=new FormZenmetorSendResult();
					formZenmetorSendResult.PossibleError=fsbb.SendFlag!=SendResult.Success;
					formZenmetorSendResult.ShowDialog(this);
					break;
			}
		}

		/// <summary>
		/// Listener loop for links from later starts. Each round creates a pipe instance (up to 255
		/// instances, 512-byte buffers), connects, and polls ReadFile until a message arrives or
		/// the frame closes. It then hands the text to DoAction and closes the handle, and the next
		/// round makes a fresh instance for the next sender.
		/// </summary>
		private static void PipeThreadDoWork()
		{
			while(true)
			{
				if(formMainClosed)
					return;
				IntPtr pipeHanlde;
				try
				{
					pipeHanlde=CreateNamedPipe(pipeName, PIPE_ACCESS_INBOUND, PIPE_READMODE_MESSAGE | PIPE_NOWAIT | PIPE_TYPE_MESSAGE, 255, 512, 512, 0, IntPtr.Zero);
				}
				catch(EntryPointNotFoundException e)
				{
					// Without Windows' pipe calls (Mono) there is no pipe to read: the thread ends.
					WriteLog(e.ToString());
					return;
				}
				ConnectNamedPipe(pipeHanlde, IntPtr.Zero);

				// A close during connect releases the handle before any read.
				if(formMainClosed)
				{
					CloseHandle(pipeHanlde);
					break;
				}
				else
				{
					while(true)
					{
						if(formMainClosed)
						{
							CloseHandle(pipeHanlde);
							return;
						}
						byte[] buffer=new byte[512];
						uint BytesWritten=0;
						bool bRet=ReadFile(pipeHanlde,buffer, (uint)buffer.Length,ref BytesWritten,0);
						if(bRet && BytesWritten>0)
						{
							// The whole 512-byte buffer is decoded with Encoding.Default, the same
							// encoding the sender used.
							actionName=Encoding.Default.GetString(buffer,0,buffer.Length);
							// Calls the private DoAction on the frame by reflection. DoAction
							// re-posts itself to the UI thread, so this pipe thread never touches
							// controls.
							typeof(FormMainFrame).InvokeMember("DoAction",BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance,null,formmainframe,null);
							CloseHandle(pipeHanlde);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs a link handed over through the pipe. Off the UI thread it posts itself with
		/// BeginInvoke and returns. On the UI thread it checks the scheme, selects the account
		/// whose taxpayer number hashes to the first part if that is not the current one, and runs
		/// the action named by the second part.
		/// </summary>
		private void DoAction()
		{
			#region 不是委托的时候
			if(this.InvokeRequired)
			{
                //委托
				this.BeginInvoke(new MethodInvoker(DoAction));
			}
			else
			{
				// Text shorter than 14 characters, or not starting with the scheme (case ignored),
				// is dropped.
				if(actionName==null || actionName.Length<14 || string.Compare(actionName.Substring(0,13),"etaxshwsbs://",true)!=0)
					return;
				actionName = actionName.Substring(13);
				string[] ps=actionName.Split('?');
				if(ps.Length<2)
					return;
				if(CurrentAccount==null || GetSHA256(CurrentAccount.Nsrsbm)!=ps[0])
				{
					Account account=manager.GetAccountBySHA256(ps[0]);
					if(account!=null)
					{
						treeViewAccountList.SelectGroupNode(null,account);
						treeViewAccountList.Select();
					}
					else
						return;
				}
				if(ps[1].StartsWith("TXSBB"))
					this.Tianjbb(null,null);
				else if(ps[1].StartsWith("SSSX"))
					SSSX(null,null);
				else if(ps[1].StartsWith("FSSBB"))
					this.SendZenmetor(null,null);
				else if(ps[1].StartsWith("XZHZ"))
					this.ReceiveHZ(null,null);
				else if(ps[1].StartsWith("XZPZ"))
					DownloadPingZheng(null,null);
			}
			#endregion
		}

		/// <summary>
		/// Disabled buttons do nothing. Otherwise the caption text picks the command, so captions
		/// in Resources.ToolBarCaptions must match these strings exactly, and unmatched captions do
		/// nothing.
		/// </summary>
		private void button_Click(object sender, System.EventArgs e)
		{
			if((sender is ControlToolBarButton) && !((sender as ControlToolBarButton).Disabled))
			{
				((sender as ControlToolBarButton) as Control).Invalidate ();
				string val = (((sender as ControlToolBarButton) as Control).Text);
				if (val != null)
				{
					#region 工具栏点击事件
					switch (val)
					{
						case "退出":
							this.Close();
							return;
						case "填写报表":
							this.Tianjbb(sender, e);
							return;
						case "账户属性":
							this.AccountProperty(sender, e);
							return;
						case "涉税事项":
							this.SSSX(sender, e);
							return;
						case "发送报表":
							this.SendZenmetor(sender, e);
							return;
						case "撤销申报":
							this.ZuoFei(sender, e);
							return;
						case "下载凭证":
							DownloadPingZheng(sender,e);
							return;
						case "下载核定":
							this.UpdateHD(sender, e);
							return;
						case "收取回执":
							this.ReceiveHZ(sender, e);
							return;
						case "帮助":
							this.HelpBZ(sender, e);
							return;
						case "删除":
							Delete(sender,e);
							return;
					}
					#endregion
				}
			}
		}
		/// <summary>
		/// Cancels a filing only from the filing-status view, after the view's own confirmation and
		/// the CA password.
		/// </summary>
		private void ZuoFei(object sender, System.EventArgs e)
		{
			if(this.currentControl is UserControlSBQK)
			{
				if(!userControlSBQK1.ConfirmCancel())
					return;
				if(!FormAccountPassword.ValidateCAPassword(this))
					return;
				userControlSBQK1.ZuoFei();
			}
		}

		/// <summary>
		/// Opens the report chosen on the account panel for editing once the account is unlocked.
		/// </summary>
		private void userControlAccount_OnEditZenmetor(object sender, EventArgs e)
		{
			if(!UnlockAccount(CurrentAccount, this.treeViewAccountList.SelectedNode))
				return;
			ModifyReport(userControlAccount.SBXMDM);
		}
		/// <summary>
		/// Opens a pending report for editing after the other-user check, the CA ID check, a
		/// version check (an empty version stops) and validation against the server date. newSbxm
		/// is cleared so saving does not rebind the to-send list, and no send handler is passed.
		/// </summary>
		private void ModifyReport(string sbxmdm)
		{
			if(!ValidateMachine("填写报表"))
			{
				return;		
			}
			if(!CheckAccountCA.CheckID(this))
				return;

			ZenmetorSetRow zenmetorSetRow=ZenmetorSetRow.GetZenmetorSetRow(sbxmdm);
			string zenmetorVersion=ReportSendCheck.CheckVersion(this,zenmetorSetRow);
			if(zenmetorVersion.Length==0)
				return;

			if(!CurrentAccount.InitializeReportHelper(zenmetorSetRow,FolderType.SAVEROOT).ValidateZenmetor(zenmetorSetRow,manager.ServerDate))
			{
				MessageBox.Show(this,zenmetorSetRow.Status,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On a validation failure the row's Status text is shown and the cursor is reset.
				this.Cursor = Cursors.Default;
				return;
			}

			this.newSbxm = false;

			ReportOpen.Show(this,zenmetorVersion,sbxmdm,new EventHandler(Zenmetor_OnSave), new Qyd.GetCAPasswordEventHandler(sbxmOpen_GetCAPassword),new Qyd.GetCASignStringEventHandler(this.sbxmOpen_OnGetCASignString), null);
		}

		private void userControlAccount_OnBrowseSent(object sender, EventArgs e)
		{
			treeViewAccountList.SelectSentBox();
		}

		private void userControlAccount_OnBrowseSentByMonth(object sender, EventArgs e)
		{
			// Selects the sent-box node for the month chosen on the account panel.
			this.treeViewAccountList.SelectSentListBox(userControlAccount.SentMonth);
		}

		/// <summary>
		/// The filing-status view asks for the cancel button to be recomputed when its selection
		/// changes.
		/// </summary>
		private void userControlSBQK1_OnRefreshCancelStatus(object sender, EventArgs e)
		{
			this.UpdateToolBarButtonCancelStatus();
		}

		private void menuItemGXSM_Click(object sender, System.EventArgs e)
		{
			FormWhatsNew f=new FormWhatsNew();
			f.ShowDialog();
		}

		/// <summary>
		/// Keeps the status bar date in step with the Manager's server date, using the same format
		/// as FormMainFrame_Load.
		/// </summary>
		private void manager_OnServerDateChanged(object sender, EventArgs e)
		{
			this.statusBarPanelServerDate.Text = Manager.Manager.GetManagerInstance().ServerDate.ToString("yyyy年M月d日");
		}

		/// <summary>
		/// The to-send list reports row count changes so the delete button follows.
		/// </summary>
		private void toSendList_UpdateDeleteStatus(object sender, EventArgs e)
		{
			this.UpdateToolBarButtonDelete();
		}
	}
}
