/*
 * Builds the main VAT return grid (38 rows by four columns of EditBox cells) under a taxpayer
 * header. It fills column A from the two schedules and the assessment file, recomputes the formula
 * rows, and converts the grid to and from the TypeNssbbBody record. The constructor creates the
 * boxes through ZzsLayout and then binds the named cellA/cellC fields to them by reflection. After
 * each Calculate, columns 2 and 4 hold cellB/cellD plus the month value, so SetNSSBB derives those
 * baselines from saved data and iniData zeroes them. The loading flag keeps EditorValidated from
 * reacting while code writes values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.Zzs {
    /// <summary>
    /// 增值税纳税申报表（适用一般纳税人，SB001）主表：the rest of the class beside UserControlNssbb.cs,
    /// for FormZenmetorZzs03. Lines 1-38 in four columns: A 一般货物及劳务本月数,
    /// B 其本年累计, C 即征即退货物及劳务本月数, D 其本年累计. Lines 2, 4-6, 11 and 21 come from the sales
    /// schedule (XsqkmxData), 12 and 14 from the input schedule (JxsemxData), 13, 25, 26, 28-31, 36, 37
    /// from the assessment (SB_ZZSSB, ReadHeDing); the formula lines follow the tooltips (17=12+13-14-15+16,
    /// 18 = the smaller of 17 and 11, 19=11-18, 20=17-18, 24=19+21-23, 27=28+29+30+31, 32=24+25+26-27,
    /// 34=24-28-29, 38=16+22+36-37; 1=2+3+4, 8=9+10); the year's totals are last period's (cellB, cellD)
    /// plus this month.
    /// </summary>
    public partial class UserControlNssbb : UserControlSBXMBase {
        /// <summary>
        /// Number of form rows; boxes, cellB and cellD are indexed by row from 1 to 38, so cellB
        /// and cellD have 39 entries and index 0 is not read by the per-row loops.
        /// </summary>
        private const int lines = 38;
        /// <summary>
        /// Row captions in form order, index = row - 1; handed to AddEditBoxes as the row headings.
        /// </summary>
        private static readonly string[] lineCaptions = {
            "1.按适用税率征税货物及劳务销售额", "2.其中：应税货物销售额", "3.应税劳务销售额", "4.纳税检查调整的销售额",
            "5.按简易征收办法征税货物销售额", "6.其中：纳税检查调整的销售额", "7.免、抵、退办法出口货物销售额", "8.免税货物及劳务销售额",
            "9.其中：免税货物销售额", "10.免税劳务销售额", "11.销项税额", "12.进项税额", "13.上期留抵税额", "14.进项税额转出",
            "15.免抵退货物应退税额", "16.按适用税率计算的纳税检查应补缴税额", "17.应抵扣税额合计", "18.实际抵扣税额", "19.应纳税额",
            "20.期末留抵税额", "21.简易征收办法计算的应纳税额", "22.按简易征收办法计算的纳税检查应补缴税额", "23.应纳税额减征额",
            "24.应纳税额合计", "25.期初未缴税额（多缴为负数）", "26.实收出口开具专用缴款书退税额", "27.本期已缴税额", "28.①分次预缴税额",
            "29.②出口开具专用缴款书预缴税额", "30.③本期缴纳上期应纳税额", "31.④本期缴纳欠缴税额", "32.期末未缴税额（多缴为负数）",
            "33.其中：欠缴税额（≥0）", "34.本期应补(退)税额", "35.即征即退实际退税额", "36.期初未缴查补税额", "37.本期入库查补税额",
            "38.期末未缴查补税额" };
        /// <summary>TypeNssbbMx 的字段，依栏次</summary>
        private static readonly string[] lineFields = {
            "ZSHWJLWXSE", "YSHWXSE", "YSLWXSE", "ZSHW_JCTZ", "JYZSXXE", "JYZSXXE_JCTZ", "MDTCKHWXSE", "MSHWJLWXSE", "MSHWXSE", "MSLWXSE",
            "XXSE", "JXSE", "SQLDSE", "JXSEZC", "MDTHWYTSE", "NSJCYBJSE", "YDKSEHJ", "SJDKSE", "YNSE", "QMLDSE", "JYZSYNSE",
            "JYZSYBT_JCTZ", "YNSEJZE", "YNSEHJ", "QCWJSE", "SSCKTSE", "BQYJSE", "YJSE", "CKZYYJSE", "BQJNSQYNSE", "BQJNQJSE",
            "QMWJSE", "QJSE", "BQYBT", "JZJTSJTSE", "QCWJCBSE", "BQRKCBSE", "QMWJCBSE" };
        /// <summary>
        /// Rows that Calculate overwrites; the editable delegate in the constructor makes them
        /// read-only in every column.
        /// </summary>
        private static readonly int[] formulaLines = { 1, 8, 17, 18, 19, 20, 24, 27, 32, 34, 38 };
        /// <summary>
        /// Rows fed from the schedules in column 1; these are read-only in column 1 but stay typed
        /// in column 3.
        /// </summary>
        private static readonly int[] scheduleLines = { 2, 4, 5, 6, 11, 12, 14, 21 };

        /// <summary>
        /// Bound to boxes[column, row] by reflection in the constructor, so each name must keep the
        /// pattern "cell" + column letter + row number.
        /// </summary>
        private EditBox cellA1, cellA2, cellA3, cellA4, cellA5, cellA6, cellA7, cellA8, cellA9, cellA10, cellA11, cellA12, cellA13, cellA14, cellA15, cellA16, cellA17, cellA18, cellA19, cellA20, cellA21, cellA22, cellA23, cellA24, cellA25, cellA26, cellA27, cellA28, cellA29, cellA30, cellA31, cellA32, cellA33, cellA34, cellA35, cellA36, cellA37, cellA38;
        private EditBox cellC1, cellC2, cellC3, cellC4, cellC5, cellC6, cellC7, cellC8, cellC9, cellC10, cellC11, cellC12, cellC13, cellC14, cellC15, cellC16, cellC17, cellC18, cellC19, cellC20, cellC21, cellC22, cellC23, cellC24, cellC25, cellC26, cellC27, cellC28, cellC29, cellC30, cellC31, cellC32, cellC33, cellC34, cellC35, cellC36, cellC37, cellC38;
        /// <summary>
        /// Bound the same way to boxes[2, 34].
        /// </summary>
        private EditBox cellB34;
        /// <summary>
        /// Accessed as [column, row] with column 1-4 for A-D and row 1-38.
        /// </summary>
        private EditBox[,] boxes;
        /// <summary>上期的本年累计（核定的 SB_ZZSSB：一般货物及劳务、即征即退货物及劳务）</summary>
        private decimal[] cellB = new decimal[39];
        /// <summary>
        /// Baseline for column D, kept the same way as cellB.
        /// </summary>
        private decimal[] cellD = new decimal[39];
        private Label labelDjlx, labelNsrsbh, labelQymc, labelZcdz, labelNslx, labelSshy, labelFrxm, labelDhhm, labelYhzh, labelDnbm, labelYydz, labelTbrq, labelSsqs, labelSsqz;
        private Label labelCA;
        private PrintingSystem printingSystem = new PrintingSystem();
        /// <summary>
        /// Period start and end; set only by UserControlNssbbLoad1 from a saved header and written
        /// back by GetNSSBB.
        /// </summary>
        private DateTime ssqs, ssqz;
        /// <summary>
        /// Set by ReadDjNsrxx, which replaces a missing record with an empty one.
        /// </summary>
        private DJ_NSRXX dj_nsrxx;
        /// <summary>核定的上期留抵税额（第13栏，InternalCheck 与之比较）</summary>
        private decimal hdSqldse;
        /// <summary>
        /// True while code writes cell values, so EditorValidated ignores those writes.
        /// </summary>
        private bool loading;
        private XsqkmxData xsqkmxData = new XsqkmxData();
        private JxsemxData jxsemxData = new JxsemxData();

        /// <summary>修改标志</summary>
        public bool Modified;
        /// <summary>附表较窄时不显示目录树（窗体按面板宽度设定）</summary>
        public bool ShowTree = true;
        public Image imgGroundColor;
        public Color colorGround;
        /// <summary>允许修改增值税导出数据的标志："0" 时，申报目录中读入上月数据后重新装入核定数据</summary>
        public string YXXGZZSDC = "1";
        /// <summary>废旧物资开具清单（PB005）：导入标志、份数、金额</summary>
        public bool FjwzDlbz;
        public int FjwzFs;
        public decimal FjwzJe;

        public UserControlNssbb() {
            ZzsLayout.AddTitle(panelContent, "增值税纳税申报表（适用于增值税一般纳税人）", 900);
            Label[] head = new Label[14];
            string[] captions = { "纳税人识别号", "纳税人名称", "所属行业", "法定代表人", "注册地址", "营业地址", "登记注册类型", "电话号码",
                "开户银行及账号", "纳税人类型", "电脑编码", "填表日期", "所属期起", "所属期止" };
            // Header labels run four to a row, each slot 225 px wide with an 85 px caption and a
            // 140 px value; for example i = 5 gives left 225 and top 40 + one row height.
            for (int i = 0; i < head.Length; i++) {
                int left = (i % 4) * 225, top = 40 + (i / 4) * ZzsLayout.RowHeight;
                ZzsLayout.AddLabel(panelContent, captions[i], left, top, 85, ZzsLayout.RowHeight);
                head[i] = ZzsLayout.AddLabel(panelContent, string.Empty, left + 85, top, 140, ZzsLayout.RowHeight);
            }
            // Indices follow the captions array, so head[6] is 登记注册类型 and head[9] is 纳税人类型.
            labelNsrsbh = head[0]; labelQymc = head[1]; labelSshy = head[2]; labelFrxm = head[3]; labelZcdz = head[4]; labelYydz = head[5];
            labelDjlx = head[6]; labelDhhm = head[7]; labelYhzh = head[8]; labelNslx = head[9]; labelDnbm = head[10]; labelTbrq = head[11];
            labelSsqs = head[12]; labelSsqz = head[13];
            // The 14 header labels take four rows (i / 4 is 0 to 3), so the grid starts below them
            // with a 6 px gap.
            int top0 = 40 + 4 * ZzsLayout.RowHeight + 6;
            boxes = ZzsLayout.AddEditBoxes(this, panelContent, lineCaptions,
                new string[] { "一般货物及劳务 本月数", "一般货物及劳务 本年累计", "即征即退货物及劳务 本月数", "即征即退货物及劳务 本年累计" },
                new string[] { "cellA", "cellB", "cellC", "cellD" },
                delegate (Point cell) {
                    // cell.X is the column and cell.Y the row. Cumulative columns and formula rows
                    // are never typed. Schedule rows are typed only in column 3: (1, 12) gives
                    // false and (3, 12) gives true.
                    if (cell.X == 2 || cell.X == 4 || Array.IndexOf(formulaLines, cell.Y) >= 0)
                        return false;
                    return cell.X == 3 || Array.IndexOf(scheduleLines, cell.Y) < 0;
                }, 0, top0, 300, 140);
            // Example binding: "cellA12" has 'A' at index 4, so column 1, and Substring(5) is
            // "12", so it gets boxes[1, 12]; names with no letter A-D there or a row outside 1-38
            // are skipped.
            foreach (FieldInfo field in typeof(UserControlNssbb).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)) {
                if (field.FieldType != typeof(EditBox) || field.Name.Length < 6)
                    continue;
                int column = "ABCD".IndexOf(field.Name[4]) + 1, row;
                if (column > 0 && int.TryParse(field.Name.Substring(5), out row) && row >= 1 && row <= lines)
                    field.SetValue(this, boxes[column, row]);
            }
            // (lines + 1) rows leaves room for the column-heading row above the 38 data rows.
            labelCA = ZzsLayout.AddLabel(panelContent, string.Empty, 0, top0 + (lines + 1) * ZzsLayout.RowHeight + 8, 600, 40);
            // Width is the 300 px caption column plus four 140 px columns plus a 40 px margin,
            // which is 900.
            Size = new Size(300 + 4 * 140 + 40, top0 + (lines + 1) * ZzsLayout.RowHeight + 70);
        }

        protected override string XSLKey {
            get { return "SB001"; }
        }

        public override string Title {
            get { return "增值税纳税申报表"; }
        }

        protected override Label caLabel {
            get { return labelCA; }
        }

        /// <summary>
        /// Returns the first signature entry whose BDID equals XSLKey, or null when the data is not
        /// ZZS or has no signature list.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem {
            get {
                ZZS zzs = ZenmetorData as ZZS;
                if (zzs == null || zzs.CASign == null || zzs.CASign.BDList == null)
                    return null;
                foreach (CASignItem item in zzs.CASign.BDList)
                    if (item != null && item.BDID == XSLKey)
                        return item;
                return null;
            }
        }

        /// <summary>
        /// A reads column 1 and C reads column 3, the two monthly columns.
        /// </summary>
        private decimal A(int line) { return boxes[1, line].Value; }
        private decimal C(int line) { return boxes[3, line].Value; }

        /// <summary>附表一的数据（窗体在计算前交来）</summary>
        public XsqkmxData XsqkmxData {
            get { return xsqkmxData; }
            // A null value becomes an empty object, so Calculate can read the schedule without
            // checking for null.
            set { xsqkmxData = value == null ? new XsqkmxData() : value; }
        }

        /// <summary>附表二的数据（窗体在计算前交来）</summary>
        public JxsemxData JxsemxData {
            get { return jxsemxData; }
            set { jxsemxData = value == null ? new JxsemxData() : value; }
        }

        /// <summary>主表一般货物及劳务本月数各栏</summary>
        public NssbbData NssbbData {
            get {
                // A new object on each read, carrying only the column-A values of rows 1-38.
                NssbbData data = new NssbbData();
                for (int line = 1; line <= lines; line++)
                    data.Lines[line] = A(line);
                return data;
            }
        }

        /// <summary>本期销售额（第1、5、7、8栏）</summary>
        public decimal Xse {
            // Row 1 already sums rows 2-4 and row 8 sums rows 9-10, so those sub-rows are not
            // added a second time.
            get { return A(1) + A(5) + A(7) + A(8); }
        }

        /// <summary>废旧物资经营标志（登记信息）</summary>
        public string Fjwzbz {
            // Returns "0" when there is no registration record or its flag is null.
            get { return dj_nsrxx == null || dj_nsrxx.OutsideLocationFlag == null ? "0" : dj_nsrxx.OutsideLocationFlag; }
        }

        /// <summary>清空各栏（装入申报表之前），读入登记信息</summary>
        public void iniData() {
            // Run before a saved return is loaded: it zeroes every cell and both baselines and
            // drops the schedule data, so stale values from the last taxpayer cannot leak into the
            // cumulative columns.
            loading = true;
            ReadDjNsrxx();
            for (int line = 1; line <= lines; line++)
                for (int column = 1; column <= 4; column++)
                    boxes[column, line].Value = 0;
            for (int i = 0; i < 39; i++)
                cellB[i] = cellD[i] = 0;
            xsqkmxData = new XsqkmxData();
            jxsemxData = new JxsemxData();
            Modified = false;
            loading = false;
        }

        /// <summary>登记信息（DJ_NSRXX；没有时为空的登记信息）</summary>
        private void ReadDjNsrxx() {
            dj_nsrxx = null;
            // When several files match, the one whose name sorts last is read; an empty DJ_NSRXX
            // stands in when there is none or it does not deserialize.
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
            if (files.Length > 0) {
                Array.Sort(files);
                dj_nsrxx = StaticLib.DeSerialize(files[files.Length - 1], typeof(DJ_NSRXX)) as DJ_NSRXX;
            }
            if (dj_nsrxx == null)
                dj_nsrxx = new DJ_NSRXX();
        }

        /// <summary>读入登记信息与核定的期初数（上期留抵、期初未缴、已缴税额、查补税额）</summary>
        private void ReadHeDing() {
            ReadDjNsrxx();
            // Assessment values are loaded only for the ToSend folder; otherwise only registration
            // is refreshed and hdSqldse keeps its earlier value.
            if (NsrEnvironment.CurFolder != FolderType.ToSend)
                return;
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_ZZSSB*");
            if (files.Length == 0)
                return;
            Array.Sort(files);
            SB_ZZSSB zzssb = StaticLib.DeSerialize(files[files.Length - 1], typeof(SB_ZZSSB)) as SB_ZZSSB;
            if (zzssb == null || zzssb.BYS == null)
                return;
            // Only column 1 is written; the loading flag is set after the early returns so those
            // exits leave it unchanged.
            loading = true;
            // Kept separately so InternalCheck can compare against it after the user edits row 13.
            hdSqldse = StaticLib.ToDecimal(zzssb.BYS.SQLDSE);
            boxes[1, 13].Value = hdSqldse;
            boxes[1, 25].Value = StaticLib.ToDecimal(zzssb.BYS.QCWJSE);
            boxes[1, 26].Value = StaticLib.ToDecimal(zzssb.BYS.CKJKSTSE);
            boxes[1, 28].Value = StaticLib.ToDecimal(zzssb.BYS.BQYJSE);
            boxes[1, 29].Value = StaticLib.ToDecimal(zzssb.BYS.CKJKSYJSE);
            boxes[1, 30].Value = StaticLib.ToDecimal(zzssb.BYS.BQJNSQYNSE);
            boxes[1, 31].Value = StaticLib.ToDecimal(zzssb.BYS.BQJNQJSE);
            boxes[1, 36].Value = StaticLib.ToDecimal(zzssb.BYS.QCWJCBSE);
            boxes[1, 37].Value = StaticLib.ToDecimal(zzssb.BYS.BQRKCBSE);
            loading = false;
        }

        /// <summary>只有申报目录中的申报表可以填写</summary>
        private void SetCell() {
            // In ToSend the editability set by the constructor stays; in any other folder every
            // cell is made read-only.
            if (NsrEnvironment.CurFolder == FolderType.ToSend)
                return;
            for (int line = 1; line <= lines; line++)
                for (int column = 1; column <= 4; column++)
                    boxes[column, line].ReadOnly = true;
        }

        private void SetControlParam() {
            BackColor = colorGround;
            BackgroundImage = imgGroundColor;
            for (int line = 1; line <= lines; line++)
                for (int column = 1; column <= 4; column++)
                    SetEditControlBackColor(boxes[column, line]);
        }

        /// <summary>已发送的申报表：表头取自保存的数据</summary>
        private void UserControlNssbbLoad1() {
            // Fixes read-only state and colours first, so they hold even when the saved data has
            // no header.
            SetCell();
            SetControlParam();
            ZZS zzs = ZenmetorData as ZZS;
            if (zzs == null || zzs.NSSBB == null || zzs.NSSBB.DataHead == null)
                return;
            TypeNssbbHead head = zzs.NSSBB.DataHead;
            labelNsrsbh.Text = head.NSRSBH;
            labelQymc.Text = head.NSRMC;
            labelSshy.Text = head.HY;
            labelDjlx.Text = head.DJLX;
            // Bank name and account number are joined with no separator.
            labelYhzh.Text = head.KHYH + head.YHZH;
            labelFrxm.Text = head.FRXM;
            labelZcdz.Text = head.ZCDZ;
            labelYydz.Text = head.YYDZ;
            labelDhhm.Text = head.LXDH;
            // ParseExact throws FormatException when QSRQ or JZRQ is not in yyyyMMdd form.
            ssqs = DateTime.ParseExact(head.QSRQ, "yyyyMMdd", null);
            ssqz = DateTime.ParseExact(head.JZRQ, "yyyyMMdd", null);
            labelSsqs.Text = ssqs.ToString("yyyy年MM月dd日");
            labelSsqz.Text = ssqz.ToString("yyyy年MM月dd日");
        }

        /// <summary>由附表计算的各栏与公式栏；本年累计为上期累计加本月数</summary>
        public void Calculate() {
            // The caller's loading state is restored at the end, so a call made during a load
            // still keeps EditorValidated quiet.
            bool wasLoading = loading;
            loading = true;
            // Schedule values go into column 1 only; column 3 keeps what was typed.
            boxes[1, 2].Value = xsqkmxData.YbXse;
            boxes[1, 4].Value = xsqkmxData.YbNstzXse;
            boxes[1, 5].Value = xsqkmxData.JyXse;
            boxes[1, 6].Value = xsqkmxData.JyNstzXse;
            boxes[1, 11].Value = xsqkmxData.YbXxse;
            boxes[1, 12].Value = jxsemxData.JxSe;
            boxes[1, 14].Value = jxsemxData.JxSeZc;
            boxes[1, 21].Value = xsqkmxData.JyYnse;
            // Columns 1 and 3 only. The order follows the dependencies: 17 before 18, 18 before 19
            // and 20, 19 before 24, and 27 before 32. Example: row 17 = 1000 and row 11 = 600 give
            // 18 = 600, 19 = 0 and 20 = 400.
            for (int column = 1; column <= 3; column += 2) {
                Set(column, 1, V(column, 2) + V(column, 3) + V(column, 4));
                Set(column, 8, V(column, 9) + V(column, 10));
                Set(column, 17, V(column, 12) + V(column, 13) - V(column, 14) - V(column, 15) + V(column, 16));
                Set(column, 18, V(column, 17) < V(column, 11) ? V(column, 17) : V(column, 11));
                Set(column, 19, V(column, 11) - V(column, 18));
                Set(column, 20, V(column, 17) - V(column, 18));
                Set(column, 24, V(column, 19) + V(column, 21) - V(column, 23));
                Set(column, 27, V(column, 28) + V(column, 29) + V(column, 30) + V(column, 31));
                Set(column, 32, V(column, 24) + V(column, 25) + V(column, 26) - V(column, 27));
                Set(column, 34, V(column, 24) - V(column, 28) - V(column, 29));
                Set(column, 38, V(column, 16) + V(column, 22) + V(column, 36) - V(column, 37));
            }
            // Cumulative columns are refreshed last, after every monthly value is final.
            AutoFillEditableFormulaCell();
            loading = wasLoading;
        }

        private decimal V(int column, int line) { return boxes[column, line].Value; }
        private void Set(int column, int line, decimal value) { boxes[column, line].Value = value; }

        /// <summary>本年累计：上期的本年累计加本月数</summary>
        public void AutoFillEditableFormulaCell() {
            for (int line = 1; line <= lines; line++) {
                // Overwrites whatever was in columns 2 and 4. Example: cellB[11] = 5000 and A(11)
                // = 800 give 5800.
                boxes[2, line].Value = cellB[line] + A(line);
                boxes[4, line].Value = cellD[line] + C(line);
            }
        }

        /// <summary>本年累计栏已有数据（读入了上期累计，或已计算）</summary>
        public bool IsBnljInputed() {
            // True as soon as any cumulative cell is non-zero; a blank return with zero baselines
            // gives false.
            for (int line = 1; line <= lines; line++)
                if (boxes[2, line].Value != 0 || boxes[4, line].Value != 0)
                    return true;
            return false;
        }

        /// <summary>应纳税额减征额（第23栏）：减免税额</summary>
        public void CalculateA23(decimal jianMianShuiE, XsqkmxData xsqkmx, JxsemxData jxsemx) {
            // The property setters turn a null schedule into an empty one. Row 23 is not a formula
            // row, so Calculate keeps the value written here.
            XsqkmxData = xsqkmx;
            JxsemxData = jxsemx;
            boxes[1, 23].Value = jianMianShuiE;
            Calculate();
        }

        public override void EditorValidated(object sender, EventArgs e) {
            EditBox box = sender as EditBox;
            // Ignores writes made by code, read-only boxes and boxes the user did not change;
            // other edits recalculate, set Modified and raise the change event.
            if (loading || box == null || box.ReadOnly || !box.IsModified)
                return;
            Calculate();
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor() {
            // Sends the box being edited through the same validation path, so a pending edit is
            // counted before saving or printing.
            EditBox box = ZzsLayout.ActiveBox(this);
            if (box != null)
                EditorValidated(box, EventArgs.Empty);
        }

        public void SetFirstControlFocus() {
            // Focuses the first editable column-A cell; if every cell is read-only, focus does not
            // move.
            for (int line = 1; line <= lines; line++)
                if (!boxes[1, line].ReadOnly) {
                    boxes[1, line].Focus();
                    return;
                }
        }

        /// <summary>填报期限：申报日期超过本月的申报期时提示</summary>
        public string FSCheck() {
            // Uses the second date that GetSBQ returns as the filing deadline; an empty string
            // means no warning.
            DateTime[] sbq = SbxmBase.GetSBQ("SB001", NsrEnvironment.SBNY, "M");
            if (sbq != null && sbq.Length > 1 && NsrEnvironment.CurDate.Date > sbq[1].Date)
                return "提示：已超过本期申报期限（" + sbq[1].ToString("yyyy年M月d日") + "），请按规定申报。\n";
            return string.Empty;
        }

        /// <summary>上期留抵税额应与核定数据一致</summary>
        public string InternalCheck() {
            // Checked only in the ToSend folder, where ReadHeDing sets hdSqldse.
            if (NsrEnvironment.CurFolder == FolderType.ToSend && A(13) != hdSqldse)
                return "提示：主表第13栏“上期留抵税额”与核定数据（" + hdSqldse.ToString("#,##0.00") + "）不一致。\n";
            return string.Empty;
        }

        /// <summary>本期应补(退)税额不能为负数</summary>
        public string InternalCheck2() {
            if (A(34) < 0)
                return "主表第34栏“本期应补(退)税额”为负数，请检查第28、29栏的预缴税额。\n";
            return string.Empty;
        }

        /// <summary>废旧物资开具清单的金额应计入免税货物销售额</summary>
        public string InternalCheckFJ() {
            // Checked only when the PB005 list has been imported.
            if (FjwzDlbz && A(9) < FjwzJe)
                return "提示：主表第9栏“免税货物销售额”小于废旧物资发票开具清单的金额（" + FjwzJe.ToString("#,##0.00") + "）。\n";
            return string.Empty;
        }

        /// <summary>保存提示的各项税额</summary>
        public string GetSaveString() {
            return "应纳税额合计：" + A(24).ToString("#,##0.00") + "元\r\n期末留抵税额：" + A(20).ToString("#,##0.00") + "元";
        }

        /// <summary>保存提示中突出显示的本期应补(退)税额</summary>
        public string GetSeString() {
            return "本期应补(退)税额：" + A(34).ToString("#,##0.00") + "元";
        }

        /// <summary>保存过的主表：四行依次为一般货物及劳务本月数、本年累计，即征即退货物及劳务本月数、本年累计</summary>
        public void SetNSSBB(TypeNssbbBody nssbb) {
            if (nssbb.DataRows == null)
                return;
            loading = true;
            // Data rows map to columns in order (first row is column 1); if fewer than four rows
            // are saved, the remaining columns keep their current values.
            for (int column = 1; column <= 4 && column <= nssbb.DataRows.Length; column++)
                for (int line = 1; line <= lines; line++)
                    boxes[column, line].Value = StaticLib.ToDecimal(typeof(TypeNssbbMx).GetField(lineFields[line - 1]).GetValue(nssbb.DataRows[column - 1]));
            // Baseline = saved cumulative − saved month. Example: B11 = 5800 and A11 = 800 give
            // cellB[11] = 5000, so if A11 later becomes 900, Calculate shows 5900.
            for (int line = 1; line <= lines; line++) {
                cellB[line] = boxes[2, line].Value - A(line);
                cellD[line] = boxes[4, line].Value - C(line);
            }
            loading = false;
        }

        public TypeNssbbBody GetNSSBB() {
            // Recalculates first so formula rows and cumulative columns match the typed values.
            Calculate();
            TypeNssbbBody nssbb = new TypeNssbbBody();
            TypeNssbbHead head = nssbb.DataHead = new TypeNssbbHead();
            // Header fields come from NsrBasicInfor and the current date, not from the header
            // labels on screen.
            head.NSRSBH = NsrBasicInfor.Nsrsbh;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.NSRNM = NsrBasicInfor.Nsrnm;
            head.SBRQ = head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            head.QSRQ = ssqs.ToString("yyyyMMdd");
            head.JZRQ = ssqz.ToString("yyyyMMdd");
            head.HY = NsrBasicInfor.Gmjjhymc;
            head.DJLX = NsrBasicInfor.Djlxmc;
            head.KHYH = NsrBasicInfor.Khyhmc;
            head.YHZH = NsrBasicInfor.Khzh;
            head.FRXM = NsrBasicInfor.Frxm;
            head.ZCDZ = NsrBasicInfor.Zcdz;
            head.YYDZ = NsrBasicInfor.Jydz;
            head.LXDH = NsrBasicInfor.Lxdh;
            head.ZZSNSLX = dj_nsrxx == null ? null : dj_nsrxx.ZZSNSLXDM;
            head.ZZSNSLXMC = dj_nsrxx == null ? null : dj_nsrxx.ZZSNSLXDM_MC;
            // Four rows with XH "1" to "4" in column order, the same order SetNSSBB reads back.
            nssbb.DataRows = new TypeNssbbMx[4];
            for (int column = 1; column <= 4; column++) {
                TypeNssbbMx row = new TypeNssbbMx();
                row.XH = column.ToString();
                for (int line = 1; line <= lines; line++)
                    typeof(TypeNssbbMx).GetField(lineFields[line - 1]).SetValue(row, boxes[column, line].Value.ToString());
                nssbb.DataRows[column - 1] = row;
            }
            return nssbb;
        }

        public void PrintPreview() {
            ReportPrintPreview();
        }

        public void Print() {
            ReportPrint();
        }
    }
}
