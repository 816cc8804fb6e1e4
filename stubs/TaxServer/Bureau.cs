// Part of the stand-in for the tax bureau's server (stubs/TaxServer):
// what the bureau keeps in its data folder DIR.
//   DIR/bureau/bureau.pfx, bureau.der, password.txt   the bureau's key (PKCS#12), its certificate
//                                   (served at /qyd/fjca/) and the key's password; made on first start
//   DIR/bureau/seq.txt              the last number handed out (declaration serials SBXH, receipts HZHM)
//   DIR/bureau/errorreport/         error reports the program sent
//   DIR/rjgx/                       optional UpdateControl.xml and SBXM07List.xml (else an empty list)
//                                   and the files they list, served at /qyd/rjgx/<name>
//   DIR/pages/                      optional help pages, by their path (else a short built-in page)
//   DIR/te/<SWJGDM>.txt             optional: the messenger's service group of a tax office (WebTE.cs)
//   DIR/<DZBSZHH>/                  one folder per taxpayer, see Taxpayer
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Bravotix.Qyd.CA;

namespace TaxServer
{
    /// <summary>
    /// One taxpayer's folder DIR/&lt;DZBSZHH&gt;:
    ///   taxpayer.xml   &lt;NSR&gt;&lt;NSRSBH/&gt;&lt;NSRMC/&gt;&lt;SWJGDM/&gt;&lt;SWJGMC/&gt;&lt;WZDM/&gt;&lt;WZMC/&gt;&lt;CWBG_EMAIL/&gt;&lt;CAKL/&gt;&lt;/NSR&gt;
    ///                  (NSRSBH defaults to the folder name, SWJGDM to its first six characters;
    ///                  CWBG_EMAIL, optional, is the site's error-report address;
    ///                  CAKL is the CA password of the key the bureau issues when ca.der is missing)
    ///   ca.der         the taxpayer's certificate; logins and packages are checked against it
    ///   ca.pfx         the key the bureau issued (PKCS#12, password CAKL), to copy to the client
    ///   hd/HD hd/SQSJ hd/DM hd/FP   assessment data files, previous-period data, code tables, invoice data
    ///   pz/&lt;PZHM&gt;.xml   payment vouchers to hand out; pz/fetched/ once handed out
    ///   hg/&lt;yyyyMM&gt;/&lt;HZHM&gt;.xml   customs records of a month; hg/fetched/ once handed out
    ///   sb/&lt;SBXH&gt;/     each declaration package received: SBSJB.xml, files/ (its declarations),
    ///                  CXSJB_&lt;SBXMDM&gt;.xml for each item cancelled
    ///   hz/&lt;HZHM&gt;.xml   receipts waiting (the HZSJB answer); hz/fetched/ once handed out
    ///   tz/&lt;HZHM&gt;.xml   notices (TZ documents) placed by hand; in the receipt list as type 2
    ///   tzfk/, survey/, YHXXDJ.xml   notice feedback, surveys and user details received
    /// </summary>
    public class Taxpayer
    {
        public string Folder;
        public string Dzbszhh;
        public string Nsrsbh;
        public string Nsrmc;
        public string Swjgdm;
        public string Swjgmc;
        public string Wzdm;
        public string Wzmc;
        public string CwbgEmail;
        public string Cakl;

        public string CertFile
        {
            get { return Path.Combine(Folder, "ca.der"); }
        }

        public string Dir(string name)
        {
            string path = Path.Combine(Folder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The certificate's serial (CAXLH), or null without a certificate.</summary>
        public string Caxlh
        {
            get { return File.Exists(CertFile) ? CAUtility.GetID(CertFile, CALoadType.FromFile) : null; }
        }

        private static string Text(XmlElement root, string name, string defaultValue)
        {
            XmlElement e = root[name];
            return e == null || e.InnerText.Trim().Length == 0 ? defaultValue : e.InnerText.Trim();
        }

        /// <summary>The taxpayer of a folder, or null when it holds no taxpayer.xml.</summary>
        public static Taxpayer Load(string folder)
        {
            string file = Path.Combine(folder, "taxpayer.xml");
            if (!File.Exists(file))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            Taxpayer t = new Taxpayer();
            t.Folder = folder;
            t.Dzbszhh = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar));
            t.Nsrsbh = Text(doc.DocumentElement, "NSRSBH", t.Dzbszhh);
            t.Nsrmc = Text(doc.DocumentElement, "NSRMC", t.Nsrsbh);
            t.Swjgdm = Text(doc.DocumentElement, "SWJGDM", t.Nsrsbh.Length >= 6 ? t.Nsrsbh.Substring(0, 6) : t.Nsrsbh);
            t.Swjgmc = Text(doc.DocumentElement, "SWJGMC", t.Swjgdm);
            t.Wzdm = Text(doc.DocumentElement, "WZDM", null);
            t.Wzmc = Text(doc.DocumentElement, "WZMC", t.Wzdm);
            t.CwbgEmail = Text(doc.DocumentElement, "CWBG_EMAIL", null);
            t.Cakl = Text(doc.DocumentElement, "CAKL", null);
            return t;
        }
    }

