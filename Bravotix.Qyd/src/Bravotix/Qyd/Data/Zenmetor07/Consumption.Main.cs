/*
 * Maps the consumption-tax sections of a return to XML: one totals block, ordinary tax rows,
 * deduction rows and agency-processing rows. Each class gives English field names while
 * `XmlElement` fixes the short element names used on the wire. No root element or file methods are
 * defined here, so these types are written only as parts of a larger document. Every value is a
 * string and is carried exactly as formatted by the caller.
 */
namespace Bravotix.Qyd.Data.Zenmetor07
{
    using Bravotix.Qyd.Util;

    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public class ConsumptionTax
    {
        /// <summary>
        /// Elements are written in declaration order under the names given in the attributes. A
        /// null field is omitted from the output.
        /// </summary>
        [XmlElement("BQZYKCSE")]
        public string SpecialDeduction;
        [XmlElement("BQQTKCSE")]
        public string OtherDeduction;
        [XmlElement("BQJMSE")]
        public string Deduction;
        [XmlElement("QCWJSE")]
        public string OpeningTaxDebt;
        [XmlElement("BQJNQQYNSE")]
        public string TaxForLastPeriod;
        [XmlElement("BQYJSE")]
        public string TaxPrepaid;
        [XmlElement("BQYBTSE")]
        public string NetTax;
        [XmlElement("QMWJSE")]
        public string ClosingTaxDebt;
    }

    /// <summary>
    /// Here `Rate` maps to `SL`, whereas the deduction and agency rows map `Rate` to `SYSL`. The
    /// element names differ even though the field names match.
    /// </summary>
    public class ConsumptionTaxRow
    {
        [XmlElement("ZSXMMC")]
        public string TaxType;
        [XmlElement("ZSPMDM")]
        public string TaxCode;
        [XmlElement("ZSPMMC")]
        public string TaxName;
        [XmlElement("JLDW")]
        public string Unit;
        [XmlElement("SL")]
        public string Rate;
        [XmlElement("XSSL")]
        public string Quantity;
        [XmlElement("XSE")]
        public string Sales;
        [XmlElement("YNSE")]
        public string TaxDue;
    }

    /// <summary>
    /// `Tax` and `Sales` are read from `BQJMSE` and `BQJMXSE`. `BQJMSE` is also the element behind
    /// `ConsumptionTax.Deduction`.
    /// </summary>
    public class ConsumptionDeductionRow
    {
        [XmlElement("ZSPMDM")]
        public string TaxCode;
        [XmlElement("SYSL")]
        public string Rate;
        [XmlElement("BQJMSL")]
        public string Quantity;
        [XmlElement("BQJMSE")]
        public string Tax;
        [XmlElement("BQJMXSE")]
        public string Sales;
    }

    /// <summary>
    /// This row has nine mapped fields. Renaming a C# field here is harmless, but changing an
    /// attribute string breaks compatibility with files already written.
    /// </summary>
    public class ConsumptionAgencyRow
    {
        [XmlElement("XFPMCDM")]
        public string Code;
        [XmlElement("SYSL")]
        public string Rate;
        [XmlElement("STJGSL")]
        public string Quantity;
        [XmlElement("TLCPXSJG")]
        public string IndicativePrice;
        [XmlElement("CLCB")]
        public string MaterialCost;
        [XmlElement("JGF")]
        public string ProcessingCharge;
        [XmlElement("ZCJSJG")]
        public string Price;
        [XmlElement("BQDSDJSE")]
        public string Tax;
        [XmlElement("BQSTJGJMSE")]
        public string Deduction;
    }
}
