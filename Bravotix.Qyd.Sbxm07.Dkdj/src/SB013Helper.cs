/*
 * Checks that the HD data directory holds what this report needs: the last-sorted DJ_SDSZPM XML
 * file, loaded into the public field, with a row whose ZSXMDM is not "04", plus a file matching
 * LszsFileNamePattern.
 */
using System;
using System.IO;
using Bravotix.Qyd.Data.Hd07;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Sbxm07.Dkdj
{
    public class SB013Helper : ReportHelper
    {
        public static string LszsFileNamePattern = "*SB_LSZS*";
        public DJ_SDSZPM DJ_SDSZPM;
        public SB013Helper()
        {
        }

        public override bool ValidateHD()
        {
            // Cleared first so that, when no file is found, no record from an earlier call
            // remains.
            DJ_SDSZPM = null;
            String[] kjzdFiles = Directory.GetFiles(NsrEnvironment.HedsjDirectory, "*DJ_SDSZPM*.xml");
            if (kjzdFiles.Length > 0)
            {
                // Names sort in culture order and the last is loaded, so the highest-sorting file
                // wins.
                Array.Sort(kjzdFiles);
                DJ_SDSZPM = (DJ_SDSZPM)StaticLib.DeSerialize(kjzdFiles[kjzdFiles.Length - 1], typeof(DJ_SDSZPM));
                if (DJ_SDSZPM == null)
                    return false;
                bool zycFound = false;
                // An empty row set leaves zycFound false, so validation fails.
                foreach (DJ_SDSZPMSDSZPMRow row in DJ_SDSZPM.SDSZPM)
                {
                    if (row.ZSXMDM != "04")
                    {
                        zycFound = true;
                        break;
                    }
                }
                if (!zycFound)
                    return false;

                return Directory.GetFiles(NsrEnvironment.HedsjDirectory, LszsFileNamePattern).Length > 0;
            }
            else
                return false;
        }
    }
}
