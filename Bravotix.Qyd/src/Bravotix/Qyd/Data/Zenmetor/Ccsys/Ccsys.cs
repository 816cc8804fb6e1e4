/*
 * Defines XML-serializable classes for one report. Ccsys is the root, with a Head record and a
 * Body that holds a DataHead record, a DataRows array and a DataXj record. Serial writes the
 * object graph to a file and DeSerial reads one back, and each public string field becomes a child
 * element named after the field. The names TypeHead, TypeBody and TypeDataXj recur in sibling
 * namespaces with different members, so the namespace decides which class is meant.
 */
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.Ccsys
{
    public class Ccsys {
        
        public TypeHead Head;
        
        public TypeBody Body;
		public void Serial(string filename)
		{
				System.IO.TextWriter txtWriter =null;
				try
				{
					System.Xml.Serialization.XmlSerializer xmlSerial = new XmlSerializer(this.GetType());					
					// Overwrites any existing file, since append is false, and encodes the text as
					// gb2312. The XML declaration written through this writer names that encoding.
					txtWriter = new StreamWriter(filename,false,System.Text.Encoding.GetEncoding("gb2312"));
					XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
					// Mapping the empty prefix to the empty namespace stops the serializer from
					// adding the default xsi and xsd declarations to the root.
					ns.Add("","");
					xmlSerial.Serialize(txtWriter,this,ns);
				}
				finally
				{
					if(txtWriter!=null)
						txtWriter.Close();
				}
		}
		public static void DeSerial(string filename,out Ccsys dataobject)
		{
			System.IO.FileStream stm=null;
			try
			{
				dataobject=new Ccsys();
				System.Xml.Serialization.XmlSerializer xmlSerial=new XmlSerializer(typeof(Ccsys));
				// FileMode.Open throws if the file does not exist. A parse failure also
				// propagates, after the stream is closed.
				stm = new FileStream(filename, FileMode.Open);
				dataobject=(Ccsys)xmlSerial.Deserialize(stm);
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
        
        public string YNSE;

    }

    public class TypeCcsysZspm {
        
        public string XH;
        
        public string ZSPMDM;
        
        public string ZSPMMC;
        
        public string SL;
        
        public string CLZL;
        
        public string DWCCBH;
        
        public string CLPH;
        
        public string FPRQ;
        
        public string HDZZ;
        
        public string CLS;
        
        public string SEDW;
        
        public string YNSE;

    }

    public class TypeCcsysHead {
        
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

    public class TypeBody {
        
        public TypeCcsysHead DataHead;
        
        /// <summary>
        /// Rows are written inside a DataRows element, one Row element per entry. Null entries are
        /// left out rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCcsysZspm[] DataRows;
        
        public TypeDataXj DataXj;
    }
}
