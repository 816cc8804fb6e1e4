using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm.Kjbbysqy
{
    /// <summary>
    /// 损益表（FB562）：the income page FormKjbbysqy hosts beside the balance sheet (zenmetorSyb):
    /// the 40 lines of the core's TypeSybBody (KjbbSybPage).
    /// </summary>
    public class UserControlSyb : KjbbSybPage
    {
        public UserControlSyb() : base("FB562")
        {
        }
    }
}
