/*
 * Builds three grids over in-memory DataTables, fills them from the deserialized FB306 report,
 * recalculates the derived columns of the first table whenever a cell changes, and writes all
 * three tables back into an FB306 object on Save. One calculating flag is shared by LoadRows,
 * Calculate and the cell-change handler, so values written by code neither re-enter Calculate nor
 * mark the page modified. The 合计 row is recognised by an empty-string item code, while a new row
 * with no item yet holds DBNull; every loop depends on that difference. Save calls Calculate
 * itself, so saved derived values are always current.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using FB306Data = Bravotix.Qyd.Data.Zenmetor07.FB306;

namespace Bravotix.Qyd.Sbxm07.FB306
{
    /// <summary>
    /// 营业税改征增值税试点企业税负变化申报表（FB306）的申报表页，hosted by its one caller,
    /// FormFB306: the page reads its environment from the form it sits on, loads the saved report
    /// (SB1_..._FB306_FB306_yyyyMM.xml) itself, and holds three tables:
    /// 一、企业税负变化计算情况 (Qysfbhjsqk: one row per taxable service item of the VAT assessment
    /// and a 合计 row that is always last), 二、固定资产更新情况 (Gdzcgxqk, FB307) and
    /// 三、企业进项税额抵扣情况 (Qyjxsedkqk, FB308).
    /// In the first table 增值税应纳税额 = 不含税销售额 × 税率, 营业税应纳税额 = 应纳税营业额 × 营业税税率
    /// and 税负变化额 = 增值税实际缴纳税额 − 营业税应纳税额, for the period and the year to date.
    /// </summary>
    public class UserControlYGZQYSFSBB : UserControlSBXMBase
    {
        /// <summary>合计行的品目名称</summary>
        public const string TotalRowName = "合计";

        /// <summary>当期、累计成对的金额列（当期列名以DQ开头，累计列名以LJ开头）</summary>
        private static readonly string[] amountColumns = {
            "DQBHSXSE", "LJBHSXSE", "DQZZSYNSE", "LJZZSYNSE", "DQZZSSJJNSE", "LJZZSSJJNSE", "DQYNSR", "LJYNSR",
            "DQYSJCXMJE", "LJYSJCXMJE", "DQYNSE", "LJYNSE", "DQQYSFBHE", "LJQYSFBHE", "DQSNTQYYSE", "LJSNTQYYSE",
            "DQSNTQYYSYSSR", "LJSNTQYYSYSSR" };
        /// <summary>由计算得出、不能填写的列</summary>
        private static readonly string[] calculatedColumns = { "XH", "ZSPMMC", "SL", "DQZZSYNSE", "LJZZSYNSE", "DQYNSE", "LJYNSE", "DQQYSFBHE", "LJQYSFBHE" };

        private Label labelTitle;
        private Label labelNSRSBH;
        private Label labelNSRMC;
        private Label labelSSQ;
        private Label labelSFBH;
        private Label labelGDZC;
        private Label labelJXSE;
        private Label labelCASignContent;
        private DevExpress.XtraGrid.GridControl gridControlSFBH;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSFBH;
        private DevExpress.XtraGrid.GridControl gridControlGDZC;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGDZC;
        private DevExpress.XtraGrid.GridControl gridControlJXSE;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewJXSE;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditZSPM;
        /// <summary>
        /// Item rows of the first table plus the 合计 row. Amount columns default to 0m, so a new row
        /// can be summed before anything is typed.
        /// </summary>
        private DataTable dataTableSFBH;
        private DataTable dataTableGDZC;
        private DataTable dataTableJXSE;
        /// <summary>
        /// Lookup source for the item-code editor, one row per code. Picking a code copies its name
        /// and VAT rate from here.
        /// </summary>
        private DataTable dataTableZSPM;

        /// <summary>最后获得焦点的表格</summary>
        private DevExpress.XtraGrid.Views.Grid.GridView currentView;
        /// <summary>正在计算（计算写入的单元格不再引起计算）</summary>
        private bool calculating;
        /// <summary>
        /// Set by any user edit and by Delete; cleared after loading and after Save.
        /// </summary>
        private bool modified;

        /// <summary>当前行改变（窗体据此设置“删除”按钮）</summary>
        public event EventHandler CurrentRowChanged;

        /// <summary>
        /// Adds the 合计 row at once, so the first table has its total row even before anything is
        /// loaded.
        /// </summary>
        public UserControlYGZQYSFSBB()
        {
            InitializeComponent();
            currentView = gridViewSFBH;
            AddTotalRow();
        }

        #region 界面
        /// <summary>
        /// The column is returned so that a caller can attach an editor, as is done for the
        /// item-code column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn AddColumn(DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName, string caption, int width)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = caption;
            column.Name = "gridColumn" + fieldName;
            column.Width = width;
            column.Visible = true;
            view.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// All three grids share the same handlers; the handlers tell the grids apart by sender.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView CreateView(DevExpress.XtraGrid.GridControl grid, DataTable table, string name)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView(grid);
            view.Name = name;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ColumnAutoWidth = false;
            view.OptionsCustomization.AllowSort = false;
            view.OptionsMenu.EnableColumnMenu = false;
            grid.MainView = view;
            grid.DataSource = table;
            grid.Name = "gridControl" + name;
            view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(view_CellValueChanged);
            view.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(view_FocusedRowChanged);
            view.ShowingEditor += new System.ComponentModel.CancelEventHandler(view_ShowingEditor);
            grid.Enter += new EventHandler(grid_Enter);
            return view;
        }

        private static Label CreateLabel(string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 18);
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        /// <summary>
        /// amountColumns lists each 当期 column directly before its 累计 column; Check relies on that
        /// pair order.
        /// </summary>
        private void InitializeComponent()
        {
            dataTableSFBH = new DataTable("Qysfbhjsqk");
            dataTableSFBH.Columns.Add("XH", typeof(int));
            dataTableSFBH.Columns.Add("ZSPMDM");
            dataTableSFBH.Columns.Add("ZSPMMC");
            dataTableSFBH.Columns.Add("SL", typeof(decimal));
            dataTableSFBH.Columns.Add("SYSL", typeof(decimal));
            foreach (string column in amountColumns)
                dataTableSFBH.Columns.Add(column, typeof(decimal)).DefaultValue = 0m;
            dataTableSFBH.Columns.Add("BZ");

            dataTableGDZC = new DataTable("Gdzcgxqk");
            dataTableGDZC.Columns.Add("XM");
            foreach (string column in new string[] { "BNDQ", "BNLJ", "SNTQDQ", "SNTQLJ" })
                dataTableGDZC.Columns.Add(column, typeof(decimal)).DefaultValue = 0m;

            dataTableJXSE = new DataTable("Qyjxsedkqk");
            dataTableJXSE.Columns.Add("XM");
            dataTableJXSE.Columns.Add("DQJE", typeof(decimal)).DefaultValue = 0m;
            dataTableJXSE.Columns.Add("LJJE", typeof(decimal)).DefaultValue = 0m;
            dataTableJXSE.Columns.Add("LJBFB");
            dataTableJXSE.Columns.Add("BZ");

            dataTableZSPM = new DataTable("ZSPM");
            dataTableZSPM.Columns.Add("ZSPMDM");
            dataTableZSPM.Columns.Add("ZSPMMC");
            dataTableZSPM.Columns.Add("SL", typeof(decimal));

            repositoryItemLookUpEditZSPM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemLookUpEditZSPM.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMDM"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC") });
            repositoryItemLookUpEditZSPM.DataSource = dataTableZSPM;
            repositoryItemLookUpEditZSPM.DisplayMember = "ZSPMDM";
            repositoryItemLookUpEditZSPM.ValueMember = "ZSPMDM";
            repositoryItemLookUpEditZSPM.NullString = string.Empty;
            repositoryItemLookUpEditZSPM.ShowHeader = false;

            labelTitle = CreateLabel("营业税改征增值税试点企业税负变化申报表", 0, 4, 960);
            labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
            labelTitle.Size = new Size(960, 32);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelNSRSBH = CreateLabel("", 8, 44, 300);
            labelNSRMC = CreateLabel("", 320, 44, 380);
            labelSSQ = CreateLabel("", 700, 44, 256);
            labelSFBH = CreateLabel("一、企业税负变化计算情况（金额单位：元）", 8, 68, 600);

            gridControlSFBH = new DevExpress.XtraGrid.GridControl();
            gridControlSFBH.Location = new Point(8, 88);
            gridControlSFBH.Size = new Size(948, 200);
            gridViewSFBH = CreateView(gridControlSFBH, dataTableSFBH, "SFBH");
            gridViewSFBH.OptionsView.ShowNewItemRow = true;
            AddColumn(gridViewSFBH, "XH", "行次", 40);
            AddColumn(gridViewSFBH, "ZSPMDM", "品目代码", 80).ColumnEdit = repositoryItemLookUpEditZSPM;
            AddColumn(gridViewSFBH, "ZSPMMC", "应税服务项目", 130);
            AddColumn(gridViewSFBH, "DQBHSXSE", "当期不含税销售额", 110);
            AddColumn(gridViewSFBH, "LJBHSXSE", "累计不含税销售额", 110);
            AddColumn(gridViewSFBH, "SL", "增值税税率", 70);
            AddColumn(gridViewSFBH, "DQZZSYNSE", "当期增值税应纳税额", 120);
            AddColumn(gridViewSFBH, "LJZZSYNSE", "累计增值税应纳税额", 120);
            AddColumn(gridViewSFBH, "DQZZSSJJNSE", "当期增值税实际缴纳税额", 130);
            AddColumn(gridViewSFBH, "LJZZSSJJNSE", "累计增值税实际缴纳税额", 130);
            AddColumn(gridViewSFBH, "DQYNSR", "当期应纳税营业额", 110);
            AddColumn(gridViewSFBH, "LJYNSR", "累计应纳税营业额", 110);
            AddColumn(gridViewSFBH, "DQYSJCXMJE", "当期应税减除项目金额", 130);
            AddColumn(gridViewSFBH, "LJYSJCXMJE", "累计应税减除项目金额", 130);
            AddColumn(gridViewSFBH, "SYSL", "营业税税率", 70);
            AddColumn(gridViewSFBH, "DQYNSE", "当期营业税应纳税额", 120);
            AddColumn(gridViewSFBH, "LJYNSE", "累计营业税应纳税额", 120);
            AddColumn(gridViewSFBH, "DQQYSFBHE", "当期税负变化额", 110);
            AddColumn(gridViewSFBH, "LJQYSFBHE", "累计税负变化额", 110);
            AddColumn(gridViewSFBH, "DQSNTQYYSE", "上年同期营业税额（当期）", 140);
            AddColumn(gridViewSFBH, "LJSNTQYYSE", "上年同期营业税额（累计）", 140);
            AddColumn(gridViewSFBH, "DQSNTQYYSYSSR", "上年同期营业收入（当期）", 140);
            AddColumn(gridViewSFBH, "LJSNTQYYSYSSR", "上年同期营业收入（累计）", 140);
            AddColumn(gridViewSFBH, "BZ", "备注", 120);

            labelGDZC = CreateLabel("二、固定资产更新情况", 8, 296, 600);
            gridControlGDZC = new DevExpress.XtraGrid.GridControl();
            gridControlGDZC.Location = new Point(8, 316);
            gridControlGDZC.Size = new Size(948, 110);
            gridViewGDZC = CreateView(gridControlGDZC, dataTableGDZC, "GDZC");
            gridViewGDZC.OptionsView.ShowNewItemRow = true;
            AddColumn(gridViewGDZC, "XM", "项目", 300);
            AddColumn(gridViewGDZC, "BNDQ", "本年当期", 150);
            AddColumn(gridViewGDZC, "BNLJ", "本年累计", 150);
            AddColumn(gridViewGDZC, "SNTQDQ", "上年同期", 150);
            AddColumn(gridViewGDZC, "SNTQLJ", "上年同期累计", 150);

            labelJXSE = CreateLabel("三、企业进项税额抵扣情况", 8, 434, 600);
            gridControlJXSE = new DevExpress.XtraGrid.GridControl();
            gridControlJXSE.Location = new Point(8, 454);
            gridControlJXSE.Size = new Size(948, 110);
            gridViewJXSE = CreateView(gridControlJXSE, dataTableJXSE, "JXSE");
            gridViewJXSE.OptionsView.ShowNewItemRow = true;
            AddColumn(gridViewJXSE, "XM", "项目", 300);
            AddColumn(gridViewJXSE, "DQJE", "当期金额", 150);
            AddColumn(gridViewJXSE, "LJJE", "累计金额", 150);
            AddColumn(gridViewJXSE, "LJBFB", "累计百分比", 120);
            AddColumn(gridViewJXSE, "BZ", "备注", 220);

            labelCASignContent = CreateLabel("", 8, 572, 948);
            labelCASignContent.Size = new Size(948, 32);

            panelContent.Controls.AddRange(new Control[] { labelTitle, labelNSRSBH, labelNSRMC, labelSSQ, labelSFBH, gridControlSFBH,
                labelGDZC, gridControlGDZC, labelJXSE, gridControlJXSE, labelCASignContent });
            panelContent.BackColor = Color.White;
            Name = "UserControlYGZQYSFSBB";
            Size = new Size(988, 640);
        }
        #endregion

        #region 属性
        /// <summary>第一张表已选择品目的行数（含合计行）</summary>
        public int RowCount
        {
            // Select returns only current rows, so deleted rows are not counted. The 合计 row counts
            // because its code is an empty string, not null.
            get { return dataTableSFBH.Select("ZSPMDM IS NOT NULL").Length; }
        }

        /// <summary>当前行可以删除：第一张表的合计行（品目代码为空串；尚未选择品目的新行为DBNull）不能删除</summary>
        public bool CanDelete
        {
            get
            {
                // row is null when the focus is not on a data row; nothing can be deleted then.
                DataRow row = currentView.GetDataRow(currentView.FocusedRowHandle);
                return row != null && !IsTotalRow(row);
            }
        }

        /// <summary>载入后是否修改过</summary>
        public bool Modified
        {
            get { return modified; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first BD item, or null when the report, its signature or the list is
                // missing or empty.
                FB306Data.FB306 fb306 = ZenmetorData as FB306Data.FB306;
                if (fb306 == null || fb306.CASign == null || fb306.CASign.BDList == null || fb306.CASign.BDList.Length == 0)
                    return null;
                return fb306.CASign.BDList[0];
            }
        }

        private static bool IsTotalRow(DataRow row)
        {
            // RowState is tested first because reading a field of a deleted row throws. A DBNull
            // code turns into null under as, so new rows are never taken for the total row; the
            // table-name test keeps rows of the other two tables out.
            return row.RowState != DataRowState.Deleted && row.Table.TableName == "Qysfbhjsqk" && row["ZSPMDM"] as string == string.Empty;
        }

        private DataRow TotalRow
        {
            // Linear scan that returns the first match, or null when the row has been lost.
            get
            {
                foreach (DataRow row in dataTableSFBH.Rows)
                    if (IsTotalRow(row))
                        return row;
                return null;
            }
        }

        private string FileName
        {
            get
            {
                // SBXMDM is used twice in the name; the same name is used whether the report is
                // read from the to-send folder or the sent folder.
                return "SB1_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }
        #endregion

        #region 载入
        /// <summary>
        /// 载入申报表：the environment comes from the form, the taxable service items from the VAT
        /// items (ZSXMDM 01) of the latest assessment, and the rows from the saved report, if any.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Environment and taxpayer data are copied from the hosting form before anything below
            // reads them.
            SbxmBase parent = ParentSbxmBase;
            NsrEnvironment = parent.NsrEnvironment;
            NsrBasicInfor = parent.NsrBasicInfor;
            ZenmetorControlLoaded = false;

            labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
            labelNSRMC.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc;
            labelSSQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");

            // Rebuilt on every load. A code seen twice is kept once (first occurrence wins), and
            // quotes are doubled so a code cannot break the Select filter.
            dataTableZSPM.Rows.Clear();
            string szpmFile = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_SZPM");
            // An empty name means no file was found; the lookup then stays empty and no item can
            // be chosen.
            if (szpmFile.Length > 0)
            {
                DJ_SZPM szpm = StaticLib.DeSerialize(szpmFile, typeof(DJ_SZPM)) as DJ_SZPM;
                if (szpm != null && szpm.SZPM != null)
                    foreach (DJ_SZPMRow row in szpm.SZPM)
                        if (row.ZSXMDM == "01" && dataTableZSPM.Select("ZSPMDM='" + row.ZSPMDM.Replace("'", "''") + "'").Length == 0)
                            dataTableZSPM.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMDM_MC, StaticLib.ToDecimal(row.SL) });
            }

            string folder = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string file = Path.Combine(folder, FileName);
            // With no saved file, ZenmetorData is null and LoadRows leaves only the 合计 row.
            ZenmetorData = File.Exists(file) ? StaticLib.DeSerialize(file, typeof(FB306Data.FB306)) : null;
            LoadRows(ZenmetorData as FB306Data.FB306);

            // Only reports in the to-send folder can be edited; elsewhere the new-row line is
            // hidden too.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridViewSFBH.OptionsBehavior.Editable = gridViewGDZC.OptionsBehavior.Editable = gridViewJXSE.OptionsBehavior.Editable = editable;
            gridViewSFBH.OptionsView.ShowNewItemRow = gridViewGDZC.OptionsView.ShowNewItemRow = gridViewJXSE.OptionsView.ShowNewItemRow = editable;

            base.LoadZenmetorControl();
            // Cleared last, after the base load, so whatever loading wrote counts as unmodified.
            modified = false;
            ZenmetorControlLoaded = true;
        }

        private void LoadRows(FB306Data.FB306 fb306)
        {
            // Set so that cells written while filling do not mark the page modified or start a
            // calculation. The finally block clears it even if a row fails.
            calculating = true;
            try
            {
                dataTableSFBH.Rows.Clear();
                dataTableGDZC.Rows.Clear();
                dataTableJXSE.Rows.Clear();
                if (fb306 != null && fb306.Body != null)
                {
                    if (fb306.Body.Row != null)
                        foreach (FB306Data.EnterpriseTaxPrepaymentRow row in fb306.Body.Row)
                        {
                            // Skips the saved 合计 row, whose code Save writes as an empty string;
                            // AddTotalRow below creates a fresh one at the end.
                            if (row.TaxItemCode == null || row.TaxItemCode.Length == 0)
                                continue;
                            DataRow dataRow = dataTableSFBH.NewRow();
                            dataRow["ZSPMDM"] = row.TaxItemCode;
                            dataRow["ZSPMMC"] = row.TaxItemName;
                            // Only input columns are read. Payable and change-of-burden values
                            // stored in the file are ignored and recomputed by Calculate.
                            dataRow["SL"] = StaticLib.ToDecimal(row.TaxRate);
                            dataRow["SYSL"] = StaticLib.ToDecimal(row.SYSL);
                            dataRow["DQBHSXSE"] = StaticLib.ToDecimal(row.CurrentSalesExcludingTax);
                            dataRow["LJBHSXSE"] = StaticLib.ToDecimal(row.CumulativeSalesExcludingTax);
                            dataRow["DQZZSSJJNSE"] = StaticLib.ToDecimal(row.CurrentVatSurchargePayable);
                            dataRow["LJZZSSJJNSE"] = StaticLib.ToDecimal(row.CumulativeVatSurchargePayable);
                            dataRow["DQYNSR"] = StaticLib.ToDecimal(row.CurrentTaxableIncome);
                            dataRow["LJYNSR"] = StaticLib.ToDecimal(row.CumulativeTaxableIncome);
                            dataRow["DQYSJCXMJE"] = StaticLib.ToDecimal(row.CurrentDeductibleItemAmount);
                            dataRow["LJYSJCXMJE"] = StaticLib.ToDecimal(row.CumulativeDeductibleItemAmount);
                            dataRow["DQSNTQYYSE"] = StaticLib.ToDecimal(row.CurrentPriorYearRemainingAmount);
                            dataRow["LJSNTQYYSE"] = StaticLib.ToDecimal(row.CumulativePriorYearRemainingAmount);
                            dataRow["DQSNTQYYSYSSR"] = StaticLib.ToDecimal(row.CurrentPriorYearIncome);
                            dataRow["LJSNTQYYSYSSR"] = StaticLib.ToDecimal(row.CumulativePriorYearIncome);
                            dataRow["BZ"] = row.Remark;
                            dataTableSFBH.Rows.Add(dataRow);
                        }
                    if (fb306.Body.FixedAssetInvestment != null && fb306.Body.FixedAssetInvestment.DataRows != null)
                        foreach (FB306Data.FixedAssetInvestmentRow row in fb306.Body.FixedAssetInvestment.DataRows)
                            dataTableGDZC.Rows.Add(new object[] { row.ItemName, StaticLib.ToDecimal(row.CurrentYearAmount), StaticLib.ToDecimal(row.CurrentYearCumulative),
                                StaticLib.ToDecimal(row.PriorYearCurrent), StaticLib.ToDecimal(row.PriorYearCumulative) });
                    if (fb306.Body.EnterpriseInputDeduction != null && fb306.Body.EnterpriseInputDeduction.DataRows != null)
                        foreach (FB306Data.EnterpriseInputDeductionRow row in fb306.Body.EnterpriseInputDeduction.DataRows)
                            dataTableJXSE.Rows.Add(new object[] { row.ItemName, StaticLib.ToDecimal(row.CurrentAmount), StaticLib.ToDecimal(row.CumulativeAmount),
                                row.CumulativeRatio, row.Remark });
                }
                // Added after all item rows, so the 合计 row starts out last.
                AddTotalRow();
            }
            finally
            {
                calculating = false;
            }
            // Runs after the flag is cleared, because Calculate returns at once while calculating
            // is true.
            Calculate();
        }
        #endregion

        #region 计算
        /// <summary>合计行放在第一张表的最后</summary>
        private void AddTotalRow()
        {
            // A row added through the grid's new-row line is appended after the 合计 row. Then the
            // old total is removed and a fresh one is appended; its amounts are lost, but
            // Calculate refills them straight after.
            DataRow total = TotalRow;
            if (total != null && dataTableSFBH.Rows.IndexOf(total) == dataTableSFBH.Rows.Count - 1)
                return;
            if (total != null)
                dataTableSFBH.Rows.Remove(total);
            total = dataTableSFBH.NewRow();
            total["ZSPMDM"] = string.Empty;
            total["ZSPMMC"] = TotalRowName;
            dataTableSFBH.Rows.Add(total);
        }

        private static decimal Amount(DataRow row, string column)
        {
            // Treats DBNull as zero; the cast expects the column to hold decimals.
            return row[column] == DBNull.Value ? 0m : (decimal)row[column];
        }

        /// <summary>
        /// 计算：each item row's VAT payable, business tax payable and change of tax burden, the
        /// row numbers, and the 合计 row as the sum of the item rows.
        /// </summary>
        public void Calculate()
        {
            // Guard against re-entry: the cells written below raise CellValueChanged again.
            if (calculating)
                return;
            calculating = true;
            try
            {
                AddTotalRow();
                DataRow total = TotalRow;
                decimal[] sums = new decimal[amountColumns.Length];
                int xh = 1;
                foreach (DataRow row in dataTableSFBH.Rows)
                {
                    // Skips deleted rows, the 合计 row and rows whose item is not chosen, so these
                    // get no row number and add nothing to the sums.
                    if (row.RowState == DataRowState.Deleted || row == total || row["ZSPMDM"] == DBNull.Value)
                        continue;
                    // Item rows are numbered from 1 in table order: with three items they get 1,
                    // 2, 3 and the 合计 row gets 4.
                    row["XH"] = xh++;
                    decimal sl = Amount(row, "SL");
                    decimal sysl = Amount(row, "SYSL");
                    // Example: SL 0.06 and 当期不含税销售额 10000 give 600.00. SYSL 0.05 and 当期应纳税营业额
                    // 10000 give 500.00, and 当期实际缴纳 550 gives a change of 50. Math.Round on
                    // decimal rounds midpoints to even, so 0.125 becomes 0.12.
                    row["DQZZSYNSE"] = Math.Round(Amount(row, "DQBHSXSE") * sl, 2);
                    row["LJZZSYNSE"] = Math.Round(Amount(row, "LJBHSXSE") * sl, 2);
                    row["DQYNSE"] = Math.Round(Amount(row, "DQYNSR") * sysl, 2);
                    row["LJYNSE"] = Math.Round(Amount(row, "LJYNSR") * sysl, 2);
                    row["DQQYSFBHE"] = Amount(row, "DQZZSSJJNSE") - Amount(row, "DQYNSE");
                    row["LJQYSFBHE"] = Amount(row, "LJZZSSJJNSE") - Amount(row, "LJYNSE");
                    // Runs after the derived columns are written, so the sums include the new
                    // values.
                    for (int i = 0; i < amountColumns.Length; i++)
                        sums[i] += Amount(row, amountColumns[i]);
                }
                total["XH"] = xh;
                for (int i = 0; i < amountColumns.Length; i++)
                    total[amountColumns[i]] = sums[i];
            }
            finally
            {
                calculating = false;
            }
        }

        /// <summary>合计行的金额（测试及摘要用）</summary>
        public decimal GetTotal(string column)
        {
            // Reads the 合计 row as it stands; call Calculate first if edits may be pending.
            return Amount(TotalRow, column);
        }
        #endregion

        #region 编辑
        private void grid_Enter(object sender, EventArgs e)
        {
            // currentView decides which grid CanDelete and Delete act on; the event lets the form
            // refresh its delete button.
            currentView = (sender as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (CurrentRowChanged != null)
                CurrentRowChanged(this, EventArgs.Empty);
        }

        private void view_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            currentView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (CurrentRowChanged != null)
                CurrentRowChanged(this, EventArgs.Empty);
        }

        private void view_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Only the first grid has read-only cells; the other two edit freely.
            if (view != gridViewSFBH || view.FocusedColumn == null)
                return;
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            // The 合计 row is read-only in every column, and calculated columns are read-only on
            // every row. Any other column needs an item chosen first, so the code column is the
            // only one editable on a fresh row.
            if (row != null && IsTotalRow(row))
                e.Cancel = true;
            else if (Array.IndexOf(calculatedColumns, view.FocusedColumn.FieldName) >= 0)
                e.Cancel = true;
            else if (view.FocusedColumn.FieldName != "ZSPMDM" && (row == null || row["ZSPMDM"] == DBNull.Value))
            {
                MessageBox.Show(this, "请先选择应税服务项目！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Ignores changes written by code under the calculating flag.
            if (calculating)
                return;
            modified = true;
            TrigZenmetorChangedEvent();
            // Edits in the second and third grids only mark the page modified; nothing there is
            // calculated.
            if (sender != gridViewSFBH)
                return;
            DataRow row = gridViewSFBH.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            if (e.Column.FieldName == "ZSPMDM")
            {
                // The same code on another live row is rejected. The code is reset to DBNull under
                // the flag so the reset does not come back here; the row then counts as having no
                // item, and Calculate is skipped.
                string zspmdm = row["ZSPMDM"] as string;
                foreach (DataRow other in dataTableSFBH.Rows)
                    if (other != row && other.RowState != DataRowState.Deleted && other["ZSPMDM"] as string == zspmdm)
                    {
                        MessageBox.Show(this, "相同应税服务项目只能填写一行！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        calculating = true;
                        row["ZSPMDM"] = DBNull.Value;
                        calculating = false;
                        return;
                    }
                // A code missing from the lookup leaves the name DBNull and the rate 0, so that
                // row's VAT payable becomes 0.
                DataRow[] items = dataTableZSPM.Select("ZSPMDM='" + (zspmdm ?? string.Empty).Replace("'", "''") + "'");
                calculating = true;
                row["ZSPMMC"] = items.Length > 0 ? items[0]["ZSPMMC"] : DBNull.Value;
                row["SL"] = items.Length > 0 ? items[0]["SL"] : 0m;
                calculating = false;
            }
            Calculate();
        }

        /// <summary>删除当前表格的当前行（合计行除外）</summary>
        public void Delete()
        {
            // The 合计 row cannot be deleted; the prompt's default button is No.
            if (!CanDelete)
                return;
            if (MessageBox.Show(this, "是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            currentView.DeleteRow(currentView.FocusedRowHandle);
            modified = true;
            // Recalculated so the sums and the row numbers close the gap left by the deleted row.
            Calculate();
            if (CurrentRowChanged != null)
                CurrentRowChanged(this, EventArgs.Empty);
        }

        public override void PostEditor()
        {
            // Commits an edit still open in any grid, so the value being typed is in the table
            // before Calculate and before saving.
            foreach (DevExpress.XtraGrid.Views.Grid.GridView view in new DevExpress.XtraGrid.Views.Grid.GridView[] { gridViewSFBH, gridViewGDZC, gridViewJXSE })
            {
                view.CloseEditor();
                view.UpdateCurrentRow();
            }
            Calculate();
        }

        /// <summary>审核：每一应税服务项目的累计数不能小于当期数（税负变化额可正可负，不在其内）</summary>
        public bool Check()
        {
            foreach (DataRow row in dataTableSFBH.Rows)
            {
                if (row.RowState == DataRowState.Deleted || IsTotalRow(row) || row["ZSPMDM"] == DBNull.Value)
                    continue;
                // Steps through 当期/累计 pairs: 当期不含税销售额 500 with 累计 400 fails. Checking stops at the
                // first failing row.
                for (int i = 0; i < amountColumns.Length; i += 2)
                    if (amountColumns[i] != "DQQYSFBHE" && Amount(row, amountColumns[i + 1]) < Amount(row, amountColumns[i]))
                    {
                        MessageBox.Show(this, "第" + row["XH"] + "行“" + row["ZSPMMC"] + "”的累计数不能小于当期数，请检查！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
            }
            return true;
        }
        #endregion

        #region 保存
        private static string Text(DataRow row, string column)
        {
            // DBNull becomes an empty string; other values are written with their own ToString.
            return row[column] == DBNull.Value ? string.Empty : row[column].ToString();
        }

        /// <summary>把三张表写入申报表（sender是FB306）</summary>
        public override void Save(object sender)
        {
            FB306Data.FB306 fb306 = sender as FB306Data.FB306;
            // Recalculated first so the derived fields written below match the inputs. Body is
            // replaced whole, so nothing from the previous body survives.
            Calculate();
            fb306.Body = new FB306Data.Body();
            ArrayList rows = new ArrayList();
            foreach (DataRow row in dataTableSFBH.Rows)
            {
                // Only rows without a chosen item are skipped, so the 合计 row is written as well,
                // with an empty code; LoadRows skips it on reading.
                if (row.RowState == DataRowState.Deleted || row["ZSPMDM"] == DBNull.Value)
                    continue;
                FB306Data.EnterpriseTaxPrepaymentRow item = new FB306Data.EnterpriseTaxPrepaymentRow();
                item.RowNumber = Text(row, "XH");
                item.TaxItemCode = Text(row, "ZSPMDM");
                item.TaxItemName = Text(row, "ZSPMMC");
                item.CurrentSalesExcludingTax = Text(row, "DQBHSXSE");
                item.CumulativeSalesExcludingTax = Text(row, "LJBHSXSE");
                item.TaxRate = Text(row, "SL");
                item.CurrentVatPayable = Text(row, "DQZZSYNSE");
                item.CumulativeVatPayable = Text(row, "LJZZSYNSE");
                // 实际缴纳 columns go to the VatSurcharge fields and the change-of-burden columns to
                // the AdvancePayment fields; LoadRows reads the same fields back, so both mappings
                // must change together.
                item.CurrentVatSurchargePayable = Text(row, "DQZZSSJJNSE");
                item.CumulativeVatSurchargePayable = Text(row, "LJZZSSJJNSE");
                item.CurrentTaxableIncome = Text(row, "DQYNSR");
                item.CumulativeTaxableIncome = Text(row, "LJYNSR");
                item.CurrentDeductibleItemAmount = Text(row, "DQYSJCXMJE");
                item.CumulativeDeductibleItemAmount = Text(row, "LJYSJCXMJE");
                item.SYSL = Text(row, "SYSL");
                item.CurrentTaxPayable = Text(row, "DQYNSE");
                item.CumulativeTaxPayable = Text(row, "LJYNSE");
                item.CurrentAdvancePaymentAmount = Text(row, "DQQYSFBHE");
                item.CumulativeAdvancePaymentAmount = Text(row, "LJQYSFBHE");
                item.CurrentPriorYearRemainingAmount = Text(row, "DQSNTQYYSE");
                item.CumulativePriorYearRemainingAmount = Text(row, "LJSNTQYYSE");
                item.CurrentPriorYearIncome = Text(row, "DQSNTQYYSYSSR");
                item.CumulativePriorYearIncome = Text(row, "LJSNTQYYSYSSR");
                item.Remark = Text(row, "BZ");
                rows.Add(item);
            }
            fb306.Body.Row = (FB306Data.EnterpriseTaxPrepaymentRow[])rows.ToArray(typeof(FB306Data.EnterpriseTaxPrepaymentRow));

            fb306.Body.FixedAssetInvestment = new FB306Data.FixedAssetInvestmentStatus();
            fb306.Body.FixedAssetInvestment.DataHead = CreateDataHead("FB307");
            rows = new ArrayList();
            foreach (DataRow row in dataTableGDZC.Rows)
            {
                // Rows with no 项目 are dropped, which also discards empty rows started in the grid.
                if (row.RowState == DataRowState.Deleted || Text(row, "XM").Length == 0)
                    continue;
                FB306Data.FixedAssetInvestmentRow item = new FB306Data.FixedAssetInvestmentRow();
                item.ItemName = Text(row, "XM");
                item.CurrentYearAmount = Text(row, "BNDQ");
                item.CurrentYearCumulative = Text(row, "BNLJ");
                item.PriorYearCurrent = Text(row, "SNTQDQ");
                item.PriorYearCumulative = Text(row, "SNTQLJ");
                rows.Add(item);
            }
            fb306.Body.FixedAssetInvestment.DataRows = (FB306Data.FixedAssetInvestmentRow[])rows.ToArray(typeof(FB306Data.FixedAssetInvestmentRow));

            fb306.Body.EnterpriseInputDeduction = new FB306Data.EnterpriseInputDeductionStatus();
            fb306.Body.EnterpriseInputDeduction.DataHead = CreateDataHead("FB308");
            rows = new ArrayList();
            foreach (DataRow row in dataTableJXSE.Rows)
            {
                if (row.RowState == DataRowState.Deleted || Text(row, "XM").Length == 0)
                    continue;
                FB306Data.EnterpriseInputDeductionRow item = new FB306Data.EnterpriseInputDeductionRow();
                item.ItemName = Text(row, "XM");
                item.CurrentAmount = Text(row, "DQJE");
                item.CumulativeAmount = Text(row, "LJJE");
                item.CumulativeRatio = Text(row, "LJBFB");
                item.Remark = Text(row, "BZ");
                rows.Add(item);
            }
            fb306.Body.EnterpriseInputDeduction.DataRows = (FB306Data.EnterpriseInputDeductionRow[])rows.ToArray(typeof(FB306Data.EnterpriseInputDeductionRow));

            // The written object becomes the page's current data, and the page counts as
            // unmodified again.
            ZenmetorData = fb306;
            modified = false;
        }

        /// <summary>
        /// Head of a sub-table: SKSSQ is the report month as yyyyMM and TBRQ is the fill date as
        /// yyyyMMdd.
        /// </summary>
        private Bravotix.Qyd.Data.Zenmetor07.FBDataHead CreateDataHead(string fbdm)
        {
            Bravotix.Qyd.Data.Zenmetor07.FBDataHead head = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            head.FBDM = fbdm;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.SKSSQ = NsrEnvironment.SBNY.ToString("yyyyMM");
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            return head;
        }
        #endregion
    }
}
