/*
 * Collects a user's contact details for Account and registers them with the tax bureau through the
 * Manager's HttpClient. The caller must set Account before showing the form, because Load and
 * Register both read it. Load fills an empty name from the taxpayer name or the account name. OK
 * sends GetYHXXDJ's trimmed fields and, on failure, shows the server's error and keeps the dialog
 * open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 用户信息登记：帐户的用户名称、邮政编码、联系地址、联系电话、联系人和电子邮件，确定后登记到
	/// 税务机关（HttpClient.Yonghxxdj）。
	/// </summary>
	public class FormUserInfo : Form
	{
		private TextBox textBoxYHMC;
		private TextBox textBoxYZBM;
		private TextBox textBoxLXDZ;
		private TextBox textBoxLXDH;
		private TextBox textBoxLXR;
		private TextBox textBoxEMAIL;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>登记的帐户</summary>
		public Account Account;

		public FormUserInfo()
		{
			InitializeComponent();
			Load += new EventHandler(FormUserInfo_Load);
		}

		/// <summary>
		/// Places row n at y = 15 + 30n; for example, row 5 (e-mail) sits at y = 165. MaxLength
		/// caps what can be typed. Label and box go straight into the form's own Controls.
		/// </summary>
		private TextBox AddField(string name, string caption, int row, int maxLength)
		{
			Label label = new Label();
			label.Location = new Point(12, 15 + row * 30);
			label.Size = new Size(84, 20);
			label.Text = caption;
			label.TextAlign = ContentAlignment.MiddleRight;
			TextBox textBox = new TextBox();
			textBox.Name = name;
			textBox.Location = new Point(100, 15 + row * 30);
			textBox.MaxLength = maxLength;
			textBox.Size = new Size(268, 21);
			Controls.Add(label);
			Controls.Add(textBox);
			return textBox;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.textBoxYHMC = AddField("textBoxYHMC", "用户名称：", 0, 100);
			this.textBoxYZBM = AddField("textBoxYZBM", "邮政编码：", 1, 6);
			this.textBoxLXDZ = AddField("textBoxLXDZ", "联系地址：", 2, 100);
			this.textBoxLXDH = AddField("textBoxLXDH", "联系电话：", 3, 30);
			this.textBoxLXR = AddField("textBoxLXR", "联系人：", 4, 30);
			this.textBoxEMAIL = AddField("textBoxEMAIL", "电子邮件：", 5, 60);
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.buttonOK.Location = new Point(212, 200);
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(293, 200);
			this.buttonCancel.Text = "取消(&C)";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 236);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUserInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "用户信息登记";
			this.ResumeLayout(false);
		}

		private void FormUserInfo_Load(object sender, EventArgs e)
		{
			// Only an empty box is filled: Nasrmc is used when it is non-empty, otherwise
			// AccountName.
			if(textBoxYHMC.Text.Length == 0)
				textBoxYHMC.Text = Account.Nasrmc != null && Account.Nasrmc.Length > 0 ? Account.Nasrmc : Account.AccountName;
		}

		/// <summary>填写的登记信息</summary>
		private YHXXDJ GetYHXXDJ()
		{
			YHXXDJ yhxxdj = new YHXXDJ();
			yhxxdj.DZBSZHH = Account.Dzbszhh;
			yhxxdj.YHMC = textBoxYHMC.Text.Trim();
			yhxxdj.YZBM = textBoxYZBM.Text.Trim();
			yhxxdj.LXDZ = textBoxLXDZ.Text.Trim();
			yhxxdj.LXDH = textBoxLXDH.Text.Trim();
			yhxxdj.LXR = textBoxLXR.Text.Trim();
			yhxxdj.EMAIL = textBoxEMAIL.Text.Trim();
			return yhxxdj;
		}

		/// <summary>登记到税务机关：返回没有登记的原因；登记成功时为 null</summary>
		public string Register()
		{
			try
			{
				YHXXDJXY answer = Manager.Manager.GetManagerInstance().HttpClient.Yonghxxdj(GetYHXXDJ());
				// FHDM "0" means registered; otherwise CWXX is the reason, with FHXX as the
				// fallback when CWXX is null or empty.
				if(answer.FHDM == "0")
					return null;
				return answer.CWXX != null && answer.CWXX.Length > 0 ? answer.CWXX : answer.FHXX;
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("用户信息登记：" + ex.ToString());
				return ex.Message;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			string error = Register();
			Cursor = Cursors.Default;
			if(error != null)
			{
				MessageBox.Show(this, "用户信息登记失败：" + error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MessageBox.Show(this, "用户信息登记成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
