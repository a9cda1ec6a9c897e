/*
 * Copies the extended detail records of the current invoice line into history records, flags the
 * originals, writes the line's history detail record and adds the line into a weekly sales
 * summary. All the methods work on shared record buffers (ARDETAIL, ARTRANS, SAMASTER, ARHISDET,
 * SAEXTDET, SMWKSHIS) and on fields such as iSign, dcRebateAmount, dcFreightFactor, dcLocLineSales
 * and dcLocLineCost. Those must already be set for the current line before any method here is
 * called. iSign is applied to quantities and amounts so that one code path can post both positive
 * and negative lines.
 */
namespace MidaLix
{
	using System;
	using System.Data.SqlClient;

    public partial class ZALROTIX
    {
        private void copySAEXTDETRecsWithUpdate()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecsWithUpdate - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() 
                + " LINE: " + ARDETAIL.LINE_NO + " - LogPoint: 50000");

            // A costing unit of zero is treated as 1 so that the division below cannot fail. For
            // example, a STANDARD_COST of 50 with a COSTING_UNIT of 10 gives a cost of 5 per stock
            // unit.
            decimal dcCosting = (SAMASTER.COSTING_UNIT == 0 ? 1 : SAMASTER.COSTING_UNIT);
            // The system setting chooses standard cost when SO_COST is "S" and average cost for
            // any other value.
            decimal dcUnitCost = (SYSCONT.SO_COST == "S" ? SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST);
            decimal dcUnitStockCost = dcUnitCost / dcCosting;

            decimal dcLineNo = 0;
            string sType = string.Empty;
            int iRecno = 0;

