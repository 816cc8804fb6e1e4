/*
 * Hosts a tax-return editor control inside a scrolling panel and connects it to the surrounding
 * SbxmBase framework. LoadZenmetorData clears the shared ZenmetorData and passes the editor the
 * environment, taxpayer info, file name, background and folder rules. LoadZenmetorControl then
 * fills the editor from the first matching saved XML file in the outbox or the sent folder. The
 * toolbar, the preview drop-down menu, F1 and Ctrl+S all call the editor's save, print, preview,
 * page setup and help, or this form's XML import and HTML export. The form and the editor always
 * hold the same ZenmetorData object. Closing asks whether to save unsaved edits.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.Tdzzs
{
	/// <summary>土地增值税申报</summary>
	public class FormTdzzs :SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarClose;
        private UserControlTdzzs zenmetorTdzzs;
		private System.Windows.Forms.Panel panelTdzzs;
		private System.Windows.Forms.StatusBar statusBarPrompt;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		/// <summary>
		/// Checked in LoadZenmetorData: when true, that method closes the form and resets the flag
		/// instead of loading.
		/// </summary>
		private bool isCancel = false;

		#region 构造函数
		public FormTdzzs()
		{
			InitializeComponent();
            // The editor is created after InitializeComponent because panelTdzzs exists only from
            // that point on.
            zenmetorTdzzs = new UserControlTdzzs();
            this.panelTdzzs.Controls.Add(zenmetorTdzzs);
            zenmetorTdzzs.ParentSbxmBase = (SbxmBase)this;
			this.Load += new EventHandler(FormTdzzs_Load);
		}
		#endregion 

		#region Component Designer generated code
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTdzzs));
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
			this.statusBarPrompt = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panelTdzzs = new System.Windows.Forms.Panel();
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
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(392, 41);
			this.toolBar.TabIndex = 3;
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
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new System.Drawing.Point(0, 383);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							   this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new System.Drawing.Size(392, 22);
			this.statusBarPrompt.TabIndex = 4;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 376;
			// 
			// panelTdzzs
			// 
			this.panelTdzzs.AutoScroll = true;
			this.panelTdzzs.BackColor = System.Drawing.SystemColors.Info;
			this.panelTdzzs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTdzzs.BackgroundImage")));
			this.panelTdzzs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTdzzs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTdzzs.Location = new System.Drawing.Point(0, 41);
			this.panelTdzzs.Name = "panelTdzzs";
			this.panelTdzzs.Size = new System.Drawing.Size(392, 342);
			this.panelTdzzs.TabIndex = 5;
			// 
			// FormTdzzs
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(392, 405);
			this.Controls.Add(this.panelTdzzs);
			this.Controls.Add(this.statusBarPrompt);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormTdzzs";
			this.Text = "FormTdzzs";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormTdzzs_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTdzzs_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 属性
		/// <summary>
		/// The name embeds the project code twice; the lookups in LoadZenmetorControl and
		/// DeleteToSendSbxm match only the code followed by "_" and yyyyMM, so this layout must
		/// stay in step with those patterns.
		/// </summary>
		private string sbFileName
		{
			get
			{
				return "SB" + this.Version + "_" + NsrBasicInfor.Nsrsbh + "_" + this.NsrEnvironment.SBXMDM + "_" + this.NsrEnvironment.SBXMDM + "_" + this.NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			}
		}
		#endregion

		#region 自定义函数
		private bool SetHdZspm()
		{
			// Only the first file whose name matches is read, even if several files match.
			string[] colhdsjFile=System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*DJ_SZPM*.xml");
			Bravotix.Qyd.Data.Hd07.DJ_SZPM DJ_SZPM =new Qyd.Data.Hd07.DJ_SZPM();
			if(colhdsjFile.Length==0)
			{
				MessageBox.Show("系统找不到税种项目核定信息文件","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			Bravotix.Qyd.Data.Hd07.DJ_SZPM.DeSerial(colhdsjFile[0],out DJ_SZPM);
			for(int n=0;n<DJ_SZPM.SZPM.Length;n++)
			{
				if(DJ_SZPM.SZPM[n].ZSXMDM=="15")
				{
					if(DJ_SZPM.SZPM[n].JSSBNY==null || DJ_SZPM.SZPM[n].JSSBNY=="")
					{
						this.zenmetorTdzzs.Zspm=DJ_SZPM.SZPM[n].ZSPMDM;
						return true;
					}
					else
					{
						// Builds the first day of the month before SBNY. For an SBNY on day 15,
						// AddDays(-14) gives day 1, and AddMonths(-1) steps back one month. JSSBNY
						// parses to the first of its month, so an end month equal to the previous
						// month or later still counts.
						if(System.DateTime.ParseExact(DJ_SZPM.SZPM[n].JSSBNY,"yyyyMM",null)>=this.NsrEnvironment.SBNY.AddDays(-this.NsrEnvironment.SBNY.Day+1).AddMonths(-1))
						{
							this.zenmetorTdzzs.Zspm=DJ_SZPM.SZPM[n].ZSPMDM;
							return true;
						}
					}
				}
			}
			// Reached when no item with code "15" is still current, which leaves the editor's Zspm
			// unchanged.
			return false;
		}
		/// <summary>
		/// Returns false when the user cancels or the save fails. "No" discards the edits, and
		/// "Yes" saves before closing.
		/// </summary>
		private bool IsCloseReady()
		{
			if(this.zenmetorTdzzs.Modified)
			{
				DialogResult res=MessageBox.Show("申报表已被修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(res==DialogResult.Yes)
				{
					if(!this.zenmetorTdzzs.Save(this.ZenmetorData))return false;
					this.TriggerSaveEvent();
				}
				if(res==DialogResult.Cancel)
					return false;
			}
			return true;
		}
		#endregion

		#region 事件处理函数
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button's position in Buttons, which follows the AddRange order in
			// InitializeComponent: 0 save, 1 print, 2 preview, 3 import, 4 help, 5 close.
			// Reordering the buttons changes what each one does.
			switch(this.toolBar.Buttons.IndexOf(e.Button))
			{
				case 0: 
					if(this.zenmetorTdzzs.Save(this.ZenmetorData))this.TriggerSaveEvent();break; 
				case 1: 
					this.zenmetorTdzzs.Print();break;
				case 2: 
					this.zenmetorTdzzs.PrintPreview();break;
                case 3:
                    this.Import();break;
				case 5: 
					this.Close();break;
				case 4: 
					this.zenmetorTdzzs.HelpBZ();break;
			}
		}
		private void Import()
		{
			OpenFileDialog fileDialog=new OpenFileDialog();
			fileDialog.Filter="申报表文件(*.xml)|*.xml";
			fileDialog.Multiselect=false;
			if(fileDialog.ShowDialog(this)==DialogResult.OK)
			{
				System.IO.StreamReader sr = null;
				try
				{
					// Import files are decoded as GB2312, not with the reader's default encoding.
					sr = new System.IO.StreamReader(fileDialog.FileName,System.Text.Encoding.GetEncoding("gb2312"));
					System.Xml.Serialization.XmlSerializer xmlSer=new System.Xml.Serialization.XmlSerializer(typeof(Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs));
					System.Xml.XmlReaderSettings readerSettings=new System.Xml.XmlReaderSettings();
					// DTD declarations are skipped, and with a null resolver no external resources
					// are fetched while parsing.
					readerSettings.DtdProcessing=System.Xml.DtdProcessing.Ignore;
					readerSettings.XmlResolver=null;
					Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs tdzzs=(Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs)xmlSer.Deserialize(System.Xml.XmlReader.Create(sr,readerSettings));
					// The form and the editor are given the same object, so later saves use the
					// imported data.
					this.zenmetorTdzzs.ZenmetorData=this.ZenmetorData=tdzzs;
				}
				catch(Exception err)
				{
					// A bad file is logged and reported, and the current data is left as it was.
					Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(err.ToString());
					Bravotix.Qyd.Util.StaticLib.ErrMsg(err.ToString());
				}
				finally
				{
					if(sr!=null){sr.Close();}
				}
				// ReadXml runs even when deserialisation failed, so the editor is refreshed from
				// whatever ZenmetorData it already holds.
				this.zenmetorTdzzs.ReadXml();
			}
		}
		public override void LoadZenmetorData()
		{
			// Clears any previous data first. LoadZenmetorControl later reloads it from disk when a
			// saved file exists.
			this.zenmetorTdzzs.ZenmetorData=this.ZenmetorData=null;
			this.zenmetorTdzzs.NsrEnvironment=this.NsrEnvironment;
			this.zenmetorTdzzs.NsrBasicInfor=this.NsrBasicInfor;
			this.zenmetorTdzzs.SbFileName=this.sbFileName;

			if(this.BackGroundImage!=null)
			{
				this.panelTdzzs.BackgroundImage=this.BackGroundImage;
			}
			// The editor takes the panel's image, which is the base's BackGroundImage when one is
			// set and the designer resource otherwise.
			this.zenmetorTdzzs.imgGroundColor=this.panelTdzzs.BackgroundImage;
			this.zenmetorTdzzs.colorGround=this.BackGroundColor;
			// Transparent is not passed on; the editor paints with White instead.
			if(this.BackGroundColor==Color.Transparent)
			{
				this.zenmetorTdzzs.colorGround=Color.White;
			}
			this.zenmetorTdzzs.Enabled=true;
			this.zenmetorTdzzs.NewModified=true;
			this.toolBarSave.Enabled=true;
			this.zenmetorTdzzs.Browsed=false;
			if(isCancel)
			{
				this.Close();
				isCancel=false;
			}
			else
			{
				// Saving and importing are allowed only when the outbox is open.
				// LoadZenmetorControl disables saving again for the sent folder.
				this.toolBarSave.Enabled=this.toolBarButtonImport.Enabled=(this.NsrEnvironment.CurFolder==FolderType.Outbox);
				this.zenmetorTdzzs.Top=10;
				// Centres on a fixed width of 896. For example, a form Width of 1000 gives left
				// 52, and a Width of 800 gives -48, which becomes 10.
				int left=(this.Width-896)/2;
				if(left<0)
				{
					left=10;
				}
				this.zenmetorTdzzs.Left=left;
				this.zenmetorTdzzs.StatusBarPrompt=statusBarPrompt;
				this.zenmetorTdzzs.LoadZenmetorData();
			}
		}
		public override string GetLoadError()
		{
			// An empty string means loading may go on. Browsing the sent folder never fails here.
			if(this.NsrEnvironment.CurFolder==FolderType.Outbox && !this.zenmetorTdzzs.ExistHD)return "本月该申报表无核定信息，不能填写！";
			return string.Empty;
		}
		public override void LoadZenmetorControl()
		{
			// Same condition as GetLoadError: an outbox return with no assessment data is not
			// loaded.
			if(this.NsrEnvironment.CurFolder==FolderType.Outbox && !this.zenmetorTdzzs.ExistHD)return;
			this.zenmetorTdzzs.LoadZenmetorControl();
			string[] existFiles;
			string path;
			if(this.NsrEnvironment.CurFolder==FolderType.Outbox)
			{
				this.Text="发件箱\\"+this.NsrEnvironment.SBNY.Year+"年"+this.NsrEnvironment.SBNY.Month+"月\\"+this.NsrEnvironment.SBXMMC;
				path=this.NsrEnvironment.ToSendDirectory;
				this.zenmetorTdzzs.initcolor();
			}
			else
			{
				this.Text="已发件\\"+this.NsrEnvironment.SBNY.Year+"年"+this.NsrEnvironment.SBNY.Month+"月\\"+this.NsrEnvironment.SBXMMC;
				this.zenmetorTdzzs.Browsed=true;
				path=this.NsrEnvironment.SentDirectory;
				this.toolBarSave.Enabled=false;
			}
			// The pattern matches the tail "code_yyyyMM.xml" of sbFileName, so files from other
			// taxpayer IDs in the folder can match too. Only the first match is loaded.
			existFiles=System.IO.Directory.GetFiles(path,"SB*"+this.NsrEnvironment.SBXMDM+"_"+this.NsrEnvironment.SBNY.ToString("yyyyMM")+".xml");
			if(existFiles.Length>0)
			{
				this.zenmetorTdzzs.ZenmetorData=this.ZenmetorData=StaticLib.DeSerialize(existFiles[0],typeof(Bravotix.Qyd.Data.Zenmetor07.Tdzzs.Tdzzs));
				// NewModified false marks data loaded from disk. When no file exists it stays
				// true, meaning a new return.
				this.zenmetorTdzzs.NewModified=false;
			}
			else this.zenmetorTdzzs.NewModified=true;
			this.zenmetorTdzzs.ReadXml();
		}
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			string filePath=this.NsrEnvironment.ToSendDirectory;
			// Each outbox file with the taxpayer ID, the project code and the month in its name is
			// copied into path, overwriting any existing copy. Each copy gets one SBKZRow that
			// holds only the file name. Returns null when nothing matches.
			string[] existFiles=System.IO.Directory.GetFiles(filePath,"SB*"+this.NsrBasicInfor.Nsrsbh+"*"+this.NsrEnvironment.SBXMDM+"*"+this.NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
			if(existFiles.Length>0)
			{
				ArrayList SBKZRows=new ArrayList();
				foreach(string sbFile in existFiles)
				{
					System.IO.FileInfo sbFileInfo=new System.IO.FileInfo(sbFile);
					string newFileName=System.IO.Path.Combine(path,sbFileInfo.Name);
					sbFileInfo.CopyTo(newFileName,true);
					SBKZRow row=new SBKZRow();
					row.SBBDM=this.NsrEnvironment.SBXMDM;
					row.SBBMC=this.NsrEnvironment.SBXMMC;
					row.FILENAME=sbFileInfo.Name;
					SBKZRows.Add(row);
				}
				return(SBKZRow[])SBKZRows.ToArray(typeof(SBKZRow));
			}
			return null;
		}
		public override string[] GetDataFileList()
		{
			string path;
			if(this.NsrEnvironment.CurFolder==FolderType.Outbox)
				path=this.NsrEnvironment.ToSendDirectory;
			else 
				path=this.NsrEnvironment.SentDirectory;
            string[] existFiles;
            // Any project code other than SB012 is searched as SB023. Returns null rather than an
            // empty array when no file matches.
            if (NsrEnvironment.SBXMDM == "SB012")
                existFiles = System.IO.Directory.GetFiles(path, "*SB012*" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            else
                existFiles = System.IO.Directory.GetFiles(path, "*SB023*" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            if (existFiles.Length > 0)
                return existFiles;
            else
                return null;
		}
		public override bool DeleteToSendSbxm()
		{
            try
            {
                string[] sbFiles;
                // Deletes outbox files ending in "SB012_yyyyMM.xml" or "SB023_yyyyMM.xml". Files
                // removed before an exception stay deleted even though false is returned.
                if (NsrEnvironment.SBXMDM == "SB012")
                    sbFiles = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB012_" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                else
                    sbFiles = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB023_" + this.NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml");
                for (int i = 0; i < sbFiles.Length; i++)
                    System.IO.File.Delete(sbFiles[i]);
                // Clearing Zspm and setting NewModified marks the return as new after deletion.
                this.zenmetorTdzzs.Zspm = "";
                zenmetorTdzzs.NewModified = true;
                return true;
            }
            catch (System.Exception err)
            {
                Bravotix.Qyd.Util.StaticLib.WrtieErrorLog(err.ToString());
                System.Windows.Forms.MessageBox.Show("删除申报数据时发生错误！" + err.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
		}

		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			// Returns the editor's summary object directly.
			return this.zenmetorTdzzs.SbxmAbstract;
		}
		#endregion

		#region 重置基类的过程
		/// <summary>快捷键命令处理函数</summary>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			// F1 shows help but is still passed to the base class below.
			if(keyData.Equals(Keys.F1))this.zenmetorTdzzs.HelpBZ();
			// Ctrl+S is detected by summing the enum values, which equals Keys.Control | Keys.S.
			// It saves while the save button is enabled, and the save event is raised only when
			// Save reports success; the key is still passed on to the base class.
			if(keyData.GetHashCode()==Keys.S.GetHashCode()+Keys.Control.GetHashCode() && this.toolBarSave.Enabled)
			{
				if(this.zenmetorTdzzs.Save(this.ZenmetorData))this.TriggerSaveEvent();
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		#region 窗体及控件事件处理
		private void FormTdzzs_Resize(object sender, System.EventArgs e)
		{
			int left;
			// Forms narrower than 850 pin the editor to the left. Otherwise it is centred by its
			// actual width, so a Width of 1000 with an editor 896 wide gives 52. Top is reset to 0
			// each time, replacing the Top set in Load and LoadZenmetorData.
			if(this.Width<850)left=0;
			else left=(this.Width-this.zenmetorTdzzs.Width)/2;
			if(left<0)left=0;
			this.zenmetorTdzzs.Location=new Point(left,0);
		}

		private void FormTdzzs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Lets the close proceed when the form is ready to close; otherwise the
			// close is cancelled.
			if(!this.IsCloseReady())e.Cancel=true;
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			//打印预览
			this.zenmetorTdzzs.PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			//页面设置
			this.zenmetorTdzzs.PageSetup();
		}

		private void Output() 
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint frmHtmlPrint=new Bravotix.Qyd.AppForms.FormHtmlPrint();
			frmHtmlPrint.PrintControls=new System.Windows.Forms.Control[1];
			// Only panelTdzzs is exported. The HTML file goes into a temp folder under the startup
			// path, and the folder is created when it is missing.
			frmHtmlPrint.PrintControls[0]=this.panelTdzzs;
			if(!System.IO.Directory.Exists(Application.StartupPath+"\\temp\\"))
				System.IO.Directory.CreateDirectory(Application.StartupPath+"\\temp\\");
			frmHtmlPrint.FileName=Application.StartupPath+"\\temp\\tdzzs.htm";
			frmHtmlPrint.ShowDialog(this);
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			//转成HTML
			this.Output();
		}

		private void FormTdzzs_Load(object sender, System.EventArgs e)
		{
			this.panelTdzzs.AutoScroll=false;
			// When the editor is shorter than the panel, it is placed a quarter of the spare
			// height down. For example, a panel 342 high and an editor 200 high give Top 35.
			// Otherwise Top is 4.
			if(this.zenmetorTdzzs.Height<this.panelTdzzs.Height)
				this.zenmetorTdzzs.Top=(this.panelTdzzs.Height-this.zenmetorTdzzs.Height)/4;
			else
				this.zenmetorTdzzs.Top=4;			
			this.panelTdzzs.AutoScroll=true;
		}
		#endregion
	}
}
