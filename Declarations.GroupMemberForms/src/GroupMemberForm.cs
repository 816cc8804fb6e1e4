/*
 * Hosts a GroupMemberInfoControl in a scrolling panel and connects a toolbar and a drop-down menu
 * to save, print, preview, HTML export, page setup, import and close. The SbxmBase overrides pick
 * the XML data file by folder (ToSend or Sent), load it into the control, allow editing only in
 * ToSend, and build the abstract and SBKZRow entries used when files are sent. Save fills a
 * GroupMemberReport header from NsrEnvironment and NsrBasicInfor and lets the control add its
 * data. It then checks the required member fields, can attach a CA signature, and serializes the
 * report to ToSend. sbFileName, GenerateSBKZRows, LoadZenmetorData and DeleteVerifyFailedFiles all
 * build on the same file name, so changing its shape affects every one of them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Util;

namespace Declarations.GroupMemberForms
{
	public partial class GroupMemberForm : Bravotix.Qyd.Data.SbxmBase
	{
		/// <summary>
		/// Toolbar buttons are told apart in toolBar1_ButtonClick by comparing the clicked button
		/// with these fields.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ToolBarButton toolBarImport;
		private System.Windows.Forms.Panel panelContent;
		/// <summary>
		/// The constructor creates this control, not InitializeComponent; editing, Excel import,
		/// printing and the signature item are all handed to it.
		/// </summary>
		private GroupMemberInfoControl userControlBSJTQYCYXXCJ;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These fields are set when the form is built and are not changed in this class. Save and
		/// GetSbxmAbstract both format them as yyyyMMdd, so the saved header and the abstract
		/// report the same period.
		/// </summary>
		DateTime ssqs=DateTime.Now;
		DateTime ssqz=DateTime.Now;
		DateTime tbrq=DateTime.Now;

		/// <summary>
		/// Save resets this to true and clears it when a member row fails the required-field check.
		/// </summary>
		bool isallright=true;

        /// <summary>
        /// The control is added only after InitializeComponent has created panelContent.
        /// ParentSbxmBase gives the control a reference back to this form.
        /// </summary>
        public GroupMemberForm()
        {
            InitializeComponent();

            userControlBSJTQYCYXXCJ = new GroupMemberInfoControl();
            panelContent.Controls.Add(userControlBSJTQYCYXXCJ);
            userControlBSJTQYCYXXCJ.Location = new Point(0, 0);
            userControlBSJTQYCYXXCJ.ParentSbxmBase = this;
        }

		protected override void Dispose( bool disposing )
		{
            // Cleared before disposal so the form holds no form data after it closes.
            ZenmetorData = null;

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GroupMemberForm));
			this.panelContent = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// panelContent
			// 
			this.panelContent.AutoScroll = true;
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(360, 268);
			this.panelContent.TabIndex = 0;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarImport,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(360, 41);
			this.toolBar1.TabIndex = 1;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存信息";
			// 
			// toolBarPrint
			// 
			this.toolBarPrint.ImageIndex = 3;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText = "打印报表";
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
																						this.menuItemPrintPreview,
																						this.menuItem2,
																						this.menuItemConvert2HTML});
			// 
			// menuItemPrintPreview
			// 
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			this.menuItemPrintPreview.Click += new System.EventHandler(this.menuItemPrintPreview_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "页面设置";
			this.menuItem2.Click += new System.EventHandler(this.PageSetup);
			// 
			// menuItemConvert2HTML
			// 
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
			// 
			// toolBarImport
			// 
			this.toolBarImport.ImageIndex = 15;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "导入";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭窗口";
			// 
			// GroupMemberForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(360, 309);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FB222";
			this.Text = "企业集团成员构成信息采集表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FB222_Resize);
			this.Load += new System.EventHandler(this.FB222_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Entry point that runs the form as the main window on a single-threaded apartment thread,
		/// which Windows Forms common dialogs such as OpenFileDialog need.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new GroupMemberForm());
 		}

        /// <summary>
        /// The name joins the version, Nsrsbh, the form code twice and the period as yyyyMM,
        /// separated by underscores, with an .xml extension.
        /// </summary>
        string sbFileName
        {
            get
            {
                // The same code appears twice in the name; GetDataFileList finds these files with
                // a pattern that has to keep matching this name.
                return "FB"+Version+"_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        /// <summary>
        /// An empty string means the form may load; any other value is the message that explains
        /// the allowed window.
        /// </summary>
        public override string GetLoadError()
        {
            switch(NsrEnvironment.CurFolder)
            {
                case FolderType.Sent:
                    return string.Empty;

                // Only the sent folder skips the window check, so saved submissions stay viewable
                // all year.
                default:
                    string errStr = string.Empty;
                    // The date comes from NsrEnvironment.CurDate, not the system clock. Months 1,
                    // 6, 7 and 12 are always open, whatever the day.
                    int curMonth = NsrEnvironment.CurDate.Month;
                    int curDay = NsrEnvironment.CurDate.Day;
                    // Blocks months 2-4 and 8-10, and 5 and 11 before the 15th; e.g. 10 May is
                    // blocked, 15 May opens, 1 Dec stays open.
                    if ((curMonth > 1 && curMonth < 5) || (curMonth > 7 && curMonth < 11) || ((curMonth == 5 || curMonth == 11) && curDay < 15))
                        errStr = "通过电子申报采集信息渠道的开放时间为每年的5月15日至7月31日，11月15日至次年1月31日";
                    return errStr;
            }
        }


		/// <summary>
		/// Deletes every file GetDataFileList finds, and it reads the sent folder when the current
		/// folder is not ToSend.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{			
			// Returns true once the loop ends. An exception from File.Delete propagates and leaves
			// the remaining files in place.
			foreach (string fileName in GetDataFileList())
			{
				System.IO.File.Delete(fileName);
			}
			return true;
		}


		/// <summary>
		/// Any folder other than ToSend reads from SentDirectory. Directory.GetFiles returns full
		/// paths and throws if the directory does not exist.
		/// </summary>
		public override string [] GetDataFileList()
		{
			string directory;
			if(NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				directory = this.NsrEnvironment.ToSendDirectory;
			}
			else
			{
				directory = this.NsrEnvironment.SentDirectory;
			}
			// The pattern matches on form code and period only, so every version and taxpayer file
			// for the period is returned.
			string [] fileNames =System.IO.Directory.GetFiles(directory,"*FB222*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
			return fileNames;

		}


		/// <summary>
		/// path must be an existing directory. The single row records only the bare file name, not
		/// the destination path, together with the form code and name.
		/// </summary>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Overwrites any same-named file at the destination; throws if Save has not yet
			// written the file to ToSend.
			System.IO.File.Copy(System.IO.Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),System.IO.Path.Combine(path,sbFileName),true);
            SBKZRow sbkzRow = new SBKZRow();
            sbkzRow.FILENAME = sbFileName;
            sbkzRow.SBBDM = NsrEnvironment.SBXMDM;
            sbkzRow.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[] {sbkzRow};
		}


		/// <summary>
		/// Move throws if the data file is missing from ToSend, and the signature files are then
		/// not deleted. The moved file gets no extension.
		/// </summary>
		public override void DeleteVerifyFailedFiles()
		{
			// A failed file is moved to a "000" folder under the data directory, named form code
			// plus period, and an older one is replaced first.
			string logDirectory = System.IO.Path.Combine(this.NsrEnvironment.DataDirectory, "000");
			if (!System.IO.Directory.Exists(logDirectory))
				System.IO.Directory.CreateDirectory(logDirectory);
			string logFileName = System.IO.Path.Combine(logDirectory, this.NsrEnvironment.SBXMDM+this.NsrEnvironment.SBNY.ToString("yyyyMM"));
			if(System.IO.File.Exists(logFileName)) System.IO.File.Delete(logFileName);

			System.IO.File.Move(System.IO.Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName), logFileName);

			// Signature files are deleted as well, so none is left behind without its data file.
			string[] fileNames = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, caFileSearchPattern);
			foreach(string fileName in fileNames) System.IO.File.Delete(fileName);
		}

        /// <summary>
        /// Builds the summary from the environment and taxpayer data. SBNY is formatted as yyyyMM,
        /// while SBRQ, SSQS and SSQZ use yyyyMMdd.
        /// </summary>
        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();
            sbxmAbstract.Nsrmc = this.NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = this.NsrBasicInfor.Nsrsbh;
            sbxmAbstract.Sbbdm = this.NsrEnvironment.SBXMDM;
            // The abstract always reports a normal filing with zero tax, but Save writes FormType
            // "1".
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = this.NsrEnvironment.SBXMMC;
            if (this.NsrEnvironment.SaveCASign)
            {
                // The ",CASign" suffix is appended only when signing is on, so readers of Sbbdm
                // must allow for it.
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名";
            }
            // SBRQ uses NsrEnvironment.CurDate, the same date that Save writes as DeclDate.
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sbxmAbstract.SE = "0";
            sbxmAbstract.ZSXMDM = "";
            sbxmAbstract.ZSXMMC = "";
            sbxmAbstract.SSQS = this.ssqs.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = this.ssqz.ToString("yyyyMMdd");
            return sbxmAbstract;
        }


		/// <summary>
		/// Picks the folder the same way as GetDataFileList, Sent versus everything else, but opens
		/// the single file named by sbFileName rather than every match.
		/// </summary>
		public override void LoadZenmetorData()
		{
            // Clears the old data first so nothing from a previous taxpayer or period shows if the
            // load fails.
            this.ZenmetorData = null;
            this.ZenmetorControlLoaded = false;

            // The control receives the environment before LoadZenmetorFile runs, so it can read
            // them while the file is loading.
            userControlBSJTQYCYXXCJ.NsrBasicInfor = this.NsrBasicInfor;
            userControlBSJTQYCYXXCJ.NsrEnvironment = this.NsrEnvironment;
            userControlBSJTQYCYXXCJ.ZenmetorData = null;

            string fullName = NsrEnvironment.CurFolder == FolderType.Sent ? System.IO.Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName); ;
            LoadZenmetorFile(fullName);
		}   


		/// <summary>
		/// Applies the base background image and colour to the panel and the control before the
		/// control loads its own fields.
		/// </summary>
		public override void LoadZenmetorControl()
		{
            this.panelContent.BackgroundImage = BackGroundImage;
            this.panelContent.BackColor = BackGroundColor;
            userControlBSJTQYCYXXCJ.BackgroundImage = BackGroundImage;
            userControlBSJTQYCYXXCJ.BackColor = BackGroundColor;
            userControlBSJTQYCYXXCJ.LoadZenmetorControl();

            // Save and import work only in the to-send folder; the sent folder is read-only.
            this.toolBarSave.Enabled = this.NsrEnvironment.CurFolder == FolderType.ToSend;
            this.toolBarImport.Enabled = this.NsrEnvironment.CurFolder == FolderType.ToSend;
		}


		

		/// <summary>
		/// The notice appears only in ToSend. Its deadline year is the next year when the month is
		/// 8 or later, otherwise the current year. The deadline month is 1 when the month is 8 or
		/// later or is 1, otherwise 7. For example, September gives the following year and month 1,
		/// and June gives the same year and month 7.
		/// </summary>
		private void FB222_Load(object sender, System.EventArgs e)
		{
			// Centre the control once before the first Resize event.
			FB222_Resize(null, null);

            if (NsrEnvironment.CurFolder == FolderType.ToSend)
            {
                MessageBox.Show("    为进一步做好本市企业集团税收统计工作，突显企业集团对上海经济的贡献\r\n程度，并以往年度已采集内容进行更新，本市税务机关将在近期对全市企业集团\r\n的成员构成情况开展一次定期的信息采集工作。此次采集的对象是基于工商行政\r\n管理机关提供的企业集团信息，采集的内容为贵单位所在企业集团的成员构成信\r\n息。本次信息采集遵照企业自愿参与的原则，望贵单位予以大力协助配合，并于\r\n"
                    + (NsrEnvironment.CurDate.Month >= 8 ? NsrEnvironment.CurDate.Year + 1 : NsrEnvironment.CurDate.Year).ToString() + "年" + (NsrEnvironment.CurDate.Month >= 8 || NsrEnvironment.CurDate.Month<=1 ? "1" : "7") + "月31日前报送本期内容。特此感谢！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}


		/// <summary>
		/// Centres the control vertically when there is room. For example, a panel 268 high and a
		/// control 200 high give Top (268-200)/2 = 34.
		/// </summary>
		private void FB222_Resize(object sender, System.EventArgs e)
		{
			// When the panel is shorter than the control, it is pinned 8 px from the top so it can
			// be scrolled.
			if (panelContent.Height > userControlBSJTQYCYXXCJ.Height)
				userControlBSJTQYCYXXCJ.Top = (panelContent.Height - userControlBSJTQYCYXXCJ.Height) / 2;
			else 
				userControlBSJTQYCYXXCJ.Top = 8;

			// When the panel is not wider than the control, Left keeps its last value, which is 0
			// from the constructor until centring first moves it.
			if (panelContent.Width > userControlBSJTQYCYXXCJ.Width)
				userControlBSJTQYCYXXCJ.Left = (panelContent.Width - userControlBSJTQYCYXXCJ.Width) / 2;
		}


		/// <summary>
		/// The Preview button's drop-down arrow opens contextMenu without raising this handler;
		/// clicking the button itself starts PrintPreview here.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(toolBarClose))
			{
				this.Close();
			}
			else if(e.Button.Equals(toolBarSave))
			{
				Save();
			}
			else if (e.Button.Equals(toolBarPreview))
			{
				PrintPreview();		
			}
			else if (e.Button.Equals(toolBarPrint))
			{
				Print();
			}
			else if (e.Button.Equals(toolBarImport))
			{
				Import();
			}
		}

		private void PrintPreview() 
		{
			userControlBSJTQYCYXXCJ.PrintPreview();
		}

		private void Print() 
		{
			userControlBSJTQYCYXXCJ.Print();
		}

		/// <summary>
		/// Only .xls files are offered. If the dialog is cancelled, nothing is imported and the
		/// control is left as it was.
		/// </summary>
		private void Import()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "集团企业成员信息采集表导入文件(*.xls)|*.xls";
			ofd.Multiselect=false;

		    if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				userControlBSJTQYCYXXCJ.ImportExcel(ofd.FileName);
			}
		}

        private void Help()
        {
            System.Windows.Forms.Help.ShowHelp(this, "help.chm", "11其它申报表填写说明\\11SB016.htm");
        }


        /// <summary>
        /// Wired directly to menuItem2. The page setup dialog receives the form code and
        /// AccountDirectory and is shown modally.
        /// </summary>
        private void PageSetup(object sender, System.EventArgs e)
        {
            FormZenmetorPageSetup UserForm = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
            UserForm.ShowDialog();
        }

        private void menuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            PrintPreview();        
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            PageSetup(sender, e);        
        }

        /// <summary>
        /// The control is the only one passed for printing. The temp folder under the startup path
        /// is created if absent, and the target file name is always FB222.htm.
        /// </summary>
        private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
        {
            FormHtmlPrint UserForm = new FormHtmlPrint();
            UserForm.PrintControls = new Control[1];
            // Scroll back to the origin so the HTML export starts at the top of the control.
            userControlBSJTQYCYXXCJ.AutoScrollPosition = new Point(0, 0);
            UserForm.PrintControls[0] = userControlBSJTQYCYXXCJ;

            if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp\\"))
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            UserForm.FileName = Application.StartupPath + "\\temp\\FB222.htm";
            UserForm.ShowDialog(this);
        }

        /// <summary>
        /// The header is filled from the environment first, then the control adds the member rows.
        /// Validation must pass before any signing or writing happens.
        /// </summary>
        private void Save()
        {
            GroupMemberReport zenmetor = new GroupMemberReport();
            zenmetor.Head = new Head();
            zenmetor.Head.TaxpayerName = this.NsrBasicInfor.Nsrmc;
            zenmetor.Head.TaxpayerId = this.NsrBasicInfor.Nsrsbh;
            zenmetor.Head.FormCode = this.NsrEnvironment.SBXMDM;
            zenmetor.Head.FormName = this.NsrEnvironment.SBXMMC;
            zenmetor.Head.FormType = "1";
            zenmetor.Head.DeclPeriod = this.NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetor.Head.TaxPeriodStart = this.ssqs.ToString("yyyyMMdd");
            zenmetor.Head.TaxPeriodEnd = this.ssqz.ToString("yyyyMMdd");
            zenmetor.Head.DeclDate = this.NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetor.Head.LevyItemCode = "";
            zenmetor.Head.LevyItemName = this.NsrEnvironment.SBSZ;
            zenmetor.Head.TaxAmount = "0";
            // The control fills Datazb and any other report data; the required-field check below
            // reads Datazb.
            userControlBSJTQYCYXXCJ.Save(zenmetor);

            isallright = true;
            // Throws if the control leaves Datazb null; an empty array passes.
            for (int i = 0; i < zenmetor.Datazb.Length; i++)
            {
                // Only an exact empty string fails the check, so null or blank values get through.
                if (zenmetor.Datazb[i].TaxpayerName == string.Empty || zenmetor.Datazb[i].TaxpayerId == string.Empty || zenmetor.Datazb[i].EnterpriseType == string.Empty)
                {
                    isallright = false;
                    break;
                }
            }

            if (!isallright)
            {
                MessageBox.Show("纳税人名称、纳税人识别号或企业类型有未填写的，请填写完后再保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // When signing is on, the report is serialized into ZenmetorStream before CASign
                // is attached, so that stream holds the report without the signature.
                if (NsrEnvironment.SaveCASign)
                {
                    //生成数据文件流
                    ZenmetorStream = new System.IO.MemoryStream();
                    StaticLib.Serial(zenmetor, ZenmetorStream);
                    string caPassword = GetCAPassword();
                    // A null password means the user cancelled, and nothing is saved.
                    if (caPassword == null)
                        return;

                    zenmetor.CASign = new CASign();
                    zenmetor.CASign.BDList = new CASignItem[1];
                    zenmetor.CASign.BDList[0] = userControlBSJTQYCYXXCJ.GetCASignItem(caPassword);
                }

                try
                {
                    // Serialization writes to ToSend under sbFileName. TriggerSaveEvent runs only
                    // after the write and the success prompt, so a failed save never raises it.
                    StaticLib.Serial(zenmetor, System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
                    // DefaultAmount is shown with two decimals and group separators, e.g. 1234.5
                    // shows as "1,234.50".
                    StaticLib.PromptMsg("申报表保存成功！\r\n税额：" + userControlBSJTQYCYXXCJ.DefaultAmount.ToString("#,##0.#0") + "元");
                    TriggerSaveEvent();
                }
                catch (Exception ex)
                {
                    // The full exception text is both written to the error log and shown to the
                    // user.
                    StaticLib.WrtieErrorLog(ex.ToString());
                    StaticLib.ErrMsg("申报表保存失败，原因： " + ex.ToString());
                }
                // Cleared after both success and failure so the next load rereads from disk.
                ZenmetorData = null;
            }
        }
    }

}
