/*
 * A Windows Forms editor for a savings-interest withholding report, built around one
 * UserControlLxsds that does the drawing, printing and saving while this form supplies the
 * environment and the files. The host calls GetLoadError, then LoadZenmetorData and
 * LoadZenmetorControl: the first two check and prepare the control, and the third picks the outbox
 * or sent folder, fills the tax-item lists from the assessment file and deserializes the month's
 * GB2312 XML report into the shared ZenmetorData. The form and the control hold the same data
 * object, and both Import and loading assign it to both at once. Toolbar, menu, shortcut keys and
 * closing all route to the control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
namespace Bravotix.Qyd.Sbxm07.Lxsds
{
	/// <summary>
	/// 储蓄存款利息所得税扣缴个人所得税报告表
	/// </summary>
	public class FormLxsds : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created when the field is initialized, so the constructor can place it in panelShow and
		/// give it a back-reference to this form before any load call.
		/// </summary>
		private UserControlLxsds zenmetorLxsds=new UserControlLxsds();
		private System.Windows.Forms.Panel panelShow;
		private System.Windows.Forms.StatusBar statusBarPrompt;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private ContextMenu contextMenu;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private ToolBarButton toolBarHelp;
		private ToolBarButton toolBarButtonImport;
		private bool isCancel;//是否撤消申报表
		public FormLxsds()
		{
			//有此调用以支持Windows 窗口设计器
			InitializeComponent();
			panelShow.Controls.Add(zenmetorLxsds);
			zenmetorLxsds.ParentSbxmBase=this;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormLxsds));
			this.toolBar = new System.Windows.Forms.ToolBar();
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
			this.panelShow = new System.Windows.Forms.Panel();
			this.statusBarPrompt = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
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
																					   this.toolBarPreview,
																					   this.toolBarButtonImport,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(424, 41);
			this.toolBar.TabIndex = 10;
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
			this.toolBarButtonImport.Text="导入";
			this.toolBarButtonImport.ToolTipText="导入";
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
			// panelShow
			// 
			this.panelShow.AutoScroll = true;
			this.panelShow.BackColor = System.Drawing.SystemColors.Info;
			this.panelShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelShow.BackgroundImage")));
			this.panelShow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelShow.Location = new System.Drawing.Point(0, 41);
			this.panelShow.Name = "panelShow";
			this.panelShow.Size = new System.Drawing.Size(424, 334);
			this.panelShow.TabIndex = 11;
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new System.Drawing.Point(0, 375);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							   this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new System.Drawing.Size(424, 22);
			this.statusBarPrompt.TabIndex = 0;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 408;
			// 
			// FormLxsds
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(424, 397);
			this.Controls.Add(this.panelShow);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.statusBarPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormLxsds";
			this.Text = "储蓄存款利息所得税扣缴个人所得税报告表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormLxsds_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLxsds_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		/// <summary>
		/// 申报数据文件名
		/// </summary>
		private string sbFileName
		{
			get
			{
				// Built as "SB" + Version + "_" + taxpayer id + "_" + item code + "_" + item code
				// again + "_" + yyyyMM + ".xml"; with item code SB011 this matches the
				// "SB*SB011_yyyyMM.xml" pattern used when loading.
				return "SB"+Version+"_"+NsrBasicInfor.Nsrsbh+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			}
		}
		
		/// <summary>
		/// Fills the control's rate and item-code lists from the first "*DJ_SZPM*.xml" file in the
		/// assessment directory, and returns false if there is no such file or no entry qualifies.
		/// </summary>
		private bool SetHdZspm()
		{
			string strHdPath=NsrEnvironment.HedsjDirectory;
			string null1;
			Bravotix.Qyd.Data.Hd07.DJ_SZPM hdzspm;
			string[] filelist=Directory.GetFiles(strHdPath,"*DJ_SZPM*.xml");
			if(filelist.Length==0)return false;
			Bravotix.Qyd.Data.Hd07.DJ_SZPM.DeSerial(filelist[0],out hdzspm);	
			// The item list is only cleared here; if it is null it is created at the first match.
			// The rate list is always ready after this step.
			if(zenmetorLxsds.Zspm_Pm_List!=null)
			  zenmetorLxsds.Zspm_Pm_List.Clear();
			if(zenmetorLxsds.Zspm_SL_List!=null)
			  zenmetorLxsds.Zspm_SL_List.Clear();
			else 
			  zenmetorLxsds.Zspm_SL_List=new ArrayList();
			for(int i=0;i<hdzspm.SZPM.Length;i++)
			{
				// Only entries with collection code "06" whose item code starts with "07" are
				// considered.
				if(hdzspm.SZPM[i].ZSXMDM=="06")
				{
				  null1=hdzspm.SZPM[i].ZSPMDM.Substring(0,2);
					if(null1=="07")
					{																						
					  // Start months are compared as yyyyMM strings, so an entry counts only if it
					  // starts strictly before the report month; an open-ended entry is taken and
					  // the loop continues, so an empty end month never reaches ParseExact.
					  if(hdzspm.SZPM[i].KSSBNY.CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM"))<0)
						 if(hdzspm.SZPM[i].JSSBNY=="" || hdzspm.SZPM[i].JSSBNY==null)
						 {
							zenmetorLxsds.Zspm=hdzspm.SZPM[i].ZSPMDM;
							zenmetorLxsds.Zspm_SL=hdzspm.SZPM[i].SL;
							if(zenmetorLxsds.Zspm_SL_List==null)
							  zenmetorLxsds.Zspm_SL_List=new ArrayList();
							zenmetorLxsds.Zspm_SL_List.Add(hdzspm.SZPM[i].SL);
							if(zenmetorLxsds.Zspm_Pm_List==null)
							  zenmetorLxsds.Zspm_Pm_List=new ArrayList();
							zenmetorLxsds.Zspm_Pm_List.Add(hdzspm.SZPM[i].ZSPMDM);	
							continue;
						}
						// An entry that has ended still counts if its end month is no earlier than
						// the first day of the month before the report month. For a March report
						// the cutoff is the first of February, so a February end passes and a
						// January end does not.
						if(hdzspm.SZPM[i].KSSBNY.CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM"))<0)
							if(DateTime.ParseExact(hdzspm.SZPM[i].JSSBNY,"yyyyMM",null)>=NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day+1).AddMonths(-1))
						{
							zenmetorLxsds.Zspm=hdzspm.SZPM[i].ZSPMDM;
							zenmetorLxsds.Zspm_SL=hdzspm.SZPM[i].SL;
							if(zenmetorLxsds.Zspm_SL_List==null)
							  zenmetorLxsds.Zspm_SL_List=new ArrayList();
							zenmetorLxsds.Zspm_SL_List.Add(hdzspm.SZPM[i].SL);
							if(zenmetorLxsds.Zspm_Pm_List==null)
							  zenmetorLxsds.Zspm_Pm_List=new ArrayList();
							zenmetorLxsds.Zspm_Pm_List.Add(hdzspm.SZPM[i].ZSPMDM);	
							
						}																		
					}  
				}
			}	
			if(zenmetorLxsds==null || zenmetorLxsds.Zspm_SL_List==null || zenmetorLxsds.Zspm_SL_List.Count<=0) return false;
			// Whatever the loop assigned last, the first qualifying entry becomes the control's
			// current item and rate.
			zenmetorLxsds.Zspm=zenmetorLxsds.Zspm_Pm_List[0].ToString();
			zenmetorLxsds.Zspm_SL=zenmetorLxsds.Zspm_SL_List[0].ToString();
			return true;			
		}
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The index follows the AddRange order in InitializeComponent: 0 save, 1 print, 2
			// preview, 3 import, 4 help, 5 close.
			switch(toolBar.Buttons.IndexOf(e.Button))
			{
				case 0://保存
					// The control writes into the shared ZenmetorData object, and TriggerSaveEvent
					// then tells the base class.
					zenmetorLxsds.Save(ZenmetorData);
					base.TriggerSaveEvent();
					break;
				case 1://打印
					zenmetorLxsds.Print();
					break;
				case 2://打印预览
					zenmetorLxsds.PrintPreview();
					break;
				case 3://导入
					Import();
					break;
				case 5://关闭
					Close();
					break;
				case 4://帮助
					HelpBZ();
					break;
			}
		}
		/// <summary>
		/// Lets the user pick a GB2312 XML report file and replaces the shared data with its
		/// contents.
		/// </summary>
		private void Import()
		{
			OpenFileDialog dlgOpen=new OpenFileDialog();
			dlgOpen.Filter="申报表文件(*.xml)|*.xml";
			dlgOpen.Multiselect=false;
			if(dlgOpen.ShowDialog(this)==DialogResult.OK)
			{
				Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds lxsds;									
				StreamReader reader=null;
				try
				{
					
					reader=new StreamReader(dlgOpen.FileName,System.Text.Encoding.GetEncoding("gb2312"));
					
					XmlSerializer serializer=new XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds));
					lxsds=(Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds)serializer.Deserialize(XmlReader.Create(reader,new XmlReaderSettings()));									
					// Assigned last in the try block, so a failed parse leaves the previous data
					// in place.
					zenmetorLxsds.ZenmetorData=ZenmetorData=lxsds;
				}
				catch(Exception exp)
				{
					Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(exp.ToString());
					Bravotix.Qyd.Util.StaticLib.ErrMsg(exp.ToString());
				}
				finally
				{
					if(reader!=null)
					{
						reader.Close();
					}
				}									
				// Runs after the try as well, so after a failed parse the control redraws from the
				// data it already held.
				zenmetorLxsds.ReadXml(false);			
			}
		}
		/// <summary>
		/// 装载申报表数据之前规则审核是否通过
		/// </summary>
		/// <returns></returns>
		public override string GetLoadError()
		{			
			// SetHdZspm always runs first and fills the lists as a side effect; a missing
			// assessment blocks loading only while the report is still marked new.
			if(!SetHdZspm() && zenmetorLxsds.NewModified)
				return "本月该申报表无核定信息，不能填写";

			return zenmetorLxsds.GetLoadError();	
		}
		/// <summary>
		/// 装载申报表数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			base.LoadZenmetorData();						
	
			// Clears the data from the previous load before the control is set up again. The
			// report data is filled in only by LoadZenmetorControl or Import.
			zenmetorLxsds.ZenmetorData=this.ZenmetorData=null;
			zenmetorLxsds.NsrEnvironment=NsrEnvironment;
			zenmetorLxsds.NsrBasicInfor=NsrBasicInfor;
			zenmetorLxsds.SbFileName=sbFileName;									

			if(BackGroundImage!=null)
			{
				panelShow.BackgroundImage=BackGroundImage;
			}

			zenmetorLxsds.imgGroundColor=panelShow.BackgroundImage;
			zenmetorLxsds.colorGround=BackGroundColor;		

			// A transparent form color becomes white for the control.
			if(BackGroundColor==System.Drawing.Color.Transparent)
			{
				zenmetorLxsds.colorGround=Color.White;
			}

			zenmetorLxsds.Enabled=true;
			zenmetorLxsds.NewModified=true;
			
			zenmetorLxsds.SetArrControl();
			toolBarSave.Enabled = true;
			zenmetorLxsds.Browsed = false;

			if(isCancel)
			{
				Close();
				isCancel=false;
			}
			else
			{
				// Save and import are enabled only for the outbox.
				toolBarSave.Enabled=toolBarButtonImport.Enabled=(NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SENDING);
				zenmetorLxsds.Top=10;
				// Centers a report area 896 pixels wide: a 1024-pixel form gives (1024-896)/2 =
				// 64. A narrower form gets 10.
				int full= (this.Width-(896))/2;

				if(full<0)
				{
					full=10;
				}
				zenmetorLxsds.Left = full;
				zenmetorLxsds.StatusBarPrompt=this.statusBarPrompt;
				zenmetorLxsds.LoadZenmetorData();
			}
		}
		/// <summary>
		/// 保存数据到文件
		/// </summary>
		private void Save()
		{
			if(zenmetorLxsds.isComboSLShowed)zenmetorLxsds.comboBoxSL_Leave(null,null);

			string dir=(NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SENDING)?NsrEnvironment.ToSendDirectory:NsrEnvironment.SentDirectory;
			string zenmetorPath=dir+@"\SB"+Version+"_"+NsrBasicInfor.Nsrsbh+ "_SB011_SB011_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds zenmetor=new Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds();
			zenmetorLxsds.Save(zenmetor);

			string pwd=GetCAPassword();
			if(pwd==null)return;
			if(NsrEnvironment.SaveCASign)
			{
				zenmetor.CASign=new Bravotix.Qyd.Data.CASign();
				zenmetor.CASign.BDList=new Bravotix.Qyd.Data.CASignItem[1];
				this.ZenmetorStream=new System.IO.MemoryStream();
				Bravotix.Qyd.Util.StaticLib.Serial(zenmetor,this.ZenmetorStream);
				zenmetor.CASign.BDList[0]=zenmetorLxsds.GetCASignItem(pwd);
			}

			StreamWriter writer=new StreamWriter(zenmetorPath,false,System.Text.Encoding.GetEncoding("gb2312"));					
			try
			{
				XmlSerializer serializer=new XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds));
				XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
				ns.Add("","");
				serializer.Serialize(writer,zenmetor,ns);
			}
			catch(Exception exp)
			{
				Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(exp.ToString());
				Bravotix.Qyd.Util.StaticLib.ErrMsg(exp.ToString());
				writer.Close();
				return;
			}

			writer.Close();
			zenmetorLxsds.Modified=false;
			base.TriggerSaveEvent();
			Bravotix.Qyd.Util.StaticLib.PromptMsg("报表保存成功！");
		}
		/// <summary>
		/// 根据不同的情况装载申报表界面
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Loads the month's report from the outbox or the sent folder; in the sent folder the
			// control is read-only and save is turned off.
			base.LoadZenmetorControl();

			string[] files;
			if(NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SENDING)
			{
				//发件箱
				this.Text="发件箱\\"+NsrEnvironment.SBNY.Year+"年"+ NsrEnvironment.SBNY.Month +"月\\"+NsrEnvironment.SBXMMC;
				files=Directory.GetFiles(NsrEnvironment.ToSendDirectory,"SB*SB011_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
				zenmetorLxsds.initcolor();
			}
			else
			{
				//已发件箱
				this.Text="已发件\\"+NsrEnvironment.SBNY.Year+"年"+ NsrEnvironment.SBNY.Month +"月\\"+NsrEnvironment.SBXMMC;
				zenmetorLxsds.Browsed = true;
				string sentdir=NsrEnvironment.SentDirectory;	
				files=Directory.GetFiles(sentdir,"SB*SB011_"+NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
				toolBarSave.Enabled=false;
				zenmetorLxsds.NewModified=false;
			}
			// The tax-item lists are filled before the control is built, and this happens even
			// when no report file exists yet.
			bool hdzspmAlr=SetHdZspm();
			zenmetorLxsds.LoadZenmetorControl();
			// With no file, NewModified keeps its earlier value: true from LoadZenmetorData in the
			// outbox, false in the sent folder.
			if(files.Length==0)return;
			StreamReader reader=null;
			try
			{
				reader=new StreamReader(files[0],System.Text.Encoding.GetEncoding("gb2312"));
				XmlSerializer serializer=new XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds));
				// Only the first matching file is read.
				Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds lxsds=(Bravotix.Qyd.Data.Zenmetor.Lxsds.Lxsds)serializer.Deserialize(reader);
				zenmetorLxsds.ZenmetorData=ZenmetorData=lxsds;
				zenmetorLxsds.ReadXml(true);
			}
			catch(Exception exp)
			{
				Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(exp.ToString());
				Bravotix.Qyd.Util.StaticLib.ErrMsg(exp.ToString());
			}
			finally
			{
				if(reader!=null)
				{
					reader.Close();
				}
			}
			// Set even when reading failed, so the report no longer counts as new once a file has
			// been found.
			zenmetorLxsds.NewModified=false;
		}
		/// <summary>
		/// 将申报数据文件拷贝至备份目录
		/// </summary>
		/// <param name="path"></param>
		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies every matching outbox file into path, overwriting any file there, and returns
			// one row per file with the item code, item name and file name; returns null when none
			// match.
			string dir=NsrEnvironment.ToSendDirectory;	
			string[] fileList = Directory.GetFiles(dir,"SB*"+NsrBasicInfor.Nsrsbh+"*"+NsrEnvironment.SBXMDM+"*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
			if(fileList.Length>0)
			{				
				System.Collections.ArrayList al=new ArrayList();
				foreach(string sbFile in fileList)
				{
					FileInfo info=new FileInfo(sbFile);
					string dest=Path.Combine(path,info.Name);
					info.CopyTo(dest,true);
					Bravotix.Qyd.Data.SBKZRow kzRow=new Bravotix.Qyd.Data.SBKZRow();					
					kzRow.SBBDM=NsrEnvironment.SBXMDM;
					kzRow.SBBMC=NsrEnvironment.SBXMMC;
					kzRow.FILENAME=info.Name;
					al.Add(kzRow);
				}
				return (Bravotix.Qyd.Data.SBKZRow[])al.ToArray(typeof(Bravotix.Qyd.Data.SBKZRow));
			}
			return null;
		}

		/// <summary>
		/// 得到申报数据文件列表
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			string dir="";
			if(NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SENDING)
				dir=NsrEnvironment.ToSendDirectory;	
			else
				dir=NsrEnvironment.SentDirectory;	
			string[] fileList=Directory.GetFiles(dir,"*SB011*"+NsrEnvironment.SBNY.ToString("yyyyMM")	+"*");
			// Returns null rather than an empty array when nothing matches.
			if(fileList.Length<=0)return null;
			return fileList;
		}
		/// <summary>
		/// 删除发件箱的数据文件
		/// </summary>
		/// <returns></returns>
		public override bool DeleteToSendSbxm()
		{
			try
			{
				// Deletes this month's outbox files, then marks the report as new so the next load
				// is checked against the assessment again. Files removed before an exception stay
				// deleted.
				string [] fileList=Directory.GetFiles(NsrEnvironment.ToSendDirectory,"*SB011_SB011_" +NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
				foreach(string s in fileList)File.Delete(s);
				zenmetorLxsds.NewModified=true;
				return true;
			}
			catch(Exception exp)
			{
				Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(exp.ToString());
				MessageBox.Show("删除申报数据时发生错误！"+exp.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}	
		}
		/// <summary>
		/// 得到申报表摘要
		/// </summary>
		/// <returns></returns>
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			return zenmetorLxsds.SbxmAbstract;
		}	
		/// <summary>
		/// 处理快捷键
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if(keyData.Equals(System.Windows.Forms.Keys.F1)) HelpBZ();
			// For Keys values the hash code is the underlying number, so this compares keyData
			// with Ctrl+S. The key is still passed to the base class, so it is not marked as
			// handled.
			if(keyData.GetHashCode()==(Keys.S.GetHashCode()+Keys.Control.GetHashCode()) && toolBarSave.Enabled)
			{
				zenmetorLxsds.Save(ZenmetorData);
				base.TriggerSaveEvent();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Yes saves and allows closing, No allows closing without saving, and Cancel keeps the
		/// form open.
		/// </summary>
		private bool IsCloseReady()
		{
			if(zenmetorLxsds.Modified)
			{
				DialogResult dr=MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(dr==DialogResult.Yes)
				{
					zenmetorLxsds.Save(ZenmetorData);
					base.TriggerSaveEvent();
				}
				if(dr==DialogResult.Cancel)return false;										
			}			
			return true;
		}
		private void FormLxsds_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The save prompt appears only in the outbox; forms opened from the sent folder close
			// without asking.
			if(NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SENDING)
				if(IsCloseReady())return;
				else e.Cancel=true;
		}

		private void FormLxsds_Resize(object sender, System.EventArgs e)
		{
			int full;
			// Forms narrower than 850 pixels put the control at the left edge. Between 850 and 895
			// the offset comes out negative, for example (870-896)/2 = -13.
			if(this.Width<850) full=0; else full=(this.Width-(896))/2;
			zenmetorLxsds.Location=new Point(full,0);
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			zenmetorLxsds.PrintPreview();    
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			zenmetorLxsds.PageSetup();
		}
		/// <summary>
		/// Exports panelShow as HTML to temp\lxsds.htm under the application folder, creating the
		/// folder first if needed.
		/// </summary>
		private void Output()
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint fm = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			fm.PrintControls = new Control[1];  
			fm.PrintControls[0] = panelShow;
			if(!Directory.Exists(Application.StartupPath+"\\temp\\"))Directory.CreateDirectory(Application.StartupPath+"\\temp\\");
			fm.FileName = Application.StartupPath+"\\temp\\lxsds"+".htm";
			fm.ShowDialog(this);
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}	

		private void HelpBZ()
		{
			// Opens the SB011 topic of HELP.CHM, and does nothing if the help file is missing.
			if(File.Exists(Application.StartupPath+"\\HELP.CHM"))
				Help.ShowHelp(this,Application.StartupPath+"\\HELP.CHM","11其它申报表填写说明\\7SB011.htm");
		}
	}
}
