/*
 * Builds a text box that swaps in a drop-down list while it has focus: on enter the hidden combo
 * is sized, shown and focused, and on leave its text is copied back to the text box and the combo
 * is hidden again. With EditOnly set the combo never appears and the control acts as a plain text
 * box. Value reads and writes whichever part is active, and the combo's SelectedIndexChanged is
 * passed on through SelectIndexChanged.
 */
namespace Bravotix.Qyd.Sbxm07.SB072
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Bravotix.Qyd.Forms;
    using DevExpress.XtraEditors.Controls;

    public class UserControlComboEditBox : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        public event EventHandler SelectIndexChanged;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        public bool EditOnly = false;

        public UserControlComboEditBox()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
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
        public TextBox TextBox
        {
            get { return textBox1; }
        }
        public ComboBox ComboBox
        {
            get { return comboBox1; }
        }
        /// <summary>
        /// An empty text box yields an empty string rather than the combo's SelectedValue, so a
        /// cleared control reads as "". The setter passes a non-string value to the combo as null,
        /// and the text box then mirrors whatever text the combo holds after the assignment.
        /// </summary>
        public object Value
        {
            get
            {
                if (EditOnly || TextBox.Text == String.Empty)
                    return TextBox.Text;
                else
                    return ComboBox.SelectedValue;
            }
            set
            {
                if (EditOnly)
                    TextBox.Text = value as string;
                else
                {
                    if (value == null)
                        ComboBox.Text = ComboBox.SelectedText = string.Empty;
                    else
                        ComboBox.Text = ComboBox.SelectedText = value as string;
                    if (value == null || value.ToString() == String.Empty)
                        TextBox.Text = string.Empty;
                    else
                        TextBox.Text = ComboBox.Text;
                }
            }
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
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

        protected override void OnEnter(EventArgs e)
        {
            if (!EditOnly)
            {
                // Width - 2 at location (1, 1) keeps the combo inside the text box's single-pixel
                // border.
                ComboBox.Width = this.Width - 2;
                ComboBox.Visible = true;
                ComboBox.BringToFront();
                ComboBox.Focus();
            }
            base.OnEnter(e);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control instead of reaching the combo. This assumes
            // the control has a Parent.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                Parent.SelectNextControl(ComboBox, true, true, true, true);
                // Returning true marks the key as handled.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnLeave(EventArgs e)
        {
            if (!EditOnly)
            {
                TextBox.Text = ComboBox.Text;
                ComboBox.SendToBack();
                ComboBox.Visible = false;
            }
            base.OnLeave(e);
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The chosen text is copied as on leave, so Value read in the handler below gives the
            // new choice.
            if (!EditOnly)
                TextBox.Text = ComboBox.Text;
            // Subscribers receive the inner combo as sender, not this control.
            if (this.SelectIndexChanged != null)
                SelectIndexChanged(sender, e);
        }
    }
}
