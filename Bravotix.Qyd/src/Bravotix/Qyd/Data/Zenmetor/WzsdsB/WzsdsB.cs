/*
 * Converts another foreign-enterprise declaration layout to and from XML. WzsdsB holds a Head and
 * a Body; Serial writes GB2312 XML without namespace declarations through XmlSerializer, and
 * DeSerial relies on Util.StaticLib.DeSerialize. Its single line is written under DataRows as Row.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.WzsdsB
{
    [Serializable]
    public class WzsdsB
    {
        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                // Passing false overwrites an existing file rather than appending to it.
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


        public static void DeSerial(string fileName, out WzsdsB dataobject)
        {
            // The as cast yields null instead of throwing if the helper returns another type or
            // nothing, so dataobject may be null after this call.
            dataobject = Util.StaticLib.DeSerialize(fileName, typeof(WzsdsB)) as WzsdsB;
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
    /// Starts with LB where other lines have XH. The QY and DF field groups run in parallel, and
    /// each is a string element named after its field.
    /// </summary>
    public class TypeWzsdsBLine
    {
        public string LB;
        public string ZSPMDM;
        public string SRZEZZ;
        public string SRZETZ;
        public string HDLRL; //核定利润率
        public string HDYNSSDE; //核定应纳所得税额
        public string ZCZEZZ;
        public string ZCZETZ;
        public string SRE; //收入额
        public string JFLRL; //经费利润率
        public string JFYNSSDE; //经费应纳所得税额
        public string QYSL;
        public string YNQYSE;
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
    }

    /// <summary>
    /// Holds a single line, so at most one Row element appears under DataRows.
    /// </summary>
    public class TypeWzsdsBRows
    {
        public TypeWzsdsBLine Row;

    }

    public class TypeWzsdsBHead
    {
        public string NSRNM; //纳税人名称
        public string NSRSBH; //纳税人识别号
        public string SWGLM; //税务管理码
        public string JJLX; //经济类型
        public string ZCLX;
        public string DZ; //单位地址
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string DH;
        public string KSHLND;
        public string KSSCJYRQ;
        public string TBR; //填表人
        public string DLSBR; //代理申报人
        public string CWFZR; //财务负责人
    }

    /// <summary>
    /// No field carries a rename attribute, so the line's path is WzsdsB/Body/DataRows/Row.
    /// </summary>
    [Serializable]
    public class TypeBody
    {
        public TypeWzsdsBHead DataHead;
        public TypeWzsdsBRows DataRows;
    }
    #endregion
}
