namespace Bravotix.Qyd.Data
{
	public partial class SbxmBase
	{
		/// <summary>金额四舍五入到分（ReportHelper.Round）：079's agency page rounds its taxes so</summary>
		public static decimal Round(decimal value)
		{
			return ReportHelper.Round(value);
		}
	}
}
