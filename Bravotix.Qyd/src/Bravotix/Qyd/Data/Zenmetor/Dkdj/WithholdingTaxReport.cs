/*
 * Declares the Dkdj root with Head, Body and CASign parts, serialized the same way as the other
 * report roots. Serial overwrites the file as gb2312 without the default namespace declarations,
 * and DeSerial reads the whole file back.
 */
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Bravotix.Qyd.Data.Zenmetor.Dkdj 
{
    public class Dkdj {
        
        public TypeHead Head;
        
        public TypeBody Body;
        
        public CASign CASign;
        public void Serial(string filename)
		{
				System.IO.TextWriter txtWriter =null;
				try
				{
					System.Xml.Serialization.XmlSerializer xmlSerial = new XmlSerializer(this.GetType());					
					txtWriter = new StreamWriter(filename,false,System.Text.Encoding.GetEncoding("gb2312"));
					XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
					ns.Add("","");
					xmlSerial.Serialize(txtWriter,this,ns);
				}
				finally
				{
					if(txtWriter!=null)
						txtWriter.Close();
				}
		}
		public static void DeSerial(string filename,out Dkdj dataobject)
		{
			System.IO.FileStream stm=null;
			try
			{
				dataobject=new Dkdj();
				System.Xml.Serialization.XmlSerializer xmlSerial=new XmlSerializer(typeof(Dkdj));
				// Throws if the file is missing. The stream is closed in finally whether or not
				// parsing succeeds.
				stm = new FileStream(filename, FileMode.Open);
				dataobject=(Dkdj)xmlSerial.Deserialize(stm);
			}
			finally
			{
				if(stm!=null)
					stm.Close();
			}
		}
    }
}
