/*
 * Holds a reply parsed from an XML string and maps its FHDM code to an SBFSResult. Deserialize
 * first reads six elements under the document root through StaticLib.DereializeElement. If any
 * step throws, it falls back to StaticLib.DeserializeXmlFragment on the same string. The direct
 * path never sets SBXMH, so that array is left null there.
 */
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// SBFSXY 的摘要说明。
	/// </summary>
    public class SBFSXY
    {
        public static SBFSXY Deserialize(string xmlstring)
        {
            SBFSXY ret = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops LoadXml from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(xmlstring);
                // The object is created only after LoadXml succeeds, so a parse failure leaves ret
                // null until the fallback replaces it.
                ret = new SBFSXY();
                ret.DZBSZHH = StaticLib.DereializeElement(doc.DocumentElement, "DZBSZHH");
                ret.NSRSBH = StaticLib.DereializeElement(doc.DocumentElement, "NSRSBH");
                ret.SBXH = StaticLib.DereializeElement(doc.DocumentElement, "SBXH");
                ret.FHXX = StaticLib.DereializeElement(doc.DocumentElement, "FHXX");
                ret.FHDM = StaticLib.DereializeElement(doc.DocumentElement, "FHDM");
                ret.CWXX = StaticLib.DereializeElement(doc.DocumentElement, "CWXX");
            }
            catch
            {
                // Malformed XML or any failing element read lands here, and a partly filled object
                // from the first path is discarded in favour of the fallback result.
                ret = (SBFSXY)StaticLib.DeserializeXmlFragment(xmlstring,typeof(SBFSXY));
            }
            return ret;
        }

	    /// <summary>
		/// 电子报税证号
		/// </summary>
		public string DZBSZHH;
		
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string NSRSBH;
		
		/// <summary>
		/// 1057 开头
		/// </summary>
		public string SBXH;
		
		/// <summary>
		/// 反馈代码
		/// </summary>
		public string FHDM;

		/// <summary>
		/// 反馈信息
		/// </summary>
		public string FHXX;

		/// <summary>
		/// CWXX
		/// </summary>
		public string CWXX;

        public SBFSResult Result
        {
            get
            {
                var ret = SBFSResult.Unknown;
                // The codes are matched as single characters; "4", any other value and null all
                // give Unknown, e.g. "0000" gives Unknown rather than Success.
                switch(this.FHDM)
                {
                        case "0":
                        ret = SBFSResult.Success;
                        break;
                        case "1":
                        ret = SBFSResult.InvalidSign;
                        break;
                        case "2":
                        ret = SBFSResult.InvalidCA;
                        break;
                        case "3":
                        ret = SBFSResult.CFSB;
                        break;
                        case "4":
                        ret = SBFSResult.Unknown;
                        break;
                }
                return ret;
            }
        }
		/// <summary>
		/// 申报项目信息
		/// </summary>
		[XmlArrayItemAttribute("SBXM", typeof(SBFSXYSBXMHSBXM), IsNullable=false)]
		public SBFSXYSBXMHSBXM[] SBXMH;
	}
}
