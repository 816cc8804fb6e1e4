/*
 * Maps the SB_FDQZYBNSR document and provides its own loader. Every field is a string read from a
 * child element of the same name.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Hd
{
	[System.Xml.Serialization.XmlRootAttribute("SB_FDQZYBNSR")]
	public class SB_FDQZYBNSR {
		public string NSRNM;
		
		public string SSQ;
		
		public string BZDM;
		
		public string FS;
		
		public string JE;
		
		public string SE;

		/// <summary>
		/// FileMode.Open throws FileNotFoundException when the file is missing. The finally block
		/// closes the stream whether or not Deserialize succeeds, and any exception still reaches
		/// the caller.
		/// </summary>
		public static void DeSerial(string fileName,out SB_FDQZYBNSR tempObject)
		{
			System.IO.FileStream fs=null;
			try
			{
				XmlSerializer ser = new XmlSerializer(typeof(SB_FDQZYBNSR));
				fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
				tempObject = (SB_FDQZYBNSR)ser.Deserialize(fs);
			}
			finally
			{
				if(fs!=null)
					fs.Close();
			}			
		}
	}
}
