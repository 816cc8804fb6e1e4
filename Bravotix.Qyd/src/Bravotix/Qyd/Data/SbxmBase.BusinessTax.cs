using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace Bravotix.Qyd.Data
{
	/// <summary>
	/// 同期营业税申报表：what the business tax forms (090 FormYys SB004, 059 FormJryys SB018) read of
	/// the month's other business tax returns. The small-business exemption (小微企业暂免征收) is
	/// decided on the turnover of all of them together, so when a form changes it, the other returns
	/// waiting in the outbox are recalculated through their catalog class (ReCalculateZenmetor).
	/// </summary>
	public partial class SbxmBase
	{
		/// <summary>同期营业税申报表的项目代码</summary>
		private static readonly string[] yysSbxmdms = { "SB004", "SB039", "SB018" };

		/// <summary>发件箱中同期的其他营业税申报表：项目代码 → XmlDocument</summary>
		protected Hashtable toSendYYSZenmetorTable = new Hashtable();
		/// <summary>发件箱中同期的其他营业税申报表享受小微企业免征（新填的申报表以此为准）</summary>
		protected bool mzYYS;
		/// <summary>发件箱中同期的其他营业税申报表的营业额合计</summary>
		protected decimal yysXSESum;
		/// <summary>本期全部营业税申报表（发件箱与已发送，含本表）的营业额合计</summary>
		protected decimal yysXSESumAll;

		/// <summary>
		/// 读取同期营业税申报表：the month's returns of SB004, SB039 and SB018 other than this one
		/// go into toSendYYSZenmetorTable, mzYYS and yysXSESum as far as they wait in the outbox;
		/// yysXSESumAll adds up the turnover of every one of them, this one included, in the outbox
		/// or, when none is there, the latest sent.
		/// </summary>
		protected void LoadYYS()
		{
			toSendYYSZenmetorTable = new Hashtable();
			mzYYS = false;
			yysXSESum = 0;
			yysXSESumAll = 0;
			string sbny = NsrEnvironment.SBNY.ToString("yyyyMM");
			foreach (string sbxmdm in yysSbxmdms)
			{
				string toSend = NsrEnvironment.ToSendDirectory == null ? null : Path.Combine(NsrEnvironment.ToSendDirectory, GetZenmetorFileName(sbxmdm, sbny));
				XmlDocument document = null;
				bool inOutbox = toSend != null && File.Exists(toSend);
				if (inOutbox)
					document = LoadYYSDocument(toSend);
				else if (NsrEnvironment.SentDirectory != null && Directory.Exists(NsrEnvironment.SentDirectory))
				{
					string[] sent = Directory.GetFiles(NsrEnvironment.SentDirectory, "SB*_" + sbxmdm + "_" + sbxmdm + "_" + sbny + ".xml", SearchOption.AllDirectories);
					if (sent.Length > 0)
					{
						Array.Sort(sent);
						document = LoadYYSDocument(sent[sent.Length - 1]);
					}
				}
				if (document == null)
					continue;
				decimal yye = GetYYSYye(document);
				yysXSESumAll += yye;
				if (sbxmdm == NsrEnvironment.SBXMDM || !inOutbox)
					continue;
				toSendYYSZenmetorTable[sbxmdm] = document;
				yysXSESum += yye;
				foreach (XmlNode node in document.SelectNodes("//*[starts-with(name(), 'XWQYJMBZ')]"))
					if (node.InnerText == "1")
						mzYYS = true;
			}
		}

		private static XmlDocument LoadYYSDocument(string file)
		{
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			using (StreamReader reader = new StreamReader(file, Encoding.Default, true))
				document.Load(reader);
			return document;
		}

		/// <summary>
		/// 营业税申报表的营业额：SB004 (root Yys) the 营业额 of its rows, SB018 (root Jryys) its total
		/// 应税全部收入 (column 14). Any other return (such as the 07 form of SB039) adds nothing.
		/// </summary>
		private static decimal GetYYSYye(XmlDocument document)
		{
			decimal yye = 0;
			foreach (XmlNode node in document.SelectNodes("/Yys/Body/DataRows/Row/YYE | /Jryys/Body/DataRows/Row/YSQBSR14"))
				yye += Bravotix.Qyd.Util.StaticLib.ToDecimal(node.InnerText);
			return yye;
		}
	}
}
