/*
 * Shows a two-tab editor for the land appreciation tax prepayment return of a real estate
 * development enterprise: the main sheet at tab index 0 and the detail sheet at index 1.
 * GetLoadError checks the downloaded assessment files before the return may be filled in.
 * LoadZenmetorData reads any saved XML and derives the period dates, then hands data and
 * environment to both sheet controls, and LoadZenmetorControl finishes their display. Save
 * validates both sheets, has each one write into a single SB072 object, optionally adds CA
 * signatures, and serializes it under SBFileName. GetDataFileList, DeleteToSendSbxm and
 * GenerateSBKZRows locate the saved return by that same name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Crownwood.Magic.Controls;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.SB072;

namespace Bravotix.Qyd.Sbxm07.SB072
{
	/// <summary>
	/// 房地产开发企业预缴土地增值税申报表
	/// </summary>
	public class FormSB072 : SbxmBase
	{
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarSeparator2;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemPreView;
        private System.Windows.Forms.MenuItem menuItemPageSetup;
        private System.Windows.Forms.MenuItem menuItemConver2HTML;



        /// <summary>
        /// Created in the constructor rather than the designer. Every method that branches on
        /// SelectedIndex or TabPages[0]/[1] assumes page 0 holds the main sheet and page 1 the
        /// detail sheet.
        /// </summary>
        private Crownwood.Magic.Controls.TabControl tabControl1;

        /// <summary>
        /// 房地产开发企业预缴土地增值税申报表界面
        /// </summary>
        private UserControlSB072 userControlSB072;
        /// <summary>
        /// 房地产开发企业预缴土地增值税申报表(附表)界面
        /// </summary>
        private UserControlSB072FB userControlFB;

        private System.Windows.Forms.MenuItem menuItemAddFb;
        private System.Windows.Forms.MenuItem menuItemDeleteFb;
        private System.Windows.Forms.ContextMenu contextMenuFb;
        private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private System.Windows.Forms.ToolBarButton toolBarButtonImport;
        /// <summary>
        /// 申报时间起始日期
        /// </summary>
        private DateTime ssqs;
        /// <summary>
        /// 申报时间终止日期
        /// </summary>
        private DateTime ssqz;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 设计器所需的构造函数
        /// </summary>
        public FormSB072()
        {
            // Must run first: it creates panelContent and toolBarButtonDelete, which the lines
            // below use.
            InitializeComponent();

            tabControl1 = new Crownwood.Magic.Controls.TabControl();
            // Dock Fill makes the Location and Size below only initial values; the panel decides
            // the real bounds.
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 41);
            tabControl1.CausesValidation = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(706, 446);
            tabControl1.TabIndex = 1;
            tabControl1.PositionTop = true;
            tabControl1.ShowArrows = true;
            tabControl1.ShrinkPagesToFit = false;
            panelContent.Controls.Add(tabControl1);


            // The order of the two AddTabPage calls fixes the tab indices (main = 0, detail = 1)
            // that printing, saving, page setup and the toolbar state depend on.
            userControlSB072 = new UserControlSB072();
            AddTabPage(userControlSB072);

            userControlFB = new UserControlSB072FB();
            AddTabPage(userControlFB);
            tabControl1.SelectionChanged += new EventHandler(tabControl1_SelectionChanged);
            userControlFB.UpdateToolBar += new EventHandler(userControlFB_UpdateToolBar);
            // Starts disabled; RefreshToolBarDelete enables it only on the detail tab in the
            // to-send folder.
            toolBarButtonDelete.Enabled = false;
            // Keeps the detail sheet's XMBH, XMMC and BABZ copies in step with the main sheet.
            userControlSB072.XMBHChanged+=new EventHandler(userControlSB072_XMBHChanged);
        }



        /// <summary>
        /// Builds the nesting TabPage -&gt; scrolling bordered Panel -&gt; user control;
        /// tabPage_SizeChanged reaches the control through Controls[0].Controls[0], so this nesting
        /// must stay as is.
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string controlTypeName = userControl.GetType().Name;

            Crownwood.Magic.Controls.TabPage tabPage = new Crownwood.Magic.Controls.TabPage();
            tabPage.AutoScroll = true;
            // 9 pt font with gdiCharSet 134, the GDI GB2312 character set, to match the Chinese
            // tab titles.
            System.Drawing.Font font = new System.Drawing.Font("宋体", 9F,
                ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)),
                ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)),
                ((System.Byte)(134)));
            tabPage.Font = font;
            tabPage.Name = "tabPage" + controlTypeName;
            tabPage.Size = new System.Drawing.Size(698, 418);
            tabPage.Title = userControl.Title;
            tabPage.CausesValidation = true;
            tabPage.SizeChanged += new EventHandler(tabPage_SizeChanged);

            Panel panel = new Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "panel" + controlTypeName;

            // Centres the control once it has loaded, so its first position does not wait for a
            // resize.
            userControl.Load += new EventHandler(userControl_Load);

            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);

            tabControl1.TabPages.Add(tabPage);
        }

        /// <summary>
        /// 用户界面的大小发生变化时，相应改变panel的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Control tabPage = sender as Control;
            // Relies on the panel being the tab page's first child and the user control the
            // panel's first child, as AddTabPage sets up.
            Control userControl = tabPage.Controls[0].Controls[0];
            // A control narrower than the page is centred: page 698 wide and control 600 wide
            // gives Left = 49. A control as wide or wider sits at 8 and the panel scrolls.
            if (userControl.Width < tabPage.Width)
                userControl.Left = (tabPage.Width - userControl.Width) / 2;
            else
                userControl.Left = 8;

            // Same rule vertically: page 418 high and control 300 high gives Top = 59; otherwise
            // Top = 4.
            if (userControl.Height < tabPage.Height)
                userControl.Top = (tabPage.Height - userControl.Height) / 2;
            else
                userControl.Top = 4;

            tabPage.Refresh();
        }

        private void userControl_Load(object sender, EventArgs e)
        {
            // sender is the user control; Parent is its panel and Parent.Parent the tab page,
            // which is the sender tabPage_SizeChanged expects.
            tabPage_SizeChanged((sender as Control).Parent.Parent, e);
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
		/// Toolbar buttons appear in the order given to AddRange; the separator is hidden, and
		/// ImageIndex values point into imageListToolBar loaded from resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB072));
			this.panelContent = new System.Windows.Forms.Panel();
			this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            toolBarPrint = new ToolBarButton();
            toolBarPreview = new ToolBarButton();
            this.contextMenu = new ContextMenu();
            this.menuItemPreView = new MenuItem();
            this.menuItemPageSetup = new MenuItem();
            this.menuItemConver2HTML = new MenuItem();
            toolBarButtonDelete = new ToolBarButton();
            toolBarButtonImport = new ToolBarButton();
            toolBarSeparator2 = new ToolBarButton();
            toolBarHelp = new ToolBarButton();
            toolBarClose = new ToolBarButton();
            this.contextMenuFb = new ContextMenu();
            this.menuItemAddFb = new MenuItem();
            this.menuItemDeleteFb = new MenuItem();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			// 
			// panelContent
			// 
			this.panelContent.AutoScroll = true;
			this.panelContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 41);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(528, 445);
			this.panelContent.TabIndex = 12;
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarSave,
                                                                                   toolBarPrint,
                                                                                   toolBarPreview,
                                                                                   toolBarButtonDelete,
                                                                                   toolBarButtonImport,
																					   this.toolBarSeparator2,
                                                                                   toolBarHelp,
                                                                                   toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(528, 41);
			this.toolBar.TabIndex = 13;
			this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			// 
			// 保存
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.Text = "保存";
            this.toolBarSave.ToolTipText = "保存申报表";
			// 
			// 打印
			// 
            toolBarPrint.ImageIndex = 3;
            toolBarPrint.Text = "打印";
            toolBarPrint.ToolTipText = "打印当前申报表";
			// 
			// 预览
			// 
            toolBarPreview.DropDownMenu = this.contextMenu;
            toolBarPreview.ImageIndex = 4;
            toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            toolBarPreview.Text = "预览";
            toolBarPreview.ToolTipText = "打印预览";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItemPreView,
                                                                                        this.menuItemPageSetup,
                                                                                        this.menuItemConver2HTML});
			
            //  打印预览
			// 
			this.menuItemPreView.Index = 0;
			this.menuItemPreView.Text = "打印预览";
            this.menuItemPreView.Click+=new EventHandler(PrintPreview);
			// 
			// menuItemPageSetup
			// 
			this.menuItemPageSetup.Index = 1;
			this.menuItemPageSetup.Text = "页面设置";
            this.menuItemPageSetup.Click += new System.EventHandler(this.menuItemPageSetup_Click);
            // 
            // menuItemConver2HTML
            // 
            this.menuItemConver2HTML.Index = 2;
            this.menuItemConver2HTML.Text = "转成HTML";
            this.menuItemConver2HTML.Click+=new EventHandler(menuItemConver2HTML_Click);
			// 
			// toolBarButtonDelete
			// 
			toolBarButtonDelete.ImageIndex = 8;
			toolBarButtonDelete.Text = "删除";
			// 
			// toolBarButtonImport
			// 
			toolBarButtonImport.ImageIndex = 15;
			toolBarButtonImport.Text = "导入";
			//
			// toolBarSeparator2
			//
			toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			toolBarSeparator2.Visible = false;
			// 
			// toolBarHelp
			// 
			toolBarHelp.ImageIndex = 0;
			toolBarHelp.Text = "帮助";
            toolBarHelp.ToolTipText = "帮助";
			// 
			// toolBarClose
			// 
			toolBarClose.ImageIndex = 6;
			toolBarClose.Text = "关闭";
            toolBarClose.ToolTipText = "关闭退出";

			// 
			// contextMenuFb
			// 
			this.contextMenuFb.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemAddFb,
																					   this.menuItemDeleteFb});
			this.contextMenuFb.Popup += new EventHandler(contextMenuFb_Popup);
			// 
			// menuItemAddFb
			// 
			this.menuItemAddFb.Index = 0;
			this.menuItemAddFb.Text = "添加附表";
			// 
			// menuItemDeleteFb
			// 
			this.menuItemDeleteFb.Index = 1;
			this.menuItemDeleteFb.Text = "删除附表";
			this.menuItemDeleteFb.Click += new EventHandler(menuItemDeleteFb_Click);
			// 
			// FormSB072
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(528, 486);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSB072";
			this.Text = "房地产开发企业预缴土地增值税申报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 界面输出打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPreview(object sender, EventArgs e)
        {
            // Index 0 selects the main sheet; any other index is treated as the detail sheet.
            if (tabControl1.SelectedIndex == 0)
            {
                userControlSB072.ReportPrintPreview();
            }
            else
            {
                userControlFB.ReportPrintPreview();
            }
        }

        /// <summary>
        /// 触发工具栏按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are told apart by reference to the field that holds them, so a button must
            // be one of these fields to be handled.
            if (e.Button.Equals(this.toolBarClose))
            {
                this.Close();
            }
            else if (e.Button.Equals(this.toolBarSave))
            {
                Save();
            }
            else if (e.Button.Equals(this.toolBarButtonDelete))
            {
                // Always acts on the detail control; the button is only enabled while the detail
                // tab is selected.
                userControlFB.Delete();
            }
            else if (e.Button.Equals(this.toolBarPrint))
            {
                if (tabControl1.SelectedIndex == 0)
                    userControlSB072.ReportPrint();
                else
                    userControlFB.ReportPrint();
            }
            else if (e.Button.Equals(this.toolBarPreview))
            {
                // Clicking the button itself previews; its drop-down arrow opens contextMenu for
                // page setup and HTML export.
                PrintPreview(null, null);
            }
            else if (e.Button.Equals(this.toolBarButtonImport))
            {
                // Imports a single .xls file into the detail sheet; this button is enabled only in
                // the to-send folder with the detail tab selected.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "房地产开发企业预缴土地增值税申报附表导入文件(*.xls)|*.xls";
                dlg.Multiselect = false;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    userControlFB.ImportExcel(dlg.FileName);
                }
            }
        }
        /// <summary>
        /// 附表街头菜单弹出时，如果当前页为主表，则不允许操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuFb_Popup(object sender, EventArgs e)
        {
            // Index 0 is the main sheet, which must not be deleted.
            menuItemDeleteFb.Enabled = tabControl1.SelectedIndex > 0;
        }
        /// <summary>
        /// 删除当前附表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemDeleteFb_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(this, "是否删除 " + tabControl1.SelectedTab.Title + "？",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2)== DialogResult.Yes)
            {
                tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
        }


        /// <summary>
        /// 获取用于申报的摘要数据
        /// </summary>
        /// <returns></returns>
        public override SbxmAbstract GetSbxmAbstract()
        {
            // Summary fields come from the environment, the period dates set by LoadZenmetorData
            // and the stored SE; the codes match those Save writes into the head.
            SbxmAbstract sbAbstract = new SbxmAbstract();
            sbAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sbAbstract.Sbblx = "0";
            sbAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // SE is read from the loaded ZenmetorData, not from the screen, so a return that has not
            // been saved or loaded makes this cast or lookup fail.
            sbAbstract.SE = (ZenmetorData as Data.Zenmetor07.SB072.SB072).Head.SE;
            sbAbstract.SSQS = ssqs.ToString("yyyyMMdd");
            sbAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
            // Codes and names are parallel comma-separated lists; the CA entry below is appended
            // to both so positions stay aligned.
            sbAbstract.Sbbdm = "SB072,FB072";
            sbAbstract.Sbbmc = "房地产开发企业预缴土地增值税申报表,房地产开发企业预缴土地增值税申报表(附表)";
            // Tax item code "15" is the same code Save writes and GetLoadError looks for in the
            // DJ_SZPM file.
            sbAbstract.ZSXMDM = "15";
            sbAbstract.ZSXMMC = "土地增值税";
            if (NsrEnvironment.SaveCASign)
            {
                sbAbstract.Sbbdm += ",CASign";
                sbAbstract.Sbbmc += ",CA签名";
            }

            // 电子申报缴款书编号，如果没有，设置为空
            sbAbstract.DZSE = "";

            return sbAbstract;
        }

        /// <summary>
        /// 获取申报文件列表
        /// </summary>
        /// <returns></returns>
        public override string[] GetDataFileList()
        {
            // Chooses the folder by CurFolder the same way LoadZenmetorData does.
            string folder = NsrEnvironment.CurFolder == FolderType.ToSendFolder
                ? NsrEnvironment.ToSendDirectory
                : NsrEnvironment.SentDirectory;

            // Files matching the base class's caFileSearchPattern come first and the return XML is
            // appended last, even if it does not exist: two matches give a three-element array
            // with the XML path at index 2.
            string[] list = Directory.GetFiles(folder, base.caFileSearchPattern);
            string[] list2 = new string[list.Length + 1];
            Array.Copy(list, list2, list.Length);
            list2[list2.Length - 1] = Path.Combine(folder, SBFileName);
            return list2;
        }

        /// <summary>
        /// 删除已经生成的申报文件列表
        /// </summary>
        /// <returns></returns>
        public override bool DeleteToSendSbxm()
        {
            // Deletes in whichever folder CurFolder selects. File.Delete ignores a missing file,
            // but any other I/O error propagates instead of returning false.
            string[] list = GetDataFileList();
            foreach (string file in list)
            {
                File.Delete(file);
            }
            return true;
        }

        /// <summary>
        /// 生成扩展数据
        /// </summary>
        /// <returns></returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Always copies from the to-send folder, overwriting the target, so the return must
            // have been saved there first.
            File.Copy(
                Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName),
                Path.Combine(path, SBFileName), true);

            SBKZRow sbkzFile = new SBKZRow();
            sbkzFile.FILENAME = SBFileName;
            // Uses the environment's code and name, not the two-sheet list that GetSbxmAbstract
            // builds.
            sbkzFile.SBBDM = NsrEnvironment.SBXMDM;
            sbkzFile.SBBMC = NsrEnvironment.SBXMMC;

            return new SBKZRow[] { sbkzFile };
        }

        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void Save()
        {
            // The main sheet is checked before the detail sheet; on a failure the offending tab is
            // brought forward, and nothing is built or written.
            bool check = this.userControlSB072.Check();
            if (!check)
            {
                if (tabControl1.SelectedIndex != 0)
                    tabControl1.SelectedIndex = 0;
                return;
            }

            check = SB072Calculator.Instance.CheckDetail(this);
            if (!check)
            {
                if (tabControl1.SelectedIndex != 1)
                    tabControl1.SelectedIndex = 1;
                return;
            }

            // The head repeats the period, tax item and type values that GetSbxmAbstract reports,
            // with SE taken from the main sheet as shown now.
            Bravotix.Qyd.Data.Zenmetor07.SB072.SB072 sb072 = new Bravotix.Qyd.Data.Zenmetor07.SB072.SB072();
            sb072.Head = new ZenmetorHead();
            sb072.Head.NSRMC = NsrBasicInfor.Nsrmc;
            sb072.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            sb072.Head.SBBDM = NsrEnvironment.SBXMDM;
            sb072.Head.SBBMC = "房地产开发企业预缴土地增值税申报表";
            sb072.Head.SBBLX = "0";
            sb072.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sb072.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            sb072.Head.SSQS = ssqs.ToString("yyyyMMdd");
            sb072.Head.SSQZ = ssqz.ToString("yyyyMMdd");
            sb072.Head.ZSXMDM = "15";
            sb072.Head.ZSXMMC = "土地增值税";
            sb072.Head.SE = this.userControlSB072.SE.ToString();
            sb072.Body = new SB072Body();
            sb072.Body.DataHead=new DataHead();
            sb072.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            sb072.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            // A one-slot master array is allocated before the sheet controls write into sb072.
            sb072.Body.MasterRows = new MasterRow[1];
            

            // Main sheet first, then detail sheet, both filling the same sb072 object.
            userControlSB072.Save(sb072);

            userControlFB.Save(sb072);

            if (NsrEnvironment.SaveCASign)
            {
                // A null password cancels the save: no file is written and ZenmetorData keeps its
                // previous value.
                string password = GetCAPassword();
                if (password == null)
                    return;

                sb072.CASign = new CASign();
                // One signature slot per sheet: index 0 for the main sheet, index 1 for the detail
                // sheet.
                sb072.CASign.BDList = new CASignItem[2];
                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(sb072, ZenmetorStream);

                // Each signature item is taken after serializing the current sb072 into ZenmetorStream.
                // The second item is taken after a fresh serialization, so the main-sheet
                // signature already present in BDList[0] is part of what the detail sheet signs.
                // Keep this order.
                sb072.CASign.BDList[0] = userControlSB072.GetCASignItem(password);

                ZenmetorStream = new MemoryStream();
                StaticLib.Serial(sb072, ZenmetorStream);
                sb072.CASign.BDList[1] = this.userControlFB.GetCASignItem(password);
            }

            // The file is written only after both sheets have filled sb072 and any signatures are
            // attached. The name must match SBFileName, which LoadZenmetorData, GetDataFileList and
            // GenerateSBKZRows all use to find it.
            StaticLib.Serial(sb072, Path.Combine(NsrEnvironment.ToSendDirectory, this.SBFileName));
            // Updating ZenmetorData here lets GetSbxmAbstract report the SE just saved.
            ZenmetorData = sb072;

            // The save event is raised before the confirmation box appears.
            this.TriggerSaveEvent();
            MessageBox.Show(this, "保存成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 申报文件名
        /// </summary>
        public string SBFileName
        {
            get
            {
                // Built as "SB" + Version + "_" + taxpayer id + "_" + item code twice + "_" + SBNY
                // as yyyyMM + ".xml". It does not depend on the folder, so the to-send and sent
                // copies share one name.
                return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" +
                    NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" +
                    NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        /// <summary>
        /// 加载申报数据
        /// </summary>
        /// <returns></returns>
        public override void LoadZenmetorData()
        {
            // Cleared first, so that when no file exists the controls receive null rather than
            // data from an earlier load.
            ZenmetorControlLoaded = false;
            ZenmetorData = null;

            string xmlFile = NsrEnvironment.CurFolder == FolderType.ToSendFolder ?
                Path.Combine(NsrEnvironment.ToSendDirectory, this.SBFileName) :
                Path.Combine(NsrEnvironment.SentDirectory, this.SBFileName);
            // A missing file leaves ZenmetorData and data null, which the controls get as an empty
            // return.
            if (File.Exists(xmlFile))
                ZenmetorData = StaticLib.DeSerialize(xmlFile, typeof(Bravotix.Qyd.Data.Zenmetor07.SB072.SB072));

            Bravotix.Qyd.Data.Zenmetor07.SB072.SB072 data = null;
            if (ZenmetorData != null)
                 data = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB072.SB072;

            // In the to-send folder the period is the month before SBNY. If SBNY falls on day 15,
            // AddDays(-14) gives day 1 of that month and AddMonths(-1) day 1 of the previous
            // month; AddDays(-15) gives the previous month's last day.
            if (NsrEnvironment.CurFolder == FolderType.ToSendFolder)
            {
                ssqs = NsrEnvironment.SBNY
                    .AddDays(-NsrEnvironment.SBNY.Day + 1).AddMonths(-1);
                ssqz = NsrEnvironment.SBNY
                    .AddDays(-NsrEnvironment.SBNY.Day);
            }
            else
            {
                // For the sent folder, this assumes the saved return exists, because data is
                // dereferenced to read the stored period.
                ssqs = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
                ssqz = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            }

            // The main control receives the raw ZenmetorData, while the detail control receives the
            // typed value, which may be null.
            this.userControlSB072.ZenmetorData = ZenmetorData;
            this.userControlSB072.NsrBasicInfor = NsrBasicInfor;
            this.userControlSB072.NsrEnvironment = NsrEnvironment;
            this.userControlSB072.SSQS = ssqs;
            this.userControlSB072.SSQZ = ssqz;

            this.userControlFB.ZenmetorData = data;
            this.userControlFB.SSQS = ssqs;
            this.userControlFB.SSQZ = ssqz;
            this.userControlFB.NsrBasicInfor = NsrBasicInfor;
            this.userControlFB.NsrEnvironment = NsrEnvironment;
          
        }

        /// <summary>
        /// 加载申报表控件
        /// </summary>
        /// <returns></returns>
        public override void LoadZenmetorControl()
        {
            // The as-cast leaves the calculator's Helper null when Helper is not an SB072Helper;
            // the main tab is selected before the sheets load.
            ZenmetorControlLoaded = true;
            SB072Calculator.Instance.Helper = Helper as SB072Helper;
            this.tabControl1.SelectedTab = tabControl1.TabPages[0];
            // Controls[0] is the panel AddTabPage placed on each page; the panels and the user
            // controls all get the background image.
            tabControl1.TabPages[0].Controls[0].BackgroundImage = BackGroundImage;
            tabControl1.TabPages[1].Controls[0].BackgroundImage = BackGroundImage;
            this.userControlSB072.BackGroundColor = BackGroundColor;
            this.userControlFB.BackGroundColor = BackGroundColor;
            this.userControlSB072.BackgroundImage = BackGroundImage;
            this.userControlFB.BackgroundImage = BackGroundImage;

            // Main sheet first, then detail sheet.
            userControlSB072.LoadZenmetorControl();
            userControlFB.LoadZenmetorControl();
        }

        /// <summary>
        /// 获取申报控件加载出错信息，如果返回空字符串，则不存在错误。
        /// </summary>
        /// <returns></returns>
        public override string GetLoadError()
        {
            //检查核定信息表
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*");
            // Of several matching files, the last name after sorting is read, as GB2312; the
            // reader is closed in finally even if parsing fails.
            if (files.Length > 0)
            {
                Array.Sort(files);
                StreamReader sr = new StreamReader(files[files.Length - 1],
                    System.Text.Encoding.GetEncoding("gb2312"));

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                try
                {
                    doc.Load(sr);
                }
                finally
                {
                    sr.Close();
                }
                string djzt = doc.DocumentElement.SelectSingleNode("DJZTDM").InnerText;
                // Only registration state "20" is accepted; any other value rejects the taxpayer.
                if (djzt != "20")
                    return "非正常纳税人，不能填写该报表！";
            }
            else
            {
                return "未找到核定数据，请先下载核定！";
            }
            //核定数据是否检测（确定项目对照表）
            files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*");
            if (files.Length > 0)
            {
                Array.Sort(files);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(files[files.Length - 1]);
                // Requires a row for tax item 15 with one of the three listed item codes.
                if (doc.DocumentElement.SelectSingleNode(
                    "/DJ_SZPM/SZPM/Row[ZSXMDM='15' and " +
                    "(ZSPMDM='0000' or ZSPMDM='4003' or ZSPMDM='4004')]") == null)
                    return "未核定该申报表，不能填写！";
            }
            else
            {
                return "未找到核定数据，请先下载核定！";
            }
            //判断是否具有房产税预售许可证
            files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_FWDJXX*");
            // The only path that returns an empty string is a row with YSBZ='1'. A missing file or
            // no such row falls through to the final message.
            if (files.Length > 0)
            {
                Array.Sort(files);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(files[files.Length - 1]);
                if (doc.DocumentElement.SelectNodes(
                    "/SB_FWDJXX/Row[YSBZ='1']").Count > 0)
                {
                    return string.Empty;
                }
            }
            return "不具有房产税预售许可证信息，不能填写该申报表！";
        }
        /// <summary>
        /// 根据当前目录和页面控制删除、导入按钮是否可用
        /// </summary>
        private void RefreshToolBarDelete()
        {
            // Delete needs the to-send folder, the detail tab and the detail control's
            // EnableDelete; import needs only the first two. This runs on every tab change and
            // whenever the detail control raises UpdateToolBar.
            this.toolBarButtonDelete.Enabled= this.NsrEnvironment.CurFolder == FolderType.ToSendFolder &&
                this.tabControl1.SelectedIndex == 1 && this.userControlFB.EnableDelete;
            this.toolBarButtonImport.Enabled= this.NsrEnvironment.CurFolder == FolderType.ToSendFolder &&
                this.tabControl1.SelectedIndex == 1;
        }

        /// <summary>
        /// 当前TAB改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectionChanged(object sender, EventArgs e)
        {
            RefreshToolBarDelete();
        }

        /// <summary>
        /// 附表工具栏更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlFB_UpdateToolBar(object sender, EventArgs e)
        {
            this.RefreshToolBarDelete();
        }

        /// <summary>
        /// 隐藏CA标志
        /// </summary>
        private void DisableCA()
        {
            this.userControlSB072.HideCA();
            this.userControlSB072.DisableCALabel();
            this.userControlFB.HideCA();
            this.userControlFB.DisableCALabel();
        }

        private void userControlSB072_XMBHChanged(object sender, EventArgs e)
        {
            // Pushes the main sheet's current XMBH, XMMC and BABZ values to the detail sheet each
            // time the main sheet raises XMBHChanged.
            this.userControlFB.XMBH=this.userControlSB072.XMBH;
            this.userControlFB.XMMC = this.userControlSB072.XMMC;
            this.userControlFB.BABZ = this.userControlSB072.BABZ;
        }

        private void menuItemPageSetup_Click(object sender, EventArgs e)
        {
            // Page settings are kept per sheet: "SB072" for the main tab, "FB072" otherwise, under
            // the account directory.
            string path=this.NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup setup=new FormZenmetorPageSetup(
                this.tabControl1.SelectedIndex==0?"SB072":"FB072",path);
            setup.ShowDialog();
        }

        private void menuItemConver2HTML_Click(object sender, EventArgs e)
        {
            FormHtmlPrint printer = new FormHtmlPrint();
            // Exports the whole panelContent, so the HTML holds what that panel shows. The temp
            // folder is created if needed, and the fixed name means each export overwrites the
            // last.
            printer.PrintControls = new Control[] { panelContent };
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            }
            printer.FileName = Application.StartupPath + "\\temp\\SB072.htm";
            printer.ShowDialog(this);
        }
	}
}
