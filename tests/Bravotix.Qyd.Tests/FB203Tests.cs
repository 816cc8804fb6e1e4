/*
 * Exercises the FB203 return, whose product slots pair a code combo from comboEditBoxs with an
 * amount box: slot k's amount is textBox(15+k), and textBox14 totals the slots. Open assigns form
 * 03 from 200801 and opens for April 2024. Box and Product reach the page's members by name, and
 * Choose picks a product. The scenarios fill the form, save, read the outbox XML back and reopen
 * on the same account, and they also check that an empty return is refused.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Sbxm07.FB203;
using Bravotix.Qyd.Util;
using Xunit;
using FB203 = Bravotix.Qyd.Data.Zenmetor07.FB203.NSRXXQRBHBCSJ;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 032: FB203, the industrial enterprises' supplementary data, in FormFB203.</summary>
    public class FB203Tests
    {
        static SbxmBase Open()
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"), "310101000000020_DJ_CJBBZ_20240401.xml", FB201Tests.Cjbbz("03", "200801"));
            return LocalTaxScenario.Open("1", "FB203", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        static EditBox Box(SbxmBase form, int n)
        {
            // Unlike FB201Tests.Box, this reads the page member by name through
            // LocalTaxScenario.Field, typed as EditBox so that Value gives a decimal.
            return LocalTaxScenario.Field<EditBox>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "textBox" + n);
        }

        static UserControlComboEditBox Product(SbxmBase form, int slot)
        {
            return LocalTaxScenario.Field<UserControlComboEditBox[]>(LocalTaxScenario.Find<UserControlSBXMBase>(form), "comboEditBoxs")[slot];
        }

        static void Choose(SbxmBase form, int slot, string dm, string amount)
        {
            System.Windows.Forms.ComboBox list = Product(form, slot).ComboBox;
            // 用户先打开下拉列表，再选择
            typeof(System.Windows.Forms.ComboBox).GetMethod("OnDropDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            LocalTaxScenario.Run(() => list.SelectedValue = dm);
            // A null amount only selects the product, which is how the duplicate and clearing
            // cases use it; slot 0 types into textBox15 and slot 1 into textBox16.
            if (amount != null)
                LocalTaxScenario.Type(Box(form, 15 + slot), amount);
        }

        [Fact]
        public void ProductSalesAreTotalledSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FB203Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open();
            // textBox15 stays read-only until slot 0 has a product.
            Assert.True(Box(form, 15).ReadOnly);
            LocalTaxScenario.Type(Box(form, 1), "1000");
            LocalTaxScenario.Type(Box(form, 4), "500");
            Choose(form, 0, "0101", "300000");
            Choose(form, 1, "0301", "200000");
            Assert.Equal("钢材", Product(form, 0).TextBox.Text);
            // 300000 + 200000 from slots 0 and 1; textBox1 and textBox4 are not part of this
            // total.
            Assert.Equal(500000m, Box(form, 14).Value);
            // 0101 is already in slot 0, so choosing it again is refused and slot 2 goes back to
            // an empty code.
            Choose(form, 2, "0101", null);
            Assert.Equal("该品目已存在！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Equal("", Product(form, 2).Value);

            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！", LocalTaxScenario.Messages);
            FB203 saved = (FB203)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_FB203_FB203_202404.xml"), typeof(FB203));
            // Row i holds textBox(i+1): textBox1 is at index 0 and the total textBox14 at 13, and
            // the product slots follow, so slot 1 is row 15 and the refused slot 2 is row 16 with
            // no code.
            Assert.Equal(19, saved.Body.Datagyzzy.DataRows.Length);
            Assert.Equal("1000.00", saved.Body.Datagyzzy.DataRows[0].BQFSS);
            Assert.Equal("500000.00", saved.Body.Datagyzzy.DataRows[13].BQFSS);
            Assert.Equal("0301", saved.Body.Datagyzzy.DataRows[15].CPDM);
            Assert.Equal("汽车", saved.Body.Datagyzzy.DataRows[15].CPMC);
            Assert.Equal("", saved.Body.Datagyzzy.DataRows[16].CPDM);

            SbxmBase again = Open();
            Assert.Equal(300000m, Box(again, 15).Value);
            Assert.Equal("0301", Product(again, 1).Value);
            Assert.Equal(500000m, Box(again, 14).Value);
            // 删去第一种产品：后面的产品连同金额上移
            Choose(again, 0, "", null);
            Assert.Equal("0301", Product(again, 0).Value);
            Assert.Equal(200000m, Box(again, 15).Value);
            Assert.Equal(200000m, Box(again, 14).Value);
            // With only one product left, slot 1's amount box is read-only again.
            Assert.True(Box(again, 16).ReadOnly);
        }

        [Fact]
        public void AnEmptyReturnIsNotSaved()
        {
            ProgramFolder.Run(typeof(FB203Tests), nameof(Empty));
        }

        public static void Empty(string[] args)
        {
            SbxmBase form = Open();
            LocalTaxScenario.Click(form, "保存");
            // With no box filled, the save is refused and no file is written.
            Assert.Equal("申报数据尚未填写，请填写后保存！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
