namespace Bravotix.Qyd.Data.Zenmetor.Kjbb {
    #region 金融保险业会计报表类

    /// <summary>
    /// 金融保险业会计报表类
    /// </summary>
    public class Kjbb {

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
        public string SBBDM;

        /// <remarks/>
        public string SBBMC;

        /// <remarks/>
        public string SBBLX;

        /// <remarks/>
        public string SBNY;

        /// <remarks/>
        public string SSQS;

        /// <remarks/>
        public string SSQZ;

        /// <remarks/>
        public string SBRQ;

        /// <remarks/>
        public string ZSXMDM;

        /// <remarks/>
        public string ZSXMMC;

        /// <remarks/>
        public string SE;
    }
    #endregion

    #region 损益表数据
    /// <summary>
    /// 损益表数据
    /// </summary>
    public class TypeSybData {
        /// <remarks/>
        public string A1;

        /// <remarks/>
        public string A2;

        /// <remarks/>
        public string A3;

        /// <remarks/>
        public string A4;

        /// <remarks/>
        public string A5;

        /// <remarks/>
        public string A6;

        /// <remarks/>
        public string A7;

        /// <remarks/>
        public string A8;

        /// <remarks/>
        public string A9;

        /// <remarks/>
        public string A10;

        /// <remarks/>
        public string A11;

        /// <remarks/>
        public string A12;

        /// <remarks/>
        public string A13;

        /// <remarks/>
        public string A14;

        /// <remarks/>
        public string A15;

        /// <remarks/>
        public string A16;

        /// <remarks/>
        public string A17;

        /// <remarks/>
        public string A18;

        /// <remarks/>
        public string A19;

        /// <remarks/>
        public string A20;

        /// <remarks/>
        public string A21;

        /// <remarks/>
        public string A22;

        /// <remarks/>
        public string A23;

        /// <remarks/>
        public string A24;

        /// <remarks/>
        public string A25;

        /// <remarks/>
        public string A26;

        /// <remarks/>
        public string A27;

        /// <remarks/>
        public string A28;

        /// <remarks/>
        public string A29;

        /// <remarks/>
        public string A30;

        /// <remarks/>
        public string A31;

        /// <remarks/>
        public string A32;

        /// <remarks/>
        public string A33;

        /// <remarks/>
        public string A34;

        /// <remarks/>
        public string A35;

        /// <remarks/>
        public string A36;

        /// <remarks/>
        public string A37;

        /// <remarks/>
        public string A38;

        /// <remarks/>
        public string A39;

        /// <remarks/>
        public string A40;

        /// <remarks/>
        public string B1;

        /// <remarks/>
        public string B2;

        /// <remarks/>
        public string B3;

        /// <remarks/>
        public string B4;

        /// <remarks/>
        public string B5;

        /// <remarks/>
        public string B6;

        /// <remarks/>
        public string B7;

        /// <remarks/>
        public string B8;

        /// <remarks/>
        public string B9;

        /// <remarks/>
        public string B10;

        /// <remarks/>
        public string B11;

        /// <remarks/>
        public string B12;

        /// <remarks/>
        public string B13;

        /// <remarks/>
        public string B14;

        /// <remarks/>
        public string B15;

        /// <remarks/>
        public string B16;

        /// <remarks/>
        public string B17;

        /// <remarks/>
        public string B18;

        /// <remarks/>
        public string B19;

        /// <remarks/>
        public string B20;

        /// <remarks/>
        public string B21;

        /// <remarks/>
        public string B22;

        /// <remarks/>
        public string B23;

        /// <remarks/>
        public string B24;

        /// <remarks/>
        public string B25;

        /// <remarks/>
        public string B26;

        /// <remarks/>
        public string B27;

        /// <remarks/>
        public string B28;

        /// <remarks/>
        public string B29;

        /// <remarks/>
        public string B30;

        /// <remarks/>
        public string B31;

        /// <remarks/>
        public string B32;

        /// <remarks/>
        public string B33;

        /// <remarks/>
        public string B34;

        /// <remarks/>
        public string B35;

        /// <remarks/>
        public string B36;

        /// <remarks/>
        public string B37;

        /// <remarks/>
        public string B38;

        /// <remarks/>
        public string B39;

        /// <remarks/>
        public string B40;

        /// <remarks/>
        public string C1;

        /// <remarks/>
        public string C2;

        /// <remarks/>
        public string C3;
    }
    #endregion

