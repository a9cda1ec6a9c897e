using System;
using System.Data;
using System.Linq;
using MidaLix;
using Xunit;

namespace Tests
{
    public class MidaLixTests
    {
        // Customer price (per customer unit of 12 base units) to base price, 2 decimals:
        // 2.45 / 12 = 0.20416...; 'N' nearest, 'D' down, anything else up. An exact price stays.
        [Theory]
        [InlineData(2.45, 1, 'N', 0.20)]
        [InlineData(2.45, 1, 'D', 0.20)]
        [InlineData(2.45, 1, 'U', 0.21)]
        [InlineData(2.40, 1, 'U', 0.20)]
        public void CustomerPriceConvertsToBasePrice(double custPrice, double pricingUnit, char rounding, double expected)
        {
            var z = new ZALROTIX();
            Assert.Equal((decimal)expected, z.ConvtCustToBasePrice((decimal)custPrice, 12m, (decimal)pricingUnit, 2, rounding));
        }

        // 7 base units at 3 per customer unit, 1 decimal: 2.333.. rounds per mode; an exact
        // multiple is never rounded.
        [Theory]
        [InlineData(7, 'D', 2.3)]
        [InlineData(7, 'N', 2.3)]
        [InlineData(7, 'U', 2.4)]
        [InlineData(6, 'U', 2.0)]
        public void BaseQuantityConvertsToCustomerQuantity(double baseQty, char rounding, double expected)
        {
            var z = new ZALROTIX();
            Assert.Equal((decimal)expected, z.ConvtBaseToCustQty((decimal)baseQty, 3m, 1, rounding));
        }

        [Fact]
        public void CustomerQuantityConvertsBackInWholeCustomerUnits()
        {
            var z = new ZALROTIX();
            Assert.Equal(6m, z.ConvtCustToBaseQty(2.3m, 3m, 0, 'D'));
            Assert.Equal(7m, z.ConvtCustToBaseQty(2.3m, 3m, 0, 'U'));
            // Down to whole customer units, never above what was asked for.
            Assert.Equal(6m, z.ConvtToMultOfCustQty(7m, 3m, 0, 0));
            Assert.Equal(7m, z.ConvtToMultOfCustQty(7m, 1m, 0, 0));
        }

        [Fact]
        public void PricesRoundToCentSteps()
        {
            var z = new ZALROTIX();
            Assert.Equal(1.25m, z.RoundToNearestCents(1.23m, 0.05m));
            Assert.Equal(1.20m, z.RoundToNearestCents(1.22m, 0.05m));
            Assert.Equal(1.25m, z.RoundUpToNearestCents(1.21m, 0.05m));
            Assert.Equal(1.25m, z.RoundUpToNearestCents(1.25m, 0.05m));
            Assert.Equal(1.20m, z.RoundDownToNearestCents(1.24m, 0.05m));
            Assert.Equal((ushort)2, z.GetDecPlaces(1.25m));
        }

        // 23 base units with 10 per carton: 2 cartons and 3 each; a factor that is no whole
        // number of base units shows base units only.
        [Fact]
        public void QuantitySplitsIntoAlternateAndBaseUnits()
        {
            var z = new ZALROTIX();
            int alt; decimal rest;
            Assert.Equal("2+3", z.getCombinedQty_R(23m, 0, 10m, out alt, out rest));
            Assert.Equal("2 CTN+3 EA", z.getExtendedQty_E(23m, 0, 10m, alt, rest, "EA", "CTN"));
            Assert.Equal("-0+3", z.getCombinedQty_R(-3m, 0, 10m, out alt, out rest));
            Assert.Equal("23", z.getCombinedQty_R(23m, 0, 2.5m, out alt, out rest));
        }

        static DataSet Import(int headers, int details)
        {
            var ds = new DataSet();
            var h = ds.Tables.Add("HEADER");
            h.Columns.Add("DEBTOR");
            var d = ds.Tables.Add("DETAIL");
            d.Columns.Add("ITEM");
            for (int i = 0; i < headers; i++) h.Rows.Add("CASH");
            for (int i = 0; i < details; i++) d.Rows.Add("ABC");
            return ds;
        }

        static string[] Error(DataSet result)
        {
            Assert.Empty(result.Tables["ARTRANS"].Rows);
            DataRow e = Assert.Single(result.Tables["Errors"].Rows.Cast<DataRow>());
            return new[] { e["ErrorCode"].ToString(), e["ErrorStatus"].ToString() };
        }

        // A credit note must carry exactly one header and at least one line; it is refused
        // before any table is touched.
        [Theory]
        [InlineData(0, 1, "INVIMP100")]
        [InlineData(2, 1, "INVIMP101")]
        [InlineData(1, 0, "INVIMP102")]
        public void CreditImportRefusesMalformedDocuments(int headers, int details, string code)
        {
            Assert.Equal(new[] { code, "E" }, Error(new Credit().ImportCredit(Import(headers, details))));
        }

        [Fact]
        public void InvoiceImportNeedsALoggedInUser()
        {
            Assert.Equal(new[] { "INVIMP001", "I" }, Error(new Invoice().ImportInvoice(Import(1, 1))));
        }

        [Fact]
        public void OrderImportNeedsInitialise()
        {
            DataSet result = new Order().ImportOrder(Import(1, 1), false);
            Assert.Equal(3, result.Tables.Count);
            DataRow e = Assert.Single(result.Tables[2].Rows.Cast<DataRow>());
            Assert.Equal("SOIMP200", e["ErrorCode"]);
        }
    }
}
