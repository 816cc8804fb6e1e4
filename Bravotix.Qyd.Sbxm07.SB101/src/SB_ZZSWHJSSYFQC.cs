/*
 * XML-serializable record of NSRSBM, a period SSQS to SSQZ, and Row entries.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// SB_ZZSWHJSSYFQC
	/// </summary>
	public class SB_ZZSWHJSSYFQC
    {

        public string NSRSBM;

        public string SSQS;

        public string SSQZ;

        public Row[] SYS;
		public SB_ZZSWHJSSYFQC() {
		}
	}
}
