/*
 * XML-serializable record of NSRSBM, a period SSQS to SSQZ, and FB4Row entries.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// SB_ZZSFB4QC
	/// </summary>
	public class SB_ZZSFB4QC
    {

        public string NSRSBM;

        public string SSQS;

        public string SSQZ;

        /// <summary>
        /// Each array element is written as a Row element.
        /// </summary>
        [XmlArrayItem("Row")]
        public FB4Row[] SYS;
		public SB_ZZSFB4QC() {
		}
	}
}
