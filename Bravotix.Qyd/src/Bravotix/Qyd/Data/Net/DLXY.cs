using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// DLXY 的摘要说明。
	/// </summary>
	public class DLXY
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
		/// 反馈代码 0000成功1002没有单位帐户2003 CA 认证失败3001 签名验证失败9999其他格式错误
		/// </summary>
		public string FHDM;
		
		/// <summary>
		/// 反馈信息
		/// </summary>
		public string FHXX;
		
		/// <summary>
		/// 代理纳税人的 CA 序列号第一次代理时送 A 给用户第二次以后送下载回来的序列号
		/// </summary>
		public string CAXLH;
		
		/// <summary>
		/// 错误明细
		/// </summary>
		public string CWXX;

		public DLResult Result
		{
			get
			{
				// Codes "9" and any unlisted value, including null, give Unknown.
				var ret = DLResult.Unknown;
				switch (this.FHDM)
				{
					// The switch tests single characters, not the four-digit codes in the FHDM
					// comment, so "0000" also gives Unknown.
					case "0":
						ret = DLResult.Success;
						break;
					case "1":
						ret = DLResult.NoAccount;
						break;
					case "2":
						ret = DLResult.InvalidCA;
						break;
					case "3":
						ret = DLResult.InvalidSign;
						break;
					case "9":
						ret = DLResult.Unknown;
						break;
				}
				return ret;
			}
		}
	}
}
