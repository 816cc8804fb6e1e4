/*
 * Manages an account's creation defaults, its sort order, its lookup in a bundled list of
 * identifiers, and updates to its status rows. CreateNewAccount fills a new Account with empty CRC
 * strings, a USB key CA source and a six-character prefix taken from the identifier. CompareTo
 * sorts accounts whose names lack OldAccountNamePrefix ahead of those that have it. CheckFB301
 * chooses an embedded text resource by the first six characters of Nsrsbm, and LocateNSRSBM scans
 * that resource for a matching line. UpdateSBQKFromYCHZ copies exception type codes from a record
 * onto status rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

using Bravotix.Qyd.CA;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Net;
using Bravotix.Qyd.Data.XTCS;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.Manager
{
    public partial class Account : IComparable
    {
        /// <summary>
        /// Searches datatableSBQKList first, using this account's Dzbszhh and the record's SBXH.
        /// dataTableSSSXBLQKList is searched only when that gives no rows. Every matched row gets
        /// YCLXDM/YCLXMC written into SBQKDM/SBQKMC. If neither table matches, nothing changes.
        /// </summary>
        private void UpdateSBQKFromYCHZ(HZSJB hzsjb)
        {
            DataRow[] rows = datatableSBQKList.GetSBQKRows(this.Dzbszhh, hzsjb.SBXH);
            if (rows.Length > 0)
            {
                foreach (DataRow row in rows)
                {
                    row["SBQKDM"] = hzsjb.YCLXDM;
                    row["SBQKMC"] = hzsjb.YCLXMC;
                }
            }
            else
            {
                rows = dataTableSSSXBLQKList.GetSBQKRows(this.Dzbszhh, hzsjb.SBXH);
                if (rows.Length > 0)
                {
                    foreach (DataRow row in rows)
                    {
                        row["SBQKDM"] = hzsjb.YCLXDM;
                        row["SBQKMC"] = hzsjb.YCLXMC;
                    }
                }
            }
        }

        /// <summary>
        /// SWJGDM is the first six characters of nasrsbm, so a value shorter than six characters
        /// makes Substring throw ArgumentOutOfRangeException. For example, "310104..." yields
        /// "310104".
        /// </summary>
        public static Account CreateNewAccount(string nasrsbm, string accountName)
        {
            Account account = new Account();
            account.Dzbszhh = nasrsbm;
            account.AccountName = accountName;
            account.CAType = CALoadType.FromUKey;
            account.HdsjCRC = String.Empty;
            account.SqsjCRC = String.Empty;
            account.DmCRC = String.Empty;
            account.FPCRC = String.Empty;
            account.SWJGDM = nasrsbm.Substring(0, 6);
            account.ZenmetorSetRowList = new ArrayList();
            return account;
        }

        #region IComparable 成员

        /// <summary>
        /// Names without OldAccountNamePrefix always sort ahead of prefixed names. Two names in the
        /// same category fall back to string.CompareTo. So a plain "B" sorts before a prefixed "A".
        /// A non-Account argument makes the cast throw.
        /// </summary>
        public int CompareTo(object obj)
        {
            string aname = ((Account)obj).AccountName;
            if (AccountName.StartsWith(OldAccountNamePrefix) == false &&
                aname.StartsWith(OldAccountNamePrefix) == true)
                return -1;
            if (AccountName.StartsWith(OldAccountNamePrefix) == true &&
                aname.StartsWith(OldAccountNamePrefix) == false)
                return 1;
            return AccountName.CompareTo(aname);
        }

        #endregion IComparable 成员


        /// <summary>
        /// Reads the stream one line at a time and compares each whole line to nsrsbm, ignoring
        /// case. It stops at the first match and returns false once the stream ends with no match.
        /// </summary>
        private bool LocateNSRSBM(Stream stream, string nsrsbm)
        {
            StreamReader reader = new StreamReader(stream);
            String lineString;
            bool find = false;
            while ((lineString = reader.ReadLine()) != null)
            {
                if (String.Compare(lineString, nsrsbm, true) == 0)
                {
                    find = true;
                    break;
                }
            }
            return find;
        }

        /// <summary>
        /// The resource name is built from the first six characters of Nsrsbm. If no resource has
        /// that name, GetManifestResourceStream returns null and the method returns false without
        /// scanning.
        /// </summary>
        public bool CheckFB301()
        {
            string swjgdm = Nsrsbm.Substring(0, 6);
            Stream stream = typeof(ZenmetorSetRow).Assembly.GetManifestResourceStream("Bravotix.Qyd.Data.NSRSBM." + swjgdm + ".txt");
            if (stream == null)
                return false;
            return LocateNSRSBM(stream, Nsrsbm);
        }

        public static string[] SBTypeStrings = new String[] { "SB", "FP", "JH", "SXP", "HJ" };
    }
}
