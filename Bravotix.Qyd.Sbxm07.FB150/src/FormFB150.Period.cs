using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.FB150
{
    /// <summary>FormFB150's member that its LoadZenmetorData calls.</summary>
    public partial class FormFB150
    {
        /// <summary>
        /// 按核定调整所属期：a return not yet sent takes the period of the stamp-tax item assessed
        /// for the month (its 纳税期限, through the helper's ValidateSZPM in LoadSZPM); without such
        /// an item the quarter set before stays.
        /// </summary>
        private void SetSSQ()
        {
            DJ_SZPM szpm = LoadSZPM(false);
            if (szpm == null || !ExistHeDing)
                return;
            Helper.SSQS = SSQS;
            Helper.SSQZ = SSQZ;
        }
    }
}
