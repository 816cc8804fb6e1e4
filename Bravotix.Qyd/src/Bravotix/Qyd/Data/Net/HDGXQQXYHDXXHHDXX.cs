using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// HDGXQQXYHDXXHHDXX 的摘要说明。
	/// </summary>
	public class HDGXQQXYHDXXHHDXX
	{
		/// <summary>
		/// CRC
		/// </summary>
		public string CRC;
		/// <summary>
		/// 数据类型
		/// </summary>
		public string SJLX;

		public string SJLXMC
		{
			get
			{
				// Null or unlisted SJLX values give an empty label, not null.
				var ret = string.Empty;
				switch (this.SJLX)
				{
					// Only "0", "1" and "2" have labels.
					case "0":
						ret = "核定";
						break;
					case "1":
						ret = "上期数据";
						break;
					case "2":
						ret = "代码数据";
						break;
				}
				return ret;
			}
		}
		/// <summary>
		/// 反馈码
		/// </summary>
		public string FHDM;

		/// <summary>
		/// 反馈信息
		/// </summary>
		public string FHXX;

		/// <summary>
		/// 文件名
		/// </summary>
		public string WJM;
        
		/// <summary>
		/// 压缩加密数据包
		/// </summary>
		public byte[] YSJMSJB;
	}
}
