/*
 * A DataGrid text column whose full Paint override formats decimal and DateTime cells itself,
 * fills the cell and draws the text with its own CellAlignment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// DataGrid的样式。
	/// </summary>
	public class GridColumn:DataGridTextBoxColumn
	{
		/// <summary>
		/// 单元格中数据的对齐方式。
		/// </summary>
		private HorizontalAlignment cellAlignment=HorizontalAlignment.Left;
		/// <summary>
		/// 显示格式。
		/// </summary>
		private string showFormat="";


		/// <summary>
		/// 构造函数。
		/// </summary>
		public GridColumn()
		{		
		}
		
		/// <summary>
		/// 显示格式。
		/// </summary>
		public string ShowFormat
		{
			get{return showFormat;}
			set{showFormat=value;}
		}

		/// <summary>
		/// 单元格中数据的对齐方式。
		/// </summary>
		public HorizontalAlignment CellAlignment
		{
			get{return cellAlignment;}
			set{cellAlignment=value;}
		}
		
		/// <summary>
		/// Paint一个DataGridTextBoxColumn。
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			base.Paint (g, bounds, source, rowNum);
		}
		
		/// <summary>
		/// Paint一个DataGridTextBoxColumn。
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			// The cell value is turned into a string and parsed back by type. Decimal cells use
			// ShowFormat, falling back to "n" when it is blank. DateTime cells use the column's
			// Format. A parse failure, such as the empty string from DBNull, leaves the raw string
			// to be drawn.
			string obj=this.GetColumnValueAtRow(source,rowNum).ToString();
			string objFormat=this.Format;
			Type cs=this.PropertyDescriptor.PropertyType;

			#region 格式设置
			try
			{
				//货币类型的格式处理
				if(cs==typeof(Decimal))
				{
					objFormat=showFormat;

					if(objFormat.ToLower().Trim()=="")
						objFormat="n";
					obj=Decimal.Parse(obj).ToString(objFormat);
				}
				else if(cs==typeof(DateTime))
					obj=DateTime.Parse(obj).ToString(objFormat);
			}
			catch
			{
			}
			#endregion

			Rectangle rc=bounds;
			// The whole cell is filled, then the text area is shifted down by 2 pixels and made 2
			// pixels shorter.
			g.FillRectangle(backBrush,rc);
			rc.Offset(0,2);
			rc.Height-=2;

			// CellAlignment maps Left to Near, Center to Center and Right to Far; the alignToRight
			// argument is not used.
			StringFormat stringformat=new StringFormat();
			stringformat.Alignment=StringAlignment.Near;

            //单元格内内容对齐处理
			if(cellAlignment==HorizontalAlignment.Center)
                stringformat.Alignment=StringAlignment.Center;
			else if(cellAlignment==HorizontalAlignment.Right)
                stringformat.Alignment=StringAlignment.Far;

            g.DrawString(obj.ToString(),this.DataGridTableStyle.DataGrid.Font,foreBrush,rc,stringformat);
		}
	}
}
