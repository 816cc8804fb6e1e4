/*
 * Maps tax registration records and code-table files onto plain classes so XmlSerializer can read
 * and write them. Each root class names one document element. It holds either a taxpayer field
 * (NSRNM) followed by a list of Row records, a single flat record, or only repeated Row elements.
 * Every field is a string, so codes, rates, counts and amounts pass through unparsed and
 * round-trip exactly as written. Every root class except DJ_NSRBZ has the same pair of methods:
 * Serial writes the object to a GB2312 file with no xsi/xsd declarations, and the static DeSerial
 * opens an existing file and hands a new object back through its out parameter.
 */
namespace Bravotix.Qyd.Data.Hd
{
	using System.Xml.Serialization;

	/// <summary>
	/// One Row record. The attributes fix each element name, so renaming a C# field leaves the XML
	/// unchanged. The exception is YNSE, which has no attribute and is written and read under its
	/// own field name.
	/// </summary>
	public class TypeCcsysRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("ZSPMDM")]
		public string TaxCategoryCode;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string TaxCategoryName;
		/// <summary>
		/// SL stays as text. Nothing here parses it, so a value such as "0.05" is written back byte
		/// for byte.
		/// </summary>
		[XmlElementAttribute("SL")]
		public string TaxRate;
		[XmlElementAttribute("CLZLDM")]
		public string VehicleTypeCode;
		[XmlElementAttribute("CLZLDM_MC")]
		public string VehicleTypeName;
		/// <summary>
		/// CLS is a count held as a string. Converting it to a number is up to the reader.
		/// </summary>
		[XmlElementAttribute("CLS")]
		public string VehicleCount;
		[XmlElementAttribute("ZZZDW")]
		public string TaxingUnit;
		/// <summary>
		/// This field has no XmlElementAttribute, so XmlSerializer uses the member name: the
		/// element is &lt;YNSE&gt;. Renaming this field changes the file format.
		/// </summary>
		public string YNSE;
	}

	/// <summary>
	/// The root element is DJ_FCS. XmlSerializer writes members in declaration order, so NSRNM
	/// comes first and the FCS wrapper second. Reordering the fields reorders the elements in every
	/// file written.
	/// </summary>
	[XmlRootAttribute("DJ_FCS")]
	public class DJ_FCS
	{
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		/// <summary>
		/// XmlArray produces a wrapper element, giving
		/// &lt;FCS&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/FCS&gt;. With IsNullable
		/// false, a null entry in the array gets no Row element. A null array leaves out the FCS
		/// element entirely, while an empty array writes an empty &lt;FCS /&gt;.
		/// </summary>
		[XmlArrayAttribute("FCS")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeFcsRow[] PropertyRows;

		/// <summary>
		/// Writes this object to fileName, creating the file or truncating an existing one because
		/// append is false. An exception from opening or serializing reaches the caller after the
		/// finally block closes the writer. If Serialize throws partway, whatever was already
		/// written stays in the file.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				// The serializer is built from the runtime type, so an instance of a derived class
				// would be written with that class's members. XmlSerializer(Type) reuses its
				// generated code for a type across calls, so building it per call repeats no code
				// generation.
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				// Serialize takes the encoding in the XML declaration from this writer, so the
				// file starts with encoding="gb2312". DeSerial relies on that declaration to
				// decode the bytes it reads.
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
				// its default xmlns:xsi and xmlns:xsd attributes, so the root is written bare, as
				// <DJ_FCS>.
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				// writer is still null when the StreamWriter constructor or GetEncoding throws,
				// for example on a bad path or a missing directory. There is nothing to close
				// then.
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Reads fileName into a new DJ_FCS. FileMode.Open requires the file to exist, so a missing
		/// file throws before any parsing. Malformed XML, or a root element other than DJ_FCS,
		/// makes Deserialize throw InvalidOperationException.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_FCS tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				// out parameters write straight to the caller's variable. If the read below
				// throws, a caller that catches the exception finds its variable already holding
				// this empty object. On success it is replaced.
				tempObject = new DJ_FCS();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_FCS));
				// The raw byte stream is handed to the serializer, and the XML reader picks the
				// decoding from the file's BOM or declaration. That is how the gb2312 declaration
				// written by Serial gets honoured.
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				// The cast cannot fail because the serializer was built for exactly this type. A
				// wrong root throws inside Deserialize before this point.
				tempObject =(DJ_FCS)serializer.Deserialize(reader);
			}
			finally
			{
				// reader stays null if the FileStream constructor threw, for example on a missing
				// file.
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One property Row inside the FCS wrapper. Elements are written in this field order: ZSXMDM,
	/// ZSXMDM_MC, ZSPMDM, ZSPMDM_MC, FWJTDDZ, FWZMYZ, YSZJ, YNSE.
	/// </summary>
	public class TypeFcsRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("ZSPMDM")]
		public string TaxCategoryCode;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string TaxCategoryName;
		[XmlElementAttribute("FWJTDDZ")]
		public string PropertyAddress;
		[XmlElementAttribute("FWZMYZ")]
		public string PropertyCertificateNo;
		/// <summary>
		/// YSZJ is kept as the text found in the file. Arithmetic on it needs the caller to parse
		/// it first.
		/// </summary>
		[XmlElementAttribute("YSZJ")]
		public string AssessedValue;
		/// <summary>
		/// YNSE has no attribute, so the field name is the element name. Any rename here changes
		/// the format.
		/// </summary>
		public string YNSE;
	}

	/// <summary>
	/// 纳税人标志
	/// </summary>
	[XmlRootAttribute("DJ_NSRBZ", Namespace = "", IsNullable=false)]
	public class DJ_NSRBZ
	{
		/// <summary>
		/// DJ_NSRBZ takes its root name, empty namespace and non-nullable root from the attribute
		/// above. Unlike its siblings it defines no Serial or DeSerial, so reading or writing it
		/// needs an XmlSerializer built by the caller for typeof(DJ_NSRBZ).
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		/// <summary>
		/// NSRBZ wrapper with one Row per TypeNsrbzRow. A null array leaves the wrapper out, and
		/// null entries are skipped.
		/// </summary>
		[XmlArrayAttribute("NSRBZ")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeNsrbzRow[] NSRBZ;
	}

	/// <summary>
	/// BZLX and BZDM keep their element names as field names. BZLXMC and BZMC pair with them as
	/// sibling elements.
	/// </summary>
	public class TypeNsrbzRow 
	{
		[XmlElementAttribute("BZLX")]
		public string BZLX;
		[XmlElementAttribute("BZLXMC")]
		public string NoteTypeName;
		[XmlElementAttribute("BZDM")]
		public string BZDM;
		[XmlElementAttribute("BZMC")]
		public string NoteName;
	}

	/// <summary>
	/// 纳税人基础信息
	/// </summary>
	[XmlRootAttribute("DJ_NSRXX")]
	public class DJ_NSRXX
	{
		/// <summary>
		/// DJ_NSRXX is one flat record: every field is a direct child of the root, in declaration
		/// order, with no Row list. Most code elements are followed by a sibling carrying the same
		/// name plus _MC.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string NSRNM;
		[XmlElementAttribute("NSRSBM")]
		public string NSRSBM;
		[XmlElementAttribute("NSRMC")]
		public string NSRMC;
		[XmlElementAttribute("ZCLXDM")]
		public string ZCLXDM;
		[XmlElementAttribute("ZCLXDM_MC")]
		public string ZCLXDM_MC;
		[XmlElementAttribute("GMJJHYDM")]
		public string NationalEconomyCode;
		[XmlElementAttribute("GMJJHYDM_MC")]
		public string GMJJHYDM_MC;
		[XmlElementAttribute("ZZSNSLXDM")]
		public string ZZSNSLXDM;
		[XmlElementAttribute("ZZSNSLXDM_MC")]
		public string ZZSNSLXDM_MC;
		[XmlElementAttribute("SSHYDM")]
		public string IndustryCode;
		[XmlElementAttribute("SSHYDM_MC")]
		public string IndustryName;
		[XmlElementAttribute("ZSFSDM")]
		public string CollectionMethodCode;
		[XmlElementAttribute("ZSFSDM_MC")]
		public string CollectionMethodName;
		[XmlElementAttribute("HSXSDM")]
		public string AccountingTypeCode;
		[XmlElementAttribute("HSXSDM_MC")]
		public string AccountingTypeName;
		[XmlElementAttribute("SWLXDM")]
		public string TaxTypeCode;
		[XmlElementAttribute("SWLXDM_MC")]
		public string TaxTypeName;
		[XmlElementAttribute("FRXM")]
		public string FRXM;
		[XmlElementAttribute("ZCDZ")]
		public string ZCDZ;
		[XmlElementAttribute("JYDZ")]
		public string JYDZ;
		[XmlElementAttribute("LXDH")]
		public string ContactPhone;
		[XmlElementAttribute("LXR")]
		public string ContactPerson;
		[XmlElementAttribute("YZBM")]
		public string PostalCode;
		/// <summary>
		/// YJBL is held as text, like every other value here. No range or format is enforced.
		/// </summary>
		[XmlElementAttribute("YJBL")]
		public string ProportionOfRevenue;
		[XmlElementAttribute("SWJGBZDM")]
		public string TaxAuthorityCode;
		[XmlElementAttribute("SWJGBZDM_MC")]
		public string TaxAuthorityName;
		[XmlElementAttribute("FJWZBZ")]
		public string OutsideLocationFlag;
		[XmlElementAttribute("FJWZBZ_MC")]
		public string FJWZBZ_MC;
		[XmlElementAttribute("YSFPZKDKBZ")]
		public string InvoiceDeductionFlag;
		[XmlElementAttribute("YSFPZKDKBZ_MC")]
		public string YSFPZKDKBZ_MC;
		[XmlElementAttribute("GRSDSMXSBBZ")]
		public string GRSDSMXSBBZ;
		[XmlElementAttribute("GRSDSMXSBBZ_MC")]
		public string PersonalIncomeTaxFlagName;
		/// <summary>
		/// SWSKJS_RDBZ and SWSKJS_YSSDL are two independent strings. Nothing in this class ties one
		/// value to the other.
		/// </summary>
		[XmlElementAttribute("SWSKJS_RDBZ")]
		public string TaxCollectionAccountFlag;
		[XmlElementAttribute("SWSKJS_YSSDL")]
		public string TaxCollectionAccountRatio;
		[XmlElementAttribute("CWBBDM")]
		public string CWBBDM;
		[XmlElementAttribute("CWBBDM_MC")]
		public string CWBBDM_MC;
		[XmlElementAttribute("SWSDM")]
		public string TaxOfficeCode;
		[XmlElementAttribute("SWSMC")]
		public string TaxOfficeName;
		[XmlElementAttribute("ZGYDM")]
		public string SupervisorCode;
		[XmlElementAttribute("ZGYMC")]
		public string SupervisorName;
		[XmlElementAttribute("YXXGZZSDC")]
		public string VatGeneralTaxpayerFlag;
		/// <summary>
		/// PMDZSZ is the last element written, because XmlSerializer follows field order.
		/// </summary>
		[XmlElementAttribute("PMDZSZ")]
		public string PMDZSZ;

		/// <summary>
		/// Same write path as DJ_FCS.Serial. Here every field is a string, so a field left null
		/// produces no element at all, while an empty string produces an empty element such as
		/// &lt;LXDH /&gt;.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Elements missing from the file leave their fields null rather than empty. Elements the
		/// class does not know are ignored by XmlSerializer instead of causing an error.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_NSRXX tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_NSRXX();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_NSRXX));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_NSRXX)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// 税种对照清册
	/// </summary>
	[XmlRootAttribute("DJ_SZDZ")]
	public class DJ_SZDZ
	{
		/// <summary>
		/// Root DJ_SZDZ holds NSRNM, then the SZDZ wrapper. Passing this DeSerial a file whose root
		/// is, say, DJ_SZPM throws, because the root name must match.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		/// <summary>
		/// A file with &lt;SZDZ/&gt; and no Row children yields an empty array. A file without the
		/// SZDZ element leaves this field null, so callers should check for both.
		/// </summary>
		[XmlArrayAttribute("SZDZ")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeSzdzRow[] SZDZ;

		/// <summary>
		/// Writes through a GB2312 StreamWriter and overwrites any existing file. The writer is
		/// closed whether or not serialization succeeds.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Opens an existing file only. When the read succeeds, the returned object replaces the
		/// empty instance assigned first.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_SZDZ tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_SZDZ();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_SZDZ));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_SZDZ)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// Each Row pairs a source item (ZSXMDM/ZSPMDM) with a target item (DZZSXMDM/DZZSPM), each code
	/// followed by its _MC sibling. Element order follows the field order below.
	/// </summary>
	public class TypeSzdzRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		[XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		[XmlElementAttribute("DZZSXMDM")]
		public string DZZSXMDM;
		[XmlElementAttribute("DZZSXMDM_MC")]
		public string DZZSXMDM_MC;
		[XmlElementAttribute("DZZSPM")]
		public string DZZSPM;
		[XmlElementAttribute("DZZSPM_MC")]
		public string DZZSPM_MC;
		[XmlElementAttribute("DZKXDM")]
		public string MappedAccountCode;
		[XmlElementAttribute("DZKXDM_MC")]
		public string MappedAccountName;
		[XmlElementAttribute("FPBLDM")]
		public string InvoiceRatioCode;
		[XmlElementAttribute("FPBLDM_MC")]
		public string InvoiceRatioName;
		[XmlElementAttribute("DZFSDM")]
		public string MappingMethodCode;
		[XmlElementAttribute("DZFSDM_MC")]
		public string MappingMethodName;
		[XmlElementAttribute("CYLDM")]
		public string IndustryCode;
		[XmlElementAttribute("CYLDM_MC")]
		public string IndustryName;
		/// <summary>
		/// HDSL is kept under its element name as text. Any conversion belongs to the caller.
		/// </summary>
		[XmlElementAttribute("HDSL")]
		public string HDSL;
		/// <summary>
		/// DZBL is a string, so a ratio like "0.60" keeps its trailing zero across a read and
		/// write.
		/// </summary>
		[XmlElementAttribute("DZBL")]
		public string MappingRatio;
	}

	/// <summary>
	/// 税种品目
	/// </summary>
	[XmlRootAttribute("DJ_SZPM")]
	public class DJ_SZPM
	{
		/// <summary>
		/// Root DJ_SZPM: NSRNM, then an SZPM wrapper of TypeSzpmRow items. The layout matches the
		/// other taxpayer-keyed roots.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		/// <summary>
		/// Row items go inside the SZPM wrapper. Null array entries are dropped on write because
		/// IsNullable is false.
		/// </summary>
		[XmlArrayAttribute("SZPM")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeSzpmRow[] SZPM;

		/// <summary>
		/// Overwrites fileName with GB2312 XML that has no namespace declarations on the root.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// A missing file throws from the FileStream constructor. Malformed content throws from
		/// Deserialize, and the stream is closed in both cases.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_SZPM tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_SZPM();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_SZPM));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_SZPM)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One SZPM Row. It starts with KXDM and its _MC sibling, then the ZSXMDM/ZSPMDM pairs,
	/// followed by flags and SL.
	/// </summary>
	public class TypeSzpmRow
	{
		[XmlElementAttribute("KXDM")]
		public string AccountCode;
		[XmlElementAttribute("KXDM_MC")]
		public string AccountName;
		[XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string ZSXMDM_MC;
		[XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string ZSPMDM_MC;
		[XmlElementAttribute("FPBLDM")]
		public string InvoiceRatioCode;
		[XmlElementAttribute("FPBLDM_MC")]
		public string InvoiceRatioName;
		[XmlElementAttribute("HDXS")]
		public string ApprovalCoefficient;
		/// <summary>
		/// KSSBNY and JSSBNY are plain strings. No date parsing or start-before-end check happens
		/// here.
		/// </summary>
		[XmlElementAttribute("KSSBNY")]
		public string StartDeclarationMonth;
		[XmlElementAttribute("JSSBNY")]
		public string JSSBNY;
		[XmlElementAttribute("DSDSBZ")]
		public string ThirdPartyFlag;
		[XmlElementAttribute("DSDSBZ_MC")]
		public string ThirdPartyFlagName;
		[XmlElementAttribute("CYLDM")]
		public string IndustryCode;
		[XmlElementAttribute("CYLDM_MC")]
		public string IndustryName;
		[XmlElementAttribute("SDHBZ")]
		public string ReturnFlag;
		[XmlElementAttribute("SDHBZ_MC")]
		public string ReturnFlagName;
		/// <summary>
		/// SL is the last element of the row and is kept as text.
		/// </summary>
		[XmlElementAttribute("SL")]
		public string SL;
	}

	/// <summary>
	/// 税种项目
	/// </summary>
	[XmlRootAttribute("DJ_SZXM")]
	public class DJ_SZXM
	{
		/// <summary>
		/// Root DJ_SZXM with the taxpayer field and an SZXM wrapper of TypeSzxmRow items.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		[XmlArrayAttribute("SZXM")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeSzxmRow[] SZXM;

		/// <summary>
		/// Same write sequence as the other roots: a GB2312 writer, the empty-namespace map, then
		/// Serialize.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// The root element must be DJ_SZXM, or Deserialize throws.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_SZXM tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_SZXM();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_SZXM));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_SZXM)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One SZXM Row. Codes such as NSQXDM and ZSFSDM keep their element names, and the _MC siblings
	/// are mapped to descriptive field names.
	/// </summary>
	public class TypeSzxmRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("KMFLDM")]
		public string SubjectCategoryCode;
		[XmlElementAttribute("KMFLDM_MC")]
		public string SubjectCategoryName;
		[XmlElementAttribute("NSQXDM")]
		public string NSQXDM;
		[XmlElementAttribute("NSQXDM_MC")]
		public string TaxpayerTypeName;
		[XmlElementAttribute("ZSFSDM")]
		public string ZSFSDM;
		[XmlElementAttribute("ZSFSDM_MC")]
		public string CollectionMethodName;
		/// <summary>
		/// SBQX and JNQX are stored as text exactly as found in the file.
		/// </summary>
		[XmlElementAttribute("SBQX")]
		public string DeclarationPeriod;
		[XmlElementAttribute("JNQX")]
		public string PaymentPeriod;
	}

	/// <summary>
	/// 土地使用税
	/// </summary>
	public class DJ_TDSYS
	{
		/// <summary>
		/// This class has no XmlRootAttribute, so XmlSerializer uses the class name: the root
		/// element is &lt;DJ_TDSYS&gt;. Renaming the class changes the root and stops existing
		/// files from loading.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		/// <summary>
		/// With XmlArrayItem but no XmlArray, the wrapper element takes the field name, giving
		/// &lt;TDSYS&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/TDSYS&gt;.
		/// </summary>
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public TypeTdsysRow[] TDSYS;

		/// <summary>
		/// Writes under the default root name DJ_TDSYS, in GB2312, with no xsi/xsd attributes.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Expects a root named DJ_TDSYS, the class name.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_TDSYS tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_TDSYS();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_TDSYS));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_TDSYS)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One land Row: item and category code pairs, then SL, the DJDM pair, TDMJ and YNSE.
	/// </summary>
	public class TypeTdsysRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("ZSPMDM")]
		public string TaxCategoryCode;
		[XmlElementAttribute("ZSPMDM_MC")]
		public string TaxCategoryName;
		[XmlElementAttribute("SL")]
		public string TaxRate;
		[XmlElementAttribute("DJDM")]
		public string GradeCode;
		[XmlElementAttribute("DJDM_MC")]
		public string GradeName;
		/// <summary>
		/// TDMJ stays a string, so an area like "120.50" is preserved as written.
		/// </summary>
		[XmlElementAttribute("TDMJ")]
		public string LandArea;
		/// <summary>
		/// No attribute, so the element name is YNSE, taken from the field.
		/// </summary>
		public string YNSE;
	}

	/// <summary>
	/// 银行信息
	/// </summary>
	[XmlRootAttribute("DJ_YHXX")]
	public class DJ_YHXX
	{
		/// <summary>
		/// DJ_YHXX mixes flat fields with rows: the NSRNM and bank-related elements come first,
		/// then the repeated Row elements.
		/// </summary>
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;
		[XmlElementAttribute("YHHBDM")]
		public string BankCode;
		[XmlElementAttribute("YHHBDM_MC")]
		public string YHHBDM_MC;
		[XmlElementAttribute("YHDM")]
		public string BranchCode;
		[XmlElementAttribute("YHDM_MC")]
		public string YHDM_MC;
		/// <summary>
		/// YHZH keeps its element name as the field name.
		/// </summary>
		[XmlElementAttribute("YHZH")]
		public string YHZH;
		[XmlElementAttribute("BZDM")]
		public string CurrencyCode;
		[XmlElementAttribute("BZDM_MC")]
		public string CurrencyName;

		/// <summary>
		/// XmlElementAttribute on an array gives no wrapper. Each item becomes a &lt;Row&gt; placed
		/// directly under DJ_YHXX after the fields above, laid out with TypeTdsysRow's element
		/// names.
		/// </summary>
		[XmlElementAttribute("Row")]
		public TypeTdsysRow[] Row;

		/// <summary>
		/// Overwrites fileName. A null Row array simply produces no Row elements.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Row elements under the root are collected into the Row array. With none present, the
		/// field stays null.
		/// </summary>
		public static void DeSerial (string fileName, out DJ_YHXX tempObject)
		{
			System.IO.FileStream reader = null;
			try
			{
				tempObject = new DJ_YHXX();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_YHXX));
				reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject =(DJ_YHXX)serializer.Deserialize(reader);
			}
			finally
			{
				if(reader!=null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// The root element is DJ_ZRRDA, fixed by the attribute. The C# class name is free to change,
	/// but that string is not.
	/// </summary>
	[XmlRootAttribute("DJ_ZRRDA")]
	public class NaturalPersonArchive 
	{
		/// <summary>
		/// A single nested DKDJDW element holding TypeDkdjdw's three fields, not a list. A null
		/// value leaves it out of the output.
		/// </summary>
		[XmlElementAttribute("DKDJDW")]
		public TypeDkdjdw RegistrationUnit;

		/// <summary>
		/// ZRRDA wrapper with one Row per IndividualInfoRow, written after DKDJDW because of field
		/// order.
		/// </summary>
		[XmlArrayAttribute("ZRRDA")]
		[XmlArrayItemAttribute("Row", IsNullable = false)]
		public IndividualInfoRow[] PersonRows;

		/// <summary>
		/// Writes DKDJDW and then ZRRDA inside the root, in GB2312, with no namespace attributes.
		/// </summary>
		public void Serial (string fileName)
		{
			System.IO.TextWriter writer = null;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter (fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add ("","");
				serializer.Serialize(writer, this, ns);
			}
			finally
			{
				if(writer != null) 
					writer.Close();
			}
		}

        /// <summary>
        /// Reads an existing DJ_ZRRDA file. The parameter name differs from the other roots, but
        /// the behaviour is the same, including the early assignment of an empty object.
        /// </summary>
        public static void DeSerial(string fileName, out NaturalPersonArchive dataobject)
        {
            System.IO.FileStream reader = null;
            try
            {
                dataobject = new NaturalPersonArchive();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(NaturalPersonArchive));
                reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                dataobject =(NaturalPersonArchive)serializer.Deserialize(reader);
            }
            finally
            {
                if(reader!=null) 
                    reader.Close();
            }
        }
	}

	/// <summary>
	/// Three elements, NSRNM, NSRMC and NSRSBM, written in this order inside DKDJDW.
	/// </summary>
	public class TypeDkdjdw
	{
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;
		[XmlElementAttribute("NSRMC")]
		public string TaxpayerFullName;
		[XmlElementAttribute("NSRSBM")]
		public string TaxpayerIdNumber;
	}

	/// <summary>
	/// One person Row inside ZRRDA. The element order on write is the field order below, with DYLSH
	/// sitting between ZYSRLY and KPBZ.
	/// </summary>
	public class IndividualInfoRow
	{					
		[XmlElementAttribute("ZRRLSH")]
		public string PersonSerialNumber;
		[XmlElementAttribute("NSRMC")]
		public string PersonName;
		[XmlElementAttribute("XBBZ")]
		public string GenderFlag;
		[XmlElementAttribute("XBBZ_MC")]
		public string GenderFlagName;
		/// <summary>
		/// CSNY is kept as text. No date format is checked.
		/// </summary>
		[XmlElementAttribute("CSNY")]
		public string BirthYearMonth;
		[XmlElementAttribute("SJGGHDQDM")]
		public string RegionCode;
		[XmlElementAttribute("SJGGHDQDM_MC")]
		public string RegionName;
		[XmlElementAttribute("BSBZ")]
		public string NationalityFlag;
		[XmlElementAttribute("BSBZ_MC")]
		public string NationalityFlagName;
		[XmlElementAttribute("HJD")]
		public string HouseholdLocation;
		[XmlElementAttribute("ZZ")]
		public string ResidenceAddress;
		[XmlElementAttribute("DH")]
		public string PhoneNumber;
		[XmlElementAttribute("YB")]
		public string PostalCode;
		[XmlElementAttribute("ZJDM")]
		public string IdTypeCode;
		[XmlElementAttribute("ZJDM_MC")]
		public string IdTypeName;
		/// <summary>
		/// ZJH is a string, so leading zeros in an identifier survive the round trip.
		/// </summary>
		[XmlElementAttribute("ZJH")]
		public string IdNumber;
		[XmlElementAttribute("GZDW")]
		public string EmployerName;
		[XmlElementAttribute("GZZH")]
		public string EmployerAccount;
		[XmlElementAttribute("GZDWDZ")]
		public string EmployerAddress;
		[XmlElementAttribute("ZW")]
		public string Position;
		[XmlElementAttribute("ZYSRLY")]
		public string MainIncomeSource;
		/// <summary>
		/// No attribute, so the element is named DYLSH after the field. Renaming the field changes
		/// the element.
		/// </summary>
		public string DYLSH ;
		[XmlElementAttribute("KPBZ")]
		public string InvoiceIssuedFlag;
		[XmlElementAttribute("KPBZ_MC")]
		public string InvoiceIssuedFlagName;
	}

	/// <summary>
	/// Root DJ_ZRRTZBL, with an empty namespace and a non-nullable root. It holds NSRNM, then the
	/// ZRRTZBL wrapper.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DJ_ZRRTZBL", Namespace = "", IsNullable=false )]
	public class DJ_ZRRTZBL 
	{
		[XmlElementAttribute("NSRNM")]
		public string TaxpayerName;

		[XmlArrayAttribute("ZRRTZBL")]
		[System.Xml.Serialization.XmlArrayItemAttribute ( "Row" , IsNullable = false) ]
		public TypeZrrtzblRow[] ZRRTZBL;

		/// <summary>
		/// The same write steps as the other roots. The empty prefix-to-namespace entry is what
		/// removes the default xmlns:xsi and xmlns:xsd from the root.
		/// </summary>
		public void Serial(string filename) 
		{
			System.IO.TextWriter writer = null;
			try 
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter(filename,false, System.Text.Encoding.GetEncoding("gb2312"));
				//加入无命名空间声明
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add( "","" ); 
				serializer.Serialize(writer, this, ns);
			}
			finally 
			{
				if(writer != null) 
					writer.Close();
			}


		}

		/// <summary>
		/// The file must exist and its root must be DJ_ZRRTZBL, or an exception propagates after
		/// the stream is closed.
		/// </summary>
		public static void DeSerial(string filename , out DJ_ZRRTZBL dataobject )
		{
			System.IO.FileStream reader = null;
			try 
			{
				dataobject = new DJ_ZRRTZBL();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DJ_ZRRTZBL));
				reader = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				dataobject =(DJ_ZRRTZBL)serializer.Deserialize(reader);
			}
			finally 
			{
				if(reader != null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One Row linking a ZRRLSH serial to TZBL and TZBLFM values, kept as text, plus JMYYDM and
	/// JMSE.
	/// </summary>
	public class TypeZrrtzblRow
	{
		[XmlElementAttribute("ZRRLSH")]
		public string PersonSerialNumber;
		[XmlElementAttribute("ZRRMC")]
		public string PersonName;
		[XmlElementAttribute("TZBL")]
		public string InvestmentRatio;
		[XmlElementAttribute("TZBLFM")]
		public string InvestmentRatioFormula;
		[XmlElementAttribute("JMYYDM")]
		public string ExemptionReasonCode;
		/// <summary>
		/// No attribute, so JMSE is both the element name and the field name.
		/// </summary>
		public string JMSE ;
	}

	/// <summary>
	/// Code table with root DM_DJ_CYL. It has no taxpayer field, only repeated Row elements.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_DJ_CYL", Namespace = "", IsNullable=false )]
	public class IndustryCodeTable
	{
		/// <summary>
		/// No wrapper: each TypeDmCylRow is a &lt;Row&gt; placed directly under DM_DJ_CYL.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeDmCylRow[] Row;

		/// <summary>
		/// Writes the table in GB2312. A null Row array writes an empty root element.
		/// </summary>
		public void Serial(string filename) 
		{
			System.IO.TextWriter writer = null;
			try 
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter(filename,false, System.Text.Encoding.GetEncoding("gb2312"));
				//加入无命名空间声明
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add( "","" ); 
				serializer.Serialize(writer, this, ns);
			}
			finally 
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Reads a DM_DJ_CYL file. An absent Row list leaves Row null rather than empty.
		/// </summary>
		public static void DeSerial(string filename , out IndustryCodeTable dataobject )
		{
			System.IO.FileStream reader = null;
			try 
			{
				dataobject = new IndustryCodeTable();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(IndustryCodeTable));
				reader = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				dataobject =(IndustryCodeTable)serializer.Deserialize(reader);
			}
			finally 
			{
				if(reader != null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// One Row with the CYLDM code, CYLMC name, SDSZSL rate as text, and GLQ.
	/// </summary>
	public class TypeDmCylRow
	{
		[XmlElementAttribute("CYLDM")]
		public string IndustryCode;
		[XmlElementAttribute("CYLMC")]
		public string IndustryName;
		[XmlElementAttribute("SDSZSL")]
		public string IncomeTaxRate;
		[XmlElementAttribute("GLQ")]
		public string ManagementOrgan;
	}

	/// <summary>
	/// Code table with root DM_DJ_ZSXMDZXM and repeated Row elements directly under the root.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_DJ_ZSXMDZXM", Namespace = "", IsNullable=false )]
	public class DM_DJ_ZSXMDZXM
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeDmZsxmdzxm[] Row;

		/// <summary>
		/// Overwrites fileName with the table in GB2312, with no xsi/xsd attributes.
		/// </summary>
		public void Serial(string filename) 
		{
			System.IO.TextWriter writer = null;
			try 
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter(filename,false, System.Text.Encoding.GetEncoding("gb2312"));
				//加入无命名空间声明
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add( "","" ); 
				serializer.Serialize(writer, this, ns);
			}
			finally 
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Unlike the sibling readers, this one sets the out parameter to null before the try. That
		/// gives the caller's variable a defined value from the start of the call.
		/// </summary>
		public static void DeSerial(string filename , out DM_DJ_ZSXMDZXM dataobject )
		{
			System.IO.FileStream reader = null;
			dataobject = null;
			try 
			{
				// Replaced by the deserialized instance once Deserialize returns.
				dataobject = new DM_DJ_ZSXMDZXM();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DM_DJ_ZSXMDZXM));
				reader = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				dataobject =(DM_DJ_ZSXMDZXM)serializer.Deserialize(reader);
			}
			finally 
			{
				if(reader != null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// Pairs a ZSXMDM item with a DZZSXMDM item plus a DZLXDM code, each followed by its _MC
	/// sibling element.
	/// </summary>
	public class TypeDmZsxmdzxm
	{
		[XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("DZZSXMDM")]
		public string DZZSXMDM;
		[XmlElementAttribute("DZZSXMDM_MC")]
		public string MappedTaxItemName;
		[XmlElementAttribute("DZLXDM")]
		public string DZLXDM;
		[XmlElementAttribute("DZLXDM_MC")]
		public string AddressTypeName;
	}

	/// <summary>
	/// Root DM_GY_SJGGHDQ. Each region row is a Row directly under the root.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_GY_SJGGHDQ", Namespace = "", IsNullable=false )]
	public class RegionCodeTable
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeSjgghdqRow[] Row;

		/// <summary>
		/// Writes the table with a GB2312 declaration, which DeSerial later relies on to decode the
		/// names.
		/// </summary>
		public void Serial(string filename) 
		{
			System.IO.TextWriter writer = null;
			try 
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				writer = new System.IO.StreamWriter(filename,false, System.Text.Encoding.GetEncoding("gb2312"));
				//加入无命名空间声明
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add( "","" ); 
				serializer.Serialize(writer, this, ns);
			}
			finally 
			{
				if(writer != null) 
					writer.Close();
			}
		}

		/// <summary>
		/// Opens the existing file and deserializes it. Errors propagate, and the stream is closed
		/// by the finally block.
		/// </summary>
		public static void DeSerial(string filename , out RegionCodeTable dataobject )
		{
			System.IO.FileStream reader = null;
			try 
			{
				dataobject = new RegionCodeTable();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(RegionCodeTable));
				reader = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				dataobject =(RegionCodeTable)serializer.Deserialize(reader);
			}
			finally 
			{
				if(reader != null) 
					reader.Close();
			}
		}
	}

	/// <summary>
	/// SJGGHDQDM, SJGGHDQMC and GLQ elements, matching the RegionCode and RegionName fields carried
	/// by IndividualInfoRow.
	/// </summary>
	public class TypeSjgghdqRow
	{
		[XmlElementAttribute("SJGGHDQDM")]
		public string RegionCode;
		[XmlElementAttribute("SJGGHDQMC")]
		public string RegionName;
		[XmlElementAttribute("GLQ")]
		public string ManagementOrgan;
	}

	/// <summary>
	/// Root DM_SB_SSKC. Each Row holds one band for a ZSXMDM/ZSPMDM pair.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_SB_SSKC", Namespace = "", IsNullable=false )]
	public class DeductionCodeTable
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeDmSskcRow[] Row;
        /// <summary>
        /// Writes Row elements directly under DM_SB_SSKC, with no wrapper.
        /// </summary>
        public void Serial(string fileName)
        {
            System.IO.TextWriter writer = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                //加入无命名空间声明
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add("", "");
                serializer.Serialize(writer, this, ns);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Reads an existing DM_SB_SSKC file. The out parameter holds an empty instance until
        /// Deserialize returns.
        /// </summary>
        public static void DeSerial(string filename, out DeductionCodeTable dataobject)
		{
            System.IO.FileStream reader = null;
            try
            {
                dataobject = new DeductionCodeTable();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DeductionCodeTable));
                reader = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                dataobject = (DeductionCodeTable)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
		}
	}

	/// <summary>
	/// Band bounds, SL and SSKCS are all text. Nothing in this class orders the rows or compares
	/// bounds, so a lookup must parse them itself.
	/// </summary>
	public class TypeDmSskcRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("ZSPMDM")]
		public string TaxCategoryCode;
		/// <summary>
		/// UpperLimit is bound to element XX and LowerLimit to SX through these attributes. The
		/// element names, not the field names, decide which value lands where.
		/// </summary>
		[XmlElementAttribute("XX")]
		public string UpperLimit;
		[XmlElementAttribute("SX")]
		public string LowerLimit;
		[XmlElementAttribute("SL")]
		public string TaxRate;
		[XmlElementAttribute("SSKCS")]
		public string DeductionAmount;
		[XmlElementAttribute("HSBZ")]
		public string CheckFlag;
		[XmlElementAttribute("GLQ")]
		public string ManagementOrgan;
	}

	/// <summary>
	/// Root DM_SB_YPXH with repeated Row elements, each holding a YPXHDM/YPXHMC pair.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_SB_YPXH", Namespace = "", IsNullable=false )]
	public class DM_SB_YPXH
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeDmYpxh[] Row;
        /// <summary>
        /// Same GB2312 write with the namespace declarations removed.
        /// </summary>
        public void Serial(string fileName)
        {
            System.IO.TextWriter writer = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                //加入无命名空间声明
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add("", "");
                serializer.Serialize(writer, this, ns);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Requires an existing file whose root is DM_SB_YPXH.
        /// </summary>
        public static void DeSerial(string fileName, out DM_SB_YPXH tempObject)
        {
            System.IO.FileStream reader = null;
            try
            {
                tempObject = new DM_SB_YPXH();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DM_SB_YPXH));
                reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                tempObject = (DM_SB_YPXH)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
	}

	/// <summary>
	/// Both field names match their element names, so renaming either field would change the
	/// format.
	/// </summary>
	public class TypeDmYpxh
	{
		[XmlElementAttribute("YPXHDM")]
		public string YPXHDM;
		[XmlElementAttribute("YPXHMC")]
		public string YPXHMC;
	}

	/// <summary>
	/// Root DM_SB_ZSPM with Row elements directly under it.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_SB_ZSPM", Namespace = "", IsNullable=false )]
	public class DM_SB_ZSPM
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeDmZspmRow[] Row;

        /// <summary>
        /// Overwrites the target file. Fields left null are omitted from each Row.
        /// </summary>
        public void Serial(string fileName)
        {
            System.IO.TextWriter writer = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                //加入无命名空间声明
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add("", "");
                serializer.Serialize(writer, this, ns);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Reads the file into a new DM_SB_ZSPM. Missing elements leave their fields null.
        /// </summary>
        public static void DeSerial(string fileName, out DM_SB_ZSPM tempObject)
        {
            System.IO.FileStream reader = null;
            try
            {
                tempObject = new DM_SB_ZSPM();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DM_SB_ZSPM));
                reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                tempObject = (DM_SB_ZSPM)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
	}

	/// <summary>
	/// One category Row. ZSXMDM, ZSPMDM, ZSPMMC and SL keep their element names, and SL stays text.
	/// </summary>
	public class TypeDmZspmRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string ZSXMDM;
		[XmlElementAttribute("ZSXMDM_MC")]
		public string TaxItemName;
		[XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		[XmlElementAttribute("ZSPMMC")]
		public string ZSPMMC;
		[XmlElementAttribute("SL")]
		public string SL;
		[XmlElementAttribute("JLDWDM")]
		public string MeasurementUnitCode;
		[XmlElementAttribute("KXDM")]
		public string AccountCode;
		[XmlElementAttribute("GLQ")]
		public string ManagementOrgan;
	}

	/// <summary>
	/// Root DM_SB_ZSXM, mapped to a class with a different name. Only the attribute string has to
	/// match the file.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute( "DM_SB_ZSXM", Namespace = "", IsNullable=false )]
	public class TaxItemCodeTable
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TaxItemCodeRow[] Row;

        /// <summary>
        /// Writes the DM_SB_ZSXM table in GB2312, with no wrapper around the Row elements.
        /// </summary>
        public void Serial(string fileName)
        {
            System.IO.TextWriter writer = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                //加入无命名空间声明
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add("", "");
                serializer.Serialize(writer, this, ns);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Throws if the file is missing or its root is not DM_SB_ZSXM. The stream is closed either
        /// way.
        /// </summary>
        public static void DeSerial(string fileName, out TaxItemCodeTable tempObject)
        {
            System.IO.FileStream reader = null;
            try
            {
                tempObject = new TaxItemCodeTable();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(TaxItemCodeTable));
                reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                tempObject = (TaxItemCodeTable)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
	}

	/// <summary>
	/// One Row with the ZSXMDM code, KMFLDM, ZSXMMC, SSDLDM, SPFZ and SPFZXH, and GLQ, written in
	/// this order.
	/// </summary>
	public class TaxItemCodeRow
	{
		[XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[XmlElementAttribute("KMFLDM")]
		public string SubjectCategoryCode;
		[XmlElementAttribute("ZSXMMC")]
		public string TaxItemName;
		[XmlElementAttribute("SSDLDM")]
		public string RevenueClassCode;
		[XmlElementAttribute("SPFZ")]
		public string ApprovalCategory;
		[XmlElementAttribute("SPFZXH")]
		public string ApprovalCategorySerial;
		[XmlElementAttribute("GLQ")]
		public string ManagementOrgan;
	}

}
