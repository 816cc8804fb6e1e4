/*
 * Maps the SB_BDYCJG document, whose four detail lists hold per-voucher rows. Each row type turns
 * its LB and DKBZ codes into display text and sorts by XH through IComparable.
 */
using System;
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_BDYCJG")]
	public class SB_BDYCJG {
		public string NSRNM;
		
		public string SSQ;
		
		/// <summary>
		/// Each list is written as a wrapper element named after the field around its item
		/// elements, such as ZzsRow.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("ZzsRow", IsNullable=false)]
		public TypeFpZzs[] ZZSMX;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("HgRow", IsNullable=false)]
		public TypeFpHgwspz[] HGWSPZMX;

		[System.Xml.Serialization.XmlArrayItemAttribute("FjwzRow", IsNullable=false)]
		public TypeFpFjwz[] FJWZMX;

		[System.Xml.Serialization.XmlArrayItemAttribute("HyRow", IsNullable=false)]
		public TypeFpHy[] HYFPMX;
	}

	/// <summary>
	/// Array.Sort or ArrayList.Sort on these rows orders them by XH.
	/// </summary>
	public class TypeFpZzs:System.IComparable
	{
		public string XH;
		public string FPDM;
		public string FPHM;
		public string KPRQ;
		public string XFSBH; 
		public string GFSBH; 
		public string JE; 
		public string SE; 
		public string BZ; 
		public string LB; 
		public string BDJG; 
		public string BFLX;
		public string DKBZ;

		/// <summary>
		/// LB "1" gives "存根联"; any other value, null included, gives "抵扣联". The other three row
		/// types use the same rule.
		/// </summary>
		public string LBString
		{
			get
			{
				if (LB=="1")
					return "存根联";
				else
					return "抵扣联";
			}
		}
		/// <summary>
		/// ToUpper accepts both "y" and "Y" as "是". DKBZ must not be null when this is read,
		/// because ToUpper is called on it directly.
		/// </summary>
		public string DKBZString
		{
			get
			{
				if (DKBZ.ToUpper()=="Y")
					return "是";
				else
					return "否";
			}
		}

		/// <summary>
		/// XH is compared as a string, so "10" sorts before "9". The argument must be the same row
		/// type or the cast throws, and XH must not be null.
		/// </summary>
		public int CompareTo(object obj)
		{
			return XH.CompareTo(((TypeFpZzs)obj).XH);
		}
	}

	/// <summary>
	/// Row in the HYFPMX list; it has the same display and ordering rules as TypeFpZzs.
	/// </summary>
	public class TypeFpHy:System.IComparable
	{
		public string XH;
		public string FPZL;
		public string FPHM;
		public string KPRQ;
		public string YSDWMC;
		public string YSDWSWSBH;
		public string YSDWSWJGMC;
		public string YSDWSWJG;
		public string QHDWSWSBH;
		public string YFJE;
		public string YXDKYFJE;
		public string JXSE;
		public string LB;
		public string BDJG;
		public string BFLX;		
		public string DKBZ;

		public string LBString
		{
			get
			{
				if (LB=="1")
					return "存根联";
				else
					return "抵扣联";
			}
		}
		public string DKBZString
		{
			get
			{
				if (DKBZ.ToUpper()=="Y")
					return "是";
				else
					return "否";
			}
		}

		public int CompareTo(object obj)
		{
			return XH.CompareTo(((TypeFpHy)obj).XH);
		}
	}

	/// <summary>
	/// Row in the FJWZMX list; it has the same display and ordering rules as TypeFpZzs.
	/// </summary>
	public class TypeFpFjwz:System.IComparable
	{
		public string XH;
		public string FPDM;
		public string FPHM;
		public string KPRQ;
		public string XHFSWSBH;
		public string XHFSWJG;
		public string GHFSWSBH;
		public string FPJE;
		public string JSDKSE;
		public string LB;
		public string BDJG;
		public string BFLX;
		public string DKBZ;

		public string LBString
		{
			get
			{
				if (LB=="1")
					return "存根联";
				else
					return "抵扣联";
			}
		}
		public string DKBZString
		{
			get
			{
				if (DKBZ.ToUpper()=="Y")
					return "是";
				else
					return "否";
			}
		}

		public int CompareTo(object obj)
		{
			return XH.CompareTo(((TypeFpFjwz)obj).XH);
		}
	}

	/// <summary>
	/// Row in the HGWSPZMX list; it has the same display and ordering rules as TypeFpZzs.
	/// </summary>
	public class TypeFpHgwspz:System.IComparable
	{
		public string XH;
		public string FPHM;
		public string TFRQ;
		public string SE;
		public string JKKADM;
		public string JKKAMC;
		public string BZ;
		public string LB;
		public string BDJG;
		public string BFLX;
		public string DKBZ;
		public string GFSBH;

		public string LBString
		{
			get
			{
				if (LB=="1")
					return "存根联";
				else
					return "抵扣联";
			}
		}
		public string DKBZString
		{
			get
			{
				if (DKBZ.ToUpper()=="Y")
					return "是";
				else
					return "否";
			}
		}


		public int CompareTo(object obj)
		{
			return XH.CompareTo(((TypeFpHgwspz)obj).XH);
		}
	}
}
