/*
 * Loads the tax office's check results from XML files in curEnv.HedsjDirectory and turns them into
 * per-category FS, JE and SE totals for the declaration grid. readJHJG and readJHJGToForm both
 * read the newest-listed SB_DKJHJG file (summary) and SB_BDYCJG file (detail rows). Each accepts a
 * file only when its SSQ is the month before curEnv.SBNY or is empty. The summary supplies
 * starting values and qualifying detail rows are added on top; readJHJG writes only the shared
 * fields, while readJHJGToForm writes grid cells, copies them into those fields and sets
 * NeedDownloadJhjg. readDDKQC fills a separate block of cells from SB_DDKQC files,
 * SetFdqCellEnable switches which cells are editable, and IsNewZenmetor checks whether this
 * period's declaration file already exists.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using System.Xml.XPath;
using System.Xml.Serialization;

using Hdsj = Bravotix.Qyd.Data.Hd;

namespace Bravotix.Qyd.Sbxm.Zzs
{
    /// <summary>
    /// 申报项目数据采集界面类
    /// </summary>
    public partial class UserControlJxsemx : UserControl
    {

        #region 附加数据
        //增值税专用发票认证税额
        int iZzsFs = 0;
        /// <summary>
        /// The int and decimal fields in this region are shared by readJHJG, which zeroes all of
        /// them before summing, and readJHJGToForm, which copies them from grid cells. Whichever of
        /// the two ran last decides their values.
        /// </summary>
        decimal dZzsJe = 0;
        decimal dZzsSe = 0;
        //海关完税凭证税额
        int iHgwspzFs = 0;
        /// <summary>
        /// This category keeps only a count and an SE total; the code has no JE field for it.
        /// </summary>
        decimal dHgSe = 0;
        //废旧物资税额
        int iFjwzFs = 0;
        decimal dFjJe = 0;
        decimal dFjSe = 0;
        //运输发票抵扣税额
        int iYsfpdklFs = 0;
        decimal dYsJe = 0;
        decimal dYsSe = 0;
        //海关6%抵扣税额
        int iDk6Fs = 0;
        decimal dDk6Je = 0;
        decimal dDk6Se = 0;
        //海关4%抵扣税额
        int iDk4Fs = 0;
        decimal dDk4Je = 0;
        decimal dDk4Se = 0;
        #endregion

        /// <summary>
        /// Computes the category totals into the fields without touching the grid. The summary file
        /// sets the starting values, then each qualifying detail row adds one to the count and its
        /// amounts to the totals.
        /// </summary>
        private bool readJHJG()
        {
            //局端下载“认证相符的增值税扣税凭证明细表”的数据：
            //同时查询“SB_DKJHJG*.XML”文件和“SB_BDYCJG*.XML”文件,“SB_DKJHJG*.XML”文件是统计数据；
            //“SB_BDYCJG*.XML”文件是详细数据
            Hdsj.SB_DKJHJG curSbDkjhjg = null;
            Hdsj.SB_BDYCJG curSbBdycjg = null;
            // When the receive directory is missing, nothing is read or reset and the fields keep
            // their earlier values.
            if (Directory.Exists(curEnv.HedsjDirectory))
            {
                string queryDkjg = "*SB_DKJHJG*";
                // The pattern matches any file name that contains SB_DKJHJG. GetFiles returns an
                // empty array when nothing matches, so the block below is skipped and curSbDkjhjg
                // stays null.
                string[] alldkjghdsj = Directory.GetFiles(curEnv.HedsjDirectory, queryDkjg);//本期“道口进项监控”信息
                string queryBdyc = "*SB_BDYCJG*";
                string[] allnbyc = Directory.GetFiles(curEnv.HedsjDirectory, queryBdyc);//本期“比对异常清单”信息

                #region 处理“道口进项监控”的数据
                //“道口进项监控”的数据
                if (alldkjghdsj.Length > 0)
                {
                    StreamReader sr = null;
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(Hdsj.SB_DKJHJG));
                        // Only the last path in the array GetFiles returns is read. It is decoded
                        // with Encoding.Default, the system's default code page, rather than being
                        // taken from the XML declaration.
                        sr = new StreamReader(alldkjghdsj[alldkjghdsj.Length - 1], System.Text.Encoding.Default);
                        // If the reader or the deserializer throws, the assignment never happens
                        // and curSbDkjhjg stays null, so the summary section below is skipped.
                        curSbDkjhjg = (Hdsj.SB_DKJHJG)x.Deserialize(sr);
                        x = null;
                    }
                    catch (System.Exception eW)
                    {
                        // The error is logged, signalled with a beep and shown, but not rethrown.
                        // Processing goes on with whatever data the other file gives.
                        StaticLib.WrtieErrorLog(eW.ToString());
                        StaticLib.AlarmingBeep();
                        ErrorMessageBox.Show("99", eW.Message);
                    }
                    finally { if (sr != null) sr.Close(); }
                }
                #endregion

                #region 处理“比对异常清单”的数据
                if (allnbyc.Length > 0)
                {
                    StreamReader sr = null;
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(Hdsj.SB_BDYCJG));
                        // Handled the same way as the summary file: the last listed SB_BDYCJG file
                        // is read, and on failure curSbBdycjg stays null.
                        sr = new StreamReader(allnbyc[allnbyc.Length - 1], System.Text.Encoding.Default);
                        curSbBdycjg = (Hdsj.SB_BDYCJG)x.Deserialize(sr);
                        x = null;
                    }
                    catch (System.Exception eW)
                    {
                        StaticLib.WrtieErrorLog(eW.ToString());
                        StaticLib.AlarmingBeep();
                        ErrorMessageBox.Show("99", eW.Message);
                    }
                    finally { if (sr != null) sr.Close(); }
                }
                #endregion

                #region 计算分析并赋值
                //赋初值
                iZzsFs = 0;
                // All totals are zeroed before summing so that repeated calls do not pile up on
                // earlier results. This reset only runs when the directory exists.
                dZzsJe = 0;
                dZzsSe = 0;
                iHgwspzFs = 0;
                dHgSe = 0;
                iFjwzFs = 0;
                dFjJe = 0;
                dFjSe = 0;
                iYsfpdklFs = 0;
                dYsJe = 0;
                dYsSe = 0;
                iDk6Fs = 0;
                dDk6Je = 0;
                dDk6Se = 0;
                iDk4Fs = 0;
                dDk4Je = 0;
                dDk4Se = 0;

                #region 统计数据
                if (curSbDkjhjg != null)
                {
                    // A summary is used only if its SSQ matches the month before SBNY as yyyyMM,
                    // or is empty. For an SBNY in January, AddMonths(-1) rolls back to December of
                    // the previous year. A mismatched file leaves the totals at zero.
                    if (curSbDkjhjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbDkjhjg.SSQ == "")
                    {
                        //增值税认证情况
                        iZzsFs = StaticLib.ToInt(curSbDkjhjg.ZZS.FS);
                        // FS, JE and SE are converted through ToString before StaticLib.ToInt and
                        // StaticLib.ToDecimal, so the conversion does not depend on their declared
                        // types.
                        dZzsJe = StaticLib.ToDecimal(curSbDkjhjg.ZZS.JE.ToString());
                        dZzsSe = StaticLib.ToDecimal(curSbDkjhjg.ZZS.SE.ToString());
                        //海关完税凭证情况
                        iHgwspzFs = StaticLib.ToInt(curSbDkjhjg.HGWSPZ.FS);
                        dHgSe = StaticLib.ToDecimal(curSbDkjhjg.HGWSPZ.SE.ToString());
                        //废旧物资情况
                        iFjwzFs = StaticLib.ToInt(curSbDkjhjg.FJWZ.FS);
                        dFjJe = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.JE.ToString());
                        dFjSe = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.SE.ToString());
                        //运输发票抵扣情况
                        iYsfpdklFs = StaticLib.ToInt(curSbDkjhjg.HYFP.FS);
                        dYsJe = StaticLib.ToDecimal(curSbDkjhjg.HYFP.JE.ToString());
                        dYsSe = StaticLib.ToDecimal(curSbDkjhjg.HYFP.SE.ToString());
                        //海关6%扣税凭证抵扣情况
                        iDk6Fs = StaticLib.ToInt(curSbDkjhjg.DKFP6.FS);
                        dDk6Je = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.JE.ToString());
                        dDk6Se = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.SE.ToString());
                        //海关4%扣税凭证抵扣情况
                        iDk4Fs = StaticLib.ToInt(curSbDkjhjg.DKFP4.FS);
                        dDk4Je = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.JE.ToString());
                        dDk4Se = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.SE.ToString());
                    }
                }
                #endregion

                #region 详细数据
                if (curSbBdycjg != null)
                {
                    // The detail file's period is checked on its own, so it can be used even when
                    // the summary was rejected, and the other way round.
                    if (curSbBdycjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbBdycjg.SSQ == "")
                    {
                        #region 增值税抵扣联
                        // Detail rows add on top of the summary values set above. For example, a
                        // summary FS of 3 plus two qualifying rows gives iZzsFs = 5.
                        if (curSbBdycjg.ZZSMX != null && curSbBdycjg.ZZSMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.ZZSMX.Length; i++)
                            {
                                // Rows with no DKBZ are skipped before any string call on it is
                                // made.
                                if (curSbBdycjg.ZZSMX[i].DKBZ == null)
                                    continue;
                                // A row counts when DKBZ, upper-cased and trimmed, equals "Y" and
                                // LB, trimmed, is not "1". So " y " qualifies, but a row whose LB
                                // is " 1 " does not.
                                if (curSbBdycjg.ZZSMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.ZZSMX[i].LB.Trim() != "1")
                                {
                                    iZzsFs += 1;
                                    dZzsJe += StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].JE);
                                    dZzsSe += StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].SE);
                                }
                            }
                        }
                        #endregion

                        #region 海关完税凭证
                        if (curSbBdycjg.HGWSPZMX != null && curSbBdycjg.HGWSPZMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.HGWSPZMX.Length; i++)
                            {
                                if (curSbBdycjg.HGWSPZMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.HGWSPZMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.HGWSPZMX[i].LB.Trim() != "1")
                                {
                                    iHgwspzFs += 1;
                                    // Only the count and SE are summed for customs rows, matching
                                    // the fields this category has.
                                    dHgSe += StaticLib.ToDecimal(curSbBdycjg.HGWSPZMX[i].SE);
                                }
                            }
                        }
                        #endregion

                        #region 废旧物资清单
                        if (curSbBdycjg.FJWZMX != null && curSbBdycjg.FJWZMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.FJWZMX.Length; i++)
                            {
                                if (curSbBdycjg.FJWZMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.FJWZMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.FJWZMX[i].LB.Trim() != "1")
                                {
                                    iFjwzFs += 1;
                                    // For this category the amounts come from FPJE and JSDKSE
                                    // rather than from JE and SE.
                                    dFjJe += StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].FPJE);
                                    dFjSe += StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].JSDKSE);
                                }
                            }
                        }
                        #endregion
                        #region 货运发票抵扣联
                        if (curSbBdycjg.HYFPMX != null && curSbBdycjg.HYFPMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.HYFPMX.Length; i++)
                            {
                                if (curSbBdycjg.HYFPMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.HYFPMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.HYFPMX[i].LB.Trim() != "1")
                                {
                                    iYsfpdklFs += 1;
                                    // Freight rows use YXDKYFJE as the amount and JXSE as the tax.
                                    dYsJe += StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].YXDKYFJE);
                                    dYsSe += StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].JXSE);
                                }
                            }
                        }
                        #endregion


                    }
                }
                #endregion

                #endregion
            }
            else
                return true;
            // Every path returns true, so callers cannot tell from the result whether a file
            // failed to load.
            return true;
        }
        #region 读取进项核对结果并填写到界面
        /// <summary>
        /// Does the same reading and period checks as readJHJG, but writes the results into grid
        /// cells and copies the qualifying totals back into the shared fields. Rows with DKBZ "N"
        /// are summed into a separate set of cells.
        /// </summary>
        private bool readJHJGToForm()
        {
            // Download is assumed to be needed until both files below prove to be for the current
            // period. The flag is cleared in one place only.
            NeedDownloadJhjg = true;

            //局端下载“认证相符的增值税扣税凭证明细表”的数据：
            //同时查询“SB_DKJHJG*.XML”文件和“SB_BDYCJG*.XML”文件,“SB_DKJHJG*.XML”文件是统计数据；
            //“SB_BDYCJG*.XML”文件是详细数据
            Hdsj.SB_DKJHJG curSbDkjhjg = null;
            Hdsj.SB_BDYCJG curSbBdycjg = null;
            if (Directory.Exists(curEnv.HedsjDirectory))
            {
                string queryDkjg = "*SB_DKJHJG*";
                string[] alldkjghdsj = Directory.GetFiles(curEnv.HedsjDirectory, queryDkjg);//本期“道口进项监控”信息
                string queryBdyc = "*SB_BDYCJG*";
                string[] allnbyc = Directory.GetFiles(curEnv.HedsjDirectory, queryBdyc);//本期“比对异常清单”信息

                #region 处理“道口进项监控”的数据
                //“道口进项监控”的数据
                if (alldkjghdsj.Length > 0)
                {
                    StreamReader sr = null;
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(Hdsj.SB_DKJHJG));
                        sr = new StreamReader(alldkjghdsj[alldkjghdsj.Length - 1], System.Text.Encoding.Default);
                        curSbDkjhjg = (Hdsj.SB_DKJHJG)x.Deserialize(sr);
                        x = null;
                    }
                    catch (System.Exception eW)
                    {
                        StaticLib.WrtieErrorLog(eW.ToString());
                        StaticLib.AlarmingBeep();
                        ErrorMessageBox.Show("99", eW.Message);
                    }
                    finally { if (sr != null) sr.Close(); }
                }
                #endregion

                #region 处理“比对异常清单”的数据
                if (allnbyc.Length > 0)
                {
                    StreamReader sr = null;
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(Hdsj.SB_BDYCJG));
                        sr = new StreamReader(allnbyc[allnbyc.Length - 1], System.Text.Encoding.Default);
                        curSbBdycjg = (Hdsj.SB_BDYCJG)x.Deserialize(sr);
                        x = null;
                    }
                    catch (System.Exception eW)
                    {
                        StaticLib.WrtieErrorLog(eW.ToString());
                        StaticLib.AlarmingBeep();
                        ErrorMessageBox.Show("99", eW.Message);
                    }
                    finally { if (sr != null) sr.Close(); }
                }
                #endregion

                #region 计算分析并赋值
                //赋初值
                cellFS2.Value = 0;
                // The cells summed into below are zeroed first, so the detail loops start from
                // zero when no summary applies.
                cellJE2.Value = 0;
                cellSE2.Value = 0;

                cellFS5.Value = 0;
                cellJE5.Value = 0;
                cellSE5.Value = 0;

                cellFS7.Value = 0;
                cellJE7.Value = 0;
                cellSE7.Value = 0;

                cellFS8.Value = 0;
                cellJE8.Value = 0;
                cellSE8.Value = 0;

                cellFS32.Value = 0;
                cellJE32.Value = 0;
                cellSE32.Value = 0;

                cellFS37.Value = 0;
                cellJE37.Value = 0;
                cellSE37.Value = 0;

                cellFS45.Value = 0;
                cellJE45.Value = 0;
                cellSE45.Value = 0;

                cellFS49.Value = 0;
                cellJE49.Value = 0;
                cellSE49.Value = 0;

                //统计数据和详细数据都属本期时，无需再下载
                if (curSbDkjhjg != null)
                {
                    // NeedDownloadJhjg becomes false only when both files loaded and both pass the
                    // period check. One missing, unreadable or out-of-period file leaves it true.
                    if (curSbDkjhjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbDkjhjg.SSQ == "")
                    {
                        if (curSbBdycjg != null)
                        {
                            if (curSbBdycjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbBdycjg.SSQ == "")
                                NeedDownloadJhjg = false;
                        }
                    }
                }

                #region 统计数据
                if (curSbDkjhjg != null)
                {
                    if (curSbDkjhjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbDkjhjg.SSQ == "")
                    {
                        //增值税认证情况
                        cellFS2.Value = StaticLib.ToDecimal(curSbDkjhjg.ZZS.FS.ToString());
                        cellJE2.Value = StaticLib.ToDecimal(curSbDkjhjg.ZZS.JE.ToString());
                        cellSE2.Value = StaticLib.ToDecimal(curSbDkjhjg.ZZS.SE.ToString());
                        // After each group of cells is set from the summary, its fields are taken
                        // from the same cells, so the fields match what the grid shows.
                        iZzsFs = (int)cellFS2.Value;
                        dZzsJe = (decimal)cellJE2.Value;
                        dZzsSe = (decimal)cellSE2.Value;

                        //海关完税凭证情况
                        cellFS5.Value = StaticLib.ToDecimal(curSbDkjhjg.HGWSPZ.FS.ToString());
                        // No JE is set for customs receipts, so cellJE5 keeps the zero from the
                        // reset.
                        cellSE5.Value = StaticLib.ToDecimal(curSbDkjhjg.HGWSPZ.SE.ToString());
                        iHgwspzFs = (int)cellFS5.Value;
                        dHgSe = StaticLib.ToDecimal(curSbDkjhjg.HGWSPZ.SE.ToString());

                        //废旧物资情况
                        cellFS7.Value = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.FS.ToString());
                        cellJE7.Value = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.JE.ToString());
                        cellSE7.Value = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.SE.ToString());
                        iFjwzFs = (int)cellFS7.Value;
                        dFjJe = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.JE.ToString());
                        dFjSe = StaticLib.ToDecimal(curSbDkjhjg.FJWZ.SE.ToString());

                        //运输发票抵扣情况
                        cellFS8.Value = StaticLib.ToDecimal(curSbDkjhjg.HYFP.FS.ToString());
                        cellJE8.Value = StaticLib.ToDecimal(curSbDkjhjg.HYFP.JE.ToString());
                        cellSE8.Value = StaticLib.ToDecimal(curSbDkjhjg.HYFP.SE.ToString());
                        iYsfpdklFs = (int)cellFS8.Value;
                        dYsJe = StaticLib.ToDecimal(curSbDkjhjg.HYFP.JE.ToString());
                        dYsSe = StaticLib.ToDecimal(curSbDkjhjg.HYFP.SE.ToString());

                        //海关6%扣税凭证抵扣情况
                        cellFS9.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.FS.ToString());
                        // Rows 9 and 10 are filled only from the summary. No detail loop below
                        // adds to them.
                        cellJE9.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.JE.ToString());
                        cellSE9.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.SE.ToString());
                        iDk6Fs = (int)cellFS9.Value;
                        dDk6Je = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.JE.ToString());
                        dDk6Se = StaticLib.ToDecimal(curSbDkjhjg.DKFP6.SE.ToString());

                        //海关4%扣税凭证抵扣情况
                        cellFS10.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.FS.ToString());
                        cellJE10.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.JE.ToString());
                        cellSE10.Value = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.SE.ToString());
                        iDk4Fs = (int)cellFS10.Value;
                        dDk4Je = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.JE.ToString());
                        dDk4Se = StaticLib.ToDecimal(curSbDkjhjg.DKFP4.SE.ToString());
                    }
                }
                #endregion

                #region 详细数据
                if (curSbBdycjg != null)
                {
                    if (curSbBdycjg.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || curSbBdycjg.SSQ == "")
                    {
                        #region 增值税抵扣联
                        // Detail rows add on top of the summary cells. "Y" rows go to rows 2, 5, 7
                        // and 8, "N" rows go to rows 32, 37, 45 and 49, and any other DKBZ value
                        // is ignored. Rows with LB "1" are excluded in both cases.
                        if (curSbBdycjg.ZZSMX != null && curSbBdycjg.ZZSMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.ZZSMX.Length; i++)
                            {
                                if (curSbBdycjg.ZZSMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.ZZSMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.ZZSMX[i].LB.Trim() != "1")
                                {
                                    cellFS2.Value = cellFS2.Value + 1;
                                    cellJE2.Value = cellJE2.Value + StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].JE);
                                    cellSE2.Value = cellSE2.Value + StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].SE);

                                    // The fields are copied again after every added row, so once
                                    // the loop ends they hold the final cell totals.
                                    iZzsFs = (int)cellFS2.Value;
                                    dZzsJe = (decimal)cellJE2.Value;
                                    dZzsSe = (decimal)cellSE2.Value;
                                }
                                // "N" rows are counted only in row 32, never in the fields, so
                                // readJHJG's totals leave them out.
                                if (curSbBdycjg.ZZSMX[i].DKBZ.ToUpper().Trim() == "N" && curSbBdycjg.ZZSMX[i].LB.Trim() != "1")
                                {
                                    cellFS32.Value = cellFS32.Value + 1;
                                    cellJE32.Value = cellJE32.Value + StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].JE);
                                    cellSE32.Value = cellSE32.Value + StaticLib.ToDecimal(curSbBdycjg.ZZSMX[i].SE);
                                }
                            }
                        }
                        #endregion

                        #region 海关完税凭证
                        if (curSbBdycjg.HGWSPZMX != null && curSbBdycjg.HGWSPZMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.HGWSPZMX.Length; i++)
                            {
                                if (curSbBdycjg.HGWSPZMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.HGWSPZMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.HGWSPZMX[i].LB.Trim() != "1")
                                {
                                    cellFS5.Value = cellFS5.Value + 1;
                                    cellSE5.Value = cellSE5.Value + StaticLib.ToDecimal(curSbBdycjg.HGWSPZMX[i].SE);

                                    // The customs fields mirror cells FS5 and SE5 after each
                                    // qualifying row.
                                    iHgwspzFs = (int)cellFS5.Value;
                                    dHgSe = (decimal)cellSE5.Value;
                                }
                                if (curSbBdycjg.HGWSPZMX[i].DKBZ.ToUpper().Trim() == "N" && curSbBdycjg.HGWSPZMX[i].LB.Trim() != "1")
                                {
                                    // "N" customs rows add only a count and SE to row 37.
                                    cellFS37.Value = cellFS37.Value + 1;
                                    cellSE37.Value = cellSE37.Value + StaticLib.ToDecimal(curSbBdycjg.HGWSPZMX[i].SE);
                                }
                            }
                        }
                        #endregion

                        #region 废旧物资清单
                        if (curSbBdycjg.FJWZMX != null && curSbBdycjg.FJWZMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.FJWZMX.Length; i++)
                            {
                                if (curSbBdycjg.FJWZMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.FJWZMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.FJWZMX[i].LB.Trim() != "1")
                                {
                                    cellFS7.Value = cellFS7.Value + 1;
                                    // As in readJHJG, FPJE and JSDKSE feed the amount and tax
                                    // cells for these rows.
                                    cellJE7.Value = cellJE7.Value + StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].FPJE);
                                    cellSE7.Value = cellSE7.Value + StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].JSDKSE);

                                    iFjwzFs = (int)cellFS7.Value;
                                    dFjJe = (decimal)cellJE7.Value;
                                    dFjSe = (decimal)cellSE7.Value;
                                }
                                if (curSbBdycjg.FJWZMX[i].DKBZ.ToUpper().Trim() == "N" && curSbBdycjg.FJWZMX[i].LB.Trim() != "1")
                                {
                                    cellFS45.Value = cellFS45.Value + 1;
                                    // Rejected rows in this category go to row 45, using the same
                                    // FPJE and JSDKSE columns.
                                    cellJE45.Value = cellJE45.Value + StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].FPJE);
                                    cellSE45.Value = cellSE45.Value + StaticLib.ToDecimal(curSbBdycjg.FJWZMX[i].JSDKSE);
                                }
                            }
                        }
                        #endregion
                        #region 货运发票抵扣联
                        if (curSbBdycjg.HYFPMX != null && curSbBdycjg.HYFPMX.Length > 0)
                        {
                            for (int i = 0; i < curSbBdycjg.HYFPMX.Length; i++)
                            {
                                if (curSbBdycjg.HYFPMX[i].DKBZ == null)
                                    continue;
                                if (curSbBdycjg.HYFPMX[i].DKBZ.ToUpper().Trim() == "Y" && curSbBdycjg.HYFPMX[i].LB.Trim() != "1")
                                {
                                    cellFS8.Value = cellFS8.Value + 1;
                                    // Freight "Y" rows add YXDKYFJE and JXSE to row 8 and to the
                                    // freight fields.
                                    cellJE8.Value = cellJE8.Value + StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].YXDKYFJE);
                                    cellSE8.Value = cellSE8.Value + StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].JXSE);

                                    iYsfpdklFs = (int)cellFS8.Value;
                                    dYsJe = (decimal)cellJE8.Value;
                                    dYsSe = (decimal)cellSE8.Value;
                                }
                                if (curSbBdycjg.HYFPMX[i].DKBZ.ToUpper().Trim() == "N" && curSbBdycjg.HYFPMX[i].LB.Trim() != "1")
                                {
                                    cellFS49.Value = cellFS49.Value + 1;
                                    // Freight "N" rows go to row 49.
                                    cellJE49.Value = cellJE49.Value + StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].YXDKYFJE);
                                    cellSE49.Value = cellSE49.Value + StaticLib.ToDecimal(curSbBdycjg.HYFPMX[i].JXSE);
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                #endregion
            }
            else
            {
                //校验中心数据接收目录不存在 ,则清空相关栏位的值
                cellSE5.Value = 0;
                // With no receive directory, only SE cells 5, 7, 8, 9 and 10 are cleared. FS, JE
                // and the "N" rows keep their values, and NeedDownloadJhjg stays true.
                cellSE7.Value = 0;
                cellSE8.Value = 0;
                cellSE9.Value = 0;
                cellSE10.Value = 0;
                return true;
            }
            // Every path returns true here as well; failures surface only as the error message and
            // the flag.
            return true;
        }
        #endregion
        #region 读取本月抵扣情况。
        /// <summary>
        /// Fills cell rows 30, 35, 39, 43, 47, 51 and 55 from the last listed SB_DDKQC file. It
        /// returns true when those cells are filled or the directory is missing. It returns false
        /// when no file exists, the file fails to load, or its period does not match.
        /// </summary>
        private bool readDDKQC()
        {
            //局端下载“抵扣情况”的数据
            string queryXml = "*SB_DDKQC*";
            if (Directory.Exists(curEnv.HedsjDirectory))
            {
                string[] allhssds = Directory.GetFiles(curEnv.HedsjDirectory, queryXml);
                // This default instance is replaced by the deserialized object; if no file is
                // found it is never used.
                Hdsj.SB_DDKQC ddkqc = new Hdsj.SB_DDKQC();
                if (allhssds.Length > 0)
                {
                    try
                    {
                        XmlSerializer x = new XmlSerializer((ddkqc).GetType());
                        // As in the other readers, the last path GetFiles returns is the one read,
                        // decoded with Encoding.Default.
                        StreamReader sr = new StreamReader(allhssds[allhssds.Length - 1], System.Text.Encoding.Default);
                        ddkqc = (Hdsj.SB_DDKQC)x.Deserialize(sr);
                        x = null;
                        sr.Close();
                    }
                    catch (System.Exception eR)
                    {
                        // Unlike the other readers, this error is not written to the log; the full
                        // exception text is shown and the method stops with false.
                        StaticLib.AlarmingBeep();
                        ErrorMessageBox.Show("99", eR.ToString());
                        return false;
                    }
                    // Same period rule as the other readers. A file for another month skips the
                    // assignments and falls through to return false.
                    if (ddkqc.SSQ == curEnv.SBNY.AddMonths(-1).ToString("yyyyMM") || ddkqc.SSQ == "")
                    {
                        // Each source category maps to one row, which gets its FS, JE and SE:
                        // WQDJHJG to 30, HGWSPZ to 35, NCPSGPZ to 39, FJWZ to 43, HWYS to 47, FP6
                        // to 51 and FP4 to 55.
                        cellFS30.Value = StaticLib.ToDecimal(ddkqc.WQDJHJG.FS.ToString());
                        cellJE30.Value = StaticLib.ToDecimal(ddkqc.WQDJHJG.JE.ToString());
                        cellSE30.Value = StaticLib.ToDecimal(ddkqc.WQDJHJG.SE.ToString());
                        cellFS35.Value = StaticLib.ToDecimal(ddkqc.HGWSPZ.FS.ToString());
                        cellJE35.Value = StaticLib.ToDecimal(ddkqc.HGWSPZ.JE.ToString());
                        cellSE35.Value = StaticLib.ToDecimal(ddkqc.HGWSPZ.SE.ToString());
                        cellFS39.Value = StaticLib.ToDecimal(ddkqc.NCPSGPZ.FS.ToString());
                        cellJE39.Value = StaticLib.ToDecimal(ddkqc.NCPSGPZ.JE.ToString());
                        cellSE39.Value = StaticLib.ToDecimal(ddkqc.NCPSGPZ.SE.ToString());
                        cellFS43.Value = StaticLib.ToDecimal(ddkqc.FJWZ.FS.ToString());
                        cellJE43.Value = StaticLib.ToDecimal(ddkqc.FJWZ.JE.ToString());
                        cellSE43.Value = StaticLib.ToDecimal(ddkqc.FJWZ.SE.ToString());
                        cellFS47.Value = StaticLib.ToDecimal(ddkqc.HWYS.FS.ToString());
                        cellJE47.Value = StaticLib.ToDecimal(ddkqc.HWYS.JE.ToString());
                        cellSE47.Value = StaticLib.ToDecimal(ddkqc.HWYS.SE.ToString());
                        cellFS51.Value = StaticLib.ToDecimal(ddkqc.FP6.FS.ToString());
                        cellJE51.Value = StaticLib.ToDecimal(ddkqc.FP6.JE.ToString());
                        cellSE51.Value = StaticLib.ToDecimal(ddkqc.FP6.SE.ToString());
                        cellFS55.Value = StaticLib.ToDecimal(ddkqc.FP4.FS.ToString());
                        cellJE55.Value = StaticLib.ToDecimal(ddkqc.FP4.JE.ToString());
                        cellSE55.Value = StaticLib.ToDecimal(ddkqc.FP4.SE.ToString());
                        return true;
                    }
                }
            }
            else
            {
                //校验中心数据接收目录不存在 ,则清空相关栏位的值
                cellSE5.Value = 0;
                // With no directory, this method clears the same SE cells as readJHJGToForm, not
                // the rows it fills itself, and reports true.
                cellSE7.Value = 0;
                cellSE8.Value = 0;
                cellSE9.Value = 0;
                cellSE10.Value = 0;
                return true;
            }
            // Reached when no SB_DDKQC file exists or the file's period does not match.
            return false;
        }
        #endregion
        #region 设置附道期界面可编辑此案
        /// <summary>
        /// 是否附道期，附道期才可填写，不是附道期只读
        /// </summary>
        /// <param name="isfudanqi"></param>
        private void SetFdqCellEnable(bool isfudanqi)
        {
            // Row 1 works the opposite way from every other row listed: with isfudanqi true, row 1
            // becomes read-only and rows 2 and 31 to 57 below become editable. With false, only
            // row 1 is editable.
            cellFS1.ReadOnly = isfudanqi;
            cellJE1.ReadOnly = isfudanqi;
            cellSE1.ReadOnly = isfudanqi;
            // Row 2 is also the row readJHJGToForm fills, so in the period where it is editable,
            // hand edits can be overwritten by the next reload.
            cellFS2.ReadOnly = !isfudanqi;
            cellJE2.ReadOnly = !isfudanqi;
            cellSE2.ReadOnly = !isfudanqi;
            // The rows come in pairs (31/32, 36/37, 40/41, 44/45, 48/49, 52/53, 56/57). The second
            // row of each of the first four pairs is where readJHJGToForm puts its "N" rows.
            cellFS31.ReadOnly = !isfudanqi;
            cellJE31.ReadOnly = !isfudanqi;
            cellSE31.ReadOnly = !isfudanqi;
            cellFS32.ReadOnly = !isfudanqi;
            cellJE32.ReadOnly = !isfudanqi;
            cellSE32.ReadOnly = !isfudanqi;
            cellFS36.ReadOnly = !isfudanqi;
            cellJE36.ReadOnly = !isfudanqi;
            cellSE36.ReadOnly = !isfudanqi;
            cellFS37.ReadOnly = !isfudanqi;
            cellJE37.ReadOnly = !isfudanqi;
            cellSE37.ReadOnly = !isfudanqi;
            cellFS40.ReadOnly = !isfudanqi;
            cellJE40.ReadOnly = !isfudanqi;
            cellSE40.ReadOnly = !isfudanqi;
            cellFS41.ReadOnly = !isfudanqi;
            cellJE41.ReadOnly = !isfudanqi;
            cellSE41.ReadOnly = !isfudanqi;
            cellFS44.ReadOnly = !isfudanqi;
            cellJE44.ReadOnly = !isfudanqi;
            cellSE44.ReadOnly = !isfudanqi;
            cellFS45.ReadOnly = !isfudanqi;
            cellJE45.ReadOnly = !isfudanqi;
            cellSE45.ReadOnly = !isfudanqi;
            cellFS48.ReadOnly = !isfudanqi;
            cellJE48.ReadOnly = !isfudanqi;
            cellSE48.ReadOnly = !isfudanqi;
            cellFS49.ReadOnly = !isfudanqi;
            cellJE49.ReadOnly = !isfudanqi;
            cellSE49.ReadOnly = !isfudanqi;
            cellFS52.ReadOnly = !isfudanqi;
            cellJE52.ReadOnly = !isfudanqi;
            cellSE52.ReadOnly = !isfudanqi;
            cellFS53.ReadOnly = !isfudanqi;
            cellJE53.ReadOnly = !isfudanqi;
            cellSE53.ReadOnly = !isfudanqi;
            cellFS56.ReadOnly = !isfudanqi;
            cellJE56.ReadOnly = !isfudanqi;
            cellSE56.ReadOnly = !isfudanqi;
            cellFS57.ReadOnly = !isfudanqi;
            cellJE57.ReadOnly = !isfudanqi;
            cellSE57.ReadOnly = !isfudanqi;
        }
        #endregion
        #region 判断申报表是否已存在
        /// <summary>
        /// Returns true when this period's declaration file is not yet in curEnv.ToSendDirectory,
        /// and false when it already exists.
        /// </summary>
        private bool IsNewZenmetor()
        {
            bool flag = false;
            string strPath = curEnv.ToSendDirectory;
            // The file name joins "SB0_", curEnv.Dzbszhh, "_SB001_SB001_" and SBNY as yyyyMM with
            // ".xml", so each declaration month maps to exactly one file name.
            string zenmetorFile = Path.Combine(strPath, "SB0_" + curEnv.Dzbszhh + "_SB001_SB001_" + curEnv.SBNY.ToString("yyyyMM") + ".xml");
            if (!File.Exists(zenmetorFile))
                flag = true;
            // flag starts false and is set true only when File.Exists reports no file at that
            // path.
            return flag;
        }
        #endregion
       
    }
}
