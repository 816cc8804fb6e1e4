/*
 * Gives ZdsyListPage the shape of the real-estate project table: the row class, 33 columns in
 * display order, the seven that hold text, the project-name column each row must fill, and how
 * DataB4 is read from and replaced on the return body. Every other step is done by the base class
 * through these members.
 */
using System;
using Bravotix.Qyd.Data.Zenmetor07;

namespace Bravotix.Qyd.Sbxm07.Zdsy
{
    /// <summary>
    /// 重点税源房地产开发项目情况（FB044，Body.DataB4，按季报送）：每个开发项目一行，面积、收入、
    /// 成本、预收款、价格与已缴的营业税、土地增值税；a list page of FormZdsy
    /// (ZdsyListPage). Not part 052's property-tax page of the same name.
    /// </summary>
    public class UserControlRealEstate : ZdsyListPage
    {
        /// <summary>
        /// Each field name must be a public field of ZDSYSBBodyDataB4FB044Row, because the base
        /// class reaches the fields by reflection. The order here sets the grid's column order.
        /// </summary>
        private static readonly string[,] columns = new string[,]
        {
            { "XXH", "项目序号" }, { "XMMC", "项目名称" }, { "FWYT", "房屋用途代码" }, { "FWYT_MC", "房屋用途" },
            { "SKZSFS_DM", "税款征收方式代码" }, { "SKZSFS_MC", "税款征收方式" }, { "XMPZSJ", "项目批准时间" },
            { "XMTZZE_JE", "项目投资总额" }, { "TDMJ", "土地面积" }, { "JZMJ", "建筑面积" }, { "KSJZMJ", "可售建筑面积" },
            { "XSSR", "销售收入" }, { "TDCB_JE", "土地成本" }, { "QQGCF", "前期工程费" }, { "JZAZGCF", "建筑安装工程费" },
            { "GGPTSSF", "公共配套设施费" }, { "KFJJFY", "开发间接费用" }, { "YJZXSMJ", "已竣工销售面积" },
            { "BNXSMJ", "本年销售面积" }, { "DNXSMJ", "当季销售面积" }, { "BNYSK", "本年预收款" }, { "DNYSK", "当季预收款" },
            { "BNQMXSJG", "本年期末销售价格" }, { "DNQMXSJG", "当季期末销售价格" },
            { "BNLJYNYYS_JE", "本年累计应纳营业税" }, { "BNLJYJYYS_JE", "本年累计已缴营业税" },
            { "YJJTDZZS_JE", "预缴土地增值税" }, { "HSQJTDZZS_JE", "核算清缴土地增值税" },
            { "KFCB_JE", "开发成本" }, { "TDCB", "单位土地成本" }, { "KFJJ_JE", "开发间接费" },
            { "YJYYS", "已缴营业税" }, { "YJTDZZS", "已缴土地增值税" },
        };

        private static UserControlRealEstate instance;

        private UserControlRealEstate()
            : base("重点税源房地产开发项目情况")
        {
            Name = "UserControlRealEstate";
        }

        public static UserControlRealEstate Instance
        {
            get
            {
                if (instance == null)
                    instance = new UserControlRealEstate();
                return instance;
            }
        }

        protected override Type RowType
        {
            get { return typeof(ZDSYSBBodyDataB4FB044Row); }
        }

        protected override string[,] Columns
        {
            get { return columns; }
        }

        protected override string[] TextFields
        {
            // The serial number, the codes with their names, and the approval time stay text. All
            // 26 other columns become decimals that start at 0.
            get { return new string[] { "XXH", "XMMC", "FWYT", "FWYT_MC", "SKZSFS_DM", "SKZSFS_MC", "XMPZSJ" }; }
        }

        protected override string NameField
        {
            // Check refuses any row whose project name is blank.
            get { return "XMMC"; }
        }

        protected override string EmptyMessage
        {
            get { return "请填写房地产开发项目情况！"; }
        }

        protected override string XSLKey
        {
            get { return "FB044"; }
        }

        protected override Array GetRows(ZDSYSBBody body)
        {
            // Null when the return has no DataB4 yet; the base class then shows an empty grid.
            return body.DataB4 == null ? null : body.DataB4.DataRows;
        }

        protected override void SetRows(ZDSYSBBody body, YysFBDataHead head, Array rows)
        {
            // The header and all rows are replaced together on each save. The cast relies on the
            // base creating the array with RowType.
            body.DataB4 = new ZDSYSBBodyDataB4FB044();
            body.DataB4.DataHead = head;
            body.DataB4.DataRows = (ZDSYSBBodyDataB4FB044Row[])rows;
        }
    }
}
