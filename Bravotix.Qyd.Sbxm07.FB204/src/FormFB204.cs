/*
 * Hosts the shared UserControlJDY instance inside a scrolling panel under a toolbar, and routes
 * toolbar and menu clicks to save, print, preview, HTML export, page setup, import and close. On
 * load, data comes from the XML file named by sbFileName and goes through LoadZenmetorFile, which
 * builds a default head when the file is absent. The data is then passed into the user control,
 * together with the period dates kept in ssqs and ssqz. Save runs the other way: Check requires at
 * least one filled editable field, the control writes into a new document, and the result is
 * serialized to the to-send and data directories, optionally with a CA signature. Print and
 * preview both lay out the same control through a DevExpress container link.
 */
namespace Bravotix.Qyd.Sbxm07.FB204
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Xml.Serialization;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07.FB204;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.AppForms;
	using Bravotix.Qyd.Print;

	/// <summary>
	/// The SbxmBase overrides here supply the data file list, deletion, summary, control rows and
	/// load steps for this item; the form itself holds little state beyond the tax period.
	/// </summary>
	public class FormFB204 : SbxmBase
	{
		/// <summary>
		/// Static so that RefreshToolBar can reach the Save button without a form reference; it
		/// points at the button of the most recently constructed FormFB204.
		/// </summary>
		private static ToolBarButton toolBarButtonSave;
		/// <summary>
		/// Period start, set from the loaded file's head in LoadZenmetorFile and from the user
		/// control in Save.
		/// </summary>
		private DateTime ssqs;
		private ContextMenu contextMenu;
		private MenuItem menuItemPrintPreview;
		private MenuItem menuItemPageSetup;
		private MenuItem menuItemConvert2HTML;
		private ToolBar toolBar;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;
		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarSeparator1;
		private ToolBarButton toolBarRefresh;
		private ToolBarButton toolBarCheck;
		private ToolBarButton toolBarSearch;
		private ToolBarButton toolBarSeparator2;
		private ToolBarButton toolBarAttachment;
		private ToolBarButton toolBarAdd;
		private ToolBarButton toolBarDelete;
		private ToolBarButton toolBarModify;
		private ToolBarButton toolBarAutofill;
		private ToolBarButton toolBarImport;
		private ToolBarButton toolBarSeparator3;
		private ToolBarButton toolBarCalc;
		private ToolBarButton toolBarSum;
		private ToolBarButton toolBarSeparator4;
		private ToolBarButton toolBarButtonDR;
		private ToolBarButton toolBarHelp;
		private ToolBarButton toolBarClose;
		private Panel panel1;
		/// <summary>
		/// Period end, kept in step with ssqs by the same two methods.
		/// </summary>
		private DateTime ssqz;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormFB204()
		{
			InitializeComponent();

			// The control is a single shared instance, so each new form moves it into its own
			// panel; a control can have only one parent.
			this.panel1.Controls.Add(UserControlJDY.Instance);
			toolBarButtonSave = toolBarSave;
			// Hooked to Load, so CheckSSQValid runs when the form is first shown rather than
			// inside the constructor.
			this.Load += new EventHandler(FormFB204_Load);

		}
		/// <summary>
		/// Enables or disables the Save button of the most recently constructed form, through the
		/// static reference.
		/// </summary>
		internal static void RefreshToolBar( bool enabled)
		{
			toolBarButtonSave.Enabled = enabled;
		}

		private void FormFB204_Load(object sender, EventArgs e)
		{
			UserControlJDY.Instance.CheckSSQValid();	
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB204));
			this.contextMenu = new ContextMenu();
			this.menuItemPrintPreview = new MenuItem();
			this.menuItemPageSetup = new MenuItem();
			this.menuItemConvert2HTML = new MenuItem();
			this.toolBar = new ToolBar();
			this.toolBarSave = new ToolBarButton();
			this.toolBarPrint = new ToolBarButton();
			this.toolBarPreview = new ToolBarButton();
			this.toolBarSeparator1 = new ToolBarButton();
			this.toolBarRefresh = new ToolBarButton();
			this.toolBarCheck = new ToolBarButton();
			this.toolBarSearch = new ToolBarButton();
			this.toolBarSeparator2 = new ToolBarButton();
			this.toolBarAttachment = new ToolBarButton();
			this.toolBarAdd = new ToolBarButton();
			this.toolBarDelete = new ToolBarButton();
			this.toolBarModify = new ToolBarButton();
			this.toolBarAutofill = new ToolBarButton();
			this.toolBarImport = new ToolBarButton();
			this.toolBarSeparator3 = new ToolBarButton();
			this.toolBarCalc = new ToolBarButton();
			this.toolBarSum = new ToolBarButton();
			this.toolBarSeparator4 = new ToolBarButton();
			this.toolBarButtonDR = new ToolBarButton();
			this.toolBarHelp = new ToolBarButton();
			this.toolBarClose = new ToolBarButton();
			this.panel1 = new Panel();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new MenuItem[] {
																   this.menuItemPrintPreview,
																   this.menuItemPageSetup,
																   this.menuItemConvert2HTML});
			// 
			// menuItemPrintPreview
			// 
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			this.menuItemPrintPreview.Click += new EventHandler(this.PrintPreview);
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			this.menuItemPageSetup.Click += new EventHandler(this.menuItemPageSetup_Click);
			// 
			// menuItemConvert2HTML
			// 
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new EventHandler(this.menuItemConvert2HTML_Click);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = ToolBarAppearance.Flat;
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
			this.toolBar.Size = new System.Drawing.Size(304, 42);
			this.toolBar.TabIndex = 13;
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
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 42);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(304, 258);
			this.panel1.TabIndex = 14;
			// 
			// FormFB204
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(304, 300);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormFB204";
			this.Text = "酒店业（餐饮、娱乐）财务补充数据采集表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormTdsys_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Only Close, Save, Print, Preview and DR are dispatched here, each matched by
			// reference; a click on any other button has no effect in this handler.
			if(e.Button.Equals(toolBarClose))
			{
				this.Close();
			}
			else if(e.Button.Equals(toolBarSave))
			{
				Save();
			}
			else if(e.Button.Equals(toolBarPrint))
			{
				Print();
			}
			else if(e.Button.Equals(toolBarPreview))
			{
				// Nulls are passed because PrintPreview does not use its event arguments.
				PrintPreview(null,null);
			}
			else if (e.Button.Equals(toolBarButtonDR))
			{
				Import();
			}
		}
	

		/// <summary>
		/// Reads the chosen file into the form and control, reapplies layout and styling, then
		/// clears the control's CA state; nothing is written to disk until Save.
		/// </summary>
		private void Import()
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "申报表文件(*.xml)|*.xml";
			openFileDialog1.Multiselect = false;

			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				LoadZenmetorFile(openFileDialog1.FileName);
				LoadZenmetorControl();
				UserControlJDY.Instance.ClearCA();
			}
		}
		private string sbFileName
		{
			get
			{
				// SBXMDM appears twice in the name; LoadZenmetorData, GetDataFileList, GenerateSBKZRows
				// and Save all depend on this exact pattern to find the same file.
				return "SB" + this.Version
					+ "_" + NsrBasicInfor.Nsrsbh 
					+ "_" + NsrEnvironment.SBXMDM  
					+ "_" + NsrEnvironment.SBXMDM
					+ "_" + NsrEnvironment.SBNY.ToString("yyyyMM")
					+ ".xml";
			}
		}
		/// <summary>
		/// Re-centres the control first, then applies the base background image and colour to both
		/// the panel and the control before the control loads its own content.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			FormTdsys_Resize(null,null);
			this.panel1.BackgroundImage = BackGroundImage;
			UserControlJDY.Instance.BackgroundImage = BackGroundImage;
			UserControlJDY.Instance.BackColor = BackGroundColor;
			UserControlJDY.Instance.LoadZenmetorControl();
		}

		/// <summary>
		/// Centres the control vertically when the panel is taller, else pins it 8 pixels from the
		/// top: a panel 500 high and a control 300 high give Top = 100. Horizontally it centres
		/// only when the panel is wider; otherwise Left is left unchanged.
		/// </summary>
		private void FormTdsys_Resize(object sender, System.EventArgs e)
		{
			if(panel1.Height > UserControlJDY.Instance.Height)
				UserControlJDY.Instance.Top = (panel1.Height - UserControlJDY.Instance.Height)/2;
			else
				UserControlJDY.Instance.Top = 8;
			if(panel1.Width > UserControlJDY.Instance.Width)
				UserControlJDY.Instance.Left = (panel1.Width - UserControlJDY.Instance.Width)/2;
		}
		/// <summary>
		/// Page settings come from FormZenmetorPageSetup for this item code, and when no saved
		/// configuration exists the page falls back to landscape. The draw area is the control's
		/// size with 4 pixels added to the width.
		/// </summary>
		private void Print()
		{
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
			setup.ZenmetorPageSetup(ref ps);
			if(!setup.ExistConfig)
				ps.PageSettings.Landscape = true;

			ContainerPrintLink link = new ContainerPrintLink(ps);

			link.DrawAreaSize = new System.Drawing.Size(UserControlJDY.Instance.Width + 4,UserControlJDY.Instance.Height);
			link.Container = UserControlJDY.Instance;
			link.ContainerTopLeft = new Point(0,0);
			link.Print();

		}

		/// <summary>
		/// Uses the same page setup and layout as Print, but opens a preview owned by this form;
		/// both the toolbar button and the menu item lead here.
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup setup = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
			setup.ZenmetorPageSetup(ref ps);
			if(!setup.ExistConfig)
				ps.PageSettings.Landscape = true;

			ContainerPrintLink link = new ContainerPrintLink(ps);

			link.DrawAreaSize = new System.Drawing.Size(UserControlJDY.Instance.Width + 4,UserControlJDY.Instance.Height);
			link.Container = UserControlJDY.Instance;
			link.ContainerTopLeft = new Point(0,0);
			link.PrintPreview(this);
		}

		/// <summary>
		/// Opens the page setup dialog for this item code and account directory, the same settings
		/// that Print and PrintPreview read.
		/// </summary>
		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup form = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDirectory);
			form.ShowDialog();
		}

		/// <summary>
		/// Exports only the shared control to a fixed file name in a temp folder under the startup
		/// path, creating the folder first if it is absent.
		/// </summary>
		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			FormHtmlPrint form = new FormHtmlPrint();
			form.PrintControls = new Control[1];
			form.PrintControls[0] = UserControlJDY.Instance;
			if(!Directory.Exists(Application.StartupPath+"\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath+"\\temp\\");
			form.FileName = Application.StartupPath+"\\temp\\"+"SB054.htm";

			form.ShowDialog(this);
		}
		/// <summary>
		/// Returns every file matching caFileSearchPattern in the current folder (sent or to-send),
		/// plus the main data file as the last entry. The main path is added whether or not that
		/// file exists, so with no CA files the result has one element.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string folder = NsrEnvironment.CurFolder == FolderType.ToSend?NsrEnvironment.ToSendDirectory:NsrEnvironment.SentDirectory;
			String[] files = Directory.GetFiles(folder,caFileSearchPattern);
			String[] ret = new String[files.Length+1];
			Array.Copy(files, ret, files.Length);
			ret[ret.Length-1] = Path.Combine(folder,sbFileName);
			return ret;
		}
		/// <summary>
		/// Deletes each path from GetDataFileList, so it acts on whichever folder CurFolder
		/// selects; File.Delete does not throw for a missing file, and true is returned unless an
		/// exception escapes.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			String[] files = this.GetDataFileList();
			foreach(String file in files)
				File.Delete(file);
			return true;
		}

		/// <summary>
		/// Tax amounts are fixed at 0 and the period comes from ssqs and ssqz as last loaded or
		/// saved; when CA signing is on, the code and the name each gain a CASign suffix.
		/// </summary>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract ret = new SbxmAbstract();
			ret.Nsrmc = NsrEnvironment.Nsrmc;
			ret.Nsrsbh = NsrBasicInfor.Nsrsbh;
			ret.Sbbdm = NsrEnvironment.SBXMDM;
			ret.Sbblx = "0";
			ret.Sbbmc = NsrEnvironment.SBXMMC;
			if(NsrEnvironment.SaveCASign)
			{
				ret.Sbbdm += ",CASign";
				ret.Sbbmc += ",CA签名";
			}
			ret.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			ret.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			ret.SE = "0";
			ret.SSQS = ssqs.ToString("yyyyMMdd");
			ret.SSQZ = ssqz.ToString("yyyyMMdd");
			ret.ZSXMDM="";
			ret.ZSXMMC="";
			ret.DZSE = "0";
			return ret;
		}
		/// <summary>
		/// Copies the main file from the to-send directory into path, overwriting any existing
		/// copy, and returns one row naming it; File.Copy throws if the source is missing.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),Path.Combine(path,sbFileName),true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = sbFileName;
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[] { row };
		}
		public override void LoadZenmetorData()
		{
			// Only CurFolder equal to Sent reads from the sent directory; any other folder value
			// reads from the to-send directory.
			string fileName = NsrEnvironment.CurFolder == FolderType.Sent?Path.Combine(NsrEnvironment.SentDirectory,sbFileName):Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName);
			LoadZenmetorFile(fileName);
		}
		private void LoadZenmetorFile(string fileName)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB204.NSRXXQRBHBCSJ data = null;
			if(File.Exists(fileName))
				data = StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Zenmetor07.FB204.NSRXXQRBHBCSJ)) as Bravotix.Qyd.Data.Zenmetor07.FB204.NSRXXQRBHBCSJ;

			// ZenmetorData keeps null when no file was read; only the user control gets the freshly
			// built default data.
			this.ZenmetorData = data;
			if (data == null)
			{
				data = new NSRXXQRBHBCSJ();
				data.Body = new Body();
				Head head = new Head();
				head.NSRSBH = NsrBasicInfor.Nsrsbh;
				head.NSRMC = NsrBasicInfor.Nsrmc;
				head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd"); 
				// The default period is the whole previous month: with SBNY on day 15,
				// AddDays(-14) reaches day 1 of that month and AddMonths(-1) reaches day 1 of the
				// month before. For SSQZ, subtracting 15 days lands on the last day of the month
				// before.
				head.SSQS = NsrEnvironment.SBNY.AddDays(1-NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd"); 
				head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd"); 
				data.Head = head;
			}
			else if(data.Head.SBRQ.Length > 8)
				data.Head.SBRQ = data.Head.SBRQ.Substring(0,8);
			// An SBRQ longer than 8 characters has been cut to its yyyyMMdd prefix above.
			// ParseExact throws FormatException when SSQS or SSQZ is not exactly yyyyMMdd, before
			// the control is touched.
			ssqs = DateTime.ParseExact(data.Head.SSQS,"yyyyMMdd",null);
			ssqz = DateTime.ParseExact(data.Head.SSQZ,"yyyyMMdd",null); 
			// The control receives the environment, taxpayer info, data and period before its own
			// LoadZenmetorData is called.
			UserControlJDY.Instance.NsrEnvironment = NsrEnvironment;
			UserControlJDY.Instance.NsrBasicInfor = NsrBasicInfor;
			UserControlJDY.Instance.ZenmetorData = data;
			UserControlJDY.Instance.SSQS = ssqs;
			UserControlJDY.Instance.SSQZ = ssqz;
			UserControlJDY.Instance.LoadZenmetorData();
		}
		
		/// <summary>
		/// Only direct children of PanelContent are scanned, and read-only fields are ignored. The
		/// first editable EditBox with a non-zero Value, or editable TextBox with non-blank text,
		/// counts as filled; with none, an error box is shown and false is returned.
		/// </summary>
		private bool Check()
		{
			bool dataFill = false;
			foreach(Control control in UserControlJDY.Instance.PanelContent.Controls)
			{
				if(control is EditBox)
				{
					if(!(control as EditBox).ReadOnly && (control as EditBox).Value != 0)
					{
						dataFill = true;
						break;
					}
				}
				else if(control is TextBox)
				{
					if(!(control as TextBox).ReadOnly && (control as TextBox).Text.Trim().Length > 0)
					{
						dataFill = true;
						break;
					}
				}
			
			}
			if(!dataFill)
			{
				MessageBox.Show(this, "申报数据尚未填写，请填写后保存！", 
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			return dataFill;
		}
		
		private void Save()
		{
			if(!Check())
				return ;
			// The period is read back from the control, so the saved head and later
			// GetSbxmAbstract calls use the control's current dates.
			ssqs = UserControlJDY.Instance.SSQS; 
			ssqz = UserControlJDY.Instance.SSQZ;
			NSRXXQRBHBCSJ data = new NSRXXQRBHBCSJ();
			Head head = new Head();
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			head.SBBMC = NsrEnvironment.SBXMMC;
			head.ZSXMMC = "";
			head.SBBDM = NsrEnvironment.SBXMDM;
			head.SBBLX = "1";
			head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			head.ZSXMDM= "";
			head.SSQS = ssqs.ToString("yyyyMMdd"); 
			head.SSQZ = ssqz.ToString("yyyyMMdd"); 
			head.SE = "0";
			data.Head = head;
			data.Body = new Body();
			// The control's Save receives the new document only after its head is complete.
			UserControlJDY.Instance.Save(data);
			if(NsrEnvironment.SaveCASign)
			{
				String cAPassword = base.GetCAPassword();
				// A null password cancels the whole save: no file is written and no save event
				// fires.
				if(cAPassword == null)
					return ;

				data.CASign = new CASign();
				// The document is serialized into ZenmetorStream after an empty CASign is attached
				// and before BDList is set; only then is the signature item requested.
				this.ZenmetorStream = new MemoryStream();
				StaticLib.Serial(data, this.ZenmetorStream);
				data.CASign.BDList = new CASignItem[1];
				data.CASign.BDList[0] = UserControlJDY.Instance.GetCASignItem(cAPassword);
			}
			// The to-send copy keeps the signature, and CASign is then cleared so the
			// data-directory copy is unsigned. That second file name has no year-month part, so
			// each save overwrites the same data-directory file whatever the period.
			StaticLib.Serial(data,Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName));
			data.CASign = null;
			StaticLib.Serial(data,Path.Combine(NsrEnvironment.DataDirectory,"SB"+Version+"_"+NsrBasicInfor.Nsrsbh+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBXMDM+".xml"));
			// The save event fires only after both files are written.
			this.TriggerSaveEvent();
			MessageBox.Show(this, "申报表保存成功！", 
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}
	}
}
