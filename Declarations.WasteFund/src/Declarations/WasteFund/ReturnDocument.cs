/*
 * Defines the XML layout of the saved declaration: a header, a summary section, two detail lists
 * and an optional CA signature. FormSB074.Save fills the header and signature, and UserControlJJSB
 * fills the other sections. Every value is a string, so number and date formatting is left to the
 * code that fills them in.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.AppForms;

namespace Declarations.WasteFund
{
	[XmlRoot("Dqdqdzcpcljjsb")]
	public class ReturnDocument
	{
		/// <summary>
		/// This field has no XmlElement attribute, so XmlSerializer writes it under its field name,
		/// Head.
		/// </summary>
		public DataHead Head;
		[XmlElement("FQDQDZSBZB")]
		public FundSummary Summary;
		/// <summary>
		/// Each list is written as a wrapper element holding one named element per row.
		/// </summary>
		[XmlArray("FQDQDZSBZBFB1"), XmlArrayItem("FQDQDZSBZBFB1ROW")]
		public SalesDetailRow[] SalesDetails;
		[XmlArray("FQDQDZSBZBFB2"), XmlArrayItem("FQDQDZSBZBFB2ROW")]
		public InventoryDetailRow[] InventoryDetails;
		/// <summary>
		/// Left null unless CA signing is on, and XmlSerializer omits a null field, so unsigned
		/// files have no CASign element.
		/// </summary>
		public CASign CASign;

		public ReturnDocument()
		{}
	}

	public class DataHead
	{
		[XmlElement("NSRSBH")]
		public string TaxpayerId;
		[XmlElement("NSRMC")]
		public string TaxpayerName;
		[XmlElement("SBBDM")]
		public string ReportCode;
		[XmlElement("SBBMC")]
		public string ReportName;
		[XmlElement("SBBLX")]
		public string ReportType;
		[XmlElement("SBNY")]
		public string ReportPeriod;
		[XmlElement("SSQS")]
		public string PeriodStart;
		[XmlElement("SSQZ")]
		public string PeriodEnd;
		[XmlElement("SBRQ")]
		public string ReportDate;
		[XmlElement("ZSXMDM")]
		public string TaxItemCode;
		[XmlElement("ZSXMMC")]
		public string TaxItemName;
		/// <summary>
		/// Save sets this after the control has written its sections.
		/// </summary>
		[XmlElement("SE")]
		public string TaxAmount;

		public DataHead()
		{
		}
	}

	//废弃电器电子产品处理基金申报表
	public class FundSummary
	{
		[XmlElement("ZSXM_DM")]
		public string TaxItemCode;//征收项目代码
		[XmlElement("BQHJYZ_JE")]
		public string CurrentPeriodPayableAmount;//本期合计应征金额
		[XmlElement("BQHJKC_JE")]
		public string CurrentPeriodDeductionAmount;//本期合计扣除金额
		[XmlElement("BQJZ_JE")]
		public string CurrentPeriodPaidAmount;
		[XmlElement("YYJ_JE")]
		public string PayableAmount;
		[XmlElement("SQJZ_JE")]
		public string PriorPeriodPaidAmount;
		[XmlElement("BQYJ_JE")]
		public string CurrentPeriodDueAmount;//本期应缴金额
		[XmlElement("BQJZXQ_JE")]
		public string CurrentPeriodRefundAmount;

		public FundSummary()
		{}
	}

	public class SalesDetailRow
	{
		[XmlElement("SBMX_XH")]
		public string DetailSequenceNo;//申报明细序号
		[XmlElement("ZSPM_DM")]
		public string ProductCode;//征收品目代码
		[XmlElement("SL")]
		public string Quantity;
		[XmlElement("BQXS_SL")]
		public string CurrentPeriodSalesQuantity;//本期销售数量
		[XmlElement("YZXS_SL")]
		public string TaxableSalesQuantity;
		[XmlElement("CKMZXS_SL")]
		public string ExportExemptSalesQuantity;//出口免征销售数量
		[XmlElement("BQYZ_JE")]
		public string CurrentPeriodPayableAmount;//本期应征金额

		public SalesDetailRow()
		{}
	}

	public class InventoryDetailRow
	{
		[XmlElement("SBMX_XH")]
		public string DetailSequenceNo;//申报明细序号
		[XmlElement("BQKC_SL")]
		public string CurrentPeriodInventoryQuantity;
		[XmlElement("JK_SL")]
		public string ImportQuantity;//进口数量
		[XmlElement("GNGJ_SL")]
		public string DomesticPurchaseQuantity;//国内购进数量
		[XmlElement("WTJGSH_SL")]
		public string ConsignedProcessingReturnQuantity;//委托加工收回数量
		[XmlElement("YZJJCPKDTH_SL")]
		public string TaxExemptReturnQuantity;
		[XmlElement("BQKC_JE")]
		public string CurrentPeriodInventoryAmount;

		public InventoryDetailRow()
		{}
	}
}
