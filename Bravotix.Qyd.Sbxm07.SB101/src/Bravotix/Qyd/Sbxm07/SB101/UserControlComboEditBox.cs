/*
 * Shows a choice as a bordered label laid over a drop-down list and swaps which of the two is in
 * front as focus enters and leaves. Entering the control, or clicking the label, brings the list
 * forward and focuses it. Leaving copies the chosen entry's text into the label and sends the list
 * behind it, unless nothing is chosen from a non-empty list. Value reads and writes the selected
 * value, falling back to the label text, while EditOnly hides the list so that only the label text
 * is used. Enter moves focus to the next control, and index changes are passed on as
 * SelectIndexChanged with the control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    /// <summary>
    /// 自定义用户控件下拉编辑框
    /// </summary>
    public class UserControlComboEditBox : System.Windows.Forms.UserControl
    {
        #region 设计器声明的域

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion 设计器声明的域

        #region 自定义类型声明的域

        /// <summary>
        /// 文本框
        /// </summary>
        private System.Windows.Forms.Label textBox1;

        /// <summary>
        /// 组合框
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        
        /// <summary>
        /// 判断是否可编辑
        /// </summary>
        private bool editOnly = false;

        /// <summary>
        /// 定义索引改变响应事件代理
        /// </summary>
        public event EventHandler SelectIndexChanged;

        #endregion 自定义类型声明的域

        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlComboEditBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion 构造函数和析构函数
        
        #region 公共属性声明

        /// <summary>
        ///文本框属性
        /// </summary>
        public System.Windows.Forms.Label TextBox
        {
            get { return this.textBox1; }
        }
        
        /// <summary>
        /// 编辑框属性
        /// </summary>
        public System.Windows.Forms.ComboBox ComboBox
        {
            get { return this.comboBox1; }
        }

        /// <summary>
        /// 编辑框值
        /// </summary>
        public object Value
        {
            get
            {
                // When the label is empty and no entry is selected the empty text is returned
                // rather than the combo's SelectedValue, so a cleared or never-shown choice reads
                // as an empty string, not null. A pick not yet copied to the label (that happens
                // when focus leaves) reads as its SelectedValue.
                if (this.EditOnly || TextBox.Text == string.Empty && ComboBox.SelectedIndex < 0)
                    return TextBox.Text;
                return this.ComboBox.SelectedValue;
            }
            set
            {
                // Once EditOnly is set, only the label holds the value, and a value that is not a
                // string gives null text through the as cast.
                if (EditOnly)
                    this.TextBox.Text = value as String;
                else if (value == null || (value as string) == string.Empty)
                {
                    // Clearing the selected item sets the index to -1, so the getter then returns
                    // the blank label text instead of an old SelectedValue.
                    this.ComboBox.Text = this.ComboBox.SelectedText = this.TextBox.Text = string.Empty;
                    this.ComboBox.SelectedItem = null;
                    this.ComboBox.SelectedValue = string.Empty;
                }
                else
                {
                    // The label copies the shown text of the item that matches the value, so that
                    // text is what appears when the list is sent behind the label.
                    this.ComboBox.SelectedValue = value;
                    this.TextBox.Text = this.ComboBox.Text;
                }
            }
        }

        /// <summary>
        /// 可编辑
        /// </summary>
        public bool EditOnly
        {
            get { return editOnly; }
            set
            {
                // Only true changes the display by hiding the list and showing the label. Setting
                // false just stores the flag, and the list is shown again only when OnLeave sets
                // it visible.
                editOnly = value;
                if (value)
                {
                    comboBox1.Visible = false;
                    textBox1.Visible = true;
                }
            }
        }

        #endregion 公共属性声明
        
        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AutoSize = false;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(136, 24);
            this.textBox1.TabIndex = 0;
            this.textBox1.BackColor = Color.White;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox1.Click += new EventHandler(this.textBox1_Click);
            this.textBox1.Visible = false;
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
            this.comboBox1.Visible = true;
            this.comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // UserControlComboEditBox
            // 
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Name = "UserControlComboEditBox";
            this.Size = new System.Drawing.Size(136, 24);
            this.ResumeLayout(false);

        }
        #endregion Windows窗体设计器生成的代码

        #region 设置控件状态

        /// <summary>
        /// 进入自定义控件事件响应函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // A list with no items is not brought forward, so the label keeps showing whatever
            // text it holds.
            if (!EditOnly && ComboBox.Items.Count > 0)
            {
                this.ComboBox.Width = this.Width - 2;
                this.ComboBox.Visible = true;
                this.ComboBox.BringToFront();
                this.ComboBox.Focus();
            }
            base.OnEnter(e);
        }

        /// <summary>
        /// 进入自定义控件的键盘事件响应函数
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter acts like Tab: focus goes to the next control in the parent's tab order. The
            // key is consumed even when there is no next control, so the list never receives it.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                Control next = this.Parent.GetNextControl(this, true);
                if (next != null)
                    next.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 离开自定义控件事件响应函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            if (!EditOnly)
            {
                // A selected value equal to the empty string counts as no choice and blanks the
                // label; any other selection gives the label the list's shown text.
                TextBox.Text = (ComboBox.SelectedValue as string) == string.Empty ? System.String.Empty : this.ComboBox.Text;
                // When nothing is chosen from a non-empty list, the list stays in front so it can
                // still be picked. Otherwise it goes behind the label, which is docked to fill the
                // whole control.
                if (this.ComboBox.SelectedIndex < 0 && ComboBox.Items.Count > 0)
                {
                    this.ComboBox.Width = this.Width - 2;
                    this.ComboBox.BringToFront();
                    this.ComboBox.Visible = true;
                }
                else
                {
                    this.ComboBox.SendToBack();
                    this.ComboBox.Visible = true;
                }
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// 组合框索引改变事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label becomes visible only once an item is chosen; an index of -1 hides it and
            // leaves the list showing.
            textBox1.Visible = comboBox1.SelectedIndex >= 0;
            if (this.SelectIndexChanged != null)
                SelectIndexChanged(this, e);
        }

        /// <summary>
        /// 大小改变响应事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The list sits at x=1, so a width two less than the control's leaves a one-pixel
            // margin on each side; for example, a control 136 wide gives a list 134 wide.
            this.ComboBox.Width = this.Width - 2;
            base.OnSizeChanged(e);
        }
        #endregion 设置控件状态

        #region 杂项函数
        private void textBox1_Click(object sender, EventArgs e)
        {
            // Clicking the label reuses the enter logic to bring the list forward and focus it,
            // then opens the drop-down at once.
            this.OnEnter(e);
            this.comboBox1.DroppedDown = true;
        }
        #endregion 杂项函数
    }
}
