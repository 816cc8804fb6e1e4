/*
 * Feeds the base signature logic this control's settings: a fixed position, the label showing the
 * signature, the key FB601, and the signature entry found in the loaded data by that key.
 */
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.FB601
{
	public partial class UserControlZcfzb : UserControlSBXMBase
	{
		public override System.Drawing.Point CALocation {
			get { return new System.Drawing.Point(20, 10);}
		}
		
		private void labelCASignContent_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(labelCASignContent.ForeColor.ToString());
		}
		
		protected override Label caLabel {
			get { return labelCASignContent; }
		}
		
		protected override string XSLKey {
			// Also matched against each entry's BDID below, so changing it changes which signature
			// entry is found.
			get { return "FB601"; }
		}
		
		/// <summary>
		/// 当前申报表签章条目
		/// </summary>
		protected override CASignItem ZenmetorCASignItem {
			get {
				// Yields null unless ZenmetorData is a Kjbb with a non-empty CASign.BDList.
				if ((ZenmetorData is Data.Zenmetor07.FB601.Kjbb)
				    && (ZenmetorData as Data.Zenmetor07.FB601.Kjbb).CASign != null
				    && (ZenmetorData as Data.Zenmetor07.FB601.Kjbb).CASign.BDList != null
				    && (ZenmetorData as Data.Zenmetor07.FB601.Kjbb).CASign.BDList.Length > 0)
				{
					// The first entry in array order whose BDID matches wins; null entries are
					// skipped.
					foreach (CASignItem item in (ZenmetorData as Data.Zenmetor07.FB601.Kjbb).CASign.BDList)
					{
						if (item != null
						    && item.BDID == XSLKey)
							return item;
					}
					return null;
				} else
					return null;
			}
		}
	
	}
}
