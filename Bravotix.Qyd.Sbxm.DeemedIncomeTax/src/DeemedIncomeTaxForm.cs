/*
 * Hosts a two-tab editor for a monthly or quarterly enterprise income tax return under approved
 * collection: one tab holds the main return control and the other the income detail schedule.
 * LoadZenmetorData passes environment and taxpayer data into both controls, picks the outbox or
 * the sent folder, reads any saved *SB031_yyyyMM.xml file and syncs the controls. The Load handler
 * checks approval data for a new return and puts the tab pages into the tab control. Both controls
 * share one NZSDS object, handed across on save, import and the schedule's OnSave event. Closing
 * asks to save unsaved changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Sbxm.DeemedIncomeTax.Data;

namespace Bravotix.Qyd.Sbxm.DeemedIncomeTax
{
	public class DeemedIncomeTaxForm : Bravotix.Qyd.SbxmBase
	{
		private Crownwood.Magic.Controls.TabControl tabControlNzsds;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Created during field initialization so the constructor can wrap it in a tab page before
		/// the form loads.
		/// </summary>
		private UserControlNzsdsHdzs zenmetorNzsds = new UserControlNzsdsHdzs();

        private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBBPrintView;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panelNzsds;
        private System.Windows.Forms.StatusBar statusBarPrompt;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		/// <summary>
		/// Set by the Load handler when the user cancels the no-approval prompt; it makes that
		/// handler close the form instead of adding tabs.
		/// </summary>
		private bool isCancel = false;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		private UserControlFb zenmetorFb = new UserControlFb();
        /// <summary>
        /// Maps a control's type name to its tab page. The Load handler looks pages up by the
        /// literal names UserControlNzsdsHdzs and UserControlFb, so renaming those classes makes
        /// the lookups return null.
        /// </summary>
        private System.Collections.Hashtable tabPageTable = new Hashtable();
		
		
		
		
		public DeemedIncomeTaxForm()
		{
            InitializeComponent();
            
            // Built in code after InitializeComponent because panelNzsds must already exist to
            // host it.
            tabControlNzsds = new Crownwood.Magic.Controls.TabControl();
            this.tabControlNzsds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlNzsds.Location = new System.Drawing.Point(0, 41);
            this.tabControlNzsds.Name = "tabControlNzsds";
            this.tabControlNzsds.SelectedIndex = 0;
            this.tabControlNzsds.Size = new System.Drawing.Size(706, 446);
            this.tabControlNzsds.TabIndex = 1;
            this.tabControlNzsds.PositionTop = true;
            this.tabControlNzsds.ShowArrows = true;
            this.tabControlNzsds.ShrinkPagesToFit = false;

            this.panelNzsds.Controls.Add(this.tabControlNzsds);
            // Pages are only built here and are added to the tab control in the Load handler. The
            // order used there makes index 0 the main return for Print and PrintView.
            this.AddTabPage(this.zenmetorNzsds);
            this.AddTabPage(this.zenmetorFb);
            this.zenmetorFb.OnSave += new System.EventHandler(this.zenmetorFb_OnSave);
		}

        private void AddTabPage(System.Windows.Forms.UserControl userControl)
        {
            // Keyed by runtime type name, so a second control of the same type is skipped and
            // never gets a page.
            string key = userControl.GetType().Name;

            if (!this.tabPageTable.ContainsKey(key))
            {
                Crownwood.Magic.Controls.TabPage sheet = new Crownwood.Magic.Controls.TabPage();
                sheet.AutoScroll = true;
                sheet.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
                sheet.Name = "tabPage" + key;
                sheet.Size = new System.Drawing.Size(698, 418);
                if (userControl is UserControlFb)
                    sheet.Title = "核定征收企业收入总额明细表";
                else
                    sheet.Title = "企业所得税纳税申报表";
                // Each page re-centres its hosted control whenever its size changes.
                sheet.SizeChanged += new System.EventHandler(this.tabPage_SizeChanged);

                System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                panel.AutoScroll = true;
                panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                panel.Dock = System.Windows.Forms.DockStyle.Fill;
                panel.Name = "panel" + key;

                sheet.Controls.Add(panel);
                panel.Controls.Add(userControl);

                this.tabPageTable.Add(key, sheet);
            }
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeemedIncomeTaxForm));
            this.toolBarButton1 = new ToolBarButton();
            this.toolBarButton2 = new ToolBarButton();
            this.toolBarButton3 = new ToolBarButton();
            this.toolBarButton4 = new ToolBarButton();
            this.toolBar = new ToolBar();
            this.toolBarSave = new ToolBarButton();
            this.toolBarPrint = new ToolBarButton();
            this.toolBBPrintView = new ToolBarButton();
            this.contextMenu = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.toolBarButtonImport = new ToolBarButton();
            this.toolBarHelp = new ToolBarButton();
            this.toolBarClose = new ToolBarButton();
            this.imageList = new ImageList(this.components);
            this.statusBarPrompt = new StatusBar();
            this.statusBarPanel1 = new StatusBarPanel();
            this.panelNzsds = new Panel();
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
            this.toolBBPrintView,
            this.toolBarButtonImport,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(608, 41);
            this.toolBar.TabIndex = 5;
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
            // toolBBPrintView
            // 
            this.toolBBPrintView.DropDownMenu = this.contextMenu;
            this.toolBBPrintView.ImageIndex = 4;
            this.toolBBPrintView.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBBPrintView.Text = "预览";
            this.toolBBPrintView.ToolTipText = "打印预览";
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
            // toolBarButtonImport
            // 
            this.toolBarButtonImport.ImageIndex = 15;
            this.toolBarButtonImport.Text = "导入";
            this.toolBarButtonImport.ToolTipText = "导入";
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
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusBarPrompt
            // 
            this.statusBarPrompt.Location = new System.Drawing.Point(0, 463);
            this.statusBarPrompt.Name = "statusBarPrompt";
            this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1});
            this.statusBarPrompt.ShowPanels = true;
            this.statusBarPrompt.Size = new System.Drawing.Size(608, 22);
            this.statusBarPrompt.TabIndex = 0;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Width = 592;
            // 
            // panelNzsds
            // 
            this.panelNzsds.AutoScroll = true;
            this.panelNzsds.BackColor = System.Drawing.SystemColors.Info;
            this.panelNzsds.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelNzsds.BackgroundImage")));
            this.panelNzsds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNzsds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNzsds.Location = new System.Drawing.Point(0, 41);
            this.panelNzsds.Name = "panelNzsds";
            this.panelNzsds.Size = new System.Drawing.Size(608, 422);
            this.panelNzsds.TabIndex = 6;
            // 
            // DeemedIncomeTaxForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(608, 485);
            this.Controls.Add(this.panelNzsds);
            this.Controls.Add(this.statusBarPrompt);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "DeemedIncomeTaxForm";
            this.Text = "上海市企业所得税纳税（月、季度）申报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormNzsds_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormNzsds_Closing);
            this.Load += new System.EventHandler(this.FormNzsds_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		private void FormNzsds_Load(object sender, System.EventArgs e)
		{
			// NewModified stays true when LoadZenmetorData found no saved file, or after
			// DeleteToSendSbxm, so only a new return needs approval information.
			if(zenmetorNzsds.NewModified)
			{
				if(!SetHdZspm())
				{
					DialogResult DR =MessageBox.Show("本月该申报表无核定信息，不能填写。","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
					// OK keeps the form open but disables the main control, and the check below
					// then disables saving; Cancel closes the form.
					if(DR == DialogResult.OK)
					{
						this.zenmetorNzsds.Enabled = false;
					}
					else
						isCancel = true;
				}
			}
			if(!zenmetorNzsds.Enabled)
			{
				toolBarSave.Enabled = false;
			}
			if(isCancel)
			{
				// isCancel is cleared after Close so that a later load starts without it set.
				this.Close();
				isCancel = false;
			}
			else
			{
                tabControlNzsds.TabPages.Add(this.tabPageTable["UserControlNzsdsHdzs"] as Crownwood.Magic.Controls.TabPage);
                tabControlNzsds.TabPages.Add(this.tabPageTable["UserControlFb"] as Crownwood.Magic.Controls.TabPage);

                this.zenmetorFb.Top = 15;
                this.zenmetorNzsds.Top = 15;
                this.zenmetorNzsds.StatusBarPrompt = this.statusBarPrompt;
			}
		}
		
		private bool Save()
		{
			// The order matters: the schedule saves into its NZSDS first, that object is handed to
			// the main control, and only the main control's SaveXml writes the file. The base save
			// event fires only when that write succeeds.
			zenmetorFb.Save();
            zenmetorNzsds.NZSDS = zenmetorFb.NZSDS;
            if (zenmetorNzsds.SaveXml()) { base.TriggerSaveEvent(); return true; }
            return false;
		}

		private void Print()
		{
            // Index 0 is the main return because the Load handler adds it first; any other index
            // prints the schedule.
            if (this.tabControlNzsds.SelectedIndex == 0)
                this.zenmetorNzsds.Print();
            else
			    this.zenmetorFb.Print();
		}
		
		private void PrintView()
		{
            if (this.tabControlNzsds.SelectedIndex == 0)
                this.zenmetorNzsds.PrintPreview();
            else
			    this.zenmetorFb.PrintPreview();
		}
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the buttons' positions in the toolbar's AddRange list: 0 save, 1 print,
			// 2 preview, 3 import, 4 help, 5 close. Reordering the buttons changes which action
			// runs.
			switch(toolBar.Buttons.IndexOf(e.Button)) 
			{
				case 0:
					Save();
					break;
				case 1:
					Print();			
					break;
				case 2:
					PrintView();		
					break;
				case 3:
					Import();			
					break;
				case 5:
					this.Close();		
					break;
                case 4:
                    this.HelpBZ();
                    break;
				default:
					break;
			}
		}

		private void Import()
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Filter = "申报表文件(*.xml)|*.xml";
			of.Multiselect = false;
			if(of.ShowDialog(this) == DialogResult.OK)
			{
				// Only the main control parses the file; the schedule is then given the same NZSDS
				// object.
				this.zenmetorNzsds.ReadXml(of.FileName);
				this.zenmetorFb.NZSDS = this.zenmetorNzsds.NZSDS;
			}
		}

		public override void LoadZenmetorData()
		{
			if(this.BackGroundImage!=null)
				this.panelNzsds.BackgroundImage=this.BackGroundImage;

		    this.zenmetorNzsds.imgGroundColor = this.panelNzsds.BackgroundImage;
			this.zenmetorNzsds.colorGround = this.BackGroundColor;
		    this.zenmetorFb.imgGroundColor =this.panelNzsds.BackgroundImage;
			this.zenmetorFb.colorGround = this.BackGroundColor;
			// A transparent background becomes white only for the main control; the schedule keeps
			// Transparent.
			if(this.BackGroundColor== Color.Transparent)
				this.zenmetorNzsds.colorGround = Color.White;

			this.zenmetorNzsds.curEnv = this.NsrEnvironment;
			this.zenmetorNzsds.basicInfo = this.NsrBasicInfor;

			this.zenmetorFb.Environment = this.NsrEnvironment;
			this.zenmetorFb.NsrBasic = this.NsrBasicInfor;

			// Flags are reset before the folder is chosen, so each load starts as an unmodified
			// new return.
			zenmetorNzsds.Enabled = true;
			zenmetorNzsds.NewModified = true;
			zenmetorNzsds.Modified = false;
			this.zenmetorFb.Modified = false;
			zenmetorNzsds.Browsed =false;

            this.toolBarSave.Enabled = true;
            
            string[] files;
            if (this.NsrEnvironment.CurFolder == FolderType.Outbox)
            {
                 this.Text = "发件箱\\" + this.NsrEnvironment.SBNY.Year + "年" + this.NsrEnvironment.SBNY.Month + "月\\"+this.NsrEnvironment.SBXMMC;
                // The pattern uses the filing month as six digits, year then zero-padded month;
                // month 3 gives a name ending in "03.xml".
                files = System.IO.Directory.GetFiles(this.NsrEnvironment.ToSendDirectory, "*SB031_" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                this.toolBarSave.Enabled = true;
                this.toolBarButtonImport.Enabled = true;
            }
            else 
            {
                this.Text = "已发件\\"+this.NsrEnvironment.SBNY.Year + "年"+this.NsrEnvironment.SBNY.Month + "月\\"+this.NsrEnvironment.SBXMMC;
                // Returns in the sent folder open as browse-only, with save and import disabled.
                this.zenmetorNzsds.Browsed = true;
                string sSentDirectory =this.NsrEnvironment.SentDirectory;
                files = System.IO.Directory.GetFiles(sSentDirectory, "*SB031_" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                this.toolBarSave.Enabled = false;
                this.toolBarButtonImport.Enabled = false;
            }
           
            
			// NZSDS is cleared before ZenmetorInit so no data from an earlier load survives. When
			// any file matches, only the first is read, and NewModified turns false so the Load
			// handler skips the approval check.
			zenmetorNzsds.NZSDS = null;
			zenmetorNzsds.ZenmetorInit();
            if (files.Length != 0)
            {
                zenmetorNzsds.ReadXml(files[0]);
                zenmetorNzsds.NewModified = false;
            }
           

			// The main control works out the period start and end and passes them to the schedule,
			// which then shares its NZSDS and browse-only state.
			zenmetorNzsds.SetSsq();
			zenmetorFb.SetSsq(zenmetorNzsds.ssqs,zenmetorNzsds.ssqz);
			zenmetorFb.NZSDS = zenmetorNzsds.NZSDS;
			zenmetorFb.Browsed = zenmetorNzsds.Browsed;
			zenmetorNzsds.AutoSetYje();
		}

		public override DeclarationControlRow[] GenerateSBKZRows(string path)
		{
			// Save(path) returns the written file's path, and only its file name goes into the
			// single control row.
			string s=zenmetorNzsds.Save(path);
			DeclarationControlRow[] aRows = new DeclarationControlRow[1];
			aRows[0] = new DeclarationControlRow();
			aRows[0].SBBDM = this.NsrEnvironment.SBXMDM;
			aRows[0].SBBMC = this.NsrEnvironment.SBXMMC;
			System.IO.FileInfo fi = new System.IO.FileInfo(s);
			aRows[0].FILENAME = fi.Name;
			return aRows;
		}

		public override string[] GetDataFileList()
		{
			string DataDirectory;
			if(NsrEnvironment.CurFolder == FolderType.Outbox)
				DataDirectory = NsrEnvironment.ToSendDirectory;
			else
				DataDirectory = NsrEnvironment.SentDirectory;

			// Builds the exact name SB0_<taxpayer number>_SB031_SB031_<yyyyMM>.xml, while other
			// methods search with the wildcard *SB031_<yyyyMM>.xml. It returns null rather than an
			// empty array when the file is absent.
			string sFilePath =DataDirectory+"\\SB0_" +NsrBasicInfor.Nsrsbh+"_SB031_SB031_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if(!System.IO.File.Exists(sFilePath))
				return null;

			string[] s = new string[1]{sFilePath};
			return s;
		}
		
		public override bool DeleteToSendSbxm()
		{
			try
			{
				string[] files = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB031_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");

				// Only the first matching file is deleted.
				if (files.Length != 0)
					System.IO.File.Delete(files[0]);

				// Clearing Zspm and setting NewModified makes the Load handler look up approval
				// data again.
				zenmetorNzsds.Zspm = "";
				
				zenmetorNzsds.NewModified = true;
				
				return true;
			}
			catch(Exception ex)
			{
				// Any error is shown to the user and logged, and false is returned.
				StaticLib.WarningMsg("删除申报数据时发生错误！"+ex.Message);
                StaticLib.WrtieErrorLog(ex.ToString());
				return false;
			}			
		}
		public override SbxmAbstract GetSbxmAbstract()
		{
			return zenmetorNzsds.SbxmAbstract;
		}
		private bool SetHdZspm()
		{
			// Only the first file matching *DJ_SZPM*.xml in the approval directory is read.
			string[] files = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
			TaxItemApprovalDocument HdZs ;
			if (files.Length == 0)
			{
				StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
				return false;
			}
			else
				TaxItemApprovalDocument.DeSerial(files[0],out HdZs);
			for(int i=0;i<HdZs.SZPM.Length;i++)
			{
				// Only items with ZSXMDM "04" count. The first such item with no end month, or
				// with an end month not before the month before SBNY, sets the item code and rate
				// and returns true.
				if(HdZs.SZPM[i].ZSXMDM=="04")
				{
					if(HdZs.SZPM[i].JSSBNY=="")
					{
                        this.zenmetorNzsds.Zspm = HdZs.SZPM[i].ZSPMDM;
                        this.zenmetorNzsds.Zspm_SL = HdZs.SZPM[i].SL;
						return true;
					}

					// Example: if SBNY is the 15th of month M, AddDays(-15+1) gives the 1st of M
					// and AddMonths(-1) gives the 1st of M-1. JSSBNY parses to the 1st of its
					// month, so an end month of M-1 or later passes and M-2 fails.
					if(System.DateTime.ParseExact(HdZs.SZPM[i].JSSBNY,"yyyyMM",null)>=NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day+1).AddMonths(-1))
					{
                        this.zenmetorNzsds.Zspm = HdZs.SZPM[i].ZSPMDM;
                        this.zenmetorNzsds.Zspm_SL = HdZs.SZPM[i].SL;
						return true;
					}
				}
			}
			return false;
		}

		private bool IsCloseReady()
		{
			// Browse-only returns close without any prompt.
			if(zenmetorNzsds.Browsed)
				return true;
			if(zenmetorNzsds.Modified || zenmetorFb.Modified)
			{
				DialogResult dr =MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				// Yes blocks closing only if Save fails, No closes without saving, and Cancel
				// keeps the form open.
				if(dr == DialogResult.Yes && !Save())
					return false;
				if(dr == DialogResult.Cancel)
					return false;
			}
			return true;
		}
		
		protected override bool ProcessCmdKey(	ref System.Windows.Forms.Message msg,System.Windows.Forms.Keys keyData)
		{
			if(keyData.Equals(Keys.F1))
				HelpBZ();

			// Matches Ctrl+S as the sum of key and modifier values, and saves like the save
			// button when saving is enabled.
			if(keyData.GetHashCode() == Keys.S.GetHashCode()+Keys.Control.GetHashCode())
			{
                if (this.toolBarSave.Enabled) Save();
			}

			// Base handling still runs after F1 or Ctrl+S, so those keys are not consumed here.
			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void FormNzsds_Resize(object sender, System.EventArgs e)
		{
		
		}
		
		private void FormNzsds_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(IsCloseReady())
				e.Cancel = false;
			else
				e.Cancel = true;
		}

		/// <summary>
		/// The menu's preview and page setup always act on the main control, unlike the toolbar
		/// preview, which follows the selected tab.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			zenmetorNzsds.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			zenmetorNzsds.PageSetup();
		}
		private void Output()
		{
			AppForms.FormHtmlPrint fp = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			// Only panelNzsds is exported, to temp\nzsds.htm under the start-up folder, and the
			// temp folder is created first if it is missing.
			fp.PrintControls = new Control[]{this.panelNzsds};
			
			if(!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath+"\\temp\\"))
				System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath+"\\temp\\");
			fp.FileName =System.Windows.Forms.Application.StartupPath+"\\temp\\nzsds.htm";
			fp.ShowDialog(this);
		}
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}
		private void HelpBZ()
		{
            // If the help file is missing, nothing happens.
            if (!System.IO.File.Exists(Application.StartupPath + "\\HELP.CHM")) return;
			System.Windows.Forms.Help.ShowHelp(this,Application.StartupPath+"\\HELP.CHM","11其它申报表填写说明\\4SB031.htm");
		}

        private void tabPage_SizeChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control tabPage = sender as System.Windows.Forms.Control;
            // Relies on the page, panel, user control nesting built by AddTabPage, so
            // Controls[0].Controls[0] is the hosted control.
            System.Windows.Forms.Control control = tabPage.Controls[0].Controls[0];

            // Example: on a 698-wide page a 600-wide control gets Left (698-600)/2 = 49; a control
            // as wide as the page or wider is pinned at 8.
            if (control.Width < tabPage.Width)
                control.Left = (tabPage.Width - control.Width) / 2;
            else
                control.Left = 8;

            if (control.Height < tabPage.Height)
                control.Top = (tabPage.Height - control.Height) / 2;
            else
                control.Top = 4;

            tabPage.Refresh();
        }

        private void zenmetorFb_OnSave(object sender, System.EventArgs e)
        {
            // Keeps the main control pointing at the NZSDS object the schedule holds after it
            // saves itself.
            this.zenmetorNzsds.NZSDS = this.zenmetorFb.NZSDS;
        }


	}
}
