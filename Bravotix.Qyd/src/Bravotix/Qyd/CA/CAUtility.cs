// CA工具类：what the program asks of the account's CA certificate (load, sign, verify, encrypt
// for the tax bureau, the certificate's serial and dates), as its callers in all parts ask it;
// the key scheme and file formats are described at the top of CAAPI.cs.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using UKey;

namespace Bravotix.Qyd.CA
{
    public class CAUtility
    {
        /// <summary>
        /// Set before a run of signatures (a form signing its pages): the key is opened once and
        /// kept until UnInitialOnceCA.
        /// </summary>
        public static bool InitialOnce = false;

        private static X509Certificate2 onceKey;
        private static string onceKeyName;

        /// <summary>
        /// Releases the key kept since InitialOnce was set, and clears InitialOnce.
        /// </summary>
        public static void UnInitialOnceCA()
        {
            onceKey = null;
            onceKeyName = null;
            InitialOnce = false;
        }

        private static X509Certificate2 GetKey(string keyFileName, string password, CALoadType loadType)
        {
            string name = loadType + "|" + keyFileName + "|" + password;
            if (InitialOnce && onceKey != null && onceKeyName == name)
                return onceKey;
            X509Certificate2 key = CAAPI.LoadKey(keyFileName, password, loadType);
            if (InitialOnce)
            {
                onceKey = key;
                onceKeyName = name;
            }
            return key;
        }

        /// <summary>
        /// The load type from its stored name; a missing or unknown name is the USB key, as a new
        /// account has (Account.CreateNewAccount).
        /// </summary>
        public static CALoadType GetCALoadType(string caTypeString)
        {
            if (caTypeString != null)
            {
                foreach (string name in Enum.GetNames(typeof(CALoadType)))
                    if (string.Compare(name, caTypeString.Trim(), true) == 0)
                        return (CALoadType)Enum.Parse(typeof(CALoadType), name);
            }
            return CALoadType.FromUKey;
        }

        /// <summary>
        /// The name, serial and validity of a certificate: a certificate file, or the key that the
        /// file name and load type stand for.
        /// </summary>
        public static AllCertInfo GetCAInfos(string fileName, CALoadType loadType)
        {
            X509Certificate2 cert = CAAPI.LoadCertificate(fileName, loadType);
            AllCertInfo info = new AllCertInfo();
            info.YongHu_TongYongMing = cert.GetNameInfo(X509NameType.SimpleName, false);
            info.ID = cert.SerialNumber;
            info.YouXiaoQiShi = cert.NotBefore.ToString("yyyyMMddHHmmss");
            info.YouXiaoQiZhi = cert.NotAfter.ToString("yyyyMMddHHmmss");
            return info;
        }

        /// <summary>
        /// The serial (CAXLH) of the certificate on the key; "USB" with a device load type reads
        /// the USB key. No key throws CAException CA_ERR_NOCERT.
        /// </summary>
        public static string GetID(string keyFileName, CALoadType loadType)
        {
            return CAAPI.LoadCertificate(keyFileName, loadType).SerialNumber;
        }

        /// <summary>
        /// 签名: the signature string of a text, made with the key (keyFileName as
        /// Account.KeyFileName gives it, "USB" for the USB key) opened with the CA password.
        /// </summary>
        public static string GetStringSign(string keyFileName, string password, string source, CALoadType loadType)
        {
            return CAAPI.SignString(GetKey(keyFileName, password, loadType), source);
        }

        /// <summary>
        /// 验证签名: checks a signature string over a text. When certFileName is given, the
        /// signature must have been made with that certificate's key. Returns the signer's serial;
        /// a bad signature throws CAException.
        /// </summary>
        public static string VerifySign(string source, string signString, string certFileName)
        {
            X509Certificate2 expected = null;
            if (certFileName != null && certFileName.Length > 0)
                expected = CAAPI.ReadCertificateFile(certFileName);
            return CAAPI.VerifyString(source, signString, expected).SerialNumber;
        }

        /// <summary>
        /// 加密并签名: the envelope of data, signed with the account's key and encrypted for the
        /// receiver's certificate (the tax bureau's .der). signCertFileName names the signer's
        /// certificate where the vendor's key kept it apart; here the key holds its certificate, so
        /// callers pass "".
        /// </summary>
        public static byte[] EncrytAndSign(byte[] data, string password, string keyFileName, string receiverCertFileName, string signCertFileName, CALoadType loadType)
        {
            X509Certificate2 receiver = CAAPI.ReadCertificateFile(receiverCertFileName);
            return CAAPI.SealEnvelope(data, GetKey(keyFileName, password, loadType), receiver);
        }

        /// <summary>
        /// 解密并验证: opens an envelope made by EncrytAndSign with the receiver's own key, checks
        /// the signature and, when senderCertFileName is given, that the sender is that
        /// certificate. Returns the data.
        /// </summary>
        public static byte[] DecryptAndVerify(byte[] data, string password, string keyFileName, string senderCertFileName, CALoadType loadType)
        {
            X509Certificate2 expected = null;
            if (senderCertFileName != null && senderCertFileName.Length > 0)
                expected = CAAPI.ReadCertificateFile(senderCertFileName);
            X509Certificate2 sender;
            return CAAPI.OpenEnvelope(data, GetKey(keyFileName, password, loadType), expected, out sender);
        }

        /// <summary>
        /// On leaving the program: reminds the user to take out the USB key while it is plugged in.
        /// </summary>
        public static void CheckUSB(IWin32Window owner)
        {
            if (UKeyDevice.Inserted)
                MessageBox.Show(owner, "请拔出USB棒，并妥善保管。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
