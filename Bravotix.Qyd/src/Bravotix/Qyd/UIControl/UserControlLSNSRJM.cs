/*
 * Shows the WS_LSNSRJM rows in one list. Fields and headers pair by position, thirteen each, and
 * the last seven headers are the field names themselves.
 */
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>临时纳税人减免文书（WS_LSNSRJM）</summary>
	public class UserControlLSNSRJM : UserControlHdList
	{
		public WS_LSNSRJM WS_LSNSRJM
		{
			set
			{
				ClearLists();
				string[] fields = new string[] { "LSNSRDM", "LSNSRMC", "ZSXMDM_MC", "ZSPMDM_MC", "SSRQS", "SSRQZ", "JMSL", "ZFRMC", "YB", "ZJJE", "HTQZRQ", "HTYXRQ", "ZFRQ" };
				System.Windows.Forms.ListView list = AddList("临时纳税人减免文书", new string[] { "临时纳税人代码", "临时纳税人名称", "征收项目", "征收品目",
					"所属期起", "所属期止", "JMSL", "ZFRMC", "YB", "ZJJE", "HTQZRQ", "HTYXRQ", "ZFRQ" });
				if(value != null)
					AddRows(list, value.LSNSRJM, fields);
			}
		}
	}
}
