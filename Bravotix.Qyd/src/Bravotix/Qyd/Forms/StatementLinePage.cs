/*
 * Lays out a fixed-length statement page in code: a title block, a header row, then one row for
 * each 行次 with two EditBox amount cells, and a signature strip below. Cells are held in a [row,
 * column] array indexed from 1, so the 行次 is the row index. SetFields and SetColumn read a data
 * row's fields named prefix plus 行次 into the cells, and GetFields writes them back. Edits reach
 * the base class through cell_Validated only while ZenmetorControlLoaded is set. Clear turns that
 * flag off around its reset, so zeroing the page is not counted as an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 按行次填报的会计报表页（定长）：a statement held as one row object whose
	/// fields are numbered by 行次 (A1..An and B1..Bn, one field a column).
	/// This page shows the n lines, each with its 行次 and two amounts, and reads and writes
	/// those fields. Lines show their 行次 (no item names), and Calculate and Check
	/// change nothing.
	/// </summary>
	public class StatementLinePage : StatementPage
	{
		/// <summary>
		/// Indexed [行次, column]. Row 0 is allocated but never filled, so valid rows run from 1 to
		/// rowCount and columns are 0 and 1.
		/// </summary>
		private EditBox[,] cells;
		private int rowCount;

		/// <param name="title">报表名称</param>
		/// <param name="xslKey">表单代码（签名条目的BDID）</param>
		/// <param name="rowCount">行数</param>
		/// <param name="prefixes">两列编辑框的名称前缀（名称为前缀加行次）</param>
		/// <param name="captions">两列的标题</param>
		public StatementLinePage(string title, string xslKey, int rowCount, string[] prefixes, string[] captions) : base(title, xslKey)
		{
			this.rowCount = rowCount;
			// The page width is the margins plus the 行次, 项目 and two amount column widths: 16 + 56
			// + 280 + 240 + 16 = 608.
			int width = 16 + 56 + 280 + 120 * 2 + 16;

			labelTitle = NewLabel(title, 16, 8, width - 32, 32, ContentAlignment.MiddleCenter, false);
			labelTitle.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, 134);
			NewLabel(xslKey, width - 176, 40, 160, 22, ContentAlignment.MiddleRight, false);
			// Centres the 120-wide period picker: 608 / 2 - 60 = 244.
			dateTimePickerSsq.SetBounds(width / 2 - 60, 44, 120, 21);
			panelContent.Controls.Add(dateTimePickerSsq);
			labelBZDW = NewLabel("编制单位：", 16, 72, width - 176, 22, ContentAlignment.MiddleLeft, false);
			labelUnit = NewLabel("单位：元", width - 176, 72, 160, 22, ContentAlignment.MiddleRight, false);

			int top = 100;
			NewLabel("行次", 16, top, 56, 32, ContentAlignment.MiddleCenter, true);
			NewLabel("项    目", 72, top, 280, 32, ContentAlignment.MiddleCenter, true);
			NewLabel(captions[0], 352, top, 120, 32, ContentAlignment.MiddleCenter, true);
			NewLabel(captions[1], 472, top, 120, 32, ContentAlignment.MiddleCenter, true);
			top += 32;
			cells = new EditBox[rowCount + 1, 2];
			for (int i = 1; i <= rowCount; i++)
			{
				NewLabel(i.ToString(), 16, top, 56, 22, ContentAlignment.MiddleCenter, true);
				// The 项目 cell stays empty, so only the 行次 label identifies a line.
				NewLabel("", 72, top, 280, 22, ContentAlignment.MiddleLeft, true);
				for (int j = 0; j < 2; j++)
				{
					EditBox cell = new EditBox();
					cell.Name = prefixes[j] + i;
					cell.AutoSize = false;
					cell.SetBounds(352 + 120 * j, top, 120, 22);
					cell.KeyUpDownIndex = j * rowCount + i;
					cell.Validated += new EventHandler(cell_Validated);
					panelContent.Controls.Add(cell);
					cells[i, j] = cell;
				}
				top += 22;
			}
			top += 12;
			labelCASignTitle = NewLabel("电子签名串", 16, top, 80, 48, ContentAlignment.MiddleCenter, true);
			labelCASignContent = NewLabel("", 96, top, width - 112, 48, ContentAlignment.MiddleLeft, true);
			labelCASignContent.Name = "labelCASignContent";
			Name = GetType().Name;
			// The width adds 24, and the height leaves room for the 48-high signature strip plus
			// 42 below it.
			Size = new Size(width + 24, top + 48 + 42);
		}

		private Label NewLabel(string text, int left, int top, int width, int height, ContentAlignment align, bool border)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = align;
			if (border)
				label.BorderStyle = BorderStyle.FixedSingle;
			label.SetBounds(left, top, width, height);
			panelContent.Controls.Add(label);
			return label;
		}

		/// <summary>第row行第column列（0、1）的金额</summary>
		public decimal GetValue(int row, int column)
		{
			// Row and column are used as array indices directly. A valid row is 1..rowCount,
			// because row 0 holds no cell.
			return cells[row, column].Value;
		}

		public void SetValue(int row, int column, decimal value)
		{
			cells[row, column].Value = value;
		}

		protected override void SetEditable(bool editable)
		{
			for (int i = 1; i <= rowCount; i++)
				for (int j = 0; j < 2; j++)
				{
					cells[i, j].ReadOnly = !editable;
					SetEditControlBackColor(cells[i, j]);
				}
		}

		#region 行次数据
		/// <summary>
		/// 从数据行读入：第i行两列取元素 fieldA+i 与 fieldB+i（文本，空或不能识别时为0）
		/// </summary>
		public void SetFields(object row, string fieldA, string fieldB)
		{
			SetColumn(row, fieldA, 0);
			SetColumn(row, fieldB, 1);
		}

		/// <summary>从数据行读入一列（column：0、1）：第i行取元素 field+i</summary>
		public void SetColumn(object row, string field, int column)
		{
			// A null row leaves the cells as they were rather than clearing them.
			if (row == null)
				return;
			for (int i = 1; i <= rowCount; i++)
				cells[i, column].Value = StaticLib.ToDecimal(DataElements.Get(row, field + i) as string);
		}

		/// <summary>写入数据行：元素 fieldA+i 与 fieldB+i 取第i行两列的金额</summary>
		public void GetFields(object row, string fieldA, string fieldB)
		{
			for (int i = 1; i <= rowCount; i++)
			{
				DataElements.Set(row, fieldA + i, cells[i, 0].Value.ToString());
				DataElements.Set(row, fieldB + i, cells[i, 1].Value.ToString());
			}
		}

		/// <summary>设置某行次的两个金额（导入时调用）；没有这一行次时不变</summary>
		public override void SetCellValue(string line, decimal value1, decimal value2)
		{
			int row;
			// A non-numeric or out-of-range 行次, such as "0" or rowCount + 1, is ignored. Only an
			// accepted line sets Modified.
			if (!int.TryParse(line, out row) || row < 1 || row > rowCount)
				return;
			cells[row, 0].Value = value1;
			cells[row, 1].Value = value2;
			Modified = true;
		}

		/// <summary>全部金额为0</summary>
		public bool IsEmpty()
		{
			for (int i = 1; i <= rowCount; i++)
				if (cells[i, 0].Value != 0 || cells[i, 1].Value != 0)
					return false;
			return true;
		}

		protected override void Clear()
		{
			// Saves and restores the flag rather than setting it to true, so clearing a page that
			// is not yet loaded keeps it unloaded.
			bool loaded = ZenmetorControlLoaded;
			ZenmetorControlLoaded = false;
			for (int i = 1; i <= rowCount; i++)
				cells[i, 0].Value = cells[i, 1].Value = 0;
			ZenmetorControlLoaded = loaded;
		}

		protected override void EndEdit()
		{
			// Validates the focused cell, so its Validated handler records a pending edit before
			// the form goes on.
			Validate();
		}

		public override void SetFirstControlFocus()
		{
			// Row 1, column 0 is the first amount cell.
			ActiveControl = cells[1, 0];
			cells[1, 0].Focus();
		}

		private void cell_Validated(object sender, EventArgs e)
		{
			// Only a cell the user actually changed counts, and only after the form has loaded the
			// controls, so values set during loading do not mark the page.
			if (!ZenmetorControlLoaded || !((EditBox)sender).IsModified)
				return;
			ZenmetorModified();
		}
		#endregion
	}
}
