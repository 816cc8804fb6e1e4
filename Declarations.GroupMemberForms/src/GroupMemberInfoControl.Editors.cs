/*
 * Declares the header label fields and three grid handlers. A row added through the grid gets its
 * serial number from the view's row count minus one. The combo box Leave and SelectedValueChanged
 * handlers do nothing.
 */
using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Declarations.GroupMemberForms
{
    public partial class GroupMemberInfoControl : UserControlSBXMBase
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label labelCASignContent;
        private void gridView1_InitNewRow(object sender, DevExpress.Data.InitNewRowEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView1.Columns[0];

            DevExpress.XtraGrid.Views.Grid.GridView _gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Column 0 is colXH, so a row entered through the new-item row gets a serial number
            // without the user typing one.
            _gridView.SetRowCellValue(e.RowHandle, gridColumn, _gridView.RowCount - 1);

        }

        private void comboxEdit_Leave(object sender, EventArgs e)
        {

        }

        private void comboxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
        }


    }

}
