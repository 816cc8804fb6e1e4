/*
 * Gives one lazily created ReportFactory through Instance; the class has no other state or
 * behaviour.
 */
using System.Windows.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Manager
{
    /// <summary>
    /// ReportFactory 的摘要说明。
    /// </summary>
	public class ReportFactory
	{
		public static ReportFactory Instance
		{
			get { 
				if(instance==null)
					instance = new ReportFactory();
				return instance;
			}
		}
		
		public ReportFactory()
		{
		}

		private static ReportFactory instance=null;
	}

}
