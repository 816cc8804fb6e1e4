using System.Xml.Serialization;


/// <summary>
/// 增值税纳税申报(适用于增值税一般纳税人)所对照的XML
/// </summary>
namespace Bravotix.Qyd.Data.Zenmetor.Zzs
{
    /// <summary>
    /// 增值税一般纳税人纳税申报表主体内容(HTML格式)
    /// 注：该模板中包含附件以及相关的必要表单文件
    /// </summary>
    #region 增值税一般纳税人纳税申报表主体内容
    [XmlRoot("ZZS")]
    public class ZZS
    {
        /// <summary>
        /// The root element is ZZS, set by XmlRoot. Children appear in the order Head, FJ, QDMX,
        /// NSSBB, XSMX, JXSEMX. Reading also matches them by these names, so renaming a field
        /// breaks files in both directions.
        /// </summary>
        public TypeHead Head;
        public TypeFj FJ;
        /// <summary>
        /// QDMX holds the PB012 and PB013 detail lists. FJ holds attachment entries under the same
        /// PB012 and PB013 names but at a different parent, so the two do not clash.
        /// </summary>
        public ValueAddedTaxInvoiceDetails QDMX;
        public TypeNssbbBody NSSBB;
        public TypeXsmxBody XSMX;
        public TypeJxsemxBody JXSEMX;
    }
    #endregion

    /// <summary>
    /// 增值税一般纳税人纳税申报表主表表头内容类，在该数据结构中，字段的含义如下：
    /// </summary>
    #region 增值税一般纳税人纳税申报表主表表头内容类
    public class TypeHead
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

        /// <summary>
        /// 申报表代码
        /// </summary>
        public string SBBDM;

        /// <summary>
        /// 申报表名称
        /// </summary>
        public string SBBMC;

        /// <summary>
        /// 申报表类型
        /// </summary>
        public string SBBLX;

        /// <summary>
        /// 申报年月
        /// </summary>
        public string SBNY;

        /// <summary>
        /// 税款所属起始时间
        /// </summary>
        public string SSQS;

        /// <summary>
        /// 税款所属终止时间
        /// </summary>
        public string SSQZ;

        /// <summary>
        /// 申报日期
        /// </summary>
        public string SBRQ;
        
        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string ZSXMDM;

        /// <summary>
        /// 征收项目名称
        /// </summary>
        public string ZSXMMC;

