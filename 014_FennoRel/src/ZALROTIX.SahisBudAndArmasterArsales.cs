/*
 * Adds a detail line's signed amounts into running totals. The four SetSahisBud helpers and
 * SetSahisBudOpeningQty write to one of thirteen numbered slots on SAHISBUD, chosen by index.
 * createSamaster fills SAMASTER with defaults and saves it. updateArmasterArsalesFromDetail
 * computes four signed values from ARDETAIL, ARTRANS and the cost, rebate and freight fields, then
 * posts them to the debtor (ARMASTER) and the salesman (ARSALES). A record with RECNUM 0 is
 * changed in memory and saved; any other record gets a parameterized UPDATE through the shared
 * DbCommand on the sqlInterface connection and transaction. The sSQLUpdate buffer and the two
 * cached statement strings are shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;
using BridaRex;
using SYCLDMOD;

namespace FennoRel
{
   public partial class ZALROTIX 
   {
      /// <summary>
      /// Adds iSign times the amount to the SALES slot whose number equals index. For example,
      /// index 3 with iSign -1 and an amount of 50 lowers SALES03 by 50. An index outside 1 to 13
      /// matches no case, so nothing changes.
      /// </summary>
      private void SetSahisBudSales(int index, decimal IU_MT_HIST_SLS)
      {
         switch (index)
         {
            case 1: SAHISBUD.SALES01 = SAHISBUD.SALES01 + iSign * IU_MT_HIST_SLS; break;
            case 2: SAHISBUD.SALES02 = SAHISBUD.SALES02 + iSign * IU_MT_HIST_SLS; break;
            case 3: SAHISBUD.SALES03 = SAHISBUD.SALES03 + iSign * IU_MT_HIST_SLS; break;
            case 4: SAHISBUD.SALES04 = SAHISBUD.SALES04 + iSign * IU_MT_HIST_SLS; break;
            case 5: SAHISBUD.SALES05 = SAHISBUD.SALES05 + iSign * IU_MT_HIST_SLS; break;
            case 6: SAHISBUD.SALES06 = SAHISBUD.SALES06 + iSign * IU_MT_HIST_SLS; break;
            case 7: SAHISBUD.SALES07 = SAHISBUD.SALES07 + iSign * IU_MT_HIST_SLS; break;
            case 8: SAHISBUD.SALES08 = SAHISBUD.SALES08 + iSign * IU_MT_HIST_SLS; break;
            case 9: SAHISBUD.SALES09 = SAHISBUD.SALES09 + iSign * IU_MT_HIST_SLS; break;
            case 10: SAHISBUD.SALES10 = SAHISBUD.SALES10 + iSign * IU_MT_HIST_SLS; break;
            case 11: SAHISBUD.SALES11 = SAHISBUD.SALES11 + iSign * IU_MT_HIST_SLS; break;
            case 12: SAHISBUD.SALES12 = SAHISBUD.SALES12 + iSign * IU_MT_HIST_SLS; break;
            case 13: SAHISBUD.SALES13 = SAHISBUD.SALES13 + iSign * IU_MT_HIST_SLS; break;
         }
      }

      /// <summary>
      /// Reaches the rebate slots by column name instead of typed properties. An Ordinal of -1
      /// means the record has no such column, and the call then does nothing for that index. When
      /// the column exists, its current value goes through Convert.ToDecimal, has iSign times the
      /// amount added, and is written back at the same ordinal. An index outside 1 to 13 also does
      /// nothing.
      /// </summary>
      private void SetSahisBudRebate(int index, decimal IU_MT_HIST_RBT)
      {
         switch (index)
         {
            case 1: if (SAHISBUD.Ordinal("REBATE01") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE01")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE01")]) + iSign * IU_MT_HIST_RBT; break;
            case 2: if (SAHISBUD.Ordinal("REBATE02") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE02")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE02")]) + iSign * IU_MT_HIST_RBT; break;
            case 3: if (SAHISBUD.Ordinal("REBATE03") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE03")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE03")]) + iSign * IU_MT_HIST_RBT; break;
            case 4: if (SAHISBUD.Ordinal("REBATE04") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE04")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE04")]) + iSign * IU_MT_HIST_RBT; break;
            case 5: if (SAHISBUD.Ordinal("REBATE05") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE05")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE05")]) + iSign * IU_MT_HIST_RBT; break;
            case 6: if (SAHISBUD.Ordinal("REBATE06") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE06")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE06")]) + iSign * IU_MT_HIST_RBT; break;
            case 7: if (SAHISBUD.Ordinal("REBATE07") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE07")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE07")]) + iSign * IU_MT_HIST_RBT; break;
            case 8: if (SAHISBUD.Ordinal("REBATE08") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE08")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE08")]) + iSign * IU_MT_HIST_RBT; break;
            case 9: if (SAHISBUD.Ordinal("REBATE09") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE09")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE09")]) + iSign * IU_MT_HIST_RBT; break;
            case 10: if (SAHISBUD.Ordinal("REBATE10") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE10")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE10")]) + iSign * IU_MT_HIST_RBT; break;
            case 11: if (SAHISBUD.Ordinal("REBATE11") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE11")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE11")]) + iSign * IU_MT_HIST_RBT; break;
            case 12: if (SAHISBUD.Ordinal("REBATE12") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE12")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE12")]) + iSign * IU_MT_HIST_RBT; break;
            case 13: if (SAHISBUD.Ordinal("REBATE13") != -1) SAHISBUD[SAHISBUD.Ordinal("REBATE13")] = Convert.ToDecimal(SAHISBUD[SAHISBUD.Ordinal("REBATE13")]) + iSign * IU_MT_HIST_RBT; break;
         }
      }
      
      /// <summary>
      /// Works like the sales helper but accumulates into the COST slots. Every case applies iSign,
      /// so a negative sign subtracts; an index outside 1 to 13 is ignored.
      /// </summary>
      private void SetSahisBudCost(int index, decimal IU_MT_HIST_CST)
      {
         switch (index)
         {
            case 1: SAHISBUD.COST01 = SAHISBUD.COST01 + iSign * IU_MT_HIST_CST; break;
            case 2: SAHISBUD.COST02 = SAHISBUD.COST02 + iSign * IU_MT_HIST_CST; break;
            case 3: SAHISBUD.COST03 = SAHISBUD.COST03 + iSign * IU_MT_HIST_CST; break;
            case 4: SAHISBUD.COST04 = SAHISBUD.COST04 + iSign * IU_MT_HIST_CST; break;
            case 5: SAHISBUD.COST05 = SAHISBUD.COST05 + iSign * IU_MT_HIST_CST; break;
            case 6: SAHISBUD.COST06 = SAHISBUD.COST06 + iSign * IU_MT_HIST_CST; break;
            case 7: SAHISBUD.COST07 = SAHISBUD.COST07 + iSign * IU_MT_HIST_CST; break;
            case 8: SAHISBUD.COST08 = SAHISBUD.COST08 + iSign * IU_MT_HIST_CST; break;
            case 9: SAHISBUD.COST09 = SAHISBUD.COST09 + iSign * IU_MT_HIST_CST; break;
            case 10: SAHISBUD.COST10 = SAHISBUD.COST10 + iSign * IU_MT_HIST_CST; break;
            case 11: SAHISBUD.COST11 = SAHISBUD.COST11 + iSign * IU_MT_HIST_CST; break;
            case 12: SAHISBUD.COST12 = SAHISBUD.COST12 + iSign * IU_MT_HIST_CST; break;
            case 13: SAHISBUD.COST13 = SAHISBUD.COST13 + iSign * IU_MT_HIST_CST; break;
         }
      }

      /// <summary>
      /// Works like the sales helper but accumulates into the QUANTITY slots. For example, index 12
      /// with iSign 1 and an amount of 4 raises QUANTITY12 by 4.
      /// </summary>
      private void SetSahisBudQuanity(int index, decimal IU_MT_HIST_QTY)
      {
         switch (index)
         {
            case 1: SAHISBUD.QUANTITY01 = SAHISBUD.QUANTITY01 + iSign * IU_MT_HIST_QTY; break;
            case 2: SAHISBUD.QUANTITY02 = SAHISBUD.QUANTITY02 + iSign * IU_MT_HIST_QTY; break;
            case 3: SAHISBUD.QUANTITY03 = SAHISBUD.QUANTITY03 + iSign * IU_MT_HIST_QTY; break;
            case 4: SAHISBUD.QUANTITY04 = SAHISBUD.QUANTITY04 + iSign * IU_MT_HIST_QTY; break;
            case 5: SAHISBUD.QUANTITY05 = SAHISBUD.QUANTITY05 + iSign * IU_MT_HIST_QTY; break;
            case 6: SAHISBUD.QUANTITY06 = SAHISBUD.QUANTITY06 + iSign * IU_MT_HIST_QTY; break;
            case 7: SAHISBUD.QUANTITY07 = SAHISBUD.QUANTITY07 + iSign * IU_MT_HIST_QTY; break;
            case 8: SAHISBUD.QUANTITY08 = SAHISBUD.QUANTITY08 + iSign * IU_MT_HIST_QTY; break;
            case 9: SAHISBUD.QUANTITY09 = SAHISBUD.QUANTITY09 + iSign * IU_MT_HIST_QTY; break;
            case 10: SAHISBUD.QUANTITY10 = SAHISBUD.QUANTITY10 + iSign * IU_MT_HIST_QTY; break;
            case 11: SAHISBUD.QUANTITY11 = SAHISBUD.QUANTITY11 + iSign * IU_MT_HIST_QTY; break;
            case 12: SAHISBUD.QUANTITY12 = SAHISBUD.QUANTITY12 + iSign * IU_MT_HIST_QTY; break;
            case 13: SAHISBUD.QUANTITY13 = SAHISBUD.QUANTITY13 + iSign * IU_MT_HIST_QTY; break;
         }
      }

      /// <summary>
      /// Overwrites one OPENING_QTY slot with SAMASTER.OPENING_STOCK instead of adding to it, and
      /// iSign is not applied. Calling it twice for the same index leaves the same value. An index
      /// outside 1 to 13 changes nothing.
      /// </summary>
      private void SetSahisBudOpeningQty(int index)
      {
         switch (index)
         {
            case 1: SAHISBUD.OPENING_QTY1 = SAMASTER.OPENING_STOCK; break;
            case 2: SAHISBUD.OPENING_QTY2 = SAMASTER.OPENING_STOCK; break;
            case 3: SAHISBUD.OPENING_QTY3 = SAMASTER.OPENING_STOCK; break;
            case 4: SAHISBUD.OPENING_QTY4 = SAMASTER.OPENING_STOCK; break;
            case 5: SAHISBUD.OPENING_QTY5 = SAMASTER.OPENING_STOCK; break;
            case 6: SAHISBUD.OPENING_QTY6 = SAMASTER.OPENING_STOCK; break;
            case 7: SAHISBUD.OPENING_QTY7 = SAMASTER.OPENING_STOCK; break;
            case 8: SAHISBUD.OPENING_QTY8 = SAMASTER.OPENING_STOCK; break;
            case 9: SAHISBUD.OPENING_QTY9 = SAMASTER.OPENING_STOCK; break;
            case 10: SAHISBUD.OPENING_QTY10 = SAMASTER.OPENING_STOCK; break;
            case 11: SAHISBUD.OPENING_QTY11 = SAMASTER.OPENING_STOCK; break;
            case 12: SAHISBUD.OPENING_QTY12 = SAMASTER.OPENING_STOCK; break;
            case 13: SAHISBUD.OPENING_QTY13 = SAMASTER.OPENING_STOCK; break;
         }
      }

      /// <summary>
      /// Defaults must be set before Save, because Save writes whatever SAMASTER holds at that
      /// moment.
      /// </summary>
      private void createSamaster()
      {
         SetSamasterDefaults();
         SAMASTER.Save();
      }

      /// <summary>
      /// Posts one ARDETAIL line to the debtor totals, the transaction running totals and the
      /// salesman totals, in that order. When bUpdateSalesMaster is false, it returns before any of
      /// these, so the dcTranSales totals are not updated either.
      /// </summary>
      private void updateArmasterArsalesFromDetail()
      {
         if (!bUpdateSalesMaster) return;
         // Records the transaction and line number being posted, so later log points can be
         // matched to this line.
         dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - TRAN: " +
                                           ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
         string strParams = String.Empty;
         int result = 0;

         //UPDATE DEBTOR COSTS AND SALES IN ARMASTER
         if (ARMASTER.CODE != ARDETAIL.DEBTOR ||
            ARMASTER.RECNUM == 0)
         {
            // The lookup runs only when the loaded ARMASTER belongs to a different debtor or has
            // RECNUM 0; otherwise the record already in memory is used. A debtor that cannot be
            // found is created with the transaction's branch. If RECNUM is still 0 afterwards, the
            // in-memory branch below applies.
            if (!FindArmaster(ARDETAIL.DEBTOR))
            {
               createArmaster(ARDETAIL.DEBTOR, ARTRANS.BRANCH);
            }
         }

         // The four values are computed once and used as the UPDATE parameters. Sales and cost are
         // not multiplied by INVOICE_RATE, while rebate and freight factor are. Example: GROSS
         // 100, DISCOUNT 10 and iSign -1 give sales -90. Rounded cost 60, rebate 5 and freight 2
         // give cost -57. With INVOICE_RATE 1.5, the rebate value is -7.5 and the factor value is
         // -3.
         decimal dcSalesValue = (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) * iSign;
         decimal dcCostValue = (dcRoundedCost - dcRebateAmount + dcFreightFactor) * iSign;
         decimal dcRebateValue = dcRebateAmount * ARTRANS.INVOICE_RATE * iSign;
         decimal dcFactorValue = dcFreightFactor * ARTRANS.INVOICE_RATE * iSign;

         //FUTURE sales
         if (ARMASTER.RECNUM == 0)
         {
            // The in-memory path repeats the same expressions as the four values above.
            // FUTURE_PERIOD sends the amounts only to the future columns; otherwise each amount is
            // added to both the MTD and the YTD column.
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

            // Save writes the accumulated record, because this path doesn't use the UPDATE
            // statement.
            ARMASTER.Save();

         }
         else
         {
            // The statement text is built once and reused while its FUTURE or MTD/YTD columns
            // still match FUTURE_PERIOD, so the text agrees with the parameters added below.
            if (SQLUpdateARMASTERCostsSales == "" || SQLUpdateARMASTERCostsSales.Contains("FUTURE") != FUTURE_PERIOD)
            {
               // Setting Length to 0 empties the shared buffer, so text left by an earlier
               // statement does not prefix this one.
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
                  // The YTD columns get their own parameter names carrying the same values as the
                  // MTD ones, so each placeholder in the text has a matching parameter.
                  sSQLUpdate.Append("[SALES_YTD] = [SALES_YTD] + @SalesY, [COST_YTD] = [COST_YTD] + @CostY, ");
                  sSQLUpdate.Append("[REBATE_YTD] = [REBATE_YTD] + @RebateY, [FACTOR_YTD] = [FACTOR_YTD] + @FactorY ");
               }
               // The filter is by CODE alone, so every row with the debtor's code receives the
               // amounts.
               sSQLUpdate.Append("WHERE [CODE] = @Debtor");
               SQLUpdateARMASTERCostsSales = sSQLUpdate.ToString();
            }

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = SQLUpdateARMASTERCostsSales;
            // DbCommand is shared between statements, so the previous parameters must be cleared.
            // The future form of the text uses only the four base value parameters and @Debtor,
            // which is why the YTD parameters are added only when FUTURE_PERIOD is false.
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Sales", dcSalesValue);
            DbCommand.Parameters.AddWithValue("@Cost", dcCostValue);
            DbCommand.Parameters.AddWithValue("@Rebate", dcRebateValue);
            DbCommand.Parameters.AddWithValue("@Factor", dcFactorValue);
            if (!FUTURE_PERIOD)
            {
               DbCommand.Parameters.AddWithValue("@SalesY", dcSalesValue);
               DbCommand.Parameters.AddWithValue("@CostY", dcCostValue);
               DbCommand.Parameters.AddWithValue("@RebateY", dcRebateValue);
               DbCommand.Parameters.AddWithValue("@FactorY", dcFactorValue);
            }
            DbCommand.Parameters.AddWithValue("@Debtor", ARDETAIL.DEBTOR);
            // Using the sqlInterface connection and its open transaction makes this update part of
            // that transaction.
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;
            DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            result = DbCommand.ExecuteNonQuery();
            // Above debug level 2, each parameter value is appended after the command text,
            // separated by "|". A null value contributes an empty entry.
            if (dataClass.iDebugLevel > 2)
            {
               strParams = " - Params: ";
               foreach (SqlParameter param in DbCommand.Parameters)
               {
                  strParams = strParams + param.Value?.ToString() + "|";
               }
               dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10000: " +
                                              DbCommand.CommandText + strParams + " Result: " + result.ToString());
            }
         }

         //UPDATE REBATE COST SALES
         dcTranSalesRebate = dcTranSalesRebate + dcRebateAmount;
         // The transaction running totals are not multiplied by iSign or INVOICE_RATE, unlike the
         // master values. Example: GROSS 100 and DISCOUNT 10 add 90 to dcTranSalesSales whether
         // iSign is 1 or -1.
         dcTranSalesCost = dcTranSalesCost + dcRoundedCost - dcRebateAmount + dcFreightFactor;
         dcTranSalesSales = dcTranSalesSales + ARDETAIL.GROSS - ARDETAIL.DISCOUNT;

         //UPDATE SALESMAN SALES IN ARSALES
         if (ARSALES.CODE != ARTRANS.SALESMAN ||
            ARSALES.RECNUM == 0)
         {
            if (!FindArsales(ARTRANS.SALESMAN))//read/prime arsales
            {
               SetArsalesDefaults();//get defaults for blank arsales
               //arsales not saved because user can still backout of the transaction 
            }
         }

         //FUTURE sales
         bool bFuture = FUTURE_PERIOD;
         // bFuture starts as FUTURE_PERIOD and can only be turned off here. When calendar periods
         // are in use and ARSALES has a YEAR_PERIOD column, the line counts as future only if that
         // value differs from YEAR_RAISED*100+PERIOD_RAISED. Example: YEAR_RAISED 7 and
         // PERIOD_RAISED 11 give 711, so a record holding 711 makes bFuture false.
         if (bFuture)
         {
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
               if (ARSALES.Ordinal("YEAR_PERIOD") != -1)
                  bFuture = Convert.ToDecimal(ARSALES[ARSALES.Ordinal("YEAR_PERIOD")]) !=
                            (ARTRANS.YEAR_RAISED * 100) + ARTRANS.PERIOD_RAISED;
            }
         }

         // This in-memory path chooses columns by bFuture, not by FUTURE_PERIOD, and saves the
         // whole record afterwards.
         if (ARSALES.RECNUM == 0)
         {
            if (bFuture)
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
            // With calendar periods, the statements are rebuilt on every call rather than cached,
            // because the period filter depends on bFuture.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
               result = 0;
               // The future columns are updated only on rows whose stored YEAR_PERIOD is not the
               // transaction's period. The affected-row count in result decides whether the
               // MTD/YTD update below runs.
               if (bFuture)
               {
                  sSQLUpdate.Length = 0;
                  sSQLUpdate.Append("UPDATE ARSALES SET ");
                  sSQLUpdate.Append("[FUTURE_SALES] = [FUTURE_SALES] + @Sales, [FUTURE_COST] = [FUTURE_COST] + @Cost, ");
                  sSQLUpdate.Append("[FUTURE_REBATE] = [FUTURE_REBATE] + @Rebate, [FUTURE_FACTOR] = [FUTURE_FACTOR] + @Factor ");
                  sSQLUpdate.Append("WHERE [CODE] = @Salesman ");
                  sSQLUpdate.Append("AND NOT([YEAR_PERIOD] = @TranPeriod)");
                  DbCommand.CommandType = CommandType.Text;
                  DbCommand.CommandText = sSQLUpdate.ToString();
                  DbCommand.Parameters.Clear();
                  DbCommand.Parameters.AddWithValue("@Sales", dcSalesValue);
                  DbCommand.Parameters.AddWithValue("@Cost", dcCostValue);
                  DbCommand.Parameters.AddWithValue("@Rebate", dcRebateValue);
                  DbCommand.Parameters.AddWithValue("@Factor", dcFactorValue);
                  DbCommand.Parameters.AddWithValue("@Salesman", ARTRANS.SALESMAN);
                  // The period key is passed as an int, so it compares with YEAR_PERIOD as a whole
                  // number, for example 711.
                  DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                  DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                  DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                  result = DbCommand.ExecuteNonQuery();
                  if (dataClass.iDebugLevel > 2)
                  {
                     strParams = " - Params: ";
                     foreach (SqlParameter param in DbCommand.Parameters)
                     {
                        strParams = strParams + param.Value?.ToString() + "|";
                     }
                     dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10002: " +
                                                    DbCommand.CommandText + strParams + " Result: " + result.ToString());
                  }
               }
               // The condition reduces to !bFuture || result == 0. A future line that updated no
               // rows falls through to MTD/YTD. Example: stored YEAR_PERIOD 710 and transaction
               // period 711 match the future update, so result is 1 and this block is skipped.
               if (!bFuture || (bFuture && result == 0))
               {
                  sSQLUpdate.Length = 0;
                  sSQLUpdate.Append("UPDATE ARSALES SET ");
                  sSQLUpdate.Append("[MTD_SALES] = [MTD_SALES] + @Sales, [MTD_COST] = [MTD_COST] + @Cost, ");
                  sSQLUpdate.Append("[MTD_REBATE] = [MTD_REBATE] + @Rebate, [MTD_FACTOR] = [MTD_FACTOR] + @Factor, ");
                  sSQLUpdate.Append("[YTD_SALES] = [YTD_SALES] + @SalesY, [YTD_COST] = [YTD_COST] + @CostY, ");
                  sSQLUpdate.Append("[YTD_REBATE] = [YTD_REBATE] + @RebateY, [YTD_FACTOR] = [YTD_FACTOR] + @FactorY ");
                  sSQLUpdate.Append("WHERE [CODE] = @Salesman ");
                  // When the line was judged future but no future row matched, the MTD/YTD update
                  // is limited to rows already in the transaction's period. When bFuture is false,
                  // every row with the salesman's code is updated.
                  if (bFuture)
                     sSQLUpdate.Append("AND [YEAR_PERIOD] = @TranPeriod");
                  DbCommand.CommandType = CommandType.Text;
                  DbCommand.CommandText = sSQLUpdate.ToString();
                  DbCommand.Parameters.Clear();
                  DbCommand.Parameters.AddWithValue("@Sales", dcSalesValue);
                  DbCommand.Parameters.AddWithValue("@Cost", dcCostValue);
                  DbCommand.Parameters.AddWithValue("@Rebate", dcRebateValue);
                  DbCommand.Parameters.AddWithValue("@Factor", dcFactorValue);
                  DbCommand.Parameters.AddWithValue("@SalesY", dcSalesValue);
                  DbCommand.Parameters.AddWithValue("@CostY", dcCostValue);
                  DbCommand.Parameters.AddWithValue("@RebateY", dcRebateValue);
                  DbCommand.Parameters.AddWithValue("@FactorY", dcFactorValue);
                  DbCommand.Parameters.AddWithValue("@Salesman", ARTRANS.SALESMAN);
                  // @TranPeriod is added only when the text refers to it, so the parameter list
                  // matches the placeholders in each form.
                  if (bFuture)
                     DbCommand.Parameters.AddWithValue("@TranPeriod", (int)(ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                  DbCommand.Connection = dataClass.sqlInterface.dbConnection;
                  DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
                  result = DbCommand.ExecuteNonQuery();
                  if (dataClass.iDebugLevel > 2)
                  {
                     strParams = " - Params: ";
                     foreach (SqlParameter param in DbCommand.Parameters)
                     {
                        strParams = strParams + param.Value?.ToString() + "|";
                     }
                     dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10003: " +
                                                    DbCommand.CommandText + strParams + " Result: " + result.ToString());
                  }
               }
            }
            else
            {
               // Built once and cached like the ARMASTER statement, and built again when
               // FUTURE_PERIOD changes.
               if (SQLUpdateARSALESCostsSales == "" || SQLUpdateARSALESCostsSales.Contains("FUTURE") != FUTURE_PERIOD)
               {
                  // Here bFuture always equals FUTURE_PERIOD, because it can only change when
                  // calendar periods are in use. The cached text is therefore keyed on
                  // FUTURE_PERIOD just like the ARMASTER statement.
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
                  // Filters by CODE alone, with no YEAR_PERIOD condition, so every row for the
                  // salesman receives the amounts.
                  sSQLUpdate.Append("WHERE [CODE] = @Salesman");
                  SQLUpdateARSALESCostsSales = sSQLUpdate.ToString();
               }
               DbCommand.CommandType = CommandType.Text;
               DbCommand.CommandText = SQLUpdateARSALESCostsSales;
               DbCommand.Parameters.Clear();
               DbCommand.Parameters.AddWithValue("@Sales", dcSalesValue);
               DbCommand.Parameters.AddWithValue("@Cost", dcCostValue);
               DbCommand.Parameters.AddWithValue("@Rebate", dcRebateValue);
               DbCommand.Parameters.AddWithValue("@Factor", dcFactorValue);
               // The YTD parameters are added only for the MTD/YTD form of the cached text; the
               // future form refers to just the four base values and @Salesman.
               if (!FUTURE_PERIOD)
               {
                  DbCommand.Parameters.AddWithValue("@SalesY", dcSalesValue);
                  DbCommand.Parameters.AddWithValue("@CostY", dcCostValue);
                  DbCommand.Parameters.AddWithValue("@RebateY", dcRebateValue);
                  DbCommand.Parameters.AddWithValue("@FactorY", dcFactorValue);
               }
               DbCommand.Parameters.AddWithValue("@Salesman", ARTRANS.SALESMAN);
               // The connection and transaction are assigned again for each statement, so this
               // update also runs inside the open transaction.
               DbCommand.Connection = dataClass.sqlInterface.dbConnection;
               DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
               result = DbCommand.ExecuteNonQuery();
               // Log point 10001 marks this non-calendar ARSALES update, separate from 10002 and
               // 10003 used by the calendar path.
               if (dataClass.iDebugLevel > 2)
               {
                  strParams = " - Params: ";
                  foreach (SqlParameter param in DbCommand.Parameters)
                  {
                     strParams = strParams + param.Value?.ToString() + "|";
                  }
                  dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateArmasterArsalesFromDetail - LogPoint: 10001: " +
                                                 DbCommand.CommandText + strParams + " Result: " + result.ToString());
               }
            }
         }
      }
   }
}
