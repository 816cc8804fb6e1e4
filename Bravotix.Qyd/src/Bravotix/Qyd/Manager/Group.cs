/*
 * Represents a named group of accounts, keyed by Dzbszhh, with its own folder under the startup
 * path. The folder holds a CA subfolder and a GroupConfig.xml file that Serialize writes and
 * Deserialize reads back. DownXTCS and DownloadFJCA fetch site parameters and CA files through the
 * manager's HttpClient, with separate paths for proxy mode and direct mode. The static
 * managerXTCSUpdated flag is shared by all groups. After the first successful parse, XTCS.xml is
 * no longer downloaded, and the manager's WZ is saved only that once. AddAccount and DeleteAccount
 * keep the manager's data table, the manager's hashtable, the account folder and Accounts in step.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Net;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
    public class Group
    {
        /// <summary>
        /// Holds the CA source as an enum name string. The CAType property converts it, and
        /// Serialize/Deserialize store it as-is.
        /// </summary>
        string caTypeString;
        public String CAPath;
        public String SWJGCAFile = null;
        /// <summary>
        /// Caches the parsed site parameters in proxy mode. Once it is non-null, DownXTCS skips
        /// both the download and the parse for this group.
        /// </summary>
        TypeWzdm downwzdm;
        public String CAXLH;
        public String FixedURL;
        public bool OnlyThisCA;
        public Hashtable Accounts;

        public Group()
        {
            Accounts = new Hashtable();
            this.ParentDirectory = Application.StartupPath;
        }


        public CALoadType CAType
        {
            get { return CAUtility.GetCALoadType(caTypeString); }
            set { this.caTypeString = Enum.GetName(typeof(CALoadType), value); }
        }

        public const string ValueMemberString = "GroupName";

        public const string DisplayMemberString = "GroupCaption";

        string groupName;

        public static string DefaultGroupName = "DefaultGroup";
        /// <summary>
        /// Static, so it is shared across every Group. After it is set, later calls reread the
        /// XTCS.xml already in TempDownDirectory.
        /// </summary>
        static bool managerXTCSUpdated = false;
        public static string DefaultGroupCaption = "默认组";
        /// <summary>
        /// Deletes every .der file in the CA folder. Reading CADirectory creates that folder if it
        /// is missing.
        /// </summary>
        public void UnInitialFJCA()
        {
            string[] fileNames = Directory.GetFiles(this.CADirectory, "*.der");
            foreach (string fileName in fileNames)
                File.Delete(fileName);
        }

        public const string AllGroupName = "AllGroups";
        public const string AllGroupCaption = "所有组";

        /// <summary>
        /// In proxy mode, the entry is found by the group's own WZ.WZDM and stored on the group,
        /// and the account only copies the group's WZ, so account may be null there. In direct
        /// mode, the account's WZDM is used and the account's config file is rewritten, so account
        /// must be non-null. In both modes, ServerURL comes from GetURL(null) when the manager has
        /// no FixedURL; otherwise it keeps the manager's current ServerURL.
        /// </summary>
        public void DownXTCS(Account account)
        {
            if (manager.RunAsProxy)
            {
                if (downwzdm == null)
                {
                    if (!managerXTCSUpdated)
                    {
                        httpClient.Config.Url = manager.WZ.ServerURL;
                        httpClient.DownFile("/qyd/XTCS.xml", Path.Combine(manager.TempDownDirectory, "XTCS.xml"));
                    }
                    // If XTCS.xml has no entry for this WZDM, downwzdm stays null, so the next
                    // call tries again.
                    downwzdm = XTCS.DeserializeByWZDM(Path.Combine(manager.TempDownDirectory, "XTCS.xml"), this.WZ.WZDM);
                    if (downwzdm != null)
                    {
                        if (manager.FixedURL == null || manager.FixedURL.Trim().Length == 0)
                            downwzdm.ServerURL = downwzdm.GetURL(null);
                        else
                            downwzdm.ServerURL = manager.WZ.ServerURL;

                        this.WZ = downwzdm;
                        if (!managerXTCSUpdated)
                        {
                            managerXTCSUpdated = true;
                            manager.WZ = downwzdm;
                            manager.Serialize();
                        }
                    }
                }
                if (account != null)
                    account.WZ = this.WZ;
            }
            else
            {
                // Direct mode has no per-group cache, so the file is parsed again on every call.
                if (!managerXTCSUpdated)
                {
                    httpClient.Config.Url = manager.WZ.ServerURL;
                    httpClient.DownFile("/qyd/XTCS.xml", Path.Combine(manager.TempDownDirectory, "XTCS.xml"));
                }
                TypeWzdm newXTCS = XTCS.DeserializeByWZDM(Path.Combine(manager.TempDownDirectory, "XTCS.xml"), account.WZ.WZDM);
                if (newXTCS != null)
                {
                    if (manager.FixedURL == null || manager.FixedURL.Trim().Length == 0)
                        newXTCS.ServerURL = newXTCS.GetURL(null);
                    else
                        newXTCS.ServerURL = manager.WZ.ServerURL;
                    account.WZ = newXTCS;
                    account.SerializeConfigFile();
                    if (!managerXTCSUpdated)
                    {
                        managerXTCSUpdated = true;
                        manager.WZ = newXTCS;
                        manager.Serialize();
                    }
                }
            }
        }

        /// <summary>
        /// In proxy mode, the group's CA folder serves as a cache. The file is downloaded only when
        /// it is missing there, and is then copied into the account's CA folder, overwriting any
        /// existing copy. SWJGCAFile records the first account's file name. Direct mode always
        /// downloads straight into the account's folder.
        /// </summary>
        public void DownloadFJCA(Account account)
        {
            if (manager.RunAsProxy)
            {
                if (SWJGCAFile == null || SWJGCAFile.Trim().Length == 0)
                    SWJGCAFile = account.SWJGCAFileName;
                if (!File.Exists(Path.Combine(CADirectory, account.SWJGCAFileName)))
                {
                    httpClient.Config.Url = manager.WZ.ServerURL;
                    httpClient.DownFile("/qyd/fjca/" + account.SWJGCAFileName,
                        Path.Combine(CADirectory, account.SWJGCAFileName));
                }
                if (account != null)
                    File.Copy(Path.Combine(CADirectory, account.SWJGCAFileName),
                        Path.Combine(account.CADirectory, account.SWJGCAFileName), true);
            }
            else
            {
                httpClient.Config.Url = manager.WZ.ServerURL;
                httpClient.DownFile("/qyd/fjca/" + account.SWJGCAFileName,
                    Path.Combine(account.CADirectory, account.SWJGCAFileName));
            }
        }

        HttpClient httpClient
        {
            get { return manager.HttpClient; }
        }

        /// <summary>
        /// Each access fetches the manager singleton again rather than holding a reference.
        /// </summary>
        Manager manager
        {
            get { return Manager.GetManagerInstance(); }
        }

        Account oneAccount;
        /// <summary>
        /// Returns one account that stands for the group. The cached account is replaced by the
        /// first value in Hashtable enumeration order, which is not defined, when it is null or no
        /// longer in Accounts. When Accounts is empty, the cached value is left unchanged.
        /// </summary>
        public Account OneAccount
        {
            get
            {
                if (oneAccount == null)
                {
                    if (Accounts.Count > 0)
                    {
                        IEnumerator ie = Accounts.Values.GetEnumerator();
                        ie.MoveNext();
                        oneAccount = ie.Current as Account;
                    }
                }
                else if (!Accounts.ContainsValue(oneAccount))
                {
                    if (Accounts.Count > 0)
                    {
                        IEnumerator ie = Accounts.Values.GetEnumerator();
                        ie.MoveNext();
                        oneAccount = ie.Current as Account;
                    }
                }
                return oneAccount;
            }
        }

        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        TypeWzdm wz;
        /// <summary>
        /// While no value has been assigned, WZ falls back to OneAccount's WZ, and the first
        /// non-null result is kept.
        /// </summary>
        public TypeWzdm WZ
        {
            get
            {
                if (wz == null)
                {
                    Account oneAccount = this.OneAccount;
                    if (oneAccount != null)
                        wz = oneAccount.WZ;
                }
                return wz;
            }
            set { wz = value; }
        }


        string groupCaption;

        /// <summary>
        /// An empty or null caption falls back to DefaultGroupCaption for DefaultGroupName, and to
        /// GroupName otherwise.
        /// </summary>
        public string GroupCaption
        {
            get
            {
                if (groupCaption == null || groupCaption.Length == 0)
                    if (GroupName == DefaultGroupName)
                        return DefaultGroupCaption;
                    else
                        return GroupName;
                return groupCaption;
            }
            set { this.groupCaption = value; }
        }


        public string ParentDirectory;

        /// <summary>
        /// Reading this property creates the folder ParentDirectory\GroupName if it does not exist,
        /// so it has a side effect.
        /// </summary>
        public string GroupDirectory
        {
            get
            {
                String path = Path.Combine(ParentDirectory, this.GroupName);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        string configFileName
        {
            get
            {
                return Path.Combine(GroupDirectory, "GroupConfig.xml");
            }
        }

        /// <summary>
        /// Becomes true once Serialize has written GroupConfig.xml. Checking it also creates the
        /// group folder.
        /// </summary>
        public bool PropertyInitialized
        {
            get
            {
                return File.Exists(configFileName);
            }
        }

        public String CADirectory
        {
            get
            {
                String path = Path.Combine(this.GroupDirectory, "CA");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// A UKey source maps to "USB", and a DAT file is resolved inside the CA folder. Key and
        /// cert sources return CAPath unchanged, and any other type returns an empty string.
        /// </summary>
        public string KeyFileName
        {
            get
            {
                string filename;
                switch (this.CAType)
                {
                    case CALoadType.FromUKey:
                        filename = "USB";
                        break;
                    case CALoadType.FromDATFile:
                        filename = Path.Combine(this.CADirectory, this.CAPath);//文件盘
                        break;
                    case CALoadType.FromKeyFile:
                    case CALoadType.FromCertFile:
                        filename = CAPath; //文件夹
                        break;
                    default:
                        filename = string.Empty;
                        break;
                }
                return filename;
            }
        }

        /// <summary>
        /// Does nothing when GroupConfig.xml is missing. It reads the file with the system default
        /// encoding, which matches the declaration that Serialize writes.
        /// </summary>
        public void Deserialize()
        {
            if (File.Exists(configFileName))
            {
                try
                {
                    // Pass the file path and file name to the StreamReader constructor.
                    StreamReader sr = new StreamReader(configFileName, System.Text.Encoding.Default);
                    // Read the stream to a string.
                    String content;
                    try
                    {
                        content = sr.ReadToEnd();
                        sr.Close();
                    }
                    finally
                    {
                        sr.Close();
                    }

                    XmlDocument serializableDoc = new XmlDocument();
                    serializableDoc.LoadXml(content);

                    caTypeString = StaticLib.DereializeElement(serializableDoc.DocumentElement, "/GroupConfig/CAType");
                    CAPath = StaticLib.DereializeElement(serializableDoc.DocumentElement, "/GroupConfig/CAPath");
                    CAXLH = StaticLib.DereializeElement(serializableDoc.DocumentElement, "/GroupConfig/CAXLH");
                    OnlyThisCA = StaticLib.ParseBooleanString(StaticLib.DereializeElement(serializableDoc.
                        DocumentElement, "/GroupConfig/OnlyThisCA"), true);
                    GroupCaption = StaticLib.DereializeElement(serializableDoc.DocumentElement, "/GroupConfig/GroupCaption");
                    FixedURL = StaticLib.DereializeElement(serializableDoc.DocumentElement, "/GroupConfig/FixedURL");
                    // If FixedURL contains any of the listed markers, it is replaced with one
                    // fixed address. The text markers are matched without regard to case, while
                    // the numeric ones must match exactly.
                    if (FixedURL != null && (FixedURL.ToUpper().IndexOf("NORTHWIND") >= 0 ||
                        FixedURL.IndexOf("203.0.113.10") >= 0 ||
                        FixedURL.ToLower().IndexOf("contoso") >= 0 ||
                        FixedURL.ToLower().IndexOf("fabrikam") >= 0 ||
                        FixedURL.ToLower().IndexOf("tailspin") >= 0 ||
                        FixedURL.IndexOf("55501234") >= 0 ||
                        FixedURL.IndexOf("203.0.113.11") >= 0))
                        FixedURL = "http://e.tax.sh.gov.cn";

                    XmlNode wzdmNode = serializableDoc.DocumentElement.SelectSingleNode("/GroupConfig/Wz");
                    WZ = TypeWzdm.Deserialize(wzdmNode);
                }
                catch
                {
                    // Any read or parse error rewrites the file from the group's current field
                    // values.
                    Serialize();
                }
            }
        }


        /// <summary>
        /// Starts Serialize on a new thread and returns at once, without waiting for the file to be
        /// written.
        /// </summary>
        public void BeginSerialize()
        {
            ThreadStart myThreadStart = new ThreadStart(this.Serialize);
            Thread TestThread = new Thread(myThreadStart);
            TestThread.Start();
        }

        /// <summary>
        /// Rebuilds GroupConfig.xml from scratch and overwrites any existing file. Element names
        /// match the XPath expressions in Deserialize. DisplayMemberString is "GroupCaption", and
        /// TypeWzdm.GetXmlElement supplies the element read back from "/GroupConfig/Wz".
        /// </summary>
        public void Serialize()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement configElement = doc.CreateElement("GroupConfig");
            doc.AppendChild(configElement);

            // Inserted before the root element, so the declaration ends up first in the file.
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.Default.BodyName, null);
            doc.InsertBefore(declaration, configElement);

            XmlComment comment = doc.CreateComment("系统设置");
            doc.InsertBefore(comment, configElement);

            XmlElement cpElement = doc.CreateElement("CAPath");
            cpElement.InnerText = CAPath;
            configElement.AppendChild(cpElement);

            XmlElement ctElement = doc.CreateElement("CAType");
            ctElement.InnerText = caTypeString;
            configElement.AppendChild(ctElement);

            XmlElement cxElement = doc.CreateElement("CAXLH");
            cxElement.InnerText = CAXLH;
            configElement.AppendChild(cxElement);

            XmlElement otElement = doc.CreateElement("OnlyThisCA");
            otElement.InnerText = OnlyThisCA.ToString();
            configElement.AppendChild(otElement);

            XmlElement urlElement = doc.CreateElement("FixedURL");
            urlElement.InnerText = FixedURL;
            configElement.AppendChild(urlElement);


            XmlElement locationElement = TypeWzdm.GetXmlElement(doc, WZ);
            configElement.AppendChild(locationElement);

            XmlElement gcElement = doc.CreateElement(Group.DisplayMemberString);
            gcElement.InnerText = GroupCaption;
            configElement.AppendChild(gcElement);


            doc.Save(configFileName);
        }

        /// <summary>
        /// Registers the account in the manager's data table and hashtable before writing anything
        /// to disk. A duplicate Dzbszhh makes the manager's Hashtable.Add throw ArgumentException
        /// after the data table row has been added, so no files are written and Accounts is left
        /// unchanged.
        /// </summary>
        public void AddAccount(Account account)
        {
            Manager manager = Manager.GetManagerInstance();
            manager.DataSetManager.DataTablAccount.NewAccount(this.GroupName, account);
            manager.AccountHashtable.Add(account.Dzbszhh, account);

            // The account folder is GroupDirectory\Dzbszhh, and it is set before either file is
            // written.
            account.RootDirectory = Path.Combine(this.GroupDirectory, account.Dzbszhh);
            account.SerializePartitionFile();
            account.SerializeConfigFile();
            this.Accounts.Add(account.Dzbszhh, account);
        }

        /// <summary>
        /// Undoes AddAccount in the same order. Hashtable.Remove ignores a missing key, and the
        /// folder is deleted only if it exists.
        /// </summary>
        public void DeleteAccount(Account account)
        {
            Manager manager = Manager.GetManagerInstance();
            manager.DataSetManager.DeleteAccount(account.Dzbszhh);
            manager.AccountHashtable.Remove(account.Dzbszhh);
            if (Directory.Exists(account.RootDirectory))
                StaticLib.DeleteDirectory(account.RootDirectory);
            this.Accounts.Remove(account.Dzbszhh);
        }
    }
}
