using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB203
{
    /// <summary>
    /// 可编辑的下拉框：a text box showing the chosen item's name with a drop-down list laid over it
    /// while it has the focus, as the like-named controls of parts 080 and 087 are;
    /// UserControlGYZZY sets also ReadOnly. Value is the chosen code (ValueMember); with
    /// no list bound (a sent return) it is the name shown. A value set by code is not a choice of
    /// the user's: it raises no SelectedValueChanged (the page moves products up a row by setting
    /// values, which its duplicate check must not see).
    /// </summary>
    public class UserControlComboEditBox : UserControl
    {
        private TextBox textBox1;
        private QuietComboBox comboBox1;
        private bool readOnly;

        /// <summary>下拉框：Quiet 时不引发 SelectedValueChanged</summary>
        private class QuietComboBox : ComboBox
        {
            public bool Quiet;

            protected override void OnSelectedValueChanged(EventArgs e)
            {
                if (!Quiet)
                    base.OnSelectedValueChanged(e);
            }
        }

        public UserControlComboEditBox()
        {
            textBox1 = new TextBox();
            textBox1.AutoSize = false;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Dock = DockStyle.Fill;
            textBox1.ReadOnly = true;
            textBox1.TabStop = false;
            comboBox1 = new QuietComboBox();
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(1, 1);
            comboBox1.Visible = false;
            comboBox1.SelectedValueChanged += new EventHandler(comboBox1_SelectedValueChanged);
            Controls.Add(textBox1);
            Controls.Add(comboBox1);
            Size = new Size(136, 24);
        }

        public TextBox TextBox
        {
            get { return textBox1; }
        }

        public ComboBox ComboBox
        {
            get { return comboBox1; }
        }

        public object Value
        {
            get
            {
                if (ComboBox.DataSource == null || TextBox.Text.Length == 0)
                    return TextBox.Text;
                return ComboBox.SelectedValue;
            }
            set
            {
                comboBox1.Quiet = true;
                try
                {
                    SetValue(value);
                }
                finally
                {
                    comboBox1.Quiet = false;
                }
            }
        }

        private void SetValue(object value)
        {
            if (value == null || value.ToString().Length == 0)
            {
                // 空代码：选中列表中代码为空的一项（“删除”），没有时不选
                if (ComboBox.DataSource != null)
                    ComboBox.SelectedValue = string.Empty;
                else
                    ComboBox.SelectedIndex = -1;
                TextBox.Text = string.Empty;
            }
            else
            {
                ComboBox.SelectedValue = value;
                TextBox.Text = ComboBox.SelectedIndex < 0 ? string.Empty : ComboBox.Text;
            }
        }

        /// <summary>只读时不能选择</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                TextBox.BackColor = value ? SbxmBase.InActiveTextBoxBackColor : Color.White;
                if (value)
                    HideList();
            }
        }

        /// <summary>选中的名称显示在文本框中（代码为空时不显示）</summary>
        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            string dm = ComboBox.SelectedValue as string;
            TextBox.Text = dm == null || dm.Length == 0 ? string.Empty : ComboBox.Text;
        }

        protected override void OnEnter(EventArgs e)
        {
            if (!readOnly && ComboBox.DataSource != null)
            {
                ComboBox.Width = Width - 2;
                ComboBox.Visible = true;
                ComboBox.BringToFront();
                ComboBox.Focus();
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            HideList();
            base.OnLeave(e);
        }

        private void HideList()
        {
            ComboBox.SendToBack();
            ComboBox.Visible = false;
        }
    }
}
