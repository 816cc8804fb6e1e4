/*
 * Edits the exempt processing-trade detail table through a DataTable bound to a DevExpress grid
 * view. LoadZenmetorData fills the table from ZenmetorData and accepts the changes, with the
 * loading flag set. Each later cell edit renumbers XH and recomputes SBMSJE for every row, then
 * passes the total (Mse) to the hosting form through SetLLJGMse. PostEditor commits the cell being
 * typed, so ExsitHD, CheckForSave and Save see it. Save writes every table row into the ZZS object
 * it is given.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Views.Grid;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 来料加工免税申报明细表（FB014, ZZS.LLJGSBMX）, hosted by FormZenmetorZzs03: one row per exempt
    /// processing-trade export (免税证明编号, 发票号码, 出口报关单号码, 免税金额 in a currency at a rate;
    /// 申报免税金额 = 免税金额 × 汇率), typed in the grid's new-item row. The table is saved and signed only
    /// when it holds rows (ExsitHD), and its total exempt amount goes into the sales schedule's exempt sales.
    /// </summary>
    public class UserControlFB014 : UserControlSBXMBase
    {
        /// <summary>
        /// Column names in grid order. The captions array must stay the same length and order.
        /// </summary>
        private static readonly string[] fields = { "XH", "MSZMBH", "FPHM", "CKBGDHM", "MSJE", "BZDM", "BZMC", "HL", "SBMSJE", "TXRQ", "BZ" };
        private static readonly string[] captions = { "序号", "免税证明编号", "发票号码", "出口报关单号码", "免税金额", "币种代码", "币种名称", "汇率", "申报免税金额(元)", "填写日期", "备注" };
        private DataTable table;
        private GridView gridView;
        private Label labelHead;
        private Label labelCA;
        private bool loading;

        public bool Modified;
        public Image imgGroundColor;
        public Color colorGround;

        public UserControlFB014()
        {
            table = new DataTable("LLJGSBMX");
            foreach (string field in fields)
                table.Columns.Add(field, field == "MSJE" || field == "HL" || field == "SBMSJE" ? typeof(decimal) : typeof(string));
            // A new row starts with a rate of 1, so its declared amount equals its exempt amount
            // until a rate is typed.
            table.Columns["HL"].DefaultValue = 1m;
            ZzsLayout.AddTitle(panelContent, Title, 1000);
            labelHead = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 40, 1000, 22);
            // XH and SBMSJE, the two columns the change handler fills, are passed as a separate
            // list.
            gridView = ZzsLayout.AddGrid(panelContent, table, fields, captions, new string[] { "XH", "SBMSJE" }, true, new Rectangle(0, 66, 1000, 300));
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            labelCA = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 376, 600, 40);
            Size = new Size(1030, 430);
        }

        public override string Title
        {
            get { return "来料加工免税申报明细表"; }
        }

        protected override string XSLKey
        {
            get { return "FB014"; }
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        /// <summary>表中没有行</summary>
        public bool IsNullTable
        {
            get { return table.Rows.Count == 0; }
        }

        /// <summary>有来料加工免税的申报（表中有行）</summary>
        public bool ExsitHD()
        {
            // The open editor is committed first, so a row still being typed counts as a row.
            PostEditor();
            return !IsNullTable;
        }

        public override void LoadZenmetorData()
        {
            loading = true;
            table.Rows.Clear();
            ZZS zzs = ZenmetorData as ZZS;
            if (zzs != null && zzs.LLJGSBMX != null && zzs.LLJGSBMX.DataRows != null)
                foreach (TypeFB014Row r in zzs.LLJGSBMX.DataRows)
                    table.Rows.Add(new object[] { r.XH, r.MSZMBH, r.FPHM, r.CKBGDHM, StaticLib.ToDecimal(r.MSJE), r.BZDM, r.BZMC, StaticLib.ToDecimal(r.HL), StaticLib.ToDecimal(r.SBMSJE), r.TXRQ, r.BZ });
            // Accepting the changes marks the loaded rows unchanged before Modified is cleared.
            table.AcceptChanges();
            if (NsrEnvironment != null)
            {
                labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyy年M月");
                // The grid can be edited only in the outbox folder.
                gridView.OptionsBehavior.Editable = NsrEnvironment.CurFolder == FolderType.ToSend;
            }
            Modified = false;
            loading = false;
        }

        /// <summary>申报免税金额合计</summary>
        public decimal Mse
        {
            get
            {
                decimal sum = 0;
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted)
                        sum += ZzsLayout.ToDecimal(row["SBMSJE"]);
                return sum;
            }
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The loading flag also suppresses the handler while rows are loaded. The handler sets
            // it again below, so any value change raised by its own writes returns here.
            if (loading)
                return;
            loading = true;
            int xh = 1;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // Row numbers are rewritten 1, 2, 3… in table order on every edit.
                row["XH"] = (xh++).ToString();
                // The declared amount is the exempt amount times the rate, rounded to 2 places.
                // For example, 100.5 × 6.8275 = 686.16375 gives 686.16.
                row["SBMSJE"] = decimal.Round(ZzsLayout.ToDecimal(row["MSJE"]) * ZzsLayout.ToDecimal(row["HL"]), 2);
            }
            loading = false;
            Modified = true;
            // The total reaches the form only when this control is hosted by FormZenmetorZzs03.
            FormZenmetorZzs03 form = ParentSbxmBase as FormZenmetorZzs03;
            if (form != null)
                form.SetLLJGMse(Mse);
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor()
        {
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
        }

        public void DeleteRow()
        {
            int[] rows = gridView.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            if (MessageBox.Show("是否删除选定行？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Rows are deleted from the highest handle down, so removing one does not shift the
            // handles still to be deleted. Negative handles and the new-item row are skipped.
            Array.Sort(rows);
            for (int i = rows.Length - 1; i >= 0; i--)
                if (rows[i] >= 0 && !gridView.IsNewItemRow(rows[i]))
                    gridView.DeleteRow(rows[i]);
            // Accepting the changes removes the deleted rows from the table, so later loops over
            // table.Rows see only the remaining rows.
            table.AcceptChanges();
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        /// <summary>免税证明编号必填，免税金额须大于零</summary>
        public string CheckForSave()
        {
            PostEditor();
            // The first failing row is reported, with its 1-based position. An empty string means
            // every row passed.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                if (row["MSZMBH"] == DBNull.Value || ((string)row["MSZMBH"]).Trim().Length == 0)
                    return "来料加工免税申报明细表第" + (i + 1) + "行的免税证明编号未填写。";
                if (ZzsLayout.ToDecimal(row["MSJE"]) <= 0)
                    return "来料加工免税申报明细表第" + (i + 1) + "行的免税金额应大于零。";
            }
            return string.Empty;
        }

        public void SetFirstControlFocus()
        {
            // Focus goes to the first grid control found in the panel. If there is none, focus
            // stays where it was.
            foreach (Control control in panelContent.Controls)
                if (control is DevExpress.XtraGrid.GridControl)
                {
                    control.Focus();
                    return;
                }
        }

        public override void Save(object sender)
        {
            // The open editor is committed first, so the cell being typed is saved.
            PostEditor();
            ZZS zzs = sender as ZZS;
            zzs.LLJGSBMX = new TypeFB014Body();
            zzs.LLJGSBMX.DataHead = new TypeFB014Head();
            zzs.LLJGSBMX.DataHead.FBDM = XSLKey;
            zzs.LLJGSBMX.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            zzs.LLJGSBMX.DataHead.SKSSQ = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
            zzs.LLJGSBMX.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            ArrayList rows = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                TypeFB014Row r = new TypeFB014Row();
                // Saved rows are numbered 1 onward in table order, whatever the XH column holds.
                r.XH = (rows.Count + 1).ToString();
                r.MSZMBH = row["MSZMBH"] as string;
                r.FPHM = row["FPHM"] as string;
                r.CKBGDHM = row["CKBGDHM"] as string;
                // Decimal cells are saved by ToString, so an empty cell (DBNull) becomes an empty
                // string.
                r.MSJE = row["MSJE"].ToString();
                r.BZDM = row["BZDM"] as string;
                r.BZMC = row["BZMC"] as string;
                r.HL = row["HL"].ToString();
                r.SBMSJE = row["SBMSJE"].ToString();
                r.TXRQ = row["TXRQ"] as string;
                r.BZ = row["BZ"] as string;
                rows.Add(r);
            }
            zzs.LLJGSBMX.DataRows = (TypeFB014Row[])rows.ToArray(typeof(TypeFB014Row));
            Modified = false;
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
