using System.Xml.Serialization;

namespace Bravotix.Qyd.Data.Zenmetor.ConsumptionSalesSummaryReturn {
    #region 报表体
    /// <summary>
    /// 报表体
    /// </summary>
    public class TypeBody {

        /// <summary>
        /// 报表头
        /// </summary>
        public TypeJyzYxsyphzbHead DataHead;

        /// <summary>
        /// 报表体
        /// </summary>
        [XmlArrayItemAttribute("Row", IsNullable=false)]
        public TypeJyzYxsyphzbMx[] DataRows;

        /// <summary>
        /// 行级合计
        /// </summary>
        public TypeDataXj DataXj;
    }
    #endregion
}
