/*
 * Converts a land value-added tax declaration to and from XML through XmlSerializer. Tdzzs holds a
 * Head of filing metadata and a Body with a taxpayer-and-project header plus one line of amounts.
 * Serial overwrites the target file with GB2312 text that carries no namespace declarations, and
 * DeSerial opens an existing file and returns a freshly built object. Field names are the element
 * names, so renaming any field breaks reading of existing files.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Tdzzs
{
    [Serializable]
    public class Tdzzs
    {

        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                outWriter = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                // The empty namespace pair keeps the xsi and xsd declarations off the root
                // element.
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out Tdzzs dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                // Gives the out parameter a value before the file is opened. A failed open or
                // parse throws, so callers only ever receive the deserialized object.
                dataobject = new Tdzzs();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(Tdzzs));
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                dataobject = (Tdzzs)streamDeserializer.Deserialize(fileStream);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }

    #region===================土地增值税纳税申报表信息===========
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

   
    /// <summary>
    /// Every figure, including SL and BQYNE, stays a string. This class performs no calculation; it
    /// only carries the values it is given.
    /// </summary>
    public class TypeTdzzsLine
    {
        public string XH; //序号
        public string ZSPMDM; //征收品目
        public string SRZE; //应税收入
        public string HBSR; //其中：货币收入
        public string SWSR; //实物收入
        public string KCHJ;
        public string SYQSFJE; //取得土地使用权所支付的金额
        public string KFCB; //开发土地的成本和费用
        public string CQBC;
        public string QQGCF;
        public string JZAZF;
        public string JCSSF;
	    public string GGPTF;
        public string JJFY;
        public string KFFY;
        public string LXZC;
        public string QTKFFY;
        public string ZRSJ;
        public string YYSE;
        public string CJSE;
        public string JYFFJ;
        public string CZKC;
        public string ZZS;
        public string BL;
        public string SL;
        public string SSKCS;
        public string BQYNE; //应缴纳土地增值税税额
        public string BQYJE;
        public string YBTSE;
    }

    public class TypeTdzzsRows
    {

        /// <summary>
        /// The single line is serialized under the element name JE, not Row, inside DataRows.
        /// </summary>
        public TypeTdzzsLine JE;

    }

    /// <summary>
    /// Header written under Body/DataHead. YZBM and YB are separate elements and are filled
    /// independently.
    /// </summary>
    public class TypeTdzzsHead
    {
        public string NSRNM; //纳税人名称
        public string NSRSBH; //纳税人识别号
        public string SWGLM; //税务管理码
        public string JJLX; //经济类型
        public string ZCLX;
        public string DZ; //地址
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string DH; //电话
        public string YZBM; //邮政编码
        public string XMMC; //项目名称
        public string XMDZ; //项目地址
        public string YB; //邮编
        public string TBR; //填表人
    }

    [Serializable]
    public class TypeBody
    {
        public TypeTdzzsHead DataHead;
        public TypeTdzzsRows DataRows;

    }
    #endregion
}
