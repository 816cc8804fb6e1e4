/*
 * Shows an editable table of reduced or exempt consumption tax with one row per code in
 * helper.DeductionCodeList and a bottom-anchored 合计 row. LoadZenmetorControl builds the rows once,
 * sets their read-only state, and fills the header labels and values from the SB071 data. Editing
 * a sales box recomputes that row's tax as rate times sales, and each column total is re-summed
 * into its 合计 box. A changed deduction total raises the inter-table calculation event. Save writes
 * the rows back into a new FB078 block of the SB071, and the suspendCalculation flag keeps loading
 * from triggering these recalculations.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;

#endregion

namespace Bravotix.Qyd.Sbxm07.SB071
{
	using SB071 = Bravotix.Qyd.Data.Zenmetor07.SB071;
	/// <summary>
	/// UserControlJM 的摘要说明。
	/// </summary>
	public class UserControlJM : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		#region LocalConstants
		/// <summary>
		/// Column indexes 1 to 4 of every row. Each index picks the header a box lines up under,
		/// its 合计 box, and whether the box is read-only.
		/// </summary>
		const int rateColumnIndex = 3;
		const int quantityColumnIndex = 1;
		const int salesColumnIndex = 2;
		const int deductionColumnIndex = 4;
		/// <summary>
		/// Pixel height of each added row and of the designer's 合计 row cells.
		/// </summary>
		const int rowHeight = 35;
		#endregion

		#region WindowsFormDesignerLabels
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelTBRQ;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelSSQ;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelSales;
		private System.Windows.Forms.Label labelTaxName;
		private System.Windows.Forms.Label labelQuantity;
		private System.Windows.Forms.Label labelRate;
		private System.Windows.Forms.Label labelTax;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// editBoxDeduction, editBoxQuantity and editBoxSales are the 合计 row's read-only total
		/// boxes, returned by GetSumControl and filled by CalcuateSum.
		/// </summary>
		private EditBox editBoxDeduction;
		private System.Windows.Forms.Label label5;
		private EditBox editBoxQuantity;
		private EditBox editBoxSales;
		#endregion

		private System.ComponentModel.Container components = null;

		#region FieldVariables

		// 是否创建了控件
		private bool controlsCreated = false;

		// 暂停计算
		private bool suspendCalculation = false;

		// 当前编辑框
		private EditBox currentEditBox = null;

		#endregion

		#region PublicVariables
		
		// 静态实例
		static UserControlJM instance = null;	
		
		#endregion PublicVariables

		#region Construct...
		/// <summary>
		/// Builds only the designer layout. The per-item rows wait for CreateControls, because
		/// their count comes from the helper reached through ParentSbxmBase.
		/// </summary>
		public UserControlJM()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		#endregion

		#region PublicProperties
		public static UserControlJM Instance
		{
			get
			{
				// The instance is created on first access and then shared for all later calls.
				if (instance == null) instance = new UserControlJM();
				return instance;
			}
		}

		// 提取附加的 SBXMHelper 对象.
		private SB071Helper helper
		{ 
			// 这是一个用户控件，始终有一个 Helper 类型为 SB071Helper
			get 
			{ return base.ParentSbxmBase.Helper as SB071Helper; }
		}

		// 当前消费税目数
		private int rowCount
		{
			// Every row loop depends on this count, so the list must not change after the controls
			// are built.
			get { return helper.DeductionCodeList.Count;}
		}

		#endregion

		#region InternalMethods

		#region Create & RWData methods

		// 创建非标准控件
		private void CreateControls()
		{
			// Controls are built only once per instance. The row count is fixed by
			// DeductionCodeList at the first load, and the height grows only once.
			if (controlsCreated) return;
			controlsCreated = true;

			// 添加附加的控件输入框
			for(int i = 1; i <= helper.DeductionCodeList.Count; i++)
			{
				string taxCode = helper.DeductionCodeList[i - 1] as string;

				// 左面的税款所属项目栏
				int top = labelTaxName.Bottom + (i - 1) * rowHeight;
				// An item with no info node gets an empty label. Otherwise the label shows its
				// ZSPMMC child's text.
				XmlNode r = helper.GetTaxCodeInfo(NsrEnvironment.SBSZDM, taxCode);
				Label labelR = new Label();
				labelR.Name = "labelR" + i.ToString("00");
				labelR.Text = r == null ? string.Empty : r["ZSPMMC"].InnerText;
				labelR.Size = new Size(labelTaxName.Width, rowHeight);
				// Rows start at the header's bottom, 143 + 56 = 199, so row 1 sits at 199 and row
				// 2 at 234. This is where the designer put the bottom-anchored 合计 row.
				labelR.Location = new Point(labelTaxName.Left, top);
				labelR.BorderStyle = BorderStyle.FixedSingle;
				labelR.TextAlign = ContentAlignment.MiddleLeft;
				this.panelContent.Controls.Add(labelR);

				// 右面的编辑框
				for(int j = 1; j <= 4; j++)
				{
					EditBox ebox = new EditBox();
					// The name carries the row and column. The event handlers read them back with
					// GetRowByControlName and GetColumnByControlName, and the other methods find
					// the box with FindControl(i, j).
					ebox.Name = base.GetDefaultControlName(i, j);

					// Every column index 1 to 4 is matched by the switch. The box then takes that
					// header's width and left edge.
					Control linkControl = labelTax;
					switch(j)
					{
						case quantityColumnIndex: linkControl = labelQuantity;break;
						case salesColumnIndex: linkControl = labelSales;break;
						case rateColumnIndex: linkControl = labelRate;break;
						case deductionColumnIndex: linkControl = labelTax;break;
					}
					ebox.Size = new Size(linkControl.Width, rowHeight);
					ebox.AutoSize = false;
					// The rate and deduction columns are read-only, so only quantity and sales
					// accept input.
					ebox.ReadOnly = ReadOnlyColumn(j);
					if (j == rateColumnIndex) 
					{
						ebox.DecimalFormat = "#0%";
						// The rate is a fixed 4% in a read-only box. SetReadOnly skips this
						// column, so history mode never changes it.
						ebox.Value = 0.04M;
					}
					else
					{
						// Editable boxes re-sum on Validated and track focus through Enter and
						// Leave. The read-only deduction box routes TextChanged into the same
						// handler, so each tax that Calculate writes re-sums the deduction column.
						if (! ebox.ReadOnly)
						{
							ebox.Validated += new EventHandler(this.editBox_Validated);
							ebox.Leave +=new EventHandler(this.editBox_Leave);
							ebox.Enter +=new EventHandler(this.editBox_Enter);
						}
						else
							ebox.TextChanged += new EventHandler(this.editBox_Validated);
					}

					this.panelContent.Controls.Add(ebox);
					ebox.Location = new Point(linkControl.Left, top);
				}

				top += rowHeight;
			}

			// The control grows by one row height per taxable item. For example, 3 items add 105
			// pixels.
			base.Height += rowHeight * rowCount;
		}

		// 设置控件的只读属性
		private void SetReadOnly()
		{		
			// 设置控件的只读属性
			for(int i = 1; i <= helper.DeductionCodeList.Count; i++)
			{
				string taxCode = helper.DeductionCodeList[i - 1] as string;

				// 历史数据只读
				bool ec = NsrEnvironment.CurFolder == FolderType.History;

				// 右面的编辑框
				for(int j = 1; j <= 4; j++)
				{
					// The rate and deduction columns keep the read-only state set in
					// CreateControls, and only quantity and sales follow the history folder.
					if (ReadOnlyColumn(j)) continue;

					EditBox ebox = FindControl(i, j);
					if (ebox.ReadOnly != ec)
					{
						ebox.ReadOnly = ec;

						if (ec) ebox.Validated += new EventHandler(this.editBox_Validated);
						else	ebox.Validated -= new EventHandler(this.editBox_Validated);
					}
				}
			}
		}

		// 把数据装填到控件中
		private void LoadControlData()
		{
			// Calculation is paused while rows are filled, so that setting each box does not
			// re-sum the columns or recompute the tax one cell at a time. The three totals are
			// computed once after the flag is cleared.
			suspendCalculation = true;
			// Setting a deduction box fires TextChanged into editBox_Validated. While the flag is
			// set, those calls and Calculate return at once.
			for(int i = 1; i <= helper.DeductionCodeList.Count; i++)
			{
                // The stored row is matched by tax code, so the data's row order does not matter.
                ConsumptionDeductionRow r = helper.GetDeductionRow(ZenmetorData as SB071, helper.DeductionCodeList[i - 1] as string);
				decimal quantity = 0, sales = 0, deduction = 0;
				if (r != null)
				{
					// decimal.Parse throws if a stored value is empty or not a number. A missing
					// row loads as zeros.
					quantity = decimal.Parse(r.Quantity);
					sales = decimal.Parse(r.Sales);
					deduction = decimal.Parse(r.Tax);
				}
				SetEditorValue(FindControl(i, quantityColumnIndex), quantity);
				SetEditorValue(FindControl(i, salesColumnIndex), sales);				
				// The saved tax is shown as stored. It is not recomputed from the sales here.
				SetEditorValue(FindControl(i, deductionColumnIndex), deduction);
			}
			suspendCalculation = false;
			CalcuateSum(quantityColumnIndex);
			CalcuateSum(salesColumnIndex);
			CalcuateSum(deductionColumnIndex);

			// History data shows the name, identifier and filing date saved in the document head.
			// Current data shows the taxpayer's basic info and today's date.
			if (NsrEnvironment.CurFolder == FolderType.History)
			{
				this.labelNSRMC.Text = (ZenmetorData as SB071).Head.NSRMC;
				this.labelNSRSBH.Text = "纳税人识别号：" + (ZenmetorData as SB071).Head.NSRSBH;
				// SBRQ must start with eight digits in yyyyMMdd form. A shorter or malformed value
				// throws.
				this.labelTBRQ.Text = DateTime.ParseExact((ZenmetorData as SB071).Head.SBRQ.Substring(0, 8), "yyyyMMdd", null).ToString("yyyy年M月d日");
			}
			else
			{
				this.labelNSRSBH.Text = "纳税人识别号：" + NsrBasicInfor.Nsrsbh;
				this.labelNSRMC.Text= NsrBasicInfor.Nsrmc;
				this.labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
			}
		}
		#endregion // Create & RWData methods
		
		// 只读列
		private bool ReadOnlyColumn(int column)
		{ return column == rateColumnIndex || column == deductionColumnIndex;}

		#endregion // InternalMethods

		#region ProtectedMethods
		/// <summary>
		/// Release resources
		/// </summary>
		/// <param name="disposing">whether need to release the resources</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region WindowFormDesignerCode

		/// <summary>
		/// Lays out the title, period, name and date lines, the column headers at y 143, the 合计 row
		/// at y 199 and the signature row at y 234. Every control below the headers is anchored to
		/// the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.label8 = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.labelSales = new System.Windows.Forms.Label();
			this.labelTaxName = new System.Windows.Forms.Label();
			this.labelQuantity = new System.Windows.Forms.Label();
			this.labelRate = new System.Windows.Forms.Label();
			this.labelTax = new System.Windows.Forms.Label();
			this.labelTBRQ = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelSSQ = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.editBoxDeduction = new Bravotix.Qyd.Forms.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.editBoxQuantity = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxSales = new Bravotix.Qyd.Forms.EditBox();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.editBoxSales);
			this.panelContent.Controls.Add(this.editBoxQuantity);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.editBoxDeduction);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Controls.Add(this.labelTaxName);
			this.panelContent.Controls.Add(this.labelRate);
			this.panelContent.Controls.Add(this.labelQuantity);
			this.panelContent.Controls.Add(this.labelSales);
			this.panelContent.Controls.Add(this.labelTax);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.label8);
			this.panelContent.Controls.Add(this.labelNSRSBH);
			this.panelContent.Controls.Add(this.labelTBRQ);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.labelNSRMC);
			this.panelContent.Controls.Add(this.labelSSQ);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(964, 302);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(612, 119);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(336, 23);
			this.label8.TabIndex = 2398;
			this.label8.Text = "计量单位：吨                 金额单位：元（列至角分）";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.Location = new System.Drawing.Point(604, 95);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(344, 23);
			this.labelNSRSBH.TabIndex = 2397;
			this.labelNSRSBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(268, 234);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(678, 48);
			this.labelCASignContent.TabIndex = 2380;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(28, 234);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(240, 48);
			this.labelCASignTitle.TabIndex = 2379;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSales
			// 
			this.labelSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSales.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelSales.Location = new System.Drawing.Point(447, 143);
			this.labelSales.Name = "labelSales";
			this.labelSales.Size = new System.Drawing.Size(179, 56);
			this.labelSales.TabIndex = 2368;
			this.labelSales.Text = "本期减（免）销售额";
			this.labelSales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTaxName
			// 
			this.labelTaxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTaxName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTaxName.Location = new System.Drawing.Point(28, 143);
			this.labelTaxName.Name = "labelTaxName";
			this.labelTaxName.Size = new System.Drawing.Size(240, 56);
			this.labelTaxName.TabIndex = 2367;
			this.labelTaxName.Text = "项目";
			this.labelTaxName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelQuantity
			// 
			this.labelQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelQuantity.Location = new System.Drawing.Point(268, 143);
			this.labelQuantity.Name = "labelQuantity";
			this.labelQuantity.Size = new System.Drawing.Size(179, 56);
			this.labelQuantity.TabIndex = 2366;
			this.labelQuantity.Text = "本期减（免）数量";
			this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRate
			// 
			this.labelRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelRate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelRate.Location = new System.Drawing.Point(626, 143);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(141, 56);
			this.labelRate.TabIndex = 2365;
			this.labelRate.Text = "适用税率";
			this.labelRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTax
			// 
			this.labelTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTax.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelTax.Location = new System.Drawing.Point(767, 143);
			this.labelTax.Name = "labelTax";
			this.labelTax.Size = new System.Drawing.Size(179, 56);
			this.labelTax.TabIndex = 2364;
			this.labelTax.Text = "本期减（免）税额";
			this.labelTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTBRQ
			// 
			this.labelTBRQ.Location = new System.Drawing.Point(100, 119);
			this.labelTBRQ.Name = "labelTBRQ";
			this.labelTBRQ.Size = new System.Drawing.Size(216, 23);
			this.labelTBRQ.TabIndex = 2363;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(28, 119);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 23);
			this.label3.TabIndex = 2362;
			this.label3.Text = "填表日期：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(28, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 23);
			this.label2.TabIndex = 2361;
			this.label2.Text = "纳税人名称（公章）：";
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.Location = new System.Drawing.Point(156, 95);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(424, 23);
			this.labelNSRMC.TabIndex = 2360;
			// 
			// labelSSQ
			// 
			this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSSQ.Location = new System.Drawing.Point(0, 48);
			this.labelSSQ.Name = "labelSSQ";
			this.labelSSQ.Size = new System.Drawing.Size(964, 23);
			this.labelSSQ.TabIndex = 2359;
			this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(964, 48);
			this.label1.TabIndex = 2358;
			this.label1.Tag = "";
			this.label1.Text = "本期减（免）税额计算表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(28, 199);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, rowHeight);
			this.label4.TabIndex = 2399;
			this.label4.Text = "合计";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxDeduction
			// 
			this.editBoxDeduction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxDeduction.AutoSize = false;
			this.editBoxDeduction.EditFormat = "";
			this.editBoxDeduction.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.editBoxDeduction.IsModified = false;
			this.editBoxDeduction.Location = new System.Drawing.Point(767, 199);
			this.editBoxDeduction.Name = "editBoxDeduction";
			this.editBoxDeduction.ReadOnly = true;
			this.editBoxDeduction.Size = new System.Drawing.Size(179, rowHeight);
			this.editBoxDeduction.TabIndex = 2400;
			this.editBoxDeduction.TabStop = false;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(626, 199);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(141, rowHeight);
			this.label5.TabIndex = 2401;
			this.label5.Text = "--";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQuantity
			// 
			this.editBoxQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxQuantity.AutoSize = false;
			this.editBoxQuantity.EditFormat = "";
			this.editBoxQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.editBoxQuantity.IsModified = false;
			this.editBoxQuantity.Location = new System.Drawing.Point(268, 199);
			this.editBoxQuantity.Name = "editBoxQuantity";
			this.editBoxQuantity.ReadOnly = true;
			this.editBoxQuantity.Size = new System.Drawing.Size(179, rowHeight);
			this.editBoxQuantity.TabIndex = 2402;
			this.editBoxQuantity.TabStop = false;
			// 
			// editBoxSales
			// 
			this.editBoxSales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxSales.AutoSize = false;
			this.editBoxSales.EditFormat = "";
			this.editBoxSales.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.editBoxSales.IsModified = false;
			this.editBoxSales.Location = new System.Drawing.Point(447, 199);
			this.editBoxSales.Name = "editBoxSales";
			this.editBoxSales.ReadOnly = true;
			this.editBoxSales.Size = new System.Drawing.Size(179, rowHeight);
			this.editBoxSales.TabIndex = 2403;
			this.editBoxSales.TabStop = false;
			// 
			// UserControlJM
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlJM";
			this.Size = new System.Drawing.Size(988, 328);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region SBXMBase Members

		public override string Title
		{ get { return "本期减（免）税额计算表";} }

		// 把对象数据装入界面
		private void LoadData2Controls()
		{
			// Of the labels set here, only labelSSQ keeps its text. LoadControlData runs next and
			// rewrites the name, identifier and date labels.
			if (NsrEnvironment.CurFolder == FolderType.Current)
			{
				labelNSRMC.Text = NsrBasicInfor.Nsrmc;
				labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;
			}

			labelSSQ.Text = "税款所属期：" + SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
			labelTBRQ.Text = NsrEnvironment.CurDate.ToString("yyyy年M月d日");
		}

		// 当 Zenmetor 改变的时候以 Zenmetor 为依据刷新控件.
		public override void LoadZenmetorControl()
		{
			// The loaded flag stays false while the page is rebuilt and is set again only after
			// data and colours are in place.
			ZenmetorControlLoaded = false;
			// The base load runs first, before this page builds its rows or reads any values.
			base.LoadZenmetorControl();

			// Controls must exist before SetReadOnly and LoadControlData look them up with
			// FindControl.
			CreateControls();
			SetReadOnly();
			// This order makes LoadControlData's label text the text that stays visible.
			LoadData2Controls();
			LoadControlData();

			SetEditControlBackColor();

			ZenmetorControlLoaded = true;

		}

		// 保存输入控件的数据
		public override void PostEditor()
		{
			// 处理最后失去焦点的控件
			if(currentEditBox != null)
				Calculate(this.GetRowByControlName(currentEditBox.Name));
		}

		// 保存类型为 sender 的对象
		public override void Save(object sender)
		{
			SB071 zenmetor = sender as SB071;
			
			// The Deduction block is rebuilt from scratch on every save, so rows from an earlier
			// save do not carry over.
			zenmetor.Body.Deduction = new FB078();
			zenmetor.Body.Deduction.DataHead = new FBDataHead();
			// The form code is the XSLKey value, "FB078".
			zenmetor.Body.Deduction.DataHead.FBDM = XSLKey;
			zenmetor.Body.Deduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			// The period field is written empty. The filing date uses the current date as
			// yyyyMMdd.
			zenmetor.Body.Deduction.DataHead.SKSSQ = string.Empty;
			zenmetor.Body.Deduction.DataHead.TBRQ =NsrEnvironment.CurDate.ToString("yyyyMMdd");

			// One row is written per tax code, in DeductionCodeList order. Row i always pairs with
			// code i-1.
			zenmetor.Body.Deduction.Rows = new ConsumptionDeductionRow[ rowCount ];
			for(int i = 1; i <= rowCount; i++ )
			{
				zenmetor.Body.Deduction.Rows[i - 1] = new ConsumptionDeductionRow();
				EditBox tempBox = FindControl(i, rateColumnIndex);
				// Values are stored as decimal text, such as 0.04 for the rate, which
				// LoadControlData parses back with decimal.Parse.
				zenmetor.Body.Deduction.Rows[i - 1].Rate = tempBox.Value.ToString();
				zenmetor.Body.Deduction.Rows[i - 1].Quantity = FindControl(i, quantityColumnIndex).Value.ToString();
				zenmetor.Body.Deduction.Rows[i - 1].Sales = FindControl(i, salesColumnIndex).Value.ToString();
				zenmetor.Body.Deduction.Rows[i - 1].Tax = FindControl(i, deductionColumnIndex).Value.ToString();
				zenmetor.Body.Deduction.Rows[i - 1].TaxCode = helper.DeductionCodeList[ i - 1] as string;
			}
		}
		
		// 重新计算
		private void Calculate( int row)
		{
			// Returns early while LoadControlData is filling the boxes, so stored taxes are not
			// overwritten during a load.
			if (suspendCalculation) return;
			decimal deduction = ReportHelper.Round(FindControl(row, rateColumnIndex).Value * FindControl(row, salesColumnIndex).Value);
			// The reduced tax is always the row's rate times its sales, rounded by
			// ReportHelper.Round. For example, 0.04 × 1250.00 gives 50.00. The total is only
			// redone when the value actually changed.
			if (SetEditorValue(FindControl(row, deductionColumnIndex), deduction))
				this.CalcuateSum(deductionColumnIndex);
		}

		// 取得合计栏目
		private EditBox GetSumControl(int col)
		{
			// Maps a column to its 合计 box. The rate column and any other index return null.
			switch(col)
			{
				case deductionColumnIndex:	return editBoxDeduction;
				case salesColumnIndex:	return editBoxSales;
				case quantityColumnIndex:	return editBoxQuantity;
			}
			return null;
		}
			
		// 计算合计
		private void CalcuateSum(int col)
		{
			if (suspendCalculation) return;
			// The rate column has no total box, and GetSumControl returns null for it.
			if (col == rateColumnIndex) return;  // 税率不计算合计

			decimal result = 0;
			
			// Adds the column's value across all rows. For example, sales of 100 and 250.5 give a
			// 合计 of 350.5.
			for(int i = 1; i <= rowCount; i++)
				result += FindControl(i, col).Value;
			
			// Only a real change in the deduction total raises the inter-table event. Quantity and
			// sales totals raise nothing.
			if (SetEditorValue(GetSumControl(col), result)
				&& col == deductionColumnIndex)
				TrigInterCalculationEvent();
		}
		
		#endregion SBXMBase Members

		// 编辑框数据改变的事件.
		private void editBox_Validated(object sender, System.EventArgs e)
		{
			// The sender's name gives the row and column that changed.
			string name = (sender as System.Windows.Forms.Control).Name;
			int col = GetColumnByControlName(name);
			int row = GetRowByControlName(name);

			// 重新计算合计
			CalcuateSum(col);
			// Only a sales change feeds the tax. A quantity change only re-sums its own column.
			if (col == salesColumnIndex) // 销售额改变需要重新计算税额
			{
				Calculate(row);
			}
		}

		// 当编辑框失去焦点的时候,置 currentEditbox 为 null.
		private void editBox_Leave(object sender, System.EventArgs e)
		{
			// Focus is tracked so PostEditor knows which row may still be unvalidated.
			currentEditBox = null;
		}

		// 当编辑框得到焦点的时候
		private void editBox_Enter(object sender, System.EventArgs e)
		{
			// Records the focused editable box for PostEditor. editBox_Leave clears it.
			currentEditBox = sender as EditBox;
		}

		/// <summary>
		/// The signature content cell of the bottom row.
		/// </summary>
		protected override Label caLabel
		{
			get { return this.labelCASignContent; }
		}
		public override System.Drawing.Point CALocation
		{
			get
			{
				return new Point(10, 2);
			}
		}

        /// <summary>
        /// Also written as FBDM in Save.
        /// </summary>
        protected override string XSLKey
        {
            get { return "FB078"; }
        }

        protected override string XslVersion
        {
            get { return "1.0"; }
        }

		/// <summary>
		/// The title label at the top of the page.
		/// </summary>
		protected override System.Windows.Forms.Control caRefreshControl
		{
			get { return this.label1;}
		}

        /// <summary>
        /// The 合计 deduction total kept current by CalcuateSum, the same value whose change raises
        /// the inter-table event.
        /// </summary>
        public decimal Deduction      //抵减额
        {
            get
            {
                return this.editBoxDeduction.Value;
            }
        }
	}
}
