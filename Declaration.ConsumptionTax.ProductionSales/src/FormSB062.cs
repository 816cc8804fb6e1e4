using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB062;

namespace Declaration.ConsumptionTax.ProductionSales
{
    /// <summary>
    /// 小汽车消费税纳税申报表：the form the catalog names for SB062; a consumption
    /// tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (the main table
    /// UserControlXqcXfs, 消费税生产经营情况表). The return is saved as
    /// SB1_纳税人识别号_SB062_SB062_yyyyMM.xml in the outbox.
    /// </summary>
    public class FormSB062 : ConsumptionTaxTabForm
    {
        public FormSB062() : base("小汽车消费税纳税申报表", typeof(XfsxqcSB), ",FB069", 1)
        {
            AddTabPage(UserControlXqcXfs.Instance);
            AddTabPage(ProductionSalesReportControl.Instance);
        }

        /// <summary>本期应补（退）税额（申报表的税额）</summary>
        protected override decimal Tax
        {
            get { return UserControlXqcXfs.Instance.Tax; }
        }
    }
}
