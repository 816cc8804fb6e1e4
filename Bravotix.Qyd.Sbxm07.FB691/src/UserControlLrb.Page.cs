using System;
using Bravotix.Qyd.Forms;

namespace Bravotix.Qyd.Sbxm07.FB691
{
    /// <summary>
    /// 利润表 as a page of FormFB691 (IStatementPage): the part's page has no check of its own, so
    /// checking it changes nothing, and its period is the one its picker shows.
    /// </summary>
    public partial class UserControlLrb : IStatementPage
    {
        void IStatementPage.Check()
        {
        }

        DateTime IStatementPage.GetDateTimePickerSsq()
        {
            return dateTimePickerSsq.Value;
        }
    }
}
