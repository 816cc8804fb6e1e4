using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// SBXHBDQQ 的摘要说明。
	/// </summary>
	public class SBXHBDQQ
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
		/// 本税月份
		/// </summary>
		public string BSYF;
	}
}
