using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// CKBZQQ 的摘要说明。
	/// </summary>
	public class CKBZQQ
	{
		/// <summary>
		/// 电子报税号
		/// </summary>
		public string DZBSZHH;
		
		/// <summary>
		/// 单位代码
		/// </summary>
		public string NSRSBH;
	}
}
