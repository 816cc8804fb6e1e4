using System.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;
using DevExpress.XtraGrid.Columns;

namespace Bravotix.Qyd.Sbxm07.FB741
{
    /// <summary>
    /// 民间非营利组织 业务活动表（FB742）：the rows of the statement's YWHDB (行次, 项目, then 本月数
    /// and 本年累计数, each 非限定性, 限定性 and 合计), hosted by FormFB741 beside the part's
    /// balance sheet. Each 合计 is its row's 非限定性 plus 限定性, worked out as they change.
    /// </summary>
    public class UserControlYWHDB : StatementTablePage
    {
        public UserControlYWHDB() : base("业务活动表", "FB742", "YWHDB", "YwhdbHead", "YwhdbRow",
            new string[] { "BYSFXDX", "BYSXDX", "BYSHJ", "BNLJSFXDX", "BNLJSXDX", "BNLJSHJ" },
            "本月非限定性", "本月限定性", "本月合计", "本年累计非限定性", "本年累计限定性", "本年累计合计")
        {
            gridView.Columns["JE2"].Options |= ColumnOptions.ReadOnly;
            gridView.Columns["JE5"].Options |= ColumnOptions.ReadOnly;
            table.ColumnChanged += new DataColumnChangeEventHandler(table_ColumnChanged);
        }

        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            string name = e.Column.ColumnName;
            if (name == "JE0" || name == "JE1")
                e.Row["JE2"] = StaticLib.ToDecimal(e.Row["JE0"]) + StaticLib.ToDecimal(e.Row["JE1"]);
            else if (name == "JE3" || name == "JE4")
                e.Row["JE5"] = StaticLib.ToDecimal(e.Row["JE3"]) + StaticLib.ToDecimal(e.Row["JE4"]);
        }
    }
}
