/*
 * Moves staff records and tax-detail records between files and this control's tables and lists.
 * ReadCszlZgxx deserializes a staff file and fills in default values for each record's fields. It
 * drops records whose identity data is missing or invalid, then merges the rest into TabZGXX, kept
 * sorted by ZJHM, and into listViewAll, kept ordered by GH with two special persons pinned at the
 * top. SaveYgxx writes TabZGXX back out in the same record shape. ReadNSXX and ReadCszlNsxx load
 * XML tax rows into TabNSXX and then snapshot the table into TabNSXXBeiF; ChuLZGXX chooses which
 * staff file to read.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Grsds;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Zenmetor.Grsds;
using Bravotix.Qyd.Winform.Controls.Grid;

namespace Bravotix.Qyd.Sbxm.Grsds
{
    public partial class UserControlNSXX : UserControl
    {

        /// <summary>
        /// Returns -2 when the file does not exist and 0 once every record has been processed;
        /// skipped records are only logged, so 0 does not mean every record was taken.
        /// </summary>
        int ReadCszlZgxx(string filezgxx,bool Append)
        {
            if(!File.Exists(filezgxx))
                return -2;
            // With Append false the table and the list are emptied first, so the file replaces the
            // current data; with Append true its records are merged into what is already loaded.
            if (!Append) 
            {
                TabZGXX.Rows.Clear();
                listViewAll.Items.Clear();
            }

            Bravotix.Qyd.Data.Zenmetor.Grda.Grda grda;
            // DeSerial fills grda through its out parameter; the header's NSRMC then overwrites
            // strNSRMC even when appending.
            Bravotix.Qyd.Data.Zenmetor.Grda.Grda.DeSerial(filezgxx,out grda);
            this.strNSRMC = grda.Head.NSRMC;
            // One buffer sized to the list view's column count is refilled for every record; the
            // indexes 0 to 10 used below require at least 11 columns.
            string[] strArrLvView = new string[listViewAll.Columns.Count];
            for (int i = 0; i < grda.GrdaBody.GrdaDataRows.Length; i++) {
                // When boolZXZGYC is set, records whose DRDL is "9" are left out of both the table
                // and the list.
                if (this.boolZXZGYC)
                {
                    if (grda.GrdaBody.GrdaDataRows[i].DRDL == "9")
                    {
                        continue;
                    }
                }
                DataRow r = TabZGXX.NewRow();
                //证件类型

                if (grda.GrdaBody.GrdaDataRows[i].ZJLX != "1" && grda.GrdaBody.GrdaDataRows[i].ZJLX != "2")
                    grda.GrdaBody.GrdaDataRows[i].ZJLX = "9";
                
                // ZJLX keeps only "1" and "2"; any other value, including null, becomes "9". The
                // normalized value is written back into the record, so the list view below shows
                // the same value as the table.
                string strZJLX = grda.GrdaBody.GrdaDataRows[i].ZJLX;
                r[3] = strZJLX;

                // ZJHM is cut to its first 20 characters before it is validated, so a longer
                // number is checked in its shortened form.
                if (grda.GrdaBody.GrdaDataRows[i].ZJHM != null && grda.GrdaBody.GrdaDataRows[i].ZJHM.Length > 20)
                    grda.GrdaBody.GrdaDataRows[i].ZJHM = grda.GrdaBody.GrdaDataRows[i].ZJHM.Substring(0, 20);
                string strZJHM =   grda.GrdaBody.GrdaDataRows[i].ZJHM;
                if (strZJHM == null || strZJHM == "")
                {
                    StaticLib.WriteLog("证件号码为空");
                    continue;
                }
                // JiaoYZJHM may rewrite the number through ref; a false result logs the record and
                // skips it, and the rewritten number is what gets stored and searched for.
                if (!this.JiaoYZJHM(strZJLX, ref strZJHM))
                {
                    StaticLib.WriteLog("证件号码错误");
                    continue;
                }

                r[2] = strZJHM;


                if (grda.GrdaBody.GrdaDataRows[i].GH == null || grda.GrdaBody.GrdaDataRows[i].GH == "")
                {
                    StaticLib.WriteLog("工号为空");
                    continue;
                }

                // GhHasExist's result is compared with this record's ZJHM. If they are equal, both
                // GH and number clash and the record is skipped. Any other non-empty result counts
                // as a duplicate GH, so "M" is appended, e.g. "007" becomes "007M", and the record
                // is kept.
                string strGH = GhHasExist(grda.GrdaBody.GrdaDataRows[i].GH);
                if (strGH == strZJHM)
                {
                    StaticLib.WriteLog("工号重复和证件号码都重复");
                    continue;
                }
                if (strGH != "")
                {
                    StaticLib.WriteLog("工号重复");
                    grda.GrdaBody.GrdaDataRows[i].GH = grda.GrdaBody.GrdaDataRows[i].GH + "M";
                }

                r[0] = grda.GrdaBody.GrdaDataRows[i].GH;

                r[1] = grda.GrdaBody.GrdaDataRows[i].XM;

                // HSBZ is forced into "0" or "1": every value other than "0", null included,
                // becomes "1".
                if (grda.GrdaBody.GrdaDataRows[i].HSBZ != "0")
                    grda.GrdaBody.GrdaDataRows[i].HSBZ = "1";
                r[4] = grda.GrdaBody.GrdaDataRows[i].HSBZ;


                // SBFS outside "0"/"1" becomes "1".
                if (grda.GrdaBody.GrdaDataRows[i].SBFS != "0" && grda.GrdaBody.GrdaDataRows[i].SBFS != "1")
                    grda.GrdaBody.GrdaDataRows[i].SBFS = "1";
                r[5] = grda.GrdaBody.GrdaDataRows[i].SBFS;

                // Blank GJDQ, ZM, DRDL and BZ get the defaults "142", "0000", "0" and "0". Each
                // default is also written back to the record for the list view.
                if (grda.GrdaBody.GrdaDataRows[i].GJDQ == null || grda.GrdaBody.GrdaDataRows[i].GJDQ == "")
                    grda.GrdaBody.GrdaDataRows[i].GJDQ = "142";
                r[6] = grda.GrdaBody.GrdaDataRows[i].GJDQ;
                if (grda.GrdaBody.GrdaDataRows[i].ZM == null || grda.GrdaBody.GrdaDataRows[i].ZM == "")
                    grda.GrdaBody.GrdaDataRows[i].ZM = "0000";
                r[7] = grda.GrdaBody.GrdaDataRows[i].ZM;

                if (grda.GrdaBody.GrdaDataRows[i].DRDL == null || grda.GrdaBody.GrdaDataRows[i].DRDL == "")
                    grda.GrdaBody.GrdaDataRows[i].DRDL = "0";
                r[8] = grda.GrdaBody.GrdaDataRows[i].DRDL;

                if (grda.GrdaBody.GrdaDataRows[i].BZ == null || grda.GrdaBody.GrdaDataRows[i].BZ == "")
                    grda.GrdaBody.GrdaDataRows[i].BZ = "0";
                r[9] = grda.GrdaBody.GrdaDataRows[i].BZ;


                // A blank CRRQ becomes the day 20 years before today, and a blank DRRQ becomes
                // today, both as yyyyMMdd text.
                if (grda.GrdaBody.GrdaDataRows[i].CRRQ == null || grda.GrdaBody.GrdaDataRows[i].CRRQ == "")
                    grda.GrdaBody.GrdaDataRows[i].CRRQ = System.DateTime.Now.AddYears(-20).ToString("yyyyMMdd");
                r[10] = grda.GrdaBody.GrdaDataRows[i].CRRQ;


                if (grda.GrdaBody.GrdaDataRows[i].DRRQ == null || grda.GrdaBody.GrdaDataRows[i].DRRQ == "")
                    grda.GrdaBody.GrdaDataRows[i].DRRQ = System.DateTime.Now.ToString("yyyyMMdd");
                r[11] = grda.GrdaBody.GrdaDataRows[i].DRRQ;

                // DZ is limited to 25 characters; a null becomes an empty string.
                if (grda.GrdaBody.GrdaDataRows[i].DZ == null || grda.GrdaBody.GrdaDataRows[i].DZ == "")
                    grda.GrdaBody.GrdaDataRows[i].DZ = "";
                else if (grda.GrdaBody.GrdaDataRows[i].DZ.Length > 25)
                    grda.GrdaBody.GrdaDataRows[i].DZ = grda.GrdaBody.GrdaDataRows[i].DZ.Substring(0, 25);
                r[12] = grda.GrdaBody.GrdaDataRows[i].DZ;


                // Blank KPBZ, TJBZ and XB default to "1", "N" and "1".
                if (grda.GrdaBody.GrdaDataRows[i].KPBZ == null || grda.GrdaBody.GrdaDataRows[i].KPBZ == "")
                    grda.GrdaBody.GrdaDataRows[i].KPBZ = "1";
                r[13] = grda.GrdaBody.GrdaDataRows[i].KPBZ;

                if (grda.GrdaBody.GrdaDataRows[i].TJBZ == null || grda.GrdaBody.GrdaDataRows[i].TJBZ == "")
                    grda.GrdaBody.GrdaDataRows[i].TJBZ = "N";
                r[14] = grda.GrdaBody.GrdaDataRows[i].TJBZ;

                if (grda.GrdaBody.GrdaDataRows[i].XB == null || grda.GrdaBody.GrdaDataRows[i].XB == "")
                    grda.GrdaBody.GrdaDataRows[i].XB = "1";
                r[15] = grda.GrdaBody.GrdaDataRows[i].XB;

                // YZBM is replaced by "000000" when blank or longer than 6; a shorter non-empty
                // code is kept as it is.
                if (grda.GrdaBody.GrdaDataRows[i].YZBM == null || grda.GrdaBody.GrdaDataRows[i].YZBM == "" || grda.GrdaBody.GrdaDataRows[i].YZBM.Length > 6)
                    grda.GrdaBody.GrdaDataRows[i].YZBM = "000000";
                r[16] = grda.GrdaBody.GrdaDataRows[i].YZBM;

                // ZW is limited to 10 characters; only null, not an empty string, is replaced.
                if (grda.GrdaBody.GrdaDataRows[i].ZW == null)
                    grda.GrdaBody.GrdaDataRows[i].ZW = "";
                else if (grda.GrdaBody.GrdaDataRows[i].ZW.Length > 10)
                    grda.GrdaBody.GrdaDataRows[i].ZW = grda.GrdaBody.GrdaDataRows[i].ZW.Substring(0, 10);
                r[17] = grda.GrdaBody.GrdaDataRows[i].ZW;

                // Binary search on column 2 relies on TabZGXX being sorted ascending by ZJHM, and
                // inserting at iBegin keeps that order. Example with rows "A","C" and key "B":
                // m=0, "B">"A" so iBegin=1; m=1, "B"<"C" so iEnd=0; the loop ends and "B" is
                // inserted at 1.
                int iBegin = 0;
                int iEnd = TabZGXX.Rows.Count - 1;
                int m = 0;
                while (iBegin <= iEnd)
                {
                    m = (iBegin + iEnd) / 2;
                    if (strZJHM == TabZGXX.Rows[m][2].ToString())
                        break;
                    else if (strZJHM.CompareTo(TabZGXX.Rows[m][2].ToString()) < 0)
                        iEnd = m - 1;
                    else
                        iBegin = m + 1;
                }
                // iBegin <= iEnd holds only when the loop broke on an equal number, and then m is
                // that row's index.
                if (iBegin <= iEnd)
                {
                    for (int j = 0; j < r.ItemArray.Length; j++)
                    {
                        // An existing row keeps its own columns 14 and 7 (TJBZ and ZM); every
                        // other column is overwritten by the new record.
                        if (j == 14 || j == 7)   //特殊字段不替换
                            continue;
                        TabZGXX.Rows[m][j] = r[j];
                    }
                }
                else
                   TabZGXX.Rows.InsertAt(r,iBegin);
                
               
                //添加到ListView
                strArrLvView[0] = grda.GrdaBody.GrdaDataRows[i].GH;
                // The list view takes the normalized record values plus the validated number;
                // column 10 is always "0".
                strArrLvView[1] = grda.GrdaBody.GrdaDataRows[i].XM; 
                strArrLvView[2] = strZJHM;
                strArrLvView[3] = grda.GrdaBody.GrdaDataRows[i].ZJLX;
                strArrLvView[4] = grda.GrdaBody.GrdaDataRows[i].HSBZ;
                strArrLvView[5] = grda.GrdaBody.GrdaDataRows[i].SBFS;
                strArrLvView[6] = grda.GrdaBody.GrdaDataRows[i].GJDQ;
                // These fallbacks rarely take effect because ZM, DRDL and BZ were already
                // defaulted above.
                if (grda.GrdaBody.GrdaDataRows[i].ZM == null || grda.GrdaBody.GrdaDataRows[i].ZM == "")
                    strArrLvView[7] = "0000";
                else
                    strArrLvView[7] = grda.GrdaBody.GrdaDataRows[i].ZM;
                if (grda.GrdaBody.GrdaDataRows[i].DRDL == null)
                    strArrLvView[8] = "0";
                else
                    strArrLvView[8] = grda.GrdaBody.GrdaDataRows[i].DRDL;
                if (grda.GrdaBody.GrdaDataRows[i].BZ == null)
                    strArrLvView[9] = "0";
                else
                    strArrLvView[9] = grda.GrdaBody.GrdaDataRows[i].BZ;
                strArrLvView[10] = "0";
                // A record whose number equals strNSRDM or strNSRSBM is pinned at the top of the
                // list. When strGRSDSMXSBBZ is "1" it is kept out of the list, but the record is
                // already in TabZGXX.
                if (strArrLvView[2].Equals(this.strNSRDM) || strArrLvView[2].Equals(this.strNSRSBM))
                {
                    if (this.strGRSDSMXSBBZ == "1")
                    {
                        continue;
                    }
                    //法定代表人，或者主办会计,插入顶部
                    listViewAll.Items.Insert(0, new ListViewItem(strArrLvView));
                }
                else
                {
                    // Scans upward from the bottom and stops at the first item whose GH is not
                    // greater than the new GH, or at a pinned item. Example with GH "001","003"
                    // and new "002": m2=1 fails since "002"<"003"; m2=0 stops since "002">="001";
                    // the item goes to index 1. An empty scan gives m2=-1 and inserts at 0.
                    int m2 = listViewAll.Items.Count - 1;
                    for (; m2 >= 0; m2--)
                    {
                        if (strArrLvView[0].CompareTo(listViewAll.Items[m2].SubItems[0].Text) >= 0 || listViewAll.Items[m2].SubItems[2].Text == this.strNSRDM || listViewAll.Items[m2].SubItems[2].Text == this.strNSRSBM)
                              break;
                    }
                    // An item with exactly the same GH is updated in place instead of duplicated,
                    // and its column 7 keeps its old text.
                    if (m2 >= 0 && m2 < listViewAll.Items.Count && strArrLvView[0] == listViewAll.Items[m2].Text)
                    {
                        for (int j = 0; j < listViewAll.Columns.Count; j++)
                            if (j != 7)
                                listViewAll.Items[m2].SubItems[j].Text = strArrLvView[j];
                    }
                    else
                        listViewAll.Items.Insert(m2 + 1, new ListViewItem(strArrLvView));
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Rebuilds the whole record set from TabZGXX, one record per row in table order, and
        /// serializes it to fileName, which replaces its contents.
        /// </summary>
        void SaveYgxx(string fileName)
        {


            
            Bravotix.Qyd.Data.Zenmetor.Grda.Grda data = new Bravotix.Qyd.Data.Zenmetor.Grda.Grda();
            data.Head = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeHead();
            data.Head.NSRMC = this.strNSRMC;
            data.Head.NSRSBH = this.strNSRSBM;
            data.Head.SBBDM = "FB091";
            data.Head.SBBLX = "1";
            data.Head.SBBMC = "个人所得税职工档案表";
            data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            // SBRQ is formatted from SBNY, including its time part, not from the current clock.
            data.Head.SBRQ = NsrEnvironment.SBNY.ToString("yyyyMMdd HHmmss");
            data.Head.SE = "0";
            // SSQS is day 1 of the month before SBNY: AddDays(1-Day) goes back to day 1 of SBNY's
            // month, then AddMonths(-1). For SBNY on day 15 of month M this gives day 1 of month
            // M-1.
            data.Head.SSQS = NsrEnvironment.SBNY.AddDays(1 - NsrEnvironment.SBNY.Day).AddMonths(-1).ToString("yyyyMMdd");
            // SSQZ is the last day of the month before SBNY: subtracting Day days from day 15 of
            // month M lands on the last day of month M-1.
            data.Head.SSQZ = NsrEnvironment.SBNY.AddDays(-NsrEnvironment.SBNY.Day).ToString("yyyyMMdd");
            data.Head.ZSXMDM = "";
            data.Head.ZSXMMC = "";
            data.GrdaBody = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaBody();
            data.GrdaBody.GrdaDataHead = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaHead();
            data.GrdaBody.GrdaDataHead.NSRNM = NsrBasicInfor.Nsrnm;
            data.GrdaBody.GrdaDataHead.NSRSBH = this.strNSRSBM;
            data.GrdaBody.GrdaDataHead.SBRQ = NsrEnvironment.SBNY.ToString("yyyyMM");
            data.GrdaBody.GrdaDataHead.TBR = "";
            // Column positions 0 to 17 must match the ones ReadCszlZgxx fills.
            data.GrdaBody.GrdaDataRows = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrda[TabZGXX.Rows.Count];
            int i;
            for (i = 0; i < TabZGXX.Rows.Count; i++)
            {
                data.GrdaBody.GrdaDataRows[i] = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrda();
                data.GrdaBody.GrdaDataRows[i].GH = TabZGXX.Rows[i][0].ToString();
                data.GrdaBody.GrdaDataRows[i].XM = TabZGXX.Rows[i][1].ToString();
                data.GrdaBody.GrdaDataRows[i].ZJHM = TabZGXX.Rows[i][2].ToString();
                data.GrdaBody.GrdaDataRows[i].ZJLX = TabZGXX.Rows[i][3].ToString();
                data.GrdaBody.GrdaDataRows[i].HSBZ = TabZGXX.Rows[i][4].ToString();
                data.GrdaBody.GrdaDataRows[i].SBFS = TabZGXX.Rows[i][5].ToString();
                data.GrdaBody.GrdaDataRows[i].GJDQ = TabZGXX.Rows[i][6].ToString();
                // A DBNull in column 7 becomes "0000". In the other columns DBNull.ToString()
                // gives an empty string.
                if (TabZGXX.Rows[i][7] == DBNull.Value)
                    data.GrdaBody.GrdaDataRows[i].ZM = "0000";
                else
                    data.GrdaBody.GrdaDataRows[i].ZM = TabZGXX.Rows[i][7].ToString();
                data.GrdaBody.GrdaDataRows[i].DRDL = TabZGXX.Rows[i][8].ToString();
                data.GrdaBody.GrdaDataRows[i].BZ = TabZGXX.Rows[i][9].ToString();
                data.GrdaBody.GrdaDataRows[i].CRRQ = TabZGXX.Rows[i][10].ToString();
                data.GrdaBody.GrdaDataRows[i].DRRQ = TabZGXX.Rows[i][11].ToString();
                data.GrdaBody.GrdaDataRows[i].DZ = TabZGXX.Rows[i][12].ToString();
                data.GrdaBody.GrdaDataRows[i].KPBZ = TabZGXX.Rows[i][13].ToString();
                data.GrdaBody.GrdaDataRows[i].TJBZ = TabZGXX.Rows[i][14].ToString();
                data.GrdaBody.GrdaDataRows[i].XB = TabZGXX.Rows[i][15].ToString();
                data.GrdaBody.GrdaDataRows[i].YZBM = TabZGXX.Rows[i][16].ToString();
                data.GrdaBody.GrdaDataRows[i].ZW = TabZGXX.Rows[i][17].ToString();
            }
            data.GrdaBody.GrdaDataXj = new Bravotix.Qyd.Data.Zenmetor.Grda.TypeGrdaDataXj();
            // COUNT repeats the number of records as text.
            data.GrdaBody.GrdaDataXj.COUNT = TabZGXX.Rows.Count.ToString();
            data.Serial(fileName);
        }

        //把全部的增加记录放在 组
        void ZGInsertGroup()
        {
            // Hands every item of listViewZhiGXX to ZGXXFang in list order, then calls AutoGHWidth
            // once after all of them.
            ListView.ListViewItemCollection zgxxall = listViewZhiGXX.Items;
            for (int i = 0; i < zgxxall.Count; i++)
                ZGXXFang(zgxxall[i]);

            AutoGHWidth();

        }


        /// <summary>
        /// Null or shorter than 8 characters returns DateTime.Now, current time of day included.
        /// Otherwise characters 0-3, 4-5 and 6-7 are read as year, month and day, and any later
        /// characters are ignored. Non-digits make int.Parse throw, and an impossible date such as
        /// month 13 makes the DateTime constructor throw.
        /// </summary>
        public System.DateTime StrToTime(string strtime)
        {
            if (strtime == null)
                return System.DateTime.Now;
            if (strtime.Length < 8)
                return System.DateTime.Now;

            int year = int.Parse(strtime.Substring(0, 4));
            int mouth = int.Parse(strtime.Substring(4,2));
            int day = int.Parse(strtime.Substring(6, 2));
            return new DateTime(year, mouth, day);
        }
        /// <summary>
        /// Replaces TabNSXX with the file's rows. A missing file makes StreamReader throw, and
        /// there is no existence check.
        /// </summary>
        void ReadNSXX(string filensxx)
        {

            TabNSXX.Rows.Clear();

            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(
                typeof(Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds));
            // Encoding.Default is the system's default encoding; DTDs are ignored and no
            // XmlResolver is set, so no external resources are loaded while parsing.
            StreamReader sr = new StreamReader(filensxx, System.Text.Encoding.Default);
            Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds grsds = (Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds)s.Deserialize(System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }));
            sr.Close();

            for (int i = 0; i < grsds.GrsdsBody.GrsdsDataRows.Length; i++)
            {
                DataRow r = TabNSXX.NewRow(); 
                r[0] = grsds.GrsdsBody.GrsdsDataRows[i].GH; //工号
                // HSBZ becomes true only for "1". TS, SRE, KCE, YNSSDE, SL, SKE, YNSE and RC go
                // through Parse, so a null or non-numeric value throws, leaves the rows added so
                // far in TabNSXX and skips the snapshot at the end.
                r[3] = grsds.GrsdsBody.GrsdsDataRows[i].HSBZ.Equals("1"); //核实标志
                r[6] = int.Parse(grsds.GrsdsBody.GrsdsDataRows[i].TS); //天数
                r[7] =decimal.Parse( grsds.GrsdsBody.GrsdsDataRows[i].SRE); //收入额
                r[8] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].KCE);//扣除额
                r[9] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].YNSSDE);//应纳税所得额
                r[10] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].SL); //税率
                
                r[11] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].SKE);  //速算扣除额
                r[21] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].YNSE); //应纳税额
                   
                
                r[13] = grsds.GrsdsBody.GrsdsDataRows[i].ZJHM; //证件号码
                r[14] = grsds.GrsdsBody.GrsdsDataRows[i].SDXMDM;//所得项目代码
                r[15] = grsds.GrsdsBody.GrsdsDataRows[i].ZJLX;//证件类型
                r[17] = int.Parse( grsds.GrsdsBody.GrsdsDataRows[i].RC);    //人次
                // Valid SSQS and SSQZ become midnight dates; short or null ones become the current
                // time via StrToTime.
                r[4] = StrToTime(grsds.GrsdsBody.GrsdsDataRows[i].SSQS);//所属期起
                r[5] = StrToTime(grsds.GrsdsBody.GrsdsDataRows[i].SSQZ); //所属期止
                r[18] = grsds.GrsdsBody.GrsdsDataRows[i].GJDQ;      //国家地区
                // A present LJYJE is stored as its text and parsed later for column 12; a blank
                // one becomes 0.
                if (grsds.GrsdsBody.GrsdsDataRows[i].LJYJE == null || grsds.GrsdsBody.GrsdsDataRows[i].LJYJE == "")
                    r[19] = 0;     //累计已缴税额
                else
                    r[19] = grsds.GrsdsBody.GrsdsDataRows[i].LJYJE;
                if (grsds.GrsdsBody.GrsdsDataRows[i].JMSE != null)
                    r[20] = grsds.GrsdsBody.GrsdsDataRows[i].JMSE;  //减免税额
                else
                    r[20] = 0;
                // Column 12 is LJYJE + JMSE + YNSE, e.g. 100 + 20 + 30 = 150. A missing LJYJE or
                // JMSE counts as 0.
                r[12] = decimal.Parse(r[19].ToString())+decimal.Parse(r[20].ToString())+decimal.Parse(r[21].ToString());    
                // The first ArrShuiMXX row whose column 1 equals SDXMDM supplies column 2 from its
                // column 0. With no match, column 2 stays unset.
                for (int j = 0; j < ArrShuiMXX.GetLength(0); j++)
                    if (ArrShuiMXX[j, 1].ToString() == r[14].ToString())
                    {
                        r[2] = ArrShuiMXX[j, 0].ToString();
                        r[16] = ArrShuiMXX[j,2].ToString();
                        break;
                    }
                // Column 16 ends up as the row's ZSPMDM, replacing any value the lookup set.
                r[16] =  grsds.GrsdsBody.GrsdsDataRows[i].ZSPMDM;   //征收品目代码
                
                string strZJLX = r[15].ToString();
                string strZJHM = r[13].ToString();
                // The boolean result is not checked here; only the possibly rewritten number is
                // stored in column 13 and used for matching.
                JiaoYZJHM(strZJLX, ref strZJHM);
                r[13] = strZJHM;

                // In read-only mode every row is added with XM, ZJLX and GJDQ taken from the file.
                if (this.boolReadOnly)
                {
                    r[1] = grsds.GrsdsBody.GrsdsDataRows[i].XM;
                    r[15] = grsds.GrsdsBody.GrsdsDataRows[i].ZJLX;
                    r[18] = grsds.GrsdsBody.GrsdsDataRows[i].GJDQ;
                    TabNSXX.Rows.Add(r);
                }
                else
                {
                    // Otherwise a row is added only when some listViewAll item has the same number
                    // in column 2, and the first such item wins. GH, ZJLX, GJDQ and ColumnJMBZ
                    // come from that item, and the name is the text before the first '[' ("Li[2]"
                    // gives "Li"). Rows with no match are dropped without a log entry.
                    for (int j = 0; j < listViewAll.Items.Count; j++)
                        if (listViewAll.Items[j].SubItems[2].Text == strZJHM)
                        {
                            r[0] = listViewAll.Items[j].SubItems[0].Text.Trim();
                            r[1] = listViewAll.Items[j].SubItems[1].Text.Split('[')[0].ToString();
                            r[15] = listViewAll.Items[j].SubItems[3].Text;
                            r[18] = listViewAll.Items[j].SubItems[6].Text;
                            r["ColumnJMBZ"] = listViewAll.Items[j].SubItems[9].Text;

                            // AddNSXXCount is called once for each matched row, before the row is
                            // added.
                            AddNSXXCount(listViewAll.Items[j]);
                            TabNSXX.Rows.Add(r);
                            break;
                        }
                }
            }

            // DataTable.Copy snapshots both schema and data, so TabNSXXBeiF holds the state as
            // loaded, unaffected by later edits.
            TabNSXXBeiF = TabNSXX.Copy();
        }
        //判断所属期
        bool SsqIsRight(string sdxmdm, DateTime timeq, DateTime timez)
        {
            if (sdxmdm != "010000")  //工资薪金以外不判断所属期
                return true;
            if (timeq.ToString("yyyyMM") != timez.ToString("yyyyMM"))   //所属期同月
                return false;
            // Comparing "yyyyMM" strings tests year and month together, so a matching month in
            // another year fails.
            if (timeq.ToString("yyyyMM") != this.TimeShenB.AddMonths(-1).ToString("yyyyMM"))
                return false;
            if (timeq.Day != 1)  //开始日期为某月的第一天
                return false;
            if (timez.Day != System.DateTime.DaysInMonth(timez.Year, timez.Month))  //截止日期为某月的最后一日
                return false;

            return true;
        }
        /// <summary>
        /// Works like ReadNSXX but does not clear TabNSXX, so rows are appended to what is loaded.
        /// It also defaults a blank RC to "1", skips rows with a wrong period, and computes the day
        /// count instead of reading TS.
        /// </summary>
        void ReadCszlNsxx(string filensxx)
        {
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(
              typeof(Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds));
            StreamReader sr = new StreamReader(filensxx, System.Text.Encoding.Default);
             Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds grsds  = (Bravotix.Qyd.Data.Zenmetor.Grsds.Grsds) s.Deserialize(System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }));
            sr.Close();

            for (int i = 0; i < grsds.GrsdsBody.GrsdsDataRows.Length; i++)
            {
                DataRow r = TabNSXX.NewRow();

                r[0] = grsds.GrsdsBody.GrsdsDataRows[i].GH; //工号
                r[3] = grsds.GrsdsBody.GrsdsDataRows[i].HSBZ.Equals("1"); //核实标志
                r[7] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].SRE); //收入额
                r[8] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].KCE); //扣除额
                r[9] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].YNSSDE); //应纳税所得额
                r[10] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].SL); //税率

                r[11] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].SKE);  //速算扣除额
                r[21] = decimal.Parse(grsds.GrsdsBody.GrsdsDataRows[i].YNSE); //应纳税额


                r[13] = grsds.GrsdsBody.GrsdsDataRows[i].ZJHM; //证件号码
                r[14] = grsds.GrsdsBody.GrsdsDataRows[i].SDXMDM;//所得项目代码
                r[15] = grsds.GrsdsBody.GrsdsDataRows[i].ZJLX;//证件类型
                if (grsds.GrsdsBody.GrsdsDataRows[i].RC == null || grsds.GrsdsBody.GrsdsDataRows[i].RC == "")
                    r[17] = "1";
                else
                    r[17] =int.Parse(  grsds.GrsdsBody.GrsdsDataRows[i].RC );//人次

                // Dates are checked before they are stored. A failing row is logged and skipped
                // after its amounts were already parsed, so a bad amount still throws even in a
                // row that would have been skipped.
                System.DateTime timeSsqq, timeSsqz;
                timeSsqq = StrToTime(grsds.GrsdsBody.GrsdsDataRows[i].SSQS);//所属期起
                timeSsqz = StrToTime(grsds.GrsdsBody.GrsdsDataRows[i].SSQZ); //所属期止
                //检查所属期起止日期
                if (!this.SsqIsRight(grsds.GrsdsBody.GrsdsDataRows[i].SDXMDM, timeSsqq, timeSsqz))
                {
                    StaticLib.WriteLog("所属期不正确");
                    continue;
                }

                r[4] = timeSsqq;
                r[5] = timeSsqz;
                // The day count includes both ends: day 1 to day 30 is a 29-day span plus 1,
                // giving 30.
                System.TimeSpan ts = timeSsqz- timeSsqq;
                r[6] = ts.Days+1; //天数

                r[18] = grsds.GrsdsBody.GrsdsDataRows[i].GJDQ;      //国家地区
                // Blank LJYJE and null JMSE become 0 here as in ReadNSXX, feeding the same sum
                // into column 12.
                if (grsds.GrsdsBody.GrsdsDataRows[i].LJYJE == null || grsds.GrsdsBody.GrsdsDataRows[i].LJYJE == "")
                    r[19] = 0;     //累计已缴税额
                else
                    r[19] = grsds.GrsdsBody.GrsdsDataRows[i].LJYJE;   

                if (grsds.GrsdsBody.GrsdsDataRows[i].JMSE != null)
                    r[20] = grsds.GrsdsBody.GrsdsDataRows[i].JMSE;  //减免税额
                else
                    r[20] = 0;
                r[12] = decimal.Parse(r[19].ToString()) + decimal.Parse(r[20].ToString()) + decimal.Parse(r[21].ToString());

                // The same ArrShuiMXX lookup as in ReadNSXX sets column 2, and column 16 is again
                // taken from ZSPMDM afterwards.
                for (int j = 0; j < ArrShuiMXX.GetLength(0); j++)
                    if (ArrShuiMXX[j, 1].ToString() == r[14].ToString())
                    {
                        r[2] = ArrShuiMXX[j, 0].ToString();
                        r[16] = ArrShuiMXX[j, 2].ToString();
                        break;
                    }
                r[16] = grsds.GrsdsBody.GrsdsDataRows[i].ZSPMDM;   //征收品目代码


                string strZJLX = r[15].ToString();
                string strZJHM = r[13].ToString();
                JiaoYZJHM(strZJLX, ref strZJHM);
                r[13] = strZJHM;

                // The read-only and list-matching rules here are the same as in ReadNSXX.
                if (this.boolReadOnly)
                {
                    r[1] = grsds.GrsdsBody.GrsdsDataRows[i].XM;
                    r[15] = grsds.GrsdsBody.GrsdsDataRows[i].ZJLX;
                    r[18] = grsds.GrsdsBody.GrsdsDataRows[i].GJDQ;
                    TabNSXX.Rows.Add(r);
                }
                else
                {
                    for (int j = 0; j < listViewAll.Items.Count; j++)
                        if (listViewAll.Items[j].SubItems[2].Text == strZJHM)
                        {
                            r[0] = listViewAll.Items[j].SubItems[0].Text.Trim();
                            r[1] = listViewAll.Items[j].SubItems[1].Text.Split('[')[0].ToString();
                            r[15] = listViewAll.Items[j].SubItems[3].Text;
                            r[18] = listViewAll.Items[j].SubItems[6].Text;
                            r["ColumnJMBZ"] =  listViewAll.Items[j].SubItems[9].Text;

                            AddNSXXCount(listViewAll.Items[j]);
                            TabNSXX.Rows.Add(r);
                            break;
                        }
                }
            }
            
            // The snapshot now covers both the earlier rows and the appended ones.
            TabNSXXBeiF = TabNSXX.Copy();
        }

        /// <summary>
        /// Returns -1 when no staff file is found, -2 when ReadZGXX reports a negative result, and
        /// 0 on success. listViewAll is cleared even when it returns early.
        /// </summary>
        int ChuLZGXX()
        {
            listViewAll.Items.Clear();
            string fileYgxx = ""; 
            // Files are matched by the prefix "SB0_", strNSRSBM, "_FB091_FB091_" and SBNY as
            // yyyyMM, followed by anything; strArrFile[0] is whichever match GetFiles lists first.
            string namefind = "SB0_" + this.strNSRSBM + "_FB091_FB091_" + this.NsrEnvironment.SBNY.ToString("yyyyMM");
            //查找文件
            string[] strArrFile = Directory.GetFiles(this.pathZGXX, namefind + "*");
           
            // Read-only mode records the expected ".xml" path in fileZGXXBY. It prefers a matched
            // file and falls back to fileZGXX.
            if (boolReadOnly)
            {
                fileZGXXBY = System.IO.Path.Combine(pathZGXX, namefind+".xml");
                if (strArrFile.Length > 0)
                    fileYgxx =  strArrFile[0];
                else if (File.Exists(fileZGXX))
                    fileYgxx = fileZGXX;
            }
            else
            {
                // Editable mode prefers fileZGXX. Without it, the first match is copied over
                // fileZGXX, replacing any file there, and that copy is read, so later saves to
                // fileZGXX leave the matched file unchanged.
                if (File.Exists(fileZGXX))
                    fileYgxx = fileZGXX;
                else if (strArrFile.Length > 0)
                {
                    File.Copy(strArrFile[0],fileZGXX,true);
                    fileYgxx = fileZGXX;   //复制一份为文件名为此文件名，
                }
            }

            if (fileYgxx == null || fileYgxx == "")
                return -1;

            if (ReadZGXX(fileYgxx) < 0)
                return -2;

            return 0;
        }
 

    }
}
