/*
 * Cancels or releases the invoice side of a sales order and keeps order, invoice and account
 * totals in step. CheckCancelInvoice first scans the order's SODETAIL lines and marks
 * freight/other lines and the comment lines after them with status 6, adding their value, volume
 * and weight into the ORDER_*_RELEASED fields. When stock lines were not released but more remain,
 * it then walks the invoice's ARDETAIL lines, zeroing or deleting them and taking their amounts
 * back out of ARTRANS through ReverseArdetail_CL, and may end in CancelInvoice, which deletes or
 * voids the ARTRANS header. UpdateSoheader and UpdateArmasterSQL read the released totals and
 * SKIP_TRANS, so their results depend on what CheckCancelInvoice has already set. UpdateArtrans
 * adds one ARDETAIL line into ARTRANS using cached SQL text and a shared command.
 */
using System;
using System.Data;
using System.Linq;
using BridaRex;
using GalriZa;
using ETARReceiptsX64;
using IxdaNia;
using MireFen;
using System.Data.SqlClient;

namespace FennoRel
{
public partial class ZALROTIX
{
    /// <summary>
    /// Runs in two phases. Phase two runs only when STOCK_LINES_RELEASED is false and
    /// MORE_LINES_TO_RELEASE is true. Under that same condition, phase one only counts matching
    /// lines into lineCount instead of updating them, and lineCount then caps how many invoice
    /// lines phase two may zero.
    /// </summary>
    internal void CheckCancelInvoice(string sOrderNumber, string sInvoiceNumber)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckCancelInvoice - LogPoint: 50000"); // LogTrace
        // For example, two freight/other lines counted here mean that at most two matching
        // ARDETAIL lines are zeroed later when SYSCONT_SO_NO_VALUE is "Y".
        int lineCount = 0;
        // Holds the last line visited so the scan can resume after the record buffer is cleared;
        // phase two reuses it for ARDETAIL line numbers.
        decimal lastLine = new decimal();
        decimal releasedLine = new decimal();
        // Clearing the buffer and setting only ORDER_NO places the search key at the start of this
        // order.
        SODETAIL.Clear();
        SODETAIL.ORDER_NO = sOrderNumber;
        while (true)
        {
            SODETAIL.Find(ref FOUND, GT, 1);
            // A found row from another order counts as not found, which ends the scan.
            if (FOUND)
                FOUND = SODETAIL.ORDER_NO.Equals(sOrderNumber);
            if (FOUND == false)
                break;
            // find freight and other lines with the selected status
            if ((IsFreight(SODETAIL.ITEM) || IsOther(SODETAIL.ITEM)) && (SODETAIL.STATUS == SEL_STATUS))
            {
                // Under this condition the line is left as it is and only counted.
                if (!STOCK_LINES_RELEASED && MORE_LINES_TO_RELEASE)
                    lineCount += 1;
                else
                {
                    try
                    {
                        // The write is bracketed by APCHEQUE.Clear/Reread and APCHEQUE.Unlock, the
                        // same pattern used around the other writes in this method.
                        APCHEQUE.Clear();
                        APCHEQUE.Reread();
                        // The row gets status 6 and zero tax directly in SQL, but the buffer still
                        // holds the old values, so the EXTENSION, VOLUME and WEIGHT added below
                        // are the line's amounts before this update.
                        dataClass.ExecuteNonQuery("UPDATE SODETAIL SET [TAX] = 0, [STATUS] = 6 WHERE [ORDER_NO] = @Param1 AND LINE_NO = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                        // Keeps this line number for ZeroSysdttax_CL, because the comment-line
                        // loop below moves the buffer on to later lines.
                        releasedLine = SODETAIL.LINE_NO;
                        ORDER_VALUE_RELEASED += SODETAIL.EXTENSION;
                        ORDER_VOLUME_RELEASED += SODETAIL.VOLUME;
                        ORDER_WEIGHT_RELEASED += SODETAIL.WEIGHT;
                        // find related comment line
                        lastLine = SODETAIL.LINE_NO;
                        // Comment lines directly after the freight/other line are treated as
                        // belonging to it. The loop stops at the first non-comment line, at a row
                        // from another order, or when nothing is found.
                        SODETAIL.Find(ref FOUND, GT, 1);
                        while (FOUND && SODETAIL.ORDER_NO.Equals(sOrderNumber) && IsComment(SODETAIL.ITEM))
                        {
                            // Only comment lines with the selected status are changed; the rest
                            // are stepped past without an update.
                            if (SODETAIL.STATUS == SEL_STATUS)
                            {
                                // change status
                                dataClass.ExecuteNonQuery("UPDATE SODETAIL SET [STATUS] = 6 WHERE [ORDER_NO] = @Param1 AND LINE_NO = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                            }
                            lastLine = SODETAIL.LINE_NO;
                            SODETAIL.Find(ref FOUND, GT, 1);
                        }
                        // reread header and zero SYSDTTAX records
                        SOHEADER.Reread();
                        // Zeroes the "SO" tax records for the released freight/other line, not for
                        // the last comment line.
                        ZeroSysdttax_CL("SO", sOrderNumber, releasedLine);
                        APCHEQUE.Unlock();
                    }
                    catch (Exception eExc)
                    {
                        dataClass.logTrace.WriteException(eExc);
                        TranUpdateException("ZALROTIX.CheckCancelInvoice1: Ex: " + eExc.Message.ToString());
                    }
                    // Resetting the key to lastLine makes the outer Find continue from the last
                    // comment line, so the line that ended the inner loop is found again and
                    // checked. This also runs after a caught exception, so the scan still moves
                    // on.
                    SODETAIL.Clear();
                    SODETAIL.ORDER_NO = sOrderNumber;
                    SODETAIL.LINE_NO = lastLine;
                }
            }
        }

        // Phase two: the invoice lines themselves are changed.
        if (!STOCK_LINES_RELEASED && MORE_LINES_TO_RELEASE)
        {
            // Counts invoice lines zeroed so far, checked against lineCount from phase one.
            int zeroedCount = 0;
            ARDETAIL.Clear();
            ARDETAIL.TRAN_NO = sInvoiceNumber;
            ARDETAIL.LINE_NO = 9999;
            object lastLineNo;
            while (true)
            {
                ARDETAIL.Find(ref FOUND, LT, 1);
                if (FOUND)
                    FOUND = ARDETAIL.TRAN_NO.Equals(sInvoiceNumber);
                if (FOUND)
                    FOUND = ARDETAIL.LINE_NO > START_LINE;
                if (FOUND == false)
                    break;
                // Lines on this invoice that belong to other orders are skipped.
                if (ARDETAIL.ORDER_NO.Equals(sOrderNumber))
                {
                    // With "Y" the invoice line is kept and its amounts are zeroed; otherwise the
                    // row is deleted.
                    if (SYSCONT_SO_NO_VALUE.Equals("Y"))
                    {
                        // For example, with lineCount 2 the first two freight/other lines found
                        // are zeroed and any later ones stay as they are.
                        if (zeroedCount < lineCount && (IsFreight(ARDETAIL.ITEM) || IsOther(ARDETAIL.ITEM)))
                        {
                            try
                            {
                                APCHEQUE.Clear();
                                APCHEQUE.Reread();

                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append("UPDATE ARDETAIL SET ");
                                sSQLUpdate.Append("[COST] = 0, [PRICE] = 0, [CUST_PRICE] = 0, [EXTENSION] = 0, ");
                                sSQLUpdate.Append("[DISCOUNT] = 0, [GROSS] = 0, [TAX] = 0 ");
                                sSQLUpdate.Append("WHERE [TRAN_NO] = @Param1 AND LINE_NO = @Param2");
                                
                                // The database row is zeroed, but the buffer keeps the old
                                // amounts, so ReverseArdetail_CL below subtracts the line's
                                // original values from the ARTRANS buffer.
                                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);
                                
                                // total
                                ARTRANS.Reread();
                                // Passes true as the flag that ReverseArdetail_CL hands on to
                                // ZeroSysdttax_CL.
                                ReverseArdetail_CL(true);
                                
                                APCHEQUE.Unlock();
                            }
                            catch (Exception eExc)
                            {
                                dataClass.logTrace.WriteException(eExc);
                                TranUpdateException("ZALROTIX.CheckCancelInvoice2: Ex: " + eExc.Message.ToString());
                            }
                            // The counter goes up even when the update threw, so a failed line
                            // still counts toward lineCount.
                            zeroedCount += 1;
                        }
                    }
                    else
                    {
                        try
                        {
                            APCHEQUE.Clear();
                            APCHEQUE.Reread();

                            #region Reverse Debit
                            // reverse debit values
                            lastLine = ARDETAIL.LINE_NO;
                            // The row is deleted first; ReverseArdetail_CL then works only from
                            // the values still held in the ARDETAIL buffer.
                            dataClass.ExecuteNonQuery("DELETE FROM ARDETAIL WHERE [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2", sInvoiceNumber, lastLine);
                            ARTRANS.Reread();
                            
                            ReverseArdetail_CL(false);
                            
                            // delete SYSDTTAX records
                            for (int x = 1; x < 7; x++)
                            {
                                SYSDTTAX.Clear();
                                SYSDTTAX.TRAN_TYPE = "DI";
                                SYSDTTAX.CODE = sInvoiceNumber;
                                SYSDTTAX.LINE = lastLine;
                                SYSDTTAX.TAX_INDEX_NO = x;
                                SYSDTTAX.Find(ref FOUND, EQ, 1);
                                if (FOUND)
                                {
                                    SYSDTTAX.Reread();
                                    SYSDTTAX.Delete();
                                }
                            }
                            #endregion 

                            APCHEQUE.Unlock();
                        }
                        catch (Exception eExc)
                        {
                            dataClass.logTrace.WriteException(eExc);
                            TranUpdateException("ZALROTIX.CheckCancelInvoice3: Ex: " + eExc.Message.ToString());
                        }
                        // Restoring the key to the deleted line number lets the next Find continue
                        // from that position. Only this branch resets the buffer.
                        ARDETAIL.Clear();
                        ARDETAIL.TRAN_NO = sInvoiceNumber;
                        ARDETAIL.LINE_NO = lastLine;
                    }
                }
            }
            // With "Y" the invoice stays: DETAIL_LINES is not recounted, CancelInvoice is not
            // called and SKIP_TRANS is left unchanged.
            if (SYSCONT_SO_NO_VALUE.Equals("Y"))
                return;
            // UPDATE number of lines on invoice
            lastLineNo = dataClass.ExecuteScalar("SELECT TOP 1 [LINE_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] < 9999 ORDER BY [LINE_NO] DESC", sInvoiceNumber);
            FOUND = lastLineNo != null;
            if (FOUND)
            {
                try
                {
                    // The unboxing cast expects the column to come back as decimal. Truncating
                    // turns 5.0 into 5 for the int parameter.
                    decimal lineNo = (decimal)lastLineNo;
                    SYSVARS.Clear();
                    SYSVARS.Reread();
                    dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [DETAIL_LINES] = @Param1 WHERE [TRAN_NO] = @Param2", (int)decimal.Truncate(lineNo), sInvoiceNumber);
                    SYSVARS.Unlock();
                }
                catch (Exception eExc)
                {
                    dataClass.logTrace.WriteException(eExc);
                    TranUpdateException("ZALROTIX.CheckCancelInvoice4: Ex: " + eExc.Message.ToString());
                }
            }
            // The invoice is cancelled only when it is not being updated.
            if (!UPDATING_INVOICE)
            {
                CancelInvoice();
            }
            // Set after phase two whether or not CancelInvoice ran. It makes UpdateSoheader leave
            // the value, volume, weight and invoiced columns unchanged.
            SKIP_TRANS = true;
        }
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckCancelInvoice - LogPoint: 59999"); // LogTrace
    }

    /// <summary>
    /// Subtracts the current ARDETAIL buffer's amounts from the ARTRANS buffer fields and does not
    /// write ARTRANS itself. EXTENSION comes off both NETT and STATE_AMOUNT, and freight lines also
    /// come off FREIGHT and FREIGHT_TAX. For example, with EXTENSION 50 and NETT 300, NETT becomes
    /// 250. This mirrors the additions in UpdateArtrans.
    /// </summary>
    internal void ReverseArdetail_CL(bool bZeroSysdttax)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReverseArdetail - LogPoint: 50000"); // LogTrace
        ARTRANS.NETT -= ARDETAIL.EXTENSION;
        ARTRANS.STATE_AMOUNT -= ARDETAIL.EXTENSION;
        ARTRANS.GROSS -= ARDETAIL.GROSS;
        ARTRANS.COST -= ARDETAIL.COST;
        ARTRANS.DISCOUNT -= ARDETAIL.DISCOUNT;
        ARTRANS.WEIGHT -= ARDETAIL.WEIGHT;
        ARTRANS.VOLUME -= ARDETAIL.VOLUME;
        if (IsFreight(ARDETAIL.ITEM))
        {
            ARTRANS.FREIGHT -= ARDETAIL.EXTENSION;
            ARTRANS.FREIGHT_TAX -= ARDETAIL.TAX;
        }

        ZeroSysdttax_CL("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, bZeroSysdttax);
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReverseArdetail - LogPoint: 59999"); // LogTrace
    }
    /// <summary>
    /// Removes every SYSDTTAX row for the given type, code and line in one statement, whatever the
    /// tax index, unlike the per-index loop in CheckCancelInvoice.
    /// </summary>
    internal void DeleteSysdtTaxRecords(string sTranType, string sCode, decimal dLine)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteSysdttaxRecords - LogPoint: 50000"); // LogTrace
        dataClass.ExecuteNonQuery("DELETE FROM SYSDTTAX WHERE [TRAN_TYPE] = @Param1 AND [CODE] = @Param2 AND [LINE] = @Param3", sTranType, sCode, dLine);
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteSysdttaxRecords - LogPoint: 59999"); // LogTrace
    }

