using System.Windows.Forms;

namespace Bravotix.Qyd.AppForms
{
	/// <summary>
	/// 录入窗体：a dialog that hosts a row control for editing. Its row controls (061's
	/// UserControlSB050Row) hand it the Enter key to move on to the next field.
	/// </summary>
	public class EditForm : Form
	{
		/// <summary>输入焦点移到下一个控件</summary>
		public void DoTabFoc()
		{
			SelectNextControl(ActiveControl, true, true, true, true);
		}
	}
}
