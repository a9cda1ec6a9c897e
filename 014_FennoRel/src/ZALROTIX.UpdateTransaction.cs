/*
 * Posts one stock invoice or credit from the receivables tables into the sales, stock,
 * ledger-interface and history tables, then marks it updated and hands the refreshed header and
 * lines back through the caller's DataSet. UpdateTransaction opens and checks every table,
 * validates the header, and flags the transaction active so a second call stops early. It then
 * walks the detail lines in key order; for each line it finds or creates the summary records,
 * gathers stock cost summaries, and calls the per-line update methods, and after that it adds to
 * the SAHISBUD history. Header totals, discount, tax and history are written after the loop, and
 * the header is set to STATUS 5 and inactive. Every failure returns a message string, and "OK"
 * means the whole pass finished.
 */
namespace FennoRel
{
    using MireFen;
    using AlroRia;
    using BridaRex;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;

    public partial class ZALROTIX
    {
        /// <summary>
        /// Returns "OK" on success and otherwise a message naming the first check that failed.
        /// dsReturn must hold tables named ARTRANS, ARDETAIL and Errors, because their references
        /// are taken at the start and the first two are refilled at the end. Nearly all working
        /// state sits in instance fields (table cursors, flags, totals, cached SQL), so calls on
        /// one instance must not overlap.
        /// </summary>
        public string UpdateTransaction(string sTransactionNumber, ref System.Data.DataSet dsReturn)
        {
            // sTransactionNumber is trimmed here before any check, so a null transaction number
            // throws at this first log line instead of returning a message.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction - TRAN NO: " + sTransactionNumber.TrimEnd(null) + " - LogPoint: 50000");

            //Creates Calendar module
            if (sysCalendarModule == null)
            {
                // The calendar module is built once per ZALROTIX instance and reused on later calls,
                // so it keeps the operator, date and connection it was first created with.
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(this.READ_OPERATOR, System.DateTime.Now.Date, dataClass.sqlInterface.dbConnection);
                // Initialisation and the stored-procedure check run only on the call that creates
                // the module. An instance whose first call returned early here keeps the module
                // anyway, so later calls skip this check.
                sysCalendarModule.CLNDR_INITIALISE("MidaLix", "", sysCalendarModule.GetSaModuleCode(), "");
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // Both the DR and the SA module procedures must exist when calendar periods
                    // are in use, because the calendar block after the header checks sets periods
                    // for both module numbers.
                    if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()) ||
                        !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                    {
                        return "SYCLDMOD Could not find stored procedures for SA and/or AR";
                    }

                }
            }

            // TablesOpened stays false until every open and every TableNumber check below has
            // passed, so a return from any of those checks leaves it false.
            TablesOpened = false;
            // These are references to the caller's DataTables, not copies, so the Clear and refill
            // at the end of the method change the rows the caller sees in dsReturn.
            dtArtrans = dsReturn.Tables["ARTRANS"];
            dtArdetail = dsReturn.Tables["ARDETAIL"];
            dtErrors = dsReturn.Tables["Errors"];

