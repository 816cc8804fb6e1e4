/*
 * Hosts a UserControlSB069 inside a scrolling panel and hands it the toolbar actions (close,
 * import, save, preview, delete) and the HTML export menu item. LoadZenmetorData reads the
 * serialized return for the current folder and sets the tax period start and end in ssqs and ssqz.
 * Save and GetSbxmAbstract later read these dates, so data must be loaded before either runs. Save
 * builds one SB069 object per taxpayer id in IDList2Save, lets the user control fill it, and
 * serializes it under that id's ToSend folder. A static Main converts an Excel workbook sheet read
 * through OLE DB into SWJGDM.xml beside the executable.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB069;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB069
{
	/// <summary>
	/// FormSB069 的摘要说明。
	/// </summary>
	public class FormSB069 : SbxmBase
	{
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
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private UserControlSB069 userControlSB069;

        /// <summary>
        /// Tax period start and end. They are set in LoadZenmetorData and read by Save and
        /// GetSbxmAbstract, so they hold default(DateTime) until data has been loaded.
        /// </summary>
        private System.DateTime ssqs,ssqz;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSB069()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // The content control is created after InitializeComponent because panelContent must
            // exist before the control can be added to it.
            userControlSB069 = new UserControlSB069();
            // The handler re-positions the content control whenever the docked panel is resized,
            // for example when the maximized form first lays out.
            panelContent.SizeChanged +=new EventHandler(panelContent_SizeChanged);
            panelContent.Controls.Add(userControlSB069);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB069));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemPreView = new System.Windows.Forms.MenuItem();
            this.menuItemPageSetup = new System.Windows.Forms.MenuItem();
            this.menuItemConver2HTML = new System.Windows.Forms.MenuItem();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonImport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.panelContent = new System.Windows.Forms.Panel();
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
            this.toolBarSeparator2,
            this.toolBarButtonImport,
            this.toolBarButtonDelete,
            this.toolBarButton2,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(576, 41);
            this.toolBar.TabIndex = 12;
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
            this.menuItemPreView,
            this.menuItemPageSetup,
            this.menuItemConver2HTML});
            // 
            // menuItemPreView
            // 
            this.menuItemPreView.Index = 0;
            this.menuItemPreView.Text = "打印预览";
            // 
            // menuItemPageSetup
            // 
            this.menuItemPageSetup.Index = 1;
            this.menuItemPageSetup.Text = "页面设置";
            // 
            // menuItemConver2HTML
            // 
            this.menuItemConver2HTML.Index = 2;
            this.menuItemConver2HTML.Text = "转成HTML";
            this.menuItemConver2HTML.Click += new System.EventHandler(this.menuItemConvert2HTML_Click);
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarSeparator2.Visible = false;
            // 
            // toolBarButtonImport
            // 
            this.toolBarButtonImport.ImageIndex = 15;
            this.toolBarButtonImport.Text = "导入";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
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
            this.panelContent.Size = new System.Drawing.Size(576, 469);
            this.panelContent.TabIndex = 13;
            // 
            // FormSB069
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(576, 510);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormSB069";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

		}
		#endregion

        [STAThread]
        private static void Main() 
        {
            string path = "D:\\工作记录\\业务需求\\201407\\房产税申报\\3+1个人住房房产税征收内部码.xls";
            // HDR=NO makes Jet return the first sheet row as data rather than as column names, and
            // IMEX=1 reads mixed-type columns as text. The row loop below depends on both, because
            // it skips the header row itself and casts cells with "as string".
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"" + ";Persist Security Info=False;";
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(strConn);
            objConn.Open();
            System.Data.DataSet objDs = new System.Data.DataSet();

            try
            {
                // The Tables schema lists every worksheet and named range in the workbook, each
                // under TABLE_NAME.
                System.Data.DataTable schemaTable = objConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                //循环Excel表中的所有表
                string tableName = string.Empty;
                foreach (System.Data.DataRow schemaRow in schemaTable.Rows)
                {
                    tableName = schemaRow["TABLE_NAME"] as string;
                    if (tableName.IndexOf("_") >= 0)//跳过有“_”的表
                        continue;
                    // This strips the Jet decorations to get the DataSet table name, so a sheet
                    // listed as 'Sheet1$' is stored as Sheet1. The query below still uses the raw
                    // TABLE_NAME, which Jet needs.
                    tableName = tableName.Replace("$", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("'", string.Empty);
                    System.Data.OleDb.OleDbDataAdapter objCmd = new System.Data.OleDb.OleDbDataAdapter();//初始化适配器
                    objCmd.SelectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM [" + schemaRow["TABLE_NAME"] + "]", objConn);
                    objCmd.Fill(objDs, tableName);
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); //建立Xml文件
                    // The declaration's encoding is taken from the machine's default code page.
                    System.Xml.XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.Default.BodyName, null);
                    doc.AppendChild(dec);
                    System.Xml.XmlElement node = doc.CreateElement("SWJGDM");
                    doc.AppendChild(node);
                    bool hasSkip = false;
                    string swjgdm = string.Empty;
                    foreach (System.Data.DataRow row in objDs.Tables[tableName].Rows)
                    {
                        // Rows whose first two cells are both empty are ignored wherever they
                        // occur, so leading blank rows do not count as the header.
                        if (row[0] == DBNull.Value && row[1] == DBNull.Value)//忽略标头空行
                            continue;
                        // The first non-blank row is treated as the header and produces no Row
                        // element.
                        if (!hasSkip)
                        {
                            hasSkip = true;
                            continue;
                        }
                        // A blank first cell reuses the last code seen. Rows (A, x) and (empty, y)
                        // therefore both emit SWJGDM A.
                        if (row[0] != DBNull.Value)
                            swjgdm = row[0] as string;
                        System.Xml.XmlElement row_Node = doc.CreateElement("Row");
                        node.AppendChild(row_Node);
                        System.Xml.XmlElement element = doc.CreateElement("SWJGDM");
                        element.InnerText = swjgdm;
                        row_Node.AppendChild(element);
                        element = doc.CreateElement("NSRSBH");
                        element.InnerText = row[1] as string;
                        row_Node.AppendChild(element);
                    }
                    // Only the first qualifying sheet that returns rows is saved; the break stops
                    // any later sheets. The output name is fixed, so an existing SWJGDM.xml is
                    // replaced.
                    if (objDs.Tables[tableName].Rows.Count > 0)
                    {
                        doc.Save(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "SWJGDM" + ".xml"));
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are only written to debug output. The connection is still closed in
                // finally.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            finally
            {
                objConn.Close();
            }
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button.Equals(toolBarClose))
                Close();
            else if (e.Button.Equals(toolBarButtonImport))
            {
                // Import returns the list of ids to save for, or null. A non-null list replaces
                // IDList2Save, so the next Save writes one return per imported id.
                ArrayList list = userControlSB069.Import();
                if (list != null)
                    this.IDList2Save = list;
            }
            else if (e.Button.Equals(toolBarSave))
                Save();
            else if (e.Button.Equals(toolBarPreview))
                PrintPreview(null, null);
            else if (e.Button.Equals(toolBarButtonDelete))
                userControlSB069.Delete();
        }

        private void PrintPreview(object sender, EventArgs e)
        {
            userControlSB069.PrintPreview();
        }

        /// <summary>
        /// Caption, background image and colour come from the base class and are pushed down to the
        /// content control before it builds its display.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            this.Text = NsrEnvironment.SBXMMC;
            panelContent.BackgroundImage = BackGroundImage;
            panelContent.BackColor = BackGroundColor;
            userControlSB069.BackColor = BackGroundColor;
            userControlSB069.BackgroundImage = BackGroundImage;
            userControlSB069.LoadZenmetorControl();//内容UserControl显示
            // Saving is only enabled for returns in the to-send folder; returns in the sent folder
            // are display-only.
            toolBarSave.Enabled = (NsrEnvironment.CurFolder == FolderType.toSend);
        }

        public override void LoadZenmetorData()
        {
            // Clearing the list keeps ids from an earlier import from being saved again against
            // newly loaded data.
            if (IDList2Save != null)
                IDList2Save.Clear();
            ZenmetorData = null;
            string path = NsrEnvironment.CurFolder == FolderType.sent ? 
                System.IO.Path.Combine(NsrEnvironment.SentDirectory, ReportFileName(NsrBasicInfor.Nsrsbh))
                : System.IO.Path.Combine(NsrEnvironment.ToSendDirectory, ReportFileName(NsrBasicInfor.Nsrsbh));
            // If no file exists, ZenmetorData stays null and the control shows an empty return.
            if (System.IO.File.Exists(path))
                ZenmetorData = StaticLib.DeSerialize(path, typeof(Bravotix.Qyd.Data.Zenmetor07.SB069.SB069)) as Bravotix.Qyd.Data.Zenmetor07.SB069.SB069;
            if (NsrEnvironment.CurFolder == FolderType.toSend)
            {
                // For a new return, the period is the calendar month before SBNY. If SBNY is on
                // day 15, AddMonths(-1) gives day 15 of the prior month and AddDays(1 - 15) moves
                // it to day 1. ssqz subtracts 15 days from SBNY, which lands on the last day of
                // the prior month.
                ssqs = NsrEnvironment.SBNY.AddMonths(-1);
                ssqs = ssqs.AddDays(1 - ssqs.Day);
                ssqz = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day);
            }
            else
            {
                // For a sent return, the dates come from the saved header in yyyyMMdd form. This
                // branch reads the loaded data, so it needs the file found above.
                ssqs = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB069.SB069).Head.SSQS, "yyyyMMdd", null);
                ssqz = DateTime.ParseExact((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB069.SB069).Head.SSQZ, "yyyyMMdd", null);
            }
            // Environment, dates and data are handed over before the control's own
            // LoadZenmetorData, which displays them.
            userControlSB069.NsrEnvironment = this.NsrEnvironment;
            userControlSB069.NsrBasicInfor = this.NsrBasicInfor;
            userControlSB069.SSQS = ssqs;
            userControlSB069.SSQZ = ssqz;
            userControlSB069.ZenmetorData = this.ZenmetorData;
            userControlSB069.LoadZenmetorData();//显示sbb内容
        }

        private void panelContent_SizeChanged(object sender, EventArgs e)
        {
            // A narrower control is centred horizontally; for example, panel 800 and control 600
            // give Left 100. Otherwise it sits at a fixed margin of 8 and the panel scrolls.
            if (userControlSB069.Width < this.panelContent.Width)
                userControlSB069.Left = (this.panelContent.Width - userControlSB069.Width) / 2;
            else
                userControlSB069.Left = 8;
            // Vertically the control gets a quarter of the free space above it; for example, panel
            // 500 and control 300 give Top 50.
            if (userControlSB069.Height < this.panelContent.Height)
                userControlSB069.Top = (this.panelContent.Height - userControlSB069.Height) / 4;
            else
                userControlSB069.Top = 4;
        }

        /// <summary>
        /// LoadZenmetorData, Save and GenerateSBKZRows all build names here, so a saved file can be
        /// found again only while these parts stay the same.
        /// </summary>
        private string ReportFileName(string dzbszhh)
        {
            return "SB" + Version + "_" + dzbszhh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM
                + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
        }

        /// <summary>
        /// 获取与当前申报相关的所有数据文件路径
        /// 返回值可能为null
        /// </summary>
        public override string[] GetDataFileList()
        {
            string searchPath;
            if (NsrEnvironment.CurFolder == FolderType.toSend)
                searchPath = NsrEnvironment.ToSendDirectory;
            else
                searchPath = NsrEnvironment.SentDirectory;
            
            // The pattern matches any file whose name contains SB069 followed later by the
            // declaration month. An empty result is reported as null rather than as an empty
            // array.
            string[] reports = System.IO.Directory.GetFiles(searchPath, "*SB069*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            if (reports.Length <= 0)
                return null;
            return reports;
        }

        /// <summary>
        /// 获取当前申报表的摘要信息
        /// </summary>
        /// <returns></returns>
        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract sbxmAbstract = new SbxmAbstract();
            sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
            sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
            sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
            sbxmAbstract.Sbblx = "0";
            sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
            // With CA signing on, the code and name carry a suffix marking the included signature.
            if (NsrEnvironment.SaveCASign)
            {
                sbxmAbstract.Sbbdm += ",CASign";
                sbxmAbstract.Sbbmc += ",CA签名串";
            }
            sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The tax amount is read from ZenmetorData, so this needs a loaded or saved return.
            sbxmAbstract.SE = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB069.SB069).Head.SE;
            sbxmAbstract.SSQS = ssqs.ToString("yyyyMMdd");
            sbxmAbstract.SSQZ = ssqz.ToString("yyyyMMdd");
            sbxmAbstract.ZSXMDM = NsrEnvironment.SBSZDM;
            sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;
            return sbxmAbstract;
        }

        /// <summary>
        /// 生成SBKZRow数组，表示本申请表所存储的文件。
        /// </summary>
        /// <returns>如果存储了文件，返回SBKZRow的数组，否则为null。</returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // The pattern has no wildcards, so this finds at most the one file for the current
            // taxpayer and month in ToSend.
            string[] files = System.IO.Directory.GetFiles(NsrEnvironment.ToSendDirectory, ReportFileName(NsrBasicInfor.Nsrsbh));
            if (files.Length > 0)
            {
                System.Collections.ArrayList rows = new System.Collections.ArrayList();
                System.IO.FileInfo fileInfo;
                string destination;
                SBKZRow row;
                foreach (string file in files)
                {
                    fileInfo = new System.IO.FileInfo(file);
                    destination = System.IO.Path.Combine(path, fileInfo.Name);
                    // Overwrites any copy already in the destination folder.
                    fileInfo.CopyTo(destination, true);
                    row = new SBKZRow();
                    row.SBBDM = NsrEnvironment.SBXMDM;
                    row.SBBMC = NsrEnvironment.SBXMMC;
                    row.FILENAME = fileInfo.Name;
                    rows.Add(row);
                }
                return (SBKZRow[])rows.ToArray(typeof(SBKZRow));
            }
            return null;
        }

        /// <summary>
        /// 删除所有待发送的相关文件
        /// </summary>
        /// <returns></returns>
        public override bool DeleteToSendSbxm()
        {
            // The file list follows the current folder, so this deletes sent files when the sent
            // folder is active. The result is true whether or not anything was deleted.
            string[] files = GetDataFileList();
            if (files != null)
                foreach (string file in files)
                    System.IO.File.Delete(file);
            return true;
        }



        private void Save()
        {
            string password = null;
            if (NsrEnvironment.SaveCASign)
            {
                // A null password means the prompt was cancelled, and nothing is saved.
                password = base.GetCAPassword();
                if (password == null)
                    return;
            }
            decimal SBSEZH = 0;
            // With nothing imported, the return is saved only for the current account id.
            if (IDList2Save == null || IDList2Save.Count == 0)
            {
                IDList2Save = new ArrayList();
                IDList2Save.Add(NsrEnvironment.Dzbszhh);
            }
            foreach (string nsrsbh in IDList2Save)
            {
                Bravotix.Qyd.Data.Zenmetor07.SB069.SB069 sbxm = new Bravotix.Qyd.Data.Zenmetor07.SB069.SB069();
                sbxm.Head = new SB069Head();
                sbxm.Head.NSRMC = NsrBasicInfor.Nsrmc;
                sbxm.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
                sbxm.Head.SBBDM = NsrEnvironment.SBXMDM;
                sbxm.Head.SBBLX = "0";
                sbxm.Head.SBBMC = NsrEnvironment.SBXMMC;
                sbxm.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                sbxm.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                sbxm.Head.SSQS = ssqs.ToString("yyyyMMdd");
                sbxm.Head.SSQZ = ssqz.ToString("yyyyMMdd");
                sbxm.Head.ZSXMDM = NsrEnvironment.SBSZDM;
                sbxm.Head.ZSXMMC = NsrEnvironment.SBSZ;
                // The control fills the return for this id and returns its tax amount.
                // ResultForSave turns that amount into the header's SE value.
                decimal result = userControlSB069.Save(nsrsbh, sbxm);
                SBSEZH += result;
                sbxm.Head.SE = userControlSB069.ResultForSave(result);
                if (NsrEnvironment.SaveCASign)
                {
                    // The unsigned return is serialized into ZenmetorStream before the CASign block is
                    // attached, so that stream holds the content without any signature.
                    ZenmetorStream = new System.IO.MemoryStream();
                    StaticLib.Serial(sbxm, ZenmetorStream);
                    sbxm.CASign = new CASign();
                    sbxm.CASign.BDList = new CASignItem[1];
                    sbxm.CASign.BDList[0] = userControlSB069.GetCASignItem(password);
                }
                // Each id's return goes to a sibling folder of the account directory named after
                // that id, under SBSJ\ToSend. Ids without such a folder are skipped, but their
                // amount is already included in the total shown.
                string parentPath = new System.IO.DirectoryInfo(NsrEnvironment.AccountDirectory).Parent.FullName;
                parentPath = System.IO.Path.Combine(parentPath, nsrsbh);
                if (!System.IO.Directory.Exists(parentPath))
                    continue;
                parentPath = System.IO.Path.Combine(parentPath, "SBSJ");
                if (!System.IO.Directory.Exists(parentPath))
                    System.IO.Directory.CreateDirectory(parentPath);
                parentPath = System.IO.Path.Combine(parentPath, "ToSend");
                if (!System.IO.Directory.Exists(parentPath))
                    System.IO.Directory.CreateDirectory(parentPath);
                StaticLib.Serial(sbxm, System.IO.Path.Combine(parentPath, ReportFileName(nsrsbh)));
                // ZenmetorData is set to the first return saved when it was empty, and to the
                // current account's return whenever that id comes up.
                if (ZenmetorData == null || nsrsbh == NsrEnvironment.Dzbszhh)
                    ZenmetorData = sbxm;
            }
            TriggerSaveEvent();
            // The total is summed over all ids; "#,##0.#0" shows 1234.5 as 1,234.50.
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SBSEZH.ToString("#,##0.#0") + "元",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void menuItemConvert2HTML_Click(object sender, EventArgs e)
        {
            Panel panelPrint = panelContent;

            FormHtmlPrint f = new FormHtmlPrint();
            f.PrintControls = new Control[1];
            // Scrolling back to the origin lets the HTML export capture the panel from its
            // top-left corner.
            panelPrint.AutoScrollPosition = new Point(0, 0);
            f.PrintControls[0] = panelPrint;
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp\\"))
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            // The export file is written to the temp folder under the executable and named by the
            // form's code, so each export replaces the previous one.
            f.FileName = Application.StartupPath + "\\temp\\" + NsrEnvironment.SBXMDM + ".htm";
            f.ShowDialog(this);
        }

	}
}
