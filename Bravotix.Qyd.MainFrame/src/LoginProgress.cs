using System;
using System.Net;
using System.Windows.Forms;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 登录（启动时）：the account logs in to the tax bureau's server at ServerURL with its login
	/// request (a random text signed with its CA key, Account.GetDLQQ; the CA password has been
	/// entered). The progress is written on LoginProgressLabel. LoginFlag tells the result; when it
	/// is false LoginProgressMessage says why (the server's answer, the network or the CA error).
	/// The session stays with the connection (Manager.HttpClient) for the downloads that follow.
	/// </summary>
	public class LoginProgress
	{
		public string ServerURL;
		public Account Account;
		public Form LoginReceiveProgressForm;
		public Label LoginProgressLabel;
		public bool LoginFlag;
		public string LoginProgressMessage = string.Empty;

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		private void Progress(string text)
		{
			if(LoginProgressLabel == null)
				return;
			if(LoginProgressLabel.InvokeRequired)
				LoginProgressLabel.Invoke(new MethodInvoker(delegate() { LoginProgressLabel.Text = text; }));
			else
			{
				LoginProgressLabel.Text = text;
				LoginProgressLabel.Refresh();
			}
		}

		public void Start()
		{
			LoginFlag = false;
			LoginProgressMessage = string.Empty;
			try
			{
				Progress("正在登录...");
				if(ServerURL != null && ServerURL.Length > 0)
					manager.HttpClient.Config.Url = ServerURL;
				DLXY dlxy = manager.HttpClient.Login(Account.GetDLQQ());
				if(dlxy.Result == DLResult.Success)
				{
					LoginFlag = true;
					Progress("登录成功");
					return;
				}
				string reason = dlxy.CWXX != null && dlxy.CWXX.Length > 0 ? dlxy.CWXX : dlxy.FHXX;
				LoginProgressMessage = "登录失败：" + reason;
				StaticLib.WriteLog("登录失败：" + Account.Dzbszhh + " " + dlxy.FHDM + " " + reason);
			}
			catch(WebException ex)
			{
				StaticLib.WriteLog(ex.ToString());
				LoginProgressMessage = "网络错误，请稍后重试！\r\n错误信息：" + ex.Message;
			}
			catch(CAException ex)
			{
				StaticLib.WriteLog(ex.ToString());
				LoginProgressMessage = "登录失败：" + CAAPI.GetErrorMessage(ex.ErrorCode);
			}
		}
	}
}
