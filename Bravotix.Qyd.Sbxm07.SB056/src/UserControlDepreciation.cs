namespace Bravotix.Qyd.Sbxm07.SB056
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07.SB056;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 固定资产加速折旧（扣除）预缴情况统计表（附表2）：five lines in the 17 columns of
    /// SB056Helper.Fields (房屋建筑物、机器设备和其他固定资产的原值与本期、累计折旧，合计的原值与本期、
    /// 累计的会计折旧额、正常折旧额、税收加速折旧额、纳税调整额、加速折旧优惠统计额), each an EditBox
    /// named as FindEdior(row, column) finds it; saved as the rows GDZCJSZJ of the A return. Its
    /// 纳税调整额 go to the main sheet's 固定资产加速折旧调减额.
    /// </summary>
    public class UserControlDepreciation : UserControlSBXMBase
    {
        /// <summary>
        /// Grid line n shows lineNames[n-1]. The sums in Calculate (1 = 2+3, 5 = 1+4) rely on this
        /// order.
        /// </summary>
        private static readonly string[] lineNames = new string[]
        {
            "一、固定资产加速折旧（不含一次性扣除，2＋3）", "（一）重要行业固定资产加速折旧", "（二）其他行业研发设备加速折旧",
            "二、固定资产一次性扣除", "合计（1＋4）"
        };
        /// <summary>
        /// Every data column is 96 px wide; the first 300 px hold the line-number column (40) and
        /// the item column (260).
        /// </summary>
        private const int columnWidth = 96;
        /// <summary>
        /// The shared copy is the one UserControlSB056 reads its totals from.
        /// </summary>
        private static UserControlDepreciation instance;
        private Label labelIndustry;
        private Label labelXXWL;
        private Label labelCASignContent;
        /// <summary>
        /// Guards Calculate against re-entry while it is writing cells through the indexer.
        /// </summary>
        private bool calculating;

        public static UserControlDepreciation Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlDepreciation();
                return instance;
            }
        }

        public UserControlDepreciation()
        {
            // Example: 17 fields give a width of 300 + 17 × 96 = 1932 px.
            int width = 300 + SB056Helper.Fields.Length * columnWidth;
            Label title = NewLabel("固定资产加速折旧（扣除）预缴情况统计表", 0, 0, width, 36, false);
            title.Font = new Font("宋体", 15F, FontStyle.Bold);
            title.ForeColor = SbxmBase.TitleForColor;
            labelIndustry = NewLabel("", 0, 38, width / 2, 20, false);
            labelIndustry.TextAlign = ContentAlignment.MiddleLeft;
            labelXXWL = NewLabel("", width / 2, 38, width / 2, 20, false);
            NewLabel("行次", 0, 62, 40, 48, true);
            NewLabel("项目", 40, 62, 260, 48, true);
            // Header captions take a 0-based index, while the boxes below use 1-based columns.
            for (int c = 1; c <= SB056Helper.Fields.Length; c++)
                NewLabel(SB056Helper.GetDispalyColumnName(c - 1), 300 + (c - 1) * columnWidth, 62, columnWidth, 48, true);
            int top = 110;
            for (int row = 1; row <= lineNames.Length; row++)
            {
                NewLabel(row.ToString(), 0, top, 40, 22, true);
                NewLabel(lineNames[row - 1], 40, top, 260, 22, true).TextAlign = ContentAlignment.MiddleLeft;
                for (int c = 1; c <= SB056Helper.Fields.Length; c++)
                {
                    EditBox editBox = new EditBox();
                    // The name encodes row and column. FindEdior and GetColumnByControlName depend
                    // on it, so boxes must keep the name GetDefaultControlName gives them.
                    editBox.Name = GetDefaultControlName(row, c);
                    editBox.AutoSize = false;
                    editBox.SetBounds(300 + (c - 1) * columnWidth, top, columnWidth, 22);
                    editBox.Validated += new EventHandler(editBox_Validated);
                    editBox.Enter += new EventHandler(editBox_Enter);
                    panelContent.Controls.Add(editBox);
                }
                // The header band ends at 110 and each line adds 22 px, so the five lines end at
                // 220.
                top += 22;
            }
            NewLabel("电子签名串", 0, top + 12, 140, 48, true);
            labelCASignContent = NewLabel("", 140, top + 12, width - 140, 48, true);
            // With top at 220, the panel is 288 high and the control 314 high.
            panelContent.Size = new Size(width + 4, top + 68);
            Size = new Size(width + 28, top + 94);
            Name = "UserControlDepreciation";
        }

        private Label NewLabel(string text, int left, int top, int width, int height, bool border)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(left, top, width, height);
            label.TextAlign = ContentAlignment.MiddleCenter;
            if (border)
                label.BorderStyle = BorderStyle.FixedSingle;
            panelContent.Controls.Add(label);
            return label;
        }

        #region 属性
        public override string Title
        {
            get { return "固定资产加速折旧（扣除）预缴情况统计表"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XSLKey
        {
            get { return "FB123"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        /// <summary>一行一栏（字段名）的数值</summary>
        public decimal this[int row, string field]
        {
            // The field is mapped to its 1-based column through GetDepreciationColumnIndex; rows
            // run from 1 to 5.
            get { return FindEdior(row, SB056Helper.GetDepreciationColumnIndex(field)).Value; }
            set { SetEditorValue(FindEdior(row, SB056Helper.GetDepreciationColumnIndex(field)), value); }
        }

        /// <summary>合计的纳税调整额：本期、累计</summary>
        public decimal AccuredAjust
        {
            get { return this[5, "HJBQNSTZ"]; }
        }

        public decimal AccumulatedAjust
        {
            get { return this[5, "HJLJNSTZ"]; }
        }

        private SB056Helper helper
        {
            // Null unless ParentSbxmBase is set and its Helper is an SB056Helper.
            get { return ParentSbxmBase.Helper as SB056Helper; }
        }

        /// <summary>第1、5行及合计的原值、税收加速折旧额、纳税调整额、优惠统计额为计算所得</summary>
        private static bool IsCalculated(int row, string field)
        {
            // A cell is locked when it is on a sum line (1 or 5), or when its column is one of the
            // seven derived total columns, on any line.
            return row == 1 || row == 5 || field == "HJYZ" || field == "HJBQZJJSZJ" || field == "HJLJZJJSZJ"
                || field == "HJBQNSTZ" || field == "HJLJNSTZ" || field == "HJBQJSZJYH" || field == "HJLJJSZJYH";
        }
        #endregion

        #region 加载与保存
        public override void LoadZenmetorControl()
        {
            // The flag is false while the boxes are filled, so editBox_Validated ignores the
            // values written during loading.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            labelIndustry.Text = helper.GetIndustryDisplayName(helper.IndustryCode);
            QysdsydnssbA data = ZenmetorData as QysdsydnssbA;
            // A missing return or body leaves rows null, and every box then shows 0.
            FixedAssetDepreciation[] rows = data == null || data.Body == null ? null : data.Body.GDZCJSZJ;
            for (int row = 1; row <= lineNames.Length; row++)
                for (int c = 1; c <= SB056Helper.Fields.Length; c++)
                {
                    string field = SB056Helper.GetDepreciationColumn(c);
                    EditBox editBox = FindEdior(row, c);
                    // Each box reads the FixedAssetDepreciation field its column names, converted
                    // by StaticLib.ToDecimal. Lines beyond the stored array's length show 0.
                    editBox.Value = rows == null || rows.Length < row ? 0 : StaticLib.ToDecimal(typeof(FixedAssetDepreciation).GetField(field).GetValue(rows[row - 1]));
                    // Outside the outbox every box is read-only, and derived cells are read-only
                    // in every folder. Read-only boxes are left out of the Tab order.
                    editBox.ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend || IsCalculated(row, field);
                    editBox.TabStop = !editBox.ReadOnly;
                }
            SetEditControlBackColor();
            ZenmetorControlLoaded = true;
        }

        /// <summary>将本表写入申报表（GDZCJSZJ的五行）</summary>
        public override void Save(object sender)
        {
            QysdsydnssbA zenmetor = sender as QysdsydnssbA;
            // Recalculating first makes the derived cells agree with the inputs that are written
            // out. zenmetor must be a QysdsydnssbA with a Body.
            Calculate();
            // Always writes all five lines, replacing any earlier GDZCJSZJ array. Each line
            // carries the period, industry code, line number and item name.
            FixedAssetDepreciation[] rows = new FixedAssetDepreciation[lineNames.Length];
            for (int row = 1; row <= rows.Length; row++)
            {
                rows[row - 1] = new FixedAssetDepreciation();
                rows[row - 1].SSSJQ = SSQS.ToString("yyyyMMdd");
                rows[row - 1].SSSJZ = SSQZ.ToString("yyyyMMdd");
                rows[row - 1].SSHY = helper.IndustryCode;
                rows[row - 1].HC = row.ToString();
                rows[row - 1].XMMC = lineNames[row - 1];
                for (int c = 1; c <= SB056Helper.Fields.Length; c++)
                    typeof(FixedAssetDepreciation).GetField(SB056Helper.GetDepreciationColumn(c)).SetValue(rows[row - 1], FindEdior(row, c).Value.ToString());
            }
            zenmetor.Body.GDZCJSZJ = rows;
        }

        /// <summary>审核：税收加速折旧额不能小于正常折旧额（返回false时已提示）</summary>
        public bool Check()
        {
            // PostEditor first passes the focused box's pending edit through recalculation, so the
            // check sees current values.
            PostEditor();
            for (int row = 1; row <= lineNames.Length; row++)
                if (this[row, "HJBQZJJSZJ"] < this[row, "HJBQZJZCZJ"] || this[row, "HJLJZJJSZJ"] < this[row, "HJLJZJZCZJ"])
                {
                    MessageBox.Show(this, Title + "第" + row + "行：税收加速折旧额不能小于正常折旧额！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            return true;
        }

        /// <summary>显示是否为小型微利企业</summary>
        public void RefreshXXWL(bool xxwl)
        {
            labelXXWL.Text = xxwl ? "小型微利企业" : string.Empty;
        }
        #endregion

        #region 计算
        /// <summary>
        /// 计算：合计的原值＝两类原值之和，税收加速折旧额＝两类折旧额之和，纳税调整额＝税收加速折旧额
        /// －会计折旧额，优惠统计额＝税收加速折旧额－正常折旧额；第1行＝第2行＋第3行，第5行＝第1行＋第4行。
        /// </summary>
        public void Calculate()
        {
            if (calculating)
                return;
            // Re-entry returns at once, and the finally block resets the flag even when a setter
            // throws.
            calculating = true;
            try
            {
                for (int row = 2; row <= 4; row++)
                {
                    this[row, "HJYZ"] = this[row, "FWJZYZ"] + this[row, "JQQTYZ"];
                    this[row, "HJBQZJJSZJ"] = this[row, "FWJZBQZJ"] + this[row, "JQQTBQZJ"];
                    this[row, "HJLJZJJSZJ"] = this[row, "FWJZLJZJ"] + this[row, "JQQTLJZJ"];
                    // Example: 房屋 500 and 机器 300 give 800 accelerated. With 600 accounting
                    // depreciation the adjustment is 200, and with 650 normal depreciation the
                    // relief figure is 150.
                    this[row, "HJBQNSTZ"] = this[row, "HJBQZJJSZJ"] - this[row, "HJBQKJZJ"];
                    this[row, "HJLJNSTZ"] = this[row, "HJLJZJJSZJ"] - this[row, "HJLJKJZJ"];
                    this[row, "HJBQJSZJYH"] = this[row, "HJBQZJJSZJ"] - this[row, "HJBQZJZCZJ"];
                    this[row, "HJLJJSZJYH"] = this[row, "HJLJZJJSZJ"] - this[row, "HJLJZJZCZJ"];
                }
                foreach (string field in SB056Helper.Fields)
                {
                    this[1, field] = this[2, field] + this[3, field];
                    this[5, field] = this[1, field] + this[4, field];
                }
            }
            finally
            {
                calculating = false;
            }
        }

        private void editBox_Validated(object sender, EventArgs e)
        {
            // Ignored during loading and outside the outbox.
            if (!ZenmetorControlLoaded || NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            // Only a figure the user changed counts.
            if (!(sender as EditBox).IsModified)
                return;
            // Recalculates before raising the two events, so handlers see the updated totals.
            Calculate();
            TrigZenmetorChangedEvent();
            TrigInterCalculationEvent();
        }

        private void editBox_Enter(object sender, EventArgs e)
        {
            // A tooltip is shown only when the parent is a FormSB056; the column is taken from the
            // box's name.
            FormSB056 form = ParentSbxmBase as FormSB056;
            if (form != null)
                form.SetTooltip(SB056Helper.GetTooltip(SB056Helper.GetDepreciationColumn(GetColumnByControlName((sender as Control).Name))));
        }

        public override void PostEditor()
        {
            // Runs the handler directly for the focused box, because that box has not lost focus
            // yet; the IsModified test still applies.
            if (ActiveControl is EditBox)
                editBox_Validated(ActiveControl, EventArgs.Empty);
        }
        #endregion
    }
}
