using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 代理共享（Manager.ShareModel）：several machines of an agent work on the same groups of
	/// accounts in the shared program folder, and each account is worked on by one machine at a
	/// time (SwitchAccount claims an account before an action on it; it is called with an
	/// empty account when the program closes). The claims are kept in ProxyShare.xml in the
	/// program folder: &lt;ProxyShare&gt;&lt;Machine Name=".." Dzbszhh=".." Action=".." Time=".."/&gt;&lt;/ProxyShare&gt;.
	/// </summary>
	public class ProxyManager
	{
		private string shareFile;

		public ProxyManager(string directory)
		{
			shareFile = Path.Combine(directory, "ProxyShare.xml");
		}

		/// <summary>
		/// 切换帐户：the machine now works on the account (an empty account ends its claim). False,
		/// leaving the claims as they were, when another machine works on that account.
		/// </summary>
		public bool SwitchAccount(string machineName, string dzbszhh, string action)
		{
			FileStream fs = Open();
			try
			{
				XmlDocument doc = new XmlDocument();
				if(fs.Length > 0)
					doc.Load(fs);
				else
					doc.AppendChild(doc.CreateElement("ProxyShare"));
				XmlElement mine = null;
				foreach(XmlElement e in doc.DocumentElement.SelectNodes("Machine"))
				{
					if(e.GetAttribute("Name") == machineName)
						mine = e;
					else if(dzbszhh != null && dzbszhh.Length > 0 && e.GetAttribute("Dzbszhh") == dzbszhh)
						return false;
				}
				if(dzbszhh == null || dzbszhh.Length == 0)
				{
					if(mine != null)
						doc.DocumentElement.RemoveChild(mine);
				}
				else
				{
					if(mine == null)
						mine = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Machine"));
					mine.SetAttribute("Name", machineName);
					mine.SetAttribute("Dzbszhh", dzbszhh);
					mine.SetAttribute("Action", action ?? string.Empty);
					mine.SetAttribute("Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				}
				fs.SetLength(0);
				StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
				doc.Save(sw);
				sw.Flush();
				StaticLib.WrtieBusinessLog(machineName + " " + dzbszhh + " " + action);
				return true;
			}
			finally
			{
				fs.Close();
			}
		}

		/// <summary>Opens the share file for this machine alone, waiting while another has it open.</summary>
		private FileStream Open()
		{
			for(int i = 0; ; i++)
			{
				try
				{
					return new FileStream(shareFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
				}
				catch(IOException)
				{
					if(i >= 50)
						throw;
					Thread.Sleep(100);
				}
			}
		}
	}
}
