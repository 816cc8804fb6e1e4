/*
 * Declares two XML shapes that share the root element TZ. Notice carries a declaration serial, a
 * summary number and notice content, while Voucher carries a voucher number and content. Because
 * the root name is the same, a document's type shows only in which child elements it carries.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Data.Hz {
	[XmlRootAttribute("TZ")]
	public class Notice {
		[XmlElementAttribute("DZBSZHH")]
		public string ElectronicAccountId;
		[XmlElementAttribute("NSRSBH")]
		public string TaxpayerNumber;
		[XmlElementAttribute("SBXH")]
		public string DeclarationSerial;
		[XmlElementAttribute("HZHM")]
		public string SummaryNumber;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		[XmlElementAttribute("SWJGDM")]
		public string AuthorityCode;
		[XmlElementAttribute("SWJGMC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FSSJ")]
		public string SendTime;
		[XmlElementAttribute("TZNR")]
		public string NoticeContent;
	}
	/// <summary>
	/// Reusing TZ means a serializer for this type also accepts a Notice document. Elements it does
	/// not map, such as TZNR, are skipped rather than failing the read.
	/// </summary>
	[XmlRootAttribute("TZ")]
	public class Voucher {
		[XmlElementAttribute("DZBSZHH")]
		public string ElectronicAccountId;
		[XmlElementAttribute("NSRSBH")]
		public string TaxpayerNumber;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		[XmlElementAttribute("SWJGDM")]
		public string AuthorityCode;
		[XmlElementAttribute("SWJGMC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FSSJ")]
		public string SendTime;
		[XmlElementAttribute("PZHM")]
		public string VoucherNumber;
		[XmlElementAttribute("PZNR")]
		public string VoucherContent;
	}
}
