/*
 * Hosts the land use tax return in a window. A tab control holds the land-use grid and the shared
 * deduction grid, and a toolbar drives save, print, preview, import, help and close.
 * LoadZenmetorData picks the outbox or the sent folder and loads the saved return.
 * LoadZenmetorControl fills both grids from the newest *_DJ_TDSYS_* XML and then runs the
 * mediator's recalculation. Save serialises the grid's Tdsys object to the outbox, signed when CA
 * signing is on. GenerateSbFiles, GenerateSBKZRows and DeleteToSendSbxm copy, describe or remove
 * those outbox files, matching them by the grid's SBFileName.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.LandUse;
using Data=Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.Tdsys
{
	/// <summary>
	/// FormTdsys 的摘要说明。
	/// </summary>
	public partial class FormTdsys : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;

        private Crownwood.Magic.Controls.TabControl tabControl1;
		// 申报数据概要
		public Bravotix.Qyd.Data.SbxmAbstract sbAbc = new Bravotix.Qyd.Data.SbxmAbstract();
		/// <summary>
		/// Owned by this form and added as the first tab; its ZenmetorData is the Tdsys object that
		/// Save, Import and the tdsys property read and write.
		/// </summary>
		private UserControlSB017Grid userControlTdsys1 = new UserControlSB017Grid();

        public FormTdsys()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            
            // The tab control is built in code after InitializeComponent has created panel1, and
            // is placed inside that panel, between the toolbar and the status bar.
            tabControl1 = ReportControlUtil.CreateTableControl();
            panel1.Controls.Add(tabControl1);

            // Tabs appear in the order they are added: the land-use grid first, then the deduction
            // singleton that LandUseMediator also reads.
            ReportControlUtil.AddTabPage(tabControl1, userControlTdsys1);
            ReportControlUtil.AddTabPage(tabControl1, UserControlDeduction.Instance);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTdsys));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarButtonImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// toolBar1
			// 
			this.toolBar1.AllowDrop = true;
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarButtonImport,
																						this.toolBarHelp,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(792, 41);
			this.toolBar1.TabIndex = 5;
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
			this.toolBarButtonImport.Visible = false;
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 0;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText = "帮助信息";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 543);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(792, 22);
			this.statusBar1.TabIndex = 6;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 776;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 502);
			this.panel1.TabIndex = 7;
			// 
			// FormTdsys
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 565);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormTdsys";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "上海市城镇土地使用税纳税申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormTdsys_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTdsys_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Casts the inherited Helper and yields null for any other ReportHelper type, so
		/// LoadZenmetorControl needs Helper to be a LandUseHelper.
		/// </summary>
		LandUseHelper helper
		{
			get
			{
				return Helper as LandUseHelper;
			}
		}

		LandUseMediator mediator
		{
			get
			{
				return LandUseMediator.Instance;
			}
		}

		/// <summary>
		/// The deduction code XML is loaded before LoadData fills the tables. CalculateAll runs
		/// after the sub-controls load, so the derived columns come from the freshly filled rows.
		/// </summary>
		public override void LoadZenmetorControl()
		{
		    ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
			helper.LoadData(userControlTdsys1.Table, UserControlDeduction.Instance.Table);
			panel1.BackgroundImage=BackGroundImage;

			base.LoadSubControls();
			mediator.CalculateAll();

            // Import is offered only in the outbox (FJX); LoadZenmetorData likewise enables Save
            // only there.
            this.toolBarButtonImport.Enabled = (NsrEnvironment.CurFolder == FolderType.FJX);

            // The title reads like a folder path: outbox or sent, then the return month as year
            // and month, then the item name.
            this.Text = (NsrEnvironment.CurFolder == FolderType.FJX) ? "发件箱\\" + NsrEnvironment.SBNY.ToString("yyyy年M月") + "\\" + NsrEnvironment.SBXMMC
                                                                     : "已发件\\" + NsrEnvironment.SBNY.ToString("yyyy年M月") + "\\" + NsrEnvironment.SBXMMC;

		}

		/// <summary>
		/// Centres the grid in panel1 when it fits. When the grid is taller than the panel it sits
		/// 8 pixels from the top, and when it is wider its Left is not changed.
		/// </summary>
		private void FormTdsys_Resize(object sender, System.EventArgs e)
		{
			if (panel1.Height>userControlTdsys1.Height)
				userControlTdsys1.Top=(panel1.Height-userControlTdsys1.Height)/2;
			else
				userControlTdsys1.Top=8;

			if (panel1.Width>userControlTdsys1.Width)
				userControlTdsys1.Left=(panel1.Width-userControlTdsys1.Width)/2;

		}

		/// <summary>
		/// Dispatches by the button's position in toolBar1.Buttons, which follows the AddRange
		/// order in InitializeComponent: save, print, preview, import, help, close. Reordering the
		/// buttons there changes what each case does.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0: //saveButton
					// The save event is raised only after a successful write, not when errors or a
					// missing CA password stop the save.
					if (Save())
						TriggerSaveEvent();
					break;
				case 1: //printButton
					userControlTdsys1.Print();
					break;
				case 2:
					currentReportControl.ReportPrintPreview();
					break;
                case 3:
                    Import();
                    break;

                case 5:
					this.Close();
					break;
				case 4:
					BangZ();
					break;
			}
		}


        /// <summary>
        /// Returns false without writing any file when the grid reports errors or no CA password is
        /// given. Otherwise it writes the Tdsys object to the outbox under the grid's SBFileName
        /// and reports the tax amount.
        /// </summary>
        private bool Save()
		{
			// Comes first, so whatever it posts is in place before the two controls copy their
			// contents into tdsys.
			PostEditor();

			string fileName = System.IO.Path.Combine( NsrEnvironment.ToSendDirectory, userControlTdsys1.SBFileName);
            // Both controls write into the same Tdsys instance, and the error check below runs
            // only after both have written.
            userControlTdsys1.Save(tdsys);
			UserControlDeduction.Instance.Save(tdsys);

			if (userControlTdsys1.HasErrors)
				return false;

			if (NsrEnvironment.SaveCASign)
			{
				// A null password ends the save with false before anything is serialised.
				string cAPassword=GetCAPassword();
				if (cAPassword==null)
					return false;
                
				// The return is serialised into ZenmetorStream before CASign is attached, so the signed
				// content excludes the signature itself.
				this.ZenmetorStream = new MemoryStream();
				Bravotix.Qyd.Util.StaticLib.Serial(tdsys, ZenmetorStream);

				tdsys.CASign=new CASign();
				tdsys.CASign.BDList= new CASignItem[1];
				tdsys.CASign.BDList[0]=userControlTdsys1.GetCASignItem(cAPassword);
			}

			// With signing on, this second serialisation includes CASign, while ZenmetorStream
			// keeps the unsigned form.
			Bravotix.Qyd.Util.StaticLib.Serial(tdsys, fileName);

			// SE is shown with grouped thousands, so 1234.56 appears as 1,234.56.
			MessageBox.Show(this, "申报表保存成功！\r\n税额："+userControlTdsys1.SE.ToString("#,##0.#0")+"元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}



        /// <summary>
        /// Cancelling the dialog leaves the current data as it was. On OK the XML is deserialised
        /// as Tdsys, shared by the form and the grid, and the grid then reloads its display from
        /// it.
        /// </summary>
        private void Import()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "申报表文件(*.xml)|*.xml";
            ofd.Multiselect = false;

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                this.ZenmetorData = this.userControlTdsys1.ZenmetorData
                    = Bravotix.Qyd.Util.StaticLib.DeSerialize(ofd.FileName, typeof(Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys));

                this.userControlTdsys1.LoadZenmetorControl();
            }
        }


		private void FormTdsys_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// SBFileName is the search pattern in the outbox, and each match is copied into path,
		/// overwriting any file of that name. The returned list holds SBFileName once per match,
		/// and null means nothing matched.
		/// </summary>
		public override string[] GenerateSbFiles(string path)
		{
			// sbAbc is refreshed from the grid on every call, before any file is looked up.
			this.sbAbc = userControlTdsys1.SbxmAbstract;

			string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, userControlTdsys1.SBFileName);
			if (files.Length > 0)
			{
				ArrayList ar = new ArrayList();
				foreach (string sourcePath in files)
				{
					FileInfo fi = new FileInfo(sourcePath);

					string destPath = System.IO.Path.Combine(path, fi.Name);
					fi.CopyTo(destPath, true);

					ar.Add(userControlTdsys1.SBFileName);
				}

				return (string[])ar.ToArray(typeof(string));
			}
			else
				return null;
		}

		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// GenerateSbFiles returns null when nothing has been saved; so does this, and the send
			// then leaves the item in the outbox.
			string[] files = GenerateSbFiles(path);
			if (files == null)
				return null;
			// One control row per returned name, each tagged with the current item code and name.
			Bravotix.Qyd.Data.SBKZRow[] sbkzRows = new SBKZRow[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				sbkzRows[i] = new SBKZRow();
				sbkzRows[i].SBBDM = NsrEnvironment.SBXMDM;
				sbkzRows[i].SBBMC = NsrEnvironment.SBXMMC;
				sbkzRows[i].FILENAME = files[i];
			}

			return sbkzRows;
		}

        public override string[] GetDataFileList()
        {
            // Lists either the outbox or the sent folder, following the current folder, and
            // matches names that contain SB017 followed later by the six-digit year-month of SBNY.
            string path = (NsrEnvironment.CurFolder == FolderType.FJX) ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] files = Directory.GetFiles(path, "*SB017*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            return files;
        }

		/// <summary>
		/// Deletes every outbox file matching SBFileName, then the grid's CA mark file, and returns
		/// true whether or not any file was found.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			this.sbAbc = userControlTdsys1.SbxmAbstract;

			string[] files = Directory.GetFiles(NsrEnvironment.ToSendDirectory, userControlTdsys1.SBFileName);
			foreach (string filePath in files)
				File.Delete(filePath);

			userControlTdsys1.DeleteCAMarkFile();

			return true;
		}

		public string[] Check()
		{
			return null;
		}

        public override SbxmAbstract GetSbxmAbstract()
        {
            return userControlTdsys1.SbxmAbstract;
        }

		/// <summary>
		/// Null when the grid holds no data or data of another type.
		/// </summary>
		Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys tdsys
		{
			get
			{
				return this.userControlTdsys1.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.LandUse.Tdsys;
			}
		}

		public override void LoadZenmetorData()
		{
			// Both data references are reset before the new load starts.
			this.ZenmetorData = this.userControlTdsys1.ZenmetorData = null;

			string[] fileNames = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*dj_tdsys*");
			if (fileNames.Length>0)
			{
                // Sorting by name and taking the last entry picks the highest-sorting file name,
                // the same rule LandUseHelper uses for its XML.
                Array.Sort(fileNames);
				this.userControlTdsys1.DJ_TDSYS=StaticLib.DeSerialize(fileNames[fileNames.Length-1], typeof(DJ_TDSYS)) as DJ_TDSYS;
			}
			else
			{
				// With no file the grid gets null instead of keeping an earlier value.
				this.userControlTdsys1.DJ_TDSYS =null;
			}

			this.userControlTdsys1.NsrBasicInfor=this.NsrBasicInfor;
			this.userControlTdsys1.NsrEnvironment=this.NsrEnvironment;
			this.userControlTdsys1.Enabled=true;

			// Save is enabled only when viewing the outbox.
			toolBar1.Buttons[0].Enabled=(NsrEnvironment.CurFolder==FolderType.FJX);

            // The saved return is read from the same folder that GetDataFileList searches for the
            // current folder type.
            string loadingFolder = (NsrEnvironment.CurFolder == FolderType.FJX) ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string fileName = System.IO.Path.Combine( loadingFolder, userControlTdsys1.SBFileName);
			LoadZenmetorFile(fileName);

			this.userControlTdsys1.SSQS=SSQS;
			this.userControlTdsys1.SSQZ=SSQZ;

			userControlTdsys1.LoadZenmetorData();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			userControlTdsys1.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			userControlTdsys1.PageSetup();
		}

		private void ControlToHtml()
		{
            FormHtmlPrint ff=new FormHtmlPrint();
            ff.PrintControls=new System.Windows.Forms.Control[1];
            // Resets panel1's scroll to the origin before the panel is handed over for printing.
            this.panel1.AutoScrollPosition=new Point(0, 0);
            ff.PrintControls[0]=this.panel1;

            // The temp folder under the startup path is created on demand, and tdsys.htm inside it
            // is the target file.
            if (!System.IO.Directory.Exists(Application.StartupPath+"\\temp\\")) 
                System.IO.Directory.CreateDirectory(Application.StartupPath+"\\temp\\");

            ff.FileName = Application.StartupPath+"\\temp\\tdsys.htm";
			ff.ShowDialog(this);
		}
		
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			ControlToHtml();
		}
		private void BangZ()
		{
            // Opens the SB017 page inside help.chm; F1 reaches it too, through ProcessCmdKey.
            Help.ShowHelp(this, "help.chm", "11其它申报表填写说明\\12SB017.htm");
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F1 shows help and still passes the key on to the base handler.
			if (keyData==Keys.F1)
				BangZ();

			return base.ProcessCmdKey (ref msg, keyData);
		}
	}
}
