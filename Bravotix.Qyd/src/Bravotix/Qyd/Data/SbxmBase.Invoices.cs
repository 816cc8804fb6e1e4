using System.Net;
using System.Text;
using System.Xml;

namespace Bravotix.Qyd.Data
{
	/// <summary>What the declaration parts call on SbxmBase: the item code of the file name and the receipt's page (part 053).</summary>
	public partial class SbxmBase
	{
		/// <summary>
		/// 申报项目代码（申报表文件名中的项目）：by default this item's code; a form that files
		/// several report codes under one item (053: FP002, FP003) names the item.
		/// </summary>
		public virtual string DeclarationItemCode
		{
			get { return SBXMDM; }
		}

		/// <summary>
		/// 回执的结果页面：the HTML the forms show in their browser for the receipt row of the report
		/// code (/SBHZ/HZJL/HZH[BDDM=reportCode]): the taxpayer, the result (JGMC, JGDM 0000 is
		/// accepted), the reason when refused (MSG), the dates and the tax office (SWJMC, or
		/// swjgdm when the receipt names none). Empty when the receipt has no row for the code.
		/// </summary>
		public static string NewGetHtmlString(XmlDocument receipt, string reportCode, string swjgdm)
		{
			XmlNode row = receipt.DocumentElement.SelectSingleNode("/SBHZ/HZJL/HZH[BDDM='" + reportCode.Replace("'", "") + "']");
			if (row == null)
				return string.Empty;
			XmlNode nsrmc = receipt.DocumentElement.SelectSingleNode("/SBHZ/NSRMC");
			string swjmc = Child(row, "SWJMC");
			bool accepted = Child(row, "JGDM") == "0000";
			StringBuilder html = new StringBuilder();
			html.Append("<HTML><HEAD><STYLE>BODY {FONT-FAMILY: Arial; FONT-SIZE: 14px} TABLE {FONT-FAMILY: Arial; FONT-SIZE: 14px}</STYLE></HEAD>");
			html.Append("<BODY leftMargin=3 topMargin=2 scroll=auto><TABLE><TBODY>");
			html.Append("<TR><TD align=center><STRONG>").Append(Encode(Child(row, "JGMC"))).Append(accepted ? "（通过）" : "（未通过）").Append("</STRONG></TD></TR>");
			html.Append("<TR><TD>").Append(Encode(nsrmc == null ? string.Empty : nsrmc.InnerText)).Append("：</TD></TR>");
			html.Append("<TR><TD>&nbsp;&nbsp;&nbsp;&nbsp;你(单位)于").Append(Encode(Child(row, "SQRQ"))).Append("报送的").Append(Encode(reportCode));
			if (Child(row, "SQH").Length > 0)
				html.Append("(申请号：").Append(Encode(Child(row, "SQH"))).Append(")");
			if (accepted)
				html.Append("，经审核，已受理。");
			else
				html.Append("，经审核，未通过。原因：").Append(Encode(Child(row, "MSG")));
			html.Append("</TD></TR>");
			html.Append("<TR><TD align=right><br><DIV>").Append(Encode(swjmc.Length > 0 ? swjmc : swjgdm)).Append("</DIV><DIV>").Append(Encode(Child(row, "CJRQ"))).Append("</DIV></TD></TR>");
			html.Append("</TBODY></TABLE></BODY></HTML>");
			return html.ToString();
		}

		private static string Child(XmlNode row, string name)
		{
			XmlNode node = row[name];
			return node == null ? string.Empty : node.InnerText;
		}

		private static string Encode(string text)
		{
			return WebUtility.HtmlEncode(text == null ? string.Empty : text);
		}
	}
}
