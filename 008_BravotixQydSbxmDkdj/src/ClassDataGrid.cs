namespace Bravotix.Qyd.Sbxm
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 代扣代缴税费明细的表格：a DataGrid whose vertical scrolling the page can drive, so that it
    /// shows from the first row before it is printed. A grid without rows starts no cell editing
    /// when it gets the focus (nothing to edit; Mono's grid would edit a cell it has not laid out).
    /// </summary>
    public class ClassDataGrid : DataGrid
    {
        /// <summary>按滚动参数滚动表格的垂直滚动条</summary>
        public void SetScroll(object sender, ScrollEventArgs se)
        {
            GridVScrolled(sender, se);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (DataSource != null && BindingContext != null && BindingContext[DataSource, DataMember].Count == 0)
                return;
            base.OnEnter(e);
        }
    }
}
