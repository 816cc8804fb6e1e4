using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HZXZQQXYHZHHZHM 的摘要说明。
	/// </summary>
	public class HZXZQQXYHZHHZHM
	{
		/// <summary>
		/// 回执后面部分
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
}
