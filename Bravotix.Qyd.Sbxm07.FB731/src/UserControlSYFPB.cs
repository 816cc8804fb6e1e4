using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB731
{
    /// <summary>
    /// 村集体经济组织会计报表 收益及收益分配表（FB732）：the rows of the statement's SYFPB (行次, 项目,
    /// 金额 JE) with the year of the period (SSND), as FormFB731 hosts it.
    /// </summary>
    public class UserControlSYFPB : StatementTablePage
    {
        public UserControlSYFPB() : base("收益及收益分配表", "FB732", "SYFPB", "SyfpbHead", "SyfpbRow", new string[] { "JE" }, "金额")
        {
        }

        protected override void WriteHead(object head)
        {
            DataElements.Set(head, "FBDM", XSLKey);
            DataElements.Set(head, "NSRNM", NsrBasicInfor.Nsrnm);
            DataElements.Set(head, "NSRSBH", NsrBasicInfor.Nsrsbh);
            DataElements.Set(head, "BZDW", NsrBasicInfor.Nsrmc);
            DataElements.Set(head, "SSND", SSQS.Year.ToString());
        }
    }
}
