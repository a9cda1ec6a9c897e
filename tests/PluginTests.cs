using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using NexusPosSyncService;
using NexusPosSyncServiceCommon;
using Valtatia.Logging;
using Xunit;
using static Tests.SqlServerStandInFixture;

namespace Tests
{
    class ListLog : ILogListener
    {
        public readonly List<string> Messages = new List<string>();
        public LogLevel MinLogLevel { get; set; } = LogLevel.Debug;
        public void WriteEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException) { lock (Messages) Messages.Add(strMessage + (exException == null ? "" : " " + exException.Message)); }
    }

    /// <summary>
    /// The service's plug-in loader (021 Nexus.cs) with the two plug-ins the build places in
    /// Interfaces/NexusPosSyncServiceInterface_v9_5 and _v10 beside the exe.
    /// </summary>
    [Collection("Service settings")]
    public class PluginTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public PluginTests(SqlServerStandInFixture f) { server = f; }

        // The version chosen in the settings picks the folder; the plug-in binds to the service's
        // own NexusPosSyncServiceCommon (one copy), and the shift job reaches it: a closed shift
        // that balances is loaded from the till database and cashed up without a back-office login.
        [Theory]
        [InlineData(NexusVersionEnum.Version_9_5, "NexusPosSyncServiceInterface_v9_5")]
        [InlineData(NexusVersionEnum.Version_10, "NexusPosSyncServiceInterface_v10")]
        public void LoaderLoadsThePluginOfTheChosenVersionAndTheShiftJobReachesIt(NexusVersionEnum nvVersion, string strFolder)
        {
            SettingsStore.Instance.NexusVersion = nvVersion;
            NexusInterface niPlugin = Nexus.Instance;

            string strPluginFolder = Path.Combine(Path.GetDirectoryName(typeof(Nexus).Assembly.Location), "Interfaces", strFolder);
            Assert.Equal(strFolder + ".NexusInterfaceImpl", niPlugin.GetType().FullName);
            Assert.Equal(strPluginFolder, Path.GetDirectoryName(niPlugin.GetType().Assembly.Location));
            Assert.False(File.Exists(Path.Combine(strPluginFolder, "NexusPosSyncServiceCommon.dll")));

            // A till database (with the till software's Config table) brought to the shipped schema.
            string strDatabase = "plugin_" + nvVersion;
            server.CreateTillDatabase(strDatabase);
            DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString(strDatabase));
            List<Shift> lstShifts;
            using (SqlConnection scConnection = server.Open(strDatabase))
            {
                using (var scCommand = new SqlCommand("INSERT INTO [SalesShift] ([fldSalesShiftOpenDate], [fldSalesShiftCloseDate], [fldSalesShiftComputerName], [fldSalesShiftClosed]) VALUES (GETDATE(), GETDATE(), 'TILL1', 1)", scConnection))
                    scCommand.ExecuteNonQuery();
                lstShifts = Shift.LoadUnsent(scConnection);
            }

            var llLog = new ListLog();
            Log.AddListener(llLog);
            try
            {
                niPlugin.ImportShift(Assert.Single(lstShifts), "nexus1");
            }
            finally
            {
                Log.RemoveListener(llLog);
            }
            Assert.Contains("Nexus - Nothing to cash up, returning succcess.", llLog.Messages);
        }
    }

    /// <summary>
    /// Tests that set the service's settings (one SettingsStore for the process) or work in the back-office
    /// database NEXUS, which the shipped NexusSettings.xml (015's sign-on) and pfx.ini (013/014 Invoice, from
    /// the working directory) name: one at a time.
    /// </summary>
    [CollectionDefinition("Service settings", DisableParallelization = true)]
    public class ServiceSettingsCollection
    {
    }

    /// <summary>
    /// NEXUS made once from the shipped scripts, with the back office of a small shop: one branch and
    /// warehouse, a bank, the POS user, a debtor, two stock items, the dissections the jobs post to.
    /// </summary>
    public sealed class NexusShopFixture
    {
        public readonly SqlServerStandInFixture Server = new SqlServerStandInFixture();
        static bool seeded;

        public NexusShopFixture()
        {
            Server.CreateNexus();
            // Each test class using the shop gets its own fixture: the shop's rows go in once.
            lock (typeof(NexusShopFixture))
            {
                if (seeded) return;
                seeded = true;
            }
            using (SqlConnection c = Server.Open("NEXUS"))
                Seed(c);
        }

        /// <summary>The shop's rows, into a back-office database made from the shipped scripts.</summary>
        public static void Seed(SqlConnection c)
        {
            foreach (string sql in new[]
            {
                "INSERT INTO [syscont] ([COMPANY], [DEFAULT_BRANCH], [NU], [RL2_3], [PERIODS], [SYSTEM_WIDE_NOS], [COUNTRY], [DR_PERIOD], [DR_FIN_YEAR], [SA_PERIOD], [SA_FIN_YEAR], [CB_INSTALL], [SO_MULTI_WHSE], [SO_COST], [DR_PRINT], [DR_TAX_ROUND], [SO_PICK], [S6]) VALUES ('TEST SHOP', '01', 0, 2, 12, 'Y', 'AUS', 1, 2026, 1, 2026, 'N', 'Y', 'A', 'Y', 'E', 'N', REPLICATE(' ', 28) + '0')",
                "INSERT INTO [sysnums] ([INVOICE_NO], [CREDIT_NO], [DR_JOURNAL_NO], [RECEIPT_NO], [SALES_NO]) VALUES (1000, 5000, 3000, 2000, 500)",
                "INSERT INTO [syslogon] ([LOGNAME], [DISPNAME], [INSTANCE], [LOGIN_ENABLED], [DEFAULT_BANK], [DATE]) VALUES ('POS', 'Till user', 0, 'Y', 'B1', '2026-01-01')",
                "INSERT INTO [sysbrnch] ([BRANCH], [COMPANY], [DEFAULT_WAREHSE], [DEFAULT_BANK]) VALUES ('01', 'TEST SHOP', '01', 'B1')",
                "INSERT INTO [sysbank] ([BANK_CODE], [DESCRIPTION], [BRANCH], [RECEIPTS_DISSEC]) VALUES ('B1', 'Shop bank', '01', 'REC')",
                "INSERT INTO [arcrdmas] ([CARD_CODE], [NAME], [TYPE], [ELEC_OR_VOUCHER]) VALUES ('EFT', 'EFTPOS', 'D', 'E')",
                "INSERT INTO [systaxt] ([INDEXNO], [TAXID], [TAXNAME], [PERCENTFLAT], [APPLYTOSALE], [DEFAULTTAXCODE], [RATEVAL1], [CALCORDER]) VALUES (1, 'GST', 'Goods and services tax', 'P', 'Y', 1, 10, 1)",
                "INSERT INTO [sawhouse] ([CODE], [DESCRIPTION], [BRANCH]) VALUES ('01', 'Shop', '01')",
                "INSERT INTO [sysexchn] ([CODE], [COUNTRY], [BUY_RATE1], [SELL_RATE1]) VALUES ('LOC', 'AUS', 1, 1)",
                "INSERT INTO [arsales] ([CODE], [DESCRIPTION]) VALUES ('S1', 'Counter')",
                "INSERT INTO [armaster] ([CODE], [BRANCH], [CENTRAL_DEBTOR], [CENTRAL_BRANCH], [SALES_BRANCH], [NAME], [SALESMAN], [TERMS], [CREDIT_LIMIT], [PRICE_CODE], [EXCHANGE_CODE], [EXCHANGE_TYPE], [DEFAULT_BANK], [HOLD]) VALUES ('C001', '01', 'C001', '01', '01', 'Harbour Cafe', 'S1', 30, 1000, 1, 'LOC', 1, 'B1', 'N'), ('**S01', '01', '**S01', '01', '01', 'Sundry debtor', 'S1', 0, 0, 1, 'LOC', 1, 'B1', 'N')",
                "INSERT INTO [samaster] ([WAREHOUSE], [CODE], [DESCRIPTION], [PROD_GROUP], [SALES_DISS], [COST_DISS], [AVERAGE_COST], [LAST_COST], [STANDARD_COST], [ON_HAND], [AVAILABLE], [PRICE1], [PRICING_UNIT], [COSTING_UNIT], [ALLOC_METHOD], [LOCATION]) VALUES ('01', 'PLU1', 'Flat white', 'GRP', 'SALES', 'COS', 1.5, 1.5, 1.5, 20, 20, 4, 1, 1, 'A', 'L1'), ('01', 'PLU2', 'Muffin', 'GRP', 'SALES', 'COS', 2, 2, 2, 10, 10, 5, 1, 1, 'A', 'L1')",
                "INSERT INTO [salocmas] ([WAREHOUSE], [LOCATION], [PICK_ORDER]) VALUES ('01', 'L1', 1)",
                "INSERT INTO [sastkloc] ([WAREHOUSE], [STOCK_CODE], [BATCH], [LOCATION], [QUANTITY]) VALUES ('01', 'PLU1', '', 'L1', 20), ('01', 'PLU2', '', 'L1', 10)",
                "INSERT INTO [saprdgrp] ([CODE], [DESCRIPTION]) VALUES ('GRP', 'Cafe')",
                "INSERT INTO [ardissec] ([BRANCH], [CODE], [DESCRIPTION]) VALUES ('01', 'SALES', 'Sales'), ('01', 'COS', 'Cost of sales'), ('01', '**TAX', 'Tax'), ('01', '**TAXGST', 'GST'), ('01', 'REC', 'Receipts'), ('01', '*UO-B1', 'Cash over/short'), ('01', '*UOETB1', 'EFT over/short')",
            })
                using (var cmd = new SqlCommand(sql, c)) cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The v10 plug-in's sale, refund, payment and shift jobs as the service runs them: till rows as the till
    /// software writes them, the daemon's schedule handlers with the plug-in as the service loads it, the back
    /// office in NEXUS.
    /// </summary>
    [Collection("Service settings")]
    public class PluginJobTests : IClassFixture<NexusShopFixture>
    {
        readonly SqlServerStandInFixture server;
        public PluginJobTests(NexusShopFixture f) { server = f.Server; }

        /// <summary>The version in the service's settings, which picks the plug-in (and with it 014 FennoRel or 013 MidaLix).</summary>
        protected virtual NexusVersionEnum Version => NexusVersionEnum.Version_10;

        /// <summary>One run of a schedule of the service (NexusSyncDaemon's Triggered handler), with the log it writes.</summary>
        static List<string> RunSchedule(string strHandler)
        {
            var llLog = new ListLog();
            Log.AddListener(llLog);
            try
            {
                typeof(NexusSyncDaemon).GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(FormatterServices.GetUninitializedObject(typeof(NexusSyncDaemon)), new object[] { null, null });
            }
            finally
            {
                Log.RemoveListener(llLog);
            }
            return llLog.Messages;
        }

        /// <summary>A till database (the till's own tables and the service's) whose terminal TILL1 the settings give to the back-office user POS.</summary>
        SqlConnection Till(string database)
        {
            database += "_" + Version;
            server.CreateTillDatabase(database);
            DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString(database));
            SettingsStore.Instance.ConnectionString = server.ConnectionString(database);
            SettingsStore.Instance.NexusVersion = Version;
            // The plug-in's INI folder (its credit notes' pfx.ini, naming NEXUS), whatever settings.xml an earlier run left.
            SettingsStore.Instance.NexusINIPath = Path.GetDirectoryName(typeof(Nexus).Assembly.Location);
            Nexus.Instance.Initialize(SettingsStore.Instance.NexusINIPath);
            SettingsStore.Instance.NexusTerminalUsers.Clear();
            SettingsStore.Instance.NexusTerminalUsers.Add(new SettingsTerminalUser { Name = "TILL1", NexusUsername = "pos" });
            SettingsStore.Instance.NexusOrderDebtorSource = NexusOrderContactSourceEnum.CustomerCode;
            SettingsStore.Instance.NexusOrderPaymentDebtorSource = NexusOrderPaymentDebtorSourceEnum.CustomerCode;
            SqlConnection c = server.Open(database);
            Scalar(c, "INSERT INTO [Payments] ([fldPaymentDescription], [fldPaymentProcess], [fldPaymentActive]) VALUES ('Cash', 'Cash', 1), ('Card', 'EFT', 1)");
            return c;
        }

        /// <summary>A completed sale of the customer on TILL1, as the till writes it: lines (code, quantity, unit price inc tax) and payments (payment type, amount).</summary>
        static void Sale(SqlConnection c, string customer, object[][] lines, object[][] payments)
        {
            Scalar(c, $"INSERT INTO [Customer] ([fldCustomerCode], [fldCustomerName], [fldCustomerActive]) VALUES ('{customer}', 'Customer', 1)");
            Scalar(c, "INSERT INTO [SalesShift] ([fldSalesShiftOpenDate], [fldSalesShiftComputerName], [fldSalesShiftClosed]) VALUES (GETDATE(), 'TILL1', 0)");
            Scalar(c, "INSERT INTO [Sales] ([fldSalesShiftID], [fldSaleComputerName], [fldSaleDateTime], [fldCustomerID], [fldSaleComplete]) VALUES (1, 'TILL1', GETDATE(), 1, 1)");
            foreach (object[] l in lines)
                Scalar(c, $"INSERT INTO [SaleProduct] ([fldSaleID], [fldProductCode], [fldSaleProductDescription], [fldSaleProductQuantity], [fldSaleProductWeight], [fldSaleProductWeightBased], [fldSaleProductTax], [fldSaleProductPrice], [fldSaleProductDiscountedPrice]) VALUES (1, '{l[0]}', 'Item', {l[1]}, 0, 0, 1, {l[2]}, {l[2]})");
            foreach (object[] p in payments)
                Scalar(c, $"INSERT INTO [PosPaymentsTransaction] ([TransactionGuid], [TransactionSaleID], [TransactionPaymentID], [TransactionAmountRounded], [TransactionAmount2]) VALUES (NEWID(), 1, {p[0]}, {p[1]}, 0)");
        }

        // An unsent till sale of two lines paid by cash and EFT becomes a back-office invoice (header
        // totals equal to its lines, stock and the debtor's sales moved) with the two payments as
        // receipts applied to it; the sale's tracker ends FullyUploaded and the till sale, exported,
        // holds the invoice number.
        [Fact]
        public void SaleScheduleMakesTheInvoiceAndReceipts()
        {
            using (SqlConnection till = Till("plugin_sale"))
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                Sale(till, "C001", new[] { new object[] { "PLU1", 2, 4.40 }, new object[] { "PLU2", 1, 5.50 } }, new[] { new object[] { 1, 10.00 }, new object[] { 2, 4.30 } });
                object[] stockBefore = Row(nexus, "SELECT (SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU2')");
                object[] shelfBefore = Row(nexus, "SELECT (SELECT [QUANTITY] FROM [sastkloc] WHERE [STOCK_CODE] = 'PLU1'), (SELECT [QUANTITY] FROM [sastkloc] WHERE [STOCK_CODE] = 'PLU2')");
                decimal salesBefore = (decimal)Scalar(nexus, "SELECT [SALES_MTD] FROM [armaster] WHERE [CODE] = 'C001'");

                RunSchedule("m_stSaleSync_Triggered");

                string invoice = (string)Scalar(till, "SELECT [ExternalSaleID] FROM [Sales] WHERE [fldSaleID] = 1 AND [fldSaleExported] = 1");
                Assert.NotNull(invoice);
                Assert.Contains("\"SaleUploadState\":\"FullyUploaded\"", (string)Scalar(till, "SELECT [State] FROM [PosNexusSyncStates] WHERE [SaleID] = 1"));
                Assert.Equal(new object[] { "DI", 14.3m, 13m, 1.3m, 14.3m, 14.3m, 14.3m }, Row(nexus, $@"SELECT t.[TYPE], t.[NETT], t.[GROSS], t.[TAX], (SELECT SUM([EXTENSION]) FROM [ardetail] d WHERE d.[TRAN_NO] = t.[TRAN_NO]),
                    t.[AMOUNT_PAID], (SELECT SUM([PAYMENT_TOTAL]) FROM [arpaymnt] p WHERE p.[INVOICE_NO] = t.[TRAN_NO]) FROM [artrans] t WHERE t.[TRAN_NO] = '{invoice}'"));
                Assert.Equal(2, Scalar(nexus, $"SELECT COUNT(*) FROM [artrans] r INNER JOIN [arpaymnt] p ON p.[TRAN_NO] = r.[TRAN_NO] WHERE r.[TYPE] = 'DR' AND p.[INVOICE_NO] = '{invoice}'"));
                Assert.Equal(stockBefore, Row(nexus, "SELECT (SELECT [ON_HAND] + 2 FROM [samaster] WHERE [CODE] = 'PLU1'), (SELECT [ON_HAND] + 1 FROM [samaster] WHERE [CODE] = 'PLU2')"));
                Assert.Equal(shelfBefore, Row(nexus, "SELECT (SELECT [QUANTITY] + 2 FROM [sastkloc] WHERE [STOCK_CODE] = 'PLU1'), (SELECT [QUANTITY] + 1 FROM [sastkloc] WHERE [STOCK_CODE] = 'PLU2')"));
                Assert.Equal(salesBefore + 13m, Scalar(nexus, "SELECT [SALES_MTD] FROM [armaster] WHERE [CODE] = 'C001'"));
            }
        }

        // A sale for a debtor the back office does not have comes back with the import's error, which
        // the schedule logs; the sale stays NotUploaded and unsent, and nothing is written.
        [Fact]
        public void SaleOfAnUnknownDebtorIsLoggedAndStaysUnsent()
        {
            using (SqlConnection till = Till("plugin_nodebtor"))
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                Sale(till, "NOSUCH", new[] { new object[] { "PLU1", 1, 4.40 } }, new[] { new object[] { 1, 4.40 } });
                int transBefore = (int)Scalar(nexus, "SELECT COUNT(*) FROM [artrans]");

                List<string> lstLog = RunSchedule("m_stSaleSync_Triggered");

                Assert.Contains(lstLog, m => m.Contains("Debtor 'NOSUCH' not found"));
                Assert.Contains("\"SaleUploadState\":\"NotUploaded\"", (string)Scalar(till, "SELECT [State] FROM [PosNexusSyncStates] WHERE [SaleID] = 1"));
                Assert.Equal(DBNull.Value, Scalar(till, "SELECT [fldSaleExported] FROM [Sales] WHERE [fldSaleID] = 1"));
                Assert.Equal(transBefore, Scalar(nexus, "SELECT COUNT(*) FROM [artrans]"));
            }
        }

        // A sale with a sale line and a refund line is split: the sale part becomes an invoice with the
        // payment applied, the refund part a credit note ("DC", its stock returned) once refunds are
        // enabled. With refunds disabled the refund waits and the sale stays unsent; the next run
        // sends only the credit note and marks the sale exported. Posted, both leave the unprinted total as it was.
        [Fact]
        public void RefundLinesBecomeACreditNoteWhenRefundsAreEnabled()
        {
            using (SqlConnection till = Till("plugin_refund"))
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                Sale(till, "C001", new[] { new object[] { "PLU1", 2, 4.40 }, new object[] { "PLU2", -1, 5.50 } }, new[] { new object[] { 1, 3.30 } });
                SettingsStore.Instance.NexusRefundReturnToStock = true;
                decimal dueBefore = (decimal)Scalar(nexus, "SELECT [TOTAL_DUE] FROM [armaster] WHERE [CODE] = 'C001'");
                decimal unprintedBefore = (decimal)Scalar(nexus, "SELECT [UNPRINTED_INV] FROM [armaster] WHERE [CODE] = 'C001'");
                decimal stockBefore = (decimal)Scalar(nexus, "SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU2'");

                SettingsStore.Instance.NexusEnableRefunds = false;
                Assert.Contains("Nexus - Refund defined, but refunds disabled. Ignoring refund.", RunSchedule("m_stSaleSync_Triggered"));
                Assert.Equal(DBNull.Value, Scalar(till, "SELECT [fldSaleExported] FROM [Sales] WHERE [fldSaleID] = 1"));

                SettingsStore.Instance.NexusEnableRefunds = true;
                RunSchedule("m_stSaleSync_Triggered");
                string state = (string)Scalar(till, "SELECT [State] FROM [PosNexusSyncStates] WHERE [SaleID] = 1");
                Assert.Contains("\"RefundUploadState\":\"FullyUploaded\"", state);
                string invoice = (string)Scalar(till, "SELECT [ExternalSaleID] FROM [Sales] WHERE [fldSaleID] = 1 AND [fldSaleExported] = 1");
                Assert.Equal(1, Scalar(nexus, $"SELECT COUNT(*) FROM [artrans] WHERE [TRAN_NO] = '{invoice}'"));
                Assert.Equal(new object[] { "DI", 8.8m, 3.3m }, Row(nexus, $"SELECT [TYPE], [NETT], [AMOUNT_PAID] FROM [artrans] WHERE [TRAN_NO] = '{invoice}'"));
                string credit = Newtonsoft.Json.Linq.JObject.Parse(state).Value<string>("NexusRefundNo");
                // 013 and 014 number a credit note in the invoice series.
                Assert.Equal(credit, Scalar(nexus, "SELECT CONVERT(varchar(10), CONVERT(int, [INVOICE_NO]) - 1) FROM [sysnums]"));
                Assert.Equal(new object[] { "DC", 5.5m, 0.5m, 5.5m }, Row(nexus, $"SELECT t.[TYPE], t.[NETT], t.[TAX], (SELECT SUM([EXTENSION]) FROM [ardetail] d WHERE d.[TRAN_NO] = t.[TRAN_NO]) FROM [artrans] t WHERE t.[TRAN_NO] = '{credit}'"));
                Assert.Equal(stockBefore + 1, Scalar(nexus, "SELECT [ON_HAND] FROM [samaster] WHERE [CODE] = 'PLU2'"));
                Assert.Equal(dueBefore, Scalar(nexus, "SELECT [TOTAL_DUE] FROM [armaster] WHERE [CODE] = 'C001'"));
                Assert.Equal(unprintedBefore, Scalar(nexus, "SELECT [UNPRINTED_INV] FROM [armaster] WHERE [CODE] = 'C001'"));
            }
        }

        // A payment taken at the till for an invoice already in the back office is uploaded on its
        // own: a receipt applied to that invoice, which the debtor no longer owes.
        [Fact]
        public void SinglePaymentIsAppliedToTheGivenInvoice()
        {
            using (SqlConnection till = Till("plugin_payment"))
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                // A debtor and invoice of each plug-in's own, in the one back office.
                string debtor = Version == NexusVersionEnum.Version_10 ? "C002" : "C095", invoice = Version == NexusVersionEnum.Version_10 ? "INV9" : "INV95";
                Scalar(nexus, $"INSERT INTO [armaster] ([CODE], [BRANCH], [CENTRAL_DEBTOR], [CENTRAL_BRANCH], [SALES_BRANCH], [NAME], [SALESMAN], [EXCHANGE_CODE], [TOTAL_DUE], [CURRENT]) VALUES ('{debtor}', '01', '{debtor}', '01', '01', 'Corner Store', 'S1', 'LOC', 20, 20)");
                Scalar(nexus, $"INSERT INTO [artrans] ([TRAN_NO], [DEBTOR], [CENTRAL_DEBTOR], [BRANCH], [CENTRAL_BRANCH], [SALES_BRANCH], [TYPE], [DATE_RAISED], [PERIOD_RAISED], [YEAR_RAISED], [NETT], [GROSS], [STATE_AMOUNT], [STATUS], [ACTIVE], [EXCHANGE_CODE], [INVOICE_RATE]) VALUES ('{invoice}', '{debtor}', '{debtor}', '01', '01', '01', 'DI', '2026-01-05', 1, 2026, 20, 20, 20, 5, 'N', 'LOC', 1)");
                Sale(till, debtor, new[] { new object[] { "PLU1", 1, 4.40 } }, new[] { new object[] { 2, 12.50 } });
                Sale sale = Assert.Single(NexusPosSyncServiceCommon.Sale.LoadUnsent(till, SettingsStore.Instance.TaxRate));

                Nexus.Instance.UploadSinglePayment(till, sale, "pos", invoice, Assert.Single(sale.Payments));

                Assert.Equal(new object[] { 12.5m, 7.5m }, Row(nexus, $"SELECT [AMOUNT_PAID], (SELECT [TOTAL_DUE] FROM [armaster] WHERE [CODE] = '{debtor}') FROM [artrans] WHERE [TRAN_NO] = '{invoice}'"));
                Assert.Equal(new object[] { "DR", 12.5m, 12.5m }, Row(nexus, $"SELECT r.[TYPE], r.[NETT], p.[PAYMENT_TOTAL] FROM [artrans] r INNER JOIN [arpaymnt] p ON p.[TRAN_NO] = r.[TRAN_NO] WHERE p.[INVOICE_NO] = '{invoice}'"));
                // The back-office session is closed again.
                Assert.Equal("N", Scalar(nexus, "SELECT [IS_USED] FROM [syslogon] WHERE [LOGNAME] = 'POS' AND [INSTANCE] = 0"));
            }
        }

        // Closed shifts on TILL1: one whose cash and EFT counts differ from the takings is cashed up
        // (a debtor journal on the branch's sundry debtor for each difference, to the bank's
        // over/short dissection, with a receipt of the same amount applied to it); one that
        // balances sends nothing. Both are marked exported.
        [Fact]
        public void ShiftScheduleCashesUpTheDifferences()
        {
            using (SqlConnection till = Till("plugin_shift"))
            using (SqlConnection nexus = server.Open("NEXUS"))
            {
                Scalar(till, "INSERT INTO [SalesShift] ([fldSalesShiftOpenDate], [fldSalesShiftCloseDate], [fldSalesShiftComputerName], [fldSalesShiftClosed]) VALUES (GETDATE(), GETDATE(), 'TILL1', 1), (GETDATE(), GETDATE(), 'TILL1', 1)");
                Scalar(till, "INSERT INTO [SalesShiftPayments] ([fldSalesShiftID], [fldPaymentID], [fldSalesShiftPaymentDiffrence], [fldSalesShiftPaymentAmount], [fldSalesShiftCountedAmount]) VALUES (1, 1, 2.50, 100, 102.50), (1, 2, -1.00, 40, 39), (2, 1, 0, 100, 100), (2, 2, 0, 40, 40)");
                int recnum = (int)Scalar(nexus, "SELECT ISNULL(MAX([RECNUM]), 0) FROM [artrans]");
                object[] overShort = Row(nexus, "SELECT (SELECT [MTD_SALES] FROM [ardissec] WHERE [CODE] = '*UO-B1'), (SELECT [MTD_SALES] FROM [ardissec] WHERE [CODE] = '*UOETB1')");

                RunSchedule("m_stShiftSync_Triggered");

                Assert.Equal(2, Scalar(till, "SELECT COUNT(*) FROM [SalesShift] WHERE [fldSalesShiftExported] = 1"));
                Assert.Equal(new object[] { "**S01", 2.5m, 2.5m, 2.5m, "**S01", -1m, "*UOETB1 UNDERS/OVERS ADJUSTMENT", 2 }, Row(nexus, $@"SELECT c.[DEBTOR], c.[NETT], c.[AMOUNT_PAID], (SELECT SUM([PAYMENT_TOTAL]) FROM [arpaymnt] p WHERE p.[INVOICE_NO] = c.[TRAN_NO]),
                    e.[DEBTOR], e.[NETT], e.[DEL_NAME], (SELECT COUNT(*) FROM [artrans] r WHERE r.[TYPE] = 'DR' AND r.[RECNUM] > {recnum})
                    FROM [artrans] c, [artrans] e WHERE c.[TYPE] = 'DD' AND c.[DEL_NAME] LIKE '*UO-B1 %' AND c.[RECNUM] > {recnum} AND e.[TYPE] = 'DD' AND e.[DEL_NAME] LIKE '*UOETB1 %' AND e.[RECNUM] > {recnum}"));
                Assert.Equal(new object[] { (decimal)overShort[0] + 2.5m, (decimal)overShort[1] - 1m, 2 }, Row(nexus, $"SELECT (SELECT [MTD_SALES] FROM [ardissec] WHERE [CODE] = '*UO-B1'), (SELECT [MTD_SALES] FROM [ardissec] WHERE [CODE] = '*UOETB1'), (SELECT COUNT(*) FROM [artrans] WHERE [TYPE] = 'DD' AND [RECNUM] > {recnum})"));
            }
        }
    }

    /// <summary>
    /// The same jobs through the v9.5 plug-in (013 MidaLix), NexusVersion 9.5 in the service's settings.
    /// </summary>
    [Collection("Service settings")]
    public class PluginV95JobTests : PluginJobTests
    {
        public PluginV95JobTests(NexusShopFixture f) : base(f) { }

        protected override NexusVersionEnum Version => NexusVersionEnum.Version_9_5;
    }
}
