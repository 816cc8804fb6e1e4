// CA接口：the certificate and key operations under CAUtility, with the CA error codes, for the
// callers of the CA layer in all parts. Keys work
// for real through System.Security.Cryptography:
// - a certificate is an X.509 file, DER or PEM (.der .cer .crt .pem); its serial in hex is the
//   CAXLH, its NotBefore/NotAfter the validity dates;
// - a key is a PKCS#12 file (.pfx .p12, or .dat for FromDATFile) holding the RSA private key with
//   its certificate, protected by the CA password; a key folder (FromKeyFile, FromCertFile) holds
//   one key file and its certificate file; beside a key file its certificate may stand under the
//   same name with .der or .cer, so that the serial can be read without the password;
// - the USB key device is the stand-in in stubs/UKey (UKeyDevice), which holds the same two files.
// Signatures and envelopes are PKCS#7 (CMS), SHA-256 with RSA:
// - a string's signature (签名串) is base64 of a detached SignedData over the string's UTF-8 bytes,
//   carrying the signer's certificate;
// - the envelope (EncrytAndSign, YSJMSJB) is an EnvelopedData for the receiver's certificate
//   whose content is a SignedData of the data by the sender, carrying the sender's certificate.
//   Opening it decrypts with the receiver's key, checks the signature and gives the data back.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using UKey;

namespace Bravotix.Qyd.CA
{
    public class CAAPI
    {
        /// <summary>CA操作失败</summary>
        public const uint CA_ERR_FAILED = 0x82040001;
        /// <summary>找不到证书（未插入USB棒）; CheckAccountCA.CheckID tests 2181300226.</summary>
        public const uint CA_ERR_NOCERT = 0x82040002;
        /// <summary>证书口令错误; FormAccountPassword shows its message.</summary>
        public const uint CA_ERR_PASSWORD = 0x82040003;
        /// <summary>签名验证失败</summary>
        public const uint CA_ERR_VERIFY = 0x82040010;
        /// <summary>数据不是发给本证书的，无法解密</summary>
        public const uint CA_ERR_DECRYPT = 0x82040011;
        /// <summary>签名者不是所要求的证书</summary>
        public const uint CA_ERR_SIGNER = 0x82040012;
        /// <summary>证书文件格式不正确; FormAccountPassword shows its message.</summary>
        public const uint CA_ERR_FORMAT = 0x82040037;

        private const string SHA256Oid = "2.16.840.1.101.3.4.2.1";

        /// <summary>
        /// The text of a CA error code.
        /// </summary>
        public static string GetErrorMessage(uint errorCode)
        {
            switch (errorCode)
            {
                case CA_ERR_FAILED: return "CA操作失败";
                case CA_ERR_NOCERT: return "未找到证书，请插入USB棒或检查证书文件";
                case CA_ERR_PASSWORD: return "证书口令错误";
                case CA_ERR_VERIFY: return "签名验证失败";
                case CA_ERR_DECRYPT: return "数据不是发给本证书的，无法解密";
                case CA_ERR_SIGNER: return "签名证书不符";
                case CA_ERR_FORMAT: return "证书文件格式不正确";
                default: return "CA未知错误（0x" + errorCode.ToString("x") + "）";
            }
        }

        /// <summary>
        /// True for the load types whose key the USB key device holds.
        /// </summary>
        public static bool IsDevice(CALoadType loadType)
        {
            return loadType == CALoadType.FromUKey || loadType == CALoadType.TYPE_DISK
                || loadType == CALoadType.JITAT || loadType == CALoadType.cloud;
        }

        private static bool IsCertificateFile(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLower();
            return ext == ".der" || ext == ".cer" || ext == ".crt" || ext == ".pem";
        }

        private static string FirstFile(string folder, string[] patterns)
        {
            foreach (string pattern in patterns)
            {
                string[] files = Directory.GetFiles(folder, pattern);
                Array.Sort(files, StringComparer.Ordinal);
                if (files.Length > 0)
                    return files[0];
            }
            return null;
        }

