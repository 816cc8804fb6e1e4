using System;

namespace Bravotix.Qyd.Data {
	public partial class ReportHelper {
		/// <summary>
		/// 按纳税期限代码取得申报月份的所属期：the last whole period before the declaration month
		/// sbny. 30 季 gives the quarter before sbny's quarter, 41 半年 the half-year before, 40 年 the
		/// year before; any other code is monthly, the month before sbny. Returns {所属期起, 所属期止}.
		/// </summary>
		public static DateTime[] GetSSQ(string periodType, DateTime sbny) {
			int months;
			switch(periodType) {
				case "30":
					months = 3;
					break;
				case "41":
					months = 6;
					break;
				case "40":
					months = 12;
					break;
				default:
					months = 1;
					break;
			}
			// The period containing sbny starts at the first month of its block (for a quarter,
			// January, April, July or October); the one before starts months earlier.
			DateTime current = new DateTime(sbny.Year, sbny.Month - (sbny.Month - 1) % months, 1);
			DateTime beginDate = current.AddMonths(-months);
			return new DateTime[] {beginDate, current.AddDays(-1)};
		}
	}
}
