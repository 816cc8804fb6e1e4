/*
 * Holds one row of string values, which ZDSYSBBodyDataB4FB044 writes as FB044Row elements inside
 * DataRows. Each field becomes a child element of the same name, in declaration order. A null
 * field is left out rather than written as an empty element.
 */
using System.Xml.Serialization;


namespace Bravotix.Qyd.Data.Zenmetor07
{
    public class ZDSYSBBodyDataB4FB044Row
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XXH;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMMC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FWYT;	// string
        /// <summary>
        /// FWYT_MC has no XmlElement attribute, so it uses the default qualified form and sits in
        /// the enclosing element's namespace, unlike FWYT just above.
        /// </summary>
        public string FWYT_MC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKZSFS_DM;	// string
        /// <summary>
        /// This field has the same default form as FWYT_MC; SKZSFS_DM just above is written
        /// unqualified.
        /// </summary>
        public string SKZSFS_MC;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMPZSJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XMTZZE_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDMJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JZMJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSJZMJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSR;	// string
        /// <summary>
        /// TDCB_JE and the later TDCB are distinct fields that produce distinct elements. Setting
        /// one does not fill the other.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDCB_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QQGCF;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JZAZGCF;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GGPTSSF;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KFJJFY;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJZXSMJ;	// string
        /// <summary>
        /// From here to DNQMXSJG, each BN name is followed by a DN name.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNXSMJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DNXSMJ;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNYSK;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DNYSK;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNQMXSJG;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DNQMXSJG;	// string
        /// <summary>
        /// These two BNLJ fields have no DN counterparts.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNLJYNYYS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BNLJYJYYS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJJTDZZS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HSQJTDZZS_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KFCB_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TDCB;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KFJJ_JE;	// string
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJYYS;	// string
        /// <summary>
        /// YJTDZZS and YJYYS are separate elements from YJJTDZZS_JE and BNLJYJYYS_JE above. Their
        /// names differ only by a letter, prefix or suffix.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YJTDZZS;	// string
    }// End Class
}// End Namespace
