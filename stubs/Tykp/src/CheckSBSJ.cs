// Stand-in for the invoicing software's checker and reader of its exported invoice-data files
// (Tykp.Qyd.SBSJCheck.CheckSBSJ), as part 053 uses it: it unzips the exported
// file, checks the data and reads it into the classes of DataFPP.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using Tykp.Qyd.SBSJCheck.DataFPP;
using Tykp.Qyd.SBSJCheck.Zip;

namespace Tykp.Qyd.SBSJCheck
{
	/// <summary>
	/// 开票数据文件的解压、检查与读取。
	/// </summary>
	public class CheckSBSJ
	{
		private const string TimeFormat = "yyyyMMdd HH:mm:ss";
		private static XmlSerializer serializer = new XmlSerializer(typeof(InvoiceReport));

		/// <summary>
		/// 把报送文件（zip）解压到目录中，返回目录中所有 xml 数据文件。
		/// 文件不能解压，或各数据文件的纳税人识别号不一致时，返回空数组。
		/// </summary>
		public static string[] UpZipFiles(string zipFile, string targetDirectory)
		{
			try
			{
				ZipUtility.UnZip2(zipFile, targetDirectory);
			}
			catch(Exception e)
			{
				if(!(e is ZipException || e is IOException || e is UnauthorizedAccessException))
					throw;
				return new string[0];
			}
			string[] files = Directory.GetFiles(targetDirectory, "*.xml");
			Array.Sort(files);
			// 读不出的文件留给调用者报告格式错误，这里只比较读得出的
			string nsrsbh = null;
			foreach(string file in files)
			{
				InvoiceReport report = DeSerializeSBSJ(file);
				if(report == null || report.Head == null)
					continue;
				if(nsrsbh == null)
					nsrsbh = report.Head.NSRSBH;
				else if(nsrsbh != report.Head.NSRSBH)
					return new string[0];
			}
			return files;
		}

		/// <summary>
		/// 读取开票数据文件；文件不存在或格式不对时返回 null。
		/// </summary>
		public static InvoiceReport DeSerializeSBSJ(string fileName)
		{
			InvoiceReport report;
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using(XmlReader reader = XmlReader.Create(fileName, settings))
				{
					report = (InvoiceReport)serializer.Deserialize(reader);
				}
			}
			catch(Exception e)
			{
				// 格式不对时 XmlSerializer 抛出 InvalidOperationException
				if(!(e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException || e is XmlException))
					throw;
				return null;
			}
			// 有的部分没有行时给出空数组，调用者可直接遍历
			if(report.KP != null)
			{
				if(report.KP.KPZL == null)
					report.KP.KPZL = new InvoiceCategoryRecord[0];
				foreach(InvoiceCategoryRecord kpzl in report.KP.KPZL)
					if(kpzl.DataRows == null)
						kpzl.DataRows = new InvoiceIssueRecord[0];
			}
			if(report.YSFP != null && report.YSFP.DataRows == null)
				report.YSFP.DataRows = new YSFPRow[0];
			if(report.JXFP != null && report.JXFP.DataRows == null)
				report.JXFP.DataRows = new JXFPRow[0];
			return report;
		}

		/// <summary>
		/// 检查开票数据文件，合格时返回空串，否则返回第一个问题的说明。
		/// </summary>
		public static string CheckSJeTax(string fileName)
		{
			InvoiceReport report = DeSerializeSBSJ(fileName);
			if(report == null)
				return "数据文件" + fileName + "格式不正确。";
			if(report.Head == null || IsEmpty(report.Head.NSRSBH))
				return "数据文件缺少纳税人识别号。";
			InvoiceSummary sy = report.FPSY;
			if(sy == null)
				return "数据文件缺少发票使用汇总。";

			DateTime ks, js;
			if(!DateTime.TryParseExact(sy.KSSJ, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out ks))
				return "开始时间(" + sy.KSSJ + ")格式不正确，应为" + TimeFormat + "。";
			if(!DateTime.TryParseExact(sy.JSSJ, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out js))
				return "截止时间(" + sy.JSSJ + ")格式不正确，应为" + TimeFormat + "。";
			if(ks > js)
				return "开始时间晚于截止时间。";

			string[] counts = { sy.ZPFS, sy.TPFS, sy.FPFS, sy.YSFS, sy.JXFS, sy.JLS };
			foreach(string count in counts)
			{
				int n;
				if(!IsEmpty(count) && !(int.TryParse(count.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out n)))
					return "份数(" + count + ")应为非负整数。";
			}
			string[] amounts = { sy.ZPJE, sy.TPJE };
			foreach(string amount in amounts)
			{
				decimal d;
				if(!IsEmpty(amount) && !decimal.TryParse(amount.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
					return "金额(" + amount + ")格式不正确。";
			}

			// 开具的发票：每个种类的张数与明细相符，发票代码、号码齐全且不重复
			if(report.KP != null)
			{
				Hashtable invoices = new Hashtable();
				foreach(InvoiceCategoryRecord kpzl in report.KP.KPZL)
				{
					if(kpzl == null)
						continue;
					if(ToCount(kpzl.RecNum) != kpzl.DataRows.Length)
						return "开票种类(" + kpzl.KPZLDM + ")的记录数与明细不符。";
					foreach(InvoiceIssueRecord fp in kpzl.DataRows)
					{
						if(fp == null || IsEmpty(fp.FPDM) || IsEmpty(fp.FPHM))
							return "开票种类(" + kpzl.KPZLDM + ")中有缺少发票代码或发票号码的记录。";
						string key = fp.FPDM + "/" + fp.FPHM;
						if(invoices.ContainsKey(key))
							return "发票号码(" + fp.FPHM + ")与发票代码(" + fp.FPDM + ")存在重复。";
						invoices[key] = fp;
					}
				}
			}
			if(report.YSFP != null)
			{
				string error = CheckRanges("遗失发票", report.YSFP.RecNum, report.YSFP.DataRows);
				if(error != "")
					return error;
			}
			if(report.JXFP != null)
			{
				string error = CheckRanges("缴销发票", report.JXFP.RecNum, report.JXFP.DataRows);
				if(error != "")
					return error;
			}
			return "";
		}

		/// <summary>
		/// 遗失、缴销发票：记录数与明细相符，每段有发票代码及号码起止，起始号码不大于终止号码。
		/// </summary>
		private static string CheckRanges(string name, string recNum, InvoiceRangeRow[] rows)
		{
			if(ToCount(recNum) != rows.Length)
				return name + "的记录数与明细不符。";
			foreach(InvoiceRangeRow row in rows)
			{
				if(row == null || IsEmpty(row.FPDM) || IsEmpty(row.FPHS) || IsEmpty(row.FPHZ))
					return name + "中有缺少发票代码或号码起止的记录。";
				// 号码等长时按文本比较即按数值比较
				if(row.FPHS.Length == row.FPHZ.Length && row.FPHS.CompareTo(row.FPHZ) > 0)
					return name + "(" + row.FPDM + ")的起始号码" + row.FPHS + "大于终止号码" + row.FPHZ + "。";
			}
			return "";
		}

		private static int ToCount(string recNum)
		{
			int n;
			return int.TryParse(recNum == null ? "" : recNum.Trim(), out n) ? n : 0;
		}

		private static bool IsEmpty(string s)
		{
			return s == null || s.Trim().Length == 0;
		}
	}
}
