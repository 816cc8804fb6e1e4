// Part of the stand-in for the tax bureau's server (stubs/TaxServer).
// The bureau plays its own certificate authority: it makes its own certificate (self-signed)
// and issues each taxpayer's. Mono has no CertificateRequest, so the certificate (X.509 v3, RSA
// 2048, SHA-256 with RSA, no extensions) is written here in DER and then handed to
// System.Security.Cryptography.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace TaxServer
{
    public static class CertificateMaker
    {
        /// <summary>
        /// A new RSA key and its certificate for commonName, signed by issuer (its key), or by
        /// itself when issuer is null. The serial is 8 hex digits.
        /// </summary>
        public static X509Certificate2 Create(string commonName, X509Certificate2 issuer, int years)
        {
            // Mono reads back about one key in sixty from its own PKCS#12 export without the private
            // key; such a key is made again, so that every key file the stand-in writes can be opened.
            while (true)
            {
                X509Certificate2 cert = CreateOnce(commonName, issuer, years);
                if (new X509Certificate2(cert.Export(X509ContentType.Pkcs12, "check"), "check").HasPrivateKey)
                    return cert;
            }
        }

        private static X509Certificate2 CreateOnce(string commonName, X509Certificate2 issuer, int years)
        {
            RSA key = new RSACryptoServiceProvider(2048);
            byte[] serial = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(serial);
            serial[0] = (byte)((serial[0] & 0x7F) | 0x10);
            byte[] subject = Seq(Set(Seq(Oid("2.5.4.3"), Der(0x0C, Encoding.UTF8.GetBytes(commonName)))));
            byte[] issuerName = issuer == null ? subject : issuer.SubjectName.RawData;
            RSA signKey = issuer == null ? key : issuer.GetRSAPrivateKey();
            DateTime from = DateTime.UtcNow.AddDays(-1);
            RSAParameters p = key.ExportParameters(false);
            byte[] spki = Seq(Seq(Oid("1.2.840.113549.1.1.1"), Der(0x05)), BitString(Seq(Int(p.Modulus), Int(p.Exponent))));
            byte[] alg = Seq(Oid("1.2.840.113549.1.1.11"), Der(0x05));
            byte[] tbs = Seq(Der(0xA0, Int(new byte[] { 2 })), Int(serial), alg, issuerName,
                Seq(Time(from), Time(from.AddYears(years))), subject, spki);
            byte[] signature = signKey.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return new X509Certificate2(Seq(tbs, alg, BitString(signature))).CopyWithPrivateKey(key);
        }

        private static byte[] Der(byte tag, params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            int length = 0;
            foreach (byte[] part in parts)
                length += part.Length;
            ms.WriteByte(tag);
            if (length < 0x80)
                ms.WriteByte((byte)length);
            else
            {
                List<byte> bytes = new List<byte>();
                for (int n = length; n > 0; n >>= 8)
                    bytes.Insert(0, (byte)(n & 0xFF));
                ms.WriteByte((byte)(0x80 | bytes.Count));
                ms.Write(bytes.ToArray(), 0, bytes.Count);
            }
            foreach (byte[] part in parts)
                ms.Write(part, 0, part.Length);
            return ms.ToArray();
        }

        private static byte[] Seq(params byte[][] parts) { return Der(0x30, parts); }

        private static byte[] Set(params byte[][] parts) { return Der(0x31, parts); }

        private static byte[] BitString(byte[] bits) { return Der(0x03, new byte[] { 0 }, bits); }

        /// <summary>A positive INTEGER from unsigned big-endian bytes.</summary>
        private static byte[] Int(byte[] value)
        {
            int i = 0;
            while (i < value.Length - 1 && value[i] == 0)
                i++;
            byte[] trimmed = new byte[value.Length - i];
            Array.Copy(value, i, trimmed, 0, trimmed.Length);
            if ((trimmed[0] & 0x80) != 0)
                return Der(0x02, new byte[] { 0 }, trimmed);
            return Der(0x02, trimmed);
        }

        private static byte[] Oid(string oid)
        {
            string[] arcs = oid.Split('.');
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)(int.Parse(arcs[0]) * 40 + int.Parse(arcs[1])));
            for (int i = 2; i < arcs.Length; i++)
            {
                long arc = long.Parse(arcs[i]);
                List<byte> group = new List<byte>();
                group.Add((byte)(arc & 0x7F));
                for (arc >>= 7; arc > 0; arc >>= 7)
                    group.Insert(0, (byte)(0x80 | (arc & 0x7F)));
                bytes.AddRange(group);
            }
            return Der(0x06, bytes.ToArray());
        }

        private static byte[] Time(DateTime utc)
        {
            if (utc.Year < 2050)
                return Der(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss") + "Z"));
            return Der(0x18, Encoding.ASCII.GetBytes(utc.ToString("yyyyMMddHHmmss") + "Z"));
        }
    }
}
