using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm.Kjbbysqy
{
    /// <summary>
    /// 会计报表（FB561，运输企业）：the form the catalog and the balance sheet name;
    /// a KjbbStatementForm over the core's Kjbb data: a tree of the balance sheet and the
    /// 损益表, checked before it saves SB0_电子报税帐户号_FB561_FB561_申报月份.xml.
    /// </summary>
    public class FormKjbbysqy : KjbbStatementForm
    {
        /// <summary>
        /// 填报资产负债表
        /// </summary>
        private UserControlZcfzb zenmetorZcfzb = new UserControlZcfzb();

        /// <summary>
        /// 填报损益表
        /// </summary>
        private UserControlSyb zenmetorSyb = new UserControlSyb();

        public FormKjbbysqy() : base("FB561", "FB562")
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
