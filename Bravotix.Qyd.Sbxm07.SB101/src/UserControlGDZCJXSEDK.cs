/*
 * A WinForms control shows a three-row, two-column table: invoice amounts, customs-slip amounts,
 * and a read-only total row recomputed from the first two. LoadZenmetorData clears every edit box
 * and marks the control unloaded. LoadZenmetorControl then fills the header and cells from the
 * SB101 object, recomputes totals, sets the edit mode and fill date, and only then marks the
 * control loaded. Save writes the cells back into the SB101 object passed as sender. After
 * loading, any cell edit sets Modified, which greys the signature text and calls HideCA.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Bravotix.Qyd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB101;
using Bravotix.Qyd.AppForms;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// 增值税纳税申报表附列资料（七）
	/// </summary>
	public class UserControlGDZCJXSEDK : UserControlSBXMBase
	{
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label labelTbrq;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private EditBox cellB3;
		private EditBox cellB2;
		private EditBox cellB1;
		private EditBox cellA3;
		private EditBox cellA2;
		private EditBox cellA1;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelNsrsbh;
		private System.Windows.Forms.Label labelNsrmc;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		/// <summary>
		/// 必需的设计器变量
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing field for Instance; one shared control is created lazily on first read.
		/// </summary>
		private static UserControlGDZCJXSEDK instance = null;

		#region UserDefinedVars
		public System.Windows.Forms.StatusBar StatusBarPrompt;
		public System.Windows.Forms.Panel PanelTree;

		#region 控制panelMain背景属性
		private System.Drawing.Image imgGround;
		private System.Drawing.Color colGround;
		#endregion
		#region 控制treeview属性
		private bool bShowTree;
		#endregion

		#endregion

		#region UserDefinedFunctions
		public UserControlGDZCJXSEDK()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// The setter ignores the assigned value and always discards the cached control, so the
		/// next read builds a fresh one.
		/// </summary>
		public static UserControlGDZCJXSEDK Instance
		{
			set
			{
				instance = null;
			}
			get
			{
				if ( instance == null )
					instance = new UserControlGDZCJXSEDK();
				return instance;
			}
		}

		public System.Drawing.Image imgGroundColor
		{
			get
			{
				return imgGround;
			}
			set
			{
				imgGround = value;
			}
		}

		public System.Drawing.Color colorGround
		{
			get
			{
				return colGround;
			}
			set
			{
				colGround = value;
			}
		}

		public bool ShowTree
		{
			set
			{
				bShowTree = value;
			}
		}

		/// <summary>
		/// Null when ZenmetorData is not an SB101, because of the as cast.
		/// </summary>
		private Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 zenmetorData
		{
			get { return this.ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101; }
		}
		#endregion

		#region 
		private bool bModified = false;

		/// <summary>
		/// Writes are ignored until ZenmetorControlLoaded is true, so TextChanged events raised
		/// while cells are filled during loading do not mark the form modified.
		/// </summary>
		public bool Modified
		{
			get { return bModified; }
			set
			{
				if (this.ZenmetorControlLoaded)
				{
					bModified = value;
					if (value)
						SetCAModifiedState();
				}
			}
		}

		/// <summary>
		/// Shared by Print and PrintPreview, and passed by ref so page-setup settings applied to it
		/// persist between calls.
		/// </summary>
		private PrintingSystem printingSystem = new PrintingSystem();

		#endregion

		#region 成员
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.label31 = new System.Windows.Forms.Label();
			this.labelNsrsbh = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.labelNsrmc = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.labelTbrq = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cellB3 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB2 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB1 = new Bravotix.Qyd.Forms.EditBox();
			this.cellA3 = new Bravotix.Qyd.Forms.EditBox();
			this.cellA2 = new Bravotix.Qyd.Forms.EditBox();
			this.cellA1 = new Bravotix.Qyd.Forms.EditBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.cellB3);
			this.panelContent.Controls.Add(this.cellB2);
			this.panelContent.Controls.Add(this.cellB1);
			this.panelContent.Controls.Add(this.cellA3);
			this.panelContent.Controls.Add(this.cellA2);
			this.panelContent.Controls.Add(this.cellA1);
			this.panelContent.Controls.Add(this.label23);
			this.panelContent.Controls.Add(this.label19);
			this.panelContent.Controls.Add(this.label27);
			this.panelContent.Controls.Add(this.label26);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Controls.Add(this.label35);
			this.panelContent.Controls.Add(this.labelTbrq);
			this.panelContent.Controls.Add(this.label34);
			this.panelContent.Controls.Add(this.labelNsrmc);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.labelNsrsbh);
			this.panelContent.Controls.Add(this.label36);
			this.panelContent.Controls.Add(this.label31);
			this.panelContent.Controls.Add(this.label6);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(680, 350);
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.SystemColors.Info;
			this.label31.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label31.Location = new System.Drawing.Point(204, 24);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(272, 23);
			this.label31.TabIndex = 11;
			this.label31.Text = "固定资产进项税额抵扣情况表";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelNsrsbh
			// 
			this.labelNsrsbh.BackColor = System.Drawing.SystemColors.Info;
			this.labelNsrsbh.Location = new System.Drawing.Point(110, 66);
			this.labelNsrsbh.Name = "labelNsrsbh";
			this.labelNsrsbh.Size = new System.Drawing.Size(104, 17);
			this.labelNsrsbh.TabIndex = 19;
			this.labelNsrsbh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.SystemColors.Info;
			this.label36.Location = new System.Drawing.Point(22, 66);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(88, 17);
			this.label36.TabIndex = 18;
			this.label36.Text = "纳税人识别号:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNsrmc
			// 
			this.labelNsrmc.BackColor = System.Drawing.SystemColors.Info;
			this.labelNsrmc.Location = new System.Drawing.Point(344, 66);
			this.labelNsrmc.Name = "labelNsrmc";
			this.labelNsrmc.Size = new System.Drawing.Size(320, 17);
			this.labelNsrmc.TabIndex = 21;
			this.labelNsrmc.Text = "示例纳税人有限公司";
			this.labelNsrmc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Info;
			this.label2.Location = new System.Drawing.Point(224, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(123, 17);
			this.label2.TabIndex = 20;
			this.label2.Text = "纳税人名称（公章）:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label35
			// 
			this.label35.BackColor = System.Drawing.SystemColors.Info;
			this.label35.Location = new System.Drawing.Point(528, 88);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(136, 17);
			this.label35.TabIndex = 24;
			this.label35.Text = "金额单位:元至角分";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTbrq
			// 
			this.labelTbrq.BackColor = System.Drawing.SystemColors.Info;
			this.labelTbrq.Location = new System.Drawing.Point(102, 88);
			this.labelTbrq.Name = "labelTbrq";
			this.labelTbrq.Size = new System.Drawing.Size(112, 17);
			this.labelTbrq.TabIndex = 23;
			this.labelTbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.SystemColors.Info;
			this.label34.Location = new System.Drawing.Point(24, 88);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(64, 17);
			this.label34.TabIndex = 22;
			this.label34.Text = "填表日期:";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.SystemColors.Info;
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label26.Location = new System.Drawing.Point(472, 112);
			this.label26.Name = "label26";
			this.label26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label26.Size = new System.Drawing.Size(181, 63);
			this.label26.TabIndex = 34;
			this.label26.Text = "当期申报抵扣的固定资产进项税额累计";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Info;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(291, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(181, 63);
			this.label3.TabIndex = 33;
			this.label3.Text = "当期申报抵扣的固定资产进项税额";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Info;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(27, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(264, 63);
			this.label4.TabIndex = 32;
			this.label4.Text = "项  目";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cellB3
			// 
			this.cellB3.AutoSize = false;
			this.cellB3.EditFormat = "";
			this.cellB3.IsModified = false;
			this.cellB3.KeyUpDownIndex = 203;
			this.cellB3.Location = new System.Drawing.Point(472, 217);
			this.cellB3.Name = "cellB3";
			this.cellB3.ReadOnly = true;
			this.cellB3.Size = new System.Drawing.Size(181, 21);
			this.cellB3.TabIndex = 74;
			this.cellB3.ToolTip = "请先选择“征税项目”，再填写“销售额\"";
			// 
			// cellB2
			// 
			this.cellB2.AutoSize = false;
			this.cellB2.EditFormat = "";
			this.cellB2.IsModified = false;
			this.cellB2.KeyUpDownIndex = 4;
			this.cellB2.Location = new System.Drawing.Point(472, 196);
			this.cellB2.Name = "cellB2";
			this.cellB2.Size = new System.Drawing.Size(181, 21);
			this.cellB2.TabIndex = 3;
			this.cellB2.ToolTip = "请先选择“征税项目”，再填写“销售额\"";
			this.cellB2.Validated += new System.EventHandler(this.cell_Validated);
			this.cellB2.TextChanged += new System.EventHandler(this.cell_TextChanged);
			// 
			// cellB1
			// 
			this.cellB1.AutoSize = false;
			this.cellB1.EditFormat = "";
			this.cellB1.IsModified = false;
			this.cellB1.KeyUpDownIndex = 3;
			this.cellB1.Location = new System.Drawing.Point(472, 175);
			this.cellB1.Name = "cellB1";
			this.cellB1.Size = new System.Drawing.Size(181, 21);
			this.cellB1.TabIndex = 1;
			this.cellB1.Validated += new System.EventHandler(this.cell_Validated);
			this.cellB1.TextChanged += new System.EventHandler(this.cell_TextChanged);
			// 
			// cellA3
			// 
			this.cellA3.AutoSize = false;
			this.cellA3.EditFormat = "";
			this.cellA3.IsModified = false;
			this.cellA3.KeyUpDownIndex = 103;
			this.cellA3.Location = new System.Drawing.Point(291, 217);
			this.cellA3.Name = "cellA3";
			this.cellA3.ReadOnly = true;
			this.cellA3.Size = new System.Drawing.Size(181, 21);
			this.cellA3.TabIndex = 73;
			this.cellA3.ToolTip = "请先选择“征税项目”，再填写“销售额\"";
			// 
			// cellA2
			// 
			this.cellA2.AutoSize = false;
			this.cellA2.EditFormat = "";
			this.cellA2.IsModified = false;
			this.cellA2.KeyUpDownIndex = 2;
			this.cellA2.Location = new System.Drawing.Point(291, 196);
			this.cellA2.Name = "cellA2";
			this.cellA2.Size = new System.Drawing.Size(181, 21);
			this.cellA2.TabIndex = 2;
			this.cellA2.ToolTip = "请先选择“征税项目”，再填写“销售额\"";
			this.cellA2.Validated += new System.EventHandler(this.cell_Validated);
			this.cellA2.TextChanged += new System.EventHandler(this.cell_TextChanged);
			// 
			// cellA1
			// 
			this.cellA1.AutoSize = false;
			this.cellA1.EditFormat = "";
			this.cellA1.IsModified = false;
			this.cellA1.KeyUpDownIndex = 1;
			this.cellA1.Location = new System.Drawing.Point(291, 175);
			this.cellA1.Name = "cellA1";
			this.cellA1.Size = new System.Drawing.Size(181, 21);
			this.cellA1.TabIndex = 0;
			this.cellA1.Validated += new System.EventHandler(this.cell_Validated);
			this.cellA1.TextChanged += new System.EventHandler(this.cell_TextChanged);
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.SystemColors.Info;
			this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label23.Location = new System.Drawing.Point(27, 217);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(264, 21);
			this.label23.TabIndex = 77;
			this.label23.Text = "合               计";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.SystemColors.Info;
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label19.Location = new System.Drawing.Point(27, 196);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(264, 21);
			this.label19.TabIndex = 76;
			this.label19.Text = "海关进口增值税专用缴款书";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.SystemColors.Info;
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label27.Location = new System.Drawing.Point(27, 175);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(264, 21);
			this.label27.TabIndex = 75;
			this.label27.Text = "增值税专用发票";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Info;
			this.label5.Location = new System.Drawing.Point(36, 296);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(608, 24);
			this.label5.TabIndex = 78;
			this.label5.Text = "注：1：本表一式二份，一份纳税人留存，一份主管税务机关留存；                            " +
																"";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Info;
			this.label6.Location = new System.Drawing.Point(60, 320);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(584, 16);
			this.label6.TabIndex = 78;
			this.label6.Text = "2：本表所称“海关进口增值税专用缴款书认证相符，是指经税务机关系统比对相符。";
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Location = new System.Drawing.Point(109, 238);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(544, 55);
			this.labelCASignContent.TabIndex = 812;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Location = new System.Drawing.Point(27, 238);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(82, 55);
			this.labelCASignTitle.TabIndex = 811;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UserControlGDZCJXSEDK
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlGDZCJXSEDK";
			this.Size = new System.Drawing.Size(704, 376);
			this.panelContent.ResumeLayout(false);
		}

		public override void LoadZenmetorControl()
		{
			base.LoadZenmetorControl();

			if (zenmetorData != null && zenmetorData.Head != null)
			{
				// A null name or number keeps the label's current text instead of blanking it.
				labelNsrmc.Text = zenmetorData.Head.NSRMC == null ? labelNsrmc.Text : zenmetorData.Head.NSRMC;
				labelNsrsbh.Text = zenmetorData.Head.NSRSBH == null ? labelNsrsbh.Text : zenmetorData.Head.NSRSBH;
			}

			//初始化表单
			if(zenmetorData!=null&&zenmetorData.GDZCJXSEDK!=null&&zenmetorData.GDZCJXSEDK.DataRows!=null)
			{
				for(int i = 0; i < zenmetorData.GDZCJXSEDK.DataRows.Length; i++)
				{
					GDZCJXSEDKRow row = zenmetorData.GDZCJXSEDK.DataRows[i];
					// Rows are matched by their XH number converted with StaticLib.ToInt. Numbers
					// other than 1 to 3 are ignored, and a repeated number overwrites the cells
					// filled by an earlier row.
					switch(StaticLib.ToInt(row.XH))
					{
						case 1:
							cellA1.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSE);
							cellB1.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSELJ);
							break;
						case 2:
							cellA2.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSE);
							cellB2.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSELJ);
							break;
						case 3:
							cellA3.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSE);
							cellB3.Value = StaticLib.ToDecimal(row.DQSBDKGDZCJXSELJ);
							break;
					}
				}
			}
			// Recomputes row 3 from rows 1 and 2, so a stored total is replaced by the sum; for
			// example A1 = 100 and A2 = 20.5 give A3 = 120.5.
			cell_Validated(null,null);

			// Cells are editable only when the current folder is Xsl; otherwise the form is
			// display-only.
			SetDisabledMode((NsrEnvironment.CurFolder != FolderType.Xsl));

			// These environment values overwrite whatever the block above copied from the data
			// head.
			labelNsrmc.Text = NsrEnvironment.Nsrmc;
			labelNsrsbh.Text = NsrBasicInfor.Nsrsbh;

			//税款所属期起
			if (NsrEnvironment.CurFolder == FolderType.Xsl)
				labelTbrq.Text = NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			else
				labelTbrq.Text = DateTime.ParseExact(zenmetorData.Head.SBRQ.Substring(0,8),"yyyyMMdd",null).ToString("yyyy年MM月dd日");
			//Modified 要放到最后
			Modified = false;
			// Set after Modified is reset, so no TextChanged during loading counts as a user edit.
			ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// The first pass paints every Label and EditBox with colGround and disables each EditBox.
		/// Type is matched by exact full name, so subclasses are skipped. The second pass, matched
		/// with is, re-enables boxes when disable is false and colours the three header value
		/// labels.
		/// </summary>
		public void SetDisabledMode(bool disable)
		{
			if (this.imgGround != null)
				this.BackgroundImage = this.imgGround;
			panelContent.BackColor = colGround;
			for (int i = 0; i < panelContent.Controls.Count; i++)
			{
				Control ctl = panelContent.Controls[i];
				if (ctl.GetType().FullName == "System.Windows.Forms.Label")
					ctl.BackColor = colGround;
				if (ctl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
					{
						ctl.BackColor = colGround;
						EditBox box = ctl as EditBox;
						box.Enabled = false;
					}
			}
			if (disable)
			{
				foreach (Control ctl in panelContent.Controls)
				{
					if (ctl is EditBox)
					{
						(ctl as EditBox).Enabled = false;
						(ctl as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
					}
					if (ctl is Label)
						if (ctl.Name == "labelTbrq" || ctl.Name == "labelNsrsbh" || ctl.Name == "labelNsrmc")
							(ctl as Label).ForeColor = Color.Black;
				}
			}
			else
			{
				foreach (Control ctl in panelContent.Controls)
				{
					if (ctl is EditBox)
					{
						(ctl as EditBox).Enabled = true;
						(ctl as EditBox).BackColor = (ctl as EditBox).ReadOnly ? SbxmBase.InActiveTextBoxBackColor : Color.White;
						(ctl as EditBox).EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
					}
					if (ctl is Label)
						if (ctl.Name == "labelTbrq" || ctl.Name == "labelNsrsbh" || ctl.Name == "labelNsrmc")
							(ctl as Label).ForeColor = SbxmBase.TitleForColor;
				}
			}
		}

		/// <summary>
		/// Must be followed by LoadZenmetorControl, which refills the zeroed cells and sets the
		/// loaded flag again.
		/// </summary>
		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;
			ClearAllData();
		}

		private void ClearAllData()
		{
			foreach (Control ctl in panelContent.Controls)
			{	
				if (ctl is EditBox)
				{
					(ctl as EditBox).Value = 0.00m;
				}
			}
		}

		/// <summary>
		/// Only the two column-A input cells are checked; column B and the totals are ignored.
		/// </summary>
		public bool IsNullTable
		{
			get 
			{
				return ((cellA1.Value == 0.00m) && (cellA2.Value == 0.00m)); 
			}
		}

		public override void Save(object sender)
		{
			labelNsrsbh.Focus();

			// Sender must be an SB101; otherwise the as cast yields null and the next line throws
			// NullReferenceException.
			Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 zenmetorData = sender as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;
			// Any rows already held by the SB101 object are replaced with a fresh table.
			zenmetorData.GDZCJXSEDK = new GDZCJXSEDK();
			zenmetorData.GDZCJXSEDK.DataHead = new FBDataHead();
			zenmetorData.GDZCJXSEDK.DataHead.FBDM = XSLKey;
			zenmetorData.GDZCJXSEDK.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			// SSQS and SSQZ supply the tax period start and end, written as yyyyMMdd.
			zenmetorData.GDZCJXSEDK.DataHead.QSRQ = SSQS.ToString("yyyyMMdd");
			zenmetorData.GDZCJXSEDK.DataHead.JZRQ = SSQZ.ToString("yyyyMMdd");
			zenmetorData.GDZCJXSEDK.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");

			// Rows are always rebuilt as exactly three, with XH "1" invoices, "2" customs slips
			// and "3" total, the same numbers LoadZenmetorControl switches on; any other XH read back
			// is ignored.
			zenmetorData.GDZCJXSEDK.DataRows = new GDZCJXSEDKRow[3];

			zenmetorData.GDZCJXSEDK.DataRows[0] = new GDZCJXSEDKRow();
			zenmetorData.GDZCJXSEDK.DataRows[0].XH = "1";
			zenmetorData.GDZCJXSEDK.DataRows[0].DQSBDKGDZCJXSE = ResultForSave(cellA1.Value);
			zenmetorData.GDZCJXSEDK.DataRows[0].DQSBDKGDZCJXSELJ = ResultForSave(cellB1.Value);

			zenmetorData.GDZCJXSEDK.DataRows[1] = new GDZCJXSEDKRow();
			zenmetorData.GDZCJXSEDK.DataRows[1].XH = "2";
			zenmetorData.GDZCJXSEDK.DataRows[1].DQSBDKGDZCJXSE = ResultForSave(cellA2.Value);
			zenmetorData.GDZCJXSEDK.DataRows[1].DQSBDKGDZCJXSELJ = ResultForSave(cellB2.Value);

			zenmetorData.GDZCJXSEDK.DataRows[2] = new GDZCJXSEDKRow();
			zenmetorData.GDZCJXSEDK.DataRows[2].XH = "3";
			zenmetorData.GDZCJXSEDK.DataRows[2].DQSBDKGDZCJXSE = ResultForSave(cellA3.Value);
			zenmetorData.GDZCJXSEDK.DataRows[2].DQSBDKGDZCJXSELJ = ResultForSave(cellB3.Value);
			Modified = false;
		}
		public override string Title
		{
			get
			{
				return "固定资产进项税额抵扣情况表";
			}
		}
		
		/// <summary>
		/// Zero becomes "0"; other values keep two decimals, for example 1234.5 → "1234.50" and
		/// 0.05 → "0.05". Extra digits are rounded: 12.345 → "12.35".
		/// </summary>
		public String ResultForSave(decimal num)
		{
			return num == 0 ? "0" : num.ToString("###0.#0");
		}
		#endregion

		/// <summary>
		/// Only user edits after loading set the flag; the Modified setter guards the same
		/// condition.
		/// </summary>
		private void cell_TextChanged(object sender, System.EventArgs e)
		{
			if(ZenmetorControlLoaded)
				Modified = true;
		}

		/// <summary>
		/// Wired only to the editable cells, so the read-only total row is never typed into. Load
		/// calls it with null arguments, which it does not read.
		/// </summary>
		private void cell_Validated(object sender, System.EventArgs e)
		{
			cellA3.Value = cellA1.Value + cellA2.Value;
			cellB3.Value = cellB1.Value + cellB2.Value;
		}

		public void SetFirstControlFocus()
		{
			cellA1.Focus();
		}

		#region 打印
		/// <summary>
		/// Page settings are loaded from the account directory under the fixed key "SB001" and
		/// applied to the shared printingSystem. The whole control is then drawn into an area 832
		/// wide and as tall as panelContent.
		/// </summary>
		public void PrintPreview()
		{
			string directory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup psForm = new FormZenmetorPageSetup("SB001", directory);
			psForm.ZenmetorPageSetup(ref printingSystem);
			Bravotix.Qyd.Print.ContainerPrintLink link = new Bravotix.Qyd.Print.ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(832,panelContent.Height);//设置打印内容区域
			link.Container = this;
			link.ContainerTopLeft = new Point(0,0);
			link.PrintPreview(this);
		}

		public void Print()
		{
			string directory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup psForm = new FormZenmetorPageSetup("SB001", directory);
			psForm.ZenmetorPageSetup(ref printingSystem);
			Bravotix.Qyd.Print.ContainerPrintLink link = new Bravotix.Qyd.Print.ContainerPrintLink(printingSystem);
			link.DrawAreaSize = new Size(832,panelContent.Height);//设置打印内容区域
			link.Container = this;
			link.ContainerTopLeft = new Point(0,0);
			link.Print();
		}

		/// <summary>
		/// Only shows the settings dialog; the saved settings take effect on the next Print or
		/// PrintPreview, which reload them.
		/// </summary>
		public void PageSetup()
		{
			string directory = NsrEnvironment.AccountDirectory;
			FormZenmetorPageSetup psForm = new FormZenmetorPageSetup("SB001", directory);
			psForm.ShowDialog();
		}
		#endregion

		#region AutoChangeFocus
		/// <summary>
		/// Enter is turned into Tab, so it moves focus to the next control by tab order and is
		/// marked handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.Enter)
			{
				SendKeys.Send("{TAB}");
				return true;
			}
			else
			{
				return base.ProcessCmdKey (ref msg, keyData);
			}
		}
		#endregion

		#region UserControlSBXMBase 抽象属性实现

		/// <summary>
		/// Form code used as the data head FBDM and as the signature lookup key, with "FB107JB"
		/// used when the item code is SB103.
		/// </summary>
		protected override string XSLKey
		{
			get { return NsrEnvironment.SBXMDM == "SB103" ? "FB107JB" : "FB107"; }
		}

		/// <summary>
		/// Returns the first signature entry whose BDID equals XSLKey. Returns null when there is
		/// no SB101 data, no signature list, an empty list, or no match.
		/// </summary>
		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				if (ZenmetorData == null || !(ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.SB101.SB101))
					return null;
				Bravotix.Qyd.Data.Zenmetor07.SB101.SB101 sb101 = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.SB101.SB101;
				if (sb101.CASign == null || sb101.CASign.BDList == null || sb101.CASign.BDList.Length == 0)
					return null;

				foreach (CASignItem item in sb101.CASign.BDList)
					if (item.BDID == this.XSLKey)
						return item;
				return null;
			}
		}

		/// <summary>
		/// 刷新/更改某个值以引发CASignChanged
		/// </summary>
		protected override System.Windows.Forms.Control caRefreshControl
		{
			// The base class changes this label to raise CASignChanged.
			get { return label35; }
		}

		/// <summary>
		/// 设置签名修改过的状态
		/// </summary>
		private void SetCAModifiedState()
		{
			labelCASignContent.ForeColor = Color.Gray;
			HideCA();
		}

		public override System.Drawing.Point CALocation
		{
			get
			{
				return new Point(20, 40);
			}
		}

		protected override System.Windows.Forms.Label caLabel
		{
			get { return labelCASignContent; }
		}

		protected override string XslVersion
		{
			get { return "1.0"; }
		}

		public override string PageSetupKey
		{
			// Concatenates item code and form code; for example SB103 gives "SB103FB107JB".
			get { return NsrEnvironment.SBXMDM + XSLKey; }
		}

		#endregion
	}
}
