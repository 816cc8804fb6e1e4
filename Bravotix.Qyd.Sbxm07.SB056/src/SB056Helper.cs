/*
 * Holds the report's taxpayer flags and lookup data: it loads beginning amounts for the income-
 * and tax-deduction tables from the newest matching XML files, maps editor rows and depreciation
 * columns to field names, and resolves industry codes to display names. Row and column numbers
 * passed in are 1-based and index straight into the field arrays, so an out-of-range number
 * throws. LoadBeginning fills the two Hashtables that SB056Calculator reads, so it has to run
 * before those calculations for beginning values to apply. Industry lookups use either the lazily
 * built IndustryTypeTable from an embedded resource or the paired code-range array IndustryType.
 */
using System;
using Bravotix.Qyd.Data;
using System.IO;
using System.Xml;
using Bravotix.Qyd.Util;
using System.Data;
using System.Collections;
using System.Reflection;

namespace Bravotix.Qyd.Sbxm07.SB056
{
    public class SB056Helper : ReportHelper
    {
        public string HZNSQYLB;//汇总纳税企业类别
        public string KDQSSZHBZ;//跨地区实施汇总标志
        public string CYQYLB;//采用企业类别
        public DateTime RegistedDate;

        public string IndustryCode = string.Empty;
        public string IndustryName = string.Empty;
        public string ImportantIndustryCode = string.Empty;
        public string ImportantIndustryName = string.Empty;

        /// <summary>
        /// Used as the final code in IndustryType; its label is also the fallback GetIndustryInfor
        /// returns when no code or range matches.
        /// </summary>
        public const string OtherIndustry = "000";

        /// <summary>
        /// All three start false and are changed here only by InitialModules.
        /// </summary>
        public bool IncomeDeductionVisible = false;
        public bool TaxDeductionVisible = false;
        public bool DepreciationVisible = false;

        /// <summary>
        /// Position matters: row 1 maps to the first entry, row 2 to the second, and so on; each
        /// name is also the child element read from the beginning XML row and the key in
        /// IncomeDeductionBeginningTable.
        /// </summary>
        string[] incomeDeductionBeginningFields = new string[]{"HJJE","BZSSRJE","MSSRJE","GZLXSRJE","DFZFZQLXSRJE","FHTJGXHLTZSYJE","FHTJFYLZZSRJE","ZQTZZMSSRJE","ZQGLRMSSRJE","ZGQJFZJJSRJE",
                                                               "CJKXDSRJE","QT1","QT2","JJSRJE","ZHZCSCSRJE","SNLXBFSRJE","ZGTLJSZQLXSRJE","QT","SDJM","NLMYYSR","MSXM","JBZSXM","GJZDFCXM",
                                                               "FHTJHJBHJSXM","FHTJJSZRXM","QJFZJZXM","JNHTNYGLXM","QT14","QT24","XYFFYJJKCJE","DKYNSSDEJE","QT17","QT27","QT37"};

        /// <summary>
        /// Same row-to-field mapping for the tax-deduction editor, its beginning XML file and
        /// TaxDeductionBeginningTable.
        /// </summary>
        string[] taxDeductionBeginningFields = new string[]{"HJ","XXWLQYJE","JBZS","GJFCGXHSQYJE","MZZZDFQYJE","QTZXYHJE","XSLGXJSQYJE","JYXZZQY","DMQY","SZSSYZQY",
                                                            "SZNCXYS","SZCJJYQY","XJFFQY","XJKNDQXBQY","XJKFQXBQY","QTCYJYQY","JCDLJYB","JCDLJYEW","JCDLTZC80Y","JCDLXB",
                                                            "JCDLCDJCSJQY","RJQYFHTJ","RJQYGHBJZD","GLLCYQY","ZBYPQY","GJZZCXGXJSQY","XSGDQSSYHQY","HZQQY","QT1","QT2"};

