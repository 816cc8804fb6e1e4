/*
 * Reads the built-in list of websites and tax sub-bureaus from an embedded XML resource with
 * XmlSerializer, and looks up a sub-bureau's name by its code.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Bravotix.Qyd.Data.XTCS;

namespace Bravotix.Qyd.Data.WZXX
{
	/// <summary>
	/// 网站信息：程序自带的电子报税服务网站（WZH）和税务分局（SWFJH）的列表，读自程序集中的
	/// Bravotix.Qyd.Data.WZXX.WZXX.xml。新装的程序还没有帐户时，用第一个网站的地址找服务器；
	/// 设置 FixedURL（ManagerConfig.xml、帐户或帐户组的配置）可以让程序改用别的服务器。
	/// </summary>
	[XmlRoot("WZXX")]
	public class WZXX
	{
		public const string ResourceName = "Bravotix.Qyd.Data.WZXX.WZXX.xml";

		[XmlArray("WZH")]
		[XmlArrayItem("Wz")]
		public TypeWzdm[] WZH;

		[XmlArray("SWFJH")]
		[XmlArrayItem("SWFJ")]
		public TypeSwfj[] SWFJH;

		/// <summary>读出自带的列表；每次得到新的对象，调用者可以修改其中的网站</summary>
		public static WZXX GetWZXX()
		{
			// The resource is read and deserialized anew on every call, so each caller gets its
			// own objects.
			using(Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName))
				return (WZXX)new XmlSerializer(typeof(WZXX)).Deserialize(stream);
		}

		/// <summary>税务机关代码为 swjgdm 的税务分局名称；列表中没有时为代码本身</summary>
		public static string GetSWFJ(string swjgdm)
		{
			// Each lookup parses the whole resource again. The first entry with an equal code
			// wins, and a null code with no match gives an empty string.
			WZXX wzxx = GetWZXX();
			if(wzxx.SWFJH != null)
				foreach(TypeSwfj swfj in wzxx.SWFJH)
					if(swfj.SWJGDM == swjgdm)
						return swfj.SWJGMC;
			return swjgdm == null ? string.Empty : swjgdm;
		}
	}

	/// <summary>税务分局：税务机关代码和名称</summary>
	public class TypeSwfj
	{
		public string SWJGDM;
		public string SWJGMC;
	}
}
