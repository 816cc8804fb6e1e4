/*
 * Builds a request for the eTaxCM client portal and sends it. CreateRequestPackage assembles a
 * service document with a common head and a body whose content comes from an overridable method.
 * SendRequest posts the document and hands the parsed reply to DeserializeResponseXml. Subclasses
 * fill in ServiceId, TaskId and the content, and parse the response. All the node helpers work on
 * the xmlDoc field, which CreateRequestPackage replaces on each call.
 */
using System;
using System.Linq;
using System.Xml;


namespace EtaxSh3Download.EtaxCM
{
    public class BaseRequest
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        public static string SessionId = string.Empty;

        /// <summary>
        /// 服务ID
        /// </summary>
        protected string ServiceId = string.Empty;

        /// <summary>
        /// 交易流水号
        /// </summary>
        protected string TranSeq = string.Empty;

        /// <summary>
        /// 任务ID
        /// </summary>
        protected string TaskId = string.Empty;

        /// <summary>
        /// 软件名称
        /// </summary>
        protected string SoftName = "etax@sh3.setup";

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string Nsrsbh;

        /// <summary>
        /// 是否结束执行
        /// </summary>
        public bool IsEndExcute = false;

        /// <summary>
        /// 执行结果
        /// </summary>
        public bool ExcuteResult = false;

        /// <summary>
        /// eTaxCM服务地址（如 http://主机:端口）：set from the Manager's settings (EtaxCMURL) by
        /// EtaxSh3Download.DownLoad; the address once fixed here was http://203.0.113.10:80.
        /// </summary>
        public static string ETaxCMUrl = string.Empty;

        /// <summary>
        /// Copied from the static ETaxCMUrl when the object is constructed, so the static must be
        /// set before a request is created. Later changes to the static do not reach requests that
        /// already exist.
        /// </summary>
        private string eTaxCMUrl = ETaxCMUrl;

        /// <summary>
        /// 请求xml文档
        /// </summary>
        protected XmlDocument xmlDoc;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseRequest()
        {

        }

        #region "设置节点/属性访问方法"
        /// <summary>
        /// 创建请求报文
        /// </summary>
        /// <returns></returns>
        public string CreateRequestPackage()
        {
            // A fresh document is made on each call, so CreateNode, AddChildNode and
            // AddNodeAttribute only work once this has run. Nodes made for an earlier package
            // belong to the old document.
            xmlDoc = new XmlDocument();
            //创建service根节点
            XmlNode rootNode = CreateNode("service");

            //创建service/head节点
            rootNode.AppendChild(CreateHeadNode());

            //创建service/body节点
            rootNode.AppendChild(CreateRequestBodyNode());

            xmlDoc.AppendChild(rootNode);

            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// 创建一个节点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public XmlNode CreateNode(string name)
        {
            // Creates the element without inserting it, so the caller must append it.
            return xmlDoc.CreateElement(name);
        }

        /// <summary>
        /// 增加节点属性
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="name">节点名</param>
        /// <param name="value">节点值</param>
        public void AddNodeAttribute(XmlNode parentNode, string name, string value)
        {
            XmlAttribute attribute = xmlDoc.CreateAttribute(name);
            attribute.Value = value;
            parentNode.Attributes.Append(attribute);
        }

        /// <summary>
        /// 增加节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="name">节点名</param>
        /// <param name="value">节点值</param>
        public void AddChildNode(XmlNode parentNode, string name, string value)
        {
            XmlNode childNode = CreateNode(name);
            childNode.InnerText = value;
            parentNode.AppendChild(childNode);
        }

        #endregion

        /// <summary>
        /// 创建公共请求报文头部
        /// </summary>
        /// <returns></returns>
        protected virtual XmlNode CreateHeadNode()
        {
            XmlNode requestHeadNode = CreateNode("head");         //交互请求头
            AddChildNode(requestHeadNode, "sessionid", SessionId);      //会话ID
            AddChildNode(requestHeadNode, "serviceid", ServiceId);        //服务ID
            // The transaction number is a new GUID with its hyphens removed (32 hex digits) on
            // every call, and the TranSeq field is not used.
            AddChildNode(requestHeadNode, "transeq", System.Guid.NewGuid().ToString().Replace("-", string.Empty));   //交易流水号
            AddChildNode(requestHeadNode, "trandate", DateTime.Now.ToString("yyyyMMdd"));           //交易日期
            AddChildNode(requestHeadNode, "trantime", DateTime.Now.ToString("HH:mm:ss"));       //交易时间
            AddChildNode(requestHeadNode, "clientid", "");       //客户端标识
            return requestHeadNode;
        }

        /// <summary>
        /// 创建公共请求报文体
        /// </summary>
        /// <returns></returns>
        protected virtual XmlNode CreateRequestBodyNode()
        {
            XmlNode requestBodyNode = CreateNode("body");
            XmlNode requestNode = CreateNode("request");
            AddNodeAttribute(requestNode, "taskid", TaskId);
            requestBodyNode.AppendChild(requestNode);
            // The content string is parsed as XML, so subclass content must be a well-formed
            // fragment. A parse error throws, and in SendRequest that ends as a failed result.
            requestNode.InnerXml = CreateRequestContent();
            return requestBodyNode;
        }

        /// <summary>
        /// 创建请求内容
        /// </summary>
        protected virtual string CreateRequestContent()
        {
            // With this base content the body is an empty request element carrying only the taskid
            // attribute.
            return string.Empty;
        }

        /// <summary>
        /// 反序列化响应XML数据包
        /// </summary>
        protected virtual bool DeserializeResponseXml(XmlDocument reponseXmlDoc)
        {
            // The base treats any parsed reply as success, and subclasses call this first and then
            // overwrite ExcuteResult from the response.
            ExcuteResult = true;
            return ExcuteResult;
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        public void SendRequest()
        {
            try
            {
                IsEndExcute = false;
                EtaxCMHttpClient client = new EtaxCMHttpClient();
                client.Url = string.Format("{0}/eTaxCM/clientportal", eTaxCMUrl);
                string requestString = CreateRequestPackage();

                string xmlData = client.SentRequest2EtaxCM(requestString);
                var responseDoc = new XmlDocument();
                responseDoc.LoadXml(xmlData);
                //反序列化
                DeserializeResponseXml(responseDoc);
                // IsEndExcute becomes true only after the reply has been parsed and handled, so a
                // caller can tell a completed exchange from one that threw.
                IsEndExcute = true;
            }
            catch (Exception)
            {
                // Any failure in building, sending, parsing or handling leaves IsEndExcute false
                // and sets ExcuteResult false, and the exception itself is not kept.
                ExcuteResult = false;
            }
        }
    }
}