        /// <summary>
        /// The key file and the certificate file that a key file name stands for (either may be
        /// null): a folder gives the key file and the certificate file in it, a certificate file
        /// itself, a key file itself and the certificate beside it.
        /// </summary>
        private static void ResolveFiles(string keyFileName, out string keyFile, out string certFile)
        {
            keyFile = null;
            certFile = null;
            if (keyFileName == null || keyFileName.Length == 0)
                return;
            if (Directory.Exists(keyFileName))
            {
                keyFile = FirstFile(keyFileName, new string[] { "*.pfx", "*.p12", "*.dat" });
                certFile = FirstFile(keyFileName, new string[] { "*.der", "*.cer", "*.crt", "*.pem" });
            }
            else if (File.Exists(keyFileName))
            {
                if (IsCertificateFile(keyFileName))
                    certFile = keyFileName;
                else
                {
                    keyFile = keyFileName;
                    foreach (string ext in new string[] { ".der", ".cer" })
                        if (File.Exists(Path.ChangeExtension(keyFileName, ext)))
                        {
                            certFile = Path.ChangeExtension(keyFileName, ext);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Reads a certificate file (DER or PEM).
        /// </summary>
        public static X509Certificate2 ReadCertificateFile(string fileName)
        {
            if (fileName == null || !File.Exists(fileName))
                throw new CAException(CA_ERR_NOCERT, fileName);
            try
            {
                return new X509Certificate2(File.ReadAllBytes(fileName));
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_FORMAT, e.Message);
            }
        }

        /// <summary>
        /// The certificate (public part) of a key, read without its password.
        /// </summary>
        public static X509Certificate2 LoadCertificate(string keyFileName, CALoadType loadType)
        {
            if (IsDevice(loadType))
            {
                X509Certificate2 cert;
                try
                {
                    cert = UKeyDevice.ReadCertificate();
                }
                catch (CryptographicException e)
                {
                    throw new CAException(CA_ERR_FORMAT, e.Message);
                }
                if (cert == null)
                    throw new CAException(CA_ERR_NOCERT);
                return cert;
            }
            string keyFile, certFile;
            ResolveFiles(keyFileName, out keyFile, out certFile);
            if (certFile == null)
                throw new CAException(CA_ERR_NOCERT, keyFileName);
            return ReadCertificateFile(certFile);
        }

        /// <summary>
        /// The key opened with its password: the certificate with its private key.
        /// </summary>
        public static X509Certificate2 LoadKey(string keyFileName, string password, CALoadType loadType)
        {
            X509Certificate2 key;
            try
            {
                if (IsDevice(loadType))
                {
                    key = UKeyDevice.Open(password);
                    if (key == null)
                        throw new CAException(CA_ERR_NOCERT);
                }
                else
                {
                    string keyFile, certFile;
                    ResolveFiles(keyFileName, out keyFile, out certFile);
                    if (keyFile == null)
                        throw new CAException(CA_ERR_NOCERT, keyFileName);
                    key = new X509Certificate2(File.ReadAllBytes(keyFile), password ?? "");
                }
                // Mono may also read a key (file or USB key) opened with a wrong password as its
                // certificate alone.
                if (!key.HasPrivateKey)
                    throw new CAException(CA_ERR_PASSWORD);
            }
            catch (CryptographicException)
            {
                // The PKCS#12 reader tells a wrong password only as a file it cannot decode.
                throw new CAException(CA_ERR_PASSWORD);
            }
            return key;
        }

        private static CmsSigner CreateSigner(X509Certificate2 key)
        {
            CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, key);
            signer.DigestAlgorithm = new Oid(SHA256Oid);
            signer.IncludeOption = X509IncludeOption.EndCertOnly;
            return signer;
        }

        /// <summary>
        /// Checks that a SignedData holds a valid signature, and, when expected is given, that it
        /// was made with that certificate. Returns the signer's certificate.
        /// </summary>
        private static X509Certificate2 CheckSigner(SignedCms cms, X509Certificate2 expected)
        {
            try
            {
                cms.CheckSignature(true);
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_VERIFY, e.Message);
            }
            if (cms.SignerInfos.Count != 1 || cms.SignerInfos[0].Certificate == null)
                throw new CAException(CA_ERR_VERIFY, "签名中没有签名者证书");
            X509Certificate2 signer = cms.SignerInfos[0].Certificate;
            if (expected != null && Convert.ToBase64String(expected.RawData) != Convert.ToBase64String(signer.RawData))
                throw new CAException(CA_ERR_SIGNER, signer.SerialNumber);
            return signer;
        }

        /// <summary>
        /// 签名: the signature string of a text.
        /// </summary>
        public static string SignString(X509Certificate2 key, string source)
        {
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(source ?? "")), true);
                cms.ComputeSignature(CreateSigner(key), true);
                return Convert.ToBase64String(cms.Encode());
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_FAILED, e.Message);
            }
        }

        /// <summary>
        /// 验证签名: checks a signature string over a text; returns the signer's certificate.
        /// </summary>
        public static X509Certificate2 VerifyString(string source, string signString, X509Certificate2 expected)
        {
            SignedCms cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(source ?? "")), true);
            try
            {
                cms.Decode(Convert.FromBase64String(signString ?? ""));
            }
            catch (Exception e)
            {
                if (e is CryptographicException || e is FormatException)
                    throw new CAException(CA_ERR_VERIFY, e.Message);
                throw;
            }
            return CheckSigner(cms, expected);
        }

        /// <summary>
        /// 加密并签名: signs the data with the sender's key and seals it for the receiver.
        /// </summary>
        public static byte[] SealEnvelope(byte[] data, X509Certificate2 key, X509Certificate2 receiver)
        {
            try
            {
                SignedCms signed = new SignedCms(new ContentInfo(data), false);
                signed.ComputeSignature(CreateSigner(key), true);
                EnvelopedCms envelope = new EnvelopedCms(new ContentInfo(signed.Encode()));
                envelope.Encrypt(new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, receiver));
                return envelope.Encode();
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_FAILED, e.Message);
            }
        }

        /// <summary>
        /// 解密并验证签名: opens an envelope with the receiver's key and checks the sender's
        /// signature (and, when expectedSender is given, that it is that certificate's).
        /// </summary>
        public static byte[] OpenEnvelope(byte[] envelopeBytes, X509Certificate2 key, X509Certificate2 expectedSender, out X509Certificate2 sender)
        {
            EnvelopedCms envelope = new EnvelopedCms();
            SignedCms signed = new SignedCms();
            try
            {
                envelope.Decode(envelopeBytes);
                envelope.Decrypt(new X509Certificate2Collection(key));
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_DECRYPT, e.Message);
            }
            try
            {
                signed.Decode(envelope.ContentInfo.Content);
            }
            catch (CryptographicException e)
            {
                throw new CAException(CA_ERR_VERIFY, e.Message);
            }
            sender = CheckSigner(signed, expectedSender);
            return signed.ContentInfo.Content;
        }
    }
}
