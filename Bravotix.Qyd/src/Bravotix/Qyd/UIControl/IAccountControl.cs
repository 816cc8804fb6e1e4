namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 主窗口右侧的帐户视图（帐户概况、发件箱、收件箱、已发件、申报情况、涉税事项办理情况、电子缴款凭证）：
	/// 选中帐户树的节点后，主窗口调用 LoadAccountData 载入当前帐户的数据。
	/// </summary>
	public interface IAccountControl
	{
		void LoadAccountData();
	}
}
