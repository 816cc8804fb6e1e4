/*
 * Dialog asking what text to look for and in which field; the caller reads Dzbszhh and SearchType
 * after OK. OK closes only when the trimmed text is non-empty, while Cancel and Escape close with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 转到帐户（代理，F3）：the text to look for (Dzbszhh) and in what (SearchType: the taxpayer
	/// number, the account number or the taxpayer's name); the main window finds the accounts
	/// (Manager.GetMatchedAccounts).
	/// </summary>
	public class FormProxyF3 : Form
	{
		private Label labelText;
		private TextBox textBoxText;
		private RadioButton radioButtonNsrsbm;
		private RadioButton radioButtonDzbszhh;
		private RadioButton radioButtonNsrmc;
		private Button buttonOK;
		private Button buttonCancel;

		public FormProxyF3()
		{
			labelText = new Label();
			textBoxText = new TextBox();
			radioButtonNsrsbm = new RadioButton();
			radioButtonDzbszhh = new RadioButton();
			radioButtonNsrmc = new RadioButton();
			buttonOK = new Button();
			buttonCancel = new Button();
			SuspendLayout();
			labelText.Location = new Point(12, 16);
			labelText.Size = new Size(72, 20);
			labelText.Text = "查找内容：";
			textBoxText.Location = new Point(88, 14);
			textBoxText.Size = new Size(240, 21);
			// The first option starts checked, and SearchType also falls back to it when neither
			// other option is checked.
			radioButtonNsrsbm.Checked = true;
			radioButtonNsrsbm.Location = new Point(88, 44);
			radioButtonNsrsbm.Size = new Size(240, 20);
			radioButtonNsrsbm.Text = "纳税人识别号";
			radioButtonDzbszhh.Location = new Point(88, 66);
			radioButtonDzbszhh.Size = new Size(240, 20);
			radioButtonDzbszhh.Text = "电子报税帐户号";
			radioButtonNsrmc.Location = new Point(88, 88);
			radioButtonNsrmc.Size = new Size(240, 20);
			radioButtonNsrmc.Text = "纳税人名称";
			buttonOK.Location = new Point(172, 120);
			buttonOK.Text = "确定(&O)";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(253, 120);
			buttonCancel.Text = "取消(&C)";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(340, 156);
			Controls.AddRange(new Control[] { labelText, textBoxText, radioButtonNsrsbm, radioButtonDzbszhh, radioButtonNsrmc, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormProxyF3";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "转到帐户";
			ResumeLayout(false);
		}

		/// <summary>查找内容</summary>
		public string Dzbszhh
		{
			// Holds the trimmed search text whatever field is chosen; " 123 " gives "123".
			get { return textBoxText.Text.Trim(); }
		}

		public NasrStringType SearchType
		{
			get
			{
				// The account-number option maps to Nasrdm, the name option to Nasrmc, and
				// anything else to Nasrsbm.
				if(radioButtonDzbszhh.Checked)
					return NasrStringType.Nasrdm;
				if(radioButtonNsrmc.Checked)
					return NasrStringType.Nasrmc;
				return NasrStringType.Nasrsbm;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Whitespace-only text trims to empty and is refused the same way.
			if(Dzbszhh.Length == 0)
			{
				MessageBox.Show(this, "请输入查找内容！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxText.Focus();
				return;
			}
			// buttonOK has no DialogResult of its own, so only this line closes the dialog, after
			// the check above has passed.
			DialogResult = DialogResult.OK;
		}
	}
}
