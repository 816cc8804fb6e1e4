using System;
using System.IO;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Util;

namespace Declarations.GroupMemberForms
{
    /// <summary>GroupMemberForm's member that its LoadZenmetorData calls.</summary>
    public partial class GroupMemberForm
    {
        /// <summary>
        /// 加载申报表文件：a saved return (when the file exists) becomes the form's and the page's
        /// data, with the half-year it was saved for. Otherwise the half-year is the one being
        /// collected at the current date, as the form's notice tells it: up to July the first half
        /// of the year (due 31 July), from August the second half (due 31 January), in January the
        /// second half of the year before.
        /// </summary>
        private void LoadZenmetorFile(string fileName)
        {
            if (File.Exists(fileName))
                ZenmetorData = StaticLib.DeSerialize(fileName, typeof(GroupMemberReport));
            GroupMemberReport data = ZenmetorData as GroupMemberReport;
            if (data != null && data.Head != null)
            {
                ssqs = DateTime.ParseExact(data.Head.TaxPeriodStart, "yyyyMMdd", null);
                ssqz = DateTime.ParseExact(data.Head.TaxPeriodEnd, "yyyyMMdd", null);
            }
            else
            {
                DateTime date = NsrEnvironment.CurDate;
                if (date.Month == 1)
                    ssqs = new DateTime(date.Year - 1, 7, 1);
                else if (date.Month >= 8)
                    ssqs = new DateTime(date.Year, 7, 1);
                else
                    ssqs = new DateTime(date.Year, 1, 1);
                ssqz = ssqs.AddMonths(6).AddDays(-1);
            }
            tbrq = NsrEnvironment.CurDate;
            SSQS = ssqs;
            SSQZ = ssqz;
            userControlBSJTQYCYXXCJ.SSQS = ssqs;
            userControlBSJTQYCYXXCJ.SSQZ = ssqz;
            userControlBSJTQYCYXXCJ.FillDate = tbrq;
            userControlBSJTQYCYXXCJ.ZenmetorData = ZenmetorData;
            userControlBSJTQYCYXXCJ.LoadZenmetorData();
        }
    }
}
