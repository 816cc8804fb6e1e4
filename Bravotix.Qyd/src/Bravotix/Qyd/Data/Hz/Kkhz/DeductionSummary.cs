/*
 * Describes the KKHZ summary document as XML-mapped fields. Header values cover the taxpayer, the
 * authority and the bank, followed by an HZJL element that holds one HZH entry per TypeHzRow.
 * Every value is a string, so no number or date is checked while reading or writing.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Hz.Kkhz {
	[XmlRootAttribute("KKHZ")]
	public class KKHZ {
		[XmlElementAttribute("DZBSZHH")]
		public string ElectronicAccountId;
		[XmlElementAttribute("NSRSBH")]
		public string TaxpayerNumber;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		[XmlElementAttribute("SBXH")]
		public string DeclarationSerial;
		[XmlElementAttribute("HZHM")]
		public string SummaryNumber;
		[XmlElementAttribute("SWJGMC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FSSJ")]
		public string SendTime;
		[XmlElementAttribute("HZNR")]
		public string SummaryContent;
		[XmlElementAttribute("YHMC")]
		public string BankName;
		[XmlElementAttribute("YHZH")]
		public string BankAccount;
		/// <summary>
		/// Without an attribute, these fields serialize under their own names, Count and ErrCount,
		/// and they still hold text rather than numbers.
		/// </summary>
		public string Count;
		public string ErrCount;
		[XmlArrayAttribute("HZJL")]
		[XmlArrayItemAttribute("HZH", IsNullable=false)]
		public TypeHzRow[] HZJL;
	}
	public class TypeHzRow {
		/// <summary>
		/// As a const, this format is not serialized. KKRQ stays a raw string, so any code that
		/// parses or fills that field must apply the format itself.
		/// </summary>
		public const string KKRQFormatString="yyyyMMdd HHmmss";
		[XmlElementAttribute("BDDM")]
		public string ItemCode;
		[XmlElementAttribute("BDMC")]
		public string ItemName;
		[XmlElementAttribute("SZMC")]
		public string TaxTypeName;
		[XmlElementAttribute("SPHM")]
		public string ReceiptNumber;
		[XmlElementAttribute("JE")]
		public string JE;
		[XmlElementAttribute("KPRQ")]
		public string InvoiceDate;
		[XmlElementAttribute("KKRQ")]
		public string KKRQ;
		[XmlElementAttribute("JGDM")]
		public string AuthorityCode;
		[XmlElementAttribute("JGMC")]
		public string AuthorityName;
	}
}
