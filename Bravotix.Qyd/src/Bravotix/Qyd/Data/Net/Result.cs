namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// 登录结果 (DLXY.Result). E001 is the code the cancel flow tests for a good login.
	/// </summary>
	public enum DLResult
	{
		Success,
		E001 = Success,
		NoAccount,
		InvalidCA,
		InvalidSign,
		Unknown
	}

	/// <summary>
	/// 发送结果 (SBFSXY.Result); CFSB is a repeated declaration.
	/// </summary>
	public enum SBFSResult
	{
		Success,
		InvalidSign,
		InvalidCA,
		CFSB,
		Unknown
	}
}

namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 回执类型 (HZSJB.HZType); HZLX12 is the payment receipt that carries the amounts paid.
	/// </summary>
	public enum HZLXType
	{
		SBHZ,
		KKHZ,
		HZLX12 = KKHZ,
		TZHZ,
		YCHZ,
		CXHZ,
		HGMX,
		HGJG,
		QTHZ
	}
}
