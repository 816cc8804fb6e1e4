/*
 * Collects a new account's number, name, site and CA key, then builds the account step by step
 * when OK is clicked. Account.CreateNewAccount creates the object; GetWZ supplies the site, the
 * key type and path are set, and the password is tested on the key. Only after the password passes
 * is the account added to a group. From then on, any failure in the downloads, certificate check,
 * item setup or config write removes it from the group again. Success sets NewAccount and
 * DialogResult OK; every earlier return leaves the dialog open with focus on the field to fix.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.WZXX;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 新建帐户：the taxpayer number (纳税人识别号, the account's folder and account number), the
	/// account's name, where its CA key is (the USB key or a key file) with its CA password, and its
	/// site (电子报税服务网站). On OK the password is tried on the key, the account is made in the
	/// default group (in proxy mode the current group: Group.AddAccount writes its folder and files),
	/// the system parameters (XTCS.xml) and the tax bureau's certificate are downloaded for it
	/// (Group.DownXTCS, Group.DownloadFJCA; not on a local run), the key's certificate is recorded and
	/// the items to file are set from what the account has. A failed download removes the account
	/// again and leaves the dialog open. NewAccount is the account made.
	/// </summary>
	public class FormNewAccount : Form
	{
		private Label labelDzbszhh;
		private TextBox textBoxDzbszhh;
		private Label labelAccountName;
		private TextBox textBoxAccountName;
		private Label labelWZ;
		private ComboBox comboBoxWZ;
		private GroupBox groupBoxCA;
		private RadioButton radioButtonUKey;
		private RadioButton radioButtonFile;
		private TextBox textBoxPath;
		private Button buttonBrowse;
		private Label labelPassword;
		private TextBox textBoxPassword;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>新建的帐户</summary>
		public Account NewAccount;
		/// <summary>程序自带的网站，与 comboBoxWZ 的各项对应</summary>
		private TypeWzdm[] sites;

		public FormNewAccount()
		{
			labelDzbszhh = new Label();
			textBoxDzbszhh = new TextBox();
			labelAccountName = new Label();
			textBoxAccountName = new TextBox();
			labelWZ = new Label();
			comboBoxWZ = new ComboBox();
			groupBoxCA = new GroupBox();
			radioButtonUKey = new RadioButton();
			radioButtonFile = new RadioButton();
			textBoxPath = new TextBox();
			buttonBrowse = new Button();
			labelPassword = new Label();
			textBoxPassword = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();

			labelDzbszhh.Location = new Point(12, 16);
			labelDzbszhh.Size = new Size(96, 20);
			labelDzbszhh.Text = "纳税人识别号：";
			textBoxDzbszhh.Location = new Point(112, 14);
			// MaxLength 20, together with the 15-character minimum checked in buttonOK_Click,
			// allows 15 to 20 characters.
			textBoxDzbszhh.MaxLength = 20;
			textBoxDzbszhh.Name = "textBoxDzbszhh";
			textBoxDzbszhh.Size = new Size(256, 21);
			labelAccountName.Location = new Point(12, 44);
			labelAccountName.Size = new Size(96, 20);
			labelAccountName.Text = "帐户名称：";
			textBoxAccountName.Location = new Point(112, 42);
			textBoxAccountName.MaxLength = 50;
			textBoxAccountName.Name = "textBoxAccountName";
			textBoxAccountName.Size = new Size(256, 21);
			labelWZ.Location = new Point(12, 72);
			labelWZ.Size = new Size(96, 20);
			labelWZ.Text = "服务网站：";
			comboBoxWZ.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxWZ.Location = new Point(112, 70);
			comboBoxWZ.Size = new Size(256, 20);

			// The USB key is the default choice, so the path box and browse button start disabled
			// to match.
			radioButtonUKey.Checked = true;
			radioButtonUKey.Location = new Point(12, 20);
			radioButtonUKey.Size = new Size(200, 20);
			radioButtonUKey.Text = "USB棒";
			// Only this button is wired. The two buttons share groupBoxCA, so any change of choice
			// also fires this button's CheckedChanged.
			radioButtonUKey.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			radioButtonFile.Location = new Point(12, 44);
			radioButtonFile.Size = new Size(200, 20);
			radioButtonFile.Text = "证书密钥文件";
			textBoxPath.Enabled = false;
			textBoxPath.Location = new Point(32, 68);
			textBoxPath.Name = "textBoxPath";
			textBoxPath.Size = new Size(264, 21);
			buttonBrowse.Enabled = false;
			buttonBrowse.Location = new Point(304, 67);
			buttonBrowse.Size = new Size(48, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			labelPassword.Location = new Point(12, 100);
			labelPassword.Size = new Size(80, 20);
			labelPassword.Text = "CA密码：";
			textBoxPassword.Location = new Point(100, 98);
			textBoxPassword.Name = "textBoxPassword";
			textBoxPassword.PasswordChar = '*';
			textBoxPassword.Size = new Size(196, 21);
			groupBoxCA.Controls.AddRange(new Control[] { radioButtonUKey, radioButtonFile, textBoxPath, buttonBrowse, labelPassword, textBoxPassword });
			groupBoxCA.Location = new Point(12, 100);
			groupBoxCA.Size = new Size(364, 132);
			groupBoxCA.Text = "CA证书";

			buttonOK.Location = new Point(220, 244);
			buttonOK.Text = "确定(&O)";
			// OK has no DialogResult of its own; the handler sets one only on success, so a failed
			// check keeps the dialog open.
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(301, 244);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(388, 280);
			Controls.AddRange(new Control[] { labelDzbszhh, textBoxDzbszhh, labelAccountName, textBoxAccountName, labelWZ, comboBoxWZ, groupBoxCA, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormNewAccount";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "新建帐户";
			ResumeLayout(false);
			// LoadWZ runs last in the constructor, after the combo box has been set up.
			LoadWZ();
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		/// <summary>程序自带的网站列表，选中正在使用的网站</summary>
		private void LoadWZ()
		{
			// Items are added in the order of sites, so a combo box index is also an index into
			// sites, which GetWZ relies on.
			sites = WZXX.GetWZXX().WZH;
			foreach(TypeWzdm wz in sites)
			{
				int index = comboBoxWZ.Items.Add(wz.WZMC);
				// The site already in use is preselected; if none matches, the first site is
				// chosen. With no sites at all nothing is selected, and OK shows a warning.
				if(manager.WZ != null && manager.WZ.WZDM == wz.WZDM)
					comboBoxWZ.SelectedIndex = index;
			}
			if(comboBoxWZ.SelectedIndex < 0 && comboBoxWZ.Items.Count > 0)
				comboBoxWZ.SelectedIndex = 0;
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			// One assignment enables or disables both controls together.
			textBoxPath.Enabled = buttonBrowse.Enabled = radioButtonFile.Checked;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "证书密钥文件 (*.pfx;*.p12;*.dat)|*.pfx;*.p12;*.dat|所有文件 (*.*)|*.*";
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxPath.Text = dialog.FileName;
		}

		private void Warn(Control control, string message)
		{
			MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// After the warning, focus returns to the field that needs fixing.
			control.Focus();
		}

		/// <summary>帐户的网站：选中的网站，在用同一网站时取正在使用的服务器地址</summary>
		private TypeWzdm GetWZ()
		{
			// Needs SelectedIndex to be 0 or more; buttonOK_Click checks this before calling.
			TypeWzdm selected = sites[comboBoxWZ.SelectedIndex];
			// A new TypeWzdm is filled instead of reusing the entry from sites, so setting
			// ServerURL does not change the list's entry.
			TypeWzdm wz = new TypeWzdm();
			wz.WZDM = selected.WZDM;
			wz.WZMC = selected.WZMC;
			wz.MainURL = selected.MainURL;
			wz.RXDH = selected.RXDH;
			wz.FW_URL = selected.FW_URL;
			wz.LXWM_URL = selected.LXWM_URL;
			wz.CWBG_EMAIL = selected.CWBG_EMAIL;
			// The running server address is used only when the same site code is in use and that
			// address is non-empty; otherwise the site's MainURL is used. For example, if the
			// current site has the selected code and a ServerURL, the new account gets that
			// ServerURL.
			wz.ServerURL = manager.WZ != null && manager.WZ.WZDM == selected.WZDM && manager.WZ.ServerURL != null && manager.WZ.ServerURL.Length > 0
				? manager.WZ.ServerURL : selected.MainURL;
			return wz;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string dzbszhh = textBoxDzbszhh.Text.Trim();
			string accountName = textBoxAccountName.Text.Trim();
			// The checks run in order: length, characters, duplicate, name, site, key file,
			// password. The first failure warns and returns.
			if(dzbszhh.Length < 15)
			{
				Warn(textBoxDzbszhh, "请输入纳税人识别号（15至20位）！");
				return;
			}
			// char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII ones.
			foreach(char c in dzbszhh)
				if(!char.IsLetterOrDigit(c))
				{
					Warn(textBoxDzbszhh, "纳税人识别号只能由数字和字母组成！");
					return;
				}
			if(manager.ExistAccount(dzbszhh))
			{
				Warn(textBoxDzbszhh, "帐户“" + dzbszhh + "”已经存在！");
				return;
			}
			// An empty name falls back to the taxpayer number.
			if(accountName.Length == 0)
				accountName = dzbszhh;
			if(comboBoxWZ.SelectedIndex < 0)
			{
				Warn(comboBoxWZ, "请选择服务网站！");
				return;
			}
			// The file is checked only when the key-file option is chosen, using the trimmed path
			// that is stored later.
			if(radioButtonFile.Checked && !File.Exists(textBoxPath.Text.Trim()))
			{
				Warn(textBoxPath, "请选择证书密钥文件！");
				return;
			}
			if(textBoxPassword.Text.Length == 0)
			{
				Warn(textBoxPassword, "请输入CA密码！");
				return;
			}

			Account account = Account.CreateNewAccount(dzbszhh, accountName);
			account.WZ = GetWZ();
			account.FixedURL = manager.FixedURL;
			account.CAType = radioButtonUKey.Checked ? CALoadType.FromUKey : CALoadType.FromKeyFile;
			// A USB-key account stores an empty key path; a key-file account stores the trimmed
			// path.
			account.CAPathString = radioButtonUKey.Checked ? string.Empty : textBoxPath.Text.Trim();

			Cursor = Cursors.WaitCursor;
			try
			{
				// A wrong password and a CA error both reset the cursor before the message box and
				// return with the dialog open; the account has not been added to any group yet.
				if(!account.ValidatePassword(textBoxPassword.Text))
				{
					Cursor = Cursors.Default;
					Warn(textBoxPassword, "CA密码不正确！");
					return;
				}
			}
			catch(CAException ex)
			{
				StaticLib.WriteLog(ex.ToString());
				Cursor = Cursors.Default;
				MessageBox.Show(this, CAAPI.GetErrorMessage(ex.ErrorCode), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The password is kept on the account only after it has been tested.
			account.Password = textBoxPassword.Text;

			// In proxy mode the account goes into the current group; otherwise it goes into the
			// default group.
			Group group = manager.RunAsProxy ? manager.CurrentGroup : manager.DefaultGroup;
			group.AddAccount(account);
			// From here on, any exception removes the account from the group again through
			// DeleteAccount.
			try
			{
				// A local run skips both downloads, but the later steps still run.
				if(!manager.IsRunOnLocalHost)
				{
					group.DownXTCS(account);
					group.DownloadFJCA(account);
				}
				// Certificate details are recorded first, then the filing items are set, and the
				// config file is written last.
				account.CheckCAInformation();
				account.InitialNewAccountSBXMSet();
				account.SerializeConfigFile();
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				group.DeleteAccount(account);
				Cursor = Cursors.Default;
				MessageBox.Show(this, "新建帐户失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Cursor = Cursors.Default;
			NewAccount = account;
			// Setting DialogResult on a modal form closes it; the caller then reads NewAccount.
			DialogResult = DialogResult.OK;
		}
	}
}
