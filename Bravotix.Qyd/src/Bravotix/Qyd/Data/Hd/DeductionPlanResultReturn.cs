/*
 * Maps the SB_DKJHJG document. It holds one summary triple per voucher category, plus four detail
 * lists with one row per voucher. Fields without attributes serialize as child elements named
 * after the field.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_DKJHJG")]
	public class SB_DKJHJG {
		public string NSRNM;
		public string SSQ;
		public TypeDkjhjgRow ZZS;
		public TypeDkjhjgRow HGWSPZ;
		public TypeDkjhjgRow FJWZ;
		public TypeDkjhjgRow HYFP;
		public TypeDkjhjgRow DKFP6;
		public TypeDkjhjgRow DKFP4;
		
		/// <summary>
		/// Each detail list is written as a wrapper element named after the field, holding repeated
		/// item elements: ZZSMX holds ZzsRow elements, HGWSPZMX holds HgRow, and so on.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("ZzsRow", IsNullable=false)]
		public TypeDdkfpZzs[] ZZSMX;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("HgRow", IsNullable=false)]
		public TypeDdkfpHgwspz[] HGWSPZMX;

		[System.Xml.Serialization.XmlArrayItemAttribute("FjwzRow", IsNullable=false)]
		public TypeDdkfpFjwz[] FJWZMX;

		[System.Xml.Serialization.XmlArrayItemAttribute("HyRow", IsNullable=false)]
		public TypeDdkfpHy[] HYFPMX;


	}

	/// <summary>
	/// Summary triple for one category, with the same shape as TypeDdkqcRow but declared
	/// separately.
	/// </summary>
	public class TypeDkjhjgRow{
		public string FS;
		public string JE;
		public string SE;
	}

	/// <summary>
	/// Detail row for one voucher in the HYFPMX list. Every value stays a string, and the row ends
	/// with JHJG like the other detail types.
	/// </summary>
	public class TypeDdkfpHy
	{
		public string XH;
		public string FPZL;
		public string FPHM;
		public string KPRQ;
		public string YSDWMC;
		public string YSDWSWSBH;
		public string YSDWSWJGMC;
		public string YSDWSWJG;
		public string YFJE;
		public string YXDKYFJE;
		public string JXSE;
		public string JHJG;
	}

	/// <summary>
	/// Detail row in the FJWZMX list.
	/// </summary>
	public class TypeDdkfpFjwz
	{
		public string XH;
		public string FPDM;
		public string FPHM;
		public string KPRQ;
		public string XHFSWSBH;
		public string XHFSWJG;
		public string FPJE;
		public string JSDKSE;
		public string JHJG;
	}

	/// <summary>
	/// Detail row in the HGWSPZMX list. It has no FPDM field and uses TFRQ where the other types
	/// use KPRQ.
	/// </summary>
	public class TypeDdkfpHgwspz
	{
		public string XH;
		public string FPHM;
		public string TFRQ;
		public string SE;
		public string JKKADM;
		public string JKKAMC;
		public string BZ;
		public string JHJG;
	}

	/// <summary>
	/// Detail row in the ZZSMX list.
	/// </summary>
	public class TypeDdkfpZzs
	{
		public string XH;
		public string FPDM;
		public string FPHM;
		public string KPRQ;
		public string XFSBH; 
		public string JE; 
		public string SE; 
		public string BZ; 
		public string JHJG; 
	}
}