            // The key buffer is cleared and filled with the line's invoice key. The GE search then
            // lands on the first record of this line, and the breaks below end the loop once the
            // type, transaction or line changes.
            SAEXTDET.Clear();
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
            SAEXTDET.Find(ref FOUND, GE, 3);	// Search (TRAN_TYPE + TRAN_NO + LINE_NO + SUB_LINE,>=)
            while (FOUND)
            {
                if (SAEXTDET.TRAN_TYPE != "I")
                    break;
                if (SAEXTDET.TRAN_NO != ARDETAIL.TRAN_NO)
                    break;
                if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO)
                    break;
                // Records of TYPE "V" are neither copied nor altered. The loop just steps past
                // them.
                if (SAEXTDET.TYPE != "V")
                {
                    // original allocated and batches from CA SAEXTDET
                    iRecno = SAEXTDET.RECNUM;
                    // The sub-line and type are saved along with RECNUM because the buffer is
                    // about to be turned into the history copy, and these values are needed to
                    // rebuild the invoice key afterwards.
                    dcLineNo = SAEXTDET.SUB_LINE;
                    sType = SAEXTDET.TYPE;

                    // Create a history copy
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TRAN_TYPE = "H";
                    // The copy is marked "B" when the stock item's TYPE is "N" and "R" otherwise.
                    if (SAMASTER.TYPE == "N")
                        SAEXTDET.DUPLICATED = "B";
                    else
                        SAEXTDET.DUPLICATED = "R";

                    // Only TYPE "D" records have their cost worked out again. Every other copied
                    // type keeps the COST it had on the invoice record.
                    if (SAEXTDET.TYPE == "D")
                    {
                        if (SAEXTDET.BATCH.Trim() != "")
                        {
                            // Find cost of original batch
                            SABATCH.Clear();
                            SABATCH.WAREHOUSE = SAEXTDET.WAREHOUSE;
                            SABATCH.STOCK_CODE = SAEXTDET.STOCK_CODE;
                            SABATCH.BATCH = SAEXTDET.BATCH;
                            // This lookup overwrites FOUND, but the loop does not test it until
                            // the GT search at the end of the pass has set it again.
                            SABATCH.Find(ref FOUND, EQ, 1);   // SEARCH (WAREHOUSE + STOCK_CODE + BATCH,>=)

                            // The batch cost is scaled to stock units before it is multiplied. For
                            // example, a quantity of 4 with a batch cost of 20 and a costing unit
                            // of 10 gives a cost of 8.
                            SAEXTDET.COST = SAEXTDET.QUANTITY * (SABATCH.COST / dcCosting);	// Already in stock UOM
                        }
                        else
                        {
                            // Determine unit cost based on system costing type
                            SAEXTDET.COST = SAEXTDET.QUANTITY * dcUnitStockCost;			// Already in stock UOM
                        }
                    }

                    SAEXTDET.Save();

                    // Reset to CA SAEXTDET
                    SAEXTDET.RECNUM = iRecno;
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                    SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = dcLineNo;
                    SAEXTDET.TYPE = sType;
                }
                SAEXTDET.Find(ref FOUND, GT, 3);	// Search (TRAN_TYPE + TRAN_NO + LINE_NO + SUB_LINE,>)
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecsWithUpdate - LogPoint: 59999");
        }

        private void updateSAEXTDETRecs()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecs - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() 
                + " LINE: " + ARDETAIL.LINE_NO + " - LogPoint: 50000");

            // sSQLUpdate is a shared builder, so it is emptied before the statement is built.
            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SAEXTDET ");
            sSQLUpdate.Append("SET [DUPLICATED] = 'Y' ");
            sSQLUpdate.Append("WHERE [TRAN_TYPE] = 'I' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2 AND ");
            // Both "V" and "D" records are left unflagged here, unlike in updateSAEXTDETRecsAll.
            sSQLUpdate.Append("[TYPE] <> 'V' AND [TYPE] <> 'D'");
            // The transaction and line numbers are passed as arguments matching @Param1 and
            // @Param2 in that order, so they are not pasted into the SQL text.
            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecs - LogPoint: 59999");
        }

        private void updateSAEXTDETRecsAll()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecsAll - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() 
                + " LINE: " + ARDETAIL.LINE_NO + " - LogPoint: 50000");

            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SAEXTDET ");
            sSQLUpdate.Append("SET [DUPLICATED] = 'Y' ");
            sSQLUpdate.Append("WHERE [TRAN_TYPE] = 'I' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2 AND ");
            // Every record of the line except "V" is flagged, including the "D" records that
            // updateSAEXTDETRecs leaves alone.
            sSQLUpdate.Append("[TYPE] <> 'V'");
            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecsAll - LogPoint: 59999");
        }

        /// <summary>
        /// Tracks whether all history lines processed so far share one order number. sIncupdatOrder
        /// starts empty, takes the first order number seen, and becomes "MULTI" on the first one
        /// that differs. For example, orders A, A, B give "A", "A" and then "MULTI".
        /// </summary>
        private void updateOrderNumber()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 50000");

            // Once the value is "MULTI" it never changes again, so later lines are not compared.
            if (sIncupdatOrder.Trim().Equals("MULTI"))
            {
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 59000");
                return;
            }

            // The value is read from ARHISDET.ORDER_NO, so the result depends on what that buffer
            // holds when this method is called.
            if (sIncupdatOrder.Trim().Equals(string.Empty))
                sIncupdatOrder = ARHISDET.ORDER_NO;
            else if (!sIncupdatOrder.Trim().Equals(ARHISDET.ORDER_NO.Trim()))
                sIncupdatOrder = "MULTI";

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 59001");
        }

        private void updateHistoryDetail()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateHistoryDetail - LogPoint: 50000");

            // Builds a fresh history detail record keyed by the current line's transaction and
            // line number, and copies the line's fields across. Quantities and money amounts are
            // multiplied by iSign. Prices, percentages and codes are copied without a sign.
            ARHISDET.Clear();
            ARHISDET.TRAN_NO = ARDETAIL.TRAN_NO;
            ARHISDET.LINE_NO = ARDETAIL.LINE_NO;

            ARHISDET.L_TYPE = ARDETAIL.L_TYPE;
            ARHISDET.L_SRL = ARDETAIL.L_SRL;
            ARHISDET.L_PRINT = ARDETAIL.L_PRINT;
            ARHISDET.BRANCH = ARDETAIL.BRANCH;
            ARHISDET.SALES_BRANCH = ARDETAIL.BRANCH;
            ARHISDET.DEBTOR = ARDETAIL.DEBTOR;
            ARHISDET.DESCRIPTION = ARDETAIL.DESCRIPTION;
            ARHISDET.QUANTITY = ARDETAIL.QUANTITY * iSign;
            ARHISDET.DECIMAL_PLACES = ARDETAIL.DECIMAL_PLACES;
            ARHISDET.WEIGHT = ARDETAIL.WEIGHT * iSign;
            ARHISDET.VOLUME = ARDETAIL.VOLUME * iSign;
            ARHISDET.PRICE_CODE = ARDETAIL.PRICE_CODE;
            ARHISDET.PRICE = ARDETAIL.PRICE;
            ARHISDET.DISC_PERCENT = ARDETAIL.DISC_PERCENT;
            ARHISDET.BULK_DISC_PERC = ARDETAIL.BULK_DISC_PERC;
            ARHISDET.TAX = ARDETAIL.TAX * iSign;
            ARHISDET.DISCOUNT = ARDETAIL.DISCOUNT * iSign;
            ARHISDET.EXTENSION = ARDETAIL.EXTENSION * iSign;
            ARHISDET.WAREHOUSE = ARDETAIL.WAREHOUSE;
            ARHISDET.STOCK_CODE = ARDETAIL.ITEM;

            // Freight, miscellaneous and other items get fixed placeholder product groups, and
            // comment lines get an empty group. If none of these tests matches, the group keeps
            // whatever value Clear left.
            if (IsFreight(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****F";
            else if (IsMisc(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****M";
            else if (IsOther(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****O";
            else if (IsComment(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = string.Empty;

            // For stock items the group, class and brand come from SAMASTER, replacing anything
            // set above. SAMASTER must therefore already hold this item.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                ARHISDET.PRODUCT_GROUP = SAMASTER.PROD_GROUP;
                ARHISDET.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                ARHISDET.BRAND = SAMASTER.BRAND;
            }

            ARHISDET.ORDER_NO = ARDETAIL.ORDER_NO;
            ARHISDET.BO_QTY = ARDETAIL.BO_QTY * iSign;

            // Non-stock lines always get a pricing unit of 1, whatever ARDETAIL holds.
            if (!IsStockCode(ARDETAIL.ITEM))
                ARHISDET.PRICING_UNIT = 1;
            else
                ARHISDET.PRICING_UNIT = ARDETAIL.PRICING_UNIT;

            ARHISDET.DISSECTION = ARDETAIL.DISSECTION;
            ARHISDET.DISSECTION_COS = ARDETAIL.DISSECTION_COS;
            ARHISDET.SUPP_SA_EXTRA = ARDETAIL.SUPP_SA_EXTRA;
            // Cost is taken net of the rebate plus the freight factor, then signed. For example, a
            // cost of 100 with a rebate of 10, a freight factor of 5 and iSign of -1 gives -95.
            // For non-freight lines this is later converted by the invoice rate.
            ARHISDET.COST = (ARDETAIL.COST - dcRebateAmount + dcFreightFactor) * iSign;

            // The rebate is multiplied by the invoice rate, in the same direction as cost below.
            ARHISDET.REBATE_AMOUNT = DecimalEx.Round(dcRebateAmount * ARTRANS.INVOICE_RATE, 4) * iSign;
            ARHISDET.FREIGHT_FACTOR = dcFreightFactor * iSign;

            ARHISDET.CUST_VOLUME = ARDETAIL.CUST_VOLUME;
            ARHISDET.CUST_ORD_QTY = ARDETAIL.CUST_ORD_QTY * iSign;
            ARHISDET.CUST_SHIP_QTY = ARDETAIL.CUST_SHIP_QTY * iSign;
            ARHISDET.CUST_PRICE = ARDETAIL.CUST_PRICE;
            ARHISDET.CUST_DEC_PLACES = ARDETAIL.CUST_DEC_PLACES;

            // Freight lines keep their cost unconverted, while all other lines are multiplied by
            // INVOICE_RATE and rounded to 4 places.
            if (!IsFreight(ARHISDET.STOCK_CODE))
                ARHISDET.COST = DecimalEx.Round(ARHISDET.COST * ARTRANS.INVOICE_RATE, 4);

            // The transaction's cost head is the default, and a non-empty cost head on the line
            // overrides it.
            ARHISDET.COST_HEAD = ARTRANS.COST_HEAD;
            if (!ARDETAIL.COST_HEAD.Equals(string.Empty))
                ARHISDET.COST_HEAD = ARDETAIL.COST_HEAD;

            ARHISDET.MD_COMMISSION = ARDETAIL.MD_COMMISSION;
            ARHISDET.DATE_RAISED = ARTRANS.DATE_RAISED;
            ARHISDET.DELIVERY_DATE = ARDETAIL.DELIVERY_DATE;
            ARHISDET.PRICE_OVERRIDE = ARDETAIL.PRICE_OVERRIDE;

            ARHISDET.ORIG_COST = DecimalEx.Round(ARDETAIL.ORIG_COST * ARTRANS.INVOICE_RATE, 4);

            ARHISDET.ORD_QTY = ARDETAIL.ORD_QTY * iSign;
            ARHISDET.CHARGE_TYPE = ARDETAIL.CHARGE_TYPE;

            ARHISDET.REASON_CODE = ARDETAIL.REASON_CODE;
            ARHISDET.REASON_SUBCODE = ARDETAIL.REASON_SUBCODE;
            ARHISDET.CHARGE_TYPE = ARDETAIL.CHARGE_TYPE;
            ARHISDET.PRICE_TYPE = ARDETAIL.USED_PRICE;
            ARHISDET.PROMO_PRICE = ARDETAIL.PROMO_PRICE;
            // Ordinal returns -1 when ARHISDET has no such column, so optional columns are copied
            // only where the history table defines them. ARDETAIL is assumed to have the column
            // whenever ARHISDET does.
            if (!ARHISDET.Ordinal("ORIGINAL_LINE").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("ORIGINAL_LINE")] = ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_LINE")];
            if (!ARHISDET.Ordinal("ORIGINAL_QTY").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("ORIGINAL_QTY")] = ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")];
            ARHISDET.SPARE_NUM_1 = ARDETAIL.SPARE_NUM_1;
            ARHISDET.SPARE_NUM_2 = ARDETAIL.SPARE_NUM_2;
            ARHISDET.SPARE_NUM_3 = ARDETAIL.SPARE_NUM_3;
            ARHISDET.SPARE_NUM_4 = ARDETAIL.SPARE_NUM_4;
            ARHISDET.SPARE_NUM_5 = ARDETAIL.SPARE_NUM_5;
            ARHISDET.SPARE_NUM_6 = ARDETAIL.SPARE_NUM_6;
            ARHISDET.SPARE_DATE_1 = ARDETAIL.SPARE_DATE_1;
            ARHISDET.SPARE_STR = ARDETAIL.SPARE_STR;
            if (!ARHISDET.Ordinal("JOB_LINE").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("JOB_LINE")] = ARDETAIL[ARDETAIL.Ordinal("JOB_LINE")];

            // GROSS goes through ToString and Convert.ToDecimal so that it can be signed, because
            // the indexer gives back an untyped value.
            if (!ARHISDET.Ordinal("GROSS").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("GROSS")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("GROSS")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("TRADE_DISC_RATE").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("TRADE_DISC_RATE")] = ARDETAIL[ARDETAIL.Ordinal("TRADE_DISC_RATE")];
            if (!ARHISDET.Ordinal("TRADE_DISC_AMT").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("TRADE_DISC_AMT")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("TRADE_DISC_AMT")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("NR_VOID").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("NR_VOID")] = ARDETAIL[ARDETAIL.Ordinal("NR_VOID")];
            if (!ARHISDET.Ordinal("NR_DLYSUM_RN").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("NR_DLYSUM_RN")] = ARDETAIL[ARDETAIL.Ordinal("NR_DLYSUM_RN")];
            if (!ARHISDET.Ordinal("NR_TRADE_DISC").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("NR_TRADE_DISC")] = ARDETAIL[ARDETAIL.Ordinal("NR_TRADE_DISC")];
            if (!ARHISDET.Ordinal("NR_VOIDED_CODE").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("NR_VOIDED_CODE")] = ARDETAIL[ARDETAIL.Ordinal("NR_VOIDED_CODE")];
            if (!ARHISDET.Ordinal("NR_VOIDED_QTY").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("NR_VOIDED_QTY")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("NR_VOIDED_QTY")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("UPDATE_SA_QTY").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("UPDATE_SA_QTY")] = ARDETAIL[ARDETAIL.Ordinal("UPDATE_SA_QTY")];
            if (!ARHISDET.Ordinal("CONTRACT_PRICE").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("CONTRACT_PRICE")] = ARDETAIL[ARDETAIL.Ordinal("CONTRACT_PRICE")];
            if (!ARHISDET.Ordinal("ALT_QTY_ENTERED").Equals(-1))
                ARHISDET[ARHISDET.Ordinal("ALT_QTY_ENTERED")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("ALT_QTY_ENTERED")].ToString()) * iSign;

            ARHISDET.EDIT_STATUS = 11;

            ARHISDET.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateHistoryDetail - LogPoint: 59999");
        }

        /// <summary>
        /// Works out the week-ending date for a transaction date from the DOW$SALES$ENDS system
        /// variable, a single digit from 1 (Monday) to 7 (Sunday). A missing, longer or
        /// out-of-range value returns DateTime.MinValue.Date, which callers treat as "no week".
        /// </summary>
        private void setCurrentWeek(DateTime dttmTranDate, ref DateTime dttmReturnDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setCurrentWeek - LogPoint: 50000");

            int iDayOfWeek = 0;
            int iWeekEnds = 0;

            if (!FindSysvars("DOW$SALES$ENDS") || SYSVARS.VALUE.TrimEnd().Length != 1)
                dttmReturnDate = DateTime.MinValue.Date;
            else
            {
                // A single character that is not a digit fails to parse and becomes 0, which the
                // range check below rejects.
                if (!int.TryParse(SYSVARS.VALUE.TrimEnd(), out iWeekEnds))
                    iWeekEnds = 0;

                if (iWeekEnds < 1 || iWeekEnds > 7)
                    dttmReturnDate = DateTime.MinValue.Date;
                else
                {
                    iDayOfWeek = (int)dttmTranDate.DayOfWeek;		// 0-6 Sunday-Saturday
                    if (iDayOfWeek.Equals(0))		// normalise Sunday to 7-day business week (Mon=1 ... Sun=7=0)
                        iDayOfWeek = 7;				

                    // Only one of these three branches can run, and each moves the date forward to
                    // the week's end, never back. For example, with weeks ending on 4 (Thursday),
                    // a Friday (5) gets 7 - 5 + 4 = 6 days added, a Tuesday (2) gets 2, and a
                    // Sunday, counted as 7, gets 4.
                    if (iDayOfWeek > iWeekEnds)		// Subtract days from future week		e.g. Friday -> Thursday
                        dttmReturnDate = dttmTranDate.Date.AddDays(7 - iDayOfWeek + iWeekEnds); // calc next Thursday
                    if (iDayOfWeek < iWeekEnds)		// Add days to get to next week ending	e.g. Tuesday -> Thursday
                        dttmReturnDate = dttmTranDate.Date.AddDays(iWeekEnds - iDayOfWeek);
                    if (iDayOfWeek == iWeekEnds)	// Tran has past end of last week		e.g. Thursday, Thursday
                        dttmReturnDate = dttmTranDate.Date;

                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setCurrentWeek - LogPoint: 59999");
                }
            }
        }

        /// <summary>
        /// Adds the current line's signed quantity, sales value and cost into the weekly summary
        /// record for its week, warehouse, item and customer. The week is taken from the
        /// transaction's raised date.
        /// </summary>
        private void updateWeeklySalesSummary()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateWeeklySalesSummary - LogPoint: 50000");

            // Nothing is posted unless stock and sales updating is switched on for this run.
            if (!bUpdateSalesStock)
                return;

            // Find out if week ending changed then either find existing otherwise create new
            setCurrentWeek(ARTRANS.DATE_RAISED, ref dttmWeekEndDate);

            // When the week setting is missing or invalid, no summary is written.
            if (dttmWeekEndDate.Date.Equals(DateTime.MinValue.Date))
                return;

            if (FindSmwkshis(dttmWeekEndDate, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARDETAIL.DEBTOR))
            {
                // An existing summary record is read again so that the totals below add to its
                // current stored values.
                SMWKSHIS.Reread();
            }

            SMWKSHIS.WEEK_END_DATE = dttmWeekEndDate;
            SMWKSHIS.WAREHOUSE = ARDETAIL.WAREHOUSE;
            SMWKSHIS.STOCK_CODE = ARDETAIL.ITEM;
            SMWKSHIS.CUSTOMER = ARDETAIL.DEBTOR;
            // The totals are added to, not replaced. Several lines for the same week, item and
            // customer therefore add up in one record.
            SMWKSHIS.QTY = SMWKSHIS.QTY + (ARDETAIL.QUANTITY * iSign);
            SMWKSHIS.VALUE = SMWKSHIS.VALUE + (dcLocLineSales * iSign);
            SMWKSHIS.COST = SMWKSHIS.COST + (dcLocLineCost * iSign);

            // A RECNUM of 0 means the summary record is new, and only new records get this edit
            // status before they are saved.
            if (SMWKSHIS.RECNUM.Equals(0))
                SMWKSHIS.EDIT_STATUS = 11;
            SMWKSHIS.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateWeeklySalesSummary - LogPoint: 59999");
        }
    }
}
