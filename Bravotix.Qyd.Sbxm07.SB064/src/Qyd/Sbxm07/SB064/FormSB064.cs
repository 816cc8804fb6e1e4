/*
 * Runs the data-entry form for a consumption-tax collection return, with one embedded entry
 * control doing the editing, saving, printing and checking. The form loads the taxpayer
 * environment into that control and a lookup dialog, then dispatches toolbar, menu and hotkey
 * commands to the control. Add and Modify open a FormLR dialog, and SetUnits copies its values
 * back into the control. The form also finds, copies and deletes this return's data files in the
 * outbox or sent folder. The folder is chosen by `NsrEnvironment.CurFolder`, and files are matched
 * by the `BDDM` code and the filing month.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Sbxm07;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB064
{
	/// <summary>
	/// 消费税代收代缴申报表窗体。
	/// </summary>
	public class FormSB064 : Bravotix.Qyd.Data.SbxmBase
	{
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarPrint;
		private System.Windows.Forms.ToolBarButton toolBarPreview;
		private System.Windows.Forms.ToolBarButton toolBarSeparator1;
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
		private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Created at field initialisation, before the constructor runs. The constructor wires its
		/// events and places it in `panel1`.
		/// </summary>
		private Bravotix.Qyd.Sbxm07.SB064.UserControlNewSB064 userControlSB064=new UserControlNewSB064();
        private System.Windows.Forms.ToolBarButton toolBarPrintSetup;
		private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.ToolBarButton toolBarHelp;
		private System.Windows.Forms.ToolBarButton toolBarButtonImport;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filled in `LoadZenmetorData` only so that `FormSB064_Load` can check whether any
		/// taxpayer entries exist. Add and Modify each build their own dialog instead.
		/// </summary>
		private FormLR formLR=new FormLR();

		public FormSB064()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Back-reference so the control can reach this form through its base type.
            userControlSB064.ParentSbxmBase = this;
            // Routes the control's own add, modify and delete requests into the same methods the
            // toolbar uses, so both paths behave alike.
            userControlSB064.OnModify += new EventHandler(userControlSB064_OnModify);
            userControlSB064.OnAdd += new EventHandler(userControlSB064_OnAdd);
            userControlSB064.OnDelete += new EventHandler(userControlSB064_OnDelete);
            userControlSB064.OnNoExistsHD += new EventHandler(userControlSB064_OnNoExistsHD);
			// Must follow `InitializeComponent`, because `panel1` does not exist before it runs.
			panel1.Controls.Add(userControlSB064);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null) components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSB064));
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolBarSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarPrintSetup = new System.Windows.Forms.ToolBarButton();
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
			this.toolBarButtonImport = new System.Windows.Forms.ToolBarButton();
			this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
			this.toolBarClose = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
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
																					   this.toolBarSeparator1,
																					   this.toolBarPrintSetup,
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
																					   this.toolBarButtonImport,
																					   this.toolBarHelp,
																					   this.toolBarClose});
			this.toolBar.ButtonSize = new System.Drawing.Size(31, 35);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList1;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(626, 41);
			this.toolBar.TabIndex = 11;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 0;
			this.toolBarSave.Text = "保存";
			this.toolBarSave.ToolTipText = "保存申报表";
			// 
			// toolBarPrint
			// 
			this.toolBarPrint.ImageIndex = 2;
			this.toolBarPrint.Text = "打印";
			this.toolBarPrint.ToolTipText = "打印当前申报表";
			// 
			// toolBarPreview
			// 
			this.toolBarPreview.DropDownMenu = this.contextMenu;
			this.toolBarPreview.ImageIndex = 3;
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
			// toolBarSeparator1
			// 
			this.toolBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarSeparator1.Visible = false;
			// 
			// toolBarPrintSetup
			// 
			this.toolBarPrintSetup.ImageIndex = 2;
			this.toolBarPrintSetup.Text = "设置";
			this.toolBarPrintSetup.ToolTipText = "打印设置";
			this.toolBarPrintSetup.Visible = false;
			// 
			// toolBarCheck
			// 
			this.toolBarCheck.ImageIndex = 9;
			this.toolBarCheck.Text = "审核";
			this.toolBarCheck.ToolTipText = "审核各申报表之间的逻辑关系";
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
			this.toolBarAttachment.ImageIndex = 19;
			this.toolBarAttachment.Text = "附件";
			this.toolBarAttachment.ToolTipText = "添加附件";
			this.toolBarAttachment.Visible = false;
			// 
			// toolBarAdd
			// 
			this.toolBarAdd.ImageIndex = 6;
			this.toolBarAdd.Text = "增加";
			this.toolBarAdd.ToolTipText = "F4";
			// 
			// toolBarDelete
			// 
			this.toolBarDelete.ImageIndex = 7;
			this.toolBarDelete.Text = "删除";
			this.toolBarDelete.ToolTipText = "删除选中的发票";
			// 
			// toolBarModify
			// 
			this.toolBarModify.ImageIndex = 13;
			this.toolBarModify.Text = "修改";
			this.toolBarModify.ToolTipText = "修改";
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
			this.toolBarCalc.ImageIndex = 22;
			this.toolBarCalc.Text = "计算";
			this.toolBarCalc.ToolTipText = "计算";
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
			// toolBarButtonImport
			// 
			this.toolBarButtonImport.ImageIndex = 15;
			this.toolBarButtonImport.Text = "导入";
			this.toolBarButtonImport.ToolTipText = "导入";
			// 
			// toolBarHelp
			// 
			this.toolBarHelp.ImageIndex = 14;
			this.toolBarHelp.Text = "帮助";
			this.toolBarHelp.ToolTipText = "帮助";
			// 
			// toolBarClose
			// 
			this.toolBarClose.ImageIndex = 5;
			this.toolBarClose.Text = "关闭";
			this.toolBarClose.ToolTipText = "关闭退出";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(626, 333);
			this.panel1.TabIndex = 12;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 374);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(626, 16);
			this.statusBar1.TabIndex = 13;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
			this.statusBarPanel1.Width = 610;
			// 
			// FormSB064
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(626, 390);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormSB064";
			this.Text = "消费税代收代缴申报表          按F4键录入代收代缴税费";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormSB064_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSB064_Closing);
			this.Load += new System.EventHandler(this.FormSB064_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 纳税人申报资料
		/// <summary>
		/// 映射纳税人申报数据文件
		/// </summary>
		public override void LoadZenmetorData()
		{
            // The environment values must reach the control before its `LoadZenmetorData` call at
            // the end, which depends on them.
            userControlSB064.NsrEnvironment = NsrEnvironment;
            userControlSB064.NsrBasicInfor = NsrBasicInfor;
            userControlSB064.SentSbxmNo = this.SentSbxmNo;

            formLR.NsrBasicInfor = NsrBasicInfor;
            formLR.Environment = NsrEnvironment;
            // `SDFSDM` is taken from the control and set before `InitCombobox`, so the combo boxes
            // are filled for that value.
            formLR.SDFSDM = userControlSB064.SDFSDM;
            formLR.InitCombobox();

			// Keeps the designer background unless the base supplies an image. A transparent base
			// colour is then replaced by white for the control.
			if (BackGroundImage!=null) panel1.BackgroundImage = BackGroundImage;
            userControlSB064.imgGroundColor = panel1.BackgroundImage;
            userControlSB064.colorGround = this.BackGroundColor;
            if (this.BackGroundColor == Color.Transparent) userControlSB064.colorGround = Color.White;
            LoadSZPM();
            userControlSB064.SSQS = SSQS;
            userControlSB064.SSQZ = SSQZ;
			userControlSB064.LoadZenmetorData();
		}

		public override string GetLoadError()
		{
			string s=base.GetLoadError();
			if (s.Length>0) 
				return s;
			else
				return string.Empty;
		}

		/// <summary>
		/// 映射申报表控制文件
		/// </summary>
        public override void LoadZenmetorControl()
		{
            userControlSB064.LoadZenmetorControl();
		}
		#endregion

		#region 用户登录时发送申报文件
        /// <summary>
        /// Copies every outbox file whose name contains `BDDM` followed by the `yyyyMM` filing
        /// month into `path`, overwriting same-named files. It returns the destination paths, or
        /// null rather than an empty array when nothing matches.
        /// </summary>
        public override string[] GenerateSbFiles(string path)
        {
            string s = NsrEnvironment.ToSendDirectory;
            string[] sList = Directory.GetFiles(s, "*" + UserControlNewSB064.BDDM
                                                + "*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            if (sList.Length > 0)
            {
                ArrayList alReturn = new ArrayList();
                foreach (string fName in sList)
                {
                    FileInfo fInfo = new FileInfo(fName);
                    string fDestFile = Path.Combine(path, fInfo.Name);
                    fInfo.CopyTo(fDestFile, true);
                    alReturn.Add(fDestFile);
                }
                string[] sReturn = (string[])alReturn.ToArray(typeof(string));
                return sReturn;
            }
            else
                return null;
		}
        #endregion

        private string sbFileName 
        {
            // Name format is SB + Version + _taxpayer id + _SBXMDM + _SBXMDM + _yyyyMM + .xml;
            // `SBXMDM` appears twice as written.
            get { return "SB" + Version + "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM
                              + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml"; }
        }

        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Copies only the single file named by `sbFileName`, overwriting the target.
            // `File.Copy` throws if the source is absent from the outbox.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName),
                Path.Combine(path, sbFileName), true);

            SBKZRow sbkzRow = new SBKZRow();
            sbkzRow.FILENAME = sbFileName;
            sbkzRow.SBBDM = NsrEnvironment.SBXMDM;
            sbkzRow.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { sbkzRow };
        }

        public override string[] GetDataFileList()
        {
            string folderPath;
            // Any folder other than `ToSend` is treated as the sent folder.
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
            {
                folderPath = NsrEnvironment.ToSendDirectory;
            }
            else
            {
                folderPath = NsrEnvironment.SentDirectory;
            }

            string[] dataFiles = Directory.GetFiles(folderPath, "*" + UserControlNewSB064.BDDM
                                                + "*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            return dataFiles;
        }

        /// <summary>
        /// Deletes whatever `GetDataFileList` returns, so the folder searched follows `CurFolder`.
        /// It returns true once the loop finishes; an exception from `File.Delete` propagates
        /// instead.
        /// </summary>
        public override bool DeleteToSendSbxm()
        {
            string[] f = GetDataFileList();
            foreach (string s in f)
            {
                File.Delete(s);
            }
            return true;
        }
		#region 申报表审核
		public string[] Check()
		{
			StaticLib.PromptMsg("审核通过！");
            return null;
		}
        #endregion

        #region 错误检查
        public override string[] ErrorCheck()
        {
            ArrayList al = new ArrayList();
            string s = "";
            // The control returns one message string, with "" meaning no error, so the result is
            // either empty or a single entry.
            s=userControlSB064.ErrorCheck();
            if (s != "")
                al.Add(s);
            return (string[])al.ToArray(typeof(string));
        }
        #endregion

        public override Bravotix.Qyd.Data.SbxmAbstract GetSbxmAbstract()
        {
            return userControlSB064.SbxmAbstract;
        }

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches by the button's position in `toolBar.Buttons`, so reordering the
			// `AddRange` array changes which action runs. Separators and the hidden buttons at 12,
			// 13, 15 and 16 fall to the default branch and do nothing.
			switch(toolBar.Buttons.IndexOf(e.Button))
			{
				case 0: //保存
                    // The save event is raised only when `Save` reports success.
                    if (userControlSB064.Save())
                        TriggerSaveEvent();
					break;
				case 1: //打印
					userControlSB064.Print();
					break;
				case 2: //预览
					userControlSB064.PrintPreview();
					break;
				case 4: //设置
					userControlSB064.PrintSetup();
					break;
				case 5://审核
					Check();
					break;
				case 6://查找
					break;
				case 8://附件
					break;
				case 9: //增加
					Add();
					break;
				case 10: //删除
					Delete();
					break;
				case 11://修改
					Modify();
					break;

				case 20: //关闭退出
					Close();
					break;
				case 19://帮助
					HelpBZ();
					break;
                case 18://导入
                    Import();
                    break;
				default:break;
			}
		}

        private void Import()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "申报表文件(*.xml)|*.xml";
            dlg.Multiselect = false;
            
            // Cancelling the dialog leaves the loaded data untouched.
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            userControlSB064.LoadZenmetorFile(dlg.FileName);
        }

		private void Add()
		{
			FormLR frm=new FormLR();
			frm.NsrBasicInfor = NsrBasicInfor;
            frm.Environment = NsrEnvironment;
            frm.SDFSDM = userControlSB064.SDFSDM;
            frm.InitCombobox();
			// On OK, `SetUnits` must copy the dialog values before `userControlSB064.Add` consumes
			// them.
			if (frm.ShowDialog(this)==DialogResult.OK)
			{
                SetUnits(frm);
                userControlSB064.Add();
				//核算单位：不可用设置
				userControlSB064.HideCA();
				userControlSB064.DisableCALabel();
			}
		}

		private void Modify()
		{
            // `GetModify` decides whether there is an entry to edit; when it returns false, no
            // dialog opens.
            if (!userControlSB064.GetModify()) return;
			FormLR frm=new FormLR();
            frm.NsrBasicInfor = NsrBasicInfor;
            frm.Environment = NsrEnvironment;
            frm.InitCombobox();
            int i=0;
            frm.editBoxJGF.Enabled = true;
            frm.textBoxCLCB.Enabled = true;
            // Steps through the taxpayer combo from index 0 until the item text equals `LSNSR`.
            // There is no bounds check, so a matching item must exist; otherwise setting an index
            // past the last item throws.
            frm.comboBoxNSR.SelectedIndex = i;
            while (frm.comboBoxNSR.SelectedItem.ToString() != userControlSB064.LSNSR)
            {
                i++;
                frm.comboBoxNSR.SelectedIndex = i;
            }
			// Same matching walk for the tax item, against `ZSPM`.
			i=0;
            frm.comboBoxZSPM.SelectedIndex = i;
			while (frm.comboBoxZSPM.SelectedItem.ToString()!=userControlSB064.ZSPM)
			{
				i++;
				frm.comboBoxZSPM.SelectedIndex = i;
			}
            // Prefills the dialog with the current entry's amounts so that OK without changes
            // writes the same values back.
            frm.SDFSDM = userControlSB064.SDFSDM;
            frm.textBoxSTJGSL.Value = userControlSB064.STJGDL;
            frm.textBoxTLCPXSJG.Value = userControlSB064.TLCPXSJG;
            frm.textBoxCLCB.Value = userControlSB064.CLCB;
            frm.editBoxJGF.Value = userControlSB064.JGF;
            frm.editBoxZCJSJG.Value = userControlSB064.ZCJSJG;
            frm.textBoxBQDSDJSK.Value = userControlSB064.BQDSDJSK;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SetUnits(frm);
                userControlSB064.SetModify();
                //核算单位：用户不可用
                userControlSB064.HideCA();
                userControlSB064.DisableCALabel();
            }
		}

        private void SetUnits(FormLR frm)
        {
            userControlSB064.NSRDM = frm.NSRDM;
            userControlSB064.SDFSDM = frm.SDFSDM;
            // Reads the selected items directly, so the dialog must have a selection in the
            // taxpayer combo, `listBoxZSPMDM` and `listBoxSL`.
            userControlSB064.LSNSR = frm.comboBoxNSR.SelectedItem.ToString();
            userControlSB064.JGF = frm.editBoxJGF.Value;
            userControlSB064.BQDSDJSK = frm.textBoxBQDSDJSK.Value;
            userControlSB064.TLCPXSJG = StaticLib.ToDecimal(frm.textBoxTLCPXSJG.Text);
            userControlSB064.CLCB = frm.textBoxCLCB.Value;
            userControlSB064.STJGDL = frm.textBoxSTJGSL.Value;
            userControlSB064.ZSPM = frm.comboBoxZSPM.Text.ToString();
            userControlSB064.ZCJSJG = frm.editBoxZCJSJG.Value;
            userControlSB064.XMDM = "03";
            userControlSB064.PMDM = frm.listBoxZSPMDM.SelectedItem.ToString();
            // `decimal.Parse` throws if the selected rate text is not a number.
            decimal syl = decimal.Parse(frm.listBoxSL.SelectedItem.ToString());
            // Values above 1 are stored as they are, with `isBlsl` false. Values of 1 or less are
            // scaled by 100 with `isBlsl` true: "0.3" becomes 30, and "1" becomes 100.
            if (syl > 1)
            {
                userControlSB064.SYSL = syl;
                userControlSB064.isBlsl = false;
            }
            else
            {
                userControlSB064.SYSL = syl * 100;
                userControlSB064.isBlsl = true;
            }
        }

        private void Delete()
        {
            userControlSB064.Delete();
        }

        private void FormSB064_Load(object sender, System.EventArgs e)
        {
            // In the outbox the form can only be filled when core data exists and formLR has at
            // least one taxpayer entry. formLR is filled in LoadZenmetorData, so that must run before
            // Load. Returning after Close skips the rest of the setup.
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                if ((!userControlSB064.ExistHD) || formLR.comboBoxNSR.Items.Count <= 0)
                {
                    MessageBox.Show("本期该申报表无核定信息，不能填写！");
                    Close();
                    return;
                }
            string s = "";
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                s = "发件箱";
            else
                s = "已发件";
            // The title is prefixed with the folder name and the filing month formatted as
            // yyyy年MM月.
            this.Text = s + "\\" + NsrEnvironment.SBNY.ToString("yyyy年MM月") + "\\消费税代收代缴申报表            按F4键录入代扣代缴税费";
            userControlSB064.StatusBarPrompt = statusBar1;
            // Editing is allowed only for outbox data with core data present. Otherwise the
            // control is disabled, and only visible buttons at indices 1, 2, 19 and 20 (print,
            // preview, help, close) stay usable.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && userControlSB064.ExistHD)
            {
                userControlSB064.SetDisabledMode(false);
                foreach (ToolBarButton b in toolBar.Buttons)
                    if (b.Visible)
                        b.Enabled = true;
            }
            else
            {
                userControlSB064.SetDisabledMode(true);
                foreach (ToolBarButton b in toolBar.Buttons)
                    if (b.Visible)
                    {
                        int index = toolBar.Buttons.IndexOf(b);
                        switch (index)
                        {
                            case 1:
                            case 2:
                            case 19:
                            case 20:
                                break;
                            default:
                                b.Enabled = false;
                                break;
                        }
                    }
            }
            // Centers the control in the panel when it fits and otherwise pins it at 10 pixels.
            // For example, a panel width of 1000 and a control width of 800 give Left = 100.
            if (userControlSB064.Width < panel1.Width)
                userControlSB064.Left = (panel1.Width - userControlSB064.Width) / 2;
            else
                userControlSB064.Left = 10;
            if (userControlSB064.Height < panel1.Height)
                userControlSB064.Top = (panel1.Height - userControlSB064.Height) / 2;
            else
                userControlSB064.Top = 10;
        }

        /// <summary>
        /// Applies the same read-only button rule as the load path when the control reports missing
        /// core data after loading.
        /// </summary>
        private void userControlSB064_OnNoExistsHD(object sender, EventArgs e)
        {
            foreach (ToolBarButton b in toolBar.Buttons)
                if (b.Visible)
                {
                    int index = toolBar.Buttons.IndexOf(b);
                    switch (index)
                    {
                        case 1:
                        case 2:
                        case 19:
                        case 20:
                            break;
                        default:
                            b.Enabled = false;
                            break;
                    }
                }
        }

        private void FormSB064_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Prompts only when the control is enabled and modified. Yes saves, but the form still
            // closes if the save fails. No closes without saving. Cancel keeps the form open.
            if (userControlSB064.Enabled && userControlSB064.Modified)
			{
				DialogResult dr;
                dr=MessageBox.Show("申报表已被修改，要保存吗？","提示",MessageBoxButtons.YesNoCancel);
				if (dr==DialogResult.Yes)
				{
                    if (userControlSB064.Save())
                        TriggerSaveEvent();
				}
				else if (dr==DialogResult.Cancel)
					e.Cancel =true;
			}
		}

		private void FormSB064_Resize(object sender, System.EventArgs e)
		{
			// Re-centers horizontally against a fixed width of 840, clamped at 0, and resets Top
			// to 10. A form width of 1040 gives x = 100, while 800 gives 0.
			int dw=(Width -840)/2;
			if (dw<0) dw =0;
            userControlSB064.Location = new Point(dw, 10);
		}

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            userControlSB064.PrintPreview();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            userControlSB064.PrintSetup();
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            ControlToHtml();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.F1))
                HelpBZ();
            // Compares the enum values through their hash codes, which matches only the exact
            // Ctrl+S combination. Both keys are then still passed to the base, so they are not
            // consumed.
            if (keyData.GetHashCode() == (Keys.Control | Keys.S).GetHashCode())
                if (userControlSB064.Save())
                    TriggerSaveEvent();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ControlToHtml()
        {
            Bravotix.Qyd.AppForms.FormHtmlPrint frm = new Bravotix.Qyd.AppForms.FormHtmlPrint();
            frm.PrintControls = new Control[1];
            // Scrolls the panel back to its origin so the HTML export captures it from the top.
            panel1.AutoScrollPosition = new Point(0, 0);
            frm.PrintControls[0] = panel1;
            if (!Directory.Exists(Application.StartupPath + "\\temp\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\");
            // The output path is fixed, with the temp folder under the application directory
            // created first if needed.
            frm.FileName = Application.StartupPath + "\\temp\\dkdj.htm";
            frm.ShowDialog(this);

        }
        private void HelpBZ()
        {
            // Does nothing when the help file is not beside the executable.
            if (File.Exists(Application.StartupPath + "\\HELP.CHM"))
                Help.ShowHelp(this, Application.StartupPath + "\\HELP.CHM", "11其它申报表填写说明\\9SB013.htm");
        }

        private void userControlSB064_OnModify(object sender, EventArgs e)
        {
            Modify();
        }

        private void userControlSB064_OnAdd(object sender, EventArgs e)
        {
            Add();
        }

        private void userControlSB064_OnDelete(object sender, EventArgs e)
        {
            Delete();
        }

        private bool isXfsPmdm(string pmdm)
        {
            if (
                pmdm == "0109" || pmdm == "0110" || pmdm == "0108" || pmdm == "0107" || pmdm == "0104" || pmdm == "0105"
                || pmdm == "0207" || pmdm == "0208" || pmdm == "0209" || pmdm == "0210" || pmdm == "0211" || pmdm == "0212"
                || pmdm == "0203" || pmdm == "0205" || pmdm == "0206" || pmdm == "0827" || pmdm == "0831" || pmdm == "0828"
                || pmdm == "0829" || pmdm == "0830" || pmdm == "0833" || pmdm == "0832" || pmdm == "0820" || pmdm == "0824" || pmdm == "0821" || pmdm == "0822" || pmdm == "0823" || pmdm == "0826" || pmdm == "0825" || pmdm == "0812" || pmdm == "0816" || pmdm == "0813" || pmdm == "0814" || pmdm == "0815" || pmdm == "0818" || pmdm == "0817" || pmdm == "0811" || pmdm == "0810"
                || pmdm == "0805" || pmdm == "0806" || pmdm == "0807" || pmdm == "0808" || pmdm == "0809"
                || pmdm == "1113" || pmdm == "1112" || pmdm == "1111" || pmdm == "1110" || pmdm == "1109" || pmdm == "1108" || pmdm == "1114"
                || pmdm == "0301" || pmdm == "0302"
                || pmdm == "0502" || pmdm == "0501"
                || pmdm == "0601"
                || pmdm == "0701" || pmdm == "0702"
                || pmdm == "1002" || pmdm == "1003"
                || pmdm == "1301"
                || pmdm == "1501"
                || pmdm == "1201"
                || pmdm == "1401" || pmdm == "1402"
                || pmdm == "1004")
                return true;
            return false;
        }
	}
}
