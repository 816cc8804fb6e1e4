/*
 * Defines a ReportHelper subclass whose only member is a parameterless constructor that calls the
 * base constructor.
 */
using Bravotix.Qyd.Data;

namespace Declaration.ConsumptionTax.ProductionSales
{
    public class SB062Helper : ReportHelper
    {
        public SB062Helper()
            : base()
        {
        }
    }
}
