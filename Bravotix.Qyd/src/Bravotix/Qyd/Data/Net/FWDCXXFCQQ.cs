/*
 * Holds the fields of an outgoing request and turns them into an XML string by hand through
 * Serialize, always in the same element order.
 */
using System.Xml.Serialization;
using System.Text;
using System.Security;

namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// FWDCXXFCQQ 的摘要说明。
	/// </summary>
	public class FWDCXXFCQQ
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
		/// 报送月份
		/// </summary>
		public string BSYF;
		
		/// <summary>
		/// 满意度类型
		/// </summary>
		public string MYDLX;
		public string LXDH;
		public string LXR;
		public string BZ;
		public string CAXLH;
		public string SIGNSTR	;

		public string Serialize()
		{
			// The declaration names gb2312, but the result is a .NET string, so the bytes sent
			// depend on the encoding the caller writes it with.
			StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"gb2312\" ?><!--服务调查信息发送请求--><FWDCXXFCQQ>"); 
			// Escape returns null for null input, and concatenating null adds nothing, so a null
			// field becomes an empty element.
			sb.Append("<DZBSZHH>"+SecurityElement.Escape(DZBSZHH)+"</DZBSZHH>");
			sb.Append("<NSRSBH>"+SecurityElement.Escape(NSRSBH)+"</NSRSBH>");
			sb.Append("<BSYF>"+SecurityElement.Escape(BSYF)+"</BSYF>");
			sb.Append("<MYDLX>"+SecurityElement.Escape(MYDLX)+"</MYDLX>");
			sb.Append("<LXDH>"+SecurityElement.Escape(LXDH)+"</LXDH>");
			sb.Append("<LXR>"+SecurityElement.Escape(LXR)+"</LXR>");
			sb.Append("<BZ>"+SecurityElement.Escape(BZ)+"</BZ>");
			sb.Append("<CAXLH>"+SecurityElement.Escape(CAXLH)+"</CAXLH>");
			// BSND is added only when BSYF is longer than four characters and holds its first
			// four, e.g. "123456" gives "1234"; a four-character BSYF adds no BSND.
			if (BSYF !=null && BSYF.Length >4)
				sb.Append("<BSND>"+SecurityElement.Escape(BSYF.Substring(0,4))+"</BSND>");

			// SIGNSTR is left out when null but written as an empty element when it is an empty
			// string.
			if (SIGNSTR !=null)
				sb.Append("<SIGNSTR>"+SecurityElement.Escape(SIGNSTR) +"</SIGNSTR>");

			sb.Append("</FWDCXXFCQQ>");

			return sb.ToString();
		}
	}
}
