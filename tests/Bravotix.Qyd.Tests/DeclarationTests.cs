/*
 * Checks how ReportHelper works out the filing window and the tax period from three inputs: a
 * return item's setting row, the assessed filing period code and the filing month SBNY. GetPeriod
 * returns the window's first and last day and sets SSQS and SSQZ. ValidateZenmetor accepts a date
 * inside the window; otherwise it returns false and leaves the reason in the row's Status. Each
 * case builds a helper with a single assessment row, so the outcome depends on that row alone.
 */
using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd07;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    public class DeclarationTests
    {
        /// <summary>A helper for the item, its tax item assessed with the given filing period code.</summary>
        private static ReportHelper Helper(string sbxmdm, string zsxmdm, string nsqxdm, DateTime sbny)
        {
            ReportHelper helper = new ReportHelper();
            helper.ID = sbxmdm;
            helper.Type = zsxmdm;
            helper.NsrEnvironment = new NsrEnvironment();
            helper.NsrEnvironment.SBNY = sbny;
            helper.DJ_SZPM = new DJ_SZPM();
            DJ_SZPMRow row = new DJ_SZPMRow();
            row.ZSXMDM = zsxmdm;
            row.NSQXDM = nsqxdm;
            // The assessment lookup rests on this single row, so changing its ZSXMDM, as the last
            // test does, removes the item's assessment.
            helper.DJ_SZPM.SZPM = new DJ_SZPMRow[] { row };
            return helper;
        }

        [Fact]
        public void MonthlyItemIsFiledInTheFirstHalfOfTheMonthForTheMonthBefore()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB004");
            ReportHelper helper = Helper("SB004", row.SBSZDM, "06", new DateTime(2024, 3, 1));

            DateTime[] period = helper.GetPeriod(row);
            // With SBNY in March 2024 the window runs from 1 to 15 March and the period is the
            // whole of February. The period ends on the 29th because 2024 is a leap year.
            Assert.Equal(new DateTime[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 15) }, period);
            Assert.Equal(new DateTime(2024, 2, 1), helper.SSQS);
            Assert.Equal(new DateTime(2024, 2, 29), helper.SSQZ);

            Assert.True(helper.ValidateZenmetor(row, new DateTime(2024, 3, 10)));
            // The 16th is one day past the window, so validation fails and the reason is left in
            // row.Status.
            Assert.False(helper.ValidateZenmetor(row, new DateTime(2024, 3, 16)));
            Assert.Equal("不在申报期", row.Status);
        }

        [Fact]
        public void QuarterlyItemIsFiledInTheFirstMonthOfTheQuarterForTheQuarterBefore()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB066");
            ReportHelper helper = Helper("SB066", row.SBSZDM, "30", new DateTime(2024, 4, 1));

            Assert.True(helper.ValidateZenmetor(row, new DateTime(2024, 4, 12)));
            Assert.Equal(new DateTime(2024, 1, 1), helper.SSQS);
            Assert.Equal(new DateTime(2024, 3, 31), helper.SSQZ);

            // With SBNY moved to May, GetPeriod still gives 1 to 15 April, the window of the
            // quarter's first month, so a date in May is refused.
            helper.NsrEnvironment.SBNY = new DateTime(2024, 5, 1);
            Assert.Equal(new DateTime[] { new DateTime(2024, 4, 1), new DateTime(2024, 4, 15) }, helper.GetPeriod(row));
            Assert.False(helper.ValidateZenmetor(row, new DateTime(2024, 5, 10)));
        }

        [Fact]
        public void YearlyItemIsFiledInJanuaryForTheYearBefore()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB052");
            ReportHelper helper = Helper("SB052", row.SBSZDM, "40", new DateTime(2024, 1, 1));

            Assert.True(helper.ValidateZenmetor(row, new DateTime(2024, 1, 5)));
            Assert.Equal(new DateTime(2023, 1, 1), helper.SSQS);
            Assert.Equal(new DateTime(2023, 12, 31), helper.SSQZ);

            // June falls outside the January window, so the date is refused.
            helper.NsrEnvironment.SBNY = new DateTime(2024, 6, 1);
            Assert.False(helper.ValidateZenmetor(row, new DateTime(2024, 6, 3)));
        }

        [Fact]
        public void ItemOfNoTaxIsFiledForTheMonthBefore()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB064");
            ReportHelper helper = Helper("SB064", row.SBSZDM, "06", new DateTime(2024, 3, 1));

            Assert.True(helper.ValidateZenmetor(row, new DateTime(2024, 3, 10)));
            Assert.Equal(new DateTime(2024, 2, 1), helper.SSQS);
            Assert.Equal(new DateTime(2024, 2, 29), helper.SSQZ);
        }

        [Fact]
        public void TaxMatterIsFiledForTheMonthBefore()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "JH001");
            ReportHelper helper = Helper("JH001", row.SBSZDM, "06", new DateTime(2024, 3, 1));

            // Called only so that it sets SSQS and SSQZ; its returned window is not checked here.
            helper.GetPeriod(row);
            Assert.Equal(new DateTime(2024, 2, 1), helper.SSQS);
            Assert.Equal(new DateTime(2024, 2, 29), helper.SSQZ);
        }

        [Fact]
        public void ItemWithoutAssessmentOfItsTaxCannotBeFiled()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB004");
            ReportHelper helper = Helper("SB004", row.SBSZDM, "06", new DateTime(2024, 3, 1));
            // Code 01 replaces the assessed tax item, so no assessment matches the item and
            // GetPeriod returns null.
            helper.DJ_SZPM.SZPM[0].ZSXMDM = "01";

            Assert.Null(helper.GetPeriod(row));
            Assert.False(helper.ValidateZenmetor(row, new DateTime(2024, 3, 10)));
            Assert.Equal("不存在当期的核定数据", row.Status);
        }
    }
}
