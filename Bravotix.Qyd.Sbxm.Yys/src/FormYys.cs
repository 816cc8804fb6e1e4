/*
 * Hosts a UserControlYys inside a scrolling panel and passes loading, file generation, checking,
 * saving, printing and summary work on to it. LoadZenmetorData copies the base class's
 * environment, basic info, background image and colour into the control, then calls initData,
 * LoadZenmetorData and LoadComplete on it. Toolbar buttons are identified by their position in
 * toolBar.Buttons, so the button order in InitializeComponent must match the indexes used in
 * toolBar_ButtonClick and FormYys_Load. GetDataFileList finds data files by name patterns built
 * from the item code and the period, and DeleteToSendSbxm deletes that same list. A FormSzdz side
 * window can be opened next to the form; it is replaced each time it is reopened.
 */
namespace Bravotix.Qyd.Sbxm.Yys
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using DevExpress.XtraPrinting;
	using Bravotix.Qyd;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Forms;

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
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		
		//显示控件
		private UserControlYys controlYys = new UserControlYys();
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;

		/// <summary>
		/// Side window opened by F12 or the toolbar; kept in a field so showSzdzInfo can close the
		/// previous one and FormYys_Closing can close it.
		/// </summary>
		private Bravotix.Qyd.AppForms.FormSzdz frmSzdz;//税种登记


		public FormYys()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();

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
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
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
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList1;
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
			this.toolBarDelete.ImageIndex = 13;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除选中的发票";
			this.toolBarDelete.Visible = false;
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
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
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
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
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
			this.ShowInTaskbar = false;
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

		public override void LoadZenmetorData()
		{
			// The context is copied into the control first; initData, LoadZenmetorData and
			// LoadComplete are then called on the control in that order.
			controlYys.Environment = this.NsrEnvironment;

			controlYys.NsrBasicInfor = this.NsrBasicInfor;
			controlYys.SentSbxmNo = this.SentSbxmNo;
            			
			// A background image from the base class replaces the designer's image; either way,
			// the panel's current image is what the control receives.
			if(this.BackGroundImage != null)
				this.panel1.BackgroundImage = this.BackGroundImage;
			controlYys.imgGroundColor = this.panel1.BackgroundImage;

			controlYys.colorGround = this.BackGroundColor;
			// A transparent background colour is passed to the control as white instead.
			if(this.BackGroundColor == Color.Transparent)
				controlYys.colorGround = Color.White;
			
			controlYys.initData();

			//装入数据
			controlYys.LoadZenmetorData();
			controlYys.LoadComplete();
		}

		public override void LoadZenmetorControl()
		{
			controlYys.LoadZenmetorControl();
		}

		public override string[] GenerateSbFiles(string path)
		{
			return controlYys.GenerateSbFiles(path);
		}

		/// <summary>
		/// Wraps each generated file in a SBKZRow and sets its code and name from the file-name
		/// prefix: YSFPCGL... gets FJ/PB006, YSFPYYEKC... gets FJ/PB011, and any other file gets
		/// the control's BDDM and BDDM_MC. A null result from GenerateSbFiles is returned as null.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			string[] files = GenerateSbFiles(path);
			if(files==null)
				return null;
			SBKZRow[] rows = new SBKZRow[files.Length];
			for(int i=0; i<files.Length;i++)
			{
				rows[i] = new SBKZRow();
				// Only the bare file name is stored, so the prefix checks below ignore the
				// directory.
				rows[i].FILENAME = (new FileInfo(files[i])).Name;

				if(rows[i].FILENAME.StartsWith("YSFPCGL"))
				{
					rows[i].SBBDM = "FJ";
					rows[i].SBBMC = "PB006";
				}
				else if(rows[i].FILENAME.StartsWith("YSFPYYEKC"))
				{
					rows[i].SBBDM = "FJ";
					rows[i].SBBMC = "PB011";
				}
				else
				{
					rows[i].SBBDM = UserControlYys.BDDM;
					rows[i].SBBMC = UserControlYys.BDDM_MC;
				}
			}

			return rows;
		}

		public override string[] GetDataFileList()
		{
			string dir = "";
			// Outbox or sent directory, chosen by the current folder.
			if(NsrEnvironment.CurFolder == FolderType.ToSend)
				dir = NsrEnvironment.ToSendDirectory;
			else
				dir = NsrEnvironment.SentDirectory;

			// Main files match *SBXMDM*yyyyMM*, where yyyyMM is the period SBNY.
			string[] files = Directory.GetFiles(dir, "*" 
				   +NsrEnvironment.SBXMDM
				   +"*"
				   +NsrEnvironment.SBNY.ToString(
				   "yyyyMM")
				   +"*"
				    );


			// The two attachment patterns use the month before SBNY, so for a period in month M
			// they match YSFPCGL and YSFPYYEKC files stamped with month M-1.
			string[] zsxmb_files = Directory.GetFiles(dir, "*YSFPCGL"+NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM")+"*"
				);				

			string[] szcs_files = Directory.GetFiles(dir, "*YSFPYYEKC"+NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM")+"*"
				);				

			// The result lists the main files first, then the YSFPCGL files, then the YSFPYYEKC
			// files.
			string[] tfiles = new String[files.Length
										+zsxmb_files.Length
										+szcs_files.Length];

			Array.Copy(files, 0, tfiles, 0, files.Length);
			Array.Copy(zsxmb_files, 0, tfiles, files.Length, zsxmb_files.Length);
			Array.Copy(szcs_files, 0, tfiles, files.Length+zsxmb_files.Length, szcs_files.Length);
			return tfiles;
		}

		/// <summary>
		/// Deletes every file GetDataFileList returns, including the previous-month attachment
		/// files, and returns true; an exception from File.Delete propagates to the caller.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			string[] files = GetDataFileList();
			foreach(string file in files)
				System.IO.File.Delete(file);

			return true;
		}

		/// <summary>
		/// Shows the success prompt only when the control's check passes; returns null in both
		/// cases.
		/// </summary>
		public string[] Check()
		{
			if(!controlYys.Check())
				return null;
			StaticLib.PromptMsg("审核通过！");
			return null;			
		}

		public override string[] WarningCheck()
		{
			return controlYys.WarningCheck();
		}
		
		/// <summary>
		/// Creates a FormSzdz that is never shown, only to compute DZSE. It gets ZSXMDM, the
		/// period, data loaded from HedsjDirectory and the control's DZInfos; its Dzse is read and
		/// the form is disposed. The local variable hides the frmSzdz field.
		/// </summary>
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			Bravotix.Qyd.Data.SbxmAbstract abstr = controlYys.SbxmAbstract;
			Bravotix.Qyd.AppForms.FormSzdz frmSzdz = new Bravotix.Qyd.AppForms.FormSzdz();

			frmSzdz.Zsxmdm = UserControlYys.ZSXMDM;
			frmSzdz.SBNY = this.NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData(this.NsrEnvironment.HedsjDirectory);
			frmSzdz.DZInfos = controlYys.DZInfos; 
			abstr.DZSE = frmSzdz.Dzse.ToString();
			
			// YYE holds the control's Yye as text.
			abstr.YYE = ""+ controlYys.Yye;
			frmSzdz.Dispose();

			return abstr;
		}

		public void addAttachment()
		{
			controlYys.addAttachment();
		}

		/// <summary>
		/// Indexes count separators and hidden buttons: 0 save, 1 print, 2 preview, 5 check, 8
		/// attachment, 15 带征, 18 help, 19 close. Indexes 6, 9 and 10 do nothing.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(toolBar.Buttons.IndexOf(e.Button))
			{
				case 0:
					// The save event is raised only after a successful save.
					if(controlYys.Save())
						this.TriggerSaveEvent();
					break;
				case 1:
					controlYys.Print();
					break;
				case 2:
					controlYys.PrintPreview();
					break;
				case 5:
					this.Check();
					break;
				case 6://查找
					
					break;
				case 8://附件
					addAttachment();
					break;
				case 9://新增
					break;
				case 10://删除
					break;
				case 15://带征
					this.showSzdzInfo();
					break;
				case 19://关闭
					this.Close();
					break;
				case 18://帮助
					HelpBZ();
					break;
			}
		}

		private void FormYys_Load(object sender, System.EventArgs e)
		{
			 // When there is no HD info the user is warned; OK goes on into the form and Cancel
			 // closes it.
			 bool	HaveHD = controlYys.ExistsHD();
			
			if(!HaveHD)
			{
				DialogResult dlgresult;
				dlgresult = System.Windows.Forms.MessageBox.Show("本月该申报表无核定信息，不能填写","提示",MessageBoxButtons.OKCancel);
				if (dlgresult == DialogResult.Cancel )
				{
					Close();
					// The return skips the rest of the setup once Close has been called.
					return;
				}
			}
			panel1.Controls.Clear();
			panel1.Controls.Add(controlYys);
			panel1.Top = 10;
			if(controlYys.Left<0)
				controlYys.Left = 10;
			if(controlYys.Top<0)
				controlYys.Top = 10;

			#region 改变标题
			string folder = "";
			if(this.NsrEnvironment.CurFolder == FolderType.ToSend)
				folder="发件箱";
			else
				folder="已发件";

			// The form is editable only in the outbox with HD info. Every visible button is
			// enabled, then check (5) and attachment (8) follow YSFPEtps whether or not they are
			// visible.
			if(this.NsrEnvironment.CurFolder == FolderType.ToSend && HaveHD!=false)
			{
				this.controlYys.SetDisabledMode(false);
				foreach(ToolBarButton button in this.toolBar.Buttons)
				{
					if(button.Visible)
						button.Enabled = true;
					int indexOfButton = this.toolBar.Buttons.IndexOf(button);
					if(indexOfButton==8 || indexOfButton==5)
					{
						if(this.controlYys.YSFPEtps)
							button.Enabled = true;
						else
							button.Enabled = false;
					}
				}
			}
			else
			{
				// Read-only mode disables every visible button except print (1), preview (2),
				// refresh (4), help (18) and close (19).
				this.controlYys.SetDisabledMode(true);
				foreach(ToolBarButton button in this.toolBar.Buttons)
				if(button.Visible)
				{
					switch(this.toolBar.Buttons.IndexOf(button))
					{
						case 1:
						case 2:
						case 4:
						case 18:
						case 19:
							break;
						default:
							button.Enabled = false;
							break;
					}
				}
			}
			// The title shows the folder, the period as yyyy年MM月, and the F12 hint.
			this.Text=folder+"\\"+NsrEnvironment.SBNY.ToString("yyyy年MM月")+"\\营业税纳税申报表                  按F12显示带征信息";
			#endregion
			
			this.panel1.BackColor = SbxmBase.ZenmetorBackColor;
			controlYys.StatusBarPrompt = this.statusBar1;
		}


		/// <summary>
		/// Closes any open side window, then opens a new one filled by initSzdz.
		/// </summary>
		private void showSzdzInfo()
		{
			if(frmSzdz!=null)
			{
				this.frmSzdz.Close();
				this.frmSzdz = null;
			}
			this.frmSzdz = new Bravotix.Qyd.AppForms.FormSzdz();

			controlYys.initSzdz(this.frmSzdz);

			// Puts the side window against the form's right edge at the form's top; a 1280-wide
			// form and a 300-wide window give X = 980.
			this.frmSzdz.Location = new System.Drawing.Point(this.Width-this.frmSzdz.Width, this.Location.Y);		
			this.frmSzdz.Show();
		}

		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			if(keyData.Equals(Keys.F12))
				showSzdzInfo();
			
			if(keyData.Equals(Keys.F1))
				HelpBZ();

			// Keys.GetHashCode is the enum's integer value, so this matches exactly S (83) +
			// Control (131072) = 131155, that is, Ctrl+S.
			if(keyData.GetHashCode()==Keys.S.GetHashCode()+Keys.Control.GetHashCode())
			{
				controlYys.Save();
				this.TriggerSaveEvent();
			}

			// The base call always runs, so these keys still get normal processing.
			return base.ProcessCmdKey(ref msg,keyData);
		}
		

		private void FormYys_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Prompts only when the control is enabled and modified. Yes saves and keeps the form
			// open if the save fails, Cancel keeps it open, and No closes without saving.
			if(this.controlYys.Enabled && controlYys.Modified)
			{

				DialogResult result = MessageBox.Show("申报表已被修改，要保存吗？",
					"保存提示", 
					MessageBoxButtons.YesNoCancel, 
					MessageBoxIcon.Question);

				if(result == DialogResult.Yes)
				{
					if(controlYys.Save())
						this.TriggerSaveEvent();
					else
						e.Cancel = true;
				}
				else if(result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}

				// The side window is closed only when closing goes ahead.
				if(!e.Cancel && frmSzdz!=null)
				{
					frmSzdz.Close();
					frmSzdz = null;
				}

			}
		}

		private void FormYys_Closed(object sender, System.EventArgs e)
		{
			
		}

		private void FormYys_Resize(object sender, System.EventArgs e)
		{
			// Centres the control on wide forms: below width 850 the offset is 0, otherwise
			// (Width-1152)/2 clamped at 0. Width 1280 gives 64; width 1000 gives -76, which
			// becomes 0.
			int v;
			
			//当大于800分辨率时，将窗体置中
			if(this.Width<850)
				v = 0;
			else
				v = (this.Width-1152)/2;
				
			//不能小于0
			if(v<0)
				v = 0;
			
			this.controlYys.Location = new Point(v,10);
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			controlYys.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			controlYys.PrintSetup();		
		}

		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			ControlToHtml();
		}
		private void ControlToHtml()
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint frmPrint = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			frmPrint.PrintControls = new Control[1];
			// The panel is scrolled to the origin before it is handed to the HTML form, so the
			// content starts at the top-left.
			this.panel1.AutoScrollPosition = new Point(0,0);
			frmPrint.PrintControls[0] = panel1;
			
			// The temp folder under the startup path is created if missing; the output always goes
			// to temp\yys.htm.
			if(!Directory.Exists(Application.StartupPath + @"\temp\"))
			{
				Directory.CreateDirectory(Application.StartupPath + @"\temp\");
			}

			frmPrint.FileName = Application.StartupPath + @"\temp\yys.htm";
			frmPrint.ShowDialog(this);
			
		}


		/// <summary>
		/// Opens the help topic only if HELP.CHM exists in the startup folder; otherwise nothing
		/// happens.
		/// </summary>
		private void HelpBZ()
		{
			if(System.IO.File.Exists(Application.StartupPath+ "\\HELP.CHM"))
				Help.ShowHelp(this,Application.StartupPath + "\\HELP.CHM","11其它申报表填写说明\\3SB004.htm");
		}
	}
}
