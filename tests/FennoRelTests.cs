using System;
using System.Data;
using System.IO;
using System.Reflection;
using Brarara;
using FennoRel;
using Xunit;

namespace Tests
{
    public class FennoRelTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        private static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        private static ZALROTIX NewZalrotix()
        {
            var z = new ZALROTIX();
            object dataClass = Get(z, "dataClass");
            dataClass.GetType().GetField("logTrace", Any).SetValue(dataClass, new EtLogTrace("FennoRelTests"));
            return z;
        }

        // Quantities split into whole alternative units and the base remainder, printed as
        // "alt+base" with unit names; a factor that is no whole number of base units is not split.
        [Fact]
        public void CombinedQuantityRule()
        {
            var z = NewZalrotix();

            Assert.Equal("2+2.50", z.getCombinedQty_R(10.5m, 2, 4m, out int alt, out decimal baseQty));
            Assert.Equal(2, alt);
            Assert.Equal(2.5m, baseQty);
            Assert.Equal("-0+0.25", z.getCombinedQty_E(-0.25m, 2, 4m, 0, -0.25m));
            Assert.Equal("2 CASE+2.50 EACH", z.getExtendedQty_E(10.5m, 2, 4m, 2, 2.5m, "EACH", "CASE"));
            Assert.Equal("10.50", z.getCombinedQty_R(10.5m, 2, 0.125m, out alt, out baseQty));
            Assert.Equal(0, alt);
        }

        // An order line entered in the alternative unit is moved to base units: quantity and price
        // change together so the line value stays the same; without a factor nothing changes.
        [Fact]
        public void AlternativeUnitLineKeepsItsValue()
        {
            var z = NewZalrotix();
            var sql = new SqlInterface();
            var samaster = new Samaster(ref sql);
            samaster.CONV_FACTOR = 0.5m;        // a case of 2: half a case per unit
            samaster.DECIMAL_PLACES = 0;
            samaster.ALT_DEC_PLACES = 2;
            Set(z, "SAMASTER", samaster);

            Assert.Equal(6m, (decimal)Call(z, "getBaseQuantity", 3m));
            Assert.Equal(1.00m, (decimal)Call(z, "getBasePrice", 2.00m));
            Assert.Equal(2.5m, (decimal)Call(z, "getAltQuantity", 5m));

            samaster.CONV_FACTOR = 0m;
            Assert.Equal(3m, (decimal)Call(z, "getBaseQuantity", 3m));
        }

        // Customer units to base units: 2.5 packs of 3 are 7.5 units, rounded to whole units by
        // the item's rule: N nearest, D down, anything else up.
        [Fact]
        public void CustomerUnitRounding()
        {
            var z = NewZalrotix();
            Assert.Equal(8m, z.ConvtCustToBaseQty(2.5m, 3m, 0, 'N'));
            Assert.Equal(7m, z.ConvtCustToBaseQty(2.5m, 3m, 0, 'D'));
            Assert.Equal(8m, z.ConvtCustToBaseQty(2.4m, 3m, 0, 'U'));
            Assert.Equal(7.5m, z.ConvtCustToBaseQty(2.5m, 3m, 1, 'D'));
        }

        private static ZALROTIX DebtorWithRuns(params string[] runsMondayToSunday)
        {
            var z = NewZalrotix();
            var sql = new SqlInterface();
            var armaster = new Armaster(ref sql);
            armaster.DELIVERY_RUN = "ACC";
            armaster.DROP_SEQUENCE = 9;
            for (int d = 0; d < 7; d++)
            {
                armaster[197 + d] = runsMondayToSunday[d];   // DELIVERY_RUN1..7
                armaster[204 + d] = (decimal)(d + 1);        // DROP_SEQUENCE1..7
            }
            Set(z, "ARMASTER", armaster);
            Set(z, "armaster_DELIVERY_RUN1_Ord", 197);
            Set(z, "armaster_DROP_SEQUENCE1_Ord", 204);
            return z;
        }

        // Delivery is moved forward to the next weekday that has a run, taking that day's run and
        // drop; with no weekday run the debtor's own run and date stay.
        [Fact]
        public void DeliveryMovesToNextDayWithARun()
        {
            var friday = new DateTime(2026, 12, 11, 14, 30, 0);

            var z = DebtorWithRuns("MON", "", "", "", "", "", "");
            Call(z, "getDeliveryRun", friday);
            Assert.Equal("MON", Get(z, "READ_DELIVERY_RUN"));
            Assert.Equal((short)1, Get(z, "iDropSeq"));
            Assert.Equal(new DateTime(2026, 12, 14), Get(z, "dtTmeAdjustedDeliveryDate"));

            z = DebtorWithRuns("", "", "", "", "", "", "");
            Call(z, "getDeliveryRun", friday);
            Assert.Equal("ACC", Get(z, "READ_DELIVERY_RUN"));
            Assert.Equal((short)9, Get(z, "iDropSeq"));
            Assert.Equal(friday, Get(z, "dtTmeAdjustedDeliveryDate"));
        }

        // An order to release must be named, in at most 10 characters; each breach is an error row.
        [Fact]
        public void OrderNumberValidationErrors()
        {
            var z = NewZalrotix();
            var errors = new DataTable("Errors");
            foreach (string c in new[] { "ErrorCode", "ErrorType", "ErrorMessage", "ErrorStatus" })
                errors.Columns.Add(c, typeof(string));
            Set(z, "dtErrors", errors);

            var args = new object[] { "   " };
            Assert.False((bool)Call(z, "ValidOrderNumber", args));
            args = new object[] { "so12345678x" };
            Assert.False((bool)Call(z, "ValidOrderNumber", args));
            Assert.Equal("SO12345678X", args[0]);

            Assert.Equal(2, errors.Rows.Count);
            Assert.Equal("SOREL400", errors.Rows[0]["ErrorCode"]);
            Assert.Equal("SOREL401", errors.Rows[1]["ErrorCode"]);
            Assert.Equal("E", errors.Rows[1]["ErrorStatus"]);
        }

        // Invoice errors go to the caller's table (columns made on first use) and the whole table
        // is written to SA-INVOICE-ERROR.log in the folder the plug-in sets as LogPath.
        [Fact]
        public void InvoiceErrorsAreLoggedInLogPath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fennorel-" + Guid.NewGuid().ToString("N"));
            try
            {
                var invoice = new Invoice { LogPath = folder };
                var errors = new DataTable("Errors");
                invoice.AddError(ref errors, "INVIMP103", "Client data error", "Debtor 'X' not found", "E");

                Assert.Equal("INVIMP103", errors.Rows[0]["ErrorCode"]);
                Assert.Contains("Debtor 'X' not found", File.ReadAllText(Path.Combine(folder, "SA-INVOICE-ERROR.log")));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
