/*
 * Edits and judges a small low-profit enterprise's figures and stores them as one row of the
 * return. The constructor lays out seven rows: six inputs and a read-only label showing the
 * qualification result. LoadZenmetorControl fills the inputs from the saved row or defaults, then
 * runs UpdateXSStatus, which compares FHXS with the stored xs flag. control_Validated reruns that
 * check on every accepted edit and raises the inter-calculation event only when the flag flips.
 * Save rebuilds the table and places it where the return type keeps it, and the subclass changes
 * only the title, its singleton and the QYXB code.
 */
namespace Bravotix.Qyd.Sbxm07.SB057
{
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Util;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using FB115 = Bravotix.Qyd.Data.Zenmetor07.SB056.FB115;

    /// <summary>
    /// 小型微利企业情况表（FB115/FB116，2015年以前的申报表）：last year's figures of a small
    /// low-profit enterprise (年度、应纳税所得额、从业人数、资产总额、所属行业、限制和禁止行业),
    /// whether it qualifies and whether it takes the preference. The A return (SB056) keeps the
    /// row as Xxwlxxb/FB115Row, the B return (SB057) as Xxwlxxb/FB116Row; QYXB tells this table
    /// ("0") from the new enterprise's (UserControlXWQQXXXB, "1").
    /// </summary>
    public class UserControlXWQQXX : UserControlSBXMBase
    {
        /// <summary>
        /// Created by Instance on first use and shared; the subclass keeps a separate one.
        /// </summary>
        private static UserControlXWQQXX instance;
        private TextBox textBoxND;
        private EditBox editBoxYNSSDE;
        private EditBox editBoxCYRS;
        private EditBox editBoxZCZE;
        private ComboBox comboBoxSSHY;
        private ComboBox comboBoxXZJZ;
        private Label labelFHXS;
        private Label labelCASignContent;
        /// <summary>
        /// Starts false and changes only in UpdateXSStatus.
        /// </summary>
        private bool xs;

