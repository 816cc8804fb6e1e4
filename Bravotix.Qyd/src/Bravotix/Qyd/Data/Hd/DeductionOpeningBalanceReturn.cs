/*
 * Maps the SB_DDKQC XML document: taxpayer and period strings, plus one count/amount/tax triple
 * per deduction voucher category.
 */
using System.Xml.Serialization; 
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_DDKQC")]
	public class SB_DDKQC {
		public string NSRNM;
		public string SSQ;
		public TypeDdkqcRow Row;
		/// <summary>
		/// 按抵扣凭证分列的期初待抵扣数（份数、金额、税额），as the old VAT schedule reads them:
		/// 未取得稽核结果、海关完税凭证、农产品收购凭证、废旧物资、货物运输发票及另两类发票。
		/// </summary>
		public TypeDdkqcRow WQDJHJG;
		public TypeDdkqcRow HGWSPZ;
		public TypeDdkqcRow NCPSGPZ;
		public TypeDdkqcRow FJWZ;
		public TypeDdkqcRow HWYS;
		public TypeDdkqcRow FP6;
		public TypeDdkqcRow FP4;
	}

	/// <summary>
	/// Holds FS, JE and SE exactly as the strings read from the XML; none of them is parsed.
	/// </summary>
	public class TypeDdkqcRow{
		public string FS;
		public string JE;
		public string SE;
	}
}
