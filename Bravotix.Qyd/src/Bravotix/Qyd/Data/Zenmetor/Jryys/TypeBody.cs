namespace Bravotix.Qyd.Data.Zenmetor.Jryys {
    #region 报表体
    /// <summary>
    /// 报表体
    /// </summary>
    public class TypeBody {

        /// <summary>
        /// 报表头
        /// </summary>
        public TypeJryysHead DataHead;
        /// <summary>
        /// 报表体
        /// </summary>
        public TypeJryysRow DataRows;
        /// <summary>
        /// 简易征税征收率的销售额明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datadkmx")]
        public DataDKMX Datadkmx;
        /// <summary>
        /// 差额征税开具发票的销售额及扣除额明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datajcmx")]
        public YysBodyDatajcmx DeductionDetail;
        /// <summary>
        /// 减免税减免额和免税销售额明细
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datajmsmx")]
        public Bravotix.Qyd.Data.Zenmetor.SB039.Deduction Deduction;
    }
    #endregion
}
