/*
 * Holds the input-tax detail schedule as a 13-line grid of count, amount and tax, keeps its total
 * lines in step, and exchanges its data with the rest of the return. Values reach the grid in four
 * ways: typed edits, stored rows through SetJXSEMX, attachment totals held in the public flag,
 * count and amount fields, and the UpdatePB* methods. Each of these paths ends in Calculate,
 * except SetJXSEMX and IniData, which only load values. The loading flag is shared state that
 * silences EditorValidated while code writes cells, so programmatic writes never mark the page
 * modified or raise change events.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 增值税纳税申报表附列资料（表二）本期进项税额明细（FB012, ZZS.JXSEMX）of the 07 return, for
    /// FormZenmetorZzs03: lines 1-13 with 份数, 金额, 税额. Line 1 (认证相符
    /// 的专用发票) = 2 + 3; line 4 (其他扣税凭证) = 5 + ... + 9, whose lines come from the attachments when
    /// they are loaded (代开专用发票 PB001, 海关完税凭证 PB004, 农产品 PB012/PB013 through the form, 废旧
    /// 物资 PB003, 运输发票 PB002) or from the deduction lists of a taxpayer under guidance (UpdatePB*);
    /// line 11 (当期申报抵扣进项税额合计) = 1 + 4 + 10 goes to the main return's line 12, line 12 (进项税额
    /// 转出) to its line 14.
    /// </summary>
    public class UserControlJxsemx : UserControlSBXMBase
    {
        private const int lines = 13;
        private static readonly string[] lineCaptions = {
            "1.(一)认证相符的防伪税控增值税专用发票", "2.其中：本期认证相符且本期申报抵扣", "3.前期认证相符且本期申报抵扣",
            "4.(二)非防伪税控增值税专用发票及其他扣税凭证", "5.其中：代开增值税专用发票", "6.海关完税凭证",
            "7.农产品收购凭证及普通发票", "8.废旧物资发票", "9.运输费用结算单据", "10.外贸企业进项税额抵扣证明",
            "11.当期申报抵扣进项税额合计", "12.进项税额转出额", "13.纳税检查调减进项税额" };
        /// <summary>
        /// Lines whose cells are always derived by Calculate and never typed.
        /// </summary>
        private static readonly int[] formulaLines = { 1, 4, 11 };
        private EditBox[,] boxes;
        private Label labelHead;
        private Label labelCA;
        private bool loading;

        /// <summary>
        /// UpdateLine and EditorValidated set this to true. IniData clears it.
        /// </summary>
        public bool Modified;
        public bool ShowTree = true;
        public Image imgGroundColor;
        public Color colorGround;
        /// <summary>需要下载稽核结果（本页不下载）</summary>
        public bool NeedDownloadJhjg;
        /// <summary>本期的申报表（清单明细所在）</summary>
        public ZZS Zzs;
        /// <summary>上月的申报表（没有时为 null）</summary>
        public ZZS SyZenmetor;
        /// <summary>增值税纳税人类型代码（登记信息 ZZSNSLXDM）</summary>
        public string Zzsnslx = string.Empty;

        public bool DkzyDlbz, YsfpdklDlbz, HgwspzDlbz, FjwzDlbz;
        public int DkzyFs, YsfpdklFs, HgwspzFs, FjwzFs;
        public decimal DkzyJe, DkzySe, YsfpdklJe, YsfpdklSe, HgwspzSe, FjwzJe, FjwzSe;

        /// <summary>农产品收购凭证及普通发票所在的栏次</summary>
        public readonly int NCPLine = 7;

        public UserControlJxsemx()
        {
            ZzsLayout.AddTitle(panelContent, Title, 760);
            labelHead = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 40, 760, 22);
            boxes = ZzsLayout.AddEditBoxes(this, panelContent, lineCaptions, new string[] { "份数", "金额", "税额" },
                new string[] { "cellFS", "cellJE", "cellSE" },
                delegate (Point cell) { return Array.IndexOf(formulaLines, cell.Y) < 0 && !(cell.Y >= 12 && cell.X != 3); }, 0, 66, 340, 130);
            // Places the signature label below the header row plus all 13 rows, with an 8-pixel
            // gap.
            labelCA = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 66 + (lines + 1) * ZzsLayout.RowHeight + 8, 600, 40);
            Size = new Size(340 + 3 * 130 + 30, 66 + (lines + 1) * ZzsLayout.RowHeight + 70);
        }

        public override string Title
        {
            get { return "增值税纳税申报表附列资料（表二）本期进项税额明细"; }
        }

        protected override string XSLKey
        {
            get { return "FB012"; }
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
                // Returns null when the loaded data is not a ZZS or has no signature list.
                // Otherwise it returns the first entry whose BDID is "FB012".
                if (zzs == null || zzs.CASign == null || zzs.CASign.BDList == null)
                    return null;
                foreach (CASignItem item in zzs.CASign.BDList)
                    if (item != null && item.BDID == XSLKey)
                        return item;
                return null;
            }
        }

        private decimal V(int column, int line) { return boxes[column, line].Value; }
        private void Set(int column, int line, decimal value) { boxes[column, line].Value = value; }

        private void SetLine(int line, decimal fs, decimal je, decimal se)
        {
            Set(1, line, fs);
            Set(2, line, je);
            Set(3, line, se);
        }

        /// <summary>清空各栏；读入纳税人类型</summary>
        public void IniData()
        {
            // Keeps EditorValidated from reacting while every cell is zeroed.
            loading = true;
            for (int line = 1; line <= lines; line++)
                SetLine(line, 0, 0, 0);
            DkzyDlbz = YsfpdklDlbz = HgwspzDlbz = FjwzDlbz = false;
            DkzyFs = YsfpdklFs = HgwspzFs = FjwzFs = 0;
            DkzyJe = DkzySe = YsfpdklJe = YsfpdklSe = HgwspzSe = FjwzJe = FjwzSe = 0;
            Zzsnslx = string.Empty;
            // File names are sorted ordinally and the last one is read. If none matches or the
            // field is null, Zzsnslx stays empty.
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_NSRXX*.xml");
            if (files.Length > 0)
            {
                Array.Sort(files);
                Bravotix.Qyd.Data.Hd07.DJ_NSRXX nsrxx = StaticLib.DeSerialize(files[files.Length - 1], typeof(Bravotix.Qyd.Data.Hd07.DJ_NSRXX)) as Bravotix.Qyd.Data.Hd07.DJ_NSRXX;
                if (nsrxx != null && nsrxx.ZZSNSLXDM != null)
                    Zzsnslx = nsrxx.ZZSNSLXDM;
            }
            Modified = false;
            loading = false;
        }

        /// <summary>表头；只有申报目录中的申报表可以填写</summary>
        public void iniHeDing()
        {
            // The tax period shown is the month before SBNY.
            labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyy年M月") + "    金额单位：元";
            BackColor = colorGround;
            // Outside the ToSend folder, every box becomes read-only before the colours are
            // applied.
            if (NsrEnvironment.CurFolder != FolderType.ToSend)
                foreach (EditBox box in boxes)
                    if (box != null)
                        box.ReadOnly = true;
            foreach (EditBox box in boxes)
                if (box != null)
                    SetEditControlBackColor(box);
        }

        /// <summary>
        /// 辅导期纳税人（先比对后抵扣）：上期比对相符的专用发票（核定的 SB_FDQZYBNSR，所属期为上月、标志为1）
        /// 填入第3栏；没有该文件时第3栏为零。
        /// </summary>
        public void FillCell16()
        {
            string[] files = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*SB_FDQZYBNSR*.xml");
            if (files.Length == 0)
            {
                SetLine(3, 0, 0, 0);
                return;
            }
            Array.Sort(files);
            Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR fdq = StaticLib.DeSerialize(files[files.Length - 1], typeof(Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR)) as Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR;
            if (fdq != null && fdq.SSQ == NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM") && fdq.BZDM == "1")
                SetLine(3, StaticLib.ToInt(fdq.FS), StaticLib.ToDecimal(fdq.JE), StaticLib.ToDecimal(fdq.SE));
            Calculate();
        }

        /// <summary>附件导入的各栏（只读）与公式栏</summary>
        public void Calculate()
        {
            // The previous flag is restored at the end, so a call made during a load does not end
            // that load early.
            bool wasLoading = loading;
            loading = true;
            if (DkzyDlbz) SetLine(5, DkzyFs, DkzyJe, DkzySe);
            if (HgwspzDlbz) SetLine(6, HgwspzFs, V(2, 6), HgwspzSe);
            if (FjwzDlbz) SetLine(8, FjwzFs, FjwzJe, FjwzSe);
            if (YsfpdklDlbz) SetLine(9, YsfpdklFs, YsfpdklJe, YsfpdklSe);
            boxes[1, 5].ReadOnly = boxes[2, 5].ReadOnly = boxes[3, 5].ReadOnly = DkzyDlbz || NsrEnvironment.CurFolder != FolderType.ToSend;
            boxes[1, 8].ReadOnly = boxes[2, 8].ReadOnly = boxes[3, 8].ReadOnly = FjwzDlbz || NsrEnvironment.CurFolder != FolderType.ToSend;
            boxes[1, 9].ReadOnly = boxes[2, 9].ReadOnly = boxes[3, 9].ReadOnly = YsfpdklDlbz || NsrEnvironment.CurFolder != FolderType.ToSend;
            for (int column = 1; column <= 3; column++)
            {
                Set(column, 1, V(column, 2) + V(column, 3));
                Set(column, 4, V(column, 5) + V(column, 6) + V(column, 7) + V(column, 8) + V(column, 9));
                Set(column, 11, V(column, 1) + V(column, 4) + V(column, 10));
            }
            loading = wasLoading;
        }

        /// <summary>交给主表的进项税额、进项税额转出与纳税检查调减</summary>
        public JxsemxData JxsemxData
        {
            get
            {
                JxsemxData data = new JxsemxData();
                data.JxSe = V(3, 11);
                data.JxSeZc = V(3, 12);
                data.Nstzse = V(3, 13);
                return data;
            }
        }

        public int NCPFS
        {
            // The cast to int drops any fraction typed into the count cell.
            get { return (int)V(1, NCPLine); }
        }

        public decimal NCPJE
        {
            get { return V(2, NCPLine); }
        }

        public decimal NCPSE
        {
            get { return V(3, NCPLine); }
        }

        /// <summary>
        /// Writes the line with loading set, then recalculates the totals and marks the page
        /// modified. This happens even when the count is zero.
        /// </summary>
        private void UpdateLine(int line, int count, decimal je, decimal se)
        {
            loading = true;
            SetLine(line, count, je, se);
            loading = false;
            Calculate();
            Modified = true;
        }

        /// <summary>辅导期纳税人选定抵扣的专用发票（PB011）与机动车发票（PB015）：第2栏</summary>
        public void UpdatePB011(QDMXPB011ROWS[] pb015, QDMXPB011ROWS[] pb011)
        {
            int count = 0;
            decimal je = 0, se = 0;
            // pb011 is summed before pb015 whatever the argument order. Only rows with BZ "1" are
            // counted. For example, three rows with BZ "1", "0", "1" give count 2.
            foreach (QDMXPB011ROWS[] rows in new QDMXPB011ROWS[][] { pb011, pb015 })
                if (rows != null)
                    foreach (QDMXPB011ROWS row in rows)
                    {
                        if (row.BZ != "1")
                            continue;
                        count++;
                        je += StaticLib.ToDecimal(row.JE);
                        se += StaticLib.ToDecimal(row.SE);
                    }
            UpdateLine(2, count, je, se);
        }

        public void UpdatePB015(QDMXPB011ROWS[] pb015, QDMXPB011ROWS[] pb011)
        {
            UpdatePB011(pb015, pb011);
        }

        /// <summary>选定抵扣的运输发票：第9栏</summary>
        public void UpdatePB002(QDMXPB002ROWS[] rows)
        {
            int count = 0;
            decimal je = 0, se = 0;
            if (rows != null)
                foreach (QDMXPB002ROWS row in rows)
                {
                    if (row.BZ != "1")
                        continue;
                    count++;
                    // The amount is taken from YXDKYFJE and the tax from JXSE. Rows whose BZ is
                    // not "1" are skipped.
                    je += StaticLib.ToDecimal(row.YXDKYFJE);
                    se += StaticLib.ToDecimal(row.JXSE);
                }
            UpdateLine(9, count, je, se);
        }

        /// <summary>选定抵扣的废旧物资发票：第8栏</summary>
        public void UpdatePB003(QDMXPB003ROWS[] rows)
        {
            decimal je = 0, se = 0;
            if (rows != null)
                foreach (QDMXPB003ROWS row in rows)
                {
                    je += StaticLib.ToDecimal(row.FPJE);
                    se += StaticLib.ToDecimal(row.YXDKSE);
                }
            // Every row is counted here, with no BZ filter. A null list writes zeros.
            UpdateLine(8, rows == null ? 0 : rows.Length, je, se);
        }

        /// <summary>选定抵扣的海关完税凭证：第6栏（金额取附件的金额）</summary>
        public void UpdatePB004(QDMXPB004ROWS[] rows, TypeFjmx fjmx)
        {
            decimal se = 0;
            if (rows != null)
                foreach (QDMXPB004ROWS row in rows)
                    se += StaticLib.ToDecimal(row.SE);
            // The tax is summed from the rows, but the amount comes from the attachment header. A
            // null header gives amount 0.
            UpdateLine(6, rows == null ? 0 : rows.Length, fjmx == null ? 0 : StaticLib.ToDecimal(fjmx.JE), se);
        }

        /// <summary>税额与金额之比明显不对的行（专用发票 17%）</summary>
        public string InternalCheck()
        {
            string message = string.Empty;
            foreach (int line in new int[] { 2, 3, 5 })
                if (V(3, line) != 0 && Math.Abs(V(2, line) * 0.18m) <= Math.Abs(V(3, line)))
                    message += "提示：附表二,第" + line + "行,金额、税额可能有误。\n";
            return message;
        }

        /// <summary>填有税额的专用发票应有份数</summary>
        public string InternalCheck1()
        {
            string message = string.Empty;
            for (int line = 2; line <= 10; line++)
                if (line != 4 && V(3, line) != 0 && V(1, line) == 0)
                    message += "提示：附表二,第" + line + "行填有税额但份数为零。\n";
            return message;
        }

        /// <summary>辅导期纳税人的海关完税凭证须填金额</summary>
        public string WarningCheck()
        {
            if (V(2, 6) == 0 && V(3, 6) != 0 && Zzsnslx == "7")
                return "附表二，第6行可能漏填了“金额”，辅导期一般纳税人需自行填写海关完税凭证的金额栏数据。\n";
            return string.Empty;
        }

        /// <summary>进项税额转出不能为负数</summary>
        public string ErrorCheck()
        {
            if (V(3, 12) < 0)
                return "附表二第12栏“进项税额转出额”不能为负数。\n";
            return string.Empty;
        }

        public void SetJXSEMX(TypeJxsemxBody jxsemx)
        {
            // Returns with the grid unchanged when there are no rows.
            if (jxsemx.DataRows == null)
                return;
            loading = true;
            foreach (TypeJxsemxMx mx in jxsemx.DataRows)
            {
                // Rows whose XH does not parse to 1 through 13 are ignored. Totals are not
                // recalculated here, so stored formula lines load as they were saved.
                int line = StaticLib.ToInt(mx.XH);
                if (line >= 1 && line <= lines)
                    SetLine(line, StaticLib.ToDecimal(mx.JXFS), StaticLib.ToDecimal(mx.JXJE), StaticLib.ToDecimal(mx.JXSE));
            }
            loading = false;
        }

        public TypeJxsemxBody GetJXSEMX()
        {
            // Recalculates first, so the derived lines match the detail lines being exported.
            Calculate();
            TypeJxsemxBody jxsemx = new TypeJxsemxBody();
            jxsemx.DataHead = new TypeJxsemxHead();
            jxsemx.DataHead.FBDM = XSLKey;
            jxsemx.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            jxsemx.DataHead.SKSSQ = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
            // TBRQ is the current date as yyyyMMdd, while SKSSQ is the previous month as yyyyMM.
            jxsemx.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            jxsemx.DataRows = new TypeJxsemxMx[lines];
            for (int line = 1; line <= lines; line++)
            {
                TypeJxsemxMx mx = new TypeJxsemxMx();
                mx.XH = line.ToString();
                // The count is written as a truncated integer, and the amount and tax use default
                // decimal formatting.
                mx.JXFS = ((int)V(1, line)).ToString();
                mx.JXJE = V(2, line).ToString();
                mx.JXSE = V(3, line).ToString();
                // The row for line n goes at index n-1, so all 13 rows are always present in
                // order.
                jxsemx.DataRows[line - 1] = mx;
            }
            return jxsemx;
        }

        public override void EditorValidated(object sender, EventArgs e)
        {
            EditBox box = sender as EditBox;
            // Ignores programmatic writes, locked cells and boxes the user did not change. Only
            // real edits mark the page modified and raise the change event.
            if (loading || box == null || box.ReadOnly || !box.IsModified)
                return;
            Calculate();
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        public override void PostEditor()
        {
            // Runs the currently active box through the same validation path, so an edit still in
            // progress is counted before saving or switching pages.
            EditBox box = ZzsLayout.ActiveBox(this);
            if (box != null)
                EditorValidated(box, EventArgs.Empty);
        }

        public void SetFirstControlFocus()
        {
            boxes[1, 2].Focus();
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
