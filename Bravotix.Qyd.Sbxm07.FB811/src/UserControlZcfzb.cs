/*
 * Manages the FB811 balance-sheet entry grid. The grid is a set of EditBox cells in panelContent
 * named cellNcsN for start-of-year values and cellQmsN for period-end values, and GetEditBox finds
 * them by name. On load, every cell is wired for arrow, Enter and Tab navigation and for
 * Validated; an edited cell runs Calculate, which rebuilds the subtotal rows in dependency order,
 * and greys the CA signature. GetZCFZB, SetZCFZB and SetNcs map the cells to and from a 103-entry
 * ZcfzbRow array. Check writes sign, balance and month-to-month findings into the parent form's
 * lists, and the print methods render the whole control through a ContainerPrintLink.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.FB811
{
    /// <summary>
    /// 资产负债表申报明细界面
    /// </summary>
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        /// <summary>
        /// 申报主区域的预览，用串印方式  ContainerPrintLink
        /// </summary>
        public void PrintPreview()
        {
            // The saved page setup is keyed by the report code "FB811" together with the current
            // account directory, so each account keeps its own settings.
            string user = NsrEnvironment.AccountDirectory;
            // ZenmetorPageSetup applies any stored settings to printingSystem before the defaults
            // below are considered.
            FormZenmetorPageSetup formPrint = new FormZenmetorPageSetup("FB811", user);
            formPrint.ZenmetorPageSetup(ref this.printingSystem);

            // The defaults are used only when no saved configuration exists for this report and
            // account, so user settings are never overwritten here.
            if (!formPrint.ExistConfig)
            {
                //纸质表格中的 底部边距要设置为0（原因，显示的申报界面的行数与打印后的页数以及每页的行数不一致，预览界面会有行偏移的情况）
                printingSystem.PageSettings.TopMargin = 2;
                // A zero bottom margin is kept so that the page breaks line up with the rows shown
                // on screen, as the note above explains.
                printingSystem.PageSettings.BottomMargin = 0; 
                printingSystem.PageSettings.LeftMargin = 1;
                printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = false;
            }

            // The link renders this control itself, not a separate report, so whatever is on
            // screen, including read-only colours, is what gets printed.
            ContainerPrintLink print = new ContainerPrintLink(printingSystem);

            // The drawing area follows the control's current size, so resizing the control changes
            // what is captured on the page.
            print.DrawAreaSize = new Size(this.Width + 4, this.Height); //宽度比本身宽了 4
            print.Container = this; //绘图的领域容器
            print.ContainerTopLeft = new Point(0, 0);   //生成图片的左上角坐标
            print.PrintPreview(this);
        }

        /// <summary>
        /// 申报主区域的打印，用串印方式  ContainerPrintLink
        /// </summary>
        public void Print()
        {
            //不需要再次设置相关参数。一次性设置已经在预览时完成
            string user = NsrEnvironment.AccountDirectory;
            // The same report code and account directory as PrintPreview, so printing picks up the
            // settings saved through PageSetup or preview.
            FormZenmetorPageSetup formPrint = new FormZenmetorPageSetup("FB811", user);
            formPrint.ZenmetorPageSetup(ref printingSystem);

            ContainerPrintLink print = new ContainerPrintLink(printingSystem);

            print.DrawAreaSize = new Size(this.Width + 4, this.Height); //宽度比本身宽了 4
            print.Container = this; //绘图的领域容器
            print.ContainerTopLeft = new Point(0, 0);   //生成图片的左上角坐标
            print.Print();
        }

        /// <summary>
        /// 申报页面设置
        /// </summary>
        public void PageSetup()
        {
            // Only opens the setup dialog. The stored result is read the next time PrintPreview or
            // Print builds its own FormZenmetorPageSetup.
            string user = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup formPrint = new FormZenmetorPageSetup("FB811", user);

            formPrint.ShowDialog();
        }

        private void UserControlZcfzb_Load(object sender, EventArgs e)
        {
            // Runs first because it builds sortedList and attaches the key and Validated handlers
            // that the navigation and recalculation depend on.
            SetControlParam();

            //单位名称
            labelBZDW.Text = NsrEnvironment.Nsrmc;
            labelBZDW.ForeColor = SbxmBase.TitleForColor;

            // 资产负债表的页面设置委托给了底层，不需考虑打印机的因素。
            this.printingSystem.PageSettings.PaperKind = PaperKind.A4; 
            // Paper size and orientation are fixed here at load; PrintPreview may later replace
            // them with a saved page setup.
            this.printingSystem.PageSettings.Landscape = false;

            // imgGround is optional; without it the control keeps the background colour set by
            // SetControlParam.
            if (imgGround != null)
                this.BackgroundImage = imgGround;
            panelContent.BackColor = colorGround;
        }



        /////////////////////////////////////////////////

        //以下区域为和申报板块密切相关的代码//

        #region 和申报板块密切相关的代码
        ////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 加载申报表控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base loading runs before the read-only rules below so that these rules are the
            // last to decide each cell's state.
            base.LoadZenmetorControl();

            // Each cell name is split after its seven-character prefix, so cellQms50_1 yields
            // "50_1" and cellNcs7 yields "7".
            foreach (Control  control in  panelContent.Controls)
            {
                if (control is EditBox)
                {
                    //合计行为计算值，只读；浏览状态下全部只读
                    string val = control.Name.Substring(7);
                    bool isReadOnly = false;
                    // The listed rows are exactly the ones Calculate overwrites, so users cannot
                    // type into a subtotal that would be replaced on the next validation. In the
                    // assist folder every cell is locked.
                    if (
                        (
                            NsrEnvironment.CurFolder == FolderType.FFOLDERASSIST ||
                            val == "7" ||
                            val == "20" ||
                            val == "26" ||
                            val == "35" ||
                            val == "40" ||
                            val == "50" ||
                            val == "70" ||
                            val == "80" ||
                            val == "90" ||
                            val == "96" ||
                            val == "100"
                        )
                    )
                    {
                        isReadOnly = true;
                    }
                    else
                    {
                        isReadOnly = false;
                    }


                    (control as EditBox).ReadOnly = isReadOnly;
                    // The colour follows the read-only flag, so a locked cell is visibly greyed
                    // and an editable one is white.
                    control.BackColor = isReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                }
                else if (control is DateTimePicker)
                {
                    //资产负债表的所属期是锁定控件
                    control.Enabled = NsrEnvironment.CurFolder == FolderType.FFOLDERBASIX;
                    // The period picker can be edited only in the FFOLDERBASIX folder; in any
                    // other folder it is disabled and greyed.
                    control.BackColor = control.Enabled ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                }
            }

            //公共区域的年初数控件需为只读
            cellNcs50_1.ReadOnly = true;
            // These three start-of-year cells stay locked whatever the folder, matching
            // SetCellValue, which never writes start-of-year values into the 50_x rows.
            cellNcs50_2.ReadOnly = true;
            cellNcs50_3.ReadOnly = true;

            cellNcs50_1.BackColor = SbxmBase.InActiveTextBoxBackColor;
            cellNcs50_2.BackColor = SbxmBase.InActiveTextBoxBackColor;
            cellNcs50_3.BackColor = SbxmBase.InActiveTextBoxBackColor;
        }

        #endregion
        /////////////////////////////////////////////////

        public void Calculate()
        {
            // A pending change to the period is handled before the totals are rebuilt.
            if (isSsqModified)
            {
                dateTimePickerSsq_Leave(null, null);
            }

            // Row 7 is row 4 minus row 6. It is computed first because row 20 adds it in.
            cellQms7.Value = cellQms4.Value - cellQms6.Value;
            cellNcs7.Value = cellNcs4.Value - cellNcs6.Value;

            // Row 20 adds rows 1, 2, 3, 7, 8, 9, 10 and 14 to 19. Rows 4 to 6 enter only through
            // row 7, and rows 11 to 13 are left out.
            cellQms20.Value = cellQms1.Value + cellQms2.Value + cellQms3.Value +
                    cellQms7.Value +
                    cellQms8.Value + cellQms9.Value +
                    cellQms10.Value + cellQms14.Value +
                    cellQms15.Value + cellQms16.Value +
                    cellQms17.Value + cellQms18.Value + cellQms19.Value;

            cellNcs20.Value = cellNcs1.Value + cellNcs2.Value + cellNcs3.Value +
                                cellNcs7.Value +
                                cellNcs8.Value + cellNcs9.Value +
                                cellNcs10.Value + cellNcs14.Value +
                                cellNcs15.Value + cellNcs16.Value +
                                cellNcs17.Value + cellNcs18.Value + cellNcs19.Value;

            // Row 26 is row 24 minus row 25, and it has to be ready before the row 35 loop
            // includes it.
            cellQms26.Value = cellQms24.Value - cellQms25.Value;
            cellNcs26.Value = cellNcs24.Value - cellNcs25.Value;

            // Row 35 is reset to zero before the loop, because the loop adds into it and would
            // otherwise build on the previous total.
            cellQms35.Value = 0;
            cellNcs35.Value = 0;

            // Rows 26 to 34 inclusive; for example, with row 26 = 80 and rows 27 to 34 each 5, row
            // 35 = 80 + 8 × 5 = 120.
            for (int i1 = 26; i1 <= 34; i1++)
            {

                cellQms35.Value += GetEditBox("cellQms", i1.ToString()).Value;
                cellNcs35.Value += GetEditBox("cellNcs", i1.ToString()).Value;

            }

            // Row 40 sums rows 36 to 39. Like row 35, it must be final before the asset total
            // below.
            cellQms40.Value = cellQms36.Value + cellQms37.Value +
                                cellQms38.Value + cellQms39.Value;
            cellNcs40.Value = cellNcs36.Value + cellNcs37.Value +
                                cellNcs38.Value + cellNcs39.Value;

            // Row 50, the asset total, takes the subtotals 20, 35 and 40 together with the loose
            // rows 21 to 23 and 41 to 49, so every one of those must already be computed.
            cellQms50.Value = cellQms20.Value +
                              cellQms21.Value +
                              cellQms22.Value +
                              cellQms23.Value +
                              cellQms35.Value +
                              cellQms40.Value +
                              cellQms41.Value +
                              cellQms42.Value +
                              cellQms43.Value +
                              cellQms44.Value +
                              cellQms45.Value +
                              cellQms46.Value +
                              cellQms47.Value +
                              cellQms48.Value +
                              cellQms49.Value;

            cellNcs50.Value = cellNcs20.Value +
                              cellNcs21.Value +
                              cellNcs22.Value +
                              cellNcs23.Value +
                              cellNcs35.Value +
                              cellNcs40.Value +
                              cellNcs41.Value +
                              cellNcs42.Value +
                              cellNcs43.Value +
                              cellNcs44.Value +
                              cellNcs45.Value +
                              cellNcs46.Value +
                              cellNcs47.Value +
                              cellNcs48.Value +
                              cellNcs49.Value;

            // Row 70 is also an accumulator and starts from zero on every call.
            cellQms70.Value = 0;
            cellNcs70.Value = 0;

            for (int i2 = 51; i2 <= 69; i2++)
            {

                // Rows 55 and 56 are left out of the row 70 sum; row 70 adds 17 of the 19 rows
                // from 51 to 69.
                if (i2 == 55 || i2 == 56) continue;

                cellQms70.Value += GetEditBox("cellQms", i2.ToString()).Value;
                cellNcs70.Value += GetEditBox("cellNcs", i2.ToString()).Value;

            }

            // Row 80 sums rows 71 to 74 and must be ready before row 90.
            cellQms80.Value = cellQms71.Value + cellQms72.Value + cellQms73.Value + cellQms74.Value;
            cellNcs80.Value = cellNcs71.Value + cellNcs72.Value + cellNcs73.Value + cellNcs74.Value;

            // Row 90 combines subtotals 70 and 80 with row 81, so it runs after both.
            cellQms90.Value = cellQms70.Value + cellQms80.Value + cellQms81.Value;
            cellNcs90.Value = cellNcs70.Value + cellNcs80.Value + cellNcs81.Value;

            cellQms96.Value = cellQms91.Value + cellQms92.Value + cellQms93.Value + cellQms94.Value + cellQms95.Value;
            cellNcs96.Value = cellNcs91.Value + cellNcs92.Value + cellNcs93.Value + cellNcs94.Value + cellNcs95.Value;

            // Row 100 is computed last, from rows 90 and 96. Check compares it with row 50 for
            // each column.
            cellQms100.Value = cellQms90.Value + cellQms96.Value;
            cellNcs100.Value = cellNcs90.Value + cellNcs96.Value;

        }
        ////////////////////////////////////////////////////////////////////////////////

        #region 构建资产负债表类资产负债表
        /// <summary>
        /// 构建资产负债表类资产负债表
        /// </summary>
        /// <returns></returns>
        public ZcfzbBody GetZCFZB()
        {
             // The warning does not stop the export: an all-zero table still yields a full set of
             // rows.
             if(IsEmpty()) StaticLib.WarningMsg("资产负债表数据为空！");

            ZcfzbBody zcfzb = new ZcfzbBody();

            //表头对象赋值
            zcfzb.ZcfzbHead = new ZcfzbHead();
            zcfzb.ZcfzbHead.FBDM = "FB811";
            zcfzb.ZcfzbHead.BZDW = labelBZDW.Text;              //编制单位
            zcfzb.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;  //纳税人名称
            zcfzb.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;   //识别码
            // The compile date comes from the current environment date, not from the period
            // picker, so SetZCFZB later loads that date back into the picker.
            zcfzb.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");  //编制日期


            // The array always has 103 entries, and SetZCFZB, SetNcs and Check index it with the
            // same position-to-row mapping.
            zcfzb.ZcfzbRow = new ZcfzbRow[103];

            int index;
            //循环创建行结构

            for (index = 0; index < 103; index++)
            {
                zcfzb.ZcfzbRow[index] = new ZcfzbRow();
            }


            //循环赋值
            string tmpHC = "";
            // Positions 1 to 50 map to rows "1" to "50", 51 to 53 map to "50_1" to "50_3", and 54
            // to 103 map to rows "51" to "100". For example, position 54 gives "51" and position
            // 103 gives "100".
            for (int index1 = 1; index1 <= 103; index1++)
            {
                tmpHC = index1.ToString();

                if (index1 > 50 && index1 < 54)
                    tmpHC = "50_" + Convert.ToString(index1 - 50);

                if (index1 >= 54)
                    tmpHC = Convert.ToString(index1 - 3);

                // Values are stored as decimal ToString text. NMS takes the period-end cell, and
                // XMMC is always left empty.
                zcfzb.ZcfzbRow[index1 - 1].NCS = GetEditBox("cellNcs", tmpHC).Value.ToString();
                zcfzb.ZcfzbRow[index1 - 1].NMS = GetEditBox("cellQms", tmpHC).Value.ToString();
                zcfzb.ZcfzbRow[index1 - 1].HC = tmpHC.ToString();
                zcfzb.ZcfzbRow[index1 - 1].XMMC = "";
            }

            return zcfzb;
        }
        #endregion
        ////////////////////////////////////////////////////////////////////////////////

        #region 整表赋值
        /// <summary>
        /// 整表赋值
        /// </summary>
        /// <param name="zcfzb"></param>
        public void SetZCFZB(ZcfzbBody zcfzb)
        {
            // Assumes the array has at least 103 entries in the GetZCFZB layout; each NCS or NMS
            // text goes through StaticLib.ToDecimal before it is written to its cell.
            if (zcfzb.ZcfzbRow != null)
            {
                //循环赋值
                string tmpHC = "";
                for (int index2 = 1; index2 <= 103; index2++)
                {
                    tmpHC = index2.ToString();

                    if (index2 > 50 && index2 < 54)
                        tmpHC = "50_" + Convert.ToString(index2 - 50);

                    if (index2 >= 54)
                        tmpHC = Convert.ToString(index2 - 3);

                    // Unlike SetCellValue, this also writes the locked 50_x start-of-year cells.
                    // Totals are not recomputed here; Calculate recomputes them.
                    GetEditBox("cellNcs", tmpHC).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[index2 - 1].NCS);
                    GetEditBox("cellQms", tmpHC).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[index2 - 1].NMS);
                }
            }

            //设置表头
            if (zcfzb.ZcfzbHead != null)
            {
                // The header overrides the company name that Load placed in labelBZDW.
                labelBZDW.Text = zcfzb.ZcfzbHead.BZDW;

                //设置日期
                if (zcfzb.ZcfzbHead.BZRQ != null && zcfzb.ZcfzbHead.BZRQ.Length == 8)
                {
                    // The handler is detached so loading does not run the period snapping, set the
                    // modified flag or notify zenmetorSyb.
                    dateTimePickerSsq.ValueChanged -= dateTimePickerSsq_ValueChanged;
                    // BZRQ must be exactly eight characters in yyyyMMdd form; shorter, longer or
                    // null values leave the picker unchanged.
                    dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.BZRQ, "yyyyMMdd", null);
                    dateTimePickerSsq.ValueChanged += dateTimePickerSsq_ValueChanged;
                }
            }
        }
        #endregion

        #region 只为年初数赋值
        /// <summary>
        /// 只为年初数赋值
        /// </summary>
        /// <param name="zcfzb"></param>
        public void SetNcs(ZcfzbBody zcfzb)
        {
            // Loads only start-of-year values, using the same 103-position mapping as SetZCFZB;
            // period-end cells are left as they are.
            if (zcfzb.ZcfzbRow != null)
            {
                //循环赋值
                string tmpHC = "";
                for (int index2 = 1; index2 <= 103; index2++)
                {
                    tmpHC = index2.ToString();

                    if (index2 > 50 && index2 < 54)
                        tmpHC = "50_" + Convert.ToString(index2 - 50);

                    if (index2 >= 54)
                        tmpHC = Convert.ToString(index2 - 3);

                    // This includes the read-only 50_x start-of-year cells, which can only be
                    // filled through SetZCFZB or SetNcs.
                    GetEditBox("cellNcs", tmpHC).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[index2 - 1].NCS);
                }
            }
        }
        #endregion

        private FormKjbbYDTX parentForm
        {
            // Evaluates to null when the hosting form is not a FormKjbbYDTX; Check adds to its
            // lists without a null test.
            get { return (ParentSbxmBase as FormKjbbYDTX); }
        }

        #region 逻辑校验

        public void Check()
        {
            // tmpHS holds the row label, while the switch and the range tests below work on the
            // array position i. The two differ from position 51 onward.
            string tmpHS = "";
            //检查金额（除零和自平衡科目）
            for (int i = 1; i <= 103; i++)
            {
                tmpHS = i.ToString();

                if (i > 50 && i < 54)
                    tmpHS = "50_" + Convert.ToString(i - 50);

                if (i >= 54)
                    tmpHS = Convert.ToString(i - 3);

                // These positions are exempt from the sign check. 51 to 53 are the 50_x rows, and
                // 63, 64 and 66 are rows "60", "61" and "63" under the mapping.
                switch (i)
                {
                    case 15: break;
                    case 27: break;
                    case 34: break;
                    case 51: break;
                    case 52: break;
                    case 53: break;
                    case 63: break;
                    case 64: break;
                    case 66:

                        break;
                    default:

                        EditBox ncs = GetEditBox("cellNcs", tmpHS);
                        // Only editable cells are checked, so computed subtotals and locked cells
                        // never raise a sign warning. The period-end cell is checked only when the
                        // start-of-year cell is not negative.
                        bool isNegetive = (ncs != null && !ncs.ReadOnly && ncs.Value < 0);
                        if (!isNegetive)
                        {
                            ncs = GetEditBox("cellQms", tmpHS);
                            isNegetive = (ncs != null && !ncs.ReadOnly && ncs.Value < 0);
                        }

                        if (isNegetive)
                        {

                            // The first matching range picks the message. Up to position 43 the
                            // text shows the position, which equals the row; after that it shows
                            // the mapped row label.
                            if (1 <= i && i <= 20)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行流动资产类各项科目（除待处理流动资产净损失）应非负数");
                            else if (i == 21)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行长期投资科目应非负数");

                            else if (24 <= i && i <= 35)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行固定资产类科目（除固定资产清理、待处理固定资产净损失）应非负数");

                            else if (24 <= i && i <= 40)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行无形资产及递延资产各项科目应非负数");
                            else if (i == 41 || i == 42)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行其他长期资产类科目应非负数");

                            else if (i == 43)
                                this.parentForm.WarnList.Add("第" + i.ToString() + "行递延税款借项科目应非负数");

                            else if (54 <= i && i <= 73)
                                this.parentForm.WarnList.Add("第" + tmpHS + "行流动负债类科目（除未交税金、未交上级收支差额、其他未交款）应非负数");
                            
                            else if (54 <= i && i <= 83)
                            {
                                this.parentForm.WarnList.Add("第" + tmpHS + "行长期负债类各项科目应非负数");
                            }
                            else if (i == 84)
                                this.parentForm.WarnList.Add("第" + tmpHS + "行递延税款贷项科目应非负数");

                            else if (i == 94)
                                this.parentForm.WarnList.Add("第" + tmpHS + "行实收资本科目应非负数");
                            else if (i == 96)
                                this.parentForm.WarnList.Add("第" + tmpHS + "行盈余公积科目应非负数");

                        }
                        // Positions that match no range, for example 44 to 50 or above 96, raise
                        // no message even when negative.
                        break;
                }
            }

            //检查金额相等科目
            if (cellNcs50.Value != cellNcs100.Value)
                this.parentForm.ErrorList.Add("第50行“资产总计”的年初数应与第100行“负债及所有者权益(或股东权益)总计”的年初数相等");
            // An imbalance between row 50 and row 100 is added to ErrorList, not WarnList,
            // separately for each column.
            if (cellQms50.Value != cellQms100.Value)
                this.parentForm.ErrorList.Add("第50行“资产总计”的期末数应与第100行“负债及所有者权益(或股东权益)总计”的期末数相等");

            // Both month-to-month comparisons below need the previous month's data; without it
            // Check ends after the balance test.
            if (this.parentForm.PreMonthZenmetor == null) return;
            //上月数据与本月年初数比较
            for (int i = 1; i <= 103; i++)
            {
                tmpHS = i.ToString();

                if (i > 50 && i < 54)
                    tmpHS = "50_" + Convert.ToString(i - 50);

                if (i >= 54)
                    tmpHS = Convert.ToString(i - 3);

                EditBox ncs = GetEditBox("cellNcs", tmpHS);
                // Read-only start-of-year cells, which are the subtotals and the 50_x rows, are
                // not compared.
                if (ncs.ReadOnly) continue;

                string v1 = ncs.Value.ToString();
                // When the period month is January, this year's start-of-year value must equal
                // last December's period-end value; in any other month it must equal last month's
                // start-of-year value.
                string v2 = dateTimePickerSsq.Value.Month == 1 ? this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS
                    : this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NCS;

                // The comparison is between texts, not numbers, so a stored value counts as equal
                // only when it matches the decimal's ToString form character for character.
                if (string.Compare(v1, v2) != 0)
                    this.parentForm.WarnList.Add("资产负债表第" + tmpHS + (dateTimePickerSsq.Value.Month == 1 ? "行本年1月年初数与上年12月期末数不相同" : "行本月年初数与上月年初数不相同"));
            }

            //连续两个月的会计报表中的各个项目不能均没有发生变化
            for (int i = 1; i <= 103; i++)
            {
                tmpHS = i.ToString();

                if (i > 50 && i < 54)
                    tmpHS = "50_" + Convert.ToString(i - 50);

                if (i >= 54)
                    tmpHS = Convert.ToString(i - 3);

                EditBox ncs = GetEditBox("cellQms", tmpHS);
                if (ncs.ReadOnly) continue;

                string v1 = ncs.Value.ToString();
                string v2 = this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS;
                // The first editable period-end cell that differs from last month ends Check with
                // no warning.
                if (string.Compare(v1, v2) != 0) return;
            }

            // Reached only when every editable period-end cell matches last month's stored value.
            this.parentForm.WarnList.Add("资产负债表连续两月报表相同");
        }

        #endregion

        public bool IsEmpty()
        {
            // Returns true only when every cellNcs and cellQms EditBox holds zero; the first
            // non-zero cell returns false.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                // The type test matches the exact full type name, so subclasses of EditBox are
                // skipped.
                if (panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox") continue;
                string name = this.panelContent.Controls[i].Name;
                if (name.Length < 7) continue;
                if (name.Substring(0, 7) == "cellNcs")
                {
                    EditBox ctrl = (EditBox)this.panelContent.Controls[i];
                    if (ctrl.Value != 0) return false;
                }
                if (name.Substring(0, 7) == "cellQms")
                {
                    EditBox ctrl = (EditBox)this.panelContent.Controls[i];
                    if (ctrl.Value != 0) return false;
                }
            }

            return true;
        }


        //////////////////////////////////////////////////////////////////////////////////
        #region 表单主体的单元格的事件和辅助方法
        // 排序数组
        private void SetControlParam()
        {
            // Rebuilt on every call. KeyUpDownIndex values must be unique, because SortedList.Add
            // throws on a duplicate key.
            sortedList = new SortedList();

            //设置基本属性
            this.BackColor = SbxmBase.ZenmetorBackColor;
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ctrl = panelContent.Controls[i];

                // Labels take the grid background colour; other non-EditBox controls keep their
                // own.
                if (ctrl.GetType().FullName == "System.Windows.Forms.Label")
                    ctrl.BackColor = colGround;

                if (ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox cell = (EditBox)ctrl;
                    cell.Enabled = true;
                    // Read-only cells are greyed permanently; editable cells only get the
                    // highlight colour used while they have focus.
                    if (cell.ReadOnly)
                        cell.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    else
                        cell.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    // Every cell, including the read-only ones, reports Validated, and
                    // cell_Validated reacts only when the value was actually modified.
                    cell.Validated += new EventHandler(cell_Validated);

                    //年初数不参与Tab跳转
                    if (cell.Name.Substring(0, 7) == "cellNcs") cell.TabStop = false;

                    // Only cells with a positive index take part in Up and Down moves and get the
                    // key handlers, so every cell that raises these events is in sortedList.
                    if (cell.KeyUpDownIndex >= 1)
                    {
                        sortedList.Add(cell.KeyUpDownIndex, cell);
                        cell.KeyUp += new KeyEventHandler(editBox_KeyUp);
                        cell.KeyDown += new KeyEventHandler(editBox_KeyDown);
                    }

                    cell.Font = this.cellNcs1.Font; //统一字体
                }
            }
        }

        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName != "Bravotix.Qyd.Forms.EditBox") return;

            EditBox cell = (EditBox)sender;
            // Left leaves the cell only at caret position 0, and not while the whole non-empty
            // text is selected; in that case the key edits the selection instead.
            if (e.KeyCode == Keys.Left && cell.SelectionStart == 0)
            {
                if (cell.SelectionLength != cell.Text.Length || (cell.SelectionLength == cell.Text.Length && cell.Text.Length == 0))
                {
                    // Walks backwards through the container order, skipping non-EditBox controls
                    // and read-only cells, until it reaches an editable cell.
                    Control nextCtrl = GetNextControl(cell, false);
                    while (true)
                    {
                        if (nextCtrl == null) return;
                        if (nextCtrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextCtrl = GetNextControl(nextCtrl, false);
                            if (nextCtrl == null)
                            {
                                // Running off the start after a non-EditBox control sends focus to
                                // the first data cell instead.
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextCtrl).ReadOnly)
                            nextCtrl = GetNextControl(nextCtrl, false);
                        else
                            break;
                    }

                    nextCtrl.Focus();
                }
            }

            // Right leaves the cell only when the caret sits after the last character, and then
            // walks forward using the same skipping rules.
            if (e.KeyCode == Keys.Right && cell.SelectionStart == cell.Text.Length)
            {
                Control nextCtrl = GetNextControl(cell, true);
                while (true)
                {
                    if (nextCtrl == null) return;
                    if (nextCtrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    {
                        nextCtrl = GetNextControl(nextCtrl, true);
                        if (nextCtrl == null)
                        {
                            SetFirstControlFocus();
                            return;
                        }
                    }
                    else if (((EditBox)nextCtrl).ReadOnly)
                        nextCtrl = GetNextControl(nextCtrl, true);
                    else
                        break;
                }

                nextCtrl.Focus();
            }

            if (sortedList.Count != 0)
            {
                //对上下方向键的控制
                if (e.KeyCode == Keys.Down)
                {
                    // Down wraps from the last entry to the first. If every cell in sortedList is
                    // read-only, the search stops after one full pass.
                    int index = sortedList.IndexOfKey(cell.KeyUpDownIndex);
                    // Down moves to the next larger KeyUpDownIndex and wraps around; with keys 1,
                    // 2 and 3, Down from key 3 lands on key 1.
                    if (index == sortedList.Count - 1)
                        index = 0;
                    else
                        index++;
                    EditBox nextCell = (EditBox)sortedList.GetByIndex(index);
                    int steps = 1;
                    while (nextCell.ReadOnly)
                    {
                        // The step counter ends the search after one full pass, so a list made
                        // entirely of read-only cells does not loop forever.
                        if (steps++ >= sortedList.Count) return;
                        index = sortedList.IndexOfKey(nextCell.KeyUpDownIndex);
                        if (index == sortedList.Count - 1)
                            index = 0;
                        else
                            index++;
                        nextCell = (EditBox)sortedList.GetByIndex(index);
                    }

                    nextCell.Focus();
                }

                if (e.KeyCode == Keys.Up)
                {
                    // Up wraps from the first entry to the last; the same all-read-only handling
                    // applies.
                    int index = sortedList.IndexOfKey(cell.KeyUpDownIndex);
                    // Up moves to the next smaller index and wraps from the first entry to the
                    // last; with keys 1, 2 and 3, Up from key 1 lands on key 3.
                    if (index == 0)
                        index = sortedList.Count - 1;
                    else
                        index--;
                    EditBox nextCell = (EditBox)sortedList.GetByIndex(index);
                    int steps = 1;
                    while (nextCell.ReadOnly)
                    {
                        if (steps++ >= sortedList.Count) return;
                        index = sortedList.IndexOfKey(nextCell.KeyUpDownIndex);
                        if (index == 0)
                            index = sortedList.Count - 1;
                        else
                            index--;
                        nextCell = (EditBox)sortedList.GetByIndex(index);
                    }

                    nextCell.Focus();
                }
            }
        }

        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName != "Bravotix.Qyd.Forms.EditBox") return;

            EditBox cell = (EditBox)sender;
            // Enter moves forward like Tab, but it also skips cells with TabStop off, which means
            // the start-of-year cells.
            if (e.KeyCode == Keys.Enter)
            {
                Control nextCtrl = GetNextControl(cell, true);
                while (true)
                {
                    if (nextCtrl == null) return;
                    if (nextCtrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    {
                        nextCtrl = GetNextControl(nextCtrl, true);
                        if (nextCtrl == null)
                        {
                            SetFirstControlFocus();
                            return;
                        }
                    }
                    else if (((EditBox)nextCtrl).ReadOnly || !((EditBox)nextCtrl).TabStop)
                        nextCtrl = GetNextControl(nextCtrl, true);
                    else
                        break;
                }

                nextCtrl.Focus();
            }

            if (e.KeyCode == Keys.Tab && e.Shift == false)
            {
                // The walk starts from the cell that raised the event, not its neighbour, so an
                // editable cell simply keeps the focus.
                Control nextCtrl = cell;
                while (true)
                {
                    if (nextCtrl == null) return;

                    if (nextCtrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    {
                        nextCtrl = GetNextControl(nextCtrl, true);
                        if (nextCtrl == null)
                        {
                            SetFirstControlFocus();
                            return;
                        }
                    }
                    else if (((EditBox)nextCtrl).ReadOnly)
                        nextCtrl = GetNextControl(nextCtrl, true);
                    else
                        break;
                }

                nextCtrl.Focus();
            }

            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                // Shift+Tab uses the same walk as Tab, but backwards through the container order.
                Control nextCtrl = cell;
                while (true)
                {
                    if (nextCtrl == null) return;

                    if (nextCtrl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    {
                        nextCtrl = GetNextControl(nextCtrl, false);
                        if (nextCtrl == null)
                        {
                            SetFirstControlFocus();
                            return;
                        }
                    }
                    else if (((EditBox)nextCtrl).ReadOnly)
                        nextCtrl = GetNextControl(nextCtrl, false);
                    else
                        break;
                }

                nextCtrl.Focus();
            }
        }

        //申报月份为2月时焦点置于年初数，否则置于期末数
        public void SetFirstControlFocus()
        {
            // This is also where the navigation walks send focus when they run off the end of the
            // control order.
            if (NsrEnvironment.SBNY.Month != 2)
            {
                // ActiveControl is set as well as calling Focus.
                this.ActiveControl = this.cellQms1;
                this.cellQms1.Focus();
            }
            else
            {
                this.ActiveControl = this.cellNcs1;
                this.cellNcs1.Focus();
            }
        }

        private void cell_Validated(object sender, EventArgs e)
        {
            // Only a changed value counts; validating an untouched cell neither marks the table
            // modified nor recalculates it.
            if (((EditBox)sender).IsModified)
            {
                bModified = true;
                // The totals are rebuilt before the signature is greyed, so the displayed totals
                // always reflect the edit that invalidated the signature.
                Calculate();
                SetCAModifiedState();
            }
        }

        /// <summary>
        /// 设置资产负债表的表体内容
        /// </summary>
        /// <param name="line"></param>
        /// <param name="ncs"></param>
        /// <param name="qms"></param>
        public void SetCellValue(string line, decimal ncs, decimal qms)
        {
            EditBox cell;

            // The 50_x lines are locked start-of-year cells, so only their period-end value is
            // written; any ncs value passed for them is ignored.
            if (string.Compare(line, "50_1") != 0 && string.Compare(line, "50_2") != 0 && string.Compare(line, "50_3") != 0)
            {
                cell = GetEditBox("cellNcs", line);
                cell.Value = ncs;
            }

            cell = GetEditBox("cellQms", line);
            // Totals are not recomputed here; Calculate has to run for the subtotal rows to follow
            // these values.
            cell.Value = qms;

            //填充报表时也设置签名的修改状态
            SetCAModifiedState();
        }

        private EditBox GetEditBox(string colname, string colcount)
        {
            EditBox editBox;
            // The full name is prefix plus row label, for example "cellQms" + "50_2". Names are
            // compared after trimming and are case-sensitive.
            string str2 = colname + colcount;
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                string str = this.panelContent.Controls[i].Name.ToString().Trim();
                if (str.Equals(str2))
                {
                    editBox = (EditBox)panelContent.Controls[i];
                    return editBox;
                }
            }

            // No match returns null. The callers in this class use the result without a null
            // check, so every row label they build must exist as a cell.
            return null;
        }

        /// <summary>
        /// 清空表体数据
        /// </summary>
        public void LoadComplete()
        {
            // Zeros every EditBox, including subtotal and locked cells, without changing their
            // read-only state or recalculating.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control c = this.panelContent.Controls[i];

                if (c.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)c;
                    txt.Value = 0;
                }
            }
        }

        public void LoadComplete1()
        {
            // Browsed controls skip SetReadwrite, so a table that is only being viewed keeps its
            // locked look while its values are cleared.
            if (!this.Browsed)
                this.SetReadwrite();
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control c = this.panelContent.Controls[i];

                if (c.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)c;
                    
                    txt.Value = 0;
                }
            }
        }

        /// <summary>
        /// Sets each cell to Enabled with the window background colour. It does not change
        /// ReadOnly, so locked cells stay uneditable but lose their grey colour.
        /// </summary>
        private void SetReadwrite()
        {
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                
                Control c = this.panelContent.Controls[i];

                if (c.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)c;
                    txt.Enabled = true;
                    txt.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }
        #endregion

        //修改申报所属期
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            // Marks the period as modified, so the next Calculate handles the period change before
            // rebuilding totals.
            isSsqModified = true;
            DateTime monthAddOne = dateTimePickerSsq.Value.AddMonths(1);
            // The yyyyMM texts have a fixed width, so comparing them as strings orders them by
            // month. If the month after the chosen date is later than SBNY's month, the chosen
            // month is at or after SBNY, and the date is clamped to the last day of the month
            // before SBNY.
            if (string.Compare(monthAddOne.ToString("yyyyMM"), NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
                dateTimePickerSsq.Value = DateTime.ParseExact(
              NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            else
            {
                // Otherwise the date is moved to the last day of its own month: the first day of
                // the next month, minus one day. Setting Value again raises this handler once
                // more, but the snapped date maps to itself, so it settles.
                dateTimePickerSsq.Value = DateTime.ParseExact(
                  monthAddOne.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }

            // A period change counts as a table edit, just like a modified cell.
            bModified = true;

            DateTime cursbny = dateTimePickerSsq.Value;

            //将所属期通知上层
            zenmetorSyb.SetDateTimePickerSsq(cursbny);
        }

        private void dateTimePickerSsq_Leave(object sender, EventArgs e)
        {
        }

        #region 申报所属期的设置
        //设置申报所属期
        public void SetDateTimePickerSsq(DateTime date)
        {
            // Detached so that setting the period from outside does not snap it again or notify
            // zenmetorSyb, which would echo back to the caller.
            dateTimePickerSsq.ValueChanged -= dateTimePickerSsq_ValueChanged;
            // Any date is accepted here without snapping it to the end of a month.
            dateTimePickerSsq.Value = date;
            dateTimePickerSsq.ValueChanged += dateTimePickerSsq_ValueChanged;
        }

        public DateTime GetDateTimePickerSsq()
        {
            // Returns DateTime.MinValue when the picker is absent, so callers can tell that no
            // period exists.
            DateTime datetime = DateTime.MinValue;
            if (dateTimePickerSsq != null)
                datetime = dateTimePickerSsq.Value;
            return datetime;
        }
        #endregion

        #region CA
        private void SetCAModifiedState()
        {
            // The signature label is greyed and the CA display hidden, so a signature made before
            // the latest change no longer appears valid.
            labelCASignContent.ForeColor = Color.Gray;
            HideCA();
        }
        public override System.Drawing.Point CALocation
        {
            get
            {
                // The CA display sits at a fixed offset of 20 by 10 within this control, whatever
                // the control's size.
                return new Point(20, 10);
            }
        }
        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override Control caRefreshControl
        {
            get
            {
                return labelCASignContent;
            }
        }

        protected override string XSLKey
        {
            // Also serves as the BDID that ZenmetorCASignItem matches in the signature list.
            get { return "FB811"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        public override string Title
        {
            get { return string.Empty; }
        }
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Each condition guards the next: the data must be a Kjbb with a signature and a
                // non-empty BDList before the list is scanned.
                if (ZenmetorData is Kjbb && (ZenmetorData as Kjbb).CASign != null && (ZenmetorData as Kjbb).CASign.BDList != null && (ZenmetorData as Kjbb).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (ZenmetorData as Kjbb).CASign.BDList)
                    {
                        // Returns the first entry whose BDID equals XSLKey, skipping null entries;
                        // if none matches, the result is null.
                        if (item != null && item.BDID == this.XSLKey)
                            return item;
                    }
                    return null;
                }
                else
                    return null;
            }
        }
        #endregion
    }
}
