/*
 * Guards two steps on the current account's CA certificate. CheckID confirms that the inserted USB
 * key belongs to the account. VerifyCASign rebuilds the text of each signed form in a declaration
 * and checks it against the stored signature. The account property asks the Manager singleton on
 * every access, so both methods always act on whichever account is current. Problems are shown in
 * a message box owned by the given window and returned as false.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Policy;
using System.Xml.Schema;
using System.Net.Sockets;
using System.Data;
using System.Reflection;
using System.Web;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.CA;

namespace Bravotix.Qyd.Manager
{
    /// <summary>
    /// CA验证类
    /// </summary>
    public class CheckAccountCA
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckAccountCA()
        { 
        }

        /// <summary>
        /// 当前账户
        /// </summary>
        private static Account account
        {
            get
            {
                return Manager.GetManagerInstance().CurrentAccount;
            }
        }
        /// <summary>
        /// 验证是否是该用户的UKEY（点击软件导航菜单时调用）
        /// </summary>
        /// <param name="owner">消息窗口的父窗口。</param>
        /// <returns>true：是，false：不是。</returns>
        public static bool CheckID(IWin32Window owner)
        {
            if (account.CAType == CALoadType.TYPE_DISK)
            {
                try
                {
                    string id = CAUtility.GetID("USB", CALoadType.TYPE_DISK);

                    // The serial read from the device must match the serial stored in the
                    // account's public key, and a missing key or serial counts as a mismatch.
                    if (account.MyCAPublicKey == null ||
                        account.MyCAPublicKey.XuLieHao == null ||
                        !CompareID(id, account.MyCAPublicKey.XuLieHao))
                    {
                        MessageBox.Show(owner, "请插入" + account.Nasrmc + "的USB棒！", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                        return true;
                }
                catch (CAException caEx)
                {
                    //找目标文件出错，表示该文件不是USBKey,没有目标文件
                    if (caEx.ErrorCode == 2181300226)
                    {
                        // This one CA error code is treated like a wrong key and gives the same
                        // prompt, while any other CAException is rethrown to the caller.
                        MessageBox.Show(owner, "请插入" + account.Nasrmc + "的USB棒！", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                        throw caEx;
                }
            }
            //CA类型是证书文件的不验证
            else
                return true;
        }
        /// <summary>
        /// 比较两个证书的序列号
        /// </summary>
        /// <param name="id1">证书序列号</param>
        /// <param name="id2">证书序列号</param>
        /// <returns>相同则返回true</returns>
        private static bool CompareID(string id1, string id2)
        {
            // A leading zero is dropped only from an eight-character serial, so "01234567" and
            // "1234567" compare equal, while the seven-character "0123456" keeps its zero.
            if (id1.Length == 8 && id1.StartsWith("0"))
                id1 = id1.Substring(1);
            if (id2.Length == 8 && id2.StartsWith("0"))
                id2 = id2.Substring(1);
            return string.Compare(id1, id2) == 0;
        }
        /// <summary>
        /// 验证CA签名
        /// </summary>
        /// <param name="owner">消息窗口的父窗口。</param>
        /// <param name="sbxmdm">申报项目代码</param>
        /// <param name="zenmetorDataObject">申报表全部数据对象</param>
        /// <param name="sbxmBase">申报项目</param>
        /// <returns></returns>
        public static bool VerifyCASign(IWin32Window owner, string sbxmdm, object zenmetorDataObject, SbxmBase sbxmBase)
        {
            try
            {
                // Verification is skipped and true returned when signatures are not saved for this
                // taxpayer environment, when the item does not ask for CA verification, or when
                // there is no data object.
                if (!sbxmBase.NsrEnvironment.SaveCASign)
                    return true;

                if (!sbxmBase.VerifyCA)
                    return true;

                if (zenmetorDataObject == null)
                    return true;
                //判断CA是否存在
                if (zenmetorDataObject.GetType().GetField("CASign") == null)
                    throw new Exception("申报表不支持签名");

                // The CASign field is read by reflection because the data object's type is only
                // known at run time, and a value of another type becomes null through the as cast
                // and is reported as having no signature.
                CASign caSign =
                    zenmetorDataObject.GetType().InvokeMember("CASign",
                    BindingFlags.Public | BindingFlags.GetField | BindingFlags.Instance, null,
                    zenmetorDataObject, new object[] { }) as CASign;

                if (caSign == null || caSign.BDList == null || caSign.BDList.Length == 0)
                    throw new Exception("申报表文件中不存在签名");

                // Each signature item names a form by BDID, and that form's XSL turns the whole
                // serialized data object into the text checked against item.SignStr. Changing the
                // XSL, the serializer or either encoding therefore changes the text that is
                // verified.
                foreach (CASignItem item in caSign.BDList)
                {
                    XslTransform xsltTransform = new XslTransform();
                    XmlTextReader xmlTextReader = new XmlTextReader(SbxmBase.GetXsl(sbxmdm, item.BDID));
                    //加载xsl
                    xsltTransform.Load(xmlTextReader, new XmlUrlResolver(), null);
                    MemoryStream stream = new MemoryStream();
                    //序列化成xml
                    StaticLib.Serial(zenmetorDataObject, stream);
                    // Rewinds the stream so the reader starts from the serialized bytes just
                    // written.
                    stream.Position = 0;
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("gb2312"));
                    XPathDocument xpath = new XPathDocument(reader);
                    MemoryStream stream2 = new MemoryStream();
                    XmlTextWriter xtw = new XmlTextWriter(stream2, Encoding.Default);

                    //缩排控制
                    xtw.Formatting = Formatting.Indented;
                    //转化成缩排格式
                    xsltTransform.Transform(xpath, null, xtw, null);
                    // Closing the writer flushes its buffered output before the bytes are taken
                    // from stream2.
                    xtw.Close();
                    //把缩排格式的转换成字符串
                    string data = Encoding.Default.GetString(stream2.ToArray());
                    StaticLib.WriteLog(data);
                    account.VerifySign(data, item.SignStr);
                }
                return true;
            }
            catch (CAException ex)
            { 
                //记录验证签名时遇到的错误
                StaticLib.WriteLog(ex.ElinkMessage);
                //数据格式错误
                MessageBox.Show(owner, "数据格式错误，不能读入！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A CA error deletes the files that failed verification. Any other error,
                // including a missing CASign field or signature, reaches the next handler and
                // deletes the pending declaration instead.
                sbxmBase.DeleteVerifyFailedFiles();
                return false;
            }
            catch(Exception ex)
            {
                //记录验证签名时遇到的错误
                StaticLib.WriteLog(ex.ToString());
                //数据格式错误
                MessageBox.Show(owner, "数据格式错误，不能读入！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                sbxmBase.DeleteToSendSbxm();
                return false;
            }
        }

    }
}
