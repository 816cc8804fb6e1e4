/*
 * Maps the TdzzsYjsb document as Head, Body and CASign elements. The Body carries a data head, a
 * DataZb list of ZbRow master lines and a DataFb detail section. That section has its own FBDM
 * head and a DataRows list of Row entries. Every value is a string, and each row element name is
 * fixed by an attribute, so the English C# names can change without touching the XML.
 */
using System;
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Data.Zenmetor07;


namespace Bravotix.Qyd.Data.Zenmetor07.SB072
{
	/// <summary>
	/// 土地增值税预缴报 SB072
	/// </summary>
	[XmlRootAttribute("TdzzsYjsb")]  
	public class SB072 
	{
        public ZenmetorHead Head;
		public SB072Body Body;
        public CASign CASign;
	}

    public class SB072Body
    {
        public DataHead DataHead;

        [XmlArray("DataZb"),XmlArrayItem("ZbRow")]
        public MasterRow[] MasterRows;

        [XmlElement("DataFb")]
        public Detail Detail;
    }

    /// <summary>
    /// Income figures come in two parallel sets of seven elements. The HB_ elements map to the
    /// MoneyIncome names and the SW_ elements to the InKindIncome names. Both sets use the same
    /// suffixes: PTZZ, FPTZZ, QTFC, HJ, YNSK, BQYJ and BQYJSK.
    /// </summary>
    public class MasterRow
    {
        [XmlElement("ZSXM_DM")]
        public string TaxType;

        [XmlElement("ZSPM_DM")]
        public string TaxCode;

        /// <summary>
        /// HouseType here maps FWLX, while DetailRow.HouseType maps LB. The two fields share a C#
        /// name but not an element.
        /// </summary>
        [XmlElement("FWLX")]
        public string HouseType;

        [XmlElement("YZ_SL")]
        public string Rate;

        [XmlElement("HB_SR_PTZZ")]
        public string MoneyIncomeOfCommon;

        [XmlElement("HB_SR_FPTZZ")]
        public string MoneyIncomeOfNonCommon;

        [XmlElement("HB_SR_QTFC")]
        public string MoneyIncomeOfOther;

        [XmlElement("HB_SR_HJ")]
        public string TotalMoneyIncome;

        [XmlElement("HB_SR_YNSK")]
        public string TaxOfMoneyIncome;

        [XmlElement("HB_SR_BQYJ")]
        public string BeginningOfMoneyIncome;

        [XmlElement("HB_SR_BQYJSK")]
        public string NetTaxOfMoneyIncome;

        [XmlElement("SW_SR_PTZZ")]
        public string InKindIncomeOfCommon;

        [XmlElement("SW_SR_FPTZZ")]
        public string InKindIncomeOfNonCommon;

        [XmlElement("SW_SR_QTFC")]
        public string InKindIncomeOfOther;

        [XmlElement("SW_SR_HJ")]
        public string TotalInKindIncome;

        [XmlElement("SW_SR_YNSK")]
        public string TaxOfInKindIncome;

        [XmlElement("SW_SR_BQYJ")]
        public string BeginningOfInKindIncome;

        [XmlElement("SW_SR_BQYJSK")]
        public string NetTaxOfInKindIncome;
    }

    public class Detail
    {
        public FbHead DataHead;

        /// <summary>
        /// DataRows is the wrapper element, and each DetailRow becomes a Row element inside it.
        /// </summary>
        [XmlArray("DataRows")]
        [XmlArrayItem("Row")]
        public DetailRow[] DetailRows;
    }

    public class FbHead
    {
        public string FBDM;
    }

    public class DetailRow
    {
        [XmlElement("FWLXDM")]
        public string ReportType;

        [XmlElement("FWLXMC")]
        public string ReportTypeName;

        [XmlElement("LB")]
        public string HouseType;

        [XmlElement("XH")]
        public string Index;

        [XmlElement("FWBH")]
        public string HouseID;

        [XmlElement("FWDZ")]
        public string Address;

        [XmlElement("JZ_MJ")]
        public string Size;

        [XmlElement("XS_JG")]
        public string Price;

        [XmlElement("BQHB_SR")]
        public string MoneyIncome;

        [XmlElement("BQSW_SR")]
        public string InKindIncome;

        [XmlElement("LJHB_SR")]
        public string EndingMoneyIncome;

        [XmlElement("LJSW_SR")]
        public string EndingInKindIncome;
    }
}
