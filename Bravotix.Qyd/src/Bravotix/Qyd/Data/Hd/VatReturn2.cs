/*
 * Maps the SB_ZZSSB document: the period bounds SSQS and SSQZ, one BYS block, and two cumulative
 * blocks. All amounts stay as strings.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_ZZSSB")]
	public class SB_ZZSSB {
		public string NSRNM;
		
		public string SSQS;
		
		public string SSQZ;
		
		public TypeZzsBys BYS;
		
		/// <summary>
		/// YBBNLJ and JZJTBNLJ share the VatCumulativeRow type, so both elements carry the same set
		/// of child element names.
		/// </summary>
		public VatCumulativeRow YBBNLJ;
		
		public VatCumulativeRow JZJTBNLJ;
	}

	

	
	/// <summary>
	/// Several of these names, such as SQLDSE, QCWJSE and BQRKCBSE, also appear in
	/// VatCumulativeRow. Any arithmetic must parse the strings first.
	/// </summary>
	public class TypeZzsBys {
		public string SQLDSE;
		
		public string QCWJSE;
		
		public string CKJKSTSE;
		
		public string BQYJSE;
		
		public string FCYJSE;
		
		public string CKJKSYJSE;
		
		public string BQJNSQYNSE;
		
		public string BQJNQJSE;
		
		public string QCWJCBSE;
		
		public string BQRKCBSE;
		
		public string DJHJ;
	}

	/// <summary>
	/// Every member is a public string field read from a child element of the same name; a missing
	/// element leaves the field null.
	/// </summary>
	public class VatCumulativeRow {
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
}
