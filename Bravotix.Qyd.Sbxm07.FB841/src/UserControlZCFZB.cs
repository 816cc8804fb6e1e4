using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB841
{
    /// <summary>
    /// 资产负债表：the rows of the statement's ZCFZB (行次, 项目, 年初数 NCS, 期末数 NMS).
    /// </summary>
    public class UserControlZCFZB : StatementTablePage
    {
        public UserControlZCFZB() : base("资产负债表", "FB841", "ZCFZB", "ZcfzbHead", "ZcfzbRow", new string[] { "NCS", "NMS" }, "年初数", "期末数")
        {
        }
    }
}
