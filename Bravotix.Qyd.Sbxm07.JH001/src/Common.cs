/*
 * Holds plain data for XmlSerializer, which turns these classes into XML and back. DeclarationForm
 * groups a HEAD, a Body and a CASign as public fields, and the serializer writes each field as a
 * child element named after it. SCHEMA nests one TAXPAYER, which holds a Records array of Record.
 * On those three classes every property is marked XmlAttribute, so its value goes into an
 * attribute of the element instead of a child element. Every value is a string, so no date, count
 * or amount is parsed or checked.
 */
using Bravotix.Qyd.Data;
using System.Xml.Serialization;
using System.Xml;
namespace Bravotix.Qyd.Sbxm07.JH001
{
    public class DeclarationForm
    {
        public HEAD Head;
        public Body Body;
        public CASign CASign;
    }

    public class HEAD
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

    public class Body
    {
        public string FILENAME;
        /// <summary>
        /// Because this is a string, any markup stored here is escaped as text when serialized and
        /// is not nested as XML elements.
        /// </summary>
        public string BODY;        
    }


    public class SCHEMA
    {
        private string name;
        [XmlAttribute("NAME")]
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }
        private string chsname;
        [XmlAttribute("CHSNAME")]
        public string CHSNAME
        {
            get { return chsname; }
            set { chsname = value; }
        }
        private string sssq;
        [XmlAttribute("SSSQ")]
        public string SSSQ
        {
            get { return sssq; }
            set { sssq = value; }
        }
        /// <summary>
        /// With no attribute, this field becomes a TAXPAYER child element of SCHEMA, and a null
        /// value is left out of the output.
        /// </summary>
        public TAXPAYER TAXPAYER;
    }

    public class TAXPAYER
    {
        private string swsbh;
        [XmlAttribute("SWSBH")]
        public string SWSBH
        {
            get { return swsbh; }
            set { swsbh = value; }
        }
        private string nsrmc;
        [XmlAttribute("NSRMC")]
        public string NSRMC
        {
            get { return nsrmc; }
            set { nsrmc = value; }
        }
        private string sbrq;
        [XmlAttribute("SBRQ")]
        public string SBRQ
        {
            get { return sbrq; }
            set { sbrq = value; }
        }
        /// <summary>
        /// This is kept as text and is not tied to Records, so nothing here keeps it equal to
        /// Records.Length.
        /// </summary>
        private string recordcount;
        [XmlAttribute("RECORDCOUNT")]
        public string RECORDCOUNT
        {
            get { return recordcount; }
            set { recordcount = value; }
        }
        private string cjlk;
        [XmlAttribute("CJLK")]
        public string CJLK
        {
            get { return cjlk; }
            set { cjlk = value; }
        }
        private string cjrdm;
        [XmlAttribute("CJRDM")]
        public string CJRDM
        {
            get { return cjrdm; }
            set { cjrdm = value; }
        }
        private string cjrmc;
        [XmlAttribute("CJRMC")]
        public string CJRMC
        {
            get { return cjrmc; }
            set { cjrmc = value; }
        }
        /// <summary>
        /// By default the serializer wraps the array in a Records element with one Record child per
        /// item. A null array is omitted, while an empty array gives an empty Records element.
        /// </summary>
        public Record[] Records;
    }

    
    /// <summary>
    /// Each of the six values is written as an attribute of its Record element, and a null property
    /// is left out instead of being written as empty.
    /// </summary>
    public class Record
    {
        private string fphm;
        [XmlAttribute("FPHM")]
        public string FPHM
        {
            get { return fphm; }
            set { fphm = value; }
        }
        private string tfrq;
        [XmlAttribute("TFRQ")]
        public string TFRQ
        {
            get { return tfrq; }
            set { tfrq = value; }
        }
        private string se;
        [XmlAttribute("SE")]
        public string SE
        {
            get { return se; }
            set { se = value; }
        }
        private string jkkamc;
        [XmlAttribute("JKKAMC")]
        public string JKKAMC
        {
            get { return jkkamc; }
            set { jkkamc = value; }
        }
        private string jkkadm;
        [XmlAttribute("JKKADM")]
        public string JKKADM
        {
            get { return jkkadm; }
            set { jkkadm = value; }
        }
        private string bz;
        [XmlAttribute("BZ")]
        public string BZ
        {
            get { return bz; }
            set { bz = value; }
        }
    }
}
