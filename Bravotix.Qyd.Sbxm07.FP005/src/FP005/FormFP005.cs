/*
 * Shows customs audit result details for each reported month and lets the user confirm them.
 * LoadZenmetorControl turns each filled nodeList entry into a tab holding a browser that renders
 * the received XML through JH003.xsl, and tags that tab with its month.
 * tabControl_SelectionChanged uses that tag, a JH004 file and the account's SSSX.xml to decide
 * whether buttonOK is enabled. Confirming writes a JH002 document under sbFileName in the ToSend
 * directory. GetDataFileList, DeleteToSendSbxm and GenerateSBKZRows work on that same name, which
 * is built from NsrEnvironment.CurDate, so they find the file only while CurDate gives the same
 * month.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using mshtml;
using AxSHDocVw;
using SHDocVw;
using Crownwood.Magic.Controls;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Sbxm07.JH002;

namespace Bravotix.Qyd.Sbxm07.FP005
{
	/// <summary>
	/// FormFP005 的摘要说明。
	/// </summary>
	public partial class FormFP005 : SbxmBase
	{
		private Panel panel1;
		private Button buttonOK;
		private Button buttonPrint;
		private Button buttonClose;
		private Panel panel2;
		private Crownwood.Magic.Controls.TabControl tabControl;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// One slot per month of a year; LoadZenmetorControl skips null slots, so only filled entries
		/// get a tab.
		/// </summary>
		private XmlNode[] nodeList=new XmlNode[12];
		
		public FormFP005()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Close returns Cancel to a modal caller, while OK carries no DialogResult and works
			// only through buttonOK_Click.
			buttonClose.DialogResult=DialogResult.Cancel;

			buttonPrint.Click += new EventHandler(buttonPrint_Click);

			// The tab control is built in code and fills panel2, below the button bar in panel1.
			tabControl=new Crownwood.Magic.Controls.TabControl();
			tabControl.Dock = DockStyle.Fill;
			tabControl.PositionTop=true;
			tabControl.BringToFront();
			panel2.Controls.Add(tabControl);			

		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFP005));
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.buttonPrint);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 48);
			this.panel1.TabIndex = 1;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(464, 16);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "关闭(&C)";
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrint.Location = new System.Drawing.Point(272, 16);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.TabIndex = 1;
			this.buttonPrint.Text = "打印(&P)";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(368, 16);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "确认(&C)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 48);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 462);
			this.panel2.TabIndex = 2;
			// 
			// FormFP005
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(560, 510);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFP005";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "海关稽核结果明细查询";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		


		#region 实装方法

		/// <summary>
		/// 装载申报表控件
		/// </summary>
		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

			AxWebBrowser ax;
			DateTime sbny;
			Crownwood.Magic.Controls.TabPage tabPage;
			for(int i=0;i<12;++i)
			{
				if(nodeList[i]==null) continue;
				// SBNY must be six digits, year then month; ParseExact throws on anything else,
				// and the remaining months are then not loaded.
				sbny=DateTime.ParseExact(nodeList[i]["SBNY"].InnerText,"yyyyMM",null);
				tabPage=new Crownwood.Magic.Controls.TabPage("报送月份("+sbny.ToString("yyyy年M月")+")");
				tabControl.TabPages.Add(tabPage);
				// tabControl_SelectionChanged reads this DateTime back to compare it with the
				// current month.
				tabPage.Tag=sbny;
				object nullobj=null;

				ax=new AxWebBrowser();
				ax.Dock=DockStyle.Fill;
				((System.ComponentModel.ISupportInitialize)(ax)).BeginInit();
				tabPage.Controls.Add(ax);
				ax.BringToFront();
				((System.ComponentModel.ISupportInitialize)(ax)).EndInit();
				// Navigating to about:blank gives the browser a document, so ax.Document can be
				// cast to IHTMLDocument2 below.
				ax.Navigate("about:blank",ref nullobj,ref nullobj,ref nullobj,ref nullobj);
				// The received file named by FILENAME is transformed with JH003.xsl from the Xsl
				// folder beside the executable.
				string html=TransferXml(System.IO.Path.Combine(NsrEnvironment.ReceivedDirectory,nodeList[i]["FILENAME"].InnerText),System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath,"Xsl"),"JH003.xsl"));
				mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2) ax.Document;
				doc.write(new object[]{"<HTML></HTML>"});
				doc.close();
				// An empty transform leaves a blank page but keeps the tab, so that month can
				// still be selected and confirmed.
				if(html==null||html==string.Empty)
				{
					object nullobj1=null;
					ax.Navigate("about:blank",ref nullobj1,ref nullobj1,ref nullobj1,ref nullobj1);
					continue;
				}
				// After writing, the message pump runs until the browser is idle, so each page
				// finishes before the next month's browser is created.
				doc.write(new object[]{html});
				while (ax.Busy) Application.DoEvents();
				
			}
			// The handler is attached only after every tab exists, so it does not run while pages
			// are still being added.
			tabControl.SelectionChanged+=new EventHandler(tabControl_SelectionChanged);
			// Called once by hand so the confirm button state matches the initially selected tab;
			// if no tab was added, SelectedTab is null here and confirmation is off.
			tabControl_SelectionChanged(tabControl,null);
		}

		private string sbFileName
		{
			get
			{
				// Joins the taxpayer id, SBXMDM twice and CurDate as year and month, giving
				// SB1_<id>_<code>_<code>_<yyyyMM>.xml.
				return "SB1_"+NsrBasicInfor.Nsrsbh+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.SBXMDM+"_"+NsrEnvironment.CurDate.ToString("yyyyMM")+".xml";
			}
		}


		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter cancels, and any answer other than Yes
			// returns without writing.
			if(MessageBox.Show(this,"如存在“留待继续比对”的数据，提前确认稽核结果将导致部分海关缴款书无法在当期抵扣，且每月只能确认一次。是否继续？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes) return;
			// The button is disabled before writing and is not re-enabled here, so a second click
			// cannot write again.
			this.buttonOK.Enabled=false;
			Bravotix.Qyd.Sbxm07.JH002.JH002 jh002 = new Bravotix.Qyd.Sbxm07.JH002.JH002();
			jh002.Head = new Bravotix.Qyd.Sbxm07.JH002.Head();
			jh002.Body = new Bravotix.Qyd.Sbxm07.JH002.Body();
			
			// JHYF is the month before CurDate; when CurDate is in January it becomes December of
			// the previous year.
			jh002.Body.JHYF = NsrEnvironment.CurDate.AddMonths(-1).ToString("yyyyMM");
			#region "写表头xml文件"

			// This Head replaces the empty one set above, and its SBNY and SBRQ use CurDate
			// itself, not the previous month.
			Bravotix.Qyd.Sbxm07.JH002.Head head=new Bravotix.Qyd.Sbxm07.JH002.Head();
			head.NSRSBH = NsrBasicInfor.Nsrsbh;
			head.NSRMC = NsrBasicInfor.Nsrmc;
			head.SBNY = NsrEnvironment.CurDate.ToString("yyyyMM");
			head.SBBMC = NsrEnvironment.SBXMMC;
			head.ZSXMMC = NsrEnvironment.SBSZ;
			head.SBBDM = NsrEnvironment.SBXMDM;
			head.SBBLX = "0";
			head.SBRQ =NsrEnvironment.CurDate.ToString("yyyyMMdd"); 
			head.SSQS = SSQS.ToString("yyyyMMdd");
			head.SSQZ = SSQZ.ToString("yyyyMMdd");
			head.ZSXMDM = NsrEnvironment.SBSZDM;
			head.SE = "0";
			jh002.Head = head;
			Bravotix.Qyd.Util.StaticLib.Serial(jh002, System.IO.Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName));

			#endregion "写表头xml文件"
			
			TriggerSaveEvent();
			TrigSendZenmetorEvent();
			
		}

		public override string[] GetDataFileList()
		{
			string path;
			// Only the ToSend folder selects ToSendDirectory; any other CurFolder value reads
			// SentDirectory.
			if(NsrEnvironment.CurFolder==FolderType.ToSend)
				path=NsrEnvironment.ToSendDirectory;
			else
				path=NsrEnvironment.SentDirectory;

			string[] fnameList = Directory.GetFiles(path,this.caFileSearchPattern);
			
			// The JH002 file path is appended last in every case, whether or not it exists or
			// already matched the pattern.
			string[] fname0List = new string[fnameList.Length+1];
			Array.Copy(fnameList,fname0List,fnameList.Length);
			fname0List[fname0List.Length-1] = System.IO.Path.Combine(path, sbFileName);
			
			return fname0List;
		}

		public override bool DeleteToSendSbxm()
		{
			string[] fList=GetDataFileList();
			// This deletes from whichever folder GetDataFileList chose, and File.Delete ignores a
			// missing path, so the appended name needs no check.
			foreach(string s in fList)
				File.Delete(s);
			return true;
		}

		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// The file is always copied from ToSendDirectory and overwrites any copy in path; it
			// throws if confirming has not written it yet.
			File.Copy(System.IO.Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),System.IO.Path.Combine(path,sbFileName),true);
			
			Bravotix.Qyd.Data.SBKZRow row = new Bravotix.Qyd.Data.SBKZRow();
			row.FILENAME=sbFileName;
			row.SBBDM=NsrEnvironment.SBXMDM;
			row.SBBMC=NsrEnvironment.SBXMMC;
			Bravotix.Qyd.Data.SBKZRow[] rows=new Bravotix.Qyd.Data.SBKZRow[]{row};
			return rows;
		}

		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sbxmAbs = new SbxmAbstract();
			sbxmAbs.Nsrmc = NsrEnvironment.Nsrmc;
			sbxmAbs.Nsrsbh = NsrBasicInfor.Nsrsbh;
			sbxmAbs.Sbbdm = NsrEnvironment.SBXMDM;
			sbxmAbs.Sbblx = "0";
			sbxmAbs.Sbbmc = NsrEnvironment.SBXMMC;
			sbxmAbs.SBNY = NsrEnvironment.CurDate.ToString("yyyyMM");
			sbxmAbs.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmAbs.SE = "0";
			sbxmAbs.SSQS = SSQS.ToString("yyyyMMdd");
			sbxmAbs.SSQZ = SSQZ.ToString("yyyyMMdd");
			// ZSXMDM is fixed here, whereas the Head written on confirm takes
			// NsrEnvironment.SBSZDM.
			sbxmAbs.ZSXMDM = "06";
			sbxmAbs.ZSXMMC = NsrEnvironment.SBSZ;
			return sbxmAbs;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			// Assumes each tab holds its browser as its first control; with no tab there is nothing to print.
			if(this.tabControl.SelectedTab==null) return;
			AxWebBrowser axWebBrowser=this.tabControl.SelectedTab.Controls[0] as AxWebBrowser;
			if(axWebBrowser.Document!=null)
			{
				object nullobj=null;
				axWebBrowser.ExecWB(OLECMDID.OLECMDID_PRINTPREVIEW,OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER,ref nullobj,ref nullobj);
			}
		}

		#endregion 实装方法


		private void tabControl_SelectionChanged(object sender, EventArgs e)
		{
			bool enabled=true;
			if(this.tabControl.SelectedTab==null)
			{
				this.buttonOK.Enabled=false;
				return;
			}
			DateTime tag=(DateTime)this.tabControl.SelectedTab.Tag;
			// A tab for the current reporting month can never be confirmed.
			if(tag.Year==NsrEnvironment.CurDate.Year&&tag.Month==NsrEnvironment.CurDate.Month)
				enabled=false;
			else
			{
				string path=NsrEnvironment.HedsjDirectory;
				// If a JH004 file for the previous month exists in the HEDSJ directory, confirming
				// is disabled.
				string[]fnames=Directory.GetFiles(path,"JH_"+NsrBasicInfor.Nsrsbh+"_JH004_"+NsrEnvironment.CurDate.AddMonths(-1).ToString("yyyyMM")+".xml");
				if(fnames.Length>0)
					enabled=false;
				else
				{
					path=System.IO.Path.Combine(NsrEnvironment.AccountDirectory,NsrEnvironment.Dzbszhh+"_SSSX.xml");
					XmlDocument xmldoc=new XmlDocument();
					// Without a resolver, loading does not fetch external DTDs or entities.
					xmldoc.XmlResolver=null;
					// The file is read with the system default code page unless a byte order mark
					// says otherwise.
					StreamReader sr=new StreamReader(path,System.Text.Encoding.Default);
					try
					{
						xmldoc.Load(sr);
					}
					finally
					{
						sr.Close();
					}
					// This looks up the JH002 status row for the current month, and a missing row
					// leaves the button enabled.
					XmlNode sbqkrow=xmldoc.DocumentElement.SelectSingleNode("/SSSX/SBQK/SBQKRow[SBXMDM='JH002' and SBNY='"+NsrEnvironment.CurDate.ToString("yyyyMM")+"']");
					if(sbqkrow!=null)
					{
						string dm=sbqkrow["SBQKDM"].InnerText;
						// Codes -1, 3000 or any code starting with 0 disable confirming; for
						// example, 0100 disables it and 2000 does not.
						if(dm!=null)if(dm=="-1"||dm=="3000"||dm.StartsWith("0"))enabled=false;
					}
				}
				
			}
			this.buttonOK.Enabled=enabled;
		}

	}
}
