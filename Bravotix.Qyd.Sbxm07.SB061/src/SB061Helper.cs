/*
 * Sorts the 28 item codes in CodeList into seven types, in blocks of four. It also looks up rates,
 * names and rows for those codes, either in a filed XfsCPYSB report or in registered tax item
 * data. GetRate and GetName pick their source from NsrEnvironment.CurFolder: in LeftDir they use
 * the report's detail rows, and otherwise the base class or the DJ_SZPM table filtered by
 * NsrEnvironment.SBSZDM. The row lookups return the first match in the detail, FB610 or FB075
 * sections, or null.
 */
using System;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.SB061;
using Bravotix.Qyd.Data;


namespace Bravotix.Qyd.Sbxm07.SB061
{
    /// <summary>
    /// Extends ReportHelper, overriding ValidateSZPM2 and calling its GetQualifiedTaxInfo and
    /// GetQualifiedRate; the static lookups need no instance.
    /// </summary>
    public class SB061Helper : ReportHelper
    {
        /// <summary>
        /// 各子类型品目
        /// </summary>
        public static string[] CodeList = new string[] { 
            "0827","0820","0812","0811",
            "0831","0824","0816","0810",
            "0828","0821","0813","0805",
            "0829","0822","0814","0806",
            "0830","0823","0815","0807",
            "0833","0826","0818","0808",
            "0832","0825","0817","0809"
        };
        /// <summary>
        /// Order must match the constants 0 to 6 and the four-code blocks of CodeList, since
        /// GetTypeName indexes this array with the block number.
        /// </summary>
        private static string[] typeNames = new string[] { "汽油", "柴油", "石脑油", "溶剂油", "润滑油", "燃料油", "航空煤油" };
        
        /// <summary>
        /// Entry i is the type matched for column i + 1 in GetQualifiedDeduction, so valid columns
        /// are 1 to 5; RongJiYou and HangKongMeiYou are not listed. The constants declared below
        /// can be used here because they are compile-time constants.
        /// </summary>
        public static int[] QualifiedDeductionType = new int[] { QiYou, ChaiYou, ShiNaoYou, RunHuaYou, RanLiaoYou };

        //品目种类数
        public const int QiYou = 0;
        public const int ChaiYou = 1;
        public const int ShiNaoYou = 2;
        public const int RongJiYou = 3;
        public const int RunHuaYou = 4;
        public const int RanLiaoYou = 5;
        public const int HangKongMeiYou = 6;
        /// <summary>
        /// Size of each block in CodeList; 7 types times 4 gives the 28 codes, which keeps index /
        /// SubTypeCount within typeNames.
        /// </summary>
        public const int SubTypeCount = 4;
        
        public static string[] TypeNames
        {
            get
            {
                return typeNames;
            }
        }

        public static int TypeCount
        {
            get
            {
                return typeNames.Length;
            }
        }

        public static bool ValidCode(string code)
        {
            return Array.IndexOf(CodeList, code) >= 0;
        }

        public static int GetCodeType(string code)
        {
            int index = Array.IndexOf(CodeList, code);
            if (index < 0)
                return -1;

            // Integer division gives the block: "0831" is at index 4, so 4 / 4 = 1 (ChaiYou);
            // "0809" at index 27 gives 6.
            return index / SubTypeCount;
        }

        public static string GetTypeName(string code)
        {
            int typeIndex = GetCodeType(code);
            if(typeIndex < 0)
                return string.Empty;
                
            return typeNames[typeIndex];
        }

        /// <summary>
        /// 获得扣除项代码
        /// </summary>
        /// <returns></returns>
        public string GetQualifiedDeductionCode(int type)
        {
            // Tries the block's four codes in CodeList order and returns the first one the base
            // class resolves to tax info; type 1 checks indices 4 to 7. A type outside 0 to 6
            // indexes past CodeList and throws.
            for (int i = 0; i < SubTypeCount; i++)
            {
                string code = CodeList[type * SubTypeCount + i];
                DJ_SZPMRow szpmRow = this.GetQualifiedTaxInfo(code);
                if (null != szpmRow)
                    return code;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获得默认的税目名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetHDName(string code)
        {
            // Returns the name of the first row matching both the current project code and the
            // item code, or an empty string.
            for (int i = 0; i < DJ_SZPM.SZPM.Length; ++i)
            {
                if (DJ_SZPM.SZPM[i].ZSXMDM != NsrEnvironment.SBSZDM)
                    continue;

                if (DJ_SZPM.SZPM[i].ZSPMDM != code)
                    continue;

                return DJ_SZPM.SZPM[i].ZSPMDM_MC;
            }
            return string.Empty;
        }

        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            // Accepts only rows whose item code is one of the 28 in CodeList, the same test as
            // ValidCode.
            return (Array.IndexOf(CodeList, szpmRow.ZSPMDM) >= 0);
        }

        public XfsCPYSBBodyDataMxRow GetReportRow(XfsCPYSB report, string code)
        {
            // report and its Body must be non-null; null entries are skipped, and the first row
            // with the code is returned, or null if none has it.
            foreach (XfsCPYSBBodyDataMxRow row in report.Body.Datamx.mxRow)
            {
                if(row == null)
                    continue;

                if (row.ZSPMDM != code)
                    continue;

                return row;
            }

            return null;
        }

        public XfsCPYSBBodyDataFB610DataRowsFB610Row GetQualifiedDeduction(XfsCPYSB report, int col)
        {
          
            if (report != null && report.Body.DataFB610 != null && report.Body.DataFB610.DataRows != null)
            {
                foreach (XfsCPYSBBodyDataFB610DataRowsFB610Row row in report.Body.DataFB610.DataRows)
                {
                    // Codes outside CodeList give -1 and never match. For col 2,
                    // QualifiedDeductionType[1] is 1, so the first row coded "0831", "0824",
                    // "0816" or "0810" is returned.
                    if (GetCodeType(row.ZSPMDM) == QualifiedDeductionType[col - 1])
                        return row;
                }
            }
            return null;
        }

        public string GetRate(string code, object zenmetorData)
        {
            XfsCPYSB report = zenmetorData as XfsCPYSB;

            // In LeftDir the rate comes from the filed return's detail row. Otherwise it comes
            // from the registered tax items, and zenmetorData is not used.
            if (NsrEnvironment.CurFolder == FolderType.LeftDir)
            {
                XfsCPYSBBodyDataMxRow row = GetReportRow(report, code);
                if (row != null)
                    return row.SL;
                else
                    return string.Empty;
            }
            else
            {
                return base.GetQualifiedRate(code);
            }
        }

        public string GetName(string code, object zenmetorData)
        {
            XfsCPYSB report = zenmetorData as XfsCPYSB;

            // Branches like GetRate: LeftDir reads the name from the report's detail row, and
            // other folders use GetHDName.
            if (NsrEnvironment.CurFolder == FolderType.LeftDir)
            {
                XfsCPYSBBodyDataMxRow row = GetReportRow(report, code);
                if (row != null)
                    return row.ZSPMMC;
                else
                    return string.Empty;
            }
            else
            {
                return GetHDName(code);
            }
        }

        public FB075Row GetFB075Row(XfsCPYSB report, string code)
        {
            // report must be non-null; a missing FB075 section or row list returns null, the same
            // as no match.
            if (report.Body.DataFB075 != null  && report.Body.DataFB075.DataRows != null)
            {
                foreach (FB075Row row in report.Body.DataFB075.DataRows)
                {
                    if (row.ZSPMDM == code)
                        return row;
                }
            }
            return null;
        }
    }
}
