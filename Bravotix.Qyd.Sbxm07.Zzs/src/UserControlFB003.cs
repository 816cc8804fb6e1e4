using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 固定资产进项税额抵扣情况表（FB013, ZZS.GDZCJXSEDK）, hosted by FormZenmetorZzs03: lines 1
    /// 增值税专用发票, 2 海关进口增值税专用缴款书, 3 合计 (= 1 + 2); columns 当期申报抵扣固定资产进项税额
    /// and 申报抵扣固定资产进项税额累计, both typed.
    /// </summary>
    public class UserControlFB003 : UserControlSBXMBase
    {
        private static readonly string[] lineCaptions = { "1.增值税专用发票", "2.海关进口增值税专用缴款书", "3.合计" };
        private EditBox[,] boxes;
        private Label labelHead;
        private Label labelCA;
        /// <summary>
        /// Set while LoadZenmetorData writes values, so that EditorValidated skips them.
        /// </summary>
        private bool loading;

        public bool Modified;
        public Image imgGroundColor;
        public Color colorGround;

        public UserControlFB003()
        {
            ZzsLayout.AddTitle(panelContent, Title, 700);
            labelHead = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 40, 700, 22);
            boxes = ZzsLayout.AddEditBoxes(this, panelContent, lineCaptions, new string[] { "当期申报抵扣固定资产进项税额", "申报抵扣固定资产进项税额累计" },
                new string[] { "cellA", "cellB" }, delegate (Point cell) { return cell.Y < 3; }, 0, 66, 300, 200);
            labelCA = ZzsLayout.AddLabel(panelContent, string.Empty, 0, 66 + 4 * ZzsLayout.RowHeight + 8, 600, 40);
            Size = new Size(730, 66 + 4 * ZzsLayout.RowHeight + 70);
        }

        public override string Title
        {
            get { return "固定资产进项税额抵扣情况表"; }
        }

        protected override string XSLKey
        {
            get { return "FB013"; }
        }

        protected override Label caLabel
        {
            get { return labelCA; }
        }

        public override void LoadZenmetorData()
        {
            loading = true;
            // Every box is zeroed first, so a line missing from the data shows 0 rather than an
            // earlier return's value.
            foreach (EditBox box in boxes)
                if (box != null)
                    box.Value = 0;
            ZZS zzs = ZenmetorData as ZZS;
            if (zzs != null && zzs.GDZCJXSEDK != null && zzs.GDZCJXSEDK.DataRows != null)
                foreach (TypeFB003Row row in zzs.GDZCJXSEDK.DataRows)
                {
                    int line = StaticLib.ToInt(row.XH);
                    if (line < 1 || line > 3)
                        continue;
                    boxes[1, line].Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSE);
                    boxes[2, line].Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSELJ);
                }
            if (NsrEnvironment != null)
            {
                labelHead.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc + "    税款所属期：" + NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyy年M月") + "    金额单位：元";
                foreach (EditBox box in boxes)
                    if (box != null)
                    {
                        // Boxes become read-only outside the outbox folder. Nothing here sets them
                        // back to editable.
                        if (NsrEnvironment.CurFolder != FolderType.ToSend)
                            box.ReadOnly = true;
                        SetEditControlBackColor(box);
                    }
            }
            Modified = false;
            loading = false;
        }

        private void Calculate()
        {
            for (int column = 1; column <= 2; column++)
                boxes[column, 3].Value = boxes[column, 1].Value + boxes[column, 2].Value;
        }

        public override void EditorValidated(object sender, EventArgs e)
        {
            EditBox box = sender as EditBox;
            // Only a changed value in an editable box, outside a load, counts as a user edit.
            if (loading || box == null || box.ReadOnly || !box.IsModified)
                return;
            Calculate();
            Modified = true;
            TrigZenmetorChangedEvent();
        }

        public void SetFirstControlFocus()
        {
            boxes[1, 1].Focus();
        }

        public override void Save(object sender)
        {
            // The caller passes the ZZS being saved. The table is replaced as a whole rather than
            // merged.
            ZZS zzs = sender as ZZS;
            Calculate();
            zzs.GDZCJXSEDK = new TypeFB003Body();
            zzs.GDZCJXSEDK.DataHead = new TypeFB003Head();
            zzs.GDZCJXSEDK.DataHead.FBDM = XSLKey;
            zzs.GDZCJXSEDK.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            // SKSSQ is the month before SBNY, and TBRQ is the current date.
            zzs.GDZCJXSEDK.DataHead.SKSSQ = NsrEnvironment.SBNY.AddMonths(-1).ToString("yyyyMM");
            zzs.GDZCJXSEDK.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Exactly three rows are written, XH "1" to "3", even when every value is zero.
            zzs.GDZCJXSEDK.DataRows = new TypeFB003Row[3];
            for (int line = 1; line <= 3; line++)
            {
                TypeFB003Row row = new TypeFB003Row();
                row.XH = line.ToString();
                row.DQSBDKGDZCJXSE = boxes[1, line].Value.ToString();
                row.DQSBDKGDZCJXSELJ = boxes[2, line].Value.ToString();
                zzs.GDZCJXSEDK.DataRows[line - 1] = row;
            }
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
