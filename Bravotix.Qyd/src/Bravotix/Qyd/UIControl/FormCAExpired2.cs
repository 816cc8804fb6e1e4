/*
 * Builds a fixed dialog that warns about the CA certificate; on load it compares the server date
 * with ExpireDate to choose the text and whether "continue" is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// CA证书到期提示：证书两个月内到期或已经过期时，输入CA密码后显示。“继续”（DialogResult.Ignore）
	/// 继续操作；证书已经过期时只有 EnableExpiredCA 为 true（启动时收取回执、下载凭证）才能继续，
	/// 否则只能关闭（DialogResult.Cancel）。
	/// </summary>
	public class FormCAExpired2 : Form
	{
		private Label labelMessage;
		private Button buttonContinue;
		private Button buttonClose;

		/// <summary>证书的启用日期</summary>
		public DateTime LaunchDate;
		/// <summary>证书的到期日期</summary>
		public DateTime ExpireDate;
		/// <summary>证书过期后仍可继续</summary>
		public bool EnableExpiredCA;

		public FormCAExpired2()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.buttonContinue = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelMessage.Font = new Font("宋体", 10.5F, FontStyle.Bold);
			this.labelMessage.Location = new Point(16, 16);
			this.labelMessage.Size = new Size(400, 120);
			this.buttonContinue.DialogResult = DialogResult.Ignore;
			this.buttonContinue.Location = new Point(232, 148);
			this.buttonContinue.Text = "继续(&G)";
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(328, 148);
			this.buttonClose.Text = "关闭(&C)";
			this.AcceptButton = this.buttonContinue;
			this.CancelButton = this.buttonClose;
			this.BackColor = Color.White;
			this.ClientSize = new Size(432, 184);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCAExpired2";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "CA证书过期提示";
			this.Load += new EventHandler(FormCAExpired2_Load);
			this.ResumeLayout(false);
		}

		/// <summary>date 所在的月份已经到了（serverDate 是同一个月或更晚的月份）</summary>
		public static bool PassMonth(DateTime serverDate, DateTime date)
		{
			// Counts months as year×12+month, so days never matter; December of year Y (Y×12+12)
			// comes before January of Y+1 (Y×12+13).
			return serverDate.Year * 12 + serverDate.Month >= date.Year * 12 + date.Month;
		}

		private void FormCAExpired2_Load(object sender, EventArgs e)
		{
			DateTime serverDate = Manager.Manager.GetManagerInstance().ServerDate;
			string period = "（有效期" + LaunchDate.ToString("yyyy年M月d日") + "至" + ExpireDate.ToString("yyyy年M月d日") + "）";
			// Expired only after the expiry day itself; on that day the dialog still says the
			// certificate expires soon.
			if(serverDate.Date > ExpireDate.Date)
			{
				labelMessage.Text = "您的CA证书" + period + "已经过期，请及时办理CA证书更新手续。更新CA证书前请先完成收取回执、下载电子缴款凭证等操作。";
				// EnableExpiredCA must be set before the form is shown, because it is read here on
				// Load.
				buttonContinue.Enabled = EnableExpiredCA;
			}
			else
				labelMessage.Text = "您的CA证书" + period + "即将到期，请及时办理CA证书更新手续。";
		}
	}
}
