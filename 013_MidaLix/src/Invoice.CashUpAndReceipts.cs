/*
 * Handles till cash-up posting, debtor credit checks and receipt creation against the
 * accounts-receivable tables. Each public call checks sLoggedInUser, which NexusLogout clears.
 * CashUp and CreditStatus set up the shared sqlInterface on first use through their _Initialise
 * methods, tracked by bCashUpInitialised and bCreditStatusInitialised. CashUp writes journals
 * through createDRJournal and then receipts through arReceipts. CreateReceipt replaces the shared
 * connection, SYSLOGON, SYSBANK and arReceipts, and clears bCashUpInitialised. Errors come back as
 * text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Brarara;

namespace MidaLix
{
    public partial class Invoice
    {
        // Public methods of the MidaLix assembly

        public string NexusLogout(string sNexusUser)
        {
            // Once the user is cleared, CashUp, CreditStatus and CreateReceipt all return "User
            // not logged in" until a user is set again.
            sLoggedInUser = string.Empty;

            signon.RemoteProgramEnd(sNexusUser);

            return "OK";
        }

        /// <summary>
        /// Posts each non-zero amount as a journal on the bank branch's sundry debtor, then creates
        /// a receipt for the same amount and applies it against that journal. Returns "OK", or the
        /// first error text. Amounts are only compared with zero, so negative amounts are posted as
        /// well. Example: cash 12.50 and EFT 0 write only the cash journal, its receipt and the
        /// application.
        /// </summary>
        public string CashUp(decimal dcCash, decimal dcEFT)
        {
            // Create a cash up (*UO-01) receipt, with dissection (*UO-01)
            // Journal is created from the *UOET dissection for the EFT

            // Check to see if a user is signed in
            if (sLoggedInUser.Trim().Equals(string.Empty))
                return "User not logged in";

            string s = "OK";

            // With both amounts zero, nothing is read or written and initialisation is skipped.
            if (dcCash.Equals(0) && dcEFT.Equals(0)) return s;

            // ZALROTIXCashUp_Intialize - if required

            if (!bCashUpInitialised)
            {
                // This runs whenever the tables are not open. It opens every table and loads SYSCONT, whose
                // financial year and period stamp each journal.
                s = ZALROTIXCashUp_Initialise(ref sqlInterface);
                // A failed initialisation leaves bCashUpInitialised false, so the next call tries
                // again.
                if (!s.Equals("OK")) return s;
            }
            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCashUp.Invoice - LogPoint: 50000");

            // Reconnect if dropped

            if (sqlInterface.dbConnection.State == ConnectionState.Closed)
                sqlInterface.SQLOpenConnection();

            // Get logged on bank

            SYSLOGON.Clear();
            // The bank is the logged-on user's default bank, and that SYSBANK record supplies the
            // branch and bank code used to build every dissection code below.
            SYSLOGON.LOGNAME = sLoggedInUser;
            SYSLOGON.Find(ref FOUND, EQ, 1);
            if (!FOUND) return "Nexus user not found: " + sLoggedInUser;

            SYSBANK.Clear();
            SYSBANK.BANK_CODE = SYSLOGON.DEFAULT_BANK; // Nexus operator (user) field name
            SYSBANK.Find(ref FOUND, EQ, 1);
            if (!FOUND) return "Nexus bank not found: " + SYSLOGON.DEFAULT_BANK;

            // Get Dissections
            if (!dcCash.Equals(0))
            {
                // Both dissections are checked before anything is written, so a missing code fails
                // the call with no journal created. Example: bank code B1 gives cash code "*UO-B1"
                // and EFT code "*UOETB1".
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UO-" + SYSBANK.BANK_CODE; // Nexus Bank field name
                ARDISSEC.Find(ref FOUND, EQ, 1);
                if (!FOUND) return "Cashup dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            if (!dcEFT.Equals(0))
            {
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UOET" + SYSBANK.BANK_CODE;
                ARDISSEC.Find(ref FOUND, EQ, 1);
                if (!FOUND) return "Cashup dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            // Get Sundry Debtor
            ARMASTER.Clear();
            // ARDISSEC.BRANCH was set from SYSBANK.BRANCH by whichever lookup ran last, and at
            // least one ran, so this is the sundry debtor of the bank's branch. Branch "01" gives
            // code "**S01".
            ARMASTER.CODE = "**S" + ARDISSEC.BRANCH;
            ARMASTER.Find(ref FOUND, EQ, 1);

            if (!FOUND) return "Sundry Debtor for bank branch not found: " + ARMASTER.CODE;

            string e = string.Empty;

            string sJournalNumber = string.Empty;

            // bApply to oldest is false so apply an on account receipt

            if (!dcCash.Equals(0))
            {
                // createDRJournal leaves the new journal in the ARTRANS buffer. The receipt below
                // reads its operator, number and date from there, so this call must come first.
                createDRJournal(ref sJournalNumber, dcCash, "*UO-" + SYSBANK.BANK_CODE.Trim());

                if (sJournalNumber.Trim().Equals(string.Empty))
                {
                    return "Cash adjustment journal not created";
                }

                // The receipt is made out to the sundry debtor's central debtor. Here an empty s
                // means success, which is the reverse of this class's "OK". The value that e
                // receives through ref must also be non-empty.
                s = arReceipts.CreateReceipt(ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED, dcCash, false, ref e, SYSBANK.BANK_CODE, "CASH");
                if (!s.Trim().Equals(string.Empty))
                    return "Cash Adjustment receipt could not be created" + s;

                if (e.Trim().Equals(string.Empty))
                    return "Cash Adjustment receipt could not be created";

                // Applies receipt e against journal sJournalNumber for the same amount. An empty
                // result means success.
                s = arReceipts.ApplyToInvoice(sJournalNumber, e, "DR", ARTRANS.DATE_RAISED, dcCash);
                if (!s.Trim().Equals(string.Empty))
                    return s;
            }

            if (!dcEFT.Equals(0))
            {
                // Repeats the cash steps with the EFT dissection and "EFT" type. sJournalNumber
                // and e are reused, and createDRJournal overwrites sJournalNumber first thing.
                createDRJournal(ref sJournalNumber, dcEFT, "*UOET" + SYSBANK.BANK_CODE.Trim());
                if (sJournalNumber.Trim().Equals(string.Empty))
                {
                    return "EFT adjustment journal not created";
                }

                s = arReceipts.CreateReceipt(ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED, dcEFT, false, ref e, SYSBANK.BANK_CODE, "EFT");
                if (!s.Trim().Equals(string.Empty))
                    return "EFT Adjustment receipt could not be created" + s;

                if (e.Trim().Equals(string.Empty))
                    return "EFT Adjustment receipt could not be created";

                s = arReceipts.ApplyToInvoice(sJournalNumber, e, "DR", ARTRANS.DATE_RAISED, dcEFT);
            }

            // At this point s always holds the last ApplyToInvoice result, because the all-zero
            // case has already returned. The cash result was checked inside its own branch.
            if (!s.Trim().Equals(string.Empty))
                return s;


            // Only this success path closes the tables and clears the flag. Every earlier return
            // leaves them open with the flag set, so the next call reuses them. Clearing the flag
            // makes the next CashUp build a fresh SqlInterface and reopen everything.
            SYSLOGON.Close();
            SYSBRNCH.Close();
            SYSBANK.Close();
            ARMASTER.Close();
            ARTRANS.Close();
            ARDISSEC.Close();
            ARGLINT.Close();
            ARDEPSIT.Close();
            ARPAYMNT.Close();
            CBHISTRY.Close();
            bCashUpInitialised = false;
            if (sqlInterface.dbConnection.State == ConnectionState.Open)
                sqlInterface.SqlCloseConnection();

            return "OK";
        }

        /// <summary>
        /// Writes one "DD" journal on the sundry debtor held in ARMASTER and adds the amount to the
        /// dissection's month- and year-to-date sales. It then writes a single ARGLINT line that
        /// ties the journal to the dissection's debit and credit accounts. ARMASTER and SYSCONT
        /// must already hold their records. sJournalNumber comes back empty when no number could be
        /// allocated, and then nothing is written.
        /// </summary>
        private void createDRJournal(ref string sJournalNumber, decimal dcAmount, string sDissection)
        {

            // Get next DR journal number

            sJournalNumber = ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            if (sJournalNumber.Trim().Equals(string.Empty)) return;

            // Write journal

            ARTRANS.Clear();
            ARTRANS.TRAN_NO = sJournalNumber;
            // The debtor and the central debtor are both the sundry debtor code.
            ARTRANS.DEBTOR = ARMASTER.CODE;

            // Write a local journal as opposed to a central journal
            ARTRANS.BRANCH = ARMASTER.BRANCH;

            ARTRANS.CENTRAL_DEBTOR = ARMASTER.CODE;

            // Write a local journal as opposed to a central journal
            ARTRANS.CENTRAL_BRANCH = ARMASTER.BRANCH;

            ARTRANS.TYPE = "DD";

            // Describe the adjustment
            ARTRANS.DEL_NAME = sDissection.Trim() + " UNDERS/OVERS ADJUSTMENT";

            ARTRANS.CUST_ORDER = string.Empty;
            // DATE_RAISED is today's date with the time dropped. The GL line below copies it.
            ARTRANS.DATE_RAISED = DateTime.Now.Date;
            ARTRANS.YEAR_RAISED = SYSCONT.DR_FIN_YEAR;
            ARTRANS.PERIOD_RAISED = SYSCONT.DR_PERIOD;
            ARTRANS.STATUS = 5;
            ARTRANS.EXCHANGE_CODE = "LOC";
            ARTRANS.INVOICE_RATE = 1;
            ARTRANS.OPERATOR = sLoggedInUser;

            // All three totals take the same amount, so a negative amount gives a negative
            // journal.
            ARTRANS.NETT = dcAmount;
            ARTRANS.STATE_AMOUNT = dcAmount;
            ARTRANS.GROSS = dcAmount;

            ARTRANS.Save();

            // Update MTD_SALES, YTD_SALES for the dissection used

            // Dissection

            ARDISSEC.Clear();
            ARDISSEC.BRANCH = ARMASTER.BRANCH;
            ARDISSEC.CODE = sDissection;
            // Reread refreshes the dissection before the totals are changed, and Unlock follows
            // the Save. Example: MTD_SALES 100 with an amount of 12.50 becomes 112.50.
            ARDISSEC.Find(ref FOUND, EQ, 1);
            ARDISSEC.Reread();

            ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + dcAmount;
            ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + dcAmount;

            ARDISSEC.Save();
            ARDISSEC.Unlock();

            // Tie up dissection to journal in glint

            ARGLINT.Clear();
            ARGLINT.DEBTOR = ARTRANS.CENTRAL_DEBTOR;
            ARGLINT.BRANCH = ARTRANS.BRANCH;
            // The GL line takes its accounts and branches from the dissection just updated, and
            // its amounts from the journal's NETT, so it matches the journal exactly.
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            ARGLINT.EXCHANGE_RATE = 1;
            ARGLINT.OS_AMOUNT = ARTRANS.NETT;
            ARGLINT.AMOUNT = ARTRANS.NETT;
            ARGLINT.TYPE = "DD";  // Due Difference
            ARGLINT.SOURCE = "POS"; // Point of sale transaction
            ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;


            // Each journal gets exactly one GL line, so LINE_NO is fixed at 1.
            ARGLINT.LINE_NO = 1;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            ARGLINT.DESCRIPTION = "POS UNDERS/OVERS ADJUSTMENT";

            ARGLINT.Save();
        }

        /// <summary>
        /// Returns, as text, the next number that the stored procedure gives out for the document
        /// type. It reuses the shared dbCommandSqlStoredProcedure on the current connection and
        /// clears its parameters each time, so values from earlier calls do not carry over.
        /// </summary>
        private string ExecuteSqlETSysnumsNextNumber(string strDocumentType)
        {
            // Purpose:	Execute the SQL stored procedure that hands out the next document number
            // Returns:	The next number, or an empty string

            string strRetValue = string.Empty;

            // Name of the Nexus stored procedure
            string strStoredProcedure = "ETSysnumsNextNumber";

            // On any failure the error text is logged and an empty string is returned in place of
            // the number.
            try
            {
                // Link reader with sql command and stored procedure

                dbCommandSqlStoredProcedure.Connection = sqlInterface.dbConnection;
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = strStoredProcedure;
                dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                dbCommandSqlStoredProcedure.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;
                // Convert.ToString turns a null or DBNull scalar into an empty string, so a call
                // that returns no value also yields the "no number" result.
                dbCommandSqlStoredProcedure.Prepare();

                // Execute Stored procedure
                strRetValue = Convert.ToString(dbCommandSqlStoredProcedure.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // The exception text goes only to the log. Callers see just the empty string.
                invoice.dataClass.logTrace.WriteCritical("Error in ExecuteSqlETSysnumsNextNumber" + ex.ToString());
                strRetValue = string.Empty;
            }

            return strRetValue;
        }

        /// <summary>
        /// Fills the ref outputs from the debtor's armaster row and checks the age of the oldest
        /// unpaid invoice against the debtor's terms. Returns "OK" or error text. If the login
        /// check, initialisation, the query or the debtor lookup fails, no output is set.
        /// </summary>
        public string CreditStatus(string sDebtor, ref bool bOnHold, ref decimal dcCreditLimit, ref decimal dcCurrentBalance, ref decimal dcUnprinted, ref int iAccountType, ref int iTerms, ref bool bOverTerms)
        {
            // Check to see if a user is signed in
            if (sLoggedInUser.Trim().Equals(string.Empty))
                return "User not logged in";

            string s = "OK";

            // Initialze if required

            if (!bCreditStatusInitialised)
            {
                s = ZALROTIXCreditStatus_Initialise(ref sqlInterface);
                if (!s.Equals("OK")) return s;
            }
            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCreditStatus.Invoice - LogPoint: 50000");

            // ZALROTIXCreditStatus_Initialise closes the connection before it returns. This reopen
            // is what the first call relies on, and later calls rely on it after the close at the
            // end.
            if (sqlInterface.dbConnection.State == ConnectionState.Closed)
                sqlInterface.SQLOpenConnection();

            // 1. Get Credit Limit, on hold, balance details from armaster

            StringBuilder stbSQLStatement = new StringBuilder();
            SqlCommand sqlCommandDataAdapter = new SqlCommand();

            stbSQLStatement.Length = 0;
            stbSQLStatement.Append("SELECT * FROM armaster WHERE [CODE] = @Debtor");
            sqlCommandDataAdapter.CommandText = stbSQLStatement.ToString();
            sqlCommandDataAdapter.Parameters.Clear();
            // Only trailing spaces are trimmed from the debtor code; leading spaces are kept.
            sqlCommandDataAdapter.Parameters.AddWithValue("@Debtor", sDebtor.TrimEnd());
            sqlCommandDataAdapter.Connection = sqlInterface.dbConnection;

            System.Data.SqlClient.SqlDataAdapter ReadDebtorStatus = new System.Data.SqlClient.SqlDataAdapter();

            ReadDebtorStatus.SelectCommand = sqlCommandDataAdapter;

            DataTable dtDebtorStatus = new DataTable();

            try
            {
                dtDebtorStatus.BeginLoadData();
                dtDebtorStatus.Rows.Clear();
                ReadDebtorStatus.Fill(dtDebtorStatus);
                dtDebtorStatus.EndLoadData();
            }
            catch (Exception ex)
            {
                invoice.dataClass.logTrace.WriteException(ex);
                invoice.dataClass.logTrace.WriteCritical(ex.Message + ";");
                return ex.Message;
            }

            // If several rows come back, only the first is used.
            if (dtDebtorStatus.Rows.Count < 1) return "Debtor not found";

            // Only an exact "Y" counts as on hold. "y" or any other value reads as not on hold.
            bOnHold = dtDebtorStatus.Rows[0]["HOLD"].ToString().Equals("Y");

            // The balance is the amount due plus the future amount. Example: TOTAL_DUE 1200.50 and
            // FUTURE 300 give 1500.50.
            dcCurrentBalance = Convert.ToDecimal(dtDebtorStatus.Rows[0]["TOTAL_DUE"].ToString()) + Convert.ToDecimal(dtDebtorStatus.Rows[0]["FUTURE"].ToString());

            dcCreditLimit = Convert.ToDecimal(dtDebtorStatus.Rows[0]["CREDIT_LIMIT"].ToString());
            dcUnprinted = Convert.ToDecimal(dtDebtorStatus.Rows[0]["UNPRINTED_INV"].ToString());

            // AGEING_PERIOD feeds iAccountType.
            iAccountType = Convert.ToInt32(dtDebtorStatus.Rows[0]["AGEING_PERIOD"].ToString());
            iTerms = Convert.ToInt32(dtDebtorStatus.Rows[0]["TERMS"].ToString());

            // 2. Find out when the last unpaid invoice was - should be the oldest invoice

            stbSQLStatement.Length = 0;
            // Ascending order with TOP 1 picks the earliest DI row whose NETT is above
            // AMOUNT_PAID, which is the oldest invoice still wholly or partly unpaid.
            stbSQLStatement.Append("SELECT TOP 1 DATE_RAISED FROM artrans ");
            stbSQLStatement.Append("WHERE  DEBTOR = @Debtor  AND [TYPE] = 'DI' AND NETT > AMOUNT_PAID ");
            stbSQLStatement.Append("ORDER BY DATE_RAISED");

            // The same SqlCommand is reused, so its parameters are cleared and @Debtor is added
            // again.
            sqlCommandDataAdapter.CommandText = stbSQLStatement.ToString();
            sqlCommandDataAdapter.CommandType = CommandType.Text;
            sqlCommandDataAdapter.Connection = sqlInterface.dbConnection;
            sqlCommandDataAdapter.Parameters.Clear();
            sqlCommandDataAdapter.Parameters.AddWithValue("@Debtor", sDebtor.TrimEnd());

            DateTime dtEarliest = DateTime.Today.Date;

            try
            {
                // date is stored as yyyy-mm-dd 00:00:00.000
                dtEarliest = (DateTime)sqlCommandDataAdapter.ExecuteScalar();
            }
            catch (Exception)
            {
                // With no unpaid invoice, ExecuteScalar returns null and the cast throws. Today is
                // used in its place, which gives zero overdue days; any other failure falls back
                // the same way.
                dtEarliest = DateTime.Today.Date;
            }

            int iOverdueDays = (DateTime.Today.Date - dtEarliest).Days;
            // The test is strictly greater than. With terms of 30, an invoice 30 days old is
            // within terms and one 31 days old is over.
            bOverTerms = iOverdueDays > iTerms;

            if (sqlInterface.dbConnection.State == ConnectionState.Open)
                sqlInterface.SqlCloseConnection();

            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCreditStatus.Invoice - LogPoint: 59999");

            return "OK";
        }

        /// <summary>
        /// Assigns a new instance to the sqlInterface parameter. CreditStatus passes its field by
        /// ref, so the field itself is replaced. The method opens the connection, shares it with
        /// invoice.dataClass, checks it, sets bCreditStatusInitialised and then closes it again. A
        /// failure returns text and leaves the flag false.
        /// </summary>
        public string ZALROTIXCreditStatus_Initialise(ref SqlInterface sqlInterface)
        {


            // Create a sqlInterface explicitly instead of relying on the Nexus Tables
            // Open the sql connection

            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";

            try
            {
                sqlInterface.SQLOpenConnection();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreditStatus_Initialise - LogPoint: 50000");

            // still have to inherit this instance

            invoice.dataClass.sqlInterface = sqlInterface;

            // Check to restore and rebuild any broken connections

            if (!SQLConnectionOK()) return "No SQL connection";

            // At this point all databases are initialized.

            bCreditStatusInitialised = true;

            invoice.dataClass.logTrace.WriteInformation("ValraTo.invoice.ZALROTIXCreditStatus_Initialise - LogPoint: 59999");

            // The connection is left closed, so CreditStatus must reopen it before querying.
            if (sqlInterface.dbConnection.State == ConnectionState.Open) sqlInterface.SqlCloseConnection();

            return "OK";
        }

        /// <summary>
        /// Starts the same way as the credit-status set-up but keeps the connection open. It builds
        /// the table objects on the new interface, opens them, loads SYSCONT and creates arReceipts
        /// from the same connection string. bCashUpInitialised is set only after all of this
        /// succeeds, so any failure return lets the next CashUp retry.
        /// </summary>
        public string ZALROTIXCashUp_Initialise(ref SqlInterface sqlInterface)
        {

            // Create a sqlInterface explicitly instead of relying on the Nexus Tables
            // Open the sql connection

            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";

            try
            {
                sqlInterface.SQLOpenConnection();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCaschup_Initialise - LogPoint: 50000");

            // still have to inherit this instance

            invoice.dataClass.sqlInterface = sqlInterface;

            // Check to restore and rebuild any broken connections

            if (!SQLConnectionOK()) return "No SQL connection";

            // At this point all databases are initialized.

            invoice.dataClass.logTrace.WriteInformation("ValraTo.invoice.ZALROTIXCashup_Initialise - LogPoint: 59999");

            // Every table object is built on the one sqlInterface just created.
            SYSCONT = new Syscont(ref sqlInterface);
            SYSBRNCH = new Sysbrnch(ref sqlInterface);
            SYSLOGON = new Syslogon(ref sqlInterface);
            SYSBANK = new Sysbank(ref sqlInterface);
            ARMASTER = new Armaster(ref sqlInterface);
            ARTRANS = new Artrans(ref sqlInterface);
            ARDISSEC = new Ardissec(ref sqlInterface);
            ARGLINT = new Arglint(ref sqlInterface);
            ARDEPSIT = new Ardepsit(ref sqlInterface);
            ARPAYMNT = new Arpaymnt(ref sqlInterface);
            CBHISTRY = new Cbhistry(ref sqlInterface);

            try
            {
                SYSCONT.Open();
                SYSBRNCH.Open();
                SYSLOGON.Open();
                SYSBANK.Open();
                ARMASTER.Open();
                ARTRANS.Open();
                ARDISSEC.Open();
                ARGLINT.Open();
                ARDEPSIT.Open();
                ARPAYMNT.Open();
                CBHISTRY.Open();

            }
            catch (Exception ex)
            {
                // The error is added to dtErrors under INVCSH101 and logged before returning.
                // Table objects already created stay assigned.
                AddError(ref dtErrors, "INVCSH101", "System error",
                                "Cannot open Nexus Tables:" + ex.Message, "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCashUp_Initialise: Cannot open Nexus Tables:" + ex.Message);
                return "ZALROTIXCashUp_Initialise: Cannot open Nexus Tables: " + ex.Message;
            }

            // A table number below 1 is treated as not opened, even when Open threw nothing.
            if ((ARMASTER.TableNumber() < 1) || (ARDISSEC.TableNumber() < 1)
               || (ARTRANS.TableNumber() < 1) || (ARGLINT.TableNumber() < 1)
               || (ARDEPSIT.TableNumber() < 1) || (CBHISTRY.TableNumber() < 1)
               || (SYSBANK.TableNumber() < 1) || (SYSCONT.TableNumber() < 1)
               || (SYSLOGON.TableNumber() < 1) || (SYSBRNCH.TableNumber() < 1))
            {
                AddError(ref dtErrors, "INVCSH101", "System error", "Cannot open Nexus Tables", "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCashUp_Initialise: Cannot open Nexus Tables");
                return "ZALROTIXCashUp_Initialise: Cannot open Nexus Tables";
            }

            SYSCONT.Clear();
            // With the key cleared, the GE search loads the SYSCONT record whose DR_FIN_YEAR and
            // DR_PERIOD createDRJournal reads.
            SYSCONT.Find(ref FOUND, GE, 0);

            // Instantiate ARReceipts with the current connection string for withing Nexus

            arReceipts = new ETARReceiptsX64.ARReceiptsX64(sqlInterface.sSqlConnectionString, 0);

            bCashUpInitialised = true;

            return "OK";
        }

        /// <summary>
        /// Builds its own connection and SYSLOGON and SYSBANK objects on every call and finds the
        /// user's default bank. It then passes the receipt to a new arReceipts along with that bank
        /// code and returns arReceipts' result unchanged.
        /// </summary>
        public string CreateReceipt(string sDebtor, string sReference, DateTime dtTmeReceiptDate, string sOrderNumber, string sInvoiceNumber, decimal dcAmount, bool bApplyToOldest, string sCreditCard)
        {
            // create a Sqlinterface

            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreateReceipt - LogPoint: 50000");

            // The old connection is closed and bCashUpInitialised is cleared because sqlInterface,
            // SYSLOGON, SYSBANK and arReceipts are replaced below. The next CashUp must therefore
            // rebuild its tables on a fresh interface.
            if (sqlInterface != null && sqlInterface.dbConnection != null && sqlInterface.dbConnection.State == ConnectionState.Open)
                sqlInterface.SqlCloseConnection();
            bCashUpInitialised = false;
            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";

            try
            {
                sqlInterface.SQLOpenConnection();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            // Check to see if a user is signed in
            if (sLoggedInUser.Trim().Equals(string.Empty))
                return "User not logged in";

            // Get logged on bank

            SYSLOGON = new Syslogon(ref sqlInterface);
            SYSBANK = new Sysbank(ref sqlInterface);

            try
            {
                SYSLOGON.Open();
                SYSBANK.Open();
            }
            catch (Exception ex)
            {
                AddError(ref dtErrors, "INVREC100", "System error",
                                "Cannot open Nexus Tables:" + ex.Message, "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCreateReceipt: Cannot open Nexus Tables:" + ex.Message);
                return "ZALROTIXCreateReceipt: Cannot open Nexus Tables: " + ex.Message;
            }

            if ((SYSBANK.TableNumber() < 1) || (SYSLOGON.TableNumber() < 1))
            {
                AddError(ref dtErrors, "INVREC101", "System error", "Cannot open Nexus Tables", "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCreateReceipt: Cannot open Nexus Tables");
                return "ZALROTIXCreateReceipt: Cannot open Nexus Tables";
            }

            // This is the same user-to-bank lookup as in CashUp. Here a missing bank closes both
            // tables before returning.
            SYSLOGON.Clear();
            SYSLOGON.LOGNAME = sLoggedInUser;
            SYSLOGON.Find(ref FOUND, EQ, 1);
            if (!FOUND) return "Nexus user not found: " + sLoggedInUser;

            SYSBANK.Clear();
            SYSBANK.BANK_CODE = SYSLOGON.DEFAULT_BANK; // Nexus operator (user) field name
            SYSBANK.Find(ref FOUND, EQ, 1);
            if (!FOUND)
            {
                SYSLOGON.Close();
                SYSBANK.Close();
                return "Nexus bank not found: " + SYSLOGON.DEFAULT_BANK;
            }

            // still have to inherit this instance

            arReceipts = new ETARReceiptsX64.ARReceiptsX64(sqlInterface.sSqlConnectionString, 0);

            // sReturn is a class field. Its text comes straight from arReceipts, so success and
            // failure follow that component's convention rather than this class's "OK".
            sReturn = arReceipts.CreateReceipt(sLoggedInUser, sDebtor, sReference, dtTmeReceiptDate, sOrderNumber, sInvoiceNumber, dcAmount, bApplyToOldest, sCreditCard, SYSBANK.BANK_CODE);

            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreateReceipt - LogPoint: 59999");

            // Only the two tables are closed here. The connection opened above stays as
            // sqlInterface.
            SYSLOGON.Close();
            SYSBANK.Close();

            return sReturn;
        }
    }
}
