/*
 * Posts one receivables transaction onto the central debtor's master totals, stamps the debtor's
 * last-invoiced date, and books a line's freight-factor amount into three places: the fixed ***DF
 * dissection, a posting row with debit and credit accounts, and an ARDEBSTK row keyed by branch,
 * debtor, salesman and dissection. All methods read shared state on the class: the current ARTRANS
 * and ARDETAIL records, the sign iSign, and the flags FUTURE_PERIOD and bInvoice. They also share
 * reused command objects and the sSQLUpdate builder. The master and ARDEBSTK updates first try a
 * set-based UPDATE inside the open transaction. When no row is touched, they fall back to loading,
 * changing and saving the record object. processFreightFactor must run its three steps in order,
 * because later steps read ARDISSEC and dcLocalAmount as left by the first.
 */
namespace FennoRel
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using SYCLDMOD;
    using Brarara;

    public partial class ZALROTIX
    {
        /// <summary>
        /// Applies ARTRANS.NETT, scaled by iSign, to the ARMASTER row whose CODE is
        /// ARTRANS.CENTRAL_DEBTOR. The amount goes into TOTAL_DUE, UNPRINTED_INV and one balance
        /// bucket: DEFERRED, CURRENT, FUTURE or an aged OVERxx bucket. A missing row is created
        /// first. An existing row gets a single UPDATE built from only the clauses this transaction
        /// needs. If that UPDATE affects no row, the method still falls back to the create path.
        /// </summary>
        private void updateCentralDebtor()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + this.ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 50000");
            // The count decides between the two paths. The UPDATE result at the end is checked
            // again, so a row that disappears in between still lands in the create path.
            if ((int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM ARMASTER WHERE [CODE] = @Param", ARTRANS.CENTRAL_DEBTOR) <= 0)
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + this.ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10002");
                // createArmaster leaves the new row in the ARMASTER object, and the totals below
                // are added to that object before the single Save.
                createArmaster(ARTRANS.CENTRAL_DEBTOR, ARTRANS.CENTRAL_BRANCH);
                // In a future period TOTAL_DUE is left alone and only FUTURE moves further down.
                if (!FUTURE_PERIOD)
                    ARMASTER.TOTAL_DUE = ARMASTER.TOTAL_DUE + (((decimal)iSign) * ARTRANS.NETT);
                // string.Contains tests whether DEBTOR is a substring of the literal, not the
                // other way round. So an empty DEBTOR, "*", "**", "**S", "*S", "S", "*M" or "M"
                // skip the UNPRINTED_INV change, while any code longer than three characters
                // always takes it.
                if (!("**S".Contains(ARTRANS.DEBTOR) || "*M".Contains(ARTRANS.DEBTOR)))
                {
                    // UNPRINTED_INV moves opposite to TOTAL_DUE. With iSign 1 and NETT 100,
                    // TOTAL_DUE rises by 100 and UNPRINTED_INV falls by 100.
                    ARMASTER.UNPRINTED_INV = ARMASTER.UNPRINTED_INV - (decimal)iSign * ARTRANS.NETT;
                }
                // A deferred transaction puts its whole signed amount in DEFERRED, and no current,
                // future or aged bucket changes.
                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    ARMASTER.DEFERRED = ARMASTER.DEFERRED + (decimal)iSign * ARTRANS.NETT;
                }
                else
                {
                    if (!FUTURE_PERIOD)
                        ARMASTER.CURRENT = ARMASTER.CURRENT + (decimal)iSign * ARTRANS.NETT;
                    else
                        ARMASTER.FUTURE = ARMASTER.FUTURE + (decimal)iSign * ARTRANS.NETT;
                    // For a non-invoice with AGE 1 to 3 the matching OVER30/60/90 bucket is
                    // reduced, and AGE 4 or more hits OVER120. The unsigned NETT then goes back
                    // into CURRENT. This comes on top of the signed CURRENT or FUTURE change just
                    // made.
                    if ((!bInvoice) && ARTRANS.AGE > 0)
                    {
                        if (ARTRANS.AGE == 1) ARMASTER.OVER30 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE == 2) ARMASTER.OVER60 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE == 3) ARMASTER.OVER90 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE >= 4) ARMASTER.OVER120 -= ARTRANS.NETT;
                        ARMASTER.CURRENT = ARMASTER.CURRENT + ARTRANS.NETT;
                    }
                }
                ((Brarara.AbstractTable)ARMASTER).Save();
            }
            else
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + this.ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10000");
                // TotalValue is the signed amount shared by most parameters. The aged-bucket
                // amounts use the unsigned NETT instead.
                decimal TotalValue = ARTRANS.NETT * (decimal)iSign;

                // Each entry is one SET clause; they are joined with commas into a single UPDATE
                // further down.
                List<string> SQLStmnts = new List<string>();
                SQLStmnts.Clear();

                // LAST_INVOICED is set here only when the central debtor is the debtor itself;
                // updateArmaster stamps the debtor row in the other case.
                if (ARTRANS.CENTRAL_DEBTOR == ARTRANS.DEBTOR)
                    SQLStmnts.Add("[LAST_INVOICED] = @LastInvoiced");

                if (!FUTURE_PERIOD)
                    SQLStmnts.Add("[TOTAL_DUE] = [TOTAL_DUE] + @TotalDueAmt");

                if (!("**S".Contains(ARTRANS.DEBTOR) || "*M".Contains(ARTRANS.DEBTOR)))
                    SQLStmnts.Add("[UNPRINTED_INV] = [UNPRINTED_INV] - @UnprintedAmt");

                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    SQLStmnts.Add("[DEFERRED] = [DEFERRED] + @DeferredAmt");
                }
                else
                {
                    if (FUTURE_PERIOD)
                        SQLStmnts.Add("[FUTURE] = [FUTURE] + @FutureAmt");

                    // In this path an aged non-invoice changes CURRENT only in a future period,
                    // and then by the unsigned NETT. Example: iSign -1, NETT 100, AGE 2, not
                    // future, not deferred, not an invoice. TOTAL_DUE changes by -100,
                    // UNPRINTED_INV by +100 if the debtor test passes, and OVER60 by -100, with
                    // CURRENT unchanged.
                    if ((!bInvoice) && ARTRANS.AGE > 0)
                    {
                        if (ARTRANS.AGE == 1)
                            SQLStmnts.Add("[OVER30] = [OVER30] - @OverAmt");
                        else if (ARTRANS.AGE == 2)
                            SQLStmnts.Add("[OVER60] = [OVER60] - @OverAmt");
                        else if (ARTRANS.AGE == 3)
                            SQLStmnts.Add("[OVER90] = [OVER90] - @OverAmt");
                        else if (ARTRANS.AGE >= 4)
                            SQLStmnts.Add("[OVER120] = [OVER120] - @OverAmt");
                        if (FUTURE_PERIOD)
                            SQLStmnts.Add("[CURRENT] = [CURRENT] + @CurrentAmt");
                    }
                    else
                    {
                        if (!FUTURE_PERIOD)
                            SQLStmnts.Add("[CURRENT] = [CURRENT] + @CurrentAmt");
                    }
                }

                if (SQLStmnts.Count < 1)
                    return;

                // sSQLUpdate is a shared builder, also used in updateFreightFactorARDEBSTK, so it
                // is emptied before each use.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARMASTER SET ");
                for (int i = 0; i < SQLStmnts.Count; i++)
                {
                    if (i > 0)
                        sSQLUpdate.Append(", ");
                    sSQLUpdate.Append(SQLStmnts[i]);
                }
                sSQLUpdate.Append(" WHERE [CODE] = @Debtor");

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();

                // DbCommand is reused across calls, so parameters from the previous transaction
                // must be removed before this set is added.
                DbCommand.Parameters.Clear();

                // The parameter conditions below repeat the clause conditions above one for one.
                // Every @name placed in the SQL must get a value, or SQL Server rejects the
                // statement for an undeclared variable.
                if (ARTRANS.CENTRAL_DEBTOR == ARTRANS.DEBTOR)
                    DbCommand.Parameters.AddWithValue("@LastInvoiced", ARTRANS.DATE_RAISED.Date);

                if (!FUTURE_PERIOD)
                    DbCommand.Parameters.AddWithValue("@TotalDueAmt", TotalValue);

                if (!("**S".Contains(ARTRANS.DEBTOR) || "*M".Contains(ARTRANS.DEBTOR)))
                    DbCommand.Parameters.AddWithValue("@UnprintedAmt", TotalValue);

                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    DbCommand.Parameters.AddWithValue("@DeferredAmt", TotalValue);
                }
                else
                {
                    if (FUTURE_PERIOD)
                        DbCommand.Parameters.AddWithValue("@FutureAmt", TotalValue);

                    if ((!bInvoice) && ARTRANS.AGE > 0)
                    {
                        // Inside this branch AGE is already above 0, so the test always holds and
                        // @OverAmt is always added when an OVERxx clause was.
                        if (ARTRANS.AGE == 1 || ARTRANS.AGE == 2 || ARTRANS.AGE == 3 || ARTRANS.AGE >= 4)
                            DbCommand.Parameters.AddWithValue("@OverAmt", ARTRANS.NETT);

                        if (FUTURE_PERIOD)
                            DbCommand.Parameters.AddWithValue("@CurrentAmt", ARTRANS.NETT);
                    }
                    else
                    {
                        if (!FUTURE_PERIOD)
                            DbCommand.Parameters.AddWithValue("@CurrentAmt", TotalValue);
                    }
                }
                DbCommand.Parameters.AddWithValue("@Debtor", ARTRANS.CENTRAL_DEBTOR);
                // The UPDATE must run on the shared connection and inside its open transaction, so
                // it commits or rolls back together with the rest of the posting.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                int iResult = DbCommand.ExecuteNonQuery();
                // At debug level 3 or higher the statement text and every parameter value are
                // logged, separated by "|"; a null value prints as empty.
                if (dataClass.iDebugLevel > 2)
                {
                    string parmValues = " - Params: ";
                    foreach (SqlParameter param in DbCommand.Parameters)
                    {
                        parmValues = parmValues + param.Value?.ToString() + "|";
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + this.ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10001:" +
                                DbCommand.CommandText + parmValues + " Result: " + iResult.ToString());
                }
                // A touched row ends the method here, so the LogPoint 50001 line at the end is
                // written only by the create paths.
                if (iResult > 0)
                {
                    this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - LogPoint: 50000");
                    return;
                }
                // Reached when the UPDATE matched no row. This repeats the create path from the
                // top, except that it does not set LAST_INVOICED.
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateCentralDebtor - TRAN: " + this.ARTRANS.TRAN_NO.TrimEnd() + " - LogPoint: 10002");
                createArmaster(ARTRANS.CENTRAL_DEBTOR, ARTRANS.CENTRAL_BRANCH);
                if (!FUTURE_PERIOD)
                    ARMASTER.TOTAL_DUE = ARMASTER.TOTAL_DUE + (((decimal)this.iSign) * ARTRANS.NETT);
                if (!("**S".Contains(ARTRANS.DEBTOR) || "*M".Contains(ARTRANS.DEBTOR)))
                {
                    ARMASTER.UNPRINTED_INV = ARMASTER.UNPRINTED_INV - (((decimal)this.iSign) * ARTRANS.NETT);
                }
                if (ARTRANS.DEFER_PERIODS > 0)
                {
                    ARMASTER.DEFERRED = ARMASTER.DEFERRED + (((decimal)this.iSign) * ARTRANS.NETT);
                }
                else
                {
                    if (!FUTURE_PERIOD)
                        ARMASTER.CURRENT = ARMASTER.CURRENT + (((decimal)this.iSign) * ARTRANS.NETT);
                    else
                        ARMASTER.FUTURE = ARMASTER.FUTURE + (((decimal)this.iSign) * ARTRANS.NETT);
                    if ((!bInvoice) && ARTRANS.AGE > 0)
                    {
                        if (ARTRANS.AGE == 1) ARMASTER.OVER30 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE == 2) ARMASTER.OVER60 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE == 3) ARMASTER.OVER90 -= ARTRANS.NETT;
                        else if (ARTRANS.AGE >= 4) ARMASTER.OVER120 -= ARTRANS.NETT;
                        ARMASTER.CURRENT = ARMASTER.CURRENT + ARTRANS.NETT;
                    }
                }
                ((AbstractTable)ARMASTER).Save();
            }
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateCentralDebtor - LogPoint: 50001");
        }

        /// <summary>
        /// Derives the transaction's cost and rebate values converted with INVOICE_RATE into the
        /// dcOS fields. It also stamps LAST_INVOICED on the debtor's own row when that debtor is
        /// not its own central debtor.
        /// </summary>
        private void updateArmaster()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmaster - LogPoint: 50000");
            // Example: COST 200, rebate 20, freight factor 10, FREIGHT 30, FREIGHT_TAX 5,
            // INVOICE_RATE 1.5. The first step gives 190. The next subtracts the net freight of 25
            // to get 165, then multiplies by 1.5 to give 247.5000.
            this.dcOSCost = (this.ARTRANS.COST - this.dcRebateTotal) + this.dcFreightFactorTotal;
            this.dcOSCost = this.DecimalEx.Round((this.dcOSCost - (this.ARTRANS.FREIGHT - this.ARTRANS.FREIGHT_TAX)) * this.ARTRANS.INVOICE_RATE, 4);
            this.dcOSRebateTotal = this.DecimalEx.Round(this.dcRebateTotal * this.ARTRANS.INVOICE_RATE, 4);
            // Same product as dcOSRebateTotal, but rounded with DecimalEx.Round's default places
            // rather than 4.
            this.dcOSRebateTotal2 = this.DecimalEx.Round(this.dcRebateTotal * this.ARTRANS.INVOICE_RATE);
            // When the central debtor equals the debtor, updateCentralDebtor's UPDATE path writes
            // this date instead, so the row is not stamped twice.
            if (this.ARTRANS.CENTRAL_DEBTOR != this.ARTRANS.DEBTOR)
            {
                this.dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [LAST_INVOICED] = @Param1 WHERE [CODE] = @Param2", this.ARTRANS.DATE_RAISED.Date, this.ARTRANS.DEBTOR);
            }
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmaster - LogPoint: 59999");
        }

        /// <summary>
        /// Order matters. The ARDISSEC step finds or creates the dissection record and sets
        /// dcLocalAmount. The posting row then copies that record's accounts and amount, and the
        /// ARDEBSTK step keys on its CODE and reuses the same amount.
        /// </summary>
        private void processFreightFactor()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processFreightFactor - LogPoint: 50000");
            updateFreightFactorARDISSEC();
            updateFreightFactorARGLINT();
            updateFreightFactorARDEBSTK();
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processFreightFactor - LogPoint: 59999");
        }

        private void updateFreightFactorARDISSEC()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDISSEC - LogPoint: 50000");
            // Freight-factor amounts always go to this one dissection code within the line's
            // branch.
            string Dissection = "***DF";

            // After this check the ARDISSEC object holds the dissection row, either found or newly
            // created, which the two following steps also read.
            if (!FindArdissec(ARDETAIL.BRANCH, Dissection))
            {
                createDissection(ARDETAIL.BRANCH, Dissection);
            }

            // The freight factor is divided by INVOICE_RATE, the inverse of the multiplication in
            // updateArmaster. Example: 50 at rate 2 gives 25. A rate of 0 throws
            // DivideByZeroException. dcLocalAmount stays unsigned; each consumer applies iSign
            // itself.
            dcLocalAmount = this.DecimalEx.Round(this.dcFreightFactor / ARTRANS.INVOICE_RATE);

            // When RECNUM is 0 the totals are changed on the object and saved; otherwise
            // updateArdissecSQL applies the same signed amount by key.
            if (ARDISSEC.RECNUM == 0)
            {
                if (FUTURE_PERIOD)
                {
                    // A future period collects the amount only in FUTURE_SALES; otherwise it is
                    // added to both MTD_SALES and YTD_SALES.
                    ARDISSEC.FUTURE_SALES += (dcLocalAmount * iSign);
                }
                else
                {
                    ARDISSEC.MTD_SALES += (dcLocalAmount * iSign);
                    ARDISSEC.YTD_SALES += (dcLocalAmount * iSign);
                }
                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(ARDETAIL.BRANCH, Dissection, (dcLocalAmount * iSign), FUTURE_PERIOD);
            }
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDISSEC - LogPoint: 59999");
        }

        private void updateFreightFactorARGLINT()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARGLINT - LogPoint: 50000");
            // Clearing and rereading starts from an empty record, so no field from a previously
            // saved posting row leaks into this one.
            ARGLINT.Clear();
            ARGLINT.Reread();

            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            // The amount is stored unsigned; the direction is carried by TYPE, "DI" for an invoice
            // and "DC" otherwise.
            ARGLINT.AMOUNT = dcLocalAmount;
            ARGLINT.OS_AMOUNT = dcLocalAmount;
            // The amount is already converted, so the foreign amount equals it and the rate is
            // fixed at 1.
            ARGLINT.EXCHANGE_RATE = 1;
            ARGLINT.TYPE = bInvoice ? ("DI") : ("DC");
            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            ARGLINT.DESCRIPTION = ARDETAIL.DESCRIPTION;
            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            // Adding 2000 gives this row a line number apart from the detail's own line number.
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO + 2000;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            // FUTURE_FLAG is only set for future periods; otherwise it keeps whatever Clear left.
            if (FUTURE_PERIOD)
                ARGLINT.FUTURE_FLAG = "T";
            ARGLINT.EDIT_STATUS = 11;
            ARGLINT.Save();
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARGLINT - LogPoint: 59999");
        }

        /// <summary>
        /// Adds the signed freight-factor amount and the signed line quantity to the ARDEBSTK row
        /// for branch, debtor, salesman and the ***DF dissection, with the other key parts blank.
        /// It first tries a cached UPDATE, choosing the future-period or current-period statement.
        /// It falls back to find, or default, then update and save when no row exists or the UPDATE
        /// touches nothing.
        /// </summary>
        private void updateFreightFactorARDEBSTK()
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 50000");
            SqlCommandARDEBSTKFind.CommandType = CommandType.Text;
            // The find command is set up only once, when its text is still empty. The values below
            // are assigned by index, so the Add order fixes which slot is Branch (0) through Batch
            // (7).
            if (this.SqlCommandARDEBSTKFind.CommandText == "")
            {
                this.SqlCommandARDEBSTKFind.CommandText = sSQLSelectARDEBSTKFind;
                this.SqlCommandARDEBSTKFind.Parameters.Clear();
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                this.SqlCommandARDEBSTKFind.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

            }
            this.SqlCommandARDEBSTKFind.Parameters[0].Value = this.ARDETAIL.BRANCH.TrimEnd();
            this.SqlCommandARDEBSTKFind.Parameters[1].Value = this.ARDETAIL.DEBTOR.TrimEnd();
            this.SqlCommandARDEBSTKFind.Parameters[2].Value = this.ARTRANS.SALESMAN.TrimEnd();
            this.SqlCommandARDEBSTKFind.Parameters[3].Value = this.ARDISSEC.CODE.TrimEnd();
            // Product group, stock code, warehouse and batch are passed blank, so only the branch,
            // debtor, salesman and dissection parts of the key carry values.
            this.SqlCommandARDEBSTKFind.Parameters[4].Value = string.Empty;
            this.SqlCommandARDEBSTKFind.Parameters[5].Value = string.Empty;
            this.SqlCommandARDEBSTKFind.Parameters[6].Value = string.Empty;
            this.SqlCommandARDEBSTKFind.Parameters[7].Value = string.Empty;
            string custCatg = "";
            // Cost and quantity are signed here, so a credit (iSign -1) reduces the totals.
            decimal CostValue = dcLocalAmount * (decimal)iSign;
            decimal QtyValue = ARDETAIL.QUANTITY * iSign;
            int iResult = 0;

            // A returned row means the key exists. Its fourth column (index 3) supplies the
            // customer category written back by the UPDATE.
            Columns cols = this.dataClass.FindARow(SqlCommandARDEBSTKFind);
            if (cols.Count > 0)
            {
                custCatg = cols.Column(3).AsString();
                // A blank stored category is filled from ARMASTER.CUST_CATEGORY, as held by the
                // ARMASTER object at this point.
                if (custCatg == "")
                    custCatg = ARMASTER.CUST_CATEGORY;
                // This choice uses only FUTURE_PERIOD. The object path below may further move a
                // future posting into current totals when calendar periods are in use.
                if (FUTURE_PERIOD)
                {
                    SqlCommandARDEBSTKUpdateFFF.CommandType = CommandType.Text;
                    // The statement text is built once from the field fragments and cached in
                    // sSQLUpdateARDEBSTKUpdateFFF. The parameters are added only in that same
                    // pass, so later calls rely on the command keeping them in this index order.
                    if (this.sSQLUpdateARDEBSTKUpdateFFF == "")
                    {
                        SqlCommandARDEBSTKUpdateFFF.CommandText = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Clear();
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@CostF", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Direction = ParameterDirection.InputOutput;
                        // Precision 22 and scale 4 make SqlClient send the decimal with four
                        // places.
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[0].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@QtyF", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Direction = ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFF.Parameters[1].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFF.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

                        // Reuses the shared sSQLUpdate builder, cleared first. The result is
                        // copied into the cache field, so later use of the builder cannot change
                        // it.
                        this.sSQLUpdate.Length = 0;
                        this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostF);
                        this.sSQLUpdate.Append(", ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyF);
                        this.sSQLUpdate.Append(", ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCustCatg);
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                        this.sSQLUpdateARDEBSTKUpdateFFF = this.sSQLUpdate.ToString();
                    }
                    SqlCommandARDEBSTKUpdateFFF.CommandText = this.sSQLUpdateARDEBSTKUpdateFFF;
                    SqlCommandARDEBSTKUpdateFFF.Connection = this.dataClass.sqlInterface.dbConnection;
                    SqlCommandARDEBSTKUpdateFFF.Transaction = this.dataClass.sqlInterface.dbSqlTran;
                    // Slots 0 and 1 take cost and quantity, 2 the category and 3 to 10 the key, in
                    // the same order as the Adds above.
                    SqlCommandARDEBSTKUpdateFFF.Parameters[0].Value = CostValue;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[1].Value = QtyValue;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[2].Value = custCatg;
                    SqlCommandARDEBSTKUpdateFFF.Parameters[3].Value = this.ARDETAIL.BRANCH.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[4].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[5].Value = this.ARTRANS.SALESMAN.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[6].Value = this.ARDISSEC.CODE.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFF.Parameters[7].Value = "";
                    SqlCommandARDEBSTKUpdateFFF.Parameters[8].Value = "";
                    SqlCommandARDEBSTKUpdateFFF.Parameters[9].Value = "";
                    SqlCommandARDEBSTKUpdateFFF.Parameters[10].Value = "";
                    iResult = SqlCommandARDEBSTKUpdateFFF.ExecuteNonQuery();
                }
                else
                {
                    // The current-period statement mirrors the future one but has four amount
                    // slots, so the key starts at index 5 instead of 3.
                    SqlCommandARDEBSTKUpdateFFC.CommandType = CommandType.Text;
                    if (this.sSQLUpdateARDEBSTKUpdateFFC == "")
                    {
                        SqlCommandARDEBSTKUpdateFFC.CommandText = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Clear();
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CostM", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Direction = ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[0].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CostY", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Direction = ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[1].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@QtyM", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Direction = ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[2].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@QtyY", System.Data.SqlDbType.Decimal);
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Direction = ParameterDirection.InputOutput;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Precision = 22;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Scale = 4;
                        SqlCommandARDEBSTKUpdateFFC.Parameters[3].Value = 0.0;
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                        SqlCommandARDEBSTKUpdateFFC.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

                        this.sSQLUpdate.Length = 0;
                        this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostC);
                        this.sSQLUpdate.Append(", ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyC);
                        this.sSQLUpdate.Append(", ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCustCatg);
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                        this.sSQLUpdateARDEBSTKUpdateFFC = this.sSQLUpdate.ToString();
                    }
                    SqlCommandARDEBSTKUpdateFFC.CommandText = this.sSQLUpdateARDEBSTKUpdateFFC;
                    SqlCommandARDEBSTKUpdateFFC.Connection = this.dataClass.sqlInterface.dbConnection;
                    SqlCommandARDEBSTKUpdateFFC.Transaction = this.dataClass.sqlInterface.dbSqlTran;
                    // The same cost goes into both cost slots and the same quantity into both
                    // quantity slots, matching the MTD and YTD pairs the object path updates.
                    SqlCommandARDEBSTKUpdateFFC.Parameters[0].Value = CostValue;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[1].Value = CostValue;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[2].Value = QtyValue;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[3].Value = QtyValue;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[4].Value = custCatg;
                    SqlCommandARDEBSTKUpdateFFC.Parameters[5].Value = this.ARDETAIL.BRANCH.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[6].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[7].Value = this.ARTRANS.SALESMAN.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[8].Value = this.ARDISSEC.CODE.TrimEnd();
                    SqlCommandARDEBSTKUpdateFFC.Parameters[9].Value = "";
                    SqlCommandARDEBSTKUpdateFFC.Parameters[10].Value = "";
                    SqlCommandARDEBSTKUpdateFFC.Parameters[11].Value = "";
                    SqlCommandARDEBSTKUpdateFFC.Parameters[12].Value = "";
                    iResult = SqlCommandARDEBSTKUpdateFFC.ExecuteNonQuery();
                }

                this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 59000");
                // A touched row ends the work. Zero rows, or no row found by the select, continues
                // to the object path.
                if (iResult > 0) return;
            }
            // Loads the existing row into ARDEBSTK, or starts a new record from defaults when the
            // key is absent.
            if (FindArdebstk(ARDETAIL.BRANCH.TrimEnd(), ARDETAIL.DEBTOR.TrimEnd(), ARTRANS.SALESMAN.TrimEnd(), ARDISSEC.CODE.TrimEnd(), "", "", "", ""))
            {
                // Rereading takes the row's current totals from the database, so the additions
                // below build on stored values.
                ARDEBSTK.Reread();
                if (ARDEBSTK.CUST_CATEGORY == "")
                    ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
            }
            else
            {
                SetArdebstkDefaults();
            }

            // IU_ARDEBSTK_FUT starts as FUTURE_PERIOD and is only changed when calendar periods
            // are in use and the table has the columns checked here; Ordinal returns -1 for a
            // missing column.
            this.IU_ARDEBSTK_FUT = FUTURE_PERIOD;
            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                if (ARDEBSTK.Ordinal("IMPORTED_PRICE") != -1)
                    ARDEBSTK[ARDEBSTK.Ordinal("IMPORTED_PRICE")] = IMPORTED_PRICE;
                // A future posting is treated as current when the row's YEAR_PERIOD equals
                // YEAR_RAISED * 100 + PERIOD_RAISED. Example: year 7, period 3 gives 703, and a
                // row holding 703 gets MTD/YTD rather than FUTURE.
                if (IU_ARDEBSTK_FUT && ARDEBSTK.Ordinal("YEAR_PERIOD") != -1)
                    IU_ARDEBSTK_FUT = ((Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) != ARTRANS.YEAR_RAISED * 100.0M + ARTRANS.PERIOD_RAISED) ? (true) : (false));
            }

            // Current postings add to both MTD and YTD cost and quantity; future postings add only
            // to FUTURE_COST and FUTURE_QTY.
            if (!this.IU_ARDEBSTK_FUT)
            {
                ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + CostValue;
                ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + CostValue;
                ARDEBSTK.MTD_QTY = ARDEBSTK.MTD_QTY + QtyValue;
                ARDEBSTK.YTD_QTY = ARDEBSTK.YTD_QTY + QtyValue;
            }
            else
            {
                ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + CostValue;
                ARDEBSTK.FUTURE_QTY = ARDEBSTK.FUTURE_QTY + QtyValue;
            }
            // Save writes the found row or inserts the defaulted one, inside whatever transaction
            // the data layer has open.
            ARDEBSTK.Save();
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateFreightFactorARDEBSTK - LogPoint: 59001");
        }
    }
}
