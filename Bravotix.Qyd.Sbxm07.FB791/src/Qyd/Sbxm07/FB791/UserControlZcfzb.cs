/*
 * A 90-line balance sheet is shown as pairs of edit boxes named "cellNcs" (opening) and "cellQms"
 * (closing) plus a row number, and every method finds a cell by that name through GetEditBox. On
 * load, SetControlParam wires each box's Validated event to cell_Validated, so any edit reruns
 * Calculate and clears the signature display. GetZCFZB and SetZCFZB copy the cells to and from a
 * ZcfzbBody row by row, and Check writes warnings and errors into the parent form's lists. Arrow,
 * Enter and Tab keys move focus between editable boxes only, using the sortedList built at load.
 * Printing draws the control itself through a ContainerPrintLink.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.AppForms;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.FB791
{
    public partial class UserControlZcfzb : UserControlSBXMBase
    {
        #region 报表相关

        //打印预览
        public void PrintPreview()
        {
            // Page settings saved for this sheet are looked up by the sheet code and the current
            // account directory.
            string csdir=NsrEnvironment.AccountDirectory;
            //在页面布局对话框中加载页面布局信息
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB791", csdir);
            // The dialog fills the shared printingSystem by reference, so the link created below
            // prints with whatever it loaded.
            form.ZenmetorPageSetup(ref this.printingSystem);

            //如果没有页面布局信息就使用自己的页面布局信息
            if (form.ExistConfig == false)
            {
                // Fallback margins are used only when no saved layout exists. Paper size stays as
                // set in the Load handler (A4, portrait).
                printingSystem.PageSettings.TopMargin = 2;
                printingSystem.PageSettings.BottomMargin = 4;
                printingSystem.PageSettings.LeftMargin = 1;
                printingSystem.PageSettings.RightMargin = 1;
                printingSystem.PageSettings.Landscape = false;
            }

            ContainerPrintLink pl = new ContainerPrintLink(printingSystem);
            // The control itself is drawn as the page content, with the drawing area four pixels
            // wider than the control.
            pl.DrawAreaSize = new Size(this.Width + 4, this.Height);
            pl.Container = this;
            pl.ContainerTopLeft = new Point(0, 0);
            pl.PrintPreview(this);
        }

        //打印
        public void Print()
        {
            string csdir = NsrEnvironment.AccountDirectory;
            //在页面布局对话框中加载页面布局信息
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB791", csdir);
            // Unlike PrintPreview, no fallback margins are applied here, so without a saved layout
            // the settings from the Load handler and any earlier preview remain in effect.
            form.ZenmetorPageSetup(ref this.printingSystem);

            ContainerPrintLink pl = new ContainerPrintLink(printingSystem);
            pl.DrawAreaSize = new Size(this.Width + 4, this.Height);
            pl.Container = this;
            pl.ContainerTopLeft = new Point(0, 0);
            pl.Print();
        }

        //页面布局
        public void PageSetup()
        {
            string csdir = NsrEnvironment.AccountDirectory;
            FormZenmetorPageSetup form = new FormZenmetorPageSetup("FB791", csdir);
            // The dialog only edits the stored layout. printingSystem is not changed here; Print
            // and PrintPreview read the layout again each time they run.
            form.ShowDialog();
        }

        #endregion

        #region 窗体属性、方法

        private void UserControlZcfzb_Load(object sender, EventArgs e)
        {
            // SetControlParam must run before anything else, because it builds sortedList and
            // attaches the key and validation handlers that the rest of the control depends on.
            SetControlParam();
            labelBZDW.Text = NsrEnvironment.Nsrmc;
            labelBZDW.ForeColor = SbxmBase.TitleForColor;

            // These page settings are the baseline that Print keeps when no saved layout exists.
            printingSystem.PageSettings.PaperKind = PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
            if (imgGround!=null)this.BackgroundImage=imgGround;
            panelContent.BackColor=colorGround;

        }
        //设置控件是否可修改
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            //根据状态，设置控件是否可编辑
            foreach (Control ctrl in this.panelContent.Controls)
            {
                if (ctrl is EditBox)
                {
                    // Both name prefixes are seven characters long, so Substring(7) yields the row
                    // number, for example "cellQms21" becomes "21". This needs every EditBox in
                    // the panel to have a name of at least seven characters.
                    string name = ctrl.Name.Substring(7);
                    // The listed rows are exactly the ones Calculate writes, so users cannot type
                    // over computed totals. In the temporary folder, every box becomes read-only.
                    bool isReadOnly = NsrEnvironment.CurFolder == FolderType.Folder_Temp
                                        || name == "6" || name == "21" || name == "26"
                                        || name == "35" || name == "40" || name == "45"
                                        || name == "65" || name == "76" || name == "80"
                                        || name == "87" || name == "90";
                    (ctrl as EditBox).ReadOnly = isReadOnly;
                    // Keyboard navigation and Check both test ReadOnly, so this flag also decides
                    // which cells focus can land on and which cells are validated.
                    ctrl.BackColor = isReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                }
                else if (ctrl is DateTimePicker)
                {
                    // The period date can only be changed for a new document.
                    ctrl.Enabled = NsrEnvironment.CurFolder == FolderType.Folder_New;
                    ctrl.BackColor = ctrl.Enabled ? Color.White : SbxmBase.InActiveTextBoxBackColor;
                }
            }
        }

        //资产负债表的计算关系
        public void Calculate()
        {
            // A pending period change is handled through the leave handler before totals are
            // rebuilt.
            if (isSsqModified == true)
                dateTimePickerSsq_Leave(null, null);

            // Rows 6 and 26 are differences. For example, row 4 = 100 and row 5 = 30 give row 6 =
            // 70. Each must be computed before the sum that includes it.
            cellQms6.Value = cellQms4.Value - cellQms5.Value;
            cellNcs6.Value = cellNcs4.Value - cellNcs5.Value;

            // Totals are reset to zero first because the loop adds into the total cell itself.
            cellQms21.Value = 0;
            cellNcs21.Value = 0;
            for (int i = 1; i <= 20; i++)
            {
                // Rows 4 and 5 are left out because row 6 already holds their difference. With the
                // example above, row 21 counts 70 once, not 100 and 30 separately.
                if (i == 4 || i == 5)
                    continue;
                cellQms21.Value = cellQms21.Value + GetEditBox("cellQms", i.ToString()).Value;
                cellNcs21.Value = cellNcs21.Value + GetEditBox("cellNcs", i.ToString()).Value;
            }
            cellQms26.Value = cellQms24.Value - cellQms25.Value;
            cellNcs26.Value = cellNcs24.Value - cellNcs25.Value;

            cellQms35.Value = 0;
            cellNcs35.Value = 0;
            // Row 26 is included in this range, while rows 24 and 25 are not, so only their
            // difference enters row 35.
            for (int i = 26; i <= 34; i++)
            {
                cellQms35.Value = cellQms35.Value + GetEditBox("cellQms", i.ToString()).Value;
                cellNcs35.Value = cellNcs35.Value + GetEditBox("cellNcs", i.ToString()).Value;
            }
            cellQms40.Value = cellQms36.Value + cellQms37.Value + cellQms38.Value + cellQms39.Value;
            cellNcs40.Value = cellNcs36.Value + cellNcs37.Value + cellNcs38.Value + cellNcs39.Value;

            // Row 45 depends on rows 21, 35 and 40, so it must come after them. Changing the order
            // would total stale values.
            cellQms45.Value = cellQms21.Value + cellQms22.Value + cellQms23.Value + cellQms35.Value
                            + cellQms40.Value + cellQms41.Value + cellQms42.Value + cellQms43.Value + cellQms44.Value;

            cellNcs45.Value = cellNcs21.Value + cellNcs22.Value + cellNcs23.Value + cellNcs35.Value
                            + cellNcs40.Value + cellNcs41.Value + cellNcs42.Value + cellNcs43.Value + cellNcs44.Value;
            cellQms65.Value = 0;
            cellNcs65.Value = 0;
            // This is a plain sum of rows 46 through 64 with no exclusions.
            for (int i = 46; i <= 64; i++)
            {
                cellQms65.Value = cellQms65.Value + GetEditBox("cellQms", i.ToString()).Value;
                cellNcs65.Value = cellNcs65.Value + GetEditBox("cellNcs", i.ToString()).Value;
            }
            // Row 74 is not part of the row 76 sum.
            cellQms76.Value = cellQms66.Value + cellQms67.Value + cellQms68.Value + cellQms69.Value
                            + cellQms70.Value + cellQms71.Value + cellQms72.Value + cellQms73.Value + cellQms75.Value;
            cellNcs76.Value = cellNcs66.Value + cellNcs67.Value + cellNcs68.Value + cellNcs69.Value
                            + cellNcs70.Value + cellNcs71.Value + cellNcs72.Value + cellNcs73.Value + cellNcs75.Value;
            // Row 77 is not part of row 80. Row 80 needs rows 65 and 76 to be final first.
            cellQms80.Value = cellQms65.Value + cellQms76.Value + cellQms78.Value + cellQms79.Value;
            cellNcs80.Value = cellNcs65.Value + cellNcs76.Value + cellNcs78.Value + cellNcs79.Value;

            // Row 85 is not part of row 87.
            cellQms87.Value = cellQms81.Value + cellQms82.Value + cellQms83.Value
                            + cellQms84.Value + cellQms86.Value;
            cellNcs87.Value = cellNcs81.Value + cellNcs82.Value + cellNcs83.Value
                            + cellNcs84.Value + cellNcs86.Value;

            // Row 90 is the grand total that Check compares with row 45.
            cellQms90.Value = cellQms80.Value + cellQms87.Value;
            cellNcs90.Value = cellNcs80.Value + cellNcs87.Value;
        }

        //获取数据包
        public ZcfzbBody GetZCFZB()
        {
            // An all-zero sheet only triggers a warning message. The package is still built and
            // returned.
            if (IsEmpty())
                StaticLib.WarningMsg("资产负债表数据为空！");

            ZcfzbBody zcfzb = new ZcfzbBody();
            zcfzb.ZcfzbHead = new ZcfzbHead();
            zcfzb.ZcfzbHead.FBDM = "FB791";
            zcfzb.ZcfzbHead.BZDW = labelBZDW.Text;
            zcfzb.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
            zcfzb.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            // The report date comes from the environment's current date, not from the period
            // picker.
            zcfzb.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            // Array slot i holds line i + 1. NCS takes the opening cell and NMS takes the closing
            // cell. Every one of the 90 cells of both columns must exist, because GetEditBox
            // returns null for a missing name and the code reads .Value without checking.
            zcfzb.ZcfzbRow = new ZcfzbRow[90];
            for (int i = 0; i < 90; i++)
                zcfzb.ZcfzbRow[i] = new ZcfzbRow();

            for (int i = 0; i < 90; i++)
            {
                int k = i + 1;
                zcfzb.ZcfzbRow[i].NCS = GetEditBox("cellNcs", k.ToString()).Value.ToString();
                zcfzb.ZcfzbRow[i].NMS = GetEditBox("cellQms", k.ToString()).Value.ToString();
                zcfzb.ZcfzbRow[i].HC = k.ToString();
                zcfzb.ZcfzbRow[i].XMMC = "";
            }

            return zcfzb;
        }

        //设置数据包
        public void SetZCFZB(ZcfzbBody zcfzb)
        {
            // The row array is indexed from 0 to 89 without a length check, so it must hold at
            // least 90 entries. Values go through StaticLib.ToDecimal. Totals are loaded as stored
            // and are not recalculated here.
            if (zcfzb.ZcfzbRow != null)
            {
                for (int i = 0; i < 90; i++)
                {
                    int k = i + 1;
                    GetEditBox("cellNcs", k.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NCS);
                    GetEditBox("cellQms", k.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NMS);
                }
            }

            if (zcfzb.ZcfzbHead != null)
            {
                labelBZDW.Text = zcfzb.ZcfzbHead.BZDW;
                if (zcfzb.ZcfzbHead.BZRQ != null && zcfzb.ZcfzbHead.BZRQ.Length == 8)
                {
                    // The ValueChanged handler is detached while the date loads, so the month-end
                    // adjustment, bModified and the push to zenmetorSyb do not run for loaded
                    // data.
                    dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);
                    // Only an eight-character date is accepted. The null format provider means the
                    // current culture is used for the exact "yyyyMMdd" parse.
                    dateTimePickerSsq.Value = DateTime.ParseExact(zcfzb.ZcfzbHead.BZRQ, "yyyyMMdd", null);
                    dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
                }
            }
        }

        /// <summary>
        /// 设置年初数
        /// </summary>
        /// <param name="zcfzb"></param>
        public void SetNcs(ZcfzbBody zcfzb)
        {
            // Only the opening column is filled. Closing values stay as they are, and the row
            // array must hold at least 90 entries.
            if (zcfzb.ZcfzbRow != null)
            {
                for (int i = 0; i < 90; i++)
                {
                    int k = i + 1;
                    GetEditBox("cellNcs", k.ToString()).Value = StaticLib.ToDecimal(zcfzb.ZcfzbRow[i].NCS);
                }
            }
        }

        //获取校验父窗体
        private FormKjbbYSTL parentForm
        {
            // This is null when the parent is not a FormKjbbYSTL. Check dereferences it without
            // testing, so Check needs that parent.
            get { return this.ParentSbxmBase as FormKjbbYSTL; }
        }

        //逻辑校验
        public void Check()
        {
            // First pass: each row is tested for a negative value in either column, and at most
            // one warning is added per row.
            for (int i = 1; i <= 90; i++)
            {
                //以下为、27,29,53,55行内容，无须校验
                //27行---待处理财产损溢科目
                //29行---待处理长期资产损溢科目
                //53行---预收外汇账款科目
                //55行---递延外汇折算差额借项
                switch (i)
                {
                    case 27:
                        continue;
                    case 29:
                        continue;
                    case 53:
                        continue;
                    case 55:
                        continue;
                    default:
                        break;
                }

                EditBox textBoxCell = GetEditBox("cellNcs", i.ToString());
                // Missing or read-only cells are ignored, so computed total rows are never
                // flagged. The closing cell is tested only when the opening cell passed.
                bool isNegative = textBoxCell != null && !textBoxCell.ReadOnly && textBoxCell.Value < 0;
                if (!isNegative)
                {
                    textBoxCell = GetEditBox("cellQms", i.ToString());
                    isNegative = textBoxCell != null && !textBoxCell.ReadOnly && textBoxCell.Value < 0;
                }

                if (!isNegative) continue;

                // The message is chosen by row range. For example, row 30 falls past 23 and up to
                // 35. Negative values in rows 79, 80, 83 and 86 to 90 match no branch and add
                // nothing.
                if (i >= 1 && i <= 21)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行流动资产类各项科目应非负数"));
                else if (i <= 23)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行长期投资类各项科目应非负数"));
                else if (i <= 35)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行固定资产类科目（除固定资产清理、待处理固定资产净损失）应非负数"));
                else if (i <= 40)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行无形资产及其他资产各项科目应非负数"));
                else if (i == 41)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行其他长期资产科目应非负数"));
                else if (i == 42)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行递延税款借项科目应非负数"));
                else if (i <= 65)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行流动负债类科目（除未交税金、其他未交款）应非负数"));
                else if (i <= 77)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行长期负债类各项科目应非负数"));
                else if (i == 78)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行递延税款贷项科目应非负数"));
                else if (i == 81)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行实收资本科目应非负数"));
                else if (i == 82)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行上级拨入投资科目应非负数"));
                else if (i == 84)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行盈余公积科目应非负数"));
                else if (i == 85)
                    parentForm.WarnList.Add(("第" + i.ToString() + "行公益金科目应非负数"));
            }

            // This is a warning if either column has row 84 below row 85.
            if ((cellQms84.Value < cellQms85.Value) || (cellNcs84.Value < cellNcs85.Value))
                parentForm.WarnList.Add(("第84行盈余公积应大于等于第85行法定公益金"));


            // An imbalance between total assets (row 45) and row 90 goes to ErrorList, not
            // WarnList, for each column separately.
            if (cellNcs45.Value != cellNcs90.Value)
                parentForm.ErrorList.Add(("第45行“资产总计”的年初数应与第90行“负债及所有者权益(或股东权益)总计”的年初数相等"));

            if (cellQms45.Value != cellQms90.Value)
                parentForm.ErrorList.Add(("第45行“资产总计”的期末数应与第90行“负债及所有者权益(或股东权益)总计”的期末数相等"));


			// The comparison with the previous month runs only when the parent holds the previous
			// month's document. That document's ZCFZB must have at least 90 rows.
			if (parentForm.PreMonthZenmetor != null)
			{
				int i;
                string strCell;
                for (i = 1; i <= 90; i++)
				{
					strCell = i.ToString();

					// The cell is dereferenced without a null check here, so every cellNcs1 to
					// cellNcs90 must exist.
					EditBox textBoxCell = GetEditBox("cellNcs", strCell);
					if (textBoxCell.ReadOnly)
					{
						continue;
					}

					// The comparison is textual. The decimal's string form must match the stored
					// string exactly, so numerically equal values written with a different number
					// of decimals count as different.
					string str1 = textBoxCell.Value.ToString();
					string str2;
					// 1月
					if (dateTimePickerSsq.Value.Month == 1)
					{
						// 和12月对比
						str2 = parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS;
					}
					else
					{
						// 和上个月对比
						str2 = parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NCS;
					}

					if (string.Compare(str1, str2) != 0)
					{
						parentForm.WarnList.Add(("资产负债表第" + strCell + (dateTimePickerSsq.Value.Month == 1
																? "行本年1月年初数与上年12月期末数不相同"
																: "行本月年初数与上月年初数不相同")));
					}
				}

				// Second pass: the sheet's editable closing cells are compared with last month's
				// closing values.
				for (i = 1; i <= 90; i++)
				{
					strCell = i.ToString();

					EditBox textBoxCell = GetEditBox("cellQms", strCell);
					if (textBoxCell.ReadOnly)
					{
						continue;
					}

					string str1 = textBoxCell.Value.ToString();
					string str2 = parentForm.PreMonthZenmetor.Body.ZCFZB.ZcfzbRow[i - 1].NMS;

                    if (string.Compare(str1, str2) != 0)
                    {
                        // A single difference ends Check without a warning. The duplicate-report
                        // warning below is added only when every editable closing cell matches.
                        return;
                    }
				}

				parentForm.WarnList.Add(("资产负债表连续两月报表相同"));
			}


        }

        //判断数据包是否为空
        public bool IsEmpty()
        {
            // Returns false at the first non-zero opening or closing cell. Other boxes and labels
            // are skipped. The type test compares the exact full type name, so a subclass of
            // EditBox would not count.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                if (this.panelContent.Controls[i].GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                    continue;
                string name = this.panelContent.Controls[i].Name;
                if (name.Length < 7)
                    continue;
                if (name.Substring(0, 7) == "cellNcs")
                {
                    EditBox textBox = (EditBox)this.panelContent.Controls[i];
                    if (textBox.Value != 0)
                        return false;
                }
                if (name.Substring(0, 7) == "cellQms")
                {
                    EditBox textBox = (EditBox)this.panelContent.Controls[i];
                    if (textBox.Value != 0)
                        return false;
                }
            }
            return true;
        }

        //设置EditBox属性
        private void SetControlParam()
        {
            // sortedList is rebuilt on every call. It maps KeyUpDownIndex to its box and drives
            // the Up and Down keys.
            sortedList = new SortedList();
            this.BackColor = SbxmBase.ZenmetorBackColor;

            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control control = this.panelContent.Controls[i];
                // Labels get the colGround background, while the panel itself takes colorGround in
                // the Load handler.
                if (control.GetType().FullName == "System.Windows.Forms.Label")
                    control.BackColor = colGround;
                if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)control;
                    txt.Enabled = true;
                    // Read-only boxes get the inactive background. Editable ones get a highlight
                    // color used while they have focus.
                    if (txt.ReadOnly)
                        txt.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    else
                        txt.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;

                    txt.Validated += new EventHandler(cell_Validated);
                    // Opening cells leave the Tab order. The Enter handler also skips boxes with
                    // TabStop false, so Enter walks the closing column.
                    if (txt.Name.Substring(0, 7) == "cellNcs")
                        txt.TabStop = false;
                    //加载键盘事件相关内容
                    if (txt.KeyUpDownIndex >= 1)
                    {
                        // SortedList.Add throws ArgumentException on a duplicate key, so
                        // KeyUpDownIndex must be unique among boxes with an index of 1 or more.
                        // Boxes below 1 get no arrow handlers.
                        sortedList.Add(txt.KeyUpDownIndex, txt);
                        txt.KeyUp += new KeyEventHandler(editBox_KeyUp);
                        txt.KeyDown += new KeyEventHandler(editBox_KeyDown);
                    }

                    // Every box takes the font of cellNcs1.
                    txt.Font = this.cellNcs1.Font;
                }
            }
        }

        //处理键盘事件
        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox txt = (EditBox)sender;
                //向左方向键，移动到光标在文本最前部时生效
                if (e.KeyCode == Keys.Left && (txt.SelectionStart == 0))
                {
                    //有字符选中，或者有字符不选中
                    if (txt.SelectionLength != txt.Text.Length ||
                        (txt.SelectionLength == txt.Text.Length && txt.Text.Length == 0))
                    {
                        // Walks backward in tab order, skipping labels and other non-EditBox
                        // controls as well as read-only boxes. If the walk runs out after a
                        // non-EditBox, focus goes to the starting cell. If it runs out after a
                        // read-only box, focus stays where it is.
                        Control nextControl = this.GetNextControl(txt, false);
                        while (true)
                        {
                            if (nextControl == null)
                                return;
                            if (nextControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")//当我们在EditBox之间移动时，其它控件我们不允许它获得焦点
                            {
                                nextControl = this.GetNextControl(nextControl, false);
                                if (nextControl == null)
                                {
                                    SetFirstControlFocus();
                                    return;
                                }
                            }
                            else if (((EditBox)nextControl).ReadOnly == true)//EditBox中的只读文本框为不需要获取焦点的文本框
                                nextControl = this.GetNextControl(nextControl, false);
                            else
                                break;
                        }
                        nextControl.Focus();
                    }
                }

                //向右方向键，移动到光标在文本最后部时生效
                if (e.KeyCode == Keys.Right && (txt.SelectionStart == txt.Text.Length))
                {
                    // Mirrors the Left case in the forward direction, and fires only when the
                    // caret is after the last character.
                    Control nextControl = this.GetNextControl(txt, true);
                    while (true)
                    {
                        if (nextControl == null)
                            return;
                        if (nextControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")//当我们在EditBox之间移动时，其它控件我们不允许它获得焦点
                        {
                            nextControl = this.GetNextControl(nextControl, true);
                            if (nextControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextControl).ReadOnly == true)//EditBox中的只读文本框为不需要获取焦点的文本框
                            nextControl = this.GetNextControl(nextControl, true);
                        else
                            break;
                    }
                    nextControl.Focus();
                }

                //控件具有键盘序列属性
                if (this.sortedList.Count != 0)
                {
                    //向下方向键
                    if (e.KeyCode == Keys.Down)
                    {
                        // The key handlers are attached only to boxes added to sortedList, so txt
                        // is always found here and the index is never -1.
                        int index = sortedList.IndexOfKey(txt.KeyUpDownIndex);
                        // Moving down past the last box wraps around to the first. If every box in
                        // the list is read-only, focus stays where it is.
                        if (index == sortedList.Count - 1) index = 0;
                        else index++;

                        EditBox editBox = (EditBox)sortedList.GetByIndex(index);
                        int tries = 0;
                        // The tries counter bounds the search at one pass over the list, so a list
                        // of all read-only boxes cannot loop forever.
                        while (editBox.ReadOnly == true)
                        {
                            if (++tries >= sortedList.Count) return;
                            index = sortedList.IndexOfKey(editBox.KeyUpDownIndex);
                            if (index == sortedList.Count - 1) index = 0;
                            else index++;
                            editBox = (EditBox)sortedList.GetByIndex(index);
                        }
                        editBox.Focus();
                    }
                    //向上方向键
                    if (e.KeyCode == Keys.Up)
                    {
                        int index = sortedList.IndexOfKey(txt.KeyUpDownIndex);
                        // Moving up past the first box wraps around to the last. If every box in
                        // the list is read-only, focus stays where it is.
                        if (index == 0) index = sortedList.Count - 1;
                        else index--;

                        EditBox editBox = (EditBox)sortedList.GetByIndex(index);
                        int tries = 0;
                        while (editBox.ReadOnly == true)
                        {
                            if (++tries >= sortedList.Count) return;
                            index = sortedList.IndexOfKey(editBox.KeyUpDownIndex);
                            if (index == 0) index = sortedList.Count - 1;
                            else index--;
                            editBox = (EditBox)sortedList.GetByIndex(index);
                        }
                        editBox.Focus();
                    }
                }
            }
        }

        //可以处理Enter，Tab键盘事件
        private void editBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
            {
                EditBox txt = (EditBox)sender;
                //Enter键,模拟类似于Tab键功能
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter behaves like Tab going forward, but it also skips boxes with TabStop
                    // false, which are the opening cells set up in SetControlParam.
                    Control nextControl = this.GetNextControl(txt, true);
                    while (true)
                    {
                        if (nextControl == null)
                            return;
                        if (nextControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextControl = this.GetNextControl(nextControl, true);
                            if (nextControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextControl).ReadOnly == true || ((EditBox)nextControl).TabStop == false)
                            nextControl = this.GetNextControl(nextControl, true);
                        else
                            break;
                    }
                    nextControl.Focus();
                }
                //Tab方向键
                if (e.KeyCode == Keys.Tab && (!e.Shift))
                {
                    // The walk starts at the box that received the key-up itself. If it is
                    // editable, the loop stops at once and focus stays on it. Otherwise the walk
                    // moves forward to the next editable box.
                    Control nextControl = txt;
                    while (true)
                    {
                        if (nextControl == null)
                            return;
                        if (nextControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextControl = this.GetNextControl(nextControl, true);
                            if (nextControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextControl).ReadOnly == true)
                            nextControl = this.GetNextControl(nextControl, true);
                        else
                            break;
                    }
                    nextControl.Focus();
                }
                //shift+Tab方向键
                if (e.KeyCode == Keys.Tab && (e.Shift))
                {
                    // Same as the Tab case, but the walk goes backward when Shift is held.
                    Control nextControl = txt;
                    while (true)
                    {
                        if (nextControl == null)
                            return;
                        if (nextControl.GetType().FullName != "Bravotix.Qyd.Forms.EditBox")
                        {
                            nextControl = this.GetNextControl(nextControl, false);
                            if (nextControl == null)
                            {
                                SetFirstControlFocus();
                                return;
                            }
                        }
                        else if (((EditBox)nextControl).ReadOnly == true)
                            nextControl = this.GetNextControl(nextControl, false);
                        else
                            break;
                    }
                    nextControl.Focus();
                }
            }
        }

        //设置第一个具有焦点的控件
        public void SetFirstControlFocus()
        {
            // When the reporting month is February, focus starts in the opening column. In any
            // other month it starts in the closing column.
            if (NsrEnvironment.SBNY.Month == 2)
            {
                ActiveControl = cellNcs1;
                cellNcs1.Focus();
            }
            else
            {
                ActiveControl = cellQms1;
                cellQms1.Focus();
            }
        }

        //cell在失去焦点时，触发重新计算功能
        private void cell_Validated(object sender, System.EventArgs e)
        {
            // Only boxes the user actually changed trigger the work. Every modified edit
            // recalculates all totals and clears the signature state.
            if (((EditBox)sender).IsModified)
            {
                bModified = true;
                Calculate();//重新计算
                SetCAModifiedState();
            }
        }

        //补零
        public void SetCellValue(string line, decimal ncs, decimal qms)
        {
            //年初数补零
            EditBox txtCell;
            txtCell = GetEditBox("cellNcs", line);
            txtCell.Value = ncs;
            //期末数补零
            txtCell = GetEditBox("cellQms", line);
            txtCell.Value = qms;

            SetCAModifiedState();
        }

        //获取EditBox
        private EditBox GetEditBox(string colname, string colcount)
        {
            EditBox txtCell;
            string str = colname + colcount;
            // Linear search by trimmed name that returns null when nothing matches. The cast
            // throws if a control of another type carries that name.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                string s = this.panelContent.Controls[i].Name.ToString().Trim();
                if (s.Equals(str))
                {
                    txtCell = (EditBox)this.panelContent.Controls[i];
                    return txtCell;
                }
            }
            return null;
        }

        public void LoadComplete()
        {
            // Resets every EditBox in the panel to zero, including computed totals.
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control control = this.panelContent.Controls[i];
                if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)control;
                    txt.Value = 0;
                }
            }
        }

        public void LoadComplete1()
        {
            // Unless the sheet is only being browsed, every box is first enabled with the window
            // background, and then all values are zeroed.
            if (Browsed == false)
            {
                SetReadwrite();
            }

            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control control = this.panelContent.Controls[i];
                if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)control;
                    txt.Value = 0;
                }
            }
        }

        private void SetReadwrite()
        {
            for (int i = 0; i < this.panelContent.Controls.Count; i++)
            {
                Control control = this.panelContent.Controls[i];
                if (control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
                {
                    EditBox txt = (EditBox)control;
                    txt.Enabled = true;
                    txt.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        //应税期DateTimePicker值变化事件
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            // Any pick moves to the last day of its month. For a day in month M, adding a month
            // and parsing that month's first day, minus one day, gives the last day of M. If month
            // M + 1 is later than the reporting month, the result is the last day of the month
            // before the reporting month instead.
            isSsqModified = true;
            DateTime surDate = dateTimePickerSsq.Value.AddMonths(1);
            // Comparing "yyyyMM" strings orders them the same as the months they stand for.
            if (surDate.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
            {
                // Setting Value here raises ValueChanged again. The second pass computes the same
                // month-end day, so the value does not change and the re-entry stops there.
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            else
            {
                dateTimePickerSsq.Value = DateTime.ParseExact(surDate.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            bModified = true;

            DateTime theDate = dateTimePickerSsq.Value;
            // The adjusted date is passed on to zenmetorSyb.
            zenmetorSyb.SetDateTimePickerSsq(theDate);
        }

        private void dateTimePickerSsq_Leave(object sender, EventArgs e)
        {
        }

        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached so that a date set from outside skips the month-end
            // adjustment and the modified flags, and cannot bounce back to zenmetorSyb.
            this.dateTimePickerSsq.ValueChanged -= new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            this.dateTimePickerSsq.Value = date;
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
        }

        public DateTime GetDateTimePickerSsq()
        {
            // DateTime.MinValue is returned when the picker has not been created.
            DateTime theDate = DateTime.MinValue;
            if (this.dateTimePickerSsq != null)
                theDate = dateTimePickerSsq.Value;
            return theDate;
        }

        private void SetCAModifiedState()
        {
            // Any edit greys the signature label and hides the signature, because the data no
            // longer matches what was signed.
            labelCASignContent.ForeColor = Color.Gray;
            HideCA();
        }
        #endregion

        #region SbxmBase重载的方法
        public override Point CALocation
        {
            get { return new Point(20, 10); }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override Control caRefreshControl
        {
            get { return this.labelCASignContent; }
        }

        /// <summary>
        /// The same code "FB791" also keys the page-layout lookup and appears as FBDM in the
        /// package header.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB791"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        public override string Title
        {
            get { return ""; }
        }

        protected override Data.CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first non-null entry in the signature list whose BDID equals XSLKey.
                // It returns null when the data is not a Kjbb, has no signature or list, or has no
                // matching entry.
                if (this.ZenmetorData != null && this.ZenmetorData is Kjbb && (this.ZenmetorData as Kjbb).CASign != null
                    && (this.ZenmetorData as Kjbb).CASign.BDList != null && (this.ZenmetorData as Kjbb).CASign.BDList.Length > 0)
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
