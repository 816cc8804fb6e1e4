using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Net;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    public class HttpClientTests
    {
        /// <summary>A free loopback port, found by letting the system pick one.</summary>
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void LoginPostsTheBeanAndReadsTheAnswer()
        {
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string path = null, body = null;
            Task server = Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                path = ctx.Request.Url.AbsolutePath;
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.Default))
                    body = r.ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><DLXY><DZBSZHH>310101</DZBSZHH><FHDM>0</FHDM><FHXX>登录成功</FHXX><CAXLH>7F</CAXLH></DLXY>");
                ctx.Response.AddHeader("Set-Cookie", "JSESSIONID=1");
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            });
            try
            {
                HttpClient client = new HttpClient();
                client.Config = new HttpConfig { Url = "http://127.0.0.1:" + port };
                DLXY dlxy = client.Login(new DLQQ { DZBSZHH = "310101", NSRSBH = "310101", SJS = "abc" });
                server.Wait(10000);

                Assert.Equal("/wzd/wzdDengLServlet", path);
                XmlDocument sent = new XmlDocument();
                sent.LoadXml(body);
                Assert.Equal("DLQQ", sent.DocumentElement.Name);
                Assert.Equal("310101", sent.DocumentElement["NSRSBH"].InnerText);
                Assert.Equal("abc", sent.DocumentElement["SJS"].InnerText);
                Assert.Equal(DLResult.Success, dlxy.Result);
                Assert.Equal("登录成功", dlxy.FHXX);
                Assert.Equal("7F", dlxy.CAXLH);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