    #region 损益表报表头
    /// <summary>
    /// 损益表报表头
    /// </summary>
    public class TypeSybHead {

        /// <remarks/>
        public string FBDM;

        /// <remarks/>
        public string NSRNM;

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string BZDW;

        /// <remarks/>
        public string ZGBM;

        /// <remarks/>
        public string SSNY;
    }
    #endregion

    #region 损益表报表体
    /// <summary>
    /// 损益表报表体
    /// </summary>
    public class TypeSybBody {

        /// <remarks/>
        public TypeSybHead SybHead;

        /// <remarks/>
        public TypeSybData SybRow;
    }
    #endregion

    #region 资产负债表数据
    /// <summary>
    /// 资产负债表数据
    /// </summary>
    public class TypeZcfzbData {
        /// <remarks/>
        public string A1;

        /// <remarks/>
        public string A2;

        /// <remarks/>
        public string A3;

        /// <remarks/>
        public string A4;

        /// <remarks/>
        public string A5;

        /// <remarks/>
        public string A6;

        /// <remarks/>
        public string A7;

        /// <remarks/>
        public string A8;

        /// <remarks/>
        public string A9;

        /// <remarks/>
        public string A10;

        /// <remarks/>
        public string A11;

        /// <remarks/>
        public string A12;

        /// <remarks/>
        public string A13;

        /// <remarks/>
        public string A14;

        /// <remarks/>
        public string A15;

        /// <remarks/>
        public string A16;

        /// <remarks/>
        public string A17;

        /// <remarks/>
        public string A18;

        /// <remarks/>
        public string A19;

        /// <remarks/>
        public string A20;

        /// <remarks/>
        public string A21;

        /// <remarks/>
        public string A22;

        /// <remarks/>
        public string A23;

        /// <remarks/>
        public string A24;

        /// <remarks/>
        public string A25;

        /// <remarks/>
        public string A26;

        /// <remarks/>
        public string A27;

        /// <remarks/>
        public string A28;

        /// <remarks/>
        public string A29;

        /// <remarks/>
        public string A30;

        /// <remarks/>
        public string A31;

        /// <remarks/>
        public string A32;

        /// <remarks/>
        public string A33;

        /// <remarks/>
        public string A34;

        /// <remarks/>
        public string A35;

        /// <remarks/>
        public string A36;

        /// <remarks/>
        public string A37;

        /// <remarks/>
        public string A38;

        /// <remarks/>
        public string A39;

        /// <remarks/>
        public string A40;

        /// <remarks/>
        public string A41;

        /// <remarks/>
        public string A42;

        /// <remarks/>
        public string A43;

        /// <remarks/>
        public string A44;

        /// <remarks/>
        public string A45;

        /// <remarks/>
        public string A46;

        /// <remarks/>
        public string A47;

        /// <remarks/>
        public string A48;

        /// <remarks/>
        public string A49;

        /// <remarks/>
        public string A50;

        /// <remarks/>
        public string A51;

        /// <remarks/>
        public string A52;

        /// <remarks/>
        public string A53;

        /// <remarks/>
        public string A54;

        /// <remarks/>
        public string A55;

        /// <remarks/>
        public string A56;

        /// <remarks/>
        public string A57;

        /// <remarks/>
        public string A58;

        /// <remarks/>
        public string A59;

        /// <remarks/>
        public string A60;

        /// <remarks/>
        public string A61;

        /// <remarks/>
        public string A62;

        /// <remarks/>
        public string A63;

        /// <remarks/>
        public string A64;

        /// <remarks/>
        public string A65;

        /// <remarks/>
        public string A66;

        /// <remarks/>
        public string A67;

        /// <remarks/>
        public string A68;

        /// <remarks/>
        public string A69;

        /// <remarks/>
        public string A70;

        /// <remarks/>
        public string A71;

        /// <remarks/>
        public string A72;

        /// <remarks/>
        public string A73;

        /// <remarks/>
        public string A74;

        /// <remarks/>
        public string A75;

        /// <remarks/>
        public string A76;

        /// <remarks/>
        public string A77;

        /// <remarks/>
        public string A78;

        /// <remarks/>
        public string A79;

        /// <remarks/>
        public string A80;

        /// <remarks/>
        public string A81;

        /// <remarks/>
        public string A82;

        /// <remarks/>
        public string A83;

        /// <remarks/>
        public string A84;

        /// <remarks/>
        public string A85;

        /// <remarks/>
        public string A86;

        /// <remarks/>
        public string A87;

