/*
 * Lays out twelve numbered answer boxes and moves their text between the boxes and the first row
 * of the return's DataB5 table. Loading takes two calls. LoadZenmetorData clears the flags.
 * LoadZenmetorControl then fills the boxes and sets ZenmetorControlLoaded last, so text set while
 * loading never counts as an edit. Check should pass before Save, which replaces DataB5 on the
 * return passed as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>
    /// 重点税源企业调查问卷（FB046，Body.DataB5，按季报送）, hosted by FormZdsy: the twelve answers
    /// of the return's row (XM1 ... XM12); the questions are shown by
    /// number. The form signs no item for it and lists no name for it in the summary.
    /// </summary>
    public class UserControlDCWJ : UserControlSBXMBase
    {
        /// <summary>
        /// Box i maps to the field "XM" + (i + 1), and that name is found by reflection. Every
        /// number up to count must therefore name a field of the row class, or GetField returns
        /// null and the next call on it throws.
        /// </summary>
        private const int count = 12;
        /// <summary>
        /// Created on the first read of Instance and reused after that, so every caller shares the
        /// same boxes and flags.
        /// </summary>
        private static UserControlDCWJ instance;

        private Label labelTitle;
        private Label labelHead;
        private TextBox[] boxes;

        /// <summary>表页已被修改（关闭时提示保存）</summary>
        public bool Modified;
        /// <summary>本期报送这张表（它在本期核定的表中，已显示）</summary>
        public bool NeedSB;

        private UserControlDCWJ()
        {
            labelTitle = new Label();
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("宋体", 19F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelTitle.Size = new Size(620, 48);
            labelTitle.Text = "重点税源企业调查问卷";
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelHead = new Label();
            labelHead.SetBounds(8, 56, 600, 24);
            panelContent.Controls.Add(labelTitle);
            panelContent.Controls.Add(labelHead);
            boxes = new TextBox[count];
            for (int i = 0; i < count; i++)
            {
                Label caption = new Label();
                caption.Text = "第" + (i + 1) + "项";
                caption.BorderStyle = BorderStyle.FixedSingle;
                caption.TextAlign = ContentAlignment.MiddleCenter;
                // Rows are stacked 24 pixels apart from y = 88, so the third item (i = 2) sits at
                // 88 + 48 = 136.
                caption.SetBounds(8, 88 + i * 24, 96, 24);
                TextBox box = new TextBox();
                box.AutoSize = false;
                box.Name = "textBoxXM" + (i + 1);
                box.SetBounds(104, 88 + i * 24, 504, 24);
                box.TextChanged += new EventHandler(box_TextChanged);
                panelContent.Controls.Add(caption);
                panelContent.Controls.Add(box);
                boxes[i] = box;
            }
            Name = "UserControlDCWJ";
            // The height is 88 + 12 × 24 = 376 for the rows, plus 16 and 26 below them, giving
            // 418.
            Size = new Size(644, 88 + count * 24 + 16 + 26);
        }

        public static UserControlDCWJ Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlDCWJ();
                return instance;
            }
        }

        public override string Title
        {
            get { return labelTitle.Text; }
        }

        protected override string XSLKey
        {
            get { return "FB046"; }
        }

        public override void LoadZenmetorData()
        {
            ZenmetorControlLoaded = false;
            NeedSB = false;
            Modified = false;
        }

        public override void LoadZenmetorControl()
        {
            ZenmetorControlLoaded = false;
            ZDSYSB data = ZenmetorData as ZDSYSB;
            // Only the first row of DataB5 is read. A missing table, a null row array or an empty
            // one all leave every box blank.
            ZDSYSBBodyDataB5FB046Row row = data.Body.DataB5 == null || data.Body.DataB5.DataRows == null || data.Body.DataB5.DataRows.Length == 0 ? null : data.Body.DataB5.DataRows[0];
            for (int i = 0; i < count; i++)
            {
                // A field that holds null, or holds something other than a string, shows as an
                // empty box.
                string value = row == null ? null : typeof(ZDSYSBBodyDataB5FB046Row).GetField("XM" + (i + 1)).GetValue(row) as string;
                boxes[i].Text = value == null ? string.Empty : value;
                // Answers can be edited only while the return is in the ToSend folder.
                boxes[i].ReadOnly = NsrEnvironment.CurFolder != FolderType.ToSend;
            }
            SetNewSSQQ(SSQS, SSQZ);
            NeedSB = true;
            Modified = false;
            // Set after the boxes are filled, so the TextChanged events raised above do not mark
            // the page modified.
            ZenmetorControlLoaded = true;
        }

        /// <summary>所属期（窗体确定后设回各页）</summary>
        public void SetNewSSQQ(DateTime ssqs, DateTime ssqz)
        {
            SSQS = ssqs;
            SSQZ = ssqz;
            labelHead.Text = "所属时间：" + ssqs.ToString("yyyy年M月d日") + "至" + ssqz.ToString("yyyy年M月d日");
        }

        private void box_TextChanged(object sender, EventArgs e)
        {
            if (ZenmetorControlLoaded)
                Modified = true;
        }

        /// <summary>每一项都要回答</summary>
        public bool Check()
        {
            // Whitespace alone counts as unanswered. The first such box is reported by its number
            // and focused, and the check stops there.
            for (int i = 0; i < count; i++)
                if (boxes[i].Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "调查问卷第" + (i + 1) + "项尚未填写！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    boxes[i].Focus();
                    return false;
                }
            return true;
        }

        public override void Save(object sender)
        {
            // A fresh row and a fresh table are built on every save, so extra rows or an earlier
            // header in DataB5 are dropped. The answers are stored trimmed.
            ZDSYSBBodyDataB5FB046Row row = new ZDSYSBBodyDataB5FB046Row();
            for (int i = 0; i < count; i++)
                typeof(ZDSYSBBodyDataB5FB046Row).GetField("XM" + (i + 1)).SetValue(row, boxes[i].Text.Trim());
            ZDSYSBBodyDataB5FB046 table = new ZDSYSBBodyDataB5FB046();
            table.DataHead = new YysFBDataHead();
            table.DataHead.FBDM = XSLKey;
            // SSQS and SSQZ are each formatted yyyyMMdd and joined by a hyphen.
            table.DataHead.SKSSQ = SSQS.ToString("yyyyMMdd") + "-" + SSQZ.ToString("yyyyMMdd");
            table.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            table.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            table.DataRows = new ZDSYSBBodyDataB5FB046Row[] { row };
            (sender as ZDSYSB).Body.DataB5 = table;
            Modified = false;
        }
    }
}
