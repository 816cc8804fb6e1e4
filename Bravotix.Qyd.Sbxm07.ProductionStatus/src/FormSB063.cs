using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB063;

namespace Bravotix.Qyd.Sbxm07.ProductionStatus
{
    /// <summary>
    /// 其他应税消费品消费税纳税申报表：the form the catalog names for SB063; a
    /// consumption tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (the main table
    /// UserControlQtysxfpXfs, 本期准予扣除税额计算表, 准予扣除消费税凭证明细表, 生产经营情况表). The deduction
    /// page carries its total to the main table itself (setBQZKE). The return is saved as
    /// SB1_纳税人识别号_SB063_SB063_yyyyMM.xml in the outbox.
    /// </summary>
    public class FormSB063 : ConsumptionTaxTabForm
    {
        public FormSB063() : base("其他应税消费品消费税纳税申报表", typeof(XfsqtxfpSB), ",FB065,FB066,FB070", 1)
        {
            AddTabPage(UserControlQtysxfpXfs.Instance);
            AddTabPage(UserControlQtysxfpXfsKce.Instance);
            AddTabPage(ConsumptionTaxVoucherDetailGrid.Instance);
            AddTabPage(ProductionOperationStatusControl.Instance);
        }

        /// <summary>本期应补（退）税额（申报表的税额）</summary>
        protected override decimal Tax
        {
            get { return UserControlQtysxfpXfs.Instance.Tax; }
        }
    }
}
