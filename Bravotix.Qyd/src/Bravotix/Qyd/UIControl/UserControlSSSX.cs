/*
 * Lists the invoice number ranges the account has purchased, one row each, taken from the
 * name-sorted last FP_GPXX file in the account's HDSJDirectory. Setting Account always rebuilds
 * the list. If the account is null, the folder is missing or no file matches, the list is left
 * empty with its headers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 发票库存信息（帐户属性中列表的最后一项）：核定数据中最新的 FP_GPXX 文件里帐户领购的发票，
	/// 每行一段号码（/FP_GPXX/GPXX/Row：FPDM 发票代码、FPHS 起始号码、FPHZ 终止号码）。
	/// </summary>
	public class UserControlSSSX : UserControlHdList
	{
		public Account Account
		{
			set
			{
				ClearLists();
				ListView list = AddList("发票库存信息", new string[] { "发票代码", "起始号码", "终止号码" });
				if(value == null || !Directory.Exists(value.HDSJDirectory))
					return;
				string[] files = Directory.GetFiles(value.HDSJDirectory, "*FP_GPXX*.xml");
				if(files.Length == 0)
					return;
				// The files are sorted by name and the last one is read, so which file counts as
				// latest depends only on how the names sort.
				Array.Sort(files);
				XmlDocument doc = StaticLib.LoadXmlDocument(files[files.Length - 1]);
				foreach(XmlNode row in doc.SelectNodes("/FP_GPXX/GPXX/Row"))
					list.Items.Add(new ListViewItem(new string[] { Field(row, "FPDM"), Field(row, "FPHS"), Field(row, "FPHZ") }));
				FitColumns(list);
			}
		}

		/// <summary>
		/// Reads the first child element with that name; a missing element yields an empty cell
		/// rather than an exception.
		/// </summary>
		private static string Field(XmlNode row, string name)
		{
			return row[name] == null ? string.Empty : row[name].InnerText;
		}
	}
}
