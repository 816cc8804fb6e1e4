/*
 * Lists the account's DJ_FCS07 property rows that carry a reduction reason code, showing the
 * reason's name. Rows whose JMYYDM is null, empty or only whitespace are left out.
 */
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>房产税减免备案：帐户登记的房产（DJ_FCS）中有减免原因的各项</summary>
	public class UserControlFCSJMBA : UserControlHdList
	{
		public Account Account
		{
			set
			{
				ClearLists();
				ListView list = AddList("房产税减免备案", new string[] { "房产证号", "房屋坐落", "有效期起", "有效期止", "减免税额", "减免原因" });
				if(value == null || value.DJ_FCS07 == null || value.DJ_FCS07.FCS == null)
					return;
				foreach(DJ_FCSFCSRow row in value.DJ_FCS07.FCS)
					if(row.JMYYDM != null && row.JMYYDM.Trim().Length > 0)
						list.Items.Add(new ListViewItem(new string[] { row.FQZH, row.FWJTDDZ, row.YXQSRQ, row.YXZZRQ, row.JMSE, row.JMYYDM_MC }));
				FitColumns(list);
			}
		}
	}
}
