/*
 * Lets the user choose which items table one carries. OnLoad lists each row of DMTable, or of
 * SMTable when DMTable is null, and checks those whose DM already has a live row in SMTable. OK
 * edits SMTable in place, adding checked items it lacks and removing unchecked ones it holds, then
 * closes with OK; Cancel leaves SMTable untouched. SMTable must be set before the dialog loads.
 */
namespace Bravotix.Qyd.Sbxm07.SB101
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 品目：附表一填报的征收品目。DMTable 为增值税的全部品目（代码表 DM1_SB_ZSPM：DM、MC、SL），
    /// SMTable 为附表一当前的品目（DM、MC、SL）；勾选的品目在确定后成为 SMTable 的行，
    /// 取消勾选的品目从 SMTable 去掉。
    /// </summary>
    public class FormSZPM : Form
    {
        private CheckedListBox listItems;
        private Button buttonOK;
        private Button buttonCancel;
        private DataTable dmTable;
        private DataTable smTable;

        public FormSZPM()
        {
            Text = "品目";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 360);
            listItems = new CheckedListBox();
            // CheckOnClick toggles an item with a single click instead of needing a select and
            // then a second click.
            listItems.CheckOnClick = true;
            listItems.SetBounds(12, 12, 396, 300);
            buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(252, 322, 74, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(334, 322, 74, 26);
            Controls.AddRange(new Control[] { listItems, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>可选的品目（DM、MC、SL）；为 null 时只列当前的品目</summary>
        public DataTable DMTable
        {
            get { return dmTable; }
            set { dmTable = value; }
        }

        /// <summary>附表一的品目（DM、MC、SL）</summary>
        public DataTable SMTable
        {
            get { return smTable; }
            set { smTable = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            listItems.Items.Clear();
            DataTable source = dmTable != null ? dmTable : smTable;
            foreach (DataRow row in source.Rows)
                listItems.Items.Add(new Item(row), Find(smTable, row["DM"] as string) != null);
        }

        private static DataRow Find(DataTable table, string dm)
        {
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && row["DM"] as string == dm)
                    return row;
            return null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listItems.Items.Count; i++)
            {
                DataRow source = (listItems.Items[i] as Item).Row;
                DataRow current = Find(smTable, source["DM"] as string);
                // Only items whose state changed touch SMTable. An item checked but missing is
                // copied in with DM, MC and SL, an item unchecked but present is removed, and the
                // rest are left as they are.
                if (listItems.GetItemChecked(i) && current == null)
                {
                    DataRow row = smTable.NewRow();
                    row["DM"] = source["DM"];
                    row["MC"] = source["MC"];
                    row["SL"] = source["SL"];
                    smTable.Rows.Add(row);
                }
                else if (!listItems.GetItemChecked(i) && current != null)
                    smTable.Rows.Remove(current);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the row behind each list entry; ToString gives the text the list shows, with DM,
        /// MC and SL in brackets.
        /// </summary>
        private class Item
        {
            public DataRow Row;

            public Item(DataRow row)
            {
                Row = row;
            }

            public override string ToString()
            {
                return Row["DM"] + " " + Row["MC"] + " (" + Row["SL"] + ")";
            }
        }
    }
}
