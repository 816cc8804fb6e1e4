/*
 * Hosts a two-page statement form over Kjbb: a balance-sheet page and an income-statement page,
 * created as fields and handed to the base form. The overrides move data between the pages and a
 * Kjbb. SetNcs seeds the balance sheet from the prior month, ShowZenmetor loads a stored report
 * into both pages, and GetZenmetor builds a new report from them. Once LinkPages runs, each page
 * holds a reference to the other.
 */
using Bravotix.Qyd.Data.Zenmetor07.FB691;
using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm07.FB691
{
    /// <summary>
    /// 证券公司月度会计报表（FB691）：the form the catalog names; a statement form
    /// (StatementHostForm) over the core's FB691 data (Kjbb): a tree of the balance sheet
    /// (UserControlZcfzb) and the part's 利润表 (UserControlLrb), checked before it saves
    /// SB版本_电子报税帐户号_FB691_FB691_申报月份.xml in the outbox.
    /// </summary>
    public class FormFB691 : StatementHostForm
    {
        /// <summary>
        /// 填报资产负债表
        /// </summary>
        private UserControlZcfzb zenmetorZcfzb = new UserControlZcfzb();

        /// <summary>
        /// 填报利润表
        /// </summary>
        private UserControlLrb zenmetorSyb = new UserControlLrb();

        public FormFB691() : base("FB691", "FB692", "证券公司月度会计报表", "利润表", typeof(Kjbb))
        {
            SetPages(zenmetorZcfzb, zenmetorSyb);
        }

        /// <summary>上月报表对象</summary>
        public Kjbb PreMonthZenmetor
        {
            // Yields null when PreMonth is null or is not a Kjbb, since the as cast does not
            // throw.
            get { return PreMonth as Kjbb; }
        }

        protected override void LinkPages()
        {
            zenmetorSyb.zcfzb = zenmetorZcfzb;
            zenmetorZcfzb.zenmetorSyb = zenmetorSyb;
        }

        protected override void SetNcs(object preMonth)
        {
            // With no prior balance sheet, the opening-balance column is left as it is.
            if (((Kjbb)preMonth).Body.BalanceSheet != null)
                zenmetorZcfzb.SetNcs(((Kjbb)preMonth).Body.BalanceSheet);
        }

        protected override void ShowZenmetor(object zenmetor)
        {
            Kjbb kjbb = (Kjbb)zenmetor;
            if (kjbb.Body.BalanceSheet != null)
            {
                zenmetorZcfzb.SetZCFZB(kjbb.Body.BalanceSheet);
                zenmetorZcfzb.NewModified = false;
            }
            if (kjbb.Body.IncomeStatement != null)
            {
                zenmetorSyb.SetLRB(kjbb.Body.IncomeStatement);
                zenmetorSyb.NewModified = false;
            }
        }

        protected override object GetZenmetor()
        {
            Kjbb zenmetor = new Kjbb();
            zenmetor.Body = new AccountingReportBody691();
            zenmetor.Body.BalanceSheet = zenmetorZcfzb.GetZCFZB();
            // A null from either page stops the build, and the caller gets null rather than a
            // partial Kjbb.
            if (zenmetor.Body.BalanceSheet == null)
                return null;
            // The income page is given the balance sheet's period before GetLRB reads that page.
            zenmetorSyb.SetDateTimePickerSsq(zenmetorZcfzb.GetDateTimePickerSsq());
            zenmetor.Body.IncomeStatement = zenmetorSyb.GetLRB();
            return zenmetor.Body.IncomeStatement == null ? null : zenmetor;
        }
    }
}
