// Stand-in for Crownwood.Magic (the TabPages collection of Crownwood.Magic.Controls.TabControl),
// as its callers in the declaration parts use it.
using System;
using System.Collections;

namespace Crownwood.Magic.Controls
{
	/// <summary>
	/// 选项卡控件的页集合：加入的页成为控件的子控件，移除时一并移出。
	/// </summary>
	public class TabPageCollection : CollectionBase
	{
		private readonly TabControl owner;

		internal TabPageCollection(TabControl owner)
		{
			this.owner = owner;
		}

		public TabPage this[int index]
		{
			get { return (TabPage)List[index]; }
		}

		public TabPage Add(TabPage page)
		{
			List.Add(page);
			return page;
		}

		public void Remove(TabPage page)
		{
			if (List.Contains(page))
				List.Remove(page);
		}

		internal bool Contains(TabPage page)
		{
			return List.Contains(page);
		}

		internal int IndexOf(TabPage page)
		{
			return List.IndexOf(page);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is TabPage))
				throw new ArgumentException("value must be a Crownwood.Magic.Controls.TabPage");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			owner.PageAdded((TabPage)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			owner.PageRemoved((TabPage)value, index);
		}

		protected override void OnClear()
		{
			foreach (TabPage page in InnerList)
				owner.PageDetached(page);
		}

		protected override void OnClearComplete()
		{
			owner.PagesCleared();
		}
	}
}
