/*
 * XML mapping for a short SB074 record: taxpayer id, period start and end, and an SYS list of rows
 * that each give a product code, an inventory quantity and an amount.
 */
using System.Xml.Serialization;
using Bravotix.Qyd.Data;

namespace Declarations.WasteFund
{
	/// <summary>
	/// SB074    废弃电器电子产品处理基金申报数据
	/// </summary>
	[XmlRoot("SB_SB074")]
	public class ReportData
	{
		[XmlElement("NSRSBM")]
		public string TaxpayerId;
		[XmlElement("SSQS")]
		public string PeriodStart;
		[XmlElement("SSQZ")]
		public string PeriodEnd;
		[XmlArray("SYS")]
		public Row[] Products;
		public ReportData()
		{ }
	}
	public class Row
	{
		[XmlElement("ZSPMDM")]
		public string ProductCode;
		[XmlElement("KCSL")]
		public string InventoryQuantity;
		[XmlElement("JE")]
		public string Amount;
		public Row()
		{}
	}
}
