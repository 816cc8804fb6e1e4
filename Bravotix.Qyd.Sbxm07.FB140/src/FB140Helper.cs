/*
 * Holds lookup data for this report: LoadIDType fills a caller's table with numbered
 * identity-document types, and two static string arrays hold deduction names and deduction codes.
 * Both arrays hold 20 entries, so any index that GetDeductionIndex finds in DeductionCodeList is
 * also in range for DeductionNames.
 */
using System;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB140 {
    public class FB140Helper : ReportHelper {
        public FB140Helper() {
        }
        /// <summary>
        /// The table must already have at least two columns, taking an integer and then a string.
        /// The codes run 1 to 6 and then jump to 9.
        /// </summary>
        public static void LoadIDType(System.Data.DataTable table) {
            table.Rows.Add(new object[] { 1, "身份证" });
            table.Rows.Add(new object[] { 2, "护照" });
            table.Rows.Add(new object[] { 3, "军(警)官证" });
            table.Rows.Add(new object[] { 4, "士兵证" });
            table.Rows.Add(new object[] { 5, "台胞证" });
            table.Rows.Add(new object[] { 6, "回乡证" });
            table.Rows.Add(new object[] { 9, "其它" });
        }
        /// <summary>
        /// Null or empty input returns -1 before the search runs, so it can never match the two
        /// empty slots in DeductionCodeList. Otherwise Array.IndexOf returns the first matching
        /// position or -1; for example "05011607" gives 1.
        /// </summary>
        public static int GetDeductionIndex(string code) {
            if (code == null || code.Length == 0) return -1;
            else return Array.IndexOf(DeductionCodeList, code);
        }
        public static string[] DeductionNames = { 
                            "芦山地震受灾减免个人所得税",
                            "鲁甸地震受灾减免个人所得税",
                            "其他地区地震受灾减免个人所得税",
                            "其他自然灾害受灾减免个人所得税",
                            "个人转让5年以上唯一住房免征个人所得税",
                            "随军家属从事个体经营免征个人所得税",
                            "军转干部从事个体经营免征个人所得税",
                            "退役士兵从事个体经营减免个人所得税",
                            "残疾、孤老、烈属减征个人所得税",
                            "失业人员从事个体经营减免个人所得税",
                            "低保及零就业家庭从事个体经营减免个人所得税",
                            "高校毕业生从事个体经营减免个人所得税",
                            "取消农业税从事四业所得暂免征收个人所得税",
                            "符合条件的房屋赠与免征个人所得税",
                            "股息",
                            "利息",
                            "特许权使用费",
                            "财产收益",
                            "受雇所得",
                            "其他"};
        /// <summary>
        /// Positions 10 and 18 hold empty strings, so no code can look them up.
        /// </summary>
        public static string[] DeductionCodeList = {
                                "05011606",
                                "05011607",
                                "05011601",
                                "05011605",
                                "05011709",
                                "05011801",
                                "05011802",
                                "05011803",
                                "05012710",
			                    "05013606",
                                "",
                                "05013608",
                                "05099901",
                                "05129908",
                                "05135401",
                                "05135501",
                                "05135601",
                                "05135701",
			                    "",
			                    "05139901"};
    }
}
