// Stand-in for DevExpress (DevExpress.XtraGrid.Registrator): the
// named view kinds a GridControl can create.
using System;
using System.Collections;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Registrator
{
	/// <summary>一种视图：名字与建立方法</summary>
	public class GridInfoRegistrator
	{
		public virtual string ViewName
		{
			get { return "GridView"; }
		}

		public virtual BaseView CreateView(GridControl grid)
		{
			return new GridView(grid);
		}
	}

	internal class BandedGridInfoRegistrator : GridInfoRegistrator
	{
		public override string ViewName
		{
			get { return "BandedGridView"; }
		}

		public override BaseView CreateView(GridControl grid)
		{
			return new BandedGridView(grid);
		}
	}

	/// <summary>按名字登记的视图种类</summary>
	public class InfoCollection : CollectionBase
	{
		public void Add(GridInfoRegistrator registrator)
		{
			List.Add(registrator);
		}

		internal GridInfoRegistrator this[string viewName]
		{
			get
			{
				for (int i = InnerList.Count - 1; i >= 0; i--)
				{
					GridInfoRegistrator r = (GridInfoRegistrator)InnerList[i];
					if (r.ViewName == viewName)
						return r;
				}
				return null;
			}
		}
	}
}
