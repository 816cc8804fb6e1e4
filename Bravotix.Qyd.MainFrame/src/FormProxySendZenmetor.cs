/*
 * Runs one account's step of a batch send job. Accounts that have rows to send start checked. Each
 * run re-checks that rows are still selected, validates them, then sends through its own
 * FormZenmetorSendProgress and turns the SendFlag into a status line. When validation throws, the
 * error is logged with the account id and its message is returned, so nothing is sent.
 */
using System;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 代理批量发送申报表：当前帐户组中各帐户发件箱里选中的报表（申报月份 SBNY），经错误检查
	/// （Account.ErrorCheck，代理发送）后，像 FormZenmetorSendProgress 那样登录、生成数据包、发送。
	/// </summary>
	public class FormProxySendZenmetor : FormProxyBatch
	{
		protected override string JobName
		{
			get { return "发送申报表"; }
		}

		protected override string DetailCaption
		{
			get { return "待发报表"; }
		}

		protected override string Detail(Account account)
		{
			return account.GetToSendRows().Length.ToString();
		}

		protected override bool CheckedAtStart(Account account)
		{
			return account.GetToSendRows().Length > 0;
		}

		protected override string Run(Account account)
		{
			if(account.GetToSendRows().Length == 0)
				return "没有选中要发送的报表";
			try
			{
				account.CheckToSendSelect();
				account.ErrorCheck(true);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(account.Dzbszhh + " " + ex.ToString());
				return ex.Message;
			}
			FormZenmetorSendProgress progress = new FormZenmetorSendProgress();
			progress.Account = account;
			progress.Send();
			progress.Dispose();
			switch(progress.SendFlag)
			{
				case SendResult.Success:
					return "发送成功：" + progress.Message;
				case SendResult.NewVersion:
					return "已发送，软件有新版本：" + progress.Message;
				// SendResult.Error leaves the outcome open, so the status text asks the user to
				// collect the receipt to confirm it.
				case SendResult.Error:
					return "发送出错，请收取回执确认：" + progress.Message;
				default:
					return "发送失败：" + progress.Message;
			}
		}
	}
}