        /// <remarks/>
        public string A88;

        /// <remarks/>
        public string A89;

        /// <remarks/>
        public string A90;

        /// <remarks/>
        public string A91;

        /// <remarks/>
        public string A92;

        /// <remarks/>
        public string A93;

        /// <remarks/>
        public string A94;

        /// <remarks/>
        public string A95;

        /// <remarks/>
        public string A96;

        /// <remarks/>
        public string A97;

        /// <remarks/>
        public string A98;

        /// <remarks/>
        public string A99;

        /// <remarks/>
        public string A100;

        /// <remarks/>
        public string A101;

        /// <remarks/>
        public string A102;

        /// <remarks/>
        public string A103;

        /// <remarks/>
        public string A104;

        /// <remarks/>
        public string A105;

        /// <remarks/>
        public string A106;

        /// <remarks/>
        public string A107;

        /// <remarks/>
        public string A108;

        /// <remarks/>
        public string A109;

        /// <remarks/>
        public string A110;

        /// <remarks/>
        public string A111;

        /// <remarks/>
        public string A112;

        /// <remarks/>
        public string A113;

        /// <remarks/>
        public string A114;

        /// <remarks/>
        public string A115;

        /// <remarks/>
        public string A116;

        /// <remarks/>
        public string A117;

        /// <remarks/>
        public string A118;

        /// <remarks/>
        public string A119;

        /// <remarks/>
        public string A120;

        /// <remarks/>
        public string A121;

        /// <remarks/>
        public string A122;

        /// <remarks/>
        public string A123;

        /// <remarks/>
        public string A124;

        /// <remarks/>
        public string A125;

        /// <remarks/>
        public string A126;

        /// <remarks/>
        public string A127;

        /// <remarks/>
        public string A128;

        /// <remarks/>
        public string A129;

        /// <remarks/>
        public string A130;

        /// <remarks/>
        public string B1;

        /// <remarks/>
        public string B2;

        /// <remarks/>
        public string B3;

        /// <remarks/>
        public string B4;

        /// <remarks/>
        public string B5;

        /// <remarks/>
        public string B6;

        /// <remarks/>
        public string B7;

        /// <remarks/>
        public string B8;

        /// <remarks/>
        public string B9;

        /// <remarks/>
        public string B10;

        /// <remarks/>
        public string B11;

        /// <remarks/>
        public string B12;

        /// <remarks/>
        public string B13;

        /// <remarks/>
        public string B14;

        /// <remarks/>
        public string B15;

        /// <remarks/>
        public string B16;

        /// <remarks/>
        public string B17;

        /// <remarks/>
        public string B18;

        /// <remarks/>
        public string B19;

        /// <remarks/>
        public string B20;

        /// <remarks/>
        public string B21;

        /// <remarks/>
        public string B22;

        /// <remarks/>
        public string B23;

        /// <remarks/>
        public string B24;

        /// <remarks/>
        public string B25;

        /// <remarks/>
        public string B26;

        /// <remarks/>
        public string B27;

        /// <remarks/>
        public string B28;

        /// <remarks/>
        public string B29;

        /// <remarks/>
        public string B30;

        /// <remarks/>
        public string B31;

        /// <remarks/>
        public string B32;

        /// <remarks/>
        public string B33;

        /// <remarks/>
        public string B34;

        /// <remarks/>
        public string B35;

        /// <remarks/>
        public string B36;

        /// <remarks/>
        public string B37;

        /// <remarks/>
        public string B38;

        /// <remarks/>
        public string B39;

        /// <remarks/>
        public string B40;

        /// <remarks/>
        public string B41;

        /// <remarks/>
        public string B42;

        /// <remarks/>
        public string B43;

        /// <remarks/>
        public string B44;

        /// <remarks/>
        public string B45;

        /// <remarks/>
        public string B46;

        /// <remarks/>
        public string B47;

        /// <remarks/>
        public string B48;

        /// <remarks/>
        public string B49;

        /// <remarks/>
        public string B50;

        /// <remarks/>
        public string B51;

        /// <remarks/>
        public string B52;

        /// <remarks/>
        public string B53;

        /// <remarks/>
        public string B54;

        /// <remarks/>
        public string B55;

        /// <remarks/>
        public string B56;

        /// <remarks/>
        public string B57;

        /// <remarks/>
        public string B58;

        /// <remarks/>
        public string B59;

        /// <remarks/>
        public string B60;

        /// <remarks/>
        public string B61;

