/*
 * Shows a two-column grid of 30 amount boxes (current period and year to date) beside fixed
 * labels, and keeps its totals in step. Every box change goes through editBox_Validated, which
 * runs the shared calculator, re-sums the total that sumTable lists for that row, then either
 * raises the inter-form event for row 1 or refreshes row 3. A drop-down picks one deduction type.
 * Its two-digit code opens one row for input, zeroes the row of the previous type and reruns the
 * profit-based reference rows. LoadZenmetorControl fills the boxes from a QysdsydnssbA report,
 * Save writes them back by reflection, and Check bounds them by the main form's tax.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.SB056;
using System.Xml;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Sbxm07.SB057;

namespace Bravotix.Qyd.Sbxm07.SB056 {	
    /// <summary> 
    /// 减免所得税额明细表
    /// </summary>
    public class UserControlTaxDeduction : UserControlSBXMBase {		
        //编辑区行数
        private const int rowCount = 30;
        //编辑区列宽
        private const int colWidth = 140;
        //合计行
        private const int totalRowIndex = 1;
        //符合条件的小型微利企业行
        private const int smallEnterpriseRowIndex = 2;
        //高新技术企业行
        private const int hightTechEnterpriseRowIndex = 4;
        //民族自治地方企业行
        private const int AutonomousRegionEnterpriseRowIndex = 5;
        //其他专项优惠行
        private const int otherPoliciesRowIndex = 6;
        //表内计算表达式: 行--要计算的行索引，行值-计算和所需的行索引
        Hashtable sumTable = new Hashtable();
        /// <summary>
        /// 当前所选优惠项目；默认没有任何项目
        /// </summary>
        private string currentType = string.Empty;
        //指向当前编辑框控件
        private EditBox currentEditor = null;

        //人工模式下，允许编辑的行
        private int[] headEditableRows = new int[] { 24 };
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlTaxDeduction() {
            // InitializeComponent has to run first, because it creates comboBoxType and the labels
            // that the later steps fill or line up against.
            InitializeComponent();            
            CreateControls();
            InitialSumTable();
            // Filling the list comes last, after the boxes and sum lists exist, so the combo
            // handler attached there can find every box it touches.
            InitialDeductionTypeList();
        }
        private void InitialDeductionTypeList() {
            // Each item text starts with its index as two digits, for example index 7 gives "07
            // ...". SaveTypeSelection reads those two characters back as currentType, and
            // LoadZenmetorControl parses a stored code back into this index.
            for (int idx = 0; idx < SB056Helper.DeductionList.Length; idx++)
                comboBoxType.Items.Add(idx.ToString("00") + " " + SB056Helper.DeductionList[idx]);
            // The handler is attached once here. LoadZenmetorControl detaches and reattaches it
            // around its own selection.
            comboBoxType.SelectedIndexChanged += new EventHandler(comboBoxType_SelectedIndexChanged);
        }
        private void InitialSumTable() {
            //合计需主动计算
            sumTable.Add(1, new int[] { 2,4,5,6 });

            // Rows 7 through rowCount feed row 6. With rowCount 30 that is 24 rows, matching
            // printed lines 7 to 30.
            int[] others = new int[rowCount - 7 + 1];
            // Row 7 goes into slot 0 and row 30 into slot 23, so the array is filled with no gaps.
            for (int row = 7; row <= rowCount; row++) {
                others[row - 7] = row;
            }
            sumTable.Add(6, others);
        }
        /// <summary>
        /// 获取优惠类型代码对应的行数
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private int GetRowByType(string code) {
            // Codes "00", "01", "02", "07" and an empty code have no row of their own and give -1,
            // which EnableRow and ClearRow treat as nothing to do. Types "02" and "07" are instead
            // computed into rows 4 and 13. Row 24 is skipped in this mapping, for example "14"
            // gives 23 and "15" gives 25. Row 24 is the row listed in headEditableRows.
            switch (code) {
                case "03": return 7;
                case "04": return 8;
                case "05": return 9;
                case "06": return 10;
                case "08": return 17;
                case "09": return 18;
                case "10": return 19;
                case "11": return 20;
                case "12": return 21;
                case "13": return 22;
                case "14": return 23;
                case "15": return 25;
                case "16": return 27;
                case "17": return 29;
                default: return -1;
            }
        }
        /// <summary>
        /// 获取此控件的实例
        /// </summary>
        public static UserControlTaxDeduction Instance {
            get {
                // The first access builds the control and every later access returns that same
                // object, so other forms and this class share one set of boxes and one
                // currentType.
                if (instance == null)
                    instance = new UserControlTaxDeduction();
                return instance;
            }
        }
        /// <summary>
        /// 生成所有编辑框
        /// </summary>
        private void CreateControls() {
            // Column 1 starts at x 536 and column 2 at 536 + 140 = 676, matching the headers
            // labelR1C3 and labelR1C4. Row 1 sits at y 172 and row 30 at 172 + 29 × 23 = 839,
            // matching the label printed "30".
            int leftOrigin = 536, topOrigin = 172;
            const int rowHeight = 23;
            int row, col;
            EditBox editBox;
            for (row = 1; row <= rowCount; row++) {
                for (col = 1; col <= 2; col++) {
                    //编辑框
                    editBox = new EditBox();
                    // GetRow and GetColumn later parse the row from characters 8 and 9 of this
                    // name and the column from characters 11 and 12, so the name must keep
                    // two-digit fields at those positions.
                    editBox.Name = this.GetDefaultControlName(row, col);
                    editBox.AutoSize = false;
                    // Boxes start under the header at y 172, and each row is 23 pixels lower, so
                    // they line up with the row labels.
                    editBox.Location = new Point(leftOrigin + (col - 1) * colWidth, topOrigin);
                    editBox.Size = new Size(140, rowHeight);
                    // ReadOnlyRow returns true for every row, so every box starts read-only and
                    // listens on TextChanged. Boxes become editable only through
                    // RefreshReadOnlyStatus or EnableRow.
                    editBox.ReadOnly = ReadOnlyRow(row);
                    // Editable boxes recalculate on Validated, after the user leaves the box.
                    // Read-only boxes recalculate on TextChanged, so values set by code still
                    // propagate through the sums. DisableEditBox and EnableEditBox swap these two
                    // subscriptions.
                    if (!editBox.ReadOnly)
                        editBox.Validated += new EventHandler(editBox_Validated);
                    else
                        editBox.TextChanged += new EventHandler(editBox_Validated);
                    // Enter and Leave keep currentEditor pointing at the focused box for
                    // PostEditor.
                    editBox.Enter += new EventHandler(editBox_Enter);
                    editBox.Leave += new EventHandler(editBox_Leave);
                    this.PanelContent.Controls.Add(editBox);
                }
                // The vertical position advances once per row, after both columns of that row have
                // been placed.
                topOrigin += rowHeight;
            }
        }
        /// <summary>
        /// 根据行索引来判断此行除了合计 项，是否允许编辑
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool ReadOnlyRow(int row) {
            //全部默认只读
            return true;
        }
        /// <summary>
        /// 是否符合小型微利企业所得税减免条件
        /// </summary>
        public bool SmallEnterpriseDeduction {
            get {
                // SelectedIndex -1, 0 and 1 all pass the first test. Unlike
                // CalculateSmallEnterpriseDeduction, this property does not also require
                // UserControlSmall.Instance.MyVisible.
                return comboBoxType.SelectedIndex < 2
                    && UserControlSB056.Instance.FHXS
                    && UserControlSmall.Instance.FHXS;
            }
        }
        /// <summary>
        /// 编辑框获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBox_Enter(object sender, EventArgs e) {
            // The box is remembered so that PostEditor can push a value that was typed but not yet
            // validated.
            currentEditor = sender as EditBox;
        }
        /// <summary>
        /// 编辑框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBox_Leave(object sender, EventArgs e) {
            // In Windows Forms, Leave is raised before Validated, so by the time Validated runs
            // the reference has already been cleared.
            currentEditor = null;
        }
        private SB056Calculator calculator {
            // Every call goes to the one shared calculator instance and not to a per-control copy.
            get { return SB056Calculator.Instance; }
        }
        /// <summary>
        /// 编辑框的值改变后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBox_Validated(object sender, EventArgs e) {
            // In the Root folder the figures come from linked data, and while loading is in
            // progress values are being set by code, so recalculating at those times would
            // overwrite the loaded figures.
            if (NsrEnvironment.CurFolder == FolderType.Root) return;
            if (!this.ZenmetorControlLoaded) return;
            // Row and column come only from the control name, so any other sender is ignored.
            if (!(sender is EditBox)) return;

            string controlName = (sender as Control).Name;
            int row = GetRow(controlName);
            int column = GetColumn(controlName);

            // The calculator gets the changed cell before the sums are rebuilt, so CalculateSum
            // reads the boxes after the calculator has run.
            calculator.CalculateTaxDeductionBeginning(row, column);

            // Trace: an edit to row 9, column 2 finds row 9 in row 6's list and writes the sum of
            // rows 7 to 30 into row 6. Row 6 is read-only, so its TextChanged calls back in with
            // row 6, which finds row 1's list and writes row 1. Row 1 calls back in once more and
            // matches no list.
            CalculateSum(column, row);
            // Row 1 is the grand total that other forms read. The rows of the small-enterprise
            // group then refresh row 3, the halved-tax line.
            if (row == 1) {
                // The event is raised on that last pass, after row 1 holds its new value.
                TrigInterCalculationEvent();
            } else if (row == 2 || row == 16 || row == 24) {
                CalculateHalvedSmall(column);
            }

            // Cleared after handling, so a later PostEditor does not run this box again.
            currentEditor = null;
        }
        /// <summary>
        /// 计算合计
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        private void CalculateSum(int column, int row) {
            // A changed row updates only the first total whose source list contains it. Row 6
            // appears in row 1's list, but it is written through SetEditorValue, and since
            // read-only boxes listen on TextChanged, the change to row 6 comes back into this
            // handler and then updates row 1.
            IDictionaryEnumerator iter = sumTable.GetEnumerator();
            // Hashtable order is not fixed, but only one list can match, so the order does not
            // change the result. Rows 1 and 3 are in no list, so a change to them updates no
            // total.
            while (iter.MoveNext()) {
                int[] rows = (int[])sumTable[iter.Key];

                if (Array.IndexOf(rows, row) >= 0) {
                    //计算
                    decimal value = 0;
                    // Example: in column 1, rows 2, 4, 5 and 6 holding 100, 0, 50 and 200 give 350
                    // for row 1.
                    foreach (int rowIndex in rows)
                        value += FindControl(rowIndex, column).Value;

                    //设置
                    SetEditorValue(FindControl((int)(iter.Key), column), value);
                    // Each source row belongs to exactly one sum list, so the search can stop at
                    // the first match.
                    break;
                }
            }
        }
        /// <summary>
        /// 本期金额的税额
        /// </summary>
        public decimal Beginning {
            // Column 1 of the total row holds the current-period amount.
            get { return FindControl(1, 1).Value; }
        }
        /// <summary>
        /// 累计金额的税额
        /// </summary>
        public decimal Ending {
            // Column 2 of the total row holds the year-to-date amount.
            get { return FindControl(1, 2).Value; }
        }
        //从控件的名称中分离出ROW值
        private int GetRow(string controlName) { return int.Parse(controlName.Substring(8, 2)); }
        //从控件的名称中分离出COLUMN值
        private int GetColumn(string controlName) { return int.Parse(controlName.Substring(11, 2)); }
        /// <summary>
        /// 实现基类的抽象属性（表名称）
        /// </summary>
        public override string Title { get { return "减免所得税额明细表"; } }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelR1C1 = new System.Windows.Forms.Label();
            this.labelR1C2 = new System.Windows.Forms.Label();
            this.labelR1C3 = new System.Windows.Forms.Label();
            this.labelR1C4 = new System.Windows.Forms.Label();
            this.labelR2C1 = new System.Windows.Forms.Label();
            this.labelR2C2 = new System.Windows.Forms.Label();
            this.labelR3C1 = new System.Windows.Forms.Label();
            this.labelR3C2 = new System.Windows.Forms.Label();
            this.labelR4C1 = new System.Windows.Forms.Label();
            this.labelR4C2 = new System.Windows.Forms.Label();
            this.labelR5C1 = new System.Windows.Forms.Label();
            this.labelR5C2 = new System.Windows.Forms.Label();
            this.labelR6C1 = new System.Windows.Forms.Label();
            this.labelR6C2 = new System.Windows.Forms.Label();
            this.labelR7C1 = new System.Windows.Forms.Label();
            this.labelR7C2 = new System.Windows.Forms.Label();
            this.labelR8C1 = new System.Windows.Forms.Label();
            this.labelR8C2 = new System.Windows.Forms.Label();
            this.labelR9C1 = new System.Windows.Forms.Label();
            this.labelR9C2 = new System.Windows.Forms.Label();
            this.labelR10C1 = new System.Windows.Forms.Label();
            this.labelR10C2 = new System.Windows.Forms.Label();
            this.labelR11C1 = new System.Windows.Forms.Label();
            this.labelR11C2 = new System.Windows.Forms.Label();
            this.labelR12C1 = new System.Windows.Forms.Label();
            this.labelR12C2 = new System.Windows.Forms.Label();
            this.labelR13C1 = new System.Windows.Forms.Label();
            this.labelR13C2 = new System.Windows.Forms.Label();
            this.labelR14C1 = new System.Windows.Forms.Label();
            this.labelR14C2 = new System.Windows.Forms.Label();
            this.labelR15C1 = new System.Windows.Forms.Label();
            this.labelR15C2 = new System.Windows.Forms.Label();
            this.labelR16C1 = new System.Windows.Forms.Label();
            this.labelR16C2 = new System.Windows.Forms.Label();
            this.labelR17C1 = new System.Windows.Forms.Label();
            this.labelR17C2 = new System.Windows.Forms.Label();
            this.labelR18C1 = new System.Windows.Forms.Label();
            this.labelR18C2 = new System.Windows.Forms.Label();
            this.labelR19C1 = new System.Windows.Forms.Label();
            this.labelR19C2 = new System.Windows.Forms.Label();
            this.labelR20C1 = new System.Windows.Forms.Label();
            this.labelR20C2 = new System.Windows.Forms.Label();
            this.labelR21C1 = new System.Windows.Forms.Label();
            this.labelR21C2 = new System.Windows.Forms.Label();
            this.labelR22C1 = new System.Windows.Forms.Label();
            this.labelR22C2 = new System.Windows.Forms.Label();
            this.labelR23C1 = new System.Windows.Forms.Label();
            this.labelR23C2 = new System.Windows.Forms.Label();
            this.labelR24C1 = new System.Windows.Forms.Label();
            this.labelR24C2 = new System.Windows.Forms.Label();
            this.labelR25C1 = new System.Windows.Forms.Label();
            this.labelR25C2 = new System.Windows.Forms.Label();
            this.labelR26C1 = new System.Windows.Forms.Label();
            this.labelR26C2 = new System.Windows.Forms.Label();
            this.labelR27C1 = new System.Windows.Forms.Label();
            this.labelR27C2 = new System.Windows.Forms.Label();
            this.labelR28C1 = new System.Windows.Forms.Label();
            this.labelR28C2 = new System.Windows.Forms.Label();
            this.labelR29C1 = new System.Windows.Forms.Label();
            this.labelR29C2 = new System.Windows.Forms.Label();
            this.labelR30C1 = new System.Windows.Forms.Label();
            this.labelR30C2 = new System.Windows.Forms.Label();
            this.labelR31C1 = new System.Windows.Forms.Label();
            this.labelR31C2 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelSSQ);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.comboBoxType);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.labelR1C1);
            this.panelContent.Controls.Add(this.labelR1C2);
            this.panelContent.Controls.Add(this.labelR1C3);
            this.panelContent.Controls.Add(this.labelR1C4);
            this.panelContent.Controls.Add(this.labelR2C1);
            this.panelContent.Controls.Add(this.labelR2C2);
            this.panelContent.Controls.Add(this.labelR3C1);
            this.panelContent.Controls.Add(this.labelR3C2);
            this.panelContent.Controls.Add(this.labelR4C1);
            this.panelContent.Controls.Add(this.labelR4C2);
            this.panelContent.Controls.Add(this.labelR5C1);
            this.panelContent.Controls.Add(this.labelR5C2);
            this.panelContent.Controls.Add(this.labelR6C1);
            this.panelContent.Controls.Add(this.labelR6C2);
            this.panelContent.Controls.Add(this.labelR7C1);
            this.panelContent.Controls.Add(this.labelR7C2);
            this.panelContent.Controls.Add(this.labelR8C1);
            this.panelContent.Controls.Add(this.labelR8C2);
            this.panelContent.Controls.Add(this.labelR9C1);
            this.panelContent.Controls.Add(this.labelR9C2);
            this.panelContent.Controls.Add(this.labelR10C1);
            this.panelContent.Controls.Add(this.labelR10C2);
            this.panelContent.Controls.Add(this.labelR11C1);
            this.panelContent.Controls.Add(this.labelR11C2);
            this.panelContent.Controls.Add(this.labelR12C1);
            this.panelContent.Controls.Add(this.labelR12C2);
            this.panelContent.Controls.Add(this.labelR13C1);
            this.panelContent.Controls.Add(this.labelR13C2);
            this.panelContent.Controls.Add(this.labelR14C1);
            this.panelContent.Controls.Add(this.labelR14C2);
            this.panelContent.Controls.Add(this.labelR15C1);
            this.panelContent.Controls.Add(this.labelR15C2);
            this.panelContent.Controls.Add(this.labelR16C1);
            this.panelContent.Controls.Add(this.labelR16C2);
            this.panelContent.Controls.Add(this.labelR17C1);
            this.panelContent.Controls.Add(this.labelR17C2);
            this.panelContent.Controls.Add(this.labelR18C1);
            this.panelContent.Controls.Add(this.labelR18C2);
            this.panelContent.Controls.Add(this.labelR19C1);
            this.panelContent.Controls.Add(this.labelR19C2);
            this.panelContent.Controls.Add(this.labelR20C1);
            this.panelContent.Controls.Add(this.labelR20C2);
            this.panelContent.Controls.Add(this.labelR21C1);
            this.panelContent.Controls.Add(this.labelR21C2);
            this.panelContent.Controls.Add(this.labelR22C1);
            this.panelContent.Controls.Add(this.labelR22C2);
            this.panelContent.Controls.Add(this.labelR23C1);
            this.panelContent.Controls.Add(this.labelR23C2);
            this.panelContent.Controls.Add(this.labelR24C1);
            this.panelContent.Controls.Add(this.labelR24C2);
            this.panelContent.Controls.Add(this.labelR25C1);
            this.panelContent.Controls.Add(this.labelR25C2);
            this.panelContent.Controls.Add(this.labelR26C1);
            this.panelContent.Controls.Add(this.labelR26C2);
            this.panelContent.Controls.Add(this.labelR27C1);
            this.panelContent.Controls.Add(this.labelR27C2);
            this.panelContent.Controls.Add(this.labelR28C1);
            this.panelContent.Controls.Add(this.labelR28C2);
            this.panelContent.Controls.Add(this.labelR29C1);
            this.panelContent.Controls.Add(this.labelR29C2);
            this.panelContent.Controls.Add(this.labelR30C1);
            this.panelContent.Controls.Add(this.labelR30C2);
            this.panelContent.Controls.Add(this.labelR31C1);
            this.panelContent.Controls.Add(this.labelR31C2);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(832, 949);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(592, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(224, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = "金额单位：元（列至角分）";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(832, 64);
            this.label1.TabIndex = 12;
            this.label1.Text = "减免所得税额明细表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelR1C1
            // 
            this.labelR1C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1C1.Location = new System.Drawing.Point(16, 149);
            this.labelR1C1.Name = "labelR1C1";
            this.labelR1C1.Size = new System.Drawing.Size(48, 23);
            this.labelR1C1.TabIndex = 0;
            this.labelR1C1.Text = "行次";
            this.labelR1C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR1C2
            // 
            this.labelR1C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1C2.Location = new System.Drawing.Point(64, 149);
            this.labelR1C2.Name = "labelR1C2";
            this.labelR1C2.Size = new System.Drawing.Size(472, 23);
            this.labelR1C2.TabIndex = 1;
            this.labelR1C2.Text = "项          目";
            this.labelR1C2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR1C3
            // 
            this.labelR1C3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1C3.Location = new System.Drawing.Point(536, 149);
            this.labelR1C3.Name = "labelR1C3";
            this.labelR1C3.Size = new System.Drawing.Size(140, 23);
            this.labelR1C3.TabIndex = 2;
            this.labelR1C3.Text = "本期金额";
            this.labelR1C3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR1C4
            // 
            this.labelR1C4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1C4.Location = new System.Drawing.Point(676, 149);
            this.labelR1C4.Name = "labelR1C4";
            this.labelR1C4.Size = new System.Drawing.Size(140, 23);
            this.labelR1C4.TabIndex = 3;
            this.labelR1C4.Text = "累计金额";
            this.labelR1C4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR2C1
            // 
            this.labelR2C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR2C1.Location = new System.Drawing.Point(16, 172);
            this.labelR2C1.Name = "labelR2C1";
            this.labelR2C1.Size = new System.Drawing.Size(48, 23);
            this.labelR2C1.TabIndex = 4;
            this.labelR2C1.Text = "1";
            this.labelR2C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR2C2
            // 
            this.labelR2C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR2C2.Location = new System.Drawing.Point(64, 172);
            this.labelR2C2.Name = "labelR2C2";
            this.labelR2C2.Size = new System.Drawing.Size(472, 23);
            this.labelR2C2.TabIndex = 5;
            this.labelR2C2.Text = "合计（2行+4行+5行+6行）";
            this.labelR2C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR3C1
            // 
            this.labelR3C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR3C1.Location = new System.Drawing.Point(16, 195);
            this.labelR3C1.Name = "labelR3C1";
            this.labelR3C1.Size = new System.Drawing.Size(48, 23);
            this.labelR3C1.TabIndex = 8;
            this.labelR3C1.Text = "2";
            this.labelR3C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR3C2
            // 
            this.labelR3C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR3C2.Location = new System.Drawing.Point(64, 195);
            this.labelR3C2.Name = "labelR3C2";
            this.labelR3C2.Size = new System.Drawing.Size(472, 23);
            this.labelR3C2.TabIndex = 9;
            this.labelR3C2.Text = "一、符合条件的小型微利企业 ";
            this.labelR3C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR4C1
            // 
            this.labelR4C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR4C1.Location = new System.Drawing.Point(16, 218);
            this.labelR4C1.Name = "labelR4C1";
            this.labelR4C1.Size = new System.Drawing.Size(48, 23);
            this.labelR4C1.TabIndex = 12;
            this.labelR4C1.Text = "3";
            this.labelR4C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR4C2
            // 
            this.labelR4C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR4C2.Location = new System.Drawing.Point(64, 218);
            this.labelR4C2.Name = "labelR4C2";
            this.labelR4C2.Size = new System.Drawing.Size(472, 23);
            this.labelR4C2.TabIndex = 13;
            this.labelR4C2.Text = "    其中：减半征税";
            this.labelR4C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR5C1
            // 
            this.labelR5C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR5C1.Location = new System.Drawing.Point(16, 241);
            this.labelR5C1.Name = "labelR5C1";
            this.labelR5C1.Size = new System.Drawing.Size(48, 23);
            this.labelR5C1.TabIndex = 16;
            this.labelR5C1.Text = "4";
            this.labelR5C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR5C2
            // 
            this.labelR5C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR5C2.Location = new System.Drawing.Point(64, 241);
            this.labelR5C2.Name = "labelR5C2";
            this.labelR5C2.Size = new System.Drawing.Size(472, 23);
            this.labelR5C2.TabIndex = 17;
            this.labelR5C2.Text = "二、国家需要重点扶持的高新技术企业";
            this.labelR5C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR6C1
            // 
            this.labelR6C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR6C1.Location = new System.Drawing.Point(16, 264);
            this.labelR6C1.Name = "labelR6C1";
            this.labelR6C1.Size = new System.Drawing.Size(48, 23);
            this.labelR6C1.TabIndex = 20;
            this.labelR6C1.Text = "5";
            this.labelR6C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR6C2
            // 
            this.labelR6C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR6C2.Location = new System.Drawing.Point(64, 264);
            this.labelR6C2.Name = "labelR6C2";
            this.labelR6C2.Size = new System.Drawing.Size(472, 23);
            this.labelR6C2.TabIndex = 21;
            this.labelR6C2.Text = "三、减免地方分享所得税的民族自治地方企业";
            this.labelR6C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR7C1
            // 
            this.labelR7C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR7C1.Location = new System.Drawing.Point(16, 287);
            this.labelR7C1.Name = "labelR7C1";
            this.labelR7C1.Size = new System.Drawing.Size(48, 23);
            this.labelR7C1.TabIndex = 24;
            this.labelR7C1.Text = "6";
            this.labelR7C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR7C2
            // 
            this.labelR7C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR7C2.Location = new System.Drawing.Point(64, 287);
            this.labelR7C2.Name = "labelR7C2";
            this.labelR7C2.Size = new System.Drawing.Size(472, 23);
            this.labelR7C2.TabIndex = 25;
            this.labelR7C2.Text = "四、其他专项优惠（7行+8行+9行+…30行）";
            this.labelR7C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR8C1
            // 
            this.labelR8C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR8C1.Location = new System.Drawing.Point(16, 310);
            this.labelR8C1.Name = "labelR8C1";
            this.labelR8C1.Size = new System.Drawing.Size(48, 23);
            this.labelR8C1.TabIndex = 28;
            this.labelR8C1.Text = "7";
            this.labelR8C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR8C2
            // 
            this.labelR8C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR8C2.Location = new System.Drawing.Point(64, 310);
            this.labelR8C2.Name = "labelR8C2";
            this.labelR8C2.Size = new System.Drawing.Size(472, 23);
            this.labelR8C2.TabIndex = 29;
            this.labelR8C2.Text = "   （一）经济特区和上海浦东新区新设立的高新技术企业";
            this.labelR8C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR9C1
            // 
            this.labelR9C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR9C1.Location = new System.Drawing.Point(16, 333);
            this.labelR9C1.Name = "labelR9C1";
            this.labelR9C1.Size = new System.Drawing.Size(48, 23);
            this.labelR9C1.TabIndex = 32;
            this.labelR9C1.Text = "8";
            this.labelR9C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR9C2
            // 
            this.labelR9C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR9C2.Location = new System.Drawing.Point(64, 333);
            this.labelR9C2.Name = "labelR9C2";
            this.labelR9C2.Size = new System.Drawing.Size(472, 23);
            this.labelR9C2.TabIndex = 33;
            this.labelR9C2.Text = "   （二）经营性文化事业单位转制企业";
            this.labelR9C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR10C1
            // 
            this.labelR10C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR10C1.Location = new System.Drawing.Point(16, 356);
            this.labelR10C1.Name = "labelR10C1";
            this.labelR10C1.Size = new System.Drawing.Size(48, 23);
            this.labelR10C1.TabIndex = 36;
            this.labelR10C1.Text = "9";
            this.labelR10C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR10C2
            // 
            this.labelR10C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR10C2.Location = new System.Drawing.Point(64, 356);
            this.labelR10C2.Name = "labelR10C2";
            this.labelR10C2.Size = new System.Drawing.Size(472, 23);
            this.labelR10C2.TabIndex = 37;
            this.labelR10C2.Text = "   （三）动漫企业";
            this.labelR10C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR11C1
            // 
            this.labelR11C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR11C1.Location = new System.Drawing.Point(16, 379);
            this.labelR11C1.Name = "labelR11C1";
            this.labelR11C1.Size = new System.Drawing.Size(48, 23);
            this.labelR11C1.TabIndex = 40;
            this.labelR11C1.Text = "10";
            this.labelR11C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR11C2
            // 
            this.labelR11C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR11C2.Location = new System.Drawing.Point(64, 379);
            this.labelR11C2.Name = "labelR11C2";
            this.labelR11C2.Size = new System.Drawing.Size(472, 23);
            this.labelR11C2.TabIndex = 41;
            this.labelR11C2.Text = "   （四）受灾地区损失严重的企业";
            this.labelR11C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR12C1
            // 
            this.labelR12C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR12C1.Location = new System.Drawing.Point(16, 402);
            this.labelR12C1.Name = "labelR12C1";
            this.labelR12C1.Size = new System.Drawing.Size(48, 23);
            this.labelR12C1.TabIndex = 44;
            this.labelR12C1.Text = "11";
            this.labelR12C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR12C2
            // 
            this.labelR12C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR12C2.Location = new System.Drawing.Point(64, 402);
            this.labelR12C2.Name = "labelR12C2";
            this.labelR12C2.Size = new System.Drawing.Size(472, 23);
            this.labelR12C2.TabIndex = 45;
            this.labelR12C2.Text = "   （五）受灾地区农村信用社";
            this.labelR12C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR13C1
            // 
            this.labelR13C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR13C1.Location = new System.Drawing.Point(16, 425);
            this.labelR13C1.Name = "labelR13C1";
            this.labelR13C1.Size = new System.Drawing.Size(48, 23);
            this.labelR13C1.TabIndex = 48;
            this.labelR13C1.Text = "12";
            this.labelR13C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR13C2
            // 
            this.labelR13C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR13C2.Location = new System.Drawing.Point(64, 425);
            this.labelR13C2.Name = "labelR13C2";
            this.labelR13C2.Size = new System.Drawing.Size(472, 23);
            this.labelR13C2.TabIndex = 49;
            this.labelR13C2.Text = "   （六）受灾地区的促进就业企业";
            this.labelR13C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR14C1
            // 
            this.labelR14C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR14C1.Location = new System.Drawing.Point(16, 448);
            this.labelR14C1.Name = "labelR14C1";
            this.labelR14C1.Size = new System.Drawing.Size(48, 23);
            this.labelR14C1.TabIndex = 52;
            this.labelR14C1.Text = "13";
            this.labelR14C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR14C2
            // 
            this.labelR14C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR14C2.Location = new System.Drawing.Point(64, 448);
            this.labelR14C2.Name = "labelR14C2";
            this.labelR14C2.Size = new System.Drawing.Size(472, 23);
            this.labelR14C2.TabIndex = 53;
            this.labelR14C2.Text = "   （七）技术先进型服务企业";
            this.labelR14C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR15C1
            // 
            this.labelR15C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR15C1.Location = new System.Drawing.Point(16, 471);
            this.labelR15C1.Name = "labelR15C1";
            this.labelR15C1.Size = new System.Drawing.Size(48, 23);
            this.labelR15C1.TabIndex = 56;
            this.labelR15C1.Text = "14";
            this.labelR15C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR15C2
            // 
            this.labelR15C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR15C2.Location = new System.Drawing.Point(64, 471);
            this.labelR15C2.Name = "labelR15C2";
            this.labelR15C2.Size = new System.Drawing.Size(472, 23);
            this.labelR15C2.TabIndex = 57;
            this.labelR15C2.Text = "   （八）新疆困难地区新办企业";
            this.labelR15C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR16C1
            // 
            this.labelR16C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR16C1.Location = new System.Drawing.Point(16, 494);
            this.labelR16C1.Name = "labelR16C1";
            this.labelR16C1.Size = new System.Drawing.Size(48, 23);
            this.labelR16C1.TabIndex = 60;
            this.labelR16C1.Text = "15";
            this.labelR16C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR16C2
            // 
            this.labelR16C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR16C2.Location = new System.Drawing.Point(64, 494);
            this.labelR16C2.Name = "labelR16C2";
            this.labelR16C2.Size = new System.Drawing.Size(472, 23);
            this.labelR16C2.TabIndex = 61;
            this.labelR16C2.Text = "   （九）新疆喀什、霍尔果斯特殊经济开发区新办企业";
            this.labelR16C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR17C1
            // 
            this.labelR17C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR17C1.Location = new System.Drawing.Point(16, 517);
            this.labelR17C1.Name = "labelR17C1";
            this.labelR17C1.Size = new System.Drawing.Size(48, 23);
            this.labelR17C1.TabIndex = 64;
            this.labelR17C1.Text = "16";
            this.labelR17C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR17C2
            // 
            this.labelR17C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR17C2.Location = new System.Drawing.Point(64, 517);
            this.labelR17C2.Name = "labelR17C2";
            this.labelR17C2.Size = new System.Drawing.Size(472, 23);
            this.labelR17C2.TabIndex = 65;
            this.labelR17C2.Text = "   （十）支持和促进重点群体创业就业企业";
            this.labelR17C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR18C1
            // 
            this.labelR18C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR18C1.Location = new System.Drawing.Point(16, 540);
            this.labelR18C1.Name = "labelR18C1";
            this.labelR18C1.Size = new System.Drawing.Size(48, 23);
            this.labelR18C1.TabIndex = 68;
            this.labelR18C1.Text = "17";
            this.labelR18C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR18C2
            // 
            this.labelR18C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR18C2.Location = new System.Drawing.Point(64, 540);
            this.labelR18C2.Name = "labelR18C2";
            this.labelR18C2.Size = new System.Drawing.Size(472, 23);
            this.labelR18C2.TabIndex = 69;
            this.labelR18C2.Text = "   （十一）集成电路线宽小于0.8微米（含）的集成电路生产企业";
            this.labelR18C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR19C1
            // 
            this.labelR19C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR19C1.Location = new System.Drawing.Point(16, 563);
            this.labelR19C1.Name = "labelR19C1";
            this.labelR19C1.Size = new System.Drawing.Size(48, 23);
            this.labelR19C1.TabIndex = 72;
            this.labelR19C1.Text = "18";
            this.labelR19C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR19C2
            // 
            this.labelR19C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR19C2.Location = new System.Drawing.Point(64, 563);
            this.labelR19C2.Name = "labelR19C2";
            this.labelR19C2.Size = new System.Drawing.Size(472, 23);
            this.labelR19C2.TabIndex = 73;
            this.labelR19C2.Text = "   （十二）集成电路线宽小于0.25微米的集成电路生产企业";
            this.labelR19C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR20C1
            // 
            this.labelR20C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR20C1.Location = new System.Drawing.Point(16, 586);
            this.labelR20C1.Name = "labelR20C1";
            this.labelR20C1.Size = new System.Drawing.Size(48, 23);
            this.labelR20C1.TabIndex = 76;
            this.labelR20C1.Text = "19";
            this.labelR20C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR20C2
            // 
            this.labelR20C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR20C2.Location = new System.Drawing.Point(64, 586);
            this.labelR20C2.Name = "labelR20C2";
            this.labelR20C2.Size = new System.Drawing.Size(472, 23);
            this.labelR20C2.TabIndex = 77;
            this.labelR20C2.Text = "   （十三）投资额超过80亿元人民币的集成电路生产企业";
            this.labelR20C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR21C1
            // 
            this.labelR21C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR21C1.Location = new System.Drawing.Point(16, 609);
            this.labelR21C1.Name = "labelR21C1";
            this.labelR21C1.Size = new System.Drawing.Size(48, 23);
            this.labelR21C1.TabIndex = 80;
            this.labelR21C1.Text = "20";
            this.labelR21C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR21C2
            // 
            this.labelR21C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR21C2.Location = new System.Drawing.Point(64, 609);
            this.labelR21C2.Name = "labelR21C2";
            this.labelR21C2.Size = new System.Drawing.Size(472, 23);
            this.labelR21C2.TabIndex = 81;
            this.labelR21C2.Text = "   （十四）新办集成电路设计企业";
            this.labelR21C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR22C1
            // 
            this.labelR22C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR22C1.Location = new System.Drawing.Point(16, 632);
            this.labelR22C1.Name = "labelR22C1";
            this.labelR22C1.Size = new System.Drawing.Size(48, 23);
            this.labelR22C1.TabIndex = 84;
            this.labelR22C1.Text = "21";
            this.labelR22C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR22C2
            // 
            this.labelR22C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR22C2.Location = new System.Drawing.Point(64, 632);
            this.labelR22C2.Name = "labelR22C2";
            this.labelR22C2.Size = new System.Drawing.Size(472, 23);
            this.labelR22C2.TabIndex = 85;
            this.labelR22C2.Text = "   （十五）国家规划布局内重点集成电路设计企业";
            this.labelR22C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR23C1
            // 
            this.labelR23C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR23C1.Location = new System.Drawing.Point(16, 655);
            this.labelR23C1.Name = "labelR23C1";
            this.labelR23C1.Size = new System.Drawing.Size(48, 23);
            this.labelR23C1.TabIndex = 88;
            this.labelR23C1.Text = "22";
            this.labelR23C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR23C2
            // 
            this.labelR23C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR23C2.Location = new System.Drawing.Point(64, 655);
            this.labelR23C2.Name = "labelR23C2";
            this.labelR23C2.Size = new System.Drawing.Size(472, 23);
            this.labelR23C2.TabIndex = 89;
            this.labelR23C2.Text = "   （十六）符合条件的软件企业";
            this.labelR23C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR24C1
            // 
            this.labelR24C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR24C1.Location = new System.Drawing.Point(16, 678);
            this.labelR24C1.Name = "labelR24C1";
            this.labelR24C1.Size = new System.Drawing.Size(48, 23);
            this.labelR24C1.TabIndex = 92;
            this.labelR24C1.Text = "23";
            this.labelR24C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR24C2
            // 
            this.labelR24C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR24C2.Location = new System.Drawing.Point(64, 678);
            this.labelR24C2.Name = "labelR24C2";
            this.labelR24C2.Size = new System.Drawing.Size(472, 23);
            this.labelR24C2.TabIndex = 93;
            this.labelR24C2.Text = "   （十七）国家规划布局内重点软件企业";
            this.labelR24C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR25C1
            // 
            this.labelR25C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR25C1.Location = new System.Drawing.Point(16, 701);
            this.labelR25C1.Name = "labelR25C1";
            this.labelR25C1.Size = new System.Drawing.Size(48, 23);
            this.labelR25C1.TabIndex = 96;
            this.labelR25C1.Text = "24";
            this.labelR25C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR25C2
            // 
            this.labelR25C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR25C2.Location = new System.Drawing.Point(64, 701);
            this.labelR25C2.Name = "labelR25C2";
            this.labelR25C2.Size = new System.Drawing.Size(472, 23);
            this.labelR25C2.TabIndex = 97;
            this.labelR25C2.Text = "   （十八）设在西部地区的鼓励类产业企业";
            this.labelR25C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR26C1
            // 
            this.labelR26C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR26C1.Location = new System.Drawing.Point(16, 724);
            this.labelR26C1.Name = "labelR26C1";
            this.labelR26C1.Size = new System.Drawing.Size(48, 23);
            this.labelR26C1.TabIndex = 100;
            this.labelR26C1.Text = "25";
            this.labelR26C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR26C2
            // 
            this.labelR26C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR26C2.Location = new System.Drawing.Point(64, 724);
            this.labelR26C2.Name = "labelR26C2";
            this.labelR26C2.Size = new System.Drawing.Size(472, 23);
            this.labelR26C2.TabIndex = 101;
            this.labelR26C2.Text = "   （十九）符合条件的生产和装配伤残人员专门用品企业";
            this.labelR26C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR27C1
            // 
            this.labelR27C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR27C1.Location = new System.Drawing.Point(16, 747);
            this.labelR27C1.Name = "labelR27C1";
            this.labelR27C1.Size = new System.Drawing.Size(48, 23);
            this.labelR27C1.TabIndex = 104;
            this.labelR27C1.Text = "26";
            this.labelR27C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR27C2
            // 
            this.labelR27C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR27C2.Location = new System.Drawing.Point(64, 747);
            this.labelR27C2.Name = "labelR27C2";
            this.labelR27C2.Size = new System.Drawing.Size(472, 23);
            this.labelR27C2.TabIndex = 105;
            this.labelR27C2.Text = "   （二十）中关村国家自主创新示范区从事文化产业支撑技术等领域的高新技术企业";
            this.labelR27C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR28C1
            // 
            this.labelR28C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR28C1.Location = new System.Drawing.Point(16, 770);
            this.labelR28C1.Name = "labelR28C1";
            this.labelR28C1.Size = new System.Drawing.Size(48, 23);
            this.labelR28C1.TabIndex = 108;
            this.labelR28C1.Text = "27";
            this.labelR28C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR28C2
            // 
            this.labelR28C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR28C2.Location = new System.Drawing.Point(64, 770);
            this.labelR28C2.Name = "labelR28C2";
            this.labelR28C2.Size = new System.Drawing.Size(472, 23);
            this.labelR28C2.TabIndex = 109;
            this.labelR28C2.Text = "   （二十一）享受过渡期税收优惠企业";
            this.labelR28C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR29C1
            // 
            this.labelR29C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR29C1.Location = new System.Drawing.Point(16, 793);
            this.labelR29C1.Name = "labelR29C1";
            this.labelR29C1.Size = new System.Drawing.Size(48, 23);
            this.labelR29C1.TabIndex = 112;
            this.labelR29C1.Text = "28";
            this.labelR29C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR29C2
            // 
            this.labelR29C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR29C2.Location = new System.Drawing.Point(64, 793);
            this.labelR29C2.Name = "labelR29C2";
            this.labelR29C2.Size = new System.Drawing.Size(472, 23);
            this.labelR29C2.TabIndex = 113;
            this.labelR29C2.Text = "   （二十二）横琴新区、平潭综合实验区和前海深港现代化服务业合作区企业";
            this.labelR29C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR30C1
            // 
            this.labelR30C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR30C1.Location = new System.Drawing.Point(16, 816);
            this.labelR30C1.Name = "labelR30C1";
            this.labelR30C1.Size = new System.Drawing.Size(48, 23);
            this.labelR30C1.TabIndex = 116;
            this.labelR30C1.Text = "29";
            this.labelR30C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR30C2
            // 
            this.labelR30C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR30C2.Location = new System.Drawing.Point(64, 816);
            this.labelR30C2.Name = "labelR30C2";
            this.labelR30C2.Size = new System.Drawing.Size(472, 23);
            this.labelR30C2.TabIndex = 117;
            this.labelR30C2.Text = "   （二十三）其他1：";
            this.labelR30C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelR31C1
            // 
            this.labelR31C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR31C1.Location = new System.Drawing.Point(16, 839);
            this.labelR31C1.Name = "labelR31C1";
            this.labelR31C1.Size = new System.Drawing.Size(48, 23);
            this.labelR31C1.TabIndex = 120;
            this.labelR31C1.Text = "30";
            this.labelR31C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR31C2
            // 
            this.labelR31C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR31C2.Location = new System.Drawing.Point(64, 839);
            this.labelR31C2.Name = "labelR31C2";
            this.labelR31C2.Size = new System.Drawing.Size(472, 23);
            this.labelR31C2.TabIndex = 121;
            this.labelR31C2.Text = "   （二十四）其他2：";
            this.labelR31C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new System.Drawing.Point(88, 862);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(728, 70);
            this.labelCASignContent.TabIndex = 2164;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 862);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(72, 70);
            this.labelCASignTitle.TabIndex = 2163;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(88, 120);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(336, 20);
            this.comboBoxType.TabIndex = 2165;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 2166;
            this.label2.Text = "减免项目";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.ForeColor = System.Drawing.Color.Navy;
            this.labelNSRSBH.Location = new System.Drawing.Point(128, 96);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(144, 16);
            this.labelNSRSBH.TabIndex = 2168;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 2167;
            this.label3.Text = "纳税人识别号：";
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.ForeColor = System.Drawing.Color.Navy;
            this.labelNSRMC.Location = new System.Drawing.Point(408, 96);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(408, 16);
            this.labelNSRMC.TabIndex = 2170;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(296, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 2169;
            this.label4.Text = "纳税人名称：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSSQ.Location = new System.Drawing.Point(0, 64);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(832, 23);
            this.labelSSQ.TabIndex = 2171;
            this.labelSSQ.Text = "税款所属期间";
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UserControlTaxDeduction
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlTaxDeduction";
            this.Size = new System.Drawing.Size(856, 975);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private SB056Helper helper{
            get{
                // The parent's Helper must be an SB056Helper. With any other type the cast yields
                // null and the callers that use helper fail.
                return this.ParentSbxmBase.Helper as SB056Helper;            
            }
        }
        private UserControlSB056 reportMain {
            // The main form supplies the profits and the tax ceilings that this table computes
            // from and checks against.
            get { return UserControlSB056.Instance; }
        }
        private void CalculateSmallEnterpriseDeduction() {
            decimal value = 0;
            // An index below 2 means nothing has been chosen or item 00 is chosen. Every condition
            // must hold, or else row 2 is set to 0.
            if(comboBoxType.SelectedIndex < 2 
                && UserControlSB056.Instance.FHXS
                && UserControlSmall.Instance.MyVisible
                && UserControlSmall.Instance.FHXS) {
                // The amount comes from the main form's NetProfit and is written to column 2, the
                // year-to-date column of row 2.
                value = helper.CalculateSmallEnterpriseDeduction(UserControlSB056.Instance.NetProfit);
            }
            SetEditorValue(this.FindControl(2, 2), value);
        }
        private void CalculateAccuredSmall() {
            decimal value = FindControl(2, 2).Value;
            // Subtracts the figure already declared in earlier periods from the year-to-date
            // amount and floors the result at 0. For example, 8000 year-to-date less 5000 gives
            // 3000 for this period.
            if(reportMain.LJSXmlDoc != null) {
                // The XPath takes the first LJJE element whose LB child has the text '0', then its
                // SQLJXXWLQYJMSDSE child. decimal.Parse throws when that text is not a number.
                XmlNode node = reportMain.LJSXmlDoc.DocumentElement.SelectSingleNode("LJJE[LB='0']/SQLJXXWLQYJMSDSE");
                if (node != null)
                    value -= decimal.Parse(node.InnerText);
            }
            if (value < 0)
                value = 0;

            SetEditorValue(this.FindControl(2, 1), value);            
        }
        private void CalculateHalvedSmall(int column) {
            decimal value = 0;
            decimal profit = UserControlSB056.Instance.NetProfit;
            // Both columns test against NetProfit, whichever column is being filled.
            decimal smallFHXSDSE = FindControl(2, column).Value;
            // Row 3 copies row 2 only when both row 2 and the net profit are positive. Otherwise
            // it is 0.
            if (smallFHXSDSE > 0 && profit > 0) {
                // Example: row 2 holding 3000 with a profit of 10000 puts 3000 in row 3, and a
                // profit of 0 puts 0. Row 3 is in no sum list, so it never adds to row 1 a second
                // time.
                value = smallFHXSDSE;
            }
            SetEditorValue(this.FindControl(3, column), value);
        }
        private void CalculateHighTech() {
            // The parameterless overload fills only column 2.
            CalculateHighTech(2);
        }
        private void CalculateHighTech(int column) {
            decimal profit = column == 1 ? reportMain.AccruedNetProfit:
                reportMain.NetProfit;
            // Column 2 gets 10% of the profit. For example, a profit of 50000 gives 5000. Column 1
            // gets the whole accrued profit. The amount is 0 when the profit is negative or
            // another type is selected.
            decimal value = (profit < 0 || currentType != "02") ? 0 :
                (column == 1 ? profit:  0.1M * profit);
            // Row 4 is in row 1's list, so this value reaches the total through the TextChanged
            // chain.
            SetEditorValue(this.FindControl(4, column), value);
        }
        private void CalculateTechnologicallyAdvancedService() {
            CalculateTechnologicallyAdvancedService(2);
        }
        private void CalculateTechnologicallyAdvancedService(int column) {
            decimal profit = column == 1 ? reportMain.AccruedNetProfit:
                reportMain.NetProfit;
            // Same rule as the high-tech row, applied to row 13 and type "07".
            decimal value = (profit < 0 || currentType != "07") ? 0 :
                (column == 1 ? profit:  0.1M * profit);
            // Row 13 is in row 6's list, so a change here moves row 6 and then row 1.
            SetEditorValue(this.FindControl(13, column), value);
        }
        /// <summary>
        /// Row 2 is set first because the halved-tax row is derived from it.
        /// </summary>
        public void CalculateReference() {
            CalculateSmallEnterpriseDeduction();
            CalculateHalvedSmall(2);
            // Column 1 reads row 2, column 1, which this method does not itself recompute.
            CalculateHalvedSmall(1);
            // Only column 2 of rows 4 and 13 is recomputed here.
            CalculateHighTech();
            CalculateTechnologicallyAdvancedService();
        }
        /// <summary>
        /// 将指定行的本期金额和当前取消掉，不计入合计
        /// </summary>
        /// <param name="row"></param>
        private void ClearRow(int row) {
            if (row == -1) return;
            // The box is switched to TextChanged before it is zeroed. The zero then raises the
            // handler and the totals drop the old amount. An editable box listens only on
            // Validated and would not react to a value set by code.
            DisableEditBox(FindControl(row, 2));
            SetEditorValue(this.FindControl(row, 1), 0);
            SetEditorValue(this.FindControl(row, 2), 0);
        }
        private void EnableRow(int row) {
            if (row == -1) return;
            // Only column 2 is opened for input. Column 1 stays read-only.
            EnableEditBox(FindControl(row, 2));
        }
        //设置编辑框是否只读
        private void SetEditBoxReadOnly(EditBox editBox, bool readOnly) {
            // Returning early keeps the handlers from piling up. Calling DisableEditBox twice
            // would add TextChanged a second time.
            if (editBox.ReadOnly == readOnly) return;
            if (readOnly) DisableEditBox(editBox);
            else EnableEditBox(editBox);
        }
        private void DisableEditBox(EditBox editBox) {
            editBox.ReadOnly = true;
            // Unsubscribing and subscribing go together, so a box is never hooked to both events
            // and never fires twice for one change.
            editBox.Validated -= new EventHandler(editBox_Validated);
            editBox.TextChanged += new EventHandler(editBox_Validated);
            this.SetEditControlBackColor(editBox);
        }
        private void EnableEditBox(EditBox editBox) {
            editBox.ReadOnly = false;
            editBox.Validated += new EventHandler(editBox_Validated);
            editBox.TextChanged -= new EventHandler(editBox_Validated);
            this.SetEditControlBackColor(editBox);
        }
        private void SaveTypeSelection() {
            // currentType is the two-digit prefix of the combo text, for example "07" for "07
            // ...". It is empty only while nothing is selected.
            this.currentType = comboBoxType.Text != null && comboBoxType.Text.Length > 0 ?
                comboBoxType.Text.Substring(0, 2) : string.Empty;
        }
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e) {
            // The handler exits before currentType is saved, so a selection made here leaves
            // currentType and the rows unchanged.
            if (NsrEnvironment.CurFolder == FolderType.Root) return; //票表联动引起的。
            //在控件装载期间，listbox的selectedindex是由程序设置的，所以如果此时不理睬，则程序装载数据时紊乱
            int oldRow = GetRowByType(this.currentType);
            // oldRow has to be read before this call, because the call overwrites currentType.
            this.SaveTypeSelection(); //保存当前选择，不保存没法查找对应的EditBox                            
            int newRow = GetRowByType(this.currentType);
            // The new row is opened before CalculateReference, which reads currentType to decide
            // rows 4 and 13.
            this.EnableRow(newRow);             
            // Trace: going from "02" to "07", both codes map to -1, so the method returns after
            // this call. That call has already zeroed row 4 and set row 13 to 10% of NetProfit.
            // Going from "03" to "04" opens row 8 and clears row 7.
            this.CalculateReference(); //重新计算各个参考值
            // When the type has not changed, the row is not cleared, so the user's entered amounts
            // survive a reselection of the same item.
            if (oldRow == newRow) return; //如果之前就是此修改，则没有必要继续刷新，避免数据初始化未完成就开始重新计算
            // Only the second column is made read-only, but both columns are zeroed, so the old
            // item's amounts drop out of the totals.
            this.ClearRow(oldRow);    
        }
        public override void LoadZenmetorData() {
            // Resetting the flag here makes editBox_Validated return early until
            // LoadZenmetorControl finishes and sets it back.
            this.ZenmetorControlLoaded = false;
        }
        private void LoadSSQ() {
            // The month and day are written without leading zeros, and the two dates are joined as
            // start to end.
            this.labelSSQ.Text = SSQS.ToString("yyyy年M月d日") + " 至 "
                + SSQZ.ToString("yyyy年M月d日");
        }
        private void LoadHD2Control() {
            // The Current folder shows the taxpayer's basic information. Other folders show the
            // head of the loaded report.
            labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
            labelNSRMC.Text = NsrBasicInfor.Nsrmc;
        }
        private void LoadReport2Control(QysdsydnssbA report){
            labelNSRSBH.Text = report.Head.NSRSBH;
            labelNSRMC.Text = report.Head.NSRMC;
        }
        public override void LoadZenmetorControl() {
            base.LoadZenmetorControl();
            // When ZenmetorData is not a QysdsydnssbA, qysd is null and every box is loaded with
            // 0.
            QysdsydnssbA qysd = ZenmetorData as QysdsydnssbA;
            
            comboBoxType.SelectedIndexChanged -= new EventHandler(comboBoxType_SelectedIndexChanged);
            // The saved deduction code is taken as the combo index, because
            // InitialDeductionTypeList prefixes each item with its zero-padded index. An empty
            // code selects index 0. The handler is detached around this assignment so the load
            // does not enable or clear rows and recalculate before the data is in place.
            comboBoxType.SelectedIndex = qysd != null && qysd.Body.TaxDeduction != null 
                && qysd.Body.TaxDeduction.TaxDeductionRows[0].DeductionCode.Length > 0 ?
                int.Parse(qysd.Body.TaxDeduction.TaxDeductionRows[0].DeductionCode):0;
            comboBoxType.SelectedIndexChanged += new EventHandler(comboBoxType_SelectedIndexChanged);
            //保存刷新了comboboxType以后的当前类型，以供表间计算使用。
            this.SaveTypeSelection();
            for (int column = 1; column <= 2; column++) {
                for (int row = 1; row <= rowCount; row++) {
                    // The read-only state is set before the value. Values set on read-only boxes
                    // raise TextChanged, but the handler returns because ZenmetorControlLoaded is
                    // still false.
                    this.RefreshReadOnlyStatus(row, column);                    
                    //给编辑框赋值
                    if (qysd != null && qysd.Body.TaxDeduction != null) {
                        // Each row maps to a field of TaxDeductionRow named by
                        // SB056Helper.TaxDeductionFields[row - 1], so that array must hold at
                        // least rowCount names and match row order. Stored row 0 holds the
                        // current-period figures and row 1 the year-to-date figures.
                        object o = typeof(TaxDeductionRow).InvokeMember(SB056Helper.TaxDeductionFields[row - 1],
                            System.Reflection.BindingFlags.Public
                            | System.Reflection.BindingFlags.Instance
                            | System.Reflection.BindingFlags.GetField,
                            null, qysd.Body.TaxDeduction.TaxDeductionRows[column - 1], null);
                        // The field value is turned into text and parsed, the reverse of how Save
                        // stores it.
                        SetEditorValue(FindControl(row, column), decimal.Parse(o.ToString()));
                    } else {
                        SetEditorValue(FindControl(row, column), 0);
                    }
                }
            }
            // In folders other than Current, qysd is passed on as it is.
            if(NsrEnvironment.CurFolder == FolderType.Current) this.LoadHD2Control();
            else this.LoadReport2Control(qysd);
            
            this.LoadSSQ();
            this.SetEditControlBackColor();
            // The flag is set last, so only edits made after the load trigger recalculation.
            this.ZenmetorControlLoaded = true;
        }
        /// <summary>
        /// 刷新EditBox的只读状态
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void RefreshReadOnlyStatus(int row, int column) {
            // In Current every box is set again, and the first column always stays read-only. In
            // other folders the read-only state is left as it is.
            bool readOnly = NsrEnvironment.CurFolder == FolderType.Root; //票表联动的，则内部只读
            if (NsrEnvironment.CurFolder == FolderType.Current) {
                // For the second column, rows listed in headEditableRows are editable when
                // helper.ZJG is set, and so is the row of the chosen deduction type.
                if (helper.ZJG && Array.IndexOf(headEditableRows, row) >= 0) readOnly = false;
                else if (row == GetRowByType(currentType)) readOnly = false;
                else readOnly = ReadOnlyRow(row);
                // Example: in Current, with ZJG set and type "03", column 2 of rows 24 and 7 is
                // editable and every other box is read-only. All of column 1 is read-only.
                if (column == 1) readOnly = true;
                // Going through SetEditBoxReadOnly skips boxes already in the wanted state, so
                // repeated loads do not add handlers again.
                SetEditBoxReadOnly(FindControl(row, column), readOnly);
            }
        }
        public override void Save(object sender) {
            QysdsydnssbA qysd = sender as QysdsydnssbA;
            // Save replaces the whole deduction section. Both the current-period row and the
            // year-to-date row carry the same code.
            qysd.Body.TaxDeduction = new TaxDeduction();
            qysd.Body.TaxDeduction.DataHead = new FBDataHead();
            // The form code comes from XSLKey, which is "FB122" in this control.
            qysd.Body.TaxDeduction.DataHead.FBDM = XSLKey;
            qysd.Body.TaxDeduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            qysd.Body.TaxDeduction.DataHead.SKSSQ = "";
            // The fill-in date is written as eight digits, year then month then day.
            qysd.Body.TaxDeduction.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Index 0 holds column 1 and index 1 holds column 2, the same mapping
            // LoadZenmetorControl uses when reading.
            qysd.Body.TaxDeduction.TaxDeductionRows = new TaxDeductionRow[2];

            for (int column = 1; column <= 2; column++) {
                qysd.Body.TaxDeduction.TaxDeductionRows[column - 1] = new TaxDeductionRow();
                //类型：1-本期 0-累计
                qysd.Body.TaxDeduction.TaxDeductionRows[column - 1].Type = column == 1 ? "1":"0";
                // Round trip: saving "07" and loading it gives int.Parse("07") = 7, which selects
                // the item "07 ..." and restores currentType "07". An empty code loads as index 0.
                qysd.Body.TaxDeduction.TaxDeductionRows[column - 1].DeductionCode = this.currentType;
                for (int row = 1; row <= rowCount; row++) {
                    // Writes the same fields by reflection as the load loop reads them. Values are
                    // stored as strings from decimal.ToString(), and LoadZenmetorControl reads them
                    // back with decimal.Parse.
                    typeof(TaxDeductionRow)
                        .InvokeMember(SB056Helper.TaxDeductionFields[row - 1], 
                            System.Reflection.BindingFlags.Public
                            | System.Reflection.BindingFlags.Instance
                            | System.Reflection.BindingFlags.SetField,
                            null, qysd.Body.TaxDeduction.TaxDeductionRows[column - 1],
                            new object[] { FindControl(row,column).Value.ToString() });
                }
            }
        }
        /// <summary>
        /// Flushes the box that still has focus, because its Validated event has not fired yet when
        /// a save starts.
        /// </summary>
        public override void PostEditor() {
            // Read-only boxes already recalculate on TextChanged, so only an editable focused box
            // can hold an amount that has not been processed.
            if (this.currentEditor != null && !currentEditor.ReadOnly)
                editBox_Validated(currentEditor, null);
        }
        /// <summary>
        /// 检查编辑框中的数据
        /// </summary>
        /// <returns></returns>
        public bool Check() {
            //对于数值的检查应该比较严格
            if (FindControl(1, 2).Value > reportMain.EndingTax) {
                // The year-to-date total in row 1 is checked against the main form's EndingTax
                // before any single box.
                MessageBox.Show(this, this.Title + "第1行减免税合计不得超过主表第11行应纳所得税额！",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Labels in the same panel are skipped by the type test. The first failing box ends
            // the check with false.
            foreach (Control c in this.PanelContent.Controls) {
                if (c is EditBox) {

                    EditBox editBox = c as EditBox;
                    // Read-only cells are set by calculation and are not checked here.
                    if (editBox.ReadOnly) continue;
                    int row = this.GetRow(c.Name);
                    int column = this.GetColumn(c.Name);

                    // Because ReadOnlyRow returns true, only boxes opened by RefreshReadOnlyStatus
                    // or EnableRow get here.
                    if (editBox.Value < 0) {
                        MessageBox.Show(this, this.Title + "第" + row.ToString() + "行"
                            + (column == 1 ? "本期" : "累计") + "金额不能为负数！", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Column 1 is bounded by BeginningTax and column 2 by EndingTax. For example,
                    // 12000 in column 2 against an EndingTax of 10000 shows the message and
                    // returns false.
                    if (editBox.Value > (column == 1 ? reportMain.BeginningTax : reportMain.EndingTax)) {
                        MessageBox.Show(this, this.Title + "第" + row 
                            + "行，所填报的金额不超过主表的11行应纳所得税额！", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 实现CA签名基类抽象方法，签名控件
        /// </summary>
        protected override Label caLabel {
            // The electronic signature text is shown in the box under the grid.
            get { return this.labelCASignContent; }
        }
        /// <summary>
        /// 实现CA签名基类抽象属性，控件初始位置
        /// </summary>
        public override Point CALocation {
            // The fixed starting point returned for the signature.
            get { return new Point(16, 8); }
        }
        /// <summary>
        /// 实现CA签名基类抽象属性，指刷新的基准控件
        /// </summary>
        protected override Control caRefreshControl {
            // The top-left header label is returned as the reference control.
            get { return this.labelR1C1; }
        }
        /// <summary>
        /// 建立XSD文件中对应XSL文件的版本号
        /// </summary>
        protected override string XslVersion {
            // The XSL version string is fixed at "1.0".
            get { return "1.0"; }
        }

        /// <summary>
        /// XSD文件中对应XSL文件的附表代码
        /// </summary>
        protected override string XSLKey {
            // Save also writes this key into the section head as FBDM.
            get { return "FB122"; }
        }
        /// <summary>
        /// Each designer label is named by its place in the grid. The label row labelR(n) lines up
        /// with box row n - 1, for example labelR2 holds the printed "1" at y 172, which is the y
        /// of box row 1.
        /// </summary>
        private System.Windows.Forms.Label labelR3C2;
        private System.Windows.Forms.Label labelR2C2;
        private System.Windows.Forms.Label labelR4C2;
        private System.Windows.Forms.Label labelR5C2;
        private System.Windows.Forms.Label labelR6C2;
        private System.Windows.Forms.Label labelR7C2;
        private System.Windows.Forms.Label labelR3C1;
        private System.Windows.Forms.Label labelR4C1;
        private System.Windows.Forms.Label labelR5C1;
        private System.Windows.Forms.Label labelR6C1;
        private System.Windows.Forms.Label labelR7C1;
        private System.Windows.Forms.Label labelR2C1;
        private System.Windows.Forms.Label labelR1C3;
        private System.Windows.Forms.Label labelR1C4;
        private System.Windows.Forms.Label labelR1C2;
        private System.Windows.Forms.Label labelR1C1;
        private System.Windows.Forms.Label labelR13C2;
        private System.Windows.Forms.Label labelR12C2;
        private System.Windows.Forms.Label labelR11C2;
        private System.Windows.Forms.Label labelR10C2;
        private System.Windows.Forms.Label labelR9C2;
        private System.Windows.Forms.Label labelR8C2;
        private System.Windows.Forms.Label labelR13C1;
        private System.Windows.Forms.Label labelR12C1;
        private System.Windows.Forms.Label labelR11C1;
        private System.Windows.Forms.Label labelR10C1;
        private System.Windows.Forms.Label labelR9C1;
        private System.Windows.Forms.Label labelR8C1;
        private System.Windows.Forms.Label labelR20C2;
        private System.Windows.Forms.Label labelR19C2;
        private System.Windows.Forms.Label labelR18C2;
        private System.Windows.Forms.Label labelR17C2;
        private System.Windows.Forms.Label labelR16C2;
        private System.Windows.Forms.Label labelR15C2;
        private System.Windows.Forms.Label labelR14C2;
        private System.Windows.Forms.Label labelR20C1;
        private System.Windows.Forms.Label labelR19C1;
        private System.Windows.Forms.Label labelR18C1;
        private System.Windows.Forms.Label labelR17C1;
        private System.Windows.Forms.Label labelR16C1;
        private System.Windows.Forms.Label labelR15C1;
        private System.Windows.Forms.Label labelR14C1;
        private System.Windows.Forms.Label labelR27C2;
        private System.Windows.Forms.Label labelR26C2;
        private System.Windows.Forms.Label labelR25C2;
        private System.Windows.Forms.Label labelR24C2;
        private System.Windows.Forms.Label labelR23C2;
        private System.Windows.Forms.Label labelR22C2;
        private System.Windows.Forms.Label labelR21C2;
        private System.Windows.Forms.Label labelR27C1;
        private System.Windows.Forms.Label labelR26C1;
        private System.Windows.Forms.Label labelR25C1;
        private System.Windows.Forms.Label labelR24C1;
        private System.Windows.Forms.Label labelR23C1;
        private System.Windows.Forms.Label labelR22C1;
        private System.Windows.Forms.Label labelR21C1;
        private System.Windows.Forms.Label labelR31C2;
        private System.Windows.Forms.Label labelR30C2;
        private System.Windows.Forms.Label labelR29C2;
        private System.Windows.Forms.Label labelR28C2;
        private System.Windows.Forms.Label labelR31C1;
        private System.Windows.Forms.Label labelR30C1;
        private System.Windows.Forms.Label labelR29C1;
        private System.Windows.Forms.Label labelR28C1;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// Its item order sets the index that becomes the saved deduction code.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelNSRSBH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelNSRMC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelSSQ;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        //用于实现全局访问
        private static UserControlTaxDeduction instance = null;
    }
}
