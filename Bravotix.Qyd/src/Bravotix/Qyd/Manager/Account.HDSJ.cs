/*
 * Drops the cached assessment objects by reflection, setting to null every private instance field
 * of Account typed in Data.Hd or Data.Hd07.
 */
using System.Reflection;

namespace Bravotix.Qyd.Manager
{
	public partial class Account
	{
		/// <summary>
		/// 核定数据下载后：丢掉已读入的核定数据（Data.Hd、Data.Hd07 的各个对象），下次从新文件读。
		/// </summary>
		public void ClearHDSJCache()
		{
			foreach(FieldInfo field in typeof(Account).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				string ns = field.FieldType.Namespace;
				if(ns == "Bravotix.Qyd.Data.Hd" || ns == "Bravotix.Qyd.Data.Hd07")
					field.SetValue(this, null);
			}
		}
	}
}
