// Stand-in for the USB key (UKey, USB棒): the device that holds a taxpayer's CA certificate and
// private key, as the CA layer uses it (Bravotix.Qyd.CA.CAUtility, load types
// FromUKey, TYPE_DISK, JITAT and cloud). There is no device here: the key lives in a folder,
//   $QYD_UKEY                 when that environment variable is set, else
//   ~/.qyd/ukey               (the user's home folder),
// holding two files:
//   ukey.der   the certificate (X.509, DER or PEM), readable without the PIN, as a token shows it;
//   ukey.pfx   the certificate with its RSA private key (PKCS#12), opened with the PIN, which is
//              the account's CA password.
// The key counts as inserted while ukey.pfx is there. Copy a taxpayer's ca.der and ca.pfx (the
// tax bureau's stand-in server issues them, see stubs/TaxServer) to "insert" that taxpayer's key.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace UKey
{
    public static class UKeyDevice
    {
        public const string CertificateFileName = "ukey.der";
        public const string KeyFileName = "ukey.pfx";

        /// <summary>
        /// The folder that stands for the device.
        /// </summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("QYD_UKEY");
                if (folder != null && folder.Trim().Length > 0)
                    return folder;
                string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                return Path.Combine(Path.Combine(home, ".qyd"), "ukey");
            }
        }

        /// <summary>
        /// True while the key is plugged in, i.e. its key file is there.
        /// </summary>
        public static bool Inserted
        {
            get { return File.Exists(Path.Combine(Folder, KeyFileName)); }
        }

        /// <summary>
        /// The certificate on the key, or null when no key is inserted or it holds no certificate.
        /// </summary>
        public static X509Certificate2 ReadCertificate()
        {
            string file = Path.Combine(Folder, CertificateFileName);
            if (!Inserted || !File.Exists(file))
                return null;
            return new X509Certificate2(File.ReadAllBytes(file));
        }

        /// <summary>
        /// Opens the key with its PIN: the certificate with its private key, or null when no key is
        /// inserted. A wrong PIN throws the CryptographicException of the PKCS#12 reader.
        /// </summary>
        public static X509Certificate2 Open(string pin)
        {
            if (!Inserted)
                return null;
            return new X509Certificate2(File.ReadAllBytes(Path.Combine(Folder, KeyFileName)), pin ?? "");
        }
    }
}
