/*
 * Provides a ReportHelper for SB074 that accepts only item code 67 with one of five product codes
 * and fills a table with those products.
 */
using Bravotix.Qyd.Data;
using System.Data;
using Bravotix.Qyd.Data.Hd07;

namespace Declarations.WasteFund
{
    public class SB074Helper:ReportHelper
    {
        #region 实现基础设施
        /// <summary>
        /// Uses the same code test as FormSB074.GetLoadError, so the entries listed here match the
        /// ones that allow the form to open.
        /// </summary>
        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            return szpmRow.ZSXMDM == "67"
                && (szpmRow.ZSPMDM == "0100"
                    || szpmRow.ZSPMDM == "0200"
                    || szpmRow.ZSPMDM == "0300"
                    || szpmRow.ZSPMDM == "0400"
                    || szpmRow.ZSPMDM == "0500");
        }
        #endregion

        /// <summary>
        /// 加载数据到指定的DataTable里面
        /// </summary>
        /// <param name="dataTable">要加载到的目标DataTable</param>
        /// <returns>加载了数据的DataTable</returns>
        public DataTable LoadDataSource(DataTable dataTable)
        {
            // The table is cleared first, so calling this again replaces the rows instead of
            // adding to them. The table must already have Code and Name columns, and each accepted
            // SZPM row becomes one row.
            dataTable.Rows.Clear();
            foreach (DJ_SZPMRow szpmRow in DJ_SZPM.SZPM)
            {
                if (!ValidateSZPM2(szpmRow))
                    continue;
                DataRow row = dataTable.NewRow();
                row["Code"] = szpmRow.ZSPMDM;
                row["Name"] = szpmRow.ZSPMDM_MC;
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

    }
}
