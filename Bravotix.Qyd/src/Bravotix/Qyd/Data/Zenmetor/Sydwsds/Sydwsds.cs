/*
 * Converts an income-tax declaration between objects and an XML file. Sydwsds holds a Head and a
 * Body, and Serial and DeSerial move the whole graph to and from a file with XmlSerializer. Serial
 * writes GB2312 text without namespace declarations, and DeSerial builds a new object from an
 * existing file; both close their stream in finally even when the serializer throws. Element names
 * come straight from field names, so the root is Sydwsds and the line sits at Body/DataRows/Row.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Sydwsds
{
    [Serializable]
    public class Sydwsds
    {

        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                // Built from the runtime type, so an instance of a derived class would be written
                // under that class's root element name.
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                // Passing false overwrites any existing file instead of appending to it.
                outWriter = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // its default xsi and xsd declarations to the root element.
                namespaces.Add("", "");
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out Sydwsds dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                // The out parameter must be assigned on every path. This placeholder is replaced
                // by the deserialized object on success, and if opening or parsing fails the
                // exception reaches the caller.
                dataobject = new Sydwsds();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(Sydwsds));
                // FileMode.Open throws when the file does not exist rather than creating it.
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                dataobject = (Sydwsds)streamDeserializer.Deserialize(fileStream);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }

    #region===================生产企业所得税月(季)度预缴纳税申报表信息===========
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

    public class TypeSydwsdsLine
    {

        public string XH; //序号
        public string ZSPMDM; //征收品目代码
        public string ZZ_SRZE; //收入总额
        public string ZZ_JYKCJE;
        public string ZZ_YNSSRZE;
        public string ZZ_ZCZE;
        public string ZZ_ZCXMJE;
        public string ZZ_SDE; //应纳税所得额
        public string ZZ_JYKS;
        public string TZ_SRZE; //收入总额
        public string TZ_JYKCJE;
        public string TZ_YNSSRZE;
        public string TZ_FTBL;
        public string TZ_ZCZE;
        public string TZ_ZCXMJE;
        public string TZ_SDE;
        public string TZ_JYKS;
        public string TZ_MSSD; //免税所得
        public string TZ_YNSSDE; //应纳税所得额
        public string TZ_SL; //税率
        public string TZ_YJSDSE; //本期应缴所得税额
        public string TZ_YQNDSYSE; //减：以前年度多缴的所得税额
        public string TZ_JMSE; //减：减免所得税
        public string TZ_QCWJ;
        public string TZ_SJYJ;
        public string TZ_YBTSE;
    }

    /// <summary>
    /// Holds a single line rather than an array, so at most one Row element is written under
    /// DataRows.
    /// </summary>
    public class TypeSydwsdsRows
    {
        public TypeSydwsdsLine Row;

    }

    public class TypeSydwsdsHead
    {
        public string NSRNM; //纳税人名称
        public string NSRSBH; //纳税人识别号
        public string SWGLM; //税务管理码
        public string JJLX; //经济类型
        public string ZCLX;
        public string DZ; //地址
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string DH;
        public string FRDB; //法人代表
        public string TBR; //填表人
        public string DLR;
    }

    [Serializable]
    public class TypeBody
    {
        public TypeSydwsdsHead DataHead;
        public TypeSydwsdsRows DataRows;

    }
    #endregion
}
