/*
 * Posts one sales transaction's effects onto debtor, dissection, ledger interface, debtor stock
 * and extended description tables, working from records already loaded into shared fields such as
 * ARTRANS, ARDETAIL, ARMASTER and ARDISSEC. The shared flags steer every posting: iSign sets the
 * direction of most amounts, bInvoice picks invoice or non-invoice handling, and FUTURE_PERIOD
 * moves amounts into future buckets instead of current or month and year ones. Debtor and stock
 * totals are first changed with one SQL UPDATE run on the shared connection and transaction; only
 * when the row is missing or the update changes nothing is the record object adjusted in memory
 * and saved. processFreightFactor must run its three steps in order, since the first positions
 * ARDISSEC and sets dcLocalAmount for the other two. The StringBuilder sSQLUpdate is shared
 * scratch space that each user clears before building text.
 */
namespace MidaLix
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;

    using Brarara;

    /// <summary>
    /// This class handles the Sales Order processing.
    /// </summary>

    public partial class ZALROTIX
    {
        /// <summary>
        /// Updates the central debtor record.
        /// </summary>

        private void updateCentralDebtor()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + ARTRANS.TRAN_NO.TrimEnd() +" - LogPoint: 50000");

            // The count only decides whether the central debtor row exists; when it is zero the
            // UPDATE is skipped and control drops to the createArmaster path at the end.
            int i = (int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM ARMASTER WHERE [CODE] = @Param", ARTRANS.CENTRAL_DEBTOR);

            if (i > 0)
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10000");

                // Signed amount used for most buckets; for example NETT 100 with iSign -1 gives
                // -100, so the same SQL both raises and lowers balances. The overdue buckets below
                // use the unsigned NETT instead.
                decimal ccToAdd = ARTRANS.NETT * iSign;

                // The SET list is assembled piece by piece: clauses before the DEFERRED, FUTURE or
                // CURRENT group end with ", " and the last clause has none, so the text stays
                // valid UPDATE syntax. Each condition here must be mirrored by the parameter block
                // below, since a clause whose parameter is not added fails with an undeclared
                // variable error.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARMASTER SET ");
                // LAST_INVOICED is stamped here only when the central debtor is the invoiced
                // debtor itself; updateArmaster stamps the debtor's own row in the other case.
                if (ARTRANS.CENTRAL_DEBTOR == ARTRANS.DEBTOR) sSQLUpdate.Append("[LAST_INVOICED] = @LastInvoiced, ");
                if (FUTURE_PERIOD == false) sSQLUpdate.Append("[TOTAL_DUE] = [TOTAL_DUE] + @TotalDueAmt, ");
                // string.Contains tests whether the debtor code is a substring of each literal,
                // not whether it equals it; debtors matching either literal skip the UNPRINTED_INV
                // change. The same test guards the parameter below and the in-memory path.
                if ("**S".Contains(ARTRANS.DEBTOR) == false && "*M".Contains(ARTRANS.DEBTOR) == false) sSQLUpdate.Append("[UNPRINTED_INV] = [UNPRINTED_INV] - @UnprintedAmt, ");

                // Deferred amounts go only to DEFERRED; none of the FUTURE, CURRENT or overdue
                // buckets is touched for them.
                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    sSQLUpdate.Append("[DEFERRED] = [DEFERRED] + @DeferredAmt ");
                }
                else
                {
                    if (FUTURE_PERIOD == true) sSQLUpdate.Append("[FUTURE] = [FUTURE] + @FutureAmt ");

                    // For a non-invoice against an aged transaction the amount comes off the
                    // bucket chosen by AGE: 1 to OVER30, 2 to OVER60, 3 to OVER90, 4 or more to
                    // OVER120. Trace: not future, AGE 2, NETT 50 gives "[OVER60] = [OVER60] -
                    // @OverAmt" with @OverAmt 50 and no CURRENT clause.
                    if (bInvoice == false && ARTRANS.AGE > 0)
                    {
                    // In a future period the FUTURE clause above has no trailing comma, so one is
                    // added before the overdue clause; outside a future period the TOTAL_DUE
                    // clause already ended with a comma.
                    if (FUTURE_PERIOD == true) sSQLUpdate.Append(", ");
                        if (ARTRANS.AGE == 1) sSQLUpdate.Append("[OVER30] = [OVER30] - @OverAmt ");
                        else if (ARTRANS.AGE == 2) sSQLUpdate.Append("[OVER60] = [OVER60] - @OverAmt ");
                        else if (ARTRANS.AGE == 3) sSQLUpdate.Append("[OVER90] = [OVER90] - @OverAmt ");
                        else if (ARTRANS.AGE >= 4) sSQLUpdate.Append("[OVER120] = [OVER120] - @OverAmt ");

                        // Only in a future period is CURRENT raised by the unsigned NETT alongside
                        // the overdue reduction.
                        if (FUTURE_PERIOD == true) sSQLUpdate.Append(", [CURRENT] = [CURRENT] + @CurrentAmt ");
                    }
                    else
                    {
                        if (FUTURE_PERIOD == false) sSQLUpdate.Append("[CURRENT] = [CURRENT] + @CurrentAmt ");
                    }
                }

                sSQLUpdate.Append("WHERE [CODE] = @Debtor");

                DbCommand.CommandType = System.Data.CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();

                // DbCommand is a field kept across calls, so parameters from the previous
                // statement are removed first; each AddWithValue below matches one conditional
                // clause above.
                DbCommand.Parameters.Clear();
                if (ARTRANS.CENTRAL_DEBTOR == ARTRANS.DEBTOR) DbCommand.Parameters.AddWithValue("@LastInvoiced", ARTRANS.DATE_RAISED.Date);
                if (FUTURE_PERIOD == false) DbCommand.Parameters.AddWithValue("@TotalDueAmt", ccToAdd);
                if ("**S".Contains(ARTRANS.DEBTOR) == false && "*M".Contains(ARTRANS.DEBTOR) == false) DbCommand.Parameters.AddWithValue("@UnprintedAmt", ccToAdd);

                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    DbCommand.Parameters.AddWithValue("@DeferredAmt", ccToAdd);
                }
                else
                {
                    if (FUTURE_PERIOD == true) DbCommand.Parameters.AddWithValue("@FutureAmt", ccToAdd);

                    if (bInvoice == false && ARTRANS.AGE > 0)
                    {
                        // This condition is true exactly when one of the OVER clauses was written,
                        // so @OverAmt is present whenever the text refers to it.
                        if (ARTRANS.AGE == 1 || ARTRANS.AGE == 2 || ARTRANS.AGE == 3 || ARTRANS.AGE >= 4) DbCommand.Parameters.AddWithValue("@OverAmt", ARTRANS.NETT);
                        if (FUTURE_PERIOD == true) DbCommand.Parameters.AddWithValue("@CurrentAmt", ARTRANS.NETT);
                    }
                    else
                    {
                        if (FUTURE_PERIOD == false) DbCommand.Parameters.AddWithValue("@CurrentAmt", ccToAdd);
                    }
                }

                DbCommand.Parameters.AddWithValue("@Debtor", ARTRANS.CENTRAL_DEBTOR);

                // Binding the shared connection and transaction makes this UPDATE part of the same
                // unit of work as the other postings, so it commits or rolls back with them.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                int iRes = DbCommand.ExecuteNonQuery();

                // At debug level 3 or higher the full SQL, every parameter value joined by "|",
                // and the affected row count are logged.
                if (dataClass.iDebugLevel > 2)
                {
                    string strPar = " - Params: ";
                    foreach (SqlParameter par in DbCommand.Parameters)
                    {
                        strPar += (par.Value?.ToString() + "|");
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10001:" + DbCommand.CommandText+ strPar + " Result: " + iRes.ToString());
                }

                // A positive row count means the central debtor row was updated and the path below
                // is skipped; zero rows, or a zero count earlier, fall through.
                if (iRes > 0)
                {
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - LogPoint: 50000");
                    return;
                }
            }

            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10002");

            // createArmaster is called with the central debtor and branch, then the same bucket
            // rules are applied to the ARMASTER fields in memory and the record is saved.
            createArmaster(ARTRANS.CENTRAL_DEBTOR, ARTRANS.CENTRAL_BRANCH);

            if (FUTURE_PERIOD == false) ARMASTER.TOTAL_DUE = ARMASTER.TOTAL_DUE + (ARTRANS.NETT * iSign);
            if ("**S".Contains(ARTRANS.DEBTOR) == false && "*M".Contains(ARTRANS.DEBTOR) == false)
            {
                ARMASTER.UNPRINTED_INV = ARMASTER.UNPRINTED_INV - (ARTRANS.NETT * iSign);
            }

            if (ARTRANS.DEFER_PERIODS > 0)
            {
                ARMASTER.DEFERRED = ARMASTER.DEFERRED + (ARTRANS.NETT * iSign);
            }
            else
            {
                if (FUTURE_PERIOD == false) ARMASTER.CURRENT = ARMASTER.CURRENT + (ARTRANS.NETT * iSign);
                else ARMASTER.FUTURE = ARMASTER.FUTURE + (ARTRANS.NETT * iSign);

                // Aged non-invoice amounts come off one overdue bucket using the unsigned NETT,
                // and CURRENT is then raised by that unsigned NETT.
                if (bInvoice == false && ARTRANS.AGE > 0)
                {
                    if (ARTRANS.AGE == 1) ARMASTER.OVER30 -= ARTRANS.NETT;
                    else if (ARTRANS.AGE == 2) ARMASTER.OVER60 -= ARTRANS.NETT;
                    else if (ARTRANS.AGE == 3) ARMASTER.OVER90 -= ARTRANS.NETT;
                    else if (ARTRANS.AGE >= 4) ARMASTER.OVER120 -= ARTRANS.NETT;
                    ARMASTER.CURRENT = ARMASTER.CURRENT + ARTRANS.NETT;
                }
            }

            ARMASTER.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - LogPoint: 50001");
        }

        /// <summary>
        /// Updates the debtor record with sales information.
        /// </summary>

        private void updateArmaster()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmaster - LogPoint: 50000");

            // Cost in transaction terms: COST less rebates plus freight factor, then less freight
            // net of its tax, multiplied by INVOICE_RATE and rounded to 4 places. Example: COST
            // 100, rebates 10, freight factor 5, FREIGHT 12, FREIGHT_TAX 2 at rate 1.5 gives (95 -
            // 10) * 1.5 = 127.5.
            dcOSCost = ARTRANS.COST - dcRebateTotal + dcFreightFactorTotal;
            dcOSCost = DecimalEx.Round((dcOSCost - (ARTRANS.FREIGHT - ARTRANS.FREIGHT_TAX)) * ARTRANS.INVOICE_RATE, 4);
            dcOSRebateTotal = DecimalEx.Round(dcRebateTotal * ARTRANS.INVOICE_RATE, 4);
            // Same converted rebate as dcOSRebateTotal, but rounded by DecimalEx.Round's default
            // instead of to 4 places.
            dcOSRebateTotal2 = DecimalEx.Round(dcRebateTotal * ARTRANS.INVOICE_RATE);

            // updateCentralDebtor only stamps LAST_INVOICED when the two codes are equal, so for a
            // separate central account the debtor's own row is stamped here with the raised date
            // without its time part.
            if (ARTRANS.CENTRAL_DEBTOR != ARTRANS.DEBTOR)
            {
                dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [LAST_INVOICED] = @Param1 WHERE [CODE] = @Param2", ARTRANS.DATE_RAISED.Date, ARTRANS.DEBTOR);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmaster - LogPoint: 59999");
        }

        /// <summary>
        /// Processes the freight factor.
        /// </summary>

        private void processFreightFactor()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processFreightFactor - LogPoint: 50000");

            // Order matters: updateFreightFactorARDISSEC finds or creates the dissection into
            // ARDISSEC and sets dcLocalAmount, both of which the ledger and stock steps then read.
            updateFreightFactorARDISSEC();
            updateFreightFactorARGLINT();
            updateFreightFactorARDEBSTK();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processFreightFactor - LogPoint: 59999");
        }

        /// <summary>
        /// Updates the dissection record.
        /// </summary>

        private void updateFreightFactorARDISSEC()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDISSEC - LogPoint: 50000");

            // Fixed dissection code used for every freight factor posting, looked up per line
            // branch and created when missing.
            string strCode = "***DF";

            if (FindArdissec(ARDETAIL.BRANCH, strCode) == false)
            {
                createDissection(ARDETAIL.BRANCH, strCode);
            }

            // Divides dcFreightFactor by INVOICE_RATE and rounds with DecimalEx.Round's default;
            // for example 30 at rate 1.5 gives 20. A zero INVOICE_RATE throws
            // DivideByZeroException.
            dcLocalAmount = DecimalEx.Round(dcFreightFactor / ARTRANS.INVOICE_RATE);

            // RECNUM zero marks a record with no stored row, so the totals are set on the object
            // and saved; an existing row is changed in SQL by updateArdissecSQL with the signed
            // amount and the period flag.
            if (ARDISSEC.RECNUM == 0) // Insert new row.
            {
                if (FUTURE_PERIOD == true)
                {
                    ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES + (dcLocalAmount * iSign);
                }
                else
                {
                    ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + (dcLocalAmount * iSign);
                    ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + (dcLocalAmount * iSign);
                }
                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(ARDETAIL.BRANCH, strCode, dcLocalAmount * iSign, FUTURE_PERIOD);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDISSEC - LogPoint: 59999");
        }

        /// <summary>
        /// Creates a transaction record in the General Ledger interface table.
        /// </summary>

        private void updateFreightFactorARGLINT()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARGLINT - LogPoint: 50000");

            // ARGLINT is a field reused for each ledger row, so Clear and Reread run before
            // filling it; fields not set below keep whatever those calls leave, such as
            // FUTURE_FLAG outside a future period.
            ARGLINT.Clear();
            ARGLINT.Reread();
            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            // Debit and credit accounts come from the dissection positioned by
            // updateFreightFactorARDISSEC, so this must run after it.
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            // Both amounts are the unsigned local amount with a rate of 1; direction is carried by
            // TYPE, "DI" for an invoice and "DC" otherwise, rather than by the sign.
            ARGLINT.AMOUNT = dcLocalAmount;
            ARGLINT.OS_AMOUNT = dcLocalAmount;
            ARGLINT.EXCHANGE_RATE = 1.00M;
            ARGLINT.TYPE = (bInvoice == true) ? "DI" : "DC";
            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            ARGLINT.DESCRIPTION = ARDETAIL.DESCRIPTION;
            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO + 2000;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            if (FUTURE_PERIOD == true) ARGLINT.FUTURE_FLAG = "T";
            ARGLINT.EDIT_STATUS = 11;
            ARGLINT.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARGLINT - LogPoint: 59999");
        }

        /// <summary>
        /// Updates the stock debtor record.
        /// </summary>

        private void updateFreightFactorARDEBSTK()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 50000");

            // The find command is prepared once: an empty CommandText marks it as unprepared, and
            // parameters are created with fixed sizes; later calls only reset their values.
            if (SqlCommandARDEBSTKFind.CommandText == "")
            {
                SqlCommandARDEBSTKFind.CommandType = System.Data.CommandType.Text;
                SqlCommandARDEBSTKFind.CommandText = sSQLSelectARDEBSTKFind;

                SqlCommandARDEBSTKFind.Parameters.Clear();
                SqlCommandARDEBSTKFind.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
            }

            // Values are set by position, so this order must match the Add order above. Product
            // group, stock code, warehouse and batch are set empty on each call, so the lookup
            // targets a row keyed by branch, debtor, salesman and dissection only.
            SqlCommandARDEBSTKFind.Parameters[0].Value = ARDETAIL.BRANCH.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[1].Value = ARDETAIL.DEBTOR.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[2].Value = ARTRANS.SALESMAN.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[3].Value = ARDISSEC.CODE.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[4].Value = string.Empty;
            SqlCommandARDEBSTKFind.Parameters[5].Value = string.Empty;
            SqlCommandARDEBSTKFind.Parameters[6].Value = string.Empty;
            SqlCommandARDEBSTKFind.Parameters[7].Value = string.Empty;

            string strCustCatg = "";
            // Cost and quantity carry iSign; with iSign -1, quantity 4 and local amount 20 post as
            // -4 and -20.
            decimal ccCost = dcLocalAmount * iSign;
            decimal ccQuantity = (ARDETAIL.QUANTITY * iSign);
            int iRes = 0;

            Columns cols = dataClass.FindARow(SqlCommandARDEBSTKFind);

            if (cols.Count > 0)
            {
                // Column index 3 of the find result holds the stored category; an empty value is
                // replaced with ARMASTER.CUST_CATEGORY before it is written back.
                strCustCatg = cols.Column(3).AsString();
                if (strCustCatg == "") strCustCatg = ARMASTER.CUST_CATEGORY;

                if (FUTURE_PERIOD == true)
                {
                    // The future-period UPDATE text is built once from the shared fragments and
                    // cached in sSQLUpdateARDEBSTKUpdateFFF; an empty cache also re-creates the
                    // parameters, with cost and quantity as decimal(22,4) InputOutput.
                    if (sSQLUpdateARDEBSTKUpdateFFF == "")
                    {

                        SqlCommandARDEBSTKUpdateFFF.CommandType = System.Data.CommandType.Text;
                        SqlCommandARDEBSTKUpdateFFF.CommandText = "";

                        SqlCommandARDEBSTKUpdateFFF.Parameters.Clear();

                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@CostF", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Value = 0;

                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@QtyF", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Value = 0;

                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCostF);
                        sSQLUpdate.Append(", ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyF);
                        sSQLUpdate.Append(", ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCustCatg);
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);

                        sSQLUpdateARDEBSTKUpdateFFF = sSQLUpdate.ToString();
                    }

                    // Text, connection and transaction are assigned on every call so the command
                    // runs inside the current transaction even if those change between calls.
                    SqlCommandARDEBSTKUpdateFFF.CommandText = sSQLUpdateARDEBSTKUpdateFFF;
                    SqlCommandARDEBSTKUpdateFFF.Connection = dataClass.sqlInterface.dbConnection;
                    SqlCommandARDEBSTKUpdateFFF.Transaction = dataClass.sqlInterface.dbSqlTran;

                    // Only the first seven parameters are refreshed; product group, stock code,
                    // warehouse and batch keep the empty values set when the command was prepared.
                    SqlCommandARDEBSTKUpdateFFF.Parameters[0].Value = ccCost;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[1].Value = ccQuantity;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[2].Value = strCustCatg;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[3].Value = ARDETAIL.BRANCH.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[4].Value = ARDETAIL.DEBTOR.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[5].Value = ARTRANS.SALESMAN.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[6].Value = ARDISSEC.CODE.TrimEnd();

                    iRes = SqlCommandARDEBSTKUpdateFFF.ExecuteNonQuery();
                }
                else
                {
                    // Current-period variant with the same caching scheme in
                    // sSQLUpdateARDEBSTKUpdateFFC, using separate month and year parameters for
                    // both cost and quantity.
                    if (sSQLUpdateARDEBSTKUpdateFFC == "")
                    {
                        SqlCommandARDEBSTKUpdateFFC.CommandType = System.Data.CommandType.Text;
                        SqlCommandARDEBSTKUpdateFFC.CommandText = "";

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Clear();

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CostM", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Value = 0;

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CostY", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Value = 0;

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@QtyM", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Value = 0;

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@QtyY", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Value = 0;

                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCostC);
                        sSQLUpdate.Append(", ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyC);
                        sSQLUpdate.Append(", ");
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCustCatg);
                        sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);

                        sSQLUpdateARDEBSTKUpdateFFC = sSQLUpdate.ToString();
                    }

                    SqlCommandARDEBSTKUpdateFFC.CommandText = sSQLUpdateARDEBSTKUpdateFFC;
                    SqlCommandARDEBSTKUpdateFFC.Connection = dataClass.sqlInterface.dbConnection;
                    SqlCommandARDEBSTKUpdateFFC.Transaction = dataClass.sqlInterface.dbSqlTran;

                    // Month and year receive the same amounts: @CostM and @CostY both get ccCost,
                    // @QtyM and @QtyY both get ccQuantity; parameters 9 to 12 keep their empty
                    // prepared values.
                    SqlCommandARDEBSTKUpdateFFC.Parameters[0].Value = ccCost;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[1].Value = ccCost;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[2].Value = ccQuantity;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[3].Value = ccQuantity;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[4].Value = strCustCatg;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[5].Value = ARDETAIL.BRANCH.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[6].Value = ARDETAIL.DEBTOR.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[7].Value = ARTRANS.SALESMAN.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[8].Value = ARDISSEC.CODE.TrimEnd();

                    iRes = SqlCommandARDEBSTKUpdateFFC.ExecuteNonQuery();
                }

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 59000");

                // A positive row count ends the method; a missing row or an update that changed
                // nothing falls through to the record-based path.
                if (iRes > 0) return;
            }

            // The record is looked up with the same key values; Reread runs either way, and the
            // category is filled from ARMASTER when empty on a found record or set outright when
            // none was found.
            if (FindArdebstk(ARDETAIL.BRANCH.TrimEnd(), ARDETAIL.DEBTOR.TrimEnd(), ARTRANS.SALESMAN.TrimEnd(), ARDISSEC.CODE.TrimEnd(), string.Empty, string.Empty, string.Empty, string.Empty) == true)
            {
                ARDEBSTK.Reread();
                if (ARDEBSTK.CUST_CATEGORY == "") ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
            }
            else
            {
                ARDEBSTK.Reread();
                ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
            }

            // Outside a future period month-to-date and year-to-date totals both grow by the same
            // signed amounts; in a future period only the future totals do.
            if (FUTURE_PERIOD == false)
            {
                ARDEBSTK.MTD_COST += ccCost;
                ARDEBSTK.YTD_COST += ccCost;
                ARDEBSTK.MTD_QTY += ccQuantity;
                ARDEBSTK.YTD_QTY += ccQuantity;
            }
            else
            {
                ARDEBSTK.FUTURE_COST += ccCost;
                ARDEBSTK.FUTURE_QTY += ccQuantity;
            }
            ARDEBSTK.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 59001");
        }

        /// <summary>
        /// Copies extended description records for the current Artrans record for inducing into the history file.
        /// </summary>

        private void copySAEXTDETRecs()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecs - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: "+ARDETAIL.LINE_NO.ToString() +" - LogPoint: 50000");

            // Hold the source record's sub-line and type so its key can be restored after the
            // history copy is saved.
            decimal nSubLine = 0;
            string strType = string.Empty;
            int iSaextdetHistoryRecnum = 0;

            SAEXTDET.Clear();
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            // Starts at the first extended record at or after the key ("I", transaction number,
            // line number) on key 3.
            SAEXTDET.Find(ref FOUND, GE, 3);

            // The loop ends when no further record is found or at the first record whose
            // TRAN_TYPE, TRAN_NO or LINE_NO differs from the current line.
            while (FOUND == true)
            {
                if (SAEXTDET.TRAN_TYPE != "I")
                {
                    break;
                }

                if (SAEXTDET.TRAN_NO != ARDETAIL.TRAN_NO)
                {
                    break;
                }

                if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO)
                {
                    break;
                }

                // Records of type "V" are passed over; every other record gets a history copy.
                if (SAEXTDET.TYPE != "V")
                {
                    iSaextdetHistoryRecnum = SAEXTDET.RECNUM;

                    nSubLine = SAEXTDET.SUB_LINE;
                    strType = SAEXTDET.TYPE;

                    // Zeroing RECNUM and switching TRAN_TYPE to "H" turns the buffer into the
                    // history copy before Save; DUPLICATED becomes "B" when SAMASTER.TYPE is "N"
                    // and "R" otherwise.
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TRAN_TYPE = "H";
                    if (SAMASTER.TYPE == "N") SAEXTDET.DUPLICATED = "B";
                    else SAEXTDET.DUPLICATED = "R";

                    SAEXTDET.Save();

                    // The original RECNUM and key fields are restored so the next GT search
                    // continues from the source record's position rather than from the history key
                    // just saved.
                    SAEXTDET.RECNUM = iSaextdetHistoryRecnum;
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                    SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = nSubLine;
                    SAEXTDET.TYPE = strType;
                }

                // Advances to the next record after the restored key on key 3.
                SAEXTDET.Find(ref FOUND, GT, 3);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecs - LogPoint: 59999");
        }
    }
}
