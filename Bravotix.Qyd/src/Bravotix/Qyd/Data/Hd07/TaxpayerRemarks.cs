/*
 * Maps tax-registration records and code tables to and from XML through XmlSerializer, with one
 * public class per root element and one row class per repeated Row child. Every serialized leaf
 * value is a string, including rates, amounts and dates, so nothing is parsed or checked on load,
 * and null fields are left out when written. Most root classes have an instance Serial that
 * overwrites a GB2312 file and a static DeSerial that reads one back through StaticLib.DeSerialize
 * and downcasts the result. Only DJ_SZPMRow adds in-memory working fields that the serializer
 * ignores, ordering by ZSPMDM, and a member-by-member copy.
 */
namespace Bravotix.Qyd.Data.Hd07
{
	using System.Xml.Serialization;

	/// <summary>
	/// Written as a DJ_NSRBZ root holding an NSRNM element, followed by an NSRBZ element that wraps
	/// one Row element per array entry.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_NSRBZ", Namespace="", IsNullable=false)]
	public class DJ_NSRBZ {
		
		/// <summary>
		/// The XML name comes only from the attribute, so the field can be renamed without touching
		/// files, but changing the NSRNM string stops existing files from mapping to it.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string TaxpayerInternalCode;
		
		/// <summary>
		/// With IsNullable false on the item, null entries in the array are skipped when written
		/// rather than appearing as rows. A null array writes no NSRBZ element at all, and a file
		/// without one loads with the field still null, so readers must null-check before
		/// iterating.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_NSRBZRow), IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("NSRBZ")]
		public DJ_NSRBZRow[] NSRBZ;
		
		/// <summary>
		/// Saves this object as XML to fileName, replacing any existing file. If Serialize throws
		/// part-way, the writer is still closed and the exception propagates, leaving whatever text
		/// was already flushed in the truncated file.
		/// </summary>
		public void Serial(string fileName)
		{
			// Starts as null so the finally block can tell whether the StreamWriter was ever
			// opened; if its constructor throws on a bad or locked path, there is nothing to
			// close.
			System.IO.TextWriter textWriter=null;
			try
			{
				// A new serializer is built on each call from the runtime type. For the
				// single-Type constructor, the runtime caches the generated serialization code, so
				// repeated saves do not regenerate it.
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				// append is false, so an existing file is truncated and overwritten. The text is
				// encoded as GB2312, and the XML declaration the serializer writes names that
				// encoding, so a reader must honour it.
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				// Registering an empty prefix for the empty namespace stops the serializer from
				// adding the default xmlns:xsi and xmlns:xsd declarations to the root, so the
				// output holds only the mapped elements.
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				// Close flushes the buffered text to disk, and it runs whether or not Serialize
				// threw.
				if(textWriter != null)
					textWriter.Close();
			}
		}

