namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 申报情况
	/// </summary>
	public enum SBQKType
	{
		/// <summary>
		/// The numbers are explicit, so existing values must not be renumbered.
		/// </summary>
		NotSent = 0,
		Sent = 1,
		SBCG = 2,
		SBSB = 3,
		SBCX = 4,
		KKCG = 5,
		KKSB = 6,
		KKYEBZ = 7,
	}
}
