namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 启动方式：how the start-up work of the splash (FormFlash) ended, read by Main.
	/// </summary>
	public enum QydStartMode
	{
		/// <summary>正常启动：the main window opens</summary>
		Normal,
		/// <summary>关闭：the user ended the start (no network, no account made, no CA password)</summary>
		Close,
		/// <summary>重新启动：an update was downloaded; the Shell applies it and starts the program again</summary>
		Restart,
		/// <summary>异常：the start failed; Main shows ExceptionMessage</summary>
		Exception
	}
}
