/*
 * Posts a finished debtor transaction into history and ledger tables. It copies the ARTRANS header
 * into a history header with signed amounts, writes customer rebate rows, and books tax and
 * discount against sales dissections (ARDISSEC) and general-ledger interface rows (ARGLINT). Money
 * is multiplied by the shared iSign field so one path serves invoices and credits, and foreign
 * amounts become local by dividing by INVOICE_RATE and rounding. updateSalesTax spreads tax over
 * six slots through updateEachSalesTax, which books a slot to its own tax dissection when one
 * exists and otherwise adds it to totals the caller books to "**TAX". Most methods log failures
 * and pass them to TranUpdateException instead of rethrowing.
 */
using System;
using System.Linq;
using System.Text;
using Brarara;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Reporting

        /// <summary>
        /// Sets REPORT_TYPE on every SYSDTTAX row that matches the given transaction type, code and
        /// line. If no row matches, nothing changes and no error is raised here.
        /// </summary>
        internal void SetReportType(string TRAN_TYPE, string DOC_CODE, decimal DOC_LINE, string REPORT_TYPE)
        {
            // The trace shows ARDETAIL's current TRAN_NO and LINE_NO, not the method's parameters,
            // so it identifies whichever detail record is loaded at the time.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetReportType - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint 50000");

            // sSQLUpdate is a shared builder. Setting Length to 0 empties it, so text from an
            // earlier statement is not carried into this one.
            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SYSDTTAX SET ");
            sSQLUpdate.Append("[REPORT_TYPE] = @Param1 WHERE [TRAN_TYPE] = @Param2 AND [CODE] = @Param3 AND [LINE] = @Param4");
            // The values follow @Param1 to @Param4 in order: report type first, then the three key
            // columns. Keep the two lists aligned when editing either one.
            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), REPORT_TYPE, TRAN_TYPE, DOC_CODE, DOC_LINE);
            
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SetReportType - LogPoint 59999");
        }

        #endregion

        /// <summary>
        /// Builds one ARHISHEA history header from the current ARTRANS record. Descriptive fields
        /// are copied unchanged, while money fields are multiplied by iSign. Any exception is
        /// logged and reported through TranUpdateException and is not rethrown.
        /// </summary>
        private void updateHistoryHeader()
        {
            try
            {
                ARHISHEA.Clear();
                ARHISHEA.Reread();

                ARHISHEA.BRANCH = ARTRANS.BRANCH;
                ARHISHEA.DEBTOR = ARTRANS.DEBTOR;
                ARHISHEA.CENTRAL_BRANCH = ARTRANS.CENTRAL_BRANCH;
                ARHISHEA.CENTRAL_DEBTOR = ARTRANS.CENTRAL_DEBTOR;
                ARHISHEA.TRAN_NO = ARTRANS.TRAN_NO;
                ARHISHEA.SALES_BRANCH = ARTRANS.SALES_BRANCH;
                ARHISHEA.DEL_NAME = ARTRANS.DEL_NAME;
                ARHISHEA.DEL_ADDRESS1 = ARTRANS.DEL_ADDRESS1;
                ARHISHEA.DEL_ADDRESS2 = ARTRANS.DEL_ADDRESS2;
                ARHISHEA.DEL_ADDRESS3 = ARTRANS.DEL_ADDRESS3;
                ARHISHEA.DEL_SUBURB = ARTRANS.DEL_SUBURB;
                ARHISHEA.DEL_POST_CODE = ARTRANS.DEL_POST_CODE;
                ARHISHEA.DEL_COUNTRY = ARTRANS.DEL_COUNTRY;
                ARHISHEA.DEL_INST1 = ARTRANS.DEL_INST1;
                ARHISHEA.DEL_INST2 = ARTRANS.DEL_INST2;
                ARHISHEA.DATE_RAISED = ARTRANS.DATE_RAISED;
                ARHISHEA.PERIOD_RAISED = ARTRANS.PERIOD_RAISED;
                ARHISHEA.YEAR_RAISED = ARTRANS.YEAR_RAISED;
                ARHISHEA.TYPE = ARTRANS.TYPE;
                ARHISHEA.CREATED_IN = ARTRANS.CREATED_IN;
                ARHISHEA.PROFESSIONAL = ARTRANS.PROFESSIONAL;
                ARHISHEA.CUST_ORDER = ARTRANS.CUST_ORDER;
                ARHISHEA.DEPARTMENT = ARTRANS.DEPARTMENT;
                ARHISHEA.SALESMAN = ARTRANS.SALESMAN;
                ARHISHEA.JOB_NO = ARTRANS.JOB_NO;
                ARHISHEA.COMMISSION = ARTRANS.COMMISSION;
                ARHISHEA.JOB_NO = ARTRANS.JOB_NO;
                ARHISHEA.EXCHANGE_CODE = ARTRANS.EXCHANGE_CODE;
                ARHISHEA.INVOICE_RATE = ARTRANS.INVOICE_RATE;
                ARHISHEA.PRICE_CODE = ARTRANS.PRICE_CODE;
                ARHISHEA.TRADING_TERMS = ARTRANS.TRADING_TERMS;
                ARHISHEA.EXPORT_DEBTOR = ARTRANS.EXPORT_DEBTOR;
                ARHISHEA.ADJ_NOTE = ARTRANS.ADJ_NOTE;
                ARHISHEA.INVOICE_RATE = ARTRANS.INVOICE_RATE;
                ARHISHEA.CARRIER_CODE = ARTRANS.CARRIER_CODE;
                ARHISHEA.WEIGHT = ARTRANS.WEIGHT;
                ARHISHEA.VOLUME = ARTRANS.VOLUME;
                ARHISHEA.CHARGE_TYPE = ARTRANS.CHARGE_TYPE;
                ARHISHEA.CHARGE_RATE = ARTRANS.CHARGE_RATE;
                ARHISHEA.CHARGE_THRU_INV = ARTRANS.CHARGE_THRU_INV;
                ARHISHEA.DELIVERY_RUN = ARTRANS.DELIVERY_RUN;

                // Ordinal returns -1 when the history table lacks the column, and the copy is then
                // skipped. Only the ARHISHEA side is checked, so the same column is expected on
                // ARTRANS whenever ARHISHEA has it.
                if (!(ARHISHEA.Ordinal("DROP_SEQ").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("DROP_SEQ")] = ARTRANS[ARTRANS.Ordinal("DROP_SEQ")];

                ARHISHEA.CALL_ID = ARTRANS.CALL_ID;

                // When sIncupdatOrder is empty, the order number comes from the ARHISDET record
                // currently loaded. Otherwise the stored sIncupdatOrder value is used.
                if (sIncupdatOrder.Equals(string.Empty))
                    ARHISHEA.ORDER_NO = ARHISDET.ORDER_NO;
                else
                    ARHISHEA.ORDER_NO = sIncupdatOrder;

                // Cost, rebate and freight factor come from totals held in class fields, not from
                // ARTRANS, and each is signed with iSign.
                ARHISHEA.COST = (dcOSCost + (ARTRANS.FREIGHT - ARTRANS.FREIGHT)) * iSign;
                ARHISHEA.REBATE_AMOUNT = dcRebateTotal * iSign;
                ARHISHEA.FREIGHT_FACTOR = dcFreightFactorTotal * iSign;

                if (!(ARHISHEA.Ordinal("DISC_PERCENT").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("DISC_PERCENT")] = ARTRANS[ARTRANS.Ordinal("DISC_PERCENT")];

                if (!(ARHISHEA.Ordinal("TRADE_DISC_RATE").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("TRADE_DISC_RATE")] = ARTRANS[ARTRANS.Ordinal("TRADE_DISC_RATE")];

                // The indexer returns an object, so these optional amounts pass through ToString
                // and Convert.ToDecimal before iSign is applied. A column value that cannot be
                // parsed throws, and the catch below handles it.
                if (!(ARHISHEA.Ordinal("TRADE_DISC_AMT").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("TRADE_DISC_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("TRADE_DISC_AMT")].ToString()) * iSign;

                if (!(ARHISHEA.Ordinal("SUP_REB_AMT").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("SUP_REB_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("SUP_REB_AMT")].ToString()) * iSign;

                if (!(ARHISHEA.Ordinal("RESL_SUP_AMT").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("RESL_SUP_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("RESL_SUP_AMT")].ToString()) * iSign;

                // Every header amount from GROSS through TAX takes iSign. The exemption fields and
                // TAX_DEL_STATE below are copied without a sign.
                ARHISHEA.GROSS = ARTRANS.GROSS * iSign;
                ARHISHEA.DISCOUNT = ARTRANS.DISCOUNT * iSign;
                ARHISHEA.FREIGHT = ARTRANS.FREIGHT * iSign;
                ARHISHEA.FREIGHT_TAX = ARTRANS.FREIGHT_TAX * iSign;
                ARHISHEA.NETT = ARTRANS.NETT * iSign;
                ARHISHEA.TAX_AMOUNT1 = ARTRANS.TAX_AMOUNT1 * iSign;
                ARHISHEA.TAX_AMOUNT2 = ARTRANS.TAX_AMOUNT2 * iSign;
                ARHISHEA.TAX_AMOUNT3 = ARTRANS.TAX_AMOUNT3 * iSign;
                ARHISHEA.TAX_AMOUNT4 = ARTRANS.TAX_AMOUNT4 * iSign;
                ARHISHEA.TAX_AMOUNT5 = ARTRANS.TAX_AMOUNT5 * iSign;
                ARHISHEA.TAX_AMOUNT6 = ARTRANS.TAX_AMOUNT6 * iSign;
                ARHISHEA.TAX = ARTRANS.TAX * iSign;
                ARHISHEA.TAX_EXEMPTION1 = ARTRANS.TAX_EXEMPTION1;
                ARHISHEA.TAX_EXEMPTION2 = ARTRANS.TAX_EXEMPTION2;
                ARHISHEA.TAX_EXEMPTION3 = ARTRANS.TAX_EXEMPTION3;
                ARHISHEA.TAX_EXEMPTION4 = ARTRANS.TAX_EXEMPTION4;
                ARHISHEA.TAX_EXEMPTION5 = ARTRANS.TAX_EXEMPTION5;
                ARHISHEA.TAX_EXEMPTION6 = ARTRANS.TAX_EXEMPTION6;
                ARHISHEA.TAX_DEL_STATE = ARTRANS.TAX_DEL_STATE;

                // ARMASTER is reloaded only when it holds a different debtor, comparing trimmed
                // codes. This ensures CUST_CATEGORY is taken from this transaction's customer.
                if (!ARHISHEA.DEBTOR.TrimEnd().Equals(ARMASTER.CODE.TrimEnd()))
                {
                    FindArmaster(ARTRANS.DEBTOR);
                }

                ARHISHEA.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
                // These two fields are multiplied by INVOICE_RATE and then rounded, whereas the
                // tax and discount code below divides by the rate. For example, TRAN_COST 100.00
                // at rate 1.5 with iSign -1 gives -150.00.
                ARHISHEA.TRAN_REBATE = DecimalEx.Round(ARTRANS.TRAN_REBATE * ARTRANS.INVOICE_RATE * iSign);
                ARHISHEA.TRAN_COST = DecimalEx.Round(ARTRANS.TRAN_COST * ARTRANS.INVOICE_RATE * iSign);
                ARHISHEA.TRANS_SALE = ARTRANS.TRANS_SALE * iSign;
                ARHISHEA.CON_NOTE_NO = ARTRANS.CON_NOTE_NO;
                ARHISHEA.SHIP_DETAILS = ARTRANS.SHIP_DETAILS;
                ARHISHEA.GROSS_WEIGHT = ARTRANS.GROSS_WEIGHT;
                ARHISHEA.NUM_OF_BOXES = ARTRANS.NUM_OF_BOXES;

                if (!(ARHISHEA.Ordinal("SUPPLIER_ID").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("SUPPLIER_ID")] = ARTRANS[ARTRANS.Ordinal("SUPPLIER_ID")];

                if (!(ARHISHEA.Ordinal("EDI_ORDER").Equals(-1)))
                    ARHISHEA[ARHISHEA.Ordinal("EDI_ORDER")] = ARTRANS[ARTRANS.Ordinal("EDI_ORDER")];

                ARHISHEA.SPARE_NUM_1 = ARTRANS.SPARE_NUM_1;
                ARHISHEA.SPARE_NUM_2 = ARTRANS.SPARE_NUM_2;
                ARHISHEA.SPARE_NUM_3 = ARTRANS.SPARE_NUM_3;
                ARHISHEA.SPARE_NUM_4 = ARTRANS.SPARE_NUM_4;
                ARHISHEA.SPARE_NUM_5 = ARTRANS.SPARE_NUM_5;
                ARHISHEA.SPARE_NUM_6 = ARTRANS.SPARE_NUM_6;
                ARHISHEA.SPARE_DATE_1 = ARTRANS.SPARE_DATE_1;
                ARHISHEA.SPARE_STR = ARTRANS.SPARE_STR;
                ARHISHEA.OPERATOR = ARTRANS.OPERATOR;
                ARHISHEA.CREATED_BY = ARTRANS.CREATED_BY;
                ARHISHEA.CONTRACT_NUMBER = ARTRANS.CONTRACT_NUMBER;
                ARHISHEA.CREATED_BY = ARTRANS.CREATED_BY;
                ARHISHEA.DUE_DATE = ARTRANS.DUE_DATE;
                // The ARGLINT records written later in this class are given the same EDIT_STATUS
                // value.
                ARHISHEA.EDIT_STATUS = 11;

                // Unlock comes after Save. If an exception is thrown, control jumps to the catch
                // block and Unlock is not reached.
                ARHISHEA.Save();
                ARHISHEA.Unlock();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.updateHistoryHeader: Ex: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Inserts one SACUSRET row for the current ARDETAIL line. Value is EXTENSION minus TAX,
        /// and type "DI" keeps the signs while any other type negates value and rebate. For
        /// example, with EXTENSION 110, TAX 10 and rebate 5, "DI" stores 100 and 5, and "DC" stores
        /// -100 and -5. The rebate number comes from the sContractNumber field. There is no
        /// try/catch here, so exceptions reach the caller.
        /// </summary>
        private void writeRebateTransaction(string Artrans_Type, DateTime Artrans_Date_Raised, decimal Artrans_Period_Raised, decimal Artrans_Year_Raised,
            string sDissection, string sContractType, string sRebateType)
        {
            // The rebate group is looked up from the trimmed debtor code. getGroup returns that
            // code itself when no tag is found.
            string sRebateGroup = getGroup(ARDETAIL.DEBTOR.Trim());
            decimal dcLocalValue = 0.00M;
            decimal dcLocalRebate = 0.00M;

            if (Artrans_Type.Equals("DI"))
            {
                dcLocalValue = ARDETAIL.EXTENSION - ARDETAIL.TAX;
                dcLocalRebate = dcCustomerRebateAmount;
            }
            else
            {
                dcLocalValue = (ARDETAIL.EXTENSION - ARDETAIL.TAX) * -1;
                dcLocalRebate = dcCustomerRebateAmount * -1;
            }

            sSQLInsert.Length = 0;
            sSQLInsert.Append("INSERT INTO SACUSRET (DEBTOR, REBATE_NO, TRAN_NO, LINE_NO, TRANS_TYPE, DATE_RAISED, ");
            sSQLInsert.Append("REFERENCE, DESCRIPTION, PERIOD_RAISED, YEAR_RAISED, VALUE, REBATE, REBATE_GROUP, ");
            sSQLInsert.Append("BRANCH, WAREHOUSE, TAX, QUANTITY, DISSECTION, CONTRACT_TYPE, REBATE_TYPE) ");
            sSQLInsert.Append("VALUES (@Debtor, @RebateNumber, @TranNumber, @LineNumber, @TransType, @DateRaised, ");
            sSQLInsert.Append("@Reference, @Description, @PeriodRaised, @YearRaised, @Value, @Rebate, @RebateGroup,");
            sSQLInsert.Append("@Branch, @Warehouse, @Tax, @Quantity, @Dissection, @ContractType, @RebateType)");

            // DbCommand is shared, so type, text, connection and transaction are all set again
            // here. The old parameters are cleared so they do not leak into this insert. Binding
            // dbSqlTran makes the insert part of the open transaction.
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLInsert.ToString();
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("Debtor", ARDETAIL.DEBTOR);
            DbCommand.Parameters.AddWithValue("RebateNumber", sContractNumber);
            DbCommand.Parameters.AddWithValue("TranNumber", ARDETAIL.TRAN_NO);
            DbCommand.Parameters.AddWithValue("LineNumber", ARDETAIL.LINE_NO);
            DbCommand.Parameters.AddWithValue("TransType", Artrans_Type);
            DbCommand.Parameters.AddWithValue("DateRaised", Artrans_Date_Raised);
            DbCommand.Parameters.AddWithValue("Reference", ARDETAIL.ITEM);
            DbCommand.Parameters.AddWithValue("Description", ARDETAIL.DESCRIPTION);
            // Period and year arrive as decimals and are cast to int, which drops any fractional
            // part.
            DbCommand.Parameters.AddWithValue("PeriodRaised", (int)Artrans_Period_Raised);
            DbCommand.Parameters.AddWithValue("YearRaised", (int)Artrans_Year_Raised);
            DbCommand.Parameters.AddWithValue("Value", dcLocalValue);
            DbCommand.Parameters.AddWithValue("Rebate", dcLocalRebate);
            DbCommand.Parameters.AddWithValue("RebateGroup", sRebateGroup);
            DbCommand.Parameters.AddWithValue("Branch", ARDETAIL.BRANCH);
            DbCommand.Parameters.AddWithValue("Warehouse", ARDETAIL.WAREHOUSE);
            DbCommand.Parameters.AddWithValue("Tax", ARDETAIL.TAX);
            DbCommand.Parameters.AddWithValue("Quantity", ARDETAIL.QUANTITY);
            DbCommand.Parameters.AddWithValue("Dissection", sDissection);
            DbCommand.Parameters.AddWithValue("ContractType", sContractType);
            DbCommand.Parameters.AddWithValue("RebateType", sRebateType);
            DbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the REBGROUP tag value that SYSTAGS holds for the given ARMASTER owner code.
        /// When no row matches, or the query fails, the input code comes back unchanged. For
        /// example, debtor "ABC" with no tag returns "ABC".
        /// </summary>
        internal string getGroup(string sGroup)
        {
            DataTable dt = new DataTable();

            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT * FROM SYSTAGS ");
            sSQLSelect.Append("WHERE TAG_TYPE = 'ARMASTER' AND TAG_OWNER1 = @Group AND TAG_CODE = 'REBGROUP'");

            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Group", sGroup);
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;

            // SqlClient rejects a command without a transaction on a connection that has a pending
            // local transaction. The transaction is therefore attached only while one is open, and
            // cleared otherwise.
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            DbCommand.CommandText = sSQLSelect.ToString();
            // This 60-second timeout stays on the shared command for later uses.
            DbCommand.CommandTimeout = 60;
            dt.Clear();

            try
            {
                rdr = DbCommand.ExecuteReader(CommandBehavior.Default);
                dt.Load(rdr);
                rdr.Close();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);

                // rdr is a shared field. It is closed here as well, because an open reader would
                // stop further commands on the same connection.
                if (rdr != null)
                    rdr.Close();

                // The failure is reported, but the method still returns the input code, so the
                // caller carries on with the debtor code as the group.
                TranUpdateException("ZALROTIX.getGroup: Ex: " + ex.Message.ToString());
                return (sGroup);
            }

            if (dt.Rows.Count > 0)
            {
                return (DataColumnEx.GetString(dt, "TAG_VALUE"));
            }
            else
            {
                return (sGroup);
            }
        }

        /// <summary>
        /// Adds AdjustAmount to a dissection row with an in-place SQL increment, not a
        /// read-modify-write through the record buffer. A negative amount lowers the totals. Future
        /// postings touch only FUTURE_SALES, and current postings add the same amount to both
        /// MTD_SALES and YTD_SALES.
        /// </summary>
        private void updateArdissecSQL(string Branch, string Dissection, decimal AdjustAmount, bool Future)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArdissecSQL - LogPoint: 50000");

            if (Future)
            {
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARDISSEC SET [FUTURE_SALES] = [FUTURE_SALES] + @Param1 WHERE [BRANCH] = @Param2 AND [CODE] = @Param3");
                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), AdjustAmount, Branch, Dissection);
            }
            else
            {
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARDISSEC SET ");
                sSQLUpdate.Append("[MTD_SALES] = [MTD_SALES] + @Param1, [YTD_SALES] = [YTD_SALES] + @Param2 WHERE [BRANCH] = @Param3 AND [CODE] = @Param4");
                // AdjustAmount is passed twice because the statement has separate placeholders for
                // the month and year totals.
                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), AdjustAmount, AdjustAmount, Branch, Dissection);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArdissecSQL - LogPoint: 59999");
        }

        private void updateSalesTax()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesTax - LogPoint: 50000");

            int iRtn = 0;
            decimal[] dcLocalTaxAmounts = new decimal[6];
            decimal dcLocalTotalTaxAmount = 0;
            decimal dcOsTotalTaxAmount = 0;
            decimal dcDiff = 0;
            decimal dcStdTaxDissLocTotl = 0;
            decimal dcStdTaxDissOsTotl = 0;
            decimal dcLocalTranSaleAmount = 0;

            try
            {
                // ARTRANS is reread before its tax columns are read. It is unlocked at the end of
                // the try block.
                ARTRANS.Reread();

                // The six tax columns are read as artrans_TAX_AMOUNT1_Ord plus 0 to 5, so they
                // must be adjacent in the record. An INVOICE_RATE of zero throws
                // DivideByZeroException, and the catch below handles it.
                for (iRtn = 0; iRtn < 6; iRtn++)
                {
                    dcOsTotalTaxAmount += Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iRtn]);
                    dcLocalTaxAmounts[iRtn] = DecimalEx.Round(Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iRtn]) / ARTRANS.INVOICE_RATE);
                    dcLocalTotalTaxAmount += dcLocalTaxAmounts[iRtn];
                }

                // This value is the whole foreign tax total converted in one step. dcDiff is the
                // rounding gap between it and the sum of the per-slot conversions.
                dcLocalTranSaleAmount = DecimalEx.Round(dcOsTotalTaxAmount / ARTRANS.INVOICE_RATE);
                dcDiff = dcLocalTranSaleAmount - dcLocalTotalTaxAmount;

                // Foreign tax is converted per slot and in total, and the two are rounded
                // separately, so the slots can fall short of or exceed the total. For example, three slots
                // of 10.00 at rate 3 give 3.33 each (9.99), while the total 30.00 gives 10.00. The
                // 0.01 gap goes to the first non-zero slot, which becomes 3.34. Each pass adds or
                // removes one cent on each non-zero slot in order until the gap is used up. If every
                // slot is zero, the gap is dropped.
                while (dcDiff != 0 && dcLocalTaxAmounts.Any(a => a != 0))
                {
                    for (iRtn = 0; iRtn < 6; iRtn++)
                    {
                        if (!(dcDiff.Equals(0)) && !(dcLocalTaxAmounts[iRtn].Equals(0)))
                        {
                            if (dcDiff > 0)
                            {
                                dcLocalTaxAmounts[iRtn] = dcLocalTaxAmounts[iRtn] + 0.01M;
                                dcDiff -= 0.01M;
                            }
                            else
                            {
                                dcLocalTaxAmounts[iRtn] = dcLocalTaxAmounts[iRtn] - 0.01M;
                                dcDiff += 0.01M;
                            }
                        }
                    }
                }

                // Slots that end at zero are skipped. updateEachSalesTax also returns early when
                // the slot's foreign amount is zero.
                for (iRtn = 0; iRtn < 6; iRtn++)
                {
                    if (!dcLocalTaxAmounts[iRtn].Equals(0))
                        updateEachSalesTax(iRtn, dcLocalTaxAmounts[iRtn], ref dcStdTaxDissLocTotl, ref dcStdTaxDissOsTotl);
                }

                // The shared dissection is booked only when at least one slot had no dissection of
                // its own.
                if (dcStdTaxDissLocTotl != 0 || dcStdTaxDissOsTotl != 0)
                {
                    // Whether "**TAX" is found or created, the code below reads ARDISSEC as the
                    // current record.
                    if (FindArdissec(ARTRANS.SALES_BRANCH, "**TAX"))
                    {
                        // found
                    }
                    else
                    {
                        createDissection(ARTRANS.SALES_BRANCH, "**TAX");
                    }

                    // A RECNUM of 0 is treated as a record not yet stored, so it is updated
                    // through the buffer and saved. Otherwise the stored row is incremented by
                    // SQL.
                    if (ARDISSEC.RECNUM == 0)
                    {
                        if (FUTURE_PERIOD)
                        {
                            ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES + (dcStdTaxDissLocTotl * iSign);
                        }
                        else
                        {
                            ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + (dcStdTaxDissLocTotl * iSign);
                            ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + (dcStdTaxDissLocTotl * iSign);
                        }

                        ARDISSEC.Save();
                    }
                    else
                    {
                        updateArdissecSQL(ARTRANS.SALES_BRANCH, "**TAX", dcStdTaxDissLocTotl * iSign, FUTURE_PERIOD);
                    }

                    if (FindArglint(ARTRANS.TRAN_NO, 999.00M))
                    {
                        ARGLINT.Reread();
                    }
                    else
                    {
                        ARGLINT.Clear();
                    }

                    ARGLINT.BRANCH = ARDISSEC.BRANCH;
                    ARGLINT.DEBTOR = ARTRANS.DEBTOR;
                    ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
                    ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
                    ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
                    ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
                    ARGLINT.DATE = ARTRANS.DATE_RAISED;
                    // AMOUNT holds the local total and OS_AMOUNT the foreign total. Both are added
                    // without iSign, unlike the dissection totals above.
                    ARGLINT.AMOUNT = ARGLINT.AMOUNT + dcStdTaxDissLocTotl;
                    ARGLINT.OS_AMOUNT = ARGLINT.OS_AMOUNT + dcStdTaxDissOsTotl;
                    ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                    // TYPE is "DI" when bInvoice is set and "DC" otherwise.
                    ARGLINT.TYPE = (bInvoice) ? "DI" : "DC";
                    ARGLINT.SOURCE = ARTRANS.DEBTOR;
                    ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                    ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                    ARGLINT.LINE_NO = 999.00M;
                    ARGLINT.DISSECTION = ARDISSEC.CODE;

                    // FUTURE_FLAG is written only for future periods. Otherwise the field keeps
                    // whatever the cleared or reread buffer holds.
                    if (FUTURE_PERIOD)
                        ARGLINT.FUTURE_FLAG = "T";

                    ARGLINT.EDIT_STATUS = 11;
                    ARGLINT.Save();
                }

                // Unlock is reached only when every step above succeeded.
                ARTRANS.Unlock();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.updateSalesTax: Ex: " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesTax - LogPoint: 59999");
        }

        /// <summary>
        /// Books one tax slot, where iDx runs from 0 to 5 and SYSTAXT INDEXNO is iDx+1. If the
        /// slot's TAXID has a "**TAX"+id dissection in the sales branch, the signed local amount
        /// goes there, along with its own ARGLINT line numbered 999 + (iDx+1)/100; slot 2 gives
        /// 999.03. Otherwise the local and foreign amounts are added to the caller's ref totals.
        /// There is no try/catch here, so failures reach updateSalesTax.
        /// </summary>
        private void updateEachSalesTax(int iDx,
            decimal dcLocalTaxAmount, ref decimal dcStdTaxDissLocTotl, ref decimal dcStdTaxDissOsTotl)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateEachSalesTax - LogPoint: 50000");

            decimal dcLineNo = 0;
            string sTaxId = string.Empty;

            // A slot whose foreign amount is zero books nothing and leaves the ref totals
            // untouched.
            if (Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]) == 0)
                return;

            SYSTAXT.Clear();
            SYSTAXT.INDEXNO = iDx + 1;
            // Find sets the shared FOUND field by reference. When no SYSTAXT row has this index,
            // the tax id stays empty and the slot goes to the standard totals.
            SYSTAXT.Find(ref FOUND, EQ, 1);
            sTaxId = (FOUND) ? SYSTAXT.TAXID.TrimEnd() : string.Empty;

            string sDissType = string.Empty;

            if (sTaxId != "")
            {
                sDissType = "**TAX" + sTaxId.Trim();

                // A found dissection stays current in ARDISSEC, and the ARGLINT line below takes
                // its branch and accounts. A missing per-tax dissection is not created; the slot
                // falls back to "**TAX".
                if (FindArdissec(ARTRANS.SALES_BRANCH, sDissType))
                {
                    updateArdissecSQL(ARTRANS.SALES_BRANCH, sDissType, dcLocalTaxAmount * iSign, FUTURE_PERIOD);
                    dcLineNo = 999.00M + (Convert.ToDecimal(iDx + 1) / 100.0M);
                }
                else
                {
                    sDissType = "**TAX";
                }
            }
            else
            {
                sDissType = "**TAX";
            }

            // Any slot that fell back, including one with a blank TAXID, is added to the ref
            // totals for the caller to book.
            if (sDissType == "**TAX")
            {
                dcStdTaxDissLocTotl = dcStdTaxDissLocTotl + dcLocalTaxAmount;
                dcStdTaxDissOsTotl = dcStdTaxDissOsTotl + Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]);
            }
            else
            {
                ARGLINT.Clear();
                ARGLINT.BRANCH = ARDISSEC.BRANCH;
                ARGLINT.DEBTOR = ARTRANS.DEBTOR;
                ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
                ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
                ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
                ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
                ARGLINT.DATE = ARTRANS.DATE_RAISED;
                ARGLINT.AMOUNT = dcLocalTaxAmount;
                ARGLINT.OS_AMOUNT = Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]);
                ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                ARGLINT.TYPE = (bInvoice) ? "DI" : "DC";
                ARGLINT.SOURCE = ARTRANS.DEBTOR;
                ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                ARGLINT.LINE_NO = dcLineNo;
                ARGLINT.DISSECTION = ARDISSEC.CODE;

                if (FUTURE_PERIOD)
                    ARGLINT.FUTURE_FLAG = "T";

                ARGLINT.EDIT_STATUS = 11;
                ARGLINT.Save();
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateEachSalesTax - LogPoint: 59999");
        }

        private void updateDiscount()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateDiscount - LogPoint: 50000");

            string sDissType = "****D";

            try
            {
                ARTRANS.Reread();

                if (FindArdissec(ARTRANS.SALES_BRANCH, sDissType))
                {
                    // found
                }
                else
                {
                    createDissection(ARTRANS.SALES_BRANCH, sDissType);
                }

                // A zero INVOICE_RATE throws here, and the catch below handles it.
                dcLocalAmount = DecimalEx.Round(ARTRANS.DISCOUNT / ARTRANS.INVOICE_RATE);

                // As for tax, an unsaved record (RECNUM 0) is updated through the buffer, and a
                // stored one through an SQL increment.
                if (ARDISSEC.RECNUM == 0)
                {
                    if (FUTURE_PERIOD)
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
                    updateArdissecSQL(ARTRANS.SALES_BRANCH, sDissType, dcLocalAmount * iSign, FUTURE_PERIOD);
                }

                ARGLINT.Clear();
                ARGLINT.Reread();
                ARGLINT.BRANCH = ARDISSEC.BRANCH;
                ARGLINT.DEBTOR = ARTRANS.DEBTOR;
                ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
                ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
                ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
                ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
                ARGLINT.DATE = ARTRANS.DATE_RAISED;
                ARGLINT.AMOUNT = dcLocalAmount;
                // AMOUNT holds the rounded local discount and OS_AMOUNT the original foreign
                // discount. Neither carries iSign.
                ARGLINT.OS_AMOUNT = ARTRANS.DISCOUNT;
                ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                ARGLINT.TYPE = (bInvoice) ? "DI" : "DC";
                ARGLINT.SOURCE = ARTRANS.DEBTOR;
                ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                ARGLINT.LINE_NO = 998M;
                ARGLINT.DISSECTION = ARDISSEC.CODE;

                if (FUTURE_PERIOD)
                    ARGLINT.FUTURE_FLAG = "T";

                ARGLINT.EDIT_STATUS = 11;
                ARGLINT.Save();
                // ARTRANS is unlocked only on success. After an exception, the catch logs the
                // error and reports it, and the lock is not released here.
                ARTRANS.Unlock();
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.UpdateDiscount: Ex: " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateDiscount - LogPoint: 59999");
        }
    }
}
