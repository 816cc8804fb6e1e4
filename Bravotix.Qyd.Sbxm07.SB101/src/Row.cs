/*
 * Plain data row with three public string fields: LC, BYS and BNLJ.
 */
using System.Xml.Serialization;

namespace Bravotix.Qyd.Sbxm07.SB101
{
	/// <summary>
	/// Row
	/// </summary>
	public class Row
    {

        public string LC;

        public string BYS;

        public string BNLJ;
		public Row() {
		}
	}
}
