/*
 * Dialog that lets the user choose how the CA certificate is loaded: from a USB key or from a key
 * file. The caller reads CAType and CAPath after a DialogResult of OK. The path box and browse
 * button are enabled only for the file option. OK succeeds only when the file option has an
 * existing file. Cancel closes without validation through its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.CA;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 更改CA证书的装载方式：USB棒（CALoadType.FromUKey），或证书密钥文件（FromKeyFile，CAPath 为文件路径）。
	/// </summary>
	public class FormChangeCAType : Form
	{
		private RadioButton radioButtonUKey;
		private RadioButton radioButtonFile;
		private TextBox textBoxPath;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		public FormChangeCAType()
		{
			radioButtonUKey = new RadioButton();
			radioButtonFile = new RadioButton();
			textBoxPath = new TextBox();
			buttonBrowse = new Button();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			radioButtonUKey.Checked = true;
			radioButtonUKey.Location = new Point(16, 16);
			radioButtonUKey.Size = new Size(200, 20);
			radioButtonUKey.Text = "USB棒";
			// Only the USB radio is hooked. The two radios share a container and exclude each
			// other, so any switch changes its Checked state and fires this handler.
			radioButtonUKey.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			radioButtonFile.Location = new Point(16, 44);
			radioButtonFile.Size = new Size(200, 20);
			radioButtonFile.Text = "证书密钥文件";
			textBoxPath.Enabled = false;
			textBoxPath.Location = new Point(36, 70);
			textBoxPath.Size = new Size(256, 21);
			buttonBrowse.Enabled = false;
			buttonBrowse.Location = new Point(300, 69);
			buttonBrowse.Size = new Size(48, 23);
			buttonBrowse.Text = "...";
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			buttonOK.Location = new Point(192, 108);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(273, 108);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(360, 144);
			Controls.AddRange(new Control[] { radioButtonUKey, radioButtonFile, textBoxPath, buttonBrowse, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormChangeCAType";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "更改CA证书类型";
			ResumeLayout(false);
		}

		public CALoadType CAType
		{
			get { return radioButtonUKey.Checked ? CALoadType.FromUKey : CALoadType.FromKeyFile; }
		}

		/// <summary>
		/// Empty for the USB option. Otherwise the text is trimmed, so surrounding spaces typed by
		/// the user do not break the File.Exists check.
		/// </summary>
		public string CAPath
		{
			get { return radioButtonUKey.Checked ? string.Empty : textBoxPath.Text.Trim(); }
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			textBoxPath.Enabled = buttonBrowse.Enabled = radioButtonFile.Checked;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// The extra "all files" entry lets a key file with another extension be picked. Only
			// its existence is checked on OK.
			dialog.Filter = "证书密钥文件 (*.pfx;*.p12;*.dat)|*.pfx;*.p12;*.dat|所有文件 (*.*)|*.*";
			if(dialog.ShowDialog(this) == DialogResult.OK)
				textBoxPath.Text = dialog.FileName;
		}

		/// <summary>
		/// buttonOK has no DialogResult of its own, so both Enter (AcceptButton) and a click pass
		/// through this check before the dialog closes.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(radioButtonFile.Checked && !System.IO.File.Exists(CAPath))
			{
				MessageBox.Show(this, "请选择证书密钥文件！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
