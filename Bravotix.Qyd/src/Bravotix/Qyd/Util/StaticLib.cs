using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Util
{
	/// <summary>
	/// 公共函数：日志、消息框、XML 序列化、数值与日期转换。
	/// </summary>
	public class StaticLib
	{
		/// <summary>
		/// The messenger hooks in here, so that the error dialog can hand its text to online support.
		/// </summary>
		public static readonly StaticLib Instance = new StaticLib();

		/// <summary>
		/// Set by the messenger when it is connected; SendTEMessage passes the text to it.
		/// </summary>
		public Action<string> TEMessageSender;

		public void SendTEMessage(string message)
		{
			if (TEMessageSender != null)
				TEMessageSender(message);
		}

		#region 日志

		private static readonly object logLock = new object();

		private static void AppendLog(string fileName, string logString)
		{
			try
			{
				lock (logLock)
				{
					string logfolder = Path.Combine(Application.StartupPath, "Log");
					if (!Directory.Exists(logfolder))
						Directory.CreateDirectory(logfolder);
					using (StreamWriter sw = new StreamWriter(Path.Combine(logfolder, fileName), true, Encoding.GetEncoding("gb2312")))
					{
						sw.WriteLine(DateTime.Now.ToString("G") + " " + logString);
						sw.WriteLine();
					}
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		public static void WriteLog(string logString)
		{
			AppendLog("网上电子报税.txt", logString);
		}

		public static void WrtieErrorLog(string logString)
		{
			AppendLog("网上电子报税.txt", "错误：" + logString);
		}

		public static void WrtieNetLog(string logString)
		{
			AppendLog("Net.txt", logString);
		}

		public static void WrtieBusinessLog(string logString)
		{
			AppendLog("Business.txt", logString);
		}

		#endregion

		#region 消息框

		public static void PromptMsg(string message)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void WarningMsg(string message)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ErrMsg(string message)
		{
			WrtieErrorLog(message);
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult OptionMsg(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void AlarmingBeep()
		{
			System.Media.SystemSounds.Beep.Play();
		}

		#endregion

		#region XML 序列化

		private static readonly Hashtable serializers = new Hashtable();

		private static XmlSerializer GetSerializer(Type type)
		{
			lock (serializers)
			{
				XmlSerializer xs = (XmlSerializer)serializers[type];
				if (xs == null)
				{
					xs = new XmlSerializer(type);
					serializers[type] = xs;
				}
				return xs;
			}
		}

		/// <summary>
		/// Writes obj as XML into the stream in GB2312, as the form data's readers read it back
		/// (and HttpClient in the platform's encoding, GB2312 on the Chinese Windows the program
		/// was written for); the stream stays open.
		/// </summary>
		public static void Serial(object obj, Stream stream)
		{
			Gb2312Writer sw = new Gb2312Writer();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(sw, settings))
			{
				GetSerializer(obj.GetType()).Serialize(writer, obj);
			}
			byte[] buf = sw.Encoding.GetBytes(sw.ToString());
			stream.Write(buf, 0, buf.Length);
		}

		private class Gb2312Writer : StringWriter
		{
			public override Encoding Encoding
			{
				get { return Encoding.GetEncoding("gb2312"); }
			}
		}

		public static void Serial(object obj, string fileName)
		{
			string dir = Path.GetDirectoryName(fileName);
			if (dir.Length > 0 && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				Serial(obj, fs);
			}
		}

		public static object DeSerialize(Stream stream, Type type)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			using (XmlReader reader = XmlReader.Create(stream, settings))
			{
				return GetSerializer(type).Deserialize(reader);
			}
		}

		public static object DeSerialize(string fileName, Type type)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				return DeSerialize(fs, type);
			}
		}

		/// <summary>
		/// Reads a server answer. Its bytes are read as the XML declaration says, else as the
		/// platform's default encoding.
		/// </summary>
		public static object DeSerializeForHttp(Stream stream, Type type)
		{
			byte[] buf = new byte[stream.Length - stream.Position];
			stream.Read(buf, 0, buf.Length);
			string text = DecodeXml(buf);
			return DeserializeXmlFragment(text, type);
		}

		private static string DecodeXml(byte[] buf)
		{
			string head = Encoding.ASCII.GetString(buf, 0, Math.Min(buf.Length, 100));
			Encoding enc = Encoding.Default;
			int i = head.IndexOf("encoding=");
			if (head.StartsWith("<?xml") && i > 0)
			{
				char quote = head[i + 9];
				int end = head.IndexOf(quote, i + 10);
				if (end > 0)
				{
					try
					{
						enc = Encoding.GetEncoding(head.Substring(i + 10, end - i - 10));
					}
					catch (ArgumentException)
					{
					}
				}
			}
			return enc.GetString(buf);
		}

		/// <summary>
		/// Reads an object from XML text, whatever encoding its declaration names.
		/// </summary>
		public static object DeserializeXmlFragment(string xml, Type type)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
			{
				return GetSerializer(type).Deserialize(reader);
			}
		}

		/// <summary>
		/// The inner text of the element that the name (a child's name or an XPath) selects, or null.
		/// </summary>
		public static string DereializeElement(XmlNode node, string name)
		{
			if (node == null)
				return null;
			XmlNode child = node.SelectSingleNode(name);
			return child == null ? null : child.InnerText;
		}

		public static XmlDocument LoadXmlDocument(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(fileName);
			return doc;
		}

		#endregion

		#region 转换

		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value || value.ToString().Trim().Length == 0;
		}

		/// <summary>
		/// A number from a field, a cell or a string; empty or unreadable gives 0.
		/// </summary>
		public static decimal ToDecimal(object value)
		{
			if (IsEmpty(value))
				return 0m;
			if (value is decimal)
				return (decimal)value;
			decimal d;
			if (decimal.TryParse(value.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
				return d;
			return 0m;
		}

		public static decimal ParseDecimalString(string value)
		{
			return ParseDecimalString(value, 0m);
		}

		public static decimal ParseDecimalString(string value, decimal defaultValue)
		{
			decimal d;
			if (value != null && decimal.TryParse(value.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
				return d;
			return defaultValue;
		}

		public static int ToInt(object value)
		{
			return (int)Math.Truncate(ToDecimal(value));
		}

		/// <summary>
		/// The text of a number box is a number: an empty box (an EditBox shows zero as empty) counts
		/// as one, as 011's row dialog, the caller, reads it as zero right after.
		/// </summary>
		public static bool IsNumber(string value)
		{
			decimal d;
			return value != null && (value.Trim().Length == 0 || decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d));
		}

		/// <summary>
		/// The number as the declaration files hold it: plain digits with a point, "0" for empty.
		/// </summary>
		public static string DecimalToString(object value)
		{
			return ToDecimal(value).ToString(CultureInfo.InvariantCulture);
		}

		public static bool ParseBooleanString(string value)
		{
			return ParseBooleanString(value, false);
		}

		public static bool ParseBooleanString(string value, bool defaultValue)
		{
			bool b;
			if (value != null && bool.TryParse(value.Trim(), out b))
				return b;
			return defaultValue;
		}

		public static DateTime ToDate(string value, string format)
		{
			return DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
		}

		public static DateTime ToDate(string value, string format, DateTime defaultValue)
		{
			DateTime dt;
			if (value != null && DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
				return dt;
			return defaultValue;
		}

		/// <summary>
		/// A DataView filter for the month of the date in the column.
		/// </summary>
		public static string GetMonthFilterString(string column, DateTime month)
		{
			DateTime first = new DateTime(month.Year, month.Month, 1);
			return GetRangeFilterString(column, first, first.AddMonths(1));
		}

		public static string GetYearFilterString(string column, DateTime year)
		{
			DateTime first = new DateTime(year.Year, 1, 1);
			return GetRangeFilterString(column, first, first.AddYears(1));
		}

		/// <summary>年份为四位数字 year 的过滤条件</summary>
		public static string GetYearFilterString(string column, string year)
		{
			return GetYearFilterString(column, new DateTime(int.Parse(year, CultureInfo.InvariantCulture), 1, 1));
		}

		private static string GetRangeFilterString(string column, DateTime from, DateTime to)
		{
			return "(" + column + ">=#" + from.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND "
				+ column + "<#" + to.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#)";
		}

		#endregion

		#region 文件与口令

		public static void DeleteDirectory(string path)
		{
			if (Directory.Exists(path))
				Directory.Delete(path, true);
		}

		private static SymmetricAlgorithm CreateCipher()
		{
			TripleDES des = TripleDES.Create();
			using (SHA256 sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("Bravotix.Qyd.Account.Password"));
				byte[] key = new byte[24];
				byte[] iv = new byte[8];
				Array.Copy(hash, key, 24);
				Array.Copy(hash, 24, iv, 0, 8);
				des.Key = key;
				des.IV = iv;
			}
			return des;
		}

		/// <summary>
		/// The saved password, as the account's config file keeps it.
		/// </summary>
		public static string Encrypt(string text)
		{
			if (text == null)
				text = "";
			using (SymmetricAlgorithm des = CreateCipher())
			using (ICryptoTransform t = des.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		public static string Decrypt(string text)
		{
			if (text == null || text.Length == 0)
				return "";
			using (SymmetricAlgorithm des = CreateCipher())
			using (ICryptoTransform t = des.CreateDecryptor())
			{
				byte[] cipher = Convert.FromBase64String(text);
				return Encoding.UTF8.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}

		#endregion
	}
}
