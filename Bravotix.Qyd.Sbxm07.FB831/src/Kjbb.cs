/*
 * Plain classes shaped for XmlSerializer: a Kjbb document holds a Head, a Body and a CASign, and
 * the Body holds two tables, each made of a header object and an array of row objects. Public
 * fields become child elements named exactly as the fields. Nothing here validates or computes
 * values.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.FB831
{
    public class Kjbb
    {
        public Head Head;
        public Body Body;
        public Bravotix.Qyd.Data.CASign CASign;
    }

    public class Head
    {
        /// <summary>
        /// Every Head field is a string, so values such as amounts and dates are written and read
        /// as raw text with no format conversion.
        /// </summary>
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
        public ZcfzbBody ZCFZB;
        public LrbBody LRB;
    }

    public class ZcfzbBody
    {
        public ZcfzbHead ZcfzbHead;
        private ZcfzbRow[] zcfzbRowField;

        /// <summary>
        /// The XmlElement attribute writes each row as a repeated ZcfzbRow element directly under
        /// the body, with no wrapper element and no namespace qualification.
        /// </summary>
        [XmlElement("ZcfzbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZcfzbRow[] ZcfzbRow
        {
            get { return zcfzbRowField; }
            set { zcfzbRowField = value; }
        }
    }

    public class ZcfzbHead
    {
        public string FBDM;
        public string NSRNM;
        public string NSRSBH;
        public string BZDW;
        public string BZRQ;
    }

    public class ZcfzbRow
    {
        public string XMMC;
        public string HC;
        public string NCS;
        public string NMS;
    }

    public class LrbBody
    {
        public LrbHead LrbHead;
        private LrbRow[] lrbRowField;

        /// <summary>
        /// Same flat, unqualified layout as ZcfzbRow, using repeated LrbRow elements.
        /// </summary>
        [XmlElement("LrbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LrbRow[] LrbRow
        {
            get { return lrbRowField; }
            set { lrbRowField = value; }
        }
    }

    public class LrbHead
    {
        public string FBDM;
        public string NSRNM;
        public string NSRSBH;
        public string BZDW;
        public string BZRQ;
    }

    public class LrbRow
    {
        public string HC;
        public string XMMC;
        public string BYS;
        public string BNLJS;
    }
}
