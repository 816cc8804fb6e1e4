/*
 * Replaces a command key message carrying key code 13 (Enter) with a Tab keystroke and consumes
 * the Enter, so Enter moves to the next cell.
 */
using Bravotix.Qyd.WinControls;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	public class EnterTabDataGrid:ScrollDataGrid 
	{
		public EnterTabDataGrid()
		{
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.WParam.ToInt32()==13)
			{
				SendKeys.Send("{Tab}");
				return true;
			}
			else
				return base.ProcessCmdKey (ref msg,keyData);
		}
	}
}
