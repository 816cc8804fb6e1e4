/*
 * Defines XML-serializable classes for the CityTaxReport document. The root has a Head record and
 * a Body holding a TypeCjsHead, a row array and a DataXj record. Serial writes the graph to a file
 * and DeSerial reads it back, and every public string field maps to a child element of the same
 * name. TypeHead, TypeBody and TypeDataXj here are separate classes from the same-named ones in
 * sibling namespaces.
 */
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.Cjs
{
    public class CityTaxReport {
        
        public TypeHead Head;
        
        public TypeBody Body;
        public void Serial(string filename)
		{
				System.IO.TextWriter txtWriter =null;
				try
				{
					System.Xml.Serialization.XmlSerializer xmlSerial = new XmlSerializer(this.GetType());					
					// Replaces any existing file and writes gb2312 text, and the XML declaration
					// names that encoding.
					txtWriter = new StreamWriter(filename,false,System.Text.Encoding.GetEncoding("gb2312"));
					XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
					// Suppresses the default xsi and xsd namespace declarations on the root.
					ns.Add("","");
					xmlSerial.Serialize(txtWriter,this,ns);
				}
				finally
				{
					if(txtWriter!=null)
						txtWriter.Close();
				}
		}
		public static void DeSerial(string filename,out CityTaxReport dataobject)
		{
			System.IO.FileStream stm=null;
			try
			{
				dataobject=new CityTaxReport();
				System.Xml.Serialization.XmlSerializer xmlSerial=new XmlSerializer(typeof(CityTaxReport));
				// Throws if the file is missing. Parse errors propagate after the finally block
				// closes the stream.
				stm = new FileStream(filename, FileMode.Open);
				dataobject=(CityTaxReport)xmlSerial.Deserialize(stm);
			}
			finally
			{
				if(stm!=null)
					stm.Close();
			}
		}
    }

    public class TypeHead {
        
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

    public class TypeDataXj {
        
        public string ZZS;
        
        public string YYS;
        
        public string XFS;
        
        public string ZFE;

    }

    /// <summary>
    /// Each row holds three parallel groups, ZZS, YYS and XFS, each with SE, DZSL and DZSE strings,
    /// plus ZFE, JZL and FE. All values stay text, and nothing in this file calculates with them.
    /// </summary>
    public class TypeCjsZspm {
        
        public string XH;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string ZZSSE;
        
        public string ZZSDZSL;
        
        public string ZZSDZSE;
        
        public string YYSSE;
        
        public string YYSDZSL;
        
        public string YYSDZSE;
        
        public string XFSSE;
        
        public string XFSDZSL;
        
        public string XFSDZSE;
        
        public string ZFE;
        
        public string JZL;
        
        public string FE;
    }

    public class TypeCjsHead {
        
        public string NSRNM;
        
        public string NSRSBH;
        
        public string SWGLM;
        
        public string JJLX;
        
        public string ZCLX;
        
        public string DZ;
        
        public string KHYH;
        
        public string KHZH;
        
        public string CWFZR;
    }

    public class TypeBody {
        
        public TypeCjsHead DataHead;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCjsZspm[] DataRows;
        
        public TypeDataXj DataXj;
    }
}
