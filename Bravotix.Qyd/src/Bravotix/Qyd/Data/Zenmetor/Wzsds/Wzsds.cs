/*
 * Converts a foreign-enterprise income-tax declaration to and from XML. Wzsds holds a Head and a
 * Body; Serial writes the graph with XmlSerializer as GB2312 text without namespace declarations,
 * and DeSerial hands reading to Util.StaticLib.DeSerialize. The body carries one line of figures
 * under the element name Yfsbje.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Wzsds
{
    [Serializable]
    public class Wzsds
    {

        public TypeHead Head;
        public TypeBody Body;

        public void Serial(string filename)
        {
            System.IO.TextWriter outWriter = null;
            try
            {
                // Uses the runtime type, so the root element name follows the class actually
                // written.
                XmlSerializer streamSerializer = new XmlSerializer(this.GetType());
                outWriter = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));

                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                // Closing in finally releases the file handle even when serialization throws
                // partway.
                if (outWriter != null)
                    outWriter.Close();
            }
        }


        public static void DeSerial(string fileName, out Wzsds dataobject)
        {
            // The as cast gives null rather than an exception when the helper returns something
            // other than a Wzsds, so callers must check dataobject for null.
            dataobject = Util.StaticLib.DeSerialize(fileName, typeof(Wzsds)) as Wzsds;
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
    /// Fields run in parallel QY and DF groups, such as QYSL with DFSL and YNQYSE with YNDFSE. Each
    /// is written as a same-named element and kept as text.
    /// </summary>
    public class TypeWzsdsLine 
    {
        public string XH; //序号
        public string ZSPMDM;
        public string ZSPMDM_DF;
        public string XSYYZZ;
        public string XSYYTZ;
        public string LRZZ;
        public string LRTZ;
        public string ASSDE; //按收入总额一定比率计算应税所得额
        public string SNSFZY;
        public string HDSDE; //核定应税所得额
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

    public class TypeWzsdsRows
    {
        public TypeWzsdsLine Yfsbje;

    }

    /// <summary>
    /// Header under Body/DataHead. Beyond the usual taxpayer fields, it adds KSHLND, KSSCJYRQ,
    /// DLSBR and CWFZR as their own elements.
    /// </summary>
    public class TypeWzsdsHead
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

    [Serializable]
    public class TypeBody
    {
        public TypeWzsdsHead DataHead;
        public TypeWzsdsRows DataRows;
    }
    #endregion
}
