namespace Bravotix.Qyd.Sbxm07.Dkdj
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 代扣代缴税费明细的表格：a DataGrid whose vertical scrolling the page can drive, so that it
	/// shows from the first row before it is printed. While the designer code initializes it
	/// (BeginInit to EndInit) it binds to nothing, so its data member may be named before its data
	/// source, as Windows Forms allows.
	/// </summary>
	public class ClassDataGrid : DataGrid, ISupportInitialize
	{
		private bool initializing;

		/// <summary>按滚动参数滚动表格的垂直滚动条</summary>
		public void SetScroll(object sender, ScrollEventArgs se)
		{
			GridVScrolled(sender, se);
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
