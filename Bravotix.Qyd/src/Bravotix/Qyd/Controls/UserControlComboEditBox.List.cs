using System;
using System.Windows.Forms;

namespace Bravotix.Qyd.Controls
{
    /// <summary>
    /// 可编辑的下拉框的选择部分：the tax-row controls of SB050 and SB051 (parts 061, 062) pick their
    /// item in it. The list lies over the text box while the control has the focus and is hidden
    /// again when it leaves, the text box then showing the chosen text. The callers
    /// bind ComboBox.DataSource, read ComboBox.SelectedValue and set Value.
    /// </summary>
    public partial class UserControlComboEditBox
    {
        private ComboBox comboBox1;

        /// <summary>下拉列表</summary>
        public ComboBox ComboBox
        {
            get
            {
                if (comboBox1 == null)
                {
                    comboBox1 = new ComboBox();
                    comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox1.Location = new System.Drawing.Point(0, 0);
                    comboBox1.Visible = false;
                    Controls.Add(comboBox1);
                }
                return comboBox1;
            }
        }

        /// <summary>
        /// 选中的值：an empty text with no item selected reads as ""; an item picked before the
        /// text box shows it (on leave) reads as its value. Setting it selects the item of that value
        /// (or clears the choice for null or "") and shows its text in the text box.
        /// </summary>
        public object Value
        {
            get
            {
                if (TextBox.Text == string.Empty && ComboBox.SelectedIndex < 0)
                    return TextBox.Text;
                return ComboBox.SelectedValue;
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    ComboBox.SelectedIndex = -1;
                    TextBox.Text = string.Empty;
                }
                else
                {
                    ComboBox.SelectedValue = value;
                    TextBox.Text = ComboBox.Text;
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            ComboBox.Width = Width;
            ComboBox.Visible = true;
            ComboBox.BringToFront();
            ComboBox.Focus();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            TextBox.Text = ComboBox.Text;
            ComboBox.SendToBack();
            ComboBox.Visible = false;
            base.OnLeave(e);
        }
    }
}
