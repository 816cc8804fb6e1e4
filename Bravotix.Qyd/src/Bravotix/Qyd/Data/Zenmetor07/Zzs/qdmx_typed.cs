/*
 * Defines four row classes for the PB002, PB011, PB012 and PB013 lists. XmlSerializer maps each
 * class to a flat element with one string child per field. Every field is marked Unqualified, so
 * its child element carries no namespace even when the enclosing row is written in one. All four
 * classes start with XH and BZ and also carry FPDM and FPHM. The PB011 to PB013 rows end with JE
 * and SE, while PB002 has its own run of fields between FPHM and JXSE.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.Zzs {
	using System.Xml.Serialization;

	/// <summary>
	/// Has twelve fields. XmlSerializer writes elements in declaration order, so reordering these
	/// fields changes the order of the output.
	/// </summary>
	public class QDMXPB002ROWS {

     /// <summary>
     /// A null string field is left out of the output, and a missing element reads back as null, so
     /// callers see the same result for absent and null values.
     /// </summary>
     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BZ;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPZL;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPDM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPHM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KPRQ;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YSDWMC;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YSDWSWJGMC;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YSDWSWJG;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YFJE;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YXDKYFJE;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JXSE;
	}
	
	/// <summary>
	/// Has seven fields: KPRQ sits between FPHM and the closing JE/SE pair.
	/// </summary>
	public class QDMXPB011ROWS {

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BZ;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPDM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPHM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KPRQ;

     /// <summary>
     /// Amounts stay strings, so a value written as "100.00" reads back as "100.00" rather than
     /// "100"; any arithmetic has to parse the string explicitly.
     /// </summary>
     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JE;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SE;
	}
	
	/// <summary>
	/// Same as the PB011 row, except that XSFSWSBH and XSFSWJG take the place of KPRQ before JE and
	/// SE.
	/// </summary>
	public class QDMXPB012ROWS {

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BZ;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPDM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPHM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XSFSWSBH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XSFSWJG;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JE;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SE;
	}
	
	/// <summary>
	/// Same as the PB012 row, except that XSFMC and ZCZXZMBH fill the two slots before JE and SE.
	/// </summary>
	public class QDMXPB013ROWS {

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BZ;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPDM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string FPHM;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XSFMC;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZCZXZMBH;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JE;

     [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SE;
	}
}
