// Stand-in for the web browser control (AxSHDocVw): no HTML renderer
// runs here, so the control shows the text of the page. This turns HTML into that text.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace AxSHDocVw
{
	/// <summary>
	/// 把 HTML 转为纯文本：去掉标记、脚本和样式，块元素换行，表格单元以制表符分隔，不留空行。
	/// </summary>
	internal static class HtmlText
	{
		private static readonly Regex hidden = new Regex(@"<(script|style|title)\b[^>]*>.*?</\1\s*>|<!--.*?-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex space = new Regex(@"\s+");
		private static readonly Regex lineBreak = new Regex(@"<(br|p|div|tr|li|h[1-6]|table|hr)\b[^>]*>|</(p|div|tr|li|h[1-6]|table)\s*>", RegexOptions.IgnoreCase);
		private static readonly Regex cellEnd = new Regex(@"</t[dh]\s*>", RegexOptions.IgnoreCase);
		private static readonly Regex tag = new Regex(@"<[^>]*>");

		internal static string ToText(string html)
		{
			string s = hidden.Replace(html, "");
			s = space.Replace(s, " ");
			s = lineBreak.Replace(s, "\n");
			s = cellEnd.Replace(s, "\t");
			s = tag.Replace(s, "");
			s = WebUtility.HtmlDecode(s);

			// 每行去掉首尾空白，空行不留
			StringBuilder text = new StringBuilder();
			foreach(string line in s.Split('\n'))
			{
				string t = line.Trim(' ', '\t');
				if(t.Length == 0)
					continue;
				if(text.Length > 0)
					text.Append("\r\n");
				text.Append(t);
			}
			return text.ToString();
		}
	}
}
