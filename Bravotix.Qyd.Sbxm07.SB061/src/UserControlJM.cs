/*
 * Builds and keeps the 本期减（免）税额计算表 (FB075) page of the oil consumption tax return: one column for
 * each product code, with rows for the rate, the exempt quantity and the exempt tax, plus a
 * read-only total. LoadZenmetorControl runs the reload in a fixed order: it removes the old
 * columns, rebuilds codeList, then creates and fills the columns and shows the period. Entering a
 * quantity recomputes that column's tax. Each tax change recomputes the total, and a changed total
 * raises the inter-table event once loading is done. FormSB061 then reads JM into the main table's
 * reduced tax. Save writes one FB075 row per column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB061;

namespace Bravotix.Qyd.Sbxm07.SB061
{
	/// <summary>
	/// Columns 1 to 7 are always on the panel, and columns beyond them exist only while codeList is
	/// that long. Column n is found by the two-digit suffixes in its control names.
	/// </summary>
	public class UserControlJM : UserControlSBXMBase
	{
        private Label label8;
        private Label label6;
        private Label labelSSQ;
        private Label label10;
        private Label label3;
        private Label labelhead;
        private Bravotix.Qyd.Print.ControlRowColumn label12;
        private Label label5;
        private Label label4;
        private Label label41;
        private Label labelSumColumn;
        private Label labelSum2;
        private Label labelSum1;
        private Bravotix.Qyd.Forms.EditBox editBoxSum;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private Label labelNSRSBH;
        private Label labelNSRMC;
        private Label labelTBRQ;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private static UserControlJM instance = null;
        /// <summary>
        /// Product codes in column order: index c-1 belongs to column c. ClearCodeList relies on
        /// the old count to know which columns to blank or remove, so the list must stay unchanged
        /// until that call.
        /// </summary>
        private ArrayList codeList = new ArrayList();
        /// <summary>
        /// Pixel width of each product column. It also sets how much the control grows for each
        /// extra column.
        /// </summary>
        private int colWidth = 104;
        /// <summary>
        /// Set only for row-2 quantity boxes by their Enter and Leave handlers, so it is null
        /// whenever no quantity box has focus.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox currentEditBox = null;
        /// <summary>
        /// Columns that always exist. The control's base width of 1096 fits exactly this many.
        /// </summary>
        private int minColumns = 7;
        /// <summary>
        /// Stops each row-3 change from triggering a full re-sum during bulk updates. ClearCodeList
        /// sets it and leaves it true, and LoadControlData turns it off again, so the two must run
        /// in that order.
        /// </summary>
        private bool suspendCalculateSum = false;

        /// <summary>
        /// The fixed columns are built right after the designer layout. This means columns 1 to 7
        /// exist before any load looks them up by name.
        /// </summary>
        public UserControlJM()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
            CreateControls(); 
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)	components.Dispose();
			base.Dispose( disposing );
		}
        #region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.labelTBRQ = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelhead = new System.Windows.Forms.Label();
            this.label12 = new Bravotix.Qyd.Print.ControlRowColumn();
            this.label41 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelSumColumn = new System.Windows.Forms.Label();
            this.labelSum1 = new System.Windows.Forms.Label();
            this.labelSum2 = new System.Windows.Forms.Label();
            this.editBoxSum = new Bravotix.Qyd.Forms.EditBox();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.editBoxSum);
            this.panelContent.Controls.Add(this.labelSum2);
            this.panelContent.Controls.Add(this.labelSum1);
            this.panelContent.Controls.Add(this.labelSumColumn);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label41);
            this.panelContent.Controls.Add(this.labelTBRQ);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.labelSSQ);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.label10);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.labelhead);
            this.panelContent.Controls.Add(this.label12);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1072, 370);
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTBRQ.Location = new System.Drawing.Point(98, 107);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(111, 18);
            this.labelTBRQ.TabIndex = 2224;
            this.labelTBRQ.Text = "    年   月   日";
            this.labelTBRQ.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(20, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 18);
            this.label8.TabIndex = 2223;
            this.label8.Text = "填表日期 ：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.Location = new System.Drawing.Point(160, 64);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(608, 23);
            this.labelNSRMC.TabIndex = 2312;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(20, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 16);
            this.label6.TabIndex = 2221;
            this.label6.Text = "纳税人名称(公章)：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSSQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSSQ.Location = new System.Drawing.Point(0, 40);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(1072, 16);
            this.labelSSQ.TabIndex = 2217;
            this.labelSSQ.Text = "税款所属期：";
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNSRSBH.Location = new System.Drawing.Point(122, 86);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(189, 16);
            this.labelNSRSBH.TabIndex = 2216;
            this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(20, 133);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(264, 16);
            this.label10.TabIndex = 2214;
            this.label10.Text = "计量单位：升；  金额单位：元(列至角分)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(20, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 2215;
            this.label3.Text = "纳税人识别号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelhead
            // 
            this.labelhead.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelhead.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelhead.Location = new System.Drawing.Point(0, 0);
            this.labelhead.Name = "labelhead";
            this.labelhead.Size = new System.Drawing.Size(1072, 40);
            this.labelhead.TabIndex = 2213;
            this.labelhead.Text = "本期减（免）税额计算表";
            this.labelhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.ColumnCaption = "应税消费品名称";
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(17, 157);
            this.label12.Name = "label12";
            this.label12.RowCaption = "项    目";
            this.label12.Size = new System.Drawing.Size(207, 69);
            this.label12.TabIndex = 2225;
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Location = new System.Drawing.Point(17, 226);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(207, 23);
            this.label41.TabIndex = 2303;
            this.label41.Text = "适用税率(元/升)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(17, 249);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 23);
            this.label4.TabIndex = 2304;
            this.label4.Text = "本期减（免）数量";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(17, 272);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(207, 23);
            this.label5.TabIndex = 2305;
            this.label5.Text = "本期减（免）税额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSumColumn
            // 
            this.labelSumColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSumColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSumColumn.Location = new System.Drawing.Point(952, 157);
            this.labelSumColumn.Name = "labelSumColumn";
            this.labelSumColumn.Size = new System.Drawing.Size(104, 69);
            this.labelSumColumn.TabIndex = 2306;
            this.labelSumColumn.Text = "合计";
            this.labelSumColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSum1
            // 
            this.labelSum1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSum1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSum1.Location = new System.Drawing.Point(952, 226);
            this.labelSum1.Name = "labelSum1";
            this.labelSum1.Size = new System.Drawing.Size(104, 23);
            this.labelSum1.TabIndex = 2307;
            this.labelSum1.Text = "——";
            this.labelSum1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSum2
            // 
            this.labelSum2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSum2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSum2.Location = new System.Drawing.Point(952, 249);
            this.labelSum2.Name = "labelSum2";
            this.labelSum2.Size = new System.Drawing.Size(104, 23);
            this.labelSum2.TabIndex = 2308;
            this.labelSum2.Text = "——";
            this.labelSum2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editBoxSum
            // 
            this.editBoxSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editBoxSum.AutoSize = false;
            this.editBoxSum.EditFormat = "";
            this.editBoxSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxSum.IsModified = false;
            this.editBoxSum.KeyUpDownIndex = 2;
            this.editBoxSum.Location = new System.Drawing.Point(952, 272);
            this.editBoxSum.Name = "editBoxSum";
            this.editBoxSum.ReadOnly = true;
            this.editBoxSum.Size = new System.Drawing.Size(104, 23);
            this.editBoxSum.TabIndex = 2309;
            this.editBoxSum.TextChanged += new System.EventHandler(this.editBoxSum_TextChanged);
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(224, 295);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(832, 48);
            this.labelCASignContent.TabIndex = 2311;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(17, 295);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(207, 48);
            this.labelCASignTitle.TabIndex = 2310;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlJM
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlJM";
            this.Size = new System.Drawing.Size(1096, 396);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// There is one shared panel for the process, and it is created on first use.
        /// </summary>
        public static UserControlJM Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlJM();
                return instance;
            }
        }
        
        /// <summary>
        /// Rates, names and saved rows all come through this cast. It is null if the parent's
        /// Helper is not an SB061Helper.
        /// </summary>
        private SB061Helper helper
        {
            get { return ParentSbxmBase.Helper as SB061Helper; }
        }

        #region 报表相关私有函数
        /// <summary>
        /// Appends to codeList and never clears it, so ClearCodeList must run first. In the Input
        /// folder, a code is kept only if it is not type 6 and has a non-empty rate, which also
        /// means the later decimal.Parse gets a value. In other folders ZenmetorData must be an
        /// XfsCPYSB with a Body.
        /// </summary>
        private void LoadCodeList()
        {
            int type;
            string sRate;
            if (NsrEnvironment.CurFolder == FolderType.Input)
            {
                foreach (string code in SB061Helper.CodeList)
                {
                    type = SB061Helper.GetCodeType(code);
                    // Codes of type 6 are never listed on this schedule.
                    if (type == 6)
                        continue;
                    sRate = helper.GetRate(code, ZenmetorData);
                    if (sRate.Length == 0)
                        continue; //取不到适用税率，说明是不存在的
                    this.codeList.Add(code); //其他所有应税消费品报告
                }
            }
            else
            {
                XfsCPYSB zenmetor = ZenmetorData as XfsCPYSB;
                // Outside the Input folder, the columns come only from rows already saved in
                // FB075, so there may be no columns at all.
                if (zenmetor.Body.DataFB075 != null && zenmetor.Body.DataFB075.DataRows.Length > 0)
                    foreach (FB075Row row in zenmetor.Body.DataFB075.DataRows)
                        this.codeList.Add(row.ZSPMDM);
            }
        }

        private void RefreshWidth()
        {
            if (this.codeList.Count <= minColumns)
            {
                this.Width = 1096;
                labelCASignContent.Width = 832;
            }
            else
            {
                // Each column beyond the seven fixed ones adds colWidth. With 9 codes the width is
                // 1096 + 2 * 104 = 1304, and the signature label is widened by the same amount.
                this.Width = 1096 + (this.codeList.Count - minColumns) * colWidth;
                labelCASignContent.Width = 832 + (this.codeList.Count - minColumns) * colWidth;

            }
        }

        /// <summary>
        /// Places column col at x = 224 + (col-1)*104. Column 3, for example, starts at 432, with
        /// the header at y 157 and boxes at y 226, 249 and 272. Every box starts read-only, and
        /// only the tax row listens for text changes and only the quantity row tracks focus.
        /// </summary>
        private void CreateControl(int col)
        {
            const int rowHeight = 23;
            const int left = 224;
            const int top1 = 157;
            const int top2 = 226;
            Label label = new Label();
            label.Size = new Size(this.colWidth, 69);
            label.Location = new Point(left + (col - 1) * this.colWidth, top1);
            label.BorderStyle = BorderStyle.FixedSingle;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Name = "labelC" + col.ToString("00");
            this.panelContent.Controls.Add(label);
            for (int r = 1; r <= 3; r++)
            {
                Bravotix.Qyd.Forms.EditBox box = new Bravotix.Qyd.Forms.EditBox();
                // This name pattern is relied on by GetColumn and by the name lookups in
                // LoadControlData and ClearCodeList. Keep both numbers two digits wide.
                box.Name = "editBoxR" + r.ToString("00") + "C" + col.ToString("00");
                box.AutoSize = false;
                box.ReadOnly = true;
                box.Location = new Point(left + (col - 1) * this.colWidth, top2 + (r - 1) * rowHeight);
                box.Size = new Size(this.colWidth, rowHeight);
                if (r == 3)
                    box.TextChanged += new System.EventHandler(this.editBox_TextChanged);
                if (r == 2)
                {
                    box.Enter += new System.EventHandler(this.editBox_Enter);
                    box.Leave += new System.EventHandler(this.editBox_Leave);
                }
                this.panelContent.Controls.Add(box);
            }
        }

        /// <summary>
        /// For each code this fills the header, the rate and the saved values, and it unlocks
        /// quantities in the Input folder. Widths and the taxpayer head follow, and the total is
        /// summed once at the end. Each rate string must parse as a decimal.
        /// </summary>
        private void LoadControlData()
        {
            //这个函数要设计在两次使用中
            this.suspendCalculateSum = true;
            for (int c = 1; c <= codeList.Count; c++)
            {
                // Only columns 1 to minColumns are created in the constructor. Any column beyond
                // them is built here, and ClearCodeList removes it on the next load.
                if (c > minColumns)
                    CreateControl(c);
                string code = codeList[c - 1] as string;
                string sRate = helper.GetRate(code, this.ZenmetorData); //适用税率
                decimal rate = decimal.Parse(sRate);
                Label label = FindControlByName("labelC" + c.ToString("00")) as Label;
                string name = helper.GetName(code, this.ZenmetorData);
                // A name such as "A(B)" becomes "A", a line break, then "(B)". A name starting
                // with "(" has pos 0 and is left whole.
                int pos = name.IndexOf('(');
                // The name is split before "(" so that a long product name wraps onto two lines
                // within the 69-pixel header.
                if (pos > 0)
                    name = name.Substring(0, pos) + "\r\n" + name.Substring(pos);
                label.Text = name;
                Bravotix.Qyd.Forms.EditBox box = FindControlByName("editBoxR01C" + c.ToString("00")) as Bravotix.Qyd.Forms.EditBox;
                box.Value = rate;
                box = FindControlByName("editBoxR02C" + c.ToString("00")) as Bravotix.Qyd.Forms.EditBox;
                // The quantity box becomes editable only in the Input folder. The ReadOnly check
                // keeps Validated from being hooked twice when the control is loaded again.
                if (box.ReadOnly == true && NsrEnvironment.CurFolder == FolderType.Input)
                {
                    box.ReadOnly = false;
                    box.Validated += new EventHandler(this.editBox_Validated);
                }
                // With no return loaded, dataRow is null and the column shows zero quantity and
                // zero tax.
                FB075Row dataRow = this.ZenmetorData == null ? null : helper.GetFB075Row(this.ZenmetorData as XfsCPYSB, code);
                LoadDataRow(c, dataRow, rate);
            }
            RefreshWidth();
            // In the Inter folder the head comes from the saved return, whose Head and SBRQ must
            // be present. In all other folders it comes from the current taxpayer and today's
            // date.
            if (NsrEnvironment.CurFolder == FolderType.Inter)
            {
                labelNSRMC.Text = (this.ZenmetorData as XfsCPYSB).Head.NSRMC;
                labelNSRSBH.Text = (this.ZenmetorData as XfsCPYSB).Head.NSRSBH;
                // SBRQ must begin with eight digits in yyyyMMdd form, or ParseExact throws.
                labelTBRQ.Text = DateTime.ParseExact((this.ZenmetorData as XfsCPYSB).Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年M月d日");
            }
            else
            {
                labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
                labelNSRMC.Text = NsrBasicInfor.Nsrmc;
                labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
            }
            this.suspendCalculateSum = false;
            this.CalculateSum();
        }

        private void CreateControls()
        {
            for (int c = 1; c <= minColumns; c++)
                CreateControl(c);
        }

        private void LoadDataRow(int col, FB075Row dataRow, decimal rate)
        {
            Bravotix.Qyd.Forms.EditBox eSL = FindControl(2, col);
            Bravotix.Qyd.Forms.EditBox eSE = FindControl(3, col);
            // BQJMSL must parse as a decimal. For example, quantity 1000 at rate 1.52 gives
            // ReportHelper.Round(1520.00) as the tax outside the Inter folder.
            decimal cTXSL = dataRow == null ? 0 : decimal.Parse(dataRow.BQJMSL);
            // In the Inter folder the saved exempt tax is shown as stored. Otherwise it is
            // recomputed as rounded quantity times rate.
            decimal cTXSE = dataRow == null ? 0 : (NsrEnvironment.CurFolder == FolderType.Inter ?
                decimal.Parse(dataRow.BQJMSE) : ReportHelper.Round(cTXSL * rate));
            SetEditorValue(eSL, cTXSL);
            SetEditorValue(eSE, cTXSE);
        }

        private void ClearDataRow(int col)
        {
            Bravotix.Qyd.Forms.EditBox eRow1 = FindControl(2, col);
            Bravotix.Qyd.Forms.EditBox eRow2 = FindControl(3, col);
        }

        private bool ReadOnlyRow(int row)
        {
            return row == 1 || row == 3;
        }

        private void ClearCodeList()
        {
            //All删光
            this.suspendCalculateSum = true;
            // Loops over the previous codeList. Fixed columns are blanked and relocked, with
            // Validated unhooked so a later load can hook it again exactly once. Extra columns are
            // removed from the panel instead.
            for (int c = 1; c <= this.codeList.Count; c++)
            {
                if (c <= minColumns)
                {
                    FindControlByName("labelC" + c.ToString("00")).Text = "";
                    for (int r = 1; r <= 3; r++)
                        FindControl(r, c).Text = "";
                    Bravotix.Qyd.Forms.EditBox box = FindControlByName("editBoxR02C" + c.ToString("00")) as Bravotix.Qyd.Forms.EditBox;
                    if (box.ReadOnly == false)
                    {
                        box.ReadOnly = true;
                        box.Validated -= new System.EventHandler(this.editBox_Validated);
                    }
                }
                else
                {
                    this.panelContent.Controls.Remove(FindControlByName("labelC" + c.ToString("00")));
                    for (int r = 1; r <= 3; r++)
                        this.panelContent.Controls.Remove(FindControl(r, c));
                }
            }
            this.codeList.Clear();
        }
        #endregion

        /// <summary>
        /// Left empty: this page loads only through LoadZenmetorControl, so a form that calls only
        /// LoadZenmetorData does not refresh it.
        /// </summary>
        public override void LoadZenmetorData()
        {
        }

        public override void LoadZenmetorControl()
        {
            // Setting this to false keeps editBoxSum_TextChanged from raising the inter-table
            // calculation while the data is reloading.
            ZenmetorControlLoaded = false;
            base.LoadZenmetorControl();
            // The order matters. Old columns are cleared using the previous codeList, then the
            // list is rebuilt, and only after that are controls created and filled.
            this.ClearCodeList();
            this.LoadCodeList();
            this.LoadControlData();
            this.LoadSSQ();
            base.SetEditControlBackColor();
            ZenmetorControlLoaded = true;

        }

        private void LoadSSQ()
        {
            // The period always starts on 1 January of the start year. Only the year is taken from
            // SSQS.
            labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年1月1日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
        }

        /// <summary>
        /// Sender must be an XfsCPYSB with a Body. The head takes FBDM from NsrEnvironment.SBXMDM
        /// and leaves SKSSQ empty, and each row stores the rate, tax and quantity as the boxes'
        /// decimal values in text form.
        /// </summary>
        public override void Save(object sender)
        {
            XfsCPYSB zenmetor = sender as XfsCPYSB;
            zenmetor.Body.DataFB075 = new FB075();
            zenmetor.Body.DataFB075.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            zenmetor.Body.DataFB075.DataHead.FBDM = NsrEnvironment.SBXMDM;
            zenmetor.Body.DataFB075.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
            zenmetor.Body.DataFB075.DataHead.SKSSQ = "";
            zenmetor.Body.DataFB075.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            // One row is written for each listed code, in column order. Any existing FB075 data on
            // the return is replaced.
            zenmetor.Body.DataFB075.DataRows = new FB075Row[this.codeList.Count];
            for (int c = 1; c <= this.codeList.Count; c++)
            {
                FB075Row row = new FB075Row();
                row.SYSL = FindControl(1, c).Value.ToString();
                row.BQJMSE = FindControl(3, c).Value.ToString();
                row.BQJMSL = FindControl(2, c).Value.ToString();
                row.ZSPMDM = codeList[c - 1] as System.String;
                zenmetor.Body.DataFB075.DataRows[c - 1] = row;
            }
        }

        public override string Title
        {
            get	{ return "本期减（免）税额计算表"; }
        }

        #region 电子签名相关
        /// <summary>
        /// The label where the signature string of this table is shown.
        /// </summary>
        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }
        public override Point CALocation
        {
            get { return new Point(10, 2); }
        }
        /// <summary>
        /// Also used as the BDID the signature entry must carry, so the two stay in step.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB075"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // This returns the signature entry whose BDID is "FB075". If there is no signature
                // list or no entry matches, it returns null.
                if (this.ZenmetorData is XfsCPYSB &&
                    (this.ZenmetorData as XfsCPYSB).CASign != null &&
                    (this.ZenmetorData as XfsCPYSB).CASign.BDList != null &&
                    (this.ZenmetorData as XfsCPYSB).CASign.BDList.Length > 0)
                {
                    foreach (CASignItem item in (this.ZenmetorData as XfsCPYSB).CASign.BDList)
                        if (item.BDID == XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The control given as the page's signature refresh target, here the taxpayer-name
        /// caption.
        /// </summary>
        protected override Control caRefreshControl
        {
            get { return label6; }
        }
        #endregion

        #region 计算及事件响应方法
        /// <summary>
        /// Reads the two digits after "editBoxRxxC". For "editBoxR02C05", characters 11 and 12 are
        /// "05", giving column 5. Any name not in this pattern throws.
        /// </summary>
        private int GetColumn(string controlName)
        {
            return int.Parse(controlName.Substring(11, 2));
        }

        /// <summary>
        /// Hooked only on row-2 boxes in the Input folder. The new tax then changes row 3, whose
        /// TextChanged re-sums the total.
        /// </summary>
        private void editBox_Validated(object sender, System.EventArgs e)
        {
            Bravotix.Qyd.Forms.EditBox box = sender as Bravotix.Qyd.Forms.EditBox;
            int col = this.GetColumn(box.Name);
            // The exempt tax is the rate in row 1 times the quantity entered in row 2, rounded by
            // ReportHelper.Round.
            decimal v1 = FindControl(1, col).Value;
            SetEditorValue(FindControl(3, col), ReportHelper.Round(v1 * box.Value));
        }

        /// <summary>
        /// Adds row 3 of the listed columns only. With 3 codes, fixed columns 4 to 7 are blank and
        /// are not counted.
        /// </summary>
        private void CalculateSum()
        {
            decimal sum = 0;
            for (int c = 1; c <= this.codeList.Count; c++)
                sum += FindControl(3, c).Value;
            SetEditorValue(this.editBoxSum, sum);
        }

        /// <summary>
        /// Hooked only on row-3 boxes.
        /// </summary>
        private void editBox_TextChanged(object sender, System.EventArgs e)
        {
            // The total is not recalculated while the columns are being loaded.
            if (this.suspendCalculateSum)
                return;
            CalculateSum();
        }

        private void editBoxSum_TextChanged(object sender, System.EventArgs e)
        {
            // Other tables are notified of a changed total only once loading has finished.
            if (ZenmetorControlLoaded)
                TrigInterCalculationEvent();
        }
        //供《消费税纳税申报表（B类）》选取的属性
        public decimal JM
        {
            // FormSB061 passes this total to UserControlCpyXfs.SetDeduction each time this page
            // raises its inter-table event.
            get { return this.editBoxSum.Value; }
        }
        #endregion

        public override void PostEditor()
        {
            // This applies a pending edit in the focused quantity box, which has not been
            // validated yet, so its tax is current before the data is used.
            if (this.currentEditBox != null &&
                this.currentEditBox.ReadOnly == false)
                this.editBox_Validated(this.currentEditBox, null);
        }

        /// <summary>
        /// Hooked only on row-2 quantity boxes, so PostEditor never revalidates a rate or tax box.
        /// </summary>
        private void editBox_Enter(object sender, System.EventArgs e)
        {
            this.currentEditBox = sender as Bravotix.Qyd.Forms.EditBox;
        }

        /// <summary>
        /// Clearing on Leave means PostEditor has nothing to apply once focus has moved off the
        /// quantity boxes.
        /// </summary>
        private void editBox_Leave(object sender, System.EventArgs e)
        {
            this.currentEditBox = null;
        }
	}
}
