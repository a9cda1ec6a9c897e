/*
 * Copies the current ARTRANS record into a history header, writes customer rebate rows, and posts
 * a transaction's tax and discount into sales dissections (ARDISSEC) and ARGLINT records. The
 * methods work on record objects and flags held by the partial class, such as ARTRANS, ARDISSEC,
 * ARGLINT, iSign, FUTURE_PERIOD and bInvoice, so each expects ARTRANS to be on the transaction
 * being posted. Money going into history and dissection totals is multiplied by iSign, while
 * ARGLINT amounts are written without iSign and take a DI or DC type from bInvoice. Four of the
 * methods catch failures, log them and pass the message to TranUpdateException; the other three
 * let exceptions reach their caller.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Brarara;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Builds an ARHISHEA record from ARTRANS, then saves and unlocks it. Identity, address and
        /// descriptive fields are copied as they are, while money fields are multiplied by iSign,
        /// so with iSign of -1 a GROSS of 100 is stored as -100.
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

                // Ordinal returns -1 when ARHISHEA has no such column, so these optional columns
                // are copied only when the history table has them; the ARTRANS side is read by
                // name without that check.
                if (!ARHISHEA.Ordinal("DROP_SEQ").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("DROP_SEQ")] = ARTRANS[ARTRANS.Ordinal("DROP_SEQ")];

                ARHISHEA.CALL_ID = ARTRANS.CALL_ID;

                // An empty sIncupdatOrder means there is no override, so the order number comes
                // from the current ARHISDET record.
                if (sIncupdatOrder.Equals(string.Empty))
                    ARHISHEA.ORDER_NO = ARHISDET.ORDER_NO;
                else
                    ARHISHEA.ORDER_NO = sIncupdatOrder;

                // COST, REBATE_AMOUNT and FREIGHT_FACTOR come from running totals kept by the
                // class (dcOSCost, dcRebateTotal, dcFreightFactorTotal), not from ARTRANS, and are
                // signed by iSign.
                ARHISHEA.COST = (dcOSCost + (ARTRANS.FREIGHT - ARTRANS.FREIGHT)) * iSign;
                ARHISHEA.REBATE_AMOUNT = dcRebateTotal * iSign;
                ARHISHEA.FREIGHT_FACTOR = dcFreightFactorTotal * iSign;

                if (!ARHISHEA.Ordinal("DISC_PERCENT").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("DISC_PERCENT")] = ARTRANS[ARTRANS.Ordinal("DISC_PERCENT")];
                
                if (!ARHISHEA.Ordinal("TRADE_DISC_RATE").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("TRADE_DISC_RATE")] = ARTRANS[ARTRANS.Ordinal("TRADE_DISC_RATE")];

                // These amounts go through ToString and Convert.ToDecimal so they can be
                // multiplied by iSign; a DBNull value becomes an empty string, which makes the
                // conversion throw and ends in the catch below.
                if (!ARHISHEA.Ordinal("TRADE_DISC_AMT").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("TRADE_DISC_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("TRADE_DISC_AMT")].ToString()) * iSign;
                
                if (!ARHISHEA.Ordinal("SUP_REB_AMT").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("SUP_REB_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("SUP_REB_AMT")].ToString()) * iSign;
                
                if (!ARHISHEA.Ordinal("RESL_SUP_AMT").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("RESL_SUP_AMT")] = Convert.ToDecimal(ARTRANS[ARTRANS.Ordinal("RESL_SUP_AMT")].ToString()) * iSign;
                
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
                // Exemption values are not amounts and are copied without iSign.
                ARHISHEA.TAX_EXEMPTION1 = ARTRANS.TAX_EXEMPTION1;
                ARHISHEA.TAX_EXEMPTION2 = ARTRANS.TAX_EXEMPTION2;
                ARHISHEA.TAX_EXEMPTION3 = ARTRANS.TAX_EXEMPTION3;
                ARHISHEA.TAX_EXEMPTION4 = ARTRANS.TAX_EXEMPTION4;
                ARHISHEA.TAX_EXEMPTION5 = ARTRANS.TAX_EXEMPTION5;
                ARHISHEA.TAX_EXEMPTION6 = ARTRANS.TAX_EXEMPTION6;
                ARHISHEA.TAX_DEL_STATE = ARTRANS.TAX_DEL_STATE;

                // ARMASTER is fetched again only when it is not already on this debtor, so
                // CUST_CATEGORY comes from the matching customer; trailing spaces are trimmed from
                // both codes before the comparison.
                if (!ARHISHEA.DEBTOR.TrimEnd().Equals(ARMASTER.CODE.TrimEnd()))
                {
                    FindArmaster(ARTRANS.DEBTOR);
                }
                ARHISHEA.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;

                // These two are multiplied by INVOICE_RATE before rounding, the opposite direction
                // from the local conversions in updateSalesTax, which divide by it; a TRAN_COST of
                // 10 at rate 1.5 with iSign 1 gives 15.
                ARHISHEA.TRAN_REBATE = DecimalEx.Round(ARTRANS.TRAN_REBATE * ARTRANS.INVOICE_RATE * iSign);
                ARHISHEA.TRAN_COST = DecimalEx.Round(ARTRANS.TRAN_COST * ARTRANS.INVOICE_RATE * iSign);
                ARHISHEA.TRANS_SALE = ARTRANS.TRANS_SALE * iSign;
                ARHISHEA.CON_NOTE_NO = ARTRANS.CON_NOTE_NO;
                ARHISHEA.SHIP_DETAILS = ARTRANS.SHIP_DETAILS;
                ARHISHEA.GROSS_WEIGHT = ARTRANS.GROSS_WEIGHT;
                ARHISHEA.NUM_OF_BOXES = ARTRANS.NUM_OF_BOXES;

                if (!ARHISHEA.Ordinal("SUPPLIER_ID").Equals(-1))
                    ARHISHEA[ARHISHEA.Ordinal("SUPPLIER_ID")] = ARTRANS[ARTRANS.Ordinal("SUPPLIER_ID")];
                
                if (!ARHISHEA.Ordinal("EDI_ORDER").Equals(-1))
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
                // The same EDIT_STATUS of 11 is set on every ARGLINT row written in this file.
                ARHISHEA.EDIT_STATUS = 11;
                ARHISHEA.Save();
                ARHISHEA.Unlock();
            }
            catch (System.Exception ex)
            {
                // Any failure, including a missing optional column on ARTRANS or a failed
                // conversion, is logged and reported through TranUpdateException instead of being
                // thrown.
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.updateHistoryHeader: Ex: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Inserts one SACUSRET row for the current ARDETAIL line, with sContractNumber as
        /// REBATE_NO. Only type DI keeps positive values; every other type negates both, so a
        /// non-DI line with EXTENSION 110 and TAX 10 gets a VALUE of -100 and a REBATE of minus
        /// dcCustomerRebateAmount. TAX and QUANTITY are written unsigned.
        /// </summary>
        private void writeRebateTransaction(string Artrans_Type, DateTime Artrans_Date_Raised, decimal Artrans_Period_Raised, decimal Artrans_Year_Raised,
                        string sDissection, string sContractType, string sRebateType)
        {
            // getGroup runs first because it uses the same shared DbCommand and would overwrite
            // its text and parameters if it were called after the insert was built.
            string sRebateGroup = getGroup(ARDETAIL.DEBTOR.Trim());
            decimal dcValue = 0.00M;
            decimal dcRebate = 0.00M;

            if (Artrans_Type.Equals("DI"))
            {
                dcValue = (ARDETAIL.EXTENSION - ARDETAIL.TAX);
                dcRebate = dcCustomerRebateAmount;
            }
            else
            {
                dcValue = (ARDETAIL.EXTENSION - ARDETAIL.TAX) * -1;
                dcRebate = dcCustomerRebateAmount * -1;
            }

            sSQLInsert.Length = 0;
            sSQLInsert.Append("INSERT INTO SACUSRET (DEBTOR, REBATE_NO, TRAN_NO, LINE_NO, TRANS_TYPE, DATE_RAISED, ");
            sSQLInsert.Append("REFERENCE, DESCRIPTION, PERIOD_RAISED, YEAR_RAISED, VALUE, REBATE, REBATE_GROUP, ");
            sSQLInsert.Append("BRANCH, WAREHOUSE, TAX, QUANTITY, DISSECTION, CONTRACT_TYPE, REBATE_TYPE) ");
            sSQLInsert.Append("VALUES (@Debtor, @RebateNumber, @TranNumber, @LineNumber, @TransType, @DateRaised, ");
            sSQLInsert.Append("@Reference, @Description, @PeriodRaised, @YearRaised, @Value, @Rebate, @RebateGroup,");
            sSQLInsert.Append("@Branch, @Warehouse, @Tax, @Quantity, @Dissection, @ContractType, @RebateType)");

            DbCommand.CommandText = sSQLInsert.ToString();
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            // The current transaction is always attached here, without the inSqlTransaction check
            // that getGroup makes.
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
            // Period and year are cast to int, which drops any fractional part.
            DbCommand.Parameters.AddWithValue("PeriodRaised", (int)Artrans_Period_Raised);
            DbCommand.Parameters.AddWithValue("YearRaised", (int)Artrans_Year_Raised);
            DbCommand.Parameters.AddWithValue("Value", dcValue);
            DbCommand.Parameters.AddWithValue("Rebate", dcRebate);
            DbCommand.Parameters.AddWithValue("RebateGroup", sRebateGroup);
            DbCommand.Parameters.AddWithValue("Branch", ARDETAIL.BRANCH);
            DbCommand.Parameters.AddWithValue("Warehouse", ARDETAIL.WAREHOUSE);
            DbCommand.Parameters.AddWithValue("Tax", ARDETAIL.TAX);
            DbCommand.Parameters.AddWithValue("Quantity", ARDETAIL.QUANTITY);
            DbCommand.Parameters.AddWithValue("Dissection", sDissection);
            DbCommand.Parameters.AddWithValue("ContractType", sContractType);
            DbCommand.Parameters.AddWithValue("RebateType", sRebateType);
            // There is no catch here, so a failed insert reaches the caller.
            DbCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Maps a debtor code to its rebate group through the SYSTAGS row with tag REBGROUP and
        /// that ARMASTER owner, and returns TAG_VALUE from the loaded table. When no row matches,
        /// or the query fails, the input code comes back unchanged, so debtor ABC with no tag
        /// yields ABC.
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
            // A command on a connection with an open SqlTransaction must carry that transaction,
            // and outside one a transaction left from earlier use must be cleared.
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.CommandTimeout = 60;
            dt.Clear();

            try
            {
                // The reader is closed right after loading because, unless multiple active result
                // sets are enabled, the shared connection cannot run another command while a
                // reader is open.
                rdr = DbCommand.ExecuteReader(CommandBehavior.Default);
                dt.Load(rdr);
                rdr.Close();
            }
            catch (System.Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                if (rdr != null) rdr.Close();
                TranUpdateException("ZALROTIX.getGroup: Ex: " + ex.Message.ToString());
                // After reporting the error, the method returns the input code rather than
                // throwing.
                return sGroup;
            }

            if (dt.Rows.Count > 0)
            {
                return DataColumnEx.GetString(dt, "TAG_VALUE");
            }
            else
            {
                return sGroup;
            }
        }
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
                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), AdjustAmount, AdjustAmount, Branch, Dissection);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArdissecSQL - LogPoint: 59999");
        }
        /// <summary>
        /// Converts the six tax amounts on ARTRANS to local amounts by dividing by INVOICE_RATE,
        /// corrects rounding so the parts add up to the converted total, and posts them. Each
        /// non-zero rate goes through updateEachSalesTax, which posts it to its own dissection when
        /// one exists and otherwise adds it to two totals passed by ref. Those totals are then
        /// posted to the **TAX dissection and to one ARGLINT row with LINE_NO 999.
        /// </summary>
        private void updateSalesTax()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesTax - LogPoint: 50000");
            int i = 0;
            decimal[] dcTaxDetail = new decimal[6] { 0, 0, 0, 0, 0, 0 };
            decimal dcLocalTaxValue = 0;
            decimal dcOsTaxLocTotl = 0;
            decimal dcOsTaxTotl = 0;
            decimal dcLocTaxLocTotl = 0;
            decimal dcStdTaxOsTotl = 0;

            try
            {
                ARTRANS.Reread();
                // TAX_AMOUNT1 to TAX_AMOUNT6 are read at offsets from artrans_TAX_AMOUNT1_Ord, so
                // the six columns must sit next to each other in that order in ARTRANS.
                for (i = 0; i < 6; i++)
                {
                    dcOsTaxTotl += Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + i]);
                    dcTaxDetail[i] = DecimalEx.Round(Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + i]) / ARTRANS.INVOICE_RATE);
                    dcLocTaxLocTotl += dcTaxDetail[i];
                }

                // Converting the total once and comparing it with the sum of the rounded parts
                // gives the rounding difference: three rates of 5.00 at INVOICE_RATE 1.5 give 3.33
                // each when rounded to cents, a sum of 9.99, while the total 15.00 converts to
                // 10.00, leaving 0.01.
                dcLocalTaxValue = DecimalEx.Round(dcOsTaxTotl / ARTRANS.INVOICE_RATE);
                // dcLocTaxLocTotl held the sum of the rounded parts and from here holds the
                // difference still to be spread.
                dcLocTaxLocTotl = dcLocalTaxValue - dcLocTaxLocTotl;
                                
                #region Standard Tax
                // The difference is spread one cent at a time, round-robin over the rates that
                // have a non-zero amount, so no zero rate picks up tax. In the example, the first
                // non-zero rate becomes 3.34. The loop only runs while the difference is positive
                // and at least one rate has a non-zero amount.
                while (dcLocTaxLocTotl > 0 && Array.Exists(dcTaxDetail, d => d != 0))
                {
                    for (i = 0; i < 6; i++)
                    {
                        if (!dcLocTaxLocTotl.Equals(0) && !dcTaxDetail[i].Equals(0))
                        {
                            if (dcLocTaxLocTotl > 0)
                            {
                                dcTaxDetail[i] = dcTaxDetail[i] + 0.01M;
                                dcLocTaxLocTotl = dcLocTaxLocTotl - 0.01M;
                            }
                            else
                            {
                                dcTaxDetail[i] = dcTaxDetail[i] - 0.01M;
                                dcLocTaxLocTotl = dcLocTaxLocTotl + 0.01M;
                            }
                        }
                    }
                }

                // Only rates with a non-zero local amount are posted, and updateEachSalesTax also
                // returns early for any rate whose ARTRANS amount is zero.
                for (i = 0; i < 6; i++)
                {
                    if (!dcTaxDetail[i].Equals(0))
                        updateEachSalesTax(i, dcTaxDetail[i], ref dcOsTaxLocTotl, ref dcStdTaxOsTotl);
                }
                #endregion
                
                // When every rate found its own dissection, both totals stay zero and nothing is
                // posted to **TAX.
                if (dcOsTaxLocTotl != 0 || dcStdTaxOsTotl != 0)
                {
                    // This search runs after the per-rate postings, which also search ARDISSEC, so
                    // the ARDISSEC fields read below come from this search for **TAX.
                    if (FindArdissec(ARTRANS.SALES_BRANCH, "**TAX"))
                    {
                    }
                    else
                    {
                        createDissection(ARTRANS.SALES_BRANCH, "**TAX");
                    }
                    // A RECNUM of 0 is handled by changing and saving the record in memory; any
                    // other value is updated in place through updateArdissecSQL. Either way only
                    // the local total, signed by iSign, is added to the dissection.
                    if (ARDISSEC.RECNUM == 0)
                    {
                        if (FUTURE_PERIOD)
                        {
                            ARDISSEC.FUTURE_SALES = ARDISSEC.FUTURE_SALES + (dcOsTaxLocTotl * iSign);
                        }
                        else
                        {
                            ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES + (dcOsTaxLocTotl * iSign);
                            ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES + (dcOsTaxLocTotl * iSign);
                        }
                        ARDISSEC.Save();
                    }
                    else
                    {
                        updateArdissecSQL(ARTRANS.SALES_BRANCH, "**TAX", dcOsTaxLocTotl * iSign, FUTURE_PERIOD);
                    }

                    // One tax row per transaction is kept at LINE_NO 999: if it exists it is
                    // reread and the new totals are added to its AMOUNT and OS_AMOUNT, otherwise a
                    // cleared record starts them from zero.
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
                    // AMOUNT takes the local total and OS_AMOUNT the total as stored on ARTRANS,
                    // both without iSign.
                    ARGLINT.AMOUNT = ARGLINT.AMOUNT + dcOsTaxLocTotl;
                    ARGLINT.OS_AMOUNT = ARGLINT.OS_AMOUNT + dcStdTaxOsTotl;
                    ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                    ARGLINT.TYPE = bInvoice ? "DI" : "DC";
                    ARGLINT.SOURCE = ARTRANS.DEBTOR;
                    ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                    ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                    ARGLINT.LINE_NO = 999.00M;
                    ARGLINT.DISSECTION = ARDISSEC.CODE;
                    // FUTURE_FLAG is only ever set here, so a reread row keeps a T it already had.
                    if (FUTURE_PERIOD)
                        ARGLINT.FUTURE_FLAG = "T";
                    ARGLINT.EDIT_STATUS = 11;
                    ARGLINT.Save();
                }
                ARTRANS.Unlock();
            }
            catch (System.Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.updateSalesTax: Ex: " + ex.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesTax - LogPoint: 59999");
        }
        /// <summary>
        /// Posts one tax rate, given by its zero-based index, either to its own dissection or into
        /// the totals of updateSalesTax. SYSTAXT is looked up by INDEXNO iDx + 1 and its trimmed
        /// TAXID is appended to **TAX to name the dissection. With no SYSTAXT row, an empty TAXID
        /// or no such dissection, the rate falls back to **TAX: the local amount is added to the
        /// first ref total and the ARTRANS amount to the second, for the caller to post together.
        /// </summary>
        private void updateEachSalesTax(int iDx, decimal dcLocalTaxAmount, ref decimal dcStdTaxDissLocTotl, ref decimal dcStdTaxDissOsTotl)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateEachSalesTax - LogPoint: 50000");
            decimal dcThisLineNo = 0;
            string sTaxType = string.Empty;

            // Returns without changing either total when this rate's ARTRANS amount is zero.
            if (Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]) == 0)
                return;

            SYSTAXT.Clear();
            SYSTAXT.INDEXNO = iDx + 1;
            SYSTAXT.Find(ref FOUND, EQ, 1);
            sTaxType = FOUND ? SYSTAXT.TAXID.TrimEnd() : string.Empty;

            string sTaxDissection = string.Empty;
            
            if (sTaxType != "")
            {
                sTaxDissection = "**TAX" + sTaxType.Trim();

                if (FindArdissec(ARTRANS.SALES_BRANCH, sTaxDissection))
                {
                    // The per-rate dissection is updated through SQL without the RECNUM check used
                    // for **TAX. Its ARGLINT row gets LINE_NO 999 plus the one-based index in
                    // hundredths, so index 2 becomes 999.03, apart from the 999 row of **TAX.
                    updateArdissecSQL(ARTRANS.SALES_BRANCH, sTaxDissection, dcLocalTaxAmount * iSign, FUTURE_PERIOD);
                    dcThisLineNo = 999.00M + ((iDx + 1) / 100.0M);
                }
                else
                { sTaxDissection = "**TAX"; }
            }
            else
            { sTaxDissection = "**TAX"; }

            if (sTaxDissection == "**TAX")
            {
                dcStdTaxDissLocTotl = dcStdTaxDissLocTotl + dcLocalTaxAmount;
                dcStdTaxDissOsTotl = dcStdTaxDissOsTotl + Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]);
            }
            else
            {
                // Each rate that has its own dissection gets an ARGLINT row from a cleared record,
                // taking branch, accounts and description from the ARDISSEC record found above.
                ARGLINT.Clear();
                ARGLINT.BRANCH = ARDISSEC.BRANCH;
                ARGLINT.DEBTOR = ARTRANS.DEBTOR;
                ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
                ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
                ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
                ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
                ARGLINT.DATE = ARTRANS.DATE_RAISED;
                // AMOUNT is the corrected local amount and OS_AMOUNT the rate's amount as stored
                // on ARTRANS, both without iSign.
                ARGLINT.AMOUNT = dcLocalTaxAmount;
                ARGLINT.OS_AMOUNT = Convert.ToDecimal(ARTRANS[artrans_TAX_AMOUNT1_Ord + iDx]);
                ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                ARGLINT.TYPE = bInvoice ? "DI" : "DC";
                ARGLINT.SOURCE = ARTRANS.DEBTOR;
                ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                ARGLINT.LINE_NO = dcThisLineNo;
                ARGLINT.DISSECTION = ARDISSEC.CODE;
                if (FUTURE_PERIOD)
                    ARGLINT.FUTURE_FLAG = "T";
                ARGLINT.EDIT_STATUS = 11;
                ARGLINT.Save();
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateEachSalesTax - LogPoint: 59999");
        }
        /// <summary>
        /// Posts the transaction's discount to the ****D dissection, creating that dissection when
        /// it is missing, and writes an ARGLINT row with LINE_NO 998. The local amount is DISCOUNT
        /// divided by INVOICE_RATE and rounded, so a DISCOUNT of 20 at rate 0.8 gives 25; it is
        /// kept in the class field dcLocalAmount.
        /// </summary>
        private void updateDiscount()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateDiscount - LogPoint: 50000");
            string sDiscDissection = "****D";

            try
            {
                ARTRANS.Reread();
                if (!FindArdissec(ARTRANS.SALES_BRANCH, sDiscDissection))
                {
                    createDissection(ARTRANS.SALES_BRANCH, sDiscDissection);
                }

                dcLocalAmount = DecimalEx.Round(ARTRANS.DISCOUNT / ARTRANS.INVOICE_RATE);
                
                // As in updateSalesTax, a RECNUM of 0 is saved through the record and any other
                // value through updateArdissecSQL, both adding the local amount signed by iSign.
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
                    updateArdissecSQL(ARTRANS.SALES_BRANCH, sDiscDissection, dcLocalAmount * iSign, FUTURE_PERIOD);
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
                // ARGLINT gets the local amount without iSign and the ARTRANS DISCOUNT as
                // OS_AMOUNT, with TYPE DI or DC from bInvoice.
                ARGLINT.AMOUNT = dcLocalAmount;
                ARGLINT.OS_AMOUNT = ARTRANS.DISCOUNT;
                ARGLINT.EXCHANGE_RATE = ARTRANS.INVOICE_RATE;
                ARGLINT.TYPE = bInvoice ? "DI" : "DC";
                ARGLINT.SOURCE = ARTRANS.DEBTOR;
                ARGLINT.DESCRIPTION = ARDISSEC.DESCRIPTION;
                ARGLINT.TRAN_NO = ARTRANS.TRAN_NO;
                // LINE_NO 998 sits below the tax lines at 999 and above, so discount and tax rows
                // for one TRAN_NO never share a line number.
                ARGLINT.LINE_NO = 998;
                ARGLINT.DISSECTION = ARDISSEC.CODE;
                if (FUTURE_PERIOD)
                    ARGLINT.FUTURE_FLAG = "T";
                ARGLINT.EDIT_STATUS = 11;
                ARGLINT.Save();
                ARTRANS.Unlock();
            }
            catch (System.Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                // A failure anywhere above, including the dissection update or the ARGLINT save,
                // is logged and reported instead of being thrown.
                TranUpdateException("ZALROTIX.UpdateDiscount: Ex: " + ex.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateDiscount - LogPoint: 59999");
        }
    }
}
