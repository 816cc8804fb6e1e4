using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB801
{
    /// <summary>
    /// 损益表（FB802）：the income page the form hosts beside the balance sheet (zenmetorSyb):
    /// the rows of the statement's LRB (StatementIncomePage).
    /// </summary>
    public class UserControlSyb : StatementIncomePage
    {
        public UserControlSyb() : base("FB802")
        {
        }

        /// <summary>填入保存的损益表</summary>
        public void SetSYB(LrbBody lrb)
        {
            ReadLrb(lrb);
        }

        /// <summary>取得要保存的损益表</summary>
        public LrbBody GetSYB()
        {
            return WriteLrb(new LrbBody());
        }
    }
}
