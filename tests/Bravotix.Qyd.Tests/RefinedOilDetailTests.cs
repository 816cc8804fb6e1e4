using System;
using System.Reflection;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Account = Bravotix.Qyd.Tests.ConsumptionTaxTests.Account;
using MessageBoxes = Bravotix.Qyd.Tests.ConsumptionTaxTests.MessageBoxes;

namespace Bravotix.Qyd.Tests
{
    public class RefinedOilDetailTests
    {
        [Fact]
        public void RefinedOilSalesDetailFB064SavesEachRowUnderItsCategory()
        {
            ProgramFolder.Run(typeof(RefinedOilDetailTests), nameof(RefinedOilSalesDetail));
        }

        /// <summary>
        /// 070's FB064 groups its rows by category (the groups counted -1 柴油 ... -7 石脑油 in their
        /// Chinese order); each category has a blank row to type into, which grows a new blank row
        /// once typed into; the save keeps the typed rows with their category and drops the blanks.
        /// </summary>
        public static void RefinedOilSalesDetail(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB061", new DateTime(2024, 3, 1), Account.Assessed("03", "0820", "汽油", "1.52", "06", "0824", "柴油", "1.2", "06"));
            SbxmBase form = Account.Open("1", env);
            object detail = Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXsMx.Instance;
            GridView grid = (GridView)detail.GetType().GetField("gridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(detail);
            if (grid.DataRowCount == 0) // the page seeds its rows when first shown (its tab not yet selected)
                detail.GetType().GetMethod("UserControlCpyXsMx_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { null, null });
            Assert.Equal(7, grid.DataRowCount);
            grid.SetRowCellValue(grid.GetChildRowHandle(-1, 0), grid.Columns["CPYMC"], "D0");
            grid.SetRowCellValue(grid.GetChildRowHandle(-3, 0), grid.Columns["CPYMC"], "A95");
            grid.SetRowCellValue(grid.GetChildRowHandle(-3, 0), grid.Columns["XL"], 3000m);
            Assert.Equal(9, grid.DataRowCount);
            Assert.Equal("汽油", grid.GetRowCellValue(grid.GetChildRowHandle(-3, 1), grid.Columns["ZSPMMC"]));

            Account.Press(form, "toolBarSave");
            MessageBoxes.Take();
            var rows = ((Bravotix.Qyd.Data.Zenmetor07.SB061.XfsCPYSB)form.ZenmetorData).Body.DataFB612.DataRows;
            Assert.Equal(2, rows.Length);
            Assert.Equal("0824 柴油 D0 0", rows[0].ZSPMDM + " " + rows[0].ZSPMMC + " " + rows[0].CPYMC + " " + rows[0].XL);
            Assert.Equal("0820 汽油 A95 3000.00", rows[1].ZSPMDM + " " + rows[1].ZSPMMC + " " + rows[1].CPYMC + " " + rows[1].XL);
        }

        [Fact]
        public void RefinedOilSalesDetailFB064OpenedAgainSavesEveryLoadedRow()
        {
            ProgramFolder.Run(typeof(RefinedOilDetailTests), nameof(RefinedOilSalesDetailOpenedAgain));
        }

        /// <summary>
        /// The page is one for the session and adds its blank rows only when first shown: opened again,
        /// it holds just the saved rows, and a second save keeps each of them (the last of each category too).
        /// </summary>
        public static void RefinedOilSalesDetailOpenedAgain(string[] args)
        {
            MessageBoxes.Watch();
            NsrEnvironment env = Account.Make("SB061", new DateTime(2024, 3, 1), Account.Assessed("03", "0820", "汽油", "1.52", "06", "0824", "柴油", "1.2", "06"));
            SbxmBase form = Account.Open("1", env);
            object detail = Bravotix.Qyd.Sbxm07.SB061.UserControlCpyXsMx.Instance;
            GridView grid = (GridView)detail.GetType().GetField("gridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(detail);
            if (grid.DataRowCount == 0)
                detail.GetType().GetMethod("UserControlCpyXsMx_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { null, null });
            grid.SetRowCellValue(grid.GetChildRowHandle(-1, 0), grid.Columns["CPYMC"], "D0");
            grid.SetRowCellValue(grid.GetChildRowHandle(-3, 0), grid.Columns["CPYMC"], "A95");
            Account.Press(form, "toolBarSave");
            MessageBoxes.Take();
            form.Hide();

            form = Account.Open("1", env);
            Assert.Equal(2, grid.DataRowCount);
            Account.Press(form, "toolBarSave");
            MessageBoxes.Take();
            var rows = ((Bravotix.Qyd.Data.Zenmetor07.SB061.XfsCPYSB)form.ZenmetorData).Body.DataFB612.DataRows;
            Assert.Equal(2, rows.Length);
            Assert.Equal("柴油 D0, 汽油 A95", rows[0].ZSPMMC + " " + rows[0].CPYMC + ", " + rows[1].ZSPMMC + " " + rows[1].CPYMC);
        }
    }
}
