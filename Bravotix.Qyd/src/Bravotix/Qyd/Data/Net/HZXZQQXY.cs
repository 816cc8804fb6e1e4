using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HZXZQQXY 的摘要说明。
	/// </summary>
	public class HZXZQQXY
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
		/// 回执信息
		/// </summary>
		public string CWXX;

		/// <summary>
		/// 回执后面部分
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("HZHM", typeof(HZXZQQXYHZHHZHM))]
		public HZXZQQXYHZHHZHM[] HZH;
	}
}
