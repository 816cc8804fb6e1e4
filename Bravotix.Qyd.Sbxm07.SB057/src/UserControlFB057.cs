/*
 * Shows and keeps the year-to-date amounts of the B return's main sheet. It uses one column over
 * the same lines, built and computed by UserControlSB057's shared helpers, and saves each line as
 * a row-number/amount pair. LoadZenmetorControl fills each line from the saved rows, using 0 where
 * a row is absent. When there is no saved schedule, it copies the three rates from whatever the
 * main sheet holds at that moment. Each accepted edit goes through editBox_Validated, which reruns
 * Calculate and raises the change event. Save recomputes and then replaces the whole saved
 * schedule.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 企业所得税月（季）度纳税申报表（B类）累计金额（FB057）：the main sheet's lines with their
    /// amounts for the year to date, saved as the rows HC (行次) / LJJE (累计金额) of DataMXB, and
    /// worked out by the same rules as the main sheet.
    /// </summary>
    public class UserControlFB057 : UserControlSBXMBase
    {
        /// <summary>
        /// Created on first use of Instance and then reused, so one page object serves every load.
        /// </summary>
        private static UserControlFB057 instance;
        private bool modified;
        private Label labelSsq;
        private Label labelCASignContent;

        public static UserControlFB057 Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlFB057();
                return instance;
            }
        }

        public UserControlFB057()
        {
            Label title = UserControlSB057.NewLabel(panelContent, Title, 0, 0, 640, 36, false);
            title.Font = new Font("宋体", 15F, FontStyle.Bold);
            title.ForeColor = SbxmBase.TitleForColor;
            labelSsq = UserControlSB057.NewLabel(panelContent, "", 0, 38, 640, 20, false);
            // AddLines builds the header and one editor per Lines entry, starting at top 62. It
            // returns the table's lower edge, and the signature row and the control sizes are
            // placed from that edge.
            int top = UserControlSB057.AddLines(this, panelContent, 62, "累计金额", new EventHandler(editBox_Validated));
            UserControlSB057.NewLabel(panelContent, "电子签名串", 0, top + 12, 140, 48, true);
            labelCASignContent = UserControlSB057.NewLabel(panelContent, "", 140, top + 12, 500, 48, true);
            panelContent.Size = new Size(644, top + 68);
            Size = new Size(668, top + 94);
            Name = "UserControlFB057";
        }

        public override string Title
        {
            get { return "企业所得税月（季）度纳税申报表（B类）累计金额"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XSLKey
        {
            get { return "FB057"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        public decimal this[string field]
        {
            get { return FindEdior(UserControlSB057.Row(field), 1).Value; }
            set { SetEditorValue(FindEdior(UserControlSB057.Row(field), 1), value); }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public override void LoadZenmetorControl()
        {
            // Cleared while values are filled in so the Validated handler ignores them, and set
            // again at the end.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            labelSsq.Text = "税款所属期间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "　　金额单位：元";
            // Keyed by the saved RowNumber string. A repeated row number keeps its last amount,
            // and lines with no saved row load as 0.
            Hashtable amounts = new Hashtable();
            QysdsydnssbB data = ZenmetorData as QysdsydnssbB;
            if (data != null && data.Body != null && data.Body.DataMXB != null && data.Body.DataMXB.DataRows != null)
                foreach (TaxDetailRow row in data.Body.DataMXB.DataRows)
                    amounts[row.RowNumber] = StaticLib.ToDecimal(row.CumulativeAmount);
            for (int i = 1; i <= UserControlSB057.Lines.GetLength(0); i++)
            {
                EditBox editBox = FindEdior(i, 1);
                editBox.Value = amounts.Contains(i.ToString()) ? (decimal)amounts[i.ToString()] : 0;
                // Lines marked as computed in the third column of Lines are read-only, as is every
                // line outside the to-send folder. Read-only lines are also skipped by Tab.
                editBox.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend || (bool)UserControlSB057.Lines[i - 1, 2];
                editBox.TabStop = !editBox.ReadOnly;
            }
            // With no saved schedule, the three rates come from the main sheet's current values
            // instead of staying 0.
            if (data == null || data.Body == null || data.Body.DataMXB == null)
            {
                this["RevenueTaxableRate"] = UserControlSB057.Instance["RevenueTaxableRate"];
                this["CostTaxableRate"] = UserControlSB057.Instance["CostTaxableRate"];
                this["TaxRate"] = UserControlSB057.Instance["TaxRate"];
            }
            SetEditControlBackColor();
            modified = false;
            ZenmetorControlLoaded = true;
        }

        /// <summary>将累计金额写入申报表（DataMXB，每行一个行次与累计金额）</summary>
        public override void Save(object sender)
        {
            QysdsydnssbB data = sender as QysdsydnssbB;
            // Recomputes first so the saved amounts agree with the formulas even if no edit
            // triggered a recalculation.
            Calculate();
            // The whole schedule is replaced, so rows from an earlier save never remain.
            data.Body.DataMXB = new TaxDetailSchedule();
            data.Body.DataMXB.DataHead = new QysdsydnssbBBodyDataMXBDataHead();
            data.Body.DataMXB.DataHead.FormCode = "FB057";
            data.Body.DataMXB.DataHead.TaxPeriod = SSQS.ToString("yyyyMMdd") + "-" + SSQZ.ToString("yyyyMMdd");
            data.Body.DataMXB.DataHead.FillDate = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            data.Body.DataMXB.DataHead.TaxpayerName = NsrBasicInfor.Nsrmc;
            // One row per line, numbered from 1 like the editors, so the row count always equals
            // the length of Lines (20).
            TaxDetailRow[] rows = new TaxDetailRow[UserControlSB057.Lines.GetLength(0)];
            for (int i = 1; i <= rows.Length; i++)
            {
                rows[i - 1] = new TaxDetailRow();
                rows[i - 1].RowNumber = i.ToString();
                rows[i - 1].CumulativeAmount = FindEdior(i, 1).Value.ToString();
            }
            data.Body.DataMXB.DataRows = rows;
            modified = false;
        }

        /// <summary>按主表的规则计算累计金额；小型微利企业减免随主表是否享受优惠</summary>
        public void Calculate()
        {
            // Runs the main sheet's shared formulas over this page's own values. That pass also
            // sets TaxRefundable using the old reduction, which the next two lines then redo.
            UserControlSB057.Calculate(delegate (string f) { return this[f]; }, delegate (string f, decimal v) { this[f] = v; });
            decimal ynssde = this["SRYNSSDE"] + this["CBYNSSDE"];
            // Only the main sheet's XS decides here, with no limit test of this page's own.
            // Example: 20000 + 30000 = 50000 of taxable income gives a reduction of 7500.
            this["SmallProfitReduction"] = UserControlSB057.Instance.XS ? Math.Max(0, Math.Round(ynssde * 0.15M, 2)) : 0;
            this["TaxRefundable"] = this["IncomeTaxPayable"] - this["SmallProfitReduction"] - this["PrepaidIncomeTax"];
        }

        /// <summary>提交正在编辑的栏</summary>
        public void GetFocus()
        {
            // Commits the editor that has focus so its value is used before saving or checking.
            if (ActiveControl is EditBox)
                editBox_Validated(ActiveControl, EventArgs.Empty);
        }

        public override void PostEditor()
        {
            GetFocus();
        }

        private void editBox_Validated(object sender, EventArgs e)
        {
            // Skipped while loading and outside the to-send folder, where every line is read-only.
            if (!ZenmetorControlLoaded || NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            // Only a figure the user changed counts.
            if (!(sender as EditBox).IsModified)
                return;
            Calculate();
            modified = true;
            TrigZenmetorChangedEvent();
        }
    }
}
