namespace Bravotix.Qyd.Sbxm07.Dkdj
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 代扣代缴税费明细的表格：a DataGrid whose vertical scrolling the page can drive, so that it
	/// shows from the first row before it is printed. While the designer code initializes it
	/// (BeginInit to EndInit) it binds to nothing, so its data member may be named before its data
	/// source, and setting the data source keeps the data member, as Windows Forms does (Mono's
	/// grid would bind to the whole data set and drop the table style's columns). A grid without
	/// rows starts no cell editing when it gets the focus (Mono's grid would edit a cell it has not
	/// laid out).
	/// </summary>
	public class ClassDataGrid : DataGrid, ISupportInitialize
	{
		private bool initializing;

		/// <summary>按滚动参数滚动表格的垂直滚动条</summary>
		public void SetScroll(object sender, ScrollEventArgs se)
		{
			GridVScrolled(sender, se);
		}

		public new object DataSource
		{
			get { return base.DataSource; }
			set { SetDataBinding(value, DataMember); }
		}

		protected override void OnEnter(EventArgs e)
		{
			if (DataSource != null && BindingContext != null && BindingContext[DataSource, DataMember].Count == 0)
				return;
			base.OnEnter(e);
		}

		void ISupportInitialize.BeginInit()
		{
			initializing = true;
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			EndInit();
		}

		public override BindingContext BindingContext
		{
			get { return initializing ? null : base.BindingContext; }
			set { base.BindingContext = value; }
		}
	}
}
