using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// DCQQ 的摘要说明。
	/// </summary>
	public class DCQQ
	{
		/// <summary>
		/// 电子报税证号
		/// </summary>
		public string DZBSZHH;
		
		/// <summary>
		/// 纳税人税编号
		/// </summary>
		public string NSRSBH;
	}
}