        /// <remarks/>
        public string B62;

        /// <remarks/>
        public string B63;

        /// <remarks/>
        public string B64;

        /// <remarks/>
        public string B65;

        /// <remarks/>
        public string B66;

        /// <remarks/>
        public string B67;

        /// <remarks/>
        public string B68;

        /// <remarks/>
        public string B69;

        /// <remarks/>
        public string B70;

        /// <remarks/>
        public string B71;

        /// <remarks/>
        public string B72;

        /// <remarks/>
        public string B73;

        /// <remarks/>
        public string B74;

        /// <remarks/>
        public string B75;

        /// <remarks/>
        public string B76;

        /// <remarks/>
        public string B77;

        /// <remarks/>
        public string B78;

        /// <remarks/>
        public string B79;

        /// <remarks/>
        public string B80;

        /// <remarks/>
        public string B81;

        /// <remarks/>
        public string B82;

        /// <remarks/>
        public string B83;

        /// <remarks/>
        public string B84;

        /// <remarks/>
        public string B85;

        /// <remarks/>
        public string B86;

        /// <remarks/>
        public string B87;

        /// <remarks/>
        public string B88;

        /// <remarks/>
        public string B89;

        /// <remarks/>
        public string B90;

        /// <remarks/>
        public string B91;

        /// <remarks/>
        public string B92;

        /// <remarks/>
        public string B93;

        /// <remarks/>
        public string B94;

        /// <remarks/>
        public string B95;

        /// <remarks/>
        public string B96;

        /// <remarks/>
        public string B97;

        /// <remarks/>
        public string B98;

        /// <remarks/>
        public string B99;

        /// <remarks/>
        public string B100;

        /// <remarks/>
        public string B101;

        /// <remarks/>
        public string B102;

        /// <remarks/>
        public string B103;

        /// <remarks/>
        public string B104;

        /// <remarks/>
        public string B105;

        /// <remarks/>
        public string B106;

        /// <remarks/>
        public string B107;

        /// <remarks/>
        public string B108;

        /// <remarks/>
        public string B109;

        /// <remarks/>
        public string B110;

        /// <remarks/>
        public string B111;

        /// <remarks/>
        public string B112;

        /// <remarks/>
        public string B113;

        /// <remarks/>
        public string B114;

        /// <remarks/>
        public string B115;

        /// <remarks/>
        public string B116;

        /// <remarks/>
        public string B117;

        /// <remarks/>
        public string B118;

        /// <remarks/>
        public string B119;

        /// <remarks/>
        public string B120;

        /// <remarks/>
        public string B121;

        /// <remarks/>
        public string B122;

        /// <remarks/>
        public string B123;

        /// <remarks/>
        public string B124;

        /// <remarks/>
        public string B125;

        /// <remarks/>
        public string B126;

        /// <remarks/>
        public string B127;

        /// <remarks/>
        public string B128;

        /// <remarks/>
        public string B129;

        /// <remarks/>
        public string B130;

        /// <remarks/>
        public string C1;

        /// <remarks/>
        public string C2;

        /// <remarks/>
        public string C3;

        /// <remarks/>
        public string C4;

        /// <remarks/>
        public string C5;

        /// <remarks/>
        public string C6;

        /// <remarks/>
        public string C7;

        /// <remarks/>
        public string C8;

        /// <remarks/>
        public string C9;

        /// <remarks/>
        public string C10;
    }
    #endregion

    #region 资产负债表报表头
    /// <summary>
    /// 资产负债表报表头
    /// </summary>
    public class TypeZcfzbHead {

        /// <remarks/>
        public string FBDM;

        /// <remarks/>
        public string NSRNM;

        /// <remarks/>
        public string NSRSBH;

        /// <remarks/>
        public string BZDW;

        /// <remarks/>
        public string ZGBM;

        /// <remarks/>
        public string SSRQ;
    }
    #endregion

    #region 资产负债表报表体
    /// <summary>
    /// 资产负债表报表体
    /// </summary>
    public class TypeZcfzbBody {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZcfzbHead")]
        public TypeZcfzbHead ZcfzbHead;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZcfzbRow")]
        public TypeZcfzbData ZcfzbRow;
    }
    #endregion

    #region 报表体
    /// <summary>
    /// 报表体
    /// </summary>
    public class TypeBody {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZCFZB")]
        public TypeZcfzbBody ZCFZB;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SYB")]
        public TypeSybBody IncomeStatement;
    }
    #endregion
}
