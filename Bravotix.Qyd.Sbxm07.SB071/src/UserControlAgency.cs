/*
 * Shows a two-column entry grid for the form keyed FB079, loads it from an SB071 document, saves
 * it back, and recalculates derived cells as values change. Each load clears and rebuilds the
 * column labels and edit boxes, sets which rows are editable from the current folder, then fills
 * the boxes from the helper's stored rows or with zeros. Edits to rows 2 to 5 run
 * editBox_Validated, which fills row 6 and then rows 7 and 8 through CalculateIndicativeTax,
 * CalculateTax and CalculateDeduction. Save writes one row object per column from the boxes. Cells
 * are addressed by row and column through the base class's FindControl.
 */
namespace Bravotix.Qyd.Sbxm07.SB071
{
    using Bravotix.Qyd;
    using Bravotix.Qyd.Data;
    using Bravotix.Qyd.Data.Zenmetor07;
    using Bravotix.Qyd.Forms;
    using Bravotix.Qyd.Print;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Callers get one shared instance through Instance; it overrides the base class's loading,
    /// saving, signature-label and scaling hooks.
    /// </summary>
    public class UserControlAgency : UserControlSBXMBase
    {
        /// <summary>
        /// Width in pixels of each value column, 236; CreateControls puts column n at x = 231 + (n
        /// - 1) × 236, so column 2 spans 467 to 703.
        /// </summary>
        private int colWidth = 0xec;
        private Container components = null;
        private static UserControlAgency instance = null;
        private Label label1;
        private Label label10;
        private Label label11;
        private ControlRowColumn label12;
        private Label label2;
        private Label label26;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private Label labelNSRMC;
        private Label labelNSRSBH;
        private Label labelSSQ;
        private Label labelTBRQ;

        public UserControlAgency()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Writes rate × (row 3 × row 2) + row 6 × rate into row 8, and skips column 1. Example
        /// with rate 0.04, row 2 = 10, row 3 = 5 and row 6 = 100: 0.04 × 50 + 100 × 0.04 = 2 + 4 =
        /// 6, then rounded by SbxmBase.Round.
        /// </summary>
        private void CalculateDeduction(int row, int col)
        {
            if (col != 1)
            {
                decimal num = base.FindControl(1, col).Value;
                decimal quantity = base.FindControl(2, col).Value;
                decimal num3 = base.FindControl(3, col).Value;
                decimal price = base.FindControl(6, col).Value;
                decimal num5 = ((num3 * quantity) * num) + (price * num);
                base.SetEditorValue(base.FindControl(8, col), SbxmBase.Round(num5));
            }
        }

        /// <summary>
        /// Row 6 = (row 4 + row 5) / (1 - row 1) for either column. With row 4 = 90, row 5 = 6 and
        /// rate 0.04: 96 / 0.96 = 100. Row 1 is seeded with 0.04 and stays read-only, so the
        /// divisor is 0.96.
        /// </summary>
        private void CalculateIndicativeTax(int row, int col)
        {
            decimal num = base.FindControl(1, col).Value;
            decimal num2 = base.FindControl(4, col).Value;
            decimal num3 = base.FindControl(5, col).Value;
            base.SetEditorValue(base.FindControl(6, col), SbxmBase.Round(((num2 + num3) / (1M - num))));
        }

        /// <summary>
        /// Same formula as CalculateDeduction, written to row 7 and skipped for column 2. Tax
        /// therefore lands only in column 1 and deduction only in column 2, and the other column's
        /// cell keeps its loaded value.
        /// </summary>
        private void CalculateTax(int row, int col)
        {
            if (col != 2)
            {
                decimal num = base.FindControl(1, col).Value;
                decimal quantity = base.FindControl(2, col).Value;
                decimal num3 = base.FindControl(3, col).Value;
                decimal price = base.FindControl(6, col).Value;
                decimal num5 = ((num3 * quantity) * num) + (price * num);
                base.SetEditorValue(base.FindControl(7, col), SbxmBase.Round(num5));
            }
        }

        /// <summary>
        /// Removes the column header labels and all 16 boxes from panelContent, using the names
        /// CreateControls gives them. The row and column ranges here must match CreateControls.
        /// </summary>
        private void ClearCodeList()
        {
            for (int i = 1; i <= 2; i++)
            {
                base.panelContent.Controls.Remove(base.FindControlByName("labelC" + i.ToString("00")));
                for (int j = 1; j <= 8; j++)
                {
                    base.panelContent.Controls.Remove(base.FindControl(j, i));
                }
            }
        }

