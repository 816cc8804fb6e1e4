using System;
using System.Web;
using System.Xml.Serialization;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Data
{
	public class CASignItem
	{
		public string BDID;
		public string SignStr;
		public string MarkStr;
		public string XslVersion;

	}

	public class CASign
	{
		[XmlArrayItem("Item")]
		public CASignItem[] BDList;
		public string Version;
		public CASign()
		{
			// Version is set only when the constructing assembly's name starts with "Bravotix.Qyd".
			// Otherwise it stays null unless the loaded XML supplies it.
			var assembly=System.Reflection.Assembly.GetCallingAssembly().GetName();
			if(assembly.Name.StartsWith("Bravotix.Qyd"))
				Version =assembly.Version.ToString();
		}
	}

}
