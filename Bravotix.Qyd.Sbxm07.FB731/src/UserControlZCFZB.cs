using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB731
{
    /// <summary>
    /// 村集体经济组织会计报表 资产负债表（FB731）：the rows of the statement's ZCFZB (行次, 项目,
    /// 年初数 NCS, 期末数 NMS), as FormFB731 hosts it; its head has no 编制日期.
    /// </summary>
    public class UserControlZCFZB : StatementTablePage
    {
        public UserControlZCFZB() : base("资产负债表", "FB731", "ZCFZB", "ZcfzbHead", "ZcfzbRow", new string[] { "NCS", "NMS" }, "年初数", "期末数")
        {
        }

        protected override void WriteHead(object head)
        {
            DataElements.Set(head, "FBDM", XSLKey);
            DataElements.Set(head, "NSRNM", NsrBasicInfor.Nsrnm);
            DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
            DataElements.Set(head, "BZDW", NsrBasicInfor.Nsrmc);
        }
    }
}
