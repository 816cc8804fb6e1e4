/*
 * Describes for XmlSerializer the XML shape of a taxpayer's basic information: a DZSBB root
 * element with no namespace holds one SB_NsrBasicInfor element, and that element's child elements
 * map onto the string fields of TaxpayerBasicInfo.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Sbxm.DeemedIncomeTax.Data
{
	/// <summary>
	/// The empty Namespace keeps DZSBB unqualified, and IsNullable=false means a null root is not
	/// written with an xsi:nil marker.
	/// </summary>
	[XmlRootAttribute("DZSBB", Namespace="",IsNullable=false)]
	public class NsrBasicInfor
	{
		
		[XmlElementAttribute("SB_NsrBasicInfor")]
		public TaxpayerBasicInfo SB_NsrBasicInfor;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create the object when
		/// reading.
		/// </summary>
		public NsrBasicInfor()
		{
		}
	}

	/// <summary>
	///基本信息表结构
	/// </summary>

	public class TaxpayerBasicInfo
	{
		/// <summary>
		/// Each attribute string is the element name in the XML. Renaming a C# field leaves the
		/// format unchanged, but changing an attribute string changes what is read and written.
		/// </summary>
		[XmlElementAttribute("Nsrsbh")]
		public string TaxpayerNumber; //纳税人识别号
		[XmlElementAttribute("Nsrmc")]
		public string TaxpayerName;  //  纳税人名称
		[XmlElementAttribute("Nsrdm")]
		public string TaxpayerCode;  //  纳税人代码 
		[XmlElementAttribute("Frxm")]
		public string LegalPersonName; //   法人姓名 
		[XmlElementAttribute("Zcdz")]
		public string RegisteredAddress;  //注册地址 
		[XmlElementAttribute("Jydz")]
		public string BusinessAddress;  //经营地址 
		[XmlElementAttribute("Lxr")]
		public string ContactPerson; // 联系人 
		[XmlElementAttribute("Djlxdm")]
		public string RegistrationTypeCode; // 登记类型代码 
		[XmlElementAttribute("Djlxmc")]
		public string RegistrationTypeName; // 登记类型名称 
		[XmlElementAttribute("Khyhdm")]
		public string BankCode; //开户银行代码 
		[XmlElementAttribute("Khyhmc")]
		public string BankName; //开户银行名称 
		[XmlElementAttribute("Khzh")]
		public string BankAccount;// 开户帐号
		[XmlElementAttribute("Lxdh")]
		public string ContactPhone; // 联系电话
		[XmlElementAttribute("Gmjjhydm")]
		public string IndustryCode;//国民经济行业代码 
		[XmlElementAttribute("Gmjjhymc")]
		public string IndustryName; // 国民经济行业名称 
		[XmlElementAttribute("Yzbm")]
		public string PostalCode;//邮政编码

	}
}
