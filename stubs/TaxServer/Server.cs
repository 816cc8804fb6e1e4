// Stand-in for the tax bureau's server, answering the client's calls (001 Net/HttpClient.cs,
// the beans in 001 Data/Net). It listens on 127.0.0.1 only,
// answers the servlets and files the program uses, and keeps its taxpayers and what they send in
// its data folder (see Bureau.cs). Requests are handled one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Bravotix.Qyd.Util;

namespace TaxServer
{
    public partial class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Bureau bureau;
        private readonly int port;
        private readonly TextWriter log;
        private Thread thread;
        /// <summary>Session id (JSESSIONID) -> the e-filing number that logged in.</summary>
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        /// <summary>The bureau's text encoding, GB2312 (what the program reads with Encoding.Default on its Chinese machines).</summary>
        private static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");

        public Server(int port, string dataDirectory, TextWriter log)
        {
            this.port = port;
            this.log = log;
            Directory.CreateDirectory(dataDirectory);
            bureau = new Bureau(dataDirectory);
        }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + port; }
        }

        public void Start()
        {
            bureau.Open(log);
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
            log.WriteLine("TaxServer: " + BaseUrl + " serving " + bureau.DataDirectory);
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception e)
                {
                    log.WriteLine(e.ToString());
                    try
                    {
                        ctx.Response.StatusCode = 500;
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            log.WriteLine(ctx.Request.HttpMethod + " " + path);
            if (ctx.Request.HttpMethod == "POST")
            {
                byte[] body;
                using (MemoryStream ms = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                string session = SessionOf(ctx.Request.Headers["Cookie"]);
                object answer = Post(path, DecodeBody(body), session, ctx.Response);
                if (answer == null)
                    NotFound(ctx.Response);
                else if (answer is string)
                    Send(ctx.Response, Gb2312.GetBytes((string)answer), "text/xml");
                else
                {
                    MemoryStream ms = new MemoryStream();
                    StaticLib.Serial(answer, ms);
                    Send(ctx.Response, ms.ToArray(), "text/xml");
                }
            }
            else
                Get(path, ctx.Response);
        }

        /// <summary>
        /// A request body as text: strict UTF-8 (the raw-string requests are UTF-8 whatever their
        /// declaration says), else GB18030 (the platform encoding the program was written for).
        /// </summary>
        private static string DecodeBody(byte[] body)
        {
            try
            {
                return new UTF8Encoding(false, true).GetString(body);
            }
            catch (ArgumentException)
            {
                return Encoding.GetEncoding("GB18030").GetString(body);
            }
        }

        private static string SessionOf(string cookie)
        {
            if (cookie == null)
                return null;
            foreach (string part in cookie.Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith("JSESSIONID="))
                    return p.Substring("JSESSIONID=".Length);
            }
            return null;
        }

        private static void Send(HttpListenerResponse response, byte[] bytes, string contentType)
        {
            response.ContentType = contentType + "; charset=" + Gb2312.WebName;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static void NotFound(HttpListenerResponse response)
        {
            response.StatusCode = 404;
            response.Close();
        }

        private static string XmlText(XmlDocument doc)
        {
            return "<?xml version=\"1.0\" encoding=\"" + Gb2312.WebName + "\"?>" + doc.DocumentElement.OuterXml;
        }

        #region GET: the files the program downloads

        private void Get(string path, HttpListenerResponse response)
        {
            string lower = path.ToLower();
            if (lower == "/qyd/xtcs.xml")
                Send(response, Gb2312.GetBytes(XtcsXml()), "text/xml");
            else if (lower.StartsWith("/qyd/fjca/") && lower.EndsWith(".der") && IsTaxOffice(Path.GetFileNameWithoutExtension(path)))
                Send(response, File.ReadAllBytes(bureau.CertFile), "application/x-x509-ca-cert");
            else if (lower.StartsWith("/qyd/rjgx/"))
            {
                // The update lists, and the files they list (SERVER_PATH by default /qyd/rjgx/FILENAME).
                string file = Path.Combine(Path.Combine(bureau.DataDirectory, "rjgx"), Path.GetFileName(path));
                if (File.Exists(file))
                    Send(response, File.ReadAllBytes(file), lower.EndsWith(".xml") ? "text/xml" : "application/octet-stream");
                else if (lower != "/qyd/rjgx/updatecontrol.xml" && lower != "/qyd/rjgx/sbxm07list.xml")
                    NotFound(response);
                else
                    Send(response, Gb2312.GetBytes("<?xml version=\"1.0\" encoding=\"" + Gb2312.WebName + "\"?><QYDGXXY />"), "text/xml");
            }
            else if (lower == "/qyd/onlinetrain.htm" || lower == "/qyd/faq/index.htm" || (lower.StartsWith("/ralnevio/tz/") && lower.EndsWith("/cagq.htm")))
                Send(response, Page(path), "text/html");
            else
                NotFound(response);
        }

        private bool IsTaxOffice(string swjgdm)
        {
            foreach (Taxpayer t in bureau.Taxpayers())
                if (t.Swjgdm == swjgdm)
                    return true;
            return false;
        }

        /// <summary>
        /// The system parameters: one site (Wz) for each site code its taxpayers have, all at this
        /// server's own loopback address, with the error-report address its first taxpayer gives.
        /// </summary>
        private string XtcsXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("XTCS");
            doc.AppendChild(root);
            XmlElement wzh = doc.CreateElement("WZH");
            root.AppendChild(wzh);
            List<string> codes = new List<string>();
            foreach (Taxpayer t in bureau.Taxpayers())
            {
                if (t.Wzdm == null || codes.Contains(t.Wzdm))
                    continue;
                codes.Add(t.Wzdm);
                XmlElement wz = doc.CreateElement("Wz");
                wz.AppendChild(doc.CreateElement("WZDM")).InnerText = t.Wzdm;
                wz.AppendChild(doc.CreateElement("WZMC")).InnerText = t.Wzmc;
                wz.AppendChild(doc.CreateElement("MainURL")).InnerText = BaseUrl;
                if (t.CwbgEmail != null)
                    wz.AppendChild(doc.CreateElement("CWBG_EMAIL")).InnerText = t.CwbgEmail;
                wzh.AppendChild(wz);
            }
            root.AppendChild(doc.CreateElement("YXCS"));
            return XmlText(doc);
        }

        /// <summary>A help page: DIR/pages/&lt;path&gt; when there, else a short page of its own.</summary>
        private byte[] Page(string path)
        {
            string file = Path.Combine(Path.Combine(bureau.DataDirectory, "pages"), path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(file))
                return File.ReadAllBytes(file);
            string title;
            string lower = path.ToLower();
            if (lower.EndsWith("onlinetrain.htm"))
                title = "网上培训";
            else if (lower.EndsWith("index.htm"))
                title = "常见问题解答";
            else
                title = "CA证书即将到期，请及时到税务机关办理证书更新。";
            return Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>"
                + title + "</h1></body></html>");
        }

        #endregion
    }
}
