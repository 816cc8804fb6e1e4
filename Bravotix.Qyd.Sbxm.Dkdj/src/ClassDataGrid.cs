namespace Bravotix.Qyd.Sbxm
{
    using System;
    using System.ComponentModel;
    using System.Data;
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

        // Mono's grid lays out its rows again only when it binds to another list manager, and the
        // first row added to its empty table does not make it do so: it showed no row of a
        // declaration with one row, and failed on the focus (the SB064 and SB013 pages). The first
        // row added to the bound table binds the grid anew.
        private DataTable boundTable;

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            HookBoundTable();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            HookBoundTable();
        }

        private void HookBoundTable()
        {
            if (boundTable != null)
                boundTable.RowChanged -= new DataRowChangeEventHandler(BoundTableRowChanged);
            CurrencyManager listManager = DataSource == null || BindingContext == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            DataView view = listManager == null ? null : listManager.List as DataView;
            boundTable = view == null ? null : view.Table;
            if (boundTable != null)
                boundTable.RowChanged += new DataRowChangeEventHandler(BoundTableRowChanged);
        }

        private void BoundTableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Add || boundTable.Rows.Count != 1)
                return;
            object source = DataSource;
            SetDataBinding(null, DataMember);
            SetDataBinding(source, DataMember);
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

        // Windows Forms draws the rows in the colours of the table style in use; Mono's grid draws
        // them in its own ForeColor, which the page sets to the inactive colour (the old SB013 page's
        // rows showed near-white in the work folder). The rows take the table style's.
        public override System.Drawing.Color ForeColor
        {
            get { DataGridTableStyle style = TableStyles == null ? null : TableStyles[DataMember]; return style != null ? style.ForeColor : base.ForeColor; }
            set { base.ForeColor = value; }
        }
    }
}
