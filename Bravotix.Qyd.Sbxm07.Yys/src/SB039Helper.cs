/*
 * Decides whether a tax-item detail row's ZSPMDM code is accepted by checking it against three
 * lazily built lookup tables and a fixed transport code list. ValidateSZPM2 overrides the base
 * check and returns true on the first hit: an exact value in ArchitectureTable, an exact or prefix
 * match in ServiceTable with a range rule for "79", an exact or prefix match in
 * EntertainmentTable, then exact membership in transportSZPM. Only table values are compared, and
 * the integer keys just keep entries distinct.
 */
using System;
using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.Yys {
	public class SB039Helper : ReportHelper {
		#region 申报
		public SB039Helper() : base() { }
		#endregion
		#region 验证
		/// <summary>
		/// Matched only by exact equality through Array.IndexOf, so these codes never admit longer
		/// codes as prefixes.
		/// </summary>
		string[] transportSZPM =
			{ "1100", "1110", "1120", "1200", "1210", "1220", "1410", "1411", "1412", "1420", "1421", "1422", "1430", "1431", "1432", "1500", "1510", "1520", "1600", "1700", "1300" };

		/// <summary>
		/// 校验税种明细
		/// </summary>
		/// <param name="szpmRow">表示税种明细的记录</param>
		protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow) {
			// ContainsValue compares whole values, so "2100" passes, while "2110" finds no match
			// here or in any later step and is rejected.
			if(ArchitectureTable.ContainsValue(szpmRow.ZSPMDM))
				return true;

			IDictionaryEnumerator IDEnum = ServiceTable.GetEnumerator();
			while(IDEnum.MoveNext()) {
				string szpmdm = IDEnum.Value as String;
				if(String.Compare(szpmdm, szpmRow.ZSPMDM) == 0)
					return true;
				// A table value acts as a code prefix, e.g. "707" accepts "7071" and "79" accepts
				// "7912".
				if(szpmRow.ZSPMDM.StartsWith(szpmdm))
					return true;
				// "79" also admits any code whose first two digits are 71 or more: "7350" gives 73
				// and passes, "7099" gives 70 and falls through. Substring or Int32.Parse throws
				// if the code is shorter than two characters or its second character is not a
				// digit.
				if(szpmdm == "79" && szpmRow.ZSPMDM.StartsWith("7")) {
					if(Int32.Parse(szpmRow.ZSPMDM.Substring(0, 2)) >= 71)
						return true;
				}
			}

			// Hashtable enumeration order differs from insertion order, which is harmless because
			// any match returns at once.
			IDEnum = EntertainmentTable.GetEnumerator();
			while(IDEnum.MoveNext()) {
				string szpmdm = IDEnum.Value as String;
				if(String.Compare(szpmdm, szpmRow.ZSPMDM) == 0)
					return true;
				if(szpmRow.ZSPMDM.StartsWith(szpmdm))
					return true;
			}

			if(Array.IndexOf(transportSZPM, szpmRow.ZSPMDM) >= 0)
				return true;
			return false;
		}
		#endregion

		#region 行业、服务业、文化体育业明细表
		Hashtable architectureTable = null;
		/// <summary>
		/// 行业明细表
		/// </summary>
		public Hashtable ArchitectureTable {
			get {
				// Built on first access, then reused for the life of the instance.
				if(architectureTable == null) {
					architectureTable = new Hashtable();

					architectureTable.Add(1, "2100");
					architectureTable.Add(2, "2200");
					architectureTable.Add(3, "2300");
					architectureTable.Add(4, "2400");
					architectureTable.Add(5, "2900");
					architectureTable.Add(6, "2500");
					architectureTable.Add(10, "2100");
					architectureTable.Add(11, "2200");
					architectureTable.Add(12, "2300");
					architectureTable.Add(13, "2400");
					architectureTable.Add(14, "2900");
					architectureTable.Add(15, "2500");
				}
				return architectureTable;
			}
		}

		Hashtable serviceTable = null;
		/// <summary>
		/// 服务业明细表
		/// </summary>
		public Hashtable ServiceTable {
			get {
				if(serviceTable == null) {
					serviceTable = new Hashtable();
					serviceTable.Add(1, "7010");
					serviceTable.Add(2, "7020");
					serviceTable.Add(3, "7030");
					serviceTable.Add(4, "7040");
					serviceTable.Add(5, "7050");
					serviceTable.Add(6, "7060");

					// Repeated values under distinct keys add no codes, since matching looks only
					// at values.
					serviceTable.Add(7, "707");
					serviceTable.Add(8, "707");
					serviceTable.Add(9, "707");
					serviceTable.Add(10, "707");
					serviceTable.Add(11, "707");

					serviceTable.Add(12, "79");
					serviceTable.Add(13, "79");
					serviceTable.Add(14, "79");
					serviceTable.Add(15, "79");
					serviceTable.Add(16, "79");
					serviceTable.Add(17, "79");

					serviceTable.Add(18, "7051");
				}
				return serviceTable;
			}
		}

		/// <summary>
		/// 文化体育业明细表
		/// </summary>
		Hashtable entertainmentTable = null;
		public Hashtable EntertainmentTable {
			get {
				if(entertainmentTable == null) {
					entertainmentTable = new Hashtable();
					entertainmentTable.Add(1, "6111");
					entertainmentTable.Add(2, "6121");
					// 需求变更，文化、娱乐与体育业：3，4，5保留原税种明细代码，6，7对应的税种明细代码调整为“613”
					entertainmentTable.Add(3, "6131");
					entertainmentTable.Add(4, "6132");
					entertainmentTable.Add(5, "6133");

					// As a prefix, "613" already admits "6131" to "6133", so those three entries
					// accept nothing extra.
					entertainmentTable.Add(6, "613");
					entertainmentTable.Add(7, "613");

					entertainmentTable.Add(8, "6141");

					entertainmentTable.Add(9, "614");
					entertainmentTable.Add(10, "614");
					entertainmentTable.Add(11, "614");

					entertainmentTable.Add(12, "6151");
					entertainmentTable.Add(13, "6061");

					entertainmentTable.Add(19, "6180");

					entertainmentTable.Add(20, "609");
					entertainmentTable.Add(21, "609");

					entertainmentTable.Add(14, "617");
					entertainmentTable.Add(15, "617");
					entertainmentTable.Add(16, "617");
					entertainmentTable.Add(17, "617");
					entertainmentTable.Add(18, "617");
				}
				return entertainmentTable;
			}
		}
		#endregion
	}
}
