using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Zip;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 帐户的CA与网络：the account's CA key (CAUtility), and what it sends to the tax bureau's
	/// server and opens from it: the login (DLQQ), the declaration packages (SBSJB), the cancel
	/// (CXSJB) and the receipts shown as HTML. See README "CA keys" for the key files.
	/// </summary>
	public partial class Account
	{
		#region CA
		/// <summary>CA证书的装载方式（配置文件中按名称保存）</summary>
		public string CATypeString;
		/// <summary>CA证书的位置：the key file (文件盘, in CADirectory) or the key folder or file (文件夹)</summary>
		public string CAPathString;
		private CAPublicKey myCaPublicKey;

		public CALoadType CAType
		{
			get { return CAUtility.GetCALoadType(CATypeString); }
			set { CATypeString = Enum.GetName(typeof(CALoadType), value); }
		}

		/// <summary>帐户CA证书的信息（上次读取CA时保存）</summary>
		public CAPublicKey MyCAPublicKey
		{
			get { return myCaPublicKey; }
			set { myCaPublicKey = value; }
		}

		/// <summary>
		/// CA密钥文件名，as CAUtility takes it: "USB" for the USB key, a file in the account's CA
		/// folder for a key file (文件盘), CAPath as given for a key folder or file (文件夹).
		/// </summary>
		public string KeyFileName
		{
			get
			{
				switch(CAType)
				{
					case CALoadType.FromUKey:
						return "USB";
					case CALoadType.FromDATFile:
						return Path.Combine(CADirectory, CAPathString ?? string.Empty);
					case CALoadType.FromKeyFile:
					case CALoadType.FromCertFile:
						return CAPathString;
					default:
						return CAAPI.IsDevice(CAType) ? "USB" : CAPathString;
				}
			}
		}

		/// <summary>税务机关证书文件名（服务器 /qyd/fjca/ 下的文件，保存在帐户的CA目录中）</summary>
		public string SWJGCAFileName
		{
			get { return SWJGDM + ".der"; }
		}

		/// <summary>帐户CA证书的序列号</summary>
		public string CAXLH
		{
			get { return CAUtility.GetID(KeyFileName, CAType); }
		}

		/// <summary>税务机关证书的序列号</summary>
		public string GetJDCAXLH()
		{
			return CAUtility.GetID(Path.Combine(CADirectory, SWJGCAFileName), CALoadType.FromFile);
		}

		/// <summary>用帐户的CA密钥和保存的密码签名</summary>
		public string GetStringSign(string source)
		{
			return CAUtility.GetStringSign(KeyFileName, Password, source, CAType);
		}

		/// <summary>
		/// 验证签名：the signature must be good, and made by the account's certificate when its serial
		/// is known; throws CAException otherwise.
		/// </summary>
		public void VerifySign(string source, string signString)
		{
			string serial = CAUtility.VerifySign(source, signString, null);
			if(MyCAPublicKey != null && MyCAPublicKey.XuLieHao != null && MyCAPublicKey.XuLieHao.Length > 0
				&& string.Compare(serial.TrimStart('0'), MyCAPublicKey.XuLieHao.TrimStart('0'), true) != 0)
				throw new CAException(CAAPI.CA_ERR_SIGNER, serial);
		}

		/// <summary>CA密码是否正确（能打开CA密钥）；other CA errors are thrown</summary>
		public bool ValidatePassword(string password)
		{
			try
			{
				CAUtility.GetStringSign(KeyFileName, password, Dzbszhh, CAType);
				return true;
			}
			catch(CAException ex)
			{
				if(ex.ErrorCode == CAAPI.CA_ERR_PASSWORD)
					return false;
				throw;
			}
		}

		/// <summary>从CA读取证书信息，保存到帐户配置中</summary>
		public void CheckCAInformation()
		{
			AllCertInfo info = CAUtility.GetCAInfos(KeyFileName, CAType);
			CAPublicKey key = new CAPublicKey();
			key.XuLieHao = info.ID;
			key.TongYongMing = info.YongHu_TongYongMing;
			key.YouXiaoQiQi = info.YouXiaoQiShi;
			key.YouXiaoQiZhi = info.YouXiaoQiZhi;
			key.JiJianJuDaiMa = Enum.GetName(typeof(CALoadType), CAType);
			key.NSRSBM = Nsrsbm;
			if(MyCAPublicKey == null || MyCAPublicKey.XuLieHao != key.XuLieHao || MyCAPublicKey.YouXiaoQiZhi != key.YouXiaoQiZhi)
			{
				MyCAPublicKey = key;
				SerializeConfigFile();
			}
		}

		/// <summary>CA证书的有效期：[0] 起始，[1] 截止</summary>
		public DateTime[] CADates
		{
			get
			{
				string start = MyCAPublicKey == null ? null : MyCAPublicKey.YouXiaoQiQi;
				string end = MyCAPublicKey == null ? null : MyCAPublicKey.YouXiaoQiZhi;
				if(start == null || end == null || start.Length < 8 || end.Length < 8)
				{
					AllCertInfo info = CAUtility.GetCAInfos(KeyFileName, CAType);
					start = info.YouXiaoQiShi;
					end = info.YouXiaoQiZhi;
				}
				return new DateTime[] { StaticLib.ToDate(start.Substring(0, 8), "yyyyMMdd", DateTime.MinValue), StaticLib.ToDate(end.Substring(0, 8), "yyyyMMdd", DateTime.MaxValue) };
			}
		}

		/// <summary>
		/// 检查CA文件：the tax bureau's certificate is there (downloaded when missing) and the key
		/// the account names can be found; tells the user and returns false otherwise.
		/// </summary>
		public bool CheckCAFile(IWin32Window parentform)
		{
			string bureauCert = Path.Combine(CADirectory, SWJGCAFileName);
			try
			{
				if(!File.Exists(bureauCert) && !manager.IsRunOnLocalHost)
				{
					Group group = manager.GetGroupOfAccount(this);
					if(group != null)
						group.DownloadFJCA(this);
					else
					{
						manager.HttpClient.Config.Url = manager.WZ == null ? WZ.ServerURL : manager.WZ.ServerURL;
						manager.HttpClient.DownFile(Bravotix.Qyd.Net.HttpClient.FJCAURL + SWJGCAFileName, bureauCert);
					}
				}
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
			}
			if(!File.Exists(bureauCert))
			{
				MessageBox.Show(parentform, "没有找到税务机关的证书文件，请检查网络后重试！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if(!CAAPI.IsDevice(CAType))
			{
				string key = KeyFileName;
				if(key == null || key.Length == 0 || !(File.Exists(key) || Directory.Exists(key)))
				{
					MessageBox.Show(parentform, "没有找到CA证书文件，请在帐户属性中设置CA证书！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>更改CA类型与位置；证书信息在下次输入密码时重新读取</summary>
		public void ChangeCAType(CALoadType caType, string caPath)
		{
			CAType = caType;
			CAPathString = caPath;
			MyCAPublicKey = null;
			SerializeConfigFile();
		}
		#endregion

		#region 登录与撤销
		/// <summary>
		/// 登录请求：a random string signed with the account's key (CA password in Password), with
		/// the key's serial.
		/// </summary>
		public DLQQ GetDLQQ()
		{
			DLQQ dlqq = new DLQQ();
			dlqq.DZBSZHH = Dzbszhh;
			dlqq.NSRSBH = Nsrsbm;
			dlqq.SJS = Guid.NewGuid().ToString("N");
			dlqq.SJSQM = CAUtility.GetStringSign(KeyFileName, Password, dlqq.SJS, CAType);
			dlqq.CAXLH = CAUtility.GetID(KeyFileName, CAType);
			return dlqq;
		}

		/// <summary>
		/// 撤销申报请求：the cancel request (SBCXQQ) of one form of the declaration sbxh, zipped and
		/// sealed for the tax bureau, with the form's period from the filing status.
		/// </summary>
		public CXSJB CreateCXSJB(string sbxh, string sbxmdm, string sbxmmc)
		{
			SBSJBSBXMHSBXM item = new SBSJBSBXMHSBXM();
			item.SBXMDM = sbxmdm;
			item.SBXMMC = sbxmmc;
			item.SBBDM = sbxmdm;
			item.SBBMC = sbxmmc;
			foreach(DataRow row in datatableSBQKList.GetSBQKRows(Dzbszhh, sbxh))
				if(row["SBXMDM"] as string == sbxmdm)
				{
					item.SSQS = row["SSQS"] as string;
					item.SSQZ = row["SSQZ"] as string;
				}

			SBCXQQ request = new SBCXQQ();
			request.DZBSZHH = Dzbszhh;
			request.NSRSBH = Nsrsbm;
			request.SBXH = sbxh;
			request.CXRQ = manager.ServerDate.ToString("yyyyMMdd");
			request.SBXMH = new SBSJBSBXMHSBXM[] { item };

			CXSJB cxsjb = new CXSJB();
			cxsjb.DZBSZHH = Dzbszhh;
			cxsjb.NSRSBH = Nsrsbm;
			cxsjb.CAXLH = CAXLH;
			cxsjb.SBXH = sbxh;
			cxsjb.SBXMH = request.SBXMH;
			cxsjb.CXRQ = request.CXRQ;
			cxsjb.JDCAXLH = GetJDCAXLH();
			cxsjb.WJM = "SBCXQQ_" + Nsrsbm + "_" + sbxh + ".xml";
			string file = Path.Combine(manager.TempDownDirectory, cxsjb.WJM);
			StaticLib.Serial(request, file);
			byte[] zip = ZipUtility.ZipFiles(new string[] { file }, Path.ChangeExtension(file, ".zip"));
			File.Delete(file);
			File.Delete(Path.ChangeExtension(file, ".zip"));
			cxsjb.YSJMSJB = Seal(zip);
			return cxsjb;
		}

		/// <summary>用帐户的密钥签名并为税务机关的证书加密</summary>
		private byte[] Seal(byte[] data)
		{
			return CAUtility.EncrytAndSign(data, Password, KeyFileName, Path.Combine(CADirectory, SWJGCAFileName), "", CAType);
		}

		/// <summary>打开税务机关发来的数据（回执、核定）：decrypted with the account's key, the bureau's signature checked</summary>
		public byte[] OpenSealed(byte[] data)
		{
			return CAUtility.DecryptAndVerify(data, Password, KeyFileName, Path.Combine(CADirectory, SWJGCAFileName), CAType);
		}
		#endregion

		#region 申报数据包
		/// <summary>分包：a package is closed once its files pass this many bytes</summary>
		private const long PackageBytesLimit = 1024 * 1024;

		/// <summary>package number → SBCS, the client's send number naming the sent folder</summary>
		private Hashtable toSendSbcsTable = new Hashtable();
		/// <summary>package number → ArrayList of SBSJBSBXMHSBXM, the forms in the package</summary>
		private Hashtable toSendSbxmTable = new Hashtable();
		/// <summary>package number → the folder the package's files were written to (Sent\yyyyMM+SBCS)</summary>
		private Hashtable toSendSentDirectoryTable = new Hashtable();
		/// <summary>package number → byte count of the package's files</summary>
		private Hashtable toSendBytesTable = new Hashtable();
		/// <summary>package number → the package (SBSJB)</summary>
		private Hashtable toSendPackageFileTable = new Hashtable();
		/// <summary>package number → ArrayList of DataRow, the outbox rows (their files) sent with it</summary>
		private Hashtable toSendDeleteListTable = new Hashtable();
		/// <summary>outbox row → the files its form names (GetDataFileList), which leave the outbox with it</summary>
		private Hashtable toSendDataFileTable = new Hashtable();

		/// <summary>CreateZenmetorPackage 生成的数据包，按顺序</summary>
		public SBSJB[] ZenmetorPackages
		{
			get
			{
				ArrayList keys = new ArrayList(toSendPackageFileTable.Keys);
				keys.Sort();
				SBSJB[] packages = new SBSJB[keys.Count];
				for(int i = 0; i < keys.Count; i++)
					packages[i] = toSendPackageFileTable[keys[i]] as SBSJB;
				return packages;
			}
		}

		/// <summary>
		/// 生成一类（sbType: SB, FP, JH, SXP, HJ）的数据包：the outbox rows of the month ticked for
		/// sending; each form writes its files (GenerateSBKZRows) into the package's folder
		/// Sent\yyyyMM+SBCS, the folder is zipped and sealed for the tax bureau. A package is closed
		/// once its files pass PackageBytesLimit (分包).
		/// </summary>
		private void CreateZenmetorPackage(string sbType, DateTime sbny)
		{
			string filter = "Dzbszhh='" + Dzbszhh.Replace("'", "''") + "' AND " + StaticLib.GetMonthFilterString("SBNY", sbny) + " AND XZBZ=true";
			int key = -1;
			foreach(DataRow row in datatableToSendList.Select(filter, "SBXMDM ASC"))
			{
				string sbxmdm = row["SBXMDM"] as string;
				if(GetSBType(sbxmdm) != sbType)
					continue;
				if(row.Table.Columns.Contains("SBSB") && row["SBSB"] is bool && !(bool)row["SBSB"])
					continue;
				if(key < 0 || (long)toSendBytesTable[key] > PackageBytesLimit)
				{
					if(key >= 0)
						ClosePackage(key);
					key = toSendSbcsTable.Count;
					SBCS++;
					toSendSbcsTable[key] = SBCS.ToString();
					string sentDirectory = Path.Combine(SentDirectory, sbny.ToString("yyyyMM") + SBCS);
					if(Directory.Exists(sentDirectory))
						StaticLib.DeleteDirectory(sentDirectory);
					Directory.CreateDirectory(sentDirectory);
					toSendSentDirectoryTable[key] = sentDirectory;
					toSendBytesTable[key] = 0L;
					toSendSbxmTable[key] = new ArrayList();
					toSendDeleteListTable[key] = new ArrayList();
				}

				SbxmBase sbxm = SbxmBase.GetSbxmBase(GetToSendZenmetorVersion(sbxmdm, sbny), sbxmdm);
				InitializeSbxmBase(sbxm, sbxmdm, FolderType.ToSend);
				sbxm.NsrEnvironment.SBNY = sbny;
				sbxm.LoadZenmetorData();
				SBKZRow[] sbkzRows = sbxm.GenerateSBKZRows((string)toSendSentDirectoryTable[key]);
				if(sbkzRows == null)
					continue;
				foreach(SBKZRow sbkz in sbkzRows)
				{
					SBSJBSBXMHSBXM item = new SBSJBSBXMHSBXM();
					item.SBXMDM = sbxmdm;
					item.SBXMMC = row["SBXMMC"] as string;
					item.SSQS = row["SSQS"] as string;
					item.SSQZ = row["SSQZ"] as string;
					item.SBBDM = sbkz.SBBDM;
					item.SBBMC = sbkz.SBBMC;
					((ArrayList)toSendSbxmTable[key]).Add(item);
					FileInfo file = new FileInfo(Path.Combine((string)toSendSentDirectoryTable[key], sbkz.FILENAME));
					if(file.Exists)
						toSendBytesTable[key] = (long)toSendBytesTable[key] + file.Length;
				}
				((ArrayList)toSendDeleteListTable[key]).Add(row);
				toSendDataFileTable[row] = sbxm.GetDataFileList();
				// Left undisposed, as the opener leaves its forms: the pages are the part's shared instances.
			}
			if(key >= 0)
				ClosePackage(key);
		}

		/// <summary>压缩、签名并加密一个包的文件夹，生成SBSJB</summary>
		private void ClosePackage(int key)
		{
			string sentDirectory = (string)toSendSentDirectoryTable[key];
			ArrayList items = (ArrayList)toSendSbxmTable[key];
			if(items.Count == 0)
				return;
			string[] files = Directory.GetFiles(sentDirectory);
			Array.Sort(files, StringComparer.Ordinal);
			SBSJB sbsjb = new SBSJB();
			sbsjb.DZBSZHH = Dzbszhh;
			sbsjb.NSRSBH = Nsrsbm;
			sbsjb.CAXLH = CAXLH;
			sbsjb.JDCAXLH = GetJDCAXLH();
			sbsjb.SBRQ = manager.ServerDate.ToString("yyyyMMdd");
			sbsjb.WJM = Nsrsbm + "_" + new DirectoryInfo(sentDirectory).Name + ".zip";
			string zipFile = Path.Combine(manager.TempDownDirectory, sbsjb.WJM);
			byte[] zip = ZipUtility.ZipFiles(files, zipFile);
			File.Delete(zipFile);
			sbsjb.YSJMSJB = Seal(zip);
			sbsjb.SBXMH = (SBSJBSBXMHSBXM[])items.ToArray(typeof(SBSJBSBXMHSBXM));
			toSendPackageFileTable[key] = sbsjb;
		}

		/// <summary>
		/// 数据包已发送：records the server's answer to a package of CreateZenmetorPackage. On
		/// success (SBFSXY.Result Success) the package becomes a sent row with its forms, each form a
		/// filing-status row (SSSXBLQK for FP, JH and SXP) in the state the answer gives (-1 being
		/// processed when it gives none), and its outbox rows and files leave the outbox. Otherwise
		/// the package's folder is removed. The partition is saved and the views refreshed.
		/// </summary>
		public void ZenmetorPackageSent(SBSJB package, SBFSXY answer)
		{
			object key = null;
			foreach(DictionaryEntry d in toSendPackageFileTable)
				if(d.Value == package)
					key = d.Key;
			if(key == null)
				return;
			string sentDirectory = (string)toSendSentDirectoryTable[key];
			if(answer == null || answer.Result != SBFSResult.Success || answer.SBXH == null || answer.SBXH.Length == 0)
			{
				if(Directory.Exists(sentDirectory))
					StaticLib.DeleteDirectory(sentDirectory);
				return;
			}

			DateTime sbny = DateTime.ParseExact(new DirectoryInfo(sentDirectory).Name.Substring(0, 6), "yyyyMM", null);
			DataSetManager ds = manager.DataSetManager;
			decimal se = 0;
			Hashtable taxes = new Hashtable();
			foreach(DataRow toSend in (ArrayList)toSendDeleteListTable[key])
			{
				string sbxmdm = toSend["SBXMDM"] as string;
				decimal formSE = toSend["SE"] is decimal ? (decimal)toSend["SE"] : 0m;
				se += formSE;
				if(toSend["SBSZ"] is string && ((string)toSend["SBSZ"]).Length > 0)
					taxes[toSend["SBSZ"]] = toSend["SBSZ"];

				DataRow mx = ds.DataTableSBMXList.NewRow();
				mx["Dzbszhh"] = Dzbszhh;
				mx["SBXH"] = answer.SBXH;
				mx["SBXMDM"] = sbxmdm;
				mx["SBXMMC"] = toSend["SBXMMC"];
				mx["SSQS"] = toSend["SSQS"];
				mx["SSQZ"] = toSend["SSQZ"];
				mx["SE"] = formSE;
				mx["XGSJ"] = toSend["XGSJ"];
				mx["LB"] = GetSBType(sbxmdm);
				ds.DataTableSBMXList.Rows.Add(mx);

				bool sssx = sbxmdm.StartsWith("FP") || sbxmdm.StartsWith("JH") || sbxmdm.StartsWith("SXP");
				DataTable sbqkTable = sssx ? (DataTable)ds.DataTableSSSXBLQKList : ds.DataTableSBQKList;
				DataRow sbqk = sbqkTable.NewRow();
				sbqk["Dzbszhh"] = Dzbszhh;
				sbqk["SBXH"] = answer.SBXH;
				sbqk["SBXMDM"] = sbxmdm;
				sbqk["SBXMMC"] = toSend["SBXMMC"];
				sbqk["SBNY"] = sbny;
				sbqk["SBRQ"] = manager.ServerDate;
				sbqk["SSQS"] = toSend["SSQS"];
				sbqk["SSQZ"] = toSend["SSQZ"];
				sbqk["SE"] = formSE;
				sbqk["SBQKDM"] = "-1";
				sbqk["SBQKMC"] = "正在处理";
				if(answer.SBXMH != null)
					foreach(SBFSXYSBXMHSBXM result in answer.SBXMH)
						if(result.SBXMDM == sbxmdm && result.SBXMJGDM != null && result.SBXMJGDM.Length > 0)
						{
							sbqk["SBQKDM"] = result.SBXMJGDM;
							sbqk["SBQKMC"] = result.SBXMJGMC;
						}
				sbqkTable.Rows.Add(sbqk);

				foreach(string file in GetToSendFiles(sbxmdm, sbny))
					File.Delete(file);
				// A form's other files (053: its attachments, and FP003's return filed under item
				// FP002) do not follow the pattern above; they leave the outbox too.
				if(toSendDataFileTable[toSend] is string[])
					foreach(string file in (string[])toSendDataFileTable[toSend])
						if(File.Exists(file) && Path.GetDirectoryName(Path.GetFullPath(file)) == Path.GetFullPath(ToSendDirectory))
							File.Delete(file);
				toSendDataFileTable.Remove(toSend);
				ds.DataTableToSendList.Rows.Remove(toSend);
			}

			DataRow sent = ds.DataTableSentList.NewRow();
			sent["Dzbszhh"] = Dzbszhh;
			sent["SBXH"] = answer.SBXH;
			sent["SBCS"] = toSendSbcsTable[key];
			sent["SBNY"] = sbny;
			sent["FSSJ"] = manager.ServerDate;
			sent["SE"] = se;
			sent["SBSZ"] = string.Join(",", (string[])new ArrayList(taxes.Keys).ToArray(typeof(string)));
			sent["HZQK"] = "未收到回执";
			ds.DataTableSentList.Rows.Add(sent);

			SerializePartitionFile();
			UpdateUI();
		}

		/// <summary>发件箱中一张报表的文件（申报表与签名文件：..._代码_代码_yyyyMM.xml）</summary>
		private string[] GetToSendFiles(string sbxmdm, DateTime sbny)
		{
			return Directory.GetFiles(ToSendDirectory, "*_" + sbxmdm + "_" + sbxmdm + "_" + sbny.ToString("yyyyMM") + ".xml");
		}
		#endregion

		#region 回执
		/// <summary>
		/// 收到回执：the receipt (or voucher, notice) downloaded from the server is opened with the
		/// account's key and stored in ReceivedDirectory under the name MailSerializer gives, a
		/// notice's attachment written into it; it becomes a row of the inbox, and the filing status
		/// of its declaration takes its state: a declaration receipt (0) the forms' results, a
		/// payment receipt (1) the payment result, a processing exception (3) its exception, a
		/// cancel receipt (4) the cancel result.
		/// </summary>
		public DataRow ReceiveHZ(HZSJB hzsjb)
		{
			MailSerializer mail = new MailSerializer(Dzbszhh, hzsjb);
			string fileName = mail.GetNewHZFileName();
			string file = Path.Combine(ReceivedDirectory, fileName);
			if(hzsjb.YSJMSJB != null && hzsjb.YSJMSJB.Length > 0)
				ZipUtility.UnzipBytes(OpenSealed(hzsjb.YSJMSJB), file);
			mail.CopyAttach2Mail(file);

			DataSetManager ds = manager.DataSetManager;
			DataRow[] sbqkRows = ds.DataTableSBQKList.GetSBQKRows(Dzbszhh, hzsjb.SBXH ?? string.Empty);
			bool sssx = sbqkRows.Length == 0 && ds.DataTableSSSXBLQKList.GetSBQKRows(Dzbszhh, hzsjb.SBXH ?? string.Empty).Length > 0;
			if(sssx)
				sbqkRows = ds.DataTableSSSXBLQKList.GetSBQKRows(Dzbszhh, hzsjb.SBXH);

			DataRow row = ds.DataTableReceivedList.NewRow();
			row["Dzbszhh"] = Dzbszhh;
			row["HZHM"] = hzsjb.HZHM;
			row["HZLX"] = hzsjb.HZLX;
			row["HZLXMC"] = hzsjb.HZLX == DataTableReceivedList.PZHZLX ? "电子缴款凭证" : HZSJB.GetHZLXString(hzsjb.HZLX, sssx ? "true" : null);
			row["FILENAME"] = fileName;
			row["SBXH"] = hzsjb.SBXH;
			row["FCRQ"] = StaticLib.ToDate(hzsjb.SCSJ, "yyyy-MM-dd HH:mm:ss", manager.ServerDate);
			row["SDRQ"] = DateTime.Now;
			if(hzsjb.BSYF != null && hzsjb.BSYF.Length >= 6)
				row["SBNY"] = StaticLib.ToDate(hzsjb.BSYF.Substring(0, 6), "yyyyMM", SBNY);
			else
				row["SBNY"] = sbqkRows.Length > 0 ? sbqkRows[0]["SBNY"] : SBNY;
			row["ErrCount"] = StaticLib.ToInt(hzsjb.CWJLS);
			if(File.Exists(file))
			{
				XmlDocument doc = StaticLib.LoadXmlDocument(file);
				if(doc.DocumentElement["ErrCount"] != null)
					row["ErrCount"] = StaticLib.ToInt(doc.DocumentElement["ErrCount"].InnerText);
			}
			ds.DataTableReceivedList.Rows.Add(row);

			if(hzsjb.HZLX == "3")
				UpdateSBQKFromYCHZ(hzsjb);
			else if((hzsjb.HZLX == "0" || hzsjb.HZLX == "1" || hzsjb.HZLX == "4") && hzsjb.SBXMH != null)
			{
				string dm = hzsjb.HZLX == "0" ? "SBQKDM" : (hzsjb.HZLX == "1" ? "KKQKDM" : "SBCXDM");
				string mc = hzsjb.HZLX == "0" ? "SBQKMC" : (hzsjb.HZLX == "1" ? "KKQKMC" : "SBCXMC");
				foreach(DataRow sbqk in sbqkRows)
					foreach(HZSJBSBXMHSBXM item in hzsjb.SBXMH)
						if(item.SBXMDM == sbqk["SBXMDM"] as string)
						{
							sbqk[dm] = item.SBXMJGDM;
							sbqk[mc] = item.SBXMJGMC;
						}
			}
			DataRow sent = ds.DataTableSentList.GetSentRow(Dzbszhh, hzsjb.SBXH ?? string.Empty);
			if(sent != null)
			{
				sent["HZQK"] = row["HZLXMC"];
				sent["HZHM"] = hzsjb.HZHM;
			}
			return row;
		}

		/// <summary>
		/// 回执的HTML：the receipt file (as MailSerializer stored it) shown as a page: its title by
		/// type, its fields, and its records (HZJL/HZH) as a table.
		/// </summary>
		public string GetHZHTMLDocument(string hzFileName, string hzlx)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			StreamReader sr = new StreamReader(hzFileName, Encoding.Default);
			try
			{
				doc.Load(sr);
			}
			finally
			{
				sr.Close();
			}
			string title = hzlx == DataTableReceivedList.PZHZLX ? "电子缴款凭证" : HZSJB.GetHZLXString(hzlx, null);
			// A notice (types 2 and 7) is shown as its text (TZNR) under its title (BT where it has
			// one), signed with the tax office and the date; its attachment and feedback are UserControlHZ's.
			bool notice = hzlx == "2" || hzlx == "7";
			if(notice)
				title = StaticLib.DereializeElement(doc.DocumentElement, "BT") ?? title;
			StringBuilder html = new StringBuilder();
			html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + Encoding.Default.WebName + "\"><title>");
			html.Append(HttpUtility.HtmlEncode(title)).Append("</title></head><body>");
			html.Append("<h3 align=\"center\">").Append(HttpUtility.HtmlEncode(title)).Append("</h3>");
			if(notice)
			{
				foreach(string line in (StaticLib.DereializeElement(doc.DocumentElement, "TZNR") ?? string.Empty).Split('\n'))
					html.Append("<p>").Append(HttpUtility.HtmlEncode(line.TrimEnd('\r'))).Append("</p>");
				html.Append("<p align=\"right\">").Append(HttpUtility.HtmlEncode(StaticLib.DereializeElement(doc.DocumentElement, "SWJGMC"))).Append("<br>")
					.Append(HttpUtility.HtmlEncode(StaticLib.DereializeElement(doc.DocumentElement, "FSSJ"))).Append("</p></body></html>");
				return html.ToString();
			}
			html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" width=\"100%\">");
			XmlNode records = null;
			foreach(XmlNode node in doc.DocumentElement.ChildNodes)
			{
				if(node.NodeType != XmlNodeType.Element || node.Name == "FJ")
					continue;
				if(node.Name == "HZJL")
				{
					records = node;
					continue;
				}
				html.Append("<tr><td width=\"20%\">").Append(HttpUtility.HtmlEncode(node.Name)).Append("</td><td>")
					.Append(HttpUtility.HtmlEncode(node.InnerText)).Append("</td></tr>");
			}
			html.Append("</table>");
			if(records != null && records.ChildNodes.Count > 0)
			{
				html.Append("<br><table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" width=\"100%\"><tr>");
				XmlNode first = records.FirstChild;
				foreach(XmlNode column in first.ChildNodes)
					html.Append("<th>").Append(HttpUtility.HtmlEncode(column.Name)).Append("</th>");
				html.Append("</tr>");
				foreach(XmlNode record in records.ChildNodes)
				{
					html.Append("<tr>");
					foreach(XmlNode column in first.ChildNodes)
					{
						XmlNode value = record[column.Name];
						html.Append("<td>").Append(HttpUtility.HtmlEncode(value == null ? string.Empty : value.InnerText)).Append("</td>");
					}
					html.Append("</tr>");
				}
				html.Append("</table>");
			}
			html.Append("</body></html>");
			return html.ToString();
		}
		#endregion
	}
}
