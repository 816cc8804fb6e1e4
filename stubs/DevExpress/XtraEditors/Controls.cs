// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): editor
// buttons, lookup columns, combo box items and the editors' event arguments.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>
	/// DevExpress defines more border styles, such as Flat, HotFlat, UltraFlat and Style3D; this
	/// stub has only these three.
	/// </summary>
	public enum BorderStyles { Default, NoBorder, Simple }

	/// <summary>
	/// Only two of the DevExpress predefined button kinds exist here; kinds such as Ellipsis or
	/// Close are missing.
	/// </summary>
	public enum ButtonPredefines { DropDown, Combo }

	/// <summary>Standard：可输入；DisableTextEditor：只能从列表选；HideTextEditor：不显示文字框</summary>
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	/// <summary>编辑框右侧的按钮</summary>
	public class EditorButton
	{
		/// <summary>
		/// The stub stores these settings but exposes none of them as properties, unlike the
		/// DevExpress EditorButton. Nothing can read them back once the button is built.
		/// </summary>
		private ButtonPredefines kind;
		private string caption = "";
		private int width = -1;
		private bool enabled = true;
		private bool visible = true;
		private bool isLeft;
		private HorzAlignment alignment = HorzAlignment.Center;
		private Image image;
		private ViewStyle appearance;

		public EditorButton(ButtonPredefines kind)
		{
			this.kind = kind;
		}

		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment alignment, Image image)
			: this(kind, caption, width, enabled, visible, isLeft, alignment, image, null)
		{
		}

		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment alignment, Image image, ViewStyle appearance)
		{
			this.kind = kind;
			this.caption = caption == null ? "" : caption;
			this.width = width;
			this.enabled = enabled;
			this.visible = visible;
			this.isLeft = isLeft;
			this.alignment = alignment;
			this.image = image;
			this.appearance = appearance;
		}

	}

	public class EditorButtonCollection : CollectionBase
	{
		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton b in buttons)
				List.Add(b);
		}

		internal EditorButton this[int index]
		{
			get { return (EditorButton)List[index]; }
		}
	}

	/// <summary>查找编辑框下拉列表中的一列</summary>
	public class LookUpColumnInfo
	{
		private string fieldName;
		private string caption;
		private int width;
		private FormatType formatType;
		private string formatString;
		private bool visible = true;
		private HorzAlignment alignment;

		public LookUpColumnInfo()
			: this("")
		{
		}

		public LookUpColumnInfo(string fieldName)
			: this(fieldName, fieldName, 20, FormatType.None, "", true, HorzAlignment.Default)
		{
		}

		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
		{
			this.fieldName = fieldName;
			this.caption = caption;
			this.width = width;
			this.formatType = formatType;
			this.formatString = formatString;
			this.visible = visible;
			this.alignment = alignment;
		}

		internal string FieldName
		{
			get { return fieldName; }
		}

		internal bool Visible
		{
			get { return visible; }
		}
	}

	public class LookUpColumnInfoCollection : CollectionBase
	{
		public void AddRange(LookUpColumnInfo[] columns)
		{
			foreach (LookUpColumnInfo c in columns)
				List.Add(c);
		}

		internal LookUpColumnInfo this[int index]
		{
			get { return (LookUpColumnInfo)List[index]; }
		}
	}

	/// <summary>组合框的选项</summary>
	public class ComboBoxItemCollection : CollectionBase
	{
		public void AddRange(object[] items)
		{
			foreach (object o in items)
				InnerList.Add(o);
		}

		internal object[] ToArray()
		{
			return InnerList.ToArray();
		}
	}

	/// <summary>弹出框关闭时，由 Value 给出编辑框的新值</summary>
	public class QueryResultValueEventArgs : EventArgs
	{
		private object value;

		internal QueryResultValueEventArgs(object value)
		{
			this.value = value;
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}

	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

	/// <summary>由编辑值得到显示文字</summary>
	public class QueryDisplayTextEventArgs : EventArgs
	{
		private object editValue;
		private string displayText;

		internal QueryDisplayTextEventArgs(object editValue, string displayText)
		{
			this.editValue = editValue;
			this.displayText = displayText;
		}

		public object EditValue
		{
			get { return editValue; }
		}

		public string DisplayText
		{
			get { return displayText; }
			set { displayText = value; }
		}
	}

	public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

	/// <summary>
	/// Unlike DevExpress, these arguments expose no Button property, so a handler cannot tell which
	/// button was pressed.
	/// </summary>
	public class ButtonPressedEventArgs : EventArgs
	{
		private EditorButton button;

		internal ButtonPressedEventArgs(EditorButton button)
		{
			this.button = button;
		}
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
