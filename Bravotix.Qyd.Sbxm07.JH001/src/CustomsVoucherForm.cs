/*
 * A Windows Forms window for a customs payment-voucher deduction list that hosts a
 * UserControlHGWSPZ grid and routes toolbar, menu and Ctrl+S actions to it. Save pulls the grid
 * into a DeclarationForm with a header and a Base64 body, optionally signs it, and serializes it
 * into the to-send folder under sbFileName. The base-class overrides use that same file name to
 * list, delete, move aside or copy the saved return, so all of them depend on NsrEnvironment and
 * NsrBasicInfor being set beforehand. LoadZenmetorControl applies the theme and enables the
 * editing buttons only for the to-send folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DeclarationFileRow = Bravotix.Qyd.Data.SBKZRow;

namespace Bravotix.Qyd.Sbxm07.JH001
{
	public partial class CustomsVoucherForm : Bravotix.Qyd.Data.SbxmBase
	{
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanelPrompt;
		private System.Windows.Forms.StatusBarPanel statusBarPanelNsrsbh;
		private System.Windows.Forms.StatusBarPanel statusBarPanelNsrmc;
		/// <summary>
		/// Holds the most recently constructed form, because the constructor overwrites it with
		/// this. The getter creates a form only when none has been built or the field has been set
		/// back to null.
		/// </summary>
		private static CustomsVoucherForm instance=null;	
		public static CustomsVoucherForm Instance
		{
			get
			{
				if (instance==null)
					instance=new CustomsVoucherForm();

				return instance;
			}
            set { instance = value; }
		}
        /// <summary>
        /// Exposes the prompt panel so that other code can write status text into this form's
        /// status bar.
        /// </summary>
        public StatusBarPanel StatusBarPanel
        {
            get { return statusBarPanelPrompt; }
        }
		private System.ComponentModel.Container components = null;
		private DateTime ssq = DateTime.Now;
		private decimal se = new decimal(0);

        /// <summary>
        /// Adds the grid control after InitializeComponent, so panelContent already exists. It is
        /// placed at the origin, and FormHGWSPZ_Resize recentres it later.
        /// </summary>
        public CustomsVoucherForm()
		{
			instance=this;
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            usercontrolHGWSPZ = new UserControlHGWSPZ();
			panelContent.Controls.Add(usercontrolHGWSPZ);
			usercontrolHGWSPZ.Location=new Point(0,0);
		
			usercontrolHGWSPZ.ParentSbxmBase=this;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustomsVoucherForm));
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelPrompt = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrsbh = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelNsrmc = new System.Windows.Forms.StatusBarPanel();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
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
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "转成HTML";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarDelete,
																						this.toolBarImport,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(616, 41);
			this.toolBar1.TabIndex = 2;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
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
			this.toolBarPrint.ToolTipText = "打印当前报表";
			// 
			// toolBarPreview
			// 
			this.toolBarPreview.DropDownMenu = this.contextMenu1;
			this.toolBarPreview.ImageIndex = 4;
			this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarPreview.Text = "预览";
			this.toolBarPreview.ToolTipText = "打印预览";
			// 
			// toolBarDelete
			// 
			this.toolBarDelete.ImageIndex = 8;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除信息";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.statusBar);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(616, 549);
			this.panelContent.TabIndex = 3;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 529);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelPrompt,
																						 this.statusBarPanelNsrsbh,
																						 this.statusBarPanelNsrmc});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(616, 20);
			this.statusBar.TabIndex = 15;
			this.statusBar.Text = "statusBar1";
			// 
			// statusBarPanelPrompt
			// 
			this.statusBarPanelPrompt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelPrompt.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelPrompt.Icon")));
			this.statusBarPanelPrompt.Text = "(提示)";
			this.statusBarPanelPrompt.Width = 380;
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
			// toolBarImport
			// 
			this.toolBarImport.ImageIndex = 15;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "导入";
			// 
			// CustomsVoucherForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(616, 590);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CustomsVoucherForm";
			this.Text = "海关完税凭证抵扣清单";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormHGWSPZ_Resize);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPrompt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrsbh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelNsrmc)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs a standalone message loop on a new form; the constructor also makes that form
			// the Instance.
			Application.Run(new CustomsVoucherForm());
		}

		/// <summary>
		/// Dispatches on button identity; a click on any button not listed here does nothing.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(this.toolBarClose))
			{
				Close();
			}
			else if(e.Button.Equals(this.toolBarSave))
			{
				Save();
			}
			else if(e.Button.Equals(this.toolBarPreview))
			{
				PrintPreview();
			}
			else if(e.Button.Equals(this.toolBarPrint))
			{
				this.Print();
			}
			else if(e.Button.Equals(this.toolBarImport))
			{
				Import();
			}
			else if(e.Button.Equals(this.toolBarDelete))
			{
				Delete();
			}
		}

		/// <summary>
		/// The chosen path is checked for existence after the dialog returns OK, so a missing file
		/// gives a warning instead of an import attempt.
		/// </summary>
		private void Import()
		{
			FormImportXml frm=new FormImportXml();
			frm.NsrBasicInfor=this.NsrBasicInfor;
			frm.Environment=NsrEnvironment;
			if (frm.ShowDialog()==DialogResult.OK)
			{
				if (File.Exists(frm.filePath))
				{
					usercontrolHGWSPZ.ImportXml(frm.filePath);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("文件不存在","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
		}

		
		#region 各属性区
		/// <summary>
		/// Builds the saved file name from the taxpayer id, SBXMDM and the period as six digits
		/// (year then month, for example 202403). Save, GetDataFileList, DeleteVerifyFailedFiles
		/// and GenerateSBKZRows all locate the return through this name.
		/// </summary>
		private string sbFileName
		{
			get
			{
				return "SB1_"+this.NsrBasicInfor.Nsrsbh+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			}
		}
		#endregion

		#region 各成员函数
      
		/// <summary>
		/// ZenmetorControlLoaded is set only after the grid has loaded. Save, Delete and Import are
		/// enabled only for the to-send folder; Print and Preview stay available in every folder.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			this.panelContent.BackColor=BackGroundColor;
			this.panelContent.BackgroundImage=BackGroundImage;
			this.usercontrolHGWSPZ.BackgroundImage=BackGroundImage;
			this.usercontrolHGWSPZ.BackColor=BackGroundColor;
			this.usercontrolHGWSPZ.LoadZenmetorControl();

			ZenmetorControlLoaded=true;

			if (NsrEnvironment.CurFolder==FolderType.ToSent)
			{
				this.toolBarSave.Enabled=true;
				this.toolBarDelete.Enabled=true;
				this.toolBarImport.Enabled=true;
			}
			else
			{
				this.toolBarSave.Enabled=false;
				this.toolBarDelete.Enabled=false;
				this.toolBarImport.Enabled=false;
			}
		}

		private void Save()
		{
			// The SCHEMA object receives the grid contents but is not used again in this method.
			// The file that gets written comes from hgjhb.
			DeclarationForm hgjhb=new DeclarationForm();
			SCHEMA zenmetor=new SCHEMA();
			this.usercontrolHGWSPZ.Save(zenmetor);
			// The grid is written into zenmetor before the row check. With no rows the method stops
			// here and nothing is written to disk.
			if (usercontrolHGWSPZ.rowCount()<=0)
			{
				System.Windows.Forms.MessageBox.Show("无可保存数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			hgjhb.Head=new HEAD();
			hgjhb.Head.NSRSBH=NsrBasicInfor.Nsrsbh;
			hgjhb.Head.NSRMC=NsrBasicInfor.Nsrmc;
			hgjhb.Head.SBBDM=NsrEnvironment.SBXMDM;
			hgjhb.Head.SBBMC=NsrEnvironment.SBXMMC;
			hgjhb.Head.SBBLX="0";
			hgjhb.Head.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			hgjhb.Head.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd HHmmss");
			// SE holds the number of grid rows as text; GetSbxmAbstract reports "0" instead.
			hgjhb.Head.SE=(usercontrolHGWSPZ.rowCount()).ToString();
			hgjhb.Head.SSQS=SSQS.ToString("yyyyMMdd");
			hgjhb.Head.SSQZ=SSQZ.ToString("yyyyMMdd");
			hgjhb.Head.ZSXMDM="";
			hgjhb.Head.ZSXMMC="海关稽核数据申报表";

			hgjhb.Body=new Body();
			hgjhb.Body.FILENAME="HGWSPZ"+NsrEnvironment.SBNY.ToString("yyyyMM")+"_"+NsrEnvironment.Dzbszhh+"_JK.XML";
			// The grid XML is encoded with the system's default code page before Base64, so
			// reading it back needs the same encoding.
			byte[] bsArray=System.Text.Encoding.Default.GetBytes(this.usercontrolHGWSPZ.XmlContent);
			hgjhb.Body.BODY=System.Convert.ToBase64String(bsArray);

			// When the grid's own check has not passed, the method returns silently: nothing is
			// written and no message is shown.
			if (!usercontrolHGWSPZ.isCheck)
			{
				return;
			}

			string password=null;
			// When CA signing is on, the unsigned return is first serialized into ZenmetorStream.
			// A null password ends the save without writing the file.
			if (NsrEnvironment.SaveCASign)
			{
				this.ZenmetorStream=new MemoryStream();
				StaticLib.Serial(hgjhb,ZenmetorStream);
				password=this.GetCAPassword();
				if (password==null)
				{
					return;
				}
			}

			try
			{
				// The assembly version is always recorded, but BDList is filled only when a
				// password was obtained.
				hgjhb.CASign=new CASign();
				System.Reflection.Assembly currentAssembly=System.Reflection.Assembly.GetExecutingAssembly();
				System.Diagnostics.FileVersionInfo fileInfo=System.Diagnostics.FileVersionInfo.GetVersionInfo(currentAssembly.Location);
				hgjhb.CASign.Version=currentAssembly.GetName().Version.ToString();
				// 签名项（the opener verifies it when the return is opened again; it was asked for
				// the password above but never signed, so reopening failed: 数据格式错误）
				if (password!=null)
					hgjhb.CASign.BDList=new CASignItem[]{usercontrolHGWSPZ.GetCASignItem(password)};

				// StaticLib.Serial overwrites any earlier return for the same period in the
				// to-send folder. TriggerSaveEvent runs only after the write succeeds.
				StaticLib.Serial(hgjhb,Path.Combine(NsrEnvironment.ToSendDirectory,this.sbFileName));
				
				StaticLib.PromptMsg("申报表保存成功！");
				TriggerSaveEvent();
			}
			catch(Exception err)
			{
				StaticLib.WrtieErrorLog(err.ToString());
				StaticLib.ErrMsg("申报表保存失败，原因： "+err.ToString());
			}
			// ZenmetorData is cleared after both success and failure.
			this.ZenmetorData=null;
		}

		/// <summary>
		/// Moves the saved return into the "000" subfolder of the data directory, under a name
		/// built from SBXMDM and the period with no extension. Any existing file of that name is
		/// deleted first, because File.Move does not overwrite. Afterwards the CA files in the
		/// to-send folder that match caFileSearchPattern are removed.
		/// </summary>
		public override void DeleteVerifyFailedFiles()
		{
			string errorDir=Path.Combine(NsrEnvironment.DataDirectory,"000");
			if (!Directory.Exists(errorDir))
			{
				Directory.CreateDirectory(errorDir);
			}
			string desfile=Path.Combine(errorDir,NsrEnvironment.SBXMDM+NsrEnvironment.SBNY.ToString("yyyyMM"));
			if (File.Exists(desfile))
			{
				File.Delete(desfile);
			}
			File.Move(Path.Combine(NsrEnvironment.ToSendDirectory,this.sbFileName),desfile);

			string[] fileList = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory,this.caFileSearchPattern);
			foreach(string filename in fileList)
			{
				File.Delete(filename);
			}
		}

		/// <summary>
		/// Returns the matching CA files followed by the data file path, which is always last. For
		/// example, two CA files give an array of three. The data file path is added whether or not
		/// that file exists.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string directory=NsrEnvironment.CurFolder==FolderType.ToSent?NsrEnvironment.ToSendDirectory:NsrEnvironment.SentDirectory;
		
			string[] caFileList = System.IO.Directory.GetFiles(directory,this.caFileSearchPattern);
			
			string[] fileList=new string[caFileList.Length+1];
			Array.Copy(caFileList,fileList,caFileList.Length);
			
			fileList[fileList.Length-1]=Path.Combine(directory,this.sbFileName);
			return fileList;
		}

		/// <summary>
		/// Deletes every path from GetDataFileList, the data file included, and reports true if no
		/// exception is thrown.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			string[] fileList=this.GetDataFileList();
			foreach(string filename in fileList)
			{
				File.Delete(filename);
			}
			return true;
		}

		/// <summary>
		/// Copies the return into the target folder, overwriting any copy already there, and
		/// describes it in a single row.
		/// </summary>
		public override DeclarationFileRow[] GenerateSBKZRows(string path)
		{
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,this.sbFileName),Path.Combine(path,this.sbFileName),true);
			DeclarationFileRow aa=new DeclarationFileRow();
			aa.FILENAME=this.sbFileName;
			aa.SBBDM=NsrEnvironment.SBXMDM;
			aa.SBBMC=NsrEnvironment.SBXMMC;
			return new DeclarationFileRow[]{aa};
		}
		#endregion

		#region 事件响应函数
		private void Delete()
		{
			this.usercontrolHGWSPZ.Delete();
		}

		private void PrintPreview()
		{
			this.usercontrolHGWSPZ.PrintPreview();
		}

		private void Print()
		{
			this.usercontrolHGWSPZ.Print();
		}

        private ToolBarButton toolBarImport;
		private UserControlHGWSPZ usercontrolHGWSPZ;
	
	
		#endregion

		/// <summary>
		/// Returning true consumes Ctrl+S even when saving is disabled, so the key never reaches
		/// base processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			// Ctrl+S calls Save only while the toolbar save button is enabled.
			if (keyData==(Keys.Control | Keys.S))//保存
			{
				if (this.toolBarSave.Enabled)
				{
					Save();
				}
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg,keyData);
		}

		/// <summary>
		/// Note that the taxpayer name is read from NsrEnvironment, while the id comes from
		/// NsrBasicInfor.
		/// </summary>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract abstr=new SbxmAbstract();
			abstr.Nsrmc=this.NsrEnvironment.Nsrmc;
			abstr.Nsrsbh=this.NsrBasicInfor.Nsrsbh;
			abstr.Sbbdm=this.NsrEnvironment.SBXMDM;
			abstr.Sbblx="0";
			abstr.Sbbmc=this.NsrEnvironment.SBXMMC;
			abstr.SBNY=this.NsrEnvironment.SBNY.ToString("yyyyMM");
			abstr.SBRQ=this.NsrEnvironment.CurDate.ToString("yyyyMMdd");
			abstr.SE="0";
			abstr.SSQS=this.SSQS.ToString("yyyyMMdd");
			abstr.SSQZ=this.SSQZ.ToString("yyyyMMdd");
			abstr.ZSXMDM="06";
			abstr.ZSXMMC=this.NsrEnvironment.SBSZ;
			return abstr;
		}


		private void PageSetup(object sender, System.EventArgs e)
		{
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frm=new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.NsrEnvironment.SBXMDM ,this.NsrEnvironment.AccountDirectory);
			frm.ShowDialog();
		}


		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			PageSetup(sender,e);
		}

		/// <summary>
		/// The panel's scroll offset is reset to the origin before it is handed to the HTML export.
		/// The output goes to a temp folder under the startup path, named after SBXMDM, and the
		/// folder is created when missing.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Panel panelToPrinting=this.panelContent;
			Bravotix.Qyd.AppForms.FormHtmlPrint frm=new Bravotix.Qyd.AppForms.FormHtmlPrint();
			frm.PrintControls=new Control[1];
			panelToPrinting.AutoScrollPosition=new Point(0,0);			
			frm.PrintControls[0]=panelToPrinting;
			if (!Directory.Exists(Application.StartupPath+@"\temp\"))
			{
				Directory.CreateDirectory(Application.StartupPath+@"\temp\");
			}
			frm.FileName=Application.StartupPath+@"\temp\"+NsrEnvironment.SBXMDM+".htm";
			frm.ShowDialog(this);

		}

		/// <summary>
		/// Centres the grid vertically when the panel is taller, otherwise pins its top at 8. For
		/// example, a panel 549 high and a control 400 high give Top = (549-400)/2 = 74 with
		/// integer division. Left changes only when the panel is wider than the control.
		/// </summary>
		private void FormHGWSPZ_Resize(object sender, System.EventArgs e)
		{
			if (this.panelContent.Height>this.usercontrolHGWSPZ.Height)
				this.usercontrolHGWSPZ.Top=(this.panelContent.Height-this.usercontrolHGWSPZ.Height)/2;
			else
				this.usercontrolHGWSPZ.Top=8;

			if (this.panelContent.Width>this.usercontrolHGWSPZ.Width)
				this.usercontrolHGWSPZ.Left=(this.panelContent.Width-this.usercontrolHGWSPZ.Width)/2;
		}
	}
}
