using System;
using System.IO;
using System.Xml;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Net;
using Bravotix.Qyd.Zip;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>
    /// The tax bureau's stand-in server (stubs/TaxServer) driven through the program's own
    /// HttpClient, with requests signed and sealed by the CA layer.
    /// </summary>
    public class TaxServerTests : IDisposable
    {
        const string A = "310101000000001", B = "310101000000002", Password = "123456";
        readonly string dir = Path.Combine(Path.GetTempPath(), "taxserver-" + Guid.NewGuid().ToString("N"));
        readonly TaxServer.Server server;
        readonly HttpClient client = new HttpClient();
        readonly string bureauCert;

        public TaxServerTests()
        {
            foreach (string id in new[] { A, B })
            {
                Directory.CreateDirectory(Path.Combine(dir, "data", id));
                File.WriteAllText(Path.Combine(dir, "data", id, "taxpayer.xml"),
                    "<NSR><NSRMC>测试企业" + id + "</NSRMC><WZDM>SH</WZDM><CAKL>" + Password + "</CAKL></NSR>");
            }
            Directory.CreateDirectory(Path.Combine(dir, "data", A, "hd", "HD"));
            File.WriteAllText(Path.Combine(dir, "data", A, "hd", "HD", A + "_DJ_SZPM_20240301.xml"), "<DJ_SZPM><SZPM /></DJ_SZPM>");
            int port = HttpClientTests.FreePort();
            server = new TaxServer.Server(port, Path.Combine(dir, "data"), TextWriter.Null);
            server.Start();
            client.Config = new HttpConfig { Url = "http://127.0.0.1:" + port };
            bureauCert = Path.Combine(dir, "310101.der");
            client.DownFile(HttpClient.FJCAURL + "310101.der", bureauCert);
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(dir, true);
        }

        /// <summary>The key the bureau issued the taxpayer (ca.pfx beside ca.der).</summary>
        string KeyOf(string id) { return Path.Combine(dir, "data", id, "ca.pfx"); }

        DLXY Login(string id, string signedText)
        {
            string sjs = Guid.NewGuid().ToString("N");
            return client.Login(new DLQQ
            {
                DZBSZHH = id, NSRSBH = id, SJS = sjs, CAXLH = CAUtility.GetID(KeyOf(id), CALoadType.FromKeyFile),
                SJSQM = CAUtility.GetStringSign(KeyOf(id), Password, signedText ?? sjs, CALoadType.FromKeyFile)
            });
        }

        /// <summary>A declaration package of taxpayer A (one SB101 file), signed with signer's key.</summary>
        SBSJB Package(string signer)
        {
            string file = Path.Combine(dir, "SB1_" + A + "_SB101_SB101_202403.xml");
            File.WriteAllText(file, "<SB101><Head><NSRSBH>" + A + "</NSRSBH><SBBDM>SB101</SBBDM><SE>123.45</SE></Head><Body /></SB101>");
            byte[] zip = ZipUtility.ZipFiles(new[] { file }, Path.Combine(dir, "package.zip"));
            return new SBSJB
            {
                DZBSZHH = A, NSRSBH = A, CAXLH = CAUtility.GetID(KeyOf(A), CALoadType.FromKeyFile),
                JDCAXLH = CAUtility.GetID(bureauCert, CALoadType.FromFile), SBRQ = "20240410", WJM = "package.zip",
                YSJMSJB = CAUtility.EncrytAndSign(zip, Password, KeyOf(signer), bureauCert, "", CALoadType.FromKeyFile),
                SBXMH = new[] { new SBSJBSBXMHSBXM { SBXMDM = "SB101", SBXMMC = "增值税申报", SSQS = "20240301", SSQZ = "20240331", SBBDM = "SB101" } }
            };
        }

        /// <summary>Fetches every receipt waiting, as the receipt download does; returns the last one's document.</summary>
        XmlDocument FetchReceipt(out HZSJB hzsjb)
        {
            HZXZQQXY list = client.DownloadHzlb(new HZXZQQ { DZBSZHH = A, NSRSBH = A });
            Assert.Single(list.HZH);
            hzsjb = client.DownloadHz(new HZXZ { DZBSZHH = A, NSRSBH = A, HZHM = list.HZH[0].Value });
            string file = Path.Combine(dir, hzsjb.WJM);
            ZipUtility.UnzipBytes(CAUtility.DecryptAndVerify(hzsjb.YSJMSJB, Password, KeyOf(A), bureauCert, CALoadType.FromKeyFile), file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Empty(client.DownloadHzlb(new HZXZQQ { DZBSZHH = A, NSRSBH = A }).HZH);
            return doc;
        }

        [Fact]
        public void LoginSendReceiptAssessmentAndCancel()
        {
            Assert.Equal(DLResult.Success, Login(A, null).Result);

            SBFSXY sent = client.SendSbsj(Package(A));
            Assert.Equal(SBFSResult.Success, sent.Result);
            HZSJB hzsjb;
            XmlDocument receipt = FetchReceipt(out hzsjb);
            Assert.Equal("0", hzsjb.HZLX);
            Assert.Equal(sent.SBXH, receipt.SelectSingleNode("/SBHZ/SBXH").InnerText);
            Assert.Equal("123.45", receipt.SelectSingleNode("/SBHZ/JE").InnerText);

            HDGXQQXY hd = client.DownloadHd(new HDGXQQ { DZBSZHH = A, NSRSBH = A, CRC = "", SQSJCRC = "", DMCRC = "", FPCRC = "" });
            HDGXQQXYHDXXHHDXX data = Assert.Single(hd.HDXXH);
            Assert.Equal("0", data.SJLX);
            string zip = Path.Combine(dir, "hd.zip");
            File.WriteAllBytes(zip, CAUtility.DecryptAndVerify(data.YSJMSJB, Password, KeyOf(A), bureauCert, CALoadType.FromKeyFile));
            ZipUtility.UnZip(zip, Path.Combine(dir, "HDSJ"));
            Assert.True(File.Exists(Path.Combine(dir, "HDSJ", A + "_DJ_SZPM_20240301.xml")));
            Assert.Empty(client.DownloadHd(new HDGXQQ { DZBSZHH = A, NSRSBH = A, CRC = data.CRC }).HDXXH);

            Login(A, null);
            SBCXXY cancelled = client.SendCXQQ(new CXSJB { DZBSZHH = A, NSRSBH = A, CAXLH = hzsjb.CAXLH, SBXH = sent.SBXH, CXRQ = "20240411" });
            Assert.True(string.IsNullOrEmpty(cancelled.CWXX), cancelled.CWXX);
            FetchReceipt(out hzsjb);
            Assert.Equal("4", hzsjb.HZLX);
            Assert.Equal(sent.SBXH, hzsjb.SBXH);
        }

        [Fact]
        public void LoginIsRefusedForAWrongSignatureOrAnUnknownTaxpayer()
        {
            Assert.Equal(DLResult.InvalidSign, Login(A, "not the challenge").Result);
            DLXY unknown = client.Login(new DLQQ { DZBSZHH = "310101999999999", NSRSBH = "310101999999999", SJS = "x", SJSQM = "" });
            Assert.Equal(DLResult.NoAccount, unknown.Result);
            Assert.Contains("纳税人不存在", unknown.CWXX);
        }

        [Fact]
        public void PackageIsRefusedWhenSignedByAnotherOrFiledTwice()
        {
            Login(A, null);
            SBFSXY forged = client.SendSbsj(Package(B));
            Assert.Equal(SBFSResult.InvalidSign, forged.Result);
            Assert.Null(forged.SBXH);

            Assert.Equal(SBFSResult.Success, client.SendSbsj(Package(A)).Result);
            SBFSXY again = client.SendSbsj(Package(A));
            Assert.Equal(SBFSResult.CFSB, again.Result);
            Assert.Contains("重复申报", again.CWXX);
        }
    }
}
