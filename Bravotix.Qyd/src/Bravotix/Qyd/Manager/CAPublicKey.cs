/*
 * Maps a certificate's public-key details to and from XML. Deserialize reads each field from a
 * child element of the given node, and Serialize writes the same fields back as child elements
 * under a new CAPublicKey element. Both methods share the element-name constants, so renaming a
 * constant changes the XML that is read and the XML that is written alike. NSRSBM uses an inline
 * literal in both methods instead of a constant.
 */
using System.Xml;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.CA;

namespace Bravotix.Qyd.Manager
{
    /// <summary>
    /// CA中的公钥信息
    /// </summary>
    public class CAPublicKey
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public string XuLieHao;
        /// <summary>
        /// 通用名
        /// </summary>
        public string TongYongMing;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string YouXiaoQiQi;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string YouXiaoQiZhi;
        /// <summary>
        /// 证书类型
        /// </summary>
        public string JiJianJuDaiMa;
        /// <summary>
        /// Email地址
        /// </summary>
        public string Email;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBM;
        /// <summary>
        /// 属性：序列号的Xml属性名称
        /// </summary>
        private const string XLH = "XLH";
        /// <summary>
        /// 所使用的非对称密钥证书的通用名
        /// </summary>
        private const string TYM = "TYM";
        /// <summary>
        /// 所使用的非对称密钥证书的有效期起始时间
        /// </summary>
        private const string YXQQ = "YXQQ";
        /// <summary>
        /// 所使用的非对称密钥证书的有效期截止时间
        /// </summary>
        private const string YXQZ = "YXQZ";
        /// <summary>
        /// 所使用的非对称密钥证书的证书机构代码
        /// </summary>
        private const string JJJDM = "JJJDM";
        /// <summary>
        /// 所使用的非对称密钥证书的邮箱
        /// </summary>
        private const string EMAIL = "EMAIL";

        /// <summary>
        /// CA公钥信息反序列化，用于从CA中读取公钥
        /// </summary>
        /// <param name="node">CA公钥XML节点</param>
        /// <returns>CA公钥信息实体对象</returns>
        public static CAPublicKey Deserialize(XmlNode node)
        {
            // Stays null when the node is missing, so callers must check the result before using
            // any field.
            CAPublicKey cakey = null;
            if (node != null && node.InnerXml != null)
            {
                // An element with no children still yields an object, because InnerXml is then an
                // empty string rather than null.
                cakey = new CAPublicKey();
                // These child-element names match the ones Serialize writes, so the two methods
                // stay paired only while both use the same names.
                cakey.XuLieHao = StaticLib.DereializeElement(node, XLH);
                cakey.TongYongMing = StaticLib.DereializeElement(node, TYM);
                cakey.YouXiaoQiQi = StaticLib.DereializeElement(node, YXQQ);
                cakey.YouXiaoQiZhi = StaticLib.DereializeElement(node, YXQZ);
                cakey.JiJianJuDaiMa = StaticLib.DereializeElement(node, JJJDM);
                cakey.Email = StaticLib.DereializeElement(node, EMAIL);
                cakey.NSRSBM = StaticLib.DereializeElement(node, "NSRSBM");
            }
            return cakey;
        }
        /// <summary>
        /// CA公钥信息序列化，用于与认证中心认证
        /// </summary>
        /// <param name="xmldoc">XmlDocument对象</param>
        /// <returns>CA公钥信息XML节点</returns>
        public XmlNode Serialize(XmlDocument xmldoc)
        {
            // The element is created by xmldoc but not inserted into it, so the caller must append
            // the returned node where it belongs.
            XmlNode cakey = xmldoc.CreateElement("CAPublicKey");
            // A null field produces no element at all, while an empty string still produces an
            // empty element, so the two cases stay distinct in the output.
            if (XuLieHao != null)
            {
                XmlElement xlh = xmldoc.CreateElement(XLH);
                xlh.InnerText = XuLieHao;
                cakey.AppendChild(xlh);
            }
            if (TongYongMing != null)
            {
                XmlElement tym = xmldoc.CreateElement(TYM);
                tym.InnerText = TongYongMing;
                cakey.AppendChild(tym);
            }
            if (YouXiaoQiQi != null)
            {
                XmlElement yxqq = xmldoc.CreateElement(YXQQ);
                yxqq.InnerText = YouXiaoQiQi;
                cakey.AppendChild(yxqq);
            }
            if (YouXiaoQiZhi != null)
            {
                XmlElement yxqz = xmldoc.CreateElement(YXQZ);
                yxqz.InnerText = YouXiaoQiZhi;
                cakey.AppendChild(yxqz);
            }
            if (JiJianJuDaiMa != null)
            {
                XmlElement jjjdm = xmldoc.CreateElement(JJJDM);
                jjjdm.InnerText = JiJianJuDaiMa;
                cakey.AppendChild(jjjdm);
            }
            if (Email != null)
            {
                XmlElement email = xmldoc.CreateElement(EMAIL);
                email.InnerText = Email;
                cakey.AppendChild(email);
            }

            if (NSRSBM != null)
                cakey.AppendChild(xmldoc.CreateElement("NSRSBM")).InnerText = NSRSBM;
            return cakey;
        }
    }
}
