/*
 * Settles the SAEXTDET rows of the current SODETAIL order line when it is invoiced, either moving
 * each row to the invoice number and line or adding new rows for it. Type R and B rows that are
 * audited, or whose period gives a negative GetPeriodDifference against the current SA period,
 * first get an archive copy and a reversal copy. Under allocation method P, each type V row is
 * copied onto the invoice. SQL updates then move the order's B, R, S and D rows to the invoice.
 * When UPDATE_LINE_COST is "Y", the D rows are costed first and their total goes into
 * THIS_LINE_COST_CALC. All steps share the SAEXTDET record buffer, the FOUND flag, sSQLUpdate and
 * DbCommand, so the loops must finish before the updates change TRAN_TYPE to 'I'.
 */
using System;
using Brarara;
using System.Data.SqlClient;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// sInvoiceNumber is trimmed before use, and dInvoiceLine becomes LINE_NO on every row
        /// moved or copied to the invoice. The order key always comes from SODETAIL.ORDER_NO and
        /// SODETAIL.LINE_NO, so SODETAIL must already hold the line being invoiced.
        /// </summary>
        internal void MoveExtdetLines(string sInvoiceNumber, decimal dInvoiceLine)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            int iDBResult = 0;
            string sDebugInfo = string.Empty;
            // dSubLine and iRecNum save the key of the row being processed, because each Save
            // leaves the buffer holding a new record.
            decimal dSubLine; dSubLine = 0; int iRecNum = 0;

            // Clear followed by the key fields builds a partial key. Find with GE lands on the
            // first row at or after it, and the while condition stops at the first row whose type,
            // transaction type, order or line differs.
            SAEXTDET.Clear();
            SAEXTDET.TYPE = "R";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            SAEXTDET.Find(ref FOUND, GE, 1);
            while (FOUND && SAEXTDET.TYPE == "R" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
            {
                // A row is archived and reversed when AUDITED is exactly "Y" or when
                // GetPeriodDifference is negative for its PERIOD and YEAR against the current SA
                // period and year. Other rows are skipped here and are only moved by the SQL
                // update further down.
                if (SAEXTDET.AUDITED.CompareTo("Y") == 0 || sysCalendarModule.GetPeriodDifference(Convert.ToInt32(SAEXTDET.PERIOD), Convert.ToInt32(SAEXTDET.YEAR), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR) < 0)
                {
                    dSubLine = SAEXTDET.SUB_LINE;
                    iRecNum = SAEXTDET.RECNUM;
                    // Insert archive record
                    SAEXTDET.RECNUM = 0;
                    // The archive copy keeps TYPE "A" and TRAN_TYPE "N" from here on, so the
                    // reversal saved next shares them. Neither new row matches the loop's key of
                    // "R" and "O", so the scan never reaches them.
                    SAEXTDET.TYPE = "A";
                    SAEXTDET.TRAN_TYPE = "N";
                    SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                    SAEXTDET.TRAN_NO = "";
                    SAEXTDET.LINE_NO = 0;
                    SAEXTDET.Save();
                    // Insert new reversal record
                    SAEXTDET.RECNUM = 0;
                    // Flips the direction: "I" becomes "O", and any other value, "O" included,
                    // becomes "I".
                    SAEXTDET.IN_OUT = (SAEXTDET.IN_OUT == "I" ? "O" : "I");
                    SAEXTDET.DUPLICATED = "R";
                    SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    // Select original record again
                    SAEXTDET.RECNUM = iRecNum;
                    // The full original key, including SUB_LINE and RECNUM, is restored so that
                    // Find with GT resumes just after the processed row. The original row itself
                    // is left unchanged on the order.
                    SAEXTDET.TYPE = "R";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
                else
                {
                    // Rows that need no reversal just step to the next key.
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            // Same archive-and-reversal pass as above, for type B rows; the re-seek below restores
            // TYPE "B".
            SAEXTDET.Clear();
            SAEXTDET.TYPE = "B";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            SAEXTDET.Find(ref FOUND, GE, 1);
            while (FOUND && SAEXTDET.TYPE == "B" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
            {
                // Same test as for R rows: audited, or a negative period difference against the
                // current SA period.
                if (SAEXTDET.AUDITED.CompareTo("Y") == 0 || sysCalendarModule.GetPeriodDifference(Convert.ToInt32(SAEXTDET.PERIOD), Convert.ToInt32(SAEXTDET.YEAR), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR) < 0)
                {
                    dSubLine = SAEXTDET.SUB_LINE;
                    iRecNum = SAEXTDET.RECNUM;
                    // Insert archive record
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TYPE = "A";
                    SAEXTDET.TRAN_TYPE = "N";
                    SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                    SAEXTDET.TRAN_NO = "";
                    SAEXTDET.LINE_NO = 0;
                    SAEXTDET.Save();
                    // Insert new reversal record
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.IN_OUT = (SAEXTDET.IN_OUT == "I" ? "O" : "I");
                    SAEXTDET.DUPLICATED = "R";
                    SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    // Select original record again
                    SAEXTDET.RECNUM = iRecNum;
                    SAEXTDET.TYPE = "B";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
                else
                {
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            // Only for allocation method "P". Each V row gets a copy on the invoice with the
            // current SA period, year and date. The original V row stays on the order, because
            // neither SQL update below includes TYPE 'V'.
            if (SAMASTER.ALLOC_METHOD == "P")
            {
                SAEXTDET.Clear();
                SAEXTDET.TYPE = "V";
                SAEXTDET.TRAN_TYPE = "O";
                SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                SAEXTDET.Find(ref FOUND, GE, 1);
                while (FOUND && SAEXTDET.TYPE == "V" && SAEXTDET.TRAN_TYPE == "O" && SAEXTDET.TRAN_NO == SODETAIL.ORDER_NO && SAEXTDET.LINE_NO == SODETAIL.LINE_NO)
                {
                    dSubLine = SAEXTDET.SUB_LINE;
                    iRecNum = SAEXTDET.RECNUM;
                    SAEXTDET.RECNUM = 0;
                    // TRAN_TYPE "I" takes the copy out of the loop's key range, so it is not
                    // visited again.
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = sInvoiceNumber.TrimEnd();
                    SAEXTDET.LINE_NO = dInvoiceLine;
                    SAEXTDET.DUPLICATED = "";
                    SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                    SAEXTDET.AUDITED = "";
                    SAEXTDET.Save();
                    // Select original record again
                    SAEXTDET.RECNUM = iRecNum;
                    // Re-seek to the original V row so that GT moves to the next one.
                    SAEXTDET.TYPE = "V";
                    SAEXTDET.TRAN_TYPE = "O";
                    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
                    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dSubLine;
                    SAEXTDET.Find(ref FOUND, GT, 1);
                }
            }

            // With line costing on, the D rows are moved and costed in one statement, which also
            // returns their summed cost. The B, R and S rows follow in a second statement.
            if (UPDATE_LINE_COST == "Y")
            {
                // A COSTING_UNIT of 0 is treated as 1, so the divisions below never divide by
                // zero.
                decimal SAMASTER_COSTING_UNIT = (SAMASTER.COSTING_UNIT == 0 ? 1 : SAMASTER.COSTING_UNIT);
                decimal dSaMasterCalcCost = 0;
                // Resetting Length to 0 empties the shared builder before the new SQL is appended.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("DECLARE @THISLINECOST Decimal(16,4) ");
                sSQLUpdate.Append("SET @THISLINECOST = 0.0000 ");
                sSQLUpdate.Append("UPDATE EXT SET ");
                sSQLUpdate.Append("EXT.[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("EXT.[TRAN_NO] = @InvNo, EXT.[LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("EXT.[PERIOD] = @SaPeriod, EXT.[YEAR] = @SaYear, ");
                sSQLUpdate.Append("EXT.[DATE] = @Date, EXT.[AUDITED] = '', EXT.[DUPLICATED] = 'R', ");
                // Batch costing is used when the allocation method is not "A", or the master type
                // is "U", or SO_COST is "F". Otherwise one unit cost from the master is applied to
                // every row.
                if ((SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U") || SYSCONT.SO_COST == "F")
                {
                    sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / @CostingUnit)), ");
                    // The variable assignment inside UPDATE adds up each row's cost. For example,
                    // QUANTITY 10 with BAT.COST 25 and costing unit 5 gives 10 × 5 = 50. A row
                    // with no matching batch gets ISNULL cost 0.
                    sSQLUpdate.Append("@THISLINECOST = (@THISLINECOST + (EXT.QUANTITY * (ISNULL(BAT.COST, 0) / @CostingUnit))) ");
                    sSQLUpdate.Append("FROM SAEXTDET EXT ");
                    sSQLUpdate.Append("LEFT JOIN SABATCH BAT ON EXT.WAREHOUSE = BAT.WAREHOUSE AND EXT.STOCK_CODE = BAT.STOCK_CODE AND EXT.BATCH = BAT.BATCH ");
                }
                else
                {
                    // Standard cost when SO_COST is "S", otherwise average cost, each per costing
                    // unit. For example, AVERAGE_COST 12 over costing unit 4 gives @UnitCost 3, so
                    // QUANTITY 7 costs 21.
                    decimal dSaMasterCost = (SYSCONT.SO_COST == "S" ? SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST);
                    dSaMasterCalcCost = (dSaMasterCost / SAMASTER_COSTING_UNIT);
                    sSQLUpdate.Append("EXT.COST = (EXT.QUANTITY * @UnitCost), ");
                    sSQLUpdate.Append("@THISLINECOST = (@THISLINECOST + (EXT.QUANTITY * @UnitCost)) ");
                    sSQLUpdate.Append("FROM SAEXTDET EXT ");
                }
                // Only type D rows of this order line are moved and costed by this statement.
                sSQLUpdate.Append("WHERE EXT.TYPE = 'D' AND EXT.TRAN_TYPE = 'O' AND ");
                sSQLUpdate.Append("EXT.TRAN_NO = @OrderNo AND EXT.LINE_NO = @LineNo ");
                // The SELECT always returns one row. With no D rows the total stays 0.0000, so the
                // scalar result is never empty.
                sSQLUpdate.Append("SELECT @THISLINECOST AS [THISLINECOST]");

                DbCommand.CommandType = System.Data.CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                // @CostingUnit and @UnitCost are both added in every case, but each SQL branch
                // uses only one of them.
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", sysCalendarModule.CLENDAR_SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", sysCalendarModule.CLNDR_SA_DATE.Value.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Parameters.AddWithValue("@CostingUnit", SAMASTER_COSTING_UNIT);
                DbCommand.Parameters.AddWithValue("@UnitCost", dSaMasterCalcCost);
                // The statement runs on the shared connection and transaction held by
                // dataClass.sqlInterface.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                object oExecResult = DbCommand.ExecuteScalar();
                // At debug level above 2, the SQL text, the parameter values joined by "|" and the
                // result are traced.
                if (dataClass.iDebugLevel > 2)
                {
                    sDebugInfo = " - Params: "; foreach (SqlParameter ePar in DbCommand.Parameters) sDebugInfo = sDebugInfo + ePar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10008: " + DbCommand.CommandText + sDebugInfo + " Result: " + (oExecResult?.ToString() ?? null));
                }
                // ExecuteScalar returns the first column of the first row, which is the line total
                // from the final SELECT.
                THIS_LINE_COST_CALC = (decimal)oExecResult;

                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE SAEXTDET SET ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("[TRAN_NO] = @InvNo, [LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("[PERIOD] = @SaPeriod, [YEAR] = @SaYear, ");
                sSQLUpdate.Append("[DATE] = @Date, [AUDITED] = '', [DUPLICATED] = 'R' ");
                // D is left out because the costing statement has already moved those rows to the
                // invoice.
                sSQLUpdate.Append("WHERE ([TYPE] = 'B' OR [TYPE] = 'R' OR [TYPE] = 'S') AND ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'O' AND ");
                sSQLUpdate.Append("[TRAN_NO] = @OrderNo AND [LINE_NO] = @LineNo");
                DbCommand.CommandType = System.Data.CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", sysCalendarModule.CLENDAR_SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", sysCalendarModule.CLNDR_SA_DATE.Value.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                // iDBResult is the number of rows moved, and it is used only in the trace.
                iDBResult = DbCommand.ExecuteNonQuery();
                if (dataClass.iDebugLevel > 2)
                {
                    sDebugInfo = " - Params: "; foreach (SqlParameter ePar in DbCommand.Parameters) sDebugInfo = sDebugInfo + ePar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10009: " + DbCommand.CommandText + sDebugInfo + " Result: " + iDBResult.ToString());
                }
            }
            else
            {
                // Without line costing, one update moves the D rows together with B, R and S,
                // keeping their existing COST values.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE SAEXTDET SET ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'I', ");
                sSQLUpdate.Append("[TRAN_NO] = @InvNo, [LINE_NO] = @InvLine, ");
                sSQLUpdate.Append("[PERIOD] = @SaPeriod, [YEAR] = @SaYear, ");
                sSQLUpdate.Append("[DATE] = @Date, [AUDITED] = '', [DUPLICATED] = 'R' ");
                // TYPE 'V' is never in this list, so the V rows stay on the order with only their
                // invoice copies moved.
                sSQLUpdate.Append("WHERE ([TYPE] = 'B' OR [TYPE] = 'D' OR [TYPE] = 'R' OR [TYPE] = 'S') AND ");
                sSQLUpdate.Append("[TRAN_TYPE] = 'O' AND ");
                sSQLUpdate.Append("[TRAN_NO] = @OrderNo AND [LINE_NO] = @LineNo");
                DbCommand.CommandType = System.Data.CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@InvNo", sInvoiceNumber.TrimEnd());
                DbCommand.Parameters.AddWithValue("@InvLine", dInvoiceLine);
                DbCommand.Parameters.AddWithValue("@SaPeriod", sysCalendarModule.CLENDAR_SA_PERIOD);
                DbCommand.Parameters.AddWithValue("@SaYear", sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                DbCommand.Parameters.AddWithValue("@Date", sysCalendarModule.CLNDR_SA_DATE.Value.Date);
                DbCommand.Parameters.AddWithValue("@OrderNo", SODETAIL.ORDER_NO);
                DbCommand.Parameters.AddWithValue("@LineNo", SODETAIL.LINE_NO);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iDBResult = DbCommand.ExecuteNonQuery();
                if (dataClass.iDebugLevel > 2)
                {
                    sDebugInfo = " - Params: "; foreach (SqlParameter ePar in DbCommand.Parameters) sDebugInfo = sDebugInfo + ePar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.MoveExtdetLines - ORDER: " + SODETAIL.ORDER_NO.TrimEnd() + " LINE: " + SODETAIL.LINE_NO.ToString() + " - LogPoint: 10010: " + DbCommand.CommandText + sDebugInfo + " Result: " + iDBResult.ToString());
                }
            }
            // Closing trace point, written after either branch.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.MoveExtdetLines - LogPoint: 59999");
        }
    }
}
