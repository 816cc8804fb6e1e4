/*
 * Keeps the sales schedule as a DataTable shown in a DevExpress grid, one row per VAT item. User
 * edits raise CellValueChanged, which recomputes the per-row totals through Calculate. The
 * XsqkmxData, DZInfos and reduced-tax members read the table to give the main return its figures.
 * IniData clears the table, SetXSMX loads saved rows, and IniHeDing adds assessed items only when
 * no rows were loaded, so that order avoids duplicate rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 增值税纳税申报表附列资料（表一）本期销售情况明细（FB011, ZZS.XSMX）, hosted by
    /// FormZenmetorZzs03: one row per assessed VAT item (征收品目 of DJ_SZPM07, with its rate); the sales
    /// are typed by kind of invoice (防伪税控专用发票, 普通发票, 其他普通发票, 未开具发票), 小计 is their sum,
    /// 纳税检查调整 is typed and 合计 = 小计 + 纳税检查调整. XsqkmxData gives the main return the sales and
    /// output tax (合计 × 税率) of the general-rate items (13% and above), of the simple-method items
    /// (below 13%), and the exempt sales (rate 0, the 废旧物资 sales of PB005 and the processing trade's
    /// exempt amount).
    /// </summary>
    public class UserControlXsqkmx : UserControlSBXMBase
    {
        /// <summary>
        /// Grid column order; captions is parallel by index.
        /// </summary>
        private static readonly string[] fields = { "XH", "ZSPMDM", "ZSPMMC", "SL", "ZZSFP", "PTFP", "QTPTFP", "WKJFP", "XJ", "NSTZ", "YQND", "HJ" };
        private static readonly string[] captions = { "序号", "品目代码", "品目名称", "税率", "防伪税控专用发票", "普通发票", "其他普通发票", "未开具发票", "小计", "纳税检查调整", "以前年度调整", "合计" };
        /// <summary>
        /// Decimal columns; their order must match the values array built in SetXSMX.
        /// </summary>
        private static readonly string[] amounts = { "ZZSFP", "PTFP", "QTPTFP", "WKJFP", "XJ", "NSTZ", "YQND", "HJ" };
        private DataTable table;
        private GridView gridView;
        private Label labelHead;
        private Label labelCA;
        private bool loading;
        /// <summary>
        /// Exempt processing-trade amount set by SetcellC30 and added to the exempt sales.
        /// </summary>
        private decimal lljgMse;

        public bool Modified;
        public Image imgGroundColor;
        public Color colorGround;
        /// <summary>主表的数据（窗体交来）</summary>
        public NssbbData NssbbData;
        /// <summary>须报送机动车销售发票清单（纳税人标志 02/0001-0009）</summary>
        public bool NeedJdcDlbz;
        /// <summary>机动车销售统一发票（PB007）：导入标志、份数、金额</summary>
        public bool JdcDlbz;
        public int JdcFs;
        public decimal JdcJe;
        /// <summary>废旧物资开具清单（PB005）：导入标志、份数、金额</summary>
        public bool FjwzDlbz;
        public int FjwzFs;
        public decimal FjwzJe;

        public UserControlXsqkmx()
        {
            table = new DataTable("XSMX");
            foreach (string field in new string[] { "XH", "ZSPMDM", "ZSPMMC" })
                table.Columns.Add(field, typeof(string));
            // Rate and amount columns default to 0, so new rows start at zero rather than null.
            table.Columns.Add("SL", typeof(decimal)).DefaultValue = 0m;
            foreach (string field in amounts)
                table.Columns.Add(field, typeof(decimal)).DefaultValue = 0m;
            ZzsLayout.AddTitle(panelContent, Title, 1000);
            labelHead = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 40, 1000, 22);
            gridView = ZzsLayout.AddGrid(panelContent, table, fields, captions, new string[] { "XH", "ZSPMDM", "ZSPMMC", "SL", "XJ", "HJ" }, false, new Rectangle(0, 66, 1000, 300));
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            labelCA = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 376, 600, 40);
            Size = new Size(1030, 430);
        }

        public override string Title
        {
            get { return "增值税纳税申报表附列资料（表一）本期销售情况明细"; }
        }

        protected override string XSLKey
        {
            get { return "FB011"; }
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                ZZS zzs = ZenmetorData as ZZS;
                if (zzs == null || zzs.CASign == null || zzs.CASign.BDList == null)
                    return null;
                foreach (CASignItem item in zzs.CASign.BDList)
                    if (item != null && item.BDID == XSLKey)
                        return item;
                return null;
            }
        }

        /// <summary>清空品目（装入申报表之前）</summary>
        public void IniData()
        {
            // Also resets the attachment flags and counts and the processing-trade amount that
            // feed the exempt sales.
            loading = true;
            table.Rows.Clear();
            FjwzDlbz = JdcDlbz = false;
            FjwzFs = JdcFs = 0;
            FjwzJe = JdcJe = lljgMse = 0;
            Modified = false;
            loading = false;
        }

        /// <summary>没有保存过的品目时，核定的增值税品目成为表中的行</summary>
        public void IniHeDing()
        {
            // The tax period shown is the month before SBNY. The grid is editable only in the
            // ToSend folder.
            labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyy年M月") + "    金额单位：元";
            bool editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            gridView.OptionsBehavior.Editable = editable;
            BackColor = colorGround;
            // Rows are seeded only into an empty table and only when assessment data exists.
            if (table.Rows.Count > 0 || DJ_SZPM07 == null || DJ_SZPM07.SZPM == null)
                return;
            loading = true;
            foreach (DJ_SZPMRow item in DJ_SZPM07.SZPM)
            {
                // Only items whose ZSXMDM is "01" become rows; XH numbers them from 1.
                if (item.ZSXMDM != "01")
                    continue;
                DataRow row = table.NewRow();
                row["XH"] = (table.Rows.Count + 1).ToString();
                row["ZSPMDM"] = item.ZSPMDM;
                row["ZSPMMC"] = item.ZSPMDM_MC;
                row["SL"] = StaticLib.ToDecimal(item.SL);
                table.Rows.Add(row);
            }
            // AcceptChanges makes the seeded rows the unchanged baseline.
            table.AcceptChanges();
            loading = false;
        }

        /// <summary>保存过的表一（没有时为 null）</summary>
        public void SetXSMX(TypeXsmxBody xsmx)
        {
            loading = true;
            table.Rows.Clear();
            // A null body or one without rows leaves the table empty.
            if (xsmx != null && xsmx.DataRows != null)
                foreach (TypeXsmxMx mx in xsmx.DataRows)
                {
                    DataRow row = table.NewRow();
                    row["XH"] = mx.XH;
                    row["ZSPMDM"] = mx.ZSPMDM;
                    row["ZSPMMC"] = mx.ZSPMMC;
                    row["SL"] = StaticLib.ToDecimal(mx.SL);
                    string[] values = { mx.ZZSFP, mx.PTFP, mx.QTPTFP, mx.WKJFP, mx.XJ, mx.NSTZ, mx.YQND, mx.HJ };
                    for (int i = 0; i < amounts.Length; i++)
                        row[amounts[i]] = StaticLib.ToDecimal(values[i]);
                    table.Rows.Add(row);
                }
            table.AcceptChanges();
            loading = false;
        }

        public TypeXsmxBody GetXSMX()
        {
            // Recalculates first so XJ and HJ match the typed amounts.
            Calculate();
            TypeXsmxBody xsmx = new TypeXsmxBody();
            xsmx.DataHead = new TypeXsmxHead();
            xsmx.DataHead.FBDM = XSLKey;
            xsmx.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            // SKSSQ is the month before SBNY in yyyyMM form.
            xsmx.DataHead.SKSSQ = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
            xsmx.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            xsmx.DataRows = new TypeXsmxMx[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                TypeXsmxMx mx = new TypeXsmxMx();
                // XH is renumbered 1..n in table order, whatever the loaded XH was.
                mx.XH = (i + 1).ToString();
                mx.ZSPMDM = row["ZSPMDM"] as string;
                mx.ZSPMMC = row["ZSPMMC"] as string;
                mx.SL = row["SL"].ToString();
                mx.ZZSFP = row["ZZSFP"].ToString();
                mx.PTFP = row["PTFP"].ToString();
                mx.QTPTFP = row["QTPTFP"].ToString();
                mx.WKJFP = row["WKJFP"].ToString();
                mx.XJ = row["XJ"].ToString();
                mx.NSTZ = row["NSTZ"].ToString();
                mx.YQND = row["YQND"].ToString();
                mx.HJ = row["HJ"].ToString();
                xsmx.DataRows[i] = mx;
            }
            return xsmx;
        }

        /// <summary>各行的小计与合计</summary>
        public void Calculate()
        {
            // loading is set before the editor closes: closing it commits the cell and raises
            // CellValueChanged again, whose handler would calculate again without end.
            bool wasLoading = loading;
            loading = true;
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            foreach (DataRow row in table.Rows)
            {
                // Example: 100 + 200 + 0 + 50 gives XJ 350; with NSTZ 20, HJ is 370. YQND is kept
                // as typed and is not added.
                decimal xj = ZzsLayout.ToDecimal(row["ZZSFP"]) + ZzsLayout.ToDecimal(row["PTFP"]) + ZzsLayout.ToDecimal(row["QTPTFP"]) + ZzsLayout.ToDecimal(row["WKJFP"]);
                row["XJ"] = xj;
                row["HJ"] = xj + ZzsLayout.ToDecimal(row["NSTZ"]);
            }
            loading = wasLoading;
        }

        private static decimal Tax(DataRow row)
        {
            // decimal.Round uses banker's rounding to two places: HJ 370 at SL 0.17 gives 62.90,
            // and a product of 0.125 would round to 0.12.
            return decimal.Round(ZzsLayout.ToDecimal(row["HJ"]) * ZzsLayout.ToDecimal(row["SL"]), 2);
        }

        /// <summary>交给主表的销售额与税额</summary>
        public XsqkmxData XsqkmxData
        {
            get
            {
                // Rebuilt on every read. Rows split by rate: 0.13 and above, above 0 but below
                // 0.13, and the rest (0 or negative) counted as exempt.
                XsqkmxData data = new XsqkmxData();
                foreach (DataRow row in table.Rows)
                {
                    decimal sl = ZzsLayout.ToDecimal(row["SL"]), nstz = ZzsLayout.ToDecimal(row["NSTZ"]);
                    if (sl >= 0.13m)
                    {
                        // The general-rate bucket takes XJ as its sales; the simple-method bucket
                        // below takes HJ.
                        data.YbXse += ZzsLayout.ToDecimal(row["XJ"]);
                        data.YbNstzXse += nstz;
                        data.YbXxse += Tax(row);
                        data.YbNstzXxse += decimal.Round(nstz * sl, 2);
                    }
                    else if (sl > 0)
                    {
                        // Example: SL 0.06 and HJ 1000 add 1000 to JyXse and 60.00 to JyYnse.
                        data.JyXse += ZzsLayout.ToDecimal(row["HJ"]);
                        data.JyNstzXse += nstz;
                        data.JyYnse += Tax(row);
                        data.JyNstzYnse += decimal.Round(nstz * sl, 2);
                    }
                    else
                        data.MsXse += ZzsLayout.ToDecimal(row["HJ"]);
                }
                // The PB005 amount counts only when that list has been imported.
                data.MsXse += lljgMse + (FjwzDlbz ? FjwzJe : 0);
                return data;
            }
        }

        /// <summary>带征：各品目的销售额与税额</summary>
        public ArrayList DZInfos
        {
            get
            {
                // One entry per row, always under code "01", with the row's HJ and its tax.
                ArrayList infos = new ArrayList();
                foreach (DataRow row in table.Rows)
                    infos.Add(new DZInfo("01", row["ZSPMDM"] as string, ZzsLayout.ToDecimal(row["HJ"]), Tax(row)));
                return infos;
            }
        }

        /// <summary>来料加工免税申报明细表的免税金额（计入免税销售额）</summary>
        public void SetcellC30(decimal value)
        {
            // Takes effect the next time XsqkmxData is read.
            lljgMse = value;
        }

        /// <summary>表一没有品目（帐户没有增值税的征收品目）</summary>
        public bool NeedSelectHWMC()
        {
            return table.Rows.Count == 0;
        }

        private Hashtable ReliefItems
        {
            get
            {
                // Keyed by ZSPMDM; when codes repeat, the last flagged item is kept.
                Hashtable items = new Hashtable();
                if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
                    foreach (DJ_SZPMRow item in DJ_SZPM07.SZPM)
                        if (item.ReductionFlagCode == "1")
                            items[item.ZSPMDM] = item;
                return items;
            }
        }

        /// <summary>有减税的品目（核定的减半标志）且其有税额</summary>
        public bool IsJianMian()
        {
            return GetJianMianShuiE() != 0;
        }

        /// <summary>减税品目的税额</summary>
        public decimal GetJianMianShuiE()
        {
            // Sums Tax over rows whose item code carries the reduction flag "1" in the assessment.
            Hashtable relief = ReliefItems;
            decimal sum = 0;
            foreach (DataRow row in table.Rows)
                if (relief.ContainsKey(row["ZSPMDM"]))
                    sum += Tax(row);
            return sum;
        }

        /// <summary>合计销售额为负数的行</summary>
        public string FSCheck()
        {
            // Recalculates first so HJ is current; each negative row is reported with its 1-based
            // position.
            Calculate();
            string message = string.Empty;
            for (int i = 0; i < table.Rows.Count; i++)
                if (ZzsLayout.ToDecimal(table.Rows[i]["HJ"]) < 0)
                    message += "附表一第" + (i + 1) + "行（" + table.Rows[i]["ZSPMMC"] + "）的合计销售额为负数，请检查。\n";
            return message;
        }

        /// <summary>表中的品目应在本期核定的征收品目中</summary>
        public string InternalCheck()
        {
            // No assessment data means no warning. Codes are matched against all assessed items,
            // not only those seeded by IniHeDing.
            if (DJ_SZPM07 == null || DJ_SZPM07.SZPM == null)
                return string.Empty;
            Hashtable assessed = new Hashtable();
            foreach (DJ_SZPMRow item in DJ_SZPM07.SZPM)
                assessed[item.ZSPMDM] = item;
            string message = string.Empty;
            for (int i = 0; i < table.Rows.Count; i++)
                if (!assessed.ContainsKey(table.Rows[i]["ZSPMDM"]))
                    message += "提示：附表一第" + (i + 1) + "行的品目（" + table.Rows[i]["ZSPMMC"] + "）不在本期核定的征收品目中。\n";
            return message;
        }

        /// <summary>须报送机动车销售发票清单的纳税人应添加该附件</summary>
        public string InternalCheckFJ()
        {
            if (NeedJdcDlbz && !JdcDlbz)
                return "提示：机动车生产销售企业请添加附件“PB007机动车生产销售企业发票”。\n";
            return string.Empty;
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Skips values written by code; only user edits recalculate, set Modified and raise
            // the change event.
            if (loading)
                return;
            Calculate();
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor()
        {
            // Commits the open editor into the table; Calculate runs through the CellValueChanged
            // handler unless loading is set.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        public void SetFirstControlFocus()
        {
            // Focuses the first grid control found in the panel.
            foreach (Control control in panelContent.Controls)
                if (control is DevExpress.XtraGrid.GridControl)
                {
                    control.Focus();
                    return;
                }
        }

        public void PrintPreview()
        {
            ReportPrintPreview();
        }

        public void Print()
        {
            ReportPrint();
        }
    }
}
