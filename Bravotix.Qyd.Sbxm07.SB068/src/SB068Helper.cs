/*
 * Overrides the base report helper's SZPM row check to accept only rows with ZSXMDM "03" and a
 * ZSPMDM starting with "20", and classifies rate codes.
 */
using System;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.Sbxm07.SB068
{
    public class SB068Helper : Bravotix.Qyd.Data.ReportHelper
    {
        public SB068Helper()
        { 
        }

        protected override bool ValidateSZPM2(DJ_SZPMRow szpmRow)
        {
            return szpmRow.ZSXMDM == "03" && szpmRow.ZSPMDM.StartsWith("20");
        }

        public bool IsPercentRate(string code)
        {
            // Every code except "2013" counts as a percent rate, including null or empty codes.
            return code != "2013";
        }
    }
}
