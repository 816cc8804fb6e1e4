/*
 * Provides two GridControl subclasses whose default views are custom DevExpress grid views with
 * their own printing. Each control registers a view registrator under a name, and
 * CreateDefaultView asks for that same name. The name in a control, its registrator and its view
 * must therefore match. MyGridView's print info sets every printed column header to the view's
 * column panel row height, and BravotixBandedGridView's print info draws band captions in its own
 * loop.
 */
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;


namespace Bravotix.Qyd.Print
{
    /// <summary>
    /// 主要功能是重写GridControl
    /// 不用调整打印PrintInfo时的行高
    /// </summary>
    public class MyGridControl : GridControl
    {
        /// <summary>
        /// This works only because RegisterAvailableViews has added the MyGridView registrator to
        /// AvailableViews.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return this.CreateView("MyGridView");
        }
        protected override void RegisterAvailableViews()
        {
            // Base registration runs first, so the standard views stay available alongside the
            // custom one.
            base.RegisterAvailableViews();
            AvailableViews.Add(new MyGridViewInfoRegistrator());
        }
        public MyGridControl()
            : base()
        {

        }
    }
    /// <summary>
    /// Grid control whose default view is BravotixBandedGridView, which prints band headers with its
    /// own layout.
    /// </summary>
    public class BravotixBandedGridControl : GridControl
    {
        /// <summary>
        /// Relies on the BravotixBandedGridView registrator added in RegisterAvailableViews below.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return this.CreateView("BravotixBandedGridView");
        }
        protected override void RegisterAvailableViews()
        {
            base.RegisterAvailableViews();
            AvailableViews.Add(new BravotixBandedGridViewInfoRegistrator());
        }
        public BravotixBandedGridControl()
            : base()
        {

        }
    }
    public class MyGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "MyGridView"; } }
        /// <summary>
        /// Creates the custom view when the grid asks for the registered name.
        /// </summary>
        public override BaseView CreateView(GridControl grid) { return new MyGridView(grid); }
    }
    public class BravotixBandedGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "BravotixBandedGridView"; } }
        public override BaseView CreateView(GridControl grid) { return new BravotixBandedGridView(grid); }
    }
    public class MyGridView : GridView
    {
        /// <summary>
        /// The parameterless constructor leaves the view unattached to a grid.
        /// </summary>
        public MyGridView()
            : this(null)
        {
        }
        public MyGridView(GridControl grid)
            : base(grid)
        {
        }
        protected override void CreatePrintInfo(IPrintingSystem ps, IBrickGraphics graph)
        {
            // Replaces the base print info, so printing this view goes through
            // MyGridViewPrintInfo.
            fPrintInfo = new MyGridViewPrintInfo(new PrintInfoArgs(this, ps, graph, 0, 0));
        }
        protected override string ViewName { get { return "MyGridView"; } }
    }
    class MyGridViewPrintInfo : GridViewPrintInfo
    {
        public MyGridViewPrintInfo(PrintInfoArgs args)
            : base(args)
        {
        }
        protected override void CreatePrintColumnCollection()
        {
            base.CreatePrintColumnCollection();
            foreach (PrintColumnInfo info in Columns)
            {
                // Once the base has built the column list, each header's printed height is forced
                // to ColumnPanelRowHeight.
                info.Bounds.Height = View.ColumnPanelRowHeight;
            }
        }
    }
    public class BravotixBandedGridView : DevExpress.XtraGrid.Views.BandedGrid.BandedGridView
    {
        public BravotixBandedGridView()
            : this(null)
        {
        }
        public BravotixBandedGridView(GridControl grid)
            : base(grid)
        {
        }
        protected override void CreatePrintInfo(IPrintingSystem ps, IBrickGraphics graph)
        {
            // Routes band header printing through the override in BravotixBandedGridViewPrintInfo.
            fPrintInfo = new BravotixBandedGridViewPrintInfo(new PrintInfoArgs(this, ps, graph, 0, 0));
        }
        protected override string ViewName { get { return "BravotixBandedGridView"; } }
    }
    class BravotixBandedGridViewPrintInfo : DevExpress.XtraGrid.Views.Printing.BandedGridViewPrintInfo
    {
        public BravotixBandedGridViewPrintInfo(DevExpress.XtraGrid.Views.Printing.PrintInfoArgs args)
            : base(args)
        {
        }
        protected override void PrintBandHeader(IBrickGraphics graph)
        {
            // Nothing is printed when band headers are turned off in the view's print options.
            if (!View.OptionsPrint.PrintBandHeader) return;
            Rectangle rect = Rectangle.Empty;
            Point p = new Point(Indent, 0);
            // Every band uses the BandPanel style with borders on all sides in ControlDark, width
            // 1.
            SetDefaultBrickStyle(graph, BrickStyleFromViewStyle(GetStyleByName("BandPanel"), BorderSide.All, SystemColors.ControlDark, 1));
            foreach (DevExpress.XtraGrid.Views.Printing.PrintBandInfo band in Bands)
            {
                rect = band.Bounds;
                // Rectangle is a struct, so Offset shifts only the local copy, horizontally by
                // Indent; band.Bounds stays unchanged.
                rect.Offset(p);
                DrawTextBrick(graph, band.Band.Caption, rect, false);
            }
        }
    }
}
