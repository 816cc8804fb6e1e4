/*
 * Round-trips the data-only statement parts. For each code a statement form is opened, rows are
 * added straight into its balance sheet and profit tables, and the form is saved. A fresh form for
 * the same code must then read those rows back. The scenario runs through ProgramFolder.Run by
 * name, with the code as its only argument.
 */
using System.Data;
using System.IO;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>The statement parts that hold only data (038 FB671, 049 FB831, 050 FB841) and their written forms.</summary>
    public partial class StatementTests
    {
        [Theory]
        [InlineData("FB671")]
        [InlineData("FB831")]
        [InlineData("FB841")]
        public void DataOnlyStatementFormSavesItsRowsAndLoadsThemBack(string code)
        {
            ProgramFolder.Run(typeof(StatementTests), nameof(DataOnlyStatementScenario), code);
        }

        public static void DataOnlyStatementScenario(string[] args)
        {
            string code = args[0];
            SbxmBase form = Open("1", code);
            DataTable zcfzb = (DataTable)Get(Find(form, "UserControlZCFZB"), "Table");
            DataTable lrb = (DataTable)Get(Find(form, "UserControlLRB"), "Table");
            zcfzb.Rows.Add("1", "货币资金", 1000m, 1500m);
            zcfzb.Rows.Add("2", "短期投资", 200m, 250.5m);
            lrb.Rows.Add("1", "营业收入", 800m, 2400m);
            lrb.Rows.Add("2", "利润总额", 120m, 360m);
            bool saved = false;
            form.OnSave += delegate { saved = true; };
            Invoke(form, "Save");
            Assert.True(saved);
            Assert.True(Said("保存成功"));
            // The file name carries the code twice and the filing month 202403, which matches the
            // period start 20240201 checked below.
            Assert.True(File.Exists(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000021_" + code + "_" + code + "_202403.xml")));

            SbxmBase again = Open("1", code);
            string[][] rows = (string[][])Invoke(Find(again, "UserControlZCFZB"), "GetRows");
            Assert.Equal(2, rows.Length);
            Assert.Equal(new string[] { "2", "短期投资", "200", "250.5" }, rows[1]);
            // Column index 1 picks the second amount of the 利润总额 row, so the expected value is 360
            // rather than 120.
            Assert.Equal(360m, Invoke(Find(again, "UserControlLRB"), "GetAmount", "利润总额", 1));
            Assert.Equal("20240201", again.GetSbxmAbstract().SSQS);
            CloseAll();
        }
    }
}
