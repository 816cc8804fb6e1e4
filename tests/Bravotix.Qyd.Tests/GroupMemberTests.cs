/*
 * Tests FB222, the group member list. Open prepares a local-tax account and opens FB222 in ToSend
 * for the given filing month. Grid reaches the DevExpress GridView inside the form's
 * UserControlSBXMBase, and Member appends a row to it. The scenarios check the load error and
 * messages, which half year the filing month maps to, the GroupMemberReport that the save writes,
 * and the refusal of a list with empty fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Declarations.GroupMemberForms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 034: FB222, the members of the enterprise group.</summary>
    public class GroupMemberTests
    {
        static SbxmBase Open(DateTime sbny)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"));
            return LocalTaxScenario.Open("1", "FB222", account, sbny, FolderType.ToSend);
        }

        static GridView Grid(SbxmBase form)
        {
            // gridView1 is a private field of the user control, so it is read through Field rather
            // than a property.
            return LocalTaxScenario.Field<GridView>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "gridView1");
        }

        /// <summary>
        /// AddNewRow focuses the new row, and its handle is read straight away. The ratio is set
        /// before the type, so choosing 其他成员单位 afterwards clears the ratio. UpdateCurrentRow then
        /// commits the row to the grid's data.
        /// </summary>
        static void Member(GridView view, string name, string id, string type, decimal ratio)
        {
            view.AddNewRow();
            int row = view.FocusedRowHandle;
            view.SetRowCellValue(row, view.Columns["NSRMC"], name);
            view.SetRowCellValue(row, view.Columns["NSRSBH"], id);
            view.SetRowCellValue(row, view.Columns["CGBL"], ratio);
            view.SetRowCellValue(row, view.Columns["QYLX"], type);
            view.UpdateCurrentRow();
        }

        [Fact]
        public void MembersAreSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(GroupMemberTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(new DateTime(2024, 6, 1));
            // A June filing is inside the open window, so the load error is empty and a message
            // names the deadline.
            Assert.Equal(string.Empty, form.GetLoadError());
            Assert.Contains(LocalTaxScenario.Messages, m => m.Contains("2024年7月31日前报送本期内容"));
            GridView view = Grid(form);
            // A new list starts with row 0 already typed as 母公司, so only its name and id are
            // filled.
            Assert.Equal("母公司", view.GetRowCellValue(0, view.Columns["QYLX"]));
            view.SetRowCellValue(0, view.Columns["NSRMC"], "上海示例 集团有限公司");
            view.SetRowCellValue(0, view.Columns["NSRSBH"], "310101000000020");
            Member(view, "上海示例子公司", "310101000000031", "子公司", 60m);
            Member(view, "上海示例成员单位", "310101000000032", "其他成员单位", 5m);
            // 其他成员单位不填持股比例：选择时比例清零
            Assert.Equal(0f, Convert.ToSingle(view.GetRowCellValue(2, view.Columns["CGBL"])));

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains(LocalTaxScenario.Messages, m => m.StartsWith("申报表保存成功！"));
            GroupMemberReport saved = (GroupMemberReport)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "FB1_310101000000020_FB222_FB222_202406.xml"), typeof(GroupMemberReport));
            // A June filing covers the first half year, January to June, and its members are saved
            // with ReportPeriod 0.
            Assert.Equal("20240101", saved.Head.TaxPeriodStart);
            Assert.Equal("20240630", saved.Head.TaxPeriodEnd);
            Assert.Equal(3, saved.Datazb.Length);
            // Serial numbers follow row order, starting at 1.
            Assert.Equal(new[] { "1", "2", "3" }, Array.ConvertAll(saved.Datazb, member => member.SerialNo));
            // The name was entered with a space, and the saved name has none.
            Assert.Equal("上海示例集团有限公司", saved.Datazb[0].TaxpayerName);
            Assert.Equal("60", saved.Datazb[1].ShareRatio);
            Assert.Equal("0", saved.Datazb[2].ShareRatio);
            Assert.Equal("0", saved.Datazb[1].ReportPeriod);

            SbxmBase again = Open(new DateTime(2024, 6, 1));
            GridView reloaded = Grid(again);
            Assert.Equal(3, reloaded.DataRowCount);
            Assert.Equal("310101000000031", reloaded.GetRowCellValue(1, reloaded.Columns["NSRSBH"]));
            // On reload the half-year label reads 上半年 for a June filing.
            Assert.Equal("上半年", LocalTaxScenario.Field<Label>(LocalTaxScenario.Find<UserControlSBXMBase>(again), "label9").Text);
        }

        [Fact]
        public void AJanuaryFilingIsSavedForTheSecondHalfOfTheYearBefore()
        {
            ProgramFolder.Run(typeof(GroupMemberTests), nameof(JanuaryFiling));
        }

        public static void JanuaryFiling(string[] args)
        {
            // A January filing is saved for the previous year's second half: the period starts on
            // the first of July, ReportYear is the earlier year and ReportPeriod is 1.
            SbxmBase form = Open(new DateTime(2025, 1, 1));
            GridView view = Grid(form);
            view.SetRowCellValue(0, view.Columns["NSRMC"], "上海示例集团有限公司");
            view.SetRowCellValue(0, view.Columns["NSRSBH"], "310101000000020");
            Member(view, "上海示例子公司", "310101000000031", "子公司", 60m);
            LocalTaxScenario.Click(form, "保存");
            GroupMemberReport saved = (GroupMemberReport)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "FB1_310101000000020_FB222_FB222_202501.xml"), typeof(GroupMemberReport));
            Assert.Equal("20240701", saved.Head.TaxPeriodStart);
            Assert.Equal("2024", saved.Datazb[1].ReportYear);
            Assert.Equal("1", saved.Datazb[1].ReportPeriod);
        }

        [Fact]
        public void TheWindowTheHalfYearAndEmptyNamesAreChecked()
        {
            ProgramFolder.Run(typeof(GroupMemberTests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            // A March filing falls outside both windows, so the load error lists them. A December
            // filing is inside and shows 下半年.
            Assert.Equal("通过电子申报采集信息渠道的开放时间为每年的5月15日至7月31日，11月15日至次年1月31日", Open(new DateTime(2024, 3, 1)).GetLoadError());
            SbxmBase form = Open(new DateTime(2024, 12, 1));
            Assert.Equal(string.Empty, form.GetLoadError());
            Assert.Equal("下半年", LocalTaxScenario.Field<Label>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "label9").Text);
            // Row 0 keeps an empty name and id, so the save is refused with the missing-field
            // message and ToSend stays empty.
            Member(Grid(form), "上海示例子公司", "310101000000031", "子公司", 60m);
            LocalTaxScenario.Click(form, "保存");
            Assert.Equal("纳税人名称、纳税人识别号或企业类型有未填写的，请填写完后再保存", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
