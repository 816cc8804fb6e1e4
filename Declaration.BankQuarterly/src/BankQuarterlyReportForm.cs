/*
 * Provides a Windows Forms editor for a bank's quarterly accounting return, built from two report
 * controls: a balance-sheet control (UserControlZcfzb) and an income-statement control
 * (UserControlSyb). The tree picks which of the two is shown in panelZenmetor, one at a time. The
 * SbxmBase overrides find, copy, delete and summarise one XML file per filing month, named from
 * Version, Dzbszhh and SBNY. LoadZenmetorData connects both controls to the environment and seeds
 * opening balances from an earlier return when no saved data exists. Saving recalculates and
 * checks the data, signs it twice and writes the TaxReturn as gb2312 XML, and closing offers to
 * save unsaved edits.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Declaration.BankQuarterly
{
	public partial class BankQuarterlyReportForm:SbxmBase
	{
		private TextBox textBoxError;
		private Splitter splitter2;
		private StatusBar statusBar;
		private StatusBarPanel statusBarPanelPrompt;
		private StatusBarPanel statusBarPanelNsrsbh;
		private StatusBarPanel statusBarPanelNsrmc;
		private Panel panelBody;
		private ToolBar toolBar1;
		private Panel panelLeft;
		private Panel panelRight;
		private ImageList imageListTree;
		private ContextMenu contextMenu;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private TreeView treeViewZenmetor;
		private Panel panelZenmetor;
		private Splitter splitter1;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarCheck;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarImport;
		private ToolBarButton toolBarClose;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Folder that saved returns are read from and written to. Only GetDataFileList assigns it,
		/// choosing the to-send or the sent directory.
		/// </summary>
		private string theZenmetorPath;
		private bool zenmetorLoaded;
        /// <summary>
        /// Period start used to find the previous return. LoadZenmetorData sets it from ssqs, and
        /// Check later overwrites it with the balance-sheet start date picker.
        /// </summary>
        public DateTime SSQ;

		private UserControlZcfzb zenmetorZcfzb=new UserControlZcfzb();
		private UserControlSyb zenmetorSyb=new UserControlSyb();
		/// <summary>
		/// Rows returned by the import dialog, each a comma-separated "cell,value,value" string
		/// consumed by SetValue.
		/// </summary>
		private ArrayList dataList=new ArrayList();
		/// <summary>
		/// Both period bounds start as the current time. They feed GetSbxmAbstract and are pushed
		/// into both report controls at the end of LoadZenmetorData.
		/// </summary>
		private DateTime ssqs=DateTime.Now;
		private DateTime ssqz=DateTime.Now;
		/// <summary>
		/// This form only clears and reads these lists inside Check. Their entries arrive during
		/// the two controls' Check calls.
		/// </summary>
		public System.Collections.ArrayList ErrorList=new System.Collections.ArrayList();
		public System.Collections.ArrayList WarnList= new System.Collections.ArrayList();	
		/// <summary>
		/// Return for the month before SSQ. It is set to null whenever the looked-up return's
		/// PeriodEnd is not in that month.
		/// </summary>
		public TaxReturn PreMonthZenmetor=null;

		public BankQuarterlyReportForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // The two report controls hold references to each other and to this form. LoadZenmetorData
            // sets the cross references again.
            this.zenmetorSyb.zenmetorZcfzb = this.zenmetorZcfzb;
            this.zenmetorZcfzb.zenmetorSyb = this.zenmetorSyb;
            this.zenmetorZcfzb.ParentSbxmBase = this;
            this.zenmetorSyb.ParentSbxmBase = this;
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BankQuarterlyReportForm));
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelPrompt = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrsbh = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrmc = new System.Windows.Forms.StatusBarPanel();
			this.textBoxError = new System.Windows.Forms.TextBox();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelBody = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelZenmetor = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeViewZenmetor = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarCheck = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).BeginInit();
			this.panelBody.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 518);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelPrompt,
																						 this.statusBarPanelNsrsbh,
																						 this.statusBarPanelNsrmc});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(688, 24);
			this.statusBar.TabIndex = 2;
			this.statusBar.Text = "statusBar1";
			// 
			// statusBarPanelPrompt
			// 
			this.statusBarPanelPrompt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelPrompt.Text = "(提示)";
			this.statusBarPanelPrompt.Width = 452;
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
			this.textBoxError.Location = new System.Drawing.Point(0, 518);
			this.textBoxError.Multiline = true;
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.ReadOnly = true;
			this.textBoxError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxError.Size = new System.Drawing.Size(688, 0);
			this.textBoxError.TabIndex = 16;
			this.textBoxError.Text = "";
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 515);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(688, 3);
			this.splitter2.TabIndex = 17;
			this.splitter2.TabStop = false;
			// 
			// panelBody
			// 
			this.panelBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBody.Controls.Add(this.panelRight);
			this.panelBody.Controls.Add(this.panelLeft);
			this.panelBody.Controls.Add(this.toolBar1);
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(0, 0);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new System.Drawing.Size(688, 515);
			this.panelBody.TabIndex = 0;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.splitter1);
			this.panelRight.Controls.Add(this.panelZenmetor);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(208, 41);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(478, 472);
			this.panelRight.TabIndex = 2;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 472);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// panelZenmetor
			// 
			this.panelZenmetor.AutoScroll = true;
			this.panelZenmetor.BackColor = System.Drawing.SystemColors.Window;
			this.panelZenmetor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZenmetor.Location = new System.Drawing.Point(0, 0);
			this.panelZenmetor.Name = "panelZenmetor";
			this.panelZenmetor.Size = new System.Drawing.Size(478, 472);
			this.panelZenmetor.TabIndex = 0;
			this.panelZenmetor.Resize += new System.EventHandler(this.panelZenmetor_Resize);
			// 
			// panelLeft
			// 
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeft.Controls.Add(this.treeViewZenmetor);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 41);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(208, 472);
			this.panelLeft.TabIndex = 1;
			// 
			// treeViewZenmetor
			// 
			this.treeViewZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewZenmetor.ImageList = this.imageListTree;
			this.treeViewZenmetor.ItemHeight = 16;
			this.treeViewZenmetor.Location = new System.Drawing.Point(0, 0);
			this.treeViewZenmetor.Name = "treeViewZenmetor";
			this.treeViewZenmetor.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					new System.Windows.Forms.TreeNode("会计报表", new System.Windows.Forms.TreeNode[] {
																																										  new System.Windows.Forms.TreeNode("资产负债表"),
																																										  new System.Windows.Forms.TreeNode("利润表")})});
			this.treeViewZenmetor.SelectedImageIndex = 1;
			this.treeViewZenmetor.Size = new System.Drawing.Size(204, 468);
			this.treeViewZenmetor.TabIndex = 1;
			this.treeViewZenmetor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZenmetor_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarCheck,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarImport,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(686, 41);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存申报表";
			// 
			// toolBarCheck
			// 
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			// 
			// toolBarPrint
			// 
			this.toolBarPrint.ImageIndex = 3;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText = "打印当前报表";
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
			// toolBarImport
			// 
			this.toolBarImport.ImageIndex = 15;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// BankQuarterlyReportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(688, 542);
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.textBoxError);
			this.Controls.Add(this.statusBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BankQuarterlyReportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商业银行季度会计报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BankQuarterlyReportForm_Closing);
			this.Load += new System.EventHandler(this.BankQuarterlyReportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).EndInit();
			this.panelBody.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the form on its own as the application's main window.
			Application.Run(new BankQuarterlyReportForm());
		}

		/// <summary>
		/// Returns null when this month's return file is missing. Otherwise it returns that file
		/// first, followed by every file in the folder matching caFileSearchPattern; for example,
		/// two matches give an array of three.
		/// </summary>
		public override string[] GetDataFileList()
		{
			if(NsrEnvironment.CurFolder==FolderType.ToSendFolder)
				theZenmetorPath=NsrEnvironment.ToSendDirectory;
			else
				theZenmetorPath=NsrEnvironment.SentDirectory;
			string path=theZenmetorPath+"\\SB"+Version+"_"+NsrEnvironment.Dzbszhh+"_FB701_FB701_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if(!File.Exists(path))
				return null;
			string[] files1=Directory.GetFiles(theZenmetorPath, caFileSearchPattern);
			// One extra slot so the return file can sit at index 0 and the search results are
			// copied in from index 1.
			int i =files1.Length+1;
			string[] files2=new string[i];
			files2[0]=path;
			Array.Copy(files1,0,files2,1,files1.Length);
			return files2;
		}

		/// <summary>
		/// Always reads the return from the to-send directory, whatever folder is current. The
		/// result is a single row whose FILENAME holds only the file name, without a directory.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			string sourceFileName=NsrEnvironment.ToSendDirectory+"\\SB"+Version+"_"+NsrEnvironment.Dzbszhh+"_FB701_FB701_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if(!File.Exists(sourceFileName))
				return null;
			string fileName;
			// If the target directory differs from the source directory, the file is copied there
			// and any existing copy is overwritten. Otherwise the source file is used in place.
			if(new DirectoryInfo(new FileInfo(sourceFileName).DirectoryName).FullName!=new DirectoryInfo(path).FullName)
			{
				fileName=path+"\\"+new FileInfo(sourceFileName).Name;
				File.Copy(sourceFileName,fileName,true);
			}
			else
				fileName=sourceFileName;
			SBKZRow[] rows=new SBKZRow[1];
			rows[0]=new SBKZRow();
			rows[0].SBBDM=NsrEnvironment.SBXMDM;
			rows[0].SBBMC=NsrEnvironment.SBXMMC;
			System.IO.FileInfo ff=new System.IO.FileInfo(fileName);
			rows[0].FILENAME=ff.Name.ToString();
			return rows;
		}

		/// <summary>
		/// Returns true both when the file was deleted and when it did not exist. Exceptions from
		/// File.Delete are not caught here.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			bool bResult=false;
			string path=NsrEnvironment.ToSendDirectory+"\\SB"+Version+"_"+NsrEnvironment.Dzbszhh+"_FB701_FB701_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if(!File.Exists(path))
				bResult=true;
			else
			{	File.Delete(path);
				bResult=true;
			}
			return bResult;
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sa=new SbxmAbstract();
			sa.Nsrmc=NsrBasicInfor.Nsrmc;
			sa.Nsrsbh=NsrBasicInfor.Nsrsbh;
			// The codes and names are comma lists in matching order: FB701, FB702 and the CA
			// signature.
			sa.Sbbdm="FB701,FB702,CASign";
			sa.Sbblx="1";
			sa.Sbbmc="商业银行月度会计报表(资产负债表),商业银行月度会计报表(损益表),CA签名串";
			sa.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			sa.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// Concatenating the double 0.00 with a string gives "0", not "0.00".
			sa.SE=""+0.00;
			sa.SSQS=this.ssqs.ToString("yyyyMMdd");
			sa.SSQZ=this.ssqz.ToString("yyyyMMdd");
			sa.ZSXMDM="";
			sa.ZSXMMC="";
            return sa;
        }

		#region Form Event
		/// <summary>
		/// Setting SelectedNode can raise AfterSelect. The panel is then refilled with the
		/// balance-sheet control at Left 10, and the buttons are set for the current folder.
		/// </summary>
		private void BankQuarterlyReportForm_Load(object sender, EventArgs e)
		{
			panelZenmetor.BackColor=ZenmetorBackColor;
			panelZenmetor.Controls.Clear();
			treeViewZenmetor.ExpandAll();
			string s=NsrEnvironment.SBNY.ToString("yyyy年MM月");
			SetControlCenter();
			treeViewZenmetor.SelectedNode=treeViewZenmetor.Nodes[0].Nodes[0];
			treeViewZenmetor.Nodes[0].FirstNode.Checked=true;
			panelZenmetor.Controls.Clear();
			panelZenmetor.Controls.Add(zenmetorZcfzb);
			panelZenmetor.Controls[0].Left=10;
			SetButton();
		}

		/// <summary>
		/// Example: with a panel 478 wide and a control 400 wide, Left becomes (478-400)/2 = 39.
		/// </summary>
		private void SetControlCenter()
		{
			if(panelZenmetor.Controls.Count>0)
			{
				Control c=panelZenmetor.Controls[0];
				// A plain Panel is never centred. Other controls are centred only when they fit in
				// panelZenmetor, otherwise they keep their current Left.
				if(c.GetType().FullName!="System.Windows.Forms.Panel")
					if(panelZenmetor.Width>=c.Width)
						c.Left=(panelZenmetor.Width-c.Width)/2;
			}
		}

		/// <summary>
		/// In the sent folder only the save and import buttons are disabled. The report controls
		/// keep whatever Enabled state they already had.
		/// </summary>
		private void SetButton()
		{
			if(NsrEnvironment.CurFolder==FolderType.SentFolder)
			{
				toolBarSave.Enabled=false;
				toolBarImport.Enabled=false;
			}
			else
			{
				toolBarSave.Enabled=true;
				toolBarImport.Enabled=true;
				zenmetorSyb.Enabled=true;
				zenmetorZcfzb.Enabled=true;
			}
		}

		/// <summary>
		/// Sent returns always load. Otherwise only months 1, 4, 7 and 10 pass: April gives 4%3=1
		/// and loads, while May gives 5%3=2 and returns the message.
		/// </summary>
		public override string GetLoadError()
		{
			if(NsrEnvironment.CurFolder==FolderType.SentFolder)
				return string.Empty;
			if(NsrEnvironment.SBNY.Month%3!=1)
				return "该表为季度申报，本月不能填写！";
			return string.Empty;
		}

		public override void LoadZenmetorData()
		{
            this.zenmetorSyb.zenmetorZcfzb = this.zenmetorZcfzb;
            this.zenmetorZcfzb.zenmetorSyb = this.zenmetorSyb;
            // A transparent form colour is swapped for white on both controls below, so the
            // reports always get a solid colour.
            if (this.BackGroundImage != null)
				panelZenmetor.BackgroundImage=this.BackGroundImage;
			zenmetorZcfzb.imgGroundColor=panelZenmetor.BackgroundImage;
			zenmetorZcfzb.colorGround=BackGroundColor;
			zenmetorSyb.imgGroundColor=panelZenmetor.BackgroundImage;
			zenmetorSyb.colorGround=BackGroundColor;
			if(BackGroundColor==Color.Transparent)
			{
				zenmetorZcfzb.colorGround=Color.White;
				zenmetorSyb.colorGround=Color.White;
			}
			zenmetorZcfzb.NsrEnvironment=NsrEnvironment;
			zenmetorZcfzb.NsrBasicInfor=NsrBasicInfor;
			zenmetorSyb.NsrEnvironment=NsrEnvironment;
			zenmetorSyb.NsrBasicInfor=NsrBasicInfor;

			// Both controls are made editable and marked as newly modified before loading, and the
			// save and import buttons are enabled whatever the folder.
			zenmetorSyb.Enabled=true;
			zenmetorSyb.NewModified=true;
			zenmetorSyb.Browsed=false;
			zenmetorZcfzb.Enabled=true;
			zenmetorZcfzb.NewModified=true;
			zenmetorZcfzb.Browsed=false;
			toolBarSave.Enabled=true;
			toolBarImport.Enabled=true;
			zenmetorLoaded=LoadZenmetor();
			// SSQ must be set from ssqs after LoadZenmetor and before LoadSyZenmetor, which reads SSQ.
			this.SSQ=ssqs;
			// Opening balances come from the previous return only when LoadZenmetor found no saved
			// data. An existing return keeps its own figures.
			if(ZenmetorData==null)
			{ 
				LoadSyZenmetor();
			}
			zenmetorSyb.SSQS=ssqs;
            zenmetorSyb.SSQZ = ssqz;

            zenmetorZcfzb.SSQS = ssqs;
            zenmetorZcfzb.SSQZ = ssqz;
        }

		/// <summary>
		/// The base class loads first, then each report control. The check button is enabled only
		/// for the to-send folder, and the error box is emptied and collapsed to zero height.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();
			zenmetorZcfzb.LoadZenmetorControl();
			zenmetorSyb.LoadZenmetorControl();
			toolBarCheck.Enabled=(NsrEnvironment.CurFolder==FolderType.ToSendFolder);
			textBoxError.Text=string.Empty;
			textBoxError.Height=0;
		}

		/// <summary>
		/// 从申报表台帐加载数据
		/// </summary>
		private void LoadSyZenmetor()
		{
			// January skips the look-up, so no opening balances are carried in.
			if(SSQ.Month==1)
				return;

			DateTime ssqTemp=SSQ.AddMonths(-1);
			// Looks up an earlier return for the SSQ month, passing an offset of -3.
			PreMonthZenmetor=this.GetPreMonthZenmetor(SSQ.ToString("yyyyMM"),typeof(TaxReturn),-3) as TaxReturn;
			if(PreMonthZenmetor!=null)
			{
				// Example: if SSQ is in April, ssqTemp is March, so PeriodEnd must start with that
				// year followed by 03, or the return is dropped.
				if(!PreMonthZenmetor.Head.PeriodEnd.StartsWith(ssqTemp.ToString("yyyyMM")))
					PreMonthZenmetor=null;
			}
			if(PreMonthZenmetor!=null)
			{
				if(PreMonthZenmetor.Body.BalanceSheet!=null)	
					zenmetorZcfzb.SetNcye(PreMonthZenmetor.Body.BalanceSheet);
			}
		}		
		#endregion
		
		#region Toolbar
		/// <summary>
		/// Each branch compares against a button field. Check(true) also shows a message box when
		/// the check passes.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(toolBarSave))
				Save();
			else if(e.Button.Equals(toolBarCheck))
				Check(true);
			else if(e.Button.Equals(toolBarPrint))
				Print();
			else if(e.Button.Equals(toolBarPreview))
				PrintPreview();
			else if(e.Button.Equals(toolBarImport))
				Import();
			else if(e.Button.Equals(toolBarClose))
				this.Close();
		}
		#endregion
		#region Save
		/// <summary>
		/// Does nothing unless at least one report control reports Modified.
		/// </summary>
		private void Save()
		{
			if(zenmetorSyb.Modified||zenmetorZcfzb.Modified)
				SaveZenmetor();
		}
		/// <summary>
		/// Returns true only after the file has been written. False means an error was found, the
		/// user declined, a report or password was missing, or serialization failed.
		/// </summary>
		private bool SaveZenmetor()
		{
			zenmetorZcfzb.Calculate();
			zenmetorSyb.Calculate();
			Check(false);
			// Errors always block the save. Warnings block it only if the user does not answer
			// Yes, and the default button is No.
			if(ErrorList.Count>0)
			{
				MessageBox.Show(this,"审核结果中存在错误信息，请修改后再保存。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			else if(WarnList.Count>0)
			{
				if(MessageBox.Show(this,"审核结果中存在提示信息，请检查并确认是否继续保存？",Application.ProductName,
					MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				{
					return false;
				}

			}
			// theZenmetorPath is only assigned in GetDataFileList, so that must have run before a save.
			// The file name pattern matches the one used in GetDataFileList, GenerateSBKZRows and
			// DeleteToSendSbxm, and all of these must change together.
			string path=theZenmetorPath+"\\SB"+Version+"_"+NsrEnvironment.Dzbszhh+"_FB701_FB701_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			TaxReturn zenmetor=new TaxReturn();
			zenmetor.Body=new Body();
			zenmetor.Body.BalanceSheet=zenmetorZcfzb.GetZCFZB();
			if(zenmetor.Body.BalanceSheet==null)
			{
				StaticLib.WarningMsg("报表保存失败！");
				return false;
			}
			zenmetor.Body.IncomeStatement=zenmetorSyb.GetSYB();
			if(zenmetor.Body.IncomeStatement==null)
			{
				StaticLib.WarningMsg("报表保存失败！");
				return false;
			}
			GenerateHead(zenmetor);

			// A null password ends the save without any message from this method.
			string psword=GetCAPassword();
			if(psword==null)
				return false;
			zenmetor.CASign=new CASign();
			zenmetor.CASign.BDList=new CASignItem[2];
			// ZenmetorStream is replaced with a fresh MemoryStream and zenmetor is serialized into it before
			// each GetCASignItem call, so each item is taken against zenmetor as it stands at that
			// moment. The second pass already contains BDList[0], so the two signature items are
			// not produced from identical content, and their order matters.
			ZenmetorStream = new MemoryStream();
			StaticLib.Serial(zenmetor,ZenmetorStream);
			zenmetor.CASign.BDList[0]=zenmetorZcfzb.GetCASignItem(psword);
			ZenmetorStream = new MemoryStream();
			StaticLib.Serial(zenmetor,ZenmetorStream);
			zenmetor.CASign.BDList[1]=zenmetorSyb.GetCASignItem(psword);

			// Opens the file in overwrite mode with the gb2312 encoding, replacing any earlier
			// save for the month.
			StreamWriter writer=new StreamWriter(path, false, Encoding.GetEncoding("gb2312" ));
			try
			{
				XmlSerializer be=new XmlSerializer(typeof(TaxReturn));
				XmlSerializerNamespaces spaces=new XmlSerializerNamespaces();
				// An empty prefix mapped to an empty namespace stops XmlSerializer from adding its
				// default xsi and xsd declarations.
				spaces.Add("","");
				be.Serialize(writer, zenmetor,spaces);
			} 
			catch(Exception ex)
			{
				StaticLib.WrtieErrorLog(ex.ToString());
				StaticLib.ErrMsg(ex.ToString());
				writer.Close();
				return false;
			}
			writer.Close();
			// Clearing Modified on both controls stops Save and IsCloseReady from acting again
			// until the next edit.
			zenmetorZcfzb.Modified=false;
			zenmetorSyb.Modified=false;
			TriggerSaveEvent();
			StaticLib.PromptMsg("报表保存成功！");
			return true;
		}

		/// <summary>
		/// The period dates come from the balance-sheet control's date pickers, not from ssqs and
		/// ssqz. Only the balance-sheet form code is written into the head.
		/// </summary>
		private void GenerateHead(TaxReturn zenmetor)
		{
			zenmetor.Head=new Head();
			zenmetor.Head.TaxpayerId=this.NsrBasicInfor.Nsrsbh;
			zenmetor.Head.TaxpayerName=this.NsrBasicInfor.Nsrmc;
			zenmetor.Head.FormCode="FB701";
			zenmetor.Head.FormType="1";
			zenmetor.Head.FormName="商业银行月度会计报表";
			zenmetor.Head.FilingPeriod=NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.FilingDate=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Head.TaxAmount=""+0.00;
			zenmetor.Head.PeriodStart=zenmetorZcfzb.GetdateTimePickerSsqs().ToString("yyyyMMdd");
			zenmetor.Head.PeriodEnd=zenmetorZcfzb.GetdateTimePickerSsqz().ToString("yyyyMMdd");
			zenmetor.Head.TaxItemCode="";
			zenmetor.Head.TaxItemName="";
		}

		#endregion

		#region Import
		private void Import()
		{
			// Matches on the selected node's text, so selecting the root node imports nothing. The
			// dialog's arrData replaces dataList whichever way the dialog was closed.
			switch(treeViewZenmetor.SelectedNode.Text)
			{
				case "资产负债表":
					FormCwbbImport  formCwbbZcfzb=new FormCwbbImport("ZCFZB");
					formCwbbZcfzb.ShowDialog();
					this.dataList=formCwbbZcfzb.arrData;
					SetValue("ZCFZB");
					break;
				case "利润表":
					FormCwbbImport  formCwbbSyb=new FormCwbbImport("SYB");
					formCwbbSyb.ShowDialog();
					this.dataList=formCwbbSyb.arrData;
					SetValue("SYB");
					break;

			}
		}		
		#endregion


		#region PrintPreview
		private void PrintPreview()
		{
			// Works by reflection on whatever controls are in panelZenmetor, calling a public
			// parameterless instance method of that name if one exists. Controls without it are
			// skipped.
			for(int i=0;i<panelZenmetor.Controls.Count;i++)
			{
				Control c=panelZenmetor.Controls[i];
				Type type=c.GetType();
				MethodInfo method=type.GetMethod("PrintPreview",BindingFlags.Public|BindingFlags.Instance); 
				if(method!=null)
					method.Invoke(c, null);
			}
		}

		/// <summary>
		/// Uses the same reflection pattern as PrintPreview. Each tree selection leaves one control
		/// in the panel, so only the report on screen prints.
		/// </summary>
		private void Print()
		{
			for(int i=0;i<panelZenmetor.Controls.Count;i++)
			{
				Control c=panelZenmetor.Controls[i];
				Type type=c.GetType();
				MethodInfo method=type.GetMethod("Print",BindingFlags.Public|BindingFlags.Instance); 
				if(method!=null)
					method.Invoke(c, null);
			}
		}
		/// <summary>
		/// Uses the same reflection pattern as PrintPreview, calling a public parameterless
		/// PageSetup method.
		/// </summary>
		private void PageSetup()
		{
			for(int i=0;i<panelZenmetor.Controls.Count;i++)
			{
				Control c=panelZenmetor.Controls[i];
				Type type=c.GetType();
				MethodInfo method=type.GetMethod("PageSetup",BindingFlags.Public|BindingFlags.Instance); 
				if(method!=null)
					method.Invoke(c, null);
			}
		}

		#endregion
		#region SetValue

		/// <summary>
		/// Example: the row "A-1,100,200" sets cell A_1 to 100 and 200. If a row throws, the rows
		/// before it stay applied, and the message shows str as it was after the last row that
		/// fully parsed.
		/// </summary>
		private void SetValue(string sbbtype)
		{
			string str="";
			try
			{
				if(dataList.Count>0)
				{
					for(int i=0;i<dataList.Count;i++)
					{
						string[] strData=new string[3];
						char[] separator={','};
						strData=dataList[i].ToString().Split(separator);
						str=strData[0].ToString()+","+strData[1].ToString()+","+strData[2].ToString();
						string cellName=strData[0].Replace("-","_");
						if(sbbtype=="ZCFZB")
							this.zenmetorZcfzb.SetCellValue(cellName,StaticLib.ToDecimal((strData[1])),StaticLib.ToDecimal(strData[2]));
						if(sbbtype=="SYB")
							this.zenmetorSyb.SetCellValue(cellName,StaticLib.ToDecimal((strData[1])),StaticLib.ToDecimal(strData[2]));
					}
					// Marking the control modified lets Save and IsCloseReady notice imported
					// values, and Calculate refreshes totals after the whole batch.
					if(sbbtype=="ZCFZB")
					{
						this.zenmetorZcfzb.Modified=true;
						this.zenmetorZcfzb.Calculate();
					}
					if(sbbtype=="SYB")
					{
						this.zenmetorSyb.Modified=true;
						this.zenmetorSyb.Calculate();
					}
				}
			}
			catch(Exception ex)
			{
				StaticLib.WarningMsg("会计数据导入申报表有误！\n"+str);
				StaticLib.WrtieErrorLog("会计数据导入申报表有误！\n"+str+"\n"+ex.Message);
			}
		}

		#endregion
		
		#region Menu
		private void menuItem1_Click(object sender, EventArgs e)
		{
			PrintPreview();
		}

		private void menuItem2_Click(object sender, EventArgs e)
		{
			PageSetup();
		}

		private void menuItem3_Click(object sender, EventArgs e)
		{
			Output();
		}
		#endregion

		#region Output

		/// <summary>
		/// Passes the whole panelZenmetor, so only the report currently shown is exported. It
		/// writes temp\cwbb.htm under the startup path and creates the temp folder first if needed.
		/// </summary>
		private void Output()
		{
			FormHtmlPrint frm=new FormHtmlPrint();
			frm.PrintControls=new Control[1];
			frm.PrintControls[0]=panelZenmetor;
			if(!Directory.Exists(Application.StartupPath+"\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath+"\\temp\\");
			frm.FileName=Application.StartupPath+"\\temp\\cwbb.htm";
			frm.ShowDialog(this);
		}

		#endregion

		/// <summary>
		/// Cancelling here keeps the form open whenever IsCloseReady returns false.
		/// </summary>
		private void BankQuarterlyReportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!IsCloseReady())
			{
				e.Cancel=true;
			}
		}

		/// <summary>
		/// Only unsaved edits in the to-send folder prompt. Yes saves and stays open if the save
		/// fails, No closes without saving, and Cancel stays open.
		/// </summary>
		private bool IsCloseReady()
		{
			if(NsrEnvironment.CurFolder==FolderType.ToSendFolder)
				if(zenmetorZcfzb.Modified||zenmetorSyb.Modified)
				{
					DialogResult dr=MessageBox.Show("报表已修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
					if(dr==DialogResult.Yes)
					{
						bool zenmetorSaved=SaveZenmetor();
						if(!zenmetorSaved)
							return false;
					}
					else if(dr==DialogResult.Cancel)
						return false;
				}

			return true;
		}
		
		private void Check(bool show)
		{
			ErrorList.Clear();
			WarnList.Clear();
			// Overwrites SSQ, so the previous-month match uses the date now in the picker, which
			// may differ from ssqs.
			this.SSQ=zenmetorZcfzb.GetdateTimePickerSsqs();

			DateTime ssqTemp=SSQ.AddMonths(-1);
			// No look-back argument is passed here, unlike LoadSyZenmetor. The same previous-month
			// filter follows.
			PreMonthZenmetor=this.GetPreMonthZenmetor(SSQ.ToString("yyyyMM"),typeof(TaxReturn)) as TaxReturn;
			if(PreMonthZenmetor!=null)
			{
				if(!PreMonthZenmetor.Head.PeriodEnd.StartsWith(ssqTemp.ToString("yyyyMM")))
					PreMonthZenmetor=null;
			}
			
			// Calculate runs before Check on both controls so the rules see current totals.
			this.zenmetorZcfzb.Calculate();
			this.zenmetorSyb.Calculate();
			this.zenmetorZcfzb.Check();
			this.zenmetorSyb.Check();
			// A pass shows a white one-line banner 24 high. Any message switches to yellow, lists
			// errors before warnings and grows the box to 64.
			if(ErrorList.Count==0 && WarnList.Count==0)
			{
				textBoxError.BackColor=Color.White;
				textBoxError.Text="====审核通过!====";
				if(show)
					MessageBox.Show(this,"审核通过！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				textBoxError.Height=24;
				return;
			}
			textBoxError.BackColor=Color.Yellow;
			string strErrorMsg="====审核结果====";
			foreach(string strMsg in ErrorList)
				strErrorMsg+="\r\n错误："+strMsg;
			foreach(string strMsg in WarnList)
				strErrorMsg+="\r\n提示："+strMsg;
			textBoxError.Text=strErrorMsg;
			textBoxError.Height=64;
		}

		private void panelZenmetor_Resize(object sender, EventArgs e)
		{
			SetControlCenter();
		}
		

		/// <summary>
		/// Writes to the spring-sized prompt panel on the status bar.
		/// </summary>
		public void ShowPrompt(string msg)
		{
			statusBarPanelPrompt.Text=msg;
		}

		/// <summary>
		/// Each report node swaps its own control into the otherwise empty panel. The root node
		/// leaves the panel as it is.
		/// </summary>
		private void treeViewZenmetor_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			switch(e.Node.Text)
			{
				case "资产负债表":
					panelZenmetor.Controls.Clear();
					panelZenmetor.Controls.Add(zenmetorZcfzb);
					zenmetorZcfzb.SetFirstControlFocus();
					panelZenmetor.Controls[0].Left=10;
					break;
				case "利润表":
					panelZenmetor.Controls.Clear();
					panelZenmetor.Controls.Add(zenmetorSyb);
					zenmetorSyb.SetFirstControlFocus();
					// The income statement's Left is reset only when it has gone negative. The Top
					// set here is then overwritten with 20 below.
					if(zenmetorSyb.Left<0)
						zenmetorSyb.Left=10;
					zenmetorSyb.Top=(panelZenmetor.Top+30);
					break;

			}
			// Whichever report is shown is placed 20 from the top and centred when it fits. After
			// that the buttons are set for the current folder.
			if(panelZenmetor.Controls.Count>=1)
			{
				panelZenmetor.Controls[0].Top=20;
				SetControlCenter();
			}
			SetButton();
		}

	
	}
}
