using System.Net;
using System.Text;

namespace EtaxSh3Download.EtaxCM
{
    /// <summary>
    /// eTaxCM 的HTTP客户端：posts a request document (&lt;service&gt;, UTF-8) to the client portal
    /// (Url) and gives back the answer's text, for BaseRequest.SendRequest.
    /// </summary>
    public class EtaxCMHttpClient
    {
        public string Url;

        public string SentRequest2EtaxCM(string request)
        {
            WebClient wc = new WebClient();
            wc.Headers.Add("Content-Type", "text/xml; charset=utf-8");
            byte[] answer = wc.UploadData(Url, "POST", Encoding.UTF8.GetBytes(request));
            return Encoding.UTF8.GetString(answer);
        }
    }
}
