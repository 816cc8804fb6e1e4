/*
 * Runs one page of a beer and wine declaration: a deduction table with two stock columns (cells
 * A0–A3 and B0–B3), a single amount cell (cell4) and a total (cell5). LoadZenmetorData zeroes the
 * cells and, when a declaration exists, copies its rows into them through LoadZenmetorFile, which
 * also sets IsZenmetorFileLoaded. LoadZenmetorControl then locks every input cell, reopens those
 * whose product code is registered for the period, may pre-fill opening stock from a local data
 * file unless that flag is set, recomputes the columns and sets ZenmetorControlLoaded. After that,
 * each validated edit recomputes its column and the total. Every recompute pushes the total to
 * UserControlJjjjXfs.Instance through setBQZKE. Save writes one row per open product back into the
 * declaration, using the GoodsItem fields zspmA, zspmB and zspmC that the load steps fill in.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.SB060;

namespace Bravotix.Qyd.Sbxm07.SB060
{
	/// <summary>
	/// panelContent, ZenmetorData, ZenmetorControlLoaded, SSQS, SSQZ and TrigZenmetorChangedEvent
	/// are used here but declared in the base class, so the page's data and load state live partly
	/// there.
	/// </summary>
	public class UserControlJjjjXfsKce : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Despite its name this is a Label. LoadZenmetorControl writes the formatted period start
		/// into it, and LoadZenmetorFile writes the filed SSQS text into it.
		/// </summary>
		private System.Windows.Forms.Label dateTimePickerSssj1;
		private System.Windows.Forms.Label dateTimePickerSssj2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Also a Label. Its designer text is replaced by the registered or filed taxpayer number
		/// whenever the page loads.
		/// </summary>
		private System.Windows.Forms.Label textBoxSwdjh;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelhead;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label11;
		private EditBox cellA0;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label29;
		private EditBox cellA1;
		private EditBox cellA2;
		private EditBox cellA3;
		private EditBox cellB2;
		private EditBox cellB1;
		private EditBox cellB0;
		private EditBox cellB3;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private EditBox cell4;
		private EditBox cell5;
		/// <summary>
		/// Applied as the control's BackgroundImage in the Load handler, and only when it is not
		/// null.
		/// </summary>
		private Image imgGround = null;
		/// <summary>
		/// Applied to the panel and to every control named "label…" in the Load handler, even when
		/// it was never set. It must therefore be assigned before the control loads.
		/// </summary>
		private Color colGround;
		/// <summary>
		/// Backing field for Instance. Once created, the same page object is reused for every later
		/// access.
		/// </summary>
		private static UserControlJjjjXfsKce instance;
		/// <summary>
		/// Product data for column A (code "0211"). It is set by LoadZenmetorControl from the
		/// registration list or by LoadZenmetorFile from a filed row. Quantity is the multiplier in
		/// the column's deduction formula, so cell_Validated and Save read it whenever column A is
		/// open.
		/// </summary>
		private GoodsItem zspmA;
		/// <summary>
		/// Product data for column B (code "0212"), filled the same way as zspmA.
		/// </summary>
		private GoodsItem zspmB;
		/// <summary>
		/// Product data for the single amount row (code "0205"). LoadZenmetorFile sets its Quantity
		/// to 0, while LoadZenmetorControl sets it from the registration, so the value Save writes
		/// as SL depends on which step ran last.
		/// </summary>
		private GoodsItem zspmC;
		public Image imgGroundColor
		{ 
			get
			{return imgGround;}
			set
			{imgGround=value;}
		}
		public Color colorGround
		{
			get
			{return colGround;}
			set
			{colGround=value;}
		}

		/// <summary>
		/// One shared instance, created on first use and not thread-guarded.
		/// </summary>
		public static UserControlJjjjXfsKce Instance
		{
			get
			{
				if(instance == null)
					instance = new UserControlJjjjXfsKce();
				return instance;
			}
		}

		private Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ hd_xfsFb = null;
		/// <summary>
		/// Loaded lazily from the local data file. If the file does not exist, this stays null and
		/// the file check runs again on every read.
		/// </summary>
		private Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ Hd_XfsFb
		{
			get
			{
				if(hd_xfsFb == null) 
				{
					// The file path is built from the local data directory and the key
					// "SB_XFSFBSJ". The result is cached only after the file has been
					// deserialized.
					string file = GetHedsjFileName(NsrEnvironment.HedsjDirectory, "SB_XFSFBSJ");
					if (File.Exists(file))
						hd_xfsFb = StaticLib.DeSerialize(file, typeof(Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ)) as Bravotix.Qyd.Data.Hd07.SB_XFSFBSJ;
				}
				return hd_xfsFb;
			}
	
			set{hd_xfsFb = value;}
		}

		/// <summary>
		/// The page is dirty if any direct child text box or EditBox is modified. Setting true
		/// marks only cellA2, and setting false clears them all.
		/// </summary>
		public bool Modified
		{
			get
			{
				// Only direct children of panelContent are checked. A box nested inside another
				// container would never make the page dirty.
				foreach(System.Windows.Forms.Control ctrl in this.panelContent.Controls)
				{
					System.Windows.Forms.TextBoxBase tbb = ctrl as System.Windows.Forms.TextBoxBase;
					if(tbb != null)
					{
						if(tbb.Modified)
							return true;
					}
					Bravotix.Qyd.Forms.EditBox tbe = ctrl as Bravotix.Qyd.Forms.EditBox;
					if(tbe != null)
					{
						if(tbe.IsModified)
							return true;
					}
				}
				return false;
			}
			set
			{
				if(value)
					this.cellA2.Modified = true;
				else
				{
					foreach(System.Windows.Forms.Control ctrl in this.panelContent.Controls)
					{
						System.Windows.Forms.TextBoxBase tbb = ctrl as System.Windows.Forms.TextBoxBase;
						if(tbb != null)
						{
							if(tbb.Modified)
								tbb.Modified = false;
						}
						Bravotix.Qyd.Forms.EditBox tbe = ctrl as Bravotix.Qyd.Forms.EditBox;
						if(tbe != null)
						{
							if(tbe.IsModified)
								tbe.IsModified = false;
						}
					}
				}
			}
		}

		private BeerWineDeclaration zenmetorData
		{
			get
			{
				// Yields null when ZenmetorData is null or holds a different declaration type.
				// Callers such as LoadZenmetorFile check for that.
				return this.ZenmetorData as BeerWineDeclaration;
			}
		}
		/// <summary>
		/// True after filed values were copied in. LoadZenmetorControl then keeps the filed opening
		/// stock instead of the locally stored one. LoadZenmetorData resets it to false when there
		/// is no declaration.
		/// </summary>
		private bool IsZenmetorFileLoaded = false;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before the loop, because it is what adds the EditBoxes to
		/// panelContent. Run in the other order, no cell would get the change hook.
		/// </summary>
		public UserControlJjjjXfsKce()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			// Only EditBox controls that are direct children of panelContent get the change hook.
			foreach(Control ctrl in this.panelContent.Controls)
			{
				if(ctrl is EditBox)
					(ctrl as EditBox).TextChanged+=new EventHandler(UserControlJjjjXfsKce_TextChanged);
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases only designer components. The child controls are disposed by the base
			// Dispose.
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the labels form the table frame, and the EditBoxes are the cells. The
		/// ReadOnly and Enabled flags set here are overwritten by SetDisabledMode and
		/// LoadZenmetorControl. cellA3, cellB3 and cell5 get no Validated handler because their
		/// values are computed. TabIndex 1 to 7 alternates between the A and B columns row by row,
		/// then ends on cell4.
		/// </summary>
		private void InitializeComponent()
		{
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.dateTimePickerSssj1 = new System.Windows.Forms.Label();
			this.dateTimePickerSssj2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxSwdjh = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelhead = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cellA0 = new Bravotix.Qyd.Forms.EditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.cellA1 = new Bravotix.Qyd.Forms.EditBox();
			this.cellA2 = new Bravotix.Qyd.Forms.EditBox();
			this.cellA3 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB2 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB1 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB0 = new Bravotix.Qyd.Forms.EditBox();
			this.cellB3 = new Bravotix.Qyd.Forms.EditBox();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.cell4 = new Bravotix.Qyd.Forms.EditBox();
			this.cell5 = new Bravotix.Qyd.Forms.EditBox();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.BackColor = System.Drawing.Color.White;
			this.panelContent.Controls.Add(this.cell5);
			this.panelContent.Controls.Add(this.cell4);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.cellA3);
			this.panelContent.Controls.Add(this.cellA2);
			this.panelContent.Controls.Add(this.cellA1);
			this.panelContent.Controls.Add(this.label29);
			this.panelContent.Controls.Add(this.label17);
			this.panelContent.Controls.Add(this.label16);
			this.panelContent.Controls.Add(this.label14);
			this.panelContent.Controls.Add(this.label13);
			this.panelContent.Controls.Add(this.label9);
			this.panelContent.Controls.Add(this.label11);
			this.panelContent.Controls.Add(this.cellA0);
			this.panelContent.Controls.Add(this.label36);
			this.panelContent.Controls.Add(this.label35);
			this.panelContent.Controls.Add(this.label7);
			this.panelContent.Controls.Add(this.label8);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.label6);
			this.panelContent.Controls.Add(this.dateTimePickerSssj1);
			this.panelContent.Controls.Add(this.dateTimePickerSssj2);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.textBoxSwdjh);
			this.panelContent.Controls.Add(this.label10);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.labelhead);
			this.panelContent.Controls.Add(this.cellB2);
			this.panelContent.Controls.Add(this.cellB1);
			this.panelContent.Controls.Add(this.cellB0);
			this.panelContent.Controls.Add(this.cellB3);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(720, 342);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(90, 92);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(111, 18);
			this.label7.TabIndex = 2132;
			this.label7.Text = "    年   月   日";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(12, 92);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 18);
			this.label8.TabIndex = 2131;
			this.label8.Text = "填表日期 ：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(135, 67);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(327, 16);
			this.label5.TabIndex = 2130;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(12, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(117, 16);
			this.label6.TabIndex = 2129;
			this.label6.Text = "纳税人名称(公章)：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePickerSssj1
			// 
			this.dateTimePickerSssj1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dateTimePickerSssj1.Location = new System.Drawing.Point(289, 40);
			this.dateTimePickerSssj1.Name = "dateTimePickerSssj1";
			this.dateTimePickerSssj1.Size = new System.Drawing.Size(96, 18);
			this.dateTimePickerSssj1.TabIndex = 2127;
			this.dateTimePickerSssj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePickerSssj2
			// 
			this.dateTimePickerSssj2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dateTimePickerSssj2.Location = new System.Drawing.Point(414, 40);
			this.dateTimePickerSssj2.Name = "dateTimePickerSssj2";
			this.dateTimePickerSssj2.Size = new System.Drawing.Size(93, 18);
			this.dateTimePickerSssj2.TabIndex = 2128;
			this.dateTimePickerSssj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(388, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 16);
			this.label2.TabIndex = 2126;
			this.label2.Text = "至";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(201, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 16);
			this.label1.TabIndex = 2125;
			this.label1.Text = "税款所属期：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxSwdjh
			// 
			this.textBoxSwdjh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBoxSwdjh.Location = new System.Drawing.Point(588, 69);
			this.textBoxSwdjh.Name = "textBoxSwdjh";
			this.textBoxSwdjh.Size = new System.Drawing.Size(105, 16);
			this.textBoxSwdjh.TabIndex = 2124;
			this.textBoxSwdjh.Text = "310106123456789";
			this.textBoxSwdjh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label10.Location = new System.Drawing.Point(540, 92);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(144, 16);
			this.label10.TabIndex = 2122;
			this.label10.Text = "单位：吨、元(列至角分)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(495, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 16);
			this.label3.TabIndex = 2123;
			this.label3.Text = "纳税人识别号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelhead
			// 
			this.labelhead.BackColor = System.Drawing.SystemColors.Info;
			this.labelhead.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelhead.Location = new System.Drawing.Point(249, 12);
			this.labelhead.Name = "labelhead";
			this.labelhead.Size = new System.Drawing.Size(222, 22);
			this.labelhead.TabIndex = 2121;
			this.labelhead.Text = "本期准予抵减税额计算表";
			this.labelhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.SystemColors.Info;
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label36.Location = new System.Drawing.Point(552, 117);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(156, 23);
			this.label36.TabIndex = 2186;
			this.label36.Text = "啤酒（定额税率250元/吨）";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label35
			// 
			this.label35.BackColor = System.Drawing.SystemColors.Info;
			this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label35.Location = new System.Drawing.Point(390, 117);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(162, 23);
			this.label35.TabIndex = 2185;
			this.label35.Text = "啤酒（定额税率220元/吨）";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Info;
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(9, 117);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(381, 23);
			this.label11.TabIndex = 2215;
			this.label11.Text = " 一、当期准予抵减的外购啤酒液已纳税款计算";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cellA0
			// 
			this.cellA0.AutoSize = false;
			this.cellA0.DecimalFormat = "###0.#0";
			this.cellA0.EditFormat = "";
			this.cellA0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellA0.IsModified = false;
			this.cellA0.KeyUpDownIndex = 1;
			this.cellA0.Location = new System.Drawing.Point(390, 140);
			this.cellA0.Name = "cellA0";
			this.cellA0.ReadOnly = true;
			this.cellA0.Size = new System.Drawing.Size(162, 23);
			this.cellA0.TabIndex = 1;
			this.cellA0.Validated += new System.EventHandler(cell_Validated);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.SystemColors.Info;
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(9, 140);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(381, 23);
			this.label9.TabIndex = 2216;
			this.label9.Text = "  1、期初库存外购啤酒液数量";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.SystemColors.Info;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(9, 163);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(381, 23);
			this.label13.TabIndex = 2217;
			this.label13.Text = "  2、当期购进啤酒液数量";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.Info;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label14.Location = new System.Drawing.Point(9, 186);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(381, 23);
			this.label14.TabIndex = 2218;
			this.label14.Text = "  3、期末库存外购啤酒液数量";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.Info;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label16.Location = new System.Drawing.Point(9, 209);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(381, 23);
			this.label16.TabIndex = 2219;
			this.label16.Text = "  4、当期准予抵减的外购啤酒液已纳税款";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.SystemColors.Info;
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label17.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label17.Location = new System.Drawing.Point(9, 232);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(381, 23);
			this.label17.TabIndex = 2220;
			this.label17.Text = " 二、当期准予抵扣的葡萄酒已纳税款：";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.SystemColors.Info;
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label29.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label29.Location = new System.Drawing.Point(9, 255);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(381, 23);
			this.label29.TabIndex = 2231;
			this.label29.Text = " 三、本期准予抵减（扣）税款合计：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cellA1
			// 
			this.cellA1.AutoSize = false;
			this.cellA1.DecimalFormat = "###0.#0";
			this.cellA1.EditFormat = "";
			this.cellA1.Enabled = false;
			this.cellA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellA1.IsModified = false;
			this.cellA1.KeyUpDownIndex = 2;
			this.cellA1.Location = new System.Drawing.Point(390, 163);
			this.cellA1.Name = "cellA1";
			this.cellA1.Size = new System.Drawing.Size(162, 23);
			this.cellA1.TabIndex = 3;
			this.cellA1.Validated += new System.EventHandler(cell_Validated);
			// 
			// cellA2
			// 
			this.cellA2.AutoSize = false;
			this.cellA2.DecimalFormat = "###0.#0";
			this.cellA2.EditFormat = "";
			this.cellA2.Enabled = false;
			this.cellA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellA2.IsModified = false;
			this.cellA2.KeyUpDownIndex = 3;
			this.cellA2.Location = new System.Drawing.Point(390, 186);
			this.cellA2.Name = "cellA2";
			this.cellA2.Size = new System.Drawing.Size(162, 23);
			this.cellA2.TabIndex = 5;
			this.cellA2.Validated += new System.EventHandler(cell_Validated);
			// 
			// cellA3
			// 
			this.cellA3.AutoSize = false;
			this.cellA3.EditFormat = "";
			this.cellA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellA3.IsModified = false;
			this.cellA3.Location = new System.Drawing.Point(390, 209);
			this.cellA3.Name = "cellA3";
			this.cellA3.ReadOnly = true;
			this.cellA3.Size = new System.Drawing.Size(162, 23);
			this.cellA3.TabIndex = 2237;
			// 
			// cellB2
			// 
			this.cellB2.AutoSize = false;
			this.cellB2.DecimalFormat = "###0.#0";
			this.cellB2.EditFormat = "";
			this.cellB2.Enabled = false;
			this.cellB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellB2.IsModified = false;
			this.cellB2.KeyUpDownIndex = 6;
			this.cellB2.Location = new System.Drawing.Point(552, 186);
			this.cellB2.Name = "cellB2";
			this.cellB2.Size = new System.Drawing.Size(156, 23);
			this.cellB2.TabIndex = 6;
			this.cellB2.Validated += new System.EventHandler(cell_Validated);
			// 
			// cellB1
			// 
			this.cellB1.AutoSize = false;
			this.cellB1.DecimalFormat = "###0.#0";
			this.cellB1.EditFormat = "";
			this.cellB1.Enabled = false;
			this.cellB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellB1.IsModified = false;
			this.cellB1.KeyUpDownIndex = 5;
			this.cellB1.Location = new System.Drawing.Point(552, 163);
			this.cellB1.Name = "cellB1";
			this.cellB1.Size = new System.Drawing.Size(156, 23);
			this.cellB1.TabIndex = 4;
			this.cellB1.Validated += new System.EventHandler(cell_Validated);
			// 
			// cellB0
			// 
			this.cellB0.AutoSize = false;
			this.cellB0.DecimalFormat = "###0.#0";
			this.cellB0.EditFormat = "";
			this.cellB0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellB0.IsModified = false;
			this.cellB0.KeyUpDownIndex = 4;
			this.cellB0.Location = new System.Drawing.Point(552, 140);
			this.cellB0.Name = "cellB0";
			this.cellB0.ReadOnly = true;
			this.cellB0.Size = new System.Drawing.Size(156, 23);
			this.cellB0.TabIndex = 2;
			this.cellB0.Validated += new System.EventHandler(cell_Validated);
			// 
			// cellB3
			// 
			this.cellB3.AutoSize = false;
			this.cellB3.EditFormat = "";
			this.cellB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cellB3.IsModified = false;
			this.cellB3.Location = new System.Drawing.Point(552, 209);
			this.cellB3.Name = "cellB3";
			this.cellB3.ReadOnly = true;
			this.cellB3.Size = new System.Drawing.Size(156, 23);
			this.cellB3.TabIndex = 2237;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(111, 278);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(597, 48);
			this.labelCASignContent.TabIndex = 2244;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(9, 278);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(102, 48);
			this.labelCASignTitle.TabIndex = 2243;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cell4
			// 
			this.cell4.AutoSize = false;
			this.cell4.EditFormat = "";
			this.cell4.Enabled = false;
			this.cell4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cell4.IsModified = false;
			this.cell4.KeyUpDownIndex = 7;
			this.cell4.Location = new System.Drawing.Point(390, 232);
			this.cell4.Name = "cell4";
			this.cell4.Size = new System.Drawing.Size(318, 23);
			this.cell4.TabIndex = 7;
			this.cell4.Validated += new System.EventHandler(cell_Validated);
			// 
			// cell5
			// 
			this.cell5.AutoSize = false;
			this.cell5.EditFormat = "";
			this.cell5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cell5.IsModified = false;
			this.cell5.Location = new System.Drawing.Point(390, 255);
			this.cell5.Name = "cell5";
			this.cell5.ReadOnly = true;
			this.cell5.Size = new System.Drawing.Size(318, 23);
			this.cell5.TabIndex = 2246;
			// 
			// UserControlJjjjXfsKce
			// 
			this.BackColor = System.Drawing.SystemColors.Info;
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlJjjjXfsKce";
			this.Size = new System.Drawing.Size(744, 368);
			this.Load += new System.EventHandler(this.UserControlJjjjXfsKce_Load);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Writes the section's rows into the declaration. Rows come in the fixed order A (0211), B
		/// (0212), then C (0205), and only for products whose cells were opened for editing. zspmA,
		/// zspmB and zspmC are read only for rows being written, so each one is set whenever its
		/// row is counted.
		/// </summary>
		public override void Save(object sender)
		{
			// sender must be the BeerWineDeclaration that receives the rows. Any other object
			// leaves zenmetor null for the lines below.
			BeerWineDeclaration zenmetor = sender as BeerWineDeclaration;

			if(zenmetor.Body.DataFB600 == null)
				zenmetor.Body.DataFB600 = new DeductionSection();
			// The header is rebuilt on every save, so earlier header values are replaced rather
			// than merged. SKSSQ is deliberately left empty here.
			zenmetor.Body.DataFB600.DataHead = new XfsJiuSBBodyDataFB600DataHead();
			// FBDM carries the same key that XSLKey returns, so the signature lookup and the saved
			// section share it.
			zenmetor.Body.DataFB600.DataHead.FBDM = "FB060";
            zenmetor.Body.DataFB600.DataHead.NSRMC = NsrEnvironment.Nsrmc;
            zenmetor.Body.DataFB600.DataHead.SKSSQ = "";
            // TBRQ is the current environment date as eight digits in yyyyMMdd form.
            zenmetor.Body.DataFB600.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// One row per editable product column. cellA2, cellB2 and cell4 are the markers
			// because LoadZenmetorControl unlocks them together with the rest of their product's cells.
			int RowCount = 0;
			//增加行.
			if(this.cellA2.Enabled && !this.cellA2.ReadOnly)
				RowCount++;
			if(this.cellB2.Enabled && !this.cellB2.ReadOnly)
				RowCount++;
			if(this.cell4.Enabled && !this.cell4.ReadOnly)
				RowCount++;

			// This replaces any rows that were loaded. A product that is not editable this time
			// drops out of the saved declaration.
			zenmetor.Body.DataFB600.DataRows = new XfsJiuSBBodyDataFB600DataRowsFB600Row[RowCount];
			// All three products are editable, so rows are written as A, B, C.
			if(RowCount>2)
			{
				zenmetor.Body.DataFB600.DataRows[0] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				zenmetor.Body.DataFB600.DataRows[1] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				zenmetor.Body.DataFB600.DataRows[2] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				// setValue copies cellA0 to cellA3 into the four stock and amount fields of the
				// first row.
				setValue(zenmetor.Body.DataFB600.DataRows[0],"cellA");
				zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmA.GoodsCode;
				zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmA.GoodsName;
				// SL stores the registered multiplier, passed through the same ResultForSave
				// conversion as the cell values.
				zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmA.Quantity);
				setValue(zenmetor.Body.DataFB600.DataRows[1],"cellB");
				zenmetor.Body.DataFB600.DataRows[1].ZSPMDM = zspmB.GoodsCode;
				zenmetor.Body.DataFB600.DataRows[1].ZSPMMC = zspmB.GoodsName;
				zenmetor.Body.DataFB600.DataRows[1].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmB.Quantity);
				zenmetor.Body.DataFB600.DataRows[2].ZSPMDM = zspmC.GoodsCode;
				zenmetor.Body.DataFB600.DataRows[2].ZSPMMC = zspmC.GoodsName;
				// The wine row has no stock movement, so its quantity fields are written as "0".
				// Only its deductible amount comes from cell4.
				zenmetor.Body.DataFB600.DataRows[2].QMKCWGSL = "0";
				zenmetor.Body.DataFB600.DataRows[2].QCKCWGSL = "0";
				zenmetor.Body.DataFB600.DataRows[2].DQGJSL = "0";
				zenmetor.Body.DataFB600.DataRows[2].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmC.Quantity);
				zenmetor.Body.DataFB600.DataRows[2].DQZYDJWGYNSE = UserControlJjjjXfs.Instance.ResultForSave(this.cell4.Value);
			}
			else if(RowCount>1)
			{
				zenmetor.Body.DataFB600.DataRows[0] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				zenmetor.Body.DataFB600.DataRows[1] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				// With two rows, cellA1 stands in for column A. LoadZenmetorControl and
				// SetDisabledMode lock A1 together with A2, so this agrees with the counting
				// above. For example, with A locked and B and wine open, row 0 is B and row 1 is
				// the wine row.
				if(!this.cellA1.Enabled || this.cellA1.ReadOnly)
				{
					setValue(zenmetor.Body.DataFB600.DataRows[0],"cellB");
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmB.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmB.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmB.Quantity);
					zenmetor.Body.DataFB600.DataRows[1].ZSPMDM = zspmC.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[1].ZSPMMC = zspmC.GoodsName;
					zenmetor.Body.DataFB600.DataRows[1].QMKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].QCKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].DQGJSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmC.Quantity);
					zenmetor.Body.DataFB600.DataRows[1].DQZYDJWGYNSE = UserControlJjjjXfs.Instance.ResultForSave(this.cell4.Value);
				}
				else if(!this.cellB1.Enabled || this.cellB1.ReadOnly)
				{
					setValue(zenmetor.Body.DataFB600.DataRows[0],"cellA");
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmA.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmA.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmA.Quantity);
					zenmetor.Body.DataFB600.DataRows[1].ZSPMDM = zspmC.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[1].ZSPMMC = zspmC.GoodsName;
					zenmetor.Body.DataFB600.DataRows[1].QMKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].QCKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].DQGJSL = "0";
					zenmetor.Body.DataFB600.DataRows[1].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmC.Quantity);
					zenmetor.Body.DataFB600.DataRows[1].DQZYDJWGYNSE = UserControlJjjjXfs.Instance.ResultForSave(this.cell4.Value);
				}
				else
				{
					// Both beer columns are open, so the wine row is the one left out.
					setValue(zenmetor.Body.DataFB600.DataRows[0],"cellA");
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmA.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmA.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmA.Quantity);
					setValue(zenmetor.Body.DataFB600.DataRows[1],"cellB");
					zenmetor.Body.DataFB600.DataRows[1].ZSPMDM = zspmB.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[1].ZSPMMC = zspmB.GoodsName;
					zenmetor.Body.DataFB600.DataRows[1].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmB.Quantity);
				}
			}
			else if(RowCount>0)
			{
				zenmetor.Body.DataFB600.DataRows[0] = new XfsJiuSBBodyDataFB600DataRowsFB600Row();
				// With a single row, the first open product in the order A, B, wine is written.
				if(this.cellA1.Enabled && !this.cellA1.ReadOnly)
				{
					setValue(zenmetor.Body.DataFB600.DataRows[0],"cellA");
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmA.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmA.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmA.Quantity);
				}
				else if(this.cellB1.Enabled && !this.cellB1.ReadOnly)
				{
					setValue(zenmetor.Body.DataFB600.DataRows[0],"cellB");
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmB.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmB.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmB.Quantity);
				}
				else
				{
					zenmetor.Body.DataFB600.DataRows[0].ZSPMDM = zspmC.GoodsCode;
					zenmetor.Body.DataFB600.DataRows[0].ZSPMMC = zspmC.GoodsName;
					zenmetor.Body.DataFB600.DataRows[0].QMKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[0].QCKCWGSL = "0";
					zenmetor.Body.DataFB600.DataRows[0].DQGJSL = "0";
					zenmetor.Body.DataFB600.DataRows[0].SL = UserControlJjjjXfs.Instance.ResultForSave(zspmC.Quantity);
					zenmetor.Body.DataFB600.DataRows[0].DQZYDJWGYNSE = UserControlJjjjXfs.Instance.ResultForSave(this.cell4.Value);
				}
			}
			// Clears the dirty flags so the page reads as unchanged until the next edit.
			Modified = false;
		}

		/// <summary>
		/// Finds a control by its Name among the panel's direct children only. Returns null when no
		/// control has that name.
		/// </summary>
		private Control getControl(string controlname)
		{
			// Linear scan by exact, case-sensitive Name. For the same name, the first match in
			// panelContent.Controls order wins.
			foreach(Control ctrl in this.panelContent.Controls)
			{
				if(ctrl.Name.Equals(controlname))
					return ctrl;
			}
			return null;
		}

		/// <summary>
		/// Maps a product column onto one row. For example, the prefix "cellA" reads cellA0 as
		/// opening stock, cellA1 as purchases, cellA2 as closing stock and cellA3 as the deductible
		/// tax. Renaming a cell breaks this lookup.
		/// </summary>
		private void setValue(XfsJiuSBBodyDataFB600DataRowsFB600Row dataRow,string cellName)
		{
			// The four fields are the same ones LoadZenmetorFile reads back into suffixes 0 to 3,
			// so a save and reload round-trip the column.
			dataRow.QCKCWGSL = UserControlJjjjXfs.Instance.ResultForSave((this.getControl(cellName+"0") as EditBox).Value);
			dataRow.DQGJSL = UserControlJjjjXfs.Instance.ResultForSave((this.getControl(cellName+"1") as EditBox).Value);
			dataRow.QMKCWGSL = UserControlJjjjXfs.Instance.ResultForSave((this.getControl(cellName+"2") as EditBox).Value);
			dataRow.DQZYDJWGYNSE = UserControlJjjjXfs.Instance.ResultForSave((this.getControl(cellName + "3") as EditBox).Value);
		}

		public override string Title
		{
			get
			{
				// The page title is the heading label's designer text.
				return this.labelhead.Text;
			}
		}

		/// <summary>
		/// When disabled, every cell is locked. When enabled, the existing ReadOnly state is kept
		/// and only the colours follow it. The listed header labels change colour to match.
		/// </summary>
		public void SetDisabledMode(bool disable)
		{
			// Locking here also disables every cell, so Save's markers count no rows while the
			// page is in this mode.
			if (disable)
			{
				foreach(Control ctrl in this.panelContent.Controls)
				{
					if (ctrl is EditBox)
					{
						(ctrl as EditBox).Enabled = false;
						(ctrl as EditBox).ReadOnly = true;
						(ctrl as EditBox).BackColor = SbxmBase.InActiveTextBoxBackColor;
					}
					// The labels named here are the ones the load steps fill with period, name,
					// number and fill-date data. Only their text colour changes.
					if(ctrl is Label)
						if(ctrl.Name=="dateTimePickerSssj1"||ctrl.Name=="dateTimePickerSssj2"||ctrl.Name=="label5"||ctrl.Name=="textBoxSwdjh"||ctrl.Name=="label7")
							(ctrl as Label).ForeColor=Color.Black;
				}
			}
			else
			{
				foreach(Control ctrl in this.panelContent.Controls)
				{
					if (ctrl is EditBox)
					{
						EditBox cell = (EditBox)ctrl;
						// Enabling does not unlock anything. LoadZenmetorControl sets ReadOnly
						// itself after calling this method.
						cell.Enabled = true;
						if(cell.ReadOnly)
							cell.BackColor = SbxmBase.InActiveTextBoxBackColor;
						else
						{
							cell.BackColor = Color.White;
							cell.EnterBackColor = SbxmBase.ActiveTextBoxBackColor;
						}
					}
					if(ctrl is Label)
						if(ctrl.Name=="dateTimePickerSssj1"||ctrl.Name=="dateTimePickerSssj2"||ctrl.Name=="label5"||ctrl.Name=="textBoxSwdjh"||ctrl.Name=="label7")
							(ctrl as Label).ForeColor=SbxmBase.TitleForColor;
				}
			}
		}

		#region " 加载和保持申报表文件 "

		/// <summary>
		/// Builds the editable state for the period. Every input cell starts locked, and a cell is
		/// opened only when its product code is registered for this tax item and is valid within
		/// SSQS to SSQZ, and only in the Dzswj folder.
		/// </summary>
		public override void LoadZenmetorControl()
		{
			// The base load runs first, so SSQS and SSQZ are available for the labels and for the
			// registration check below.
			base.LoadZenmetorControl ();
			// Outside the Dzswj folder the page is display-only: every cell is disabled and
			// read-only.
			this.SetDisabledMode(NsrEnvironment.CurFolder != FolderType.Dzswj);
			// Both period labels show SSQS and SSQZ in the yyyy年MM月dd日 pattern.
			this.dateTimePickerSssj1.Text = this.SSQS.ToString("yyyy年MM月dd日");
			this.dateTimePickerSssj2.Text = this.SSQZ.ToString("yyyy年MM月dd日");
			this.label5.Text = NsrEnvironment.Nsrmc;
			this.textBoxSwdjh.Text = NsrBasicInfor.Nsrsbh;

			// Outside Dzswj the fill date comes from the first 8 characters (yyyyMMdd) of the
			// filed SBRQ.
			if(NsrEnvironment.CurFolder==FolderType.Dzswj)
				this.label7.Text=NsrEnvironment.CurDate.ToString("yyyy年MM月dd日");
			else
                this.label7.Text = DateTime.ParseExact(this.zenmetorData.Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年MM月dd日");

			// The lock state set here and in the loop below is what Save later reads through
			// cellA2, cellB2 and cell4 to decide which rows to write.
			this.cellA0.ReadOnly = true;  /*期初存数量   左列只读*/
			this.cellA0.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cellA1.ReadOnly = true;  /*购进数量    左列只读*/
			this.cellA1.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cellA2.ReadOnly = true;  /*期末库存数量 左列只读*/
			this.cellA2.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cellB0.ReadOnly = true;  /*期初存数量   右列只读*/
			this.cellB0.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cellB1.ReadOnly = true;  /*购进数量    右列只读*/
			this.cellB1.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cellB2.ReadOnly = true;  /*期末库存数量 右列只读*/
			this.cellB2.BackColor = SbxmBase.InActiveTextBoxBackColor;
			this.cell4.ReadOnly = true;   /*已纳税金   右列只读*/
			this.cell4.BackColor = SbxmBase.InActiveTextBoxBackColor;
			// Each matching registration also supplies the product's code, name and quantity. The
			// quantity is the multiplier used in the deduction formula.
			for(int xff = 0; xff < DJ_SZPM07.SZPM.Length; xff++)
			{
				// Only registrations for the current declaration's tax item code count.
				if(DJ_SZPM07.SZPM[xff].ZSXMDM != NsrEnvironment.SBSZDM)
					continue;
				// A registration that fails the period check against SSQS to SSQZ is skipped, and
				// its cells stay locked.
				if(!SbxmBase.ValidateSZPMSSQ(DJ_SZPM07.SZPM[xff], SSQS, SSQZ))
					continue;
				switch(DJ_SZPM07.SZPM[xff].ZSPMDM)
				{
					case "0211":
						// Outside Dzswj the match still records zspmA, so column A is recalculated
						// from the loaded cells even though they stay locked. If the code is
						// registered twice, the later entry's name and quantity win.
						this.cellA0.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellA0.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						this.cellA1.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellA1.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						this.cellA2.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellA2.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						zspmA = new GoodsItem();
						zspmA.GoodsCode = DJ_SZPM07.SZPM[xff].ZSPMDM;
						zspmA.GoodsName = DJ_SZPM07.SZPM[xff].ZSPMDM_MC;
						zspmA.Quantity = StaticLib.ToDecimal(DJ_SZPM07.SZPM[xff].SL);
						break;
					case "0212":
						this.cellB0.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellB0.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						this.cellB1.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellB1.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						this.cellB2.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cellB2.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						zspmB = new GoodsItem();
						zspmB.GoodsCode = DJ_SZPM07.SZPM[xff].ZSPMDM;
						zspmB.GoodsName = DJ_SZPM07.SZPM[xff].ZSPMDM_MC;
						zspmB.Quantity = StaticLib.ToDecimal(DJ_SZPM07.SZPM[xff].SL);
						break;
					// This product has no stock cells; only cell4, its deductible amount, is
					// opened.
					case "0205":
						this.cell4.ReadOnly = NsrEnvironment.CurFolder==FolderType.Dzswj?false:true;
						this.cell4.BackColor = NsrEnvironment.CurFolder==FolderType.Dzswj?Color.White:SbxmBase.InActiveTextBoxBackColor ;
						zspmC = new GoodsItem();
						zspmC.GoodsCode = DJ_SZPM07.SZPM[xff].ZSPMDM;
						zspmC.GoodsName = DJ_SZPM07.SZPM[xff].ZSPMDM_MC;
						zspmC.Quantity = StaticLib.ToDecimal(DJ_SZPM07.SZPM[xff].SL);
						break;
					default:
						break;
				}	
			}

			// Opening stock is pre-filled from local data only when its period month (yyyyMM)
			// equals the month of SSQZ. Only records with LB "2" are used, and only for cells that
			// are editable.
			if(this.Hd_XfsFb != null && this.Hd_XfsFb.SSQ.Substring(0,6) == this.SSQZ.ToString("yyyyMM"))
			{
				// Each local record with LB "2" and a known code can set one opening-stock cell.
				// If a code appears twice, the later record wins.
				for(int xfs = 0; xfs < this.Hd_XfsFb.XFSFBSJ.Length; xfs++)
				{
					if(this.Hd_XfsFb.XFSFBSJ[xfs].LB != "2")
						continue;
					switch(this.Hd_XfsFb.XFSFBSJ[xfs].ZSPMDM)
					{
						case "0211":
							// When a filed declaration was loaded, the cell keeps its value. For
							// example, a filed opening stock of 12 with a local value of 15 stays
							// 12; without a filed declaration it becomes 15.
							if (!this.cellA0.ReadOnly && this.cellA0.Enabled)
								this.cellA0.Value = IsZenmetorFileLoaded ? this.cellA0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[xfs].QCKCSL);
							break;
						case "0212":
							if (!this.cellB0.ReadOnly && this.cellB0.Enabled)
								this.cellB0.Value = IsZenmetorFileLoaded ? this.cellB0.Value : StaticLib.ToDecimal(this.Hd_XfsFb.XFSFBSJ[xfs].QCKCSL);
							break;
						default:
							// Inside the for loop this continue simply moves on to the next
							// record, as break would.
							continue;
					}
				}
			}

            // The deduction is (opening + purchases - closing) * quantity. For example, (10 + 5 -
            // 3) * 220 = 2640. A product with no registration keeps the value that is already in
            // its cell.
            if (zspmA != null) this.cellA3.Value = (this.cellA0.Value + this.cellA1.Value - this.cellA2.Value) * zspmA.Quantity;
			// Column B is computed only when its product is known, from registration or from a
			// filed row.
			if(zspmB != null) this.cellB3.Value = (this.cellB0.Value + this.cellB1.Value - this.cellB2.Value) * zspmB.Quantity;
            // The total is pushed to UserControlJjjjXfs so that page's deduction figure stays in
            // step with this one.
            this.cell5.Value = this.cell4.Value + this.cellA3.Value + this.cellB3.Value;
            // Sends the page total to the other page's singleton so both pages show the same
            // deduction.
            UserControlJjjjXfs.Instance.setBQZKE(this.cell5.Value);
			// Load-time value changes must not count as user edits, so the dirty flags are cleared
			// before ZenmetorControlLoaded turns on change events.
			this.Modified = false;
			// From here on, TextChanged on an editable cell raises the declaration-changed event.
			this.ZenmetorControlLoaded = true;
		}

		/// <summary>
		/// Clears the cells, loads any existing declaration, and then, in Dzswj only, makes sure
		/// the object tree exists with room for three rows so a later Save has somewhere to write.
		/// </summary>
		public override void LoadZenmetorData()
		{
			// Turned off first so the value resets below do not raise change events.
			this.ZenmetorControlLoaded = false;
			// Zeroes every EditBox, including the computed cells and the total, so no values from
			// a previous declaration remain.
			this.ClearAllData();
			// With no declaration the flag is reset, so LoadZenmetorControl may pre-fill opening
			// stock from the local file.
			if (this.zenmetorData != null)
				this.LoadZenmetorFile();
			else
				this.IsZenmetorFileLoaded = false;
			// Only the Dzswj folder creates missing parts of the declaration. Other folders leave
			// ZenmetorData as it is, and it may be null.
			if (NsrEnvironment.CurFolder == FolderType.Dzswj)
			{
				if (this.zenmetorData == null)
					this.ZenmetorData = new BeerWineDeclaration();
				if (this.zenmetorData.Head == null)
					this.zenmetorData.Head = new DeclarationHead();
				if (this.zenmetorData.Body == null)
					this.zenmetorData.Body = new DeclarationBody();
				if (this.zenmetorData.Body.DataHead == null)
					this.zenmetorData.Body.DataHead = new DataHeadSection();
				if (this.zenmetorData.Body.DataFB600 == null)
				{
					this.zenmetorData.Body.DataFB600 = new DeductionSection();
					this.zenmetorData.Body.DataFB600.DataHead = new Bravotix.Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB600DataHead();
					// Three empty slots are reserved. LoadZenmetorFile skips null rows, and Save
					// replaces the array with one sized by the open products.
					this.zenmetorData.Body.DataFB600.DataRows = new Bravotix.Qyd.Data.Zenmetor07.SB060.XfsJiuSBBodyDataFB600DataRowsFB600Row[3];
				}
			}
		}

		private void ClearAllData()
		{
			foreach(Control ctrl in this.panelContent.Controls)
			{
				// Each cell is set to 0.00; labels and other controls are left alone.
				if (ctrl is EditBox)
					(ctrl as EditBox).Value = 0.00M;
			}
		}

		/// <summary>
		/// Copies the filed values into the cells. The computed cells A3 and B3 are taken as
		/// stored, not recalculated, and the wine row gets a quantity of 0. Rows that are null or
		/// have an unknown product code are skipped.
		/// </summary>
		private void LoadZenmetorFile()
		{
			if(this.zenmetorData != null)
			{
				if(this.zenmetorData.Head != null)
				{
					// A null name or number in the head keeps the label text that is already
					// shown.
					this.label5.Text = this.zenmetorData.Head.NSRMC == null ? this.label5.Text : this.zenmetorData.Head.NSRMC;
					this.textBoxSwdjh.Text = this.zenmetorData.Head.NSRSBH == null ? this.textBoxSwdjh.Text : this.zenmetorData.Head.NSRSBH;

					// The period text is copied raw. LoadZenmetorControl writes the same two
					// labels from SSQS and SSQZ with formatting, so whichever runs later decides
					// what is shown.
					this.dateTimePickerSssj1.Text = this.zenmetorData.Head.SSQS;
					this.dateTimePickerSssj2.Text = this.zenmetorData.Head.SSQZ;
				}
				if(this.zenmetorData.Body != null && this.zenmetorData.Body.DataFB600 != null && this.zenmetorData.Body.DataFB600.DataRows != null)
				{
					for(int i=0; i < this.zenmetorData.Body.DataFB600.DataRows.Length; i++)
					{
						if (this.zenmetorData.Body.DataFB600.DataRows[i] == null)
							continue;
						switch(this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMDM)
						{
							case "0211":
								this.cellA0.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].QCKCWGSL);
								// An existing GoodsItem, for example one set from registration, is
								// updated in place rather than replaced.
								if (this.zspmA == null)
									this.zspmA = new GoodsItem();
								this.zspmA.GoodsCode = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMDM;
								this.zspmA.GoodsName = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMMC;
								this.zspmA.Quantity = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].SL);
								this.cellA1.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].DQGJSL);
								this.cellA2.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].QMKCWGSL);
								this.cellA3.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].DQZYDJWGYNSE);
								break;
							case "0212":
								this.cellB0.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].QCKCWGSL);
								if (this.zspmB == null)
									this.zspmB = new GoodsItem();
								this.zspmB.GoodsCode = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMDM;
								this.zspmB.GoodsName = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMMC;
								this.zspmB.Quantity = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].SL);
								this.cellB1.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].DQGJSL);
								this.cellB2.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].QMKCWGSL);
								this.cellB3.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].DQZYDJWGYNSE);
								break;
							case "0205":
								if (this.zspmC == null)
									this.zspmC = new GoodsItem();
								this.zspmC.GoodsCode = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMDM;
								this.zspmC.GoodsName = this.zenmetorData.Body.DataFB600.DataRows[i].ZSPMMC;
								// The wine row's multiplier is set to 0 rather than read from the
								// row's SL.
								this.zspmC.Quantity = 0;
								this.cell4.Value = StaticLib.ToDecimal(this.zenmetorData.Body.DataFB600.DataRows[i].DQZYDJWGYNSE);
								break;
							default:
								continue;
						}
					}
				}
			}

			// The total is built from stored values. For example, A3 = 2640, B3 = 0 and cell4 =
			// 500 give 3140.
			this.cell5.Value = this.cellA3.Value + this.cellB3.Value + this.cell4.Value;
			UserControlJjjjXfs.Instance.setBQZKE(this.cell5.Value);
			// Tells LoadZenmetorControl to keep these values instead of the locally stored opening
			// stock.
			this.IsZenmetorFileLoaded = true;
			this.Modified = false;
		}

		#endregion

		/// <summary>
		/// Applies the host's background settings. Controls whose Name starts with "label" take the
		/// panel colour.
		/// </summary>
		private void UserControlJjjjXfsKce_Load(object sender, System.EventArgs e)
		{
			// Event handler for Load. It runs once, when the control is first shown.
			if(imgGround != null)
				this.BackgroundImage = imgGround;
			this.panelContent.BackColor = colorGround;
			// Only names starting with "label" are recoloured. This includes labelhead and both
			// signature labels, but not dateTimePickerSssj1 or textBoxSwdjh.
			for(int lbca = 0; lbca < this.panelContent.Controls.Count; lbca++)
				if(this.panelContent.Controls[lbca].Name.ToString().StartsWith("label"))
					this.panelContent.Controls[lbca].BackColor = colorGround;
		}

		/// <summary>
		/// Recomputes only the column the edited cell belongs to, then the total. Locked or
		/// disabled cells are ignored, so zspmA or zspmB is read only while its product's cells are
		/// open.
		/// </summary>
		private void cell_Validated(object sender, System.EventArgs e)
		{
			// Locked or disabled senders return here, before any quantity multiplier is read.
			if ((sender as EditBox).ReadOnly || !(sender as EditBox).Enabled)
				return;

            // The column is recomputed with the formula LoadZenmetorControl uses. For example,
            // editing cellA1 to 5, with A0 = 10, A2 = 3 and a quantity of 220, gives A3 = 2640.
            if ((sender as EditBox).Name == "cellA1" || (sender as EditBox).Name == "cellA2" || (sender as EditBox).Name == "cellA0") this.cellA3.Value = (this.cellA0.Value + this.cellA1.Value - this.cellA2.Value) * zspmA.Quantity;
            if ((sender as EditBox).Name == "cellB1" || (sender as EditBox).Name == "cellB2" || (sender as EditBox).Name == "cellB0") this.cellB3.Value = (this.cellB0.Value + this.cellB1.Value - this.cellB2.Value) * zspmB.Quantity;
            // The total is always rebuilt from all three amounts, so an edit in either column
            // updates it.
            this.cell5.Value = this.cellA3.Value + this.cellB3.Value + this.cell4.Value;
            UserControlJjjjXfs.Instance.setBQZKE(this.cell5.Value);
		}

		/// <summary>
		/// Enter moves on as a Tab would. Up and Down move between cells that share a prefix, for
		/// example from cellA1 to cellA0 or cellA2. For "cell4" and "cell5" the text after the
		/// fifth character is empty, the parse fails, and nothing moves.
		/// </summary>
		private void dealKeys(Message msg, Keys keyData)
		{
			// Enter is turned into a Tab keystroke, so focus follows the TabIndex order.
			if (keyData.Equals(Keys.Enter))
				SendKeys.Send("{TAB}");
			else
			{
                Control ctrl = this.ActiveControl;
                // Focus can sit in an unnamed inner control of an EditBox. Its parent carries the
                // cell name.
                if (ctrl.Name.Equals("")) ctrl = ctrl.Parent;
				// The focused control may have no parent, and then no navigation happens.
				if (ctrl == null)
					return;
				string cellName = ctrl.Name;
				// The index is the text after the fifth character, and the cell name is the first
				// five characters plus the new index. For example, Down on cellA3 looks for
				// cellA4, finds nothing and stays put, while Up on cellB1 focuses cellB0.
				if(cellName.IndexOf("cell") >= 0)
				{
					int i;
					if (!int.TryParse(cellName.Substring(5), out i))
						return;
					if(keyData.Equals(Keys.Up))
						i --;
					else if(keyData.Equals(Keys.Down)) 
						i ++;
					string cwj = cellName.Substring(0, 5)+i.ToString();
					Control cwj2 = this.getControl(cwj);
					if(cwj2 != null)
						cwj2.Focus();
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// dealKeys runs first, but the base result is still returned, so the key also goes
			// through normal command-key processing.
			if (keyData.Equals(Keys.Down) 
				||keyData.Equals(Keys.Up)
				||keyData.Equals(Keys.Enter))
				dealKeys(msg,keyData);
			return base.ProcessCmdKey (ref msg, keyData);
		}

		#region Implement Abstract for ZENMETOR

		protected override System.Windows.Forms.Label caLabel
		{
			// The signature text for this page is shown in the large bordered label at the bottom
			// of the table.
			get { return this.labelCASignContent; }
		}

		public override Point CALocation
		{
			// A fixed offset that the base class uses for this page's signature placement.
			get { return new Point(10, 2); }
		}

		protected override string XSLKey
		{
			get
			{
				// The same key is written to FBDM in Save and matched against BDID in
				// ZenmetorCASignItem.
				return "FB060";
			}
		}

		protected override CASignItem ZenmetorCASignItem
		{
			get
			{
				// Returns the signature entry whose BDID matches this section's key "FB060", or
				// null when there is none.
				if (this.ZenmetorData is BeerWineDeclaration && (this.ZenmetorData as BeerWineDeclaration).CASign != null && (this.ZenmetorData as BeerWineDeclaration).CASign.BDList != null && (this.ZenmetorData as BeerWineDeclaration).CASign.BDList.Length > 0)
				{
					// The first entry whose BDID equals XSLKey is returned. Later duplicates are
					// ignored.
					foreach (CASignItem item in (this.ZenmetorData as BeerWineDeclaration).CASign.BDList)
						if (item.BDID == this.XSLKey)
							return item;
					return null;
				}
				else
					return null;
			}
		}

		protected override System.Windows.Forms.Control caRefreshControl
		{
			// label1 is the control the base class uses for signature refresh on this page.
			get { return this.label1; }
		}
		#endregion

		#region TrigEvent when Zenmetor data if changed.
		
		/// <summary>
		/// Raises the declaration-changed event only after loading has finished and only for
		/// editable cells, so programmatic fills stay silent.
		/// </summary>
		private void UserControlJjjjXfsKce_TextChanged(object sender, EventArgs e)
		{
			// The sender is always an EditBox, because the constructor attaches this handler only
			// to EditBox controls.
			if (this.ZenmetorControlLoaded && !(sender as EditBox).ReadOnly)
				this.TrigZenmetorChangedEvent();
		}

		#endregion
	}
}
