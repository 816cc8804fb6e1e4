/*
 * Defines plain data classes for System.Xml.Serialization: a root holding a header, a body and a
 * CASign value, where the body carries two sections that each pair a header with a list of rows.
 * Every leaf value is a string, so no number or date parsing happens during serialization.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.FB841
{
    public class Kjbb
    {
        public Head Head;
        public Body Body;
        public Bravotix.Qyd.Data.CASign CASign;
    }

    public class Head
    {
        public String NSRSBH;
        public String NSRMC;
        public String SBBDM;
        public String SBBMC;
        public String SBBLX;
        public String SBNY;
        public String SSQS;
        public String SSQZ;
        public String SBRQ;
        public String ZSXMDM;
        public String ZSXMMC;
        public String SE;
    }

    public class Body
    {
        public ZcfzbBody ZCFZB;
        public LrbBody LRB;
    }

    public class ZcfzbBody
    {
        public ZcfzbHead ZcfzbHead;
        
        /// <summary>
        /// XmlElement makes each row a repeated ZcfzbRow element directly inside this section, with
        /// no wrapping array element and no namespace prefix.
        /// </summary>
        [XmlElement("ZcfzbRow", Form = XmlSchemaForm.Unqualified)]
        public ZcfzbRow[] ZcfzbRow { get; set; }
    }

    public class ZcfzbHead
    {
        public String FBDM;
        public String NSRNM;
        public String NSRSBH;
        public String BZDW;
        public String BZRQ;
    }

    public class ZcfzbRow
    {
        public String XMMC;
        public String HC;
        public String NCS;
        public String NMS;
    }

    public class LrbBody
    {
        public LrbHead LrbHead;
        /// <summary>
        /// Same flat, unqualified row layout as ZcfzbRow; a null array writes no LrbRow elements.
        /// </summary>
        [XmlElement("LrbRow", Form = XmlSchemaForm.Unqualified)]
        public LrbRow[] LrbRow { get; set; }
    }

    public class LrbHead
    {
        public String FBDM;
        public String NSRNM;
        public String NSRSBH;
        public String BZDW;
        public String BZRQ;
    }

    public class LrbRow
    {
        public String HC;
        public String XMMC;
        public String BYS;
        public String BNLJS;
    }
}
