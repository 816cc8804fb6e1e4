/*
 * Defines a tree of plain classes shaped for XmlSerializer: Kjbb is the root holding Head, Body
 * and a CASign, and Body holds two sections, each with its own header and repeated rows. The types
 * hold no logic, and every leaf is a string, so any conversion of values happens outside them.
 */
namespace Bravotix.Qyd.Sbxm07.FB671
{
    using System.Xml.Serialization;
    using System.Xml.Schema;

    public class Kjbb
    {
        /// <summary>
        /// Public fields without attributes become child elements named after the field, and a null
        /// field is left out of the output.
        /// </summary>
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
        /// The array has no wrapper element: each item is written as a repeated ZcfzbRow element
        /// directly inside its parent, with no namespace qualification.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZcfzbRow", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// <summary>
        /// Elements are written in field order, so reordering fields changes the XML.
        /// </summary>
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
        /// The array is flattened in the same way as ZcfzbRow, so each LrbRow is a direct sibling
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LrbRow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// <summary>
        /// HC comes before XMMC here, the reverse of ZcfzbRow, so the two row types write these
        /// elements in different orders.
        /// </summary>
        public string HC;

        public string XMMC;

        public string BYS;

        public string BNLJS;
    }
}
