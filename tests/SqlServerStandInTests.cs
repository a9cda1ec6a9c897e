using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static Tests.SqlServerStandInFixture;

namespace Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServerStandIn, built through Tests.csproj), started once for the whole
    /// run on 127.0.0.1:1433: pfx.ini's sSqlConnect is "server,database" with no port, so the back office's
    /// code reaches it only there. Each test class works in databases of its own names.
    /// </summary>
    public sealed class SqlServerStandInFixture
    {
        static readonly Lazy<Process> server = new Lazy<Process>(Start);

        public SqlServerStandInFixture() { _ = server.Value; }

        static Process Start()
        {
            string dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            // The Windows identity of the process, for the logins with Integrated Security (NTLM through gss-ntlmssp).
            Directory.CreateDirectory(dataDir);
            File.WriteAllText(Path.Combine(dataDir, "ntlm-user"), "NEXUS:tester:standin\n");
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", Path.Combine(dataDir, "ntlm-user"));
            // The stand-in lives as long as this process: the shell stops it (and removes its data) once the
            // pipe to its standard input closes, which happens however the test host ends.
            var process = Process.Start(new ProcessStartInfo("sh", "-c \"dotnet '" + FindServer() + "' 1433 '" + dataDir + "' & cat > /dev/null; kill $!; rm -rf '" + dataDir + "'\"")
                { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", 1433)) return process; }
                catch (SocketException) when (i < 300) { Thread.Sleep(100); }
            }
        }

        /// <summary>A folder of the repository (stubs/…, 029_Brarara/Database, …), found above the test's output folder.</summary>
        public static string RepositoryPath(string relative)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relative);
                if (Directory.Exists(path) || File.Exists(path)) return path;
            }
            throw new FileNotFoundException(relative + " not found");
        }

        static string FindServer() =>
            new DirectoryInfo(RepositoryPath(Path.Combine("stubs", "SqlServerStandIn", "bin"))).GetFiles("SqlServerStandIn.dll", SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).First().FullName;

        public string ConnectionString(string database) => $"Data Source=127.0.0.1;Initial Catalog={database};User ID=sa;Password=standin;Connect Timeout=30";

        /// <summary>An open connection to a database of its own (one SQLite file each).</summary>
        public SqlConnection Open(string database)
        {
            var c = new SqlConnection(ConnectionString(database));
            c.Open();
            return c;
        }

        /// <summary>The first column of the first row of a query.</summary>
        public static object Scalar(SqlConnection c, string sql, SqlTransaction tx = null)
        {
            using (var cmd = new SqlCommand(sql, c, tx)) return cmd.ExecuteScalar();
        }

        /// <summary>The first row of a query, which must have one.</summary>
        public static object[] Row(SqlConnection c, string sql)
        {
            using (var cmd = new SqlCommand(sql, c))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                Assert.True(r.Read());
                var values = new object[r.FieldCount];
                r.GetValues(values);
                return values;
            }
        }

        /// <summary>Runs script files as the README's loader does: batch by batch, split at GO lines.</summary>
        public void RunScripts(string database, params string[] files)
        {
            using (var c = Open(database))
                foreach (string file in files)
                    foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline))
                        if (batch.Trim() != "")
                            using (var cmd = new SqlCommand(batch, c)) cmd.ExecuteNonQuery();
        }

        /// <summary>A new back-office database made from 029_Brarara/Database (NexusTables.sql first).</summary>
        public void CreateNexusDatabase(string database) =>
            RunScripts(database, Directory.GetFiles(RepositoryPath(Path.Combine("029_Brarara", "Database")), "*.sql")
                .OrderBy(f => Path.GetFileName(f) != "NexusTables.sql").ThenBy(f => f, StringComparer.Ordinal).ToArray());

        static readonly object nexusLock = new object();
        static bool nexusMade;

        /// <summary>The back-office database NEXUS that the shipped NexusSettings.xml and pfx.ini name, made once for the run.</summary>
        public void CreateNexus()
        {
            lock (nexusLock)
            {
                if (!nexusMade) CreateNexusDatabase("NEXUS");
                nexusMade = true;
            }
        }

        /// <summary>A new folder whose pfx.ini names the database on the stand-in (sSQLUserID as 008 spells it;
        /// 029 reads the entry in any case).</summary>
        public string PfxIniFolder(string database)
        {
            string folder = Path.Combine(Path.GetTempPath(), database + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "pfx.ini"), $"[ConnectInfo]\r\nsSqlConnect=127.0.0.1,{database}\r\nsSQLUserID=sa\r\nsSqlPassword=standin\r\n");
            return folder;
        }

        /// <summary>A new till database: the till software's Config table (PCSConfig.sql, shipped beside the service).</summary>
        public void CreateTillDatabase(string database) =>
            RunScripts(database, RepositoryPath(Path.Combine("021_NexusPosSyncService", "PCSConfig.sql")));
    }

    public class SqlServerStandInTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public SqlServerStandInTests(SqlServerStandInFixture f) { server = f; }

        // The service's start: the till database (which the till software made, with its Config table) is upgraded
        // to the shipped schema through INFORMATION_SCHEMA, CREATE TABLE and ALTER TABLE, then stamped with the version.
        [Fact]
        public void TillDatabaseUpgradeAddsTheMissingTablesAndColumnsAndStampsTheVersion()
        {
            server.CreateTillDatabase("till");
            using (var c = server.Open("till"))
                Scalar(c, "CREATE TABLE Grade (fldGradeCode varchar(20) NOT NULL PRIMARY KEY)");

            NexusPosSyncService.DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString("till"));

            using (var c = server.Open("till"))
            {
                Assert.Equal(typeof(NexusPosSyncService.DatabaseUpgrade).Assembly.GetName().Version.ToString(),
                    Scalar(c, "SELECT [fldConfigValue] FROM [Config] WHERE [fldConfigKey] = 'NexusSyncVersion'"));
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Grade' AND COLUMN_NAME = 'fldGradeActive'"));
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Sales'"));
            }
        }
    }
}
