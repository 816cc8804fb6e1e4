/*
 * Plain data classes shaped for XmlSerializer: a Kjbb root holds a Head, a Body and a CASign, and
 * the Body nests two sections, each a header plus an array of rows. Every value is a public string
 * field, so serialization writes and reads the text as given, with no number or date parsing.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.FB811
{
    public class Kjbb
    {
        public Head Head;
        public Body Body;
        public Bravotix.Qyd.Data.CASign CASign;
    }

    public class Head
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
        public ZcfzbBody ZCFZB;
        public LrbBody LRB;
    }



    public class ZcfzbBody
    {
        public ZcfzbHead ZcfzbHead;

        private ZcfzbRow[] zcfzbRowField;

        /// <summary>
        /// XmlElement on the array makes each item a repeated ZcfzbRow element directly under the
        /// section, with no wrapper element, and Unqualified writes those elements without
        /// namespace qualification.
        /// </summary>
        [XmlElementAttribute("ZcfzbRow",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZcfzbRow[] ZcfzbRow
        {
            get
            {
                return this.zcfzbRowField;
            }
            set
            {
                this.zcfzbRowField = value;
            }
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
        /// This uses the same mapping as the ZcfzbRow array, giving repeated LrbRow elements with
        /// no wrapper, and a null array writes no rows.
        /// </summary>
        [XmlElementAttribute("LrbRow",Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LrbRow[] LrbRow
        {
            get
            {
                return this.lrbRowField;
            }
            set
            {
                this.lrbRowField = value;
            }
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
