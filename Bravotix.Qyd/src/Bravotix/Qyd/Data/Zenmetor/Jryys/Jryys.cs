namespace Bravotix.Qyd.Data.Zenmetor.Jryys {
    #region 金融保险业增值税预缴纳税申报表类

    /// <summary>
    /// 金融保险业增值税预缴纳税申报表类
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Jryys")]
    public class Jryys {

        /// <summary>
        /// 报表头
        /// </summary>
        public TypeHead Head;

        /// <summary>
        /// 报表体
        /// </summary>
        public TypeBody Body;

        /// <summary>
        /// CA签名信息
        /// </summary>
        public CASign CASign;
    }
    #endregion

    #region 报表头
    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeHead {

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string NSRMC;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SBBDM")]
        public string ReturnFormCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SBBMC")]
        public string ReturnFormName;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SBBLX")]
        public string ReturnFormType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SBNY")]
        public string ReturnPeriod;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SSQS")]
        public string SSQS;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SSQZ")]
        public string SSQZ;

        /// <remarks/>
        public string SBRQ;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZSXMDM")]
        public string TaxItemCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZSXMMC")]
        public string TaxItemName;

        /// <remarks/>
        public string SE;
    }
    #endregion

    #region 金融保险业增值税预缴纳税申报表
    /// <summary>
    /// 金融保险业增值税预缴纳税申报表
    /// </summary>
    public class TypeJryysTable {
        /// <remarks/>
        public string XH;
        /// <remarks/>
        public string ZSPMDM;
        /// <remarks/>
        public string ZSPMDM1;
        /// <remarks/>
        public string ZSPMDM2;
        /// <remarks/>
        public string ZSPMDM3;
        /// <remarks/>
        public string ZSPMDM4;
        /// <remarks/>
        public string ZSPMDM5;
        /// <remarks/>
        public string ZSPMDM6;
        /// <remarks/>
        public string ZSPMDM7;
        /// <remarks/>
        public string ZSPMDM8;
        /// <remarks/>
        public string ZSPMDM9;
        /// <remarks/>
        public string ZSPMDM10;
        /// <remarks/>
        public string ZSPMDM11;
        /// <remarks/>
        public string ZSPMDM12;
        /// <remarks/>
        public string ZSPMDM13;
        /// <remarks/>
        public string ZSPMDM14;
        /// <remarks/>
        public string ZSPMDM15;
        /// <remarks/>
        public string ZSPMDM16;
        /// <remarks/>
        public string ZSPMDM17;
        /// <remarks/>
        public string YSQBSR1;
        /// <remarks/>
        public string YSQBSR2;
        /// <remarks/>
        public string YSQBSR3;
        /// <remarks/>
        public string YSQBSR4;
        /// <remarks/>
        public string YSQBSR5;
        /// <remarks/>
        public string YSQBSR6;
        /// <remarks/>
        public string YSQBSR7;
        /// <remarks/>
        public string YSQBSR8;
        /// <remarks/>
        public string YSQBSR9;
        /// <remarks/>
        public string YSQBSR10;
        /// <remarks/>
        public string YSQBSR11;
        /// <remarks/>
        public string YSQBSR12;
        /// <remarks/>
        public string YSQBSR13;
        /// <remarks/>
        public string YSQBSR14;
        /// <remarks/>
        public string YSQBSR15;
        /// <remarks/>
        public string YSQBSR16;
        /// <remarks/>
        public string YSQBSR17;
        /// <remarks/>
        public string YSJCXME1;
        /// <remarks/>
        public string YSJCXME2;
        /// <remarks/>
        public string YSJCXME3;
        /// <remarks/>
        public string YSJCXME4;
        /// <remarks/>
        public string YSJCXME5;
        /// <remarks/>
        public string YSJCXME6;
        /// <remarks/>
        public string YSJCXME7;
        /// <remarks/>
        public string YSJCXME8;
        /// <remarks/>
        public string YSJCXME9;
        /// <remarks/>
        public string YSJCXME10;
        /// <remarks/>
        public string YSJCXME11;
        /// <remarks/>
        public string YSJCXME12;
        /// <remarks/>
        public string YSJCXME13;
        /// <remarks/>
        public string YSJCXME14;
        /// <remarks/>
        public string YSJCXME15;
        /// <remarks/>
        public string YSJCXME16;
        /// <remarks/>
        public string YSJCXME17;
        /// <remarks/>
        public string YSYYE1;
        /// <remarks/>
        public string YSYYE2;
        /// <remarks/>
        public string YSYYE3;
        /// <remarks/>
        public string YSYYE4;
        /// <remarks/>
        public string YSYYE5;
        /// <remarks/>
        public string YSYYE6;
        /// <remarks/>
        public string YSYYE7;
        /// <remarks/>
        public string YSYYE8;
        /// <remarks/>
        public string YSYYE9;
        /// <remarks/>
        public string YSYYE10;
        /// <remarks/>
        public string YSYYE11;
        /// <remarks/>
        public string YSYYE12;
        /// <remarks/>
        public string YSYYE13;
        /// <remarks/>
        public string YSYYE14;
        /// <remarks/>
        public string YSYYE15;
        /// <remarks/>
        public string YSYYE16;
        /// <remarks/>
        public string YSYYE17;
        /// <remarks/>
        public string MSQBSR1;
        /// <remarks/>
        public string MSQBSR2;
        /// <remarks/>
        public string MSQBSR3;
        /// <remarks/>
        public string MSQBSR4;
        /// <remarks/>
        public string MSQBSR5;
        /// <remarks/>
        public string MSQBSR6;
        /// <remarks/>
        public string MSQBSR7;
        /// <remarks/>
        public string MSQBSR8;
        /// <remarks/>
        public string MSQBSR9;
        /// <remarks/>
        public string MSQBSR10;
        /// <remarks/>
        public string MSQBSR11;
        /// <remarks/>
        public string MSQBSR12;
        /// <remarks/>
        public string MSQBSR13;
        /// <remarks/>
        public string MSQBSR14;
        /// <remarks/>
        public string MSQBSR15;
        /// <remarks/>
        public string MSQBSR16;
        /// <remarks/>
        public string MSQBSR17;
        /// <remarks/>
        public string MSJCXME1;
        /// <remarks/>
        public string MSJCXME2;
        /// <remarks/>
        public string MSJCXME3;
        /// <remarks/>
        public string MSJCXME4;
        /// <remarks/>
        public string MSJCXME5;
        /// <remarks/>
        public string MSJCXME6;
        /// <remarks/>
        public string MSJCXME7;
        /// <remarks/>
        public string MSJCXME8;
        /// <remarks/>
        public string MSJCXME9;
        /// <remarks/>
        public string MSJCXME10;
        /// <remarks/>
        public string MSJCXME11;
        /// <remarks/>
        public string MSJCXME12;
        /// <remarks/>
        public string MSJCXME13;
        /// <remarks/>
        public string MSJCXME14;
        /// <remarks/>
        public string MSJCXME15;
        /// <remarks/>
        public string MSJCXME16;
        /// <remarks/>
        public string MSJCXME17;
        /// <remarks/>
        public string MSYYE1;
        /// <remarks/>
        public string MSYYE2;
        /// <remarks/>
        public string MSYYE3;
        /// <remarks/>
        public string MSYYE4;
        /// <remarks/>
        public string MSYYE5;
        /// <remarks/>
        public string MSYYE6;
        /// <remarks/>
        public string MSYYE7;
        /// <remarks/>
        public string MSYYE8;
        /// <remarks/>
        public string MSYYE9;
        /// <remarks/>
        public string MSYYE10;
        /// <remarks/>
        public string MSYYE11;
        /// <remarks/>
        public string MSYYE12;
        /// <remarks/>
        public string MSYYE13;
        /// <remarks/>
        public string MSYYE14;
        /// <remarks/>
        public string MSYYE15;
        /// <remarks/>
        public string MSYYE16;
        /// <remarks/>
        public string MSYYE17;
        /// <remarks/>
        public string SL1;
        /// <remarks/>
        public string SL2;
        /// <remarks/>
        public string SL3;
        /// <remarks/>
        public string SL4;
        /// <remarks/>
        public string SL5;
        /// <remarks/>
        public string SL6;
        /// <remarks/>
        public string SL7;
        /// <remarks/>
        public string SL8;
        /// <remarks/>
        public string SL9;
        /// <remarks/>
        public string SL10;
        /// <remarks/>
        public string SL11;
        /// <remarks/>
        public string SL12;
        /// <remarks/>
        public string SL13;
        /// <remarks/>
        public string SL14;
        /// <remarks/>
        public string SL15;
        /// <remarks/>
        public string SL16;
        /// <remarks/>
        public string SL17;
        /// <remarks/>
        public string YNSE1;
        /// <remarks/>
        public string YNSE2;
        /// <remarks/>
        public string YNSE3;
        /// <remarks/>
        public string YNSE4;
        /// <remarks/>
        public string YNSE5;
        /// <remarks/>
        public string YNSE6;
        /// <remarks/>
        public string YNSE7;
        /// <remarks/>
        public string YNSE8;
        /// <remarks/>
        public string YNSE9;
        /// <remarks/>
        public string YNSE10;
        /// <remarks/>
        public string YNSE11;
        /// <remarks/>
        public string YNSE12;
        /// <remarks/>
        public string YNSE13;
        /// <remarks/>
        public string YNSE14;
        /// <remarks/>
        public string YNSE15;
        /// <remarks/>
        public string YNSE16;
        /// <remarks/>
        public string YNSE17;
        /// <remarks/>
        public string MJSE1;
        /// <remarks/>
        public string MJSE2;
        /// <remarks/>
        public string MJSE3;
        /// <remarks/>
        public string MJSE4;
        /// <remarks/>
        public string MJSE5;
        /// <remarks/>
        public string MJSE6;
        /// <remarks/>
        public string MJSE7;
        /// <remarks/>
        public string MJSE8;
        /// <remarks/>
        public string MJSE9;
        /// <remarks/>
        public string MJSE10;
        /// <remarks/>
        public string MJSE11;
        /// <remarks/>
        public string MJSE12;
        /// <remarks/>
        public string MJSE13;
        /// <remarks/>
        public string MJSE14;
        /// <remarks/>
        public string MJSE15;
        /// <remarks/>
        public string MJSE16;
        /// <remarks/>
        public string MJSE17;
        /// <remarks/>
        public string YINSE1;
        /// <remarks/>
        public string YINSE2;
        /// <remarks/>
        public string YINSE3;
        /// <remarks/>
        public string YINSE4;
        /// <remarks/>
        public string YINSE5;
        /// <remarks/>
        public string YINSE6;
        /// <remarks/>
        public string YINSE7;
        /// <remarks/>
        public string YINSE8;
        /// <remarks/>
        public string YINSE9;
        /// <remarks/>
        public string YINSE10;
        /// <remarks/>
        public string YINSE11;
        /// <remarks/>
        public string YINSE12;
        /// <remarks/>
        public string YINSE13;
        /// <remarks/>
        public string YINSE14;
        /// <remarks/>
        public string YINSE15;
        /// <remarks/>
        public string YINSE16;
        /// <remarks/>
        public string YINSE17;
        /// <remarks/>
        public string YBTSE1;
        /// <remarks/>
        public string YBTSE2;
        /// <remarks/>
        public string YBTSE3;
        /// <remarks/>
        public string YBTSE4;
        /// <remarks/>
        public string YBTSE5;
        /// <remarks/>
        public string YBTSE6;
        /// <remarks/>
        public string YBTSE7;
        /// <remarks/>
        public string YBTSE8;
        /// <remarks/>
        public string YBTSE9;
        /// <remarks/>
        public string YBTSE10;
        /// <remarks/>
        public string YBTSE11;
        /// <remarks/>
        public string YBTSE12;
        /// <remarks/>
        public string YBTSE13;
        /// <remarks/>
        public string YBTSE14;
        /// <remarks/>
        public string YBTSE15;
        /// <remarks/>
        public string YBTSE16;
        /// <remarks/>
        public string YBTSE17;
        /// <remarks/>
        public string XWQYJMBZ1;
        /// <remarks/>
        public string XWQYJMBZ2;
        /// <remarks/>
        public string XWQYJMBZ3;
        /// <remarks/>
        public string XWQYJMBZ4;
        /// <remarks/>
        public string XWQYJMBZ5;
        /// <remarks/>
        public string XWQYJMBZ6;
        /// <remarks/>
        public string XWQYJMBZ7;
        /// <remarks/>
        public string XWQYJMBZ8;
        /// <remarks/>
        public string XWQYJMBZ9;
        /// <remarks/>
        public string XWQYJMBZ10;
        /// <remarks/>
        public string XWQYJMBZ11;
        /// <remarks/>
        public string XWQYJMBZ12;
        /// <remarks/>
        public string XWQYJMBZ13;
        /// <remarks/>
        public string XWQYJMBZ14;
        /// <remarks/>
        public string XWQYJMBZ15;
        /// <remarks/>
        public string XWQYJMBZ16;
        /// <remarks/>
        public string XWQYJMBZ17;
    }
    #endregion

    #region 金融保险业增值税预缴纳税申报表
    /// <summary>
    /// 金融保险业增值税预缴纳税申报表
    /// </summary>
    public class TypeJryysRow {
        /// <remarks/>
        public TypeJryysTable Row;
    }
    #endregion

    #region 报表头
    /// <summary>
    /// 报表头
    /// </summary>
    public class TypeJryysHead {

        /// <remarks/>
        public string NSRNM;

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string SWGLM;

        /// <remarks/>
        public string JJLX;

        /// <remarks/>
        public string ZCLX;

        /// <remarks/>
        public string DZ;

        /// <remarks/>
        public string KHYH;

        /// <remarks/>
        public string KHZH;

        /// <remarks/>
        public string FRDB;

        /// <remarks/>
        public string CWFZR;

        /// <remarks/>
        public string DLRMC;

        /// <remarks/>
        public string DLRDZ;

        /// <remarks/>
        public string DLRDH;

        /// <remarks/>
        public string DBRXM;
    }
    #endregion
}
