using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.Tdzzs
{
	/// <summary>
	/// Summary description for UserControlComboEditBox.
	/// </summary>
	public class UserControlComboEditBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		public event System.EventHandler SelectIndexChanged;      
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When true, the drop-down never appears and the control acts as a plain text box.
		/// </summary>
		public bool EditOnly=false;
		public UserControlComboEditBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// 文本框控件
		/// </summary>
		public TextBox TextBox
		{
			get{return this.textBox1;}
		}

		/// <summary>
		/// 下拉列表控件
		/// </summary>
		public ComboBox ComboBox
		{
			get{return this.comboBox1;}
		}

		/// <summary>
		/// Returns 0 when nothing is selected, or the text is empty while the box is text-only or no
		/// item is picked (a pick is copied to the text on leave). SelectedValue must hold a boxed
		/// decimal, otherwise the cast throws.
		/// </summary>
		public decimal Value
		{
			get
			{
				if(this.TextBox.Text==string.Empty&&(EditOnly||this.ComboBox.SelectedIndex<0)||this.ComboBox.SelectedValue==null)
					return 0;
				else
					return (decimal)this.ComboBox.SelectedValue;
			}
			set
			{
				this.ComboBox.SelectedValue=value;
				// The text shows the value as a percentage, so 0.03 is shown as "3". Because of
				// the "###.#" format, 0 is shown as an empty string.
				this.TextBox.Text=(value*100).ToString("###.#");
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AutoSize = false;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(136, 24);
			this.textBox1.TabIndex = 0;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.ItemHeight = 12;
			this.comboBox1.Location = new System.Drawing.Point(1, 1);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 20);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.Visible = false;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);

			// 
			// UserControlComboEditBox
			// 
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.comboBox1);
			this.Name = "UserControlComboEditBox";
			this.Size = new System.Drawing.Size(136, 24);
			this.ResumeLayout(false);

		}
		#endregion

		#region 重置基类的过程
		/// <summary>获取焦点功能</summary>
		protected override void OnEnter(EventArgs e)
		{
			if(!EditOnly)
			{
				this.ComboBox.Width=this.Width-2;
				this.comboBox1.Visible=true;
				this.comboBox1.BringToFront();
				this.comboBox1.Focus();
			}
			base.OnEnter(e);
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			
			// Enter moves focus to the next control and is consumed. After the last control
			// GetNextControl returns null and focus stays.
			if(msg.WParam.ToInt32()==Convert.ToInt16(Keys.Enter))
			{
				Control next=this.Parent.GetNextControl(this,true);
				if(next!=null)next.Focus();
				return true;
			}
			return base.ProcessCmdKey(ref msg,keyData);
		}

		protected override void OnLeave(EventArgs e)
		{
			if(!EditOnly)
			{
				// On leave the chosen item's text is copied into the text box, or the text box is
				// cleared, and the combo is hidden again.
				if(this.ComboBox.SelectedValue==null||this.ComboBox.SelectedValue.ToString()==string.Empty)
					this.TextBox.Text=string.Empty;
				else
					this.TextBox.Text=this.ComboBox.Text;
				this.comboBox1.SendToBack();
				this.comboBox1.Visible=false;
			}
			base.OnLeave (e);
		}
		#endregion

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.SelectIndexChanged!=null)
				this.SelectIndexChanged(sender,e);
		}
	}
}
