using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.WinControls
{
    /// <summary>
    /// 左上右下线标签：a header-corner label crossed by a line from its top-left to its bottom-right
    /// corner, the item names written on either side of the line by its text. BasicFun prints it as
    /// its frame and that line.
    /// </summary>
    public class TopLeftLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen pen = new Pen(ForeColor);
            e.Graphics.DrawLine(pen, 0, 0, Width, Height - 1);
            pen.Dispose();
        }
    }
}
