using System.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Columns;

namespace Bravotix.Qyd.Sbxm07.FB751
{
	/// <summary>
	/// 所有者权益变动表（FB754）：the rows of the statement's SYZQYBDB, each with its 本年金额 and
	/// 上年金额 of 实收资本(股本), 资本公积, 减:库存股, 盈余公积, 未分配利润 and 所有者权益合计. Each
	/// 所有者权益合计 is worked out as the other amounts change: 库存股 is taken off, the rest added,
	/// as the part's balance sheet does.
	/// </summary>
	public class UserControlSYZQYBDB : StatementTablePage
	{
		public UserControlSYZQYBDB() : base("所有者权益变动表", "FB754", "SYZQYBDB", "SyzqybdbHead", "SyzqybdbRow",
			new string[] { "BNJESSZB", "BNJEZBGJ", "BNJEJKCG", "BNJEYYGJ", "BNJEWFPLR", "BNJESYZQYHJ",
				"SNJESSZB", "SNJEZBGJ", "SNJEJKCG", "SNJEYYGJ", "SNJEWFPLR", "SNJESYZQYHJ" },
			"本年实收资本(股本)", "本年资本公积", "本年减:库存股", "本年盈余公积", "本年未分配利润", "本年所有者权益合计",
			"上年实收资本(股本)", "上年资本公积", "上年减:库存股", "上年盈余公积", "上年未分配利润", "上年所有者权益合计")
		{
			gridView.Columns["JE5"].Options |= ColumnOptions.ReadOnly;
			gridView.Columns["JE11"].Options |= ColumnOptions.ReadOnly;
			table.ColumnChanged += new DataColumnChangeEventHandler(table_ColumnChanged);
		}

		private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			int column = e.Column.Ordinal - 2;
			if (column < 0 || column % 6 == 5)
				return;
			int first = column - column % 6;
			e.Row["JE" + (first + 5)] = StaticLib.ToDecimal(e.Row["JE" + first]) + StaticLib.ToDecimal(e.Row["JE" + (first + 1)]) - StaticLib.ToDecimal(e.Row["JE" + (first + 2)])
				+ StaticLib.ToDecimal(e.Row["JE" + (first + 3)]) + StaticLib.ToDecimal(e.Row["JE" + (first + 4)]);
		}
	}
}
