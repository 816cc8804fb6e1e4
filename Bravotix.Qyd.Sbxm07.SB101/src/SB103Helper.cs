/*
 * Loads the data a tax return form works from. ValidateHD picks the newest matching data file from
 * the data directory, checks it against the current taxpayer and period, and stores it in
 * SB_ZZSSB. LoadCodeList fills a table with the tax item codes that apply to the current business
 * and period. Deduction code names are looked up in a separate XML file, which is read once and
 * then cached.
 */
using System;
using System.Xml;
using System.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data;
using System.IO;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// SB103Helper,有色金属行业增值税纳税申报表
	/// </summary>
    public class SB103Helper : ReportHelper
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently created instance.
        /// </summary>
        public static SB103Helper Instance;
		public SB_ZZSSB SB_ZZSSB;
		/// <summary>
		/// 生产消费品类生产免税企业 增值税加计扣除收入 和消费税减免 销售额
		/// </summary>
        public string[] ConsumptionList = new string[]{
            "310113631241142",
            "310107132922250",
            "310226630506014",
            "310113607276679",
            "310229134322523",
            "310228134209045",
            "31011460731126X",
            "310112690186868",
            "310108607237792",
            "310108133047638",
            "310105132207417",
            "310226632102996",
            "310114777142278",
            "310115133941672",
            "310115630892752",
            "310043133162089",
            "310043132207417",
            "310043607218997",
            "310110133837533",
            "310115133720810",
            "310115133757971",
            "310108631174568",
            "310106607372863",
            "310115756963587",
            "310227631680700",
            "310228764275573",
            "310227791402902",
            "310227789574609",
            "310112607349137",
            "310112607229653",
            "310227134116914",
            "31023078950538X",
            "310230750563873",
            "310108787856864",
            "310112607218997",
            "310227134100752",
            "310227787849728",
            "310106717880682",
            "310114764738507",
            "310114662476411",
            "310226795642110",
            "310226703176432",
            "310226630315365",
            "310115630909059",
            "310113607209513",
            "310113132202296",
            "310229729503868",
            "310101607209513",
            "310229630564433",
            "310228132152401",
            "310229600563843",
            "31022770308751X",
            "310227631408678",
            "310227765973437",
            "310101677807471"
        };

        /// <summary>
        /// 启用减免杂税区域
        /// </summary>
        public bool ShowDeduction = true;

        public SB103Helper()
        {
            Instance = this;
        }

        /// <summary>
        /// Replaces SB_ZZSSB with the loaded data, or with null when no acceptable file exists.
        /// </summary>
        public override bool ValidateHD()
        {
            SB_ZZSSB = LoadZZSHD();
            return SB_ZZSSB != null;
        }

        /// <summary>
        /// 装入当前增值税数据库
        /// </summary>
        public SB_ZZSSB LoadZZSHD()
        {
            SB_ZZSSB zzs = null;

            // The file pattern depends on ID: SB103 reads names containing SB_ZZSSB_JB, and any
            // other ID reads SB_ZZSSB_ followed by exactly eight characters.
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, (this.ID == "SB103") ? "*SB_ZZSSB_JB*.xml" : "*SB_ZZSSB_????????.xml");
            if (files.Length > 0)
            {
                // After sorting by name, only the last file in that order is deserialized.
                Array.Sort(files);
                zzs = Util.StaticLib.DeSerialize(files[files.Length - 1], typeof(SB_ZZSSB)) as SB_ZZSSB;
				if (zzs != null)
				{
					// A file is rejected when its BYS or BYS.NMLD2011 is missing, when its NSRSBM
					// differs from the current taxpayer's Nsrsbh, or when its period does not
					// overlap this one.
					if (zzs.BYS == null || zzs.BYS.NMLD2011 == null)
					{
						zzs = null;
					}
					else if (zzs.NSRSBM != NsrBasicInfor.Nsrsbh)
					{
						zzs = null;
					}
                    else if (zzs.SSQZ != null && zzs.SSQZ.Length >= 8 &&
                        this.SSQS > DateTime.ParseExact(zzs.SSQZ, "yyyyMMdd", null) ||
                        zzs.SSQS != null && zzs.SSQS.Length >= 8 && this.SSQZ < DateTime.ParseExact(zzs.SSQS, "yyyyMMdd", null))
                    {
                        // && binds tighter than ||, so this is two tests: the current period
                        // starts after the file's SSQZ, or it ends before the file's SSQS. A file
                        // date shorter than eight characters skips its test.
                        zzs = null;
                    }
				}
            }

            return zzs;
        }

        public void LoadCodeList(DataTable dataTable)
        {
            // Existing rows are cleared first, so the table holds only codes for the current
            // business and period.
            dataTable.Rows.Clear();

            // Rows are kept when ZSXMDM equals NsrEnvironment.SBSZDM and ValidateSZPMSSQ accepts
            // them for SSQS to SSQZ.
            foreach (DJ_SZPMRow row in DJ_SZPM.SZPM)
            {
                //业务过滤
                if (String.Compare(row.ZSXMDM, NsrEnvironment.SBSZDM) != 0)
                    continue;
                //税种品目过滤 以 开始时间 - 结束 时间 ，两者必须时间匹配
                if (!ValidateSZPMSSQ(row, this.SSQS, this.SSQZ))
                    continue;

                // Columns are filled by position, so the table needs at least three columns, with
                // the third able to hold a decimal.
                DataRow newRow = dataTable.NewRow();
                newRow[0] = row.ZSPMDM;
                newRow[1] = row.ZSPMDM_MC;
                // A null or empty SL becomes 0; any other value has to parse as a decimal, or
                // decimal.Parse throws.
                newRow[2] = (row.SL == null || row.SL.Length == 0) ? 0 : decimal.Parse(row.SL);
                dataTable.Rows.Add(newRow);
            }
        }

		XmlDocument deductionDoc = null;
		public XmlDocument DeductionXmlDocument
		{
			// Loads DM1_SB_JMXZFLB.xml on first access and caches it. While the file is missing,
			// the result stays null and the directory is searched again on every access.
			// XmlResolver is null so external references are not resolved, and the file is read
			// with the system default encoding.
			get
			{
				if(deductionDoc == null)
				{
                    string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "DM1_SB_JMXZFLB.xml");
					if(files.Length > 0)
					{
						deductionDoc = new XmlDocument();
						deductionDoc.XmlResolver = null;
						using(StreamReader reader = new StreamReader(files[0], System.Text.Encoding.Default))
						{
							deductionDoc.Load(reader);
						}
					}
				}
				return deductionDoc;
			}
		}

		/// <summary>
		/// Returns JMXZMC for the row whose SRZLDM is 01 and whose JMXZDM is the code. It returns
		/// empty when the code contains a single quote, which would end the quoted XPath literal,
		/// when no document is loaded, or when no row matches.
		/// </summary>
		public string GetDeductionNameByCode(string code)
		{
			if (code != null && code.IndexOf('\'') >= 0)
				return String.Empty;
			XmlDocument doc = DeductionXmlDocument;
			if (doc == null || doc.DocumentElement == null)
				return String.Empty;
			XmlNode node = doc.DocumentElement.SelectSingleNode("Row[SRZLDM='01' and JMXZDM='" + code + "']/JMXZMC");
			if(node == null)
				return String.Empty;
			return node.InnerText;
		}

        public void LoadDeductionCodeList(DataTable dataTable)
        {
        }
    }
}
