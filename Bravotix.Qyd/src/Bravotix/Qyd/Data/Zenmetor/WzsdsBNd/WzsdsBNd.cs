/*
 * Converts a further foreign-enterprise declaration layout to and from XML. WzsdsBNd holds a Head
 * and a Body; Serial writes GB2312 text with no namespace declarations, and DeSerial opens an
 * existing file and builds a new object. Both close their stream in finally. Every element name
 * equals a field name, and every value is a string carried without parsing.
 */
using System;
using System.Text;
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Zenmetor.WzsdsBNd
{
    [Serializable]
    public class WzsdsBNd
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
                // The empty prefix mapping keeps the serializer from adding xsi and xsd namespace
                // declarations.
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out WzsdsBNd dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                // The out parameter needs a value on every path. This placeholder is replaced when
                // Deserialize returns, and exceptions from opening or parsing propagate.
                dataobject = new WzsdsBNd();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(WzsdsBNd));
                // FileMode.Open throws if the file is absent instead of creating one.
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                dataobject = (WzsdsBNd)streamDeserializer.Deserialize(fileStream);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }

    #region===================外资企业和外国企业常驻代表机构纳税申报表信息===========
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
    /// Field names differ from TypeWzsdsBLine (for example HDHDLRL, JFZCZEZZ and QYSYL), and LJYJSE
    /// is added, so XML written for one layout does not fill the other.
    /// </summary>
    public class TypeWzsdsBNdLine 
    {
        public string LB;
        public string ZSPMDM;
        public string SRZEZZ;
        public string SRZETZ;
        public string HDHDLRL;
        public string HDYNSSDE; //核定应纳所得税额
        public string JFZCZEZZ;
        public string JFZCZETZ;
        public string HSSRE;
        public string JFHDLRL; //经费核定利润率
        public string JFYNSSDE; //经费应纳所得税额
        public string QYSYL;
        public string YNQYSDSE;
        public string QYSJZSL;
        public string SJQYSE;
        public string JMQYSE;
        public string DFSL;
        public string YNDFSE;
        public string DFSJZSL;
        public string SJDFSE;
        public string JMDFSE;
        public string YJQY;
        public string YJDF;
        public string LJYJQYSE;
        public string LJYJDFSE;
        public string LJYJSE;
    }

    public class TypeWzsdsBNdRows
    {
        public TypeWzsdsBNdLine Row;

    }

    /// <summary>
    /// Carries YZBM and GAT and has no NSRSBH field, so that identifier travels only in TypeHead.
    /// </summary>
    public class TypeWzsdsBNdHead
    {
        public string NSRNM; //纳税人名称
        public string SWGLM; //税务管理码
        public string JJLX; //经济类型
        public string ZCLX;
        public string DZ; //单位地址
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string DH;
        public string YZBM;
        public string GAT;
        public string KSHLND;
        public string KSSCJYRQ;
        public string TBR; //填表人
        public string DLSBR; //代理申报人
        public string CWFZR; //财务负责人
    }

    [Serializable]
    public class TypeBody
    {
        public TypeWzsdsBNdHead DataHead;
        public TypeWzsdsBNdRows DataRows;

    }
    #endregion
}
