using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using MireFen;
using Xunit;

namespace Tests
{
    public class PricingTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public PricingTests(SqlServerStandInFixture f) { server = f; }

        // A back-office database, made once: list prices by price code (PRICE1, PRICE2), the
        // debtor's special on BOLT in quantity bands (10% under 10 units, 15.00 from 10 on), and
        // 3% on the product group HW on top of the customer discount; GST 10%, from which D2 is
        // exempt. Price type F (first match), stock and group discounts (SO_PROD_GROUP B).
        static readonly Lazy<string> Database = new Lazy<string>(() =>
        {
            var server = new SqlServerStandInFixture();
            server.CreateNexusDatabase("pricing");
            using (SqlConnection c = server.Open("pricing"))
            using (var cmd = new SqlCommand(@"
INSERT INTO syscont (DEFAULT_BRANCH, SO_PROD_GROUP, DR_TAX_ROUND, S2, S6) VALUES ('01', 'B', 'E', REPLICATE(' ', 31) + 'F', REPLICATE(' ', 28) + '4')
INSERT INTO sysbrnch (BRANCH, DEFAULT_WAREHSE) VALUES ('01', 'W1')
INSERT INTO armaster (CODE, SALES_BRANCH, PRICE_CODE, DISCOUNT, CUST_CATEGORY) VALUES ('D1', '01', 2, 5, 'RET')
INSERT INTO armaster (CODE, SALES_BRANCH, PRICE_CODE, DISCOUNT, CUST_CATEGORY, TAX_EXEMPTION1) VALUES ('D2', '01', 1, 0, 'TRD', 'EX-778')
INSERT INTO saprdgrp (CODE, GROUP_CATEGORY) VALUES ('HW', 'MET')
INSERT INTO samaster (WAREHOUSE, CODE, PROD_GROUP, PRICING_UNIT, COSTING_UNIT, PRICE1, PRICE2) VALUES ('W1', 'BOLT', 'HW', 1, 1, 20, 18)
INSERT INTO samaster (WAREHOUSE, CODE, PROD_GROUP, PRICING_UNIT, COSTING_UNIT, PRICE1, PRICE2) VALUES ('W1', 'NUT', 'HW', 1, 1, 10, 9)
INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, PERCENTFLAT, APPLYTOSALE, APPLYTOPURCH, DEFAULTTAXCODE, RATEVAL1) VALUES (1, 'GST', 'Goods and services tax', 'P', 'Y', 'Y', 1, 10)
INSERT INTO sysdisct (RECORD_TYPE, KEY_FIELD, STOCK_CODE, DR_DISC, QTY_FROM1, QTY_TO1, TYPE1, DISCOUNT1, QTY_FROM2, TYPE2, DISCOUNT2)
VALUES ('DS', 'D1', 'BOLT', 'N', 0, 9, 'P', 10, 10, 'T', 15)
INSERT INTO sysdisct (RECORD_TYPE, PRODUCT_GROUP, DR_DISC, QTY_FROM1, TYPE1, DISCOUNT1) VALUES ('AP', 'HW', 'Y', 0, 'P', 3)", c))
                cmd.ExecuteNonQuery();
            return server.ConnectionString("pricing");
        });

        // The debtor's price for a quantity of a stock item in a warehouse, and CalculateTax on the
        // line: 5 BOLT for D1 are list price 18 (price code 2) less its special 10%, gross 90.00,
        // discount 9.00, tax 8.10; D2 is exempt from GST.
        [Fact]
        public void DebtorItemExtensionPricesAndTaxesTheLineFromTheBackOfficeTables()
        {
            var api = new clsDiscountTax(Database.Value);
            decimal price = 0, pct = 0, nett = 0, tax = 0, discount = 0, gross = 0;
            string type = "";

            api.GetDebtorItemExtension("D1", "W1", "BOLT", 5M, new DateTime(2024, 5, 1, 12, 0, 0), ref price, ref pct, ref type, ref nett, ref tax, ref discount, ref gross);

            Assert.Equal((16.2M, 10M, "N"), (price, pct, type));
            Assert.Equal((90.00M, 9.00M, 8.10M, 89.10M), (gross, discount, tax, nett));

            api.GetDebtorItemExtension("D2", "W1", "BOLT", 5M, new DateTime(2024, 5, 1), ref price, ref pct, ref type, ref nett, ref tax, ref discount, ref gross);
            Assert.Equal((97.00M, 0M), (nett, tax));
        }

        // Quantity bands of the debtor's special on the item, which beats the group discount; an
        // item without a special takes the group's 3% added to the customer discount (D1 5%).
        [Theory]
        [InlineData("D1", "BOLT", 9, 18.0, 10.0)]
        [InlineData("D1", "BOLT", 10, 15.0, 0.0)]
        [InlineData("D1", "NUT", 10, 9.0, 8.0)]
        [InlineData("D2", "NUT", 10, 10.0, 3.0)]
        public void SpecialBandsBeatTheGroupDiscount(string debtor, string item, int quantity, double listOrSpecial, double percent)
        {
            var api = new clsDiscountTax(Database.Value);
            decimal price = 0, pct = 0;
            string type = "";

            api.GetDebtorItemDiscountPrice(debtor, "W1", item, quantity, new DateTime(2024, 5, 1), ref price, ref pct, ref type);

            Assert.Equal(((decimal)listOrSpecial, (decimal)percent), (price, pct));
        }

        // A stock code the back office does not hold gets the engine's own answer.
        [Fact]
        public void UnknownStockCodeGetsTheEnginesOwnAnswer()
        {
            var api = new clsDiscountTax(Database.Value);
            decimal price = 0, pct = 0;
            string type = "";

            var ex = Assert.Throws<Exception>(() => api.GetDebtorItemDiscountPrice("D1", "W1", "NOPE", 1M, DateTime.Today, ref price, ref pct, ref type));
            Assert.Equal("Stock Code 'NOPE' does not exist", ex.Message);
        }
        // The constructor reads the SYSVARS and SYSCONT rows from the database. Without one, the
        // engine is made without it and given the settings those rows hold.
        static clsDiscountTax Engine(string drTaxRound)
        {
            var api = (clsDiscountTax)FormatterServices.GetUninitializedObject(typeof(clsDiscountTax));
            api.DR_TAX_ROUND = drTaxRound;
            api.Disc_NexgdNumPlaces = 4;
            api.Disc_So_Prod_Group = "N";
            api.Disc_Sa_Price_Type = "F";
            api.Disc_Sa_Use_CustDisc = "";
            api.Disc_GDQDPriceRType = "N";
            return api;
        }

        // A tax as nx_DiscountTaxGetTableSystaxt loads it: tax code 1, rate in RATEVAL1.
        static IndividualTaxes Tax(int index, string id, string percentFlat, decimal rate, string cumulativeOn = "")
        {
            return new IndividualTaxes
            {
                INDEXNO = index, TAXID = id, TAXNAME = id, EXEMPTION = "", PERCENTFLAT = percentFlat,
                CUMULATIVEON = cumulativeOn, TAXCODE = 1, RATEVAL1 = rate, CALCORDER = index,
            };
        }

        static decimal[] Six() { return new decimal[6]; }

        // 3 units at 3.35 less 10%, GST 10%. "U" rounds per unit, "E" rounds the line; supplier
        // lines always round the line.
        [Theory]
        [InlineData("C", "U", 0.90, 1.02, 9.93)]
        [InlineData("C", "E", 0.90, 1.01, 9.94)]
        [InlineData("S", "U", 0.90, 1.01, 9.94)]
        public void LinePricingRoundsByTaxRoundSetting(string csType, string drTaxRound, double tax, double discount, double nett)
        {
            var api = Engine(drTaxRound);
            var taxTab = new ArrayList { Tax(1, "GST", "P", 10M) };
            decimal flat = 0, percent = 0, n = 0, t = 0, d = 0, g = 0;
            string[] exemption = new string[6];

            api.CalculateTax(csType, "S", 3M, 3.35M, 10M, 1M, ref taxTab, ref flat, ref percent, ref exemption,
                Six(), Six(), true, ref n, ref t, ref d, ref g);

            Assert.Equal(10.05M, g);
            Assert.Equal((decimal)tax, t);
            Assert.Equal((decimal)discount, d);
            Assert.Equal((decimal)nett, n);
        }

        // An item priced per dozen: 24 at 60.00 a dozen is 120.00, and 10% tax on it is 12.00.
        [Fact]
        public void PercentageTaxFollowsThePricingUnit()
        {
            var api = Engine("E");
            var taxTab = new ArrayList { Tax(1, "GST", "P", 10M) };
            decimal flat = 0, percent = 0, n = 0, t = 0, d = 0, g = 0;
            string[] exemption = new string[6];

            api.CalculateTax("C", "S", 24M, 60M, 0M, 12M, ref taxTab, ref flat, ref percent, ref exemption,
                Six(), Six(), true, ref n, ref t, ref d, ref g);

            Assert.Equal(120.00M, g);
            Assert.Equal(12.00M, t);
        }

        // A tax cumulative on another is charged on the price plus that tax: 5% of 100, then
        // 10% of 105. The effective percent is what PriceTaxEx strips from an inclusive price.
        [Fact]
        public void CumulativeTaxIsChargedOnItsBaseTax()
        {
            var api = Engine("E");
            var taxTab = new ArrayList { Tax(1, "A", "P", 5M), Tax(2, "B", "P", 10M, "A") };
            decimal flat = 0, percent = 0;

            decimal total = api.CalculateTax("E", 1M, 1M, 100M, ref taxTab, ref flat, ref percent, "S", Six(), Six(), Six());

            Assert.Equal(15.50M, total);
            Assert.Equal(10.50M, ((IndividualTaxes)taxTab[1]).TAXAMOUNT);
            Assert.Equal(0.155M, percent);
        }

        // An item's flat value is charged per unit for the line; an exempt customer pays none.
        [Fact]
        public void FlatItemTaxIsPerUnitAndExemptionRemovesIt()
        {
            var api = Engine("E");
            decimal[] itemFlat = { 0.50M, 0, 0, 0, 0, 0 };
            decimal flat = 0, percent = 0;

            var taxTab = new ArrayList { Tax(1, "WET", "F", 0M) };
            Assert.Equal(6.00M, api.CalculateTax("E", 1M, 12M, 4M, ref taxTab, ref flat, ref percent, "S", Six(), itemFlat, Six()));
            Assert.Equal(6.00M, flat);

            var exempt = Tax(1, "WET", "F", 0M);
            exempt.EXEMPTION = "EX123";
            taxTab = new ArrayList { exempt };
            Assert.Equal(0M, api.CalculateTax("E", 1M, 12M, 4M, ref taxTab, ref flat, ref percent, "S", Six(), itemFlat, Six()));

            // Without an item override the table's flat rate is charged once, not also as a percent.
            taxTab = new ArrayList { Tax(1, "WET", "F", 0.50M) };
            Assert.Equal(6.00M, api.CalculateTax("E", 1M, 12M, 4M, ref taxTab, ref flat, ref percent, "S", Six(), Six(), Six()));
        }

        // Box discount: 24 units in outers of 12 add the 5% box discount to the customer's 10%.
        // A part outer gets no box discount.
        [Theory]
        [InlineData(24, 15.0, "P")]
        [InlineData(25, 0.0, "")]
        public void BoxDiscountAppliesToFullOuters(int quantity, double pct, string type)
        {
            var api = Engine("E");
            decimal[] prices = new decimal[15];
            string rType = null; bool drDisc = false; decimal discAmt = 0, rPct = 0, rPrice = 20M, rPriceWD = 0;

            api.GetDiscount("D1", "", 10M, "W1", "S1", "PG", "", 12M, 5M, 0M, 0M, 0M, ref prices, 1M, quantity, DateTime.Today, 20M,
                ref rType, ref drDisc, ref discAmt, ref rPct, ref rPrice, ref rPriceWD);

            Assert.Equal((decimal)pct, rPct);
            Assert.Equal(type, rType);
        }

        // Discount code Q: 10% off 20.02 is 18.018, then moved to the SA$QDPRICE$ROUND step of
        // 0.05: to the nearest (Y), a step above it (U) or to it (D).
        [Theory]
        [InlineData("Y", 18.00)]
        [InlineData("U", 18.05)]
        [InlineData("D", 18.00)]
        public void QuantityDiscountPriceIsRoundedToTheStep(string roundType, double expected)
        {
            var api = Engine("E");
            api.Disc_GDQDPriceRType = roundType;
            api.Disc_GDQDPriceRound = 0.05M;
            var table = new DataTable();
            for (int i = 0; i < 7; i++) table.Columns.Add("c" + i, typeof(object));
            table.Rows.Add("N", 1M, 0M, "", "", "Q", 10M);
            decimal[] prices = new decimal[15];
            decimal price = 0, priceWD = 0, pct = 0, amt = 0, sc = 0, ac = 0, lc = 0;
            string type = ""; bool drDisc = false;

            Assert.True(api.CalculateDiscountAmount(ref table, 20.02M, 0M, 1M, ref prices, ref price, ref priceWD,
                ref pct, ref type, ref drDisc, ref amt, ref sc, ref ac, ref lc));

            Assert.Equal((decimal)expected, price);
            Assert.Equal("Q", type);
        }
    }
}
