using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB741
{
    /// <summary>
    /// 民间非营利组织会计报表（FB741）：the form the catalog names for the item.
    /// A StatementTabForm, it hosts the part's balance sheet (FB741) and the 业务活动表
    /// (FB742) its data describes, prints both as reports and saves them into
    /// SB版本_纳税人识别号_FB741_FB741_申报月份.xml in the outbox.
    /// </summary>
    public class FormFB741 : StatementTabForm
    {
        private UserControlZCFZB userControlZCFZB;
        private UserControlYWHDB userControlYWHDB;

        public FormFB741() : base("民间非营利组织会计报表", "FB741,FB742", "民间非营利组织会计报表(资产负债表),民间非营利组织会计报表(业务活动表)", typeof(Bravotix.Qyd.Data.Zenmetor07.FB741.FB741))
        {
            PrintAsReport = true;
            userControlZCFZB = new UserControlZCFZB();
            AddTabPage(userControlZCFZB);
            userControlYWHDB = new UserControlYWHDB();
            AddTabPage(userControlYWHDB);

            userControlZCFZB.SSQChanged += new EventHandler(userControl_SSQChanged);
        }

        /// <summary>资产负债表取业务活动表的底色</summary>
        protected override void SetBackground()
        {
            base.SetBackground();
            userControlZCFZB.BackGroundColor = userControlYWHDB.colorGround;
            userControlZCFZB.BackgroundImage = BackGroundImage;
        }

        protected override void SetDateTimePickerSsq(UserControlSBXMBase page, DateTime date)
        {
            if (page == userControlZCFZB)
                userControlZCFZB.SetDateTimePickerSsq(date);
            else
                base.SetDateTimePickerSsq(page, date);
        }
    }
}
