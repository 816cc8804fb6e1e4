/*
 * Tests HJ004 in the annual settlement wizard. SettlementFile writes a .hsqj file the way the
 * settlement client does, and FileToOpen hands it to the form's browse handler. Open opens the
 * form with CA password and signing handlers. The scenarios call the private browse and OK
 * handlers by name through IncomeTaxAccount.Call, then check messages, the save count, the files
 * in ToSend and the signature that the reopened form holds.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using ICSharpCode.SharpZipLib.Zip;
using Bravotix.Qyd.Data;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 056: HJ001, the annual settlement data wizard (items HJ004/HJ005).</summary>
    public class HJ001Tests
    {
        /// <summary>A settlement file as the settlement client writes it: the data XML zipped, then DES in the file format's key.</summary>
        private static string SettlementFile(string dir, string ssnd)
        {
            // SE carries a thousands separator. The reopened abstract reports it as 12345.67, so
            // the separator is removed on load.
            string xml = "<?xml version=\"1.0\" encoding=\"gb2312\"?><QYSDS><JBXX><SBBDM>HJ004</SBBDM><VERSION>1.110</VERSION><SE>12,345.67</SE>"
                + "<ZSFS>A</ZSFS><CWBBMC>1.企业会计准则</CWBBMC><SSND>" + ssnd + "</SSND><SBFS>1</SBFS><SBZTBZ>1</SBZTBZ></JBXX><ZB><LRZE>100000</LRZE></ZB></QYSDS>";
            MemoryStream zipped = new MemoryStream();
            ZipOutputStream zip = new ZipOutputStream(zipped);
            // The single zip entry is named after the year, as in 2015_QYSDS.xml, and it holds the
            // XML encoded in gb2312.
            zip.PutNextEntry(new ZipEntry(ssnd + "_QYSDS.xml"));
            byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(xml);
            zip.Write(bytes, 0, bytes.Length);
            zip.Close();
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // The whole zip is encrypted with DES in one TransformFinalBlock call. The file is
            // named after the taxpayer id and the year.
            byte[] encrypted = des.CreateEncryptor(Encoding.UTF8.GetBytes("KEY_HERE"), new byte[8]).TransformFinalBlock(zipped.ToArray(), 0, zipped.ToArray().Length);
            string file = Path.Combine(dir, "310101000000001_" + ssnd + ".hsqj");
            File.WriteAllBytes(file, encrypted);
            return file;
        }

        private static SbxmBase Open(IncomeTaxAccount account)
        {
            // Arguments are the filing month followed by the period's first and last days. The
            // period year must match the file's SSND, or the browse step refuses the file.
            SbxmBase form = account.Open("1", "HJ004", new DateTime(2016, 3, 1), new DateTime(2015, 1, 1), new DateTime(2015, 12, 31));
            form.OnGetCAPassword += delegate { return "123456"; };
            // The signature is SIGN followed by the length of the signed text, so the test can
            // rebuild the expected value without a real certificate.
            form.OnGetCASignString += delegate (string source) { return "SIGN" + source.Length; };
            // The data is loaded before the controls.
            form.LoadZenmetorData();
            form.LoadZenmetorControl();
            return form;
        }

        [Fact]
        public void SettlementFileIsAddedSavedAndOpenedAgain()
        {
            ProgramFolder.Run(typeof(HJ001Tests), nameof(AddSaveReopen));
        }

        public static void AddSaveReopen(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.FileToOpen = SettlementFile(Path.GetFullPath("."), "2015");
            SbxmBase form = Open(account);
            IncomeTaxAccount.Call(form, "buttonBrowse_Click", null, EventArgs.Empty);
            // Browse reads FileToOpen, and OK adds the data and saves it. The message quotes the
            // file's ZSFS, CWBBMC and SE.
            IncomeTaxAccount.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            Assert.Contains("申报数据添加成功！您填写的企业所得税征收方式：A；财务会计报表种类：1.企业会计准则。" + Environment.NewLine + "税额：12,345.67元。", account.Messages);
            Assert.Equal(1, account.Saves);
            string saved = Path.Combine(account.ToSend, "SB1_310101000000001_HJ004_HJ004_201603.xml");
            Assert.Contains("<LRZE>100000</LRZE>", File.ReadAllText(saved, Encoding.GetEncoding("gb2312")));
            // The .hsqj file is copied into ToSend next to the saved XML, which is why the
            // reopened form lists two data files.
            Assert.True(File.Exists(Path.Combine(account.ToSend, "310101000000001_2015.hsqj")));

            SbxmBase again = Open(account);
            Assert.Equal("12345.67", again.GetSbxmAbstract().SE);
            Assert.Equal("20150101", again.GetSbxmAbstract().SSQS);
            Assert.Equal(2, again.GetDataFileList().Length);
            string signed = ((Bravotix.Qyd.Sbxm07.HJ001.CAObject)again.ZenmetorData).CASign.BDList[0].SignStr;
            // The opener checks the signature against the abstract of the data object, as CheckAccountCA makes it.
            XslTransform xsl = new XslTransform();
            // The text is rebuilt the way it is signed: the data object is serialized, put through
            // the HJ004 XSL and written indented in Encoding.Default. Its character count must
            // match the one in the stored signature.
            xsl.Load(new XmlTextReader(SbxmBase.GetXsl("HJ004", "HJ004")), new XmlUrlResolver(), null);
            MemoryStream data = new MemoryStream();
            Bravotix.Qyd.Util.StaticLib.Serial(again.ZenmetorData, data);
            data.Position = 0;
            MemoryStream text = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(text, Encoding.Default);
            writer.Formatting = Formatting.Indented;
            xsl.Transform(new XPathDocument(new StreamReader(data, Encoding.Default)), null, writer, null);
            writer.Close();
            Assert.Equal("SIGN" + Encoding.Default.GetString(text.ToArray()).Length, signed);
            account.Done();
        }

        [Fact]
        public void FileOfAnotherYearIsRefusedAndNothingIsSaved()
        {
            ProgramFolder.Run(typeof(HJ001Tests), nameof(Checks));
        }

        public static void Checks(string[] args)
        {
            IncomeTaxAccount account = new IncomeTaxAccount(Path.GetFullPath("acct"));
            account.FileToOpen = SettlementFile(Path.GetFullPath("."), "2014");
            SbxmBase form = Open(account);
            IncomeTaxAccount.Call(form, "buttonBrowse_Click", null, EventArgs.Empty);
            // A 2014 file does not match the 2015 period, so browse refuses it. OK then finds
            // nothing added and asks for the client file, and no save happens.
            Assert.Contains("所属年度不正确，不能添加！", account.Messages);
            IncomeTaxAccount.Call(form, "buttonOK_Click", null, EventArgs.Empty);
            Assert.Contains("请添加2016年度企业所得税汇算清缴客户端！", account.Messages);
            Assert.Equal(0, account.Saves);
            account.Done();
        }
    }
}
