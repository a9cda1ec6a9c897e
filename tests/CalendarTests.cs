using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using SYCLDMOD.Models;
using Xunit;

namespace Tests
{
    // The period rules that need no database: a calendar object over a 12-period syscont row.
    public class CalendarTests
    {
        static SYCLDMOD.SYCLDMOD Calendar()
        {
            var calendar = (SYCLDMOD.SYCLDMOD)FormatterServices.GetUninitializedObject(typeof(SYCLDMOD.SYCLDMOD));
            calendar.syscont = new Syscont { Periods = 12 };
            return calendar;
        }

        [Theory]
        [InlineData(11, 2024, 3, 2, 2025)]
        [InlineData(12, 2024, 24, 12, 2026)]
        [InlineData(2, 2024, -3, 11, 2023)]
        [InlineData(2, 2024, -15, 11, 2022)]
        [InlineData(6, 2024, -2, 4, 2024)]
        public void IncrementPeriodRollsTheYearOverAtThePeriodCount(int period, int year, int by, int wantPeriod, int wantYear)
        {
            Calendar().CLNDR_INCREMENT_PERIOD(by, ref period, ref year);
            Assert.Equal((wantPeriod, wantYear), (period, year));
        }

        [Fact]
        public void PeriodDifferenceCountsAcrossTheYearEnd()
        {
            Assert.Equal(4, Calendar().CLNDR_PERIOD_DIFF(3, 2024, 11, 2023));
        }

        [Fact]
        public void ModuleCodesMapBothWaysAndUnknownGivesNone()
        {
            var calendar = Calendar();
            Assert.Equal(3, calendar.CLNDR_GET_MDL_CODE("AR"));
            Assert.Equal("AP", calendar.CLNDR_GET_MDL_CHAR_CODE(4));
            Assert.Equal(0, calendar.CLNDR_GET_MDL_CODE("ZZ"));
            Assert.Equal("", calendar.CLNDR_GET_MDL_CHAR_CODE(10));
        }
    }

    /// <summary>
    /// The calendar on the back office's database, made through the constructor that takes the
    /// caller's connection (014, 019): AR in period 3 of 2024 (open, period 2 has ended), a financial
    /// year of calendar months.
    /// </summary>
    public class CalendarDatabaseTests : IClassFixture<SqlServerStandInFixture>
    {
        const int ErrDate = SYCLDMOD.SYCLDMOD.CLNDR_ERR_DATE;
        readonly SqlServerStandInFixture server;
        public CalendarDatabaseTests(SqlServerStandInFixture f) { server = f; }

        void Exec(string database, string sql)
        {
            using (var c = server.Open(database))
            using (var cmd = new SqlCommand(sql, c))
                cmd.ExecuteNonQuery();
        }

        object[] Row(string database, string sql)
        {
            using (var c = server.Open(database))
            using (var r = new SqlCommand(sql, c).ExecuteReader())
            {
                Assert.True(r.Read());
                var row = new object[r.FieldCount];
                r.GetValues(row);
                return row;
            }
        }

