// Stand-in for DevExpress (DevExpress.XtraPrinting): the canvas the
// callers draw a document on. Each call adds a brick to the area named by Modifier, with
// coordinates in PageUnit.
using System;
using System.Drawing;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
	public interface IBrickGraphics
	{
	}

	/// <summary>文档的画布</summary>
	public class BrickGraphics : IBrickGraphics
	{
		private PrintingSystem printingSystem;
		private BrickModifier modifier = BrickModifier.Detail;
		private GraphicsUnit pageUnit = GraphicsUnit.Millimeter;
		private Font font = System.Windows.Forms.Control.DefaultFont;
		private BrickStringFormat stringFormat = new BrickStringFormat(0, StringAlignment.Near, StringAlignment.Center);
		private Color backColor = Color.Transparent;
		private BrickStyle defaultBrickStyle;
		private int union = -1;

		internal BrickGraphics(PrintingSystem printingSystem)
		{
			this.printingSystem = printingSystem;
		}

		/// <summary>之后画的砖块放在哪个区域</summary>
		public BrickModifier Modifier
		{
			get { return modifier; }
			set { modifier = value; }
		}

		/// <summary>坐标的单位</summary>
		public GraphicsUnit PageUnit
		{
			get { return pageUnit; }
			set { pageUnit = value; }
		}

		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		public BrickStringFormat StringFormat
		{
			get { return stringFormat; }
			set { stringFormat = value; }
		}

		/// <summary>之后画的砖块的背景色</summary>
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		internal BrickStyle DefaultBrickStyle
		{
			get { return defaultBrickStyle; }
			set { defaultBrickStyle = value; }
		}

		/// <summary>纸张去掉页边距后的大小，以 PageUnit 计</summary>
		public SizeF ClientPageSize
		{
			get
			{
				SizeF s = printingSystem.PageSettings.UsefulPageSize;
				float f = UnitsPerHundredthInch(pageUnit);
				return new SizeF(s.Width * f, s.Height * f);
			}
		}

		/// <summary>一个 PageUnit 合多少百分之一英寸</summary>
		internal static float HundredthsPerUnit(GraphicsUnit unit)
		{
			switch (unit)
			{
				case GraphicsUnit.Millimeter:
					return 100f / 25.4f;
				case GraphicsUnit.Inch:
					return 100f;
				case GraphicsUnit.Point:
					return 100f / 72f;
				case GraphicsUnit.Document:
					return 100f / 300f;
				default:
					return 100f / 96f;
			}
		}

		private static float UnitsPerHundredthInch(GraphicsUnit unit)
		{
			return 1f / HundredthsPerUnit(unit);
		}

		/// <summary>此后的砖块合为一组，分页时尽量不拆开</summary>
		public void BeginUnionRect()
		{
			union = printingSystem.Document.NewUnion();
		}

		internal void Reset()
		{
			modifier = BrickModifier.Detail;
			union = -1;
			defaultBrickStyle = null;
		}

		/// <summary>放入砖块（Rect 以 PageUnit 计）</summary>
		public Brick DrawBrick(Brick brick)
		{
			printingSystem.Document.Add(brick, modifier, HundredthsPerUnit(pageUnit), union);
			return brick;
		}

		private Brick DrawBrick(Brick brick, RectangleF rect)
		{
			brick.Rect = rect;
			return DrawBrick(brick);
		}

		/// <summary>文字砖块，用当前的字体、格式与背景色</summary>
		public TextBrick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
		{
			TextBrick brick = new TextBrick();
			brick.Text = text;
			brick.ForeColor = foreColor;
			brick.Font = font;
			brick.StringFormat = stringFormat;
			brick.BackColor = backColor;
			brick.Sides = sides;
			DrawBrick(brick, rect);
			return brick;
		}

		/// <summary>按默认样式的文字砖块</summary>
		internal TextBrick DrawStyledString(string text, RectangleF rect)
		{
			BrickStyle style = defaultBrickStyle == null ? new BrickStyle() : defaultBrickStyle;
			TextBrick brick = new TextBrick();
			brick.Text = text;
			brick.ForeColor = style.ForeColor;
			brick.Font = style.Font;
			brick.StringFormat = style.StringFormat;
			brick.BackColor = style.BackColor;
			brick.Sides = style.Sides;
			brick.BorderColor = style.BorderColor;
			brick.BorderWidth = style.BorderWidth;
			DrawBrick(brick, rect);
			return brick;
		}

		public Brick DrawRect(RectangleF rect, BorderSide sides, Color backColor, Color borderColor)
		{
			VisualBrick brick = new VisualBrick();
			brick.Sides = sides;
			brick.BackColor = backColor;
			brick.BorderColor = borderColor;
			return DrawBrick(brick, rect);
		}

		public Brick DrawImage(Image image, RectangleF rect, BorderSide sides, Color backColor)
		{
			ImageBrick brick = new ImageBrick();
			brick.Image = image;
			brick.Sides = sides;
			brick.BackColor = backColor;
			return DrawBrick(brick, rect);
		}

		public Brick DrawLine(PointF pt1, PointF pt2, Color foreColor, float width)
		{
			LineBrick brick = new LineBrick();
			brick.Color = foreColor;
			brick.Width = width;
			brick.Rising = (pt2.X - pt1.X) * (pt2.Y - pt1.Y) < 0;
			RectangleF rect = RectangleF.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y));
			return DrawBrick(brick, rect);
		}

		public Brick DrawCheckBox(RectangleF rect, BorderSide sides, Color backColor, bool check)
		{
			CheckBoxBrick brick = new CheckBoxBrick();
			brick.Checked = check;
			brick.Sides = sides;
			brick.BackColor = backColor;
			return DrawBrick(brick, rect);
		}

		/// <summary>按当前字体量出文字的大小，以 PageUnit 计</summary>
		public SizeF MeasureString(string text)
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SizeF s = g.MeasureString(text == null ? "" : text, font);
				float pixelsToHundredths = 100f / g.DpiX;
				float f = pixelsToHundredths / HundredthsPerUnit(pageUnit);
				return new SizeF(s.Width * f, s.Height * f);
			}
		}
	}
}
