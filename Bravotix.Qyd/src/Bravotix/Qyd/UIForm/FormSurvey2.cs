/*
 * Shows a message box listing the account's qualification entries whose date range covers the
 * server's current date. Check sets SBZGRDBZAlarmed before it looks at any data. As a result, an
 * account with no data or with no matching rows is not checked again until that flag is reset.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Manager;

namespace Bravotix.Qyd.UIForm
{
	/// <summary>
	/// 核定数据检查：帐户的申报资格认定标志（DJ_SBZGRDBZ）中在服务器日期有效的各项，每次运行（或下载核定数据后）
	/// 提示一次（Account.SBZGRDBZAlarmed）。
	/// </summary>
	public class FormSurvey2
	{
		public static void Check(Account account)
		{
			if(account == null || account.SBZGRDBZAlarmed)
				return;
			account.SBZGRDBZAlarmed = true;
			DJ_SBZGRDBZ data = account.DJ_SBZGRDBZ;
			if(data == null || data.RDBZ == null)
				return;
			string today = Manager.Manager.GetManagerInstance().ServerDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
			ArrayList lines = new ArrayList();
			foreach(SBZGRDBZRow row in data.RDBZ)
			{
				// Each bound is reduced to its digits and compared ordinally with today in
				// yyyyMMdd form, so a start written yyyy-MM-dd still compares correctly. A later
				// start, or an earlier end, skips the row, and an empty bound leaves that side
				// open.
				if(row.HDSJ_Q != null && row.HDSJ_Q.Length > 0 && string.CompareOrdinal(today, Digits(row.HDSJ_Q)) < 0)
					continue;
				if(row.HDSJ_Z != null && row.HDSJ_Z.Length > 0 && string.CompareOrdinal(today, Digits(row.HDSJ_Z)) > 0)
					continue;
				lines.Add("    " + row.BZMC + "（" + row.HDSJ_Q + "至" + row.HDSJ_Z + "）");
			}
			if(lines.Count == 0)
				return;
			MessageBox.Show("[" + account.AccountName + "]的申报资格认定：\r\n" + string.Join("\r\n", (string[])lines.ToArray(typeof(string))),
				Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>日期文字中的数字（yyyy-MM-dd 或 yyyyMMdd 都得到 yyyyMMdd）</summary>
		private static string Digits(string date)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(char c in date)
				if(char.IsDigit(c))
					sb.Append(c);
			return sb.ToString();
		}
	}
}
