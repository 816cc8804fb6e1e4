using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Hd
{
	/// <summary>
	/// 车船使用税核定（旧版）：the assessment file DJ_CCSYS as the version-0 account reads it; one
	/// Row (TypeCcsysRow) a vehicle class, as DJ_FCS holds its rows.
	/// </summary>
	[XmlRoot("DJ_CCSYS")]
	public class DJ_CCSYS
	{
		public string NSRNM;

		[XmlArray("CCSYS")]
		[XmlArrayItem("Row", IsNullable = false)]
		public TypeCcsysRow[] CCSYS;
	}
}
