using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Checksum;

namespace Bravotix.Qyd.MainFrame
{
	/// <summary>
	/// 软件更新：the base of the splash (FormFlash), which checks at start what the tax bureau's
	/// server offers under /qyd/rjgx/. Both lists have the form
	/// &lt;QYDGXXY&gt;&lt;FILE&gt;&lt;FILENAME/&gt;&lt;FILETYPE/&gt;&lt;VER/&gt;&lt;SIZE/&gt;&lt;CRC/&gt;&lt;SERVER_PATH/&gt;&lt;CLIENT_PATH/&gt;&lt;/FILE&gt;...&lt;/QYDGXXY&gt;.
	/// A listed file needs updating when it is missing, when its file version differs from VER (a
	/// file without a version resource: when CRC is given and differs from its CRC-32 in hex), or
	/// when SIZE is given and its length differs (as Account.CheckVersion judges); nothing is done
	/// when the server lists the versions the program has.
	/// - UpdateSoftware (UpdateControl.xml, the program): the new files are downloaded into
	///   NewVersionDirectory, their FILE entries written to TempDownLoadFile\UpdateList and the flag
	///   file QydUpdated made, and RestartQyd set: the Shell (Bravotix.Qyd.Shell.exe) copies them to
	///   CLIENT_PATH on its next start and starts the program again with -u. The Shell does not
	///   replace itself, so a new Bravotix.Qyd.Shell.exe is put in place here.
	/// - UpdateReport (SBXM07List.xml, the declaration forms): the forms' assemblies are not loaded
	///   yet at start, so new ones are put in place at once.
	/// A file's address is SERVER_PATH (absolute, or on the server; ending in '/' it names the folder
	/// of FILENAME), by default /qyd/rjgx/FILENAME.
	/// </summary>
	public class FormUpdate : Form
	{
		private const string RjgxURL = "/qyd/rjgx/";
		public const string UpdateControlFileName = "UpdateControl.xml";
		public const string ReportListFileName = "SBXM07List.xml";
		private const string ShellFileName = "Bravotix.Qyd.Shell.exe";

		/// <summary>是否检查软件更新（重新启动后不再检查）</summary>
		public bool NeedUpdateSoftware;
		/// <summary>已下载新版本，需要由 Shell 更新并重新启动</summary>
		public bool RestartQyd;
		/// <summary>服务器地址（网络检测所得）</summary>
		protected string serverUrl;

		/// <summary>显示进度信息</summary>
		protected virtual void SetProgressMessage(string message)
		{
		}

		private Manager.Manager manager
		{
			get { return Manager.Manager.GetManagerInstance(); }
		}

		#region 更新程序
		/// <summary>检查并下载程序的新版本（UpdateControl.xml）；有新版本时 RestartQyd 为 true</summary>
		public void UpdateSoftware()
		{
			RestartQyd = false;
			SetProgressMessage("正在检查软件更新...");
			XmlDocument list = DownloadList(UpdateControlFileName);
			XmlDocument updateList = new XmlDocument();
			updateList.AppendChild(updateList.CreateElement("QYDGXXY"));
			string newVersionDirectory = Path.Combine(Application.StartupPath, "NewVersionDirectory");
			foreach(XmlElement file in list.SelectNodes("/QYDGXXY/FILE"))
			{
				if(!NeedUpdate(file))
					continue;
				string name = ElementText(file, "FILENAME");
				SetProgressMessage("正在下载" + name + "...");
				if(string.Compare(name, ShellFileName, true) == 0)
				{
					DownloadInPlace(file);
					continue;
				}
				if(!Directory.Exists(newVersionDirectory))
					Directory.CreateDirectory(newVersionDirectory);
				Download(file, Path.Combine(newVersionDirectory, name));
				updateList.DocumentElement.AppendChild(updateList.ImportNode(file, true));
			}
			if(updateList.DocumentElement.ChildNodes.Count == 0)
				return;

			// The Shell reads the list in the default encoding.
			updateList.InsertBefore(updateList.CreateXmlDeclaration("1.0", Encoding.Default.WebName, null), updateList.DocumentElement);
			StreamWriter sw = new StreamWriter(Path.Combine(manager.TempDownDirectory, "UpdateList"), false, Encoding.Default);
			try
			{
				updateList.Save(sw);
			}
			finally
			{
				sw.Close();
			}
			File.WriteAllText(Path.Combine(Application.StartupPath, "QydUpdated"), DateTime.Now.ToString("yyyyMMddHHmmss"));
			RestartQyd = true;
		}
		#endregion

