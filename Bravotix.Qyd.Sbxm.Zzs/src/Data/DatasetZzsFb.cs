using System;
using System.Data;

namespace Bravotix.Qyd.Sbxm.Zzs.Data
{
	/// <summary>
	/// 增值税附表数据集：TableCpy, the rows of the fuel purchase, sale and stock detail (FB015) as
	/// the page's grid shows them, a fuel grade ("代码 名称") and its eighteen figures (第1列 to
	/// 第18列), for UserControlCpy.
	/// </summary>
	public class DatasetZzsFb : DataSet
	{
		private DataTable tableCpy;

		public DatasetZzsFb()
		{
			DataSetName = "DatasetZzsFb";
			tableCpy = new DataTable("TableCpy");
			tableCpy.Columns.Add("油品型号", typeof(string));
			for (int i = 1; i <= 18; i++)
				tableCpy.Columns.Add("第" + i + "列", typeof(decimal));
			Tables.Add(tableCpy);
		}

		/// <summary>成品油购销存明细</summary>
		public DataTable TableCpy
		{
			get { return tableCpy; }
		}
	}
}
