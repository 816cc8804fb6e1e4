using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HDGXQQ 的摘要说明。
	/// </summary>
	public class HDGXQQ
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
		/// <summary>
		/// 类型校验码
		/// </summary>
		public string CRC;
        
		/// <summary>
		/// 上期数据校验码
		/// </summary>
		public string SQSJCRC;
        
		/// <summary>
		/// 代码数据校验码
		/// </summary>
		public string DMCRC;
        
		/// <summary>
		/// 附件数据校验码
		/// </summary>
		public string FPCRC;
	}
}
