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
		// The same states under the names the sent list (094) and the filing-status forms (004)
		// use; the numbers in their comments (Sb_YEBZ //7 ...) name the state each stands for.
		处理中 = Sent,
		受理成功 = SBCG,
		入库成功 = KKCG,
		Ws_SBJLWCZ = NotSent,
		Ws_WBDT = SBCX,
		Xc_SBSB = SBSB,
		Sb_KKSB = KKSB,
		Sb_YEBZ = KKYEBZ,
		NOT_UPLOAD = NotSent,
		DQ_COMPLETE_SUCCESS = Sent,
		WKZ = SBCG,
		FAILED_COMPLETE_SUCCESS = SBSB,
		UPLOAD_SUCCESS = SBCX,
		NORMAL_COMPLETE_SUCCESS = KKCG,
		NORMAL_COMPLETE_FAILED = KKSB,
		NOT_ENOUGH_SUCCESS = KKYEBZ,
	}
}
