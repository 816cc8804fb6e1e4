namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 帐户属性：主窗口打开帐户属性用的名称。
	/// </summary>
	public class FormAccountProperty2 : FormAccountProperty07
	{
	}
}