    public class Bureau
    {
        public readonly string DataDirectory;
        private string password;
        private readonly object seqLock = new object();

        public Bureau(string dataDirectory)
        {
            DataDirectory = Path.GetFullPath(dataDirectory);
        }

        public string BureauDirectory
        {
            get { return Path.Combine(DataDirectory, "bureau"); }
        }

        public string KeyFile
        {
            get { return Path.Combine(BureauDirectory, "bureau.pfx"); }
        }

        public string CertFile
        {
            get { return Path.Combine(BureauDirectory, "bureau.der"); }
        }

        public string Caxlh
        {
            get { return CAUtility.GetID(CertFile, CALoadType.FromFile); }
        }

        /// <summary>
        /// Makes the bureau's key on first start, and issues a key to each taxpayer that has a CA
        /// password but no certificate yet.
        /// </summary>
        public void Open(TextWriter log)
        {
            Directory.CreateDirectory(BureauDirectory);
            string passwordFile = Path.Combine(BureauDirectory, "password.txt");
            if (!File.Exists(KeyFile))
            {
                byte[] random = new byte[12];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(random);
                File.WriteAllText(passwordFile, Convert.ToBase64String(random));
                X509Certificate2 cert = CertificateMaker.Create("国家税务局", null, 20);
                File.WriteAllBytes(KeyFile, cert.Export(X509ContentType.Pkcs12, File.ReadAllText(passwordFile)));
                File.WriteAllBytes(CertFile, cert.Export(X509ContentType.Cert));
                log.WriteLine("made the bureau's certificate " + CertFile);
            }
            password = File.ReadAllText(passwordFile).Trim();
            X509Certificate2 bureauKey = CAAPI.LoadKey(KeyFile, password, CALoadType.FromKeyFile);
            foreach (Taxpayer t in Taxpayers())
            {
                if (File.Exists(t.CertFile) || t.Cakl == null)
                    continue;
                X509Certificate2 cert = CertificateMaker.Create(t.Nsrmc, bureauKey, 5);
                File.WriteAllBytes(Path.Combine(t.Folder, "ca.pfx"), cert.Export(X509ContentType.Pkcs12, t.Cakl));
                File.WriteAllBytes(t.CertFile, cert.Export(X509ContentType.Cert));
                log.WriteLine("issued " + t.Dzbszhh + " the certificate " + cert.SerialNumber + " (ca.der, ca.pfx)");
            }
        }

        public List<Taxpayer> Taxpayers()
        {
            List<Taxpayer> list = new List<Taxpayer>();
            string[] folders = Directory.GetDirectories(DataDirectory);
            Array.Sort(folders, StringComparer.Ordinal);
            foreach (string folder in folders)
            {
                Taxpayer t = Taxpayer.Load(folder);
                if (t != null)
                    list.Add(t);
            }
            return list;
        }

        /// <summary>The taxpayer of an e-filing number, read afresh, or null.</summary>
        public Taxpayer Find(string dzbszhh)
        {
            if (dzbszhh == null || dzbszhh.Trim().Length == 0 || dzbszhh.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || dzbszhh.StartsWith("."))
                return null;
            string folder = Path.Combine(DataDirectory, dzbszhh.Trim());
            return Directory.Exists(folder) ? Taxpayer.Load(folder) : null;
        }

        /// <summary>The next number (SBXH, HZHM): yyyyMMdd and a running count.</summary>
        public string NextNumber()
        {
            lock (seqLock)
            {
                string file = Path.Combine(BureauDirectory, "seq.txt");
                long n = File.Exists(file) ? long.Parse(File.ReadAllText(file).Trim()) : 0;
                n++;
                File.WriteAllText(file, n.ToString());
                return DateTime.Now.ToString("yyyyMMdd") + n.ToString("D6");
            }
        }

        /// <summary>Signs data with the bureau's key and seals it for the taxpayer (YSJMSJB).</summary>
        public byte[] Seal(byte[] data, Taxpayer receiver)
        {
            return CAUtility.EncrytAndSign(data, password, KeyFile, receiver.CertFile, "", CALoadType.FromKeyFile);
        }

        /// <summary>Opens what the taxpayer sealed for the bureau, checking that the taxpayer signed it.</summary>
        public byte[] Unseal(byte[] data, Taxpayer sender)
        {
            return CAUtility.DecryptAndVerify(data, password, KeyFile, sender.CertFile, CALoadType.FromKeyFile);
        }
    }
}
