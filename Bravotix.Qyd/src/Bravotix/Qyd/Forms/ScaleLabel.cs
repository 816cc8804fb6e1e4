/*
 * A Label that either truncates the text it draws to what fits, or shrinks its font to fit its
 * width. When IsDisplayCutted is true (the default), OnPaint measures how many characters fit in
 * an area trimmed to whole lines and draws only that prefix; otherwise the normal Label painting
 * runs. Setting Text through this class with IsScaled on calls SetLabelFont, which scales down
 * from the font captured in init, but not below MinFontSize. Masked is only stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 可缩小文本用来显示的Label。
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(ScaleLabel), "app.bmp")]
	public class ScaleLabel :Label
	{
		/// <summary>
		/// 容器实例
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 初始字体大小
		/// </summary>
		private Font initFont; 
		/// <summary>
		/// 最小显示字体，即文字可以缩小到的最小字体大小，默认为7
		/// </summary>
		private float minFontSize;
		/// <summary>
		/// 显示类型
		/// </summary>
		private Mask masked;
		/// <summary>
		/// 文字大小是否根据控件长度缩小
		/// </summary>
		private bool isScaled;

		/// <summary>
		/// 文字大小是否根据控件长度截断显示区域的字符串（Text不会变化）
		/// </summary>
		private bool isDisplayCutted;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ScaleLabel(System.ComponentModel.IContainer container)
		{
			///
			/// Windows Forms Designer 支持所必需的
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ScaleLabel()
		{
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.CacheText |
				ControlStyles.DoubleBuffer,true);

			///
			/// Windows Forms Designer 支持所必需的
			///
			InitializeComponent();
		}

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region InitializeComponent
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			init();
		}
		#endregion

		/// <summary>
		/// 是否根据长度缩小
		/// </summary>
		[Description("是否根据长度缩小。")]
		[DefaultValue(false)]
		public bool IsScaled
		{
			get{return isScaled;}
			set{isScaled=value;}
		}

		/// <summary>
		/// 是否根据长度截断显示的字符串。注意，Text不会变化。
		/// </summary>
		[DefaultValue(true)]
		[Description("是否根据长度截断显示的字符串。注意，Text不会变化。")]
		public bool IsDisplayCutted
		{
			get{return isDisplayCutted;}
			set{isDisplayCutted=value;}
		}

		#region OnPaint
		/// <summary>
		/// Paint函数，覆盖一般的Paint
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if(IsDisplayCutted)
			{
				SolidBrush myBrush = new SolidBrush(ForeColor); //记录原控件的前景色
				RectangleF rect = new RectangleF();
				// The drawing rectangle starts at (-1,-1) and is 5 pixels wider than the control.
				rect.Location = new Point(-1,-1);
				rect.Width = Width+5;
				rect.Height = Height;

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;

				int charInterval,lineInterval;

				SizeF layoutArea = new SizeF();
				layoutArea.Width=rect.Width;
				//rect.Height时，选取能被整除的大小。加了一个字体的大小进去，加少了显示会显示不全。
				layoutArea.Height=(int)(System.Math.Floor(rect.Height))/Font.Height*Font.Height;

				SizeF proSize = new SizeF();
				proSize=e.Graphics.MeasureString(this.Text,this.Font,layoutArea,format,out charInterval,out lineInterval);
				// charInterval holds the number of characters that fit, so only that prefix is
				// drawn while Text stays unchanged.
				string displayText=this.Text.Substring(0,charInterval);

				e.Graphics.DrawString(displayText , this.Font, myBrush, rect ,format);
			}
			else
                base.OnPaint(e);
		}
		#endregion
	
		/// <summary>
		/// 设置显示类型
		/// </summary>
		[Description("设置显示类型")]
		[DefaultValue(Mask.Default)]
		public Mask Masked
		{
			get{return masked;}
			set{masked=value;}
		}
		
		/// <summary>
		/// 文本内容
		/// </summary>
		[DefaultValue("")]
		public new string Text
		{
			get{return base.Text;}
			// This runs only when the label is accessed as a ScaleLabel, because the property
			// hides Label.Text rather than overriding it.
			set
			{
				base.Text=value;
				if(IsScaled)
                    SetLabelFont();
			}
		}
		
		/// <summary>
		/// 最小显示字体，即文字可以缩小到的最小字体
		/// </summary>
		[DefaultValue(7f)]
		public float MinFontSize
		{
			get{return minFontSize;}
			set{minFontSize=value;}
		}
		

		#region SetLabelFont
		/// <summary>
		/// 设置文字大小
		/// </summary>
		private void SetLabelFont()
		{
			IntPtr dc;
	
			// Reading Handle creates the window handle if needed, so that MeasureString can be
			// called on a real device context.
			dc=base.Handle;
			Graphics graphic =Graphics.FromHwnd(dc);
			SizeF drawArea=graphic.MeasureString(this.Text,this.initFont);
			int caculatedWidth=(int)drawArea.Width;

			if(caculatedWidth>this.Width)
			{
				// Example: initFont at 9pt, Width 100 and a measured width of 110 gives 9 × 96.99
				// / 110, about 7.936pt. A measured width of 150 gives about 5.8pt, which is raised
				// to MinFontSize. The new font takes only the family and size, so its style is the
				// regular one.
				float scale=(float)System.Math.Round((this.initFont.Size*((this.Width-3.01)/(float)caculatedWidth)),3);
				if(scale>MinFontSize)
					this.Font=new Font(this.Font.FontFamily,scale);
				else
					this.Font=new Font(this.Font.FontFamily,MinFontSize);
			}
			else
			{
				// When the text fits, the font captured at construction is restored.
				this.Font=initFont;
			}
		}
		#endregion

		#region init()
		/// <summary>
		/// 初始化
		/// </summary>
		private void init()
		{
			// The font present at init becomes the baseline for scaling; later changes to Font do
			// not update it.
			this.initFont=this.Font;

			MinFontSize=7;

			this.Masked=Mask.Default;

			//设置默认属性
			IsScaled=false;
			IsDisplayCutted=true;
		}
		#endregion
	}

	
	#region Enumerate

	/// <summary>
	/// 显示类型
	/// </summary>
	public enum Mask{Default,SingleLine,Cutted};
	#endregion
}
