/*
 * Plain holder of five public string fields, filled and read directly, with no logic.
 */
using System.Xml.Serialization;
namespace Bravotix.Qyd.Data.Net
{
	/// <summary>
	/// FWDCXXFCQQXY 的摘要说明。
	/// </summary>
  public class FWDCXXFCQQXY
  {
    
    public string DZBSZHH;

    public string NSRSBH;

    public string BSYF;

    public string JSCGBZ;

    public string CWXX;
    
  }
}
