/*
 * Maps the XfsTlSB document as Head, Body and CASign elements. The Body holds a form head, Datamx
 * detail rows, Datazb tax rows, sections tagged DataFB076 and DataFB077, and a DataFBJM block.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Data.Zenmetor07
{
	/// <summary>
	/// 消费税(一般所有企业) SB070
	/// </summary>
	[XmlRootAttribute("XfsTlSB")]  
	public class SB070 
	{
        public ZenmetorHead Head;
		public SB070Body Body;
        public CASign CASign;
	}

    public class SB070Body
    {
        public FormHead DataHead;

        /// <summary>
        /// XmlArray plus XmlArrayItem gives a Datamx wrapper with one DatamxRow per entry, and a
        /// null array omits Datamx entirely.
        /// </summary>
        [XmlArray("Datamx"), XmlArrayItem("DatamxRow")]
        public ConsumptionTaxRow[] Rows;

        [XmlArray("Datazb"), XmlArrayItem("DatazbRow")]
        public ConsumptionTax[] Tax;

        /// <summary>
        /// Element names come from the attributes, so Deduction and Agency can be renamed in C#
        /// without changing the XML.
        /// </summary>
        [XmlElement("DataFB076")]
        public ConsumptionDeductionSection Deduction;

        [XmlElement("DataFB077")]
        public ConsumptionAgencySection Agency;

        /// <summary>
        /// 减免
        /// </summary>
        [XmlElement("DataFBJM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB061.Deduction Deduction2;
    }

    public class ConsumptionDeductionSection
    {
        public FBDataHead DataHead;

        [XmlArray("DataRows"),XmlArrayItem("FB076Row")]
        public ConsumptionDeductionRow[] Rows;
    }

    public class ConsumptionAgencySection
    {
        public FBDataHead DataHead;

        [XmlArray("DataRows"),XmlArrayItem("FB077Row")]
        public ConsumptionAgencyRow[] Rows;
    }
}
