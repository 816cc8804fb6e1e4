/*
 * Shows a two-column, 135-row numeric table as a WinForms user control whose EditBoxes in
 * panelContent are named cellNcs1…cellNcs135 and cellQms1…cellQms135, and GetEditBox finds them by
 * that name. Load runs SetControlParam, which wires every box's Validated event to cell_Validated;
 * each real edit then runs Calculate to refill the subtotal rows and calls SetCAModifiedState to
 * gray and hide the signature label. GetZCFZB and SetZCFZB move the rows to and from a ZcfzbBody,
 * and SetNcs loads only the Ncs column. Check adds messages to the parent form's WarnList and
 * ErrorList, and it reads total rows that only Calculate fills. The remaining members handle
 * arrow, Enter and Tab navigation, the period picker, printing and the CA signature hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Printing;

using DevExpress.XtraPrinting;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;

namespace Bravotix.Qyd.Sbxm07.FB801
{
    /// <summary>
    /// 企业会计制度-资产负债表UserControl
    /// </summary>
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        #region 打印相关函数

        /// <summary>
        /// 报表打印预览
        /// </summary>
        public void PrintPreview()
        {
            string path = NsrEnvironment.AccountDirectory;
            // The "FB801" key and the account directory pick the stored page setup, and Print and
            // PageSetup use the same pair.
            FormZenmetorPageSetup fpsPrint = new FormZenmetorPageSetup("FB801", path);
            // Applies any saved page settings to the shared printingSystem before the link is
            // built on it.
            fpsPrint.ZenmetorPageSetup(ref printingSystem);
            // Without a saved setup the margins set here are used, with portrait orientation, and
            // Print has no such branch.
            if (!fpsPrint.ExistConfig)
            {
                printingSystem.PageSettings.TopMargin = 2;
                printingSystem.PageSettings.BottomMargin = 0;
                printingSystem.PageSettings.LeftMargin = 1;
                printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = false;
            }
            ContainerPrintLink printObj = new ContainerPrintLink(printingSystem);
            // The extra 4 units of width widen the captured area past the control's own width.
            printObj.DrawAreaSize = new Size(this.Width + 4, this.Height);

            printObj.Container = this;
            printObj.ContainerTopLeft = new System.Drawing.Point(0, 0);
            printObj.PrintPreview(this);
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            string path = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fpsPrint = new FormZenmetorPageSetup("FB801", path);
            // Unlike PrintPreview there is no default-margin branch, so with no saved setup the
            // printingSystem keeps the A4 portrait settings from Load.
            fpsPrint.ZenmetorPageSetup(ref printingSystem);

            ContainerPrintLink printObj = new ContainerPrintLink(printingSystem);
            printObj.DrawAreaSize = new Size(this.Width + 4, this.Height);

            printObj.Container = this;
            printObj.ContainerTopLeft = new System.Drawing.Point(0, 0);
            printObj.Print();
        }

        /// <summary>
        /// 页面设置
        /// </summary>
        public void PageSetup()
        {
            string path = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup fpsPrint = new FormZenmetorPageSetup("FB801", path);
            // Only shows the dialog, which is built with the same key and directory that
            // PrintPreview and Print read.
            fpsPrint.ShowDialog();
        }

        #endregion

        /// <summary>
        /// 页面装载函数
        /// </summary>
        private void UserControlZcfzb_Load(object sender, EventArgs e)
        {
            // Must run first, because it creates sortedList and hooks the Validated and key
            // handlers that editing and navigation depend on.
            SetControlParam();
            labelBZDW.Text = NsrEnvironment.Nsrmc;
            labelBZDW.ForeColor = TitleForColor;

            // Default paper is A4 portrait, and a saved page setup applied later in PrintPreview
            // or Print can replace it.
            this.printingSystem.PageSettings.PaperKind = PaperKind.A4;
            this.printingSystem.PageSettings.Landscape = false;

            if (this.imgGround != null)
                this.BackgroundImage = this.imgGround;
            this.panelContent.BackColor = this.colorGround;
        }

        /// <summary>
        /// 加载主表的各个编辑控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base implementation runs first, and the loop below then sets the read-only state
            // of each box.
            base.LoadZenmetorControl();
            #region 设置编辑框的属性
            foreach (Control ctl in this.panelContent.Controls)
            {
                if (ctl is EditBox)
                {
                    // Takes everything after the 7-character prefix, so "cellQms31" gives "31".
                    // Every EditBox name in the panel must be at least 7 characters long, or
                    // Substring throws.
                    string ycol = ctl.Name.Substring(7);

                    // A box is read-only in the ZQB folder, or when its row is one that Calculate
                    // fills (31, 38, 41, 43, 50, 60, 67, 100, 109, 113, 121, 135), so computed
                    // rows can't be typed over. Both columns of a row share the rule.
                    bool ynorw = ((NsrEnvironment.CurFolder == FolderType.ZQB)
                                    || (ycol == "31" || ycol == "38" || ycol == "41" || ycol == "43" || ycol == "50"
                                      || ycol == "60" || ycol == "67" || ycol == "100" || ycol == "109" || ycol == "113" || ycol == "121")) || ycol == "135";

                    (ctl as EditBox).ReadOnly = ynorw;
                    ctl.BackColor = ynorw ? InActiveTextBoxBackColor : Color.White;
                }
                else if (ctl is DateTimePicker)
                {
                    // The period picker can be edited only in the outbox (ToSend).
                    ctl.Enabled = (NsrEnvironment.CurFolder == FolderType.ToSend);
                    ctl.BackColor = ctl.Enabled ? Color.White : InActiveTextBoxBackColor;
                }
            }
            #endregion
        }

        /// <summary>
        /// 计算表中的各个行的小计值
        /// </summary>
        public void Calculate()
        {
            if (isSsqModified)
                this.dateTimePickerSsq_Leave(null, null);

            // Row 31 is reset and then summed over rows 1 to 30 in both columns. It must be done
            // before row 67, which adds it in.
            cellQms31.Value = 0;
            cellNcs31.Value = 0;
            for (int i = 1; i < 31; i++)
            {
                cellQms31.Value += GetEditBox("cellQms", i.ToString()).Value;
                cellNcs31.Value += GetEditBox("cellNcs", i.ToString()).Value;
            }

            // Row 38 is rows 32 through 37 added together.
            this.cellQms38.Value = this.cellQms32.Value + cellQms33.Value + cellQms34.Value + cellQms35.Value
                                 + this.cellQms36.Value + cellQms37.Value;
            this.cellNcs38.Value = this.cellNcs32.Value + cellNcs33.Value + cellNcs34.Value + cellNcs35.Value
                                 + this.cellNcs36.Value + cellNcs37.Value;

            // Row 41 is row 39 minus row 40. With 500 and 120 it is 380, and it must be set before
            // row 43 reads it.
            this.cellQms41.Value = this.cellQms39.Value - this.cellQms40.Value;
            this.cellNcs41.Value = this.cellNcs39.Value - this.cellNcs40.Value;

            // Row 43 builds on the row 41 just computed. With row 41 = 380 and row 42 = 30 it is
            // 350, which row 50 then includes.
            this.cellQms43.Value = this.cellQms41.Value - this.cellQms42.Value;
            this.cellNcs43.Value = this.cellNcs41.Value - this.cellNcs42.Value;

            // Row 50 is computed row 43 plus rows 44 to 49.
            this.cellQms50.Value = this.cellQms43.Value + this.cellQms44.Value + cellQms45.Value + cellQms46.Value
                                 + this.cellQms47.Value + cellQms48.Value + cellQms49.Value;
            this.cellNcs50.Value = this.cellNcs43.Value + this.cellNcs44.Value + cellNcs45.Value + cellNcs46.Value
                                  + this.cellNcs47.Value + cellNcs48.Value + cellNcs49.Value;

            // Row 60 is the sum of rows 51 to 59. It is reset to 0 first so the loop doesn't add
            // onto the previous total.
            this.cellQms60.Value = 0;
            this.cellNcs60.Value = 0;
            for (int i = 51; i <= 59; i++)
            {
                cellQms60.Value += GetEditBox("cellQms", i.ToString()).Value;
                cellNcs60.Value += GetEditBox("cellNcs", i.ToString()).Value;
            }

            // Row 67 adds the four subtotals 31, 38, 50 and 60, which must already be current, to
            // the single rows 61 to 66.
            this.cellQms67.Value = this.cellQms31.Value + cellQms38.Value + cellQms50.Value + cellQms60.Value + cellQms61.Value
                                  + cellQms62.Value + cellQms63.Value + cellQms64.Value + cellQms65.Value + cellQms66.Value;
            this.cellNcs67.Value = this.cellNcs31.Value + cellNcs38.Value + cellNcs50.Value + cellNcs60.Value + cellNcs61.Value
                                  + cellNcs62.Value + cellNcs63.Value + cellNcs64.Value + cellNcs65.Value + cellNcs66.Value;

            // Row 100 is the sum of rows 68 to 99, found by name through GetEditBox on each pass.
            this.cellQms100.Value = 0;
            this.cellNcs100.Value = 0;
            for (int i = 68; i <= 99; i++)
            {
                cellQms100.Value += GetEditBox("cellQms", i.ToString()).Value;
                cellNcs100.Value += GetEditBox("cellNcs", i.ToString()).Value;
            }

            // Row 109 is the sum of rows 101 to 108.
            this.cellQms109.Value = 0;
            this.cellNcs109.Value = 0;
            for (int i = 101; i <= 108; i++)
            {
                cellQms109.Value += GetEditBox("cellQms", i.ToString()).Value;
                cellNcs109.Value += GetEditBox("cellNcs", i.ToString()).Value;
            }

            // Row 113 adds the subtotals 100 and 109 to rows 110 to 112, so those two loops must
            // run first.
            this.cellQms113.Value = this.cellQms100.Value + this.cellQms109.Value + cellQms110.Value + cellQms111.Value + cellQms112.Value;
            this.cellNcs113.Value = this.cellNcs100.Value + this.cellNcs109.Value + cellNcs110.Value + cellNcs111.Value + cellNcs112.Value;

            // Row 121 adds only rows 114, 117, 118 and 120; rows 115, 116 and 119 are not part of
            // it.
            this.cellQms121.Value = this.cellQms114.Value + this.cellQms117.Value + cellQms118.Value + cellQms120.Value;
            this.cellNcs121.Value = this.cellNcs114.Value + this.cellNcs117.Value + cellNcs118.Value + cellNcs120.Value;

            // Row 135 comes last because it depends on rows 113 and 121. Check compares it with
            // row 67.
            this.cellQms135.Value = this.cellQms113.Value + this.cellQms121.Value;
            this.cellNcs135.Value = this.cellNcs113.Value + this.cellNcs121.Value;
        }

        /// <summary>
        /// 获取表对象
        /// </summary>
        public ZcfzbBody GetZCFZB()
        {
            // The warning doesn't stop the build, so an all-zero table is still turned into a
            // body.
            if (this.IsEmpty())
            {
                StaticLib.WarningMsg("资产负债表数据为空！");
            }
            ZcfzbBody zcfzb = new ZcfzbBody();
            zcfzb.ZcfzbHead = new ZcfzbHead();
            zcfzb.ZcfzbHead.FBDM = "FB801";
            zcfzb.ZcfzbHead.BZDW = this.labelBZDW.Text;
            zcfzb.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
            zcfzb.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            // The header date comes from NsrEnvironment.CurDate, not from the period picker,
            // formatted as an 8-digit year-month-day string.
            zcfzb.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            // Always 135 rows, one per table row; SetZCFZB and SetNcs read the same count back.
            zcfzb.ZcfzbRow = new ZcfzbRow[135];
            for (int i = 0; i < 135; i++)
                zcfzb.ZcfzbRow[i] = new ZcfzbRow();

            // Array index i holds table row i+1, so index 0 is row 1 and HC carries that row
            // number as text. NCS is filled from the Ncs box and NMS from the Qms box.
            for (int i = 0; i < 135; i++)
            {
                int j = i + 1;
                zcfzb.ZcfzbRow[i].NCS = this.GetEditBox("cellNcs", j.ToString()).Value.ToString();
                zcfzb.ZcfzbRow[i].NMS = this.GetEditBox("cellQms", j.ToString()).Value.ToString();
                zcfzb.ZcfzbRow[i].HC = j.ToString();
                zcfzb.ZcfzbRow[i].XMMC = "";
            }
            return zcfzb;
        }

        /// <summary>
        /// 设置资产负债表内容
        /// </summary>
        public void SetZCFZB(ZcfzbBody zcfzb)
        {
            // Rows are written only when present. The array must then hold at least 135 entries,
            // and a short one throws when indexed.
            if (zcfzb.ZcfzbRow != null)
            {
                for (int i = 0; i < 135; i++)
                {
                    int j = i + 1;
                    this.GetEditBox("cellNcs", j.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NCS);
                    this.GetEditBox("cellQms", j.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NMS);
                }
            }

            if (zcfzb.ZcfzbHead != null)
            {
                this.labelBZDW.Text = zcfzb.ZcfzbHead.BZDW;
                // The date is set only when the header date is exactly 8 characters. ParseExact
                // throws a FormatException if those characters are not a valid yyyyMMdd date.
                if (zcfzb.ZcfzbHead.BZRQ != null && zcfzb.ZcfzbHead.BZRQ.Length == 8)
                {
                    // The handler is detached so a loaded date is taken as is. It is not moved to
                    // a month end, not flagged as modified and not pushed to zenmetorSyb, and it
                    // is reattached right after.
                    this.dateTimePickerSsq.ValueChanged -= new EventHandler(this.dateTimePickerSsq_ValueChanged);
                    this.dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.BZRQ, "yyyyMMdd", null);
                    this.dateTimePickerSsq.ValueChanged += new EventHandler(this.dateTimePickerSsq_ValueChanged);
                }
            }
        }

        /// <summary>
        /// 设置资产负债表年初数
        /// </summary>
        public void SetNcs(ZcfzbBody zcfzb)
        {
            // Fills only the Ncs column of rows 1 to 135 and leaves the Qms column and the header
            // as they are. Unlike SetZCFZB it never touches the period picker.
            if (zcfzb.ZcfzbRow != null)
            {
                for (int i = 0; i < 135; i++)
                {
                    int j = i + 1;
                    this.GetEditBox("cellNcs", j.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NCS);
                }
            }
        }

        /// <summary>
        /// 所属的会计报表窗体
        /// </summary>
        private FormKjbbYSMYHK parentForm
        {
            get
            {
                // Is null when the parent is any other type. Check dereferences it, so Check works
                // only under that form.
                return this.ParentSbxmBase as FormKjbbYSMYHK;
            }
        }

        /// <summary>
        /// 检查函数
        /// </summary>
        public void Check()
        {
            #region 一般数据检查
            // First pass: every row except 46, 75 and 80 must be non-negative in each column that
            // is editable.
            for (int i = 1; i <= 135; i++)
            {
                if (i == 46 || i == 75 || i == 80) continue;

                EditBox ctlObj = this.GetEditBox("cellNcs", i.ToString());
                // A row passes when its Ncs box is missing, read-only or ≥ 0, and the same then
                // holds for its Qms box. Only a negative value in an editable box falls through to
                // the message, and one message is added per row.
                if (ctlObj == null || ctlObj.ReadOnly || ctlObj.Value >= 0)
                {
                    ctlObj = this.GetEditBox("cellQms", i.ToString());
                    if (ctlObj == null || ctlObj.ReadOnly || ctlObj.Value >= 0)
                    {
                        continue;
                    }
                }

                // The message depends on the row range: 1–31, 32–38, 39–50, 51–60, 61, 62–100,
                // 101–109, 110, 114, 118 and 119. A negative value in any other row, such as
                // 111–113 or 120–135, adds nothing.
                if (i >= 1 && i <= 31) parentForm.WarnList.Add("第" + i.ToString() + "行流动资产类各项科目应非负数");
                else if (i <= 38) parentForm.WarnList.Add("第" + i.ToString() + "行长期投资类各项科目应非负数");
                else if (i <= 50) parentForm.WarnList.Add("第" + i.ToString() + "行固定资产类科目（除固定资产清理）应非负数");
                else if (i <= 60) parentForm.WarnList.Add("第" + i.ToString() + "行无形资产及其他资产各项科目应非负数");
                else if (i == 61) parentForm.WarnList.Add("第" + i.ToString() + "行递延税款借项科目应非负数");
                else if (i <= 100) parentForm.WarnList.Add("第" + i.ToString() + "行流动负债类科目（除应交税金、其他应交款）应非负数");
                else if (i <= 109) parentForm.WarnList.Add("第" + i.ToString() + "行长期负债类各项科目应非负数");
                else if (i == 110) parentForm.WarnList.Add("第" + i.ToString() + "行递延税款贷项科目应非负数");
                else if (i == 114) parentForm.WarnList.Add("第" + i.ToString() + "行实收资本（或股本）科目应非负数");
                else if (i == 118) parentForm.WarnList.Add("第" + i.ToString() + "行盈余公积科目应非负数");
                else if (i == 119) parentForm.WarnList.Add("第" + i.ToString() + "行公益金科目应非负数");
            }
            #endregion
            #region 报表特殊检查
            // Row 118 must be at least row 119 in both columns. A shortfall in either column adds
            // a single warning.
            if (this.cellNcs118.Value < this.cellNcs119.Value || this.cellQms118.Value < this.cellQms119.Value)
            {
                parentForm.WarnList.Add("第118行盈余公积应大于第119行公益金");
            }

            // A mismatch between total rows 67 and 135 goes to ErrorList, not WarnList, and each
            // column is checked on its own.
            if (this.cellNcs67.Value != this.cellNcs135.Value)
            {
                parentForm.ErrorList.Add("第67行“资产总计”的年初数应与第135行“负债及所有者权益(或股东权益)总计”的年初数相等");
            }
            if (this.cellQms67.Value != this.cellQms135.Value)
            {
                parentForm.ErrorList.Add("第67行“资产总计”的期末数应与第135行“负债及所有者权益(或股东权益)总计”的期末数相等");
            }

            // The month-to-month comparison runs only when the parent form holds the previous
            // month's data, and it reads that data's rows by index i-1.
            if (parentForm.PreMonthZenmetor != null)
            {
                for (int i = 1; i <= 135; i++)
                {
                    string index = i.ToString();
                    EditBox ctlObj = this.GetEditBox("cellNcs", index);
                    if (ctlObj.ReadOnly) continue;
                    string ncsctl = ctlObj.Value.ToString();
                    // In January the Ncs value is compared with the previous file's NMS, and in
                    // any other month with its NCS. Both sides are compared as text, so the
                    // decimal's ToString output must match the stored string exactly.
                    string ncsFile = dateTimePickerSsq.Value.Month == 1 ? this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS
                                                                         : this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NCS;
                    if (string.Compare(ncsctl, ncsFile) != 0)
                        parentForm.WarnList.Add("资产负债表第" + index + (dateTimePickerSsq.Value.Month == 1 ? "行本年1月年初数与上年12月期末数不相同" : "行本月年初数与上月年初数不相同"));
                }

                // Second pass over the Qms column, skipping read-only boxes.
                for (int i = 1; i <= 135; i++)
                {
                    string index = i.ToString();
                    EditBox ctlObj = this.GetEditBox("cellQms", index);
                    if (ctlObj.ReadOnly) continue;
                    string qmsctl = ctlObj.Value.ToString();
                    string qmsFile = this.parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS;
                    // The first editable Qms value that differs from the previous file's NMS ends
                    // Check with no warning.
                    if (string.Compare(qmsctl, qmsFile) != 0) return;
                }
                // Reached only when every editable Qms value matched the previous data.
                parentForm.WarnList.Add("资产负债表连续两月报表相同");
            }
            #endregion 
        }

        /// <summary>
        /// 判断数据是否为空
        /// </summary>
        public bool IsEmpty()
        {
            // Looks at exact-type EditBoxes named cellNcs… or cellQms… and returns false at the
            // first nonzero value. With no such boxes, or all of them zero, it returns true.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                // The match is on the exact type name, so a subclass of EditBox is not counted
                // here.
                if (this.panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    continue;

                string strName = this.panelContent.Controls[i].Name;
                // Shorter names are skipped so the 7-character Substring below can't throw.
                if (strName.Length < 7)
                    continue;

                if (strName.Substring(0, 7) == "cellNcs")
                {
                    EditBox cell = (EditBox)this.panelContent.Controls[i];
                    if (cell.Value != 0)
                        return false;
                }
                if (strName.Substring(0, 7) == "cellQms")
                {
                    EditBox cell = (EditBox)this.panelContent.Controls[i];
                    if (cell.Value != 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置控件参数
        /// </summary>
        private void SetControlParam()
        {
            // A new list is made each time, so only boxes seen in this pass take part in Up/Down
            // navigation.
            sortedList = new SortedList();
            this.BackColor = ZenmetorBackColor;
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control con = this.panelContent.Controls[i];
                if (con.GetType().FullName == "System.Windows.Forms.Label")
                    con.BackColor = colGround;
                if (con.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox edBox = (EditBox)con;
                    edBox.Enabled = true;
                    // Read-only boxes get the inactive background. Editable ones keep their color
                    // and get ActiveTextBoxBackColor as their EnterBackColor.
                    if (edBox.ReadOnly)
                        edBox.BackColor = InActiveTextBoxBackColor;
                    else
                        edBox.EnterBackColor = ActiveTextBoxBackColor;

                    // Every box, read-only or not, triggers cell_Validated, which acts only when
                    // the box reports IsModified.
                    edBox.Validated += new EventHandler(cell_Validated);

                    // Ncs boxes leave the tab order. The Enter handler also skips boxes with
                    // TabStop false, so Enter steps through Qms boxes only.
                    if (edBox.Name.Substring(0, 7) == "cellNcs")
                        edBox.TabStop = false;

                    // Only boxes with a KeyUpDownIndex of 1 or more take part in Up/Down movement
                    // and get the key handlers. SortedList.Add throws on a duplicate key, so no
                    // two boxes may share an index.
                    if (edBox.KeyUpDownIndex >= 1)
                    {
                        sortedList.Add(edBox.KeyUpDownIndex, edBox);
                        edBox.KeyUp += new KeyEventHandler(editBox_KeyUp);
                        edBox.KeyDown += new KeyEventHandler(editBox_KeyDown);
                    }

                    // Every box gets the font of cellNcs1.
                    edBox.Font = cellNcs1.Font;
                }
            }
        }

        /// <summary>
        /// KeyDown事件处理方法
        /// </summary>
        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox editBox = (EditBox)sender;

                // Left moves to the previous box only when the caret is at position 0.
                if (e.KeyCode == Keys.Left && editBox.SelectionStart == 0)
                {
                    // It moves unless the whole non-empty text is selected. With "120" fully
                    // selected the key only works inside the box, while an empty box or a caret
                    // with no full selection moves on.
                    if (editBox.SelectionLength != editBox.Text.Length || (editBox.SelectionLength == editBox.Text.Length && editBox.Text.Length == 0))
                    {
                        // Walks backward in tab order, passing over non-EditBox controls and
                        // read-only boxes, and focuses the first editable box it reaches.
                        Control ctlTemp = this.GetNextControl(editBox, false);
                        while (true)
                        {
                            // If the first backward step finds nothing, focus stays where it is.
                            if (ctlTemp == null) return;

                            if (ctlTemp.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                            {
                                ctlTemp = this.GetNextControl(ctlTemp, false);

                                // When the walk runs out while passing a non-EditBox control,
                                // focus goes to the first cell. Running out after a read-only box
                                // ends at the null check above instead, without moving focus.
                                if (ctlTemp == null)
                                {
                                    this.SetFirstControlFocus();
                                    return;
                                }
                            }
                            else
                            {
                                // Read-only boxes such as the computed total rows are passed over.
                                if (((EditBox)ctlTemp).ReadOnly)
                                    ctlTemp = this.GetNextControl(ctlTemp, false);
                                else
                                    break;
                            }
                        }
                        ctlTemp.Focus();
                    }
                }

                // Right moves forward only when the caret is at the end of the text, with no
                // selection check, and skips controls the same way as the Left branch.
                if (e.KeyCode == Keys.Right && editBox.SelectionStart == editBox.Text.Length)
                {
                    Control ctlTemp = this.GetNextControl(editBox, true);
                    while (true)
                    {
                        if (ctlTemp == null) return;

                        if (ctlTemp.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctlTemp = this.GetNextControl(ctlTemp, true);

                            if (ctlTemp == null)
                            {
                                this.SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)ctlTemp).ReadOnly)
                                ctlTemp = this.GetNextControl(ctlTemp, true);
                            else
                                break;
                        }
                    }
                    ctlTemp.Focus();
                }

                // Up and Down use the order of KeyUpDownIndex in sortedList, not the tab order.
                // This handler is attached only to boxes in that list, so IndexOfKey finds the
                // sender.
                if (this.sortedList.Count != 0)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        int index = this.sortedList.IndexOfKey(editBox.KeyUpDownIndex);
                        // Wraps around: with 4 entries, Down from position 3 goes to position 0.
                        if (index == this.sortedList.Count - 1) index = 0;
                        else index = index + 1;

                        EditBox target = (EditBox)this.sortedList.GetByIndex(index);
                        // Read-only boxes are skipped. If every indexed box is read-only, focus
                        // stays where it is.
                        int tries = 0;
                        // Read-only targets are passed over.
                        while (target.ReadOnly)
                        {
                            // Gives up after as many tries as there are entries, so a list where
                            // every box is read-only can't loop forever.
                            if (++tries >= this.sortedList.Count) return;
                            index = this.sortedList.IndexOfKey(target.KeyUpDownIndex);
                            if (index == this.sortedList.Count - 1) index = 0;
                            else index = index + 1;

                            target = (EditBox)this.sortedList.GetByIndex(index);
                        }
                        target.Focus();
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        int index = this.sortedList.IndexOfKey(editBox.KeyUpDownIndex);

                        // Wraps the other way: Up from position 0 goes to the last entry.
                        if (index == 0) index = this.sortedList.Count - 1;
                        else index = index - 1;

                        EditBox target = (EditBox)this.sortedList.GetByIndex(index);
                        int tries = 0;
                        while (target.ReadOnly)
                        {
                            if (++tries >= this.sortedList.Count) return;
                            index = this.sortedList.IndexOfKey(target.KeyUpDownIndex);
                            if (index == 0) index = this.sortedList.Count - 1;
                            else index = index - 1;

                            target = (EditBox)this.sortedList.GetByIndex(index);
                        }
                        target.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// KeyUp事件处理方法
        /// </summary>
        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox editBox = (EditBox)sender;

                #region 回车键用于换行
                // Enter moves forward in tab order to the next box that is editable and has
                // TabStop set, so Ncs boxes are skipped.
                if (e.KeyCode == Keys.Enter)
                {
                    Control ctlTemp = this.GetNextControl(editBox, true);
                    while (true)
                    {
                        if (ctlTemp == null) return;

                        if (ctlTemp.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctlTemp = this.GetNextControl(ctlTemp, true);

                            if (ctlTemp == null)
                            {
                                this.SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            // Besides read-only boxes, boxes with TabStop false are skipped here,
                            // a test the Tab branches don't make.
                            if (((EditBox)ctlTemp).ReadOnly || ((EditBox)ctlTemp).TabStop == false)
                                ctlTemp = this.GetNextControl(ctlTemp, true);
                            else
                                break;
                        }
                    }
                    ctlTemp.Focus();
                }
                #endregion

                #region 实现Tab键不包括只读编辑框的聚焦转换
                // The walk starts at the sender itself, so an editable sender keeps focus. A
                // read-only sender, such as one Tab has just landed on, hands focus forward to the
                // next editable box.
                if (e.KeyCode == Keys.Tab && e.Shift == false)
                {
                    // Starting with the sender rather than the next control is what lets an
                    // editable sender stop the walk at once.
                    Control ctlTemp = editBox;
                    while (true)
                    {
                        if (ctlTemp == null) return;

                        if (ctlTemp.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctlTemp = this.GetNextControl(ctlTemp, true);

                            if (ctlTemp == null)
                            {
                                this.SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)ctlTemp).ReadOnly)
                                ctlTemp = this.GetNextControl(ctlTemp, true);
                            else
                                break;
                        }
                    }
                    ctlTemp.Focus();
                }

                // Shift+Tab does the same walk backward. Running out while passing a non-EditBox
                // control still falls back to the first cell.
                if (e.KeyCode == Keys.Tab && e.Shift == true)
                {
                    Control ctlTemp = editBox;
                    while (true)
                    {
                        if (ctlTemp == null) return;

                        if (ctlTemp.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            ctlTemp = this.GetNextControl(ctlTemp, false);

                            if (ctlTemp == null)
                            {
                                this.SetFirstControlFocus();
                                return;
                            }
                        }
                        else
                        {
                            if (((EditBox)ctlTemp).ReadOnly)
                                ctlTemp = this.GetNextControl(ctlTemp, false);
                            else
                                break;
                        }
                    }
                    ctlTemp.Focus();
                }
                #endregion
            }
        }

        /// <summary>
        /// 设置活动控件
        /// </summary>
        public void SetFirstControlFocus()
        {
            // The starting cell depends on the month of NsrEnvironment.SBNY: month 2 gives
            // cellNcs1, and any other month gives cellQms1.
            if (NsrEnvironment.SBNY.Month != 2)
            {
                this.ActiveControl = this.cellQms1;
                this.cellQms1.Focus();
            }
            else
            {
                this.ActiveControl = this.cellNcs1;
                this.cellNcs1.Focus();
            }
        }

        /// <summary>
        /// cell插入数据
        /// </summary>
        private void cell_Validated(object sender, EventArgs e)
        {
            // Only a box that reports a change marks the control modified and recalculates, so
            // moving focus through untouched boxes costs nothing.
            if (((EditBox)sender).IsModified)
            {
                this.bModified = true;
                // Recalculating every subtotal before the CA state is reset means the stored
                // totals always match the inputs after any edit.
                this.Calculate();
                this.SetCAModifiedState();
            }
        }

        /// <summary>
        /// 设置表格各行的年初数和期末数
        /// </summary>
        public void SetCellValue(string line, decimal ncs, decimal qms)
        {
            // The line must name an existing row, since a missing box gives null and setting its
            // Value fails. Totals are not recalculated here.
            EditBox cell = this.GetEditBox("cellNcs", line);
            cell.Value = ncs;
            cell = this.GetEditBox("cellQms", line);
            cell.Value = qms;

            // Changing values through code resets the CA label just like typing does.
            SetCAModifiedState();
        }

        /// <summary>
        /// 获取EditBox
        /// </summary>
        /// <param name="colname">控件名</param>
        /// <param name="colcount">控件索引号</param>
        /// <returns></returns>
        private EditBox GetEditBox(string colname, string colcount)
        {
            EditBox text;
            string rowControlName;
            rowControlName = colname + colcount;
            // Linear search by trimmed name that returns the first match, or null if no control
            // has that name.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                string name = this.panelContent.Controls[i].Name.ToString().Trim();
                if (name.Equals(rowControlName))
                {
                    // The cast throws if a control with that name is not an EditBox.
                    text = (EditBox)this.panelContent.Controls[i];
                    return text;
                }
            }
            return null;
        }

        /// <summary>
        /// 清空各编辑框的值
        /// </summary>
        public void LoadComplete()
        {
            // Sets every EditBox to 0, including computed rows, and leaves read-only and color
            // settings alone.
            for (int con = 0; con < panelContent.Controls.Count; con++)
            {
                Control con2 = this.panelContent.Controls[con];
                if (con2.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox edBox = (EditBox)con2;
                    edBox.Value = 0;
                }
            }
        }

        /// <summary>
        /// 文件打开：针对新建文件而言
        /// </summary>
        public void LoadComplete1()
        {
            #region 设置各个Edit编辑框之间相应的属性

            // Boxes are re-enabled and given the window color only when the control is not in
            // Browsed mode. The zeroing below runs either way.
            if (!this.Browsed) SetReadwrite();

            #endregion
            #region 加载表中的各个Edit控件

            for (int con = 0; con < panelContent.Controls.Count; con++)
            {
                Control con2 = this.panelContent.Controls[con];
                if (con2.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox edBox = (EditBox)con2;
                    edBox.Value = 0;
                }
            }

            #endregion
        }

        /// <summary>
        /// 设置读写
        /// </summary>
        private void SetReadwrite()
        {
            #region 设置各个Edit编辑框之间相应的属性

            // Enables every EditBox and sets its background to the window color, without changing
            // its ReadOnly flag.
            for (int con = 0; con < panelContent.Controls.Count; con++)
            {
                Control con2 = panelContent.Controls[con];
                if (con2.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox edBox = (EditBox)con2;

                    edBox.Enabled = true;
                    edBox.BackColor = SystemColors.Window;
                }
            }

            #endregion
        }

        //报表所属期发生变化时，调整为月末日期并同步到申报表
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            isSsqModified = true;

            // Moving one month ahead and then back to the day before the 1st gives the last day of
            // the chosen month. Any day of a 30-day month becomes day 30.
            DateTime temp = dateTimePickerSsq.Value.AddMonths(1);

            // The yyyyMM strings are fixed width, so comparing them as text orders them by month.
            // If the chosen month is the SBNY month or later, the value is set to the last day of
            // the month before SBNY.
            if (temp.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            else
                dateTimePickerSsq.Value = DateTime.ParseExact(temp.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);

            this.bModified = true;

            DateTime date = new DateTime();
            date = dateTimePickerSsq.Value;

            // The normalized date is pushed to the zenmetorSyb control. Setting Value above raises
            // this handler once more, and that nested call maps the month end to itself, so the
            // value stops changing.
            zenmetorSyb.SetDateTimePickerSsq(date);
        }

        private void dateTimePickerSsq_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置报表所属期
        /// </summary>
        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached so a date set from outside is not moved to a month end, not
            // flagged as modified and not sent back to zenmetorSyb.
            this.dateTimePickerSsq.ValueChanged -= new EventHandler(this.dateTimePickerSsq_ValueChanged);
            this.dateTimePickerSsq.Value = date;
            this.dateTimePickerSsq.ValueChanged += new EventHandler(this.dateTimePickerSsq_ValueChanged);
        }

        /// <summary>
        /// 获取报表所属期
        /// </summary>
        public DateTime GetDateTimePickerSsq()
        {
            // Gives DateTime.MinValue when the picker doesn't exist.
            DateTime date = DateTime.MinValue;
            if (this.dateTimePickerSsq != null)
            {
                date = this.dateTimePickerSsq.Value;
            }
            return date;
        }
        
        #region CA相关函数
        
        /// <summary>
        /// 设置CA修改状态
        /// </summary>
        private void SetCAModifiedState()
        {
            // Any data change grays the signature text and hides the CA display.
            this.labelCASignContent.ForeColor = Color.Gray;
            this.HideCA();
        }

        /// <summary>
        /// 获取设置CAlabel位置
        /// </summary>
        public override System.Drawing.Point CALocation
        {
            // Fixed position of the CA label inside the control.
            get { return new System.Drawing.Point(20, 10); }
        }

        /// <summary>
        /// caLabel控件
        /// </summary>
        protected override Control caRefreshControl
        {
            // The refresh control and caLabel both return the same labelCASignContent.
            get { return this.labelCASignContent; }
        }

        /// <summary>
        /// caLabel标签
        /// </summary>
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        /// <summary>
        /// 设置主附表前台标识
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                // This key also selects the matching entry in ZenmetorCASignItem, by comparison
                // with BDID.
                return "FB801";
            }
        }

        /// <summary>
        /// 表格版本
        /// </summary>
        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }

        /// <summary>
        /// SBB标题
        /// </summary>
        public override string Title
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 获取本表单的签名对象
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first non-null entry of the Kjbb signature list whose BDID equals
                // XSLKey. It returns null when the data is not a Kjbb, the signature or list is
                // missing or empty, or nothing matches.
                if (this.ZenmetorData is Kjbb && (this.ZenmetorData as Kjbb).CASign != null
                    && (this.ZenmetorData as Kjbb).CASign.BDList != null
                    && (this.ZenmetorData as Kjbb).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (this.ZenmetorData as Kjbb).CASign.BDList)
                    {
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