    /// <summary>
    /// Chooses between deleting and voiding the ARTRANS header. When the number was passed in or
    /// SYSCONT_SO_INVOICE is "Y", no counter change is tried and decremented is true at once.
    /// Otherwise the invoice number counter is stepped back, and only a true result allows the
    /// delete; false or an exception leads to the void path.
    /// </summary>
    internal void CancelInvoice()
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 50000"); // LogTrace
        bool decremented = false;
        if (PASSED_INVOICE_NUMBER || SYSCONT_SO_INVOICE.Equals("Y"))
        {
            decremented = true;
        }
        else
        {
            try
            {
                if (SYSCONT_SYSTEM_WIDE_NOS.Equals("Y"))
                {
                    // Convert.ToInt32 throws on a TRAN_NO that is not numeric. The exception is
                    // caught below, decremented stays false and the invoice is voided instead of
                    // deleted.
                    decremented = TranNUM.DecSysNum("INVOICE_NO", System.Convert.ToInt32(ARTRANS.TRAN_NO));
                }
                else
                {
                    if (StringEx.In(SYSCONT_BRANCH_FOR_PREFIX, 1, "BD"))
                    {
                        decremented = TranNUM.DecBrnchNum("INVOICE_NO", ARTRANS.SALES_BRANCH, ARTRANS.TRAN_NO);
                    }
                    else
                    { // DD or MD
                        decremented = TranNUM.DecBrnchNum("INVOICE_NO", ARTRANS.SALES_BRANCH, ARTRANS.TRAN_NO);
                    }
                }
            }
            catch (Exception eExc)
            {
                dataClass.logTrace.WriteException(eExc);
                TranUpdateException("ZALROTIX.CancelInvoice1: Ex: " + eExc.Message.ToString());
            }
        }
        // Y - Decrement invoice number or N - Invoice number has already been decremented - mark invoice as voided
        if (decremented)
        {
            try
            {
                SYSVARS.Clear();
                SYSVARS.Reread();
                // Only the ARTRANS header row is deleted here; ARDETAIL rows are not touched by
                // this method.
                dataClass.ExecuteNonQuery("DELETE ARTRANS WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                SYSVARS.Unlock();
            }
            catch (Exception eExc)
            {
                dataClass.logTrace.WriteException(eExc);
                TranUpdateException("ZALROTIX.CancelInvoice2: Ex: " + eExc.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 59000"); // LogTrace
        }
        else
        {
            try
            {
                SYSVARS.Clear();
                SYSVARS.Reread();

                sSQLUpdate.Length = 0;
                // Voiding keeps the row but sets both debtor fields to a fixed value and DEL_NAME
                // to a cancellation text.
                sSQLUpdate.Append("UPDATE ARTRANS SET [DEBTOR] = 'zzzzzzzzzz', [CENTRAL_DEBTOR] = 'zzzzzzzzzz', [DEL_NAME] = 'CANCELLED BY SO SYSTEM', ");
                sSQLUpdate.Append("[DATE_RAISED] = @Param1, [PERIOD_RAISED] = @Param2, [YEAR_RAISED] = @Param3 WHERE [TRAN_NO] = @Param4");

                // The raised date is today without the time part, and the period and year come
                // from SYSCONT.DR_PERIOD and SYSCONT.DR_FIN_YEAR.
                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), DateTime.Now.Date, SYSCONT.DR_PERIOD, SYSCONT.DR_FIN_YEAR, ARTRANS.TRAN_NO);
                
                SYSVARS.Unlock();
            }
            catch (Exception eExc)
            {
                dataClass.logTrace.WriteException(eExc);
                TranUpdateException("ZALROTIX.CancelInvoice3: Ex: " + eExc.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelInvoice - LogPoint: 59001"); // LogTrace
            // Only the void path sets SKIP_TRANS here. After the delete path, CheckCancelInvoice
            // sets it itself.
            SKIP_TRANS = true;
        }
    }

    /// <summary>
    /// Returns true when at least one SODETAIL row of the order has the given status. The DBNull
    /// test also treats a row whose ORDER_NO is null as no match.
    /// </summary>
    internal bool FindLineStatus(string sOrderNo, int iStatus)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindLineStatus - LogPoint: 50000"); // LogTrace
        object result = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM SODETAIL WHERE [STATUS] = @Param1 AND [ORDER_NO] = @Param2", iStatus, sOrderNo);
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindLineStatus - LogPoint: 59999"); // LogTrace
        return result != null && result != System.DBNull.Value;
    }

    /// <summary>
    /// Derives the header status from line statuses: 1 for unpicked, 3 or 7 for shipped, and 4 for
    /// picked, which counts only when SO_PICK is "Y". With no unpicked or picked lines, the result
    /// is 7 if an SOBAKORD row exists and 6 otherwise. Any shipped line gives 5. Only unpicked
    /// lines give 1 and only picked lines give 4. Both unpicked and picked lines without shipping
    /// match neither inner test, so the result stays 1.
    /// </summary>
    internal int GetOrderStatus(string sOrderNo)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetOrderStatus - LogPoint: 50000"); // LogTrace
        bool soUnpick = FindLineStatus(sOrderNo, 1);
        bool soShip = FindLineStatus(sOrderNo, 3);
        // A line with status 7 also counts as shipped.
        if (!soShip) soShip = FindLineStatus(sOrderNo, 7);
        bool soPick = SYSCONT.SO_PICK.Equals("Y") && FindLineStatus(sOrderNo, 4);
        int status = 1;
        if (!(soPick | soUnpick))
        {
            object backOrder = dataClass.ExecuteScalar("SELECT TOP 1 [ORDER_NO] FROM SOBAKORD WHERE [ORDER_NO] = @Param", sOrderNo);
            if (backOrder != null)
            {
                // Partially Reserved
                status = 7;
            }
            else
            {
                // fully Reserved
                status = 6;
            }
        }
        else
        {
            if (soShip)
            {
                // partially shipped
                status = 5;
            }
            else
            {
                if (soUnpick && !soPick)
                {
                    status = 1;
                }
                if (soPick && !soUnpick)
                {
                    // partially picked
                    status = 4;
                }
            }
        }
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetOrderStatus - LogPoint: 59999"); // LogTrace
        return status;
    }

