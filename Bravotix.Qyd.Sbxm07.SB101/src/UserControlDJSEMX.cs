/*
 * Shows, edits, validates, imports and saves the rows of the deductible-tax detail sheet (taxpayer
 * number, voucher number, taxable amount, tax, payment date) of an SB101 declaration.
 * LoadZenmetorData copies sb.DJSEMX into dataTable1, which is bound to gridView1, and
 * LoadZenmetorControl fills the header labels and sets whether the grid can be edited. Save
 * rebuilds sb.DJSEMX from dataTable1, and Check writes messages into FormSB101.Instance.ErrorList
 * and WarnList. PostEditor should run before Save, Check or Sum, because a value still open in a
 * cell editor has not reached the table yet. ImportExcel replaces all rows with rows read from the
 * first sheet of a workbook.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Zenmetor07 = Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    /// <summary>
    /// 已缴稅額抵減 UserControlDJSEMX 的摘要说明。
    /// </summary>
    public partial class UserControlDJSEMX : UserControlSBXMBase
    {
        /// <summary>
        /// Single shared control, created on first read of Instance.
        /// </summary>
        private static UserControlDJSEMX instance = null;
        public UserControlDJSEMX()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// The getter builds the control lazily; the setter ignores the assigned value and only
        /// clears the field, so any assignment makes the next read construct a fresh control.
        /// </summary>
        public static UserControlDJSEMX Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlDJSEMX();
                return instance;
            }
            set
            {
                instance = null;
            }
        }

        #region CA电子签名
        #region override
        /// <summary>
        /// The signature string of this sheet is shown in the bordered label under the grid.
        /// </summary>
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }
        public override Point CALocation
        {
            get { return new Point(16, 48); }
        }
        protected override string XSLKey
        {
            get
            {
                string key = "FB106";
                // The key gets the suffix "JB" under SB103; it is used for the form code, the
                // signature lookup in ZenmetorCASignItem and the page setup key, so all three change
                // together.
                if (NsrEnvironment.SBXMDM == "SB103")
                    key = key + "JB";
                return key;
            }
        }
        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }
        /// <summary>
        /// Returns the first BDList entry whose BDID equals XSLKey ("FB106", or "FB106JB" under
        /// SB103); it is null when the data is not an SB101, when CASign or BDList is missing or
        /// empty, or when no entry matches.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (ZenmetorData is Zenmetor07.SB101.SB101 &&
                    (ZenmetorData as Zenmetor07.SB101.SB101).CASign != null &&
                    (ZenmetorData as Zenmetor07.SB101.SB101).CASign.BDList != null &&
                    (ZenmetorData as Zenmetor07.SB101.SB101).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (ZenmetorData as Zenmetor07.SB101.SB101).CASign.BDList)
                        if (item.BDID == this.XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The subtitle label is the control handed to the base class as the one to refresh for the
        /// signature.
        /// </summary>
        protected override System.Windows.Forms.Control caRefreshControl
        {
            get
            {
                return label2;
            }
        }
        #endregion
        #endregion

        #region 数据装载
        /// <summary>
        /// 从申报表数据加载界面的控件
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Rows are cleared first so that reloading does not duplicate them; when there is no
            // SB101 or no DJSEMX the grid is left empty.
            dataTable1.Rows.Clear();
            Zenmetor07.SB101.SB101 sb = (this.ZenmetorData as Zenmetor07.SB101.SB101);
            if (sb != null && sb.DJSEMX != null)
            {
                for (int i = 0; i < sb.DJSEMX.DataRows.Length; i++)
                {
                    System.Data.DataRow newRow = this.dataTable1.NewRow();
                    newRow["XH"] = sb.DJSEMX.DataRows[i].XH;
                    newRow["KJDWNSRSBH"] = sb.DJSEMX.DataRows[i].KJDWNSRSBH;
                    newRow["SSJKPZH"] = sb.DJSEMX.DataRows[i].SSJKPZH;
                    // The amounts are stored as text and parsed back to decimal; Save writes them
                    // with ToString, so for example "1234.50" round-trips to 1234.50.
                    newRow["JSJE"] = decimal.Parse(sb.DJSEMX.DataRows[i].JSJE);
                    newRow["SE"] = decimal.Parse(sb.DJSEMX.DataRows[i].SE);
                    // Only an 8-character value is parsed as yyyyMMdd; any other length, including
                    // the empty string that Save writes for a missing date, leaves the cell
                    // DBNull.
                    if (sb.DJSEMX.DataRows[i].JKRQ != null &&
                        sb.DJSEMX.DataRows[i].JKRQ.Length == 8)
                        newRow["JKRQ"] = DateTime.ParseExact(sb.DJSEMX.DataRows[i].JKRQ, "yyyyMMdd", null);
                    // XH is taken as stored; renumbering happens only in Save and CalculateXH.
                    this.dataTable1.Rows.Add(newRow);
                    }
                }
            }

        /// <summary>
        /// 从 XMLDocument 和 ZenmetorData 组建控件及申报表关联, 在数据装载完毕后被调用
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // The base class runs first, so the labels below are set afterwards.
            base.LoadZenmetorControl();

            // In the query folder the name comes from the stored declaration head; in every other
            // folder it comes from the current environment.
            if (NsrEnvironment.CurFolder == FolderType.NsrCx)
                labelNSRMC.Text = "纳税人名称：（公章） " + (this.ZenmetorData as Zenmetor07.SB101.SB101).Head.NSRMC;
            else
                labelNSRMC.Text = "纳税人名称：（公章） " + NsrEnvironment.Nsrmc;

            // "yyyy年M月d日" prints month and day without leading zeros.
            this.labelSKSSQ.Text = "税款所属时间： " + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            // The grid accepts input only in the Nsr folder; in every other folder it is
            // read-only.
            gridView1.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.Nsr;
        }

        /// <summary>
        /// 报表名称(用于本地申报表检索时的表名)
        /// </summary>
        public override string Title
        {
            get { return "本期可抵减税额明细表"; }
        }
      
        /// <summary>
        /// 用控件中的数据更新申报对象
        /// </summary>
        public override void PostEditor()
        {
            // PostEditor moves the active editor's text into the cell, and UpdateCurrentRow
            // commits that row to dataTable1, which Save reads.
            gridView1.PostEditor();
            gridView1.UpdateCurrentRow();
        }

        /// <summary>
        /// 检查报表数据的合法性
        /// </summary>
        public void Check()
        {
            // Each data row except the new-item row is checked; messages number rows as i + 1, so
            // the first grid row is reported as row 1.
            object value;
            for (int i = 0; i < gridView1.DataRowCount; i++)
            {
                if (gridView1.IsNewItemRow(i)) continue;
                value = gridView1.GetRowCellValue(i, gridView1.Columns["KJDWNSRSBH"]);
                // The length limit counts bytes in Encoding.Default, not characters, so multi-byte
                // characters weigh more than one; the editor's MaxLength of 20 limits characters
                // only.
                if (value == null || value == DBNull.Value || (value as string).Length == 0)
                    FormSB101.Instance.ErrorList.Add("本期可抵减税额明细表第" + (i + 1).ToString() + "行的已缴单位纳税人识别号未填写，请检查。");
                else
                if (Encoding.Default.GetByteCount(value as string) > 20)
                    FormSB101.Instance.ErrorList.Add("本期可抵减税额明细表第" + (i + 1).ToString() + "行的已缴单位纳税人识别号超过20位，请检查。");
                value = gridView1.GetRowCellValue(i, gridView1.Columns["SSJKPZH"]);
                if (value == null || value == DBNull.Value || (value as string).Length == 0)
                    FormSB101.Instance.ErrorList.Add("本期可抵减税额明细表第" + (i + 1).ToString() + "行的税收缴款凭证号未填写，请检查。");
                else
                    if (Encoding.Default.GetByteCount(value as string) > 20)
                        FormSB101.Instance.ErrorList.Add("本期可抵减税额明细表第" + (i + 1).ToString() + "行的税收缴款凭证号超过20位，请检查。");
                // For the payment date only its presence is checked.
                value = gridView1.GetRowCellValue(i, gridView1.Columns["JKRQ"]);
                if (value == null || value == DBNull.Value)
                    FormSB101.Instance.ErrorList.Add("本期可抵减税额明细表第" + (i + 1).ToString() + "行的缴款日期未填写，请检查。");
        }
            // A total above the main sheet's row 19 value in column 1 only adds a warning, while a
            // negative total adds an error.
            decimal sum = this.Sum;
            if (sum > UserControlNSSBB.Instance.EditBox(19, 1).Value)
                FormSB101.Instance.WarnList.Add("FB106本期可抵减税额明细表的税额合计不可大于主表19行本月数，请核对。");
            if (sum < 0)
                FormSB101.Instance.ErrorList.Add("FB106本期可抵减税额明细表的税额合计不能小于0，请检查。");
        }

        /// <summary>
        /// 更新申报表对象
        /// </summary>
        /// <param name="sender"></param>
        public override void Save(object sender)
        {
            // DJSEMX is replaced as a whole rather than merged, so rows removed from the grid
            // disappear from the declaration.
            Zenmetor07.SB101.SB101 sb = (sender as Zenmetor07.SB101.SB101);
            sb.DJSEMX = new Zenmetor07.SB101.DJSEMX();
            sb.DJSEMX.DataHead = new Zenmetor07.SB101.FBDataHead();
            // The form code follows XSLKey, so it becomes "FB106JB" under SB103.
            sb.DJSEMX.DataHead.FBDM = this.XSLKey;
            sb.DJSEMX.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            sb.DJSEMX.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
            sb.DJSEMX.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
            sb.DJSEMX.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // The array is sized from dataTable1, which does not contain the grid's new-item row
            // until that row is committed.
            sb.DJSEMX.DataRows = new Zenmetor07.SB101.DJSEMXRow[this.dataTable1.Rows.Count];
            for (int i = 0; i < this.dataTable1.Rows.Count; i++)
            {
                sb.DJSEMX.DataRows[i] = new Zenmetor07.SB101.DJSEMXRow();
                // Numbers are reassigned 1..n by table order, whatever XH currently shows.
                sb.DJSEMX.DataRows[i].XH = (i + 1).ToString();
                // Empty cells are written as empty strings and an empty date as an empty string,
                // which LoadZenmetorData reads back as no date because only 8-character values are
                // parsed.
                sb.DJSEMX.DataRows[i].KJDWNSRSBH = this.dataTable1.Rows[i]["KJDWNSRSBH"] == DBNull.Value ? string.Empty : this.dataTable1.Rows[i]["KJDWNSRSBH"] as string;
                sb.DJSEMX.DataRows[i].SSJKPZH = this.dataTable1.Rows[i]["SSJKPZH"] == DBNull.Value ? string.Empty : this.dataTable1.Rows[i]["SSJKPZH"] as string;
                // JSJE and SE have a default of 0, so a row added without amounts is written as
                // "0".
                sb.DJSEMX.DataRows[i].JSJE = this.dataTable1.Rows[i]["JSJE"].ToString();
                sb.DJSEMX.DataRows[i].SE = this.dataTable1.Rows[i]["SE"].ToString();
                sb.DJSEMX.DataRows[i].JKRQ = this.dataTable1.Rows[i]["JKRQ"] == DBNull.Value ? string.Empty : ((DateTime)this.dataTable1.Rows[i]["JKRQ"]).ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// 删除当前选定行
        /// </summary>
        public void Delete()
        {
            // The default button is No, so pressing Enter keeps the rows.
            DialogResult result = MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;
            // GetSelectedRows yields row handles, which are positions in the view.
            int[] rows = gridView1.GetSelectedRows();
            if (rows != null)
            {
                try
                {
                    // BeginUpdate stops repainting during the deletes; EndUpdate sits in finally
                    // so drawing resumes even if a delete throws.
                    gridView1.BeginUpdate();
                    // Rows are deleted from the highest handle down so earlier deletions do not
                    // shift rows still to be deleted: selection {5, 2} sorts to [2, 5], then 5 and
                    // 2 are removed.
                    Array.Sort(rows);
                    for (int i = rows.Length - 1; i >= 0; i--)
                        gridView1.DeleteRow(rows[i]);
                }
                finally
                {
                    gridView1.EndUpdate();
                }
            }
            // Renumbering comes before the change event so listeners see consecutive numbers.
            this.CalculateXH();
            this.TrigZenmetorChangedEvent();
        }
        /// <summary>
        /// 重排序号
        /// </summary>
        private void CalculateXH()
        {
            // Numbers count only real data rows, so after deleting the second of three rows the
            // rest read 1 and 2.
            int n = 1;
            for (int i = 0; i < gridView1.DataRowCount; i++)
                if (!gridView1.IsNewItemRow(i))
                    gridView1.SetRowCellValue(i, this.gridColumnXH, (n++).ToString());
        }

        /// <summary>
        /// When a row without a number gets its first edit, XH is set to the view's DataRowCount at
        /// that moment.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Skipping XH changes also keeps this handler's own XH write from running the
            // numbering branch again.
            if (e.Column.FieldName != "XH")
            {
                object value = gridView1.GetRowCellValue(e.RowHandle, this.gridColumnXH);
                if (value == null || value == DBNull.Value || (value as string).Length == 0)
                    gridView1.SetRowCellValue(e.RowHandle, this.gridColumnXH, (gridView1.DataRowCount).ToString());
            }
            
            // Only a change to the tax column raises the change event, since Sum reads that column
            // and feeds the main-sheet check.
            if (e.Column.FieldName == "SE")
                this.TrigZenmetorChangedEvent();
        }
        /// <summary>
        /// 视图合计
        /// </summary>
        public decimal Sum
        {
            // Adds the SE cell of every data row except the new-item row; SE 100.00 and 25.50 give
            // 125.50.
            get
            {
                decimal sum = 0;
                for (int i = 0; i < gridView1.DataRowCount; i++)
                    if (!gridView1.IsNewItemRow(i))
                        sum += (decimal)gridView1.GetRowCellValue(i, this.gridColumnSE);
                return sum;
            }
        }

        /// <summary>
        /// 导入Excel数据
        /// </summary>
        public void Import()
        {
            // The import dialog supplies the file path; nothing happens unless it closes with OK.
            FormImport frm = new FormImport();
            frm.Title = this.Title;
            frm.Message = "可抵减明细表电子导入模板填写要求";
            if (frm.ShowDialog() == DialogResult.OK)
                ImportExcel(frm.FileName);
        }

        /// <summary>
        /// 导入Excel填报的数据
        /// </summary>
        /// <param name="fileName">Excel文件的路径</param>
        private void ImportExcel(string fileName)
        {
            // The default button is No; confirming replaces every current row.
            DialogResult result = MessageBox.Show("导入操作将覆盖现有数据，是否继续？", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;

            //错误信息
            ArrayList errorList = new ArrayList();
            //连接到Excel文件使用的OLEDB驱动
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + fileName + ";;Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\";Persist Security Info=False;";
            // HDR=NO makes the first sheet row come back as data, and IMEX=1 makes Jet read
            // mixed-type columns as text, so cells arrive as strings.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connString);
            conn.Open();
            // Existing rows are cleared before any sheet is read.
            this.dataTable1.Rows.Clear();
            DataSet ds = new DataSet();
            decimal[] value = new decimal[13];
            int xh = 1;
            try
            {
                // The schema table lists the workbook's sheets; the break at the end of the loop
                // body means only the first listed sheet is read.
                DataTable dt = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                foreach (DataRow dtRow in dt.Rows)
                {
                    System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter();
                    // A ']' in the sheet name is doubled so the bracketed name stays intact.
                    cmd.SelectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM ["
                        + Convert.ToString(dtRow["TABLE_NAME"]).Replace("]", "]]") + "]", conn);
                    cmd.Fill(ds, "Table");
                   
                    // Index 0 is skipped as the header row; i + 1 is the spreadsheet row number,
                    // so i = 1 is reported as "序号：2".
                    for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        bool isBlankLine = true;
                        // A row counts as blank when its first four cells are empty; the date
                        // column is not considered.
                        for (int j = 0; j < 4; j++)
                        {
                            object cellValue = ds.Tables[0].Rows[i][j];
                            if (cellValue != System.DBNull.Value)
                            {
                                isBlankLine = false;
                                break;
                            }
                        }
                        if (isBlankLine)
                            continue;
                        DataRow dr = ds.Tables[0].Rows[i];
                        string msg = string.Empty;
                        //校验已缴单位纳税人识别号    缴款凭证编号   计税依据   应纳税额  缴款日期
                        //已缴单位纳税人识别号
                        string KJDWNSRSBH = dr[0] as string;
                        // Checks run in column order and stop at the first failure for the
                        // taxpayer number or voucher number.
                        if (KJDWNSRSBH == null || KJDWNSRSBH.Length == 0)
                            msg = "无效已缴单位纳税人识别号";
                        else
                        {
                            if (Encoding.Default.GetByteCount(KJDWNSRSBH) > 20)
                                msg = "已缴单位纳税人识别号最长20位";
                        }
                        if (msg.Length == 0)
                        {
                            string SSJKPZH = dr[1] as string;
                            if (SSJKPZH == null || SSJKPZH.Length == 0)
                                msg = "无效税收缴款凭证号";
                            else
                            {
                                if (Encoding.Default.GetByteCount(SSJKPZH) > 20)
                                    msg = "税收缴款凭证号最长20位";
                            }
                            if (msg.Length == 0)
                            {
                                // An empty amount, or a cell that is not a string, becomes 0.
                                string JSJE = dr[2] as string;
                                decimal djsje = 0;
                                try
                                {
                                    if (JSJE != null && JSJE.Length > 0)
                                        djsje = decimal.Parse(JSJE);
                                }
                                catch
                                {
                                    msg += "计税金额应为数值型";
                                }
                                if (msg.Length == 0)
                                {
                                    string SE = dr[3] as string;
                                    decimal dSE = 0;
                                    try
                                    {
                                        if (SE != null && SE.Length > 0)
                                            dSE = decimal.Parse(SE);
                                    }
                                    catch
                                    {
                                        msg += "税额应为数值型";
                                    }


                                    // The date is checked even after a tax-parse failure, so
                                    // messages can join, e.g. "税额应为数值型缴款日期格式不正确".
                                    string jkrq = dr[4] as string;
                                    object dJkrq = null;
                                    // Only a 10-character "yyyy-MM-dd" value is parsed; other
                                    // lengths leave dJkrq null and the row is added without a date
                                    // and without an error.
                                    if (jkrq != null && jkrq.Length == 10)
                                    {
                                        try
                                        {
                                            dJkrq = DateTime.ParseExact(jkrq, "yyyy-MM-dd", null);
                                        }
                                        catch
                                        {
                                            msg += "缴款日期格式不正确";
                                        }
                                    }
                                    // xh advances only for accepted rows, so imported rows are
                                    // numbered 1..n with no gaps.
                                    if (msg.Length == 0)
                                        this.dataTable1.Rows.Add(xh++, KJDWNSRSBH, SSJKPZH, djsje, dSE, dJkrq);
                                }
                            }
                        }
                        // Each rejected row adds one entry, keyed by its spreadsheet row number.
                        if (msg.Length > 0)
                            errorList.Add(new DictionaryEntry("序号：" + (i + 1).ToString(), "错误信息：" + msg));
                    }
                    break;//读第一张sheet

                }
            }
            finally
            {
                // The connection is closed in finally, even when reading or parsing throws.
                conn.Close();
            }
            // The change event fires in both branches because the table was replaced either way;
            // when some rows fail, the valid ones are kept and the failures are listed.
            if (errorList.Count == 0)
            {
                this.TrigZenmetorChangedEvent();
                MessageBox.Show(this, "导入成功！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.TrigZenmetorChangedEvent();
                FormImportResult frm = new FormImportResult();
                frm.ErrorList = errorList;
                frm.ShowDialog(this);
            }
        }
        #endregion

        /// <summary>
        /// Environment code and sheet key are joined, e.g. "SB101FB106", or "SB103FB106JB" under
        /// SB103.
        /// </summary>
        public override string PageSetupKey
        {
            get
            {
                return NsrEnvironment.SBXMDM + this.XSLKey;
            }
        }
    }
}