        /// <summary>
        /// Keys are field names and values are boxed decimals from LoadBeginning, which is why the
        /// calculator can cast them back with (decimal).
        /// </summary>
        public Hashtable TaxDeductionBeginningTable = new Hashtable();
        public Hashtable IncomeDeductionBeginningTable = new Hashtable();

        /// <summary>
        /// True only for HZNSQYLB "0" together with KDQSSZHBZ "1"; CYQYLB is not consulted here.
        /// </summary>
        public bool ZJG
        {
            get
            {
               return this.HZNSQYLB == "0" && this.KDQSSZHBZ == "1";
            }
        }

        /// <summary>
        /// Needs all three flags to match; when true, InitialModules hides the three modules.
        /// </summary>
        public bool FZJG
        {
            get
            {
                return this.HZNSQYLB == "1" && this.KDQSSZHBZ == "1" && this.CYQYLB == "0";
            }
        }

        /// <summary>
        /// Outside the saved folder the three visibility flags keep whatever values they already
        /// hold.
        /// </summary>
        public void InitialModules()
        {
            if (NsrEnvironment.CurFolder == FolderType.Folder_Saved)//保存文件夹
            {
                DepreciationVisible = IncomeDeductionVisible = TaxDeductionVisible = !FZJG;
            }
        }

        private static string[] industryNames = new string[] { "生物药品制造业", "专用设备制造业", "铁路、船舶、航空航天和其他运输设备制造业", "计算机、通信和其他电子设备制造业", "仪器仪表制造业", "信息传输、软件和信息技术服务业", "其他行业" };

        /// <summary>
        /// 1-based: column 1 gives Fields[0]; column 0 or a column above 17 throws.
        /// </summary>
        public static string GetDepreciationColumn(int column)
        {
            return SB056Helper.Fields[column - 1];
        }

        /// <summary>
        /// Inverse of GetDepreciationColumn; an unknown field yields IndexOf -1 + 1 = 0, which is
        /// not a valid column.
        /// </summary>
        public static int GetDepreciationColumnIndex(string field)
        {
            return Array.IndexOf<string>(Fields, field) + 1;
        }

        public string GetTaxDeductionBeginningField(int row)
        {
            return taxDeductionBeginningFields[row - 1];
        }

        public string GetIncomeDeductionBeginningField(int row)
        {
            return incomeDeductionBeginningFields[row - 1];
        }

