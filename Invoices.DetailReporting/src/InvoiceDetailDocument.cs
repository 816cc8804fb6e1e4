using System.Xml.Serialization;

namespace Invoices.DetailReporting
{
	/// <summary>
	/// 开票明细报送表（FP002、FP003）：InvoiceSourceForm saves it beside the
	/// invoicing data file it reports (the attachment) and reads it back by type name. The
	/// element names are the codes the file's own values come from (the summary of the invoicing
	/// data: InvoiceSummary's ZPFS ... JXFS, JLS; its head's SCSJ).
	/// </summary>
	[XmlRoot("Kpmxbs", Namespace = "", IsNullable = false)]
	public class InvoiceDetailDocument
	{
		public KpmxbsHead Head;
		[XmlElement("FJ")]
		public AttachmentSet Attachments;
	}

	public class KpmxbsHead
	{
		/// <summary>纳税人识别号</summary>
		[XmlElement("NSRSBH")]
		public string TaxpayerId;
		/// <summary>纳税人名称</summary>
		[XmlElement("NSRMC")]
		public string TaxpayerName;
		/// <summary>表单代码</summary>
		[XmlElement("SBBDM")]
		public string ReportCode;
		/// <summary>表单名称</summary>
		[XmlElement("SBBMC")]
		public string ReportName;
		/// <summary>申报年月（yyyyMM）</summary>
		[XmlElement("SBNY")]
		public string ReportMonth;
		/// <summary>开票开始日期（yyyyMMdd）</summary>
		[XmlElement("SSQS")]
		public string PeriodStart;
		/// <summary>开票截止日期（yyyyMMdd）</summary>
		[XmlElement("SSQZ")]
		public string PeriodEnd;
		/// <summary>报送日期（yyyyMMdd）</summary>
		[XmlElement("SBRQ")]
		public string ReportDate;
	}

	/// <summary>报送的附件</summary>
	public class AttachmentSet
	{
		/// <summary>开票明细数据文件</summary>
		[XmlElement("FJXX")]
		public AttachmentInfo Primary;
	}

	public class AttachmentInfo
	{
		/// <summary>附件名称</summary>
		[XmlElement("FJMC")]
		public string AttachmentName;
		/// <summary>记录数</summary>
		[XmlElement("JLS")]
		public string RecordCount;
		/// <summary>附件文件名（与报送表在同一目录）</summary>
		[XmlElement("PATH")]
		public string PATH;
		/// <summary>所属年月</summary>
		[XmlElement("SSNY")]
		public string SSNY;
		/// <summary>数据文件的生成时间</summary>
		[XmlElement("SCSJ")]
		public string CreatedTime;
		/// <summary>正票份数</summary>
		[XmlElement("ZPFS")]
		public string ZipMethod;
		/// <summary>正票金额</summary>
		[XmlElement("ZPJE")]
		public string ZipSize;
		/// <summary>退票份数</summary>
		[XmlElement("TPFS")]
		public string ImageMethod;
		/// <summary>退票金额</summary>
		[XmlElement("TPJE")]
		public string ImageSize;
		/// <summary>废票份数</summary>
		[XmlElement("FPFS")]
		public string InvoiceMethod;
		/// <summary>遗失份数</summary>
		[XmlElement("YSFS")]
		public string PaymentMethod;
		/// <summary>缴销份数</summary>
		[XmlElement("JXFS")]
		public string TaxMethod;
	}
}
