/*
 * Drives the entry, save, load, print and submission flow of one tax return whose data is spread
 * across three tabbed input pages: the main return, a sales detail list and a deductions page.
 * Each tab page holds a panel, and each panel holds one UserControlSBXMBase, and every loop here
 * reaches a page's control through that two-level nesting. LoadZenmetorData gives the pages their
 * context and the data file, and LoadZenmetorControl then renders them and sets the toolbar for
 * the current folder. Save asks every page to write its part into one XfsjyxfpSB object,
 * optionally adds per-page CA signature items, and serializes it to the to-send directory under
 * sbFileName. The same name is used to find the file again for loading, deleting and building the
 * submission control rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB068
{
	/// <summary>
	/// 小汽车消费税纳税申报表
	/// </summary>
	public class FormSB068 : SbxmBase
	{
		//保存各子页面指针
		private Hashtable tabPageTable=new Hashtable();
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent; its pages are looked up by
		/// position when saving, signing and loading.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		/// <summary>
		/// Owns timer1, so disposing it also releases the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 申报表所在的文件名
		/// </summary>
		private string sbFileName
		{
			// The name joins Version, the taxpayer id, the SBXMDM code twice and the yyyyMM period
			// with underscores. Save, LoadZenmetorData and GenerateSBKZRows all rebuild it the
			// same way, so changing any part makes files saved under the old name invisible to
			// them.
			get{return "SB"+Version+"_"+NsrBasicInfor.Nsrsbh+"_" + NsrEnvironment.SBXMDM+"_" + NsrEnvironment.SBXMDM + "_"+ NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";}
		}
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
		private System.Windows.Forms.Panel panelZenmetor;
        /// <summary>
        /// One-shot timer: started when the main page loads in the building folder, it stops itself
        /// on the first tick (200 ms) and shows a notice.
        /// </summary>
        private Timer timer1;
        private MenuItem menuItemConvert2HTML;
		/// <summary>
		/// Holds the one open 带征 window so ShowSzdzInfo can close it before opening a new one.
		/// </summary>
		private Bravotix.Qyd.AppForms.FormSzdz frmSzdz;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormSB068()
		{
			InitializeComponent();

			// The tab control is built after InitializeComponent because it is added to panelZenmetor,
			// which only exists once the designer code has run.
			this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 41);
			this.tabControl1.CausesValidation = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(706, 446);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.PositionTop = true;
			this.tabControl1.ShowArrows = true;
			this.tabControl1.ShrinkPagesToFit = false;
            this.panelZenmetor.Controls.Add(this.tabControl1);
			// The order of this list sets the tab order. LoadZenmetorControl selects TabPages[0], so
			// the main return must stay first.
			foreach (string controlName in new string[]{"UserControlSB068","UserControlYlysxfpYFXSMXB"})
				if (controlName=="UserControlSB068")
					AddTabPage(UserControlSB068.Instance);
				else if (controlName=="UserControlYlysxfpYFXSMXB")
					AddTabPage(UserControlYlysxfpYFXSMXB.Instance);
				else
					AddTabPage(System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("Bravotix.Qyd.Sbxm07.SB068."+ controlName) as Bravotix.Qyd.Data.UserControlSBXMBase);
			// Added after the loop, so the deductions page is always the last tab.
			AddTabPage(UserControlDeduction.Instance);
			// SelectionChanged updates the Delete button, MouseUp moves focus into the page, and
			// Closing offers to save unsaved changes.
			tabControl1.SelectionChanged +=new EventHandler(tabControl1_SelectionChanged);
			tabControl1.MouseUp +=new MouseEventHandler(tabControl1_MouseUp);
			Closing +=new CancelEventHandler(FormSB068_Closing);
			// ZenmetorChanged is hooked only after every page has been added, so each page, including
			// the deductions page, gets exactly one handler.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
				{
					Bravotix.Qyd.Data.UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					userControl.ZenmetorChanged +=new EventHandler(userControl_ZenmetorChanged);
				}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds timer1, so this also disposes the timer.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Lets the form run on its own; inside the application it is created through SbxmBase
			// instead.
			Application.Run(new FormSB068());
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB068));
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
			this.panelZenmetor = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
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
			this.toolBar.Size = new System.Drawing.Size(706, 41);
			this.toolBar.TabIndex = 8;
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
            this.menuItemConvert2HTML.Click += new EventHandler(this.menuItemConvert2HTML_Click);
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
			this.toolBarDelete.ImageIndex = 8;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除选中的发票";
			this.toolBarModify.ImageIndex = 21;
			this.toolBarModify.Text = "修改";
			this.toolBarModify.ToolTipText = "修改";
			this.toolBarModify.Visible = false;
			this.toolBarAutofill.ImageIndex = 14;
			this.toolBarAutofill.Text = "填充";
			this.toolBarAutofill.ToolTipText = "自动填充棕色及绿色单元中的数据";
			this.toolBarAutofill.Visible = false;
			this.toolBarImport.ImageIndex = 10;
			this.toolBarImport.Text = "导入";
			this.toolBarImport.ToolTipText = "从外部文件或台帐导入数据";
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
			this.toolBarButtonDR.ToolTipText="导入";
			this.toolBarButtonDR.Visible = false;
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 0;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText="帮助";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// panelZenmetor
			// 
			this.panelZenmetor.AutoScroll = true;
			this.panelZenmetor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelZenmetor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZenmetor.Location = new System.Drawing.Point(0, 41);
			this.panelZenmetor.Name = "panelZenmetor";
			this.panelZenmetor.Size = new System.Drawing.Size(706, 446);
			this.panelZenmetor.TabIndex = 9;
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormSB068
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(706, 487);
			this.Controls.Add(this.panelZenmetor);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSB068";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "小汽车消费税纳税申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.SizeChanged += new System.EventHandler(this.FormSB068_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 保存申报表数据
		/// </summary>
		private bool Save()
		{
			(currentUserControl as Bravotix.Qyd.Data.UserControlSBXMBase).PostEditor();
			// PostEditor runs first so a value still being typed is committed before it is checked
			// and saved. A failed check returns false, which also keeps the form open when saving
			// is triggered from closing.
			if (!Check())
				return false;
			//****************  保存数据业务代码  *****************
			Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB zenmetor=new Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB();
			// The head is filled from the taxpayer and environment data, with dates as yyyyMMdd
			// and the period as yyyyMM, and with the same "03" item code that ShowSzdzInfo and
			// GetSbxmAbstract use.
			zenmetor.Head=new Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSBHead();
			zenmetor.Head.NSRSBH=NsrBasicInfor.Nsrsbh;
			zenmetor.Head.NSRMC=NsrBasicInfor.Nsrmc;
			zenmetor.Head.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			zenmetor.Head.SBBMC=NsrEnvironment.SBXMMC;
			zenmetor.Head.ZSXMMC="消费税";
			zenmetor.Head.SBBDM=NsrEnvironment.SBXMDM;
			zenmetor.Head.SBBLX="0";
			zenmetor.Head.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			zenmetor.Head.SSQS=SSQS.ToString("yyyyMMdd");
			zenmetor.Head.SSQZ=SSQZ.ToString("yyyyMMdd");
			zenmetor.Head.ZSXMDM="03";
			// SE is taken from the main page only and converted by that page's ResultForSave into
			// the string form the head stores.
			zenmetor.Head.SE=UserControlSB068.Instance.ResultForSave(UserControlSB068.Instance.SE);
			zenmetor.Body=new Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSBBody();
			zenmetor.Body.DataHead=new Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSBBodyDataHead();
			zenmetor.Body.DataHead.JJLX="";
			zenmetor.Body.DataHead.ZCLX=NsrBasicInfor.Djlxmc;
			zenmetor.Body.DataHead.KHYH=NsrBasicInfor.Khyhmc;
			zenmetor.Body.DataHead.KHZH=NsrBasicInfor.Khzh;
			zenmetor.Body.DataHead.NSRNM=NsrBasicInfor.Nsrnm;
			zenmetor.Body.DataHead.NSRSBH=NsrBasicInfor.Nsrsbh;
			zenmetor.Body.DataHead.SWGLM=NsrBasicInfor.Nsrnm;
			zenmetor.Body.DataHead.TBR=String.Empty;
			// Each page writes its own section into the shared object; pages whose control is not
			// a UserControlSBXMBase are skipped.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
					(tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).Save(zenmetor);
			string password;
			if (NsrEnvironment.SaveCASign)
			{
				password=GetCAPassword();
                // A null password cancels the whole save: nothing is written, and Closing then
                // keeps the form open.
                if (null == password)
                    return false;
				zenmetor.CASign=new Bravotix.Qyd.Data.CASign();
				// BDList has one slot per tab, indexed by tab position. A tab without a
				// UserControlSBXMBase leaves its slot null.
				zenmetor.CASign.BDList=new Bravotix.Qyd.Data.CASignItem[tabControl1.TabPages.Count];	//变动信息列表
				for(int index=0; index<tabControl1.TabPages.Count; index++)
					if (tabControl1.TabPages[index].Controls.Count>0 && tabControl1.TabPages[index].Controls[0].Controls.Count>0 && tabControl1.TabPages[index].Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
					{
						// The object is re-serialized into a new ZenmetorStream before each page's
						// item is requested. For page 2, for example, the stream therefore already
						// holds the item stored for page 1 but not yet page 2's.
						ZenmetorStream=new System.IO.MemoryStream();
						Bravotix.Qyd.Util.StaticLib.Serial(zenmetor, ZenmetorStream);
                        zenmetor.CASign.BDList[index] = (tabControl1.TabPages[index].Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).GetCASignItem(password);
					}
			}
			//保存申报表
			Bravotix.Qyd.Util.StaticLib.Serial(zenmetor,Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
			// ZenmetorData is set before TriggerSaveEvent so handlers and GetSbxmAbstract see the
			// new head and SE.
			ZenmetorData=zenmetor;
			TriggerSaveEvent();	//触发保存后事件
			// The format "#,##0.#0" shows grouping and two decimals; an SE of 12345.6 is shown as
			// 12,345.60元.
			MessageBox.Show(this,"申报表保存成功！\r\n税额："+UserControlSB068.Instance.SE.ToString("#,##0.#0")+"元",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			return true;
		}
		/// <summary>
		/// Buttons are matched by reference; a button hidden in InitializeComponent, such as Check,
		/// is still handled here if it is made visible.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Evaluate the Button property to determine which button was clicked.
			if(e.Button.Equals(toolBarSave))
				Save();
			else if(e.Button.Equals(toolBarClose))
				Close();
			else if(e.Button.Equals(toolBarPreview))
				PrintPreview(sender, e);
			else if(e.Button.Equals(toolBarPrint))
				Print();
			else if(e.Button.Equals(toolBarImport))
				Import();
			else if(e.Button.Equals(toolBarCalc))
				ShowSzdzInfo();
			else if(e.Button.Equals(toolBarDelete))
				Delete();
			else if(e.Button.Equals(toolBarCheck))
				if (Check())
					MessageBox.Show(this,"审核通过！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		#region 删除选定数据 Delete
		/// <summary>
		/// 删除数据
		/// </summary>
		private void Delete()
		{
			// Delete acts on the sales list page and the deductions page; on the main page it does
			// nothing.
			if (currentUserControl is UserControlYlysxfpYFXSMXB)
				(currentUserControl as UserControlYlysxfpYFXSMXB).Delete();
			else if (currentUserControl is UserControlDeduction)
				UserControlDeduction.Instance.Delete();
		}
		#endregion
		#region 审核申报表数据 bool Check()
		/// <summary>
		/// 审核申报表数据
		/// </summary>
		/// <returns>true:通过审核</returns>
		private bool Check()
		{
			// Only the main page's Check is consulted. A null or empty message passes; any other
			// text is shown with "不可保存！" appended, and the check fails.
			string message=UserControlSB068.Instance.Check();
			if (message!=null && message!="")
			{
				message=message+"不可保存！";
				MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		#endregion
        #region 导入数据或申报表 void Import()
        /// <summary>
        /// 导入数据或申报表
        /// </summary>
        private void Import()
        {
            // The overwrite warning is shown before the current page is checked, so answering Yes
            // with no page selected still does nothing.
            if (MessageBox.Show(this, "做数据导入将覆盖现有全部数据，继续吗？", Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
				return;
            if (currentUserControl == null)
                return;
            OpenFileDialog open = new OpenFileDialog();
            // On the sales list page the chosen XML file is imported into that page alone, through
            // its ImportXML.
            if (currentUserControl is UserControlYlysxfpYFXSMXB)
            {
                open.Filter = "卷烟批发企业月份销售明细清单(*.xml)|*.xml";
                open.Multiselect = false;
                if (open.ShowDialog(this) == DialogResult.OK)
                    (currentUserControl as UserControlYlysxfpYFXSMXB).ImportXML(open.FileName);
            }
            else
            {
                // On any other page the file is treated as a whole saved return: it is loaded into
                // every page, and LoadZenmetorControl then redraws them and reselects the first
                // tab.
                open.Filter = "申报表文件(*.xml)|*.xml";
                open.Multiselect = false;
                if (open.ShowDialog(this) == DialogResult.OK)
                {
                    LoadZenmetorFile(open.FileName);
                    LoadZenmetorControl();
                }
            }
        }
        #endregion
		/// <summary>
		/// 显示带征信息
		/// </summary>
		private void ShowSzdzInfo()
		{
			//创建窗体实例
			if (frmSzdz==null)
				frmSzdz=new Bravotix.Qyd.AppForms.FormSzdz();
			else
			{
				// Any earlier window is closed and replaced, so the new one is built from the
				// current SE.
				frmSzdz.Close();
				frmSzdz=null;
			}
			frmSzdz=new Bravotix.Qyd.AppForms.FormSzdz();
			frmSzdz.Zsxmdm="03";
			frmSzdz.SBNY=NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			System.Collections.ArrayList dzInfor=new System.Collections.ArrayList();
			// The window is given one entry carrying the main page's current SE, from which it
			// works out its 带征 amounts.
			dzInfor.Add(new Bravotix.Qyd.AppForms.DZInfo("03",string.Empty,0,UserControlSB068.Instance.SE));
			frmSzdz.DZInfos=dzInfor;
			//设定窗体位置
			frmSzdz.Location=new System.Drawing.Point(this.Width-frmSzdz.Width,this.Location.Y);
			//显示窗体
			frmSzdz.Show();
		}
		/// <summary>
		/// 打印预览
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			// Without a selected page there is nothing to print. Only the selected page is
			// printed, not the whole return.
			if (currentUserControl==null) return;
			DevExpress.XtraPrinting.PrintingSystem ps=new DevExpress.XtraPrinting.PrintingSystem();
			//取打印机选项
			string accountDir=NsrEnvironment.AccountDirectory;
			// Page settings are stored per page type and account directory, so each tab keeps its
			// own setup.
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmZenmetorPageSetup=new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDir);
			frmZenmetorPageSetup.ZenmetorPageSetup(ref ps);
            // With no stored setup, a page wider than the primary screen's working area is printed
            // landscape with left and right margins of 1.
            if (!frmZenmetorPageSetup.ExistConfig)
                if (currentUserControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
                    ps.PageSettings.Landscape = true;
                }
			Bravotix.Qyd.Print.ContainerPrintLink pl=new Bravotix.Qyd.Print.ContainerPrintLink(ps);
			// The draw area is 4 pixels wider than the page control.
			pl.DrawAreaSize=new Size(currentUserControl.Width + 4,currentUserControl.Height);
			pl.Container=currentUserControl;
			pl.ContainerTopLeft=new Point(0,0);
			pl.PrintPreview(this);	
		}
		/// <summary>
		/// 打印
		/// </summary>
		private void Print()
		{
			// Prepares the same page settings and area as PrintPreview but sends the page straight
			// to the printer.
			if (currentUserControl==null) return;
			DevExpress.XtraPrinting.PrintingSystem ps=new DevExpress.XtraPrinting.PrintingSystem();
			//取打印机选项
			string accountDir=NsrEnvironment.AccountDirectory;
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmZenmetorPageSetup=new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDir);
			frmZenmetorPageSetup.ZenmetorPageSetup(ref ps);
            if (!frmZenmetorPageSetup.ExistConfig)
                if (currentUserControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
                    ps.PageSettings.Landscape = true;
                }
			Bravotix.Qyd.Print.ContainerPrintLink pl=new Bravotix.Qyd.Print.ContainerPrintLink(ps);
			pl.DrawAreaSize=new Size(currentUserControl.Width + 4,currentUserControl.Height);
			pl.Container=currentUserControl;
			pl.ContainerTopLeft=new Point(0,0);
			pl.Print();	

		}


        /// <summary>
        /// Unlike printing, this exports panelZenmetor, which holds the whole tab control, rather
        /// than only the selected page.
        /// </summary>
        private void menuItemConvert2HTML_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Panel panel = this.panelZenmetor;

            Bravotix.Qyd.AppForms.FormHtmlPrint htmlPrint = new Bravotix.Qyd.AppForms.FormHtmlPrint();
            htmlPrint.PrintControls = new Control[1];
            // The panel is scrolled back to its origin first, so the export starts at the top-left
            // of the content.
            panel.AutoScrollPosition = new Point(0, 0);
            htmlPrint.PrintControls[0] = panel;
            // The temp folder under the program directory is created on first use; the export
            // always goes to the same file name inside it.
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            htmlPrint.FileName = Application.StartupPath + "\\temp\\xqcxfs.htm";
            htmlPrint.ShowDialog(this);
        }
        #region 页面设置 void menuItemPageSetup_Click(object sender, System.EventArgs e)
		/// <summary>
		/// 页面设置
		/// </summary>
		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string accountDir=NsrEnvironment.AccountDirectory;
			// Uses the same key (page type name plus account directory) that Print and
			// PrintPreview read, so the settings made here apply to them.
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup frmZenmetorPageSetup=new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDir);
			frmZenmetorPageSetup.ShowDialog();
		}
		#endregion
		/// <summary>
		/// 增加子页
		/// </summary>
		private void AddTabPage(Bravotix.Qyd.Data.UserControlSBXMBase userControl)
		{
			// Pages are cached by the user control's type name, so adding the same control type
			// again reuses the existing tab page instead of building a new one.
			string tabPageName=userControl.GetType().Name;
			if (!tabPageTable.ContainsKey(tabPageName))
			{
				Crownwood.Magic.Controls.TabPage tabPage=new Crownwood.Magic.Controls.TabPage();
				// tabPage 
				// 
				tabPage.AutoScroll = true;
				tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
				tabPage.Name = "tabPage"+tabPageName;
				tabPage.Size = new System.Drawing.Size(698, 418);
				tabPage.Title = userControl.Title;

				tabPage.CausesValidation=true;
				tabPage.SizeChanged +=new EventHandler(tabPage_SizeChanged);
		
				// panelTabPage1 
				// 
				System.Windows.Forms.Panel panel=new System.Windows.Forms.Panel();
				panel.AutoScroll = true;
				panel.CausesValidation = true;
				panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				panel.Dock = System.Windows.Forms.DockStyle.Fill;
				panel.Name = "panel"+tabPageName;

				tabPage.Controls.Add(panel);
				// Tab page → panel → user control: currentUserControl, tabPage_SizeChanged and
				// every page loop depend on this exact nesting.
				panel.Controls.Add(userControl);

				// Load is hooked here so each page is centred, and the notice timer started, when
				// its control first loads.
				userControl.Load +=new EventHandler(userControl_Load);

				tabPageTable.Add(tabPageName,tabPage);
			}
			// Runs even when the page was cached, so a repeated type adds the same page object to
			// the tab control a second time.
			tabControl1.TabPages.Add(tabPageTable[tabPageName] as Crownwood.Magic.Controls.TabPage);
		}
		/// <summary>
		/// 取当前页面对象
		/// </summary>
		private Control currentUserControl
		{
			get{
				// Returns the control inside the panel of the selected tab, or null when no tab is
				// selected or the tab has no panel or control.
				if (tabControl1.SelectedTab!=null && tabControl1.SelectedTab.Controls.Count>0 && tabControl1.SelectedTab.Controls[0].Controls.Count>0)
					return tabControl1.SelectedTab.Controls[0].Controls[0];
				else
					return null;
			}
		}
		/// <summary>
		/// Centres the page's control when it fits, otherwise pins it near the top-left corner. For
		/// example, a 600-wide control in a 698-wide page gets Left (698-600)/2 = 49; an 800-wide
		/// control gets Left 8.
		/// </summary>
		private void tabPage_SizeChanged(object sender,System.EventArgs e)
		{
			Control parentContainter=sender as Control;
			// sender must be a tab page built by AddTabPage; userControl_Load passes one by going
			// up two parents from the control.
			Control child=parentContainter.Controls[0].Controls[0];
			if (child.Width<parentContainter.Width)
				child.Left=(parentContainter.Width-child.Width)/2;
			else
				child.Left=8;
			if (child.Height<parentContainter.Height)
				child.Top=(parentContainter.Height-child.Height)/2;
			else
				child.Top=4;
			parentContainter.Refresh();
		}
		
		private void tabControl1_SelectionChanged(object sender, EventArgs e)
		{
			(currentUserControl as Bravotix.Qyd.Data.UserControlSBXMBase).RefreshCAImage();
			// Delete is enabled only while the return is being built (BulidingBox) and the sales
			// list or deductions page is selected.
			toolBarDelete.Enabled=NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.BulidingBox && (currentUserControl is UserControlYlysxfpYFXSMXB || currentUserControl is UserControlDeduction);
		}

		private void tabControl1_MouseUp(object sender, MouseEventArgs e)
		{
			// Moves focus to the first child of the selected page so keyboard input goes into that
			// page after a tab click.
			currentUserControl.Controls[0].Focus();
		}

		/// <summary>
		/// 加载申报表文件
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			// A missing file leaves ZenmetorData unchanged; LoadZenmetorData clears it first, so
			// the pages then load empty.
			if (File.Exists(fileName))
				ZenmetorData=Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB));
			// Only returns already sent take their tax period from the file. Returns still being
			// prepared keep the current SSQS/SSQZ. If the file does not exist, ZenmetorData keeps
			// whatever value it had before.
			if (NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.SentBox)
			{
				// ParseExact throws if the stored period is not exactly yyyyMMdd.
				SSQS=DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB).Head.SSQS,"yyyyMMdd",null);
				SSQZ=DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB).Head.SSQZ,"yyyyMMdd",null);
			}
			// Each page gets the shared data object and period, then loads its own part of the
			// data.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
				{
					Bravotix.Qyd.Data.UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					userControl.ZenmetorData = ZenmetorData;
					userControl.SSQS = SSQS;
					userControl.SSQZ = SSQZ;
					userControl.LoadZenmetorData();
				}
		}

		/// <summary>
		/// 得到申报表信息摘要
		/// </summary>
		/// <returns>申报表信息摘要</returns>
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			// Builds the summary of this return from the environment, the taxpayer data and the
			// saved head; ZenmetorData must already be set, since its SE is read directly.
			Bravotix.Qyd.Data.SbxmAbstract sbxmAbstract=new Bravotix.Qyd.Data.SbxmAbstract();
			sbxmAbstract.Nsrmc=NsrEnvironment.Nsrmc;
			sbxmAbstract.Nsrsbh=NsrBasicInfor.Nsrsbh;
			// Codes and names are parallel comma-separated lists in the same order: the main
			// return, FB073, FB136 and, when signing is on, the CA signature.
			sbxmAbstract.Sbbdm=NsrEnvironment.SBXMDM+",FB073,FB136";
			sbxmAbstract.Sbblx="0";
			sbxmAbstract.Sbbmc=NsrEnvironment.SBXMMC+",卷烟批发企业月份销售明细清单,"+UserControlDeduction.Instance.Title;
			if (NsrEnvironment.SaveCASign)
			{
				sbxmAbstract.Sbbdm+=",CASign";
				sbxmAbstract.Sbbmc+=",CA签名串";
			}
			sbxmAbstract.SBNY=NsrEnvironment.SBNY.ToString("yyyyMM");
			sbxmAbstract.SBRQ=NsrEnvironment.CurDate.ToString("yyyyMMdd");
			sbxmAbstract.SE=(ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB).Head.SE;
			sbxmAbstract.SSQS=SSQS.ToString("yyyyMMdd");
			sbxmAbstract.SSQZ=SSQZ.ToString("yyyyMMdd");
			sbxmAbstract.ZSXMDM="03";
			sbxmAbstract.ZSXMMC="消费税";
			// A window that is never shown computes the 带征 amount from the saved SE, the same way
			// ShowSzdzInfo does for the current SE.
			Bravotix.Qyd.AppForms.FormSzdz frmSzdz=new Bravotix.Qyd.AppForms.FormSzdz();
			frmSzdz.Zsxmdm="03";
			frmSzdz.SBNY=NsrEnvironment.SBNY;
			frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
			System.Collections.ArrayList dzInfor=new System.Collections.ArrayList();
			dzInfor.Add(new Bravotix.Qyd.AppForms.DZInfo("03",string.Empty,0,Bravotix.Qyd.Util.StaticLib.ToDecimal((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB068.XfsjyxfpSB).Head.SE)));
			frmSzdz.DZInfos=dzInfor;
			sbxmAbstract.DZSE=Convert.ToString(frmSzdz.Dzse);
			return sbxmAbstract;
		}
		/// <summary>
		/// 加载数据文件并用数据文件中的数据更新控件
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// Renders data already given to the pages by LoadZenmetorData; Import follows
			// LoadZenmetorFile with this call in the same order.
			ZenmetorControlLoaded=true;
			panelZenmetor.BackgroundImage=BackGroundImage;
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
				{
					tabPage.Controls[0].BackgroundImage=BackGroundImage;
					Bravotix.Qyd.Data.UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					userControl.BackColor=BackGroundColor;
					userControl.BackgroundImage=BackGroundImage;
					userControl.LoadZenmetorControl();
				}
			// The first tab, the main return, is selected after every load.
			tabControl1.SelectedTab=tabControl1.TabPages[0];
			// Import, Save, Check and 带征 are enabled only in the building folder; sent returns are
			// read-only here.
			toolBarImport.Enabled=toolBarSave.Enabled=toolBarCheck.Enabled=toolBarCalc.Enabled=NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.BulidingBox;
			toolBarDelete.Enabled=NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.BulidingBox && currentUserControl is UserControlYlysxfpYFXSMXB;
			// Called with null arguments after every load.
			FormSB068_SizeChanged(this,null);
		}
		/// <summary>
		/// 取加载T_SBSM时的错误信息
		/// </summary>
		/// <returns>错误信息</returns>
		public override string GetLoadError()
		{
			//调用基类进行错误的基础判断
			string message=base.GetLoadError();
			// Base errors take priority; otherwise the return can only be filled in when
			// assessment (核定) data exists for the period.
			if (message.Length>0)
				return message;	
				
			//调用刷新函数
			tabControl1.Recalculate();

			//判断是否有核定信息
			if (ExistHeDing)
				return string.Empty;
			else
				return "本期该申报表无核定信息，不能填写！";
		}

		/// <summary>
		/// 加载征收品目确定数据窗体需要显示的征收品目数据
		/// </summary>
		public override bool ValidateSZPM(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow)
		{
			// A tax item qualifies when the main page's IsXqclDm accepts its ZSPMDM code.
			return UserControlSB068.Instance.IsXqclDm(szpmRow.ZSPMDM);
		}
		/// <summary>
		/// 加载申报表数据
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Marks the controls as not loaded until LoadZenmetorControl runs again.
			ZenmetorControlLoaded=false;
			//加载征收品目
			Bravotix.Qyd.Data.Hd07.DJ_SZPM code=base.LoadSZPM(false);
			// ZenmetorData is cleared so that, if no file exists, the pages load empty instead of
			// keeping the previous return.
			ZenmetorData=null;
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
				{
					Bravotix.Qyd.Data.UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					// Every page gets the environment, taxpayer data and tax items before any file
					// data, since LoadZenmetorFile then calls their LoadZenmetorData.
					userControl.NsrEnvironment=NsrEnvironment;
					userControl.NsrBasicInfor=NsrBasicInfor;
					userControl.DJ_SZPM07=code;
					userControl.ZenmetorData=null;
				}
            // Sent returns are read from the sent directory; all other folders read from the
            // to-send directory.
            string fileName = NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.SentBox ? Path.Combine(NsrEnvironment.SentDirectory, sbFileName) : Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName);
            LoadZenmetorFile(fileName);
		}
		/// <summary>
		/// 取数据文件列表
		/// </summary>
		/// <returns>数据文件列表</returns>
		public override string[] GetDataFileList()
		{
			// The building folder lists the to-send directory; every other folder lists the sent
			// directory.
			string path=NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.BulidingBox ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
			// Matches any file whose name contains SB068 and, after it, the yyyyMM period, so
			// files from other saves of the same month are included.
			string[] fileList=System.IO.Directory.GetFiles(path,"*SB068*"+NsrEnvironment.SBNY.ToString("yyyyMM")+"*");
			// An empty match returns null rather than an empty array; DeleteToSendSbxm checks for
			// that.
			if (fileList.Length > 0)
				return fileList;
			else
				return null;
		}
		/// <summary>
		/// 删除本申报表的数据文件
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			// Deletes every file GetDataFileList matches and returns true in every case.
			string[] fileList=GetDataFileList();
			if (fileList!=null)
				foreach(string fileName in fileList)
					File.Delete(fileName);
			return true;
		}
		#region 生成申报控制表信息记录集(SBKZRows) GenerateSBKZRows()
		/// <summary>
		/// 生成申报控制表信息记录集(SBKZRows)
		/// </summary>
		/// <param name="path">生成申报数据的路径</param>
		/// <returns>带征申报控制表信息记录集(SBKZRows)</returns>
		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// sbFileName contains no wildcards, so at most one file matches: this period's saved
			// return in the to-send directory.
			string[] fileList=Directory.GetFiles(NsrEnvironment.ToSendDirectory,sbFileName);
			if (fileList.Length>0)
			{
				System.Collections.ArrayList list=new ArrayList();
				foreach(string fileName in fileList)
				{
					FileInfo fi=new FileInfo(fileName);
					string desFile=Path.Combine(path,fi.Name);
					// The copy overwrites any file of the same name already at the destination.
					fi.CopyTo(desFile,true);	//复制到发送库
					//保存申报控制信息
					Bravotix.Qyd.Data.SBKZRow sbkz=new Bravotix.Qyd.Data.SBKZRow();
					sbkz.SBBDM=NsrEnvironment.SBXMDM;
					sbkz.SBBMC=NsrEnvironment.SBXMMC;
					sbkz.FILENAME=fi.Name;
					list.Add(sbkz);
				}
				// Returns one control row per copied file, or null when no saved file exists.
				return (Bravotix.Qyd.Data.SBKZRow[])list.ToArray(typeof(Bravotix.Qyd.Data.SBKZRow));
			}
			else
				return null;
		}
		#endregion

		/// <summary>
		/// 子页面载入后调用该方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void userControl_Load(object sender, EventArgs e)
		{
			// The loaded control's parent is the panel and the panel's parent is the tab page,
			// which is what tabPage_SizeChanged expects.
			tabPage_SizeChanged((sender as Control).Parent.Parent, e);
            // The timer shows its notice after the main page has finished loading, and only while
            // the return is being built.
            if (NsrEnvironment.CurFolder == Bravotix.Qyd.Data.FolderType.BulidingBox && sender is UserControlSB068)
            {
                timer1.Start();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F12 opens the 带征 window; the key is still passed on to the base class.
            if (keyData.Equals(Keys.F12))
                ShowSzdzInfo();
            return base.ProcessCmdKey(ref msg, keyData);
        }
		/// <summary>
		/// 是否显示F12快捷键提示
		/// </summary>
		protected override bool ShowF12
		{
			// Enables the F12 hint for this form, matching ProcessCmdKey.
			get { return true; }
		}
		/// <summary>
		/// 本窗体标题
		/// </summary>
		protected override string Title
		{
			get { return "卷烟消费税纳税申报表（批发）"; }
		}

		private void FormSB068_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only the main page's Modified flag is read; changes on the other pages do not
			// trigger the prompt.
			bool modified=false;
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0)
				{
					// Pages that are not visible are skipped.
					if (!tabPage.MyVisible)
						//如果该录入控件不可见，则放弃对录入控件的检查
						continue;
					Control child=tabPage.Controls[0].Controls[0];
					if (child is UserControlSB068)
						modified=(child as UserControlSB068).Modified;
					if (modified)
						break;
				}
			// Answering No closes the form without saving.
			if (modified && MessageBox.Show(this,"申报表已被修改，要保存吗？",Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// If saving fails the check or the CA password is cancelled, the close is
				// cancelled so the data is not lost.
				e.Cancel=!Save();
			}
		}

		/// <summary>
		/// A data change on any page hides the CA display and disables the CA label on every page,
		/// not just the one that changed.
		/// </summary>
		private void userControl_ZenmetorChanged(object sender, EventArgs e)
		{
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				if (tabPage.Controls.Count>0 && tabPage.Controls[0].Controls.Count>0 && tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase)
				{
					Bravotix.Qyd.Data.UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					userControl.HideCA();
					userControl.DisableCALabel();
				}
		}

		private void FormSB068_SizeChanged(object sender, EventArgs e)
		{
		}

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the notice appear once for each start of the timer.
            this.timer1.Stop();
            MessageBox.Show(this, "卷烟批发企业从所属期2012年1月1日起，需填报“卷烟批发企业月份销售明细清单”！", Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
	}
}
