/*
 * Shows a vehicle and vessel use tax return as an editable grid bound to an in-memory DataTable
 * whose columns follow fields. The rows come either from the assessment through IniData, which
 * also sets the period, HeDing, Sure and whether the grid can be edited, or from a saved return
 * through ReadXml. Each edited cell recomputes its row's YNSE through Calculate and sets Modified,
 * and SE adds up YNSE for SbxmAbstract and Save. Save commits the open cell editor, checks every
 * row, builds the return object from the table and writes it to the to-send folder under
 * SBFileName.
 */
namespace Bravotix.Qyd.Sbxm07.Ccsys {
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Bravotix.Qyd.AppForms;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Hd07;
    using Bravotix.Qyd.Data.Zenmetor.Ccsys;
    using Bravotix.Qyd.Util;

    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
    using TypeHead = Bravotix.Qyd.Data.Zenmetor.Ccsys.TypeHead;

    /// <summary>
    /// 车船使用税申报表页（SB019）：one row per vehicle or vessel of the assessment (DJ_CCSYS), its tax
    /// = 单位税额 × 车船数 × 核定载重 (× 1 when there is no tonnage). FormCcsys hosts it: it reads
    /// the assessment (IniData; HeDing tells whether there is one, Sure whether the user goes on
    /// without), reads and writes the return file itself (ReadXml, Save, SBFileName) and prints.
    /// </summary>
    public class UserControlCcsys : UserControlSBXMBase {
        /// <summary>
        /// The order sets the grid's column order, and each name must match a public field of
        /// TypeCcsysZspm, which ReadXml and Save read and write by reflection.
        /// </summary>
        private static readonly string[] fields = { "XH", "ZSPMDM", "ZSPMMC", "CLZL", "DWCCBH", "CLPH", "FPRQ", "HDZZ", "CLS", "SL", "YNSE" };
        /// <summary>
        /// Captions pair with fields by index.
        /// </summary>
        private static readonly string[] captions = { "序号", "品目代码", "征收品目", "车船种类", "单位车船编号", "车船号码", "发牌日期", "核定载重(吨)", "车船数", "单位税额", "应纳税额" };
        /// <summary>
        /// These columns are typed decimal and all the others string; Calculate and SE cast their
        /// non-empty values straight to decimal.
        /// </summary>
        private static readonly string[] numbers = { "HDZZ", "CLS", "SL", "YNSE" };
        private Label labelTitle;
        private Label labelHead;
        private GridControl gridControl;
        private GridView gridView;
        /// <summary>
        /// The single store behind the grid: IniData and ReadXml refill it, and Save and SE read
        /// it.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Set while the table is being filled, so CellValueChanged neither recalculates nor marks
        /// the return as modified.
        /// </summary>
        private bool loading;

        /// <summary>确认填写（无核定时用户选择取消则为false，窗体随即关闭）</summary>
        public bool Sure = true;
        /// <summary>存在车船使用税核定数据</summary>
        public bool HeDing;
        /// <summary>申报表已修改</summary>
        public bool Modified;
        public Image imgGroundColor;
        public Color colorGround = Color.White;

        public UserControlCcsys() {
            table = new DataTable("Ccsys");
            foreach (string field in fields)
                table.Columns.Add(field, Array.IndexOf(numbers, field) >= 0 ? typeof(decimal) : typeof(string));
            labelTitle = new Label();
            labelTitle.Text = "车船使用税纳税申报表";
            labelTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.SetBounds(0, 4, 880, 28);
            labelHead = new Label();
            labelHead.SetBounds(0, 36, 880, 20);
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            for (int i = 0; i < fields.Length; i++) {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.VisibleIndex = i;
                column.Width = 80;
                // The number, item code, item name and tax columns are read-only; the user changes
                // the other cells, and YNSE is always computed.
                if (fields[i] == "XH" || fields[i] == "ZSPMDM" || fields[i] == "ZSPMMC" || fields[i] == "YNSE")
                    column.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly;
                if (fields[i] == "YNSE") {
                    // The column sum is shown in the grid footer, which ShowFooter turns on below.
                    column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    column.SummaryItem.FieldName = "YNSE";
                    column.SummaryItem.DisplayFormat = "{0:#,##0.00}";
                }
                gridView.Columns.Add(column);
            }
            gridView.OptionsView.ShowFooter = true;
            gridControl.DataSource = table;
            gridControl.SetBounds(0, 60, 880, 360);
            // This handler is the only path from a user edit to Calculate.
            gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);
            panelContent.Controls.Add(labelTitle);
            panelContent.Controls.Add(labelHead);
            panelContent.Controls.Add(gridControl);
            Size = new Size(910, 450);
        }

