/*
 * Tests FP002 and FP003, which report invoice details from invoicing software. Open writes a
 * purchase record into a local-tax account and opens the code in a folder. KindArchive builds a
 * zipped InvoiceReport, and Import steps through the import dialogs with S.OnDialog. The scenarios
 * check the summary labels, the InvoiceDetailDocument and attachment that the save writes, the
 * display of a receipt in Sent, and the refusals of repeated numbers, another taxpayer or a
 * partial month.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;
using ICSharpCode.SharpZipLib.Zip;
using Invoices.DetailReporting;
using Tykp.Qyd.SBSJCheck.DataFPP;
using Xunit;
using S = Bravotix.Qyd.Tests.VatScenario;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 053: FP002 and FP003, reporting the invoicing software's invoice details.</summary>
    public class InvoiceDetailTests
    {
        /// <summary>
        /// Every invoice row uses this code, so repeated numbers across archives count as
        /// duplicates.
        /// </summary>
        const string Fpdm = "131001870101";

        static SbxmBase Open(string code, FolderType folder)
        {
            string account = LocalTaxScenario.Account(Path.GetFullPath("data"),
                "310101000000020_FP_GPXX_20240401.xml", "<?xml version=\"1.0\" encoding=\"gb2312\"?><FP_GPXX><GPXX><Row><FPDM>" + Fpdm + "</FPDM><FPHS>00000001</FPHS><FPHZ>00001000</FPHZ></Row></GPXX></FP_GPXX>");
            SbxmBase form = LocalTaxScenario.Open("1", code, account, new DateTime(2024, 4, 1), folder);
            S.Watch();
            return form;
        }

        static string Archive(string name, string nsrsbh, string from, string to, params string[] numbers)
        {
            return KindArchive(name, "01", nsrsbh, from, to, numbers);
        }

        /// <summary>An invoicing software's report file: a zip holding its data file of the invoices of one kind issued.</summary>
        static string KindArchive(string name, string kpzldm, string nsrsbh, string from, string to, params string[] numbers)
        {
            InvoiceReport report = new InvoiceReport();
            report.Head = new InvoiceReportHead { NSRSBH = nsrsbh, SCSJ = "20240405 10:00:00" };
            report.FPSY = new InvoiceSummary { KSSJ = from, JSSJ = to, ZPFS = numbers.Length.ToString(), ZPJE = "1000.50", TPFS = "0", TPJE = "0", FPFS = "0", YSFS = "0", JXFS = "0", JLS = numbers.Length.ToString() };
            InvoiceCategoryRecord kind = new InvoiceCategoryRecord { KPZLDM = kpzldm, RecNum = numbers.Length.ToString() };
            kind.DataRows = numbers.Select(n => new InvoiceIssueRecord { FPDM = Fpdm, FPHM = n }).ToArray();
            report.KP = new InvoiceIssueSection { RecNum = "1", KPZL = new[] { kind } };
            string dir = Directory.CreateDirectory(Path.GetFullPath("files")).FullName;
            string xml = Path.Combine(dir, name + ".xml");
            using (StreamWriter writer = new StreamWriter(xml))
                new XmlSerializer(typeof(InvoiceReport)).Serialize(writer, report);
            string zip = Path.Combine(dir, name + ".zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                stream.PutNextEntry(new ZipEntry(name + ".xml"));
                byte[] bytes = File.ReadAllBytes(xml);
                stream.Write(bytes, 0, bytes.Length);
            }
            File.Delete(xml);
            return zip;
        }

        /// <summary>选择数据源 → 添加报送文件 → 下一步, as the user goes through the wizard.</summary>
        static void Import(SbxmBase form, params string[] archives)
        {
            // The outer handler runs on the add dialog. Before each add click it replaces OnDialog
            // with a handler for the file-select dialog, which types in the archive path and
            // accepts. After the loop it clicks next, and it closes the add dialog itself if the
            // import was refused.
            S.OnDialog = delegate (Form add)
            {
                foreach (string archive in archives)
                {
                    S.OnDialog = delegate (Form select)
                    {
                        LocalTaxScenario.Field<TextBox>(select, "textBoxFile").Text = archive;
                        ((Button)select.AcceptButton).PerformClick();
                    };
                    LocalTaxScenario.Field<Button>(add, "buttonAdd").PerformClick();
                }
                LocalTaxScenario.Field<Button>(add, "buttonNext").PerformClick();
                if (add.DialogResult != DialogResult.OK)
                    add.Close();
            };
            LocalTaxScenario.Field<Button>(form, "buttonNext").PerformClick();
        }

        static string Label(SbxmBase form, string name)
        {
            return LocalTaxScenario.Field<Label>(form, name).Text;
        }

        [Fact]
        public void ArchivesAreMergedSavedLoadedBackAndTheReceiptShown()
        {
            ProgramFolder.Run(typeof(InvoiceDetailTests), nameof(ImportSaveReload));
        }

        public static void ImportSaveReload(string[] args)
        {
            SbxmBase form = Open("FP002", FolderType.ToSend);
            // panelSZSJY is visible when FP002 opens.
            Assert.True(LocalTaxScenario.Field<Panel>(form, "panelSZSJY").Visible);
            Import(form, Archive("kp1", LocalTaxScenario.Nsrsbh, "20240301 00:00:00", "20240315 23:59:59", "00000001", "00000002"),
                Archive("kp2", LocalTaxScenario.Nsrsbh, "20240316 00:00:00", "20240331 23:59:59", "00000003"));
            // The labels merge both archives. The count is 2 + 1 = 3, the amount is 2 × 1000.50 =
            // 2001.00, and the end date comes from the later archive's JSSJ.
            Assert.Equal("3", Label(form, "labelZPFS"));
            Assert.Equal("2001.00", Label(form, "labelZPJE"));
            Assert.Equal("2024年03月31日", Label(form, "labelJZRQ"));
            Assert.True(LocalTaxScenario.Field<Button>(form, "buttonSave").Enabled);

            LocalTaxScenario.Field<Button>(form, "buttonSave").PerformClick();
            string toSend = form.NsrEnvironment.ToSendDirectory;
            InvoiceDetailDocument saved = (InvoiceDetailDocument)StaticLib.DeSerialize(Path.Combine(toSend, "SB1_310101000000020_FP002_FP002_202404.xml"), typeof(InvoiceDetailDocument));
            Assert.Equal("20240301", saved.Head.PeriodStart);
            // The attachment's PATH is relative to ToSend. ZipMethod records how it is packed.
            Assert.Equal("3", saved.Attachments.Primary.ZipMethod);
            Assert.True(File.Exists(Path.Combine(toSend, saved.Attachments.Primary.PATH)));
            // The data file list holds the document and its attachment.
            Assert.Equal(2, form.GetDataFileList().Length);
            Assert.Equal("20240331", form.GetSbxmAbstract().SSQZ);

            SbxmBase again = Open("FP002", FolderType.ToSend);
            Assert.Equal("3", Label(again, "labelZPFS"));
            // A reopened return shows its saved count, but save stays disabled until something is
            // imported again.
            Assert.False(LocalTaxScenario.Field<Button>(again, "buttonSave").Enabled);

            string receipt = Path.GetFullPath("HZ_FP002.xml");
            // Result code 2000 with a message makes the page show the failed heading and that
            // message.
            File.WriteAllText(receipt, "<?xml version=\"1.0\" encoding=\"gb2312\"?><SBHZ><NSRMC>上海示例有限公司</NSRMC><HZJL><HZH><BDDM>FP002</BDDM><MSG>号段不符</MSG>"
                + "<JGDM>2000</JGDM><JGMC>开票明细报送</JGMC><SQRQ>2024-04-10</SQRQ><SWJMC>上海市税务局</SWJMC><CJRQ>2024-04-11</CJRQ></HZH></HZJL></SBHZ>", System.Text.Encoding.GetEncoding("gb2312"));
            // 已发送的报送与税务机关的回执
            foreach (string file in form.GetDataFileList())
                File.Copy(file, Path.Combine(form.NsrEnvironment.SentDirectory, Path.GetFileName(file)));
            SbxmBase sent = Open("FP002", FolderType.Sent);
            sent.HZWJM = receipt;
            LocalTaxScenario.Run(() => { sent.LoadZenmetorData(); sent.LoadZenmetorControl(); });
            Assert.Equal("开票明细报送", Label(sent, "labelZT"));
            string page = LocalTaxScenario.Find<TextBox>(LocalTaxScenario.Field<Control>(sent, "axWebBrowser1")).Text;
            Assert.Contains("开票明细报送（未通过）", page);
            Assert.Contains("号段不符", page);
        }

        [Fact]
        public void FilesOfTwoInvoiceKindsAreMergedWithTheirCounts()
        {
            ProgramFolder.Run(typeof(InvoiceDetailTests), nameof(MergeKinds));
        }

        public static void MergeKinds(string[] args)
        {
            SbxmBase form = Open("FP002", FolderType.ToSend);
            // D8 pads numbers to eight digits, so 1 becomes 00000001. Ten kind-01 invoices and
            // five kind-02 invoices merge into one attachment with two kind records and a
            // RecordCount of 10 + 5 = 15.
            Import(form, KindArchive("k1", "01", LocalTaxScenario.Nsrsbh, "20240301 00:00:00", "20240315 23:59:59", Enumerable.Range(1, 10).Select(n => n.ToString("D8")).ToArray()),
                KindArchive("k2", "02", LocalTaxScenario.Nsrsbh, "20240316 00:00:00", "20240331 23:59:59", Enumerable.Range(11, 5).Select(n => n.ToString("D8")).ToArray()));
            LocalTaxScenario.Field<Button>(form, "buttonSave").PerformClick();
            string toSend = form.NsrEnvironment.ToSendDirectory;
            InvoiceDetailDocument saved = (InvoiceDetailDocument)StaticLib.DeSerialize(Path.Combine(toSend, "SB1_310101000000020_FP002_FP002_202404.xml"), typeof(InvoiceDetailDocument));
            InvoiceReport attachment = (InvoiceReport)StaticLib.DeSerialize(Path.Combine(toSend, saved.Attachments.Primary.PATH), typeof(InvoiceReport));
            Assert.Equal(2, attachment.KP.KPZL.Length);
            Assert.Equal("2", attachment.KP.RecNum);
            Assert.Equal("15", saved.Attachments.Primary.RecordCount);
        }

        [Fact]
        public void RepeatedInvoicesAnotherTaxpayerAndAPartMonthAreRefused()
        {
            ProgramFolder.Run(typeof(InvoiceDetailTests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            SbxmBase form = Open("FP002", FolderType.ToSend);
            Import(form, Archive("d1", LocalTaxScenario.Nsrsbh, "20240301 00:00:00", "20240331 23:59:59", "00000001"),
                Archive("d2", LocalTaxScenario.Nsrsbh, "20240301 00:00:00", "20240331 23:59:59", "00000001"));
            // Both archives carry 00000001 under the same code. The import is refused with a
            // message naming the number and the code.
            Assert.Equal("发票号码(00000001)与发票代码(" + Fpdm + ")存在重复,不能导入!", S.LastMessage);
            // An archive whose NSRSBH differs from the account's is refused. No import has
            // succeeded yet, so save stays disabled.
            Import(form, Archive("other", "310101999999999", "20240301 00:00:00", "20240331 23:59:59", "00000005"));
            Assert.Equal("导入文件纳税人识别号不一致。", S.LastMessage);
            Assert.False(LocalTaxScenario.Field<Button>(form, "buttonSave").Enabled);

            SbxmBase monthly = Open("FP003", FolderType.ToSend);
            // FP003 needs an archive that spans exactly the first to the last day of the month.
            // Starting on the 5th is refused.
            Import(monthly, Archive("m1", LocalTaxScenario.Nsrsbh, "20240305 00:00:00", "20240331 23:59:59", "00000007"));
            Assert.Equal("开始日期、截止日期必须为所属月度的第1天和最后1天，请重新添加该数据。", S.LastMessage);

        }
    }
}
