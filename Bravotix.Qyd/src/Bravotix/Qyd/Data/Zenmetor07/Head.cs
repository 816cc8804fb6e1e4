/*
 * Declares header shapes that XmlSerializer maps to XML, each public string field becoming a child
 * element of the same name, written in declaration order and left out when null; FBDataHead2 is
 * the DataHead of both stamp-tax tables.
 */
using System.Xml.Serialization;
using Bravotix.Qyd.Util;
namespace Bravotix.Qyd.Data.Zenmetor07
{
	//申报表头定义
	[XmlRoot("Head")]
	public class  ZenmetorHead
	{
		public string  NSRSBH;
		public string  NSRMC;
		public string  SBBDM;
		public string  SBBMC;
		public string  SBBLX;
		public string  SBNY;
		public string  SSQS;
		public string  SSQZ;
		public string  SBRQ;
		public string  ZSXMDM;
		public string  ZSXMMC;
		public string  SE;
	}
	//采购台账报送中的头定义
	public class DataHead 
	{
		public string  NSRNM;
		public string  NSRSBH;
		public string  XMMC;
		public string  XMBH;

	}
	//封面在XML中的头定义
	public class FBDataHead
	{
		public string  FBDM;
		public string  SKSSQ;
		public string  TBRQ;
		public string  NSRMC;

	}
    //封面在XML中的头定义
    public class FBDataHead2
    {
        /// <summary>
        /// Differs from FBDataHead only by carrying QSRQ and JZRQ in place of SKSSQ.
        /// </summary>
        public string FBDM;
        public string QSRQ;
        public string JZRQ;
        public string TBRQ;
        public string NSRMC;

    }
}
