/*
 * Modal progress dialog that does its whole job in the Shown handler on the UI thread. It logs in
 * with Account's login request, runs HDReceiveProgress with this form and its label for progress
 * text, and optionally submits the survey. The dialog always closes itself afterwards. Callers
 * read DownHDFlag and Message after ShowDialog returns. Account can be replaced before showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 下载核定数据的进度框（当前帐户，CA密码已输入）：显示后登录服务器，下载核定数据（HDReceiveProgress），
	/// 成功时发出满意度调查（FWDCXXFCQQ，可为 null），然后关闭。DownHDFlag 为结果，失败时 Message 为原因。
	/// </summary>
	public class FormHDReceiveProgress : Form
	{
		private Label labelMessage;

		/// <summary>下载成功后发给服务器的满意度调查；null 时不发</summary>
		public FWDCXXFCQQ FWDCXXFCQQ;
		public bool DownHDFlag;
		public string Message = string.Empty;
		/// <summary>下载核定数据的帐户，缺省为当前帐户</summary>
		public Account Account;

		public FormHDReceiveProgress()
		{
			labelMessage = new Label();
			SuspendLayout();
			labelMessage.Dock = DockStyle.Fill;
			labelMessage.TextAlign = ContentAlignment.MiddleCenter;
			labelMessage.Text = "正在登录……";
			ClientSize = new Size(360, 80);
			Controls.Add(labelMessage);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "FormHDReceiveProgress";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "下载核定数据";
			Shown += new EventHandler(FormHDReceiveProgress_Shown);
			ResumeLayout(false);
			Account = Manager.Manager.GetManagerInstance().CurrentAccount;
		}

		private void FormHDReceiveProgress_Shown(object sender, EventArgs e)
		{
			// Paints the dialog and its "logging in" text before the blocking work starts, since
			// nothing repaints while the handler runs.
			Refresh();
			Cursor = Cursors.WaitCursor;
			try
			{
				Manager.Manager manager = Manager.Manager.GetManagerInstance();
				DLXY dlxy = manager.HttpClient.Login(Account.GetDLQQ());
				if(dlxy.Result != DLResult.Success)
				{
					// Prefers CWXX when it is non-empty, otherwise FHXX. DownHDFlag stays false.
					Message = dlxy.CWXX != null && dlxy.CWXX.Length > 0 ? dlxy.CWXX : dlxy.FHXX;
					return;
				}
				HDReceiveProgress progress = new HDReceiveProgress();
				progress.HDReceiveProgressForm = this;
				progress.HDReceiveProgressLabel = labelMessage;
				progress.Account = Account;
				progress.Start();
				DownHDFlag = progress.DownHDFlag;
				Message = progress.HdReceiveProgressMessage;
				if(DownHDFlag && FWDCXXFCQQ != null)
				{
					FWDCXXFCQQXY result = manager.HttpClient.Survey(FWDCXXFCQQ);
					// The survey is saved locally only when JSCGBZ is "0". Any other reply leaves
					// it unsaved, but the download still counts as successful.
					if(result.JSCGBZ == "0")
						HDReceiveProgress.SaveSurvey(Account, FWDCXXFCQQ);
				}
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("下载核定数据：" + ex.ToString());
				DownHDFlag = false;
				Message = "下载核定数据失败：" + ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
				// Runs on every path, including the early return after a failed login, so the
				// dialog never stays open.
				Close();
			}
		}
	}
}
