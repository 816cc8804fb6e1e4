/*
 * Maps a GRSDSDY XML document made of a Head record followed by NsxxRow entries. Each NsxxRow
 * carries its own detail list of MxRow elements. The TypeHead here is the Bravotix.Qyd.Data class,
 * which is separate from the Zzs3 class of the same name.
 */
namespace Bravotix.Qyd.Data
{
	using System.Xml.Serialization;

	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class GRSDSDY
	{
		public TypeHead Head;
		[System.Xml.Serialization.XmlArrayItemAttribute("NsxxRow", IsNullable=false)]
		public TypeNsxx[] Nsxx;
	}

	//表头
	public class TypeHead
    {
        public string NSRDM;
        public string NSRMC;
        public string DZ;
        public string SBJNYF;
    }
	
	/// <summary>
	/// Every field is an XML attribute, so a detail row is one element such as &lt;MxRow NSXM="x"
	/// JSJE="100" /&gt;, and any null field is simply left out.
	/// </summary>
	public class TypeNsxxMx {
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string NSXM;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string KSSL;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string JSJE;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string SL;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string KCS;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string SJJE;
	}

	public class TypeNsxx {
		
		public string NSRDM;
		
		public string NSRMC;
		
		public string DZ;
		
		public string ZCLX;
		
		public string SKSSQS;
		
		public string SKSSQZ;
		
		public string TFRQ;
		
		public string SWJG;
		
		public string DYRQ;
		
		public string HJJE;

		/// <summary>
		/// Written as an &lt;NSXXMX&gt; element containing one &lt;MxRow&gt; per entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("MxRow", IsNullable=false)]
		public TypeNsxxMx[] NSXXMX;
	}


}
