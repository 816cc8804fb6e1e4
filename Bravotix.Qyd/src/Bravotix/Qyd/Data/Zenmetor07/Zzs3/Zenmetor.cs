/*
 * Declares the types that XmlSerializer maps to an XGMZZS document: a head record, an attachment
 * group, a body with two row lists, an FB014 list and signature blocks. XGMZZS sits at the top.
 * Body and LLJGSBMX each wrap a head record plus row arrays. The attachment types repeat shapes
 * declared under the Zzs namespace, but they are separate CLR types, so an object of one cannot be
 * assigned to the other. CASign comes from Bravotix.Qyd.Data through the using directive.
 */
namespace Bravotix.Qyd.Data.Zenmetor07.Zzs3 {
using Bravotix.Qyd.Data;

//表头
public class TypeHead
{
    /// <summary>
    /// In this namespace TypeHead means this class, not the one in Bravotix.Qyd.Data, because declared
    /// types win over the using directive.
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

//表体表头
public class TypeBodyHead
{
	public string NSRNM;

	public string NSRSBH;

	public string SWGLM;

	public string JJLX;

	public string ZCLX;

	public string DZ;

	public string KHYH;

	public string KHZH;

	public string DH;

	public string YZBM;

	public string XMMC;

	public string XMDZ;

	public string YB;

	public string TBR;
}
public class TypeFB014Body
{

public TypeFB014Head DataHead;

/// <summary>
/// Rows are written inside a &lt;DataRows&gt; element, each one as &lt;LljgsbRow&gt;. With
/// IsNullable false, a null array entry is not written as a nil element.
/// </summary>
[System.Xml.Serialization.XmlArrayItemAttribute("LljgsbRow", IsNullable=false)]
public TypeFB014Row[] DataRows;

/// <summary>
/// Holds the signature for this FB014 block alone, apart from the document-level CASign on XGMZZS.
/// </summary>
public CASign CASign;
}

public class TypeFB014Head {

public string FBDM;

public string SKSSQ;

public string TBRQ;

public string NSRMC;
}

public class TypeFB014Row {

public string XH;

public string MSZMBH;

public string FPHM;

public string CKBGDHM;

public string MSJE;

public string BZDM;

public string BZMC;

public string HL;

public string SBMSJE;

public string TXRQ;

public string BZ;
}

//表体
public class TypeBody
{
//表体细列
	public TypeBodyHead DataHead;
//主表大类
	[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable = false)]
	public TypeMx[] Datamx;
//表体小类
	[System.Xml.Serialization.XmlArrayItemAttribute("Row", IsNullable=false)]
	public TypeDataZbRow[] Datazb;
}

//附表资料
public class TypeFj {
	/// <summary>
	/// This TypeFj has only five single attachment slots and no repeated JB lists.
	/// </summary>
	public TypeFjmx PB005;
	public TypeFjmx PB007;
	public  TypeJdclyc PB008;
	public  TypeJdccgl PB009;
	public  TypeFjmx PB010;
}

public class TypeFjmx {
	public string FJMC;
	/// <summary>
	/// PATH comes before SSNY here, so this record writes its PATH elements right after FJMC, in
	/// declaration order.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute("PATH")]
	public string[] PATH;
	public string SSNY;
	public string FS;
	public  string JE;
	public string SE;
}

public class TypeJdclyc {
	public string FJMC;
	public  string SSNY;
	public string QCKC;
	public string BQLG;
	public string BQKJ;
	public string BQJH;
	public string BQYSZF;
	public  string QMKC;
	[System.Xml.Serialization.XmlElementAttribute("PATH")]
	public string[] PATH;
}

public class TypeJdccgl {
	public string FJMC;
	public string SSNY;
	public string FS;
	public string JE;
	public string JE1;
	public string JE2;
	public string JE3;
	[System.Xml.Serialization.XmlElementAttribute("PATH")]
	public string[] PATH;
}

/// <summary>
/// There is no XmlRoot attribute, so the root element takes the class name XGMZZS in the empty
/// namespace. Any child element missing from the input leaves its field null.
/// </summary>
public class XGMZZS {
	public TypeHead Head;
	public TypeFj FJ;
	public TypeBody Body;
	public TypeFB014Body LLJGSBMX;
	public CASign CASign;
}

/// <summary>
/// Serves as the item type for Datazb, with each row written as a &lt;Row&gt; element whose
/// children follow this field order.
/// </summary>
public class TypeDataZbRow
{
	public string XH;
	public string LB;
	public string YZHWLWBHSXSE;
	public string DKZYFPBHSXSE;
	public string YZPTFPBHSXSE;
	public string XSGDZCBHSXSE;
	public string XSPTFPBHSXSE;
	public string MSHWLWXSE;
	public string MSPTFPBHSXSE;
	public string CKMSHWXSE;
	public string CKPTFPBHSXSE;
	public string BQYNSE;
	public string BQYNSEJZE;
	public string YNSEHJ;
	public string BQYJSE;
	public string YBTSE;
}

/// <summary>
/// Datamx items are also named Row. The enclosing Datamx or Datazb element is what tells the
/// serializer whether to build a TypeMx or a TypeDataZbRow.
/// </summary>
public class TypeMx
{
	public string XH;
	public string LB;
	public string ZSPMDM;
	public string ZSPMMC;
	public string JSJE;
	public string SYSL;
	public string YNSE;
	public string JMSE;
	public string YINSE;
	public string YBTSE;
}

}
