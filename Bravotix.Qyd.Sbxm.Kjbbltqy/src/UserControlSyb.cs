using Bravotix.Qyd.Sbxm.KjbbXqyNew;

namespace Bravotix.Qyd.Sbxm.Kjbbltqy
{
	/// <summary>
	/// 损益表（FB502）：the income page FormKjbbltqy hosts beside the balance sheet (zenmetorSyb):
	/// the 40 lines of the core's TypeSybBody (KjbbSybPage).
	/// </summary>
	public class UserControlSyb : KjbbSybPage
	{
		public UserControlSyb() : base("FB502")
		{
		}
	}
}
