/*
 * Checks the SB026 surcharge return. An account is set up with a DJ_SZPM assessment file and the
 * form is opened as a draft for April 2024. Figures are typed into the grid of its
 * UserControlSBXMBase, which is reached through the private gridView field. Saving writes the
 * return to the send folder, and opening the form again must load the saved figures back.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Dshsff = Bravotix.Qyd.Data.Zenmetor.Dshsff.Dshsff;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 009: SB026 (old catalog), the city surcharges collected.</summary>
    public class DshsffTests
    {
        static SbxmBase Open()
        {
            // Only the two rows flagged DSDSBZ 1 appear in the grid; the row without the flag is
            // left out, which gives the two-row count checked below.
            string items = "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_SZPM><NSRNM>00012345</NSRNM><SZPM>"
                + "<Row><ZSXMDM>61</ZSXMDM><ZSXMDM_MC>教育费附加</ZSXMDM_MC><ZSPMDM>6101</ZSPMDM><ZSPMDM_MC>代收教育费附加</ZSPMDM_MC><DSDSBZ>1</DSDSBZ><SL>0.03</SL></Row>"
                + "<Row><ZSXMDM>64</ZSXMDM><ZSXMDM_MC>河道工程修建维护管理费</ZSXMDM_MC><ZSPMDM>6401</ZSPMDM><ZSPMDM_MC>代收河道费</ZSPMDM_MC><DSDSBZ>1</DSDSBZ><SL>0.01</SL></Row>"
                + "<Row><ZSXMDM>02</ZSXMDM><ZSXMDM_MC>营业税</ZSXMDM_MC><ZSPMDM>0201</ZSPMDM><ZSPMDM_MC>服务业</ZSPMDM_MC><SL>0.05</SL></Row>"
                + "</SZPM></DJ_SZPM>";
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_SZPM_20240401.xml", items);
            // The form is opened with version 0 in the draft folder, yet the saved file is looked
            // for in ToSendDirectory.
            return LocalTaxScenario.Open("0", "SB026", account, new DateTime(2024, 4, 1), FolderType.Draft);
        }

        static GridView View(SbxmBase form)
        {
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView");
        }

        [Fact]
        public void SurchargesAreCalculatedSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(DshsffTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open();
            GridView view = View(form);
            Assert.Equal(2, view.DataRowCount);
            view.SetRowCellValue(0, view.Columns["KSSL"], 12m);
            view.SetRowCellValue(0, view.Columns["JSJE"], 100000m);
            view.SetRowCellValue(1, view.Columns["JSJE"], 50000m);
            // The tax is JSJE times SL: 100000 at 0.03 is 3000 and 50000 at 0.01 is 500. KSSL does
            // not enter the calculation.
            Assert.Equal(3000m, view.GetRowCellValue(0, view.Columns["YZSE"]));
            Assert.Equal(500m, view.GetRowCellValue(1, view.Columns["YZSE"]));

            LocalTaxScenario.Click(form, "保存");
            // The message shows the total of 3500 with a thousands separator and two decimals.
            Assert.Contains("申报表保存成功！\r\n费额：3,500.00元", LocalTaxScenario.Messages);
            Dshsff saved;
            Dshsff.DeSerial(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB0_310101000000020_SB026_SB026_202404.xml"), out saved);
            Assert.Equal("3500.00", saved.Head.SE);
            Assert.Equal("20240301", saved.Head.SSQS);
            // The subtotal DataXj carries the KSSL typed into the first row.
            Assert.Equal("12", saved.Body.DataXj.KSSL);
            Assert.Single(form.GetDataFileList());

            SbxmBase again = Open();
            GridView view2 = View(again);
            Assert.Equal(100000m, view2.GetRowCellValue(0, view2.Columns["JSJE"]));
            Assert.Equal("3500.00", again.GetSbxmAbstract().SE);
        }

        [Fact]
        public void AnEmptyReturnIsNotSaved()
        {
            ProgramFolder.Run(typeof(DshsffTests), nameof(EmptyReturn));
        }

        public static void EmptyReturn(string[] args)
        {
            SbxmBase form = Open();
            // With nothing typed, the save is refused and no data file is written.
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("请填写申报表后再保存。", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(form.GetDataFileList());
        }
    }
}
