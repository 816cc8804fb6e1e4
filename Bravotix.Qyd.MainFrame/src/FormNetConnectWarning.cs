using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 网络连接警告：shown by the start when the tax bureau's server (URL) does not answer.
	/// 重试 returns Retry (the start checks again); 网络设置 opens FormSystemSetting and, when the
	/// settings are saved, returns Retry too; 退出 returns Cancel (the start ends). Urgent marks an
	/// answer that was not the server's (a server that answered without its time).
	/// </summary>
	public class FormNetConnectWarning : Form
	{
		private Label labelTitle;
		private Label labelURL;
		private TextBox textBoxMessage;
		private Button buttonRetry;
		private Button buttonSetting;
		private Button buttonExit;

		/// <summary>连接失败的原因</summary>
		public string ErrorMessage = string.Empty;
		/// <summary>连接的服务器地址</summary>
		public string URL = string.Empty;
		/// <summary>服务器的应答不正确（不是网络不通）</summary>
		public bool Urgent;

		public FormNetConnectWarning()
		{
			labelTitle = new Label();
			labelURL = new Label();
			textBoxMessage = new TextBox();
			buttonRetry = new Button();
			buttonSetting = new Button();
			buttonExit = new Button();
			SuspendLayout();
			labelTitle.Location = new Point(12, 12);
			labelTitle.Size = new Size(396, 20);
			labelTitle.Text = "无法连接到网上报税服务器，请检查网络连接和网络设置。";
			labelURL.Location = new Point(12, 36);
			labelURL.Size = new Size(396, 20);
			textBoxMessage.Location = new Point(12, 60);
			textBoxMessage.Multiline = true;
			textBoxMessage.ReadOnly = true;
			textBoxMessage.ScrollBars = ScrollBars.Vertical;
			textBoxMessage.Size = new Size(396, 64);
			buttonRetry.DialogResult = DialogResult.Retry;
			buttonRetry.Location = new Point(150, 136);
			buttonRetry.Text = "重试(&R)";
			buttonSetting.Location = new Point(236, 136);
			buttonSetting.Text = "网络设置(&S)";
			buttonSetting.Click += new EventHandler(buttonSetting_Click);
			buttonExit.DialogResult = DialogResult.Cancel;
			buttonExit.Location = new Point(322, 136);
			buttonExit.Text = "退出(&X)";
			AcceptButton = buttonRetry;
			CancelButton = buttonExit;
			ClientSize = new Size(420, 172);
			Controls.AddRange(new Control[] { labelTitle, labelURL, textBoxMessage, buttonRetry, buttonSetting, buttonExit });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormNetConnectWarning";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "网络连接";
			Load += new EventHandler(FormNetConnectWarning_Load);
			ResumeLayout(false);
		}

		private void FormNetConnectWarning_Load(object sender, EventArgs e)
		{
			labelURL.Text = "服务器地址：" + URL;
			if(Urgent)
			{
				labelTitle.ForeColor = Color.Red;
				labelTitle.Text = "服务器的应答不正确，请检查网络设置中的服务器地址和代理服务器。";
			}
			textBoxMessage.Text = ErrorMessage;
		}

		private void buttonSetting_Click(object sender, EventArgs e)
		{
			if(new FormSystemSetting().ShowDialog(this) == DialogResult.OK)
				DialogResult = DialogResult.Retry;
		}
	}
}
