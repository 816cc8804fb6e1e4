/*
 * Lists the supplementary reports an account still has to file for its current SBNY month. These
 * are the DJ_CJBBZ.CJBBZ rows whose filing period covers that month and whose status for the month
 * is NotSent or SBCX.
 */
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 未报送补充资料：核定要报送（DJ_CJBBZ，报送期间含帐户的申报年月）、本月还没有申报的补充资料。
	/// </summary>
	public class UserControlBCBWBS : UserControlHdList
	{
		public Account Account
		{
			set
			{
				ClearLists();
				ListView list = AddList("未报送补充资料", new string[] { "报表代码", "报表名称", "起始报送年月", "终止报送年月" });
				if(value == null || value.DJ_CJBBZ == null || value.DJ_CJBBZ.CJBBZ == null)
					return;
				string month = value.SBNY.ToString("yyyyMM");
				DataTableSBQKList sbqk = Manager.Manager.GetManagerInstance().DataSetManager.DataTableSBQKList;
				foreach(DJ_CJBBZCJBBZRow row in value.DJ_CJBBZ.CJBBZ)
				{
					// Months are compared as yyyyMM strings in ordinal order, which matches date
					// order for six-digit values. An empty or null bound leaves that side open.
					if(row.QSBSNY != null && row.QSBSNY.Length > 0 && string.CompareOrdinal(month, row.QSBSNY) < 0)
						continue;
					if(row.ZZBSNY != null && row.ZZBSNY.Length > 0 && string.CompareOrdinal(month, row.ZZBSNY) > 0)
						continue;
					if(sbqk.GetSBQK(value.Dzbszhh, row.BBDM, value.SBNY) != SBQKType.NotSent && sbqk.GetSBQK(value.Dzbszhh, row.BBDM, value.SBNY) != SBQKType.SBCX)
						continue;
					list.Items.Add(new ListViewItem(new string[] { row.BBDM, row.BBMC, row.QSBSNY, row.ZZBSNY }));
				}
				FitColumns(list);
			}
		}
	}
}
