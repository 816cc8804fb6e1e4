/*
 * Shows the account's SB_FDQZYFPDKS rows as a five-column invoice list; a null account or null
 * data leaves only the headers.
 */
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>专用发票待抵扣数据（辅导期，SB_FDQZYFPDKS）</summary>
	public class UserControlZYFPDKS : UserControlHdList
	{
		public Account Account
		{
			set
			{
				ClearLists();
				System.Windows.Forms.ListView list = AddList("专用发票待抵扣数据", new string[] { "发票代码", "发票号码", "开票日期", "金额", "税额" });
				if(value != null && value.SB_FDQZYFPDKS != null)
					AddRows(list, value.SB_FDQZYFPDKS.Row, new string[] { "FPDM", "FPHM", "KPRQ", "JE", "SE" });
			}
		}
	}
}