        /// <summary>
        /// Builds one header label and 8 stacked boxes for each of the 2 columns, aligned with the
        /// captions from InitializeComponent. x 231 = 24 + 207, the right edge of the caption
        /// column. y 136 and height 69 match label12. Boxes start at y 205 and step by 23, so row 8
        /// sits at 205 + 7 × 23 = 366, the same y as label11.
        /// </summary>
        private void CreateControls()
        {
            int height = 0x17;
            int locx = 0xe7;
            int locy = 0x88;
            int num4 = 0xcd;
            int num5 = 0x45;
            // Runs once (i = 0), so num7 equals j, the column number 1 or 2.
            for (int i = 0; i < 1; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    int num7 = (i * 2) + j;
                    Label label = new Label
                    {
                        Size = new Size(this.colWidth, num5),
                        Location = new Point(locx + ((num7 - 1) * this.colWidth), locy),
                        BorderStyle = BorderStyle.FixedSingle,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Name = "labelC" + num7.ToString("00"),
                        Text = (j == 1) ? "非减(免)税电池" : "减(免)税电池"
                    };
                    base.panelContent.Controls.Add(label);
                    for (int k = 1; k <= 8; k++)
                    {
                        // The name carries the row and column as two digits each, for example
                        // editBoxR06C02 for row 6 of column 2. editBox_Validated reads them back
                        // through GetRowByControlName and GetColumnByControlName.
                        EditBox control = new EditBox
                        {
                            Name = "editBoxR" + k.ToString("00") + "C" + num7.ToString("00"),
                            AutoSize = false,
                            Location = new Point(locx + ((num7 - 1) * this.colWidth), num4 + ((k - 1) * height)),
                            Size = new Size(this.colWidth, height)
                        };
                        // Row 1, the rate, is set only here; LoadControlData never writes it, so
                        // both columns start each load at 0.04.
                        if (k == 1)
                        {
                            control.Value = 0.04M;
                        }
                        // Rows 1 and 6 to 8 are read-only. Rows 2 to 5 take input and stay
                        // editable unless SetReadOnly locks them.
                        control.ReadOnly = this.ReadOnlyRow(k);
                        if (!control.ReadOnly)
                        {
                            control.Validated += new EventHandler(this.editBox_Validated);
                        }
                        else
                        {
                            // Read-only boxes recalculate on TextChanged. When row 6 is updated,
                            // this triggers the row-7 and row-8 calculations through
                            // editBox_Validated. Rows 7 and 8 also fire the handler, but it
                            // matches no branch for them.
                            control.TextChanged += new EventHandler(this.editBox_Validated);
                        }
                        base.panelContent.Controls.Add(control);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Recalculation order matters. A change in row 4 or 5 rewrites row 6, and the TextChanged
        /// hook on row 6 then recomputes rows 7 and 8. A change in row 2 or 3 recomputes rows 7
        /// and 8 directly.
        /// </summary>
        private void editBox_Validated(object sender, EventArgs e)
        {
            // The sender is a box made by CreateControls, so its row and column come from its
            // name.
            string name = (sender as Control).Name;
            int rowByControlName = base.GetRowByControlName(name);
            int columnByControlName = base.GetColumnByControlName(name);
            if ((rowByControlName == 4) || (rowByControlName == 5))
            {
                this.CalculateIndicativeTax(rowByControlName, columnByControlName);
            }
            if (((rowByControlName == 6) || (rowByControlName == 2)) || (rowByControlName == 3))
            {
                this.CalculateTax(rowByControlName, columnByControlName);
            }
            // Both calculations run for every column, and each skips the column it does not apply
            // to.
            if (((rowByControlName == 6) || (rowByControlName == 2)) || (rowByControlName == 3))
            {
                this.CalculateDeduction(rowByControlName, columnByControlName);
            }
        }

        /// <summary>
        /// Builds the fixed part of the form: the title, tax-period, taxpayer and date labels
        /// directly on the control, and the row captions and signature labels inside panelContent.
        /// Each row caption is 207 wide and 23 high; they start at y 205 and step by 23, matching
        /// the boxes from CreateControls. The closing SetChildIndex calls set the child order of
        /// panelContent and the top-docked labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new Label();
            this.labelNSRSBH = new Label();
            this.labelTBRQ = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.labelNSRMC = new Label();
            this.labelSSQ = new Label();
            this.label1 = new Label();
            this.label12 = new ControlRowColumn();
            this.label26 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.labelCASignContent = new Label();
            this.labelCASignTitle = new Label();
            base.panelContent.SuspendLayout();
            base.SuspendLayout();
            base.panelContent.Controls.Add(this.labelCASignContent);
            base.panelContent.Controls.Add(this.labelCASignTitle);
            base.panelContent.Controls.Add(this.label11);
            base.panelContent.Controls.Add(this.label10);
            base.panelContent.Controls.Add(this.label9);
            base.panelContent.Controls.Add(this.label7);
            base.panelContent.Controls.Add(this.label6);
            base.panelContent.Controls.Add(this.label5);
            base.panelContent.Controls.Add(this.label4);
            base.panelContent.Controls.Add(this.label26);
            base.panelContent.Controls.Add(this.label12);
            base.panelContent.Name = "panelContent";
            base.panelContent.Size = new Size(720, 0x1ce);
            this.label8.Location = new Point(0x16f, 0x70);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x150, 0x17);
            this.label8.TabIndex = 0x966;
            this.label8.Text = "计量单位：吨                 金额单位：元（列至角分）";
            this.label8.TextAlign = ContentAlignment.TopRight;
            this.labelNSRSBH.Location = new Point(0x1af, 0x58);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new Size(0x110, 0x17);
            this.labelNSRSBH.TabIndex = 0x965;
            this.labelNSRSBH.TextAlign = ContentAlignment.TopRight;
            this.labelTBRQ.Location = new Point(0x68, 0x70);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new Size(0xd8, 0x17);
            this.labelTBRQ.TabIndex = 0x964;
            this.label3.Location = new Point(0x20, 0x70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x48, 0x17);
            this.label3.TabIndex = 0x963;
            this.label3.Text = "填表日期：";
            this.label2.Location = new Point(0x20, 0x58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x80, 0x17);
            this.label2.TabIndex = 0x962;
            this.label2.Text = "纳税人名称（公章）：";
            this.labelNSRMC.Location = new Point(160, 0x58);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new Size(0x108, 0x17);
            this.labelNSRMC.TabIndex = 0x961;
            this.labelSSQ.Dock = DockStyle.Top;
            this.labelSSQ.Location = new Point(8, 0x38);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new Size(720, 0x17);
            this.labelSSQ.TabIndex = 0x960;
            this.labelSSQ.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("宋体", 19f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(720, 0x30);
            this.label1.TabIndex = 0x95f;
            this.label1.Tag = "";
            this.label1.Text = "本期代收代缴税额计算表";
            this.label1.TextAlign = ContentAlignment.BottomCenter;
            this.label12.ColumnCaption = "应税消费品名称";
            this.label12.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label12.Location = new Point(0x18, 0x88);
            this.label12.Name = "label12";
            this.label12.RowCaption = "项    目";
            this.label12.Size = new Size(0xcf, 0x45);
            this.label12.TabIndex = 0x8b2;
            this.label26.BorderStyle = BorderStyle.FixedSingle;
            this.label26.Location = new Point(0x18, 0xcd);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0xcf, 0x17);
            this.label26.TabIndex = 0x8b3;
            this.label26.Text = "适用税率";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Location = new Point(0x18, 0xe4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xcf, 0x17);
            this.label4.TabIndex = 0x8b4;
            this.label4.Text = "受托加工数量";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(0x18, 0xfb);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xcf, 0x17);
            this.label5.TabIndex = 0x8b5;
            this.label5.Text = "同类产品销售价格";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Location = new Point(0x18, 0x112);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xcf, 0x17);
            this.label6.TabIndex = 0x8b6;
            this.label6.Text = "材料成本";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Location = new Point(0x18, 0x129);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xcf, 0x17);
            this.label7.TabIndex = 0x8b7;
            this.label7.Text = "加工费";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Location = new Point(0x18, 320);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0xcf, 0x17);
            this.label9.TabIndex = 0x8b8;
            this.label9.Text = "组成计税价格";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label10.Location = new Point(0x18, 0x157);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0xcf, 0x17);
            this.label10.TabIndex = 0x8b9;
            this.label10.Text = "本期代收代缴税款";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label11.Location = new Point(0x18, 0x16e);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0xcf, 0x17);
            this.label11.TabIndex = 0x8ba;
            this.label11.Text = "本期受托加工减（免）税款";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.labelCASignContent.BorderStyle = BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelCASignContent.Location = new Point(0xe7, 0x185);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new Size(0x1d8, 0x30);
            this.labelCASignContent.TabIndex = 0x94e;
            this.labelCASignContent.TextAlign = ContentAlignment.MiddleLeft;
            this.labelCASignTitle.BorderStyle = BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelCASignTitle.Location = new Point(0x18, 0x185);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new Size(0xcf, 0x30);
            this.labelCASignTitle.TabIndex = 0x94d;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = ContentAlignment.MiddleCenter;
            base.Controls.Add(this.label8);
            base.Controls.Add(this.labelNSRSBH);
            base.Controls.Add(this.labelTBRQ);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.labelNSRMC);
            base.Controls.Add(this.labelSSQ);
            base.Controls.Add(this.label1);
            base.DockPadding.Bottom = 0x12;
            base.DockPadding.Left = 8;
            base.DockPadding.Right = 0x10;
            base.DockPadding.Top = 8;
            base.Name = "UserControlAgency";
            base.Size = new Size(0x2e8, 0x1e8);
            base.Controls.SetChildIndex(base.panelContent, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.labelSSQ, 0);
            base.Controls.SetChildIndex(this.labelNSRMC, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.labelTBRQ, 0);
            base.Controls.SetChildIndex(this.labelNSRSBH, 0);
            base.Controls.SetChildIndex(this.label8, 0);
            base.panelContent.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// ZenmetorControlLoaded stays false while the controls are rebuilt and filled. The base class
        /// can then tell a load from a user edit. The old boxes are cleared before new ones are
        /// created, so their names do not clash in panelContent.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            this.ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            this.ClearCodeList();
            // SetReadOnly must come after CreateControls, because it looks up the new boxes and
            // changes their hooks.
            this.CreateControls();
            this.SetReadOnly();
            base.SetEditControlBackColor();
            // Data is loaded last. Rows 2 to 5 carry only Validated hooks, so writing their values
            // here starts no recalculation.
            this.LoadControlData();
            this.ZenmetorControlLoaded = true;
        }

        private void LoadControlData()
        {
            // The base data must be an SB071. GetAgencyRow gives the stored row for a column
            // number, or null when there is none.
            SB071 zenmetorData = base.ZenmetorData as SB071;
            for (int i = 1; i <= 2; i++)
            {
                ConsumptionAgencyRow agencyRow = this.helper.GetAgencyRow(zenmetorData, i);
                if (agencyRow != null)
                {
                    // decimal.Parse throws on null or non-numeric text. Save writes these strings
                    // with decimal.ToString, so both sides use the current culture.
                    base.FindControl(2, i).Value = decimal.Parse(agencyRow.Quantity);
                    base.FindControl(3, i).Value = decimal.Parse(agencyRow.IndicativePrice);
                    base.FindControl(4, i).Value = decimal.Parse(agencyRow.MaterialCost);
                    base.FindControl(5, i).Value = decimal.Parse(agencyRow.ProcessingCharge);
                    // Row 6 is written before rows 7 and 8. Even if its TextChanged hook
                    // recomputes them, the boxes end with the stored tax and deduction written
                    // next.
                    base.FindControl(6, i).Value = decimal.Parse(agencyRow.Price);
                    base.FindControl(7, i).Value = decimal.Parse(agencyRow.Tax);
                    base.FindControl(8, i).Value = decimal.Parse(agencyRow.Deduction);
                }
                else
                {
                    // With no stored row, rows 2 to 8 are set to zero and row 1 keeps 0.04.
                    for (int j = 2; j <= 8; j++)
                    {
                        base.FindControl(j, i).Value = 0M;
                    }
                }
            }
            // In the result folder the header shows the saved document's taxpayer and date;
            // elsewhere it shows the current taxpayer and today's date.
            if (NsrEnvironment.CurFolder == FolderType.result)
            {
                this.labelNSRMC.Text = (base.ZenmetorData as SB071).Head.NSRMC;
                this.labelNSRSBH.Text = "纳税人识别号：" + (base.ZenmetorData as SB071).Head.NSRSBH;
                // SBRQ must begin with 8 characters in yyyyMMdd form. Substring throws on a
                // shorter string, and ParseExact throws on any other text.
                this.labelTBRQ.Text = DateTime.ParseExact((base.ZenmetorData as SB071).Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年M月d日");
            }
            else
            {
                this.labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
                this.labelNSRMC.Text = NsrBasicInfor.Nsrmc;
                this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
            }
            this.labelSSQ.Text = "税款所属期：" + base.SSQS.ToString("yyyy年M月d日") + " 至 " + base.SSQZ.ToString("yyyy年M月d日");
        }

        /// <summary>
        /// True for row 1, the rate, and for rows 6 to 8, the computed rows; rows 2 to 5 are the
        /// only inputs.
        /// </summary>
        private bool ReadOnlyRow(int row)
        {
            return ((row == 1) || (row >= 6));
        }

        /// <summary>
        /// Locks input rows 2 to 5 in the result folder and unlocks them elsewhere, removing or
        /// adding the Validated hook along with the flag, so a locked box does not recalculate. The
        /// ReadOnly comparison keeps a box that is already in the wanted state from gaining a
        /// second hook. From LoadZenmetorControl the boxes arrive unlocked and hooked, so only
        /// locking changes anything.
        /// </summary>
        private void SetReadOnly()
        {
            bool readOnly = NsrEnvironment.CurFolder == FolderType.result;
            for (int i = 0; i < 1; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    int col = (i * 2) + j;
                    for (int k = 1; k <= 8; k++)
                    {
                        if (this.ReadOnlyRow(k))
                        {
                            continue;
                        }
                        EditBox box = base.FindControl(k, col);
                        if (box.ReadOnly != readOnly)
                        {
                            box.ReadOnly = readOnly;
                            if (readOnly)
                            {
                                box.Validated -= new EventHandler(this.editBox_Validated);
                            }
                            else
                            {
                                box.Validated += new EventHandler(this.editBox_Validated);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the FB079 part of an SB071, creating it if missing and replacing its data head and
        /// rows on every call. sender must be an SB071.
        /// </summary>
        public override void Save(object sender)
        {
            SB071 sb = sender as SB071;
            if (sb.Body.Agency == null)
            {
                sb.Body.Agency = new FB079();
            }
            sb.Body.Agency.DataHead = new FBDataHead();
            sb.Body.Agency.DataHead.FBDM = this.XSLKey;
            sb.Body.Agency.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            sb.Body.Agency.DataHead.SKSSQ = string.Empty;
            sb.Body.Agency.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // Two rows, one per column: row i - 1 gets code i and the eight box values of column
            // i, in row order.
            sb.Body.Agency.Rows = new ConsumptionAgencyRow[2];
            for (int i = 1; i <= sb.Body.Agency.Rows.Length; i++)
            {
                EditBox box = base.FindControl(1, i);
                sb.Body.Agency.Rows[i - 1] = new ConsumptionAgencyRow();
                sb.Body.Agency.Rows[i - 1].Code = i.ToString();
                sb.Body.Agency.Rows[i - 1].Rate = box.Value.ToString();
                sb.Body.Agency.Rows[i - 1].Quantity = base.FindControl(2, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].IndicativePrice = base.FindControl(3, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].MaterialCost = base.FindControl(4, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].ProcessingCharge = base.FindControl(5, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].Price = base.FindControl(6, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].Tax = base.FindControl(7, i).Value.ToString();
                sb.Body.Agency.Rows[i - 1].Deduction = base.FindControl(8, i).Value.ToString();
            }
        }

        /// <summary>
        /// Created on first access; every later call gets the same control, which
        /// LoadZenmetorControl rebuilds on each load.
        /// </summary>
        public static UserControlAgency Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserControlAgency();
                }
                return instance;
            }
        }

        /// <summary>
        /// The parent's helper cast to SB071Helper; the as-cast gives null for any other type.
        /// </summary>
        private SB071Helper helper
        {
            get
            {
                return (base.ParentSbxmBase.Helper as SB071Helper);
            }
        }

        protected override string XslVersion
        {
            get
            {
                return "1.0";
            }
        }

        /// <summary>
        /// Save also writes this key as FBDM in the data head.
        /// </summary>
        protected override string XSLKey
        {
            get
            {
                return "FB079";
            }
        }

        protected override Control caRefreshControl
        {
            get
            {
                return this.label1;
            }
        }

        /// <summary>
        /// labelCASignContent spans both value columns: x 231, width 472 = 2 × 236.
        /// </summary>
        protected override Label caLabel
        {
            get
            {
                return this.labelCASignContent;
            }
        }

        public override string Title
        {
            get
            {
                return "本期代收代缴税额计算表";
            }
        }

        public override Point CALocation
        {
            get
            {
                return new Point(10, 2);
            }
        }

        /// <summary>
        /// Never scaled by a host form: its boxes are made in pixels at each load, also after
        /// the first host form has scaled the one instance the part keeps.
        /// </summary>
        protected override void ScaleCore(float dx, float dy)
        {
        }
    }
}
