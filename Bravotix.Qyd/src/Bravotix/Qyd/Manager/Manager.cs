using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Net;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 经理：the program's one object that holds the groups and their accounts, the site and the
	/// server connection, the shared data set of the account lists and the current group and
	/// account, for the main frame (005), the account views (094, 095), the statistics (004) and
	/// the account classes (006).
	/// Its own settings live in ManagerConfig.xml in the program's folder (RootDirectory), beside
	/// the group folders, in the program's default encoding as Group and Account keep theirs:
	/// &lt;ManagerConfig&gt;
	///   &lt;RunAsProxy/&gt; &lt;ShareModel/&gt; &lt;IsRunOnLocalHost/&gt;   True/False: 代理版, 代理共享, 本地运行方式
	///   &lt;FixedURL/&gt; &lt;TEServer/&gt; &lt;EtaxCMURL/&gt;             the fixed server, the messenger's web service, the eTaxCM host
	///   &lt;Versions Default="1"&gt;&lt;Version SWJGDM=".."&gt;0&lt;/Version&gt;&lt;/Versions&gt;   the catalog version of a tax office
	///   &lt;HttpConfig&gt;..&lt;/HttpConfig&gt;                        the proxy settings of the connection
	///   &lt;Wz&gt;..&lt;/Wz&gt;                                        the site in use
	/// &lt;/ManagerConfig&gt;
	/// </summary>
	public class Manager
	{
		#region 单例
		private static Manager instance;
		private static readonly object instanceLock = new object();

		public static Manager GetManagerInstance()
		{
			lock(instanceLock)
			{
				if(instance == null)
					instance = new Manager();
				return instance;
			}
		}

		private Manager()
		{
			this.rootDirectory = Application.StartupPath;
			this.dataSetManager = new DataSetManager();
			this.dataSetManager.DataTableToSendList.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTableToSendList_RowDeleted);
			Deserialize();
		}
		#endregion

		#region 设置
		public const string ConfigFileName = "ManagerConfig.xml";
		/// <summary>没有为税务机关指定版本时使用的申报表版本（目录中最新的版本）</summary>
		public const string DefaultVersionString = "1";

		private string rootDirectory;
		/// <summary>
		/// 程序目录：where the settings file, the group folders and the temporary downloads are.
		/// The program's own folder (Application.StartupPath).
		/// </summary>
		public string RootDirectory
		{
			get { return rootDirectory; }
			set { rootDirectory = value; }
		}

		public string ConfigFile
		{
			get { return Path.Combine(RootDirectory, ConfigFileName); }
		}

		/// <summary>代理版：accounts are kept in groups, the proxy menu shows</summary>
		public bool RunAsProxy;
		/// <summary>代理共享：several machines work on the same groups (ProxyManager)</summary>
		public bool ShareModel;
		/// <summary>本地运行方式：no network check, no update, no download</summary>
		public bool IsRunOnLocalHost;
		/// <summary>固定的服务器地址；空则用网站的地址</summary>
		public string FixedURL;
		/// <summary>在线客服服务器地址；空则没有在线客服</summary>
		public string TEServer;
		/// <summary>eTaxCM 服务地址（etax@sh3 的更新检查）；空则不检查</summary>
		public string EtaxCMURL;
		/// <summary>当前使用的网站</summary>
		public TypeWzdm WZ;

		private string defaultVersion = DefaultVersionString;
		private Hashtable versions = new Hashtable();

		/// <summary>
		/// 读取设置；a missing or broken file leaves the defaults (single client, no proxy).
		/// </summary>
		public void Deserialize()
		{
			if(!File.Exists(ConfigFile))
				return;
			try
			{
				XmlDocument doc = new XmlDocument();
				StreamReader sr = new StreamReader(ConfigFile, Encoding.Default);
				try
				{
					doc.LoadXml(sr.ReadToEnd());
				}
				finally
				{
					sr.Close();
				}
				XmlNode root = doc.DocumentElement;
				RunAsProxy = StaticLib.ParseBooleanString(StaticLib.DereializeElement(root, "RunAsProxy"), false);
				ShareModel = StaticLib.ParseBooleanString(StaticLib.DereializeElement(root, "ShareModel"), false);
				IsRunOnLocalHost = StaticLib.ParseBooleanString(StaticLib.DereializeElement(root, "IsRunOnLocalHost"), false);
				FixedURL = StaticLib.DereializeElement(root, "FixedURL");
				TEServer = StaticLib.DereializeElement(root, "TEServer");
				EtaxCMURL = StaticLib.DereializeElement(root, "EtaxCMURL");
				WZ = TypeWzdm.Deserialize(root.SelectSingleNode("Wz"));

				versions.Clear();
				XmlElement versionsNode = root["Versions"];
				if(versionsNode != null)
				{
					if(versionsNode.GetAttribute("Default").Length > 0)
						defaultVersion = versionsNode.GetAttribute("Default");
					foreach(XmlElement v in versionsNode.SelectNodes("Version"))
						versions[v.GetAttribute("SWJGDM")] = v.InnerText;
				}

				XmlNode httpNode = root.SelectSingleNode("HttpConfig");
				if(httpNode != null)
				{
					HttpConfig config = (HttpConfig)new XmlSerializer(typeof(HttpConfig)).Deserialize(new XmlNodeReader(httpNode));
					config.ProxyPassword = StaticLib.Decrypt(config.ProxyPassword);
					HttpClient.Config = config;
				}
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
			}
		}

		/// <summary>保存设置</summary>
		public void Serialize()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("ManagerConfig");
			doc.AppendChild(root);
			doc.InsertBefore(doc.CreateXmlDeclaration("1.0", Encoding.Default.BodyName, null), root);
			doc.InsertBefore(doc.CreateComment("系统设置"), root);

			AddElement(root, "RunAsProxy", RunAsProxy.ToString());
			AddElement(root, "ShareModel", ShareModel.ToString());
			AddElement(root, "IsRunOnLocalHost", IsRunOnLocalHost.ToString());
			AddElement(root, "FixedURL", FixedURL);
			AddElement(root, "TEServer", TEServer);
			AddElement(root, "EtaxCMURL", EtaxCMURL);

			XmlElement versionsNode = AddElement(root, "Versions", null);
			versionsNode.SetAttribute("Default", defaultVersion);
			foreach(DictionaryEntry d in versions)
				AddElement(versionsNode, "Version", d.Value as string).SetAttribute("SWJGDM", d.Key as string);

			// The address comes from the site, not from the settings; the proxy password is kept
			// encrypted as the account's CA password is.
			HttpConfig config = HttpClient.Config;
			HttpConfig saved = (HttpConfig)new XmlSerializer(typeof(HttpConfig)).Deserialize(new StringReader(ToXml(config)));
			saved.Url = null;
			saved.ProxyPassword = StaticLib.Encrypt(config.ProxyPassword);
			XmlDocument httpDoc = new XmlDocument();
			httpDoc.LoadXml(ToXml(saved));
			root.AppendChild(doc.ImportNode(httpDoc.DocumentElement, true));

			XmlElement wz = TypeWzdm.GetXmlElement(doc, WZ);
			if(wz != null)
				root.AppendChild(wz);

			if(!Directory.Exists(RootDirectory))
				Directory.CreateDirectory(RootDirectory);
			doc.Save(ConfigFile);
		}

		private static string ToXml(HttpConfig config)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", "");
			StringWriter sw = new StringWriter();
			new XmlSerializer(typeof(HttpConfig)).Serialize(sw, config, ns);
			return sw.ToString();
		}

		private static XmlElement AddElement(XmlNode parent, string name, string text)
		{
			XmlElement e = parent.OwnerDocument.CreateElement(name);
			if(text != null)
				e.InnerText = text;
			parent.AppendChild(e);
			return e;
		}

		/// <summary>
		/// 申报表版本：the catalog version ("0" the old forms, "1" the 07 forms) a tax office's
		/// accounts fill in; the settings may name one per office, else the default.
		/// </summary>
		public string GetVersion(string swjgdm)
		{
			string version = swjgdm == null ? null : versions[swjgdm] as string;
			return version == null || version.Length == 0 ? defaultVersion : version;
		}

		/// <summary>为税务机关指定申报表版本（null：恢复默认）</summary>
		public void SetVersion(string swjgdm, string version)
		{
			if(version == null)
				versions.Remove(swjgdm);
			else
				versions[swjgdm] = version;
		}
		#endregion

		#region 网络
		private HttpClient httpClient;
		/// <summary>
		/// 与税务机关服务器的连接：one per process; its address is the fixed address or the
		/// site's, its proxy settings come from the settings file.
		/// </summary>
		public HttpClient HttpClient
		{
			get
			{
				if(httpClient == null)
				{
					httpClient = new HttpClient();
					httpClient.Config = new HttpConfig();
					httpClient.Config.ProxyIP = string.Empty;
					httpClient.Config.ProxyUserName = string.Empty;
					httpClient.Config.ProxyPassword = string.Empty;
					httpClient.Config.PorxyDomain = string.Empty;
				}
				if(httpClient.Config.Url == null || httpClient.Config.Url.Length == 0)
				{
					if(FixedURL != null && FixedURL.Trim().Length > 0)
						httpClient.Config.Url = FixedURL.Trim();
					else if(WZ != null)
						httpClient.Config.Url = WZ.ServerURL != null && WZ.ServerURL.Length > 0 ? WZ.ServerURL : WZ.MainURL;
				}
				return httpClient;
			}
		}

		private DateTime serverDate = DateTime.Now;
		private DateTime serverDateSet = DateTime.Now;
		/// <summary>
		/// 服务器日期：the local date until the network check asks the server; the server's time
		/// brought forward by the time since it was asked
		/// </summary>
		public DateTime ServerDate
		{
			get { return serverDate + (DateTime.Now - serverDateSet); }
			set
			{
				bool changed = serverDate != value;
				serverDate = value;
				serverDateSet = DateTime.Now;
				if(changed && OnServerDateChanged != null)
					OnServerDateChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>向服务器取当前时间（本地运行方式下取本机时间）</summary>
		public void UpdateDate()
		{
			if(IsRunOnLocalHost)
			{
				ServerDate = DateTime.Now;
				return;
			}
			if(WZ != null && WZ.ServerURL != null && WZ.ServerURL.Length > 0)
				HttpClient.Config.Url = WZ.ServerURL;
			ServerDate = HttpClient.Fuwqsj();
		}

		/// <summary>
		/// 更新组数据：the system parameters (XTCS.xml) and the tax bureau's certificate for every
		/// account; a failed download is logged and start-up goes on.
		/// </summary>
		public void UpdateGroupData()
		{
			foreach(Group group in Groups)
				foreach(Account account in SortedAccounts(group))
				{
					try
					{
						group.DownXTCS(account);
						group.DownloadFJCA(account);
					}
					catch(Exception ex)
					{
						StaticLib.WriteLog(account.Dzbszhh + " " + ex.ToString());
					}
				}
		}

		/// <summary>临时下载目录</summary>
		public string TempDownDirectory
		{
			get
			{
				string path = Path.Combine(RootDirectory, "TempDownLoadFile");
				if(!Directory.Exists(path))
					Directory.CreateDirectory(path);
				return path;
			}
		}

		private ProxyManager proxyManager;
		/// <summary>代理共享（ShareModel）：which machine works on which account</summary>
		public ProxyManager ProxyManager
		{
			get
			{
				if(proxyManager == null)
					proxyManager = new ProxyManager(RootDirectory);
				return proxyManager;
			}
		}

		/// <summary>
		/// 检查帐户是否被其他用户打开：in share mode the account is claimed for this machine and
		/// refused when another machine holds it; otherwise always true.
		/// </summary>
		public bool ValidateMachine(string operation, Account account)
		{
			if(!ShareModel || account == null)
				return true;
			return ProxyManager.SwitchAccount(Environment.MachineName, account.Dzbszhh, operation);
		}
		#endregion

		#region 帐户组与帐户
		private DataSetManager dataSetManager;
		public DataSetManager DataSetManager
		{
			get { return dataSetManager; }
		}

		private ArrayList groups = new ArrayList();
		public ArrayList Groups
		{
			get { return groups; }
		}

		private Hashtable accountHashtable = new Hashtable();
		/// <summary>全部帐户，按电子报税帐户号</summary>
		public Hashtable AccountHashtable
		{
			get { return accountHashtable; }
		}

		public int AccountCount
		{
			get { return accountHashtable.Count; }
		}

		/// <summary>
		/// 读取帐户组：every folder of RootDirectory that holds a GroupConfig.xml is a group, and
		/// the default group always is; every folder of a group whose config and partition files
		/// load is an account of it.
		/// </summary>
		public void LoadGroups()
		{
			groups.Clear();
			accountHashtable.Clear();
			dataSetManager.Clear();
			currentGroup = null;
			currentAccount = null;
			defaultAccount = null;

			ArrayList names = new ArrayList();
			names.Add(Group.DefaultGroupName);
			if(Directory.Exists(RootDirectory))
			{
				string[] dirs = Directory.GetDirectories(RootDirectory);
				Array.Sort(dirs, StringComparer.Ordinal);
				foreach(string dir in dirs)
				{
					string name = Path.GetFileName(dir);
					if(name != Group.DefaultGroupName && File.Exists(Path.Combine(dir, "GroupConfig.xml")))
						names.Add(name);
				}
			}

			if(RunAsProxy)
				dataSetManager.DataTableGroup.NewGroup(Group.AllGroupName, Group.AllGroupCaption);
			foreach(string name in names)
			{
				Group group = new Group();
				group.ParentDirectory = RootDirectory;
				group.GroupName = name;
				group.Deserialize();
				LoadAccounts(group);
				groups.Add(group);
				dataSetManager.DataTableGroup.NewGroup(group.GroupName, group.GroupCaption);
			}
		}

		private void LoadAccounts(Group group)
		{
			string[] dirs = Directory.GetDirectories(group.GroupDirectory);
			Array.Sort(dirs, StringComparer.Ordinal);
			foreach(string dir in dirs)
			{
				Account account = Account.Deserialize(dir);
				if(account == null || accountHashtable.ContainsKey(account.Dzbszhh))
					continue;
				account.RootDirectory = dir;
				dataSetManager.DataTablAccount.NewAccount(group.GroupName, account);
				accountHashtable.Add(account.Dzbszhh, account);
				group.Accounts.Add(account.Dzbszhh, account);
			}
		}

		/// <summary>是否已有帐户（不读入帐户，只看帐户目录）</summary>
		public bool HaveAccount()
		{
			if(accountHashtable.Count > 0)
				return true;
			if(!Directory.Exists(RootDirectory))
				return false;
			foreach(string groupDir in Directory.GetDirectories(RootDirectory))
				foreach(string accountDir in Directory.GetDirectories(groupDir))
					if(File.Exists(Path.Combine(accountDir, Path.GetFileName(accountDir) + "_Config.xml")))
						return true;
			return false;
		}

		public Group DefaultGroup
		{
			get
			{
				Group group = GetGroupByGroupName(Group.DefaultGroupName);
				if(group == null)
				{
					group = new Group();
					group.ParentDirectory = RootDirectory;
					group.GroupName = Group.DefaultGroupName;
					groups.Insert(0, group);
					dataSetManager.DataTableGroup.NewGroup(group.GroupName, group.GroupCaption);
				}
				return group;
			}
		}

		public Group FirstGroup
		{
			get { return groups.Count > 0 ? groups[0] as Group : DefaultGroup; }
		}

		public Group GetGroupByGroupName(string groupName)
		{
			foreach(Group group in groups)
				if(group.GroupName == groupName)
					return group;
			return null;
		}

		public bool IsDefaultGroup(string groupName)
		{
			return groupName == Group.DefaultGroupName;
		}

		/// <summary>删除帐户组及其全部帐户（默认组不能删除）</summary>
		public void DeleteGroup(Group group)
		{
			if(group == null || IsDefaultGroup(group.GroupName))
				return;
			foreach(Account account in new ArrayList(group.Accounts.Values))
				group.DeleteAccount(account);
			groups.Remove(group);
			dataSetManager.DataTableGroup.DeleteGroup(group.GroupName);
			string dir = Path.Combine(group.ParentDirectory, group.GroupName);
			if(Directory.Exists(dir))
				StaticLib.DeleteDirectory(dir);
			if(currentGroup == group)
				SetCurrentGroup(this, DefaultGroup);
		}

		/// <summary>帐户所在的组</summary>
		public Group GetGroupOfAccount(Account account)
		{
			foreach(Group group in groups)
				if(group.Accounts.ContainsValue(account))
					return group;
			return null;
		}

		private static ArrayList SortedAccounts(Group group)
		{
			ArrayList list = new ArrayList(group.Accounts.Values);
			list.Sort();
			return list;
		}

		private Account defaultAccount;
		/// <summary>默认帐户：the one set, else the first of the default group (else of any group)</summary>
		public Account DefaultAccount
		{
			get
			{
				if(defaultAccount != null && accountHashtable.ContainsValue(defaultAccount))
					return defaultAccount;
				foreach(Group group in groups)
				{
					ArrayList accounts = SortedAccounts(group);
					if(accounts.Count > 0)
						return accounts[0] as Account;
				}
				return null;
			}
			set { defaultAccount = value; }
		}

		public bool ExistAccount(string dzbszhh)
		{
			return dzbszhh != null && accountHashtable.ContainsKey(dzbszhh);
		}

		public Account GetAccountByDzbszhh(string dzbszhh)
		{
			return dzbszhh == null ? null : accountHashtable[dzbszhh] as Account;
		}

		/// <summary>按启动链接中纳税人识别号的SHA256（base64）找帐户</summary>
		public Account GetAccountBySHA256(string sha256)
		{
			SHA256 sha = SHA256.Create();
			foreach(Account account in accountHashtable.Values)
				if(Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(account.Nsrsbm))) == sha256)
					return account;
			return null;
		}

		/// <summary>
		/// 转到帐户：the accounts whose taxpayer number, account number or taxpayer name holds the
		/// text, in account order.
		/// </summary>
		public ArrayList GetMatchedAccounts(string text, NasrStringType searchType)
		{
			ArrayList result = new ArrayList();
			if(text == null)
				text = string.Empty;
			foreach(Account account in accountHashtable.Values)
			{
				string value;
				switch(searchType)
				{
					case NasrStringType.Nasrsbm: value = account.Nsrsbm; break;
					case NasrStringType.Nasrdm: value = account.Dzbszhh; break;
					// The taxpayer's name is the one its assessment data gives (as for its number);
					// Nasrmc is set by no load.
					default: value = account.DJ_NSRXX07 != null && account.DJ_NSRXX07.NSRMC != null ? account.DJ_NSRXX07.NSRMC : account.Nasrmc; break;
				}
				if(value != null && value.IndexOf(text) >= 0)
					result.Add(account);
			}
			result.Sort();
			return result;
		}

		/// <summary>有发件箱中未发送报表（申报月份sbny）的其他帐户数</summary>
		public int GetNeedSendAccountCount(string dzbszhh, DateTime sbny)
		{
			Hashtable accounts = new Hashtable();
			foreach(System.Data.DataRow row in dataSetManager.DataTableToSendList.Select(StaticLib.GetMonthFilterString("SBNY", sbny)))
			{
				string id = row["Dzbszhh"] as string;
				if(id != dzbszhh)
					accounts[id] = id;
			}
			return accounts.Count;
		}

		/// <summary>是否有不用USB棒的帐户</summary>
		public bool ExistNonUSBAccount
		{
			get
			{
				foreach(Account account in accountHashtable.Values)
					if(!CAAPI.IsDevice(account.CAType))
						return true;
				return false;
			}
		}

		#region 纳税人识别号变更（310225→310115，310115→310141）
		/// <summary>有原南汇区（310225）的帐户，还没有对应的310115帐户</summary>
		public bool Exist310225()
		{
			foreach(Account account in accountHashtable.Values)
				if(account.Dzbszhh.StartsWith("310225") && !ExistAccount("310115" + account.Dzbszhh.Substring(6)))
					return true;
			return false;
		}

		public void AutoCreate310115()
		{
			AutoCreate("310225", "310115");
		}

		/// <summary>有归属自贸区税务局（310141）的310115帐户，还没有对应的310141帐户</summary>
		public bool Exist3101152310141()
		{
			foreach(Account account in accountHashtable.Values)
				if(account.Dzbszhh.StartsWith("310115") && account.SWJGDM != null && account.SWJGDM.StartsWith("310141")
					&& !ExistAccount("310141" + account.Dzbszhh.Substring(6)))
					return true;
			return false;
		}

		public void AutoCreate310141()
		{
			AutoCreate("310115", "310141");
		}

		/// <summary>为旧识别号的帐户在同一组中建立新识别号的帐户（设置相同，数据另行下载）</summary>
		private void AutoCreate(string oldPrefix, string newPrefix)
		{
			foreach(Group group in groups)
				foreach(Account old in SortedAccounts(group))
				{
					if(!old.Dzbszhh.StartsWith(oldPrefix))
						continue;
					if(newPrefix == "310141" && (old.SWJGDM == null || !old.SWJGDM.StartsWith("310141")))
						continue;
					string dzbszhh = newPrefix + old.Dzbszhh.Substring(6);
					if(ExistAccount(dzbszhh))
						continue;
					Account account = Account.CreateNewAccount(dzbszhh, old.AccountName);
					account.Nasrmc = old.Nasrmc;
					account.WZ = old.WZ;
					account.FixedURL = old.FixedURL;
					account.CATypeString = old.CATypeString;
					account.CAPathString = old.CAPathString;
					account.IsTestAccount = old.IsTestAccount;
					account.IsPeiXunAccount = old.IsPeiXunAccount;
					group.AddAccount(account);
				}
		}
		#endregion
		#endregion

		#region 当前组与帐户
		private Group currentGroup;
		public Group CurrentGroup
		{
			get
			{
				if(currentGroup == null)
					currentGroup = DefaultGroup;
				return currentGroup;
			}
		}

		/// <summary>切换当前组；sender is the control that made the change</summary>
		public void SetCurrentGroup(object sender, Group group)
		{
			currentGroup = group;
			if(OnGroupSelectChanged != null)
				OnGroupSelectChanged(sender, EventArgs.Empty);
		}

		private Account currentAccount;
		public Account CurrentAccount
		{
			get { return currentAccount; }
			set
			{
				if(currentAccount == value)
					return;
				currentAccount = value;
				if(OnAccountSelectChanged != null)
					OnAccountSelectChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>正在工作的窗体（启动画面），对话框以它为父窗体</summary>
		public Form WorkingForm;
		#endregion

		#region 事件
		public event EventHandler OnAccountSelectChanged;
		public event EventHandler OnGroupSelectChanged;
		public event EventHandler OnServerDateChanged;
		/// <summary>发件箱中的报表被删除</summary>
		public event EventHandler On2SendRowDeleted;

		private void DataTableToSendList_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if(On2SendRowDeleted != null)
				On2SendRowDeleted(this, EventArgs.Empty);
		}
		#endregion
	}
}
