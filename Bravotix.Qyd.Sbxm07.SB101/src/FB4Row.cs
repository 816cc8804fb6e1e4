/*
 * Plain data row with two public string fields, HC and QCYE.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// FB4Row
	/// </summary>
	public class FB4Row
    {

        public string HC;

        public string QCYE;
		public FB4Row() {
		}
	}
}
