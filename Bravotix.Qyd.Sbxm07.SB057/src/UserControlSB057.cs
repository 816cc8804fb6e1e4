/*
 * Lays out and computes the B return's main sheet: twenty lines described by Lines, each with one
 * amount editor, and the computed lines read-only. The static helpers AddLines, NewLabel, Row and
 * Calculate are shared with the year-to-date page, which passes its own get/set delegates to the
 * same formulas. Loading maps the field names in Lines onto the saved row's fields by reflection.
 * For a new return it fills the rates from sl5/sl8, SL and SL10. Every accepted edit reruns
 * Calculate4, which chains the shared formulas and the small-enterprise reduction, and Save writes
 * the single data row back through the same mapping.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB057;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 企业所得税月（季）度纳税申报表（B类）主表：the lines of the return's one data row
    /// (QysdsydnssbBBodyDataRowsRow), each an EditBox named as FindEdior(row, 1) finds it. The
    /// rates come from the assessment (应税所得率 SL, 税率 SL10); the small low-profit
    /// enterprise's reduction follows UserControlSmall.
    /// </summary>
    public class UserControlSB057 : UserControlSBXMBase
    {
        /// <summary>各行：字段，项目，是否计算得出</summary>
        internal static readonly object[,] Lines = new object[,]
        {
            {"RevenueTotal", "收入总额", false},
            {"NonTaxableRevenue", "减：不征税收入", false},
            {"MSSR", "免税收入（4至8行之和）", true},
            {"InterestOnStateDebt", "其中：国债利息收入", false},
            {"InterestOnLocalDebt", "地方政府债券利息收入", false},
            {"Dividends", "符合条件的居民企业之间的股息、红利等权益性投资收益", false},
            {"NPOIncome", "符合条件的非营利组织的收入", false},
            {"Other", "其他免税收入", false},
            {"YSSRE", "应税收入额（1－2－3）", true},
            {"RevenueTaxableRate", "税务机关核定的应税所得率", true},
            {"SRYNSSDE", "应纳税所得额（9×10）", true},
            {"CostExpenseTotal", "成本费用总额", false},
            {"CostTaxableRate", "税务机关核定的应税所得率", true},
            {"CBYNSSDE", "应纳税所得额（12÷(1－13)×13）", true},
            {"TaxRate", "税率", true},
            {"IncomeTaxPayable", "应纳所得税额（(11＋14)×15）", true},
            {"SmallProfitReduction", "减：符合条件的小型微利企业减免所得税额", true},
            {"PrepaidIncomeTax", "减：已预缴所得税额", false},
            {"TaxRefundable", "应补（退）所得税额（16－17－18）", true},
            {"TaxAuthorityPayable", "税务机关核定的应纳所得税额", false}
        };

        /// <summary>
        /// Lazily created by Instance and reused, so sl5, sl8 and xs keep their values from one
        /// load to the next.
        /// </summary>
        private static UserControlSB057 instance;
        /// <summary>核定的征收品目</summary>
        public string ZSPMDM = string.Empty;
        /// <summary>
        /// Saved as the row's TaxItemName; ZSPMDM is saved under its own name.
        /// </summary>
        public string ZSPMMC = string.Empty;
        /// <summary>税务机关核定的应税所得率（经营项目代码表的YSSDL）</summary>
        public string SL = string.Empty;
        /// <summary>已申报的第10、13行应税所得率（新申报表为0，取SL）</summary>
        public decimal sl5;
        public decimal sl8;
        /// <summary>核定的企业所得税税率</summary>
        public decimal SL10 = 0.25M;
        /// <summary>开业登记日期</summary>
        public DateTime RegistedDate;
        private bool modified;
        /// <summary>
        /// Changed only by CalculateXWJM; Save reads it, and the year-to-date page reads it through
        /// XS.
        /// </summary>
        private bool xs;
        private Label labelSsq;
        private Label labelNsr;
        private Label labelCASignContent;

        public static UserControlSB057 Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlSB057();
                return instance;
            }
        }

        public UserControlSB057()
        {
            Label title = NewLabel(panelContent, "企业所得税月（季）度纳税申报表（B类）", 0, 0, 640, 36, false);
            title.Font = new Font("宋体", 15F, FontStyle.Bold);
            title.ForeColor = SbxmBase.TitleForColor;
            labelSsq = NewLabel(panelContent, "", 0, 38, 640, 20, false);
            labelNsr = NewLabel(panelContent, "", 0, 60, 640, 20, false);
            // AddLines returns the table's lower edge, from which the signature row and the
            // control sizes are placed.
            int top = AddLines(this, panelContent, 84, "金额", new EventHandler(editBox_Validated));
            NewLabel(panelContent, "电子签名串", 0, top + 12, 140, 48, true);
            labelCASignContent = NewLabel(panelContent, "", 140, top + 12, 500, 48, true);
            panelContent.Size = new Size(644, top + 68);
            Size = new Size(668, top + 94);
            Name = "UserControlSB057";
        }

        /// <summary>表格：行次、项目和一栏数值（每行一个EditBox，第1栏）；返回表格下沿</summary>
        internal static int AddLines(UserControlSBXMBase page, Panel panel, int top, string column, EventHandler validated)
        {
            NewLabel(panel, "行次", 0, top, 40, 22, true);
            NewLabel(panel, "项目", 40, top, 460, 22, true);
            NewLabel(panel, column, 500, top, 140, 22, true);
            // Row numbers start at 1 and follow the order of Lines, so row n's editor shows
            // Lines[n - 1].
            for (int row = 1; row <= Lines.GetLength(0); row++)
            {
                top += 22;
                NewLabel(panel, row.ToString(), 0, top, 40, 22, true);
                NewLabel(panel, (string)Lines[row - 1, 1], 40, top, 460, 22, true).TextAlign = ContentAlignment.MiddleLeft;
                EditBox editBox = new EditBox();
                editBox.Name = "editBoxR" + row.ToString("00") + "C01";
                editBox.AutoSize = false;
                editBox.SetBounds(500, top, 140, 22);
                if (((string)Lines[row - 1, 0]).EndsWith("Rate"))
                {
                    editBox.DecimalRound = 4;
                    editBox.DecimalFormat = "0.####";
                }
                // Each page passes its own handler, so edits reach the page that owns the table.
                editBox.Validated += validated;
                panel.Controls.Add(editBox);
            }
            return top + 22;
        }

        internal static Label NewLabel(Panel panel, string text, int left, int top, int width, int height, bool border)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(left, top, width, height);
            label.TextAlign = ContentAlignment.MiddleCenter;
            if (border)
                label.BorderStyle = BorderStyle.FixedSingle;
            panel.Controls.Add(label);
            return label;
        }

        internal static int Row(string field)
        {
            // Linear search by field name, returning a 1-based row; for example, "MSSR" gives 3. A
            // name not in Lines throws ArgumentException.
            for (int row = 1; row <= Lines.GetLength(0); row++)
                if ((string)Lines[row - 1, 0] == field)
                    return row;
            throw new ArgumentException(field);
        }

        /// <summary>
        /// 计算一栏：免税收入为其明细之和；应税收入额＝收入总额－不征税收入－免税收入；应纳税所得额＝
        /// 应税收入额×应税所得率，或成本费用总额÷(1－应税所得率)×应税所得率；应纳所得税额＝应纳税所得额×税率；
        /// 应补（退）＝应纳－小型微利减免－已预缴。get/set read and write a line's value.
        /// </summary>
        internal static void Calculate(Func<string, decimal> get, Action<string, decimal> set)
        {
            set("MSSR", get("InterestOnStateDebt") + get("InterestOnLocalDebt") + get("Dividends") + get("NPOIncome") + get("Other"));
            set("YSSRE", get("RevenueTotal") - get("NonTaxableRevenue") - get("MSSR"));
            set("SRYNSSDE", Math.Round(get("YSSRE") * get("RevenueTaxableRate"), 2));
            // Each line is set before any later step reads it, so the order of these steps must
            // stay. Example: cost 80000 at rate 0.2 gives 80000 ÷ 0.8 × 0.2 = 20000. With a rate
            // of 1 or more, the divisor would be zero or negative, so the line is set to 0. Tax
            // then is (11 + 14) × 15, never below 0, and TaxRefundable is 16 − 17 − 18.
            decimal rate = get("CostTaxableRate");
            set("CBYNSSDE", rate >= 1 ? 0 : Math.Round(get("CostExpenseTotal") / (1 - rate) * rate, 2));
            set("IncomeTaxPayable", Math.Max(0, Math.Round((get("SRYNSSDE") + get("CBYNSSDE")) * get("TaxRate"), 2)));
            set("TaxRefundable", get("IncomeTaxPayable") - get("SmallProfitReduction") - get("PrepaidIncomeTax"));
        }

        #region 属性
        public override string Title
        {
            get { return "企业所得税月（季）度纳税申报表（B类）"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Reads or writes a line by its Lines field name through Row, so an unknown name throws;
        /// writes go through SetEditorValue.
        /// </summary>
        public decimal this[string field]
        {
            get { return FindEdior(Row(field), 1).Value; }
            set { SetEditorValue(FindEdior(Row(field), 1), value); }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>应补（退）所得税额</summary>
        public decimal SE
        {
            get { return this["TaxRefundable"]; }
        }

        /// <summary>应纳税所得额（第11行＋第14行）</summary>
        public decimal YNSDSE
        {
            get { return this["SRYNSSDE"] + this["CBYNSSDE"]; }
        }

        /// <summary>小型微利企业减免所得税额</summary>
        public decimal SmallEnterpriseDeduction
        {
            get { return this["SmallProfitReduction"]; }
        }

        /// <summary>享受小型微利企业优惠：符合条件且应纳税所得额不超过30万元</summary>
        public bool XS
        {
            // Only CalculateXWJM changes the flag, so it reflects the last calculation rather than
            // the current inputs.
            get { return xs; }
        }
        #endregion

        #region 加载与保存
        public override void LoadZenmetorControl()
        {
            // Cleared so that values set while loading do not run the Validated handler.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            labelSsq.Text = "税款所属期间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "　　金额单位：元";
            labelNsr.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "　　纳税人名称：" + NsrBasicInfor.Nsrmc;
            QysdsydnssbB data = ZenmetorData as QysdsydnssbB;
            // Only the first data row is used. A missing or empty DataRows leaves row null and
            // every line at 0.
            QysdsydnssbBBodyDataRowsRow row = data == null || data.Body == null || data.Body.DataRows == null || data.Body.DataRows.Length == 0 ? null : data.Body.DataRows[0];
            for (int i = 1; i <= Lines.GetLength(0); i++)
            {
                EditBox editBox = FindEdior(i, 1);
                // Each name in Lines must be a public field of the row type, because GetField
                // returns null for any other name and the call then fails. Values are converted
                // with StaticLib.ToDecimal.
                editBox.Value = row == null ? 0 : StaticLib.ToDecimal(typeof(QysdsydnssbBBodyDataRowsRow).GetField((string)Lines[i - 1, 0]).GetValue(row));
                // Computed lines, and every line outside the to-send folder, are read-only.
                editBox.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend || (bool)Lines[i - 1, 2];
                editBox.TabStop = !editBox.ReadOnly;
            }
            // A saved row's rates are remembered in sl5/sl8 so that a later load without a row
            // keeps them.
            if (row != null)
            {
                sl5 = this["RevenueTaxableRate"];
                sl8 = this["CostTaxableRate"];
            }
            else
            {
                // A remembered nonzero rate takes precedence over SL; with none, SL is converted,
                // so "0.1" gives 0.1. TaxRate is always SL10, which starts at 0.25.
                this["RevenueTaxableRate"] = sl5 != 0 ? sl5 : StaticLib.ToDecimal(SL);
                this["CostTaxableRate"] = sl8 != 0 ? sl8 : StaticLib.ToDecimal(SL);
                this["TaxRate"] = SL10;
            }
            SetEditControlBackColor();
            modified = false;
            ZenmetorControlLoaded = true;
        }

        /// <summary>将主表写入申报表（一行DataRows）</summary>
        public override void Save(object sender)
        {
            QysdsydnssbB data = sender as QysdsydnssbB;
            // Recomputes so the saved figures and xs match the current inputs.
            Calculate4();
            QysdsydnssbBBodyDataRowsRow row = new QysdsydnssbBBodyDataRowsRow();
            row.ZSPMDM = ZSPMDM;
            row.TaxItemName = ZSPMMC;
            for (int i = 1; i <= Lines.GetLength(0); i++)
                typeof(QysdsydnssbBBodyDataRowsRow).GetField((string)Lines[i - 1, 0]).SetValue(row, FindEdior(i, 1).Value.ToString());
            row.SmallEnterprise = xs ? "1" : "0";
            // Replaces any earlier rows with this single row.
            data.Body.DataRows = new QysdsydnssbBBodyDataRowsRow[] { row };
            modified = false;
        }

        /// <summary>审核：返回false时已提示</summary>
        public bool Check()
        {
            // Commits the editor being typed in before testing.
            GetFocus();
            // Only negative totals are rejected. The message is shown here, so callers just stop
            // on false.
            if (this["RevenueTotal"] < 0 || this["CostExpenseTotal"] < 0)
            {
                MessageBox.Show(this, "收入总额、成本费用总额不能为负数！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion

        #region 计算
        /// <summary>计算全表（第4行起的各行依次得出）</summary>
        public void Calculate4()
        {
            // The shared formulas set TaxRefundable with the old reduction, and CalculateXWJM then
            // redoes both, so this order must stay.
            Calculate(delegate (string f) { return this[f]; }, delegate (string f, decimal v) { this[f] = v; });
            CalculateXWJM();
        }

        /// <summary>小型微利企业减免所得税额：享受优惠时为应纳税所得额的15%，否则为0</summary>
        public void CalculateXWJM()
        {
            // Requires UserControlSmall's FHXS and taxable income of at most 300000: 250000
            // qualifies, 300000.01 does not.
            xs = UserControlSmall.Instance.FHXS && YNSDSE <= 300000M;
            // Example: taxable income of 30000 gives a reduction of 4500; when xs is false the
            // reduction is 0.
            this["SmallProfitReduction"] = xs ? Math.Max(0, Math.Round(YNSDSE * 0.15M, 2)) : 0;
            this["TaxRefundable"] = this["IncomeTaxPayable"] - this["SmallProfitReduction"] - this["PrepaidIncomeTax"];
        }

        /// <summary>按优惠信息表重新判定是否享受小型微利企业优惠</summary>
        public void RefreshSmallEnterpriseStatus()
        {
            // Recomputes only the reduction, xs and TaxRefundable, leaving the other lines as they
            // are.
            CalculateXWJM();
        }

        /// <summary>提交正在编辑的栏</summary>
        public void GetFocus()
        {
            if (ActiveControl is EditBox)
                editBox_Validated(ActiveControl, EventArgs.Empty);
        }

        public override void PostEditor()
        {
            GetFocus();
        }

        private void editBox_Validated(object sender, EventArgs e)
        {
            // Ignores events raised while loading and outside the to-send folder.
            if (!ZenmetorControlLoaded || NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            // Only a figure the user changed counts.
            if (!(sender as EditBox).IsModified)
                return;
            Calculate4();
            modified = true;
            TrigZenmetorChangedEvent();
            // Also raises the inter-calculation event, which the year-to-date page's handler does
            // not.
            TrigInterCalculationEvent();
        }
        #endregion
    }
}