        /// <summary>
        /// Both tables are cleared first, so repeat calls start fresh and Hashtable.Add meets no
        /// duplicate keys; if no file matches, a table stays empty and every beginning then counts
        /// as zero.
        /// </summary>
        public void LoadBeginning()
        {
            this.TaxDeductionBeginningTable.Clear();
            this.IncomeDeductionBeginningTable.Clear();

            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_QYSDSAFB3JMMXB_*.xml");
            if (files.Length > 0)
            {
                // Sorting the full paths and taking the last entry picks the path that sorts
                // highest among the matches.
                Array.Sort<string>(files);
                XmlDocument xmlDoc = StaticLib.LoadXmlDocument(files[files.Length - 1]);
                // Only the first Row element whose LB child is '0' is read; fields that are
                // missing or empty are skipped, while text decimal.Parse cannot read throws.
                XmlNode beginningRow = xmlDoc.DocumentElement.SelectSingleNode("Row[LB='0']");
                if (beginningRow != null)
                {
                    foreach (string field in taxDeductionBeginningFields)
                    {
                        XmlNode node = beginningRow[field];
                        if (node != null && node.InnerText.Length > 0)
                            TaxDeductionBeginningTable.Add(field, decimal.Parse(node.InnerText));
                    }
                }
            }

            // Same steps for the income-deduction file and its field list.
            files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*_SB_QYSDSAFB1JMMXB_*.xml");
            if (files.Length > 0)
            {
                Array.Sort<string>(files);
                XmlDocument xmlDoc = StaticLib.LoadXmlDocument(files[files.Length - 1]);
                XmlNode beginningRow = xmlDoc.DocumentElement.SelectSingleNode("Row[LB='0']");
                if (beginningRow != null)
                {
                    foreach (string field in incomeDeductionBeginningFields)
                    {
                        XmlNode node = beginningRow[field];
                        if (node != null && node.InnerText.Length > 0)
                            IncomeDeductionBeginningTable.Add(field, decimal.Parse(node.InnerText));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text after the first '-': "房屋、建筑物-原值" gives "原值"; an entry with no '-'
        /// (index 6) gives IndexOf -1 + 1 = 0, so the whole string. The index is 0-based, unlike
        /// GetDepreciationColumn.
        /// </summary>
        public static string GetDispalyColumnName(int index)
        {
            return depreciationTableColumns[index].Substring(depreciationTableColumns[index].IndexOf("-") + 1);
        }

        /// <summary>
        /// Keeps the full header text but drops the embedded CRLF breaks.
        /// </summary>
        public static string GetInfoColumnName(int index)
        {
            return depreciationTableColumns[index].Replace("\r\n", string.Empty);
        }

        /// <summary>
        /// Doubling single quotes keeps the code a literal inside the DataTable.Select filter; an
        /// empty code or no matching row returns an empty string.
        /// </summary>
        public static string GetIndustryName(string industryCode)
        {
            if (industryCode.Length == 0)
                return string.Empty;

            DataRow[] rows = IndustryTypeTable.Select("Code='" + industryCode.Replace("'", "''") + "'");
            if (rows.Length == 0)
                return string.Empty;
            else
                return rows[0]["Name"] as string;
        }

        /// <summary>
        /// Each pair of fields shares one text; any other field gets an empty string.
        /// </summary>
        public static string GetTooltip(string field)
        {
            switch (field)
            {
                case "FWJZYZ":
                case "JQQTYZ":
                    return "原值：填写固定资产实际购置价值。自行建造固定资产，按照会计入账价值确定。";
                case "FWJZBQZJ":
                case "JQQTBQZJ":
                    return "本期折旧（扣除）额：预缴申报时填报当月（季）度税法口径的折旧（扣除）额。";
                case "FWJZLJZJ":
                case "JQQTLJZJ":
                    return "累计折旧（扣除）额：预缴申报时填报本年度1月1日截止当月（季）度税法口径的折旧（扣除）额。";
                case "HJBQZJZCZJ":
                case "HJLJZJZCZJ":
                    return "正常折旧额：会计上未采取加速折旧方法的，按照会计账册反映的折旧额填报。会计上采取缩短年限法的，按照不短于税法上该类固定资产最低折旧年限和直线法计算的折旧额填报；会计上采取年数总和法、双倍余额递减法的，按照直线法换算的折旧额填报。当会计折旧额大于税法加速折旧额时，该类固定资产不再填报本表。";
                default:
                    break;
            }

            return string.Empty;
        }

        static DataTable industryTypeTable = null;
        /// <summary>
        /// Built once on first access from the embedded resource, one row per line with its
        /// comma-separated parts as Code and Name; a line with more than two parts makes Rows.Add
        /// throw.
        /// </summary>
        public static DataTable IndustryTypeTable
        {
            get
            {
                if (industryTypeTable == null)
                {
                    industryTypeTable = new DataTable();
                    industryTypeTable.Columns.Add("Code");
                    industryTypeTable.Columns.Add("Name");

                    StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Sbxm07.SB056.Depreciation.txt"));
                    string s = string.Empty;
                    while ((s = sr.ReadLine()) != null)
                        industryTypeTable.Rows.Add(s.Split(','));
                    sr.Close();
                }
                return SB056Helper.industryTypeTable;
            }
        }

        /// <summary>
        /// A null or empty code returns just the prefix; otherwise the code must parse as an int,
        /// so a non-numeric code throws. Code "276" gives the prefix followed by "2014H01 生物药", the
        /// split parts joined again with one space.
        /// </summary>
        public string GetIndustryDisplayName(string code)
        {
            string prefix = "2.纳税人所属行业领域： ";

            if (code == null || code.Length == 0) return prefix;

            string[] rngInfor = SB056Helper.GetIndustryInfor(int.Parse(code));

            return prefix + rngInfor[0] + " " + rngInfor[1];
        }

        /// <summary>
        /// Case-insensitive match on the Code column; returns -1 when no row matches.
        /// </summary>
        public int GetIndustryIndex(string code)
        {
            for (int i = 0; i < IndustryTypeTable.Rows.Count; i++)
                if (string.Compare(IndustryTypeTable.Rows[i][0] as string, code, true) == 0)
                    return i;
            return -1;
        }

        /// <summary>
        /// Read in pairs: an even index holds a single code or an inclusive low-high range, the
        /// next index its label, and the first matching pair wins in GetIndustryInfor.
        /// </summary>
        public static string[] IndustryType = new string[]{
                "131-149", "2015L01 轻工",
                "171-183", "2015L02 纺织",
                "191-275", "2015L01 轻工",
                "276", "2014H01 生物药",
                "277", "2015L01 轻工",
                "281-282", "2015L02 纺织",
                "292", "2015L01 轻工",
                "331-349", "2015L03 机械",
                "351-359", "2014H02 专用设备制造业",
                "361-366", "2015L04 汽车",
                "371-379", "2014H03 铁路、船舶、航空航天和其他运输设备制造业",
                "381-389", "2015L03 机械",
                "391-399", "2014H04 计算机、通信和其他电子设备制造业",
                "401-409", "2014H05 仪器仪表制造业",
                "631-659", "2014H06 信息传输、软件和信息技术服务业",
                OtherIndustry, "2015QT 其他行业"
                                               };

        /// <summary>
        /// Compares the eight-digit date text with a six-character string: 20151001 starts with
        /// 201510 and is longer, so it is not less and the result is true; 20150930 differs at the
        /// sixth character ('0' before '1') and the result is false.
        /// </summary>
        public bool RegistAfter201510
        {
            get
            {
                return string.Compare(RegistedDate.ToString("yyyyMMdd"), "201510") >= 0;
            }
        }

        public bool RegisterAfter2015
        {
            get
            {
                return RegistedDate.Year >= 2015;
            }
        }

        /// <summary>
        /// Takes 15% of profit through the inherited Round and floors at zero: a profit of 1000
        /// gives 150, a loss of 200 gives -30, returned as 0.
        /// </summary>
        public decimal CalculateSmallEnterpriseDeduction(decimal profit)
        {
            decimal nonTaxableRate = 0.15M;
            decimal nonTaxableAmount = Round(profit * nonTaxableRate);
            if (nonTaxableAmount < 0)
                nonTaxableAmount = 0;
            return nonTaxableAmount;
        }

        /// <summary>
        /// Walks IndustryType two at a time. Type 355 matches "351-359"; type 276 matches the
        /// single code "276"; type 0 matches "000" because int.Parse reads it as 0; type 380
        /// matches nothing, so index keeps its start value, the last label. The chosen label is
        /// split on spaces into code and name.
        /// </summary>
        public static string[] GetIndustryInfor(int type)
        {
            int index = IndustryType.Length - 1;
            for (int i = 0; i < IndustryType.Length; i = i + 2)
            {
                string single = IndustryType[i] as string;
                if (single.IndexOf("-") < 0)
                {
                    if (int.Parse(single) == type)
                    {
                        index = i + 1;
                        break;
                    }
                }
                else
                {
                    string[] start = single.Split('-');
                    if (int.Parse(start[0]) <= type && type <= int.Parse(start[1]))
                    {
                        index = i + 1;
                        break;
                    }
                }
            }
            return IndustryType[index].Split(' ');
        }

        /// <summary>
        /// Order fixes the 1-based depreciation column numbers used by GetDepreciationColumn and
        /// GetDepreciationColumnIndex; there are 17 entries.
        /// </summary>
        public static string[] Fields = new string[] { "FWJZYZ", "FWJZBQZJ", "FWJZLJZJ", "JQQTYZ", "JQQTBQZJ", "JQQTLJZJ", "HJYZ", "HJBQKJZJ", "HJBQZJZCZJ", "HJBQZJJSZJ", "HJBQNSTZ", "HJBQJSZJYH", "HJLJKJZJ", "HJLJZJZCZJ", "HJLJZJJSZJ", "HJLJNSTZ", "HJLJJSZJYH" };
        public static string[] TaxDeductionFields = new string[] { "Total", "SmallEnterprise", "HalvedSmallEnterprise", "HighTechEnterprise", "AutonomousRegionEnterprise", "OtherPolicies", "SpecialEconomicZone", "CultureInstitution", "AnimationCompany", "AffectedCompany", "AffectedCooperatives", "AffectedEmploymentPromotingCompany", "TechnologicallyAdvancedServiceCompany", "NewCompanyInXinJiang", "NewCompanyInXinJiangSpecialZone", "GroupEmploymentPromotingCompany", "ICManufacturerType1", "ICManufacturerType2", "ICManufacturerType3", "NewICManufacturer", "ImportantICManufacturer", "SoftwareCompany", "ImportantSoftwareCompany", "WestEnterprise", "DisabledProductCompany", "ZhongGuanCunEnterprise", "FavouredCompany", "MordernServiceCompany", "Other1", "Other2" };
        public static string[] IncomeDeductionFields = new string[] { "Total", "Nontaxable", "IncomeExemption", "InterestOnStateDebt", "InterestOnLocalDebt", "Dividends", "NPOIncome", "FundInvestorIncome", "FundManagerIncome", "CDMIncome", "AffectedAreaIncome", "OtherExemption1", "OtherExemption2", "IncomeDeduction", "ResourceProduct", "AgricultureInterest", "InterestOnRail", "OtherIncome", "DeductionActivities", "AgirulctureActiviy", "ExemptedAgicultureActivity", "HalvedAgricultureActivity", "InfrastructureActivity", "EnvironmentalActivity", "TechnicalTransferActivity", "CDMActivity", "EnergySavingActivity", "OtherActivity1", "OtherActivity2", "ResearchExpense", "TaxableIncomeDeduction", "Other1", "Other2", "Other3" };

        /// <summary>
        /// Seventeen header texts indexed from 0 by GetDispalyColumnName and GetInfoColumnName; for
        /// display, the part up to the first '-' is dropped.
        /// </summary>
        static string[] depreciationTableColumns = new string[]{"房屋、建筑物-原值", "房屋、建筑物-本期折旧\r\n（扣除）额", "房屋、建筑物-累计折旧\r\n（扣除）额",
                                               "机器设备和其他固定资产-原值", "机器设备和其他固定资产-本期折旧\r\n（扣除）额", "机器设备和其他固定资产-累计折旧\r\n（扣除）额",
                                               "原值", "本期折旧（扣除）额-会计折旧额", "本期折旧（扣除）额-正常折旧额", "本期折旧（扣除）额-税收加速折旧额","本期折旧（扣除）额-纳税调整额","本期折旧（扣除）额-加速折旧\r\n优惠统计额",
                                               "累计折旧（扣除）额-会计折旧额", "累计折旧（扣除）额-正常折旧额", "累计折旧（扣除）额-税收加速折旧额","累计折旧（扣除）额-纳税调整额","累计折旧（扣除）额-加速折旧\r\n优惠统计额"};

        public static string[] DeductionList = new string[] { "无", "符合条件的小型微利企业", "国家需要重点扶持的高新技术企业", "上海浦东新区新设立的高新技术企业", "经营性文化事业单位转制企业", "动漫企业", "受灾地区损失严重的企业", "技术先进型服务企业", "集成电路线宽小于0.8微米（含）的集成电路生产企业", "集成电路线宽小于0.25微米的集成电路生产企业", "投资额超过80亿元人民币的集成电路生产企业", "新办集成电路设计企业", "国家规划布局内重点集成电路设计企业", "符合条件的软件企业", "国家规划布局内重点软件企业", "符合条件的生产和装配伤残人员专门用品企业", "享受过渡期税收优惠企业", "其他" };
    }
}
