/*
 * Shows an income-deduction tax schedule as a grid of 34 rows by 2 columns of edit boxes, current
 * period and year to date, placed at runtime beside the designer's labels. LoadZenmetorData clears
 * the loaded flag, and LoadZenmetorControl then fills every cell from the report by reflection and
 * sets the flag again. While the flag is set, leaving an edited cell calls the shared calculator
 * and CalculateSum, which writes the parent total. That total's own TextChanged handler continues
 * up the sumTable chain until row 1 raises the inter-calculation event. Check validates the cells
 * before Save copies them back into the report.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravotix.Qyd;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07;
using Bravotix.Qyd.Data.Zenmetor07.SB056;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.SB056
{
	/// <summary>
	/// UserControlIncomeDeduction 的摘要说明。
	/// </summary>
	public class UserControlIncomeDeduction : Bravotix.Qyd.Data.UserControlSBXMBase
	{
		#region 窗体控件
		/// <summary>
		/// Label rows run to R35 because label row 1 is the header, so label row n+1 carries line
		/// number n.
		/// </summary>
		private const int rowCount = 34;
		/// <summary>
		/// Matches the header cells: "本期金额" starts at x 432 and "累计金额" at 432 + 140 = 572.
		/// </summary>
		private const int colWidth = 140;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelR1C1;
		private System.Windows.Forms.Label labelR1C2;
		private System.Windows.Forms.Label labelR1C3;
		private System.Windows.Forms.Label labelR1C4;
		private System.Windows.Forms.Label labelR2C1;
		private System.Windows.Forms.Label labelR2C2;
		private System.Windows.Forms.Label labelR3C1;
		private System.Windows.Forms.Label labelR3C2;
		private System.Windows.Forms.Label labelR4C1;
		private System.Windows.Forms.Label labelR4C2;
		private System.Windows.Forms.Label labelR5C1;
		private System.Windows.Forms.Label labelR5C2;
		private System.Windows.Forms.Label labelR6C1;
		private System.Windows.Forms.Label labelR6C2;
		private System.Windows.Forms.Label labelR7C1;
		private System.Windows.Forms.Label labelR7C2;
		private System.Windows.Forms.Label labelR8C1;
		private System.Windows.Forms.Label labelR8C2;
		private System.Windows.Forms.Label labelR9C1;
		private System.Windows.Forms.Label labelR9C2;
		private System.Windows.Forms.Label labelR10C1;
		private System.Windows.Forms.Label labelR10C2;
		private System.Windows.Forms.Label labelR11C1;
		private System.Windows.Forms.Label labelR11C2;
		private System.Windows.Forms.Label labelR12C1;
		private System.Windows.Forms.Label labelR12C2;
		private System.Windows.Forms.Label labelR13C1;
		private System.Windows.Forms.Label labelR13C2;
		private System.Windows.Forms.Label labelR14C1;
		private System.Windows.Forms.Label labelR14C2;
		private System.Windows.Forms.Label labelR15C1;
		private System.Windows.Forms.Label labelR15C2;
		private System.Windows.Forms.Label labelR16C1;
		private System.Windows.Forms.Label labelR16C2;
		private System.Windows.Forms.Label labelR17C1;
		private System.Windows.Forms.Label labelR17C2;
		private System.Windows.Forms.Label labelR18C1;
		private System.Windows.Forms.Label labelR18C2;
		private System.Windows.Forms.Label labelR19C1;
		private System.Windows.Forms.Label labelR19C2;
		private System.Windows.Forms.Label labelR20C1;
		private System.Windows.Forms.Label labelR20C2;
		private System.Windows.Forms.Label labelR21C1;
		private System.Windows.Forms.Label labelR21C2;
		private System.Windows.Forms.Label labelR22C1;
		private System.Windows.Forms.Label labelR22C2;
		private System.Windows.Forms.Label labelR23C1;
		private System.Windows.Forms.Label labelR23C2;
		private System.Windows.Forms.Label labelR24C1;
		private System.Windows.Forms.Label labelR24C2;
		private System.Windows.Forms.Label labelR25C1;
		private System.Windows.Forms.Label labelR25C2;
		private System.Windows.Forms.Label labelR26C1;
		private System.Windows.Forms.Label labelR26C2;
		private System.Windows.Forms.Label labelR27C1;
		private System.Windows.Forms.Label labelR27C2;
		private System.Windows.Forms.Label labelR28C1;
		private System.Windows.Forms.Label labelR28C2;
		private System.Windows.Forms.Label labelR29C1;
		private System.Windows.Forms.Label labelR29C2;
		private System.Windows.Forms.Label labelR30C1;
		private System.Windows.Forms.Label labelR30C2;
		private System.Windows.Forms.Label labelR31C1;
		private System.Windows.Forms.Label labelR31C2;
		private System.Windows.Forms.Label labelR32C1;
		private System.Windows.Forms.Label labelR32C2;
		private System.Windows.Forms.Label labelR33C1;
		private System.Windows.Forms.Label labelR33C2;
		private System.Windows.Forms.Label labelR34C1;
		private System.Windows.Forms.Label labelR34C2;
		private System.Windows.Forms.Label labelR35C1;
		private System.Windows.Forms.Label labelR35C2;
		private System.Windows.Forms.Label labelCASignContent;
		private System.Windows.Forms.Label labelCASignTitle;
		private System.Windows.Forms.Label labelSSQ;
		private System.Windows.Forms.Label labelNSRMC;
		private System.Windows.Forms.Label labelNSRSBH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Shared by every caller of Instance, so currentEditor and the loaded flag are also
		/// shared. The public constructor can still create further, separate controls.
		/// </summary>
		private static UserControlIncomeDeduction instance = null;
		public UserControlIncomeDeduction()
		{
			InitializeComponent();

			// InitializeComponent must run first, because it lays out panelContent, the panel that
			// CreateControls adds the edit boxes to.
			CreateControls();
			InitialSumTable();
		}
		public static UserControlIncomeDeduction Instance
		{
			get
			{
				if(instance == null)
					instance = new UserControlIncomeDeduction();
				return instance;
			}
		}
		
		#region 窗体事件

		/// <summary>
		/// Each key is a total row and its array lists the rows that add up to it. Every detail row
		/// appears under only one key, so the Hashtable's order does not matter. Row 20 is both a
		/// detail row of 19 and the total of 21 and 22.
		/// </summary>
		private Hashtable sumTable = new Hashtable();	//左为合计数，右为明细数
		/// <summary>
		/// Hashtable.Add throws on a duplicate key, so this must run only once per instance.
		/// </summary>
		private void InitialSumTable()
		{
			// Row 1 is the grand total over the section totals 3, 14 and 19 and the direct rows 2
			// and 30 to 34.
			sumTable.Add(1,new int[]{2,3,14,19,30,31,32,33,34});
			sumTable.Add(3,new int[]{4,5,6,7,8,9,10,11,12,13});
			sumTable.Add(14,new int[]{15,16,17,18});
			// Row 20 is listed here and is also a key. Editing 21 rewrites 20, and 20's
			// TextChanged handler then recomputes 19.
			sumTable.Add(19,new int[]{20,23,24,25,26,27,28,29});
			sumTable.Add(20,new int[]{21,22});
		}

		#region 创建控件
		private void CreateControls()
		{
			// 432 and 169 line up with the "本期金额" header cell and the first data label row.
			// Edit-box row r therefore sits beside the label that shows line number r.
			int x = 432;	//editbox起始位置(x坐标)
			int y = 169;	//editbox起始位置(y坐标)
			int height = 23; //每行高度
			// Boxes are added row by row, column 1 before column 2. Check relies on this order
			// when it reports the first negative cell.
			for(int r=1;r<=rowCount;r++)
			{
				for(int c=1;c<=2;c++)
				{
					EditBox editBox = new EditBox();
					// GetRow and GetColumn parse this name back, so both depend on the format
					// GetDefaultControlName produces.
					editBox.Name = GetDefaultControlName(r,c);
					editBox.AutoSize = false;
					// For example, c = 2 gives x = 432 + 140 = 572, under the year-to-date header.
					editBox.Location = new Point(x + (c-1)*colWidth,y);
					editBox.Size = new Size(colWidth,height);

					// Editable cells recalculate when focus leaves them. Read-only total cells
					// recalculate on TextChanged instead, so a computed total triggers its own
					// parent. For example, editing 21 sets 20, which sets 19, which sets 1.
					editBox.ReadOnly = ReadOnlyRow(r);
					if(!editBox.ReadOnly)
						editBox.Validated += new EventHandler(editBox_Validated);
					else
						editBox.TextChanged += new EventHandler(editBox_Validated);
					editBox.Enter +=new EventHandler(editBox_Enter);
					editBox.Leave +=new EventHandler(editBox_Leave);

					panelContent.Controls.Add(editBox);
				}
				y += height;
			}
		}
		#endregion		
		
		/// <summary>
		/// These rows are never typed into. Rows 1, 3, 14, 19 and 20 are the keys of sumTable.
		/// </summary>
		private bool ReadOnlyRow(int row)
		{
			// Rows 12, 13, 28, 29, 30, 33 and 34 are read-only but are not keys, so CalculateSum
			// never writes them.
			return (row == 1 ||	row == 3 || row == 14 ||	row == 19 || row == 20 ||
				row == 12 || row == 13 ||	row == 28 || row == 29 || row == 30 ||
				row ==33 || row == 34);
		}

		#region 按钮事件	
		/// <summary>
		/// 应付保存、进入下表、退出表前进行的检查工作
		/// </summary>
		/// <returns>检查是否通过</returns>
		public bool Check()
		{
			// Only editable cells are checked for negatives, because totals are derived from them.
			foreach(Control control in panelContent.Controls)
			{
				// Labels share the panel and are skipped.
				if(!(control is EditBox))
					continue;
				EditBox editBox = control as EditBox;
				// Only the first negative cell is reported. Because labels come first and the
				// boxes follow in row order, it is the lowest row, with the current-period column
				// before the year-to-date column.
				if(!editBox.ReadOnly && editBox.Value<0)
				{
					int row = GetRow(editBox.Name);
					int column = GetColumn(editBox.Name);
					MessageBox.Show(this,Title + "第" + row.ToString() + "行" + (column==1?"本期":"累计") + "金额不能为负数！",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			// The check uses only the year-to-date column. Let P be Profit plus
			// SpecialTaxableIncome, and R be row 1 minus row 19 minus row 31. The return is
			// rejected when P > R and row 1 > P, or when P <= R and row 19 plus row 31 is not
			// zero. For example, P = 100, row 1 = 150, row 19 = 40 and row 31 = 20 give R = 90,
			// and the return is rejected.
			if((UserControlSB056.Instance.Profit + UserControlSB056.Instance.SpecialTaxableIncome > FindControl(1,2).Value - FindControl(19,2).Value - FindControl(31,2).Value && FindControl(1,2).Value > UserControlSB056.Instance.Profit + UserControlSB056.Instance.SpecialTaxableIncome)
				|| (UserControlSB056.Instance.Profit + UserControlSB056.Instance.SpecialTaxableIncome <= FindControl(1,2).Value - FindControl(19,2).Value - FindControl(31,2).Value && FindControl(19,2).Value + FindControl(31,2).Value != 0))
			{
				// Runs only after every editable cell has passed the negative check.
				MessageBox.Show(this,"附表1的所得减免和抵扣应纳税所得额不应超过利润总额加特定业务计算的应纳税所得额减附表1的不征税收入、免税收入、减计收入、加计扣除后的余额。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// The early return keeps each handler subscribed exactly once. Without it, a repeated call
		/// would stack a second Validated or TextChanged handler.
		/// </summary>
		private void SetEditBoxReadOnly(EditBox editBox,bool readOnly)
		{
			if(editBox.ReadOnly == readOnly)
				return;
			if(readOnly)
				DisableEditBox(editBox);
			else
				EnableEditBox(editBox);
		}

		/// <summary>
		/// This moves the box from the Validated handler to the TextChanged handler, so it behaves
		/// like a total cell.
		/// </summary>
		private void DisableEditBox(EditBox editBox)
		{
			editBox.ReadOnly = true;
			// Removing a freshly built delegate works because delegates compare equal by target
			// and method.
			editBox.Validated -= new EventHandler(editBox_Validated);
			editBox.TextChanged+=new EventHandler(editBox_Validated);
		}

		/// <summary>
		/// This reverses DisableEditBox. Validated is added and TextChanged is removed, so typing
		/// no longer recalculates on every keystroke.
		/// </summary>
		private void EnableEditBox(EditBox editBox)
		{
			editBox.ReadOnly = false;
			editBox.Validated += new EventHandler(editBox_Validated);
			editBox.TextChanged-=new EventHandler(editBox_Validated);
		}

		/// <summary>
		/// Set on Enter and cleared on Leave or when the handler runs. It is non-null only while a
		/// box has focus and has not yet been validated.
		/// </summary>
		EditBox currentEditor = null;
		/// <summary>
		/// This commits the focused cell's value when focus has not left it yet, for example before
		/// saving.
		/// </summary>
		public override void PostEditor()
		{
			// Read-only boxes are skipped, because their recalculation is already driven by
			// TextChanged.
			if(currentEditor != null && !currentEditor.ReadOnly)
				editBox_Validated(currentEditor,null);
		}

		private void editBox_Enter(object sender, EventArgs e)
		{
			currentEditor = sender as EditBox;
		}

		private void editBox_Leave(object sender, EventArgs e)
		{
			// In WinForms, Leave fires before Validated on a normal focus change. So this is
			// cleared before the handler runs, and PostEditor only ever covers a box that still
			// has focus.
			currentEditor = null;
		}

		/// <summary>
		/// Every use goes through the calculator's single shared instance.
		/// </summary>
		private SB056Calculator calculator
		{
			get { return SB056Calculator.Instance; }
		}
		private void editBox_Validated(object sender, EventArgs e)
		{
			// In this folder the values are only displayed and are not recalculated.
			if(NsrEnvironment.CurFolder == FolderType.SolicitDispose)	//税收征管
				return;
			// SetEditorValue during loading fires TextChanged on total cells. This guard stops
			// partial data from being summed.
			if (!ZenmetorControlLoaded)//数据没有加载完成
				return;
			// PostEditor passes currentEditor directly, so the sender is always one of this grid's
			// boxes. Other senders are ignored.
			if(!(sender is EditBox))
				return;
			// This is cleared so a later PostEditor does not run the same calculation again.
			currentEditor = null;

			string editboxName = (sender as System.Windows.Forms.Control).Name;
			int row = GetRow(editboxName);
			int column = GetColumn(editboxName);

			// The calculator runs before the local sum for every row, including totals reached
			// through the TextChanged chain.
			calculator.CalculateIncomeDeductionBeginning(row, column);
			// Row 1 has no parent in sumTable. Its change is passed on to other schedules instead
			// of being summed.
			if(row == 1)
				TrigInterCalculationEvent();
			else
				CalculateSum(column,row);
		}
		#endregion

		/// <summary>
		/// Row 1, column 1: the current-period grand total.
		/// </summary>
		public decimal Beginning
		{
			get { return FindControl(1, 1).Value; }
		}

		/// <summary>
		/// Row 1, column 2: the year-to-date grand total.
		/// </summary>
		public decimal Ending
		{
			get { return FindControl(1, 2).Value; }
		}

		/// <summary>
		/// This writes the sum to the first total whose detail list contains the row. Writing a
		/// read-only total fires its own handler, which continues the chain upward.
		/// </summary>
		private void CalculateSum(int column,int row)
		{
			// Hashtable enumeration order is unspecified, so the first match depends only on which
			// list contains the row.
			IDictionaryEnumerator ide = sumTable.GetEnumerator();
			while(ide.MoveNext())
			{
				int[] rArray = (int[])sumTable[ide.Key];
				if(Array.IndexOf(rArray,row)>=0)
				{
					decimal sum = 0;
					// Read-only detail rows such as 12 and 13 are included at their current
					// values. For example, rows 15 to 18 holding 10, 20, 0 and 5 give row 14 a
					// value of 35.
					foreach(int r in rArray)
						sum+=FindControl(r,column).Value;
					SetEditorValue(FindControl((int)ide.Key,column),sum);
					// A row has only one parent, so the search stops after the first write.
					break;
				}
			}
		}
		#endregion

		#region 取控件行列信息

		/// <summary>
		/// This expects the name from GetDefaultControlName to hold a two-digit row at offset 8 and
		/// a two-digit column at offset 11.
		/// </summary>
		private int GetRow(string controlName)
		{
			// A name shorter than 10 characters makes Substring throw, and non-digit text makes
			// Int32.Parse throw.
			return Int32.Parse(controlName.Substring(8,2));
		}

		/// <summary>
		/// Needs at least 13 characters in the name.
		/// </summary>
		private int GetColumn(string controlName)
		{
			return Int32.Parse(controlName.Substring(11,2));
		}
		#endregion

		#region 窗体属性
		public override string Title
		{
			// Check also uses this text as the prefix of its negative-value message.
			get { return "不征税收入和税基类减免应纳税所得额明细表";}
		}

		#endregion

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Releases the designer container. The runtime edit boxes belong to
					// panelContent's control collection instead.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// Builds only the static labels. Label R(n+1)C1 shows line number n, and R(n+1)C2 shows
		/// its caption.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelR1C1 = new System.Windows.Forms.Label();
			this.labelR1C2 = new System.Windows.Forms.Label();
			this.labelR1C3 = new System.Windows.Forms.Label();
			this.labelR1C4 = new System.Windows.Forms.Label();
			this.labelR2C1 = new System.Windows.Forms.Label();
			this.labelR2C2 = new System.Windows.Forms.Label();
			this.labelR3C1 = new System.Windows.Forms.Label();
			this.labelR3C2 = new System.Windows.Forms.Label();
			this.labelR4C1 = new System.Windows.Forms.Label();
			this.labelR4C2 = new System.Windows.Forms.Label();
			this.labelR5C1 = new System.Windows.Forms.Label();
			this.labelR5C2 = new System.Windows.Forms.Label();
			this.labelR6C1 = new System.Windows.Forms.Label();
			this.labelR6C2 = new System.Windows.Forms.Label();
			this.labelR7C1 = new System.Windows.Forms.Label();
			this.labelR7C2 = new System.Windows.Forms.Label();
			this.labelR8C1 = new System.Windows.Forms.Label();
			this.labelR8C2 = new System.Windows.Forms.Label();
			this.labelR9C1 = new System.Windows.Forms.Label();
			this.labelR9C2 = new System.Windows.Forms.Label();
			this.labelR10C1 = new System.Windows.Forms.Label();
			this.labelR10C2 = new System.Windows.Forms.Label();
			this.labelR11C1 = new System.Windows.Forms.Label();
			this.labelR11C2 = new System.Windows.Forms.Label();
			this.labelR12C1 = new System.Windows.Forms.Label();
			this.labelR12C2 = new System.Windows.Forms.Label();
			this.labelR13C1 = new System.Windows.Forms.Label();
			this.labelR13C2 = new System.Windows.Forms.Label();
			this.labelR14C1 = new System.Windows.Forms.Label();
			this.labelR14C2 = new System.Windows.Forms.Label();
			this.labelR15C1 = new System.Windows.Forms.Label();
			this.labelR15C2 = new System.Windows.Forms.Label();
			this.labelR16C1 = new System.Windows.Forms.Label();
			this.labelR16C2 = new System.Windows.Forms.Label();
			this.labelR17C1 = new System.Windows.Forms.Label();
			this.labelR17C2 = new System.Windows.Forms.Label();
			this.labelR18C1 = new System.Windows.Forms.Label();
			this.labelR18C2 = new System.Windows.Forms.Label();
			this.labelR19C1 = new System.Windows.Forms.Label();
			this.labelR19C2 = new System.Windows.Forms.Label();
			this.labelR20C1 = new System.Windows.Forms.Label();
			this.labelR20C2 = new System.Windows.Forms.Label();
			this.labelR21C1 = new System.Windows.Forms.Label();
			this.labelR21C2 = new System.Windows.Forms.Label();
			this.labelR22C1 = new System.Windows.Forms.Label();
			this.labelR22C2 = new System.Windows.Forms.Label();
			this.labelR23C1 = new System.Windows.Forms.Label();
			this.labelR23C2 = new System.Windows.Forms.Label();
			this.labelR24C1 = new System.Windows.Forms.Label();
			this.labelR24C2 = new System.Windows.Forms.Label();
			this.labelR25C1 = new System.Windows.Forms.Label();
			this.labelR25C2 = new System.Windows.Forms.Label();
			this.labelR26C1 = new System.Windows.Forms.Label();
			this.labelR26C2 = new System.Windows.Forms.Label();
			this.labelR27C1 = new System.Windows.Forms.Label();
			this.labelR27C2 = new System.Windows.Forms.Label();
			this.labelR28C1 = new System.Windows.Forms.Label();
			this.labelR28C2 = new System.Windows.Forms.Label();
			this.labelR29C1 = new System.Windows.Forms.Label();
			this.labelR29C2 = new System.Windows.Forms.Label();
			this.labelR30C1 = new System.Windows.Forms.Label();
			this.labelR30C2 = new System.Windows.Forms.Label();
			this.labelR31C1 = new System.Windows.Forms.Label();
			this.labelR31C2 = new System.Windows.Forms.Label();
			this.labelR32C1 = new System.Windows.Forms.Label();
			this.labelR32C2 = new System.Windows.Forms.Label();
			this.labelR33C1 = new System.Windows.Forms.Label();
			this.labelR33C2 = new System.Windows.Forms.Label();
			this.labelR34C1 = new System.Windows.Forms.Label();
			this.labelR34C2 = new System.Windows.Forms.Label();
			this.labelR35C1 = new System.Windows.Forms.Label();
			this.labelR35C2 = new System.Windows.Forms.Label();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.labelSSQ = new System.Windows.Forms.Label();
			this.labelNSRMC = new System.Windows.Forms.Label();
			this.labelNSRSBH = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			this.panelContent.Controls.Add(this.labelNSRMC);
			this.panelContent.Controls.Add(this.labelNSRSBH);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Controls.Add(this.label3);
			this.panelContent.Controls.Add(this.labelSSQ);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.labelR1C1);
			this.panelContent.Controls.Add(this.labelR1C2);
			this.panelContent.Controls.Add(this.labelR1C3);
			this.panelContent.Controls.Add(this.labelR1C4);
			this.panelContent.Controls.Add(this.labelR2C1);
			this.panelContent.Controls.Add(this.labelR2C2);
			this.panelContent.Controls.Add(this.labelR3C1);
			this.panelContent.Controls.Add(this.labelR3C2);
			this.panelContent.Controls.Add(this.labelR4C1);
			this.panelContent.Controls.Add(this.labelR4C2);
			this.panelContent.Controls.Add(this.labelR5C1);
			this.panelContent.Controls.Add(this.labelR5C2);
			this.panelContent.Controls.Add(this.labelR6C1);
			this.panelContent.Controls.Add(this.labelR6C2);
			this.panelContent.Controls.Add(this.labelR7C1);
			this.panelContent.Controls.Add(this.labelR7C2);
			this.panelContent.Controls.Add(this.labelR8C1);
			this.panelContent.Controls.Add(this.labelR8C2);
			this.panelContent.Controls.Add(this.labelR9C1);
			this.panelContent.Controls.Add(this.labelR9C2);
			this.panelContent.Controls.Add(this.labelR10C1);
			this.panelContent.Controls.Add(this.labelR10C2);
			this.panelContent.Controls.Add(this.labelR11C1);
			this.panelContent.Controls.Add(this.labelR11C2);
			this.panelContent.Controls.Add(this.labelR12C1);
			this.panelContent.Controls.Add(this.labelR12C2);
			this.panelContent.Controls.Add(this.labelR13C1);
			this.panelContent.Controls.Add(this.labelR13C2);
			this.panelContent.Controls.Add(this.labelR14C1);
			this.panelContent.Controls.Add(this.labelR14C2);
			this.panelContent.Controls.Add(this.labelR15C1);
			this.panelContent.Controls.Add(this.labelR15C2);
			this.panelContent.Controls.Add(this.labelR16C1);
			this.panelContent.Controls.Add(this.labelR16C2);
			this.panelContent.Controls.Add(this.labelR17C1);
			this.panelContent.Controls.Add(this.labelR17C2);
			this.panelContent.Controls.Add(this.labelR18C1);
			this.panelContent.Controls.Add(this.labelR18C2);
			this.panelContent.Controls.Add(this.labelR19C1);
			this.panelContent.Controls.Add(this.labelR19C2);
			this.panelContent.Controls.Add(this.labelR20C1);
			this.panelContent.Controls.Add(this.labelR20C2);
			this.panelContent.Controls.Add(this.labelR21C1);
			this.panelContent.Controls.Add(this.labelR21C2);
			this.panelContent.Controls.Add(this.labelR22C1);
			this.panelContent.Controls.Add(this.labelR22C2);
			this.panelContent.Controls.Add(this.labelR23C1);
			this.panelContent.Controls.Add(this.labelR23C2);
			this.panelContent.Controls.Add(this.labelR24C1);
			this.panelContent.Controls.Add(this.labelR24C2);
			this.panelContent.Controls.Add(this.labelR25C1);
			this.panelContent.Controls.Add(this.labelR25C2);
			this.panelContent.Controls.Add(this.labelR26C1);
			this.panelContent.Controls.Add(this.labelR26C2);
			this.panelContent.Controls.Add(this.labelR27C1);
			this.panelContent.Controls.Add(this.labelR27C2);
			this.panelContent.Controls.Add(this.labelR28C1);
			this.panelContent.Controls.Add(this.labelR28C2);
			this.panelContent.Controls.Add(this.labelR29C1);
			this.panelContent.Controls.Add(this.labelR29C2);
			this.panelContent.Controls.Add(this.labelR30C1);
			this.panelContent.Controls.Add(this.labelR30C2);
			this.panelContent.Controls.Add(this.labelR31C1);
			this.panelContent.Controls.Add(this.labelR31C2);
			this.panelContent.Controls.Add(this.labelR32C1);
			this.panelContent.Controls.Add(this.labelR32C2);
			this.panelContent.Controls.Add(this.labelR33C1);
			this.panelContent.Controls.Add(this.labelR33C2);
			this.panelContent.Controls.Add(this.labelR34C1);
			this.panelContent.Controls.Add(this.labelR34C2);
			this.panelContent.Controls.Add(this.labelR35C1);
			this.panelContent.Controls.Add(this.labelR35C2);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(728, 1042);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(728, 64);
			this.label1.TabIndex = 8;
			this.label1.Text = "不征税收入和税基类减免应纳税所得额明细表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(1154, 124);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(160, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "金额单位：元（列至角分）";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR1C1
			// 
			this.labelR1C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C1.Location = new System.Drawing.Point(16, 146);
			this.labelR1C1.Name = "labelR1C1";
			this.labelR1C1.Size = new System.Drawing.Size(40, 23);
			this.labelR1C1.TabIndex = 0;
			this.labelR1C1.Text = "行次";
			this.labelR1C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR1C2
			// 
			this.labelR1C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C2.Location = new System.Drawing.Point(56, 146);
			this.labelR1C2.Name = "labelR1C2";
			this.labelR1C2.Size = new System.Drawing.Size(376, 23);
			this.labelR1C2.TabIndex = 1;
			this.labelR1C2.Text = "项       目";
			this.labelR1C2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR1C3
			// 
			this.labelR1C3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C3.Location = new System.Drawing.Point(432, 146);
			this.labelR1C3.Name = "labelR1C3";
			this.labelR1C3.Size = new System.Drawing.Size(140, 23);
			this.labelR1C3.TabIndex = 2;
			this.labelR1C3.Text = "本期金额";
			this.labelR1C3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR1C4
			// 
			this.labelR1C4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR1C4.Location = new System.Drawing.Point(572, 146);
			this.labelR1C4.Name = "labelR1C4";
			this.labelR1C4.Size = new System.Drawing.Size(140, 23);
			this.labelR1C4.TabIndex = 3;
			this.labelR1C4.Text = "累计金额";
			this.labelR1C4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR2C1
			// 
			this.labelR2C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR2C1.Location = new System.Drawing.Point(16, 169);
			this.labelR2C1.Name = "labelR2C1";
			this.labelR2C1.Size = new System.Drawing.Size(40, 23);
			this.labelR2C1.TabIndex = 4;
			this.labelR2C1.Text = "1";
			this.labelR2C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR2C2
			// 
			this.labelR2C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR2C2.Location = new System.Drawing.Point(56, 169);
			this.labelR2C2.Name = "labelR2C2";
			this.labelR2C2.Size = new System.Drawing.Size(376, 23);
			this.labelR2C2.TabIndex = 5;
			this.labelR2C2.Text = "合计(2行+3行+14行+19行+30行+31行+32行+33行+34行...)";
			this.labelR2C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR3C1
			// 
			this.labelR3C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR3C1.Location = new System.Drawing.Point(16, 192);
			this.labelR3C1.Name = "labelR3C1";
			this.labelR3C1.Size = new System.Drawing.Size(40, 23);
			this.labelR3C1.TabIndex = 8;
			this.labelR3C1.Text = "2";
			this.labelR3C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR3C2
			// 
			this.labelR3C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR3C2.Location = new System.Drawing.Point(56, 192);
			this.labelR3C2.Name = "labelR3C2";
			this.labelR3C2.Size = new System.Drawing.Size(376, 23);
			this.labelR3C2.TabIndex = 9;
			this.labelR3C2.Text = "一、不征税收入";
			this.labelR3C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR4C1
			// 
			this.labelR4C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR4C1.Location = new System.Drawing.Point(16, 215);
			this.labelR4C1.Name = "labelR4C1";
			this.labelR4C1.Size = new System.Drawing.Size(40, 23);
			this.labelR4C1.TabIndex = 12;
			this.labelR4C1.Text = "3";
			this.labelR4C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR4C2
			// 
			this.labelR4C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR4C2.Location = new System.Drawing.Point(56, 215);
			this.labelR4C2.Name = "labelR4C2";
			this.labelR4C2.Size = new System.Drawing.Size(376, 23);
			this.labelR4C2.TabIndex = 13;
			this.labelR4C2.Text = "二、免税收入(4行+5行+……+13行)";
			this.labelR4C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR5C1
			// 
			this.labelR5C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR5C1.Location = new System.Drawing.Point(16, 238);
			this.labelR5C1.Name = "labelR5C1";
			this.labelR5C1.Size = new System.Drawing.Size(40, 23);
			this.labelR5C1.TabIndex = 16;
			this.labelR5C1.Text = "4";
			this.labelR5C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR5C2
			// 
			this.labelR5C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR5C2.Location = new System.Drawing.Point(56, 238);
			this.labelR5C2.Name = "labelR5C2";
			this.labelR5C2.Size = new System.Drawing.Size(376, 23);
			this.labelR5C2.TabIndex = 17;
			this.labelR5C2.Text = "    1.国债利息收入";
			this.labelR5C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR6C1
			// 
			this.labelR6C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR6C1.Location = new System.Drawing.Point(16, 261);
			this.labelR6C1.Name = "labelR6C1";
			this.labelR6C1.Size = new System.Drawing.Size(40, 23);
			this.labelR6C1.TabIndex = 20;
			this.labelR6C1.Text = "5";
			this.labelR6C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR6C2
			// 
			this.labelR6C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR6C2.Location = new System.Drawing.Point(56, 261);
			this.labelR6C2.Name = "labelR6C2";
			this.labelR6C2.Size = new System.Drawing.Size(376, 23);
			this.labelR6C2.TabIndex = 21;
			this.labelR6C2.Text = "    2.地方政府债券利息收入";
			this.labelR6C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR7C1
			// 
			this.labelR7C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR7C1.Location = new System.Drawing.Point(16, 284);
			this.labelR7C1.Name = "labelR7C1";
			this.labelR7C1.Size = new System.Drawing.Size(40, 23);
			this.labelR7C1.TabIndex = 24;
			this.labelR7C1.Text = "6";
			this.labelR7C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR7C2
			// 
			this.labelR7C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR7C2.Location = new System.Drawing.Point(56, 284);
			this.labelR7C2.Name = "labelR7C2";
			this.labelR7C2.Size = new System.Drawing.Size(376, 23);
			this.labelR7C2.TabIndex = 25;
			this.labelR7C2.Text = "    3.符合条件的居民企业之间的股息、红利等权益性投资收益";
			this.labelR7C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR8C1
			// 
			this.labelR8C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR8C1.Location = new System.Drawing.Point(16, 307);
			this.labelR8C1.Name = "labelR8C1";
			this.labelR8C1.Size = new System.Drawing.Size(40, 23);
			this.labelR8C1.TabIndex = 28;
			this.labelR8C1.Text = "7";
			this.labelR8C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR8C2
			// 
			this.labelR8C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR8C2.Location = new System.Drawing.Point(56, 307);
			this.labelR8C2.Name = "labelR8C2";
			this.labelR8C2.Size = new System.Drawing.Size(376, 23);
			this.labelR8C2.TabIndex = 29;
			this.labelR8C2.Text = "    4.符合条件的非营利组织的收入";
			this.labelR8C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR9C1
			// 
			this.labelR9C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR9C1.Location = new System.Drawing.Point(16, 330);
			this.labelR9C1.Name = "labelR9C1";
			this.labelR9C1.Size = new System.Drawing.Size(40, 23);
			this.labelR9C1.TabIndex = 32;
			this.labelR9C1.Text = "8";
			this.labelR9C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR9C2
			// 
			this.labelR9C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR9C2.Location = new System.Drawing.Point(56, 330);
			this.labelR9C2.Name = "labelR9C2";
			this.labelR9C2.Size = new System.Drawing.Size(376, 23);
			this.labelR9C2.TabIndex = 33;
			this.labelR9C2.Text = "    5.证券投资基金投资者取得的免税收入";
			this.labelR9C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR10C1
			// 
			this.labelR10C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR10C1.Location = new System.Drawing.Point(16, 353);
			this.labelR10C1.Name = "labelR10C1";
			this.labelR10C1.Size = new System.Drawing.Size(40, 23);
			this.labelR10C1.TabIndex = 36;
			this.labelR10C1.Text = "9";
			this.labelR10C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR10C2
			// 
			this.labelR10C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR10C2.Location = new System.Drawing.Point(56, 353);
			this.labelR10C2.Name = "labelR10C2";
			this.labelR10C2.Size = new System.Drawing.Size(376, 23);
			this.labelR10C2.TabIndex = 37;
			this.labelR10C2.Text = "    6.证券投资基金管理人取得的免税收入";
			this.labelR10C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR11C1
			// 
			this.labelR11C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR11C1.Location = new System.Drawing.Point(16, 376);
			this.labelR11C1.Name = "labelR11C1";
			this.labelR11C1.Size = new System.Drawing.Size(40, 23);
			this.labelR11C1.TabIndex = 40;
			this.labelR11C1.Text = "10";
			this.labelR11C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR11C2
			// 
			this.labelR11C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR11C2.Location = new System.Drawing.Point(56, 376);
			this.labelR11C2.Name = "labelR11C2";
			this.labelR11C2.Size = new System.Drawing.Size(376, 23);
			this.labelR11C2.TabIndex = 41;
			this.labelR11C2.Text = "    7.中国清洁发展机制基金取得的收入";
			this.labelR11C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR12C1
			// 
			this.labelR12C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR12C1.Location = new System.Drawing.Point(16, 399);
			this.labelR12C1.Name = "labelR12C1";
			this.labelR12C1.Size = new System.Drawing.Size(40, 23);
			this.labelR12C1.TabIndex = 44;
			this.labelR12C1.Text = "11";
			this.labelR12C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR12C2
			// 
			this.labelR12C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR12C2.Location = new System.Drawing.Point(56, 399);
			this.labelR12C2.Name = "labelR12C2";
			this.labelR12C2.Size = new System.Drawing.Size(376, 23);
			this.labelR12C2.TabIndex = 45;
			this.labelR12C2.Text = "    8.受灾地区企业取得的救灾和灾后恢复重建款项等收入";
			this.labelR12C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR13C1
			// 
			this.labelR13C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR13C1.Location = new System.Drawing.Point(16, 422);
			this.labelR13C1.Name = "labelR13C1";
			this.labelR13C1.Size = new System.Drawing.Size(40, 23);
			this.labelR13C1.TabIndex = 48;
			this.labelR13C1.Text = "12";
			this.labelR13C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR13C2
			// 
			this.labelR13C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR13C2.Location = new System.Drawing.Point(56, 422);
			this.labelR13C2.Name = "labelR13C2";
			this.labelR13C2.Size = new System.Drawing.Size(376, 23);
			this.labelR13C2.TabIndex = 49;
			this.labelR13C2.Text = "    9.其他1：";
			this.labelR13C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR14C1
			// 
			this.labelR14C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR14C1.Location = new System.Drawing.Point(16, 445);
			this.labelR14C1.Name = "labelR14C1";
			this.labelR14C1.Size = new System.Drawing.Size(40, 23);
			this.labelR14C1.TabIndex = 52;
			this.labelR14C1.Text = "13";
			this.labelR14C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR14C2
			// 
			this.labelR14C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR14C2.Location = new System.Drawing.Point(56, 445);
			this.labelR14C2.Name = "labelR14C2";
			this.labelR14C2.Size = new System.Drawing.Size(376, 23);
			this.labelR14C2.TabIndex = 53;
			this.labelR14C2.Text = "    10.其他2：";
			this.labelR14C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR15C1
			// 
			this.labelR15C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR15C1.Location = new System.Drawing.Point(16, 468);
			this.labelR15C1.Name = "labelR15C1";
			this.labelR15C1.Size = new System.Drawing.Size(40, 23);
			this.labelR15C1.TabIndex = 56;
			this.labelR15C1.Text = "14";
			this.labelR15C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR15C2
			// 
			this.labelR15C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR15C2.Location = new System.Drawing.Point(56, 468);
			this.labelR15C2.Name = "labelR15C2";
			this.labelR15C2.Size = new System.Drawing.Size(376, 23);
			this.labelR15C2.TabIndex = 57;
			this.labelR15C2.Text = "三、减计收入(15行+16行+17行+18行)";
			this.labelR15C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR16C1
			// 
			this.labelR16C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR16C1.Location = new System.Drawing.Point(16, 491);
			this.labelR16C1.Name = "labelR16C1";
			this.labelR16C1.Size = new System.Drawing.Size(40, 23);
			this.labelR16C1.TabIndex = 60;
			this.labelR16C1.Text = "15";
			this.labelR16C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR16C2
			// 
			this.labelR16C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR16C2.Location = new System.Drawing.Point(56, 491);
			this.labelR16C2.Name = "labelR16C2";
			this.labelR16C2.Size = new System.Drawing.Size(376, 23);
			this.labelR16C2.TabIndex = 61;
			this.labelR16C2.Text = "    1.综合利用资源生产产品取得的收入";
			this.labelR16C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR17C1
			// 
			this.labelR17C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR17C1.Location = new System.Drawing.Point(16, 514);
			this.labelR17C1.Name = "labelR17C1";
			this.labelR17C1.Size = new System.Drawing.Size(40, 23);
			this.labelR17C1.TabIndex = 64;
			this.labelR17C1.Text = "16";
			this.labelR17C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR17C2
			// 
			this.labelR17C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR17C2.Location = new System.Drawing.Point(56, 514);
			this.labelR17C2.Name = "labelR17C2";
			this.labelR17C2.Size = new System.Drawing.Size(376, 23);
			this.labelR17C2.TabIndex = 65;
			this.labelR17C2.Text = "    2.金融、保险等机构取得的涉农利息、保费收入";
			this.labelR17C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR18C1
			// 
			this.labelR18C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR18C1.Location = new System.Drawing.Point(16, 537);
			this.labelR18C1.Name = "labelR18C1";
			this.labelR18C1.Size = new System.Drawing.Size(40, 23);
			this.labelR18C1.TabIndex = 68;
			this.labelR18C1.Text = "17";
			this.labelR18C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR18C2
			// 
			this.labelR18C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR18C2.Location = new System.Drawing.Point(56, 537);
			this.labelR18C2.Name = "labelR18C2";
			this.labelR18C2.Size = new System.Drawing.Size(376, 23);
			this.labelR18C2.TabIndex = 69;
			this.labelR18C2.Text = "    3.取得的中国铁路建设债券利息收入";
			this.labelR18C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR19C1
			// 
			this.labelR19C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR19C1.Location = new System.Drawing.Point(16, 560);
			this.labelR19C1.Name = "labelR19C1";
			this.labelR19C1.Size = new System.Drawing.Size(40, 23);
			this.labelR19C1.TabIndex = 72;
			this.labelR19C1.Text = "18";
			this.labelR19C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR19C2
			// 
			this.labelR19C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR19C2.Location = new System.Drawing.Point(56, 560);
			this.labelR19C2.Name = "labelR19C2";
			this.labelR19C2.Size = new System.Drawing.Size(376, 23);
			this.labelR19C2.TabIndex = 73;
			this.labelR19C2.Text = "    4.其他：";
			this.labelR19C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR20C1
			// 
			this.labelR20C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR20C1.Location = new System.Drawing.Point(16, 583);
			this.labelR20C1.Name = "labelR20C1";
			this.labelR20C1.Size = new System.Drawing.Size(40, 23);
			this.labelR20C1.TabIndex = 76;
			this.labelR20C1.Text = "19";
			this.labelR20C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR20C2
			// 
			this.labelR20C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR20C2.Location = new System.Drawing.Point(56, 583);
			this.labelR20C2.Name = "labelR20C2";
			this.labelR20C2.Size = new System.Drawing.Size(376, 23);
			this.labelR20C2.TabIndex = 77;
			this.labelR20C2.Text = "四、所得减免(20行+23行+24行+25行+26行+27行+28行+29行)";
			this.labelR20C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR21C1
			// 
			this.labelR21C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR21C1.Location = new System.Drawing.Point(16, 606);
			this.labelR21C1.Name = "labelR21C1";
			this.labelR21C1.Size = new System.Drawing.Size(40, 23);
			this.labelR21C1.TabIndex = 80;
			this.labelR21C1.Text = "20";
			this.labelR21C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR21C2
			// 
			this.labelR21C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR21C2.Location = new System.Drawing.Point(56, 606);
			this.labelR21C2.Name = "labelR21C2";
			this.labelR21C2.Size = new System.Drawing.Size(376, 23);
			this.labelR21C2.TabIndex = 81;
			this.labelR21C2.Text = "    1.农、林、牧、渔业项目(21+22)";
			this.labelR21C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR22C1
			// 
			this.labelR22C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR22C1.Location = new System.Drawing.Point(16, 629);
			this.labelR22C1.Name = "labelR22C1";
			this.labelR22C1.Size = new System.Drawing.Size(40, 23);
			this.labelR22C1.TabIndex = 84;
			this.labelR22C1.Text = "21";
			this.labelR22C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR22C2
			// 
			this.labelR22C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR22C2.Location = new System.Drawing.Point(56, 629);
			this.labelR22C2.Name = "labelR22C2";
			this.labelR22C2.Size = new System.Drawing.Size(376, 23);
			this.labelR22C2.TabIndex = 85;
			this.labelR22C2.Text = "    其中：免税项目";
			this.labelR22C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR23C1
			// 
			this.labelR23C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR23C1.Location = new System.Drawing.Point(16, 652);
			this.labelR23C1.Name = "labelR23C1";
			this.labelR23C1.Size = new System.Drawing.Size(40, 23);
			this.labelR23C1.TabIndex = 88;
			this.labelR23C1.Text = "22";
			this.labelR23C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR23C2
			// 
			this.labelR23C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR23C2.Location = new System.Drawing.Point(56, 652);
			this.labelR23C2.Name = "labelR23C2";
			this.labelR23C2.Size = new System.Drawing.Size(376, 23);
			this.labelR23C2.TabIndex = 89;
			this.labelR23C2.Text = "          减半征收项目";
			this.labelR23C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR24C1
			// 
			this.labelR24C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR24C1.Location = new System.Drawing.Point(16, 675);
			this.labelR24C1.Name = "labelR24C1";
			this.labelR24C1.Size = new System.Drawing.Size(40, 23);
			this.labelR24C1.TabIndex = 92;
			this.labelR24C1.Text = "23";
			this.labelR24C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR24C2
			// 
			this.labelR24C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR24C2.Location = new System.Drawing.Point(56, 675);
			this.labelR24C2.Name = "labelR24C2";
			this.labelR24C2.Size = new System.Drawing.Size(376, 23);
			this.labelR24C2.TabIndex = 93;
			this.labelR24C2.Text = "    2.国家重点扶持的公共基础设施项目";
			this.labelR24C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR25C1
			// 
			this.labelR25C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR25C1.Location = new System.Drawing.Point(16, 698);
			this.labelR25C1.Name = "labelR25C1";
			this.labelR25C1.Size = new System.Drawing.Size(40, 23);
			this.labelR25C1.TabIndex = 96;
			this.labelR25C1.Text = "24";
			this.labelR25C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR25C2
			// 
			this.labelR25C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR25C2.Location = new System.Drawing.Point(56, 698);
			this.labelR25C2.Name = "labelR25C2";
			this.labelR25C2.Size = new System.Drawing.Size(376, 23);
			this.labelR25C2.TabIndex = 97;
			this.labelR25C2.Text = "    3.符合条件的环境保护、节能节水项目";
			this.labelR25C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR26C1
			// 
			this.labelR26C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR26C1.Location = new System.Drawing.Point(16, 721);
			this.labelR26C1.Name = "labelR26C1";
			this.labelR26C1.Size = new System.Drawing.Size(40, 23);
			this.labelR26C1.TabIndex = 100;
			this.labelR26C1.Text = "25";
			this.labelR26C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR26C2
			// 
			this.labelR26C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR26C2.Location = new System.Drawing.Point(56, 721);
			this.labelR26C2.Name = "labelR26C2";
			this.labelR26C2.Size = new System.Drawing.Size(376, 23);
			this.labelR26C2.TabIndex = 101;
			this.labelR26C2.Text = "    4.符合条件的技术转让项目";
			this.labelR26C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR27C1
			// 
			this.labelR27C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR27C1.Location = new System.Drawing.Point(16, 744);
			this.labelR27C1.Name = "labelR27C1";
			this.labelR27C1.Size = new System.Drawing.Size(40, 23);
			this.labelR27C1.TabIndex = 104;
			this.labelR27C1.Text = "26";
			this.labelR27C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR27C2
			// 
			this.labelR27C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR27C2.Location = new System.Drawing.Point(56, 744);
			this.labelR27C2.Name = "labelR27C2";
			this.labelR27C2.Size = new System.Drawing.Size(376, 23);
			this.labelR27C2.TabIndex = 105;
			this.labelR27C2.Text = "    5.实施清洁发展机制项目";
			this.labelR27C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR28C1
			// 
			this.labelR28C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR28C1.Location = new System.Drawing.Point(16, 767);
			this.labelR28C1.Name = "labelR28C1";
			this.labelR28C1.Size = new System.Drawing.Size(40, 23);
			this.labelR28C1.TabIndex = 108;
			this.labelR28C1.Text = "27";
			this.labelR28C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR28C2
			// 
			this.labelR28C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR28C2.Location = new System.Drawing.Point(56, 767);
			this.labelR28C2.Name = "labelR28C2";
			this.labelR28C2.Size = new System.Drawing.Size(376, 23);
			this.labelR28C2.TabIndex = 109;
			this.labelR28C2.Text = "    6.节能服务公司实施合同能源管理项目";
			this.labelR28C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR29C1
			// 
			this.labelR29C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR29C1.Location = new System.Drawing.Point(16, 790);
			this.labelR29C1.Name = "labelR29C1";
			this.labelR29C1.Size = new System.Drawing.Size(40, 23);
			this.labelR29C1.TabIndex = 112;
			this.labelR29C1.Text = "28";
			this.labelR29C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR29C2
			// 
			this.labelR29C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR29C2.Location = new System.Drawing.Point(56, 790);
			this.labelR29C2.Name = "labelR29C2";
			this.labelR29C2.Size = new System.Drawing.Size(376, 23);
			this.labelR29C2.TabIndex = 113;
			this.labelR29C2.Text = "    7.其他1：";
			this.labelR29C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR30C1
			// 
			this.labelR30C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR30C1.Location = new System.Drawing.Point(16, 813);
			this.labelR30C1.Name = "labelR30C1";
			this.labelR30C1.Size = new System.Drawing.Size(40, 23);
			this.labelR30C1.TabIndex = 116;
			this.labelR30C1.Text = "29";
			this.labelR30C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR30C2
			// 
			this.labelR30C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR30C2.Location = new System.Drawing.Point(56, 813);
			this.labelR30C2.Name = "labelR30C2";
			this.labelR30C2.Size = new System.Drawing.Size(376, 23);
			this.labelR30C2.TabIndex = 117;
			this.labelR30C2.Text = "    8.其他2：";
			this.labelR30C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR31C1
			// 
			this.labelR31C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR31C1.Location = new System.Drawing.Point(16, 836);
			this.labelR31C1.Name = "labelR31C1";
			this.labelR31C1.Size = new System.Drawing.Size(40, 23);
			this.labelR31C1.TabIndex = 120;
			this.labelR31C1.Text = "30";
			this.labelR31C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR31C2
			// 
			this.labelR31C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR31C2.Location = new System.Drawing.Point(56, 836);
			this.labelR31C2.Name = "labelR31C2";
			this.labelR31C2.Size = new System.Drawing.Size(376, 23);
			this.labelR31C2.TabIndex = 121;
			this.labelR31C2.Text = "五、新产品、新工艺、新技术研发费用加计扣除";
			this.labelR31C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR32C1
			// 
			this.labelR32C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR32C1.Location = new System.Drawing.Point(16, 859);
			this.labelR32C1.Name = "labelR32C1";
			this.labelR32C1.Size = new System.Drawing.Size(40, 23);
			this.labelR32C1.TabIndex = 124;
			this.labelR32C1.Text = "31";
			this.labelR32C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR32C2
			// 
			this.labelR32C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR32C2.Location = new System.Drawing.Point(56, 859);
			this.labelR32C2.Name = "labelR32C2";
			this.labelR32C2.Size = new System.Drawing.Size(376, 23);
			this.labelR32C2.TabIndex = 125;
			this.labelR32C2.Text = "六、抵扣应纳税所得额";
			this.labelR32C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR33C1
			// 
			this.labelR33C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR33C1.Location = new System.Drawing.Point(16, 882);
			this.labelR33C1.Name = "labelR33C1";
			this.labelR33C1.Size = new System.Drawing.Size(40, 23);
			this.labelR33C1.TabIndex = 128;
			this.labelR33C1.Text = "32";
			this.labelR33C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR33C2
			// 
			this.labelR33C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR33C2.Location = new System.Drawing.Point(56, 882);
			this.labelR33C2.Name = "labelR33C2";
			this.labelR33C2.Size = new System.Drawing.Size(376, 23);
			this.labelR33C2.TabIndex = 129;
			this.labelR33C2.Text = "七、其他1：";
			this.labelR33C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR34C1
			// 
			this.labelR34C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR34C1.Location = new System.Drawing.Point(16, 905);
			this.labelR34C1.Name = "labelR34C1";
			this.labelR34C1.Size = new System.Drawing.Size(40, 23);
			this.labelR34C1.TabIndex = 132;
			this.labelR34C1.Text = "33";
			this.labelR34C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR34C2
			// 
			this.labelR34C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR34C2.Location = new System.Drawing.Point(56, 905);
			this.labelR34C2.Name = "labelR34C2";
			this.labelR34C2.Size = new System.Drawing.Size(376, 23);
			this.labelR34C2.TabIndex = 133;
			this.labelR34C2.Text = "    其他2：";
			this.labelR34C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelR35C1
			// 
			this.labelR35C1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR35C1.Location = new System.Drawing.Point(16, 928);
			this.labelR35C1.Name = "labelR35C1";
			this.labelR35C1.Size = new System.Drawing.Size(40, 23);
			this.labelR35C1.TabIndex = 136;
			this.labelR35C1.Text = "34";
			this.labelR35C1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelR35C2
			// 
			this.labelR35C2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelR35C2.Location = new System.Drawing.Point(56, 928);
			this.labelR35C2.Name = "labelR35C2";
			this.labelR35C2.Size = new System.Drawing.Size(376, 23);
			this.labelR35C2.TabIndex = 137;
			this.labelR35C2.Text = "    其他3：";
			this.labelR35C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Location = new System.Drawing.Point(88, 951);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(624, 70);
			this.labelCASignContent.TabIndex = 2162;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Location = new System.Drawing.Point(16, 951);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(72, 70);
			this.labelCASignTitle.TabIndex = 2161;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelSSQ
			// 
			this.labelSSQ.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSSQ.Location = new System.Drawing.Point(0, 64);
			this.labelSSQ.Name = "labelSSQ";
			this.labelSSQ.Size = new System.Drawing.Size(728, 23);
			this.labelSSQ.TabIndex = 2163;
			this.labelSSQ.Text = "税款所属期间";
			this.labelSSQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelNSRMC
			// 
			this.labelNSRMC.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.labelNSRMC.Location = new System.Drawing.Point(120, 124);
			this.labelNSRMC.Name = "labelNSRMC";
			this.labelNSRMC.Size = new System.Drawing.Size(432, 16);
			this.labelNSRMC.TabIndex = 2167;
			// 
			// labelNSRSBH
			// 
			this.labelNSRSBH.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.labelNSRSBH.Location = new System.Drawing.Point(120, 104);
			this.labelNSRSBH.Name = "labelNSRSBH";
			this.labelNSRSBH.Size = new System.Drawing.Size(216, 16);
			this.labelNSRSBH.TabIndex = 2166;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 2165;
			this.label4.Text = "纳税人名称：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 2164;
			this.label3.Text = "纳税人识别号：";
			// 
			// UserControlIncomeDeduction
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlIncomeDeduction";
			this.Size = new System.Drawing.Size(752, 1068);
			this.panelContent.ResumeLayout(false);

		}

		#endregion

		#region 电子申报功能

		protected override Label caLabel
		{
			// Returns the bordered box at y 951 that sits beside the "电子签名串" title.
			get { return this.labelCASignContent; }
		}
		public override Point CALocation
		{
			get { return new Point(16, 8); }
		}

		protected override Control caRefreshControl
		{
			// Returns the "行次" header cell of the grid.
			get { return labelR1C1; }
		}

		protected override string XslVersion
		{
			get
			{
				return "1.0";
			}
		}

		protected override string XSLKey
		{
			get
			{
				// Save also writes this key to DataHead.FBDM, so any change here also changes the
				// saved schedule code.
				return "FB121";
			}
		}

		public bool MyVisible
		{
			get
			{
				// This requires the control's grandparent to be a Crownwood TabPage. Any other
				// parent makes the cast null and the access throws.
				return (this.Parent.Parent as Crownwood.Magic.Controls.TabPage).MyVisible;
			}
		}

		/// <summary>
		/// This marks the data as not loaded so that edit handlers stay idle until LoadZenmetorControl
		/// finishes.
		/// </summary>
		public override void LoadZenmetorData()
		{
			ZenmetorControlLoaded = false;//数据并没有加载完成
		}

		private void LoadSSQ()
		{
			// The pattern writes the year, then the month and day without leading zeros, joined by
			// the 年, 月 and 日 characters.
			labelSSQ.Text = SSQS.ToString("yyyy年M月d日") + " 至 " + SSQZ.ToString("yyyy年M月d日");
		}

		SB056Helper helper
		{
			get
			{
				// Evaluates to null when the parent's Helper is not an SB056Helper.
				return base.ParentSbxmBase.Helper as SB056Helper;
			}
		}
		private void LoadHD2Control()
		{
			// In the SB folder the header comes from the taxpayer's basic information.
			labelNSRSBH.Text = NsrBasicInfor.Nsrsbh;			
			labelNSRMC.Text = NsrBasicInfor.Nsrmc;			
		}
		
		private void LoadReport2Control(QysdsydnssbA report)
		{
			// In other folders the header comes from the report itself, so zenmetorData must be
			// non-null there.
			labelNSRSBH.Text = report.Head.NSRSBH;
			labelNSRMC.Text = report.Head.NSRMC;
		}

		public override void LoadZenmetorControl()
		{
			// Runs the base loading before the cells are filled.
			base.LoadZenmetorControl();
            // Resolves to null when ZenmetorData is some other type, and every cell then falls
            // back to zero.
            QysdsydnssbA zenmetorData = ZenmetorData as QysdsydnssbA;

			//赋值
			for(int c=1;c<=2;c++)
				for(int r=1;r<=rowCount;r++)
				{
					// Read-only status is set before the value is written, so the right handler is
					// attached when SetEditorValue raises events.
					RefreshReadOnlyStatus(r,c);
					// Column 1 is filled completely before column 2. Handlers stay idle throughout
					// because the loaded flag is still false.
					if(zenmetorData != null && zenmetorData.Body.IncomeDeduction != null)
					{
						// IncomeDeductionFields must hold at least rowCount property names in row
						// order. Element c-1 of IncomeDeductionRows is column c. The property's
						// text must parse as a decimal.
						object o = typeof(IncomeDeductionRow).InvokeMember(SB056Helper.IncomeDeductionFields[r-1],System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField,null,zenmetorData.Body.IncomeDeduction.IncomeDeductionRows[c-1],null);
						// decimal.Parse uses the current culture, which matches the format Save
						// wrote with Value.ToString.
						SetEditorValue(FindControl(r,c),decimal.Parse(o.ToString()));
					}else
						SetEditorValue(FindControl(r,c),0);
				}
			if(NsrEnvironment.CurFolder == FolderType.SB)
				LoadHD2Control();
			else
				LoadReport2Control(zenmetorData);	
			LoadSSQ();
			//设置编辑框的颜色
			base.SetEditControlBackColor();
			// This is set last so that recalculation starts only after every cell holds loaded
			// data.
			ZenmetorControlLoaded = true;//数据加载完成
		}
		private void RefreshReadOnlyStatus(int row,int column)
		{
			// Outside the SB and SolicitDispose folders the box keeps its current state, because
			// only the SB branch applies a value.
			bool readOnly = NsrEnvironment.CurFolder == FolderType.SolicitDispose;
			if(NsrEnvironment.CurFolder == FolderType.SB)
			{
				// In the SB folder the current-period column is never editable.
				readOnly = ReadOnlyRow(row) || column == 1;
				// SetEditBoxReadOnly returns early when the state is unchanged, so reloading never
				// stacks handlers.
				SetEditBoxReadOnly(FindControl(row,column),readOnly);
			}
		}

		public override void Save(object sender)
		{
			// The sender must be a QysdsydnssbA, otherwise the next line throws.
			QysdsydnssbA zenmetorData = sender as QysdsydnssbA;
			// Any schedule already on the report is replaced whole, not merged.
			zenmetorData.Body.IncomeDeduction = new IncomeDeduction();
			zenmetorData.Body.IncomeDeduction.DataHead = new FBDataHead();
			zenmetorData.Body.IncomeDeduction.DataHead.FBDM = XSLKey;
			zenmetorData.Body.IncomeDeduction.DataHead.NSRMC = NsrBasicInfor.Nsrmc;
			zenmetorData.Body.IncomeDeduction.DataHead.SKSSQ = "";
			// Writes the current date as eight digits: year, month, day.
			zenmetorData.Body.IncomeDeduction.DataHead.TBRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
			// Element 0 holds column 1 and element 1 holds column 2, the same indexing that
			// LoadZenmetorControl reads.
			zenmetorData.Body.IncomeDeduction.IncomeDeductionRows = new IncomeDeductionRow[2];
			for(int c=1;c<=2;c++)
			{
				zenmetorData.Body.IncomeDeduction.IncomeDeductionRows[c-1] = new IncomeDeductionRow();
				// Column 1 (current period) is saved with Type "1" and column 2 (year to date)
				// with Type "0".
				zenmetorData.Body.IncomeDeduction.IncomeDeductionRows[c-1].Type = c==1?"1":"0";
				for(int r=1;r<=rowCount;r++)
					typeof(IncomeDeductionRow).InvokeMember(SB056Helper.IncomeDeductionFields[r-1],System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetField,null,zenmetorData.Body.IncomeDeduction.IncomeDeductionRows[c-1],new string[]{FindControl(r,c).Value.ToString()});
			}
		}

		#endregion
	}
}
