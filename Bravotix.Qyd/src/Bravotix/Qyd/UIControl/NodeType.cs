/*
 * Names the kinds of node in the account tree; the trailing members give the older tree's names
 * for the same values, so each alias compares equal to its target.
 */
namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 帐户树（UserControlAccountTree）的节点类型。
	/// </summary>
	public enum NodeType
	{
		/// <summary>帐户组（代理方式）</summary>
		NODE_MANAGER,
		/// <summary>帐户</summary>
		NODE_ACCOUNT,
		/// <summary>发件箱</summary>
		NODE_TO_SEND,
		/// <summary>收件箱</summary>
		NODE_RECEIVE,
		/// <summary>已发件，或已发件下本年的一个月份</summary>
		NODE_SENTLIST,
		/// <summary>已发件下往年的一个年份</summary>
		NODE_SENTLIST_YEAR,
		/// <summary>往年年份下的一个月份</summary>
		NODE_SENTLIST_AGE,
		/// <summary>申报情况</summary>
		NODE_SBQK,
		/// <summary>涉税事项办理情况</summary>
		NODE_SSSXBLQK,
		/// <summary>电子缴款凭证</summary>
		NODE_PZ,

		// 旧的帐户树 ControlAccountList 用的名称
		Group = NODE_MANAGER,
		Account = NODE_ACCOUNT,
		ToSend = NODE_TO_SEND,
		Received = NODE_RECEIVE,
		Sent = NODE_SENTLIST,
		/// <summary>
		/// SentList is the month node under a past year, not NODE_SENTLIST, which Sent covers.
		/// </summary>
		SentList = NODE_SENTLIST_AGE,
		SBQK = NODE_SBQK,
		SSSXBLQK = NODE_SSSXBLQK,
		PZ = NODE_PZ
	}
}
