namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 纳税人字符串类型
	/// </summary>
	public enum NasrStringType
	{
		/// <summary>
		/// The numbers are explicit, so existing values must not be renumbered.
		/// </summary>
		Nasrsbm = 0,
		Nasrdm = 1,
		Nasrmc = 2,
	}
}
