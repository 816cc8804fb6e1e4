/*
 * Contract for controls that draw themselves at a given location and zoom.
 */
using System.Drawing;
using DevExpress.XtraPrinting;

namespace Bravotix.Qyd.Print
{
    public interface ICustomPrintControl
    {
        void Print(Point location, float zoom, BrickGraphics graphics);
    }
}
