using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>Starts the SQL Server stand-in (stubs/SqlServerStandIn, built through Tests.csproj) on a free loopback port.</summary>
    public sealed class SqlServerStandInFixture : IDisposable
    {
        readonly Process process;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly int port;

        public SqlServerStandInFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{FindServer()}\" {port} \"{dataDir}\"") { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try { using (var c = new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) when (i < 300) { Thread.Sleep(100); }
            }
        }

        static string FindServer()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var bin = new DirectoryInfo(Path.Combine(dir.FullName, "stubs", "SqlServerStandIn", "bin"));
                if (bin.Exists)
                    return bin.GetFiles("SqlServerStandIn.dll", SearchOption.AllDirectories).OrderByDescending(f => f.LastWriteTimeUtc).First().FullName;
            }
            throw new FileNotFoundException("stubs/SqlServerStandIn is not built");
        }

        public string ConnectionString(string database) => $"Data Source=127.0.0.1,{port};Initial Catalog={database};User ID=sa;Password=standin;Connect Timeout=30";

        /// <summary>An open connection to a database of its own (one SQLite file each).</summary>
        public SqlConnection Open(string database)
        {
            var c = new SqlConnection(ConnectionString(database));
            c.Open();
            return c;
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(dataDir, true); } catch (IOException) { }
        }
    }

    public class SqlServerStandInTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public SqlServerStandInTests(SqlServerStandInFixture f) { server = f; }

        static object Scalar(SqlConnection c, string sql, SqlTransaction tx = null)
        {
            using (var cmd = new SqlCommand(sql, c, tx)) return cmd.ExecuteScalar();
        }

        [Fact]
        public void ParameterisedQueryGivesBackExactDecimalsDatesAndMatchesTextWithoutCase()
        {
            using (var c = server.Open("params"))
            {
                Scalar(c, "CREATE TABLE [Prices] ([Code] VARCHAR(10) NOT NULL PRIMARY KEY, [Price] DECIMAL(18,4) NOT NULL, [Stamp] DATETIME NULL)");
                var stamp = new DateTime(2024, 2, 29, 13, 45, 30);
                using (var cmd = new SqlCommand("INSERT INTO [Prices] ([Code], [Price], [Stamp]) VALUES (@Code, @Price, @Stamp)", c))
                {
                    cmd.Parameters.AddWithValue("@Code", "A1");
                    cmd.Parameters.AddWithValue("@Price", 12345678901.2345m);
                    cmd.Parameters.AddWithValue("@Stamp", stamp);
                    Assert.Equal(1, cmd.ExecuteNonQuery());
                }
                using (var cmd = new SqlCommand("SELECT [Price], [Stamp] FROM [Prices] WHERE [Code] = @Code", c))
                {
                    cmd.Parameters.Add("@Code", SqlDbType.VarChar, 10).Value = "a1";
                    using (var r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        Assert.Equal(12345678901.2345m, r.GetDecimal(0));
                        Assert.Equal(stamp, r.GetDateTime(1));
                    }
                }
            }
        }

        [Fact]
        public void ProcedureCreatedByBatchRunsByNameWithRowsOutputAndReturnStatus()
        {
            using (var c = server.Open("procs"))
            {
                Scalar(c, "CREATE TABLE Items (Code VARCHAR(10) NOT NULL); INSERT INTO Items VALUES ('AB1'), ('AB2'), ('XY1')");
                Scalar(c, @"CREATE PROCEDURE dbo.ItemsLike @Prefix VARCHAR(10), @Total INT OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SELECT Code FROM Items WHERE Code LIKE @Prefix + '%' ORDER BY Code
    SELECT @Total = COUNT(*) FROM Items
    IF @Total > 2 RETURN 7
    RETURN 1
END");
                using (var cmd = new SqlCommand("dbo.ItemsLike", c) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddWithValue("@Prefix", "AB");
                    var total = cmd.Parameters.Add("@Total", SqlDbType.Int);
                    total.Direction = ParameterDirection.Output;
                    var status = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                    status.Direction = ParameterDirection.ReturnValue;
                    var codes = new DataTable();
                    using (var r = cmd.ExecuteReader()) codes.Load(r);
                    Assert.Equal(new[] { "AB1", "AB2" }, codes.Rows.Cast<DataRow>().Select(row => (string)row[0]));
                    Assert.Equal(3, total.Value);
                    Assert.Equal(7, status.Value);
                }
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesTheTableAsItWas()
        {
            using (var c = server.Open("tran"))
            {
                Scalar(c, "CREATE TABLE Config (K VARCHAR(20) NOT NULL, V VARCHAR(20) NULL); INSERT INTO Config VALUES ('a', '1')");
                using (var tx = c.BeginTransaction())
                {
                    using (var cmd = new SqlCommand("DELETE FROM Config", c, tx)) Assert.Equal(1, cmd.ExecuteNonQuery());
                    Assert.Equal(0, Scalar(c, "SELECT COUNT(*) FROM Config", tx));
                    tx.Rollback();
                }
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM Config"));
            }
        }

        [Theory]
        [InlineData("SELECT * FROM Missing", 208)]
        [InlineData("SELECT FROM", 102)]
        [InlineData("CREATE TABLE Dup (Id INT PRIMARY KEY); INSERT INTO Dup VALUES (1); INSERT INTO Dup VALUES (1)", 2627)]
        public void BadStatementRaisesSqlExceptionWithSqlServersNumber(string sql, int number)
        {
            using (var c = server.Open("bad" + number))
            {
                var e = Assert.Throws<SqlException>(() => Scalar(c, sql));
                Assert.Equal(number, e.Number);
            }
        }

        // The service's start: the till database (which the till software made, with its Config table) is upgraded
        // to the shipped schema through INFORMATION_SCHEMA, CREATE TABLE and ALTER TABLE, then stamped with the version.
        [Fact]
        public void TillDatabaseUpgradeAddsTheMissingTablesAndColumnsAndStampsTheVersion()
        {
            using (var c = server.Open("till"))
                Scalar(c, "CREATE TABLE Config (fldConfigKey varchar(50) NOT NULL PRIMARY KEY, fldConfigValue nvarchar(255) NULL); CREATE TABLE Grade (fldGradeCode varchar(20) NOT NULL PRIMARY KEY)");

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
