namespace Invoices.DetailReporting
{
	/// <summary>
	/// 开票明细月度报送（FP003）：the catalog's form for the item; InvoiceSourceForm leaves its code
	/// and name to the forms derived from it ("由继承者进行声明"). Its data must cover exactly the
	/// month before the filing month (InvoiceSourceForm checks FP003 so).
	/// </summary>
	public class FormFP003 : InvoiceSourceForm
	{
		public override string ReportCode
		{
			get { return "FP003"; }
		}

		public override string ReportName
		{
			get { return "开票明细月度报送"; }
		}
	}
}
