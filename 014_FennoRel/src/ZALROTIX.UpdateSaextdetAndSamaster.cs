/*
 * Posts one sales-order line's stock movement to the stock master, batch, location, cost-audit and
 * back-order records. UpdateSaextdet walks the BLSum or LSum summary lists in runs of consecutive
 * entries that share warehouse, stock code and batch. It reduces batch and location quantities
 * either through the SABATCH record with cost recalculation or through two SQL commands that are
 * built once and reused. UpdateSamaster recalculates SAMASTER cost and quantities and calls
 * Write_Cost_Change, which fills SACSTCHG and sets SAVE_COST_CHANGE; UpdateSamaster then reads
 * that flag before completing and saving the audit row. CreateSobakord writes the back-order row
 * under the same back-order settings, and every method works on shared records such as SODETAIL
 * and SAMASTER.
 */
namespace FennoRel
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using BridaRex;
    using SYCLDMOD;
    using IxdaNia;

    public partial class ZALROTIX
    {
        /// <summary>
        /// Reduces batch and location stock for the current SODETAIL/SAMASTER line. The SQL
        /// commands join whatever transaction dataClass.sqlInterface currently holds.
        /// sInvoiceNumber is stamped on batch rows as the sold invoice.
        /// </summary>
        internal void UpdateSaextdet(string sInvoiceNumber, decimal dInvoiceLine)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // Passed by ref to every CALC_NEW_BATCH_AVG_COST_DOWN call and never reset inside this
            // method, so whatever one call writes is what the next call receives.
            decimal TOTAL_COST = 0m;
            int res;
            int LINES_COUNT = 0;
            decimal QUANTITY = 0.0000M;
            string p_WAREHOUSE = String.Empty;
            string p_STOCK_CODE = String.Empty;
            string p_BATCH = String.Empty;
            string p_LOCATION = String.Empty;

            // The batch command is set up lazily: an empty CommandText marks first use, and the
            // parameters are added once. Later code addresses them only by index (0 OnHandQty, 1
            // AllocQty, 2 LastDate, 3 WarntStart, 4 WarntEnd, 5 SoldTo, 6 SoldInv, 7 Warehouse, 8
            // StockCode, 9 Batch), so the order of the Add calls must not change.
            SqlCommandSABATCHReduceStock.CommandType = System.Data.CommandType.Text;
            if (SqlCommandSABATCHReduceStock.CommandText == "")
            {
                SqlCommandSABATCHReduceStock.CommandText = SQLUpdateSABATCHReduceStock;

                SqlCommandSABATCHReduceStock.Parameters.Clear();
                SqlCommandSABATCHReduceStock.Parameters.Add("@OnHandQty", System.Data.SqlDbType.Decimal);
                // Both quantity parameters are InputOutput decimal(22,4), so values with more than
                // four decimal places are sent at that scale.
                SqlCommandSABATCHReduceStock.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                SqlCommandSABATCHReduceStock.Parameters[0].Precision = 22;
                SqlCommandSABATCHReduceStock.Parameters[0].Scale = 4;
                SqlCommandSABATCHReduceStock.Parameters[0].Value = 0.0000;
                SqlCommandSABATCHReduceStock.Parameters.Add("@AllocQty", System.Data.SqlDbType.Decimal);
                SqlCommandSABATCHReduceStock.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                SqlCommandSABATCHReduceStock.Parameters[1].Precision = 22;
                SqlCommandSABATCHReduceStock.Parameters[1].Scale = 4;
                SqlCommandSABATCHReduceStock.Parameters[1].Value = 0.0000;
                SqlCommandSABATCHReduceStock.Parameters.Add("@LastDate", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@WarntStart", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@WarntEnd", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                SqlCommandSABATCHReduceStock.Parameters.Add("@SoldTo", System.Data.SqlDbType.VarChar, 10).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@SoldInv", System.Data.SqlDbType.VarChar, 10).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                SqlCommandSABATCHReduceStock.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
            }
            // These values are refreshed on every call, even when the command already exists,
            // because they depend on the current line. Batch (index 9) is set per group further
            // down. The warranty end is today plus WARRANTY_DAYS; for example, 30 days gives today
            // + 30.
            SqlCommandSABATCHReduceStock.Parameters[2].Value = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            SqlCommandSABATCHReduceStock.Parameters[3].Value = System.DateTime.Now.Date;
            SqlCommandSABATCHReduceStock.Parameters[4].Value = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
            SqlCommandSABATCHReduceStock.Parameters[5].Value = SODETAIL.DEBTOR;
            SqlCommandSABATCHReduceStock.Parameters[6].Value = sInvoiceNumber;
            SqlCommandSABATCHReduceStock.Parameters[7].Value = SAMASTER.WAREHOUSE;
            SqlCommandSABATCHReduceStock.Parameters[8].Value = SAMASTER.CODE;
            // Connection and transaction are rebound on every call so that a reused command
            // follows the transaction that is current now, not the one from its first use.
            SqlCommandSABATCHReduceStock.Connection = dataClass.sqlInterface.dbConnection;
            SqlCommandSABATCHReduceStock.Transaction = dataClass.sqlInterface.dbSqlTran;


            // The location command is prepared lazily in the same way. Its index order differs
            // from the batch command: 0 AllocQty, 1 OnHandQty, 2 Warehouse, 3 StockCode, 4 Batch,
            // 5 Location.
            SqlCommandSASTKLOCReduceStock.CommandType = System.Data.CommandType.Text;
            if (SqlCommandSASTKLOCReduceStock.CommandText == "")
            {
                SqlCommandSASTKLOCReduceStock.CommandText = SQLUpdateSASTKLOCReduceStock;

                SqlCommandSASTKLOCReduceStock.Parameters.Clear();
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@AllocQty", System.Data.SqlDbType.Decimal);
                SqlCommandSASTKLOCReduceStock.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Precision = 22;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Scale = 4;
                SqlCommandSASTKLOCReduceStock.Parameters[0].Value = 0.0000;
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@OnHandQty", System.Data.SqlDbType.Decimal);
                SqlCommandSASTKLOCReduceStock.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Precision = 22;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Scale = 4;
                SqlCommandSASTKLOCReduceStock.Parameters[1].Value = 0.0000;
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                SqlCommandSASTKLOCReduceStock.Parameters.Add("@Location", System.Data.SqlDbType.VarChar, 15).Value = "";
            }
            SqlCommandSASTKLOCReduceStock.Parameters[2].Value = SAMASTER.WAREHOUSE;
            SqlCommandSASTKLOCReduceStock.Parameters[3].Value = SAMASTER.CODE;
            SqlCommandSASTKLOCReduceStock.Connection = dataClass.sqlInterface.dbConnection;
            SqlCommandSASTKLOCReduceStock.Transaction = dataClass.sqlInterface.dbSqlTran;

            // Batch-plus-location handling; this is the same test as LocnsForBatches. The
            // else-branch runs only for ALLOC_METHOD "A" items whose TYPE is not "U".
            if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U")
            {
                // Entries are merged only while they are adjacent in BLSum. If the same batch
                // shows up again later, a new group starts and the batch record is looked up and
                // saved again.
                LINES_COUNT = BLSum.Count;

                // "N" takes the record path, which recalculates batch average cost per entry. Any
                // other value takes the SQL path, which changes quantities only.
                if (UPDATE_LINE_COST == "N")
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10000.00");

                    int i = 0;
                    decimal TOTAL_REDUCED = 0m;
                    // The index i advances only inside the inner loops, and each pass through them
                    // consumes at least one entry, so this loop always ends.
                    while (i < LINES_COUNT)
                    {
                        p_WAREHOUSE = ((Batch_Locn_Summary)BLSum[i]).WAREHOUSE;
                        p_STOCK_CODE = ((Batch_Locn_Summary)BLSum[i]).STOCK_CODE;
                        p_BATCH = ((Batch_Locn_Summary)BLSum[i]).BATCH;

                        // Keys are loaded after Clear so that no earlier batch's fields carry into
                        // the search. The warehouse key is set only in multi-warehouse mode. Save
                        // at the end of the group runs whether or not Find set FOUND.
                        SABATCH.Clear();
                        if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = p_WAREHOUSE;
                        SABATCH.STOCK_CODE = p_STOCK_CODE;
                        SABATCH.BATCH = p_BATCH;
                        SABATCH.Find(ref FOUND, EQ, 1);

                        if (FOUND) SABATCH.Reread();

                        // Middle loop: one pass per run of entries with the same location inside
                        // the current batch. For example, (B1,L1,2), (B1,L1,3), (B1,L2,1) gives
                        // one location update of 5, then one of 1, then a single batch save.
                        do
                        {
                            p_LOCATION = ((Batch_Locn_Summary)BLSum[i]).LOCATION;
                            QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;
                            // The unit cost is the entry's COST divided by its QUANTITY. A zero
                            // QUANTITY throws DivideByZeroException on decimal division, and that
                            // would abort the whole method.
                            NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(QUANTITY, ((Batch_Locn_Summary)BLSum[i]).COST / QUANTITY, ref TOTAL_COST, ref SYSCONT, ref SAMASTER, ref SABATCH);

                            SABATCH.ALLOCATED = SABATCH.ALLOCATED - QUANTITY;
                            SABATCH.AVAILABLE = SABATCH.AVAILABLE + QUANTITY;

                            SqlCommandSASTKLOCReduceStock.Parameters[4].Value = p_BATCH;
                            SqlCommandSASTKLOCReduceStock.Parameters[5].Value = p_LOCATION;
                            // The running total restarts for each location. The first entry was
                            // already costed above, and the inner loop adds it before moving on to
                            // look at the next entry.
                            TOTAL_REDUCED = 0m;
                            do
                            {
                                TOTAL_REDUCED = TOTAL_REDUCED + QUANTITY;
                                i++;
                                if (i >= LINES_COUNT) break;
                                if (((Batch_Locn_Summary)BLSum[i]).WAREHOUSE != p_WAREHOUSE) break;
                                if (((Batch_Locn_Summary)BLSum[i]).STOCK_CODE != p_STOCK_CODE) break;
                                if (((Batch_Locn_Summary)BLSum[i]).BATCH != p_BATCH) break;
                                // A location change ends only the inner run. The check at 144 then
                                // decides whether the batch continues.
                                if (((Batch_Locn_Summary)BLSum[i]).LOCATION != p_LOCATION) break;

                                QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;
                                NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(QUANTITY, ((Batch_Locn_Summary)BLSum[i]).COST / QUANTITY, ref TOTAL_COST, ref SYSCONT, ref SAMASTER, ref SABATCH);
                                SABATCH.ALLOCATED = SABATCH.ALLOCATED - QUANTITY;
                                SABATCH.AVAILABLE = SABATCH.AVAILABLE + QUANTITY;
                            } while (true);
                            // Allocated and on-hand both receive the same merged total; they are
                            // assigned to the location command's indexes 0 and 1.
                            SqlCommandSASTKLOCReduceStock.Parameters[0].Value = TOTAL_REDUCED;
                            SqlCommandSASTKLOCReduceStock.Parameters[1].Value = TOTAL_REDUCED;
                            res = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10000.01: " + SqlCommandSASTKLOCReduceStock.CommandText + " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value + " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value + " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value + " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value + " Result: " + res.ToString());

                            // After a location run, stay on the same batch record only while
                            // warehouse, stock code and batch still match the next entry.
                            if (i >= LINES_COUNT) break;
                            if (((Batch_Locn_Summary)BLSum[i]).WAREHOUSE != p_WAREHOUSE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).STOCK_CODE != p_STOCK_CODE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).BATCH != p_BATCH) break;
                        } while (true);
                        // The sale details are stamped once per batch group, after every location
                        // in it has been processed, and then the record is saved.
                        SABATCH.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                        SABATCH.WARRANTY_STARTS = System.DateTime.Now.Date;
                        SABATCH.WARRANTY_ENDS = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
                        SABATCH.SOLD_TO = SODETAIL.DEBTOR;
                        SABATCH.SOLD_INVOICE = sInvoiceNumber;
                        SABATCH.Save();
                    }
                }
                else
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.00");

                    // The SQL path takes two passes over each batch group. The first sums the
                    // group and reduces the batch once. The second rewinds to x and reduces each
                    // entry's location separately, without merging equal locations. For example,
                    // (B1,L1,2), (B1,L2,3) reduces the batch by 5 and the locations by 2 and then
                    // 3.
                    int i = 0;
                    int x = 0;
                    decimal TOTAL_REDUCED = 0m;

                    while (i < LINES_COUNT)
                    {
                        p_WAREHOUSE = ((Batch_Locn_Summary)BLSum[i]).WAREHOUSE;
                        p_STOCK_CODE = ((Batch_Locn_Summary)BLSum[i]).STOCK_CODE;
                        p_BATCH = ((Batch_Locn_Summary)BLSum[i]).BATCH;

                        SqlCommandSABATCHReduceStock.Parameters[9].Value = p_BATCH;

                        TOTAL_REDUCED = 0m;
                        // x remembers where the group starts so that the second pass can revisit
                        // the same entries.
                        x = i;
                        do
                        {
                            QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;
                            TOTAL_REDUCED = TOTAL_REDUCED + QUANTITY;

                            i++;
                            if (i >= LINES_COUNT) break;
                            if (((Batch_Locn_Summary)BLSum[i]).WAREHOUSE != p_WAREHOUSE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).STOCK_CODE != p_STOCK_CODE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).BATCH != p_BATCH) break;
                        } while (true);
                        // The same total is used for both batch quantity parameters.
                        SqlCommandSABATCHReduceStock.Parameters[0].Value = TOTAL_REDUCED;
                        SqlCommandSABATCHReduceStock.Parameters[1].Value = TOTAL_REDUCED;

                        res = SqlCommandSABATCHReduceStock.ExecuteNonQuery();
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.02: " + SqlCommandSABATCHReduceStock.CommandText + " Param1: " + SqlCommandSABATCHReduceStock.Parameters[0].Value + " Param2: " + SqlCommandSABATCHReduceStock.Parameters[1].Value + " Param10: " + SqlCommandSABATCHReduceStock.Parameters[9].Value + " Result: " + res.ToString());

                        // Rewind to the group's first entry. When the second pass stops on the
                        // same boundary, i again points at the next group.
                        i = x;
                        do
                        {
                            QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;

                            SqlCommandSASTKLOCReduceStock.Parameters[0].Value = QUANTITY;
                            SqlCommandSASTKLOCReduceStock.Parameters[1].Value = QUANTITY;
                            SqlCommandSASTKLOCReduceStock.Parameters[4].Value = p_BATCH;
                            SqlCommandSASTKLOCReduceStock.Parameters[5].Value = ((Batch_Locn_Summary)BLSum[i]).LOCATION;
                            res = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10001.01: " + SqlCommandSASTKLOCReduceStock.CommandText + " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value + " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value + " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value + " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value + " Result: " + res.ToString());

                            i++;
                            if (i >= LINES_COUNT) break;
                            if (((Batch_Locn_Summary)BLSum[i]).WAREHOUSE != p_WAREHOUSE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).STOCK_CODE != p_STOCK_CODE) break;
                            if (((Batch_Locn_Summary)BLSum[i]).BATCH != p_BATCH) break;
                        } while (true);
                    }
                }
            }
            else if (SAMASTER.ALLOC_METHOD == "A")
            {
                // Batch rows are touched only when SO_COST is "F". Otherwise only the LSum
                // location pass below runs.
                if (SYSCONT.SO_COST == "F")
                {
                    LINES_COUNT = BLSum.Count;

                    if (UPDATE_LINE_COST == "N")
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10002.00");

                        // Record path without location updates: one SABATCH lookup, cost pass and
                        // save per adjacent warehouse/stock/batch run.
                        int i = 0;
                        while (i < LINES_COUNT)
                        {
                            p_WAREHOUSE = ((Batch_Locn_Summary)BLSum[i]).WAREHOUSE;
                            p_STOCK_CODE = ((Batch_Locn_Summary)BLSum[i]).STOCK_CODE;
                            p_BATCH = ((Batch_Locn_Summary)BLSum[i]).BATCH;

                            SABATCH.Clear();
                            if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = p_WAREHOUSE;
                            SABATCH.STOCK_CODE = p_STOCK_CODE;
                            SABATCH.BATCH = p_BATCH;
                            SABATCH.Find(ref FOUND, EQ, 1);
                            if (FOUND) SABATCH.Reread();

                            do
                            {
                                QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;
                                // Same per-unit cost derivation as above, so a zero-quantity entry
                                // fails the same way.
                                NexSAC.CALC_NEW_BATCH_AVG_COST_DOWN(QUANTITY, ((Batch_Locn_Summary)BLSum[i]).COST / QUANTITY, ref TOTAL_COST, ref SYSCONT, ref SAMASTER, ref SABATCH);
                                SABATCH.ALLOCATED = SABATCH.ALLOCATED - QUANTITY;
                                SABATCH.AVAILABLE = SABATCH.AVAILABLE + QUANTITY;

                                i++;
                                if (i >= LINES_COUNT) break;
                                if (((Batch_Locn_Summary)BLSum[i]).WAREHOUSE != p_WAREHOUSE) break;
                                if (((Batch_Locn_Summary)BLSum[i]).STOCK_CODE != p_STOCK_CODE) break;
                                if (((Batch_Locn_Summary)BLSum[i]).BATCH != p_BATCH) break;
                            } while (true);

                            SABATCH.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                            SABATCH.WARRANTY_STARTS = System.DateTime.Now.Date;
                            SABATCH.WARRANTY_ENDS = System.DateTime.Now.Date.AddDays(Convert.ToDouble(SAMASTER.WARRANTY_DAYS));
                            SABATCH.SOLD_TO = SODETAIL.DEBTOR;
                            SABATCH.SOLD_INVOICE = sInvoiceNumber;

                            SABATCH.Save();
                        }
                    }
                    else
                    {
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10003.00");

                        // No grouping here: every entry runs the batch command on its own, even
                        // when consecutive entries share a batch.
                        for (int i = 0; i < LINES_COUNT; i++)
                        {
                            QUANTITY = ((Batch_Locn_Summary)BLSum[i]).QUANTITY;

                            SqlCommandSABATCHReduceStock.Parameters[9].Value = ((Batch_Locn_Summary)BLSum[i]).BATCH;
                            SqlCommandSABATCHReduceStock.Parameters[0].Value = QUANTITY;
                            SqlCommandSABATCHReduceStock.Parameters[1].Value = QUANTITY;
                            res = SqlCommandSABATCHReduceStock.ExecuteNonQuery();
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10003.01: " + SqlCommandSABATCHReduceStock.CommandText + " Param1: " + SqlCommandSABATCHReduceStock.Parameters[0].Value + " Param2: " + SqlCommandSABATCHReduceStock.Parameters[1].Value + " Param10: " + SqlCommandSABATCHReduceStock.Parameters[9].Value + " Result: " + res.ToString());
                        }
                    }
                }
                // Runs for every ALLOC_METHOD "A" line, whatever SO_COST is. The location rows are
                // reduced from LSum with an empty batch value, one statement per entry.
                LINES_COUNT = LSum.Count;

                for (int i = 0; i < LINES_COUNT; i++)
                {
                    QUANTITY = ((Batch_Locn_Summary)LSum[i]).QUANTITY;

                    SqlCommandSASTKLOCReduceStock.Parameters[0].Value = QUANTITY;
                    SqlCommandSASTKLOCReduceStock.Parameters[1].Value = QUANTITY;
                    SqlCommandSASTKLOCReduceStock.Parameters[4].Value = "";
                    SqlCommandSASTKLOCReduceStock.Parameters[5].Value = ((Batch_Locn_Summary)LSum[i]).LOCATION;

                    res = SqlCommandSASTKLOCReduceStock.ExecuteNonQuery();
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.UpdateSaextdet - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10004: " + SqlCommandSASTKLOCReduceStock.CommandText + " Param1: " + SqlCommandSASTKLOCReduceStock.Parameters[0].Value + " Param2: " + SqlCommandSASTKLOCReduceStock.Parameters[1].Value + " Param5: " + SqlCommandSASTKLOCReduceStock.Parameters[4].Value + " Param6: " + SqlCommandSASTKLOCReduceStock.Parameters[5].Value + " Result: " + res.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSaextdet - LogPoint: 59999");
        }

        /// <summary>
        /// True for TYPE "U" or any allocation method other than "A". This matches the test that
        /// sends UpdateSaextdet down its batch-and-location branch.
        /// </summary>
        internal bool LocnsForBatches()
        {
            return SAMASTER.TYPE.Equals("U") || !SAMASTER.ALLOC_METHOD.Equals("A");
        }

        /// <summary>
        /// Updates SAMASTER for the line. nBORevQty is a back-order quantity to reverse. storeData
        /// decides between saving the in-memory record and issuing direct UPDATE statements.
        /// </summary>
        internal void UpdateSamaster(string sInvoiceNumber, decimal dInvoiceLine, ref decimal nBORevQty)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSamaster - LogPoint: 50000");

            string p_WAREHOUSE = SODETAIL.WAREHOUSE;
            string p_ITEM = SODETAIL.ITEM;
            decimal p_quantity = SODETAIL.QUANTITY;
            decimal p_boQty = SODETAIL.BO_QTY;
            bool storeData = false;
            // Reset on every call. The cost routine then writes its adjustment into it by ref.
            roCNSAC_C_Adj = 0m;

            // A RECNUM of 0 forces the Save path even when the quantity is zero.
            if (SAMASTER.RECNUM == 0) storeData = true;

            // A zero quantity skips all cost work, which also keeps the per-unit division below
            // from dividing by zero.
            if (p_quantity != 0.0m)
            {
                // The old values are captured before the cost routine, because it can change
                // SAMASTER through its ref argument and Write_Cost_Change needs before-and-after
                // pairs.
                decimal dOldAvgCost = SAMASTER.AVERAGE_COST;
                decimal dOldLastCost = SAMASTER.LAST_COST;
                decimal dOldOnHand = SAMASTER.ON_HAND;
                // Unit cost from the line. For example, THIS_LINE_COST 50 with quantity 4 gives
                // 12.5.
                decimal x_thisLineCostPerUnit = THIS_LINE_COST / p_quantity;

                // Under standard SO costing, for "Q"-type items with allocation method "A", the
                // unit cost passed in is the current average cost rather than the line's own cost.
                if (SYSCONT_SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A")) x_thisLineCostPerUnit = SAMASTER.AVERAGE_COST;

                NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(SODETAIL.QUANTITY, x_thisLineCostPerUnit, ref roCNSAC_C_Adj, ref SYSCONT, ref SAMASTER);
                // Must run before the SAVE_COST_CHANGE test, because it sets that flag and fills
                // SACSTCHG's header fields. bLock false means no Reread.
                Write_Cost_Change(dOldAvgCost, SAMASTER.AVERAGE_COST, dOldLastCost, SAMASTER.LAST_COST, false);

                // The transaction fields are added to the row that Write_Cost_Change prepared, and
                // the row is saved only when that method found a change.
                if (SAVE_COST_CHANGE)
                {
                    SACSTCHG.TRAN_TYPE = "SI";
                    SACSTCHG.CHG_TYPE = "O";
                    SACSTCHG.TRAN_NO = sInvoiceNumber;
                    SACSTCHG.LINE_NO = dInvoiceLine;
                    SACSTCHG.ON_HAND = dOldOnHand;
                    // Quantity and cost are stored negated. With quantity 4 and line cost 50, the
                    // row holds -4 and -50.
                    SACSTCHG.QUANTITY = p_quantity * -1;
                    SACSTCHG.COST = THIS_LINE_COST * -1;
                    SACSTCHG.Save();
                }

                // Quantities are moved in memory only; they are persisted by the SAMASTER.Save
                // further down.
                SAMASTER.AVAILABLE = SAMASTER.AVAILABLE + p_quantity;
                SAMASTER.ALLOCATED = SAMASTER.ALLOCATED - p_quantity;

                storeData = true;
            }

            if (nBORevQty != 0.0M)
            {
                // The reversal is applied in memory only on the Save path. Otherwise it is handled
                // by the direct UPDATE statements below.
                if (storeData)
                {
                    SAMASTER.BACK_ORDER = SAMASTER.BACK_ORDER - nBORevQty;
                }
            }

            // Adds the line's back-order quantity only when the line status is not 6 and
            // back-ordering is enabled by SYSCONT, SYSDESC and the debtor's TAKES_BO setting.
            if (SODETAIL_STATUS != 6 && p_boQty > 0.0m && SYSCONT_SO_BACKORDER_YN.Equals("Y") && !StringEx.Mid(SYSDESC.VALUE, 1, 5).Equals("N") && !SYSCONT_SO_BACK_ORDER.Equals("Y") && !ARMASTER.TAKES_BO.Equals("N"))
            {
                if (storeData)
                {
                    SAMASTER.BACK_ORDER = SAMASTER.BACK_ORDER + p_boQty;
                }
            }

            // Either the whole in-memory record is saved, or only BACK_ORDER is adjusted in the
            // database without saving SAMASTER.
            if (storeData)
            {
                SAMASTER.Save();
            }
            else
            {

                if (SODETAIL_STATUS != 6 && p_boQty > 0.0m && SYSCONT_SO_BACKORDER_YN.Equals("Y") && !StringEx.Mid(SYSDESC.VALUE, 1, 5).Equals("N") && !SYSCONT_SO_BACK_ORDER.Equals("Y") && !ARMASTER.TAKES_BO.Equals("N"))
                {
                    // One statement applies both the addition and the reversal. For example, boQty
                    // 5 and nBORevQty 2 add 3.
                    dataClass.ExecuteNonQuery(
                        "UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] + @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3",
                        new object[] { (p_boQty - nBORevQty), SAMASTER.WAREHOUSE, SAMASTER.CODE });
                }
                else if (nBORevQty != 0.0M)
                {
                    // Only the reversal remains when the back-order conditions fail.
                    dataClass.ExecuteNonQuery(
                        "UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] - @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3",
                        nBORevQty, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateSamaster - LogPoint: 59999");

        }

        /// <summary>
        /// Prepares a SACSTCHG audit row when cost auditing is on and either the average or the
        /// last cost changed. It does not save the row; the caller does, using SAVE_COST_CHANGE,
        /// which this method sets and also returns.
        /// </summary>
        internal bool Write_Cost_Change(decimal dOldAvgCost, decimal dNewAvgCost, decimal dOldLastCost, decimal dNewLastCost, bool bLock)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Write_Cost_Change - LogPoint: 50000");

            // The flag is cleared first, so an earlier call's true can never cause a later row to
            // be saved.
            SAVE_COST_CHANGE = false;

            if (SYSCONT_SA_COST_AUDIT)
            {
                if (dOldAvgCost != dNewAvgCost || dOldLastCost != dNewLastCost)
                {
                    SAVE_COST_CHANGE = true;
                    // DateTime.Now is read once so that the date, hour, minute and second fields
                    // all come from the same moment.
                    System.DateTime aDate = System.DateTime.Now;

                    SACSTCHG.Clear();
                    // When bLock is set, the record is reread after Clear and before the fields
                    // are filled.
                    if (bLock) SACSTCHG.Reread();
                    SACSTCHG.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SACSTCHG.STOCK_CODE = SAMASTER.CODE;
                    SACSTCHG.DATE = aDate.Date;
                    SACSTCHG.HOUR = aDate.Hour;
                    SACSTCHG.MIN = aDate.Minute;
                    SACSTCHG.SEC = aDate.Second;
                    SACSTCHG.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    SACSTCHG.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    SACSTCHG.AVG_OLD = dOldAvgCost;
                    SACSTCHG.AVG_NEW = dNewAvgCost;
                    // Each "changed" flag is worked out separately, so a row can show "Y" for
                    // average cost and "N" for last cost.
                    SACSTCHG.AVG_CHANGED = dOldAvgCost != dNewAvgCost ? "Y" : "N";
                    SACSTCHG.LST_OLD = dOldLastCost;
                    SACSTCHG.LST_NEW = dNewLastCost;
                    SACSTCHG.LST_CHANGED = dOldLastCost != dNewLastCost ? "Y" : "N";
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.Write_Cost_Change - LogPoint: 59999");
            return SAVE_COST_CHANGE;

        }
        /// <summary>
        /// Creates or updates the back-order row for the current order line from SODETAIL, but only
        /// under the same settings that UpdateSamaster checks before adding back-order quantity.
        /// </summary>
        internal void CreateSobakord()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSobakord - LogPoint: 50000");

            if (SYSCONT_SO_BACKORDER_YN.Equals("Y") && !StringEx.Mid(SYSDESC.VALUE, 1, 5).Equals("N") && !SYSCONT_SO_BACK_ORDER.Equals("Y") && !ARMASTER.TAKES_BO.Equals("N"))
            {
                // An existing row for this order and line is reread before its fields are
                // overwritten. In either case the fields below are set and saved.
                if (FindSobakord(SODETAIL.ORDER_NO, SODETAIL.LINE_NO))
                    SOBAKORD.Reread();
                SOBAKORD.DEBTOR = SODETAIL.DEBTOR;
                SOBAKORD.BRANCH = SODETAIL.BRANCH;
                SOBAKORD.BO_QTY = SODETAIL.BO_QTY;
                SOBAKORD.WAREHOUSE = SODETAIL.WAREHOUSE;
                SOBAKORD.ITEM = SODETAIL.ITEM;
                SOBAKORD.Save();
                // Cleared only when a back-order row was written; it is left untouched when the
                // conditions fail.
                DELETE_SOBAKORD = false;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSobakord - LogPoint: 59999");

        }
    }
}
