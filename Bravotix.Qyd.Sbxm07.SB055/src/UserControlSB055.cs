/*
 * A WinForms control for entering a declaration of stamp duty withheld on securities trades. It
 * shows up to six item rows, each with a trade amount, a rate shown as a percentage and the
 * withheld tax. LoadZenmetorData fills the item rows of the Yhs data from the newest matching
 * catalogue XML file while the declaration is unsaved. LoadZenmetorControl then copies the Yhs
 * head and rows into labels, date pickers and edit boxes, and Save writes the grid back into a Yhs
 * object. Editing an amount recomputes that row's tax, and an edited tax must stay within 100 of
 * amount × rate. Any edit or date change sets Modified, which greys and hides the CA signature.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB055;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.SB055
{
    /// <summary>
    /// 证券交易印花税代扣代缴申报控件
    /// </summary>
    public class UserControlSB055 : UserControlSBXMBase
    {
        /// <summary>
        /// Builds the grid at run time under the header labels from the designer: one item label
        /// and three edit boxes per row.
        /// </summary>
        public UserControlSB055()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // 18 is rowCount × columnCount, stored row by row, so all grid access goes through
            // EditBox(row, column).
            this.editBoxs = new EditBox[18];
            // The order of these header labels fixes the position and width of columns 1 to 3.
            this.columnLabels = new Label[3] { labelJSJE, labelSL, labelYINGNSEJE };
            this.labels = new Label[rowCount];
            for (int i = 1; i <= rowCount; i++)
            {
                Label label = new Label();
                label.Left = labelSDPM.Left;
                label.Width = labelSDPM.Width;
                label.Height = rowHeight;
                // Rows stack directly under the header, so row 3's top is labelSDPM.Bottom (144) +
                // 2 × 23 = 190.
                label.Top = labelSDPM.Bottom + (i - 1) * rowHeight;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.BackColor = SbxmBase.InActiveTextBoxBackColor;
                this.panelContent.Controls.Add(label);
                labels[i - 1] = label;
                for (int j = 1; j <= columnCount; j++)
                {
                    EditBox edit = new EditBox();
                    edit.AutoSize = false;
                    edit.ReadOnly = j == 2;
                    edit.BorderStyle = BorderStyle.FixedSingle;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    // The "textBoxR{row}C{column}" format is parsed back in the Validated and
                    // Validating handlers to find the row, so changing it breaks those handlers.
                    edit.Name = "textBoxR" + i + "C" + j;
                    edit.Left = columnLabels[j - 1].Left;
                    edit.Top = columnLabels[j - 1].Bottom + (i - 1) * rowHeight;
                    edit.Width = columnLabels[j - 1].Width;
                    edit.Height = rowHeight;
                    // The 1-based index gives row 2, column 3 → 6, which is stored in editBoxs[5]
                    // and also used as the tab order.
                    int index = (i - 1) * columnCount + j;
                    edit.TabIndex = index;
                    edit.TabStop = j == 1;
                    if (edit.ReadOnly) edit.BackColor = SbxmBase.InActiveTextBoxBackColor;
                    this.panelContent.Controls.Add(edit);
                    editBoxs[index - 1] = edit;
                }
                // An amount change marks the row for recomputation. A tax change reuses the date
                // handler only to set Modified.
                this.EditBox(i, 1).TextChanged += new EventHandler(UserControlSB055_TextChanged);
                this.EditBox(i, 3).TextChanged += new EventHandler(dateTimePickerSSQZ_ValueChanged);
                // Validated on the amount box recomputes the tax after focus leaves it. Validating
                // on the tax box can block leaving it.
                this.EditBox(i, 1).Validated += new EventHandler(UserControlSB055_Validated);
                this.EditBox(i, 3).Validating += new System.ComponentModel.CancelEventHandler(this.UserControlSB055_Validating);
            }
        }

        private EditBox EditBox(int row, int column)
        {
            // Row and column are 1-based, so (6, 3) maps to element 17, the last one.
            return this.editBoxs[(row - 1) * columnCount + column - 1];
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelNSRDM = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelSDPM = new System.Windows.Forms.Label();
            this.labelJSJE = new System.Windows.Forms.Label();
            this.labelSL = new System.Windows.Forms.Label();
            this.labelYINGNSEJE = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.dateTimePickerSSQS = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSSQZ = new System.Windows.Forms.DateTimePicker();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.labelSbrq = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // panelContent
            this.panelContent.Controls.Add(this.labelSbrq);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.dateTimePickerSSQZ);
            this.panelContent.Controls.Add(this.dateTimePickerSSQS);
            this.panelContent.Controls.Add(this.label21);
            this.panelContent.Controls.Add(this.label20);
            this.panelContent.Controls.Add(this.labelYINGNSEJE);
            this.panelContent.Controls.Add(this.labelSL);
            this.panelContent.Controls.Add(this.labelJSJE);
            this.panelContent.Controls.Add(this.labelSDPM);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.labelNSRDM);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(856, 382);
            // label1
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 18.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(856, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "证券交易印花税代扣代缴申报表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label2
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "纳税人代码：";
            // labelNSRDM
            this.labelNSRDM.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRDM.Location = new System.Drawing.Point(104, 64);
            this.labelNSRDM.Name = "labelNSRDM";
            this.labelNSRDM.Size = new System.Drawing.Size(168, 23);
            this.labelNSRDM.TabIndex = 2;
            // label4
            this.label4.Location = new System.Drawing.Point(312, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "纳税人名称：";
            // labelNSRMC
            this.labelNSRMC.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelNSRMC.Location = new System.Drawing.Point(400, 64);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(360, 23);
            this.labelNSRMC.TabIndex = 4;
            // label6
            this.label6.Location = new System.Drawing.Point(16, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "所属日期：";
            // label8
            this.label8.Location = new System.Drawing.Point(232, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 23);
            this.label8.TabIndex = 7;
            this.label8.Text = "至";
            // labelSDPM
            this.labelSDPM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSDPM.Location = new System.Drawing.Point(16, 120);
            this.labelSDPM.Name = "labelSDPM";
            this.labelSDPM.Size = new System.Drawing.Size(208, 24);
            this.labelSDPM.TabIndex = 9;
            this.labelSDPM.Text = "征收品目";
            this.labelSDPM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labelJSJE
            this.labelJSJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelJSJE.Location = new System.Drawing.Point(224, 120);
            this.labelJSJE.Name = "labelJSJE";
            this.labelJSJE.Size = new System.Drawing.Size(248, 24);
            this.labelJSJE.TabIndex = 10;
            this.labelJSJE.Text = "本期交易金额";
            this.labelJSJE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labelSL
            this.labelSL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSL.Location = new System.Drawing.Point(472, 120);
            this.labelSL.Name = "labelSL";
            this.labelSL.Size = new System.Drawing.Size(104, 24);
            this.labelSL.TabIndex = 11;
            this.labelSL.Text = "税率";
            this.labelSL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labelYINGNSEJE
            this.labelYINGNSEJE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelYINGNSEJE.Location = new System.Drawing.Point(576, 120);
            this.labelYINGNSEJE.Name = "labelYINGNSEJE";
            this.labelYINGNSEJE.Size = new System.Drawing.Size(264, 24);
            this.labelYINGNSEJE.TabIndex = 12;
            this.labelYINGNSEJE.Text = "本期代扣税额";
            this.labelYINGNSEJE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label20
            this.label20.Location = new System.Drawing.Point(16, 352);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(224, 23);
            this.label20.TabIndex = 19;
            this.label20.Text = "单位公章：";
            // label21
            this.label21.Location = new System.Drawing.Point(312, 352);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 23);
            this.label21.TabIndex = 20;
            this.label21.Text = "填表日期：";
            // dateTimePickerSSQS
            this.dateTimePickerSSQS.Location = new System.Drawing.Point(96, 88);
            this.dateTimePickerSSQS.Name = "dateTimePickerSSQS";
            this.dateTimePickerSSQS.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerSSQS.TabIndex = 21;
            this.dateTimePickerSSQS.ValueChanged += new System.EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            // dateTimePickerSSQZ
            this.dateTimePickerSSQZ.Location = new System.Drawing.Point(264, 88);
            this.dateTimePickerSSQZ.Name = "dateTimePickerSSQZ";
            this.dateTimePickerSSQZ.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerSSQZ.TabIndex = 0;
            this.dateTimePickerSSQZ.ValueChanged += new System.EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            // labelCASignContent
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(224, 280);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(616, 52);
            this.labelCASignContent.TabIndex = 2142;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelCASignTitle
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 280);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(208, 52);
            this.labelCASignTitle.TabIndex = 2141;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labelSbrq
            this.labelSbrq.Location = new System.Drawing.Point(384, 352);
            this.labelSbrq.Name = "labelSbrq";
            this.labelSbrq.Size = new System.Drawing.Size(184, 23);
            this.labelSbrq.TabIndex = 2143;
            // UserControlSB055
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlSB055";
            this.Size = new System.Drawing.Size(880, 408);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These constants size editBoxs and labels and drive every grid loop, so they must agree
        /// with the 18-element array.
        /// </summary>
        private const int rowCount = 6, columnCount = 3, rowHeight = 23;

        private Label label1;
        private Label label2;
        private Label label4;
        private Label label6;
        private Label label8;
        private Label label20;
        private Label label21;
        private Label labelJSJE;
        private Label labelSL;
        private Label labelYINGNSEJE;
        private EditBox[] editBoxs;//6行3列
        private Label labelSDPM;
        private Label[] columnLabels;
        private Label labelNSRDM;
        private Label labelNSRMC;
        private DateTimePicker dateTimePickerSSQS;
        private DateTimePicker dateTimePickerSSQZ;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private System.ComponentModel.Container components = null;
        private bool bModified = false;
        private Label labelSbrq;
        /// <summary>
        /// Set by amount TextChanged and cleared after each recomputation and after loading, so
        /// values filled in by code never trigger a recomputation.
        /// </summary>
        private bool jeChanged = false;
        private Label[] labels;

        public decimal SE
        {
            get
            {
                // Once the control is loaded, the total comes from the grid's tax column. Before
                // that, it is summed from the data rows, e.g. taxes 10.5, 0 and 3 give 13.5.
                if (this.ZenmetorControlLoaded)
                {
                    decimal se = new decimal(0);
                    for (int i = 1; i <= rowCount; i++) se += EditBox(i, columnCount).Value;
                    return se;
                }
                else
                {
                    decimal se = new decimal(0);
                    if (this.yhs != null && this.yhs.Body != null && this.yhs.Body.DataRows != null)
                    {
                        for (int i = 0; i < this.yhs.Body.DataRows.Length; i++)
                            se += StaticLib.ToDecimal(this.yhs.Body.DataRows[i].YINGNSEJE);
                    }
                    return se;
                }
            }
        }

        /// <summary>
        /// Null when ZenmetorData is not a Yhs. SE checks for this, but the load and fill methods
        /// dereference it directly.
        /// </summary>
        private Yhs yhs { get { return ZenmetorData as Yhs; } }

        public bool Modified
        {
            get { return bModified; }
            // Setting true greys and hides the signature on every set, even if already modified.
            // Setting false only clears the flag.
            set
            {
                if (value) this.SetCAModifiedState();
                bModified = value;
            }
        }

        public SbxmAbstract SbxmAbstract
        {
            get
            {
                // A new abstract is built on each read from the environment and the current Yhs
                // head.
                var sbxmAbstract = new SbxmAbstract();
                sbxmAbstract.Nsrmc = NsrEnvironment.Nsrmc;
                sbxmAbstract.Nsrsbh = NsrBasicInfor.Nsrsbh;
                sbxmAbstract.Sbbdm = NsrEnvironment.SBXMDM;
                sbxmAbstract.Sbblx = "0";
                sbxmAbstract.Sbbmc = NsrEnvironment.SBXMMC;
                if (NsrEnvironment.SaveCASign)
                {
                    // With CA signatures saved, both the code and the name get a CASign suffix
                    // appended.
                    sbxmAbstract.Sbbdm += ",CASign";
                    sbxmAbstract.Sbbmc += ",CA签名串";
                }
                // ZenmetorData is cast unchecked here, so a non-Yhs ZenmetorData ends in a
                // NullReferenceException.
                sbxmAbstract.SBNY = (ZenmetorData as Yhs).Head.SBNY;
                sbxmAbstract.SBRQ = (ZenmetorData as Yhs).Head.SBRQ;
                sbxmAbstract.SE = (ZenmetorData as Yhs).Head.SE;
                sbxmAbstract.SSQS = (ZenmetorData as Yhs).Head.SSQS;
                sbxmAbstract.SSQZ = (ZenmetorData as Yhs).Head.SSQZ;
                sbxmAbstract.ZSXMDM = NsrEnvironment.SBSZDM;
                sbxmAbstract.ZSXMMC = NsrEnvironment.SBSZ;
                return sbxmAbstract;
            }
        }

        /// <summary>
        /// ZenmetorControlLoaded is set first, so SE reads the grid from here on.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Flagging the control as loaded first makes SE read the grid from here on.
            this.ZenmetorControlLoaded = true;
            base.LoadZenmetorControl();
            // Change handlers are detached while values are filled in and reattached at the end,
            // so loading neither sets Modified nor flags amounts as changed.
            this.dateTimePickerSSQS.ValueChanged -= new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            this.dateTimePickerSSQZ.ValueChanged -= new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            for (int i = 1; i <= rowCount; i++)
            {
                this.EditBox(i, 1).TextChanged -= new EventHandler(this.UserControlSB055_TextChanged);
                this.EditBox(i, 3).TextChanged -= new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            }
            this.labelNSRDM.Text = yhs.Head.NSRSBH;
            this.labelNSRMC.Text = yhs.Head.NSRMC;
            // SBRQ must be exactly yyyyMMdd or ParseExact throws. The displayed date drops leading
            // zeros from month and day.
            this.labelSbrq.Text = DateTime.ParseExact(yhs.Head.SBRQ, "yyyyMMdd", null).ToString("yyyy年M月d日");
            this.dateTimePickerSSQS.Value = this.SSQS;
            this.dateTimePickerSSQZ.Value = this.SSQZ;
            // The period pickers can be edited only while the declaration is unsaved.
            this.dateTimePickerSSQS.Enabled = this.dateTimePickerSSQZ.Enabled = NsrEnvironment.CurFolder == FolderType.UNSAVED;
            int i2 = 0;
            // Stops at the first null row, which LoadZenmetorData writes after the last used slot.
            // This requires at most rowCount leading non-null rows.
            for (; i2 < yhs.Body.DataRows.Length; i2++)
            {
                if (yhs.Body.DataRows[i2] == null) break;
                labels[i2].Text = yhs.Body.DataRows[i2].ZSPMMC;
                labels[i2].Tag = yhs.Body.DataRows[i2].ZSPMDM;
                this.EditBox(i2 + 1, 1).Value = StaticLib.ToDecimal(yhs.Body.DataRows[i2].JSJE);
                // The rate is stored as a fraction and shown ×100, e.g. SL "0.001" shows as 0.1.
                // Save divides it back.
                this.EditBox(i2 + 1, 2).Value = StaticLib.ToDecimal(yhs.Body.DataRows[i2].SL) * 100;
                this.EditBox(i2 + 1, 3).Value = StaticLib.ToDecimal(yhs.Body.DataRows[i2].YINGNSEJE);
                // Rows with data stay editable unless the declaration is already reported.
                this.EditBox(i2 + 1, 1).ReadOnly = this.EditBox(i2 + 1, 3).ReadOnly = NsrEnvironment.CurFolder == FolderType.REPORTED;
            }
            // Unused rows are cleared and locked. Save stops at the first locked amount box, so
            // only these leading rows are saved.
            for (; i2 < rowCount; i2++)
            {
                this.EditBox(i2 + 1, 1).ReadOnly = this.EditBox(i2 + 1, 3).ReadOnly = true;
                labels[i2].Text = string.Empty;
                this.EditBox(i2 + 1, 1).Value = new decimal(0);
                this.EditBox(i2 + 1, 2).Value = new decimal(0);
                this.EditBox(i2 + 1, 3).Value = new decimal(0);
            }
            // Colors are reapplied because ReadOnly has just changed for both used and unused
            // rows.
            foreach (EditBox edit in editBoxs) edit.BackColor = edit.ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
            // Cleared after filling, so a later Validated does not recompute a tax the user has
            // not touched.
            this.jeChanged = false;
            for (int i = 1; i <= rowCount; i++)
            {
                this.EditBox(i, 1).TextChanged += new EventHandler(this.UserControlSB055_TextChanged);
                this.EditBox(i, 3).TextChanged += new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            }
            this.dateTimePickerSSQS.ValueChanged += new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
            this.dateTimePickerSSQZ.ValueChanged += new EventHandler(this.dateTimePickerSSQZ_ValueChanged);
        }

        /// <summary>
        /// Resets texts and values only. Label Tags and ReadOnly states are left unchanged.
        /// </summary>
        public void ClearAllData()
        {
            for (int i = 0; i < rowCount; i++)
            {
                labels[i].Text = string.Empty;
                this.EditBox(i + 1, 1).Value = new decimal(0);
                this.EditBox(i + 1, 2).Value = new decimal(0);
                this.EditBox(i + 1, 3).Value = new decimal(0);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is turned into Tab whatever modifiers are held, because only WParam is
            // compared.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override void LoadZenmetorData()
        {
            // Resetting the flag makes SE read the data rows until the control is loaded again.
            this.ZenmetorControlLoaded = false;
            if (NsrEnvironment.CurFolder == FolderType.UNSAVED)
            {
                string[] szpmFile = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SZPM*.xml");
                if (szpmFile.Length > 0)
                {
                    // Paths are sorted as strings, and the last one is taken as the newest
                    // catalogue file.
                    Array.Sort(szpmFile);
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(szpmFile[szpmFile.Length - 1]);
                    string xpath = "ZSXMDM='09' and substring(ZSPMDM, 1, 2)='16'";
                    XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/DJ_SZPM/SZPM/Row[" + xpath + "]");
                    // The array is sized to all matching nodes, not to rowCount. A DataRows array
                    // that already exists is reused, and grown when it is shorter than the matches.
                    if (yhs.Body.DataRows == null) yhs.Body.DataRows = new YhsBodyDataRowsRow[nodeList.Count];
                    else if (yhs.Body.DataRows.Length < nodeList.Count)
                    {
                        YhsBodyDataRowsRow[] rows = yhs.Body.DataRows;
                        Array.Resize(ref rows, nodeList.Count);
                        yhs.Body.DataRows = rows;
                    }
                    int rowCounter = 0;
                    // At most rowCount catalogue rows are taken. A row is used if JSSBNY is
                    // missing or empty, or if its first six characters (year and month) sort after
                    // SSQZ's month. An equal month is excluded.
                    for (int i = 0; i < nodeList.Count && rowCounter < rowCount; i++)
                        if (nodeList[i]["JSSBNY"] == null || nodeList[i]["JSSBNY"].InnerText.Length == 0 || string.Compare(nodeList[i]["JSSBNY"].InnerText.Substring(0, 6), SSQZ.ToString("yyyyMM")) > 0)
                        {
                            // Existing row objects are reused, so their JSJE and YINGNSEJE values
                            // remain. Only SL, ZSPMDM and ZSPMMC are overwritten.
                            if (yhs.Body.DataRows[rowCounter] == null) yhs.Body.DataRows[rowCounter] = new YhsBodyDataRowsRow();
                            yhs.Body.DataRows[rowCounter].SL = nodeList[i]["SL"].InnerText;
                            yhs.Body.DataRows[rowCounter].ZSPMDM = nodeList[i]["ZSPMDM"].InnerText;
                            yhs.Body.DataRows[rowCounter].ZSPMMC = nodeList[i]["ZSPMDM_MC"].InnerText;
                            rowCounter++;
                        }
                    // Slots left over are set to null so LoadZenmetorControl stops at the first unused
                    // row.
                    for (; rowCounter < yhs.Body.DataRows.Length; rowCounter++) yhs.Body.DataRows[rowCounter] = null;
                }      
                else yhs.Body.DataRows = new YhsBodyDataRowsRow[0];
            }
        }

        /// <summary>
        /// Rebuilds the data rows from the grid and the period from the pickers. Head fields such
        /// as SE are not set here.
        /// </summary>
        public override void Save(object sender)
        {
            Yhs data = sender as Yhs;
            ArrayList arrayList = new ArrayList();
            for (int i = 1; i <= rowCount; i++)
            {
                if (this.EditBox(i, 1).ReadOnly) break;
                // The box with focus has not yet raised its own validation event, so the amount is
                // recomputed here, or an out-of-range tax throws instead of showing a message.
                if (EditBox(i,1).Focused)
                    this.UserControlSB055_Validated(this.EditBox(i, 1), null);
                else if (EditBox(i, 3).Focused && (!this.ValidateSE(i)))
                    throw new Exception("修改幅度不能超过100元！");
                YhsBodyDataRowsRow dataRow = new YhsBodyDataRowsRow();
                dataRow.JSJE = this.EditBox(i, 1).Value.ToString();
                // Converts the shown percentage back to a fraction, e.g. 0.1 → "0.001".
                dataRow.SL = (this.EditBox(i, 2).Value / new decimal(100)).ToString();
                dataRow.YINGNSEJE = this.EditBox(i, 3).Value.ToString();
                // XH is the 1-based grid row number.
                dataRow.XH = i.ToString();
                dataRow.ZSPMDM = labels[i - 1].Tag as string;
                dataRow.ZSPMMC = labels[i - 1].Text;
                arrayList.Add(dataRow);
            }
            // Replaces any existing rows entirely with the rows collected above.
            data.Body.DataRows = (YhsBodyDataRowsRow[])arrayList.ToArray(typeof(YhsBodyDataRowsRow));
            data.Head.SSQS = this.dateTimePickerSSQS.Value.ToString("yyyyMMdd");
            data.Head.SSQZ = this.dateTimePickerSSQZ.Value.ToString("yyyyMMdd");
        }
        #region 验证TRAP
        /// <summary>
        /// 根据申报额，税率，修正税额 三项之间的关系自动算出修正税额
        /// </summary>
        private void UserControlSB055_Validated(object sender, EventArgs e)
        {
            // Nothing is recomputed once reported, or when the amount was not typed in since the
            // last recomputation or load.
            if (this.NsrEnvironment.CurFolder == FolderType.REPORTED || !this.jeChanged)
                return;
            EditBox edit = sender as EditBox;
            int index1 = edit.Name.IndexOf("R");
            int index2 = edit.Name.IndexOf("C");
            int row = int.Parse(edit.Name.Substring(index1 + 1, index2 - index1 - 1));
            int column = int.Parse(edit.Name.Substring(index2 + 1));
            // No rounding is applied, e.g. amount 50000 at a shown rate of 0.1 gives 50000 × 0.1 /
            // 100 = 50.
            this.EditBox(row, 3).Value = this.EditBox(row, 1).Value * this.EditBox(row, 2).Value / new decimal(100);
            this.jeChanged = false;
        }

        private bool ValidateSE(int row)
        {
            // The tolerance is inclusive: a tax exactly 100 away from amount × rate still passes.
            return Math.Abs(this.EditBox(row, 3).Value - (this.EditBox(row, 1).Value * this.EditBox(row, 2).Value / new decimal(100))) <= new decimal(100);
        }

        private void UserControlSB055_Validating
        (object sender, System.ComponentModel.CancelEventArgs e)
        {
            EditBox edit = sender as EditBox;
            int index1 = edit.Name.IndexOf("R");
            int index2 = edit.Name.IndexOf("C");
            // The row comes from the box name built in the constructor.
            int row = int.Parse(edit.Name.Substring(index1 + 1, index2 - index1 - 1));
            int column = int.Parse(edit.Name.Substring(index2 + 1));
            if (!this.ValidateSE(row))
            {
                MessageBox.Show(this, "修改幅度不能超过100元！", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps focus in the tax box until its value is back within tolerance.
                e.Cancel = true;
            }
        }

        private void UserControlSB055_TextChanged(object sender, EventArgs e)
        {
            this.jeChanged = true;
            this.Modified = true;
        }
        #endregion

        public override Point CALocation
        {
            // A fixed position for the CA signature, independent of the grid layout.
            get { return new Point(16, 210); }
        }

        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }

        protected override string XSLKey
        {
            get
            {
                return this.NsrEnvironment.SBXMDM;
            }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns the first signature entry of the Yhs data, or null when there is no Yhs,
                // CASign or entry.
                if ((this.ZenmetorData is Yhs) && (this.ZenmetorData as Yhs).CASign != null
            && (this.ZenmetorData as Yhs).CASign.BDList != null && (this.ZenmetorData as Yhs).CASign.BDList.Length > 0)
                    return (this.ZenmetorData as Yhs).CASign.BDList[0];
                return null;
            }
        }

        private void SetCAModifiedState()
        {
            // Greys the current signature text before hiding it, because any change makes it
            // stale.
            this.labelCASignContent.ForeColor = Color.Gray;
            this.HideCA();
        }

        private void dateTimePickerSSQZ_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both date pickers and every tax box. It only marks the declaration as
            // modified.
            Modified = true;
        }


    }
}
