using System;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	/// <summary>
	/// SB102Helper，增值税纳税申报表（适用于小规模纳税人）的ReportHelper（目录中的HelperClassName）。
	/// FormSB102 reads it back as Helper as SB102Helper: whether the reliefs page
	/// (减免税申报明细表) is shown.
	/// </summary>
	public class SB102Helper : ReportHelper
	{
		/// <summary>
		/// 启用减免税明细页：FormSB102.LoadZenmetorControl sets it for the folder the return opens in
		/// (always when filing, and when a sent return holds reliefs).
		/// </summary>
		public bool ShowDeduction = true;
	}
}
