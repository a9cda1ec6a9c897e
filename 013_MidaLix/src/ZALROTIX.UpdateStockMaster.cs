/*
 * Applies one transaction line, held in ARDETAIL with its header in ARTRANS, to stock records: the
 * stock master (SAMASTER), per-batch statistics (SABATEXT), batch and location quantities through
 * SQL commands, cost detail rows (SAEXTDET) and a cost change record (SACSTCHG). updateStockMaster
 * reads class fields set before it runs, such as bInvoice, iSign, BLSum, LSum, dcRebateAmount and
 * bStockLineNoUpdate, and leaves results in fields such as dcIncupdatCost and dcRoundedCost. Its
 * steps run in a fixed order: find or create the master, recost the line from SAEXTDET, move batch
 * and location quantities, recompute average cost, then add month and year totals. The command
 * objects built here are bound to dataClass.sqlInterface.dbConnection and dbSqlTran, so they run
 * inside the transaction held there.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace MidaLix
{
    public partial class ZALROTIX
    {
        private void updateStockMaster()
        {
            // Lines whose DISSECTION is "/O" or "/M", or whose ITEM starts with "/F", leave stock
            // untouched: the method returns before logging or loading anything.
            if ( ARDETAIL.DISSECTION == "/O" )
                return;
            if ( ARDETAIL.ITEM.StartsWith("/F") )
                return;
            if ( ARDETAIL.DISSECTION == "/M" )
                return;
            // Trace point 50000 identifies the line by transaction and line number; the numbered
            // log points below show which branch ran.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockMaster - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + Conversions.ToString(ARDETAIL.LINE_NO) + " - LogPoint: 50000");
            // bDoCredit marks a line whose quantity runs against the document type: a negative
            // quantity on an invoice or a positive one on anything else. For example, an invoice
            // line of -2 or a credit line of 3 sets it, while an invoice line of 5 or a zero
            // quantity on either clears it. Below, it decides whether batch and location
            // quantities are moved and whether the line is recosted.
            if ( bInvoice )
                bDoCredit = ARDETAIL.QUANTITY < Decimal.Zero;
            else
                bDoCredit = ARDETAIL.QUANTITY > Decimal.Zero;
            if ( bDoCredit )
            {
                // Reversing lines always look the master up again, so the quantities and costs
                // they change start from the stored values.
                FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10000");
            }
            else
            {
                // Other lines reuse the SAMASTER already loaded when it matches this line's
                // warehouse and item (trailing spaces ignored). They look it up only when nothing
                // is loaded (RECNUM 0) or the loaded record belongs to another item.
                if ( SAMASTER.RECNUM == 0 || SAMASTER.WAREHOUSE.TrimEnd() != ARDETAIL.WAREHOUSE.TrimEnd() || SAMASTER.CODE.TrimEnd() != ARDETAIL.ITEM.TrimEnd() )
                    FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10001");
            }

            // If RECNUM is still 0, no master was found and one is created. A found record on a
            // reversing line is reread before changes unless bStockLineNoUpdate is set; in that
            // case the master is later updated through SQL instead of being saved.
            if ( SAMASTER.RECNUM == 0 )
            {
                createSamaster();
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10002");
            }
            else if ( bDoCredit && !bStockLineNoUpdate )
            {
                ( ( Brarara.AbstractTable ) SAMASTER ).Reread();
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10003");
            }


            // These quantity and last-sold changes are made in memory only. They are persisted by
            // the SAMASTER.Save near the end; the SQL update path there does not save this object.
            if ( bDoCredit | SAMASTER.RECNUM == 0 )
            {
                if ( !bStockLineNoUpdate )
                {
                    SAMASTER.LAST_SOLD = ARTRANS.DATE_RAISED;
                    // iSign scales the quantity before it is added; for example, QUANTITY -2 with
                    // iSign -1 adds 2 to MTD_QTY and YTD_QTY.
                    SAMASTER.MTD_QTY = SAMASTER.MTD_QTY + ARDETAIL.QUANTITY * Conversions.ToDecimal(iSign);
                    SAMASTER.YTD_QTY = SAMASTER.YTD_QTY + ARDETAIL.QUANTITY * Conversions.ToDecimal(iSign);
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10004");
                }
            }


            // Working variables for the batch and location passes. CreditTotalQty is later reused
            // to hold the line's sales value, not a quantity.
            int count = 0;
            int i = 0;
            var warehouse = string.Empty;
            var stockCode = string.Empty;
            var batch = string.Empty;
            var location = string.Empty;
            decimal batlocQty = default(decimal);
            decimal batlocQtyABS = default(decimal);
            decimal totalCost = default(decimal);
            int iRowCount = 0;
            decimal SqlAdjSAMASTSALive;
            decimal sumABSQty;
            decimal SalesQtyCost;
            decimal SOCost;
            decimal CreditTotalQty;
            // Batch and location work runs for reversing lines, and for items allocated by method
            // "P" on any line so their per-batch statistics are kept. For a "P" item on a
            // non-reversing line, only the SABATEXT totals change and no quantity SQL is run.
            if ( bDoCredit | SAMASTER.ALLOC_METHOD.Equals("P") )
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10005");
                // dcIncupdatCost starts at the line's stored cost and is replaced below only if
                // the recosting query gives a usable total.
                if ( bDoCredit )
                    dcIncupdatCost = ARDETAIL.COST;
                bool bDoStockUpdate = false;
                // The batch command is built once per instance, while its text is still empty.
                // From here on its seven parameters are addressed by position: 0-2 are the three
                // quantities (input/output decimal(22,4)), 3 the date, 4 the warehouse, 5 the
                // stock code and 6 the batch. Adding, removing or reordering one shifts every
                // index used below.
                if ( SqlCommandSABATCHSaCreditUpdate.CommandText == "" )
                {
                    SqlCommandSABATCHSaCreditUpdate.CommandType = CommandType.Text;
                    SqlCommandSABATCHSaCreditUpdate.CommandText = SQLUpdateSABATCHSaCreditUpdate;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Clear();
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@OnCrdQty", SqlDbType.Decimal);
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Precision = 22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Scale = 4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = 0d;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@OnHandQty", SqlDbType.Decimal);
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Precision = 22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Scale = 4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = 0d;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@AvailQty", SqlDbType.Decimal);
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Precision = 22;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Scale = 4;
                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = 0d;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@LastDate", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSABATCHSaCreditUpdate.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                }

                // Date, warehouse and stock code are the same for every batch of this line, so
                // they are set once per call. Connection and transaction are reassigned each time
                // so the reused command follows the current transaction.
                SqlCommandSABATCHSaCreditUpdate.Parameters[3].Value = DateTime.Today.Date;
                SqlCommandSABATCHSaCreditUpdate.Parameters[4].Value = SAMASTER.WAREHOUSE;
                SqlCommandSABATCHSaCreditUpdate.Parameters[5].Value = SAMASTER.CODE;
                SqlCommandSABATCHSaCreditUpdate.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSABATCHSaCreditUpdate.Transaction = dataClass.sqlInterface.dbSqlTran;
                // The location command's text is reset on every call, but its five parameters are
                // added only once: 0 adjustment quantity, 1 warehouse, 2 stock code, 3 batch, 4
                // location. These are also used by index.
                SqlCommandSASTKLOCAdjustStock.CommandType = CommandType.Text;
                SqlCommandSASTKLOCAdjustStock.CommandText = SQLUpdateSASTKLOCIncreaseOnHand;
                if ( SqlCommandSASTKLOCAdjustStock.Parameters.Count == 0 )
                {
                    SqlCommandSASTKLOCAdjustStock.Parameters.Clear();
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@AdjustQty", SqlDbType.Decimal);
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Precision = 22;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Scale = 4;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = 0d;
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Location", SqlDbType.VarChar, 15).Value = "";
                }

                SqlCommandSASTKLOCAdjustStock.Parameters[1].Value = SAMASTER.WAREHOUSE;
                SqlCommandSASTKLOCAdjustStock.Parameters[2].Value = SAMASTER.CODE;
                SqlCommandSASTKLOCAdjustStock.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSASTKLOCAdjustStock.Transaction = dataClass.sqlInterface.dbSqlTran;
                // bDoStockUpdate records whether this reversing line has any batch or location
                // rows to move. Items not allocated by "A", or of type "U", need rows in BLSum;
                // "A" items need LSum rows, or BLSum rows when SYSCONT.SO_COST is "F". Its only
                // effect is at the point where a zero recosting total may replace dcIncupdatCost.
                if ( SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" )
                {
                    if ( bDoCredit & BLSum.Count > 0 )
                        bDoStockUpdate = true;
                }
                else if ( SAMASTER.ALLOC_METHOD == "A" )
                {
                    if ( bDoCredit )
                    {
                        if ( SYSCONT.SO_COST == "F" )
                        {
                            if ( BLSum.Count > 0 )
                                bDoStockUpdate = true;
                        }

                        if ( LSum.Count > 0 )
                            bDoStockUpdate = true;
                    }
                }

                if ( bDoCredit )
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10010");
                    // Unless the transaction's CREATED_IN is "W", copySAEXTDETRecsWithUpdate runs
                    // first and the query below also sets DUPLICATED to 'Y' on the rows it
                    // recosts.
                    if ( Operators.CompareString(ARTRANS.CREATED_IN, "W", false) != 0 )
                        copySAEXTDETRecsWithUpdate();
                    // A costing unit of zero is treated as 1 so the divisions below never divide
                    // by zero. Costs are per costing unit; for example, a cost of 12 with costing
                    // unit 100 gives 0.12 per item.
                    decimal stkCostingUnit = SAMASTER.COSTING_UNIT == Decimal.Zero ? Decimal.One : SAMASTER.COSTING_UNIT;
                    sSQLUpdate.Length = 0;
                    // The query recosts this line's SAEXTDET rows (TYPE 'D', TRAN_TYPE 'I'). In
                    // the same UPDATE it adds each row's new cost into the variable @INCUPDATCOST,
                    // which is selected at the end as the line's total cost.
                    sSQLUpdate.Append("DECLARE @INCUPDATCOST Decimal(16,4) ");
                    sSQLUpdate.Append("SET @INCUPDATCOST = 0.0000 ");
                    sSQLUpdate.Append("UPDATE EXT SET ");
                    if ( Operators.CompareString(ARTRANS.CREATED_IN, "W", false) != 0 )
                        sSQLUpdate.Append("EXT.DUPLICATED = 'Y', ");
                    // Batch costing takes each row's unit cost from its SABATCH record. The LEFT
                    // JOIN with ISNULL costs a row with no matching batch at zero rather than
                    // dropping it from the update.
                    if ( SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || Operators.CompareString(SYSCONT.SO_COST, "F", false) == 0 )
                    {
                        // InvariantCulture keeps '.' as the decimal separator in the SQL literal,
                        // whatever the machine's regional settings.
                        sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / " + stkCostingUnit.ToString(CultureInfo.InvariantCulture) + ")), ");
                        sSQLUpdate.Append("@INCUPDATCOST = (@INCUPDATCOST + (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / " + stkCostingUnit.ToString(CultureInfo.InvariantCulture) + "))) ");
                        sSQLUpdate.Append("FROM SAEXTDET EXT ");
                        sSQLUpdate.Append("LEFT JOIN SABATCH BAT ON EXT.WAREHOUSE = BAT.WAREHOUSE AND EXT.STOCK_CODE = BAT.STOCK_CODE AND EXT.BATCH = BAT.BATCH ");
                    }
                    else
                    {
                        // Otherwise one cost applies to every row: the standard cost when SO_COST
                        // is "S", else the average cost, divided by the costing unit. For example,
                        // average cost 12, costing unit 100 and a row quantity of 50 give EXT.COST
                        // 6.
                        decimal itemCost = Operators.CompareString(SYSCONT.SO_COST, "S", false) == 0 ? SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST;
                        decimal cost = itemCost / stkCostingUnit;
                        sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * " + cost.ToString(CultureInfo.InvariantCulture) + "), ");
                        sSQLUpdate.Append("@INCUPDATCOST = (@INCUPDATCOST + (EXT.QUANTITY * " + cost.ToString(CultureInfo.InvariantCulture) + ")) ");
                        sSQLUpdate.Append("FROM SAEXTDET EXT ");
                    }

                    sSQLUpdate.Append("WHERE EXT.TYPE = 'D' AND EXT.TRAN_TYPE = 'I' AND ");
                    sSQLUpdate.Append("EXT.TRAN_NO = @Param1 AND EXT.LINE_NO = @Param2 ");
                    sSQLUpdate.Append("SELECT @INCUPDATCOST AS [INCUPDATCOST]");
                    // TRAN_NO and LINE_NO follow the text, in the order of @Param1 and @Param2.
                    object calcIncCostResult = dataClass.ExecuteScalar(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);
                    // A total of zero is taken only when there were batch or location rows to
                    // move; otherwise the stored line cost set earlier stands.
                    if ( bDoStockUpdate || Conversions.ToDecimal(calcIncCostResult) != Decimal.Zero )
                        dcIncupdatCost = Conversions.ToDecimal(calcIncCostResult);
                    if ( Operators.CompareString(ARTRANS.CREATED_IN, "W", false) != 0 )
                        updateSAEXTDETRecs();
                }

                // Items not allocated by "A", or of type "U", are walked batch by batch through
                // BLSum. Consecutive entries with the same warehouse, stock code and batch form
                // one batch, so BLSum must be ordered on those keys. A key that reappears later
                // starts a new group and a second update.
                if ( SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" )
                {
                    i = 0;
                    count = BLSum.Count;
                    CreditTotalQty = default(decimal);
                    if ( SAMASTER.ALLOC_METHOD == "P" )
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.00");
                        // This is the net line value in local currency per unit; for example,
                        // GROSS 110, DISCOUNT 10, INVOICE_RATE 2 and QUANTITY 5 give 10. A zero
                        // INVOICE_RATE or QUANTITY makes the decimal division throw
                        // DivideByZeroException.
                        decimal newSalesUnitCost = ( ARDETAIL.GROSS - ARDETAIL.DISCOUNT ) / ARTRANS.INVOICE_RATE / ARDETAIL.QUANTITY;
                        decimal wbaSumAbsQty = default(decimal);
                        while ( i < count )
                        {
                            warehouse = ( (Batch_Locn_Summary)BLSum[i] ).WAREHOUSE;
                            stockCode = ( (Batch_Locn_Summary)BLSum[i] ).STOCK_CODE;
                            batch = ( (Batch_Locn_Summary)BLSum[i] ).BATCH;
                            // Parameter 6 holds the batch for the batch-level update issued once
                            // this batch's entries are consumed. CreditTotalQty restarts for each
                            // batch.
                            if ( bDoCredit )
                            {
                                SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = batch;
                                CreditTotalQty = default(decimal);
                            }

                            if ( Operators.CompareString(SAMASTER.ALLOC_METHOD, "P", false) == 0 )
                            {
                                // An existing per-batch statistics record is reread before it is
                                // changed. When FindSabatext finds none, the reorder and
                                // production settings are seeded from the master.
                                if ( FindSabatext(warehouse, stockCode, batch) )
                                {
                                    ( ( Brarara.AbstractTable ) SABATEXT ).Reread();
                                }
                                else
                                {
                                    SABATEXT.REORDER_MIN = SAMASTER.REORDER_MIN;
                                    SABATEXT.REORDER_MAX = SAMASTER.REORDER_MAX;
                                    SABATEXT.REORDER_POINT = SAMASTER.REORDER_POINT;
                                    SABATEXT.REORDER_MULT = SAMASTER.REORDER_MULT;
                                    SABATEXT.PROD_MIN = SAMASTER.PROD_MIN;
                                    SABATEXT.PROD_MAX = SAMASTER.PROD_MAX;
                                    SABATEXT.PROD_MULT = SAMASTER.PROD_MULT;
                                    SABATEXT.PROD_POINT = SAMASTER.PROD_POINT;
                                    SABATEXT.LEAD_TIME = SAMASTER.LEAD_TIME;
                                }
                            }

                            // Middle loop, one pass per location within the batch. The entry at i
                            // is always read first, so each location group has at least one entry.
                            while ( true )
                            {
                                location = ( (Batch_Locn_Summary)BLSum[i] ).LOCATION;
                                batlocQty = ( (Batch_Locn_Summary)BLSum[i] ).QUANTITY;
                                batlocQtyABS = Math.Abs(batlocQty);
                                // Batch totals add absolute quantities, so entries of -2 and 3
                                // both increase the amount later sent to SABATCH.
                                if ( bDoCredit )
                                {
                                    CreditTotalQty = checked(CreditTotalQty + batlocQtyABS);
                                }

                                if ( Operators.CompareString(SAMASTER.ALLOC_METHOD, "P", false) == 0 )
                                {
                                    totalCost = ( (Batch_Locn_Summary)BLSum[i] ).COST;
                                    // The sales value of these units is the per-unit net value
                                    // times the signed entry quantity; a unit value of 10 and
                                    // quantity -2 give -20 before iSign is applied.
                                    dcLocalAmount = checked(newSalesUnitCost * batlocQty);
                                    SABATEXT.MTD_QTY = SABATEXT.MTD_QTY + batlocQty * Conversions.ToDecimal(iSign);
                                    SABATEXT.YTD_QTY = SABATEXT.YTD_QTY + batlocQty * Conversions.ToDecimal(iSign);
                                    SABATEXT.MTD_COST = SABATEXT.MTD_COST + totalCost * Conversions.ToDecimal(iSign);
                                    SABATEXT.YTD_COST = SABATEXT.YTD_COST + totalCost * Conversions.ToDecimal(iSign);
                                    SABATEXT.MTD_VALUE = SABATEXT.MTD_VALUE + dcLocalAmount * Conversions.ToDecimal(iSign);
                                    SABATEXT.YTD_VALUE = SABATEXT.YTD_VALUE + dcLocalAmount * Conversions.ToDecimal(iSign);
                                }

                                if ( bDoCredit )
                                {
                                    SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = batch;
                                    SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = location;
                                    wbaSumAbsQty = default(decimal);
                                }

                                // Inner loop: it adds the current entry's absolute quantity to the
                                // location total, then advances i and repeats while the next entry
                                // has the same warehouse, stock code, batch and location, reading
                                // that entry's figures in turn. It leaves i on the first entry of
                                // the next group, or at count.
                                while ( true )
                                {
                                    if ( bDoCredit )
                                        wbaSumAbsQty += batlocQtyABS;
                                    checked
                                    {
                                        ++i;
                                        if ( i >= count )
                                        {
                                            break;
                                        }

                                        if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).WAREHOUSE, warehouse, false) != 0 )
                                        {
                                            break;
                                        }

                                        if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).STOCK_CODE, stockCode, false) != 0 )
                                        {
                                            break;
                                        }

                                        if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).BATCH, batch, false) != 0 )
                                        {
                                            break;
                                        }

                                        if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).LOCATION, location, false) != 0 )
                                        {
                                            break;
                                        }

                                        // This repeats the statistics work of the block above for
                                        // each further entry at the same location.
                                        batlocQty = ( (Batch_Locn_Summary)BLSum[i] ).QUANTITY;
                                        batlocQtyABS = Math.Abs(batlocQty);
                                        if ( bDoCredit )
                                        {
                                            CreditTotalQty = checked(CreditTotalQty + batlocQtyABS);
                                        }

                                        if ( Operators.CompareString(SAMASTER.ALLOC_METHOD, "P", false) == 0 )
                                        {
                                            totalCost = ( (Batch_Locn_Summary)BLSum[i] ).COST;
                                            dcLocalAmount = checked(newSalesUnitCost * batlocQty);
                                            SABATEXT.MTD_QTY = SABATEXT.MTD_QTY + batlocQty * Conversions.ToDecimal(iSign);
                                            SABATEXT.YTD_QTY = SABATEXT.YTD_QTY + batlocQty * Conversions.ToDecimal(iSign);
                                            SABATEXT.MTD_COST = SABATEXT.MTD_COST + totalCost * Conversions.ToDecimal(iSign);
                                            SABATEXT.YTD_COST = SABATEXT.YTD_COST + totalCost * Conversions.ToDecimal(iSign);
                                            SABATEXT.MTD_VALUE = SABATEXT.MTD_VALUE + dcLocalAmount * Conversions.ToDecimal(iSign);
                                            SABATEXT.YTD_VALUE = SABATEXT.YTD_VALUE + dcLocalAmount * Conversions.ToDecimal(iSign);
                                        }
                                    }
                                }

                                // One location update is sent per location group, carrying the
                                // summed absolute quantity. For example, entries (L1, -2), (L1,
                                // -3), (L2, 4) in one batch send 5 for L1 and 4 for L2, and later
                                // 9 for the batch.
                                if ( bDoCredit )
                                {
                                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = wbaSumAbsQty;
                                    iRowCount = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.01: " + SqlCommandSASTKLOCAdjustStock.CommandText + " Param1: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[0].Value) + " Param4: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[3].Value) + " Param5: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[4].Value) + " Result: " + Conversions.ToString(iRowCount));
                                }

                                // The loop stays in the same batch only while the next entry
                                // shares warehouse, stock code and batch; a new location alone
                                // just starts another pass of the middle loop.
                                if ( i >= count )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).WAREHOUSE, warehouse, false) != 0 )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).STOCK_CODE, stockCode, false) != 0 )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).BATCH, batch, false) != 0 )
                                {
                                    break;
                                }
                            }

                            // The batch total goes into all three quantity parameters; how each
                            // column uses it is set by the text in SQLUpdateSABATCHSaCreditUpdate.
                            if ( bDoCredit )
                            {
                                SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = CreditTotalQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = CreditTotalQty;
                                SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = CreditTotalQty;
                                iRowCount = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10011.02: " + SqlCommandSABATCHSaCreditUpdate.CommandText + " Param1: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value) + " Param2: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value) + " Param3: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value) + " Param7: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value) + " Result: " + Conversions.ToString(iRowCount));
                            }

                            // SABATEXT is saved once per batch, after all its entries have been
                            // added.
                            if ( Operators.CompareString(SAMASTER.ALLOC_METHOD, "P", false) == 0 )
                                ( ( Brarara.AbstractTable ) SABATEXT ).Save();
                        }
                    }
                    else if ( bDoCredit )
                    {
                        // Reversing lines for other methods update each BLSum entry's location
                        // separately with its signed quantity, and sum the signed quantities for
                        // the batch. The "P" path above uses absolute sums instead.
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.00");
                        while ( i < count )
                        {
                            warehouse = ( (Batch_Locn_Summary)BLSum[i] ).WAREHOUSE;
                            stockCode = ( (Batch_Locn_Summary)BLSum[i] ).STOCK_CODE;
                            batch = ( (Batch_Locn_Summary)BLSum[i] ).BATCH;
                            SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = batch;
                            CreditTotalQty = default(decimal);
                            while ( true )
                            {
                                batlocQty = ( (Batch_Locn_Summary)BLSum[i] ).QUANTITY;
                                CreditTotalQty += batlocQty;
                                SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = batlocQty;
                                SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = batch;
                                SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ( (Batch_Locn_Summary)BLSum[i] ).LOCATION;
                                iRowCount = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.01: " + SqlCommandSASTKLOCAdjustStock.CommandText + " Param1: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[0].Value) + " Param4: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[3].Value) + " Param5: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[4].Value) + " Result: " + Conversions.ToString(iRowCount));
                                checked
                                {
                                    // i advances only here. The checks after it end the batch on a
                                    // change of warehouse, stock code or batch, or at the end of
                                    // the list.
                                    ++i;
                                }

                                if ( i >= count )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).WAREHOUSE, warehouse, false) != 0 )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).STOCK_CODE, stockCode, false) != 0 )
                                {
                                    break;
                                }

                                if ( Operators.CompareString(( (Batch_Locn_Summary)BLSum[i] ).BATCH, batch, false) != 0 )
                                {
                                    break;
                                }
                            }

                            SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = CreditTotalQty;
                            SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = CreditTotalQty;
                            SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = CreditTotalQty;
                            iRowCount = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10012.02: " + SqlCommandSABATCHSaCreditUpdate.CommandText + " Param1: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value) + " Param2: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value) + " Param3: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value) + " Param7: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value) + " Result: " + Conversions.ToString(iRowCount));
                        }
                    }
                }
                else if ( Operators.CompareString(SAMASTER.ALLOC_METHOD, "A", false) == 0 )
                {
                    // Items allocated by "A" are updated per entry, with no grouping: when SO_COST
                    // is "F", each BLSum entry drives one batch update, and then each LSum entry
                    // drives one location update.
                    if ( bDoCredit )
                    {
                        if ( Operators.CompareString(SYSCONT.SO_COST, "F", false) == 0 )
                        {
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.00");
                            count = BLSum.Count;
                            i = 0;
                            checked
                            {
                                for ( ; i < count; ++i )
                                {
                                    batlocQty = ( (Batch_Locn_Summary)BLSum[i] ).QUANTITY;
                                    SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value = ( (Batch_Locn_Summary)BLSum[i] ).BATCH;
                                    SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value = batlocQty;
                                    SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value = batlocQty;
                                    SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value = batlocQty;
                                    iRowCount = SqlCommandSABATCHSaCreditUpdate.ExecuteNonQuery();
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.01: " + SqlCommandSABATCHSaCreditUpdate.CommandText + " Param1: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[0].Value) + " Param2: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[1].Value) + " Param3: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[2].Value) + " Param7: " + Conversions.ToString(SqlCommandSABATCHSaCreditUpdate.Parameters[6].Value) + " Result: " + Conversions.ToString(iRowCount));
                                }
                            }
                        }

                        count = LSum.Count;
                        i = 0;
                        checked
                        {
                            for ( ; i < count; ++i )
                            {
                                SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = ( (Batch_Locn_Summary)LSum[i] ).QUANTITY;
                                // LSum entries carry no batch, so the batch parameter is set to an
                                // empty string.
                                SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = "";
                                SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ( (Batch_Locn_Summary)LSum[i] ).LOCATION;
                                iRowCount = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10013.02: " + SqlCommandSASTKLOCAdjustStock.CommandText + " Param1: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[0].Value) + " Param4: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[3].Value) + " Param5: " + Conversions.ToString(SqlCommandSASTKLOCAdjustStock.Parameters[4].Value) + " Result: " + Conversions.ToString(iRowCount));
                            }
                        }
                    }
                }
            }

            // The master is recosted only for reversing lines that change the master in memory,
            // because the new average cost is persisted when SAMASTER is saved below.
            if ( bDoCredit && !bStockLineNoUpdate )
            {
                // Old average cost, last cost and on-hand are captured before
                // CALC_NEW_STOCK_AVG_COST so the change can be logged and recorded afterwards.
                var oldAvgCost = SAMASTER.AVERAGE_COST;
                var oldLastCost = SAMASTER.LAST_COST;
                decimal oldOnHand = SAMASTER.ON_HAND;
                uiCNSAC_C_Adj = 0.00m;
                // This is the unit cost of the returned quantity from the recosted total; for
                // example, a total of 30 over QUANTITY 3 gives 10. A zero QUANTITY throws here.
                // When SYSCONT_SO_COST is "S" on a type "Q", "A" item, the current average cost is
                // used instead.
                SqlAdjSAMASTSALive = dcIncupdatCost / ARDETAIL.QUANTITY;
                if ( SYSCONT_SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A") )
                    SqlAdjSAMASTSALive = SAMASTER.AVERAGE_COST;
                // The quantity is passed as an absolute value. SYSCONT and SAMASTER go by
                // reference, and the costs read afterwards come from SAMASTER as it stands after
                // the call.
                NexSAC.CALC_NEW_STOCK_AVG_COST(Math.Abs(ARDETAIL.QUANTITY), SqlAdjSAMASTSALive, ref uiCNSAC_C_Adj, ref SYSCONT, ref SAMASTER);
                Write_Cost_Change(oldAvgCost, SAMASTER.AVERAGE_COST, oldLastCost, SAMASTER.LAST_COST, false);
                if ( SAVE_COST_CHANGE )
                {
                    // TRAN_TYPE is "SI" for invoices and "SC" otherwise. EDIT_STATUS is set only
                    // on a record that has no RECNUM yet.
                    SACSTCHG.TRAN_TYPE = bInvoice ? "SI" : "SC";
                    SACSTCHG.CHG_TYPE = "I";
                    SACSTCHG.TRAN_NO = ARDETAIL.TRAN_NO.TrimEnd();
                    SACSTCHG.LINE_NO = ARDETAIL.LINE_NO;
                    SACSTCHG.ON_HAND = oldOnHand;
                    SACSTCHG.QUANTITY = Math.Abs(ARDETAIL.QUANTITY);
                    SACSTCHG.COST = Math.Abs(dcIncupdatCost);
                    if ( SACSTCHG.RECNUM.Equals(0) )
                        SACSTCHG.EDIT_STATUS = 11m;
                    ( ( Brarara.AbstractTable ) SACSTCHG ).Save();
                }

                // The line cost is rounded to four places before the comparison, so differences
                // beyond that precision do not rewrite the records.
                dcIncupdatCost = DecimalEx.Round(dcIncupdatCost, 4);
                if ( !dcIncupdatCost.Equals(ARDETAIL.COST) )
                {
                    ARTRANS.COST = ARTRANS.COST - ARDETAIL.COST + dcIncupdatCost;
                    ( ( Brarara.AbstractTable ) ARTRANS ).Save();
                    ARDETAIL.COST = dcIncupdatCost;
                    ( ( Brarara.AbstractTable ) ARDETAIL ).Save();
                }

                // dcRoundedCost feeds the master cost totals below. Outside this branch, both
                // fields keep whatever values they already held.
                dcRoundedCost = DecimalEx.Round(dcIncupdatCost, 4);
                dcRoundedCost2 = DecimalEx.Round(dcIncupdatCost);
            }

            // sumABSQty is the quantity times iSign, not an absolute value.
            sumABSQty = checked(ARDETAIL.QUANTITY * Conversions.ToDecimal(iSign));
            // The cost added to the master excludes dcRebateAmount, which is kept separately in
            // SOCost. Both are scaled by iSign.
            SalesQtyCost = checked(( dcRoundedCost - dcRebateAmount ) * Conversions.ToDecimal(iSign));
            SOCost = checked(dcRebateAmount * Conversions.ToDecimal(iSign));
            // CreditTotalQty is reused for the sales value: net amount over INVOICE_RATE, rounded,
            // times iSign. For example, GROSS 110, DISCOUNT 10, rate 2 and iSign -1 give -50.
            dcLocalAmount = DecimalEx.Round(( ARDETAIL.GROSS - ARDETAIL.DISCOUNT ) / ARTRANS.INVOICE_RATE);
            CreditTotalQty = checked(dcLocalAmount * Conversions.ToDecimal(iSign));
            // Masters just created, or changed in memory by a reversing line, are saved as whole
            // objects; this also writes the quantity, date and cost changes made earlier.
            // Otherwise the month and year totals are added directly with an UPDATE, which leaves
            // the loaded SAMASTER unchanged, so its totals do not include this line.
            if ( SAMASTER.RECNUM == 0 || bDoCredit && !bStockLineNoUpdate )
            {
                SAMASTER.MTD_COST = SAMASTER.MTD_COST + SalesQtyCost;
                SAMASTER.YTD_COST = SAMASTER.YTD_COST + SalesQtyCost;
                SAMASTER.MTD_REBATE = SAMASTER.MTD_REBATE + SOCost;
                SAMASTER.YTD_REBATE = SAMASTER.YTD_REBATE + SOCost;
                SAMASTER.MTD_VALUE = SAMASTER.MTD_VALUE + CreditTotalQty;
                SAMASTER.YTD_VALUE = SAMASTER.YTD_VALUE + CreditTotalQty;
                ( ( Brarara.AbstractTable ) SAMASTER ).Save();
            }
            else
            {
                DbCommand.CommandType = CommandType.Text;
                // With bStockLineNoUpdate, only values, costs and rebates are added; otherwise
                // quantities and LAST_SOLD are updated too. Each statement text is built once and
                // kept in a field for later calls.
                if ( bStockLineNoUpdate )
                {
                    if ( Operators.CompareString(SQLUpdateSAMASTERCostsSales, "", false) == 0 )
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, [MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                        sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, [YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                        sSQLUpdate.Append("WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode");
                        SQLUpdateSAMASTERCostsSales = sSQLUpdate.ToString();
                    }

                    DbCommand.CommandText = SQLUpdateSAMASTERCostsSales;
                    // Parameters are cleared on every call because the same command serves both
                    // statements, which use different parameter sets.
                    DbCommand.Parameters.Clear();
                }
                else
                {
                    if ( Operators.CompareString(SQLUpdateSAMASTERQtysCostsSales, "", false) == 0 )
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[MTD_QTY] = [MTD_QTY] + @Qty, [MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, [MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                        sSQLUpdate.Append("[YTD_QTY] = [YTD_QTY] + @QtyY, [YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, [YTD_REBATE] = [YTD_REBATE] + @RebateY, ");
                        sSQLUpdate.Append("[LAST_SOLD] = @LastSaleDate WHERE [WAREHOUSE] = @Warehouse AND [CODE] = @StockCode");
                        SQLUpdateSAMASTERQtysCostsSales = sSQLUpdate.ToString();
                    }

                    DbCommand.CommandText = SQLUpdateSAMASTERQtysCostsSales;
                    DbCommand.Parameters.Clear();
                    DbCommand.Parameters.AddWithValue("@Qty", sumABSQty);
                }

                // Month and year columns receive the same amounts under separate parameter names.
                // @QtyY and @LastSaleDate are added only for the statement that uses them.
                DbCommand.Parameters.AddWithValue("@Sales", CreditTotalQty);
                DbCommand.Parameters.AddWithValue("@Cost", SalesQtyCost);
                DbCommand.Parameters.AddWithValue("@Rebate", SOCost);
                if ( !bStockLineNoUpdate )
                {
                    DbCommand.Parameters.AddWithValue("@QtyY", sumABSQty);
                }

                DbCommand.Parameters.AddWithValue("@SalesY", CreditTotalQty);
                DbCommand.Parameters.AddWithValue("@CostY", SalesQtyCost);
                DbCommand.Parameters.AddWithValue("@RebateY", SOCost);
                if ( !bStockLineNoUpdate )
                {
                    DbCommand.Parameters.AddWithValue("@LastSaleDate", ARTRANS.DATE_RAISED);
                }

                // The WHERE uses the line's warehouse and item as stored, without the TrimEnd
                // applied when the master was looked up.
                DbCommand.Parameters.AddWithValue("@Warehouse", ARDETAIL.WAREHOUSE);
                DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iRowCount = DbCommand.ExecuteNonQuery();
                // At a debug level above 2, the statement, every parameter value followed by '|'
                // and the affected row count are logged.
                if ( dataClass.iDebugLevel > 2 )
                {
                    var paramValues = " - Params: ";
                    checked
                    {
                        foreach ( SqlParameter param in DbCommand.Parameters )
                        {
                            paramValues = paramValues + Conversions.ToString(param.Value) + "|";
                        }

                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateStockMaster - LogPoint: 10000: " + DbCommand.CommandText + paramValues + " Result: " + Conversions.ToString(iRowCount));
                    }
                }
            }
        }
    }
}
