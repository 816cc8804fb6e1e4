/*
 * Defines XML-serializable classes for the CpyGxcmxb report. The root carries a Head record, a
 * Body with a DataHead, a row array and a DataXj record, and a CASign part. Serial writes the
 * graph as gb2312 XML. DeSerial hands reading to StaticLib.DeSerialize instead of using its own
 * stream code. Public string fields map to child elements of the same name, in declaration order.
 */
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor;

namespace Bravotix.Qyd.Data.Zenmetor.CpyGxcmxb 
{
    /// <summary>
    /// An empty Namespace keeps the root element unqualified, and IsNullable=false means the root
    /// has no xsi:nil form.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CpyGxcmxb 
    {
        public TypeHead Head;
        
        public TypeBody Body;
        
        /// <summary>
        /// Written as a CASign element after Body, because fields are serialized in declaration
        /// order.
        /// </summary>
        public CASign CASign;
        public void Serial(string filename)
		{
				System.IO.TextWriter txtWriter =null;
				try
				{
					System.Xml.Serialization.XmlSerializer xmlSerial = new XmlSerializer(this.GetType());					
					// Overwrites the target file and encodes it as gb2312. The empty-prefix
					// mapping below drops the default xsi and xsd declarations.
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
		public static void DeSerial(string fileName, out CpyGxcmxb dataobject)
		{
			// The as cast yields null, rather than throwing, when StaticLib.DeSerialize returns
			// something other than a CpyGxcmxb.
			dataobject = Bravotix.Qyd.Util.StaticLib.DeSerialize(fileName, typeof(CpyGxcmxb)) as CpyGxcmxb;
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
        
        public string QCKCSL_ZG;
        
        public string QCKCSL_DC;
        
        public string QCKCJE_ZG;
        
        public string QCKCJE_DC;
        
        public string BQRKSL_ZG;
        
        public string BQRKSL_DC;
        
        public string BQRKJE_ZG;
        
        public string BQRKJE_DC;
        
        public string BQCKYSSL;
        
        public string BQCKYSJE;
        
        public string BQCKFYSSL_ZY;
        
        public string BQCKFYSSL_DC;
        
        public string BQCKFYSJE_ZY;
        
        public string BQCKFYSJE_DC;
        
        public string QMKCSL_ZG;
        
        public string QMKCSL_DC;
        
        public string QMKCJE_ZG;
        
        public string QMKCJE_DC;

    }

    /// <summary>
    /// The row fields match TypeDataXj one for one, plus XH, YPXH and YPXH_MC, so rows and the
    /// subtotal share element names.
    /// </summary>
    public class TypeCpyGxcmxbMx {
        
        public string XH;
        
        public string YPXH;
        
        public string YPXH_MC;
        
        public string QCKCSL_ZG;
        
        public string QCKCSL_DC;
        
        public string QCKCJE_ZG;
        
        public string QCKCJE_DC;
        
        public string BQRKSL_ZG;
        
        public string BQRKSL_DC;
        
        public string BQRKJE_ZG;
        
        public string BQRKJE_DC;
        
        public string BQCKYSSL;
        
        public string BQCKYSJE;
        
        public string BQCKFYSSL_ZY;
        
        public string BQCKFYSSL_DC;
        
        public string BQCKFYSJE_ZY;
        
        public string BQCKFYSJE_DC;
        
        public string QMKCSL_ZG;
        
        public string QMKCSL_DC;
        
        public string QMKCJE_ZG;
        
        public string QMKCJE_DC;


    }

    public class TypeCpyGxcmxbHead {
        
        public string FBDM;
        
        public string NSRMC;
        
        public string NSRSBH;
        
        public string SKSSQ;
    }

    public class TypeBody {
        
        public TypeCpyGxcmxbHead DataHead;
        
        /// <summary>
        /// Each row is written as a Row element inside DataRows. Null entries are left out.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeCpyGxcmxbMx[] DataRows;
        
        public TypeDataXj DataXj;
    }
}
