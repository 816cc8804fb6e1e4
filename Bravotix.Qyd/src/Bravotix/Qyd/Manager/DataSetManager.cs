using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Xml;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// 帐户数据集：the lists of all accounts in one data set, which the views bind to by table name
	/// (DataViewManager, DataGridTableStyle.MappingName): the groups and accounts, and for every
	/// account its outbox (ToSend), sent packages (Sent) with their forms (SBMX), receipts and
	/// vouchers (Received), filing status (SBQK) and tax-matter status (SSSXBLQK). Each account
	/// keeps its rows in its partition files (Account.SerializePartitionFile), one element a row
	/// and one child element a column.
	/// </summary>
	public class DataSetManager : DataSet
	{
		public const string RelationGroup2Account = "RelationGroup2Account";

		private DataTableGroup dataTableGroup = new DataTableGroup();
		private DataTablAccount dataTablAccount = new DataTablAccount();
		private DataTableToSendList dataTableToSendList = new DataTableToSendList();
		private DataTableSentList dataTableSentList = new DataTableSentList();
		private DataTableSBMXList dataTableSBMXList = new DataTableSBMXList();
		private DataTableReceivedList dataTableReceivedList = new DataTableReceivedList();
		private DataTableSBQKList dataTableSBQKList = new DataTableSBQKList();
		private DataTableSSSXBLQKList dataTableSSSXBLQKList = new DataTableSSSXBLQKList();

		public DataSetManager() : base("DataSetManager")
		{
			Tables.Add(dataTableGroup);
			Tables.Add(dataTablAccount);
			Tables.Add(dataTableToSendList);
			Tables.Add(dataTableSentList);
			Tables.Add(dataTableSBMXList);
			Tables.Add(dataTableReceivedList);
			Tables.Add(dataTableSBQKList);
			Tables.Add(dataTableSSSXBLQKList);
			// The accounts of a group, for the group lists; the "all groups" row has none.
			Relations.Add(RelationGroup2Account, dataTableGroup.Columns[DataTableGroup.GroupNameColumn],
				dataTablAccount.Columns[DataTableGroup.GroupNameColumn], false);
		}

		public DataTableGroup DataTableGroup { get { return dataTableGroup; } }
		public DataTablAccount DataTablAccount { get { return dataTablAccount; } }
		public DataTableToSendList DataTableToSendList { get { return dataTableToSendList; } }
		public DataTableSentList DataTableSentList { get { return dataTableSentList; } }
		public DataTableSBMXList DataTableSBMXList { get { return dataTableSBMXList; } }
		public DataTableReceivedList DataTableReceivedList { get { return dataTableReceivedList; } }
		public DataTableSBQKList DataTableSBQKList { get { return dataTableSBQKList; } }
		public DataTableSSSXBLQKList DataTableSSSXBLQKList { get { return dataTableSSSXBLQKList; } }

		/// <summary>删除一个帐户在各表中的全部行</summary>
		public void DeleteAccount(string dzbszhh)
		{
			foreach(DataTable table in Tables)
				if(table is AccountDataTable)
					foreach(DataRow row in ((AccountDataTable)table).GetAccountRows(dzbszhh))
						table.Rows.Remove(row);
		}
	}

	/// <summary>
	/// A table whose rows belong to accounts (column Dzbszhh); a row is kept in the partition file
	/// as an element with one child element a column (SBNY as yyyyMM, other dates as yyyyMMddHHmmss).
	/// </summary>
	public abstract class AccountDataTable : DataTable
	{
		public const string SBNYFormat = "yyyyMM";
		public const string DateTimeFormat = "yyyyMMddHHmmss";

		protected AccountDataTable(string tableName) : base(tableName)
		{
			Columns.Add("Dzbszhh", typeof(string));
		}

		protected DataColumn AddColumn(string name, Type type)
		{
			return Columns.Add(name, type);
		}

		protected DataColumn AddColumn(string name, Type type, object defaultValue)
		{
			DataColumn column = Columns.Add(name, type);
			column.DefaultValue = defaultValue;
			return column;
		}

		protected static string Quote(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		protected static string AccountFilter(string dzbszhh)
		{
			return "Dzbszhh='" + Quote(dzbszhh) + "'";
		}

		public DataRow[] GetAccountRows(string dzbszhh)
		{
			return Select(AccountFilter(dzbszhh));
		}

		/// <summary>读入一行（分区文件中的一个元素），加入表中</summary>
		public DataRow Deserialize(string dzbszhh, XmlNode node)
		{
			DataRow row = NewRow();
			foreach(XmlNode child in node.ChildNodes)
			{
				if(child.NodeType != XmlNodeType.Element || !Columns.Contains(child.Name))
					continue;
				DataColumn column = Columns[child.Name];
				if(column.Expression.Length > 0)
					continue;
				object value = Parse(column.DataType, child.InnerText);
				if(value != null)
					row[column] = value;
			}
			row["Dzbszhh"] = dzbszhh;
			Rows.Add(row);
			return row;
		}

		/// <summary>写出一行：an element named rowName with a child for every column that has a value</summary>
		public XmlElement Serialize(XmlDocument doc, string rowName, DataRow row)
		{
			XmlElement element = doc.CreateElement(rowName);
			foreach(DataColumn column in Columns)
			{
				if(column.ColumnName == "Dzbszhh" || column.Expression.Length > 0 || row[column] == DBNull.Value)
					continue;
				XmlElement child = doc.CreateElement(column.ColumnName);
				child.InnerText = Format(column, row[column]);
				element.AppendChild(child);
			}
			return element;
		}

		private static string Format(DataColumn column, object value)
		{
			if(value is DateTime)
				return ((DateTime)value).ToString(column.ColumnName == "SBNY" ? SBNYFormat : DateTimeFormat, CultureInfo.InvariantCulture);
			if(value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}

		private static object Parse(Type type, string text)
		{
			if(type == typeof(string))
				return text;
			if(text == null || text.Trim().Length == 0)
				return null;
			text = text.Trim();
			if(type == typeof(DateTime))
			{
				DateTime date;
				if(DateTime.TryParseExact(text, new string[] { SBNYFormat, "yyyyMMdd", DateTimeFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" },
					CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || DateTime.TryParse(text, out date))
					return date;
				return null;
			}
			if(type == typeof(bool))
				return StaticLib.ParseBooleanString(text, false);
			if(type == typeof(int))
			{
				int i;
				return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? (object)i : null;
			}
			if(type == typeof(decimal))
			{
				decimal d;
				return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (object)d : null;
			}
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		/// <summary>按月份（列 SBNY）取帐户的行</summary>
		protected DataRow[] SelectMonth(string dzbszhh, DateTime sbny, string more, string sort)
		{
			string filter = AccountFilter(dzbszhh) + " AND " + StaticLib.GetMonthFilterString("SBNY", sbny);
			if(more != null && more.Length > 0)
				filter += " AND " + more;
			return Select(filter, sort);
		}

		/// <summary>行中月份的列表（yyyy年M月），新的在前</summary>
		protected static ArrayList MonthList(DataRow[] rows, string column, string format)
		{
			ArrayList months = new ArrayList();
			foreach(DataRow row in rows)
				if(row[column] is DateTime)
				{
					DateTime d = (DateTime)row[column];
					DateTime month = new DateTime(d.Year, d.Month, 1);
					if(!months.Contains(month))
						months.Add(month);
				}
			months.Sort();
			months.Reverse();
			ArrayList result = new ArrayList();
			foreach(DateTime month in months)
				result.Add(month.ToString(format));
			return result;
		}
	}

	/// <summary>帐户组（组编号 = GroupName，组名称 = GroupCaption）</summary>
	public class DataTableGroup : DataTable
	{
		public const string GroupNameColumn = "组编号";
		public const string GroupCaptionColumn = "组名称";

		public DataTableGroup() : base("DataTableGroup")
		{
			Columns.Add(GroupNameColumn, typeof(string));
			Columns.Add(GroupCaptionColumn, typeof(string));
		}

		public void NewGroup(string groupName, string groupCaption)
		{
			DataRow row = NewRow();
			row[GroupNameColumn] = groupName;
			row[GroupCaptionColumn] = groupCaption;
			Rows.Add(row);
		}

		public void DeleteGroup(string groupName)
		{
			foreach(DataRow row in Select(GroupNameColumn + "='" + (groupName ?? string.Empty).Replace("'", "''") + "'"))
				Rows.Remove(row);
		}
	}

	/// <summary>帐户：组编号、电子报税帐户号、帐户名称、纳税人识别号</summary>
	public class DataTablAccount : AccountDataTable
	{
		public DataTablAccount() : base("DataTablAccount")
		{
			AddColumn(DataTableGroup.GroupNameColumn, typeof(string));
			AddColumn("AccountName", typeof(string));
			AddColumn("Nsrsbm", typeof(string));
		}

		public void NewAccount(string groupName, Account account)
		{
			DataRow row = NewRow();
			row[DataTableGroup.GroupNameColumn] = groupName;
			row["Dzbszhh"] = account.Dzbszhh;
			row["AccountName"] = account.AccountName;
			row["Nsrsbm"] = account.Nsrsbm;
			Rows.Add(row);
		}
	}

	/// <summary>
	/// 发件箱：one row a saved form of a month (SBNY): code and name (SBXMDM, SBXMMC), tax (SBSZ),
	/// period (SSQS, SSQZ as yyyyMMdd), tax amount (SE), when saved (XGSJ), ticked for sending (XZBZ)
	/// and allowed to go with the package (SBSB).
	/// </summary>
	public class DataTableToSendList : AccountDataTable
	{
		public DataTableToSendList() : base("DataTableToSendList")
		{
			AddColumn("SBNY", typeof(DateTime));
			AddColumn("SBXMDM", typeof(string));
			AddColumn("SBXMMC", typeof(string));
			AddColumn("SBSZ", typeof(string));
			AddColumn("SSQS", typeof(string));
			AddColumn("SSQZ", typeof(string));
			AddColumn("SE", typeof(decimal), 0m);
			AddColumn("XGSJ", typeof(DateTime));
			AddColumn("XZBZ", typeof(bool), true);
			AddColumn("SBSB", typeof(bool), true);
		}

		public DataRow[] GetToSendRow(string dzbszhh, DateTime sbny, string sbxmdm)
		{
			return SelectMonth(dzbszhh, sbny, "SBXMDM='" + Quote(sbxmdm) + "'", null);
		}

		public bool ExistZenmetor(string dzbszhh, DateTime sbny, string sbxmdm)
		{
			return GetToSendRow(dzbszhh, sbny, sbxmdm).Length > 0;
		}

		/// <summary>代码以prefix开头的报表</summary>
		public DataRow[] GetMatchedToSendRows(string dzbszhh, DateTime sbny, string prefix)
		{
			return SelectMonth(dzbszhh, sbny, "SBXMDM LIKE '" + Quote(prefix) + "*'", null);
		}

		/// <summary>
		/// 保存报表：the form's row of its month for the account (a new one, or the one saved before),
		/// filled from the form.
		/// </summary>
		public DataRow AddToSendRow(string dzbszhh, SbxmBase sbxm)
		{
			DataRow[] rows = GetToSendRow(dzbszhh, sbxm.NsrEnvironment.SBNY, sbxm.NsrEnvironment.SBXMDM);
			DataRow row = rows.Length > 0 ? rows[0] : NewRow();
			row["Dzbszhh"] = dzbszhh;
			row["SBNY"] = new DateTime(sbxm.NsrEnvironment.SBNY.Year, sbxm.NsrEnvironment.SBNY.Month, 1);
			LoadSbxmData(sbxm, row);
			return row;
		}

		/// <summary>把报表的内容写入行（行不在表中时加入表中）</summary>
		public void LoadSbxmData(SbxmBase sbxm, DataRow row)
		{
			NsrEnvironment env = sbxm.NsrEnvironment;
			row["SBXMDM"] = env.SBXMDM;
			row["SBXMMC"] = env.SBXMMC;
			row["SBSZ"] = env.SBSZ;
			if(sbxm.SSQS != DateTime.MinValue)
				row["SSQS"] = sbxm.SSQS.ToString("yyyyMMdd");
			if(sbxm.SSQZ != DateTime.MinValue)
				row["SSQZ"] = sbxm.SSQZ.ToString("yyyyMMdd");
			SbxmAbstract sa = sbxm.GetSbxmAbstract();
			if(sa != null)
			{
				row["SE"] = StaticLib.ParseDecimalString(sa.SE, 0);
				if(sa.SSQS != null && sa.SSQS.Length >= 8)
					row["SSQS"] = sa.SSQS.Substring(0, 8);
				if(sa.SSQZ != null && sa.SSQZ.Length >= 8)
					row["SSQZ"] = sa.SSQZ.Substring(0, 8);
				if(sa.ZSXMMC != null && sa.ZSXMMC.Length > 0)
					row["SBSZ"] = sa.ZSXMMC;
			}
			row["XGSJ"] = DateTime.Now;
			row["XZBZ"] = true;
			if(row.RowState == DataRowState.Detached)
				Rows.Add(row);
		}

		/// <summary>从已发件的报表明细生成发件箱行（不加入表中）</summary>
		public DataRow NewToSendRowFromSbmxRow(DataRow sbmxRow)
		{
			DataRow row = NewRow();
			foreach(string column in new string[] { "Dzbszhh", "SBXMDM", "SBXMMC", "SE", "SSQS", "SSQZ" })
				if(sbmxRow.Table.Columns.Contains(column) && sbmxRow[column] != DBNull.Value)
					row[column] = sbmxRow[column];
			return row;
		}

		/// <summary>报送月份：the months of the outbox rows and the server's month, newest first (yyyy年M月)</summary>
		public ArrayList GetBaosyf(DateTime serverDate)
		{
			DataRow[] rows = Select();
			ArrayList months = MonthList(rows, "SBNY", "yyyy年M月");
			string current = serverDate.ToString("yyyy年M月");
			if(!months.Contains(current))
				months.Insert(0, current);
			return months;
		}
	}

	/// <summary>
	/// 已发件：one row a package sent: the server's declaration number (SBXH), the client's send
	/// number (SBCS, the folder SentDirectory/yyyyMM+SBCS), month (SBNY), taxes (SBSZ), when sent
	/// (FSSJ), total tax (SE), the receipt state (HZQK) and the last receipt's number (HZHM, the
	/// link of the sent list to the inbox).
	/// </summary>
	public class DataTableSentList : AccountDataTable
	{
		public DataTableSentList() : base("DataTableSentList")
		{
			AddColumn("SBXH", typeof(string));
			AddColumn("SBCS", typeof(string));
			AddColumn("SBNY", typeof(DateTime));
			AddColumn("SBSZ", typeof(string));
			AddColumn("FSSJ", typeof(DateTime));
			AddColumn("SE", typeof(decimal), 0m);
			AddColumn("HZQK", typeof(string));
			AddColumn("HZHM", typeof(string));
		}

		public DataRow GetSentRow(string dzbszhh, string sbxh)
		{
			DataRow[] rows = Select(AccountFilter(dzbszhh) + " AND SBXH='" + Quote(sbxh) + "'");
			return rows.Length > 0 ? rows[0] : null;
		}

		/// <summary>征收合计：the tax of the packages sent in the month, less that of their cancelled filings</summary>
		public decimal GetZSHJ(string dzbszhh, DateTime sbny)
		{
			decimal sum = 0;
			DataTableSBQKList sbqk = ((DataSetManager)DataSet).DataTableSBQKList;
			foreach(DataRow row in SelectMonth(dzbszhh, sbny, null, null))
			{
				if(row["SE"] is decimal)
					sum += (decimal)row["SE"];
				foreach(DataRow filing in sbqk.GetSBQKRows(dzbszhh, row["SBXH"] as string ?? string.Empty))
					if(DataTableSBQKList.GetSBQKType(filing) == SBQKType.SBCX && filing["SE"] is decimal)
						sum -= (decimal)filing["SE"];
			}
			return sum;
		}
	}

	/// <summary>申报明细：the forms of a sent package (SBXH), as the outbox rows had them</summary>
	public class DataTableSBMXList : AccountDataTable
	{
		public DataTableSBMXList() : base("DataTableSBMXList")
		{
			AddColumn("SBXH", typeof(string));
			AddColumn("SBXMDM", typeof(string));
			AddColumn("SBXMMC", typeof(string));
			AddColumn("SSQS", typeof(string));
			AddColumn("SSQZ", typeof(string));
			AddColumn("SE", typeof(decimal), 0m);
			AddColumn("LB", typeof(string));
			AddColumn("CX", typeof(string));
			AddColumn("XGSJ", typeof(DateTime));
		}
	}

	/// <summary>
	/// 收件箱：one row a receipt (HZHM, type HZLX and its name, file, sent FCRQ and received SDRQ,
	/// declaration SBXH, month SBNY, READ, ErrCount) or, with HZLX 8, a payment voucher (PZHM, bank
	/// KHYH and account YHZH, total ZJE, printed DYCS times, last at DYSJ).
	/// </summary>
	public class DataTableReceivedList : AccountDataTable
	{
		public const string PZHZLX = "8";

		public DataTableReceivedList() : base("DataTableReceivedList")
		{
			AddColumn("HZHM", typeof(string));
			AddColumn("HZLX", typeof(string));
			AddColumn("HZLXMC", typeof(string));
			AddColumn("FILENAME", typeof(string));
			AddColumn("FCRQ", typeof(DateTime));
			AddColumn("SDRQ", typeof(DateTime));
			AddColumn("SBXH", typeof(string));
			AddColumn("SBNY", typeof(DateTime));
			AddColumn("READ", typeof(bool), false);
			AddColumn("ErrCount", typeof(int), 0);
			AddColumn("PZHM", typeof(string));
			AddColumn("KHYH", typeof(string));
			AddColumn("YHZH", typeof(string));
			AddColumn("ZJE", typeof(decimal));
			AddColumn("DYCS", typeof(int), 0);
			AddColumn("DYSJ", typeof(DateTime));
			Columns.Add("READString", typeof(string), "IIF(ISNULL(READ,false)=true,'是','否')");
			Columns.Add("ERRCOUNTString", typeof(string), "IIF(ISNULL(ErrCount,0)>0,CONVERT(ErrCount,'System.String'),'')");
		}

		/// <summary>读入一行；accountName, the folder the partition was read from, is not kept</summary>
		public DataRow Deserialize(string accountName, string dzbszhh, XmlNode node)
		{
			return Deserialize(dzbszhh, node);
		}

		public DataRow[] GetReceivedRows(string dzbszhh, DateTime sbny)
		{
			return SelectMonth(dzbszhh, sbny, null, null);
		}

		/// <summary>回执（凭证）号码为hzhm的行</summary>
		public DataRow GetReceivedRow(string dzbszhh, string hzhm)
		{
			DataRow[] rows = Select(AccountFilter(dzbszhh) + " AND (HZHM='" + Quote(hzhm) + "' OR PZHM='" + Quote(hzhm) + "')");
			return rows.Length > 0 ? rows[0] : null;
		}

		/// <summary>有缴款凭证的月份（按发出日期），新的在前</summary>
		public ArrayList GetPZMonthList(string dzbszhh, string format)
		{
			return MonthList(Select(AccountFilter(dzbszhh) + " AND HZLX='" + PZHZLX + "'"), "FCRQ", format);
		}
	}

	/// <summary>
	/// 申报情况：one row a form sent (SBXH, SBXMDM, SBXMMC, month SBNY, sent SBRQ, period SSQS/SSQZ as
	/// yyyyMMdd, tax SE) with its state from the server: the declaration (SBQKDM/SBQKMC: -1 being
	/// processed, 0xxx accepted, other codes refused), the payment (KKQKDM/KKQKMC: 0000/0001 paid)
	/// and a cancel (SBCXDM/SBCXMC: -1 asked, 40000 cancelled).
	/// </summary>
	public class DataTableSBQKList : AccountDataTable
	{
		public DataTableSBQKList() : this("DataTableSBQKList")
		{
		}

		protected DataTableSBQKList(string tableName) : base(tableName)
		{
			AddColumn("SBXH", typeof(string));
			AddColumn("SBXMDM", typeof(string));
			AddColumn("SBXMMC", typeof(string));
			AddColumn("SBNY", typeof(DateTime));
			AddColumn("SBRQ", typeof(DateTime));
			AddColumn("SSQS", typeof(string));
			AddColumn("SSQZ", typeof(string));
			AddColumn("SE", typeof(decimal), 0m);
			AddColumn("SBQKDM", typeof(string));
			AddColumn("SBQKMC", typeof(string));
			AddColumn("KKQKDM", typeof(string));
			AddColumn("KKQKMC", typeof(string));
			AddColumn("SBCXDM", typeof(string));
			AddColumn("SBCXMC", typeof(string));
			Columns.Add("SBQKDisplay", typeof(string), "IIF(ISNULL(SBCXMC,'')='',ISNULL(SBQKMC,''),SBCXMC)");
		}

		public DataRow[] GetSBQKRows(string dzbszhh, DateTime sbny)
		{
			return SelectMonth(dzbszhh, sbny, null, null);
		}

		/// <summary>申报序号为sbxh的行</summary>
		public DataRow[] GetSBQKRows(string dzbszhh, string sbxh)
		{
			return Select(AccountFilter(dzbszhh) + " AND SBXH='" + Quote(sbxh) + "'");
		}

		public DataRow[] GetSBQKRowsBySBXM(string dzbszhh, string sbxmdm, DateTime sbny)
		{
			return SelectMonth(dzbszhh, sbny, "SBXMDM='" + Quote(sbxmdm) + "'", null);
		}

		/// <summary>代码以prefix开头的行</summary>
		public DataRow[] GetMatchedSBQKRows(string dzbszhh, string prefix, DateTime sbny)
		{
			return SelectMonth(dzbszhh, sbny, "SBXMDM LIKE '" + Quote(prefix) + "*'", null);
		}

		/// <summary>本月该项目有未撤销的、税额为se的申报</summary>
		public bool ExistSBXM(string dzbszhh, string sbxmdm, DateTime sbny, decimal se)
		{
			foreach(DataRow row in GetSBQKRowsBySBXM(dzbszhh, sbxmdm, sbny))
				if(GetSBQKType(row) != SBQKType.SBCX && row["SE"] is decimal && (decimal)row["SE"] == se)
					return true;
			return false;
		}

		/// <summary>最早的申报月份（yyyyMM），没有申报时为空串</summary>
		public string GetMinSBNY(string dzbszhh)
		{
			DataRow[] rows = Select(AccountFilter(dzbszhh) + " AND SBNY IS NOT NULL", "SBNY ASC");
			return rows.Length > 0 ? ((DateTime)rows[0]["SBNY"]).ToString(SBNYFormat) : string.Empty;
		}

		/// <summary>本月该项目申报成功的申报序号，没有时为空串</summary>
		public string GetSBCGXH(string dzbszhh, string sbxmdm, DateTime sbny)
		{
			DataRow[] rows = SelectMonth(dzbszhh, sbny, "SBXMDM='" + Quote(sbxmdm) + "'", "SBRQ DESC, SBXH DESC");
			foreach(DataRow row in rows)
			{
				SBQKType type = GetSBQKType(row);
				if(type == SBQKType.SBCG || type == SBQKType.KKCG || type == SBQKType.KKSB || type == SBQKType.KKYEBZ)
					return row["SBXH"] as string;
			}
			return string.Empty;
		}

		/// <summary>有申报的月份（yyyy年M月），新的在前</summary>
		public ArrayList GetSBNYArrayList(string dzbszhh)
		{
			return MonthList(GetAccountRows(dzbszhh), "SBNY", "yyyy年M月");
		}

		/// <summary>
		/// 一行的申报情况：cancelled (40000) is SBCX; a payment state decides once there is one
		/// (0000/0001 paid, 余额不足 KKYEBZ, else KKSB); else the declaration state: none or -1 is
		/// still being processed (Sent), 0xxx accepted (SBCG), any other code refused (SBSB).
		/// </summary>
		public static SBQKType GetSBQKType(DataRow row)
		{
			string sbcxdm = row["SBCXDM"] as string;
			if(sbcxdm == "40000")
				return SBQKType.SBCX;
			string kkqkdm = row["KKQKDM"] as string;
			if(kkqkdm != null && kkqkdm.Trim().Length > 0)
			{
				if(kkqkdm == "0000" || kkqkdm == "0001")
					return SBQKType.KKCG;
				string kkqkmc = row["KKQKMC"] as string;
				return kkqkmc != null && kkqkmc.IndexOf("余额不足") >= 0 ? SBQKType.KKYEBZ : SBQKType.KKSB;
			}
			string sbqkdm = row["SBQKDM"] as string;
			if(sbqkdm == null || sbqkdm.Trim().Length == 0 || sbqkdm == "-1")
				return SBQKType.Sent;
			return sbqkdm.StartsWith("0") ? SBQKType.SBCG : SBQKType.SBSB;
		}

		/// <summary>该项目本月的申报情况：that of its latest declaration not cancelled</summary>
		public SBQKType GetSBQK(string dzbszhh, string sbxmdm, DateTime sbny)
		{
			DataRow[] rows = SelectMonth(dzbszhh, sbny, "SBXMDM='" + Quote(sbxmdm) + "'", "SBRQ DESC, SBXH DESC");
			if(rows.Length == 0)
				return SBQKType.NotSent;
			foreach(DataRow row in rows)
			{
				SBQKType type = GetSBQKType(row);
				if(type != SBQKType.SBCX)
					return type;
			}
			return SBQKType.SBCX;
		}

		/// <summary>
		/// 本月的申报情况：the most pressing state of its declarations not cancelled (余额不足, 扣款失败,
		/// 申报失败, 处理中, 申报成功, 扣款成功 in that order); SBCX when all are cancelled.
		/// </summary>
		public SBQKType GetSBQK(string dzbszhh, DateTime sbny)
		{
			DataRow[] rows = GetSBQKRows(dzbszhh, sbny);
			if(rows.Length == 0)
				return SBQKType.NotSent;
			SBQKType[] order = new SBQKType[] { SBQKType.KKYEBZ, SBQKType.KKSB, SBQKType.SBSB, SBQKType.Sent, SBQKType.SBCG, SBQKType.KKCG };
			int best = order.Length;
			foreach(DataRow row in rows)
			{
				int i = Array.IndexOf(order, GetSBQKType(row));
				if(i >= 0 && i < best)
					best = i;
			}
			return best < order.Length ? order[best] : SBQKType.SBCX;
		}
	}

	/// <summary>涉税事项办理情况：the state of the tax matters sent (FP, JH, SXP), as the filing status</summary>
	public class DataTableSSSXBLQKList : DataTableSBQKList
	{
		public DataTableSSSXBLQKList() : base("DataTableSSSXBLQKList")
		{
		}
	}
}
