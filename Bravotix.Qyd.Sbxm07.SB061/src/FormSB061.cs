using System;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data.Zenmetor07.SB061;

namespace Bravotix.Qyd.Sbxm07.SB061
{
    /// <summary>
    /// 成品油消费税纳税申报表：the form the catalog names for SB061; a consumption
    /// tax form (ConsumptionTaxTabForm) over tabs holding the part's pages (the main table
    /// UserControlCpyXfs, 本期准予扣除税额计算表, 本期减（免）税额计算表, 成品油销售明细表). The two calculation
    /// pages carry their totals to the main table when they change (OnInterCalculation), as
    /// FormSB071 wires its reductions page. The return is saved as
    /// SB1_纳税人识别号_SB061_SB061_yyyyMM.xml in the outbox.
    /// </summary>
    public class FormSB061 : ConsumptionTaxTabForm
    {
        public FormSB061() : base("成品油消费税纳税申报表", typeof(XfsCPYSB), ",FB062,FB075,FB064", 1)
        {
            AddTabPage(UserControlCpyXfs.Instance);
            AddTabPage(UserControlQualifiedDeduction.Instance);
            AddTabPage(UserControlJM.Instance);
            AddTabPage(UserControlCpyXsMx.Instance);
            UserControlQualifiedDeduction.Instance.OnInterCalculation += new EventHandler(QualifiedDeduction_OnInterCalculation);
            UserControlJM.Instance.OnInterCalculation += new EventHandler(JM_OnInterCalculation);
        }

        /// <summary>本期应补（退）税额（申报表的税额）</summary>
        protected override decimal Tax
        {
            get { return UserControlCpyXfs.Instance.Tax; }
        }

        private void QualifiedDeduction_OnInterCalculation(object sender, EventArgs e)
        {
            UserControlCpyXfs.Instance.SetSpecialDeduction(UserControlQualifiedDeduction.Instance.Deduction);
        }

        private void JM_OnInterCalculation(object sender, EventArgs e)
        {
            UserControlCpyXfs.Instance.SetDeduction(UserControlJM.Instance.JM);
        }
    }
}
