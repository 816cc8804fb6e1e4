using System.Collections;
using System.Xml;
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

            Assert.Equal("Bravotix.Qyd.Sbxm07.Yys.FormYys", ZenmetorSetRow.GetZenmetorSetRow("0", "SB004").CLASSNAME);
            Assert.Null(ZenmetorSetRow.GetZenmetorSetRow("0", "SB101"));
            Assert.Equal("营业税纳税申报表", ZenmetorSetRow.GetSBXMMC("SB004"));
            Assert.Equal("纳税人基础信息确认表", ZenmetorSetRow.GetSbxmmc("1", "FB201"));
            Assert.Equal(string.Empty, ZenmetorSetRow.GetSbxmmc("0", "FB201"));
        }

        [Fact]
        public void EveryRowNamesAClassOfItsOwnAssembly()
        {
            foreach (string version in new string[] { "0", "1" })
            {
                ArrayList rows = ZenmetorSetRow.GetZenmetorSetRowList(version);
                Assert.NotEmpty(rows);
                foreach (ZenmetorSetRow row in rows)
                {
                    string ns = row.ASSEMBLYFILE.Substring(0, row.ASSEMBLYFILE.Length - ".dll".Length);
                    Assert.StartsWith(ns + ".", row.CLASSNAME);
                    Assert.NotNull(row.SBSZDM);
                    Assert.Equal(row.SBSZDM.Length > 0, row.JZCFSB);
                }
            }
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

        [Fact]
        public void AccountItemListRoundTripsThroughItsXmlElement()
        {
            ArrayList list = new ArrayList();
            ZenmetorSetRow selected = new ZenmetorSetRow();
            selected.SBXMDM = "SB004";
            selected.SelectFlag = true;
            selected.BackGroundColor = "Red";
            list.Add(selected);
            ZenmetorSetRow unselected = new ZenmetorSetRow();
            unselected.SBXMDM = "FB201";
            list.Add(unselected);

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("AccountConfig"))
                .AppendChild(ZenmetorSetRow.CreateZenmetorSetListXmlElement(doc, list));
            XmlDocument reloaded = new XmlDocument();
            reloaded.LoadXml(doc.OuterXml);
            ArrayList read = ZenmetorSetRow.DeserializeXmlNode(reloaded.DocumentElement.SelectSingleNode("/AccountConfig/SBXM"));

            Assert.Equal(2, read.Count);
            ZenmetorSetRow first = (ZenmetorSetRow)read[0];
            ZenmetorSetRow second = (ZenmetorSetRow)read[1];
            Assert.Equal("SB004", first.SBXMDM);
            Assert.True(first.SelectFlag);
            Assert.Equal("Red", first.BackGroundColor);
            Assert.Null(first.BackGroundImage);
            Assert.Equal("FB201", second.SBXMDM);
            Assert.False(second.SelectFlag);
            Assert.Empty(ZenmetorSetRow.DeserializeXmlNode(null));
        }
    }
}
