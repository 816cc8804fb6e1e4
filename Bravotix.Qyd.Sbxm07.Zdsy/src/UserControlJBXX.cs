/*
 * Builds the basic-information page from the items table. Each entry of that table gives a
 * bordered caption and an input whose kind comes from its third column. The same table drives
 * loading, checking and saving, by reflecting on the BusinessTaxBodyRow field that has the entry's
 * name. Every value is stored as a string: yes/no inputs store "1" or "0", amounts pass through
 * EditBox as decimals, and other text is trimmed. Edits count only after LoadZenmetorControl sets
 * ZenmetorControlLoaded, and each counted edit greys and hides the signature string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>
    /// 重点税源企业基本情况（FB041，SB045 的第一页）, FormZdsy hosts its shared
    /// instance: one row of the return's Datazb (BusinessTaxBodyRow), the enterprise's tax
    /// arrangements, its staff, wages and results and the taxes it expects to pay this year. Its
    /// period picker asks the form for a new period (FormZdsy.SetNewSSQQ), and the form sets it
    /// back on every page (SetNewSSQQ).
    /// </summary>
    public class UserControlJBXX : UserControlSBXMBase
    {
        /// <summary>栏目：字段、名称、种类（T 文字必填，Y 是否必填，N 金额或人数，R 只读）</summary>
        private static readonly string[,] items = new string[,]
        {
            { "NSRNBM", "纳税人内码", "R" },
            { "NSRSBM", "纳税人识别号", "R" },
            { "SSRQS", "所属日期起", "R" },
            { "SSRQZ", "所属日期止", "R" },
            { "ZGBM", "主管部门", "T" },
            { "JTGSQK", "集团公司情况", "T" },
            { "QYCWHSFS", "企业财务核算方式", "T" },
            { "ZZSJNFS", "增值税缴纳方式", "T" },
            { "XFSJNFS", "消费税缴纳方式", "T" },
            { "YYSJNFS", "营业税缴纳方式", "T" },
            { "QYSDSJNFS", "企业所得税缴纳方式", "T" },
            { "QYSDSYHZC", "企业所得税优惠政策", "T" },
            { "QYSDSGDSZSLSGX", "企业所得税征收隶属关系", "T" },
            { "ZZSCKTSFS", "增值税出口退税方式", "T" },
            { "GMYSGYQY", "是否规模以上工业企业", "Y" },
            { "SFXSZZSKDDMFWSSZC", "是否享受增值税扩大抵扣范围试点政策", "Y" },
            { "ZGRS", "职工人数（人）", "N" },
            { "QNGZZE", "全年工资总额", "N" },
            { "QYZJZ", "企业增加值", "N" },
            { "LRZE", "利润总额（全年）", "N" },
            { "ZYYWSR_JE", "主营业务收入（本期）", "N" },
            { "LRZE_JE", "利润总额（本期）", "N" },
            { "YJBNZYYWSR", "预计本年主营业务收入", "N" },
            { "YJYJGNSSHJ", "预计应缴国内税收合计", "N" },
            { "YJSJZZSE", "预计实缴增值税", "N" },
            { "YJSJYYSE", "预计实缴营业税", "N" },
            { "YJSJXFS", "预计实缴消费税", "N" },
            { "YJSJQYSDS", "预计实缴企业所得税", "N" },
            { "YJSJGRSDS", "预计实缴个人所得税", "N" },
        };

        /// <summary>
        /// The first item row sits at y = 136, and row i at 136 + 24 × i. The 29th item (i = 28)
        /// therefore sits at 808.
        /// </summary>
        private const int rowTop = 136;
        private const int rowHeight = 24;

        /// <summary>
        /// Created on the first read of Instance and shared by every caller after that.
        /// </summary>
        private static UserControlJBXX instance;

        private Label labelTitle;
        private Label labelNSRSBH;
        private Label labelNSRMC;
        private DateTimePicker dateTimePickerSSQQ;
        private DateTimePicker dateTimePickerSSQZ;
        private Label labelCASignContent;
        private Control[] boxes;
        /// <summary>
        /// Kept only so the getter can return it. The setter alone acts on the combo.
        /// </summary>
        private bool isGyqy;

        /// <summary>表页已被修改（关闭时提示保存）</summary>
        public bool Modified;

        private UserControlJBXX()
        {
            InitializeComponent();
        }

        public static UserControlJBXX Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlJBXX();
                return instance;
            }
        }

        public override string Title
        {
            get { return labelTitle.Text; }
        }

        private static int Count
        {
            get { return items.GetLength(0); }
        }

        /// <summary>
        /// 工业企业（本期核定了工业产品表 FB042）：规模以上工业企业一栏未填时按“是”。
        /// </summary>
        public bool IsGyqy
        {
            get { return isGyqy; }
            set
            {
                isGyqy = value;
                ComboBox box = Box("GMYSGYQY") as ComboBox;
                // Only an unanswered combo changes to 是: index 0, or -1 when nothing is selected.
                // An explicit 否 stays, and setting false changes nothing. If the page is already
                // loaded, the new selection reaches box_Changed and marks the page modified.
                if (value && box.SelectedIndex <= 0)
                    box.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The end-date picker is disabled, so the period can be changed only through the start
        /// date and the form.
        /// </summary>
        private void InitializeComponent()
        {
            labelTitle = new Label();
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("宋体", 19F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelTitle.Size = new Size(620, 48);
            labelTitle.Text = "重点税源企业基本情况";
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelNSRSBH = NewLabel("", 112, 56, 168);
            labelNSRSBH.ForeColor = Color.MidnightBlue;
            labelNSRMC = NewLabel("", 144, 80, 400);
            labelNSRMC.ForeColor = Color.MidnightBlue;
            dateTimePickerSSQQ = new DateTimePicker();
            dateTimePickerSSQQ.Location = new Point(96, 104);
            dateTimePickerSSQQ.Size = new Size(120, 21);
            dateTimePickerSSQQ.CloseUp += new EventHandler(dateTimePickerSSQQ_CloseUp);
            dateTimePickerSSQZ = new DateTimePicker();
            dateTimePickerSSQZ.Enabled = false;
            dateTimePickerSSQZ.Location = new Point(248, 104);
            dateTimePickerSSQZ.Size = new Size(120, 21);
            panelContent.Controls.AddRange(new Control[] { labelTitle, NewLabel("纳税人识别号：", 8, 56, 104), labelNSRSBH,
                NewLabel("纳税人名称（公章）", 8, 80, 136), labelNSRMC, NewLabel("所属时间：自", 8, 104, 88), dateTimePickerSSQQ,
                NewLabel("至", 224, 108, 17), dateTimePickerSSQZ, NewLabel("金额单位：元", 509, 104, 100) });

            boxes = new Control[Count];
            for (int i = 0; i < Count; i++)
            {
                int top = rowTop + i * rowHeight;
                Label caption = NewLabel(items[i, 1], 8, top, 280);
                caption.BorderStyle = BorderStyle.FixedSingle;
                caption.Height = rowHeight;
                caption.TextAlign = ContentAlignment.MiddleLeft;
                Control box;
                switch (items[i, 2])
                {
                    case "Y":
                        ComboBox comboBox = new ComboBox();
                        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox.Items.AddRange(new object[] { "", "是", "否" });
                        comboBox.SelectedIndexChanged += new EventHandler(box_Changed);
                        box = comboBox;
                        break;
                    case "N":
                        EditBox editBox = new EditBox();
                        editBox.AutoSize = false;
                        editBox.Leave += new EventHandler(box_Leave);
                        box = editBox;
                        break;
                    default:
                        TextBox textBox = new TextBox();
                        textBox.AutoSize = false;
                        textBox.ReadOnly = items[i, 2] == "R";
                        textBox.Leave += new EventHandler(box_Leave);
                        box = textBox;
                        break;
                }
                box.Name = "textBox" + items[i, 0];
                box.Location = new Point(288, top);
                box.Size = new Size(320, rowHeight);
                panelContent.Controls.Add(caption);
                panelContent.Controls.Add(box);
                boxes[i] = box;
            }
            int caTop = rowTop + Count * rowHeight + 16;
            Label labelCASignTitle = NewLabel("电子签名串", 16, caTop, 48);
            labelCASignTitle.BorderStyle = BorderStyle.FixedSingle;
            labelCASignTitle.Height = 40;
            labelCASignContent = NewLabel("", 64, caTop, 544);
            labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
            labelCASignContent.Height = 40;
            panelContent.Controls.Add(labelCASignTitle);
            panelContent.Controls.Add(labelCASignContent);
            Name = "UserControlJBXX";
            Size = new Size(644, caTop + 40 + 16 + 26);
        }

        private static Label NewLabel(string text, int left, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(left, top);
            label.Size = new Size(width, 23);
            return label;
        }

        /// <summary>
        /// Searches items linearly for the field name and returns the input at the same index.
        /// Returns null when the name is not in the table.
        /// </summary>
        private Control Box(string field)
        {
            for (int i = 0; i < Count; i++)
                if (items[i, 0] == field)
                    return boxes[i];
            return null;
        }

        private BusinessTaxBodyRow Row
        {
            get
            {
                ZDSYSB data = ZenmetorData as ZDSYSB;
                // Only Datazb[0] is used. A null or empty array yields null, and then every input
                // loads empty.
                return data.Body.Datazb == null || data.Body.Datazb.Length == 0 ? null : data.Body.Datazb[0];
            }
        }

        public override void LoadZenmetorData()
        {
            ZenmetorControlLoaded = false;
            Modified = false;
        }

        public override void LoadZenmetorControl()
        {
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            ZDSYSB data = ZenmetorData as ZDSYSB;
            BusinessTaxBodyRow row = Row;
            for (int i = 0; i < Count; i++)
            {
                string value = row == null ? null : typeof(BusinessTaxBodyRow).GetField(items[i, 0]).GetValue(row) as string;
                if (boxes[i] is ComboBox)
                    (boxes[i] as ComboBox).SelectedIndex = value == "1" ? 1 : value == "0" ? 2 : 0;
                else if (boxes[i] is EditBox)
                    (boxes[i] as EditBox).Value = StaticLib.ToDecimal(value);
                else
                    boxes[i].Text = value == null ? string.Empty : value;
                // Only inputs that are TextBox instances get the back-colour treatment; the combos
                // are skipped.
                if (boxes[i] is TextBox)
                    SetEditControlBackColor(boxes[i] as TextBox);
            }
            labelNSRSBH.Text = data.Head.NSRSBH;
            labelNSRMC.Text = data.Head.NSRMC;
            // Runs after the row's values are shown, so the four read-only inputs show the current
            // taxpayer and period rather than what the return had saved.
            SetNewSSQQ(SSQS, SSQZ);
            ZenmetorControlLoaded = true;
            Modified = false;
        }

        /// <summary>所属期（窗体确定后设回各页）</summary>
        public void SetNewSSQQ(DateTime ssqs, DateTime ssqz)
        {
            // The flag is saved, cleared and restored, so the programmatic changes below never
            // count as edits. A call made before loading leaves the flag false.
            bool loaded = ZenmetorControlLoaded;
            ZenmetorControlLoaded = false;
            SSQS = ssqs;
            SSQZ = ssqz;
            dateTimePickerSSQQ.Value = ssqs;
            dateTimePickerSSQZ.Value = ssqz;
            Box("NSRNBM").Text = NsrBasicInfor.Nsrnm;
            Box("NSRSBM").Text = NsrBasicInfor.Nsrsbh;
            Box("SSRQS").Text = ssqs.ToString("yyyyMMdd");
            Box("SSRQZ").Text = ssqz.ToString("yyyyMMdd");
            ZenmetorControlLoaded = loaded;
        }

        /// <summary>选定的所属期交给窗体（它核对本期要填的表）</summary>
        private void dateTimePickerSSQQ_CloseUp(object sender, EventArgs e)
        {
            // CloseUp fires only when the calendar drop-down closes; typing a date does not reach
            // this handler.
            if (!ZenmetorControlLoaded)
                return;
            Modified = true;
            FormZdsy.SetNewSSQQ(dateTimePickerSSQQ);
        }

        private void box_Leave(object sender, EventArgs e)
        {
            if (!ZenmetorControlLoaded)
                return;
            // Leaving an input counts as an edit only if its own modified flag is set, so tabbing
            // through the page does not hide the signature.
            if (sender is EditBox ? (sender as EditBox).IsModified : (sender as TextBox).Modified)
                SetModified();
        }

        private void box_Changed(object sender, EventArgs e)
        {
            if (ZenmetorControlLoaded)
                SetModified();
        }

        private void SetModified()
        {
            Modified = true;
            labelCASignContent.ForeColor = Color.Gray;
            // The signature text is greyed before HideCA runs, because the signed content has
            // changed.
            HideCA();
        }

        private string ValueOf(int i)
        {
            if (boxes[i] is ComboBox)
                return (boxes[i] as ComboBox).SelectedIndex == 1 ? "1" : (boxes[i] as ComboBox).SelectedIndex == 2 ? "0" : string.Empty;
            if (boxes[i] is EditBox)
                return (boxes[i] as EditBox).Value.ToString();
            return boxes[i].Text.Trim();
        }

        /// <summary>必填的栏目（文字及是否）不能为空</summary>
        public bool emptyCheck()
        {
            // Only T and Y items are checked, so amounts and read-only fields may be zero or
            // empty. The first failure shows that item's caption, focuses its input and returns
            // false.
            for (int i = 0; i < Count; i++)
                if ((items[i, 2] == "T" || items[i, 2] == "Y") && ValueOf(i).Length == 0)
                {
                    MessageBox.Show(this, items[i, 1] + "不能为空！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    boxes[i].Focus();
                    return false;
                }
            return true;
        }

        /// <summary>写入申报表的基本情况（Body.Datazb 的一行）</summary>
        public override void Save(object sender)
        {
            // Every field in items is written, including the four read-only ones, and the new
            // one-element array replaces Datazb entirely.
            BusinessTaxBodyRow row = new BusinessTaxBodyRow();
            for (int i = 0; i < Count; i++)
                typeof(BusinessTaxBodyRow).GetField(items[i, 0]).SetValue(row, ValueOf(i));
            (sender as ZDSYSB).Body.Datazb = new BusinessTaxBodyRow[] { row };
            Modified = false;
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XSLKey
        {
            get { return "FB041"; }
        }

        public override Point CALocation
        {
            get { return new Point(8, 56); }
        }
    }
}