        /// <summary>
        /// 税额
        /// </summary>
        public string SE;
    }
    #endregion

    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// 一般申报不报送的不用录入内容
    /// </summary>
    #region 附表报送内容
    public class TypeFbCpy
    { 
        /// <summary>
        /// 附表名称
        /// </summary>
        public string FBMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 记录数
        /// </summary>
        public string JLS;

        /// <summary>
        /// 表格路径
        /// </summary>
        public string PATH;
    }
    #endregion

    /// <summary>
    /// 进销数量差异的类，在该数据结构中，字段的含义如下：
    /// </summary>
    #region 进销数量差异的类
    public class TypeCpyMx
    { 
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 产品品名
        /// </summary>
        public string YPXH;

        /// <summary>
        /// 期初库存数量增
        /// </summary>
        public string QCKCSL_ZG;

        /// <summary>
        /// 期初库存数量贷
        /// </summary>
        public string QCKCSL_DC;

        /// <summary>
        /// 期初库存余额增
        /// </summary>
        public string QCKCJE_ZG;

        /// <summary>
        /// 期初库存余额减
        /// </summary>
        public string QCKCJE_DC;

        /// <summary>
        /// 本期入库数量增
        /// </summary>
        public string BQRKSL_ZG;

        /// <summary>
        /// 本期入库数量贷
        /// </summary>
        public string BQRKSL_DC;

        /// <summary>
        /// 本期入库金额增
        /// </summary>
        public string BQRKJE_ZG;

        /// <summary>
        /// 本期入库金额贷
        /// </summary>
        public string BQRKJE_DC;

        /// <summary>
        /// 本期出库应税数量
        /// </summary>
        public string BQCKYSSL;

        /// <summary>
        /// 本期出库应税金额
        /// </summary>
        public string BQCKYSJE;

        /// <summary>
        /// 本期出库非应税数量增
        /// </summary>
        public string BQCKFYSSL_ZY;

        /// <summary>
        /// 本期出库非应税数量贷
        /// </summary>
        public string BQCKFYSSL_DC;

        /// <summary>
        /// 本期出库非应税金额增
        /// </summary>
        public string BQCKFYSJE_ZY;

        /// <summary>
        /// 本期出库非应税金额贷
        /// </summary>
        public string BQCKFYSJE_DC;

        /// <summary>
        /// 期末库存数量增
        /// </summary>
        public string QMKCSL_ZG;

        /// <summary>
        /// 期末库存数量贷
        /// </summary>
        public string QMKCSL_DC;

        /// <summary>
        /// 期末库存金额增
        /// </summary>
        public string QMKCJE_ZG;

        /// <summary>
        /// 期末库存金额贷
        /// </summary>
        public string QMKCJE_DC;
    }
    #endregion

    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// </summary>
    #region 执行附表报送内容
    public class TypeCpyHead
    {
        
        /// <summary>
        /// 附表代码 FBXX
        /// </summary>
        public string FBDM;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

        /// <summary>
        /// 税款所属月份
        /// </summary>
        public string SKSSQ;

    }

    public class TypeCpyBody
    {
        /// <summary>
        /// DataHead is written before the rows.
        /// </summary>
        public TypeCpyHead DataHead;

        /// <summary>
        /// Rows are written as CpyRow elements inside a DataRows wrapper. With IsNullable false, a
        /// null array entry is skipped instead of written with xsi:nil, so the file can hold fewer
        /// rows than the array length.
        /// </summary>
        [XmlArrayItem("CpyRow", IsNullable = false)]
        public TypeCpyMx[] DataRows;

    }

    #endregion

    #region 进项税额明细
    #region 进项税额明细Mx
    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// </summary>
    public class ValueAddedTaxOutputCreditItem
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        public string JXFS;

        /// <summary>
        /// 进项金额
        /// </summary>
        public string JXJE;

        /// <summary>
        /// 进项税额
        /// </summary>
        public string JXSE;

    }
    #endregion

    #region 进项税额明细Head
    /// <summary>
    /// These are the same four header elements as TypeXsmxHead, in the order FBDM, SKSSQ, TBRQ,
    /// NSRMC.
    /// </summary>
    public class TypeJxsemxHead
    {

        /// <summary>
        /// 附表代码 FBXX
        /// </summary>
        public string FBDM;

        /// <summary>
        /// 税款所属月份
        /// </summary>
        public string SKSSQ;

        /// <summary>
        /// 填表日期
        /// </summary>
        public string TBRQ;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;

    }
    #endregion

    #region 进项税额明细Body
    /// <summary>
    /// This is the JXSEMX element of the return.
    /// </summary>
    public class TypeJxsemxBody
    {
        public TypeJxsemxHead DataHead;

        /// <summary>
        /// Each item goes out as a JxsemxRow element inside DataRows, and null entries are skipped.
        /// </summary>
        [XmlArrayItem("JxsemxRow", IsNullable = false)]
        public ValueAddedTaxOutputCreditItem[] DataRows;

    }
    #endregion
    #endregion

    #region 销售明细
    #region 销售明细Mx
    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// </summary>
    public class ValueAddedTaxSalesItem
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 货物或劳务名称代码
        /// </summary>
        public string ZSPMDM;

        /// <summary>
        /// 货物或劳务名称
        /// </summary>
        public string ZSPMMC;

        /// <summary>
        /// 税率
        /// </summary>
        public string SL;

        /// <summary>
        /// 防伪税控开具的销售额
        /// </summary>
        public string ZZSFP;

        /// <summary>
        /// 普通发票开具的销售额
        /// </summary>
        public string PTFP;

        /// <summary>
        /// 其他普通发票开具的销售额
        /// </summary>
        public string QTPTFP;

        /// <summary>
        /// 未开具发票的销售额
        /// </summary>
        public string WKJFP;

        /// <summary>
        /// 小计
        /// </summary>
        public string XJ;

        /// <summary>
        /// 纳税检查调整
        /// </summary>
        public string NSTZ;

        public string YQND;

        /// <summary>
        /// 合计
        /// </summary>
        public string HJ;
    }
    #endregion

    #region 销售明细Head
    /// <summary>
    /// This is the header of the XSMX element. Field order fixes the element order FBDM, SKSSQ,
    /// TBRQ, NSRMC.
    /// </summary>
    public class TypeXsmxHead
    {

        /// <summary>
        /// 附表代码 FBXX
        /// </summary>
        public string FBDM;

        /// <summary>
        /// 税款所属月份
        /// </summary>
        public string SKSSQ;

        /// <summary>
        /// 填表日期
        /// </summary>
        public string TBRQ;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC;
        
    }
    #endregion

    #region 销售明细Body
    /// <summary>
    /// This is the XSMX element of the return.
    /// </summary>
    public class TypeXsmxBody
    {
        public TypeXsmxHead DataHead;

        /// <summary>
        /// Each ValueAddedTaxSalesItem is written as an XsmxRow element inside DataRows, and null
        /// entries are skipped.
        /// </summary>
        [XmlArrayItem("XsmxRow", IsNullable = false)]
        public ValueAddedTaxSalesItem[] DataRows;

    }
    #endregion
    #endregion

    #region 纳税申报表报送明细

    #region 纳税申报表明细Mx
    /// <summary>
    /// 执行附表报送内容的类，在该数据结构中，字段的含义如下：
    /// </summary>
    public class TypeNssbbMx
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH;

        /// <summary>
        /// 征税货物及劳务销售额
        /// </summary>
        public string ZSHWJLWXSE;

        /// <summary>
        /// 应税货物销售额
        /// </summary>
        public string YSHWXSE;

        /// <summary>
        /// 应税劳务销售额
        /// </summary>
        public string YSLWXSE;

        /// <summary>
        /// 纳税检查调整的销售额
        /// </summary>
        public string ZSHW_JCTZ;

        /// <summary>
        /// 按简易征收办法征税的销售额
        /// </summary>
        public string JYZSXXE;

        /// <summary>
        /// 按简易征收办法征税的销售额中纳税检查调整的销售额
        /// </summary>
        public string JYZSXXE_JCTZ;

        /// <summary>
        /// 免抵退出口货物销售额
        /// </summary>
        public string MDTCKHWXSE;

        /// <summary>
        /// 免税货物及劳务销售额
        /// </summary>
        public string MSHWJLWXSE;

        /// <summary>
        /// 免税货物销售额
        /// </summary>
        public string MSHWXSE;

        /// <summary>
        /// 免税劳务销售额
        /// </summary>
        public string MSLWXSE;

        /// <summary>
        /// 销项税额
        /// </summary>
        public string XXSE;

        /// <summary>
        /// 进项税额
        /// </summary>
        public string JXSE;

        /// <summary>
        /// 上期留抵税额
        /// </summary>
        public string SQLDSE;

        /// <summary>
        /// 进项税额转出
        /// </summary>
        public string JXSEZC;

        /// <summary>
        /// 免抵退货物应退税额
        /// </summary>
        public string MDTHWYTSE;

        /// <summary>
        /// 按适用税率计算的纳税检查应补缴税额
        /// </summary>
        public string NSJCYBJSE;

        /// <summary>
        /// 应抵扣税额合计
        /// </summary>
        public string YDKSEHJ;

        /// <summary>
        /// 实际抵扣税额
        /// </summary>
        public string SJDKSE;

        /// <summary>
        /// 应纳税额
        /// </summary>
        public string YNSE;

        /// <summary>
        /// 期末留抵税额
        /// </summary>
        public string QMLDSE;

        /// <summary>
        /// 按简易征收办法计算的应纳税额
        /// </summary>
        public string JYZSYNSE;

        /// <summary>
        /// 按简易征收办法计算的纳税检查应补缴税额
        /// </summary>
        public string JYZSYBT_JCTZ;

        /// <summary>
        /// 应纳税额减征额
        /// </summary>
        public string YNSEJZE;

        /// <summary>
        /// 应纳税额
        /// </summary>
        public string YNSEHJ;

        /// <summary>
        /// 期初未缴税额
        /// </summary>
        public string QCWJSE;

        /// <summary>
        /// 实收出口退税额
        /// </summary>
        public string SSCKTSE;

        /// <summary>
        /// 本期已缴税额
        /// </summary>
        public string BQYJSE;

        /// <summary>
        /// 已缴税额
        /// </summary>
        public string YJSE;

        public string CKZYYJSE;

        /// <summary>
        /// 本期缴纳上期应纳税额
        /// </summary>
        public string BQJNSQYNSE;

        /// <summary>
        /// 本期缴纳欠缴税额
        /// </summary>
        public string BQJNQJSE;

        /// <summary>
        /// 期末未缴税额
        /// </summary>
        public string QMWJSE;

        /// <summary>
        /// 欠缴税额
        /// </summary>
        public string QJSE;

        /// <summary>
        /// 本期应补退税额
        /// </summary>
        public string BQYBT;

        /// <summary>
        /// 即征即退实际退税额
        /// </summary>
        public string JZJTSJTSE;

        /// <summary>
        /// 期初未缴查补税额
        /// </summary>
        public string QCWJCBSE;

        /// <summary>
        /// 本期入库查补税额
        /// </summary>
        public string BQRKCBSE;

        /// <summary>
        /// 期末未缴查补税额
        /// </summary>
        public string QMWJCBSE;

    }
    #endregion

    #region 纳税申报表明细Head
    /// <summary>
    /// This is the header of the NSSBB element. Dates and account fields are free strings, and no
    /// format is enforced here on SBRQ, QSRQ, JZRQ or TBRQ.
    /// </summary>
    public class TypeNssbbHead
    {

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC ;

        /// <summary>
        /// 申报日期
        /// </summary>
        public string SBRQ ;

        /// <summary>
        /// 起始日期
        /// </summary>
        public string QSRQ ;
        
        /// <summary>
        /// 截止日期
        /// </summary>
        public string JZRQ ;
        
        /// <summary>
        /// 填表日期
        /// </summary>
        public string TBRQ ;
        
        /// <summary>
        /// 行业
        /// </summary>
        public string HY;
        
        /// <summary>
        /// 登记注册类型
        /// </summary>
        public string DJLX ;
        
        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH ;
        
        /// <summary>
        /// 银行账号
        /// </summary>
        public string YHZH ;
        
        /// <summary>
        /// 法人姓名
        /// </summary>
        public string FRXM ;
        
        /// <summary>
        /// 注册地址
        /// </summary>
        public string ZCDZ ;
        
        /// <summary>
        /// 营业地址
        /// </summary>
        public string YYDZ ;
        
        /// <summary>
        /// 联系电话
        /// </summary>
        public string LXDH ;
        
        public string SQR ;
        
        public string SMR ;
        


    }
    #endregion

    #region 纳税申报表明细Body
    /// <summary>
    /// This is the NSSBB element of the return.
    /// </summary>
    public class TypeNssbbBody
    {
        public TypeNssbbHead DataHead;

        /// <summary>
        /// Each TypeNssbbMx becomes an NssbbRow element inside DataRows, and null entries are
        /// skipped.
        /// </summary>
        [XmlArrayItem("NssbbRow", IsNullable = false)]
        public TypeNssbbMx[] DataRows;

    }
    #endregion
    #endregion

    #region 附件项目
    /// <summary>
    /// 增值税纳税申报表附加资料内容类(HTML格式)
    /// </summary>
    #region 附件项目
    public class ValueAddedTaxAttachment
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 份数
        /// </summary>
        public string FS;
    
        /// <summary>
        /// 金额
        /// </summary>
        public string JE;

        /// <summary>
        /// 税额
        /// </summary>
        public string SE;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;
    }
    #endregion

    #region 进货承运流向明细表

    #region 进货承运流向明细表TypeJdclyc
    /// <summary>
    /// This is the layout used for PB008. Unlike ValueAddedTaxAttachment it has no FS, JE or SE
    /// elements, and its stock fields sit between SSNY and the repeated PATH elements.
    /// </summary>
    public class TypeJdclyc
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 期初库存
        /// </summary>
        public string QCKC;

        /// <summary>
        /// 本期累购
        /// </summary>
        public string BQLG;
      
        /// <summary>
        /// 本期库进
        /// </summary>
        public string BQKJ;
        
        /// <summary>
        /// 本期进货
        /// </summary>
        public string BQJH;
       
        /// <summary>
        /// 本期运输支付
        /// </summary>
        public string BQYSZF;
           
        /// <summary>
        /// 期末库存
        /// </summary>
        public string QMKC;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

    }
    #endregion
    #endregion

    #region 机动车进货抵扣增值税差额对比表

    #region 机动车进货抵扣增值税差额对比表ValueAddedTaxVehicleCostForm
    /// <summary>
    /// This is the layout used for PB009. JE1 to JE3 follow JE, and the repeated PATH elements come
    /// last.
    /// </summary>
    public class ValueAddedTaxVehicleCostForm
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string FJMC;

        /// <summary>
        /// 所属年月
        /// </summary>
        public string SSNY;

        /// <summary>
        /// 份数
        /// </summary>
        public string FS;

        /// <summary>
        /// 金额
        /// </summary>
        public string JE;

        /// <summary>
        /// 金额1
        /// </summary>
        public string JE1;

        /// <summary>
        /// 金额2
        /// </summary>
        public string JE2;

        /// <summary>
        /// 金额3
        /// </summary>
        public string JE3;

        /// <summary>
        /// 附加表单文件列表,可重复,多个PATH.
        /// </summary>
        [XmlElement("PATH")]
        public string[] PATH;

    }
    #endregion
    #endregion

    /// <summary>
    /// Each field name becomes the element name under FJ, so the PB and FB names must stay as
    /// written. A null entry is left out of the file entirely.
    /// </summary>
    public class TypeFj
    {

        /// <summary>
        /// PB001 to PB005, PB007 and PB010 to PB013 share the ValueAddedTaxAttachment layout. Only
        /// PB008 and PB009 use their own classes.
        /// </summary>
        public ValueAddedTaxAttachment PB001;

        public ValueAddedTaxAttachment PB002;

        public ValueAddedTaxAttachment PB003;

        public ValueAddedTaxAttachment PB004;

        public ValueAddedTaxAttachment PB005;

        public ValueAddedTaxAttachment PB007;
        
        /// <summary>
        /// 进货/承运流向明细表
        /// </summary>
        public TypeJdclyc PB008;

        /// <summary>
        /// 机动车抵扣差额对比表
        /// </summary>
        public ValueAddedTaxVehicleCostForm PB009;

        public ValueAddedTaxAttachment PB010;

        public ValueAddedTaxAttachment PB012;

        public ValueAddedTaxAttachment PB013;

        /// <summary>
        /// FB015期初留抵不足抵扣
        /// </summary>
        public TypeFbCpy FB015;

        /// <summary>
        /// FB016本期留抵不足抵扣
        /// </summary>
        public TypeFbCpy FB016;

        /// <summary>
        /// FB015_7 境外工程总承包项目合同预缴税款明细
        /// </summary>
        public TypeFbCpy FB015_7;

        /// <summary>
        /// FB016_7 境外工程总承包项目工程结清税款
        /// </summary>
        public TypeFbCpy FB016_7;

        /// <summary>
        /// FB015_6 境外已完工程
        /// </summary>
        public TypeFbCpy FB015_6;

        /// <summary>
        /// FB016_6 境外在建工程
        /// </summary>
        public TypeFbCpy FB016_6;

    }
    #endregion

    #region 明细清单

    #region 明细清单PB012
    /// <summary>
    /// This is the QDMX element. Each array is written as a wrapper named PB012 or PB013, with one
    /// Rows element per entry. Null entries are skipped.
    /// </summary>
    public class ValueAddedTaxInvoiceDetails
    {
        /// <summary>
        /// 抵扣机动车发票明细表
        /// </summary>
        [XmlArrayItem("Rows", IsNullable = false)]
        public ValueAddedTaxInvoiceDetailRows012[] PB012;

        /// <summary>
        /// 海关缴款书明细
        /// </summary>
        [XmlArrayItem("Rows", IsNullable = false)]
        public ValueAddedTaxInvoiceDetailRows013[] PB013;
    }

    /// <summary>
    /// Every element is written unqualified, in the order XH, BZ, FPDM, FPHM, XSFSWSBH, XSFSWJG,
    /// JE, SE.
    /// </summary>
    public class ValueAddedTaxInvoiceDetailRows012
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPDM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSFSWSBH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSFSWJG;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }

    /// <summary>
    /// This matches the PB012 row except that the fifth and sixth elements are XSFMC and ZCZXZMBH
    /// in place of XSFSWSBH and XSFSWJG.
    /// </summary>
    public class ValueAddedTaxInvoiceDetailRows013
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BZ;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPDM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FPHM;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSFMC;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCZXZMBH;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JE;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SE;
    }
    #endregion
    #endregion
}
