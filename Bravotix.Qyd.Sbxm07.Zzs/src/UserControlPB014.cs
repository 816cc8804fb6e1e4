/*
 * Shows the stored PB014 attachment as plain text in one label that fills the control, and redraws
 * whenever either property is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravotix.Qyd.Data.Zenmetor07.Zzs;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Sbxm07.Zzs
{
    /// <summary>
    /// 外高桥保税区区内贸易表（附件 PB014）的内容：shown in the form's attachment panel.
    /// FormZenmetorZzs03.ShowFjPanel gives it the taxpayer (NSRSBH) and the attachment (PB014).
    /// </summary>
    public class UserControlPB014 : UserControl
    {
        private Label labelContent;
        private string nsrsbh;
        private TypePB014 pb014;

        public UserControlPB014()
        {
            labelContent = new Label();
            labelContent.Dock = DockStyle.Fill;
            labelContent.Font = new Font("宋体", 10.5F);
            Controls.Add(labelContent);
        }

        public string NSRSBH
        {
            get { return nsrsbh; }
            // Every setter redraws, so NSRSBH and PB014 can be assigned in either order.
            set { nsrsbh = value; Show(); }
        }

        public TypePB014 PB014
        {
            get { return pb014; }
            set { pb014 = value; Show(); }
        }

        /// <summary>
        /// `new` hides Control.Show; it clears the text when there is no attachment.
        /// </summary>
        private new void Show()
        {
            if (pb014 == null)
            {
                labelContent.Text = string.Empty;
                return;
            }
            labelContent.Text = "纳税人识别号：" + nsrsbh + "\r\n\r\n附件：" + pb014.FJMC
                + "\r\n所属年月：" + pb014.SSNY
                + "\r\n正常凭证金额：" + StaticLib.ToDecimal(pb014.ZCPZJE).ToString("#,##0.00")
                + "\r\n退票凭证金额：" + StaticLib.ToDecimal(pb014.TPZJE).ToString("#,##0.00")
                + "\r\n正常发票数：" + pb014.ZCFPS
                + "\r\n作废发票数：" + pb014.ZFFPS
                + "\r\n退票发票数：" + pb014.TPFPS
                + "\r\n文件：" + pb014.PATH;
        }
    }
}
