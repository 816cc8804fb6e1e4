using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB102
{
	/// <summary>
	/// 选择申报品目：the assessed items (DMTable: DM, MC, SL, TZBZ) as a checked list, those already on the
	/// return (SMTable, the main return's items by ZSPMDM) checked. FormSB102.ShowSZPM opens it: OK adds
	/// the newly checked items to SMTable (with their rate) and drops the unchecked ones.
	/// </summary>
	public class FormSZPM : Form
	{
		private CheckedListBox listItems;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>可选的品目（代码表）</summary>
		public DataTable DMTable;

		/// <summary>申报表中的品目</summary>
		public DataTable SMTable;

		public FormSZPM()
		{
			Text = "选择申报品目";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(420, 330);
			listItems = new CheckedListBox();
			listItems.CheckOnClick = true;
			listItems.SetBounds(10, 10, 400, 270);
			buttonOK = new Button();
			buttonOK.Text = "确定";
			buttonOK.SetBounds(240, 292, 80, 26);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel = new Button();
			buttonCancel.Text = "取消";
			buttonCancel.SetBounds(330, 292, 80, 26);
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { listItems, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			listItems.Items.Clear();
			foreach (DataRow row in DMTable.Rows)
				listItems.Items.Add(row["DM"] + " " + row["MC"], FindItem(row["DM"] as string) != null);
		}

		private DataRow FindItem(string dm)
		{
			foreach (DataRow row in SMTable.Rows)
				if (row.RowState != DataRowState.Deleted && row["ZSPMDM"] as string == dm)
					return row;
			return null;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < DMTable.Rows.Count; i++)
			{
				DataRow dm = DMTable.Rows[i];
				DataRow item = FindItem(dm["DM"] as string);
				if (listItems.GetItemChecked(i) && item == null)
				{
					item = SMTable.NewRow();
					item["ZSPMDM"] = dm["DM"];
					item["ZSPMMC"] = dm["MC"];
					item["SYSL"] = dm["SL"];
					item["TZBZ"] = dm["TZBZ"];
					SMTable.Rows.Add(item);
				}
				else if (!listItems.GetItemChecked(i) && item != null)
					item.Delete();
			}
			SMTable.AcceptChanges();
			DialogResult = DialogResult.OK;
		}
	}
}
