using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    /// <summary>
    /// 会计报表（FB521，企业会计制度）：the form the catalog and the balance sheet name;
    /// a KjbbStatementForm over the core's Kjbb data: a tree of the balance sheet and the
    /// 损益表, checked before it saves SB0_电子报税帐户号_FB521_FB521_申报月份.xml.
    /// </summary>
    public class FormKjbbqy : KjbbStatementForm
    {
        /// <summary>
        /// 填报资产负债表
        /// </summary>
        private UserControlZcfzb zenmetorZcfzb = new UserControlZcfzb();

        /// <summary>
        /// 填报损益表
        /// </summary>
        private UserControlSyb zenmetorSyb = new UserControlSyb();

        public FormKjbbqy() : base("FB521", "FB522")
        {
            SetPages(zenmetorZcfzb, zenmetorSyb);
        }

        protected override void LinkPages()
        {
            zenmetorSyb.zenmetorZcfzb = zenmetorZcfzb;
            zenmetorZcfzb.zenmetorSyb = zenmetorSyb;
        }
    }
}
