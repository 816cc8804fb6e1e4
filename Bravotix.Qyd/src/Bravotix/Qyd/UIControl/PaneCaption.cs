/*
 * Draws a flat caption strip for a pane. The whole client area is filled with BackColor, then Text
 * is written on one line, centred vertically and cut with an ellipsis. The text colour is chosen
 * on every paint from whether the parent holds the focus. Each property setter invalidates so a
 * change shows at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 窗格的标题栏：用 BackColor 填底，左侧写 Text。AllowActive 为 true 时，标题栏所在的窗格含有焦点
	/// 就用 ForeColor 写字，否则用 InactiveTextColor；AntiAlias 决定文字是否平滑。
	/// </summary>
	public class PaneCaption : Control
	{
		private bool allowActive = true;
		private bool antiAlias = true;
		private Color inactiveTextColor = Color.Black;

		public PaneCaption()
		{
			// Double buffering with all painting done in WM_PAINT avoids flicker, and ResizeRedraw
			// repaints the whole strip on resize so the ellipsis is worked out again.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		[DefaultValue(true)]
		public bool AllowActive
		{
			get { return allowActive; }
			set { allowActive = value; Invalidate(); }
		}

		[DefaultValue(true)]
		public bool AntiAlias
		{
			get { return antiAlias; }
			set { antiAlias = value; Invalidate(); }
		}

		public Color InactiveTextColor
		{
			get { return inactiveTextColor; }
			set { inactiveTextColor = value; Invalidate(); }
		}

		private bool Active
		{
			// This is evaluated only at paint time; without a parent the caption always uses
			// InactiveTextColor.
			get { return allowActive && Parent != null && Parent.ContainsFocus; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using(SolidBrush back = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(back, ClientRectangle);
			e.Graphics.TextRenderingHint = antiAlias ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags = StringFormatFlags.NoWrap;
			// The text box is inset 4 pixels on each side and spans the full height, so a caption
			// 100 pixels wide writes into 92 pixels.
			using(SolidBrush text = new SolidBrush(Active ? ForeColor : inactiveTextColor))
				e.Graphics.DrawString(Text, Font, text, new RectangleF(4, 0, Width - 8, Height), format);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			// OnPaint draws Text, so a change needs a repaint.
			Invalidate();
		}
	}
}
