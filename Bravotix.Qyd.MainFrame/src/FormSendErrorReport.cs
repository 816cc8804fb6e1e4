/*
 * Collects an error report from the user and sends it through the Manager's HttpClient to the
 * report address of the current account's site. The constructor fills the subject from the current
 * account. On OK the description must not be blank. Send then builds the body from account and
 * system details plus the typed text, attaches the log if ticked, and returns null when the server
 * answers "0". Any other answer, or an exception's message, is shown and the dialog stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送错误报告：用户的电子邮件、主题和问题描述，可附上程序的日志，发给当前帐户网站的错误报告
	/// 邮箱（WZ.CWBG_EMAIL），经服务器转交（HttpClient.SendErrorReport，应答“0”为收到）。
	/// </summary>
	public class FormSendErrorReport : Form
	{
		private TextBox textBoxFrom;
		private TextBox textBoxSubject;
		private TextBox textBoxBody;
		private CheckBox checkBoxLog;
		private Button buttonOK;
		private Button buttonCancel;

		public FormSendErrorReport()
		{
			InitializeComponent();
			Account account = Manager.Manager.GetManagerInstance().CurrentAccount;
			textBoxSubject.Text = "错误报告：" + account.AccountName + "（" + account.Dzbszhh + "）";
		}

		private static Label AddLabel(Control parent, string text, int y)
		{
			Label label = new Label();
			label.Location = new Point(12, y);
			label.Size = new Size(84, 20);
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleRight;
			parent.Controls.Add(label);
			return label;
		}

		private void InitializeComponent()
		{
			this.textBoxFrom = new TextBox();
			this.textBoxSubject = new TextBox();
			this.textBoxBody = new TextBox();
			this.checkBoxLog = new CheckBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			AddLabel(this, "电子邮件：", 15);
			AddLabel(this, "主题：", 45);
			AddLabel(this, "问题描述：", 75);
			this.textBoxFrom.Name = "textBoxFrom";
			this.textBoxFrom.Location = new Point(100, 15);
			this.textBoxFrom.Size = new Size(368, 21);
			this.textBoxSubject.Name = "textBoxSubject";
			this.textBoxSubject.Location = new Point(100, 45);
			this.textBoxSubject.Size = new Size(368, 21);
			this.textBoxBody.Name = "textBoxBody";
			this.textBoxBody.Location = new Point(100, 75);
			this.textBoxBody.Multiline = true;
			this.textBoxBody.ScrollBars = ScrollBars.Vertical;
			this.textBoxBody.Size = new Size(368, 160);
			this.checkBoxLog.Name = "checkBoxLog";
			this.checkBoxLog.Checked = true;
			this.checkBoxLog.Location = new Point(100, 243);
			this.checkBoxLog.Size = new Size(200, 20);
			this.checkBoxLog.Text = "附上程序日志";
			this.buttonOK.Location = new Point(312, 272);
			this.buttonOK.Text = "发送(&S)";
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(393, 272);
			this.buttonCancel.Text = "取消(&C)";
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(480, 308);
			this.Controls.Add(this.textBoxFrom);
			this.Controls.Add(this.textBoxSubject);
			this.Controls.Add(this.textBoxBody);
			this.Controls.Add(this.checkBoxLog);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSendErrorReport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "发送错误报告";
			this.ResumeLayout(false);
		}

		/// <summary>程序日志（Log\网上电子报税.txt）；没有时为空串</summary>
		private static string ReadLog()
		{
			string file = Path.Combine(Path.Combine(Application.StartupPath, "Log"), "网上电子报税.txt");
			if(!File.Exists(file))
				return string.Empty;
			// The log is decoded as GB2312; an I/O error here is caught in Send and returned as
			// the reason.
			return File.ReadAllText(file, Encoding.GetEncoding("gb2312"));
		}

		/// <summary>发送错误报告：返回没有发出的原因；服务器收到时为 null</summary>
		public string Send()
		{
			Account account = Manager.Manager.GetManagerInstance().CurrentAccount;
			try
			{
				ErrorReprot report = new ErrorReprot();
				report.From = textBoxFrom.Text.Trim();
				report.To = account.WZ.CWBG_EMAIL;
				report.Subject = textBoxSubject.Text.Trim();
				report.Body = "电子报税帐户：" + account.Dzbszhh + Environment.NewLine
					+ "纳税人识别号：" + account.Nsrsbm + Environment.NewLine
					+ "软件版本：" + Application.ProductVersion + Environment.NewLine
					+ "操作系统：" + Environment.OSVersion + Environment.NewLine + Environment.NewLine
					+ textBoxBody.Text;
				if(checkBoxLog.Checked)
					report.Attachment = ReadLog();
				string answer = Manager.Manager.GetManagerInstance().HttpClient.SendErrorReport(report);
				// Surrounding whitespace is ignored, so " 0\r\n" counts as received; any other
				// text is passed back to the caller as the reason.
				return answer != null && answer.Trim() == "0" ? null : answer;
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("发送错误报告：" + ex.ToString());
				return ex.Message;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(textBoxBody.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "请输入问题描述！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The wait cursor covers a synchronous network call on the UI thread; Send catches its
			// own exceptions, so the cursor is always restored.
			Cursor = Cursors.WaitCursor;
			string error = Send();
			Cursor = Cursors.Default;
			if(error != null)
			{
				MessageBox.Show(this, "错误报告发送失败：" + error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MessageBox.Show(this, "错误报告已发送，谢谢！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
