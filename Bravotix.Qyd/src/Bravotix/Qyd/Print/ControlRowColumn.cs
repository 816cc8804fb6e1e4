/*
 * Draws a bordered box with a diagonal from top-left to bottom-right, placing ColumnCaption in the
 * upper-right triangle and RowCaption in the lower-left, both on screen and on a DevExpress print
 * page. GetColumnRectangle and GetRowRectangle measure and position the caption rectangles
 * whenever the size or a caption changes. The rectangles are stored in fields in control-relative
 * pixels. Print reuses those stored rectangles, adding the control's position and the caller's
 * offset before scaling by the zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Print
{
	/// <summary>
	/// 单纯画上题头和左侧题头
	/// </summary>
	public class ControlRowColumn : Control,ICustomPrintControl
	{
		/// <summary>
		/// Print multiplies the font size by zoom and by this value, so at zoom 1/3.5 the captions
		/// print at their screen font size.
		/// </summary>
		private const float PIXELS_PER_MM = 3.5f;

		private string rowCaption = string.Empty;
		private string columnCaption = string.Empty;
		private RectangleF rectRow;
		private RectangleF rectColumn;

		public ControlRowColumn()
		{
			
		}

		/// <summary>
		/// 左侧表头
		/// </summary>
		private void RefreshRowRect()
		{
			// Reading Handle creates the window handle if it does not exist yet; the caption is
			// measured with the control's current Font.
			Graphics g = Graphics.FromHwnd(Handle);
			SizeF size=g.MeasureString(rowCaption,Font);
			this.rectRow = GetRowRectangle(size);
		}
		/// <summary>
		/// 顶上表头
		/// </summary>
		private void RefreshColumnRect()
		{
			Graphics g = Graphics.FromHwnd(Handle);
			SizeF size=g.MeasureString(columnCaption,Font);
			rectColumn=GetColumnRectangle(size);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// The border is drawn one pixel short on the right and bottom so it stays inside the
			// client area.
			e.Graphics.DrawRectangle(Pens.Black,DisplayRectangle.X,DisplayRectangle.Y,DisplayRectangle.Width-1,DisplayRectangle.Height-1);
			e.Graphics.DrawLine(Pens.Black,0,0,this.Width,this.Height);
			StringFormat sf=new StringFormat();
			sf.LineAlignment=StringAlignment.Center;
			sf.Alignment=StringAlignment.Near;

			e.Graphics.DrawString(ColumnCaption,Font,Brushes.Black,rectColumn,sf);
			e.Graphics.DrawString(RowCaption,Font,Brushes.Black,rectRow,sf);
		}

		private RectangleF GetColumnRectangle(SizeF size)
		{
			// Starting point: the text is centred at three quarters of the width, then shifted 8
			// px right and 8 px above the vertical middle.
			int west=(int)(this.Width*3/4-size.Width/2+8);
			int north=(int)((this.Height-size.Height)/2-8);
			int left=west;
			int top=north;
			int bottom=top+(int)size.Height;
			int right=left+(int)size.Width;
			float f_w2h=(float)this.Height/(float)this.Width;
			// At x = left the diagonal lies at y = left*H/W. The loop moves the text until its
			// right edge is 8 px inside the border and its bottom-left corner is on or above the
			// diagonal, which puts it in the upper-right triangle.
			while(right>this.Width-8  || bottom>left*f_w2h)
			{
				// Text that is too far right is pulled left. Otherwise it sits below the diagonal,
				// and moving right lowers the diagonal at its left edge, giving more room under
				// it.
				if(right>this.Width-8)
					left--;
				else
					left++;
				right=left+(int)size.Width;
				if(bottom>left*f_w2h)
				{
					top--;
					bottom=top+(int)size.Height;
				}
				// The search gives up on reaching the top margin or the left half.
				if(top<=8 || left<=this.Width/2)
				{
					break;
				}
			}
			// When the search gave up, the unadjusted starting position is returned.
			if(top<=8 || left<=this.Width/2)
				return new RectangleF(west,north,size.Width,size.Height);
			else
				return new RectangleF(left,top,size.Width,size.Height);
		}

		private RectangleF GetRowRectangle(SizeF size)
		{
			// Mirrors GetColumnRectangle: the text starts centred at a quarter of the width,
			// shifted 8 px left and 8 px below the middle.
			int west=(int)(Width/4-size.Width/2-8);
			int north=(int)((Height-size.Height)/2+8);
			int left=west;
			int top=north;
			float f_W2H=(float)Width/(float)Height;
			int right=left+(int)size.Width;


			// At y = top the diagonal lies at x = top*W/H. The text must be right of the 8 px left
			// margin, with its top-right corner on or left of the diagonal, which puts it in the
			// lower-left triangle.
			while(left<=8  ||  f_W2H*top<right)
			{
				if(left>8)
					left--;
				else
					left++;
				right=left+(int)size.Width;
				if( f_W2H*top<right)
				{
					top++;
				}
				if(top>=this.Height-8 || left>=this.Width/2)
				{
					break;
				}
			}
			// When the search gave up, the unadjusted starting position is returned.
			if(top>=Height-8|| left>=this.Width/2)
				return new RectangleF(west,north,size.Width,size.Height);
			else
				return new RectangleF(left,top,size.Width,size.Height);
		}

		/// <summary>
		/// Both rectangles depend on Width and Height, so every resize recomputes them.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			RefreshColumnRect();
			RefreshRowRect();
		}
		public string RowCaption
		{
			get
			{
				return rowCaption;
			}
			set
			{
				if(rowCaption!=value)
				{
					rowCaption=value;
					// The placement divides by Width, so it is skipped until the control has a
					// width; OnSizeChanged computes it then.
					if(Width>0)
						RefreshRowRect();
				}
			}
		}
		public string ColumnCaption
		{
			get
			{
				return columnCaption;
			}
			set
			{
				if(columnCaption!=value)
				{
					columnCaption=value;
					if(Width>0)
						RefreshColumnRect();
				}
			}
		}
		#region 实现ICustomPrintControl接口
		private RectangleF GetZoomRect(RectangleF source,Point location,float zoom)
		{
			// Example: rect X 40, Left 10, location X 20 and zoom 0.25 give (40+10+20)*0.25 =
			// 17.5.
			return new RectangleF((Left+location.X+source.X)*zoom,(Top+location.Y+source.Y)*zoom,source.Width*zoom,source.Height*zoom);
		}
		public void Print(Point location,float zoom,DevExpress.XtraPrinting.BrickGraphics graphics)
		{
			RectangleF rectTotal=new	RectangleF((Left+location.X)*zoom,(Top+location.Y)*zoom,this.Width*zoom,this.Height*zoom);
			// Example: a 9 pt font at zoom 0.2 prints at 9*0.2*3.5 = 6.3 pt.
			graphics.Font=new Font(this.Font.Name,this.Font.Size*zoom*Bravotix.Qyd.Print.ControlRowColumn.PIXELS_PER_MM);
			graphics.StringFormat=new DevExpress.XtraPrinting.BrickStringFormat(StringFormatFlags.LineLimit,StringAlignment.Near,StringAlignment.Center);
			graphics.DrawString(this.ColumnCaption,Color.Black,this.GetZoomRect(this.rectColumn,location,zoom),DevExpress.XtraPrinting.BorderSide.None);
			graphics.DrawString(this.RowCaption,Color.Black,this.GetZoomRect(this.rectRow,location,zoom),DevExpress.XtraPrinting.BorderSide.None);
			// Draws the diagonal from the scaled top-left to the scaled bottom-right corner,
			// matching OnPaint.
			graphics.DrawLine(new PointF(rectTotal.X,rectTotal.Y),new PointF((Right+location.X)*zoom,(Bottom+location.Y)*zoom),Color.Black,1);
			graphics.DrawRect(rectTotal,DevExpress.XtraPrinting.BorderSide.All,Color.Transparent,Color.Black);
		}
		#endregion
	}
}