        /// <summary>运行环境（FormCcsys 的写法）</summary>
        public NsrEnvironment Enviroment {
            get { return NsrEnvironment; }
            set { NsrEnvironment = value; }
        }

        /// <summary>
        /// 申报表文件名：SB版本_纳税人识别号_SB019_SB019_申报月份.xml. The version is the form's; before
        /// the form puts the page on itself (in its Load) it is that of the saved file, if any.
        /// </summary>
        public string SBFileName {
            get {
                // The version comes from the first of these that applies: the hosting form's
                // Version; else the last name Directory.GetFiles returns for "SB?" plus this tail,
                // looked up in the to-send folder and then in the sent folder; else version 1.
                string name = "_" + NsrBasicInfor.Nsrsbh + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBXMDM + "_" + NsrEnvironment.SBNY.ToString("yyyyMM") + ".xml";
                if (ParentSbxmBase != null && ParentSbxmBase.Version != null)
                    return "SB" + ParentSbxmBase.Version + name;
                foreach (string folder in new string[] { NsrEnvironment.ToSendDirectory, NsrEnvironment.SentDirectory })
                    if (folder != null && Directory.Exists(folder)) {
                        string[] files = Directory.GetFiles(folder, "SB?" + name);
                        if (files.Length > 0)
                            return Path.GetFileName(files[files.Length - 1]);
                    }
                return "SB1" + name;
            }
        }

