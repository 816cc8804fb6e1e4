/*
 * Derives a report helper for FB150 from ReportHelper and lists, in XSLKeys, the XSL template keys
 * used when printing.
 */
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using DevExpress.XtraEditors;

namespace Bravotix.Qyd.Sbxm07.FB150
{
	/// <summary>
	/// 印花税纳税申报（报告）表的Helper类
	/// </summary>
	public class FB150Helper:Bravotix.Qyd.Data.ReportHelper
	{
		public FB150Helper()
		{
        }
        /// <summary>
        /// 本类打印时选用的XSL格式化表模的键值
        /// </summary>
        public static string[] XSLKeys = new string[] { "FB150", "FB151" };
    }

}
