/*
 * Builds the SB014 quarterly income-tax page in code: a 17-row grid of labels and EditBoxes driven
 * by the lines table, with each box stored in editBoxes under its element name. The host sets
 * curEnv, basicInfo, Browsed and the assessed rate. It then calls ZenmetorInit to clear the page
 * and stamp the period, and may call ReadXml to fill the boxes from a saved file. Each user edit
 * reaches editBox_Validated, which reruns Calculate through the string indexer and marks the page
 * modified; the loading flag keeps code-driven fills from doing this. SaveXml checks the ratio and
 * calls Save, which copies every box by reflection into the TypeSydwsdsLine field of the same name
 * and serializes the file into the outbox; SbxmAbstract then summarizes whatever was last read or
 * saved.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.AppForms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor.Sydwsds;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using SydwsdsData = Bravotix.Qyd.Data.Zenmetor.Sydwsds.Sydwsds;

namespace Bravotix.Qyd.Sbxm07.Sydwsds
{
    /// <summary>
    /// 上海市事业单位、社会团体、民办非企业单位企业所得税季度纳税申报表（SB014）的表页。
    /// FormSydwsds hosts it: the page keeps the return's file (SB1_纳税人识别号_SB014_SB014_申报月份.xml,
    /// one TypeSydwsdsLine), reads and writes it, calculates and prints. Each amount is an EditBox
    /// named after its element in the file (ZZ_… 账载金额, TZ_… 调整后金额).
    /// </summary>
    public class UserControlSydwsds : UserControl
    {
        /// <summary>各行：行次，项目，字段（不含ZZ_/TZ_前缀），有账载金额栏，计算得出</summary>
        private static readonly object[,] lines = new object[,]
        {
            {"1", "收入总额", "SRZE", true, false},
            {"2", "减：不征税收入及免税收入", "JYKCJE", true, false},
            {"3", "应纳税收入总额（1－2）", "YNSSRZE", true, true},
            {"4", "分摊比例", "FTBL", false, false},
            {"5", "支出总额", "ZCZE", true, false},
            {"6", "应纳税收入对应的支出（5×4）", "ZCXMJE", true, true},
            {"7", "所得额（3－6）", "SDE", true, true},
            {"8", "弥补以前年度亏损", "JYKS", true, false},
            {"9", "免税所得", "MSSD", false, false},
            {"10", "应纳税所得额（7－8－9）", "YNSSDE", false, true},
            {"11", "税率", "SL", false, true},
            {"12", "本期应缴所得税额（10×11）", "YJSDSE", false, true},
            {"13", "减：以前年度多缴的所得税额", "YQNDSYSE", false, false},
            {"14", "减：减免所得税额", "JMSE", false, false},
            {"15", "加：期初未缴所得税额", "QCWJ", false, false},
            {"16", "减：本期实际已预缴所得税额", "SJYJ", false, false},
            {"17", "本期应补（退）所得税额（12－13－14＋15－16）", "YBTSE", false, true}
        };

        #region 由窗体设置
        /// <summary>运行环境</summary>
        public NsrEnvironment curEnv;
        /// <summary>纳税人基本信息</summary>
        public NsrBasicInfor basicInfo;
        /// <summary>背景图片与背景色</summary>
        public Image imgGroundColor;
        public Color colorGround;
        /// <summary>尚无本月的申报表（未从文件读入）</summary>
        public bool NewModified;
        /// <summary>只能浏览</summary>
        public bool Browsed;
        /// <summary>核定的征收品目代码及其税率</summary>
        public string Zspm = string.Empty;
        /// <summary>
        /// Text form of the rate; when it is not empty, SetSsq parses it into TZ_SL and
        /// recalculates.
        /// </summary>
        public string Zspm_SL = string.Empty;
        /// <summary>提示栏</summary>
        public StatusBar StatusBarPrompt;
        #endregion

        /// <summary>
        /// Keyed by box name (ZZ_ or TZ_ plus the field from lines); the indexer, Calculate,
        /// ReadXml and Save reach the amounts only through this table.
        /// </summary>
        private Hashtable editBoxes = new Hashtable();
        private Label labelTitle;
        private Label labelNsr;
        private Label labelSsq;
        /// <summary>
        /// Period start and end: set by SetSsq for a new return or parsed from the file's head by
        /// ReadXml, and written back by Save.
        /// </summary>
        private DateTime ssqs;
        private DateTime ssqz;
        private bool modified;
        /// <summary>
        /// True while boxes are filled by code, so editBox_Validated neither recalculates nor flags
        /// the page as changed.
        /// </summary>
        private bool loading;
        /// <summary>
        /// The return last read or saved; ZenmetorInit sets it to null, which makes SbxmAbstract
        /// return null.
        /// </summary>
        private SydwsdsData data;

        public UserControlSydwsds()
        {
            const int rowHeight = 22;
            Name = "UserControlSydwsds";
            BackColor = Color.White;
            labelTitle = NewLabel("上海市事业单位、社会团体、民办非企业单位企业所得税季度纳税申报表", 0, 0, 760, 30, ContentAlignment.MiddleCenter);
            labelTitle.Font = new Font("宋体", 13F, FontStyle.Bold);
            labelNsr = NewLabel("", 0, 34, 760, 20, ContentAlignment.MiddleLeft);
            labelSsq = NewLabel("", 0, 56, 760, 20, ContentAlignment.MiddleLeft);
            // Rows start below the title and the two info labels, and each row advances 22 pixels.
            int top = 80;
            NewCell("行次", 0, top, 40);
            NewCell("项目", 40, top, 400);
            NewCell("账载金额", 440, top, 160);
            NewCell("调整后金额", 600, top, 160);
            top += rowHeight;
            for (int i = 0; i < lines.GetLength(0); i++)
            {
                NewCell((string)lines[i, 0], 0, top, 40);
                NewCell((string)lines[i, 1], 40, top, 400).TextAlign = ContentAlignment.MiddleLeft;
                if ((bool)lines[i, 3])
                    NewBox("ZZ_" + lines[i, 2], 440, top, (bool)lines[i, 4]);
                else
                    NewCell("", 440, top, 160).BackColor = Color.Gainsboro;
                // Every line has a 调整后金额 box; column index 4 makes computed lines read-only, so
                // only inputs can be typed.
                NewBox("TZ_" + lines[i, 2], 600, top, (bool)lines[i, 4]);
                top += rowHeight;
            }
            // Height follows the row count: 80 + 22 × 18 rows (header plus 17 lines) = 476, plus
            // 10 gives 486.
            Size = new Size(770, top + 10);
        }

        private Label NewLabel(string text, int left, int top, int width, int height, ContentAlignment align)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = align;
            label.SetBounds(left, top, width, height);
            Controls.Add(label);
            return label;
        }

        private Label NewCell(string text, int left, int top, int width)
        {
            Label label = NewLabel(text, left, top, width, 22, ContentAlignment.MiddleCenter);
            label.BorderStyle = BorderStyle.FixedSingle;
            return label;
        }

        private void NewBox(string name, int left, int top, bool readOnly)
        {
            EditBox editBox = new EditBox();
            editBox.Name = name;
            editBox.SetBounds(left, top, 160, 22);
            editBox.ReadOnly = readOnly;
            // Tag keeps the box's built-in read-only state so ZenmetorInit can restore it after
            // Browsed has made every box read-only.
            editBox.Tag = readOnly;
            // Computed boxes are skipped by Tab.
            editBox.TabStop = !readOnly;
            editBox.BackColor = readOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
            // The ratio and the tax rate are fractions such as 0.25, so they keep four decimals
            // and take no negative values.
            if (name == "TZ_FTBL" || name == "TZ_SL")
            {
                editBox.DecimalRound = 4;
                editBox.DecimalFormat = "0.####";
                editBox.OnlyPositive = true;
            }
            // Validated drives recalculation; Enter shows the line's name in the status bar.
            editBox.Validated += new EventHandler(editBox_Validated);
            editBox.Enter += new EventHandler(editBox_Enter);
            Controls.Add(editBox);
            editBoxes[name] = editBox;
        }

        #region 数值
        /// <summary>取得或设置一栏的数值（ZZ_…或TZ_…）</summary>
        public decimal this[string name]
        {
            // The name must be one of the keys built by NewBox; any other name gives a null box
            // and the access fails.
            get { return ((EditBox)editBoxes[name]).Value; }
            set { ((EditBox)editBoxes[name]).Value = value; }
        }

        /// <summary>申报表被修改过（保存后清除）</summary>
        public bool Modified
        {
            get { return modified; }
        }

        /// <summary>本期应补（退）所得税额</summary>
        public decimal SE
        {
            get { return this["TZ_YBTSE"]; }
        }

        private string fileName
        {
            // Needs basicInfo and curEnv from the form; the filing month supplies the yyyyMM
            // suffix.
            get { return "SB1_" + basicInfo.Nsrsbh + "_SB014_SB014_" + curEnv.SBNY.ToString("yyyyMM") + ".xml"; }
        }
        #endregion

        #region 初始化
        /// <summary>按窗体给的背景设置表页的颜色</summary>
        public void initcolor()
        {
            BackColor = colorGround;
            BackgroundImage = imgGroundColor;
        }

        /// <summary>清空表页，显示纳税人信息</summary>
        public void ZenmetorInit()
        {
            // loading stays set while every box is reset to zero, so these changes neither
            // recalculate nor mark the page modified.
            loading = true;
            data = null;
            foreach (EditBox editBox in editBoxes.Values)
            {
                editBox.Value = 0;
                // A box is read-only by its own rule (Tag), or always when the return is only
                // browsed.
                editBox.ReadOnly = (bool)editBox.Tag || Browsed;
            }
            labelNsr.Text = "纳税人识别号：" + basicInfo.Nsrsbh + "　　纳税人名称：" + basicInfo.Nsrmc;
            // SetSsq may load the assessed rate and call Calculate; that also runs while loading
            // is set.
            SetSsq();
            loading = false;
            modified = false;
        }

        /// <summary>
        /// 所属期：申报月份上一个月所在季度的第一天至申报月份上一个月的最后一天（如申报月份2024年4月，
        /// 所属期为2024年1月1日至3月31日）
        /// </summary>
        public void SetSsq()
        {
            // Subtracting the day of the month steps back to the last day of the previous month,
            // and the quarter start follows from that month: 5 gives (5−1)/3×3+1 = 4, 12 gives 10,
            // 3 gives 1.
            ssqz = curEnv.SBNY.AddDays(-curEnv.SBNY.Day);
            ssqs = new DateTime(ssqz.Year, (ssqz.Month - 1) / 3 * 3 + 1, 1);
            ShowSsq();
            // Without an assessed rate, TZ_SL keeps its current value, which is zero after
            // ZenmetorInit.
            if (Zspm_SL != null && Zspm_SL.Length > 0)
            {
                this["TZ_SL"] = StaticLib.ToDecimal(Zspm_SL);
                Calculate();
            }
        }

        private void ShowSsq()
        {
            labelSsq.Text = "税款所属期：" + ssqs.ToString("yyyy年M月d日") + " 至 " + ssqz.ToString("yyyy年M月d日") + "　　金额单位：元";
        }
        #endregion

        #region 读取与保存
        /// <summary>读入一个申报表文件</summary>
        public void ReadXml(string file)
        {
            SydwsdsData read;
            SydwsdsData.DeSerial(file, out read);
            loading = true;
            data = read;
            // The head's SSQS and SSQZ must be yyyyMMdd text, or ParseExact throws.
            ssqs = DateTime.ParseExact(read.Head.SSQS, "yyyyMMdd", null);
            ssqz = DateTime.ParseExact(read.Head.SSQZ, "yyyyMMdd", null);
            ShowSsq();
            TypeSydwsdsLine row = read.Body.DataRows.Row;
            Zspm = row.ZSPMDM;
            // Each box takes the value of the TypeSydwsdsLine field with exactly the box's name,
            // read by reflection; read-only states stay as ZenmetorInit set them.
            foreach (string name in editBoxes.Keys)
                this[name] = StaticLib.ToDecimal(typeof(TypeSydwsdsLine).GetField(name).GetValue(row));
            loading = false;
            modified = false;
        }

        /// <summary>检查并保存到发件箱；保存成功返回true</summary>
        public bool SaveXml()
        {
            // Totals are recalculated first so the computed lines reflect the current inputs
            // before the check and the write.
            Calculate();
            // A ratio above 1 blocks the save; nothing is written and modified keeps its value.
            if (this["TZ_FTBL"] > 1)
            {
                MessageBox.Show(this, "分摊比例不能大于1！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The file goes into the outbox directory under fileName.
            Save(curEnv.ToSendDirectory);
            modified = false;
            MessageBox.Show(this, "申报表保存成功！\r\n税额：" + SE.ToString("#,##0.#0") + "元", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>把表页的数据写成申报表文件，放在path中；返回文件的完整路径</summary>
        public string Save(string path)
        {
            // A fresh object is built each time, so nothing from a file read earlier carries over;
            // the codes and period come from curEnv and this page.
            SydwsdsData sydwsds = new SydwsdsData();
            sydwsds.Head = new Bravotix.Qyd.Data.Zenmetor.Sydwsds.TypeHead();
            sydwsds.Head.NSRSBH = basicInfo.Nsrsbh;
            sydwsds.Head.NSRMC = basicInfo.Nsrmc;
            sydwsds.Head.SBBDM = curEnv.SBXMDM;
            sydwsds.Head.SBBMC = curEnv.SBXMMC;
            sydwsds.Head.SBBLX = "0";
            sydwsds.Head.SBNY = curEnv.SBNY.ToString("yyyyMM");
            sydwsds.Head.SSQS = ssqs.ToString("yyyyMMdd");
            sydwsds.Head.SSQZ = ssqz.ToString("yyyyMMdd");
            sydwsds.Head.SBRQ = curEnv.CurDate.ToString("yyyyMMdd");
            sydwsds.Head.ZSXMDM = "04";
            sydwsds.Head.ZSXMMC = "企业所得税";
            sydwsds.Head.SE = SE.ToString();
            sydwsds.Body = new TypeBody();
            sydwsds.Body.DataHead = new TypeSydwsdsHead();
            sydwsds.Body.DataHead.NSRNM = basicInfo.Nsrnm;
            sydwsds.Body.DataHead.NSRSBH = basicInfo.Nsrsbh;
            sydwsds.Body.DataHead.SWGLM = basicInfo.Nsrnm;
            sydwsds.Body.DataHead.ZCLX = basicInfo.Djlxmc;
            sydwsds.Body.DataHead.DZ = basicInfo.Jydz;
            sydwsds.Body.DataHead.KHYH = basicInfo.Khyhmc;
            sydwsds.Body.DataHead.KHZH = basicInfo.Khzh;
            sydwsds.Body.DataHead.DH = basicInfo.Lxdh;
            sydwsds.Body.DataHead.FRDB = basicInfo.Frxm;
            sydwsds.Body.DataRows = new TypeSydwsdsRows();
            TypeSydwsdsLine row = new TypeSydwsdsLine();
            row.XH = "1";
            row.ZSPMDM = Zspm;
            // The reverse of ReadXml: each box's decimal text goes by reflection into the
            // TypeSydwsdsLine field with the same name.
            foreach (string name in editBoxes.Keys)
                typeof(TypeSydwsdsLine).GetField(name).SetValue(row, this[name].ToString());
            sydwsds.Body.DataRows.Row = row;
            string file = Path.Combine(path, fileName);
            sydwsds.Serial(file);
            // Kept so SbxmAbstract reports the file just written.
            data = sydwsds;
            return file;
        }

        /// <summary>申报表摘要（最近读入或保存的申报表）</summary>
        public SbxmAbstract SbxmAbstract
        {
            get
            {
                // Stays null until ReadXml or Save has run after the last ZenmetorInit.
                if (data == null)
                    return null;
                SbxmAbstract sbxmAbstract = new SbxmAbstract();
                sbxmAbstract.Nsrsbh = data.Head.NSRSBH;
                sbxmAbstract.Nsrmc = data.Head.NSRMC;
                sbxmAbstract.Sbbdm = data.Head.SBBDM;
                sbxmAbstract.Sbbmc = data.Head.SBBMC;
                sbxmAbstract.Sbblx = data.Head.SBBLX;
                sbxmAbstract.SBNY = data.Head.SBNY;
                sbxmAbstract.SSQS = data.Head.SSQS;
                sbxmAbstract.SSQZ = data.Head.SSQZ;
                sbxmAbstract.SBRQ = data.Head.SBRQ;
                sbxmAbstract.ZSXMDM = data.Head.ZSXMDM;
                sbxmAbstract.ZSXMMC = data.Head.ZSXMMC;
                sbxmAbstract.SE = data.Head.SE;
                return sbxmAbstract;
            }
        }
        #endregion

        #region 计算
        /// <summary>
        /// 计算：应纳税收入总额＝收入总额－不征税及免税收入；对应支出＝支出总额×分摊比例；
        /// 所得额＝应纳税收入总额－对应支出；应纳税所得额＝所得额－弥补亏损－免税所得（调整后金额）；
        /// 应缴所得税额＝应纳税所得额×税率；应补（退）＝应缴－以前年度多缴－减免＋期初未缴－实际已缴。
        /// </summary>
        public void Calculate()
        {
            foreach (string column in new string[] { "ZZ_", "TZ_" })
            {
                // Example: 收入 100000 less 20000 gives 80000; 支出 50000 × 0.6 = 30000, rounded to
                // cents; 所得额 80000 − 30000 = 50000. Each step reads the box the step before wrote,
                // so the order matters.
                this[column + "YNSSRZE"] = this[column + "SRZE"] - this[column + "JYKCJE"];
                this[column + "ZCXMJE"] = Math.Round(this[column + "ZCZE"] * this["TZ_FTBL"], 2);
                this[column + "SDE"] = this[column + "YNSSRZE"] - this[column + "ZCXMJE"];
            }
            // From here only the adjusted column is computed: with 弥补亏损 10000 and 免税所得 0, the
            // 50000 above gives 40000.
            this["TZ_YNSSDE"] = this["TZ_SDE"] - this["TZ_JYKS"] - this["TZ_MSSD"];
            // A taxable income of zero or less gives no tax rather than a negative one; 40000 ×
            // 0.25 = 10000.
            this["TZ_YJSDSE"] = this["TZ_YNSSDE"] > 0 ? Math.Round(this["TZ_YNSSDE"] * this["TZ_SL"], 2) : 0;
            this["TZ_YBTSE"] = this["TZ_YJSDSE"] - this["TZ_YQNDSYSE"] - this["TZ_JMSE"] + this["TZ_QCWJ"] - this["TZ_SJYJ"];
        }

        private void editBox_Validated(object sender, EventArgs e)
        {
            // Code-driven fills and browsed returns never recalculate.
            if (loading || Browsed)
                return;
            // Only a figure the user changed counts.
            if (!(sender as EditBox).IsModified)
                return;
            Calculate();
            // modified is set only here, so only a figure the user actually changed marks the page
            // changed.
            modified = true;
        }

        private void editBox_Enter(object sender, EventArgs e)
        {
            // Needs the form to have set a StatusBar with at least one panel.
            if (StatusBarPrompt != null)
                StatusBarPrompt.Panels[0].Text = NameOf(sender as EditBox);
        }

        /// <summary>一栏的项目名称（提示栏用）</summary>
        private static string NameOf(EditBox editBox)
        {
            // The three-character prefix is cut off to match the field column; TZ_SL gives "11
            // 税率（调整后金额）".
            for (int i = 0; i < lines.GetLength(0); i++)
                if (editBox.Name.Substring(3) == (string)lines[i, 2])
                    return lines[i, 0] + " " + lines[i, 1] + (editBox.Name.StartsWith("ZZ_") ? "（账载金额）" : "（调整后金额）");
            return string.Empty;
        }
        #endregion

        #region 打印
        private ContainerPrintLink PrintLink()
        {
            // A new printing system is made per call and configured by FormZenmetorPageSetup for
            // the return code and the account directory.
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            FormZenmetorPageSetup pageSetup = new FormZenmetorPageSetup(curEnv.SBXMDM, curEnv.AccountDirectory);
            pageSetup.ZenmetorPageSetup(ref printingSystem);
            ContainerPrintLink link = new ContainerPrintLink(printingSystem);
            // The page is drawn from its own top-left corner at its own size, four pixels wider.
            link.DrawAreaSize = new Size(Width + 4, Height);
            link.Container = this;
            link.ContainerTopLeft = new Point(0, 0);
            return link;
        }

        public void Print()
        {
            PrintLink().Print();
        }

        public void PrintPreview()
        {
            PrintLink().PrintPreview(this);
        }

        public void PageSetup()
        {
            // Opens the page-setup form with the same return code and directory that PrintLink
            // passes.
            new FormZenmetorPageSetup(curEnv.SBXMDM, curEnv.AccountDirectory).ShowDialog(this);
        }
        #endregion
    }
}
