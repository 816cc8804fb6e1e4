/*
 * Label that turns on double buffering, painting only in WM_PAINT, and user painting.
 */
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB101
{
    /// <summary>
	/// MyLabel
    /// </summary>
    public class MyLabel : Label
    {
        public MyLabel()
        {
            this.SetStyle(ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint|ControlStyles.UserPaint,true);
            this.UpdateStyles();
        }
    }
}
