/*
 * Drives in-place row editing on the cell arrays cellA to cellH. When a cell in column A, B or C
 * gets focus, a combo box is laid over it, preset from the cell's text and focused. When the combo
 * is left, its choice is copied back into the cell with the same Top. The column C combos are
 * built and cached per code taken from column B's Tag. Leaving a column C combo also fills column
 * E, recalculates and moves complete rows up. The remaining methods check for SB_LSZS data, switch
 * the editable look, and reset out-of-range values when cells D, F and G are left.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm.Dkdj
{
	/// <summary>
	/// 自然人代征税款缴纳脚本
	/// </summary>
	public partial class UserControlDkdj : UserControl
	{
        #region 变量定义
        /// <summary>
        /// 申报表代码
        /// </summary>
        public static string BDDM = "SB013";		// SB#
        /// <summary>
        /// 申报表代码名称
        /// </summary>
        public static string BDDM_MC = "上海市代扣代缴税费申报表";//Report name
        /// <summary>
        /// 申报表类型
        /// </summary>
        public static string SBBLX = "0";	//Report Type
        /// <summary>
        /// 预征品目单表
        /// </summary>
        public static string DMSBZspm = "*DM_SB_ZSPM*";
        /// <summary>
        /// ExistsHD passes this pattern to Directory.GetFiles, where the asterisks act as
        /// wildcards. Because the fields are static, every instance of the control shares them.
        /// </summary>
        public static string LszsFileNamePattern = "*SB_LSZS*";
        public static string ZSXMDM = "";
        public static string ZSXMDM_MC = "";
        #endregion
        #region 完成输入
        /// <summary>
        /// 当A列获得函数时，将父窗口的权限转移到comboBoxLsnsr上，这样可以使输入字符先到达之，而后再转发到源目标；
        /// 因为按键消息的响应只可能是获得焦点的窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellA_GotFocus(object sender, System.EventArgs e)
        {
            // The cast requires that this handler is attached only to TextBox cells.
            TextBox ctrl = (TextBox)sender;
            // controlOrder is asked first, and when it returns true no combo is laid over the
            // cell.
            if (controlOrder(ctrl, cellA)) return;
            ComboBox cmb = comboBoxLsnsr;
            // Copying Location and Size lays the shared combo over the cell. The Leave handler
            // later relies on the matching Top to find the row.
            cmb.Location = ctrl.Location;
            cmb.Size = ctrl.Size;
            // The combo is placed right after the cell in the tab order.
            cmb.TabIndex = ctrl.TabIndex + 1;
            cmb.BringToFront();
            // An empty cell clears the selection. Otherwise FindString picks the first item that
            // starts with the cell text, or -1 when no item does.
            if (ctrl.Text.Equals(""))
            {
                cmb.SelectedIndex = -1;
                cmb.SelectedIndex = -1;
            }
            else
            {
                int index = cmb.FindString(ctrl.Text);
                cmb.SelectedIndex = index;
            }
            // Focus moves to the combo so that key presses reach it instead of the cell.
            cmb.Focus();
        }
        /// <summary>
        /// 当A列comboBoxLsnsr失去输入权限时
        /// 在其原位置上放上一个TextBox，使得reorder的时候，循环能够顺利进行
        /// </summary>
        private void comboBoxLsnsr_Leave(object sender, System.EventArgs e)
        {
            ComboBox cmbA = (ComboBox)sender;
            if (cmbA == null) return;
            // The combo goes back behind the cells so the text box shows again.
            cmbA.SendToBack();
            for (int i = 0; i < cellA.Length; i++)
            {
                // The row is the first A cell whose Top equals the combo's Top; the loop stops
                // after it.
                if (cellA[i].Top == cmbA.Top)
                {
                    // The cell is written only when the chosen value differs from its Tag or it
                    // has no Tag, so leaving without a change does not set Modified.
                    if (cellA[i].Tag == null || !cellA[i].Tag.Equals(cmbA.SelectedValue))
                        if (cmbA.Text.Equals("（删除）"))
                            deleteRow(i);
                        else
                        {
                            cellA[i].Text = cmbA.Text;
                            cellA[i].Tag = cmbA.SelectedValue;
                            cellA[i].Modified = true;
                        }
                    break;
                }
            }
        }

        private void cellB_GotFocus(object sender, System.EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            if (controlOrder(ctrl, cellB)) return;
            ComboBox cmb = comboBoxXM;
            cmb.Location = ctrl.Location;
            cmb.Size = ctrl.Size;
            cmb.TabIndex = ctrl.TabIndex + 1;
            cmb.BringToFront();
            if (ctrl.Text.Equals(""))
            {
                cmb.SelectedIndex = -1;
                cmb.SelectedIndex = -1;
            }
            else
            {
                int index = cmb.FindString(ctrl.Text);
                cmb.SelectedIndex = index;
            }
            cmb.Focus();
        }

        private void comboBoxXM_Leave(object sender, System.EventArgs e)
        {
            ComboBox cmbB = (ComboBox)sender;
            cmbB.SendToBack();
            if (cmbB == null) return;
            cmbB.SendToBack();
            for (int i = 0; i < cellB.Length; i++)
            {
                if (cellB[i].Top == cmbB.Top)
                {
                    // Column B follows the same rule as column A but has no delete entry. The
                    // value stored in Tag is the key that column C later uses to find its combo.
                    if (cellB[i].Tag == null || !cellB[i].Tag.Equals(cmbB.SelectedValue))
                    {
                        cellB[i].Text = cmbB.Text;
                        cellB[i].Tag = cmbB.SelectedValue;
                        cellB[i].Modified = true;
                    }
                    break;
                }
            }
        }

        private void cellC_GotFocus(object sender, System.EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            if (controlOrder(ctrl, cellC)) return;
            string name = ctrl.Name; //得到名称
            // The B cell of the same row is found by replacing C with B in this cell's name; for
            // example, cellC3 becomes cellB3. Replace is case-sensitive, so the lowercase c of
            // cell is left alone.
            Control ctrlB = getControl(name.Replace("C", "B"));
            // No combo appears until column B has text and its Tag holds a non-empty code.
            if (ctrlB.Text.Equals("")) return;
            string zsxmdm = ctrlB.Tag.ToString();  //得到相应品目的代码
            if (zsxmdm.Equals("")) return;
            ComboBox zspmcmb = getComboBox(zsxmdm);
            zspmcmb.Location = ctrl.Location;
            zspmcmb.Size = ctrl.Size;
            zspmcmb.TabIndex = ctrl.TabIndex + 1;
            zspmcmb.BringToFront();
            if (ctrl.Text.Equals(""))
            {
                zspmcmb.SelectedIndex = -1;
                zspmcmb.SelectedIndex = -1;
            }
            else
            {
                int index = zspmcmb.FindString(ctrl.Text);
                zspmcmb.SelectedIndex = index;
            }
            zspmcmb.Focus();
            // The combo used is kept in currentComboBox, because column C switches between several
            // cached combos.
            currentComboBox = zspmcmb;
        }

        /// <summary>
        /// 根据预征品目代码得到相应的一个comboBox的对象;
        /// </summary>
        /// <param name="zsxmdm"></param>
        /// <returns></returns>
        private ComboBox getComboBox(string zsxmdm)
        {
            // The cache is created on first use and keyed by the column B code, so each code
            // builds its table and combo once and later calls get the same instance.
            if (htZspms == null)
                htZspms = new Hashtable(2);
            if (htZspms.ContainsKey(zsxmdm))
                return ((ComboBox)htZspms[zsxmdm]);
            // Column order matters: comboBox_Leave reads the third item of the row array as SL.
            DataTable dt = new System.Data.DataTable("ZSPM");
            dt.Columns.Add("ZSPMDM");   //子税品目代码
            dt.Columns.Add("ZSPMMC");   //子税品目名称
            dt.Columns.Add("SL");       //税率
            // Without dmZspms rows, or without rows for this code, the table stays empty and the
            // combo offers nothing.
            if (dmZspms != null && dmZspms.Row != null)
            {
                foreach (TypeDmZspmRow row in dmZspms.Row)
                    if (row.ZSXMDM.Equals(zsxmdm))
                        dt.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMMC, row.SL });
            }
            ComboBox commonComboBox = new ComboBox();
            commonComboBox.Parent = panel1;
            commonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Leave and MouseUp are attached only when a combo is created, so a cached combo never
            // gets its handlers twice.
            commonComboBox.Leave += comboBox_Leave;
            commonComboBox.MouseUp += comboBox_MouseUp;
            commonComboBox.DataSource = dt;
            commonComboBox.DisplayMember = "ZSPMMC";
            // SelectedValue then yields ZSPMDM, while the text shown is ZSPMMC.
            commonComboBox.ValueMember = "ZSPMDM";
            htZspms.Add(zsxmdm, commonComboBox);
            return (commonComboBox);
        }

        private void comboBox_Leave(object sender, System.EventArgs e)
        {
            ComboBox cmbC = sender as ComboBox;
            if (cmbC == null) return;
            cmbC.SendToBack();
            try
            {
                for (int i = 0; i < cellC.Length; i++)
                {
                    if (cellC[i].Top == cmbC.Top)
                    {
                        // SelectedItem is a DataRowView because the combo is bound to a DataTable.
                        // Without a selection it is null and the cell keeps its content.
                        DataRowView drv = cmbC.SelectedItem as DataRowView;
                        if (drv != null)
                        {
                            object[] objs = drv.Row.ItemArray;
                            if (objs != null && objs.Length >= 3)
                            {
                                if (cellC[i].Tag == null || !cellC[i].Tag.Equals(cmbC.SelectedValue))
                                {
                                    cellC[i].Text = cmbC.Text;
                                    cellC[i].Tag = cmbC.SelectedValue;
                                    // The raw SL text goes into cellE's Tag, and the value shown
                                    // is scaled: values above 1 are shown unchanged, others are
                                    // multiplied by 100. For example, 0.03 shows 3 and 5 shows 5.
                                    // A parse failure jumps to the catch, so Calculate and reOrder
                                    // are skipped.
                                    decimal iSl = decimal.Parse(drv.Row.ItemArray[2].ToString());
                                    cellE[i].Tag = iSl.ToString();
                                    if (iSl > 1)
                                        cellE[i].Value = iSl;
                                    else
                                        cellE[i].Value = iSl * 100;
                                    cellC[i].Modified = true;
                                }
                            }
                        }
                        break;
                    }
                }
                // Calculate and reOrder run on every leave, changed or not, so a row moves up as
                // soon as its A, B and C cells are all filled.
                Calculate();
                reOrder();
            }
            catch { }
        }

        /// <summary>
        /// A mouse release marks the C cell in the combo's row as Modified even when the selection
        /// did not change.
        /// </summary>
        private void comboBox_MouseUp(object sender, MouseEventArgs e)
        {
            ComboBox cmbC = (ComboBox)sender;
            for (int i = 0; i < cellC.Length; i++)
            {
                if (cellC[i].Top == cmbC.Top)
                    cellC[i].Modified = true;
            }
        }
        //删除一行，除了序号列，全部置空
        private void deleteRow(int rowindex)
        {
            // Only cellA is marked Modified; cellE's Tag is left as it was.
            cellA[rowindex].Text = "";
            cellA[rowindex].Tag = null;
            cellA[rowindex].Modified = true;
            cellB[rowindex].Text = "";
            cellB[rowindex].Tag = null;
            cellC[rowindex].Text = "";
            cellC[rowindex].Tag = null;
            // Numeric cells are set to 0 rather than emptied.
            cellD[rowindex].Value = 0;
            cellE[rowindex].Value = 0;
            cellF[rowindex].Value = 0;
            cellG[rowindex].Value = 0;
            cellH[rowindex].Value = 0;
        }
        //从某一行copy到另一行
        private void copyRow(int sourcerow, int destrow)
        {
            // Copying a row onto itself returns early. Otherwise moveRow would go on to clear the
            // row it had just filled.
            if (sourcerow == destrow) return;
            cellA[destrow].Text = cellA[sourcerow].Text;
            cellA[destrow].Tag = cellA[sourcerow].Tag;
            cellB[destrow].Text = cellB[sourcerow].Text;
            cellB[destrow].Tag = cellB[sourcerow].Tag;
            cellC[destrow].Text = cellC[sourcerow].Text;
            cellC[destrow].Tag = cellC[sourcerow].Tag;
            cellD[destrow].Value = cellD[sourcerow].Value;
            cellE[destrow].Value = cellE[sourcerow].Value;
            // Of the numeric cells, only cellE's Tag is copied; it carries the raw value that
            // cellG_Leave multiplies by.
            cellE[destrow].Tag = cellE[sourcerow].Tag;
            cellF[destrow].Value = cellF[sourcerow].Value;
            cellG[destrow].Value = cellG[sourcerow].Value;
            cellH[destrow].Value = cellH[sourcerow].Value;
        }
        //先做copy，再做删除
        private void moveRow(int sourcerow, int destrow)
        {
            if (sourcerow == destrow) return;
            // The copy must come before the delete, because deleteRow clears the source row.
            copyRow(sourcerow, destrow);
            deleteRow(sourcerow);
        }

        private void reOrder()
        {
            // Moves complete rows up: a row missing text in A, B or C is overwritten by the next
            // complete row below, and that row is then cleared. For example, with rows 0 and 1
            // incomplete and row 2 complete, row 2 moves to row 0. The scan at row 1 then finds
            // nothing below and stops. Any partial entry in an overwritten row is lost.
            for (int i = 0; i < cellA.Length; i++)
                if (cellA[i].Text.Equals("") || cellB[i].Text.Equals("") || cellC[i].Text.Equals(""))
                {
                    bool flag = false;
                    for (int k = i + 1; k < cellA.Length; k++)
                    {
                        if (cellA[k].Text.Equals("") || cellB[k].Text.Equals("") || cellC[k].Text.Equals(""))
                            continue;
                        else
                        {
                            //交换两行
                            flag = true;
                            moveRow(k, i);
                            break;
                        }
                    }
                    // The scan ends once no complete row remains below, since every later row is
                    // then incomplete as well.
                    if (!flag) return;
                }
        }
        #endregion
        /// <summary>
        /// 判断预录入里是否有数据;
        /// </summary>
        /// <returns></returns>
        public bool ExistsHD()
        {
            // Only the last file in the array that GetFiles returns is deserialized; GetFiles does
            // not guarantee any order.
            string[] files = System.IO.Directory.GetFiles(Environment.HedsjDirectory, LszsFileNamePattern);
            SB_LSZS lszs = null;
            if (files.Length > 0)
            {
                SB_LSZS.DeSerial(files[files.Length - 1], ref lszs);
                // Returns true only if that file yields an object with at least one LSZS entry; no
                // matching file gives false.
                if (lszs != null && lszs.LSZS != null && lszs.LSZS.Length > 0)
                    return true;
                else return false;
            }
            else return false;
        }
        //设置是否置灰，符合条件置灰
        public void SetDisabledMode(bool disabled)
        {
            // Disabling paints the panel with colorGround and gives every TextBox and ComboBox the
            // same colour. Enabling only re-enables those controls and then calls LoadComplete.
            if (disabled)
            {
                panel1.BackColor = colorGround;
                foreach (Control control in panel1.Controls)
                {
                    if ((control is TextBox) || (control is ComboBox))
                    {
                        control.Enabled = !disabled;
                        control.BackColor = panel1.BackColor;
                    }
                }
            }
            else
            {
                foreach (Control control in panel1.Controls)
                    if ((control is TextBox) || (control is ComboBox))
                        control.Enabled = !disabled;
                LoadComplete();
            }
        }

        #region 当Resize时
        private void UserControlDkdj_Resize(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region 当Load时
        private void UserControlDkdj_Load(object sender, System.EventArgs e)
        {
            //设置背景色
            if (imgGround != null) this.BackgroundImage = imgGround;
            panel1.BackColor = colorGround;
            // Controls are treated as labels when their name starts with label, and they get the
            // panel's background colour.
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i].Name.ToString().StartsWith("label"))
                    panel1.Controls[i].BackColor = colorGround;
            }
        }
        #endregion

        //检查页面数据，都为空
        private bool checkshuju()
        {
            // Returns false only when row 0 has A and B text, C text other than 0, and a D or F
            // value other than 0. In every other case the page counts as empty. Because && binds
            // tighter than ||, the two halves share the A, B and C tests.
            if (cellA0.Text != "" && cellB0.Text != "" && cellC0.Text != "0" && cellD0.Value.ToString() != "0" ||
            cellA0.Text != "" && cellB0.Text != "" && cellC0.Text != "0" && cellF0.Value.ToString() != "0")
            {
                return false;
            }
            else
                return true;
        }
        #region 计税金额
        private void cellF0_Leave(object sender, EventArgs e)
        {
            // A negative value is reset to 0 after a prompt, while zero and positive values pass
            // unchanged. The same handler is repeated for each F cell from 0 to 14.
            if (cellF0.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF0.Value = 0;
            }
        }

        private void cellF1_Leave(object sender, EventArgs e)
        {
            if (cellF1.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF1.Value = 0;
            }
        }

        private void cellF2_Leave(object sender, EventArgs e)
        {
            if (cellF2.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF2.Value = 0;
            }
        }

        private void cellF3_Leave(object sender, EventArgs e)
        {
            if (cellF3.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF3.Value = 0;
            }
        }

        private void cellF4_Leave(object sender, EventArgs e)
        {
            if (cellF4.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF4.Value = 0;
            }
        }

        private void cellF5_Leave(object sender, EventArgs e)
        {
            if (cellF5.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF5.Value = 0;
            }
        }

        private void cellF6_Leave(object sender, EventArgs e)
        {
            if (cellF6.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF6.Value = 0;
            }
        }

        private void cellF7_Leave(object sender, EventArgs e)
        {
            if (cellF7.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF7.Value = 0;
            }
        }

        private void cellF8_Leave(object sender, EventArgs e)
        {
            if (cellF8.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF8.Value = 0;
            }
        }

        private void cellF9_Leave(object sender, EventArgs e)
        {
            if (cellF9.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF9.Value = 0;
            }
        }

        private void cellF10_Leave(object sender, EventArgs e)
        {
            if (cellF10.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF10.Value = 0;
            }
        }

        private void cellF11_Leave(object sender, EventArgs e)
        {
            if (cellF11.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF11.Value = 0;
            }
        }

        private void cellF12_Leave(object sender, EventArgs e)
        {
            if (cellF12.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF12.Value = 0;
            }
        }

        private void cellF13_Leave(object sender, EventArgs e)
        {
            if (cellF13.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF13.Value = 0;
            }
        }

        private void cellF14_Leave(object sender, EventArgs e)
        {
            if (cellF14.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellF14.Value = 0;
            }
        }
        #endregion 计税金额

        #region 课税数量
        private void cellD0_Leave(object sender, EventArgs e)
        {
            // The same reset to 0 applies to each D cell from 0 to 14.
            if (cellD0.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD0.Value = 0;
            }
        }

        private void cellD1_Leave(object sender, EventArgs e)
        {
            if (cellD1.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD1.Value = 0;
            }
        }

        private void cellD2_Leave(object sender, EventArgs e)
        {
            if (cellD2.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD2.Value = 0;
            }
        }

        private void cellD3_Leave(object sender, EventArgs e)
        {
            if (cellD3.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD3.Value = 0;
            }
        }

        private void cellD4_Leave(object sender, EventArgs e)
        {
            if (cellD4.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD4.Value = 0;
            }
        }

        private void cellD5_Leave(object sender, EventArgs e)
        {
            if (cellD5.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD5.Value = 0;
            }
        }

        private void cellD6_Leave(object sender, EventArgs e)
        {
            if (cellD6.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD6.Value = 0;
            }
        }

        private void cellD7_Leave(object sender, EventArgs e)
        {
            if (cellD7.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD7.Value = 0;
            }
        }

        private void cellD8_Leave(object sender, EventArgs e)
        {
            if (cellD8.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD8.Value = 0;
            }
        }

        private void cellD9_Leave(object sender, EventArgs e)
        {
            if (cellD9.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD9.Value = 0;
            }
        }

        private void cellD10_Leave(object sender, EventArgs e)
        {
            if (cellD10.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD10.Value = 0;
            }
        }

        private void cellD11_Leave(object sender, EventArgs e)
        {
            if (cellD11.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD11.Value = 0;
            }
        }

        private void cellD12_Leave(object sender, EventArgs e)
        {
            if (cellD12.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD12.Value = 0;
            }
        }

        private void cellD13_Leave(object sender, EventArgs e)
        {
            if (cellD13.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD13.Value = 0;
            }
        }

        private void cellD14_Leave(object sender, EventArgs e)
        {
            if (cellD14.Value < 0)
            {
                StaticLib.PromptMsg("计税金额不能为负");
                cellD14.Value = 0;
            }
        }
        #endregion 课税数量

        #region 减免税额
        private void cellG_Leave(object sender, EventArgs e)
        {
            double count1, count2;
            string name = ((EditBox)sender).Name;
            // The row index is the part of the name after its first five characters; for example,
            // cellG7 gives 7. One handler can therefore serve every G cell.
            int index = int.Parse(name.Substring(5));
            // No limit is checked until a column C choice has put a value in cellE's Tag.
            if (cellE[index].Tag == null) return;
            count1 = double.Parse(cellF[index].Value.ToString());//计税金额
            // count2 is the raw Tag value, not the scaled value shown in cellE.
            count2 = double.Parse(cellE[index].Tag.ToString());//税率
            // For example, F 1000 with Tag 0.05 gives a limit of 50.
            double jsjeSe = count1 * count2;//计税金额*税率
            double kssl = double.Parse(cellD[index].Value.ToString());//课税数量
            // For example, D 20 with Tag 5 gives a limit of 100.
            double ksslSe = count2 * kssl;//课税数量*税额
            // Each limit applies only when its base is non-zero. A G value above the limit is
            // reset to 0 with a warning, and the F limit is checked before the D limit.
            if (cellF[index].Value != 0 && cellG[index].Value > decimal.Parse(jsjeSe.ToString()))
            {
                cellG[index].Value = 0;
                StaticLib.WarningMsg("减免税额不得大于计税金额*税率");
            }
            if (cellD[index].Value != 0 && cellG[index].Value > decimal.Parse(ksslSe.ToString()))
            {
                cellG[index].Value = 0;
                StaticLib.WarningMsg("减免税额不得大于课税数量*税额");
            }
        }
        #endregion  减免税额
    }
}
