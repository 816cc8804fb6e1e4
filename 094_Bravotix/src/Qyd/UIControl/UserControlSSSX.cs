using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>涉税事项：帐户发出的涉税事项（发票等，FP、JH、SXP）和它们的办理情况</summary>
	public class UserControlSSSX : UserControlHdList
	{
		public Account Account
		{
			set
			{
				ClearLists();
				ListView list = AddList("涉税事项", new string[] { "申报序号", "项目代码", "涉税事项", "所属期起", "所属期止", "申报日期", "办理情况" });
				if(value == null)
					return;
				DataRow[] rows = Manager.Manager.GetManagerInstance().DataSetManager.DataTableSSSXBLQKList.GetAccountRows(value.Dzbszhh);
				foreach(DataRow row in rows)
					list.Items.Add(new ListViewItem(new string[] { row["SBXH"] as string, row["SBXMDM"] as string, row["SBXMMC"] as string,
						row["SSQS"] as string, row["SSQZ"] as string,
						row["SBRQ"] is System.DateTime ? ((System.DateTime)row["SBRQ"]).ToString("yyyy-MM-dd") : string.Empty,
						row["SBQKDisplay"] as string }));
				FitColumns(list);
			}
		}
	}
}
