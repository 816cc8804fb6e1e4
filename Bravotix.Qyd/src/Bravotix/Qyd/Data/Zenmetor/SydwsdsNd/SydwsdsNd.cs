/*
 * Converts a second income-tax declaration layout between an object graph and an XML file using
 * XmlSerializer. SydwsdsNd owns a Head with filing metadata and a Body holding a taxpayer header
 * and one line of figures. Serial writes the graph as GB2312 text without namespace declarations,
 * and DeSerial opens an existing file and returns a new object built from it. All values are
 * strings, so the figures on the line are stored as given; nothing here recomputes or checks them.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.SydwsdsNd
{
    [Serializable]
    public class SydwsdsNd
    {
        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                // Built from the runtime type, so the root element takes the name of the class
                // actually being written.
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                // Overwrites the target file, and the text is encoded as GB2312, so whatever reads
                // the file must decode it that way.
                outWriter = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // The empty prefix-to-namespace pair suppresses the xsi and xsd declarations the
                // serializer would otherwise put on the root.
                namespaces.Add("", "");
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out SydwsdsNd dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                // Assigns the out parameter up front. It is overwritten once deserialization
                // succeeds, and any failure propagates to the caller.
                dataobject = new SydwsdsNd();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(SydwsdsNd));
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                // Deserialize throws when the XML is malformed or the root element is not
                // SydwsdsNd. The finally block still closes the stream.
                dataobject = (SydwsdsNd)streamDeserializer.Deserialize(fileStream);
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

    /// <summary>
    /// Apart from XH and ZSPMDM, most fields come in pairs suffixed ZZ and TZ, plus a few TZ-only
    /// fields and the unsuffixed TZHYNSSDE. Each becomes a same-named element inside Row, and
    /// reordering the fields can change the element order in the output.
    /// </summary>
    public class TypeSydwsdsNdLine
    {
        public string XH; //序号
        public string ZSPMDM; //征收品目代码
        public string SRZEZZ;
        public string SRZETZ;
        public string CZBZSRZZ;
        public string CZBZSRTZ;
        public string SJBZSRZZ;
        public string SJBZSRTZ;
        public string BRZKZZ;
        public string BRZKTZ;
        public string SYSRZZ;
        public string SYSRTZ;
        public string JYSRZZ;
        public string JYSRTZ;
        public string FSDWJKZZ;
        public string FSDWJKTZ;
        public string QTSRZZ;
        public string QTSRTZ;
        public string JYKCJEZZ;
        public string JYKCJETZ;
        public string FJSRZZ;
        public string FJSRTZ;
        public string XZSYXSFZZ;
        public string XZSYXSFTZ;
        public string YSWZJZZ;
        public string YSWZJTZ;
        public string ZXBZSRZZ;
        public string ZXBZSRTZ;
        public string LRQDSRZZ;
        public string LRQDSRTZ;
        public string ZFZZZZ;
        public string ZFZZTZ;
        public string HFZZ;
        public string HFTZ;
        public string JZSRZZ;
        public string JZSRTZ;
        public string CZBKZZ;
        public string CZBKTZ;
        public string YNSSRZEZZ;
        public string YNSSRZETZ;
        public string FTBLTZ;
        public string ZCXMJEZZ;
        public string ZCXMJETZ;
        public string ZCZEZZ;
        public string ZCZETZ;
        public string CBFYZZ;
        public string CBFYTZ;
        public string GZZCZZ;
        public string GZZCTZ;
        public string ZGFLFZZ;
        public string ZGFLFTZ;
        public string ZGJYJFZZ;
        public string ZGJYJFTZ;
        public string GHJFZZ;
        public string GHJFTZ;
        public string GYJJXJZZZ;
        public string GYJJXJZTZ;
        public string YWZDFZZ;
        public string YWZDFTZ;
        public string LXJZCZZ;
        public string LXJZCTZ;
        public string GLFZZ;
        public string GLFTZ;
        public string BXJKZZ;
        public string BXJKTZ;
        public string ZXJZZ;
        public string ZXJTZ;
        public string GWFZZ;
        public string GWFTZ;
        public string YWFZZ;
        public string YWFTZ;
        public string ZJFZZ;
        public string ZJFTZ;
        public string TXZZ;
        public string TXTZ;
        public string DYZCDXZZ;
        public string DYZCDXTZ;
        public string JSSZZ;
        public string JSSTZ;
        public string HDJSSZZ;
        public string HDJSSTZ;
        public string HZSSZZ;
        public string HZSSTZ;
        public string ZJZCZZ;
        public string ZJZCTZ;
        public string KFFYZZ;
        public string KFFYTZ;
        public string XSSJZZ;
        public string XSSJTZ;
        public string QTZCZZ;
        public string QTZCTZ;
        public string SDEZZ;
        public string SDETZ;
        public string TZJSYZZZ;
        public string TZJSYZTZ;
        public string TZSYZZ;
        public string TZSYTZ;
        public string TZSSZZ;
        public string TZSSTZ;
        public string JYKSZZ;
        public string JYKSTZ;
        public string MSSDTZ;
        public string YNSSDETZ;
        public string TZJSYFZZ;
        public string TZJSYFTZ;
        public string TZHYNSSDE;
        public string TZHYNSSDEZZ;
        public string SLTZ;
        public string YJSDSETZ;
        public string YQNDSYSETZ;
        public string JMSETZ;
        public string JWTZSYBSTZ;
        public string JNTZSYBSTZ;
        public string QCWJTZ;
        public string SJYJTZ;
        public string YBTSETZ;
    }

    /// <summary>
    /// Wraps one line object, so at most one Row element is written under DataRows.
    /// </summary>
    public class TypeSydwsdsNdRows
    {
        public TypeSydwsdsNdLine Row;
    }

    /// <summary>
    /// Header written under Body/DataHead. It carries YSJC and has no NSRSBH field, so that
    /// identifier travels only in TypeHead.NSRSBH.
    /// </summary>
    public class TypeSydwsdsNdHead
    {
        public string NSRNM; //纳税人名称
        public string SWGLM; //税务管理码
        public string YSJC; //预算级次
        public string ZCLX;
        public string DZ; //地址
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string DH;
        public string FRDB; //法人代表
        public string TBR; //填表人
        public string DLR;
    }

    /// <summary>
    /// Groups the header and the single-line rows. The class name TypeBody also appears in other
    /// namespaces, so code using these types must import the right one.
    /// </summary>
    [Serializable]
    public class TypeBody
    {
        public TypeSydwsdsNdHead DataHead;
        public TypeSydwsdsNdRows DataRows;
    }
    #endregion
}
