using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB761
{
    /// <summary>
    /// 农民专业合作社 资产负债表（FB761）：the rows of the statement's ZCFZB (行次, 项目, 年初数 NCS,
    /// 期末数 NMS), hosted by FormFB761 beside the part's 盈余及盈余分配表.
    /// </summary>
    public class UserControlZCFZB : StatementTablePage
    {
        public UserControlZCFZB() : base("资产负债表", "FB761", "ZCFZB", "ZcfzbHead", "ZcfzbRow", new string[] { "NCS", "NMS" }, "年初数", "期末数")
        {
        }
    }
}
