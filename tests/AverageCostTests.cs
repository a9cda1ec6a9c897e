using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Brarara;
using BridaRex;
using Xunit;

namespace Tests
{
    public class AverageCostTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        SqlInterface sql = new SqlInterface();
        readonly NEXSAC nexsac;
        Syscont syscont;
        Samaster samaster;

        public AverageCostTests(SqlServerStandInFixture f)
        {
            server = f;
            nexsac = new NEXSAC(ref sql);
            syscont = new Syscont(ref sql);
            syscont.Clear();
            samaster = new Samaster(ref sql);
            samaster.Clear();
            samaster.TYPE = "S";
            samaster.COSTING_UNIT = 1;
        }

        // Costs are held per costing unit (here 100). 10 on hand at 5 a unit plus 10 received at
        // 7 average to 6 a unit; last cost moves to the receipt cost.
        [Fact]
        public void ReceiptWeighsTheAverage()
        {
            samaster.COSTING_UNIT = 100;
            samaster.ON_HAND = 10; samaster.AVAILABLE = 10; samaster.AVERAGE_COST = 500; samaster.LAST_COST = 400;
            decimal adj = 99;

            nexsac.CALC_NEW_STOCK_AVG_COST(10, 7, "N", true, ref adj, ref syscont, ref samaster);

            Assert.Equal(600.0000M, samaster.AVERAGE_COST);
            Assert.Equal(20M, samaster.ON_HAND);
            Assert.Equal(700M, samaster.LAST_COST);
            Assert.Equal(400M, samaster.PREV_LAST_COST);
            Assert.Equal(0M, adj);
        }

        // Receiving into negative stock: with setting "A" the units sold while negative are
        // revalued, (10 - 12) * -5 = 10; otherwise the average simply follows the new cost.
        [Theory]
        [InlineData("A", 10.0)]
        [InlineData("L", 0.0)]
        public void ReceiptIntoNegativeStock(string negAvgOrLastCost, double expectedAdj)
        {
            syscont.SA_NEGAVGORLASTCOST = negAvgOrLastCost;
            samaster.ON_HAND = -5; samaster.AVERAGE_COST = 10;
            decimal adj = 0;

            nexsac.CALC_NEW_STOCK_AVG_COST(10, 12, ref adj, ref syscont, ref samaster);

            Assert.Equal((decimal)expectedAdj, adj);
            Assert.Equal(12M, samaster.AVERAGE_COST);
            Assert.Equal(5M, samaster.ON_HAND);
        }

        // Issue: 10 at 6 less 4 at 5 leaves (60 - 20) / 6.
        [Fact]
        public void IssueLeavesTheValueOverTheQuantityLeft()
        {
            syscont.SA_NEGAVGORLASTCOST = "A";
            samaster.ON_HAND = 10; samaster.AVERAGE_COST = 6;
            decimal adj = 0;

            nexsac.CALC_NEW_STOCK_AVG_COST_DOWN(4, 5, ref adj, ref syscont, ref samaster);

            Assert.Equal(6.6667M, samaster.AVERAGE_COST);
            Assert.Equal(6M, samaster.ON_HAND);
        }

        // The sales order classes call the adjustment without a calendar module. Under half a cent
        // rounds to nothing, so no journal is posted and nothing touches the database.
        [Fact]
        public void AdjustmentUnderHalfACentPostsNothing()
        {
            syscont.SO_COST = "A";
            samaster.ALLOC_METHOD = "P";
            var sysdeflt = new Sysdeflt(ref sql); var saextdet = new Saextdet(ref sql); var armaster = new Armaster(ref sql);
            var ardissec = new Ardissec(ref sql); var artrans = new Artrans(ref sql); var arglint = new Arglint(ref sql);
            decimal adj = 0.004M;

            int result = nexsac.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref adj, "W1", "INV1", 1M, ref syscont, ref sysdeflt, ref samaster,
                ref saextdet, ref armaster, ref ardissec, ref artrans, ref arglint);

