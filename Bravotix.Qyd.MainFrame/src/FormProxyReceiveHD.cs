/*
 * Runs one account's step of a batch job that downloads 核定 data: the account is logged in, then
 * HDReceiveProgress fetches the data with this form as its progress window. The account's
 * configuration is written to disk only when the download succeeds. Each step returns the status
 * text shown for that account.
 */
using System;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.UIForm;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 代理批量下载核定：当前帐户组中勾选的帐户逐个登录，下载核定数据（HDReceiveProgress），成功后
	/// 保存帐户配置（新的 CRC 与下载日期）。“核定日期”一栏为上次下载的日期。
	/// </summary>
	public class FormProxyReceiveHD : FormProxyBatch
	{
		protected override string JobName
		{
			get { return "下载核定"; }
		}

		protected override string DetailCaption
		{
			get { return "核定日期"; }
		}

		protected override string Detail(Account account)
		{
			// DateTime.MinValue marks an account whose data was never downloaded, and it shows as
			// an empty cell.
			return account.HdsjDownDate == DateTime.MinValue ? string.Empty : account.HdsjDownDate.ToString("yyyy-MM-dd");
		}

		protected override string Run(Account account)
		{
			try
			{
				LoginProgress login = FormZenmetorSendProgress.Login(account, this, null);
				if(!login.LoginFlag)
					return login.LoginProgressMessage;
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog("下载核定数据：" + ex.ToString());
				return "下载核定数据失败：" + ex.Message;
			}
			HDReceiveProgress progress = new HDReceiveProgress();
			progress.HDReceiveProgressForm = this;
			progress.Account = account;
			progress.Start();
			if(!progress.DownHDFlag)
				return progress.HdReceiveProgressMessage;
			account.SerializeConfigFile();
			return "核定数据更新结束";
		}
	}
}
