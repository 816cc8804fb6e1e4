/*
 * Drives the balance-sheet entry form: it sets which cells are editable, moves focus between cells
 * from the keyboard, tracks edits, and checks the figures before submission, adding messages to
 * the parent form's WarnList and ErrorList. Cells are found by name, as "cellNcs" or "cellQms"
 * followed by a row suffix, by scanning panelContent.Controls. LoadZenmetorControl sets each
 * cell's ReadOnly flag first and then calls SetControlParam, which colours the cells by that flag,
 * builds sortedList for Up/Down movement and attaches the Validated, KeyUp and KeyDown handlers.
 * An edit to a cell sets bModified, runs Calculate and greys and hides the signature label. The
 * date picker is forced to a month end no later than the month before NsrEnvironment.SBNY and is
 * passed on to zenmetorSyb.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;

namespace Bravotix.Qyd.Sbxm.Kjbbysqy
{
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        #region 报表审核规则
        /// <summary>
        /// 资产负债表检验
        /// 报送前审核规则/11数据间确认方法.doc
        /// </summary>
        public void Check()
        {
            // （1）第1~20行流动资产类科目（除待处理流动资产净损失）、第23、25行、第28行、第37~40行、第42行、第51~57行、第59行、第61~66行、第71~79行、第81~84行、第88行，金额不得为负值。
            // 第21行长期投资不得为负值
            for (int i = 1; i <= 100; i++)
            {
                // Row 14 is skipped before the range test, so it is never checked for a negative
                // value.
                if (i == 14) continue;
                // Rows matching any of these ranges are not checked. For example, i=17 to 19 are
                // skipped while 16 and 20 are checked, and i=24 is skipped while 23 and 25 are
                // checked. Every row above 88 is skipped, so the last row checked is 88.
                if ((i > 16 && i < 20) || (i == 22) || (i == 24) || (i == 27) || (i > 28 && i < 36) ||
                   (i > 37 && i < 41) || (i > 42 && i < 51) || (i == 58) || (i == 60) || (i > 64 && i < 67) ||
                   (i > 67 && i < 71) || (i > 75 && i < 80) || (i > 81 && i < 85) || i == 86 || i > 88)
                {
                    continue;
                }
                // GetEditBox returns null when no control has that name, so a row number without a
                // cell is passed over here rather than failing.
                EditBox ncsBox = GetEditBox("cellNcs", i.ToString());
                EditBox qmsBox = null;
                // Because of the short-circuit, the period-end cell is looked up only when the
                // year-start cell is missing or not negative. Each row therefore adds at most one
                // warning, even if both columns are negative.
                if ((ncsBox != null && ncsBox.Value < 0) || ((qmsBox = GetEditBox("cellQms", i.ToString())) != null && qmsBox.Value < 0))
                {
                    // The first bound that holds chooses the message. For example, i=23 fails
                    // i<=20 and i==21 and lands in the i<=28 branch, and i=67 lands in the i<=67
                    // branch.
                    if (i <= 20)
                        parentForm.WarnList.Add("第" + i.ToString() + "行流动资产类科目（除待处理流动资产净损失）应非负数");
                    else if (i == 21)
                        parentForm.WarnList.Add("第" + i.ToString() + "行长期投资科目应非负数");
                    else if (i <= 28)
                        parentForm.WarnList.Add("第" + i.ToString() + "行固定资产类科目（除固定资产清理、待处理固定资产净损失）应非负数");
                    else if (i <= 37)
                        parentForm.WarnList.Add("第" + i.ToString() + "行无形资产及递延资产各项科目应非负数");
                    else if (i == 41)
                        parentForm.WarnList.Add("第" + i.ToString() + "行其他长期资产科目应非负数");
                    else if (i == 42)
                        parentForm.WarnList.Add("第" + i.ToString() + "行递延税款借项科目应非负数");
                    else if (i <= 67)
                        parentForm.WarnList.Add("第" + i.ToString() + "行流动负债类科目（除未交税金、其他未交款）应非负数");
                    else if (i <= 80)
                        parentForm.WarnList.Add("第" + i.ToString() + "行长期负债类各项科目应非负数");
                    else if (i == 81)
                        parentForm.WarnList.Add("第" + i.ToString() + "行递延税款贷项科目应非负数");
                    else if (i == 85)
                        parentForm.WarnList.Add("第" + i.ToString() + "行实收资本科目应非负数");
                    else if (i == 87)
                        parentForm.WarnList.Add("第" + i.ToString() + "行盈余公积科目应非负数");
                    else if (i == 88)
                        parentForm.WarnList.Add("第" + i.ToString() + "行公益金科目应非负数");

                }
            }

            // （2）第74行其他长期负债大于等于第75行专项应付款
            if (cellNcs74.Value < cellNcs75.Value)
                parentForm.ErrorList.Add("第74行其他长期负债应大于等于第75行专项应付款");
            else if (cellQms74.Value < cellQms75.Value)
                parentForm.ErrorList.Add("第74行其他长期负债应大于等于第75行专项应付款");

            //  （3）第87行盈余公积大于等于第88行公益金
            if (cellNcs87.Value < cellNcs88.Value)
                parentForm.ErrorList.Add("第87行盈余公积应大于等于第88行公益金");
            else if (cellQms87.Value < cellQms88.Value)
                parentForm.ErrorList.Add("第87行盈余公积应大于等于第88行公益金");
            // （4）第50行资产总计年初数、期末数与第100行负债及所有者权益总计年初数、
            // 期末数必须相等。
            if (cellNcs50.Value != cellNcs100.Value)
                parentForm.ErrorList.Add("错误！第50行“资产总计”"
                    + "的年初数应与第100行“负债及所有者权益总计”"
                    + "的年初数不等");
            // Unlike the else-if pairs for rules (2) and (3), which report at most once per rule,
            // the year-start and period-end totals are tested separately here, so both mismatches
            // can be added.
            if (cellQms50.Value != cellQms100.Value)
                parentForm.ErrorList.Add("错误！第50行“资产总计”"
                    + "的期末数应与第100行“负债及所有者权益总计”"
                    + "的期末数不等");
            // (5) 本期资产负债表中的年初数应与上月“资产负债表”中的年初数相等，
            // 与上月“资产负债表”的期末数相等。
            if (parentForm.PreMonthZenmetor != null)
            {
                // Position i in rows2Save (1-based) names the field of the previous report, while
                // the array entry gives the cell suffix. In January the year-start cell is
                // compared with the previous report's "B" field, and in other months with its "A"
                // field. For example, in March with i=5 the field read is "A5".
                for (int i = 1; i <= rows2Save.Length; i++)
                {
                    string rowNcs = rows2Save[i - 1];
                    EditBox ncsBox = GetEditBox("cellNcs", rowNcs);
                    // The result of GetEditBox is used without a null check, so every entry of
                    // rows2Save must name an existing cell. Read-only cells are left out of the
                    // comparison.
                    if (ncsBox.ReadOnly) continue;
                    // The comparison is made on text, so the decimal is turned into its string
                    // form. Equal amounts written with a different number of decimal places count
                    // as different.
                    string ncs = ncsBox.Value.ToString();
                    // InvokeMember with GetField reads a public instance field of ZcfzbRow by
                    // name. The "as string" cast gives null when the field holds no string, and
                    // any non-null text then compares unequal to it.
                    string thePreSaveValueNcs = typeof(TypeZcfzbData).InvokeMember((dateTimePickerSsq.Value.Month == 1 ? "B" : "A") + i.ToString(),
                         System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField, null,
                         parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow, null) as string;
                    // Underscores in the row suffix are shown as hyphens in the message.
                    if (string.Compare(ncs, thePreSaveValueNcs) != 0)
                        parentForm.WarnList.Add("资产负债表第" + rowNcs.Replace('_', '-') + (dateTimePickerSsq.Value.Month == 1 ? "行本年1月年初数与上年12月期末数不相同" : "行本月年初数与上月年初数不相同"));
                }
                // This second pass compares each editable period-end cell with the previous
                // report's "B" field at the same position. It returns at the first difference, so
                // the warning below is added only when every editable period-end value matches.
                for (int i = 1; i <= rows2Save.Length; i++)
                {
                    string rowQms = rows2Save[i - 1];
                    EditBox qmsBox = GetEditBox("cellQms", rowQms);
                    if (qmsBox.ReadOnly) continue;
                    string qms = qmsBox.Value.ToString();
                    string thePreSaveValueQms = typeof(TypeZcfzbData).InvokeMember("B" + i.ToString(),
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField, null,
                        parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow, null) as string;
                    if (string.Compare(qms, thePreSaveValueQms) != 0)
                        return;
                }
                // Reached only when no editable period-end cell differed from the previous report.
                parentForm.WarnList.Add("资产负债表连续两月报表相同");
            }
        }
        #endregion

        /// <summary>
        /// This is null when the hosting control is not a FormKjbbysqy. Check uses it without a
        /// null test, so the control must be hosted by that form before Check runs.
        /// </summary>
        private FormKjbbysqy parentForm
        {
            get
            {
                return this.ParentSbxmBase as FormKjbbysqy;
            }
        }

        /// <summary>
        /// Returns false at the first non-zero year-start or period-end cell. Returns true when all
        /// such cells are zero, and also when there are none.
        /// </summary>
        public bool IsEmpty()
        {
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                // Controls are matched by full type name, so a control of a type derived from
                // EditBox is not counted here.
                if (this.panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox") continue;
                string name = this.panelContent.Controls[i].Name;
                // Shorter names are skipped so that Substring(0, 7) below cannot throw.
                if (name.Length<7) continue;
                if (name.Substring(0, 7) == "cellNcs")
                {
                    EditBox tb = (EditBox)this.panelContent.Controls[i];
                    if (tb.Value != 0) return false;
                }
                if (name.Substring(0, 7) == "cellQms")
                {
                    EditBox tb = (EditBox)this.panelContent.Controls[i];
                    if (tb.Value != 0) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each call creates a new sortedList keyed by KeyUpDownIndex. SortedList.Add throws on a
        /// duplicate key, so every index of 1 or more must be unique among the EditBoxes.
        /// </summary>
        private void SetControlParam()
        {
            sortedList = new SortedList();
            this.BackColor = SbxmBase.ZenmetorBackColor;

            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                System.Windows.Forms.Control pControl = this.panelContent.Controls[i];
                if (pControl.GetType().FullName == "System.Windows.Forms.Label") pControl.BackColor = colGround;
                if (pControl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox editBox = (EditBox)pControl;
                    editBox.Enabled = true;
                    // Read-only cells get the inactive colour permanently, while editable ones get
                    // the active colour only on entry. This relies on ReadOnly already having been
                    // set by LoadZenmetorControl.
                    if (editBox.ReadOnly) editBox.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    else editBox.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                    editBox.Validated += new EventHandler(cell_Validated);
                    
                    // Substring(0, 7) requires every EditBox name to have at least 7 characters.
                    // Year-start cells are taken out of the tab order, and Enter in editBox_KeyUp
                    // skips cells whose TabStop is false.
                    if (editBox.Name.Substring(0, 7) == "cellNcs") editBox.TabStop = false;
                    // Only cells with a positive KeyUpDownIndex take part in Up/Down movement and
                    // get the key handlers. Read-only cells stay in the list and are skipped when
                    // moving.
                    if (editBox.KeyUpDownIndex >= 1)
                    {
                        sortedList.Add(editBox.KeyUpDownIndex, editBox);
                        editBox.KeyUp += new KeyEventHandler(editBox_KeyUp);
                        editBox.KeyDown += new KeyEventHandler(editBox_KeyDown);
                    }
                    // Every cell is given the font of cellNcs1.
                    editBox.Font = cellNcs1.Font;
                }
            }
        }

        /// <summary>
        /// Left with the caret at the start moves to the previous editable cell in tab order, and
        /// Right with the caret at the end moves to the next one. Up and Down follow the
        /// KeyUpDownIndex order in sortedList.
        /// </summary>
        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox pEdit = (EditBox)sender;
                if (e.KeyCode == Keys.Left && pEdit.SelectionStart == 0)
                {
                    // When the whole non-empty text is selected, Left is left to the box itself.
                    // Focus moves only when the selection is partial, or when the box is empty.
                    if (pEdit.SelectionLength != pEdit.Text.Length || (pEdit.SelectionLength == pEdit.Text.Length && pEdit.Text.Length == 0))
                    {
                        // The walk goes backwards in this control's tab order, stepping over
                        // non-EditBox controls and read-only cells. If a step past a non-EditBox
                        // returns null, focus goes to SetFirstControlFocus. If a step past a
                        // read-only cell returns null, the loop returns on its next pass and focus
                        // stays where it is.
                        System.Windows.Forms.Control pControl = GetNextControl(pEdit, false);
                        while (true)
                        {
                            if (pControl == null) return;
                            if (pControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                            {
                                pControl = GetNextControl(pControl, false);
                                if (pControl == null)
                                {
                                    SetFirstControlFocus();
                                    return;
                                }
                            }
                            else if (((EditBox)pControl).ReadOnly)
                            {
                                pControl = GetNextControl(pControl, false);
                            }
                            else
                            {
                                break;
                            }
                        }
                        pControl.Focus();
                    }
                }
                // Unlike Left, this has no selection test: any caret at the end of the text moves
                // focus forward.
                if (e.KeyCode == Keys.Right && pEdit.SelectionStart == pEdit.Text.Length)
                {
                    System.Windows.Forms.Control pControl = GetNextControl(pEdit, true);
                    while (true)
                    {
                        if (pControl == null) return;
                        if (pControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            pControl = GetNextControl(pControl, true);
                            if (pControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)pControl).ReadOnly)
                        {
                            pControl = GetNextControl(pControl, true);
                        }
                        else
                        {
                            break;
                        }
                    }
                    pControl.Focus();
                }

                if (sortedList.Count != 0)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        // A cell whose index is not in the list gives -1 here, which the increment
                        // turns into 0, so Down then goes to the first entry.
                        int i = sortedList.IndexOfKey(pEdit.KeyUpDownIndex);
                        // Navigation wraps at both ends of the index order. If every cell in
                        // sortedList is read-only, focus stays where it is.
                        if (i == sortedList.Count - 1) i = 0; else i++;
                        EditBox pControl = (EditBox)sortedList.GetByIndex(i);
                        int n = 0;
                        // n counts the cells visited. For example, with Count=3 and all three
                        // read-only, n reaches 3 and the method returns without moving focus.
                        while (pControl.ReadOnly)
                        {
                            if (++n >= sortedList.Count) return;
                            i = sortedList.IndexOfKey(pControl.KeyUpDownIndex);
                            if (i == sortedList.Count - 1) i = 0; else i++;
                            pControl = (EditBox)sortedList.GetByIndex(i);
                        }
                        pControl.Focus();
                    }
                    if (e.KeyCode == Keys.Up)
                    {
                        int i = sortedList.IndexOfKey(pEdit.KeyUpDownIndex);
                        if (i == 0) i = sortedList.Count - 1; else i--;
                        EditBox pControl = (EditBox)sortedList.GetByIndex(i);
                        int n = 0;
                        while (pControl.ReadOnly)
                        {
                            if (++n >= sortedList.Count) return;
                            i = sortedList.IndexOfKey(pControl.KeyUpDownIndex);
                            if (i == 0) i = sortedList.Count - 1; else i--;
                            pControl = (EditBox)sortedList.GetByIndex(i);
                        }
                        pControl.Focus();
                    }
                }
            }
        }

        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox pEdit = (EditBox)sender;
                // Enter goes forward in tab order but also skips cells with TabStop false, so the
                // year-start cells are passed over.
                if (e.KeyCode == Keys.Enter)
                {
                    System.Windows.Forms.Control pControl = GetNextControl(pEdit, true);
                    while (true)
                    {
                        if (pControl == null) return;
                        if (pControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            pControl = GetNextControl(pControl, true);
                            if (pControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)pControl).ReadOnly || !pControl.TabStop)
                        {
                            pControl = GetNextControl(pControl, true);
                        }
                        else
                        {
                            break;
                        }
                    }
                    pControl.Focus();
                }

                // The Tab walks start at pEdit itself rather than at its successor, so an editable
                // sender is chosen at once and focused again.
                if (e.KeyCode == Keys.Tab && e.Shift == false)
                {
                    System.Windows.Forms.Control pControl = pEdit;
                    while (true)
                    {
                        if (pControl == null) return;
                        if (pControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            pControl = GetNextControl(pControl, true);
                            if (pControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)pControl).ReadOnly)
                        {
                            pControl = GetNextControl(pControl, true);
                        }
                        else
                        {
                            break;
                        }
                    }
                    pControl.Focus();
                }
                if (e.KeyCode == Keys.Tab && e.Shift == true)
                {
                    System.Windows.Forms.Control pControl = pEdit;
                    while (true)
                    {
                        if (pControl == null) return;
                        if (pControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            pControl = GetNextControl(pControl, false);
                            if (pControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)pControl).ReadOnly)
                        {
                            pControl = GetNextControl(pControl, false);
                        }
                        else
                        {
                            break;
                        }
                    }
                    pControl.Focus();
                }
            }
        }

        /// <summary>
        /// When the month of NsrEnvironment.SBNY is 2, focus starts on the first year-start cell.
        /// In every other month it starts on the first period-end cell.
        /// </summary>
        public void SetFirstControlFocus()
        {
            if (NsrEnvironment.SBNY.Month != 2)
            {
                this.ActiveControl = cellQms1;
                cellQms1.Focus();
            }
            else
            {
                this.ActiveControl = cellNcs1;
                cellNcs1.Focus();
            }
        }

        /// <summary>
        /// Only a cell whose IsModified is true triggers this work. bModified is set before
        /// Calculate runs, and then the signature label is greyed and hidden.
        /// </summary>
        private void cell_Validated(object sender, EventArgs e)
        {
            if (((EditBox)sender).IsModified)
            {
                bModified = true;
                Calculate();
                SetCAModifiedState();
            }
        }

        /// <summary>
        /// An unknown line gives null from GetEditBox and fails on the Value assignment. The
        /// signature state is changed only when the control was not already marked as modified.
        /// </summary>
        public void SetCellValue(string line, decimal ncs, decimal qms)
        {
            EditBox pControl = GetEditBox("cellNcs", line);
            pControl.Value = ncs;
            pControl = GetEditBox("cellQms", line);
            pControl.Value = qms;
            if (!Modified)
            {
                bModified = true;
                SetCAModifiedState();
            }
        }

        /// <summary>
        /// Does a linear, case-sensitive search on the trimmed names and returns the first match,
        /// or null. A non-EditBox control with the same name would make the cast throw.
        /// </summary>
        private EditBox GetEditBox(string colname, string colcount)
        {
            EditBox pControl;
            string componentname = colname + colcount;
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                string name = this.panelContent.Controls[i].Name.ToString().Trim();
                if (name.Equals(componentname))
                {
                    pControl = (EditBox)this.panelContent.Controls[i];
                    return pControl;
                }
            }
            return null;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Sets every EditBox to zero, including read-only total cells.
        /// </summary>
        public void LoadComplete()
        {
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                System.Windows.Forms.Control pControl = this.panelContent.Controls[i];
                if (pControl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox pTextBox = (EditBox)pControl;
                    pTextBox.Value = 0;
                }
            }
        }

        /// <summary>
        /// Before zeroing, a control that is not in browse mode has every EditBox enabled and given
        /// the system window colour, which replaces the read-only colouring.
        /// </summary>
        public void LoadComplete1()
        {
            if (!Browsed) SetReadwrite();
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                System.Windows.Forms.Control pControl = this.panelContent.Controls[i];
                if (pControl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox pTextBox = (EditBox)pControl;
                    pTextBox.Value = 0;
                }
            }
        }

        private void SetReadwrite()
        {
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                System.Windows.Forms.Control pControl = this.panelContent.Controls[i];
                if (pControl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox editBox = (EditBox)pControl;
                    editBox.Enabled = true;
                    editBox.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// The chosen date is snapped to the last day of its month, but no later than the last day
        /// of the month before SBNY. For example, a day in the SBNY month gives pday in the month
        /// after SBNY, which compares greater, so the value becomes the month end before SBNY.
        /// </summary>
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            #region 2005年10月5日，修改所属期则认为已经修改过
            isSsqModified = true;
            #endregion

            System.DateTime pday = dateTimePickerSsq.Value.AddMonths(1);

            // The "yyyyMM" strings compare in the same order as the months they stand for, as long
            // as years have four digits.
            if( pday.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0 )
            {
                // Setting Value here raises ValueChanged again. The second pass computes the same
                // month end, so the value no longer changes and the handler settles.
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            else
            {
                dateTimePickerSsq.Value = DateTime.ParseExact(pday.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            bModified = true;
            // 设置报表的记帐日期为所属期截至时间
            DateTime date = dateTimePickerSsq.Value;
            // The resulting month end is passed on to zenmetorSyb.
            zenmetorSyb.SetDateTimePickerSsq(date);
        }

        private void dateTimePickerSsq_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 2011年7月13日，新加一个函数，用来在外面设置月份的，添加了锁
        /// </summary>
        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached while the value is set, so setting it from outside does not
            // snap the date, mark the form modified, or pass the date on to zenmetorSyb.
            dateTimePickerSsq.ValueChanged -= dateTimePickerSsq_ValueChanged;
            dateTimePickerSsq.Value = date;
            dateTimePickerSsq.ValueChanged += dateTimePickerSsq_ValueChanged;
        }

        /// <summary>
        /// Returns DateTime.MinValue when the picker does not exist.
        /// </summary>
        public DateTime GetDateTimePickerSsq()
        {
            DateTime date = DateTime.MinValue;
            if (dateTimePickerSsq != null)
                date = dateTimePickerSsq.Value;
            return date;
        }

        #region
        private void label135_Click(object sender, EventArgs e)
        {
        }

        private void label140_Click(object sender, EventArgs e)
        {
        }

        private void editBoxBczl1_TextChanged(object sender, EventArgs e)
        {
        }

        private void label141_Click(object sender, EventArgs e)
        {
        }

        private void editBoxBczl2_TextChanged(object sender, EventArgs e)
        {
        }

        private void label194_Click(object sender, EventArgs e)
        {
        }

        private void label195_Click(object sender, EventArgs e)
        {
        }

        private void editBoxBczl3_TextChanged(object sender, EventArgs e)
        {
        }

        private void label206_Click(object sender, EventArgs e)
        {
        }

        private void label207_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 与各个报表的UserControl具体业务相关的设置，每个报表的UserControl必须覆盖此方法
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base setup runs first, and the cell flags are set next, because SetControlParam
            // below colours each cell by its ReadOnly flag.
            base.LoadZenmetorControl();

            labelbzdw.Text = NsrEnvironment.Nsrmc;
            foreach (System.Windows.Forms.Control control in this.panelContent.Controls)
                if (control is EditBox)
                {
                    // The suffix is the text after the 7-character "cellNcs" or "cellQms" prefix.
                    // A shorter EditBox name would make Substring throw.
                    string suffix = control.Name.Substring(7);

                    // In Folder_Operating every cell is read-only. Elsewhere, only the listed
                    // total rows and row 100 are read-only. For example, suffix "6" is always
                    // read-only, while suffix "7" is editable outside Folder_Operating.
                    bool bRo = !(NsrEnvironment.CurFolder != FolderType.Folder_Operating && !(suffix == "6" || suffix == "20" || suffix == "26" || suffix == "35" || suffix == "40" ||
                              suffix == "50" || suffix == "67" || suffix == "80" || suffix == "82" || suffix == "90")) ||
                              suffix == "100";

                    ((EditBox)control).ReadOnly = bRo;
                    control.BackColor = bRo ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                }
                else if (control is DateTimePicker)
                {
                    // The date picker can be changed only in Folder_Normal.
                    control.Enabled = (NsrEnvironment.CurFolder == FolderType.Folder_Normal);
                    control.BackColor = control.Enabled ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                }


            SetControlParam();
            labelbzdw.Text = NsrEnvironment.Nsrmc;
            labelbzdw.ForeColor = SbxmBase.TitleForColor;
            // A new report defaults to the last day of the month before SBNY.
            if (NewModified)
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            // The handler is attached after the initial date is set, so loading does not mark the
            // form modified.
            dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
            if (imgGround != null) this.BackgroundImage = imgGround;
            this.panelContent.BackColor = colorGround;
        }

        /// <summary>
        /// Called after any edit, so a signature made before the change is shown greyed and then
        /// hidden.
        /// </summary>
        private void SetCAModifiedState()
        {
            labelCASignContent.ForeColor = Color.Gray;
            HideCA();
        }


        public override Point CALocation
        {
            get { return new Point(20, 10); }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XSLKey
        {
            // This key is matched against CASignItem.BDID in ZenmetorCASignItem.
            get { return "FB561"; }
        }

        /// <summary>
        /// Returns the first non-null BDList item whose BDID equals XSLKey. It returns null when
        /// the data is not a Kjbb, when the signature or its list is missing or empty, or when no
        /// item matches.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (ZenmetorData is Kjbb && (ZenmetorData as Kjbb).CASign != null && (ZenmetorData as Kjbb).CASign.BDList != null && (ZenmetorData as Kjbb).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (ZenmetorData as Kjbb).CASign.BDList)
                        if (item != null && item.BDID == XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }
    }
}
