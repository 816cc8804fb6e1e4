/*
 * Maps the SBCXHZ query summary: header fields about the taxpayer, the authority and the send
 * time, then counts and an HZJL element. Its HZH entries use this namespace's own TypeHzRow, which
 * is distinct from the TypeHzRow classes in the Kkhz and Sbhz namespaces.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Hz.Sbcxhz {
	[XmlRootAttribute("SBCXHZ")]
	public class DeclarationQuerySummary {
		[XmlElementAttribute("DZBSZHH")]
		public string ElectronicAccountId;
		[XmlElementAttribute("NSRSBH")]
		public string TaxpayerNumber;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		[XmlElementAttribute("HZHM")]
		public string SummaryNumber;
		[XmlElementAttribute("SWJGMC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FSSJ")]
		public string SendTime;
		[XmlElementAttribute("HZNR")]
		public string SummaryContent;
		public string Count;
		public string ErrCount;
		[XmlArrayAttribute("HZJL")]
		[XmlArrayItemAttribute("HZH", IsNullable=false)]
		public TypeHzRow[] Entries;
	}
	public class TypeHzRow {
		[XmlElementAttribute("SBXH")]
		public string DeclarationSerial;
		[XmlElementAttribute("BDDM")]
		public string ItemCode;
		[XmlElementAttribute("BDMC")]
		public string ItemName;
		[XmlElementAttribute("CLRQ")]
		public string ProcessDate;
		[XmlElementAttribute("JGDM")]
		public string AuthorityCode;
		[XmlElementAttribute("JGMC")]
		public string AuthorityName;
		/// <summary>
		/// Has no attribute, so it reads and writes an element named MSG alongside each row's
		/// declaration serial and processing date.
		/// </summary>
		public string MSG;
	}
}
