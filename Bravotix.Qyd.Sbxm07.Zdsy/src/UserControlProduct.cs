/*
 * Gives ZdsyListPage the shape of the product table: the row class, 26 columns in display order,
 * the four that hold text, the name column every row must fill, and how DataB2 is read from and
 * replaced on the return body. The base class does all loading, editing, checking and saving
 * through these members.
 */
using System;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>
    /// 重点税源工业企业主要产品情况（FB042，Body.DataB2）：本期与上年同期的库存、产量、销量、价格、
    /// 收入、利润与税额，每种产品一行；a list page of FormZdsy (ZdsyListPage).
    /// </summary>
    public class UserControlProduct : ZdsyListPage
    {
        /// <summary>
        /// Each field name must be a public field of ZDSYSBBodyDataB2FB042Row, because the base
        /// class reads and writes the fields by reflection. The order here is the grid's column
        /// order.
        /// </summary>
        private static readonly string[,] columns = new string[,]
        {
            { "CP_DM", "产品代码" }, { "CP_MC", "产品名称" }, { "BZ", "备注" }, { "JLDW_DM", "计量单位" },
            { "BQQCCPKC", "期初产品库存（本期）" }, { "SNQCCPKC", "期初产品库存（上年同期）" },
            { "BQCPCL", "产品产量（本期）" }, { "SNCPCL", "产品产量（上年同期）" },
            { "BQCPXL", "产品销量（本期）" }, { "SNCPXL", "产品销量（上年同期）" },
            { "BQCPXSJG", "产品销售价格（本期）" }, { "SNCPXSJG", "产品销售价格（上年同期）" },
            { "BQCKCPXL", "出口产品销量（本期）" }, { "SNCKCPXL", "出口产品销量（上年同期）" },
            { "BQXSSR_JE", "销售收入（本期）" }, { "SNXSSR_JE", "销售收入（上年同期）" },
            { "BQCPXSLR", "产品销售利润（本期）" }, { "SNCPXSLR", "产品销售利润（上年同期）" },
            { "BQJSXS_JE", "计税销售额（本期）" }, { "SNJSXS_JE", "计税销售额（上年同期）" },
            { "BQCJJZSE_JE", "从价计征税额（本期）" }, { "SNCJJZSE_JE", "从价计征税额（上年同期）" },
            { "BQCLJZSE_JE", "从量计征税额（本期）" }, { "SNCLJZSE_JE", "从量计征税额（上年同期）" },
            { "BQYNZYSE_JE", "应纳资源税额（本期）" }, { "SNYNZYSE_JE", "应纳资源税额（上年同期）" },
        };

        private static UserControlProduct instance;

        private UserControlProduct()
            : base("重点税源工业企业主要产品情况")
        {
            Name = "UserControlProduct";
        }

        public static UserControlProduct Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlProduct();
                return instance;
            }
        }

        protected override Type RowType
        {
            get { return typeof(ZDSYSBBodyDataB2FB042Row); }
        }

        protected override string[,] Columns
        {
            get { return columns; }
        }

        protected override string[] TextFields
        {
            // Fields missing from this list become decimal columns that start at 0. Codes, names,
            // notes and units are listed here so they stay text.
            get { return new string[] { "CP_DM", "CP_MC", "BZ", "JLDW_DM" }; }
        }

        protected override string NameField
        {
            get { return "CP_MC"; }
        }

        protected override string EmptyMessage
        {
            get { return "请填写主要产品情况！"; }
        }

        protected override string XSLKey
        {
            get { return "FB042"; }
        }

        protected override Array GetRows(ZDSYSBBody body)
        {
            // Null when the return has no product table yet; the base class then loads no rows.
            return body.DataB2 == null ? null : body.DataB2.DataRows;
        }

        protected override void SetRows(ZDSYSBBody body, YysFBDataHead head, Array rows)
        {
            // The whole table, header and rows alike, is replaced on each save. The cast holds
            // because the base builds the array with RowType.
            body.DataB2 = new ZDSYSBBodyDataB2FB042();
            body.DataB2.DataHead = head;
            body.DataB2.DataRows = (ZDSYSBBodyDataB2FB042Row[])rows;
        }
    }
}
