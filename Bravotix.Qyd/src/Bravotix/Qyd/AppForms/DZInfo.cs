/*
 * Holds one tax line's data: levy item and sub-item codes, optional electronic levy code and name,
 * and the sales, tax and total amounts, set directly or through the four-value constructor.
 */
using System.Windows.Forms;

using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.AppForms
{
    public class DZInfo
    {
        public string LevyItemCode; // 征收项目代码
        public string LevySubItemCode; // 征收品目代码
        public string ElectronicLevyItemCode;
        public string ElectronicLevyItemName;
        public decimal SalesAmount; // 销售额
        public decimal TaxAmount;  // 税额
        public decimal TotalSale; // 合计
        public DZInfo()
        {
        }

        /// <summary>
        /// Sets only codes and amounts; the electronic code and name stay null and TotalSale stays
        /// zero unless assigned separately.
        /// </summary>
        public DZInfo(string zsxmdm, string zspmdm, decimal xse, decimal se)
        {
            this.LevyItemCode = zsxmdm;
            this.LevySubItemCode = zspmdm;
            this.SalesAmount = xse;
            this.TaxAmount = se;
        }
    }

    
}
