/*
 * Shows one list of the DJ_CJBBZ rows with their start and end months; a null value leaves only
 * the headers.
 */
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>补充资料核定（DJ_CJBBZ）：要报送的报表和报送的起止年月</summary>
	public class UserControlCJBBZ : UserControlHdList
	{
		public DJ_CJBBZ DJ_CJBBZ
		{
			set
			{
				ClearLists();
				System.Windows.Forms.ListView list = AddList("补充资料核定", new string[] { "报表代码", "报表名称", "起始报送年月", "终止报送年月" });
				if(value != null)
					AddRows(list, value.CJBBZ, new string[] { "BBDM", "BBMC", "QSBSNY", "ZZBSNY" });
			}
		}
	}
}
