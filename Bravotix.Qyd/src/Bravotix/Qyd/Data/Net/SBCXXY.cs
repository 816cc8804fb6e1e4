using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// SBCXXY 的摘要说明。
	/// </summary>
	public class SBCXXY
	{
		/// <summary>
		/// 电子报税证号
		/// </summary>
		public string DZBSZHH;
		
		/// <summary>
		/// 纳税人税编号
		/// </summary>
		public string NSRSBH;
		
		/// <summary>
		/// 税务序号
		/// </summary>
		public string SBXH;
		
		/// <summary>
		/// 反馈代码 0000：成功其他格式错误
		/// </summary>
		public string FHDM;
		
		/// <summary>
		/// 反馈信息
		/// </summary>
		public string FHXX;
		
		/// <summary>
		/// 错误信息 格式错误时返回
		/// </summary>
		public string CWXX;
	}
}
