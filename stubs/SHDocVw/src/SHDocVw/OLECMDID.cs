// Stand-in for the web browser control's command ids (SHDocVw).
namespace SHDocVw
{
	/// <summary>
	/// ExecWB 的命令：打印、打印预览。
	/// </summary>
	public enum OLECMDID
	{
		OLECMDID_PRINT = 6,
		OLECMDID_PRINTPREVIEW = 7
	}

	/// <summary>
	/// ExecWB 的执行方式：提示用户。
	/// </summary>
	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_PROMPTUSER = 1
	}
}
