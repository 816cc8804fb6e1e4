/*
 * Tests the catalog of return forms, which maps a version and a code to the assembly, form class,
 * helper and settings that open that return. It also tests the name lookups and which codes need a
 * version check.
 */
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    public class ZenmetorSetRowTests
    {
        [Fact]
        public void CatalogFindsTheRowOfAVersionAndCode()
        {
            ZenmetorSetRow row = ZenmetorSetRow.GetZenmetorSetRow("1", "SB004");
            Assert.Equal("Bravotix.Qyd.Sbxm07.Yys.dll", row.ASSEMBLYFILE);
            Assert.Equal("Bravotix.Qyd.Sbxm07.Yys.FormYys", row.CLASSNAME);
            Assert.Equal("Bravotix.Qyd.Sbxm07.Yys.SB004Helper", row.HelperClassName);
            Assert.Equal("02", row.SBSZDM);
            Assert.True(row.JZCFSB);

            // Version "0" opens the same form class for SB004 as version "1".
            Assert.Equal("Bravotix.Qyd.Sbxm07.Yys.FormYys", ZenmetorSetRow.GetZenmetorSetRow("0", "SB004").CLASSNAME);
            // A code missing from a version's catalog gives null, not an exception.
            Assert.Null(ZenmetorSetRow.GetZenmetorSetRow("0", "SB101"));
            Assert.Equal("营业税纳税申报表", ZenmetorSetRow.GetSBXMMC("SB004"));
            Assert.Equal("纳税人基础信息确认表", ZenmetorSetRow.GetSbxmmc("1", "FB201"));
            // A name missing for the version comes back as an empty string rather than null.
            Assert.Equal(string.Empty, ZenmetorSetRow.GetSbxmmc("0", "FB201"));
        }

        [Fact]
        public void VersionCheckOnlyWhereTheFormsDiffer()
        {
            Assert.True(ZenmetorSetRow.NeedCheckVersion("SB039"));
            Assert.False(ZenmetorSetRow.NeedCheckVersion("SB004"));
            Assert.True(ZenmetorSetRow.NeedCheckVersion("SB101"));
            Assert.False(ZenmetorSetRow.NeedCheckVersion("SB018"));
            Assert.True(ZenmetorSetRow.IsFB("FB201"));
            Assert.False(ZenmetorSetRow.IsFB("SB004"));
        }
    }
}
