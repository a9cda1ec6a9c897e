using Brarara;
using BridaRex;
using Xunit;

namespace Tests
{
    public class AverageCostTests
    {
        SqlInterface sql = new SqlInterface();
        readonly NEXSAC nexsac;
        Syscont syscont;
        Samaster samaster;

        public AverageCostTests()
        {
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
    }
}
