/*
 * Maps the Yys XML return, with its Head, FJ, Body and CASign elements, onto classes. The root
 * gets Serial and DeSerial methods that write and read it through XmlSerializer. Body holds a
 * header, a list of Row entries, a DataXj block and an optional Datajcmx detail table with its own
 * header and FB004Row entries. FJ holds two attachment entries. All values are strings written as
 * same-named elements, and null fields are omitted.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Yys
{
    /// <summary>
    /// Yys的根类
    /// </summary>
    [XmlRoot("Yys")]
    public class Yys
    {
        public TypeHead Head;
        public TypeFj FJ;
        public TypeBody Body;
        public CASign CASign;

        /// <summary>
        /// 序列化类：writes this return to filename as GB2312 XML, replacing the file.
        /// </summary>
        public void Serial(string filename)
        {
            System.IO.TextWriter writer = null;
            try
            {
                // this.GetType() makes a BusinessTaxReturnData instance serialize as its own type,
                // and its XmlRoot keeps the root element named Yys.
                XmlSerializer ser = new XmlSerializer(this.GetType());
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));
                XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
                // The empty namespace mapping keeps xsi and xsd declarations off the root element.
                xns.Add("", "");
                ser.Serialize(writer, this, xns);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// 反序列化类：reads filename into dataobject; the XML declaration decides the decoding.
        /// </summary>
        public static void DeSerial(string filename, ref Yys dataobject)
        {
            System.IO.FileStream fs = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Yys));
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                // Because the parameter is ref rather than out, the caller's existing object stays
                // untouched when opening or parsing throws. The serializer is built for Yys, so
                // the result is a Yys even when a BusinessTaxReturnData was passed in.
                dataobject = (Yys)ser.Deserialize(fs);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }
    }

    /// <summary>
    /// The same return under the name the 07 forms use for it (root Yys as well).
    /// </summary>
    [XmlRoot("Yys")]
    public class BusinessTaxReturnData : Yys
    {
    }

    public class TypeHead
    {
        public string NSRSBH;
        public string NSRMC;
        public string SBBDM;
        public string SBBMC;
        public string SBBLX;
        public string SBNY;
        public string SSQS;
        public string SSQZ;
        public string SBRQ;
        public string ZSXMDM;
        public string ZSXMMC;
        public string SE;
    }

    public class TypeDataXj
    {
        public string YJDYS;
        public string YJLJS;
        public string YIJDYS;
        public string YIJLJS;
        public string WJDYS;
        public string WJLJS;
    }

    public class TypeYysZspm
    {
        public string XH;
        public string ZSPMDM;
        public string ZSPMMC;
        public string YYE;
        public string JCE;
        public string MSE;
        public string NSYYE;
        public string SL;
        public string YJDYS;
        public string YJLJS;
        public string YIJDYS;
        public string YIJLJS;
        public string WJDYS;
        public string WJLJS;
        public string XWQYJMBZ;
    }

    public class TypeYysHead
    {
        public string NSRNM;
        public string NSRSBH;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string PZHJ;
        public string CWFZR;
    }

    public class TypeBody
    {
        public TypeYysHead DataHead;

        [XmlArrayItem("Row", IsNullable = false)]
        public TypeYysZspm[] DataRows;

        public TypeDataXj DataXj;

        /// <summary>
        /// Written as an unqualified element named Datajcmx; when the field is null, the whole
        /// detail table is left out.
        /// </summary>
        [XmlElement("Datajcmx", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BusinessTaxDetailBody Datajcmx;
    }

    public class TypeFjmx
    {
        public string FJMC;

        /// <summary>
        /// XmlElement on the array writes each path as a repeated PATH element with no wrapper,
        /// unlike the DataRows arrays.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

        public string SSNY;
        public string FS;
        public string JE;
        public string SE;
    }

    public class TypeFj
    {
        /// <summary>
        /// PB006 and PB011 share one shape, and either is omitted when null.
        /// </summary>
        public TypeFjmx PB006;
        public TypeFjmx PB011;
    }

    public class YysFBDataHead
    {
        public string FBDM;
        public string SKSSQ;
        public string TBRQ;
        public string NSRMC;
    }

    public class BusinessTaxDetailBody
    {
        public YysFBDataHead DataHead;

        /// <summary>
        /// Detail rows are wrapped in DataRows, with each entry named FB004Row rather than Row.
        /// </summary>
        [XmlArrayItem("FB004Row")]
        public BusinessTaxDetailRow[] DataRows;
    }

    public class BusinessTaxDetailRow
    {
        public string XH;
        public string XM;
        public string XMMC;
        public string ZSPMDM;
        public string ZSPMMC;
        public string JCXH;
        public string JCPZZL;
        public string JCPZZLMC;
        public string JCPZHM;
        public string JCKJJE;
        public string JCKJRQ;
        public string JCDKJE;
    }

}