        public static UserControlXWQQXX Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlXWQQXX();
                return instance;
            }
        }

        public UserControlXWQQXX()
        {
            Label title = UserControlSB057.NewLabel(panelContent, Title, 0, 0, 520, 36, false);
            title.Font = new Font("宋体", 15F, FontStyle.Bold);
            title.ForeColor = SbxmBase.TitleForColor;
            string[] items = { "年度", "应纳税所得额", "从业人数", "资产总额", "所属行业", "从事国家限制和禁止行业", "是否符合小型微利企业条件" };
            // Rows are 24 pixels high from top 44, so row i sits at 44 + i × 24. The seventh row
            // (index 6, top 188) holds the result label.
            for (int i = 0; i < items.Length; i++)
                UserControlSB057.NewLabel(panelContent, items[i], 0, 44 + i * 24, 260, 24, true);
            textBoxND = new TextBox();
            editBoxYNSSDE = new EditBox();
            editBoxCYRS = new EditBox();
            // Head count is whole people, so no decimals.
            editBoxCYRS.DecimalRound = 0;
            editBoxCYRS.DecimalFormat = "0";
            editBoxZCZE = new EditBox();
            comboBoxSSHY = new ComboBox();
            comboBoxSSHY.DropDownStyle = ComboBoxStyle.DropDownList;
            // The item index is the saved code minus 1, so index 0 is saved as "1".
            comboBoxSSHY.Items.AddRange(new object[] { "工业企业", "其他企业" });
            comboBoxXZJZ = new ComboBox();
            comboBoxXZJZ.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 (否) is saved as "0" and index 1 (是) as "1".
            comboBoxXZJZ.Items.AddRange(new object[] { "否", "是" });
            labelFHXS = UserControlSB057.NewLabel(panelContent, "", 260, 44 + 6 * 24, 260, 24, true);
            // Six inputs fill the first six rows; the seventh row's value is computed, not
            // entered.
            Control[] controls = { textBoxND, editBoxYNSSDE, editBoxCYRS, editBoxZCZE, comboBoxSSHY, comboBoxXZJZ };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].SetBounds(260, 44 + i * 24, 260, 24);
                controls[i].Validated += new EventHandler(control_Validated);
                panelContent.Controls.Add(controls[i]);
            }
            // Selection changes also fire the handler at once, not only on leaving the box.
            comboBoxSSHY.SelectedIndexChanged += new EventHandler(control_Validated);
            comboBoxXZJZ.SelectedIndexChanged += new EventHandler(control_Validated);
            UserControlSB057.NewLabel(panelContent, "电子签名串", 0, 230, 140, 48, true);
            labelCASignContent = UserControlSB057.NewLabel(panelContent, "", 140, 230, 380, 48, true);
            panelContent.Size = new Size(524, 284);
            Size = new Size(548, 310);
            // Taken from the runtime type, so the subclass gets its own name.
            Name = GetType().Name;
        }

        public override string Title
        {
            get { return "小型微利企业情况表"; }
        }

        /// <summary>企业类别：本表“0”，新办企业的表“1”</summary>
        protected virtual string QYXB
        {
            get { return "0"; }
        }

        protected override string XSLKey
        {
            get { return "FB116"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        /// <summary>本表所在的选项卡页显示着</summary>
        public bool MyVisible
        {
            get
            {
                // True only when the grandparent is a TabPage whose MyVisible is true; any other
                // layout gives false.
                Crownwood.Magic.Controls.TabPage page = Parent == null ? null : Parent.Parent as Crownwood.Magic.Controls.TabPage;
                return page != null && page.MyVisible;
            }
        }

        /// <summary>享受小型微利企业优惠（符合条件）</summary>
        public bool XS
        {
            get { return xs; }
        }

        /// <summary>
        /// 符合小型微利企业条件：不从事限制和禁止行业，应纳税所得额不超过30万元，工业企业从业人数不超过
        /// 100人、资产总额不超过3000万元，其他企业从业人数不超过80人、资产总额不超过1000万元
        /// </summary>
        private bool FHXS
        {
            get
            {
                // Example: 工业企业 with 90 people, assets of 25000000, income of 200000 and 否
                // qualifies. The same figures under 其他企业 fail on both the 80-person and the
                // 10000000 limits. No industry selected never qualifies.
                return comboBoxXZJZ.Text == "否" && editBoxYNSSDE.Value <= 300000M
                    && ((comboBoxSSHY.Text == "工业企业" && editBoxCYRS.Value <= 100 && editBoxZCZE.Value <= 30000000M)
                    || (comboBoxSSHY.Text == "其他企业" && editBoxCYRS.Value <= 80 && editBoxZCZE.Value <= 10000000M));
            }
        }

        /// <summary>重新判定是否享受优惠；判定有变化时返回true</summary>
        public bool UpdateXSStatus()
        {
            bool fhxs = FHXS;
            // The label is refreshed on every call, even when the flag stays the same.
            labelFHXS.Text = fhxs ? "符合" : "不符合";
            // Returns true only on a change; for example, a first load whose figures qualify flips
            // xs from false to true.
            if (fhxs == xs)
                return false;
            xs = fhxs;
            return true;
        }

        private FB115 Row
        {
            get
            {
                // A return rows are kept in SB056's Xxwlxxb.FB115Row, and B return rows in SB057's
                // Xxwlxxb.FB116Row. A missing table or any other data gives null.
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA)
                {
                    Bravotix.Qyd.Data.Zenmetor07.SB056.Xxwlxxb table = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA).Body.Xxwlxxb;
                    return table == null ? null : table.FB115Row;
                }
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB057.QysdsydnssbB)
                {
                    Bravotix.Qyd.Data.Zenmetor07.SB057.Xxwlxxb table = (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB057.QysdsydnssbB).Body.Xxwlxxb;
                    return table == null ? null : table.FB116Row;
                }
                return null;
            }
        }

        public override void LoadZenmetorControl()
        {
            // Cleared while filling so the SelectedIndexChanged events raised below return without
            // effect.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            FB115 row = Row;
            // A new return defaults to the year before the tax period's start year.
            textBoxND.Text = row == null ? SSQS.AddYears(-1).Year.ToString() : row.ND;
            editBoxYNSSDE.Value = row == null ? 0 : StaticLib.ToDecimal(row.YNSSDE);
            editBoxCYRS.Value = row == null ? 0 : StaticLib.ToDecimal(row.CYRS);
            editBoxZCZE.Value = row == null ? 0 : StaticLib.ToDecimal(row.ZCZE);
            // SSHY is stored 1-based. A missing or empty code leaves no industry selected, which
            // FHXS treats as not qualifying.
            comboBoxSSHY.SelectedIndex = row == null || row.SSHY == null || row.SSHY.Length == 0 ? -1 : int.Parse(row.SSHY) - 1;
            // Any value other than "1" selects 否.
            comboBoxXZJZ.SelectedIndex = row == null ? 0 : row.XZJZ == "1" ? 1 : 0;
            foreach (Control control in panelContent.Controls)
                if (control is TextBox || control is ComboBox)
                    control.Enabled = NsrEnvironment.CurFolder == FolderType.ToSend;
            UpdateXSStatus();
            ZenmetorControlLoaded = true;
        }

        /// <summary>将本表写入申报表（A类：Xxwlxxb/FB115Row，B类：Xxwlxxb/FB116Row）</summary>
        public override void Save(object sender)
        {
            // Re-judges first so the saved flags match the current figures.
            UpdateXSStatus();
            FB115 row = new FB115();
            row.ND = textBoxND.Text.Trim();
            row.YNSSDE = editBoxYNSSDE.Value.ToString();
            row.CYRS = editBoxCYRS.Value.ToString();
            row.ZCZE = editBoxZCZE.Value.ToString();
            // Converts back to the 1-based code; no selection is saved as an empty string.
            row.SSHY = comboBoxSSHY.SelectedIndex < 0 ? string.Empty : (comboBoxSSHY.SelectedIndex + 1).ToString();
            row.XZJZ = comboBoxXZJZ.SelectedIndex == 1 ? "1" : "0";
            row.QYXB = QYXB;
            // Qualifying and taking the preference are saved as the same flag.
            row.FHXXWL = row.XSXXWL = xs ? "1" : "0";
            FBDataHead head = new FBDataHead();
            // XSLKey is "FB116" for both return types.
            head.FBDM = XSLKey;
            head.NSRMC = NsrBasicInfor.Nsrmc;
            head.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Any sender that is not the A return is treated as the B return.
            if (sender is Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA)
            {
                Bravotix.Qyd.Data.Zenmetor07.SB056.Xxwlxxb table = new Bravotix.Qyd.Data.Zenmetor07.SB056.Xxwlxxb();
                table.DataHead = head;
                table.FB115Row = row;
                (sender as Bravotix.Qyd.Data.Zenmetor07.SB056.QysdsydnssbA).Body.Xxwlxxb = table;
            }
            else
            {
                Bravotix.Qyd.Data.Zenmetor07.SB057.Xxwlxxb table = new Bravotix.Qyd.Data.Zenmetor07.SB057.Xxwlxxb();
                table.DataHead = head;
                table.FB116Row = row;
                (sender as Bravotix.Qyd.Data.Zenmetor07.SB057.QysdsydnssbB).Body.Xxwlxxb = table;
            }
        }

        private void control_Validated(object sender, EventArgs e)
        {
            if (!ZenmetorControlLoaded)
                return;
            // Only a change of qualification raises the inter-calculation event; the change event
            // fires on every accepted edit.
            if (UpdateXSStatus())
                TrigInterCalculationEvent();
            TrigZenmetorChangedEvent();
        }
    }

    /// <summary>小型微利企业情况表（新办企业）：the same table for an enterprise set up in the year (QYXB “1”)</summary>
    public class UserControlXWQQXXXB : UserControlXWQQXX
    {
        private static UserControlXWQQXXXB instance;

        /// <summary>
        /// Hides the base Instance with a separate singleton, so the two tables are distinct pages.
        /// </summary>
        public static new UserControlXWQQXXXB Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlXWQQXXXB();
                return instance;
            }
        }

        public override string Title
        {
            get { return "小型微利企业情况表（新办企业）"; }
        }

        /// <summary>
        /// Rows saved from this page carry QYXB "1".
        /// </summary>
        protected override string QYXB
        {
            get { return "1"; }
        }
    }
}
