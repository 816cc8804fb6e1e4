/*
 * Defines the XML object model for the body of the SB061 return, which XmlSerializer reads and
 * writes. ReturnBody is the aggregate. It holds a taxpayer head, a detail section, a summary
 * section with a single row, and several schedules: FB075, the FB610/FB611/FB612 schedules written
 * as DataFB062/DataFB063/DataFB064, and the deduction schedule written as DataFBJM. Every value is
 * a string, so amounts, quantities and dates pass through as text, and none of these classes parse
 * or check them. Many members carry explicit element names that differ from their C# names, so the
 * attribute strings fix the XML layout. The namespace is opened twice here, and both blocks add
 * types to the same namespace.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.SB061 {
    using System.Xml.Serialization;
    using Bravotix.Qyd.Data;
    
    
    /// <remarks/>
    public class XfsCPYSBBodyDataFB610DataRowsFB610Row {
        /// <summary>
        /// 征收品目代码
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        /// <summary>
        /// 征收品目名称
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        /// <summary>
        /// 期初库存已纳税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCKCYNSE;
        /// <summary>
        /// 当期生产已纳税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQSHYNSE;
        /// <summary>
        /// 期末库存已纳税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMKCYNSE;
        /// <summary>
        /// 以外购方式取得的当期有凭证的未经加工原料已纳消费税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYKCWTJGYNSE;
        /// <summary>
        /// 期初库存数量 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCKCSL;
        /// <summary>
        /// 当期购进数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQGJSL;
        /// <summary>
        /// 期末库存数量
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMKCSL;
        /// <summary>
        /// 以外购方式取得的当期有凭证的未经加工原料购进数量 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYKCWGSL;
        /// <summary>
        /// 以外购方式取得的当期有凭证的未经加工原料购进已纳消费税额合计
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DQZYKCWGYNSE;
        /// <summary>
        /// 本期有凭证的所有原料已纳消费税额合计
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZYKCSEHJ;
        /// <summary>
        /// 委托加工收回货物的当期有凭证已纳消费税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DQZYKCWTJGSHYSXFPYNSE")]
        public string Refining;
        /// <summary>
        /// 外购货物的当期有凭证已纳消费税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DQZYKCWGYSXFPYNSE")]
        public string Purchase;
        /// <summary>
        /// 海关进口货物的当期有凭证已纳消费税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DQZYKCJKYSXFPYNSE")]
        public string Import;
    }

	#region 消费税除烟外进销存分货物（货物代扣代缴生产企业）

    /// <remarks/>
    public class XfsCPYSBBodyDataFB610DataHead {
        /// <summary>
        /// FBDM is the first of four plain string fields in the FB610 head. Each has no explicit
        /// name, so the element name is the field name exactly as spelled. Renaming a field here
        /// changes what is written and what is recognised when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;
        /// <summary>
        /// The FB610 head carries a single SKSSQ element, while the FB069 head in SB062 splits the
        /// same idea into SKSSQS and SKSSQZ. Data copied between the two layouts has to be mapped
        /// by hand.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;
        /// <summary>
        /// TBRQ is held as free text with no date type or format check. Whatever string is assigned
        /// is written out unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;
        /// <summary>
        /// This head uses the element name NSRMC, whereas XfsCPYSBBodyDataHead names its taxpayer
        /// field NSRNM. Because element names are literal, the two cannot be swapped without
        /// changing the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }

    /// <remarks/>
    public class XfsCPYSBBodyDataFB611DataRowsFB611Row {
        /// <summary>
        /// 明细序号
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MXXH;
        /// <summary>
        /// 征收品目代码 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        /// <summary>
        /// 征收品目名称 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        /// <summary>
        /// 凭证类别名称 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZLBMC;
        /// <summary>
        /// 凭证类别
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZLB;
        /// <summary>
        /// 凭证号码
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PZHM;
        /// <summary>
        /// 开票日期
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KPRQ;
        /// <summary>
        /// 税率
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;
        /// <summary>
        /// 金额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JE;
        /// <summary>
        /// 适用税率
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SYSL;
        /// <summary>
        /// 消费税税额
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XFSSE;
    }

    /// <remarks/>
    public class XfsCPYSBBodyDataFB611DataHead {
        /// <summary>
        /// The FB611 head declares the same four fields with the same element names as the FB610
        /// head, so both produce identical XML. They are still separate types, so an instance of
        /// one cannot be assigned where the other is expected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FBDM;
        /// <summary>
        /// Like the FB610 head, this carries one SKSSQ element rather than a start and end pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKSSQ;
        /// <summary>
        /// TBRQ is a plain string and is written exactly as assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBRQ;
        /// <summary>
        /// NSRMC here must match the element name used in the FB611 head of incoming files, or
        /// XmlSerializer leaves this field null on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRMC;
    }
	#endregion

	#region 表体子表

    /// <remarks/>
    /// <summary>
    /// Maps to FB063.
    /// </summary>
    public class Fb611Schedule {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB611DataHead DataHead;
        /// <summary>
        /// Each of the items represents a FB063 row.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FB063Row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB611DataRowsFB611Row[] DataRows;
    }

    /// <remarks/>
    public class XfsCPYSBBodyDataMxRow {

        /// <summary>
        /// This detail row has the same eight field names, in the same order, as DetailRow2 in
        /// SB062. The two therefore serialize to the same element names. Quantities and amounts
        /// such as SL, XSSL, XSE and YNSE are strings, so sums or totals must be computed by the
        /// caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSXMDM; //项目代码
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMDM;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZSPMMC;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JLDW;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SL;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSSL;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XSE;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string YNSE;
    }

    /// <remarks/>
    /// <summary>
    /// Maps to the main record
    /// </summary>
    public class SummaryRow {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQZYKCSE;//XX本期分摊的增值税周转金
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQQTKCSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJMSE;//本期减免税额

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QCWJSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQJNQQYNSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYJSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQYBTSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QMWJSE;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute (Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BQSJYNSE;

        /// <remarks/>
        public string QCLDSE;

        /// <remarks/>
        public string QMLDSE;

        /// <remarks/>
        public string BQSJDKSE;

        /// <remarks/>
        public string BQYDKSE;
    }

    /// <remarks/>
    public class SummarySection {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatazbRow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SummaryRow zbRow;
    }
    
    
    /// <remarks/>
    public class DetailSection {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatamxRow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataMxRow[] mxRow;
    }
    
	#endregion

    /// <remarks/>
    public class XfsCPYSBBodyDataHead {
        /// <summary>
        /// 纳税人名称
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRNM;

        /// <summary>
        /// 纳税人识别号【.net 注意大小写】
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NSRSBH;
        
        /// <summary>
        /// 税务管理码
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SWGLM;
        
        /// <summary>
        /// 经济类型
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string JJLX;
        
        /// <summary>
        /// 注册类型
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZCLX;
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DZ;
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHYH;
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KHZH;
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DH;
        /// <summary>
        /// 会计年度
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSHLND;

        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KSSCJYRQ;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBR;

        /// <summary>
        /// 代理申报人
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DLSBR;
        /// <summary>
        /// 财务负责人
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CWFZR;
       
    }

    /// <summary>
    /// FB075Row has no serialization attributes at all. Each public field becomes an element named
    /// after the field, and a null field is left out of the output.
    /// </summary>
    public class FB075Row
    {
        /// <summary>
        /// 征收品目代码,no sub.
        /// </summary>
        public string ZSPMDM;
        /// <summary>
        /// 大写字母，适用税率
        /// </summary>
        public string SYSL;
        /// <summary>
        /// No sub
        /// </summary>
        public string BQJMSL;
        /// <summary>
        /// No sub
        /// </summary>
        public string BQJMSE;
    }

    /// <summary>
    /// FB075 is attached to ReturnBody without an attribute, so it appears there as an element
    /// named DataFB075, after the field. Its own DataHead uses the shared FBDataHead type rather
    /// than one of the schedule-specific head classes in this file.
    /// </summary>
    public class FB075 {
        /// <summary>
        /// With no attribute, this member is written as an element named DataHead, and it is
        /// omitted when null.
        /// </summary>
        public FBDataHead DataHead;
        /// <summary>
        /// XmlArrayItem makes the array a wrapper element named DataRows with one FB075Row child
        /// per entry. A null array drops the wrapper entirely, while an empty array writes an empty
        /// DataRows element.
        /// </summary>
        [XmlArrayItem("FB075Row")]
        public FB075Row[] DataRows;
    }

    /// <summary>
    /// DeductionRow gives its fields readable C# names but maps each one to a fixed element name
    /// through XmlElement, for example Index to SBMX_XH and Tax to JMSE. Members can be renamed
    /// freely as long as the attribute strings stay the same, because those strings are the wire
    /// format.
    /// </summary>
    public class DeductionRow {
        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("SBMX_XH")]
        public string Index;
        /// <summary>
        /// 证收品目代码
        /// </summary>
        [XmlElement("ZSPM_DM")]
        public string Code;
        /// <summary>
        /// 减免税性质代码
        /// </summary>
        [XmlElement("JMXZ_DM")]
        public string DeductionCode;
        /// <summary>
        /// 减免税性质名称
        /// </summary>
        [XmlElement("JMXZ_MC")]
        public string DeductionName;
        /// <summary>
        /// 减免计量单位
        /// </summary>
        [XmlElement("JMJE")]
        public string Price;
        /// <summary>
        /// 减免税计量单位税率
        /// </summary>
        [XmlElement("SYSL_CJ")]
        public string PriceRate;
        /// <summary>
        /// 减免数量
        /// </summary>
        [XmlElement("JMSL")]
        public string Count;
        /// <summary>
        /// 减免数量税率
        /// </summary>
        [XmlElement("SYSL_CL")]
        public string CountRate;
        /// <summary>
        /// 减免税额
        /// </summary>
        [XmlElement("JMSE")]
        public string Tax;
    }

    /// <summary>
    /// Deduction is used both by ReturnBody here, as DataFBJM, and by XfsxqcSBBody in SB062 under
    /// the same element name. Any change to it or to DeductionRow alters both documents.
    /// </summary>
    public class Deduction {
        /// <summary>
        /// The head reuses FBDataHead and serializes as DataHead, as in FB075.
        /// </summary>
        public FBDataHead DataHead;
        /// <summary>
        /// Rows are written inside a DataRows wrapper, one JmsmxRow element per entry. A null array
        /// omits the wrapper.
        /// </summary>
        [XmlArrayItem("JmsmxRow")]
        public DeductionRow[] DataRows;
    }

}

namespace Bravotix.Qyd.Data.Zenmetor07.SB061 {
    
	using Bravotix.Qyd.Data;
    using System.Xml.Serialization;
    
    /// <remarks/>
    public class ReturnBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataHead", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataHead DataHead;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Datamx", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetailSection Datamx;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Datazb", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SummarySection Datazb;
		
		/// <remarks/>
		public FB075 DataFB075;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFB062", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB610 DataFB610;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFB063", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Fb611Schedule DataFB611;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataFB064", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XfsCPYSBBodyDataFB612 DataFB612;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DataFBJM")]
		public Deduction Deduction;
    }
}
