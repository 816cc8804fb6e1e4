/*
 * Runs the FB201 return end to end on a scratch account. Open writes an assignment file built by
 * Cjbbz and a registration file, then opens the form for 1 April 2024, so the filing period is
 * March 2024. Box finds a control by the "textBox" prefix plus a field code, and Fill types every
 * required field so that a save can go through. One scenario checks the prefill, saves, reads the
 * outbox XML back and reopens the form on the same account; the other checks the refusals.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using Xunit;
using FB201 = Bravotix.Qyd.Data.Zenmetor07.FB201.NSRXXQRBHBCSJ;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 031: FB201, the taxpayer's basic information.</summary>
    public class FB201Tests
    {
        /// <summary>A DJ_CJBBZ file assigning the supplementary form bbdm from the month qsbsny.</summary>
        public static string Cjbbz(string bbdm, string qsbsny)
        {
            // BBMC and ZZBSNY stay empty, so the row carries only the form code and its first
            // month; FB203Tests and FB204Tests call this builder with their own codes.
            return "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_CJBBZ><NSRSBM>" + LocalTaxScenario.Nsrsbh + "</NSRSBM><CJBBZ><Row><BBDM>" + bbdm
                + "</BBDM><BBMC></BBMC><QSBSNY>" + qsbsny + "</QSBSNY><ZZBSNY></ZZBSNY></Row></CJBBZ></DJ_CJBBZ>";
        }

        static SbxmBase Open(string qsbsny)
        {
            // The form prefills from this registration file: ZCDZ from ZCDZ and FRDBXM from FRXM,
            // as FillSaveReload asserts.
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"),
                "310101000000020_DJ_CJBBZ_20240401.xml", Cjbbz("01", qsbsny),
                "310101000000020_DJ_NSRXX_20240401.xml", "<?xml version=\"1.0\" encoding=\"gb2312\"?><DJ_NSRXX><FRXM>张三</FRXM><ZCDZ>上海市黄浦区中山东一路1号</ZCDZ><JYDZ>上海市黄浦区中山东一路2号</JYDZ><JYFW>贸易</JYFW></DJ_NSRXX>");
            return LocalTaxScenario.Open("1", "FB201", account, new DateTime(2024, 4, 1), FolderType.ToSend);
        }

        static Control Box(SbxmBase form, string field)
        {
            return LocalTaxScenario.Find<UserControlSBXMBase>(form).PanelContent.Controls["textBox" + field];
        }

        static void Fill(SbxmBase form, string yb)
        {
            // Each pair is a field code and then the text to type; YB comes from the caller, so
            // Checks can pass a four-digit postcode.
            foreach (string[] pair in new[] { new[] { "ZCDZDHHM", "021-63210000" }, new[] { "JYDZDHHM", "021-63210001" }, new[] { "YB", yb },
                new[] { "CWFZRXM", "李四" }, new[] { "ZYBSRYXM", "王五" }, new[] { "SMR", "张三" } })
                LocalTaxScenario.Type(Box(form, pair[0]), pair[1]);
            ((ComboBox)Box(form, "SFDLJZ")).SelectedIndex = 2;
            ((ComboBox)Box(form, "SFSYKJDSHXT")).SelectedIndex = 1;
        }

        [Fact]
        public void BasicInformationIsPrefilledSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FB201Tests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            // The assignment starts in 200801, well before the March 2024 period, so the form
            // opens editable.
            SbxmBase form = Open("200801");
            Assert.Equal("上海市黄浦区中山东一路1号", Box(form, "ZCDZ").Text);
            Assert.Equal("张三", Box(form, "FRDBXM").Text);
            Assert.True(((TextBox)Box(form, "NSRSBH")).ReadOnly);
            Fill(form, "200002");
            LocalTaxScenario.Click(form, "保存");
            Assert.Contains("申报表保存成功！", LocalTaxScenario.Messages);
            // The file name is SB1_, the taxpayer number, the form code twice and 202404, the
            // month the form was opened in, even though the period inside is March.
            FB201 saved = (FB201)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_FB201_FB201_202404.xml"), typeof(FB201));
            Assert.Equal("20240301", saved.Head.SSQS);
            Assert.Equal("20240331", saved.Head.SSQZ);
            Assert.Equal("310101000000020", saved.Body.Datazb[0].NSRSBH);
            Assert.Equal("200002", saved.Body.Datazb[0].YB);
            Assert.Equal("0", saved.Body.Datazb[0].SFDLJZ);
            Assert.Equal("1", saved.Body.Datazb[0].SFSYKJDSHXT);
            Assert.Equal("00012345", saved.Body.DataHead.NSRNM);

            // Reopening on the same account loads the saved return, so typed values such as
            // JYDZDHHM reappear.
            SbxmBase again = Open("200801");
            Assert.Equal("021-63210001", Box(again, "JYDZDHHM").Text);
            Assert.Equal("否", Box(again, "SFDLJZ").Text);
        }

        [Fact]
        public void RequiredFieldsThePostcodeAndThePeriodAreChecked()
        {
            ProgramFolder.Run(typeof(FB201Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            // An assignment that starts in 202405 does not cover the March 2024 period, so the
            // form warns and leaves its fields read-only.
            SbxmBase form = Open("202405");
            Assert.Equal("请选择核定范围内的所属期！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.True(((TextBox)Box(form, "ZCDZ")).ReadOnly);
            form = Open("202401");
            LocalTaxScenario.Click(form, "保存");
            // An untouched form stops at the first empty required field, ZCDZDHHM.
            Assert.Equal("注册地址电话号码不能为空！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Fill(form, "2000");
            LocalTaxScenario.Click(form, "保存");
            // A four-digit YB passes the required-field checks but fails the six-digit postcode
            // rule.
            Assert.Equal("邮政编码应为6位数字！", LocalTaxScenario.Messages[LocalTaxScenario.Messages.Count - 1]);
            Assert.Empty(Directory.GetFiles(form.NsrEnvironment.ToSendDirectory));
        }
    }
}
