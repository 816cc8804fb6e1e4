/*
 * Builds and edits one fee return as a grid of fee items. InitData fills the rows from the stored
 * assessment, and LoadZenmetorData then lays a saved return over them, matched by item and
 * sub-item codes. Editing a count or base recalculates that row's fee and marks the control
 * modified; the footer shows the summed columns. Save, SbxmAbstract and SE all read the same rows,
 * so the header total, the subtotal and the summary agree. The loading flag keeps the fill steps
 * from counting as user edits.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Dshsff;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using TypeHead = Bravotix.Qyd.Data.Zenmetor.Dshsff.TypeHead;
using TypeDataXj = Bravotix.Qyd.Data.Zenmetor.Dshsff.TypeDataXj;

namespace Bravotix.Qyd.Sbxm.Dshsff
{
    /// <summary>
    /// 代上海市附费申报表页（SB026，旧版）：one row per fee item the assessment marks as collected on
    /// the city's behalf (代收代缴标志 DSDSBZ "1"), with the number of deductions, the base and the fee
    /// (基数 × 费率). FormDshsff hosts it: it reads the assessment (InitData) and the saved
    /// return (LoadZenmetorData), saves the return itself, and is locked for a sent return
    /// (SetDisabledMode).
    /// </summary>
    public class UserControlDshsff : UserControlSBXMBase
    {
        /// <summary>表单代码与名称（申报文件名与发送清单用）</summary>
        public static string BDDM = "SB026";
        public static string BDDM_MC = "代上海市附费";
        /// <summary>
        /// Column names, in display order; Save and LoadZenmetorData reflect over fields of
        /// TypeDshsffZspm with exactly these names.
        /// </summary>
        private static readonly string[] fields = { "XH", "ZSXMDM", "ZSXMMC", "ZSPMDM", "ZSPMMC", "KSSL", "JSJE", "SL", "YZSE" };
        private static readonly string[] captions = { "序号", "征收项目代码", "征收项目", "征收品目代码", "征收品目", "扣税笔数", "计税金额", "费率", "应征费额" };
        /// <summary>
        /// Columns typed decimal in the table; every other column holds strings, and Number depends
        /// on this typing for its cast.
        /// </summary>
        private static readonly string[] numbers = { "KSSL", "JSJE", "SL", "YZSE" };
        private Label labelTitle;
        private Label labelHead;
        private GridControl gridControl;
        private GridView gridView;
        private DataTable table;
        /// <summary>
        /// True while InitData or LoadZenmetorData fill the table, so that
        /// gridView_CellValueChanged neither recalculates nor sets Modified.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Background image and color are applied only when LoadComplete runs.
        /// </summary>
        public Image imgGroundColor;
        public Color colorGround = Color.White;
        /// <summary>已发送申报表的申报序号</summary>
        public string SentSbxmNo;
        /// <summary>窗体的状态栏，显示当前单元格的提示</summary>
        public StatusBar StatusBarPrompt;
        /// <summary>
        /// Set by a cell edit and cleared by LoadZenmetorData and Save, so the host can tell
        /// whether there are unsaved changes.
        /// </summary>
        public bool Modified;

        public UserControlDshsff()
        {
            table = new DataTable("Dshsff");
            foreach (string field in fields)
                table.Columns.Add(field, Array.IndexOf(numbers, field) >= 0 ? typeof(decimal) : typeof(string));
            labelTitle = new Label();
            labelTitle.Text = "代收代缴上海市附加费申报表";
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 740, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 740, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 80;
                // Only the deduction count and the base are editable; the codes, names and rate
                // come from the assessment, and the fee is derived.
                if (fields[i] != "KSSL" && fields[i] != "JSJE")
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                // The footer sums the count, the base and the fee; the rate and text columns get
                // no total.
                if (fields[i] == "KSSL" || fields[i] == "JSJE" || fields[i] == "YZSE")
                {
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = fields[i];
                }
                gridView.Columns.Add(column);
            }
            gridView.OptionsView.ShowFooter = true;
            gridControl.DataSource = table;
            gridControl.SetBounds(0, 60, 740, 300);
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            gridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(gridView_FocusedColumnChanged);
            panelContent.Controls.Add(labelTitle);
            panelContent.Controls.Add(labelHead);
            panelContent.Controls.Add(gridControl);
            Size = new Size(772, 390);
        }

        /// <summary>运行环境（FormDshsff 的写法）</summary>
        public NsrEnvironment Environment
        {
            get { return NsrEnvironment; }
            set { NsrEnvironment = value; }
        }

        /// <summary>申报表文件：SB版本_纳税人识别号_SB026_SB026_申报月份.xml（版本取自窗体，未放入窗体时为旧版）</summary>
        private string sbFileName
        {
            get
            {
                // Without a host form or its version, the name starts with SB0.
                string version = ParentSbxmBase == null || ParentSbxmBase.Version == null ? "0" : ParentSbxmBase.Version;
                // BDDM appears twice, giving for example SB0_<taxpayer
                // id>_SB026_SB026_<yyyyMM>.xml. Each save for the same month and version therefore
                // goes to the same name.
                return "SB" + version + "_" + NsrBasicInfor.Nsrsbh + "_" + BDDM + "_" + BDDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
            }
        }

        private static decimal Number(DataRow row, string field)
        {
            // An empty cell counts as 0, so SE, the subtotals and IsZenmetorInputed never see
            // DBNull.
            return row[field] == DBNull.Value ? 0 : (decimal)row[field];
        }

        /// <summary>应征费额合计</summary>
        public decimal SE
        {
            get
            {
                decimal se = 0;
                // The total is recomputed from the rows on every read; an empty table gives 0.
                foreach (DataRow row in table.Rows)
                    se += Number(row, "YZSE");
                return se;
            }
        }

        /// <summary>
        /// Summary of the return with the same header values that Save writes. SE is formatted to
        /// two decimals, for example 10.5 as "10.50".
        /// </summary>
        public SbxmAbstract SbxmAbstract
        {
            get
            {
                SbxmAbstract sbxmAbstract = new SbxmAbstract();
                sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
                sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
                sbxmAbstract.Sbbdm = BDDM;
                sbxmAbstract.Sbbmc = BDDM_MC;
                sbxmAbstract.Sbblx = "0";
                sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
                sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
                sbxmAbstract.SE = SE.ToString("0.00");
                return sbxmAbstract;
            }
        }

        /// <summary>
        /// 读取核定：the fee items of the latest DJ_SZPM that the taxpayer collects on the city's behalf;
        /// the period is the month before the filing month.
        /// </summary>
        public void InitData()
        {
            loading = true;
            DateTime[] ssq = ReportHelper.GetSSQ(null, NsrEnvironment.SBNY);
            SSQS = ssq[0];
            SSQZ = ssq[1];
            table.Rows.Clear();
            string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_SZPM");
            // With no assessment file the table stays empty; the as-cast yields null when the file
            // holds some other type.
            Bravotix.Qyd.Data.Hd.DJ_SZPM szpm = file.Length == 0 ? null : StaticLib.DeSerialize(file, typeof(Bravotix.Qyd.Data.Hd.DJ_SZPM)) as Bravotix.Qyd.Data.Hd.DJ_SZPM;
            if (szpm != null && szpm.SZPM != null)
                foreach (Bravotix.Qyd.Data.Hd.TypeSzpmRow item in szpm.SZPM)
                {
                    // Only items whose flag is "1" are listed; all other items are skipped.
                    if (item.ThirdPartyFlag != "1")
                        continue;
                    DataRow row = table.NewRow();
                    // The serial number is taken before the row is added, so the first row gets
                    // "1", the second "2" and so on.
                    row["XH"] = (table.Rows.Count + 1).ToString();
                    row["ZSXMDM"] = item.ZSXMDM;
                    row["ZSXMMC"] = item.ZSXMDM_MC;
                    row["ZSPMDM"] = item.ZSPMDM;
                    row["ZSPMMC"] = item.ZSPMDM_MC;
                    row["KSSL"] = 0m;
                    row["JSJE"] = 0m;
                    // Count, base and fee start at 0; only the rate comes from the assessment.
                    row["SL"] = StaticLib.ToDecimal(item.SL);
                    row["YZSE"] = 0m;
                    table.Rows.Add(row);
                }
            loading = false;
        }

        /// <summary>读取保存的申报表：its amounts go into the rows of the same items (its rows when there is no assessment)</summary>
        public override void LoadZenmetorData()
        {
            // A draft is read from the outbox and any other folder state from the sent folder.
            string folder = NsrEnvironment.CurFolder == FolderType.Draft ? NsrEnvironment.ToSendDirectory : NsrEnvironment.SentDirectory;
            string[] files = Directory.GetFiles(folder, "*" + BDDM + "*" + NsrEnvironment.SBNY.ToString("yyyyMM") + "*");
            // The control is marked unmodified even when no saved return exists.
            Modified = false;
            if (files.Length == 0)
                return;
            Bravotix.Qyd.Data.Zenmetor.Dshsff.Dshsff data;
            // When several files match the pattern, the last path in the array returned by
            // GetFiles is used.
            Bravotix.Qyd.Data.Zenmetor.Dshsff.Dshsff.DeSerial(files[files.Length - 1], out data);
            // The period is taken from the saved file only when its start date has eight
            // characters; otherwise the one set by InitData stays.
            if (data.Head != null && data.Head.SSQS != null && data.Head.SSQS.Length == 8)
            {
                SSQS = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
                SSQZ = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            }
            if (data.Body == null || data.Body.DataRows == null)
                return;
            loading = true;
            foreach (TypeDshsffZspm saved in data.Body.DataRows)
            {
                DataRow row = null;
                // A saved row is matched to a table row by both sub-item and item code; if several
                // rows match, the last one wins.
                foreach (DataRow candidate in table.Rows)
                    if (candidate["ZSPMDM"] as string == saved.ZSPMDM && candidate["ZSXMDM"] as string == saved.ZSXMDM)
                        row = candidate;
                // An item absent from the assessment, or every item when there is no assessment,
                // becomes a new row appended at the end.
                if (row == null)
                {
                    row = table.NewRow();
                    table.Rows.Add(row);
                }
                foreach (string field in fields)
                {
                    string value = typeof(TypeDshsffZspm).GetField(field).GetValue(saved) as string;
                    // Every column is overwritten from the saved values, including the serial
                    // number, rate and fee, so a saved row keeps its own rate.
                    row[field] = Array.IndexOf(numbers, field) >= 0 ? (object)StaticLib.ToDecimal(value) : value;
                }
            }
            loading = false;
        }

        /// <summary>窗体显示时：表头与背景</summary>
        public void LoadComplete()
        {
            BackColor = colorGround;
            BackgroundImage = imgGroundColor;
            // The header uses SSQS and SSQZ, so it must be set after InitData and LoadZenmetorData
            // have fixed the period.
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            gridControl.RefreshDataSource();
        }

        /// <summary>已发送的申报表只能查看</summary>
        public void SetDisabledMode(bool disabled)
        {
            // Turning off editing for the whole view blocks changes to every cell, including the
            // count and base.
            gridView.OptionsBehavior.Editable = !disabled;
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // An edit to the fee itself is skipped, so writing the fee below does not trigger
            // another recalculation.
            if (loading || e.Column.FieldName == "YZSE")
                return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            // The fee is the base times the rate, rounded by ReportHelper.Round; for example, a
            // base of 1000 at rate 0.01 gives 10 before rounding. The deduction count does not
            // enter the fee.
            row["YZSE"] = ReportHelper.Round(Number(row, "JSJE") * Number(row, "SL"));
            Modified = true;
        }

        private void gridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // With no status bar attached, or with no column focused, nothing is shown.
            if (StatusBarPrompt != null && e.FocusedColumn != null)
                StatusBarPrompt.Text = e.FocusedColumn.Caption;
        }

        /// <summary>填写了申报表：某一行有扣税笔数或计税金额</summary>
        public bool IsZenmetorInputed()
        {
            // The open editor is committed first, so a value still being typed in a cell is
            // counted.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            // True as soon as any row has a nonzero count or base; an empty table gives false.
            foreach (DataRow row in table.Rows)
                if (Number(row, "KSSL") != 0 || Number(row, "JSJE") != 0)
                    return true;
            return false;
        }

        /// <summary>保存到发件箱</summary>
        public void Save()
        {
            // Pending cell edits are committed to the table before it is read; without this, the
            // last typed value would be missing from the file.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            Bravotix.Qyd.Data.Zenmetor.Dshsff.Dshsff data = new Bravotix.Qyd.Data.Zenmetor.Dshsff.Dshsff();
            data.Head = new TypeHead();
            data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Head.NSRMC = NsrBasicInfor.Nsrmc;
            data.Head.SBBDM = BDDM;
            data.Head.SBBMC = BDDM_MC;
            data.Head.SBBLX = "0";
            data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            data.Head.SSQS = SSQS.ToString("yyyyMMdd");
            data.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
            data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            data.Head.SE = SE.ToString("0.00");
            data.Body = new TypeBody();
            data.Body.DataHead = new TypeDshsffHead();
            data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            data.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            ArrayList rows = new ArrayList();
            decimal kssl = 0, jsje = 0;
            foreach (DataRow row in table.Rows)
            {
                TypeDshsffZspm zspm = new TypeDshsffZspm();
                foreach (string field in fields)
                    typeof(TypeDshsffZspm).GetField(field).SetValue(zspm, row[field] == DBNull.Value ? null : row[field].ToString());
                kssl += Number(row, "KSSL");
                jsje += Number(row, "JSJE");
                rows.Add(zspm);
            }
            data.Body.DataRows = (TypeDshsffZspm[])rows.ToArray(typeof(TypeDshsffZspm));
            data.Body.DataXj = new TypeDataXj();
            data.Body.DataXj.KSSL = kssl.ToString();
            data.Body.DataXj.JSJE = jsje.ToString();
            // The fee subtotal reuses the header's total string, so the two always match; the
            // count and base subtotals are summed in the loop above.
            data.Body.DataXj.YZSE = data.Head.SE;
            // The file always goes to the outbox, under the name built by sbFileName.
            data.Serial(Path.Combine(NsrEnvironment.ToSendDirectory, sbFileName));
            Modified = false;
            StaticLib.PromptMsg("申报表保存成功！\r\n费额：" + SE.ToString("#,##0.00") + "元");
        }

        public void Print()
        {
            ReportPrint();
        }

        public void PrintPreview()
        {
            ReportPrintPreview();
        }

        public void PrintSetup()
        {
            // The page setup dialog is modal, owned by this control, and works with PageSetupKey
            // in the account directory.
            new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory).ShowDialog(this);
        }
    }
}
