using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB741
{
	/// <summary>
	/// 民间非营利组织 业务活动表（FB742）：the rows of the statement's YWHDB (行次, 项目, then 本月数
	/// and 本年累计数, each 非限定性, 限定性 and 合计), hosted by FormFB741 beside the part's
	/// balance sheet.
	/// </summary>
	public class UserControlYWHDB : StatementTablePage
	{
		public UserControlYWHDB() : base("业务活动表", "FB742", "YWHDB", "YwhdbHead", "YwhdbRow",
			new string[] { "BYSFXDX", "BYSXDX", "BYSHJ", "BNLJSFXDX", "BNLJSXDX", "BNLJSHJ" },
			"本月非限定性", "本月限定性", "本月合计", "本年累计非限定性", "本年累计限定性", "本年累计合计")
		{
		}
	}
}
