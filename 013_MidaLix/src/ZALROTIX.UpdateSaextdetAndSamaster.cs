/*
 * Moves the quantities of the current sales order line out of allocated stock at three levels:
 * batch, stock location and the product master SAMASTER. UpdateSaextdet walks the summary lists
 * BLSum and LSum. Depending on the product's allocation method, SYSCONT costing mode and
 * UPDATE_LINE_COST, it either recosts and saves SABATCH records through the record class or sends
 * parameterised SQL to the batch and stock-location tables inside the current transaction.
 * UpdateSamaster recalculates average cost, moves the line quantity from allocated to available
 * and adjusts back-order totals, calling Write_Cost_Change to prepare the SACSTCHG audit row that
 * it then completes and saves. CreateSobakord writes the back-order record for the line. All of
 * them read shared record fields such as SODETAIL, SAMASTER, SYSCONT and ARMASTER, so those must
 * already hold the line and product being processed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Brarara;
using BridaRex;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        // Replacement for the CUMBERSOME UpdateSaextdet function. SaExtDet table stuff removed as agreed with accountant.
        internal void UpdateSaextdet(string sInvoiceNumber, decimal dInvoiceLine)
        {
            // use modifed version of Batch updating procedure from Receipt side for speed and no issue with current Batch class structure

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
            // Works through BLSum and LSum, whose entries carry warehouse, stock code, batch,
            // location, quantity and cost, and pushes their quantities into batch and location
            // stock. Bucket holds the running quantity total of one run of consecutive matching
            // entries, so a single statement covers the whole run.
            decimal Bucket;
            decimal dCostAdj = 0;

            Bucket = 0;
            
            // Rows-affected count of the last ExecuteNonQuery, used only in the trace lines that
            // follow each statement.
            int sqlRetVal = 0;

            // X is the cursor into the summary list and Y its entry count; several loops below
            // have no increment clause and advance X inside their nested do-loops instead.
            int X;
            int Y = 0;
            decimal dPassQty = 0.0000m;
            string sWH;
            string sSC;
            string sLOC;
            string sBT;
            
            
            // The command objects persist between calls, so their parameters are built only on the
            // first call, while CommandText is still empty. Later code addresses parameters by
            // position, so the order of these Add calls fixes the indexes: 0 OnHandQty, 1
            // AllocQty, 2 LastDate, 3 WarntStart, 4 WarntEnd, 5 SoldTo, 6 SoldInv, 7 Warehouse, 8
            // StockCode, 9 Batch.
            if (SqlCommandSABATCHReduceStock.CommandText == "")
            {
                SqlCommandSABATCHReduceStock.CommandType = CommandType.Text;
                SqlCommandSABATCHReduceStock.CommandText = SQLUpdateSABATCHReduceStock;
                SqlCommandSABATCHReduceStock.Parameters.Clear();
                SqlCommandSABATCHReduceStock.Parameters.Add("@OnHandQty", SqlDbType.Decimal);
                // The two quantity parameters are InputOutput, so after execution they can hold
                // values written back by the statement; every use below reassigns them before
                // running it.
                SqlCommandSABATCHReduceStock.Parameters[0].Direction = ParameterDirection.InputOutput;
                SqlCommandSABATCHReduceStock.Parameters[0].Precision = 22;
                SqlCommandSABATCHReduceStock.Parameters[0].Scale = 4;
                SqlCommandSABATCHReduceStock.Parameters[0].Value = 0.0;
                SqlCommandSABATCHReduceStock.Parameters.Add("@AllocQty", SqlDbType.Decimal);
                SqlCommandSABATCHReduceStock.Parameters[1].Direction = ParameterDirection.InputOutput;
                SqlCommandSABATCHReduceStock.Parameters[1].Precision = 22;
                SqlCommandSABATCHReduceStock.Parameters[1].Scale = 4;
                SqlCommandSABATCHReduceStock.Parameters[1].Value = 0.0;
                SqlCommandSABATCHReduceStock.Parameters.Add("@LastDate", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@WarntStart", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@WarntEnd", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@SoldTo", SqlDbType.VarChar, 10).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@SoldInv", SqlDbType.VarChar, 10).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
            }
            // Per-call values: last date and warranty start are today, and warranty end is today
            // plus SAMASTER.WARRANTY_DAYS, so 30 warranty days gives a date 30 days ahead. Debtor,
            // invoice, warehouse and stock code come from the current line and product; only the
            // batch (index 9) and the quantities change per statement.
            SqlCommandSABATCHReduceStock.Parameters[2].Value = DateTime.Today.Date;
            SqlCommandSABATCHReduceStock.Parameters[3].Value = System.DateTime.Now.Date;
            SqlCommandSABATCHReduceStock.Parameters[4].Value = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
            SqlCommandSABATCHReduceStock.Parameters[5].Value = SODETAIL.DEBTOR;
            SqlCommandSABATCHReduceStock.Parameters[6].Value = sInvoiceNumber;
            SqlCommandSABATCHReduceStock.Parameters[7].Value = SAMASTER.WAREHOUSE;
            SqlCommandSABATCHReduceStock.Parameters[8].Value = SAMASTER.CODE;
            // Connection and transaction are reattached on every call so each statement joins the
            // transaction currently held by sqlInterface.
            SqlCommandSABATCHReduceStock.Connection = dataClass.sqlInterface.dbConnection;
            SqlCommandSABATCHReduceStock.Transaction = dataClass.sqlInterface.dbSqlTran;

            // Same one-time build for the stock-location command, whose positional order is 0
            // AllocQty, 1 OnHandQty, 2 Warehouse, 3 StockCode, 4 Batch, 5 Location.
            if (SqlCommandSASTKLOCReduceStock.CommandText == "")
            {
                SqlCommandSASTKLOCReduceStock.CommandType = CommandType.Text;
                SqlCommandSASTKLOCReduceStock.CommandText = SQLUpdateSASTKLOCReduceStock;
                SqlCommandSASTKLOCReduceStock.Parameters.Clear();
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@AllocQty", SqlDbType.Decimal);
                SqlCommandSASTKLOCReduceStock.Parameters[0].Direction = ParameterDirection.InputOutput;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Precision = 22;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Scale = 4;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Value = 0.0;
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@OnHandQty", SqlDbType.Decimal);
                SqlCommandSASTKLOCReduceStock.Parameters[1].Direction = ParameterDirection.InputOutput;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Precision = 22;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Scale = 4;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Value = 0.0;
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Location", SqlDbType.VarChar, 15).Value = "";
            }
            // Warehouse and stock code stay fixed for the whole call; batch (index 4) and location
            // (index 5) are set before each execution.
            SqlCommandSASTKLOCReduceStock.Parameters[2].Value = SAMASTER.WAREHOUSE;
            SqlCommandSASTKLOCReduceStock.Parameters[3].Value = SAMASTER.CODE;
            SqlCommandSASTKLOCReduceStock.Connection = dataClass.sqlInterface.dbConnection;
            SqlCommandSASTKLOCReduceStock.Transaction = dataClass.sqlInterface.dbSqlTran;

            // Same test as LocnsForBatches: when the allocation method is not A or the product
            // type is U, BLSum drives both the batch and the location updates.
            if ((SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U"))
            {
                Y = BLSum.Count;
                // With UPDATE_LINE_COST N, each SABATCH record is loaded, recosted and saved
                // through the record class, while locations go through SQL; otherwise both batches
                // and locations go through SQL only.
                if (UPDATE_LINE_COST == "N")  //update batch qty AND stack locn qty
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                     " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10000.00");
                    // Grouping relies on BLSum holding entries with equal warehouse, stock code
                    // and batch next to each other. The outer loop handles one batch run per pass,
                    // and the nested do-loops move X past it.
                    for (X = 0; X < Y;)
                    {
                        sWH = ((Batch_Locn_Summary)BLSum[X]).WAREHOUSE;
                        sSC = ((Batch_Locn_Summary)BLSum[X]).STOCK_CODE;
                        sBT = ((Batch_Locn_Summary)BLSum[X]).BATCH;
                        // Clear comes before the key fields are set. The warehouse key is filled
                        // only when MULTI_WAREHOUSE is set; otherwise WAREHOUSE keeps whatever
                        // Clear left.
                        SABATCH.Clear();
                        if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = sWH;
                        SABATCH.STOCK_CODE = sSC;
                        SABATCH.BATCH = sBT;
                        // Reread is called only when an exact match on key 1 is found; the updates
                        // that follow are applied to the SABATCH buffer either way.
                        SABATCH.Find(ref FOUND, EQ, 1);
                        if (FOUND) SABATCH.Reread();

                        Bucket = 0;
                        // Outer do-loop: one pass per run of entries sharing a location within the
                        // current batch.
                        do       //yy
                        {
                            sLOC = ((Batch_Locn_Summary)BLSum[X]).LOCATION;
                            dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                            // The unit cost passed to the batch average-cost routine is the
                            // entry's total COST divided by its QUANTITY, so a cost of 50 for 5
                            // units passes 10. The same quantity is taken off ALLOCATED and added
                            // to AVAILABLE on the batch buffer.
                            NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(dPassQty, ((Batch_Locn_Summary)BLSum[X]).COST / dPassQty, ref dCostAdj, ref SYSCONT, ref SAMASTER, ref SABATCH);
                            SABATCH.ALLOCATED = SABATCH.ALLOCATED - dPassQty;
                            SABATCH.AVAILABLE = SABATCH.AVAILABLE + dPassQty;
                            SqlCommandSASTKLOCReduceStock.Parameters[4].Value = sBT;
                            SqlCommandSASTKLOCReduceStock.Parameters[5].Value = sLOC;
                            Bucket = 0;
                            // Inner do-loop: adds each entry's quantity to Bucket and moves X on.
                            // It applies the same cost and quantity step to every further entry
                            // whose warehouse, stock code, batch and location all still match. The
                            // run's first entry was costed above, so the loop adds its quantity
                            // before advancing.
                            do       //ss
                            {
                                Bucket = Bucket + dPassQty;
                                X = X + 1;
                                if (X >= Y) break;
                                if (((Batch_Locn_Summary)BLSum[X]).WAREHOUSE != sWH) break;
                                if (((Batch_Locn_Summary)BLSum[X]).STOCK_CODE != sSC) break;
                                if (((Batch_Locn_Summary)BLSum[X]).BATCH != sBT) break;
                                if (((Batch_Locn_Summary)BLSum[X]).LOCATION != sLOC) break;
                                dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                                NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(dPassQty, ((Batch_Locn_Summary)BLSum[X]).COST / dPassQty, ref dCostAdj, ref SYSCONT, ref SAMASTER, ref SABATCH);
                                SABATCH.ALLOCATED = SABATCH.ALLOCATED - dPassQty;
                                SABATCH.AVAILABLE = SABATCH.AVAILABLE + dPassQty;
                            } while (true);
                            // ss
                            SqlCommandSASTKLOCReduceStock.Parameters[0].Value = Bucket;
                            SqlCommandSASTKLOCReduceStock.Parameters[1].Value = Bucket;
                            // One location statement is sent per location run, with Bucket in both
                            // quantity parameters. Example: entries (B1,L1,2), (B1,L1,3),
                            // (B1,L2,1), (B2,L1,4) give location statements of 5 and 1 for B1,
                            // then 4 for B2 after a separate SABATCH load.
                            sqlRetVal = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                             " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10000.01: " +
                                                             SqlCommandSASTKLOCReduceStock.CommandText + 
                                                             " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value?.ToString() + 
                                                             " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value?.ToString() + 
                                                             " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value?.ToString() + 
                                                             " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value?.ToString() + 
                                                             " Result: " + sqlRetVal.ToString());

                            // The location run has ended; these checks decide whether the next
                            // entry still belongs to the same batch. If it does, the outer do-loop
                            // starts the next location run on the same SABATCH buffer.
                            if (X >= Y)
                                break;

                            if (((Batch_Locn_Summary)BLSum[X]).WAREHOUSE != sWH)
                                break;

                            if (((Batch_Locn_Summary)BLSum[X]).STOCK_CODE != sSC)
                                break;

                            if (((Batch_Locn_Summary)BLSum[X]).BATCH != sBT)
                                break;
                        } while (true);
                        // yy
                        SABATCH.LAST_DATE = System.DateTime.Today.Date;
                        // Once every entry of the batch has been applied, the batch is stamped
                        // with today's date, the warranty window, the line's debtor and the
                        // invoice number, and saved once.
                        SABATCH.WARRANTY_STARTS = System.DateTime.Now.Date;
                        SABATCH.WARRANTY_ENDS = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
                        SABATCH.SOLD_TO = SODETAIL.DEBTOR;
                        SABATCH.SOLD_INVOICE = sInvoiceNumber;
                        SABATCH.Save();

                    }
                }
                else  //update only batch qty
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                     " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.00");
                    // Z remembers where the current batch run starts, so the run can be walked a
                    // second time for its locations.
                    int Z;
                    for (X = 0; X < Y;)
                    {
                        sWH = ((Batch_Locn_Summary)BLSum[X]).WAREHOUSE;
                        sSC = ((Batch_Locn_Summary)BLSum[X]).STOCK_CODE;
                        sBT = ((Batch_Locn_Summary)BLSum[X]).BATCH;
                        // The SABATCH record class is not used on this path; the batch run's total
                        // goes to the SQL command instead.
                        SqlCommandSABATCHReduceStock.Parameters[9].Value = sBT;
                        Bucket = 0;
                        Z = X;
                        // First pass: totals the quantities of the batch run into Bucket and
                        // leaves X on the first entry of the next run, or at Y.
                        do       //ww
                        {
                            dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                            Bucket = Bucket + dPassQty;
                            X = X + 1;
                            if (X >= Y) break;
                            if (((Batch_Locn_Summary)BLSum[X]).WAREHOUSE != sWH) break;
                            if (((Batch_Locn_Summary)BLSum[X]).STOCK_CODE != sSC) break;
                            if (((Batch_Locn_Summary)BLSum[X]).BATCH != sBT) break;
                        } while (true);
                        // ww
                        SqlCommandSABATCHReduceStock.Parameters[0].Value = Bucket;
                        SqlCommandSABATCHReduceStock.Parameters[1].Value = Bucket;
                        // One batch statement is sent per run; with the earlier example, B1 gets 6
                        // and B2 gets 4.
                        sqlRetVal = SqlCommandSABATCHReduceStock.ExecuteNonQuery();
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                         " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.02: " + 
                                                         SqlCommandSABATCHReduceStock.CommandText + 
                                                         " Param1: " + SqlCommandSABATCHReduceStock.Parameters[0].Value?.ToString() + 
                                                         " Param2: " + SqlCommandSABATCHReduceStock.Parameters[1].Value?.ToString() + 
                                                         " Param10: " + SqlCommandSABATCHReduceStock.Parameters[9].Value?.ToString() + 
                                                         " Result: " + sqlRetVal.ToString());

                        // The second pass rewinds to Z and sends one location statement per entry
                        // rather than per location run, so the B1 example gives three statements
                        // of 2, 3 and 1.
                        X = Z;
                        do       //xx
                        {
                            dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                            SqlCommandSASTKLOCReduceStock.Parameters[0].Value = dPassQty;
                            SqlCommandSASTKLOCReduceStock.Parameters[1].Value = dPassQty;
                            SqlCommandSASTKLOCReduceStock.Parameters[4].Value = sBT;
                            SqlCommandSASTKLOCReduceStock.Parameters[5].Value = ((Batch_Locn_Summary)BLSum[X]).LOCATION;
                            sqlRetVal = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                             " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.01: " +
                                                             SqlCommandSASTKLOCReduceStock.CommandText + 
                                                             " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value?.ToString() + 
                                                             " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value?.ToString() + 
                                                             " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value?.ToString() + 
                                                             " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value?.ToString() + 
                                                             " Result: " + sqlRetVal.ToString());
                            X = X + 1;
                            if (X >= Y) break;
                            if (((Batch_Locn_Summary)BLSum[X]).WAREHOUSE != sWH) break;
                            if (((Batch_Locn_Summary)BLSum[X]).STOCK_CODE != sSC) break;
                            if (((Batch_Locn_Summary)BLSum[X]).BATCH != sBT) break;
                        } while (true);
                        // xx
                    }
                }
            }
            else if (SAMASTER.ALLOC_METHOD == "A")
            {
                // no locn sumry, AVAILABLE STOCK AVG: update cumbersome batch qty
                if (SYSCONT.SO_COST == "F")                           // cost code FIFO selected
                {
                    // FIFO costing: BLSum supplies the batches, but no locations are updated from
                    // it; location stock comes from LSum below.
                    Y = BLSum.Count;
                    if (UPDATE_LINE_COST == "N")  // doc costed, sales costed FIFO
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                         " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10002.00");
                       
                        // Each run of matching warehouse, stock code and batch updates one SABATCH
                        // record through the record class, as in the location branch but without
                        // location grouping or SQL.
                        for (X = 0; X < Y;)
                        {
                            sWH = ((Batch_Locn_Summary)BLSum[X]).WAREHOUSE;
                            sSC = ((Batch_Locn_Summary)BLSum[X]).STOCK_CODE;
                            sBT = ((Batch_Locn_Summary)BLSum[X]).BATCH;
                            SABATCH.Clear();
                            if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = sWH;
                            SABATCH.STOCK_CODE = sSC;
                            SABATCH.BATCH = sBT;
                            SABATCH.Find(ref FOUND, EQ, 1);
                            if (FOUND) SABATCH.Reread();

                            do       //vv
                            {
                                dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                                // Same per-entry step as before: the unit cost is COST divided by
                                // QUANTITY, and the quantity moves from ALLOCATED to AVAILABLE on
                                // the batch buffer.
                                NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(dPassQty, ((Batch_Locn_Summary)BLSum[X]).COST / dPassQty, ref dCostAdj, ref SYSCONT, ref SAMASTER, ref SABATCH);
                                SABATCH.ALLOCATED = SABATCH.ALLOCATED - dPassQty;
                                SABATCH.AVAILABLE = SABATCH.AVAILABLE + dPassQty;
                                X = X + 1;
                                if (X >= Y) break;
                                if (((Batch_Locn_Summary)BLSum[X]).WAREHOUSE != sWH) break;
                                if (((Batch_Locn_Summary)BLSum[X]).STOCK_CODE != sSC) break;
                                if (((Batch_Locn_Summary)BLSum[X]).BATCH != sBT) break;
                            } while (true);
                            // vv
                            SABATCH.LAST_DATE = System.DateTime.Today.Date;
                            // Each batch run is stamped and saved once, as in the location branch.
                            SABATCH.WARRANTY_STARTS = System.DateTime.Now.Date;
                            SABATCH.WARRANTY_ENDS = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
                            SABATCH.SOLD_TO = SODETAIL.DEBTOR;
                            SABATCH.SOLD_INVOICE = sInvoiceNumber;
                            SABATCH.Save();
                        }
                        // vv
                    }
                    else  //update bathc qty only - doc costed, sales costed FIFO
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                         " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10003.00");

                        // Unlike the location branch, entries are not grouped here: every BLSum
                        // entry produces its own batch statement, even when consecutive entries
                        // name the same batch.
                        for (X = 0; X < Y; X++)
                        {
                            dPassQty = ((Batch_Locn_Summary)BLSum[X]).QUANTITY;
                            SqlCommandSABATCHReduceStock.Parameters[9].Value = ((Batch_Locn_Summary)BLSum[X]).BATCH;
                            SqlCommandSABATCHReduceStock.Parameters[0].Value = dPassQty;
                            SqlCommandSABATCHReduceStock.Parameters[1].Value = dPassQty;
                            sqlRetVal = SqlCommandSABATCHReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                             " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10003.01: " + 
                                                             SqlCommandSABATCHReduceStock.CommandText + 
                                                             " Param1: " + SqlCommandSABATCHReduceStock.Parameters[0].Value?.ToString() + 
                                                             " Param2: " + SqlCommandSABATCHReduceStock.Parameters[1].Value?.ToString() + 
                                                             " Param10: " + SqlCommandSABATCHReduceStock.Parameters[9].Value?.ToString() + 
                                                             " Result: " + sqlRetVal.ToString());
                        }
                    }
                }
                // Runs for every product with allocation method A, whatever SYSCONT.SO_COST holds;
                // for costing modes other than F, this is the only stock update made here. Y is
                // reloaded from LSum, replacing the BLSum count.
                Y = LSum.Count;
                for (X = 0; X < Y; X++)
                {
                    dPassQty = ((Batch_Locn_Summary)LSum[X]).QUANTITY;
                    SqlCommandSASTKLOCReduceStock.Parameters[0].Value = dPassQty;
                    SqlCommandSASTKLOCReduceStock.Parameters[1].Value = dPassQty;
                    // Location entries here are applied with an empty batch parameter, since
                    // LocnsForBatches is false for these products.
                    SqlCommandSASTKLOCReduceStock.Parameters[4].Value = "";
                    SqlCommandSASTKLOCReduceStock.Parameters[5].Value = ((Batch_Locn_Summary)LSum[X]).LOCATION;
                    sqlRetVal = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + 
                                                     " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10004: " + 
                                                     SqlCommandSASTKLOCReduceStock.CommandText + 
                                                     " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value?.ToString() + 
                                                     " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value?.ToString() + 
                                                     " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value?.ToString() + 
                                                     " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value?.ToString() + 
                                                     " Result: " + sqlRetVal.ToString());
                }

            }

            // Exit trace point; every path through the method reaches it, as none of them returns
            // early.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSaextdet - LogPoint: 59999");
            return;
           
        }
        /// <summary>
        /// Returns true when the product type is U or its allocation method is anything other than
        /// A, the same condition UpdateSaextdet uses to choose the BLSum path that also updates
        /// locations per batch.
        /// </summary>
        internal bool LocnsForBatches()
        {
            // returns true if batches despatched from locations
            return SAMASTER.TYPE.Equals("U") || SAMASTER.ALLOC_METHOD.Equals("A") == false;
        }
        /// <summary>
        /// Applies the current SODETAIL line to SAMASTER: recalculates average cost, writes the
        /// cost audit row, moves the quantity from ALLOCATED to AVAILABLE and adjusts BACK_ORDER.
        /// nBORevQty is subtracted from back-orders, and SODETAIL.BO_QTY is added when back-orders
        /// apply. The changed record is saved; when nothing marked it for saving, only the
        /// back-order change is sent as direct SQL.
        /// </summary>
        internal void UpdateSamaster(string sInvoiceNumber, decimal dInvoiceLine, ref decimal nBORevQty)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSamaster - LogPoint: 50000");
            string swarehouse = SODETAIL.WAREHOUSE;
            string sStockCode = SODETAIL.ITEM;
            decimal dQty = SODETAIL.QUANTITY;
            decimal dBORevQty = SODETAIL.BO_QTY;
            // bSaved chooses between saving the SAMASTER buffer and the direct SQL at the end; it
            // is set when RECNUM is zero or when a non-zero quantity has changed the buffer.
            bool bSaved = false;

            // Core update from SODETAIL logic
            roCNSAC_C_Adj = 0.0000m;
            if ((SAMASTER.RECNUM == 0))
                bSaved = true;

            if (dQty != 0.0000m)
            {
                decimal dOldAvgCost;
                decimal dOldLastCost;
                decimal dOnHand;
                decimal dNewAvgCost;

                dOldAvgCost = SAMASTER.AVERAGE_COST;
                dOldLastCost = SAMASTER.LAST_COST;
                dOnHand = SAMASTER.ON_HAND;
                // Unit cost for the line: THIS_LINE_COST 100 over 4 units gives 25. When
                // SYSCONT_SO_COST is S, the product type is Q and the allocation method is A, it
                // is replaced by the current average cost, so the routine is given the existing
                // average.
                dNewAvgCost = THIS_LINE_COST / dQty;

                // in firm allocate average cost, avg cost update = old avg cost

                if (SYSCONT_SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
                    dNewAvgCost = SAMASTER.AVERAGE_COST;

                // Old average and last cost were captured first so Write_Cost_Change can compare
                // them with what the average-cost routine leaves in SAMASTER. That call also
                // resets SAVE_COST_CHANGE, which decides whether the audit row is saved next.
                NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(SODETAIL.QUANTITY, dNewAvgCost, ref roCNSAC_C_Adj, ref SYSCONT, ref SAMASTER);
                Write_Cost_Change(dOldAvgCost, SAMASTER.AVERAGE_COST, dOldLastCost, SAMASTER.LAST_COST, false);

                // store avg cost delta
                if (SAVE_COST_CHANGE)
                {
                    // Write_Cost_Change filled the key, time and cost fields but leaves saving to
                    // here. This adds the transaction details with quantity and cost negated, so a
                    // 4-unit line costing 100 is stored as -4 and -100, and ON_HAND holds the
                    // value read before the recalculation.
                    SACSTCHG.TRAN_TYPE = "SI";
                    SACSTCHG.CHG_TYPE = "O";
                    SACSTCHG.TRAN_NO = sInvoiceNumber;
                    SACSTCHG.LINE_NO = dInvoiceLine;
                    SACSTCHG.ON_HAND = dOnHand;
                    SACSTCHG.QUANTITY = dQty * (decimal)-1;
                    SACSTCHG.COST = THIS_LINE_COST * (decimal)-1;
                    SACSTCHG.Save();
                }

                // Return the quantity to available in SAMASTER
                SAMASTER.AVAILABLE += dQty;
                // Reverse the quantity out of allocated
                SAMASTER.ALLOCATED -= dQty;
                // Any non-zero quantity forces a full Save, even when RECNUM was not zero.
                bSaved = true;
            }

            // The reversed back-order quantity is taken off the buffer only when the buffer will
            // be saved; otherwise the same amount is handled by the SQL below.
            if (nBORevQty != 0.0000m)
            {
                if (bSaved)
                {
                    SAMASTER.BACK_ORDER -= nBORevQty;
                }
            }

            // Back-order is added only when the line status is not 6, BO_QTY is positive, SYSCONT
            // back-ordering is Y, the SYSDESC value taken by StringEx.Mid is not N,
            // SYSCONT_SO_BACK_ORDER is not Y and the debtor's TAKES_BO is not N.
            if (((SODETAIL_STATUS != 6)
			&& ((dBORevQty + 0) > 0)
			&& ((SYSCONT_SO_BACKORDER_YN == "Y") 
			&& ((StringEx.Mid(SYSDESC.VALUE, 1, 5) != "N") 
			&& ((SYSCONT_SO_BACK_ORDER != "Y")
			&& (ARMASTER.TAKES_BO != "N"))))))
            {
                if (bSaved)
                {
                    SAMASTER.BACK_ORDER += dBORevQty;
                }
            }

            // We need ot save the changes made to SAMSTER
            if (bSaved)
                SAMASTER.Save();
            else
            {
                // Without a saved buffer, both back-order changes are combined into one statement.
                // With BO_QTY 5 and nBORevQty 2 the column rises by 3, the same net effect as -2
                // then +5 on the saved path. When the add conditions fail, only nBORevQty is
                // subtracted, and only if it is non-zero.
                if (((SODETAIL_STATUS != 6)
			    && ((dBORevQty + 0) > 0)
			    && ((SYSCONT_SO_BACKORDER_YN == "Y") 
			    && ((StringEx.Mid(SYSDESC.VALUE, 1, 5) != "N") 
			    && ((SYSCONT_SO_BACK_ORDER != "Y")
			    && (ARMASTER.TAKES_BO != "N"))))))
                {
                    dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] + @Param1" + " WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3", dBORevQty - nBORevQty, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
                else if (nBORevQty != 0.0000m)
                {
                    dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] - @Param1" + " WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3", nBORevQty, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSamaster - LogPoint: 59999");
            return;
            
        }
        /// <summary>
        /// Prepares an SACSTCHG audit record for a SAMASTER cost change but does not save it.
        /// SAVE_COST_CHANGE is reset on every call; it is set, and the record filled, only when the
        /// SYSCONT audit switch is on and either the average or the last cost differs. The method
        /// returns that flag.
        /// </summary>
        internal bool Write_Cost_Change(decimal dOldAvgCost, decimal dNewAvgCost, 
                                        decimal dOldLastCost, decimal dNewLastCost, bool bLock)
        {
            // Write the samastr cost update to the audit
            // saved into SACSTCHG only if enabled in SYSCONT
            // SAVE_COST_CHANGE field is a flag indicating that there is a avg or lst cost change

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Write_Cost_Change - LogPoint: 50000");
            SAVE_COST_CHANGE = false;

            if (SYSCONT_SA_COST_AUDIT)
            {
                if (dOldAvgCost != dNewAvgCost || (dOldLastCost != dNewLastCost))
                {
                    SAVE_COST_CHANGE = true;
                    DateTime dtDateTime = System.DateTime.Now;
                    SACSTCHG.Clear();
                    // bLock adds a Reread call on the cleared record before it is filled;
                    // UpdateSamaster passes false.
                    if (bLock) SACSTCHG.Reread();
                    SACSTCHG.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SACSTCHG.STOCK_CODE = SAMASTER.CODE;
                    // Date, hour, minute and second all come from one DateTime.Now reading, so the
                    // split fields describe the same moment.
                    SACSTCHG.DATE = dtDateTime.Date;
                    SACSTCHG.HOUR = dtDateTime.Hour;
                    SACSTCHG.MIN = dtDateTime.Minute;
                    SACSTCHG.SEC = dtDateTime.Second;
                    SACSTCHG.PERIOD = SYSCONT.SA_PERIOD;
                    SACSTCHG.YEAR = SYSCONT.SA_FIN_YEAR;
                    SACSTCHG.AVG_OLD = dOldAvgCost;
                    SACSTCHG.AVG_NEW = dNewAvgCost;
                    // Each changed flag is set to Y or N on its own: an average cost going from 10
                    // to 12 with the last cost unchanged at 15 writes AVG_CHANGED Y and
                    // LST_CHANGED N.
                    SACSTCHG.AVG_CHANGED = (dOldAvgCost != dNewAvgCost) ? "Y" : "N";
                    SACSTCHG.LST_OLD = dOldLastCost;
                    SACSTCHG.LST_NEW = dNewLastCost;
                    SACSTCHG.LST_CHANGED = (dOldLastCost != dNewLastCost) ? "Y" : "N";
                    // SACSTCHG is saved by the caller
                }
            }


            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Write_Cost_Change - LogPoint: 59999");
            return SAVE_COST_CHANGE;
           
        }
        /// <summary>
        /// Writes the SOBAKORD back-order record for the current SODETAIL order line when
        /// back-orders are enabled in SYSCONT and SYSDESC and the debtor takes them. When the
        /// settings rule them out, nothing is written and DELETE_SOBAKORD keeps its value.
        /// </summary>
        internal void CreateSobakord()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSobakord - LogPoint: 50000");
            if ((SYSCONT_SO_BACKORDER_YN == "Y") 
			&& ((StringEx.Mid(SYSDESC.VALUE, 1, 5) != "N") 
			&& ((SYSCONT_SO_BACK_ORDER != "Y")
			&& (ARMASTER.TAKES_BO != "N"))))
            {
                // An existing record for the same order and line is reread before its fields are
                // overwritten, so the Save below applies to that record. The fields copied are
                // debtor, branch, back-order quantity, warehouse and item.
                if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                   SOBAKORD.Reread();

                SOBAKORD.DEBTOR = SODETAIL.DEBTOR;
                SOBAKORD.BRANCH = SODETAIL.BRANCH;
                SOBAKORD.BO_QTY = SODETAIL.BO_QTY;
                SOBAKORD.WAREHOUSE = SODETAIL.WAREHOUSE;
                SOBAKORD.ITEM = SODETAIL.ITEM;
                SOBAKORD.Save();
                // The shared DELETE_SOBAKORD flag is cleared only on this path, after the Save.
                DELETE_SOBAKORD = false;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSobakord - LogPoint: 59999");
            return;
           
        }
    }
}
