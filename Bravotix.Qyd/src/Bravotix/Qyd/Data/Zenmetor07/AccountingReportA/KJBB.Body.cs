/*
 * Maps the body of an accounting report with no root class of its own. `KjbbHead` maps
 * English-named fields to the short XML element names. `ReportBody` pairs a balance sheet
 * (`ZCFZB`) with a profit statement (`SYB`). Each statement holds one head and one row, and each
 * row is a flat set of string cells. The profit row has `A1`–`A18` and `B1`–`B18`; the balance row
 * has `A1`–`A37` and `B1`–`B37`.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.AccountingReportA
{
    using System.Xml.Serialization;

    [XmlTypeAttribute(Namespace="")]
	public class KjbbHead 
	{
		/// <summary>
		/// Only the attribute strings fix the wire format. The C# names can change freely, but
		/// editing a string here breaks files written with the old name.
		/// </summary>
		[XmlElement("NSRSBH")]
		public string TaxpayerId;
		[XmlElement("NSRMC")]
		public string TaxpayerName;
		[XmlElement("SBBDM")]
		public string ReturnFormCode;
		[XmlElement("SBBMC")]
		public string ReturnFormName;
		[XmlElement("SBBLX")]
		public string ReturnFormType;
		[XmlElement("SBNY")]
		public string ReturnPeriod;
		[XmlElement("SSQS")]
		public string PeriodStart;
		[XmlElement("SSQZ")]
		public string PeriodEnd;
		[XmlElement("SBRQ")]
		public string FilingDate; 
		[XmlElement("ZSXMDM")]
		public string TaxItemCode;
		[XmlElement("ZSXMMC")]
		public string TaxItemName;
		[XmlElement("SE")]
		public string TaxAmount;
	}

	/// <summary>
	/// These fields carry no attributes, so each is written under its own field name in declaration
	/// order. Renaming or reordering them changes the XML. A field left null is omitted from the
	/// output rather than written empty.
	/// </summary>
	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatementRow
	{
		public string A1;
		public string A2;
		public string A3;
		public string A4;
		public string A5;
		public string A6;
		public string A7;
		public string A8;
		public string A9;
		public string A10;
		public string A11;
		public string A12;
		public string A13;
		public string A14;
		public string A15;
		public string A16;
		public string A17;
		public string A18;
		public string B1;
		public string B2;
		public string B3;
		public string B4;
		public string B5;
		public string B6;
		public string B7;
		public string B8;
		public string B9;
		public string B10;
		public string B11;
		public string B12;
		public string B13;
		public string B14;
		public string B15;
		public string B16;
		public string B17;
		public string B18;
	}

	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatementHead
	{
		public string FBDM;
		public string NSRNM;
		public string NSRSBH;
		public string BZDW;
		public string ZGBM;
		public string SSNY;
	}

	[XmlTypeAttribute(Namespace="")]
	public class ProfitStatement
	{
		/// <summary>
		/// The XML element is `SybHead` even though the field is called `LrbHead`. Reading and
		/// writing follow the attribute, not the field name.
		/// </summary>
		[XmlElementAttribute("SybHead")]
		public ProfitStatementHead LrbHead;

		[XmlElementAttribute("SybRow")]
		public ProfitStatementRow LrbRow;
	}

	/// <summary>
	/// The serializer emits all `A` cells first (`A1`–`A37`) and then all `B` cells (`B1`–`B37`),
	/// following declaration order.
	/// </summary>
	[XmlTypeAttribute(Namespace="")]
	public class BalanceSheetRow
	{
		public string A1;
		public string A2;
		public string A3;
		public string A4;
		public string A5;
		public string A6;
		public string A7;
		public string A8;
		public string A9;
		public string A10;
		public string A11;
		public string A12;
		public string A13;
		public string A14;
		public string A15;
		public string A16;
		public string A17;
		public string A18;
		public string A19;
		public string A20;
		public string A21;
		public string A22;
		public string A23;
		public string A24;
		public string A25;
		public string A26;
		public string A27;
		public string A28;
		public string A29;
		public string A30;
		public string A31;
		public string A32;
		public string A33;
		public string A34;
		public string A35;
		public string A36;
		public string A37;
		public string B1;
		public string B2;
		public string B3;
		public string B4;
		public string B5;
		public string B6;
		public string B7;
		public string B8;
		public string B9;
		public string B10;
		public string B11;
		public string B12;
		public string B13;
		public string B14;
		public string B15;
		public string B16;
		public string B17;
		public string B18;
		public string B19;
		public string B20;
		public string B21;
		public string B22;
		public string B23;
		public string B24;
		public string B25;
		public string B26;
		public string B27;
		public string B28;
		public string B29;
		public string B30;
		public string B31;
		public string B32;
		public string B33;
		public string B34;
		public string B35;
		public string B36;
		public string B37;
	}

	[XmlTypeAttribute(Namespace="")]
	public class BalanceSheetHead
	{
		public string FBDM;
		public string NSRNM;
		public string NSRSBH;
		public string BZDW;
		public string ZGBM;
		public string SSRQ;
	}

	[XmlTypeAttribute(Namespace="")]
	public class BalanceSheet
	{
		[XmlElementAttribute("ZcfzbHead")]
		public BalanceSheetHead ZcfzbHead;

		[XmlElementAttribute("ZcfzbRow")]
		public BalanceSheetRow ZcfzbRow;
	}

	[XmlTypeAttribute(Namespace="")]
	public class ReportBody
	{
		[XmlElementAttribute("ZCFZB")]
		public BalanceSheet ZCFZB;

		/// <summary>
		/// The `LRB` field is written as `SYB`, matching the `SybHead` and `SybRow` names used
		/// inside `ProfitStatement`.
		/// </summary>
		[XmlElementAttribute("SYB")]
		public ProfitStatement LRB;
	}
}
