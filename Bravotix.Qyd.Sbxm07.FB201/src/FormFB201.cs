/*
 * Shows one shared UserControlJBXX instance inside a scrolling panel and connects the toolbar's
 * save, print, preview, HTML export and import actions to it. LoadZenmetorData picks the saved
 * return for the current folder (ToSend or Sent). If no saved return is found in ToSend, it seeds
 * the rows from the newest history return of this form code, or else of SB054, under a header
 * whose period defaults to the previous month. Save builds a new header, lets the control fill the
 * body, can add a CA signature, and writes the XML to the ToSend directory. Data reaches the
 * control only through its properties, set before its own LoadZenmetorData is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB201;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.FB201
{
	/// <summary>
	/// 唯一标识：FormFB201 申报表清单基本信息
	/// </summary>
	public class FormFB201 : SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarRefresh;
		private System.Windows.Forms.ToolBarButton toolBarCheck;
		private System.Windows.Forms.ToolBarButton toolBarSearch;
		private System.Windows.Forms.ToolBarButton toolBarSeparator2;
		private System.Windows.Forms.ToolBarButton toolBarAttachment;
		private System.Windows.Forms.ToolBarButton toolBarAdd;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.ToolBarButton toolBarModify;
		private System.Windows.Forms.ToolBarButton toolBarAutofill;
		private System.Windows.Forms.ToolBarButton toolBarImport;
		private System.Windows.Forms.ToolBarButton toolBarSeparator3;
		private System.Windows.Forms.ToolBarButton toolBarCalc;
		private System.Windows.Forms.ToolBarButton toolBarSum;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		private System.Windows.Forms.ToolBarButton toolBarButtonDR;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Static, so RefreshToolBar can reach it without an instance; each constructor overwrites
		/// it, so it points at the save button of the most recently constructed form and is null
		/// until one exists.
		/// </summary>
		private static System.Windows.Forms.ToolBarButton toolBarButtonSave;
		/// <summary>
		/// 所属期起
		/// </summary>
		private DateTime ssqs = new DateTime();
		/// <summary>
		/// 所属期止
		/// </summary>
		private DateTime ssqz = new DateTime();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormFB201()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
			// The control is a single shared instance, and adding it to this panel takes it out of
			// any earlier parent's Controls collection.
			this.panel1.Controls.Add(UserControlJBXX.Instance);
			toolBarButtonSave = toolBarSave;
			// The period check is left to the Load event rather than run here, so it happens only
			// once the form is shown.
			this.Load += new EventHandler(FormFB201_Load);
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB201));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarRefresh = new System.Windows.Forms.ToolBarButton();
			this.toolBarCheck = new System.Windows.Forms.ToolBarButton();
			this.toolBarSearch = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarAttachment = new System.Windows.Forms.ToolBarButton();
			this.toolBarAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarModify = new System.Windows.Forms.ToolBarButton();
			this.toolBarAutofill = new System.Windows.Forms.ToolBarButton();
			this.toolBarImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarCalc = new System.Windows.Forms.ToolBarButton();
			this.toolBarSum = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDR = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panel1 = new System.Windows.Forms.Panel();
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
			this.toolBar.Size = new System.Drawing.Size(220, 41);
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
																						this.menuItemPrintPreview,
																						this.menuItemPageSetup,
																						this.menuItemConvert2HTML});
			// 
			// menuItemPrintPreview
			// 
			this.menuItemPrintPreview.Index = 0;
			this.menuItemPrintPreview.Text = "打印预览";
			this.menuItemPrintPreview.Click += new System.EventHandler(this.PrintPreview);
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
			this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
			// 
			// menuItemConvert2HTML
			// 
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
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
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(220, 268);
			this.panel1.TabIndex = 11;
			// 
			// FormFB201
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(220, 309);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormFB201";
			this.Text = "纳税人基础信息确认表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormTdsys_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by identity; any button not handled here, including all the
			// hidden ones, does nothing on click.
			if (e.Button.Equals(toolBarClose))
			{
				this.Close();
			}
			else if (e.Button.Equals(toolBarSave))
			{
				Save();
			}
			else if (e.Button.Equals(toolBarPrint))
			{
				Print();
			}
			else if (e.Button.Equals(toolBarPreview))
			{
				// PrintPreview ignores both arguments, so nulls are acceptable here.
				this.PrintPreview(null, null);
			}
			else if (e.Button.Equals(toolBarButtonDR))
			{
				Import();
			}
		}

		/// <summary>
		/// 获取申报文件名称
		/// </summary>
		private string sbFileName
		{
			// The name depends on Version, Nsrsbh, SBXMDM and SBNY, so a change to any of these
			// between load and save makes the two point at different files.
			get{
                // The form code appears twice in the name. The history search in LoadZenmetorFile uses
                // the same prefix, so both must change together.
                return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}
		/// <summary>
		/// 加载申报操作页面控件
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// The control is recentred first, so that layout matches the panel's current size
			// before the control reloads.
			FormTdsys_Resize(null, null);
			panel1.BackgroundImage = base.BackGroundImage;
			UserControlJBXX.Instance.BackgroundImage = base.BackGroundImage;
			UserControlJBXX.Instance.BackColor = base.BackGroundColor;
			UserControlJBXX.Instance.LoadZenmetorControl();
			
			// Import is enabled only while browsing the ToSend folder; in any other folder the
			// button is disabled.
			toolBarButtonDR.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
		}

		/// <summary>
		/// 刷新工具条按钮状态
		/// </summary>
		/// <param name="enabled">按钮可用状态</param>
		internal static void RefreshToolBar(bool enabled)
		{
			// Throws if called before any FormFB201 has been constructed, because the static field
			// is still null then.
			toolBarButtonSave.Enabled = enabled;
		}

		/// <summary>
		/// 尺寸改变时保持控件在中央
		/// </summary>
		private void FormTdsys_Resize(object sender, System.EventArgs e)
		{
			// Vertical example: a panel 268 high and a control 200 high give Top = (268-200)/2 =
			// 34; a control taller than the panel is pinned at Top 8. Horizontally, Left changes
			// only when the panel is wider than the control.
			if (this.panel1.Height > UserControlJBXX.Instance.Height)
				UserControlJBXX.Instance.Top = (this.panel1.Height - UserControlJBXX.Instance.Height) / 2;
			else
				UserControlJBXX.Instance.Top = 8;
			if (this.panel1.Width > UserControlJBXX.Instance.Width)
				UserControlJBXX.Instance.Left = (this.panel1.Width - UserControlJBXX.Instance.Width) / 2;
		}

		/// <summary>
		/// 打印
		/// </summary>
		private void Print()
		{
			// Print and PrintPreview build the printing system in exactly the same way, so a
			// change to one needs the same change in the other.
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string accountDir = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup fpage = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDir);
			fpage.ZenmetorPageSetup(ref ps);//获取打印页面格式
			// Landscape is forced only when no saved page setup exists for this form code; a saved
			// setup is applied as is.
			if (!fpage.ExistConfig)
			{
				ps.PageSettings.Landscape = true;//替代没有申报表页面格式配置情况
			}
			ContainerPrintLink cpl = new ContainerPrintLink(ps);
			// The draw area is the control's own size with 4 pixels added to the width, starting
			// at its top-left corner.
			cpl.DrawAreaSize = new System.Drawing.Size(UserControlJBXX.Instance.Width + 4, UserControlJBXX.Instance.Height);
			cpl.Container = UserControlJBXX.Instance;
			cpl.ContainerTopLeft = new Point(0, 0);
			cpl.Print();
		}

		/// <summary>
		/// 预览
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
			string accountDir = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup fpage = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDir);
			fpage.ZenmetorPageSetup(ref ps);//获取打印页面格式
			if (!fpage.ExistConfig)
			{
				ps.PageSettings.Landscape = true;//替代没有申报表页面格式配置情况
			}
			ContainerPrintLink cpl = new ContainerPrintLink(ps);
			cpl.DrawAreaSize = new System.Drawing.Size(UserControlJBXX.Instance.Width + 4, UserControlJBXX.Instance.Height);
			cpl.Container = UserControlJBXX.Instance;
			cpl.ContainerTopLeft = new Point(0, 0);
			cpl.PrintPreview(this);
		}
		
		/// <summary>
		/// 页面设置
		/// </summary>
		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string accountDir = NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup fpage = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(NsrEnvironment.SBXMDM, accountDir);
			fpage.ShowDialog();
		}

		/// <summary>
		/// 转成Html
		/// </summary>
		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint fhtp = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			fhtp.PrintControls = new Control[]{UserControlJBXX.Instance};
			// The temp folder under the startup path is created when missing. The output name is
			// fixed, so each conversion overwrites the previous HTML file.
			if (!Directory.Exists(Application.StartupPath + "\\temp\\")) Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
			
			fhtp.FileName = Application.StartupPath + "\\temp\\SB054.htm";
			fhtp.ShowDialog(this);
		}

		/// <summary>
		/// 获取待发送文件列表
		/// </summary>
		/// <returns>待发送文件列表</returns>
		public override string[] GetDataFileList()
		{
			// Any folder other than ToSend maps to the Sent directory.
			string dir = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			string[] sourceArray = Directory.GetFiles(dir, this.caFileSearchPattern);
			string[] fileArray = new string[sourceArray.Length + 1];
			Array.Copy(sourceArray, fileArray, sourceArray.Length);
			// The return file is appended after the matched CA files whether or not it exists. For
			// example, two matches give a three-element array with the return path at index 2.
			fileArray[fileArray.Length - 1] = Path.Combine(dir, sbFileName);
			return fileArray;
		}

		/// <summary>
		/// 删除待发送申报表及CA签名
		/// </summary>
		/// <returns>成功删除返回true</returns>
		public override bool DeleteToSendSbxm()
		{
			// File.Delete does not throw for a file that does not exist, so a missing return file
			// is skipped silently; any other I/O error propagates, and true is returned only when
			// no exception occurs.
			foreach (string file in GetDataFileList())
				File.Delete(file);
			return true;
		}

		/// <summary>
		/// 获取申报文件简要信息
		/// </summary>
		/// <returns>申报文件简要信息</returns>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract abstracts = new SbxmAbstract();
			abstracts.Nsrmc = NsrEnvironment.Nsrmc;
			abstracts.Nsrsbh = NsrBasicInfor.Nsrsbh;
			abstracts.Sbbdm = NsrEnvironment.SBXMDM;
			abstracts.Sbblx = "0";
			abstracts.Sbbmc = NsrEnvironment.SBXMMC;
			if (NsrEnvironment.SaveCASign)
			{
				// With CA signing on, both the code and the name get a suffix, so the abstract
				// lists the signature as part of the same entry.
				abstracts.Sbbdm += ",CASign";
				abstracts.Sbbmc += ",CA签名";
			}
			abstracts.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			abstracts.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			abstracts.SE = "0";
			// These come from the fields, so they reflect the last load or save, not what is
			// currently typed in the control.
			abstracts.SSQS = ssqs.ToString("yyyyMMdd");
			abstracts.SSQZ = ssqz.ToString("yyyyMMdd");
			abstracts.ZSXMDM = "";
			abstracts.ZSXMMC = "";
			abstracts.DZSE = "0";
			return abstracts;
		}

		/// <summary>
		/// 生成申报控制对象
		/// </summary>
		/// <param name="path">生成SBKZ的路径</param>
		/// <returns>申报控制对象数组</returns>
		public override SBKZRow[] GenerateSBKZRows(string path)
		{
			// The copy always comes from ToSend, whatever folder is being browsed, and overwrites
			// any file at the target; it throws if the return was never saved.
			File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName), Path.Combine(path, sbFileName), true);
			SBKZRow sbxm = new SBKZRow(); 
			sbxm.FILENAME = sbFileName;
			sbxm.SBBDM = NsrEnvironment.SBXMDM;
			sbxm.SBBMC = NsrEnvironment.SBXMMC;
			return new SBKZRow[]{sbxm};
		}

		/// <summary>
		/// 加载申报表数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Only the Sent folder reads from SentDirectory; every other folder reads from ToSend.
			string fileName = NsrEnvironment.CurFolder == FolderType.Sent ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
			LoadZenmetorFile(fileName);
		}

		/// <summary>
		/// 从指定文件加载申报表数据
		/// </summary>
		/// <param name="fileName">指定文件名</param>
		private void LoadZenmetorFile(string fileName)
		{
			NSRXXQRBHBCSJ sbxml = null;
			// A missing file leaves sbxml null, and so does a file that deserializes to some other
			// type, because the cast uses "as".
			if (File.Exists(fileName))
				sbxml = StaticLib.DeSerialize(fileName, typeof(NSRXXQRBHBCSJ)) as NSRXXQRBHBCSJ;
			// ZenmetorData gets the object as loaded, so it is null for a new return, even though
			// a default object is built below for the control.
			ZenmetorData = sbxml;
			// Set to true only when in ToSend with nothing loaded from the file.
			UserControlJBXX.Instance.ReadHD = (NsrEnvironment.CurFolder == FolderType.ToSend && sbxml == null);
			
			if (sbxml == null)
			{
				ZbRow[] rows = null;
				if (NsrEnvironment.CurFolder == FolderType.ToSend)
				{
					// 纳税人历史申报文件路径
					string[] files = Directory.GetFiles(NsrEnvironment.DataDirectory, "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "*.xml");
					// 查找纳税人最近申报过的FB201申报
					if (files.Length > 0)
					{
						// History names differ only in their trailing yyyyMM, so after sorting the
						// last entry is the latest period.
						Array.Sort(files);
						object fb201 = StaticLib.DeSerialize(files[files.Length - 1], typeof(NSRXXQRBHBCSJ));
						// Only the Datazb rows are carried over; the header is always rebuilt
						// below.
						if (fb201 is NSRXXQRBHBCSJ && (fb201 as NSRXXQRBHBCSJ).Body != null) rows = (fb201 as NSRXXQRBHBCSJ).Body.Datazb;
					}
					// 如果没有找到FB201申报，查找纳税人最近申报过的SB054申报
					if (rows == null)
					{
						// The SB054 fallback deserializes to the SB054 namespace's type, but its
						// Datazb rows are assigned to this form's rows.
						files = Directory.GetFiles(NsrEnvironment.DataDirectory, "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_SB054_SB054*.xml");
                        if (files.Length > 0)
                        {
							Array.Sort(files);
							object sb054 = StaticLib.DeSerialize(files[files.Length - 1], typeof(Bravotix.Qyd.Data.Zenmetor07.SB054.NSRXXQRBHBCSJ));
							if (sb054 is Bravotix.Qyd.Data.Zenmetor07.SB054.NSRXXQRBHBCSJ && (sb054 as Bravotix.Qyd.Data.Zenmetor07.SB054.NSRXXQRBHBCSJ).Body != null) rows = (sb054 as Bravotix.Qyd.Data.Zenmetor07.SB054.NSRXXQRBHBCSJ).Body.Datazb;
						}
					}
				}

				// Reached in the Sent folder too when the file is missing, giving an empty body
				// with a default header.
				sbxml = new NSRXXQRBHBCSJ();
				sbxml.Body = new Body();
				Head head = new Head();
				head.NSRSBH = NsrBasicInfor.Nsrsbh;
				head.NSRMC = NsrBasicInfor.Nsrmc;
				head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				// Subtracting Day-1 days gives the first day of SBNY's month, and one month back
				// gives the first day of the previous month. For an SBNY on day 15 of month M,
				// SSQS is day 1 of month M-1.
				head.SSQS = NsrEnvironment.SBNY.AddDays(1-NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");//默认填写上月
                // Subtracting Day days lands on the last day of the previous month, so the default
                // period covers exactly month M-1.
                head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
				sbxml.Head = head;
				sbxml.Body.Datazb = rows;
			}
			else if (NsrEnvironment.CurFolder == FolderType.ToSend)
			{
                // A return already saved in ToSend has its stored period replaced by the previous
                // month on every load; only Sent returns keep their stored period.
                sbxml.Head.SSQS = NsrEnvironment.SBNY.AddDays(1-NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");//默认填写上月
                sbxml.Head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
			}
			else if (sbxml.Head.SBRQ.Length > 8)
				sbxml.Head.SBRQ = sbxml.Head.SBRQ.Substring(0, 8);

			// ParseExact throws a FormatException unless the stored SSQS and SSQZ are exactly
			// eight yyyyMMdd digits; stored Sent values are passed in unchanged.
			ssqs = DateTime.ParseExact(sbxml.Head.SSQS, "yyyyMMdd", null);
			ssqz = DateTime.ParseExact(sbxml.Head.SSQZ, "yyyyMMdd", null);
			// Every property is assigned before the control's LoadZenmetorData, which reads them,
			// so that call must stay last.
			UserControlJBXX.Instance.NsrEnvironment = NsrEnvironment;
			UserControlJBXX.Instance.NsrBasicInfor = NsrBasicInfor;
			UserControlJBXX.Instance.ZenmetorData = sbxml;
			UserControlJBXX.Instance.SSQS = ssqs;
			UserControlJBXX.Instance.SSQZ = ssqz;
			UserControlJBXX.Instance.LoadZenmetorData();
		}
		
		private void Import()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "申报表文件(*.xml)|*.xml";
			ofd.Multiselect = false;
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				// The chosen file is loaded as if it were the current return, with the same
				// folder-based period rules; nothing is written until Save.
				LoadZenmetorFile(ofd.FileName);
				LoadZenmetorControl();
				// Any CA state held by the control is cleared after the import.
				UserControlJBXX.Instance.ClearCA();
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void Save()
		{
			// 数据检查
			if (!UserControlJBXX.Instance.Check()) return;
			// 所属期
			ssqs = UserControlJBXX.Instance.SSQS;
			// The period the user entered becomes the form's period, which GetSbxmAbstract reports
			// later.
			ssqz = UserControlJBXX.Instance.SSQZ;
			// 申报表对象
			NSRXXQRBHBCSJ sbxml = new NSRXXQRBHBCSJ();
			sbxml.Head = new Head();
			sbxml.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
			sbxml.Head.NSRMC = NsrBasicInfor.Nsrmc;
			sbxml.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxml.Head.SBBMC = NsrEnvironment.SBXMMC;
			sbxml.Head.ZSXMMC = ""; 
			sbxml.Head.SBBDM = NsrEnvironment.SBXMDM;
			// Save writes type "1" here, while GetSbxmAbstract reports "0".
			sbxml.Head.SBBLX = "1";
			sbxml.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxml.Head.ZSXMDM = "";
			sbxml.Head.SSQS = ssqs.ToString("yyyyMMdd");
			sbxml.Head.SSQZ = ssqz.ToString("yyyyMMdd");
			sbxml.Head.SE = "0";
			sbxml.Body = new Body();
			sbxml.Body.DataHead = new DataHead();
			sbxml.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
			// The control fills the rest of the body from its inputs into this object.
			UserControlJBXX.Instance.Save(sbxml);
			// 是否保存CA签名
			if (NsrEnvironment.SaveCASign)
			{
				string password = GetCAPassword();
				// A null password cancels the whole save: nothing is written, the save event is
				// not raised and no message is shown.
				if (password == null) return;
                
				sbxml.CASign = new CASign();
				// ZenmetorStream receives the return serialized with an empty CASign, before BDList is
				// filled. This is the content in place when GetCASignItem is called next, so the
				// order of these steps must be kept.
				ZenmetorStream = new MemoryStream();
				StaticLib.Serial(sbxml, ZenmetorStream);
				sbxml.CASign.BDList = new CASignItem[1];
				sbxml.CASign.BDList[0] = UserControlJBXX.Instance.GetCASignItem(password);
			}
			// When signing is on, the written file includes the CASign block; afterwards CASign is
			// cleared only on the in-memory object.
			StaticLib.Serial(sbxml, Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			sbxml.CASign = null;
			// The save event is raised only after the file has been written, so listeners can read
			// it.
			TriggerSaveEvent();

			MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// 检查申报所属期是否该月期限内
		/// </summary>
		private void FormFB201_Load(object sender, EventArgs e)
		{
			// Runs once per Load, after LoadZenmetorControl and LoadZenmetorData have set the
			// control's period only if the base class calls them before showing the form.
			UserControlJBXX.Instance.CheckSSQValid();
		}
	}
}
