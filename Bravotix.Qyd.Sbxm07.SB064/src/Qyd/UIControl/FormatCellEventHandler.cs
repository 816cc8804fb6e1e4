/*
 * Declares the delegate signature handlers use for grid cell formatting events.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
    public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);
}
