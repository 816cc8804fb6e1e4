/*
 * Converts a land-use tax declaration to and from XML. Tdsys carries a Head and a Body; Serial
 * writes the graph as GB2312 text without namespace declarations, and DeSerial reads an existing
 * file back into a new instance, closing the stream in finally. Unlike the single-line forms, the
 * body holds a list of parcel rows plus a separate totals block.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Tdsys
{
    [Serializable]
    public class Tdsys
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
                streamSerializer.Serialize(outWriter, this, namespaces);
            }
            finally
            {
                if (outWriter != null)
                    outWriter.Close();
            }

        }


        public static void DeSerial(string filename, out Tdsys dataobject)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                dataobject = new Tdsys();
                XmlSerializer streamDeserializer = new XmlSerializer(typeof(Tdsys));
                // Open mode requires the file to exist, so a missing file throws before any
                // deserialization.
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);

                dataobject = (Tdsys)streamDeserializer.Deserialize(fileStream);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }


    #region===================城镇土地使用税纳税申报表信息===========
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
    /// Totals are stored as strings exactly as supplied. Nothing here sums the rows' TDMJ or YNSE
    /// to fill or verify them.
    /// </summary>
    public class TypeDataXj 
    {
        public string TDMJ; //土地面积
        public string YNSE; //应纳税额
    }

    


    /// <summary>
    /// One parcel row. No arithmetic linking SL, TDMJ, DWSE and YNSE happens in this code; each is
    /// carried as text.
    /// </summary>
    [Serializable]
    public class TypeTdsysZspm
    {
        public string XH; //序号
        public string ZSPMDM; //征收品目代码
        public string ZSPMMC; //征收品目名称
        public string SL; //税率
        public string TDWZ; //土地位置
        public string TDDJ; //土地等级
        public string TDMJ; //土地面积
        public string TDYT; //土地用途
        public string TDSYZHM; //土地使用证号码
        public string DWSE; //计算单位税额
        public string YNSE;
    }

    public class TypeTdsysHead
    {
        public string NSRNM; //纳税人名称
        public string NSRSBH; //纳税人识别号
        public string SWGLM; //税务管理码
        public string JJLX; //经济类型
        public string ZCLX;
        public string DZ; //单位地址
        public string DH;
        public string LXR; //联系人
        public string KHYH; //开户银行
        public string KHZH; //开户账号
        public string TDXZ;
        public string ZGJ; //主管局
        public string ZGGS;
        public string CWFZR; //财务负责人
        public string TBR; //填表人
    }

    [Serializable]
    public class TypeBody
    {
        public TypeTdsysHead DataHead; //表头信息
        /// <summary>
        /// Writes a DataRows wrapper with one Row element per entry. Because IsNullable is false,
        /// null entries are skipped instead of being written as nil elements.
        /// </summary>
        [XmlArrayItem("Row", IsNullable = false)]
        public TypeTdsysZspm[] DataRows; //明细数据
        public TypeDataXj DataXj;  //相加合计
        
    }
    #endregion
}
