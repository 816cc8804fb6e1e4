using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FP005
{
	/// <summary>
	/// What LoadZenmetorControl reads: the customs audit
	/// receipts to show (nodeList) and their transformation into HTML (TransferXml).
	/// </summary>
	public partial class FormFP005
	{
		/// <summary>海关稽核结果回执的回执类型（HZSJXY.GetHZLX: "6" 海关稽核结果回执）</summary>
		private const string HZLX_HGJG = "6";

		/// <summary>
		/// 载入海关稽核结果：the received rows of the account's partition file
		/// (Partition/Received/ReceivedRow) whose HZLX is the customs audit result, one a month for
		/// the twelve months up to the current one (slot 11 is the current month), the latest row
		/// of a month winning.
		/// </summary>
		public override void LoadZenmetorData()
		{
			nodeList = new XmlNode[12];
			string[] partitionFiles = Directory.GetFiles(NsrEnvironment.AccountDirectory, "*_Partition.xml");
			if (partitionFiles.Length == 0)
				return;
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			StreamReader sr = new StreamReader(partitionFiles[0], Encoding.Default);
			try
			{
				xmldoc.Load(sr);
			}
			finally
			{
				sr.Close();
			}
			DateTime cur = new DateTime(NsrEnvironment.CurDate.Year, NsrEnvironment.CurDate.Month, 1);
			foreach (XmlNode node in xmldoc.DocumentElement.SelectNodes("/Partition/Received/ReceivedRow[HZLX='" + HZLX_HGJG + "']"))
			{
				if (node["SBNY"] == null || node["FILENAME"] == null)
					continue;
				DateTime sbny;
				if (!DateTime.TryParseExact(node["SBNY"].InnerText, "yyyyMM", null, System.Globalization.DateTimeStyles.None, out sbny))
					continue;
				int slot = 11 - ((cur.Year - sbny.Year) * 12 + cur.Month - sbny.Month);
				if (slot >= 0 && slot < 12)
					nodeList[slot] = node;
			}
		}

		/// <summary>
		/// 用样式表把回执转换成HTML；an empty string when the receipt or the style sheet is missing.
		/// </summary>
		private string TransferXml(string xmlFile, string xslFile)
		{
			if (!File.Exists(xmlFile) || !File.Exists(xslFile))
				return string.Empty;
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load(xslFile);
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			xmldoc.Load(xmlFile);
			StringWriter writer = new StringWriter();
			transform.Transform(xmldoc, null, writer);
			return writer.ToString();
		}
	}
}
