/*
 * Checks that Nsrxx reads the NSRMC and ZZSNSLXDM fields from a DJ_NSRXX registration XML in a
 * folder, and yields null while the folder holds no such file.
 */
using System;
using System.IO;
using Bravotix.Qyd.Sbxm.Zzs2;
using Xunit;

namespace Bravotix.Qyd.Tests
{
    /// <summary>Part 022: Nsrxx, the registration details of the DJ_NSRXX file of the assessment folder.</summary>
    public class NsrxxTests
    {
        [Fact]
        public void NsrxxReadsTheRegistrationFileAndNothingWithoutOne()
        {
            // A fresh folder under the temp path, named with eight hex digits of a new GUID, keeps
            // runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "nsrxx-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            try
            {
                Assert.Null(new Nsrxx(dir).GetNsrxx());
                File.WriteAllText(Path.Combine(dir, "310101000000015_DJ_NSRXX_20240401.xml"), "<DJ_NSRXX><NSRMC>上海示例有限公司</NSRMC><ZZSNSLXDM>2</ZZSNSLXDM></DJ_NSRXX>");
                Nsrxx nsrxx = new Nsrxx(dir);
                Assert.Equal("上海示例有限公司", nsrxx.GetNsrxx().NSRMC);
                Assert.Equal("2", nsrxx.GetNsrxx().ZZSNSLXDM);
            }
            finally
            {
                // The recursive delete removes the written XML too, even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
