/*
 * Builds a report screen with a DevExpress grid below that lists exempted persons, each with a
 * deduction code and amount, and a summary table above, built in code, that counts those people
 * and adds up their amounts per code. The constructor creates 23 summary rows. LoadZenmetorControl
 * fills the grid and header fields from the stored report object and then runs CalculateSum. Each
 * grid edit raises CellValueChanged, which sets a row index and, for code or amount edits, reruns
 * CalculateSum. That rebuilds otherList, resizes the "other" block through UpdateOtherRows and
 * refreshes check boxes and totals. Save reads the summary cells back by control name and copies
 * the grid's data table into detail rows, so PostEditor should run before it to commit a pending
 * edit.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB140
{
	/// <summary>
	/// Filing screen with a fixed summary table above and an editable grid of exempted persons
	/// below. Rows 1-14 are fixed items, rows 15-20 are tax-treaty items, and rows 21 onward are
	/// "other" items. The "other" block grows past 3 rows when more distinct other codes appear in
	/// the grid.
	/// </summary>
	public class UserControlFB140 : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		/// <summary>
		/// These controls are created by the designer. CreateControls reads the Left and Width of
		/// labelCheck, labelDeduction, labelIndex, labelCountColumn and labelTaxColumn to line up
		/// the rows it builds.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelSSQ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelR1C1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

		/// <summary>
		/// dataSet1 holds two tables. TableIDType feeds the ID type lookup editor. TableDeduction
		/// is the grid's data source, which Check and Save read directly with Select instead of
		/// through the view.
		/// </summary>
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTableIDType;
		private System.Data.DataTable dataTableDeduction;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private Panel panelMaster;
		private Panel panelDetail;
		private Label labelIndex;
		private Label labelDeduction;
		private Label labelCheck;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private System.Windows.Forms.Label labelBottom;
		private System.Windows.Forms.Label labelMasterLeft;
		private Label labelTaxColumn;
		private Label labelCountColumn;
		private Label labelTax;
		private Label labelCount;
		private Label labelCASignContent;
		private Label labelCASignTitle;

        
        /// <summary>
        /// This is the designer component container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 固定行数量（所有行 - 税收协定 - 其他）
        /// </summary>
        private const int baseDeductionRowCount = 14;
        /// <summary>
        /// 税收协定项目数量
        /// </summary>
        private const int agreementRowCount = 6;
        /// <summary>
        /// 固定其他行数量
        /// </summary>
        private const int baseOtherRowCount = 3;
        /// <summary>
        /// 总行数（固定行 + 税收协定 + 固定其他）
        /// </summary>
        private const int rowCount = baseDeductionRowCount + agreementRowCount + baseOtherRowCount;
        /// <summary>
        /// Every row built in code is this tall, so row n sits at top + (n - 1) * rowHeight. For
        /// example, row 23 starts at 109 + 22 * 23 = 615 and ends at 638, which is where the
        /// designer places the total row.
        /// </summary>
        private const int rowHeight = 23;
        /// <summary>
        /// This is the Y coordinate of summary row 1, directly under the 23-pixel header labels
        /// placed at 86.
        /// </summary>
        private const int top = 109;

        #region 自定义控件名称
        /// <summary>
        /// The row number is appended to these prefixes to name the per-row controls. The Get*Label
        /// and GetDeductionNameBox lookups find controls by that exact name. UpdateOtherRows parses
        /// the number back out, so any rename must keep prefix + row number.
        /// </summary>
        private const string deductionControlPrefix = "textBoxRow";
        private const string countControlPrefix = "labelCount";
        private const string taxControlPrefix = "labelTax";
        #endregion

        #region 标签及文本框
        /// <summary>
        /// This is row 21's check box, shared by every "other" row. UpdateOtherHeight stretches it
        /// so it always covers the whole "other" block.
        /// </summary>
        private MyCheckLabel checkLabelOthers = null;
        /// <summary>
        /// This is the vertical "other" group label. Its Right edge is where appended "other" rows
        /// start, and its Bottom is where UpdateOtherHeight moves the total row.
        /// </summary>
        private System.Windows.Forms.Label otherLabel = null;
        private System.Windows.Forms.TextBox textBoxAgentName;
        private System.Windows.Forms.TextBox textBoxTaxPayerName;
        private System.Windows.Forms.TextBox textBoxTaxPayerID;
        private System.Windows.Forms.TextBox textBoxAgentID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        #endregion


        #region 常用属性定义
        /// <summary>
        /// Set after the deduction tree is first filled, so that later loads skip filling it again.
        /// </summary>
        private bool treeLoaded = false;
        /// <summary>
        /// Never less than baseOtherRowCount. CalculateSum raises it when the grid holds more
        /// distinct "other" codes than that.
        /// </summary>
        private int otherRowCount = baseOtherRowCount;

        /// <summary>
        /// This list is the popup content for the deduction-code column, and the four popup
        /// handlers pass every query on to it.
        /// </summary>
        private Bravotix.Qyd.Data.UserControlDeductionList deductionList;
        /// <summary>
        /// Distinct "other" codes, in the order each first appears in the grid. otherNameList holds
        /// the matching display text at the same index, so the two lists must always be changed
        /// together.
        /// </summary>
        private ArrayList otherList = new ArrayList();
        private ArrayList otherNameList = new ArrayList();
        #endregion

        #region 常用属性
        /// <summary>
        /// The base helper is cast with as, so this is null when the parent holds a helper of
        /// another type.
        /// </summary>
        private FB140Helper helper { get { return ParentSbxmBase.Helper as FB140Helper; } }
        /// <summary>
        /// This is the current number of summary rows, including any extra "other" rows. Save sizes
        /// Master.DataRows from it.
        /// </summary>
        private int totalRowCount { get { return baseDeductionRowCount + agreementRowCount + otherRowCount; } }
        #endregion

        #region 构造函数
        /// <summary>
        /// The order is fixed: first the designer controls, then the summary rows that depend on
        /// their positions, and last the popup list and the ID type table.
        /// </summary>
        public UserControlFB140()
		{
			// CreateControls reads the header labels' Left and Width, so the designer layout has
			// to exist before it runs.
			InitializeComponent();

            // The summary rows must exist before anything calls CalculateSum or the Get* lookups,
            // which return null for rows that were never built.
            CreateControls();

            #region 创建下拉选择窗口
            deductionList = new Bravotix.Qyd.Data.UserControlDeductionList();
            // The popup container takes the list's size, so the whole list is visible when the
            // deduction column drops down.
            popupContainerControl1.Size = deductionList.Size;
            popupContainerControl1.Controls.Add(deductionList);
            #endregion

            #region 读取身份证件类型选项表
            // Fills the table bound to the ID type lookup column. That column stores the CODE
            // value and shows the NAME text.
            FB140Helper.LoadIDType(dataTableIDType);
            #endregion
        }
        #endregion

        #region 信息加载與检查
        /// <summary>
        /// 创建小控件，都是表格式布局
        /// </summary>
        private void CreateControls()
        {
            #region 逐行循环添加控件
            // Each pass builds one summary row at a fixed Y position: check box (only on some
            // rows), group label, item name, then count and tax cells.
            for (int row = 1; row <= rowCount; row++)
            {
                #region 确定纵向坐标及高度
                // This local top hides the class constant. For example, row 15 starts at 109 + 14
                // * 23 = 431.
                int top = UserControlFB140.top + (row - 1) * rowHeight;
                #endregion

                #region 增加选择框MyCheckLabel
                // Only rows 1-15 and row 21 get a check box. Row 15's box spans all 6 treaty rows
                // and row 21's box spans the 3 base "other" rows. SetCheckState and Save depend on
                // these being the only check boxes.
                if (row <= 15 || row == (baseDeductionRowCount + agreementRowCount + 1))
                {
                    MyCheckLabel checkLabel = new MyCheckLabel();
                    checkLabel.Location = new Point(labelCheck.Left, top);
                    checkLabel.Width = labelCheck.Width;
                    // Row 15's box is 138 pixels high (6 rows), row 21's box is 69 pixels high (3
                    // rows), and every other box is 23 pixels high.
                    checkLabel.Height = row == 15 ? rowHeight * 6 : row == 21 ? rowHeight * 3 : rowHeight;
                    checkLabel.Name = "checkLabel" + row.ToString();
                    panelMaster.Controls.Add(checkLabel);
                    // Kept in a field so UpdateOtherHeight can stretch the box later without a
                    // name lookup.
                    if (row == 21) checkLabelOthers = checkLabel;
                }
                #endregion

                #region 增加减免事项标签
                // Starts at the name column's left edge, 144 in the designer, and moves right past
                // each label placed in this row.
                int labelDeductionLeft = labelDeduction.Left;
                // A 24-pixel-wide vertical group label is placed once, at the first treaty row and
                // the first "other" row. Every later row is shifted right by 24 so it sits beside
                // that label.
                if (row == 15 || row == (baseDeductionRowCount + agreementRowCount + 1))
                {
                    Label label = new Label();
                    label.Text = row == 15 ? "税收协定" : "其他";
                    label.Location = new Point(labelDeduction.Left, top);
                    // The label is 24 pixels wide. It is 138 pixels high for the treaty group and
                    // 69 for the "other" group.
                    label.Size = new Size(24, rowHeight * (row == 15 ? agreementRowCount : baseOtherRowCount));
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.BorderStyle = BorderStyle.FixedSingle;
                    panelMaster.Controls.Add(label);
                    // Kept so that appended rows and the total row can be placed against this
                    // label.
                    if (row == 21) otherLabel = label;
                }
                #endregion

                #region 定义左边界
                if (row >= 15) labelDeductionLeft += 24;
                #endregion

                #region 增加纳税人减免事项文本标签
                // A fixed name label is only drawn where FB140Helper.DeductionNames has an entry.
                // Treaty and "other" rows may have no entry, and their name is then shown in the
                // text box that AddRow creates.
                if (row <= FB140Helper.DeductionNames.Length)
                {
                    Label label = new Label();
                    label.BorderStyle = BorderStyle.FixedSingle;
                    // Rows 1-14 span the full 728-pixel name column. Later rows get a 100-pixel
                    // name label beside the group label.
                    label.Width = row < 15 ? labelDeduction.Width : 100;
                    label.Location = new Point(labelDeductionLeft, top);
                    label.Text = FB140Helper.DeductionNames[row - 1];
                    label.Height = rowHeight;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    // Moving left past this label makes AddRow's text box start right after it.
                    labelDeductionLeft += label.Width;
                    panelMaster.Controls.Add(label);
                }
                #endregion

                #region 增加区域
                // For row 15 with a name label, left is 144 + 24 + 100 = 268. For a later row
                // without one, it is 168.
                AddRow(row, labelDeductionLeft);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Builds the index, name box, count and tax cells for one row. UpdateOtherRows also calls
        /// this to append extra "other" rows, passing otherLabel.Right as the left edge.
        /// </summary>
        private void AddRow(int row, int left)
        {
            #region 确定纵向坐标及高度
            // Uses the same position formula as CreateControls, so appended rows line up under the
            // built ones. Row 24 starts at 109 + 23 * 23 = 638, the designer position of the total
            // row, which UpdateOtherHeight moves down.
            int top = UserControlFB140.top + (row - 1) * rowHeight;
            #endregion
            #region 增加行序号标签labelIndex
            // The index label gets no Name, so none of the Get* lookups can find it.
            Label label = new Label();
            label.Text = row.ToString();
            label.Location = new Point(labelIndex.Left, top);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Width = labelIndex.Width;
            label.Height = rowHeight;
            label.TextAlign = ContentAlignment.MiddleCenter;
            panelMaster.Controls.Add(label);
            #endregion

            #region 增加纳税人减免事项文本标签textBoxRowLeft
            // From row 15 on, the item name is shown in a text box that fills the space up to the
            // right edge of the name column. It starts read-only; SetCountAndTax unlocks treaty
            // rows that have people.
            if (row >= 15)
            {
                TextBox textBoxRow = new TextBox();
                textBoxRow.Location = new Point(left, top);
                textBoxRow.AutoSize = false;
                textBoxRow.Name = deductionControlPrefix + row.ToString();
                // The width runs to the name column's right edge at 144 + 728 = 872. From left 268
                // that is 604 pixels, and from 168 it is 704 pixels.
                textBoxRow.Size = new Size(labelDeduction.Right - textBoxRow.Left, rowHeight);
                textBoxRow.BorderStyle = BorderStyle.FixedSingle;
                panelMaster.Controls.Add(textBoxRow);
                #region 只读，背景灰色
                textBoxRow.ReadOnly = true;
                textBoxRow.BackColor = SbxmBase.InActiveTextBoxBackColor;
                #endregion
            }
            #endregion

            #region 增加减免人数标签labelCount
            // This is a 23-pixel cell in the count column at x 872, named with the count prefix
            // plus the row number, such as labelCount15.
            label = new Label();
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Width = labelCountColumn.Width;
            label.Height = rowHeight;
            label.Name = countControlPrefix + row.ToString();
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(labelCountColumn.Left, top);
            // Starts at "0" because Save and SetCountAndTax read these texts as numbers.
            // SetCountAndTax calls int.Parse on the count text.
            label.Text = "0";
            panelMaster.Controls.Add(label);
            #endregion

            #region 增加减免税额labelTax列
            // This is the tax cell in the column at x 976, named with the tax prefix plus the row
            // number. SetCountAndTax writes its text and Save copies it.
            label = new Label();
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Width = labelTaxColumn.Width;
            label.Height = rowHeight;
            label.Name = taxControlPrefix + row.ToString();
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(labelTaxColumn.Left, top);
            label.Text = "0";
            panelMaster.Controls.Add(label);
            #endregion
        }
        /// <summary>
        /// 获得指定行的选择框
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private MyCheckLabel GetCheckLabel(int row)
        {
            // This is a linear search of the panel by name, so it returns null for rows that do
            // not exist. Only rows 1-15 and 21 have check boxes.
            foreach (Control control in panelMaster.Controls)
            {
                // Matches on the type and the exact, case-sensitive name, so row 15 finds
                // "checkLabel15".
                if (control is MyCheckLabel && string.Compare(control.Name, "checkLabel" + row.ToString()) == 0) return control as MyCheckLabel;
            }
            return null;
        }
        /// <summary>
        /// 获得指定行的减免人数标签
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Label GetCountLabel(int row)
        {
            // The row number is always appended, so the total cell "labelCount" and the header
            // "labelCountColumn" never match.
            foreach (Control control in panelMaster.Controls)
            {
                if (control is Label && string.Compare(control.Name, countControlPrefix + row.ToString()) == 0) return control as Label;
            }
            return null;
        }
        /// <summary>
        /// 获得指定行的减免税额标签
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Label GetTaxLabel(int row)
        {
            // This is the same lookup with the tax prefix. UpdateOtherRows treats a non-null
            // result as a sign that the row already exists.
            foreach (Control control in panelMaster.Controls)
            {
                if (control is Label && string.Compare(control.Name, taxControlPrefix + row.ToString()) == 0) return control as Label;
            }
            return null;
        }
        /// <summary>
        /// 获得指定行的减免事项名称文本框
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private System.Windows.Forms.TextBox GetDeductionNameBox(int row)
        {
            // Only rows 15 and up have these boxes, so rows 1-14 return null.
            foreach (Control control in panelMaster.Controls)
            {
                if (control is TextBox && string.Compare(control.Name, deductionControlPrefix + row.ToString()) == 0) return control as TextBox;
            }
            return null;
        }

        /// <summary>
        /// 检查纳税人信息是否填写完整，如果不完整，返回错误信息，否则返回空字符串
        /// </summary>
        /// <returns></returns>
        public string Check()
        {
            #region 读取减免事项表格
            // CurrentRows leaves out deleted rows, so the row number in the message follows the
            // rows still in the table.
            DataRow[] Img_rows = dataTableDeduction.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows);
            #endregion

            // Stops at the first problem it finds and checks ID, then ID type, then name, then
            // deduction code, so only one message is returned at a time.
            for (int i = 0; i < Img_rows.Length; i++)
            {
                DataRow row = Img_rows[i];
                // Only DBNull counts as missing, so a cell holding an empty string passes.
                if (row["ID"] == System.DBNull.Value) return "第" + (i + 1).ToString() + "行身份证件号码不能为空！";
                if (row["IDTYPE"] == System.DBNull.Value) return "第" + (i + 1).ToString() + "行身份证件类型不能为空！";
                if (row["NAME"] == System.DBNull.Value) return "第" + (i + 1).ToString() + "行姓名不能为空！";
                if (row["DEDUCTIONCODE"] == System.DBNull.Value) return "第" + (i + 1).ToString() + "行减免事项不能为空！";
            }

            // An empty grid also passes.
            return string.Empty;
        }

        #endregion


      
		public override void LoadZenmetorControl()
		{
			// Base loading runs first, before this class reads ZenmetorData.
			base.LoadZenmetorControl();

            #region 读取减免事项代码
            // This call runs on every load, unlike the one-time tree fill below.
            Bravotix.Qyd.Data.ReportHelper.LoadDeductionCodeXmlDocument(NsrEnvironment.HedsjDirectory);
            #endregion
            #region 读取减免事项列表
            // The deduction tree is filled only once per control instance, even though
            // LoadZenmetorControl can run many times.
            if (!treeLoaded)
            {
                helper.LoadDeductionTree(deductionList.TreeList);
                treeLoaded = true;
            }
            #endregion

            #region 清理减免税人员明细表格
            // Clearing first keeps a reload from appending a second copy of the detail rows.
            dataTableDeduction.Rows.Clear();
            #endregion

            #region 读取减免税人员明细表格
            // If ZenmetorData is of another type, the grid stays empty after the clear above.
            if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB140.FB140)
            {
                Bravotix.Qyd.Data.Zenmetor07.FB140.FB140 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140;
                if (zenmetor.Detail != null)
                {
                    #region 逐行读取明细数据
                    for (int i = 1; i <= zenmetor.Detail.DataRows.Length; i++)
                    {
                        #region 读取数据
                        Bravotix.Qyd.Data.Zenmetor07.FB140.DetailRow dRow = zenmetor.Detail.DataRows[i - 1];

                        // NewRow starts with the designer defaults, INDEX 0 and DEDUCTION 0, and
                        // the stored values then overwrite them.
                        DataRow row = dataTableDeduction.NewRow();
                        
                        // Index is 1-based, following the order of the stored detail rows.
                        row["Index"] = i;
                        row["DeductionCode"] = dRow.DeductionCode;
                        // decimal.Parse throws if a stored amount is empty or not a number.
                        row["Deduction"] = decimal.Parse(dRow.Deduction);
                        row["ID"] = dRow.ID;
                        // An empty or missing ID type leaves the cell DBNull, which Check then
                        // reports as missing.
                        if (dRow.IDType != null && dRow.IDType.Length > 0) row["IDType"] = int.Parse(dRow.IDType);
                        row["Name"] = dRow.Name;
                        #endregion
                        #region 写入数据库
                        // Added rows show up in the grid through its binding to TableDeduction.
                        dataTableDeduction.Rows.Add(row);
                        #endregion
                    }
                    #endregion
                }
            }
            #endregion

            #region 读取备案信息
            // A filing record restores both the agent and taxpayer fields from its first
            // TaxPayerInfo entry. Without a record, the agent fields come from the filer's basic
            // information and the taxpayer fields are blank.
            if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB140.FB140)
            {
                Bravotix.Qyd.Data.Zenmetor07.FB140.FB140 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140;
                textBoxAgentID.Text = zenmetor.TaxPayerInfo[0].AgentID;
                textBoxAgentName.Text = zenmetor.TaxPayerInfo[0].AgentName;
                textBoxTaxPayerID.Text = zenmetor.TaxPayerInfo[0].TaxPayerID;
                textBoxTaxPayerName.Text = zenmetor.TaxPayerInfo[0].TaxPayerName;
            }
            #endregion
            else
            {
                #region 读取扣缴义务人信息
                // Without a stored record, the agent ID and name come from the filer's basic
                // information.
                textBoxAgentID.Text = NsrBasicInfor.Nsrsbh;
                textBoxAgentName.Text = NsrBasicInfor.Nsrmc;
                textBoxTaxPayerName.Text = textBoxTaxPayerID.Text = string.Empty;
                #endregion
            }

            #region 读取税款所属期
            LoadSSQ();
            #endregion

            #region 计算合计
            // Runs here so the summary matches the rows just loaded and the "other" block has its
            // final size before the treaty names are restored.
            CalculateSum();
            #endregion

            #region 税收协定
            // Treaty item names are restored after CalculateSum. CalculateSum is what unlocks
            // treaty boxes with people and clears a box when it turns read-only. The loop expects
            // Master.DataRows to cover at least rows 15-20.
            if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB140.FB140)
            {
                Bravotix.Qyd.Data.Zenmetor07.FB140.FB140 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140;
                for (int row = baseDeductionRowCount + 1; row <= baseDeductionRowCount + agreementRowCount; row++)
                {
                    // Master row n - 1 holds summary row n, which is how Save writes them.
                    string deductionName = zenmetor.Master.DataRows[row - 1].TaxAgreementItem;
                    if (deductionName != null && deductionName.Length > 0) GetDeductionNameBox(row).Text = deductionName;
                }
            }
            #endregion

			// In the backup folder both taxpayer fields are locked. The agent fields are already
			// read-only from the designer.
			textBoxTaxPayerID.ReadOnly = textBoxTaxPayerName.ReadOnly = NsrEnvironment.CurFolder == FolderType.BackupFolder;

            // The grid can only be edited in the current folder; in other folders it is disabled
            // and the new-item row is hidden.
            gridView1.OptionsView.ShowNewItemRow = NsrEnvironment.CurFolder == FolderType.CurrentFolder;
            gridControl1.Enabled = NsrEnvironment.CurFolder == FolderType.CurrentFolder;

			SetEditControlBackColor();

			// Loading fires CellValueChanged while ZenmetorControlLoaded is still false, so these flags
			// are set last to keep the load from counting as a user edit.
			UserModified = false;
			// Set last, so the flag is false for the whole load above.
			ZenmetorControlLoaded = true;
		}

        #region 载入税款所属期
        private void LoadSSQ()
        {
            // Each date is shown with a four-digit year and a month and day without leading zeros.
            labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
        }
        #endregion

        #region 下拉框处理
        /// <summary>
        /// 对表格编辑后的表格进行保存，在回存数据前执行
        /// </summary>
        public override void PostEditor()
		{
			// Commits a pending cell edit so that Save reads the value the user has just typed.
			gridView1.PostEditor();
            // UpdateCurrentRow writes the focused row into TableDeduction, which Save and Check
            // read with Select and not through the view.
            gridView1.UpdateCurrentRow();
		}

        #region 列表下拉消息处理
        private void repositoryItemPopupContainerEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes the cancel arguments on, so the list can keep the popup open.
            deductionList.QueryCloseUp(e);
        }

        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The list can cancel opening the popup through the same arguments.
            deductionList.QueryPopUp(e);
        }

        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // The list supplies the value stored in the DEDUCTIONCODE cell when the popup closes.
            deductionList.QueryResultValue(e);
        }

        private void repositoryItemPopupContainerEdit1_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            // The helper is passed so a code can be turned into display text. CalculateSum's
            // GetRowCellDisplayText call gets the "other" names through this handler.
            deductionList.QueryDisplayText(helper, e);
        }
        #endregion
        #endregion

        #region 删除选定行
        public void Delete()
		{
            // No is the default button, so pressing Enter keeps the rows.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

			// Rows are deleted from the highest handle down, so the handles of rows not yet
			// deleted stay valid. The new-item row is skipped because it has no data row.
			int[] rows = gridView1.GetSelectedRows();
			if (rows != null)
			{
				try
				{
					// BeginUpdate stops repainting until every deletion is done. The finally block
					// makes sure EndUpdate runs even if a delete throws.
					gridView1.BeginUpdate();
					// The handles are sorted ascending and walked backward, so {5, 2, 7} is
					// deleted as 7, 5, 2.
					Array.Sort( rows );
					for (int i=rows.Length-1; i>=0; i--)
					{
                        if (!gridView1.IsNewItemRow(rows[i]))
                        {
                            gridView1.DeleteRow(rows[i]);
                        }
					}
				}
				finally
				{
					gridView1.EndUpdate();
				}
                // The summary is recalculated once, after all deletions, not once per row.
                CalculateSum();
                // A delete during loading does not count as a user edit.
                if (ZenmetorControlLoaded) UserModified = true;
			}
		}
        #endregion

        #region 计算方法
        /// <summary>
        /// Every data row receives the same value 1, because i is never incremented.
        /// </summary>
        private void CalculateIndex()
        {
            int i = 1;
            for (int row = 0; row < gridView1.DataRowCount; row++)
            {
                if (!gridView1.IsNewItemRow(row)) gridView1.SetRowCellValue(row, gridView1.Columns["INDEX"], i.ToString());
            }
        }
        /// <summary>
        /// 计算合计得到减免人数及减免税额
        /// </summary>
        private void CalculateSum()
        {
            #region 统计
            // Both lists are rebuilt from scratch on each call. An "other" code whose last row is
            // gone drops out, and the codes after it move up one row.
            otherList.Clear();
            otherNameList.Clear();
            // Both tables are keyed by deduction code for every code: fixed, treaty or other.
            // countTable holds the number of people and taxTable the summed amount.
            Hashtable countTable = new Hashtable();
            Hashtable taxTable = new Hashtable();
            #region 其他变量
            int count = 0;
            decimal tax = 0;
            #endregion

            #region 循环处理每行
            for (int row = 0; row < gridView1.DataRowCount; row++)
            {
                if (gridView1.IsNewItemRow(row)) continue;

                #region 获得代码
                // A DBNull or non-string cell gives null, so a row without a code is left out of
                // every count, the totals included.
                string code = gridView1.GetRowCellValue(row, gridView1.Columns["DEDUCTIONCODE"]) as string;
                #endregion
                if (code == null) continue;
                #region 如果不是固定行，确定是否已经加入其他列表
                // A negative index means the code is not one of the fixed or treaty rows, so it
                // goes into the "other" block. Each distinct code is added once, with its display
                // text taken from the first row that uses it.
                int deductionIndex = FB140Helper.GetDeductionIndex(code);
                // DEDUCTION defaults to 0, so rows created through the table have a decimal here.
                // A cleared cell holds DBNull and counts as 0.
                object deductionValue = gridView1.GetRowCellValue(row, gridView1.Columns["DEDUCTION"]);
                decimal deduction = deductionValue is decimal ? (decimal)deductionValue : 0;
                if (deductionIndex < 0)
                {
                    if (otherList.IndexOf(code) < 0)
                    {
                        otherList.Add(code);
                        // The name is stored at the same index as the code added just before it.
                        otherNameList.Add(gridView1.GetRowCellDisplayText(row, gridView1.Columns["DEDUCTIONCODE"]));
                    }
                }
                #endregion

                #region 统计计数
                // For example, two rows with the same code and amounts 10.5 and 4 give a count of
                // 2 and a tax of 14.5 for that code.
                if (!countTable.ContainsKey(code)) countTable.Add(code, 1);
                else countTable[code] = (int)countTable[code] + 1;
                if (!taxTable.ContainsKey(code)) taxTable.Add(code, deduction);
                else taxTable[code] = (decimal)taxTable[code] + deduction;
                #endregion

                #region 合计
                // The totals include every row that has a code, whichever block it falls in.
                count++;
                tax += deduction;
                #endregion
            }
            #endregion
            #endregion

            #region 如果其他项数量发生了变化，刷新列表
            #region 读取"其他"项个数
            // For example, with 5 distinct other codes the block grows to 5 rows. With 0 to 3
            // codes it stays at 3 rows, and the unused rows show blank names and 0.
            otherRowCount = otherList.Count > baseOtherRowCount ? otherList.Count : baseOtherRowCount;
            #endregion
            // Must run before the loop below, so that appended rows exist when their labels are
            // filled.
            UpdateOtherRows();
            #endregion

            #region 更新选择框状态及值
            // This equals totalRowCount after the update above, so every built row is refreshed,
            // including appended ones.
            int rowNumber = rowCount;
            if (otherList.Count > baseOtherRowCount) rowNumber += otherList.Count - baseOtherRowCount;
            for (int row = 1; row <= rowNumber; row++)
            {
                SetCheckState(row, countTable);
                SetCountAndTax(row, otherList, countTable, taxTable);
            }
            #endregion

            #region 计算合计
            // decimal.ToString keeps the scale, so 10.50 + 4 shows as 14.50.
            labelTax.Text = tax.ToString();
            labelCount.Text = count.ToString();
            #endregion
        }
        /// <summary>
        /// 显示、创建或删除其他项的行，视其他数量变化而定
        /// </summary>
        private void UpdateOtherRows()
        {
            #region 清理行
            // Removes per-row controls for rows beyond the current total. Names ending in "Column"
            // are excluded, as are names equal to the bare prefix. That keeps the header cells and
            // the labelCount/labelTax total cells, which share these prefixes.
            int count = panelMaster.Controls.Count;
            // Matches are collected first and removed afterwards, because removing from Controls
            // while looping over it would change the collection being walked.
            ArrayList list = new ArrayList();
            string[] controlNames = { deductionControlPrefix, countControlPrefix, taxControlPrefix };
            foreach (Control control in panelMaster.Controls)
            {
                foreach (string prefix in controlNames)
                {
                    string name = control.Name;
                    // The length check skips total cells named only by the prefix, and the Column
                    // check skips the headers before int.Parse reads the row number. With
                    // otherRowCount 3 the limit is 23, so controls such as labelTax24 and
                    // textBoxRow25 are removed.
                    if (name.StartsWith(prefix) && name.Length > prefix.Length && !name.EndsWith("Column") && int.Parse(name.Substring(prefix.Length)) > baseDeductionRowCount + agreementRowCount + otherRowCount)
                    {
                        list.Add(control);
                    }
                }
            }
            foreach (Control control in list) panelMaster.Controls.Remove(control);
            #endregion

            #region 增加份数的行
            // Appends only rows that are not built yet. For example, going from 4 to 6 other codes
            // adds rows 25 and 26, because row 24 already has a tax label.
            if (otherList.Count > baseOtherRowCount)
            {
                #region 循环添加新行
                for (int i = baseOtherRowCount + 1; i <= otherList.Count; i++)
                {
                    #region 检查行是否存在减免税额标签，如果存在则继续循环
                    // Other item i goes on row 20 + i, so the fourth code lands on row 24.
                    int row = rowCount + i - baseOtherRowCount;
                    if (GetTaxLabel(row) != null) continue;
                    #endregion

                    #region 增加新行
                    // otherLabel.Right is 144 + 24 = 168, so appended rows have no name label and
                    // get a 704-pixel text box.
                    AddRow(row, otherLabel.Right);
                    #endregion
                }
                #endregion
            }
            #endregion

            #region 修改相关控件内容
            // The i-th "other" row shows the i-th collected name, and the rows past the end of the
            // list are blanked.
            for (int i = 1; i <= otherRowCount; i++)
            {
                int row = rowCount + i - baseOtherRowCount;
                TextBox textBox = GetDeductionNameBox(row);
                Label countLabel = GetCountLabel(row);
                Label taxLabel = GetTaxLabel(row);
                // Rows past the end of the collected list are padding rows that stay blank.
                if (otherList.Count < i)
                {
                    textBox.Text = string.Empty;
                }
                else
                {
                    // otherNameList holds grid display text, so the box shows what the deduction
                    // column showed for that code's first row.
                    textBox.Text = otherNameList[i - 1] as string;
                }
            }
            #endregion

            // Heights change last, after every row that needs one exists.
            UpdateOtherHeight();
        }
        /// <summary>
        /// 更新其他项的高度
        /// </summary>
        private void UpdateOtherHeight()
        {
            // For example, with 5 other codes n is 5 and diff is 46. The panel then becomes 707
            // pixels high, the control becomes 1350 pixels high, and the total row moves down by
            // 46 pixels.
            int n = otherList.Count > baseOtherRowCount ? otherList.Count : baseOtherRowCount;
            // n is the same value CalculateSum stored in otherRowCount, so the label heights match
            // the rows that exist.
            checkLabelOthers.Height = otherLabel.Height = rowHeight * n;
            int diff = (n - baseOtherRowCount) * rowHeight;
            // With 3 other rows, otherLabel.Bottom is 569 + 69 = 638, the designer position of the
            // total row, so the layout is unchanged at the base size.
            labelBottom.Top = labelCount.Top = labelTax.Top = otherLabel.Bottom;
            // 661 and 1304 are the designer heights of panelMaster and of this control, and diff
            // is added to that base layout.
            panelMaster.Height = 661 + diff;
            // labelMasterLeft starts at 86, so its height is 575 plus diff and it always ends at
            // the panel's bottom.
            labelMasterLeft.Height = panelMaster.Height - labelMasterLeft.Top;
            this.Height = 1304 + diff;
        }
        /// <summary>
        /// 设置某行选择框的选中状态
        /// </summary>
        /// <param name="row"></param>
        /// <param name="countTable"></param>
        private void SetCheckState(int row, Hashtable countTable)
        {
            #region 定义需要跳过的行范围
            // Returns early for treaty rows 16-20 and "other" rows after 21, which have no check
            // box of their own.
            if ((row > baseDeductionRowCount + 1 && row < baseDeductionRowCount + agreementRowCount + 1)
                || row > baseDeductionRowCount + agreementRowCount + 1) return;
            #endregion
            #region 获得对应的MyCheckLabel
            // This finds a box for every row that gets this far, since only rows 1-15 and 21 do.
            MyCheckLabel checkLabel = GetCheckLabel(row);
            #endregion
            // It stays false for a fixed row whose code is empty.
            bool check = false;
            #region 如果行数在固定行范围之内
            if (row <= baseDeductionRowCount)
            {
                #region 可获得代码并好代码长度大于0
                // Fixed row n uses code n-1 from the list. An empty code means the row is never
                // checked.
                string code = FB140Helper.DeductionCodeList[row - 1];
                // Row 3, for example, checks DeductionCodeList[2].
                if (code.Length > 0) check = countTable.ContainsKey(code);
                #endregion
            }
            #endregion
            #region 否则，如果行数为协议代码行范围的起始行
            else if (row == baseDeductionRowCount + 1)
            {
                #region 循环检查所有协议行并记录是否有一行代码有效
                // This reuses row as the loop counter. Checking any treaty row checks the shared
                // box on row 15.
                for (; row < baseDeductionRowCount + agreementRowCount + 1; row++)
                {
                    // Reads entries 14 through 19, the codes for rows 15-20.
                    string code = FB140Helper.DeductionCodeList[row - 1];
                    if (code.Length > 0 && countTable.ContainsKey(code))
                    {
                        check = true;
                        break;
                    }
                }
                #endregion
            }
            #endregion
            #region 否则
            else
            {
                #region 如果他项个数大于0，则选择成立
                // The shared "other" box is checked whenever at least one "other" code is in use.
                check = otherList.Count > 0;
                #endregion
            }
            #endregion
            #region 设置MyCheckLabel选择状态
            // Every call sets the state, so a box is also cleared when its last person is deleted.
            checkLabel.Checked = check;
            #endregion
        }
        /// <summary>
        /// 设置指定行的统计标签和减免税额标签内容
        /// </summary>
        /// <param name="row"></param>
        /// <param name="otherList"></param>
        /// <param name="countTable"></param>
        /// <param name="taxTable"></param>
        private void SetCountAndTax(int row, ArrayList otherList, Hashtable countTable, Hashtable taxTable)
        {
             // Fixed and treaty rows take their code from DeductionCodeList. "Other" row 21 + k
             // takes otherList[k], or an empty string once k is past the list, which then shows 0.
             string code = row < baseDeductionRowCount + agreementRowCount + 1 ? FB140Helper.DeductionCodeList[row - 1] : row - baseDeductionRowCount - agreementRowCount - 1 < otherList.Count ? otherList[row - baseDeductionRowCount - agreementRowCount - 1] as string : string.Empty;
            #region 计数
            #region 读取标签
            Label countLabel = GetCountLabel(row);
            Label taxLabel = GetTaxLabel(row);
            #endregion
            #region 如果代码存在显示相关数据
            // For example, a treaty row whose code is used by two people shows 2 and their summed
            // amount, while an unused code shows 0.
            if (code.Length > 0 && countTable.ContainsKey(code))
            {
                countLabel.Text = countTable[code].ToString();
                taxLabel.Text = taxTable[code].ToString();
            }
            #endregion
            #region 否则设置为0
            else
            {
                countLabel.Text = "0";
                taxLabel.Text = "0";
            }
            #endregion
            #endregion
            #region 如果是协议行，并且计数为0，只读
            if (row >= baseDeductionRowCount + 1 && row < baseDeductionRowCount + agreementRowCount + 1)
            {
                TextBox textBox = GetDeductionNameBox(row);
                // A treaty name box can only be edited outside the backup folder and when at least
                // one person uses that treaty code. When it is locked, its text is cleared so that
                // Save does not store a name for an unused item.
                bool readOnly = NsrEnvironment.CurFolder == FolderType.BackupFolder || int.Parse(countLabel.Text) == 0;
                // The box is only changed when its state flips, so a name typed into an unlocked
                // box survives later recalculations.
                if (textBox.ReadOnly != readOnly)
                {
                    textBox.ReadOnly = readOnly;
                    // An unlocked box gets a white background, matching the other editable fields.
                    textBox.BackColor = readOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                    if (readOnly && textBox.Text.Length > 0) textBox.Text = string.Empty;
                }
            }
            #endregion
        }
        #endregion

        #region 在单元格值变化时设置行序号并重算合计
        private void SetNewRowIndex(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// A row that is still without an index gets DataRowCount, its 1-based place (the row
			// being entered is counted), as soon as any other column changes. Edits to INDEX
			// itself are ignored so this does not trigger itself again.
			if (string.Compare(e.Column.FieldName, "INDEX", true) != 0)
			{
				// The INDEX column is taken from the view that raised the event, not from
				// gridView1.
				DevExpress.XtraGrid.Columns.GridColumn indexColumn = (e.Column.View as DevExpress.XtraGrid.Views.Grid.GridView).Columns["INDEX"];
				object val = e.Column.View.GetRowCellValue(e.RowHandle, indexColumn);
				
				// The INDEX column defaults to 0, so a new row holds 0 until this sets it. Null
				// and DBNull are also treated as unset.
				if (val == null || val == System.DBNull.Value || (val is int && (int)val == 0))
				{
					// The count is written as a string into the int INDEX column.
					e.Column.View.SetRowCellValue(e.RowHandle, indexColumn, ((e.Column.View as DevExpress.XtraGrid.Views.Grid.GridView).DataRowCount).ToString());
				}
			}
            // Only changes to the code or amount columns can alter the summary, so other edits
            // skip the full recalculation.
            if (string.Compare(e.Column.FieldName, "DEDUCTIONCODE", true) == 0
                || string.Compare(e.Column.FieldName, "COUNT", true) == 0
                || string.Compare(e.Column.FieldName, "DEDUCTION", true) == 0)
                CalculateSum();
		}
        #endregion

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Edits made while LoadZenmetorControl is filling the grid do not mark the form as
			// modified.
			if (ZenmetorControlLoaded) UserModified = true;
			// Writing INDEX here raises CellValueChanged again. The INDEX check in SetNewRowIndex
			// stops that second event from writing again.
			SetNewRowIndex(e);
		}


		public override void LoadZenmetorData()
		{
			// ZenmetorControlLoaded stays false until LoadZenmetorControl sets it at its very end,
			// so grid changes made in between do not set UserModified.
			ZenmetorControlLoaded = false;
		}

		public override void Save(object sender)
		{
			Bravotix.Qyd.Data.Zenmetor07.FB140.FB140 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB140.FB140;

            #region 保存备案信息
            // Any existing entries are replaced with a single one, the same first entry that
            // LoadZenmetorControl reads.
            zenmetor.TaxPayerInfo = new Bravotix.Qyd.Data.Zenmetor07.FB140.TaxPayerInfo[1];
            zenmetor.TaxPayerInfo[0] = new Bravotix.Qyd.Data.Zenmetor07.FB140.TaxPayerInfo();
            zenmetor.TaxPayerInfo[0].AgentID = textBoxAgentID.Text;
            zenmetor.TaxPayerInfo[0].AgentName = textBoxAgentName.Text;
            zenmetor.TaxPayerInfo[0].TaxPayerID = textBoxTaxPayerID.Text;
            zenmetor.TaxPayerInfo[0].TaxPayerName = textBoxTaxPayerName.Text;
            #endregion

            #region 保存统计数据
			// Master and detail are rebuilt from the screen on every save, so nothing from the
			// object's earlier content is kept.
			zenmetor.Master = new Bravotix.Qyd.Data.Zenmetor07.FB140.Master();
            zenmetor.Master.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            zenmetor.Master.DataHead.FBDM = "FB141";
            zenmetor.Master.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetor.Master.DataHead.SKSSQ = string.Empty;
            // The date is written as eight digits: year, month, day.
            zenmetor.Master.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            // One master row per summary row, numbered from 1. The check box is shared: treaty
            // rows 15-20 all save row 15's box, and "other" rows 21 and up all save row 21's box.
            zenmetor.Master.DataRows = new Bravotix.Qyd.Data.Zenmetor07.FB140.MasterRow[totalRowCount];
			for (int row = 1; row <= totalRowCount; row++)
			{
				zenmetor.Master.DataRows[row-1] = new Bravotix.Qyd.Data.Zenmetor07.FB140.MasterRow();
				zenmetor.Master.DataRows[row-1].Index = row.ToString();
                // Row 17 maps to 15 and row 23 maps to 21. Rows 1-15 and 21 map to themselves.
                int checkRow = row <= baseDeductionRowCount + agreementRowCount && row >= baseDeductionRowCount + 1 ? baseDeductionRowCount + 1 :
                    row > baseDeductionRowCount + agreementRowCount + 1 ? baseDeductionRowCount + agreementRowCount + 1 : row;
                // Every mapped row has a check box, so the lookup always finds one.
                zenmetor.Master.DataRows[row - 1].Checked = GetCheckLabel(checkRow).Checked ? "1" : "0";
				// Each field starts empty, and the blocks below fill only the ones that apply to
				// the row's kind.
				zenmetor.Master.DataRows[row-1].DeductionName = string.Empty;
				zenmetor.Master.DataRows[row-1].DeductionCode = string.Empty;
				zenmetor.Master.DataRows[row-1].TaxAgreement = string.Empty;
				zenmetor.Master.DataRows[row-1].TaxAgreementItem = string.Empty;
				zenmetor.Master.DataRows[row-1].OtherCode = string.Empty;
				zenmetor.Master.DataRows[row-1].OtherName = string.Empty;

                #region 保存固定数据
                if (row <= baseDeductionRowCount)
				{
					zenmetor.Master.DataRows[row-1].DeductionName = FB140Helper.DeductionNames[row-1];
					zenmetor.Master.DataRows[row-1].DeductionCode = FB140Helper.DeductionCodeList[row-1];
                }
                #endregion
				#region 保存协议数据
				if (row > baseDeductionRowCount && row <= baseDeductionRowCount+agreementRowCount)
				{
					// Treaty rows save their code in TaxAgreement instead of DeductionCode, along
					// with the text typed in the row's name box.
					zenmetor.Master.DataRows[row-1].TaxAgreement = FB140Helper.DeductionCodeList[row-1];
                    zenmetor.Master.DataRows[row - 1].TaxAgreementItem = GetDeductionNameBox(row).Text;
                }
				#endregion

				#region 保存其他数据
                // Only "other" rows backed by a collected code save a code and name. Padding rows
                // keep the empty strings set above.
                if (row > baseDeductionRowCount + agreementRowCount && row <= baseDeductionRowCount + agreementRowCount + otherList.Count)
                {
                    // Row 22, for example, reads otherList[1] and otherNameList[1].
                    zenmetor.Master.DataRows[row - 1].OtherCode = otherList[row - 1 - baseDeductionRowCount - agreementRowCount] as string;
                    zenmetor.Master.DataRows[row - 1].OtherName = otherNameList[row - 1 - baseDeductionRowCount - agreementRowCount] as String;
                }
                #endregion

                #region 保存数统计值
                // Count and tax are saved as the label text CalculateSum last wrote.
                zenmetor.Master.DataRows[row - 1].Count = GetCountLabel(row).Text;
                zenmetor.Master.DataRows[row - 1].Tax = GetTaxLabel(row).Text;
                #endregion
            }
            #endregion

            #region 保存减免税金额数据
            zenmetor.Detail = new Bravotix.Qyd.Data.Zenmetor07.FB140.Detail();
            zenmetor.Detail.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            zenmetor.Detail.DataHead.FBDM = "FB142";
            zenmetor.Detail.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetor.Detail.DataHead.SKSSQ = string.Empty;
            zenmetor.Detail.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            
            #region 取出数据表格
            // Deleted grid rows are left out. Index, amount and ID type are saved as strings, and
            // an empty ID type becomes an empty string.
            DataRow[] rows = dataTableDeduction.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows);
            #endregion
			// The array has one entry per current table row, so it is empty when the grid is.
			zenmetor.Detail.DataRows = new Bravotix.Qyd.Data.Zenmetor07.FB140.DetailRow[rows.Length];
            
            #region 逐行循环
            for (int i = 0; i < rows.Length; i++)
            {
                zenmetor.Detail.DataRows[i] = new Bravotix.Qyd.Data.Zenmetor07.FB140.DetailRow();
                // Index is the INDEX cell as text. LoadZenmetorControl renumbers from 1 in stored
                // order anyway.
                zenmetor.Detail.DataRows[i].Index = rows[i]["Index"].ToString();
                // The as cast gives null for a DBNull code.
                zenmetor.Detail.DataRows[i].DeductionCode = rows[i]["DeductionCode"] as string;
                // Written with decimal.ToString so that LoadZenmetorControl can read it back with
                // decimal.Parse.
                zenmetor.Detail.DataRows[i].Deduction = rows[i]["Deduction"].ToString();
                zenmetor.Detail.DataRows[i].ID = rows[i]["ID"].ToString();
                // A DBNull ID type becomes an empty string, which LoadZenmetorControl leaves unset
                // on reload.
                zenmetor.Detail.DataRows[i].IDType = rows[i]["IDType"].ToString();
                zenmetor.Detail.DataRows[i].Name = rows[i]["Name"].ToString();
            }
            #endregion
            #endregion
            
            // Saving clears the modified flag, so only edits after this point count.
            UserModified = false;

		}

		protected override Label caLabel
		{
			// The signature text goes into the bordered content label beside its title label.
			get { return labelCASignContent; }
		}

        public override Point CALocation
        {
            // This is a fixed point that does not move when the "other" block grows.
            get { return new Point(16, 8); }
        }

        protected override Control caRefreshControl
        {
            get
            {
                // labelSSQ is the control handed to the base class as the refresh control.
                return labelSSQ;
            }
        }

        protected override string XslVersion
		{
			get { return "1.0"; }
		}

		protected override string XSLKey
		{
			// The key matches this report's name, and XslVersion above gives its version string.
			get { return "FB140"; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only a managed dispose releases the container, and base.Dispose always runs
				// afterwards.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.panelMaster = new System.Windows.Forms.Panel();
            this.labelMasterLeft = new System.Windows.Forms.Label();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelR1C1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAgentName = new System.Windows.Forms.TextBox();
            this.textBoxTaxPayerID = new System.Windows.Forms.TextBox();
            this.textBoxAgentID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTaxPayerName = new System.Windows.Forms.TextBox();
            this.labelTax = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelTaxColumn = new System.Windows.Forms.Label();
            this.labelCountColumn = new System.Windows.Forms.Label();
            this.labelDeduction = new System.Windows.Forms.Label();
            this.labelCheck = new System.Windows.Forms.Label();
            this.labelIndex = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableIDType = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataTableDeduction = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.panelMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableIDType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.panelDetail.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.label15);
            this.panelContent.Controls.Add(this.panel3);
            this.panelContent.Controls.Add(this.panel2);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.panelDetail);
            this.panelContent.Controls.Add(this.panelMaster);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1096, 1278);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1096, 48);
            this.label1.TabIndex = 115;
            this.label1.Text = "个人所得税减免税事项报告表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelMaster
            // 
            this.panelMaster.Controls.Add(this.textBoxTaxPayerID);
            this.panelMaster.Controls.Add(this.textBoxAgentID);
            this.panelMaster.Controls.Add(this.label3);
            this.panelMaster.Controls.Add(this.label5);
            this.panelMaster.Controls.Add(this.textBoxTaxPayerName);
            this.panelMaster.Controls.Add(this.labelTax);
            this.panelMaster.Controls.Add(this.labelCount);
            this.panelMaster.Controls.Add(this.labelBottom);
            this.panelMaster.Controls.Add(this.labelTaxColumn);
            this.panelMaster.Controls.Add(this.labelCountColumn);
            this.panelMaster.Controls.Add(this.labelDeduction);
            this.panelMaster.Controls.Add(this.labelCheck);
            this.panelMaster.Controls.Add(this.labelIndex);
            this.panelMaster.Controls.Add(this.textBoxAgentName);
            this.panelMaster.Controls.Add(this.label4);
            this.panelMaster.Controls.Add(this.labelR1C1);
            this.panelMaster.Controls.Add(this.label10);
            this.panelMaster.Controls.Add(this.labelSSQ);
            this.panelMaster.Controls.Add(this.labelMasterLeft);
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMaster.Location = new System.Drawing.Point(0, 48);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(1096, 661);
            this.panelMaster.TabIndex = 116;
            // 
            // labelMasterLeft
            // 
            this.labelMasterLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMasterLeft.Location = new System.Drawing.Point(16, 86);
            this.labelMasterLeft.Name = "labelMasterLeft";
            this.labelMasterLeft.Size = new System.Drawing.Size(24, 575);
            this.labelMasterLeft.TabIndex = 119;
            this.labelMasterLeft.Text = "减免税情况";
            this.labelMasterLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSSQ.Location = new System.Drawing.Point(16, 16);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(384, 16);
            this.labelSSQ.TabIndex = 2318;
            this.labelSSQ.Text = "税款所属期：";
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(944, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 16);
            this.label10.TabIndex = 2319;
            this.label10.Text = "金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelR1C1
            // 
            this.labelR1C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelR1C1.Location = new System.Drawing.Point(16, 40);
            this.labelR1C1.Name = "labelR1C1";
            this.labelR1C1.Size = new System.Drawing.Size(128, 23);
            this.labelR1C1.TabIndex = 2320;
            this.labelR1C1.Text = "扣缴义务人名称";
            this.labelR1C1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(16, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 23);
            this.label4.TabIndex = 2321;
            this.label4.Text = "纳税人姓名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAgentName
            // 
            this.textBoxAgentName.AutoSize = false;
            this.textBoxAgentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAgentName.Location = new System.Drawing.Point(144, 40);
            this.textBoxAgentName.Name = "textBoxAgentName";
            this.textBoxAgentName.ReadOnly = true;
            this.textBoxAgentName.Size = new System.Drawing.Size(496, 23);
            this.textBoxAgentName.TabIndex = 2322;
            this.textBoxAgentName.Text = "";
            // 
            // labelIndex
            // 
            this.labelIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIndex.Location = new System.Drawing.Point(40, 86);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new System.Drawing.Size(52, 23);
            this.labelIndex.TabIndex = 2323;
            this.labelIndex.Text = "编号";
            this.labelIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCheck
            // 
            this.labelCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCheck.Location = new System.Drawing.Point(92, 86);
            this.labelCheck.Name = "labelCheck";
            this.labelCheck.Size = new System.Drawing.Size(52, 23);
            this.labelCheck.TabIndex = 2324;
            this.labelCheck.Text = "勾选";
            this.labelCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDeduction
            // 
            this.labelDeduction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDeduction.Location = new System.Drawing.Point(144, 86);
            this.labelDeduction.Name = "labelDeduction";
            this.labelDeduction.Size = new System.Drawing.Size(728, 23);
            this.labelDeduction.TabIndex = 2325;
            this.labelDeduction.Text = "减免事项";
            this.labelDeduction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCountColumn
            // 
            this.labelCountColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCountColumn.Location = new System.Drawing.Point(872, 86);
            this.labelCountColumn.Name = "labelCountColumn";
            this.labelCountColumn.Size = new System.Drawing.Size(104, 23);
            this.labelCountColumn.TabIndex = 2326;
            this.labelCountColumn.Text = "减免人数";
            this.labelCountColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTaxColumn
            // 
            this.labelTaxColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTaxColumn.Location = new System.Drawing.Point(976, 86);
            this.labelTaxColumn.Name = "labelTaxColumn";
            this.labelTaxColumn.Size = new System.Drawing.Size(104, 23);
            this.labelTaxColumn.TabIndex = 2327;
            this.labelTaxColumn.Text = "减免税额";
            this.labelTaxColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBottom
            // 
            this.labelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBottom.Location = new System.Drawing.Point(40, 638);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(832, 23);
            this.labelBottom.TabIndex = 2330;
            this.labelBottom.Text = "合计";
            this.labelBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCount
            // 
            this.labelCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCount.Location = new System.Drawing.Point(872, 638);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(104, 23);
            this.labelCount.TabIndex = 2331;
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTax
            // 
            this.labelTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTax.Location = new System.Drawing.Point(976, 638);
            this.labelTax.Name = "labelTax";
            this.labelTax.Size = new System.Drawing.Size(104, 23);
            this.labelTax.TabIndex = 2332;
            this.labelTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTaxPayerName
            // 
            this.textBoxTaxPayerName.AutoSize = false;
            this.textBoxTaxPayerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTaxPayerName.Location = new System.Drawing.Point(144, 63);
            this.textBoxTaxPayerName.Name = "textBoxTaxPayerName";
            this.textBoxTaxPayerName.Size = new System.Drawing.Size(496, 23);
            this.textBoxTaxPayerName.TabIndex = 2333;
            this.textBoxTaxPayerName.Text = "";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(640, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 23);
            this.label5.TabIndex = 2334;
            this.label5.Text = "扣缴义务人纳税识别号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(640, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 23);
            this.label3.TabIndex = 2335;
            this.label3.Text = "纳税人识别号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAgentID
            // 
            this.textBoxAgentID.AutoSize = false;
            this.textBoxAgentID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAgentID.Location = new System.Drawing.Point(784, 40);
            this.textBoxAgentID.Name = "textBoxAgentID";
            this.textBoxAgentID.ReadOnly = true;
            this.textBoxAgentID.Size = new System.Drawing.Size(296, 23);
            this.textBoxAgentID.TabIndex = 2336;
            this.textBoxAgentID.Text = "";
            // 
            // textBoxTaxPayerID
            // 
            this.textBoxTaxPayerID.AutoSize = false;
            this.textBoxTaxPayerID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTaxPayerID.Location = new System.Drawing.Point(784, 63);
            this.textBoxTaxPayerID.Name = "textBoxTaxPayerID";
            this.textBoxTaxPayerID.Size = new System.Drawing.Size(296, 23);
            this.textBoxTaxPayerID.TabIndex = 2337;
            this.textBoxTaxPayerID.Text = "";
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "TableDeduction";
            this.gridControl1.DataSource = this.dataSet1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(40, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1040, 280);
            this.gridControl1.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyleEx("HeaderPanel", "Grid", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.Styles.AddReplace("ColumnFilterButtonActive", new DevExpress.Utils.ViewStyleEx("ColumnFilterButtonActive", "Grid", System.Drawing.SystemColors.Control, System.Drawing.Color.Blue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl1.TabIndex = 117;
            this.gridControl1.Text = "gridControl1";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableIDType,
            this.dataTableDeduction});
            // 
            // dataTableIDType
            // 
            this.dataTableIDType.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTableIDType.TableName = "TableIDType";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "CODE";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "NAME";
            // 
            // dataTableDeduction
            // 
            this.dataTableDeduction.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.dataTableDeduction.TableName = "TableDeduction";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "INDEX";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 0;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "NAME";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "IDTYPE";
            this.dataColumn5.DataType = typeof(int);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "ID";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "DEDUCTIONCODE";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "DEDUCTION";
            this.dataColumn8.DataType = typeof(decimal);
            this.dataColumn8.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowNewItemRow = true;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "序号";
            this.gridColumn1.FieldName = "INDEX";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 62;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "姓名";
            this.gridColumn2.FieldName = "NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 104;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "身份证件类型";
            this.gridColumn3.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn3.FieldName = "IDTYPE";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 125;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "NAME", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.dataTableIDType;
            this.repositoryItemLookUpEdit1.DisplayMember = "NAME";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullString = "";
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "CODE";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "身份证件号码";
            this.gridColumn4.FieldName = "ID";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 151;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "减免事项（编号或减免性质代码）";
            this.gridColumn5.ColumnEdit = this.repositoryItemPopupContainerEdit1;
            this.gridColumn5.FieldName = "DEDUCTIONCODE";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.Printable | DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)));
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 440;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerEdit1.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryCloseUp);
            this.repositoryItemPopupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryPopUp);
            this.repositoryItemPopupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit1_QueryResultValue);
            this.repositoryItemPopupContainerEdit1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit1_QueryDisplayText);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Location = new System.Drawing.Point(416, 120);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.TabIndex = 119;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "减免税额";
            this.gridColumn6.FieldName = "DEDUCTION";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFilter | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowCaption)));
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 156;
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.popupContainerControl1);
            this.panelDetail.Controls.Add(this.gridControl1);
            this.panelDetail.Controls.Add(this.label2);
            this.panelDetail.DockPadding.Left = 16;
            this.panelDetail.DockPadding.Right = 16;
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDetail.Location = new System.Drawing.Point(0, 709);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(1096, 280);
            this.panelDetail.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(16, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 280);
            this.label2.TabIndex = 118;
            this.label2.Text = "减免税人员名单";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Location = new System.Drawing.Point(201, 989);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(879, 48);
            this.labelCASignContent.TabIndex = 184;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 989);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(185, 48);
            this.labelCASignTitle.TabIndex = 183;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(16, 1037);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1064, 67);
            this.panel1.TabIndex = 185;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(592, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(456, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "纳税人或扣缴单位负责人签字：                               年    月    日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(48, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(840, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "谨声明：此表是根据《中华人民共和国个人所得税法》及有关法律法规规定填写的，是真实的、完整的、可靠的。";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(16, 1104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1064, 32);
            this.label8.TabIndex = 186;
            this.label8.Text = "感谢您对税收工作的支持！";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Location = new System.Drawing.Point(16, 1136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(532, 100);
            this.panel2.TabIndex = 187;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(312, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(208, 17);
            this.label13.TabIndex = 3;
            this.label13.Text = "代理申报日期:      年    月    日";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 17);
            this.label12.TabIndex = 2;
            this.label12.Text = "经办人执业证件号码:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 17);
            this.label11.TabIndex = 1;
            this.label11.Text = "经办人：";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "代理申报机构（负责人）签章:";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Location = new System.Drawing.Point(548, 1136);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(532, 100);
            this.panel3.TabIndex = 188;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(336, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(184, 17);
            this.label14.TabIndex = 3;
            this.label14.Text = "受理日期:      年    月    日";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 17);
            this.label16.TabIndex = 1;
            this.label16.Text = "受理人：";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(200, 23);
            this.label17.TabIndex = 0;
            this.label17.Text = "主管税务机关印章:";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.Location = new System.Drawing.Point(960, 1240);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 23);
            this.label15.TabIndex = 189;
            this.label15.Text = "国家税务总局监制";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserControlFB140
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlFB140";
            this.Size = new System.Drawing.Size(1120, 1304);
            this.panelContent.ResumeLayout(false);
            this.panelMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableIDType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.panelDetail.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