    /// <summary>
    /// Writes status, invoice number, carton count and ACTIVE 'N' to the current SOHEADER order.
    /// When the status is 6, today's date in yyyy-MM-dd form also goes into DATE_REL_CAN.
    /// </summary>
    internal void UpdateSoheader(string sInvoiceNumber)
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSoheader - LogPoint: 50000"); // LogTrace
        // update SOHEADER
        try
        {
            int status = GetOrderStatus(SOHEADER.ORDER_NO);
            SYSVARS.Clear();
            SYSVARS.Reread();

            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SOHEADER SET ");
            sSQLUpdate.Append("[STATUS] = " + status.ToString() + ", ");
            if (status == 6 || status == 9)
                sSQLUpdate.Append("[DATE_REL_CAN] = '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now.Date) + "', ");
            // Released amounts come off the order totals and are added to INVOICED_VALUE.
            // InvariantCulture keeps a '.' decimal point in the SQL text, so 1234.5 stays "1234.5"
            // in any locale.
            if (!SKIP_TRANS)
            {
                sSQLUpdate.Append("[ORDER_VALUE] = [ORDER_VALUE] - " + ORDER_VALUE_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                sSQLUpdate.Append("[VOLUME] = [VOLUME] - " + ORDER_VOLUME_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                sSQLUpdate.Append("[WEIGHT] = [WEIGHT] - " + ORDER_WEIGHT_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                sSQLUpdate.Append("[INVOICED_VALUE] = [INVOICED_VALUE] + " + ORDER_VALUE_RELEASED.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
            }
            sSQLUpdate.Append("[INVOICE_NO] = @Param1, ");
            sSQLUpdate.Append("[TOTL_CARTON_QTY] = " + CTN_COUNT.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
            sSQLUpdate.Append("[ACTIVE] = 'N' ");
            sSQLUpdate.Append("WHERE [ORDER_NO] = @Param2");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), sInvoiceNumber, SOHEADER.ORDER_NO);

            SYSVARS.Unlock();
        }
        catch (Exception eExc)
        {
            dataClass.logTrace.WriteException(eExc);
            TranUpdateException("ZALROTIX.UpdateSoheader: Ex: " + eExc.Message.ToString());
        }
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSoheader - LogPoint: 59999"); // LogTrace
    }

    /// <summary>
    /// Adds the current ARDETAIL line's amounts onto the ARTRANS row in the database. Comment lines
    /// and L_TYPE "C" or "E" only set DETAIL_LINES. Freight lines also add FREIGHT and FREIGHT_TAX.
    /// DETAIL_LINES is assigned, not added, from the truncated line number, so 12.0 gives 12.
    /// </summary>
    internal void UpdateArtrans()
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArtrans - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000"); // LogTrace
        
        DbCommand.CommandType = System.Data.CommandType.Text;

        if (!IsComment(ARDETAIL.ITEM) && ARDETAIL.L_TYPE != "C" && ARDETAIL.L_TYPE != "E")
        {
            if (IsFreight(ARDETAIL.ITEM))
            {
                // Each of the three SQL texts is built only while its field is empty, then reused
                // on later calls.
                if (SQLUpdateARTRANSTotalValues == "")
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");

                    sSQLUpdate.Append("[FREIGHT] = [FREIGHT] + @Freight, ");
                    sSQLUpdate.Append("[FREIGHT_TAX] = [FREIGHT_TAX] + @FreightTax, ");

                    sSQLUpdate.Append("[GROSS] = [GROSS] + @Gross, ");
                    sSQLUpdate.Append("[COST] = [COST] + @Cost, ");
                    sSQLUpdate.Append("[NETT] = [NETT] + @Nett, ");
                    sSQLUpdate.Append("[DISCOUNT] = [DISCOUNT] + @Discount, ");
                    sSQLUpdate.Append("[STATE_AMOUNT] = [STATE_AMOUNT] + @StateAmount, "); 
                    sSQLUpdate.Append("[WEIGHT] = [WEIGHT] + @Weight, ");
                    sSQLUpdate.Append("[VOLUME] = [VOLUME] + @Volume, ");

                    sSQLUpdate.Append("[TAX] = [TAX] + @Tax, ");
                    
                    sSQLUpdate.Append("[TAX_AMOUNT1] = [TAX_AMOUNT1] + @TaxAmount1, ");
                    sSQLUpdate.Append("[TAX_AMOUNT2] = [TAX_AMOUNT2] + @TaxAmount2, ");
                    sSQLUpdate.Append("[TAX_AMOUNT3] = [TAX_AMOUNT3] + @TaxAmount3, ");
                    sSQLUpdate.Append("[TAX_AMOUNT4] = [TAX_AMOUNT4] + @TaxAmount4, ");
                    sSQLUpdate.Append("[TAX_AMOUNT5] = [TAX_AMOUNT5] + @TaxAmount5, ");
                    sSQLUpdate.Append("[TAX_AMOUNT6] = [TAX_AMOUNT6] + @TaxAmount6, ");
                    
                    sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");
                    
                    sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                    SQLUpdateARTRANSTotalValues = sSQLUpdate.ToString();
                }

                DbCommand.CommandText = SQLUpdateARTRANSTotalValues;

                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("Freight", ARDETAIL.EXTENSION);
                // FreightTax and Tax both receive nLineTaxTotal, so a freight line's tax is added
                // to both columns.
                DbCommand.Parameters.AddWithValue("FreightTax", nLineTaxTotal);
            }
            else
            {
                if (SQLUpdateARTRANSTotalValuesNoFrght == "")
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARTRANS SET ");

                    sSQLUpdate.Append("[GROSS] = [GROSS] + @Gross, ");
                    sSQLUpdate.Append("[COST] = [COST] + @Cost, ");
                    sSQLUpdate.Append("[NETT] = [NETT] + @Nett, ");
                    sSQLUpdate.Append("[DISCOUNT] = [DISCOUNT] + @Discount, ");
                    sSQLUpdate.Append("[STATE_AMOUNT] = [STATE_AMOUNT] + @StateAmount, ");
                    sSQLUpdate.Append("[WEIGHT] = [WEIGHT] + @Weight, ");
                    sSQLUpdate.Append("[VOLUME] = [VOLUME] + @Volume, ");

                    sSQLUpdate.Append("[TAX] = [TAX] + @Tax, ");

                    sSQLUpdate.Append("[TAX_AMOUNT1] = [TAX_AMOUNT1] + @TaxAmount1, ");
                    sSQLUpdate.Append("[TAX_AMOUNT2] = [TAX_AMOUNT2] + @TaxAmount2, ");
                    sSQLUpdate.Append("[TAX_AMOUNT3] = [TAX_AMOUNT3] + @TaxAmount3, ");
                    sSQLUpdate.Append("[TAX_AMOUNT4] = [TAX_AMOUNT4] + @TaxAmount4, ");
                    sSQLUpdate.Append("[TAX_AMOUNT5] = [TAX_AMOUNT5] + @TaxAmount5, ");
                    sSQLUpdate.Append("[TAX_AMOUNT6] = [TAX_AMOUNT6] + @TaxAmount6, ");

                    sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");

                    sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                    SQLUpdateARTRANSTotalValuesNoFrght = sSQLUpdate.ToString();
                }

                DbCommand.CommandText = SQLUpdateARTRANSTotalValuesNoFrght;

                // Every branch clears the parameters before adding its own, so the shared
                // DbCommand carries no stale values from an earlier call.
                DbCommand.Parameters.Clear();
            }

            DbCommand.Parameters.AddWithValue("Gross", ARDETAIL.GROSS);
            DbCommand.Parameters.AddWithValue("Cost", ARDETAIL.COST);
            DbCommand.Parameters.AddWithValue("Nett", ARDETAIL.EXTENSION);
            DbCommand.Parameters.AddWithValue("Discount", ARDETAIL.DISCOUNT);
            DbCommand.Parameters.AddWithValue("StateAmount", ARDETAIL.EXTENSION);
            DbCommand.Parameters.AddWithValue("Weight", ARDETAIL.WEIGHT);
            DbCommand.Parameters.AddWithValue("Volume", ARDETAIL.VOLUME);
            
            DbCommand.Parameters.AddWithValue("Tax", nLineTaxTotal);
            
            // Only indexes 1 to 6 of nLineTaxAmount are used here.
            DbCommand.Parameters.AddWithValue("TaxAmount1", nLineTaxAmount[1]);
            DbCommand.Parameters.AddWithValue("TaxAmount2", nLineTaxAmount[2]);
            DbCommand.Parameters.AddWithValue("TaxAmount3", nLineTaxAmount[3]);
            DbCommand.Parameters.AddWithValue("TaxAmount4", nLineTaxAmount[4]);
            DbCommand.Parameters.AddWithValue("TaxAmount5", nLineTaxAmount[5]);
            DbCommand.Parameters.AddWithValue("TaxAmount6", nLineTaxAmount[6]);
        }
        else
        {
            if (SQLUpdateARTRANSTotalLine == "")
            {
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARTRANS SET ");

                sSQLUpdate.Append("[DETAIL_LINES] = @DetailLine ");

                sSQLUpdate.Append("WHERE [TRAN_NO] = @TranNo");

                SQLUpdateARTRANSTotalLine = sSQLUpdate.ToString();
            }

            DbCommand.CommandText = SQLUpdateARTRANSTotalLine;
            
            DbCommand.Parameters.Clear();
        }

        DbCommand.Parameters.AddWithValue("DetailLine", decimal.Truncate(ARDETAIL.LINE_NO));
        DbCommand.Parameters.AddWithValue("TranNo", ARTRANS.TRAN_NO);

        // Runs on dataClass.sqlInterface's connection and current transaction, so this update
        // commits or rolls back together with the other writes there.
        DbCommand.Connection = dataClass.sqlInterface.dbConnection;
        DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

        int result = DbCommand.ExecuteNonQuery();

        // Above debug level 2, the SQL text and the parameter values, separated by '|', are traced
        // with the row count.
        if (dataClass.iDebugLevel > 2)
        {
            string sParams = " - Params: ";

            foreach (SqlParameter param in DbCommand.Parameters)
            {
                sParams += param.Value + "|";
            }

            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateArtrans - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + "  LogPoint: 10000: " + DbCommand.CommandText + sParams + " Result: " + result.ToString());
        }

        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArtrans - LogPoint: 59999"); // LogTrace
    }

