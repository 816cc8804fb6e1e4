/*
 * Builds lookup tables for the FB152 form and caches them on first use: tax-method codes, source
 * codes, levy rates and the VAT item list, the last two taken from the shared DataTableZSSM.
 * Static helpers read rate, levy rate and JYZSFSMC text by item code. LoadYYSPM and LoadYGZPM fill
 * tables passed in by the caller. They use DataTableJM0711 rows with ZSXM '00017' that have a JSFS
 * '01' row in DataTableYYSZMMX. LoadYGZPM first marks rows already on the saved FB152 as read-only
 * and skips those items. Each static table is built once and shared by every caller, so it holds
 * DataTableZSSM as it was at first access.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.FB152
{
	/// <summary>
	///  针对FB152（营业税纳税人全部改征增值税申报报告表）的辅助类
	/// </summary>
	public class FB152Helper : SbxmHelper
	{
        /// <summary>
        /// Built on the first read of DataTablePZDM and never rebuilt, so every caller gets the
        /// same instance and sees rows any other caller adds.
        /// </summary>
        static DataTable dataTablePZDM = null;
        public static DataTable DataTablePZDM
        {
            get
            {
                if (dataTablePZDM == null)
                {
                    dataTablePZDM = new DataTable();
                    dataTablePZDM.Columns.Add("DM");
                    dataTablePZDM.Columns.Add("MC");
                    // "00" is a placeholder entry shown as "--" ahead of the two real methods.
                    dataTablePZDM.Rows.Add(new object[] { "00", "--" });
                    dataTablePZDM.Rows.Add(new object[] { "01", "一般计税方式" });
                    dataTablePZDM.Rows.Add(new object[] { "02", "简易计税方式" });
                }
                return dataTablePZDM;
            }
        }

        static DataTable dataTableZLDM = null;
        public static DataTable DataTableZLDM
        {
            get
            {
                if (dataTableZLDM == null)
                {
                    // Three fixed DM/MC rows, cached like DataTablePZDM.
                    dataTableZLDM = new DataTable();
                    dataTableZLDM.Columns.Add("DM");
                    dataTableZLDM.Columns.Add("MC");
                    dataTableZLDM.Rows.Add(new object[] { "01", "根据纳税人自行采集信息报告" });
                    dataTableZLDM.Rows.Add(new object[] { "02", "按照纳税人以前纳税申报项目" });
                    dataTableZLDM.Rows.Add(new object[] { "06", "手工采集" });
                }
                return dataTableZLDM;
            }
        }

        static DataTable dataTableJYZS = null;        
        public static DataTable DataTableJYZS
        {
            get
            {
                if (dataTableJYZS == null)
                {
                    dataTableJYZS = new DataTable();
                    dataTableJYZS.Columns.Add("DM");
                    dataTableJYZS.Columns.Add("MC");

                    // Only DataTableZSSM rows whose MR_GL_ZL is '征收率' become DM/MC pairs;
                    // GetXMTable later finds them by DM.
                    foreach (DataRow row in DataTableZSSM.Select("MR_GL_ZL = '征收率'"))
                    {
                        dataTableJYZS.Rows.Add(new String[] { row["ZSSMDM"] as string, row["MC"] as string });
                    }
                }
                return dataTableJYZS;
            }
            
        }

        static DataTable dataTableYGZPM = null;
        public static DataTable DataTableYGZPM
        {
            get
            {
                if (dataTableYGZPM == null)
                {
                    dataTableYGZPM = new DataTable();
                    dataTableYGZPM.Columns.Add("PMDM");
                    dataTableYGZPM.Columns.Add("PMMC");
                    dataTableYGZPM.Columns.Add("JSFS");
                    dataTableYGZPM.Columns.Add("NSQX");
                    dataTableYGZPM.Columns.Add("SL");

                    // Keeps VAT rows only when GetJYZSXMValue finds a JYZSFSMC text for them; each
                    // goes in with JSFS "01" and NSQX "0".
                    foreach (DataRow row in DataTableZSSM.Select("MR_ZSXM = '增值税'"))
                    {
                        if (GetJYZSXMValue((row["ZSSMDM"] as string)) != DBNull.Value)
                        {
                            // SL is MR_SL rounded to two places, times 100, as text. For example,
                            // 0.11 gives "11.00" and DBNull gives "0". Item "1060900000" always
                            // gets "6".
                            dataTableYGZPM.Rows.Add(new String[] { row["ZSSMDM"] as string, row["MC"] as string, "01", "0", ((row["ZSSMDM"] as string) != "1060900000")?(((row["MR_SL"] == System.DBNull.Value) ? 0m : Math.Round((decimal)row["MR_SL"], 2, MidpointRounding.AwayFromZero)) * 100).ToString() : "6" });                        
                        }
                    }
                }
                return dataTableYGZPM;
            }
        }

        /// <summary>
        /// True only when the looked-up NSRLX equals "一般纳税人"; a null or non-string value gives
        /// false.
        /// </summary>
        public bool YBNSR { get { return (this.LookupValue("NSRLX") as string) == "一般纳税人"; } }

        /// <summary>
        /// 得到计税方式为01（一般计税）情况下的营改增品目税率
        /// </summary>
        /// <param name="pmdm"></param>
        /// <returns></returns>
        public static decimal GetSL(string pmdm)
        {
            // Null or empty code gives 0 without a query. The first matching row decides, and a
            // missing row or DBNull MR_SL also gives 0. Rounding is away from zero, e.g. 0.165
            // gives 0.17.
            if (pmdm == null || pmdm == string.Empty) return 0;
            DataRow[] rows = DataTableZSSM.Select("ZSSMDM = '" + pmdm + "'");
            if (rows != null && rows.Length > 0)
            {
                if (rows[0]["MR_SL"] == System.DBNull.Value || rows[0]["MR_SL"] == null) return 0;
                else return Math.Round((decimal)rows[0]["MR_SL"], 2, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// 获得计税方式为02（简易计税）情况下的营改增品目征收率
        /// </summary>
        /// <param name="pmdm"></param>
        /// <returns></returns>
        public static decimal GetZSL(string pmdm)
        {
            // Same lookup as GetSL, but it reads MR_ZSL, so 0 again covers a missing code, a
            // missing row and a null rate.
            if (pmdm == null || pmdm == string.Empty) return 0;
            DataRow[] rows = DataTableZSSM.Select("ZSSMDM = '" + pmdm + "'");
            if (rows != null && rows.Length > 0)
            {
                if (rows[0]["MR_ZSL"] == System.DBNull.Value || rows[0]["MR_ZSL"] == null) return 0;
                else return Math.Round((decimal)rows[0]["MR_ZSL"], 2, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// 得到营改增品目下简易征收项目代码说明的显示文字
        /// </summary>
        /// <param name="pmdm"></param>
        /// <returns></returns>
        public static object GetJYZSXMValue(string pmdm)
        {
            // Returns DBNull.Value, never null, for an empty code, an unknown code or an empty
            // JYZSFSMC, so callers compare the result with DBNull.Value.
            if (pmdm == null || pmdm == string.Empty) return System.DBNull.Value;            
            DataRow[] rows = DataTableZSSM.Select("ZSSMDM = '" + pmdm + "'");
            if (rows != null && rows.Length > 0)
            {
                if (rows[0]["JYZSFSMC"] == System.DBNull.Value || rows[0]["JYZSFSMC"] == null) return System.DBNull.Value;
                else return rows[0]["JYZSFSMC"];
            }
            return System.DBNull.Value;
        }

        public void LoadYYSPM(DataTable dataTableYYS)
        {
            // Each JM0711 row of item 00017 that has a general-method (JSFS '01') match in YYSZMMX
            // adds one row; with no such rows nothing is added.
            DataRow[] rows = this.DataTableJM0711.Select("ZSXM = '00017'");
            if (rows == null || rows.Length == 0) return;
            
            foreach (DataRow row in rows)
            {
                DataRow[] foundRows1 = this.DataTableYYSZMMX.Select("ZSPM = '" + row["ZSPM"] + "' AND JSFS = '01'");
                if (foundRows1 != null && foundRows1.Length > 0)
                {
                    DataRow drYYS = dataTableYYS.NewRow();

                    drYYS["ZSXM"] = "征收项目";
                    // ZSPM keeps only the first two characters of the item code, e.g. "1060102001"
                    // becomes "10".
                    drYYS["ZSPM"] = (row["ZSPM"] as string).Substring(0, 2);
                    drYYS["JSFS"] = "一般计税方式";
                    drYYS["NSQX"] = row["NSQX"] as string;
                    // SL comes from the first YYSZMMX match only.
                    drYYS["SL"] = Convert.ToDecimal(foundRows1[0]["SL"]);
                    // When NsrLX is NsrLxDm.YBNSR the name comes from the full YYSZMMX item code,
                    // otherwise from the two-character prefix.
                    drYYS["ZSPMMC"] = SbxmHelper.GetZSPMName((NsrLX == NsrLxDm.YBNSR)?foundRows1[0]["ZSPM"] as string:((row["ZSPM"] as string).Substring(0, 2)));

                    dataTableYYS.Rows.Add(drYYS);
                }
            }
        }

        public void LoadYGZPM(DataTable dataTableYGZ, object obj)
        {
            // Collects item codes already taken from the saved FB152, so the JM0711 pass below
            // does not add them a second time.
            ArrayList excludedRows = new ArrayList();
            object o = LookupValue("FB152");
            if (o != null && o is Data.Zenmetor07.FB152)
            {
                Dictionary<string, FB152Row> yygzRowHash = new Dictionary<string, FB152Row>();
                // Indexes saved FB152 rows by ZSPM, skipping rows with no XFBZ or with XFBZ "01";
                // for a duplicate ZSPM the last row wins.
                foreach (FB152Row row in ((Data.Zenmetor07.FB152)o).DataRows)
                {
                    object xfbz = GetPropValue(row, "XFBZ");
                    if (xfbz == null) continue;
                    if (string.Compare(xfbz as string, "01") == 0) continue;                    
                    
                    yygzRowHash[GetPropValue(row, "ZSPM") as string] = row;
                }

                // Rows already in dataTableYGZ that match a saved row take its JYZSXM and tax
                // method and become read-only.
                foreach (DataRow row in dataTableYGZ.Rows)
                {
                    FB152Row fb152Row = null;
                    if (yygzRowHash.TryGetValue(row["ZSPM"] as string, out fb152Row))
                    {
                        row["JYZSFS"] = GetPropValue(fb152Row, "JYZSXM");
                        // JSFS "01" maps to the general-method text; any other value, null
                        // included, maps to the simple-method text.
                        row["JSFS"] = (String.Compare(GetPropValue(fb152Row, "JSFS") as string, "01") == 0) ? "一般计税方式" : "简易计税方式";
                        row["READONLY"] = true;
                        excludedRows.Add(GetPropValue(row, "ZSPM") as string);
                    }                    
                }                
            }
            DataRow[] rows = this.DataTableJM0711.Select("ZSXM = '00017'");
            if (rows == null || rows.Length == 0) return;
            foreach (DataRow row in rows)
            {
                // Only item codes longer than two characters are added here, whereas LoadYYSPM
                // cuts the code to its two-character prefix.
                if ((row["ZSPM"] as string).Length > 2)
                {
                    if (excludedRows.Contains(row["ZSPM"] as string)) continue;
                    DataRow[] foundRows = this.DataTableYYSZMMX.Select("ZSPM = '" + row["ZSPM"] + "' AND JSFS = '01'");
                    if (foundRows != null && foundRows.Length > 0)
                    {
                        
                        DataRow drYGZ = dataTableYGZ.NewRow();

                        drYGZ["ZSXM"] = "征收项目";
                        drYGZ["ZSPM"] = row["ZSPM"];
                        drYGZ["JSFS"] = "一般计税方式";
                        drYGZ["NSQX"] = row["NSQX"] as string;
                        drYGZ["SL"] = Convert.ToDecimal(foundRows[0]["SL"]);
                        // Rows added here always use the general method, so they carry no JYZSFS
                        // and are read-only.
                        drYGZ["JYZSFS"] = DBNull.Value;
                        drYGZ["READONLY"] = true;
                        drYGZ["ZSPMMC"] = SbxmHelper.GetZSPMName(row["ZSPM"] as string);

                        dataTableYGZ.Rows.Add(drYGZ);                        
                    }
                }
            }
            return;
        }

        /// <summary>
        /// 根据增值税小规模纳税人征收率明细表确定FB152的未选择品目的纳税期限（按月释放）
        /// </summary>
        /// <returns></returns>
        public string GetNSQX()
        {
            // Defaults to "季". NsrLX YBNSR always gives "月" without consulting DataTableXGM.
            string nsqx = "季";
            if (NsrLX == NsrLxDm.YBNSR) return "月";
            DataRow[] foundRows = DataTableXGM.Select("NSRSBH = '" + NsrBasicInfor.Nsrsbh + "'");
            // No row, or more than one row, for the taxpayer's NSRSBH gives an empty string rather
            // than the default.
            if (foundRows == null || foundRows.Length != 1)
            {
                return string.Empty;
            }
            // SKSSQ "01" gives "月"; any other value keeps "季".
            if (foundRows[0]["SKSSQ"] as string == "01") nsqx = "月";
            return nsqx;
        }

        /// <summary>
        /// 判断该征收品目是否为简易征收品目
        /// </summary>
        /// <param name="pmdm"></param>
        /// <returns></returns>
        public static bool IsJYZSPM(string pmdm)
        {
            if (pmdm == null || pmdm == string.Empty) return false; 
            // Membership is an exact string match against this fixed list, found by a linear scan
            // on each call.
            string[] pmdms = new string[] {"1060102001", "1060102002", "1060102101", "1060102102", "1060102200", "1060104000", "1060201101", "1060201102", "1060201200", "1060201301", "1060201302", "1060201701", "1060203101", "1060205001", "1060401201", "1060401300", "1060401701", "1060403102", "1060403200", "1060403302", "1060403402", "1060403500", "1060403601", "1060403701", "1060404100", "1060105000", "1060602100", "1060602200", "1060602300", "1060702101", "1060702200", "1060702301", "1060702401", "1060702501", "1060702902", "1060703000", "1060703102", "1060703201", "1060703601", "1060703701", "1060703800", "1060704101", "1060801101", "1060801201", "1060801300", "1060801400", "1060802100", "1060802200", "1060802300", "1060802400", "1060804100", "1060805101", "1060805200", "1060805401", "1060805601", "1060805701", "1060805801", "1060901100", "1060904000", "1061101203", "1061200203", "1061500103", "1061500201", "1061500402", "1061600101", "1061600301", "1061600601" };

            foreach (string ypmdm in pmdms) if (ypmdm == pmdm) return true;

            return false;
        }

        /// <summary>
        /// 判断所选品目下是否需要输入简易计税方式的值
        /// </summary>
        /// <param name="pmdm"></param>
        /// <returns></returns>
        public static bool NeedSelectJSFS(string pmdm)
        {
            if (pmdm == null || pmdm == string.Empty) return false;
            // Inverted test: codes in this list return false, and every other non-empty code
            // returns true.
            string[] pmdms = new string[] { "1060102001", "1060102002", "1060204001", "1060401201", "1060403101", "1060403201", "106050100", "1060702001", "1061101203", "1061500103" };

            foreach (string ypmdm in pmdms) if (ypmdm == pmdm) return false;

            return true;
        }

        /// <summary>
        /// 判断选择的品目下是否需要在简易征收项目代码说明一栏里增加编辑框
        /// </summary>
        /// <returns></returns>
        public static bool NeedLookUpEditor(string pmdm)
        {
            if (pmdm == null || pmdm == string.Empty) return false;
            // The editor is needed only when the item has a JYZSFSMC text other than "--".
            if (GetJYZSXMValue(pmdm) == DBNull.Value || GetJYZSXMValue(pmdm) == null) return false;
            if (GetJYZSXMValue(pmdm) as string == "--") return false;

            return true;
        }

        public static DataTable GetXMTable(string pmdm)
        {
            // Builds a DM/MC table from the item's comma-separated JYZSFSMC codes, in the order
            // they are listed.
            DataTable dt = new DataTable();
            dt.Columns.Add("DM");
            dt.Columns.Add("MC");
            string xmdm = GetJYZSXMValue(pmdm) as string;
            string[] strArray = xmdm.Split(',');
            foreach (string code in strArray)
            {
                // Codes not found in DataTableJYZS are skipped.
                DataRow row = FindRowFromDataTable(code, DataTableJYZS, "DM");
                if (row != null)
                {
                    // DM is padded to two digits, e.g. "3" gives DM "03" and the caption "--03--"
                    // followed by the name.
                    dt.Rows.Add((row["DM"] as string).PadLeft(2, '0'), "--" + (row["DM"] as string).PadLeft(2, '0') + "--" + row["MC"]);
                    // Rows whose ZT equals the code follow their parent. DataTableJYZS is built
                    // with only DM and MC, so none are found unless it has a ZT column.
                    DataRow[] rows = DataTableJYZS.Columns.Contains("ZT") ? DataTableJYZS.Select("ZT = '" + code + "'") : new DataRow[0];
                    foreach (DataRow rowdr in rows) dt.Rows.Add(rowdr["DM"], rowdr["MC"]);
                }
            }

            return dt;
        }
	}
}
