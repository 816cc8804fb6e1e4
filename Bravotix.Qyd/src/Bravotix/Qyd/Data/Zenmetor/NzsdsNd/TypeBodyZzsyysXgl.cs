/*
 * XmlSerializer maps these plain data classes to and from XML. TypeBody nests one TypeNzsdsNdHead
 * and two row arrays, while TypeHead stands alone with the same twelve fields as YysHead. Every
 * leaf value is a string, so codes, amounts and dates pass through unparsed.
 */
namespace Bravotix.Qyd.Data.Zenmetor.NzsdsNd {
    using System.Xml.Serialization;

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

    public class TypeBczlLine {

        public string XH;

        public string SBS;

    }

    public class TypeNzsdsNdLine {

        public string XH;

        public string SBS;

        public string SHS;

    }

    public class TypeNzsdsNdHead {
        public string NSRNM;

        public string ZCLX;

        public string HY;

        public string DZ;

        public string KHYH;

        public string KHZH;

        public string DH;

        public string TBR;

        public string JBR;

        public string ZSPMDM;
    }

    public class TypeBody {
        public TypeNzsdsNdHead DataHead;
        /// <summary>
        /// DataRows holds Row children and Bczl holds BczlRow children. A missing wrapper element
        /// leaves its array null, and an empty one gives a zero-length array.
        /// </summary>
        [XmlArrayItem("Row", IsNullable = false)]
        public TypeNzsdsNdLine[] DataRows;
        [XmlArrayItem("BczlRow", IsNullable = false)]
        public TypeBczlLine[] Bczl;
    }
}
