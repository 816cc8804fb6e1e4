/*
 * Hosts four tab pages, each holding a UserControlSBXMBase-derived control, and routes toolbar,
 * menu and key commands to them. LoadZenmetorData reads the saved XML for the period, or builds an
 * empty Jryys with head data. It hands environment, data and period to every tab's control, and
 * LoadZenmetorControl then fills the controls and sets the toolbar by folder. Save checks the
 * tabs, has each control write into one new Jryys, can sign it per tab, can recalculate the
 * related SB004/SB039 returns through reflection, and serializes the result. oldMZ carries the MZ
 * value between load and each save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Security.Policy;
using System.Data;
using Crownwood.Magic.Controls;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Bravotix.Qyd.Sbxm07.Jryys
{
	/// <summary>
	/// FormJryys 的摘要说明。
	/// </summary>
	public class FormJryys : Bravotix.Qyd.Data.SbxmBase
    {
        /// <summary>
        /// Index of the UserControlDeduction tab, which is the fourth AddTabPage call in the
        /// constructor. Delete routing and the Delete button's enabling compare SelectedIndex with
        /// it, so reordering the AddTabPage calls means changing this value.
        /// </summary>
        const int deductionPageIndex = 3;
        
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBBPrintView;
        private System.Windows.Forms.ToolBarButton toolBarClose;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.Panel panelShow;
        private System.Windows.Forms.StatusBar statusBarPrompt;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ToolBarButton toolBarButtonDZ;
        private System.Windows.Forms.ToolBarButton toolBarButtonBZ;
        private System.Windows.Forms.ToolBarButton toolBarButtonDR;
        private TabControl tabControl1;
        private UserControlJCMXGrid userControlJCMX;
        private UserControlDKYWSQB userControlDKYWSQB;
        private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private bool isCancel;
        /// <summary>
        /// Holds the one FormSzdz window opened by ShowDZ; ShowDZ closes any earlier window before
        /// it creates a new one.
        /// </summary>
        private Bravotix.Qyd.AppForms.FormSzdz frmSzdz;
        /// <summary>
        /// First tab's control, created with the form, unlike the other tabs, which use shared
        /// Instance objects.
        /// </summary>
        private UserControlJryys zenmetorJryys = new UserControlJryys();
        /// <summary>
        /// MZ value when the data was loaded or last saved successfully; Save compares it with
        /// zenmetorJryys.MZ to decide whether the related returns must be recalculated.
        /// </summary>
        private bool oldMZ = false;

		/// <summary>
		/// The tab control is built after InitializeComponent because it is added to panelShow,
		/// which only exists once the designer code has run.
		/// </summary>
		public FormJryys()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            
            // Created here rather than in the designer code, so its settings live in this
            // constructor.
            this.tabControl1 = new TabControl();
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
            
            this.panelShow.Controls.Add(this.tabControl1);
            
            // The AddTabPage order fixes the tab indices: 0 main control, 1 JCMX grid, 2 DKYWSQB,
            // 3 deduction. Print, PrintPreview, Import and deductionPageIndex depend on this
            // order.
            AddTabPage(zenmetorJryys);
            userControlJCMX = UserControlJCMXGrid.Instance;
            AddTabPage(userControlJCMX);
            this.userControlDKYWSQB = UserControlDKYWSQB.Instance;
            AddTabPage(userControlDKYWSQB);

            this.zenmetorJryys.ParentSbxmBase = this;
            this.SizeChanged += new EventHandler(FormJryys_SizeChanged);

            AddTabPage(UserControlDeduction.Instance);

            // Only these three controls share the change handler; the deduction control is not
            // subscribed.
            this.userControlDKYWSQB.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
            this.userControlJCMX.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
            this.zenmetorJryys.ZenmetorChanged += new EventHandler(userControl_ZenmetorChanged);
            this.tabControl1.SelectionChanged += new EventHandler(tabControl1_SelectionChanged);
            this.userControlJCMX.UpdateToolBar += new EventHandler(userControlJCMX_UpdateToolBar);
            // Each new form replaces the static reference, so Instance points to the most recently
            // constructed form.
            FormJryys.Instance = this;
		}

        /// <summary>
        /// A change on any subscribed tab calls HideCA and DisableCALabel on the control of every
        /// tab, so the CA display is reset across the whole form.
        /// </summary>
        private void userControl_ZenmetorChanged(object sender, EventArgs e)
        {
            UserControlSBXMBase userControl;
            foreach (TabPage tabpage in this.tabControl1.TabPages)
            {
                // Reaches the control through the TabPage → Panel → control nesting built by
                // AddTabPage; pages without that nesting are skipped.
                if (tabpage.Controls.Count > 0 && tabpage.Controls[0].Controls.Count > 0)
                {
                    if (tabpage.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        userControl = tabpage.Controls[0].Controls[0] as UserControlSBXMBase;
                        userControl.HideCA();
                        userControl.DisableCALabel();
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the control in a docked, auto-scrolling Panel inside a new TabPage titled from
        /// userControl.Title. Names come from the type name, e.g. UserControlJCMXGrid gives
        /// "tabPageUserControlJCMXGrid" and "panelUserControlJCMXGrid".
        /// </summary>
        private void AddTabPage(UserControlSBXMBase userControl)
        {
            string userControlName = userControl.GetType().Name;
            TabPage tabPage = new TabPage();
            tabPage.AutoScroll = true;
            tabPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            tabPage.Name = "tabPage" + userControlName;
            tabPage.Size = new System.Drawing.Size(698, 418);
            tabPage.Title = userControl.Title;
            tabPage.CausesValidation = true;
            tabPage.SizeChanged += new System.EventHandler(this.tabPage_SizeChanged);

            Panel panel = new System.Windows.Forms.Panel();
            panel.AutoScroll = true;
            panel.CausesValidation = true;
            panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "panel" + userControlName;

            // The Load hook places the control once it has loaded, not only when the page is later
            // resized.
            userControl.Load += new EventHandler(userControl_Load);
            tabPage.Controls.Add(panel);
            panel.Controls.Add(userControl);
            //add new tab page
            this.tabControl1.TabPages.Add(tabPage);
        }

        /// <summary>
        /// Centers the control on the page when it is smaller and pins it near the top-left
        /// otherwise. Example: page 698×418 and control 600×300 give Left (698−600)/2 = 49 and Top
        /// (418−300)/2 = 59. A control 700 wide gives Left 8.
        /// </summary>
        private void tabPage_SizeChanged(object sender, EventArgs e)
        {
            Control tabPage = sender as Control;
            // Assumes the AddTabPage nesting; a page without a panel and control would throw here.
            Control userControl = tabPage.Controls[0].Controls[0];
            if (userControl.Width < tabPage.Width)
                userControl.Left = (tabPage.Width - userControl.Width) / 2;
            else
                userControl.Left = 8;
            if (userControl.Height < tabPage.Height)
                userControl.Top = (tabPage.Height - userControl.Height) / 2;
            else
                userControl.Top = 4;
            tabPage.Refresh();
        }

        /// <summary>
        /// The sender's Parent is the panel and Parent.Parent is the TabPage, which is what
        /// tabPage_SizeChanged expects as sender.
        /// </summary>
        private void userControl_Load(object sender, System.EventArgs e)
        {
            tabPage_SizeChanged((sender as Control).Parent.Parent, e);
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormJryys));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBBPrintView = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarButtonDR = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDZ = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonBZ = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.statusBarPrompt = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panelShow = new System.Windows.Forms.Panel();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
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
																					   this.toolBBPrintView,
																					   this.toolBarButtonDR,
                                                                                       this.toolBarButtonDelete,
																					   this.toolBarButtonDZ,
																					   this.toolBarButtonBZ,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(674, 41);
			this.toolBar.TabIndex = 1;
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
			// toolBBPrintView
			// 
			this.toolBBPrintView.DropDownMenu = this.contextMenu;
			this.toolBBPrintView.ImageIndex = 4;
			this.toolBBPrintView.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBBPrintView.Text = "预览";
			this.toolBBPrintView.ToolTipText = "打印预览";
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
			// toolBarButtonDR
			// 
			this.toolBarButtonDR.ImageIndex = 15;
			this.toolBarButtonDR.Text = "导入";
			// 
			// toolBarButtonDZ
			// 
			this.toolBarButtonDZ.ImageIndex = 5;
			this.toolBarButtonDZ.Text = "带征";
			// 
			// toolBarButtonBZ
			// 
			this.toolBarButtonBZ.ImageIndex = 0;
			this.toolBarButtonBZ.Text = "帮助";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 6;
			this.toolBarClose.Text = "关闭";
			// 
			// statusBarPrompt
			// 
			this.statusBarPrompt.Location = new System.Drawing.Point(0, 514);
			this.statusBarPrompt.Name = "statusBarPrompt";
			this.statusBarPrompt.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							   this.statusBarPanel1});
			this.statusBarPrompt.ShowPanels = true;
			this.statusBarPrompt.Size = new System.Drawing.Size(674, 22);
			this.statusBarPrompt.TabIndex = 3;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 658;
			// 
			// panelShow
			// 
			this.panelShow.AutoScroll = true;
			this.panelShow.BackColor = System.Drawing.Color.LightGray;
			this.panelShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelShow.BackgroundImage")));
			this.panelShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelShow.Location = new System.Drawing.Point(0, 41);
			this.panelShow.Name = "panelShow";
			this.panelShow.Size = new System.Drawing.Size(674, 473);
			this.panelShow.TabIndex = 4;
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.ImageIndex = 8;
			this.toolBarButtonDelete.Text = "删除";
			this.toolBarButtonDelete.ToolTipText = "删除选中的记录";
			// 
			// FormJryys
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(674, 536);
			this.Controls.Add(this.panelShow);
			this.Controls.Add(this.statusBarPrompt);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormJryys";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text = "金融保险营业税";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormJryys_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormJryys_Closing);
			this.Load += new System.EventHandler(this.FormJryys_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// A base error takes priority. Otherwise loading is refused when ExistHeDing is false, and
        /// an empty string means no error.
        /// </summary>
        public override string GetLoadError()
        {
            string loadError = base.GetLoadError();
            if (loadError.Length > 0)
                return loadError;
            else if (!this.ExistHeDing)
                return "本期该申报表无核定信息，不能填写！";
            else
                return string.Empty;
        }

		/// <summary>
		/// Save is disabled when the main control is disabled. The status bar is passed to the
		/// control only when the form stays open; when isCancel is set, the form closes and the
		/// flag is cleared.
		/// </summary>
		private void FormJryys_Load(object sender, System.EventArgs e)
        {
            if (!zenmetorJryys.Enabled)
                this.toolBarSave.Enabled = false;
            if (this.isCancel)
            {
                this.Close();
                this.isCancel = false;
            }
            else
                this.zenmetorJryys.StatusBarPrompt = this.statusBarPrompt;
        }

        /// <summary>
        /// SBXMDM appears twice. With SBXMDM "SB018" the name has the form
        /// SB&lt;Version&gt;_&lt;Nsrsbh&gt;_SB018_SB018_&lt;yyyyMM&gt;.xml, the same shape
        /// GenerateSBKZRows builds by hand.
        /// </summary>
        public string SBFileName
        {
            get { return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + 
                      "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
        }

        /// <summary>
        /// The deduction grid's pending edit is posted first so Check sees it. The JCMX grid must
        /// have at least one record. The &amp;&amp; short-circuits, so the deduction Check is
        /// skipped when the JCMX check fails.
        /// </summary>
        private bool Check()
        {
            UserControlDeduction.Instance.PostEditor();
            if (!this.userControlJCMX.ExistRecords())
            {
                System.Windows.Forms.MessageBox.Show(this, "请填写《营业税营业额减除项目明细表》！", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return this.userControlJCMX.Check() && UserControlDeduction.Instance.Check();
        }


        /// <summary>
        /// Has the public static (SbxmBase, XmlDocument, bool) shape that Save's reflection call
        /// looks for, and recalculates a saved Jryys XML document in place. With mz set, every tax
        /// row becomes 0 and every flag "1". Otherwise YNSE is YSYYE×SL and YBTSE is YNSE−YINSE,
        /// and both are totalled into row 14 and Head/SE.
        /// </summary>
        public static void ReCalculateZenmetor(Bravotix.Qyd.Data.SbxmBase zenmetorInstance, XmlDocument xmlDocument, bool mz)
        {
            decimal totalSE = new decimal(0);
            decimal totalYBTSE = new decimal(0);
            XmlNode row = xmlDocument.DocumentElement.SelectSingleNode("/Jryys/Body/DataRows/Row") as XmlNode;
            for (int i = 1; i <= 17; i++)
            {
                // A missing flag element is created first, so the assignment below never meets a
                // null element.
                if (row["XWQYJMBZ" + i.ToString()] == null)
                    row.AppendChild(xmlDocument.CreateElement("XWQYJMBZ" + i.ToString()));
                row["XWQYJMBZ" + i.ToString()].InnerText = mz ? "1" : "0";

                // Rows 10 and 14–17 only get the flag. Row 14 receives the totals after the loop.
                // Example: YSYYE 1000, SL 0.05 and YINSE 20 give YNSE 50.00 and YBTSE 30.00; with
                // mz they give 0 and −20.
                if (i == 10 || i >= 14)
                    continue;
                // Rows without a ZSPMDM code keep their old YNSE/YBTSE and stay out of the totals.
                if (row["ZSPMDM" + i.ToString()].InnerText.Length == 0)
                    continue;
                // A row with a code must have numeric YSYYE, SL and YINSE text, or decimal.Parse
                // throws and nothing after it is written.
                decimal yse = mz ? new decimal(0) : decimal.Parse(row["YSYYE" + i.ToString()].InnerText) * decimal.Parse(row["SL" + i.ToString()].InnerText);
                totalSE += yse;
                row["YNSE" + i.ToString()].InnerText = yse.ToString();
                decimal ybtse = yse - decimal.Parse(row["YINSE" + i.ToString()].InnerText);
                totalYBTSE += ybtse;
                row["YBTSE" + i.ToString()].InnerText = ybtse.ToString();
            }
            row["YNSE14"].InnerText = totalSE.ToString();
            row["YBTSE14"].InnerText = totalYBTSE.ToString();
            // The head SE holds the total still to pay (YBTSE), not the total tax due.
            xmlDocument.DocumentElement.SelectSingleNode("/Jryys/Head/SE").InnerText = totalYBTSE.ToString();

            // The document must already contain a CASign item with BDID SB018; its SignStr is
            // replaced below.
            XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("/Jryys/CASign/BDList/Item[BDID='SB018']");
            // The document is transformed with the SB018 XSL only after the totals are written, so
            // the signed text includes them. The indented output in the default encoding is
            // HTML-decoded and signed through the instance passed in.
            XslTransform transform = new XslTransform();
            XmlTextReader reader = new XmlTextReader(Bravotix.Qyd.Data.SbxmBase.GetXsl("SB018", "SB018"));
            transform.Load(reader, new XmlUrlResolver(), null);
            MemoryStream zenmetorStream1 = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(zenmetorStream1, System.Text.Encoding.Default);
            writer.Formatting = Formatting.Indented;
            transform.Transform(xmlDocument.DocumentElement, null, writer, null);
            writer.Close();
            string xmlString = HttpUtility.HtmlDecode(Encoding.Default.GetString(zenmetorStream1.ToArray()));
            node["SignStr"].InnerText = zenmetorInstance.GetCASignString(xmlString);
            StaticLib.WriteLog(xmlString);
        }

        /// <summary>
        /// Returns false, with nothing written, when a check fails, the MZ prompt is declined or no
        /// CA password is given. Otherwise it writes the related returns first, then this return,
        /// raises the save event and shows the tax.
        /// </summary>
        private bool Save()
        {
            if (!Check())
                return false;

            // toSendYYSZenmetorTable maps a return code to its XmlDocument. The prompt appears
            // only when MZ differs from oldMZ and at least one related return is present.
            if (oldMZ != zenmetorJryys.MZ && toSendYYSZenmetorTable.Count > 0)
            {
                string msg = "根据国家税务总局关于暂免征收部分小微企业增值税和营业税政策，您本次修改将导致同期申报的\r\n";
                // Only SB004 and SB039 are considered; other entries in the table are ignored here
                // and in the recalculation below.
                foreach (string sbxmdm in new string[] { "SB004", "SB039" })
                {
                    if (toSendYYSZenmetorTable.Contains(sbxmdm))
                        msg += ZenmetorSetRow.GetSBXMMC(sbxmdm) + "\r\n";
                }
                msg += "税额发生变化，点【是】软件将为您自动调整税额，点【否】放弃保存，返回修改。";
                if (System.Windows.Forms.MessageBox.Show(this, msg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return false;
            }

            // The deduction grid's pending edit is posted inside Check, so it must run before any
            // control copies its data into zenmetor below.
            string fileFullName = Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName);
            // A new Jryys is filled by each tab control in turn, so every save rebuilds the whole
            // return from what the controls currently hold.
            Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys zenmetor = new Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys();
            zenmetorJryys.Save(zenmetor);
            userControlJCMX.Save(zenmetor);
            this.userControlDKYWSQB.Save(zenmetor);
            UserControlDeduction.Instance.Save(zenmetor);
            if (NsrEnvironment.SaveCASign)
            {
                // A null password cancels the save before any related return is recalculated or
                // written.
                string caPassword = GetCAPassword();
                if (caPassword == null)
                    return false;
                zenmetor.CASign = new CASign();
                // One slot per tab; slots for pages without the expected nesting stay null.
                zenmetor.CASign.BDList = new CASignItem[this.tabControl1.TabPages.Count];
                for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                {
                    if (this.tabControl1.TabPages[i].Controls.Count > 0 && this.tabControl1.TabPages[i].Controls[0].Controls.Count > 0)
                    {
                        if (this.tabControl1.TabPages[i].Controls[0].Controls[0] is UserControlSBXMBase)
                        {
                            // ZenmetorStream is refreshed with the current serialized data before each
                            // signature, so every tab signs the same complete return.
                            ZenmetorStream = new MemoryStream();
                            StaticLib.Serial(zenmetor, ZenmetorStream);
                            zenmetor.CASign.BDList[i] = (this.tabControl1.TabPages[i].Controls[0].Controls[0] as UserControlSBXMBase).GetCASignItem(caPassword);
                        }
                    }
                }
            }
            string yysTips = string.Empty;
            // Same condition as the prompt above, which the user has already accepted at this
            // point.
            if (oldMZ != zenmetorJryys.MZ && toSendYYSZenmetorTable.Count > 0)
            {
                foreach (string sbxmdm in new string[] { "SB004", "SB039" })
                {
                    if (toSendYYSZenmetorTable.Contains(sbxmdm))
                    {
                        XmlDocument xmlDocument = toSendYYSZenmetorTable[sbxmdm] as XmlDocument;
                        ZenmetorSetRow zenmetorSetRow = ZenmetorSetRow.GetZenmetorSetRow("1", sbxmdm);
                        // Each related return is handled by the assembly and class listed in its
                        // ZenmetorSetRow and reached through reflection. That class must expose a
                        // public static ReCalculateZenmetor taking the same three arguments.
                        Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, zenmetorSetRow.ASSEMBLYFILE));
                        Type type = assembly.GetType(zenmetorSetRow.CLASSNAME);
                        type.InvokeMember("ReCalculateZenmetor", BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod, null, null, new object[] { this, xmlDocument,
                        zenmetorJryys.MZ});
                        // Each recalculated related document is written to the ToSend directory
                        // under the base class's file name for that code and period.
                        xmlDocument.Save(Path.Combine(NsrEnvironment.ToSendDirectory, base.GetZenmetorFileName(sbxmdm, NsrEnvironment.SBNY.ToString("yyyyMM"))));
                        // Related documents are read with a /Yys root. "#,##0.#0" shows 1234.5 as
                        // "1,234.50".
                        yysTips = yysTips + "\r\n" + sbxmdm + zenmetorSetRow.SBXMMC + "税额调整为：" + decimal.Parse(xmlDocument.DocumentElement.SelectSingleNode("/Yys/Head/SE").InnerText).ToString("#,##0.#0") + "元";
                    }
                }

                if (yysTips.Length > 0)
                    yysTips = "\r\n" + yysTips;
            }
            // This return's file is written after the related returns, and TriggerSaveEvent runs
            // only once the file exists.
            StaticLib.Serial(zenmetor, fileFullName);
            TriggerSaveEvent();
            System.Windows.Forms.MessageBox.Show(this, "申报表保存成功！\r\n税额：" + zenmetorJryys.SE.ToString("#,##0.#0") + "元" + yysTips,
                System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // Updated only after a successful save, so the next save prompts only if MZ changes
            // again.
            oldMZ = zenmetorJryys.MZ;
            return true;
        }

        /// <summary>
        /// Buttons are matched by reference. Print covers tabs 0–2 only, so it does nothing on the
        /// deduction tab.
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if(e.Button.Equals(this.toolBarSave))
            {
                this.Save();
            }
            else if(e.Button.Equals(this.toolBarPrint))
            {
                if(this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[0]))
                    this.zenmetorJryys.Print();
                else if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[1]))
                    this.userControlJCMX.Print();
                else if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[2]))
                    this.userControlDKYWSQB.Print();
            }
            else if(e.Button.Equals(this.toolBBPrintView))
            {
                this.PrintPreview();
            }
            else if(e.Button.Equals(this.toolBarClose))
            {
                this.Close();
            }
            else if(e.Button.Equals(this.toolBarButtonDZ))
            {
                ShowDZ();
            }
            else if (e.Button.Equals(this.toolBarButtonBZ))
            {
                this.Help();
            }
            else if (e.Button.Equals(this.toolBarButtonDR))
            {
                this.Import();
            }
            else if (e.Button.Equals(this.toolBarButtonDelete))
            {
                // The deduction tab deletes from the deduction grid; every other tab routes Delete
                // to the JCMX grid.
                if (this.tabControl1.SelectedIndex == deductionPageIndex)
                    UserControlDeduction.Instance.Delete();
                else
                    this.userControlJCMX.Delete();
            }
        }

        /// <summary>
        /// Tab 0 imports a serialized Jryys XML file and tab 1 an Excel sheet for the JCMX grid;
        /// other tabs ignore Import.
        /// </summary>
        private void Import()
        {
            if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[0]))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "申报表文件(*.xml)|*.xml";
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Setting ZenmetorData before LoadZenmetorControl makes the control show the imported
                    // file instead of the one loaded earlier.
                    ZenmetorData = StaticLib.DeSerialize(openFileDialog.FileName, typeof(Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys));
                    zenmetorJryys.LoadZenmetorControl();
                }
            }
            else if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[1]))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "营业税营业额减除项目明细表导入文件(*.xls)|*.xls";
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.userControlJCMX.ImportExcel(openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Runs after LoadZenmetorData. It applies background image and color to every tab, with
        /// Transparent shown as White, then loads each control, sets oldMZ and enables the toolbar
        /// by folder.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            this.ZenmetorControlLoaded = true;
            if (this.BackGroundImage != null)
            {
                this.panelShow.BackgroundImage = this.BackGroundImage;
            }
            zenmetorJryys.imgGroundColor = this.panelShow.BackgroundImage;
            zenmetorJryys.colorGround = this.BackGroundColor;
            if (this.BackGroundColor == Color.Transparent)
            {
                zenmetorJryys.colorGround = Color.White;
            }
            UserControlSBXMBase userControl;
            foreach (TabPage tabpage in this.tabControl1.TabPages)
            {
                if (tabpage.Controls.Count > 0 && tabpage.Controls[0].Controls.Count > 0)
                {
                    if (tabpage.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        tabpage.Controls[0].BackgroundImage = this.BackGroundImage;
                        // The double negation means a control is enabled only when CurFolder is
                        // FolderType.发件箱.
                        tabpage.Controls[0].Controls[0].Enabled = !(NsrEnvironment.CurFolder != FolderType.发件箱);
                        userControl = tabpage.Controls[0].Controls[0] as UserControlSBXMBase;
                        userControl.BackColor = this.BackGroundColor;
                        userControl.BackgroundImage = this.BackGroundImage;
                        userControl.LoadZenmetorControl();
                    }
                }
            }
            // A new return in FolderType.发件箱 has no ZenmetorData (LoadZenmetorData leaves it null
            // when no file exists), so the base mzYYS value becomes the reference. A saved return
            // uses the control's loaded MZ.
            oldMZ = (NsrEnvironment.CurFolder == FolderType.发件箱 && ZenmetorData == null) ? mzYYS : zenmetorJryys.MZ;
            this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
            // Save, import and DZ are enabled only in FolderType.发件箱. Delete starts disabled until
            // a tab selection or a JCMX update turns it on.
            this.toolBarSave.Enabled = this.toolBarButtonDR.Enabled = this.toolBarButtonDZ.Enabled = (NsrEnvironment.CurFolder == FolderType.发件箱);
            this.toolBarButtonDelete.Enabled = false;
        }

		/// <summary>
		/// When HELP.CHM is absent from the startup folder, nothing happens.
		/// </summary>
		private void Help()
		{
            if (File.Exists(Application.StartupPath + @"\HELP.CHM"))
                System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath + @"\HELP.CHM", "11其它申报表填写说明\\13SB018.htm");
		}

		/// <summary>
		/// Replaces any open FormSzdz with a fresh one, filled from HedsjDirectory and the
		/// control's DZInfos. It is placed at this form's right edge: a form 1024 wide and a window
		/// 300 wide give X = 724.
		/// </summary>
		private void ShowDZ()
		{
            if (frmSzdz != null)
            {
                frmSzdz.Close();
                frmSzdz = null;
            }
            
            frmSzdz = new Bravotix.Qyd.AppForms.FormSzdz();
            frmSzdz.Zsxmdm = "02";
            frmSzdz.ReportHelper = this.Helper;
            frmSzdz.SBNY = NsrEnvironment.SBNY;
            frmSzdz.LoadSzdzData07(NsrEnvironment.HedsjDirectory);
            frmSzdz.DZInfos = zenmetorJryys.DZInfos;
            frmSzdz.Location = new System.Drawing.Point(base.Width - frmSzdz.Width, base.Location.Y);
            frmSzdz.Show();
        }

        /// <summary>
        /// Clears rows 9–13 and the Zspm fields first, so entries from an earlier load do not
        /// remain. It then fills them only in FolderType.发件箱.
        /// </summary>
        private void LoadHD(Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm)
        {
            zenmetorJryys.ZSPMDM9 = string.Empty;
            zenmetorJryys.ZSPMDM10 = string.Empty;
            zenmetorJryys.ZSPMDM11 = string.Empty;
            zenmetorJryys.ZSPMDM12 = string.Empty;
            zenmetorJryys.ZSPMDM13 = string.Empty;
            zenmetorJryys.SL9 = string.Empty;
            zenmetorJryys.SL10 = string.Empty;
            zenmetorJryys.SL11 = string.Empty;
            zenmetorJryys.SL12 = string.Empty;
            zenmetorJryys.SL13 = string.Empty;
            zenmetorJryys.Zspm = string.Empty;
            zenmetorJryys.Zspm_SL = string.Empty;
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
            {
                // An item must match SBSZDM, pass ValidateSZPM and fall in the SSQS–SSQZ period.
                // The first item that passes sets Zspm and Zspm_SL, even if its code maps to no
                // row.
                for (int i = 0; i < szpm.SZPM.Length; i++)
                {
                    if (szpm.SZPM[i].ZSXMDM != NsrEnvironment.SBSZDM)
                        continue;
                    if (!this.ValidateSZPM(szpm.SZPM[i]))
                        continue;
                    if (!ValidateSZPMSSQ(szpm.SZPM[i], SSQS, SSQZ))
                        continue;
                    string zspmdm = szpm.SZPM[i].ZSPMDM;
                    if (zenmetorJryys.Zspm.Length == 0)
                    {
                        zenmetorJryys.Zspm = zspmdm;
                        zenmetorJryys.Zspm_SL = szpm.SZPM[i].SL;
                    }
                    // Codes map to fixed rows: 3300→9, 3301→10, 3302→11, 3303→12, 3900→13. A later
                    // item with the same code overwrites the earlier one.
                    switch (zspmdm)
                    {
                        case "3300":
                            zenmetorJryys.ZSPMDM9 = zspmdm;
                            zenmetorJryys.SL9 = szpm.SZPM[i].SL;
                            break;
                        case "3301":
                            zenmetorJryys.ZSPMDM10 = zspmdm;
                            zenmetorJryys.SL10 = szpm.SZPM[i].SL;
                            break;
                        case "3302":
                            zenmetorJryys.ZSPMDM11 = zspmdm;
                            zenmetorJryys.SL11 = szpm.SZPM[i].SL;
                            break;
                        case "3303":
                            zenmetorJryys.ZSPMDM12 = zspmdm;
                            zenmetorJryys.SL12 = szpm.SZPM[i].SL;
                            break;
                        case "3900":
                            zenmetorJryys.ZSPMDM13 = zspmdm;
                            zenmetorJryys.SL13 = szpm.SZPM[i].SL;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts codes starting with "3" except "3101": "3300" passes, while "3101" and "2300"
        /// fail.
        /// </summary>
        public override bool ValidateSZPM(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow szpmRow)
        {
            return szpmRow.ZSPMDM != "3101" && szpmRow.ZSPMDM.IndexOf("3") == 0;
        }

        /// <summary>
        /// Order: base data, SZPM, period rows, then the saved file or a new Jryys with only head
        /// data. These values go to every tab before each control loads, since the controls read
        /// them during their own loads.
        /// </summary>
        public override void LoadZenmetorData()
        {
            base.LoadZenmetorData();
            Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm = base.LoadSZPM();
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
                LoadHD(szpm);
            object zenmetorData = null;
            // FolderType.发件箱 reads from ToSendDirectory, any other folder from SentDirectory,
            // under the same SBFileName.
            string zenmetorFileFullName = NsrEnvironment.CurFolder == FolderType.发件箱 ? Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName) : Path.Combine(NsrEnvironment.SentDirectory, SBFileName);
            if (File.Exists(zenmetorFileFullName))
                this.ZenmetorData = zenmetorData = StaticLib.DeSerialize(zenmetorFileFullName, typeof(Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys));
            else
            {
                Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys jryys = new Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys();
                jryys.Head = new Bravotix.Qyd.Data.Zenmetor.Jryys.TypeHead();
                jryys.Head.NSRMC = NsrBasicInfor.Nsrmc;
                jryys.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
                zenmetorData = jryys;
                // ZenmetorData stays null when no file exists. LoadZenmetorControl depends on this to tell a
                // brand-new return apart from a saved one.
                this.ZenmetorData = null;
            }
            // For sent returns the period comes from the stored file, and it must be set before
            // SSQS and SSQZ are copied to the child controls below. If that file is missing,
            // ZenmetorData is null here and the cast throws.
            if (NsrEnvironment.CurFolder == FolderType.已发件箱)
            {
                SSQS = DateTime.ParseExact((this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys).Head.SSQS, "yyyyMMdd", null);
                SSQZ = DateTime.ParseExact((this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys).Head.SSQZ, "yyyyMMdd", null);
            }
            UserControlSBXMBase userControl;
            foreach (TabPage tabpage in this.tabControl1.TabPages)
            {
                if (tabpage.Controls.Count > 0 && tabpage.Controls[0].Controls.Count > 0)
                {
                    if (tabpage.Controls[0].Controls[0] is UserControlSBXMBase)
                    {
                        userControl = tabpage.Controls[0].Controls[0] as UserControlSBXMBase;
                        userControl.NsrEnvironment = this.NsrEnvironment;
                        userControl.NsrBasicInfor = this.NsrBasicInfor;
                        userControl.ZenmetorData = zenmetorData;
                        userControl.DJ_SZPM07 = szpm;
                        userControl.SSQS = this.SSQS;
                        userControl.SSQZ = this.SSQZ;
                    }
                }
            }                   
            // The controls load only after the loop above has given them environment, data, SZPM
            // and period.
            zenmetorJryys.LoadZenmetorData();
            userControlJCMX.LoadZenmetorData();
            this.userControlDKYWSQB.LoadZenmetorData();
            UserControlDeduction.Instance.LoadZenmetorData();
            // ZZSNSRLXDM is read after zenmetorJryys has loaded; LoadYYS runs unless it starts
            // with "2".
            if (!zenmetorJryys.ZZSNSRLXDM.StartsWith("2"))
                LoadYYS();
            
            zenmetorJryys.Enabled = true;
            zenmetorJryys.NewModified = true;
            zenmetorJryys.Browsed = false;
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
            {
                this.Text = "发件箱\\" + NsrEnvironment.SBNY.Year + "年" +
                    NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
            }
            else
            {
                this.Text = "已发件\\" + NsrEnvironment.SBNY.Year + "年" +
                    NsrEnvironment.SBNY.Month + "月\\" + NsrEnvironment.SBXMMC;
                // Browsed is true only outside FolderType.发件箱.
                zenmetorJryys.Browsed = true;
            }
            zenmetorJryys.NewModified = false;
        }

        /// <summary>
        /// Exposes the base class's yysXSESum value unchanged.
        /// </summary>
        public decimal XSESum
        {
            get { return this.yysXSESum; }
        }

        /// <summary>
        /// Copies the saved ToSend file into path, overwriting any copy there, and describes it in
        /// a single SBKZRow. File.Copy throws when the return has not been saved. The name uses
        /// literal SB018 codes, not SBXMDM.
        /// </summary>
        public override Bravotix.Qyd.Data.SBKZRow[] GenerateSBKZRows(string path)
        {
            string fileName = "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_SB018_SB018_" +
                NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, fileName), Path.Combine(path, fileName), true);

            Bravotix.Qyd.Data.SBKZRow[] SBKZRows = new Bravotix.Qyd.Data.SBKZRow[1];
            SBKZRows[0] = new Bravotix.Qyd.Data.SBKZRow();
            SBKZRows[0].SBBDM = NsrEnvironment.SBXMDM;
            SBKZRows[0].SBBMC = NsrEnvironment.SBXMMC;
            SBKZRows[0].FILENAME = fileName;

            return SBKZRows;
        }

        /// <summary>
        /// Returns null when the return file is missing. Otherwise it returns one entry, plus the
        /// CA mark file as a second entry when SaveCASign is on and that file exists. The name uses
        /// a literal "SB1_" prefix, so it matches SBFileName when Version is 1.
        /// </summary>
        public override string[] GetDataFileList()
        {
            string workingDir;
            if (NsrEnvironment.CurFolder == FolderType.发件箱)
                workingDir = NsrEnvironment.ToSendDirectory;
            else
                workingDir = NsrEnvironment.SentDirectory;
            string sbFileName = workingDir + "\\SB1_" + NsrBasicInfor.Nsrsbh + "_SB018_SB018_"
                + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            if (!File.Exists(sbFileName))
                return null;
            int fileNumber = 1;
            if (NsrEnvironment.SaveCASign && File.Exists(this.zenmetorJryys.CAMarkFileName))
                fileNumber = 2;
            string[] fileList = new string[fileNumber];
            fileList[0] = sbFileName;
            if (NsrEnvironment.SaveCASign && File.Exists(this.zenmetorJryys.CAMarkFileName))
                fileList[1] = this.zenmetorJryys.CAMarkFileName;
            return fileList;
        }

        /// <summary>
        /// Deletes every ToSend file matching *SB018_&lt;yyyyMM&gt;.xml, plus the CA mark file,
        /// then resets Zspm. An exception shows a message and returns false; files deleted before
        /// it stay deleted.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            try
            {
                foreach (string file in System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, "*SB018_" +
                            NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"))
                    System.IO.File.Delete(file);
                if (File.Exists(this.zenmetorJryys.CAMarkFileName))
                    File.Delete(this.zenmetorJryys.CAMarkFileName);
                zenmetorJryys.Zspm = "";
                zenmetorJryys.NewModified = true;
                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("删除申报数据时发生错误！" + ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
        }

        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            return this.zenmetorJryys.SbxmAbstract;
        }

        #region "事件处理"
        
        /// <summary>
        /// F12 opens the DZ window and F1 opens help. keyData includes modifiers, so Shift+F12 does
        /// not match. The key is still passed to the base handler afterward.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg,
                                        Keys keyData)
        {
            if (keyData.Equals(Keys.F12))
            {
                ShowDZ();
            }
            else if (keyData.Equals(Keys.F1))
            {
                Help();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only zenmetorJryys.Modified triggers the prompt. No closes without saving, and Cancel
        /// keeps the form open.
        /// </summary>
        private bool IsCloseReady()
        {			
            if(zenmetorJryys.Modified)
            {
                DialogResult r = System.Windows.Forms.MessageBox.Show("申报表已被修改，要保存吗？","保存提示",System.Windows.Forms.MessageBoxButtons.YesNoCancel,System.Windows.Forms.MessageBoxIcon.Question);
                // After Yes, closing stops if Save stopped on a failed check or a
                // cancelled prompt, so those unsaved edits are kept.
                if(r==DialogResult.Yes)
                {
                    if(!this.Save())
                        return false;
                }
                if(r==DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Below a form width of 850 the control is pinned left; otherwise it is centered, e.g.
        /// 1280 and 800 give 240. Negative values are clamped to 0. FormJryys_SizeChanged also
        /// moves the control, so whichever handler runs last decides its place.
        /// </summary>
        private void FormJryys_Resize(object sender, EventArgs e)
        {
            int x;
            if(this.Width < 850)
                x = 0;
            else
                x=(this.Width-zenmetorJryys.Width)/2;
            if(x<0)
                x=0;
            zenmetorJryys.Location = new System.Drawing.Point(x,0);
        }

		/// <summary>
		/// The close is cancelled whenever IsCloseReady returns false.
		/// </summary>
		private void FormJryys_Closing(object sender, CancelEventArgs e)
		{
			if(IsCloseReady())
				e.Cancel=false;
			else
				e.Cancel=true;
		}

        /// <summary>
        /// 打印预览函数
        /// </summary>
        private void PrintPreview()
        {
            // Only tabs 0–2 have a preview; on the deduction tab nothing happens.
            if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[0]))
                this.zenmetorJryys.PrintPreview();
            else if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[1]))
                this.userControlJCMX.PrintPreview();
            else if (this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[2]))
                this.userControlDKYWSQB.PrintPreview();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.PrintPreview();
        }

        /// <summary>
        /// Page setup always applies to the main control, whatever tab is selected.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.zenmetorJryys.PageSetup();
        }

        /// <summary>
        /// Renders panelShow to temp\jryys.htm under the startup folder, creating temp first if
        /// needed.
        /// </summary>
        private void Output()
        {
            Bravotix.Qyd.AppForms.FormHtmlPrint formHtmlPrint = new Bravotix.Qyd.AppForms.FormHtmlPrint();
            formHtmlPrint.PrintControls = new Control[] { this.panelShow };
            if (!System.IO.Directory.Exists(Application.StartupPath + @"\temp\"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + @"\temp\");
            }
            formHtmlPrint.FileName = Application.StartupPath + @"\temp\jryys.htm";
            formHtmlPrint.ShowDialog(this);
        }

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Output();
		}

        /// <summary>
        /// The sizes are compared with panelShow, but the centering uses ClientSize, and the
        /// vertical offset is a quarter of the gap. Example: client height 536 and control height
        /// 400 give Top 34.
        /// </summary>
        private void FormJryys_SizeChanged(object sender, EventArgs e)
        {
            if (zenmetorJryys.Width < panelShow.Width)
                zenmetorJryys.Left = (this.ClientSize.Width - zenmetorJryys.Width) / 2;
            else
                zenmetorJryys.Left = 8;
            if (zenmetorJryys.Height < panelShow.Height)
                zenmetorJryys.Top = (this.ClientSize.Height - zenmetorJryys.Height) / 4;
            else
                zenmetorJryys.Top = 4;
        }

        private void tabControl1_SelectionChanged(object sender, EventArgs e)
        {
            // Delete is enabled only in FolderType.发件箱, and then only on the JCMX tab when the
            // grid allows it, or on the deduction tab.
            this.toolBarButtonDelete.Enabled = (NsrEnvironment.CurFolder == FolderType.发件箱) && ((this.tabControl1.SelectedTab.Equals(this.tabControl1.TabPages[1]) && this.userControlJCMX.EnableDelete) || this.tabControl1.SelectedIndex == deductionPageIndex);
        }

        private void userControlJCMX_UpdateToolBar(object sender, EventArgs e)
        {
            // Follows the grid's EnableDelete alone, without the folder or tab check used in
            // tabControl1_SelectionChanged.
            this.toolBarButtonDelete.Enabled = this.userControlJCMX.EnableDelete; ;
        }
        #endregion

        /// <summary>
        /// Set by each constructor run; it stays null until the first FormJryys is built.
        /// </summary>
        public static FormJryys Instance = null;
    }
}
