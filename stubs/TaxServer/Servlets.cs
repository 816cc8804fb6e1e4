// Part of the stand-in for the tax bureau's server (stubs/TaxServer):
// the servlets the program POSTs to (001 Net/HttpClient.cs), with the client's own beans
// (Bravotix.Qyd.Data.Net) and serializer (StaticLib). Application errors are answered with HTTP
// 200 and FHDM/CWXX, as the client reads them; a non-2xx status is a network failure to it.
// Receipt contents (the XML sealed in YSJMSJB) follow the receipt classes the client reads:
// SBHZ (申报回执), SBCXHZ (撤销回执); vouchers and customs records are handed out as found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Util;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace TaxServer
{
    public partial class Server
    {
        private object Post(string path, string text, string session, HttpListenerResponse response)
        {
            switch (path)
            {
                case "/wzd/wzdDengLServlet": return Login(Parse<DLQQ>(text), response);
                case "/wzd/wzdDengCServlet": return Logout(Parse<DCQQ>(text), session);
                case "/wzd/wzdShenBBUploadServlet": return Send(Parse<SBSJB>(text), session);
                case "/wzd/wzdShenBCXUploadServlet": return Cancel(Parse<CXSJB>(text), session);
                case "/wzd/wzdSbxhZhhcxServlet": return CompareSbxh(Parse<SBXHBDQQ>(text), session);
                case "/wzd/wzdHuiZHDownloadServlet": return List(Parse<HZXZQQ>(text), session, "hz");
                case "/wzd/wzdPingZHDownloadServlet": return List(Parse<HZXZQQ>(text), session, "pz");
                case "/wzd/wzdHaiGMXCXDownloadServlet": return ListCustoms(Parse<CXQQ>(text), session);
                case "/wzd/wzdHuiZSJDownloadServlet": return Fetch(Parse<HZXZ>(text), session, "hz");
                case "/wzd/wzdPingZSJDownloadServlet": return Fetch(Parse<HZXZ>(text), session, "pz");
                case "/wzd/wzdHaiGMXCXSJDownloadServlet": return Fetch(Parse<HZXZ>(text), session, "hg");
                case "/wzd/wzdHeDGXDownloadServlet": return Assessments(Parse<HDGXQQ>(text), session);
                case "/wzd/wzdXiTSJGetServlet": return ServerTime();
                case "/wzd/wzdPingZPrintCSGetServlet": return PrintCount(Load(text), session);
                case "/wzd/wzdTongZFKServlet": return Feedback(Load(text), session);
                case "/wzd/wzdYongHDCServlet": return Survey(Parse<FWDCXXFCQQ>(text), session);
                case "/qyd/qyderrorreport": return ErrorReport(Parse<ErrorReprot>(text));
                case "/WebTE/InformationPort": return WebTE(text);
                case "/wzd/":
                    string root = Load(text).DocumentElement.Name;
                    if (root == "YHXXDJ")
                        return UserInfo(Parse<YHXXDJ>(text));
                    return null;
                default:
                    return null;
            }
        }

        private static T Parse<T>(string text)
        {
            return (T)StaticLib.DeserializeXmlFragment(text, typeof(T));
        }

        private static XmlDocument Load(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(text);
            return doc;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>A name from a request used as a file name: plain, no path.</summary>
        private static bool IsPlainName(string name)
        {
            return name != null && name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name.IndexOf('/') < 0 && name.IndexOf('\\') < 0 && !name.StartsWith(".");
        }

        /// <summary>Two certificate serials, leading zeros and case aside.</summary>
        private static bool SameSerial(string a, string b)
        {
            if (a == null || b == null)
                return false;
            return string.Compare(a.Trim().TrimStart('0'), b.Trim().TrimStart('0'), true) == 0;
        }

        /// <summary>
        /// The taxpayer whose session this is; null with the reason when the session is missing or
        /// belongs to someone else, or the taxpayer is unknown.
        /// </summary>
        private Taxpayer LoggedIn(string session, string dzbszhh, string nsrsbh, out string error)
        {
            string who;
            error = null;
            if (session == null || !sessions.TryGetValue(session, out who) || who != dzbszhh)
            {
                error = "未登录或登录已失效，请重新登录";
                return null;
            }
            Taxpayer t = bureau.Find(dzbszhh);
            if (t == null || (nsrsbh != null && nsrsbh != t.Nsrsbh))
            {
                error = "纳税人不存在：" + dzbszhh + " " + nsrsbh;
                return null;
            }
            return t;
        }

        #region 登录、登出、服务器时间

        private DLXY Login(DLQQ q, HttpListenerResponse response)
        {
            DLXY a = new DLXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH };
            Taxpayer t = bureau.Find(q.DZBSZHH);
            if (t == null || (q.NSRSBH != null && q.NSRSBH != t.Nsrsbh))
                return Refuse(a, "1", "纳税人不存在：" + q.DZBSZHH + " " + q.NSRSBH);
            string caxlh = t.Caxlh;
            if (caxlh == null)
                return Refuse(a, "2", "纳税人没有登记CA证书");
            // A proxy account sends "A" until it has learned its serial from this answer.
            if (q.CAXLH != null && q.CAXLH != "A" && !SameSerial(q.CAXLH, caxlh))
                return Refuse(a, "2", "CA证书序列号不符：" + q.CAXLH);
            if (q.SJS == null || q.SJS.Length == 0)
                return Refuse(a, "3", "没有随机数");
            try
            {
                CAUtility.VerifySign(q.SJS, q.SJSQM, t.CertFile);
            }
            catch (CAException e)
            {
                return Refuse(a, e.ErrorCode == CAAPI.CA_ERR_SIGNER ? "2" : "3", e.ElinkMessage);
            }
            byte[] id = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(id);
            string session = BitConverter.ToString(id).Replace("-", "");
            sessions[session] = t.Dzbszhh;
            response.AddHeader("Set-Cookie", "JSESSIONID=" + session + "; Path=/");
            a.FHDM = "0";
            a.FHXX = "登录成功";
            a.CAXLH = caxlh;
            return a;
        }

        private static DLXY Refuse(DLXY a, string fhdm, string cwxx)
        {
            a.FHDM = fhdm;
            a.FHXX = "登录失败";
            a.CWXX = cwxx;
            return a;
        }

        private string Logout(DCQQ q, string session)
        {
            string who;
            if (session != null && sessions.TryGetValue(session, out who) && who == q.DZBSZHH)
                sessions.Remove(session);
            return "0";
        }

        /// <summary>The server's own clock: the first child holds yyyyMMdd HHmmss.</summary>
        private string ServerTime()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("HQSJXY")).AppendChild(doc.CreateElement("SJ")).InnerText = DateTime.Now.ToString("yyyyMMdd HHmmss");
            return XmlText(doc);
        }

        #endregion

        #region 发送申报、撤销申报

        private SBFSXY Send(SBSJB q, string session)
        {
            SBFSXY a = new SBFSXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                return Refuse(a, "4", error);
            if (!SameSerial(q.CAXLH, t.Caxlh))
                return Refuse(a, "2", "CA证书序列号不符：" + q.CAXLH);
            if (q.JDCAXLH != null && q.JDCAXLH.Length > 0 && !SameSerial(q.JDCAXLH, bureau.Caxlh))
                return Refuse(a, "2", "税务机关证书序列号不符：" + q.JDCAXLH);
            if (q.YSJMSJB == null || q.YSJMSJB.Length == 0 || q.SBXMH == null || q.SBXMH.Length == 0)
                return Refuse(a, "4", "申报数据包为空");
            Dictionary<string, byte[]> files;
            try
            {
                files = Unzip(bureau.Unseal(q.YSJMSJB, t));
            }
            catch (CAException e)
            {
                return Refuse(a, e.ErrorCode == CAAPI.CA_ERR_DECRYPT ? "2" : "1", e.ElinkMessage);
            }
            catch (Exception)
            {
                return Refuse(a, "4", "申报数据包格式错误");
            }
            if (files.Count == 0)
                return Refuse(a, "4", "申报数据包中没有申报表");
            foreach (SBSJBSBXMHSBXM item in q.SBXMH)
            {
                string filed = FindFiled(t, item);
                if (filed != null)
                    return Refuse(a, "3", "重复申报：" + item.SBXMMC + " " + item.SSQS + "-" + item.SSQZ + " 已申报，申报序号" + filed);
            }

            string sbxh = bureau.NextNumber();
            string dir = Path.Combine(t.Dir("sb"), sbxh);
            Directory.CreateDirectory(Path.Combine(dir, "files"));
            foreach (KeyValuePair<string, byte[]> file in files)
                File.WriteAllBytes(Path.Combine(Path.Combine(dir, "files"), file.Key), file.Value);
            q.SBXH = sbxh;
            StaticLib.Serial(q, Path.Combine(dir, "SBSJB.xml"));
            QueueDeclarationReceipt(t, q, files);

            a.SBXH = sbxh;
            a.FHDM = "0";
            a.FHXX = "申报成功";
            List<SBFSXYSBXMHSBXM> items = new List<SBFSXYSBXMHSBXM>();
            foreach (SBSJBSBXMHSBXM item in q.SBXMH)
                items.Add(new SBFSXYSBXMHSBXM { SBXMDM = item.SBXMDM, SBXMJGDM = "0000", SBXMJGMC = "受理成功" });
            a.SBXMH = items.ToArray();
            return a;
        }

        private static SBFSXY Refuse(SBFSXY a, string fhdm, string cwxx)
        {
            a.FHDM = fhdm;
            a.FHXX = "申报失败";
            a.CWXX = cwxx;
            return a;
        }

        /// <summary>
        /// The declarations received from a taxpayer, serial to package; unless asked, a package
        /// holds only its items not cancelled, and one with none is left out.
        /// </summary>
        private SortedDictionary<string, SBSJB> Filed(Taxpayer t, bool withCancelled)
        {
            SortedDictionary<string, SBSJB> filed = new SortedDictionary<string, SBSJB>(StringComparer.Ordinal);
            foreach (string dir in Directory.GetDirectories(t.Dir("sb")))
            {
                string file = Path.Combine(dir, "SBSJB.xml");
                if (!File.Exists(file))
                    continue;
                SBSJB package = (SBSJB)StaticLib.DeSerialize(file, typeof(SBSJB));
                List<SBSJBSBXMHSBXM> standing = new List<SBSJBSBXMHSBXM>();
                foreach (SBSJBSBXMHSBXM item in package.SBXMH)
                    if (withCancelled || !File.Exists(CancelFile(dir, item)))
                        standing.Add(item);
                package.SBXMH = standing.ToArray();
                if (standing.Count > 0)
                    filed[Path.GetFileName(dir)] = package;
            }
            return filed;
        }

        /// <summary>The cancel request kept for an item of a package once it is cancelled.</summary>
        private static string CancelFile(string dir, SBSJBSBXMHSBXM item)
        {
            return Path.Combine(dir, "CXSJB_" + item.SBXMDM + ".xml");
        }

        /// <summary>The serial of a standing declaration of the same item and period, or null.</summary>
        private string FindFiled(Taxpayer t, SBSJBSBXMHSBXM item)
        {
            foreach (KeyValuePair<string, SBSJB> p in Filed(t, false))
                foreach (SBSJBSBXMHSBXM other in p.Value.SBXMH)
                    if (other.SBXMDM == item.SBXMDM && other.SSQS == item.SSQS && other.SSQZ == item.SSQZ)
                        return p.Key;
            return null;
        }

        /// <summary>
        /// The tax (Head/SE) of the declaration file of a form: the file whose head names the form
        /// code, else one whose name holds the item code; 0 when none says.
        /// </summary>
        private static decimal TaxOf(Dictionary<string, byte[]> files, string bddm, string sbxmdm)
        {
            foreach (KeyValuePair<string, byte[]> file in files)
            {
                try
                {
                    XmlDocument doc = Load(Gb2312.GetString(file.Value).TrimStart('\uFEFF'));
                    XmlNode head = doc.DocumentElement.FirstChild;
                    bool match = (head != null && head["SBBDM"] != null && head["SBBDM"].InnerText == bddm)
                        || (sbxmdm != null && file.Key.IndexOf("_" + sbxmdm + "_") >= 0);
                    decimal se;
                    if (match && head != null && head["SE"] != null && decimal.TryParse(head["SE"].InnerText, out se))
                        return se;
                }
                catch (XmlException)
                {
                }
            }
            return 0m;
        }

        private static XmlElement Add(XmlNode parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text ?? "";
            parent.AppendChild(e);
            return e;
        }

        /// <summary>申报回执: an SBHZ for the accepted declaration, queued for the receipt list.</summary>
        private void QueueDeclarationReceipt(Taxpayer t, SBSJB q, Dictionary<string, byte[]> files)
        {
            string hzhm = bureau.NextNumber();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("SBHZ");
            doc.AppendChild(root);
            Add(root, "SBXH", q.SBXH);
            Add(root, "HZHM", hzhm);
            Add(root, "DZBSZHH", t.Dzbszhh);
            Add(root, "NSRSBH", t.Nsrsbh);
            Add(root, "NSRMC", t.Nsrmc);
            Add(root, "SWJGMC", t.Swjgmc);
            Add(root, "FSSJ", Now());
            Add(root, "HZNR", "您的申报已受理。");
            XmlElement je = Add(root, "JE", "");
            Add(root, "Count", q.SBXMH.Length.ToString());
            Add(root, "ErrCount", "0");
            XmlElement hzjl = Add(root, "HZJL", null);
            decimal total = 0m;
            List<HZSJBSBXMHSBXM> items = new List<HZSJBSBXMHSBXM>();
            foreach (SBSJBSBXMHSBXM item in q.SBXMH)
            {
                string bddm = item.SBBDM != null && item.SBBDM.Length > 0 ? item.SBBDM : item.SBXMDM;
                decimal se = TaxOf(files, bddm, item.SBXMDM);
                total += se;
                XmlElement row = Add(hzjl, "HZH", null);
                Add(row, "BDDM", bddm);
                Add(row, "BDMC", item.SBBMC != null && item.SBBMC.Length > 0 ? item.SBBMC : item.SBXMMC);
                Add(row, "ZSJE", se.ToString("0.00"));
                Add(row, "DZJE", "0.00");
                Add(row, "CLRQ", DateTime.Now.ToString("yyyyMMdd"));
                Add(row, "JGDM", "0000");
                Add(row, "JGMC", "受理成功");
                Add(row, "MSG", item.SBXMMC + " " + item.SSQS + "-" + item.SSQZ);
                items.Add(new HZSJBSBXMHSBXM { SBXMDM = item.SBXMDM, SBXMJGDM = "0000", SBXMJGMC = "受理成功" });
            }
            je.InnerText = total.ToString("0.00");
            QueueReceipt(t, hzhm, "0", "SBHZ", q.SBXH, items.ToArray(), doc);
        }

        /// <summary>Seals a receipt document for the taxpayer and puts it in the receipt list.</summary>
        private void QueueReceipt(Taxpayer t, string hzhm, string hzlx, string kind, string sbxh, HZSJBSBXMHSBXM[] items, XmlDocument doc)
        {
            HZSJB h = HandOut(t, hzhm, hzlx, t.Dzbszhh + "_" + kind + "_" + hzhm + ".xml", Gb2312.GetBytes(XmlText(doc)));
            h.SBXH = sbxh;
            h.JLS = items.Length.ToString();
            h.CWJLS = "0";
            h.SBXMH = items;
            StaticLib.Serial(h, Path.Combine(t.Dir("hz"), hzhm + ".xml"));
        }

        /// <summary>An HZSJB that carries one document, zipped and sealed for the taxpayer.</summary>
        private HZSJB HandOut(Taxpayer t, string hzhm, string hzlx, string fileName, byte[] content)
        {
            Dictionary<string, byte[]> one = new Dictionary<string, byte[]>();
            one[fileName] = content;
            HZSJB h = new HZSJB();
            h.HZHM = hzhm;
            h.DZBSZHH = t.Dzbszhh;
            h.NSRSBH = t.Nsrsbh;
            h.HZLX = hzlx;
            h.CAXLH = t.Caxlh;
            h.JDCAXLH = bureau.Caxlh;
            h.SCSJ = Now();
            h.BSYF = DateTime.Now.ToString("yyyyMM");
            h.WJM = fileName;
            h.JMBZ = "1";
            h.YSJMSJB = bureau.Seal(Zip(one), t);
            return h;
        }

        private SBCXXY Cancel(CXSJB q, string session)
        {
            SBCXXY a = new SBCXXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH, SBXH = q.SBXH };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                return Refuse(a, error);
            if (!SameSerial(q.CAXLH, t.Caxlh))
                return Refuse(a, "CA证书序列号不符：" + q.CAXLH);
            string dir = IsPlainName(q.SBXH) ? Path.Combine(t.Dir("sb"), q.SBXH) : null;
            if (dir == null || !File.Exists(Path.Combine(dir, "SBSJB.xml")))
                return Refuse(a, "申报序号不存在：" + q.SBXH);
            SBSJB filed = (SBSJB)StaticLib.DeSerialize(Path.Combine(dir, "SBSJB.xml"), typeof(SBSJB));
            // The items of the package the request names (by item or form code).
            List<SBSJBSBXMHSBXM> named = new List<SBSJBSBXMHSBXM>();
            foreach (SBSJBSBXMHSBXM item in filed.SBXMH)
                foreach (SBSJBSBXMHSBXM asked in q.SBXMH ?? new SBSJBSBXMHSBXM[0])
                    if (IsPlainName(item.SBXMDM) && (asked.SBXMDM == item.SBXMDM || asked.SBXMDM == item.SBBDM) && !named.Contains(item))
                        named.Add(item);
            if (named.Count == 0)
                return Refuse(a, "申报项目不存在：" + q.SBXH);
            foreach (SBSJBSBXMHSBXM item in named)
                if (File.Exists(CancelFile(dir, item)))
                    return Refuse(a, "该申报已撤销：" + q.SBXH + " " + item.SBXMMC);
            if (q.YSJMSJB != null && q.YSJMSJB.Length > 0)
            {
                try
                {
                    bureau.Unseal(q.YSJMSJB, t);
                }
                catch (CAException e)
                {
                    return Refuse(a, e.ElinkMessage);
                }
            }
            foreach (SBSJBSBXMHSBXM item in named)
                StaticLib.Serial(q, CancelFile(dir, item));

            // 撤销回执: an SBCXHZ, queued for the receipt list.
            string hzhm = bureau.NextNumber();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("SBCXHZ");
            doc.AppendChild(root);
            Add(root, "DZBSZHH", t.Dzbszhh);
            Add(root, "NSRSBH", t.Nsrsbh);
            Add(root, "NSRMC", t.Nsrmc);
            Add(root, "HZHM", hzhm);
            Add(root, "SWJGMC", t.Swjgmc);
            Add(root, "FSSJ", Now());
            Add(root, "HZNR", "您的申报已撤销。");
            Add(root, "Count", named.Count.ToString());
            Add(root, "ErrCount", "0");
            XmlElement hzjl = Add(root, "HZJL", null);
            List<HZSJBSBXMHSBXM> items = new List<HZSJBSBXMHSBXM>();
            foreach (SBSJBSBXMHSBXM item in named)
            {
                XmlElement row = Add(hzjl, "HZH", null);
                Add(row, "SBXH", q.SBXH);
                Add(row, "BDDM", item.SBBDM != null && item.SBBDM.Length > 0 ? item.SBBDM : item.SBXMDM);
                Add(row, "BDMC", item.SBBMC != null && item.SBBMC.Length > 0 ? item.SBBMC : item.SBXMMC);
                Add(row, "CLRQ", DateTime.Now.ToString("yyyyMMdd"));
                Add(row, "JGDM", "40000");
                Add(row, "JGMC", "撤销成功");
                Add(row, "MSG", item.SBXMMC + " " + item.SSQS + "-" + item.SSQZ);
                items.Add(new HZSJBSBXMHSBXM { SBXMDM = item.SBXMDM, SBXMJGDM = "40000", SBXMJGMC = "撤销成功" });
            }
            QueueReceipt(t, hzhm, "4", "CXHZ", q.SBXH, items.ToArray(), doc);
            a.FHDM = "0000";
            a.FHXX = "撤销请求已受理";
            return a;
        }

        private static SBCXXY Refuse(SBCXXY a, string cwxx)
        {
            a.FHDM = "9999";
            a.FHXX = "撤销失败";
            a.CWXX = cwxx;
            return a;
        }

        /// <summary>申报序号比对: the declarations received in a month.</summary>
        private SBXHBDQQXY CompareSbxh(SBXHBDQQ q, string session)
        {
            SBXHBDQQXY a = new SBXHBDQQXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH, BSYF = q.BSYF };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
            {
                a.CWXX = error;
                return a;
            }
            List<SBXHBDQQXYSBJLSB> list = new List<SBXHBDQQXYSBJLSB>();
            SortedDictionary<string, SBSJB> standing = Filed(t, false);
            foreach (KeyValuePair<string, SBSJB> p in Filed(t, true))
            {
                if (q.BSYF == null || p.Value.SBRQ == null || !p.Value.SBRQ.StartsWith(q.BSYF))
                    continue;
                List<SBXHBDQQXYSBJLSBSBXMHSBXM> items = new List<SBXHBDQQXYSBJLSBSBXMHSBXM>();
                foreach (SBSJBSBXMHSBXM item in p.Value.SBXMH)
                    items.Add(new SBXHBDQQXYSBJLSBSBXMHSBXM { SBXMDM = item.SBXMDM, SSQS = item.SSQS, SSQZ = item.SSQZ });
                bool ok = standing.ContainsKey(p.Key);
                list.Add(new SBXHBDQQXYSBJLSB { SBXH = p.Key, CGBZ = ok ? "0" : "1", SBXX = ok ? "受理成功" : "已撤销", SBXMH = items.ToArray() });
            }
            a.SBJL = list.ToArray();
            return a;
        }

        #endregion

        #region 回执、凭证、海关明细、核定

        /// <summary>The numbers waiting in a taxpayer's receipt (hz) or voucher (pz) list.</summary>
        private HZXZQQXY List(HZXZQQ q, string session, string folder)
        {
            HZXZQQXY a = new HZXZQQXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                a.CWXX = error;
            else if (folder == "hz")
            {
                List<string> files = new List<string>(Directory.GetFiles(t.Dir("hz"), "*.xml"));
                files.AddRange(Directory.GetFiles(t.Dir("tz"), "*.xml"));
                a.HZH = Numbers(files.ToArray());
            }
            else
                a.HZH = Numbers(Directory.GetFiles(t.Dir(folder), "*.xml"));
            return a;
        }

        private HZXZQQXY ListCustoms(CXQQ q, string session)
        {
            HZXZQQXY a = new HZXZQQXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                a.CWXX = error;
            else if (!IsPlainName(q.CXYF))
                a.CWXX = "查询月份不正确：" + q.CXYF;
            else
            {
                string dir = Path.Combine(t.Dir("hg"), q.CXYF);
                a.HZH = Numbers(Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml") : new string[0]);
            }
            return a;
        }

        private static HZXZQQXYHZHHZHM[] Numbers(string[] files)
        {
            Array.Sort(files, StringComparer.Ordinal);
            List<HZXZQQXYHZHHZHM> list = new List<HZXZQQXYHZHHZHM>();
            foreach (string file in files)
                list.Add(new HZXZQQXYHZHHZHM { Value = Path.GetFileNameWithoutExtension(file) });
            return list.ToArray();
        }

        /// <summary>
        /// Hands out one receipt (hz), voucher (pz) or customs record (hg) and moves it to the
        /// folder's fetched/, so that it leaves the list.
        /// </summary>
        private HZSJB Fetch(HZXZ q, string session, string folder)
        {
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                return new HZSJB { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH, HZHM = q.HZHM, CWXX = error };
            string file = null;
            if (IsPlainName(q.HZHM))
            {
                if (folder == "hg")
                {
                    foreach (string dir in Directory.GetDirectories(t.Dir("hg")))
                        if (Path.GetFileName(dir) != "fetched" && File.Exists(Path.Combine(dir, q.HZHM + ".xml")))
                            file = Path.Combine(dir, q.HZHM + ".xml");
                }
                else if (File.Exists(Path.Combine(t.Dir(folder), q.HZHM + ".xml")))
                    file = Path.Combine(t.Dir(folder), q.HZHM + ".xml");
                else if (folder == "hz" && File.Exists(Path.Combine(t.Dir("tz"), q.HZHM + ".xml")))
                    file = Path.Combine(t.Dir("tz"), q.HZHM + ".xml");
            }
            if (file == null)
                return new HZSJB { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH, HZHM = q.HZHM, CWXX = "没有该编号：" + q.HZHM };

            HZSJB h;
            string fetched = Path.Combine(t.Dir(folder), "fetched");
            Directory.CreateDirectory(fetched);
            if (folder == "hz" && Path.GetFileName(Path.GetDirectoryName(file)) == "tz")
            {
                // A notice (TZ document) placed by hand: handed out as a receipt of type 2 and
                // kept with the receipts, where the feedback to it finds it.
                byte[] bytes = File.ReadAllBytes(file);
                h = HandOut(t, q.HZHM, "2", t.Dzbszhh + "_TZHZ_" + q.HZHM + ".xml", bytes);
                h.SBXH = StaticLib.DereializeElement(Load(Gb2312.GetString(bytes).TrimStart('\uFEFF')).DocumentElement, "SBXH");
                StaticLib.Serial(h, Path.Combine(fetched, q.HZHM + ".xml"));
            }
            else
            {
                if (folder == "hz")
                    h = (HZSJB)StaticLib.DeSerialize(file, typeof(HZSJB));
                else
                    h = HandOut(t, q.HZHM, folder == "pz" ? "8" : "5", Path.GetFileName(file), File.ReadAllBytes(file));
                File.Copy(file, Path.Combine(fetched, Path.GetFileName(file)), true);
            }
            File.Delete(file);
            return h;
        }

        /// <summary>
        /// 核定: for each kind of data whose CRC differs from the client's, its files zipped and
        /// sealed for the taxpayer with the new CRC.
        /// </summary>
        private HDGXQQXY Assessments(HDGXQQ q, string session)
        {
            HDGXQQXY a = new HDGXQQXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
            {
                a.CWXX = error;
                return a;
            }
            a.FWSBH = BaseUrl;
            a.FJDM = t.Swjgdm;
            a.FJMC = t.Swjgmc;
            a.CAXLH = t.Caxlh;
            string[,] kinds = { { "HD", "0", q.CRC }, { "SQSJ", "1", q.SQSJCRC }, { "DM", "2", q.DMCRC }, { "FP", "3", q.FPCRC } };
            List<HDGXQQXYHDXXHHDXX> list = new List<HDGXQQXYHDXXHHDXX>();
            for (int i = 0; i < kinds.GetLength(0); i++)
            {
                string dir = Path.Combine(Path.Combine(t.Folder, "hd"), kinds[i, 0]);
                if (!Directory.Exists(dir))
                    continue;
                string[] names = Directory.GetFiles(dir);
                if (names.Length == 0)
                    continue;
                Array.Sort(names, StringComparer.Ordinal);
                Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
                Crc32 crc = new Crc32();
                foreach (string name in names)
                {
                    byte[] bytes = File.ReadAllBytes(name);
                    files[Path.GetFileName(name)] = bytes;
                    crc.Update(Encoding.UTF8.GetBytes(Path.GetFileName(name)));
                    crc.Update(bytes);
                }
                string value = crc.Value.ToString("X8");
                if (value == kinds[i, 2])
                    continue;
                HDGXQQXYHDXXHHDXX x = new HDGXQQXYHDXXHHDXX();
                x.CRC = value;
                x.SJLX = kinds[i, 1];
                x.FHDM = "0";
                x.FHXX = "成功";
                x.WJM = t.Dzbszhh + "_" + kinds[i, 0] + ".zip";
                x.YSJMSJB = bureau.Seal(Zip(files), t);
                list.Add(x);
            }
            a.HDXXH = list.ToArray();
            return a;
        }

        #endregion

        #region 凭证打印、通知反馈、调查、用户登记、错误报告

        /// <summary>
        /// 凭证打印次数: counts the prints of a voucher handed out;
        /// answers &lt;PZXXXY&gt;&lt;DYCS&gt;count&lt;/DYCS&gt;&lt;/PZXXXY&gt;, or CWXX.
        /// </summary>
        private string PrintCount(XmlDocument request, string session)
        {
            string dzbszhh = StaticLib.DereializeElement(request.DocumentElement, "DZBSZHH");
            string pzhm = StaticLib.DereializeElement(request.DocumentElement, "PZHM");
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("PZXXXY");
            doc.AppendChild(root);
            string error;
            Taxpayer t = LoggedIn(session, dzbszhh, StaticLib.DereializeElement(request.DocumentElement, "NSRSBH"), out error);
            string fetched = t == null ? null : Path.Combine(t.Dir("pz"), "fetched");
            if (t == null)
                Add(root, "CWXX", error);
            else if (!IsPlainName(pzhm) || !File.Exists(Path.Combine(fetched, pzhm + ".xml")))
                Add(root, "CWXX", "没有该凭证：" + pzhm);
            else
            {
                string countFile = Path.Combine(fetched, pzhm + ".dycs");
                int count = (File.Exists(countFile) ? int.Parse(File.ReadAllText(countFile)) : 0) + 1;
                File.WriteAllText(countFile, count.ToString());
                Add(root, "DYCS", count.ToString());
            }
            return XmlText(doc);
        }

        /// <summary>
        /// 通知反馈: the feedback to a notice handed out; the feedback text, when sent, must open
        /// as the taxpayer's envelope. Kept in tzfk/&lt;HZHM&gt;.xml.
        /// </summary>
        private string Feedback(XmlDocument request, string session)
        {
            XmlElement r = request.DocumentElement;
            string hzhm = StaticLib.DereializeElement(r, "HZHM");
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("TZFKQQXY");
            doc.AppendChild(root);
            Add(root, "DZBSZHH", StaticLib.DereializeElement(r, "DZBSZHH"));
            Add(root, "NSRSBH", StaticLib.DereializeElement(r, "NSRSBH"));
            Add(root, "HZHM", hzhm);
            string error;
            Taxpayer t = LoggedIn(session, StaticLib.DereializeElement(r, "DZBSZHH"), StaticLib.DereializeElement(r, "NSRSBH"), out error);
            HZSJB notice = null;
            if (t != null && IsPlainName(hzhm))
            {
                foreach (string dir in new string[] { t.Dir("hz"), Path.Combine(t.Dir("hz"), "fetched") })
                    if (File.Exists(Path.Combine(dir, hzhm + ".xml")))
                        notice = (HZSJB)StaticLib.DeSerialize(Path.Combine(dir, hzhm + ".xml"), typeof(HZSJB));
            }
            if (t == null)
                Add(root, "CWXX", error);
            else if (notice == null || (notice.HZLX != "2" && notice.HZLX != "7"))
                Add(root, "CWXX", "没有该通知：" + hzhm);
            else
            {
                string text = StaticLib.DereializeElement(r, "YJMFKNR");
                if (text != null && text.Length > 0)
                {
                    try
                    {
                        text = Gb2312.GetString(bureau.Unseal(Convert.FromBase64String(text), t));
                    }
                    catch (Exception e)
                    {
                        if (!(e is CAException) && !(e is FormatException))
                            throw;
                        Add(root, "CWXX", "反馈内容无法验证：" + e.Message);
                        return XmlText(doc);
                    }
                    XmlElement fknr = request.CreateElement("FKNR");
                    fknr.InnerText = text;
                    r.ReplaceChild(fknr, r["YJMFKNR"]);
                }
                if (request.FirstChild is XmlDeclaration)
                    request.RemoveChild(request.FirstChild);
                request.Save(Path.Combine(t.Dir("tzfk"), hzhm + ".xml"));
                Add(root, "JSCGBZ", "0");
            }
            return XmlText(doc);
        }

        private FWDCXXFCQQXY Survey(FWDCXXFCQQ q, string session)
        {
            FWDCXXFCQQXY a = new FWDCXXFCQQXY { DZBSZHH = q.DZBSZHH, NSRSBH = q.NSRSBH, BSYF = q.BSYF };
            string error;
            Taxpayer t = LoggedIn(session, q.DZBSZHH, q.NSRSBH, out error);
            if (t == null)
                a.CWXX = error;
            else if (!IsPlainName(q.BSYF))
                a.CWXX = "报送月份不正确：" + q.BSYF;
            else
            {
                StaticLib.Serial(q, Path.Combine(t.Dir("survey"), q.BSYF + ".xml"));
                a.JSCGBZ = "0";
            }
            return a;
        }

        private YHXXDJXY UserInfo(YHXXDJ q)
        {
            Taxpayer t = bureau.Find(q.DZBSZHH);
            if (t == null)
                return new YHXXDJXY { FHDM = "1", FHXX = "登记失败", CWXX = "纳税人不存在：" + q.DZBSZHH };
            StaticLib.Serial(q, Path.Combine(t.Folder, "YHXXDJ.xml"));
            return new YHXXDJXY { FHDM = "0", FHXX = "登记成功" };
        }

        /// <summary>错误报告: kept in DIR/bureau/errorreport/; answers "0".</summary>
        private string ErrorReport(ErrorReprot q)
        {
            string dir = Path.Combine(bureau.BureauDirectory, "errorreport");
            Directory.CreateDirectory(dir);
            StaticLib.Serial(q, Path.Combine(dir, bureau.NextNumber() + ".xml"));
            return "0";
        }

        #endregion

        #region zip

        private static byte[] Zip(Dictionary<string, byte[]> files)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipOutputStream zos = new ZipOutputStream(ms))
            {
                foreach (KeyValuePair<string, byte[]> file in files)
                {
                    zos.PutNextEntry(new ZipEntry(file.Key));
                    zos.Write(file.Value, 0, file.Value.Length);
                }
                zos.Finish();
            }
            return ms.ToArray();
        }

        /// <summary>The files of a zip, by plain name (entries with a path or none are refused).</summary>
        private static Dictionary<string, byte[]> Unzip(byte[] zip)
        {
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            using (ZipInputStream zis = new ZipInputStream(new MemoryStream(zip)))
            {
                ZipEntry entry;
                while ((entry = zis.GetNextEntry()) != null)
                {
                    if (!entry.IsFile)
                        continue;
                    if (!IsPlainName(entry.Name))
                        throw new InvalidDataException(entry.Name);
                    MemoryStream ms = new MemoryStream();
                    zis.CopyTo(ms);
                    files[entry.Name] = ms.ToArray();
                }
            }
            return files;
        }

        #endregion
    }
}
