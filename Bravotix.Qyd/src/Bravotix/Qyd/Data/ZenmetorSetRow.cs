/*
 * Keeps a catalog of declaration items for each form version, loaded once from an embedded XML
 * resource, and reads and writes an account's item list as XML. Lookups return clones, so callers
 * can change a row without altering the shared catalog; MemberwiseClone is enough because every
 * field is a string or a bool. Lookups without a version search from the newest version down, and
 * the rule methods NeedCheckVersion and SBXMOutDated build on those lookups.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Bravotix.Qyd.Data {
	/// <summary>
	/// 申报项目设置：一行是一个申报项目。
	/// 目录行（版本、代码 → 名称、税种、程序集、窗体类、帮助类、标志）来自随核心发布的
	/// Xml/ZenmetorSet.xml；帐户行（代码、是否选中、颜色、状态）存在帐户配置文件的 /AccountConfig/SBXM 下。
	/// 版本 "0" 是旧的 Bravotix.Qyd.Sbxm.* 表单（SB0_ 文件），版本 "1" 是 Sbxm07 表单（SB1_ 文件）。
	/// </summary>
	public class ZenmetorSetRow {
		/// <summary>申报项目代码</summary>
		public string SBXMDM;
		/// <summary>申报项目名称</summary>
		public string SBXMMC;
		/// <summary>核定检查所用的征收项目代码，空则不检查核定</summary>
		public string SBSZDM;
		/// <summary>表单所在的程序集文件（相对于程序目录）</summary>
		public string ASSEMBLYFILE;
		/// <summary>表单类的全名（SbxmBase 的子类）</summary>
		public string CLASSNAME;
		/// <summary>ReportHelper 子类的全名，空则用 ReportHelper</summary>
		public string HelperClassName;
		/// <summary>申报成功后禁止重复申报</summary>
		public bool JZCFSB;
		/// <summary>不能申报的原因（不在申报期、不存在当期的核定数据）</summary>
		public string Status;
		public bool SelectFlag;
		public string BackGroundColor;
		public string BackGroundImage;
		/// <summary>最后可申报的年月（yyyyMM），空则一直可申报</summary>
		private string zzsbny;

		/// <summary>随核心发布的目录资源</summary>
		private const string ResourceName = "Bravotix.Qyd.Data.Xml.ZenmetorSet.xml";
		/// <summary>帐户配置里申报项目列表的元素名</summary>
		private const string ListElementName = "SBXM";
		private const string RowElementName = "Row";
		/// <summary>版本 → 目录行列表</summary>
		private static Hashtable catalog;

		public ZenmetorSetRow() {
		}

		#region 目录
		/// <summary>
		/// Loaded on first use. Each SBXM element under the root becomes one list keyed by its
		/// Version attribute. A later element with the same Version replaces an earlier one, and a
		/// missing attribute gives the key "". If the resource is absent the catalog stays empty,
		/// so every lookup returns null or an empty list.
		/// </summary>
		private static Hashtable Catalog {
			get {
				if(catalog == null) {
					Hashtable lists = new Hashtable();
					Stream stream = typeof(ZenmetorSetRow).Assembly.GetManifestResourceStream(ResourceName);
					if(stream != null) {
						XmlDocument doc = new XmlDocument();
						try {
							// The finally closes the stream even if the XML fails to parse. The
							// exception still propagates and catalog stays null, so the next
							// access tries again.
							doc.Load(stream);
						} finally {
							stream.Close();
						}
						foreach(XmlNode node in doc.DocumentElement.SelectNodes(ListElementName))
							lists[((XmlElement)node).GetAttribute("Version")] = DeserializeXmlNode(node);
					}
					catalog = lists;
				}
				return catalog;
			}
		}

		/// <summary>
		/// 目录里的版本，新的在前。
		/// </summary>
		private static string[] Versions {
			get {
				string[] versions = new string[Catalog.Count];
				Catalog.Keys.CopyTo(versions, 0);
				// Versions are sorted as strings and then reversed, so with versions "0" and "1"
				// the order is "1", "0".
				Array.Sort(versions);
				Array.Reverse(versions);
				return versions;
			}
		}

		/// <summary>
		/// 一个版本的全部申报项目（每次返回新的副本）；未知的版本返回空列表。
		/// </summary>
		public static ArrayList GetZenmetorSetRowList(string version) {
			ArrayList result = new ArrayList();
			ArrayList rows = version == null ? null : Catalog[version] as ArrayList;
			if(rows != null)
				foreach(ZenmetorSetRow row in rows)
					result.Add(row.Clone());
			return result;
		}

		/// <summary>
		/// 按版本和代码取目录行（副本），没有则返回 null。
		/// </summary>
		public static ZenmetorSetRow GetZenmetorSetRow(string version, string sbxmdm) {
			ArrayList rows = version == null ? null : Catalog[version] as ArrayList;
			if(rows != null)
				foreach(ZenmetorSetRow row in rows)
					if(row.SBXMDM == sbxmdm)
						return row.Clone();
			return null;
		}

		/// <summary>
		/// 不指定版本时取最新版本里的目录行（帮助类都在 Sbxm07 的程序集里），没有再找旧版本。
		/// </summary>
		public static ZenmetorSetRow GetZenmetorSetRow(string sbxmdm) {
			foreach(string version in Versions) {
				ZenmetorSetRow row = GetZenmetorSetRow(version, sbxmdm);
				if(row != null)
					return row;
			}
			return null;
		}

		/// <summary>
		/// 申报项目名称，没有则返回空串。
		/// </summary>
		public static string GetSBXMMC(string sbxmdm) {
			ZenmetorSetRow row = GetZenmetorSetRow(sbxmdm);
			return row == null || row.SBXMMC == null ? string.Empty : row.SBXMMC;
		}

		/// <summary>
		/// 某版本里申报项目的名称，没有则返回空串。
		/// </summary>
		public static string GetSbxmmc(string version, string sbxmdm) {
			ZenmetorSetRow row = GetZenmetorSetRow(version, sbxmdm);
			return row == null || row.SBXMMC == null ? string.Empty : row.SBXMMC;
		}
		#endregion

		#region 规则
		/// <summary>
		/// FB 开头的是附表、财务报表和信息采集表，不作重复申报的检查。
		/// </summary>
		public static bool IsFB(string sbxmdm) {
			return sbxmdm != null && sbxmdm.StartsWith("FB");
		}

		/// <summary>
		/// 待发送的表是按另一版本的表单保存的，且两个版本的表单不同（或另一版本没有这张表），
		/// 就要检查版本：旧格式的表不能用当前版本的表单打开。
		/// </summary>
		public static bool NeedCheckVersion(string sbxmdm) {
			// Take versions "1" and "0". If the code is in both and both rows name the same
			// CLASSNAME and ASSEMBLYFILE, the loop finishes and the result is false. If either
			// version lacks the code, or the two rows differ in either field, the result is true.
			// An empty catalog also gives false.
			string assemblyFile = null;
			string className = null;
			foreach(string version in Versions) {
				ZenmetorSetRow row = GetZenmetorSetRow(version, sbxmdm);
				if(row == null)
					return true;
				if(className == null) {
					assemblyFile = row.ASSEMBLYFILE;
					className = row.CLASSNAME;
				} else if(row.CLASSNAME != className || row.ASSEMBLYFILE != assemblyFile)
					return true;
			}
			return false;
		}

		/// <summary>
		/// 申报项目已停用：目录里写有最后可申报的年月，且服务器日期已过了那个月。
		/// </summary>
		public static bool SBXMOutDated(string sbxmdm, DateTime serverDate) {
			ZenmetorSetRow row = GetZenmetorSetRow(sbxmdm);
			if(row == null || row.zzsbny == null || row.zzsbny.Length == 0)
				return false;
			// Both sides are yyyyMM strings of equal length, so string order follows calendar
			// order. The month stored in ZZSBNY still counts as open, because only a later month
			// compares greater.
			return string.Compare(serverDate.ToString("yyyyMM"), row.zzsbny) > 0;
		}
		#endregion

		#region 序列化
		/// <summary>
		/// 把申报项目列表写成 SBXM 元素（帐户配置文件里的 /AccountConfig/SBXM）。
		/// </summary>
		public static XmlElement CreateZenmetorSetListXmlElement(XmlDocument xmldoc, ArrayList zenmetorSetRowList) {
			XmlElement list = xmldoc.CreateElement(ListElementName);
			if(zenmetorSetRowList != null)
				foreach(ZenmetorSetRow row in zenmetorSetRowList)
					list.AppendChild(row.CreateXmlElement(xmldoc));
			return list;
		}

		/// <summary>
		/// 从 SBXM 元素读出申报项目列表；节点为空时返回空列表。
		/// </summary>
		public static ArrayList DeserializeXmlNode(XmlNode node) {
			ArrayList list = new ArrayList();
			// A missing SBXM element gives an empty list rather than null, so callers can iterate
			// the result directly.
			if(node == null)
				return list;
			foreach(XmlNode rowNode in node.SelectNodes(RowElementName)) {
				ZenmetorSetRow row = new ZenmetorSetRow();
				row.SBXMDM = GetText(rowNode, "SBXMDM");
				row.SBXMMC = GetText(rowNode, "SBXMMC");
				row.SBSZDM = GetText(rowNode, "SBSZDM");
				row.ASSEMBLYFILE = GetText(rowNode, "ASSEMBLYFILE");
				row.CLASSNAME = GetText(rowNode, "CLASSNAME");
				row.HelperClassName = GetText(rowNode, "HelperClassName");
				// Only the exact text "true" sets a flag; anything else, including a missing
				// element, reads as false. Status has no element and is never read or written by
				// these methods.
				row.JZCFSB = GetText(rowNode, "JZCFSB") == "true";
				row.SelectFlag = GetText(rowNode, "SelectFlag") == "true";
				row.BackGroundColor = GetText(rowNode, "BackGroundColor");
				row.BackGroundImage = GetText(rowNode, "BackGroundImage");
				row.zzsbny = GetText(rowNode, "ZZSBNY");
				list.Add(row);
			}
			return list;
		}

		private XmlElement CreateXmlElement(XmlDocument xmldoc) {
			XmlElement element = xmldoc.CreateElement(RowElementName);
			AppendText(xmldoc, element, "SBXMDM", SBXMDM);
			AppendText(xmldoc, element, "SBXMMC", SBXMMC);
			AppendText(xmldoc, element, "SBSZDM", SBSZDM);
			AppendText(xmldoc, element, "ASSEMBLYFILE", ASSEMBLYFILE);
			AppendText(xmldoc, element, "CLASSNAME", CLASSNAME);
			AppendText(xmldoc, element, "HelperClassName", HelperClassName);
			AppendText(xmldoc, element, "JZCFSB", JZCFSB ? "true" : "false");
			AppendText(xmldoc, element, "SelectFlag", SelectFlag ? "true" : "false");
			AppendText(xmldoc, element, "BackGroundColor", BackGroundColor);
			AppendText(xmldoc, element, "BackGroundImage", BackGroundImage);
			AppendText(xmldoc, element, "ZZSBNY", zzsbny);
			return element;
		}

		/// <summary>
		/// Null values write no element, and GetText returns null for a missing element, so null
		/// fields round-trip as null. An empty string writes an empty element and reads back as an
		/// empty string.
		/// </summary>
		private static void AppendText(XmlDocument xmldoc, XmlElement parent, string name, string value) {
			if(value == null)
				return;
			XmlElement element = xmldoc.CreateElement(name);
			element.InnerText = value;
			parent.AppendChild(element);
		}

		private static string GetText(XmlNode node, string name) {
			// The XmlNode indexer gives the first child element with that name.
			XmlElement element = node[name];
			return element == null ? null : element.InnerText;
		}
		#endregion

		private ZenmetorSetRow Clone() {
			return (ZenmetorSetRow)MemberwiseClone();
		}
	}
}
