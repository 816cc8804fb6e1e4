/*
 * Holds one taxpayer account's identity, settings fields, chosen months and file layout, and saves
 * the account's share of the manager's shared data set. The folder and file properties build paths
 * from RootDirectory and create missing folders whenever they are read, so RootDirectory must be
 * set before any of them is used. SerializePartitionFile filters the outbox, sent, detail,
 * received and filing-status tables by Dzbszhh into the partition file, then writes the tax-matter
 * and voucher files beside it. The form-opening methods put together an NsrEnvironment, the
 * taxpayer's basic info and a ReportHelper from the account's cached assessment objects for the
 * catalog version of SWJGDM.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 帐户：one taxpayer account, a folder &lt;group&gt;\&lt;Dzbszhh&gt; (RootDirectory) holding
	///   &lt;Dzbszhh&gt;_Config.xml      the settings (AccountConfig: JBXX, Wz, SBXM, CAPublicKey; Account.cs)
	///   &lt;Dzbszhh&gt;_Partition.xml   the outbox, sent, received and filing-status rows (Partition)
	///   &lt;Dzbszhh&gt;_SSSX.xml        the tax-matter status rows (SSSX/SBQK)
	///   &lt;Dzbszhh&gt;_PZ.xml          the payment vouchers (PZ/Received)
	///   SBSJ\ToSend, SBSJ\Sent\&lt;yyyyMM&gt;&lt;SBCS&gt;, SBSJ\Received   the declaration files (申报数据)
	///   HDSJ\&lt;version&gt;             the assessment data (核定数据) of a catalog version
	///   CA, Attachments            the tax bureau's certificate, the notices' attachments
	/// This piece holds the account's fields, folders, files and events and opens its forms; the
	/// other pieces read and write the files (Account.cs), the assessment data (.AssessmentData), the
	/// checks before sending (.Checks), the items to fill (.sbblist) and the CA and server work (.Net).
	/// </summary>
	public partial class Account : IComparable
	{
		#region 配置文件的元素名
		private const string configElementString = "AccountConfig";
		private const string configComment = "帐户设置";
		private const string jbxxElementString = "JBXX";
		private const string nsrsbhElementString = "NSRSBH";
		private const string nsrnmElementString = "NSRNM";
		private const string nsrmcElementString = "NSRMC";
		private const string zhmcElementString = "ZHMC";
		private const string istestaccountElementString = "IsTestAccount";
		private const string ispeixunaccountElementString = "IsPeiXunAccount";
		private const string catypeElementString = "CAType";
		private const string capathElementString = "CAPath";
		private const string usepasswordprotectElementString = "UsePasswordProtect";
		private const string savepasswordElementString = "SavePassword";
		private const string passwordElementString = "Password";
		private const string psw2ElementString = "psw2";
		private const string downloadhzwhenstartupElementString = "DownloadHzWhenStartup";
		private const string hdcrcElementString = "HDCRC";
		private const string sqsjcrcElementString = "SQSJCRC";
		private const string dmcrcElementString = "DMCRC";
		private const string fpcrcElementString = "FPCRC";
		private const string hdsjdowndateElementString = "HdsjDownDate";
		private const string hdsjupdatetimeElementString = "HdsjUpdateTime";
		private const string sqsjupdatetimeElementString = "SqsjUpdateTime";
		private const string dmupdatetimeElementString = "DmUpdateTime";
		private const string fpUpdateTimeElementString = "FPUpdateTime";
		private const string fixedurlElementString = "FixedURL";
		/// <summary>申报情况等行中申报序号的列名</summary>
		private const string sbxhElementString = "SBXH";
		/// <summary>配置文件中日期时间的格式</summary>
		private const string SJFormatString = "yyyyMMddHHmmss";
		/// <summary>名称以此开头的帐户（纳税人识别号变更后的旧帐户）排在其他帐户之后</summary>
		public const string OldAccountNamePrefix = "(旧)";
		#endregion

		#region 基本信息
		/// <summary>电子报税帐户号（帐户目录名）</summary>
		public string Dzbszhh;
		/// <summary>纳税人内码</summary>
		public string Nasrnm;
		/// <summary>纳税人名称</summary>
		public string Nasrmc;
		/// <summary>帐户名称</summary>
		public string AccountName;
		/// <summary>测试帐户</summary>
		public bool IsTestAccount;
		/// <summary>培训帐户</summary>
		public bool IsPeiXunAccount;
		/// <summary>归属管理组织（主管税务机关代码）</summary>
		public string SWJGDM;
		/// <summary>网站</summary>
		public TypeWzdm WZ;
		/// <summary>固定的服务器地址</summary>
		public string FixedURL;
		/// <summary>配置文件的状态；有它时配置文件中的 FixedURL 才被读取</summary>
		private string configState = "1";
		/// <summary>本帐户的申报项目（SBXMDM, SelectFlag, 颜色）</summary>
		public ArrayList ZenmetorSetRowList = new ArrayList();

		/// <summary>使用密码保护：每次操作帐户都要输入CA密码</summary>
		public bool UsePasswordProtect;
		/// <summary>保存CA密码（加密后写入配置文件）</summary>
		public bool SavePassword;
		/// <summary>CA密码</summary>
		public string Password;
		/// <summary>启动时接收回执</summary>
		public bool DownloadHzWhenStartup;

		/// <summary>核定数据、上期数据、代码数据、发票数据的CRC（下载核定时送给服务器）</summary>
		public string HdsjCRC;
		public string SqsjCRC;
		public string DmCRC;
		public string FPCRC;
		/// <summary>核定数据下载日期和各类数据的更新时间</summary>
		public DateTime HdsjDownDate;
		public DateTime HdsjUpdateTime;
		public DateTime SqsjUpdateTime;
		public DateTime DmUpdateTime;
		public DateTime FPUpdateTime;

		/// <summary>已提示过辅导期（核定更新后重新提示）</summary>
		public bool SBZGRDBZAlarmed;
		/// <summary>帐户在帐户树中的节点</summary>
		public System.Windows.Forms.TreeNode TreeNode;

		/// <summary>申报次数：the number of the last package sent, naming its folder in Sent</summary>
		public int SBCS;

		/// <summary>
		/// 纳税人识别号：the one the assessment data names, else the account number (the main
		/// account of a taxpayer has Dzbszhh == Nsrsbm).
		/// </summary>
		public string Nsrsbm
		{
			get
			{
				// The assessment data is only read once RootDirectory is set; a null, empty or
				// blank NSRSBM falls back to Dzbszhh, and a present one is returned trimmed, so "
				// X1 " gives "X1".
				Bravotix.Qyd.Data.Hd07.DJ_NSRXX nsrxx = (RootDirectory == null) ? null : DJ_NSRXX07;
				if(nsrxx != null && nsrxx.NSRSBM != null && nsrxx.NSRSBM.Trim().Length > 0)
					return nsrxx.NSRSBM.Trim();
				return Dzbszhh;
			}
		}

		/// <summary>
		/// Lists and trees that show Account objects display AccountName, which is null until a
		/// name is set.
		/// </summary>
		public override string ToString()
		{
			return AccountName;
		}

		/// <summary>
		/// Each access asks Manager for its single instance again; the account keeps no reference
		/// of its own.
		/// </summary>
		private Manager manager
		{
			get { return Manager.GetManagerInstance(); }
		}
		#endregion

		#region 申报年月
		/// <summary>
		/// MinValue means no month has been chosen yet, and the getter then falls back to day 1 of
		/// the server's current month.
		/// </summary>
		private DateTime sbny = DateTime.MinValue;
		/// <summary>申报年月：the month the account's lists show; the server's month at first</summary>
		public DateTime SBNY
		{
			get
			{
				// A server date on day 17 of some month gives day 1 of that same month; the value
				// is computed anew on every read until a month is set.
				if(sbny == DateTime.MinValue)
					return new DateTime(manager.ServerDate.Year, manager.ServerDate.Month, 1);
				return sbny;
			}
			set
			{
				// Any day of the month is cut to day 1, so two values in the same month compare
				// equal.
				DateTime month = new DateTime(value.Year, value.Month, 1);
				// The comparison is with SBNY, not the field, so setting the server month when
				// none was chosen counts as no change; the month is still stored, which keeps it
				// fixed even after the server date moves on.
				bool changed = month != SBNY;
				sbny = month;
				// Subscribers hear only of real changes; setting the same month again raises
				// nothing.
				if(changed && OnSBNYSelectChanged != null)
					OnSBNYSelectChanged(this, EventArgs.Empty);
			}
		}

		private DateTime pzny = DateTime.MinValue;
		/// <summary>凭证年月：the month the voucher list shows; the server's month at first</summary>
		public DateTime PZNY
		{
			get
			{
				if(pzny == DateTime.MinValue)
					return new DateTime(manager.ServerDate.Year, manager.ServerDate.Month, 1);
				return pzny;
			}
			// Cut to day 1 like SBNY, but this setter raises no event.
			set { pzny = new DateTime(value.Year, value.Month, 1); }
		}

		/// <summary>缴款凭证列表的筛选：the vouchers of the account sent in PZNY</summary>
		public string PZFilter
		{
			get
			{
				// Single quotes in the account number are doubled so the filter literal stays
				// intact, so O'K becomes 'O''K'; a null number is treated as empty, and the month
				// clause on FCRQ comes from StaticLib.GetMonthFilterString with PZNY.
				return "Dzbszhh='" + (Dzbszhh ?? string.Empty).Replace("'", "''") + "' AND HZLX='" + DataTableReceivedList.PZHZLX
					+ "' AND " + StaticLib.GetMonthFilterString("FCRQ", PZNY);
			}
		}
		#endregion

		#region 目录与文件
		/// <summary>帐户目录（组目录下以帐户号命名），由组设置</summary>
		public string RootDirectory;

		/// <summary>
		/// Every folder property goes through here, so reading one creates the folder as a side
		/// effect; Directory.CreateDirectory also creates any missing parents.
		/// </summary>
		private static string SubDirectory(string parent, string name)
		{
			string path = Path.Combine(parent, name);
			if(!Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>The account's files are named after its folder, which is created on first access.</summary>
		private string FilePrefix
		{
			get
			{
				// RootDirectory must be set: with null, Directory.Exists returns false and
				// CreateDirectory throws.
				if(!Directory.Exists(RootDirectory))
					Directory.CreateDirectory(RootDirectory);
				// The prefix is the folder path followed by its own last segment, so a folder
				// …\G1\A100 gives …\G1\A100\A100, and ConfigFile then is …\A100\A100_Config.xml.
				return Path.Combine(RootDirectory, new DirectoryInfo(RootDirectory).Name);
			}
		}

		public string ConfigFile
		{
			get { return FilePrefix + "_Config.xml"; }
		}

		public string PartitionFile
		{
			get { return FilePrefix + "_Partition.xml"; }
		}

		/// <summary>涉税事项办理情况文件（分区文件旁）</summary>
		public string SSSXFile
		{
			// Unlike ConfigFile and PartitionFile, this uses Dzbszhh rather than the folder name
			// and does not create RootDirectory; the paths agree only while the folder is named
			// after the account number.
			get { return Path.Combine(RootDirectory, Dzbszhh + "_SSSX.xml"); }
		}

		/// <summary>缴款凭证文件（分区文件旁）</summary>
		private string GetPZFile(string partitionDirectory)
		{
			// The folder is an argument; SerializePZFile passes RootDirectory.
			return Path.Combine(partitionDirectory, Dzbszhh + "_PZ.xml");
		}

		/// <summary>申报数据目录</summary>
		public string SBSJDirectory
		{
			get { return SubDirectory(RootDirectory, "SBSJ"); }
		}

		public string ToSendDirectory
		{
			// Nested folders go through SBSJDirectory first, so reading this property creates SBSJ
			// and then SBSJ\ToSend when they are missing.
			get { return SubDirectory(SBSJDirectory, "ToSend"); }
		}

		public string SentDirectory
		{
			get { return SubDirectory(SBSJDirectory, "Sent"); }
		}

		public string ReceivedDirectory
		{
			get { return SubDirectory(SBSJDirectory, "Received"); }
		}

		/// <summary>当前版本的核定数据目录</summary>
		public string HDSJDirectory
		{
			// The version is the manager's version for this account's SWJGDM, so accounts of
			// different tax offices can use different HDSJ subfolders.
			get { return GetHDSJDirectoryByVersion(manager.GetVersion(SWJGDM)); }
		}

		/// <summary>某一版本申报表的核定数据目录</summary>
		public string GetHDSJDirectoryByVersion(string version)
		{
			// A null or empty version means the current one for SWJGDM, so HDSJDirectory and
			// GetHDSJDirectoryByVersion(null) name the same folder; both HDSJ and the version
			// folder are created when missing.
			return SubDirectory(SubDirectory(RootDirectory, "HDSJ"), version == null || version.Length == 0 ? manager.GetVersion(SWJGDM) : version);
		}

		public string CADirectory
		{
			get { return SubDirectory(RootDirectory, "CA"); }
		}

		public string AttachmentsDirectory
		{
			get { return SubDirectory(RootDirectory, "Attachments"); }
		}
		#endregion

		#region 分区文件
		/// <summary>
		/// 保存分区文件：the account's rows of the outbox, the sent packages with their forms, the
		/// receipts and the filing status in &lt;Dzbszhh&gt;_Partition.xml; the tax-matter status in
		/// _SSSX.xml and the vouchers in _PZ.xml beside it.
		/// </summary>
		public void SerializePartitionFile()
		{
			// The manager's tables hold the rows of all accounts, and every section below keeps
			// only those whose Dzbszhh is this account's.
			DataSetManager ds = manager.DataSetManager;
			XmlDocument doc = NewDocument("Partition");
			XmlElement root = doc.DocumentElement;
			// The sent-package counter SBCS is stored under an SBXH element at the top of the
			// partition.
			root.AppendChild(doc.CreateElement("SBXH")).InnerText = SBCS.ToString();

			XmlElement toSend = (XmlElement)root.AppendChild(doc.CreateElement("ToSend"));
			foreach(DataRow row in ds.DataTableToSendList.GetAccountRows(Dzbszhh))
				toSend.AppendChild(ds.DataTableToSendList.Serialize(doc, "ToSendRow", row));

			XmlElement sent = (XmlElement)root.AppendChild(doc.CreateElement("Sent"));
			foreach(DataRow row in ds.DataTableSentList.GetAccountRows(Dzbszhh))
			{
				XmlElement sentRow = ds.DataTableSentList.Serialize(doc, "SentRow", row);
				XmlElement sbmx = (XmlElement)sentRow.AppendChild(doc.CreateElement("SBMX"));
				// The detail rows of each package are nested inside its sent row, matched on
				// account and the row's SBXH; a null or non-string SBXH is treated as empty so the
				// filter string stays valid.
				foreach(DataRow mx in ds.DataTableSBMXList.Select("Dzbszhh='" + Dzbszhh.Replace("'", "''") + "' AND SBXH='" + ((row["SBXH"] as string) ?? string.Empty).Replace("'", "''") + "'"))
					sbmx.AppendChild(ds.DataTableSBMXList.Serialize(doc, "SbmxRow", mx));
				sent.AppendChild(sentRow);
			}

			XmlElement received = (XmlElement)root.AppendChild(doc.CreateElement("Received"));
			// Voucher-type receipts are left out here because SerializePZFile writes them to
			// _PZ.xml, so each received row lands in exactly one of the two files.
			foreach(DataRow row in ds.DataTableReceivedList.GetAccountRows(Dzbszhh))
				if(row["HZLX"] as string != DataTableReceivedList.PZHZLX)
					received.AppendChild(ds.DataTableReceivedList.Serialize(doc, "ReceivedRow", row));

			XmlElement sbqk = (XmlElement)root.AppendChild(doc.CreateElement("SBQK"));
			foreach(DataRow row in ds.DataTableSBQKList.GetAccountRows(Dzbszhh))
				sbqk.AppendChild(ds.DataTableSBQKList.Serialize(doc, "SBQKRow", row));
			// The file is rewritten as a whole; if Save throws, the SSSX and PZ files below are
			// not written either.
			doc.Save(PartitionFile);

			DataRow[] sssxRows = ds.DataTableSSSXBLQKList.GetAccountRows(Dzbszhh);
			// The SSSX file is skipped only when there are no rows and no file yet; an existing
			// file is rewritten even with no rows, so removing the last row leaves it empty rather
			// than stale.
			if(sssxRows.Length > 0 || File.Exists(SSSXFile))
			{
				XmlDocument sssx = NewDocument("SSSX");
				XmlElement sssxSbqk = (XmlElement)sssx.DocumentElement.AppendChild(sssx.CreateElement("SBQK"));
				foreach(DataRow row in sssxRows)
					sssxSbqk.AppendChild(ds.DataTableSSSXBLQKList.Serialize(sssx, "SBQKRow", row));
				sssx.Save(SSSXFile);
			}
			// The vouchers are saved last, after the partition and SSSX files.
			SerializePZFile();
		}

		/// <summary>保存缴款凭证文件</summary>
		public void SerializePZFile()
		{
			DataTableReceivedList table = manager.DataSetManager.DataTableReceivedList;
			// Dzbszhh must not be null here, unlike in PZFilter, because Replace is called on it
			// directly.
			DataRow[] rows = table.Select("Dzbszhh='" + Dzbszhh.Replace("'", "''") + "' AND HZLX='" + DataTableReceivedList.PZHZLX + "'");
			string pzFile = GetPZFile(RootDirectory);
			// Same rule as the SSSX file: with no voucher rows and no file, nothing is written; an
			// existing file is emptied.
			if(rows.Length == 0 && !File.Exists(pzFile))
				return;
			XmlDocument doc = NewDocument("PZ");
			XmlElement received = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Received"));
			foreach(DataRow row in rows)
				received.AppendChild(table.Serialize(doc, "ReceivedRow", row));
			doc.Save(pzFile);
		}

		/// <summary>A document with its root, declared in the encoding the files are read in.</summary>
		private static XmlDocument NewDocument(string rootName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(rootName);
			doc.AppendChild(root);
			// The declaration names the system's default ANSI code page, and XmlDocument.Save
			// writes the file in the encoding that declaration names.
			doc.InsertBefore(doc.CreateXmlDeclaration("1.0", Encoding.Default.BodyName, null), root);
			return doc;
		}

		/// <summary>在另一线程中保存配置文件</summary>
		public void BeginSerializeConfigFile()
		{
			// The thread is a foreground thread, so it keeps the process alive until the save
			// ends; the caller returns at once and gets no signal of success or failure.
			Thread thread = new Thread(new ThreadStart(this.SerializeConfigFile));
			thread.Start();
		}
		#endregion

		#region 事件
		/// <summary>发件箱的报表变化</summary>
		private EventHandler account_sbListChanged;
		public event EventHandler OnToSendRowChanged
		{
			add { account_sbListChanged += value; }
			remove { account_sbListChanged -= value; }
		}

		/// <summary>申报年月变化</summary>
		public event EventHandler OnSBNYSelectChanged;
		/// <summary>已发件变化</summary>
		public event EventHandler OnSentChanged;
		/// <summary>缴款凭证列表刷新</summary>
		public event EventHandler OnPZRefresh;

		public void TrigPZRefreshEvent()
		{
			// Raised only when called; the PZNY setter does not raise it.
			if(OnPZRefresh != null)
				OnPZRefresh(this, EventArgs.Empty);
		}

		/// <summary>发送、接收之后刷新帐户的各个视图</summary>
		public void UpdateUI()
		{
			// The outbox event is raised before the sent event; OnSBNYSelectChanged and
			// OnPZRefresh are not raised here.
			if(account_sbListChanged != null)
				account_sbListChanged(this, EventArgs.Empty);
			if(OnSentChanged != null)
				OnSentChanged(this, EventArgs.Empty);
		}

		/// <summary>删除已发件（申报序号sbxh）及其明细和申报文件；isLastRow: it was the last one the view showed</summary>
		public void DeleteSentRow(string sbxh, bool isLastRow)
		{
			DataSetManager ds = manager.DataSetManager;
			DataRow row = ds.DataTableSentList.GetSentRow(Dzbszhh, sbxh);
			// An unknown sbxh leaves the folders and tables untouched and raises no event.
			if(row == null)
				return;
			// The package folder is named by SBNY formatted yyyyMM followed by SBCS, so SBCS 12
			// gives an eight-digit name; a row whose SBNY is not a DateTime, such as DBNull, keeps
			// its folder on disk.
			if(row["SBNY"] is DateTime)
			{
				string sentDirectory = Path.Combine(SentDirectory, ((DateTime)row["SBNY"]).ToString("yyyyMM") + row["SBCS"]);
				if(Directory.Exists(sentDirectory))
					StaticLib.DeleteDirectory(sentDirectory);
			}
			// The detail rows go first, then the sent row; Rows.Remove drops them from the tables
			// instead of marking them deleted, so the next SerializePartitionFile no longer writes
			// them. This method does not save the partition file itself.
			foreach(DataRow mx in ds.DataTableSBMXList.Select("Dzbszhh='" + Dzbszhh.Replace("'", "''") + "' AND SBXH='" + sbxh.Replace("'", "''") + "'"))
				ds.DataTableSBMXList.Rows.Remove(mx);
			ds.DataTableSentList.Rows.Remove(row);
			if(OnSentChanged != null)
				OnSentChanged(this, EventArgs.Empty);
		}

		/// <summary>删除回执（回执号码hzhm）及其文件</summary>
		public void DeleteReceivedRow(string hzhm)
		{
			DataTableReceivedList table = manager.DataSetManager.DataTableReceivedList;
			// Every row matching account and hzhm is removed, so duplicates go together, and a
			// null hzhm is treated as empty; Select returns an array, so removing rows inside the
			// loop does not disturb it.
			foreach(DataRow row in table.Select("Dzbszhh='" + Dzbszhh.Replace("'", "''") + "' AND HZHM='" + (hzhm ?? string.Empty).Replace("'", "''") + "'"))
			{
				string fileName = row["FILENAME"] as string;
				// A receipt with an empty file name, or whose file is already gone, still loses
				// its row.
				if(fileName != null && fileName.Length > 0 && File.Exists(Path.Combine(ReceivedDirectory, fileName)))
					File.Delete(Path.Combine(ReceivedDirectory, fileName));
				table.Rows.Remove(row);
			}
		}
		#endregion

		#region 打开申报表
		/// <summary>纳税人基本信息（登记信息与银行信息）</summary>
		private NsrBasicInfor GetNsrBasicInfor()
		{
			// The account's own fields come first, and non-empty registration values from
			// DJ_NSRXX07 override the name and internal code; the other registration and bank
			// fields are copied as they are, nulls included, and only when their objects exist.
			NsrBasicInfor info = new NsrBasicInfor();
			info.Nsrsbh = Nsrsbm;
			info.Nsrmc = Nasrmc;
			info.Nsrnm = Nasrnm;
			Bravotix.Qyd.Data.Hd07.DJ_NSRXX nsrxx = DJ_NSRXX07;
			if(nsrxx != null)
			{
				if(nsrxx.NSRMC != null && nsrxx.NSRMC.Length > 0)
					info.Nsrmc = nsrxx.NSRMC;
				if(nsrxx.NSRNM != null && nsrxx.NSRNM.Length > 0)
					info.Nsrnm = nsrxx.NSRNM;
				info.Djlxmc = nsrxx.DJLXDM_MC;
				info.Gmjjhymc = nsrxx.GMJJHYDM_MC;
				info.Jydz = nsrxx.JYDZ;
				info.Zcdz = nsrxx.ZCDZ;
				info.Frxm = nsrxx.FRXM;
			}
			Bravotix.Qyd.Data.Hd07.DJ_YHXX yhxx = DJ_YHXX07;
			if(yhxx != null)
			{
				info.Khyhmc = yhxx.YHDM_MC;
				info.Khzh = yhxx.YHZH;
			}
			return info;
		}

		/// <summary>申报表运行环境：the account's folders and CA for a form of the version</summary>
		private NsrEnvironment CreateNsrEnvironment(string version, string sbxmdm, FolderType folderType)
		{
			// The catalog row for this version is looked up first, then the one for the item code
			// alone; with neither, SBXMMC, SBSZDM and SBSZ stay unset.
			ZenmetorSetRow catalogRow = ZenmetorSetRow.GetZenmetorSetRow(version, sbxmdm);
			if(catalogRow == null)
				catalogRow = ZenmetorSetRow.GetZenmetorSetRow(sbxmdm);
			NsrEnvironment env = new NsrEnvironment();
			env.Dzbszhh = Dzbszhh;
			// The name comes through GetNsrBasicInfor, so a registration name overrides Nasrmc.
			env.Nsrmc = GetNsrBasicInfor().Nsrmc;
			env.SWJGDM = SWJGDM;
			env.SBNY = SBNY;
			env.CurDate = manager.ServerDate;
			env.SBXMDM = sbxmdm;
			if(catalogRow != null)
			{
				env.SBXMMC = catalogRow.SBXMMC;
				env.SBSZDM = catalogRow.SBSZDM;
				env.SBSZ = GetSBSZ(catalogRow.SBSZDM);
			}
			env.CurFolder = folderType;
			env.AccountDirectory = RootDirectory;
			env.ToSendDirectory = ToSendDirectory;
			env.SentDirectory = SentDirectory;
			env.ReceivedDirectory = ReceivedDirectory;
			// The assessment folder follows the requested version rather than always the current
			// one.
			env.HedsjDirectory = GetHDSJDirectoryByVersion(version);
			env.DataDirectory = SBSJDirectory;
			env.CAType = CAType;
			// The serial number comes from MyCAPublicKey when it is set, else null.
			env.CAXLH = MyCAPublicKey == null ? null : MyCAPublicKey.XuLieHao;
			env.SaveCASign = true;
			env.ShowCAImage = true;
			return env;
		}

		/// <summary>征收项目名称（核定中该征收项目代码的名称）</summary>
		private string GetSBSZ(string zsxmdm)
		{
			// Returns the name of the first SZPM row whose ZSXMDM matches and has a name; empty
			// when the code is empty, the data is missing or no row matches.
			if(zsxmdm == null || zsxmdm.Length == 0)
				return string.Empty;
			Bravotix.Qyd.Data.Hd07.DJ_SZPM szpm = DJ_SZPM07;
			if(szpm != null && szpm.SZPM != null)
				foreach(Bravotix.Qyd.Data.Hd07.DJ_SZPMRow row in szpm.SZPM)
					if(row.ZSXMDM == zsxmdm && row.ZSXMDM_MC != null)
						return row.ZSXMDM_MC;
			return string.Empty;
		}

		/// <summary>
		/// 申报表的帮助类：the item's ReportHelper (ReportHelper.GetHelper), set up with the
		/// account's environment, registration and assessment data, ready for ValidateZenmetor.
		/// </summary>
		public ReportHelper InitializeReportHelper(ZenmetorSetRow zenmetorSetRow, FolderType folderType)
		{
			string version = manager.GetVersion(SWJGDM);
			// The account's row may carry no SBSZDM, so the catalog row of the current version
			// supplies it, and a value that is still missing becomes an empty Type.
			ReportHelper helper = ReportHelper.GetHelper(zenmetorSetRow.SBXMDM);
			string type = zenmetorSetRow.SBSZDM;
			if(type == null)
			{
				ZenmetorSetRow catalogRow = ZenmetorSetRow.GetZenmetorSetRow(version, zenmetorSetRow.SBXMDM);
				type = catalogRow == null ? null : catalogRow.SBSZDM;
			}
			helper.Type = type ?? string.Empty;
			// Built for the given folder; InitializeSbxmBase later replaces it with the form's own
			// environment.
			helper.NsrEnvironment = CreateNsrEnvironment(version, zenmetorSetRow.SBXMDM, folderType);
			helper.NsrBasicInfor = GetNsrBasicInfor();
			helper.DJ_SZPM = DJ_SZPM07;
			helper.ClearAccountData();
			helper.DJ_FCS = DJ_FCS07;
			helper.DJ_TDSYS = DJ_TDSYS07;
			// True exactly when the account has SZPM assessment data.
			helper.ExistAuthorizedData = DJ_SZPM07 != null;
			return helper;
		}

		/// <summary>
		/// 初始化申报表：gives a form (SbxmBase.GetSbxmBase) the account's environment for the
		/// folder it opens in, the taxpayer's registration, its helper and period, and the item's
		/// colours of this account.
		/// </summary>
		public void InitializeSbxmBase(SbxmBase sbxm, string sbxmdm, FolderType folderType)
		{
			// A form with its own version uses that version's catalog row and assessment folder;
			// an empty one uses the current version for SWJGDM.
			string version = sbxm.Version == null || sbxm.Version.Length == 0 ? manager.GetVersion(SWJGDM) : sbxm.Version;
			sbxm.NsrEnvironment = CreateNsrEnvironment(version, sbxmdm, folderType);
			sbxm.NsrBasicInfor = GetNsrBasicInfor();

			ZenmetorSetRow row = GetZenmetorSetRow(sbxmdm);
			// The account's own item row is preferred for the helper, with the catalog row of the
			// version as fallback; with neither, the form gets no helper and no period.
			ZenmetorSetRow helperRow = row != null ? row : ZenmetorSetRow.GetZenmetorSetRow(version, sbxmdm);
			if(helperRow != null)
			{
				ReportHelper helper = InitializeReportHelper(helperRow, folderType);
				// The helper is given the form's environment, so both share one object and the
				// helper sees the form's version instead of the current one.
				helper.NsrEnvironment = sbxm.NsrEnvironment;
				helper.ReportForm = sbxm;
				// The period is worked out on the helper and then copied onto the form's SSQS and
				// SSQZ.
				helper.GetPeriod(helperRow);
				sbxm.Helper = helper;
				sbxm.SSQS = helper.SSQS;
				sbxm.SSQZ = helper.SSQZ;
			}
			if(row != null)
			{
				// Colour and image come only from the account's own row, never from the catalog
				// fallback.
				if(row.BackGroundColor != null && row.BackGroundColor.Length > 0)
				{
					try
					{
						// ColorTranslator.FromHtml throws on a string it cannot parse; that is
						// ignored, and the form keeps its default background.
						sbxm.BackGroundColor = ColorTranslator.FromHtml(row.BackGroundColor);
					}
					catch(Exception)
					{
					}
				}
				// Image.FromFile keeps the file open for as long as the image lives.
				if(row.BackGroundImage != null && row.BackGroundImage.Length > 0 && File.Exists(row.BackGroundImage))
					sbxm.BackGroundImage = Image.FromFile(row.BackGroundImage);
			}
		}
		#endregion

		#region 核定数据缓存
		/// <summary>
		/// ClearHDSJCache sets to null every field here whose type lies in the Data.Hd or Data.Hd07
		/// namespace, so a field added of those types is cleared too.
		/// </summary>
		private Bravotix.Qyd.Data.Hd.SB_DDKQC sb_ddkqc;
		private Bravotix.Qyd.Data.Hd07.WS_LSNSRJM ws_lsnsrjm;
		private Bravotix.Qyd.Data.Hd07.SB_ZZSFBSQCYE sb_zzsfbsqcye;
		private Bravotix.Qyd.Data.Hd07.SB_SBKZBZ sb_sbkzbz;
		private Bravotix.Qyd.Data.Hd07.DJ_CJBBZ dj_cjbbz;
		private Bravotix.Qyd.Data.Hd.SB_DKJHJG sb_dkjhjg;
		private Bravotix.Qyd.Data.Hd.SB_BDYCJG sb_bdycjg;
		private Bravotix.Qyd.Data.Hd.SB_ZZSSB sb_zzssb;
		private Bravotix.Qyd.Data.Hd07.SB_ZZSSB sb_zzssb07;
		private Bravotix.Qyd.Data.Hd07.SB_XFSZBSJ sb_xfszbsj;
		private Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ sb_xfsfbsj;
		private Bravotix.Qyd.Data.Hd07.SB_FDQYXHBYXDKS sb_fdqyxhbyxdks;
		private Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSGR sb_grdzhhhljsgr;
		private Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSQY sb_grdzhhhljsqy;
		private Bravotix.Qyd.Data.Hd07.SB_FDQZYFPDKS sb_fdqzyfpdks;
		private Bravotix.Qyd.Data.Hd.SB_QCSJ sb_qcsj;
		private Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD sb_yysjcqcld;
		private Bravotix.Qyd.Data.Hd07.SB_YJWJS sb_yjwjs;
		private Bravotix.Qyd.Data.Hd.DJ_NSRXX dj_nsrxx;
		private Bravotix.Qyd.Data.Hd07.DJ_NSRXX dj_nsrxx07;
		private Bravotix.Qyd.Data.Hd07.SB_ZZSKWBZ sb_zzskwbz;
		private Bravotix.Qyd.Data.Hd.DJ_CCSYS dj_ccsys;
		private Bravotix.Qyd.Data.Hd07.DJ_CCSYS dj_ccsys07;
		private Bravotix.Qyd.Data.Hd.DJ_FCS dj_fcs;
		private Bravotix.Qyd.Data.Hd07.DJ_FCS dj_fcs07;
		private Bravotix.Qyd.Data.Hd07.DM_SB_WZDQBZ dm_sb_wzdqbz07;
		private Bravotix.Qyd.Data.Hd.SB_ZJYJE sb_zjyje;
		private Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL dj_qysdsyjbl;
		private Bravotix.Qyd.Data.Hd.DJ_TDSYS dj_tdsys;
		private Bravotix.Qyd.Data.Hd07.DJ_TDSYS dj_tdsys07;
		private Bravotix.Qyd.Data.Hd.DJ_SZXM dj_zsxm;
		private Bravotix.Qyd.Data.Hd.DJ_YHXX dj_yhxx;
		private Bravotix.Qyd.Data.Hd07.DJ_YHXX dj_yhxx07;
		private Bravotix.Qyd.Data.Hd.DJ_SZPM dj_szpm;
		private Bravotix.Qyd.Data.Hd07.DJ_SZPM dj_szpm07;
		private Bravotix.Qyd.Data.Hd.DJ_SZDZ dj_szdz;
		private Bravotix.Qyd.Data.Hd07.DJ_SZDZ dj_szdz07;
		private Bravotix.Qyd.Data.Hd.DJ_NSRBZ dj_nsrbz;
		private Bravotix.Qyd.Data.Hd07.DJ_NSRBZ dj_nsrbz07;
		private Bravotix.Qyd.Data.Hd.WS_YHJHPJ ws_yhjhpj;
		private Bravotix.Qyd.Data.Hd07.WS_YHJHPJ ws_yhjhpj07;
		private Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR sb_fdqzybnsr;
		private Bravotix.Qyd.Data.Hd.DJ_ZRRTZBL dj_zrrtzbl;
		private Bravotix.Qyd.Data.Hd07.DJ_ZRRTZBL dj_zrrtzbl07;
		private Bravotix.Qyd.Data.Hd07.DJ_SBZGRDBZ dj_sbzgrdbz;
		private Bravotix.Qyd.Data.Hd07.SB_YJS sb_yjs07;
		private Bravotix.Qyd.Data.Hd07.SB_QTYJS sb_qtyjs07;
		private Bravotix.Qyd.Data.Hd.SB_LSZS dj_lszs;
		private Bravotix.Qyd.Data.Hd07.SB_LSZS sb_lszs07;
		/// <summary>
		/// The views are not in those namespaces, so ClearHDSJCache leaves them alone.
		/// </summary>
		private DataView sentView;
		private DataView receivedView;
		#endregion
	}
}
