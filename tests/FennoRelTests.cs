using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Brarara;
using FennoRel;
using Xunit;
using static Tests.SqlServerStandInFixture;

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

    /// <summary>
    /// 014's own jobs from their entry points, on the shop's back office (NEXUS, see NexusShopFixture): the
    /// caller's connection is handed to ZALROTIX as its Invoice and Order do.
    /// </summary>
    [Collection("Service settings")]
    public class FennoRelJobTests : IClassFixture<NexusShopFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly SqlServerStandInFixture server;
        public FennoRelJobTests(NexusShopFixture f) { server = f.Server; }

        /// <summary>A ZALROTIX working on NEXUS through the pfx.ini of the working directory.</summary>
        static ZALROTIX Zalrotix()
        {
            var z = new ZALROTIX();
            object dataClass = z.GetType().GetField("dataClass", Any).GetValue(z);
            var sql = new SqlInterface { sSqlPFXINIPath = "." };
            Assert.True(sql.SQLOpenConnection());
            dataClass.GetType().GetField("logTrace", Any).SetValue(dataClass, new EtLogTrace("FennoRelJobTests"));
            dataClass.GetType().GetField("sqlInterface", Any).SetValue(dataClass, sql);
            return z;
        }

        /// <summary>A table of the given columns, any value.</summary>
        static DataTable Table(string name, string[] columns)
        {
            var t = new DataTable(name);
            foreach (string c in columns) t.Columns.Add(c, typeof(object));
            return t;
        }

        /// <summary>A row from column, value pairs; other columns blank, dates, quantities and prices left null.</summary>
        static void AddRow(DataTable t, params object[] columnsAndValues)
        {
            DataRow r = t.NewRow();
            foreach (DataColumn c in t.Columns) if (!new[] { "DATE_RAISED", "DEL_DATE", "DELIVERY_DATE", "QUANTITY", "BO_QTY", "PRICE" }.Contains(c.ColumnName)) r[c] = "";
            for (int i = 0; i < columnsAndValues.Length; i += 2) r[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            t.Rows.Add(r);
        }

        static readonly string[] HeaderColumns = { "ORDER_NO", "OVERWRITE_SO", "DEBTOR", "BRANCH", "SALES_BRANCH", "WAREHOUSE", "SALESMAN", "CUST_ORDER", "CONTACT", "DELIVERY_RUN", "DROP_SEQUENCE", "CARRIER_CODE", "DISC_PERCENT", "STATUS", "HELD", "DELIVERY_ADDRESS_TYPE", "DELIV_NUM", "DEL_NAME", "DEL_ADDRESS1", "DEL_ADDRESS2", "DEL_ADDRESS3", "DEL_SUBURB", "DEL_POST_CODE", "DEL_COUNTRY", "DEL_INST1", "DEL_INST2", "DATE_RAISED", "DEL_DATE", "INC_PRICE", "INC_WAREHOUSE", "CHECK_PRICE", "CUSTOMER_SPECIFIC", "SUPPLIED_LINE_NUMBERS", "SUB_SET_NUM", "CHARGE_TYPE", "CHARGE_RATE", "JOB_NO", "OPERATOR", "CREATED_BY", "EDI_ORDER", "SUPPLIER_ID", "WEBORDERID", "ORDER_SOURCE" };
        static readonly string[] DetailColumns = { "ORDER_NO", "CUST_ORDER", "SUB_SET_NUM", "LINE_NUMBER", "LINE_TYPE", "STATUS", "DEBTOR", "BRANCH", "WAREHOUSE", "ITEM", "DESCRIPTION", "QUANTITY", "BO_QTY", "PRICE_CODE", "PRICE", "TAX", "DISC_PERCENT", "DISSECTION", "DISSECTION_COS", "DELIVERY_DATE", "BATCH", "SALES_UNIT", "COMPONENT_HISTORY", "COMPONENT_PRINT", "ORIGINAL_LINE" };

        /// <summary>A sales order import as its callers hand it over: HEADER and DETAIL, the lines under their order (relation SalesOrder).</summary>
        static DataSet OrderImport(string debtor, string custOrder, params object[][] lines)
        {
            var ds = new DataSet("SalesOrderImport");
            DataTable header = Table("HEADER", HeaderColumns), detail = Table("DETAIL", DetailColumns);
            ds.Tables.Add(header);
            ds.Tables.Add(detail);
            AddRow(header, "ORDER_NO", "", "OVERWRITE_SO", "N", "DEBTOR", debtor, "CUST_ORDER", custOrder, "STATUS", "1", "DELIVERY_ADDRESS_TYPE", "N", "INC_PRICE", "N", "INC_WAREHOUSE", "Y", "WAREHOUSE", "01", "SUPPLIED_LINE_NUMBERS", "Y", "DISC_PERCENT", "0", "DROP_SEQUENCE", "0", "OPERATOR", "POS");
            int line = 0;
            foreach (object[] l in lines)
                AddRow(detail, "ORDER_NO", "", "CUST_ORDER", custOrder, "LINE_NUMBER", (++line).ToString(), "LINE_TYPE", "N", "STATUS", "1", "DEBTOR", debtor, "WAREHOUSE", "01", "ITEM", l[0], "QUANTITY", Convert.ToDecimal(l[1]), "PRICE_CODE", "1", "DISC_PERCENT", "0",
                    "DISSECTION", l.Length > 2 ? l[2] : "", "DISSECTION_COS", l.Length > 3 ? l[3] : "");
            ds.Relations.Add("SalesOrder", header.Columns["ORDER_NO"], detail.Columns["ORDER_NO"]);
            return ds;
        }

        // A sales order import as its callers run it (SOEDIInitialise, ValidateData, MainLoop): the
        // order is written with its lines priced from the debtor's price code, its totals equal to the
        // lines, the stock allocated and the debtor's unreleased orders raised. A line with no branch
        // keeps the ledger dissections it names that exist in the order's sales branch.
        [Fact]
        public void SalesOrderImportWritesTheOrder()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                ZALROTIX z = Zalrotix();
                Assert.Equal("OK", z.SOEDIInitialise());
                DataSet import = OrderImport("C001", "PO-1", new object[] { "PLU1", 3 }, new object[] { "PLU2", 2, "REC", "REC" });
                DataTable errors = ReturnSet().Tables["Errors"];
                z.ValidateData(import, ref errors, "");
                Assert.Equal("", Errors(errors));
                object[] before = Row(nexus, "SELECT (SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [UNRELEASED_ORD] FROM [armaster] WHERE [CODE] = 'C001')");

                string order = z.MainLoop(import, true, ref errors, "");

                Assert.Equal("", Errors(errors));
                Assert.Equal(new object[] { "C001", "N", 24.2m, 24.2m, 2.2m, 2 }, Row(nexus, $@"SELECT h.[DEBTOR], h.[HELD], h.[ORDER_VALUE], (SELECT SUM([EXTENSION]) FROM [sodetail] d WHERE d.[ORDER_NO] = h.[ORDER_NO]),
                    h.[TAX], (SELECT COUNT(*) FROM [sodetail] d WHERE d.[ORDER_NO] = h.[ORDER_NO] AND d.[QUANTITY] = d.[ORD_QTY]) FROM [soheader] h WHERE h.[ORDER_NO] = '{order}'"));
                Assert.Equal(new object[] { (decimal)before[0] + 3, (decimal)before[1] + 24.2m }, Row(nexus, "SELECT (SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [UNRELEASED_ORD] FROM [armaster] WHERE [CODE] = 'C001')"));
                Assert.Equal(new object[] { "SALES", "COS", "REC", "REC" }, Row(nexus, $@"SELECT (SELECT RTRIM([DISSECTION]) FROM [sodetail] WHERE [ORDER_NO] = '{order}' AND [ITEM] = 'PLU1'), (SELECT RTRIM([DISSECTION_COS]) FROM [sodetail] WHERE [ORDER_NO] = '{order}' AND [ITEM] = 'PLU1'),
                    (SELECT RTRIM([DISSECTION]) FROM [sodetail] WHERE [ORDER_NO] = '{order}' AND [ITEM] = 'PLU2'), (SELECT RTRIM([DISSECTION_COS]) FROM [sodetail] WHERE [ORDER_NO] = '{order}' AND [ITEM] = 'PLU2')"));

                // The same order number again, without overwriting: refused, and no second order is written.
                import = OrderImport("C001", "PO-1", new object[] { "PLU1", 1 });
                import.Tables["HEADER"].Rows[0]["ORDER_NO"] = order;
                errors = ReturnSet().Tables["Errors"];
                Zalrotix().MainLoop(import, true, ref errors, "");
                Assert.Contains("SOIMP305", Errors(errors));
                Assert.Equal(1, Scalar(nexus, $"SELECT COUNT(*) FROM [soheader] WHERE [ORDER_NO] = '{order}'"));

                // Overwriting with no order number: refused, and no order is written without a number.
                import = OrderImport("C001", "PO-2", new object[] { "PLU1", 1 });
                import.Tables["HEADER"].Rows[0]["OVERWRITE_SO"] = "Y";
                errors = ReturnSet().Tables["Errors"];
                Zalrotix().MainLoop(import, true, ref errors, "");
                Assert.Contains("SOIMP306", Errors(errors));
                Assert.Equal(0, Scalar(nexus, "SELECT COUNT(*) FROM [soheader] WHERE RTRIM([ORDER_NO]) = ''"));
            }
        }

        /// <summary>The result set the release and the posting fill: ARTRANS, ARDETAIL and the caller's Errors table.</summary>
        static DataSet ReturnSet()
        {
            var ds = new DataSet();
            ds.Tables.Add(new DataTable("ARTRANS"));
            ds.Tables.Add(new DataTable("ARDETAIL"));
            var errors = ds.Tables.Add("Errors");
            foreach (string c in new[] { "ErrorCode", "ErrorType", "ErrorMessage", "ErrorStatus" })
                errors.Columns.Add(c, typeof(string));
            return ds;
        }

        static string Errors(DataTable errors) => string.Join("; ", errors.Select().Select(r => r["ErrorCode"] + " " + r["ErrorMessage"]));

        // An imported order released to an invoice (UpdateTransaction_Initialise, ReleaseSalesOrder) and
        // the invoice posted (UpdateTransaction): the invoice's header totals equal its lines, the order
        // is invoiced, the stock leaves the shelf and the debtor owes the invoice.
        [Fact]
        public void OrderIsReleasedToAnInvoiceAndPosted()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                ZALROTIX z = Zalrotix();
                DataSet import = OrderImport("C001", "PO-2", new object[] { "PLU1", 1 }, new object[] { "PLU2", 1 });
                DataTable errors = ReturnSet().Tables["Errors"];
                string order = z.MainLoop(import, true, ref errors, "");
                Assert.Equal("", Errors(errors));
                object[] before = Row(nexus, "SELECT (SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [TOTAL_DUE] FROM [armaster] WHERE [CODE] = 'C001')");

                ZALROTIX release = Zalrotix();
                Assert.Equal("OK", release.UpdateTransaction_Initialise());
                DataSet result = ReturnSet();
                // Released on a machine whose decimal separator is a comma.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try { release.ReleaseSalesOrder(order, ref result); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                Assert.Equal("", Errors(result.Tables["Errors"]));
                string invoice = (string)Scalar(nexus, $"SELECT [INVOICE_NO] FROM [soheader] WHERE [ORDER_NO] = '{order}'");
                Assert.Equal(new object[] { 0m, 9.9m }, Row(nexus, $"SELECT [ORDER_VALUE], [INVOICED_VALUE] FROM [soheader] WHERE [ORDER_NO] = '{order}'"));
                Assert.Equal(new object[] { 9.9m, 9.9m }, Row(nexus, $"SELECT [NETT], (SELECT SUM([EXTENSION]) FROM [ardetail] d WHERE d.[TRAN_NO] = t.[TRAN_NO]) FROM [artrans] t WHERE t.[TRAN_NO] = '{invoice}'"));

                DataSet posted = ReturnSet();
                Assert.Equal("OK", release.UpdateTransaction(invoice, ref posted));
                Assert.Equal("", Errors(posted.Tables["Errors"]));
                Assert.Equal(new object[] { (decimal)before[0] - 1, (decimal)before[1] + 9.9m }, Row(nexus, "SELECT (SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [TOTAL_DUE] FROM [armaster] WHERE [CODE] = 'C001')"));
            }
        }

        // Calendar periods on: the sysvars flag, and twelve periods a year starting with period 1 of 2026.
        const string CalendarPeriodsOn = "UPDATE [syscont] SET [GL_FIN_YEAR] = 2026, [S4] = '              010101020103010401050106010701080109011001110112    01'; INSERT INTO [sysvars] ([NAME], [VALUE]) VALUES ('SY$CALENDAR$PERIOD', 'Y')";

        static void CalendarPeriodsOff(SqlConnection nexus, object periodStarts)
        {
            Scalar(nexus, $"UPDATE [syscont] SET [GL_FIN_YEAR] = 0, [S4] = '{periodStarts}'; DELETE FROM [sysvars] WHERE [NAME] = 'SY$CALENDAR$PERIOD'");
        }

        // An order from C001 for one of the item, imported and released; answers its invoice number.
        static string ReleasedInvoice(SqlConnection nexus, string customerOrder, string item)
        {
            ZALROTIX release = Zalrotix();
            DataTable errors = ReturnSet().Tables["Errors"];
            string order = release.MainLoop(OrderImport("C001", customerOrder, new object[] { item, 1 }), true, ref errors, "");
            Assert.Equal("OK", release.UpdateTransaction_Initialise());
            DataSet result = ReturnSet();
            release.ReleaseSalesOrder(order, ref result);
            Assert.Equal("", Errors(result.Tables["Errors"]));
            return (string)Scalar(nexus, $"SELECT [INVOICE_NO] FROM [soheader] WHERE [ORDER_NO] = '{order}'");
        }

        static ZALROTIX Posted(string invoice)
        {
            ZALROTIX post = Zalrotix();
            Assert.Equal("OK", post.UpdateTransaction_Initialise());
            DataSet posted = ReturnSet();
            Assert.Equal("OK", post.UpdateTransaction(invoice, ref posted));
            Assert.Equal("", Errors(posted.Tables["Errors"]));
            return post;
        }

        // With calendar periods in use, an invoice raised in the period after the stock module's
        // first ages the item (last period's future figures become this period's) and then goes to
        // the item's future figures.
        [Fact]
        public void InvoiceOfAFuturePeriodGoesToTheItemsFutureFigures()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                string invoice = ReleasedInvoice(nexus, "PO-F", "PLU2");
                Scalar(nexus, $"UPDATE [artrans] SET [PERIOD_RAISED] = 2, [AGE] = -1 WHERE [TRAN_NO] = '{invoice}'");
                object[] before = Row(nexus, "SELECT [MTD_QTY], [YTD_QTY], [S4] FROM [samaster], [syscont] WHERE [CODE] = 'PLU2'");
                Scalar(nexus, "UPDATE [samaster] SET [FUT_QTY] = 3, [YEAR_PERIOD] = 202512 WHERE [CODE] = 'PLU2'; " + CalendarPeriodsOn);
                try
                {
                    Posted(invoice);
                    Assert.Equal(new object[] { 3m, 3m, 1m, 202601m }, Row(nexus, "SELECT [MTD_QTY], [YTD_QTY], [FUT_QTY], [YEAR_PERIOD] FROM [samaster] WHERE [CODE] = 'PLU2'"));
                }
                finally
                {
                    Scalar(nexus, $"UPDATE [samaster] SET [MTD_QTY] = {before[0]}, [YTD_QTY] = {before[1]}, [FUT_QTY] = 0, [YEAR_PERIOD] = 0 WHERE [CODE] = 'PLU2'");
                    CalendarPeriodsOff(nexus, before[2]);
                }
            }
        }

        // With calendar periods in use, an invoice of the current period starts the item's new stock
        // history row with its opening stock, as without them. The ageing check of a future-period
        // posting releases the item it rereads when the item already holds this period's figures.
        [Fact]
        public void InvoiceOfTheCurrentCalendarPeriod()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                string invoice = ReleasedInvoice(nexus, "PO-C", "PLU1");
                Scalar(nexus, $"UPDATE [artrans] SET [PERIOD_RAISED] = 1, [YEAR_RAISED] = 2026, [AGE] = 0 WHERE [TRAN_NO] = '{invoice}'");
                object[] before = Row(nexus, "SELECT [OPENING_STOCK], [S4] FROM [samaster], [syscont] WHERE [CODE] = 'PLU1'");
                Scalar(nexus, "DELETE FROM [sahisbud] WHERE [STOCK_CODE] = 'PLU1'; UPDATE [samaster] SET [OPENING_STOCK] = 20, [YEAR_PERIOD] = 202601 WHERE [CODE] = 'PLU1'; " + CalendarPeriodsOn);
                try
                {
                    ZALROTIX post = Posted(invoice);
                    Assert.Equal(20m, Scalar(nexus, "SELECT [OPENING_QTY1] FROM [sahisbud] WHERE [TYPE] = 'H' AND [STOCK_CODE] = 'PLU1'"));

                    post.GetType().GetField("futureStock", Any).SetValue(post, true);
                    object dataClass = post.GetType().GetField("dataClass", Any).GetValue(post);
                    var sql = (SqlInterface)dataClass.GetType().GetField("sqlInterface", Any).GetValue(dataClass);
                    Assert.True((bool)typeof(ZALROTIX).GetMethod("FindSamaster", Any).Invoke(post, new object[] { "01", "PLU1" }));
                    typeof(ZALROTIX).GetMethod("CheckAndAgeSamaster", Any).Invoke(post, null);
                    Assert.False(sql.inSqlTransaction);
                }
                finally
                {
                    Scalar(nexus, $"UPDATE [samaster] SET [OPENING_STOCK] = {before[0]}, [YEAR_PERIOD] = 0 WHERE [CODE] = 'PLU1'");
                    CalendarPeriodsOff(nexus, before[1]);
                }
            }
        }

        // Print data of a posted stock invoice and credit note (PrintInvoice_Initialise/PrintInvoice,
        // PrintCredit_Initialise/PrintCredit): the report's header, one detail row a line and the totals,
        // from the shipped report schemas; the printed invoice is marked printed (status 2).
        [Fact]
        public void PrintDataOfInvoiceAndCredit()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                foreach (string type in new[] { "DI", "DC" })
                {
                    Scalar(nexus, $"INSERT INTO [artrans] ([TRAN_NO], [DEBTOR], [CENTRAL_DEBTOR], [BRANCH], [CENTRAL_BRANCH], [SALES_BRANCH], [TYPE], [CREATED_IN], [DATE_RAISED], [PERIOD_RAISED], [YEAR_RAISED], [WAREHOUSE], [SALESMAN], [EXCHANGE_CODE], [INVOICE_RATE], [STATUS], [ACTIVE], [GROSS], [TAX], [TAX_AMOUNT1], [NETT], [DETAIL_LINES]) VALUES ('P{type}', 'C001', 'C001', '01', '01', '01', '{type}', 'S', '2026-01-10', 1, 2026, '01', 'S1', 'LOC', 1, 1, 'N', 13, 1.3, 1.3, 14.3, 2)");
                    Scalar(nexus, $"INSERT INTO [ardetail] ([BRANCH], [DEBTOR], [TRAN_NO], [LINE_NO], [ITEM], [DESCRIPTION], [WAREHOUSE], [ORD_QTY], [QUANTITY], [PRICE], [PRICE_CODE], [PRICING_UNIT], [GROSS], [TAX], [EXTENSION], [DISSECTION]) VALUES ('01', 'C001', 'P{type}', 1, 'PLU1', 'Flat white', '01', 2, 2, 4, 1, 1, 8, 0.8, 8.8, 'SALES'), ('01', 'C001', 'P{type}', 2, 'PLU2', 'Muffin', '01', 1, 1, 5, 1, 1, 5, 0.5, 5.5, 'SALES')");
                }
                string reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");

                ZALROTIX z = Zalrotix();
                var invoice = new DataSet();
                Assert.Equal("OK", z.PrintInvoice_Initialise(reports, reports, ref invoice));
                Assert.Equal("OK", z.PrintInvoice("PDI", ref invoice));
                Assert.Equal("PDI", Assert.Single(invoice.Tables["SaInvHeader"].Select())["tran_no"]);
                Assert.Equal(new[] { "PLU1", "PLU2" }, invoice.Tables["SaInvDetails"].Select().Select(r => r["item"].ToString()));
                Assert.Equal(new[] { 8.8m, 5.5m }, invoice.Tables["SaInvDetails"].Select().Select(r => (decimal)r["amount"]));
                DataRow totals = Assert.Single(invoice.Tables["SaInvTotals"].Select());
                Assert.Equal(new object[] { 14.3m, 1.3m, 13m }, new[] { totals["nett"], totals["tax"], totals["total_value"] });
                Assert.Equal(2m, Scalar(nexus, "SELECT [STATUS] FROM [artrans] WHERE [TRAN_NO] = 'PDI'"));

                z = Zalrotix();
                var credit = new DataSet();
                Assert.Equal("OK", z.PrintCredit_Initialise(reports, reports, ref credit));
                Assert.Equal("OK", z.PrintCredit("PDC", ref credit));
                Assert.Equal("PDC", Assert.Single(credit.Tables["SaCreHeader"].Select())["tran_no"]);
                Assert.Equal(2, credit.Tables["SaCreDetails"].Rows.Count);
                Assert.Equal(new[] { 8.8m, 5.5m }, credit.Tables["SaCreDetails"].Select().Select(r => (decimal)r["amount"]));
            }
        }

        /// <summary>A ZALROTIX working on the given database.</summary>
        static ZALROTIX Zalrotix(string connectionString)
        {
            ZALROTIX z = new ZALROTIX();
            object dataClass = z.GetType().GetField("dataClass", Any).GetValue(z);
            var sql = new SqlInterface { sSqlConnectionString = connectionString };
            sql.dbConnection.ConnectionString = connectionString;
            Assert.True(sql.SQLOpenConnection());
            dataClass.GetType().GetField("logTrace", Any).SetValue(dataClass, new EtLogTrace("FennoRelJobTests"));
            dataClass.GetType().GetField("sqlInterface", Any).SetValue(dataClass, sql);
            return z;
        }

        // The credit check an order's release rests on (CheckUserCredit, nx_CheckDebtorCredit): "N"
        // releases, "Y" holds. syscont's DR_CREDIT_CHK (DR_SPARE character 2) picks the checks, made on
        // the central debtor's account: D the credit limit (owed, unreleased and this order against the
        // limit), T the trading terms (an unpaid invoice older than TERMS days); a debtor on hold or not
        // found is held.
        [Fact]
        public void CreditCheckRules()
        {
            server.CreateNexusDatabase("fenno_credit");
            using (SqlConnection c = server.Open("fenno_credit"))
            {
                Scalar(c, "INSERT INTO [syscont] ([COMPANY], [DR_SPARE]) VALUES ('TEST SHOP', ' D')");
                Scalar(c, @"INSERT INTO [armaster] ([CODE], [CENTRAL_DEBTOR], [HOLD], [CREDIT_LIMIT], [TOTAL_DUE], [UNRELEASED_ORD], [TERMS]) VALUES
                    ('HEAD', 'HEAD', 'N', 100, 60, 20, 30), ('SHOP', 'HEAD', 'N', 0, 0, 0, 30), ('HELD', 'HELD', 'Y', 0, 0, 0, 30), ('LATE', 'LATE', 'N', 0, 0, 0, 30)");
                Scalar(c, "INSERT INTO [artrans] ([TRAN_NO], [DEBTOR], [CENTRAL_DEBTOR], [TYPE], [DATE_RAISED], [NETT], [AMOUNT_PAID]) VALUES ('OLD1', 'LATE', 'LATE', 'DI', DATEADD(day, -45, GETDATE()), 50, 10)");
                ZALROTIX z = Zalrotix(server.ConnectionString("fenno_credit"));

                Assert.Equal("N", z.CheckUserCredit("HEAD", 20m));
                Assert.Equal("Y", z.CheckUserCredit("HEAD", 20.01m));
                Assert.Equal("Y", z.CheckUserCredit("SHOP", 25m));
                Assert.Equal("Y", z.CheckUserCredit("HELD", 1m));
                Assert.Equal("Y", z.CheckUserCredit("NOSUCH", 1m));
                Assert.Equal("N", z.CheckUserCredit("LATE", 1m));

                Scalar(c, "UPDATE [syscont] SET [DR_SPARE] = ' T'");
                Assert.Equal("Y", z.CheckUserCredit("LATE", 1m));
                Assert.Equal("N", z.CheckUserCredit("HEAD", 1000m));
            }
        }

        // A debtor's credit status for the logged-in user (NexusLogin, CreditStatus): hold, limit,
        // balance with future amounts, unprinted invoices, account type and terms from the debtor, and
        // over terms when an invoice not fully paid is older than its terms.
        [Fact]
        public void CreditStatusOfADebtor()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                Scalar(nexus, "INSERT INTO [armaster] ([CODE], [CENTRAL_DEBTOR], [HOLD], [CREDIT_LIMIT], [TOTAL_DUE], [FUTURE], [UNPRINTED_INV], [AGEING_PERIOD], [TERMS]) VALUES ('C005', 'C005', 'Y', 500, 120, 30, 12, 1, 30)");
                Scalar(nexus, "INSERT INTO [artrans] ([TRAN_NO], [DEBTOR], [CENTRAL_DEBTOR], [TYPE], [DATE_RAISED], [NETT], [AMOUNT_PAID]) VALUES ('C5OLD', 'C005', 'C005', 'DI', DATEADD(day, -40, GETDATE()), 120, 20)");
                var invoice = new Invoice();
                Assert.Equal("OK", invoice.NexusLogin("pos"));
                try
                {
                    bool hold = false, overTerms = false;
                    decimal limit = 0, balance = 0, unprinted = 0;
                    int type = 0, terms = 0;
                    Assert.Equal("OK", invoice.CreditStatus("C005", ref hold, ref limit, ref balance, ref unprinted, ref type, ref terms, ref overTerms));
                    Assert.Equal(new object[] { true, 500m, 150m, 12m, 1, 30, true }, new object[] { hold, limit, balance, unprinted, type, terms, overTerms });
                    Assert.Equal("Debtor not found", invoice.CreditStatus("NOSUCH", ref hold, ref limit, ref balance, ref unprinted, ref type, ref terms, ref overTerms));
                }
                finally
                {
                    invoice.NexusLogout("pos");
                }
            }
        }

        // A receipt for the logged-in user (NexusLogin, CreateReceipt) is made with the user's default
        // bank; refused or made, the call closes the connections it opens.
        [Fact]
        public void ReceiptOfTheLoggedInUser()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                var invoice = new Invoice();
                Func<string, SqlConnection> connection = field => field == "sqlInterface"
                    ? ((SqlInterface)typeof(Invoice).GetField(field, Any).GetValue(invoice)).dbConnection
                    : ((ETARReceiptsX64.ARReceiptsX64)typeof(Invoice).GetField(field, Any).GetValue(invoice)).sqlinterface.dbConnection;
                Assert.Equal("User not logged in", invoice.CreateReceipt("C001", "RCPT", DateTime.Today, "", "", 5m, false, ""));
                Assert.Equal(ConnectionState.Closed, connection("sqlInterface").State);
                Assert.Equal("OK", invoice.NexusLogin("pos"));
                try
                {
                    object receipts = Scalar(nexus, "SELECT COUNT(*) FROM [artrans] WHERE [DEBTOR] = 'C001' AND [TYPE] = 'DR'");
                    Assert.Equal("", invoice.CreateReceipt("C001", "RCPT", DateTime.Today, "", "", 5m, false, ""));
                    Assert.Equal((int)receipts + 1, Scalar(nexus, "SELECT COUNT(*) FROM [artrans] WHERE [DEBTOR] = 'C001' AND [TYPE] = 'DR'"));
                    Assert.Equal(new[] { ConnectionState.Closed, ConnectionState.Closed }, new[] { connection("sqlInterface").State, connection("arReceipts").State });
                }
                finally
                {
                    invoice.NexusLogout("pos");
                }
            }
        }

        // Numbers of the credit notes the refund import writes (Credit.ImportCredit), from the invoice
        // series: with per-branch numbers (syscont SYSTEM_WIDE_NOS N) a branch with its own numbers gives
        // its prefix and its counter (ETNextBranchNumber); a branch without them, the company's counter
        // (ETSysnumsNextNumber).
        [Fact]
        public void CreditNoteNumbering()
        {
            server.CreateNexusDatabase("fenno_numbers");
            using (SqlConnection c = server.Open("fenno_numbers"))
            {
                NexusShopFixture.Seed(c);
                Scalar(c, "UPDATE [syscont] SET [SYSTEM_WIDE_NOS] = 'N'");
                Scalar(c, "UPDATE [sysbrnch] SET [OWN_TRAN_NUMS] = 'Y', [TRANS_PREFIX] = 'B', [INVOICE_NO] = 70");
                var numbers = new System.Collections.Generic.List<string>();
                foreach (string ownNumbers in new[] { "Y", "N" })
                {
                    Scalar(c, $"UPDATE [sysbrnch] SET [OWN_TRAN_NUMS] = '{ownNumbers}'");
                    var sql = new SqlInterface { sSqlConnectionString = server.ConnectionString("fenno_numbers") };
                    sql.dbConnection.ConnectionString = sql.sSqlConnectionString;
                    Assert.True(sql.SQLOpenConnection());
                    var credit = new Credit();
                    Assert.Equal("OK", credit.ETCredit_Initialise(ref sql));
                    var note = new NexusPosSyncServiceCommon.CreditNote();
                    note.HEADER.Rows.Add(note.HEADER.NewHEADERRow());
                    note.HEADER[0].UPDATE_CREDIT_NOTE = true;
                    note.HEADER[0].DEBTOR = "C001";
                    note.HEADER[0].INC_PRICE = "Y";
                    note.HEADER[0].CALCULATETAX = "N";
                    note.HEADER[0].DATE_RAISED = DateTime.Today;
                    var line = note.DETAIL.NewDETAILRow();
                    line.ITEM = "PLU1";
                    line.QUANTITY = 1;
                    line.PRICE = 4;
                    line.TAX = 0.4m;
                    note.DETAIL.Rows.Add(line);
                    DataSet result = credit.ImportCredit(note);
                    Assert.Equal("", Errors(result.Tables["Errors"]));
                    numbers.Add(result.Tables["ARTRANS"].Rows[0]["TRAN_NO"].ToString().Trim());
                    sql.SqlCloseConnection();
                }
                Assert.Equal(new[] { "B70", "1000" }, numbers);
                Assert.Equal(new object[] { 71m, 1001m }, Row(c, "SELECT b.[INVOICE_NO], n.[INVOICE_NO] FROM [sysbrnch] b, [sysnums] n"));
            }
        }
    }
}
