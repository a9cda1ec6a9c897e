using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Brarara;
using MidaLix;
using Xunit;
using static Tests.SqlServerStandInFixture;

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

    /// <summary>
    /// 013's own jobs from their entry points on the shop's back office (NEXUS, see NexusShopFixture), with a debtor
    /// D013 (price code 1), ITEM13 in warehouse 01 at bin L1 (50 on hand, cost 6, price 10, GST 10%),
    /// the assembly KIT13 and its component PART13, held in warehouse 02. Where a caller of 013 hands ZALROTIX or
    /// ETSQ its connection (their dataClass), the tests do the same.
    /// </summary>
    [Collection("Service settings")]
    public class MidaLixJobTests : IClassFixture<NexusShopFixture>
    {
        readonly SqlServerStandInFixture server;
        static bool seeded;
        static int orders;
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory, Reports = Path.Combine(Folder, "Reports");

        public MidaLixJobTests(NexusShopFixture f)
        {
            server = f.Server;
            if (seeded) return;
            seeded = true;
            using (SqlConnection c = server.Open("NEXUS"))
                foreach (string sql in new[]
                {
                    "INSERT INTO [armaster] ([CODE], [BRANCH], [CENTRAL_DEBTOR], [CENTRAL_BRANCH], [SALES_BRANCH], [NAME], [SALESMAN], [TERMS], [PRICE_CODE], [EXCHANGE_CODE], [EXCHANGE_TYPE], [DEFAULT_BANK], [TAKES_BO], [HOLD]) VALUES ('D013', '01', 'D013', '01', '01', 'Bay Bakery', 'S1', 30, 1, 'LOC', 1, 'B1', 'Y', 'N')",
                    "INSERT INTO [sawhouse] ([CODE], [DESCRIPTION], [BRANCH]) VALUES ('02', 'Back store', '01')",
                    "INSERT INTO [samaster] ([WAREHOUSE], [CODE], [DESCRIPTION], [TYPE], [ALLOC_METHOD], [LOCATION], [UNITS], [PROD_GROUP], [SALES_DISS], [COST_DISS], [AVERAGE_COST], [LAST_COST], [STANDARD_COST], [ON_HAND], [AVAILABLE], [PRICE1], [PRICING_UNIT], [COSTING_UNIT], [ASSEMBLY]) VALUES " +
                    "('01', 'ITEM13', 'Flour 10kg', 'S', 'A', 'L1', 'EA', 'GRP', 'SALES', 'COS', 6, 6, 6, 50, 50, 10, 1, 1, 'N'), ('01', 'KIT13', 'Hamper', 'Q', 'A', 'L1', 'EA', 'GRP', 'SALES', 'COS', 0, 0, 0, 0, 0, 40, 1, 1, 'Y'), " +
                    "('02', 'PART13', 'Basket', 'Q', 'A', 'L2', 'EA', 'GRP', 'SALES', 'COS', 5, 5, 5, 10, 10, 8, 1, 1, 'N'), ('01', 'PART13', 'Basket', 'Q', 'A', 'L1', 'EA', 'GRP', 'SALES', 'COS', 5, 5, 5, 0, 0, 8, 1, 1, 'N')",
                    "INSERT INTO [sastkloc] ([WAREHOUSE], [STOCK_CODE], [BATCH], [LOCATION], [QUANTITY]) VALUES ('01', 'ITEM13', '', 'L1', 50), ('02', 'PART13', '', 'L2', 10)",
                    "INSERT INTO [salocmas] ([WAREHOUSE], [LOCATION]) VALUES ('01', 'L1'), ('02', 'L2')",
                    "UPDATE [sysnums] SET [QUOTE_NO] = 8000, [WH_TFER_NO] = 9000",
                })
                    using (var cmd = new SqlCommand(sql, c)) cmd.ExecuteNonQuery();
        }

        /// <summary>The back office's connection as its callers open it: pfx.ini of the working folder.</summary>
        static SqlInterface Connection()
        {
            var sql = new SqlInterface { sSqlPFXINIPath = "." };
            Assert.True(sql.SQLOpenConnection());
            return sql;
        }

        /// <summary>A ZALROTIX or ETSQ given the caller's connection and a trace log (its dataClass).</summary>
        static T Given<T>(T job)
        {
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            object dataClass = typeof(T).GetField("dataClass", Any).GetValue(job);
            dataClass.GetType().GetField("logTrace", Any).SetValue(dataClass, new EtLogTrace("MidaLixJobTests"));
            dataClass.GetType().GetField("sqlInterface", Any).SetValue(dataClass, Connection());
            return job;
        }

        /// <summary>A row of a typed table: the given column, value pairs, other columns empty, zero or 1900-01-01.</summary>
        static void Add(DataTable t, params object[] columnsAndValues)
        {
            DataRow r = t.NewRow();
            foreach (DataColumn c in t.Columns)
                r[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? new DateTime(1900, 1, 1) : c.DataType == typeof(bool) ? false : Convert.ChangeType(0, c.DataType);
            for (int i = 0; i < columnsAndValues.Length; i += 2) r[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            t.Rows.Add(r);
        }

        static DataTable Errors()
        {
            var t = new DataTable("Errors");
            foreach (string c in new[] { "ErrorCode", "ErrorType", "ErrorMessage", "ErrorStatus" }) t.Columns.Add(c, typeof(string));
            return t;
        }

        static string Codes(DataTable errors) => string.Join("; ", errors.Rows.Cast<DataRow>().Select(r => r["ErrorCode"] + " " + r["ErrorMessage"]));

        /// <summary>An order (key ORDER_NO, relation SalesOrder) or quote (QUOTE_NO, relation Quote) import of D013 from warehouse 01:
        /// lines of item, quantity and line type, priced by the back office.</summary>
        static DataSet Import(string key, string relation, params object[][] lines)
        {
            var ds = new DataSet();
            DataTable header = ds.Tables.Add("HEADER"), detail = ds.Tables.Add("DETAIL");
            foreach (string c in new[] { key, "OVERWRITE_SO", "OVERWRITE_SQ", "DEBTOR", "BRANCH", "SALES_BRANCH", "WAREHOUSE", "SALESMAN", "CUST_ORDER", "DELIVERY_RUN", "CARRIER_CODE", "DISC_PERCENT", "STATUS",
                "DELIVERY_ADDRESS_TYPE", "DELIV_NUM", "DEL_NAME", "DEL_ADDRESS1", "DEL_ADDRESS2", "DEL_ADDRESS3", "DEL_SUBURB", "DEL_POST_CODE", "DEL_COUNTRY", "DEL_INST1", "DEL_INST2", "INC_PRICE", "INC_WAREHOUSE",
                "SUPPLIED_LINE_NUMBERS", "SUB_SET_NUM", "CHARGE_TYPE", "CHARGE_RATE", "WEBORDERID" })
                header.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "DATE_RAISED", "DEL_DATE", "EXPIRY_DATE" }) header.Columns.Add(c, typeof(DateTime));
            foreach (string c in new[] { key, "CUST_ORDER", "SUB_SET_NUM", "LINE_NUMBER", "LINE_TYPE", "STATUS", "DEBTOR", "BRANCH", "WAREHOUSE", "ITEM", "DESCRIPTION", "PRICE_CODE", "TAX", "DISC_PERCENT",
                "DISSECTION", "DISSECTION_COS", "BATCH", "COMPONENT_HISTORY", "COMPONENT_PRINT" })
                detail.Columns.Add(c, typeof(string));
            detail.Columns.Add("DELIVERY_DATE", typeof(DateTime));
            foreach (string c in new[] { "QUANTITY", "BO_QTY", "PRICE" }) detail.Columns.Add(c, typeof(decimal));
            DataRow h = header.NewRow();
            foreach (DataColumn c in header.Columns) if (c.DataType == typeof(string)) h[c] = "";
            h["DEBTOR"] = "D013"; h["CUST_ORDER"] = "PO-" + ++orders; h["STATUS"] = "1"; h["DELIVERY_ADDRESS_TYPE"] = "N"; h["INC_PRICE"] = "N"; h["INC_WAREHOUSE"] = "Y"; h["WAREHOUSE"] = "01"; h["SUPPLIED_LINE_NUMBERS"] = "Y";
            header.Rows.Add(h);
            foreach (object[] l in lines)
            {
                DataRow d = detail.NewRow();
                foreach (DataColumn c in detail.Columns) if (c.DataType == typeof(string)) d[c] = "";
                d["LINE_NUMBER"] = (detail.Rows.Count + 1).ToString(); d["LINE_TYPE"] = l[2]; d["STATUS"] = "1"; d["DEBTOR"] = "D013"; d["WAREHOUSE"] = l.Length > 3 ? l[3] : "01"; d["ITEM"] = l[0]; d["QUANTITY"] = Convert.ToDecimal(l[1]); d["PRICE_CODE"] = "1";
                d["COMPONENT_HISTORY"] = d["COMPONENT_PRINT"] = "Y";
                detail.Rows.Add(d);
            }
            ds.Relations.Add(relation, header.Columns[key], detail.Columns[key]);
            return ds;
        }

        /// <summary>A sales order imported through Order as its callers use it (ZALROTIXImport_Initialise, then ImportOrder: ValidateData and MainLoop), stock allocated.</summary>
        static DataSet ImportOrder(params object[][] lines)
        {
            SqlInterface sql = Connection();
            var order = new Order();
            Assert.Equal("OK", order.ZALROTIXImport_Initialise(ref sql));
            return order.ImportOrder(Import("ORDER_NO", "SalesOrder", lines), true);
        }

        /// <summary>An order of 3 ITEM13 released to an invoice (ZALROTIX: UpdateTransaction_Initialise, ReleaseSalesOrder); its invoice number.</summary>
        static string ReleasedInvoice()
        {
            string order = (string)ImportOrder(new object[] { "ITEM13", 3, "N" }).Tables["SOHEADER"].Rows[0]["ORDER_NO"];
            ZALROTIX z = Given(new ZALROTIX());
            Assert.Equal("OK", z.UpdateTransaction_Initialise());
            var result = new DataSet();
            result.Tables.Add(Errors());
            result.Tables.Add("ARTRANS");
            result.Tables.Add("ARDETAIL");
            Assert.Equal(1, z.ReleaseSalesOrder(order, ref result));
            return (string)result.Tables["ARTRANS"].Rows[0]["TRAN_NO"];
        }

        /// <summary>The released invoice posted through Invoice (ZALROTIXTransactionUpdate_Initialise, UpdateTransaction).</summary>
        static string PostedInvoice(Invoice update = null)
        {
            string invoice = ReleasedInvoice();
            SqlInterface sql = Connection();
            update = update ?? new Invoice();
            Assert.Equal("OK", update.ZALROTIXTransactionUpdate_Initialise(ref sql));
            Assert.Empty(update.UpdateTransaction(invoice).Tables["Errors"].Rows);
            return invoice;
        }

        // An order of 3 ITEM13 is written priced from the debtor's price code with GST, its stock
        // allocated at the item's bin, and the order counted against the debtor.
        [Fact]
        public void SalesOrderImportWritesTheOrderAndAllocatesItsStock()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object[] before = Row(nexus, "SELECT m.[AVAILABLE], m.[ALLOCATED], l.[ALLOCATED], (SELECT [UNRELEASED_ORD] FROM [armaster] WHERE [CODE] = 'D013') FROM [samaster] m, [sastkloc] l WHERE m.[CODE] = 'ITEM13' AND l.[STOCK_CODE] = 'ITEM13'");

                DataSet result = ImportOrder(new object[] { "ITEM13", 3, "N" });

                Assert.Empty(result.Tables["Errors"].Rows);
                string order = (string)result.Tables["SOHEADER"].Rows[0]["ORDER_NO"];
                Assert.Equal(new object[] { "D013", 1m, 3m, 33m, "ITEM13", 3m, 10m, 30m, 3m, 33m }, Row(nexus, $"SELECT h.[DEBTOR], h.[DETAIL_LINES], h.[TAX], h.[ORDER_VALUE], d.[ITEM], d.[QUANTITY], d.[PRICE], d.[GROSS], d.[TAX], d.[EXTENSION] FROM [soheader] h, [sodetail] d WHERE h.[ORDER_NO] = '{order}' AND d.[ORDER_NO] = '{order}'"));
                Assert.Equal(new object[] { (decimal)before[0] - 3, (decimal)before[1] + 3, (decimal)before[2] + 3, (decimal)before[3] + 33 }, Row(nexus, "SELECT m.[AVAILABLE], m.[ALLOCATED], l.[ALLOCATED], (SELECT [UNRELEASED_ORD] FROM [armaster] WHERE [CODE] = 'D013') FROM [samaster] m, [sastkloc] l WHERE m.[CODE] = 'ITEM13' AND l.[STOCK_CODE] = 'ITEM13'"));
                Assert.Equal(new object[] { "L1", 3m, 18m }, Row(nexus, $"SELECT [LOCATION], [QUANTITY], [COST] FROM [saextdet] WHERE [TYPE] = 'D' AND [TRAN_TYPE] = 'O' AND [TRAN_NO] = '{order}'"));
            }
        }

        // A line of a stock code the back office does not hold comes back as its own error, and
        // nothing of the order is written.
        [Fact]
        public void AnOrderLineOfAnUnknownStockCodeIsAnErrorAndWritesNothing()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object[] before = Row(nexus, "SELECT (SELECT COUNT(*) FROM [soheader]), (SELECT COUNT(*) FROM [sodetail]), (SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'ITEM13')");

                DataSet result = ImportOrder(new object[] { "ITEM13", 1, "N" }, new object[] { "NOSUCH", 2, "N" });

                Assert.Equal("SOIMP112 Stock code 'NOSUCH' not found at wh:'01', Line no:'2'", Codes(result.Tables["Errors"]));
                Assert.Equal("E", result.Tables["Errors"].Rows[0]["ErrorStatus"]);
                Assert.Empty(result.Tables["SOHEADER"].Rows);
                Assert.Equal(before, Row(nexus, "SELECT (SELECT COUNT(*) FROM [soheader]), (SELECT COUNT(*) FROM [sodetail]), (SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'ITEM13')"));
            }
        }

        // A one-letter item code is looked up in stock like any other, on an order or a quote: C is no /C line.
        [Fact]
        public void AOneLetterItemCodeIsLookedUpInStock()
        {
            DataSet result = ImportOrder(new object[] { "C", 1, "N" });

            Assert.Equal("SOIMP112 Stock code 'C' not found at wh:'01', Line no:'1'", Codes(result.Tables["Errors"]));
            ETSQ quote = Given(new ETSQ());
            Assert.Equal("OK", quote.initVariables());
            DataTable errors = Errors();
            DataSet import = Import("QUOTE_NO", "Quote", new object[] { "C", 1, "N" });
            import.Tables["HEADER"].Rows[0]["DISC_PERCENT"] = import.Tables["DETAIL"].Rows[0]["DISC_PERCENT"] = "0";
            quote.ValidateData(import, ref errors);
            Assert.Equal("SQIMP112 Stock code 'C' not found at wh:'01', Line no:'1'", Codes(errors));
        }

        // A delivery instruction longer than its column only by trailing spaces is written trimmed.
        [Fact]
        public void ADeliveryInstructionPaddedPastItsColumnIsWrittenTrimmed()
        {
            DataSet import = Import("ORDER_NO", "SalesOrder", new object[] { "ITEM13", 1, "N" });
            import.Tables["HEADER"].Rows[0]["DEL_INST1"] = "Leave at the back door".PadRight(30);
            SqlInterface sql = Connection();
            var order = new Order();
            Assert.Equal("OK", order.ZALROTIXImport_Initialise(ref sql));

            DataSet result = order.ImportOrder(import, true);

            Assert.Equal("", Codes(result.Tables["Errors"]));
            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal("Leave at the back door", Row(nexus, $"SELECT [DEL_INST1] FROM [soheader] WHERE [ORDER_NO] = '{result.Tables["SOHEADER"].Rows[0]["ORDER_NO"]}'")[0]);
        }

        // Released, the order becomes an unposted invoice of its lines (status 1), the order is
        // marked released with the invoice's number, and the debtor's order turns into an
        // unprinted invoice.
        [Fact]
        public void ReleaseMakesTheOrderAnInvoice()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object[] before = Row(nexus, "SELECT [UNRELEASED_ORD], [UNPRINTED_INV] FROM [armaster] WHERE [CODE] = 'D013'");

                string invoice = ReleasedInvoice();

                Assert.Equal(new object[] { "DI", "D013", 1m, 30m, 3m, 33m, 18m, "ITEM13", 3m }, Row(nexus, $"SELECT t.[TYPE], t.[DEBTOR], t.[STATUS], t.[GROSS], t.[TAX], t.[NETT], t.[COST], d.[ITEM], d.[QUANTITY] FROM [artrans] t, [ardetail] d WHERE t.[TRAN_NO] = '{invoice}' AND d.[TRAN_NO] = '{invoice}'"));
                Assert.Equal(6m, Row(nexus, $"SELECT [STATUS] FROM [soheader] WHERE [INVOICE_NO] = '{invoice}'")[0]);
                Assert.Equal(before, Row(nexus, "SELECT [UNRELEASED_ORD], [UNPRINTED_INV] - 33 FROM [armaster] WHERE [CODE] = 'D013'"));
            }
        }

        // Released where decimals are written with a comma, the order is still marked released.
        [Fact]
        public void ReleaseUnderACommaCultureMarksTheOrderReleased()
        {
            string order = (string)ImportOrder(new object[] { "ITEM13", 1, "N" }).Tables["SOHEADER"].Rows[0]["ORDER_NO"];
            ZALROTIX z = Given(new ZALROTIX());
            Assert.Equal("OK", z.UpdateTransaction_Initialise());
            var result = new DataSet();
            result.Tables.Add(Errors());
            result.Tables.Add("ARTRANS");
            result.Tables.Add("ARDETAIL");
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal(1, z.ReleaseSalesOrder(order, ref result)); }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }

            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal(new object[] { 6m, 11m }, Row(nexus, $"SELECT [STATUS], [INVOICED_VALUE] FROM [soheader] WHERE [ORDER_NO] = '{order}'"));
        }

        // Posting the invoice takes its stock out of the bin, books the sale to the debtor, the
        // item and the ledger (sales, cost of sales, GST) and marks the invoice posted (status 5).
        [Fact]
        public void UpdateTransactionPostsTheInvoice()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object[] before = Row(nexus, "SELECT m.[ON_HAND], m.[MTD_QTY], l.[QUANTITY], a.[TOTAL_DUE], a.[SALES_MTD] FROM [samaster] m, [sastkloc] l, [armaster] a WHERE m.[CODE] = 'ITEM13' AND l.[STOCK_CODE] = 'ITEM13' AND a.[CODE] = 'D013'");

                string invoice = PostedInvoice();

                Assert.Equal(new object[] { (decimal)before[0] - 3, (decimal)before[1] + 3, (decimal)before[2] - 3, (decimal)before[3] + 33, (decimal)before[4] + 30 }, Row(nexus, "SELECT m.[ON_HAND], m.[MTD_QTY], l.[QUANTITY], a.[TOTAL_DUE], a.[SALES_MTD] FROM [samaster] m, [sastkloc] l, [armaster] a WHERE m.[CODE] = 'ITEM13' AND l.[STOCK_CODE] = 'ITEM13' AND a.[CODE] = 'D013'"));
                Assert.Equal(new object[] { 5m, 30m, 18m, 3m, 3m }, Row(nexus, $@"SELECT t.[STATUS], (SELECT [AMOUNT] FROM [arglint] WHERE [TRAN_NO] = t.[TRAN_NO] AND [DISSECTION] = 'SALES'), (SELECT [AMOUNT] FROM [arglint] WHERE [TRAN_NO] = t.[TRAN_NO] AND [DISSECTION] = 'COS'),
                    (SELECT [AMOUNT] FROM [arglint] WHERE [TRAN_NO] = t.[TRAN_NO] AND [DISSECTION] = '**TAXGST'), (SELECT [QTY] FROM [satrans] WHERE [REFERENCE] = t.[TRAN_NO] AND [TYPE] = 'SI') FROM [artrans] t WHERE t.[TRAN_NO] = '{invoice}'"));
            }
        }

        // The printed invoice (template sainvrpt.frx on the print data 013 fills) is stored in the
        // document store and read back from it, also by the Invoice that posted it, which goes on
        // to answer its next call.
        [Fact]
        public void PrintInvoiceReturnsTheStoredInvoiceDocument()
        {
            var print = new Invoice();
            string invoice = PostedInvoice(print);
            SqlInterface sql = Connection();
            Assert.Equal("OK", print.ZALROTIXPrintInvoice_Initialise(Folder, Reports, Reports, ref sql));
            var result = new DataSet();

            byte[] document = print.PrintInvoice(invoice, ref result);

            Assert.Empty(result.Tables["Errors"].Rows);
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(document))
                Assert.StartsWith(invoice + "D013Bay Bakery", string.Join(" ", pdf.GetPages().Select(p => p.Text)));
            Assert.Equal("INVIMP001 User not logged in", Codes(print.ImportInvoice(new DataSet()).Tables["Errors"]));
        }

        // The credit note's print data: header, lines and totals with the GST line of the forms.
        [Fact]
        public void PrintCreditFillsTheCreditNoteForms()
        {
            // A refund of one ITEM13 (10.00 and 1.00 GST) back to stock, as the plug-in hands it over.
            var note = new NexusPosSyncServiceCommon.CreditNote();
            Add(note.HEADER, "UPDATE_CREDIT_NOTE", true, "INC_PRICE", "Y", "INC_WAREHOUSE", "Y", "SUPPLIED_LINE_NUMBERS", "Y", "CALCULATETAX", "N", "DEBTOR", "D013", "BRANCH", "01", "SALES_BRANCH", "01", "DATE_RAISED", DateTime.Today, "CUST_ORDER", "CR-13", "WAREHOUSE", "01", "EXCHANGE_RATE", 1m);
            Add(note.DETAIL, "CUST_ORDER", "CR-13", "LINE_NUMBER", 1, "DEBTOR", "D013", "BRANCH", "01", "WAREHOUSE", "01", "ITEM", "ITEM13", "DESCRIPTION", "Flour 10kg", "QUANTITY", 1m, "PRICE_CODE", 1, "PRICE", 10m, "TAX", 1m, "RETURN_STOCK", "Y");
            SqlInterface sql = Connection();
            var credit = new Credit();
            Assert.Equal("OK", credit.ETCredit_Initialise(ref sql));
            string number = (string)credit.ImportCredit(note).Tables["ARTRANS"].Rows[0]["TRAN_NO"];
            ZALROTIX z = Given(new ZALROTIX());
            var forms = new DataSet();
            Assert.Equal("OK", z.PrintCredit_Initialise(Folder, Reports, ref forms));

            Assert.Equal("OK", z.PrintCredit(number, ref forms));

            Assert.Equal(new object[] { "D013", "Bay Bakery", "CR-13" }, new[] { "debtor", "name", "cust_order" }.Select(c => forms.Tables["SaCreHeader"].Rows[0][c]).ToArray());
            Assert.Equal(new object[] { "ITEM13", 10m, 10m, 1m, "*", 11m, 11m }, new[] { "item", "price", "gross", "tax_value", "tax_flag", "extension", "amount" }.Select(c => forms.Tables["SaCreDetails"].Rows[0][c]).ToArray());
            Assert.Equal(new object[] { "GST", 1m, 11m }, new[] { "tax_id1", "sales_tax1", "nett" }.Select(c => forms.Tables["SaCreTotals"].Rows[0][c]).ToArray());
        }

        /// <summary>A quote of ITEM13 imported through ETSQ (initVariables, ValidateData, MainLoop); its number.</summary>
        static string ImportedQuote(int quantity)
        {
            ETSQ quote = Given(new ETSQ());
            Assert.Equal("OK", quote.initVariables());
            DataSet import = Import("QUOTE_NO", "Quote", new object[] { "ITEM13", quantity, "N" });
            DataTable errors = Errors();
            quote.ValidateData(import, ref errors);
            string number = quote.MainLoop(import, ref errors);
            Assert.Equal("", Codes(errors));
            return number;
        }

        // A quote is written priced like an order, with its tax line, and allocates no stock.
        [Fact]
        public void QuoteImportWritesTheQuote()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object allocated = Row(nexus, "SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'ITEM13'")[0];

                string quote = ImportedQuote(2);

                Assert.Equal(new object[] { "D013", 22m, "ITEM13", 2m, 20m, 2m, 2m, allocated }, Row(nexus, $@"SELECT h.[DEBTOR], h.[QUOTE_VALUE], d.[ITEM], d.[QUANTITY], d.[GROSS], d.[TAX],
                    (SELECT [AMOUNT] FROM [sysdttax] WHERE [TRAN_TYPE] = 'SQ' AND [CODE] = h.[QUOTE_NO]), (SELECT [ALLOCATED] FROM [samaster] WHERE [CODE] = 'ITEM13') FROM [soquohea] h, [soquodet] d WHERE h.[QUOTE_NO] = '{quote}' AND d.[QUOTE_NO] = '{quote}'"));
            }
        }

        // Overwriting with no number, a quote or an order is refused, and none is written without a
        // number.
        [Fact]
        public void OverwritingWithNoNumberWritesNothingUnnumbered()
        {
            ETSQ quote = Given(new ETSQ());
            Assert.Equal("OK", quote.initVariables());
            DataSet import = Import("QUOTE_NO", "Quote", new object[] { "ITEM13", 1, "N" });
            import.Tables["HEADER"].Rows[0]["OVERWRITE_SQ"] = "Y";
            DataTable errors = Errors();
            quote.ValidateData(import, ref errors);
            quote.MainLoop(import, ref errors);
            Assert.StartsWith("SQIMP306", Codes(errors));
            import = Import("ORDER_NO", "SalesOrder", new object[] { "ITEM13", 1, "N" });
            import.Tables["HEADER"].Rows[0]["OVERWRITE_SO"] = "Y";
            ZALROTIX order = Given(new ZALROTIX());
            errors = Errors();
            order.MainLoop(import, true, ref errors, "");
            Assert.StartsWith("SOIMP306", Codes(errors));

            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal(new object[] { 0, 0 }, Row(nexus, "SELECT (SELECT COUNT(*) FROM [soquohea] WHERE RTRIM([QUOTE_NO]) = ''), (SELECT COUNT(*) FROM [soheader] WHERE RTRIM([ORDER_NO]) = '')"));
        }

        // Released, the quote becomes a sales order (imported from SalesOrder.xsd's tables), goes to
        // the quote history with the order's number, and leaves the quote files.
        [Fact]
        public void QuoteReleaseMakesTheOrderAndKeepsTheQuoteInHistory()
        {
            string quote = ImportedQuote(2);
            ETSQ release = Given(new ETSQ());
            Assert.Equal("OK", release.InitialiseRelease(Folder, Folder));
            DataTable errors = Errors();

            string order = release.ReleaseQuote(quote, "", true, ref errors);

            Assert.Equal("", Codes(errors));
            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal(new object[] { "D013", 22m, "ITEM13", 2m, order, "R", 2m, 0, 0 }, Row(nexus, $@"SELECT h.[DEBTOR], h.[ORDER_VALUE], d.[ITEM], d.[QUANTITY], q.[SALES_ORDER_NO], q.[HISTORY_TYPE], (SELECT [QUANTITY] FROM [sohisqdt] WHERE [QUOTE_NO] = q.[QUOTE_NO]),
                    (SELECT COUNT(*) FROM [soquohea] WHERE [QUOTE_NO] = q.[QUOTE_NO]), (SELECT COUNT(*) FROM [soquodet] WHERE [QUOTE_NO] = q.[QUOTE_NO]) FROM [soheader] h, [sodetail] d, [sohisqhd] q WHERE h.[ORDER_NO] = '{order}' AND d.[ORDER_NO] = '{order}' AND q.[QUOTE_NO] = '{quote}'"));
        }

        // One ETSQ releasing two quotes in turn makes each its own order of that quote's line only.
        [Fact]
        public void OneReleaseMakesAnOrderOfEachQuote()
        {
            string first = ImportedQuote(1), second = ImportedQuote(4);
            ETSQ release = Given(new ETSQ());
            Assert.Equal("OK", release.InitialiseRelease(Folder, Folder));
            DataTable errors = Errors();
            release.ReleaseQuote(first, "", true, ref errors);
            errors = Errors();

            string order = release.ReleaseQuote(second, "", true, ref errors);

            Assert.Equal("", Codes(errors));
            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal(new object[] { 1, 4m }, Row(nexus, $"SELECT COUNT(*), SUM([QUANTITY]) FROM [sodetail] WHERE [ORDER_NO] = '{order}'"));
        }

        // A carrier supplied with the quote is kept, not replaced by the debtor's (none for D013).
        [Fact]
        public void QuoteImportKeepsTheSuppliedCarrier()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            using (var cmd = new SqlCommand("INSERT INTO [arcarier] ([CODE], [NAME]) VALUES ('CR13', 'Road Freight')", nexus)) cmd.ExecuteNonQuery();
            ETSQ quote = Given(new ETSQ());
            Assert.Equal("OK", quote.initVariables());
            DataSet import = Import("QUOTE_NO", "Quote", new object[] { "ITEM13", 1, "N" });
            import.Tables["HEADER"].Rows[0]["CARRIER_CODE"] = "CR13";
            DataTable errors = Errors();
            quote.ValidateData(import, ref errors);

            string number = quote.MainLoop(import, ref errors);

            Assert.Equal("", Codes(errors));
            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal("CR13", Row(nexus, $"SELECT [CARRIER] FROM [soquohea] WHERE [QUOTE_NO] = '{number}'")[0]);
        }

        // A cancelled quote leaves no header, lines or tax lines.
        [Fact]
        public void CancelQuoteRemovesTheQuote()
        {
            string quote = ImportedQuote(1);
            ETSQ cancel = Given(new ETSQ());
            Assert.Equal("OK", cancel.InitialiseCancel());

            cancel.CancelQuote(quote);

            using (SqlConnection nexus = server.Open("NEXUS"))
                Assert.Equal(new object[] { 0, 0, 0 }, Row(nexus, $"SELECT (SELECT COUNT(*) FROM [soquohea] WHERE [QUOTE_NO] = '{quote}'), (SELECT COUNT(*) FROM [soquodet] WHERE [QUOTE_NO] = '{quote}'), (SELECT COUNT(*) FROM [sysdttax] WHERE [TRAN_TYPE] = 'SQ' AND [CODE] = '{quote}')"));
        }

        // The debtor's account as the till asks for it once signed on (015): hold, limit, balance
        // (due and future), unprinted invoices, account type, terms, and whether the oldest open
        // invoice is older than the terms. Before sign-on the answer is that no user is logged in.
        [Fact]
        public void CreditStatusReportsTheDebtorsAccount()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            using (var cmd = new SqlCommand(@"INSERT INTO [armaster] ([CODE], [BRANCH], [CENTRAL_DEBTOR], [NAME], [HOLD], [CREDIT_LIMIT], [TOTAL_DUE], [FUTURE], [UNPRINTED_INV], [AGEING_PERIOD], [TERMS]) VALUES ('CS013', '01', 'CS013', 'Late Payer', 'Y', 500, 120, 30, 15, 1, 30);
                INSERT INTO [artrans] ([TRAN_NO], [DEBTOR], [CENTRAL_DEBTOR], [TYPE], [DATE_RAISED], [NETT], [AMOUNT_PAID]) VALUES ('CS1', 'CS013', 'CS013', 'DI', @Raised, 120, 0)", nexus))
            {
                cmd.Parameters.AddWithValue("@Raised", DateTime.Today.AddDays(-45));
                cmd.ExecuteNonQuery();
            }
            var invoice = new Invoice();
            bool onHold = false, overTerms = false;
            decimal limit = 0, balance = 0, unprinted = 0;
            int accountType = 0, terms = 0;
            Assert.Equal("User not logged in", invoice.CreditStatus("CS013", ref onHold, ref limit, ref balance, ref unprinted, ref accountType, ref terms, ref overTerms));
            Assert.Equal("OK", invoice.NexusLogin("pos"));

            Assert.Equal("OK", invoice.CreditStatus("CS013", ref onHold, ref limit, ref balance, ref unprinted, ref accountType, ref terms, ref overTerms));

            invoice.NexusLogout("pos");
            Assert.Equal((true, 500m, 150m, 15m, 1, 30, true), (onHold, limit, balance, unprinted, accountType, terms, overTerms));
        }

        // An assembly built on the order (line type B) whose component line names another
        // warehouse: the component is moved to the assembly's warehouse by a direct transfer
        // (018 TalvaLia.Direct, received at once), used up by the build, and the built assembly
        // allocated to the order.
        [Fact]
        public void ComponentFromAnotherWarehouseComesByDirectTransfer()
        {
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                object[] before = Row(nexus, "SELECT (SELECT [ON_HAND] FROM [samaster] WHERE [WAREHOUSE] = '02' AND [CODE] = 'PART13'), (SELECT [ON_HAND] FROM [samaster] WHERE [WAREHOUSE] = '01' AND [CODE] = 'KIT13')");

                DataSet result = ImportOrder(new object[] { "KIT13", 2, "B" }, new object[] { "PART13", 2, "C", "02" });

                Assert.Equal("", Codes(result.Tables["Errors"]));
                string order = (string)result.Tables["SOHEADER"].Rows[0]["ORDER_NO"];
                Assert.Equal(new object[] { "01", "02", "PART13", 2m, 2m, 7m }, Row(nexus, $"SELECT h.[TO_WAREHOUSE], d.[FROM_WAREHOUSE], d.[STOCK_CODE], d.[QTY_SENT], d.[QTY_RECEIVED], h.[STATUS] FROM [sawathea] h, [sawatdet] d WHERE h.[REFERENCE] = '{order}' AND d.[TRANSFER_NO] = h.[TRANSFER_NO]"));
                Assert.Equal(new object[] { (decimal)before[0] - 2, 0m, (decimal)before[1] + 2, 2m }, Row(nexus, "SELECT (SELECT [ON_HAND] FROM [samaster] WHERE [WAREHOUSE] = '02' AND [CODE] = 'PART13'), (SELECT [ON_HAND] FROM [samaster] WHERE [WAREHOUSE] = '01' AND [CODE] = 'PART13'), (SELECT [ON_HAND] FROM [samaster] WHERE [WAREHOUSE] = '01' AND [CODE] = 'KIT13'), (SELECT [ALLOCATED] FROM [samaster] WHERE [WAREHOUSE] = '01' AND [CODE] = 'KIT13')"));
            }
        }
    }
}
