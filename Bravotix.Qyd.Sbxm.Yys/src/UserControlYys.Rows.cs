/*
 * Drives the tax return's row grid, in which each row is spread across parallel cell arrays (cellA
 * holds the item code, cellB the item name, cellC to cellM the amounts and rate). A single combo
 * box is moved over whichever name cell gets focus; on leaving it writes the chosen item's code
 * and rate into that row, recalculates and compacts the rows upward. Tax after relief is worked
 * out row by row from a relief record looked up by item code. The rest manages two attachment
 * groups and lists or copies the return file with its attachments, and handles enabling, disabling
 * and initial load of the control.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Yys;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm.Yys
{
    public partial class UserControlYys : System.Windows.Forms.UserControl
    {
        #region 属性
        public static  string SzpmFileNamePattern="*DJ_SZPM*";
        /// <summary>
        /// Codes joined by "|" and tested with IndexOf, so a cell code counts when it appears
        /// anywhere inside this string, e.g. "540200".
        /// </summary>
        public static string HWYSSzpmDM = "520200|540200";
        public static string ZSXMDM="02";
        public static string ZSXMDM_MC="营业税";
        public static string BDDM="SB004";
        public static string BDDM_MC="营业税纳税申报表";
        public static string SBBLX="0";
        public static string FJBDDM = "PB006";
        public static string FJBDMC = "营业税运输业发票开具清单采集数据";

        /// <summary>
        /// Collects rows whose code is in HWYSSzpmDM into TypeYysZspm records, skipping rows with
        /// no code. Returns null rather than an empty list when no row qualifies. SL is taken from
        /// cellG, which holds the rate as a percentage.
        /// </summary>
        public System.Collections.ArrayList alYSFP
        {
            get
            {

                ArrayList al = new ArrayList();
                for (int i = 0; i < cellA.Length; i++)
                {
                    if (cellA[i].Text.Equals(""))
                        continue;
                    if (HWYSSzpmDM.IndexOf(cellA[i].Text)>=0)
                    {
                        TypeYysZspm zspm = new TypeYysZspm();
                        zspm.ZSPMMC = cellB[i].Text;
                        zspm.ZSPMDM = cellA[i].Text;
                        zspm.YYE = cellC[i].Value.ToString();
                        zspm.JCE = cellD[i].Value.ToString();
                        zspm.MSE = cellE[i].Value.ToString();
                        zspm.SL = cellG[i].Value.ToString();
                        zspm.NSYYE = cellF[i].Value.ToString();
                        zspm.YJDYS = cellH[i].Value.ToString();
                        zspm.YJLJS = cellI[i].Value.ToString();
                        zspm.YIJDYS = cellJ[i].Value.ToString();
                        zspm.YIJLJS = cellK[i].Value.ToString();
                        zspm.WJDYS = cellL[i].Value.ToString();
                        zspm.WJLJS = cellM[i].Value.ToString();
                        al.Add(zspm);
                    }
                }

                return al.Count > 0 ? al : null;
            }
        }

        #region 计算营业税减免
        /// <summary>
        /// Starts from the row's tax in cellL and applies the relief record found for the row's
        /// code. The first non-empty field wins, in the order SYE, PZFD, PZJMSL. With no record, or
        /// a cellL of zero or less, cellL is returned unchanged.
        /// </summary>
        private decimal getOneRowSeAfterJM(int rownum)
        {
            decimal se = 0;
            TypeYhjhpjRow row = GetYhjhpjRow(cellA[rownum].Text.Trim());
            if (row == null || cellL[rownum].Value <= 0)
                se = cellL[rownum].Value;
            else if (row.SYE != null && row.SYE.Length > 0)
            {
                // Fixed relief amount: it is subtracted from cellL, and the result is floored at 0
                // when the relief exceeds the tax.
                decimal yje = StaticLib.ToDecimal(row.SYE);
                if (yje <= cellL[rownum].Value)
                    se = cellL[rownum].Value - yje;
                else
                    se = 0;
            }
            else if (row.PZFD != null && row.PZFD.Length > 0)         //按政府核定的减税比率减免税款:税额=应纳税所得额*税率*（1-减免税比率）-每一纳税人的优惠金额
            {
                decimal pzfd = StaticLib.ToDecimal(row.PZFD);
                // F=10000, G=5 (percent), PZFD=0.3, J=0 gives 10000*0.05*0.7 = 350. The "#.##"
                // format rounds the result to two decimals before it is parsed back.
                se = StaticLib.ToDecimal(((cellF[rownum].Value * (cellG[rownum].Value / 100) * (1 - pzfd) - cellJ[rownum].Value)).ToString("#.##"));
            }
            else if (row.PZJMSL != null && row.PZJMSL.Length > 0)     //按比率减征:税额＝（应纳税所得额*（税率-减免税率）-每一纳税人的优惠金额）
            {
                decimal pzjmsl = StaticLib.ToDecimal(row.PZJMSL);
                // F=10000, G=5, PZJMSL=0.02, J=0 gives 10000*(0.05-0.02) = 300.
                se = StaticLib.ToDecimal(((cellF[rownum].Value * ((cellG[rownum].Value / 100) - pzjmsl) - cellJ[rownum].Value)).ToString("#.##"));
            }
            else
                se = cellL[rownum].Value;
            // Both formula branches can go negative when J exceeds the product, so the result is
            // clamped to zero.
            if (se < 0)
                se = 0;
            return se;
        }

        /// <summary>
        /// Sums the post-relief tax of every row whose name cell is not blank.
        /// </summary>
        private decimal getSeAfterJM()
        {
            decimal se = 0;
            for (int j = 0; j < cellB.Length; j++)
            {
                if (cellB[j].Text.Trim().Equals(""))
                    continue;
                se = se + getOneRowSeAfterJM(j);
            }
            return se;
        }
        #endregion

        #region 判断重合
        /// <summary>
        /// Returns true when some box before the given one in the array is empty, meaning the user
        /// has skipped an unfilled row. Example: B0 filled, B1 empty, focus on B3 gives n=1 &lt; 3,
        /// so true. Focusing the first empty box itself gives n == i, so false. A null box, or one
        /// not in the array, gives false.
        /// </summary>
        private bool controlOrder(TextBox textbox, TextBox[] textboxs)
        {
            if (textbox != null)
            {
                int n=-1;
                for (int i = 0; i < textboxs.Length; i++)
                {
                    if (n<0 && textboxs[i].Text.Equals(""))
                        n=i;
                    if (textboxs[i].Equals(textbox))
                    {
                        if (n>=0 && n<i)
                            return true;
                        break;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 征收项目输入
        /// <summary>
        /// Overlays the shared combo box on the focused name cell with the same bounds. Its tab
        /// index is set one past the cell. When controlOrder blocks the cell, the combo is left
        /// where it was.
        /// </summary>
        private void cellB_GotFocus(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (controlOrder(tb, cellB))
                return;
            comboBoxSjsr.Location = tb.Location;
            comboBoxSjsr.Height = tb.Height;
            comboBoxSjsr.Width = tb.Width;
            comboBoxSjsr.TabIndex = tb.TabIndex + 1;
            comboBoxSjsr.BringToFront();
            if (tb.Text.Equals(""))
            {
                comboBoxSjsr.SelectedIndex = -1;
                comboBoxSjsr.SelectedIndex = -1;
            }
            else
                comboBoxSjsr.Text = tb.Text;
            comboBoxSjsr.Focus();
        }

        /// <summary>
        /// Finds the row being edited by matching the combo's Top with a name cell's Top, so the
        /// combo must have been positioned by cellB_GotFocus first.
        /// </summary>
        private void comboBoxSjsr_Leave(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            c.SendToBack();
            // When the current folder is Zenmetor, the row is neither filled in nor recalculated.
            if (curEnv.CurFolder == FolderType.Zenmetor)
                return;
            try
            {
                //如果是征收项目，则自动填写对应的征收品目代码和税率
                for (int i = 0; i < cellB.Length; i++)
                {
                    if (cellB[i].Top == c.Top)
                    {
                        // Choosing the delete entry clears the row, and reOrder below then closes
                        // the gap.
                        if (c.Text.Equals("（删除）"))
                            deleteRow(i);
                        else
                        {
                            DataRowView drv = c.SelectedItem as DataRowView;
                            if (drv != null)
                            {
                                object[] values = drv.Row.ItemArray;
                                // Only acts on a real list item with at least three columns (code,
                                // name, rate) whose code differs from the row's current one.
                                // Reselecting the same item therefore changes nothing.
                                if (values != null && values.Length >= 3 && !cellA[i].Text.Equals(c.SelectedValue.ToString()))
                                {
                                    String szxm = c.Text;
                                    for (int j = 0; j < cellB.Length; j++)
                                    {
                                        // A name already used on any row is rejected. The early
                                        // return also skips Calculate, reOrder and the Top shift.
                                        if (szxm == cellB[j].Text)
                                        {
                                            StaticLib.WarningMsg("相同征税项目只能填写一条记录");
                                            return;
                                        }
                                    }
                                    cellB[i].Text = c.Text;
                                    cellA[i].Text = c.SelectedValue.ToString();
                                    decimal d = StaticLib.ToDecimal(drv.Row.ItemArray[2].ToString());
                                    cellG[i].Tag = d.ToString();
                                    // The item's rate is kept as-is in Tag and shown as a
                                    // percentage in Value, e.g. 0.05 gives Tag "0.05" and Value 5.
                                    cellG[i].Value = d*100;
                                    cellA[i].Modified = true;
                                }
                            }
                        }
                        break;
                    }
                }
                // Exceptions from the fill-in, Calculate or reOrder are swallowed, so the combo
                // still gets shifted below.
                Calculate();
                reOrder();
            }
            catch
            {
            }

            // Nudging the combo off the row's Top keeps a later call of this handler, e.g. from
            // checkshuju, from lining up with the row it was just placed on.
            c.Top += 2;
        }

        /// <summary>
        /// Blanks code and name and zeroes every amount cell. Only cellA is flagged Modified.
        /// </summary>
        private void deleteRow(int rowindex)
        {
            cellA[rowindex].Text = "";
            cellA[rowindex].Modified = true;
            cellB[rowindex].Text = "";
            cellC[rowindex].Value = 0;
            cellD[rowindex].Value = 0;
            cellE[rowindex].Value = 0;

            cellF[rowindex].Value = 0;
            cellG[rowindex].Value = 0;
            cellH[rowindex].Value = 0;
            cellI[rowindex].Value = 0;
            cellJ[rowindex].Value = 0;
            cellK[rowindex].Value = 0;
            cellL[rowindex].Value = 0;
            cellM[rowindex].Value = 0;
        }

        /// <summary>
        /// Copies every cell including the rate Tag. Copying a row onto itself is a no-op.
        /// </summary>
        private void copyRow(int sourcerow, int destrow)
        {
            if (sourcerow == destrow)
                return;
            cellA[destrow].Text = cellA[sourcerow].Text;
            cellB[destrow].Text = cellB[sourcerow].Text;
            cellC[destrow].Value = cellC[sourcerow].Value;
            cellD[destrow].Value = cellD[sourcerow].Value;
            cellE[destrow].Value = cellE[sourcerow].Value;

            cellF[destrow].Value = cellF[sourcerow].Value;
            cellG[destrow].Value = cellG[sourcerow].Value;
            cellG[destrow].Tag = cellG[sourcerow].Tag;
            cellH[destrow].Value = cellH[sourcerow].Value;
            cellI[destrow].Value = cellI[sourcerow].Value;
            cellJ[destrow].Value = cellJ[sourcerow].Value;
            cellK[destrow].Value = cellK[sourcerow].Value;
            cellL[destrow].Value = cellL[sourcerow].Value;
            cellM[destrow].Value = cellM[sourcerow].Value;
        }

        /// <summary>
        /// Copy must run before delete, because deleteRow clears the source cells the copy reads.
        /// </summary>
        private void moveRow(int sourcerow, int destrow)
        {
            if (sourcerow == destrow)
                return;
            copyRow(sourcerow, destrow);
            deleteRow(sourcerow);
        }

        /// <summary>
        /// Compacts rows upward: each row missing a code or name is overwritten by the next
        /// complete row below it. The scan stops once no complete row remains below. Example: rows
        /// 0 and 2 complete, 1 and 3 empty; row 2 moves to 1, and at row 2 nothing complete
        /// follows, so it returns.
        /// </summary>
        private void reOrder()
        {
            for (int i = 0; i < cellA.Length; i++)
            {
                if (cellA[i].Text.Equals("") || cellB[i].Text.Equals(""))
                {
                    bool bNotComplete = false;
                    for (int j = i + 1; j < cellA.Length; j++)
                    {
                        if (cellA[j].Text.Equals("") || cellB[j].Text.Equals(""))
                            continue;
                        bNotComplete = true;
                        moveRow(j, i);
                        break;
                    }
                    if (!bNotComplete)
                        return;
                }
            }
        }
        #endregion

        #region 征税项目零申报
        /// <summary>
        /// Fills row 0 with the first combo item that has both a code and a rate, sets its sales
        /// amount to zero and recalculates. Later rows are untouched.
        /// </summary>
        private void setZeroReport()
        {
            ComboBox c = comboBoxSjsr;
            for (int j = 0; j < c.Items.Count; j++)
            {
                DataRowView drv = c.Items[j] as DataRowView;
                if (drv != null)
                {
                    object[] values = drv.Row.ItemArray;
                    if (values != null && values.Length >= 3)
                    {
                        if (values[0].ToString().Equals("") || values[2].ToString().Equals(""))
                            continue;
                        cellA0.Text = values[0].ToString();
                        cellB0.Text = values[1].ToString();
                        decimal d = StaticLib.ToDecimal(values[2].ToString());
                        cellG0.Tag = d.ToString();
                        cellG0.Value = d * 100;
                        cellC0.Value = 0;
                        Calculate();
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 附件选择及删除
        /// <summary>
        /// The dialog's type string can contain both PB006 and PB011, in which case both groups are
        /// filled from the same path, count and amount properties.
        /// </summary>
        public void addAttachment()
        {
            FormFjLxxz f = new FormFjLxxz();
            f.Environment = this.Environment;
            f.BasicInfor = NsrBasicInfo;
            DialogResult dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (f.Fjlx.IndexOf("PB006")!=-1)
                {
                    labelCGL.Text = f.CGLFilePath;
                    labelCRC.Text = f.CRCFilePath;
                    labelCglFs.Text = f.CGLFs.ToString();
                    textBoxCglJe.Value = f.CGLJe;
                    ExistsAttachment = true;
                    groupBoxAttach.Show();
                }
                if (f.Fjlx.IndexOf("PB011")!=-1)
                {
                    labelKcfpqd.Text = f.CGLFilePath;
                    labelKcfpqdCRC.Text = f.CRCFilePath;
                    labelKcfpqdFs.Text = f.CGLFs.ToString();
                    labelKcfpqdJe.Value = f.CGLJe;
                    groupBoxAttach2.Show();
                    ExistsAttachment2 = true;
                }
                textBoxCglJe.Focus();
                // Flagging row 0 as modified makes the attachment change count as an edit to the
                // return.
                cellA0.Modified = true;
            }
        }


        /// <summary>
        /// After confirmation, clears the first attachment group and sets ExistsAttachment false,
        /// so GetDataFileList no longer includes its files.
        /// </summary>
        private void Labellink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult dr = MessageBox.Show("确实要删除附件吗？", "提示", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                labelCGL.Text = "";
                labelCRC.Text = "";
                labelCglFs.Text = "";
                textBoxCglJe.Value = 0;
                groupBoxAttach.Hide();
                ExistsAttachment = false;
                cellA0.Modified = true;
            }
        }

        /// <summary>
        /// Copies under the same file name into the target folder, overwriting any existing file.
        /// Returns "" when the source is missing.
        /// </summary>
        private string copyFile(string sourcefilepath, string destfolder)
        {
            if (File.Exists(sourcefilepath))
            {
                FileInfo fi = new FileInfo(sourcefilepath);
                string path = Path.Combine(destfolder, fi.Name);
                fi.CopyTo(path, true);
                return path;
            }
            return "";
        }

        /// <summary>
        /// 将申报文件及附件文件复制到指定的文件夹
        /// </summary>
        public string[] GenerateSbFiles(string path)
        {

            // Copies files in the order GetDataFileList gives, so the return file comes first. An
            // entry is "" if its source no longer exists at copy time. Returns null when there is
            // no return file.
            string[] filelist = GetDataFileList();

            if (filelist != null && filelist.Length > 0)
            {
                ArrayList arr = new ArrayList(filelist.Length);
                foreach (string filepath in filelist)
                {
                    string pathfilecopy = copyFile(filepath, path);
                    arr.Add(pathfilecopy);
                }

                return (string[])arr.ToArray(typeof(string));
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null unless the return file exists in ToSendDirectory. Otherwise it lists the
        /// return file, then the data and CRC files of each active attachment group. Label texts
        /// are combined with ToSendDirectory, and each file is added only if it exists.
        /// </summary>
        public string[] GetDataFileList()
        {
            string sbfilepath = Path.Combine(Environment.ToSendDirectory, SBFileName);

            if (File.Exists(sbfilepath))
            {
                ArrayList filepathlist = new ArrayList();

                filepathlist.Add(sbfilepath);

                if (ExistsAttachment)
                {
                    string attachpath = Path.Combine(Environment.ToSendDirectory, labelCGL.Text);

                    if (File.Exists(attachpath))
                        filepathlist.Add(attachpath);

                    string crcpath = Path.Combine(Environment.ToSendDirectory, labelCRC.Text);

                    if (File.Exists(crcpath))
                        filepathlist.Add(crcpath);

                }
                if (ExistsAttachment2)
                {
                    string attachpath = Path.Combine(Environment.ToSendDirectory, labelKcfpqd.Text);

                    if (File.Exists(attachpath))
                        filepathlist.Add(attachpath);

                    string crcpath = Path.Combine(Environment.ToSendDirectory, labelKcfpqdCRC.Text);

                    if (File.Exists(crcpath))
                        filepathlist.Add(crcpath);
                }
                return filepathlist.ToArray(typeof(string)) as string[];
            }
            else
                return null;
        }
        #endregion

        #region 判断是否存在对应税款征收方式的汇地税
        public bool ExistsHD()
        {
            Hdxx hdxx = new Hdxx();
            // The month is passed as "yyyyMM" built from SBNY. True only when a record with a
            // non-empty SZPM comes back.
            DJ_SZPM szpm = hdxx.GetSzpm(ZSXMDM,Environment.HedsjDirectory, Environment.SBNY.ToString("yyyyMM"));
            if (szpm != null && szpm.SZPM != null && szpm.SZPM.Length > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region 禁用控件
        /// <summary>
        /// Disabling recolors and disables text boxes and combo boxes in panel1 and the first
        /// attachment group. Enabling only re-enables them there and then calls LoadComplete.
        /// </summary>
        public void SetDisabledMode(bool disabled)
        {
            if (disabled)
            {
                panel1.BackColor = colorGround;
                foreach (Control c in panel1.Controls)
                {
                    if (c is TextBox || c is ComboBox)
                    {
                        c.Enabled = !disabled;
                        c.BackColor = panel1.BackColor;
                    }
                }
                groupBoxAttach.BackColor = panel1.BackColor;
                foreach (Control c in groupBoxAttach.Controls)
                {
                    if (c is TextBox || c is ComboBox)
                    {
                        c.Enabled = !disabled;
                        c.BackColor = panel1.BackColor;
                    }
                }
            }
            else
            {
                foreach (Control c in panel1.Controls)
                {
                    if (c is TextBox || c is ComboBox)
                    {
                        c.Enabled = !disabled;
                    }
                }
                foreach (Control c in groupBoxAttach.Controls)
                {
                    if (c is TextBox || c is ComboBox)
                    {
                        c.Enabled = !disabled;
                    }
                }
                LoadComplete();
            }
        }
        #endregion

        #region 根据不同征期控制界面显示

        /// <summary>
        /// 根据当前文件夹设置征收项目下拉框是否可见
        /// </summary>
        public void LoadZenmetorControl()
        {
            // The item combo box is shown only in the Sb folder, so other folders cannot pick
            // items.
            comboBoxSjsr.Visible = curEnv.CurFolder == FolderType.Sb;

        }
        #endregion

        #region 窗体及控件大小和位置调整
        private void ControlYys_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Paints the panels and every control whose name starts with "label" in the background
        /// color. It then places the combo on the first row by calling the focus handler directly.
        /// </summary>
        private void UserControlYys_Load(object sender, System.EventArgs e)
        {
            ws_yhjhpj = null;
            if (imgGround != null)
                BackgroundImage = imgGround;
            panel1.BackColor = colorGround;
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i].Name.ToString().StartsWith("label"))
                    panel1.Controls[i].BackColor = colorGround;
            }
            groupBoxAttach.BackColor = colorGround;
            for (int i = 0; i < groupBoxAttach.Controls.Count; i++)
            {
                if (groupBoxAttach.Controls[i].Name.ToString().StartsWith("label"))
                    groupBoxAttach.Controls[i].BackColor = colorGround;
            }
            groupBoxAttach2.BackColor = colorGround;
            for (int i = 0; i < groupBoxAttach2.Controls.Count; i++)
            {
                if (groupBoxAttach2.Controls[i].Name.ToString().StartsWith("label"))
                    groupBoxAttach2.Controls[i].BackColor = colorGround;
            }
            Labellink1.BackColor = colorGround;
            cellB_GotFocus(cellB0, null);
            this.ActiveControl = cellB0;
            // Cleared last so that the setup above, including the combo placement, does not leave
            // the control marked as modified.
            Modified = false;
        }

        /// <summary>
        /// Marks the name cell under the combo as modified, located by the same Top match that the
        /// Leave handler uses.
        /// </summary>
        private void comboBoxSjsr_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            for (int i = 0; i < cellB.Length; i++)
            {
                if (cellB[i].Top == c.Top)
                    cellB[i].Modified = true;
            }
        }
        /// <summary>
        /// Runs the Leave handler first so a pending combo choice is committed and rows are
        /// recalculated. Then returns true only when all six name cells are empty.
        /// </summary>
        public bool checkshuju()
        {
            this.comboBoxSjsr_Leave(comboBoxSjsr, null);
            if (cellB0.Text == "" && cellB1.Text == "" && cellB2.Text == "" && cellB3.Text == "" && cellB4.Text == "" && cellB5.Text == "")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same as the first group's delete: clears the second attachment's fields, hides the group
        /// and drops it from the file list.
        /// </summary>
        private void linkLabelDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult dr = MessageBox.Show("确实要删除附件吗？", "提示", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                labelKcfpqd.Text = "";
                labelKcfpqdCRC.Text = "";
                labelKcfpqdFs.Text = "";
                labelKcfpqdJe.Value = 0;
                groupBoxAttach2.Hide();
                ExistsAttachment2 = false;
                cellA0.Modified = true;
            }
        }
        #endregion
    }
}
