/*
 * Defines the XML shape of a return document and the methods that write and read it. The root
 * `Ccsys` holds a `Head` of plain string fields and a `Body`. The `Body` holds a `DataHead`, a
 * `DataRows` array written as repeated `Row` elements, and a `DataXj` subtotal. `Serial` writes
 * the whole tree to a gb2312 text file with no namespace declarations. `DeSerial` hands the
 * reading to `StaticLib.DeSerialize` and casts the result. Every value is a string, so the
 * serializer writes numbers and dates exactly as the caller formatted them.
 */
namespace Bravotix.Qyd.Data.Zenmetor07
{
    using Bravotix.Qyd.Util;
    
    using System.IO;
    using System.Text;
    using System.Xml.Schema;
    using System.Xml.Serialization;

	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Ccsys 
	{
		public CcsysHead Head;
		public CcsysBody Body;

		/// <summary>
		/// Overwrites the target file rather than appending, because the `StreamWriter` is opened
		/// with append set to false. Characters that gb2312 cannot represent are replaced by the
		/// encoding's default fallback character rather than raising an error.
		/// </summary>
		public void Serial(string filename)
		{
            TextWriter writer = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(this.GetType());
                writer = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
                // An empty prefix mapped to an empty namespace stops `XmlSerializer` from adding
                // its default `xmlns:xsi` and `xmlns:xsd` declarations to the root element.
                XmlSerializerNamespaces xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("", "");
				serializer.Serialize(writer, this, xmlNamespace);
			}
			finally
			{
				// Closing in `finally` flushes buffered text and releases the file even if
				// `Serialize` throws. `writer` stays null only when the `StreamWriter` constructor
				// itself failed.
				if (writer != null) writer.Close();
			}
		}

		public static void DeSerial(string fileName, out Ccsys dataobject)
		{
			// The `as` cast yields null instead of throwing when the object returned is not a
			// `Ccsys`, so callers must check `dataobject` for null.
			dataobject = StaticLib.DeSerialize(fileName, typeof(Ccsys)) as  Ccsys;
		}
    }
	[XmlTypeAttribute(Namespace="")]
	public class CcsysHead 
	{
		public string NSRSBH;
		public string NSRMC;
		public string SBBDM;
		public string SBBMC;
		public string SBBLX;
		public string SBNY;
		public string SSQS;
		public string SSQZ;
		public string SBRQ; 
		public string ZSXMDM;
		public string ZSXMMC;
		public string SE;
	}

	[XmlTypeAttribute(Namespace="")]
	public class CcsysBodyDataXj
	{
		public string YNSE;
	}

	[XmlTypeAttribute(Namespace="")]
	public class CcsysBodyDataRowsRow
	{
		public string XH;
		public string ZSPMDM;
		public string ZSPMMC;
		public string SL;
		public string CLZL;
		public string DWCCBH;
		public string CLPH;
		public string HPZL;
		public string CLCZRS;
		public string DW;
		public string FPRQ;
		public string HDZZ;
		public string CLS;
		public string SEDW;
		public string QNYNSE;
		public string NJNCS;
		public string YNSE;
		public string MSSE;
		public string YBTSE;
	}

	[XmlTypeAttribute(Namespace="")]
	public class CcsysBodyDataHead
	{
		public string NSRNM;
		public string NSRSBH;
		public string SWGLM;
		public string JJLX;
		public string ZCLX;
		public string DZ;
		public string DH;
		public string LXR;
		public string KHYH;
		public string KHZH;
		public string ZGBM;
		public string CWFZR;
		public string TBR;
	}

	[XmlTypeAttribute(Namespace="")]
	public class CcsysBody
	{
		[XmlElementAttribute("DataHead")]
		public CcsysBodyDataHead DataHead;

		/// <summary>
		/// Each array element is written as a `Row` element inside a `DataRows` wrapper. Null
		/// entries in the array are left out rather than written as nil elements.
		/// </summary>
		[XmlArrayItemAttribute("Row", typeof(CcsysBodyDataRowsRow), IsNullable=false)]
		public CcsysBodyDataRowsRow[] DataRows;

		[XmlElementAttribute("DataXj")]
		public CcsysBodyDataXj DataXj;
	}
}
