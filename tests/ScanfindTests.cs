using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanveTor;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class ScanfindTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public ScanfindTests(SqlServerStandInFixture f) { server = f; }

        private static DataTable Accounts()
        {
            var dt = new DataTable("accounts");
            dt.Columns.Add("RECNUM", typeof(int));
            dt.Columns.Add("CODE", typeof(string));
            dt.Columns.Add("NAME", typeof(string));
            dt.Rows.Add(1, "A100", "Alpha");
            dt.Rows.Add(2, "B200", "Beta");
            dt.Rows.Add(3, "B210", "Beta Two");
            dt.Rows.Add(4, "C300", "Gamma");
            return dt;
        }

        // Given rows: the dialog opens on the first row whose first shown column starts with the
        // seed, and OK closes it with OK.
        [Fact]
        public void OpensOnSeededRow()
        {
            int current = -1;
            DialogResult result = DialogResult.None;
            LookupTests.WithDialog<scanfind>(form =>
            {
                current = form.dataGrid1.CurrentRowIndex;
                ((IButtonControl)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }, () => result = new scanfind("Accounts", Accounts(), "", "", "b2").ShowDialog());

            Assert.Equal(1, current);
            Assert.Equal(DialogResult.OK, result);
        }

        // The SQL path, given an OLE DB connection string (handed on to SqlClient under Mono): the rows of
        // a back-office table in index order, the count shown, the row at the seed's key, a starts-with
        // search on the first shown column, and OK gives back the chosen row's id (the hidden column).
        [Fact]
        public void SqlPathShowsTheTablesRowsAndReturnsTheChosenRow()
        {
            server.CreateNexusDatabase("scanfind");
            using (SqlConnection c = server.Open("scanfind"))
                SqlServerStandInFixture.Scalar(c, "INSERT INTO armaster (CODE, NAME) VALUES ('C300', 'Gamma'), ('A100', 'Alpha'), ('B200', 'Beta'), ('B210', 'Beta Two')");
            string count = null, rows = null;
            int atSeed = -1, atSearch = -1;
            object chosen = null;
            DialogResult result = DialogResult.None;
            LookupTests.WithDialog<scanfind>(form =>
            {
                count = form.Controls.Find("txtRecCount", true)[0].Text;
                rows = string.Join(",", ((DataView)form.dataGrid1.DataSource).Cast<DataRowView>().Select(r => r["CODE"]));
                atSeed = form.dataGrid1.CurrentRowIndex;
                form.Controls.Find("txtStartsWith", true)[0].Text = "c";
                atSearch = form.dataGrid1.CurrentRowIndex;
                ((IButtonControl)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }, () =>
            {
                var dialog = new scanfind("Debtors", "Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=scanfind;User ID=sa;Password=standin",
                    "armaster", "RECNUM, CODE, NAME", "", "CODE", "CODE >= 'B2'", false);
                result = dialog.ShowDialog();
                chosen = dialog.dataGrid1[dialog.dataGrid1.CurrentRowIndex, 0];
            });

            Assert.Equal("4 of 4", count);
            Assert.Equal("A100,B200,B210,C300", rows);
            Assert.Equal(1, atSeed);
            Assert.Equal(3, atSearch);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, chosen);
        }

        // The data location comes from production.xml; SQL mode is on only when its pfx.ini names
        // a SQL user, and the connection string is built from sSqlConnect "server,catalog".
        [Fact]
        public void SettingsFromProductionXmlAndPfxIni()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ScanfindTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string savedPath = Utils.SProductionXMLPath;
            try
            {
                Utils.SProductionXMLPath = dir;
                Assert.Equal(dir, Utils.GetNexusLocation());
                Assert.True(File.Exists(Path.Combine(dir, "production.xml")));
                Assert.False(Utils.useSql);

                File.WriteAllText(Path.Combine(dir, "pfx.ini"), "[ConnectInfo]\r\nsSqlConnect=srv,acct\r\nsSQLUserID=nexus\r\nsSqlPassword=pw\r\n");
                Utils.GetNexusLocation();
                Assert.True(Utils.useSql);
                Assert.Equal("user id=nexus;pwd=pw;data source=srv;initial catalog=acct;", Utils.sSqlConnectionString);
            }
            finally
            {
                Utils.SProductionXMLPath = savedPath;
                Directory.Delete(dir, true);
            }
        }

        // Without a SQL user in pfx.ini, tables open through the native file engine (its
        // stand-in refuses the runtime registration): the engine's error reaches the caller.
        [Fact]
        public void FileModeOpenReportsTheEngineError()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ScanfindTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "pfx.ini"), "[ConnectInfo]\r\nsSqlConnect=srv,acct\r\n");
            string savedLocation = Utils.SNexusLocation;
            try
            {
                Utils.SNexusLocation = dir;
                Assert.False(Utils.GetPfxIni());
                Utils.useSql = false;
                var ex = Assert.Throws<Exception>(() => Utils.OpenTable("sysvars", dir + "/"));
                Assert.Equal("Invalid or Expired Registration Register:" + dir + "/sysvars", ex.Message);
            }
            finally
            {
                Utils.SNexusLocation = savedLocation;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The back office's database of 008's SQL mode in this run (008 connects once a process,
        /// so its tests share it), and a folder whose pfx.ini names it: counters of sysnums and of
        /// branch 02, and 010's report output folder (out, in the folder) in sysvars.
        /// </summary>
        internal static readonly Lazy<string> SqlModeFolder = new Lazy<string>(() =>
        {
            var server = new SqlServerStandInFixture();
            server.CreateNexusDatabase("lanvetor");
            string dir = server.PfxIniFolder("lanvetor");
            using (SqlConnection c = server.Open("lanvetor"))
            using (var cmd = new SqlCommand(@"INSERT INTO sysnums (INVOICE_NO, INVOICE_LO, INVOICE_HI) VALUES (41, 1, 99999)
INSERT INTO sysbrnch (BRANCH, OWN_TRAN_NUMS, TRANS_PREFIX, INVOICE_NO) VALUES ('02', 'Y', 'B', 7)
INSERT INTO sysvars (NAME, VALUE) VALUES ('ETFRFileOutputLocation', @Output)", c))
            {
                cmd.Parameters.AddWithValue("@Output", Path.Combine(dir, "out"));
                cmd.ExecuteNonQuery();
            }
            return dir;
        });

        // With a SQL user in pfx.ini beside production.xml, tables are the back office's SQL
        // tables, read through their metadata and et_ procedures: the next invoice number of the
        // system (padded to HI's width) and of a branch with its own numbers (its prefix), each
        // counter moved on in its table, and the system's given back while it is the last one.
        [Fact]
        public void SqlModeFromPfxIniNumbersDocumentsOnTheBackOfficeTables()
        {
            string savedPath = Utils.SProductionXMLPath;
            try
            {
                Utils.SProductionXMLPath = SqlModeFolder.Value;
                Utils.GetNexusLocation();
                Assert.True(Utils.useSql);

                Assert.Equal("00041", Utils.GetSystemNumber("INVOICE"));
                Assert.Equal("00042", Utils.GetSystemNumber("INVOICE"));
                Assert.True(Utils.DecSystemNumber(42, "INVOICE"));
                Assert.Equal("B00007", Utils.GetBranchNumber("02", "INVOICE"));
                using (SqlConnection c = server.Open("lanvetor"))
                using (var cmd = new SqlCommand("SELECT (SELECT INVOICE_NO FROM sysnums), (SELECT INVOICE_NO FROM sysbrnch)", c))
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    Assert.Equal((42M, 8M), (r.GetDecimal(0), r.GetDecimal(1)));
                }
            }
            finally
            {
                Utils.SProductionXMLPath = savedPath;
            }
        }
    }
}
