/*
 * Builds and drives the main page of a business-tax return of 17 slots by 11 columns, with its
 * layout made in code. LoadZenmetorData and LoadValues fill the slot codes, rates and figures,
 * taken either from the assessment the parent form puts in the public fields or from a saved
 * return. Calculate then derives the dependent columns and the total slot. Loading and calculating
 * share the calculating flag, so cell events raised meanwhile are ignored. Save writes the slots
 * back by reflection on fields named column plus slot and keeps the written return as loadedData,
 * so LoadZenmetorControl reloads only a return that differs from it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Data.Zenmetor.Jryys;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Jryys
{
    using Jryys = Bravotix.Qyd.Data.Zenmetor.Jryys.Jryys;
    using TypeHead = Bravotix.Qyd.Data.Zenmetor.Jryys.TypeHead;
    using TypeBody = Bravotix.Qyd.Data.Zenmetor.Jryys.TypeBody;

    /// <summary>
    /// 金融保险业营业税纳税申报表（SB018）的主表页, for FormJryys, over the layout of
    /// its data (Body/DataRows/Row: 17 slots of ZSPMDM, YSQBSR … XWQYJMBZ). Slots 1–8 are the
    /// financial business of the assessed item Zspm, 9 and 11–13 the insurance items the form
    /// assigns (ZSPMDM9 …), 10 the 其中 line of slot 9, 14 the 合计 of slots 1–9 and 11–13, 15–17
    /// the 代扣代缴 items. Per slot 应税营业额 = 应税全部收入 − 应税减除项目额, 免税营业额 = 免税全部收入
    /// − 免税减除项目额, 应纳税额 = 应税营业额 × 税率 (0 under the small-business exemption, as
    /// FormJryys.ReCalculateZenmetor rewrites it), 免（减）税额 = 免税营业额 × 税率, 应补（退）税额 =
    /// 应纳税额 − 已纳税额; the head's SE is the 合计's 应补（退）税额.
    /// </summary>
    public class UserControlJryys : UserControlSBXMBase
    {
        /// <summary>
        /// Slots are numbered from 1, so every array indexed by slot has SlotCount + 1 entries and
        /// entry 0 is never used.
        /// </summary>
        public const int SlotCount = 17;
        /// <summary>
        /// The total slot takes no input and is not part of its own sum; Calculate fills it from
        /// slots 1–9 and 11–13.
        /// </summary>
        public const int TotalSlot = 14;
        /// <summary>每一栏对应的数据元素（名后加栏次）</summary>
        private static readonly string[] fields = { "YSQBSR", "YSJCXME", "YSYYE", "MSQBSR", "MSJCXME", "MSYYE", "SL", "YNSE", "MJSE", "YINSE", "YBTSE" };
        /// <summary>
        /// Titles run parallel to fields, one per column, and the header shows each title with its
        /// 1-based column number under it.
        /// </summary>
        private static readonly string[] titles = { "应税全部收入", "应税减除项目额", "应税营业额", "免税全部收入", "免税减除项目额", "免税营业额",
            "税率(%)", "应纳税额", "免(减)税额", "已纳税额", "应补(退)税额" };
        /// <summary>可填写的栏</summary>
        private static readonly string[] inputFields = { "YSQBSR", "YSJCXME", "MSQBSR", "MSJCXME", "YINSE" };
        /// <summary>
        /// One title per slot at index slot − 1; the three empty titles of slots 11–13 are replaced
        /// by the item names of their codes when a return loads.
        /// </summary>
        private static readonly string[] slotTitles = { "一般贷款", "外汇转贷", "融资租赁", "买卖股票", "买卖债券", "买卖外汇", "买卖其他金融商品",
            "金融经纪业和其他金融业务", "保险业务", "其中：储金业务", "", "", "", "合计", "代扣代缴项目一", "代扣代缴项目二", "代扣代缴项目三" };

        /// <summary>
        /// Indexed cells[slot, column]; row 0 stays empty, so every loop over slots runs from 1 to
        /// SlotCount.
        /// </summary>
        private EditBox[,] cells = new EditBox[SlotCount + 1, 11];
        private Label[] slotLabels = new Label[SlotCount + 1];
        private Label labelNSRSBH, labelNSRMC, labelSSQ, labelTBRQ, labelMZ, labelCASignContent;
        /// <summary>
        /// An empty code makes its whole slot read-only. Rates are kept as fractions such as 0.05,
        /// and the SL column shows them × 100.
        /// </summary>
        private string[] slotCodes = new string[SlotCount + 1];
        private decimal[] slotRates = new decimal[SlotCount + 1];
        /// <summary>
        /// Holds the last return loaded or saved; LoadZenmetorControl compares the parent's data
        /// with it by reference.
        /// </summary>
        private object loadedData;
        private bool mz;
        /// <summary>
        /// While this is set, Calculate returns at once and editBox_Validated does nothing.
        /// </summary>
        private bool calculating;
        /// <summary>
        /// While set, Modified reports false, whatever the cells say.
        /// </summary>
        private bool newModified;
        private bool browsed;
        private bool modified;
        private Color colGround = Color.White;
        private Image imgGround;

        /// <summary>状态栏</summary>
        public StatusBar StatusBarPrompt;
        /// <summary>金融业务的征收品目代码与税率（窗体按核定填写）</summary>
        public string Zspm = string.Empty;
        /// <summary>
        /// Zspm_SL and SL9–SL13 are parsed with StaticLib.ToDecimal and used as fractions. Slots
        /// 9–13 take the code and rate of the same number; slots 1–8 and 15–17 take Zspm and
        /// Zspm_SL.
        /// </summary>
        public string Zspm_SL = string.Empty;
        public string ZSPMDM9 = string.Empty, ZSPMDM10 = string.Empty, ZSPMDM11 = string.Empty, ZSPMDM12 = string.Empty, ZSPMDM13 = string.Empty;
        public string SL9 = string.Empty, SL10 = string.Empty, SL11 = string.Empty, SL12 = string.Empty, SL13 = string.Empty;
        /// <summary>增值税纳税人类型代码（核定DJ_NSRXX）</summary>
        public string ZZSNSRLXDM = string.Empty;

        public UserControlJryys()
        {
            InitializeComponent();
        }

        #region 界面
        /// <summary>
        /// Each label is a bordered, centred box at absolute pixel positions; callers remove the
        /// border for plain text.
        /// </summary>
        private static Label NewLabel(string text, int x, int y, int width, int height)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        /// <summary>
        /// Lays out a fixed grid in which column c starts at x = 204 + 82c and slot s at y = 128 +
        /// 22(s − 1), so slot 14 sits at y = 414 and the grid ends at 502. The exemption note and
        /// the signature text follow below it. Every cell starts read-only and raises Validated;
        /// SetReadOnly opens the input cells once the codes are known.
        /// </summary>
        private void InitializeComponent()
        {
            ArrayList controls = new ArrayList();
            Label labelTitle = NewLabel("金融保险业营业税纳税申报表", 0, 4, 1100, 32);
            labelTitle.BorderStyle = BorderStyle.None;
            labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold);
            controls.Add(labelTitle);
            labelNSRSBH = NewLabel("", 8, 44, 360, 20);
            labelNSRMC = NewLabel("", 372, 44, 420, 20);
            labelSSQ = NewLabel("", 8, 66, 360, 20);
            labelTBRQ = NewLabel("", 372, 66, 420, 20);
            foreach (Label label in new Label[] { labelNSRSBH, labelNSRMC, labelSSQ, labelTBRQ })
            {
                label.BorderStyle = BorderStyle.None;
                label.TextAlign = ContentAlignment.MiddleLeft;
                controls.Add(label);
            }
            int top = 92;
            controls.Add(NewLabel("项目", 8, top, 196, 36));
            for (int c = 0; c < fields.Length; c++)
                controls.Add(NewLabel(titles[c] + "\r\n" + (c + 1), 204 + c * 82, top, 82, 36));
            for (int s = 1; s <= SlotCount; s++)
            {
                int y = top + 36 + (s - 1) * 22;
                slotLabels[s] = NewLabel(slotTitles[s - 1], 8, y, 196, 21);
                slotLabels[s].TextAlign = ContentAlignment.MiddleLeft;
                controls.Add(slotLabels[s]);
                for (int c = 0; c < fields.Length; c++)
                {
                    EditBox editBox = new EditBox();
                    editBox.Name = "editBox" + fields[c] + s;
                    editBox.Location = new Point(204 + c * 82, y);
                    editBox.Size = new Size(82, 21);
                    editBox.ReadOnly = true;
                    if (fields[c] == "SL")
                        editBox.DecimalFormat = "##0.##";
                    editBox.Validated += new EventHandler(editBox_Validated);
                    cells[s, c] = editBox;
                    controls.Add(editBox);
                }
            }
            int bottom = top + 36 + SlotCount * 22;
            labelMZ = NewLabel("本期营业额未超过规定限额，享受小微企业暂免征收营业税政策", 8, bottom + 6, 600, 20);
            labelMZ.BorderStyle = BorderStyle.None;
            labelMZ.ForeColor = Color.DarkRed;
            labelMZ.TextAlign = ContentAlignment.MiddleLeft;
            labelMZ.Visible = false;
            controls.Add(labelMZ);
            labelCASignContent = NewLabel("", 8, bottom + 30, 1000, 34);
            labelCASignContent.BorderStyle = BorderStyle.None;
            labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
            controls.Add(labelCASignContent);
            panelContent.Controls.AddRange((Control[])controls.ToArray(typeof(Control)));
            Name = "UserControlJryys";
            Size = new Size(1140, bottom + 90);
        }
        #endregion

        #region 属性
        public override string Title
        {
            get { return "金融保险业营业税纳税申报表"; }
        }

        protected override string XSLKey
        {
            get { return "SB018"; }
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the signature entry whose BDID equals this page's key SB018. It gives
                // null when the return, its signature or its list is missing, or when no entry
                // matches.
                Jryys jryys = ZenmetorData as Jryys;
                if (jryys == null || jryys.CASign == null || jryys.CASign.BDList == null)
                    return null;
                foreach (CASignItem item in jryys.CASign.BDList)
                    if (item != null && item.BDID == XSLKey)
                        return item;
                return null;
            }
        }

        public Image imgGroundColor
        {
            get { return imgGround; }
            set { imgGround = value; }
        }

        public Color colorGround
        {
            get { return colGround; }
            set { colGround = value; }
        }

        /// <summary>享受小微企业暂免征收营业税</summary>
        public bool MZ
        {
            get { return mz; }
        }

        /// <summary>税额：合计的应补（退）税额</summary>
        public decimal SE
        {
            // Read from the total slot, so it is current only after Calculate has run.
            get { return Cell(TotalSlot, "YBTSE").Value; }
        }

        /// <summary>营业额：合计的应税全部收入</summary>
        public decimal Yye
        {
            get { return Cell(TotalSlot, "YSQBSR").Value; }
        }

        /// <summary>设置时为新表状态（其间的改动不算修改），清除时清除修改标志</summary>
        public bool NewModified
        {
            get { return newModified; }
            set
            {
                // Clearing the flag also clears every cell's IsModified and the modified flag, so
                // the page counts as unchanged from then on.
                newModified = value;
                if (!value)
                    ClearModified();
            }
        }

        /// <summary>只查看（已发送的申报表）</summary>
        public bool Browsed
        {
            get { return browsed; }
            set
            {
                // Every change reapplies the read-only rules to all cells.
                browsed = value;
                SetReadOnly();
            }
        }

        /// <summary>修改标志</summary>
        public bool Modified
        {
            get
            {
                // A cell edited since the last ClearModified counts even while the modified flag
                // is still false.
                if (newModified)
                    return false;
                foreach (EditBox editBox in cells)
                    if (editBox != null && editBox.IsModified)
                        return true;
                return modified;
            }
        }

        public EditBox Cell(int slot, string field)
        {
            // An unknown field name gives index −1 and the array access throws, so field must be
            // one of the 11 column names.
            return cells[slot, Array.IndexOf(fields, field)];
        }

        /// <summary>需要计算带征的信息：one entry a slot of the total with turnover</summary>
        public ArrayList DZInfos
        {
            get
            {
                ArrayList al = new ArrayList();
                // Qualifying slots are 1–13 except the 其中 slot 10, and only those with a code and
                // nonzero taxable income. Each adds an entry with 02, the slot's code, its 应税营业额
                // and its 应补（退）税额.
                for (int s = 1; s < TotalSlot; s++)
                    if (s != 10 && slotCodes[s].Length > 0 && Cell(s, "YSQBSR").Value != 0)
                        al.Add(new DZInfo("02", slotCodes[s], Cell(s, "YSYYE").Value, Cell(s, "YBTSE").Value));
                return al;
            }
        }

        public SbxmAbstract SbxmAbstract
        {
            get
            {
                SbxmAbstract sa = new SbxmAbstract();
                sa.Nsrmc = NsrBasicInfor.Nsrmc;
                sa.Nsrsbh = NsrBasicInfor.Nsrsbh;
                sa.Sbbdm = NsrEnvironment.SBXMDM;
                sa.Sbbmc = NsrEnvironment.SBXMMC;
                sa.Sbblx = "0";
                // Dates use the fixed formats yyyyMM and yyyyMMdd, the same ones Save writes into
                // the head.
                sa.SBNY = NsrEnvironment.SBNY.ToString("yyyyMM");
                sa.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
                sa.SSQS = SSQS.ToString("yyyyMMdd");
                sa.SSQZ = SSQZ.ToString("yyyyMMdd");
                sa.ZSXMDM = "02";
                sa.ZSXMMC = "营业税";
                sa.SE = SE.ToString();
                sa.YYE = Yye.ToString();
                return sa;
            }
        }
        #endregion

        #region 载入
        /// <summary>
        /// 载入：the codes and rates of the slots (from the form's assessment for a new return, from
        /// the return itself otherwise), the taxpayer's VAT type and the saved figures.
        /// </summary>
        public override void LoadZenmetorData()
        {
            // Stays unloaded until LoadZenmetorControl sets the flag back.
            ZenmetorControlLoaded = false;
            ZZSNSRLXDM = string.Empty;
            // The VAT taxpayer type is read from the DJ_NSRXX file only when a file name is found;
            // otherwise it stays empty.
            string nsrxx = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "DJ_NSRXX");
            if (nsrxx.Length > 0)
            {
                XmlDocument document = new XmlDocument();
                document.Load(nsrxx);
                XmlNode node = document.SelectSingleNode("//ZZSNSRLXDM");
                if (node != null)
                    ZZSNSRLXDM = node.InnerText;
            }
            LoadValues(ZenmetorData);
        }

        private static string Field(TypeJryysTable row, string name)
        {
            // Reads a public field of the row by name. It gives null when no such field exists or
            // when the value is not a string.
            FieldInfo field = typeof(TypeJryysTable).GetField(name);
            return field == null ? null : field.GetValue(row) as string;
        }

        private static void SetField(TypeJryysTable row, string name, string value)
        {
            // Throws when the name is not a field of TypeJryysTable, so every column-and-slot name
            // written must exist on the row type.
            typeof(TypeJryysTable).GetField(name).SetValue(row, value);
        }

        /// <summary>Fills the slots from a return; without one, the codes and rates the form set.</summary>
        private void LoadValues(object data)
        {
            // Stored before filling, so LoadZenmetorControl will not load the same return a second
            // time.
            loadedData = data;
            // Keeps Calculate and the Validated handler out while the cells are set.
            calculating = true;
            Jryys jryys = data as Jryys;
            // row is null for a new return, and then every figure starts at 0.
            TypeJryysTable row = jryys != null && jryys.Body != null && jryys.Body.DataRows != null ? jryys.Body.DataRows.Row : null;
            string[] codes = { ZSPMDM9, ZSPMDM10, ZSPMDM11, ZSPMDM12, ZSPMDM13 };
            string[] rates = { SL9, SL10, SL11, SL12, SL13 };
            mz = false;
            for (int s = 1; s <= SlotCount; s++)
            {
                // && binds before ||. The assessment is used when there is no row, or in the
                // outbox when Zspm is set; in every other case the codes and rates come from the
                // saved row.
                if (NsrEnvironment.CurFolder == FolderType.ToSend && Zspm.Length > 0 || row == null)
                {
                    // 新表或发件箱：按核定
                    if (s >= 9 && s <= 13)
                    {
                        // Slots 9–13 map to the form's arrays at index s − 9; for example, slot 11
                        // takes ZSPMDM11 and SL11.
                        slotCodes[s] = codes[s - 9] ?? string.Empty;
                        slotRates[s] = StaticLib.ToDecimal(rates[s - 9]);
                    }
                    else
                    {
                        // The total slot gets no code and rate 0, so SetReadOnly keeps it closed;
                        // every other slot uses the assessed financial item.
                        slotCodes[s] = s == TotalSlot ? string.Empty : Zspm;
                        slotRates[s] = s == TotalSlot ? 0 : StaticLib.ToDecimal(Zspm_SL);
                    }
                }
                else
                {
                    slotCodes[s] = Field(row, "ZSPMDM" + s) ?? string.Empty;
                    slotRates[s] = StaticLib.ToDecimal(Field(row, "SL" + s));
                }
                for (int c = 0; c < fields.Length; c++)
                    cells[s, c].Value = fields[c] == "SL" ? slotRates[s] * 100 : (row == null ? 0 : StaticLib.ToDecimal(Field(row, fields[c] + s)));
                // Any slot saved with XWQYJMBZ = 1 turns the exemption flag and its note on.
                if (row != null && Field(row, "XWQYJMBZ" + s) == "1")
                    mz = true;
                if (s >= 11 && s <= 13)
                    slotLabels[s].Text = ItemName(slotCodes[s]);
            }
            labelMZ.Visible = mz;
            calculating = false;
            // Runs after the codes are set, because whether a slot is editable depends on its
            // code.
            SetReadOnly();
        }

        private string ItemName(string zspmdm)
        {
            // Shows the code itself when the item table is missing or holds no such code.
            if (DJ_SZPM07 != null && DJ_SZPM07.SZPM != null)
                foreach (DJ_SZPMRow row in DJ_SZPM07.SZPM)
                    if (row.ZSPMDM == zspmdm)
                        return row.ZSPMDM_MC;
            return zspmdm;
        }

        private void SetReadOnly()
        {
            for (int s = 1; s <= SlotCount; s++)
                for (int c = 0; c < fields.Length; c++)
                {
                    EditBox editBox = cells[s, c];
                    // A cell is editable only when the page is not browsed, the slot is not the
                    // total, the slot has a code and the column is one of the five input columns;
                    // every other cell is computed.
                    editBox.ReadOnly = browsed || s == TotalSlot || slotCodes[s] == null || slotCodes[s].Length == 0 || Array.IndexOf(inputFields, fields[c]) < 0;
                    // Read-only cells are left out of the tab order and shown in the inactive
                    // colour.
                    editBox.TabStop = !editBox.ReadOnly;
                    editBox.BackColor = editBox.ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                }
        }

        /// <summary>
        /// 载入界面：the head labels; a return imported into the form (its ZenmetorData) replaces the
        /// figures and counts as a change.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
            labelNSRMC.Text = "纳税人名称：" + NsrBasicInfor.Nsrmc;
            labelSSQ.Text = "税款所属时间：自 " + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
            labelTBRQ.Text = "填表日期：" + NsrEnvironment.CurDate.ToString("yyyy年M月d日");
            object data = ParentSbxmBase == null ? null : ParentSbxmBase.ZenmetorData;
            // Only a return other than the last one loaded or saved is taken, recalculated and
            // flagged as modified. After Save the two are the same object, so nothing is reloaded.
            if (data != null && data != loadedData)
            {
                LoadValues(data);
                Calculate();
                modified = true;
            }
            ZenmetorControlLoaded = true;
        }

        private void ClearModified()
        {
            foreach (EditBox editBox in cells)
                if (editBox != null)
                    editBox.IsModified = false;
            modified = false;
        }
        #endregion

        #region 计算
        private void editBox_Validated(object sender, EventArgs e)
        {
            EditBox editBox = sender as EditBox;
            // Ignores read-only cells and any event raised during loading or calculation.
            if (editBox.ReadOnly || calculating)
                return;
            Calculate();
            // An edit made while the page is in its new state is recalculated but not counted as a
            // change.
            if (editBox.IsModified && !newModified)
            {
                modified = true;
                TrigZenmetorChangedEvent();
            }
        }

        /// <summary>计算：each slot's derived columns, the exemption and the 合计</summary>
        public void Calculate()
        {
            // Re-entry guard: a call made while loading or already calculating does nothing.
            if (calculating)
                return;
            calculating = true;
            try
            {
                // Income for the exemption test sums slots 1–13 except 10, plus the parent form's
                // XSESum when the parent is a FormJryys.
                decimal ysqbsr = 0;
                for (int s = 1; s < TotalSlot; s++)
                    if (s != 10)
                        ysqbsr += Cell(s, "YSQBSR").Value;
                FormJryys form = ParentSbxmBase as FormJryys;
                mz = Bravotix.Qyd.Sbxm07.Yys.UserControlYys.IsSmallBusinessExempt(ysqbsr + (form == null ? 0 : form.XSESum), SSQS, SSQZ);
                labelMZ.Visible = mz;
                decimal[] sums = new decimal[fields.Length];
                for (int s = 1; s <= SlotCount; s++)
                {
                    if (s == TotalSlot)
                        continue;
                    Cell(s, "YSYYE").Value = Cell(s, "YSQBSR").Value - Cell(s, "YSJCXME").Value;
                    Cell(s, "MSYYE").Value = Cell(s, "MSQBSR").Value - Cell(s, "MSJCXME").Value;
                    // Under the exemption the tax due drops to 0, while 免（减）税额 still uses the
                    // rate. Example: income 1000, deduction 200, rate 0.05 and 10 already paid
                    // give 800, 40 and 30; when exempt they give 800, 0 and −10.
                    Cell(s, "YNSE").Value = mz ? 0 : Cell(s, "YSYYE").Value * slotRates[s];
                    Cell(s, "MJSE").Value = Cell(s, "MSYYE").Value * slotRates[s];
                    Cell(s, "YBTSE").Value = Cell(s, "YNSE").Value - Cell(s, "YINSE").Value;
                    // Slots 1–9 and 11–13 feed the total. Slot 10 is a part of slot 9, and slots
                    // 15–17 are computed but not summed.
                    if (s < TotalSlot && s != 10)
                        for (int c = 0; c < fields.Length; c++)
                            sums[c] += cells[s, c].Value;
                }
                for (int c = 0; c < fields.Length; c++)
                    cells[TotalSlot, c].Value = fields[c] == "SL" ? 0 : sums[c];
            }
            finally
            {
                // Cleared in finally, so an exception does not block later calculations.
                calculating = false;
            }
        }
        #endregion

        #region 保存
        /// <summary>把主表写入申报表（sender是Jryys）：head, body head and the 17 slots</summary>
        public override void Save(object sender)
        {
            // Recalculates first, so the derived columns and SE that are written are current.
            Calculate();
            Jryys jryys = sender as Jryys;
            jryys.Head = new TypeHead();
            jryys.Head.NSRSBH = NsrBasicInfor.Nsrsbh;
            jryys.Head.NSRMC = NsrBasicInfor.Nsrmc;
            jryys.Head.ReturnFormCode = NsrEnvironment.SBXMDM;
            jryys.Head.ReturnFormName = NsrEnvironment.SBXMMC;
            jryys.Head.ReturnFormType = "0";
            jryys.Head.ReturnPeriod = NsrEnvironment.SBNY.ToString("yyyyMM");
            jryys.Head.SSQS = SSQS.ToString("yyyyMMdd");
            jryys.Head.SSQZ = SSQZ.ToString("yyyyMMdd");
            jryys.Head.SBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            jryys.Head.TaxItemCode = "02";
            jryys.Head.TaxItemName = "营业税";
            jryys.Head.SE = SE.ToString();
            jryys.Body = new TypeBody();
            jryys.Body.DataHead = new TypeJryysHead();
            jryys.Body.DataHead.NSRNM = NsrBasicInfor.Nsrnm;
            jryys.Body.DataHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            jryys.Body.DataHead.SWGLM = NsrBasicInfor.Nsrnm;
            jryys.Body.DataHead.DZ = NsrBasicInfor.Jydz;
            jryys.Body.DataHead.KHYH = NsrBasicInfor.Khyhmc;
            jryys.Body.DataHead.KHZH = NsrBasicInfor.Khzh;
            jryys.Body.DataHead.ZCLX = NsrBasicInfor.Djlxmc;
            jryys.Body.DataHead.FRDB = NsrBasicInfor.Frxm;
            jryys.Body.DataRows = new TypeJryysRow();
            TypeJryysTable row = new TypeJryysTable();
            row.XH = "1";
            // The row's own ZSPMDM holds the financial item; each slot's code follows in ZSPMDM1
            // to ZSPMDM17.
            row.ZSPMDM = Zspm;
            for (int s = 1; s <= SlotCount; s++)
            {
                SetField(row, "ZSPMDM" + s, slotCodes[s] ?? string.Empty);
                for (int c = 0; c < fields.Length; c++)
                    SetField(row, fields[c] + s, fields[c] == "SL" ? slotRates[s].ToString() : cells[s, c].Value.ToString());
                // Every slot gets the same exemption flag.
                SetField(row, "XWQYJMBZ" + s, mz ? "1" : "0");
            }
            jryys.Body.DataRows.Row = row;
            // Both references now point to the saved return, so a later LoadZenmetorControl finds
            // no new data; the modified state is then cleared.
            ZenmetorData = loadedData = jryys;
            ClearModified();
        }
        #endregion

        #region 打印
        private ContainerPrintLink CreateLink()
        {
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            // Page settings come from the page-setup form, keyed by the return code and the
            // account directory, and are applied to the printing system before the link is made.
            new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory).ZenmetorPageSetup(ref printingSystem);
            ContainerPrintLink link = new ContainerPrintLink(printingSystem);
            // The link draws this control itself at its own size, with 10 pixels to spare in each
            // direction.
            link.DrawAreaSize = new Size(Width + 10, Height + 10);
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            return link;
        }

        public void Print()
        {
            CreateLink().Print();
        }

        public void PrintPreview()
        {
            CreateLink().PrintPreview(this);
        }

        /// <summary>页面设置</summary>
        public void PageSetup()
        {
            new FormZenmetorPageSetup(NsrEnvironment.SBXMDM, NsrEnvironment.AccountDirectory).ShowDialog();
        }
        #endregion
    }
}
