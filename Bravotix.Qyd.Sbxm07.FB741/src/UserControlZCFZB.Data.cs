/*
 * Shows a balance sheet form in which each row number in xhs has an NCS and a QMS edit box and a
 * labelT caption, all found by field name through reflection. LoadZenmetorControl fills the boxes
 * from the loaded data's rows by position, or zeroes them when there is no data, then sets
 * read-only states and the period picker. Save runs Calculate and rebuilds the data's head and
 * rows from the boxes. ZenmetorControlLoaded holds back the change and validation handlers until
 * loading ends, and the period picker snaps to month ends and raises SSQChanged.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB741;


namespace Bravotix.Qyd.Sbxm07.FB741
{
    /// <summary>
    /// 资产负债表控件
    /// </summary>
    public partial class UserControlZCFZB : UserControlSBXMBase
    {
        /// <summary>
        /// 申报项目标题名称
        /// </summary>
        public override string Title
        {
            get
            {
                return "资产负债表";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam rather than keyData, so Enter with a modifier is
            // also turned into Tab; returning true stops the base class from handling Enter.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private object GetControlByXh(string xh, string prefix)
        {
            // Builds a field name such as "editBoxNCS" + "20" = "editBoxNCS20" and reads that
            // private instance field; a name with no matching field throws instead of returning
            // null.
            return this.GetType().InvokeMember(prefix + xh, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField,
                        null, this, null);


        }


        /// <summary>
        /// 装载申报表数据
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Clearing this flag stops change and validation handlers from firing until
            // LoadZenmetorControl finishes.
            this.ZenmetorControlLoaded = false
                ;
        }
        /// <summary>
        /// 装载申报表控件
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            this.panelContent.BackColor = this.BackGroundColor;
            if (ZenmetorData != null)
            {
                #region 资产负债表

                // Rows are taken by position i, not matched by HC, so the stored row order must
                // match xhs.
                Bravotix.Qyd.Data.Zenmetor07.FB741.FB741 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741;
                for (int i = 0; i < xhs.Length; i++)
                {
                    Bravotix.Qyd.Forms.EditBox nscEditBox = GetControlByXh(xhs[i], "editBoxNCS") as Bravotix.Qyd.Forms.EditBox;

                    Bravotix.Qyd.Forms.EditBox qmscEditBox = GetControlByXh(xhs[i], "editBoxQMS") as Bravotix.Qyd.Forms.EditBox;
                    // decimal.Parse uses the current culture and throws on a null or empty amount.
                    nscEditBox.Value = decimal.Parse(zenmetor.Body.ZCFZB.ZcfzbRow[i].NCS);
                    qmscEditBox.Value = decimal.Parse(zenmetor.Body.ZCFZB.ZcfzbRow[i].QMS);

                    // Both boxes of a row are locked in the Modify folder or when the row number
                    // is listed in readOnlyXh.
                    nscEditBox.ReadOnly = qmscEditBox.ReadOnly = (NsrEnvironment.CurFolder == FolderType.Modify) || (Array.IndexOf(readOnlyXh, xhs[i]) >= 0);


                }
                this.labelBZDW.Text = "编制单位：" + zenmetor.Body.ZCFZB.ZcfzbHead.BZDW;

                #endregion
            }
            else
            {
                foreach (Control control in this.panelContent.Controls)
                {
                    if (control is Bravotix.Qyd.Forms.EditBox)
                    {
                        (control as Bravotix.Qyd.Forms.EditBox).Value = 0;

                        // Takes the text after the first 'S' as the row number, e.g.
                        // "editBoxQMS33" gives "33"; a name with no 'S' gives index 0 and the box
                        // stays editable.
                        int index = control.Name.IndexOf('S') + 1;

                        (control as Bravotix.Qyd.Forms.EditBox).ReadOnly = (index > 0 && (Array.IndexOf(readOnlyXh, control.Name.Substring(index)) >= 0));
                    }
                }
                this.labelBZDW.Text = "编制单位：" + NsrBasicInfor.Nsrmc;
            };

            // The period can be changed only in the Report folder.
            this.dateTimePickerSsq.Enabled = NsrEnvironment.CurFolder == FolderType.Report;

            // Goes through SetDateTimePickerSsq so loading neither snaps the date nor raises
            // SSQChanged.
            SetDateTimePickerSsq(SSQS);

            // From here on, TextChanged marks the form changed and validation recalculates totals.
            this.ZenmetorControlLoaded = true;

        }

        /// <summary>
        /// 保存申报表数据 
        /// </summary>
        /// <param name="sender">申报表控件中需要保存的对象</param>
        public override void Save(object sender)
        {
            // Totals are recomputed first so the saved subtotals agree with their parts even if no
            // validation ran.
            this.Calculate();

            Bravotix.Qyd.Data.Zenmetor07.FB741.FB741 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741;
            #region  资产负债表

            // The whole table is replaced; BZDW comes from NsrBasicInfor, not from the label shown
            // on screen.
            zenmetor.Body.ZCFZB = new Zcfzb();
            zenmetor.Body.ZCFZB.ZcfzbHead = new ZcfzbHead();
            zenmetor.Body.ZCFZB.ZcfzbHead.FBDM = "FB741";
            zenmetor.Body.ZCFZB.ZcfzbHead.BZDW = NsrBasicInfor.Nsrmc;
            zenmetor.Body.ZCFZB.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetor.Body.ZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
            zenmetor.Body.ZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            // One row per entry in xhs, in the same order LoadZenmetorControl reads them back.
            zenmetor.Body.ZCFZB.ZcfzbRow = new ZcfzbRow[xhs.Length];
            for (int i = 0; i < xhs.Length; i++)
            {
                zenmetor.Body.ZCFZB.ZcfzbRow[i] = new ZcfzbRow();
                zenmetor.Body.ZCFZB.ZcfzbRow[i].HC = xhs[i];
                zenmetor.Body.ZCFZB.ZcfzbRow[i].XMMC = (GetControlByXh(xhs[i], "labelT") as Label).Text;
                // Amounts are stored as decimal strings that LoadZenmetorControl parses back.
                zenmetor.Body.ZCFZB.ZcfzbRow[i].NCS = (GetControlByXh(xhs[i], "editBoxNCS") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
                zenmetor.Body.ZCFZB.ZcfzbRow[i].QMS = (GetControlByXh(xhs[i], "editBoxQMS") as Bravotix.Qyd.Forms.EditBox).Value.ToString();
            }


            #endregion

        }

        private void CalculateSum(string sumXh, string[] xhs,string prefix)
        {
            // Overwrites the sum box of the same prefix, e.g. row 30 = row 21 + row 24, so 100 and
            // 50 give 150.
            decimal d = 0;
            foreach (string xh in xhs)
            {
                d += (GetControlByXh(xh, prefix) as Bravotix.Qyd.Forms.EditBox).Value;
            }
            (GetControlByXh(sumXh, prefix) as Bravotix.Qyd.Forms.EditBox).Value = d;
        }

        private void Calculate()
        {
            // Order matters: row 60 reads rows 20, 30 and 40, row 100 reads 80 and 90, and row 120
            // reads 100 and 110, so each total must be filled before it is used. Row 33 is row 31
            // minus row 32 and is set before row 40 reads it.
            CalculateSum("20", new string[] { "1", "2", "3", "4", "8", "9", "15", "18" }, "editBoxNCS");
            CalculateSum("20", new string[] { "1", "2", "3", "4", "8", "9", "15", "18" }, "editBoxQMS");
            CalculateSum("30", new string[] { "21", "24" }, "editBoxNCS");
            CalculateSum("30", new string[] { "21", "24" }, "editBoxQMS");
            editBoxNCS33.Value = editBoxNCS31.Value - editBoxNCS32.Value;
            editBoxQMS33.Value = editBoxQMS31.Value - editBoxQMS32.Value;
            CalculateSum("40", new string[] { "33", "34", "35", "38" }, "editBoxNCS");
            CalculateSum("40", new string[] { "33", "34", "35", "38" }, "editBoxQMS");
            CalculateSum("60", new string[] { "20", "30", "40", "41", "51" }, "editBoxNCS");
            CalculateSum("60", new string[] { "20", "30", "40", "41", "51" }, "editBoxQMS");
            CalculateSum("80", new string[] { "62", "63", "64", "65", "66", "71", "72", "74", "78" }, "editBoxNCS");
            CalculateSum("80", new string[] { "62", "63", "64", "65", "66", "71", "72", "74", "78" }, "editBoxQMS");
            CalculateSum("90", new string[] { "81", "84", "88" }, "editBoxNCS");
            CalculateSum("90", new string[] { "81", "84", "88" }, "editBoxQMS");
            CalculateSum("100", new string[] { "80", "90", "91" }, "editBoxNCS");
            CalculateSum("100", new string[] { "80", "90", "91" }, "editBoxQMS");
            CalculateSum("110", new string[] { "101", "105" }, "editBoxNCS");
            CalculateSum("110", new string[] { "101", "105" }, "editBoxQMS");
            CalculateSum("120", new string[] { "100", "110" }, "editBoxNCS");
            CalculateSum("120", new string[] { "100", "110" }, "editBoxQMS");
        }

        /// <summary>
        /// 财税用户签名信息需要打印的Label
        /// </summary>
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        protected override string XSLKey
        {
            // Also used as the BDID that selects this form's signature entry.
            get { return "FB741"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first BDList item whose BDID equals XSLKey, or null when the data is
                // another type, has no CASign or list, or nothing matches.
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB741.FB741)
                {
                    if ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741).CASign != null && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741).CASign.BDList != null && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741).CASign.BDList.Length > 0)
                    {
                        foreach (CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB741.FB741).CASign.BDList)
                        {
                            if (item.BDID == XSLKey) return item;
                        }
                        return null;
                    }
                    else
                        return null;
                }
                return null;
            }
        }

        private void UserControlZCFZB_TextChanged(object sender, EventArgs e)
        {
            // Events raised while loading fills the boxes are ignored, and changes outside the
            // Report folder are not reported.
            if (this.ZenmetorControlLoaded && NsrEnvironment.CurFolder == FolderType.Report)
            {
                this.TrigZenmetorChangedEvent();
            }
        }

        private void control_Validated(object sender, EventArgs e)
        {
            if (this.ZenmetorControlLoaded && NsrEnvironment.CurFolder == FolderType.Report)
            {
                // Recomputes every total after each validated edit so the subtotal boxes stay
                // current.
                Calculate();
            }
        }

        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            // Snaps to the last day of the chosen month: add a month, cut to the first of that
            // month, then step back one day.
            DateTime d = dateTimePickerSsq.Value.AddMonths(1);
            // Fixed-width yyyyMM strings compare in date order; a period past SBNY's month is
            // capped at the last day of the month before SBNY.
            if (d.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            else
                dateTimePickerSsq.Value = DateTime.ParseExact(d.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);

            // Setting Value above re-enters this handler once, but that pass yields the same month
            // end, so it settles.
            SSQS = dateTimePickerSsq.Value;
            // Raises SSQChanged with null event arguments after SSQS has been updated.
            if (b != null) b(this, null);
        }

        /// <summary>
        /// Backing delegate for SSQChanged; the dateTimePickerSsq_ValueChanged handler invokes it.
        /// </summary>
        private EventHandler b;

        internal event EventHandler SSQChanged
        {
            add
            {
                b += value;
            }

            remove
            {
                b -= value;
            }
        }

        public void SetDateTimePickerSsq(DateTime date)
        {
            // Detaching first keeps this assignment from snapping the date, overwriting SSQS or
            // raising SSQChanged; the handler is reattached afterwards.
            this.dateTimePickerSsq.ValueChanged -= new System.EventHandler(this.dateTimePickerSsq_ValueChanged);

            this.dateTimePickerSsq.Value = date;

            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
        }


    }
}
