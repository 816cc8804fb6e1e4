/*
 * Maps the XfsDcSB document with the same Head, Body and CASign layout as XfsTlSB. Only the root
 * name, the DataFB078 and DataFB079 element names and their FB078Row and FB079Row items differ,
 * while the row types are shared.
 */
using System.Xml.Serialization;
using Bravotix.Qyd;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Data.Zenmetor07
{
	/// <summary>
	/// 消费税(生产企业委托加工的应税消费品) SB071
	/// </summary>
	[XmlRootAttribute("XfsDcSB")]  
	public class SB071 
	{
        public ZenmetorHead Head;
		public SB071Body Body;
        public CASign CASign;
	}

    public class SB071Body
    {
        public FormHead DataHead;

        [XmlArray("Datamx"), XmlArrayItem("DatamxRow")]
        public ConsumptionTaxRow[] Rows;

        [XmlArray("Datazb"), XmlArrayItem("DatazbRow")]
        public ConsumptionTax[] Tax;

        [XmlElement("DataFB078")]
        public FB078 Deduction;

        [XmlElement("DataFB079")]
        public FB079 Agency;

        /// <summary>
        /// 减免
        /// </summary>
        [XmlElement("DataFBJM")]
        public Bravotix.Qyd.Data.Zenmetor07.SB061.Deduction Deduction2;
    }

    public class FB078
    {
        public FBDataHead DataHead;

        /// <summary>
        /// ConsumptionDeductionRow is reused here, so the same row type serializes as FB078Row
        /// inside DataRows instead of FB076Row.
        /// </summary>
        [XmlArray("DataRows"),XmlArrayItem("FB078Row")]
        public ConsumptionDeductionRow[] Rows;
    }

    public class FB079
    {
        public FBDataHead DataHead;

        [XmlArray("DataRows"),XmlArrayItem("FB079Row")]
        public ConsumptionAgencyRow[] Rows;
    }
}
