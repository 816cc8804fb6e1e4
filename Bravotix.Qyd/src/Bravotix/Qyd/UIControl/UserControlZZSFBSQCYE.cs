/*
 * Shows one table row per item in Items, with four balances read by reflection from SB_ZZSFBSQCYE
 * fields named item plus suffix. Setting null leaves an empty list with the plain title.
 */
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 增值税附表三期初余额（SB_ZZSFBSQCYE）：各项目（ZL、JT、XDFW、YZ、DXJC、DXZZ）按
	/// 一般（YB）、简易（JY）、出口（CK）、免税（MS）的期初余额。
	/// </summary>
	public class UserControlZZSFBSQCYE : UserControlHdList
	{
		private static readonly string[] Items = new string[] { "ZL", "JT", "XDFW", "YZ", "DXJC", "DXZZ" };

		public SB_ZZSFBSQCYE SB_ZZSFBSQCYE
		{
			set
			{
				ClearLists();
				ListView list = AddList(value == null ? "增值税附表三期初余额" : "增值税附表三期初余额（" + value.SSQ + "）",
					new string[] { "项目", "一般", "简易", "出口", "免税" });
				if(value == null)
					return;
				foreach(string item in Items)
				{
					string[] values = new string[5];
					values[0] = item;
					string[] suffixes = new string[] { "_YB", "_JY", "_CK", "_MS" };
					for(int i = 0; i < suffixes.Length; i++)
					{
						// Builds names such as "ZL_YB". Each item and suffix pair must exist as a
						// public field; a field that is not a string shows as an empty cell.
						FieldInfo info = typeof(SB_ZZSFBSQCYE).GetField(item + suffixes[i]);
						values[i + 1] = info.GetValue(value) as string;
					}
					list.Items.Add(new ListViewItem(values));
				}
				FitColumns(list);
			}
		}
	}
}
