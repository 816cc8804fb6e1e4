/*
 * Checks the numbers typed into the EditBox cells of this partial UserControlJxsemx and reports
 * problems as text, and moves focus and colour between those cells. Each check method returns an
 * empty string when it finds nothing, or one or more lines ending in "\n", so a caller can join
 * their results. The checks read the cellFS/cellJE/cellSE fields, strZzsnslx, the bHgwspzDlbz and
 * bFjwzDlbz flags and the d.../i... totals. iniData clears every EditBox and TextBox on panel1 and
 * resets those flags and totals to false and zero. The key handlers walk focus across editable
 * EditBoxes, wrapping to cellFS1 or through sortedList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm.Zzs
{
    public partial class UserControlJxsemx : UserControl
    {

        /// <summary>
        /// Returns "" when both je and se are zero, so a row with no figures is never flagged, even
        /// if fs holds a count. Otherwise it can add two lines. The first is added only when lr is
        /// 0, comparing se with je*sl within an absolute tolerance of 10. The second is added when
        /// a non-null fs is zero. Example: sl 0.17, je 100, se 5 gives |17 - 5| = 12 &gt; 10, so
        /// the first line is added. The message names the row by lc.
        /// </summary>
        private string CheckFsJeSe(int lc, decimal sl, EditBox fs, EditBox je, EditBox se, int lr)
        {
            string str = "";

            if (je.Value != 0 || se.Value != 0)
            {
                if (lr == 0 && System.Math.Abs(je.Value * sl - se.Value) > 10)
                    str = "错误！：附表二(进项明细)，第" + lc + "栏税额不等于金额*"+sl+"。\n";

                // A null fs skips the count test, so a row without a count cell can still use the
                // comparison above.
                if (fs != null && fs.Value == 0)
                    str += "错误！：附表二(进项明细)，第" + lc + "栏份数不应为零。\n";
            }

            return str;
        }

        /// <summary>
        /// Scans only the direct children of panel1 and stops at the first EditBox whose Value is
        /// not zero. It returns false when every such box is zero or the panel has none. TextBoxes
        /// and nested controls are not looked at.
        /// </summary>
        private bool IsNotTableNull()
        {
            bool ret = false;

            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                Control c = panel1.Controls[i];
                // Comparing the full type name matches only the exact EditBox type, not a subclass
                // of it.
                if (c.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ce = (EditBox)c;

                    if (ce.Value != 0)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// For each listed row, adds a hint when |cellSE| &gt;= |cellJE| times the row's factor.
        /// The factor is 0.18 for rows 1, 2, 31, 59, 5, 35 and 36, 0.14 for rows 6, 39 and 40, and
        /// 0.11, 0.08, 0.07 and 0.05 for the later groups of three. A row whose two cells are both
        /// zero is skipped. Example: cellJE1 100 with cellSE1 20 gives 18 &gt; 20 false, so a hint
        /// is added; cellSE1 17 gives no hint. The hints follow the order of the tests, not row
        /// order.
        /// </summary>
        public string InternalCheck()
        {
            string str = "";
            // The negated greater-than means equality also produces a hint, for example
            // |cellJE1*0.18| = 18 and |cellSE1| = 18.
            if (!(cellJE1.Value == 0 && cellSE1.Value == 0))
                if (!(System.Math.Abs(cellJE1.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE1.Value)))
                    str = str + "提示：附表二,第1行,金额、税额可能有误。" + "\n";

            if (!(cellJE2.Value == 0 && cellSE2.Value == 0))
                if (!(System.Math.Abs(cellJE2.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE2.Value)))
                    str = str + "提示：附表二,第2行,金额、税额可能有误。" + "\n";

            if (!(cellJE31.Value == 0 && cellSE31.Value == 0))
                if (!(System.Math.Abs(cellJE31.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE31.Value)))
                    str = str + "提示：附表二,第31行,金额、税额可能有误。" + "\n";

            if (!(cellJE59.Value == 0 && cellSE59.Value == 0))
                if (!(System.Math.Abs(cellJE59.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE59.Value)))
                    str = str + "提示：附表二,第59行,金额、税额可能有误。" + "\n";

            if (!(cellJE5.Value == 0 && cellSE5.Value == 0))
                if (!(System.Math.Abs(cellJE5.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE5.Value)))
                    str = str + "提示：附表二,第5行,金额、税额可能有误。" + "\n";

            if (!(cellJE35.Value == 0 && cellSE35.Value == 0))
                if (!(System.Math.Abs(cellJE35.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE35.Value)))
                    str = str + "提示：附表二,第35行,金额、税额可能有误 。" + "\n";

            if (!(cellJE36.Value == 0 && cellSE36.Value == 0))
                if (!(System.Math.Abs(cellJE36.Value * Convert.ToDecimal(0.18)) > System.Math.Abs(cellSE36.Value)))
                    str = str + "提示：附表二,第36行,金额、税额可能有误。" + "\n";

            if (!(cellJE6.Value == 0 && cellSE6.Value == 0))
                if (!(System.Math.Abs(cellJE6.Value * Convert.ToDecimal(0.14)) > System.Math.Abs(cellSE6.Value)))
                    str = str + "提示：附表二,第6行,金额、税额可能有误 。" + "\n";

            if (!(cellJE39.Value == 0 && cellSE39.Value == 0))
                if (!(System.Math.Abs(cellJE39.Value * Convert.ToDecimal(0.14)) > System.Math.Abs(cellSE39.Value)))
                    str = str + "提示：附表二,第39行,金额、税额可能有误 。" + "\n";

            if (!(cellJE40.Value == 0 && cellSE40.Value == 0))
                if (!(System.Math.Abs(cellJE40.Value * Convert.ToDecimal(0.14)) > System.Math.Abs(cellSE40.Value)))
                    str = str + "提示：附表二,第40行,金额、税额可能有误 。" + "\n";

            if (!(cellJE7.Value == 0 && cellSE7.Value == 0))
                if (!(System.Math.Abs(cellJE7.Value * Convert.ToDecimal(0.11)) > System.Math.Abs(cellSE7.Value)))
                    str = str + "提示：附表二,第7行,金额、税额可能有误 。" + "\n";

            if (!(cellJE43.Value == 0 && cellSE43.Value == 0))
                if (!(System.Math.Abs(cellJE43.Value * Convert.ToDecimal(0.11)) > System.Math.Abs(cellSE43.Value)))
                    str = str + "提示：附表二,第43行,金额、税额可能有误。" + "\n";

            if (!(cellJE44.Value == 0 && cellSE44.Value == 0))
                if (!(System.Math.Abs(cellJE44.Value * Convert.ToDecimal(0.11)) > System.Math.Abs(cellSE44.Value)))
                    str = str + "提示：附表二,第44行,金额、税额可能有误。" + "\n";

            if (!(cellJE8.Value == 0 && cellSE8.Value == 0))
                if (!(System.Math.Abs(cellJE8.Value * Convert.ToDecimal(0.08)) > System.Math.Abs(cellSE8.Value)))
                    str = str + "提示：附表二,第8行,金额、税额可能有误。" + "\n";

            if (!(cellJE47.Value == 0 && cellSE47.Value == 0))
                if (!(System.Math.Abs(cellJE47.Value * Convert.ToDecimal(0.08)) > System.Math.Abs(cellSE47.Value)))
                    str = str + "提示：附表二,第47行,金额、税额可能有误。" + "\n";

            if (!(cellJE48.Value == 0 && cellSE48.Value == 0))
                if (!(System.Math.Abs(cellJE48.Value * Convert.ToDecimal(0.08)) > System.Math.Abs(cellSE48.Value)))
                    str = str + "提示：附表二,第48行,金额、税额可能有误。" + "\n";

            if (!(cellJE9.Value == 0 && cellSE9.Value == 0))
                if (!(System.Math.Abs(cellJE9.Value * Convert.ToDecimal(0.07)) > System.Math.Abs(cellSE9.Value)))
                    str = str + "提示：附表二,第9行,金额、税额可能有误。" + "\n";

            if (!(cellJE51.Value == 0 && cellSE51.Value == 0))
                if (!(System.Math.Abs(cellJE51.Value * Convert.ToDecimal(0.07)) > System.Math.Abs(cellSE51.Value)))
                    str = str + "提示：附表二,第51行,金额、税额可能有误。" + "\n";

            if (!(cellJE52.Value == 0 && cellSE52.Value == 0))
                if (!(System.Math.Abs(cellJE52.Value * Convert.ToDecimal(0.07)) > System.Math.Abs(cellSE52.Value)))
                    str = str + "提示：附表二,第52行,金额、税额可能有误。" + "\n";

            if (!(cellJE10.Value == 0 && cellSE10.Value == 0))
                if (!(System.Math.Abs(cellJE10.Value * Convert.ToDecimal(0.05)) > System.Math.Abs(cellSE10.Value)))
                    str = str + "提示：附表二,第10行,金额、税额可能有误。" + "\n";

            if (!(cellJE55.Value == 0 && cellSE55.Value == 0))
                if (!(System.Math.Abs(cellJE55.Value * Convert.ToDecimal(0.05)) > System.Math.Abs(cellSE55.Value)))
                    str = str + "提示：附表二,第55行,金额、税额可能有误。" + "\n";

            if (!(cellJE56.Value == 0 && cellSE56.Value == 0))
                if (!(System.Math.Abs(cellJE56.Value * Convert.ToDecimal(0.05)) > System.Math.Abs(cellSE56.Value)))
                    str = str + "提示：附表二,第56行,金额、税额可能有误。" + "\n";

            // Added after the factor tests, and only when strZzsnslx is "7": row 5 has a value in
            // cellSE5 but zero in cellJE5.
            if (cellJE5.Value == 0 && cellSE5.Value != 0 && strZzsnslx == "7")
                str += "附表二，第5行可能漏填了“金额”，辅导期一般纳税人需自行填写海关完税凭证的金额栏数据。\n";
            return str;
        }

        /// <summary>
        /// Collects the names of the row 59 cells that are zero while row 1 or row 31 has a value
        /// in the same column, into one hint. Example: cellFS59 0 with cellFS1 2, cellJE59 0 with
        /// cellJE31 100, and cellSE59 nonzero gives s = "份数、金额". If no column qualifies it returns
        /// "".
        /// </summary>
        public string InternalCheck1()
        {
            string str = "";

            string s = "";

            if (cellFS59.Value == 0)
                if (cellFS1.Value != 0 || cellFS31.Value != 0)
                    s = "份数";

            if (cellJE59.Value == 0)
                if (cellJE1.Value != 0 || cellJE31.Value != 0)
                {
                    // The separator goes in only between names, so a single missing column
                    // produces no leading "、".
                    if (s != "")
                        s += "、";

                    s += "金额";
                }

            if (cellSE59.Value == 0)
                if (cellSE1.Value != 0 || cellSE31.Value != 0)
                {
                    if (s != "")
                        s += "、";

                    s += "税额";
                }

            // One combined line is added rather than one per column.
            if (s != "")
                str = str + "提示：附表二的第59行“本期认证相符的全部防伪税控增值税专用发票”" + s + "可能漏填了数据。" + "\n";

            return str;
        }

        /// <summary>
        /// Compares row figures with the attached-list flags and the stored totals. The rows depend
        /// on strZzsnslx: "7" checks rows 36 and 44 and then rows 2, 5, 7, 8, 9 and 10; any other
        /// value checks only rows 5 and 7. For each attached-list pair, a missing attachment is
        /// reported first. The total is compared only when the attachment flag is set, with a
        /// tolerance of 10. Example: cellSE36 120, bHgwspzDlbz true and dHgwspzSe 105 gives 120
        /// &gt; 115, so a hint is added; 114 would not.
        /// </summary>
        public string InternalCheckFJ()
        {
            string str = "";

            if (strZzsnslx == "7")
            {
                // A positive cellSE36 with the flag unset reports the missing list and skips the
                // total comparison. A zero or negative cellSE36 with the flag unset falls through
                // to that comparison.
                if (cellSE36.Value > 0 && !bHgwspzDlbz)
                    str = str + "提示：附表二,第36行“税额”填有数据,必须添加“海关完税凭证抵扣清单”。" + "\n";
                else if (cellSE36.Value > dHgwspzSe + 10)
                    str = str + "提示：附表二,第36行的“税额”应 小于等于 附件:“海关完税凭证抵扣清单”中“税款金额”的合计数。" + "\n";

                if (cellSE44.Value > 0 && !bFjwzDlbz)
                    str = str + "提示：附表二,第44行“税额”填有数据,必须添加“废旧物资发票抵扣清单”。" + "\n";
                else if (cellSE44.Value > dFjwzSe + 10)
                    str = str + "提示：附表二,第44行的“税额”应 小于等于 附件:“废旧物资发票抵扣清单”中“计算抵扣税额”的合计数。" + "\n";

                // These comparisons have no tolerance, so any excess over the stored total,
                // however small, adds a hint.
                if (dZzsSe < cellSE2.Value)
                    str += "提示：附表二,第2行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的专用发票抵扣联数据。" + "\n";

                if (dHgSe < cellSE5.Value)
                    str += "提示：附表二,第5行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的海关完税凭证数据之和。" + "\n";

                if (dFjSe < cellSE7.Value)
                    str += "提示：附表二,第7行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的废旧物资普通发票数据之和。" + "\n";

                if (dYsSe < cellSE8.Value)
                    str += "提示：附表二,第8行的“税额”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的货物运输发票数据之和。" + "\n";

                // Rows 9 and 10 are checked as one sum against dDk4Se + dDk6Se, so either row may
                // exceed its own part as long as the sum stays within the total.
                if (dDk4Se + dDk6Se < cellSE10.Value + cellSE9.Value)
                    str += "提示：附表二,第9行和第10行的“税额”之和应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。" + "\n";
            }
            else
            {
                // Same two-step pattern as rows 36 and 44 above, applied to rows 5 and 7 and the
                // same flags and totals.
                if (cellSE5.Value > 0 && !bHgwspzDlbz)
                    str = str + "提示：附表二,第5行的“税额”填有数据,必须添加“海关完税凭证抵扣清单”。" + "\n";
                else if (cellSE5.Value > dHgwspzSe + 10)
                    str = str + "提示：附表二,第5行的“税额”应 小于等于 附件:“海关完税凭证抵扣清单”中“税款金额”的合计数。" + "\n";

                if (cellSE7.Value > 0 && !bFjwzDlbz)
                    str = str + "提示：附表二,第7行的“税额”填有数据,必须添加“废旧物资发票抵扣清单”。" + "\n";
                else if (cellSE7.Value > dFjwzSe + 10)
                    str = str + "提示：附表二,第7行的“税额”应 小于等于 附件:“废旧物资发票抵扣清单”中“计算抵扣税额”的合计数。" + "\n";
            }

            return str;
        }

        /// <summary>
        /// Runs CheckFsJeSe over the listed rows in ascending order and joins the messages. Each
        /// call passes the row number as lr and 0 as sl, so the lr == 0 comparison is not taken.
        /// Only the zero-count test can add text, for rows where cellJE or cellSE is nonzero.
        /// </summary>
        public string FSCheck()
        {
            string str = "";
            str += CheckFsJeSe(1, 0.00M, cellFS1, cellJE1, cellSE1, 1);
            str += CheckFsJeSe(2, 0.00M, cellFS2, cellJE2, cellSE2, 2);
            str += CheckFsJeSe(5, 0.00M, cellFS5, cellJE5, cellSE5, 5);
            str += CheckFsJeSe(6, 0.00M, cellFS6, cellJE6, cellSE6, 6);
            str += CheckFsJeSe(7, 0.00M, cellFS7, cellJE7, cellSE7, 7);
            str += CheckFsJeSe(8, 0.00M, cellFS8, cellJE8, cellSE8, 8);
            str += CheckFsJeSe(9, 0.00M, cellFS9, cellJE9, cellSE9, 9);
            str += CheckFsJeSe(10, 0.00M, cellFS10, cellJE10, cellSE10, 10);
            str += CheckFsJeSe(16, 0.00M, cellFS16, cellJE16, cellSE16, 16);
            str += CheckFsJeSe(29, 0.00M, cellFS29, cellJE29, cellSE29, 29);
            str += CheckFsJeSe(30, 0.00M, cellFS30, cellJE30, cellSE30, 30);
            str += CheckFsJeSe(31, 0.00M, cellFS31, cellJE31, cellSE31, 31);
            str += CheckFsJeSe(32, 0.00M, cellFS32, cellJE32, cellSE32, 32);
            str += CheckFsJeSe(35, 0.00M, cellFS35, cellJE35, cellSE35, 35);
            str += CheckFsJeSe(36, 0.00M, cellFS36, cellJE36, cellSE36, 36);
            str += CheckFsJeSe(37, 0.00M, cellFS37, cellJE37, cellSE37, 37);
            str += CheckFsJeSe(39, 0.00M, cellFS39, cellJE39, cellSE39, 39);
            str += CheckFsJeSe(40, 0.00M, cellFS40, cellJE40, cellSE40, 40);
            str += CheckFsJeSe(41, 0.00M, cellFS41, cellJE41, cellSE41, 41);
            str += CheckFsJeSe(43, 0.00M, cellFS43, cellJE43, cellSE43, 43);
            str += CheckFsJeSe(44, 0.00M, cellFS44, cellJE44, cellSE44, 44);
            str += CheckFsJeSe(45, 0.00M, cellFS45, cellJE45, cellSE45, 45);
            str += CheckFsJeSe(47, 0.00M, cellFS47, cellJE47, cellSE47, 47);
            str += CheckFsJeSe(48, 0.00M, cellFS48, cellJE48, cellSE48, 48);
            str += CheckFsJeSe(49, 0.00M, cellFS49, cellJE49, cellSE49, 49);
            str += CheckFsJeSe(51, 0.00M, cellFS51, cellJE51, cellSE51, 51);
            str += CheckFsJeSe(52, 0.00M, cellFS52, cellJE52, cellSE52, 52);
            str += CheckFsJeSe(53, 0.00M, cellFS53, cellJE53, cellSE53, 53);
            str += CheckFsJeSe(55, 0.00M, cellFS55, cellJE55, cellSE55, 55);
            str += CheckFsJeSe(56, 0.00M, cellFS56, cellJE56, cellSE56, 56);
            str += CheckFsJeSe(57, 0.00M, cellFS57, cellJE57, cellSE57, 57);
            str += CheckFsJeSe(59, 0.00M, cellFS59, cellJE59, cellSE59, 59);
            str += CheckFsJeSe(62, 0.00M, cellFS62, cellJE62, cellSE62, 62);

            return str;
        }

        #region	control
        /// <summary>
        /// On leaving a count cell, caps the value at a stored limit when strZzsnslx's counterpart
        /// Zzsnslx is "7". The limits are iZzsFs for cellFS2, iHgwspzFs for cellFS5, iFjwzFs for
        /// cellFS7, iYsfpdklFs for cellFS8, iDk6Fs for cellFS9 and iDk4Fs for cellFS10. It warns
        /// and writes the limit back. Example: iZzsFs 3 and cellFS2 5 gives a warning and cellFS2
        /// becomes 3. The value is cast to int before the comparison. Focus is not held for these
        /// cases.
        /// </summary>
        private void cellFS_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EditBox calcedit = sender as EditBox;

            if (calcedit.Name == "cellFS2" && Zzsnslx == "7" && iZzsFs < (int)cellFS2.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第2行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的专用发票抵扣联数据。" + "\n");
                cellFS2.Value = iZzsFs;
            }

            if (calcedit.Name == "cellFS5" && Zzsnslx == "7" && iHgwspzFs < (int)cellFS5.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第5行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的海关完税凭证数据。" + "\n");
                cellFS5.Value = iHgwspzFs;
            }

            // When fdqybnsr is set, any positive cellFS6 is reset to 0, whatever Zzsnslx holds.
            if (calcedit.Name == "cellFS6" && fdqybnsr && (0) < (int)cellFS6.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第6行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的农产品收购凭证及普通发票数据之和。" + "\n");
                cellFS6.Value = 0;
            }

            if (calcedit.Name == "cellFS7" && Zzsnslx == "7" && iFjwzFs < (int)cellFS7.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第7行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的废旧物资普通发票数据。" + "\n");
                cellFS7.Value = iFjwzFs;
            }
            if (calcedit.Name == "cellFS8" && Zzsnslx == "7" && iYsfpdklFs < (int)cellFS8.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第8行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的货物运输发票数据。" + "\n");
                cellFS8.Value = iYsfpdklFs;
            }
            if (calcedit.Name == "cellFS9" && Zzsnslx == "7" && iDk6Fs < (int)cellFS9.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第9行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。" + "\n");
                cellFS9.Value = iDk6Fs;
            }
            if (calcedit.Name == "cellFS10" && Zzsnslx == "7" && iDk4Fs < (int)cellFS10.Value)
            {
                StaticLib.WarningMsg("提示：附表二,第10行的“份数”应 小于等于 当期稽核系统比对相符和协查后允许抵扣的税务机关代开专用发票数据。" + "\n");
                cellFS10.Value = iDk4Fs;
            }
            // Runs for every sender after the caps, so a value written back above still goes
            // through the negative check.
            SetFsError(calcedit, e);
        }

        /// <summary>
        /// Places the error icon inside the right edge of the box. A negative count is reset to 0,
        /// an error is shown, and the Validating event is cancelled, which keeps focus in the box.
        /// </summary>
        private void SetFsError(EditBox calcedit, System.ComponentModel.CancelEventArgs e)
        {
            errorProvider1.SetIconAlignment(calcedit, ErrorIconAlignment.MiddleRight);
            errorProvider1.SetIconPadding(calcedit, -20);
            if (calcedit.Value < 0)
            {
                calcedit.Value = 0;
                StaticLib.ErrMsg("份数不能为负");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the entered box's ToolTip into the first status panel, or clears that panel when
        /// the ToolTip is empty. The second panel then shows the row taken from the box name.
        /// </summary>
        private void cell_Enter(object sender, System.EventArgs e)
        {
            EditBox tb = sender as EditBox;
            if (tb.ToolTip != "" && StatusBarPrompt != null && StatusBarPrompt.Panels != null && StatusBarPrompt.Panels.Count > 0)
            {
                StatusBarPrompt.Panels[0].Text = tb.ToolTip;
                StatusBarPrompt.Panels[0].ToolTipText = tb.ToolTip;
            }
            else
            {
                StatusBarPrompt.Panels[0].Text = "";
                StatusBarPrompt.Panels[0].ToolTipText = "";
            }
            // Drops the first six characters of the name, for example "cellFS12" gives "12" and
            // "cellJE5" gives "5". The control name must be at least six characters long.
            StatusBarPrompt.Panels[1].Text = "行次:" + tb.Name.Substring(6, tb.Name.Length - 6) + "";
        }

        /// <summary>
        /// Puts back the colour that changeColor saved, so the two must pair up: restoring without
        /// a prior save applies whatever enterColor last held.
        /// </summary>
        private void cell_Leave(object sender, System.EventArgs e)
        {
            restoreColor(sender);
        }

        /// <summary>
        /// Saves the current background in the shared enterColor field before applying the active
        /// colour, which is what restoreColor later reads.
        /// </summary>
        private void changeColor(object sender)
        {
            {
                EditBox tb = sender as EditBox;
                enterColor = tb.BackColor;
                tb.BackColor = SbxmBase.ActiveTextBoxBackColor;
            }
        }

        private void restoreColor(object sender)
        {
            {
                EditBox tb = sender as EditBox;
                tb.BackColor = enterColor;
            }
        }

        /// <summary>
        /// cellFS1 is the wrap target used by the key handlers when a walk runs past the last or
        /// first control.
        /// </summary>
        public void SetFirstControlFocus()
        {
            cellFS1.Focus();
        }

        /// <summary>
        /// Left at caret 0 and Right at caret end move focus to the previous or next EditBox that
        /// is not ReadOnly, using GetNextControl in tab order. Up and Down move through sortedList
        /// by KeyUpDownIndex and wrap at both ends. They also skip ReadOnly boxes.
        /// </summary>
        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox ce = (EditBox)sender;

                if (e.KeyCode == Keys.Left)
                {
                    int pos = (int)ce.SelectionStart;
                    if (pos == 0)
                    {
                        //
                        //按左光标键时如果有选中的数据，则先取消选中数据
                        //如果有选中的数据时，SelectionStart应在数据的最大边界值，无法判断
                        //所以当选中数据全部内容时，当成没有选择，将该逻辑屏蔽掉
                        //
                        if (ce.SelectionLength != ce.Text.Length || (ce.SelectionLength == ce.Text.Length && ce.Text.Length == 0))
                        {
                            // The walk starts from the neighbour of ce, not ce itself. A null from
                            // the first GetNextControl or from a ReadOnly skip returns without
                            // moving focus. A null while skipping a non-EditBox sends focus to
                            // cellFS1 instead.
                            Control c = GetNextControl(ce, false);
                            while (true)
                            {
                                if (c == null)
                                    return;

                                if (c.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                                {
                                    c = GetNextControl(c, false);
                                    if (c == null)
                                    {
                                        SetFirstControlFocus();
                                        return;
                                    }
                                }
                                else
                                {
                                    if (((EditBox)c).ReadOnly)
                                        c = GetNextControl(c, false);
                                    else
                                        break;
                                }
                            }

                            c.Focus();
                        }
                    }
                }

                if (e.KeyCode == Keys.Right)
                {
                    int pos = (int)ce.SelectionStart;
                    // Only a caret at the end of the text moves on. A selection is not looked at
                    // here, unlike the Left case.
                    if (pos == ce.Text.Length)
                    {
                        Control c = GetNextControl(ce, true);
                        while (true)
                        {
                            if (c == null)
                                return;

                            if (c.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                            {
                                c = GetNextControl(c, true);
                                if (c == null)
                                {
                                    SetFirstControlFocus();
                                    return;
                                }
                            }
                            else
                            {
                                if (((EditBox)c).ReadOnly)
                                    c = GetNextControl(c, true);
                                else
                                    break;
                            }
                        }

                        c.Focus();
                    }
                }

                // sortedList must hold EditBoxes keyed by their KeyUpDownIndex, because each step
                // looks up the current box's key to find its position.
                if (sortedList.Count > 0)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        //如果下光标键已经定位到了最后，则定义到第一个可输入项
                        int index = sortedList.IndexOfKey(ce.KeyUpDownIndex);
                        // Example: with 5 entries, index 4 wraps to 0 and any other index moves up
                        // by one.
                        if (index == sortedList.Count - 1)
                            index = 0;
                        else
                            index = index + 1;

                        EditBox editBox = (EditBox)sortedList.GetByIndex(index);
                        //如果editbox 是ReadOnly,则跳过此ReadOnly属性的Control
                        while (editBox.ReadOnly)
                        {
                            // Each skip re-finds the position from the skipped box's key, then
                            // steps once more in the same direction.
                            index = sortedList.IndexOfKey(editBox.KeyUpDownIndex);
                            if (index == sortedList.Count - 1)
                                index = 0;
                            else
                                index = index + 1;

                            editBox = (EditBox)sortedList.GetByIndex(index);
                        }

                        editBox.Focus();
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        //如果上光标键已经定位到了第一个，则定义到倒数第一个可输入项
                        int index = sortedList.IndexOfKey(ce.KeyUpDownIndex);
                        // Example: with 5 entries, index 0 wraps to 4, otherwise the index goes
                        // down by one.
                        if (index == 0)
                            index = sortedList.Count - 1;
                        else
                            index--;

                        EditBox editBox = (EditBox)sortedList.GetByIndex(index);
                        //如果editbox 是ReadOnly,则跳过此ReadOnly属性的Control
                        while (editBox.ReadOnly)
                        {
                            index = sortedList.IndexOfKey(editBox.KeyUpDownIndex);

                            if (index == 0)
                                index = sortedList.Count - 1;
                            else
                                index--;

                            editBox = (EditBox)sortedList.GetByIndex(index);
                        }

                        editBox.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Acts on key release. Enter moves forward to the next editable EditBox with the same skip
        /// and wrap rules as the arrow keys. Tab and Shift+Tab run a similar walk.
        /// </summary>
        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox ce = (EditBox)sender;
                if (e.KeyCode == Keys.Enter)
                {
                    //如果是Enter 则选择下一个可输入的控件
                    Control c = GetNextControl(ce, true);
                    while (true)
                    {
                        if (c == null)
                            return;

                        if (c.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            c = GetNextControl(c, true);
                            if (c == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)c).ReadOnly)
                                c = GetNextControl(c, true);
                            else
                                break;
                        }
                    }

                    c.Focus();
                }

                // The walk begins at ce itself, so when ce is an editable EditBox the loop breaks
                // at once and focus goes to ce. Only a ReadOnly ce steps forward.
                if (e.KeyCode == Keys.Tab && e.Shift == false)
                {
                    Control c = ce;
                    while (true)
                    {
                        if (c == null)
                            return;

                        if (c.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            c = GetNextControl(c, true);
                            if (c == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)c).ReadOnly)
                                c = GetNextControl(c, true);
                            else
                                break;
                        }
                    }

                    c.Focus();
                }

                // Same as the Tab case but stepping backward. A null while skipping a non-EditBox
                // still wraps to cellFS1, not to the last cell.
                if (e.KeyCode == Keys.Tab && e.Shift == true)
                {
                    Control c = ce;
                    while (true)
                    {
                        if (c == null)
                            return;

                        if (c.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            c = GetNextControl(c, false);
                            if (c == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)c).ReadOnly)
                                c = GetNextControl(c, false);
                            else
                                break;
                        }
                    }

                    c.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Clears the direct children of panel1, emptying plain TextBoxes and zeroing EditBoxes,
        /// and then resets the state fields the checks read. After this, InternalCheckFJ compares
        /// against zero totals and unset attachment flags until they are filled again.
        /// </summary>
        public void iniData()
        {
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                Control c = panel1.Controls[i];
                // The exact full-name test skips any subclass of TextBox or EditBox, and nested
                // controls are not reached.
                if (c.GetType().FullName == "System.Windows.Forms.TextBox")
                    c.Text = "";

                if (c.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ce = panel1.Controls[i] as EditBox;
                    ce.Value = 0;
                }
            }

            //标志变量

            bPdxsecell = false;
            // The attachment flags below are what InternalCheckFJ tests before comparing against
            // dHgwspzSe and dFjwzSe.
            strCellName = "";

            bDkzyDlbz = false;
            bFjwzDlbz = false;
            bHgwspzDlbz = false;
            bYsfpdklDlbz = false;

            //数据变量
            iDkzyFs = 0;
            iFjwzFs = 0;
            iHgwspzFs = 0;
            iYsfpdklFs = 0;

            dDkzySe = 0;			//代扣完税凭证上面的税额

            dDkzyJe = 0;
            dFjwzJe = 0;
            dFjwzSe = 0;
            dHgwspzJe = 0;
            dHgwspzSe = 0;
            dYsfpdklJe = 0;
            dYsfpdklSe = 0;

            // These totals are the upper bounds used by InternalCheckFJ for rows 2, 5, 7, 8, 9 and
            // 10.
            dDk4Je = 0;
            dDk4Se = 0;
            dDk6Je = 0;
            dDk6Se = 0;
            dFjJe = 0;
            dFjSe = 0;
            dHgSe = 0;
            dYsJe = 0;
            dYsSe = 0;
            dZzsJe = 0;
            dZzsSe = 0;
        }
    }
}
