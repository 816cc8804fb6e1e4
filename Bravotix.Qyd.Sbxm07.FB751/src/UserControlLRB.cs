/*
 * Shows a profit statement form with 28 fixed line items, each with a current-period and a
 * prior-period amount box; the constructor builds these rows under header labels made by
 * InitializeComponent. LoadZenmetorControl fills the boxes by row index from the FB751 data's LRB
 * rows, or zeroes them when there is no data, and Save writes them back into a new LRB section in
 * the same order. The ZenmetorControlLoaded flag is cleared by LoadZenmetorData and set at the end
 * of LoadZenmetorControl, so filling the boxes does not raise the changed event; later edits raise
 * it only in the Draft folder. A period picker snaps each pick to a month end and raises
 * SSQChanged, and the signature item is found by the key FB752.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB751;
using Bravotix.Qyd.Print;

namespace Bravotix.Qyd.Sbxm07.FB751
{
	public class UserControlLRB : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		private Label label2;
        private Label label1;
        private Label labelTitle;
        private Label label8;
        private Label label9;
        private Label label26;
        private Label labelCASignContent;
        private Label labelCASignTitle;
        private System.Windows.Forms.Label labelBZDW;
        private DateTimePicker dateTimePickerSsq;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Row captions in display and storage order. Index i names the controls editBoxBQJE{i} and
        /// editBoxSQJE{i}, pairs with LrbRow[i] on load and becomes XH i+1 on save, so inserting or
        /// reordering entries shifts every stored row.
        /// </summary>
        private string[] xmmc = new string[] { 
                                               "一、营业收入"
                                                ,"    利息净收入"
                                             ,"      利息收入"
                                             ,"      利息支出"
                                                ,"    手续费及佣金净收入"
                                             ,"      手续费及佣金收入"
                                             ,"      手续费及佣金支出"
                                                ,"    投资收益（损失以“-”号填列）"
                                             ,"      其中：对联营企业和合营企业的投资收益"
                                                 ,"    公允价值变动收益（损失以“-”号填列）"
                                                 ,"    汇兑收益（损失以“-”号填列）"
                                                 ,"    其他业务收入"
                                                 ,"二、营业支出"
                                                 ,"    营业税金及附加"
                                                 ,"    业务及管理费"
                                                 ,"    资产减值损失"
                                                 ,"    其他业务成本"
                                                 ,"三、营业利润（亏损以“-”号填列）"
                                                 ,"    加：营业外收入"
                                                 ,"    减：营业外支出"

                                                 , "四、利润总额（亏损总额以“-”号填列）"
                                                 ,"    减：所得税费用"
                                                 ,"五、净利润（净亏损以“-”号填列）"
                                                 ,"六、每股收益："
                                                 ,"    （一）基本每股收益"
                                                 ,"    （二）稀释每股收益"
                                                 ,  "七、其他综合收益"
                                                 ,"八、综合收益总额"

                                           };


        public UserControlLRB()
        {
            InitializeComponent();
            // Rows start at 132, directly under the 32-high header labels at y 100. With 28
            // captions at 21 each, the last row ends at 720, just above the signature labels at
            // 732.
            int topStep = 24+108;
            int leftStart = 32;
            int width = 392;
            int width2 = 120;
            int height = 21;

            for (int xh = 0; xh < xmmc.Length; xh++)
            {
                Label label = new Label();
                label.Text = xmmc[xh];
                label.Height = height;
                label.Width = width;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Location = new Point(leftStart, topStep);
                label.TextAlign = ContentAlignment.BottomLeft;
                panelContent.Controls.Add(label);

                EditBox eb = new EditBox();
                eb.Name = "editBoxBQJE" + xh.ToString();
                // The columns line up with the header labels: the caption spans 32–424, the
                // current amount 424–544 and the prior amount 544–664.
                eb.Location = new Point(leftStart + width, topStep);
                eb.AutoSize = false;
                eb.Height = height;
                eb.Width = width2;
                eb.TextChanged += new EventHandler(editBox_TextChanged);
                panelContent.Controls.Add(eb);

                eb = new EditBox();
                eb.Name = "editBoxSQJE" + xh.ToString();
                eb.Location = new Point(leftStart + width + width2, topStep);
                eb.AutoSize = false;
                eb.Height = height;
                eb.Width = width2;
                eb.TextChanged += new EventHandler(editBox_TextChanged);
                panelContent.Controls.Add(eb);

                topStep += height;

            }
        }

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.labelBZDW = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelCASignContent = new System.Windows.Forms.Label();
            this.labelCASignTitle = new System.Windows.Forms.Label();
            this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.dateTimePickerSsq);
            this.panelContent.Controls.Add(this.labelCASignContent);
            this.panelContent.Controls.Add(this.labelCASignTitle);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.label26);
            this.panelContent.Controls.Add(this.labelBZDW);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.labelTitle);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(680, 798);
            // 
            // labelBZDW
            // 
            this.labelBZDW.Location = new System.Drawing.Point(32, 72);
            this.labelBZDW.Name = "labelBZDW";
            this.labelBZDW.Size = new System.Drawing.Size(256, 23);
            this.labelBZDW.TabIndex = 16;
            this.labelBZDW.Text = "编制单位：";
            this.labelBZDW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(544, 72);
            this.label2.Name = "label2";
            this.label2.TabIndex = 15;
            this.label2.Text = "单位：元";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(544, 48);
            this.label1.Name = "label1";
            this.label1.TabIndex = 14;
            this.label1.Text = "会典02表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(680, 40);
            this.labelTitle.TabIndex = 13;
            this.labelTitle.Text = "利润表";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(544, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 32);
            this.label8.TabIndex = 1446;
            this.label8.Text = "上期金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(424, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 32);
            this.label9.TabIndex = 1445;
            this.label9.Text = "本期金额";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(32, 100);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(392, 32);
            this.label26.TabIndex = 1444;
            this.label26.Text = "项  目";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCASignContent
            // 
            this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignContent.Location = new System.Drawing.Point(112, 732);
            this.labelCASignContent.Name = "labelCASignContent";
            this.labelCASignContent.Size = new System.Drawing.Size(552, 48);
            this.labelCASignContent.TabIndex = 2119;
            this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCASignTitle
            // 
            this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCASignTitle.Location = new System.Drawing.Point(32, 732);
            this.labelCASignTitle.Name = "labelCASignTitle";
            this.labelCASignTitle.Size = new System.Drawing.Size(80, 48);
            this.labelCASignTitle.TabIndex = 2118;
            this.labelCASignTitle.Text = "电子签名串";
            this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerSsq
            // 
            this.dateTimePickerSsq.Location = new System.Drawing.Point(288, 40);
            this.dateTimePickerSsq.Name = "dateTimePickerSsq";
            this.dateTimePickerSsq.Size = new System.Drawing.Size(119, 21);
            this.dateTimePickerSsq.TabIndex = 2132;
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            // 
            // UserControlLRB
            // 
            this.DockPadding.Bottom = 18;
            this.DockPadding.Left = 8;
            this.DockPadding.Right = 16;
            this.DockPadding.Top = 8;
            this.Name = "UserControlLRB";
            this.Size = new System.Drawing.Size(704, 824);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        public override string Title
        {
            get { return "利润表"; }
        }



        /// <summary>
        /// Scans panelContent's direct children in order for the name prefix+xh and returns null
        /// when none matches. Load and save call it twice per row.
        /// </summary>
        private object GetControlByXh(string xh, string prefix)
        {
            foreach (Control ctrl in panelContent.Controls)
                if (ctrl.Name == prefix + xh)
                    return ctrl;
            return null;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam 13 is the Enter key. It is turned into a Tab so Enter moves to the next box,
            // and returning true stops further processing of the key.
            if (((int)msg.WParam) == 13)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Calculate()
        {
    
        }
        private void editBox_Validated(object sender, EventArgs e)
        {
            Calculate();
        }

        public override void LoadZenmetorData()
        {
            // Marks the control as not loaded so text changes during the next LoadZenmetorControl do
            // not raise the changed event.
            ZenmetorControlLoaded = false;
        }

        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            panelContent.BackColor = this.BackGroundColor;
            if (ZenmetorData != null)
            {
                // Stored row i fills box row i, so the data must hold at least as many rows as
                // there are captions. Each amount is read with decimal.Parse, so it must be
                // numeric text.
                Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 wlsbb = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
                for (int i = 0; i < xmmc.Length; i++)
                {
                    EditBox eb1 = GetControlByXh(i.ToString(), "editBoxBQJE") as EditBox;
                    EditBox eb2 = GetControlByXh(i.ToString(), "editBoxSQJE") as EditBox;
                    eb1.Value = decimal.Parse(wlsbb.Body.LRB.LrbRow[i].BQJE);
                    eb2.Value = decimal.Parse(wlsbb.Body.LRB.LrbRow[i].SQJE);
                    // Boxes are read-only for documents in the Sent folder and editable in any
                    // other folder.
                    eb1.ReadOnly = eb2.ReadOnly = NsrEnvironment.CurFolder == FolderType.Sent;
                }
                labelBZDW.Text = "编制单位：" + wlsbb.Body.LRB.LrbHead.BZDW;
            }
            else
            {
                // Without data, every edit box is reset to 0 and the unit name comes from the
                // taxpayer's basic info.
                foreach (Control ctrl in panelContent.Controls)
                    if (ctrl is EditBox)
                        (ctrl as EditBox).Value = 0;
                labelBZDW.Text = "编制单位：" + NsrBasicInfor.Nsrmc;
            }
            // Only a Draft document may change its period.
            dateTimePickerSsq.Enabled = NsrEnvironment.CurFolder == FolderType.Draft;
            // Going through SetDateTimePickerSsq applies the stored SSQS as given, without
            // month-end snapping or SSQChanged.
            SetDateTimePickerSsq(this.SSQS);
            // Set last, so value changes made during loading above do not raise the changed event.
            ZenmetorControlLoaded = true;
        }

        public override void Save(object sender)
        {
            Calculate();
            Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
            // The whole LRB section is replaced rather than updated row by row, so anything stored
            // there before is dropped. The unit name comes from basic info, not from labelBZDW.
            zenmetor.Body.LRB = new Lrb();
            zenmetor.Body.LRB.LrbHead = new ZcfzbHead();
            zenmetor.Body.LRB.LrbHead.FBDM = "FB752";
            zenmetor.Body.LRB.LrbHead.BZDW = NsrBasicInfor.Nsrmc;
            // Six digits, four for the year and two for the month of the environment's current
            // date.
            zenmetor.Body.LRB.LrbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMM");
            zenmetor.Body.LRB.LrbHead.NSRNM = NsrBasicInfor.Nsrnm;
            zenmetor.Body.LRB.LrbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetor.Body.LRB.LrbRow = new LrbRow[xmmc.Length];
            for (int i = 0; i < xmmc.Length; i++)
            {
                zenmetor.Body.LRB.LrbRow[i] = new LrbRow();
                // XH is 1-based, while control names and the row array are 0-based.
                zenmetor.Body.LRB.LrbRow[i].XH = (i+1).ToString();
                zenmetor.Body.LRB.LrbRow[i].XMMC = xmmc[i];
                // Amounts are stored as decimal text, which LoadZenmetorControl parses back with
                // decimal.Parse.
                zenmetor.Body.LRB.LrbRow[i].BQJE = (GetControlByXh(i.ToString(), "editBoxBQJE") as EditBox).Value.ToString();
                zenmetor.Body.LRB.LrbRow[i].SQJE = (GetControlByXh(i.ToString(), "editBoxSQJE") as EditBox).Value.ToString();
            }
           
        }

        protected override Label caLabel
        {
            get { return labelCASignContent; }
        }

        protected override string XSLKey
        {
            // The same key is written as FBDM in Save and is used to pick the signature item.
            get { return "FB752"; }
        }

        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                // Returns null unless the data is an FB751 with a non-empty signature list. In
                // that case it returns the first item whose BDID equals XSLKey, or null if no item
                // matches.
                if (ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB751.FB751
                    && ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign != null)
                    && ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList != null)
                    && ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList.Length > 0))
                {
                    foreach (CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList)
                        if (item.BDID == this.XSLKey)
                            return item;
                    return null;
                }
                else
                    return null;
            }
        }

        private void editBox_TextChanged(object sender, EventArgs e)
        {
            // Ignores changes made while loading and any change outside the Draft folder.
            if (ZenmetorControlLoaded
                && NsrEnvironment.CurFolder == FolderType.Draft)
            {
                base.TrigZenmetorChangedEvent();
            }
        }

        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            // Snaps the pick to the last day of its month. A day in March gives a day in April,
            // whose year and month parse to April 1st, and one day less is March 31st. If that
            // next month is after the declaration month SBNY, the last day of the month before
            // SBNY is used instead. yyyyMM strings have a fixed width, so comparing them as text
            // orders them by date.
            DateTime ssq = dateTimePickerSsq.Value.AddMonths(1);
            if (ssq.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
            {
                dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            else
            {
                dateTimePickerSsq.Value = DateTime.ParseExact(ssq.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }

            // Setting Value above re-enters this handler. The nested call snaps to the same date,
            // so its own assignment raises no further event.
            this.SSQS = dateTimePickerSsq.Value;

            if (this.SSQChanged != null)
                this.SSQChanged(this, null);
        }

        /// <summary>
        /// Raised with null event args after a pick in the picker updates SSQS. It is not raised by
        /// SetDateTimePickerSsq.
        /// </summary>
        internal event EventHandler SSQChanged;

        public void SetDateTimePickerSsq(DateTime date)
        {
            // The handler is detached while setting, so the given date is kept as is: no snapping,
            // no SSQS update and no SSQChanged. Removing a new delegate instance works because
            // delegates compare equal by target and method.
            dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);
            dateTimePickerSsq.Value = date;
            dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
        }
    }
}
