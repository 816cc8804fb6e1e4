using System;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB761
{
    /// <summary>
    /// 农民专业合作社会计报表（FB761）：the form the catalog names for the item.
    /// A StatementTabForm, it hosts the balance sheet (FB761) and the part's 盈余及盈余分配表
    /// (FB762), prints both as reports and saves them into
    /// SB版本_纳税人识别号_FB761_FB761_申报月份.xml in the outbox.
    /// </summary>
    public class FormFB761 : StatementTabForm
    {
        private UserControlZCFZB userControlZCFZB;
        private UserControlYYFPB userControlYYFPB;

        public FormFB761() : base("农民专业合作社会计报表", "FB761,FB762", "农民专业合作社会计报表(资产负债表),农民专业合作社会计报表(盈余及盈余分配表)", typeof(Bravotix.Qyd.Data.Zenmetor07.FB761.FB761))
        {
            PrintAsReport = true;
            userControlZCFZB = new UserControlZCFZB();
            AddTabPage(userControlZCFZB);
            userControlYYFPB = new UserControlYYFPB();
            AddTabPage(userControlYYFPB);

            userControlYYFPB.SSQChanged += new EventHandler(userControl_SSQChanged);
        }

        /// <summary>盈余及盈余分配表取资产负债表的底色</summary>
        protected override void SetBackground()
        {
            base.SetBackground();
            userControlYYFPB.BackGroundColor = userControlZCFZB.colorGround;
            userControlYYFPB.BackgroundImage = BackGroundImage;
        }

        protected override void SetDateTimePickerSsq(UserControlSBXMBase page, DateTime date)
        {
            if (page == userControlYYFPB)
                userControlYYFPB.SetDateTimePickerSsq(date);
            else
                base.SetDateTimePickerSsq(page, date);
        }
    }
}
