using System;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Xunit;
using A = Bravotix.Qyd.Tests.ConsumptionTaxTests.Account;
using M = Bravotix.Qyd.Tests.ConsumptionTaxTests.MessageBoxes;

namespace Bravotix.Qyd.Tests
{
    /// <summary>The main tables of the cigarette (SB059) and car (SB062) consumption tax returns.</summary>
    public class ConsumptionTaxMainTableTests
    {
        [Fact]
        public void CigaretteAndCarReturnsTakeTheirTaxFromTheMainTable()
        {
            ProgramFolder.Run(typeof(ConsumptionTaxMainTableTests), nameof(MainTables));
        }

        /// <summary>
        /// SB059 taxes its price-rated item by sales and its quantity-rated one by quantity, SB062 its
        /// car by sales; the tax is saved as the return's and read back.
        /// </summary>
        public static void MainTables(string[] args)
        {
            M.Watch();
            NsrEnvironment env = A.Make("SB059", new DateTime(2024, 3, 1), A.Assessed("03", "0104", "卷烟（甲类）", "0.56", "06", "0109", "卷烟（定额）", "150", "06"));
            SbxmBase form = A.Open("1", env);
            Control main = Bravotix.Qyd.Sbxm07.SB059.UserControlYlysxfpXfs.Instance;
            A.Type(A.Box(main, "editBoxR01C03"), 100000);
            A.Type(A.Box(main, "editBoxR02C02"), 10);
            A.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：57,500.00元", M.Take());
            form.Hide();
            Assert.Equal("57500.00", A.Open("1", env).GetSbxmAbstract().SE);

            env = A.Make("SB062", new DateTime(2024, 3, 1), A.Assessed("03", "1101", "乘用车", "0.05", "06"));
            form = A.Open("1", env);
            A.Type(A.Box(Declaration.ConsumptionTax.ProductionSales.UserControlXqcXfs.Instance, "editBoxR01C03"), 200000);
            A.Press(form, "toolBarSave");
            Assert.Equal("申报表保存成功！\r\n税额：10,000.00元", M.Take());
            form.Hide();
            Assert.Equal("10000.00", A.Open("1", env).GetSbxmAbstract().SE);
        }
    }
}
