/*
 * Each test gets its own temporary folder holding a two-section pfx.ini. SqlInterface reads that
 * file to build a SQL Server connection string, and Ini reads, writes, lists and removes its
 * entries. Dispose deletes the folder afterwards.
 */
using System;
using System.IO;
using Brarara;
using Brarara.Profile;
using Xunit;

namespace Tests
{
    // pfx.ini is read and written through the kernel32 profile functions (stubs/kernel32 under Mono).
    public class ProfileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the GUID gives each test a folder and ini
        /// file of its own.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ProfileTests" + Guid.NewGuid().ToString("N"));
        readonly string pfxIni;

        public ProfileTests()
        {
            Directory.CreateDirectory(dir);
            pfxIni = Path.Combine(dir, "pfx.ini");
            // sSqlConnect holds the server and database as one comma-separated value. The first
            // test expects them split into Data Source and Initial Catalog, and the password
            // without its quotes.
            File.WriteAllText(pfxIni,
                "[ConnectInfo]\r\nsSqlConnect=nexus-sql.invalid,NexusTest\r\nsSqlUserID=nexus\r\nsSqlPassword=\"secret\"\r\niUserSetup1=0\r\n\r\n[Other]\r\nA=1\r\n");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SqlOpenConnectionBuildsTheConnectionStringFromConnectInfo()
        {
            // sSqlPFXINIPath names the folder, not the file; pfx.ini is looked up inside it.
            var sql = new SqlInterface { sSqlPFXINIPath = dir };
            sql.SQLOpenConnection();
            Assert.Equal("Data Source=nexus-sql.invalid;Initial Catalog=NexusTest;Integrated Security=False;Persist Security Info=True;User ID=nexus;Password=secret",
                sql.sSqlConnectionString);
        }

        [Fact]
        public void ValueWrittenIsReadBackFromTheFile()
        {
            // Each write uses its own Ini, and the reads use a third, so values are checked as
            // read back from the file.
            new Ini(pfxIni).SetValue("ConnectInfo", "iUserSetup1", 2);
            new Ini(pfxIni).SetValue("NewSection", "Key", "a value");

            var ini = new Ini(pfxIni);
            Assert.Equal(2, ini.GetValue("ConnectInfo", "iUserSetup1", 0));
            Assert.Equal("a value", ini.GetValue("NewSection", "Key"));
            // A missing key with no default gives null, while a missing section with a default
            // gives that default.
            Assert.Null(ini.GetValue("ConnectInfo", "NoSuchKey"));
            Assert.Equal("", ini.GetValue("NoSuchSection", "Key", ""));
        }

        // Names are listed and entries removed through the calls that pass 0 for the section or key.
        [Fact]
        public void EntriesAndSectionsAreListedAndRemoved()
        {
            var ini = new Ini(pfxIni);
            // Names come back in the order they appear in the file.
            Assert.Equal(new[] { "ConnectInfo", "Other" }, ini.GetSectionNames());
            Assert.Equal(new[] { "sSqlConnect", "sSqlUserID", "sSqlPassword", "iUserSetup1" }, ini.GetEntryNames("ConnectInfo"));

            ini.RemoveEntry("ConnectInfo", "sSqlPassword");
            ini.RemoveSection("Other");

            Assert.Equal(new[] { "ConnectInfo" }, ini.GetSectionNames());
            // Only the removed entry is gone; sSqlUserID is still read from the same section.
            Assert.False(ini.HasEntry("ConnectInfo", "sSqlPassword"));
            Assert.Equal("nexus", ini.GetValue("ConnectInfo", "sSqlUserID"));
        }
    }
}
