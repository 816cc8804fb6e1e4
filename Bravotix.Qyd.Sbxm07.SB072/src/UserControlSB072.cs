/*
 * Shows the main table as an 8×7 grid of EditBoxes under row and column captions, with a combo box
 * for the project number above it. Loading fills the combo from the calculator's house information
 * nodes, zeroes every cell, and then refills cells from the saved MasterRows, one money/in-kind
 * column pair per group. It ends by selecting the saved or first project, whose change handler
 * brings in the other housing rate and tells subscribers. Later edits reach Recalculate through
 * SetEditorValue or EditorValidated, and Recalculate asks the shared SB072Calculator singleton to
 * redo the affected taxes and row totals. The loading flag keeps all of this quiet while cells are
 * being filled, and Save writes the column pairs back as three MasterRows.
 */
namespace Bravotix.Qyd.Sbxm07.SB072
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07;
    using Bravotix.Qyd.Data.Zenmetor07.SB072;
    using Bravotix.Qyd.Forms;

    /// <summary>
    /// 房地产开发企业预缴土地增值税申报表（主表）：rows 1-3 the income by house type (普通住宅,
    /// 非普通住宅, 其他住宅), 4 their total, 5 the prepayment rate (%), 6 the tax, 7 the tax already paid,
    /// 8 the tax to prepay; columns 1-6 cash and in-kind income of 保障性住房, 其他住房 and 非住房,
    /// column 7 the row's total. For FormSB072 and SB072Calculator: the cells are EditBoxes
    /// named editBoxRrrCcc (FindEdior, SetEditorValue); rows 1-4 come from the schedule
    /// (CalculateDetailSum), the other housing's rate from the project's registration
    /// (LoadOtherApartmentRate), the non-housing rate is typed (Check), and every changed income or
    /// rate recalculates its tax and the totals.
    /// </summary>
    public class UserControlSB072 : UserControlSBXMBase
    {
        /// <summary>
        /// Every constructor stores itself here, so Instance returns the page built most recently.
        /// </summary>
        private static UserControlSB072 instance = null;
        /// <summary>
        /// Cell (r, c) sits at x = labelWidth + (c-1)*columnWidth and y = top + (r-1)*rowHeight,
        /// with the column captions one rowHeight above top; for example, cell (5,3) is at x=390,
        /// y=206.
        /// </summary>
        private const int rows = 8, columns = 7, rowHeight = 24, labelWidth = 170, columnWidth = 110, top = 110;
        private static readonly string[] rowCaptions = { "普通住宅", "非普通住宅", "其他住宅", "合计", "预征率(%)", "应纳税额", "本期已缴税额", "本期应缴税额" };
        private static readonly string[] columnCaptions = { "保障性住房 货币收入", "保障性住房 实物收入", "其他住房 货币收入", "其他住房 实物收入", "非住房 货币收入", "非住房 实物收入", "合计" };
        /// <summary>主表的三行（MasterRow）：保障性住房、其他住房、非住房</summary>
        private static readonly string[] houseTypes = { "010", "020", "030" };
        private ComboBox comboXMBH;
        private Label labelXMMC;
        private Label labelHead;
        private Label labelCA;
        /// <summary>
        /// True while LoadZenmetorControl writes cells and the project list; Recalculate,
        /// EditorValidated and the combo handler all return at once while it is set.
        /// </summary>
        private bool loading;

        /// <summary>项目的备案标志与预征率（房屋登记信息中）</summary>
        public string BABZ = string.Empty;
        public string YZL = string.Empty;
        /// <summary>
        /// XMMC is shown beside the combo after a project change and is written into the data head
        /// by Save.
        /// </summary>
        public string XMMC = string.Empty;
        /// <summary>项目编号改变（附表随之改变）</summary>
        public event EventHandler XMBHChanged;

        /// <summary>
        /// Builds every control on panelContent once and, last, registers itself as the current
        /// instance.
        /// </summary>
        public UserControlSB072()
        {
            Label title = new Label();
            title.Text = Title;
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 4, labelWidth + columns * columnWidth, 28);
            panelContent.Controls.Add(title);
            labelHead = AddLabel(string.Empty, 0, 36, 900);
            AddLabel("项目编号", 0, 60, 80);
            comboXMBH = new ComboBox();
            comboXMBH.SetBounds(80, 60, 160, rowHeight);
            comboXMBH.SelectedIndexChanged += new EventHandler(comboXMBH_SelectedIndexChanged);
            panelContent.Controls.Add(comboXMBH);
            labelXMMC = AddLabel(string.Empty, 250, 60, 600);
            for (int column = 1; column <= columns; column++)
                AddLabel(columnCaptions[column - 1], labelWidth + (column - 1) * columnWidth, top - rowHeight, columnWidth).BorderStyle = BorderStyle.FixedSingle;
            for (int row = 1; row <= rows; row++)
            {
                // Row captions carry their row number, for example "5.预征率(%)".
                AddLabel(row + "." + rowCaptions[row - 1], 0, top + (row - 1) * rowHeight, labelWidth).BorderStyle = BorderStyle.FixedSingle;
                for (int column = 1; column <= columns; column++)
                {
                    EditBox box = new EditBox();
                    // The name encodes row and column; Recalculate reads both back from it through
                    // GetRowByControlName and GetColumnByControlName.
                    box.Name = GetDefaultControlName(row, column);
                    box.AutoSize = false;
                    box.SetBounds(labelWidth + (column - 1) * columnWidth, top + (row - 1) * rowHeight, columnWidth, rowHeight);
                    // 可填写：保障性住房与非住房的预征率，各类的本期已缴税额；其他住房的预征率随项目而定
                    box.ReadOnly = !(row == 5 && (column == 1 || column == 3 || column == 5) || row == 7 && column < columns);
                    panelContent.Controls.Add(box);
                    BindEditorEvent(box);
                }
            }
            // Caption area below the grid, exposed through caLabel and positioned by CALocation.
            labelCA = AddLabel(string.Empty, 0, top + rows * rowHeight + 10, 600);
            labelCA.Height = 40;
            // Page size from the layout constants: 170+7*110+30 = 970 wide and 110+8*24+70 = 372
            // high.
            Size = new Size(labelWidth + columns * columnWidth + 30, top + rows * rowHeight + 70);
            instance = this;
        }

        private Label AddLabel(string text, int left, int labelTop, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.SetBounds(left, labelTop, width, rowHeight);
            panelContent.Controls.Add(label);
            return label;
        }

        /// <summary>最近创建的主表页（窗体的页）</summary>
        public static UserControlSB072 Instance
        {
            get
            {
                // A page is created here only if none has been constructed yet.
                if (instance == null)
                    instance = new UserControlSB072();
                return instance;
            }
        }

        public override string Title
        {
            get { return "房地产开发企业预缴土地增值税申报表"; }
        }

        protected override string XSLKey
        {
            get { return "SB072"; }
        }

        /// <summary>项目编号</summary>
        public string XMBH
        {
            // Trimmed combo text, so a project number typed in that is not among the items still
            // counts.
            get { return comboXMBH.Text.Trim(); }
        }

        /// <summary>非住房预征率(%)</summary>
        public decimal NonApartmentRate
        {
            // Row 5, column 5 is the non-housing cash rate, the value Check validates.
            get { return FindEdior(5, 5).Value; }
        }

        /// <summary>其他住房预征率的单元格</summary>
        public EditBox OtherApartmentEditor
        {
            get { return FindEdior(5, 3); }
        }

        /// <summary>本期应缴税额合计</summary>
        public decimal SE
        {
            // Row 8, column 7 is the row's total, the sum of all tax to prepay.
            get { return FindEdior(8, columns).Value; }
        }

        private SB072Calculator calculator
        {
            // The same SB072Calculator singleton that the detail page feeds, so both pages work on
            // one calculator.
            get { return SB072Calculator.Instance; }
        }

        /// <summary>
        /// 预缴土地增值税的项目（房屋登记信息中有预售许可的）为项目编号的选项；保存过的申报表的数值填回单元格。
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            // Set before any cell is written, so the writes below cause no recalculation and no
            // change event.
            loading = true;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日") + "    金额单位：元";
            // The helper's data must be loaded before its house information nodes are read for the
            // project list; a project number already in the list is added only once.
            calculator.Helper.LoadQualifiedData();
            comboXMBH.Items.Clear();
            if (calculator.Helper.HouseInformationNodes != null)
                foreach (XmlNode node in calculator.Helper.HouseInformationNodes)
                    if (!comboXMBH.Items.Contains(node["XMBH"].InnerText))
                        comboXMBH.Items.Add(node["XMBH"].InnerText);
            // All 56 cells are zeroed so that numbers from a previously shown declaration never
            // survive when the saved data has fewer rows.
            for (int row = 1; row <= rows; row++)
                for (int column = 1; column <= columns; column++)
                    FindEdior(row, column).Value = 0;
            SB072 data = ZenmetorData as SB072;
            string xmbh = null;
            if (data != null && data.Body != null)
            {
                if (data.Body.DataHead != null)
                    xmbh = data.Body.DataHead.XMBH;
                // Group g fills columns 2g+1 and 2g+2, so group 0 fills columns 1-2 and group 2
                // fills columns 5-6; rows are matched by position, not by HouseType, and any
                // beyond the third are ignored.
                if (data.Body.MasterRows != null)
                    for (int group = 0; group < data.Body.MasterRows.Length && group < houseTypes.Length; group++)
                        LoadMasterRow(data.Body.MasterRows[group], group * 2 + 1);
            }
            // Without a saved project the first listed project is used; with an empty list xmbh
            // stays null.
            if (xmbh == null && comboXMBH.Items.Count > 0)
                xmbh = comboXMBH.Items[0] as string;
            // Cells and combo are editable only for a declaration in the ToSend folder; otherwise
            // every box becomes read-only, and its back color is set either way.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            comboXMBH.Enabled = editable;
            foreach (Control control in panelContent.Controls)
                if (control is EditBox)
                {
                    if (!editable)
                        ((EditBox)control).ReadOnly = true;
                    SetEditControlBackColor((EditBox)control);
                }
            loading = false;
            // Clearing the selection first makes the following assignment a real change, so the
            // handler runs even when the same project was selected before; loading is already
            // false so it is not skipped.
            comboXMBH.SelectedIndex = -1;
            comboXMBH.SelectedItem = xmbh;
            // Keeps a saved project number visible even when it is no longer among the registered
            // projects.
            if (comboXMBH.SelectedIndex < 0)
                comboXMBH.Text = xmbh ?? string.Empty;
        }

        private void LoadMasterRow(MasterRow master, int column)
        {
            // Both arrays follow rows 1-8; Rate fills row 5 in both, so the in-kind column always
            // gets the cash column's rate.
            string[] money = { master.MoneyIncomeOfCommon, master.MoneyIncomeOfNonCommon, master.MoneyIncomeOfOther, master.TotalMoneyIncome, master.Rate, master.TaxOfMoneyIncome, master.BeginningOfMoneyIncome, master.NetTaxOfMoneyIncome };
            string[] inKind = { master.InKindIncomeOfCommon, master.InKindIncomeOfNonCommon, master.InKindIncomeOfOther, master.TotalInKindIncome, master.Rate, master.TaxOfInKindIncome, master.BeginningOfInKindIncome, master.NetTaxOfInKindIncome };
            for (int row = 1; row <= rows; row++)
            {
                FindEdior(row, column).Value = Bravotix.Qyd.Util.StaticLib.ToDecimal(money[row - 1]);
                FindEdior(row, column + 1).Value = Bravotix.Qyd.Util.StaticLib.ToDecimal(inKind[row - 1]);
            }
            // Column 7 is rebuilt for every row except the rates, which have no total.
            for (int row = 1; row <= rows; row++)
                if (row != 5)
                    calculator.CalculateSum(row);
        }

        /// <summary>换了项目：带出其他住房的预征率与项目名称，通知附表</summary>
        private void comboXMBH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is done while loading or while no project number is entered.
            if (loading || XMBH.Length == 0)
                return;
            // Only a project found in the house information gets its other housing rate: the
            // calculator puts it into cell (5,3), it is copied to (5,4) for the in-kind column,
            // and then that housing's tax is recalculated.
            if (calculator.Helper.GetHouseInformationNode(XMBH) != null)
            {
                calculator.LoadOtherApartmentRate();
                FindEdior(5, 4).Value = OtherApartmentEditor.Value;
                calculator.CalculateOtherApartmentTax();
            }
            // Label and event follow for any project number, registered or not, using XMMC as it
            // stands.
            labelXMMC.Text = "项目名称：" + XMMC;
            if (XMBHChanged != null)
                XMBHChanged(this, EventArgs.Empty);
        }

        /// <summary>值改变时：收入或预征率改变则重算该列的税额，并重算该行合计</summary>
        public override bool SetEditorValue(EditBox editBox, decimal editorValue)
        {
            // When the base class rejects the value, nothing is recalculated and false is passed
            // on.
            if (!base.SetEditorValue(editBox, editorValue))
                return false;
            Recalculate(editBox);
            return true;
        }

        public override void EditorValidated(object sender, EventArgs e)
        {
            EditBox box = sender as EditBox;
            // Only a box whose value was actually modified causes recalculation and the change
            // event.
            if (loading || box == null || !box.IsModified)
                return;
            Recalculate(box);
            TrigZenmetorChangedEvent();
        }

        private void Recalculate(EditBox box)
        {
            if (loading)
                return;
            int row = GetRowByControlName(box.Name), column = GetColumnByControlName(box.Name);
            // Column 7 holds totals that no other cell depends on.
            if (column == columns)
                return;
            if (row == 5)
            {
                // 实物收入按同类货币收入的预征率
                if (column % 2 == 1)
                    FindEdior(5, column + 1).Value = box.Value;
                calculator.CalculateTax(column % 2 == 1 ? column : column - 1);
                calculator.CalculateTax(column % 2 == 1 ? column + 1 : column);
                return;
            }
            // A changed total income changes that column's tax first; every changed row then has
            // its column 7 total redone.
            if (row == 4)
                calculator.CalculateTax(column);
            calculator.CalculateSum(row);
        }

        /// <summary>检查项目编号与非住房预征率（SB072Calculator.Check）</summary>
        public bool Check()
        {
            // Commits the value still being typed in a focused box, so Check sees the recalculated
            // numbers.
            PostEditor();
            return calculator.Check(this);
        }

        public override void PostEditor()
        {
            // Walks nested ActiveControl links down to the innermost focused control; only an
            // EditBox on this page is posted.
            Control active = ParentSbxmBase == null ? null : ParentSbxmBase.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            if (active is EditBox && panelContent.Contains(active))
                EditorValidated(active, EventArgs.Empty);
        }

        /// <summary>写入主表：项目与三类房屋各一行</summary>
        public override void Save(object sender)
        {
            // Expects an SB072 with Body and DataHead already present; MasterRows is replaced by
            // exactly three new rows.
            SB072 data = sender as SB072;
            data.Body.DataHead.XMBH = XMBH;
            data.Body.DataHead.XMMC = XMMC;
            data.Body.MasterRows = new MasterRow[houseTypes.Length];
            for (int group = 0; group < houseTypes.Length; group++)
            {
                // Group g reads columns 2g+1 and 2g+2; Rate comes only from the cash column, and
                // TaxType and TaxCode are the same fixed values for every group.
                int column = group * 2 + 1;
                MasterRow master = new MasterRow();
                master.TaxType = "15";
                master.TaxCode = "0000";
                master.HouseType = houseTypes[group];
                master.Rate = Value(5, column);
                master.MoneyIncomeOfCommon = Value(1, column);
                master.MoneyIncomeOfNonCommon = Value(2, column);
                master.MoneyIncomeOfOther = Value(3, column);
                master.TotalMoneyIncome = Value(4, column);
                master.TaxOfMoneyIncome = Value(6, column);
                master.BeginningOfMoneyIncome = Value(7, column);
                master.NetTaxOfMoneyIncome = Value(8, column);
                master.InKindIncomeOfCommon = Value(1, column + 1);
                master.InKindIncomeOfNonCommon = Value(2, column + 1);
                master.InKindIncomeOfOther = Value(3, column + 1);
                master.TotalInKindIncome = Value(4, column + 1);
                master.TaxOfInKindIncome = Value(6, column + 1);
                master.BeginningOfInKindIncome = Value(7, column + 1);
                master.NetTaxOfInKindIncome = Value(8, column + 1);
                data.Body.MasterRows[group] = master;
            }
        }

        private string Value(int row, int column)
        {
            // Cells are saved as the decimal's ToString text.
            return FindEdior(row, column).Value.ToString();
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        public override Point CALocation
        {
            // The caption area starts at x = 170, beneath the first grid column.
            get { return new Point(labelWidth, labelCA.Top); }
        }
    }
}
