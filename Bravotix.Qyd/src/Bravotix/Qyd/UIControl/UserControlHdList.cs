/*
 * Base page for lists. Subclasses call ClearLists, then AddList for each titled list, and fill the
 * lists with AddRows or their own items. AddList docks every earlier box to the top at 160 pixels
 * and docks the new box to fill. AddRows reads cell values by field name through reflection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Bravotix.Qyd.UIControl
{
	/// <summary>
	/// 帐户属性中显示核定数据的一页：一个或几个带标题的列表，上下排列（最后一个占满余下的高度）。
	/// 各页按自己的数据加入列表和行。
	/// </summary>
	public class UserControlHdList : UserControl
	{
		public UserControlHdList()
		{
			BackColor = Color.White;
			Size = new Size(400, 360);
		}

		/// <summary>去掉全部列表</summary>
		protected void ClearLists()
		{
			// Each child group box is disposed together with its list before the collection is
			// cleared.
			foreach(Control control in Controls)
				control.Dispose();
			Controls.Clear();
		}

		/// <summary>加一个列表，列标题为 headers；前面的列表各占 height 高</summary>
		protected ListView AddList(string title, string[] headers)
		{
			foreach(Control control in Controls)
			{
				control.Dock = DockStyle.Top;
				control.Height = 160;
			}
			GroupBox groupBox = new GroupBox();
			groupBox.Text = title;
			groupBox.Dock = DockStyle.Fill;
			ListView listView = new ListView();
			listView.BorderStyle = BorderStyle.None;
			listView.Dock = DockStyle.Fill;
			listView.FullRowSelect = true;
			listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listView.View = View.Details;
			foreach(string header in headers)
				listView.Columns.Add(header, 80, HorizontalAlignment.Left);
			groupBox.Controls.Add(listView);
			Controls.Add(groupBox);
			groupBox.SendToBack();
			return listView;
		}

		/// <summary>每一行（rows 的元素）加一行，依次取它的字段 fields 的值；rows 为 null 时不加</summary>
		protected static void AddRows(ListView listView, Array rows, string[] fields)
		{
			if(rows == null)
				return;
			foreach(object row in rows)
			{
				if(row == null)
					continue;
				string[] values = new string[fields.Length];
				for(int i = 0; i < fields.Length; i++)
				{
					// GetField finds only public fields, so a name that matches no such field, or
					// matches a property, gives an empty cell; a null value does too.
					FieldInfo field = row.GetType().GetField(fields[i]);
					object value = field == null ? null : field.GetValue(row);
					values[i] = value == null ? string.Empty : value.ToString();
				}
				listView.Items.Add(new ListViewItem(values));
			}
			FitColumns(listView);
		}

		/// <summary>列宽适应标题和内容</summary>
		protected static void FitColumns(ListView listView)
		{
			foreach(ColumnHeader header in listView.Columns)
				header.Width = -2;
		}
	}
}
