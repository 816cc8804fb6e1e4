/*
 * Saves an account's settings as an XML config file and rebuilds an Account from its directory,
 * and it also loads data files on demand from HDSJDirectory. Deserialize works out both file names
 * from the directory name. It reads the config first, which sets Dzbszhh and the other fields,
 * then the partition file and its optional _SSSX.xml and PZ side files into the account's row
 * lists. SerializeConfigFile writes through CreateJBXXElement, so the element names it writes must
 * match the paths and names DeserializeConfigFile reads back. Each typed property below picks the
 * greatest-named file that matches a pattern, deserializes it through StaticLib.DeSerialize and
 * caches it in a backing field.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	public partial class Account : IComparable
	{
		
		/// <summary>
		/// Builds the JBXX element from the account's properties, one child element per value in a
		/// fixed order. DeserializeConfigFile reads these children back by the same element-name
		/// constants, so renaming a constant on one side breaks the round trip.
		/// </summary>
		private System.Xml.XmlElement CreateJBXXElement(System.Xml.XmlDocument xmldoc
		)
		{
			System.Xml.XmlElement jbxx = xmldoc.CreateElement(jbxxElementString);

			System.Xml.XmlElement nsrsbh = xmldoc.CreateElement(nsrsbhElementString);
			nsrsbh.InnerText = this.Dzbszhh;
			jbxx.AppendChild(nsrsbh);

			System.Xml.XmlElement nsrnm = xmldoc.CreateElement(nsrnmElementString);
			nsrnm.InnerText = this.Nasrnm;
			jbxx.AppendChild(nsrnm);

			System.Xml.XmlElement istestaccount = xmldoc.CreateElement(istestaccountElementString);
			istestaccount.InnerText = this.IsTestAccount.ToString();
			jbxx.AppendChild(istestaccount);

			System.Xml.XmlElement ispeixunaccount = xmldoc.CreateElement(ispeixunaccountElementString);
			ispeixunaccount.InnerText = this.IsPeiXunAccount.ToString();
			jbxx.AppendChild(ispeixunaccount);
			
			System.Xml.XmlElement nsrmc = xmldoc.CreateElement(nsrmcElementString);
			nsrmc.InnerText = this.Nasrmc;
			jbxx.AppendChild(nsrmc);

			System.Xml.XmlElement zhmc = xmldoc.CreateElement(zhmcElementString);
			zhmc.InnerText = this.AccountName;
			jbxx.AppendChild(zhmc);
			
			System.Xml.XmlElement catype = xmldoc.CreateElement(catypeElementString);
			catype.InnerText = this.CATypeString;
			jbxx.AppendChild(catype);
			
			System.Xml.XmlElement capath = xmldoc.CreateElement(capathElementString);
			capath.InnerText = this.CAPathString;
			jbxx.AppendChild(capath);

			System.Xml.XmlElement usepasswordprotect = xmldoc.CreateElement(usepasswordprotectElementString);
			usepasswordprotect.InnerText = this.UsePasswordProtect.ToString();
			jbxx.AppendChild(usepasswordprotect);

			System.Xml.XmlElement savepassword = xmldoc.CreateElement(savepasswordElementString);
			savepassword.InnerText = this.SavePassword.ToString();
			jbxx.AppendChild(savepassword);

			// psw2 is written only when SavePassword is true, and the reader looks for it only in
			// that case. Turning SavePassword off and saving therefore drops the stored value from
			// the file.
			if(this.SavePassword)
			{
				System.Xml.XmlElement psw2 = xmldoc.CreateElement(Account.psw2ElementString);
                psw2.InnerText = Bravotix.Qyd.Util.StaticLib.Encrypt(this.Password);
				jbxx.AppendChild(psw2);
			}

			System.Xml.XmlElement downloadhzwhenstartup = xmldoc.CreateElement(downloadhzwhenstartupElementString);
			downloadhzwhenstartup.InnerText = this.DownloadHzWhenStartup.ToString();
			jbxx.AppendChild(downloadhzwhenstartup);
			
			
			System.Xml.XmlElement hdcrc = xmldoc.CreateElement(hdcrcElementString);
			hdcrc.InnerText = this.HdsjCRC;
			jbxx.AppendChild(hdcrc);

		
			System.Xml.XmlElement sqsjcrc = xmldoc.CreateElement(sqsjcrcElementString);
			sqsjcrc.InnerText = this.SqsjCRC;
			jbxx.AppendChild(sqsjcrc);

			System.Xml.XmlElement dmcrc = xmldoc.CreateElement(dmcrcElementString);
			dmcrc.InnerText = this.DmCRC;
			jbxx.AppendChild(dmcrc);

			System.Xml.XmlElement fpcrc = xmldoc.CreateElement(fpcrcElementString);
			fpcrc.InnerText = this.FPCRC;
			jbxx.AppendChild(fpcrc);

			System.Xml.XmlElement hdsjdowndate = xmldoc.CreateElement(hdsjdowndateElementString);
			// All five date fields use SJFormatString, and the reader parses them with the same
			// constant. Changing the format here alone would make existing files parse to the
			// reader's DateTime.MinValue default.
			hdsjdowndate.InnerText = this.HdsjDownDate.ToString(SJFormatString);
			jbxx.AppendChild(hdsjdowndate);

			System.Xml.XmlElement hdsjupdatetime = xmldoc.CreateElement(hdsjupdatetimeElementString);
			hdsjupdatetime.InnerText = this.HdsjUpdateTime.ToString(SJFormatString);
			jbxx.AppendChild(hdsjupdatetime);

			System.Xml.XmlElement sqsjupdatetime = xmldoc.CreateElement(sqsjupdatetimeElementString);
			sqsjupdatetime.InnerText = this.SqsjUpdateTime.ToString(SJFormatString);
			jbxx.AppendChild(sqsjupdatetime);
			
			System.Xml.XmlElement dmupdatetime = xmldoc.CreateElement(dmupdatetimeElementString);
			dmupdatetime.InnerText = this.DmUpdateTime.ToString(SJFormatString);
			jbxx.AppendChild(dmupdatetime);

			System.Xml.XmlElement fpUpdateTime = xmldoc.CreateElement(fpUpdateTimeElementString);
			fpUpdateTime.InnerText = this.FPUpdateTime.ToString(SJFormatString);
			jbxx.AppendChild(fpUpdateTime);

			// ConfigState is left out when configState is null. On load, a missing ConfigState
			// sets configState to "1" and skips reading FixedURL.
			if(this.configState != null)
			{
				System.Xml.XmlElement confitState = xmldoc.CreateElement("ConfigState");
				confitState.InnerText = this.configState;
				jbxx.AppendChild(confitState);
			}

			//20090722 加入 FixedURL
			System.Xml.XmlElement fixedURL = xmldoc.CreateElement(fixedurlElementString);
			// FixedURL is written every time, but DeserializeConfigFile reads it back only when a
			// ConfigState element is also present.
			fixedURL.InnerText = this.FixedURL;
			jbxx.AppendChild(fixedURL);

			//20090724 加入 归属管理组织
			System.Xml.XmlElement fjdm = xmldoc.CreateElement("FJDM");
			// The FJDM element carries SWJGDM. When it is empty on load, the reader falls back to
			// the first six characters of Dzbszhh.
			fjdm.InnerText = this.SWJGDM;
			jbxx.AppendChild(fjdm);
			
			return jbxx;
		}

		//20100302 改名 SerializeConfigFile
		//20100302 改停用方式 执行 WriteConfigFile 生成 XMLDocument 对象
		//			2. 执行 XMLDocument.Save(InputFileName) 写文档 
		public void SerializeConfigFile()	
		{
			//1. 生成 XMLDocument 对象
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			

			// The root is appended first. The declaration and comment are then each inserted
			// before it, giving the order declaration, comment, root.
			System.Xml.XmlElement root = xmldoc.CreateElement(configElementString);
			xmldoc.AppendChild(root);

			System.Xml.XmlDeclaration xmldecl;
			// The declaration names the system default encoding. XmlDocument.Save writes in the
			// encoding the declaration names, which matches the Encoding.Default the readers in
			// this class use.
			xmldecl = xmldoc.CreateXmlDeclaration("1.0",System.Text.Encoding.Default.BodyName,null);
			xmldoc.InsertBefore(xmldecl,root);

			System.Xml.XmlComment xmlComment = xmldoc.CreateComment(configComment);
			xmldoc.InsertBefore(xmlComment,root);

			System.Xml.XmlElement jbxx = CreateJBXXElement(xmldoc);
			root.AppendChild(jbxx);

			// The Wz element is optional on write. On read, however, a WZ without WZDM or MainURL
			// makes DeserializeConfigFile fail.
			System.Xml.XmlElement wz = Bravotix.Qyd.Data.XTCS.TypeWzdm.GetXmlElement(xmldoc,WZ);
			if(wz != null)
				root.AppendChild(wz);

			// The ZenmetorSet list is always appended, even when ZenmetorSetRowList has no rows.
			System.Xml.XmlElement zenmetorSetListElement = ZenmetorSetRow.CreateZenmetorSetListXmlElement(xmldoc,this.ZenmetorSetRowList);
			root.AppendChild(zenmetorSetListElement);

			//20100302 使用 XMLDocumetn 来序列化 myCaPublicKey对象
			//	 替代原来的字符串方式
			if(myCaPublicKey !=null)
			{
				// The CA public key element is added only when a key is held. On load, a missing
				// CAPublicKey node leaves myCaPublicKey as it was.
				XmlNode caPuplicKeyElement = myCaPublicKey.Serialize(xmldoc);
				root.AppendChild(caPuplicKeyElement);
			}

			// Overwrites ConfigFile. There is no try block, so I/O and XML exceptions reach the
			// caller.
			xmldoc.Save(this.ConfigFile);
		}

		/// <summary>
		/// Fills the account's row lists from the partition file and then from the optional
		/// _SSSX.xml and PZ files in the same directory. Rows are appended and not cleared, so a
		/// false result can leave lists partly filled.
		/// </summary>
		public bool DeserializePartitionFile(string partitionfile)
		{
			// Creating the reader is outside the try, so a missing or locked file throws to the
			// caller. Only a failure while reading returns false.
			StreamReader sr = new StreamReader(partitionfile,System.Text.Encoding.Default);
			string partitionString;
			try
			{
				partitionString = sr.ReadToEnd();
				sr.Close();
			}
			catch
			{
				sr.Close();
				return false;
			}
			//考虑到外来端发送信息时使用的客户端软件帐户名可能与本地客户端软件不同，
			//增加从文件路径中获取帐户目录名，最终用于处理收悉登录名
			string accountName = new FileInfo(partitionfile).Directory.Name;
			
			// Any failure while parsing the main partition is logged with Dzbszhh and returns
			// false. Side files are not read in that case.
			try
			{
				XmlDocument xmldoc =new XmlDocument();
				xmldoc.LoadXml(partitionString);
				// SBXH is required: a missing node throws NullReferenceException and non-numeric
				// text throws FormatException. Both are caught, and the method returns false.
				XmlNode sbxhNode = xmldoc.DocumentElement.SelectSingleNode("/Partition/SBXH");
				this.SBCS = Int32.Parse(sbxhNode.InnerText);

				XmlNodeList rowlist;
				rowlist = xmldoc.DocumentElement.SelectNodes("/Partition/ToSend/ToSendRow");
				foreach(XmlNode node in rowlist)
					datatableToSendList.Deserialize(this.Dzbszhh,node);

				rowlist = xmldoc.DocumentElement.SelectNodes("/Partition/Sent/SentRow");
				foreach(XmlNode node in rowlist)
				{
					datatableSentList.Deserialize(this.Dzbszhh,node);
					XmlNodeList childrowlist;
					// The nested SBMX rows use a path relative to each SentRow, so every sent
					// row's detail rows are loaded right after that row.
					childrowlist = node.SelectNodes("SBMX/SbmxRow");
					foreach(XmlNode childnode in childrowlist)
						datatableSBMXList.Deserialize(this.Dzbszhh,childnode);
				}

				// Received rows get the directory name as well as Dzbszhh, so rows stay linked to
				// the local account directory even if the sender used a different account name.
				rowlist = xmldoc.DocumentElement.SelectNodes("/Partition/Received/ReceivedRow");
				foreach(XmlNode node in rowlist)
					datatableReceivedList.Deserialize(accountName,this.Dzbszhh,node);

				rowlist = xmldoc.DocumentElement.SelectNodes("/Partition/SBQK/SBQKRow");
				foreach(XmlNode node in rowlist)
					datatableSBQKList.Deserialize(this.Dzbszhh,node);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(this.Dzbszhh +" " + ex.ToString());
				return false;
			}
			//======================================
			//20060722 兼容老版本的数据.
			//从分区目录中的额外文件_SSSX.xml中读取
			//以便修改表格的结构时获得一些兼容.
			
			string partitionDirectory = new FileInfo(partitionfile).Directory.FullName;


			// The side file name comes from Dzbszhh, so "ABC" gives "ABC_SSSX.xml" in the
			// partition directory. Dzbszhh must already be set by DeserializeConfigFile.
			string partitionAppendFile = Path.Combine(partitionDirectory,this.Dzbszhh+ "_SSSX.xml");	

			if(File.Exists(partitionAppendFile))
			{
				sr = new StreamReader(partitionAppendFile,System.Text.Encoding.Default);
				try
				{
					partitionString = sr.ReadToEnd();
					sr.Close();
				}
				catch
				{
					sr.Close();
					return false;
				}
				try
				{
					XmlDocument xmldoc =new XmlDocument();
					xmldoc.LoadXml(partitionString);

					XmlNodeList rowlist = xmldoc.DocumentElement.SelectNodes("/SSSX/SBQK/SBQKRow");
					foreach(XmlNode node in rowlist)
					{
						// Rows whose SBXMDM starts with "HJ" join the main SBQK list. All other
						// rows, including those without SBXMDM, go to the SSSXBLQK list.
						if(node["SBXMDM"] != null && node["SBXMDM"].InnerText.StartsWith("HJ"))
							datatableSBQKList.Deserialize(this.Dzbszhh,node);
						else
							dataTableSSSXBLQKList.Deserialize(this.Dzbszhh,node);
					}
				}
				catch(Exception ex)
				{
					StaticLib.WriteLog(ex.ToString());
					return false;
				}
			}
			//20080808 读取PZ.xml中的已读取的信息
			string pzFile = GetPZFile(partitionDirectory);

			// The PZ file is optional. Its received rows are appended to the same list as the
			// partition file's received rows.
			if(File.Exists(pzFile))
			{
				sr = new StreamReader(pzFile,System.Text.Encoding.Default);
				try
				{
					partitionString = sr.ReadToEnd();
					sr.Close();
				}
				catch
				{
					sr.Close();
					return false;
				}
				try
				{
					XmlDocument xmldoc =new XmlDocument();
					xmldoc.LoadXml(partitionString);

					// The path is relative to the document element, so any root element name is
					// accepted.
					XmlNodeList rowlist = xmldoc.DocumentElement.SelectNodes("Received/ReceivedRow");
					foreach(XmlNode node in rowlist)
						datatableReceivedList.Deserialize(accountName,this.Dzbszhh,node);

				}
				catch(Exception ex)
				{
					StaticLib.WriteLog(ex.ToString());
					return false;
				}
			}
			// Reached only when the main partition parsed and each side file that exists parsed
			// without error.
			return true;			
		}
		
		//20100302 修改以下代码
		//			 	(1) 参数修改 configFile 为configFile 创建 document
		//				(2) 执行Document.Save(configFile) 保存文件

		public bool DeserializeConfigFile(string configfile)
		{
			//1. 从输入文件中读取数据 暂存在 xmlString 中
			StreamReader sr = new StreamReader(configfile,System.Text.Encoding.Default);
			// Reads the whole config file, then assigns fields from the JBXX, Wz, CAPublicKey and
			// SBXM nodes. Any exception is logged and returns false, and fields assigned before
			// the failure keep their new values.
			string configString;
			try
			{
				configString = sr.ReadToEnd();
				sr.Close();
			}
			catch
			{
				sr.Close();
				return false;
			}

			//2. 读取信息
			System.Xml.XmlDocument xmldoc =new System.Xml.XmlDocument();
			System.Xml.XmlNode node;

			try
			{
				xmldoc.LoadXml(configString);
				// If JBXX is missing, node is null and the first read below throws. The catch
				// turns that into a false result.
				node = xmldoc.DocumentElement.SelectSingleNode("/AccountConfig/JBXX");

				// Dzbszhh is upper-cased on load. Later steps depend on it: the SWJGDM fallback,
				// partition row loading and the _SSSX file name.
				this.Dzbszhh = StaticLib.DereializeElement(node,nsrsbhElementString).ToUpper();
				this.AccountName = StaticLib.DereializeElement(node,zhmcElementString);
				this.IsTestAccount = StaticLib.ParseBooleanString(StaticLib.DereializeElement(node,istestaccountElementString),false);
				this.IsPeiXunAccount = StaticLib.ParseBooleanString(StaticLib.DereializeElement(node,ispeixunaccountElementString),false);
				this.CAPathString = StaticLib.DereializeElement(node,capathElementString);
				this.CATypeString = StaticLib.DereializeElement(node,catypeElementString);



				this.UsePasswordProtect = StaticLib.ParseBooleanString(StaticLib.DereializeElement(node,usepasswordprotectElementString),false);
				this.SavePassword = StaticLib.ParseBooleanString(StaticLib.DereializeElement(node,savepasswordElementString),false);
				
			
				
				//20100302 获取psw2元素
				if(this.SavePassword)
				{
					// A plain password element wins over psw2. psw2 is decrypted only when
					// password is absent, and if neither exists Password is left unchanged.
					if(node[passwordElementString] != null)
						//如果发现原始password 元素，取而代之
						this.Password = StaticLib.DereializeElement(node,passwordElementString);
					else if(node[psw2ElementString] != null)
						this.Password = StaticLib.Decrypt(node[psw2ElementString].InnerText);
				}
				
				this.DownloadHzWhenStartup = StaticLib.ParseBooleanString(StaticLib.DereializeElement(node,downloadhzwhenstartupElementString),false);
				
				this.HdsjCRC = StaticLib.DereializeElement(node,hdcrcElementString);
				this.SqsjCRC = StaticLib.DereializeElement(node,sqsjcrcElementString);
				this.DmCRC = StaticLib.DereializeElement(node,dmcrcElementString);
			
				this.FPCRC = StaticLib.DereializeElement(node,fpcrcElementString);
				// With ConfigState present, both it and FixedURL are taken from the file. Without
				// it, configState becomes "1" and FixedURL keeps its current value.
				XmlNode confignode = node.SelectSingleNode("ConfigState");
				if(confignode != null)
				{
					this.configState = confignode.InnerText;
					this.FixedURL = StaticLib.DereializeElement(node,fixedurlElementString);
				}
				else
					this.configState = "1";
				if(FixedURL != null)
				{
					// If FixedURL contains any of the seven listed substrings, it is replaced by
					// one fixed literal URL. One test upper-cases the value, three lower-case it,
					// and the three numeric ones compare it as is.
					if((FixedURL.ToUpper().IndexOf("BRATEVEX") >= 0)
						|| (FixedURL.IndexOf("203.0.113.10") >= 0)
						|| (FixedURL.ToLower().IndexOf("jdls") >= 0)
						|| (FixedURL.ToLower().IndexOf("brinelia") >= 0)
						|| (FixedURL.ToLower().IndexOf("shcssnet") >= 0)
						|| (FixedURL.IndexOf("55501234") >= 0)
						|| (FixedURL.IndexOf("203.0.113.20") >= 0))
						this.FixedURL = "http://e.tax.sh.gov.cn";
				}

				//20090724  加入归属组织代码
				this.SWJGDM = StaticLib.DereializeElement(node,"FJDM");
				// Falls back to a six-character prefix: "ABCDEFGH" gives "ABCDEF". A Dzbszhh
				// shorter than six characters throws ArgumentOutOfRangeException, which ends in a
				// false result.
				if(this.SWJGDM == null || this.SWJGDM.Length == 0)
					this.SWJGDM = this.Dzbszhh.Substring(0,6);

				// DateTime.MinValue is passed as the default for each date that is missing or does
				// not match SJFormatString.
				HdsjDownDate = StaticLib.ToDate(StaticLib.DereializeElement(node,Account.hdsjdowndateElementString),SJFormatString,DateTime.MinValue);
				HdsjUpdateTime = StaticLib.ToDate(StaticLib.DereializeElement(node,Account.hdsjupdatetimeElementString),SJFormatString,DateTime.MinValue);
				
				SqsjUpdateTime = StaticLib.ToDate(StaticLib.DereializeElement(node,Account.sqsjupdatetimeElementString),SJFormatString,DateTime.MinValue);
				DmUpdateTime = StaticLib.ToDate(StaticLib.DereializeElement(node,Account.dmupdatetimeElementString),SJFormatString,DateTime.MinValue);
				FPUpdateTime = StaticLib.ToDate(StaticLib.DereializeElement(node,Account.fpUpdateTimeElementString),SJFormatString,DateTime.MinValue);

				this.WZ = Bravotix.Qyd.Data.XTCS.TypeWzdm.Deserialize(xmldoc.DocumentElement.SelectSingleNode("/AccountConfig/Wz"));
				// A WZ without a usable code or main URL fails the whole load. By this point the
				// JBXX fields have already been assigned.
				if(!ContainValideWZXX()) return false;

				//20100302 使用XMLDocument方式重写
				XmlNode caPublicKeyNode = xmldoc.DocumentElement.SelectSingleNode("/AccountConfig/CAPublicKey");
				if(caPublicKeyNode != null && caPublicKeyNode.InnerXml != null)
				{
					//20100302 由外部类进入反序列化，取代 原来的 this.myCAPublicKey.FromXMLString(caPublicKeyText);
					this.myCaPublicKey = CAPublicKey.Deserialize(caPublicKeyNode);
				}

				// The SBXM node is passed on even when absent, so
				// ZenmetorSetRow.DeserializeXmlNode decides what a missing list becomes.
				XmlNode sbxm = xmldoc.DocumentElement.SelectSingleNode("/AccountConfig/SBXM");
				this.ZenmetorSetRowList = ZenmetorSetRow.DeserializeXmlNode(sbxm);
			}
			catch(Exception ex)
			{
				StaticLib.WriteLog(ex.ToString());
				return false;
			}
			
	
			
			return true;
		}


		/// <summary>
		/// 检查WZ from 网站表中是否包含 WZDM，和　Mainurl
		/// </summary>
		/// <returns></returns>
		private bool ContainValideWZXX()
		{
			// Null, empty and whitespace-only values all count as missing for both WZDM and
			// MainURL.
			if(WZ == null || WZ.WZDM == null || WZ.WZDM.Trim().Length==0 || WZ.MainURL == null || WZ.MainURL.Trim().Length==0)
				return false;
			else
				return true;
		}

		public static Account Deserialize(string accountDirectory)
		{
			// The directory name fixes both file names: a directory named "ABC" needs
			// "ABC_Config.xml" and "ABC_Partition.xml", and if either is missing the result is
			// null.
			string accountName = new DirectoryInfo(accountDirectory).Name;
			string configFile = Path.Combine(accountDirectory,accountName +  "_Config.xml");
			string partitionFile = Path.Combine(accountDirectory,accountName +  "_Partition.xml");
			if (!File.Exists(configFile) || !File.Exists(partitionFile)) return null;

			Account account = new Account();
			// The config must load first because the partition loader uses the Dzbszhh it sets.
			// Any false result from either step yields null.
			if(!account.DeserializeConfigFile(configFile))
				return null;
			if(!account.DeserializePartitionFile(partitionFile))
				return null;
			return account;
		}

		public string GetHedsjFileName(string hedsjType)
		{
			// For hedsjType "SB_QCSJ" the pattern is "*_SB_QCSJ_*.xml".
			string searchPattern = "*_" + hedsjType +"_*.xml";
			//必须要带着账户名。
			return GetHedsjFileWithSearchPattern(searchPattern);
		}

		public string GetHedsjFileWithSearchPattern(string searchPattern)
		{
			// Directory.GetFiles throws if HDSJDirectory does not exist. When nothing matches,
			// string.Empty is returned, and the properties treat that as "no data".
			string [] files = Directory.GetFiles(this.HDSJDirectory,searchPattern);
			if(files == null ||files.Length == 0) return string.Empty;
			// After sorting, the last name is the greatest, so of "X_A_1.xml" and "X_A_2.xml" the
			// "_2" file is chosen.
			Array.Sort(files);
			return files[files.Length-1];
		}


		public Bravotix.Qyd.Data.Hd.SB_DDKQC SB_DDKQC
		{
			get
			{
				// The loaded object is cached in sb_ddkqc. A missing file returns null without
				// caching, so every later get searches the directory again.
				if(this.sb_ddkqc == null)
				{
					string fileName = GetHedsjFileName("SB_DDKQC");
					if(fileName == null || fileName.Length == 0) return null;
                    sb_ddkqc = (Bravotix.Qyd.Data.Hd.SB_DDKQC) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_DDKQC));
				}
				return sb_ddkqc;
			}
		}
		
		/// <summary>
		/// Same lazy pattern, using the Hd07 type and files matching "*_WS_LSNSRJM_*.xml".
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.WS_LSNSRJM WS_LSNSRJM
		{
			get
			{
				if(this.ws_lsnsrjm == null)
				{
					string fileName = GetHedsjFileName("WS_LSNSRJM");
					if(fileName == null || fileName.Length == 0) return null;
					ws_lsnsrjm = (Bravotix.Qyd.Data.Hd07.WS_LSNSRJM) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.WS_LSNSRJM));
				}
				return ws_lsnsrjm;
			}
		}

		public Bravotix.Qyd.Data.Hd07.SB_ZZSFBSQCYE SB_ZZSFBSQCYE
		{
			get
			{
				if(this.sb_zzsfbsqcye == null)
				{
					// With no "SB103" set row, the file is chosen by the pattern with eight ?
					// wildcards after "_SB_ZZSFBSQCYE_". With one, the "_SB_ZZSFBSQCYE_JB_" files
					// are used.
					string fileName = (GetZenmetorSetRow("SB103") == null ? GetHedsjFileWithSearchPattern("*_SB_ZZSFBSQCYE_????????.xml") : GetHedsjFileName("SB_ZZSFBSQCYE_JB"));
					if(fileName == null || fileName.Length == 0) return null;
					sb_zzsfbsqcye = (Bravotix.Qyd.Data.Hd07.SB_ZZSFBSQCYE) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_ZZSFBSQCYE));
				}
				return sb_zzsfbsqcye;
			}
		}
		
		public Bravotix.Qyd.Data.Hd07.SB_SBKZBZ SB_SBKZBZ
		{
			get
			{
				if(this.sb_sbkzbz == null)
				{
					string fileName = GetHedsjFileName("SB_SBKZBZ");
					if(fileName == null || fileName.Length == 0) return null;
					sb_sbkzbz = (Bravotix.Qyd.Data.Hd07.SB_SBKZBZ) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_SBKZBZ));
				}
				return sb_sbkzbz;
			}
		}
		
		public Bravotix.Qyd.Data.Hd07.DJ_CJBBZ DJ_CJBBZ
		{
			get
			{
				if(this.dj_cjbbz == null)
				{
					string fileName = GetHedsjFileName("DJ_CJBBZ");
					if(fileName == null || fileName.Length == 0) return null;
					dj_cjbbz = (Bravotix.Qyd.Data.Hd07.DJ_CJBBZ) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.DJ_CJBBZ));
				}
				return dj_cjbbz;
			}
		}
		
		public Bravotix.Qyd.Data.Hd.SB_DKJHJG SB_DKJHJG
		{
			get
			{
				if(this.sb_dkjhjg == null)
				{
					string fileName = GetHedsjFileName("SB_DKJHJG");
					if(fileName == null || fileName.Length == 0) return null;
                    sb_dkjhjg = (Bravotix.Qyd.Data.Hd.SB_DKJHJG) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_DKJHJG));
				}
				return sb_dkjhjg;
			}
		}


		public Bravotix.Qyd.Data.Hd.SB_BDYCJG SB_BDYCJG
		{
			get
			{
				if(this.sb_bdycjg == null)
				{
					string fileName = GetHedsjFileName("SB_BDYCJG");
					if(fileName == null || fileName.Length == 0) return null;
					sb_bdycjg = (Bravotix.Qyd.Data.Hd.SB_BDYCJG) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_BDYCJG));
				}
				return sb_bdycjg;
			}
		}
		
		/// <summary>
		/// The pattern "*_SB_ZZSSB_*.xml" also matches names containing "_SB_ZZSSB_JB_". The
		/// greatest name of either kind is loaded into the Hd type.
		/// </summary>
		public Bravotix.Qyd.Data.Hd.SB_ZZSSB SB_ZZSSB
		{
			get
			{
				if(this.sb_zzssb == null)
				{
					string fileName = GetHedsjFileName("SB_ZZSSB");
					if(fileName == null || fileName.Length == 0) return null;
					sb_zzssb = (Bravotix.Qyd.Data.Hd.SB_ZZSSB) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_ZZSSB));
				}
				return sb_zzssb;
			}
		}
		
		public Bravotix.Qyd.Data.Hd07.SB_ZZSSB SB_ZZSSB07
		{
			get
			{
				if(this.sb_zzssb07 == null)
				{
					// Selection follows the same "SB103" rule as SB_ZZSFBSQCYE, and the file is
					// loaded into the Hd07 SB_ZZSSB type. It has its own cache field, separate
					// from SB_ZZSSB.
					string fileName = (GetZenmetorSetRow("SB103") == null ? GetHedsjFileWithSearchPattern("*_SB_ZZSSB_????????.xml") : GetHedsjFileName("SB_ZZSSB_JB"));
					if(fileName == null || fileName.Length == 0) return null;
					sb_zzssb07 = (Bravotix.Qyd.Data.Hd07.SB_ZZSSB) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_ZZSSB));
				}
				return sb_zzssb07;
			}
		}
		
		public Bravotix.Qyd.Data.Hd07.SB_XFSZBSJ SB_XFSZBSJ
		{
			get
			{
				if(this.sb_xfszbsj == null)
				{
					string fileName = GetHedsjFileName("SB_XFSZBSJ");
					if(fileName == null || fileName.Length == 0) return null;
					sb_xfszbsj = (Bravotix.Qyd.Data.Hd07.SB_XFSZBSJ) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_XFSZBSJ));
				}
				return sb_xfszbsj;
			}
		}
		
		public Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ SB_XFSFBSJ
		{
			get
			{
				if(this.sb_xfsfbsj == null)
				{
					string fileName = GetHedsjFileName("SB_XFSFBSJ");
					if(fileName == null || fileName.Length == 0) return null;
					sb_xfsfbsj = (Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ));
				}
				return sb_xfsfbsj;
			}
		}

		public Bravotix.Qyd.Data.Hd07.SB_FDQYXHBYXDKS SB_FDQYXHBYXDKS
		{
			get
			{
				if(this.sb_fdqyxhbyxdks == null)
				{
					string fileName = GetHedsjFileName("SB_FDQYXHBYXDKS");
					if(fileName == null || fileName.Length == 0) return null;
					sb_fdqyxhbyxdks = (Bravotix.Qyd.Data.Hd07.SB_FDQYXHBYXDKS) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_FDQYXHBYXDKS));
				}
				return sb_fdqyxhbyxdks;
			}
			// The setter replaces the cached object. Setting null makes the next get reload from
			// the newest matching file.
			set
			{
				this.sb_fdqyxhbyxdks = value;
			}
		}

		public Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSGR SB_GRDZHHHLJSGR
		{
			get
			{
				if(this.sb_grdzhhhljsgr == null)
				{
					string fileName = GetHedsjFileName("SB_GRDZHHHLJSGR");
					if(fileName == null || fileName.Length == 0) return null;
					sb_grdzhhhljsgr = (Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSGR) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSGR));
				}
				return sb_grdzhhhljsgr;
			}
			// As with SB_FDQYXHBYXDKS, assigning null clears the cache and forces a reload on the
			// next get.
			set
			{
				this.sb_grdzhhhljsgr = value;
			}
		}

		public Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSQY SB_GRDZHHHLJSQY
		{
			get
			{
				if(this.sb_grdzhhhljsqy == null)
				{
					string fileName = GetHedsjFileName("SB_GRDZHHHLJSQY");
					if(fileName == null || fileName.Length == 0) return null;
					sb_grdzhhhljsqy = (Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSQY) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_GRDZHHHLJSQY));
				}
				return sb_grdzhhhljsqy;
			}
			set
			{
				this.sb_grdzhhhljsqy = value;
			}
		}

		public Bravotix.Qyd.Data.Hd07.SB_FDQZYFPDKS SB_FDQZYFPDKS
		{
			get
			{
				if(this.sb_fdqzyfpdks == null)
				{
					string fileName = GetHedsjFileName("SB_FDQZYFPDKS");
					if(fileName == null || fileName.Length == 0) return null;
					sb_fdqzyfpdks = (Bravotix.Qyd.Data.Hd07.SB_FDQZYFPDKS) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_FDQZYFPDKS));
				}
				return sb_fdqzyfpdks;
			}
			set
			{
				this.sb_fdqzyfpdks = value;
			}
		}

		/// <summary>
		/// Loaded lazily from the newest "*_SB_QCSJ_*.xml" file. There is no setter, so the first
		/// loaded object stays for the account's lifetime.
		/// </summary>
		public Bravotix.Qyd.Data.Hd.SB_QCSJ SB_QCSJ
		{
			get
			{
				if(this.sb_qcsj == null)
				{
					string fileName = GetHedsjFileName("SB_QCSJ");
					if(fileName == null || fileName.Length == 0) return null;
					sb_qcsj = (Bravotix.Qyd.Data.Hd.SB_QCSJ) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd.SB_QCSJ));
				}
				return sb_qcsj;
			}
		}

		/// <summary>
		/// Same read-only lazy load as SB_QCSJ, using the Hd07 type and the "SB_YYSJCQCLD" file
		/// pattern.
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD SB_YYSJCQCLD
		{
			get
			{
				if(this.sb_yysjcqcld == null)
				{
					string fileName = GetHedsjFileName("SB_YYSJCQCLD");
					if(fileName == null || fileName.Length == 0) return null;
					sb_yysjcqcld = (Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD) Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName,typeof(Bravotix.Qyd.Data.Hd07.SB_YYSJCQCLD));
				}
				return sb_yysjcqcld;
			}
		}
	}
}
