using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 扣缴个人所得税报告表（SB009）：this item is filled in with the personal income tax software,
	/// not with a form of this program. The dialog says so and, on 安装, hands the current
	/// account to that software's installer (IncomeTaxInstaller: Install\TaxParam.ini, then
	/// eTax@SH-Upgrade.exe from the Install folder). ReportOpen.Show opens it.
	/// </summary>
	public class FormGRSDS : Form
	{
		private Label labelMessage;
		private Button buttonInstall;
		private Button buttonClose;

		public FormGRSDS()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.buttonInstall = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();

			this.labelMessage.Location = new Point(16, 16);
			this.labelMessage.Size = new Size(360, 72);
			this.labelMessage.Text = "扣缴个人所得税报告表请使用个人所得税代扣代缴软件填写和申报。\r\n\r\n按[安装]为当前帐户安装（或启动）个人所得税代扣代缴软件。";

			this.buttonInstall.Location = new Point(200, 100);
			this.buttonInstall.Size = new Size(80, 26);
			this.buttonInstall.Text = "安装";
			this.buttonInstall.Click += new EventHandler(this.buttonInstall_Click);

			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(296, 100);
			this.buttonClose.Size = new Size(80, 26);
			this.buttonClose.Text = "关闭";

			this.AcceptButton = this.buttonInstall;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(392, 140);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonInstall);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "扣缴个人所得税报告表";
			this.ResumeLayout(false);
		}

		private void buttonInstall_Click(object sender, EventArgs e)
		{
			Account account = Manager.GetManagerInstance().CurrentAccount;
			if(account != null)
				IncomeTaxInstaller.AddAcount(account.Nsrsbm, account.HDSJDirectory);
			IncomeTaxInstaller.CreateInstallerFile();
			IncomeTaxInstaller.Install();
			this.DialogResult = DialogResult.OK;
		}
	}
}
