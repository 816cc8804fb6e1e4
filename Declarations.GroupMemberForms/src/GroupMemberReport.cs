/*
 * Defines the shape of an XML declaration document for XmlSerializer: a root object holding a
 * header, an array of group-member rows and a CASign element. Every mapped value is a string, so
 * the serializer copies text as-is and checks no dates or numbers.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;


namespace Declarations.GroupMemberForms
{    
	[XmlRoot("Bsqyjtcygcb")]
	public class GroupMemberReport
	{
        public Head Head;
        /// <summary>
        /// XmlSerializer's default array handling writes this as a Datazb element wrapping one
        /// DatazbRow element per entry, and a null array is omitted.
        /// </summary>
        public DatazbRow[] Datazb;
        public CASign CASign;
        
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, as Head also provides.
		/// </summary>
		public GroupMemberReport()
		{
        }
    }
	public class Head
	{
        [XmlElement("NSRSBH")]
        public string TaxpayerId; //纳税人识别号
        [XmlElement("NSRMC")]
        public string TaxpayerName; //纳税人名称
        [XmlElement("SBBDM")]
        public string FormCode;
        [XmlElement("SBBMC")]
        public string FormName;
        /// <summary>
        /// Only free text is stored here, so the 0/1 values in the comment are not enforced.
        /// </summary>
        [XmlElement("SBBLX")]
        public string FormType; //0: 正常申报   1: 保存申报
        [XmlElement("SBNY")]
        public string DeclPeriod; //申报年月
        [XmlElement("SSQS")]
        public string TaxPeriodStart; //税款所属期起
        [XmlElement("SSQZ")]
        public string TaxPeriodEnd; //税款所属期止
        [XmlElement("SBRQ")]
        public string DeclDate; //申报日期
        [XmlElement("ZSXMDM")]
        public string LevyItemCode; //征收项目代码
        [XmlElement("ZSXMMC")]
        public string LevyItemName; //征收项目名称
        [XmlElement("SE")]
        public string TaxAmount; //本申报表总税额
		public Head()
		{ 
		}
	}
    public class DatazbRow
    {
        [XmlElement("XH")]
        public string SerialNo;
        [XmlElement("NSRSBM")]
        public string TaxpayerId; //纳税人识别号
        [XmlElement("NSRMC")]
        public string TaxpayerName;//纳税人名称
        [XmlElement("QYLX")]
        public string EnterpriseType;//企业类型
        /// <summary>
        /// Stored as text, so its format depends on whoever fills the row.
        /// </summary>
        [XmlElement("CGBL")]
        public string ShareRatio;
        [XmlElement("TBNF")]
        public string ReportYear;//填报年份
        [XmlElement("TBJD")]
        public string ReportPeriod;//填报季度
        [XmlElement("QYJTMC")]
        public string GroupName;//企业集团名称
        [XmlElement("TBRQ")]
        public string ReportDate;//填报日期
    }


}
