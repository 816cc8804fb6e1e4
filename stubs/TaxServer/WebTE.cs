// Part of the stand-in for the tax bureau's server (stubs/TaxServer):
// the messenger's web service (095 VelvaTo/Messenger/TEInformationService.cs, reached at
// Manager.TEServer + /WebTE/InformationPort). GetTreeByType(arg0 = the tax office SWJGDM, arg1 = the
// taxpayer number) answers the service group of that office, the XMPP user the messenger talks to:
// the text of DIR/te/<SWJGDM>.txt, or empty (no messenger) when there is none.
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

namespace TaxServer
{
    public partial class Server
    {
        private const string WebTENamespace = "http://Business.WebTE/";

        /// <summary>The SOAP 1.1 answer of GetTreeByType, or null for another operation.</summary>
        private string WebTE(string text)
        {
            XmlDocument doc = Load(text);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("te", WebTENamespace);
            XmlNode call = doc.SelectSingleNode("//te:GetTreeByType", ns);
            if (call == null)
                return null;
            XmlNode arg0 = call.SelectSingleNode("arg0");
            string swjgdm = arg0 == null ? null : arg0.InnerText.Trim();
            string group = string.Empty;
            string file = IsPlainName(swjgdm) ? Path.Combine(Path.Combine(bureau.DataDirectory, "te"), swjgdm + ".txt") : null;
            if (file != null && File.Exists(file))
                group = File.ReadAllText(file).Trim();
            return "<?xml version=\"1.0\" encoding=\"" + Gb2312.WebName + "\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GetTreeByTypeResponse xmlns=\"" + WebTENamespace + "\"><return xmlns=\"\">" + SecurityElement.Escape(group)
                + "</return></GetTreeByTypeResponse></soap:Body></soap:Envelope>";
        }
    }
}
