using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HZXZQQ 的摘要说明。
	/// </summary>
	public class HZXZQQ
	{
		/// <summary>
		/// 电子报税证号
		/// </summary>
		public string DZBSZHH;

		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string NSRSBH;
		
		/// <summary>
		/// CA序列号
		/// </summary>
		public string CAXLH;

	}
}