            Assert.Equal(1, result);
            Assert.Equal(0M, adj);
        }

        /// <summary>A back-office database of the shipped scripts with the rows given, and a SqlInterface on it.</summary>
        SqlInterface Nexus(string database, string rows)
        {
            server.CreateNexusDatabase(database);
            using (SqlConnection c = server.Open(database))
            using (var cmd = new SqlCommand(rows, c))
                cmd.ExecuteNonQuery();
            var nexus = new SqlInterface();
            nexus.dbConnection.ConnectionString = server.ConnectionString(database);
            nexus.SQLOpenConnection();
            return nexus;
        }

        /// <summary>The query's rows, each as its values.</summary>
        static List<object[]> Rows(SqlInterface nexus, string query)
        {
            var rows = new List<object[]>();
            using (var cmd = new SqlCommand(query, nexus.dbConnection, nexus.dbSqlTran))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            return rows;
        }

        // Document numbers: the system-wide counter of a type is handed out and moved on, and the
        // last one given can be handed back; a branch with its own numbers prefixes its counter.
        [Fact]
        public void TranNumHandsOutSystemAndBranchNumbers()
        {
            SqlInterface nexus = Nexus("trannum", @"
INSERT INTO sysnums (DR_JOURNAL_NO, INVOICE_NO) VALUES (500, 7000)
INSERT INTO sysbrnch (BRANCH, OWN_TRAN_NUMS, TRANS_PREFIX, INVOICE_NO) VALUES ('02', 'Y', 'N', 41)");
            var tranNum = new TranNum(ref nexus);

            Assert.Equal("500", tranNum.IncSysNum("DR_JOURNAL_NO"));
            Assert.Equal("501", tranNum.IncSysNum("DR_JOURNAL_NO"));
            Assert.False(tranNum.DecSysNum("DR_JOURNAL_NO", 500));
            Assert.True(tranNum.DecSysNum("DR_JOURNAL_NO", 501));
            Assert.Equal("N41", tranNum.IncBrnchNum("INVOICE", "01", "02", ""));
            Assert.Equal("7000", tranNum.IncBrnchNum("INVOICE", "01", "01", ""));
            Assert.Equal(501M, Rows(nexus, "SELECT DR_JOURNAL_NO FROM sysnums")[0][0]);
        }

        // A receipt into negative stock, as the sales classes post it: the item's new average and
        // quantities are saved, and with average costing (SO_COST A, setting A) the revaluation
        // of the units sold while negative, (10 - 12) * -5 = 10, is posted as two journals of the
        // sales debtor **S01, numbered from the system's journal counter, against the cost
        // dissection and ***BA; the caller's debtor and invoice records are found again after.
        [Fact]
        public void ReceiptIntoNegativeStockIsSavedAndItsAdjustmentPosted()
        {
            SqlInterface nexus = Nexus("nexsac", @"
INSERT INTO syscont (DEFAULT_BRANCH, SO_COST, PERIODS, DR_PERIOD, DR_FIN_YEAR, SA_PERIOD, SA_FIN_YEAR, S6) VALUES ('01', 'A', 12, 5, 2024, 5, 2024, REPLICATE(' ', 14) + 'A')
INSERT INTO sysnums (DR_JOURNAL_NO) VALUES (500)
INSERT INTO armaster (CODE, BRANCH, SALES_BRANCH) VALUES ('**S01', '01', '01'), ('D1', '01', '01')
INSERT INTO artrans (DEBTOR, TRAN_NO, TYPE) VALUES ('D1', 'INV9', 'DI')
INSERT INTO samaster (WAREHOUSE, CODE, TYPE, ALLOC_METHOD, COST_DISS, COSTING_UNIT, ON_HAND, AVAILABLE, AVERAGE_COST) VALUES ('W1', 'BOLT', 'S', 'A', 'COGS', 1, -5, -5, 10)");
            var syscont = new Syscont(ref nexus); var item = new Samaster(ref nexus); var sysdeflt = new Sysdeflt(ref nexus);
            var saextdet = new Saextdet(ref nexus); var armaster = new Armaster(ref nexus); var ardissec = new Ardissec(ref nexus);
            var artrans = new Artrans(ref nexus); var arglint = new Arglint(ref nexus);
            foreach (AbstractTable table in new AbstractTable[] { syscont, item, sysdeflt, saextdet, armaster, ardissec, artrans, arglint }) table.Open();
            bool found = false;
            syscont.Find(ref found, 5, 0);
            item.Clear(); item.CODE = "BOLT"; item.WAREHOUSE = "W1";
            item.Find(ref found, 1, 1);
            armaster.Clear(); armaster.CODE = "D1";
            armaster.Find(ref found, 1, 1);
            artrans.Clear(); artrans.RECNUM = 1;
            artrans.Find(ref found, 1, 0);
            decimal adj = 0;

            new NEXSAC(ref nexus).CALC_NEW_STOCK_AVG_COST(10, 12, ref adj, ref syscont, ref item);
            item.Save();
            int result = new NEXSAC(ref nexus).CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref adj, "W1", "INV9", 1M, ref syscont, ref sysdeflt, ref item,
                ref saextdet, ref armaster, ref ardissec, ref artrans, ref arglint);

            Assert.Equal((1, "D1", "INV9"), (result, armaster.CODE, artrans.TRAN_NO));
            Assert.Equal(new object[] { 12M, 5M, 5M }, Rows(nexus, "SELECT AVERAGE_COST, ON_HAND, AVAILABLE FROM samaster WHERE CODE = 'BOLT'")[0]);
            Assert.Equal(new[] { "500 DD 10.00", "501 DJ 10.00" }, Rows(nexus, "SELECT TRAN_NO, TYPE, NETT FROM artrans WHERE DEBTOR = '**S01' ORDER BY TRAN_NO")
                .Select(r => $"{r[0]} {r[1]} {r[2]:0.00}"));
            Assert.Equal(new[] { "500 COGS 10.00", "501 ***BA 10.00" }, Rows(nexus, "SELECT TRAN_NO, DISSECTION, AMOUNT FROM arglint ORDER BY TRAN_NO")
                .Select(r => $"{r[0]} {r[1]} {r[2]:0.00}"));
            Assert.Equal(new[] { "***BA -10.00", "COGS 10.00" }, Rows(nexus, "SELECT CODE, MTD_SALES FROM ardissec ORDER BY CODE").Select(r => $"{r[0]} {r[1]:0.00}"));
            Assert.Equal(502M, Rows(nexus, "SELECT DR_JOURNAL_NO FROM sysnums")[0][0]);
        }
    }
}
