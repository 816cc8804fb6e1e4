/*
 * Asks the eTaxCM service about software updates for the current version. For a version-control
 * request it stores the returned version, publish time and download paths in static fields. These
 * statics are shared by every instance, so the most recent successful VerControl reply is what the
 * rest of the program sees.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using EtaxSh3Download.EtaxCM;


namespace EtaxSh3Download.EtaxCM
{
    /// <summary>
    /// 软件更新请求
    /// </summary>
    public class SoftUpdatesRequest : BaseRequest
    {
        /// <summary>
        /// 更新版本
        /// </summary>
        public static string Ver = string.Empty;

        /// <summary>
        /// 发布时间
        /// </summary>
        public static DateTime PublishTime;

        /// <summary>
        /// 服务端的下载地址
        /// </summary>
        public static string ServerPath;
        /// <summary>
        /// 配置文件名
        /// </summary>
        public static string UpdateConfigUrl;

        /// <summary>
        /// 请求类型
        /// </summary>
        private SoftUpdateRequestType _requestType;

        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurrentVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="requestType">请求类型</param>
        public SoftUpdatesRequest(SoftUpdateRequestType requestType)
        {
            _requestType = requestType;
            // ServiceId is the enum member's name, so SoftUpdateRequestType.VerControl sends
            // "VerControl".
            this.ServiceId = requestType.ToString("G");
        }

        protected override string CreateRequestContent()
        {
            // Values are inserted into the markup unescaped, and a null value formats as an empty
            // element such as <currver></currver>.
            StringBuilder sb = new StringBuilder();
            //增加纳税人识别号
            sb.Append(string.Format("<nsrsbh>{0}</nsrsbh>", Nsrsbh));
            //增加软件名称用于版本交互
            sb.Append(string.Format("<softname>{0}</softname>", SoftName));
            //目前软件版本信息
            sb.Append(string.Format("<currver>{0}</currver>", CurrentVersion));

            return sb.ToString();
        }

        
        protected override bool DeserializeResponseXml(XmlDocument reponseXmlDoc)
        {
            // The base call sets ExcuteResult to true first, so a reply with no response node
            // still counts as success.
            base.DeserializeResponseXml(reponseXmlDoc);
            XmlNode resopnseNode = reponseXmlDoc.SelectSingleNode("/service/body/response");
            if (resopnseNode != null)
            {
                // A response node without a resultcode attribute throws here, which SendRequest
                // turns into a failed result, and any code other than "200" gives false.
                string resultcode = resopnseNode.Attributes["resultcode"].Value;
                if (resultcode == "200")
                {
                    // Only a VerControl reply fills the static fields. The publishtime text must
                    // match yyyy-MM-dd HH:mm:ss exactly or ParseExact throws, and a missing ver,
                    // publishtime, serverpath or configurl element throws the same way, ending in
                    // a failed result.
                    if (_requestType == SoftUpdateRequestType.VerControl)
                    {
                        //版本号
                        Ver = resopnseNode.SelectSingleNode("ver").InnerText;
                        //发布时间
                        PublishTime = DateTime.ParseExact(resopnseNode.SelectSingleNode("publishtime").InnerText, "yyyy-MM-dd HH:mm:ss", null);
                        //服务端下载地址
                        ServerPath = string.Format("{0}", resopnseNode.SelectSingleNode("serverpath").InnerText);
                        // Only one leading slash is removed from each path, so "/update/files"
                        // becomes "update/files".
                        if (ServerPath.StartsWith("/"))
                            ServerPath = ServerPath.Substring(1);
                        //update.config文件路径
                        UpdateConfigUrl = string.Format("{0}", resopnseNode.SelectSingleNode("configurl").InnerText);
                        if (UpdateConfigUrl.StartsWith("/"))
                            UpdateConfigUrl = UpdateConfigUrl.Substring(1);
                    }

                    ExcuteResult = true;
                }
                else
                {
                    ExcuteResult = false;
                }
            }
            return ExcuteResult;
        }
    }
}
