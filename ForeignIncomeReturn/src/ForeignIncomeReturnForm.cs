/*
 * Hosts one UserControlWzsdsB in a docked, scrolling panel and routes toolbar, drop-down menu, F1
 * and close events to it. LoadZenmetorData copies the environment into the control, picks the
 * to-send or sent folder, and either reads the existing SB027 file for the period or, for a new
 * return, fills the tax item codes and rates through SetHdZspm. Saving goes through the control's
 * SaveXml or Save, from the toolbar, the close prompt, or GenerateSbFiles and GenerateSBKZRows.
 * The zenmetorWzsdsB field is the state that every handler shares.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.AppForms;
using TaxItemApprovals = Bravotix.Qyd.Data.Hd.DJ_SZPM;
using ControlRow = Bravotix.Qyd.Data.SBKZRow;

namespace ForeignIncomeReturn
{
	public class ForeignIncomeReturnForm : SbxmBase
	{
		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.Panel panelWzsdsB;
		/// <summary>
		/// Created with the form and kept for its whole life; FormWzsdsB_Load places it in the
		/// panel, and each later load reinitialises this same instance.
		/// </summary>
		private UserControlWzsdsB zenmetorWzsdsB=new UserControlWzsdsB();
		private System.Windows.Forms.ToolBarButton toolBarHelp;

		#region 构造函数
		public ForeignIncomeReturnForm()
		{
			InitializeComponent();
		}
		#endregion
		
		#region 释放资源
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
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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
			this.panelWzsdsB = new System.Windows.Forms.Panel();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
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
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(512, 41);
			this.toolBar.TabIndex = 4;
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
			// panelWzsdsB
			// 
			this.panelWzsdsB.AutoScroll = true;
			this.panelWzsdsB.BackColor = System.Drawing.SystemColors.Info;
			this.panelWzsdsB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWzsdsB.BackgroundImage")));
			this.panelWzsdsB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelWzsdsB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWzsdsB.Location = new System.Drawing.Point(0, 41);
			this.panelWzsdsB.Name = "panelWzsdsB";
			this.panelWzsdsB.Size = new System.Drawing.Size(512, 364);
			this.panelWzsdsB.TabIndex = 7;
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 0;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText = "帮助";
			// 
			// ForeignIncomeReturnForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(512, 405);
			this.Controls.Add(this.panelWzsdsB);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "ForeignIncomeReturnForm";
			this.ShowInTaskbar = false;
			this.Text = "外资所得税季度申报表（B类）";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormWzsdsB_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormWzsdsB_Closing);
			this.Load += new System.EventHandler(this.FormWzsdsB_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region 设置核定信息
		/// <summary>
		/// 设置核定信息
		/// </summary>
		/// <returns></returns>
		private bool SetHdZspm()
		{
			string[] strFiles;
			bool blnTemp=false;
			bool blnTemp2=false;

			// Only the first matching file in the approvals directory is read; if there are
			// several, the rest are ignored.
			strFiles = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
			TaxItemApprovals DJ_SZPMhd = new TaxItemApprovals();
			if(strFiles.Length==0)
			{
				StaticLib.WarningMsg("系统找不到税种项目核定信息文件");
				return false;
			}
			else
			{
				TaxItemApprovals.DeSerial(strFiles[0],out DJ_SZPMhd);
				// Only entries whose ZSXMDM is "05" count, and each slot keeps the first entry
				// that fits. A rate above 0.03 fills Zspm, and a rate below 0.04 fills Zspm_DF, so
				// a rate of 0.035 can fill both. With rates 0.33 then 0.03, Zspm gets 0.33 and
				// Zspm_DF gets 0.03.
				for(int i=0;i<DJ_SZPMhd.SZPM.Length;i++)
				{
					if(DJ_SZPMhd.SZPM[i].ZSXMDM=="05")
					{
						if(!blnTemp && Convert.ToDouble(DJ_SZPMhd.SZPM[i].SL)>0.03)
						{
							zenmetorWzsdsB.Zspm = DJ_SZPMhd.SZPM[i].ZSPMDM;
							zenmetorWzsdsB.Zspm_SL = DJ_SZPMhd.SZPM[i].SL;
							blnTemp = true;
						}
						if(!blnTemp2 && Convert.ToDouble(DJ_SZPMhd.SZPM[i].SL)<0.04)
						{
							zenmetorWzsdsB.Zspm_DF = DJ_SZPMhd.SZPM[i].ZSPMDM;
							zenmetorWzsdsB.Zspm_DF_SL= DJ_SZPMhd.SZPM[i].SL;
							blnTemp2 = true;
						}
					}
				}
				// The != is evaluated before &&, so this returns true only when both codes were
				// found.
				if(blnTemp&&blnTemp2!=false)
					return true;
				else
					return false;
			}
		}
		#endregion
		
		//申报表事件
		#region 申报表工具栏事件
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The cases follow the order of buttons in toolBar.Buttons (Save, Print, Preview,
			// Help, Close), not the order of the cases here. Reordering the AddRange in
			// InitializeComponent changes what each button does.
			switch(toolBar.Buttons.IndexOf(e.Button))
			{
				//保存
				case 0:
					// The file is written before the save event is raised, so handlers of that
					// event see the saved data.
					this.zenmetorWzsdsB.SaveXml();
					this.TriggerSaveEvent();
					break;
				//打印
				case 1:
					this.zenmetorWzsdsB.Print();
					break;
				//打印预览
				case 2:
					this.zenmetorWzsdsB.PrintPreview();
					break;
				//关闭
				case 4:
					this.Close();
					break;
				//帮助
				case 3:
					HelpBZ();
					break;
			}
		}
		#endregion
		
		#region 申报表菜单事件
		//打印预览
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.zenmetorWzsdsB.PrintPreview();
		}
		//页面设置
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.zenmetorWzsdsB.PageSetup();
		}

		#region 输出为HTML
		private void Output()
		{
			//获得存盘路径
			FormHtmlPrint frm=new FormHtmlPrint();
			frm.PrintControls=new Control[1];
			frm.PrintControls[0]=this.panelWzsdsB;
			//输出文件至下列目录的temp文件夹中
			if(!System.IO.Directory.Exists(Application.StartupPath+"\\temp\\"))
				System.IO.Directory.CreateDirectory(Application.StartupPath+"\\temp\\");
			// The export always targets the same file name under the temp folder, which is created
			// first if it is missing.
			frm.FileName=Application.StartupPath+"\\temp\\wzsdsB.htm";
			frm.ShowDialog(this);
		}
		#endregion
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}
		#endregion
		
		#region 关闭时的事件
		/// <summary>
		/// Yes saves and lets the form close, No closes without saving, and Cancel returns false so
		/// that FormWzsdsB_Closing keeps the form open.
		/// </summary>
		private bool IsCloseReady()
		{
			//如果申报表被修改过，提示是否保存
			if(zenmetorWzsdsB.bModified)
			{
				DialogResult dr=MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(dr==DialogResult.Yes)
				{
					zenmetorWzsdsB.SaveXml();
					this.TriggerSaveEvent();
				}
				if(dr==DialogResult.Cancel)
					return false;
			}
			return true;
		}
		#endregion

		#region 开启申报窗口时的相关操作
		public override void LoadZenmetorData()
		{
			// The environment and taxpayer info must be set before ZenmetorInit and ReadXml run
			// further down.
			zenmetorWzsdsB.curEnv=NsrEnvironment;
			zenmetorWzsdsB.basicInfo=NsrBasicInfor;

			//背景色及图片
			if(this.BackgroundImage!=null)
				panelWzsdsB.BackgroundImage=this.BackgroundImage;
			this.zenmetorWzsdsB.imgGroundColor =panelWzsdsB.BackgroundImage;
			// A transparent background colour is replaced by white for the control.
			if(this.BackGroundColor==Color.Transparent)
				this.zenmetorWzsdsB.colorGround = Color.White;
			else
				this.zenmetorWzsdsB.colorGround = this.BackGroundColor;
			zenmetorWzsdsB.Enabled=true;
			zenmetorWzsdsB.NewModified=true;
			toolBarSave.Enabled=true;
			zenmetorWzsdsB.Browsed=false;

			string[] strFiles;
			string strDir;
			// Only the editing folder is writable. Any other folder opens the sent copy read-only:
			// Browsed is set and Save is disabled.
			if(NsrEnvironment.CurFolder==FolderType.Editing)
			{
				this.Text="发件箱\\"+NsrEnvironment.SBNY.Year+"年"+NsrEnvironment.SBNY.Month+"月\\"+NsrEnvironment.SBXMMC; 
				strFiles=System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory,"*"+"SB027_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
			}
			else
			{
				this.Text="已发件\\"+NsrEnvironment.SBNY.Year+"年"+NsrEnvironment.SBNY.Month+"月\\"+NsrEnvironment.SBXMMC; 
				zenmetorWzsdsB.Browsed=true;
			
				strDir=NsrEnvironment.SentDirectory; 
				strFiles=System.IO.Directory.GetFiles(strDir,"*"+"SB027_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
				toolBarSave.Enabled=false;
			}
			DialogResult result;

			//初始化界面
			zenmetorWzsdsB.ZenmetorInit();
			// No file for the period means a new return, which needs both approval codes from
			// SetHdZspm. Without them the form warns, disables input and closes itself; with them
			// the control sets its tax period.
			if(strFiles.Length == 0)
			{
				if(zenmetorWzsdsB.NewModified)
					if(!SetHdZspm())
					{
						result=MessageBox.Show("本月该申报表无核定信息，不能填写。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						zenmetorWzsdsB.Enabled=false;
						toolBarSave.Enabled=false;
						this.Close();
					}else
						zenmetorWzsdsB.SetSsq();
			}
			else
			{
				zenmetorWzsdsB.ReadXml(strFiles[0]);
				// A return loaded from disk is marked as not new.
				zenmetorWzsdsB.NewModified=false;
			}
		}
		#endregion

		#region 申报表保存
		/// <summary>
		/// 申报表保存
		/// </summary>
		/// <param name="path">申报文件存盘路径</param>
		/// <returns>申报文件存盘路径及存盘文件名</returns>
		public override string[] GenerateSbFiles(string path)
		{
			// The control writes the file and returns its path, which is wrapped in a one-element
			// array.
			string strp=zenmetorWzsdsB.Save(path);
			string[] strPath = new string[1];
			strPath[0]=strp;
			return strPath;
		}  

		public override string[] GetDataFileList()
		{
			string temPath;
			if(NsrEnvironment.CurFolder == FolderType.Editing)
				temPath=NsrEnvironment.ToSendDirectory;
			else
				temPath=NsrEnvironment.SentDirectory;
			// Unlike the wildcard searches elsewhere, this builds the exact name from the folder,
			// taxpayer number and period in yyyyMM format, and returns null when that file does
			// not exist.
			string sbFileName=temPath+"\\SB0_"+NsrBasicInfor.Nsrsbh+"_"+"SB027"+"_"+"SB027_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			if(!System.IO.File.Exists(sbFileName))
				return null;
			string[] tempiprint={sbFileName};
			return tempiprint;
		}

		#endregion

		#region 将待发件中的申报表删除
		/// <summary>
		/// 将待发件中的申报表删除
		/// </summary>
		/// <returns></returns>
		public override bool DeleteToSendSbxm()
		{
			try
			{
				string[] strFiles;

				// Only the first matching to-send file is deleted. Clearing both codes and setting
				// NewModified makes the next load treat the return as new and read the approvals
				// again.
				strFiles = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*"+"SB027_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
				if(strFiles.Length != 0)
					System.IO.File.Delete(strFiles[0]);
				zenmetorWzsdsB.Zspm="";
				zenmetorWzsdsB.Zspm_DF="";
				zenmetorWzsdsB.NewModified=true;

				return true;
			}
			catch(Exception ex)
			{
				// Any failure is logged and shown to the user, and false is returned instead of
				// rethrowing.
				StaticLib.WrtieErrorLog(ex.ToString());
				MessageBox.Show("删除申报数据时发生错误！"+ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
		}
		#endregion

		#region GetSbxmAbstract，获得申报表摘要信息
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			return zenmetorWzsdsB.SbxmAbstract;
		}
		#endregion

		#region GenerateSBKZRows，获得申报表对应的备案文件及申报文件信息
		public override ControlRow[] GenerateSBKZRows(string path)
		{
			// This call writes the return to disk through GenerateSbFiles, then builds one control
			// row per file with fixed form code and name values.
			string[] Files=GenerateSbFiles(path);
			if(Files==null)
				return null;
			ControlRow[] rows=new ControlRow[Files.Length];

			for(int i=0;i<Files.Length;i++)
			{
				rows[i]=new ControlRow();
				rows[i].FILENAME=new System.IO.FileInfo(Files[i]).Name;
				rows[i].SBBDM="SB027";
				rows[i].SBBMC="外资季度申报表";
			}
			return rows;
		}
		#endregion
		
		#region 检验
		public string[] Check()
		{
			return null;
		}
		#endregion

		#region 改变申报表的显示位置
		private void FormWzsdsB_Resize(object sender, System.EventArgs e)
		{
			int intLeft;
			// Forms narrower than 850 pin the control to the left. Otherwise it is centred and
			// clamped at zero: a form 1000 wide with a control 800 wide gives a left of 100.
			if(this.Width<850)
				intLeft=0;
			else
				intLeft=(this.Width-zenmetorWzsdsB.Width)/2;
			if(intLeft<0)
				intLeft=0;
			zenmetorWzsdsB.Location=new Point(intLeft,0);
		}
		#endregion
		
		#region 加载申报表到下部
		private void FormWzsdsB_Load(object sender, System.EventArgs e)
		{
			// The panel is emptied before the single control is added, so that control is the only
			// child.
			panelWzsdsB.Controls.Clear();
			panelWzsdsB.Controls.Add(this.zenmetorWzsdsB);
			zenmetorWzsdsB.Top=0;
		}
		#endregion
		
		#region 关闭窗口
		private void FormWzsdsB_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled exactly when IsCloseReady returns false, which happens when the
			// user picks Cancel at the save prompt.
			if(IsCloseReady())
				e.Cancel=false;
			else
				e.Cancel=true;
		}
		#endregion

		#region 调出帮助
		private void HelpBZ()
		{
			// If HELP.CHM is missing from the startup folder, nothing happens and no message is
			// shown.
			if(System.IO.File.Exists(Application.StartupPath+"\\HELP.CHM"))
			{
				System.Windows.Forms.Help.ShowHelp(this,
					Application.StartupPath+"\\HELP.CHM","11其它申报表填写说明\\21SB027.htm");
			}
		}
		#endregion

		#region 系统操作键（如F1盘）事件的重载
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// After opening help, F1 is still passed on to the base handler.
			if(keyData.Equals(Keys.F1))
				HelpBZ();
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}
