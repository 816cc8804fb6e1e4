/*
 * Maps the SBHZ declaration summary: header fields with a total JE amount, the Count and ErrCount
 * elements, and an HZJL list of HZH rows. Each row carries item, tax and payment amounts, a
 * processing date, an authority and MSG.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Hz.Sbhz {
	[XmlRootAttribute("SBHZ")]
	public class DeclarationSummary {
		[XmlElementAttribute("SBXH")]
		public string DeclarationSerial;
		[XmlElementAttribute("HZHM")]
		public string SummaryNumber;
		[XmlElementAttribute("DZBSZHH")]
		public string ElectronicAccountId;
		[XmlElementAttribute("NSRSBH")]
		public string TaxpayerNumber;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		[XmlElementAttribute("SWJGMC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FSSJ")]
		public string SendTime;
		[XmlElementAttribute("HZNR")]
		public string SummaryContent;
		/// <summary>
		/// Held as a string like every amount here, so this mapping neither parses the total nor
		/// checks it against the rows' ZSJE and DZJE values.
		/// </summary>
		[XmlElementAttribute("JE")]
		public string Amount;
		public string Count;
		public string ErrCount;
		[XmlArrayAttribute("HZJL")]
		[XmlArrayItemAttribute("HZH", IsNullable=false)]
		public TypeHzRow[] Entries;
	}
	public class TypeHzRow {
		[XmlElementAttribute("BDDM")]
		public string ItemCode;
		[XmlElementAttribute("BDMC")]
		public string ItemName;
		[XmlElementAttribute("ZSJE")]
		public string TaxAmount;
		[XmlElementAttribute("DZJE")]
		public string PaymentAmount;
		[XmlElementAttribute("CLRQ")]
		public string ProcessDate;
		[XmlElementAttribute("JGDM")]
		public string AuthorityCode;
		[XmlElementAttribute("JGMC")]
		public string AuthorityName;
		public string MSG;
	}
}
