/*
 * Maps four code tables to and from XML through XmlSerializer; each table is a root element whose
 * Row entries sit directly beneath it, with no wrapper. Each root class saves itself with Serial,
 * which truncates the target file and writes GB2312 text without the default xsi and xsd namespace
 * declarations. It loads with a static DeSerial, which calls StaticLib.DeSerialize and downcasts,
 * giving null on a type mismatch. Every row value is held as an unparsed string.
 */
namespace Tax.Data.Declarations.CountryCodes 
{
	using System.Xml.Serialization;

	/// <summary>
	/// The root element is DM_GJDQ_DB; the class name does not appear in the XML.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_GJDQ_DB")]
	public class CountryCodeTable
	{
		/// <summary>
		/// Each entry is a Row element directly under the root; a null array writes an empty root.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeGjdqRow[] Row;

		/// <summary>
		/// Overwrites filename with GB2312 XML. The writer is closed in finally whether or not
		/// Serialize throws, and stays null if the StreamWriter constructor itself throws.
		/// </summary>
		public void Serial(string filename)
		{		
			System.IO.TextWriter txtWriter = null;

			try
			{
				System.Xml.Serialization.XmlSerializer xmlser=new System.Xml.Serialization.XmlSerializer(this.GetType());

				txtWriter=new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("gb2312"));

				System.Xml.Serialization.XmlSerializerNamespaces ns=new System.Xml.Serialization.XmlSerializerNamespaces();
				// The empty prefix and namespace suppress the xmlns:xsi and xmlns:xsd declarations
				// on the root.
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
		/// tempObject is null whenever StaticLib.DeSerialize returns anything other than a
		/// CountryCodeTable.
		/// </summary>
		public static void DeSerial(string fileName, out CountryCodeTable tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(CountryCodeTable)) as CountryCodeTable;
		}
	}

	/// <summary>
	/// Each row holds both NewGJDQDM and OldGJDQDM next to the name and short name, so one table
	/// can be searched by either code.
	/// </summary>
	public class TypeGjdqRow 
	{
		[System.Xml.Serialization.XmlElementAttribute("NewGJDQDM")]
		public string NewCountryCode;
		[System.Xml.Serialization.XmlElementAttribute("OldGJDQDM")]
		public string OldCountryCode;
		[System.Xml.Serialization.XmlElementAttribute("GJDQMC")]
		public string CountryName;
		[System.Xml.Serialization.XmlElementAttribute("GJDQJC")]
		public string CountryShortName;

	}
}
namespace Bravotix.Qyd.Data.Hd07 
{

	using System.Xml.Serialization;

	/// <summary>
	/// Root DM_SB_SSKCL, with Row entries directly beneath it.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_SB_SSKCL")]
	public class TaxCreditCodes
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public TypeSskclRow[] Row;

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
		public static void DeSerial(string fileName, out TaxCreditCodes dataobject)
		{			
			dataobject= Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(TaxCreditCodes)) as TaxCreditCodes;
		}
	}

	/// <summary>
	/// XX, SX, SL and SSKCL are kept as strings, so range checks or arithmetic against them need
	/// parsing and a null check for absent elements.
	/// </summary>
	public class TypeSskclRow
	{
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string TaxSubItemCode;
		[System.Xml.Serialization.XmlElementAttribute("XX")]
		public string LowerBound;
		[System.Xml.Serialization.XmlElementAttribute("SX")]
		public string UpperBound;
		[System.Xml.Serialization.XmlElementAttribute("SL")]
		public string TaxRate;
		[System.Xml.Serialization.XmlElementAttribute("SSKCL")]
		public string TaxCreditRate;
		[System.Xml.Serialization.XmlElementAttribute("DZBZ")]
		public string ElectronicFlag;
		[System.Xml.Serialization.XmlElementAttribute("DZFSDM")]
		public string ElectronicMethodCode;
	}
	
	/// <summary>
	/// Root DM_SB_WZDQBZ; its rows carry ZSXMDM, ZSPMDM and DQBZ.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_SB_WZDQBZ", Namespace="", IsNullable=false)]
	public class DM_SB_WZDQBZ {
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public DM_SB_WZDQBZRow[] Items;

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
		public static void DeSerial(string fileName, out DM_SB_WZDQBZ tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DM_SB_WZDQBZ)) as DM_SB_WZDQBZ;
		}
	}

	public class DM_SB_WZDQBZRow {
		
		[System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
		public string TaxItemCode;
		
		[System.Xml.Serialization.XmlElementAttribute("ZSPMDM")]
		public string ZSPMDM;
		
		[System.Xml.Serialization.XmlElementAttribute("DQBZ")]
		public string DQBZ;
	}

	/// <summary>
	/// Root DM_SB_ZSPM, whose Row elements map to DM_SB_ZSPMRow.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("DM_SB_ZSPM", Namespace="", IsNullable=false)]
	public class DM_SB_ZSPM 
	{
		[System.Xml.Serialization.XmlElementAttribute("Row")]
		public DM_SB_ZSPMRow[] Items;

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
		/// tempObject is null on a type mismatch, as with the other DeSerial methods.
		/// </summary>
		public static void DeSerial(string fileName, out DM_SB_ZSPM tempObject)
		{			
			tempObject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(DM_SB_ZSPM)) as DM_SB_ZSPM;
		}
	}
}
