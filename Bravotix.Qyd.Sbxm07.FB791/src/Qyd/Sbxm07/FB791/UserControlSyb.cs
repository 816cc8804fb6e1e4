using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB791
{
	/// <summary>
	/// 损益表（FB792）：the income page FormKjbbYSTL hosts beside the balance sheet (zenmetorSyb):
	/// the rows of the statement's LRB (StatementIncomePage).
	/// </summary>
	public class UserControlSyb : StatementIncomePage
	{
		public UserControlSyb() : base("FB792")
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
