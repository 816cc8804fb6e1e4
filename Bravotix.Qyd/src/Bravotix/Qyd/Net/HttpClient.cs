/*
 * Posts serialized request objects or raw XML text to endpoints under a configured base URL and
 * turns the replies back into typed objects or strings. Each public call first sets the shared
 * subUrl field and then calls a SendRequest overload, which appends subUrl to Config.Url.
 * SendRequest also applies the proxy settings and carries a cookie between calls: the Set-Cookie
 * value from each reply is sent back on the next request. Because subUrl and the cookie are
 * instance state, calls on one instance must not overlap. Two further methods download files
 * through the same proxy handling.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Text;
using Bravotix.Qyd.Util;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Bravotix.Qyd.Data.Net;

namespace Bravotix.Qyd.Net
{
    /// <summary>
    /// Connection settings read by HttpClient. SetProxy only uses the proxy fields when IsUseProxy
    /// is true, and only uses IsUseIEDefaultConfig when it is false.
    /// </summary>
    public class HttpConfig
    {
        public string Url;
        public string ProxyIP;
        public int ProxyPort;
        public string ProxyUserName;
        public string ProxyPassword;
        public string PorxyDomain;
        public bool IsUseIEDefaultConfig;
        public bool IsUseProxy;
    }

    public class HttpClient
    {
        public const string FJCAURL = "/qyd/fjca/";
        public const string OLDFJCAURL = "/qyd/oldfjca/";
        public const string XTCSURL = "/qyd/";
        /// <summary>
        /// Path appended to Config.Url by every request. Each public method overwrites it just
        /// before sending.
        /// </summary>
        private string subUrl = "";
        /// <summary>
        /// Holds the raw value of the last Set-Cookie header seen. If it is not empty, it is sent
        /// back as the Cookie header.
        /// </summary>
        private string javaSessionId;
        public HttpConfig Config;
        /// <summary>
        /// Holds the bytes of the most recent request that was posted.
        /// </summary>
        private byte[] bufRequest;
        /// <summary>
        /// Holds the bytes of the most recent response that was received.
        /// </summary>
        private byte[] bufResponse;
        public HttpClient()
        {
        }

        /// <summary>
        /// The outgoing text is encoded as UTF-8, but the reply is decoded with Encoding.Default.
        /// The callers that use this overload (Fuwqsj, Print and FeedBack) get the reply in that
        /// decoding, and it is also logged.
        /// </summary>
        private string SendRequest(string request)
        {
            string rtn = "";
            byte[] buf = System.Text.Encoding.UTF8.GetBytes(request);
            byte[] rtnbuf = SendRequest(buf);
            rtn = System.Text.Encoding.Default.GetString(rtnbuf);
            StaticLib.WriteLog(rtn);
            return rtn;
        }
        /// <summary>
        /// Posts the bytes as a form-urlencoded POST to Config.Url + subUrl and returns the raw
        /// response body. UploadData throws on network or HTTP errors, and here nothing catches
        /// them.
        /// </summary>
        private byte[] SendRequest(byte[] request)
        {
            byte[] rtn = null;
            string url = Config.Url + subUrl;
            StaticLib.WrtieNetLog(url);
            WebClient wc = new WebClient();
            // Sets the process-wide default proxy before the upload, so the settings also affect
            // other WebClient instances that use the default proxy.
            SetProxy(Config);
            wc.Headers.Set("Pragma", "no-cache");
            wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            if (javaSessionId != "")
                wc.Headers.Add("Cookie", javaSessionId);
            bufRequest = request;
            rtn = wc.UploadData(url, "POST", request);
            // The cookie is captured only after a successful upload, so a failed call keeps the
            // previous session value.
            GetJavaSessionId(wc.ResponseHeaders);
            bufResponse = rtn;
            return rtn;
        }
        /// <summary>
        /// A null config changes nothing and leaves whatever global proxy was selected before.
        /// </summary>
        private void SetProxy(HttpConfig config)
        {
            if (config != null)
            {
                if (config.IsUseProxy)
                {
                    WebProxy objProxy = new WebProxy("http://" + config.ProxyIP + ":" + config.ProxyPort, true);
                    // Credentials are attached only when a user name is given. A domain, when
                    // present, picks the three-argument NetworkCredential.
                    if ((config.PorxyDomain == "") && (config.ProxyUserName != ""))
                    {
                        NetworkCredential myProxyCredentials = new NetworkCredential(config.ProxyUserName, config.ProxyPassword);
                        objProxy.Credentials = myProxyCredentials;
                    }
                    if ((config.PorxyDomain != "") && (config.ProxyUserName != ""))
                    {
                        NetworkCredential myProxyCredentials = new NetworkCredential(config.ProxyUserName, config.ProxyPassword, config.PorxyDomain);
                        objProxy.Credentials = myProxyCredentials;
                    }
                    GlobalProxySelection.Select = objProxy;
                }
                else
                {
                    // When no explicit proxy is used, the choice is either the system default
                    // proxy or an empty proxy that connects directly.
                    if (config.IsUseIEDefaultConfig)
                        GlobalProxySelection.Select = WebProxy.GetDefaultProxy();
                    else
                        GlobalProxySelection.Select = GlobalProxySelection.GetEmptyWebProxy();

                }
            }
        }
        /// <summary>
        /// Only the first value of each header is examined. If the reply has no Set-Cookie header,
        /// the stored session value is kept unchanged.
        /// </summary>
        private void GetJavaSessionId(WebHeaderCollection headers)
        {
            string key = "";
            string val = "";
            for (int i = 0; i < headers.Keys.Count; i++)
            {
                key = headers.Keys[i].ToString();
                val = headers.GetValues(key)[0];
                if (key == "Set-Cookie") javaSessionId = val;
            }
        }
         private  object SendRequest(object request,Type objectType) 
         {
             return SendRequest(request, objectType, true);
         }
      
        /// <summary>
        /// Serializes the request with StaticLib.Serial and removes every CR and LF from the text.
        /// It posts the result, then either returns the reply text as is (when objectType is
        /// string) or deserializes it into objectType. When log is false, the sent and received
        /// messages are not written to the net log.
        /// </summary>
        private  object SendRequest(object request,Type objectType, bool log) 
        {
           
            //发送
            object rtn = null;
            MemoryStream msSend = new MemoryStream();
            StaticLib.Serial(request, msSend);
            int sendlen = (int)msSend.Length;
            byte[] buf1 = msSend.ToArray();
            msSend.Close();
            string smsg = System.Text.Encoding.Default.GetString(buf1);
            // The text is decoded and re-encoded with Encoding.Default, so the bytes on the wire
            // use that encoding and not UTF-8.
            smsg = smsg.Replace("\n", "").Replace("\r", "");
            buf1 = System.Text.Encoding.Default.GetBytes(smsg);
            if (log == true) StaticLib.WrtieNetLog("发送报文" + smsg);
            byte[] buf = SendRequest(buf1);
            string rsmsg = System.Text.Encoding.Default.GetString(buf);
            if (log == true) StaticLib.WrtieNetLog("接收报文" + rsmsg);
            // Comparing the type's full name picks the raw-text path used by Logout, SendSbsj2 and
            // SendErrorReport.
            if (objectType.FullName == "System.String")
                    rtn= System.Text.Encoding.Default.GetString(buf);
            else
            {
                MemoryStream msRec = new MemoryStream();
                msRec.Write(buf, 0, buf.Length);
                msRec.Position = 0;
                rtn = StaticLib.DeSerializeForHttp(msRec, objectType);
                msRec.Close();
            }

            return rtn;
        }

        /// <summary>
        /// Because the elapsed time surrounds SendRequest, the logged duration includes
        /// serialization, the network round trip and deserialization.
        /// </summary>
        public DLXY Login(DLQQ dlqq)
        {
            DateTime dt = DateTime.Now;
            subUrl = "/wzd/wzdDengLServlet";
            object obj = SendRequest((object)dlqq, Type.GetType("Bravotix.Qyd.Data.Net.DLXY"));

            TimeSpan ts = DateTime.Now - dt;
            StaticLib.WriteLog("登陆耗时（毫秒）：" + ts.TotalMilliseconds.ToString());
            return (DLXY)obj;
        }
        public SBXHBDQQXY SendSBXHBDQQ(SBXHBDQQ sbxhbdqq)
        {
            subUrl = "/wzd/wzdSbxhZhhcxServlet";
            object obj = SendRequest((object)sbxhbdqq, Type.GetType("Bravotix.Qyd.Data.Net.SBXHBDQQXY"));
            return (SBXHBDQQXY)obj;
        }
        public SBCXXY SendCXQQ(CXSJB cxsjb)
        {
            subUrl = "/wzd/wzdShenBCXUploadServlet";
            object obj = SendRequest((object)cxsjb, Type.GetType("Bravotix.Qyd.Data.Net.SBCXXY"));
            return (SBCXXY)obj;
        }
        public SBFSXY SendSbsj(SBSJB sbsjb)
        {
            subUrl = "/wzd/wzdShenBBUploadServlet";
            object obj = SendRequest((object)sbsjb, Type.GetType("Bravotix.Qyd.Data.Net.SBFSXY"));
            return (SBFSXY)obj;
        }
        /// <summary>
        /// Posts to the same endpoint as SendSbsj but returns the undeserialized reply text.
        /// </summary>
        public string SendSbsj2(SBSJB sbsjb)
        {
            subUrl = "/wzd/wzdShenBBUploadServlet";
            object obj = SendRequest((object)sbsjb, typeof(string));
            return (string)obj;
        }
        public string Logout(DCQQ dcqq)
        {
            DateTime dt = DateTime.Now;
            subUrl = "/wzd/wzdDengCServlet";
            object obj = SendRequest((object)dcqq, Type.GetType("System.String"));
            TimeSpan ts = DateTime.Now - dt;
            StaticLib.WriteLog("登出耗时（毫秒）：" + ts.TotalMilliseconds.ToString());
            return (string)obj;
        }
        public HZXZQQXY DownloadHzlb(HZXZQQ hzxzqq)
        {
            subUrl = "/wzd/wzdHuiZHDownloadServlet";
            object obj = SendRequest((object)hzxzqq, Type.GetType("Bravotix.Qyd.Data.Net.HZXZQQXY"));
            return (HZXZQQXY)obj;
        }
        public HZXZQQXY DownloadPzlb(HZXZQQ hzxzqq)
        {
            subUrl = "/wzd/wzdPingZHDownloadServlet";
            object obj = SendRequest((object)hzxzqq, Type.GetType("Bravotix.Qyd.Data.Net.HZXZQQXY"));
            return (HZXZQQXY)obj;
        }
        public HZXZQQXY DownloadHGMXList(CXQQ cxqq)
        {
            subUrl = "/wzd/wzdHaiGMXCXDownloadServlet";
            object obj = SendRequest((object)cxqq, Type.GetType("Bravotix.Qyd.Data.Net.HZXZQQXY"));
            return (HZXZQQXY)obj;
        }
        public HZSJB DownloadHGMX(HZXZ hzxzqq)
        {
            subUrl = "/wzd/wzdHaiGMXCXSJDownloadServlet";
            object obj = SendRequest((object)hzxzqq, Type.GetType("Bravotix.Qyd.Data.Net.HZSJB"));
            return (HZSJB)obj;
        }
        public HZSJB DownloadHz(HZXZ hzxz)
        {
            subUrl = "/wzd/wzdHuiZSJDownloadServlet";
            object obj = SendRequest((object)hzxz, Type.GetType("Bravotix.Qyd.Data.Net.HZSJB"));
            return (HZSJB)obj;
        }
        public HZSJB DownloadPz(HZXZ hzxz)
        {
            subUrl = "/wzd/wzdPingZSJDownloadServlet";
            object obj = SendRequest((object)hzxz, Type.GetType("Bravotix.Qyd.Data.Net.HZSJB"));
            return (HZSJB)obj;
        }
        public HDGXQQXY DownloadHd(HDGXQQ hdgxqq)
        {
            subUrl = "/wzd/wzdHeDGXDownloadServlet";
            object obj = SendRequest((object)hdgxqq, Type.GetType("Bravotix.Qyd.Data.Net.HDGXQQXY"));
            return (HDGXQQXY)obj;
        }
        /// <summary>
        /// Asks the server for its clock with a fixed XML message and parses the text of the reply
        /// root's first child. That text must have the form eight digits, a space, six digits, for
        /// example "yyyyMMdd HHmmss".
        /// </summary>
        public DateTime Fuwqsj()
        {
            string dt = "";
            subUrl = "/wzd/wzdXiTSJGetServlet";

            string sendmsg = "<?xml version=\"1.0\" encoding=\"gb2312\"?>";
            sendmsg += "<HQSJQQ>";
            sendmsg += "Give Me Your Time";
            sendmsg += "</HQSJQQ>";

            // Network failures from this call are outside the try block, so they reach the caller
            // unchanged.
            string rec = SendRequest(sendmsg);
            try
            {
                XmlDocument xml = new XmlDocument();
                // A null resolver stops LoadXml from fetching any external DTD or entity
                // referenced by the reply.
                xml.XmlResolver = null;
                xml.LoadXml(rec);
                XmlNode rn = xml.DocumentElement.FirstChild;
                dt = rn.InnerText;
                return DateTime.ParseExact(dt, "yyyyMMdd HHmmss", null);
            }
            catch (Exception ex)
            {
                StaticLib.WriteLog(ex.ToString());
                // Any parse or format failure is logged and then rethrown as a WebException with
                // an empty message, so callers handle bad replies the same way as transport
                // errors.
                throw new WebException("");
            }
        }
        /// <summary>
        /// Builds a PZXX element whose three children hold the arguments in order. It logs the
        /// message and returns the reply text without parsing it.
        /// </summary>
        public string Print(string dzbszhh, string nsrsbh, string pzhm) 
        {
            subUrl = "/wzd/wzdPingZPrintCSGetServlet";
            string msg = "<PZXX><DZBSZHH>"
                           + dzbszhh
                           + "</DZBSZHH><NSRSBH>"
                           + nsrsbh
                           + "</NSRSBH><PZHM>"
                           + pzhm
                           + "</PZHM></PZXX>";
            StaticLib.WriteLog(msg);
            string rtn = SendRequest(msg);
            return rtn;

        }
        /// <summary>
        /// Sends the caller's message text as given, with no wrapping or serialization.
        /// </summary>
        public string FeedBack(string message)
        {
            subUrl = "/wzd/wzdTongZFKServlet";
            StaticLib.WriteLog(message);
            string rtn = SendRequest(message);
            return rtn;
        }

        public YHXXDJXY Yonghxxdj(YHXXDJ yhxxdj)
        {
            // Posts to the bare /wzd/ path, as Cuikbz does.
            subUrl = "/wzd/";
            object obj = SendRequest((object)yhxxdj, Type.GetType("Bravotix.Qyd.Data.Net.YHXXDJXY"));
            return (YHXXDJXY)obj;
        }
        public CKBZXY Cuikbz(CKBZQQ ckbzqq)
        {
            subUrl = "/wzd/";
            object obj = SendRequest((object)ckbzqq, Type.GetType("Bravotix.Qyd.Data.Net.CKBZXY"));
           
            return (CKBZXY)obj;
        }
        public FWDCXXFCQQXY Survey(FWDCXXFCQQ fwdcxxfcqq)
        {
            subUrl = "/wzd/wzdYongHDCServlet";
            // Passes log false, so neither this request nor its reply reaches the net log.
            object obj = SendRequest((object)fwdcxxfcqq, Type.GetType("Bravotix.Qyd.Data.Net.FWDCXXFCQQXY"),false);
           
            return (FWDCXXFCQQXY)obj;
        }
        public string SendErrorReport(ErrorReprot errorreport)
        {
            subUrl = "/qyd/qyderrorreport";
            object obj = SendRequest((object)errorreport, Type.GetType("System.String"));

            return (string)obj;
        }
        /// <summary>
        /// Downloads Config.Url + fileurl to a local path. This GET sends no session cookie, and it
        /// also leaves subUrl set to the file path.
        /// </summary>
        public void DownFile(string fileurl, string filename)
        {
            subUrl = fileurl;
            string url = Config.Url + subUrl;
            WebClient wc = new WebClient();
            SetProxy(Config);
            wc.Headers.Add("Cache-Control", "no-cache");
            wc.DownloadFile(url, filename);
        }

        public void DownFileByFullUrl(string fileurl, string filename)
        {
            subUrl = fileurl;
            string url;
            // The check ignores case and looks for "http:" anywhere. A value without it, including
            // an https address, is appended to Config.Url.
            if (subUrl.ToLower().IndexOf("http:") != -1)
                url = subUrl;
            else
                url = Config.Url + subUrl;
            StaticLib.WrtieNetLog(url);
            WebClient wc = new WebClient();
            SetProxy(Config);
            wc.Headers.Add("Cache-Control", "no-cache");
            wc.Headers.Add("Pragma", "no-cache");
            // Four random bytes give eight Base64 characters. Dropping the non-alphanumeric ones
            // ('+', '/', '=') leaves at most six, for example "?TempAbC9xY=Random12345". The extra
            // query part makes each URL unique, so cached copies are not reused.
            byte[] rnd = new byte[4];
            new Random().NextBytes(rnd);
            string rn = "?Temp";
            char c;
            string keystr = System.Convert.ToBase64String(rnd);
            for (int i = 0; i < keystr.Length; i++)
            {
                c = keystr[i];
                if (Char.IsLetterOrDigit(c)) rn += c.ToString();
            }
            rn += "=Random";
            // A second Random instance supplies the number. It is independent of the bytes above,
            // which come from the instance created on the earlier line.
            rn += new Random().Next().ToString();

            // The query is appended without a check for an existing '?', so it is placed after
            // whatever fileurl already contains.
            url += rn;

            wc.DownloadFile(url, filename);
        }

      
    }
}
