using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using TalvaLia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A back-office database made from the shipped scripts on the SQL Server stand-in (port 1433), and a
    /// folder whose pfx.ini points at it.
    /// </summary>
    public sealed class TransferDatabaseFixture
    {
        readonly string database = "transfers" + Guid.NewGuid().ToString("N");
        public readonly string NexusDir = Path.Combine(Path.GetTempPath(), "transfers-" + Guid.NewGuid().ToString("N"));

        public TransferDatabaseFixture()
        {
            new SqlServerStandInFixture().CreateNexusDatabase(database);
            Directory.CreateDirectory(NexusDir);
            File.WriteAllText(Path.Combine(NexusDir, "pfx.ini"),
                $"[ConnectInfo]\r\nsSqlConnect=127.0.0.1,{database}\r\nsSqlUserID=sa\r\nsSqlPassword=standin\r\n");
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
