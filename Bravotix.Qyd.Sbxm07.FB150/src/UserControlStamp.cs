/*
 * Builds and runs the stamp-tax return grid: a name column for the taxable documents and the total
 * row, a header row, and one cell for each row and calculator column. Each cell is named by
 * GetDefaultControlName, so the page and FB150Calculator can find it by row and column.
 * LoadZenmetorControl fills the cells by reflection on the DetailRow field that GetFieldByColumn
 * names for each column, and Save writes them back the same way. An edit reaches EditorValidated,
 * which asks FB150Calculator to recalculate; each value that call sets passes through
 * SetEditorValue and recalculates in turn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.Stamp;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB150
{
    /// <summary>
    /// 印花税纳税申报（报告）表页：the 14 stamp-tax items and their total (FB150Calculator.RowCount
    /// rows) by the calculator's 9 columns. For its callers (FormFB150, FB150Calculator):
    /// the cells are EditBoxes named editBoxRrrCcc, so that FindEdior finds them; column 7 (减免性质代码)
    /// is text. An edit recalculates through FB150Calculator, and every value it changes
    /// (SetEditorValue) recalculates what depends on it.
    /// </summary>
    public class UserControlStamp : UserControlSBXMBase
    {
        private static UserControlStamp instance = null;
        /// <summary>
        /// Sizes are in pixels: rows are 22 high, the name column 200 wide and each value column 92
        /// wide; the first item row starts 96 from the top, with the header row just above it.
        /// </summary>
        private const int rowHeight = 22, nameWidth = 200, columnWidth = 92, top = 96;
        /// <summary>
        /// Item N names row N, and the last entry names the total row.
        /// </summary>
        private static readonly string[] items = new string[] {
            "购销合同", "加工承揽合同", "建设工程勘察设计合同", "建筑安装工程承包合同", "财产租赁合同",
            "货物运输合同", "仓储保管合同", "借款合同", "财产保险合同", "技术合同", "产权转移书据",
            "营业账簿（记载资金的账簿）", "营业账簿（其他账簿）", "权利、许可证照", "合计" };
        private static readonly string[] captions = new string[] {
            "计税金额或件数", "核定依据", "核定比例", "适用税率", "本期应纳税额", "本期已缴税额",
            "减免性质代码", "减免额", "本期应补(退)税额" };
        private Label labelTitle;
        private Label labelTaxpayer;
        private Label labelPeriod;
        private Label labelCA;
        private bool calculating;

        public UserControlStamp()
        {
            // The title spans the name column and every value column, 200 + 92 × ColumnCount
            // pixels.
            labelTitle = AddLabel("印花税纳税申报（报告）表", 0, 8, nameWidth + columnWidth * FB150Calculator.ColumnCount, 28);
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTaxpayer = AddLabel(string.Empty, 0, 40, 600, 20);
            labelPeriod = AddLabel(string.Empty, 0, 62, 600, 20);
            AddLabel("应税凭证", 0, top - rowHeight, nameWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
            for (int column = 1; column <= FB150Calculator.ColumnCount; column++)
            {
                Label caption = AddLabel(captions[column - 1], nameWidth + (column - 1) * columnWidth, top - rowHeight, columnWidth, rowHeight);
                caption.BorderStyle = BorderStyle.FixedSingle;
                caption.TextAlign = ContentAlignment.MiddleCenter;
            }
            for (int row = 1; row <= FB150Calculator.RowCount; row++)
            {
                AddLabel(row.ToString() + "." + items[row - 1], 0, top + (row - 1) * rowHeight, nameWidth, rowHeight).BorderStyle = BorderStyle.FixedSingle;
                for (int column = 1; column <= FB150Calculator.ColumnCount; column++)
                {
                    // The deduction-code column gets a plain TextBox for text; every other cell is
                    // an EditBox holding a number.
                    TextBox box = column == FB150Calculator.DeductionCodeColumn ? new TextBox() : new EditBox();
                    box.Name = GetDefaultControlName(row, column);
                    box.AutoSize = false;
                    box.BorderStyle = BorderStyle.FixedSingle;
                    // Cell (row, column) sits at x 200 + (column − 1) × 92 and y 96 + (row − 1) ×
                    // 22, so row 3, column 9 is at 936, 140.
                    box.SetBounds(nameWidth + (column - 1) * columnWidth, top + (row - 1) * rowHeight, columnWidth, rowHeight);
                    // A cell is read-only when the calculator marks its column or its row
                    // read-only, or when it is an empty cell.
                    box.ReadOnly = FB150Calculator.Instance.ReadOnlyColumn(column) || FB150Calculator.Instance.ReadOnlyRow(row) || FB150Calculator.Instance.EmptyCell(row, column);
                    // Rate cells show up to four decimals, without trailing zeros.
                    if (box is EditBox && column == FB150Calculator.RateColumn)
                        ((EditBox)box).DecimalFormat = "0.####";
                    panelContent.Controls.Add(box);
                    BindEditorEvent(box);
                }
            }
            // The signature label sits 10 pixels below the last row, and the page size leaves room
            // under it; with the 15 rows and 9 columns named above, the page is 1058 by 506.
            labelCA = AddLabel(string.Empty, 0, top + FB150Calculator.RowCount * rowHeight + 10, 600, 40);
            Size = new Size(nameWidth + columnWidth * FB150Calculator.ColumnCount + 30, top + FB150Calculator.RowCount * rowHeight + 80);
        }

        private Label AddLabel(string text, int left, int labelTop, int width, int height)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(left, labelTop, width, height);
            label.TextAlign = ContentAlignment.MiddleLeft;
            panelContent.Controls.Add(label);
            return label;
        }

        /// <summary>共用的页（窗体与计算类都用它）</summary>
        public static UserControlStamp Instance
        {
            get
            {
                // A disposed page is replaced with a new one, so the form and the calculator
                // always receive a live page.
                if (instance == null || instance.IsDisposed)
                    instance = new UserControlStamp();
                return instance;
            }
        }

        private Stamp stamp
        {
            // Null when the data is not a Stamp.
            get { return ZenmetorData as Stamp; }
        }

        /// <summary>
        /// Nothing is read here; the data arrives through ZenmetorData and LoadZenmetorControl
        /// shows it.
        /// </summary>
        public override void LoadZenmetorData()
        {
        }

        /// <summary>把申报数据填入表格；空单元格显示“--”，税率为各税目的税率</summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelTaxpayer.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc;
            labelPeriod.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元（列至角分）";
            // Missing data, body or detail leaves rows null, and every cell then starts from its
            // default.
            DetailRow[] rows = stamp == null || stamp.Body == null || stamp.Body.Detail == null ? null : stamp.Body.Detail.DetailRows;
            // While the flag is set, EditorValidated returns at once, so filling the cells starts
            // no recalculation; the finally block clears the flag even if a parse throws.
            calculating = true;
            try
            {
                for (int row = 1; row <= FB150Calculator.RowCount; row++)
                    for (int column = 1; column <= FB150Calculator.ColumnCount; column++)
                    {
                        TextBox box = FindControlByName(GetDefaultControlName(row, column)) as TextBox;
                        if (FB150Calculator.Instance.EmptyCell(row, column))
                        {
                            box.Text = FB150Calculator.EmptyCellText;
                            continue;
                        }
                        // Reads the DetailRow field that GetFieldByColumn names for this column; a
                        // row beyond the saved data gives null.
                        string value = rows == null || rows.Length < row ? null : typeof(DetailRow).GetField(FB150Calculator.Instance.GetFieldByColumn(column)).GetValue(rows[row - 1]) as string;
                        if (box is EditBox)
                        {
                            // Rate cells always take the item's rate from Rates, never the saved
                            // value; the total row's rate cell and any empty value start at 0.
                            decimal number = column == FB150Calculator.RateColumn && row < FB150Calculator.RowCount ? decimal.Parse(FB150Calculator.Rates[row - 1]) : 0;
                            if (value != null && value.Length > 0 && column != FB150Calculator.RateColumn)
                                number = decimal.Parse(value);
                            ((EditBox)box).Value = number;
                        }
                        else
                            box.Text = value ?? string.Empty;
                        // A sent return makes every cell read-only, on top of the rules set in the
                        // constructor.
                        if (NsrEnvironment.CurFolder == FolderType.Sent)
                            box.ReadOnly = true;
                        SetEditControlBackColor(box);
                    }
            }
            finally
            {
                calculating = false;
            }
        }

        /// <summary>把表格写入申报数据：主表（纳税人信息，FB150）与明细（各税目，FB151）</summary>
        public override void Save(object sender)
        {
            PostEditor();
            Stamp data = sender as Stamp;
            // Body is replaced on every save, so nothing from earlier data is kept.
            data.Body = new Body();
            data.Body.Information = new Information();
            data.Body.Information.DataHead = DataHead("FB150");
            InformationRow information = new InformationRow();
            information.Name = NsrBasicInfor.Nsrmc;
            information.ContactInfo = NsrBasicInfor.Lxdh;
            data.Body.Information.InformationRows = new InformationRow[] { information };
            data.Body.Detail = new Detail();
            data.Body.Detail.DataHead = DataHead("FB151");
            // There is one detail row per grid row, the total included, and Index counts from 1.
            data.Body.Detail.DetailRows = new DetailRow[FB150Calculator.RowCount];
            for (int row = 1; row <= FB150Calculator.RowCount; row++)
            {
                DetailRow detail = new DetailRow();
                detail.Index = row.ToString();
                detail.TaxableDocument = items[row - 1];
                for (int column = 1; column <= FB150Calculator.ColumnCount; column++)
                {
                    if (FB150Calculator.Instance.EmptyCell(row, column))
                        continue;
                    TextBox box = FindControlByName(GetDefaultControlName(row, column)) as TextBox;
                    // A number cell is written through decimal.ToString, and a text cell is
                    // trimmed.
                    string value = box is EditBox ? ((EditBox)box).Value.ToString() : box.Text.Trim();
                    if (column == FB150Calculator.RateColumn)
                        value = FB150Calculator.GetRate(row).ToString();
                    typeof(DetailRow).GetField(FB150Calculator.Instance.GetFieldByColumn(column)).SetValue(detail, value);
                }
                data.Body.Detail.DetailRows[row - 1] = detail;
            }
        }

        private FBDataHead2 DataHead(string code)
        {
            FBDataHead2 head = new FBDataHead2();
            head.FBDM = code;
            // The period start, period end and fill-in date are all written as yyyyMMdd.
            head.QSRQ = SSQS.ToString("yyyyMMdd");
            head.JZRQ = SSQZ.ToString("yyyyMMdd");
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.NSRMC = NsrBasicInfor.Nsrmc;
            return head;
        }

        public override void PostEditor()
        {
            Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
            // Walks down nested containers to the innermost focused control, because the form's
            // ActiveControl may be only a container holding it.
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            // Only a focused EditBox inside this page is validated, so the last typed value is
            // calculated before the data is read.
            if (active is EditBox && panelContent.Contains(active))
                EditorValidated(active, EventArgs.Empty);
        }

        /// <summary>用户改了一个单元格：按计算类重算该格所影响的各格</summary>
        public override void EditorValidated(object sender, EventArgs e)
        {
            EditBox box = sender as EditBox;
            // Edits made during loading, in read-only cells, in unchanged cells, or before the
            // controls are loaded start no calculation and raise no change event.
            if (box == null || calculating || box.ReadOnly || !box.IsModified || !ZenmetorControlLoaded)
                return;
            Calculate(GetRowByControlName(box.Name), GetColumnByControlName(box.Name));
            TrigZenmetorChangedEvent();
        }

        /// <summary>计算得出的值改变时，继续计算依赖它的单元格（合计行除外）</summary>
        public override bool SetEditorValue(EditBox editBox, decimal editorValue)
        {
            // When the base rejects the value, nothing further is calculated.
            if (!base.SetEditorValue(editBox, editorValue))
                return false;
            int row = GetRowByControlName(editBox.Name);
            // A change in the total row starts no calculation; other rows pass the change on, so
            // one edit can ripple through a chain of cells.
            if (row != FB150Calculator.RowCount)
                Calculate(row, GetColumnByControlName(editBox.Name));
            return true;
        }

        private void Calculate(int row, int column)
        {
            // The total row and the deduction-code column never start a calculation.
            if (row == FB150Calculator.RowCount || column == FB150Calculator.DeductionCodeColumn)
                return;
            FB150Calculator.Instance.Calculate(row, column);
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        public override Point CALocation
        {
            get { return new Point(nameWidth, labelCA.Top); }
        }
    }
}
