using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    /// <summary>
    /// 损益表（FB522）：the income page FormKjbbqy hosts beside the balance sheet (zenmetorSyb):
    /// the 40 lines of the core's TypeSybBody (KjbbSybPage).
    /// </summary>
    public class UserControlSyb : KjbbSybPage
    {
        public UserControlSyb() : base("FB522")
        {
        }
    }
}
