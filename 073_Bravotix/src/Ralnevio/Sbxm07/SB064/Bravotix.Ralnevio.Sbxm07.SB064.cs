using System.Data.SqlClient;
using System.Windows.Forms;

namespace Bravotix.Ralnevio.Sbxm07.SB064
{
    /// <summary>
    /// Handlers receive the cell being formatted through DataGridFormatCellEventArgs.
    /// </summary>
    public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);
}
