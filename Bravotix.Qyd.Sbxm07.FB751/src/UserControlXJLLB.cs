/*
 * Presents a 37-row cash flow statement as a grid of captions, each with a current-period and a
 * prior-period amount box, and moves those amounts to and from an FB751 record. The constructor
 * creates the boxes with names built from the row index, and GetControlByXh finds them again by
 * that name, so loading and saving pair row i of xmmc with row i of XjllbRow. LoadZenmetorData
 * clears ZenmetorControlLoaded and LoadZenmetorControl sets it at its end, so only edits made
 * after loading raise the change event. The period picker snaps each choice to a month end and
 * reports it through SSQChanged.
 */
namespace Bravotix.Qyd.Sbxm07.FB751
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bravotix.Qyd.Forms;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Data.Zenmetor07.FB751;
	
	public class UserControlXJLLB : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		#region 属性

		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelBZDW;
		private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Row indices drawn in a bold 9-point font; for example index 5, the operating inflow
		/// subtotal, is bold, while index 35, the opening balance line, is absent and stays
		/// regular.
		/// </summary>
		private int[] boldXhs = {0, 5, 11, 12, 13, 18, 22, 23, 24, 27, 31, 32, 33, 34, 36};
		/// <summary>
		/// One caption per row; its length (37) sets how many rows are built, loaded and saved, so
		/// the stored data needs the same row count.
		/// </summary>
		private string[] xmmc = {
			"一、经营活动产生的现金流量：",
			"    买卖交易性金融资产净增加额",
			"    取得借款收到的现金",
			"    收取利息、综合费、手续费及佣金的现金",
			"    收到其他与经营活动有关的现金",
			"        经营活动现金流入小计",
			"    客户贷款及垫款净增加额",
			"    支付手续费及佣金的现金",
			"    支付给职工以及为职工支付的现金",
			"    支付的各项税费",
			"    支付其他与经营活动有关的现金",
			"        经营活动现金流出小计",
			"    经营活动产生的现金流量净额",
			"二、投资活动产生的现金流量：",
			"    收回投资收到的现金",
			"    取得投资收益收到的现金",
			"    处置固定资产、无形资产和其他长期资产收回的现金净额",
			"    收到其他与投资活动有关的现金",
			"        投资活动现金流入小计",
			"    投资支付的现金",
			"    购建固定资产、无形资产和其他长期资产支付的现金",
			"    支付其他与投资活动有关的现金",
			"        投资活动现金流出小计",
			"    投资活动产生的现金流量净额",
			"三、筹资活动产生的现金流量：",
			"    吸收投资收到的现金",
			"    收到其他与筹资活动有关的现金",
			"        筹资活动现金流入小计",
			"    偿还债务支付的现金",
			"    分配股利、利润或偿付利息支付的现金",
			"    支付其他与筹资活动有关的现金",
			"        筹资活动现金流出小计",
			"    筹资活动产生的现金流量净额",
			"四、汇率变动对现金及现金等价物的影响",
			"五、现金及现金等价物净增加额",
			"    加：期初现金及现金等价物余额",
			"六、期末现金及现金等价物余额"};
		
		#endregion 属性
		#region 构造

		public UserControlXJLLB()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();

			// Rows start at y = 128, directly below the column headers at y = 96 with height 32;
			// with 21-pixel rows, row 36 sits at y = 884 and ends at 905, above the signature
			// labels at 912. The three columns start at x = 32, 424 and 544, matching the header
			// labels.
			int y = 8*16;
			int x = 2*16;
			int wzWidth = 392;
			int textWidth = 120;
			int height = 21;
			for(int i=0; i<xmmc.Length; i++)
			{
				//项目名称文本
				Label lblXmmc = new Label();
				lblXmmc.Text = xmmc[i];
				lblXmmc.Height = height;
				lblXmmc.Width = wzWidth;
				lblXmmc.BorderStyle = BorderStyle.FixedSingle;
				lblXmmc.Location = new Point(x,y);
				lblXmmc.TextAlign = ContentAlignment.BottomLeft;
				if(Array.IndexOf(boldXhs,i)>=0)
					lblXmmc.Font = new Font(Font.Name,9,FontStyle.Bold);
				panelContent.Controls.Add(lblXmmc);
				//本期金额编辑框
				EditBox editBoxBQJE = new EditBox();
				// This name is the only link back to the box: GetControlByXh matches it exactly,
				// so a lookup for row 1 never finds "editBoxBQJE10".
				editBoxBQJE.Name = "editBoxBQJE" + i.ToString();
				editBoxBQJE.Location = new Point(x + wzWidth, y);
				editBoxBQJE.AutoSize = false;
				editBoxBQJE.Height = height;
				editBoxBQJE.Width = textWidth;
				editBoxBQJE.TextChanged+=new EventHandler(editBox_TextChanged);
				panelContent.Controls.Add(editBoxBQJE);
				//上期金额编辑框
				editBoxBQJE = new EditBox();
				editBoxBQJE.Name = "editBoxSQJE" + i.ToString();
				editBoxBQJE.Location = new Point(x + wzWidth + textWidth, y);
				editBoxBQJE.AutoSize = false;
				editBoxBQJE.Height = height;
				editBoxBQJE.Width = textWidth;
				editBoxBQJE.TextChanged+=new EventHandler(editBox_TextChanged);
				panelContent.Controls.Add(editBoxBQJE);

				y += height;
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

		private void InitializeComponent()
		{
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.labelBZDW = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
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
			this.panelContent.Size = new System.Drawing.Size(680, 974);
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(544, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 32);
			this.label8.TabIndex = 1453;
			this.label8.Text = "上期金额";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(424, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 32);
			this.label9.TabIndex = 1452;
			this.label9.Text = "本期金额";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label26.Location = new System.Drawing.Point(32, 96);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(392, 32);
			this.label26.TabIndex = 1451;
			this.label26.Text = "项  目";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelBZDW
			// 
			this.labelBZDW.Location = new System.Drawing.Point(32, 72);
			this.labelBZDW.Name = "labelBZDW";
			this.labelBZDW.Size = new System.Drawing.Size(256, 23);
			this.labelBZDW.TabIndex = 1450;
			this.labelBZDW.Text = "编制单位：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(548, 72);
			this.label2.Name = "label2";
			this.label2.TabIndex = 1449;
			this.label2.Text = "单位：元";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(548, 48);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1448;
			this.label1.Text = "会典03表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(680, 40);
			this.labelTitle.TabIndex = 1447;
			this.labelTitle.Text = "现金流量表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(112, 912);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(552, 48);
			this.labelCASignContent.TabIndex = 2121;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(32, 912);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(80, 48);
			this.labelCASignTitle.TabIndex = 2120;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dateTimePickerSsq
			// 
			this.dateTimePickerSsq.Location = new System.Drawing.Point(280, 40);
			this.dateTimePickerSsq.Name = "dateTimePickerSsq";
			this.dateTimePickerSsq.Size = new System.Drawing.Size(119, 21);
			this.dateTimePickerSsq.TabIndex = 2133;
			this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
			// 
			// UserControlXJLLB
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlXJLLB";
			this.Size = new System.Drawing.Size(704, 1000);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion 构造

		#region 方法
		#region 内部控制方法

		public override string Title
		{
			get
			{
				return "现金流量表";
			}
		}

		/// <summary>
		/// WParam 13 is the Enter key; it is turned into a Tab so Enter moves focus to the next
		/// control, and returning true stops further handling of the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.WParam.ToInt32()==13)
			{
				SendKeys.Send("{TAB}");
				return true;
			}
			else
				return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Linear search of the panel's controls by exact name; returns null when no control has
		/// that name.
		/// </summary>
		private object GetControlByXh(string xh,string prefix)
		{
			foreach(Control ctl in panelContent.Controls)
				if(ctl.Name == prefix + xh)
					return ctl;
			return null;
		}

		private void Calculate()
		{
		}

		#endregion 内部控制调用方法
		#region 事件句柄

		private void editBox_Validated(object sender, System.EventArgs e)
		{
			Calculate();
		}

		#endregion 事件句柄
		#region 页面显示相关方法

		public override void LoadZenmetorData()
		{
			// Marks the page as not loaded so that text changes raised while LoadZenmetorControl fills
			// the boxes do not flag the filing as changed.
			ZenmetorControlLoaded = false;
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

			panelContent.BackColor = BackGroundColor;
			if (ZenmetorData!=null)
			{
				FB751 fb751 = ZenmetorData as FB751;
				for(int i=0; i<xmmc.Length; i++)
				{
					EditBox editBoxBQJE = GetControlByXh(i.ToString(),"editBoxBQJE") as EditBox;
					EditBox editBoxSQJE = GetControlByXh(i.ToString(),"editBoxSQJE") as EditBox;
					// decimal.Parse throws on a missing or non-numeric amount, so each stored row
					// must hold a number string; rows are read by index, so XjllbRow needs at
					// least 37 entries.
					editBoxBQJE.Value = decimal.Parse(fb751.Body.XJLLB.XjllbRow[i].BQJE);
					editBoxSQJE.Value = decimal.Parse(fb751.Body.XJLLB.XjllbRow[i].SQJE);
					// Both boxes of the row are read-only when the current folder is WB and
					// editable otherwise.
					editBoxBQJE.ReadOnly = editBoxSQJE.ReadOnly = NsrEnvironment.CurFolder == FolderType.WB;
				}
				labelBZDW.Text = "编制单位：" + fb751.Body.XJLLB.XjllbHead.BZDW;
			}
			else
			{
				// With no data, every amount box is zeroed and the company shown comes from the
				// taxpayer's basic info.
				foreach(Control ctl in panelContent.Controls)
					if(ctl is Bravotix.Qyd.Forms.EditBox)
						(ctl as Bravotix.Qyd.Forms.EditBox).Value = 0;
				labelBZDW.Text = "编制单位：" + NsrBasicInfor.Nsrmc;

			}

			// The period can be changed only in the ZENMETOR folder.
			dateTimePickerSsq.Enabled = NsrEnvironment.CurFolder == FolderType.ZENMETOR;
			// Sets the picker without running its ValueChanged handler, so loading neither snaps
			// the date nor raises SSQChanged.
			SetDateTimePickerSsq(SSQS);
			ZenmetorControlLoaded = true;

		}


		public override void Save(object sender)
		{
			Calculate();
			// The XJLLB section is replaced, not merged; its header takes the taxpayer's current
			// basic info, and BZRQ becomes the current date as six digits, year then month.
			FB751 fb751 = sender as FB751;
			fb751.Body.XJLLB = new Bravotix.Qyd.Data.Zenmetor07.FB751.Xjllb();
			fb751.Body.XJLLB.XjllbHead = new Bravotix.Qyd.Data.Zenmetor07.FB751.ZcfzbHead();
			fb751.Body.XJLLB.XjllbHead.FBDM = XSLKey;
			fb751.Body.XJLLB.XjllbHead.BZDW = NsrBasicInfor.Nsrmc;
			fb751.Body.XJLLB.XjllbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMM");
			fb751.Body.XJLLB.XjllbHead.NSRNM = NsrBasicInfor.Nsrnm;
			fb751.Body.XJLLB.XjllbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
			fb751.Body.XJLLB.XjllbRow = new Bravotix.Qyd.Data.Zenmetor07.FB751.XjllbRow[xmmc.Length];
			for(int i=0; i<xmmc.Length; i++)
			{
				fb751.Body.XJLLB.XjllbRow[i] = new Bravotix.Qyd.Data.Zenmetor07.FB751.XjllbRow();
				// HC is 1-based: index 0 gets "1" and index 36 gets "37".
				fb751.Body.XJLLB.XjllbRow[i].HC = (i+1).ToString();
				fb751.Body.XJLLB.XjllbRow[i].XMMC = xmmc[i];
				fb751.Body.XJLLB.XjllbRow[i].BQJE = (GetControlByXh(i.ToString(),"editBoxBQJE") as EditBox).Value.ToString();
				fb751.Body.XJLLB.XjllbRow[i].SQJE = (GetControlByXh(i.ToString(),"editBoxSQJE") as EditBox).Value.ToString();
			}
		}
		#endregion 页面显示相关方法
		#region 签名相关
		/// <summary>
		/// 电子签名文字显示区域
		/// </summary>
		protected override System.Windows.Forms.Label caLabel
		{
			get { return this.labelCASignContent;}
		}
		/// <summary>
		/// 财报类型标志
		/// </summary>
		protected override string XSLKey
		{
			// This code is written as the header FBDM on save and is also used to pick the
			// matching signature item.
			get{ return "FB753";}
		}
		/// <summary>
		/// 与申报表CA文件相关的CA信息项
		/// </summary>
		protected override CASignItem ZenmetorCASignItem
		{
			// Returns the first BDList entry whose BDID equals XSLKey, or null if the data is not
			// an FB751, has no signature block, has an empty list or has no matching entry.
			get
			{
				if(ZenmetorData is FB751)
				{
					FB751 fb751 = ZenmetorData as FB751;
					if(fb751.CASign != null && fb751.CASign.BDList!=null && fb751.CASign.BDList.Length > 0)
					{
						foreach(CASignItem asi in fb751.CASign.BDList)
							if(asi.BDID == XSLKey)
								return asi;
					}
					return null;
				}
				return null;
			}
		}
		#endregion 签名相关
		#endregion 方法
		#region 事件句柄

		private void editBox_TextChanged(object sender, System.EventArgs e)
		{
			// Only edits in the ZENMETOR folder after loading count as changes to the filing.
			if(ZenmetorControlLoaded && NsrEnvironment.CurFolder == FolderType.ZENMETOR)
				TrigZenmetorChangedEvent();
		}
		#region 所属期时间选择框响应

		/// <summary>
		/// Stores the last day of the chosen month, capped at the last day of the month before
		/// SBNY. Picking the 10th of a month: adding a month and parsing "yyyyMM" gives the 1st of
		/// the next month, and subtracting one day gives the last day of the chosen month. If the
		/// chosen month is the SBNY month or later, the cap applies instead; the fixed-width
		/// "yyyyMM" strings compare in date order.
		/// </summary>
		private void dateTimePickerSsq_ValueChanged(object sender, System.EventArgs e)
		{
			//年月日
			DateTime value = dateTimePickerSsq.Value.AddMonths(1);
			//不得晚于申报年月
			if(value.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM"))>0)
				dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"),"yyyyMM",null).AddDays(-1);
			else
				dateTimePickerSsq.Value = DateTime.ParseExact(value.ToString("yyyyMM"),"yyyyMM",null).AddDays(-1);
			
			SSQS = dateTimePickerSsq.Value;		

			// Listeners are notified after SSQS holds the snapped date; the event arguments are
			// null.
			if(SSQChanged!=null)
				SSQChanged(this,null);
		}
		internal event System.EventHandler SSQChanged;
		public void SetDateTimePickerSsq(DateTime date)
		{
			// Unhooking the handler lets a programmatic set keep the exact date given, without
			// snapping it, updating SSQS or raising SSQChanged.
			dateTimePickerSsq.ValueChanged -= new EventHandler(dateTimePickerSsq_ValueChanged);
			dateTimePickerSsq.Value = date;
			dateTimePickerSsq.ValueChanged += new EventHandler(dateTimePickerSsq_ValueChanged);
		}
			
		#endregion 所属期时间选择框响应
		#endregion 事件句柄
	}
}
