/*
 * Converts a foreign-enterprise declaration layout to and from XML. WzsdsNd holds a Head and a
 * Body; Serial writes the graph as GB2312 text with no namespace declarations, and DeSerial opens
 * an existing file and returns a new instance built from it. Both methods close the stream in
 * finally.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.WzsdsNd
{
    [Serializable]
    public class WzsdsNd
    {

        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                // Built from the runtime type, so the root element carries the name of the class
                // actually written.
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                outWriter = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out WzsdsNd dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                // This placeholder satisfies the out-parameter rule. It is replaced on success,
                // and a failed open or parse throws to the caller.
                dataobject = new WzsdsNd();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(WzsdsNd));
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                dataobject = (WzsdsNd)streamDeserializer.Deserialize(fileStream);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }

    #region===================外资企业和外国企业常驻代表机构纳税申报表信息===========
    /// <summary>
    /// Filing metadata written under Head, with each field as a same-named string element.
    /// </summary>
    public class TypeHead
    {
        public string NSRSBH; //纳税人识别号
        public string NSRMC; //纳税人名称
        public string SBBDM; //申报表代码
        public string SBBMC; //申报表名称
        public string SBBLX; //申报表类型
        public string SBNY; //申报年月
        public string SSQS; //所属期始
        public string SSQZ; //所属期止
        public string SBRQ; //申报日期
        public string ZSXMDM; //征收项目代码
        public string ZSXMMC; //征收项目名称
        public string SE; //税额
    }
    #endregion

}
