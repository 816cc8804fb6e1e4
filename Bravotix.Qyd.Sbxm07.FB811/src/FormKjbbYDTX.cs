using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm07.FB811
{
    /// <summary>
    /// 邮电通信企业会计报表（FB811）：the form the catalog and the balance sheet name;
    /// a statement form (StatementHostForm) as the sibling FormKjbbYSTL (046): a tree of the
    /// balance sheet and the 损益表, checked before it saves SB版本_电子报税帐户号_FB811_FB811_申报月份.xml
    /// in the outbox.
    /// </summary>
    public class FormKjbbYDTX : StatementHostForm
    {
        /// <summary>
        /// 填报资产负债表
        /// </summary>
        private UserControlZcfzb zenmetorZcfzb = new UserControlZcfzb();

        /// <summary>
        /// 填报损益表
        /// </summary>
        private UserControlSyb zenmetorSyb = new UserControlSyb();

        public FormKjbbYDTX() : base("FB811", "FB812", "邮电通信企业会计报表", "损益表", typeof(Kjbb))
        {
            SetPages(zenmetorZcfzb, zenmetorSyb);
        }

        /// <summary>上月报表对象</summary>
        public Kjbb PreMonthZenmetor
        {
            get { return PreMonth as Kjbb; }
        }

        protected override void LinkPages()
        {
            zenmetorSyb.zenmetorZcfzb = zenmetorZcfzb;
            zenmetorZcfzb.zenmetorSyb = zenmetorSyb;
        }

        protected override void SetNcs(object preMonth)
        {
            if (((Kjbb)preMonth).Body.ZCFZB != null)
                zenmetorZcfzb.SetNcs(((Kjbb)preMonth).Body.ZCFZB);
        }

        protected override void ShowZenmetor(object zenmetor)
        {
            Kjbb kjbb = (Kjbb)zenmetor;
            if (kjbb.Body.ZCFZB != null)
            {
                zenmetorZcfzb.SetZCFZB(kjbb.Body.ZCFZB);
                zenmetorZcfzb.NewModified = false;
            }
            if (kjbb.Body.LRB != null)
            {
                zenmetorSyb.SetSYB(kjbb.Body.LRB);
                zenmetorSyb.NewModified = false;
            }
        }

        protected override object GetZenmetor()
        {
            Kjbb zenmetor = new Kjbb();
            zenmetor.Body = new Body();
            zenmetor.Body.ZCFZB = zenmetorZcfzb.GetZCFZB();
            if (zenmetor.Body.ZCFZB == null)
                return null;
            zenmetorSyb.SetDateTimePickerSsq(zenmetorZcfzb.GetDateTimePickerSsq());
            zenmetor.Body.LRB = zenmetorSyb.GetSYB();
            return zenmetor.Body.LRB == null ? null : zenmetor;
        }
    }
}
