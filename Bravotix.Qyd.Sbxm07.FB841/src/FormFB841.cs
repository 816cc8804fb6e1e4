using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB841
{
    /// <summary>
    /// 会计报表（FB841）：the form the catalog names for the item, over the
    /// statement's data (Kjbb: 资产负债表 ZCFZB and 利润表 LRB): this form (StatementTabForm) hosts
    /// one page for each and saves them into SB版本_纳税人识别号_FB841_FB841_申报月份.xml in the outbox.
    /// </summary>
    public class FormFB841 : StatementTabForm
    {
        public FormFB841() : base("会计报表", "FB841,FB842", "会计报表(资产负债表),会计报表(利润表)", typeof(Kjbb))
        {
            AddTabPage(new UserControlZCFZB());
            AddTabPage(new UserControlLRB());
        }
    }
}
