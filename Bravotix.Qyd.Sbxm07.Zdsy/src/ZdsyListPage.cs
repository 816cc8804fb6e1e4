/*
 * Keeps the rows in a DataTable built from Columns, and a grid edits that table directly.
 * LoadZenmetorData refills the table from the return by reflection while the loading flag is set.
 * LoadZenmetorControl then sets editability and ZenmetorControlLoaded, and only after that do cell
 * edits mark the page modified and hide the signature. Check and Save first push any open cell
 * editor into the table. Save builds a new array of RowType, writes every value as text, and
 * passes it with a fresh header to SetRows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>
    /// 重点税源的清单表页（产品、房地产项目）：what FormZdsy asks of UserControlProduct and
    /// UserControlRealEstate, which differ only in their rows. A grid lists the rows of the
    /// return's table (a column for each field of the row class, all kept as text in the return),
    /// the page's button adds a row, the form's delete removes the current one, and it prints as
    /// the grid pages of the other parts do. (The grid shows no new-row line: under Mono the
    /// DataGridView makes a data row of it as soon as the current cell passes it.)
    /// </summary>
    public abstract class ZdsyListPage : UserControlSBXMBase
    {
        private Label labelTitle;
        private Label labelHead;
        private Label labelCASignContent;
        private Panel panelHead;
        private Panel panelFoot;
        private Button buttonAdd;
        private GridControl grid;
        private GridView view;
        private DataTable table;
        /// <summary>
        /// True only while LoadZenmetorData fills the table, so the cell changes it causes are
        /// ignored.
        /// </summary>
        private bool loading;

        /// <summary>表页已被修改（关闭时提示保存）</summary>
        public bool Modified;
        /// <summary>本期报送这张表（它在本期核定的表中，已显示）</summary>
        public bool NeedSB;

        /// <summary>行的类型</summary>
        protected abstract Type RowType { get; }
        /// <summary>各列：字段、名称</summary>
        protected abstract string[,] Columns { get; }
        /// <summary>文字列（其余为数）</summary>
        protected abstract string[] TextFields { get; }
        /// <summary>每行必填的名称列</summary>
        protected abstract string NameField { get; }
        /// <summary>没有行时的提示</summary>
        protected abstract string EmptyMessage { get; }
        /// <summary>申报表中本表的行</summary>
        protected abstract Array GetRows(ZDSYSBBody body);
        /// <summary>把本表的行写入申报表</summary>
        protected abstract void SetRows(ZDSYSBBody body, YysFBDataHead head, Array rows);

        /// <summary>
        /// Calls the abstract Columns and TextFields before the subclass constructor body runs.
        /// They must therefore return static data, as both subclasses do.
        /// </summary>
        protected ZdsyListPage(string title)
        {
            table = new DataTable("Rows");
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                string field = Columns[i, 0];
                // A field becomes a string column only if TextFields lists it. For example, CP_MC
                // becomes a string column and BQCPCL a decimal one.
                DataColumn column = table.Columns.Add(field, Array.IndexOf(TextFields, field) >= 0 ? typeof(string) : typeof(decimal));
                column.Caption = Columns[i, 1];
                if (column.DataType == typeof(decimal))
                    column.DefaultValue = 0m;
            }
            panelHead = new Panel();
            panelHead.Dock = DockStyle.Top;
            panelHead.Height = 80;
            labelTitle = new Label();
            labelTitle.Text = title;
            labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 40;
            labelHead = new Label();
            labelHead.SetBounds(8, 48, 780, 24);
            buttonAdd = new Button();
            buttonAdd.Text = "增加一行";
            buttonAdd.SetBounds(800, 46, 96, 25);
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            panelHead.Controls.Add(labelHead);
            panelHead.Controls.Add(buttonAdd);
            panelHead.Controls.Add(labelTitle);
            panelFoot = new Panel();
            panelFoot.Dock = DockStyle.Bottom;
            panelFoot.Height = 48;
            labelCASignContent = new Label();
            labelCASignContent.SetBounds(8, 4, 600, 40);
            labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
            panelFoot.Controls.Add(labelCASignContent);
            grid = new GridControl();
            view = new GridView();
            grid.MainView = view;
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = Columns[i, 0];
                column.Caption = Columns[i, 1];
                column.VisibleIndex = i;
                // Text columns get 100 pixels and numeric ones 80.
                column.Width = Array.IndexOf(TextFields, Columns[i, 0]) >= 0 ? 100 : 80;
                view.Columns.Add(column);
            }
            // Columns keep these widths and the grid scrolls sideways instead of squeezing 26 or
            // 33 columns into view.
            view.OptionsView.ColumnAutoWidth = false;
            view.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(view_CellValueChanged);
            grid.DataSource = table;
            grid.Dock = DockStyle.Fill;
            // Docked controls are laid out in reverse order of adding. The grid is added first so
            // it fills whatever space the foot and head panels leave.
            panelContent.Controls.Add(grid);
            panelContent.Controls.Add(panelFoot);
            panelContent.Controls.Add(panelHead);
            Size = new Size(960, 520);
        }

        public override string Title
        {
            get { return labelTitle.Text; }
        }

        /// <summary>表中的行</summary>
        public DataTable Table
        {
            get { return table; }
        }

        protected override Panel ReportHeadPanel
        {
            get { return panelHead; }
        }

        protected override Panel ReportFootPanel
        {
            get { return panelFoot; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        public override void LoadZenmetorData()
        {
            loading = true;
            try
            {
                // The table is cleared and refilled on every load. The finally block resets
                // loading even if reading a row throws.
                table.Rows.Clear();
                ZDSYSB data = ZenmetorData as ZDSYSB;
                Array rows = data == null || data.Body == null ? null : GetRows(data.Body);
                if (rows != null)
                    foreach (object row in rows)
                    {
                        DataRow dataRow = table.NewRow();
                        foreach (DataColumn column in table.Columns)
                        {
                            // Each field is read as a string. Numeric columns take the text
                            // through StaticLib.ToDecimal.
                            string value = RowType.GetField(column.ColumnName).GetValue(row) as string;
                            dataRow[column] = column.DataType == typeof(decimal) ? (object)StaticLib.ToDecimal(value) : value;
                        }
                        table.Rows.Add(dataRow);
                    }
            }
            finally
            {
                loading = false;
            }
            // Cleared here and set only in LoadZenmetorControl, so a page whose data is loaded but
            // which is never shown stays unreported.
            NeedSB = false;
            Modified = false;
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            SetNewSSQQ(SSQS, SSQZ);
            // Grid editing and the add button both follow the folder: rows can be changed only in
            // a return that is in ToSend.
            view.OptionsBehavior.Editable = buttonAdd.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
            NeedSB = true;
            ZenmetorControlLoaded = true;
        }

        /// <summary>所属期（窗体确定后设回各页）</summary>
        public void SetNewSSQQ(DateTime ssqs, DateTime ssqz)
        {
            SSQS = ssqs;
            SSQZ = ssqz;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属时间：" + ssqs.ToString("yyyy年M月d日") + "至" + ssqz.ToString("yyyy年M月d日");
        }

        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Ignores the fill done by LoadZenmetorData and any change made before the page is
            // shown.
            if (loading || !ZenmetorControlLoaded)
                return;
            Modified = true;
            labelCASignContent.ForeColor = Color.Gray;
            HideCA();
        }

        /// <summary>增加一行，成为当前行</summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The grid makes the new row current, and its numeric cells take the table default of
            // 0. The page counts as modified even if nothing is typed, but the signature stays
            // until a cell changes.
            view.AddNewRow();
            Modified = true;
        }

        /// <summary>删去当前行</summary>
        public void Delete()
        {
            // Commits the open editor first, so the focused row is settled before it is removed.
            view.CloseEditor();
            int row = view.FocusedRowHandle;
            // Negative handles, such as group rows or the new-item row, and handles past the last
            // data row are ignored. With no rows, nothing happens.
            if (row < 0 || row >= view.DataRowCount)
                return;
            view.DeleteRow(row);
            Modified = true;
        }

        /// <summary>本期要有行，每行要有名称</summary>
        public bool Check()
        {
            view.CloseEditor();
            // Pushes the cell being edited into the DataTable, so a name that has just been typed
            // is seen by the checks below.
            view.UpdateCurrentRow();
            if (table.Rows.Count == 0)
                return Refuse(EmptyMessage);
            for (int i = 0; i < table.Rows.Count; i++)
                if ((table.Rows[i][NameField] as string ?? string.Empty).Trim().Length == 0)
                    return Refuse("第" + (i + 1) + "行" + table.Columns[NameField].Caption + "不能为空！");
            return true;
        }

        private bool Refuse(string message)
        {
            MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>写入申报表：表头与各行（数以文本）</summary>
        public override void Save(object sender)
        {
            view.CloseEditor();
            view.UpdateCurrentRow();
            // The array is typed as RowType, so SetRows can cast it to the concrete row array.
            Array rows = Array.CreateInstance(RowType, table.Rows.Count);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                object row = Activator.CreateInstance(RowType);
                foreach (DataColumn column in table.Columns)
                {
                    object value = table.Rows[i][column];
                    // DBNull becomes "0" in numeric columns and an empty string in text ones.
                    // Decimals go through Convert.ToString in the current culture.
                    string text = value == DBNull.Value ? (column.DataType == typeof(decimal) ? "0" : string.Empty) : Convert.ToString(value);
                    RowType.GetField(column.ColumnName).SetValue(row, text);
                }
                rows.SetValue(row, i);
            }
            YysFBDataHead head = new YysFBDataHead();
            head.FBDM = XSLKey;
            head.SKSSQ = SSQS.ToString("yyyyMMdd") + "-" + SSQZ.ToString("yyyyMMdd");
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.NSRMC = NsrBasicInfor.Nsrmc;
            // The sender must be the ZDSYSB being saved, and its Body receives the table.
            SetRows((sender as ZDSYSB).Body, head, rows);
            Modified = false;
        }

        private GridReportLink Link()
        {
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            FormZenmetorPageSetup setup = new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory);
            setup.ZenmetorPageSetup(ref ps);
            // Loads any saved page setup for PageSetupKey from the account directory. Only when
            // none exists does it fall back to landscape with left and right margins of 1.
            if (!setup.ExistConfig)
            {
                ps.PageSettings.LeftMargin = ps.PageSettings.RightMargin = 1;
                ps.PageSettings.Landscape = true;
            }
            // The printout carries the head panel above the grid and the foot panel with the
            // signature below it.
            GridReportLink link = new GridReportLink(ps, grid);
            link.UserControlSBXM = this;
            link.HeadContainer = panelHead;
            link.FootContainer = panelFoot;
            return link;
        }

        public void Print()
        {
            // Every print or preview builds a new printing system and link, so a page setup saved
            // in between takes effect.
            Link().Print();
        }

        public void PrintPreview()
        {
            Link().PrintPreview(this);
        }
    }
}
