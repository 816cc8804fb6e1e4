/*
 * Loads employee records and income-tax detail rows from serialized files into the control's
 * DataTables and list view, and writes the employee table back out. ReadCszlZgxx fills TabZGXX and
 * listViewAll, applying defaults and length limits to each field. SaveYgxx writes TabZGXX back
 * using the same 18 column positions. ReadNSXX and ReadCszlNsxx fill TabNSXX. In editable mode
 * they keep a row only when listViewAll already holds an employee with the same certificate type
 * and number, so employees must be loaded first. Both then snapshot the table into TabNSXXBeiF.
 * ChuLZGXX picks which employee file to load according to boolReadOnly.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using System.IO;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Grsds
{
    public partial class UserControlNSXX:UserControlSBXMBase
    {
        /// <summary>
        /// 读取全量的员工信息，包含国籍等信息
        /// </summary>
        /// <param name="filezgxx"></param>
        /// <param name="Append">True为追加模式</param>
        /// <returns></returns>
        private int ReadCszlZgxx(string filezgxx, bool Append)
        {
            // Returns -2 when the file is missing and 0 once all rows are processed; rows that
            // fail a check are logged or skipped, not reported in the return value.
            if (!File.Exists(filezgxx))
                return -2;
            // With Append, incoming rows merge into what is already loaded: table rows are matched
            // by certificate type and number, and list items by GH.
            if (!Append)
            {
                TabZGXX.Rows.Clear();
                listViewAll.Items.Clear();
            }
            var zenmetor = StaticLib.DeSerialize(filezgxx, typeof(Bravotix.Qyd.Data.Zenmetor.Grda.Grda)) as Bravotix.Qyd.Data.Zenmetor.Grda.Grda;
            // A single GJDQ of "142" anywhere in the file turns on code conversion for every row
            // below. The flag is only ever set to true here, never cleared, so it stays on for
            // later calls.
            for (int j = 0; j < zenmetor.GrdaBody.GrdaDataRows.Length; j++)
            {
                if (zenmetor.GrdaBody.GrdaDataRows[j].GJDQ == "142")
                {
                    boolImportOldDm = true;
                    break;
                }
            }

            // SaveYgxx writes strNSRMC back into the saved file's header.
            strNSRMC = zenmetor.Head.NSRMC;

            // A single buffer is reused for every row. Indexes 0 to 10 are written, so listViewAll
            // needs at least 11 columns.
            string[] strView = new string[listViewAll.Columns.Count];

            for (int i = 0; i < zenmetor.GrdaBody.GrdaDataRows.Length; i++)
            {
                // Null, empty or "0" DRDL values pass this check and are defaulted to "0" further
                // down.
                if (zenmetor.GrdaBody.GrdaDataRows[i].DRDL != null && zenmetor.GrdaBody.GrdaDataRows[i].DRDL.Length > 0 &&
                    zenmetor.GrdaBody.GrdaDataRows[i].DRDL != "0")
                {
                    //只读取老保中小于等于0的数据
                    continue;
                }
                DataRow drTempData = TabZGXX.NewRow();

                zenmetor.GrdaBody.GrdaDataRows[i].ZJLX = zenmetor.GrdaBody.GrdaDataRows[i].ZJLX;
                string strZjlx = zenmetor.GrdaBody.GrdaDataRows[i].ZJLX;
                drTempData[3] = strZjlx;

                // The 20-character cut is also written back into the source row, before the number
                // is validated.
                if (zenmetor.GrdaBody.GrdaDataRows[i].ZJHM != null && zenmetor.GrdaBody.GrdaDataRows[i].ZJHM.Length > 20)
                    zenmetor.GrdaBody.GrdaDataRows[i].ZJHM = zenmetor.GrdaBody.GrdaDataRows[i].ZJHM.Substring(0, 20);
                string strZjhm = zenmetor.GrdaBody.GrdaDataRows[i].ZJHM;
                if (strZjhm == null || strZjhm == "")
                {
                    StaticLib.WriteLog("证件号码为空");
                    continue;
                }
                // JiaoYZJHM may rewrite strZjhm through ref. The rewritten value is what goes into
                // column 2, the duplicate lookup and the list view.
                if (!JiaoYZJHM(strZjlx, ref strZjhm))
                {
                    StaticLib.WriteLog("证件号码错误");
                    continue;
                }
                drTempData[2] = strZjhm;

                if (zenmetor.GrdaBody.GrdaDataRows[i].GH == null || zenmetor.GrdaBody.GrdaDataRows[i].GH == "")
                {
                    StaticLib.WriteLog("工号为空");
                    continue;
                }

                // If the GH is already used by the same certificate number, it is kept as is so
                // the person is updated. Any other non-empty result appends one "M", e.g. "1001"
                // becomes "1001M"; the new GH is not checked again.
                string chuzhi = GhHasExist(zenmetor.GrdaBody.GrdaDataRows[i].GH);
                if (chuzhi == strZjhm)
                {
                    StaticLib.WriteLog("工号重复和证件号码都重复");
                }
                else if (chuzhi != "")
                {
                    StaticLib.WriteLog("工号重复");
                    zenmetor.GrdaBody.GrdaDataRows[i].GH = zenmetor.GrdaBody.GrdaDataRows[i].GH + "M";
                }
                drTempData[0] = zenmetor.GrdaBody.GrdaDataRows[i].GH;
                drTempData[1] = zenmetor.GrdaBody.GrdaDataRows[i].XM;
                // Null or any value other than "0" becomes "1". Likewise, SBFS values other than
                // "0" or "1" become "1".
                if (zenmetor.GrdaBody.GrdaDataRows[i].HSBZ != "0")
                    zenmetor.GrdaBody.GrdaDataRows[i].HSBZ = "1";
                drTempData[4] = zenmetor.GrdaBody.GrdaDataRows[i].HSBZ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].SBFS != "0" && zenmetor.GrdaBody.GrdaDataRows[i].SBFS != "1")
                    zenmetor.GrdaBody.GrdaDataRows[i].SBFS = "1";
                drTempData[5] = zenmetor.GrdaBody.GrdaDataRows[i].SBFS;

                // Old codes are converted first, and only then does an empty GJDQ default to
                // "156".
                if (boolImportOldDm)
                    zenmetor.GrdaBody.GrdaDataRows[i].GJDQ = Grda.DMZH.GetNewGJDQDm(zenmetor.GrdaBody.GrdaDataRows[i].GJDQ);
                if (zenmetor.GrdaBody.GrdaDataRows[i].GJDQ == null || zenmetor.GrdaBody.GrdaDataRows[i].GJDQ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].GJDQ = "156";
                }
                drTempData[6] = zenmetor.GrdaBody.GrdaDataRows[i].GJDQ;

                // ZM through XB get fixed defaults when null or empty, written both to the source
                // row and to table columns 7 to 15.
                if (zenmetor.GrdaBody.GrdaDataRows[i].ZM == null || zenmetor.GrdaBody.GrdaDataRows[i].ZM == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].ZM = "0000";
                }
                drTempData[7] = zenmetor.GrdaBody.GrdaDataRows[i].ZM;
                if (zenmetor.GrdaBody.GrdaDataRows[i].DRDL == null || zenmetor.GrdaBody.GrdaDataRows[i].DRDL == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].DRDL = "0";
                }
                drTempData[8] = zenmetor.GrdaBody.GrdaDataRows[i].DRDL;
                if (zenmetor.GrdaBody.GrdaDataRows[i].BZ == null || zenmetor.GrdaBody.GrdaDataRows[i].BZ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].BZ = "0";
                }
                drTempData[9] = zenmetor.GrdaBody.GrdaDataRows[i].BZ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].CRRQ == null || zenmetor.GrdaBody.GrdaDataRows[i].CRRQ == "")
                {
                    // Missing CRRQ becomes today's date minus 20 years and missing DRRQ becomes
                    // today. Both use yyyyMMdd.
                    zenmetor.GrdaBody.GrdaDataRows[i].CRRQ = DateTime.Now.AddYears(-20).ToString("yyyyMMdd");
                }
                drTempData[10] = zenmetor.GrdaBody.GrdaDataRows[i].CRRQ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].DRRQ == null || zenmetor.GrdaBody.GrdaDataRows[i].DRRQ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].DRRQ = DateTime.Now.ToString("yyyyMMdd");
                }
                drTempData[11] = zenmetor.GrdaBody.GrdaDataRows[i].DRRQ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].DZ == null || zenmetor.GrdaBody.GrdaDataRows[i].DZ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].DZ = "";
                }
                else if (zenmetor.GrdaBody.GrdaDataRows[i].DZ.Length > 25)
                    zenmetor.GrdaBody.GrdaDataRows[i].DZ = zenmetor.GrdaBody.GrdaDataRows[i].DZ.Substring(0, 25);
                drTempData[12] = zenmetor.GrdaBody.GrdaDataRows[i].DZ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].KPBZ == null || zenmetor.GrdaBody.GrdaDataRows[i].KPBZ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].KPBZ = "1";
                }
                drTempData[13] = zenmetor.GrdaBody.GrdaDataRows[i].KPBZ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].TJBZ == null || zenmetor.GrdaBody.GrdaDataRows[i].TJBZ == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].TJBZ = "N";
                }
                drTempData[14] = zenmetor.GrdaBody.GrdaDataRows[i].TJBZ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].XB == null || zenmetor.GrdaBody.GrdaDataRows[i].XB == "")
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].XB = "1";
                }
                drTempData[15] = zenmetor.GrdaBody.GrdaDataRows[i].XB;

                // A YZBM longer than 6 characters is replaced by StrYZBM rather than truncated.
                if (zenmetor.GrdaBody.GrdaDataRows[i].YZBM == null || zenmetor.GrdaBody.GrdaDataRows[i].YZBM == "" ||
                    zenmetor.GrdaBody.GrdaDataRows[i].YZBM.Length > 6)
                {
                    zenmetor.GrdaBody.GrdaDataRows[i].YZBM = StrYZBM;
                }
                drTempData[16] = zenmetor.GrdaBody.GrdaDataRows[i].YZBM;

                if (zenmetor.GrdaBody.GrdaDataRows[i].ZW == null)
                    zenmetor.GrdaBody.GrdaDataRows[i].ZW = "";
                else if (zenmetor.GrdaBody.GrdaDataRows[i].ZW.Length > 10)
                    zenmetor.GrdaBody.GrdaDataRows[i].ZW = zenmetor.GrdaBody.GrdaDataRows[i].ZW.Substring(0, 10);
                drTempData[17] = zenmetor.GrdaBody.GrdaDataRows[i].ZW;

                // Single quotes are doubled so the values stay inside the filter's string
                // literals. On a match, only the first matching row is updated column by column,
                // skipping 7 (ZM) and 14 (TJBZ) to keep their existing values, and drTempData is
                // discarded.
                DataRow[] drSelect =
                    TabZGXX.Select("ColumnZJLX='" + (strZjlx ?? "").Replace("'", "''") + "' AND ColumnZJHM='" + strZjhm.Replace("'", "''") + "'");
                if (drSelect.Length > 0)
                {
                    for (int j = 0; j < drTempData.ItemArray.Length; j++)
                    {
                        if (j == 14 || j == 7)
                        {
                            continue;
                        }
                        drSelect[0][j] = drTempData[j];
                    }
                }
                else
                {
                    TabZGXX.Rows.Add(drTempData);
                }
                // strView[7] is never empty by now because ZM was defaulted above. strView[10] is
                // always "0".
                strView[0] = zenmetor.GrdaBody.GrdaDataRows[i].GH;
                strView[1] = zenmetor.GrdaBody.GrdaDataRows[i].XM;
                strView[2] = strZjhm;
                strView[3] = zenmetor.GrdaBody.GrdaDataRows[i].ZJLX;
                strView[4] = zenmetor.GrdaBody.GrdaDataRows[i].HSBZ;
                strView[5] = zenmetor.GrdaBody.GrdaDataRows[i].SBFS;
                strView[6] = zenmetor.GrdaBody.GrdaDataRows[i].GJDQ;
                if (zenmetor.GrdaBody.GrdaDataRows[i].ZM == null || zenmetor.GrdaBody.GrdaDataRows[i].ZM == "")
                    strView[7] = "0000";
                else
                    strView[7] = zenmetor.GrdaBody.GrdaDataRows[i].ZM;

                if (zenmetor.GrdaBody.GrdaDataRows[i].DRDL == null ||
                    zenmetor.GrdaBody.GrdaDataRows[i].DRDL.Length == 0)
                    strView[8] = "0";
                else
                    strView[8] = zenmetor.GrdaBody.GrdaDataRows[i].DRDL;
                if (zenmetor.GrdaBody.GrdaDataRows[i].BZ == null)
                    strView[9] = "0";
                else
                    strView[9] = zenmetor.GrdaBody.GrdaDataRows[i].BZ;
                strView[10] = "0";

                // A row whose certificate number equals strNSRDM or strNSRSBM is placed at the top
                // of the list, not in GH order. When strGRSDSMXSBBZ is "1" it stays out of the
                // list, but its table row was already added or updated above.
                if (strView[2].Equals(strNSRDM) || strView[2].Equals(strNSRSBM))
                {
                    if (strGRSDSMXSBBZ == "1")
                    {
                        //如果是重复的投资方，那么跳过
                        continue;
                    }

                    //投资方信息追加在最前端
                    listViewAll.Items.Insert(0, new ListViewItem(strView));
                    continue;
                }

                // The scan walks back from the end past items whose GH sorts after the new one
                // (culture-sensitive CompareTo). It stops at the first item with GH less than or
                // equal to the new one, or at a top-placed row. Example: list "001","003" and new
                // "002". Index 1 ("003") is passed, index 0 ("001") stops the scan, so intFront is
                // 0 and the item is inserted at 1.
                int intFront = listViewAll.Items.Count - 1;
                for (; intFront >= 0; intFront--)
                {
                    if (strView[0].CompareTo(listViewAll.Items[intFront].Text) < 0 &&
                        listViewAll.Items[intFront].SubItems[2].Text != strNSRDM &&
                        listViewAll.Items[intFront].SubItems[2].Text != strNSRSBM)
                        continue;
                    break;
                }


                // An equal GH at the stop point means the item is overwritten in place, except
                // column 7. Otherwise the new item goes after intFront, or at 0 when the scan ran
                // off the front.
                if (intFront >= 0 && intFront < listViewAll.Items.Count && strView[0] == listViewAll.Items[intFront].Text)
                {
                    //此工号已存在，要替换原有信息
                    for (int j = 0; j < listViewAll.Columns.Count; j++)
                    {
                        if (j != 7)
                            listViewAll.Items[intFront].SubItems[j].Text = strView[j];
                    }
                }
                else
                    listViewAll.Items.Insert(intFront + 1, new ListViewItem(strView));
            }
            return 0;
        }

        /// <summary>
        /// 保存人员信息
        /// </summary>
        /// <param name="fileName"></param>
        private void SaveYgxx(string fileName)
        {
            // Built from TabZGXX alone, without consulting the list view. Column positions 0 to 17
            // match those written by ReadCszlZgxx, so reordering the table must change both
            // methods.
            var zenmetor = new Bravotix.Qyd.Data.Zenmetor.Grda.Grda();
            zenmetor.Head = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeHead();
            zenmetor.Head.NSRMC = strNSRMC;
            zenmetor.Head.NSRSBH = strNSRSBM;
            zenmetor.Head.SBBDM = "FB091";
            zenmetor.Head.SBBLX = "1";
            zenmetor.Head.SBBMC = "个人所得税职工档案表";
            zenmetor.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetor.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd HHmmss");
            zenmetor.Head.SE = "0";
            // AddDays(1 - Day) moves to day 1 of the SBNY month, and AddMonths(-1) then gives day
            // 1 of the previous month. SSQZ subtracts Day days, which lands on the last day of the
            // previous month. Example: with SBNY on day 15, SSQS steps back 14 days then one
            // month, and SSQZ steps back 15 days.
            zenmetor.Head.SSQS = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");
            zenmetor.Head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
            zenmetor.Head.ZSXMDM = "";
            zenmetor.Head.ZSXMMC = "";
            zenmetor.GrdaBody = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaBody();
            zenmetor.GrdaBody.GrdaDataHead = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaHead();
            zenmetor.GrdaBody.GrdaDataHead.NSRNM = NsrBasicInfor.Nsrnm;
            zenmetor.GrdaBody.GrdaDataHead.NSRSBH = strNSRSBM;
            zenmetor.GrdaBody.GrdaDataHead.SBRQ = NsrEnvironment.SBNY.ToString("yyyyMM");
            zenmetor.GrdaBody.GrdaDataHead.TBR = "";
            zenmetor.GrdaBody.GrdaDataRows = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrda[TabZGXX.Rows.Count];
            for (int i = 0; i < TabZGXX.Rows.Count; i++)
            {
                zenmetor.GrdaBody.GrdaDataRows[i] = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrda();
                zenmetor.GrdaBody.GrdaDataRows[i].GH = TabZGXX.Rows[i][0].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].XM = TabZGXX.Rows[i][1].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].ZJHM = TabZGXX.Rows[i][2].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].ZJLX = TabZGXX.Rows[i][3].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].HSBZ = TabZGXX.Rows[i][4].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].SBFS = TabZGXX.Rows[i][5].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].GJDQ = TabZGXX.Rows[i][6].ToString();
                // Only ZM gets a DBNull default. Other columns use ToString, so a DBNull value is
                // saved as an empty string.
                if (TabZGXX.Rows[i][7] == DBNull.Value)
                    zenmetor.GrdaBody.GrdaDataRows[i].ZM = "0000";
                else
                    zenmetor.GrdaBody.GrdaDataRows[i].ZM = TabZGXX.Rows[i][7].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].DRDL = TabZGXX.Rows[i][8].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].BZ = TabZGXX.Rows[i][9].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].CRRQ = TabZGXX.Rows[i][10].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].DRRQ = TabZGXX.Rows[i][11].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].DZ = TabZGXX.Rows[i][12].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].KPBZ = TabZGXX.Rows[i][13].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].TJBZ = TabZGXX.Rows[i][14].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].XB = TabZGXX.Rows[i][15].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].YZBM = TabZGXX.Rows[i][16].ToString();
                zenmetor.GrdaBody.GrdaDataRows[i].ZW = TabZGXX.Rows[i][17].ToString();
            }
            zenmetor.GrdaBody.GrdaDataXj = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaDataXj();
            // COUNT always equals the number of rows written above.
            zenmetor.GrdaBody.GrdaDataXj.COUNT = TabZGXX.Rows.Count.ToString();
            zenmetor.Serial(fileName);

        }

        /// <summary>
        /// 按组薪金所优化职工信息对话框的排列
        /// </summary>
        private void ZGInsertGroup()
        {
            // ZGXXFang is applied to each item by index, and AutoGHWidth runs once after the last
            // item.
            ListView.ListViewItemCollection itemsCol = this.listViewZhiGXX.Items;
            for (int j = 0; j < itemsCol.Count; j++)
            {
                ZGXXFang(itemsCol[j]);
            }
            AutoGHWidth();
        }

        /// <summary>
        /// 将字符串转为时间
        /// </summary>
        /// <param name="strtime"></param>
        /// <returns></returns>
        public DateTime StrToTime(string strtime)
        {
            // Null or fewer than 8 characters returns DateTime.Now, including the current time of
            // day. Otherwise only the first 8 characters are read as yyyyMMdd and anything after
            // them is ignored. Non-digits throw FormatException, and an impossible month or day
            // throws ArgumentOutOfRangeException.
            if (strtime == null)
                return DateTime.Now;
            if (strtime.Length < 8)
                return DateTime.Now;
            int i = Int32.Parse(strtime.Substring(0, 4));
            int j = Int32.Parse(strtime.Substring(4, 2));
            int z = Int32.Parse(strtime.Substring(6, 2));
            return new DateTime(i, j, z);
        }

        void ReadNSXX(string filensxx)
        {
            Bravotix.Qyd.Data.Zenmetor07.Grsds zenmetor = StaticLib.DeSerialize(filensxx, typeof(Bravotix.Qyd.Data.Zenmetor07.Grsds)) as Bravotix.Qyd.Data.Zenmetor07.Grsds;
            // ZenmetorData is set on this control and its parent before the NeedLoadControl check, so
            // the parent holds the data even when the tables are not filled.
            this.ZenmetorData = zenmetor;
            base.ParentSbxmBase.ZenmetorData = zenmetor;
            if (!base.ParentSbxmBase.NeedLoadControl)
                return;

            // The table is replaced, not appended to. HSBZ, TS and RC must be present, since they
            // go through Equals and Int32.Parse.
            TabNSXX.Rows.Clear();
            for (int i = 0; i < zenmetor.GrsdsBody.GrsdsDataRows.Length; i++)
            {
                DataRow drTempData = TabNSXX.NewRow();
                drTempData[0] = zenmetor.GrsdsBody.GrsdsDataRows[i].GH;
                // Column 3 is a bool that is true only for "1".
                drTempData[3] = zenmetor.GrsdsBody.GrsdsDataRows[i].HSBZ.Equals("1");
                drTempData[6] = Int32.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].TS);
                drTempData["ColumnRmbsre"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].RMBJE);
                drTempData["ColumnDkWbse"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].DMWGSE);
                drTempData["ColumnWbsre"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].WBZHJE);
                drTempData[7] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].SRE);
                drTempData[8] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].KCE);
                drTempData[9] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].YNSSDE);
                drTempData["ColumnSL"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].SL);
                drTempData[11] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].SKE);
                drTempData["ColumnSJSE"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].SJSE);
                drTempData[13] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJHM;
                drTempData[14] = zenmetor.GrsdsBody.GrsdsDataRows[i].SDXMDM;
                drTempData[15] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJLX;
                drTempData[17] = Int32.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].RC);
                drTempData[4] = StrToTime(zenmetor.GrsdsBody.GrsdsDataRows[i].SSQS);
                drTempData[5] = StrToTime(zenmetor.GrsdsBody.GrsdsDataRows[i].SSQZ);
                drTempData[18] = zenmetor.GrsdsBody.GrsdsDataRows[i].GJDQ;
                drTempData[19] = zenmetor.GrsdsBody.GrsdsDataRows[i].LJYJE;
                // The two annuity columns are filled only when njqy is set and the item code is
                // "010000".
                if (njqy)
                {
                    if (zenmetor.GrsdsBody.GrsdsDataRows[i].SDXMDM == "010000")
                    {
                        drTempData["ColumnQYNJJFSY"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].QYNJJFJE);
                        drTempData["ColumnGRNJJFSY"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].GRNJJFJE);
                    }
                }
                drTempData["ColumnCJRJMBZ"] = zenmetor.GrsdsBody.GrsdsDataRows[i].CJRJMBZ;
                // A null JMSE is stored as 0; otherwise the raw string is stored.
                if (zenmetor.GrsdsBody.GrsdsDataRows[i].JMSE != null)
                    drTempData[20] = zenmetor.GrsdsBody.GrsdsDataRows[i].JMSE;
                else
                    drTempData[20] = 0;
                drTempData["ColumnYNSDSE"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].YNSE);
                // The first ArrShuiMXX row whose column 1 equals the item code supplies column 2
                // from [j,0] and column 16 from [j,2]. Column 16 is then overwritten by ZSPMDM, so
                // only column 2 keeps the lookup result; with no match, column 2 stays unset.
                for (int j = 0; j < ArrShuiMXX.GetLength(0); j++)
                {
                    if (ArrShuiMXX[j, 1].ToString() == drTempData[14].ToString())
                    {
                        drTempData[2] = ArrShuiMXX[j, 0].ToString();
                        drTempData[16] = ArrShuiMXX[j, 2].ToString();
                        break;
                    }
                }

                drTempData[16] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZSPMDM;

                string strZjlx = drTempData[15].ToString();
                string strZjhm = drTempData[13].ToString();
                // Only the normalised number is used here; the validation result is ignored, so
                // the row is not dropped when the check fails.
                JiaoYZJHM(strZjlx, ref strZjhm);
                drTempData[13] = strZjhm;

                // In read-only mode, every file row is added with name, type and GJDQ from the
                // file. Otherwise a row is kept only if a listViewAll item matches on subitem 3
                // (type) and subitem 2 (number), and unmatched rows are silently dropped. The name
                // is cut at the first '[', e.g. "Name[x]" becomes "Name".
                if (boolReadOnly)
                {
                    drTempData[1] = zenmetor.GrsdsBody.GrsdsDataRows[i].XM;
                    drTempData[15] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJLX;
                    drTempData[18] = zenmetor.GrsdsBody.GrsdsDataRows[i].GJDQ;
                    TabNSXX.Rows.Add(drTempData);
                }
                else
                {
                    for (int j = 0; j < listViewAll.Items.Count; j++)
                    {
                        if (listViewAll.Items[j].SubItems[3].Text == strZjlx && listViewAll.Items[j].SubItems[2].Text == strZjhm)
                        {
                            drTempData[0] = listViewAll.Items[j].SubItems[0].Text.Trim();
                            drTempData[1] = listViewAll.Items[j].SubItems[1].Text.Split('[')[0].ToString();
                            drTempData[15] = listViewAll.Items[j].SubItems[3].Text;
                            drTempData[18] = listViewAll.Items[j].SubItems[6].Text;
                            drTempData["ColumnJMBZ"] = listViewAll.Items[j].SubItems[9].Text;

                            // AddNSXXCount runs once per row that found its employee, before the
                            // row is added.
                            AddNSXXCount(listViewAll.Items[j]);
                            TabNSXX.Rows.Add(drTempData);
                            break;
                        }
                    }
                }
            }
            // The copy is a snapshot of the table as loaded. Later edits to TabNSXX do not change
            // it.
            this.TabNSXXBeiF = TabNSXX.Copy();
        }

        /// <summary>
        /// 判断所得项目代码和所属期是否是符合所有逻辑
        /// </summary>
        /// <param name="sdxmdm"></param>
        /// <param name="timeq"></param>
        /// <param name="timez"></param>
        /// <returns></returns>
        private bool SsqIsRight(string sdxmdm, DateTime timeq, DateTime timez)
        {
            // Only item code "010000" is checked; every other code passes. The period must start
            // on day 1 and end on the last day of one month, and that month must be the one before
            // TimeShenB. A period ending on the 30th of a 31-day month fails.
            if (sdxmdm != "010000")
                return true;
            if (timeq.ToString("yyyyMM") != timez.ToString("yyyyMM"))
                return false;
            if (timeq.ToString("yyyyMM") != TimeShenB.AddMonths(-1).ToString("yyyyMM"))
                return false;
            if (timeq.Day != 1)
                return false;
            if (timez.Day != DateTime.DaysInMonth(timez.Year, timez.Month))
                return false;
            return true;
        }

        /// <summary>
        /// 当地数据读取老人事下传文件 
        /// </summary>
        /// <param name="filensxx"></param>
        void ReadCszlNsxx(string filensxx)
        {
            // Unlike ReadNSXX, this neither clears TabNSXX, sets ZenmetorData nor checks
            // NeedLoadControl, so rows are appended. decimal.Parse throws on null or non-numeric
            // text and follows the current culture.
            Bravotix.Qyd.Data.Zenmetor07.Grsds zenmetor = StaticLib.DeSerialize(filensxx, typeof(Bravotix.Qyd.Data.Zenmetor07.Grsds)) as Bravotix.Qyd.Data.Zenmetor07.Grsds;
            for (int i = 0; i < zenmetor.GrsdsBody.GrsdsDataRows.Length; i++)
            {
                DataRow drTempData = TabNSXX.NewRow();
                drTempData[0] = zenmetor.GrsdsBody.GrsdsDataRows[i].GH;
                drTempData[3] = zenmetor.GrsdsBody.GrsdsDataRows[i].HSBZ.Equals("1");
                drTempData[7] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].SRE);
                drTempData[8] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].KCE);
                drTempData[9] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].YNSSDE);
                drTempData["ColumnSL"] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].SL);
                drTempData[11] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].SKE);
                drTempData[21] = decimal.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].YNSE);
                drTempData[13] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJHM;
                drTempData[14] = zenmetor.GrsdsBody.GrsdsDataRows[i].SDXMDM;
                drTempData["ColumnCJRJMBZ"] = zenmetor.GrsdsBody.GrsdsDataRows[i].CJRJMBZ;

                // Here the annuity columns are filled for every row, whatever njqy or the item
                // code.
                drTempData["ColumnQYNJJFSY"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].QYNJJFJE);
                drTempData["ColumnGRNJJFSY"] = StaticLib.ToDecimal(zenmetor.GrsdsBody.GrsdsDataRows[i].GRNJJFJE);

                // For "010000" rows, a deduction other than exactly 3500 or 4800 drops the row
                // before the rest of it is filled.
                if (zenmetor.GrsdsBody.GrsdsDataRows[i].SDXMDM == "010000" && (decimal)drTempData[8] != 3500 && (decimal)drTempData[8] != 4800)
                {
                    StaticLib.WriteLog("无效扣除额");
                    continue;
                }
                drTempData[15] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJLX;
                // ColumnRmbsre receives the raw SRE text, and an empty RC becomes "1".
                drTempData["ColumnRmbsre"] = zenmetor.GrsdsBody.GrsdsDataRows[i].SRE;
                if (zenmetor.GrsdsBody.GrsdsDataRows[i].RC == null || zenmetor.GrsdsBody.GrsdsDataRows[i].RC == "")
                    drTempData["ColumnRC"] = "1";
                else
                    drTempData["ColumnRC"] = Int32.Parse(zenmetor.GrsdsBody.GrsdsDataRows[i].RC);
                // Missing or short dates become DateTime.Now. A "010000" row with both dates
                // missing therefore always fails SsqIsRight, because one moment cannot be both day
                // 1 and the last day of a month.
                DateTime timeq = StrToTime(zenmetor.GrsdsBody.GrsdsDataRows[i].SSQS);
                DateTime timez = StrToTime(zenmetor.GrsdsBody.GrsdsDataRows[i].SSQZ);

                //此部分判断防止录入错误的所属期
                if (!SsqIsRight(zenmetor.GrsdsBody.GrsdsDataRows[i].SDXMDM, timeq, timez))
                {
                    StaticLib.WriteLog("所属期不正确");
                    continue;
                }

                drTempData["ColumnSSQQ"] = timeq;
                drTempData["ColumnSSQZ"] = timez;
                System.TimeSpan ts = timez - timeq;
                // The day count is inclusive. Day 1 to day 30 gives a span of 29, plus 1 = 30.
                drTempData[6] = ts.Days + 1;
                drTempData[18] = zenmetor.GrsdsBody.GrsdsDataRows[i].GJDQ;
                if (zenmetor.GrsdsBody.GrsdsDataRows[i].LJYJE == null || zenmetor.GrsdsBody.GrsdsDataRows[i].LJYJE == "")
                    drTempData[19] = 0;
                else
                    drTempData[19] = zenmetor.GrsdsBody.GrsdsDataRows[i].LJYJE;

                if (zenmetor.GrsdsBody.GrsdsDataRows[i].JMSE != null)
                    drTempData[20] = zenmetor.GrsdsBody.GrsdsDataRows[i].JMSE;
                else
                    drTempData[20] = 0;

                // Column 12 is LJYJE + JMSE + YNSE, each re-parsed from text, and is summed before
                // the zeroing below. With the other two at 0, a YNSE of 0.5 gives column 12 = 0.5
                // while column 21 becomes 0.
                drTempData[12] = decimal.Parse(drTempData[19].ToString()) + decimal.Parse(drTempData[20].ToString()) + decimal.Parse(drTempData[21].ToString());


                // Values above 0 up to and including 1 become 0: exactly 1 becomes 0, while 1.01
                // is kept.
                if ((decimal)drTempData[21] > 0 && ((decimal)drTempData[21]) <= 1)
                {
                    drTempData[21] = 0;
                }
                string index1 = drTempData[14].ToString();
                // Rows whose item code makes JiS.EntryObsolete return true are dropped here, after
                // the sums above were already computed for them.
                if (JiS.EntryObsolete(index1))
                {
                    continue;
                }
                // Same lookup as ReadNSXX: column 16 is overwritten by ZSPMDM just after, so only
                // column 2 keeps the looked-up value.
                for (int j = 0; j < ArrShuiMXX.GetLength(0); j++)
                {
                    if (ArrShuiMXX[j, 1].ToString() == drTempData[14].ToString())
                    {
                        drTempData[2] = ArrShuiMXX[j, 0].ToString();
                        drTempData[16] = ArrShuiMXX[j, 2].ToString();
                        break;
                    }
                }

                drTempData[16] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZSPMDM;

                string strZjlx = drTempData[15].ToString();
                string strZjhm = drTempData[13].ToString();
                JiaoYZJHM(strZjlx, ref strZjhm);
                drTempData[13] = strZjhm;

                // Same split as ReadNSXX. In editable mode, a row with no listViewAll item of
                // equal type and normalised number is dropped.
                if (boolReadOnly)
                {
                    drTempData[1] = zenmetor.GrsdsBody.GrsdsDataRows[i].XM;
                    drTempData[15] = zenmetor.GrsdsBody.GrsdsDataRows[i].ZJLX;
                    drTempData[18] = zenmetor.GrsdsBody.GrsdsDataRows[i].GJDQ;
                    TabNSXX.Rows.Add(drTempData);
                }
                else
                {
                    for (int j = 0; j < listViewAll.Items.Count; j++)
                    {
                        if (listViewAll.Items[j].SubItems[3].Text == strZjlx && listViewAll.Items[j].SubItems[2].Text == strZjhm)
                        {
                            drTempData[0] = listViewAll.Items[j].SubItems[0].Text.Trim();
                            drTempData[1] = listViewAll.Items[j].SubItems[1].Text.Split('[')[0].ToString();
                            drTempData[15] = listViewAll.Items[j].SubItems[3].Text;
                            drTempData[18] = listViewAll.Items[j].SubItems[6].Text;
                            drTempData["ColumnJMBZ"] = listViewAll.Items[j].SubItems[9].Text;


                            AddNSXXCount(listViewAll.Items[j]);
                            TabNSXX.Rows.Add(drTempData);
                            break;
                        }
                    }
                }
            }
            this.TabNSXXBeiF = TabNSXX.Copy();
        }

        /// <summary>
        ///处理职工信息，包括调取和双击添加职工
        /// </summary>
        /// <returns></returns>
        Int32 ChuLZGXX()
        {
            // The list is emptied even when no file is found and -1 is returned.
            this.listViewAll.Items.Clear();
            string filename = "";
            // Names are "SB1_" or "SB0_", then strNSRSBM, "_FB091_FB091_" and the SBNY month as
            // yyyyMM. GetFiles matches any name starting with that text, and fileSB1[0] is
            // whichever match it returns first. GetFiles throws if pathZGXX does not exist.
            string strPrefixSB1 = "SB1_" + strNSRSBM + "_FB091_FB091_" + NsrEnvironment.SBNY.ToString("yyyyMM");
            string strPrefixSB0 = "SB0_" + strNSRSBM + "_FB091_FB091_" + NsrEnvironment.SBNY.ToString("yyyyMM");
            string[] fileSB0 = System.IO.Directory.GetFiles(this.pathZGXX, strPrefixSB0 + "*");
            string[] fileSB1 = System.IO.Directory.GetFiles(this.pathZGXX, strPrefixSB1 + "*");

            // Read-only mode prefers the SB1 file, then fileZGXX, then fileZGXXOld. fileZGXXBY is
            // set to the SB1 prefix plus ".xml" whether or not that file exists.
            if (boolReadOnly)
            {
                fileZGXXBY = Path.Combine(pathZGXX, strPrefixSB1 + ".xml");
                if (fileSB1.Length > 0)
                {   //实账
                    filename = fileSB1[0];
                }
                else if (File.Exists(fileZGXX))
                {   //备案
                    filename = fileZGXX;
                }
                else if (File.Exists(fileZGXXOld))
                {   //老保导入
                    filename = fileZGXXOld;
                }
            }
            else
            {
                // Editable mode prefers fileZGXX, then fileZGXXOld. An SB1 file is used only last,
                // and is first copied over fileZGXX so later loads find fileZGXX directly.
                if (File.Exists(fileZGXX))
                {   //备案
                    filename = fileZGXX;
                }
                else if (File.Exists(fileZGXXOld))
                {   //老保导入
                    filename = fileZGXXOld;
                }
                else if (fileSB1.Length > 0)
                {   //实账
                    File.Copy(fileSB1[0], fileZGXX, true);
                    filename = fileZGXX;
                }
            }

            // Returns -1 when no file was chosen, -2 when ReadZGXX returns a negative value, and 0
            // otherwise.
            if (filename == null || filename == "" || filename == string.Empty)
            {
                //没有职工信息的话，新建职工信息
                return -1;
            }
            if (ReadZGXX(filename) < 0)
            {
                return -2;
            }

            return 0;
        }
    }
}
