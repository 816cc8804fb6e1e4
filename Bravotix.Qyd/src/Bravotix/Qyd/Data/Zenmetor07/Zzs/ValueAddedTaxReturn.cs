/*
 * Maps a value-added tax return to XML with root element ZZS. The root gathers a header, an FJ
 * block, a QDMX set of lists and five table bodies; each body pairs a data head with a DataRows
 * array whose items get their own element name, such as NssbbRow or XsmxRow, and each of those
 * five bodies carries its own CASign beside the root's. TypeQDMX holds paired lists, each code
 * appearing once plain and once with a JB suffix. XmlSerializer maps every public field to an
 * element, in declaration order, with null fields left out.
 */
using System.Xml.Serialization;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Data.Zenmetor07.Zzs
{
    /// <summary>
    /// 增值税，申报表结构
    /// </summary>
    [XmlRoot("ZZS")]
    public class ZZS
    {
        /// <summary>
        /// Declaration order fixes element order under ZZS: Head, FJ, QDMX, NSSBB, XSMX, JXSEMX,
        /// GDZCJXSEDK, LLJGSBMX, then CASign.
        /// </summary>
        public TypeHead Head;
        public TypeFj FJ;
        /// <summary>
        /// When this field is set but every list in it is null, it is still written, as an empty
        /// QDMX element.
        /// </summary>
        public TypeQDMX QDMX;

        /// <summary>
        /// 表体结构，申报表
        /// </summary>
        public TypeNssbbBody NSSBB;

        /// <summary>
        /// 表体结构，销售明细
        /// </summary>
        public TypeXsmxBody XSMX;

        /// <summary>
        /// 表体结构，附表4 税额调整
        /// </summary>
        public TypeJxsemxBody JXSEMX;

        /// <summary>
        /// 固定资产抵扣
        /// </summary>
        public TypeFB003Body GDZCJXSEDK;

        /// <summary>
        /// 零售机构明细
        /// </summary>
        public TypeFB014Body LLJGSBMX;

        /// <summary>
        /// The root's own CASign, separate from the CASign field inside each body.
        /// </summary>
        public CASign CASign;


    }

    #region 申报表头的结构


    /// <summary>
    /// 申报表头
    /// </summary>
    public class TypeHead
    {
        /// <summary>
        /// Same twelve fields and order as ZenmetorHead and the other return heads; as a separate
        /// type, a change here does not carry over to them.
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
    #endregion

    /// <summary>
    /// 存货报送
    /// </summary>
    public class TypeCpyMx
    {
        /// <summary>
        /// Element order in each CpyRow follows this declaration order, so reordering fields
        /// reorders the XML even though the element names stay the same.
        /// </summary>
        public string XH;            //序号
        public string YPXH;          //样品代码
        public string QCKCSL_ZG;     //期初数量_征管方式
        public string QCKCSL_DC;     //期初数量_单册
        public string QCKCJE_ZG;     //期初金额_征管方式
        public string QCKCJE_DC;     //期初金额_单冊

        public string BQRKSL_ZG;     //本期入库数量_征管方式
        public string BQRKSL_DC;     //本期入库数量_单冊
        public string BQRKJE_ZG;     //本期入库金额_征管方式
        public string BQRKJE_DC;     //本期入库金额_单冊
        public string BQCKYSSL;      //本期出库应税数量_单冊
        public string BQCKYSJE;      //本期出库应税金额_征管方式
        public string BQCKFYSSL_ZY;  //本期出库非应税数量_征管方式
        public string BQCKFYSSL_DC;  //本期出库非应税数量_单冊
        public string BQCKFYSJE_ZY;  //本期出库非应税金额_征管方式
        public string BQCKFYSJE_DC;  //本期出库非应税金额_单冊

        public string QMKCSL_ZG;   //期末库存数量_征管方式
        public string QMKCSL_DC;    //期末库存数量_单冊
        public string QMKCJE_ZG;   //期末库存金额_征管方式
        public string QMKCJE_DC;    //期末库存金额_单冊
    }

    /// <summary>
    /// 存销报送  //附表表头
    /// </summary>
    public class TypeCpyHead
    {
        public string FBDM;      //附表代码＋A(纳税人接收)FB013
        public string NSRMC;     //纳税人名称
        public string SKSSQ;     //所属年月
    }

    /// <summary>
    /// Rows are written as CpyRow elements inside a DataRows wrapper; a null DataRows array leaves
    /// the wrapper out, while an empty array writes an empty wrapper.
    /// </summary>
    public class TypeCpyBody
    {
        /// <summary>
        /// Same head-plus-rows shape as the other bodies, but with no CASign field.
        /// </summary>
        public TypeCpyHead DataHead;

        [XmlArrayItem("CpyRow", IsNullable = false)]
        public TypeCpyMx[] DataRows;

    }

    #region 税额调整表的结构


    /// <summary>
    /// 税额调整表--Body定义
    /// </summary>
    public class TypeJxsemxMx
    {
        /// <summary>
        /// One adjustment line; all four values are strings, so amounts keep whatever formatting
        /// they were given.
        /// </summary>
        public string XH;
        public string JXFS;
        public string JXJE;
        public string JXSE;
    }

    /// <summary>
    /// 附表表头
    /// </summary>
    public class TypeJxsemxHead
    {
        /// <summary>
        /// Same four fields as FBDataHead, kept as a separate type.
        /// </summary>
        public string FBDM;
        public string SKSSQ;
        public string TBRQ;
        public string NSRMC;
    }
    /// <summary>
    /// Adjustment table body, written as the JXSEMX element of the return, with its rows as
    /// JxsemxRow elements under DataRows.
    /// </summary>
    public class TypeJxsemxBody
    {
        public TypeJxsemxHead DataHead;

        [XmlArrayItem("JxsemxRow", IsNullable = false)]
        public TypeJxsemxMx[] DataRows;
        /// <summary>
        /// Each of the five table bodies ends with its own CASign, so that element is written after
        /// the body's rows.
        /// </summary>
        public CASign CASign;
    }
    #endregion

    #region 单位固定资产进项税额抵扣情况表(FB003)
    /// <summary>
    /// 固定资产--申报表头
    /// </summary>
    public class TypeFB003Row
    {
        public string XH;                           //行次
        public string DQSBDKGDZCJXSE;               //当期申报抵扣固定资产进项税额
        public string DQSBDKGDZCJXSELJ;             //本年累计抵扣固定资产进项税额
    }

    /// <summary>
    /// 附表表头
    /// </summary>
    public class TypeFB003Head
    {
        /// <summary>
        /// Same four fields as FBDataHead, TypeJxsemxHead, TypeFB014Head and TypeXsmxHead, each
        /// declared as its own type.
        /// </summary>
        public string FBDM;
        public string SKSSQ;
        public string TBRQ;
        public string NSRMC;

    }

    /// <summary>
    /// 固定资产加上印章签名
    /// </summary>
    public class TypeFB003Body
    {
        /// <summary>
        /// Written as the GDZCJXSEDK element of the return, with GdzcsedkRow items under DataRows.
        /// </summary>
        public TypeFB003Head DataHead;

        [XmlArrayItem("GdzcsedkRow", IsNullable = false)]
        public TypeFB003Row[] DataRows;
        public CASign CASign;
    }
    #endregion

    #region 零售机构申报表
    /// <summary>
    /// 零售申报表--申报表头
    /// </summary>
    public class TypeFB014Body
    {
        /// <summary>
        /// Written as the LLJGSBMX element; its head type is declared after the body, which has no
        /// effect on the XML.
        /// </summary>
        public TypeFB014Head DataHead;

        [XmlArrayItem("LljgsbRow", IsNullable = false)]
        public TypeFB014Row[] DataRows;
        public CASign CASign;
    }
    #endregion
    #region 零售明细
    /// <summary>
    /// 附表表头
    /// </summary>
    public class TypeFB014Head
    {
        /// <summary>
        /// Same four fields as TypeFB003Head, repeated as a separate type.
        /// </summary>
        public string FBDM;
        public string SKSSQ;
        public string TBRQ;
        public string NSRMC;

    }

    /// <summary>
    /// 零售--申报明细
    /// </summary>
    public class TypeFB014Row
    {
        public string XH;                           //行次
        public string MSZMBH;                       //免税证明编号
        public string FPHM;                         //发票号码
        public string CKBGDHM;                      //出口报关单号码
        public string MSJE;                         //免税金额
        public string BZDM;                         //币种代码
        public string BZMC;                         //币种名称
        public string HL;                           //汇率
        public string SBMSJE;                       //申报免税金额（元）
        public string TXRQ;                         //填息日期
        public string BZ;                           //备注
    }
    #endregion

    /// <summary>
    /// 销售额明细--Body定义
    /// </summary>
    public class TypeXsmxMx
    {
        /// <summary>
        /// One sales line, written as an XsmxRow; the values are strings and no totals are computed
        /// from them here.
        /// </summary>
        public string XH;
        public string ZSPMDM;
        public string ZSPMMC;
        public string SL;
        public string ZZSFP;
        public string PTFP;
        public string QTPTFP;
        public string WKJFP;
        public string XJ;
        public string NSTZ;
        public string YQND;
        public string HJ;
    }

    /// <summary>
    /// 附表表头
    /// </summary>
    public class TypeXsmxHead
    {
        public string FBDM;
        public string SKSSQ;
        public string TBRQ;
        public string NSRMC;
    }
    /// <summary>
    /// The XSMX element of the return: a head, XsmxRow items under DataRows, and a CASign.
    /// </summary>
    public class TypeXsmxBody
    {
        public TypeXsmxHead DataHead;

        [XmlArrayItem("XsmxRow", IsNullable = false)]
        public TypeXsmxMx[] DataRows;
        public CASign CASign;
    }
    /// <summary>
    /// 增值税购销存表
    /// </summary>
    public class TypeFbCpy
    {
        public string FBMC; //存货报送表名称
        public string SSNY; //所属年月
        public string JLS; //记录数
        public string PATH; //文件描路径

    }

    /// <summary>
    /// 增值税纳税申报表
    /// </summary>
    public class TypeNssbbMx
    {
        /// <summary>
        /// Declaration order is the element order within each NssbbRow, and deserialization matches
        /// elements by these names, so renaming a field changes the XML it reads and writes.
        /// </summary>
        public string XH;
        public string ZSHWJLWXSE;
        public string YSHWXSE;
        public string YSLWXSE;
        public string ZSHW_JCTZ;
        public string JYZSXXE;
        public string JYZSXXE_JCTZ;
        public string MDTCKHWXSE;
        public string MSHWJLWXSE;
        public string MSHWXSE;
        public string MSLWXSE;
        public string XXSE;
        public string JXSE;
        public string SQLDSE;
        public string JXSEZC;
        public string MDTHWYTSE;
        public string NSJCYBJSE;
        public string YDKSEHJ;
        public string SJDKSE;
        public string YNSE;
        public string QMLDSE;
        public string JYZSYNSE;
        public string JYZSYBT_JCTZ;
        public string YNSEJZE;
        public string YNSEHJ;
        public string QCWJSE;
        public string SSCKTSE;
        public string BQYJSE;
        public string YJSE;
        public string CKZYYJSE;
        public string BQJNSQYNSE;
        public string BQJNQJSE;
        public string QMWJSE;
        public string QJSE;
        public string BQYBT;
        public string JZJTSJTSE;
        public string QCWJCBSE;
        public string BQRKCBSE;
        public string QMWJCBSE;
    }
    /// <summary>
    /// 申报表表头
    /// </summary>
    public class TypeNssbbHead
    {
        public string NSRSBH; //纳税人识别号
        public string NSRMC; //纳税人名称
        public string SBRQ; //申报日期
        public string QSRQ; //起始日期
        public string JZRQ; //截至日期
        public string TBRQ; //填表日期
        public string HY; //行业
        public string DJLX; //登记类型
        public string KHYH; //开户银行
        public string YHZH; //银行账号
        public string FRXM; //法人姓名
        public string ZCDZ; //注册地址
        public string YYDZ; //营业地址
        public string LXDH; //联系电话
        public string SQR; //申请人
        public string SMR; //声明人
        public string ZZSNSLX; //增值税纳税人类型（一般纳税人，小规模纳税人)
        public string ZZSNSLXMC; //增值税纳税人类型名称
        public string NSRNM; //纳税人内码
    }

    /// <summary>
    /// 增值税纳税申报表定义
    /// </summary>
    public class TypeNssbbBody
    {
        /// <summary>
        /// The NSSBB element of the return, with rows as NssbbRow entries under DataRows.
        /// </summary>
        public TypeNssbbHead DataHead;

        [XmlArrayItem("NssbbRow", IsNullable = false)]
        public TypeNssbbMx[] DataRows;
        public CASign CASign;
    }

    /// <summary>
    /// 清单
    /// </summary>
    public class TypeQDMX
    {
        /// <summary>
        /// Each list has its own wrapper element and item element; QD002 and QD002JB both use
        /// QD002Rows items, so only the wrapper tells a plain row from a JB row.
        /// </summary>
        [XmlArray("QD002", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD002Rows", IsNullable = false)]
        public QDMXPB002ROWS[] PB002;

        /// <summary>
        /// XmlArrayItem and XmlArray may appear in either order; the wrapper is still QD002JB.
        /// </summary>
        [XmlArrayItem("QD002Rows", IsNullable = false)]
        [XmlArray("QD002JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB002ROWS[] PB002JB;

        [XmlArray("QD003", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD003Rows", IsNullable = false)]
        public QDMXPB003ROWS[] PB003;

        [XmlArray("QD003JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD003Rows", IsNullable = false)]
        public QDMXPB003ROWS[] PB003JB;

        [XmlArrayItem("QD004Rows", IsNullable = false)]
        [XmlArray("QD004", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB004ROWS[] PB004;

        [XmlArray("QD004JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD004Rows", IsNullable = false)]
        public QDMXPB004ROWS[] PB004JB;

        [XmlArrayItem("QD011Rows", IsNullable = false)]
        [XmlArray("QD011", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB011ROWS[] PB011;

        [XmlArray("QD011JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD011Rows", IsNullable = false)]
        public QDMXPB011ROWS[] PB011JB;

        [XmlArrayItem("QD012Rows", IsNullable = false)]
        [XmlArray("QD012", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB012ROWS[] PB012;

        [XmlArrayItem("QD012Rows", IsNullable = false)]
        [XmlArray("QD012JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB012ROWS[] PB012JB;

        [XmlArrayItem("QD013Rows", IsNullable = false)]
        [XmlArray("QD013", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB013ROWS[] PB013;

        [XmlArrayItem("QD013Rows", IsNullable = false)]
        [XmlArray("QD013JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QDMXPB013ROWS[] PB013JB;

        /// <summary>
        /// QD015 and QD015JB reuse the QD011 row type, so they carry the same child elements as
        /// QD011 under a different wrapper and item name.
        /// </summary>
        [XmlArray("QD015", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD015Rows", IsNullable = false)]
        public QDMXPB011ROWS[] PB015;

        [XmlArray("QD015JB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("QD015Rows", IsNullable = false)]
        public QDMXPB011ROWS[] PB015JB;
    }


    #region 清单下的各节点定义

    /// <summary>
    /// 清单下的 QD004
    /// </summary>
    public class QDMXPB004ROWS
    {
        /// <summary>
        /// Form = Unqualified writes each child element without a namespace prefix; since the ZZS
        /// root has no namespace, the element names come out plain.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TFRQ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JKKADM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JKKAMC;

        /// <summary>
        /// SE is the only amount field in a QD004 row, kept as a string like the rest.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// 清单下的 QD003
    /// </summary>
    public class QDMXPB003ROWS
    {
        /// <summary>
        /// QD003 rows add FPDM, KPRQ, XSFSWSBH, XSFSWJG, FPJE and YXDKSE to the XH, BZ and FPHM
        /// fields that QD004 rows also have.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPDM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPRQ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSFSWSBH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSFSWJG;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPJE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YXDKSE;
    }

    #endregion
}