        /// <summary>应纳税额合计</summary>
        public decimal SE {
            // Deleted rows are skipped before their value is read, because reading a deleted row's
            // current value throws; empty YNSE cells count as 0.
            get {
                decimal se = 0;
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted && row["YNSE"] != DBNull.Value)
                        se += (decimal)row["YNSE"];
                return se;
            }
        }

        public SbxmAbstract SbxmAbstract {
            get {
                SbxmAbstract sbxmAbstract = new SbxmAbstract();
                sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
                sbxmAbstract.Nsrmc = NsrBasicInfor.Nsrmc;
                sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
                sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
                sbxmAbstract.Sbblx = "0";
                sbxmAbstract.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                sbxmAbstract.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                sbxmAbstract.SSQS = SSQS.ToString("yyyyMMdd");
                sbxmAbstract.SSQZ = SSQZ.ToString("yyyyMMdd");
                sbxmAbstract.ZSXMDM = "08";
                sbxmAbstract.ZSXMMC = "车船使用税";
                // The total is always computed again from the table at the time of the call.
                sbxmAbstract.SE = SE.ToString("0.00");
                return sbxmAbstract;
            }
        }

        /// <summary>
        /// 读取核定：the vehicles and vessels of the latest DJ_CCSYS file become the rows, and the
        /// first one's 纳税期限 gives the period. Without them the user is told so and may close
        /// the form (Sure false).
        /// </summary>
        public void IniData() {
            loading = true;
            // Rows are cleared first, so a second call replaces the rows instead of adding to
            // them.
            table.Rows.Clear();
            DJ_CCSYS ccsys = null;
            string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_CCSYS");
            // The file is read only when GetHedsjFileName returns a non-empty name; a result of
            // another type leaves ccsys null and counts as no assessment.
            if (file.Length > 0)
                ccsys = StaticLib.DeSerialize(file, typeof(DJ_CCSYS)) as DJ_CCSYS;
            HeDing = ccsys != null && ccsys.CCSYS != null && ccsys.CCSYS.Length > 0;
            // The first assessed row's period code decides the period; without an assessment
            // GetSSQ gets null together with the return month.
            DateTime[] ssq = ReportHelper.GetSSQ(HeDing ? ccsys.CCSYS[0].NSQXDM : null, NsrEnvironment.SBNY);
            SSQS = ssq[0];
            SSQZ = ssq[1];
            if (HeDing) {
                foreach (DJ_CCSYSRow hd in ccsys.CCSYS) {
                    DataRow row = table.NewRow();
                    // The count is taken before Add, so the rows are numbered 1, 2, 3 in
                    // assessment order.
                    row["XH"] = (table.Rows.Count + 1).ToString();
                    row["ZSPMDM"] = hd.ZSPMDM;
                    row["ZSPMMC"] = hd.ZSPMDM_MC;
                    row["CLZL"] = hd.CLZLDM_MC;
                    row["DWCCBH"] = hd.CJHM;
                    row["CLPH"] = hd.CLPH;
                    row["FPRQ"] = hd.LQHGHRQ;
                    row["HDZZ"] = StaticLib.ToDecimal(hd.ZZZDW);
                    // Each assessed item starts as one vehicle or vessel; when the user changes
                    // the count, the tax is recomputed.
                    row["CLS"] = 1m;
                    row["SL"] = StaticLib.ToDecimal(hd.SL);
                    Calculate(row);
                    table.Rows.Add(row);
                }
            } else if (NsrEnvironment.CurFolder == FolderType.ToSend) {
                Sure = MessageBox.Show("本月该申报表无核定信息，不能填写。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
            }
            // Without an assessment the whole page is disabled, and the grid accepts edits only
            // when there is an assessment and the current folder is the to-send folder.
            Enabled = HeDing;
            ShowHead();
            gridView.OptionsBehavior.Editable = HeDing && NsrEnvironment.CurFolder == FolderType.ToSend;
            loading = false;
            Modified = false;
        }

        private void ShowHead() {
            BackColor = colorGround;
            BackgroundImage = imgGroundColor;
            labelHead.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh + "    纳税人名称：" + NsrBasicInfor.Nsrmc
                + "    所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
        }

        /// <summary>读取保存的申报表（导入的文件也由此读入）</summary>
        public void ReadXml(string fileName) {
            // A file that doesn't give a Ccsys object is ignored and the current rows stay;
            // HeDing, Sure, Enabled and the grid's editability keep the values IniData set.
            Ccsys data = StaticLib.DeSerialize(fileName, typeof(Ccsys)) as Ccsys;
            if (data == null)
                return;
            loading = true;
            table.Rows.Clear();
            if (data.Body != null && data.Body.DataRows != null)
                foreach (TypeCcsysZspm zspm in data.Body.DataRows) {
                    DataRow row = table.NewRow();
                    foreach (string field in fields) {
                        string value = typeof(TypeCcsysZspm).GetField(field).GetValue(zspm) as string;
                        // Numeric fields go through StaticLib.ToDecimal; the rest keep the file's
                        // text, XH included.
                        row[field] = Array.IndexOf(numbers, field) >= 0 ? (object)StaticLib.ToDecimal(value) : value;
                    }
                    table.Rows.Add(row);
                }
            // The file's period replaces the current one only when SSQS has the eight characters
            // of yyyyMMdd.
            if (data.Head != null && data.Head.SSQS != null && data.Head.SSQS.Length == 8) {
                SSQS = DateTime.ParseExact(data.Head.SSQS, "yyyyMMdd", null);
                SSQZ = DateTime.ParseExact(data.Head.SSQZ, "yyyyMMdd", null);
            }
            ShowHead();
            loading = false;
            Modified = false;
        }

        /// <summary>应纳税额 = 单位税额 × 车船数 × 核定载重（无载重时按辆、艘计）</summary>
        private static void Calculate(DataRow row) {
            // Empty cells count as 0. For example, a rate of 60, a count of 2 and a tonnage of 10
            // give 60 × 2 × 10 = 1200; with no tonnage the count alone is used, 60 × 2 × 1 = 120;
            // an empty count gives 0.
            decimal tonnage = row["HDZZ"] == DBNull.Value ? 0 : (decimal)row["HDZZ"];
            decimal count = row["CLS"] == DBNull.Value ? 0 : (decimal)row["CLS"];
            decimal rate = row["SL"] == DBNull.Value ? 0 : (decimal)row["SL"];
            row["YNSE"] = ReportHelper.Round(rate * count * (tonnage == 0 ? 1 : tonnage));
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            // The handler does nothing while loading or when YNSE itself changes, so only a user
            // change to another cell triggers a recalculation.
            if (loading || e.Column.FieldName == "YNSE")
                return;
            // A row handle without a data row is ignored.
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            Calculate(row);
            Modified = true;
        }

        /// <summary>
        /// 保存到发件箱：each row needs its 车船号码; returns false (after telling the user) when one
        /// has none.
        /// </summary>
        public bool Save() {
            // Commits the cell being edited into the table, so its value is checked and saved.
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            ArrayList rows = new ArrayList();
            // CurrentRows leaves out deleted rows, so the row number in the message is the
            // position among the remaining rows.
            foreach (DataRow row in table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows)) {
                string number = row["CLPH"] as string;
                if (number == null || number.Trim().Length == 0) {
                    MessageBox.Show(this, "第" + (rows.Count + 1) + "行车船号码不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                TypeCcsysZspm zspm = new TypeCcsysZspm();
                foreach (string field in fields)
                    typeof(TypeCcsysZspm).GetField(field).SetValue(zspm, row[field] == DBNull.Value ? null : row[field].ToString());
                // XH is renumbered from 1 to n here, closing any gaps left by deleted rows.
                zspm.XH = (rows.Count + 1).ToString();
                rows.Add(zspm);
            }
            Ccsys data = new Ccsys();
            data.Head = new TypeHead();
            data.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Head.NSRMC = NsrBasicInfor.Nsrmc;
            data.Head.SBBDM = NsrEnvironment.SBXMDM;
            data.Head.SBBMC = NsrEnvironment.SBXMMC;
            data.Head.SBBLX = "0";
            data.Head.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
            data.Head.SSQS = SSQS.ToString("yyyyMMdd");
            data.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
            data.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            data.Head.ZSXMDM = "08";
            data.Head.ZSXMMC = "车船使用税";
            data.Head.SE = SE.ToString("0.00");
            data.Body = new TypeBody();
            data.Body.DataHead = new TypeCcsysHead();
            data.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            data.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            data.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            data.Body.DataHead.DH = NsrBasicInfor.Lxdh;
            data.Body.DataRows = (TypeCcsysZspm[])rows.ToArray(typeof(TypeCcsysZspm));
            data.Body.DataXj = new TypeDataXj();
            // The subtotal carries the same formatted total as the header.
            data.Body.DataXj.YNSE = data.Head.SE;
            // Only the to-send folder is written, under the name SBFileName gives at this moment.
            data.Serial(Path.Combine(NsrEnvironment.ToSendDirectory, SBFileName));
            // Modified is cleared before the message is shown; SE is computed again for the
            // message from the same table.
            Modified = false;
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SE.ToString("#,##0.00") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        public void Print() {
            ReportPrint();
        }

        public void PrintPreview() {
            ReportPrintPreview();
        }

        public void PageSetup() {
            new FormZenmetorPageSetup(PageSetupKey, NsrEnvironment.AccountDirectory).ShowDialog(this);
        }
    }
}
