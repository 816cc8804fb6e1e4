using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB671
{
    /// <summary>
    /// 利润表：the rows of the statement's LRB (行次, 项目, 本月数 BYS, 本年累计数 BNLJS).
    /// </summary>
    public class UserControlLRB : StatementTablePage
    {
        public UserControlLRB() : base("利润表", "FB672", "LRB", "LrbHead", "LrbRow", new string[] { "BYS", "BNLJS" }, "本月数", "本年累计数")
        {
        }
    }
}
