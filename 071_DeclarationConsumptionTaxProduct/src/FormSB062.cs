using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB062;

namespace Declaration.ConsumptionTax.ProductionSales
{
	/// <summary>
	/// 小汽车消费税纳税申报表：the form the catalog names for SB062, which the source lacks; a consumption
	/// tax form (ConsumptionTaxTabForm) over a tab holding the part's page (消费税生产经营情况表). The
	/// source holds no main table for it, so its tax (SE) is written as 0. The return is saved as
	/// SB1_纳税人识别号_SB062_SB062_yyyyMM.xml in the outbox.
	/// </summary>
	public class FormSB062 : ConsumptionTaxTabForm
	{
		public FormSB062() : base("小汽车消费税纳税申报表", typeof(XfsxqcSB), ",FB069", 0)
		{
			AddTabPage(ProductionSalesReportControl.Instance);
		}
	}
}