        SYCLDMOD.SYCLDMOD Calendar(string database, string rows = "")
        {
            server.CreateNexusDatabase(database);
            Exec(database, @"
INSERT INTO syscont (COMPANY, CB_INSTALL, PERIODS, GL_PERIOD, GL_FIN_YEAR, DR_PERIOD, DR_FIN_YEAR, CB_PERIOD, CB_FIN_YEAR, SA_PERIOD, SA_FIN_YEAR, S4)
VALUES ('Test', 'N', 12, 3, 2024, 3, 2024, 3, 2024, 3, 2024, '              010101020103010401050106010701080109011001110112    01');
INSERT INTO sysvars (NAME, VALUE) VALUES ('SY$CALENDAR$PERIOD', 'y');
INSERT INTO sysmdule (MODULE, FIN_YEAR, FIN_PERIOD, STATUS) VALUES ('AR', 2024, 2, 3), ('AR', 2024, 3, 0);" + rows);
            return new SYCLDMOD.SYCLDMOD("TESTER", new DateTime(2024, 3, 15), new SqlConnection(server.ConnectionString(database)));
        }

        // A date in the open period is taken; one in a period that has closed gets the date error
        // (and a default date in its place, at the end of the next period since today is later);
        // one in the next period is taken as a future date. The calendar is made when first read.
        [Theory]
        [InlineData("20240315", 0, false)]
        [InlineData("20240210", ErrDate, true)]
        [InlineData("20240410", 0, true)]
        public void DateIsCheckedAgainstTheModulesOpenPeriod(string date, int code, bool future)
        {
            var calendar = Calendar("calendar" + date);
            DateTime raised = DateTime.ParseExact(date, "yyyyMMdd", null);

            Assert.True(calendar.IsCalendarPeriodBeingUsed());
            Assert.Equal(code, calendar.CLNDR_VALIDATE_MD_DATE(true, calendar.GetDrModuleCodeNumber(), true, raised));
            Assert.Equal(future, calendar.CLNDR_DR_FUT);
            Assert.Equal(code == 0 ? raised : new DateTime(2024, 4, 30), calendar.CLNDR_DR_DATE);
        }

        // Once the open period has closed, the next one takes the dates: a date in the closed
        // period is refused with its message, and defaults fall in the next period.
        [Fact]
        public void ClosedPeriodSendsDatesToTheNextPeriod()
        {
            var calendar = Calendar("calendar_closed", "UPDATE sysmdule SET STATUS = 1 WHERE FIN_PERIOD = 3;");

            Assert.Equal(ErrDate, calendar.CLNDR_VALIDATE_MD_DATE(true, 3, false, new DateTime(2024, 3, 15)));
            Assert.Equal("AR Period has closed", calendar.CLNDR_RET_MSG0);
            Assert.Equal(new DateTime(2024, 4, 30), calendar.CLNDR_GET_MD_DFLT_DATE(true, 3, false, new DateTime(2024, 3, 15)));
            Assert.Equal(new DateTime(2024, 4, 2), calendar.CLNDR_GET_MD_DFLT_DATE(true, 3, false, new DateTime(2024, 4, 2)));
            Assert.True(calendar.CLNDR_DR_FUT);
        }

        // With the cash book in the same period as receivables, a default date in the next period
        // marks both as posting into the future.
        [Fact]
        public void NextPeriodDefaultDateMarksReceivablesAndCashBookFuture()
        {
            var calendar = Calendar("calendar_cb", "UPDATE syscont SET CB_INSTALL = 'Y'; INSERT INTO sysmdule (MODULE, FIN_YEAR, FIN_PERIOD, STATUS) VALUES ('CB', 2024, 2, 3), ('CB', 2024, 3, 0);");

            Assert.Equal(new DateTime(2024, 4, 10), calendar.CLNDR_GET_DR_CB_DFLT_DATE(true, new DateTime(2024, 4, 10)));
            Assert.True(calendar.CLNDR_DR_FUT);
            Assert.True(calendar.CLNDR_CB_FUT);
        }

        // With stock a period ahead of AR, AR posts into its next period: April's dates bound
        // it, and a date in April is taken as AR's future date.
        [Fact]
        public void StockAPeriodAheadMovesReceivablesIntoTheNextPeriod()
        {
            var calendar = Calendar("calendar_sa_ahead", "UPDATE syscont SET SA_PERIOD = 4;");

            Assert.Equal(0, calendar.CLNDR_GET_VALID_DR_SA_DATES(true));
            Assert.Equal(new DateTime?[] { new DateTime(2024, 4, 1), new DateTime(2024, 4, 30) }, new[] { calendar.CLNDR_CP_START_DATE, calendar.CLNDR_CP_END_DATE });
            Assert.Equal(0, calendar.CLNDR_VALIDATE_DR_SA_DATE(true, new DateTime(2024, 4, 10)));
            Assert.True(calendar.CLNDR_DR_FUT);
        }

        // Setting stock's and AR's date and period (as 019 does) answers 0 for a date taken (as
        // both dates), the date error for one replaced by a default (in both), and the period
        // check's own code when stock is more than a period ahead of AR.
        [Theory]
        [InlineData("", "20240320", 0, "20240320")]
        [InlineData("", "20240210", ErrDate, "20240331")]
        [InlineData("UPDATE syscont SET SA_PERIOD = 5;", "20240315", 2, "20240315")]
        public void SettingStockAndReceivablesDatesAnswersWhatHappened(string rows, string date, int code, string saDate)
        {
            var calendar = Calendar("calendar_sadr" + code, rows);

            Assert.Equal(code, calendar.CLNDR_SET_SA_DR_DATE_PERIOD(true, false, DateTime.ParseExact(date, "yyyyMMdd", null)));
            Assert.Equal(DateTime.ParseExact(saDate, "yyyyMMdd", null), calendar.CLNDR_SA_DATE);
            Assert.Equal(calendar.CLNDR_SA_DATE, calendar.CLNDR_DR_DATE);
        }

        // Likewise for the cash book and AR (set as 007 and 014 do): the date error for a date
        // replaced by a default, and the period check's code when the cash book is more than a
        // period ahead of AR.
        [Theory]
        [InlineData(3, "20240315", 0)]
        [InlineData(3, "20240210", ErrDate)]
        [InlineData(5, "20240315", 2)]
        public void CheckingCashBookAndReceivablesDatesAnswersWhatHappened(int cbPeriod, string date, int code)
        {
            var calendar = Calendar("calendar_cbdr" + code, "UPDATE syscont SET CB_INSTALL = 'Y', CB_PERIOD = " + cbPeriod + "; INSERT INTO sysmdule (MODULE, FIN_YEAR, FIN_PERIOD, STATUS) VALUES ('CB', 2024, 2, 3), ('CB', 2024, 3, 0);");
            DateTime raised = DateTime.ParseExact(date, "yyyyMMdd", null);

            Assert.Equal(code, calendar.Clndr_Validate_Cb_Dr_Date(true, true, raised));
            Assert.Equal(code, calendar.CLNDR_SET_CB_DR_DATE_PERIOD(true, true, raised));
        }

        // Updating a delayed end-of-period row changes that row: its program stays, the main
        // program and the flag given are recorded.
        [Fact]
        public void UpdatingADelayRecordSetsItsMainProgram()
        {
            var calendar = Calendar("calendar_update");
            calendar.CLNDR_INITIALISE("Receipts", "", "AR", "");
            Assert.Equal(1, calendar.CLNDR_CREATE_DELAY_EOP_RECORD("AR", 3, 2024));

            Assert.Equal(1, calendar.CLNDR_UPDATE_DELAY_EOP_RECORD(calendar.CLNDR_DELAY_EOP_RECORD[3], "", "", "MENU", "Y"));
            Assert.Equal(new object[] { 1, "RECEIPTS", "MENU", "Y" }, Row("calendar_update", "SELECT COUNT(*), MIN(PROGRAM), MIN(MAIN_PROG), MIN(SMBKG_UPD_FLG) FROM sysmdtrk"));
        }

        // A delay record whose every save clashes with another program's row (a unique key on the
        // module) is given up after its retries, as a fatal error.
        [Fact]
        public void DelayRecordThatKeepsClashingIsAFatalError()
        {
            var calendar = Calendar("calendar_clash", "CREATE UNIQUE INDEX sysmdtrk_module ON sysmdtrk (MODULE); INSERT INTO sysmdtrk (MODULE, FIN_YEAR, FIN_PERIOD, [USER], PROGRAM) VALUES ('AR', 2024, 3, 'OTHER', 'POSTING');");
            calendar.CLNDR_INITIALISE("Receipts", "", "AR", "");

            Assert.Equal(-1, calendar.CLNDR_CREATE_DELAY_EOP_RECORD("AR", 3, 2024));
            Assert.True(calendar.CLNDR_FATAL_ERR);
            Assert.Equal("Error creating AR Delay Period Ending record", calendar.CLNDR_RET_MSG);
        }

        // New periods: the calendar and every module's periods for two years (those before the
        // module's own ended), and the delayed end-of-period rows of the programs posting in a
        // period, one instance each, which a closed period does not take.
        [Fact]
        public void NewPeriodsAreMadeAndTrackedWhileProgramsPost()
        {
            var calendar = Calendar("calendar_new");
            var other = new SYCLDMOD.SYCLDMOD("TESTER", new DateTime(2024, 3, 15), new SqlConnection(server.ConnectionString("calendar_new")));

            Assert.True(calendar.InsertSysMduleData(2, false));
            Assert.Equal(new object[] { 24, 216 }, Row("calendar_new", "SELECT (SELECT COUNT(*) FROM sysclndr), (SELECT COUNT(*) FROM sysmdule)"));
            Assert.Equal(new object[] { new DateTime(2025, 2, 1), new DateTime(2025, 2, 28) },
                Row("calendar_new", "SELECT START_DATE, END_DATE FROM sysclndr WHERE FIN_YEAR = 2025 AND FIN_PERIOD = 2"));
            Assert.Equal(new object[] { 3m, 0m }, Row("calendar_new",
                "SELECT (SELECT STATUS FROM sysmdule WHERE MODULE = 'CB' AND FIN_YEAR = 2024 AND FIN_PERIOD = 2), (SELECT STATUS FROM sysmdule WHERE MODULE = 'CB' AND FIN_YEAR = 2024 AND FIN_PERIOD = 3)"));

            calendar.CLNDR_INITIALISE("Receipts", "", "AR", "");
            other.CLNDR_INITIALISE("Receipts", "", "AR", "");
            Assert.Equal(1, calendar.CLNDR_CREATE_DELAY_EOP_RECORD("AR", 3, 2024));
            Assert.Equal(2, other.CLNDR_CREATE_DELAY_EOP_RECORD("AR", 3, 2024));
            Assert.Equal(new object[] { "TESTER", "RECEIPTS", 2m, "DELAY-EOP1" },
                Row("calendar_new", "SELECT [USER], PROGRAM, MAX(INSTANCE), MIN(TYPE) FROM sysmdtrk WHERE MODULE = 'AR' AND FIN_PERIOD = 3 GROUP BY [USER], PROGRAM"));
            Assert.True(calendar.CLNDR_DELETE_DELAY_EOP_RECORD("AR"));
            other.CLNDR_DELETE_DELAY_EOP_RECORDS();
            Assert.Equal(new object[] { 0 }, Row("calendar_new", "SELECT COUNT(*) FROM sysmdtrk"));

            Exec("calendar_new", "UPDATE sysmdule SET STATUS = 1 WHERE MODULE = 'AR' AND FIN_YEAR = 2024 AND FIN_PERIOD = 3");
            Assert.Equal(-99, calendar.CLNDR_CREATE_DELAY_EOP_RECORD("AR", 3, 2024));
            Assert.Equal("AR Period 3 of Financial 2024 has already closed", calendar.CLNDR_RET_MSG);
        }

        // Re-ageing, as 007 runs it: a period end moved AR and stock on to period 4 (ageing the
        // invoice) while a receipt was written as current and then applied to the invoice by a
        // second run. The receipt is aged into the new period, the debtor's and the dissection's
        // balances are worked out again, stock figures roll on (adding to the year's), and each fix is logged.
        [Fact]
        public void DocumentsWrittenWhileThePeriodMovedOnAreReaged()
        {
            var receipt = Calendar("calendar_reage", @"
INSERT INTO armaster (CODE, BRANCH, [CURRENT], OVER90) VALUES ('D1', '01', -50, 50);
INSERT INTO artrans (DEBTOR, TRAN_NO, TYPE, NETT, AMOUNT_PAID, STATUS, AGE, PERIOD_RAISED, YEAR_RAISED)
VALUES ('D1', 'INV1', 'DI', 200, 150, 5, 3, 1, 2024), ('D1', 'R1', 'DR', 200, 150, 5, 0, 3, 2024);
INSERT INTO arglint (TRAN_NO, LINE_NO, BRANCH, DEBTOR, DISSECTION, TYPE, AMOUNT) VALUES ('R1', 1, '01', 'D1', 'REC', 'DR', 200);
INSERT INTO ardissec (BRANCH, CODE, MTD_SALES, YTD_SALES) VALUES ('01', 'REC', 200, 200);
INSERT INTO samaster (WAREHOUSE, CODE, MTD_QTY, YTD_QTY, FUT_QTY, FUT_VALUE, YEAR_PERIOD) VALUES ('W1', 'S1', 5, 7, 2, 20, 202403);");
            var apply = new SYCLDMOD.SYCLDMOD("TESTER", new DateTime(2024, 3, 15), new SqlConnection(server.ConnectionString("calendar_reage")));

            receipt.CLNDR_INITIALISE_VARIABLES();
            receipt.CLNDR_STORE_STARTED_YEAR_PERIOD(true, receipt.GetDrModuleCodeNumber());
            receipt.CLNDR_STORE_STARTED_YEAR_PERIOD(true, receipt.GetSaModuleCodeNumber());
            receipt.CLNDR_DOCUMENT_CREATED("AR", "D1", "DR", "R1");
            apply.CLNDR_INITIALISE_VARIABLES();
            apply.CLNDR_STORE_STARTED_YEAR_PERIOD(true, apply.GetDrModuleCodeNumber());
            apply.CLNDR_DOCUMENT_APPLIED("AR", "D1", "DI", "INV1");
            apply.CLNDR_DOCUMENT_APPLIED("AR", "D1", "DR", "R1");
            Exec("calendar_reage", "UPDATE syscont SET DR_PERIOD = 4, SA_PERIOD = 4");
            receipt.CLNDR_CHECK_AND_REAGE_TRANS(receipt.GetReageAllCode());
            apply.CLNDR_CHECK_AND_REAGE_TRANS(apply.GetDrModuleCodeNumber());

            Assert.Equal(new object[] { 1m, 3m }, Row("calendar_reage",
                "SELECT (SELECT AGE FROM artrans WHERE TRAN_NO = 'R1'), (SELECT AGE FROM artrans WHERE TRAN_NO = 'INV1')"));
            Assert.Equal(new object[] { 0m, 0m, -50m, 50m }, Row("calendar_reage", "SELECT TOTAL_DUE, [CURRENT], OVER30, OVER90 FROM armaster"));
            Assert.Equal(new object[] { 0m, 200m }, Row("calendar_reage", "SELECT MTD_SALES, YTD_SALES FROM ardissec"));
            Assert.Equal(new object[] { 2m, 9m, 20m, 0m, 202404m }, Row("calendar_reage", "SELECT MTD_QTY, YTD_QTY, MTD_VALUE, FUT_QTY, YEAR_PERIOD FROM samaster"));
            Assert.Equal(new object[] { 6, "Start ETEopAR_Fix_Balances", "Finish ETEopSA_Fix_Stock_Ageing", "Finish ETEopAR_Fix_Balances" }, Row("calendar_reage",
                "SELECT COUNT(*), MIN(CASE WHEN RECNUM = 1 THEN MESSAGE END), MIN(CASE WHEN RECNUM = 4 THEN MESSAGE END), MIN(CASE WHEN RECNUM = 6 THEN MESSAGE END) FROM sysmsglg WHERE LOGNAME = 'TESTER' AND PROGRAM = 'SYCLDMOD'"));
        }
    }
}
