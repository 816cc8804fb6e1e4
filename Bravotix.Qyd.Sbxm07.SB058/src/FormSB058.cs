/*
 * Hosts a monthly or quarterly enterprise income tax return, per the window title, as two tabbed
 * sheets: the main sheet and an allocation sheet, each a single shared instance. LoadZenmetorData
 * reads the newest registration and rate files to set the head-office flag and the rate, then
 * loads the saved return. GetLoadError, LoadZenmetorControl and ErrorCheck depend on that flag and
 * the rate document, so they only make sense after LoadZenmetorData. Save checks both sheets,
 * builds the return object and lets each sheet fill it in. It can sign each visible sheet, then
 * serializes the return to XML in the to-send folder. Printing, preview, HTML export, deletion and
 * closing act on whichever sheet the tab control has selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB058
{
	/// <summary>
	/// FormSB058 的摘要说明。
	/// </summary>
	public partial class FormSB058 : Bravotix.Qyd.Data.SbxmBase
	{
		#region windows form designer
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, then docked into
		/// panelContent.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemPrintPreview;
		private System.Windows.Forms.MenuItem menuItemPageSetup;
		private System.Windows.Forms.MenuItem menuItemConvert2HTML;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.Panel panelContent;

		/// <summary>
		/// Disposed in Dispose after the pages are released.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;

		//所属期起止
		private DateTime ssqs;
		/// <summary>
		/// Start and end of the tax period. The end month filters rate rows, and both dates are
		/// written into the return header.
		/// </summary>
		private DateTime ssqz;
		//税种核定数据
		private System.Xml.XmlDocument szpmXmlDoc;
		//总分支机构标志
		private string zfzjgbz;

		/// <summary>
		/// Always the shared main-sheet instance, so this form and any other user of
		/// UserControlSB058.Instance see the same state.
		/// </summary>
		private UserControlSB058 userControlSB058
		{
			get{ return UserControlSB058.Instance;}
		}

		//TabPage管理hashtable
		Hashtable tabPageTable=new Hashtable();

		/// <summary>
		/// InitializeComponent must run first, because the tab control is added to panelContent,
		/// which it creates. The main sheet is added before the allocation sheet, so they sit at
		/// TabPages[0] and [1]; the later methods index the pages by those numbers.
		/// </summary>
		public FormSB058()
		{
			InitializeComponent();
			//
			// 主TabControl
			tabControl1 = new Crownwood.Magic.Controls.TabControl();
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 41);
			this.tabControl1.CausesValidation = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(706, 446);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.PositionTop=true;
			this.tabControl1.ShrinkPagesToFit = false;
			this.panelContent.Controls.Add(this.tabControl1);
			//
			//添加UserControl
			AddTabPage(UserControlSB058.Instance);
			AddTabPage(UserControlFPB.Instance);
			tabControl1.SelectionChanged+=new EventHandler(tabControl1_SelectionChanged);
			this.Load+=new EventHandler(FormSB058_Load);
			toolBar.TabStop = true;
		}
	
		/// <summary>
		/// 添加tabPage及相应usercontrol
		/// </summary>
		private void AddTabPage(Bravotix.Qyd.Data.UserControlSBXMBase userControl)
		{
			// Pages are keyed by the control's type name, so each control type gets at most one
			// TabPage, panel and ZenmetorChanged subscription.
			string strType=userControl.GetType().Name;
			// On a repeat call for a type already seen, the cached page is added to the tab
			// control again, and no new panel or handler is created.
			if(!tabPageTable.ContainsKey(strType))
			{
				Crownwood.Magic.Controls.TabPage tabPage=new Crownwood.Magic.Controls.TabPage();
				tabPage.AutoScroll = true;
				tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
				tabPage.Name = "tabPage"+strType;
				tabPage.Size = new System.Drawing.Size(698, 418);
				tabPage.Title = userControl.Title;
				tabPage.CausesValidation = true;

				// This local panel shadows the form's panelContent field. It only wraps the user
				// control inside this tab page, so tabPage.Controls[0].Controls[0] is always the
				// user control, which the other methods rely on.
				System.Windows.Forms.Panel panelContent=new Panel();
				panelContent.AutoScroll = true;
				panelContent.CausesValidation = true;
				panelContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
				panelContent.Name = "panel" + strType;
				tabPage.Controls.Add(panelContent);

				panelContent.Controls.Add(userControl);
	
				tabPageTable.Add(strType,tabPage);
				// One subscription per control type, so a change in either sheet runs
				// userControl_ZenmetorChanged once.
				userControl.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
			}
			tabControl1.TabPages.Add((Crownwood.Magic.Controls.TabPage)tabPageTable[strType]);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Releases the pages before the designer components and the base class are
				// disposed.
				this.ReleasePages();
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB058));
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
			this.menuItemConvert2HTML = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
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
			this.menuItemPageSetup.Click += new System.EventHandler(this.PageSetup);
			// 
			// menuItemConvert2HTML
			// 
			this.menuItemConvert2HTML.Index = 2;
			this.menuItemConvert2HTML.Text = "转成HTML";
			this.menuItemConvert2HTML.Click += new System.EventHandler(this.Export2HTML);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
																					   this.toolBarPrint,
																					   this.toolBarPreview,
																					   this.toolBarButtonDelete,
																					   this.toolBarSeparator1,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(354, 41);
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
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 8;
			this.toolBarButtonDelete.Text = "删除";
			// 
			// toolBarSeparator1
			// 
			this.toolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator1.Visible = false;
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
			this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(354, 322);
			this.panelContent.TabIndex = 10;
			// 
			// FormSB058
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(354, 363);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormSB058";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "企业所得税月(季)度纳税申报表(A类)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSB058_Closing);
			this.ResumeLayout(false);

		}


		/// <summary>
		/// 申报数据文件名
		/// </summary>
		private string sbFileName
		{
			// Builds "SB", then Version, the taxpayer id, the item code twice and the filing month
			// as yyyyMM, joined by underscores, with ".xml" at the end. The same name is used in
			// both the to-send and sent folders.
			get
			{
				return "SB"+Version+"_"+this.NsrBasicInfor.Nsrsbh+"_"+this.NsrEnvironment.SBXMDM+"_"+this.NsrEnvironment.SBXMDM+"_"+this.NsrEnvironment.SBNY.ToString("yyyyMM")+@".xml";
			}
		}

		//是否显示附表
		private bool fbVisible
		{
			get
			{
				// True for flag "1" in the to-send folder, for flag "2" in any folder, or for a
				// sent return that holds allocation data. Because && binds tighter than ||, each
				// clause is tested on its own.
				return this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend && this.zfzjgbz=="1" 
				|| this.zfzjgbz=="2"
				|| this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.Sent && (this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA).Body.DataFPB!=null;
			}
		}

		/// <summary>
		///载入控件数据,显示初始化
		/// </summary>
		public override void LoadZenmetorControl()
		{
			//有分配表，显示，否则不显示
			this.tabControl1.TabPages[1].MyVisible=(this.zfzjgbz=="1" || this.zfzjgbz=="2");
			// Pages are only set up if they are visible and hold a panel whose first child is a
			// return sheet. The allocation page is skipped unless the flag is "1" or "2".
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				if(tabPage.MyVisible && tabPage.Controls.Count>0 && (tabPage.Controls[0].Controls.Count>0) && (tabPage.Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase))
				{
					tabPage.Controls[0].BackgroundImage=this.BackGroundImage;
					// Sheets can be edited only in the to-send folder; sent returns are read-only.
					tabPage.Controls[0].Controls[0].Enabled=this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend;
					Bravotix.Qyd.Data.UserControlSBXMBase userControl=tabPage.Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase;
					userControl.BackColor = this.BackGroundColor;
					userControl.BackgroundImage=this.BackGroundImage;
					userControl.LoadZenmetorControl();
				}
			}
			//默认选择主表
			this.tabControl1.SelectedTab=this.tabControl1.TabPages[0];
			// Recalculate lays the tab headers out again, since visibility may have changed above.
			tabControl1.Recalculate();
			this.toolBarSave.Enabled=this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend;
			// Delete stays off until tabControl1_SelectionChanged turns it on for the allocation
			// sheet.
			this.toolBarButtonDelete.Enabled=false;
		}
		
		/// <summary>
		///载入数据文件，显示初始化
		/// </summary>
		public override void LoadZenmetorData()
		{
			//控制附表一可填报
			string[] files=System.IO.Directory.GetFiles(this.NsrEnvironment.HedsjDirectory,"*DJ_NSRXX*.xml");
			// File names are sorted and the last one is loaded, so the name that sorts highest
			// counts as the newest registration file. With no file an empty document is used,
			// so the flag stays empty and GetLoadError refuses the return.
			System.Array.Sort(files);
			// Setting XmlResolver to null stops external DTDs and entities from being resolved
			// while the file loads.
			System.Xml.XmlDocument xmldoc=new System.Xml.XmlDocument();
			xmldoc.XmlResolver=null;
			if(files.Length>0) xmldoc.Load(files[files.Length-1]);
			else xmldoc.LoadXml("<DJ_NSRXX/>");
			System.Xml.XmlNode xn=xmldoc.DocumentElement.SelectSingleNode("/DJ_NSRXX/HZNSQYLB");
			string hzlb=(xn==null ? string.Empty : xn.InnerText);
			xn=xmldoc.DocumentElement.SelectSingleNode("/DJ_NSRXX/KDQSSZHBZ");
			string kdqssz=(xn==null ? string.Empty : xn.InnerText);
			// The flag becomes "2" only when HZNSQYLB is "0" and KDQSSZHBZ is "1". A missing node
			// counts as empty, so the flag is then left empty.
			if(hzlb=="0" && kdqssz=="1") this.zfzjgbz="2"; else this.zfzjgbz="";
			// Both sheets get the same flag.
			this.userControlSB058.ZFZJGBZ=UserControlFPB.Instance.ZFZJGBZ=this.zfzjgbz;
			//税种核定	
			if(this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend)
			{
				// The rate document is loaded only for the to-send folder. GetLoadError returns
				// early for sent returns, so it reads szpmXmlDoc only after this has run.
				this.szpmXmlDoc=new System.Xml.XmlDocument();
				this.szpmXmlDoc.XmlResolver=null;
				files=System.IO.Directory.GetFiles(this.NsrEnvironment.HedsjDirectory,"*DJ_SZPM*.xml");
				System.Array.Sort(files);
				if(files.Length>0) this.szpmXmlDoc.Load(files[files.Length-1]);
				else this.szpmXmlDoc.LoadXml("<DJ_SZPM/>");
				// Only rows with ZSXMDM '04' are considered.
				System.Xml.XmlNodeList rows=this.szpmXmlDoc.DocumentElement.SelectNodes(@"/DJ_SZPM/SZPM/Row[ZSXMDM='04']");//最新时点有效
				bool find=false;
				foreach(System.Xml.XmlNode row in rows)
				{
					// A row qualifies if JSSBNY is missing or empty, or if its yyyyMM prefix is
					// not earlier than the period end month. As strings of equal length, a later
					// month compares greater.
					if(row["JSSBNY"]==null || row["JSSBNY"].InnerText.Length==0 || String.Compare(row["JSSBNY"].InnerText.Substring(0,6),this.ssqz.ToString("yyyyMM"))>=0)
					{
						if(!find)
						{
							//以找到的
							this.userControlSB058.ZSPMDM=row["ZSPMDM"].InnerText;
							this.userControlSB058.SL=Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText);
							find=true;
						}
						// A qualifying row with rate 0.25 overrides the first match and ends the
						// search. Example: qualifying rows with rates 0.20 then 0.25 give 0.25; a
						// lone 0.20 row gives 0.20.
						if(Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText)==0.25M)
						{
							this.userControlSB058.ZSPMDM=row["ZSPMDM"].InnerText;
							this.userControlSB058.SL=Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText);
							find=true;
							break;
						}
					}
				}
			}
			// Environment and taxpayer data are passed to both sheets before the file is loaded,
			// so the sheets can use them while loading.
			this.userControlSB058.NsrEnvironment=this.NsrEnvironment;
			this.userControlSB058.NsrBasicInfor=this.NsrBasicInfor;
			UserControlFPB.Instance.NsrBasicInfor=this.NsrBasicInfor;
			UserControlFPB.Instance.NsrEnvironment=this.NsrEnvironment;
			//载入UserControl数据
			string fileName=this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.Sent ? System.IO.Path.Combine(this.NsrEnvironment.SentDirectory,this.sbFileName) : System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory,this.sbFileName);
			// The return is read from the sent folder or the to-send folder, depending on the
			// current folder.
			LoadZenmetorFile(fileName);
		}

		/// <summary>
		///申报表内容校验
		/// </summary>
		/// <returns>null--申报表校验正确</returns>
		public override string[] ErrorCheck()
		{
			// DataRows[0] of the allocation table is the head-office row. Its FPSE must equal the
			// main sheet's LJFZJGFTSDSE, and both are compared as decimals.
			if(this.zfzjgbz=="1")
			{
				Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA zenmetor=userControlSB058.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA;
				//21=附表分配表总机构情况分支机构分摊的所得税额
				if(Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataZb.Ljsbs.LJFZJGFTSDSE)!=Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].FPSE)) return new string[]{"主表的21行应等于分配表“总机构情况”中的“分支机构分摊的所得税额”"};
			}
			else if(this.zfzjgbz=="2")
			{
				// For flag "2", every mismatch is collected. The result is an empty array, not
				// null, when all checks pass.
				System.Collections.ArrayList msgList=new System.Collections.ArrayList();
				Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA zenmetor=userControlSB058.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA;
				//21=总机构情况分支机构分摊的所得税额
				if(Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataZb.Ljsbs.LJFZJGFTSDSE)!=Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[0].FPSE)) msgList.Add("主表的21行应等于分配表“总机构情况”中的“分支机构分摊的所得税额”");
				//22_23
				if(zenmetor.Body.DataFPB.DataRows.Length==1) msgList.Add("请填写分配表中的分支机构情况");
				else if(Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[1].FPBL)!=Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataZb.Ljsbs.LJFPBL) || Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataFPB.DataRows[1].FPSE)!=Bravotix.Qyd.Util.StaticLib.ToDecimal(zenmetor.Body.DataZb.Ljsbs.LJFPSDSE)) 
					msgList.Add("主表的22、23行应等于分配表“分支机构情况”中的“分配比例”和“分配税额”");
				// A single row means only the head-office row exists. Otherwise row [1], the
				// branch row, must match the main sheet's LJFPBL ratio and its LJFPSDSE amount.
				return (string[])msgList.ToArray(typeof(string));
			}
			// Any other flag has no cross-sheet checks, so the result is null.
			return null;
		}

		/// <summary>
		/// Returns an empty string when the return may be filled in, and otherwise the reason it
		/// may not.
		/// </summary>
		public override string GetLoadError()
		{
			// Sent returns are only viewed, so no conditions apply to them.
			if(this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.Sent)
				return string.Empty;
			if(this.zfzjgbz!="2") return "只有标志为“总机构”的可填写本申报表！";
			// This repeats the rate selection from LoadZenmetorData so the rate and item code are set
			// again before the return is filled in.
			System.Xml.XmlNodeList rows=this.szpmXmlDoc.DocumentElement.SelectNodes(@"/DJ_SZPM/SZPM/Row[ZSXMDM='04']");//最新时点有效
			// With no '04' rows, find stays false and the message to download rate data is
			// returned.
			bool find=rows.Count>0;
			if(find)
			{
				find=false;
				foreach(System.Xml.XmlNode row in rows)
				{
					if(row["JSSBNY"]==null || row["JSSBNY"].InnerText.Length==0 || String.Compare(row["JSSBNY"].InnerText.Substring(0,6),this.ssqz.ToString("yyyyMM"))>=0)
					{
						if(!find)
						{
							//以找到的
							this.userControlSB058.ZSPMDM=row["ZSPMDM"].InnerText;
							this.userControlSB058.SL=Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText);
							find=true;
						}
						if(Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText)==0.25M)
						{
							this.userControlSB058.ZSPMDM=row["ZSPMDM"].InnerText;
							this.userControlSB058.SL=Bravotix.Qyd.Util.StaticLib.ToDecimal(row["SL"].InnerText);
							find=true;
							break;
						}
					}
				}
			}
			if(!find) return "请先下载核定数据，再填写申报表！";
			// Quarterly filing is recognised by any '04' row with NSQXDM '30'. It is then allowed
			// only when the filing month modulo 3 is 1, that is months 1, 4, 7 and 10. Month 5
			// gives 2 and is refused.
			if(this.NsrEnvironment.SBNY.Month%3!=1 && this.szpmXmlDoc.DocumentElement.SelectNodes(@"/DJ_SZPM/SZPM/Row[ZSXMDM='04' and NSQXDM='30']").Count>0)
				return "按季申报，不在申报期！";
			return string.Empty;
		}

		/// <summary>
		///把用户填写的表单数据保存到MemoryStream内
		/// </summary>
		private bool Save()
		{
			// The main sheet is checked first. On failure its tab is selected so the user sees the
			// problem, and nothing is written.
			if(!this.userControlSB058.Check())
			{
				this.tabControl1.SelectedTab=this.tabControl1.TabPages[0];
				return false;
			}
			// The allocation sheet is checked only while its page is visible.
			if(this.tabControl1.TabPages[1].MyVisible && !UserControlFPB.Instance.Check())
			{
				this.tabControl1.SelectedTab=this.tabControl1.TabPages[1];
				return false;
			}
			
			// A fresh return object is built on each save; the sheets then fill its body.
			Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA zenmetor=new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA();

			Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbAHead head=new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbAHead();
			head.NSRSBH=this.NsrBasicInfor.Nsrsbh;
			head.NSRMC=this.NsrBasicInfor.Nsrmc;
			head.SBNY=this.NsrEnvironment.SBNY.ToString("yyyyMM");
			head.SBBMC=this.NsrEnvironment.SBXMMC;
			head.ZSXMMC=this.NsrEnvironment.SBSZ;
			head.SBBDM=this.NsrEnvironment.SBXMDM;
			// SBBLX is always "0" here, and CurDate gives the filing date as yyyyMMdd.
			head.SBBLX="0";
			head.SBRQ=this.NsrEnvironment.CurDate.ToString("yyyyMMdd");
			head.ZSXMDM=this.NsrEnvironment.SBSZDM;
			head.SSQS=this.ssqs.ToString("yyyyMMdd");
			head.SSQZ=this.ssqz.ToString("yyyyMMdd");
			zenmetor.Head=head;
			
			zenmetor.Body=new Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbABody();
			Bravotix.Qyd.Data.Zenmetor07.SB056.BodyDataHead hd=new Bravotix.Qyd.Data.Zenmetor07.SB056.BodyDataHead();
			hd.CWFZR="";
			hd.DZ=this.NsrBasicInfor.Jydz==null ? string.Empty : this.NsrBasicInfor.Jydz;
			hd.JJLX="";
			hd.KHYH=this.NsrBasicInfor.Khyhmc;
			hd.KHZH=this.NsrBasicInfor.Khzh;
			hd.NSRNM=this.NsrBasicInfor.Nsrnm;
			hd.NSRSBH=this.NsrBasicInfor.Nsrsbh;
			hd.PZHJ="0";
			hd.SWGLM=this.NsrBasicInfor.Nsrnm;
			hd.ZCLX=this.NsrBasicInfor.Djlxmc;
			zenmetor.Body.DataHead=hd;			

			// An empty allocation table is created first, so the main sheet's Save can run even
			// when the allocation sheet is hidden and does not fill it.
			zenmetor.Body.DataFPB=new Bravotix.Qyd.Data.Zenmetor07.SB056.FPB();
			this.userControlSB058.Save(zenmetor);
			if(this.tabControl1.TabPages[1].MyVisible)
				UserControlFPB.Instance.Save(zenmetor);

			//back convert
			head.SE=this.userControlSB058.SE.ToString();
	
			string[] errors=this.ErrorCheck();
			// All messages go into one box, one per line.
			if((errors!=null && errors.Length>0)) 
			{
				string str=string.Empty;
				foreach(string error in errors) str+=error+"\r\n";
				MessageBox.Show(this,str,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
			if(this.NsrEnvironment.SaveCASign)
			{
				string password=this.GetCAPassword();
				// A null password, for example from a cancelled prompt, ends the save before
				// anything is written.
				if(password==null) return false;
				zenmetor.CASign=new Bravotix.Qyd.Data.CASign();
				System.Collections.ArrayList signlist=new System.Collections.ArrayList();
				for(int i=0; i<this.tabControl1.TabPages.Count;i++)
				{
					if(this.tabControl1.TabPages[i].Controls.Count>0 && (this.tabControl1.TabPages[i].Controls[0].Controls.Count>0) && this.tabControl1.TabPages[i].MyVisible && (this.tabControl1.TabPages[i].Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase))
					{
						// The return is serialized into ZenmetorStream again just before each page's
						// GetCASignItem call, so each signature covers the current content.
						this.ZenmetorStream=new System.IO.MemoryStream();
						// The return is serialized again just before each page's GetCASignItem
						// call. Signing a page clears its Modified flag, so the close prompt will
						// not ask about it again.
						Bravotix.Qyd.Util.StaticLib.Serial((object)zenmetor,this.ZenmetorStream);
						signlist.Add((this.tabControl1.TabPages[i].Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).GetCASignItem(password));
						if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB058) (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB058).Modified=false;
						if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB) (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified=false;
					}
				}
				zenmetor.CASign.BDList=(Bravotix.Qyd.Data.CASignItem[])signlist.ToArray(typeof(Bravotix.Qyd.Data.CASignItem));
			}
			// The file always goes to the to-send folder and overwrites any earlier save. The save
			// event is raised after that.
			Bravotix.Qyd.Util.StaticLib.Serial((object)zenmetor,System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory,this.sbFileName));
			base.TriggerSaveEvent();
			// The amount is shown as "#,##0.#0"; for example, 1234.5 becomes "1,234.50".
			MessageBox.Show(this,"申报表保存成功！\r\n税额："+userControlSB058.SE.ToString("#,##0.#0")+"元",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			return true;
		}

		/// <summary>
		///打印
		/// </summary>
		private void Print()
		{
			// The allocation sheet prints itself. For any other selected page, the main sheet is
			// printed.
			if(this.currentUserControl is UserControlFPB)
			{
				UserControlFPB.Instance.Print();
			}
			else
			{
				DevExpress.XtraPrinting.PrintingSystem _prnSystem = new DevExpress.XtraPrinting.PrintingSystem();
				//------------- 修改页边距为1mm栏 -------------//
				string configPath = this.NsrEnvironment.AccountDirectory;
				Bravotix.Qyd.AppForms.FormZenmetorPageSetup psfrm = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.NsrEnvironment.SBXMDM, configPath);
				psfrm.ZenmetorPageSetup(ref _prnSystem);
				// Without a saved page setup for this item, both side margins are set to 1.
				if(!psfrm.ExistConfig)
					_prnSystem.PageSettings.LeftMargin = _prnSystem.PageSettings.RightMargin = 1; 
				//---------------------------------------------//
				Bravotix.Qyd.Print.ContainerPrintLink mbl=new Bravotix.Qyd.Print.ContainerPrintLink(_prnSystem);
				// The draw area is 4 pixels wider than the control.
				mbl.DrawAreaSize=new Size(userControlSB058.Width+4,userControlSB058.Height);
				mbl.Container=userControlSB058;//调用Panel的Paint 方法
				mbl.ContainerTopLeft=new Point(0,0);
				mbl.Print();
			}
		}

		private System.Windows.Forms.Control currentUserControl
		{
			get
			{
				if(this.tabControl1.SelectedTab!=null && this.tabControl1.SelectedTab.Controls.Count>0 && (this.tabControl1.SelectedTab.Controls[0].Controls.Count>0))
					return this.tabControl1.SelectedTab.Controls[0].Controls[0];
				// Null when no tab is selected or the page has no hosted control.
				return null;
			}
		}
		/// <summary>
		///打印预览
		/// </summary>
		private void PrintPreview(object sender, System.EventArgs e)
		{
			if(this.currentUserControl is UserControlFPB)
			{
				UserControlFPB.Instance.PrintPreview();
			}
			else
			{
				DevExpress.XtraPrinting.PrintingSystem _prnSystem = new DevExpress.XtraPrinting.PrintingSystem();
				//------------- 修改页边距为1mm栏 -------------//
				string configPath = this.NsrEnvironment.AccountDirectory;
				Bravotix.Qyd.AppForms.FormZenmetorPageSetup psfrm = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.NsrEnvironment.SBXMDM, configPath);
				psfrm.ZenmetorPageSetup(ref _prnSystem);
				// Here the margins are narrowed only when there is no saved setup and the control
				// is wider than the primary screen's working area.
				if(!psfrm.ExistConfig)
					if(this.currentUserControl.Width>System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
						_prnSystem.PageSettings.LeftMargin = _prnSystem.PageSettings.RightMargin = 1; 
				//---------------------------------------------------//	
				Bravotix.Qyd.Print.ContainerPrintLink mbl=new Bravotix.Qyd.Print.ContainerPrintLink(_prnSystem);
				mbl.DrawAreaSize=new Size(currentUserControl.Width+4,currentUserControl.Height);
				mbl.Container=currentUserControl;//调用Panel的Paint 方法
				mbl.ContainerTopLeft=new Point(0,0);
				mbl.PrintPreview(this);
			}
		}

		/// <summary>
		/// 申报表包含的数据文件列表，全路径
		/// </summary>
		public override string[] GetDataFileList()
		{
			System.Collections.ArrayList list=new System.Collections.ArrayList();
			// The list holds the return file, plus each sheet's CA mark file if signing is on and
			// the file exists.
			string path=(this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend) ? this.NsrEnvironment.ToSendDirectory : this.NsrEnvironment.SentDirectory;
			list.Add(System.IO.Path.Combine(path,this.sbFileName));
			if(this.NsrEnvironment.SaveCASign)
			{
				if(System.IO.File.Exists(this.userControlSB058.CAMarkFileName)) list.Add(this.userControlSB058.CAMarkFileName);
				if(System.IO.File.Exists(UserControlFPB.Instance.CAMarkFileName)) list.Add(UserControlFPB.Instance.CAMarkFileName);
			}
			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// 删除待报目录下的申报文件
		/// </summary>
		public override bool DeleteToSendSbxm()
		{
			// Deletes every file in GetDataFileList, so the current folder decides which directory
			// is affected.
			foreach(string fileName in this.GetDataFileList()) System.IO.File.Delete(fileName);
			return true;
		}

		/// <summary>
		/// 页面设置
		/// </summary>
		private void PageSetup(object sender, System.EventArgs e)
		{
			// Opens the dialog for this item under the account directory. Print and PrintPreview
			// later read the same setup.
			Bravotix.Qyd.AppForms.FormZenmetorPageSetup psfrm = new Bravotix.Qyd.AppForms.FormZenmetorPageSetup(this.NsrEnvironment.SBXMDM, this.NsrEnvironment.AccountDirectory);
			psfrm.ShowDialog();
		}

		/// <summary>
		/// 导出为HTML格式
		/// </summary>
		private void Export2HTML(object sender, System.EventArgs e)
		{
			Bravotix.Qyd.AppForms.FormHtmlPrint htmlp = new Bravotix.Qyd.AppForms.FormHtmlPrint();
			htmlp.PrintControls = new System.Windows.Forms.Control[1];
			// Scrolls to the top-left first, so the export starts at the origin of the content.
			this.panelContent.AutoScrollPosition=new Point(0,0);
			htmlp.PrintControls[0] = this.panelContent;
			if(!System.IO.Directory.Exists(Application.StartupPath + @"\temp\"))
				System.IO.Directory.CreateDirectory(Application.StartupPath + @"\temp\");
			// The file is temp\<item code>.htm under the startup folder; a later export overwrites
			// it.
			htmlp.FileName = Application.StartupPath + @"\temp\" + this.NsrEnvironment.SBXMDM + ".htm";
			htmlp.ShowDialog(this);
		}

		private void FormSB058_Load(object sender, System.EventArgs e)
		{
			// Each page is centred once at load and again on every resize.
			foreach(Crownwood.Magic.Controls.TabPage tabPage in this.tabControl1.TabPages)
			{
				tabPage.SizeChanged+=new EventHandler(tabPage_SizeChanged);
				tabPage_SizeChanged(tabPage,e);
			}
		}
		/// <summary>
		/// 生成文件夹空间
		/// </summary>
		public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
		{
			// Copies the saved return from the to-send folder into the target path, overwriting
			// any copy there, and describes it in a single control row.
			System.IO.File.Copy(System.IO.Path.Combine(this.NsrEnvironment.ToSendDirectory,this.sbFileName),System.IO.Path.Combine(path,this.sbFileName),true);
			Bravotix.Qyd.Data.SBKZRow row=new Bravotix.Qyd.Data.SBKZRow();
			row.FILENAME=this.sbFileName;
			row.SBBDM=this.NsrEnvironment.SBXMDM;
			row.SBBMC=this.NsrEnvironment.SBXMMC;
			return new Bravotix.Qyd.Data.SBKZRow[]{row};
		}

		/// <summary>
		/// 申报表信息摘要
		/// </summary>
		public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
		{
			// Comes straight from the main sheet; the allocation sheet adds nothing.
			return this.userControlSB058.SbxmAbstract;
		}

		//窗口大小调整时内容窗口移动到中间
		private void tabPage_SizeChanged(object sender, System.EventArgs e)
		{
			Crownwood.Magic.Controls.TabPage tabPage=sender as Crownwood.Magic.Controls.TabPage;
			// Assumes the page → panel → control nesting built by AddTabPage.
			Control control=tabPage.Controls[0].Controls[0];
			// Centres the control when it fits and otherwise pins it near the top-left. Example: a
			// 700-wide page and a 600-wide control give Left = 50; a 500-wide page gives Left = 8.
			if(control.Width<tabPage.Width)
				control.Left=(tabPage.Width-control.Width)/2;
			else
				control.Left=8;
			if(control.Height<tabPage.Height)
				control.Top=(tabPage.Height-control.Height)/2;
			else
				control.Top=4;
			tabPage.Refresh();
		}

		#region toolbar处理
		/// <summary>
		/// 工具栏按钮处理
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Delete always goes to the allocation sheet. The selection handler enables the button
			// only while that sheet is selected.
			if(e.Button.Equals(toolBarClose))
				base.Close();
			else if(e.Button.Equals(toolBarSave))
				Save();
			else if(e.Button.Equals(toolBarPreview))
				PrintPreview(null,null);
			else if(e.Button.Equals(toolBarPrint))
				this.Print();
			else if(e.Button.Equals(toolBarButtonDelete))
				UserControlFPB.Instance.Delete();
		}
		#endregion

		

		#region
		/// <summary>
		/// 切换tabpage时可见删除按钮
		/// </summary>
		private void tabControl1_SelectionChanged(object sender, EventArgs e)
		{
			// Enabled only in the to-send folder while the allocation sheet is selected.
			toolBarButtonDelete.Enabled=(this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend && this.currentUserControl is UserControlFPB);
		}
		#endregion

		/// <summary>
		/// 子userControl的SbbChanged事件触发
		/// </summary>
		private void userControl_ZenmetorChanged(object sender, EventArgs e)
		{
			// Any edit hides the CA marks and marks each visible sheet as modified, so existing
			// signatures no longer match and the close prompt will ask to save.
			for(int i=0; i<this.tabControl1.TabPages.Count;i++)
			{
				if(this.tabControl1.TabPages[i].Controls.Count>0 && (this.tabControl1.TabPages[i].Controls[0].Controls.Count>0) && this.tabControl1.TabPages[i].MyVisible && (this.tabControl1.TabPages[i].Controls[0].Controls[0] is Bravotix.Qyd.Data.UserControlSBXMBase))
				{
					(this.tabControl1.TabPages[i].Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).HideCA();
					(this.tabControl1.TabPages[i].Controls[0].Controls[0] as Bravotix.Qyd.Data.UserControlSBXMBase).DisableCALabel();
					if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB058) (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB058).Modified=true;
					if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB) (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified=true;
				}
			}
			// The main sheet's shares go to the allocation sheet, as FormSB056 pushes them.
			if(sender is UserControlSB058 && this.NsrEnvironment.CurFolder==Bravotix.Qyd.Data.FolderType.ToSend)
				UserControlFPB.Instance.SetZbData(userControlSB058.KFTSDSE, userControlSB058.ZJGFTSDSE, userControlSB058.ZJGCZJZFPSDSE, userControlSB058.FZJGFTSDSE);
		}

		/// <summary>
		/// 退出前附表是否需要保存
		/// </summary>
		private void FormSB058_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The form is modified if any visible sheet reports Modified.
			bool modified=false;
			for(int i=0; i<this.tabControl1.TabPages.Count;i++)
			{
				if(this.tabControl1.TabPages[i].Controls.Count>0 && (this.tabControl1.TabPages[i].Controls[0].Controls.Count>0) && this.tabControl1.TabPages[i].MyVisible)
				{
					if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSB058) modified=modified || (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSB058).Modified;
					if(this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlFPB) modified=modified || (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlFPB).Modified;
				}
			}
			if(modified)
			{
				// Yes saves, and a failed save keeps the form open. No closes without saving.
				// Cancel keeps the form open.
				DialogResult result=MessageBox.Show(this,"申报表已被修改，要保存吗？",Application.ProductName,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				if(result==DialogResult.Yes) 
				{
					if(!this.Save())
						e.Cancel=true;
				}
				else if(result==DialogResult.Cancel) e.Cancel=true;
			}
		}
		
	}
}
