/*
 * Posts a stored sales invoice (type DI) or credit (type DC) into stock, the ledgers, the sales
 * summaries and history, and marks it as posted. UpdateTransaction opens the record tables, checks
 * the header, and sets ARTRANS.ACTIVE to 'Y'. It then walks the detail lines of the transaction,
 * running stock allocation and a fixed chain of update routines on each line. Afterwards it writes
 * the header totals with STATUS 5, posts discount, tax and history header, and sets ACTIVE back to
 * 'N'. The class-level record buffers (ARTRANS, ARDETAIL, SAMASTER, ARMASTER) and fields such as
 * bInvoice, iSign, bDoCredit and dcRoundedCost carry the current row and flags between these
 * steps, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

namespace MidaLix
{
    /// <summary>
    /// Equivalent of DAR101.CBL
    /// </summary>
    public partial class ZALROTIX
    {
        #region Methods
        /// <summary>
        /// This function is the main interface for updating a POS Sales Invoice, or Credit, in Nexus.
        /// </summary>
        /// <param name="sTransactionNumber">Tranaction to update from the ARTRANS Table</param>
        /// <param name="dsReturn">DataSet Containing Tables for ARTRANS/ARDETAIL to be used to update the Invoice</param>
        public string UpdateTransaction(string sTransactionNumber, ref DataSet dsReturn)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction - TRAN NO: " + sTransactionNumber.TrimEnd() + " - LogPoint: 50000");

            // Cleared before any table is opened and set true only once every required table has
            // passed its check, so any early return leaves it false.
            TablesOpened = false;

            // Binds the class-level DataTable fields to the caller's tables by name; at the end
            // these same objects are cleared and refilled, so dsReturn reflects the posted rows.
            // The DataTableCollection indexer gives null for a missing name.
            dtArtrans = dsReturn.Tables["ARTRANS"];
            dtArdetail = dsReturn.Tables["ARDETAIL"];
            dtErrors = dsReturn.Tables["Errors"];

            SqlDataReader MyReader = null;
            bool bFound = false;

            #region Open Tables
            try
            {
                // Any exception while opening aborts before anything is written; the SM tables
                // open only when SM is installed, and SMCURENT/SMHISTRY only when both SM and CM
                // are installed.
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
                if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
                {
                    SMCURENT.Open();
                    SMHISTRY.Open();
                }
                if (SYSCONT_SM_INSTALL)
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

                // CHANGE_REBATE_FROM
                SABATEXT.Open();
                SAPRDGRP.Open();
                SATRANS.Open();
                SYSDTTAX.Open();
                SYSTAXT.Open();
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                return "Cannot open Nexus Tables - " + Ex.Message.ToString();
            }

            // A TableNumber below 1 is treated as a table that did not open, which is separate
            // from an exception; the optional tables below are checked under the same install
            // flags used to open them.
            if (SYSDEFLT.TableNumber() < 1 || SYSDESC.TableNumber() < 1 || SYSLOGON.TableNumber() < 1 || SYSEXCHN.TableNumber() < 1 ||
                SOHEADER.TableNumber() < 1 || SODETAIL.TableNumber() < 1 || SOBAKORD.TableNumber() < 1 || SAMASTER.TableNumber() < 1 ||
                SAEXTDET.TableNumber() < 1 || SABATCH.TableNumber() < 1 || SASTKLOC.TableNumber() < 1 || SADEPEND.TableNumber() < 1 ||
                SACSTCHG.TableNumber() < 1 || ARMASTER.TableNumber() < 1 || ARDISSEC.TableNumber() < 1 || ARTRANS.TableNumber() < 1 ||
                ARDETAIL.TableNumber() < 1 || ARGLINT.TableNumber() < 1 || ARPAYMNT.TableNumber() < 1 || ARHISHEA.TableNumber() < 1 ||
                ARHISDET.TableNumber() < 1 || ARDEBSTK.TableNumber() < 1 || ARSALES.TableNumber() < 1 ||
                // CHANGE_REBATE_FROM
                SABATEXT.TableNumber() < 1 || SAPRDGRP.TableNumber() < 1 || SATRANS.TableNumber() < 1 || SYSDTTAX.TableNumber() < 1 ||
                SYSTAXT.TableNumber() < 1)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables");
                return "Cannot open Nexus Tables";
            }
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
            {
                if (SMCURENT.TableNumber() < 1 || SMHISTRY.TableNumber() < 1)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables (CM)");
                    return "Cannot open Nexus Tables (CM)";
                }
            }
            if (SYSCONT_SM_INSTALL)
            {
                if (SMWKSHIS.TableNumber() < 1 || SMCUSPRO.TableNumber() < 1)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Cannot open Nexus Tables (SM)");
                    return "Cannot open Nexus Tables (SM)";
                }
            }

            TablesOpened = true;
            #endregion

            // Column ordinals are looked up once per call and kept in fields for later use.
            sysexchn_SELL_RATE1_Ord = SYSEXCHN.Ordinal("SELL_RATE1");
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

            #region Find Transaction
            if (FindArtrans(sTransactionNumber))
            {
                // STATUS is set to 5 by the header update near the end of this method, so a value
                // of 5 or more means this transaction was already posted.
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
            // Only invoices (DI) and credits (DC) are accepted, and only when CREATED_IN is S or
            // O.
            if (!"DI|DC".Contains(ARTRANS.TYPE))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Not a valid transaction type");
                return "Not a valid transaction type";
            }
            else if (!"S|O".Contains(ARTRANS.CREATED_IN))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: This is not a stock Invoice/Credit");
                return "This is not a stock Invoice/Credit";
            }

            // bInvoice decides the sign in iSign and how a line quantity is read as a return in
            // bDoCredit.
            bInvoice = ARTRANS.TYPE.Equals("DI");

            // ACTIVE is set to 'Y' while this method posts and back to 'N' at its end, so 'Y' here
            // means a posting was started and has not finished.
            if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: This transaction is active");
                return "This transaction is active";
            }

            if (checkForDuplicate(sTransactionNumber))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Transaction already in history");
                return "Transaction already in history";
            }

            // The transaction must have a detail row with LINE_NO 1; ExecuteScalar yields null
            // when no such row exists, so a transaction whose lines do not start at 1 is rejected
            // here.
            object oReturn2 = dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber);
            if (oReturn2 == null)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: No detail lines found");
                return "No detail lines found";
            }
            // Positions the ARMASTER buffer on the debtor, which the later debtor and sales
            // routines read.
            if (!FindArmaster(ARTRANS.DEBTOR.TrimEnd()))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: Debtor not found");
                return "Debtor not found";
            }
            #endregion

            #region Execute as set active
            // The ACTIVE flag is set before any line is posted, between SYSVARS.Reread and
            // SYSVARS.Unlock, the same pattern used for the header update and the final reset.
            try
            {
                SYSVARS.Clear();
                SYSVARS.Reread();
                dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [ACTIVE] = 'Y' WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                SYSVARS.Unlock();
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.UpdateTransaction1: Ex: " + Ex.Message.ToString());
            }
            #endregion

            #region Set Global Variables
            // CHANGE_REBATE_FROM
            initialiseTransactionVariables();
            // Per-transaction totals and flags are reset before the line loop, and the rebate
            // check is made once for the whole transaction.
            bCustomerRebates = checkForCustomerRebates();

            if (bInvoice)
                iSign = 1;
            else
                iSign = -1;

            // A negative AGE sets FUTURE_PERIOD; for example AGE -1 gives true and AGE 0 gives
            // false.
            FUTURE_PERIOD = (ARTRANS.AGE) < 0;
            #endregion

            #region Get SAEXTDET Columns
            MyReader = null;
            try
            {
                sSQLSelect.Length = 0;
                // Reads the SAEXTDET column names from the SQL Server catalog so that rows can be
                // copied column by column in copySAEXTDETRecs.
                sSQLSelect.Append("SELECT name FROM SYS.columns where object_id = OBJECT_ID('saextdet')");
                SAEXTDET_COLUMNS = "";

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLSelect.ToString();
                DbCommand.Parameters.Clear();

                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                // This catalog query runs without a transaction, unlike the header update later,
                // which runs inside dbSqlTran.
                DbCommand.Transaction = null;

                MyReader = DbCommand.ExecuteReader();
                if (MyReader.HasRows)
                {
                    while (MyReader.Read())
                    {
                        SAEXTDET_COLUMNS = SAEXTDET_COLUMNS + "[" + MyReader.GetString(0) + "],";
                    }
                }
                MyReader.Close();
                MyReader.Dispose();

                // Worked example: columns RECNUM, ITEM, QTY build "[RECNUM],[ITEM],[QTY],", which
                // is uppercased, loses "[RECNUM]," and the trailing comma to give "[ITEM],[QTY]",
                // and becomes "EXTS.[ITEM],EXTS.[QTY]" as the copy base. If no column names are
                // returned, Remove(-1) throws and the catch below returns an error.
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.ToUpper();
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[RECNUM],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Replace("[ROWVERSION],", "");
                SAEXTDET_COLUMNS = SAEXTDET_COLUMNS.Remove(SAEXTDET_COLUMNS.Length - 1);
                SAEXTDET_COPY_COLUMNS_BASE = SAEXTDET_COLUMNS.Replace("[", "EXTS.[");
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                // The reader is closed in the catch as well, because the shared DbCommand
                // connection cannot run another reader while one is still open.
                if (MyReader != null)
                {
                    MyReader.Close();
                    MyReader.Dispose();
                }
                return "ZALROTIX.UpdateTransaction2: Error getting SAEXTDET table column names - Ex: " + Ex.Message.ToString();
            }
            #endregion

            // A new discount/tax helper is created on every call from the connection string and
            // kept in a field before the line loop starts.
            PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);

            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateTransaction - LogPoint: 10000");

            bFound = false;
            ARDETAIL.Clear();
            ARDETAIL.TRAN_NO = sTransactionNumber;
            ARDETAIL.LINE_NO = 0;
            while (true)
            {
                ARDETAIL.Find(ref FOUND, GT, 1);
                if (!FOUND)
                {
                    break;
                }
                if (ARDETAIL.TRAN_NO.TrimEnd().Equals(sTransactionNumber.TrimEnd()).Equals(false))
                {
                    break;
                }
                bFound = false;
                try
                {
                    // These per-line accumulators and flags are reset for every line, so values
                    // left over from the previous line never carry into the allocation or the
                    // adjustment check below.
                    uiCNSAC_C_Adj = 0;
                    BLSum.Clear();
                    LSum.Clear();

                    bDoCredit = false;

                    #region Stock Lines
                    /*
                     * This code validates the stock on SAMASTER
                     */

                    bFound = IsStockCode(ARDETAIL.ITEM);
                    // SAMASTER is re-read only for stock codes; on a non-stock line the buffer
                    // still holds whatever record was last read into it.
                    if (bFound)
                        FindSamaster(ARDETAIL.WAREHOUSE, ARDETAIL.ITEM);                  

                    // Comment dissections "/C", line types C and E, and voided lines get no
                    // allocation; the same test guards the posting routines further down.
                    if (!ARDETAIL.DISSECTION.TrimEnd().Equals("/C") && !ARDETAIL.L_TYPE.TrimEnd().Equals("C") && !ARDETAIL.L_TYPE.TrimEnd().Equals("E") && !ARDETAIL.NR_VOID.TrimEnd().Equals("Y"))
                    {
                        if (ARDETAIL.QUANTITY.Equals(0).Equals(false))
                        {
                            if (ARDETAIL.DISSECTION != "/O" && !ARDETAIL.ITEM.StartsWith("/F") && ARDETAIL.DISSECTION != "/M")
                            {
                                // bDoCredit becomes true for a negative line on an invoice (a
                                // returned line on a DI) or a positive line on a credit.
                                if (ARDETAIL.QUANTITY != 0)
                                {
                                    if (bInvoice)
                                        bDoCredit = ARDETAIL.QUANTITY < 0;
                                    else
                                        bDoCredit = ARDETAIL.QUANTITY > 0;

                                    // Allocation runs for a returning line, or for any line whose
                                    // item uses method P. Method P takes GET_BL_FOR_BATCHED...
                                    // Other methods, or unit type U, take GET_BL_SUMM... only on a
                                    // returning line. Method A on a returning line builds the L
                                    // summary, and the B summary as well when SO_COST is F. Method
                                    // A on a normal sale allocates nothing here.
                                    if (bDoCredit || SAMASTER.ALLOC_METHOD.Equals("P"))
                                    {
                                        #region Case New Allocation Method
                                        if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U")
                                        {
                                            if (SAMASTER.ALLOC_METHOD == "P")
                                            {
                                                #region Case SAMASTER.ALLOC_METHOD = "P"
                                                // sysdefit.txt line 1840
                                                /* SORETURN - GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING
                                                 * This allocates stock to the BL array
                                                 */

                                                GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING("D", "I", 
                                                                                                ARDETAIL.TRAN_NO, 
                                                                                                ARDETAIL.LINE_NO);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10006");
                                                #endregion
                                            }
                                            else if (bDoCredit)
                                            {
                                                #region Case SAMASTER.ALLOC_METHOD <> "A" AND SAMASTER.ALLOC_METHOD <> "P"
                                                /* SORETURN - GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM
                                                 * This gets BL_SUMM, it allcates stock to the BL_SUMM array
                                                 */
                                                GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "I", 
                                                                                ARDETAIL.TRAN_NO, 
                                                                                ARDETAIL.LINE_NO, 
                                                                                SAMASTER.ALLOC_METHOD, 
                                                                                true);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10007");
                                                #endregion
                                            }
                                        }
                                        else if (SAMASTER.ALLOC_METHOD == "A")
                                        {
                                            #region Case SAMASTER.ALLOC_METHOD = "A"
                                            if (bDoCredit)
                                            {
                                                if (SYSCONT.SO_COST == "F")
                                                {
                                                    /* SORETURN - GET_B_SUMM_FOR_AUTO_FIFO_ITEM
                                                     * This gets B_SUMM, may be required for other methids, it allcates stock to the BL_SUMM array
                                                     */
                                                    GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "I",
                                                                                    ARDETAIL.TRAN_NO.TrimEnd(),
                                                                                    ARDETAIL.LINE_NO,
                                                                                    SAMASTER.ALLOC_METHOD,
                                                                                    true);
                                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10009");
                                                }

                                                /* SORETURN - GET_L_ONLY_SUMM_FOR_AUTO_ITEM
                                                 * Gets L_SUMM, used for other methods.
                                                 */
                                                GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "I", 
                                                                                ARDETAIL.TRAN_NO.TrimEnd(), 
                                                                                ARDETAIL.LINE_NO, 
                                                                                true);
                                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10008.00");
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // Both buffers are refreshed from storage after the allocation routines and
                    // before the posting steps read them.
                    ARTRANS.Reread();
                    ARDETAIL.Reread();

                    // A line with UPDATE_SA_QTY 'N' later skips the batch sales summary path.
                    bStockLineNoUpdate = ARDETAIL.UPDATE_SA_QTY.Equals("N");
                    
                    if (IsFreight(ARDETAIL.DISSECTION))
                    {
                        // Freight cost is turned from invoice currency into local currency by
                        // dividing by INVOICE_RATE; for example, cost 100 at rate 1.25 gives
                        // 80.0000. A zero rate throws DivideByZeroException, which the line catch
                        // below handles.
                        dcRoundedCost = DecimalEx.Round(ARDETAIL.COST / ARTRANS.INVOICE_RATE, 4);
                        dcRoundedCost2 = DecimalEx.Round(ARDETAIL.COST / ARTRANS.INVOICE_RATE);
                    }
                    else
                    {
                        /*CNSC_C_Calc_Rnd_4_Dec_Functions*/
                        dcRoundedCost = DecimalEx.Round(ARDETAIL.COST, 4);
                        dcRoundedCost2 = DecimalEx.Round(ARDETAIL.COST);
                    }

                    if (bFound)
                    {
                        // A RECNUM of 0 after FindSamaster means no stock record was found. The
                        // whole update then stops with a message that names the warehouse when the
                        // line has one.
                        if (SAMASTER.RECNUM == 0)
                        {
                            TranUpdateException("", false);
                            if (ARDETAIL.WAREHOUSE == "")
                                sReturn = "Stock Code '" + SAMASTER.CODE + "' not found";
                            else
                                sReturn = "Stock Code '" + SAMASTER.CODE.TrimEnd() + "' not found in Warehouse '" + SAMASTER.WAREHOUSE + "'";

                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }

                    // Customer product history is updated only for stock lines on invoices and
                    // only when bUpdateSmcuspro is set; any result other than "OK" ends the update
                    // the same way as a missing stock code.
                    if (bUpdateSmcuspro && bFound && bInvoice)
                    {
                        sReturn = updateSmcuspro();
                        if (sReturn.Equals("OK") == false)
                        {
                            TranUpdateException("", false);
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }

                    if (bFound)
                    {
                        // Sets the freight factor for a stock line; a nonzero dcFreightFactor is
                        // applied later by processFreightFactor at the end of the line.
                        sReturn = calculateFreightFactor();
                        if (sReturn.Equals("OK") == false)
                        {
                            TranUpdateException("", false);
                            dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.UpdateTransaction: " + sReturn);
                            return sReturn;
                        }
                    }

                    if (!ARDETAIL.DISSECTION.TrimEnd().Equals("/C") && !ARDETAIL.L_TYPE.TrimEnd().Equals("C") && !ARDETAIL.L_TYPE.TrimEnd().Equals("E") &&
                        !ARDETAIL.NR_VOID.TrimEnd().Equals("Y"))
                    {
                        // Posting order is dissection, GL interface, sales flags, and then the
                        // debtor and sales master when bUpdateSalesMaster is set. Lines with a
                        // nonzero quantity also update stock, stock transactions, product group
                        // and cost-of-sales dissection. The GL cost entry is skipped when the
                        // rounded cost is zero.
                        updateDissection();

                        updateGLInterface();

                        setSalesUpdateFlags();

                        if (bUpdateSalesMaster)
                        {
                            updateArmasterArsalesFromDetail();
                        }

                        if (!ARDETAIL.QUANTITY.Equals(0))
                        {
                            updateStockMaster();

                            updateStockTrans();

                            updateProductGroup();

                            updateCOSDissection();

                            if (!dcRoundedCost2.Equals(0.00m))
                                updateGLInterfaceCost();
                        }

                        bArdebstkForBatches = false;
                        // CHANGE_REBATE_FROM
                        if (!IsOther(ARDETAIL.DISSECTION) && !IsFreight(ARDETAIL.ITEM) && !IsMisc(ARDETAIL.ITEM))
                        {
                            // The batch summary path is used only for item lines (not an Other
                            // dissection, freight or misc item) whose item uses method P and does
                            // not have UPDATE_SA_QTY 'N'; for a nonzero quantity exactly one of
                            // the two summary blocks below runs.
                            bArdebstkForBatches = SAMASTER.ALLOC_METHOD.Equals("P");

                            if (bStockLineNoUpdate)
                                bArdebstkForBatches = false;
                        }

                        if (bArdebstkForBatches && !ARDETAIL.QUANTITY.Equals(0))
                        {
                            if (bDoWeeklySales)
                            {
                                // For weekly sales, the batch path zeroes the local line cost and
                                // sales before its summary, while the normal path sets the local
                                // line cost to ARDETAIL.COST after its summary.
                                dcLocLineCost = 0;
                                dcLocLineSales = 0;
                            }
                            updateSalesSummaryArdebstkForBatches();
                            if (bDoWeeklySales && (ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC"))
                                updateWeeklySalesSummary();
                        }

                        if (!bArdebstkForBatches && !ARDETAIL.QUANTITY.Equals(0))
                        {
                            updateSalesSummary();
                            if (bDoWeeklySales)
                                dcLocLineCost = ARDETAIL.COST;
                            if (bDoWeeklySales && (ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC") &&
                                (!IsOther(ARDETAIL.ITEM) && !IsFreight(ARDETAIL.ITEM)) && !IsMisc(ARDETAIL.ITEM))
                                updateWeeklySalesSummary();
                        }
                    }
                    /* Report Type */
                    if ((ARTRANS.TYPE == "DI" || ARTRANS.TYPE == "DC") && !IsComment(ARDETAIL.DISSECTION))
                    {
                        // Every non-comment line of a DI or DC transaction has its SYSDTTAX row
                        // marked with report type "R".
                        SetReportType(ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "R");
                    }

                    // Because && binds tighter than ||, this reads as DR_HISTORY nonzero AND (line
                    // type neither C nor E, OR L_HIST is 'Y'). So a comment line is written to
                    // history only when L_HIST is 'Y'.
                    if (SYSCONT.DR_HISTORY.Equals(0).Equals(false) && (ARDETAIL.L_TYPE.Equals("C").Equals(false) && ARDETAIL.L_TYPE.Equals("E").Equals(false) || ARDETAIL.L_HIST.Equals("Y")))
                    {
                        updateHistoryDetail();
                        // CHANGE_REBATE_FROM
                        if (bInvoice && !ARHISDET.ORDER_NO.Equals(string.Empty) && !ARDETAIL.L_TYPE.Equals("C") && !ARDETAIL.L_TYPE.Equals("E"))
                            updateOrderNumber();
                    }
                    
                    // SAEXTDET rows are copied and updated only for lines that are not returns
                    // (bDoCredit false).
                    if (!bDoCredit)
                    {
                        if (!ARTRANS.CREATED_IN.Equals("W"))
                        {
                            copySAEXTDETRecs();
                            updateSAEXTDETRecsAll();
                        }
                    }

                    if (dcFreightFactor.Equals(0).Equals(false))
                        processFreightFactor();

                    // The transaction header is unlocked after each line.
                    ARTRANS.Unlock();
                }
                catch (Exception Ex)
                {
                    // An exception in a line's posting is logged and passed to TranUpdateException
                    // with a tag; the negative-stock adjustment check below still runs for that
                    // line.
                    dataClass.logTrace.WriteException(Ex);
                    TranUpdateException("ZALROTIX.UpdateTransaction2: Ex: " + Ex.Message.ToString());
                }
                
                // The adjustment gathered for the line is applied only when it rounds to nonzero
                // at two decimals; for example, 0.004 rounds to 0.00 and is skipped, and 0.005
                // rounds to 0.01 and is applied. This call is outside the try, so an exception
                // from it leaves UpdateTransaction.
                if (Math.Round(uiCNSAC_C_Adj, 2, MidpointRounding.AwayFromZero) != 0)
                {
                    #region Call CNSAC_C
                    int iSuperPrimary = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref uiCNSAC_C_Adj,
                                                                                        SAMASTER.WAREHOUSE,
                                                                                        ARDETAIL.TRAN_NO.TrimEnd(),
                                                                                        ARDETAIL.LINE_NO,
                                                                                        ref SYSCONT,
                                                                                        ref SYSDEFLT,
                                                                                        ref SAMASTER,
                                                                                        ref SAEXTDET,
                                                                                        ref ARMASTER,
                                                                                        ref ARDISSEC,
                                                                                        ref ARTRANS,
                                                                                        ref ARGLINT);


                    #endregion
                }
            }

            #region Update ARTRANS Costs and Set STATUS = 5
            try
            {
                // Re-reads the header after all lines are posted, so the debtor updates and the
                // totals below start from the current record.
                FindArtrans(sTransactionNumber);

                SYSVARS.Clear();
                SYSVARS.Reread();

                updateArmaster();
                updateCentralDebtor();

                // The UPDATE text is built once and cached in SQLUpdateARTRANSTotalCostsSales for
                // later calls. It lowers COST by the rebate total and raises it by the freight
                // factor total; for example, COST 100, rebate 5 and freight 2 give 97. STATUS 5
                // then blocks a second posting through the check near the top.
                if (SQLUpdateARTRANSTotalCostsSales == "")
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");
                    sSQLUpdate.Append("[FREIGHT_FACTOR] = @FreightFactorTotal, [REBATE_AMOUNT]  = @RebateTotal, [SUP_REB_AMT] = @SupRebateAmount, ");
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
                // The rebate and freight totals are bound again under second names because the SQL
                // uses each of them twice.
                DbCommand.Parameters.AddWithValue("@RebateTotal2", dcRebateTotal);
                DbCommand.Parameters.AddWithValue("@FreightFactorTotal2", dcFreightFactorTotal);
                DbCommand.Parameters.AddWithValue("@TranSalesRebate", dcTranSalesRebate);
                DbCommand.Parameters.AddWithValue("@TranSalesCost", dcTranSalesCost);
                DbCommand.Parameters.AddWithValue("@TranSalesSales", dcTranSalesSales);
                DbCommand.Parameters.AddWithValue("@TranNo", sTransactionNumber);

                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                // This update runs inside the data class's current SQL transaction, dbSqlTran.
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                int i = DbCommand.ExecuteNonQuery();

                // Above debug level 2, the SQL and every parameter value are logged, separated by
                // "|".
                if (dataClass.iDebugLevel > 2)
                {
                    string sParams = " - Params: ";
                    foreach (SqlParameter pp in DbCommand.Parameters)
                    {
                        sParams = sParams + pp.Value + "|";
                    }

                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateTransaction - TRAN: " + sTransactionNumber.TrimEnd() +
                            " - LogPoint: 10001: " + DbCommand.CommandText + sParams + " Result: " + i.ToString());
                }

                SYSVARS.Unlock();
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.UpdateTransaction3: Ex: " + Ex.Message.ToString());
            }
            #endregion

            // The header and debtor are read again before posting discount, tax and history
            // header; each of these runs only when its amount or setting is nonzero.
            FindArtrans(sTransactionNumber);
            FindArmaster(ARTRANS.DEBTOR);
            if (!ARTRANS.DISCOUNT.Equals(0))
                updateDiscount();
            if (!ARTRANS.TAX.Equals(0))
                updateSalesTax();
            if (!SYSCONT.DR_HISTORY.Equals(0))
                updateHistoryHeader();

            #region Set ARTRANS Active = N
            try
            {
                SYSVARS.Clear();
                SYSVARS.Reread();
                // Clears the active flag set at the start, so the transaction no longer looks like
                // a posting in progress.
                dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [ACTIVE] = 'N' WHERE [TRAN_NO] = @Param", sTransactionNumber);
                SYSVARS.Unlock();
            }
            catch (Exception Ex)
            {
                dataClass.logTrace.WriteException(Ex);
                TranUpdateException("ZALROTIX.UpdateTransaction4: Ex: " + Ex.Message.ToString());
            }
            #endregion

            // Unless bPassedFromCredit is set, the caller's ARTRANS and ARDETAIL tables are
            // emptied and refilled from the database, so dsReturn holds the posted values.
            if (!bPassedFromCredit)
            {
                dtArtrans.Clear();
                dtArdetail.Clear();

                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", sTransactionNumber, ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", sTransactionNumber, ref dtArdetail);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateTransaction - LogPoint: 59999");

            // "OK" is the only success result; every other return value is an error message.
            return "OK";
        }

        internal void SetReportType(string TRAN_TYPE, string DOC_CODE, decimal DOC_LINE, string REPORT_TYPE)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetReportType - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint 50000");
            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SYSDTTAX SET ");
            sSQLUpdate.Append("[REPORT_TYPE] = @Param1 WHERE [TRAN_TYPE] = @Param2 AND [CODE] = @Param3 AND [LINE] = @Param4");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), REPORT_TYPE, TRAN_TYPE, DOC_CODE, DOC_LINE);
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetReportType - LogPoint 59999");
        }
        #endregion
    }
}
