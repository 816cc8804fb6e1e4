namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 发送申报表的结果（FormZenmetorSendProgress.SendFlag）：
	/// None 没有发送任何数据包（主窗口什么也不显示）；
	/// Success 全部数据包已被税务机关受理；
	/// Failed 没有发出或被税务机关拒绝（登录失败、数据包被拒），原因见 Message；
	/// Error 发送中出错，数据包可能已到达税务机关，须收取回执确认；
	/// NewVersion 已发送，但软件已有新版本，所发报表可能有误。
	/// </summary>
	public enum SendResult
	{
		None,
		Success,
		Failed,
		Error,
		NewVersion
	}
}
