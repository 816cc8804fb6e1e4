/*
 * Reads a parameter XML file and re-signs a report XML file. The static lookup loads a file and
 * passes the Wz node whose WZDM child matches a code to TypeWzdm.Deserialize. RefreshXml loads the
 * report file named by its version argument and chooses one or three part codes. For each part it
 * transforms the file with an embedded XSL stylesheet and signs the result through CAUtility, then
 * writes the signatures into a CASign element and saves the file. It returns an empty string on
 * success and a message text on each failure.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Data;
using System.Reflection;
namespace Bravotix.Qyd.Data.XTCS  
{   
// xml序列化类...   
public class XTCS 
{
    public const string FileName = "XTCS.xml";
	/// <summary>
	/// Serialized as a WZH wrapper element with one Wz child per entry; YxcsList below maps YXCS
	/// and YXCSH the same way.
	/// </summary>
	[System.Xml.Serialization.XmlArrayAttribute("WZH")]
	[System.Xml.Serialization.XmlArrayItemAttribute("Wz", IsNullable=false)]
	public TypeWzdm[] WzList;
	
	[System.Xml.Serialization.XmlArrayAttribute("YXCS")]
	[System.Xml.Serialization.XmlArrayItemAttribute("YXCSH", IsNullable=false)]
	public TypeCs[] YxcsList;

    /// <summary>
    /// 通过外指标代码取得信息
    /// </summary>
    public static TypeWzdm DeserializeByWZDM(string xtcsfilename, string wzdm)
    {
        // A missing file also returns null, the same result as no matching entry.
        if (!System.IO.File.Exists(xtcsfilename))
            return null;

        XmlDocument xd = new XmlDocument();
        xd.XmlResolver = null;
        xd.Load(xtcsfilename);
        // The literal is wrapped in double quotes when the code contains an apostrophe, otherwise
        // in single quotes, e.g. O'K becomes WZDM="O'K".
        string quote = (wzdm != null && wzdm.IndexOf('\'') >= 0) ? "\"" : "'";
        XmlNode xn = xd.DocumentElement.SelectSingleNode("/XTCS/WZH/Wz[WZDM=" + quote + wzdm + quote + "]");
        if (xn == null)
            return null;
        else
            return TypeWzdm.Deserialize(xn);
    }

    #region 新增方法
    /// <summary>
    /// 刷新申报表文件（重新取签名字符串，签名）
    /// </summary>
    /// <param name="sbxmdm">{71C85668-C480-4C30-A165-a93b8b2f15bd}</param>
    public string RefreshXml(string sbxmdm, string version, string sbxh, string type)
    {
        // Only these two IDs are accepted, compared case-insensitively.
        if (String.Compare(sbxmdm, "{71C85668-C480-4C30-A165-a93b8b2f15bd}", true) != 0 && String.Compare(sbxmdm, "{9EA3372A-08F9-4561-B55C-1C7A4B6E2DA8}", true) != 0)
            return "无效ID";
        if (!System.IO.File.Exists(version))
            return "未找到申报表文件";
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(version);            
            // The first child of the root must hold SBBDM; its text selects the stylesheets.
            if (doc.DocumentElement.ChildNodes[0]["SBBDM"] == null)
                return "申报表文件格式不正确：未找到申报表代码";
            string sbbdm = doc.DocumentElement.ChildNodes[0]["SBBDM"].InnerText;
            // For FB500 the code is replaced by the FBDM text under ZCFZB/ZcfzbHead in the second
            // root child, when that node exists.
            if (String.Compare(sbbdm, "FB500", true) == 0 && doc.DocumentElement.ChildNodes[1].SelectSingleNode("ZCFZB/ZcfzbHead/FBDM") != null)
                sbbdm = doc.DocumentElement.ChildNodes[1].SelectSingleNode("ZCFZB/ZcfzbHead/FBDM").InnerText;

            XmlElement newNode = doc.DocumentElement.SelectSingleNode("CASign") as XmlElement;
            if (newNode == null)//不存在
            {
                newNode = doc.CreateElement("CASign");
                doc.DocumentElement.AppendChild(newNode);
            }
            // Clears earlier signatures so that each run rebuilds CASign from scratch.
            newNode.RemoveAll();
            XmlElement node = doc.CreateElement("BDList");
            string[] bdRange;
            // SB001 signs three parts; any other code signs one part.
            if (String.Compare(sbbdm, "SB001", true) == 0)
                bdRange = new string[] { "SB001", "FB011", "FB012" };
            else
                bdRange = new string[] { sbbdm };

            foreach (string bdTemp in bdRange)
            {
                // The name joins report code and part code: SB001 with FB011 gives
                // Xsl.SB001FB011.xsl, and a single-part code X gives Xsl.XX.xsl. A missing
                // stylesheet returns before saving, so the file stays unchanged.
                System.IO.Stream sm = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Bravotix.Qyd.Data.Zenmetor07.Xsl." + sbbdm + bdTemp + ".xsl");
                if (sm == null)
                    return "申报表文件格式不正确：未找到对应的样式文件";
                XmlElement el = doc.CreateElement("Item");
                XmlElement el1 = doc.CreateElement("BDID");
                el1.InnerText = bdTemp;
                el.AppendChild(el1);

                el1 = doc.CreateElement("SignStr");
                System.Xml.Xsl.XslTransform xt = new System.Xml.Xsl.XslTransform();
                XmlTextReader xr = new XmlTextReader(sm);
                xt.Load(xr, new XmlUrlResolver(), null);

                // The transform reads the file on disk, not doc, so it sees the content before
                // this run's CASign changes.
                System.IO.Stream sIn = System.IO.File.OpenRead(version);
                try
                {
                    XmlTextReader sr = new XmlTextReader(sIn);
                    sr.XmlResolver = null;
                    System.Xml.XPath.XPathDocument xdoc = new System.Xml.XPath.XPathDocument(sr);
                    System.IO.MemoryStream tempStream = new System.IO.MemoryStream();
                    XmlTextWriter tempwriter = new XmlTextWriter(tempStream, System.Text.Encoding.Default);
                    tempwriter.Formatting = Formatting.Indented;
                    xt.Transform(xdoc, null, tempwriter, null);
                    tempwriter.Close();
                    // Output is encoded with the system default encoding and HTML-decoded before
                    // it is signed.
                    el1.InnerText = System.Web.HttpUtility.HtmlDecode(System.Text.Encoding.Default.GetString(tempStream.ToArray()));

                    // sbxh equal to USB, ignoring case, selects JITAT; any other value selects
                    // BITAT.
                    Bravotix.Qyd.CA.CALoadType cLoadType = Bravotix.Qyd.CA.CALoadType.JITAT;
                    if (String.Compare(sbxh, "USB", true) != 0)
                        cLoadType = Bravotix.Qyd.CA.CALoadType.BITAT;
                    el1.InnerText = Bravotix.Qyd.CA.CAUtility.GetStringSign(sbxh, type, el1.InnerText, cLoadType);
                    sIn.Close();
                }
                catch (Bravotix.Qyd.CA.CAException ce)
                {
                    sIn.Close();
                    // A signing failure ends the whole run without saving.
                    return "签名失败：" + ce.ElinkMessage;
                }
                el.AppendChild(el1);
                node.AppendChild(el);
            }
            newNode.AppendChild(node);
            // The file is written only after every part has been signed.
            doc.Save(version);
        }
        catch (Exception e)
        {
            return "其他错误：" + e.Message;
        }
        return String.Empty;
    }
    #endregion
}

}
