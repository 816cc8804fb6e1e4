/*
 * Fills a summary list and a detail list from the account's SB_FDQYXHBYXDKS. Account must be set
 * before LoadMyData, which clears and rebuilds both lists on every call and leaves them empty when
 * there is no data.
 */
using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 允许和不允许抵扣数据（辅导期，SB_FDQYXHBYXDKS）：按发票类别的汇总（允许抵扣的在前）和发票明细。
	/// 设置 Account 后由 LoadMyData 读出。
	/// </summary>
	public class UserControlFDQDKS : UserControlHdList
	{
		public Account Account;

		public void LoadMyData()
		{
			ClearLists();
			ListView hz = AddList("汇总", new string[] { "发票类别", "类别名称", "抵扣标志", "份数", "金额", "税额" });
			ListView mx = AddList("明细", new string[] { "发票类别", "发票代码", "发票号码", "金额", "抵扣税额", "不予抵扣税额" });
			SB_FDQYXHBYXDKS data = Account == null ? null : Account.SB_FDQYXHBYXDKS;
			if(data == null)
				return;
			if(data.DataHz != null)
			{
				// The rows are copied before sorting, so the account's own array keeps its order.
				// Array.Sort uses the rows' own comparison.
				SB_FDQYXHBYXDKSHZRow[] rows = (SB_FDQYXHBYXDKSHZRow[])data.DataHz.Clone();
				Array.Sort(rows);
				AddRows(hz, rows, new string[] { "FPLB", "FPLBMC", "DKBZ", "FS", "JE", "SE" });
			}
			AddRows(mx, data.DataMx, new string[] { "FPLB", "FPDM", "FPHM", "JE", "DKSE", "BDKSE" });
		}
	}
}
