/*
 * Edits the relief rows of a financial and insurance return in a DevExpress grid bound to an
 * in-memory DataTable, as one shared sheet instance. LoadZenmetorData fills a lookup table of
 * taxable items from DJ_SZPM07 and copies the saved rows from ZenmetorData into the grid table.
 * LoadZenmetorControl then writes the taxpayer header and allows editing only in the outbox
 * folder. Each cell edit recomputes the relief tax and renumbers the rows. Check and Save read the
 * table, so a pending editor value must be committed first through PostEditor, which Save calls
 * itself.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using SB039 = Bravotix.Qyd.Data.Zenmetor.SB039;

namespace Bravotix.Qyd.Sbxm07.Jryys
{
    /// <summary>
    /// 减免税明细表 of the financial and insurance return (Body/Datajmsmx, rows JmsmxRow), for
    /// FormJryys, laid out as the sibling sheets of parts 075, 079 and 083: one row a relief,
    /// its 征收品目, 减免性质 (the approved reliefs of WS_YHJHPJ, else typed in), 减免收入额, 税率 and
    /// 减免税额 = 减免收入额 × 税率.
    /// </summary>
    public class UserControlDeduction : UserControlSBXMBase
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditZSPM;
        private DataTable dataTableDeduction;
        private DataTable dataTableZSPM;
        private Label labelTitle;
        private Label labelNSR;
        private Label labelCASignContent;

        /// <summary>
        /// Shared by every caller of Instance; it is replaced only once the current control has
        /// been disposed.
        /// </summary>
        private static UserControlDeduction instance;

        /// <summary>The one sheet all SB018 forms show (a new one once the last was disposed).</summary>
        public static UserControlDeduction Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new UserControlDeduction();
                return instance;
            }
        }

        private UserControlDeduction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Derives the column's Name from its field and returns the column, so a caller can attach
        /// an editor, as the 征收品目 column does.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn AddColumn(string fieldName, string caption, int width)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = caption;
            column.Name = "gridColumn" + fieldName;
            column.Width = width;
            column.Visible = true;
            gridView1.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Builds both tables and the grid in code. The amount columns default to 0, so a new grid
        /// row starts at zero rather than DBNull. The lookup editor shows ZSPMMC but stores ZSPMDM
        /// in the row.
        /// </summary>
        private void InitializeComponent()
        {
            dataTableDeduction = new DataTable("Deduction");
            dataTableDeduction.Columns.Add("XH", typeof(int));
            dataTableDeduction.Columns.Add("ZSPMDM");
            dataTableDeduction.Columns.Add("JMXZDM");
            dataTableDeduction.Columns.Add("JMXZMC");
            dataTableDeduction.Columns.Add("JMSSRJE", typeof(decimal)).DefaultValue = 0m;
            dataTableDeduction.Columns.Add("SL", typeof(decimal)).DefaultValue = 0m;
            dataTableDeduction.Columns.Add("JMSRJE", typeof(decimal)).DefaultValue = 0m;
            dataTableDeduction.Columns.Add("BZ");
            dataTableZSPM = new DataTable("ZSPM");
            dataTableZSPM.Columns.Add("ZSPMDM");
            dataTableZSPM.Columns.Add("ZSPMMC");
            dataTableZSPM.Columns.Add("SL", typeof(decimal));

            repositoryItemLookUpEditZSPM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemLookUpEditZSPM.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZSPMMC") });
            repositoryItemLookUpEditZSPM.DataSource = dataTableZSPM;
            repositoryItemLookUpEditZSPM.DisplayMember = "ZSPMMC";
            repositoryItemLookUpEditZSPM.ValueMember = "ZSPMDM";
            repositoryItemLookUpEditZSPM.NullString = "";
            repositoryItemLookUpEditZSPM.ShowHeader = false;

            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridControl1.Name = "gridControl1";
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl1);
            gridControl1.MainView = gridView1;
            gridControl1.DataSource = dataTableDeduction;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowNewItemRow = true;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            AddColumn("XH", "序号", 44);
            AddColumn("ZSPMDM", "征收品目", 140).ColumnEdit = repositoryItemLookUpEditZSPM;
            AddColumn("JMXZDM", "减免性质代码", 110);
            AddColumn("JMXZMC", "减免性质名称", 160);
            AddColumn("JMSSRJE", "减免收入额", 110);
            AddColumn("SL", "税率", 60);
            AddColumn("JMSRJE", "减免税额", 110);
            AddColumn("BZ", "备注", 120);
            gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
            gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView1_ShowingEditor);

            labelTitle = new Label();
            labelTitle.Text = "减免税明细表";
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 36;
            labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelNSR = new Label();
            labelNSR.Dock = DockStyle.Top;
            labelNSR.Height = 22;
            labelCASignContent = new Label();
            labelCASignContent.Dock = DockStyle.Bottom;
            labelCASignContent.Height = 34;
            gridControl1.Dock = DockStyle.Fill;
            panelContent.Controls.Add(gridControl1);
            panelContent.Controls.Add(labelNSR);
            panelContent.Controls.Add(labelTitle);
            panelContent.Controls.Add(labelCASignContent);
            Name = "UserControlDeduction";
            Size = new Size(900, 420);
        }

        public override string Title
        {
            get { return "减免税明细表"; }
        }

        protected override string XSLKey
        {
            get { return "FB021"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        /// <summary>
        /// Treats DBNull as 0 and otherwise casts directly, which relies on the column being typed
        /// decimal.
        /// </summary>
        private static decimal Amount(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0m : (decimal)row[column];
        }

        /// <summary>载入：the financial and insurance items of the assessment and the saved rows</summary>
        public override void LoadZenmetorData()
        {
            dataTableZSPM.Rows.Clear();
            // Keeps only items whose ZSXMDM is "02" and that the parent accepts, and skips a code
            // already in the table. Quotes are doubled because the code is placed inside a
            // DataTable.Select filter string.
            if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
                foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
                    if (row.ZSXMDM == "02" && ParentSbxmBase != null && ParentSbxmBase.ValidateSZPM(row)
                        && dataTableZSPM.Select("ZSPMDM='" + row.ZSPMDM.Replace("'", "''") + "'").Length == 0)
                        dataTableZSPM.Rows.Add(new object[] { row.ZSPMDM, row.ZSPMDM_MC, StaticLib.ToDecimal(row.SL) });
            // With no Jryys data or no saved Deduction rows, the grid is left empty.
            dataTableDeduction.Rows.Clear();
            Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys jryys = ZenmetorData as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
            if (jryys != null && jryys.Body != null && jryys.Body.Deduction != null && jryys.Body.Deduction.DataRows != null)
                foreach (SB039.DeductionRow item in jryys.Body.Deduction.DataRows)
                    dataTableDeduction.Rows.Add(new object[] { (int)StaticLib.ToDecimal(item.Index), item.Code, item.DeductionCode, item.DeductionName,
                        StaticLib.ToDecimal(item.Income), StaticLib.ToDecimal(item.Rate), StaticLib.ToDecimal(item.Tax), item.Comment });
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelNSR.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    税款所属时间：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            // A return viewed from the sent folder is read-only and has no new-item row.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridView1.OptionsBehavior.Editable = editable;
            gridView1.OptionsView.ShowNewItemRow = editable;
            ZenmetorControlLoaded = true;
        }

        public override void PostEditor()
        {
            // Closing the editor and updating the current row puts a value still being typed into
            // the DataTable.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
        }

        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // XH and JMSRJE are computed by the change handler, so no editor opens on them.
            if (gridView1.FocusedColumn != null && (gridView1.FocusedColumn.FieldName == "XH" || gridView1.FocusedColumn.FieldName == "JMSRJE"))
                e.Cancel = true;
        }

        /// <summary>
        /// 品目带出税率；减免性质代码带出核定的减免名称；减免税额 = 减免收入额 × 税率.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(e.RowHandle);
            // A change to a computed column returns here without recalculating.
            if (row == null || e.Column.FieldName == "JMSRJE" || e.Column.FieldName == "XH")
                return;
            if (e.Column.FieldName == "ZSPMDM")
            {
                DataRow[] items = dataTableZSPM.Select("ZSPMDM='" + (row["ZSPMDM"] as string ?? "").Replace("'", "''") + "'");
                // Copies the rate of the chosen item, or 0 when the code is not in the lookup
                // table.
                row["SL"] = items.Length > 0 ? items[0]["SL"] : 0m;
            }
            else if (e.Column.FieldName == "JMXZDM" && NsrEnvironment != null)
            {
                // Reads the relief file on each code change. An empty file name skips reading,
                // leaving JMXZMC as typed.
                string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "WS_YHJHPJ");
                WS_YHJHPJ yhjhpj = file.Length == 0 ? null : StaticLib.DeSerialize(file, typeof(WS_YHJHPJ)) as WS_YHJHPJ;
                // When several reliefs share the code, the last one's name is kept.
                if (yhjhpj != null && yhjhpj.YHJHPJ != null)
                    foreach (WS_YHJHPJRow relief in yhjhpj.YHJHPJ)
                        if (relief.ReliefReasonCode == row["JMXZDM"] as string)
                            row["JMXZMC"] = relief.JMYYDM_MC;
            }
            // For example, an income of 333.33 at a rate of 0.03 gives 9.9999, which rounds to
            // 10.00; a midpoint such as 0.125 rounds away from zero to 0.13.
            row["JMSRJE"] = Math.Round(Amount(row, "JMSSRJE") * Amount(row, "SL"), 2, MidpointRounding.AwayFromZero);
            // Renumbers the rows that are not deleted from 1, so numbering has no gaps after
            // deletes or new rows.
            int xh = 1;
            foreach (DataRow r in dataTableDeduction.Rows)
                if (r.RowState != DataRowState.Deleted)
                    r["XH"] = xh++;
            TrigZenmetorChangedEvent();
        }

        /// <summary>审核：each row names its 征收品目 and 减免性质代码</summary>
        public bool Check()
        {
            // Counts only rows that are not deleted, so the row number in the message matches the
            // order on screen.
            int i = 0;
            foreach (DataRow row in dataTableDeduction.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                i++;
                string message = null;
                // Only the first empty field is reported. 减免性质代码 is trimmed, so a code of only
                // blanks also fails.
                if (row["ZSPMDM"] == DBNull.Value || (string)row["ZSPMDM"] == string.Empty)
                    message = "“征收品目”";
                else if (row["JMXZDM"] == DBNull.Value || ((string)row["JMXZDM"]).Trim().Length == 0)
                    message = "“减免性质代码”";
                if (message != null)
                {
                    MessageBox.Show(this, Title + "第" + i + "行" + message + "不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>把明细行写入申报表（sender是Jryys）</summary>
        public override void Save(object sender)
        {
            PostEditor();
            Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys jryys = sender as Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
            // Replaces any earlier Deduction block entirely with the current grid contents.
            jryys.Body.Deduction = new SB039.Deduction();
            jryys.Body.Deduction.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            jryys.Body.Deduction.DataHead.FBDM = XSLKey;
            jryys.Body.Deduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            // SKSSQ is written empty; TBRQ takes the environment's current date as yyyyMMdd.
            jryys.Body.Deduction.DataHead.SKSSQ = string.Empty;
            jryys.Body.Deduction.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            ArrayList rows = new ArrayList();
            foreach (DataRow row in dataTableDeduction.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                SB039.DeductionRow item = new SB039.DeductionRow();
                // Index is reassigned from the number of rows written, not taken from XH.
                item.Index = (rows.Count + 1).ToString();
                item.Code = row["ZSPMDM"] as string;
                item.DeductionCode = row["JMXZDM"] as string;
                item.DeductionName = row["JMXZMC"] as string;
                item.Income = Amount(row, "JMSSRJE").ToString();
                item.Rate = Amount(row, "SL").ToString();
                item.Tax = Amount(row, "JMSRJE").ToString();
                item.Comment = row["BZ"] as string;
                rows.Add(item);
            }
            jryys.Body.Deduction.DataRows = (SB039.DeductionRow[])rows.ToArray(typeof(SB039.DeductionRow));
        }

        /// <summary>删除选定行</summary>
        public void Delete()
        {
            // The default button is No, so pressing Enter cancels the delete.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            int[] selected = gridView1.GetSelectedRows();
            Array.Sort(selected);
            // Deletes from the highest handle down, so removing a row does not shift the handles
            // still to be deleted.
            for (int i = selected.Length - 1; i >= 0; i--)
                gridView1.DeleteRow(selected[i]);
            TrigZenmetorChangedEvent();
        }
    }
}
