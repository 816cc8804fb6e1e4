using System.Xml.Serialization;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// 回执数据包
	/// </summary>
	public class HZSJB
	{
        /// <summary>
        /// 回执号码
        /// </summary>
	    public string HZHM;
		/// <summary>
		/// 纳税人名称
		/// </summary>
		public string NSRNM;
		/// <summary>
		/// 电子报税证号
		/// </summary>
		public string DZBSZHH;
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string NSRSBH;
		/// <summary>
		/// 回执类型申报回执= 0 扣款回执= 1 通知= 2 处理异常= 3
		/// </summary>
		public string HZLX;
		/// <summary>
		/// 异常类型代码
		/// </summary>
		public string YCLXDM;
		
		/// <summary>
		/// 异常类型名称
		/// </summary>
		public string YCLXMC;
		/// <summary>
		/// 税务序号
		/// </summary>
		public string SBXH;
		/// <summary>
		/// 流水号
		/// </summary>
		public string JLS;
		/// <summary>
		/// 错误流水号
		/// </summary>
		public string CWJLS;
		
		/// <summary>
		/// CA序列号
		/// </summary>
		public string CAXLH;
		
		/// <summary>
		/// 接受端CA序列号
		/// </summary>
		public string JDCAXLH;
		
		/// <summary>
		/// 1开头
		/// </summary>
		public string SCSJ;
		
		/// <summary>
		/// 报送月份
		/// </summary>
		public string BSYF;
		/// <summary>
		/// 文件名
		/// </summary>
		public string WJM;
		
		/// <summary>
		/// 加密标志
		/// </summary>
		public string JMBZ;
		/// <summary>
		/// 错误信息
		/// </summary>
		public string CWXX;
		
		/// <summary>
		/// 压缩加密数据包
		/// </summary>
		public byte[] YSJMSJB;

		/// <summary>
		/// 附件内容
		/// </summary>
		public string FJNR;

		/// <summary>
		/// 税(费）种信息
		/// </summary>
		[XmlArrayItemAttribute("SBXM", typeof(HZSJBSBXMHSBXM), IsNullable=false)]
        public HZSJBSBXMHSBXM[] SBXMH;

        /// <summary>
        /// Derived on every read from HZLX, so it changes whenever HZLX is reassigned.
        /// </summary>
        public HZLXType HZType
        {
            get
            {
                return GetHZLX(HZLX);
            }
        }

        /// <summary>
        /// sssxbz takes priority over hzlx. Only "true" or "JH001", matched case-insensitively,
        /// override the type. Null or any other sssxbz falls through to the hzlx mapping.
        /// </summary>
        public static string GetHZLXString(string hzlx, string sssxbz)
        {
            if (sssxbz != null)
            {
                if (string.Compare(sssxbz, "true", true) == 0)
                    return "涉税事项回执";
                else if (string.Compare(sssxbz, "JH001", true) == 0)
                    return "海关接收回执";
            }

            string strRet = string.Empty;
            switch (hzlx)
            {
                case "0":
                    strRet = "申报回执";
                    break;
                case "1":
                    strRet = "扣款回执";
                    break;
                case "2":
                // Both "2" and "7" read as 通知 here. GetHZLX maps only "2" to TZHZ and sends "7" to
                // QTHZ.
                case "7":
                    strRet = "通知";
                    break;
                case "3":
                    strRet = "处理异常";
                    break;
                case "4":
                    strRet = "申报撤消回执";
                    break;
                case "5":
                    strRet = "海关查询明细";
                    break;
                case "6":
                    strRet = "海关稽核结果";
                    break;
                // Null, empty and unlisted codes all read as 其他.
                default:
                    strRet = "其他";
                    break;
            }
            return strRet;
        }
        /// <summary>
        /// 获取回执类型
        /// </summary>
        /// <param name="hzlx"></param>
        /// <returns></returns>
        public static HZLXType GetHZLX(string hzlx)
        {
            HZLXType type;
            // Null or unlisted codes fall to QTHZ, so every input yields a value.
            switch (hzlx)
            {
                case "0":
                    type = HZLXType.SBHZ;  //申报回执
                    break;
                case "1":
                    type = HZLXType.KKHZ; //扣款回执
                    break;
                case "2":
                    type = HZLXType.TZHZ; //通知
                    break;
                case "3":
                    type = HZLXType.YCHZ; //异常
                    break;
                case "4":
                    type = HZLXType.CXHZ; //撤消申报
                    break;
                case "5":
                    type = HZLXType.HGMX; //海关明细
                    break;
                case "6":
                    type = HZLXType.HGJG; //海关稽核结果回执
                    break;
                default:
                    type = HZLXType.QTHZ; //其他
                    break;
            }
            return type;
        }
	}
	   
    /// <summary>
	/// 申报项目信息
	/// </summary>
	public class HZSJBSBXMHSBXM
	{
		/// <summary>
		/// 申报项目代码
		/// </summary>
		public string SBXMDM;
		/// <summary>
		/// 申报项目监管代码
		/// </summary>
		public string SBXMJGDM;
		/// <summary>
		/// 申报项目监管名称
		/// </summary>
		public string SBXMJGMC;
	}
}
