/*
 * Hosts the shared UserControlStamp in a scrolling panel and sends the save, preview, print and
 * close toolbar clicks to it or to this form. LoadZenmetorData works out the tax period, reads any
 * stored return from the to-send or sent folder, and hands the period and data to the control.
 * Save builds a header, lets the control fill in the data, can attach a password-based signature,
 * writes the file to the to-send folder and then fires the save event. SSQS and SSQZ, set during
 * loading, are later read by Save and GetSbxmAbstract, so loading must come first. The remaining
 * overrides describe the return, list or delete its files, and copy the report file into a package
 * folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Zenmetor07.Stamp;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB055;

namespace Bravotix.Qyd.Sbxm07.FB150
{
	/// <summary>
	/// 印花税纳税申报（报告）表窗体
	/// </summary>
	public partial class FormFB150 : Bravotix.Qyd.Data.SbxmBase
	{
        /// <summary>
        /// Docked to fill the form with AutoScroll on, so a report control larger than the panel
        /// can still be scrolled; resizing it moves the control.
        /// </summary>
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarPrint;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private System.Windows.Forms.ToolBarButton toolBarHelp;
        private System.Windows.Forms.ToolBarButton toolBarClose;
		private System.ComponentModel.Container components = null;

        public FormFB150()
        {
            InitializeComponent();
            // Every form adds the one shared control, and in WinForms adding a control to a new
            // parent removes it from its old parent.
            this.panelContent.Controls.Add(this.reportControl);
			this.reportControl.Location = new System.Drawing.Point(0, 0);
            // Links the shared control back to this form.
            this.reportControl.ParentSbxmBase = this;
            // The handler is hooked only after setup, so the control stays at (0, 0) until the
            // panel first changes size.
            panelContent.SizeChanged += new EventHandler(panelContent_SizeChanged);
		}

        /// <summary>
        /// 界面控件
        /// </summary>
        private UserControlStamp reportControl
        {
            // This is the same shared control that FB150Calculator reads and writes.
            get
            {
                return UserControlStamp.Instance;
            }
        }

        /// <summary>
        /// 使报表控制的尺寸始终处于panelContent的正中央
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelContent_SizeChanged(object sender, EventArgs e)
        {
            // The control is centred horizontally, but vertically it sits a quarter of the spare
            // height down; when it does not fit, small fixed margins apply and the panel scrolls.
            if (reportControl.Width < panelContent.Width)
                reportControl.Left = (panelContent.Width - reportControl.Width) / 2;
            else
                reportControl.Left = 8;
            // Example: with the panel at 744×400 and a 600×300 control, Left is (744 − 600) / 2 =
            // 72 and Top is (400 − 300) / 4 = 25; integer division drops any remainder.
            if (reportControl.Height < panelContent.Height)
                reportControl.Top = (panelContent.Height - reportControl.Height) / 4;
            else
                reportControl.Top = 4;
        }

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFB150));
            this.panelContent = new System.Windows.Forms.Panel();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarHelp = new System.Windows.Forms.ToolBarButton();
            this.toolBarClose = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 41);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(744, 400);
            this.panelContent.TabIndex = 4;
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSave,
            this.toolBarPrint,
            this.toolBarPreview,
            this.toolBarButtonDelete,
            this.toolBarHelp,
            this.toolBarClose});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(744, 41);
            this.toolBar1.TabIndex = 3;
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
            this.toolBarPreview.ImageIndex = 4;
            this.toolBarPreview.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarPreview.Text = "预览";
            this.toolBarPreview.ToolTipText = "打印预览";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 8;
            this.toolBarButtonDelete.Text = "删除";
            this.toolBarButtonDelete.Visible = false;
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
            // FormFB150
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(744, 441);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.toolBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFB150";
            this.Text = "印花税纳税申报（报告）表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// 加载申报表表头数据及报表的相关变量的值
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Cleared first so that when no file exists, the control gets null and not data from
            // an earlier load.
            ZenmetorData = null;
            // The period start and end are copied into both the form and Helper so that saving and
            // printing use the same dates.
            DateTime[] SSQ = SbxmBase.GetSSQ("30", NsrEnvironment.SBNY);
            SSQS = Helper.SSQS = SSQ[0];
            SSQZ = Helper.SSQZ = SSQ[1];
            // Only a return not yet sent may have its period changed.
            if (NsrEnvironment.CurFolder == FolderType.Temp)
                SetSSQ();
            //报表文件的存放地址为报表文件目录，或者是已发送报表目录
            string fileName = Path.Combine(NsrEnvironment.CurFolder == FolderType.Temp ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory, Helper.reportFileName);
            // With no stored file, ZenmetorData is passed to the control as null.
            if (File.Exists(fileName))
                ZenmetorData = (Stamp)StaticLib.DeSerialize(fileName, typeof(Stamp));
            // The control needs the period and data before its own LoadZenmetorData runs.
            this.reportControl.SSQS = SSQS;
            this.reportControl.SSQZ = SSQZ;
            this.reportControl.ZenmetorData = ZenmetorData;
            this.reportControl.LoadZenmetorData();
        }
        public override void LoadZenmetorControl()
        {
            // Hands the same shared control to the base class's report-control loading.
            base.LoadReportControl(UserControlStamp.Instance);
        }

		/// <summary>
		/// Buttons are matched by object; the hidden delete button and the help button have no
		/// branch, so clicking them does nothing here. Preview is a toggle button, but every click
		/// calls ReportPrintPreview.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(this.toolBarClose))
				this.Close();
			else if(e.Button.Equals(this.toolBarSave))
				Save();
            else if (e.Button.Equals(this.toolBarPreview))
                this.reportControl.ReportPrintPreview();
            else if (e.Button.Equals(this.toolBarPrint))
                this.reportControl.ReportPrint();
		}

        /// <summary>
        /// 保存申报表
        /// </summary>
        private void Save()
        {
            // A new Stamp is built on each save, so nothing carries over from the loaded data
            // except what the control writes into it.
            Stamp fData = new Stamp();
            YhsHead zenmetorHead = new YhsHead();
            zenmetorHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetorHead.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetorHead.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetorHead.SBBMC = NsrEnvironment.SBXMMC;
            zenmetorHead.ZSXMMC = NsrEnvironment.SBSZ;
            zenmetorHead.SBBDM = NsrEnvironment.SBXMDM;
            zenmetorHead.SBBLX = "0";
            // The period comes from the values set in LoadZenmetorData and uses yyyyMMdd, while
            // SBNY uses yyyyMM.
            zenmetorHead.SSQS = this.SSQS.ToString("yyyyMMdd");
            zenmetorHead.SSQZ = this.SSQZ.ToString("yyyyMMdd");
            zenmetorHead.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetorHead.ZSXMDM = NsrEnvironment.SBSZDM;
            zenmetorHead.SE = "0";
            fData.Head = zenmetorHead;
            // The control must fill fData before the signing stream is made, so that the
            // serialized data includes the report contents.
            this.reportControl.Save(fData);
            if (NsrEnvironment.SaveCASign)
            {
                //保存之前，将报表的数据流存为变量SbbStream，用来保存签名
                ZenmetorStream = new MemoryStream();
                // This serializes fData before CASign is attached, so the stream holds the return
                // without its signature.
                StaticLib.Serial(fData, ZenmetorStream);
                string pwd = GetCAPassword();
                // A cancelled password prompt leaves the return unsaved and fires no save event.
                if (pwd == null) //用户取消操作
                    return;
                fData.CASign = new CASign();
                // Exactly one signature item is stored, built by the control from the entered
                // password.
                fData.CASign.BDList = new CASignItem[1];
                fData.CASign.BDList[0] = this.reportControl.GetCASignItem(pwd);
            }
            try
            {
                // Saving always writes to the to-send directory, even when a sent return is being
                // viewed.
                StaticLib.Serial(fData, Path.Combine(NsrEnvironment.ToSendDirectory, Helper.reportFileName));
                StaticLib.PromptMsg("申报表保存成功！");
            }
            catch (Exception ex)
            {
                // The full exception text is both logged and shown to the user.
                StaticLib.WrtieErrorLog(ex.ToString());
                StaticLib.ErrMsg("数据保存失败，原因：" + ex.ToString());
                // On failure the save event is not fired.
                return;
            }
            // Reached only after a successful write.
            TriggerSaveEvent();
        }

        public override SbxmAbstract GetSbxmAbstract()
        {
            SbxmAbstract item = new SbxmAbstract();
            item.Nsrmc = NsrEnvironment.Nsrmc;
            item.Nsrsbh = NsrBasicInfor.Nsrsbh;
            // The codes and names are comma-separated lists that line up by position: three codes
            // and three names, plus CASign when signing is on.
            item.Sbbdm = NsrEnvironment.SBXMDM + ",FB150,FB151";
            item.Sbblx = "0";
            item.Sbbmc = NsrEnvironment.SBXMMC + "," + NsrEnvironment.SBXMMC + "," + NsrEnvironment.SBXMMC;
            if (NsrEnvironment.SaveCASign)
            {
                // Example: with signing on, Sbbdm becomes the item code followed by
                // ",FB150,FB151,CASign", and Sbbmc gets its matching fourth name.
                item.Sbbdm += ",CASign";
                item.Sbbmc += ",CA签名";
            }
            item.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            item.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            item.SE = "0";
            // These are the period values set in LoadZenmetorData.
            item.SSQS = SSQS.ToString("yyyyMMdd");
            item.SSQZ = SSQZ.ToString("yyyyMMdd");
            item.ZSXMDM = NsrEnvironment.SBSZDM;
            item.ZSXMMC = NsrEnvironment.SBSZ;
            item.DZSE = "0";
            return item;
        }

        /// <summary>
        /// 获得需要发送的报表数据文件列表
        /// </summary>
        /// <returns></returns>
        public override string[] GetDataFileList()
        {
            // The folder is chosen the same way as in LoadZenmetorData, so listing matches what
            // was loaded.
            string folder = NsrEnvironment.CurFolder == FolderType.Temp ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            // The signature files come first and the report file is always last, whether or not it
            // exists on disk.
            string[] files = Directory.GetFiles(folder, caFileSearchPattern);
            // Example: with two signature files found, the list has three entries and the report
            // path is at index 2.
            string[] list = new string[files.Length + 1];
            Array.Copy(files, list, files.Length);
            list[list.Length - 1] = Path.Combine(folder, Helper.reportFileName);
            return list;
        }

        /// <summary>
        /// 删除报表文件
        /// </summary>
        /// <returns></returns>
        public override bool DeleteToSendSbxm()
        {
            // File.Delete does not throw on a missing file, so the appended report path is
            // harmless here; true is always returned.
            string[] dataFiles = GetDataFileList();
            // The files come from the folder that GetDataFileList picks, so when the sent folder
            // is current, the files there are deleted.
            foreach(string f in dataFiles)
                File.Delete(f);
            return true;
        }

        /// <summary>
        /// 生成SBKZDATA.XML
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override SBKZRow[] GenerateSBKZRows(string path)
        {
            // Packaging always copies from the to-send directory and overwrites any existing copy;
            // only the report file gets a row.
            File.Copy(Path.Combine(NsrEnvironment.ToSendDirectory, Helper.reportFileName), Path.Combine(path, Helper.reportFileName), true);
            // The single row names the copied file and carries the return's code and name from the
            // environment.
            SBKZRow row = new SBKZRow();
            row.FILENAME = Helper.reportFileName;
            row.SBBDM = NsrEnvironment.SBXMDM;
            row.SBBMC = NsrEnvironment.SBXMMC;
            return new SBKZRow[] { row };
        }
	}
}
