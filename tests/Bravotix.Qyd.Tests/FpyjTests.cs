/*
 * Tests FP001, the request to check old invoices. Open writes a purchase record and an
 * invoice-kind table into a local-tax account, opens FP001 in the given folder and calls S.Watch.
 * AddRange fills the form's add dialog through S.OnDialog, and the scenarios inspect the
 * dataTable1 rows that result. They also check the Fpyj request the save writes, and how a receipt
 * for a request moved to Sent is shown.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Sbxm07.FBYJ;
using Bravotix.Qyd.Util;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 051: FP001, checking old invoices (a tax matter).</summary>
    public class FpyjTests
    {
        /// <summary>
        /// The same code appears in both the purchase record and the kind table. Ranges under this
        /// code therefore pass the kind check, while any other code fails it.
        /// </summary>
        const string Fpdm = "131001870101";

        static SbxmBase Open(FolderType folder)
        {
            // The purchase row covers numbers 00000001 to 00001000, so a range reaching past
            // 00001000 is refused.
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"),
                "310101000000020_FP_GPXX_20240401.xml", "<?xml version=\"1.0\" encoding=\"gb2312\"?><FP_GPXX><GPXX><Row><FPDM>" + Fpdm + "</FPDM><FPHS>00000001</FPHS><FPHZ>00001000</FPHZ></Row></GPXX></FP_GPXX>",
                "DM1_FP_BS.xml", "<?xml version=\"1.0\" encoding=\"gb2312\"?><DM_FP_BS><Row><FPZLDM>01</FPZLDM><FPZLMC>通用机打发票</FPZLMC><FPDM>" + Fpdm + "</FPDM></Row></DM_FP_BS>");
            SbxmBase form = LocalTaxScenario.Open("1", "FP001", account, new DateTime(2024, 4, 1), folder);
            S.Watch();
            return form;
        }

        /// <summary>Adds a range through the form's dialog; a refused range leaves the dialog, which is then closed.</summary>
        static void AddRange(SbxmBase form, string fpdm, string start, string end)
        {
            // The handler is installed before the add button is clicked, so it runs on the dialog
            // that click opens. Index 0 selects the one kind listed in the table.
            S.OnDialog = delegate (Form f)
            {
                LocalTaxScenario.Field<ComboBox>(f, "comboBoxFPZL").SelectedIndex = 0;
                LocalTaxScenario.Field<TextBox>(f, "textBoxFPDM").Text = fpdm;
                LocalTaxScenario.Field<TextBox>(f, "textBoxQSHM").Text = start;
                LocalTaxScenario.Field<TextBox>(f, "textBoxZZHM").Text = end;
                ((Button)f.AcceptButton).PerformClick();
                // A refused range leaves the dialog's result not OK. Closing it lets the add click
                // return, so the next AddRange can start cleanly.
                if (f.DialogResult != DialogResult.OK)
                    f.Close();
            };
            LocalTaxScenario.Field<Button>(form, "buttonADD").PerformClick();
        }

        static DataTable Ranges(SbxmBase form)
        {
            return LocalTaxScenario.Field<DataTable>(form, "dataTable1");
        }

        [Fact]
        public void RangesAreRequestedSavedAndLoadedBack()
        {
            ProgramFolder.Run(typeof(FpyjTests), nameof(FillSaveReload));
        }

        public static void FillSaveReload(string[] args)
        {
            SbxmBase form = Open(FolderType.ToSend);
            int saved = 0;
            form.OnSave += delegate { saved++; };
            AddRange(form, Fpdm, "00000001", "00000050");
            AddRange(form, Fpdm, "00000101", "00000300");
            Assert.Equal(2, Ranges(form).Rows.Count);
            // FS is the count of numbers in a range, both ends included: 00000101 to 00000300
            // gives 200.
            Assert.Equal("200", Ranges(form).Rows[1]["FS"]);

            LocalTaxScenario.Field<Button>(form, "buttonSave").PerformClick();
            Assert.Equal(1, saved);
            // The request's file name is built from SB1, the taxpayer id, the code twice and the
            // filing month's yyyyMM.
            Fpyj request = (Fpyj)StaticLib.DeSerialize(Path.Combine(form.NsrEnvironment.ToSendDirectory, "SB1_310101000000020_FP001_FP001_202404.xml"), typeof(Fpyj));
            // SSQS is the first day of the month before the filing month.
            Assert.Equal("20240301", request.Head.SSQS);
            Assert.Equal(2, request.Body.Length);
            Assert.Equal("00000101", request.Body[1].FPHS);
            Assert.Equal("通用机打发票", request.Body[0].FPZLMC);
            Assert.Equal("20240410", request.Body[0].KPRQ_Z);
            Assert.Equal("FP001", form.GetSbxmAbstract().Sbbdm);

            // A second form opened in ToSend loads both saved ranges. The first range, 1 to 50,
            // gives an FS of 50.
            SbxmBase again = Open(FolderType.ToSend);
            Assert.Equal(2, Ranges(again).Rows.Count);
            Assert.Equal("50", Ranges(again).Rows[0]["FS"]);
        }

        [Fact]
        public void RangesAreCheckedAndTheResultIsShown()
        {
            ProgramFolder.Run(typeof(FpyjTests), nameof(ChecksAndResult));
        }

        public static void ChecksAndResult(string[] args)
        {
            SbxmBase form = Open(FolderType.ToSend);
            // Saving with no ranges is refused with its own message.
            LocalTaxScenario.Field<Button>(form, "buttonSave").PerformClick();
            Assert.Equal("请输入待验证发票信息", S.LastMessage);
            // The first range is kept. The next three are refused: the second overlaps it at 40 to
            // 50, the third runs past 1000, and the fourth uses a code that is not in the kind
            // table. Only one row remains.
            AddRange(form, Fpdm, "00000001", "00000050");
            AddRange(form, Fpdm, "00000040", "00000060");
            Assert.Equal("该号段与申请单中的号段重叠！", S.LastMessage);
            AddRange(form, Fpdm, "00000900", "00001200");
            Assert.Equal("发票号码不在购票信息的号段内！", S.LastMessage);
            AddRange(form, "131001870199", "00000060", "00000070");
            Assert.Equal("发票代码与发票种类不符！", S.LastMessage);
            Assert.Equal(1, Ranges(form).Rows.Count);

            // 已发送的申请与税务机关的回执：结果清单显示在浏览器中，申请日期取自回执
            LocalTaxScenario.Field<Button>(form, "buttonSave").PerformClick();
            string request = "SB1_310101000000020_FP001_FP001_202404.xml";
            // Moving the saved request into SentDirectory makes it the request that the Sent form
            // opens.
            File.Move(Path.Combine(form.NsrEnvironment.ToSendDirectory, request), Path.Combine(form.NsrEnvironment.SentDirectory, request));
            SbxmBase sent = Open(FolderType.Sent);
            string receipt = Path.Combine(sent.NsrEnvironment.AccountDirectory, "HZ_FP001.xml");
            // The receipt is written in gb2312 to match its declared encoding. HZWJM points the
            // form at it before data and controls are reloaded.
            File.WriteAllText(receipt, "<?xml version=\"1.0\" encoding=\"gb2312\"?><SBHZ><NSRMC>上海示例有限公司</NSRMC><HZJL><HZH><BDDM>FP001</BDDM><MSG></MSG><JGDM>0000</JGDM>"
                + "<JGMC>验旧通过</JGMC><SQRQ>2024-04-10</SQRQ><SQH>YJ0001</SQH><SWJMC>上海市税务局</SWJMC><CJRQ>2024-04-11</CJRQ><FPYJ><ROW><FPZLDM>01</FPZLDM>"
                + "<FPDM>" + Fpdm + "</FPDM><QSHM>00000001</QSHM><ZZHM>00000050</ZZHM><SL>50</SL></ROW></FPYJ></HZH></HZJL></SBHZ>", System.Text.Encoding.GetEncoding("gb2312"));
            sent.HZWJM = receipt;
            LocalTaxScenario.Run(() => { sent.LoadZenmetorData(); sent.LoadZenmetorControl(); });
            Assert.Equal("验旧通过", LocalTaxScenario.Field<Label>(sent, "labelZT").Text);
            // The date label comes from the receipt's SQRQ, shown as year, month and day.
            Assert.Equal("2024年04月10日", LocalTaxScenario.Field<Label>(sent, "labelBSRQ").Text);
            // The browser control holds a text box with the rendered result list. It must show the
            // passing notice and the range's end number.
            string page = LocalTaxScenario.Find<TextBox>(LocalTaxScenario.Field<Control>(sent, "axWebBrowser1")).Text;
            Assert.Contains("发票网络验旧通知书（通过）", page);
            Assert.Contains("00000050", page);
        }
    }
}
