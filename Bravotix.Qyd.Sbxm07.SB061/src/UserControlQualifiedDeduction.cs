/*
 * Shows and edits a deduction sheet as a grid. The grid has one column per entry in
 * SB061Helper.QualifiedDeductionType, a read-only total column, and three item rows, which
 * CreateControls adds below the designer layout. When a cell is validated, its row total is
 * recomputed; if that total changes, the grand total in editBoxSum is recomputed, and a change
 * there calls TrigInterCalculationEvent. LoadZenmetorControl fills the header labels and the cells
 * from the return data, locks columns by folder, and then computes the totals. Save writes the
 * editable columns and the grand total back into a fresh DataFB610 section. One shared instance is
 * reached through Instance.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Print;
using Bravotix.Qyd.Data.Zenmetor07.SB061;

namespace Bravotix.Qyd.Sbxm07.SB061
{
	/// <summary>
    /// 本期准予扣除进项税额计算表
	/// </summary>
    public class UserControlQualifiedDeduction : UserControlSBXMBase
	{
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelNSRMC;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label labelSSQ;
        private System.Windows.Forms.Label label1;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private Label label5;
        private Label label4;
        private Label label41;
        private ControlRowColumn labelTopLeft;
        private Label label6;
        private EditBox editBoxSum;

        /// <summary>
        /// Three rows match the item labels label41, label4 and label5. LoadControlData and Save
        /// address rows 1 to 3 directly, so changing this count alone would leave them out of step.
        /// </summary>
        int rowCount = 3;
        /// <summary>
        /// Set by Enter and cleared by Leave, so while not null it is the grid box that has focus.
        /// PostEditor uses it to validate that box.
        /// </summary>
        EditBox currentEditBox = null;
        
		public UserControlQualifiedDeduction()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();
            // Must run after InitializeComponent, because it positions every cell from
            // labelTopLeft and adds it to panelContent, both of which are created there.
            CreateControls();
		}

        /// <summary>
        /// The as-cast yields null when the parent's Helper is of another type, and LoadControlData
        /// and SetReadOnly dereference it without checking.
        /// </summary>
        private SB061Helper helper
        {
            get
            {
                return ParentSbxmBase.Helper as SB061Helper;
            }
        }

        /// <summary>
        /// The total is the column after the last type. With five types this is 6, the column whose
        /// number label reads "6=1+2+3+4+5".
        /// </summary>
        int sumColumnIndex
        {
            get
            {
                return SB061Helper.QualifiedDeductionType.Length+1;
            }
        }

        /// <summary>
        /// Builds the grid at run time: one column per entry in QualifiedDeductionType plus a last
        /// total column, each with a caption label, a number label and rowCount edit boxes. Columns
        /// are 140 wide, placed right of labelTopLeft, so with N types the grid spans (N+1)*140
        /// pixels.
        /// </summary>
        private void CreateControls()
        {
            int columnWidth = 140;
            int rowHeight = 23;

            for (int col = 1; col <= SB061Helper.QualifiedDeductionType.Length + 1; col++)
            {
                // With labelTopLeft at (16,136) and 304x69, Right is 320, so column 1 starts at
                // x=320, column 2 at 460, and so on.
                int x = labelTopLeft.Right + (col - 1) * columnWidth;

                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                // The "labelCnn" name is how FindTitleControl finds this caption later, so the two
                // formats must stay equal.
                label.Name = "labelC" + col.ToString("00");
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleCenter;
                // col is 1-based, so the type value comes from index col-1, and TypeNames is
                // indexed by that value, not by the column.
                label.Text = col == sumColumnIndex ? "合计" : SB061Helper.TypeNames[SB061Helper.QualifiedDeductionType[col - 1]];
                label.Location = new Point(x, labelTopLeft.Top);
                // The caption takes the header height minus one row; the numbering label below
                // fills that last row.
                label.Size = new Size(columnWidth, labelTopLeft.Height-rowHeight);
                this.panelContent.Controls.Add(label);

                label = new System.Windows.Forms.Label();
                label.Text = col == sumColumnIndex ? "6=1+2+3+4+5" : col.ToString();
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Size = new Size(columnWidth,rowHeight);
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Location = new Point(x, labelTopLeft.Bottom - rowHeight);
                this.panelContent.Controls.Add(label);

                for (int row = 1; row <= rowCount; row++)
                {
                    EditBox edit = new EditBox();
                    // Row and column are encoded in the name; editBox_Validated reads the row back
                    // from it, so every box must keep this name.
                    edit.Name = GetDefaultControlName(row, col);
                    edit.AutoSize = false;
                    edit.BorderStyle = BorderStyle.FixedSingle;
                    // Rows land at y=205, 228 and 251, the same tops as the item labels label41,
                    // label4 and label5, so the cells line up with their captions.
                    edit.Location = new Point(x,  labelTopLeft.Bottom + (row - 1) * rowHeight);
                    edit.Size = new Size(columnWidth, rowHeight);
                    // The total column is only computed, so it gets no events and never triggers
                    // recalculation itself.
                    if (col == sumColumnIndex)
                        edit.ReadOnly = true;
                    else
                    {
                        edit.Leave += new EventHandler(editBox_Leave);
                        edit.Enter += new EventHandler(editBox_Enter);
                        edit.Validated += new EventHandler(editBox_Validated);
                    }
                    this.panelContent.Controls.Add(edit);
                }
            }
        }

        private void editBox_Leave(object sender, EventArgs e)
        {
            // Clearing here means PostEditor does nothing once focus has moved to a control
            // outside the grid.
            currentEditBox = null;
        }

        private void editBox_Enter(object sender, EventArgs e)
        {
            currentEditBox = sender as EditBox;
        }

        /// <summary>
        /// Runs validation for the box that still has focus, so a value typed but not yet left is
        /// counted before the data is used.
        /// </summary>
        public override void PostEditor()
        {
            // Read-only boxes are skipped, so locked columns are never recalculated this way. The
            // null EventArgs is fine because editBox_Validated reads only the sender.
            if (currentEditBox != null && !currentEditBox.ReadOnly)
                editBox_Validated(currentEditBox, null);
        }

        /// <summary>
        /// One shared instance per process; it is created on first use and never replaced.
        /// </summary>
        public static UserControlQualifiedDeduction Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserControlQualifiedDeduction();
                }
                return (instance);
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is released here; child controls are
			// disposed through base.Dispose as usual in Windows Forms.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label8 = new System.Windows.Forms.Label();
            this.labelNSRSBH = new System.Windows.Forms.Label();
            this.labelTBRQ = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelNSRMC = new System.Windows.Forms.Label();
            this.labelSSQ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.labelTopLeft = new Bravotix.Qyd.Print.ControlRowColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.editBoxSum = new Bravotix.Qyd.Forms.EditBox();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.editBoxSum);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.label41);
            this.panelContent.Controls.Add(this.labelTopLeft);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.labelNSRSBH);
            this.panelContent.Controls.Add(this.labelTBRQ);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.labelNSRMC);
            this.panelContent.Controls.Add(this.labelSSQ);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1176, 366);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(824, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(336, 23);
            this.label8.TabIndex = 2406;
            this.label8.Text = "计量单位：吨                 金额单位：元（列至角分）";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelNSRSBH
            // 
            this.labelNSRSBH.Location = new System.Drawing.Point(816, 80);
            this.labelNSRSBH.Name = "labelNSRSBH";
            this.labelNSRSBH.Size = new System.Drawing.Size(344, 23);
            this.labelNSRSBH.TabIndex = 2405;
            this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTBRQ
            // 
            this.labelTBRQ.Location = new System.Drawing.Point(88, 104);
            this.labelTBRQ.Name = "labelTBRQ";
            this.labelTBRQ.Size = new System.Drawing.Size(216, 23);
            this.labelTBRQ.TabIndex = 2404;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 23);
            this.label3.TabIndex = 2403;
            this.label3.Text = "填表日期：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 2402;
            this.label2.Text = "纳税人名称（公章）：";
            // 
            // labelNSRMC
            // 
            this.labelNSRMC.Location = new System.Drawing.Point(144, 80);
            this.labelNSRMC.Name = "labelNSRMC";
            this.labelNSRMC.Size = new System.Drawing.Size(424, 23);
            this.labelNSRMC.TabIndex = 2401;
            // 
            // labelSSQ
            // 
            this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSSQ.Location = new System.Drawing.Point(0, 48);
            this.labelSSQ.Name = "labelSSQ";
            this.labelSSQ.Size = new System.Drawing.Size(1176, 23);
            this.labelSSQ.TabIndex = 2400;
            this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1176, 48);
            this.label1.TabIndex = 2399;
            this.label1.Tag = "";
            this.label1.Text = "本期准予扣除税额计算表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(320, 297);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(840, 48);
            this.labelCASignContent.TabIndex = 2412;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(16, 297);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(304, 48);
            this.labelCASignTitle.TabIndex = 2411;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(16, 251);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(304, 23);
            this.label5.TabIndex = 2410;
            this.label5.Text = "3.当期准予扣除的进口应税消费品已纳税款";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(16, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 23);
            this.label4.TabIndex = 2409;
            this.label4.Text = "2.当期准予扣除的外购应税消费品已纳税款";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Location = new System.Drawing.Point(16, 205);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(304, 23);
            this.label41.TabIndex = 2408;
            this.label41.Text = "1.当期准予扣除的委托加工收回应税消费品已纳税款";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTopLeft
            // 
            this.labelTopLeft.ColumnCaption = "应税消费品名称";
            this.labelTopLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTopLeft.Location = new System.Drawing.Point(16, 136);
            this.labelTopLeft.Name = "labelTopLeft";
            this.labelTopLeft.RowCaption = "项    目";
            this.labelTopLeft.Size = new System.Drawing.Size(304, 69);
            this.labelTopLeft.TabIndex = 2407;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(16, 274);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1004, 23);
            this.label6.TabIndex = 2413;
            this.label6.Text = "  本期准予扣除税款合计";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxSum
            // 
            this.editBoxSum.AutoSize = false;
            this.editBoxSum.EditFormat = "";
            this.editBoxSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.editBoxSum.IsModified = false;
            this.editBoxSum.Location = new System.Drawing.Point(1020, 274);
            this.editBoxSum.Name = "editBoxSum";
            this.editBoxSum.ReadOnly = true;
            this.editBoxSum.Size = new System.Drawing.Size(140, 23);
            this.editBoxSum.TabIndex = 2414;
            this.editBoxSum.TabStop = false;
            // 
            // UserControlQualifiedDeduction
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlQualifiedDeduction";
            this.Size = new System.Drawing.Size(1200, 392);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        // 单例
        private static UserControlQualifiedDeduction instance = null;

        // 编辑表格的标题
        public override string Title
        {
            // Same text as the heading in label1.
            get { return "本期准予扣除税额计算表"; }
        }

        /// <summary>
        /// 当某一行的列数据变化时，应立即重新计算该行的合计列。
        /// </summary>
        /// <param name="row">指定计算的行号，序号从1开始</param>
        private void CalculateSum(int row)
        {
            // Adds the type columns 1..N of the given row. For example, cells 100, 50, 0, 0, 0
            // give 150 in the total column. The grand total is redone only when SetEditorValue
            // returns true, so a row whose total did not change sets off no further work.
            decimal sum = 0;
            for (int i = 1; i <= SB061Helper.QualifiedDeductionType.Length; i++)
                sum += FindControl(row, i).Value;
            if (SetEditorValue(this.FindControl(row, sumColumnIndex), sum))
                CalculateSum();
        }

        /// <summary>
        /// 计算合计列和行
        /// </summary>
        private void CalculateSum()
        {
            // The grand total is the sum of the three row totals, so it equals the sum of every
            // type cell on the sheet.
            decimal sum = 0;
            for (int i = 1; i <= rowCount; i++)
                sum += FindControl(i, sumColumnIndex).Value;
            if (SetEditorValue(editBoxSum, sum))
                TrigInterCalculationEvent();
        }

        /// <summary>
        /// 本期准予扣除的税额
        /// </summary>
        public decimal Deduction
        {
            get
            {
                // Read straight from the box, so it is current only after the totals have run;
                // PostEditor first counts a value still being typed.
                return this.editBoxSum.Value;
            }
        }

        /// <summary>
        /// 在编辑框的数值修改后需要对数据的有效性进行验证
        /// </summary>
        private void editBox_Validated(object sender, EventArgs e)
        {
            // The sender must be one of the grid boxes; any other name would give the wrong row.
            string ctlName = (sender as Control).Name;
            // GetRowByControlName decodes the name built by GetDefaultControlName in
            // CreateControls.
            int row = GetRowByControlName(ctlName);
            CalculateSum(row);
        }

        /// <summary>
        /// 装载本页的数据
        /// </summary>
        private void LoadControlData()
        {
            // For a sent return (Local) the header comes from the return data; for one being filled
            // in it comes from the taxpayer record and the current date.
            if (NsrEnvironment.CurFolder == FolderType.Local)
            {// 历史申报
                // ZenmetorData is cast on each use. If it is not an XfsCPYSB, the cast gives null
                // and reading Head throws.
                labelNSRMC.Text =(ZenmetorData as XfsCPYSB).Head.NSRMC;
                labelNSRSBH.Text = "纳税人识别号：" + (ZenmetorData as XfsCPYSB).Head.NSRSBH;
                // SBRQ must begin with eight digits in yyyyMMdd form, otherwise Substring or
                // ParseExact throws.
                labelTBRQ.Text = DateTime.ParseExact((ZenmetorData as XfsCPYSB).Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年M月d日");
          
            }
            else
            {// 本月申报
                labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
                labelNSRMC.Text = NsrBasicInfor.Nsrmc;
                labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
            }

            // SSQS and SSQZ give the start and end of the tax period shown in the header.
            labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日"); 

            for (int i = 1; i <= SB061Helper.QualifiedDeductionType.Length; i++)
            {
                // Rows 1 to 3 map to Refining, Purchase and Import for type i. A missing row or
                // field loads as zero, and a non-numeric field throws at decimal.Parse.
                XfsCPYSBBodyDataFB610DataRowsFB610Row row=helper.GetQualifiedDeduction(ZenmetorData as XfsCPYSB, i);
                if (row != null)
                {
                    if (row.Refining != null)
                        this.FindControl(1, i).Value = decimal.Parse(row.Refining);
                    else
                        this.FindControl(1, i).Value = 0;
                    if (row.Purchase != null)
                        this.FindControl(2, i).Value = decimal.Parse(row.Purchase);
                    else
                        this.FindControl(2, i).Value = 0;
                    if (row.Import != null)
                        this.FindControl(3, i).Value = decimal.Parse(row.Import);
                    else
                        this.FindControl(3, i).Value = 0;
                }
                else
                    this.FindControl(1, i).Value = this.FindControl(2, i).Value = this.FindControl(3, i).Value = 0;
            }

        }

        /// <summary>
        /// 设置控件为只读
        /// </summary>
        private void SetReadOnly()
        {
            // 为合计行和列控件设置是否只读
            for (int i = 1; i <= SB061Helper.QualifiedDeductionType.Length; i++)
            {
                // Stays empty outside the Hold folder, so the caption Tag is then left as it was.
                string code = string.Empty;
                // The Local folder locks every column. The Hold folder opens a column only when
                // the helper returns a non-empty code for its type, and every other folder leaves
                // it editable.
                bool isReadOnly = NsrEnvironment.CurFolder == FolderType.Local;
                if (NsrEnvironment.CurFolder == FolderType.Hold)
                {
                    // Looked up by type value. An empty code both locks the column and is stored
                    // as the caption Tag that Save sends.
                    code = helper.GetQualifiedDeductionCode(SB061Helper.QualifiedDeductionType[i - 1]);
                    isReadOnly = code.Length==0;
                }
                // Handlers are changed only when the read-only state flips, so a repeated load
                // does not add a second Validated handler to the same box.
                if (FindControl(1, i).ReadOnly != isReadOnly)
                {
                    for (int row = 1; row <= rowCount; row++)
                    {
                        EditBox edit = FindControl(row, i);
                        edit.ReadOnly = isReadOnly;
                        if (isReadOnly)
                            edit.Validated -= new EventHandler(editBox_Validated);
                        else
                            edit.Validated += new EventHandler(editBox_Validated);
                    }
                }
                // The Tag on the caption is what Save reads as ZSPMDM for this column.
                if (NsrEnvironment.CurFolder == FolderType.Hold)
                    FindTitleControl(i).Tag=code;
            }
        }

        /// <summary>
        /// Order matters: the data is loaded first, then read-only and colours are set, and totals
        /// are computed last from the loaded values.
        /// </summary>
        public override void LoadZenmetorControl()
        {
            // Runs the base load before this sheet reads ZenmetorData and the environment.
            base.LoadZenmetorControl();

            LoadControlData();
            
            // LoadControlData writes values even into columns that end up locked, so locked
            // columns still show stored data and add to the totals.
            SetReadOnly();

            // 设置控件属性
            SetEditControlBackColor();

            // Each row total may set off the grand total and the cross-sheet event.
            for (int i = 1; i <= rowCount; i++)
                CalculateSum(i);
        }

        private Control FindTitleControl(int col)
        {
            // Builds the same "labelCnn" name that CreateControls gives the caption.
            return FindControlByName("labelC" + col.ToString("00"));
        }

        public override void Save(object sender)
        {
            // The sender is cast with as, so anything other than an XfsCPYSB leaves sb null and
            // the next line throws.
            XfsCPYSB sb = sender as XfsCPYSB;

            // Replaces the whole section on every save, so nothing from an earlier save is kept.
            sb.Body.DataFB610 = new XfsCPYSBBodyDataFB610();
            sb.Body.DataFB610.DataHead = new Bravotix.Qyd.Data.Zenmetor07.FBDataHead();
            // The sheet code matches the value returned by XSLKey.
            sb.Body.DataFB610.DataHead.FBDM = "FB062";
            sb.Body.DataFB610.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            sb.Body.DataFB610.DataHead.SKSSQ = "";
            sb.Body.DataFB610.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

            // 填写子表头
            ArrayList rows = new ArrayList();
            for (int col = 1; col <= SB061Helper.QualifiedDeductionType.Length; col++)
            {
                EditBox ctl = FindControl(1, col);
                // Row 1 stands for the whole column, because SetReadOnly always sets all three
                // rows alike.
                if (ctl.ReadOnly) // 如果控件是只读，表明该行的类型在本页不可选择或编辑，不必上传；
                    continue;
                XfsCPYSBBodyDataFB610DataRowsFB610Row row = new XfsCPYSBBodyDataFB610DataRowsFB610Row();
                // Values are written with decimal.ToString, and LoadControlData reads them back
                // with decimal.Parse; both use the current culture.
                row.Refining = ctl.Value.ToString();
                row.Purchase = FindControl(2, col).Value.ToString();
                row.Import = FindControl(3, col).Value.ToString();
                Control titleControl=FindTitleControl(col);
                // CreateControls never sets a Tag and only SetReadOnly in the Hold folder assigns
                // one, so in other folders this is null.
                row.ZSPMDM = titleControl.Tag as string;
                row.ZSPMMC = titleControl.Text;
                // Every saved row carries the same grand total of the sheet, not a total for its
                // own column.
                row.BQZYKCSEHJ = this.editBoxSum.Value.ToString();
                rows.Add(row);
            }
            // If every column is read-only this writes an empty array, not null.
            sb.Body.DataFB610.DataRows = rows.ToArray(typeof(XfsCPYSBBodyDataFB610DataRowsFB610Row)) as XfsCPYSBBodyDataFB610DataRowsFB610Row[];

            // One empty detail row is written on every save.
            sb.Body.DataFB610.FBKCMX = new XfsCPYSBBodyDataFB610FBKCMXRow[1];
            sb.Body.DataFB610.FBKCMX[0] = new XfsCPYSBBodyDataFB610FBKCMXRow();
        }
        protected override Label caLabel
        {
            get
            {
                // The signature content label, which sits in the box next to the "电子签名串" title.
                return labelCASignContent;
            }
        }

        public override Point CALocation
        {
            get
            {
                // A fixed offset that the base class reads through this override.
                return new Point(10, 2);
            }
        }
        protected override string XSLKey
        {
            get
            {
                // The same code that Save writes into FBDM.
                return "FB062";
            }
        }

        protected override string XslVersion
        {
            get
            {
                return "1.01";
            }
        }

        protected override Control caRefreshControl
        {
            get
            {
                // The title label, returned to the base class as its refresh control.
                return label1;
            }
        }
    }
}
