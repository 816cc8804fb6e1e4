/*
 * Builds a fixed grid page of labelled rows and columns of EditBox cells, shared by several report
 * pages. Each subclass supplies the captions, which cells are input (IsInput), the in-page
 * formulas (Calculate) and the stored values (LoadValues). Loading is two-phase: LoadZenmetorData
 * zeroes every cell and marks the page not loaded. LoadZenmetorControl then fills the headers,
 * sets read-only state, calls LoadValues and, when editable, Calculate, and only at the end marks
 * the page loaded. From then on box_Validated reacts to user edits, and subclasses read and write
 * cells through V and Set by 1-based row and column.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;

    /// <summary>
    /// 行次×栏次的表格页（主表、附表二、附列资料四、文化事业建设费、附表一八共用）：
    /// 每行一个“行次.栏目”标题，每格一个 EditBox，按 UserControlSBXMBase 的约定命名为
    /// editBoxRrrCcc（FindEdior 可找到）。计算行只读；可填的格在本期申报时可编辑，
    /// 改动一个值后由 Calculate 重算本页，再发出 ZenmetorChanged，FormSB101 据此重算相关的表。
    /// </summary>
    public abstract class UserControlTable : UserControlSBXMBase
    {
        /// <summary>
        /// Layout constants in pixels: Top is the y of the first data row, and the column header
        /// sits one RowHeight above it, at 62.
        /// </summary>
        protected const int RowHeight = 22, LabelWidth = 330, ColumnWidth = 120, Top = 84;
        private readonly string[] rowCaptions;
        private readonly string[] columnCaptions;
        private Label labelTitle;
        private Label labelHead;
        private Label labelCASign;
        private bool modified = false;

        protected UserControlTable(string[] rowCaptions, string[] columnCaptions)
        {
            this.rowCaptions = rowCaptions;
            this.columnCaptions = columnCaptions;
            // Total grid width, also used for the title, header and signature labels: with two
            // columns it is 330 + 2×120 = 570.
            int width = LabelWidth + columnCaptions.Length * ColumnWidth;
            labelTitle = AddLabel(string.Empty, 0, 4, width);
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.Height = 30;
            labelHead = AddLabel(string.Empty, 0, 38, width);
            AddLabel("行次  栏目", 0, Top - RowHeight, LabelWidth).BorderStyle = BorderStyle.FixedSingle;
            for (int column = 1; column <= columnCaptions.Length; column++)
            {
                Label label = AddLabel(columnCaptions[column - 1], LabelWidth + (column - 1) * ColumnWidth, Top - RowHeight, ColumnWidth);
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleCenter;
            }
            // Rows and columns are 1-based to match the numbers in the row captions and in
            // GetDefaultControlName, so cell (3, 2) lands at left 330 + 120 = 450 and top 84 +
            // 2×22 = 128.
            for (int row = 1; row <= rowCaptions.Length; row++)
            {
                AddLabel(row + "." + rowCaptions[row - 1], 0, Top + (row - 1) * RowHeight, LabelWidth).BorderStyle = BorderStyle.FixedSingle;
                for (int column = 1; column <= columnCaptions.Length; column++)
                {
                    EditBox box = new EditBox();
                    // The name must be the one FindEdior looks up, otherwise V, Set and EditBox
                    // cannot reach this cell.
                    box.Name = GetDefaultControlName(row, column);
                    box.AutoSize = false;
                    box.SetBounds(LabelWidth + (column - 1) * ColumnWidth, Top + (row - 1) * RowHeight, ColumnWidth, RowHeight);
                    // Initial read-only state only; LoadZenmetorControl sets it again once the
                    // current folder is known.
                    box.ReadOnly = !IsInput(row, column);
                    box.Validated += new EventHandler(box_Validated);
                    panelContent.Controls.Add(box);
                }
            }
            labelCASign = AddLabel(string.Empty, 0, Top + rowCaptions.Length * RowHeight + 8, width);
            labelCASign.Height = 40;
            // The margin below the last row leaves room for the signature label, so 16 rows give a
            // height of 84 + 352 + 80 = 516.
            Size = new Size(width + 30, Top + rowCaptions.Length * RowHeight + 80);
        }

        /// <summary>
        /// Every label is RowHeight tall and left-aligned; callers change the alignment, border or
        /// height afterwards where needed.
        /// </summary>
        private Label AddLabel(string text, int left, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.SetBounds(left, top, width, RowHeight);
            panelContent.Controls.Add(label);
            return label;
        }

        /// <summary>该格是否由纳税人填写（其余为计算或带出的数）</summary>
        protected abstract bool IsInput(int row, int column);

        /// <summary>按表内关系重算计算行</summary>
        public abstract void Calculate();

        public int RowCount
        {
            get { return rowCaptions.Length; }
        }

        public int ColumnCount
        {
            get { return columnCaptions.Length; }
        }

        /// <summary>第 row 行第 column 栏的编辑框</summary>
        public EditBox EditBox(int row, int column)
        {
            return FindEdior(row, column);
        }

        /// <summary>第 row 行第 column 栏的数值</summary>
        protected decimal V(int row, int column)
        {
            return FindEdior(row, column).Value;
        }

        protected void Set(int row, int column, decimal value)
        {
            FindEdior(row, column).Value = value;
        }

        /// <summary>本期申报时录入过数值（关闭时提示保存）</summary>
        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>
        /// Edits are ignored while the page is loading (ZenmetorControlLoaded false) and when the
        /// box was not changed, so tabbing through cells causes no recalculation. The steps run in
        /// a fixed order: the editor is committed, the page is marked modified, the page is
        /// recalculated, and only then is the change event raised, so listeners read recalculated
        /// values.
        /// </summary>
        private void box_Validated(object sender, EventArgs e)
        {
            EditBox box = sender as EditBox;
            if (!ZenmetorControlLoaded || !box.IsModified)
                return;
            box.PostEditor();
            modified = true;
            Calculate();
            TrigZenmetorChangedEvent();
        }

        /// <summary>清空全部数值（载入数据前）</summary>
        public override void LoadZenmetorData()
        {
            ZenmetorControlLoaded = false;
            foreach (Control control in panelContent.Controls)
                if (control is EditBox)
                    (control as EditBox).Value = 0;
        }

        /// <summary>表头、可编辑状态；数值由子类填入后调用 Calculate</summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelTitle.Text = Title;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
            // Cells are editable only in the to-send folder, and even then only the input cells.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            for (int row = 1; row <= RowCount; row++)
                for (int column = 1; column <= ColumnCount; column++)
                {
                    EditBox box = FindEdior(row, column);
                    box.ReadOnly = !editable || !IsInput(row, column);
                    SetEditControlBackColor(box);
                }
            // Values are loaded after read-only state is set. Calculate runs only when the page is
            // editable, so a report opened from another folder shows its saved figures unchanged.
            LoadValues();
            if (editable)
                Calculate();
            // Loading and recalculation are not user edits, so the modified flag is cleared before
            // the page is marked loaded.
            modified = false;
            ZenmetorControlLoaded = true;
        }

        /// <summary>把保存过的申报表（或核定带出的数）填入各格</summary>
        protected abstract void LoadValues();

        protected static decimal ToDecimal(string s)
        {
            return StaticLib.ToDecimal(s);
        }

        protected static string ToText(decimal value)
        {
            // Always two decimals, for example 12.5 becomes "12.50".
            return value.ToString("0.00");
        }

        protected override Label caLabel
        {
            get { return labelCASign; }
        }

        protected override Control caRefreshControl
        {
            get { return labelTitle; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

        public override Point CALocation
        {
            // The signature area starts at x 16 and at the top of labelCASign, which is Top +
            // rows×22 + 8 (444 for 16 rows).
            get { return new Point(16, labelCASign.Top); }
        }

        /// <summary>附表的表头</summary>
        protected Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead FBHead()
        {
            Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead head = new Bravotix.Qyd.Data.Zenmetor07.SB101.FBDataHead();
            head.FBDM = XSLKey;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            // Dates use yyyyMMdd, and TBRQ is the current environment date rather than the period
            // end.
            head.QSRQ = SSQS.ToString("yyyyMMdd");
            head.JZRQ = SSQZ.ToString("yyyyMMdd");
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            return head;
        }

        protected Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 Report
        {
            // Null when ZenmetorData is not an SB101, so callers check it before use.
            get { return ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101; }
        }
    }
}
