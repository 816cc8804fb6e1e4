/*
 * Hosts an annual tax return in an embedded user control, shown in a scrolling panel under a
 * toolbar, and passes every data operation to that control. The base class calls LoadZenmetorData,
 * which gives the control its environment, taxpayer info and colours, sets the title from the
 * current folder and initialises the control. It then either reads the period's existing XML file
 * or, for a new return, takes tax items from a DJ_SZPM file through SetHdZspm. Toolbar buttons and
 * menu items send save, print, preview, page setup and HTML export to the control, and closing
 * asks to save when the control reports changes. The other overrides create, list and delete the
 * data file, whose name ends in SB028_ followed by the period as yyyyMM.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tax.Declaration.ForeignIncomeB
{
	/// <summary>
	/// 外资所得税年度申报表（B类）
	/// </summary>
	public class ForeignIncomeReturnForm : Bravotix.Qyd.Data.SbxmBase
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Drop-down menu of the preview button, with preview, page setup and HTML export items.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		
		/// <summary>
		/// Created with the form and added to the panel in FormNdWzsdsB_Load; it holds the return's
		/// data and does all saving and printing.
		/// </summary>
		UserControlNdWzsdsB zenmetorNdWzsdsB = new UserControlNdWzsdsB();
		private System.Windows.Forms.Panel panelNdWzsdsB;

		public ForeignIncomeReturnForm()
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
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForeignIncomeReturnForm));
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panelNdWzsdsB = new System.Windows.Forms.Panel();
			this.SuspendLayout();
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
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar
			// 
			this.toolBar.AllowDrop = true;
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
																					   this.toolBarPrint,
																					   this.toolBarPreview,
																					   this.toolBarClose});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(512, 41);
			this.toolBar.TabIndex = 5;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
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
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// panelNdWzsdsB
			// 
			this.panelNdWzsdsB.AutoScroll = true;
			this.panelNdWzsdsB.BackColor = System.Drawing.SystemColors.Info;
			this.panelNdWzsdsB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelNdWzsdsB.BackgroundImage")));
			this.panelNdWzsdsB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelNdWzsdsB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNdWzsdsB.Location = new System.Drawing.Point(0, 41);
			this.panelNdWzsdsB.Name = "panelNdWzsdsB";
			this.panelNdWzsdsB.Size = new System.Drawing.Size(512, 380);
			this.panelNdWzsdsB.TabIndex = 8;
			// 
			// ForeignIncomeReturnForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(512, 421);
			this.Controls.Add(this.panelNdWzsdsB);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "ForeignIncomeReturnForm";
			this.ShowInTaskbar = false;
			this.Text = "外资所得税年度申报表（B类）";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormNdWzsdsB_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormNdWzsdsB_Closing);
			this.Load += new System.EventHandler(this.FormNdWzsdsB_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		/// <summary>
		/// 设置核定信息中的“企业所得税（外商投资企业)15%”
		/// 和“企业所得税（外商投资企业）5%”税种品目
		/// </summary>
		/// <returns></returns>
		bool SetHdZspm()
		{
			// 生成绝对路径文件名
			string[] fileNames;

			// Each flag is set the first time a matching entry is found, so any later entries of
			// the same kind are ignored.
			bool isExist15 = false,isExist05 = false;

			fileNames = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_SZPM*.xml");

			Bravotix.Qyd.Data.Hd.DJ_SZPM szpm;
			// With no file the method returns false, and LoadZenmetorData then disables the form
			// and closes it.
			if(fileNames.Length == 0)
			{
				Bravotix.Qyd.Util.StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
				return false;
			}
			Bravotix.Qyd.Data.Hd.DJ_SZPM.DeSerial(fileNames[0],out szpm);

			// The loop body is only the item-code test. A rate above 0.03 fills Zspm and a rate
			// below 0.04 fills Zspm_DF, so 0.15 sets only Zspm, 0.02 sets only Zspm_DF, and a rate
			// between the two bounds sets both.
			for(int i=0;i<szpm.SZPM.Length;i++)
                if(szpm.SZPM[i].ZSXMDM == "05") // tax_item_code
				{
					// 15%
					if(!isExist15 && System.Convert.ToDouble(szpm.SZPM[i].SL) > 0.03)  // rate
					{
						zenmetorNdWzsdsB.Zspm = szpm.SZPM[i].ZSPMDM;  // tax_class_code
                        zenmetorNdWzsdsB.Zspm_SL = szpm.SZPM[i].SL;  // rate

						isExist15 = true;
					}

					//5%
					if(!isExist05 && System.Convert.ToDouble(szpm.SZPM[i].SL) < 0.04)  //rate
					{
						zenmetorNdWzsdsB.Zspm_DF = szpm.SZPM[i].ZSPMDM;  //tax_class_code
                        zenmetorNdWzsdsB.Zspm_DF_SL = szpm.SZPM[i].SL;  //rate

						isExist05 = true;
					}
				}

				// Runs after the loop, so the result is true only when both items were found.
				if(isExist15 && isExist05 != false)
					return true;
				
			return false;
		}

		#endregion

		#region 事件响应
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers follow the order in toolBar.Buttons (save, print, preview, close),
			// so reordering the buttons changes which action each one runs.
			switch(toolBar.Buttons.IndexOf(e.Button))
			{
				case 0:
					zenmetorNdWzsdsB.SaveXml();
					// Called only after SaveXml has written the file, so handlers of the save
					// event see the saved data.
					TriggerSaveEvent();
					break;
				case 1:
					zenmetorNdWzsdsB.Print();
					break;
				case 2:
					// Handles a click on the body of the drop-down button; its arrow opens
					// contextMenu instead.
					zenmetorNdWzsdsB.PrintPreview();
					break;
				case 3:
					Close();
					break;
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			zenmetorNdWzsdsB.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			zenmetorNdWzsdsB.PageSetup();
		}

		private void Output()
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint hp = new Bravotix.Qyd.AppForms.FormHtmlPrint();

			hp.PrintControls = new Control[1]; 
			hp.PrintControls[0] = this.panelNdWzsdsB;

			// The temp folder under the startup path is created if missing before it is used as
			// the target of the HTML export.
			if(!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath+"\\temp\\"))
				System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath+"\\temp\\");
			hp.FileName = System.Windows.Forms.Application.StartupPath+"\\temp\\wzsdsB.htm";

			hp.ShowDialog(this);

		}
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}

		/// <summary>
		/// Yes saves and allows the close, No allows it without saving, and Cancel returns false,
		/// which the Closing handler turns into a cancelled close.
		/// </summary>
		bool IsCloseReady()
		{
			if(zenmetorNdWzsdsB.bModified == true)
			{
				DialogResult drSave = MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(drSave == DialogResult.Yes)
				{
					zenmetorNdWzsdsB.SaveXml();
					TriggerSaveEvent();
				}
				if(drSave == DialogResult.Cancel) return false;
			}

			return true;
		}


		#endregion

		#region 外部可用过程

         // 装载申报数据
        public override void LoadZenmetorData()
        {
            // These must be set before ZenmetorInit below.
            zenmetorNdWzsdsB.curEnv = this.NsrEnvironment;
            zenmetorNdWzsdsB.basicInfo = this.NsrBasicInfor;

            // 背景色和图案设置
            if (BackgroundImage != null)
                panelNdWzsdsB.BackgroundImage = BackgroundImage;
            // A form BackgroundImage replaces the panel's designer image, and the control gets
            // whichever image the panel ends up with.
            zenmetorNdWzsdsB.imgGroundColor = panelNdWzsdsB.BackgroundImage;

            zenmetorNdWzsdsB.colorGround = this.BackGroundColor;
            // A transparent colour is replaced by white for the control.
            if (BackGroundColor == Color.Transparent)
                zenmetorNdWzsdsB.colorGround = Color.White;

            // 生成窗体标题栏
            string[] fileNames;
            // Outbox returns stay editable. Returns from the sent folder are shown read-only:
            // Browsed is set and both the control and the save button are disabled. Both branches
            // search for the same name pattern.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.FJXFolder)
            {
                this.Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
                fileNames = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB028_" + NsrEnvironment.SBNY.ToString("yyyyMM")+ ".xml");
            }
            else
            {
                Text = "已发件\\" + NsrEnvironment.SBNY.Year + "年" + NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
                zenmetorNdWzsdsB.Browsed = true;

                string filePath = NsrEnvironment.SentDirectory;
                fileNames = System.IO.Directory.GetFiles(filePath, "*SB028_" + NsrEnvironment.SBNY.ToString("yyyyMM")+ ".xml");

                zenmetorNdWzsdsB.Enabled = false;
                toolBarSave.Enabled = false;
            }
            // ZenmetorInit runs before either branch below, so ReadXml and SetHdZspm work on an
            // initialised control.
            zenmetorNdWzsdsB.ZenmetorInit();

            // With no file, SetHdZspm runs only when NewModified is set. If it fails, the form is
            // disabled and closed whichever button is pressed. If NewModified is clear, nothing is
            // loaded at all.
            if (fileNames.Length == 0)
            {
                if(zenmetorNdWzsdsB.NewModified)
                    if(!SetHdZspm())
                    {
                        DialogResult dr = MessageBox.Show("本月该申报表无核定信息，不能填写。",
                            "提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
                        zenmetorNdWzsdsB.Enabled = false;
                        toolBarSave.Enabled = false;
                        this.Close();                    	
                    }
                    else zenmetorNdWzsdsB.SetSsq();
            }
            else
            {
                // An existing file is read, taking only the first match, and NewModified is
                // cleared so SetHdZspm is not run for it.
                zenmetorNdWzsdsB.ReadXml(fileNames[0]);
                zenmetorNdWzsdsB.NewModified = false;
            }
        }

        /// <summary>
        /// 生成报表数据并存盘
        /// </summary>
        /// <param name="path">指定存盘的目录,不包含最后的"\\"</param>
        /// <returns>返回生成的文件列表,文件的保存目录由path参数指定</returns>
        public override string[] GenerateSbFiles(string path)
        {
            // Save returns the path of the one file it wrote, and this is returned as a
            // one-element array.
            string sDataFile = zenmetorNdWzsdsB.Save(path);
            string[] list = { sDataFile };
            return list;
        }

        /// <summary>
        /// 返回申报表的数据文件列表，该列表用于复制申报数据，用于完成各种功能
        /// </summary>
        /// <returns>返回数据列表</returns>
        public override string[] GetDataFileList()
        {
            string path;

            if (this.NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.FJXFolder)
                path = this.NsrEnvironment.ToSendDirectory;
            else
                path = this.NsrEnvironment.SentDirectory;

            // Builds the exact file name from Nsrsbh and the period; this name also matches the
            // wildcard used by LoadZenmetorData. A missing file gives null, not an empty array.
            string[] list = { path + "\\SB0_" + NsrBasicInfor.Nsrsbh + "_SB028_SB028_"
                                + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"};
            if (!System.IO.File.Exists(list[0])) return null;

            return list;
        }

        /// <summary>
        /// 删除发件箱中的申报表
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            // 删除"发件箱"里的文件
            try
            {
                string[] fileNames;
                // The pattern includes the yyyyMM period, so only the current month's SB028 file
                // in the outbox is deleted.
                fileNames = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB028_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                // A missing file is not an error; the reset below still runs.
                if (fileNames.Length != 0)
                    System.IO.File.Delete(fileNames[0]);

                // Clearing both tax items and setting NewModified means the next LoadZenmetorData
                // without a file reruns SetHdZspm.
                zenmetorNdWzsdsB.Zspm = "";
                zenmetorNdWzsdsB.Zspm_DF = "";
                zenmetorNdWzsdsB.NewModified = true;

                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and shown, and false is returned instead of the
                // exception being thrown on.
                Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(ex.ToString());
                MessageBox.Show("删除申报数据时发生错误！" + ex.Message,
                    "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// 返回申报项目摘要信息
        /// </summary>
        /// <returns></returns>
        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            return zenmetorNdWzsdsB.SbxmAbstract;
        }

        public string[] Check()
        {
            return null;
        }

		#endregion

		private void FormNdWzsdsB_Resize(object sender, System.EventArgs e)
		{
			int position;

			// Forms narrower than 850 pin the control to the left. Otherwise it is centred, and a
			// negative result is clamped to 0: width 1000 with an 800-wide control gives 100, and
			// width 900 with a 1000-wide control gives -50, which becomes 0.
			if(this.Width < 850)
				position = 0;
			else
				position = (this.Width - zenmetorNdWzsdsB.Width)/2;

			if(position<0) position = 0;
			zenmetorNdWzsdsB.Location = new System.Drawing.Point(position,0);
		}

		private void FormNdWzsdsB_Load(object sender, System.EventArgs e)
		{
            // Clearing the panel first leaves the control as the panel's only child.
            panelNdWzsdsB.Controls.Clear();
			panelNdWzsdsB.Controls.Add(zenmetorNdWzsdsB);
			zenmetorNdWzsdsB.Top  = 0;
        }

        private void FormNdWzsdsB_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close goes ahead unless IsCloseReady returns false, in which case it is
            // cancelled.
            if (IsCloseReady())
                return;
            else
                e.Cancel = true;
        }
	}
}
