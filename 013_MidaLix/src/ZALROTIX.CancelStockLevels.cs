/*
 * Cancelling a sales order line reverses its stock reservations and backorder rows, and the same
 * code also handles order-level cancel checks and stock record lookup. Three query methods total
 * SAEXTDET quantities for one transaction line, grouped by batch or by location, into the shared
 * lists BLSum or LSum. They all reuse the instance's sSQLSelect builder and DbCommand.
 * CancelStockLevelsCL reads those lists up to the row counts its caller passes in. It then lowers
 * SAMASTER, SABATCH and SASTKLOC allocations for the current SODETAIL line and deletes that line's
 * SAEXTDET and SOBAKORD rows. The caller must therefore fill the lists before calling it, and all
 * commands run on dataClass.sqlInterface's connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using Brarara;
using Microsoft.Win32;


namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Totals SAEXTDET quantity for one transaction line per warehouse, stock code and batch,
        /// and replaces BLSum with the result. SABATCH is joined only so its dates and receipt
        /// sequence can shape grouping and order. Only warehouse, stock code, batch and quantity
        /// are copied into each entry, so LOCATION stays at its default. The LEFT JOIN keeps detail
        /// rows whose batch has no SABATCH row; those group and sort with null dates.
        /// </summary>
        internal void GET_B_SUMM_FOR_AUTO_FIFO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
        {
            sSQLSelect.Length = 0;
            // With method "E" the rows are ordered by expiry date before received date and
            // sequence, so BLSum lists batches in that order. Any other method orders by received
            // date and sequence only.
            if (ALLOC_METHOD == "E")
                sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], ");
            else
                sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], ");
            // Summing absolute values makes mixed signs add up: detail quantities -3 and 2 total 5
            // here, against -1 without DO_CRED_CALC.
            if (DO_CRED_CALC)
                sSQLSelect.Append("SUM(ABS(SAEXTDET.[QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                sSQLSelect.Append("SUM(SAEXTDET.[QUANTITY]) AS [SUMM_QUANTITY] ");
            sSQLSelect.Append("FROM SAEXTDET ");
            sSQLSelect.Append("LEFT JOIN SABATCH ON SABATCH.[WAREHOUSE] = SAEXTDET.[WAREHOUSE] AND SABATCH.[STOCK_CODE] = SAEXTDET.[STOCK_CODE] AND SABATCH.[BATCH] = SAEXTDET.[BATCH] ");
            sSQLSelect.Append("WHERE SAEXTDET.[TYPE] = @Type AND SAEXTDET.[TRAN_TYPE] = @TranType AND SAEXTDET.[TRAN_NO] = @TranNo AND SAEXTDET.[LINE_NO] = @LineNo ");
            // GROUP BY must name the same non-aggregated columns as the SELECT, so this branch
            // mirrors the one that built the column list; EXPIRY_DATE appears in both only for
            // method "E".
            if (ALLOC_METHOD == "E")
            {
                sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
                sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
            }
            else
            {
                sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
                sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
            }
            // DbCommand is shared with the other query methods, so its text, parameters,
            // connection and transaction are all reset here before each use.
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Type", TYPE);
            DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            // A command run on a connection with a pending local transaction must carry that
            // transaction, or ADO.NET refuses to execute it; otherwise the field is cleared so an
            // old transaction is not reused.
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader MySQLReader = null;
            // The list is emptied before the query runs, so on an exception it holds only the rows
            // read before the failure.
            BLSum.Clear();
            try
            {
                MySQLReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                // An empty result leaves BLSum empty, and callers reading it by count must then
                // pass zero.
                if (MySQLReader.HasRows)
                {
                    while (MySQLReader.Read())
                    {
                        Batch_Locn_Summary BLS = new Batch_Locn_Summary();
                        BLS.WAREHOUSE = MySQLReader["WAREHOUSE"].ToString();
                        BLS.STOCK_CODE = MySQLReader["STOCK_CODE"].ToString();
                        BLS.BATCH = MySQLReader["BATCH"].ToString();
                        // A group whose quantities are all NULL yields a NULL sum, which
                        // Convert.ToDecimal rejects, sending control to the catch block.
                        BLS.QUANTITY = Convert.ToDecimal(MySQLReader["SUMM_QUANTITY"]);
                        BLSum.Add(BLS);
                    }
                }
                MySQLReader.Close(); MySQLReader.Dispose();
            }
            catch (Exception MyException)
            {
                // The reader is still null when ExecuteReader itself threw, so it is closed only
                // when it was created.
                if (MySQLReader != null)
                {
                    MySQLReader.Close(); MySQLReader.Dispose();
                }
                dataClass.logTrace.WriteException(MyException);
                // The rethrown exception carries the method name, the message and the full SQL
                // text; the original exception is only logged, not attached as an inner exception.
                throw new Exception("ZALROTIX.GET_B_SUMM_FOR_AUTO_FIFO_ITEM - Ex:" + MyException.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
        }

        /// <summary>
        /// Totals the same line's SAEXTDET quantity per warehouse, stock code and location, without
        /// batch, and writes the result into BLSum, leaving BATCH at its default. Because it shares
        /// BLSum with the batch query, calling one replaces the other's result.
        /// </summary>
        internal void GET_L_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [WAREHOUSE], [STOCK_CODE], [LOCATION], ");
            if (DO_CRED_CALC)
                sSQLSelect.Append("SUM(ABS([QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                sSQLSelect.Append("SUM([QUANTITY]) AS [SUMM_QUANTITY] ");
            sSQLSelect.Append("FROM SAEXTDET ");
            sSQLSelect.Append("WHERE [TYPE] = @Type AND [TRAN_TYPE] = @TranType AND [TRAN_NO] = @TranNo AND [LINE_NO] = @LineNo ");
            sSQLSelect.Append("GROUP BY [WAREHOUSE], [STOCK_CODE], [LOCATION] ");
            sSQLSelect.Append("ORDER BY [WAREHOUSE], [STOCK_CODE], [LOCATION]");
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Type", TYPE);
            DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader MySQLReader = null;
            BLSum.Clear();
            try
            {
                MySQLReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (MySQLReader.HasRows)
                {
                    while (MySQLReader.Read())
                    {
                        Batch_Locn_Summary LS = new Batch_Locn_Summary();
                        LS.WAREHOUSE = MySQLReader["WAREHOUSE"].ToString();
                        LS.STOCK_CODE = MySQLReader["STOCK_CODE"].ToString();
                        LS.LOCATION = MySQLReader["LOCATION"].ToString();
                        LS.QUANTITY = Convert.ToDecimal(MySQLReader["SUMM_QUANTITY"]);
                        BLSum.Add(LS);
                    }
                }
                MySQLReader.Close(); MySQLReader.Dispose();
            }
            catch (Exception MyException)
            {
                if (MySQLReader != null)
                {
                    MySQLReader.Close(); MySQLReader.Dispose();
                }
                dataClass.logTrace.WriteException(MyException);
                throw new Exception("ZALROTIX.GET_L_SUMM_FOR_AUTO_ITEM - Ex:" + MyException.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
        }

        /// <summary>
        /// Runs the same location query as GET_L_SUMM_FOR_AUTO_ITEM but fills LSum instead.
        /// Location totals can therefore sit beside batch totals in BLSum; the "A" branch of
        /// CancelStockLevelsCL reads both lists.
        /// </summary>
        internal void GET_L_ONLY_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [WAREHOUSE], [STOCK_CODE], [LOCATION], ");
            if (DO_CRED_CALC)
                sSQLSelect.Append("SUM(ABS([QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                sSQLSelect.Append("SUM([QUANTITY]) AS [SUMM_QUANTITY] ");
            sSQLSelect.Append("FROM SAEXTDET ");
            sSQLSelect.Append("WHERE [TYPE] = @Type AND [TRAN_TYPE] = @TranType AND [TRAN_NO] = @TranNo AND [LINE_NO] = @LineNo ");
            sSQLSelect.Append("GROUP BY [WAREHOUSE], [STOCK_CODE], [LOCATION] ");
            sSQLSelect.Append("ORDER BY [WAREHOUSE], [STOCK_CODE], [LOCATION]");
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Type", TYPE);
            DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader MySQLReader = null;
            // Only LSum is cleared, so BLSum keeps whatever an earlier query left in it.
            LSum.Clear();
            try
            {
                MySQLReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (MySQLReader.HasRows)
                {
                    while (MySQLReader.Read())
                    {
                        Batch_Locn_Summary LS = new Batch_Locn_Summary();
                        LS.WAREHOUSE = MySQLReader["WAREHOUSE"].ToString();
                        LS.STOCK_CODE = MySQLReader["STOCK_CODE"].ToString();
                        LS.LOCATION = MySQLReader["LOCATION"].ToString();
                        LS.QUANTITY = Convert.ToDecimal(MySQLReader["SUMM_QUANTITY"]);
                        LSum.Add(LS);
                    }
                }
                MySQLReader.Close(); MySQLReader.Dispose();
            }
            catch (Exception MyException)
            {
                if (MySQLReader != null)
                {
                    MySQLReader.Close(); MySQLReader.Dispose();
                }
                dataClass.logTrace.WriteException(MyException);
                throw new Exception("ZALROTIX.GET_L_ONLY_SUMM_FOR_AUTO_ITEM - Ex:" + MyException.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
        }

        /// <summary>
        /// Removes the SAEXTDET detail rows of the current SODETAIL line, with the type fixed to
        /// 'D' and the transaction type to 'O'. The order number is trimmed of trailing spaces
        /// before matching.
        /// </summary>
        internal void CANCEL_STOCK_LEVELS_DELETE_SAEXTDET()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CANCEL_STOCK_LEVELS_DELETE_SAEXTDET - LogPoint: 50000");

            sSQLDelete.Length = 0;
            sSQLDelete.Append("DELETE FROM SAEXTDET ");
            sSQLDelete.Append("WHERE [TYPE] = 'D' AND [TRAN_TYPE] = 'O' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2");
            // dataClass.ExecuteNonQuery binds the trailing arguments to @Param1, @Param2 and so
            // on, in order.
            dataClass.ExecuteNonQuery(sSQLDelete.ToString(), SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CANCEL_STOCK_LEVELS_DELETE_SAEXTDET - LogPoint: 59999");
        }

        /// <summary>
        /// Reverses the stock effect of the current SODETAIL line. BLSumRowsCount and LSumRowsCount
        /// bound how many entries of BLSum and LSum are read, so neither may exceed its list's
        /// size. For a stock item, SAMASTER totals are adjusted first, then SABATCH and SASTKLOC
        /// allocations, and then the SAEXTDET rows are deleted. Backorder rows are removed for any
        /// line with a nonzero BO_QTY.
        /// </summary>
        internal void CancelStockLevelsCL(int BLSumRowsCount, int LSumRowsCount)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 50000");
            // StockItem ends up true only when NOT_STOCK is false and dataClass.SAMASTER_Found is
            // true; the check on the later line repeats the NOT_STOCK test.
            bool StockItem = false;
            if (!this.NOT_STOCK)
            {
                StockItem = dataClass.SAMASTER_Found;
            }
            if (this.NOT_STOCK) StockItem = false;
            if (StockItem)
            {
                // Type "N" skips only the SAMASTER total updates; the batch and location reversals
                // below still run.
                if (dataClass.samaster_TYPE != "N")
                {
                    // Status 2 lines reduce only FORWARD_QTY. Other lines give QUANTITY back to
                    // AVAILABLE and take it from ALLOCATED. For example, QUANTITY 5 with BO_QTY 2
                    // gives AVAILABLE +5, ALLOCATED -5 and BACK_ORDER -2.
                    if (SODETAIL.STATUS == 2)
                    {
                        dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [FORWARD_QTY] = [FORWARD_QTY] - @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3", SODETAIL.QUANTITY, SODETAIL.WAREHOUSE, SODETAIL.ITEM);
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10000");
                    }
                    else
                    {
                        if (SODETAIL.BO_QTY != 0)
                        {
                            dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [AVAILABLE] = [AVAILABLE] + @Param1, [ALLOCATED] = [ALLOCATED] - @Param2, [BACK_ORDER] = [BACK_ORDER] - @Param3 WHERE [WAREHOUSE] = @Param4 AND [CODE] = @Param5", SODETAIL.QUANTITY, SODETAIL.QUANTITY, SODETAIL.BO_QTY, SODETAIL.WAREHOUSE, SODETAIL.ITEM);
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10001");
                        }
                        else
                        {
                            dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [AVAILABLE] = [AVAILABLE] + @Param1, [ALLOCATED] = [ALLOCATED] - @Param2 WHERE [WAREHOUSE] = @Param3 AND [CODE] = @Param4", SODETAIL.QUANTITY, SODETAIL.QUANTITY, SODETAIL.WAREHOUSE, SODETAIL.ITEM);
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10002");
                        }
                    }
                }

                //prepare command for Decreasing Qty
                if (SqlCommandSABATCHReverseAllocated.CommandText == "")
                {
                    // The command is built only on the first call, when its CommandText is still
                    // empty; later calls just refresh values. Code below addresses parameters by
                    // index, so their order must stay 0 AvailQty, 1 AllocQty, 2 LastDate, 3
                    // Warehouse, 4 StockCode, 5 Batch.
                    SqlCommandSABATCHReverseAllocated.CommandType = CommandType.Text;
                    SqlCommandSABATCHReverseAllocated.CommandText = SQLUpdateSABATCHReverseAllocated;
                    SqlCommandSABATCHReverseAllocated.Parameters.Clear();
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@AvailQty", SqlDbType.Decimal);
                    // The two quantity parameters are declared as decimals with precision 22 and
                    // scale 4, and as InputOutput.
                    SqlCommandSABATCHReverseAllocated.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHReverseAllocated.Parameters[0].Precision = 22;
                    SqlCommandSABATCHReverseAllocated.Parameters[0].Scale = 4;
                    SqlCommandSABATCHReverseAllocated.Parameters[0].Value = 0.0;
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@AllocQty", SqlDbType.Decimal);
                    SqlCommandSABATCHReverseAllocated.Parameters[1].Direction = ParameterDirection.InputOutput;
                    SqlCommandSABATCHReverseAllocated.Parameters[1].Precision = 22;
                    SqlCommandSABATCHReverseAllocated.Parameters[1].Scale = 4;
                    SqlCommandSABATCHReverseAllocated.Parameters[1].Value = 0.0;
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@LastDate", SqlDbType.DateTime).Value = NEXUS_NULL_DATE.Date;
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSABATCHReverseAllocated.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                }
                // Date, warehouse and item are fixed for the whole line; batch and quantities are
                // set per group or row inside the loops.
                SqlCommandSABATCHReverseAllocated.Parameters[2].Value = DateTime.Today.Date;
                SqlCommandSABATCHReverseAllocated.Parameters[3].Value = SODETAIL.WAREHOUSE;
                SqlCommandSABATCHReverseAllocated.Parameters[4].Value = SODETAIL.ITEM;
                SqlCommandSABATCHReverseAllocated.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSABATCHReverseAllocated.Transaction = dataClass.sqlInterface.dbSqlTran;

                // CommandText is reassigned on every call, but parameters are added only while the
                // collection is empty. Their indexes are 0 AdjustQty, 1 Warehouse, 2 StockCode, 3
                // Batch, 4 Location.
                SqlCommandSASTKLOCAdjustStock.CommandType = CommandType.Text;
                SqlCommandSASTKLOCAdjustStock.CommandText = SQLUpdateSASTKLOCReduceAllocated;
                if (SqlCommandSASTKLOCAdjustStock.Parameters.Count == 0)
                {
                    SqlCommandSASTKLOCAdjustStock.Parameters.Clear();
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@AdjustQty", SqlDbType.Decimal);
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Direction = ParameterDirection.InputOutput;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Precision = 22;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Scale = 4;
                    SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = 0.0;
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                    SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Location", SqlDbType.VarChar, 15).Value = "";
                }
                SqlCommandSASTKLOCAdjustStock.Parameters[1].Value = SODETAIL.WAREHOUSE;
                SqlCommandSASTKLOCAdjustStock.Parameters[2].Value = SODETAIL.ITEM;
                SqlCommandSASTKLOCAdjustStock.Connection = dataClass.sqlInterface.dbConnection;
                SqlCommandSASTKLOCAdjustStock.Transaction = dataClass.sqlInterface.dbSqlTran;

                decimal VarQuantity = 0.0000m;
                int Result = 0;
                // Items whose method is not "A", and any item of type "U", reverse by batch from
                // BLSum. Otherwise the "A" path below uses LSum for locations.
                if (dataClass.samaster_ALLOC_METHOD != "A" || dataClass.samaster_TYPE == "U")
                {
                    string LastWarehouse = string.Empty;
                    string LastStockcode = string.Empty;
                    string LastBatch = string.Empty;
                    decimal LastQuantity;
                    LastQuantity = 0m;
                    int r = 0;
                    int i = 0;
                    // This is a control-break walk that relies on BLSum rows with equal warehouse,
                    // stock code and batch being adjacent. The first do-while sums the group while
                    // i remembers where it starts. One SABATCH update then gets the total, and r
                    // rewinds so the second do-while can send one SASTKLOC update per row. For
                    // example, rows (B1,L1,3), (B1,L2,2) and (B2,L1,4) give SABATCH updates of 5
                    // for B1 and 4 for B2, plus three SASTKLOC updates of 3, 2 and 4.
                    while (r < BLSumRowsCount)
                    {

                        LastWarehouse = ((Batch_Locn_Summary)BLSum[r]).WAREHOUSE;
                        LastStockcode = ((Batch_Locn_Summary)BLSum[r]).STOCK_CODE;
                        LastBatch = ((Batch_Locn_Summary)BLSum[r]).BATCH;

                        SqlCommandSABATCHReverseAllocated.Parameters[5].Value = LastBatch;
                        LastQuantity = 0m;
                        i = r;
                        // A do-while always consumes at least the current row, so r advances on
                        // every pass and the outer loop ends.
                        do
                        {
                            VarQuantity = ((Batch_Locn_Summary)BLSum[r]).QUANTITY;
                            LastQuantity = LastQuantity + VarQuantity;
                            r++;
                        } while (r < BLSumRowsCount && ((Batch_Locn_Summary)BLSum[r]).WAREHOUSE == LastWarehouse && ((Batch_Locn_Summary)BLSum[r]).STOCK_CODE == LastStockcode && ((Batch_Locn_Summary)BLSum[r]).BATCH == LastBatch);
                        // Available and allocated quantities both receive the same group total.
                        SqlCommandSABATCHReverseAllocated.Parameters[0].Value = LastQuantity;
                        SqlCommandSABATCHReverseAllocated.Parameters[1].Value = LastQuantity;
                        Result = SqlCommandSABATCHReverseAllocated.ExecuteNonQuery();
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.02: " + SqlCommandSABATCHReverseAllocated.
                            CommandText + " Param6: " + SqlCommandSABATCHReverseAllocated.Parameters[5].Value + " Param1: "
                            + SqlCommandSABATCHReverseAllocated.Parameters[0].Value + " Param2: " + SqlCommandSABATCHReverseAllocated.Parameters[1].Value +
                            " Result: " + Result);
                        // Rewinding to the group's first row lets the location pass visit exactly
                        // the rows just summed.
                        r = i;
                        do
                        {
                            VarQuantity = ((Batch_Locn_Summary)BLSum[r]).QUANTITY;
                            SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = VarQuantity;
                            SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = LastBatch;
                            // Each row supplies its own LOCATION, while the batch parameter stays
                            // the group's batch.
                            SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ((Batch_Locn_Summary)BLSum[r]).LOCATION;
                            Result = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();

                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.01: " + SqlCommandSASTKLOCAdjustStock.CommandText +
                                " Param1: " + SqlCommandSASTKLOCAdjustStock.Parameters[0].Value +  " Param4: " + SqlCommandSASTKLOCAdjustStock.Parameters[3].Value +
                                " Param5: " + SqlCommandSASTKLOCAdjustStock.Parameters[4].Value + " Result: " + Result);
                            r++;
                        } while (r < BLSumRowsCount && ((Batch_Locn_Summary)BLSum[r]).WAREHOUSE == LastWarehouse && ((Batch_Locn_Summary)BLSum[r]).STOCK_CODE == LastStockcode && ((Batch_Locn_Summary)BLSum[r]).BATCH == LastBatch);
                    }
                }
                else
                {
                    // This branch is reached only with method "A" and a type other than "U".
                    if (dataClass.samaster_ALLOC_METHOD == "A")
                    {
                        // The batch reversal runs only when SYSCONT.SO_COST is "F". Each BLSum row
                        // is sent on its own without grouping, so two rows for one batch cause two
                        // SABATCH updates.
                        if (SYSCONT.SO_COST == "F")
                        {
                            for (int r = 0; r < BLSumRowsCount; r++)
                            {

                                VarQuantity = ((Batch_Locn_Summary)BLSum[r]).QUANTITY;
                                SqlCommandSABATCHReverseAllocated.Parameters[5].Value = ((Batch_Locn_Summary)BLSum[r]).BATCH;

                                SqlCommandSABATCHReverseAllocated.Parameters[0].Value = VarQuantity;
                                SqlCommandSABATCHReverseAllocated.Parameters[1].Value = VarQuantity;
                                Result = SqlCommandSABATCHReverseAllocated.ExecuteNonQuery();

                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10006.01: "
                                    + SqlCommandSABATCHReverseAllocated.CommandText + " Param6: " + SqlCommandSABATCHReverseAllocated.Parameters[5].Value
                                    + " Param1: " + SqlCommandSABATCHReverseAllocated.Parameters[0].Value + " Param2: " + SqlCommandSABATCHReverseAllocated.Parameters[1].Value
                                    + " Result: " + Result);
                            }
                        }
                        // The location reversal runs for every "A" item. It reads LSum, not BLSum,
                        // and passes an empty batch.
                        for (int r = 0; r < LSumRowsCount; r++)
                        {
                            SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = ((Batch_Locn_Summary)LSum[r]).QUANTITY;
                            SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = "";
                            SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ((Batch_Locn_Summary)LSum[r]).LOCATION;
                            Result = SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();

                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10008.01: " + SqlCommandSASTKLOCAdjustStock.CommandText +
                                " Param1: " + SqlCommandSASTKLOCAdjustStock.Parameters[0].Value + " Param4: " + SqlCommandSASTKLOCAdjustStock.Parameters[3].Value +
                                " Param5: " + SqlCommandSASTKLOCAdjustStock.Parameters[4].Value + " Result: " + Result);
                        }

                    }
                }

                // The SAEXTDET rows are deleted only for stock items, once every reversal above
                // has run.
                CANCEL_STOCK_LEVELS_DELETE_SAEXTDET();
            }
            // This delete runs for stock and non-stock lines alike. BACK_ORDER in SAMASTER was
            // lowered above only for stock items whose status is not 2.
            if (SODETAIL.BO_QTY != 0)
            {
                dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10009");
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 59999");

        }

        /// <summary>
        /// The NOT_STOCK parameter here hides the instance field of the same name. BACK_ORDER is
        /// reduced only for a stock line with a nonzero BO_QTY, but the SOBAKORD rows are deleted
        /// in every case, matching on an untrimmed order number.
        /// </summary>
        internal void CancelDeleteSobakordCL(bool NOT_STOCK)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelDeleteSobakordCL - LogPoint: 50000");
            if (!NOT_STOCK && SODETAIL.BO_QTY != 0)
            {
                dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] - @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3", SODETAIL.BO_QTY, SODETAIL.WAREHOUSE, SODETAIL.ITEM);
            }
            dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelDeleteSobakordCL - LogPoint: 59999");
        }

        internal void DeleteLineCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteLineCL - LogPoint: 50000");
            SODETAIL.Delete();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteLineCL - LogPoint: 59999");
        }

        /// <summary>
        /// Marks the current line with status 9 and edit status 11 and saves it. CheckToCancelOrder
        /// treats status 9 on a header as not done before.
        /// </summary>
        internal void CancelLineCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelLineCL - LogPoint: 50000");
            SODETAIL.STATUS = 9;
            SODETAIL.EDIT_STATUS = 11.00m;
            SODETAIL.Save();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelLineCL - LogPoint: 59999");
        }

        /// <summary>
        /// Lowers the unreleased order value of the loaded ARMASTER record's central debtor by the
        /// order value, except when the order is held ("Y"). ARMASTER must already be positioned on
        /// the order's debtor.
        /// </summary>
        internal void CancelUpdateCentralDebtorCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelUpdateCentralDebtorCL - LogPoint: 50000");
            if (SOHEADER.HELD != "Y")
            {
                dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [UNRELEASED_ORD] = [UNRELEASED_ORD] - @Param1 WHERE [CODE] = @Param2", SOHEADER.ORDER_VALUE, ARMASTER.CENTRAL_DEBTOR);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelUpdateCentralDebtorCL - LogPoint: 59999");
        }

        internal void CheckToCancelOrder()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckToCancelOrder - LogPoint: 50000");
            // Any header status other than 9 counts as done before.
            DONE_BEFORE = SOHEADER.STATUS != 9;
            // An existing order is cancelled only when OVERWRITE_SO is set; without it, ORDER_OK
            // ends false. Inside this branch the status is already not 9, so only status 6 blocks
            // cancelling, and that status is kept in CANCEL_ERROR_STATUS.
            if (DONE_BEFORE && OVERWRITE_SO)
            {
                CAN_CANCEL = SOHEADER.STATUS != 6 && SOHEADER.STATUS != 9;
                if (!CAN_CANCEL) CANCEL_ERROR_STATUS = Convert.ToInt32(SOHEADER.STATUS);
                if (CAN_CANCEL)
                {
                    try
                    {

                        SqlParameter[] myParams = new SqlParameter[1] { new SqlParameter("@Param", SqlDbType.VarChar, 10) };
                        myParams[0].Value = SOHEADER.ORDER_NO;
                        // The update changes a row only when ACTIVE is not yet 'Y', so a count of
                        // zero means the order is already marked active and cancelling is refused.
                        if (dataClass.ExecuteNonQueryNoTA("UPDATE SOHEADER SET [ACTIVE] = 'Y' WHERE [ORDER_NO] = @Param AND [ACTIVE] <> 'Y'", myParams) <= 0)
                        {
                            AddError(ref dtErrors, "SOIMP308", "Client data error", "Order maybe currently been accessed by another user/process", "E");
                            CAN_CANCEL = false;
                        }
                    }
                    catch (Exception MyException)
                    {
                        CAN_CANCEL = false;
                        dataClass.logTrace.WriteException(MyException);
                        AddError(ref dtErrors, "SOIMP309", "System error", "MidaLix.ZALROTIX.CheckToCancelOrder: Ex: " + MyException.Message, "E");
                    }
                }
                if (CAN_CANCEL)
                {
                    CancelOrder();
                    // ARMASTER is reloaded by the header's debtor only when the loaded code
                    // differs; both sides are trimmed before comparing.
                    if (!ARMASTER.CODE.Trim().Equals(SOHEADER.DEBTOR.Trim()))
                    {
                        ARMASTER.Clear();
                        ARMASTER.CODE = SOHEADER.DEBTOR.Trim();
                        ARMASTER.Find(ref FOUND, EQ, 1);
                    }
                    DONE_BEFORE = false;
                }
            }
            // With status 9 the branch above is skipped and ORDER_OK simply follows CAN_CANCEL's
            // prior value. With status 3 and OVERWRITE_SO, a successful claim cancels the order
            // and ORDER_OK becomes true.
            ORDER_OK = !DONE_BEFORE && CAN_CANCEL;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckToCancelOrder - LogPoint: 59999");
        }

        /// <summary>
        /// Looks up SAMASTER by READ_ITEM, adding the warehouse to the key only when
        /// MULTI_WAREHOUSE is set. A component with a non-blank assembly warehouse switches
        /// LINE_WAREHOUSE to it first.
        /// </summary>
        internal void FindStockRecord(string sSubstitute)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindStockRecord - LogPoint: 50000");
            SUBSTITUTED_ITEM = String.Empty;
            if (bComponent && !sAssemblyWarehouse.Trim().Equals(String.Empty))
                LINE_WAREHOUSE = sAssemblyWarehouse;
            SAMASTER.Clear();
            SAMASTER.CODE = READ_ITEM.Trim();
            if (MULTI_WAREHOUSE) SAMASTER.WAREHOUSE = LINE_WAREHOUSE.Trim();
            SAMASTER.Find(ref FOUND, EQ, 1);
            // When the first lookup fails and a substitute is given, the substitute is tried. If
            // READ_ITEM "X1" is missing and substitute "X2" is found, SUBSTITUTED_ITEM becomes
            // "X1" and READ_ITEM becomes "X2", untrimmed. FOUND reflects the last lookup made.
            if (!FOUND && !sSubstitute.Trim().Equals(String.Empty))
            {
                SAMASTER.Clear();
                SAMASTER.CODE = sSubstitute.Trim();
                if (MULTI_WAREHOUSE) SAMASTER.WAREHOUSE = LINE_WAREHOUSE.Trim();
                SAMASTER.Find(ref FOUND, EQ, 1);
                if (FOUND)
                {
                    SUBSTITUTED_ITEM = READ_ITEM;
                    READ_ITEM = sSubstitute;
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindStockRecord - LogPoint: 59999");
        }


    }
}
