/*
 * Posts AR receipts against a freshly seeded database and checks the rows they leave behind. Each
 * test seeds a database through Seed, sometimes with extra SQL appended, and runs one ReceiptJobs
 * method in a second domain through InNexusDomain. It then reads single rows back with Row and
 * compares them column by column. The test and the job talk only through domain data: the
 * connection string goes in under "connection" and the job's strings come back under "result".
 * Expected amounts follow from the seed: one debtor owing 200 on INV1, a bank at 1000 in batch 7,
 * and receipt numbers from 500.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// AR receipts (007) as 013/014 post them: CreateReceipt for the debtor, then ApplyToInvoice, with
    /// calendar periods and the cash book on. 007 reaches the calendar (028) through NexusSettings.xml
    /// beside the 005 assembly, so each job runs in a second application domain from a copy of the
    /// test's folder whose settings name the test's database.
    /// </summary>
    public class ReceiptTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public ReceiptTests(SqlServerStandInFixture f) { server = f; }

        /// <summary>
        /// The extra SQL is appended to the same batch, right after the artrans insert, so it must
        /// start with a statement separator; CardSeed does this with its leading semicolon. The
        /// base rows put the ledgers and the AR and CB modules in 2024 period 3, which holds the 15
        /// March receipt date. INV1 is aged in OVER30, so the test can see where a payment comes
        /// off.
        /// </summary>
        void Seed(string database, string more = "")
        {
            server.CreateNexusDatabase(database);
            using (var c = server.Open(database))
            using (var cmd = new SqlCommand(@"
INSERT INTO syscont (COMPANY, CB_INSTALL, CR_INSTALL, PERIODS, SYSTEM_WIDE_NOS, GL_PERIOD, GL_FIN_YEAR, DR_PERIOD, DR_FIN_YEAR, CB_PERIOD, CB_FIN_YEAR, SA_PERIOD, SA_FIN_YEAR, S4)
VALUES ('Test', 'Y', 'N', 12, 'Y', 3, 2024, 3, 2024, 3, 2024, 3, 2024, '              010101020103010401050106010701080109011001110112    01');
INSERT INTO sysvars (NAME, VALUE) VALUES ('SY$CALENDAR$PERIOD', 'Y');
INSERT INTO sysmdule (MODULE, FIN_YEAR, FIN_PERIOD, STATUS) VALUES ('AR', 2024, 3, 0), ('CB', 2024, 3, 0);
INSERT INTO sysnums (RECEIPT_NO) VALUES (500);
INSERT INTO sysbrnch (BRANCH, DEFAULT_BANK) VALUES ('01', 'BNK');
INSERT INTO sysbank (BANK_CODE, BRANCH, RECEIPTS_DISSEC, CURR_BATCH_NO, BALANCE) VALUES ('BNK', '01', 'REC', 7, 1000);
INSERT INTO ardissec (BRANCH, CODE, DESCRIPTION) VALUES ('01', 'REC', 'Receipts');
INSERT INTO armaster (CODE, BRANCH, CENTRAL_DEBTOR, NAME, TOTAL_DUE, OVER30) VALUES ('D1', '01', 'D1', 'Debtor One', 200, 200);
INSERT INTO artrans (DEBTOR, CENTRAL_DEBTOR, BRANCH, TRAN_NO, TYPE, NETT, STATUS, AGE, DATE_RAISED, PERIOD_RAISED, YEAR_RAISED)
VALUES ('D1', 'D1', '01', 'INV1', 'DI', 200, 5, 1, '2024-02-10', 2, 2024)" + more, c))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first row's values in column order, or null if the query returns nothing.
        /// The values keep the provider's types, so decimal columns compare to decimal literals and
        /// COUNT(*) to an int.
        /// </summary>
        object[] Row(string database, string sql)
        {
            using (var c = server.Open(database))
            using (var r = new SqlCommand(sql, c).ExecuteReader())
            {
                if (!r.Read()) return null;
                var row = new object[r.FieldCount];
                r.GetValues(row);
                return row;
            }
        }

        /// <summary>Runs a job in its own application domain, with NexusSettings naming the database.</summary>
        static string[] InNexusDomain(string database, string connectionString, CrossAppDomainDelegate job)
        {
            // The test domain's base folder is where the built assemblies and the shipped
            // NexusSettings.xml sit.
            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), database + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Only .dll and .xsd files are copied; NexusSettings.xml is written separately below
            // with the database name swapped in.
            foreach (string file in Directory.GetFiles(shipped).Where(f => f.EndsWith(".dll") || f.EndsWith(".xsd")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // The replacement only takes effect when the shipped file has exactly this element
            // naming NEXUS; everything else is copied unchanged.
            File.WriteAllText(Path.Combine(folder, "NexusSettings.xml"), File.ReadAllText(Path.Combine(shipped, "NexusSettings.xml"))
                .Replace("<SQLDatabaseName>NEXUS</SQLDatabaseName>", "<SQLDatabaseName>" + database + "</SQLDatabaseName>"));

            // Setting ApplicationBase to the copy makes the new domain load its assemblies and
            // find NexusSettings.xml there, not in the test folder.
            AppDomain domain = AppDomain.CreateDomain(database, null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                // Set before DoCallBack, because the job reads the connection string as soon as it
                // starts.
                domain.SetData("connection", connectionString);
                domain.DoCallBack(job);
                // If a job never sets "result", this returns null.
                return (string[])domain.GetData("result");
            }
            finally
            {
                // The finally block runs even when the job throws. Unloading the domain first
                // means its assemblies are no longer in use when the copied folder is deleted.
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ReceiptIsWrittenWithItsBankRowsAndAppliedToTheOpenInvoice()
        {
            Seed("receipts");

            // On success, CreateReceipt and ApplyToInvoice both return an empty string, and the
            // receipt takes number 500 from sysnums.
            string[] result = InNexusDomain("receipts", server.ConnectionString("receipts"), ReceiptJobs.ReceiptAndApply);

            Assert.Equal(new[] { "", "500", "" }, result);
            Assert.Equal(new object[] { "DR", 150m, 150m, 0m, 3m, new DateTime(2024, 3, 15) },
                Row("receipts", "SELECT TYPE, NETT, AMOUNT_PAID, AGE, PERIOD_RAISED, DATE_RAISED FROM artrans WHERE TRAN_NO = '500'"));
            Assert.Equal(new object[] { 150m }, Row("receipts", "SELECT AMOUNT_PAID FROM artrans WHERE TRAN_NO = 'INV1'"));
            // TOTAL_DUE falls from 200 to 50, and the remaining 50 stays in OVER30, where the
            // invoice was aged.
            Assert.Equal(new object[] { 50m, 0m, 50m, 150m }, Row("receipts", "SELECT TOTAL_DUE, [CURRENT], OVER30, LAST_PAYMENT FROM armaster"));
            Assert.Equal(new object[] { "REC", 150m, 150m }, Row("receipts", "SELECT g.DISSECTION, g.AMOUNT, d.MTD_SALES FROM arglint g JOIN ardissec d ON d.BRANCH = g.BRANCH AND d.CODE = g.DISSECTION WHERE g.TRAN_NO = '500'"));
            // The bank balance rises from 1000 by the 150 receipt to 1150.
            Assert.Equal(new object[] { 1150m, 150m }, Row("receipts", "SELECT BALANCE, MTD_INCOME FROM sysbank"));
            Assert.Equal(new object[] { "BNK", 150m, "I", 3m }, Row("receipts", "SELECT BANK_ACCOUNT, AMOUNT, TYPE, PERIOD FROM cbhistry WHERE TRAN_NO = '500'"));
            // A cash receipt goes to ardepsit, in the bank's current batch 7.
            Assert.Equal(new object[] { "1", 150m, 7m }, Row("receipts", "SELECT PAYMENT_TYPE, AMOUNT, BATCH_NO FROM ardepsit WHERE TRAN_NO = '500'"));
            Assert.Equal(new object[] { "INV1", 150m }, Row("receipts", "SELECT INVOICE_NO, INVOICE_TOTAL FROM arpaymnt WHERE TRAN_NO = '500'"));
            // The calendar was made from syscont when the period was first looked up; the delay
            // end-of-period records of the receipt are gone again.
            Assert.Equal(new object[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 31) },
                Row("receipts", "SELECT START_DATE, END_DATE FROM sysclndr WHERE FIN_YEAR = 2024 AND FIN_PERIOD = 3"));
            Assert.Equal(new object[] { 0 }, Row("receipts", "SELECT COUNT(*) FROM sysmdtrk"));
        }

        /// <summary>
        /// Invoice numbers start at 900, so the surcharge invoice is 900. The VISA card code
        /// matches the payment type used by the card jobs. '**TAXGST' is the dissection that
        /// receives the GST line.
        /// </summary>
        const string CardSeed = @";
UPDATE syscont SET DR_TAX_ROUND = 'E', S6 = REPLICATE(' ', 28) + '2', COUNTRY = 'AUS';
UPDATE sysnums SET INVOICE_NO = 900;
INSERT INTO arcrdmas (CARD_CODE, TYPE, SURCHARGE, SUR_DISSECTION) VALUES ('VISA', 'C', 1.5, 'SUR');
INSERT INTO ardissec (BRANCH, CODE, DESCRIPTION) VALUES ('01', 'SUR', 'Card surcharge'), ('01', '**TAXGST', 'GST collected');
INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, PERCENTFLAT, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1) VALUES (1, 'GST', 'Goods and services tax', 'P', 'Y', 1, 10)";

        [Fact]
        public void CardReceiptWritesItsSurchargeInvoiceWithItsTaxRowsAndGoesToTheChequeRegister()
        {
            // A VISA card with a 1.5% surcharge on GST dissections; tax rounds to cents ('E', 2 places).
            Seed("receipts_card", CardSeed);

            string[] result = InNexusDomain("receipts_card", server.ConnectionString("receipts_card"), ReceiptJobs.CardReceipt);

            // 200.00 at 1.5% is a 3.00 surcharge: 2.73 plus 0.27 GST, paid by the 203.00 receipt.
            Assert.Equal(new[] { "", "500" }, result);
            // 3.00 including 10% GST, divided by 1.10, is 2.727, which rounds to 2.73 gross.
            // CUST_ORDER links the surcharge invoice back to receipt 500.
            Assert.Equal(new object[] { "DI", 2.73m, 3m, 3m, 0.27m, "500" },
                Row("receipts_card", "SELECT TYPE, GROSS, NETT, AMOUNT_PAID, TAX_AMOUNT1, CUST_ORDER FROM artrans WHERE TRAN_NO = '900'"));
            Assert.Equal(new object[] { 2.73m, 3m }, Row("receipts_card", "SELECT GROSS, EXTENSION FROM ardetail WHERE TRAN_NO = '900'"));
            Assert.Equal(new object[] { "DI", 1m, "SUR", 0.27m }, Row("receipts_card", "SELECT TRAN_TYPE, TAX_INDEX_NO, DISSECTION, AMOUNT FROM sysdttax WHERE CODE = '900'"));
            Assert.Equal(new object[] { "SUR", 2.73m, "**TAXGST", 0.27m },
                Row("receipts_card", "SELECT s.DISSECTION, s.AMOUNT, t.DISSECTION, t.AMOUNT FROM arglint s JOIN arglint t ON t.TRAN_NO = s.TRAN_NO AND t.LINE_NO = 999.01 WHERE s.TRAN_NO = '900' AND s.LINE_NO = 1"));
            Assert.Equal(new object[] { 2.73m, 0.27m },
                Row("receipts_card", "SELECT s.MTD_SALES, t.MTD_SALES FROM ardissec s, ardissec t WHERE s.CODE = 'SUR' AND t.CODE = '**TAXGST'"));
            Assert.Equal(new object[] { "DR", 203m }, Row("receipts_card", "SELECT TYPE, NETT FROM artrans WHERE TRAN_NO = '500'"));
            // Of the 203.00 paid, 3.00 is applied to surcharge invoice 900.
            Assert.Equal(new object[] { "900", 203m, 3m }, Row("receipts_card", "SELECT INVOICE_NO, PAYMENT_TOTAL, INVOICE_TOTAL FROM arpaymnt WHERE TRAN_NO = '500'"));
            // The bank rises by the full 203, the 200 receipt plus the 3.00 surcharge.
            Assert.Equal(new object[] { 1203m }, Row("receipts_card", "SELECT BALANCE FROM sysbank"));
            Assert.Equal(new object[] { 203m }, Row("receipts_card", "SELECT AMOUNT FROM cbhistry WHERE TRAN_NO = '500'"));
            // A card receipt goes to the cheque register, with the receipt number after an
            // asterisk, unpresented, in batch 7. Unlike the cash receipt in the first test, it
            // writes no ardepsit row.
            Assert.Equal(new object[] { "*500", "BNK", "D1", 203m, "I", "N", 7m },
                Row("receipts_card", "SELECT CHEQUE_NO, BANK_ACCOUNT, CREDITOR, AMOUNT, INC_OR_EXP, PRESENTED, BATCH_NO FROM apchqreg WHERE TRAN_NO = '500'"));
            Assert.Equal(new object[] { 0 }, Row("receipts_card", "SELECT COUNT(*) FROM ardepsit"));
        }

        // A cash receipt after a card receipt on the same instance carries no surcharge of its own.
        [Fact]
        public void CashReceiptAfterACardReceiptOnTheSameInstanceHasNoSurchargePaid()
        {
            Seed("receipts_card_cash", CardSeed);

            string[] result = InNexusDomain("receipts_card_cash", server.ConnectionString("receipts_card_cash"), ReceiptJobs.CardThenCashReceipt);

            // Both receipts succeed; the card receipt takes 500 and the cash receipt 501.
            Assert.Equal(new[] { "", "500", "", "501" }, result);
            // The cash receipt's AMOUNT_PAID of 0 shows that no surcharge carried over from the
            // card receipt made earlier on the same object.
            Assert.Equal(new object[] { "DR", 150m, 0m }, Row("receipts_card_cash", "SELECT TYPE, NETT, AMOUNT_PAID FROM artrans WHERE TRAN_NO = '501'"));
        }

        [Fact]
        public void ReceiptForADebtorThatDoesNotExistIsRefused()
        {
            Seed("receipts_nodebtor");

            string[] result = InNexusDomain("receipts_nodebtor", server.ConnectionString("receipts_nodebtor"), ReceiptJobs.UnknownDebtor);

            // The refusal comes back as CreateReceipt's return value, not as an exception, and the
            // receipt number stays empty.
            Assert.Equal(new[] { "Cannot find receipt debtor", "" }, result);
            // artrans still holds only the seeded INV1, so nothing was written for the refused
            // receipt.
            Assert.Equal(new object[] { 1 }, Row("receipts_nodebtor", "SELECT COUNT(*) FROM artrans"));
        }
    }

    // Runs in the second domain (which holds no test framework), as 013/014 post a till receipt.
    static class ReceiptJobs
    {
        /// <summary>
        /// Reads the connection string that InNexusDomain stored in this domain before running the
        /// job.
        /// </summary>
        static string Connection => (string)AppDomain.CurrentDomain.GetData("connection");

        /// <summary>
        /// CreateReceipt fills receiptNumber by ref, and ApplyToInvoice needs that number, so the
        /// two calls must run in this order.
        /// </summary>
        public static void ReceiptAndApply()
        {
            var receipts = new ETARReceiptsX64.ARReceiptsX64(Connection, 0);
            string receiptNumber = "";
            string created = receipts.CreateReceipt("OP", "D1", "REF1", new DateTime(2024, 3, 15), 150m, false, ref receiptNumber, "BNK", "CASH");
            string applied = receipts.ApplyToInvoice("INV1", receiptNumber, "DR", new DateTime(2024, 3, 15), 150m);
            AppDomain.CurrentDomain.SetData("result", new[] { created, receiptNumber, applied });
        }

        /// <summary>
        /// The VISA payment type matches the arcrdmas card code, so the surcharge invoice is
        /// raised.
        /// </summary>
        public static void CardReceipt()
        {
            string receiptNumber = "";
            string created = new ETARReceiptsX64.ARReceiptsX64(Connection, 0)
                .CreateReceipt("OP", "D1", "REF1", new DateTime(2024, 3, 15), 200m, false, ref receiptNumber, "BNK", "VISA");
            AppDomain.CurrentDomain.SetData("result", new[] { created, receiptNumber });
        }

        /// <summary>
        /// Both receipts go through one instance, which is what the test is checking.
        /// </summary>
        public static void CardThenCashReceipt()
        {
            var receipts = new ETARReceiptsX64.ARReceiptsX64(Connection, 0);
            string card = "", cash = "";
            string cardCreated = receipts.CreateReceipt("OP", "D1", "REF1", new DateTime(2024, 3, 15), 200m, false, ref card, "BNK", "VISA");
            string cashCreated = receipts.CreateReceipt("OP", "D1", "REF2", new DateTime(2024, 3, 15), 150m, false, ref cash, "BNK", "CASH");
            AppDomain.CurrentDomain.SetData("result", new[] { cardCreated, card, cashCreated, cash });
        }

        /// <summary>
        /// NOSUCH is not in armaster, so CreateReceipt refuses it.
        /// </summary>
        public static void UnknownDebtor()
        {
            string receiptNumber = "";
            string created = new ETARReceiptsX64.ARReceiptsX64(Connection, 0)
                .CreateReceipt("OP", "NOSUCH", "REF1", new DateTime(2024, 3, 15), 150m, false, ref receiptNumber, "BNK", "CASH");
            AppDomain.CurrentDomain.SetData("result", new[] { created, receiptNumber });
        }
    }
}
