/*
 * Runs one account's step of a batch job that collects receipts. With PZ set it downloads
 * electronic payment vouchers instead, and it offers only accounts whose Dzbszhh equals their
 * Nsrsbm. Each account gets its own FormHZReceiveProgress, which is disposed before its Message is
 * returned.
 */
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 代理批量收取回执：当前帐户组中勾选的帐户逐个像 FormHZReceiveProgress 那样登录、收取回执。
	/// PZ 时为批量下载电子缴款凭证，只列出主帐户（电子报税帐户即纳税人识别号的帐户）。
	/// </summary>
	public class FormProxyReceiveHZ : FormProxyBatch
	{
		/// <summary>下载电子缴款凭证</summary>
		public bool PZ;

		protected override string JobName
		{
			get { return PZ ? "下载电子缴款凭证" : "收取回执"; }
		}

		protected override bool Offer(Account account)
		{
			return !PZ || account.Dzbszhh == account.Nsrsbm;
		}

		protected override string Run(Account account)
		{
			FormHZReceiveProgress progress = new FormHZReceiveProgress();
			progress.Account = account;
			progress.PZ = PZ;
			progress.Receive();
			progress.Dispose();
			return progress.Message;
		}
	}
}
