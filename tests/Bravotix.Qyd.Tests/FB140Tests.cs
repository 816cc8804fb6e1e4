/*
 * Runs the FB140 new-row scenario in a separate process started from a fresh program folder.
 * Inside that process it opens the form in the to-send folder, clicks the grid's new-item row and
 * types a name, twice. It then checks that the deduction table numbers the rows by their position.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 028: FB140, the individual income tax relief filing.</summary>
    public class FB140Tests
    {
        [Fact]
        public void RowsTypedIntoTheNewItemRowAreNumberedByTheirPlace()
        {
            // The scenario's exception gives the process a non-zero exit code, which fails this
            // test.
            ProgramFolder.Run(typeof(FB140Tests), nameof(NewRows));
        }

        /// <summary>A name typed into the new-item row of the empty list, then of the list with that row: they are rows 1 and 2.</summary>
        public static void NewRows(string[] args)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"));
            SbxmBase form = LocalTaxScenario.Open("1", "FB140", account, new DateTime(2024, 4, 1), FolderType.ToSend);
            DataGridView grid = LocalTaxScenario.Find<DataGridView>(form);
            foreach (string name in new[] { "张三", "李四" })
            {
                // Column 1 of the new-item row; recomputed each pass because NewRowIndex moves
                // down once a row is committed.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, grid.NewRowIndex, false);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                // The grid's own mouse handlers, clicked at the cell's centre, make it the current
                // cell as a user's click does.
                IncomeTaxAccount.Call(grid, "OnMouseDown", click);
                IncomeTaxAccount.Call(grid, "OnMouseUp", click);
                Application.DoEvents();
                grid.BeginEdit(false);
                grid.EditingControl.Text = name;
                // EndEdit commits the text into the bound table.
                grid.EndEdit();
                Application.DoEvents();
            }
            // The table is read through reflection from the first UserControlSBXMBase found
            // depth-first, searching its base classes for the field.
            DataTable table = LocalTaxScenario.Field<DataTable>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "dataTableDeduction");
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("张三", table.Rows[0]["NAME"]);
            Assert.Equal(1, table.Rows[0]["INDEX"]);
            Assert.Equal(2, table.Rows[1]["INDEX"]);
        }
    }
}
