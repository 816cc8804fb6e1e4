/*
 * Edits the server address and proxy mode held by the Manager and its HttpClient.Config. The
 * constructor builds the controls, then LoadSetting copies the current values in. OK validates the
 * proxy fields only when a custom proxy is chosen, writes every field back into the shared config
 * object, points config.Url at the new address or the site's ServerURL, and saves through
 * manager.Serialize. Cancel changes nothing, because nothing is written until OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Net;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 网络设置：the tax bureau's server address (the Manager's FixedURL; empty: the site's own
	/// address) and how the connection goes out (no proxy, the system's settings, or a proxy server
	/// with its user). Saved in the Manager's settings (ManagerConfig.xml, the proxy password
	/// encrypted); the next network check uses them.
	/// </summary>
	public class FormSystemSetting : Form
	{
		private GroupBox groupBoxServer;
		private Label labelServer;
		private TextBox textBoxServer;
		private Label labelServerNote;
		private GroupBox groupBoxProxy;
		private RadioButton radioButtonNoProxy;
		private RadioButton radioButtonIE;
		private RadioButton radioButtonProxy;
		private Label labelProxyIP;
		private TextBox textBoxProxyIP;
		private Label labelProxyPort;
		private TextBox textBoxProxyPort;
		private Label labelUserName;
		private TextBox textBoxUserName;
		private Label labelPassword;
		private TextBox textBoxPassword;
		private Label labelDomain;
		private TextBox textBoxDomain;
		private Button buttonOK;
		private Button buttonCancel;

		public FormSystemSetting()
		{
			groupBoxServer = new GroupBox();
			labelServer = new Label();
			textBoxServer = new TextBox();
			labelServerNote = new Label();
			groupBoxProxy = new GroupBox();
			radioButtonNoProxy = new RadioButton();
			radioButtonIE = new RadioButton();
			radioButtonProxy = new RadioButton();
			labelProxyIP = new Label();
			textBoxProxyIP = new TextBox();
			labelProxyPort = new Label();
			textBoxProxyPort = new TextBox();
			labelUserName = new Label();
			textBoxUserName = new TextBox();
			labelPassword = new Label();
			textBoxPassword = new TextBox();
			labelDomain = new Label();
			textBoxDomain = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();

			labelServer.Location = new Point(12, 24);
			labelServer.Size = new Size(80, 20);
			labelServer.Text = "服务器地址：";
			textBoxServer.Location = new Point(96, 22);
			textBoxServer.Size = new Size(288, 21);
			labelServerNote.Location = new Point(96, 48);
			labelServerNote.Size = new Size(288, 20);
			labelServerNote.Text = "如 http://127.0.0.1:8080；不填写时使用网站的地址。";
			groupBoxServer.Controls.AddRange(new Control[] { labelServer, textBoxServer, labelServerNote });
			groupBoxServer.Location = new Point(12, 8);
			groupBoxServer.Size = new Size(396, 76);
			groupBoxServer.Text = "网上报税服务器";

			radioButtonNoProxy.Location = new Point(12, 20);
			radioButtonNoProxy.Size = new Size(360, 20);
			radioButtonNoProxy.Text = "直接连接（不使用代理服务器）";
			radioButtonIE.Location = new Point(12, 42);
			radioButtonIE.Size = new Size(360, 20);
			radioButtonIE.Text = "使用系统的代理服务器设置";
			radioButtonProxy.Location = new Point(12, 64);
			radioButtonProxy.Size = new Size(360, 20);
			radioButtonProxy.Text = "使用下面的代理服务器";
			// Only the third radio button is wired; checking any button in the group flips this
			// one's Checked, so this single handler sees every mode change.
			radioButtonProxy.CheckedChanged += new EventHandler(radioButtonProxy_CheckedChanged);
			labelProxyIP.Location = new Point(32, 92);
			labelProxyIP.Size = new Size(64, 20);
			labelProxyIP.Text = "地址：";
			textBoxProxyIP.Location = new Point(96, 90);
			textBoxProxyIP.Size = new Size(160, 21);
			labelProxyPort.Location = new Point(264, 92);
			labelProxyPort.Size = new Size(44, 20);
			labelProxyPort.Text = "端口：";
			textBoxProxyPort.Location = new Point(312, 90);
			textBoxProxyPort.Size = new Size(64, 21);
			labelUserName.Location = new Point(32, 120);
			labelUserName.Size = new Size(64, 20);
			labelUserName.Text = "用户名：";
			textBoxUserName.Location = new Point(96, 118);
			textBoxUserName.Size = new Size(160, 21);
			labelPassword.Location = new Point(32, 148);
			labelPassword.Size = new Size(64, 20);
			labelPassword.Text = "密码：";
			textBoxPassword.Location = new Point(96, 146);
			textBoxPassword.PasswordChar = '*';
			textBoxPassword.Size = new Size(160, 21);
			labelDomain.Location = new Point(32, 176);
			labelDomain.Size = new Size(64, 20);
			labelDomain.Text = "域：";
			textBoxDomain.Location = new Point(96, 174);
			textBoxDomain.Size = new Size(160, 21);
			groupBoxProxy.Controls.AddRange(new Control[] { radioButtonNoProxy, radioButtonIE, radioButtonProxy, labelProxyIP, textBoxProxyIP,
				labelProxyPort, textBoxProxyPort, labelUserName, textBoxUserName, labelPassword, textBoxPassword, labelDomain, textBoxDomain });
			groupBoxProxy.Location = new Point(12, 92);
			groupBoxProxy.Size = new Size(396, 206);
			groupBoxProxy.Text = "代理服务器";

			buttonOK.Location = new Point(252, 310);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(333, 310);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(420, 346);
			Controls.AddRange(new Control[] { groupBoxServer, groupBoxProxy, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormSystemSetting";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "网络设置";
			ResumeLayout(false);
			LoadSetting();
		}

		/// <summary>
		/// Fetched from GetManagerInstance on every use rather than cached, so the form always
		/// edits the instance that is current at that moment.
		/// </summary>
		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void LoadSetting()
		{
			// A null FixedURL shows as an empty box, which the form treats as "use the site's
			// address".
			textBoxServer.Text = manager.FixedURL == null ? string.Empty : manager.FixedURL.Trim();
			HttpConfig config = manager.HttpClient.Config;
			// If both flags are set, IsUseProxy wins over IsUseIEDefaultConfig; with neither set,
			// the connection is direct.
			if(config.IsUseProxy)
				radioButtonProxy.Checked = true;
			else if(config.IsUseIEDefaultConfig)
				radioButtonIE.Checked = true;
			else
				radioButtonNoProxy.Checked = true;
			textBoxProxyIP.Text = config.ProxyIP;
			// A port of 0 displays as an empty box.
			textBoxProxyPort.Text = config.ProxyPort == 0 ? string.Empty : config.ProxyPort.ToString();
			textBoxUserName.Text = config.ProxyUserName;
			textBoxPassword.Text = config.ProxyPassword;
			textBoxDomain.Text = config.PorxyDomain;
			// Called by hand because setting Checked raises the event only when the value changes;
			// if a non-proxy mode was loaded the handler never ran, and the proxy fields would
			// stay enabled.
			radioButtonProxy_CheckedChanged(null, EventArgs.Empty);
		}

		private void radioButtonProxy_CheckedChanged(object sender, EventArgs e)
		{
			textBoxProxyIP.Enabled = textBoxProxyPort.Enabled = textBoxUserName.Enabled = textBoxPassword.Enabled
				= textBoxDomain.Enabled = radioButtonProxy.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string server = textBoxServer.Text.Trim().TrimEnd('/');
			int port = 0;
			// Checked only in custom-proxy mode: the address must not be blank and the port must
			// be an integer from 1 to 65535, so "0", "70000" or "80a" are rejected.
			if(radioButtonProxy.Checked && (textBoxProxyIP.Text.Trim().Length == 0 || !int.TryParse(textBoxProxyPort.Text.Trim(), out port) || port <= 0 || port > 65535))
			{
				MessageBox.Show(this, "请输入代理服务器的地址和端口！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxProxyIP.Focus();
				return;
			}
			// Parsed again because the check above short-circuits in the other modes; there an
			// unparsable port becomes 0 instead of blocking the save.
			int.TryParse(textBoxProxyPort.Text.Trim(), out port);

			// This is the HttpClient's own Config object, changed in place. The proxy fields are
			// stored even when a non-proxy mode is chosen, so they appear again next time.
			HttpConfig config = manager.HttpClient.Config;
			config.IsUseProxy = radioButtonProxy.Checked;
			config.IsUseIEDefaultConfig = radioButtonIE.Checked;
			config.ProxyIP = textBoxProxyIP.Text.Trim();
			config.ProxyPort = port;
			config.ProxyUserName = textBoxUserName.Text.Trim();
			// Unlike the other fields, the password is not trimmed, so leading and trailing spaces
			// are kept.
			config.ProxyPassword = textBoxPassword.Text;
			config.PorxyDomain = textBoxDomain.Text.Trim();

			manager.FixedURL = server;
			// The next check asks the new address (or the site's addresses) afresh.
			config.Url = server.Length > 0 ? server : (manager.WZ == null ? null : manager.WZ.ServerURL);
			if(manager.WZ != null)
				manager.WZ.ResumeURLs();
			// DialogResult is set only after saving, so if Serialize throws, the dialog stays open
			// with the in-memory config already changed.
			manager.Serialize();
			DialogResult = DialogResult.OK;
		}
	}
}
