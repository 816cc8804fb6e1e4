/*
 * Shows a declaration form: a toolbar above a scrolling panel that holds a UserControlJJSB, which
 * handles entry, printing, deletion and filling the saved document. The form overrides SbxmBase
 * hooks to decide whether the report may be opened, list and delete its data files, copy it for
 * sending, move it aside after failed verification and build its summary. Save gives the document
 * its header, lets the control fill in the body, optionally attaches a CA signature item and
 * serializes it into the to-send directory. Save, LoadZenmetorData, GenerateSBKZRows and
 * DeleteVerifyFailedFiles all find the file through sbFileName, and ssqs/ssqz give the period used
 * in the header, summary and control.
 */
using System;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
using System.Collections;

namespace Declarations.WasteFund
{
	public partial class FormSB074 : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		/// <summary>
		/// Made in the constructor rather than in InitializeComponent; printing, preview, deletion,
		/// saving and the tax amount SE all come from this control.
		/// </summary>
		private UserControlJJSB usercontrolJJSB;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSB074()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must run after InitializeComponent, because panelContent does not exist before
			// it.
			usercontrolJJSB=new UserControlJJSB();
			panelContent.Controls.Add(usercontrolJJSB);
			usercontrolJJSB.Location=new Point(0,0);
			// Gives the control a reference back to this form as its SbxmBase.
			usercontrolJJSB.ParentSbxmBase=this;
		}
		//ssqs和ssqz为当期申请所属期起始和结束日期
		private DateTime ssqs=System.DateTime.Now;//所属期起始日期
		/// <summary>
		/// Both fields take the clock time when the form is created, and nothing in this class sets
		/// them again, so the period written out and checked is that moment.
		/// </summary>
		private DateTime ssqz=System.DateTime.Now;//所属期结束日期
		/// <summary>
		/// The name is built from Version, the taxpayer id, SBXMDM twice and the period as yyyyMM.
		/// Every file operation in this class uses it, so saving, loading, copying and moving all
		/// point at the same file.
		/// </summary>
		private string sbFileName
		{
			get
			{
				return "SB"+Version+"_"+
					NsrBasicInfor.Nsrsbh+"_"+
					NsrEnvironment.SBXMDM+"_"+
					NsrEnvironment.SBXMDM+"_"+
					NsrEnvironment.SBNY.ToString("yyyyMM")+".xml";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) if(components != null) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB074));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarSave,
																						this.toolBarButtonDelete,
																						this.toolBarPrint,
																						this.toolBarPreview,
																						this.toolBarHelp,
																						this.toolBarClose});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(408, 41);
			this.toolBar1.TabIndex = 0;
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
			this.toolBarPrint.ToolTipText = "打印申报表";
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
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItemConvert2HTML
			// 
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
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
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(408, 316);
			this.panelContent.TabIndex = 1;
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 8;
			this.toolBarButtonDelete.Text = "删除";
			// 
			// FormSB074
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(408, 357);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormSB074";
			this.Text = "废弃电器电子产品处理基金申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormSB074_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSB074_Closing);
			this.Load += new System.EventHandler(this.FormSB074_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Runs the form on its own, outside any host.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FormSB074());
		}

		/// <summary>
		/// Returns an empty string when the report may be filled in, and otherwise a message giving
		/// the reason.
		/// </summary>
		public override string GetLoadError()
		{
			// Opening from the read-receipt folder skips every check.
			if (NsrEnvironment.CurFolder==FolderType.ReadReceiptFolder) return string.Empty;

			DJ_SZPM djSzpm=null;
			string[] djSzpmFiles=Directory.GetFiles(this.NsrEnvironment.HedsjDirectory,"*DJ_SZPM*.xml");
			if (djSzpmFiles.Length>0)
			{
				// Sorting makes the choice of file repeatable: when several match, the one that
				// sorts first alphabetically is used.
				Array.Sort(djSzpmFiles);
				djSzpm=StaticLib.DeSerialize(djSzpmFiles[0],typeof(DJ_SZPM)) as DJ_SZPM;
			}

			ArrayList szpmTable=new ArrayList();
			if (djSzpm!=null && djSzpm.SZPM!=null)
				foreach (DJ_SZPMRow row in djSzpm.SZPM)
					if (row.ZSXMDM=="67") szpmTable.Add(row);
			if (szpmTable.Count<=0) return "本月该申报表无核定信息，不能填写！";

			ArrayList normalSzpmTable=new ArrayList();
			DJ_SZPMRow tbRow=new DJ_SZPMRow();
			for(int i=0;i<szpmTable.Count;i++)
			{
				tbRow=szpmTable[i] as DJ_SZPMRow;
				// This is the same five-code filter that SB074Helper.ValidateSZPM2 applies.
				if(tbRow.ZSPMDM == "0100"
					||tbRow.ZSPMDM == "0200"
					||tbRow.ZSPMDM == "0300"
					||tbRow.ZSPMDM == "0400"
					||tbRow.ZSPMDM == "0500")
					normalSzpmTable.Add(tbRow);
			}
			if (normalSzpmTable.Count<=0) return "本月该申报表无核定信息，不能填写！";

			// Only the first matching row's JSSBNY is checked. If its first six characters sort
			// before the yyyyMM of ssqz, the report is refused; a null or empty value passes.
			string fromDate=(normalSzpmTable[0] as DJ_SZPMRow).JSSBNY;
			string toDate=this.ssqz.ToString("yyyyMM");
			if (fromDate!=null && fromDate!=string.Empty 
				&& string.Compare(fromDate.Substring(0,6),toDate)<0) 
				return "本月该申报表无核定信息，不能填写！";
			// Only months 1, 4, 7 and 10 are accepted. For example, month 5 gives 5 % 3 = 2, so it
			// is refused.
			if (NsrEnvironment.SBNY.Month %3!=1) return "该表为季度申报，本月不能填写！";
			return string.Empty;
		}

		/// <summary>
		/// Deletes every file GetDataFileList returns for the current folder and period, and always
		/// reports success.
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			string[] files=this.GetDataFileList();
			foreach (string file in files)
				File.Delete(file);
			return true;
		}

		public override string[] GetDataFileList()
		{
			string to_send_directory;
			// Any folder other than the to-send folder, the read-receipt folder included, lists
			// from the sent directory.
			if (NsrEnvironment.CurFolder==FolderType.ToSendFolder)
				to_send_directory=NsrEnvironment.ToSendDirectory;
			else
				to_send_directory=NsrEnvironment.SentDirectory;
			// Matches any name that contains SB074 and the declaration month as yyyyMM.
			string[] fileList=Directory.GetFiles(to_send_directory,"*SB074*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
			return fileList;
		}

		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies the saved file into the package directory and overwrites any copy already
			// there; it returns a single control row naming that file.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),Path.Combine(path,sbFileName),true);	
			SBKZRow sbkzRow=new SBKZRow();
			sbkzRow.FILENAME=sbFileName;
			sbkzRow.SBBDM=NsrEnvironment.SBXMDM;
			sbkzRow.SBBMC=NsrEnvironment.SBXMMC;
			return new SBKZRow[]{sbkzRow};
		}
		public override void DeleteVerifyFailedFiles()
		{
			string error_folder=Path.Combine(NsrEnvironment.DataDirectory,"000");
			if (!Directory.Exists(error_folder))
				Directory.CreateDirectory(error_folder);

			// The file is moved to DataDirectory\000 under the report code plus yyyyMM, with no
			// extension.
			string file_name=Path.Combine(error_folder,NsrEnvironment.SBXMDM+NsrEnvironment.SBNY.ToString("yyyyMM"));
			// An older file is deleted first, because File.Move throws when the destination
			// already exists.
			if (File.Exists(file_name))
				File.Delete(file_name);
			File.Move(Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName),file_name);

			// Removes the CA files in the to-send directory that match the base class search
			// pattern.
			string[] ca_files=Directory.GetFiles(NsrEnvironment.ToSendDirectory,this.caFileSearchPattern);
			foreach (string file in ca_files)
				File.Delete(file);
		}

		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract sbxmAbstract=new SbxmAbstract();
			sbxmAbstract.Nsrmc=NsrEnvironment.Nsrmc;
			sbxmAbstract.Nsrsbh=NsrBasicInfor.Nsrsbh;
			sbxmAbstract.Sbbdm="SB074,FQDQDZSBZB,FQDQDZSBZBFB1,FQDQDZSBZBFB2";
			sbxmAbstract.Sbblx="0";
			sbxmAbstract.Sbbmc="SB074,FQDQDZSBZB,FQDQDZSBZBFB1,FQDQDZSBZBFB2";
			// When signing is on, the CASign part is added to both the code list and the name
			// list.
			if (NsrEnvironment.SaveCASign)
			{
				sbxmAbstract.Sbbdm+=",CASign";
				sbxmAbstract.Sbbmc+=",CA签名";
			}
			sbxmAbstract.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// SE comes from the control's current value, so it matches the last save only if
			// nothing has changed since.
			sbxmAbstract.SE=usercontrolJJSB.SE.ToString();
			sbxmAbstract.ZSXMDM="67";
			sbxmAbstract.ZSXMMC="废弃电器电子产品处理基金申报表";	
			sbxmAbstract.SSQS=ssqs.ToString("yyyyMMdd");
			sbxmAbstract.SSQZ=ssqz.ToString("yyyyMMdd");
			return sbxmAbstract;
		}

		public override void LoadZenmetorData()
		{
			// The cached data and the loaded flag are cleared before the new file is read.
			this.ZenmetorData=null;
			this.ZenmetorControlLoaded=false;

			usercontrolJJSB.NsrBasicInfor=NsrBasicInfor;
			usercontrolJJSB.NsrEnvironment=NsrEnvironment;
			// The control gets the taxpayer, the environment and the period before the file is
			// loaded.
			usercontrolJJSB.SSQS=ssqs; usercontrolJJSB.SSQZ=ssqz;
			usercontrolJJSB.ZenmetorData=null;

			// Receipts are read from the sent directory; every other folder reads the to-send
			// copy.
			string zenmetor_path=NsrEnvironment.CurFolder==FolderType.ReadReceiptFolder?
				Path.Combine(NsrEnvironment.SentDirectory,sbFileName):
				Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName);
			LoadZenmetorFile(zenmetor_path);
		}

		public override void LoadZenmetorControl()
		{
			panelContent.BackgroundImage=BackGroundImage;
			panelContent.BackColor=BackGroundColor;
			usercontrolJJSB.BackgroundImage=BackGroundImage;
			usercontrolJJSB.BackColor=BackGroundColor;
			usercontrolJJSB.LoadZenmetorControl();
			// Saving is allowed only in the to-send folder; other folders show the report
			// read-only.
			toolBarSave.Enabled=NsrEnvironment.CurFolder==FolderType.ToSendFolder;
		}

		private void FormSB074_Load(object sender, System.EventArgs e)
		{
		}

		private void FormSB074_Resize(object sender, System.EventArgs e)
		{
			// Centres the control vertically when the panel is taller, else puts it 8 pixels from
			// the top. For example, a 316-high panel and a 200-high control give Top = 58.
			if (panelContent.Height > usercontrolJJSB.Height)
				usercontrolJJSB.Top=(panelContent.Height-usercontrolJJSB.Height) / 2;
			else
				usercontrolJJSB.Top=8;

			// When the panel is narrower than the control, Left stays as it is and the panel
			// scrolls.
			if (panelContent.Width > usercontrolJJSB.Width)
				usercontrolJJSB.Left=(panelContent.Width-usercontrolJJSB.Width) / 2;
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(toolBarClose)) Close();
			else if(e.Button.Equals(toolBarSave)) Save();
			else if(e.Button.Equals(toolBarPreview)) PrintPreview();
			else if(e.Button.Equals(toolBarPrint)) Print();
			else if(e.Button.Equals(toolBarHelp)) Help();
			else if(e.Button.Equals(toolBarButtonDelete)) usercontrolJJSB.Delete();
		}

		private void PrintPreview()
		{
			usercontrolJJSB.PrintPreview();
		}

		private void Print()
		{
			usercontrolJJSB.Print();
		}

		private void Help()
		{
			System.Windows.Forms.Help.ShowHelp(this,"help.chm","11其它申报表填写说明\\11SB016.htm");
		}

		private void PageSetup(object sender, System.EventArgs e)
		{
			FormZenmetorPageSetup fsp = new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory);
			fsp.ShowDialog();
		}

		private void menuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			PrintPreview();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			PageSetup(sender, e);
		}

		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			FormHtmlPrint frmHtmlPrint = new FormHtmlPrint();
			frmHtmlPrint.PrintControls = new Control[1];
			// Scrolling back to the origin before export, so the whole control is captured from
			// its top-left corner.
			usercontrolJJSB.AutoScrollPosition = new System.Drawing.Point(0, 0);
			frmHtmlPrint.PrintControls[0] = usercontrolJJSB;
			// Creates a temp folder under the startup path if it is missing; each export writes to
			// the same file name there.
			if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
				Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			frmHtmlPrint.FileName = Application.StartupPath + "\\temp\\Sb073.htm";
			frmHtmlPrint.ShowDialog(this);
		}

		/// <summary>
		/// Builds the header from the environment and the period fields, then lets the control
		/// write its sections into the same document.
		/// </summary>
		private void Save()
		{
			ReturnDocument zenmetorData=new ReturnDocument();
			DataHead head=new DataHead();
			head.TaxpayerName=NsrBasicInfor.Nsrmc;
			head.TaxpayerId=NsrBasicInfor.Nsrsbh;
			head.ReportCode=NsrEnvironment.SBXMDM;
			head.ReportName=NsrEnvironment.SBXMMC;
			head.ReportType="0";
			head.ReportPeriod=NsrEnvironment.SBNY.ToString("yyyyMM");
			head.PeriodStart=ssqs.ToString("yyyyMMdd");
			head.PeriodEnd=ssqz.ToString("yyyyMMdd");
			head.ReportDate=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			head.TaxItemCode="67";
			head.TaxItemName=NsrEnvironment.SBSZ;
			zenmetorData.Head=head;
			usercontrolJJSB.Save(zenmetorData);
			// TaxAmount is set only after the control's Save has run, so it takes SE as it stands
			// after that call.
			head.TaxAmount=this.usercontrolJJSB.SE.ToString();

			if (NsrEnvironment.SaveCASign)
			{
				// The stream holds the document serialized before the signature is attached.
				this.ZenmetorStream=new MemoryStream();
				StaticLib.Serial(zenmetorData,this.ZenmetorStream);
				string caPassword=base.GetCAPassword();
				// If no password comes back, the method returns before writing, so nothing is
				// saved and no message is shown.
				if (caPassword==null) return;
				zenmetorData.CASign=new CASign();
				zenmetorData.CASign.BDList=new CASignItem[1];
				zenmetorData.CASign.BDList[0]=usercontrolJJSB.GetCASignItem(caPassword);
			}
			try
			{
				StaticLib.Serial(zenmetorData,Path.Combine(NsrEnvironment.ToSendDirectory,sbFileName));
				StaticLib.PromptMsg("申报表保存成功！\r\n税额："+usercontrolJJSB.SE.ToString("#,##0.#0")+"元");
				// The save event fires only after serialization succeeds; errors are logged and
				// shown, not rethrown.
				base.TriggerSaveEvent();
			}
			catch(Exception ex)
			{
				StaticLib.WrtieErrorLog(ex.ToString());
				StaticLib.ErrMsg("申报表保存失败，原因： "+ex.ToString());
			}
		}
		/// <summary>
		/// Yes saves and then lets the window close, whether or not the save succeeded. No closes
		/// without saving. Cancel keeps the window open.
		/// </summary>
		private bool IsCloseReady()
		{
			if (usercontrolJJSB.Modified)
			{
				DialogResult dlgResult=MessageBox.Show("申报表已修改，要保存吗？","保存提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if (dlgResult==DialogResult.Yes) this.Save();
				if (dlgResult==DialogResult.Cancel) return false;
			}
			return true;
		}

		private void FormSB074_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The unsaved-changes prompt appears only in the to-send folder; elsewhere the window
			// always closes.
			if (NsrEnvironment.CurFolder==FolderType.ToSendFolder)
			{
				if (!IsCloseReady()) e.Cancel=true;
			}
		}
	}
}
