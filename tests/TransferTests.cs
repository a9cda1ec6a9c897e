using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
    /// <summary>
    /// Warehouse transfers (018 TalvaLia, 019 GalriZa) on a back-office database made from the shipped scripts:
    /// warehouses WH1 (branch B1) and WH2 (branch B2), items ITEM1 and ITEM2 on hand in WH1 at bin BIN1.
    /// </summary>
    public class TransferTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        readonly ITestOutputHelper output;
        public TransferTests(SqlServerStandInFixture f, ITestOutputHelper o) { server = f; output = o; }

        /// <summary>A new database with the seed rows, and a folder whose pfx.ini points at it.</summary>
        string Nexus(out string database)
        {
            string db = database = "transfer" + Guid.NewGuid().ToString("N").Substring(0, 12);
            server.CreateNexusDatabase(db);
            Execute(database,
                "INSERT INTO syscont (COMPANY, DEFAULT_BRANCH, PERIODS, SYSTEM_WIDE_NOS, SA_INSTALL, SO_INSTALL, SA_PERIOD, SA_FIN_YEAR, DR_PERIOD, DR_FIN_YEAR, CR_PERIOD, CR_FIN_YEAR, SO_COST, SO_NEGATIVE, SO_MULTI_WHSE) VALUES ('TEST', 'B1', 12, 'Y', 'Y', 'Y', 1, 2026, 1, 2026, 1, 2026, 'A', 'N', 'Y')",
                "INSERT INTO sysnums (WH_TFER_NO, DR_JOURNAL_NO, STOCK_BATCH_NO, INVOICE_NO) VALUES (1001, 5001, 7001, 9001)",
                "INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, [NATIONAL], PERCENTFLAT, APPLYTOPURCH, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1, DEFRECOVTYPE) VALUES (1, 'GST', 'Goods tax', 'N', 'P', 'Y', 'Y', 1, 10, 'F')",
                "INSERT INTO sysbrnch (BRANCH, COMPANY) VALUES ('B1', 'Branch one'), ('B2', 'Branch two')",
                "INSERT INTO sawhouse (CODE, DESCRIPTION, BRANCH, NAME) VALUES ('WH1', 'Main', 'B1', 'Main store'), ('WH2', 'North', 'B2', 'North store')",
                "INSERT INTO salocmas (WAREHOUSE, LOCATION) VALUES ('', 'BIN1')",
                "INSERT INTO samaster (WAREHOUSE, CODE, DESCRIPTION, TYPE, ALLOC_METHOD, STATUS, LOCATION, UNITS, COSTING_UNIT, PRICING_UNIT, AVERAGE_COST, STANDARD_COST, LAST_COST, ON_HAND, AVAILABLE) VALUES " +
                "('WH1', 'ITEM1', 'Bolt', 'S', 'A', '', 'BIN1', 'EA', 1, 1, 2.5, 2.5, 2.5, 10, 10), ('WH1', 'ITEM2', 'Nut', 'S', 'A', '', 'BIN1', 'EA', 1, 1, 1.25, 1.25, 1.25, 20, 20)",
                "INSERT INTO sastkloc (WAREHOUSE, STOCK_CODE, BATCH, LOCATION, QUANTITY) VALUES ('WH1', 'ITEM1', '', 'BIN1', 10), ('WH1', 'ITEM2', '', 'BIN1', 20)");
            string dir = Path.Combine(Path.GetTempPath(), database);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "pfx.ini"), $"[ConnectInfo]\r\nsSqlConnect=127.0.0.1,{database}\r\nsSQLUserID=sa\r\nsSqlPassword=standin\r\n");
            // 019's connection and both versions' document store (the release PDF, table SYDOCMT) come from NexusSettings.xml
            // beside it; the document store's password is encrypted with the key the callers hand the store.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NexusSettings.xsd"), Path.Combine(dir, "NexusSettings.xsd"));
            string pwd = clsDocumentHandler.ClsEncryptDecrypt.Encrypt("standin", "DOCUMENT_KEY_PLACEHOLDER");
            File.WriteAllText(Path.Combine(dir, "NexusSettings.xml"), "<NexusSettings>" + string.Concat(new[] { "NEXUS", "DOCCENTRE" }.Select(id =>
                $"<DataBaseSettings><ConfigSettingID>{id}</ConfigSettingID><SQLServerName>127.0.0.1</SQLServerName><SQLDatabaseName>{db}</SQLDatabaseName>" +
                $"<UserName>sa</UserName><Pwd>{pwd}</Pwd><UseIntegratedSecurity>false</UseIntegratedSecurity>" +
                "<Setting1/><Setting2/><Setting3/><Setting4/><Setting5/></DataBaseSettings>")) + "</NexusSettings>");
            return dir;
        }

        void Execute(string database, params string[] sql)
        {
            using (var c = server.Open(database))
                foreach (string s in sql)
                    using (var cmd = new SqlCommand(s, c)) cmd.ExecuteNonQuery();
        }

        object[][] Rows(string database, string sql)
        {
            using (var c = server.Open(database))
            using (var cmd = new SqlCommand(sql, c))
            using (var r = cmd.ExecuteReader())
            {
                var rows = new System.Collections.Generic.List<object[]>();
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row.Select(v => v is string s ? s.TrimEnd() : v is decimal d ? (object)(d / 1.000000000000000000000000000000000m) : v).ToArray());
                }
                return rows.ToArray();
            }
        }

        static readonly string[] Options = { "TRANSFER_TYPE", "ALLOCATE_STOCK", "LOCATIONS_PROVIDED", "BATCHES_PROVIDED", "OVERHEADS_TYPE", "TRANSACTION_TYPE", "DATE_SENT", "DATE_RECEIVED", "CANCEL_LINES_TYPE" };
        static readonly string[] Header = { "TRANSFER_NO", "TO_WAREHOUSE", "TO_BRANCH", "NAME", "ADDRESS1", "ADDRESS2", "ADDRESS3", "SUBURB", "POST_CODE", "COUNTRY", "DEL_INST1", "DEL_INST2",
            "REFERENCE", "COMMENT1", "COMMENT2", "DATE_RAISED", "REQUESTED_BY", "OVERHEAD_PER", "OVERHEAD_VALUE", "OVERHEAD_TYPE", "SPARE_NUM_1", "SPARE_NUM_2", "SPARE_NUM_3", "SPARE_NUM_4", "SPARE_DATE_1", "SPARE_STR" };
        static readonly string[] Lines = { "TRANSFER_NO", "LINE_NO", "FROM_WAREHOUSE", "FROM_BRANCH", "STOCK_CODE", "DESCRIPTION", "DATE_REQUIRED", "QTY_REQUESTED", "QTY_ALLOCATED", "QTY_SENT", "QTY_RECEIVED",
            "OVERHEAD", "SPARE_NUM_1", "SPARE_NUM_2", "SPARE_NUM_3", "SPARE_NUM_4", "SPARE_DATE_1", "SPARE_STR" };

        /// <summary>A table of the given columns (dates, numbers or text by name), its rows given as column, value pairs.</summary>
        static DataTable Table(string name, string[] columns, params object[][] rows)
        {
            var t = new DataTable(name);
            foreach (string c in columns)
                t.Columns.Add(c, c.Contains("DATE") ? typeof(DateTime) : c.Contains("QTY") || c.Contains("NUM") || c == "LINE_NO" || c == "OVERHEAD" || c == "OVERHEAD_PER" || c == "OVERHEAD_VALUE" ? typeof(decimal) : typeof(string));
            foreach (object[] r in rows)
            {
                DataRow row = t.NewRow();
                for (int i = 0; i < r.Length; i += 2) row[(string)r[i]] = r[i + 1];
                t.Rows.Add(row);
            }
            return t;
        }

        /// <summary>An import as the callers build it: OPTIONS, HEADER and LINES, two lines from WH1 to WH2.</summary>
        static DataSet Import(string type, string transferNo, decimal q1, decimal q2, params object[] options)
        {
            var ds = new DataSet();
            ds.Tables.Add(Table("OPTIONS", Options, new object[] { "TRANSFER_TYPE", type, "ALLOCATE_STOCK", "Y", "LOCATIONS_PROVIDED", "N", "BATCHES_PROVIDED", "N", "OVERHEADS_TYPE", "N",
                "TRANSACTION_TYPE", "N", "DATE_SENT", new DateTime(2026, 1, 5), "DATE_RECEIVED", new DateTime(2026, 1, 6), "CANCEL_LINES_TYPE", "A" }.Concat(options).ToArray()));
            ds.Tables.Add(Table("HEADER", Header, new object[] { "TRANSFER_NO", transferNo, "TO_WAREHOUSE", "WH2", "TO_BRANCH", "B2", "REFERENCE", "REF1", "DATE_RAISED", new DateTime(2026, 1, 2), "REQUESTED_BY", "TESTER" }));
            ds.Tables.Add(Table("LINES", Lines,
                new object[] { "TRANSFER_NO", transferNo, "LINE_NO", 1m, "FROM_WAREHOUSE", "WH1", "FROM_BRANCH", "B1", "STOCK_CODE", "ITEM1", "DESCRIPTION", "Bolt", "DATE_REQUIRED", new DateTime(2026, 1, 9),
                    "QTY_REQUESTED", 4m, "QTY_ALLOCATED", q1, "QTY_SENT", q1, "QTY_RECEIVED", q1 },
                new object[] { "TRANSFER_NO", transferNo, "LINE_NO", 2m, "FROM_WAREHOUSE", "WH1", "FROM_BRANCH", "B1", "STOCK_CODE", "ITEM2", "DESCRIPTION", "Nut", "DATE_REQUIRED", new DateTime(2026, 1, 9),
                    "QTY_REQUESTED", 6m, "QTY_ALLOCATED", q2, "QTY_SENT", q2, "QTY_RECEIVED", q2 }));
            return ds;
        }

        static string[] Messages(DataTable errors) =>
            errors.Rows.Cast<DataRow>().Select(r => (string)r["ErrorMessage"]).ToArray();

        void Dump(DataSet ds)
        {
            foreach (DataTable t in ds.Tables)
                foreach (DataRow r in t.Rows)
                    output.WriteLine(t.TableName + ": " + string.Join(" | ", r.ItemArray));
        }

        static readonly string Reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");

        void State(string db, string step)
        {
            output.WriteLine("---- " + step);
            foreach (string sql in new[] { "SELECT 'HEA', TRANSFER_NO, STATUS, ACTIVE, DETAIL_LINES, TRANSFER_VALUE FROM sawathea",
                "SELECT 'DET', TRANSFER_NO, LINE_NO, STOCK_CODE, STATUS, QTY_REQUESTED, QTY_ALLOCATED, QTY_SENT, QTY_RECEIVED, SEND_ALLOCATED FROM sawatdet",
                "SELECT 'MAS', WAREHOUSE, CODE, ON_HAND, AVAILABLE, ALLOCATED, WH_TRANSFER_IN, WH_TRANSFER_OUT, WH_TFER_ALLOC, IN_TRANSIT_QTY FROM samaster",
                "SELECT 'LOC', WAREHOUSE, STOCK_CODE, BATCH, LOCATION, QUANTITY, ALLOCATED FROM sastkloc",
                "SELECT 'EXT', TYPE, TRAN_TYPE, IN_OUT, TRAN_NO, LINE_NO, SUB_LINE, WAREHOUSE, STOCK_CODE, LOCATION, QUANTITY FROM saextdet",
                "SELECT 'TRN', * FROM satrans", "SELECT 'DOC', DOCUMENTTYPE, DOCUMENTKEY, REVISION, DOCUMENTNAME, DATALENGTH(FILECONTENT) FROM SYDOCMT" })
                foreach (var r in Rows(db, sql)) output.WriteLine(string.Join(" | ", r));
        }

        void Check(DataSet result)
        {
            Dump(result);
        }

        [Fact]
        public void TalvaLiaRequestAllocationReleaseReceive()
        {
            string nexus = Nexus(out string db);
            Check(new TalvaLia.Request().Import(Import("Q", "", 0m, 0m, "ALLOCATE_STOCK", "N"), nexus));
            State(db, "request");
            Check(new TalvaLia.Allocation().Import(Import("A", "1001", 4m, 6m), nexus));
            State(db, "allocation");
            var release = new TalvaLia.Release();
            Assert.Equal("OK", release.Initialise(nexus, Reports, Reports, string.Empty, true));
            DataSet released = null;
            byte[] pdf = release.Import(Import("S", "1001", 4m, 6m), ref released);
            output.WriteLine("pdf " + (pdf == null ? "null" : pdf.Length.ToString()));
            Check(released);
            State(db, "release");
            Check(new TalvaLia.Receive().Import(Import("R", "1001", 4m, 6m), nexus));
            State(db, "receive");
        }
    }
}