		#region 下载网上报税程序
		/// <summary>检查并下载申报表程序的新版本（SBXM07List.xml），直接替换</summary>
		public void UpdateReport()
		{
			SetProgressMessage("正在检查网上报税程序...");
			XmlDocument list = DownloadList(ReportListFileName);
			foreach(XmlElement file in list.SelectNodes("/QYDGXXY/FILE"))
			{
				if(!NeedUpdate(file))
					continue;
				SetProgressMessage("正在下载" + ElementText(file, "FILENAME") + "...");
				DownloadInPlace(file);
			}
		}
		#endregion

		private static string ElementText(XmlElement file, string name)
		{
			XmlElement e = file[name];
			return e == null ? string.Empty : e.InnerText.Trim();
		}

		/// <summary>文件在本机的位置：CLIENT_PATH（相对于程序目录，空为程序目录）下的 FILENAME</summary>
		private static string ClientFile(XmlElement file)
		{
			string clientPath = ElementText(file, "CLIENT_PATH");
			string directory = clientPath.Length == 0 ? Application.StartupPath : Path.Combine(Application.StartupPath, clientPath);
			return Path.Combine(directory, ElementText(file, "FILENAME"));
		}

		private static bool NeedUpdate(XmlElement file)
		{
			if(ElementText(file, "FILENAME").Length == 0)
				return false;
			string local = ClientFile(file);
			if(!File.Exists(local))
				return true;
			string version = FileVersionInfo.GetVersionInfo(local).FileVersion;
			// A file without a version resource (whatsnew.htm, the help pages) is judged by its CRC.
			string crc = ElementText(file, "CRC");
			if(version == null ? crc.Length > 0 && string.Compare(crc, Crc(local), true) != 0 : version != ElementText(file, "VER"))
				return true;
			string size = ElementText(file, "SIZE");
			return size.Length > 0 && size != new FileInfo(local).Length.ToString();
		}

		/// <summary>文件的 CRC-32（十六进制）</summary>
		private static string Crc(string path)
		{
			Crc32 crc = new Crc32();
			crc.Update(File.ReadAllBytes(path));
			return crc.Value.ToString("X8");
		}

		private XmlDocument DownloadList(string name)
		{
			string path = Path.Combine(manager.TempDownDirectory, name);
			manager.HttpClient.Config.Url = ServerURL;
			manager.HttpClient.DownFile(RjgxURL + name, path);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			File.Delete(path);
			return doc;
		}

		private void Download(XmlElement file, string destination)
		{
			string url = ElementText(file, "SERVER_PATH");
			if(url.Length == 0)
				url = RjgxURL;
			if(url.EndsWith("/"))
				url += ElementText(file, "FILENAME");
			manager.HttpClient.Config.Url = ServerURL;
			manager.HttpClient.DownFileByFullUrl(url, destination);
		}

		/// <summary>下载到临时目录再替换本机的文件</summary>
		private void DownloadInPlace(XmlElement file)
		{
			string temp = Path.Combine(manager.TempDownDirectory, ElementText(file, "FILENAME"));
			Download(file, temp);
			string local = ClientFile(file);
			if(!Directory.Exists(Path.GetDirectoryName(local)))
				Directory.CreateDirectory(Path.GetDirectoryName(local));
			File.Copy(temp, local, true);
			File.Delete(temp);
		}

		private string ServerURL
		{
			get { return serverUrl != null && serverUrl.Length > 0 ? serverUrl : manager.WZ.ServerURL; }
		}
	}
}
