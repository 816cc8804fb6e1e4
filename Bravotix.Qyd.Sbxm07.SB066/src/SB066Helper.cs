/*
 * Maps report row numbers to the column names of two field lists, and loads opening values for
 * those columns from the newest matching XML files. In the deduction list, each row listed as
 * having an "other" category takes two slots, a code and then an amount, so row numbers and
 * indices drift apart. The index methods count those rows to translate between them. LoadBeginning
 * fills the two public hashtables, keyed by field name.
 */
using System;
using System.Collections;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.SB066
{
	public class SB066Helper: Bravotix.Qyd.Data.ReportHelper
	{
		/// <summary>
		/// 减免税期初
		/// </summary>
		public Hashtable DeductionBeginningTable = new Hashtable();

		/// <summary>
		/// 其他期初
		/// </summary>
		public Hashtable BeginningTable = new Hashtable();

		/// <summary>
		/// 含有其他分类的行
		/// </summary>
		private static int[] otherDeductionRows = new int[] {7, 8, 13, 14, 16, 17, 22, 23, 26, 27};

		/// <summary>
		/// DeductionFields
		/// </summary>
		public static string[] DeductionFields = new string[] {
			"MJKJE",
			"MSSR",
			"MS_GZLXSR",
			"MS_GXHL",
			"MS_FYLZZSR",
			"MS_DFZFZQLXSDSR",
			"MS_JMXMDM",
			"MS_JMXMSR",
			"MS_JMXMDM1",
			"MS_JMXMSR1",
			"JJSR",
			"JJ_ZHCPQDSR",
			"JJ_QDSNLXBFSR",
			"JJ_QDZQLXSR",
			"JJ_JMXMDM",
			"JJ_JMXMSR",
			"JJ_JMXMDM1",
			"JJ_JMXMSR1",
			"JJKC",
			"JK_JMXMDM",
			"JK_JMXMSR",
			"JK_JMXMDM1",
			"JK_JMXMSR1",
			"JMSDS",
			"JM_XBDQGLLCYQY",
			"JM_SYQQHSHFWHZQQY",
			"JM_GJYSJMSDS",
			"JM_JMXMDM",
			"JM_JMXMSR",
			"JM_JMXMDM1",
			"JM_JMXMSR1",
			"GDZCJSZJ",
			"QT",
			"QT_JMXMDM",
			"QT_JMXMSR",
			"QT_JMXMDM1",
			"QT_JMXMSR1",
			"HJ"
		};

		/// <summary>
		/// Fields
		/// </summary>
		public static string[] Fields = new string[] {
			"YYSR",
			"YYCB",
			"LRZE",
			"JMJJKCJE",
			"ZJTJE",
			"MBNDKSE",
			"SJLRE",
			"SL",
			"YNQYSDSE",
			"JMSDSE",
			"SJYNSQYSDSE",
			"YYJQYSDSE",
			"YBQYSDSE",
			"JDSDSE",
			"BJDSJYBSDSE"
		};

		/// <summary>
		/// 判断行是否含有其他分类
		/// </summary>
		public static bool IsOtherDeductionRow(int row)
		{
			// This is a linear search, so any row not in the list, including zero or a negative
			// number, gives false.
			return Array.IndexOf(otherDeductionRows, row) >= 0;
		}

		/// <summary>
		/// 获取行在DeductionFields中的索引，行号与索引的对应关系不是1对1的。
		/// </summary>
		private int GetDeductionFieldIndex(int row)
		{
			int index = GetOtherDeductionFieldIndex(row);
			// For a listed row the code field comes first and its amount comes next. Row 7 maps to
			// 6, "MS_JMXMDM", and then here to 7, "MS_JMXMSR".
			if(IsOtherDeductionRow(row))
				index ++;

			return index;
		}

		/// <summary>
		/// 获取行在DeductionFields中的"其他部分"的项的索引
		/// </summary>
		private int GetOtherDeductionFieldIndex(int row)
		{
			// Each listed row below this one pushes the later fields back one extra slot. For
			// example, row 9 starts at 8, passes 7 and 8, and gives 10, "JJSR". The loop can stop
			// early because the list is ascending.
			int index = row - 1;
			
			foreach(int otherDeductionRow in otherDeductionRows)
				if(row > otherDeductionRow)
					index ++;
				else
					break;

			return index;
		}

		public string GetDeductionField(int row)
		{
			// Row 28 maps to 27 plus ten listed rows, which is index 37, "HJ", the last entry.
			return DeductionFields[GetDeductionFieldIndex(row)];
		}

		public string GetOtherDeductionField(int row)
		{
			return DeductionFields[GetOtherDeductionFieldIndex(row)];
		}

		public string GetField(int row)
		{
			// This list maps one to one, so row 1 is "YYSR"; rows outside 1 to 15 throw
			// IndexOutOfRangeException.
			return Fields[row-1];
		}

		/// <summary>
		/// 读入减免税期初数据和其他期初数据
		/// </summary>
		public void LoadBeginning()
		{
			// The tables are cleared first so that a repeated call can reload them, because
			// Hashtable.Add throws on an existing key.
			DeductionBeginningTable.Clear();
			BeginningTable.Clear();

			string[] files;

			//减免税期初
			files = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_FJMJDSBFBLJS_*.xml");
			if(files.Length > 0)
			{
				// Sorting the file names and taking the last picks the name that sorts highest.
				Array.Sort(files);
				System.Xml.XmlDocument xmlDoc = StaticLib.LoadXmlDocument(files[files.Length-1]);
				// Only the row whose BQLJBJ child is '2' supplies the deduction opening values.
				System.Xml.XmlNode row = xmlDoc.DocumentElement.SelectSingleNode("Row[BQLJBJ='2']");

				foreach(string field in DeductionFields)
				{
					// XML element names drop the underscores, so "MS_JMXMDM" is read from element
					// MSJMXMDM but stored under its original key.
					string fld = field.Replace("_", string.Empty);
					System.Xml.XmlNode fldValue = row[fld];
					// A missing element leaves no entry at all, not a zero.
					if(fldValue != null)
					{
						// Both suffixes are checked because "DM1" does not end with "DM". Code
						// columns stay strings, and every other value is parsed as a decimal.
						if(fld.EndsWith("DM") || fld.EndsWith("DM1"))
						{
							// 代码字段
							DeductionBeginningTable.Add(field, fldValue.InnerText);
						}
						else
						{
							// 数值字段
							DeductionBeginningTable.Add(field, decimal.Parse(fldValue.InnerText));
						}
					}
				}
			}

			//其他期初
			files = System.IO.Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_FJMJDSBZBLJS_*.xml");
			if(files.Length > 0)
			{
				Array.Sort(files);
				System.Xml.XmlDocument xmlDoc = StaticLib.LoadXmlDocument(files[files.Length-1]);
				System.Xml.XmlNode row = xmlDoc.DocumentElement.SelectSingleNode("Row");

				foreach(string field in Fields)
				{
					// Each value is read from the element with an "LJ" prefix, for example LJYYSR
					// for "YYSR", in the first Row element.
					System.Xml.XmlNode fldValue = row["LJ" + field];
					if(fldValue != null)
					{
						BeginningTable.Add(field, decimal.Parse(fldValue.InnerText));
					}
				}
			}
		}
	}
}
