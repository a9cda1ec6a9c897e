using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using TalvaLia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A Nexus database on the SQL Server stand-in whose NexusTables names every table the
    /// transfer data layer opens, and a folder whose pfx.ini points at it. pfx.ini's sSqlConnect
    /// is "server,catalog", which leaves no room for a port, so the stand-in listens on 1433.
    /// </summary>
    public sealed class TransferDatabaseFixture : IDisposable
    {
        const string Tables = "apdissec apglint apmaster aptrans ardetail ardissec arglint arhisdet arhishea armaster " +
            "arsales artrans jcdetail jcdissec jcheader jcjobch saaltsup sabatch sacstchg sadepend saextdet safrtmtr " +
            "salocmas samaster saprdgrp sastkloc satrans sawatdet sawathea sawhouse sobakord sodetail soheader " +
            "sysbrnch syscont sysdeflt sysdesc sysdttax sysexdes sysforms sysistax systaxt systrate sysvars";

        readonly Process process;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "transfers-" + Guid.NewGuid().ToString("N"));
        readonly string database = "transfers" + Guid.NewGuid().ToString("N");
        public readonly string NexusDir;

        public TransferDatabaseFixture()
        {
            string server = Directory.GetFiles(FindStandInBin(), "SqlServerStandIn.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" 1433 \"{dataDir}\"") { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", 1433)) break; }
                catch (SocketException) when (i < 300) { Thread.Sleep(100); }
            }
            using (var c = new SqlConnection($"Data Source=127.0.0.1;Initial Catalog={database};User ID=sa;Password=standin"))
            using (var cmd = c.CreateCommand())
            {
                c.Open();
                cmd.CommandText = "CREATE TABLE NexusTables (TableNumber INT, TableName VARCHAR(20), MemoryRecordLength INT, " +
                    "SystemTable INT, NumberOfColumns INT, NumberOfOverlapColumns INT)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO NexusTables VALUES (@Number, @Name, 0, 0, 0, 0)";
                var number = cmd.Parameters.Add("@Number", SqlDbType.Int);
                var name = cmd.Parameters.Add("@Name", SqlDbType.VarChar, 20);
                int n = 0;
                foreach (string table in Tables.Split(' '))
                {
                    number.Value = ++n;
                    name.Value = table;
                    cmd.ExecuteNonQuery();
                }
            }
            NexusDir = Path.Combine(dataDir, "nexus");
            Directory.CreateDirectory(NexusDir);
            File.WriteAllText(Path.Combine(NexusDir, "pfx.ini"),
                $"[ConnectInfo]\r\nsSqlConnect=127.0.0.1,{database}\r\nsSqlUserID=sa\r\nsSqlPassword=standin\r\n");
        }

        static string FindStandInBin()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string bin = Path.Combine(dir.FullName, "stubs", "SqlServerStandIn", "bin");
                if (Directory.Exists(bin)) return bin;
            }
            throw new FileNotFoundException("stubs/SqlServerStandIn is not built");
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(dataDir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// ValidateData of each transfer job: an import it rejects on its own rules, and one it
    /// accepts until the first look-up in the (empty) database.
    /// </summary>
    public class TransferTests : IClassFixture<TransferDatabaseFixture>
    {
        readonly string nexus;
        public TransferTests(TransferDatabaseFixture f) { nexus = f.NexusDir; }

        /// <summary>A one-row table from column name, value pairs.</summary>
        static DataTable Table(string name, params object[] columnsAndValues)
        {
            var t = new DataTable(name);
            var row = new object[columnsAndValues.Length / 2];
            for (int i = 0; i < row.Length; i++)
            {
                row[i] = columnsAndValues[2 * i + 1];
                t.Columns.Add((string)columnsAndValues[2 * i], row[i] == DBNull.Value ? typeof(DateTime) : row[i].GetType());
            }
            t.Rows.Add(row);
            return t;
        }

        static DataSet Import(DataTable options, params object[] header)
        {
            var ds = new DataSet();
            ds.Tables.Add(options);
            ds.Tables.Add(Table("HEADER", header));
            ds.Tables.Add(Table("LINES", "LINE_NO", 1m, "STOCK_CODE", "ITEM1"));
            return ds;
        }

        static string[] Messages(DataTable errors) =>
            errors.Rows.Cast<DataRow>().Select(r => (string)r["ErrorMessage"]).ToArray();

        static DataTable RequestOptions(string overheads, string transaction) => Table("OPTIONS",
            "TRANSFER_TYPE", "Q", "ALLOCATE_STOCK", "N", "LOCATIONS_PROVIDED", "N", "BATCHES_PROVIDED", "N",
            "OVERHEADS_TYPE", overheads, "TRANSACTION_TYPE", transaction);

        [Fact]
        public void RequestRejectsAnUnknownOverheadType()
        {
            var errors = new Request().ValidateData(Import(RequestOptions("X", "N"), "TO_WAREHOUSE", "WH2"), nexus);

            Assert.Equal(new[] { "Overhead Type in Import Options must be 'D', 'P' or 'N' (Table: OPTIONS)" }, Messages(errors));
        }

        [Fact]
        public void RequestAcceptsTheImportUntilTheToWarehouseLookup()
        {
            var errors = new Request().ValidateData(Import(RequestOptions("N", "N"), "TO_WAREHOUSE", "WH2"), nexus);

            Assert.Equal(new[] { "To Warehouse does not exist. (Table: HEADER)" }, Messages(errors));
        }

        // Direct (called by 013/014) validates as a request, whatever transfer type the request part names.
        [Fact]
        public void DirectValidatesTheImportAsARequestUntilTheToWarehouseLookup()
        {
            var direct = new Direct();
            string reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
            Assert.Equal("OK", direct.Initialise(nexus, reports, reports, string.Empty, false));
            var options = RequestOptions("N", "N");
            options.Rows[0]["TRANSFER_TYPE"] = "D";

            var errors = direct.ValidateData(Import(options, "TO_WAREHOUSE", "WH2"));

            Assert.Equal(new[] { "To Warehouse does not exist. (Table: HEADER)" }, Messages(errors));
        }

        static DataTable AllocationOptions(string locationsProvided) => Table("OPTIONS",
            "TRANSFER_TYPE", "A", "LOCATIONS_PROVIDED", locationsProvided, "BATCHES_PROVIDED", "N");

        [Fact]
        public void AllocationRejectsLocationsProvidedWithoutLocations()
        {
            var ds = Import(AllocationOptions("Y"), "TRANSFER_NO", "T1");
            ds.Tables.Add(new DataTable("LOCATIONS"));

            var errors = new Allocation().ValidateData(ds, nexus);

            Assert.Equal(new[] { "No records in Import Locations (Table: LOCATIONS)" }, Messages(errors));
        }

        [Fact]
        public void AllocationAcceptsTheImportUntilTheSystemControlLookup()
        {
            var errors = new Allocation().ValidateData(Import(AllocationOptions("N"), "TRANSFER_NO", "T1"), nexus);

            Assert.Equal(new[] { "Unable to find SYSCONT record" }, Messages(errors));
        }

        static DataTable ReleaseOptions(string overheads, string transaction) => Table("OPTIONS",
            "TRANSFER_TYPE", "S", "ALLOCATE_STOCK", "N", "LOCATIONS_PROVIDED", "N", "BATCHES_PROVIDED", "N",
            "OVERHEADS_TYPE", overheads, "TRANSACTION_TYPE", transaction, "DATE_SENT", new DateTime(2026, 1, 5));

        DataTable ValidateRelease(DataSet ds)
        {
            var release = new Release();
            string reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
            Assert.Equal("OK", release.Initialise(nexus, reports, reports, string.Empty, false));
            return release.ValidateData(ds);
        }

        [Fact]
        public void ReleaseRejectsPercentOverheadsOnATransferWithoutTransaction()
        {
            var errors = ValidateRelease(Import(ReleaseOptions("P", "N"), "TRANSFER_NO", "T1"));

            Assert.Equal(new[] { "Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable (Table: OPTIONS)" }, Messages(errors));
        }

        [Fact]
        public void ReleaseAcceptsTheImportUntilTheSystemControlLookup()
        {
            var errors = ValidateRelease(Import(ReleaseOptions("P", "J"), "TRANSFER_NO", "T1"));

            Assert.Equal(new[] { "Unable to find SYSCONT record" }, Messages(errors));
        }

        static DataTable ReceiveOptions(object dateReceived) => Table("OPTIONS",
            "TRANSFER_TYPE", "R", "LOCATIONS_PROVIDED", "N", "BATCHES_PROVIDED", "N", "DATE_RECEIVED", dateReceived);

        [Fact]
        public void ReceiveRejectsAnImportWithoutDateReceived()
        {
            var errors = new Receive().ValidateData(Import(ReceiveOptions(DBNull.Value), "TRANSFER_NO", "T1"), nexus);

            Assert.Equal(new[] { "Date Received not specified (Table: OPTIONS)" }, Messages(errors));
        }

        [Fact]
        public void ReceiveAcceptsTheImportUntilTheTransferLookup()
        {
            var errors = new Receive().ValidateData(Import(ReceiveOptions(new DateTime(2026, 1, 6)), "TRANSFER_NO", "T1"), nexus);

            Assert.Equal(new[] { "Transfer No. does not exist. (Table: HEADER)" }, Messages(errors));
        }

        static DataTable CancelOptions(string linesType) => Table("OPTIONS", "TRANSFER_TYPE", "C", "CANCEL_LINES_TYPE", linesType);

        [Fact]
        public void CancelRejectsAnUnknownCancelLinesType()
        {
            var errors = new Cancel().ValidateData(Import(CancelOptions("X"), "TRANSFER_NO", "T1"), nexus);

            Assert.Equal(new[] { "Cancel Lines Types must be 'L', 'A', 'U' or 'S'" }, Messages(errors));
        }

        [Fact]
        public void CancelAcceptsTheImportUntilTheSystemControlLookup()
        {
            var errors = new Cancel().ValidateData(Import(CancelOptions("L"), "TRANSFER_NO", "T1"), nexus);

            Assert.Equal(new[] { "Unable to find SYSCONT record" }, Messages(errors));
        }
    }
}
