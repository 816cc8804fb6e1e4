/*
 * A fixed dialog that explains site login and launches the main program. The login button and the
 * site picture both open FormCaiswz. On OK, they start Bravotix.Qyd.MainFrame.exe with "-w" and
 * close this dialog with OK. The link opens system settings, and double-clicking label1 launches
 * the program directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.UIControl;

namespace Bravotix.Qyd.MainFrame
{
    public class FormLoginCSJ : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxCaiswz;
        private System.Windows.Forms.Label labelMessage;
        private Label labelHide;
        private Label label1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormLoginCSJ()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormLoginCSJ));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelHide = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pictureBoxCaiswz = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelHide
            // 
            this.labelHide.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelHide.Location = new System.Drawing.Point(88, 24);
            this.labelHide.Name = "labelHide";
            this.labelHide.Size = new System.Drawing.Size(112, 23);
            this.labelHide.TabIndex = 1;
            this.labelHide.Text = "进入上海税务网站";
            this.labelHide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(88, 48);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "更改网络设置";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelMessage
            // 
            this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelMessage.Location = new System.Drawing.Point(16, 88);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(328, 80);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "    网上报税需先登录上海税务网站，然后启动eTax@SH。请将您的电脑连上互联网，然后按[登录]进入上海税务网站网上报税页面，输入纳税人识别号(即税务登记号)后按[确认] 启动eTax@SH。";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMessage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelMessage_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonCancel);
            this.groupBox1.Controls.Add(this.buttonOK);
            this.groupBox1.Controls.Add(this.pictureBoxCaiswz);
            this.groupBox1.Location = new System.Drawing.Point(16, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 120);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "登录上海税务网站";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(216, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "关闭(&C)";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 32);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "登录(&L)";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pictureBoxCaiswz
            // 
            this.pictureBoxCaiswz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCaiswz.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCaiswz.Image")));
            this.pictureBoxCaiswz.Location = new System.Drawing.Point(16, 32);
            this.pictureBoxCaiswz.Name = "pictureBoxCaiswz";
            this.pictureBoxCaiswz.Size = new System.Drawing.Size(169, 68);
            this.pictureBoxCaiswz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxCaiswz.TabIndex = 0;
            this.pictureBoxCaiswz.TabStop = false;
            this.pictureBoxCaiswz.Click += new System.EventHandler(this.pictureBoxCaiswz_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(232, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 48);
            this.label1.TabIndex = 6;
            this.label1.DoubleClick += new System.EventHandler(this.labelHide_DoubleClick);
            // 
            // FormLoginCSJ
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(360, 319);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelHide);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginCSJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录上海税务网站";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The login button does exactly what a click on the site picture does.
            pictureBoxCaiswz_Click(sender, e);
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens system settings modally, and its result is ignored.
            FormSystemSetting dlg = new FormSystemSetting();
            dlg.ShowDialog(this);
        }

        #region pictureBoxCaiswz_Click 登录上海税务网站
        private void pictureBoxCaiswz_Click(object sender, System.EventArgs e)
        {
            FormCaiswz dlg = new FormCaiswz();
            // Any result other than OK leaves this dialog open and launches nothing.
            if (dlg.ShowDialog(this) != DialogResult.OK) 
				return;
            RunMainFrame("-w");
            // Setting DialogResult closes this dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
        #endregion

        private static void RunMainFrame(string args)
        {
            Process process = new Process();
            // The executable is looked for in the folder the running program started from.
            process.StartInfo.FileName = Path.Combine(Application.StartupPath, "Bravotix.Qyd.MainFrame.exe");
            process.StartInfo.Arguments = args;
            process.Start();
        }

        private void labelMessage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Wired to the double-click of label1, a text-less label at the top right. It launches the
        /// main program with "-w" without showing FormCaiswz.
        /// </summary>
        private void labelHide_DoubleClick(object sender, EventArgs e)
        {
            RunMainFrame("-w");
            DialogResult = DialogResult.OK;
        }
    }
}
