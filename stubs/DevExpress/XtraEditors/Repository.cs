// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): the
// settings of an editor kind, shared by a grid column's cells or owned by one editor control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>编辑器设置的基类：名字、事件，以及由值得到显示文字、由输入得到值</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private string name = "";
		private bool autoHeight = true;

		public event CancelEventHandler Validating;
		public event EventHandler Leave;

		public string Name
		{
			get { return name; }
			set { name = value == null ? "" : value; }
		}

		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; }
		}

		/// <summary>
		/// Empty here, so every setting takes effect as soon as it is assigned; in DevExpress,
		/// changes made between BeginInit and EndInit are applied together at EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>编辑用的控件类型；null 表示这种单元格不能编辑</summary>
		internal virtual Type EditorType
		{
			get { return typeof(TextEdit); }
		}

		/// <summary>不显示文字编辑框时，只能从列表选</summary>
		internal virtual bool ReadOnlyText
		{
			get { return false; }
		}

		internal virtual string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return "";
			return Convert.ToString(value);
		}

		/// <summary>编辑状态下的文字</summary>
		internal virtual string GetEditText(object value)
		{
			if (value == null || value is DBNull)
				return "";
			return Convert.ToString(value);
		}

		/// <summary>输入的文字能否接受（掩码等）</summary>
		internal virtual bool IsValidText(string text)
		{
			return true;
		}

		/// <summary>把编辑值换成数据列的类型；空文字为 null</summary>
		internal virtual object ConvertValue(object value, Type type)
		{
			return ConvertTo(value, type, null);
		}

		internal static object ConvertTo(object value, Type type, string format)
		{
			if (value == null || value is DBNull)
				return null;
			if (type == null || type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			if (type == typeof(string))
				return Convert.ToString(value);
			string s = Convert.ToString(value).Trim();
			if (s.Length == 0)
				return null;
			Type t = Nullable.GetUnderlyingType(type);
			if (t == null)
				t = type;
			if (t == typeof(DateTime))
			{
				DateTime dt;
				if (format != null && format.Length > 0 && DateTime.TryParseExact(s, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
					return dt;
				return DateTime.Parse(s, CultureInfo.CurrentCulture);
			}
			if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long)
				|| t == typeof(short) || t == typeof(byte) || t == typeof(uint) || t == typeof(ulong) || t == typeof(ushort))
			{
				decimal d = decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
				return Convert.ChangeType(d, t, CultureInfo.CurrentCulture);
			}
			if (t == typeof(bool))
				return bool.Parse(s);
			return TypeDescriptor.GetConverter(t).ConvertFromString(s);
		}

		internal void RaiseValidating(object sender, CancelEventArgs e)
		{
			if (Validating != null)
				Validating(sender, e);
		}

		internal void RaiseLeave(object sender, EventArgs e)
		{
			if (Leave != null)
				Leave(sender, e);
		}
	}

	/// <summary>文本编辑：显示格式、编辑格式、掩码、最大长度、空值文字</summary>
	public class RepositoryItemTextEdit : RepositoryItem
	{
		private FormatInfo displayFormat = new FormatInfo();
		private FormatInfo editFormat = new FormatInfo();
		private MaskData maskData = new MaskData();
		private int maxLength;
		private string nullText = "";
		private ViewStyle style = new ViewStyle();

		public FormatInfo DisplayFormat
		{
			get { return displayFormat; }
		}

		public FormatInfo EditFormat
		{
			get { return editFormat; }
		}

		public MaskData MaskData
		{
			get { return maskData; }
		}

		public int MaxLength
		{
			get { return maxLength; }
			set { maxLength = value; }
		}

		public string NullText
		{
			get { return nullText; }
			set { nullText = value == null ? "" : value; }
		}

		public ViewStyle Style
		{
			get { return style; }
			set { style = value == null ? new ViewStyle() : value; }
		}

		internal override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return nullText;
			return displayFormat.GetDisplayText(value);
		}

		internal override string GetEditText(object value)
		{
			if (value == null || value is DBNull)
				return "";
			return editFormat.GetDisplayText(value);
		}

		internal override bool IsValidText(string text)
		{
			return maskData.IsMatch(text);
		}

		internal override object ConvertValue(object value, Type type)
		{
			string format = editFormat.FormatString.Length > 0 ? editFormat.FormatString : displayFormat.FormatString;
			if (format.IndexOf("{0") >= 0)
				format = null;
			return ConvertTo(value, type, format);
		}
	}

	/// <summary>带按钮的文本编辑</summary>
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private EditorButtonCollection buttons = new EditorButtonCollection();
		private TextEditStyles textEditStyle = TextEditStyles.Standard;

		public event ButtonPressedEventHandler ButtonClick;

		public EditorButtonCollection Buttons
		{
			get { return buttons; }
		}

		public TextEditStyles TextEditStyle
		{
			get { return textEditStyle; }
			set { textEditStyle = value; }
		}

		internal override bool ReadOnlyText
		{
			get { return textEditStyle != TextEditStyles.Standard; }
		}

		/// <summary>
		/// This always reports the first button, or null when there are none, whereas DevExpress
		/// passes the button that was actually pressed.
		/// </summary>
		internal void RaiseButtonClick(object sender)
		{
			if (ButtonClick != null)
				ButtonClick(sender, new ButtonPressedEventArgs(buttons.Count > 0 ? buttons[0] : null));
		}
	}

	/// <summary>组合框：从 Items 中选择（或输入）</summary>
	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		private ComboBoxItemCollection items = new ComboBoxItemCollection();

		public event EventHandler SelectedValueChanged;

		public ComboBoxItemCollection Items
		{
			get { return items; }
		}

		internal override Type EditorType
		{
			get { return typeof(ComboBoxEdit); }
		}

		internal void RaiseSelectedValueChanged(object sender)
		{
			if (SelectedValueChanged != null)
				SelectedValueChanged(sender, EventArgs.Empty);
		}
	}

	/// <summary>日期编辑</summary>
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		/// <summary>
		/// Both flags are only stored, and EditorType stays the inherited TextEdit type, unlike
		/// DevExpress, where a date item edits through DateEdit with its calendar drop-down.
		/// </summary>
		private bool showClear = true;
		private bool showToday = true;

		public bool ShowClear
		{
			get { return showClear; }
			set { showClear = value; }
		}

		public bool ShowToday
		{
			get { return showToday; }
			set { showToday = value; }
		}
	}

	/// <summary>查找编辑：值为 ValueMember，显示 DisplayMember，列表来自 DataSource</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		private LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
		private object dataSource;
		private string displayMember = "";
		private string valueMember = "";
		private string nullString = "";
		private int popupWidth;
		private bool showHeader = true;

		public LookUpColumnInfoCollection Columns
		{
			get { return columns; }
		}

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		public string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value == null ? "" : value; }
		}

		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value == null ? "" : value; }
		}

		public string NullString
		{
			get { return nullString; }
			set { nullString = value == null ? "" : value; }
		}

		public int PopupWidth
		{
			get { return popupWidth; }
			set { popupWidth = value; }
		}

		public bool ShowHeader
		{
			get { return showHeader; }
			set { showHeader = value; }
		}

		internal override Type EditorType
		{
			get { return typeof(LookUpEdit); }
		}

		internal IList List
		{
			get
			{
				if (dataSource == null)
					return null;
				return ListBindingHelper.GetList(dataSource, null) as IList;
			}
		}

		private object GetFieldValue(object row, string member)
		{
			if (row == null)
				return null;
			if (member.Length == 0)
				return row;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
			return pd == null ? null : pd.GetValue(row);
		}

		internal static bool SameKey(object a, object b)
		{
			if (a == null || a is DBNull || b == null || b is DBNull)
				return false;
			if (a.Equals(b))
				return true;
			return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
		}

		/// <summary>数据源中值为 keyValue 的那一行（DataTable 时为 DataRowView）；没有则为 null</summary>
		public object GetDataSourceRowByKeyValue(object keyValue)
		{
			IList list = List;
			if (list == null)
				return null;
			foreach (object row in list)
				if (SameKey(GetFieldValue(row, valueMember), keyValue))
					return row;
			return null;
		}

		/// <summary>值为 keyValue 的那一行的显示值；没有则为 null</summary>
		public object GetDisplayValueByKeyValue(object keyValue)
		{
			object row = GetDataSourceRowByKeyValue(keyValue);
			return row == null ? null : GetFieldValue(row, displayMember);
		}

		internal override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return nullString;
			object display = GetDisplayValueByKeyValue(value);
			return display == null ? nullString : Convert.ToString(display);
		}

		internal override string GetEditText(object value)
		{
			return GetDisplayText(value);
		}
	}

	/// <summary>弹出容器编辑：按钮弹出 PopupControl，关闭时由事件给出值与显示文字</summary>
	public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
	{
		private PopupContainerControl popupControl;

		public event CancelEventHandler QueryPopUp;
		public event CancelEventHandler QueryCloseUp;
		public event QueryResultValueEventHandler QueryResultValue;
		public event QueryDisplayTextEventHandler QueryDisplayText;

		public PopupContainerControl PopupControl
		{
			get { return popupControl; }
			set { popupControl = value; }
		}

		internal override Type EditorType
		{
			get { return typeof(PopupContainerEdit); }
		}

		internal bool RaiseQueryPopUp(object sender)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (QueryPopUp != null)
				QueryPopUp(sender, e);
			return !e.Cancel;
		}

		internal bool RaiseQueryCloseUp(object sender)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (QueryCloseUp != null)
				QueryCloseUp(sender, e);
			return !e.Cancel;
		}

		internal object RaiseQueryResultValue(object sender, object value)
		{
			QueryResultValueEventArgs e = new QueryResultValueEventArgs(value);
			if (QueryResultValue != null)
				QueryResultValue(sender, e);
			return e.Value;
		}

		internal string GetDisplayText(object sender, object value)
		{
			QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(value, base.GetDisplayText(value));
			if (QueryDisplayText != null)
				QueryDisplayText(sender, e);
			return e.DisplayText;
		}

		internal override string GetDisplayText(object value)
		{
			return GetDisplayText(this, value);
		}

		internal override string GetEditText(object value)
		{
			return GetDisplayText(this, value);
		}
	}

	/// <summary>超链接：单元格显示 Caption，点击引发 Click 与 ButtonClick</summary>
	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		private string caption = "";
		private bool singleClick;

		public event EventHandler Click;

		public string Caption
		{
			get { return caption; }
			set { caption = value == null ? "" : value; }
		}

		public bool SingleClick
		{
			get { return singleClick; }
			set { singleClick = value; }
		}

		internal override Type EditorType
		{
			// A null editor type makes hyperlink cells non-editable in this stub, unlike
			// DevExpress, which has a HyperLinkEdit editor for them.
			get { return null; }
		}

		internal override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull || Convert.ToString(value).Length == 0)
				return caption;
			return base.GetDisplayText(value);
		}

		internal void RaiseClick(object sender)
		{
			if (Click != null)
				Click(sender, EventArgs.Empty);
			RaiseButtonClick(sender);
		}
	}

	/// <summary>GridControl.RepositoryItems</summary>
	public class RepositoryItemCollection : CollectionBase
	{
		public void AddRange(RepositoryItem[] items)
		{
			foreach (RepositoryItem item in items)
				List.Add(item);
		}
	}
}
