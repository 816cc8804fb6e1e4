namespace Bravotix.Qyd.Sbxm07.Wzsds {
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bravotix.Qyd;
	using Bravotix.Qyd.Data;
	using Bravotix.Qyd.Util;
	using Bravotix.Qyd.Forms;

	public partial class UserControlWzsds : Bravotix.Qyd.Forms.ZenmetorControl
	{
		private System.ComponentModel.IContainer components;

		override protected void OnPrintPage(object sender,System.Drawing.Printing.PrintPageEventArgs ev) 
		{
		}
	}
}
