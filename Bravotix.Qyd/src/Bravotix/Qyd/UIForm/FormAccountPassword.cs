/*
 * Prompts for the certificate private-key password of an Account, showing its read-only identifier
 * and optional saved password. The static ValidateUser and ValidateCAPassword overloads resolve
 * the account, check its CA file, run the dialog modally and copy the password back on OK. The OK
 * handler validates and persists the password, checks CA information, then runs the expiry check,
 * which can turn success into Cancel. CA exceptions become either a specific message or a coded
 * error box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.CA;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// Summary description for FormAccountPassword.
	/// </summary>
	public class FormAccountPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxNSRSBH;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxSavePassword;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Forwarded unchanged to FormCAExpired2 by the expiry check.
        /// </summary>
        public bool EnableExpiredCA = false;
        /// <summary>
        /// Filled from Account.CADates in Load. Index 0 is passed as the launch date and index 1 as
        /// the expiry date, so at least two entries are required.
        /// </summary>
        private DateTime[] dates;
		public FormAccountPassword()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxNSRSBH = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "纳税人识别号：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNSRSBH
			// 
			this.textBoxNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxNSRSBH.Enabled = false;
			this.textBoxNSRSBH.Location = new System.Drawing.Point(112, 24);
			this.textBoxNSRSBH.Name = "textBoxNSRSBH";
			this.textBoxNSRSBH.ReadOnly = true;
			this.textBoxNSRSBH.Size = new System.Drawing.Size(176, 21);
			this.textBoxNSRSBH.TabIndex = 1;
			this.textBoxNSRSBH.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "证书私钥密码：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPassword.Location = new System.Drawing.Point(112, 48);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(176, 21);
			this.textBoxPassword.TabIndex = 0;
			this.textBoxPassword.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.Gainsboro;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(120, 112);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.Gainsboro;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(208, 112);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "取消(&C)";
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.Location = new System.Drawing.Point(112, 72);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.TabIndex = 3;
			this.checkBoxSavePassword.Text = "保存密码";
			// 
			// FormAccountPassword
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(304, 143);
			this.Controls.Add(this.checkBoxSavePassword);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.textBoxNSRSBH);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAccountPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "输入密码";
			this.Load += new System.EventHandler(this.FormAccountPassword_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Must be set before the form loads, because Load and the OK handler dereference it.
		/// </summary>
		public Account Account;

		/// <summary>
		/// A wrong password shows an error and returns without setting DialogResult, so the dialog
		/// stays open for another try. Once the password is valid, the save choice and password are
		/// written to the config file before the CA checks run. So they persist even if a later
		/// check fails.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Account.ValidatePassword(textBoxPassword.Text))
				{
					Account.SavePassword = checkBoxSavePassword.Checked;
					Account.Password = this.Password;
					Account.SerializeConfigFile();
				}
				else
				{
					MessageBox.Show(this,"密码不正确！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				Account.CheckCAInformation();
				
				// Setting DialogResult closes the modal form; Cancel here means the expiry warning
				// was not dismissed with Ignore.
				if(! CheckCAExpireDate(dates,Manager.Manager.GetManagerInstance().WZ.ServerURL,this.Account.WZ.WZDM,this,EnableExpiredCA))
				{
					this.DialogResult = DialogResult.Cancel;
				}
				else
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch(CA.CAException ex)
			{
				StaticLib.WriteLog(ex.ElinkMessage);
				// Two specific codes get CAAPI's own text. Any other code shows characters 5–7 of
				// its lowercase 8-digit hex form prefixed by "05": hex abcde123 gives "05123". A
				// shorter hex form falls back to "05000".
				if(ex.ErrorCode == 2181300227u || ex.ErrorCode == 2181300279u)
					MessageBox.Show(this,CAAPI.GetErrorMessage(ex.ErrorCode),Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				else
				{
					string code = "000";
					if(ex.ErrorCode.ToString("x").Length == 8)
						code = ex.ErrorCode.ToString("x").Substring(5, 3);
					ErrorMessageBox.Show("05" + code,ex.ElinkMessage,Account.WZ.WZDM);
				}
                
			}
            
		}
		/// <summary>
		/// Reads the text box live, so it reflects whatever is typed at the moment of access.
		/// </summary>
		public string Password
		{
			get
			{
				return textBoxPassword.Text;
			}
		}

        /// <summary>
        /// Compares the server date with the date two months before expiry through
        /// FormCAExpired2.PassMonth. When that reports true, it shows the expiry form and succeeds
        /// only on Ignore. Otherwise it succeeds without showing anything.
        /// </summary>
        private static bool CheckCAExpireDate(DateTime[] dates, string serverurl, string wzdm, IWin32Window parentform ,bool enableExpiredCA)
        {
            if (FormCAExpired2.PassMonth(Manager.Manager.GetManagerInstance().ServerDate,
                dates[1].AddMonths(-2)))
            {
                FormCAExpired2 fm = new FormCAExpired2();
                fm.LaunchDate = dates[0];
                fm.ExpireDate = dates[1];
                fm.EnableExpiredCA = enableExpiredCA;
                return (fm.ShowDialog(parentform) == DialogResult.Ignore);
            }
            else
                return true;
        }
		
		/// <summary>
		/// 提示用户输入CA密码。返回值：true表示认证成功
		/// </summary>
		public static bool ValidateCAPassword(IWin32Window parentform)
		{
			return ValidateCAPassword(parentform,false);
		}
		public static bool ValidateCAPassword(IWin32Window parentform, bool enableExpiredCA)
		{
			// Uses whichever account the Manager currently holds.
			Account user = Manager.Manager.GetManagerInstance().CurrentAccount;
			return ValidateCAPassword(user,parentform,enableExpiredCA);
		}
		/// <summary>
		/// 提示用户输入CA密码。返回值：true表示认证成功
		/// </summary>
		public static bool ValidateCAPassword(Account account, IWin32Window parentform)
		{
			return ValidateCAPassword(account,parentform,false);
		}
		/// <summary>
		/// Returns false without showing the dialog when the CA file check fails. On OK the entered
		/// password is copied into the account; every other result, including Cancel from the
		/// expiry check, yields false.
		/// </summary>
		public static bool ValidateCAPassword(Account account, IWin32Window parentform, bool enableExpiredCA)
		{
			if(!account.CheckCAFile(parentform))
				return false;
			FormAccountPassword fm = new FormAccountPassword();
			fm.Account = account;
			fm.EnableExpiredCA = enableExpiredCA;
			if(fm.ShowDialog(parentform) == DialogResult.OK)
			{
				account.Password = fm.Password;
				return true;
			}
			else 
				return false;
		}
		/// <summary>
		/// 提示用户输入CA密码。返回值：true表示认证成功
		/// </summary>
		public static bool ValidateUser(IWin32Window parentform)
		{
			Account user = Manager.Manager.GetManagerInstance().CurrentAccount;
			return ValidateUser(user,parentform);
		}

        /// <summary>
        /// The CheckedChanged handler is attached only after the saved setting is restored, so
        /// loading a saved password does not trigger the warning prompt.
        /// </summary>
        private void FormAccountPassword_Load(object sender, System.EventArgs e)
        {
            dates = Account.CADates;
            textBoxNSRSBH.Text = Account.Dzbszhh;
            checkBoxSavePassword.Checked = Account.SavePassword;
            if(Account.SavePassword)
                textBoxPassword.Text = Account.Password;
            checkBoxSavePassword.CheckedChanged += new EventHandler(checkBoxSavePassword_CheckedChanged);
        }

        private void checkBoxSavePassword_CheckedChanged(object sender, System.EventArgs e)
        {
            // Answering anything but Yes unchecks the box; that re-raises this event with Checked
            // false, which asks nothing.
            if(checkBoxSavePassword.Checked)
            {
                if(MessageBox.Show(this,"保存密码将存在密码被窃取的危险，要保存密码？",
                    Application.ProductName,
                    MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
                    checkBoxSavePassword.Checked=false;
            }
        }

		/// <summary>
		/// 按照用户账号设置，提示用户输入CA密码。返回值：true表示认证成功
		/// </summary>
		public static bool ValidateUser(Account account, IWin32Window parentform)
		{
			// Accounts without password protection pass at once with no prompt.
			if(account.UsePasswordProtect)
				return ValidateCAPassword(account,parentform);
			else
				return true;
		}
	}
}
