/*
 * Posts one sales line (ARDETAIL within its ARTRANS header) into debtor, salesman, dissection, GL
 * interface and customer-product tables, building placeholder master records described as "Created
 * by web import" when a lookup fails. All methods share class-level record buffers and per-line
 * values such as iSign, FUTURE_PERIOD, dcRoundedCost, dcRebateAmount, dcFreightFactor and
 * dcLocalAmount, so a value one method sets is read by a later one. A record with a zero RECNUM is
 * filled in its buffer and saved, while an existing row gets an additive SQL UPDATE through the
 * shared DbCommand on dataClass's current connection and transaction. FUTURE_PERIOD sends amounts
 * to future columns instead of month- and year-to-date ones. Order matters: calculateFreightFactor
 * before updateArmasterArsalesFromDetail, and updateDissection before updateGLInterface.
 */
namespace MidaLix
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using clsDocumentHandler;
    using BridaRex;

    /// <summary>
    /// Class responsible for updating Sales / AR related tables
    /// </summary>
    public partial class ZALROTIX
    {
        //*************************************************************************************************/
        #region SAMASTER Table Methods

        /// <summary>
        /// Creates the SAMASTER table record.
        /// </summary>
        private void createSamaster()
        {
            // Clearing the buffer first keeps fields of a previously loaded item out of the
            // placeholder; the method only fills the buffer and never saves it, so the record
            // reaches the table only if a caller saves it.
            SAMASTER.Clear();
            SAMASTER.Reread();
            SAMASTER.WAREHOUSE = ARDETAIL.WAREHOUSE;
            SAMASTER.CODE = ARDETAIL.ITEM;
            SAMASTER.ALT_STOCK_CODE = ARDETAIL.ITEM;
            SAMASTER.DESCRIPTION = "Created by web import";
            SAMASTER.TYPE = "Q";
            SAMASTER.ALLOC_METHOD = "A";
            SAMASTER.ASSEMBLY = "N";
            SAMASTER.PURCHASE_VOLUME = 1.0M;
            SAMASTER.BOX_QTY = 1.0M;
            SAMASTER.COSTING_UNIT = 1.0M;
            SAMASTER.PRICING_UNIT = 1.0M;
            // Sales and cost dissections come from the line being imported, so the new item
            // inherits that line's analysis codes.
            SAMASTER.SALES_DISS = ARDETAIL.DISSECTION;
            SAMASTER.COST_DISS = ARDETAIL.DISSECTION_COS;
            SAMASTER.PROD_GROUP = "****M";

            // EDIT_STATUS is set to 11 only when the buffer has no RECNUM; a buffer that still
            // holds one keeps its status.
            if (SAMASTER.RECNUM.Equals(0))
                SAMASTER.EDIT_STATUS = 11;
        }

        #endregion

        //*************************************************************************************************/
        #region ARMASTER & ARSALES Table Methods

        /// <summary>
        /// Updates the ARMASTER & ARSALES sales and costs fields. Used in Case 8s and Dissection 8s only
        /// </summary>
        private void updateArmasterArsalesFromDetail()
        {
            // When setSalesUpdateFlags cleared bUpdateSalesMaster this returns before touching
            // anything, including the dcTranSales running totals further down.
            if (!bUpdateSalesMaster) return;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            string sDbParams = string.Empty;
            int iResult = 0;

            // The debtor buffer is reused across lines: a lookup runs only when the loaded record
            // is for another debtor or has no RECNUM, and a failed lookup builds an unsaved
            // placeholder through createArmaster with the transaction's branch.
            if (ARMASTER.CODE != ARDETAIL.DEBTOR || ARMASTER.RECNUM == 0)
            {
                if (!FindArmaster(ARDETAIL.DEBTOR))
                {
                    createArmaster(ARDETAIL.DEBTOR, ARTRANS.BRANCH);
                }
            }

            // Signed deltas bound to the SQL path below. Cost is rounded cost less rebate plus
            // freight factor; rebate and factor are multiplied by INVOICE_RATE while sales and
            // cost are not. Example: GROSS 100, DISCOUNT 10 and iSign -1 give dcSales -90.
            decimal dcSales = (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
            decimal dcCost = (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
            decimal dcRebate = dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
            decimal dcFactor = dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;

            // A zero RECNUM, as left by createArmaster, means no stored row to UPDATE, so the
            // deltas are added to the buffer fields and Save writes the whole record; the
            // expressions repeat the dc values computed above.
            if (ARMASTER.RECNUM == 0)
            {
                // Future-period lines touch only the FUTURE columns; current-period lines add the
                // same delta to both MTD and YTD.
                if (FUTURE_PERIOD)
                {
                    ARMASTER.SALES_FUTURE = ARMASTER.SALES_FUTURE + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARMASTER.COST_FUTURE = ARMASTER.COST_FUTURE + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARMASTER.REBATE_FUTURE = ARMASTER.REBATE_FUTURE + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARMASTER.FACTOR_FUTURE = ARMASTER.FACTOR_FUTURE + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                }
                else
                {
                    ARMASTER.SALES_MTD = ARMASTER.SALES_MTD + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARMASTER.SALES_YTD = ARMASTER.SALES_YTD + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARMASTER.COST_MTD = ARMASTER.COST_MTD + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARMASTER.COST_YTD = ARMASTER.COST_YTD + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARMASTER.REBATE_MTD = ARMASTER.REBATE_MTD + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARMASTER.REBATE_YTD = ARMASTER.REBATE_YTD + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARMASTER.FACTOR_MTD = ARMASTER.FACTOR_MTD + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                    ARMASTER.FACTOR_YTD = ARMASTER.FACTOR_YTD + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                }

                ARMASTER.Save();
            }
            else
            {
                // SQL Update for better performance where multiple multi-linked records exist.
                if (SQLUpdateARMASTERCostsSales == "" || SQLUpdateARMASTERCostsSales.Contains("FUTURE") != FUTURE_PERIOD)
                {
                    // sSQLUpdate is a shared builder; resetting Length to 0 discards text left by
                    // earlier statements.
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARMASTER SET ");
                    if (FUTURE_PERIOD)
                    {
                        sSQLUpdate.Append("[SALES_FUTURE] = [SALES_FUTURE] + @Sales, [COST_FUTURE] = [COST_FUTURE] + @Cost, ");
                        sSQLUpdate.Append("[REBATE_FUTURE] = [REBATE_FUTURE] + @Rebate, [FACTOR_FUTURE] = [FACTOR_FUTURE] + @Factor ");
                    }
                    else
                    {
                        sSQLUpdate.Append("[SALES_MTD] = [SALES_MTD] + @Sales, [COST_MTD] = [COST_MTD] + @Cost, ");
                        sSQLUpdate.Append("[REBATE_MTD] = [REBATE_MTD] + @Rebate, [FACTOR_MTD] = [FACTOR_MTD] + @Factor, ");
                        // YTD columns use their own Y placeholders, each bound below to the same
                        // value as its MTD twin.
                        sSQLUpdate.Append("[SALES_YTD] = [SALES_YTD] + @SalesY, [COST_YTD] = [COST_YTD] + @CostY, ");
                        sSQLUpdate.Append("[REBATE_YTD] = [REBATE_YTD] + @RebateY, [FACTOR_YTD] = [FACTOR_YTD] + @FactorY ");
                    }
                    // The columns are incremented in place by CODE, so the row's stored totals are
                    // added to rather than replaced by values from the buffer.
                    sSQLUpdate.Append("WHERE [CODE] = @Debtor");
                    SQLUpdateARMASTERCostsSales = sSQLUpdate.ToString();
                }

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = SQLUpdateARMASTERCostsSales;
                // DbCommand is shared by several methods, so old parameters are cleared first; the
                // bound set must match the cached text's placeholders, which is why the Y
                // parameters are added only for non-future lines.
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@Sales", dcSales);
                DbCommand.Parameters.AddWithValue("@Cost", dcCost);
                DbCommand.Parameters.AddWithValue("@Rebate", dcRebate);
                DbCommand.Parameters.AddWithValue("@Factor", dcFactor);
                if (!FUTURE_PERIOD)
                {
                    DbCommand.Parameters.AddWithValue("@SalesY", dcSales);
                    DbCommand.Parameters.AddWithValue("@CostY", dcCost);
                    DbCommand.Parameters.AddWithValue("@RebateY", dcRebate);
                    DbCommand.Parameters.AddWithValue("@FactorY", dcFactor);
                }
                DbCommand.Parameters.AddWithValue("@Debtor", ARDETAIL.DEBTOR);
                // Connection and transaction are reassigned on every call so the update runs
                // inside dataClass's current SQL transaction.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iResult = DbCommand.ExecuteNonQuery();

                // Above debug level 2 the command text, each parameter value followed by "|", and
                // the affected row count are logged; a null value contributes an empty string.
                if (dataClass.iDebugLevel > 2)
                {
                    sDbParams = " - Params: ";
                    foreach (SqlParameter iPar in DbCommand.Parameters)
                        sDbParams += iPar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10000: " + DbCommand.CommandText + sDbParams + " Result: " + iResult.ToString());
                }
            }

            // Per-transaction running totals accumulate without iSign or INVOICE_RATE, unlike the
            // deltas posted above.
            dcTranSalesRebate += dcRebateAmount;
            dcTranSalesCost = dcTranSalesCost + dcRoundedCost - dcRebateAmount + dcFreightFactor;
            dcTranSalesSales = dcTranSalesSales + ARDETAIL.GROSS - ARDETAIL.DISCOUNT;

            // Same reuse rule for the salesman buffer, keyed by ARTRANS.SALESMAN; createArsales
            // builds an unsaved placeholder when none is found.
            if (ARSALES.CODE != ARTRANS.SALESMAN || ARSALES.RECNUM == 0)
            {
                if (!FindArsales(ARTRANS.SALESMAN))
                {
                    createArsales();
                }
            }

            // Mirrors the ARMASTER logic with ARSALES column names: buffer and Save for a zero
            // RECNUM, cached incremental SQL otherwise.
            if (ARSALES.RECNUM == 0)
            {
                // If current sales record not found the create one
                if (FUTURE_PERIOD)
                {
                    ARSALES.FUTURE_SALES = ARSALES.FUTURE_SALES + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARSALES.FUTURE_COST = ARSALES.FUTURE_COST + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARSALES.FUTURE_REBATE = ARSALES.FUTURE_REBATE + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARSALES.FUTURE_FACTOR = ARSALES.FUTURE_FACTOR + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                }
                else
                {
                    ARSALES.MTD_SALES = ARSALES.MTD_SALES + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARSALES.YTD_SALES = ARSALES.YTD_SALES + (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
                    ARSALES.MTD_COST = ARSALES.MTD_COST + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARSALES.YTD_COST = ARSALES.YTD_COST + (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
                    ARSALES.MTD_REBATE = ARSALES.MTD_REBATE + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARSALES.YTD_REBATE = ARSALES.YTD_REBATE + dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
                    ARSALES.MTD_FACTOR = ARSALES.MTD_FACTOR + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                    ARSALES.YTD_FACTOR = ARSALES.YTD_FACTOR + dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;
                }

                ARSALES.Save();
            }
            else
            {
                // SQL Update for better performance where multiple multi-linked records exist.
                if (SQLUpdateARSALESCostsSales == "" || SQLUpdateARSALESCostsSales.Contains("FUTURE") != FUTURE_PERIOD)
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE ARSALES SET ");
                    if (FUTURE_PERIOD)
                    {
                        sSQLUpdate.Append("[FUTURE_SALES] = [FUTURE_SALES] + @Sales, [FUTURE_COST] = [FUTURE_COST] + @Cost, ");
                        sSQLUpdate.Append("[FUTURE_REBATE] = [FUTURE_REBATE] + @Rebate, [FUTURE_FACTOR] = [FUTURE_FACTOR] + @Factor ");
                    }
                    else
                    {
                        sSQLUpdate.Append("[MTD_SALES] = [MTD_SALES] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, ");
                        sSQLUpdate.Append("[MTD_REBATE] = [MTD_REBATE] + @Rebate, [MTD_FACTOR] = [MTD_FACTOR] + @Factor, ");
                        sSQLUpdate.Append("[YTD_SALES] = [YTD_SALES] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, ");
                        sSQLUpdate.Append("[YTD_REBATE] = [YTD_REBATE] + @RebateY, [YTD_FACTOR] = [YTD_FACTOR] + @FactorY ");
                    }
                    sSQLUpdate.Append("WHERE [CODE] = @Salesman");
                    SQLUpdateARSALESCostsSales = sSQLUpdate.ToString();
                }

                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = SQLUpdateARSALESCostsSales;
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@Sales", dcSales);
                DbCommand.Parameters.AddWithValue("@Cost", dcCost);
                DbCommand.Parameters.AddWithValue("@Rebate", dcRebate);
                DbCommand.Parameters.AddWithValue("@Factor", dcFactor);
                if (!FUTURE_PERIOD)
                {
                    DbCommand.Parameters.AddWithValue("@SalesY", dcSales);
                    DbCommand.Parameters.AddWithValue("@CostY", dcCost);
                    DbCommand.Parameters.AddWithValue("@RebateY", dcRebate);
                    DbCommand.Parameters.AddWithValue("@FactorY", dcFactor);
                }
                // The row is matched by the transaction header's salesman, not by a field of the
                // line.
                DbCommand.Parameters.AddWithValue("@Salesman", ARTRANS.SALESMAN);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                iResult = DbCommand.ExecuteNonQuery();

                if (dataClass.iDebugLevel > 2)
                {
                    sDbParams = " - Params: ";
                    foreach (SqlParameter iPar in DbCommand.Parameters)
                        sDbParams += iPar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10001: " + DbCommand.CommandText + sDbParams + " Result: " + iResult.ToString());
                }
            }
        }

        /// <summary>
        /// Creates the ARMASTER table record.
        /// </summary>
        private void createArmaster(string sCode, string sBranch)
        {
            // Fills a placeholder debtor from sCode, sBranch and the transaction's central debtor,
            // delivery address, price code, currency and salesman, with fixed type, 30-day ageing
            // and no hold; it is not saved here, and updateArmasterArsalesFromDetail saves it
            // through its zero-RECNUM path.
            ARMASTER.Clear();
            ARMASTER.Reread();
            ARMASTER.CODE = sCode;
            ARMASTER.BRANCH = sBranch;
            ARMASTER.CENTRAL_DEBTOR = ARTRANS.CENTRAL_DEBTOR;
            ARMASTER.CENTRAL_BRANCH = ARTRANS.CENTRAL_BRANCH;
            ARMASTER.SALES_BRANCH = ARTRANS.SALES_BRANCH;
            ARMASTER.NAME = "Created by web import";
            ARMASTER.DEL_ADDRESS1 = ARTRANS.DEL_ADDRESS1;
            ARMASTER.DEL_ADDRESS2 = ARTRANS.DEL_ADDRESS2;
            ARMASTER.DEL_ADDRESS3 = ARTRANS.DEL_ADDRESS3;
            ARMASTER.DEL_SUBURB = ARTRANS.DEL_SUBURB;
            ARMASTER.DEL_POST_CODE = ARTRANS.DEL_POST_CODE;
            ARMASTER.DEL_COUNTRY = ARTRANS.DEL_COUNTRY;
            ARMASTER.TYPE = "O";
            ARMASTER.PRICE_CODE = ARTRANS.PRICE_CODE;
            ARMASTER.AGEING_PERIOD = 30;
            ARMASTER.HOLD = "N";
            ARMASTER.EXCHANGE_CODE = ARTRANS.EXCHANGE_CODE;
            ARMASTER.SALESMAN = ARTRANS.SALESMAN;

            // EDIT_STATUS is set to 11 only when the buffer has no RECNUM.
            if (ARMASTER.RECNUM.Equals(0))
                ARMASTER.EDIT_STATUS = 11;
        }
        #endregion

        //*************************************************************************************************/
        #region ARSALES Table Methods

        /// <summary>
        /// Creates the ARSALES table record.
        /// </summary>
        private void createArsales()
        {
            // Placeholder salesman keyed by ARTRANS.SALESMAN with the transaction's currency; like
            // createArmaster it fills the buffer without saving.
            ARSALES.Clear();
            ARSALES.Reread();
            ARSALES.CODE = ARTRANS.SALESMAN;
            ARSALES.DESCRIPTION = "Created by web import";
            ARSALES.EXCHANGE_CODE = ARTRANS.EXCHANGE_CODE;

            if (ARSALES.RECNUM.Equals(0))
                ARSALES.EDIT_STATUS = 11;
        }
        #endregion

        //*************************************************************************************************/
        #region ARDISSEC Table Methods

        /// <summary>
        /// Sets the flags to indicate the sales dissection analysis flag settings.
        /// </summary>
        private void setSalesUpdateFlags()
        {
            // Case 7s and Dissection Fuel level 7s (special case where dissection is changed)
            if (!(ARDISSEC.SA_ANAL_FLAG.TrimEnd().Equals("N") && !ARDISSEC.CODE.TrimEnd().Equals("****F")) || ARDISSEC.CODE.TrimEnd().Equals(sFuelLevyDissection.TrimEnd()))
                bUpdateSalesStock = true;
            else
                bUpdateSalesStock = false;
            // Case 8s and Dissection Fuel level 8s (special case where dissection is changed)
            if (!ARDISSEC.SA_ANAL_FLAG.TrimEnd().Equals("N") && !ARDISSEC.CODE.TrimEnd().Equals("****F") && !ARDISSEC.CODE.TrimEnd().Equals(sFuelLevyDissection.TrimEnd()))
                bUpdateSalesMaster = true;
            else
                bUpdateSalesMaster = false;
        }

        /// <summary>
        /// Check / fetch dissection & update dissection data
        /// </summary>
        private void updateDissection()
        {
            // Converts the line's GROSS to local currency by dividing by INVOICE_RATE and rounding
            // with DecimalEx.Round; example GROSS 150 at rate 1.5 gives 100.
            dcLocalAmount = DecimalEx.Round(ARDETAIL.GROSS / ARTRANS.INVOICE_RATE);

            // For foreign-currency transactions the last line (LINE_NO equal to DETAIL_LINES)
            // takes the remainder dcLocalTotal - dcDissectionTotal instead of its own rounded
            // value, so the lines add up exactly to dcLocalTotal. Example: a total of 100.00 over
            // three lines rounding to 33.33 each leaves 33.34 for the third.
            if (!ARTRANS.EXCHANGE_CODE.TrimEnd().Equals("LOC"))
            {
                if (ARDETAIL.LINE_NO.Equals(ARTRANS.DETAIL_LINES))
                {
                    dcLocalAmount = dcLocalTotal - dcDissectionTotal;
                }
                dcDissectionTotal = dcLocalAmount + dcDissectionTotal;
            }

            // The mapping runs in order and later checks win: freight codes become ****F, other
            // codes ****O, and a line described exactly as FUEL LEVY uses sFuelLevyDissection
            // whatever its own code.
            string sLocDissection = ARDETAIL.DISSECTION.TrimEnd();

            if (IsFreight(sLocDissection))
                sLocDissection = "****F";
            if (IsOther(sLocDissection))
                sLocDissection = "****O";
            if (ARDETAIL.DESCRIPTION.TrimEnd().Equals("FUEL LEVY"))
                sLocDissection = sFuelLevyDissection;

            // A blank dissection skips the ARDISSEC update, but dcLocalAmount and
            // dcDissectionTotal have already been updated above.
            if (sLocDissection.TrimEnd().Equals(string.Empty)) return;

            // FindArdissec loads the branch and dissection record; failing that, createDissection
            // builds an unsaved one.
            if (!FindArdissec(ARDETAIL.BRANCH, sLocDissection))
            {
                createDissection(ARDETAIL.BRANCH, sLocDissection);
            }

            // New records accumulate in the buffer and are saved; existing ones receive the signed
            // local amount through updateArdissecSQL. Only sales columns change here, in local
            // currency.
            if (ARDISSEC.RECNUM == 0)
            {
                if (FUTURE_PERIOD)
                {
                    ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES + dcLocalAmount * iSign;
                }
                else
                {
                    ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + dcLocalAmount * iSign;
                    ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + dcLocalAmount * iSign;
                }
                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(ARDETAIL.BRANCH, sLocDissection, dcLocalAmount * iSign, FUTURE_PERIOD);
            }
        }

        #endregion

        //*************************************************************************************************/
        #region ARGLINT Table Methods

        /// <summary>
        /// Updates the ARGLINT General Ledger Interface Table
        /// </summary>
        private void updateGLInterface()
        {
            // Clearing first keeps fields of the previous line out of this interface row.
            ARGLINT.Clear();        /* Clear 'pending' record (if exists) */
            ARGLINT.Reread();

            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            // GL branches and accounts, the dissection code and dcLocalAmount all come from what
            // updateDissection left for this line, so this must run after it.
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            // AMOUNT is the local-currency value while OS_AMOUNT keeps GROSS with the rate stored
            // alongside; neither is multiplied by iSign, and TYPE is DI when bInvoice is set and
            // DC otherwise.
            ARGLINT.AMOUNT = dcLocalAmount;
            ARGLINT.OS_AMOUNT = ARDETAIL.GROSS;
            ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
            ARGLINT.TYPE = bInvoice ? "DI" : "DC";
            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            // The description is cut to its first 30 characters.
            ARGLINT.DESCRIPTION = ARDETAIL.DESCRIPTION.Length > 30 ? ARDETAIL.DESCRIPTION.Substring(0, 30) : ARDETAIL.DESCRIPTION;
            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            // FUTURE_FLAG is set only for future-period lines; otherwise it keeps the value Clear
            // left.
            if (FUTURE_PERIOD) ARGLINT.FUTURE_FLAG = "T";

            if (ARGLINT.RECNUM.Equals(0))
                ARGLINT.EDIT_STATUS = 11;

            ARGLINT.Save();
        }

        #endregion

        //*************************************************************************************************/
        #region Create Table Methods

        /// <summary>
        /// Creates the ARDISSEC dissection table record.
        /// </summary>
        /// <param name="sBranch">The branch code.</param>
        private void createDissection(string sBranch, string sDissection)
        {
            // Placeholder dissection for the branch; GL debit and credit branches and accounts are
            // copied from system control only when SYSCONT_GL_INSTALL is set, otherwise left as
            // cleared. It is not saved here; updateDissection saves it through its zero-RECNUM
            // path.
            ARDISSEC.Clear();        /* Clear 'pending' record (if exists) */
            ARDISSEC.Reread();

            ARDISSEC.BRANCH = sBranch;
            ARDISSEC.CODE = sDissection;
            ARDISSEC.DESCRIPTION = "Created by web import";
            if (SYSCONT_GL_INSTALL)
            {
                ARDISSEC.DEBIT_BRANCH = SYSCONT_GL_DEBIT_BR;
                ARDISSEC.CREDIT_BRANCH = SYSCONT_GL_CREDIT_BR;
                ARDISSEC.DEBIT_ACCOUNT = SYSCONT.GL_DEBIT;
                ARDISSEC.CREDIT_ACCOUNT = SYSCONT.GL_CREDIT;
            }

            if (ARDISSEC.RECNUM.Equals(0))
                ARDISSEC.EDIT_STATUS = 11;
        }
        #endregion

        //*************************************************************************************************/
        #region Other Methods

        /// <summary>
        /// Updates the smcuspro.
        /// </summary>
        private string updateSmcuspro()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSmcuspro - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // A scalar RECNUM query on customer and stock code decides the path: non-null selects
            // the incremental UPDATE, null builds and saves a new row.
            if (dataClass.ExecuteScalar("SELECT [RECNUM] FROM SMCUSPRO WHERE [CUSTOMER_CODE] = @Param1 AND [STOCK_CODE] = @Param2", ARDETAIL.DEBTOR, ARDETAIL.ITEM) != null)
            {
                // SQL Update for better performance and to avoid recalc of SALES & COST fields where SAMASTER and SMCUSPRO files have same sales & cost analysis
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE SMCUSPRO SET ");
                sSQLUpdate.Append("[DATE_LAST_PURCH] = @DateLastPurch, [QTY_LAST_SOLD] = @QtyLastSold, [VALUE_LAST_SALE] = @ValLastSale, ");
                // Last-purchase fields are overwritten while SALES_00 and COST_00 are incremented
                // by the line's GROSS and COST, without iSign or INVOICE_RATE.
                sSQLUpdate.Append("[SALES_00] = [SALES_00] + @SalesVal, [COST_00] = [COST_00] + @CostVal ");
                sSQLUpdate.Append("WHERE [CUSTOMER_CODE] = @Customer AND [STOCK_CODE] = @StockCode");

                // Same shared DbCommand reuse as the other updates: parameters cleared, then bound
                // to the current connection and transaction.
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sSQLUpdate.ToString();
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.AddWithValue("@DateLastPurch", ARTRANS.DATE_RAISED);
                DbCommand.Parameters.AddWithValue("@QtyLastSold", ARDETAIL.QUANTITY);
                DbCommand.Parameters.AddWithValue("@ValLastSale", ARDETAIL.GROSS);
                DbCommand.Parameters.AddWithValue("@SalesVal", ARDETAIL.GROSS);
                DbCommand.Parameters.AddWithValue("@CostVal", ARDETAIL.COST);
                DbCommand.Parameters.AddWithValue("@Customer", ARDETAIL.DEBTOR);
                DbCommand.Parameters.AddWithValue("@StockCode", ARDETAIL.ITEM);
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                int iResult = DbCommand.ExecuteNonQuery();

                // Above debug level 2 the statement, its parameter values and the affected row
                // count are logged.
                if (dataClass.iDebugLevel > 2)
                {
                    string sDbParams = " - Params: ";
                    foreach (SqlParameter iPar in DbCommand.Parameters)
                        sDbParams += iPar.Value?.ToString() + "|";
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSmcuspro - LogPoint: 10000: " + DbCommand.CommandText + sDbParams + " Result: " + iResult.ToString());
                }
            }
            else
            {
                // Clearing first keeps fields of a previously loaded customer-product row out of
                // the new one.
                SMCUSPRO.Clear();        /* Clear 'pending' record (if exists) */
                SMCUSPRO.Reread();

                // Stock code, description, class, group and brand come from the SAMASTER buffer,
                // so SAMASTER must hold this line's item when this runs.
                SMCUSPRO.STOCK_CODE = SAMASTER.CODE;
                SMCUSPRO.DESCRIPTION = SAMASTER.DESCRIPTION;
                SMCUSPRO.CUSTOMER_CODE = ARDETAIL.DEBTOR;
                SMCUSPRO.DATE_LAST_PURCH = ARTRANS.DATE_RAISED;
                SMCUSPRO.QTY_LAST_SOLD = ARDETAIL.QUANTITY;
                SMCUSPRO.VALUE_LAST_SALE = ARDETAIL.GROSS;
                SMCUSPRO.SALES_00 = ARDETAIL.GROSS;
                SMCUSPRO.COST_00 = ARDETAIL.COST;
                SMCUSPRO.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                SMCUSPRO.PROD_GROUP = SAMASTER.PROD_GROUP;
                SMCUSPRO.BRAND = SAMASTER.BRAND;
                SMCUSPRO.SUBSTITUTE_YN = "Y";
                SMCUSPRO.USER_SORT_SEQ = 900000;
                SMCUSPRO.CREATION_DATE = ARTRANS.DATE_RAISED;

                if (SMCUSPRO.RECNUM.Equals(0))
                    SMCUSPRO.EDIT_STATUS = 11;

                SMCUSPRO.Save();
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSmcuspro - LogPoint: 59999");
            // Every path returns "OK".
            return "OK";
        }

        /// <summary>
        /// Calculates the freight factor.
        /// </summary>
        private string calculateFreightFactor()
        {
            // Reset first so a debtor with no applicable factor adds 0 to this line's cost rather
            // than the previous line's value.
            dcFreightFactor = 0.00M;

            // Only FACTOR_TYPE exactly "P" or "F" applies, compared without trimming; any other
            // value, or a negative FREIGHT_FACTOR below, leaves the factor at 0 and the running
            // total unchanged.
            if (!ARMASTER.FACTOR_TYPE.Equals("P") && !ARMASTER.FACTOR_TYPE.Equals("F"))
                return "OK";

            if (ARMASTER.FREIGHT_FACTOR < 0)
                return "OK";

            if (ARMASTER.FACTOR_TYPE.Equals("P"))
            {
                // Percentage of cost: COST 250 and FREIGHT_FACTOR 4 gives 250 / 100 = 2.5, passed
                // through DecimalEx.Round, then times 4 = 10.
                dcFreightFactor = DecimalEx.Round(ARDETAIL.COST / 100) * ARMASTER.FREIGHT_FACTOR;
            }
            else
            {
                // Flat type adds FREIGHT_FACTOR once per line whatever the quantity or cost.
                dcFreightFactor = ARMASTER.FREIGHT_FACTOR;
            }

            // The running total grows only when a factor applies.
            dcFreightFactorTotal += dcFreightFactor;
            return "OK";
        }

        /// <summary>
        /// Checks for duplicate sales invoice / transaction (by tran_no)
        /// </summary>
        /// <param name="sInvoiceNumber">The s invoice number.</param>
        /// <returns></returns>
        private bool checkForDuplicate(string sInvoiceNumber)
        {
            // A transaction number counts as a duplicate if it appears in any of the three tables,
            // checked in order and stopping at the first hit; TOP 1 with ORDER BY only needs one
            // matching line to exist.
            if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARHISHEA WHERE [TRAN_NO] = @Param", sInvoiceNumber) != null) return true;
            if (dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARHISDET WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", sInvoiceNumber) != null) return true;
            if (dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARGLINT WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", sInvoiceNumber) != null) return true;
            return false;
        }

        /// <summary>
        /// Prints the invoice close tables.
        /// </summary>
        internal void PrintInvoiceCloseTables()
        {
            // Closes each listed table handle in turn and then the price, discount and tax
            // connection.
            SYSCONT.Close();
            SYSBRNCH.Close();
            SYSVARS.Close();
            APCHEQUE.Close();
            SYSLOGON.Close();
            SYSDEFLT.Close();
            SYSEXDES.Close();
            SYSDESC.Close();
            SYSEXCHN.Close();
            SYSDTTAX.Close();
            SYSFORMS.Close();
            SYSTAGS.Close();
            SOHEADER.Close();
            SAWHOUSE.Close();
            SAMASTER.Close();
            SACUSSTK.Close();
            SAEXTDET.Close();
            SABATCH.Close();
            ARMASTER.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARSALES.Close();
            ARCARIER.Close();
            PriceDiscTaxCloseConnection();
        }
        #endregion
    }
}
