/*
 * Subclass of ReportHelper that adds only a parameterless constructor calling base.
 */
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.Yys {
	public class SB004Helper : ReportHelper {
		#region 申报
		public SB004Helper() : base() {}
		#endregion
	}
}
