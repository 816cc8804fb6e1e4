using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.Jryys {
	/// <summary>
	/// One row of the sales detail list. XmlSerializer writes each field as a child element named
	/// after it, in declaration order, so renaming or reordering fields changes the XML.
	/// </summary>
	public class FB019Row
	{
		#region 清单内容类别
		public string XH;				//序号
		/// <summary>
		/// The ZSPMDM group has nine fields (no suffix, 1 to 7, and 13). Every other group has
		/// eight, with suffixes 1 to 7 and 13.
		/// </summary>
		public string ZSPMDM;				//本行次1 增值税品目代码
		public string ZSPMDM1;				//本行次2 增值税品目代码
		public string ZSPMDM2;				//本行次3 增值税品目代码
		public string ZSPMDM3;				//本行次4 增值税品目代码
		public string ZSPMDM4;				//本行次5 增值税品目代码
		public string ZSPMDM5;				//本行次6 增值税品目代码
		public string ZSPMDM6;				//本行次7 增值税品目代码
		public string ZSPMDM7;				//本行次8 增值税品目代码
		/// <summary>
		/// Suffixes 8 to 12 have no field here, so elements with those names are skipped when a
		/// file is read.
		/// </summary>
		public string ZSPMDM13;				//本月合计 增值税品目代码
		public string YSQBSR1;				//本行次1 一、应征增值税 全部销售额
		public string YSQBSR2;				//本行次2 一、应征增值税 全部销售额
		public string YSQBSR3;				//本行次3 一、应征增值税 全部销售额
		public string YSQBSR4;				//本行次4 一、应征增值税 全部销售额
		public string YSQBSR5;				//本行次5 一、应征增值税 全部销售额
		public string YSQBSR6;				//本行次6 一、应征增值税 全部销售额
		public string YSQBSR7;				//本行次7 一、应征增值税 全部销售额
		public string YSQBSR13;				//本月合计 一、应征增值税 全部销售额
		public string YSJCXME1;				//本行次1 一、应征增值税 减除项目金额
		public string YSJCXME2;				//本行次2 一、应征增值税 减除项目金额
		public string YSJCXME3;				//本行次3 一、应征增值税 减除项目金额
		public string YSJCXME4;				//本行次4 一、应征增值税 减除项目金额
		public string YSJCXME5;				//本行次5 一、应征增值税 减除项目金额
		public string YSJCXME6;				//本行次6 一、应征增值税 减除项目金额
		public string YSJCXME7;				//本行次7 一、应征增值税 减除项目金额
		public string YSJCXME13;				//本月合计 一、应征增值税 减除项目金额
		public string YSYYE1;				//本行次1 一、应征增值税 余额
		public string YSYYE2;				//本行次2 一、应征增值税 余额
		public string YSYYE3;				//本行次3 一、应征增值税 余额
		public string YSYYE4;				//本行次4 一、应征增值税 余额
		public string YSYYE5;				//本行次5 一、应征增值税 余额
		public string YSYYE6;				//本行次6 一、应征增值税 余额
		public string YSYYE7;				//本行次7 一、应征增值税 余额
		public string YSYYE13;				//本月合计 一、应征增值税 余额
		public string MSQBSR1;				//本行次1 二、免征增值税 全部销售额
		public string MSQBSR2;				//本行次2 二、免征增值税 全部销售额
		public string MSQBSR3;				//本行次3 二、免征增值税 全部销售额
		public string MSQBSR4;				//本行次4 二、免征增值税 全部销售额
		public string MSQBSR5;				//本行次5 二、免征增值税 全部销售额
		public string MSQBSR6;				//本行次6 二、免征增值税 全部销售额
		public string MSQBSR7;				//本行次7 二、免征增值税 全部销售额
		public string MSQBSR13;				//本月合计 二、免征增值税 全部销售额
		public string MSJCXME1;				//本行次1 二、免征增值税 减除项目金额
		public string MSJCXME2;				//本行次2 二、免征增值税 减除项目金额
		public string MSJCXME3;				//本行次3 二、免征增值税 减除项目金额
		public string MSJCXME4;				//本行次4 二、免征增值税 减除项目金额
		public string MSJCXME5;				//本行次5 二、免征增值税 减除项目金额
		public string MSJCXME6;				//本行次6 二、免征增值税 减除项目金额
		public string MSJCXME7;				//本行次7 二、免征增值税 减除项目金额
		public string MSJCXME13;				//本月合计 二、免征增值税 减除项目金额
		public string MSYYE1;				//本行次1 二、免征增值税 余额
		public string MSYYE2;				//本行次2 二、免征增值税 余额
		public string MSYYE3;				//本行次3 二、免征增值税 余额
		public string MSYYE4;				//本行次4 二、免征增值税 余额
		public string MSYYE5;				//本行次5 二、免征增值税 余额
		public string MSYYE6;				//本行次6 二、免征增值税 余额
		public string MSYYE7;				//本行次7 二、免征增值税 余额
		public string MSYYE13;				//本月合计 二、免征增值税 余额
		public string SL1;				//本行次1 税率
		public string SL2;				//本行次2 税率
		public string SL3;				//本行次3 税率
		public string SL4;				//本行次4 税率
		public string SL5;				//本行次5 税率
		public string SL6;				//本行次6 税率
		public string SL7;				//本行次7 税率
		public string SL13;				//本月合计 税率
		public string YNSE1;				//本行次1 应纳税额
		public string YNSE2;				//本行次2 应纳税额
		public string YNSE3;				//本行次3 应纳税额
		public string YNSE4;				//本行次4 应纳税额
		public string YNSE5;				//本行次5 应纳税额
		public string YNSE6;				//本行次6 应纳税额
		public string YNSE7;				//本行次7 应纳税额
		public string YNSE13;				//本月合计 应纳税额
		public string MJSE1;				//本行次1 免抵税额
		public string MJSE2;				//本行次2 免抵税额
		public string MJSE3;				//本行次3 免抵税额
		public string MJSE4;				//本行次4 免抵税额
		public string MJSE5;				//本行次5 免抵税额
		public string MJSE6;				//本行次6 免抵税额
		public string MJSE7;				//本行次7 免抵税额
		public string MJSE13;				//本月合计 免抵税额
		public string YINSE1;				//本行次1 已纳税额
		public string YINSE2;				//本行次2 已纳税额
		public string YINSE3;				//本行次3 已纳税额
		public string YINSE4;				//本行次4 已纳税额
		public string YINSE5;				//本行次5 已纳税额
		public string YINSE6;				//本行次6 已纳税额
		public string YINSE7;				//本行次7 已纳税额
		public string YINSE13;				//本月合计 已纳税额
		public string YBTSE1;				//本行次1 应补退税额
		public string YBTSE2;				//本行次2 应补退税额
		public string YBTSE3;				//本行次3 应补退税额
		public string YBTSE4;				//本行次4 应补退税额
		public string YBTSE5;				//本行次5 应补退税额
		public string YBTSE6;				//本行次6 应补退税额
		public string YBTSE7;				//本行次7 应补退税额
		public string YBTSE13;				//本月合计 应补退税额
		#endregion
	}
	
	#region 清单内容部分结构体
	/// <summary>
	/// Rows are wrapped in a DataRows element, with one FB019Row element per row. A missing
	/// DataRows element leaves the array null, and an empty one gives a zero-length array.
	/// </summary>
	public class DataDKMX
	{
		/// <summary>
		/// 数据头
		/// </summary>
		public FBHead DataHead;
		/// <summary>
		/// 数据内容
		/// </summary>
		[XmlArrayItem("FB019Row")]
		public FB019Row[] DataRows;
	}
	#endregion

	#region 清单表头部分结构体
	/// <summary>
	/// Header shared by the DataDKMX and YysBodyDatajcmx lists. Each field becomes an element of
	/// the same name.
	/// </summary>
	public class FBHead
	{
		public string FBDM;
		public string SKSSQ;
		public string TBRQ;
		public string NSRMC;
	}
	#endregion
}
