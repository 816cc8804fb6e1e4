// Stand-in for DevExpress (DevExpress.XtraEditors): editor controls
// holding an EditValue, built on Windows Forms text and combo boxes. The same controls serve as
// the in-place editors of a grid's cells (IDataGridViewEditingControl).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>编辑控件的基类：一个内部的 Windows Forms 控件加上编辑值</summary>
	public class BaseEdit : Control, IDataGridViewEditingControl
	{
		private static ErrorProvider errorProvider;
		private RepositoryItem properties;
		private object editValue;
		private string errorText = "";
		private BorderStyles borderStyle = BorderStyles.Default;
		private Control inner;
		private bool settingText;
		private DataGridView grid;
		private int gridRowIndex;
		private bool gridValueChanged;

		internal BaseEdit(RepositoryItem properties)
		{
			this.properties = properties;
			inner = CreateInner();
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			inner.TextChanged += new EventHandler(InnerTextChanged);
			inner.KeyDown += new KeyEventHandler(InnerKeyDown);
			inner.KeyPress += new KeyPressEventHandler(InnerKeyPress);
			inner.KeyUp += new KeyEventHandler(InnerKeyUp);
			inner.MouseUp += new MouseEventHandler(InnerMouseUp);
			Size = new Size(100, 21);
			ApplyProperties();
		}

		internal virtual Control CreateInner()
		{
			TextBox box = new TextBox();
			box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			return box;
		}

		internal Control Inner
		{
			get { return inner; }
		}

		internal RepositoryItem Item
		{
			get { return properties; }
		}

		/// <summary>编辑值</summary>
		public object EditValue
		{
			get { return editValue; }
			set
			{
				editValue = value;
				RefreshText();
			}
		}

		/// <summary>校验失败时的提示；在表格中显示为单元格的错误</summary>
		public string ErrorText
		{
			get { return errorText; }
			set
			{
				errorText = value == null ? "" : value;
				if (grid != null)
				{
					if (grid.CurrentCell != null)
						grid.CurrentCell.ErrorText = errorText;
				}
				else
				{
					// Outside a grid, every editor reports errors through one shared Windows Forms
					// ErrorProvider, created on first use. DevExpress editors instead draw their
					// own error icon.
					if (errorProvider == null)
						errorProvider = new ErrorProvider();
					errorProvider.SetError(this, errorText);
				}
			}
		}

		public BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				TextBox box = inner as TextBox;
				if (box != null)
					box.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public override string Text
		{
			get { return inner == null ? "" : inner.Text; }
			set { EditValue = value; }
		}

		/// <summary>把设置（列表、最大长度等）用到内部控件上</summary>
		internal virtual void ApplyProperties()
		{
			RepositoryItemTextEdit textItem = properties as RepositoryItemTextEdit;
			TextBox box = inner as TextBox;
			if (box != null && textItem != null)
			{
				box.MaxLength = textItem.MaxLength > 0 ? textItem.MaxLength : 32767;
				box.ReadOnly = properties.ReadOnlyText;
			}
		}

		internal virtual string GetDisplayText(object value)
		{
			return properties.GetDisplayText(value);
		}

		/// <summary>按是否在编辑中，显示编辑文字或显示文字</summary>
		internal void RefreshText()
		{
			string text = (ContainsFocus || grid != null) ? properties.GetEditText(editValue) : GetDisplayText(editValue);
			SetInnerText(text);
		}

		internal virtual void SetInnerText(string text)
		{
			settingText = true;
			try
			{
				inner.Text = text;
			}
			finally
			{
				settingText = false;
			}
		}

		/// <summary>用户改了文字：编辑值随之改变</summary>
		internal virtual void OnUserText(string text)
		{
			editValue = text;
		}

		internal void SetEditValueSilently(object value)
		{
			editValue = value;
		}

		/// <summary>提交到数据源的值（换类型前）</summary>
		internal virtual object CommitValue
		{
			get { return editValue; }
		}

		internal void UserChanged()
		{
			if (grid != null)
			{
				gridValueChanged = true;
				grid.NotifyCurrentCellDirty(true);
			}
		}

		private void InnerTextChanged(object sender, EventArgs e)
		{
			if (!settingText)
			{
				OnUserText(inner.Text);
				UserChanged();
			}
			OnTextChanged(e);
		}

		// 双击打开编辑器时第二下落在编辑框里，光标不该取消全选
		private bool selectOnClick;

		private void InnerMouseUp(object sender, MouseEventArgs e)
		{
			if (selectOnClick && inner is TextBox)
				((TextBox)inner).SelectAll();
			selectOnClick = false;
		}

		private void InnerKeyDown(object sender, KeyEventArgs e)
		{
			selectOnClick = false;
			OnKeyDown(e);
		}

		private void InnerKeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		private void InnerKeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		/// <summary>
		/// 表格由键入开始编辑时，把那个键（焦点留在表格时其后的键也）送给编辑控件本身：
		/// 字符交给内部的编辑框，否则键入的文字丢失。
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			TextBox box = inner as TextBox;
			if (m.Msg == 0x0102 && grid != null && box != null && !char.IsControl((char)m.WParam.ToInt32()))
			{
				box.Focus();
				box.SelectedText = ((char)m.WParam.ToInt32()).ToString();
				return;
			}
			base.WndProc(ref m);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (inner.CanFocus)
				inner.Focus();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (grid == null)
				RefreshText();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (grid == null)
			{
				properties.RaiseLeave(this, e);
				RefreshText();
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (grid != null || e.Cancel)
				return;
			if (!properties.IsValidText(Text))
			{
				e.Cancel = true;
				ErrorText = "输入的内容不合格式";
				return;
			}
			properties.RaiseValidating(this, e);
			if (!e.Cancel && errorText.Length > 0)
				ErrorText = "";
		}

		#region 表格单元格的编辑控件
		/// <summary>开始编辑表格的一个单元格</summary>
		internal void BeginGridEdit(DataGridView grid, RepositoryItem item, object value)
		{
			this.grid = grid;
			properties = item;
			errorText = "";
			ApplyProperties();
			editValue = value;
			RefreshText();
			gridValueChanged = false;
		}

		DataGridView IDataGridViewEditingControl.EditingControlDataGridView
		{
			get { return grid; }
			set { grid = value; }
		}

		object IDataGridViewEditingControl.EditingControlFormattedValue
		{
			get { return Text; }
			set { SetInnerText(Convert.ToString(value)); OnUserText(inner.Text); }
		}

		int IDataGridViewEditingControl.EditingControlRowIndex
		{
			get { return gridRowIndex; }
			set { gridRowIndex = value; }
		}

		bool IDataGridViewEditingControl.EditingControlValueChanged
		{
			get { return gridValueChanged; }
			set { gridValueChanged = value; }
		}

		Cursor IDataGridViewEditingControl.EditingPanelCursor
		{
			get { return Cursors.Default; }
		}

		bool IDataGridViewEditingControl.RepositionEditingControlOnValueChange
		{
			get { return false; }
		}

		void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
		{
			Font = style.Font;
			inner.Font = style.Font;
			if (style.BackColor.A == 255)
				inner.BackColor = style.BackColor;
			inner.ForeColor = style.ForeColor;
			TextBox box = inner as TextBox;
			if (box != null)
			{
				box.BorderStyle = System.Windows.Forms.BorderStyle.None;
				switch (style.Alignment)
				{
					case DataGridViewContentAlignment.TopRight:
					case DataGridViewContentAlignment.MiddleRight:
					case DataGridViewContentAlignment.BottomRight:
						box.TextAlign = HorizontalAlignment.Right;
						break;
					case DataGridViewContentAlignment.TopCenter:
					case DataGridViewContentAlignment.MiddleCenter:
					case DataGridViewContentAlignment.BottomCenter:
						box.TextAlign = HorizontalAlignment.Center;
						break;
					default:
						box.TextAlign = HorizontalAlignment.Left;
						break;
				}
			}
		}

		bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.Delete:
				case Keys.Back:
					return inner is TextBox || (inner is ComboBox && ((ComboBox)inner).DropDownStyle != ComboBoxStyle.DropDownList);
				case Keys.Up:
				case Keys.Down:
				case Keys.F4:
					return !(inner is TextBox);
			}
			return !dataGridViewWantsInputKey;
		}

		object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return Text;
		}

		void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
		{
			TextBox box = inner as TextBox;
			if (box != null)
			{
				// 编辑器由点击或键入打开时全选其文字：键入的值取代原值（如 0）
				box.SelectAll();
				selectOnClick = true;
			}
		}
		#endregion
	}

	/// <summary>文本编辑框</summary>
	public class TextEdit : BaseEdit
	{
		public TextEdit()
			: this(new RepositoryItemTextEdit())
		{
		}

		internal TextEdit(RepositoryItem properties)
			: base(properties)
		{
		}

		public RepositoryItemTextEdit Properties
		{
			get { return (RepositoryItemTextEdit)Item; }
		}
	}

	/// <summary>数字编辑框：Value 为 decimal</summary>
	public class CalcEdit : TextEdit
	{
		/// <summary>
		/// Unlike the DevExpress CalcEdit, this stub has no drop-down calculator. It is a
		/// right-aligned text box whose typed text OnUserText parses as a decimal.
		/// </summary>
		public CalcEdit()
		{
			((TextBox)Inner).TextAlign = HorizontalAlignment.Right;
		}

		public decimal Value
		{
			get
			{
				object v = EditValue;
				if (v == null || v is DBNull)
					return 0m;
				if (v is decimal)
					return (decimal)v;
				object d = RepositoryItem.ConvertTo(v, typeof(decimal), null);
				return d == null ? 0m : (decimal)d;
			}
			set { EditValue = value; }
		}

		internal override void OnUserText(string text)
		{
			decimal d;
			if (decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d))
				SetEditValueSilently(d);
			else
				base.OnUserText(text.Trim().Length == 0 ? null : text);
		}
	}

	/// <summary>组合框编辑：从 Properties.Items 中选择，可输入</summary>
	public class ComboBoxEdit : TextEdit
	{
		public ComboBoxEdit()
			: this(new RepositoryItemComboBox())
		{
		}

		internal ComboBoxEdit(RepositoryItem properties)
			: base(properties)
		{
			ComboBox box = (ComboBox)Inner;
			box.SelectedIndexChanged += new EventHandler(BoxSelectedIndexChanged);
		}

		public new RepositoryItemComboBox Properties
		{
			get { return (RepositoryItemComboBox)Item; }
		}

		internal override Control CreateInner()
		{
			return new ComboBox();
		}

		internal override void ApplyProperties()
		{
			ComboBox box = (ComboBox)Inner;
			RepositoryItemComboBox item = Item as RepositoryItemComboBox;
			box.Items.Clear();
			if (item != null)
			{
				box.Items.AddRange(item.Items.ToArray());
				box.DropDownStyle = item.ReadOnlyText ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				if (item.MaxLength > 0)
					box.MaxLength = item.MaxLength;
			}
		}

		internal override void SetInnerText(string text)
		{
			ComboBox box = (ComboBox)Inner;
			int i = box.FindStringExact(text);
			if (box.DropDownStyle == ComboBoxStyle.DropDownList)
			{
				if (box.SelectedIndex != i)
				{
					box.SelectedIndexChanged -= new EventHandler(BoxSelectedIndexChanged);
					box.SelectedIndex = i;
					box.SelectedIndexChanged += new EventHandler(BoxSelectedIndexChanged);
				}
			}
			else
				base.SetInnerText(text);
		}

		private void BoxSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)Inner;
			if (box.SelectedIndex >= 0)
			{
				SetEditValueSilently(box.SelectedItem);
				UserChanged();
			}
			RepositoryItemComboBox item = Item as RepositoryItemComboBox;
			if (item != null)
				item.RaiseSelectedValueChanged(this);
		}
	}

	/// <summary>最近使用项编辑框</summary>
	public class MRUEdit : ComboBoxEdit
	{
		public MRUEdit()
		{
			Inner.Validated += new EventHandler(InnerValidated);
		}

		/// <summary>输入过的文字加到列表最前</summary>
		private void InnerValidated(object sender, EventArgs e)
		{
			string text = Text;
			if (text.Length == 0)
				return;
			ComboBox box = (ComboBox)Inner;
			int i = box.FindStringExact(text);
			if (i == 0)
				return;
			if (i > 0)
				box.Items.RemoveAt(i);
			box.Items.Insert(0, text);
		}
	}

	/// <summary>查找编辑框：值为 ValueMember，显示 DisplayMember</summary>
	public class LookUpEdit : TextEdit
	{
		private class Entry
		{
			public object Key;
			public string Text;

			public override string ToString()
			{
				return Text;
			}
		}

		public LookUpEdit()
			: base(new RepositoryItemLookUpEdit())
		{
			((ComboBox)Inner).SelectedIndexChanged += new EventHandler(BoxSelectedIndexChanged);
		}

		public new RepositoryItemLookUpEdit Properties
		{
			get { return (RepositoryItemLookUpEdit)Item; }
		}

		/// <summary>
		/// Unlike the DevExpress LookUpEdit, whose popup is a grid of columns, this stub shows a
		/// plain drop-down list with one text per row, taken from DisplayMember. This editor never
		/// reads the column list.
		/// </summary>
		internal override Control CreateInner()
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			return box;
		}

		internal override void ApplyProperties()
		{
			ComboBox box = (ComboBox)Inner;
			RepositoryItemLookUpEdit item = Item as RepositoryItemLookUpEdit;
			box.Items.Clear();
			if (item == null)
				return;
			if (item.PopupWidth > 0)
				box.DropDownWidth = item.PopupWidth;
			IList list = item.List;
			if (list == null)
				return;
			foreach (object row in list)
			{
				Entry entry = new Entry();
				PropertyDescriptorCollection pds = TypeDescriptor.GetProperties(row);
				PropertyDescriptor vpd = item.ValueMember.Length == 0 ? null : pds.Find(item.ValueMember, true);
				PropertyDescriptor dpd = item.DisplayMember.Length == 0 ? null : pds.Find(item.DisplayMember, true);
				entry.Key = vpd == null ? row : vpd.GetValue(row);
				entry.Text = Convert.ToString(dpd == null ? row : dpd.GetValue(row));
				box.Items.Add(entry);
			}
		}

		internal override void SetInnerText(string text)
		{
			ComboBox box = (ComboBox)Inner;
			int index = -1;
			for (int i = 0; i < box.Items.Count; i++)
				if (RepositoryItemLookUpEdit.SameKey(((Entry)box.Items[i]).Key, EditValue))
				{
					index = i;
					break;
				}
			if (box.SelectedIndex != index)
			{
				box.SelectedIndexChanged -= new EventHandler(BoxSelectedIndexChanged);
				box.SelectedIndex = index;
				box.SelectedIndexChanged += new EventHandler(BoxSelectedIndexChanged);
			}
		}

		internal override void OnUserText(string text)
		{
		}

		private void BoxSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)Inner;
			if (box.SelectedIndex < 0)
				return;
			SetEditValueSilently(((Entry)box.SelectedItem).Key);
			UserChanged();
		}
	}

	/// <summary>弹出容器编辑框：按钮弹出 Properties.PopupControl</summary>
	public class PopupContainerEdit : TextEdit
	{
		private ToolStripDropDown dropDown;
		private bool accept;

		public PopupContainerEdit()
			: base(new RepositoryItemPopupContainerEdit())
		{
			Button button = new Button();
			button.Text = "▼";
			button.Width = 18;
			button.Dock = DockStyle.Right;
			button.TabStop = false;
			button.Click += new EventHandler(ButtonClick);
			Controls.Add(button);
			Inner.BringToFront();
			KeyDown += new KeyEventHandler(EditKeyDown);
		}

		public new RepositoryItemPopupContainerEdit Properties
		{
			get { return (RepositoryItemPopupContainerEdit)Item; }
		}

		internal override string GetDisplayText(object value)
		{
			RepositoryItemPopupContainerEdit item = Item as RepositoryItemPopupContainerEdit;
			return item == null ? base.GetDisplayText(value) : item.GetDisplayText(this, value);
		}

		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			((TextBox)Inner).ReadOnly = true;
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			ShowPopup();
		}

		private void EditKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
			{
				ShowPopup();
				e.Handled = true;
			}
		}

		/// <summary>弹出容器；关闭时（非 Esc）取回值</summary>
		private void ShowPopup()
		{
			RepositoryItemPopupContainerEdit item = Item as RepositoryItemPopupContainerEdit;
			if (item == null || item.PopupControl == null || (dropDown != null && dropDown.Visible))
				return;
			if (!item.RaiseQueryPopUp(this))
				return;
			PopupContainerControl popup = item.PopupControl;
			popup.Visible = true;
			// The panel keeps its designer location on its page; in the drop-down it starts at the corner.
			popup.Location = Point.Empty;
			ToolStripControlHost host = new ToolStripControlHost(popup);
			host.AutoSize = false;
			host.Size = popup.Size;
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			dropDown = new ToolStripDropDown();
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add(host);
			dropDown.Closing += new ToolStripDropDownClosingEventHandler(DropDownClosing);
			dropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDownClosed);
			accept = true;
			dropDown.Show(this, new Point(0, Height));
		}

		private void DropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			accept = e.CloseReason != ToolStripDropDownCloseReason.Keyboard;
			RepositoryItemPopupContainerEdit item = Item as RepositoryItemPopupContainerEdit;
			if (accept && item != null && !item.RaiseQueryCloseUp(this))
				e.Cancel = true;
		}

		private void DropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			RepositoryItemPopupContainerEdit item = Item as RepositoryItemPopupContainerEdit;
			if (!accept || item == null)
				return;
			SetEditValueSilently(item.RaiseQueryResultValue(this, EditValue));
			SetInnerText(GetDisplayText(EditValue));
			UserChanged();
		}

		internal override void OnUserText(string text)
		{
		}
	}

	/// <summary>弹出容器编辑框弹出的面板</summary>
	public class PopupContainerControl : Panel
	{
		public PopupContainerControl()
		{
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Visible = false;
		}
	}
}
