using System.Windows.Forms;

namespace Bravotix.Qyd.Controls
{
    /// <summary>
    /// 可编辑的下拉框：打印时按其中的文本框打印（Print.cs、SB101 的打印链接按 TextBox 取文字）。
    /// Its callers read only TextBox.
    /// </summary>
    public partial class UserControlComboEditBox : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox textBox1;

        public UserControlComboEditBox()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox1.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox1);
        }

        /// <summary>
        /// 文本框控件
        /// </summary>
        public TextBox TextBox
        {
            get{return this.textBox1;}
        }
    }
}
