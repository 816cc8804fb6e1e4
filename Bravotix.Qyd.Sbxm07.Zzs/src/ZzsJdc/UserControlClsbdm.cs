/*
 * Displays and edits three row-by-row lists, one at a time, each in its own grid over its own
 * DataTable: the vehicle code list, kept in a separate XML file in the outbox, and the two 农产品
 * lists, stored in the ZZS declaration's QDMX. The form first calls InitialData, then
 * LoadZenmetorData and SetClsbdm to fill the tables, and ChangeView to pick which grid shows. On
 * the way out it calls Check/InternalCheck, then Save and GetClsbdm. The shared `loading` flag
 * blocks the change handler while code rewrites rows. `view` decides which table AddRow, DeleteRow
 * and Import act on.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Sbxm07.Zzs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.ZzsJdc
{
    /// <summary>
    /// The lists of FormZenmetorZzs03 that are typed row by row, one at a time (ChangeView by the tree
    /// node's text): PB010 车辆识别代码清单 (kept in a file of its own in the outbox, listed in ZZS.FJ.PB010),
    /// and the two 农产品 deduction lists (QDMX.PB012 普通发票, QDMX.PB013 收购凭证), whose count, amount
    /// and tax (FS, JE, SE) the form compares with line 7 of schedule two.
    /// </summary>
    public class UserControlClsbdm : UserControlSBXMBase
    {
        public const string PB010Name = "PB010车辆识别代码清单";
        public const string PB012Name = "农产品普通发票抵扣清单";
        public const string PB013Name = "农产品收购凭证抵扣清单";
        /// <summary>
        /// Each table is bound to the grid of the same suffix, and the two stay paired through
        /// CurrentTable and CurrentGrid.
        /// </summary>
        private DataTable tablePB010, tablePB012, tablePB013;
        private GridControl gridPB010, gridPB012, gridPB013;
        private Label labelTitle;
        /// <summary>
        /// Holds the tree node text that ChangeView was given. Any text other than PB012Name or
        /// PB013Name falls back to the PB010 list.
        /// </summary>
        private string view = PB010Name;
        /// <summary>
        /// True while code fills or renumbers tables, so gridView_CellValueChanged neither marks
        /// the data modified nor raises the change event.
        /// </summary>
        private bool loading;

        public bool Modified;
        public Image imgGroundColor;
        public Color colorGround;
        /// <summary>纳税人须报送车辆识别代码清单（纳税人标志）</summary>
        public bool hasDmqd;
        /// <summary>有农产品抵扣清单</summary>
        public bool ExistNCP;
        /// <summary>纳税人基本信息</summary>
        public NsrBasicInfor NsrJbxx;
        /// <summary>纳税人标志（核定的 DJ_NSRBZ）</summary>
        public Bravotix.Qyd.Data.Hd.DJ_NSRBZ DJ_NSRBZ;
        /// <summary>删除后农产品抵扣清单已空（窗体移去其目录）</summary>
        public event EventHandler Deleted;

        public UserControlClsbdm()
        {
            // Column 0 of every table is XH. AddRow, Renumber and Import rely on this, since they
            // write XH or skip index 0.
            tablePB010 = NewTable("PB010", new string[] { "XH", "CLSBDM", "BZ" }, new string[0]);
            tablePB012 = NewTable("PB012", new string[] { "XH", "FPDM", "FPHM", "XSFSWSBH", "XSFSWJG", "BZ" }, new string[] { "JE", "SE" });
            tablePB013 = NewTable("PB013", new string[] { "XH", "FPDM", "FPHM", "XSFMC", "ZCZXZMBH", "BZ" }, new string[] { "JE", "SE" });
            labelTitle = new Label();
            labelTitle.Font = new Font("黑体", 12F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 580, 30);
            panelContent.Controls.Add(labelTitle);
            // The captions must line up one-to-one with the table's columns. NewGrid indexes
            // captions[i] for every column, so a shorter array throws.
            gridPB010 = NewGrid(tablePB010, new string[] { "序号", "车辆识别代码", "备注" });
            gridPB012 = NewGrid(tablePB012, new string[] { "序号", "发票代码", "发票号码", "销售方税务登记号", "销售方税务机关", "备注", "金额", "税额" });
            gridPB013 = NewGrid(tablePB013, new string[] { "序号", "凭证代码", "凭证号码", "销售方名称", "注册证明编号", "备注", "金额", "税额" });
            Size = new Size(614, 460);
            ChangeView(PB010Name);
        }

        /// <summary>
        /// Text columns come first, then decimal amount columns. Each amount defaults to 0m, so a
        /// freshly added row sums as zero rather than holding an empty value.
        /// </summary>
        private static DataTable NewTable(string name, string[] texts, string[] amounts)
        {
            DataTable table = new DataTable(name);
            foreach (string field in texts)
                table.Columns.Add(field, typeof(string));
            foreach (string field in amounts)
                table.Columns.Add(field, typeof(decimal)).DefaultValue = 0m;
            return table;
        }

        private GridControl NewGrid(DataTable table, string[] captions)
        {
            GridControl grid = new GridControl();
            GridView gridView = new GridView();
            grid.MainView = gridView;
            // Builds one visible column per table column, in table order, so the grid layout
            // always mirrors the DataTable schema.
            for (int i = 0; i < table.Columns.Count; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = table.Columns[i].ColumnName;
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 100;
                // XH is read-only because its value is always generated by AddRow, Renumber or
                // Import.
                if (i == 0)
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                gridView.Columns.Add(column);
            }
            gridView.OptionsView.ShowGroupPanel = false;
            // All three views share one handler, which only records that something changed.
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            grid.DataSource = table;
            // Starts at y 40, just below the title label, which spans y 4 to 34.
            grid.SetBounds(0, 40, 580, 400);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            panelContent.Controls.Add(grid);
            return grid;
        }

        private DataTable CurrentTable
        {
            get { return view == PB012Name ? tablePB012 : view == PB013Name ? tablePB013 : tablePB010; }
        }

        private GridControl CurrentGrid
        {
            get { return view == PB012Name ? gridPB012 : view == PB013Name ? gridPB013 : gridPB010; }
        }

        /// <summary>显示目录节点所指的清单</summary>
        public void ChangeView(string nodeText)
        {
            view = nodeText;
            // The PB010 list gets a shorter title, while the two 农产品 lists show their node text
            // unchanged.
            labelTitle.Text = nodeText == PB010Name ? "车辆识别代码清单" : nodeText;
            // CurrentGrid already reads the new `view`, so exactly one grid ends up visible.
            gridPB010.Visible = CurrentGrid == gridPB010;
            gridPB012.Visible = CurrentGrid == gridPB012;
            gridPB013.Visible = CurrentGrid == gridPB013;
        }

        /// <summary>清空清单，读入纳税人标志</summary>
        public void InitialData()
        {
            loading = true;
            // The PB010 list is emptied here, and only SetClsbdm refills it.
            tablePB010.Rows.Clear();
            tablePB012.Rows.Clear();
            tablePB013.Rows.Clear();
            ExistNCP = false;
            Modified = false;
            DJ_NSRBZ = null;
            // When several 纳税人标志 files match, sorting by name and taking the last one picks the
            // highest-named file. With no match, DJ_NSRBZ stays null.
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRBZ*.xml");
            if (files.Length > 0)
            {
                Array.Sort(files);
                DJ_NSRBZ = StaticLib.DeSerialize(files[files.Length - 1], typeof(Bravotix.Qyd.Data.Hd.DJ_NSRBZ)) as Bravotix.Qyd.Data.Hd.DJ_NSRBZ;
            }
            loading = false;
        }

        /// <summary>保存过的农产品抵扣清单</summary>
        public override void LoadZenmetorData()
        {
            ZZS zzs = ZenmetorData as ZZS;
            loading = true;
            // Only the two 农产品 tables are reloaded from the ZZS, and PB010 is left as SetClsbdm
            // filled it. A null ZZS or QDMX leaves both tables empty.
            tablePB012.Rows.Clear();
            tablePB013.Rows.Clear();
            if (zzs != null && zzs.QDMX != null)
            {
                if (zzs.QDMX.PB012 != null)
                    foreach (QDMXPB012ROWS r in zzs.QDMX.PB012)
                        tablePB012.Rows.Add(new object[] { r.XH, r.FPDM, r.FPHM, r.XSFSWSBH, r.XSFSWJG, r.BZ, StaticLib.ToDecimal(r.JE), StaticLib.ToDecimal(r.SE) });
                if (zzs.QDMX.PB013 != null)
                    foreach (QDMXPB013ROWS r in zzs.QDMX.PB013)
                        tablePB013.Rows.Add(new object[] { r.XH, r.FPDM, r.FPHM, r.XSFMC, r.ZCZXZMBH, r.BZ, StaticLib.ToDecimal(r.JE), StaticLib.ToDecimal(r.SE) });
            }
            // AcceptChanges marks the loaded rows as unchanged. A later delete then really marks
            // them Deleted instead of just dropping freshly added rows.
            tablePB012.AcceptChanges();
            tablePB013.AcceptChanges();
            // The OR keeps a flag already set earlier, and only rows that were just loaded can
            // switch it on.
            ExistNCP = ExistNCP || tablePB012.Rows.Count + tablePB013.Rows.Count > 0;
            // Editing is allowed only when the current folder is the outbox. With the new-item row
            // hidden, rows can only be added through AddRow or Import.
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            foreach (GridControl grid in new GridControl[] { gridPB010, gridPB012, gridPB013 })
            {
                ((GridView)grid.MainView).OptionsBehavior.Editable = editable;
                ((GridView)grid.MainView).OptionsView.ShowNewItemRow = false;
            }
            loading = false;
        }

        /// <summary>
        /// Adds the field across both 农产品 tables. JE and SE therefore cover 普通发票 and 收购凭证 together,
        /// to match FS.
        /// </summary>
        private decimal Sum(string field)
        {
            decimal sum = 0;
            foreach (DataTable table in new DataTable[] { tablePB012, tablePB013 })
                foreach (DataRow row in table.Rows)
                    sum += ZzsLayout.ToDecimal(row[field]);
            return sum;
        }

        /// <summary>农产品抵扣清单的份数、金额、税额</summary>
        public int FS
        {
            get { return tablePB012.Rows.Count + tablePB013.Rows.Count; }
        }

        public decimal JE
        {
            get { return Sum("JE"); }
        }

        public decimal SE
        {
            get { return Sum("SE"); }
        }

        /// <summary>
        /// Rewrites XH as 1..n in the current row order. The caller's `loading` value is restored
        /// afterwards, so a call made inside a loading block leaves the flag set.
        /// </summary>
        private void Renumber(DataTable table)
        {
            bool wasLoading = loading;
            loading = true;
            for (int i = 0; i < table.Rows.Count; i++)
                table.Rows[i]["XH"] = (i + 1).ToString();
            loading = wasLoading;
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (loading)
                return;
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        /// <summary>
        /// Commits the value still in the active cell editor to the table, so reads that follow see
        /// what was just typed.
        /// </summary>
        public override void PostEditor()
        {
            GridView gridView = (GridView)CurrentGrid.MainView;
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        /// <summary>当前清单加一行</summary>
        public void AddRow()
        {
            PostEditor();
            DataTable table = CurrentTable;
            DataRow row = table.NewRow();
            // The new XH is one past the current count, e.g. 3 rows gives "4". This matches
            // Renumber only while the existing rows are numbered 1..n.
            row["XH"] = (table.Rows.Count + 1).ToString();
            table.Rows.Add(row);
            // Adding to either 农产品 list marks that such a list now exists, while the PB010 list
            // never affects ExistNCP.
            if (table != tablePB010)
                ExistNCP = true;
            Modified = true;
        }

        /// <summary>删除当前清单中选定的行；农产品抵扣清单删空时通知窗体</summary>
        public void DeleteRow()
        {
            GridView gridView = (GridView)CurrentGrid.MainView;
            int[] rows = gridView.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            // The default button is No, so pressing Enter keeps the rows.
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Deleting from the highest handle down keeps the lower handles valid. Negative
            // handles, which are not data rows, are skipped.
            Array.Sort(rows);
            for (int i = rows.Length - 1; i >= 0; i--)
                if (rows[i] >= 0)
                    gridView.DeleteRow(rows[i]);
            // AcceptChanges drops rows marked Deleted from Rows, so the renumbering and the FS
            // count that follow see only the remaining rows.
            CurrentTable.AcceptChanges();
            Renumber(CurrentTable);
            Modified = true;
            // The event fires only when both 农产品 tables are now empty, e.g. deleting the last
            // PB013 row while PB012 is already empty.
            if (CurrentTable != tablePB010 && FS == 0)
            {
                ExistNCP = false;
                if (Deleted != null)
                    Deleted(this, EventArgs.Empty);
            }
        }

        /// <summary>车辆识别代码重复的行（序号）</summary>
        public bool InternalCheckNoSend(out int rowIndex)
        {
            PostEditor();
            Hashtable codes = new Hashtable();
            rowIndex = 0;
            for (int i = 0; i < tablePB010.Rows.Count; i++)
            {
                // Codes are compared trimmed and upper-cased, and blank codes are ignored. For
                // rows "abc", "", " ABC ", the method returns true with rowIndex 3, the 1-based
                // row of the second occurrence.
                string code = (tablePB010.Rows[i]["CLSBDM"] as string ?? string.Empty).Trim().ToUpper();
                if (code.Length == 0)
                    continue;
                if (codes.ContainsKey(code))
                {
                    rowIndex = i + 1;
                    return true;
                }
                codes[code] = i;
            }
            return false;
        }

        /// <summary>各清单必填的发票号码与金额</summary>
        public string InternalCheck()
        {
            // Collects one line per problem, with rows numbered from 1. An empty result means no
            // errors, which is what Check tests.
            string message = string.Empty;
            foreach (DataTable table in new DataTable[] { tablePB012, tablePB013 })
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string name = table == tablePB012 ? PB012Name : PB013Name;
                    if ((table.Rows[i]["FPHM"] as string ?? string.Empty).Trim().Length == 0)
                        message += name + "第" + (i + 1) + "行的号码未填写。\n";
                    if (ZzsLayout.ToDecimal(table.Rows[i]["JE"]) <= 0)
                        message += name + "第" + (i + 1) + "行的金额应大于零。\n";
                }
            // The code list is checked for blank codes only when the taxpayer must file it.
            if (hasDmqd)
                for (int i = 0; i < tablePB010.Rows.Count; i++)
                    if ((tablePB010.Rows[i]["CLSBDM"] as string ?? string.Empty).Trim().Length == 0)
                        message += "车辆识别代码清单第" + (i + 1) + "行的车辆识别代码未填写。\n";
            return message;
        }

        /// <summary>农产品抵扣清单没有错误</summary>
        public bool Check()
        {
            PostEditor();
            return InternalCheck().Length == 0;
        }

        private string PB010FileName
        {
            // The name is built from the taxpayer id and the month before SBNY as yyyyMM.
            // GetClsbdm writes under this name and stores it in PATH.
            get { return "PB010_" + NsrJbxx.Nsrsbh + "_" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") + ".xml"; }
        }

        /// <summary>车辆识别代码清单写入发件箱中它的文件；没有代码时为 null</summary>
        public TypeFjmx GetClsbdm()
        {
            PostEditor();
            // When the list is empty, nothing is written and null is returned, so no attachment
            // entry is made.
            if (tablePB010.Rows.Count == 0)
                return null;
            // Only the rows are written, without a schema. SetClsbdm reads them back into the
            // existing columns.
            tablePB010.WriteXml(Path.Combine(NsrEnvironment.ToSendDirectory, PB010FileName), XmlWriteMode.IgnoreSchema);
            TypeFjmx fjmx = new TypeFjmx();
            fjmx.FJMC = PB010Name;
            // SSNY is the month before SBNY, the same month that appears in the file name.
            fjmx.SSNY = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
            fjmx.FS = tablePB010.Rows.Count.ToString();
            fjmx.PATH = new string[] { PB010FileName };
            return fjmx;
        }

        /// <summary>保存过的车辆识别代码清单（其文件）</summary>
        public void SetClsbdm(TypeFjmx pb010)
        {
            if (pb010 == null || pb010.PATH == null || pb010.PATH.Length == 0)
                return;
            // PATH holds a bare file name, so the file is looked for in the outbox or in the sent
            // folder, depending on the folder being viewed. If the file is missing, the table is
            // left as it was.
            string dir = NsrEnvironment.CurFolder == FolderType.ToSend ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string file = Path.Combine(dir, pb010.PATH[0]);
            if (!File.Exists(file))
                return;
            loading = true;
            tablePB010.Rows.Clear();
            tablePB010.ReadXml(file);
            tablePB010.AcceptChanges();
            loading = false;
        }

        /// <summary>农产品抵扣清单写入申报表的清单</summary>
        public override void Save(object sender)
        {
            PostEditor();
            ZZS zzs = sender as ZZS;
            // Creates QDMX if needed, then replaces both lists in full.
            if (zzs.QDMX == null)
                zzs.QDMX = new TypeQDMX();
            ArrayList pb012 = new ArrayList(), pb013 = new ArrayList();
            foreach (DataRow row in tablePB012.Rows)
            {
                QDMXPB012ROWS r = new QDMXPB012ROWS();
                // XH is taken from the row's position in the output, not from the table's XH
                // column, so the saved numbers are always 1..n.
                r.XH = (pb012.Count + 1).ToString();
                r.FPDM = row["FPDM"] as string;
                r.FPHM = row["FPHM"] as string;
                r.XSFSWSBH = row["XSFSWSBH"] as string;
                r.XSFSWJG = row["XSFSWJG"] as string;
                r.BZ = row["BZ"] as string;
                r.JE = row["JE"].ToString();
                r.SE = row["SE"].ToString();
                pb012.Add(r);
            }
            foreach (DataRow row in tablePB013.Rows)
            {
                QDMXPB013ROWS r = new QDMXPB013ROWS();
                r.XH = (pb013.Count + 1).ToString();
                r.FPDM = row["FPDM"] as string;
                r.FPHM = row["FPHM"] as string;
                r.XSFMC = row["XSFMC"] as string;
                r.ZCZXZMBH = row["ZCZXZMBH"] as string;
                r.BZ = row["BZ"] as string;
                r.JE = row["JE"].ToString();
                r.SE = row["SE"].ToString();
                pb013.Add(r);
            }
            // An empty table is stored as null rather than as an empty array.
            zzs.QDMX.PB012 = pb012.Count == 0 ? null : (QDMXPB012ROWS[])pb012.ToArray(typeof(QDMXPB012ROWS));
            zzs.QDMX.PB013 = pb013.Count == 0 ? null : (QDMXPB013ROWS[])pb013.ToArray(typeof(QDMXPB013ROWS));
            Modified = false;
        }

        /// <summary>当前清单从Excel的第一张表导入（经 OLE DB 的 Jet 驱动，第一行为标题），按列的次序</summary>
        public void Import()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel文件(*.xls)|*.xls";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // HDR=YES treats the first sheet row as headers. IMEX=1 reads mixed-type columns as
            // text.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\";");
            try
            {
                conn.Open();
                DataTable sheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                DataTable source = new DataTable();
                // Reads the first sheet in the schema list. A "]" in its name is doubled so that
                // it stays inside the bracketed identifier.
                new OleDbDataAdapter("SELECT * FROM [" + sheets.Rows[0]["TABLE_NAME"].ToString().Replace("]", "]]") + "]", conn).Fill(source);
                DataTable table = CurrentTable;
                loading = true;
                // The current table's rows are replaced, not appended to.
                table.Rows.Clear();
                foreach (DataRow src in source.Rows)
                {
                    DataRow row = table.NewRow();
                    // Sheet column k fills table column k+1, so XH is skipped and filled in later
                    // by Renumber. For PB012, a 7-column sheet fills FPDM through SE, and any
                    // extra sheet columns are ignored.
                    for (int i = 1; i < table.Columns.Count && i - 1 < source.Columns.Count; i++)
                        row[i] = table.Columns[i].DataType == typeof(decimal) ? (object)ZzsLayout.ToDecimal(src[i - 1]) : src[i - 1].ToString();
                    table.Rows.Add(row);
                }
                loading = false;
                Renumber(table);
                if (table != tablePB010 && table.Rows.Count > 0)
                    ExistNCP = true;
                Modified = true;
            }
            finally
            {
                // The connection is closed even when opening, reading or converting throws.
                conn.Close();
            }
        }
    }
}