		/// <summary>
		/// Loads an instance from fileName by handing the type to StaticLib.DeSerialize. The result
		/// is cast with as, so any object that is not a DJ_NSRBZ arrives in tempObject as null
		/// rather than raising an InvalidCastException, and callers must check for null.
		/// </summary>
		public static void DeSerial(string fileName, out DJ_NSRBZ tempObject)
			{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_NSRBZ)) as DJ_NSRBZ;
		}
		}

	/// <summary>
	/// Elements are written in declaration order: BZLX, BZLXMC, BZDM, BZMC. The BZDM and BZMC
	/// element names also appear in DM_DJ_BZRow further down.
	/// </summary>
	public class DJ_NSRBZRow {

		[System.Xml.Serialization.XmlElementAttribute("BZLX")]
		public string BZLX;
		
		[System.Xml.Serialization.XmlElementAttribute("BZLXMC")]
		public string BZLXMC;
		
		[System.Xml.Serialization.XmlElementAttribute("BZDM")]
		public string RemarkCode;
		
		[System.Xml.Serialization.XmlElementAttribute("BZMC")]
		public string BZMC;
		}

	/// <summary>
	/// Flat record with no repeated rows: the DJ_NSRXX root holds one element per field in
	/// declaration order, and most codes have a matching _MC element next to them. Because every
	/// field is a string, codes and flags are kept exactly as read, including leading zeros and
	/// empty values.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_NSRXX", Namespace="", IsNullable=false)]
	public class DJ_NSRXX {
		
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string NSRNM;
		
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM")]
		public string NSRSBM;
		
		[System.Xml.Serialization.XmlElementAttribute("NSRMC")]
		public string NSRMC;
		
		[System.Xml.Serialization.XmlElementAttribute("NSRJC")]
		public string NSRJC;
		
		/// <summary>
		/// Field names here only partly follow the XML names, and the attribute string is what
		/// binds each field to its element. When tracing data from a file, search by element name,
		/// for example ZZJGDM, not by field name.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ZZJGDM")]
		public string OrganizationCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZZJGDM_MC")]
		public string OrganizationCodeName;
		
		[System.Xml.Serialization.XmlElementAttribute("DJLXDM")]
		public string RegistrationTypeCode;
		
		[System.Xml.Serialization.XmlElementAttribute("DJLXDM_MC")]
		public string DJLXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("DJZTDM")]
		public string RegistrationStatusCode;
		
		[System.Xml.Serialization.XmlElementAttribute("DJZTDM_MC")]
		public string DJZTDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZCLXDM")]
		public string ZCLXDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZCLXDM_MC")]
		public string ZCLXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("LSGXDM")]
		public string AffiliationCode;
		
		[System.Xml.Serialization.XmlElementAttribute("LSGXDM_MC")]
		public string LSGXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("GMJJHYDM")]
		public string IndustryCode;
		
		[System.Xml.Serialization.XmlElementAttribute("GMJJHYDM_MC")]
		public string GMJJHYDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("DKDJBZ")]
		public string WithholdingRegistrationFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("WTDZBZ")]
		public string EntrustedCollectionFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("KGLXDM")]
		public string ControllingInterestTypeCode;
		
		[System.Xml.Serialization.XmlElementAttribute("KGLXDM_MC")]
		public string ControllingInterestTypeName;
		
		[System.Xml.Serialization.XmlElementAttribute("DLJNLZSBZ")]
		public string DLJNLZSBZ;
		
		[System.Xml.Serialization.XmlElementAttribute("DLJNLZSBZ_MC")]
		public string ReducedRateCertificateName;
		
		[System.Xml.Serialization.XmlElementAttribute("ZDSYBZ")]
		public string KeyEnterpriseFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("ZDSYBZ_MC")]
		public string ZDSYBZ_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("GLJGDM")]
		public string ManagingOfficeCode;
		
		[System.Xml.Serialization.XmlElementAttribute("GLJGDM_MC")]
		public string GLJGDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZZSNSLXDM")]
		public string ZZSNSLXDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZZSNSLXDM_MC")]
		public string ZZSNSLXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("FJWZBZ")]
		public string OverseasLocationFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("FJWZBZ_MC")]
		public string FJWZBZ_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("YSFPZKDKBZ")]
		public string SpecialInvoiceWithholdFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("YSFPZKDKBZ_MC")]
		public string YSFPZKDKBZ_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("CWBBDM")]
		public string CWBBDM;
		
		[System.Xml.Serialization.XmlElementAttribute("CWBBDM_MC")]
		public string CWBBDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZDHLXDM")]
		public string ZDHLXDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZDHLXDM_MC")]
		public string RelatedPartyTypeName;
		
		[System.Xml.Serialization.XmlElementAttribute("ZZSQYLBDM")]
		public string VatEnterpriseCategoryCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZZSQYLBDM_MC")]
		public string ZZSQYLBDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("FRXM")]
		public string FRXM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZCDZ")]
		public string ZCDZ;
		
		[System.Xml.Serialization.XmlElementAttribute("JYDZ")]
		public string JYDZ;
		
		[System.Xml.Serialization.XmlElementAttribute("JYFW")]
		public string BusinessScope;
		
		[System.Xml.Serialization.XmlElementAttribute("BCSJHYBZ")]
		public string OtherIndustryFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("HZNSQYLB")]
		public string HZNSQYLB;
		
		[System.Xml.Serialization.XmlElementAttribute("CYQYLB")]
		public string CYQYLB;

		[System.Xml.Serialization.XmlElementAttribute("KDQSSZHBZ")]
		public string KDQSSZHBZ;
		
		/// <summary>
		/// Kept as text like its neighbours; any numeric use must parse it and cope with null when
		/// the element is absent.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("JDYJBL")]
		public string JDYJBL;
		
		[System.Xml.Serialization.XmlElementAttribute("BSQQNMYBZ")]
		public string BSQQNMYBZ;
		
		/// <summary>
		/// Same save steps as DJ_NSRBZ.Serial: a fresh serializer for the runtime type, a
		/// truncating GB2312 StreamWriter, output without namespace declarations, and a close in
		/// finally.
		/// </summary>
		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}

		/// <summary>
		/// tempObject comes back null when the loaded object is not a DJ_NSRXX.
		/// </summary>
		public static void DeSerial(string fileName, out DJ_NSRXX tempObject)
			{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_NSRXX)) as DJ_NSRXX;
		}
	}

	/// <summary>
	/// Root DJ_QYSDSYJBL: the NSRSBM element, then a QYSDSYJBL wrapper of Row elements.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_QYSDSYJBL", Namespace="",IsNullable=false)]
	public class DJ_QYSDSYJBL
	{
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM")]
		public string TaxpayerId;

		/// <summary>
		/// Form Unqualified only matters when a namespace is involved; with the empty namespace
		/// used here, child elements are written without a prefix either way.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_QYSDSYJBLRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("QYSDSYJBL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DJ_QYSDSYJBLRow[] QYSDSYJBL;

		/// <summary>
		/// The file is replaced as soon as the writer opens, even if serialization then fails.
		/// </summary>
		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		public static void DeSerial(string fileName, out DJ_QYSDSYJBL tempObject)
		{			
			tempObject= Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_QYSDSYJBL)) as DJ_QYSDSYJBL;
		}
		
	}

	/// <summary>
	/// Each Row carries SSRQS, SSRQZ, an enterprise type code with its _MC name, and YJBL, in that
	/// element order, all as unparsed strings. Comparing periods or using YJBL as a number is left
	/// to callers.
	/// </summary>
	public class DJ_QYSDSYJBLRow
	{
		
		[System.Xml.Serialization.XmlElementAttribute("SSRQS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SSRQS;
		
		[System.Xml.Serialization.XmlElementAttribute("SSRQZ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SSRQZ;
		
		[System.Xml.Serialization.XmlElementAttribute("QYLXDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string EnterpriseTypeCode;
		
		[System.Xml.Serialization.XmlElementAttribute("QYLXDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string QYLXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("YJBL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YJBL;
	}

	/// <summary>
	/// Root DJ_SBZGRDBZ: NSRSBM, then an RDBZ wrapper of Row elements typed SBZGRDBZRow. It has no
	/// Serial or DeSerial, so loading it means building an XmlSerializer for typeof(DJ_SBZGRDBZ).
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_SBZGRDBZ")]
	public class DJ_SBZGRDBZ
	{
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM")]
		public string NSRSBM;
		[System.Xml.Serialization.XmlArrayItem("Row")]
		[System.Xml.Serialization.XmlArrayAttribute("RDBZ")]
		public SBZGRDBZRow [] RDBZ;
	}
	/// <summary>
	/// HDSJ_Q and HDSJ_Z are kept as raw strings, with no parsing or ordering check between them.
	/// </summary>
	public class SBZGRDBZRow
	{
		[System.Xml.Serialization.XmlElementAttribute("BZLX")]
		public string BZLX;
		[System.Xml.Serialization.XmlElementAttribute("BZMC")]
		public string BZMC;
		[System.Xml.Serialization.XmlElementAttribute("HDSJ_Q")]
		public string HDSJ_Q;
		[System.Xml.Serialization.XmlElementAttribute("HDSJ_Z")]
		public string HDSJ_Z;
	}

	/// <summary>
	/// Root DJ_SDSZPM: NSRSBM, then an SDSZPM wrapper whose Row entries are DJ_SDSZPMSDSZPMRow.
	/// Like DJ_SBZGRDBZ, it has no save or load helpers.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_SDSZPM", Namespace="", IsNullable=false)]
	public class DJ_SDSZPM {
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TaxpayerId;
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_SDSZPMSDSZPMRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("SDSZPM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DJ_SDSZPMSDSZPMRow[] SDSZPM;
	}
	
	/// <summary>
	/// Row of the SDSZPM list; elements are written in the declaration order below.
	/// </summary>
	public class DJ_SDSZPMSDSZPMRow {
		
		[System.Xml.Serialization.XmlElementAttribute("LSNSRDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string LSNSRDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TaxSubItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSPMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BusinessItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JYXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("JSYJBZ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JSYJBZ;
		
		[System.Xml.Serialization.XmlElementAttribute("HDXS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string HDXS;
		
		[System.Xml.Serialization.XmlElementAttribute("SSKCS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SSKCS;
		
		/// <summary>
		/// No element name is given, so it defaults to the field name and this reads and writes
		/// YNSE; renaming the field would change the XML.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string YNSE;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TaxAuthorityCode;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NSQXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSFSDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CollectionMethodCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSFSDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ZSFSDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("KSSBNY", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string KSSBNY;
		
		[System.Xml.Serialization.XmlElementAttribute("JSSBNY", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JSSBNY;
		
		[System.Xml.Serialization.XmlElementAttribute("SDBZDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ExemptionFlagCode;
		
		[System.Xml.Serialization.XmlElementAttribute("SDBZDM_MC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SDBZDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("SL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SL;
	}

	/// <summary>
	/// Root DJ_SZDZ: NSRNM, then an SZDZ wrapper of Row elements.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_SZDZ")]
	public class DJ_SZDZ
	{
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string TaxpayerInternalCode;

		/// <summary>
		/// The item attribute names no type, so each Row is read and written as the array's element
		/// type, TypeSzdzRow.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("SZDZ")]
		public TypeSzdzRow [] SZDZ;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}

		public static void DeSerial(string fileName, out DJ_SZDZ tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_SZDZ)) as DJ_SZDZ;
		}
	}

	/// <summary>
	/// Row of the SZDZ list: code and _MC name pairs for ZSXMDM, ZSPMDM, DZZSXMDM and DZZSPM, then
	/// KSSBNY, JSSBNY, HDSL, YNSE, and a JYXMDM code with its name.
	/// </summary>
	public class TypeSzdzRow
	{
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		[System.Xml.Serialization.XmlElementAttribute("DZZSXMDM")]
		public string DZZSXMDM;
		[System.Xml.Serialization.XmlElementAttribute("DZZSXMDM_MC")]
		public string DZZSXMDM_MC;
		[System.Xml.Serialization.XmlElementAttribute("DZZSPM")]
		public string DZZSPM;
		[System.Xml.Serialization.XmlElementAttribute("DZZSPM_MC")]
		public string DZZSPM_MC;
		[System.Xml.Serialization.XmlElementAttribute("KSSBNY")]
		public string KSSBNY;
		[System.Xml.Serialization.XmlElementAttribute("JSSBNY")]
		public string JSSBNY;
		[System.Xml.Serialization.XmlElementAttribute("HDSL")]
		public string HDSL;
		/// <summary>
		/// Public fields without an attribute are still serialized under their own name, so YNSE is
		/// written between HDSL and JYXMDM in declaration order.
		/// </summary>
		public string YNSE;
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM")]
		public string BusinessItemCode;
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM_MC")]
		public string JYXMDM_MC;
	}

	/// <summary>
	/// Root DJ_SZPM: NSRSBM, then an SZPM wrapper whose Row entries are DJ_SZPMRow. The order of
	/// the two attributes on the array field has no effect on the output.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_SZPM", Namespace="", IsNullable=false)]
	public class DJ_SZPM {
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TaxpayerId;
		
		[System.Xml.Serialization.XmlArrayAttribute("SZPM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_SZPMRow), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public DJ_SZPMRow[] SZPM;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		/// <summary>
		/// tempObject is null when the loaded object is not a DJ_SZPM.
		/// </summary>
		public static void DeSerial(string fileName, out DJ_SZPM tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_SZPM)) as DJ_SZPM;
		}
	
	}
	
	/// <summary>
	/// One SZPM row. Besides its XML fields, it holds in-memory values marked XmlIgnore that never
	/// reach a file. It can be sorted by ZSPMDM through IComparable and duplicated with Clone.
	/// </summary>
	public class DJ_SZPMRow : System.IComparable, System.ICloneable{
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM")]
		public string BusinessItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM_MC")]
		public string JYXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("JSYJBZ")]
		public string ProvisionalFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("HDXS")]
		public string HDXS;
		
		[System.Xml.Serialization.XmlElementAttribute("SSKCS")]
		public string DeductibleAmount;
		
		/// <summary>
		/// This field has no attribute, so it is written as a YNSE element between SSKCS and
		/// SBQXDM.
		/// </summary>
		public string YNSE;
		
		[System.Xml.Serialization.XmlElementAttribute("SBQXDM")]
		public string DeclarationAuthorityCode;
		
		[System.Xml.Serialization.XmlElementAttribute("SBQXDM_MC")]
		public string DeclarationAuthorityName;
		
		[System.Xml.Serialization.XmlElementAttribute("JKQXDM")]
		public string PaymentAuthorityCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JKQXDM_MC")]
		public string PaymentAuthorityName;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM")]
		public string NSQXDM;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM_MC")]
		public string NSQXDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSFSDM")]
		public string ZSFSDM;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSFSDM_MC")]
		public string ZSFSDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("KSSBNY")]
		public string KSSBNY;
		
		[System.Xml.Serialization.XmlElementAttribute("JSSBNY")]
		public string JSSBNY;
		
		[System.Xml.Serialization.XmlElementAttribute("DKDJBZ")]
		public string WithholdingRegistrationFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("WTDZBZ")]
		public string EntrustedCollectionFlag;
		
		[System.Xml.Serialization.XmlElementAttribute("SDBZDM")]
		public string SDBZDM;
		
		[System.Xml.Serialization.XmlElementAttribute("SDBZDM_MC")]
		public string ExemptionFlagName;
		
		[System.Xml.Serialization.XmlElementAttribute("SDHBZ")]
		public string ReductionFlagCode;
		
		[System.Xml.Serialization.XmlElementAttribute("SDHBZ_MC")]
		public string SDHBZ_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("SL")]
		public string SL;
		
		[System.Xml.Serialization.XmlElementAttribute("TZBZ")]
		public string TZBZ;

		/// <summary>
		/// XmlIgnore keeps this field and the ignored fields below out of the XML. Serial does not
		/// write them, and after DeSerial they hold their defaults (0 or false), so they must be
		/// recomputed after every load.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal TaxableAmount;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public int MyRow;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public int MyIndex;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public bool LastItem;
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal MyYNSE;
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal MyJMSE;
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal AssessedTaxAmount;
		
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal VerifiedTaxAmount;
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public decimal AdvancePaidTaxAmount;

		public int CompareTo(object obj)
		{
			// Orders rows by ZSPMDM with string.Compare, which sorts null before any non-null
			// value. For example, ZSPMDM 0101 against 0201 gives a negative result, so Array.Sort
			// puts the 0101 row first. obj must be a DJ_SZPMRow: any other object makes the as
			// cast yield null and the member access throw NullReferenceException.
			return string.Compare(this.ZSPMDM, (obj as DJ_SZPMRow).ZSPMDM);
		}
		/// <summary>
		/// Returns a new DJ_SZPMRow with every field copied one by one, both the serialized strings
		/// and the XmlIgnore values. Strings are immutable and the rest are value types, so the
		/// copy can be changed without affecting the original. A field added to the class is not
		/// copied unless it is also added here.
		/// </summary>
		public object Clone ()
		{
			DJ_SZPMRow row = new DJ_SZPMRow();
			row.ZSXMDM=ZSXMDM;
			row.ZSXMDM_MC=ZSXMDM_MC;
			row.ZSPMDM=ZSPMDM;
			row.ZSPMDM_MC=ZSPMDM_MC;
			row.BusinessItemCode=BusinessItemCode;
			row.JYXMDM_MC=JYXMDM_MC;
			row.ProvisionalFlag=ProvisionalFlag;
			row.HDXS=HDXS;
			row.DeductibleAmount=DeductibleAmount;
			row.YNSE=YNSE;
			row.DeclarationAuthorityCode=DeclarationAuthorityCode;
			row.DeclarationAuthorityName=DeclarationAuthorityName;
			row.PaymentAuthorityCode=PaymentAuthorityCode;
			row.PaymentAuthorityName=PaymentAuthorityName;
			row.NSQXDM=NSQXDM;
			row.NSQXDM_MC=NSQXDM_MC;
			row.ZSFSDM=ZSFSDM;
			row.ZSFSDM_MC=ZSFSDM_MC;
			row.KSSBNY=KSSBNY;
			row.JSSBNY=JSSBNY;
			row.WithholdingRegistrationFlag=WithholdingRegistrationFlag;
			row.EntrustedCollectionFlag=EntrustedCollectionFlag;
			row.SDBZDM=SDBZDM;
			row.ExemptionFlagName=ExemptionFlagName;
			row.ReductionFlagCode=ReductionFlagCode;
			row.SDHBZ_MC=SDHBZ_MC;
			row.SL=SL;
			row.TZBZ=TZBZ;
			// Working values are copied too, so a clone keeps the source's amounts, MyRow, MyIndex
			// and LastItem.
			row.TaxableAmount=TaxableAmount;
			row.MyRow=MyRow;
			row.MyIndex=MyIndex;
			row.LastItem=LastItem;
			row.MyYNSE=MyYNSE;
			row.MyJMSE=MyJMSE;
			row.AssessedTaxAmount=AssessedTaxAmount;
			row.VerifiedTaxAmount=VerifiedTaxAmount;
			row.AdvancePaidTaxAmount=AdvancePaidTaxAmount;
			return row;
		}
	}


	/// <summary>
	/// XmlRoot names no element, so the root element takes the class name, DJ_TDSYS.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class DJ_TDSYS
	{
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string TaxpayerInternalCode;
		
		/// <summary>
		/// With no XmlArray attribute, the wrapper element is named after the field, TDSYS, and
		/// holds one Row per entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(DJ_TDSYSRow), IsNullable=false)]
		public DJ_TDSYSRow[] TDSYS;

		/// <summary>
		/// Same save steps as the other Serial methods; the null check skips Close when the
		/// StreamWriter could not be created.
		/// </summary>
		public void Serial(string filename)
		{		
			System.IO.TextWriter txtWriter = null;

			try
			{
				System.Xml.Serialization.XmlSerializer xmlser=new System.Xml.Serialization.XmlSerializer(this.GetType());

				txtWriter=new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlser.Serialize(txtWriter, this,ns);
			}
			finally
			{
				
				if(null!=txtWriter)
					txtWriter.Close();
			}
		}
		/// <summary>
		/// dataobject is null when the loaded object is not a DJ_TDSYS.
		/// </summary>
		public static void DeSerial(string fileName, out DJ_TDSYS dataobject)
		{			
			dataobject= Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_TDSYS)) as DJ_TDSYS;
		}
	}
	
	/// <summary>
	/// Row of the TDSYS list. Values such as TDMJ, FDMSMJ, YSTDMJ and DWSE stay strings, so any
	/// arithmetic on them needs parsing first.
	/// </summary>
	public class DJ_TDSYSRow
	{
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string TaxSubItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("TDSYZH")]
		public string TDSYZH;
		
		[System.Xml.Serialization.XmlElementAttribute("YXQSRQ")]
		public string YXQSRQ;
		
		[System.Xml.Serialization.XmlElementAttribute("YXZZRQ")]
		public string YXZZRQ;
		
		[System.Xml.Serialization.XmlElementAttribute("TDZLDZ")]
		public string TDZLDZ;
		
		[System.Xml.Serialization.XmlElementAttribute("TDYT")]
		public string TDYT;
		
		[System.Xml.Serialization.XmlElementAttribute("GLJGDM")]
		public string ManagingOfficeCode;
		
		[System.Xml.Serialization.XmlElementAttribute("GLJGDM_MC")]
		public string ManagingOfficeName;
		
		[System.Xml.Serialization.XmlElementAttribute("TDMJ")]
		public string TDMJ;
		
		[System.Xml.Serialization.XmlElementAttribute("FDMSMJ")]
		public string FDMSMJ;
		
		[System.Xml.Serialization.XmlElementAttribute("YSTDMJ")]
		public string YSTDMJ;
		
		/// <summary>
		/// DWSE, YNSE and JMSE have no attribute, so they are written under their own names, after
		/// YSTDMJ and before JMYYDM.
		/// </summary>
		public string DWSE;
		
		public string YNSE;
		
		public string JMSE;
		
		[System.Xml.Serialization.XmlElementAttribute("JMYYDM")]
		public string ReductionReasonCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JMYYDM_MC")]
		public string JMYYDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM")]
		public string NSQXDM;
		
		[System.Xml.Serialization.XmlElementAttribute("NSQXDM_MC")]
		public string TaxAuthorityName;
	}

	/// <summary>
	/// Flat record with root DJ_YHXX: NSRNM, YHHBDM with its name, YHDM with its name, YHZH, and
	/// ZHLX, each written only when non-null.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_YHXX")]
	public class DJ_YHXX 
	{
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string TaxpayerInternalCode;

		[System.Xml.Serialization.XmlElementAttribute("YHHBDM")]
		public string BankCode;
		
		[System.Xml.Serialization.XmlElementAttribute("YHHBDM_MC")]
		public string YHHBDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("YHDM")]
		public string BranchCode;
		
		[System.Xml.Serialization.XmlElementAttribute("YHDM_MC")]
		public string YHDM_MC;
		
		[System.Xml.Serialization.XmlElementAttribute("YHZH")]
		public string YHZH;
		
		[System.Xml.Serialization.XmlElementAttribute("ZHLX")]
		public string ZHLX;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		/// <summary>
		/// tempObject is null when the loaded object is not a DJ_YHXX.
		/// </summary>
		public static void DeSerial(string fileName, out DJ_YHXX tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_YHXX)) as DJ_YHXX;
		}
	}

	/// <summary>
	/// Root DJ_ZRRDA: a single DKDJDW element holding three taxpayer fields, then a ZRRDA wrapper
	/// with one Row element per NaturalPersonInfo.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_ZRRDA")]
	public class NaturalPersonRecords 
	{
		/// <summary>
		/// A nested object rather than a list. When it is null, no DKDJDW element is written, and a
		/// file without that element loads with this field null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("DKDJDW")]
		public TypeDkdjdw WithholdingAgentInfo;

		[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("ZRRDA")]
		public NaturalPersonInfo[] NaturalPersonInfoRows;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		/// <summary>
		/// dataobject is null when the loaded object is not a NaturalPersonRecords.
		/// </summary>
		public static void DeSerial(string fileName, out NaturalPersonRecords dataobject)
		{			
			dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(NaturalPersonRecords)) as NaturalPersonRecords;
		}
	}

	public class TypeDkdjdw 
	{
		
		[System.Xml.Serialization.XmlElementAttribute("NSRNM")]
		public string TaxpayerInternalCode;
		
		[System.Xml.Serialization.XmlElementAttribute("NSRMC")]
		public string TaxpayerName;
		
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM")]
		public string TaxpayerId;
	}

	/// <summary>
	/// One ZRRDA Row; each field maps to the element named in its attribute, except DYLSH, which is
	/// written under its field name between ZYSRLY and KPBZ.
	/// </summary>
	public class NaturalPersonInfo
	{
		[System.Xml.Serialization.XmlElementAttribute("ZRRLSH")]
		public string NaturalPersonSerialNumber;
		[System.Xml.Serialization.XmlElementAttribute("NSRMC")]
		public string PersonName;
		[System.Xml.Serialization.XmlElementAttribute("XBBZ")]
		public string GenderCode;
		[System.Xml.Serialization.XmlElementAttribute("XBBZ_MC")]
		public string GenderName;
		[System.Xml.Serialization.XmlElementAttribute("CSNY")]
		public string BirthDate;
		[System.Xml.Serialization.XmlElementAttribute("SJGGHDQDM")]
		public string CountryRegionCode;
		[System.Xml.Serialization.XmlElementAttribute("SJGGHDQDM_MC")]
		public string CountryRegionName;
		[System.Xml.Serialization.XmlElementAttribute("BSBZ")]
		public string ResidencyFlagCode;
		[System.Xml.Serialization.XmlElementAttribute("BSBZ_MC")]
		public string ResidencyFlagName;
		[System.Xml.Serialization.XmlElementAttribute("HJD")]
		public string RegisteredResidence;
		[System.Xml.Serialization.XmlElementAttribute("ZZ")]
		public string MailingAddress;
		[System.Xml.Serialization.XmlElementAttribute("DH")]
		public string PhoneNumber;
		[System.Xml.Serialization.XmlElementAttribute("YB")]
		public string PostalCode;
		[System.Xml.Serialization.XmlElementAttribute("ZJDM")]
		public string IdTypeCode;
		[System.Xml.Serialization.XmlElementAttribute("ZJDM_MC")]
		public string IdTypeName;
		[System.Xml.Serialization.XmlElementAttribute("ZJH")]
		public string IdNumber;
		[System.Xml.Serialization.XmlElementAttribute("GZDW")]
		public string EmployerName;
		[System.Xml.Serialization.XmlElementAttribute("GZZH")]
		public string EmployerAccount;
		[System.Xml.Serialization.XmlElementAttribute("GZDWDZ")]
		public string EmployerAddress;
		[System.Xml.Serialization.XmlElementAttribute("ZW")]
		public string Position;
		[System.Xml.Serialization.XmlElementAttribute("ZYSRLY")]
		public string MainIncomeSource;
		public string DYLSH;
		[System.Xml.Serialization.XmlElementAttribute("KPBZ")]
		public string InvoiceIssuedFlag;
		[System.Xml.Serialization.XmlElementAttribute("KPBZ_MC")]
		public string InvoiceIssuedName;
		[System.Xml.Serialization.XmlElementAttribute("DRDL")]
		public string ImportedAgencyCode;
		[System.Xml.Serialization.XmlElementAttribute("BZ")]
		public string Remarks;
		[System.Xml.Serialization.XmlElementAttribute("CJR_BJ")]
		public string CreatorFlag;
	}

	/// <summary>
	/// Root DJ_ZRRTZBL: NSRSBM, then a ZRRTZBL wrapper of Row elements of TypeTzbl.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DJ_ZRRTZBL", Namespace="", IsNullable=false)]
	public class DJ_ZRRTZBL {
		
		[System.Xml.Serialization.XmlElementAttribute("NSRSBM")]
		public string TaxpayerId;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("Row", typeof(TypeTzbl), IsNullable=false)]
		[System.Xml.Serialization.XmlArrayAttribute("ZRRTZBL")]
		public TypeTzbl[] ZRRTZBL;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}

		public static void DeSerial(string fileName, out DJ_ZRRTZBL tempObject)
		{			
			tempObject=Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DJ_ZRRTZBL)) as DJ_ZRRTZBL;
		}
	}

	/// <summary>
	/// The empty Namespace on the type keeps its Row children unqualified, matching the rest of the
	/// document.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="")]
	public class TypeTzbl {
		
		[System.Xml.Serialization.XmlElementAttribute("ZRRLSH")]
		public string ZRRLSH;
		
		[System.Xml.Serialization.XmlElementAttribute("ZRRMC")]
		public string ZRRMC;
		
		/// <summary>
		/// TZBL and TZBLFM are separate strings; nothing here relates them to each other or
		/// validates them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("TZBL")]
		public string TZBL;
		
		[System.Xml.Serialization.XmlElementAttribute("TZBLFM")]
		public string TZBLFM;
	}

	/// <summary>
	/// The root element is DM_DJ_BZ, not the class name, so a file for this class must use that
	/// root.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_DJ_BZ", Namespace="", IsNullable=false)]
	public class RemarkCodes {
		/// <summary>
		/// XmlElement on an array, unlike XmlArray, writes no wrapper: each entry becomes a Row
		/// element directly under the root.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DM_DJ_BZRow[] Items;
	}

	public class DM_DJ_BZRow {
		
		[System.Xml.Serialization.XmlElementAttribute("BZDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RemarkCode;
		
		[System.Xml.Serialization.XmlElementAttribute("BZMC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RemarkName;
	}

	/// <summary>
	/// Root DM_DJ_JCPZZL, with Row elements directly under it, each holding JCZLDM, JCPZDM and
	/// JCPZMC.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_DJ_JCPZZL", Namespace="", IsNullable=false)]
	public class DM_DJ_JCPZZL {
		[System.Xml.Serialization.XmlElementAttribute("Row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DM_DJ_JCPZZLRow[] Items;
	}

	public class DM_DJ_JCPZZLRow {
		
		[System.Xml.Serialization.XmlElementAttribute("JCZLDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JCZLDM;
		
		[System.Xml.Serialization.XmlElementAttribute("JCPZDM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JCPZDM;
		
		[System.Xml.Serialization.XmlElementAttribute("JCPZMC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string JCPZMC;
	}

	/// <summary>
	/// Root DM_DJ_JYXM, saved and loaded through Serial and DeSerial in the same way as the DJ_
	/// classes.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_DJ_JYXM", Namespace="", IsNullable=false)]
	public class BusinessItemCodes 
	{
		/// <summary>
		/// Rows sit directly under the root, with no wrapper element; a null array leaves the root
		/// empty.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public BusinessItemCodeRow[] Items;

		public void Serial(string fileName)
		{
			System.IO.TextWriter textWriter=null;
			try
			{
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				textWriter = new System.IO.StreamWriter(fileName, false,System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("","");

				xmlSerializer.Serialize(textWriter, this,ns);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		/// <summary>
		/// tempObject is null when the loaded object is not a BusinessItemCodes.
		/// </summary>
		public static void DeSerial(string fileName, out BusinessItemCodes tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(BusinessItemCodes)) as BusinessItemCodes;
		}
	}

	/// <summary>
	/// Each row ties a ZSXMDM and ZSPMDM pair to a JYXMDM with its name, JYXMLX, YSSDL and KCJE,
	/// all kept as text.
	/// </summary>
	public class BusinessItemCodeRow {
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string TaxSubItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMDM")]
		public string BusinessItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMMC")]
		public string BusinessItemName;
		
		[System.Xml.Serialization.XmlElementAttribute("JYXMLX")]
		public string BusinessItemType;
		
		[System.Xml.Serialization.XmlElementAttribute("YSSDL")]
		public string RevenueCategory;
		
		[System.Xml.Serialization.XmlElementAttribute("KCJE")]
		public string DeductibleBalance;
	}
}
