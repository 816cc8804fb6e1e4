/*
 * Builds a filing form from files and stored data, with no computation of its own. ReadBNLJHeDing
 * loads the last file that a directory listing returns and accepts it only if its period covers
 * the date one month before SBNY. On success it copies two groups of year-to-date figures into the
 * cellB and cellD arrays. iniHeDing either takes the confirmed-folder path or reads verification
 * data and then fills the header labels. In the draft folder, that header step also sets the
 * period start and end that LoadZenmetorControl uses to decide whether cells A23 and C23 stay
 * locked. SetToolTip only attaches fixed help text to cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zzs {
    public partial class UserControlNssbb : UserControlSBXMBase {
        /// <summary>
        /// Returns true only when the directory exists, a matching file deserializes, and its
        /// SSQS..SSQZ range contains lsrq. A missing directory beeps and shows error 00110. No
        /// matching file or a period mismatch returns false silently.
        /// </summary>
        public bool ReadBNLJHeDing() {
            string searchParam = "*SB_ZZSSB*";
            if (!Directory.Exists(NsrEnvironment.HedsjDirectory)) {
                StaticLib.AlarmingBeep();
                ErrorMessageBox.Show("00110", "没找到核定数据路径");
                return false;
            }
            // The pattern matches any file whose name contains SB_ZZSSB. When several match, only
            // the last path in the returned array is read.
            string[] matches = Directory.GetFiles(NsrEnvironment.HedsjDirectory, searchParam);
            SB_ZZSSB sqlData = new SB_ZZSSB();
            if (matches.Length > 0) {
                try {
                    XmlSerializer serializer = new XmlSerializer(sqlData.GetType());
                    // The file is decoded with the system default encoding rather than UTF-8,
                    // before XmlSerializer maps it onto SB_ZZSSB.
                    StreamReader strmReader = new StreamReader(matches[matches.Length - 1], Encoding.Default);
                    sqlData = (SB_ZZSSB)serializer.Deserialize(strmReader);
                    strmReader.Close();
                } catch (Exception exception) {
                    StaticLib.AlarmingBeep();
                    ErrorMessageBox.Show("00199", exception.ToString());
                    return false;
                }
                // Indices 0 to 38 are reset before the period check. A file for the wrong period
                // therefore still leaves both arrays zeroed when the method returns false.
                for (int i = 0; i < 39; i++) {
                    cellB[i] = cellD[i] = 0;
                }

                // The date keeps the day of SBNY but moves one month back; for example, SBNY
                // 2008-03-15 gives "20080215". Because every string is fixed-width yyyyMMdd,
                // string order here matches date order.
                string lsrq = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMMdd");
                // The period passes only if SSQS <= lsrq <= SSQZ. For example, SSQS "20080201" and
                // SSQZ "20080229" accept "20080215". An SSQS of "20080301" would reject it.
                if (string.Compare(sqlData.SSQS, lsrq) > 0 ||
                    string.Compare(lsrq, sqlData.SSQZ) > 0) return false;
                // Each value is copied only when its text is neither null nor empty, so an absent
                // element leaves that index at zero. In cellB, indices 0, 13, 17, 20, 28, 29, 33
                // and 35 are never filled by this block and stay zero.
                if (sqlData.YBBNLJ.ZSHWJLWXSE != null && sqlData.YBBNLJ.ZSHWJLWXSE != "")
                    cellB[1] = StaticLib.ToDecimal(sqlData.YBBNLJ.ZSHWJLWXSE.ToString());
                if (sqlData.YBBNLJ.YSHWXSE != null && sqlData.YBBNLJ.YSHWXSE != "")
                    cellB[2] = StaticLib.ToDecimal(sqlData.YBBNLJ.YSHWXSE.ToString());
                if (sqlData.YBBNLJ.YSLWXSE != null && sqlData.YBBNLJ.YSLWXSE != "")
                    cellB[3] = StaticLib.ToDecimal(sqlData.YBBNLJ.YSLWXSE.ToString());
                if (sqlData.YBBNLJ.ZSHW_JCTZ != null && sqlData.YBBNLJ.ZSHW_JCTZ != "")
                    cellB[4] = StaticLib.ToDecimal(sqlData.YBBNLJ.ZSHW_JCTZ.ToString());
                if (sqlData.YBBNLJ.JYZSXXE != null && sqlData.YBBNLJ.JYZSXXE != "")
                    cellB[5] = StaticLib.ToDecimal(sqlData.YBBNLJ.JYZSXXE.ToString());
                if (sqlData.YBBNLJ.JYZSXXE_JCTZ != null && sqlData.YBBNLJ.JYZSXXE_JCTZ != "")
                    cellB[6] = StaticLib.ToDecimal(sqlData.YBBNLJ.JYZSXXE_JCTZ.ToString());
                if (sqlData.YBBNLJ.MDTCKHWXSE != null && sqlData.YBBNLJ.MDTCKHWXSE != "")
                    cellB[7] = StaticLib.ToDecimal(sqlData.YBBNLJ.MDTCKHWXSE.ToString());
                if (sqlData.YBBNLJ.MSHWJLWXSE != null && sqlData.YBBNLJ.MSHWJLWXSE != "")
                    cellB[8] = StaticLib.ToDecimal(sqlData.YBBNLJ.MSHWJLWXSE.ToString());
                if (sqlData.YBBNLJ.MSHWXSE != null && sqlData.YBBNLJ.MSHWXSE != "")
                    cellB[9] = StaticLib.ToDecimal(sqlData.YBBNLJ.MSHWXSE.ToString());
                if (sqlData.YBBNLJ.MSLWXSE != null && sqlData.YBBNLJ.MSLWXSE != "")
                    cellB[10] = StaticLib.ToDecimal(sqlData.YBBNLJ.MSLWXSE.ToString());
                if (sqlData.YBBNLJ.XXSE != null && sqlData.YBBNLJ.XXSE != "")
                    cellB[11] = StaticLib.ToDecimal(sqlData.YBBNLJ.XXSE.ToString());
                if (sqlData.YBBNLJ.JXSE != null && sqlData.YBBNLJ.JXSE != "")
                    cellB[12] = StaticLib.ToDecimal(sqlData.YBBNLJ.JXSE.ToString());
                if (sqlData.YBBNLJ.JXSEZC != null && sqlData.YBBNLJ.JXSEZC != "")
                    cellB[14] = StaticLib.ToDecimal(sqlData.YBBNLJ.JXSEZC.ToString());
                if (sqlData.YBBNLJ.MDTHWYTSE != null && sqlData.YBBNLJ.MDTHWYTSE != "")
                    cellB[15] = StaticLib.ToDecimal(sqlData.YBBNLJ.MDTHWYTSE.ToString());
                if (sqlData.YBBNLJ.NSJCYBJSE != null && sqlData.YBBNLJ.NSJCYBJSE != "")
                    cellB[16] = StaticLib.ToDecimal(sqlData.YBBNLJ.NSJCYBJSE.ToString());
                if (sqlData.YBBNLJ.SJDKSE != null && sqlData.YBBNLJ.SJDKSE != "")
                    cellB[18] = StaticLib.ToDecimal(sqlData.YBBNLJ.SJDKSE.ToString());
                if (sqlData.YBBNLJ.YNSE != null && sqlData.YBBNLJ.YNSE != "")
                    cellB[19] = StaticLib.ToDecimal(sqlData.YBBNLJ.YNSE.ToString());
                if (sqlData.YBBNLJ.JYZSYNSE != null && sqlData.YBBNLJ.JYZSYNSE != "")
                    cellB[21] = StaticLib.ToDecimal(sqlData.YBBNLJ.JYZSYNSE.ToString());
                if (sqlData.YBBNLJ.JYZSYBT_JCTZ != null && sqlData.YBBNLJ.JYZSYBT_JCTZ != "")
                    cellB[22] = StaticLib.ToDecimal(sqlData.YBBNLJ.JYZSYBT_JCTZ.ToString());
                if (sqlData.YBBNLJ.YNSEJZE != null && sqlData.YBBNLJ.YNSEJZE != "")
                    cellB[23] = StaticLib.ToDecimal(sqlData.YBBNLJ.YNSEJZE.ToString());
                if (sqlData.YBBNLJ.YNSEHJ != null && sqlData.YBBNLJ.YNSEHJ != "")
                    cellB[24] = StaticLib.ToDecimal(sqlData.YBBNLJ.YNSEHJ.ToString());
                if (sqlData.YBBNLJ.QCWJSE != null && sqlData.YBBNLJ.QCWJSE != "")
                    cellB[25] = StaticLib.ToDecimal(sqlData.YBBNLJ.QCWJSE.ToString());
                if (sqlData.YBBNLJ.SSCKTSE != null && sqlData.YBBNLJ.SSCKTSE != "")
                    cellB[26] = StaticLib.ToDecimal(sqlData.YBBNLJ.SSCKTSE.ToString());
                if (sqlData.YBBNLJ.BQYJSE != null && sqlData.YBBNLJ.BQYJSE != "")
                    cellB[27] = StaticLib.ToDecimal(sqlData.YBBNLJ.BQYJSE.ToString());
                if (sqlData.YBBNLJ.BQJNSQYNSE != null && sqlData.YBBNLJ.BQJNSQYNSE != "")
                    cellB[30] = StaticLib.ToDecimal(sqlData.YBBNLJ.BQJNSQYNSE.ToString());
                if (sqlData.YBBNLJ.BQJNQJSE != null && sqlData.YBBNLJ.BQJNQJSE != "")
                    cellB[31] = StaticLib.ToDecimal(sqlData.YBBNLJ.BQJNQJSE.ToString());
                if (sqlData.YBBNLJ.QMWJSE != null && sqlData.YBBNLJ.QMWJSE != "")
                    cellB[32] = StaticLib.ToDecimal(sqlData.YBBNLJ.QMWJSE.ToString());
                if (sqlData.YBBNLJ.BQYBT != null && sqlData.YBBNLJ.BQYBT != "")
                    cellB[34] = StaticLib.ToDecimal(sqlData.YBBNLJ.BQYBT.ToString());
                if (sqlData.YBBNLJ.QCWJCBSE != null && sqlData.YBBNLJ.QCWJCBSE != "")
                    cellB[36] = StaticLib.ToDecimal(sqlData.YBBNLJ.QCWJCBSE.ToString());
                if (sqlData.YBBNLJ.BQRKCBSE != null && sqlData.YBBNLJ.BQRKCBSE != "")
                    cellB[37] = StaticLib.ToDecimal(sqlData.YBBNLJ.BQRKCBSE.ToString());
                if (sqlData.YBBNLJ.QMWJCBSE != null && sqlData.YBBNLJ.QMWJCBSE != "")
                    cellB[38] = StaticLib.ToDecimal(sqlData.YBBNLJ.QMWJCBSE.ToString());

                // The second group fills cellD with a smaller set of fields. Indices 7 to 10, 13,
                // 15 to 17, 20, 22, 26, 28, 29, 33, 34 and 36 to 38 keep the zero from the reset.
                if (sqlData.JZJTBNLJ.ZSHWJLWXSE != null && sqlData.JZJTBNLJ.ZSHWJLWXSE != "")
                    cellD[1] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.ZSHWJLWXSE.ToString());
                if (sqlData.JZJTBNLJ.YSHWXSE != null && sqlData.JZJTBNLJ.YSHWXSE != "")
                    cellD[2] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.YSHWXSE.ToString());
                if (sqlData.JZJTBNLJ.YSLWXSE != null && sqlData.JZJTBNLJ.YSLWXSE != "")
                    cellD[3] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.YSLWXSE.ToString());
                if (sqlData.JZJTBNLJ.ZSHW_JCTZ != null && sqlData.JZJTBNLJ.ZSHW_JCTZ != "")
                    cellD[4] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.ZSHW_JCTZ.ToString());
                if (sqlData.JZJTBNLJ.JYZSXXE != null && sqlData.JZJTBNLJ.JYZSXXE != "")
                    cellD[5] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JYZSXXE.ToString());
                if (sqlData.JZJTBNLJ.JYZSXXE_JCTZ != null && sqlData.JZJTBNLJ.JYZSXXE_JCTZ != "")
                    cellD[6] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JYZSXXE_JCTZ.ToString());
                if (sqlData.JZJTBNLJ.XXSE != null && sqlData.JZJTBNLJ.XXSE != "")
                    cellD[11] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.XXSE.ToString());
                if (sqlData.JZJTBNLJ.JXSE != null && sqlData.JZJTBNLJ.JXSE != "")
                    cellD[12] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JXSE.ToString());
                if (sqlData.JZJTBNLJ.JXSEZC != null && sqlData.JZJTBNLJ.JXSEZC != "")
                    cellD[14] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JXSEZC.ToString());
                if (sqlData.JZJTBNLJ.SJDKSE != null && sqlData.JZJTBNLJ.SJDKSE != "")
                    cellD[18] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.SJDKSE.ToString());
                if (sqlData.JZJTBNLJ.YNSE != null && sqlData.JZJTBNLJ.YNSE != "")
                    cellD[19] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.YNSE.ToString());
                if (sqlData.JZJTBNLJ.JYZSYNSE != null && sqlData.JZJTBNLJ.JYZSYNSE != "")
                    cellD[21] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JYZSYNSE.ToString());
                if (sqlData.JZJTBNLJ.YNSEJZE != null && sqlData.JZJTBNLJ.YNSEJZE != "")
                    cellD[23] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.YNSEJZE.ToString());
                if (sqlData.JZJTBNLJ.YNSEHJ != null && sqlData.JZJTBNLJ.YNSEHJ != "")
                    cellD[24] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.YNSEHJ.ToString());
                if (sqlData.JZJTBNLJ.QCWJSE != null && sqlData.JZJTBNLJ.QCWJSE != "")
                    cellD[25] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.QCWJSE.ToString());
                if (sqlData.JZJTBNLJ.BQYJSE != null && sqlData.JZJTBNLJ.BQYJSE != "")
                    cellD[27] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.BQYJSE.ToString());
                if (sqlData.JZJTBNLJ.BQJNSQYNSE != null && sqlData.JZJTBNLJ.BQJNSQYNSE != "")
                    cellD[30] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.BQJNSQYNSE.ToString());
                if (sqlData.JZJTBNLJ.BQJNQJSE != null && sqlData.JZJTBNLJ.BQJNQJSE != "")
                    cellD[31] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.BQJNQJSE.ToString());
                if (sqlData.JZJTBNLJ.QMWJSE != null && sqlData.JZJTBNLJ.QMWJSE != "")
                    cellD[32] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.QMWJSE.ToString());
                if (sqlData.JZJTBNLJ.JZJTSJTSE != null && sqlData.JZJTBNLJ.JZJTSJTSE != "")
                    cellD[35] = StaticLib.ToDecimal(sqlData.JZJTBNLJ.JZJTSJTSE.ToString());

                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs SetCell and SetControlParam before any label is set, then copies the taxpayer
        /// fields from NsrBasicInfor into the header labels in the title colour.
        /// </summary>
        private void UserControlNssbbLoad() {
            SetCell();
            SetControlParam();
            SetToolTip();
            labelDjlx.Text = NsrBasicInfor.Djlxmc;
            labelDjlx.ForeColor = SbxmBase.TitleForColor;
            labelNsrsbh.Text = NsrBasicInfor.Nsrsbh;
            labelNsrsbh.ForeColor = SbxmBase.TitleForColor;
            labelQymc.Text = NsrBasicInfor.Nsrmc;
            labelQymc.ForeColor = SbxmBase.TitleForColor;
            labelZcdz.ForeColor = SbxmBase.TitleForColor;
            labelZcdz.Text = NsrBasicInfor.Zcdz;
            labelNslx.ForeColor = SbxmBase.TitleForColor;
            labelSshy.ForeColor = SbxmBase.TitleForColor;
            labelSshy.Text = NsrBasicInfor.Gmjjhymc;
            labelFrxm.ForeColor = SbxmBase.TitleForColor;
            labelFrxm.Text = NsrBasicInfor.Frxm;
            labelDhhm.ForeColor = SbxmBase.TitleForColor;
            labelDhhm.Text = NsrBasicInfor.Lxdh;
            labelYhzh.ForeColor = SbxmBase.TitleForColor;
            // The bank name and account number are joined with no separator between them.
            string Zhxxs = NsrBasicInfor.Khyhmc + NsrBasicInfor.Khzh;
            labelYhzh.Text = Zhxxs;
            labelDnbm.ForeColor = SbxmBase.TitleForColor;

            labelDjlx.ForeColor = SbxmBase.TitleForColor;
            labelYydz.ForeColor = SbxmBase.TitleForColor;
            // Only cellB34 gets its colour set here, in blue rather than the title colour used for
            // the labels.
            cellB34.ForeColor = Color.Blue;
            labelDjlx.Text = NsrBasicInfor.Djlxmc;
            labelYydz.Text = NsrBasicInfor.Jydz;

            // Only drafts derive ssqs and ssqz here. For other folders they are not set in this
            // method, yet LoadZenmetorControl reads them only inside its own draft branch.
            if ((FolderType)NsrEnvironment.CurFolder == FolderType.申报草稿目录) {
                labelTbrq.ForeColor = SbxmBase.TitleForColor;
                DateTime lsrq = NsrEnvironment.SBNY.AddMonths(-1);
                // Takes the month of SBNY minus one and forces day 01. For example, SBNY
                // 2008-03-15 becomes lsrq 2008-02-15, then "20080201", then ssqs 2008-02-01.
                ssqs = DateTime.ParseExact(lsrq.ToString("yyyyMM") + "01", "yyyyMMdd", null);
                labelSsqs.Text = ssqs.ToString("yyyy年MM月dd日");
                labelSsqs.ForeColor = SbxmBase.TitleForColor;
                // The last day comes from DaysInMonth, which is always 28 to 31, so the string
                // stays eight digits for ParseExact. For example, February 2008 gives "20080229".
                ssqz = DateTime.ParseExact(lsrq.ToString("yyyyMM") + DateTime.DaysInMonth(lsrq.Year, lsrq.Month).ToString(), "yyyyMMdd", null);
                labelSsqz.Text = ssqz.ToString("yyyy年MM月dd日");
                labelSsqz.ForeColor = SbxmBase.TitleForColor;
            }
            // Printing is fixed to A4 portrait for every folder type, not only drafts.
            printingSystem.PageSettings.PaperKind = PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
        }

        /// <summary>
        /// Confirmed returns are loaded through UserControlNssbbLoad1. Everything else reads the
        /// verification data first and then fills the header, so ssqs and ssqz exist before
        /// LoadZenmetorControl checks for relief.
        /// </summary>
        public void iniHeDing() {
            if ((FolderType)NsrEnvironment.CurFolder == FolderType.申报确定目录) {
                UserControlNssbbLoad1();
            } else {
                // ReadHeDing's result is not checked, so the header below is filled whether or not
                // verification data was found.
                ReadHeDing();
                UserControlNssbbLoad();
            }
        }

        /// <summary>
        /// The base loading runs first. After that, the header fields that differ by folder are
        /// filled, and the lock state of row 23 is decided.
        /// </summary>
        public override void LoadZenmetorControl() {
            base.LoadZenmetorControl();

            ZZS loadedZenmetorData;
            // Drafts take the tax type, internal number and fill date from live registration data
            // and the current date. Saved returns take all three from the stored DataHead.
            if ((FolderType)NsrEnvironment.CurFolder == FolderType.申报草稿目录) {
                labelNslx.Text = dj_nsrxx.ZZSNSLXDM_MC;
                labelDnbm.Text = NsrBasicInfor.Nsrnm;
                labelTbrq.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
            } else {
                loadedZenmetorData = ZenmetorData as ZZS;
                labelNslx.Text = loadedZenmetorData.NSSBB.DataHead.ZZSNSLXMC;
                labelDnbm.Text = loadedZenmetorData.NSSBB.DataHead.NSRNM;
                // TBRQ must be exactly yyyyMMdd, such as "20080305", or ParseExact throws a
                // FormatException here. That exception is not caught in this method.
                labelTbrq.Text = DateTime.ParseExact(loadedZenmetorData.NSSBB.DataHead.TBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
            }

            // Cells A23 and C23 start locked in every folder. Only the draft branch below can
            // unlock them, and only when a matching row is found.
            cellA23.ReadOnly = cellC23.ReadOnly = true;
            if ((FolderType)NsrEnvironment.CurFolder == FolderType.申报草稿目录) {
                // Only the first file whose name contains WS_YHJHPJ with an .xml extension is
                // examined. Without one, row 23 stays read-only.
                string[] mconfigfile = Directory.GetFiles(NsrEnvironment.HedsjDirectory,"*WS_YHJHPJ*.xml");
                if (mconfigfile.Length > 0) {
                    try {
                        XmlDocument myDataSet = new XmlDocument();
                        // With the resolver cleared, the document loads without fetching any
                        // external DTD or entity it refers to.
                        myDataSet.XmlResolver = null;
                        myDataSet.Load(mconfigfile[0]);
       
                        // Only Row elements whose ZSXMDM child equals '01' are checked. The loop
                        // stops at the first row that covers the whole filing period.
                        foreach (XmlNode node in myDataSet.DocumentElement.SelectNodes("/WS_YHJHPJ/YHJHPJ/Row[ZSXMDM='01']"))
   
                            if (node["SSRQS"]
                                    .InnerText
                                    .Substring(0,6)
                                    .CompareTo(ssqs.ToString("yyyyMM")) <= 0) {
                                    // A row covers the period when its start month is at or before
                                    // the ssqs month, and its end is empty or its end month is at
                                    // or after the ssqz month. For example, SSRQS "20080101" and
                                    // SSRQZ "20081231" cover February 2008 ("200801" <= "200802"
                                    // <= "200812").
                                    if (node["SSRQZ"].InnerText == null
                                            || node["SSRQZ"].InnerText == string.Empty
                                            || node["SSRQZ"]
                                                   .InnerText
                                                   .Substring(0, 6)
                                                   .CompareTo(ssqz.ToString("yyyyMM")) >=0)
                                            {
                                        // Both cells are unlocked together, so the current-period
                                        // and year-to-date values for row 23 become editable as a
                                        // pair.
                                        cellA23.ReadOnly = cellC23.ReadOnly = false;
                                        break;
                                    }
                            } 
    
                    } catch (Exception ex) {
                        // Any failure is only logged, with no message shown, and the cells keep
                        // whatever lock state they had. Examples include a missing SSRQS element
                        // or text shorter than six characters for Substring.
                        StaticLib.WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Assigns fixed help text describing each row's source or formula, mostly to the A column
        /// and to the C column only on summed rows. The formulas, such as 17 = 12 + 13 - 14 - 15 +
        /// 16, are display text only; nothing here computes them.
        /// </summary>
        private void SetToolTip() {
            cellA1.ToolTip = "等于附表一（第17栏）的“合计”中的“销售额”数-“即征即退货物及劳务”本月数";
            cellC1.ToolTip = "等于第2栏、第3栏、第4栏之和";
            // The embedded \n breaks the long tooltip onto two lines when displayed.
            cellA2.ToolTip = "等于附表一（第5、11栏）的“应税货物”中17%税率“销售额”与13%税率“小计”中\n“销售额”的合计数-“即征即退货物及劳务”本月数";
            cellA3.ToolTip = "等于附表一（第14栏）的“应税劳务”“小计”中的“销售额”数-“即征即退货物及劳务”本月数";
            cellA4.ToolTip = "通常等于附表一（第17栏）的“纳税检查调整”中的“销售额”数-“即征即退货物及劳务”本月数";
            cellA5.ToolTip = "等于附表一（第26栏）的“合计”中的“销售额”数-“即征即退货物及劳务”本月数";
            cellA6.ToolTip = "等于附表一（第26栏）的“纳税检查调整”中的“销售额”数-“即征即退货物及劳务”本月数";
            cellA7.ToolTip = "填写纳税人本期执行免、抵、退办法出口货物的销售额（销货退回的销售额用负数表示）";
            cellA8.ToolTip = "等于附表一（第43栏）的“小计”中的“销售额”数";
            cellA9.ToolTip = "等于附表一（第37栏）的“小计”中的“销售额”数";
            cellA10.ToolTip = "等于附表一（第40栏）的“小计”中的“销售额”数";
            cellA11.ToolTip = "等于附表一（第18栏）的“合计”中的“销项税额”数-“即征即退货物及劳务”本月数";
            cellA12.ToolTip = "等于附表二（第17栏）中的“税额”数-“即征即退货物及劳务”本月数";
            cellA13.ToolTip = "来自核定数据，为前一申报期的“期末留抵税额”数";
            cellA14.ToolTip = "等于附表二（第18栏）中的“税额”数-“即征即退货物及劳务”本月数";
            cellA16.ToolTip = "等于附表一（第6行次）第6栏“纳税检查调整”数据+附表二第24行次“纳税检查调减进项税额”数据-附表二第64行次“本期查补留抵税额”数据";
            cellA17.ToolTip = "17＝12+13－14－15+16";
            cellC17.ToolTip = "17＝12+13－14－15+16";
            // The tip states that row 18 takes row 17 when 17 is less than 11, and otherwise row
            // 11. For example, 17 = 500 and 11 = 800 would give 500.
            cellA18.ToolTip = "18(若17＜11则为17，否则为11)";
            cellC18.ToolTip = "18(若17＜11则为17，否则为11)";
            cellA20.ToolTip = "为在本期销项税额中尚未抵扣完，留待下期继续抵扣的进项税额";
            cellA21.ToolTip = "等于附表一（第27栏）的“小计”的“销项税额”数-“即征即退货物及劳务”本月数";
            cellA22.ToolTip = "等于附表一（第27栏）的“纳税检查调整”的“销项税额”数";
            cellA23.ToolTip = "填写本期按照税法规定减征的增值税应纳税额";
            cellA24.ToolTip = "24＝19+21－23";
            cellC24.ToolTip = "24＝19+21－23";
            cellA25.ToolTip = "来自核定数据，为前一申报期的“期末未缴税额（多缴为负数）” 数";
            cellA26.ToolTip = "来自核定数据，为本期实际收到税务机关退回的，因开具《出口货物税收专用缴款\n书》而多缴的增值税款";
            cellA27.ToolTip = "27＝28+29+30+31";
            cellC27.ToolTip = "27＝28+29+30+31";
            cellA28.ToolTip = "来自核定数据，为本期分次预缴的增值税额";
            cellA29.ToolTip = "来自核定数据，为本期销售出口货物而开具专用缴款书向主管税务机关预缴的增值税额";
            cellA30.ToolTip = "来自核定数据，为本期上缴上期应缴未缴的增值税款，包括缴纳上期按简易征收\n办法计提的应缴未缴的增值税额";
            cellA31.ToolTip = "来自核定数据，为本期实际缴纳的增值税欠税额，包括缴纳以前年度查补未入\n库的增值税额";
            cellA32.ToolTip = "32＝24+25+26－27；为本期应缴未缴的增值税额";
            cellC32.ToolTip = "32＝24+25+26－27";
            cellA33.ToolTip = "为纳税人按照税法规定已形成欠税的数额。目前暂按上期“欠缴税额”减本\n期31行次加上“本期应补（退）税额”的尚未入库部分";
            cellA34.ToolTip = "34＝24－28－29；为本期应纳税额中应补缴或应退回的数额";
            // Row 35 has a tooltip only on the C column, which matches cellD[35] being the only
            // index 35 that ReadBNLJHeDing fills.
            cellC35.ToolTip = "来自核定数据，本期因符合增值税即征即退优惠政策规定，而实际收到的\n税务机关返还的增值税额";
            cellA36.ToolTip = "来自核定数据，为前一申报期的“期末未缴查补税额”";
            // Numbered items are separated by \n so each reason shows on its own tooltip line.
            cellA37.ToolTip = "填写本期因税务、财政、审计部门检查而实际入库的增值税款，包括：\n1、按适用税率计算并实际缴纳的查补增值税款；\n2、按简易征收办法计算并实际缴纳的查补增值税款";
            cellA38.ToolTip = "38＝16+22+36－37；为因税务、财政、审计部门检查应缴而未缴的增值税款";
        }
    }
}
