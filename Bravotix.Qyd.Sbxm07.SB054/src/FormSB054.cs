/*
 * Runs a tax declaration form whose five singleton pages sit in tabs, each tab holding a Panel
 * that holds the page, so the code reaches a page through Controls[0].Controls[0]. Loading reads
 * the period's XML from the to-send or sent folder, or builds a default that reuses the first
 * sheet from the period-less copy, and hands the same object to every page. LoadZenmetorControl
 * then decides which tabs show: in the to-send folder from the newest DJ_CJBBZ file, otherwise
 * from which Body sections are non-null. It relies on ssqs, which loading sets. Saving validates
 * the visible pages, has each one write its section, optionally adds CA signatures, and writes two
 * copies. A static reference to the last constructed form lets the static period-change methods
 * reach it.
 */
using DevExpress.XtraPrinting;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB054;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Bravotix.Qyd.Sbxm07.SB054
{
	/// <summary>
	/// Tab positions 0 to 4 carry meaning here: RefreshTabPageVisible maps the codes "01" to "05"
	/// onto them, and Save treats index 0 as the basic-information page.
	/// </summary>
	public class FormSB054 : SbxmBase
	{
		/// <summary>
		/// Only Save, Print, Preview, DR, Help and Close stay visible; InitializeComponent hides
		/// every other button and separator.
		/// </summary>
		private ToolBar toolBar;
		private ToolBarButton toolBarSave;
		private ToolBarButton toolBarPrint;

		private ToolBarButton toolBarPreview;
		private ToolBarButton toolBarSeparator1;

		private ToolBarButton toolBarRefresh;
		private ToolBarButton toolBarCheck;
		private ToolBarButton toolBarSearch;
		private ToolBarButton toolBarSeparator2;

		private ToolBarButton toolBarAttachment;
		private ToolBarButton toolBarAdd;
		private ToolBarButton toolBarDelete;

		private ToolBarButton toolBarModify;
		private ToolBarButton toolBarAutofill;
		private ToolBarButton toolBarImport;

		private ToolBarButton toolBarSeparator3;

		private ToolBarButton toolBarCalc;
		private ToolBarButton toolBarSum;

		private ToolBarButton toolBarSeparator4;

		private ToolBarButton toolBarButtonDR;
		private ToolBarButton toolBarHelp;
		private ToolBarButton toolBarClose;

		/// <summary>
		/// Built in the constructor rather than in InitializeComponent, so the designer code never
		/// touches it.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		private ContextMenu contextMenu;
		private MenuItem menuItemPrintPreview;
		private MenuItem menuItemPageSetup;
		private MenuItem menuItemConvert2HTML;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Keyed by the page's type name, so adding the same control type twice reuses one TabPage
		/// instead of building a second.
		/// </summary>
		private Hashtable tabPageTable = new Hashtable();
		/// <summary>
		/// Filled by RefreshTabPageVisible in the to-send folder with pages that have just turned
		/// visible, and consumed by ReLoadZenmetorControl.
		/// </summary>
		private ArrayList loadTabPageList = new ArrayList();

		public FormSB054()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The toolbar docks to the top by default; bringing this Fill panel to the front makes
			// it dock last, so it takes only the space below the toolbar.
			Panel panelBackground = new Panel();
			tabControl1 = new Crownwood.Magic.Controls.TabControl();
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.Location = new Point(0, 41);
			tabControl1.CausesValidation = true;
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(706, 446);
			tabControl1.TabIndex = 1;

			tabControl1.PositionTop = true;
			tabControl1.ShowArrows = true; 
			tabControl1.ShrinkPagesToFit = false;
			panelBackground.Dock = DockStyle.Fill;
			panelBackground.CausesValidation = true;
			panelBackground.Controls.Add(tabControl1);
			this.Controls.Add(panelBackground);
			panelBackground.BringToFront();

			// The call order fixes each page's index, and the visibility switch and Save depend on
			// those indices.
			AddTabPage(UserControlJBXX.Instance);
			AddTabPage(UserControlZZS.Instance);	
			AddTabPage(UserControlGYZZY.Instance);
			AddTabPage(UserControlJDY.Instance);
			AddTabPage(UserControlJZY.Instance);

			// Overwritten by every new instance, so the static methods always act on the most
			// recently constructed form.
			formSB054 = this;
		}

		/// <summary>
		/// Wraps the control in a scrolling Panel inside a new TabPage, then appends the page to
		/// the tab control even when it came from tabPageTable.
		/// </summary>
		private void AddTabPage(UserControlSBXMBase userControl)
		{
			string tp = userControl.GetType().Name;
			if(!tabPageTable.ContainsKey(tp))
			{
				Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
				tabPage.AutoScroll = true;
				tabPage.Font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(134)));
				tabPage.Name = "tabPage" + tp;
				tabPage.Size = new System.Drawing.Size(698, 418);
				tabPage.Title = userControl.Title;
				tabPage.CausesValidation = true;
				// Re-centres the page whenever the tab resizes; the Load handler below does the
				// same once, when the control is first created.
				tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);
				
				Panel panel = new Panel();
				panel.AutoScroll = true;
				panel.CausesValidation = true;
				panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				panel.Dock = System.Windows.Forms.DockStyle.Fill;
				panel.Name = "panel" + tp;
				tabPage.Controls.Add(panel);
				panel.Controls.Add(userControl);
				userControl.Load += new EventHandler(userControl_Load);
				
				tabPageTable.Add(tp, tabPage);
			}	
			tabControl1.TabPages.Add((tabPageTable[tp] as Crownwood.Magic.Controls.TabPage));
		}

		/// <summary>
		/// The sender's parent is the wrapping Panel, and its parent is the TabPage that
		/// tabPage_SizeChanged expects.
		/// </summary>
		private void userControl_Load(object sender, EventArgs e)
		{
			tabPage_SizeChanged((sender as Control).Parent.Parent,e);
		}
		/// <summary>
		/// Centres the page inside the tab when it fits and pins it near the top-left when it does
		/// not, leaving the Panel's scroll bars to handle overflow. For example, a 600-wide control
		/// in a 698-wide tab gets Left 49, while a 500-high control in a 418-high tab gets Top 4.
		/// </summary>
		private void tabPage_SizeChanged(object sender,EventArgs e)
		{
			Control tp = (sender as Control);
			Control control = tp.Controls[0].Controls[0];
			if(control.Width < tp.Width)
			{
				control.Left = (tp.Width - control.Width) / 2;
			}
			else
			{
				control.Left = 8;
			}
			if(control.Height < tp.Height)
			{
				control.Top = (tp.Height - control.Height) / 2;
			}
			else
			{
				control.Top = 4;
			}
			tp.Refresh();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB054));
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
			this.toolBar.Size = new System.Drawing.Size(714, 41);
			this.toolBar.TabIndex = 9;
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
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.menuItemPrintPreview,
				this.menuItemPageSetup,
				this.menuItemConvert2HTML
			});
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
			// FormSB054
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(714, 505);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon =
				((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSB054";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "纳税人基本信息确认表和补充数据采集表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
		#endregion

		#region	工具栏事件
		/// <summary>
		/// Buttons are matched by reference; clicking the body of the Preview drop-down button runs
		/// the same PrintPreview as its first menu item.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(this.toolBarClose))
			{
				this.Close();
			}
			else if(e.Button.Equals(this.toolBarSave))
			{
				Save();
			}
			else if(e.Button.Equals(this.toolBarPrint))
			{
				this.Print();
			}
			else if(e.Button.Equals(this.toolBarPreview))
			{
				this.PrintPreview(null, null);
			}
			else if(e.Button.Equals(this.toolBarButtonDR))
			{
				Import();
			}
		}
		/// <summary>
		/// Reuses the normal load path, so a chosen file that cannot be deserialized falls back to
		/// the default data just like a missing period file.
		/// </summary>
		private void Import()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "申报表文件(*.xml)|*.xml";
			dialog.Multiselect = false;
			if(dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.LoadZenmetorFile(dialog.FileName);
				// Must follow LoadZenmetorFile, because the visibility refresh reads the ssqs
				// value that the load sets.
				this.LoadZenmetorControl();
			}
		}

		#endregion

		#region 数据存取格式
		/// <summary>
		/// Pattern is SB{Version}_{Nsrsbh}_{SBXMDM}_{SBXMDM}_{SBNY as yyyyMM}.xml; GetDataFileList,
		/// LoadZenmetorData and GenerateSBKZRows all locate the period file through it.
		/// </summary>
		private string sbFileName
		{
			get
			{
				return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
			}
		}
		/// <summary>
		/// A visible page counts as filled when any editable EditBox directly under its
		/// PanelContent has a non-zero Value, or any editable TextBox there has non-blank text. The
		/// first unfilled page shows an error and stops the check.
		/// </summary>
		private bool Check()
		{
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
			{
				if(	tabPage.MyVisible	&&
					tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase )
				{
					bool check = false;
					foreach(Control control in (tabPage.Controls[0].Controls[0] as UserControlSBXMBase).PanelContent.Controls)
					{
						if(control is EditBox)
						{
							if( !(control as EditBox).ReadOnly	&&
								(control as EditBox).Value != 0)
							{
								check = true;
								break;
							}
						}
						else if(control is TextBox)
						{
							if( !(control as TextBox).ReadOnly &&
								(control as TextBox).Text.Trim().Length > 0)
							{
								check = true;
								break;
							}
						}
					}
					if(!check)
					{
						MessageBox.Show(this,(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Title + " 尚未填写，请填写后保存！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				
			}
			return true;
		}
		private void Save()
		{

			if( !Check())
				return;
			// The period comes from the basic-information page's own fields rather than from this
			// form's SSQS property.
			ssqs = UserControlJBXX.Instance.SSQS;
			ssqz = UserControlJBXX.Instance.SSQZ;
			// That page's own Check runs only when tab 0 is visible; on failure the tab is
			// selected so the user sees the problem.
			if( tabControl1.TabPages[0].MyVisible
				&&
				!UserControlJBXX.Instance.Check()
				)
			{
				tabControl1.SelectedTab = tabControl1.TabPages[0];
				return;
			}
			else
			{
				// Header values are fixed for this declaration: type "0", tax "0", empty levy-item
				// fields, and dates written as yyyyMMdd.
				NSRXXQRBHBCSJ zenmetorData = new NSRXXQRBHBCSJ();
				Head head = new Head();
				head.NSRSBH = NsrBasicInfor.Nsrsbh;
				head.NSRMC = NsrBasicInfor.Nsrmc;
				head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
				head.SBBMC = NsrEnvironment.SBXMMC;
				head.ZSXMMC = "";
				head.SBBDM = NsrEnvironment.SBXMDM;
				head.SBBLX = "0";
				head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				head.ZSXMDM = "";
				head.SSQS = this.ssqs.ToString("yyyyMMdd");
				head.SSQZ = this.ssqz.ToString("yyyyMMdd");
				head.SE = "0";
				zenmetorData.Head = head;
				zenmetorData.Body = new Body();
				// Every visible page writes its own section into the one shared object; hidden
				// pages leave theirs unset.
				foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				{
					if(	tabPage.MyVisible	&&
						tabPage.Controls.Count > 0 &&
						tabPage.Controls[0].Controls.Count > 0 &&
						tabPage.Controls[0].Controls[0] is UserControlSBXMBase )
						(tabPage.Controls[0].Controls[0] as UserControlSBXMBase).Save(zenmetorData);
				}
				if(this.NsrEnvironment.SaveCASign == true)
				{
					// A null password abandons the whole save before any file is written.
					string password = this.GetCAPassword();
					if(password == null)
						return;
					else
					{
						zenmetorData.CASign = new CASign();
						ArrayList bdList = new ArrayList();
						for(int index = 0; index < tabControl1.TabPages.Count; index ++)
						{
							if(	tabControl1.TabPages[index].Controls.Count > 0 &&
								tabControl1.TabPages[index].Controls[0].Controls.Count > 0 && 
								tabControl1.TabPages[index].MyVisible		&&
								tabControl1.TabPages[index].Controls[0].Controls[0] is UserControlSBXMBase)

							{
								// zenmetorData is serialized into ZenmetorStream again before each visible
								// page produces its signature item.
								this.ZenmetorStream = new MemoryStream();
								StaticLib.Serial(zenmetorData,this.ZenmetorStream);
								bdList.Add((tabControl1.TabPages[index].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(password));
							}
						}

						// Copies the untyped list into the array that serializes; hidden pages
						// contribute no item, so the array length equals the number of visible
						// pages.
						zenmetorData.CASign.BDList = new CASignItem[bdList.Count];

						for(int index = 0; index < bdList.Count ; index ++)
							zenmetorData.CASign.BDList[index] = (CASignItem)bdList[index];
					}
				}

				// The signed copy goes to the to-send folder under the period file name.
				StaticLib.Serial(zenmetorData,Path.Combine(this.NsrEnvironment.ToSendDirectory,sbFileName));
				// Cleared so the data-directory copy written next carries no signatures.
				zenmetorData.CASign = null;
				// This file name has no period in it, so each save overwrites it. LoadZenmetorFile
				// reads it to prefill the next period's first sheet.
				StaticLib.Serial(zenmetorData,Path.Combine(this.NsrEnvironment.DataDirectory,"SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + ".xml"));
				// Raised only after both files are written.
				TriggerSaveEvent();
				MessageBox.Show(this, "申报表保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		#endregion

		#region 申报所属期
		/// <summary>
		/// Setting SSQS also moves SSQZ to one day before the same day of the next month, which is
		/// the month end when SSQS is the 1st. For example, the 1st of a 30-day month gives the
		/// 30th. Save and LoadZenmetorFile assign the fields directly and bypass this.
		/// </summary>
		private DateTime ssqs;
		public DateTime SSQS
		{
			set
			{
				this.ssqs = value;
				this.ssqz = ssqs.AddMonths(1).AddDays(-1);
			}
			get
			{
				return ssqs;
			}
		}
		private DateTime ssqz;

		public DateTime SSQZ
		{
			get
			{
				return ssqz;
			}
		}
		#endregion
	
		#region 显示申报数据与更新界面

		/// <summary>
		/// Any folder other than Sent reads from the to-send directory.
		/// </summary>
		public override void LoadZenmetorData()
		{
			string file;
			if(this.NsrEnvironment.CurFolder == FolderType.Sent)
			{
				file = Path.Combine(this.NsrEnvironment.SentDirectory,sbFileName);
			}
			else
			file = Path.Combine(this.NsrEnvironment.ToSendDirectory,sbFileName);
			LoadZenmetorFile(file);
		}
		/// <summary>
		/// this.ZenmetorData receives only what was read from the file, or null. The default object
		/// built below goes to the pages, not to this property.
		/// </summary>
		private void LoadZenmetorFile(string fileName)
		{
			NSRXXQRBHBCSJ zenmetorData = null;
			if(File.Exists(fileName))
			{
				zenmetorData = StaticLib.DeSerialize(fileName,typeof(NSRXXQRBHBCSJ)) as NSRXXQRBHBCSJ;
			}
			
			this.ZenmetorData = zenmetorData;
			if(zenmetorData == null)
			{
				Data.Zenmetor07.FB201.ZbRow[] preData = null;
				if(this.NsrEnvironment.CurFolder == FolderType.ToSend)
				{
					// The pattern names one period-less file, so at most that file is found, and
					// only its Datazb section is carried into the new period.
					string[] preFiles = Directory.GetFiles(this.NsrEnvironment.DataDirectory,"SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + ".xml");
					if(preFiles.Length > 0)
					{
						Array.Sort(preFiles);
						object preData1 = StaticLib.DeSerialize(preFiles[preFiles.Length - 1],typeof(NSRXXQRBHBCSJ));
						if(preData1 is NSRXXQRBHBCSJ && (preData1 as NSRXXQRBHBCSJ).Body != null)
							preData = (preData1 as NSRXXQRBHBCSJ).Body.Datazb;
					}
				
				}
				zenmetorData = new NSRXXQRBHBCSJ();
				zenmetorData.Body = new Body();
				Head head = new Head();
				head.NSRSBH = NsrBasicInfor.Nsrsbh;
				head.NSRMC = NsrBasicInfor.Nsrmc;
				head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
				// Uses the first day of the month before SBNY. For example, SBNY on the 10th of a
				// month goes back 9 days to the 1st, then back one month.
				head.SSQS = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");
				// Subtracting SBNY's day number lands on the last day of the previous month, which
				// closes the default period.
				head.SSQZ = NsrEnvironment.SBNY.AddDays(0 - NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
				zenmetorData.Head = head;
				zenmetorData.Body.Datazb = preData;
			}
			else
			{
				// Keeps only the first eight characters of SBRQ, the yyyyMMdd length that Save
				// writes.
				if(zenmetorData.Head.SBRQ.Length > 8)
					zenmetorData.Head.SBRQ = zenmetorData.Head.SBRQ.Substring(0,8);
			}
			// ParseExact throws FormatException unless both header dates are exactly yyyyMMdd.
			ssqs = DateTime.ParseExact(zenmetorData.Head.SSQS,"yyyyMMdd",null);
			ssqz = DateTime.ParseExact(zenmetorData.Head.SSQZ,"yyyyMMdd",null);
			// Every page receives the data here, visible or not. Visibility is decided later in
			// LoadZenmetorControl.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
			{
				if(	tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase)
				{
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.ZenmetorData = zenmetorData;
					userControl.NsrEnvironment = NsrEnvironment;
					userControl.NsrBasicInfor = NsrBasicInfor;
					userControl.SSQS = this.ssqs;
					userControl.SSQZ = this.ssqz;
					userControl.LoadZenmetorData();
				}
			}
		}
		/// <summary>
		/// In any folder other than to-send, the "not yet approved" message is returned regardless
		/// of visibility.
		/// </summary>
		public override string GetLoadError()
		{
			if(this.NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				{
					if(tabPage.MyVisible == true)
						return string.Empty;
				}
			}
			return "本表尚未核定，不可填写！";
		}

		public override void LoadZenmetorControl()
		{
			// Hiding every tab first makes RefreshTabPageVisible treat each shown tab as newly
			// visible, so loadTabPageList ends up holding all of them.
			if(this.NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				{					
					tabPage.MyVisible = false;
				}
			}
			// The return value is ignored; when no code applies to the period, every tab stays
			// hidden and no page is loaded.
			RefreshTabPageVisible(ssqs);
			ArrayList tabPageList = new ArrayList();
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
			{

				if(	tabPage.MyVisible	&&
					tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase )
				{
					tabPageList.Add(tabPage);
				}
			}
			this.LoadZenmetorControl(tabPageList);
			// Disables the import button each time this method runs.
			toolBarButtonDR.Enabled = false;
			
		}
		/// <summary>
		/// Reloads only the tabs that the last visibility refresh newly revealed.
		/// </summary>
		public void ReLoadZenmetorControl()
		{
			this.LoadZenmetorControl(loadTabPageList);
		}

		public void LoadZenmetorControl(ArrayList tabPageList)
		{
			foreach(Crownwood.Magic.Controls.TabPage tabPage in tabPageList)
			{

				if(	tabPage.MyVisible	&&
					tabPage.Controls.Count > 0 &&
					tabPage.Controls[0].Controls.Count > 0 &&
					tabPage.Controls[0].Controls[0] is UserControlSBXMBase )
				{
					tabPage.Controls[0].BackgroundImage = this.BackGroundImage;
					// Pages can be edited only in the to-send folder; in any other folder the user
					// control is disabled.
					tabPage.Controls[0].Controls[0].Enabled = this.NsrEnvironment.CurFolder == FolderType.ToSend;
					UserControlSBXMBase userControl = tabPage.Controls[0].Controls[0] as UserControlSBXMBase;
					userControl.BackColor = this.BackGroundColor;
					userControl.BackgroundImage = this.BackGroundImage;
					userControl.LoadZenmetorControl();
				}
			}
		}
		#endregion

		#region 待报/已报上报表操作
		/// <summary>
		/// 获取相关附件
		/// </summary>
		/// <returns></returns>
		public override string[] GetDataFileList()
		{
			// The main file is appended last whether or not it exists, after every match of the
			// base class's CA file pattern.
			string path = this.NsrEnvironment.CurFolder == FolderType.ToSend ? this.NsrEnvironment.ToSendDirectory : this.NsrEnvironment.SentDirectory;
			string[] zenmetor_files = Directory.GetFiles(path,caFileSearchPattern);
			string[] fileList = new string[zenmetor_files.Length + 1];
			Array.Copy(zenmetor_files,fileList,zenmetor_files.Length);

			fileList[fileList.Length - 1] = Path.Combine(path,sbFileName);
			return fileList;
		}
		/// <summary>
		/// 删除申报文件
		/// </summary>
		/// <returns></returns>
		public override bool DeleteToSendSbxm()
		{
			// Deletes from whichever folder is current, using the same list; File.Delete does not
			// throw for a missing file, so this returns true unless an IO error escapes.
			string[] files = this.GetDataFileList();
			foreach(string file in files)
				File.Delete(file);

			return true;
		}

		/// <summary>
		/// 获取申报数据摘要
		/// </summary>
		/// <returns></returns>
		public override SbxmAbstract GetSbxmAbstract()
		{
			SbxmAbstract abstract1 = new SbxmAbstract();
			abstract1.Nsrmc = this.NsrEnvironment.Nsrmc;
			abstract1.Nsrsbh = this.NsrBasicInfor.Nsrsbh;
			// Codes and names are listed in matching order: the declaration's own code and name
			// first, then one entry per remaining page, with CASign appended to both lists so they
			// stay aligned.
			abstract1.Sbbdm = this.NsrEnvironment.SBXMDM + ",FB051,FB052,FB053,FB054";
			
			abstract1.Sbblx = "0";			
			

			abstract1.Sbbmc = this.NsrEnvironment.SBXMMC
				+ "," + UserControlZZS.Instance.Title
				+ "," + UserControlGYZZY.Instance.Title
				+ "," + UserControlJDY.Instance.Title
				+ "," + UserControlJZY.Instance.Title;

			if(this.NsrEnvironment.SaveCASign)
			{
				abstract1.Sbbdm += ",CASign";
				abstract1.Sbbmc += ",CA签名";
			}

			abstract1.SBNY = this.NsrEnvironment.SBNY.ToString("yyyyMM");
			abstract1.SBRQ = this.NsrEnvironment.CurDate.ToString("yyyyMMdd");
			abstract1.SE = "0";
			abstract1.SSQS = this.SSQS.ToString("yyyyMMdd");
			abstract1.SSQZ = this.SSQZ.ToString("yyyyMMdd");
			abstract1.ZSXMDM = "";
			abstract1.ZSXMMC = "";
			abstract1.DZSE = "0";
			return abstract1;
		}	

		public override SBKZRow[] GenerateSBKZRows(string path)
		{			
			// Overwrites any existing copy at the destination; File.Copy throws if the to-send
			// file is absent.
			File.Copy(Path.Combine(this.NsrEnvironment.ToSendDirectory,sbFileName),Path.Combine(path,sbFileName),true);
			SBKZRow row = new SBKZRow();
			row.FILENAME = this.sbFileName;
			row.SBBDM = "SB054";
			row.SBBMC = "纳税人基本信息确认表和补充数据采集表";
			return new SBKZRow[]{row};
		}

		#endregion
		#region 申报所属期变化时刷新界面
		/// <summary>
		/// Moves the picked month to its 1st and caps it at the 1st of the month before SBNY. For
		/// example, picking SBNY's own month yields the previous month's 1st, while any earlier
		/// month keeps its own 1st.
		/// </summary>
		static public void SetNewSSQQ(DateTimePicker dateTimePicker)
		{
			DateTime currentMaxSSQS= new DateTime(formSB054.NsrEnvironment.SBNY.AddMonths(-1).Year,formSB054.NsrEnvironment.SBNY.AddMonths(-1).Month,1);
			DateTime selectedMaxSSQS = new DateTime(dateTimePicker.Value.Year,dateTimePicker.Value.Month,1);
			if(selectedMaxSSQS > currentMaxSSQS)
				selectedMaxSSQS = currentMaxSSQS;
			bool visible = formSB054.RefreshTabPageVisible(selectedMaxSSQS);
			if(visible)
				formSB054.SSQS = selectedMaxSSQS;

			// The posted calls run in order after the current picker event finishes: first the
			// period is pushed to all pages, then either the error or the reload runs. When
			// nothing is visible, the unchanged period is pushed back.
			dateTimePicker.BeginInvoke(new System.Windows.Forms.MethodInvoker(RefreshSSQ));

			if(!visible)
			{
				dateTimePicker.BeginInvoke(new System.Windows.Forms.MethodInvoker(ShowSSQError));
			}
			else
			{
				dateTimePicker.BeginInvoke(new System.Windows.Forms.MethodInvoker(formSB054.ReLoadZenmetorControl));
			}
		}
		/// <summary>
		/// Updates all five pages, including hidden ones, so each holds the same period.
		/// </summary>
		static public void RefreshSSQ()
		{
			UserControlJBXX.Instance.SetNewSSQQ(formSB054.SSQS, formSB054.SSQZ);
			UserControlZZS.Instance.SetNewSSQQ(formSB054.SSQS, formSB054.SSQZ);
			UserControlGYZZY.Instance.SetNewSSQQ(formSB054.SSQS, formSB054.SSQZ);
			UserControlJDY.Instance.SetNewSSQQ(formSB054.SSQS, formSB054.SSQZ);
			UserControlJZY.Instance.SetNewSSQQ(formSB054.SSQS, formSB054.SSQZ);
		}

		static public void ShowSSQError()
		{
			MessageBox.Show("当前所属期无可填写报表，请重新选择所属期！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region 刷新TabPage是否可见
		static private FormSB054 formSB054;
		/// <summary>
		/// In the to-send folder, reads the newest DJ_CJBBZ file (last in name order) and keeps
		/// codes "01" to "05" whose reporting window covers the period's yyyyMM. If that file has
		/// no match, it returns false and leaves tab visibility unchanged. If no such file exists,
		/// the list stays empty, every tab is hidden, and the result is still true.
		/// </summary>
		public bool RefreshTabPageVisible(DateTime ssqq)
		{
			if(NsrEnvironment.CurFolder == FolderType.ToSend)
			{
				loadTabPageList.Clear();
				ArrayList bbdm = new ArrayList();
				string[] hedsjFiles = Directory.GetFiles(this.NsrEnvironment.HedsjDirectory,"*DJ_CJBBZ*");
				if(hedsjFiles.Length > 0)
				{
					Array.Sort(hedsjFiles);
					XmlDocument doc = new XmlDocument();
					doc.Load(hedsjFiles[hedsjFiles.Length - 1]);
					XmlNodeList bbzNodeList = doc.SelectNodes("/DJ_CJBBZ/CJBBZ/Row");
					foreach(XmlNode bbzNode in bbzNodeList)
					{
						if( string.Compare(bbzNode["BBDM"].InnerText,"01") == 0 ||
							string.Compare(bbzNode["BBDM"].InnerText,"02") == 0 || 
							string.Compare(bbzNode["BBDM"].InnerText,"03") == 0 || 
							string.Compare(bbzNode["BBDM"].InnerText,"04") == 0 || 
							string.Compare(bbzNode["BBDM"].InnerText,"05") == 0 )
						{
							// Ordinal comparison of two six-digit yyyyMM strings matches
							// chronological order, so the start month must not be later than the
							// period.
							if(string.Compare(ssqq.ToString("yyyyMM"),bbzNode["QSBSNY"].InnerText.Substring(0,6)) >= 0)//起始报送年月不晚于本期
							{
								if( bbzNode["ZZBSNY"].InnerText == null || bbzNode["ZZBSNY"].InnerText.Length == 0 || //终止时间为空
									string.Compare(ssqq.ToString("yyyyMM"),bbzNode["ZZBSNY"].InnerText.Substring(0,6)) <= 0)//终止报送年月不早于本期
								{
									bbdm.Add(bbzNode["BBDM"].InnerText);
								}
							}
						}
					}
					if(bbdm.Count == 0)
						return false;
				}

				// Records each tab's previous visibility so that only tabs switching from hidden
				// to shown go into loadTabPageList.
				Hashtable tabVisible = new Hashtable();
				foreach(Crownwood.Magic.Controls.TabPage tabPage in tabControl1.TabPages)
				{
					tabVisible.Add(tabPage,tabPage.MyVisible);
					tabPage.MyVisible = false;
				}
				foreach(string s in bbdm)
				{
					switch(s)
					{
						case "01":
							tabControl1.TabPages[0].MyVisible = true;
							break;
						case "02":
							tabControl1.TabPages[1].MyVisible = true;
							break;
						case "03":
							tabControl1.TabPages[2].MyVisible = true;
							break;
						case "04":
							tabControl1.TabPages[3].MyVisible = true;
							break;
						case "05":
							tabControl1.TabPages[4].MyVisible = true;
							break;
					}
				}
				// loadTabPageList holds only the newly shown pages. ReLoadZenmetorControl reloads just
				// these after a period change.
				foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
					if(tabPage.MyVisible && !(bool)tabVisible[tabPage])
						loadTabPageList.Add(tabPage);
			}
			else
			{
				// Outside the to-send folder, a tab shows exactly when its section exists in the
				// loaded data.
				tabControl1.TabPages[0].MyVisible = (this.ZenmetorData as NSRXXQRBHBCSJ).Body.Datazb != null;
				tabControl1.TabPages[1].MyVisible = (this.ZenmetorData as NSRXXQRBHBCSJ).Body.Datazzs != null;
				tabControl1.TabPages[2].MyVisible = (this.ZenmetorData as NSRXXQRBHBCSJ).Body.Datagyzzy != null;
				tabControl1.TabPages[3].MyVisible = (this.ZenmetorData as NSRXXQRBHBCSJ).Body.Datajdy != null;
				tabControl1.TabPages[4].MyVisible = (this.ZenmetorData as NSRXXQRBHBCSJ).Body.Datajzy != null;
			}
			// Selects the first visible tab, so a tab that was just hidden does not stay selected.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.MyVisible)
				{
					tabControl1.SelectedTab = tabPage;
					break;
				}
			}
			tabControl1.Recalculate();
			tabControl1.Refresh();


			return true;

		}
		#endregion

		#region 打印控制
		/// <summary>
		/// Returns the page control on the selected tab, or null when no tab is selected or the tab
		/// is empty.
		/// </summary>
		private Control currentUserControl
		{
			get
			{
				if(	tabControl1.SelectedTab != null &&
					tabControl1.SelectedTab.Controls.Count > 0 && 
					tabControl1.SelectedTab.Controls[0].Controls.Count > 0)
				{
					return tabControl1.SelectedTab.Controls[0].Controls[0];
				}
				else
					return null;
			}
		}
		/// <summary>
		/// Page settings come from the configuration saved under the page's type name and account
		/// directory. Without a saved configuration, a page wider than the primary screen's working
		/// area prints in landscape with 1-unit side margins.
		/// </summary>
		private void Print()
		{
			PrintingSystem printingSystem=new PrintingSystem();
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDirectory);
			formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);
			if(!formZenmetorPageSetup.ExistConfig)
				if(currentUserControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
				{
					printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
					printingSystem.PageSettings.Landscape = true;
				}
			ContainerPrintLink report=new ContainerPrintLink(printingSystem);
			// The extra 4 units of width enlarge the captured area beyond the control's own width.
			report.DrawAreaSize = new Size(currentUserControl.Width + 4,currentUserControl.Height);
			report.Container = currentUserControl;
			report.ContainerTopLeft = new Point(0,0);
			report.Print();
		}
		/// <summary>
		/// Follows the same steps as Print and differs only in showing a preview owned by this
		/// form.
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			PrintingSystem printingSystem=new PrintingSystem();
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDirectory);
			formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);
			if(!formZenmetorPageSetup.ExistConfig)
				if(currentUserControl.Width > Screen.PrimaryScreen.WorkingArea.Width)
				{
					printingSystem.PageSettings.LeftMargin = printingSystem.PageSettings.RightMargin = 1;
					printingSystem.PageSettings.Landscape = true;
				}
			ContainerPrintLink report=new ContainerPrintLink(printingSystem);
			report.DrawAreaSize = new Size(currentUserControl.Width + 4,currentUserControl.Height);
			report.Container = currentUserControl;
			report.ContainerTopLeft = new Point(0,0);
			report.PrintPreview(this);
		}
		#endregion

		#region 上下文菜单
		/// <summary>
		/// Stored under the same type-name key that Print and PrintPreview read back.
		/// </summary>
		private void menuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			string accountDirectory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(currentUserControl.GetType().Name,accountDirectory);
			formZenmetorPageSetup.ShowDialog();
		}

		/// <summary>
		/// Exports the selected tab's Panel scrolled back to the origin, writing to a fixed temp
		/// file under the startup folder that each export overwrites.
		/// </summary>
		private void menuItemConvert2HTML_Click(object sender, System.EventArgs e)
		{
			Panel panel1 = tabControl1.SelectedTab.Controls[0] as Panel;
			FormHtmlPrint print = new FormHtmlPrint();
			print.PrintControls = new Control[]{panel1};
			panel1.AutoScrollPosition = new Point(0,0);
			if(!Directory.Exists(Application.StartupPath + @"\temp\"))
				Directory.CreateDirectory(Application.StartupPath + @"\temp\");
			print.FileName = Application.StartupPath + @"\temp\SB054.htm";
			print.ShowDialog(this);
		}
		#endregion
	}
}
