/*
 * Runs one send of the selected returns as a modal progress box. The Shown handler calls Send,
 * which logs in through LoginProgress and has the Account build its packages
 * (CreateJHZenmetorPackage when JH is set). Send then uploads the packages one at a time through
 * the manager's HttpClient and hands each answer back to the Account. The form closes itself
 * whatever the outcome and leaves SendFlag, Message and SentCount for the caller to read. Account
 * defaults to the current account at construction and can be replaced before the form is shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送申报表的进度框（CA密码已输入）：显示后登录服务器，为帐户发件箱中选中的报表生成数据包
	/// （Account.CreateZenmetorPackage；JH 时为 CreateJHZenmetorPackage。每类一个或几个包，用帐户的
	/// 密钥签名并为税务机关加密），逐个上传（HttpClient.SendSbsj），把每个包的应答交给
	/// Account.ZenmetorPackageSent（受理的报表从发件箱移到已发件和申报情况），然后关闭。
	/// SendFlag 为结果，Message 为原因；有报表移动时发出 OnDataRowsChanged。
	/// </summary>
	public class FormZenmetorSendProgress : Form
	{
		private Label labelMessage;

		/// <summary>从申报表中直接发送：发送本月发件箱中的 JH002</summary>
		public bool JH;
		public SendResult SendFlag = SendResult.None;
		public string Message = string.Empty;
		/// <summary>发送报表的帐户，缺省为当前帐户</summary>
		public Account Account;
		/// <summary>被受理的数据包数</summary>
		public int SentCount;
		/// <summary>发件箱、已发件、申报情况的行有了变化</summary>
		public event EventHandler OnDataRowsChanged;

		public FormZenmetorSendProgress()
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
			Name = "FormZenmetorSendProgress";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "发送申报表";
			Shown += new EventHandler(FormZenmetorSendProgress_Shown);
			ResumeLayout(false);
			Account = Manager.Manager.GetManagerInstance().CurrentAccount;
		}

		private void FormZenmetorSendProgress_Shown(object sender, EventArgs e)
		{
			// The form is painted once before the blocking Send call, because no messages are
			// processed while Send runs.
			Refresh();
			Cursor = Cursors.WaitCursor;
			try
			{
				Send();
			}
			finally
			{
				Cursor = Cursors.Default;
				// Closing in finally makes the box go away even if Send throws, so ShowDialog
				// always returns.
				Close();
			}
		}

		private void Progress(string text)
		{
			labelMessage.Text = text;
			// The label is repainted at once because the UI thread stays busy in Send, and only
			// while the form is visible, since the public Send can run without it.
			if(Visible)
				labelMessage.Refresh();
		}

		/// <summary>
		/// 登录（LoginProgress，服务器地址为网站在用的地址；帐户的CA密码在 Password 中）：LoginFlag
		/// 为结果，LoginProgressMessage 为失败的原因。
		/// </summary>
		internal static LoginProgress Login(Account account, Form form, Label label)
		{
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			LoginProgress login = new LoginProgress();
			login.ServerURL = manager.WZ == null ? null : manager.WZ.ServerURL;
			login.Account = account;
			login.LoginReceiveProgressForm = form;
			login.LoginProgressLabel = label;
			login.Start();
			return login;
		}

		/// <summary>
		/// 发送：登录，生成数据包，逐个上传。全部受理为 Success（软件有新版本时为 NewVersion）；
		/// 登录被拒、没有可发送的报表或有包被拒为 Failed；上传中出错为 Error（出错的包可能已到达
		/// 税务机关，它和以后的包留在发件箱中）。
		/// </summary>
		public void Send()
		{
			// The results are reset first so that a repeated call never reports the previous run's
			// outcome or count.
			SendFlag = SendResult.None;
			Message = string.Empty;
			SentCount = 0;
			Manager.Manager manager = Manager.Manager.GetManagerInstance();
			try
			{
				LoginProgress login = Login(Account, this, labelMessage);
				if(!login.LoginFlag)
				{
					SendFlag = SendResult.Failed;
					Message = login.LoginProgressMessage;
					return;
				}
				Progress("正在生成数据包……");
				if(JH)
					Account.CreateJHZenmetorPackage();
				else
					Account.CreateZenmetorPackage();
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("发送申报表：" + ex.ToString());
				SendFlag = SendResult.Failed;
				Message = ex.Message;
				return;
			}

			SBSJB[] packages = Account.ZenmetorPackages;
			// An empty package array ends as Failed before anything is uploaded.
			if(packages.Length == 0)
			{
				SendFlag = SendResult.Failed;
				Message = "没有可发送的报表！";
				return;
			}
			ArrayList refusals = new ArrayList();
			// i is declared outside the loop so the catch knows which package failed. That package
			// and every later one are reported to the Account with a null answer.
			int i = 0;
			try
			{
				for(; i < packages.Length; i++)
				{
					Progress("正在发送第" + (i + 1) + "个数据包（共" + packages.Length + "个）……");
					SBFSXY answer = manager.HttpClient.SendSbsj(packages[i]);
					Account.ZenmetorPackageSent(packages[i], answer);
					// A package counts as accepted only if the answer is Success and carries a
					// non-empty SBXH. Otherwise the package's report names plus CWXX, or FHXX when
					// CWXX is empty, become one refusal line.
					if(answer.Result == SBFSResult.Success && answer.SBXH != null && answer.SBXH.Length > 0)
						SentCount++;
					else
						refusals.Add(PackageName(packages[i]) + (answer.CWXX != null && answer.CWXX.Length > 0 ? answer.CWXX : answer.FHXX));
				}
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("发送申报表：" + ex.ToString());
				for(; i < packages.Length; i++)
					Account.ZenmetorPackageSent(packages[i], null);
				SendFlag = SendResult.Error;
				Message = ex.Message;
				// Rows are still announced after an upload error, because packages before the
				// failing one may have been accepted.
				RowsChanged();
				return;
			}
			RowsChanged();
			if(refusals.Count > 0)
			{
				SendFlag = SendResult.Failed;
				Message = string.Join(Environment.NewLine, (string[])refusals.ToArray(typeof(string)));
				return;
			}

			SendFlag = SendResult.Success;
			Message = "共发送" + SentCount + "个数据包。";
			// The version check runs only after full success. A WebException is only logged and
			// leaves Success. Any other exception is treated as a new-version notice whose text
			// replaces Message.
			try
			{
				Account.CheckVersion();
			}
			catch(WebException ex)
			{
				StaticLib.WriteLog("检查版本：" + ex.ToString());
			}
			catch(Exception ex)
			{
				SendFlag = SendResult.NewVersion;
				Message = ex.Message;
			}
		}

		/// <summary>数据包中的报表，如“[SB075 上市公司派发股息红利申报表]”</summary>
		private static string PackageName(SBSJB package)
		{
			// Adds one bracketed code-and-name entry per distinct SBXMDM. For example, two items
			// with the same code give one entry. A null SBXMH gives an empty name.
			string name = string.Empty;
			if(package.SBXMH != null)
				foreach(SBSJBSBXMHSBXM item in package.SBXMH)
					if(name.IndexOf("[" + item.SBXMDM + " ") < 0)
						name += "[" + item.SBXMDM + " " + item.SBXMMC + "]";
			return name;
		}

		private void RowsChanged()
		{
			if(SentCount > 0 && OnDataRowsChanged != null)
				OnDataRowsChanged(this, EventArgs.Empty);
		}
	}
}
