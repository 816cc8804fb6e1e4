/*
 * Defines the body of an XML return as plain classes for XmlSerializer: TypeBody holds a DataHead
 * of header strings and a DataRows wrapper that carries one TypeWzsdsNdLine. Every value is a
 * public string field, so each maps to a child element of the same name. Null fields are left out
 * when writing, and figures pass through as text with no numeric parsing or checking. No root
 * attribute or read/write method appears here, so the enclosing document type sets the element
 * names above Body.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.WzsdsNd
{
    public class TypeWzsdsNdLine
    {
        /// <summary>
        /// Line fields mostly come in ZZ_ and SB_ pairs with matching suffixes. Values are stored
        /// exactly as read, so any number format, such as decimal places, is set by whoever fills
        /// them.
        /// </summary>
        public string XH;
        public string ZSPMDM;
        public string ZSPMDM_DF;
        public string ZZ_ZYYWSR;
        public string SB_ZYYWSR;
        public string ZZ_ZYYWCB;
        public string SB_ZYYWCB;
        public string ZZ_ZYYWSJ;
        public string SB_SYYWSJ;
        public string ZZ_YYFY;
        public string SB_YYFY;
        public string ZZ_GLFY;
        public string SB_GLFY;
        public string ZZ_CWFY;
        public string SB_CWFY;
        public string ZZ_ZYYWLR;
        public string SB_ZYYWLR;
        public string ZZ_QTYWLR;
        public string SB_QTYWLR;
        public string ZZ_YYWSZ;
        public string SB_YYWSZ;
        public string ZZ_QTSYJE;
        public string SB_QTSYJE;
        public string ZZ_LRZE;
        public string SB_LRZE;
        public string ZZ_QTYSXMTZ;
        public string SB_QTYSXMTZ;
        public string SB_DBYQNDKS;
        public string SB_YNSSDE;
        public string SB_JSKFFSQKC;
        public string SB_SJYNSSDE;
        public string SB_QYSL;
        public string SB_YNQYSDSE;
        public string SB_QYSJZSL;
        public string SB_SJYJQYSDSE;
        public string SB_JMQYSDSE;
        public string SB_DFSL;
        public string SB_YNDFSDSE;
        public string SB_DFSJZSL;
        public string SB_SJYJDFSDSE;
        public string SB_JMDFSDSE;
        public string SB_SJYJSDSE;
        public string SB_JWYBSDSE;
        public string SB_JNSJYNSDSE;
        public string SB_ZCXDMSDSE;
        public string SB_KCDMSJSE;
        public string SB_QNYJSE;
        public string SB_WGSEKC;
        public string SB_YBSDSE;
        public string SB_YQNDSYYBQY;
        public string SB_YQNDSSYBDF;
        public string SB_QNSJYBHJ;
        public string SB_SJYBTQYSE;
        public string SB_SJYBTDFSE;
    }

    public class TypeWzsdsNdRows
    {
        /// <summary>
        /// This is a single field rather than an array, so DataRows holds one Row element, whereas
        /// the Xfs, Yys and Zhsbb bodies use arrays of Row.
        /// </summary>
        public TypeWzsdsNdLine Row;
    }

    public class TypeWzsdsNdHead
    {
        public string NSRNM;
        public string SWGLM;
        public string JJLX;
        public string ZCLX;
        public string DZ;
        public string KHYH;
        public string KHZH;
        public string DH;
        public string YZBM;
        public string GAT;
        public string KSHLND;
        public string KSSCJYRQ;
        public string TBR;
        public string DLSBR;
        public string CWFZR;
    }

    public class TypeBody
    {
        public TypeWzsdsNdHead DataHead;

        public TypeWzsdsNdRows DataRows;
    }
}
