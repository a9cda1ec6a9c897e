/*
 * Runs two families of warehouse-transfer jobs, TalvaLia and GalriZa, each against a newly created
 * and seeded database, and checks the rows they leave behind. Nexus creates and seeds the database
 * and a settings folder, and Import builds the DataSet that every job takes. Each job's result
 * goes through Errors, which keeps only the status-E messages, and each table through Q, which
 * flattens the rows into one string to compare. The shared scenario methods take the jobs as
 * delegates, so both families run the same steps and assertions. Inside a scenario the order of
 * calls matters: the first request draws transfer 1001 from the counter, and each later step
 * passes that number back in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Warehouse transfers (018 TalvaLia, 019 GalriZa) through their entry points, each test on a back-office
    /// database of its own made from the shipped scripts: branches B1 and B2, warehouses WH1 (B1) and WH2 (B2),
    /// ITEM1 (10 on hand) and ITEM2 (20, in batch LOT7) in WH1 at bin BIN1, one tax, the number counters.
    /// </summary>
    public class TransferTests : IClassFixture<SqlServerStandInFixture>
    {
        /// <summary>
        /// The class fixture, shared by every test in the class; each test still creates its own
        /// database on it, so tests never see each other's rows.
        /// </summary>
        readonly SqlServerStandInFixture server;
        public TransferTests(SqlServerStandInFixture f) { server = f; }

        /// <summary>
        /// A folder under the test output directory, passed as both report folders to the
        /// Initialise of the release, direct and pick jobs.
        /// </summary>
        static readonly string Reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");

        /// <summary>The seeded database, and a folder whose pfx.ini (018) and NexusSettings.xml (019, and the document
        /// store of both) point at it.</summary>
        string Nexus(out string database)
        {
            // The name is "transfer" plus the first 12 hex digits of a new GUID, so each call
            // makes a distinct database; the local and the out parameter hold the same name.
            string db = database = "transfer" + Guid.NewGuid().ToString("N").Substring(0, 12);
            server.CreateNexusDatabase(db);
            // The sysnums counters start at 1001 for WH_TFER_NO, so the first request gets
            // transfer 1001. The sastkloc rows hold 10 and 20, matching samaster ON_HAND, so bin
            // and master totals agree before any job runs. ITEM1 sits in an empty batch, and ITEM2
            // in LOT7.
            Execute(db,
                "INSERT INTO syscont (COMPANY, DEFAULT_BRANCH, PERIODS, SYSTEM_WIDE_NOS, SA_INSTALL, SO_INSTALL, SA_PERIOD, SA_FIN_YEAR, DR_PERIOD, DR_FIN_YEAR, CR_PERIOD, CR_FIN_YEAR, SO_COST, SO_NEGATIVE, SO_MULTI_WHSE) " +
                "VALUES ('TEST', 'B1', 12, 'Y', 'Y', 'Y', 1, 2026, 1, 2026, 1, 2026, 'A', 'N', 'Y')",
                "INSERT INTO sysnums (WH_TFER_NO, DR_JOURNAL_NO, STOCK_BATCH_NO, INVOICE_NO) VALUES (1001, 5001, 7001, 9001)",
                "INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, [NATIONAL], PERCENTFLAT, APPLYTOPURCH, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1, DEFRECOVTYPE) VALUES (1, 'GST', 'Goods tax', 'N', 'P', 'Y', 'Y', 1, 10, 'F')",
                "INSERT INTO sysbrnch (BRANCH, COMPANY) VALUES ('B1', 'Branch one'), ('B2', 'Branch two')",
                "INSERT INTO sawhouse (CODE, DESCRIPTION, BRANCH, NAME) VALUES ('WH1', 'Main', 'B1', 'Main store'), ('WH2', 'North', 'B2', 'North store')",
                "INSERT INTO salocmas (WAREHOUSE, LOCATION) VALUES ('', 'BIN1')",
                "INSERT INTO samaster (WAREHOUSE, CODE, DESCRIPTION, TYPE, ALLOC_METHOD, STATUS, LOCATION, UNITS, COSTING_UNIT, PRICING_UNIT, AVERAGE_COST, STANDARD_COST, LAST_COST, ON_HAND, AVAILABLE) VALUES " +
                "('WH1', 'ITEM1', 'Bolt', 'S', 'A', 'OK', 'BIN1', 'EA', 1, 1, 2.5, 2.5, 2.5, 10, 10), ('WH1', 'ITEM2', 'Nut', 'S', 'F', 'OK', 'BIN1', 'EA', 1, 1, 1.25, 1.25, 1.25, 20, 20)",
                "INSERT INTO sabatch (WAREHOUSE, STOCK_CODE, BATCH, DESCRIPTION, RCVD_SEQ, DATE_RCVD, COST, ON_HAND, AVAILABLE, LOCATION) VALUES ('WH1', 'ITEM2', 'LOT7', 'Lot 7', 1, '2025-12-01', 1.25, 20, 20, 'BIN1')",
                "INSERT INTO sastkloc (WAREHOUSE, STOCK_CODE, BATCH, LOCATION, QUANTITY) VALUES ('WH1', 'ITEM1', '', 'BIN1', 10), ('WH1', 'ITEM2', 'LOT7', 'BIN1', 20)");
            // dir is the folder the fixture gives for this database; shipped is the test output
            // directory that holds the shipped settings and schema files.
            string dir = server.PfxIniFolder(db), shipped = AppDomain.CurrentDomain.BaseDirectory;
            // The shipped settings, with only the database name pointed at this test's database.
            File.Copy(Path.Combine(shipped, "NexusSettings.xsd"), Path.Combine(dir, "NexusSettings.xsd"));
            // The Replace only takes effect if the shipped file contains that exact element naming
            // NEXUS; otherwise the copy still names the shipped database.
            File.WriteAllText(Path.Combine(dir, "NexusSettings.xml"), File.ReadAllText(Path.Combine(shipped, "NexusSettings.xml"))
                .Replace("<SQLDatabaseName>NEXUS</SQLDatabaseName>", "<SQLDatabaseName>" + db + "</SQLDatabaseName>"));
            return dir;
        }

        /// <summary>
        /// Runs the statements in order on one connection with no transaction, so a failing
        /// statement throws and leaves the earlier ones applied.
        /// </summary>
        void Execute(string database, params string[] sql)
        {
            using (var c = server.Open(database))
                foreach (string s in sql)
                    using (var cmd = new SqlCommand(s, c)) cmd.ExecuteNonQuery();
        }

        /// <summary>The rows of a query: fields joined by commas (text trimmed, numbers without trailing zeros), rows by "; ".</summary>
        string Q(string database, string sql)
        {
            // A new connection on each call, so the query sees whatever the jobs have committed by
            // then.
            using (var c = server.Open(database))
            using (var cmd = new SqlCommand(sql, c))
            using (var r = cmd.ExecuteReader())
            {
                // An empty result gives the empty string, which is what the assertions comparing
                // against "0" rely on never happening for aggregate queries.
                var rows = new System.Collections.Generic.List<string>();
                // Decimals are divided by 1.0000000000m and formatted with "0.####", so 4.000000
                // reads "4" and 1.2500 reads "1.25"; anything past four places is rounded. Other
                // values are trimmed of trailing spaces, and an empty batch reads as an empty
                // field, as in "WH1,ITEM1,,10,4".
                while (r.Read())
                    rows.Add(string.Join(",", Enumerable.Range(0, r.FieldCount).Select(i => r[i] is decimal d ? (d / 1.0000000000m).ToString("0.####") : r[i].ToString().TrimEnd())));
                return string.Join("; ", rows);
            }
        }

        /// <summary>The text of a PDF a job returned, which must be one.</summary>
        static string PdfText(byte[] pdf)
        {
            // The first four bytes must be the ASCII header "%PDF"; an array shorter than four
            // bytes throws instead of failing the assertion.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            // The text of all pages is joined with single spaces, so the Contains checks can match
            // text on any page.
            using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
                return string.Join(" ", document.GetPages().Select(p => p.Text));
        }

        /// <summary>
        /// Builds a table with the given columns and adds one row for each array passed.
        /// </summary>
        static DataTable Table(string name, string[] columns, params object[][] rows)
        {
            var t = new DataTable(name);
            foreach (string c in columns)
                t.Columns.Add(c, c.Contains("DATE") ? typeof(DateTime) : c.Contains("QTY") || c.Contains("NUM") || c == "LINE_NO" || c == "QUANTITY" || c.StartsWith("OVERHEAD_") && c != "OVERHEAD_TYPE" || c == "OVERHEAD" ? typeof(decimal) : typeof(string));
            foreach (object[] r in rows)
            {
                DataRow row = t.NewRow();
                // Each row array alternates column name and value. Columns it leaves out stay
                // DBNull, and an odd-length array throws on the missing value.
                for (int i = 0; i < r.Length; i += 2) row[(string)r[i]] = r[i + 1];
                t.Rows.Add(row);
            }
            return t;
        }

        /// <summary>An import as the callers build it (the tables and columns of the import schema): OPTIONS, HEADER, LINES
        /// (4 of ITEM1 and 6 of ITEM2 from WH1 to WH2, q1 and q2 allocated, sent and received), LOCATIONS and BATCHES.</summary>
        static DataSet Import(string type, string transferNo, decimal q1, decimal q2, params object[] options)
        {
            var ds = new DataSet();
            // OPTIONS has one row. The defaults come first and the extra options are appended, and
            // pairs are applied in order, so a later pair wins: passing "ALLOCATE_STOCK", "N"
            // overwrites the default "Y".
            ds.Tables.Add(Table("OPTIONS", new[] { "TRANSFER_TYPE", "ALLOCATE_STOCK", "LOCATIONS_PROVIDED", "BATCHES_PROVIDED", "OVERHEADS_TYPE", "TRANSACTION_TYPE", "DATE_SENT", "DATE_RECEIVED", "CANCEL_LINES_TYPE" },
                new object[] { "TRANSFER_TYPE", type, "ALLOCATE_STOCK", "Y", "LOCATIONS_PROVIDED", "N", "BATCHES_PROVIDED", "N", "OVERHEADS_TYPE", "N", "TRANSACTION_TYPE", "N",
                    "DATE_SENT", new DateTime(2026, 1, 5), "DATE_RECEIVED", new DateTime(2026, 1, 6), "CANCEL_LINES_TYPE", "A" }.Concat(options).ToArray()));
            // The single HEADER row, with an empty TRANSFER_NO for a request and "1001" for the
            // steps that follow it.
            ds.Tables.Add(Table("HEADER", new[] { "TRANSFER_NO", "TO_WAREHOUSE", "TO_BRANCH", "NAME", "ADDRESS1", "ADDRESS2", "ADDRESS3", "SUBURB", "POST_CODE", "COUNTRY", "DEL_INST1", "DEL_INST2",
                "REFERENCE", "COMMENT1", "COMMENT2", "DATE_RAISED", "REQUESTED_BY", "OVERHEAD_PER", "OVERHEAD_VALUE", "OVERHEAD_TYPE", "SPARE_NUM_1", "SPARE_NUM_2", "SPARE_NUM_3", "SPARE_NUM_4", "SPARE_DATE_1", "SPARE_STR" },
                new object[] { "TRANSFER_NO", transferNo, "TO_WAREHOUSE", "WH2", "TO_BRANCH", "B2", "REFERENCE", "REF1", "DATE_RAISED", new DateTime(2026, 1, 2), "REQUESTED_BY", "TESTER" }));
            // q1 and q2 are written into QTY_ALLOCATED, QTY_SENT and QTY_RECEIVED alike, while
            // QTY_REQUESTED is fixed at 4 and 6 unless a test overwrites it.
            ds.Tables.Add(Table("LINES", new[] { "TRANSFER_NO", "LINE_NO", "FROM_WAREHOUSE", "FROM_BRANCH", "STOCK_CODE", "DESCRIPTION", "DATE_REQUIRED", "QTY_REQUESTED", "QTY_ALLOCATED", "QTY_SENT", "QTY_RECEIVED",
                "OVERHEAD", "SPARE_NUM_1", "SPARE_NUM_2", "SPARE_NUM_3", "SPARE_NUM_4", "SPARE_DATE_1", "SPARE_STR" },
                new object[] { "TRANSFER_NO", transferNo, "LINE_NO", 1m, "FROM_WAREHOUSE", "WH1", "FROM_BRANCH", "B1", "STOCK_CODE", "ITEM1", "DESCRIPTION", "Bolt", "DATE_REQUIRED", new DateTime(2026, 1, 9),
                    "QTY_REQUESTED", 4m, "QTY_ALLOCATED", q1, "QTY_SENT", q1, "QTY_RECEIVED", q1 },
                new object[] { "TRANSFER_NO", transferNo, "LINE_NO", 2m, "FROM_WAREHOUSE", "WH1", "FROM_BRANCH", "B1", "STOCK_CODE", "ITEM2", "DESCRIPTION", "Nut", "DATE_REQUIRED", new DateTime(2026, 1, 9),
                    "QTY_REQUESTED", 6m, "QTY_ALLOCATED", q2, "QTY_SENT", q2, "QTY_RECEIVED", q2 }));
            // LOCATIONS and BATCHES start empty; only the refusal scenario adds location rows.
            ds.Tables.Add(Table("LOCATIONS", new[] { "TRANSFER_NO", "LINE_NO", "BATCH", "LOCATION", "QUANTITY" }));
            ds.Tables.Add(Table("BATCHES", new[] { "TRANSFER_NO", "LINE_NO", "BATCH", "QUANTITY" }));
            // Relates LINES to each child on TRANSFER_NO and LINE_NO. The false argument creates
            // no constraints, so child rows need no matching line.
            foreach (string child in new[] { "LOCATIONS", "BATCHES" })
                ds.Relations.Add("LINES_" + child, new[] { ds.Tables["LINES"].Columns["TRANSFER_NO"], ds.Tables["LINES"].Columns["LINE_NO"] },
                    new[] { ds.Tables[child].Columns["TRANSFER_NO"], ds.Tables[child].Columns["LINE_NO"] }, false);
            return ds;
        }

        /// <summary>The error messages (status E) of a job's result.</summary>
        static string[] Errors(DataSet result) => Errors(result.Tables.Cast<DataTable>().Single(t => t.Columns.Contains("ErrorMessage")));

        /// <summary>
        /// The result must hold exactly one table with an ErrorMessage column, or Single throws.
        /// Only rows with ErrorStatus "E" count, and a DBNull status would fail the string cast.
        /// </summary>
        static string[] Errors(DataTable errors) =>
            errors.Rows.Cast<DataRow>().Where(r => (string)r["ErrorStatus"] == "E").Select(r => (string)r["ErrorMessage"]).ToArray();

        const string Lines = "SELECT LINE_NO, STATUS, QTY_REQUESTED, QTY_ALLOCATED, QTY_SENT, QTY_RECEIVED FROM sawatdet ORDER BY LINE_NO";
        const string Stock = "SELECT WAREHOUSE, CODE, ON_HAND, AVAILABLE, ALLOCATED, IN_TRANSIT_QTY FROM samaster ORDER BY WAREHOUSE, CODE";
        /// <summary>
        /// A bin appears only once it holds or reserves stock, so WH2 bins appear only after a
        /// receive.
        /// </summary>
        const string Bins = "SELECT WAREHOUSE, STOCK_CODE, BATCH, QUANTITY, ALLOCATED FROM sastkloc WHERE QUANTITY <> 0 OR ALLOCATED <> 0 ORDER BY WAREHOUSE, STOCK_CODE";
        /// <summary>
        /// Ordered by warehouse alone, which is enough while each warehouse holds one batch.
        /// </summary>
        const string Batches = "SELECT WAREHOUSE, BATCH, ON_HAND, AVAILABLE FROM sabatch ORDER BY WAREHOUSE";

        /// <summary>Request (nothing allocated), Allocation, Release (the allocated stock, allocation not redone) and Receive.</summary>
        void RequestAllocationReleaseReceive(Func<DataSet, string, DataSet> request, Func<DataSet, string, DataSet> allocation,
            Func<DataSet, string, DataSet> release, Func<DataSet, string, DataSet> receive)
        {
            string nexus = Nexus(out string db);

            // A request with ALLOCATE_STOCK "N" and zero quantities creates transfer 1001 with 4
            // and 6 requested. It raises WH_TRANSFER_OUT in WH1 and WH_TRANSFER_IN in WH2 by those
            // amounts, and the query below shows WH2 rows for both items.
            Assert.Empty(Errors(request(Import("Q", "", 0m, 0m, "ALLOCATE_STOCK", "N"), nexus)));
            Assert.Equal("1001,1", Q(db, "SELECT TRANSFER_NO, STATUS FROM sawathea"));
            Assert.Equal("1,1,4,0,0,0; 2,1,6,0,0,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,4,0; WH1,ITEM2,6,0; WH2,ITEM1,0,4; WH2,ITEM2,0,6", Q(db, "SELECT WAREHOUSE, CODE, WH_TRANSFER_OUT, WH_TRANSFER_IN FROM samaster ORDER BY WAREHOUSE, CODE"));

            // The allocation passes 4 and 6; the bins keep quantities 10 and 20 but now show 4 and
            // 6 allocated.
            Assert.Empty(Errors(allocation(Import("A", "1001", 4m, 6m), nexus)));
            Assert.Equal("1,1,4,4,0,0; 2,1,6,6,0,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,,10,4; WH1,ITEM2,LOT7,20,6", Q(db, Bins));

            // The release does not allocate again, and so uses the allocation already held. WH1
            // falls to 10-4=6 and 20-6=14, WH2 holds 4 and 6 in transit, and the bin allocations
            // return to 0.
            Assert.Empty(Errors(release(Import("S", "1001", 4m, 6m, "ALLOCATE_STOCK", "N"), nexus)));
            Assert.Equal("1001,3", Q(db, "SELECT TRANSFER_NO, STATUS FROM sawathea"));
            Assert.Equal("1,5,4,4,4,0; 2,5,6,6,6,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,6,6,0,0; WH1,ITEM2,14,14,0,0; WH2,ITEM1,0,0,0,4; WH2,ITEM2,0,0,0,6", Q(db, Stock));
            Assert.Equal("WH1,ITEM1,,6,0; WH1,ITEM2,LOT7,14,0", Q(db, Bins));

            // The receive turns WH2's in-transit 4 and 6 into stock on hand and available. It
            // creates WH2 bins under the same batches and a WH2 LOT7 batch of 6, and leaves WH1 as
            // it was.
            Assert.Empty(Errors(receive(Import("R", "1001", 4m, 6m), nexus)));
            Assert.Equal("1001,7", Q(db, "SELECT TRANSFER_NO, STATUS FROM sawathea"));
            Assert.Equal("1,7,4,4,4,4; 2,7,6,6,6,6", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,6,6,0,0; WH1,ITEM2,14,14,0,0; WH2,ITEM1,4,4,0,0; WH2,ITEM2,6,6,0,0", Q(db, Stock));
            Assert.Equal("WH1,ITEM1,,6,0; WH1,ITEM2,LOT7,14,0; WH2,ITEM1,,4,0; WH2,ITEM2,LOT7,6,0", Q(db, Bins));
            Assert.Equal("WH1,LOT7,14,14; WH2,LOT7,6,6", Q(db, Batches));
        }

        /// <summary>
        /// The release jobs' Import fills its result through a ref parameter, which a Func cannot
        /// express; it returns the bytes of the report.
        /// </summary>
        delegate byte[] ReleaseImport(DataSet import, ref DataSet result);

        // Release returns the PDF it stored in the document store (SAWARREL): the release of 1001 with both items.
        static DataSet Released(Func<string> initialise, ReleaseImport import, DataSet ds)
        {
            // Initialise must answer "OK" before Import is called on the same instance.
            Assert.Equal("OK", initialise());
            DataSet result = null;
            // The bytes Import returns must be a PDF naming the transfer and both items; the
            // result DataSet is handed back for the error check.
            string pdf = PdfText(import(ds, ref result));
            Assert.Contains("1001", pdf);
            Assert.Contains("ITEM1", pdf);
            Assert.Contains("ITEM2", pdf);
            return result;
        }

        [Fact]
        public void TalvaLiaRequestAllocationReleaseReceive()
        {
            // The release is initialised with true, and Released then requires a PDF back; the
            // tests that pass false ignore what Import returns.
            var release = new TalvaLia.Release();
            // The lambda adapts Released to the (import, folder) shape the scenario expects,
            // passing the folder through to Initialise.
            RequestAllocationReleaseReceive(new TalvaLia.Request().Import, new TalvaLia.Allocation().Import,
                (ds, nexus) => Released(() => release.Initialise(nexus, Reports, Reports, string.Empty, true), release.Import, ds),
                new TalvaLia.Receive().Import);
        }

        [Fact]
        public void GalriZaRequestAllocationReleaseReceive()
        {
            // The same scenario and adapter as the TalvaLia test, with the GalriZa jobs.
            var release = new GalriZa.Release();
            RequestAllocationReleaseReceive(new GalriZa.Request().Import, new GalriZa.Allocation().Import,
                (ds, nexus) => Released(() => release.Initialise(nexus, Reports, Reports, string.Empty, true), release.Import, ds),
                new GalriZa.Receive().Import);
        }

        // A release without its report, allocating again the quantities the lines already hold: the stock leaves once.
        [Fact]
        public void GalriZaReleaseWithoutReportKeepsTheAllocation()
        {
            string nexus = Nexus(out string db);
            Assert.Empty(Errors(new GalriZa.Request().Import(Import("Q", "", 0m, 0m, "ALLOCATE_STOCK", "N"), nexus)));
            Assert.Empty(Errors(new GalriZa.Allocation().Import(Import("A", "1001", 4m, 6m), nexus)));
            var release = new GalriZa.Release();
            Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, false));
            DataSet result = null;
            // ALLOCATE_STOCK keeps its default "Y", so the release allocates 4 and 6 again on top
            // of the allocation the lines already hold.
            release.Import(Import("S", "1001", 4m, 6m), ref result);

            Assert.Empty(Errors(result));
            // The stock still leaves WH1 once: 10-4=6 and 20-6=14, not 2 and 8.
            Assert.Equal("1,5,4,4,4,0; 2,5,6,6,6,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,6,6,0,0; WH1,ITEM2,14,14,0,0; WH2,ITEM1,0,0,0,4; WH2,ITEM2,0,0,0,6", Q(db, Stock));
        }

        // A release of a line allocated for less than requested takes off the transfer allocation only what was allocated.
        [Fact]
        public void TalvaLiaReleaseOfAPartlyAllocatedLine()
        {
            string nexus = Nexus(out string db);
            Assert.Empty(Errors(new TalvaLia.Request().Import(Import("Q", "", 0m, 0m, "ALLOCATE_STOCK", "N"), nexus)));
            // ITEM1 gets 2 of its 4 requested allocated, and ITEM2 all 6.
            Assert.Empty(Errors(new TalvaLia.Allocation().Import(Import("A", "1001", 2m, 6m), nexus)));
            var release = new TalvaLia.Release();
            Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, false));
            DataSet result = null;
            release.Import(Import("S", "1001", 2m, 6m, "ALLOCATE_STOCK", "N"), ref result);

            Assert.Empty(Errors(result));
            // WH_TFER_ALLOC ends at 0 for both items, so the release took off ITEM1 only the 2
            // allocated, not the 4 requested, which would have left -2.
            Assert.Equal("WH1,ITEM1,0; WH1,ITEM2,0", Q(db, "SELECT WAREHOUSE, CODE, WH_TFER_ALLOC FROM samaster WHERE WAREHOUSE = 'WH1' ORDER BY CODE"));
        }

        /// <summary>A request allocating its lines, then cancelled: the lines, the allocations and the transfer counts go.</summary>
        void CancelUndoesAnOpenRequest(Func<DataSet, string, DataSet> request, Func<DataSet, string, DataSet> cancel)
        {
            string nexus = Nexus(out string db);
            // The default ALLOCATE_STOCK "Y" makes the request allocate 4 and 6 as it creates the
            // lines, as the bins then show.
            Assert.Empty(Errors(request(Import("Q", "", 4m, 6m), nexus)));
            Assert.Equal("WH1,ITEM1,,10,4; WH1,ITEM2,LOT7,20,6", Q(db, Bins));

            // CANCEL_LINES_TYPE keeps its default "A".
            Assert.Empty(Errors(cancel(Import("C", "1001", 4m, 6m), nexus)));

            // The header and lines remain, at status 9 with their quantities unchanged. The stock
            // is fully restored: on hand and available back to 10 and 20, no allocation or
            // transit, the transfer counters summing to 0, and no saextdet rows.
            Assert.Equal("1001,9", Q(db, "SELECT TRANSFER_NO, STATUS FROM sawathea"));
            Assert.Equal("1,9,4,4,0,0; 2,9,6,6,0,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,10,10,0,0; WH1,ITEM2,20,20,0,0; WH2,ITEM1,0,0,0,0; WH2,ITEM2,0,0,0,0", Q(db, Stock));
            Assert.Equal("0", Q(db, "SELECT SUM(WH_TRANSFER_IN + WH_TRANSFER_OUT + WH_TFER_ALLOC) FROM samaster"));
            Assert.Equal("WH1,ITEM1,,10,0; WH1,ITEM2,LOT7,20,0", Q(db, Bins));
            Assert.Equal("WH1,LOT7,20,20", Q(db, Batches));
            Assert.Equal("0", Q(db, "SELECT COUNT(*) FROM saextdet"));
        }

        /// <summary>
        /// The cancel jobs take their import through ImportCancel rather than Import.
        /// </summary>
        [Fact]
        public void TalvaLiaCancel() => CancelUndoesAnOpenRequest(new TalvaLia.Request().Import, new TalvaLia.Cancel().ImportCancel);

        [Fact]
        public void GalriZaCancel() => CancelUndoesAnOpenRequest(new GalriZa.Request().Import, new GalriZa.Cancel().ImportCancel);

        // Direct, as 013 calls it (a journal transfer): request, release and receive in one, dated today.
        [Fact]
        public void TalvaLiaDirect()
        {
            string nexus = Nexus(out string db);
            var direct = new TalvaLia.Direct();
            Assert.Equal("OK", direct.Initialise(nexus, Reports, Reports, string.Empty, false));
            DataSet result = null;
            // A single Import of type "D" with TRANSACTION_TYPE "J" leaves the same status 7,
            // stock and batches as the four-step scenario.
            direct.Import(Import("D", "", 4m, 6m, "TRANSACTION_TYPE", "J"), ref result);

            Assert.Empty(Errors(result));
            Assert.Equal("1001,7", Q(db, "SELECT TRANSFER_NO, STATUS FROM sawathea"));
            Assert.Equal("1,7,4,4,4,4; 2,7,6,6,6,6", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,6,6,0,0; WH1,ITEM2,14,14,0,0; WH2,ITEM1,4,4,0,0; WH2,ITEM2,6,6,0,0", Q(db, Stock));
            Assert.Equal("WH1,LOT7,14,14; WH2,LOT7,6,6", Q(db, Batches));
        }

        // The picking slip of a requested transfer goes to the document store and comes back; its lines and header
        // become picked (3), the header released (ACTIVE N) and stamped picked today.
        [Fact]
        public void TalvaLiaPick()
        {
            string nexus = Nexus(out string db);
            // The request allocates 4 and 6, so the slip has allocated lines to print.
            Assert.Empty(Errors(new TalvaLia.Request().Import(Import("Q", "", 4m, 6m), nexus)));
            var pick = new TalvaLia.Pick();
            // The pick job's Initialise takes only the folder and the two report folders.
            Assert.Equal("OK", pick.Initialise(nexus, Reports, Reports));
            DataSet result = null;
            // Print returns a collection of PDFs; Single requires exactly one slip for transfer
            // 1001.
            string slip = PdfText(pick.Print("1001", ref result).Single());

            Assert.Empty(Errors(result));
            Assert.Equal("1,3,4,4,0,0; 2,3,6,6,0,0", Q(db, Lines));
            // The columns read as status, ACTIVE, and days from FIRST_PICKED and LAST_PICKED to
            // now; a 0 in both means stamped today.
            Assert.Equal("1001,3,N,0,0", Q(db, "SELECT TRANSFER_NO, STATUS, ACTIVE, DATEDIFF(day, FIRST_PICKED, GETDATE()), DATEDIFF(day, LAST_PICKED, GETDATE()) FROM sawathea"));
            Assert.Contains("1001", slip);
            Assert.Contains("ITEM1", slip);
            Assert.Contains("LOT7", slip);
            // ITEM1 (no batch locations, no multi-location) gets one batch row, linked to its line 1: line, bin BIN1, quantity 0.
            Assert.Contains("1.000000BIN10", slip);

            // A reprint leaves the header at status 3; it returns one slip and stores a second revision.
            Assert.Contains("1001", PdfText(pick.RePrint("1001", ref result).Single()));
            // After the print and the reprint, the document store holds revisions 0 and 1 under
            // type SAWPCRPT and key 1001.
            Assert.Equal("0; 1", Q(db, "SELECT REVISION FROM SYDOCMT WHERE DOCUMENTTYPE = 'SAWPCRPT' AND DOCUMENTKEY = '1001' ORDER BY REVISION"));
        }

        // Building 3 kits of 2 x ITEM1 each takes 6 of ITEM1 out of its bin and puts the kits in theirs.
        [Fact]
        public void GalriZaBuild()
        {
            string nexus = Nexus(out string db);
            // Adds assembly KIT in WH1 with an empty bin row in BIN1, an active header for version
            // V1 with occurrence 1, and one stock line of 2 ITEM1.
            Execute(db, "INSERT INTO samaster (WAREHOUSE, CODE, DESCRIPTION, TYPE, ASSEMBLY, ALLOC_METHOD, LOCATION, UNITS, COSTING_UNIT, PRICING_UNIT) VALUES ('WH1', 'KIT', 'Bolt kit', 'S', 'Y', 'A', 'BIN1', 'EA', 1, 1)",
                "INSERT INTO sastkloc (WAREHOUSE, STOCK_CODE, BATCH, LOCATION) VALUES ('WH1', 'KIT', '', 'BIN1')",
                "INSERT INTO saasshea (ASS_CODE, ASS_BATCH, ASS_OCC, ACTIVE) VALUES ('KIT', 'V1', 1, 'Y')",
                "INSERT INTO saassdet (ASS_CODE, ASS_BATCH, ASS_OCC, LINE_NO, LINE_TYPE, LINE_DESCRIP, QTY) VALUES ('KIT', 'V1', 1, 1, 'S', 'ITEM1', 2)");
            string result;
            // BuildAssembly works through the SYCLDMOD object built on an open connection with a
            // user and a date; the connection is disposed once the call returns.
            using (var c = server.Open(db))
                result = new GalriZa.Build().BuildAssembly("WH1", "KIT", "BIN1", "", "", 3m, "BUILD1", 1, nexus, new SYCLDMOD.SYCLDMOD("TESTER", new DateTime(2026, 1, 7), c));

            Assert.Equal("OK", result);
            // ITEM1 falls from 10 to 10-3*2=4, KIT rises to 3, and ITEM2 is untouched.
            Assert.Equal("ITEM1,4,4; ITEM2,20,20; KIT,3,3", Q(db, "SELECT CODE, ON_HAND, AVAILABLE FROM samaster ORDER BY CODE"));
            Assert.Equal("WH1,ITEM1,,4,0; WH1,ITEM2,LOT7,20,0; WH1,KIT,,3,0", Q(db, Bins));
            // The build writes two type-B movements in RECNUM order: 6 of ITEM1 out, then 3 of KIT
            // in.
            Assert.Equal("O,ITEM1,6; I,KIT,3", Q(db, "SELECT IN_OUT, STOCK_CODE, QUANTITY FROM saextdet WHERE TYPE = 'B' ORDER BY RECNUM"));
        }

        // 12 of ITEM1 from BIN1, where WH1 holds 10: a request allocating it, then the allocation and the release of a
        // request of 12, are each refused with the code's message, and nothing is written, allocated or moved.
        void JobsRefuseALineAboveTheStockOnHand(Func<DataSet, string, DataSet> request, Func<DataSet, string, DataSet> allocation, Func<DataSet, string, DataSet> release)
        {
            string nexus = Nexus(out string db);
            Func<string, string, string, DataSet> twelve = (type, transferNo, located) =>
            {
                DataSet import = Import(type, transferNo, 12m, 6m, "LOCATIONS_PROVIDED", located, "ALLOCATE_STOCK", located);
                import.Tables["LINES"].Rows[0]["QTY_REQUESTED"] = 12m;
                import.Tables["LOCATIONS"].Rows.Add(transferNo, 1m, "", "BIN1", 12m);
                import.Tables["LOCATIONS"].Rows.Add(transferNo, 2m, "LOT7", "BIN1", 6m);
                return import;
            };
            // Errors must equal exactly this one message, so any extra error also fails the
            // assertion.
            const string refused = "Not enough quantity available (Table: LOCATIONS, Line: 1, Location: BIN1, Row: 1)";

            Assert.Equal(new[] { refused }, Errors(request(twelve("Q", "", "Y"), nexus)));
            // The first column adds the header, line and movement row counts, so "0,1001" means
            // nothing was written and the counter was not advanced.
            Assert.Equal("0,1001", Q(db, "SELECT (SELECT COUNT(*) FROM sawathea) + (SELECT COUNT(*) FROM sawatdet) + (SELECT COUNT(*) FROM saextdet), (SELECT WH_TFER_NO FROM sysnums)"));
            // Without locations or allocation, the same request of 12 is accepted and becomes
            // transfer 1001, for the allocation and release to refuse.
            Assert.Empty(Errors(request(twelve("Q", "", "N"), nexus)));
            Assert.Equal(new[] { refused }, Errors(allocation(twelve("A", "1001", "Y"), nexus)));
            Assert.Equal(new[] { refused }, Errors(release(twelve("S", "1001", "Y"), nexus)));
            Assert.Equal("1,1,12,0,0,0; 2,1,6,0,0,0", Q(db, Lines));
            Assert.Equal("WH1,ITEM1,10,10,0,0; WH1,ITEM2,20,20,0,0; WH2,ITEM1,0,0,0,0; WH2,ITEM2,0,0,0,0", Q(db, Stock));
            Assert.Equal("WH1,ITEM1,,10,0; WH1,ITEM2,LOT7,20,0", Q(db, Bins));
        }

        [Fact]
        public void TalvaLiaJobsRefuseALineAboveTheStockOnHand() =>
            JobsRefuseALineAboveTheStockOnHand(new TalvaLia.Request().Import, new TalvaLia.Allocation().Import, (ds, nexus) =>
            {
                // The release adapter initialises without a report and returns the result Import
                // filled through its ref parameter.
                var release = new TalvaLia.Release();
                Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, false));
                DataSet result = null;
                release.Import(ds, ref result);
                return result;
            });

        [Fact]
        public void GalriZaJobsRefuseALineAboveTheStockOnHand() =>
            JobsRefuseALineAboveTheStockOnHand(new GalriZa.Request().Import, new GalriZa.Allocation().Import, (ds, nexus) =>
            {
                var release = new GalriZa.Release();
                Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, false));
                DataSet result = null;
                release.Import(ds, ref result);
                return result;
            });

        // An item whose stock status (sysdesc SSTAT, 6th character of its value 'N') forbids transfers is refused.
        [Fact]
        public void RequestRefusesAnItemWhoseStatusForbidsTransfers()
        {
            string nexus = Nexus(out string db);
            // sysdesc describes status OK, the status both seeded items carry.
            Execute(db, "INSERT INTO sysdesc (RECORD_TYPE, CODE, VALUE) VALUES ('SSTAT', 'OK', 'YYYYYN')");
            const string refused = "- This Stock Item cannot be transferred to other warehouses (Table: LINES, Line: 1, Row: 1)";

            // ValidateData runs the checks without importing; Contains tolerates other errors
            // alongside this one.
            Assert.Contains(refused, Errors(new TalvaLia.Request().ValidateData(Import("Q", "", 4m, 6m), nexus)));
            Assert.Contains(refused, Errors(new GalriZa.Request().ValidateData(Import("Q", "", 4m, 6m), nexus)));
        }

        // Each job's own option rules, before any row is read.
        [Fact]
        public void JobsRefuseOptionsTheirRulesForbid()
        {
            string nexus = Nexus(out string db);
            // Each assertion requires exactly one message, the option-level rule of that job.
            Assert.Equal(new[] { "Overhead Type in Import Options must be 'D', 'P' or 'N' (Table: OPTIONS)" },
                Errors(new TalvaLia.Request().ValidateData(Import("Q", "", 4m, 6m, "OVERHEADS_TYPE", "X"), nexus)));
            // Locations are declared provided, but the LOCATIONS table has no rows.
            DataSet locations = Import("A", "1001", 4m, 6m, "LOCATIONS_PROVIDED", "Y");
            Assert.Equal(new[] { "No records in Import Locations (Table: LOCATIONS)" }, Errors(new TalvaLia.Allocation().ValidateData(locations, nexus)));
            var release = new TalvaLia.Release();
            Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, false));
            // Release.ValidateData takes the DataSet alone, so the instance is initialised first.
            Assert.Equal(new[] { "Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable (Table: OPTIONS)" },
                Errors(release.ValidateData(Import("S", "1001", 4m, 6m, "OVERHEADS_TYPE", "P"))));
            // The DBNull option overwrites the default received date, since later pairs win in
            // Table.
            Assert.Equal(new[] { "Date Received not specified (Table: OPTIONS)" },
                Errors(new TalvaLia.Receive().ValidateData(Import("R", "1001", 4m, 6m, "DATE_RECEIVED", DBNull.Value), nexus)));
            Assert.Equal(new[] { "Cancel Lines Types must be 'L', 'A', 'U' or 'S'" },
                Errors(new TalvaLia.Cancel().ValidateData(Import("C", "1001", 4m, 6m, "CANCEL_LINES_TYPE", "X"), nexus)));
        }
    }
}
