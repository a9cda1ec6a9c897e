/*
 * Posts one AR detail line's cost and sales into other records: a GL interface row, a
 * cost-of-sales dissection total, running totals for a product group, and a stock transaction.
 * Every method reads the shared current records ARDETAIL, ARTRANS and SAMASTER, and the shared
 * fields dcRoundedCost2, dcRebateAmount, iSign, bInvoice and FUTURE_PERIOD, so these must already
 * be positioned and set for the line. updateGLInterfaceCost copies its accounts from whichever
 * dissection ARDISSEC holds when it is called, while updateCOSDissection repositions ARDISSEC
 * through FindArdissec. updateProductGroup mixes record saves with parameterized SQL that runs on
 * the shared connection and transaction.
 */
using System;
using System.Linq;
using System.Data;
using Brarara;
using AlroRia;
using BridaRex;
using MidaLix;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Writes one GL interface row for the line's cost net of rebate, and writes nothing for
        /// freight or other items. Unlike the dissection and product group totals, the amount is
        /// not multiplied by iSign; only TYPE tells an invoice row (DI) from a credit row (DC).
        /// </summary>
        private void updateGLInterfaceCost()
        {
            string sCode = ARDETAIL.ITEM.TrimEnd();
            if (IsFreight(sCode)) return;
            if (IsOther(sCode)) return;

            // Clear then Reread start a fresh buffer. The RECNUM test before Save marks a row with
            // RECNUM 0 as new with EDIT_STATUS 11.
            ARGLINT.Clear();
            ARGLINT.Reread();

            ARGLINT.BRANCH = ARDETAIL.BRANCH;
            ARGLINT.DEBTOR = ARDETAIL.DEBTOR;
            ARGLINT.DEBIT_BRANCH = ARDISSEC.DEBIT_BRANCH;
            ARGLINT.DEBIT_ACCOUNT = ARDISSEC.DEBIT_ACCOUNT;
            ARGLINT.CREDIT_BRANCH = ARDISSEC.CREDIT_BRANCH;
            ARGLINT.CREDIT_ACCOUNT = ARDISSEC.CREDIT_ACCOUNT;
            ARGLINT.DATE = ARTRANS.DATE_RAISED;

            #region COST & TYPE
            // Example: a rounded cost of 100.00 and a rebate of 5.00 give 95.00 for both AMOUNT
            // and OS_AMOUNT, and the exchange rate is fixed at 1.00.
            ARGLINT.AMOUNT = dcRoundedCost2 - dcRebateAmount;
            ARGLINT.OS_AMOUNT = dcRoundedCost2 - dcRebateAmount;

            ARGLINT.EXCHANGE_RATE = 1.00M;

            ARGLINT.TYPE = (bInvoice ? "DI" : "DC");
            #endregion

            ARGLINT.SOURCE = ARDETAIL.DEBTOR;
            // Keeps at most the first 30 characters, so a 45-character description is cut to
            // characters 0 to 29 and a shorter one passes unchanged.
            ARGLINT.DESCRIPTION = (ARDETAIL.DESCRIPTION.Length > 30 ? ARDETAIL.DESCRIPTION.Substring(0, 30) : ARDETAIL.DESCRIPTION);

            ARGLINT.TRAN_NO = ARDETAIL.TRAN_NO;
            ARGLINT.LINE_NO = ARDETAIL.LINE_NO + 1000;

            ARGLINT.DISSECTION = ARDISSEC.CODE;

            // FUTURE_FLAG is set only for a future period; otherwise it keeps whatever the cleared
            // buffer holds.
            if (FUTURE_PERIOD)
                ARGLINT.FUTURE_FLAG = "T";
            if (ARGLINT.RECNUM.Equals(0))
                ARGLINT.EDIT_STATUS = 11;
            ARGLINT.Save();
        }


        /// <summary>
        /// Adds the line's net cost, signed by iSign, to the cost-of-sales dissection for the
        /// line's branch, and creates that dissection first if it cannot be found.
        /// </summary>
        private void updateCOSDissection()
        {
            string sCode = ARDETAIL.ITEM.TrimEnd();
            if (IsFreight(sCode)) return;
            if (IsOther(sCode)) return;


            // A non-misc line with a blank COS dissection takes SAMASTER.COST_DISS as its default,
            // unless the document was created in "W". The detail is saved so that later reads see
            // the code. If this test fails while the field is blank, the lookup below uses a blank
            // code.
            if (!IsMisc(sCode) && ARDETAIL.DISSECTION_COS.TrimEnd().Equals(string.Empty)
                && !ARTRANS.CREATED_IN.TrimEnd().Equals("W"))
            {
                ARDETAIL.DISSECTION_COS = SAMASTER.COST_DISS.TrimEnd();
                ARDETAIL.Save();
            }

            // COST OF SALES DISSECTIONS POSTING
            string sCOSDissection = ARDETAIL.DISSECTION_COS.TrimEnd();

            // When the dissection is missing, createDissection runs. The RECNUM test below then
            // decides whether the totals go through the record or through SQL.
            if (!FindArdissec(ARDETAIL.BRANCH, sCOSDissection))
            {
                createDissection(ARDETAIL.BRANCH, sCOSDissection);
            }

            // RECNUM 0 means the dissection record has not been saved yet, so the totals are added
            // in memory and saved. An existing row is updated through SQL with the same signed
            // amount. Example: a cost of 100, a rebate of 5 and an iSign of -1 add -95.
            if (ARDISSEC.RECNUM == 0)
            {
                // hasn't updated another line yet!
                if (FUTURE_PERIOD)
                    ARDISSEC.FUTURE_SALES = 
                        ARDISSEC.FUTURE_SALES +
                        ((dcRoundedCost2 - dcRebateAmount) * iSign );
                else
                {
                    // Current-period amounts go to both MTD and YTD, while future-period amounts
                    // go only to FUTURE_SALES.
                    ARDISSEC.MTD_SALES = ARDISSEC.MTD_SALES +
                        ((dcRoundedCost2 - dcRebateAmount) * iSign );
                    ARDISSEC.YTD_SALES = ARDISSEC.YTD_SALES +
                        ((dcRoundedCost2 - dcRebateAmount) * iSign );
                }
                ARDISSEC.Save();
            }
            else
            {
                updateArdissecSQL(ARDETAIL.BRANCH, sCOSDissection,
                            ((dcRoundedCost2 - dcRebateAmount) * iSign),
                            FUTURE_PERIOD);
            }
        }

        /// <summary>
        /// Adds the signed cost, rebate and sales value to the product group of the item. Freight,
        /// misc and other items are pooled under the fixed codes ****F, ****M and ****O instead of
        /// SAMASTER.PROD_GROUP. A missing row is built and saved through the record object, and an
        /// existing row gets one SQL UPDATE so that no read lock is held.
        /// </summary>
        private void updateProductGroup()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            string s_CODE = SAMASTER.PROD_GROUP.TrimEnd();
            string sItem = ARDETAIL.ITEM.TrimEnd();
            // Freight is tested first, then misc, then other, so an item that matches more than
            // one test takes the first code that matches.
            if (IsFreight(sItem)) s_CODE = "****F";
            else if (IsMisc(sItem)) s_CODE = "****M";
            else if (IsOther(sItem)) s_CODE = "****O";

            string sDescription = "";

            // Uses SQL to find the row, as the ADO interface leaves a lock on tables.
            // TABLE ROW NO LONGER NEEDS TO BE LOCKED SO NO NEED TO READ
            Columns SAPRDGRPRead =
                dataClass.FindARow("SELECT [DESCRIPTION] FROM SAPRDGRP WHERE [CODE] = @Param", s_CODE);

            // This block only fills the buffer. The totals are added and Save is called further
            // down under the same Count == 0 test. A code that is not one of the fixed codes gets
            // no description.
            if (SAPRDGRPRead.Count == 0)   // Not found, so create a new one!
            {
                SAPRDGRP.Clear();
                SAPRDGRP.Reread();
                SAPRDGRP.CODE = s_CODE;
                if (SAPRDGRP.CODE.TrimEnd().Equals("****M"))
                {
                    SAPRDGRP.DESCRIPTION = "MISCELLANEOUS ITEM";
                }
                else if (SAPRDGRP.CODE.TrimEnd().Equals("****O"))
                {
                    SAPRDGRP.DESCRIPTION = "OTHER CHARGES";
                }
                else if (SAPRDGRP.CODE.TrimEnd().Equals("****F"))
                {
                    SAPRDGRP.DESCRIPTION = "FREIGHT";
                }
                SAPRDGRP.EDIT_STATUS = 11;
            }

            // COST CALCULATED ACCORDING TO 1LOCALCOST$ 
            dcLocalAmount = this.DecimalEx.Round(ARDETAIL.COST); // dcLocalAmount may have been calculated prior in this run
            // Freight cost is divided by INVOICE_RATE to convert it to local currency, so a cost
            // of 200 at rate 2 becomes 100. All other items use ARDETAIL.COST as it stands.
            if (s_CODE == "****F")
            {
                dcLocalAmount = this.DecimalEx.Round(ARDETAIL.COST / ARTRANS.INVOICE_RATE);
            }
            // The rebate is taken off before the sign is applied. Example: a local cost of 100, a
            // rebate of 5 and an iSign of -1 give a COST of -95 and a REBATE_AMOUNT of -5.
            decimal COST = (dcLocalAmount - dcRebateAmount) * iSign;
            decimal REBATE_AMOUNT = dcRebateAmount * iSign;
            // Sales is (gross minus discount) divided by the rate and rounded, so 220 minus 20 at
            // rate 2 gives 100. This overwrites dcLocalAmount, so code after this point sees the
            // sales value and not the cost.
            dcLocalAmount = this.DecimalEx.Round((ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE);
            decimal SALES_LOCAL = dcLocalAmount * iSign;

            #region Section_No_1_Read
            if (SAPRDGRPRead.Count == 0)
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10000");
                // hasn't updated another line yet!
                SAPRDGRP.MTD_COST =
                    SAPRDGRP.MTD_COST +
                    (COST);
                SAPRDGRP.YTD_COST =
                    SAPRDGRP.YTD_COST +
                    (COST);
                SAPRDGRP.MTD_REBATE =
                    SAPRDGRP.MTD_REBATE +
                    (REBATE_AMOUNT);
                SAPRDGRP.YTD_REBATE =
                    SAPRDGRP.YTD_REBATE +
                    (REBATE_AMOUNT);
                SAPRDGRP.MTD_VALUE =
                    SAPRDGRP.MTD_VALUE +
                    (SALES_LOCAL);
                SAPRDGRP.YTD_VALUE =
                    SAPRDGRP.YTD_VALUE +
                    (SALES_LOCAL);
                SAPRDGRP.Save();
            }
            #endregion
            else
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.00");
                // An existing row with an empty description gets the fixed description for its
                // code in the same UPDATE. Any other row uses the statement that leaves
                // DESCRIPTION alone.
                if (SAPRDGRPRead.Column(0).AsString() == "")
                {
                    if (s_CODE == "****F") sDescription = "FREIGHT";
                    else if (s_CODE == "****O") sDescription = "OTHER CHARGES";
                    else if (s_CODE == "****M") sDescription = "MISCELLANEOUS ITEM";
                }
                DbCommand.CommandType = CommandType.Text;
                if (sDescription != "")
                {
                    // Each UPDATE text is built once in sSQLUpdate and cached in its field, and
                    // later calls reuse the cached text.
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

                    // The parameters are cleared on both branches, so each run carries only this
                    // call's values, with @Description added ahead of the shared ones.
                    DbCommand.Parameters.Clear();

                    DbCommand.Parameters.AddWithValue("@Description", sDescription);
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
                // The same values are bound twice because the MTD and YTD columns each use their
                // own named parameter.
                DbCommand.Parameters.AddWithValue("@Sales", SALES_LOCAL);
                DbCommand.Parameters.AddWithValue("@Cost", COST);
                DbCommand.Parameters.AddWithValue("@Rebate", REBATE_AMOUNT);
                DbCommand.Parameters.AddWithValue("@SalesY", SALES_LOCAL);
                DbCommand.Parameters.AddWithValue("@CostY", COST);
                DbCommand.Parameters.AddWithValue("@RebateY", REBATE_AMOUNT);
                DbCommand.Parameters.AddWithValue("@ProdGroup", s_CODE);

                // The update runs on the shared connection and transaction, so it commits or rolls
                // back together with that transaction's other work.
                DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;

                int iResult = DbCommand.ExecuteNonQuery();
                // Above debug level 2, the log records the command text, every parameter value
                // joined by "|", and the number of rows affected.
                if (dataClass.iDebugLevel > 2)
                {
                    string sParams = " - Params: ";
                    foreach (System.Data.SqlClient.SqlParameter Param in DbCommand.Parameters)
                    {
                        sParams = sParams + Param.Value?.ToString() + "|";
                    }
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateProductGroup - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 10001.01: " + DbCommand.CommandText + sParams + " Result: " + iResult.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateProductGroup - LogPoint: 59999");
        }

        /// <summary>
        /// Writes one stock movement row for a stock-coded detail line. Nothing is written for
        /// non-stock codes, documents created in "W", items of type N, or when bStockLineNoUpdate
        /// is set.
        /// </summary>
        private void updateStockTrans()
        {
            string sCode = ARDETAIL.ITEM.TrimEnd();

            if (!IsStockCode(sCode)) return;
            if (ARTRANS.CREATED_IN.TrimEnd().Equals("W")) return; // no need to post returns
            // Should not update Stock Transactions for Non-Stocked items.
            if (SAMASTER.TYPE.TrimEnd().Equals("N")) return;

            if (bStockLineNoUpdate) return;
            SATRANS.Clear();
            SATRANS.Reread();

            SATRANS.WAREHOUSE = ARDETAIL.WAREHOUSE;
            SATRANS.CODE = ARDETAIL.ITEM;
            SATRANS.DATE = ARTRANS.DATE_RAISED;
            SATRANS.QTY = ARDETAIL.QUANTITY;
            // Stores the unit cost, not the line cost, so a line cost of 50 over a quantity of 4
            // gives 12.5.
            SATRANS.COST = ARDETAIL.COST / ARDETAIL.QUANTITY;
            SATRANS.REFERENCE = ARDETAIL.TRAN_NO;
            SATRANS.LINE_NO = ARDETAIL.LINE_NO;
            // An invoice (SI) moves stock from status 1 to status 2, and a credit (SC) moves it
            // back from 2 to 1.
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
            }
            if (SATRANS.RECNUM.Equals(0))
                SATRANS.EDIT_STATUS = 11;
            SATRANS.Save();
        }
    }
}
