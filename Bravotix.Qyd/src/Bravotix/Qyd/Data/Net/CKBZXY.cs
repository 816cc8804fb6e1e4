using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// CKBZXY 的摘要说明。
	/// </summary>
	public class CKBZXY
	{
		/// <summary>
		/// 初始口令认证信息
		/// </summary>
		public string CKBZ;
	}
}
