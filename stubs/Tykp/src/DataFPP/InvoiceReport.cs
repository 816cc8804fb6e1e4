// Stand-in for the invoicing software's invoice-data file (Tykp.Qyd.SBSJCheck.DataFPP), as
// part 053 uses it: the classes that file is read into and written back from
// (XmlSerializer, the fields as XML elements).
using System.Xml.Serialization;

namespace Tykp.Qyd.SBSJCheck.DataFPP
{
	/// <summary>
	/// 开票软件导出的开票明细数据：表头、发票使用汇总、开具的发票、遗失发票、缴销发票。
	/// </summary>
	public class InvoiceReport
	{
		public InvoiceReportHead Head;
		/// <summary>
		/// 发票使用汇总
		/// </summary>
		public InvoiceSummary FPSY;
		/// <summary>
		/// 开具的发票，按开票种类分组
		/// </summary>
		public InvoiceIssueSection KP;
		/// <summary>
		/// 遗失发票
		/// </summary>
		public YSFPSection YSFP;
		/// <summary>
		/// 缴销发票
		/// </summary>
		public JXFPSection JXFP;
	}

	public class InvoiceReportHead
	{
		/// <summary>
		/// 纳税人识别号
		/// </summary>
		public string NSRSBH;
		/// <summary>
		/// 生成时间
		/// </summary>
		public string SCSJ;
	}

	/// <summary>
	/// 发票使用汇总。份数、金额都以文本保存；起止时间为 yyyyMMdd HH:mm:ss。
	/// </summary>
	public class InvoiceSummary
	{
		/// <summary>
		/// 开始时间
		/// </summary>
		public string KSSJ;
		/// <summary>
		/// 截止时间
		/// </summary>
		public string JSSJ;
		/// <summary>
		/// 正票份数
		/// </summary>
		public string ZPFS;
		/// <summary>
		/// 正票金额
		/// </summary>
		public string ZPJE;
		/// <summary>
		/// 退票份数
		/// </summary>
		public string TPFS;
		/// <summary>
		/// 退票金额
		/// </summary>
		public string TPJE;
		/// <summary>
		/// 废票份数
		/// </summary>
		public string FPFS;
		/// <summary>
		/// 遗失份数
		/// </summary>
		public string YSFS;
		/// <summary>
		/// 缴销份数
		/// </summary>
		public string JXFS;
		/// <summary>
		/// 记录数
		/// </summary>
		public string JLS;
	}

	/// <summary>
	/// 开具的发票：RecNum 为开票种类数。
	/// </summary>
	public class InvoiceIssueSection
	{
		public string RecNum;
		[XmlElement("KPZL")]
		public InvoiceCategoryRecord[] KPZL;
	}

	/// <summary>
	/// 一个开票种类的发票：RecNum 为发票张数。
	/// </summary>
	public class InvoiceCategoryRecord
	{
		/// <summary>
		/// 开票种类代码
		/// </summary>
		public string KPZLDM;
		public string RecNum;
		[XmlArrayItem("Row")]
		public InvoiceIssueRecord[] DataRows;
	}

	public class InvoiceIssueRecord
	{
		/// <summary>
		/// 发票代码
		/// </summary>
		public string FPDM;
		/// <summary>
		/// 发票号码
		/// </summary>
		public string FPHM;
	}

	public class YSFPSection
	{
		public string RecNum;
		[XmlArrayItem("Row")]
		public YSFPRow[] DataRows;
	}

	/// <summary>
	/// 一段发票：发票代码及号码起止。
	/// </summary>
	public class InvoiceRangeRow
	{
		public string FPDM;
		public string FPHS;
		public string FPHZ;
	}

	/// <summary>
	/// 遗失发票
	/// </summary>
	public class YSFPRow : InvoiceRangeRow
	{
	}

	public class JXFPSection
	{
		public string RecNum;
		[XmlArrayItem("Row")]
		public JXFPRow[] DataRows;
	}

	/// <summary>
	/// 缴销发票
	/// </summary>
	public class JXFPRow : InvoiceRangeRow
	{
	}
}
