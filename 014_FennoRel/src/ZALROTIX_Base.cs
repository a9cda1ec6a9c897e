/*
 * Posts the cost and sales side of one receivable transaction line to four places: a ledger
 * interface row, the cost-of-sales dissection totals, the product group totals and a stock
 * movement row. Every method reads the shared current records ARDETAIL, ARTRANS, SAMASTER and
 * ARDISSEC, plus the fields dcRoundedCost2, dcRebateAmount, iSign, bInvoice and FUTURE_PERIOD.
 * These must be loaded for the line before any method is called. updateGLInterfaceCost takes its
 * accounts from whatever ARDISSEC holds, which is the record updateCOSDissection finds or creates.
 * Amounts go either to month and year to date totals or to future totals, depending on period
 * flags and, with the calendar module, on the product group's stored year-period.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Writes one ledger interface row for the cost of the current line, debiting and crediting
        /// the accounts of the dissection ARDISSEC currently holds. Freight and other-charge items
        /// return without writing. No sign is applied to the amount; TYPE carries the direction
        /// instead, DI for an invoice and DC otherwise.
        /// </summary>
        private void updateGLInterfaceCost()
        {
            String item = ARDETAIL.ITEM.TrimEnd();
            if (IsFreight(item)) return;
            if (IsOther(item)) return;

            ARGLINT.Clear();
            ARGLINT.Reread();
            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;
            // AMOUNT and OS_AMOUNT both start at cost less rebate, so the two fields hold the same
            // value on a new row.
            ARGLINT.AMOUNT = dcRoundedCost2 - dcRebateAmount;
            ARGLINT.OS_AMOUNT = dcRoundedCost2 - dcRebateAmount;
            ARGLINT.EXCHANGE_RATE = 1.00M;
            ARGLINT.TYPE = (bInvoice) ? "DI" : "DC";
            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            // Descriptions longer than 30 characters are cut to their first 30; shorter ones pass
            // unchanged.
            ARGLINT.DESCRIPTION = (ARDETAIL.DESCRIPTION.Length > 30) ? ARDETAIL.DESCRIPTION.Substring(0, 30) : ARDETAIL.DESCRIPTION;
            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO + 1000; ;
            ARGLINT.DISSECTION = ARDISSEC.CODE;
            // Only the future case sets FUTURE_FLAG; otherwise the field keeps whatever the
            // prepared record holds.
            if (FUTURE_PERIOD == true) ARGLINT.FUTURE_FLAG = "T";
            // A RECNUM of 0 marks a record not yet stored, and only such a new row gets
            // EDIT_STATUS 11 before saving.
            if (ARGLINT.RECNUM.Equals(0)) ARGLINT.EDIT_STATUS = 11;
            ARGLINT.Save();
        }

        /// <summary>
        /// Adds the signed cost less rebate of the current line to the branch's cost-of-sales
        /// dissection, creating the dissection when it does not exist. Freight and other-charge
        /// items are skipped. On return ARDISSEC holds that dissection, which updateGLInterfaceCost
        /// then reads for its accounts.
        /// </summary>
        private void updateCOSDissection()
        {
            String item = ARDETAIL.ITEM.TrimEnd();
            if (IsFreight(item)) return;
            if (IsOther(item)) return;

            // The line below fixes the patch with a weekly printing crashing on subsequent dissections in back ordered lines
            if (!IsMisc(item) && ARDETAIL.DISSECTION_COS.TrimEnd().Equals(String.Empty) && !ARTRANS.CREATED_IN.TrimEnd().Equals("W"))
            {
                // A line with no COS dissection takes the item master's default, and the detail is
                // saved at once so the code stays on the line. Misc items and transactions created
                // in W are left unchanged.
                ARDETAIL.DISSECTION_COS = SAMASTER.COST_DISS.TrimEnd();
                ARDETAIL.Save();
            }

            String dissectionCode = ARDETAIL.DISSECTION_COS.TrimEnd();
            // When FindArdissec finds no record for the branch and code, createDissection makes
            // one, which is why the RECNUM test below can meet an unsaved record.
            if (!FindArdissec(ARDETAIL.BRANCH, dissectionCode))
            {
                createDissection(ARDETAIL.BRANCH, dissectionCode);
            }


            // A RECNUM of 0 means the record is not yet in the table, so the totals are added in
            // memory and saved with it; an existing record is incremented through
            // updateArdissecSQL instead. With cost 100, rebate 10 and iSign -1, -90 goes to
            // FUTURE_SALES, or to both MTD_SALES and YTD_SALES.
            if (ARDISSEC.RECNUM == 0)
            {
                if (FUTURE_PERIOD)
                {
                    ARDISSEC.FUTURE_SALES += (dcRoundedCost2 - dcRebateAmount) * iSign;
                }
                else
                {
                    ARDISSEC.MTD_SALES += (dcRoundedCost2 - dcRebateAmount) * iSign;
                    ARDISSEC.YTD_SALES += (dcRoundedCost2 - dcRebateAmount) * iSign;
                }
                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(
                    ARDETAIL.BRANCH,
                    dissectionCode,
                    (dcRoundedCost2 - dcRebateAmount) * iSign,
                    FUTURE_PERIOD
                );
            }

        }

        /// <summary>
        /// Adds the signed cost, rebate and sales of the current line to its product group totals
        /// and records the values in the IU_PG_HIST fields. A group code missing from SAPRDGRP is
        /// built in memory, given defaults and saved with the line's amounts. An existing group is
        /// updated through SQL, so its stored totals are incremented in place.
        /// </summary>
        private void updateProductGroup()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
            int iRowCount = 0;
            String PGCode = SAMASTER.PROD_GROUP.TrimEnd();

            String sItem = ARDETAIL.ITEM.TrimEnd();
            // Freight, misc and other items use the pseudo groups ****F, ****M and ****O in place
            // of the item master's group; freight wins when an item matches more than one test.
            if (IsFreight(sItem)) PGCode = "****F";
            else if (IsMisc(sItem)) PGCode = "****M";
            else if (IsOther(sItem)) PGCode = "****O";
            IU_PG_HIST_PGC = PGCode;
            productGroupCode = PGCode;

            String DbResult = "";
            // Only the description is read; no row back means the group does not exist yet and
            // must be created.
            Columns columns = dataClass.FindARow("SELECT [DESCRIPTION] FROM SAPRDGRP WHERE [CODE] = @Param", PGCode);
            if (columns.Count == 0)
            {
                SAPRDGRP.Clear();
                SAPRDGRP.CODE = PGCode;
                SetSaprdgrpDefaults();
            }

            // Cost is taken as is for items, but freight cost is divided by the invoice rate, so
            // cost 50 at rate 2 gives 25.
            dcLocalAmount = DecimalEx.Round(ARDETAIL.COST);
            if (PGCode == "****F")
            {
                dcLocalAmount = DecimalEx.Round(ARDETAIL.COST / ARTRANS.INVOICE_RATE);
            }

            IU_PG_HIST_CST = dcLocalAmount - dcRebateAmount;
            IU_PG_HIST_RBT = dcRebateAmount;
            IU_SAPRDGRP_FUT = false;
            // Without the calendar module the line is never treated as future here, whatever
            // futureStock says.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                IU_SAPRDGRP_FUT = futureStock;
                if (IU_SAPRDGRP_FUT)
                {
                    // YEAR_PERIOD is compared as year*100+period; for year 2024 period 3 the key
                    // is 202403. A match means the group's totals are already on the transaction
                    // period, so the line is posted to MTD/YTD rather than to future totals.
                    // For an existing group row the in-memory record is not loaded, so the dated
                    // SQL updates below decide between future and current totals.
                    if (columns.Count != 0) IU_SAPRDGRP_AGED = false;
                    else if ((SAPRDGRP.Ordinal("YEAR_PERIOD") != -1)) IU_SAPRDGRP_AGED = Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")]) == ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                    // For a new row whose table lacks YEAR_PERIOD, IU_SAPRDGRP_AGED keeps the
                    // value it held from an earlier call.
                    IU_SAPRDGRP_FUT = !IU_SAPRDGRP_AGED;
                }
            }

            // Cost and rebate are signed by iSign here, while the IU_PG_HIST fields above keep
            // unsigned values.
            Decimal ldAmt = (dcLocalAmount - dcRebateAmount) * iSign;
            Decimal ldRebate = dcRebateAmount * iSign;
            // dcLocalAmount is reused for sales: gross less discount, divided by the invoice rate
            // and rounded. Gross 230, discount 30 and rate 2 give 100, and ldSales is -100 when
            // iSign is -1.
            dcLocalAmount = DecimalEx.Round((ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE);
            Decimal ldSales = dcLocalAmount * iSign;
            
            IU_PG_HIST_SLS = dcLocalAmount;

            if (columns.Count == 0)
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10000");
                if (!IU_SAPRDGRP_FUT)
                {
                    SAPRDGRP.MTD_COST += ldAmt;
                    SAPRDGRP.YTD_COST += ldAmt;
                    SAPRDGRP.MTD_REBATE += ldRebate;
                    SAPRDGRP.YTD_REBATE += ldRebate;
                    SAPRDGRP.MTD_VALUE += ldSales;
                    SAPRDGRP.YTD_VALUE += ldSales;
                }
                else
                {
                    // Future columns are read and written by ordinal only when the table has them;
                    // otherwise these amounts are added nowhere for the new row.
                    if ((SAPRDGRP.Ordinal("FUT_COST") != -1)) SAPRDGRP[SAPRDGRP.Ordinal("FUT_COST")] = Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_COST")]) + ldAmt;
                    if ((SAPRDGRP.Ordinal("FUT_REBATE") != -1)) SAPRDGRP[SAPRDGRP.Ordinal("FUT_REBATE")] = Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_REBATE")]) + ldRebate;
                    if ((SAPRDGRP.Ordinal("FUT_VALUE") != -1)) SAPRDGRP[SAPRDGRP.Ordinal("FUT_VALUE")] = Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_VALUE")]) + ldSales;
                }

                SAPRDGRP.Save();
            }
            else
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.00");
                // A name is supplied only when the stored description is empty and the group is
                // one of the pseudo codes; otherwise DbResult stays empty.
                if (columns.Column(0).AsString() == "")
                {
                    if (PGCode == "****F") DbResult = "FREIGHT";
                    else if (PGCode == "****O") DbResult = "OTHER CHARGES";
                    else if (PGCode == "****M") DbResult = "MISCELLANEOUS ITEM";
                }

                DbCommand.CommandType = CommandType.Text;
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // The future update only touches a row whose YEAR_PERIOD differs from the
                    // transaction's, for example a stored 202402 against 202403. If it matches no
                    // row, iRowCount is 0, and the MTD/YTD update below runs instead, limited to
                    // the row on the transaction's period.
                    if (IU_SAPRDGRP_FUT)
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAPRDGRP SET [DESCRIPTION] = @Description, ");
                        sSQLUpdate.Append("[FUT_VALUE] = [FUT_VALUE] + @Sales, [FUT_COST] = [FUT_COST] + @Cost, ");
                        sSQLUpdate.Append("[FUT_REBATE] = [FUT_REBATE] + @Rebate ");
                        sSQLUpdate.Append("WHERE [CODE] = @ProdGroup ");
                        sSQLUpdate.Append("AND NOT([YEAR_PERIOD] = @TranPeriod)");

                        DbCommand.CommandText = sSQLUpdate.ToString();
                        DbCommand.Parameters.Clear();
                        DbCommand.Parameters.AddWithValue("@Description", DbResult);
                        DbCommand.Parameters.AddWithValue("@Sales", ldSales);
                        DbCommand.Parameters.AddWithValue("@Cost", ldAmt);
                        DbCommand.Parameters.AddWithValue("@Rebate", ldRebate);
                        DbCommand.Parameters.AddWithValue("@ProdGroup", PGCode);
                        DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                        DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                        DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                        iRowCount = DbCommand.ExecuteNonQuery();
                        // Above debug level 2, the SQL text, each parameter value followed by |
                        // and the affected row count are logged.
                        if (dataClass.iDebugLevel > 2)
                        {
                            String DbParams = " - Params: ";
                            foreach (SqlParameter dbParam in DbCommand.Parameters)
                            {
                                DbParams += dbParam.Value + "|";
                            }
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.02: " + DbCommand.CommandText + DbParams + " Result: " + iRowCount.ToString());
                        }
                    }

                    // iRowCount starts at 0, so without the future flag this update always runs,
                    // with no period restriction.
                    if (!IU_SAPRDGRP_FUT || IU_SAPRDGRP_FUT && iRowCount == 0)
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAPRDGRP SET ");
                        sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, ");
                        sSQLUpdate.Append("[MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                        sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, ");
                        sSQLUpdate.Append("[YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                        sSQLUpdate.Append("WHERE [CODE] = @ProdGroup ");
                        if (IU_SAPRDGRP_FUT) sSQLUpdate.Append("AND [YEAR_PERIOD] = @TranPeriod");

                        DbCommand.CommandText = sSQLUpdate.ToString();
                        DbCommand.Parameters.Clear();
                        DbCommand.Parameters.AddWithValue("@Description", DbResult);
                        DbCommand.Parameters.AddWithValue("@Sales", ldSales);
                        DbCommand.Parameters.AddWithValue("@Cost", ldAmt);
                        DbCommand.Parameters.AddWithValue("@Rebate", ldRebate);
                        DbCommand.Parameters.AddWithValue("@SalesY", ldSales);
                        DbCommand.Parameters.AddWithValue("@CostY", ldAmt);
                        DbCommand.Parameters.AddWithValue("@RebateY", ldRebate);
                        DbCommand.Parameters.AddWithValue("@ProdGroup", PGCode);
                        if (IU_SAPRDGRP_FUT) DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                        DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                        DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                        iRowCount = DbCommand.ExecuteNonQuery();
                        if (dataClass.iDebugLevel > 2)
                        {
                            String DbParams = " - Params: ";
                            foreach (SqlParameter dbParam in DbCommand.Parameters)
                            {
                                DbParams += dbParam.Value + "|";
                            }
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.03: " + DbCommand.CommandText + DbParams + " Result: " + iRowCount.ToString());
                        }
                    }
                }
                else
                {
                    if (DbResult != "")
                    {
                        // Outside the calendar module, each statement text is built once, while
                        // its cached field is empty, and reused for later lines. One variant also
                        // sets the description; the other only adds totals.
                        if (SQLUpdateSAPRDGRPDescCostsSales == "")
                        {
                            sSQLUpdate.Length = 0;
                            sSQLUpdate.Append("UPDATE SAPRDGRP SET [DESCRIPTION] = @Description, ");
                            sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, ");
                            sSQLUpdate.Append("[MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                            sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, ");
                            sSQLUpdate.Append("[YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                            sSQLUpdate.Append("WHERE [CODE] = @ProdGroup");
                            SQLUpdateSAPRDGRPDescCostsSales = sSQLUpdate.ToString();
                        }
                        DbCommand.CommandText = SQLUpdateSAPRDGRPDescCostsSales;
                        DbCommand.Parameters.Clear();
                        DbCommand.Parameters.AddWithValue("@Description", DbResult);
                    }
                    else
                    {
                        if (SQLUpdateSAPRDGRPCostsSales == "")
                        {
                            sSQLUpdate.Length = 0;
                            sSQLUpdate.Append("UPDATE SAPRDGRP SET ");
                            sSQLUpdate.Append("[MTD_VALUE] = [MTD_VALUE] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, ");
                            sSQLUpdate.Append("[MTD_REBATE] = [MTD_REBATE] + @Rebate, ");
                            sSQLUpdate.Append("[YTD_VALUE] = [YTD_VALUE] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, ");
                            sSQLUpdate.Append("[YTD_REBATE] = [YTD_REBATE] + @RebateY ");
                            sSQLUpdate.Append("WHERE [CODE] = @ProdGroup");
                            SQLUpdateSAPRDGRPCostsSales = sSQLUpdate.ToString();
                        }
                        DbCommand.CommandText = SQLUpdateSAPRDGRPCostsSales;
                        DbCommand.Parameters.Clear();
                    }
                    // Both cached statements take these parameters; the description variant has
                    // @Description added before them.
                    DbCommand.Parameters.AddWithValue("@Sales", ldSales);
                    DbCommand.Parameters.AddWithValue("@Cost", ldAmt);
                    DbCommand.Parameters.AddWithValue("@Rebate", ldRebate);
                    DbCommand.Parameters.AddWithValue("@SalesY", ldSales);
                    DbCommand.Parameters.AddWithValue("@CostY", ldAmt);
                    DbCommand.Parameters.AddWithValue("@RebateY", ldRebate);
                    DbCommand.Parameters.AddWithValue("@ProdGroup", PGCode);
                    DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                    DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                    iRowCount = DbCommand.ExecuteNonQuery();
                    if (dataClass.iDebugLevel > 2)
                    {
                        String DbParams = " - Params: ";
                        foreach (SqlParameter dbParam in DbCommand.Parameters)
                        {
                            DbParams += dbParam.Value + "|";
                        }
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.01: " + DbCommand.CommandText + DbParams + " Result: " + iRowCount.ToString());
                    }
                }
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateProductGroup - LogPoint: 59999");
        }

        /// <summary>
        /// Writes one stock movement row for the current line, from status 1 to 2 for an invoice
        /// and from 2 back to 1 for a credit. Non-stock items, transactions created in W, item
        /// masters of type N and lines flagged by bStockLineNoUpdate write nothing.
        /// </summary>
        private void updateStockTrans()
        {
            if (!IsStockCode(ARDETAIL.ITEM.TrimEnd())) return;
            if (ARTRANS.CREATED_IN.TrimEnd().Equals("W")) return; // Record has been created in stock receipts, no need to update transaction
            if (SAMASTER.TYPE.TrimEnd().Equals("N")) return;
            if (bStockLineNoUpdate) return;
            SATRANS.Clear();
            SATRANS.Reread(); // Added Reread as Clear doesn't do the Job
            SATRANS.WAREHOUSE = ARDETAIL.WAREHOUSE;
            SATRANS.CODE = ARDETAIL.ITEM;
            SATRANS.DATE = ARTRANS.DATE_RAISED;
            // With the calendar module, the movement is dated by the module's sale date with the
            // time dropped, not by the date raised.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed()) SATRANS.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            SATRANS.QTY = ARDETAIL.QUANTITY;
            // This is the unit cost, total cost divided by quantity. A zero quantity keeps the
            // line's cost as is, since decimal division by zero would throw.
            SATRANS.COST = (ARDETAIL.QUANTITY != 0) ? ARDETAIL.COST / ARDETAIL.QUANTITY : ARDETAIL.COST;
            SATRANS.REFERENCE = ARDETAIL.TRAN_NO;
            SATRANS.LINE_NO = ARDETAIL.LINE_NO;
            if (bInvoice)
            {
                SATRANS.TYPE = "SI";
                SATRANS.FROM_STATUS = 1;
                SATRANS.TO_STATUS = 2;
            }
            else
            {
                SATRANS.TYPE = "SC";
                SATRANS.FROM_STATUS = 2;
                SATRANS.TO_STATUS = 1;
            };
            // PERIOD and YEAR are set only when SATRANS has those columns.
            if ((SATRANS.Ordinal("PERIOD") != -1)) SATRANS[SATRANS.Ordinal("PERIOD")] = sysCalendarModule.CLENDAR_SA_PERIOD;
            if ((SATRANS.Ordinal("YEAR") != -1)) SATRANS[SATRANS.Ordinal("YEAR")] = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

            // As with the ledger interface row, only a new record gets EDIT_STATUS 11.
            if (SATRANS.RECNUM.Equals(0)) SATRANS.EDIT_STATUS = 11;
            SATRANS.Save();
        }
    }
}
