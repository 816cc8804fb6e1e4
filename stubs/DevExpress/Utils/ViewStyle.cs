// Stand-in for DevExpress (DevExpress.Utils): the named styles that
// grids, columns, bands and editors use for colours, font and alignment.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }

	/// <summary>
	/// This stub has only Center; DevExpress also defines Default, Top and Bottom.
	/// </summary>
	public enum VertAlignment { Center }

	/// <summary>哪些样式项生效</summary>
	[Flags]
	public enum StyleOptions
	{
		StyleEnabled = 1,
		UseBackColor = 2,
		UseForeColor = 4,
		UseFont = 8,
		UseHorzAlignment = 16,
		UseVertAlignment = 32,
		UseImage = 64,
		UseWordWrap = 128,
		UseDrawFocusRect = 256,
		UseDrawEndEllipsis = 512,
		UseAngle = 1024
	}

	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>
	/// 显示/编辑格式：FormatType 与 FormatString。FormatString 可以是 "n2" 这样的格式，
	/// 也可以是 "{0:n2}" 这样的复合格式。
	/// </summary>
	public class FormatInfo
	{
		private FormatType formatType = FormatType.None;
		private string formatString = "";

		public FormatType FormatType
		{
			get { return formatType; }
			set { formatType = value; }
		}

		public string FormatString
		{
			get { return formatString; }
			set { formatString = value == null ? "" : value; }
		}

		/// <summary>按格式得到值的文字；空值为空串</summary>
		internal string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return "";
			if (formatType == FormatType.None || formatString.Length == 0)
				return Convert.ToString(value);
			object v = value;
			if (formatType == FormatType.Numeric && v is string)
			{
				decimal d;
				if (decimal.TryParse((string)v, out d))
					v = d;
			}
			else if (formatType == FormatType.DateTime && v is string)
			{
				DateTime dt;
				if (DateTime.TryParse((string)v, out dt))
					v = dt;
			}
			try
			{
				if (formatString.IndexOf("{0") >= 0)
					return string.Format(formatString, v);
				IFormattable f = v as IFormattable;
				return f != null ? f.ToString(formatString, null) : Convert.ToString(v);
			}
			catch (FormatException)
			{
				return Convert.ToString(v);
			}
		}
	}

	/// <summary>一个命名样式：字体、颜色、对齐</summary>
	public class ViewStyle
	{
		private string name = "";
		private string parentName = "";
		private Font font;
		private StyleOptions options = StyleOptions.StyleEnabled;
		private HorzAlignment hAlignment = HorzAlignment.Default;
		private VertAlignment vAlignment = VertAlignment.Center;
		private Image image;
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private bool wordWrap;
		private bool drawFocusRect;
		private bool drawEndEllipsis;

		public ViewStyle()
		{
		}

		public ViewStyle(string name, string parentName, Font font, string imageName, StyleOptions options,
			bool wordWrap, bool drawFocusRect, bool drawEndEllipsis, HorzAlignment hAlignment, VertAlignment vAlignment,
			Image image, Color backColor, Color foreColor)
		{
			Init(name, parentName, font, options, wordWrap, drawFocusRect, drawEndEllipsis, hAlignment, vAlignment, image, backColor, foreColor);
		}

		internal void Init(string name, string parentName, Font font, StyleOptions options,
			bool wordWrap, bool drawFocusRect, bool drawEndEllipsis, HorzAlignment hAlignment, VertAlignment vAlignment,
			Image image, Color backColor, Color foreColor)
		{
			this.name = name == null ? "" : name;
			this.parentName = parentName == null ? "" : parentName;
			this.font = font;
			this.options = options;
			this.wordWrap = wordWrap;
			this.drawFocusRect = drawFocusRect;
			this.drawEndEllipsis = drawEndEllipsis;
			this.hAlignment = hAlignment;
			this.vAlignment = vAlignment;
			this.image = image;
			this.backColor = backColor;
			this.foreColor = foreColor;
		}

		internal string Name
		{
			get { return name; }
		}

		public Font Font
		{
			get { return font != null ? font : System.Windows.Forms.Control.DefaultFont; }
			set { font = value; }
		}

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		/// <summary>
		/// This property is internal here, unlike the public ForeColor of DevExpress, so code
		/// outside this assembly can neither read nor set a style's text colour.
		/// </summary>
		internal Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}

		public HorzAlignment HAlignment
		{
			get { return hAlignment; }
			set { hAlignment = value; }
		}

		internal bool HasFont
		{
			get { return font != null; }
		}

		internal bool WordWrap
		{
			get { return wordWrap; }
		}

		/// <summary>水平对齐换成 StringAlignment；Default 为靠左</summary>
		public StringAlignment HorzAlignmentToStringAlignment(HorzAlignment alignment)
		{
			switch (alignment)
			{
				case HorzAlignment.Center:
					return StringAlignment.Center;
				case HorzAlignment.Far:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}
	}

	/// <summary>带渐变第二背景色的样式</summary>
	public class ViewStyleEx : ViewStyle
	{
		private Color backColor2 = Color.Empty;
		private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

		public ViewStyleEx(string name, string parentName, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
		{
			Init(name, parentName, null, StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseForeColor,
				false, false, false, HorzAlignment.Default, VertAlignment.Center, null, backColor, foreColor);
			this.backColor2 = backColor2;
			this.gradientMode = gradientMode;
		}

		public ViewStyleEx(string name, string parentName, Font font, StyleOptions options, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
		{
			Init(name, parentName, font, options, false, false, false, HorzAlignment.Default, VertAlignment.Center, null, backColor, foreColor);
			this.backColor2 = backColor2;
			this.gradientMode = gradientMode;
		}

		public ViewStyleEx(string name, string parentName, string imageName, bool wordWrap, bool drawFocusRect, bool drawEndEllipsis,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
			: this(name, parentName, imageName, StyleOptions.StyleEnabled, wordWrap, drawFocusRect, drawEndEllipsis, hAlignment, vAlignment, image, backColor, foreColor, backColor2, gradientMode)
		{
		}

		public ViewStyleEx(string name, string parentName, string imageName, StyleOptions options, bool wordWrap, bool drawFocusRect, bool drawEndEllipsis,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
		{
			Init(name, parentName, null, options, wordWrap, drawFocusRect, drawEndEllipsis, hAlignment, vAlignment, image, backColor, foreColor);
			this.backColor2 = backColor2;
			this.gradientMode = gradientMode;
		}

		public ViewStyleEx(string name, string parentName, Font font, string imageName, bool wordWrap, bool drawFocusRect, bool drawEndEllipsis,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
		{
			Init(name, parentName, font, StyleOptions.StyleEnabled | StyleOptions.UseFont, wordWrap, drawFocusRect, drawEndEllipsis, hAlignment, vAlignment, image, backColor, foreColor);
			this.backColor2 = backColor2;
			this.gradientMode = gradientMode;
		}
	}

	/// <summary>按名字保存的样式表（GridControl.Styles）</summary>
	public class ViewStyleCollection
	{
		private Hashtable styles = new Hashtable();

		internal event EventHandler Changed;

		/// <summary>加入或替换同名样式</summary>
		public void AddReplace(string name, ViewStyle style)
		{
			styles[name] = style;
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		internal ViewStyle this[string name]
		{
			get { return name == null ? null : styles[name] as ViewStyle; }
		}
	}
}
