using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HZXZ 的摘要说明。
	/// </summary>
	public class HZXZ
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
		/// 回执后面部分
		/// </summary>
		public string HZHM;

	}
}
