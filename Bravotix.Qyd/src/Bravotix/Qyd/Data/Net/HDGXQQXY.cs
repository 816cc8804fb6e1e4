using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HDGXQQXY 的摘要说明。
	/// </summary>
	public class HDGXQQXY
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
		/// 服务器编号
		/// </summary>
		public string FWSBH;

		/// <summary>
		/// 反馈代码
		/// </summary>
		public string FJDM;

		/// <summary>
		/// 反馈代码
		/// </summary>
		public string FJMC;
        
		/// <summary>
		/// CA序列号
		/// </summary>
		public string CAXLH;

		/// <summary>
		/// 错误信息
		/// </summary>
		public string CWXX;

		/// <summary>
		/// 活动信息
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("HDXX", typeof(HDGXQQXYHDXXHHDXX), IsNullable=false)]
		public HDGXQQXYHDXXHHDXX[] HDXXH;
	}
}
