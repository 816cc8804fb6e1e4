/*
 * Implements a Windows Forms dialog for a quarterly return: it hosts UserControlSB065 in a
 * scrolling panel and plugs it into the Data.SbxmBase framework through overrides. In the DBB
 * folder, LoadZenmetorData reads the newest DJ_SZPM and DJ_NSRXX files into szpmXmlDoc and zclx,
 * passes the environment and the period to the control, then loads the saved return. GetLoadError
 * depends on those two fields, so in DBB it must run after LoadZenmetorData. Save builds an SB065
 * head and body, lets the control fill the body, optionally signs it, and writes it to
 * ToSendDirectory under sbFileName, where GenerateSBKZRows, GetDataFileList and DeleteToSendSbxm
 * look for it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Bravotix.Qyd.Sbxm07.SB065
{
	/// <summary>
	/// 非居民企业所得税季度申报表（核定征收）
	/// </summary>
	public partial class FormSB065 : Data.SbxmBase
	{
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panelContent;

		/// <summary>
		/// The period bounds are given to the user control, written into the head as yyyyMMdd, and
		/// ssqz's year and month are compared against JSSBNY in GetLoadError.
		/// </summary>
		private DateTime ssqs;//所属起始日期
		private DateTime ssqz;//所属终止日期
		private UserControlSB065 userControlSB065;
		private System.Windows.Forms.MenuItem menuItemPreView;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConver2HTML;

		/// <summary>
		/// Joins "SB", Version, the taxpayer number, SBXMDM twice and the yyyyMM month with
		/// underscores, plus ".xml". Save, LoadZenmetorData and GenerateSBKZRows all build their
		/// paths from this one name.
		/// </summary>
		private string sbFileName//申报文件名
		{
			get
			{
				return "SB" + Version + "_" + this.NsrBasicInfor.Nsrsbh
					+ "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM
					+ "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}
        /// <summary>
        /// Tax item records from the latest DJ_SZPM file. They are loaded only in the DBB branch of
        /// LoadZenmetorData and read by GetLoadError.
        /// </summary>
        private System.Xml.XmlDocument szpmXmlDoc;//税种税目信息
		private System.ComponentModel.Container components = null;

		public FormSB065()
		{
			InitializeComponent();

			// Handlers are attached after InitializeComponent because the toolbar, panel and menu
			// items do not exist before it runs.
			this.Load += new EventHandler(FormSB065_Load);
			toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			this.panelContent.SizeChanged += new EventHandler(PanelContent_SizeChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(FormSB065_Closing);
			this.menuItemConver2HTML.Click += new System.EventHandler(this.menuItemConver2HTML_Click);
			this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
			this.menuItemPreView.Click += new System.EventHandler(this.menuItemPreView_Click);

			// The content control is created in code rather than in the designer and becomes the
			// only child of panelContent.
			userControlSB065 = new UserControlSB065();
			panelContent.Controls.Add(userControlSB065);
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB065));
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPreView = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			this.menuItemConver2HTML = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemPreView,
																						this.menuItemPageSetup,
																						this.menuItemConver2HTML});
			// 
			// menuItemPreView
			// 
			this.menuItemPreView.Index = 0;
			this.menuItemPreView.Text = "打印预览";
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			// 
			// menuItemConver2HTML
			// 
			this.menuItemConver2HTML.Index = 2;
			this.menuItemConver2HTML.Text = "转成HTML";
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
																					   this.toolBarPrint,
																					   this.toolBarPreview,
																					   this.toolBarSeparator2,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(528, 41);
			this.toolBar.TabIndex = 11;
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
			// toolBarSeparator2
			// 
			this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator2.Visible = false;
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
			// panelContent
			// 
			this.panelContent.AutoScroll = true;
			this.panelContent.BorderStyle = BorderStyle.Fixed3D;
			this.panelContent.Dock = DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(528, 405);
			this.panelContent.TabIndex = 10;
			// 
			// FormSB065
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(528, 446);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormSB065";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "非居民企业所得税季度申报表（核定征收）";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 	应用程序的主入口点。
		/// </summary>
		[STAThread] 
		static void Main() 
		{
			Application.Run(new FormSB065());
		}

		/// <summary>
		/// Deletes every file that GetDataFileList returns, so the folder that is cleared follows
		/// CurFolder: the to-send folder in DBB, otherwise the sent folder. It returns true even
		/// when nothing matched.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			foreach(string fileName in GetDataFileList())
				System.IO.File.Delete(fileName);

			return true;
		}
		public override Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies the saved return into the target folder and overwrites any file of the same
			// name there. If Save has not produced the file, File.Copy throws and no row is
			// returned.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),Path.Combine(path,sbFileName),true);

			Data.SBKZRow row = new Data.SBKZRow();
			row.FILENAME = sbFileName;
			row.SBBDM = NsrEnvironment.SBXMDM;
			row.SBBMC = NsrEnvironment.SBXMMC;

			return new Data.SBKZRow[1] {row};
		}

		public override string GetLoadError()
		{
			// Returns saved in the YBB folder open without any checks.
			if(NsrEnvironment.CurFolder == Data.FolderType.YBB)
				return string.Empty;

			// Accepts the form if at least one tax item row with ZSXMDM '04' is still valid. A row
			// is valid when JSSBNY is missing or empty, or when its first six characters sort at
			// or after ssqz as yyyyMM. The two yyyyMM values have the same width, so ordinal
			// string order matches calendar order.
			System.Xml.XmlNodeList list = szpmXmlDoc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[ZSXMDM='04']");
			bool flag = false;
			foreach(System.Xml.XmlNode node in list)
			{
				// 有效期至为空，或小于关账月
				if(node["JSSBNY"] == null || node["JSSBNY"].InnerText.Length == 0 || string.Compare(node["JSSBNY"].InnerText.Substring(0,6), ssqz.ToString("yyyyMM")) >= 0)
				{
					flag = true;
					break;
				}
			}
			if(!flag)
				return "本月该申报表无核定信息，不能填写！";
            // zclx is read only in LoadZenmetorData's DBB branch. It stays "" otherwise, and "" starts
            // with neither "25" nor "35", so the form is refused.
            if (!zclx.StartsWith("25") && !zclx.StartsWith("35"))
                return "本月该申报表无核定信息，不能填写！";
            // Only months 1, 4, 7 and 10 pass. For example, month 4 gives 4 % 3 = 1 and is
            // allowed, while month 6 gives 0 and is refused.
            if(NsrEnvironment.SBNY.Month%3 != 1)
				return "该表为季度申报，本月不能填写！";
			return string.Empty;

		}

		public override Data.SbxmAbstract GetSbxmAbstract()
		{
			Data.SbxmAbstract abstr = new Data.SbxmAbstract();
			abstr.Nsrmc = NsrEnvironment.Nsrmc;
			abstr.Nsrsbh = this.NsrBasicInfor.Nsrsbh;
			abstr.Sbbdm = NsrEnvironment.SBXMDM;
			abstr.Sbblx = "0";
			abstr.Sbbmc = NsrEnvironment.SBXMMC;
			// With CA signing on, ",CASign" and ",CA签名" are added to the code and the name, which
			// turns each into a two-part comma list.
			if(NsrEnvironment.SaveCASign)
			{
				abstr.Sbbdm += ",CASign";
				abstr.Sbbmc += ",CA签名";
			}
			abstr.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			abstr.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// This assumes ZenmetorData has been loaded as an SB065. Any other type makes the cast
			// null, and reading Head then throws.
			abstr.SE = (this.ZenmetorData as global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065).Head.SE;
			abstr.SSQS = ssqs.ToString("yyyyMMdd");
			abstr.SSQZ = ssqz.ToString("yyyyMMdd");
			abstr.ZSXMDM = "09";
			abstr.ZSXMMC = "企业所得税";

			return abstr;
		}

		/// <summary>
		/// The search pattern matches any file whose name has "SB065" and then the yyyyMM month
		/// somewhere after it, so more than one file can match.
		/// </summary>
		public override string[] GetDataFileList()
		{
			string path;
			if(NsrEnvironment.CurFolder == Data.FolderType.DBB)
				path = NsrEnvironment.ToSendDirectory;
			else
				path = NsrEnvironment.SentDirectory;
			string[] fileList = System.IO.Directory.GetFiles(path,"*SB065*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
			return fileList;
		}

		public override void LoadZenmetorControl()
		{
			panelContent.BackgroundImage = BackGroundImage;
			panelContent.BackColor = BackGroundColor;
			userControlSB065.BackColor = BackGroundColor;
			userControlSB065.BackgroundImage = BackGroundImage;
			userControlSB065.LoadZenmetorControl();
			// Saving is allowed only for returns in the DBB folder. Returns opened from other
			// folders are view-only from the toolbar.
			this.toolBarSave.Enabled = NsrEnvironment.CurFolder == Data.FolderType.DBB;
			this.panelContent.AutoScrollPosition = new Point(0,0);
		}

		public override void LoadZenmetorData()
		{
			// Clears the previous data first, so a failed or missing file load does not leave an
			// earlier return attached to the form.
			this.ZenmetorData = null;

			//税率文件
			if(NsrEnvironment.CurFolder == Data.FolderType.DBB)
			{
                szpmXmlDoc = new System.Xml.XmlDocument();

				string[] sLatestFile;
                sLatestFile = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
                // The name that sorts last is taken as the newest reference file.
                // Directory.GetFiles returns names in no fixed order, so the sort is what picks
                // that file.
                System.Array.Sort(sLatestFile);
                szpmXmlDoc.Load(sLatestFile[sLatestFile.Length - 1]);
				// Load taxpayer information.
				sLatestFile = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_NSRXX*.xml");
				System.Array.Sort(sLatestFile);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(sLatestFile[sLatestFile.Length - 1]);
                System.Xml.XmlNode node = doc.DocumentElement.SelectSingleNode("/DJ_NSRXX/ZCLXDM");
                // ZCLXDM is blank when the node is missing, and GetLoadError then refuses the
                // form.
                this.zclx = node != null ? node.InnerText : string.Empty;
			}

			userControlSB065.NsrEnvironment = NsrEnvironment;
			userControlSB065.NsrBasicInfor = NsrBasicInfor;
			userControlSB065.SSQS = ssqs;
			userControlSB065.SSQZ = ssqz;
			userControlSB065.ZenmetorData = null;

			// A YBB return is read from the sent folder. Every other folder reads from the to-send
			// folder, which is where Save writes.
			string fileName = NsrEnvironment.CurFolder == Data.FolderType.YBB ? 
				Path.Combine(NsrEnvironment.SentDirectory, sbFileName) :
				Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
			LoadZenmetorFile(fileName);
		}

		protected override string Title
		{
			get
			{
				return "非居民企业所得税季度申报（核定征收）";
			}
		}

		private string zclx = "";

		#region Event Handle
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Only Close, Save, Preview and Print have actions here. Clicking any other button
			// does nothing.
			if(e.Button.Equals(this.toolBarClose))
				this.Close();
			else if(e.Button.Equals(this.toolBarSave))
				Save();
			else if(e.Button.Equals(this.toolBarPreview))
				PrintPreview(null,null);
			else if(e.Button.Equals(this.toolBarPrint))
				Print();
		}

		private void Save()
		{
			// An empty string from EmptyCheck means the input is complete. Any other text is shown
			// as a warning, and nothing is built or written.
			string msg = userControlSB065.EmptyCheck();
			if(msg != "")
			{
				System.Windows.Forms.MessageBox.Show(this,msg,"提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065 data = new global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065();

			// Head
			global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065Head head = new global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065Head();
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			head.SBBMC = NsrEnvironment.SBXMMC;
			head.ZSXMMC = NsrEnvironment.SBSZ;
			head.SBBDM = NsrEnvironment.SBXMDM;
			head.SBBLX = "0";
			head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			head.ZSXMDM = NsrEnvironment.SBSZDM;
			head.SSQS = ssqs.ToString("yyyyMMdd");
			head.SSQZ = ssqz.ToString("yyyyMMdd");

			data.Head = head;

			// Body
			data.Body = new global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065Body();
			global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065BodyDataHead dataHead = new global::Bravotix.Qyd.Data.Zenmetor07.SB065.SB065BodyDataHead();
			dataHead.CWFZR = "";
			// A null business address is stored as an empty string. The other taxpayer fields are
			// copied as they are.
			dataHead.DZ = NsrBasicInfor.Jydz == null ? string.Empty : NsrBasicInfor.Jydz;
			dataHead.JJLX = "";
			dataHead.KHYH = NsrBasicInfor.Khyhmc;
			dataHead.KHZH = NsrBasicInfor.Khzh;
			dataHead.NSRNM = NsrBasicInfor.Nsrnm;
			dataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			dataHead.SWGLM = NsrBasicInfor.Nsrnm;
			dataHead.ZCLX = NsrBasicInfor.Djlxmc;

			data.Body.DataHead = dataHead;

			// The control adds its figures to the body, and the head's SE is read only after that,
			// so it reflects the values just saved.
			userControlSB065.Save(data);
			head.SE = userControlSB065.SE.ToString();

			if(NsrEnvironment.SaveCASign)
			{
				string sPassWord = GetCAPassword();
				// A null password is taken as a cancel: Save returns before writing the file,
				// updating ZenmetorData or raising the save event.
				if(sPassWord==null)
					return;

				// The return is serialized into ZenmetorStream before CASign is attached, so the signed
				// content never includes the signature itself. GetCASignItem is called after this
				// point and can therefore use that stream.
				this.ZenmetorStream = new MemoryStream();
				Util.StaticLib.Serial(data,this.ZenmetorStream);
				data.CASign = new global::Bravotix.Qyd.Data.CASign();
				data.CASign.BDList = new global::Bravotix.Qyd.Data.CASignItem[1];
				data.CASign.BDList[0] = userControlSB065.GetCASignItem(sPassWord);
			}

			// The saved file goes to ToSendDirectory under sbFileName, the same path that
			// LoadZenmetorData (DBB) and GenerateSBKZRows read from.
			Util.StaticLib.Serial(data,Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			this.ZenmetorData = data;
			TriggerSaveEvent();
			// SE is formatted with "#,##0.#0", so 12345.6 is shown as "12,345.60".
			System.Windows.Forms.MessageBox.Show(this,"申报表保存成功！\r\n税额："+userControlSB065.SE.ToString("#,##0.#0") + "元", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void Print()
		{
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string sAccountDirectory = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup dialog = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM,sAccountDirectory);
			// Applies the page settings saved for this form code under the account folder. When no
			// saved settings exist, the left and right margins fall back to 1.
			dialog.ZenmetorPageSetup(ref ps);
			if(!dialog.ExistConfig)
				ps.PageSettings.LeftMargin=ps.PageSettings.RightMargin=1;

			Bravotix.Qyd.Print.ContainerPrintLink adapter = new Qyd.Print.ContainerPrintLink(ps);
			// The drawing area is 4 wider than the control so the rendered form fits. Print and
			// PrintPreview share this setup and differ only in their last call.
			adapter.DrawAreaSize = new System.Drawing.Size(this.userControlSB065.Width+4,this.userControlSB065.Height);
			adapter.Container = this.userControlSB065;
			adapter.ContainerTopLeft = new Point(0,0);

			adapter.Print();
		}

		private void PrintPreview(object sender, EventArgs e)
		{
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string sAccountDirectory = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup dialog = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM,sAccountDirectory);
			dialog.ZenmetorPageSetup(ref ps);
			if(!dialog.ExistConfig)
				ps.PageSettings.LeftMargin=ps.PageSettings.RightMargin=1;

			Bravotix.Qyd.Print.ContainerPrintLink adapter = new Bravotix.Qyd.Print.ContainerPrintLink(ps);
			adapter.DrawAreaSize = new System.Drawing.Size(this.userControlSB065.Width+4,this.userControlSB065.Height);
			adapter.Container = this.userControlSB065;
			adapter.ContainerTopLeft = new Point(0,0);
			
			adapter.PrintPreview(this);
		}

		private void PanelContent_SizeChanged(object sender, EventArgs e)
		{
			// Centers the control across the panel when it is narrower. Otherwise it keeps a fixed
			// left offset of 8. Vertically, the control sits a quarter of the spare height from
			// the top: a panel 405 high holding a control 205 high gives Top = 50.
			if(userControlSB065.Width < this.panelContent.Width)
				userControlSB065.Left = (this.panelContent.Width-userControlSB065.Width)/2;
			else
				userControlSB065.Left = 8;

			if(userControlSB065.Height < this.panelContent.Height)
				userControlSB065.Top = (this.panelContent.Height-userControlSB065.Height)/4;
			else
				userControlSB065.Top = 4;
		}

		private void FormSB065_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// If the user answers No, or nothing was modified, the form closes without saving.
			bool b = userControlSB065.Modified;
			if(b)
			{
				// If the empty check fails, the message is shown and the close is cancelled so the
				// edits are kept.
				if(MessageBox.Show(this,"申报表已被修改，要保存吗？","提示",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					string msg = userControlSB065.EmptyCheck();
					if(msg != "")
					{
						System.Windows.Forms.MessageBox.Show(this,msg,System.Windows.Forms.Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
						return;
					}
					Save();
				}
			}
		}

		private void menuItemConver2HTML_Click(object sender, System.EventArgs e)
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint dialog = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			dialog.PrintControls = new System.Windows.Forms.Control[1];
			// The scroll position is reset to the top-left before the panel is handed to the HTML
			// dialog. The output goes to temp under the startup folder, named by form code, and
			// the folder is created first if it is missing.
			this.panelContent.AutoScrollPosition = new System.Drawing.Point(0,0);
			dialog.PrintControls[0] = this.panelContent;

			if (!Directory.Exists(System.Windows.Forms.Application.StartupPath+@"\temp\"))
			{
				Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath+ @"\temp\");
			}
			
			dialog.FileName=System.Windows.Forms.Application.StartupPath+ @"\temp\"+NsrEnvironment.SBXMDM+ ".htm";
			dialog.ShowDialog(this);
		}

		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup dialog = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM,NsrEnvironment.AccountDirectory);
			dialog.ShowDialog();	
		}

		private void menuItemPreView_Click(object sender, System.EventArgs e)
		{
			PrintPreview(sender,e);
		}

		#endregion

		private void FormSB065_Load(object sender, EventArgs e)
		{
			// In the DBB folder, a reminder is shown on load that the income, cost and expense
			// totals must be entered as quarterly amounts.
			if(NsrEnvironment.CurFolder == Data.FolderType.DBB)
				MessageBox.Show(this, "本表的收入额、成本费用总额、经费支出总额栏数据应填写季度数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.panelContent.AutoScroll = false;
			// The control is placed with the same quarter-of-spare-height rule as
			// PanelContent_SizeChanged, with AutoScroll switched off around the placement.
			if(userControlSB065.Height < panelContent.Height)
				userControlSB065.Top = (panelContent.Height-userControlSB065.Height)/4;
			else
				userControlSB065.Top = 4;
			this.panelContent.AutoScroll = true;
		}
    }

    /// <summary>
    /// Exposes the report's field names in one static array, grouped as income, rate and tax
    /// triples for the three income lines, then totals, expense items, the expense and cost
    /// methods, and deductions.
    /// </summary>
    public class SB065Helper : Data.ReportHelper
    {
        public static string[] Fields = new string[]
			{
				"Income1","Rate1","Tax1",
				"Income2","Rate2","Tax2",
				"Income3","Rate3","Tax3",
				"TotalIncome","TotalTax",
				"Expense",
				"Salary","Bonus","Allowance","Welfare","Material","Decoration","Communication","Trip","Rent","DeviceLeasing","Traffic","Entertainment","OtherExpense",
				"Income4ExpenseMethod","Rate4ExpenseMethod","Tax4ExpenseMethod",
				"Cost","Income4CostMethod", "Rate4CostMethod", "Tax4CostMethod", 
				"Rate","Tax","TransportationDeduction","Beginning",
				"NetTax", "Exemption", "InterestOnStateDebt","Dividends", "NPOIncome", "InterestOnLocalDebt",
				"OtherDeduction1", "OtherDeduction2"
			};
    }
}