    /// <summary>
    /// Moves ORDER_VALUE_RELEASED from UNRELEASED_ORD to UNPRINTED_INV. For example, with 100
    /// released, 500 becomes 400 and 20 becomes 120. The update is skipped when either StringEx.In
    /// test on ARTRANS.DEBTOR is true.
    /// </summary>
    internal void UpdateArmasterSQL() //updates ARMASTER outstanding by invoice values
    {
        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterSQL - LogPoint: 50000"); // LogTrace

        if (!(StringEx.In("**S", 3, ARTRANS.DEBTOR) | StringEx.In("*M", 2, ARTRANS.DEBTOR)))
        {
            SYSVARS.Clear();
            SYSVARS.Reread();

            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE ARMASTER SET ");
            sSQLUpdate.Append("[UNRELEASED_ORD] = [UNRELEASED_ORD] - @Param1, [UNPRINTED_INV] = [UNPRINTED_INV] + @Param2 ");
            sSQLUpdate.Append("WHERE [CODE] = @Param3");

            // The row is picked by CENTRAL_DEBTOR, while the skip test above looks at DEBTOR.
            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ORDER_VALUE_RELEASED, ORDER_VALUE_RELEASED, ARTRANS.CENTRAL_DEBTOR);

            SYSVARS.Unlock();
        }

        dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateArmasterSQL - LogPoint: 59999"); // LogTrace
    }
}
}
