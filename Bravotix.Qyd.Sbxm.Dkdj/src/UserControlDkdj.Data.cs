/*
 * Runs a tax form of 15 rows of cells (A to H) with total cells cellD20, cellF20, cellG20 and
 * cellH20, and reads and writes that form as an XML file. In each row, A, B and C hold names with
 * their codes in Tag, D and F take the user's input, E shows a rate whose raw value is kept in its
 * Tag, G takes a deduction and H gets the computed tax. InitializeComponentComplete fills the row
 * arrays from panel1 by name and wires cell events, so it must run before anything else. InitData
 * then sets the period labels, the combo sources and sbFileName, and it clears the rows.
 * LoadZenmetorData and Save both use sbFileName, so InitData must run before either of them.
 * Calculate recomputes the taxes and totals when a cell is left, when a file is loaded and before
 * each save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.Data;

using Microsoft.Win32;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Zenmetor.Dkdj;
using Bravotix.Qyd.AppForms;



namespace Bravotix.Qyd.Sbxm.Dkdj
{
    public partial class UserControlDkdj : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Looks only at the direct children of panel1 and compares Name exactly. It returns null
        /// when nothing matches, and it never finds a control nested inside another child.
        /// </summary>
        private Control getControl(string controlname)
        {
            foreach (Control c in panel1.Controls)
            {
                if (c.Name.Equals(controlname))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles only Enter, Up and Down, which ProcessCmdKey passes in. Enter moves focus on by
        /// sending a Tab. Up and Down move to the same column in the row above or below.
        /// </summary>
        private void dealKeys(Message msg, Keys keyData)
        {
            if (keyData.Equals(Keys.Enter))
            {
                EditBox eb = ActiveControl as EditBox;
                // When the user leaves an F cell with Enter, the D cell of the same row leaves the
                // tab order while F is nonzero. For example, cellF3 holding 200 sets
                // cellD3.TabStop to false. This follows the rule in cell_Enter that a row's tax is
                // based on D or on F, not on both.
                if (eb != null && eb.Name.StartsWith("cellF"))
                {
                    Control control2 = getControl(eb.Name.Replace("F", "D"));
                    if (control2 != null)
                    {
                        if (eb.Value != 0)
                        {
                            control2.TabStop = false;
                        }
                        else
                        {
                            control2.TabStop = true;
                        }
                    }
                }
                SendKeys.Send("{TAB}");
            }
            else
            {
                Control activeControl = ActiveControl;
                // A control with an empty name is taken to be part of a larger control, so its
                // parent's name is used instead.
                if (activeControl.Name.Equals(""))
                {
                    activeControl = activeControl.Parent;
                }
                if (activeControl != null)
                {
                    string name = activeControl.Name;
                    if (name.IndexOf("cell") >= 0)
                    {
                        // The row number is the text after the five-character prefix. For example,
                        // "cellD3" gives 3, Up turns it into "cellD2", and Down into "cellD4".
                        int Index = int.Parse(name.Substring(5));
                        if (keyData.Equals(Keys.Up))
                        {
                            Index--;
                        }
                        else if (keyData.Equals(Keys.Down))
                        {
                            Index++;
                        }
                        string controlname1 = name.Substring(0, 5) + Index.ToString();
                        // Above the first row or below the last, the name built here (such as
                        // "cellD-1" or "cellD15") matches no control, and focus stays where it is.
                        Control control = getControl(controlname1);
                        if (control != null)
                        {
                            control.Focus();
                        }
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Other keys go straight to the base class. For these three keys the base processing
            // still runs after dealKeys, and this method returns its result.
            if (keyData.Equals(Keys.Down) || keyData.Equals(Keys.Up) || keyData.Equals(Keys.Enter))
            {
                dealKeys(msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void Print()
        {
            string directory = curEnv.AccountDirectory;
            // Loads the page setup kept for form BDDM in the account directory into
            // printingSystem, which is passed by ref and so may be replaced. This overrides the A4
            // landscape defaults set in InitializeComponentComplete.
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(BDDM, directory);
            formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);

            ContainerPrintLink containerPrintLink = new ContainerPrintLink(this.printingSystem);
            // Prints the whole control as one picture from its top-left corner. The draw area is
            // the control's size plus 10 pixels each way.
            containerPrintLink.DrawAreaSize = new Size(Size.Width + 10, Size.Height + 10);
            containerPrintLink.Container = this;
            containerPrintLink.ContainerTopLeft = new Point(0, 0);
            containerPrintLink.Print();
        }

        public void PrintSetup()
        {
            string directory = curEnv.AccountDirectory;
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(BDDM, directory);
            // Only shows the dialog. Any setting it stores is applied when Print or PrintPreview
            // loads it again.
            formZenmetorPageSetup.ShowDialog();
        }

        public void PrintPreview()
        {
            string directory = curEnv.AccountDirectory;
            FormZenmetorPageSetup formZenmetorPageSetup = new FormZenmetorPageSetup(BDDM, directory);
            // Uses the same setup steps as Print but opens a preview owned by this control.
            formZenmetorPageSetup.ZenmetorPageSetup(ref printingSystem);

            ContainerPrintLink containerPrintLink = new ContainerPrintLink(this.printingSystem);
            containerPrintLink.DrawAreaSize = new Size(Size.Width + 10, Size.Height + 10);
            containerPrintLink.Container = this;
            containerPrintLink.ContainerTopLeft = new Point(0, 0);

            containerPrintLink.PrintPreview(this);
        }

        /// <summary>
        /// Holds the period, current date, current folder and directory paths. InitData,
        /// LoadComplete, LoadZenmetorData, Save and SbxmAbstract all read them, so this must be set
        /// first.
        /// </summary>
        [Description("环境参数")]
        public NsrEnvironment Environment
        {
            get
            {
                return curEnv;
            }
            set
            {
                curEnv = value;
            }
        }

        /************************************************************************/
        /* 界面配色接口                                                         */
        /************************************************************************/
        public Image imgGroundColor
        {
            get
            {
                return imgGround;
            }
            set
            {
                imgGround = value;
            }
        }
        public Color colorGround
        {
            get
            {
                return colGround;
            }
            set
            {
                colGround = value;
            }
        }

        /// <summary>
        /// Builds the summary shown in lists of returns. SE sums only rows with a positive tax, and
        /// it skips each row that lacks a withheld party, item or sub-item.
        /// </summary>
        [Description("申报项目摘要信息")]
        public SbxmAbstract SbxmAbstract
        {
            get
            {
                SbxmAbstract sbxmAbstract = new SbxmAbstract();
                sbxmAbstract.Nsrmc = NsrBasicInfo.Nsrmc;
                sbxmAbstract.Nsrsbh = NsrBasicInfo.Nsrsbh;
                sbxmAbstract.Sbbdm = BDDM;
                sbxmAbstract.Sbblx = SBBLX;
                sbxmAbstract.Sbbmc = BDDM_MC;
                // SBNY is stored as a year and month with no separator (yyyyMM), and SBRQ as a
                // full date (yyyyMMdd).
                sbxmAbstract.SBNY = Environment.SBNY.ToString("yyyyMM");
                sbxmAbstract.SBRQ = Environment.CurDate.ToString("yyyyMMdd");

                decimal SE = 0;
                // Like Calculate and Save, this loop skips incomplete rows and goes on.
                // Rows after a gap therefore count in SE here as well.
                for (int i = 0; i < cellA.Length; i++)
                {
                    if (cellA[i].Text.Equals("") || cellB[i].Text.Equals("") || cellC[i].Text.Equals(""))
                    {
                        continue;
                    }
                    // Negative row taxes, from a G larger than the computed tax, are left out
                    // here. Save's head SE takes cellH20, which keeps them. For example, rows with
                    // H = 100 and H = -30 give SE "100" here but 70 in cellH20.
                    if (cellH[i].Value > 0)
                    {
                        SE += cellH[i].Value;
                    }
                }
                sbxmAbstract.SE = SE.ToString();

                // The period tags hold yyyyMMdd strings set by InitData or LoadZenmetorData. They must
                // be set before this getter is read.
                sbxmAbstract.SSQS = labelSssj1.Tag.ToString();
                sbxmAbstract.SSQZ = labelSssj2.Tag.ToString();
                sbxmAbstract.ZSXMDM = ZSXMDM;
                sbxmAbstract.ZSXMMC = ZSXMDM_MC;
                return sbxmAbstract;
            }
        }

        [Description("修改标志")]
        public bool Modified
        {
            get
            {
                // Reports true as soon as any direct child of panel1 carries a modified flag,
                // whether through TextBoxBase.Modified or EditBox.IsModified.
                foreach (Control c in panel1.Controls)
                {
                    TextBoxBase textBoxBase = c as TextBoxBase;
                    if (textBoxBase != null && textBoxBase.Modified)
                    {
                        return true;
                    }
                    EditBox editBox = c as EditBox;
                    if (editBox != null && editBox.IsModified)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                if (value)
                {
                    // Setting true flags only the first A cell. That is enough for the getter to
                    // return true, and it needs cellA to be filled already.
                    cellA[0].Modified = true;
                }
                else
                {
                    // Setting false clears both kinds of flag on every child of panel1. Save and
                    // LoadComplete use this so that later reads reflect only new edits.
                    foreach (Control c in panel1.Controls)
                    {
                        TextBoxBase textBoxBase = c as TextBoxBase;
                        if (textBoxBase != null && textBoxBase.Modified)
                        {
                            textBoxBase.Modified = false;
                        }
                        EditBox editBox = c as EditBox;
                        if (editBox != null && editBox.IsModified)
                        {
                            editBox.IsModified = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the taxpayer name, tax number and bank and address fields that InitData,
        /// SbxmAbstract and Save read, so it must be set before them.
        /// </summary>
        public NsrBasicInfor NsrBasicInfor
        {
            get
            {
                return NsrBasicInfo;
            }
            set
            {
                NsrBasicInfo = value;
            }
        }

        //-----------界面接口-----------
        private void InitializeComponentComplete()
        {
            // The row count of 15 is fixed here, so each cell array must hold at least 15 entries.
            // If a named control is missing, getControl returns null and the event subscription
            // just below throws.
            for (int i = 0; i < 15; i++)
            {
                cellA[i] = (TextBox)getControl("cellA" + i.ToString());
                cellB[i] = (TextBox)getControl("cellB" + i.ToString());
                cellC[i] = (TextBox)getControl("cellC" + i.ToString());
                cellD[i] = (EditBox)getControl("cellD" + i.ToString());
                cellE[i] = (EditBox)getControl("cellE" + i.ToString());
                cellF[i] = (EditBox)getControl("cellF" + i.ToString());
                cellG[i] = (EditBox)getControl("cellG" + i.ToString());
                cellH[i] = (EditBox)getControl("cellH" + i.ToString());

                cellA[i].GotFocus += new System.EventHandler(this.cellA_GotFocus);
                cellB[i].GotFocus += new System.EventHandler(this.cellB_GotFocus);
                cellC[i].GotFocus += new System.EventHandler(this.cellC_GotFocus);

                // Leaving an editable input cell (D, F or G) triggers a full Calculate. H is
                // read-only and has no Leave handler.
                cellD[i].Leave += new System.EventHandler(this.cell_Leave);
                cellF[i].Leave += new System.EventHandler(this.cell_Leave);
                cellG[i].Leave += new System.EventHandler(this.cell_Leave);

                cellA[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                cellB[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                cellC[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

                // Entering D or F runs the either-or check in cell_Enter. H and cellH20 only show
                // their tooltip.
                cellD[i].Enter += new System.EventHandler(this.cell_Enter);
                cellF[i].Enter += new System.EventHandler(this.cell_Enter);
                cellH[i].Enter += new System.EventHandler(this.cell_Enter);

            }
            cellH20.Enter += new System.EventHandler(this.cell_Enter);
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = true;
        }

        public void InitData()
        {
            labelNsrsbh.Text = NsrBasicInfo.Nsrsbh;
            DateTime d1 = Environment.SBNY;
            // d2 is the first day of the month before SBNY, and d3 is the last day of that month.
            // For example, with SBNY on day 15 of month M, AddDays(-14) gives day 1 of M and
            // AddMonths(-1) gives day 1 of M-1. AddDays(-15) from SBNY gives the last day of M-1.
            DateTime d2 = d1.AddDays(1 - d1.Day).AddMonths(-1);
            DateTime d3 = d1.AddDays(-1 * d1.Day);
            labelSssj1.Text = d2.ToString("yyyy年MM月dd日");
            // Each label's Text holds the display form and its Tag the yyyyMMdd form, which
            // SbxmAbstract and Save read.
            labelSssj1.Tag = d2.ToString("yyyyMMdd");
            labelSssj2.Text = d3.ToString("yyyy年MM月dd日");
            labelSssj2.Tag = d3.ToString("yyyyMMdd");
            labelSbrq.Text = Environment.CurDate.ToString("yyyy年MM月dd日");
            labelSbrq.Tag = Environment.CurDate.ToString("yyyyMMdd");

            // The form code appears twice in the file name. Save and LoadZenmetorData both rely on this
            // exact name to find the same file.
            sbFileName = "SB0_" + NsrBasicInfo.Nsrsbh + "_" + BDDM + "_" + BDDM + "_" + Environment.SBNY.ToString("yyyyMM") + ".xml";
            string[] files = Directory.GetFiles(Environment.HedsjDirectory, LszsFileNamePattern);

            if (files.Length > 0)
            {
                SB_LSZS sblszs = null;
                // Only the last path that GetFiles returns is read.
                SB_LSZS.DeSerial(files[files.Length - 1], ref sblszs);
                if (sblszs != null)
                {
                    DataTable dt = new DataTable("LSZS");
                    dt.Columns.Add("LSNSRDM");
                    dt.Columns.Add("LSNSRMC");
                    // The first entry has an empty code, so choosing it yields an empty value.
                    // Real entries follow it.
                    dt.Rows.Add(new object[] { "", "（删除）" });

                    if (sblszs.LSZS != null && sblszs.LSZS.Length > 0)
                    {
                        bool isFound = false;
                        foreach (TypeLszsRow row in sblszs.LSZS)
                        {
                            // Only entries whose code starts with "#" are offered. If the list has
                            // none, is empty, or the file is absent or fails to deserialize,
                            // RefreshLsZspm is raised with null args. If no file is found, or it
                            // fails to deserialize, comboBoxLsnsr is not rebound.
                            if (row.LSNSRDM.StartsWith("#"))
                            {
                                dt.Rows.Add(new object[] { row.LSNSRDM, row.LSNSRMC });
                                isFound = true;
                            }
                        }
                        if (!isFound && RefreshLsZspm != null)
                        {
                            RefreshLsZspm(this, null);
                        }
                    }
                    else if (RefreshLsZspm != null)
                    {
                        RefreshLsZspm(this, null);
                    }

                    comboBoxLsnsr.DataSource = dt;
                    comboBoxLsnsr.ValueMember = "LSNSRDM";
                    comboBoxLsnsr.DisplayMember = "LSNSRMC";
                }
                else if (RefreshLsZspm != null)
                {
                    RefreshLsZspm(this, null);
                }
            }
            else if (RefreshLsZspm != null)
            {
                RefreshLsZspm(this, null);
            }

            //税总码表
            files = Directory.GetFiles(Environment.HedsjDirectory, DMSBZspm);
            if (files.Length > 0)
            {
                // The last matching code-table file is read into the dmZspms field. The item list
                // for comboBoxXM is built separately from SzxmSzpm.GetDMZspm.
                DM_SB_ZSPM.DeSerial(files[files.Length - 1], ref dmZspms);
            }
            Bravotix.Qyd.Data.Hd.TypeDmZspmRow[] drZspms = SzxmSzpm.GetDMZspm(Environment.HedsjDirectory);
            Hashtable hashSzxm = SimpleSzxm.GetSzxms(drZspms);
            if (hashSzxm != null)
            {
                DataTable dt = new DataTable("ZSXM");
                dt.Columns.Add("ZSXMDM");
                dt.Columns.Add("ZSXMMC");
                // The combo gets one row per Hashtable entry, in the table's own order, which is
                // not sorted.
                foreach (object key in hashSzxm.Keys)
                {
                    SimpleSzxm szxm = hashSzxm[key] as SimpleSzxm;
                    dt.Rows.Add(new object[] { szxm.Zsxmdm, szxm.Zsxmmc });
                }
                comboBoxXM.DataSource = dt;
                comboBoxXM.ValueMember = "ZSXMDM";
                comboBoxXM.DisplayMember = "ZSXMMC";
            }

            for (int i = 0; i < cellA.Length; i++)
            {
                cellA[i].Text = "";
                // Clearing the Tags means that whatever fills A to C for a row later must also set
                // cellE's Tag. Calculate and Save parse that Tag for every row whose A, B and C
                // are filled.
                cellA[i].Tag = null;
                cellB[i].Text = "";
                cellB[i].Tag = null;
                cellC[i].Text = "";
                cellC[i].Tag = null;
                cellD[i].Value = 0;
                cellE[i].Value = 0;
                cellF[i].Value = 0;
                cellG[i].Value = 0;
                cellH[i].Value = 0;
            }

            cellD20.Value = 0;
            cellF20.Value = 0;
            cellG20.Value = 0;
            cellH20.Value = 0;
        }

        public void LoadComplete()
        {
            // Must run after InitData and LoadZenmetorData, because it ends by clearing the
            // modified flags set while the data was loaded.
            BackColor = SbxmBase.ZenmetorBackColor;
            for (int i = 0; i < cellA.Length; i++)
            {
                cellA[i].BackColor = SystemColors.Window;
                // A, B and C are read-only, so they cannot be typed into. E and H below are
                // display-only: read-only, outside the tab order and shown in the inactive color.
                cellA[i].ReadOnly = true;
                cellB[i].BackColor = SystemColors.Window;
                cellB[i].ReadOnly = true;
                cellC[i].BackColor = SystemColors.Window;
                cellC[i].ReadOnly = true;
                cellD[i].BackColor = SystemColors.Window;
                cellF[i].BackColor = SystemColors.Window;
                cellG[i].BackColor = SystemColors.Window;

                cellE[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
                cellH[i].BackColor = SbxmBase.InActiveTextBoxBackColor;
                cellE[i].TabStop = false;
                cellH[i].TabStop = false;
                cellE[i].ReadOnly = true;
                cellH[i].ReadOnly = true;

                cellD[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                cellF[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
                cellG[i].EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
            }


            cellD20.BackColor = SbxmBase.InActiveTextBoxBackColor;
            cellF20.BackColor = SbxmBase.InActiveTextBoxBackColor;
            cellG20.BackColor = SbxmBase.InActiveTextBoxBackColor;
            cellH20.BackColor = SbxmBase.InActiveTextBoxBackColor;

            labelNsrsbh.ForeColor = SbxmBase.TitleForColor;
            labelSssj1.ForeColor = SbxmBase.TitleForColor;
            labelSssj2.ForeColor = SbxmBase.TitleForColor;
            labelSbrq.ForeColor = SbxmBase.TitleForColor;

            // Forms opened from the Sent folder raise RefreshLsZspm here as well as in InitData.
            if (Environment.CurFolder == FolderType.Sent && RefreshLsZspm != null)
            {
                RefreshLsZspm(this, null);
            }

            ActiveControl = cellA0;
            // Values put in by InitData and LoadZenmetorData would otherwise count as user edits.
            Modified = false;
        }
        //-------------------交互事件------------
        //--计算--
        public void Calculate()
        {
            // Recomputes each row's tax H and the four totals, skipping any row that lacks A, B or
            // C text.
            decimal KSSL_X = 0;
            decimal JSJE_X = 0;
            decimal JMSE_X = 0;
            decimal SE_X = 0;

            for (int i = 0; i < cellA.Length; i++)
            {
                if (cellA[i].Text.Equals("") || cellB[i].Text.Equals("") || cellC[i].Text.Equals(""))
                {
                    continue;
                }

                //解析课税数量
                decimal KSSL_S = cellD[i].Value;
                // A negative D or F moves focus to that cell and stops at once. Rows handled
                // before it keep their new H, while the totals and Saved are left unchanged.
                if (KSSL_S < 0)
                {
                    cellD[i].Focus();
                    return;
                }

                //解析单位税额
                decimal SL_S = decimal.Parse(cellE[i].Tag.ToString());

                //解析计税金额
                decimal JSJE_S = cellF[i].Value;
                if (JSJE_S < 0)
                {
                    cellF[i].Focus();
                    return;
                }

                //解析减免税额
                decimal JMSE_S = cellG[i].Value;

                decimal YZSE_S = 0;
                // Only D > 0 uses D × rate, and only F > 0 uses F × rate. When both are positive,
                // a rate above 1 is treated as a per-unit amount (D × rate) and otherwise as a
                // proportion (F × rate). For example, D = 10 with rate 5 gives 50, and F = 2000
                // with rate 0.03 gives 60. When neither is positive the tax is 0.
                if (KSSL_S > 0 && JSJE_S <= 0)
                {
                    YZSE_S = KSSL_S * SL_S;
                }
                else if (KSSL_S <= 0 && JSJE_S > 0)
                {
                    YZSE_S = JSJE_S * SL_S;
                }
                else if (KSSL_S > 0 && JSJE_S > 0)
                {
                    if (SL_S > 1)
                    {
                        YZSE_S = KSSL_S * SL_S;
                    }
                    else
                    {
                        YZSE_S = JSJE_S * SL_S;
                    }

                }
                // G is subtracted without a sign check, so H can be negative. For example, a
                // computed tax of 50 with G = 60 gives H = -10.
                decimal YZSE_S1 = YZSE_S - JMSE_S;
                cellH[i].Value = YZSE_S1;

                KSSL_X += KSSL_S;
                JSJE_X += JSJE_S;
                JMSE_X += JMSE_S;
                SE_X += cellH[i].Value;
            }
            cellD20.Value = KSSL_X;
            cellF20.Value = JSJE_X;
            cellG20.Value = JMSE_X;
            cellH20.Value = SE_X;
            // Saved is cleared even when no value changed.
            Saved = false;
        }

        //--Save--
        public bool Save()
        {
            // checkshuju returning true means the data is not acceptable. Saving stops with a
            // warning and returns false.
            if (this.checkshuju())
            {
                StaticLib.WarningMsg("请填写正确数据后保存！");
                return false;
            }
            // Runs Calculate so that the H cells and cellH20 written below hold current values.
            this.Calculate();
            Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj dkdj = new Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj();
            //Head
            TypeHead head = new TypeHead();
            head.NSRMC = this.NsrBasicInfo.Nsrmc;
            head.NSRSBH = this.NsrBasicInfo.Nsrsbh;
            head.SBBDM = this.BDDM;
            head.SBBMC = this.BDDM_MC;
            head.SBBLX = this.SBBLX;
            head.SBNY = this.Environment.SBNY.ToString("yyyyMM");
            head.SBRQ = this.Environment.CurDate.ToString("yyyyMMdd");
            head.SSQS = this.labelSssj1.Tag.ToString();
            head.SSQZ = this.labelSssj2.Tag.ToString();
            head.ZSXMDM = this.ZSXMDM;
            head.ZSXMMC = this.ZSXMDM_MC;
            // The head's SE is the signed total from cellH20, unlike SbxmAbstract, which sums only
            // positive rows.
            head.SE = this.cellH20.Value.ToString();
            dkdj.Head = head;

            //Body
            TypeBody body = new TypeBody();
            TypeDkdjHead dataHead = new TypeDkdjHead();
            dataHead.CWFZR = "";
            dataHead.DZ = this.NsrBasicInfo.Jydz;
            dataHead.JJLX = this.NsrBasicInfo.Djlxmc;
            dataHead.KHYH = this.NsrBasicInfo.Khyhmc;
            dataHead.KHZH = this.NsrBasicInfo.Khzh;
            dataHead.NSRNM = this.NsrBasicInfo.Nsrnm;
            dataHead.NSRSBH = this.NsrBasicInfo.Nsrsbh;
            dataHead.SWGLM = this.NsrBasicInfo.Nsrnm;
            dataHead.ZCLX = this.NsrBasicInfo.Djlxmc;
            body.DataHead = dataHead;

            int rows = 0;
            for (int index = 0; index < this.cellA.Length; index++)
            {
                // This test uses Trim, unlike Calculate's plain empty check. A cell holding only
                // spaces is counted by Calculate but left out here.
                if (!this.cellA[index].Text.Trim().Equals("") && !this.cellB[index].Text.Trim().Equals("") && !this.cellC[index].Text.Trim().Equals(""))
                {
                    rows++;
                }
            }
            if (rows > 0)
            {
                TypeDkdjZspm[] rowsZspm = new TypeDkdjZspm[rows];
                // The second pass applies the same test, so the array fills exactly. tmpRow packs
                // the kept rows together and XH numbers them from 1. For example, complete rows 0
                // and 2 with an empty row 1 become XH "1" and "2". With no complete rows, DataRows
                // is left unset.
                for (int index = 0, tmpRow = 0; index < this.cellA.Length; index++)
                {
                    if (this.cellA[index].Text.Trim().Equals(""))
                    {
                        continue;
                    }
                    else if (this.cellB[index].Text.Trim().Equals(""))
                    {
                        continue;
                    }
                    else if (this.cellC[index].Text.Trim().Equals(""))
                    {
                        continue;
                    }
                    TypeDkdjZspm Zspm = new TypeDkdjZspm();
                    Zspm.LSNSRMC = this.cellA[index].Text;
                    // The code Tags of A, B and C must be non-null for each kept row, or ToString
                    // throws outside the try block below.
                    Zspm.LSNSRDM = this.cellA[index].Tag.ToString();
                    Zspm.ZSXMDM = this.cellB[index].Tag.ToString();
                    Zspm.ZSXMMC = this.cellB[index].Text;
                    Zspm.ZSPMDM = this.cellC[index].Tag.ToString();
                    Zspm.ZSPMMC = this.cellC[index].Text;
                    Zspm.KSSL = this.cellD[index].Value.ToString();
                    // SL stores cellE's raw Tag rate, which LoadZenmetorData parses back and turns
                    // into the display value.
                    Zspm.SL = this.cellE[index].Tag.ToString();
                    Zspm.JSJE = this.cellF[index].Value.ToString();
                    Zspm.JMSE = this.cellG[index].Value.ToString();
                    Zspm.YZSE = this.cellH[index].Value.ToString();
                    Zspm.XH = (tmpRow + 1).ToString();
                    rowsZspm[tmpRow] = Zspm;
                    tmpRow++;
                }
                body.DataRows = rowsZspm;
            }

            TypeDataXj xj = new TypeDataXj();
            // The subtotal holds the F, G and H totals but no D total. LoadZenmetorData recomputes
            // all totals anyway.
            xj.JSJE = this.cellF20.Value.ToString();
            xj.JMSE = this.cellG20.Value.ToString();
            xj.YZSE = this.cellH20.Value.ToString();
            body.DataXj = xj;
            dkdj.Body = body;

            //保存--------
            try
            {
                // Always writes to ToSendDirectory, whatever CurFolder is. On failure the full
                // exception text is logged, shown and answered with false, and the modified flags
                // stay set.
                dkdj.Serial(Path.Combine(Environment.ToSendDirectory, sbFileName));
                this.Modified = false;
                StaticLib.PromptMsg("申报表保存成功！");
                return true;
            }
            catch (Exception ex)
            {
                StaticLib.WrtieErrorLog(ex.ToString());
                StaticLib.ErrMsg("数据保存失败，原因：" + ex.ToString());
                return false;
            }
        }


        public void LoadZenmetorData()
        {
            string sbbfile;
            // The file is read from the Sent or ToSend directory according to CurFolder. It uses
            // sbFileName as set by InitData.
            if (Environment.CurFolder == FolderType.Sent)
            {
                sbbfile = Path.Combine(Environment.SentDirectory, sbFileName);
            }
            else
            {
                sbbfile = Path.Combine(Environment.ToSendDirectory, sbFileName);
            }
            // A missing file or a failed deserialization returns silently and leaves the cleared
            // cells from InitData as they are.
            if (!File.Exists(sbbfile)) return;

            Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj dkdj = null;
            Bravotix.Qyd.Data.Zenmetor.Dkdj.Dkdj.DeSerial(sbbfile, ref dkdj);
            if (dkdj == null) { return; }
            try
            {
                // All three dates are parsed before any label is set. If any one fails to parse,
                // the catch leaves all three labels with their InitData values.
                DateTime d1 = DateTime.ParseExact(dkdj.Head.SBRQ, "yyyyMMdd", null);
                DateTime d2 = DateTime.ParseExact(dkdj.Head.SSQS, "yyyyMMdd", null);
                DateTime d3 = DateTime.ParseExact(dkdj.Head.SSQZ, "yyyyMMdd", null);
                labelSbrq.Text = d1.ToString("yyyy年MM月dd日");
                labelSbrq.Tag = d1.ToString("yyyyMMdd");
                labelSssj1.Text = d2.ToString("yyyy年MM月dd日");
                labelSssj1.Tag = d2.ToString("yyyyMMdd");
                labelSssj2.Text = d3.ToString("yyyy年MM月dd日");
                labelSssj2.Tag = d3.ToString("yyyyMMdd");
            }
            catch { }

            if (dkdj.Body != null)
            {
                if (dkdj.Body.DataRows != null)
                {
                    // Saved row i goes into on-screen row i, so rows saved from a gapped form come
                    // back packed together at the top.
                    for (int i = 0; i < dkdj.Body.DataRows.Length; i++)
                    {
                        TypeDkdjZspm row = dkdj.Body.DataRows[i];
                        cellA[i].Text = row.LSNSRMC;
                        cellA[i].Tag = row.LSNSRDM;
                        cellB[i].Text = row.ZSXMMC;
                        cellB[i].Tag = row.ZSXMDM;
                        cellC[i].Text = row.ZSPMMC;
                        cellC[i].Tag = row.ZSPMDM;
                        cellD[i].Value = decimal.Parse(row.KSSL);
                        decimal sl1 = decimal.Parse(row.SL);
                        cellE[i].Tag = sl1.ToString();
                        // The rate is shown as is when above 1 (a per-unit amount) and as a
                        // percentage otherwise. For example, 0.03 shows as 3 and 5 shows as 5. The
                        // Tag keeps the raw rate for Calculate and Save.
                        if (sl1 > 1)
                        {
                            cellE[i].Value = sl1;
                        }
                        else
                        {
                            cellE[i].Value = sl1 * 100;
                        }
                        cellF[i].Value = decimal.Parse(row.JSJE);
                        cellG[i].Value = decimal.Parse(row.JMSE);
                        cellH[i].Value = decimal.Parse(row.YZSE);
                    }
                }
                TypeDataXj xj = dkdj.Body.DataXj;
                if (xj != null)
                {
                    cellF20.Value = decimal.Parse(xj.JSJE);
                    cellG20.Value = decimal.Parse(xj.JMSE);
                    cellH20.Value = decimal.Parse(xj.YZSE);
                }
            }
            // Recomputes H for every complete row and all totals from D, the rate Tag, F and G.
            // This replaces the saved YZSE values and totals loaded above, and it also sets Saved
            // to false.
            Calculate();
        }

        //--leave
        private void cell_Leave(object sender, System.EventArgs e)
        {
            // Runs for D, F and G, so the totals follow every edit as the user leaves a cell.
            this.Calculate();

            EditBox eb = sender as EditBox;
            // This return also covers a null Panels, so the else branch below is reached only when
            // Panels exists but holds no panels.
            if (eb == null || eb.ToolTip.Equals("") || StatusBarPrompt == null || StatusBarPrompt.Panels == null)
            {
                return;
            }

            if (StatusBarPrompt != null && StatusBarPrompt.Panels != null && StatusBarPrompt.Panels.Count > 0)
            {
                StatusBarPrompt.Panels[0].Text = "";
            }
            else
            {
                StatusBarPrompt.Text = "";
            }
        }

        //--enter-
        private void cell_Enter(object sender, System.EventArgs e)
        {
            // Keeps D and F either-or within a row. Entering one while the other in the same row
            // is nonzero shows a prompt and makes the entered cell read-only. Otherwise it is made
            // editable again. For example, entering cellD3 while cellF3 is 200 locks cellD3.
            EditBox eb = sender as EditBox;
            if (eb != null)
                if (eb.Name.StartsWith("cellD"))
                {
                    // The name swap maps "cellD3" to "cellF3". Only the column letter changes
                    // because the row number contains no such letter.
                    Control contorl = getControl(eb.Name.Replace("D", "F"));
                    EditBox ebF = contorl as EditBox;
                    if (ebF != null)
                        if (ebF.Value != 0)
                        {
                            StaticLib.PromptMsg("如需按“课税数量”计征税额，请先把“计税金额”改为0，再填写“课税数量”");
                            eb.LeaveMeSetColor();
                            eb.ReadOnly = true;
                        }
                        else
                        {
                            eb.ReadOnly = false;
                        }
                }
                else if (eb.Name.StartsWith("cellF"))
                {
                    Control contorl = getControl(eb.Name.Replace("F", "D"));
                    EditBox ebD = contorl as EditBox;
                    if (ebD != null)
                        if (ebD.Value != 0)
                        {
                            StaticLib.PromptMsg("如需按“计税金额”计征税额，请先把“课税数量”改为0，再填写“计税金额”");
                            eb.LeaveMeSetColor();
                            eb.ReadOnly = true;
                        }
                        else
                        {
                            eb.ReadOnly = false;
                        }

                }
            if (eb == null || eb.ToolTip.Equals("") || StatusBarPrompt == null)
            {
                return;
            }

            // The tooltip goes to the first status-bar panel when there is one, and to the bar's
            // own text otherwise. cell_Leave clears it again.
            if (StatusBarPrompt.Panels != null && StatusBarPrompt.Panels.Count > 0)
            {
                StatusBarPrompt.Panels[0].Text = eb.ToolTip;
            }
            else
            {
                StatusBarPrompt.Text = eb.ToolTip;
            }

        }

        /// <summary>
        /// Returns true when some box placed before the given one in the array has empty text,
        /// meaning the given box comes after a gap. For example, texts "x", "", "y" with the given
        /// box at index 2 give true. The given box at index 1, which is itself the first empty one,
        /// gives false. A box not in the array also gives false.
        /// </summary>
        private bool controlOrder(TextBox textbox, System.Windows.Forms.TextBox[] textboxs)
        {
            int firstEmptyIndex = -1;
            for (int i = 0; i < textboxs.Length; i++)
            {
                if (firstEmptyIndex < 0 && textboxs[i].Text.Equals(""))
                {
                    firstEmptyIndex = i;
                }
                if (textboxs[i].Equals(textbox))
                {
                    if (firstEmptyIndex >= 0 && firstEmptyIndex < i)
                    {
                        return true;
                    }
                    break;
                }
            }
            return false;
        }
    }
}
