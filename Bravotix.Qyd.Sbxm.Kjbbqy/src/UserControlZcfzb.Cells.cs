/*
 * Validates, navigates and maintains the balance-sheet grid of year-start (cellNcs) and period-end
 * (cellQms) edit boxes. Check walks rows by number and adds messages to the parent form's WarnList
 * and ErrorList, including comparisons against the previous month's saved data read by reflection.
 * SetControlParam must run before keyboard navigation works, since it builds the sortedList that
 * Up and Down use and attaches the key and Validated handlers. Edits then flow through
 * cell_Validated into Calculate and the signature-state reset, while GetEditBox is the name lookup
 * that Check and SetCellValue share.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Kjbb;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm.Kjbbqy
{
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        #region 检查函数
        /// <summary>
        /// Adds messages to parentForm.WarnList and ErrorList instead of returning a result, so the
        /// caller reads those lists afterwards; they are not cleared here first.
        /// </summary>
        public void Check()
        {
            // Rows 1 to 120 are visited by number; rows 76, 80 and 46 to 50 are never checked, and
            // a row with no cell in either column is passed over because GetEditBox returns null.
            for (int i = 1; i <= 120; i++)
            {
                if (i == 76)
                    continue;
                if (i == 80)
                    continue;
                if (i >= 46 && i <= 50)
                    continue;

                // A row is reported when its editable year-start cell is negative or, failing
                // that, its editable period-end cell is; read-only cells are not checked, and one
                // warning is added per row even when both columns are negative.
                EditBox cell = GetEditBox("cellNcs", i.ToString());
                if (cell != null && cell.ReadOnly == false && cell.Value < (decimal)0)
                {
                }
                else
                {
                    cell = GetEditBox("cellQms", i.ToString());
                    if (cell != null && cell.ReadOnly == false && cell.Value < (decimal)0)
                    {
                    }
                    else
                    {
                        continue;
                    }
                }
                // The message is chosen by row range; rows that match no branch, such as 109 and
                // 110, add nothing even when negative.
                if (i >= 1 && i <= 24)
                    parentForm.WarnList.Add("第" + i.ToString() + "行流动资产类科目应非负数");
                else if (i <= 34)
                    parentForm.WarnList.Add("第" + i.ToString() + "行长期投资类科目应非负数");
                else if (i <= 45)
                    parentForm.WarnList.Add("第" + i.ToString() + "行固定资产类科目应非负数");
                else if (i <= 53)
                    parentForm.WarnList.Add("第" + i.ToString() + "行无形资产及其他资产科目应非负数");
                else if (i == 61)
                {
                    parentForm.WarnList.Add("第" + i.ToString() + "行递延税款借项科目应非负数");
                    // After a warning on row 61, setting i to 67 makes the loop's increment resume
                    // at row 68, so rows 62 to 67 are not visited in that pass; without a warning
                    // on 61 the loop goes on to 62 as usual.
                    i = 67;
                }
                else if (i <= 90)
                    parentForm.WarnList.Add("第" + i.ToString() + "行流动负债类科目应非负数");
                else if (i <= 108)
                    parentForm.WarnList.Add("第" + i.ToString() + "行长期负债类科目应非负数");
                else if (i == 111)
                {
                    parentForm.WarnList.Add("第" + i.ToString() + "行递延税款贷项科目应非负数");
                    // Same jump: after row 111 warns, checking resumes at row 115.
                    i = 114;
                }
                else if (i == 115)
                    parentForm.WarnList.Add("第" + i.ToString() + "行实收资本（或股本）科目应非负数");
                else if (i == 116)
                {
                    parentForm.WarnList.Add("第" + i.ToString() + "行已归还投资科目应非负数");
                    // After row 116 warns, checking resumes at row 119.
                    i = 118;
                }
                else if (i == 119)
                    parentForm.WarnList.Add("第" + i.ToString() + "行盈余公积科目应非负数");
                else if (i == 120)
                    parentForm.WarnList.Add("第" + i.ToString() + "行法定公益金科目应非负数");
            }

            // These checks run whatever the loop found and go to ErrorList; they read the cell
            // fields directly, read-only cells included.
            if (cellNcs119.Value < cellNcs120.Value || cellQms119.Value < cellQms120.Value)
                parentForm.ErrorList.Add("第119行盈余公积应大于等于第120行法定公益金");
            // Totals must match exactly within each column: year-start with year-start, period-end
            // with period-end.
            if (cellNcs67.Value != cellNcs135.Value)
                parentForm.ErrorList.Add("第67行“资产总计”的年初数应与第135行“负债及所有者权益(或股东权益)总计”的年初数相等");
            if (cellQms67.Value != cellQms135.Value)
                parentForm.ErrorList.Add("第67行“资产总计”的期末数应与第135行“负债及所有者权益(或股东权益)总计”的期末数相等");

            // The previous-month comparisons run only when the parent form has previous data
            // loaded.
            if (parentForm.PreMonthZenmetor != null)
            {
                //年初数比较
                for (int r = 1; r <= rows2Save.Length; r++)
                {
                    // r is the 1-based position in rows2Save, and that position, not the row
                    // label, names the field read from the previous data; labels may contain '_',
                    // shown as '-' in the message.
                    string rowindex = rows2Save[r - 1];

                    EditBox cell = GetEditBox("cellNcs", rowindex);
                    // Read-only cells are skipped; there is no null check, so every entry of
                    // rows2Save needs a matching cellNcs box.
                    if (cell.ReadOnly)
                        continue;

                    string c1 = cell.Value.ToString();
                    // The field read is "B" plus r in January, reported against the previous
                    // December's period-end, and "A" plus r in other months, the previous month's
                    // year-start; for the third entry in a March report that is A3. The cast
                    // yields null when the field is not a string.
                    string c2 = typeof(TypeZcfzbData).InvokeMember((dateTimePickerSsq.Value.Month == 1 ? "B" : "A") + r.ToString(),
                                                                   System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
                                                                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField,
                                                                   null, parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow, null) as string;
                    // The comparison is on text, so the stored string must be formatted exactly as
                    // decimal.ToString formats the cell value; "100" and "100.00" count as
                    // different.
                    if (string.Compare(c1, c2) != 0)
                        parentForm.WarnList.Add("资产负债表第" + rowindex.Replace('_', '-') + (dateTimePickerSsq.Value.Month == 1 ? "行本年1月年初数与上年12月期末数不相同" : "行本月年初数与上月年初数不相同"));
                }

                //期末数比较
                for (int r = 1; r <= rows2Save.Length; r++)
                {
                    string rowindex = rows2Save[r - 1];

                    // Read-only period-end cells are skipped as well, again with no null check.
                    EditBox cell = GetEditBox("cellQms", rowindex);
                    if (cell.ReadOnly)
                        continue;
                    string c1 = cell.Value.ToString();
                    // Period-end values always compare against the "B" fields, whatever the month.
                    string c2 = typeof(TypeZcfzbData).InvokeMember("B" + r.ToString(),
                                                                   System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
                                                                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField,
                                                                   null, parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow, null) as string;
                    // Any difference returns from Check at once, so the warning that two
                    // consecutive months are identical is added only when every editable
                    // period-end cell matches.
                    if (string.Compare(c1, c2) != 0)
                        return;
                }
                parentForm.WarnList.Add("资产负债表连续两月报表相同");
            }
        }

        /// <summary>
        /// Returns true when no year-start or period-end cell holds a nonzero value; a panel with
        /// no such cells also counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                // The type test is by exact full name, so subclasses of EditBox are not examined.
                if (panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    continue;
                string controlName = panelContent.Controls[i].Name;
                // Names shorter than seven characters are skipped so that Substring(0, 7) cannot
                // throw.
                if (controlName.Length < 7)
                    continue;

                if (controlName.Substring(0, 7) == "cellNcs")
                {
                    EditBox text = (EditBox)panelContent.Controls[i];
                    if (text.Value != 0)
                        return false;
                }
                if (controlName.Substring(0, 7) == "cellQms")
                {
                    EditBox text = (EditBox)panelContent.Controls[i];
                    if (text.Value != 0)
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region 初始化表格及事件
        /// <summary>
        /// 设定编辑框背景色及只读类型
        /// </summary>
        private void SetControlParam()
        {
            // A fresh sortedList is built on each call, but the handlers below are added again
            // each time, so a second call would make every key and Validated handler run twice.
            sortedList = new SortedList();
            BackColor = SbxmBase.ZenmetorBackColor;
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ctrl = panelContent.Controls[i];
                if (ctrl.GetType().FullName == "System.Windows.Forms.Label")
                    ctrl.BackColor = colGround;
                if (ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ctrlText = (EditBox)ctrl;
                    ctrlText.Enabled = true;
                    if (ctrlText.ReadOnly)
                        ctrlText.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    else
                        ctrlText.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;

                    // Every edit box, editable or not, reaches cell_Validated when it loses focus
                    // after a change.
                    ctrlText.Validated += cell_Validated;

                    // Every EditBox name here must be at least seven characters, since
                    // Substring(0, 7) throws otherwise. Clearing TabStop on year-start cells is
                    // also why Enter navigation skips them.
                    if (ctrlText.Name.Substring(0, 7) == "cellNcs")
                        ctrlText.TabStop = false;

                    // Only boxes with KeyUpDownIndex of 1 or more join Up/Down navigation and get
                    // the key handlers; two boxes with the same index make SortedList.Add throw.
                    if (ctrlText.KeyUpDownIndex >= 1)
                    {
                        sortedList.Add(ctrlText.KeyUpDownIndex, ctrlText);
                        ctrlText.KeyUp += editBox_KeyUp;
                        ctrlText.KeyDown += editBox_KeyDown;
                    }
                    // All boxes take cellNcs1's font so the grid is uniform.
                    ctrlText.Font = cellNcs1.Font;
                }
            }
        }

        /// <summary>
        /// Left and Right move between editable boxes in tab order when the caret sits at the edge
        /// of the text; Up and Down move in KeyUpDownIndex order through sortedList.
        /// </summary>
        void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox ebox = (EditBox)sender;
                // Left leaves the box only with the caret at position 0 and the text not wholly
                // selected, or when the box is empty; with all text selected, Left stays inside
                // the box.
                if (e.KeyCode == Keys.Left && ebox.SelectionStart == 0 && (ebox.SelectionLength != ebox.Text.Length || (ebox.SelectionLength == ebox.Text.Length && ebox.Text.Length == 0)))
                {
                    // Walks backwards past controls that are not edit boxes and past read-only
                    // boxes. If no earlier control exists the key does nothing; if the walk runs
                    // out after a non-edit control, focus goes to SetFirstControlFocus's cell
                    // rather than wrapping to the end.
                    Control nextctl = GetNextControl(ebox, false);
                    while (true)
                    {
                        if (nextctl == null)
                            return;
                        if (nextctl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextctl = GetNextControl(nextctl, false);
                            if (nextctl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextctl).ReadOnly)
                        {
                            nextctl = GetNextControl(nextctl, false);
                        }
                        else
                            break;
                    }
                    nextctl.Focus();
                }
                // Right needs only the caret at the end of the text, then walks forward the same
                // way.
                if (e.KeyCode == Keys.Right && ebox.SelectionStart == ebox.Text.Length)
                {
                    Control nextctl = GetNextControl(ebox, true);
                    while (true)
                    {
                        if (nextctl == null)
                            return;
                        if (nextctl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextctl = GetNextControl(nextctl, true);
                            if (nextctl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextctl).ReadOnly)
                        {
                            nextctl = GetNextControl(nextctl, true);
                        }
                        else
                            break;
                    }
                    nextctl.Focus();
                }

                if (sortedList.Count != 0)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        // Down and Up wrap around the KeyUpDownIndex order and skip read-only
                        // cells. If every cell in the list is read-only, focus stays where it is.
                        int i = sortedList.IndexOfKey(ebox.KeyUpDownIndex);
                        // With keys 3, 5 and 9, Down from 9 gives position 2, which wraps to 0,
                        // the box with key 3.
                        if (i == sortedList.Count - 1)
                            i = 0;
                        else
                            i++;
                        EditBox mybox = (EditBox)sortedList.GetByIndex(i);
                        int tries = 0;
                        while (mybox.ReadOnly)
                        {
                            // tries caps the walk: with three read-only boxes it returns on the
                            // third step instead of looping forever.
                            if (++tries >= sortedList.Count) return;
                            // The candidate's position is looked up again from its key, which
                            // matches its place in the list because keys are unique.
                            i = sortedList.IndexOfKey(mybox.KeyUpDownIndex);
                            if (i == sortedList.Count - 1)
                                i = 0;
                            else
                                i++;
                            mybox = (EditBox)sortedList.GetByIndex(i);
                        }
                        mybox.Focus();
                    }
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up mirrors Down: from the smallest key it wraps to the largest.
                        int i = sortedList.IndexOfKey(ebox.KeyUpDownIndex);
                        if (i == 0)
                            i = sortedList.Count - 1;
                        else
                            i--;
                        EditBox mybox = (EditBox)sortedList.GetByIndex(i);
                        int tries = 0;
                        while (mybox.ReadOnly)
                        {
                            if (++tries >= sortedList.Count) return;
                            i = sortedList.IndexOfKey(mybox.KeyUpDownIndex);
                            if (i == 0)
                                i = sortedList.Count - 1;
                            else
                                i--;
                            mybox = (EditBox)sortedList.GetByIndex(i);
                        }
                        mybox.Focus();
                    }
                }

            }
        }
        
        void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox ebox = (EditBox)sender;
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter moves forward to the next editable box that is also a tab stop, so
                    // year-start cells, whose TabStop was cleared in SetControlParam, are skipped
                    // too.
                    Control nextctl = GetNextControl(ebox, true);
                    while (true)
                    {
                        if (nextctl == null)
                            return;
                        if (nextctl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextctl = GetNextControl(nextctl, true);
                            if (nextctl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextctl).ReadOnly || !nextctl.TabStop)
                        {
                            nextctl = GetNextControl(nextctl, true);
                        }
                        else
                            break;
                    }
                    nextctl.Focus();
                }
                if (e.KeyCode == Keys.Tab && !e.Shift)
                {
                    // Tab starts the walk at the sender itself, so an editable box keeps focus and
                    // only a read-only sender is moved on to the next editable box; unlike Enter,
                    // TabStop is not checked.
                    Control nextctl = ebox;
                    while (true)
                    {
                        if (nextctl == null)
                            return;
                        if (nextctl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextctl = GetNextControl(nextctl, true);
                            if (nextctl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextctl).ReadOnly)
                        {
                            nextctl = GetNextControl(nextctl, true);
                        }
                        else
                            break;
                    }
                    nextctl.Focus();
                }
                if (e.KeyCode == Keys.Tab && e.Shift)
                {
                    // Shift+Tab does the same backwards; running off the start also lands on
                    // SetFirstControlFocus's cell.
                    Control nextctl = ebox;
                    while (true)
                    {
                        if (nextctl == null)
                            return;
                        if (nextctl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextctl = GetNextControl(nextctl, false);
                            if (nextctl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextctl).ReadOnly)
                        {
                            nextctl = GetNextControl(nextctl, false);
                        }
                        else
                            break;
                    }
                    nextctl.Focus();
                }
            }
        }
        #endregion

        #region 指定编辑控件的聚焦
        /// <summary>
        /// 设定表格编辑焦点初始焦点控件。
        /// 申报月份不为2月时为第1行期末数，否则为第1行年初数。
        /// </summary>
        public void SetFirstControlFocus()
        {
            // Also serves as the fallback when keyboard navigation runs past the last control in
            // either direction.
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
        #endregion

        #region 编辑框事件处理和其他处理
        /// <summary>
        /// Boxes that were left without a change do nothing here, so merely leaving a cell neither
        /// marks the form modified nor resets the signature display.
        /// </summary>
        private void cell_Validated(object sender, EventArgs e)
        {
            if (((EditBox)sender).IsModified)
            {
                Modified = true;
                //重新计算表格值
                Calculate();
                //签名按钮状态
                SetCAModifiedState();
            }
        }

        /// <summary>
        /// 设置指定科目行的年初数和期末数
        /// </summary>
        /// <param name="line">科目行</param>
        public void SetCellValue(string line, decimal ncs, decimal qms)
        {
            // Both cells for the line must exist, since GetEditBox returns null otherwise and the
            // assignment throws. Unlike cell_Validated, this sets neither Modified nor
            // recalculates; it only resets the signature state.
            EditBox cell = GetEditBox("cellNcs", line);
            cell.Value = ncs;
            cell = GetEditBox("cellQms", line);
            cell.Value = qms;
            SetCAModifiedState();
        }

        /// <summary>
        /// 根据科目行，获得编辑框控件
        /// </summary>
        /// <param name="colcount">科目行</param>
        /// <returns>指定行的编辑框控件</returns>
        private EditBox GetEditBox(string colname, string colcount)
        {
            EditBox editBox;
            // The name is joined directly, so "cellQms" and "12" give "cellQms12".
            string cellname = colname + colcount;

            int n = panelContent.Controls.Count;
            for (int i = 0; i < n; i++)
            {
                // Linear search over all panel controls by trimmed name; the first match is cast
                // to EditBox, so a different control with that name would throw
                // InvalidCastException. Returns null when nothing matches.
                string name = panelContent.Controls[i].Name.ToString().Trim();
                if (name.Equals(cellname))
                {
                    editBox = (EditBox)panelContent.Controls[i];
                    return editBox;
                }
            }
            return null;
        }

        /// <summary>
        /// 清空表格
        /// </summary>
        public void LoadComplete()
        {
            // Zeroes every edit box, read-only ones included, without touching read-only state or
            // colours.
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ctrl = panelContent.Controls[i];
                if (ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ctrlText = (EditBox)ctrl;
                    ctrlText.Value = 0;
                }
            }
        }
        /// <summary>
        /// 不读数据只是清空表格
        /// </summary>
        public void LoadComplete1()
        {
            // When not browsing, boxes are first enabled and given the window background, then
            // zeroed as in LoadComplete.
            if (!Browsed)
                SetReadwrite();

            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ctrl = panelContent.Controls[i];
                if (ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ctrlText = (EditBox)ctrl;
                    ctrlText.Value = 0;
                }
            }
        }
        /// <summary>
        /// ReadOnly is left unchanged; every edit box is only enabled and recoloured, replacing the
        /// read-only background set in SetControlParam.
        /// </summary>
        private void SetReadwrite()
        {
            for (int i = 0; i < panelContent.Controls.Count; i++)
            {
                Control ctrl = panelContent.Controls[i];
                if (ctrl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox ctrlText = (EditBox)ctrl;
                    ctrlText.Enabled = true;
                    ctrlText.BackColor = SystemColors.Window;
                }
            }
        }


        /// <summary>
        /// Snaps the picked date to the last day of its month and keeps it before the filing month
        /// NsrEnvironment.SBNY.
        /// </summary>
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            isSsqModified = true;
            // The "yyyyMM" strings compare in calendar order. If the month after the picked one is
            // later than the filing month, meaning the filing month or later was picked, the date
            // becomes the day before the first of the filing month; otherwise it becomes the day
            // before the first of the next month, the last day of the picked month.
            if (dateTimePickerSsq.Value.AddMonths(1).ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            else
                dateTimePickerSsq.Value = DateTime.ParseExact(dateTimePickerSsq.Value.AddMonths(1).ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            // Setting Value above raises this handler again for the snapped date; that pass
            // computes the same date, so it settles.
            Modified = true;

            DateTime dt= dateTimePickerSsq.Value;
            // The snapped date is passed on to zenmetorSyb's picker.
            zenmetorSyb.SetDateTimePickerSsq(dt);

        }

        private void dateTimePickerSsq_Leave(object sender, EventArgs e)
        {
        }

        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached while setting, so an external set skips snapping, the
            // Modified and isSsqModified flags, and forwarding to zenmetorSyb.
            dateTimePickerSsq.ValueChanged -= new System.EventHandler(dateTimePickerSsq_ValueChanged);
            dateTimePickerSsq.Value = date;
            dateTimePickerSsq.ValueChanged += new System.EventHandler(dateTimePickerSsq_ValueChanged);
        }



        public DateTime GetDateTimePickerSsq()
        {
            // Returns DateTime.MinValue when the picker does not exist.
            DateTime date = DateTime.MinValue;
            if (dateTimePickerSsq != null)
                date = dateTimePickerSsq.Value;
            return date;
        }
        #endregion

        #region 数字签名处理
        /// <summary>
        /// 重绘签名按钮状态
        /// </summary>
        private void SetCAModifiedState()
        {
            // Called by cell_Validated and SetCellValue after any change: greys the signature
            // label and hides the CA display.
            caLabel.ForeColor = Color.Gray;
            HideCA();
        }
        #endregion
        #region 数字签名重载函数
        /// <summary>
        /// 获取CA签名按钮左上角显示位置
        /// </summary>
        public override Point CALocation
        {
            get { return new Point(20, 10); }
        }

        /// <summary>
        /// 签名信息字Label
        /// </summary>
        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        /// <summary>
        /// 表格的关键字
        /// </summary>
        protected override string XSLKey
        {
            // Selects this table's entry from the signature list in ZenmetorCASignItem by matching
            // BDID.
            get { return "FB521"; }
        }
        /// <summary>
        /// 获取本表格对应的，交易端数字签名的CASignItem对象
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                //交易端申报数据
                Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Kjbb.Kjbb;
                // Returns null when ZenmetorData is not a Kjbb or carries no signature or an empty
                // list.
                if (zenmetor == null || zenmetor.CASign == null || zenmetor.CASign.BDList == null || zenmetor.CASign.BDList.Length <= 0)
                    return null;
                // The first non-null item whose BDID equals XSLKey is returned; later matches are
                // ignored.
                foreach (CASignItem item in zenmetor.CASign.BDList)
                    if (item != null && item.BDID == XSLKey)
                        return item;
                return null;
            }
        }
        #endregion
    }
}
