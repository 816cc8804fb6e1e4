/*
 * Holds a decimal value rounded to DecimalRound places and switches its text between a grouped
 * display form and a plain edit form. On Enter it records the current value and back colour and
 * shows the edit form. Each key release parses the text back into the value and sets IsModified by
 * comparing it with the value recorded on Enter. On Leave it parses again, writes the display form
 * and restores the colour. Keys are filtered twice: ProcessCmdKey swallows keys by the Integer and
 * OnlyPositive flags, and then MaskDecimal in KeyPress may perform the edit itself and mark the
 * key handled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravotix.Qyd.Forms
{
	/// <summary>
	/// 编辑数值的控件
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(EditBox), "app.bmp")]
	public class EditBox: System.Windows.Forms.TextBox
	{
		#region 内部变量

		/// <summary>
		/// 是否修改过
		/// </summary>
		private bool isModified;

		/// <summary>
		/// 控件的提示内容
		/// </summary>
		private string toolTip;

		/// <summary>
		/// 获得焦点时的原数值
		/// </summary>
		private decimal oldValue;

		/// <summary>
		/// 获得焦点前的背景色
		/// </summary>
		private Color oldBackColor;

		/// <summary>
		/// 光标进入时的背景色
		/// </summary>
		private Color enterBackColor;

		/// <summary>
		/// 光标离开时的背景色
		/// </summary>
		private Color leaveBackColor;

		/// <summary>
		/// 提示窗口
		/// </summary>
		private System.Windows.Forms.ToolTip myToolTip;

		/// <summary>
		/// 快捷键对应的索引
		/// </summary>
		private int keyUpDownIndex;

		/// <summary>
		/// 错误提示
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;

		/// <summary>
		/// 容器实例
		/// </summary>
		private System.ComponentModel.IContainer components;
				
		/// <summary>
		/// 显示数值格式
		/// </summary>
		private string decimalFormat="#,##0.#0";

		/// <summary>
		/// 舍入到的小数位数
		/// </summary>
		private int decimalRound=2;

		/// <summary>
		/// 控件代表的数值
		/// </summary>
		private decimal myValue=0;

		/// <summary>
		/// 数值为0时是否为空
		/// </summary>
		private bool nullIfZero=true;

		/// <summary>
		/// 是否显示错误提示窗口
		/// </summary>
		private bool showErrorMessage=false;

		/// <summary>
		/// 编辑显示格式
		/// </summary>
		[DefaultValue(typeof(string), "")]
		[Description("编辑显示格式")]
		private string editFormat=string.Empty;

		#endregion

		#region 构造函数、属性
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public EditBox()
		{
			// InitializeComponent calls init before it creates the tooltip and error provider, so
			// init must not touch either of them.
			InitializeComponent();
			SetStyle(ControlStyles.DoubleBuffer , true);
		}

		/// <summary>
		/// 控件是否修改过
		/// </summary>
		[Browsable(false)]
		public bool IsModified
		{
			get { return isModified ;}
			set { isModified = value; }
		}
		
		/// <summary>
		/// 编辑显示格式
		/// </summary>
		public string EditFormat
		{	
			get { return editFormat; }
			set { editFormat = value; }
		}

		
		/// <summary>
		/// 光标进入时的背景色
		/// </summary>
		[Description("光标进入时的背景色")]
		[DefaultValue(typeof(Color), "Window")]
		public Color EnterBackColor
		{
			get{ return enterBackColor;}
			set{ enterBackColor = value ; }
		}

		/// <summary>
		/// 光标离开时的背景色
		/// </summary>
		[Description("光标离开时的背景色")]
		[DefaultValue(typeof(Color), "Window")]
		public Color LeaveBackColor
		{
			get{ return leaveBackColor;}
			set{ leaveBackColor = value ; }
		}

		/// <summary>
		/// 控件的提示内容
		/// </summary>
		[DefaultValue("")]
		public string ToolTip
		{
			get{ return toolTip; }
			set
			{
				toolTip = value ;
				// An empty string only updates the field; SetToolTip is called only for non-empty
				// text.
				if(toolTip!="")
					myToolTip.SetToolTip(this,toolTip);
			}
		}

		/// <summary>
		/// 数值为0时是否显示为空
		/// </summary>
		[Description("数值为0时是否显示为空")]
		[DefaultValue(true)]
		public bool NullIfZero
		{
			get{ return nullIfZero; }
			set{ nullIfZero = value; }
		}

		/// <summary>
		/// 是否显示错误信息
		/// </summary>
		[Description("是否显示错误信息")]
		[DefaultValue(false)]
		public bool ShowErrorMessage
		{
			get{ return showErrorMessage; }
			set{ showErrorMessage = value; }
		}

		/// <summary>
		/// 控件要处理的数值
		/// </summary>
		[Description("控件代表的数值")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Appearance")]
		public decimal Value
		{
			get{ return myValue; }
			set
			{
				// Rounds by formatting with the N specifier and parsing the result back, both in
				// the current culture, for example 1234.567 with DecimalRound 2 becomes "1,234.57"
				// and then 1234.57; the text is refreshed straight away.
				myValue = Decimal.Parse(value.ToString( "N" + decimalRound.ToString()));
				getTextByValue();
			}
		}
		
		/// <summary>
		/// 通过数值得到要显示的文本
		/// </summary>
		private void getTextByValue()
		{
			// Zero shows as empty when NullIfZero is set; otherwise the display format applies, so
			// the default "#,##0.#0" turns 1234.5 into "1,234.50".
			if( nullIfZero && myValue == 0 )
				Text="";
			else
			{
				if(decimalFormat!="")
					Text = myValue.ToString(decimalFormat );
				else
					Text = myValue.ToString( );
			}
		}

		/// <summary>
		/// 水平方向对齐方式
		/// </summary>
		[DefaultValue(HorizontalAlignment.Right)]
		public new HorizontalAlignment TextAlign
		{
			get	{ return base.TextAlign; }
			set	{ base.TextAlign = value; }
		}

		/// <summary>
		///控件的边框风格
		/// </summary>
		[DefaultValue(BorderStyle.FixedSingle)]
		public new BorderStyle BorderStyle
		{
			get{ return base.BorderStyle; }
			set	{ base.BorderStyle = value; }
		}

		/// <summary>
		/// 控件显示内容
		/// </summary>
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get{ return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// 快捷键对应的索引
		/// </summary>
		[DefaultValue(-1)]
		public int KeyUpDownIndex
		{
			get { return keyUpDownIndex; }
			set { keyUpDownIndex = value; }
		}
		
		/// <summary>
		/// 设置四舍五入到指定的小数位
		/// </summary>
		[DefaultValue(2)]
		[Description("设置舍入到指定的小数位数")]
		public int DecimalRound
		{
			get{ return decimalRound;}
			set{ decimalRound=value;}
		}

		/// <summary>
		/// 设置数值格式
		/// </summary>
		[DefaultValue("#,##0.#0")]
		[Description("设置数值格式")]
		public string DecimalFormat
		{
			get{ return decimalFormat;}
			set{ decimalFormat=value;}
		}
		#endregion

		#region 内部变量
		/// <summary>
		/// Read only by ProcessCmdKey, where they block keys before KeyPress sees them.
		/// </summary>
		public bool OnlyPositive=false;

		public bool Integer=false;
		#endregion

		#region 自动生成的部分
		/// <summary>
		/// components owns myToolTip, because the tooltip was created with it, so disposing
		/// components also disposes the tooltip.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			init();

			this.components = new System.ComponentModel.Container();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
			this.myToolTip = new System.Windows.Forms.ToolTip( this.components );
		
			// errorProvider1
			//
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

			//事件处理
			this.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			this.Leave +=new EventHandler(this.OnLeave);
			this.Enter +=new EventHandler(this.OnEnter);
			this.KeyUp+=new KeyEventHandler(this.OnKeyUp);
		
			// myToolTip
			//
			this.myToolTip.AutoPopDelay = 4000;
			this.myToolTip.InitialDelay = 1000;
			this.myToolTip.ReshowDelay = 500;
		}
		#endregion
		#endregion

		#region 初始化
		private void init()
		{
			keyUpDownIndex=-1;
			Text="";
			// Sets the field rather than the ToolTip property, because that property's setter uses
			// myToolTip, which does not exist yet at this point.
			toolTip="";
			BorderStyle=BorderStyle.FixedSingle;
			TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			enterBackColor = System.Drawing.SystemColors.Window;
			leaveBackColor = System.Drawing.SystemColors.Window;
		}
		#endregion

		#region 控件事件处理
		
		/// <summary>
		/// 将当前数值记为原数值
		/// </summary>
		public void PostEditor()
		{
			// Makes the current value the baseline, so the next key release reports IsModified
			// only for changes made after this call.
			oldValue=myValue;
		}

		/// <summary>
		/// 控件获得焦点时
		/// </summary>
		private void OnEnter(object sender, System.EventArgs e)
		{
			// A read-only box keeps its colour and text, and oldBackColor is not captured.
			if( this.ReadOnly ) return ;
			oldValue=myValue;
			isModified=false;
			oldBackColor=this.BackColor;
			// SystemColors.Window serves as "no special colour": the back colour changes only when
			// another colour was set.
			if(enterBackColor!=System.Drawing.SystemColors.Window)
				this.BackColor=enterBackColor;

			if( nullIfZero && myValue == 0 )
				Text="";
			else
			{
				// With no EditFormat the edit text has no grouping, so 1234.5 shows as "1234.5"
				// while the user edits.
				if(EditFormat.Length==0)
					Text = myValue.ToString(); 
				else
					Text = myValue.ToString(EditFormat);
			}
		}

		/// <summary>
		/// 整数时屏蔽小数点键，只允许正数时屏蔽负号键
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true consumes the key here, so it never reaches KeyPress. Keys.Decimal and
			// Keys.OemPeriod are both blocked when Integer is set.
			if(Integer)
				switch(keyData)
				{
					case Keys.Decimal:
						return true;
					case Keys.OemPeriod:
						return true;
				}
			// keyData includes modifier bits, so only the bare keys 189 and Keys.Subtract match;
			// those same keys with a modifier held still pass.
			if(OnlyPositive)
				if((int)keyData==189||keyData==Keys.Subtract)
				 return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// 控件松开键盘时
		/// </summary>
		private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Parsing on every key release keeps Value and IsModified in step with the text while
			// the user types.
			if( ReadOnly ) e.Handled = true ;
			else  getValueByText();  
		}

		/// <summary>
		/// 控件处理键盘时
		/// </summary>
		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter is swallowed so that it inserts nothing. Every other key goes to MaskDecimal;
			// sender is always this control, because the handler is attached only to its own
			// event.
			if( this.ReadOnly ) e.Handled = true ;
			else if(e.KeyChar=='\r')
				e.Handled=true;
			else
			{
				EditBox numeric = (EditBox) sender;
				numeric.MaskDecimal(e);			// 控件处理数值
			}	
		}
		
		/// <summary>
		/// 通过用户输入的文本得到数值
		/// </summary>
		private void getValueByText()
		{
			// Empty text, a lone "." or a lone "-", and any text that fails to parse, all give 0.
			// Otherwise the value is rounded as in the Value setter, for example "12.346" gives
			// 12.35.
			if( Text.Trim() == "" || Text.Trim() == "." || Text.Trim() == "-" )
				myValue = 0;
			else 
			{
				try
				{
					myValue = decimal.Parse( Decimal.Parse( Text ).ToString("N"+decimalRound.ToString()));
				}
				catch
				{
					myValue = 0;
				}
			}
			// Because the comparison is with the value from Enter, typing the original value back
			// clears IsModified again.
			if(oldValue==myValue)
				isModified=false;
			else
				isModified=true;
		}

		/// <summary>
		/// 校验完成后：the edit has been reported to the Validated handlers, so it no longer counts
		/// (Mono validates every child again when its form closes).
		/// </summary>
		protected override void OnValidated(EventArgs e)
		{
			// The base call raises Validated before the flag is reset, so handlers still see
			// IsModified as true.
			base.OnValidated(e);
			isModified=false;
		}

		/// <summary>
		/// 字段离开时
		/// </summary>
		private void OnLeave(object sender, System.EventArgs e)
		{
			if( ReadOnly ) return ;
			// Parsing first and then formatting makes the display text canonical: typing "1234.5"
			// leaves "1,234.50" with the default format.
			getValueByText();
			getTextByValue();
			if(leaveBackColor==System.Drawing.SystemColors.Window)
				this.BackColor=oldBackColor;
			else
				this.BackColor=leaveBackColor;

			// Clears any message left by MaskDecimal; this has effect only when ShowErrorMessage
			// is set.
			mySetError(this,"");
		}

		/// <summary>
		/// 外面刷新时好判断是否本身失效
		/// </summary>
		public void LeaveMeSetColor()
		{
			// Uses the same colour rule as Leave without parsing the text; oldBackColor is only
			// captured in OnEnter.
			if(ReadOnly) return ;
			if(leaveBackColor==System.Drawing.SystemColors.Window)
				this.BackColor=oldBackColor;
			else
				this.BackColor=leaveBackColor;
		}
		
		/// <summary>
		/// 显示报错
		/// 因为标签的默认字体深色，有时显示出来并看不清，也给输入文本人员一定错误提示
		/// </summary>
		private void mySetError(Control c,string message)
		{
			// When ShowErrorMessage is false nothing is set, and nothing is cleared either.
			if(showErrorMessage)
				errorProvider1.SetError(c,message);
		}

		/// <summary>
		/// 控件加入字段校验
		/// </summary>
		private void MaskDecimal(KeyPressEventArgs e)
		{
			// These control characters pass straight through to the TextBox. Pasted text is not
			// filtered here; it is parsed on the next key release.
			if (e.KeyChar == 3 || e.KeyChar == 22|| e.KeyChar == 24 || e.KeyChar == 26 )	// Ctrl-c, Ctrl-v, Ctrl-x, Ctrl-z
				e.Handled = false;
			else if ( char.IsDigit( e.KeyChar ) ||   e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar=='-' )
			{
				// When the whole text is selected, which includes an empty box, the text is
				// cleared and the key falls through to the normal TextBox insertion.
				if(SelectionLength == this.Text.Length) 
				{
					if(e.KeyChar != 22) Text = null ;
				}
				else if( !((e.KeyChar=='.' || e.KeyChar=='-') && Text.Remove(SelectionStart, SelectionLength).IndexOf(e.KeyChar)>=0) && ReplaceSelectionOrInsert(e, this.Text.Length) ) return ;

				e.Handled = false;
				mySetError(this,"");
				string s=Text;
				// Example: the text "1.5" with another '.' typed at the end is marked handled and
				// reported as an error.
				if( e.KeyChar == '.' )
				{
					int pos = s.IndexOf( '.', 0 );
					if( pos >= 0 )
					{
						e.Handled=true;
						mySetError(this,"Decimal can't have more than one dot");
					}
				}
					// 只能在开始位置加'-'
				else if(e.KeyChar=='-' && s.IndexOf("-")!=-1)
				{
					e.Handled=true;
					mySetError(this,"'-' can be at start position only");
				}
			}
			else
			{
				e.Handled = true;
				mySetError(this,"Only valid for Digit and dot");
			}
		}

		/// <summary>
		/// 控件替换/插入节点
		/// </summary>
		private bool ReplaceSelectionOrInsert(KeyPressEventArgs e, int len)
		{
			// Performs the edit itself and returns true when text is selected, or when the caret
			// is strictly inside the text. With the caret at the start or the end it returns
			// false, leaving the key to MaskDecimal and the default TextBox behaviour.
			int pos, slen;
			string buf;

			pos = SelectionStart;
			slen = this.SelectionLength;

			// Replace selection
			if( slen > 0 )         	//事先选中一部分文本 
			{
				string t = Text.Remove(pos, slen);  
				// Character 8 is backspace: with a selection it deletes only the selection.
				if(e.KeyChar == 8)
				{
					Text = t;
					e.Handled = true;
					SelectionStart = pos;
					return true;
				}
				Text = t.Insert(pos, e.KeyChar.ToString());   //从事先选中的位置开始插入
				e.Handled = true;
				// Assigning Text moves the caret, so it is placed after the inserted character
				// again.
				SelectionStart = pos + 1;  //将光标选中的文本重新设置为光标开始处
				return true;
			}
			// Insert char if not in first or position
			else if( slen == 0 && SelectionStart > 0 && SelectionStart < len )
			{
				buf = Text;
				if(e.KeyChar == 8)
				{					
					Text = buf.Remove(pos - 1 , 1 );
					SelectionStart = pos - 1;
				}
				else
				{
					// Example: "123" with the caret at 1 and '5' typed becomes "1523", with the
					// caret at 2.
					Text = buf.Insert(pos, e.KeyChar.ToString());
					SelectionStart = pos + 1;
				}
				e.Handled = true;				
				return true;
			}

			return false;
		}
		#endregion

	}
}
