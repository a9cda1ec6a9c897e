/*
 * Writes one imported invoice or credit note into the receivables and stock tables, and afterwards
 * releases every table handle used. writeInvoice first settles the posting date and period through
 * the calendar module and creates delay EOP records for the AR and SA modules. It then builds the
 * header with CreateArtrans, writes each DETAIL row as a line, deactivates the header and adjusts
 * the debtor's unprinted total. Failures go through AddError, and a calendar failure returns
 * before any header or line is written. closeImportTables closes the tables and both database
 * connections, so it belongs after all writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Brarara;

using MireFen;
using BridaRex;
using SYCLDMOD;

namespace FennoRel
{
    public partial class Invoice
    {
        /// <summary>
        /// Closes all the tables that were used during import.
        /// </summary>

        private void closeImportTables()
        {
            // Log points 50000 and 59999 mark entry to and exit from each method in the trace log.
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.closeImportTables - LogPoint: 50000");

            // Each handle is closed in turn; the order among the tables has no dependency shown
            // here.
            APCHEQUE.Close();
            ARMASTER.Close();
            ARDISSEC.Close();
            ARSALES.Close();
            ARDELIV.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARHISHEA.Close();
            ARRECODE.Close();
            ARRESCOD.Close();
            ARCRDMAS.Close();
            ARPAYMNT.Close();
            SAMASTER.Close();
            SAWHOUSE.Close();
            SACUSSTK.Close();
            SACSTCHG.Close();
            SABATCH.Close();
            SALOCMAS.Close();
            SASTKLOC.Close();
            // SASTKLOCDef is cleared rather than closed, unlike every other table in this list.
            SASTKLOCDef.Clear();
            SAEXTDET.Close();
            SYSBRNCH.Close();
            SYSEXCHN.Close();
            SYSDESC.Close();
            SYSTAGS.Close();
            SYSDTTAX.Close();
            SYSLOGON.Close();
            // The zalrotix handles are separate objects from the same-named handles above, so they
            // need their own Close calls.
            zalrotix.ARMASTER.Close();
            zalrotix.SACUSSTK.Close();
            zalrotix.SYSVARS.Close();

            SYSBANK.Close();

            // Both database connections are closed after all the tables, so no table or price/tax
            // call can be used after this method without reopening them.
            dataClass.sqlInterface.SqlCloseConnection();
            PriceDiscTaxAPI.dbConnection.Close();

            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.closeImportTables - LogPoint: 59999");
        }

        /// <summary>
        /// Add error to the DataTable of errors if an error is thrown.
        /// </summary>
        /// <param name="dtErrors">DataTable containing the error information.</param>
        /// <param name="sErrorCode">Code that describes the error.</param>
        /// <param name="sErrorType">Type of error.</param>
        /// <param name="sErrorMessage">Error Message</param>
        /// <param name="sErrorStatus">Error Status</param>
        public void AddError(ref DataTable dtErrors, string sErrorCode, string sErrorType, string sErrorMessage, string sErrorStatus)
        {
            // Columns are added only when the table has none, so a caller can pass a fresh empty
            // DataTable; a table that already has columns must include these four names or the
            // assignments below throw.
            if (dtErrors.Columns.Count == 0)
            {
                dtErrors.Columns.Add("ErrorCode", typeof(string));
                dtErrors.Columns.Add("ErrorType", typeof(string));
                dtErrors.Columns.Add("ErrorMessage", typeof(string));
                dtErrors.Columns.Add("ErrorStatus", typeof(string));
            }

            DataRow drErrors = dtErrors.NewRow();
            drErrors["ErrorCode"]       = sErrorCode;
            drErrors["ErrorType"]       = sErrorType;
            drErrors["ErrorMessage"]    = sErrorMessage;
            drErrors["ErrorStatus"]     = sErrorStatus;

            // The row is kept in memory first, so it survives even if writing the log file fails.
            dtErrors.Rows.Add(drErrors);

            // Any failure creating the folder or writing the file is swallowed, so a logging
            // problem never stops the import.
            try
            {
                if (!Directory.Exists(LogPath))
                {
                    Directory.CreateDirectory(LogPath);
                }
                // The whole table is written each time, so the file is replaced on every call and
                // holds all errors recorded so far, not just the newest.
                dtErrors.WriteXml(Path.Combine(LogPath, "SA-INVOICE-ERROR.log"));
            }
            catch
            { }
        }

        private void writeInvoice(DataSet dsInvoiceImport, ref DataTable dtErrors)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.writeInvoice - LogPoint: 50000");
            // A blank or whitespace-only logged-in user falls back to WEBIMPORT as the calendar
            // module's user.
            SYCLDMOD.SYCLDMOD sysCalendarModule = sLoggedInUser.Trim().CompareTo(string.Empty) != 0 ? 
                new SYCLDMOD.SYCLDMOD(sLoggedInUser, DATE_RAISED.Date, dataClass.sqlInterface.dbConnection) : 
                new SYCLDMOD.SYCLDMOD("WEBIMPORT", DATE_RAISED.Date, dataClass.sqlInterface.dbConnection);

            sysCalendarModule.CLNDR_INITIALISE("FennoRel", "", sysCalendarModule.GetDrModuleCode(), "");

            int iResult;

            // With calendar periods in use, the date and period must be settled and delay EOP
            // records made for both AR and SA before anything is written; each failure adds an
            // error and returns with no header or lines created.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) || !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                {
                    AddError(ref dtErrors, "INVIMP401", "Client data error", "SYCLDMOD Could not find stored procedures for SA and AR. " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                    return;
                }

                DateTime dtToCheck = DATE_RAISED.Date;

                // For AGE -1, a raised date outside the period dates read for PERIOD_AT_READ and
                // YEAR_AT_READ is replaced by a default date computed inside that range; otherwise
                // the date is used as supplied.
                if (AGE == -1)
                {
                    sysCalendarModule.CLNDR_GET_PERIOD_DATES(true, (decimal)PERIOD_AT_READ, (decimal)YEAR_AT_READ);
                    if (dtToCheck.Date < sysCalendarModule.CLNDR_NP_START_DATE.Value.Date ||
                        dtToCheck.Date > sysCalendarModule.CLNDR_NP_END_DATE.Value.Date)
                    {
                        dtToCheck = sysCalendarModule.CLNDR_CALC_DEFLT_DATE_INT(sysCalendarModule.CLNDR_NP_START_DATE.Value.Date,
                                                                        sysCalendarModule.CLNDR_NP_END_DATE.Value.Date,
                                                                        dtToCheck.Date).Value;
                    }
                }

                // Both modules' delay EOP error counters start from zero before the retry loop.
                sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;

                // The loop leaves only by break, once both needed records exist or SA is in a
                // future period, or by an error return; any other outcome repeats the date/period
                // step.
                while (true)
                {
                    iResult = sysCalendarModule.CLNDR_SET_DR_SA_DATE_PERIOD(true, dtToCheck.Date); // Backdate
                    // A positive result is fatal unless it equals the calendar's date error code,
                    // which is let through.
                    if (iResult > 0 && (iResult != sysCalendarModule.GetCalendarErrorDateCode()))
                    {
                        AddError(ref dtErrors, "INVIMP402", "Client data error", "SYCLDMOD Error setting date & period for AR and SA module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                        return;
                    }

                    if (DEFER_PERIODS > 0 && sysCalendarModule.CLNDR_DR_FUT) // if Deferred Invoice, Deferred Period is not Open
                    {
                        AddError(ref dtErrors, "INVIMP403", "Client data error", "SYCLDMOD AR Period " + sysCalendarModule.CLENDAR_DR_PERIOD.ToString() + " has closed.  Unable to import Deferred Period Invoices.", "E");
                        return;
                    }

                    // A module in a future period has its started year and period stored instead
                    // of getting a delay EOP record.
                    if (sysCalendarModule.CLNDR_DR_FUT)
                        sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());

                    if (sysCalendarModule.CLNDR_SA_FUT)
                        sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());

                    if (!sysCalendarModule.CLNDR_DR_FUT)
                    {
                        int iCheckDelayErrorMsg = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        bool isDelayErrorMsgFatal = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCheckDelayErrorMsg);

                        if (isDelayErrorMsgFatal)
                        {
                            AddError(ref dtErrors, "INVIMP404", "Client data error", "SYCLDMOD Error creating delay EOP record for AR module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                            return;
                        }

                        // If the AR record was not created, the date/period step is redone from
                        // the top of the loop.
                        if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                            continue;
                    }

                    if (!sysCalendarModule.CLNDR_SA_FUT)
                    {
                        int iCheckDelayErrorMsg = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                        bool isDelayErrorMsgFatal = sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iCheckDelayErrorMsg);

                        if (isDelayErrorMsgFatal)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode()); // don't orphan delayed record in the AR table

                            AddError(ref dtErrors, "INVIMP405", "Client data error", "SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS, "E");
                            return;
                        }

                        // Success needs both records; when SA's was not created, the AR one is
                        // deleted below and the loop retries so both are made together.
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                            break;

                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode()); // force to try again: also delete AR EOP row
                    }
                    else
                        break;
                }
            }
            else
            {
                // Without calendar periods, AGE -1 alone marks AR as future, which CreateArtrans
                // turns into header age -1 and the following period.
                if (AGE == -1)
                    sysCalendarModule.CLNDR_DR_FUT = true;
            }

            // A number is drawn only when the import supplied none.
            if (TRAN_NO.Equals(string.Empty))
                TRAN_NO = getNextInvoiceNumber();

            // The header must exist before any line is written against TRAN_NO.
            CreateArtrans(TRAN_NO, ref sysCalendarModule);

            // Invoice Lines
            int iLineCount = 0;
            dcLastLineNumber = 0;
            foreach (System.Data.DataRow drInvoice in dsInvoiceImport.Tables["DETAIL"].Rows)
            {
                iLineCount += 1;
                readXMLDetail(drInvoice, dsInvoiceImport);
                validateLine(drInvoice, iLineCount, false);
                if (SUPPLIED_LINE_NUMBERS.Equals("Y"))
                    dcLastLineNumber = LINE_NUMBER;
                else
                    dcLastLineNumber += 1;

                CreateArdetail(TRAN_NO, dcLastLineNumber);

                // A credit note allocates nothing: its returned stock is booked when it is posted.
                if (bStock && sTranType.Equals("DI"))
                    AllocateStockCL(dtErrors, ref sysCalendarModule);
            }

            // The header is found again by number when the current record is empty or holds a
            // different transaction; otherwise the current record is re-found.
            if (ARTRANS.RECNUM == 0 || (ARTRANS.TRAN_NO.CompareTo(TRAN_NO) != 0))
            {
                ARTRANS.Clear();
                ARTRANS.TRAN_NO = TRAN_NO;
                ARTRANS.Find(ref FOUND, 1, 3);
            }
            else
            {
                ARTRANS.Find(ref FOUND, 1, 0);
            }

            // Only a found header still flagged "Y" is reread, switched to "N", saved and
            // unlocked; the flag stays on while the lines are written.
            if (FOUND == true && ARTRANS.ACTIVE.CompareTo("Y") == 0)
            {
                ARTRANS.Reread();
                ARTRANS.ACTIVE = "N";
                ARTRANS.Save();
                ARTRANS.Unlock();
            }
 
            // Update arMaster with unprinted information
            ARMASTER.Reread();
            // This runs after the header is deactivated so the NETT added reflects all imported
            // lines; a credit note takes it off, as its posting puts it back.
            ARMASTER.UNPRINTED_INV = ARMASTER.UNPRINTED_INV + (sTranType.Equals("DC") ? -ARTRANS.NETT : ARTRANS.NETT);
            ARMASTER.Save();
            ARMASTER.Unlock();

            //Delete all EOP records and reage
            DeleteEopRecordsAndReage(ref sysCalendarModule);

            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.writeInvoice- LogPoint: 59999");
        }

        /// <summary>
        /// dtErrors below is the class member, since this method takes no error table.
        /// </summary>
        internal void CreateArtrans(string sInvoiceNumber, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.CreateArtrans - LogPoint: 50000");

            try
            {
                // The debtor's fields are cleared and reloaded for DEBTOR with trailing blanks
                // trimmed, and the tax header is set up for the sales branch, before the header
                // record is built.
                PriceDiscTaxAPI.ClearArmasterFieldsValue();
                invoice.dataClass.logTrace.WriteVersbose("FennoRel.Invoice.CreateArtrans - LogPoint: 10000");
                PriceDiscTaxAPI.GetArmaster(DEBTOR.TrimEnd());
                invoice.dataClass.logTrace.WriteVersbose("FennoRel.Invoice.CreateArtrans - LogPoint: 10001");
                PriceDiscTaxAPI.InitTaxHeaderData("C", SALES_BRANCH);
                invoice.dataClass.logTrace.WriteVersbose("FennoRel.Invoice.CreateArtrans - LogPoint: 10002");

                // Clearing the record buffer keeps no field of an earlier transaction in the new
                // header.
                ARTRANS.Clear();
                ARTRANS.Reread();

                ARTRANS.TRAN_NO = sInvoiceNumber;
                // Debtor, central and pricing fields come from ARMASTER, so ARMASTER must already
                // be positioned on this debtor; writeInvoice updates that same record afterwards.
                ARTRANS.DEBTOR = ARMASTER.CODE;
                ARTRANS.CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
                ARTRANS.BRANCH = BRANCH;
                ARTRANS.SALES_BRANCH = SALES_BRANCH;
                ARTRANS.CENTRAL_BRANCH = ARMASTER.CENTRAL_BRANCH;
                ARTRANS.TYPE = sTranType;
                ARTRANS.CREATED_IN = "S";
                ARTRANS.DEL_NAME = DEL_NAME;
                ARTRANS.DEL_ADDRESS1 = DEL_ADDRESS1;
                ARTRANS.DEL_ADDRESS2 = DEL_ADDRESS2;
                ARTRANS.DEL_ADDRESS3 = DEL_ADDRESS3;
                ARTRANS.DEL_SUBURB = DEL_SUBURB;
                ARTRANS.DEL_POST_CODE = DEL_POST_CODE;
                ARTRANS.DEL_COUNTRY = DEL_COUNTRY;
                ARTRANS.DEL_INST1 = COMMENT1;
                ARTRANS.DEL_INST2 = COMMENT2;
                // The raised date is the calendar's AR date, not DATE_RAISED, so any default date
                // chosen in writeInvoice is what gets stored.
                ARTRANS.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
                ARTRANS.CUST_ORDER = CUST_ORDER;
                ARTRANS.DEPARTMENT = ARMASTER.DEPARTMENT;
                ARTRANS.TRANS_TYPE = SYSCONT.DR_DIRECT;
                ARTRANS.PRINT_TRANS = SYSCONT.DR_PRINT;
                ARTRANS.SALESMAN = SALESMAN;
                ARTRANS.COMMISSION = ARSALES.COMMISSION;

                ARTRANS.STATUS = 1;
                ARTRANS.PRICE_CODE = ARMASTER.PRICE_CODE;
                ARTRANS.TRADING_TERMS = ARMASTER.TRADING_TERMS;
                ARTRANS.DISC_PERCENT = DISC_PERCENT;
                ARTRANS.OPERATOR = sLoggedInUser;
                ARTRANS.CREATED_BY = sLoggedInUser;
                ARTRANS.SPARE_NUM_1 = SPARE_NUM_1;
                ARTRANS.SPARE_NUM_2 = SPARE_NUM_2;
                ARTRANS.SPARE_NUM_3 = SPARE_NUM_3;
                ARTRANS.SPARE_NUM_4 = SPARE_NUM_4;
                ARTRANS.SPARE_NUM_5 = SPARE_NUM_5;
                ARTRANS.SPARE_NUM_6 = SPARE_NUM_6;
                ARTRANS.SPARE_DATE_1 = SPARE_DATE_1.Date;
                ARTRANS.SPARE_STR = SPARE_STR;
                ARTRANS.WAREHOUSE = WAREHOUSE;
                ARTRANS.DEFER_PERIODS = DEFER_PERIODS;
                ARTRANS.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
                ARTRANS.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;

                // Future AR: age -1 and the period moves one on, wrapping at SYSCONT.PERIODS.
                // Example: with 12 periods, period 5 becomes 6, and period 12 of year Y becomes
                // period 1 of year Y+1.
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
                else
                {
                    ARTRANS.AGE = 0;
                }

                ARTRANS.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE;
                ARTRANS.INVOICE_RATE = EXCHANGE_RATE;
                // The delivery run and drop sequence are looked up for the AR date and read back
                // from sDeliveryRun and iDropSeq.
                getDeliveryRun(sysCalendarModule.CLNDR_DR_DATE.Value);
                ARTRANS.DELIVERY_RUN = sDeliveryRun;
                ARTRANS.DROP_SEQ = iDropSeq;

                // Every total starts at zero; tax exemptions and delivery state are copied from
                // the debtor.
                ARTRANS.GROSS = 0;
                ARTRANS.COST = 0;
                ARTRANS.NETT = 0;
                ARTRANS.DISCOUNT = 0;
                ARTRANS.TAX_AMOUNT1 = 0;
                ARTRANS.TAX_AMOUNT2 = 0;
                ARTRANS.TAX_AMOUNT3 = 0;
                ARTRANS.TAX_AMOUNT4 = 0;
                ARTRANS.TAX_AMOUNT5 = 0;
                ARTRANS.TAX_AMOUNT6 = 0;
                ARTRANS.TAX = 0;
                ARTRANS.FREIGHT = 0;
                ARTRANS.FREIGHT_TAX = 0;
                ARTRANS.STATE_AMOUNT = 0;
                ARTRANS.TAX_EXEMPTION1 = ARMASTER.TAX_EXEMPTION1;
                ARTRANS.TAX_EXEMPTION2 = ARMASTER.TAX_EXEMPTION2;
                ARTRANS.TAX_EXEMPTION3 = ARMASTER.TAX_EXEMPTION3;
                ARTRANS.TAX_EXEMPTION4 = ARMASTER.TAX_EXEMPTION4;
                ARTRANS.TAX_EXEMPTION5 = ARMASTER.TAX_EXEMPTION5;
                ARTRANS.TAX_EXEMPTION6 = ARMASTER.TAX_EXEMPTION6;
                ARTRANS.TAX_DEL_STATE = ARMASTER.TAX_DEL_STATE;
                // ACTIVE "Y" marks the header as in progress; writeInvoice sets it to "N" once the
                // lines are written.
                ARTRANS.EDIT_STATUS = 11;
                ARTRANS.ACTIVE = "Y";

                // Tax header fields are written into the record before Save so they are stored
                // with it.
                PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
                
                ARTRANS.Save();
                ARTRANS.Unlock();

                // The document is registered with the calendar module only when periods are in
                // use, the same case in which writeInvoice made delay EOP records.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), ARTRANS.DEBTOR, ARTRANS.TYPE, ARTRANS.TRAN_NO);
                }
            }

            catch (Exception exUpdateArtrans)
            {
                // The exception is logged, added as INVIMP400 and passed to TranUpdateException;
                // it is not rethrown, so writeInvoice goes on to the lines.
                invoice.dataClass.logTrace.WriteException(exUpdateArtrans);
                AddError(ref dtErrors, "INVIMP400", "Client data error", "getNextCreateArtrans: Ex: " + exUpdateArtrans.Message.ToString(), "E");
                TranUpdateException("FennoRel.WriteInvoice.CreateArtrans: Ex: " + exUpdateArtrans.Message.ToString());
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.WriteInvoice.CreateArtrans - LogPoint: 59999");
        }

    }
}
