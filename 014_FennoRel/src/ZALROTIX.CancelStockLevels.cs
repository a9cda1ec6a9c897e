/*
 * Reverses the stock effects of cancelling one sales order line (the row held in SODETAIL). The
 * four GET_ methods sum the SAEXTDET quantities of one transaction line and store them as
 * Batch_Locn_Summary entries in the shared BLSum or LSum lists. CancelStockLevelsCL then reads
 * those lists, up to counts passed in by the caller, to adjust SAMASTER, SABATCH and SASTKLOC, and
 * deletes the SAEXTDET and SOBAKORD rows. The lists, the sSQLSelect builder, DbCommand and the two
 * cached update commands are all instance state, so the right GET_ call has to fill a list before
 * CancelStockLevelsCL reads it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brarara;
using SYCLDMOD;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Internal Functions/Sub-routines - Database Select
        #region internal void GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
        /// <summary>
        /// Fills BLSum with one entry per warehouse, stock code, batch and location of the given
        /// transaction line. SABATCH is joined only to supply the receipt date, sequence and, for
        /// method "E", expiry date used for grouping and ordering. BLSum is cleared first, so
        /// earlier contents are lost even when the query fails.
        /// </summary>
        internal void GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
        {
            // sSQLSelect is shared by every select in this class, and the catch block quotes its
            // text, so it must be emptied before the new query is built.
            this.sSQLSelect.Length = 0;
            // With method "E" the expiry date is added to the select list here and to GROUP BY and
            // ORDER BY below, so batches come out earliest expiry first. This branch must match
            // the one at the GROUP BY; SQL Server rejects a non-aggregated select column that is
            // missing from GROUP BY.
            if (ALLOC_METHOD == "E")
                this.sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION], ");
            else
                this.sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION], ");
            // With DO_CRED_CALC each row is made positive before summing. Rows of -3 and -2 give 5
            // instead of -5, and rows of 3 and -2 give 5 instead of 1.
            if (DO_CRED_CALC)
                this.sSQLSelect.Append("SUM(ABS(SAEXTDET.[QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                this.sSQLSelect.Append("SUM(SAEXTDET.[QUANTITY]) AS [SUMM_QUANTITY] ");
            this.sSQLSelect.Append("FROM SAEXTDET ");
            // The LEFT JOIN keeps SAEXTDET rows that have no SABATCH match. Their date, sequence
            // and expiry columns come back NULL, so they group together and SQL Server sorts them
            // first in ascending order.
            this.sSQLSelect.Append("LEFT JOIN SABATCH ON SABATCH.[WAREHOUSE] = SAEXTDET.[WAREHOUSE] AND SABATCH.[STOCK_CODE] = SAEXTDET.[STOCK_CODE] AND SABATCH.[BATCH] = SAEXTDET.[BATCH] ");
            // The four key values are passed as parameters, bound below, instead of being written
            // into the SQL text.
            this.sSQLSelect.Append("WHERE SAEXTDET.[TYPE] = @Type AND SAEXTDET.[TRAN_TYPE] = @TranType AND SAEXTDET.[TRAN_NO] = @TranNo AND SAEXTDET.[LINE_NO] = @LineNo ");
            if (ALLOC_METHOD == "E")
            {
                // Every row of one batch joins to the same SABATCH row, so it has the same expiry,
                // date and sequence. This ordering therefore keeps all locations of one warehouse,
                // stock code and batch next to each other. The run loop in CancelStockLevelsCL
                // depends on that.
                this.sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
                this.sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
            }
            else
            {
                this.sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
                this.sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
            }
            //Need to store Summarised Batch Location quantites.
            this.DbCommand.CommandType = System.Data.CommandType.Text;
            // DbCommand is reused by every select, so its text and parameters are replaced on each
            // call.
            this.DbCommand.CommandText = this.sSQLSelect.ToString();
            this.DbCommand.Parameters.Clear();
            this.DbCommand.Parameters.AddWithValue("@Type", TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            // LINE_NO is a decimal, so AddWithValue sends this parameter as a SQL decimal.
            this.DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
            // A SqlCommand on a connection with an open local transaction must be enlisted in it,
            // or execution throws. Outside a transaction the stale reference is cleared.
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.DbCommand.Transaction = this.dataClass.sqlInterface.dbSqlTran;
            else
                this.DbCommand.Transaction = null;
            SqlDataReader Reader = null;
            // Cleared before the query runs. If reading fails part way, the list keeps the rows
            // that were already added.
            this.BLSum.Clear();
            try
			{
				Reader = DbCommand.ExecuteReader(System.Data.CommandBehavior.Default);
				// With no matching rows, the list stays empty and nothing more happens.
				if (Reader.HasRows == true)
				{
					while (Reader.Read())
					{
						Batch_Locn_Summary SUMM = new Batch_Locn_Summary();
						// A NULL warehouse, stock code, batch or location becomes an empty string
						// through DBNull.ToString.
						SUMM.WAREHOUSE = Reader["WAREHOUSE"].ToString();
						SUMM.STOCK_CODE = Reader["STOCK_CODE"].ToString();
						SUMM.BATCH = Reader["BATCH"].ToString();
						SUMM.LOCATION = Reader["LOCATION"].ToString();
						// A group whose quantities are all NULL gives a NULL sum, and
						// Convert.ToDecimal then throws InvalidCastException, which the catch
						// below wraps.
						SUMM.QUANTITY = Convert.ToDecimal(Reader["SUMM_QUANTITY"]);
						this.BLSum.Add(SUMM);
					}
				}
				// The reader must be closed before another command runs on the same connection,
				// because without multiple active result sets only one open reader is allowed per
				// connection.
				Reader.Close();
                Reader.Dispose();
            }
            catch (System.Exception ex)
            {
                // Reader is still null when ExecuteReader itself threw.
                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
                this.dataClass.logTrace.WriteException(ex);
				// The new exception carries only the message, the method name and the query text.
				// The full original exception is written to the trace log first.
				throw new System.Exception("ZALROTIX.GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM - Ex:" + ex.Message.ToString() + ", Query: " + this.sSQLSelect.ToString());
			}
        }
        #endregion
        #region internal void GET_B_SUMM_FOR_AUTO_FIFO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
        /// <summary>
        /// Same query as GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM without the location column, so each
        /// BLSum entry is one batch total, with LOCATION left at its default. The FIFO branch of
        /// CancelStockLevelsCL issues one SABATCH update per entry of this shape.
        /// </summary>
        internal void GET_B_SUMM_FOR_AUTO_FIFO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
        {
            this.sSQLSelect.Length = 0;
            if (ALLOC_METHOD == "E")
                this.sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], ");
            else
                this.sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], ");
            if (DO_CRED_CALC)
                this.sSQLSelect.Append("SUM(ABS(SAEXTDET.[QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                this.sSQLSelect.Append("SUM(SAEXTDET.[QUANTITY]) AS [SUMM_QUANTITY] ");
            this.sSQLSelect.Append("FROM SAEXTDET ");
            this.sSQLSelect.Append("LEFT JOIN SABATCH ON SABATCH.[WAREHOUSE] = SAEXTDET.[WAREHOUSE] AND SABATCH.[STOCK_CODE] = SAEXTDET.[STOCK_CODE] AND SABATCH.[BATCH] = SAEXTDET.[BATCH] ");
            this.sSQLSelect.Append("WHERE SAEXTDET.[TYPE] = @Type AND SAEXTDET.[TRAN_TYPE] = @TranType AND SAEXTDET.[TRAN_NO] = @TranNo AND SAEXTDET.[LINE_NO] = @LineNo ");
            if (ALLOC_METHOD == "E")
            {
                // Grouping by batch without location merges the quantities from all locations of a
                // batch. For example, 4 in one location and 6 in another become one entry of 10.
                this.sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
                this.sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
            }
            else
            {
                this.sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
                this.sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH] ");
            }
            //Need to store Summarised Batch Location quantites.
            this.DbCommand.CommandType = System.Data.CommandType.Text;
            this.DbCommand.CommandText = this.sSQLSelect.ToString();
            this.DbCommand.Parameters.Clear();
            this.DbCommand.Parameters.AddWithValue("@Type", TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            this.DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.DbCommand.Transaction = this.dataClass.sqlInterface.dbSqlTran;
            else
                this.DbCommand.Transaction = null;
            SqlDataReader Reader = null;
            // BLSum is emptied even though GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM fills it too, so
            // only the last of these calls decides what CancelStockLevelsCL reads.
            this.BLSum.Clear();
            try
            {
                Reader = DbCommand.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        Batch_Locn_Summary SUMM = new Batch_Locn_Summary();
                        SUMM.WAREHOUSE = Reader["WAREHOUSE"].ToString();
                        SUMM.STOCK_CODE = Reader["STOCK_CODE"].ToString();
                        SUMM.BATCH = Reader["BATCH"].ToString();
                        SUMM.QUANTITY = Convert.ToDecimal(Reader["SUMM_QUANTITY"]);
                        this.BLSum.Add(SUMM);
                    }
                }
                Reader.Close();
                Reader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
                this.dataClass.logTrace.WriteException(ex);
                throw new System.Exception("ZALROTIX.GET_B_SUMM_FOR_AUTO_FIFO_ITEM - Ex:" + ex.Message.ToString() + ", Query: " + this.sSQLSelect.ToString());
            }
        }
        #endregion
        #region internal void GET_L_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        /// <summary>
        /// Sums SAEXTDET quantities per warehouse, stock code and location, ignoring batch, with no
        /// SABATCH join. The entries go into BLSum with BATCH left at its default, so any later
        /// batch-based reading of BLSum sees these location rows.
        /// </summary>
        internal void GET_L_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        {
            this.sSQLSelect.Length = 0;
            this.sSQLSelect.Append("SELECT [WAREHOUSE], [STOCK_CODE], [LOCATION], ");
            if (DO_CRED_CALC)
                this.sSQLSelect.Append("SUM(ABS([QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                this.sSQLSelect.Append("SUM([QUANTITY]) AS [SUMM_QUANTITY] ");
            this.sSQLSelect.Append("FROM SAEXTDET ");
            this.sSQLSelect.Append("WHERE [TYPE] = @Type AND [TRAN_TYPE] = @TranType AND [TRAN_NO] = @TranNo AND [LINE_NO] = @LineNo ");
            // With no join, the columns are written without a table prefix. GROUP BY must match
            // the three non-aggregated select columns.
            this.sSQLSelect.Append("GROUP BY [WAREHOUSE], [STOCK_CODE], [LOCATION] ");
            this.sSQLSelect.Append("ORDER BY [WAREHOUSE], [STOCK_CODE], [LOCATION]");
            //Need to store Summarised Batch Location quantites.
            this.DbCommand.CommandType = System.Data.CommandType.Text;
            this.DbCommand.CommandText = this.sSQLSelect.ToString();
            this.DbCommand.Parameters.Clear();
            this.DbCommand.Parameters.AddWithValue("@Type", TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            this.DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.DbCommand.Transaction = this.dataClass.sqlInterface.dbSqlTran;
            else
                this.DbCommand.Transaction = null;
            SqlDataReader Reader = null;
            // Replaces any batch summary already in BLSum.
            this.BLSum.Clear();
            try
            {
                Reader = DbCommand.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        Batch_Locn_Summary SUMM = new Batch_Locn_Summary();
                        SUMM.WAREHOUSE = Reader["WAREHOUSE"].ToString();
                        SUMM.STOCK_CODE = Reader["STOCK_CODE"].ToString();
                        SUMM.LOCATION = Reader["LOCATION"].ToString();
                        SUMM.QUANTITY = Convert.ToDecimal(Reader["SUMM_QUANTITY"]);
                        this.BLSum.Add(SUMM);
                    }
                }
                Reader.Close();
                Reader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
                this.dataClass.logTrace.WriteException(ex);
                throw new System.Exception("ZALROTIX.GET_L_SUMM_FOR_AUTO_ITEM - Ex:" + ex.Message.ToString() + ", Query: " + this.sSQLSelect.ToString());
            }
        }
        #endregion
        #region internal void GET_L_ONLY_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        /// <summary>
        /// Builds exactly the same location query as GET_L_SUMM_FOR_AUTO_ITEM, but stores the
        /// result in LSum, the list that the auto-allocation location loop of CancelStockLevelsCL
        /// reads. BLSum is left untouched by this call.
        /// </summary>
        internal void GET_L_ONLY_SUMM_FOR_AUTO_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, bool DO_CRED_CALC)
        {
            this.sSQLSelect.Length = 0;
            this.sSQLSelect.Append("SELECT [WAREHOUSE], [STOCK_CODE], [LOCATION], ");
            if (DO_CRED_CALC)
                this.sSQLSelect.Append("SUM(ABS([QUANTITY])) AS [SUMM_QUANTITY] ");
            else
                this.sSQLSelect.Append("SUM([QUANTITY]) AS [SUMM_QUANTITY] ");
            this.sSQLSelect.Append("FROM SAEXTDET ");
            this.sSQLSelect.Append("WHERE [TYPE] = @Type AND [TRAN_TYPE] = @TranType AND [TRAN_NO] = @TranNo AND [LINE_NO] = @LineNo ");
            this.sSQLSelect.Append("GROUP BY [WAREHOUSE], [STOCK_CODE], [LOCATION] ");
            this.sSQLSelect.Append("ORDER BY [WAREHOUSE], [STOCK_CODE], [LOCATION]");
            //Need to store Summarised Batch Location quantites.
            this.DbCommand.CommandType = System.Data.CommandType.Text;
            this.DbCommand.CommandText = this.sSQLSelect.ToString();
            this.DbCommand.Parameters.Clear();
            this.DbCommand.Parameters.AddWithValue("@Type", TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            this.DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            this.DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.DbCommand.Transaction = this.dataClass.sqlInterface.dbSqlTran;
            else
                this.DbCommand.Transaction = null;
            SqlDataReader Reader = null;
            // Only LSum is cleared here, so BLSum can keep a batch summary filled by an earlier
            // call.
            this.LSum.Clear();
            try
            {
                Reader = DbCommand.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        Batch_Locn_Summary SUMM = new Batch_Locn_Summary();
                        SUMM.WAREHOUSE = Reader["WAREHOUSE"].ToString();
                        SUMM.STOCK_CODE = Reader["STOCK_CODE"].ToString();
                        SUMM.LOCATION = Reader["LOCATION"].ToString();
                        SUMM.QUANTITY = Convert.ToDecimal(Reader["SUMM_QUANTITY"]);
                        this.LSum.Add(SUMM);
                    }
                }
                Reader.Close();
                Reader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
                this.dataClass.logTrace.WriteException(ex);
                throw new System.Exception("ZALROTIX.GET_L_ONLY_SUMM_FOR_AUTO_ITEM - Ex:" + ex.Message.ToString() + ", Query: " + this.sSQLSelect.ToString());
            }
        }
        #endregion
        #endregion

        #region Internal Functions/Sub-routines - Database Update
        #region internal void CancelStockLevelsCL(int BLSumRowsCount, int LSumRowsCount)
        /// <summary>
        /// Undoes the stock bookkeeping for SODETAIL. It adjusts SAMASTER totals and reverses batch
        /// and location allocations from the summaries. It then deletes the line's SAEXTDET rows
        /// and, when there is a back order quantity, its SOBAKORD rows. The counts say how many
        /// entries of BLSum and LSum to read, so they must not exceed the lists' sizes or indexing
        /// throws.
        /// </summary>
        internal void CancelStockLevelsCL(int BLSumRowsCount, int LSumRowsCount)
        {
            // Each method logs an information point 50000 on entry and 59999 on exit, with verbose
            // points in between.
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 50000");
            // The net result of the next two checks is that DO_BO_CALC is true only for a stock
            // line whose SAMASTER record was found.
            bool DO_BO_CALC = false;
            if (this.NOT_STOCK == false)
            {
                DO_BO_CALC = this.dataClass.SAMASTER_Found;
            }
            if (this.NOT_STOCK == true)
                DO_BO_CALC = false;
            if (DO_BO_CALC == true)
            {
                // Type "N" skips the SAMASTER total updates. The batch and location reversal and
                // the SAEXTDET delete below still run.
                if (this.dataClass.samaster_TYPE != "N")
                {
                    // A status 2 line only reduces FORWARD_QTY by its quantity. Any other status
                    // returns the quantity from ALLOCATED to AVAILABLE. For example, QUANTITY 10
                    // with AVAILABLE 50 and ALLOCATED 30 gives 60 and 20.
                    if (this.SODETAIL.STATUS == 2)
                    {
                        this.dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [FORWARD_QTY] = [FORWARD_QTY] - @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3",
                                                       this.SODETAIL.QUANTITY,
                                                       this.SODETAIL.WAREHOUSE,
													   this.SODETAIL.ITEM);
                        this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10000");
                    }
                    else
                    {
                        // A non-zero back order quantity is also taken off BACK_ORDER in the same
                        // statement, so the three totals change together.
                        if (this.SODETAIL.BO_QTY != 0)
                        {
                            this.dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [AVAILABLE] = [AVAILABLE] + @Param1, [ALLOCATED] = [ALLOCATED] - @Param2, [BACK_ORDER] = [BACK_ORDER] - @Param3 WHERE [WAREHOUSE] = @Param4 AND [CODE] = @Param5",
                                                           this.SODETAIL.QUANTITY,
                                                           this.SODETAIL.QUANTITY,
                                                           this.SODETAIL.BO_QTY,
                                                           this.SODETAIL.WAREHOUSE,
														   this.SODETAIL.ITEM);
                            this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10001");
                        }
                        else
                        {
                            this.dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [AVAILABLE] = [AVAILABLE] + @Param1, [ALLOCATED] = [ALLOCATED] - @Param2 WHERE [WAREHOUSE] = @Param3 AND [CODE] = @Param4",
                                                           this.SODETAIL.QUANTITY,
                                                           this.SODETAIL.QUANTITY,
                                                           this.SODETAIL.WAREHOUSE,
														   this.SODETAIL.ITEM);
                            this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10002");
                        }
                    }
                }
                //SqlCommand for BATCH MidaLix.ZALROTIX.CancelStockLevelsCL
                int SQLRowsAffected = 0;
                decimal Quantity = 0.0000M;
                this.SqlCommandSABATCHReverseAllocated.CommandType = System.Data.CommandType.Text;
                // A new SqlCommand has an empty CommandText, so this block runs only the first
                // time. It fixes the parameter order that the index-based assignments below rely
                // on: 0 @AvailQty, 1 @AllocQty, 2 @LastDate, 3 @Warehouse, 4 @StockCode, 5 @Batch.
                if (this.SqlCommandSABATCHReverseAllocated.CommandText == "")
                {
                    this.SqlCommandSABATCHReverseAllocated.CommandText = SQLUpdateSABATCHReverseAllocated;
                    //Need to add parameters only if the SQL Command string set for the 1st time
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Clear();
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@AvailQty", SqlDbType.Decimal);
                    this.SqlCommandSABATCHReverseAllocated.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                    // Precision 22 and scale 4 match the four decimal places of the quantities
                    // bound later.
                    this.SqlCommandSABATCHReverseAllocated.Parameters[0].Precision = 22;
                    this.SqlCommandSABATCHReverseAllocated.Parameters[0].Scale = 4;
                    this.SqlCommandSABATCHReverseAllocated.Parameters[0].Value = 0.0000;
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@AllocQty", SqlDbType.Decimal);
                    this.SqlCommandSABATCHReverseAllocated.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                    this.SqlCommandSABATCHReverseAllocated.Parameters[1].Precision = 22;
                    this.SqlCommandSABATCHReverseAllocated.Parameters[1].Scale = 4;
                    this.SqlCommandSABATCHReverseAllocated.Parameters[1].Value = 0.0000;
                    // This initial date is only a placeholder. Index 2 is overwritten with the
                    // calendar date on every call.
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@LastDate", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE.Date;
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                    this.SqlCommandSABATCHReverseAllocated.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                }
                // Warehouse and stock code come from SODETAIL, not from the summary rows, and stay
                // fixed for all updates in this call. CLNDR_SA_DATE.Value throws
                // InvalidOperationException if the nullable date has no value.
                this.SqlCommandSABATCHReverseAllocated.Parameters[2].Value = this.sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                this.SqlCommandSABATCHReverseAllocated.Parameters[3].Value = this.SODETAIL.WAREHOUSE;
                this.SqlCommandSABATCHReverseAllocated.Parameters[4].Value = this.SODETAIL.ITEM;
                this.SqlCommandSABATCHReverseAllocated.Connection = this.dataClass.sqlInterface.dbConnection;
                // The transaction is taken as is, without checking inSqlTransaction as the selects
                // do.
                this.SqlCommandSABATCHReverseAllocated.Transaction = this.dataClass.sqlInterface.dbSqlTran;
                //SqlCommand for LOCATION MidaLix.ZALROTIX.CancelStockLevelsCL
                this.SqlCommandSASTKLOCAdjustStock.CommandType = System.Data.CommandType.Text;
                // Unlike the SABATCH command, the text is reassigned on every call, and parameters
                // are built only while the collection is empty. Indices: 0 @AdjustQty, 1
                // @Warehouse, 2 @StockCode, 3 @Batch, 4 @Location.
                this.SqlCommandSASTKLOCAdjustStock.CommandText = SQLUpdateSASTKLOCReduceAllocated;
                if (this.SqlCommandSASTKLOCAdjustStock.Parameters.Count == 0)
                {
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Clear();
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Add("@AdjustQty", System.Data.SqlDbType.Decimal);
                    this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                    this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Precision = 22;
                    this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Scale = 4;
                    this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = 0.0000;
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                    this.SqlCommandSASTKLOCAdjustStock.Parameters.Add("@Location", System.Data.SqlDbType.VarChar, 15).Value = "";
                }
                this.SqlCommandSASTKLOCAdjustStock.Parameters[1].Value = this.SODETAIL.WAREHOUSE;
                this.SqlCommandSASTKLOCAdjustStock.Parameters[2].Value = this.SODETAIL.ITEM;
                this.SqlCommandSASTKLOCAdjustStock.Connection = this.dataClass.sqlInterface.dbConnection;
                this.SqlCommandSASTKLOCAdjustStock.Transaction = this.dataClass.sqlInterface.dbSqlTran;
                // The batch-and-location path is used for any allocation method other than "A",
                // and for type "U" whatever the method. Method "A" on other types takes the else
                // branch.
                if (this.dataClass.samaster_ALLOC_METHOD != "A" || this.dataClass.samaster_TYPE == "U")
                {
                    string WAREHOUSE = String.Empty;
                    string STOCK_CODE = String.Empty;
                    string BATCH = String.Empty;
                    decimal batchQuantity = 0;
                    int i = 0;
                    int j = 0;
                    // Walks BLSum in runs of consecutive entries with the same warehouse, stock
                    // code and batch. The first pass sums a run for one SABATCH update, and the
                    // second pass replays the run for one SASTKLOC update per location. With
                    // (B1,L1,4), (B1,L2,6), (B2,L1,3) the result is SABATCH B1 10, SASTKLOC B1/L1
                    // 4 and B1/L2 6, then SABATCH B2 3 and SASTKLOC B2/L1 3.
                    while (i < BLSumRowsCount)
                    {
                        WAREHOUSE = ((Batch_Locn_Summary)this.BLSum[i]).WAREHOUSE;
                        STOCK_CODE = ((Batch_Locn_Summary)this.BLSum[i]).STOCK_CODE;
                        BATCH = ((Batch_Locn_Summary)this.BLSum[i]).BATCH;
                        // Index 5 is @Batch, set once per run.
                        this.SqlCommandSABATCHReverseAllocated.Parameters[5].Value = BATCH;
                        batchQuantity = 0;
                        // j remembers where the run starts, so the location pass can rewind to it.
                        j = i;
                        // The do-while consumes at least one entry per outer iteration, so i
                        // always advances and the outer loop ends.
                        do
                        {
                            Quantity = ((Batch_Locn_Summary)this.BLSum[i]).QUANTITY;
                            batchQuantity = batchQuantity + Quantity;
                            i++;
                        } while (i < BLSumRowsCount 
                                && ((Batch_Locn_Summary)this.BLSum[i]).WAREHOUSE == WAREHOUSE 
                                && ((Batch_Locn_Summary)this.BLSum[i]).STOCK_CODE == STOCK_CODE 
                                && ((Batch_Locn_Summary)this.BLSum[i]).BATCH == BATCH);
                        // The same run total goes to both @AvailQty and @AllocQty.
                        this.SqlCommandSABATCHReverseAllocated.Parameters[0].Value = batchQuantity;
                        this.SqlCommandSABATCHReverseAllocated.Parameters[1].Value = batchQuantity;
                        // The row count is only written to the trace log. A batch with no matching
                        // SABATCH row is not treated as an error.
                        SQLRowsAffected = this.SqlCommandSABATCHReverseAllocated.ExecuteNonQuery();
                        this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.02: " + this.SqlCommandSABATCHReverseAllocated.CommandText + " Param6: " + this.SqlCommandSABATCHReverseAllocated.Parameters[5].Value + " Param1: " + this.SqlCommandSABATCHReverseAllocated.Parameters[0].Value + " Param2: " + this.SqlCommandSABATCHReverseAllocated.Parameters[1].Value + " Result: " + SQLRowsAffected);
                        // Rewinds to the start of the run. The second loop stops on the same
                        // boundary condition, so i ends where the first pass ended.
                        i = j;
                        do
                        {
                            Quantity = ((Batch_Locn_Summary)this.BLSum[i]).QUANTITY;
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = Quantity;
                            // Batch and location come from the entry, while warehouse and stock
                            // code stay the SODETAIL values set above.
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = BATCH;
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ((Batch_Locn_Summary)this.BLSum[i]).LOCATION;
                            SQLRowsAffected = this.SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                            this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.01: " + this.SqlCommandSASTKLOCAdjustStock.CommandText + " Param1: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Value + " Param4: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[3].Value + " Param5: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[4].Value + " Result: " + SQLRowsAffected);
                            i++;
                        } while (i < BLSumRowsCount
                                && ((Batch_Locn_Summary)this.BLSum[i]).WAREHOUSE == WAREHOUSE
                                && ((Batch_Locn_Summary)this.BLSum[i]).STOCK_CODE == STOCK_CODE
                                && ((Batch_Locn_Summary)this.BLSum[i]).BATCH == BATCH);
                    }
                }
                else
                {
                    // Auto-allocated items update batches only when the stock cost method is "F",
                    // and then update locations from LSum with a blank batch.
                    if (this.dataClass.samaster_ALLOC_METHOD == "A")
                    {
                        // Each BLSum entry is treated as one batch total, which is the shape
                        // produced by GET_B_SUMM_FOR_AUTO_FIFO_ITEM. No location update is made
                        // from BLSum in this branch.
                        if (this.SYSCONT.SO_COST == "F")
                        {
                            //FIFO Method
                            for (int i = 0; i < BLSumRowsCount; i++)
                            {
                                Quantity = ((Batch_Locn_Summary)this.BLSum[i]).QUANTITY;
                                this.SqlCommandSABATCHReverseAllocated.Parameters[5].Value = ((Batch_Locn_Summary)this.BLSum[i]).BATCH;
                                this.SqlCommandSABATCHReverseAllocated.Parameters[0].Value = Quantity;
                                this.SqlCommandSABATCHReverseAllocated.Parameters[1].Value = Quantity;
                                SQLRowsAffected = this.SqlCommandSABATCHReverseAllocated.ExecuteNonQuery();
                                this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10006.01: " + this.SqlCommandSABATCHReverseAllocated.CommandText + " Param6: " + this.SqlCommandSABATCHReverseAllocated.Parameters[5].Value + " Param1: " + this.SqlCommandSABATCHReverseAllocated.Parameters[0].Value + " Param2: " + this.SqlCommandSABATCHReverseAllocated.Parameters[1].Value + " Result: " + SQLRowsAffected);
                            }
                        }
                        // Runs for auto allocation whatever the cost method, one SASTKLOC update
                        // per LSum entry. The batch parameter is the empty string.
                        for (int i = 0; i < LSumRowsCount; i++)
                        {
                            Quantity = ((Batch_Locn_Summary)this.LSum[i]).QUANTITY;
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Value = Quantity;
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[3].Value = "";
                            this.SqlCommandSASTKLOCAdjustStock.Parameters[4].Value = ((Batch_Locn_Summary)this.LSum[i]).LOCATION;
                            SQLRowsAffected = this.SqlCommandSASTKLOCAdjustStock.ExecuteNonQuery();
                            this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10008.01: " + this.SqlCommandSASTKLOCAdjustStock.CommandText + " Param1: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[0].Value + " Param4: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[3].Value + " Param5: " + this.SqlCommandSASTKLOCAdjustStock.Parameters[4].Value + " Result: " + SQLRowsAffected);
                        }
                    }
                }
                // Runs after every reversal, because the summaries used above were read from these
                // SAEXTDET rows. Like the reversals, it is skipped when DO_BO_CALC is false.
                this.CANCEL_STOCK_LEVELS_DELETE_SAEXTDET();
            }
            // The SOBAKORD rows are deleted whenever the line has a back order quantity, even for
            // non-stock lines where no SAMASTER total was changed.
            if (this.SODETAIL.BO_QTY != 0)
            {
                this.dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2",
                                               this.SODETAIL.ORDER_NO,
                                               this.SODETAIL.LINE_NO);
                this.dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10009");
            }
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 59999");
        }
        #endregion
        #region internal void CANCEL_STOCK_LEVELS_DELETE_SAEXTDET()
        /// <summary>
        /// Removes the line's SAEXTDET rows of type 'D' and transaction type 'O'. The order number
        /// has its trailing spaces trimmed here, while the SOBAKORD deletes pass it untrimmed.
        /// </summary>
        internal void CANCEL_STOCK_LEVELS_DELETE_SAEXTDET()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CANCEL_STOCK_LEVELS_DELETE_SAEXTDET - LogPoint: 50000");
            // sSQLDelete is a shared builder, so it is emptied before the statement is rebuilt.
            this.sSQLDelete.Length = 0;
            this.sSQLDelete.Append("DELETE FROM SAEXTDET ");
            this.sSQLDelete.Append("WHERE [TYPE] = 'D' AND [TRAN_TYPE] = 'O' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2");
            this.dataClass.ExecuteNonQuery(this.sSQLDelete.ToString(),
                                            this.SODETAIL.ORDER_NO.TrimEnd(),
                                            this.SODETAIL.LINE_NO);
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CANCEL_STOCK_LEVELS_DELETE_SAEXTDET - LogPoint: 59999");
        }
        #endregion
        #region internal void CancelDeleteSobakordCL(bool NOT_STOCK)
        /// <summary>
        /// The NOT_STOCK parameter hides the field of the same name, so the caller's value decides
        /// whether BACK_ORDER is reduced. SOBAKORD rows are then deleted on every call, even when
        /// BO_QTY is zero.
        /// </summary>
        internal void CancelDeleteSobakordCL(bool NOT_STOCK)
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelDeleteSobakordCL - LogPoint: 50000");
            if (NOT_STOCK == false && this.SODETAIL.BO_QTY != 0)
            {
                // For example, BO_QTY 5 on a BACK_ORDER of 12 leaves 7 for that warehouse and
                // code.
                this.dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [BACK_ORDER] = [BACK_ORDER] - @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3",
                                               this.SODETAIL.BO_QTY,
                                               this.SODETAIL.WAREHOUSE,
                                               this.SODETAIL.ITEM);
            }
            // Runs unconditionally, so calling this after CancelStockLevelsCL for a line with a
            // back order repeats a delete that finds no rows.
            this.dataClass.ExecuteNonQuery("DELETE FROM SOBAKORD WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2",
                                            this.SODETAIL.ORDER_NO,
                                            this.SODETAIL.LINE_NO);
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelDeleteSobakordCL - LogPoint: 59999");
        }
        #endregion
        #region internal void DeleteLineCL()
        /// <summary>
        /// Deletes the current SODETAIL line through the AbstractTable Delete call, logging entry
        /// and exit points around it.
        /// </summary>
        internal void DeleteLineCL()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteLineCL - LogPoint: 50000");
            ((AbstractTable)this.SODETAIL).Delete();
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DeleteLineCL - LogPoint: 59999");
        }
        #endregion
        #endregion
    }
}
