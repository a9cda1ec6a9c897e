/*
 * Posts cash-up amounts per tender as debtor journals with matching receipts, and reports a
 * debtor's credit position. CashUp checks the logged-in user, their default bank, a dissection for
 * each non-zero tender and the branch's sundry debtor, then, when calendar periods are in use,
 * sets up delayed end-of-period records before anything is posted. For each non-zero tender it
 * calls createDRJournal, which numbers the journal through ExecuteSqlETSysnumsNextNumber and
 * writes the transaction, the dissection totals and an ARGLINT record; CashUp then creates a
 * receipt and applies it to that journal. The table objects, the SYSCONT record and the receipt
 * helper are shared fields built by ZALROTIXCashUp_Initialise, which runs whenever
 * bCashUpInitialised is false. CreditStatus reads the debtor row and its oldest not fully paid
 * 'DI' transaction, using the connection set up by ZALROTIXCreditStatus_Initialise.
 */
using System;
using System.Text;
using System.Data;
using Brarara;
using FennoRel;
using System.Data.SqlClient;
using ETARReceiptsX64;
using SYCLDMOD;

namespace FennoRel
{
    public partial class Invoice
    {

        /// <summary>
        /// Returns "OK" on success, or a message for the first check or step that failed. Each
        /// tender amount is handled on its own and skipped when zero, so a negative amount is
        /// posted like a positive one.
        /// </summary>
        public string CashUp(decimal dcCash, decimal dcEFT, decimal dcCheque, decimal dcCard, string sCardCode)
        {
            // A blank or all-space user name stops the call before any table or connection is
            // touched.
            if (sLoggedInUser.Trim().Equals(""))
                return "User not logged in";

            string sReturn = "OK";

            // If all four amounts are zero, nothing is posted and the tables are not opened.
            if (dcCash.Equals(0) && dcEFT.Equals(0) && dcCheque.Equals(0) && dcCard.Equals(0))
                return sReturn;

            // Tables and the receipt helper are opened on first use, and again after a completed
            // cash-up has closed them.
            if (!bCashUpInitialised)
            {
                sReturn = ZALROTIXCashUp_Initialise(ref sqlInterface);
                if (!sReturn.Equals("OK"))
                    return sReturn;
            }
       
            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCashUp.Invoice - LogPoint: 50000");  


            // The connection can be closed here even when the tables are already initialised, for
            // example after CreditStatus closes it at its end, so it is reopened before any Find.
            if (sqlInterface.dbConnection.State == ConnectionState.Closed)
                sqlInterface.SQLOpenConnection();

            // The user's logon record supplies DEFAULT_BANK, which picks the bank record whose
            // BRANCH and BANK_CODE build every dissection code below.
            SYSLOGON.Clear();
            SYSLOGON.LOGNAME = sLoggedInUser;
            SYSLOGON.Find(ref FOUND, 1, 1);

            if (!FOUND)
                return "Nexus user not found: " + sLoggedInUser;

            SYSBANK.Clear();
            SYSBANK.BANK_CODE = SYSLOGON.DEFAULT_BANK;
            SYSBANK.Find(ref FOUND, 1, 1);

            if (!FOUND)
                return "Nexus bank not found: " + SYSLOGON.DEFAULT_BANK;

            // Every needed dissection is checked before any posting, so a missing one fails the
            // call before a journal number is taken or any record is written. Each code is a fixed
            // prefix followed by the bank code.
            if (!dcCash.Equals(0))
            {
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UO-" + SYSBANK.BANK_CODE;
                ARDISSEC.Find(ref FOUND, 1, 1);
                if (!FOUND)
                    return "Cashup cash dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            if (!dcEFT.Equals(0))
            {
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UOET" + SYSBANK.BANK_CODE;
                ARDISSEC.Find(ref FOUND, 1, 1);
                if (!FOUND)
                    return "Cashup EFT dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            if (!dcCheque.Equals(0))
            {
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UOCQ" + SYSBANK.BANK_CODE;
                ARDISSEC.Find(ref FOUND, 1, 1);
                if (!FOUND)
                    return "Cashup cheque dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            if (!dcCard.Equals(0))
            {
                ARDISSEC.Clear();
                ARDISSEC.BRANCH = SYSBANK.BRANCH;
                ARDISSEC.CODE = "*UOCD" + SYSBANK.BANK_CODE;
                ARDISSEC.Find(ref FOUND, 1, 1);
                if (!FOUND)
                    return "Cashup card dissection not found: " + ARDISSEC.CODE + " in bank branch: " + SYSBANK.BRANCH;
            }

            // The sundry debtor code is "**S" followed by the branch left in the dissection
            // buffer, which the checks above set from the bank's branch; at least one check has
            // run because an all-zero call returned earlier. This ARMASTER buffer supplies CODE,
            // BRANCH and CENTRAL_DEBTOR to createDRJournal and to each receipt.
            ARMASTER.Clear();
            ARMASTER.CODE = "**S" + ARDISSEC.BRANCH;
            ARMASTER.Find(ref FOUND, 1, 1);

            if (!FOUND)
                return "Sundry Debtor for bank branch not found: " + ARMASTER.CODE;

            // Both numbers are reused for each tender in turn: createDRJournal overwrites the
            // journal number and CreateReceipt fills the receipt number by ref.
            string sReceiptNumber = "";
            string sDRJournalNumber = "";

            #region
            // Create Calendar objects here
            //
            DateTime today = DateTime.Now.Date;
            // The module is built even when calendar periods are not in use, because
            // createDRJournal reads its DR date, year, period and future flag for every journal.
            SYCLDMOD.SYCLDMOD sysCalendarModule = 
                new SYCLDMOD.SYCLDMOD(sLoggedInUser, today.Date, dataClass.sqlInterface.dbConnection);
            
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                // When CB_INSTALL is "Y", both the CB and DR modules need a date, period and delay
                // record; otherwise the else branch below sets up only DR.
                if (SYSCONT.CB_INSTALL.CompareTo("Y") == 0)
                {
                    if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetCbModuleCodeNumber()) ||
                        !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()))
                    {
                        return "SYCLDMOD Stored procedures for CB, AR not found. ";
                    }
                    sysCalendarModule.CLNDR_INITIALISE("FennoRel", "", sysCalendarModule.GetDrModuleCode(), "");
                    // Error counts for the modules being set up are zeroed once, before the retry
                    // loop, so they carry over between passes of the loop.
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetCbModuleCodeNumber()] = 0;
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                    // The loop repeats until the delay records it needs are created, or until a
                    // fatal error returns. Variables are reset at the start of every pass so each
                    // pass starts from a fresh date and period.
                    while (true)
                    {
                        sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                        int iErrorCode = sysCalendarModule.CLNDR_SET_CB_DR_DATE_PERIOD(true, true, today.Date);
                        // A positive code is tolerated only when it equals the calendar's
                        // date-error code; any other positive code ends the cash-up with no delay
                        // record created on this pass.
                        if (iErrorCode > 0)
                        {
                            if (iErrorCode != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set CB, AR date and period. ";
                            }
                        }

                        int iErrCode;
                        bool bFatalError;
                        // A CB period flagged as future only stores the started year and period;
                        // otherwise a CB delay record is created, and if it was not created
                        // without a fatal error, the pass starts again without deleting anything.
                        if (sysCalendarModule.CLNDR_CB_FUT)
                        {
                            sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetCbModuleCodeNumber());
                        }
                        else
                        {
                            iErrCode = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(
                                sysCalendarModule.GetCbModuleCode(), 
                                sysCalendarModule.CLENDAR_CB_PERIOD,
                                sysCalendarModule.CLENDAR_CB_FIN_YEAR);
                            bFatalError = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErrCode);
                            if (bFatalError)
                            {
                                return "Cannot set CB date and period. ";
                            }
                            if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                            {
                                continue;
                            }
                        }
                        // With a DR future period, the loop ends without creating a DR delay
                        // record; the CB record from this pass, if one was made, is kept.
                        if (sysCalendarModule.CLNDR_DR_FUT)
                        {
                            sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                            break; // all done
                        }
                        iErrCode = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(
                            sysCalendarModule.GetDrModuleCode(), 
                            sysCalendarModule.CLENDAR_DR_PERIOD,
                            sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        bFatalError = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErrCode);
                        // A fatal DR error deletes the delay records made so far, including the CB
                        // one from this pass, before returning.
                        if (bFatalError)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            return "Cannot set AR date and period";
                        }
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                        {
                            break; // all done
                        }
                        // A DR record that was not created and not fatal deletes this pass's
                        // records, then the loop retries from a fresh date and period.
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                    }
                }
                else
                {
                    // This DR-only branch follows the same pattern, but sets only the DR module's
                    // date and period through CLNDR_SET_MD_DATE_PERIOD.
                    if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()))
                    {
                        return "SYCLDMOD Stored procedures for AR not found. ";
                    }
                    sysCalendarModule.CLNDR_INITIALISE("FennoRel", "", sysCalendarModule.GetDrModuleCode(), "");
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                    while (true)
                    {
                        sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                        int iErrorCode = 
                            sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(
                                true, sysCalendarModule.GetDrModuleCodeNumber(), true, today.Date);
                        if (iErrorCode > 0)
                        {
                            if (iErrorCode != sysCalendarModule.GetCalendarErrorDateCode())
                            {
                                return "Cannot set AR date and period. ";
                            }
                        }
                        if (sysCalendarModule.CLNDR_DR_FUT)
                        {
                            sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                            break; // all done
                        }
                        int iErrCode = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(
                            sysCalendarModule.GetDrModuleCode(), 
                            sysCalendarModule.CLENDAR_DR_PERIOD,
                            sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        bool bFatalError = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErrCode);
                        if (bFatalError)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            return "Cannot set AR date and period";
                        }
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                        {
                            break; // all done
                        }
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                    }
                }
            }
            #endregion
            
            // From here on, every failure calls DeleteEopRecords before returning. A failure after
            // earlier tenders were posted returns before the table-closing block at the end.
            if (!dcCash.Equals(0))
            {
                createDRJournal(ref sDRJournalNumber, dcCash, "*UO-" + SYSBANK.BANK_CODE.Trim(), ref sysCalendarModule);

                if (sDRJournalNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cash adjustment journal not created";
                }

                // The ARTRANS buffer still holds the journal that createDRJournal just saved, so
                // the receipt takes its operator, transaction number and raised date from that
                // journal. A blank result means success; the new receipt number comes back through
                // sReceiptNumber.
                sReturn = arReceipts.CreateReceipt(
                                                    ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED,
                                                    dcCash, false, ref sReceiptNumber, SYSBANK.BANK_CODE, "CASH");

                if (!sReturn.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cash Adjustment receipt could not be created" + sReturn;
                }

                if (sReceiptNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cash Adjustment receipt could not be created";
                }

                // A non-blank ApplyToInvoice result is treated as an error and ends the cash-up.
                sReturn =
                    arReceipts.ApplyToInvoice(sDRJournalNumber, sReceiptNumber, "DR", ARTRANS.DATE_RAISED, dcCash);

                if (!sReturn.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cash Adjustment receipt could not be applied" + sReturn;
                }
            }

            if (!dcEFT.Equals(0))
            {
                createDRJournal(ref sDRJournalNumber, dcEFT, "*UOET" + SYSBANK.BANK_CODE.Trim(), ref sysCalendarModule);

                if (sDRJournalNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "EFT adjustment journal not created";
                }

                sReturn = arReceipts.CreateReceipt(
                                                    ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED,
                                                    dcEFT, false, ref sReceiptNumber, SYSBANK.BANK_CODE, "EFT");

                if (!sReturn.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "EFT Adjustment receipt could not be created" + sReturn;
                }

                if (sReceiptNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "EFT Adjustment receipt could not be created";
                }

                // The EFT apply result is kept in sReturn but not checked here; a later tender's
                // CreateReceipt overwrites it. Whichever ApplyToInvoice ran last leaves the value
                // that the final check returns, after the tables are closed.
                sReturn = arReceipts.ApplyToInvoice(sDRJournalNumber, sReceiptNumber, "DR", ARTRANS.DATE_RAISED, dcEFT);
            }

            if (!dcCheque.Equals(0))
            {
                createDRJournal(ref sDRJournalNumber, dcCheque, "*UOCQ" + SYSBANK.BANK_CODE.Trim(), ref sysCalendarModule);

                if (sDRJournalNumber.Trim().Equals(""))
                {
                   DeleteEopRecords(ref sysCalendarModule);
                    return "Cheque adjustment journal not created";
                }

                sReturn = arReceipts.CreateReceipt(
                                                    ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED,
                                                    dcCheque, false, ref sReceiptNumber, SYSBANK.BANK_CODE, "CHEQUE");

                if (!sReturn.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cheque Adjustment receipt could not be created" + sReturn;
                }

                if (sReceiptNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Cheque Adjustment receipt could not be created";
                }

                sReturn = arReceipts.ApplyToInvoice(sDRJournalNumber, sReceiptNumber, "DR", ARTRANS.DATE_RAISED, dcCheque);
            }

            if (!dcCard.Equals(0))
            {
                createDRJournal(ref sDRJournalNumber, dcCard, "*UOCD" + SYSBANK.BANK_CODE.Trim(), ref sysCalendarModule);

                if (sDRJournalNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Card adjustment journal not created";
                }

                // The card receipt takes the caller's sCardCode as its last argument, where the
                // other tenders pass a fixed literal.
                sReturn = arReceipts.CreateReceipt(
                                                    ARTRANS.OPERATOR, ARMASTER.CENTRAL_DEBTOR, ARTRANS.TRAN_NO, ARTRANS.DATE_RAISED,
                                                    dcCard, false, ref sReceiptNumber, SYSBANK.BANK_CODE, sCardCode);

                if (!sReturn.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Card Adjustment receipt could not be created" + sReturn;
                }

                if (sReceiptNumber.Trim().Equals(""))
                {
                    DeleteEopRecords(ref sysCalendarModule);
                    return "Card Adjustment receipt could not be created";
                }

                sReturn = arReceipts.ApplyToInvoice(sDRJournalNumber, sReceiptNumber, "DR", ARTRANS.DATE_RAISED, dcCard);
            }

            #region
            // This runs once after all tenders are posted, on the success path only; failure paths
            // above call DeleteEopRecords instead.
            DeleteEopRecordsAndReage(ref sysCalendarModule);
            #endregion

            // Closing every table and clearing the flag makes the next call run
            // ZALROTIXCashUp_Initialise again. After any early return above, the tables stay open
            // and the flag stays set, so the next call reuses them.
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

            // A non-blank sReturn here can only come from the last ApplyToInvoice call; any other
            // failure has already returned.
            if (!sReturn.Trim().Equals(""))
                return sReturn;
            else
                return "OK";

        }

        /// <summary>
        /// Writes one journal for one tender. On return, the ARTRANS, ARDISSEC and ARGLINT buffers
        /// hold the records just written, and CashUp reads ARTRANS fields straight afterwards. A
        /// blank sJournalNumber on return is how a failure is signalled.
        /// </summary>
        private void createDRJournal(ref string sJournalNumber, decimal dcAmount, string sDissection, 
            ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            #region SET FINANCIAL YEAR AND PERIOD
            // The next journal number comes from the number store; on error the number is left
            // blank and nothing is written, so the caller's blank check catches it.
            sJournalNumber = ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            // An error from the number store is detected by its message prefix. The number is
            // blanked before returning so that no ARTRANS, ARDISSEC or ARGLINT record is written
            // for it.
            if (sJournalNumber.StartsWith("Error in ExecuteSqlETSysnumsNextNumber"))
            {
                sJournalNumber = "";
                return;
            }

            ARTRANS.Clear();
            ARTRANS.TRAN_NO = sJournalNumber;
            // The debtor and the central debtor are both the branch's sundry debtor, so the
            // journal is raised against that account only.
            ARTRANS.DEBTOR = ARMASTER.CODE;
            ARTRANS.BRANCH = ARMASTER.BRANCH;
            ARTRANS.CENTRAL_DEBTOR = ARMASTER.CODE;
            ARTRANS.CENTRAL_BRANCH = ARMASTER.BRANCH;
            ARTRANS.TYPE = "DD";
            ARTRANS.DEL_NAME = sDissection.Trim() + " UNDERS/OVERS ADJUSTMENT";
            ARTRANS.CUST_ORDER = "";
            #region CALENDAR
            // The date, year and period come from the calendar module, not from the system clock.
            ARTRANS.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
            ARTRANS.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
            ARTRANS.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
            // A future DR period ages the journal at -1 and moves it to the next period, wrapping
            // the year. Example: with PERIODS 12, period 12 of year 5 becomes period 1 of year 6,
            // while period 7 simply becomes 8.
            if (sysCalendarModule.CLNDR_DR_FUT)
            {
                ARTRANS.AGE = -1;
                ARTRANS.PERIOD_RAISED += 1;
                if (ARTRANS.PERIOD_RAISED > SYSCONT.PERIODS)
                {
                    ARTRANS.PERIOD_RAISED = 1;
                    ARTRANS.YEAR_RAISED += 1;
                }
            }
            #endregion CALENDAR
            ARTRANS.STATUS = 5;
            ARTRANS.EXCHANGE_CODE = "LOC";
            ARTRANS.INVOICE_RATE = 1;
            ARTRANS.OPERATOR = sLoggedInUser;
            // Local currency at rate 1, so the same amount is stored as NETT, STATE_AMOUNT and
            // GROSS.
            ARTRANS.NETT = dcAmount;
            ARTRANS.STATE_AMOUNT = dcAmount;
            ARTRANS.GROSS = dcAmount;
            ARTRANS.Save();
            #region CALENDAR
            // The journal is registered with the calendar module only when calendar periods are in
            // use, matching the setup step in CashUp.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(
                    sysCalendarModule.GetDrModuleCode(), ARTRANS.DEBTOR, ARTRANS.TYPE, ARTRANS.TRAN_NO);  
            }
            #endregion CALENDAR
            #endregion SET FINANCIAL YEAR AND PERIOD
            #region UDPATE DISSECTION
            // The dissection is looked up again by the sundry debtor's branch and the code CashUp
            // built. Reread runs between Find and the totals update, and Unlock follows Save.
            ARDISSEC.Clear();
            ARDISSEC.BRANCH = ARMASTER.BRANCH;
            ARDISSEC.CODE = sDissection;
            ARDISSEC.Find(ref FOUND, 1, 1);
            ARDISSEC.Reread();
            #region CALENDAR
            // The amount goes to FUTURE_SALES when the DR period is future; otherwise it is added
            // to both MTD_SALES and YTD_SALES. Example: MTD 100 and YTD 900 with an amount of 25
            // become 125 and 925.
            if (sysCalendarModule.CLNDR_DR_FUT)
            {
                ARDISSEC.FUTURE_SALES += dcAmount;
            }
            else
            {
                ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + dcAmount;
                ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + dcAmount;
            }
            #endregion CALENDAR
            ARDISSEC.Save();
            ARDISSEC.Unlock();
            #endregion UDPATE DISSECTION
            #region UPDATE GLINTF
            // One ARGLINT record per journal, so LINE_NO is always 1. Debit and credit branches
            // and accounts come from the dissection just saved, and both OS_AMOUNT and AMOUNT
            // carry the journal's NETT.
            ARGLINT.Clear();
            ARGLINT.DEBTOR = ARTRANS.CENTRAL_DEBTOR;
            ARGLINT.BRANCH = ARTRANS.BRANCH;
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            ARGLINT.EXCHANGE_RATE = 1;
            ARGLINT.OS_AMOUNT = ARTRANS.NETT;
            ARGLINT.AMOUNT = ARTRANS.NETT;
            ARGLINT.TYPE = "DD";
            ARGLINT.SOURCE = "POS";
            ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
            ARGLINT.LINE_NO = 1;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            ARGLINT.DESCRIPTION = "POS UNDERS/OVERS ADJUSTMENT";
            #region CALENDAR
            // "T" marks a future-period entry; otherwise the flag is left blank.
            ARGLINT.FUTURE_FLAG = sysCalendarModule.CLNDR_DR_FUT? "T" : "";
            #endregion CALENDAR
            ARGLINT.Save();
            #endregion UPDATE GLINTF
        }

        /// <summary>
        /// Returns the next number for the document type, or a message that starts with "Error in
        /// ExecuteSqlETSysnumsNextNumber" followed by the exception text. A null or DBNull result
        /// becomes an empty string through Convert.ToString, which createDRJournal's caller treats
        /// as a missing journal. The shared stored-procedure command is reconfigured and its
        /// parameters cleared on every call.
        /// </summary>
        private string ExecuteSqlETSysnumsNextNumber(string strDocumentType)
        {
            string ReturnValue = "";
            try
            {
                dbCommandSqlStoredProcedure.Connection = sqlInterface.dbConnection;
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = "ETSysnumsNextNumber";
                dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                dbCommandSqlStoredProcedure.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;
                dbCommandSqlStoredProcedure.Prepare();
                ReturnValue = Convert.ToString(dbCommandSqlStoredProcedure.ExecuteScalar());
            }
            catch (Exception Ex)
            {
                ReturnValue = "Error in ExecuteSqlETSysnumsNextNumber" + Ex.ToString();
            }
            finally
            {
            }
            return ReturnValue;
        }

        /// <summary>
        /// Fills the ref values only after the debtor row is found. On any earlier return, the
        /// caller's values are left unchanged and only the message reports the failure.
        /// </summary>
        public string CreditStatus(string sDebtor, 
            ref bool bOnHold, ref decimal dcCreditLimit,
            ref decimal dcCurrentBalance, ref decimal dcUnprinted, 
            ref int iAccountType, ref int iTerms, 
            ref bool bOverTerms)
        {

            if (sLoggedInUser.Trim().Equals(""))
                return "User not logged in";

            string sReturn = "OK";

            // CreditStatus has its own initialised flag, so it does not depend on the cash-up
            // tables having been opened.
            if (!bCreditStatusInitialised)
            {
                sReturn = ZALROTIXCreditStatus_Initialise(ref sqlInterface);
                if (!sReturn.Equals("OK"))
                    return sReturn;
            }
              
            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCreditStatus.Invoice - LogPoint: 50000");  


            if (sqlInterface.dbConnection.State == ConnectionState.Closed)
                sqlInterface.SQLOpenConnection();
            StringBuilder sqlACommand = new StringBuilder();
            SqlCommand dbCommand = new SqlCommand();
            sqlACommand.Length = 0;
            sqlACommand.Append("SELECT * FROM armaster WHERE [CODE] = @Debtor");
            dbCommand.CommandText = sqlACommand.ToString();
            dbCommand.Parameters.Clear();
            // Trailing spaces are trimmed from the code before it is passed as a parameter to the
            // query.
            dbCommand.Parameters.AddWithValue("@Debtor", sDebtor.TrimEnd());
            dbCommand.Connection = sqlInterface.dbConnection;
            SqlDataAdapter dbSelect = new SqlDataAdapter();
            dbSelect.SelectCommand = dbCommand;
            DataTable dtTable = new DataTable();
            try
            {
                dtTable.BeginLoadData();
                dtTable.Rows.Clear();
                // A failed fill is logged as both an exception and a critical message, and the
                // bare exception message is returned.
                dbSelect.Fill(dtTable);
                dtTable.EndLoadData();
            }
            catch (Exception Ex)
            {
                invoice.dataClass.logTrace.WriteException(Ex);
                string sMessage = Ex.Message + ";";
                invoice.dataClass.logTrace.WriteCritical(sMessage);  
                return Ex.Message;
            }

            if (dtTable.Rows.Count < 1)
                return "Debtor not found";

            bOnHold = dtTable.Rows[0]["HOLD"].ToString().Equals("Y");
            // The current balance counts future-dated amounts as well. Example: TOTAL_DUE 1200 and
            // FUTURE 300 give 1500.
            dcCurrentBalance = Convert.ToDecimal(dtTable.Rows[0]["TOTAL_DUE"].ToString()) +
                Convert.ToDecimal(dtTable.Rows[0]["FUTURE"].ToString());
            dcCreditLimit = Convert.ToDecimal(dtTable.Rows[0]["CREDIT_LIMIT"].ToString());
            dcUnprinted =  Convert.ToDecimal(dtTable.Rows[0]["UNPRINTED_INV"].ToString());
            iAccountType = Convert.ToInt32(dtTable.Rows[0]["AGEING_PERIOD"].ToString());
            iTerms = Convert.ToInt32(dtTable.Rows[0]["TERMS"].ToString());

            sqlACommand.Length = 0;
            // The query sorts unpaid or part-paid 'DI' rows by date, oldest first, and takes only
            // the first row.
            sqlACommand.Append("SELECT TOP 1 DATE_RAISED FROM artrans ");
            sqlACommand.Append("WHERE  DEBTOR = @Debtor ");
            sqlACommand.Append(" AND [TYPE] = 'DI' AND NETT > AMOUNT_PAID ");
            sqlACommand.Append("ORDER BY DATE_RAISED");
            dbCommand.CommandText = sqlACommand.ToString();
            dbCommand.CommandType = CommandType.Text;
            dbCommand.Connection = sqlInterface.dbConnection;
            dbCommand.Parameters.Clear();
            dbCommand.Parameters.AddWithValue("@Debtor", sDebtor.TrimEnd());
            DateTime dtOldest = DateTime.Today.Date;
            // When no such row exists, ExecuteScalar returns null and the cast throws, so the
            // catch falls back to today. This gives 0 days, and the debtor is not over terms.
            try
            {
                dtOldest = (DateTime)dbCommand.ExecuteScalar();
            }
            catch(Exception)
            {
                dtOldest = DateTime.Today.Date;
            }

            int iStatementDays = (DateTime.Today.Date - dtOldest).Days;

            // Example: the oldest open item raised 45 days ago with TERMS 30 gives 45 > 30, so the
            // debtor is over terms; exactly 30 days is not.
            bOverTerms = (iStatementDays > iTerms);

            // The connection is closed at the end, and the next call reopens it because it checks
            // for a closed state.
            if (sqlInterface.dbConnection.State == ConnectionState.Open)
                sqlInterface.SqlCloseConnection();

            invoice.dataClass.logTrace.WriteInformation("ZALROTIXCreditStatus.Invoice - LogPoint: 59999"); 

            return "OK";

        }



        #region Initialise Functions

        /// <summary>
        /// Builds a new SqlInterface and writes it back through the ref parameter, replacing
        /// whatever the caller held. An open failure returns the exception message and leaves
        /// bCreditStatusInitialised false.
        /// </summary>
        public string ZALROTIXCreditStatus_Initialise(ref SqlInterface sqlInterface)
        {

            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";
            try
            {
                sqlInterface.SQLOpenConnection();
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }
         

        invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCreditStatus_Initialise - LogPoint: 50000");

            // The new interface is also published on the data class before the connection check,
            // so it is shared even when that check fails.
            invoice.dataClass.sqlInterface = sqlInterface;

            if (!SQLConnectionOK())
                return "No SQL connection";

            // The flag is set only after SQLConnectionOK passes. After that the connection is
            // closed, and CreditStatus reopens it when needed.
            bCreditStatusInitialised = true;



            invoice.dataClass.logTrace.WriteInformation("ValraTo.invoice.ZALROTIXCreditStatus_Initialise - LogPoint: 59999");

            if (sqlInterface.dbConnection.State == ConnectionState.Open)
                sqlInterface.SqlCloseConnection();

            return "OK";

        }

        /// <summary>
        /// Opens the connection and all tables used by the cash-up, and builds the receipt helper.
        /// bCashUpInitialised is set only once all tables have opened and the receipt helper is
        /// built.
        /// </summary>
        public string ZALROTIXCashUp_Initialise(ref SqlInterface sqlInterface)
        {
            // Same connection setup as the credit-status path, but the connection is left open for
            // the table work that follows.
            sqlInterface = new SqlInterface();
            sqlInterface.sSqlPFXINIPath = ".";
            try
            {
                sqlInterface.SQLOpenConnection();

                dataClass.sqlInterface = sqlInterface;
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }

            invoice.dataClass.logTrace.WriteInformation("ValraTo.Invoice.ZALROTIXCaschup_Initialise - LogPoint: 50000");

            invoice.dataClass.sqlInterface = sqlInterface;

            if (!SQLConnectionOK())
                return "No SQL connection";

            invoice.dataClass.logTrace.WriteInformation("ValraTo.invoice.ZALROTIXCashup_Initialise - LogPoint: 59999");

            // Every table object is built on the same sqlInterface, so they all use this one
            // connection.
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

            
            // All tables open inside one try block, so the first failure skips the rest. The error
            // is added to dtErrors and logged, and the flag stays false.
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
            catch (Exception Ex)
            {
                this.AddError(ref this.dtErrors, "INVCSH101", "System error", "Cannot open Nexus Tables:" + Ex.Message, "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCashUp_Initialise: Cannot open Nexus Tables:" + Ex.Message);
               return "ZALROTIXCashUp_Initialise: Cannot open Nexus Tables: " + Ex.Message;
            }
            // A table whose TableNumber is below 1 is treated as not opened, even when Open threw
            // nothing.
            if (ARMASTER.TableNumber() < 1 || ARDISSEC.TableNumber() < 1
                || ARTRANS.TableNumber() < 1 || ARGLINT.TableNumber() < 1
                || ARDEPSIT.TableNumber() < 1 || CBHISTRY.TableNumber() < 1
                 || SYSBANK.TableNumber() < 1 || SYSCONT.TableNumber() < 1
                || SYSLOGON.TableNumber() < 1 || SYSBRNCH.TableNumber() < 1)
            {
                this.AddError(ref this.dtErrors, "INVCSH101", "System error", "Cannot open Nexus Tables", "I");
                invoice.dataClass.logTrace.WriteCritical("ZALROTIXCashUp_Initialise: Cannot open Nexus Tables");
                return "ZALROTIXCashUp_Initialise: Cannot open Nexus Tables";
            }

            #region CHECK CALENDAR CONTROL CODE SET UP
            // Positions SYSCONT on the control record. CashUp later reads CB_INSTALL and
            // createDRJournal reads PERIODS from this buffer without another Find; the FOUND
            // result is not checked here.
            SYSCONT.Clear();
            SYSCONT.Find(ref FOUND, 6, 0);
            #endregion CHECK CALENDAR CONTROL CODE SET UP

            // The receipt helper is built from the connection string rather than from the open
            // connection object.
            arReceipts = new ARReceiptsX64(sqlInterface.sSqlConnectionString, 0);

            // The flag is set last, so a failure at any earlier step leaves it false and the next
            // CashUp call runs initialisation again.
            bCashUpInitialised = true;
 
            return "OK";

        }

        #endregion Initialise Functions

    }
}