            try
            {
                // Any exception from the opens returns the message straight away. Tables opened
                // before the failure are left as they are.
                SYSDEFLT.Open();
                SYSDESC.Open();
                SYSLOGON.Open();
                SYSEXCHN.Open();
                SOHEADER.Open();
                SODETAIL.Open();
                SOBAKORD.Open();
                SAMASTER.Open();
                SAEXTDET.Open();
                SABATCH.Open();
                SASTKLOC.Open();
                SADEPEND.Open();
                SACSTCHG.Open();
                // The SM and CM tables are opened only when the matching SYSCONT install flags are
                // set. They are checked later under the same conditions, so a site without SM
                // never fails on them.
                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)      // SM and CM both installed
                {
                    SMCURENT.Open();
                    SMHISTRY.Open();
                }
                if (SYSCONT_SM_INSTALL)      // SM installed
                {
                    SMWKSHIS.Open();
                    SMCUSPRO.Open();
                }
                ARMASTER.Open();
                ARDISSEC.Open();
                ARTRANS.Open();
                ARDETAIL.Open();
                ARGLINT.Open();
                ARPAYMNT.Open();
                ARHISHEA.Open();
                ARHISDET.Open();
                ARDEBSTK.Open();
                ARSALES.Open();
                SABATEXT.Open();
                SAPRDGRP.Open();
                SATRANS.Open();
                SYSDTTAX.Open();
                SYSTAXT.Open();
                SAHISBUD.Open();

            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                return "Cannot open Nexus Tables - " + exc.Message.ToString();
            }

            // Open can succeed and still leave a table unusable, so each table opened above
            // without a condition must also report a TableNumber of 1 or more. The SM and CM
            // tables are checked separately below under their install flags.
            if (SYSDEFLT.TableNumber() < 1 ||
               SYSDESC.TableNumber() < 1 ||
               SYSLOGON.TableNumber() < 1 ||
               SYSEXCHN.TableNumber() < 1 ||
               SOHEADER.TableNumber() < 1 ||
               SODETAIL.TableNumber() < 1 ||
               SOBAKORD.TableNumber() < 1 ||
               SAMASTER.TableNumber() < 1 ||
               SAEXTDET.TableNumber() < 1 ||
               SABATCH.TableNumber() < 1 ||
               SASTKLOC.TableNumber() < 1 ||
               SADEPEND.TableNumber() < 1 ||
               SACSTCHG.TableNumber() < 1 ||
               ARMASTER.TableNumber() < 1 ||
               ARDISSEC.TableNumber() < 1 ||
               ARTRANS.TableNumber() < 1 ||
               ARDETAIL.TableNumber() < 1 ||
               ARGLINT.TableNumber() < 1 ||
               ARPAYMNT.TableNumber() < 1 ||
               ARHISHEA.TableNumber() < 1 ||
               ARHISDET.TableNumber() < 1 ||
               ARDEBSTK.TableNumber() < 1 ||
               ARSALES.TableNumber() < 1 ||
               SABATEXT.TableNumber() < 1 ||
               SAPRDGRP.TableNumber() < 1 ||
               SATRANS.TableNumber() < 1 ||
               SYSDTTAX.TableNumber() < 1 ||
               SYSTAXT.TableNumber() < 1

               )
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables");
                return "Cannot open Nexus Tables";
            }

            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)      // SM and CM both installed
            {
                if (SMCURENT.TableNumber() < 1 ||
                    SMHISTRY.TableNumber() < 1)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables (CM)");
                    return "Cannot open Nexus Tables (CM)";
                }
            }

            if (SYSCONT_SM_INSTALL)      // SM installed
            {
                if (SMWKSHIS.TableNumber() < 1 ||
                    SMCUSPRO.TableNumber() < 1)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables (SM)");
                    return "Cannot open Nexus Tables (SM)";
                }
            }

            // Reached only after the base checks and any install-dependent checks pass.
            TablesOpened = true;

            // Column positions are looked up by name once per call, after the open checks, and
            // kept in fields. The lookup is repeated on every call rather than kept between calls.
            sysexchn_SELL_RATE1_Ord = SYSEXCHN.Ordinal("SELL_RATE1");
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

            //Find transaction from supplied parameter
            if (FindArtrans(sTransactionNumber))
            {
                // STATUS 5 is the value this method writes when it finishes, so running the same
                // transaction twice stops here on the second call.
                if (ARTRANS.STATUS >= 5)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Transaction has already been updated");
                    return "Transaction has already been updated";
                }
            }
            else
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Transaction not found");
                return "Transaction not found";
            }

            // This is a substring test on the literal text, so it accepts "DI" and "DC" headers.
            if (!"DI|DC".Contains(ARTRANS.TYPE))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Not a valid transaction type");
                return "Not a valid transaction type";
            }

            // Only headers whose CREATED_IN is "S" or "O" pass this substring test.
            if (!"S|O".Contains(ARTRANS.CREATED_IN))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: This is not a stock Invoice/Credit");
                return "This is not a stock Invoice/Credit";
            }

            // Later on, bInvoice decides the sign (iSign), whether a negative or positive quantity
            // counts as a credit line, and whether SMCUSPRO pricing is updated.
            bInvoice = (ARTRANS.TYPE.Equals("DI") ? true : false);

            // ACTIVE is set to 'Y' below and back to 'N' only at the very end, so a transaction
            // left active by a call still in progress, or by one that returned part way through,
            // is refused here.
            if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: This transaction is active");
                return "This transaction is active";
            }

            // Runs after the header checks but before anything is written, so a transaction
            // already in history causes no changes at all.
            if (this.checkForDuplicate(sTransactionNumber))
            {
                // Duplicate found. Do no reposting.
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Transaction already in history");
                return "Transaction already in history";
            }

            // The transaction must have a detail line with LINE_NO exactly 1. ExecuteScalar
            // returns null when no row matches, so a transaction whose lines start at another
            // number is also reported as having no detail lines.
            object drSql = dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber);
            if (drSql == null)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: No detail lines found");
                return "No detail lines found";
            }

            // This positions ARMASTER on the debtor. The freight factor test inside the line loop
            // reads ARMASTER.FREIGHT_FACTOR and FACTOR_TYPE from this record.
            if (!this.FindArmaster((ARTRANS.DEBTOR.TrimEnd(null))))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Debtor not found");
                return "Debtor not found";
            }


            //Set transaction to active
            try
            {
                // The same SYSVARS Clear, Reread and Unlock steps surround each direct header
                // write in this method. If this write fails, the exception goes to
                // TranUpdateException and the method still carries on into the calendar set-up.
                SYSVARS.Clear();
                SYSVARS.Reread();
                dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [ACTIVE] = 'Y' WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                SYSVARS.Unlock();
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                TranUpdateException("ZALROTIX.UpdateTransaction1: Ex: " + exc.Message.ToString());
            }

            // Set period numbers to raised values if calendar periods are being used.
            // This is to ensure that the txns fall into the correct period/s regardless of the processing date of the txns.
            // This matches the way that the calendar module works with txns processed via the retail system.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                // ARTRANS is found again by its current key, so the raised period, year and AGE
                // used here come from the stored header and not from the cursor's earlier state.
                sysCalendarModule.ReadSyscontValues();

                ARTRANS.Find(ref FOUND, EQ, 0);

                sysCalendarModule.CLENDAR_DR_PERIOD = (int)ARTRANS.PERIOD_RAISED;
                sysCalendarModule.CLENDAR_DR_FIN_YEAR = (int)ARTRANS.YEAR_RAISED;
                // A negative AGE marks a future-period transaction. The DR period is stepped back
                // one here so that the default DR date is worked out from the period before the
                // one raised.
                sysCalendarModule.CLNDR_DR_FUT = ARTRANS.AGE < 0; // is True if transaction goes onto future period

                if (sysCalendarModule.CLNDR_DR_FUT)// if raised in future period step back to current period as base for updating
                {
                    sysCalendarModule.CLNDR_INCREMENT_PERIOD(-1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                }
                
                sysCalendarModule.CLNDR_DR_DATE = sysCalendarModule.CLNDR_GET_PERIOD_DFLT_DATE(sysCalendarModule.CLNDR_DR_FUT, sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR, System.DateTime.Now.Date);
                // Sales analysis takes the same date, year and period as DR before any future
                // adjustment. The SA and DR per-module arrays must agree, as the comment further
                // down says.
                sysCalendarModule.CLNDR_SA_DATE = sysCalendarModule.CLNDR_DR_DATE;

                sysCalendarModule.CLENDAR_SA_FIN_YEAR = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
                sysCalendarModule.CLENDAR_SA_PERIOD = sysCalendarModule.CLENDAR_DR_PERIOD;

                sysCalendarModule.CLNDR_MDL_PERIOD[sysCalendarModule.GetDrModuleCodeNumber()] = sysCalendarModule.CLENDAR_DR_PERIOD;
                sysCalendarModule.CLNDR_MDL_FIN_YEAR[sysCalendarModule.GetDrModuleCodeNumber()] = sysCalendarModule.CLENDAR_DR_FIN_YEAR;

                sysCalendarModule.CLNDR_MDL_PERIOD[sysCalendarModule.GetSaModuleCodeNumber()] = sysCalendarModule.CLENDAR_SA_PERIOD;   // MUST be synced with DR above so that AR from SC doesn't fail
                sysCalendarModule.CLNDR_MDL_FIN_YEAR[sysCalendarModule.GetSaModuleCodeNumber()] = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

                // For a future transaction the SA period, copied from the stepped-back DR period,
                // is stepped forward one again. SA therefore ends up on the raised period while DR
                // stays one behind it. For example, a transaction raised in period 8 uses period 7
                // for DR and period 8 for SA, provided the calendar's increment and decrement do
                // not cross a year in different ways.
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    //Get incremented period number and financial year, and store incremented period number
                    sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_SA_PERIOD, ref sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                }

                // futureStock is true when the SA period comes after the SYSCONT SA period. It
                // then sends the SAHISBUD writes below into their aged-only branches. Without
                // calendar periods it is always false.
                sysCalendarModule.CLNDR_SA_FUT = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR,
                                                                                       (int)sysCalendarModule.syscont.SaPeriod, (int)sysCalendarModule.syscont.SaFinancialYear) > 0; // Update Stock

                futureStock = sysCalendarModule.CLNDR_SA_FUT;
                if (futureStock)
                {
                    //Flag  Store SA started year&period
                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());
                }

            }
            else
            {
                futureStock = false;
            }

            initialiseTransactionVariables();

            bCustomerRebates = this.checkForCustomerRebates();

            // iSign is +1 for an invoice and -1 for a credit. It is set once per transaction for
            // the posting methods that follow.
            if (bInvoice) iSign = 1; else iSign = -1;


            // This repeats the AGE test used for CLNDR_DR_FUT but sets it whether or not calendar
            // periods are in use.
            FUTURE_PERIOD = ARTRANS.AGE < 0; // is True if transaction goes onto future period

            SqlDataReader dataReader = null;

            // Build SQL string for inserting SAEXTDET records

            try
            {
                // sSQLSelect is a shared StringBuilder. Setting Length to 0 empties it so that
                // earlier text is not left in front of this query.
                sSQLSelect.Length = 0;
                sSQLSelect.Append("SELECT name FROM SYS.columns where object_id = OBJECT_ID('saextdet')");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLSelect.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                // The schema query runs with no transaction attached, unlike the header total
                // update later, which runs on dbSqlTran.
                DbCommand.Transaction = null;
                dataReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                this.SAEXTDET_COLUMNS = "";
                if (dataReader.HasRows)
                {
                    // The list is built in the order SQL Server returns the columns. For example,
                    // columns RECNUM, TRAN_NO, ROWVERSION and LINE_NO give
                    // "[RECNUM],[TRAN_NO],[ROWVERSION],[LINE_NO]," before the cleanup below.
                    while (dataReader.Read())
                    {
                        // This appends to SAEXTDET_COLUMNS, which is cleared before the loop, so
                        // each call builds the column list once.
                        this.SAEXTDET_COLUMNS = this.SAEXTDET_COLUMNS + "[" + dataReader.GetString(0) + "],";
                    }
                }
                dataReader.Close();
                dataReader.Dispose();
                // Drop the RECNUM and ROWVERSION columns and the trailing comma
                this.SAEXTDET_COLUMNS = this.SAEXTDET_COLUMNS.ToUpper();
                this.SAEXTDET_COLUMNS = this.SAEXTDET_COLUMNS.Replace("[RECNUM],", "");
                this.SAEXTDET_COLUMNS = this.SAEXTDET_COLUMNS.Replace("[ROWVERSION],", "");
                // If the table returned no columns the string is empty, and Remove(-1) throws. The
                // catch below then reports it as a column-name error and returns.
                this.SAEXTDET_COLUMNS = this.SAEXTDET_COLUMNS.Remove(this.SAEXTDET_COLUMNS.Length - 1);
                this.SAEXTDET_COPY_COLUMNS_BASE = this.SAEXTDET_COLUMNS.Replace("[", "EXTS.[");
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                // The reader is closed here only when the failure came before the normal Close, so
                // a reader left open by an exception does not stay on the shared connection.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return "ZALROTIX.UpdateTransaction2: Error getting SAEXTDET table column names - Ex: " + exc.Message.ToString();
            }


            // A new discount and tax object is created on every call, using the same connection
            // string as dataClass.
            this.PriceDiscTaxAPI = new clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateTransaction - LogPoint: 10000");

            // These ARDEBSTK statement-text fields are emptied at the start of every transaction.
            // SQLUpdateARTRANSTotalCostsSales is handled differently: it is built once and then
            // reused.
            sSQLUpdateARDEBSTKUpdate1 = "";
            sSQLUpdateARDEBSTKUpdate1LD1 = "";
            sSQLUpdateARDEBSTKUpdate1LD2 = "";
            sSQLUpdateARDEBSTKUpdate1LD3 = "";
            sSQLUpdateARDEBSTKUpdate2 = "";
            sSQLUpdateARDEBSTKUpdate2b = "";
            sSQLUpdateARDEBSTKUpdate2LD1 = "";
            sSQLUpdateARDEBSTKUpdate2LD2 = "";
            sSQLUpdateARDEBSTKUpdate2LD3 = "";
            sSQLUpdateARDEBSTKUpdate6 = "";
            sSQLUpdateARDEBSTKUpdate7 = "";
            sSQLUpdateARDEBSTKUpdate7b = "";
            sSQLUpdateARDEBSTKUpdate3 = "";
            sSQLUpdateARDEBSTKUpdate3LD1 = "";
            sSQLUpdateARDEBSTKUpdate3LD2 = "";
            sSQLUpdateARDEBSTKUpdate3LD3 = "";
            sSQLUpdateARDEBSTKUpdate4 = "";
            sSQLUpdateARDEBSTKUpdate4b = "";
            sSQLUpdateARDEBSTKUpdate4LD1 = "";
            sSQLUpdateARDEBSTKUpdate4LD2 = "";
            sSQLUpdateARDEBSTKUpdate4LD3 = "";
            sSQLUpdateARDEBSTKUpdate8 = "";
            sSQLUpdateARDEBSTKUpdate9 = "";
            sSQLUpdateARDEBSTKUpdate9b = "";

            SQLUpdateARMASTERCostsSales = string.Empty;
            SQLUpdateARSALESCostsSales = string.Empty;

            bool s = false;

            // loop through the ARDETAIL lines from the start
            ARDETAIL.Clear();
            ARDETAIL.TRAN_NO = sTransactionNumber;
            ARDETAIL.LINE_NO = 0.00M;
            // The loop ends when Find reports nothing further or the next record belongs to
            // another transaction. Each line has its own try blocks, so one failing line is passed
            // to TranUpdateException and the loop goes on to the next line.
            while (true)
            {
                // increment the ARDETAIL pointers
                ARDETAIL.Find(ref FOUND, GT, 1);
                if (!FOUND)
                {
                    break;

                }
                if (!(ARDETAIL.TRAN_NO.TrimEnd(null).Equals(sTransactionNumber.TrimEnd(null))))
                {
                    break;

                }
                s = false;
                try
                {
                    // The salesman's ARSALES record is found and aged, or created, again for every
                    // line, because the update methods below work on whatever ARSALES record is
                    // current.
                    if (FindArsales(ARTRANS.SALESMAN))
                    {
                        this.CheckAndAgeArsales();
                    }
                    else
                    {
                        this.createArsales();
                    }

                    // A line counts as stock unless it is a comment, freight, other or misc line.
                    // Components (L_TYPE C or E) and voided lines still get product-group and
                    // summary handling below only when they also pass those checks.
                    isStockCode = (!(IsComment(this.ARDETAIL.DISSECTION) || IsFreight(this.ARDETAIL.ITEM) || IsOther(this.ARDETAIL.DISSECTION) || IsMisc(this.ARDETAIL.ITEM)));
                    isComponent = (this.ARDETAIL.L_TYPE.CompareTo("C") == 0 || this.ARDETAIL.L_TYPE.CompareTo("E") == 0);
                    isVoidedLine = (this.ARDETAIL.NR_VOID.CompareTo("Y") == 0);

                    if (isStockCode && !isComponent && !isVoidedLine)
                    {
                        if (FindSamaster(this.ARDETAIL.WAREHOUSE, this.ARDETAIL.ITEM))
                        {
                            this.CheckAndAgeSamaster();
                        }
                        else
                        {
                            // When a stock master has to be created, the "****M" product group
                            // record is also found or created at that point.
                            this.createSamaster();
                            if (FindSaprdgrp("****M"))
                            {
                                this.CheckAndAgeSaprdgrp();
                            }
                            else
                            {
                                this.createSaprdgrp();
                            }
                        }

                        // The freight factor applies only when the debtor's FREIGHT_FACTOR is
                        // above zero. With FACTOR_TYPE "F" it always applies. With "P" it applies
                        // only when the line has a cost, so a "P" debtor with factor 2 and line
                        // cost 0 gets no "***DF" ARDEBSTK record.
                        bool bApplyFreightFactor = false;
                        if (ARMASTER.FREIGHT_FACTOR > 0)
                        {
                            if (ARMASTER.FACTOR_TYPE.CompareTo("F") == 0)
                                bApplyFreightFactor = true;
                            else if (ARMASTER.FACTOR_TYPE.CompareTo("P") == 0 && ARDETAIL.COST != 0)
                                bApplyFreightFactor = true;

                        }

                        if (bApplyFreightFactor)
                        {
                            if (this.FindArdebstk(ARDETAIL.BRANCH, ARDETAIL.DEBTOR, ARTRANS.SALESMAN, "***DF", "", "", "", ""))   // find / create "***DF" record
                            {
                                this.CheckAndAgeArdebstk();
                            }
                            else
                            {
                                this.createArdebstk();
                            }
                        }
                    }

                    // Comments, components and voided lines get no product group and no ARDEBSTK
                    // summary.
                    if (!(IsComment(this.ARDETAIL.DISSECTION) || isComponent || isVoidedLine))
                    {
                        // Stock lines use the master's group. Other lines start at "****M" and are
                        // changed by the tests that follow, which run in order, so item "/O" ends
                        // as "****O" and a freight item ends as "****F".
                        string cProductGroup = "****M";
                        if (isStockCode)
                        {
                            cProductGroup = SAMASTER.PROD_GROUP;
                        }
                        else
                        {
                            if (ARDETAIL.ITEM.TrimEnd(null).Equals("/M")) cProductGroup = "****M";
                            if (IsFreight(ARDETAIL.ITEM)) cProductGroup = "****F";
                            if (ARDETAIL.ITEM.TrimEnd(null).Equals("/O")) cProductGroup = "****O";
                        }

                        if (this.FindSaprdgrp(cProductGroup))
                        {
                            this.CheckAndAgeSaprdgrp();
                        }
                        else
                        {
                            this.createSaprdgrp();
                        }

                        bool bBatchesDone = false;
                        // ARDEBSTK summaries are kept unless DR_UPD_SUMMARY is "N". Stock with
                        // ALLOC_METHOD "P" gets one record per batch, and every other line goes
                        // through the non-batch lookup.
                        if (SYSCONT.DR_UPD_SUMMARY.CompareTo("N") != 0)
                        {
                            bool bByBatch = false;

                            if (isStockCode)
                            {
                                bByBatch = SAMASTER.ALLOC_METHOD.CompareTo("P") == 0;
                                if (bStockLineNoUpdate) bByBatch = false;
                            }

                            if (bByBatch)
                            {
                                bBatchesDone = true;

                                // The SAEXTDET key is set to detail records ("D", "I") for this
                                // transaction line. The walk starts with GE and moves on with GT,
                                // and it stops as soon as any key part no longer matches this
                                // line.
                                SAEXTDET.Clear();
                                SAEXTDET.TYPE = "D";
                                SAEXTDET.TRAN_TYPE = "I";
                                SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                                SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                                bool FOUND = false;
                                SAEXTDET.Find(ref FOUND, GE, 1);
                                while (FOUND)
                                {
                                    if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO)
                                        break;
                                    if (SAEXTDET.TRAN_NO.CompareTo(ARDETAIL.TRAN_NO) != 0)
                                        break;
                                    if (SAEXTDET.TRAN_TYPE.CompareTo("I") != 0)
                                        break;
                                    if (SAEXTDET.TYPE.CompareTo("D") != 0)
                                        break;

                                    if (this.FindArdebstkForStock(true))   // True = by batch
                                    {
                                        this.CheckAndAgeArdebstk();
                                    }
                                    else
                                    {
                                        this.createArdebstk();
                                    }

                                    if (this.FindSabatext(SAEXTDET.WAREHOUSE, SAEXTDET.STOCK_CODE, SAEXTDET.BATCH))
                                    {
                                        this.CheckAndAgeSabatext();
                                    }
                                    else
                                    {
                                        this.createSabatext();
                                    }

                                    SAEXTDET.Find(ref FOUND, GT, 1);
                                }
                            }
                            else
                            {
                                if (this.FindArdebstkForStock(false))   // False = ***L
                                {
                                    this.CheckAndAgeArdebstk();
                                }
                                else
                                {
                                    this.createArdebstk();
                                }
                            }
                        }

                        // This covers batch-tracked stock whose batches were not handled above,
                        // either because summaries are switched off or because the line is marked
                        // not to update quantity. The SABATEXT records are still found or created
                        // for each batch, but no ARDEBSTK records are made.
                        if (isStockCode && !bBatchesDone && SAMASTER.ALLOC_METHOD.CompareTo("P") == 0)  
                        {
                            SAEXTDET.Clear();
                            SAEXTDET.TYPE = "D";
                            SAEXTDET.TRAN_TYPE = "I";
                            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                            bool FOUND = false;
                            SAEXTDET.Find(ref FOUND, GE, 1);
                            while (FOUND)
                            {
                                if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO)
                                    break;
                                if (SAEXTDET.TRAN_NO.CompareTo(ARDETAIL.TRAN_NO) != 0)
                                    break;
                                if (SAEXTDET.TRAN_TYPE.CompareTo("I") != 0)
                                    break;
                                if (SAEXTDET.TYPE.CompareTo("D") != 0)
                                    break;

                                if (this.FindSabatext(SAEXTDET.WAREHOUSE, SAEXTDET.STOCK_CODE, SAEXTDET.BATCH))
                                {
                                    this.CheckAndAgeSabatext();
                                }
                                else
                                {
                                    this.createSabatext();
                                }

                                SAEXTDET.Find(ref FOUND, GT, 1);
                            }
                        }

                    }


                    // BLSum and LSum are cleared for every line, so the cost summaries gathered
                    // below belong only to the current line.
                    this.BLSum.Clear();
                    this.LSum.Clear();

                    // The master is found again because the ARDEBSTK and SABATEXT steps above may
                    // have moved the SAMASTER cursor. Lines that are not stock leave SAMASTER as
                    // it was, and s stays false for them.
                    s = this.IsStockCode(this.ARDETAIL.ITEM);
                    if (s) this.FindSamaster(this.ARDETAIL.WAREHOUSE, this.ARDETAIL.ITEM);

                    // Process a line of detail but ignore all components of a dissection.
                    // Store details when we process the components.

                    if (!(ARDETAIL.DISSECTION.TrimEnd(null).Equals("/C") || ARDETAIL.L_TYPE.TrimEnd(null).Equals("C") ||
                          ARDETAIL.L_TYPE.TrimEnd(null).Equals("E") || ARDETAIL.NR_VOID.TrimEnd(null).Equals("Y")))
                    {
                        if (!ARDETAIL.QUANTITY.Equals(0.00M))
                        {
                            // Other, misc and "/F" items have no stock cost to gather, so only
                            // real stock quantities reach the allocation branches.
                            if (!(ARDETAIL.DISSECTION == "/O" || ARDETAIL.ITEM.StartsWith("/F") || ARDETAIL.DISSECTION == "/M"))
                            {
                                // Lines with a quantity get here. bDoCredit is true for a negative
                                // quantity on an invoice or a positive quantity on a credit.
                                if (ARDETAIL.QUANTITY != 0.00M)
                                {
                                    if (bInvoice)
                                        bDoCredit = ARDETAIL.QUANTITY < 0.00M;
                                    else
                                        bDoCredit = ARDETAIL.QUANTITY > 0.00M;

                                    // Costs are gathered for every credit line and for every "P"
                                    // item. For example, an invoice line with quantity 3 on an "A"
                                    // item gathers nothing here, while the same line as quantity
                                    // -3 counts as a credit and does.
                                    if (bDoCredit || SAMASTER.ALLOC_METHOD.Equals("P"))
                                    {
                                        // An "A" item whose TYPE is "U" also takes this branch.
                                        // Since it is not "P", it gathers the batch and location
                                        // summary only when it is a credit.
                                        if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U")   // CIPO item processing
                                        {
                                            if (SAMASTER.ALLOC_METHOD == "P")
                                            {
                                                GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "I", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10006");
                                            }
                                            else
                                            if (bDoCredit)
                                            {
                                                GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "I", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, true);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10007");
                                            }
                                        }
                                        else
                                        if (SAMASTER.ALLOC_METHOD == "A")   // CIPO item processing
                                        {
                                            if (bDoCredit)
                                            {
                                                // For auto-allocated credit lines, the batch summary
                                                // is added only when SO_COST is "F". The
                                                // location-only summary is gathered in every case.
                                                if (SYSCONT.SO_COST == "F")
                                                {
                                                    GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "I", ARDETAIL.TRAN_NO.TrimEnd(null), ARDETAIL.LINE_NO, SAMASTER.ALLOC_METHOD, true);
                                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10009");
                                                }

                                                GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "I", ARDETAIL.TRAN_NO.TrimEnd(null), ARDETAIL.LINE_NO, true);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10008.00");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Both cursors are re-read before the posting steps below, because the
                    // summary-gathering calls above may have moved them.
                    this.ARTRANS.Reread();
                    this.ARDETAIL.Reread();

                    // The negative stock adjustment amount starts at zero for each line. The
                    // update methods can change it, and it is tested after the history writes.
                    uiCNSAC_C_Adj = 0.00M;
                    this.LSum.Clear();

                    bDoCredit = false;
                    // This line's UPDATE_SA_QTY value decides the batch choice, the ARDEBSTK
                    // by-batch choice and whether SAHISBUD quantities are written for the rest of
                    // the line.
                    this.bStockLineNoUpdate = this.ARDETAIL.UPDATE_SA_QTY.Equals("N");

                    // Freight cost is divided by the invoice rate. For example, cost 50 at rate 2
                    // gives 25.0000. Other lines keep COST as it is. A zero invoice rate on a
                    // freight line throws, and the line's catch handles it.
                    if (IsFreight(ARDETAIL.DISSECTION))
                    {
                        dcRoundedCost = this.DecimalEx.Round(this.ARDETAIL.COST / this.ARTRANS.INVOICE_RATE, 4);
                        dcRoundedCost2 = this.DecimalEx.Round(this.ARDETAIL.COST / this.ARTRANS.INVOICE_RATE);
                    }
                    else
                    {
                        dcRoundedCost = this.DecimalEx.Round(this.ARDETAIL.COST, 4);
                        dcRoundedCost2 = this.DecimalEx.Round(this.ARDETAIL.COST);
                    }


                    if (s)
                    {
                        // s is true but FindSamaster left RECNUM at 0, meaning the stock code has
                        // no master in that warehouse. The whole update stops here, and the
                        // message includes the warehouse when the line has one.
                        if (this.SAMASTER.RECNUM == 0)
                        {
                            TranUpdateException("", false);
                            if (ARDETAIL.WAREHOUSE == "")
                                sReturn = "Stock Code '" + SAMASTER.CODE + "' not found";
                            else
                                sReturn = "Stock Code '" + SAMASTER.CODE.TrimEnd(null) + "' not found in Warehouse '" + SAMASTER.WAREHOUSE + "'";
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }


                    // Update SMCUSPRO for SO pricing
                    if (bUpdateSmcuspro && s && bInvoice)
                    {
                        sReturn = this.updateSmcuspro();
                        if (!sReturn.Equals("OK"))
                        {
                            TranUpdateException("", false);
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }

                    // Calculate any factors or add-ons increasing the cost price
                    if (s)
                    {
                        // Any failure from the freight factor calculation on a stock line stops
                        // the transaction, just as the pricing update above does.
                        sReturn = this.calculateFreightFactor();
                        if (!sReturn.Equals("OK"))
                        {
                            TranUpdateException("", false);
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }

                    // This uses the same exclusion as the cost summary step, so dissection,
                    // journal and sales totals are posted only for lines that are not components,
                    // not "/C" and not voided.
                    if (!(ARDETAIL.DISSECTION.TrimEnd(null).Equals("/C") || ARDETAIL.L_TYPE.TrimEnd(null).Equals("C") ||
                          ARDETAIL.L_TYPE.TrimEnd(null).Equals("E") || ARDETAIL.NR_VOID.TrimEnd(null).Equals("Y")))
                    {
                        // Update line dissection ARDISSEC records
                        updateDissection();

                        // Write journal ARGLINT records
                        updateGLInterface();

                        // Update columns in SA_ANAL_CRE, SA_UPD_QTY
                        this.setSalesUpdateFlags();

                        if (bUpdateSalesMaster)
                        {
                            // update ARMASTER and ARSALES
                            updateArmasterArsalesFromDetail();
                        }

                        // Stock, stock transaction, product group and cost-of-sales postings need
                        // a quantity. A line with quantity zero still gets its sales dissection
                        // and journal.
                        if (!ARDETAIL.QUANTITY.Equals(0.00M))
                        {
                            // overridden by posting code-V5563 In the case of a
                            // mix & match job we need this code to be running whenever
                            // there is a quantity. There may also be a price and/or 
                            // discount change for the MOB sale line.

                            // Update SAMASTER, SATRANS, SMCUSPRO (If SM installed), SMHISTRY (If SM & CM installed), SMCURENT (If CM is installed), SMWKSHIS(If SM installed) and PRDGRP
                            updateStockMaster();
                            updateStockTrans();
                            this.updateProductGroup();

                            // Update dissection ARDISSEC records
                            this.updateCOSDissection();

                            // The cost journal is written only when the cost rounded by DecimalEx
                            // is not zero.
                            if (!dcRoundedCost2.Equals(0.00M))
                                updateGLInterfaceCost();
                        }

                        // update ***L ARDEBSTK record
                        this.bArdebstkForBatches = false;
                        // Only stock-type lines can be summarised by batch, and a line marked not
                        // to update quantity is always summarised as a single location record.
                        if (!(this.IsOther(this.ARDETAIL.DISSECTION) || this.IsFreight(this.ARDETAIL.ITEM) || this.IsMisc(this.ARDETAIL.ITEM)))
                        {
                            this.bArdebstkForBatches = (SAMASTER.ALLOC_METHOD.Equals("P"));
                            if (this.bStockLineNoUpdate) this.bArdebstkForBatches = false;
                        }
                        // For any line with a quantity, exactly one of these two summary paths
                        // runs. The batch path clears the local cost and sales before updating,
                        // while the single path copies the line cost into dcLocLineCost after
                        // updating.
                        if (this.bArdebstkForBatches && !ARDETAIL.QUANTITY.Equals(0.00M))
                        {
                            if (this.bDoWeeklySales)
                            {
                                this.dcLocLineCost = 0.00M;
                                this.dcLocLineSales = 0.00M;
                            }
                            this.updateSalesSummaryArdebstkForBatches();
                            if (this.bDoWeeklySales && (ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC")) this.updateWeeklySalesSummary();
                        }
                        if (!this.bArdebstkForBatches && !ARDETAIL.QUANTITY.Equals(0.00M))
                        {
                            this.updateSalesSummary();
                            if (this.bDoWeeklySales) this.dcLocLineCost = this.ARDETAIL.COST;
                            if (bDoWeeklySales && (ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC") &&
                                      (!this.IsOther(this.ARDETAIL.ITEM) && !this.IsFreight(this.ARDETAIL.ITEM) && !this.IsMisc(this.ARDETAIL.ITEM))) updateWeeklySalesSummary();
                        }

                    }

                    // Every line of a DI or DC transaction that is not a comment is given report
                    // type "R".
                    if ((ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC") && !IsComment(ARDETAIL.DISSECTION))
                    {
                        SetReportType(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "R");
                    }

                    // Detail history is kept only when DR_HISTORY is not zero. Component lines (C
                    // or E) are included only when L_HIST is "Y", and the order number step is
                    // skipped for them.
                    if (!SYSCONT.DR_HISTORY.Equals(0.00M) && (!(ARDETAIL.L_TYPE.Equals("C") || ARDETAIL.L_TYPE.Equals("E")) || ARDETAIL.L_HIST.Equals("Y")))
                    {
                        // Write transaction history ARHISDET records
                        updateHistoryDetail();

                        if (bInvoice && !this.ARHISDET.ORDER_NO.Equals(string.Empty) && !this.ARDETAIL.L_TYPE.Equals("C") && !this.ARDETAIL.L_TYPE.Equals("E")) this.updateOrderNumber();
                    }

                    // Condition avoids duplicate insertion into SAEXTDET (two rows for a single serial number)

                    if (!bDoCredit && this.ARTRANS.CREATED_IN != "W")
                    {
                        // Create SAEXTDET records for extended warranty, printable serial numbers, weight/batch, UD columns

                        this.copySAEXTDETRecs();

                        // Update SAEXTDET invoice-no and other fields
                        this.updateSAEXTDETRecsAll();

                    }

                    // Create or update freightfactor
                    if (!dcFreightFactor.Equals(0.00M))
                        this.processFreightFactor();

                    // ARTRANS is unlocked at the end of each line, after the per-line postings.
                    ARTRANS.Unlock();

                }
                catch (Exception exc)
                {
                    dataClass.logTrace.WriteException(exc);
                    this.TranUpdateException("ZALROTIX.UpdateTransaction2: Ex: " + exc.Message.ToString());
                }

                // Update stock control summary data
                try
                {
                    // SAHISBUD stock history is written only for real stock lines. SAMASTER is
                    // found again because the posting steps may have moved it.
                    if (isStockCode && !isComponent && !isVoidedLine)
                    {
                        // When the cursor is still on this line's warehouse and item, it is found
                        // again by its current key with index 5. Otherwise it is looked up by
                        // warehouse and item.
                        if (this.SAMASTER.RECNUM != 0 &&
                            this.SAMASTER.WAREHOUSE.CompareTo(this.ARDETAIL.WAREHOUSE) == 0 &&
                            this.SAMASTER.CODE.CompareTo(this.ARDETAIL.ITEM) == 0)
                        {
                            this.SAMASTER.Find(ref FOUND, EQ, 5);
                        }
                        else
                        {
                            this.FindSamaster(this.ARDETAIL.WAREHOUSE, this.ARDETAIL.ITEM);
                        }

                        if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                        {
                            // With calendar periods, history goes into the raised period's slot.
                            // Without them, it goes into SYSCONT.SA_PERIOD.
                            IU_PERIOD_INDEX = (int)ARTRANS.PERIOD_RAISED;

                            // For future stock, history is written only when IU_SAMASTER_AGED is
                            // set. A new record also gets YEAR_PERIOD as year times 100 plus
                            // period, so year 25 and period 7 give 2507.
                            if (futureStock)
                            {
                                if (IU_SAMASTER_AGED)
                                {
                                    bool bSahisBudFound = FindSahisBud("H", ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, 0.0M);
                                    if (bSahisBudFound)
                                    {
                                        SAHISBUD.Reread();
                                    }
                                    else
                                    {
                                        // A new history record starts from the opening quantity.
                                        // Save then inserts it, and it is not unlocked because it
                                        // was never read.
                                        SetSahisBudOpeningQty(IU_PERIOD_INDEX);
                                        if (!(SAHISBUD.Ordinal("YEAR_PERIOD") == -1))
                                            SAHISBUD[SAHISBUD.Ordinal("YEAR_PERIOD")] = (System.Object)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED);
                                    }

                                    if (!bStockLineNoUpdate)
                                        SetSahisBudQuanity(IU_PERIOD_INDEX, IU_MT_HIST_QTY);
                                    SetSahisBudCost(IU_PERIOD_INDEX, IU_MT_HIST_CST);
                                    SetSahisBudRebate(IU_PERIOD_INDEX, IU_MT_HIST_RBT);
                                    SetSahisBudSales(IU_PERIOD_INDEX, IU_MT_HIST_SLS);

                                    // An existing record is read again before the changes and
                                    // unlocked after Save. Quantity is left alone when the line
                                    // does not update stock quantity.
                                    SAHISBUD.Save();
                                    if (bSahisBudFound)
                                    {
                                        SAHISBUD.Unlock();
                                    }
                                }
                            }
                            else
                            {
                                bool bSahisBudFound = FindSahisBud("H", ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, 0.0M);
                                if (bSahisBudFound)
                                {
                                    SAHISBUD.Reread();
                                }
                                else
                                {
                                    SetSahisBudOpeningQty(IU_PERIOD_INDEX);
                                }
                                if (!bStockLineNoUpdate)
                                    SetSahisBudQuanity(IU_PERIOD_INDEX, IU_MT_HIST_QTY);
                                SetSahisBudCost(IU_PERIOD_INDEX, IU_MT_HIST_CST);
                                SetSahisBudRebate(IU_PERIOD_INDEX, IU_MT_HIST_RBT);
                                SetSahisBudSales(IU_PERIOD_INDEX, IU_MT_HIST_SLS);

                                SAHISBUD.Save();
                                if (bSahisBudFound)
                                {
                                    SAHISBUD.Unlock();
                                }
                            }
                        }
                        else
                        {
                            IU_PERIOD_INDEX = (int)SYSCONT.SA_PERIOD;

                            bool bSahisBudFound = FindSahisBud("H", ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, 0.0M);
                            if (bSahisBudFound)
                            {
                                SAHISBUD.Reread();
                            }
                            else
                            {
                                SetSahisBudOpeningQty(IU_PERIOD_INDEX);
                            }
                            if (!bStockLineNoUpdate)
                                SetSahisBudQuanity(IU_PERIOD_INDEX, IU_MT_HIST_QTY);
                            SetSahisBudCost(IU_PERIOD_INDEX, IU_MT_HIST_CST);
                            SetSahisBudRebate(IU_PERIOD_INDEX, IU_MT_HIST_RBT);
                            SetSahisBudSales(IU_PERIOD_INDEX, IU_MT_HIST_SLS);

                            SAHISBUD.Save();
                            if (bSahisBudFound)
                            {
                                SAHISBUD.Unlock();
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    dataClass.logTrace.WriteException(exc);
                    this.TranUpdateException("ZALROTIX.UpdateTransaction5: Ex: " + exc.Message.ToString());
                }


                // Product-group history needs a group code set by the posting steps above, and it
                // skips components, voided lines and comment items.
                if (IU_PG_HIST_PGC.CompareTo(string.Empty) != 0 && !isComponent && !isVoidedLine && !IsComment(ARDETAIL.ITEM))
                {

                    try
                    {
                        if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                        {
                            IU_PERIOD_INDEX = (int)ARTRANS.PERIOD_RAISED;

                            if (futureStock)
                            {
                                if (this.IU_SAPRDGRP_AGED)
                                {
                                    bool bSahisBudFound = this.FindSahisBud("P", this.IU_PG_HIST_PGC, "", 0.0M);
                                    if (bSahisBudFound)
                                    {
                                        SAHISBUD.Reread();
                                    }
                                    else
                                    {
                                        // Product-group records carry no quantity or opening
                                        // quantity. A new record gets only YEAR_PERIOD, and only
                                        // when that column exists.
                                        if (!(SAHISBUD.Ordinal("YEAR_PERIOD") == -1))
                                            SAHISBUD[SAHISBUD.Ordinal("YEAR_PERIOD")] = (System.Object)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED);
                                    }

                                    // prod group has no qty to update
                                    SetSahisBudCost(IU_PERIOD_INDEX, IU_PG_HIST_CST);
                                    SetSahisBudRebate(IU_PERIOD_INDEX, IU_PG_HIST_RBT);
                                    SetSahisBudSales(IU_PERIOD_INDEX, IU_PG_HIST_SLS);

                                    SAHISBUD.Save();
                                    if (bSahisBudFound)
                                    {
                                        SAHISBUD.Unlock();
                                    }
                                }
                            }
                            else
                            {
                                bool bSahisBudFound = this.FindSahisBud("P", this.IU_PG_HIST_PGC, "", 0.0M);
                                if (bSahisBudFound)
                                {
                                    SAHISBUD.Reread();
                                }

                                SetSahisBudCost(IU_PERIOD_INDEX, IU_PG_HIST_CST);
                                SetSahisBudRebate(IU_PERIOD_INDEX, IU_PG_HIST_RBT);
                                SetSahisBudSales(IU_PERIOD_INDEX, IU_PG_HIST_SLS);

                                SAHISBUD.Save();
                                if (bSahisBudFound)
                                {
                                    SAHISBUD.Unlock();
                                }

                            }

                        }
                        else
                        {
                            IU_PERIOD_INDEX = (int)SYSCONT.SA_PERIOD;
                            bool bSahisBudFound = this.FindSahisBud("P", this.IU_PG_HIST_PGC, "", 0.0M);
                            if (bSahisBudFound)
                            {
                                SAHISBUD.Reread();
                            }

                            SetSahisBudCost(IU_PERIOD_INDEX, IU_PG_HIST_CST);
                            SetSahisBudRebate(IU_PERIOD_INDEX, IU_PG_HIST_RBT);
                            SetSahisBudSales(IU_PERIOD_INDEX, IU_PG_HIST_SLS);

                            SAHISBUD.Save();
                            if (bSahisBudFound)
                            {
                                SAHISBUD.Unlock();
                            }

                        }
                    }
                    catch (Exception exc)
                    {
                        dataClass.logTrace.WriteException(exc);
                        this.TranUpdateException("ZALROTIX.UpdateTransaction6: Ex: " + exc.Message.ToString());
                    }
                }

                // The adjustment runs only when the amount rounds to a non-zero cent. For example,
                // 0.004 rounds to 0.00 and is skipped, while 0.005 rounds away from zero to 0.01
                // and is processed.
                if (Math.Round(uiCNSAC_C_Adj, 2, MidpointRounding.AwayFromZero) != 0.00M)
                {
                    /* Call negative stock adjustment routine */
                    int btReturn = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref uiCNSAC_C_Adj, this.SAMASTER.WAREHOUSE, ARDETAIL.TRAN_NO.TrimEnd(null), ARDETAIL.LINE_NO, ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, this.sysCalendarModule);
                }

            }


            try
            {

                // ARTRANS is found again after the loop because each line's work moved and
                // unlocked the cursor, and updateArmaster and updateCentralDebtor read the header
                // values.
                FindArtrans(sTransactionNumber);

                SYSVARS.Clear();
                SYSVARS.Reread();

                updateArmaster();
                updateCentralDebtor();

                // The statement text is built once per instance and then reused. The totals
                // collected during the loop are passed as parameters each time.
                if (SQLUpdateARTRANSTotalCostsSales == "")
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");
                    sSQLUpdate.Append("[FREIGHT_FACTOR] = @FreightFactorTotal, [REBATE_AMOUNT]  = @RebateTotal, [SUP_REB_AMT] = @SupRebateAmount, ");
                    // The rebate and freight factor totals are each passed under two names because
                    // the statement uses them twice. For example, COST 100 with rebate 5 and
                    // factor 3 becomes 98.
                    sSQLUpdate.Append("[RESL_SUP_AMT] = @ReslRebateAmount, [COST] = ([COST] - @RebateTotal2 + @FreightFactorTotal2), ");
                    sSQLUpdate.Append("[STATUS] = 5, [TRAN_REBATE] = @TranSalesRebate, [TRAN_COST] = @TranSalesCost, [TRANS_SALE] = @TranSalesSales, ");
                    sSQLUpdate.Append("[SA_ANAL_CRE] = 'Y' WHERE [TRAN_NO] = @TranNo");
                    SQLUpdateARTRANSTotalCostsSales = sSQLUpdate.ToString();
                }

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = SQLUpdateARTRANSTotalCostsSales;
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@FreightFactorTotal", dcFreightFactorTotal);
                DbCommand.Parameters.AddWithValue("@RebateTotal", dcRebateTotal);
                DbCommand.Parameters.AddWithValue("@SupRebateAmount", dcSupRebateAmount);
                DbCommand.Parameters.AddWithValue("@ReslRebateAmount", dcReslRebateAmount);
                DbCommand.Parameters.AddWithValue("@RebateTotal2", dcRebateTotal);
                DbCommand.Parameters.AddWithValue("@FreightFactorTotal2", dcFreightFactorTotal);
                DbCommand.Parameters.AddWithValue("@TranSalesRebate", dcTranSalesRebate);
                DbCommand.Parameters.AddWithValue("@TranSalesCost", dcTranSalesCost);
                DbCommand.Parameters.AddWithValue("@TranSalesSales", dcTranSalesSales);
                DbCommand.Parameters.AddWithValue("@TranNo", sTransactionNumber);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                // Unlike the schema query, this update joins the connection's current transaction,
                // dbSqlTran.
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                int iSQLResult = DbCommand.ExecuteNonQuery();
                // At debug level 3 or higher, the statement and all parameter values are logged,
                // joined with "|", together with the affected row count.
                if (dataClass.iDebugLevel > 2)
                {
                    string sSQlParams = " - Params: ";
                    foreach (SqlParameter p in DbCommand.Parameters)
                    {
                        sSQlParams = sSQlParams + Convert.ToString(p.Value) + "|";
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateTransaction - TRAN: " + sTransactionNumber.TrimEnd(null) + " - LogPoint: 10001: " + DbCommand.CommandText + sSQlParams + " Result: " + iSQLResult.ToString());                
                }

                SYSVARS.Unlock();
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                this.TranUpdateException("ZALROTIX.UpdateTransaction3: Ex: " + exc.Message.ToString());
            }

            // The header and debtor are found again after the total update so that discount, tax
            // and history header work from the stored values.
            FindArtrans(sTransactionNumber);
            FindArmaster(ARTRANS.DEBTOR);

            // Discount and tax postings run only when the header has a non-zero amount.
            if (!ARTRANS.DISCOUNT.Equals(0.00M))
                updateDiscount();
            if (!ARTRANS.TAX.Equals(0.00M))
                updateSalesTax();

            if (!SYSCONT.DR_HISTORY.Equals(0.00M))
                updateHistoryHeader();

            try
            {
                SYSVARS.Clear();
                SYSVARS.Reread();
                // ACTIVE goes back to 'N' only here, together with STATUS 5. A failure here goes
                // to TranUpdateException instead of returning, and the steps after it still run.
                dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [STATUS] = 5, [ACTIVE] = 'N' WHERE [TRAN_NO] = @Param", sTransactionNumber);
                SYSVARS.Unlock();
            }
            catch (Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                this.TranUpdateException("ZALROTIX.UpdateTransaction4: Ex: " + exc.Message.ToString());
            }

            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                // After posting under calendar periods, the module checks and re-ages transactions
                // using its re-age-all code.
                sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
            }

            // Send the updated ARTRANS and ARDETAIL records back to the POS
            if (!bPassedFromCredit)
            {
                // Clear any existing data.
                dtArtrans.Clear();
                // The refreshed ARTRANS and ARDETAIL rows fill the caller's tables from dsReturn,
                // because dtArtrans and dtArdetail refer to those same DataTables.
                dtArdetail.Clear();

                // In the case of orders this method is called from Credits so we do not want to overwrite a POS values with the 
                // credit values. This has already happened and these tables are currently in use by the POS process.

                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", sTransactionNumber, ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", sTransactionNumber, ref dtArdetail);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction - LogPoint: 59999");
            // "OK" is returned even when one of the try blocks above passed an exception to
            // TranUpdateException, so the return value shows only the checks that return early.
            return "OK";


        }

    }
}
