/*
 * Posts one transaction line, held in the ARDETAIL buffer, into its history and summary records.
 * It copies the line's SAEXTDET rows into 'H' rows, flags the 'I' rows as duplicated through
 * parameterised SQL, builds and saves an ARHISDET row, tracks whether the lines span one order
 * number or several, and adds the line into a weekly SMWKSHIS total. Every method works on record
 * buffers and fields shared across the partial class, such as ARDETAIL, ARTRANS, SAMASTER,
 * SYSCONT, the FOUND flag, iSign and the line's rebate, freight and local amounts, so these must
 * already hold the current line. iSign multiplies quantities and amounts, so a value of -1
 * reverses every signed figure. updateOrderNumber reads ARHISDET.ORDER_NO, so it reflects the
 * line's order only after updateHistoryDetail has filled that buffer.
 */
using System;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Private Methods

        /// <summary>
        /// Copies the saextdet recs.
        /// </summary>
        private void copySAEXTDETRecs()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecs - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // These hold the parts of the current record that the 'H' copy overwrites or that must
            // be put back, so the scan can resume from the original row.
            decimal subLine = 0;
            string dupType = string.Empty;
            int recNum = 0;

            SAEXTDET.Clear();
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;

            // Positions on the first key-3 record at or after ('I', TRAN_NO, LINE_NO); the three
            // checks below end the scan as soon as any of those parts differs, or when no record
            // is found.
            SAEXTDET.Find(ref FOUND, GE, 3);
            while (FOUND)
            {
                if (SAEXTDET.TRAN_TYPE != "I") break;
                if (SAEXTDET.TRAN_NO != ARDETAIL.TRAN_NO) break;
                if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO) break;

                // Rows of TYPE 'V' are skipped and never copied.
                if (SAEXTDET.TYPE != "V")
                {
                    recNum = SAEXTDET.RECNUM;
                    subLine = SAEXTDET.SUB_LINE;
                    dupType = SAEXTDET.TYPE;

                    // RECNUM is cleared and TRAN_TYPE becomes 'H' so the save writes a separate
                    // history row, keeping the 'I' row; a zero RECNUM is the same new-row test
                    // updateWeeklySalesSummary uses. DUPLICATED is 'B' when SAMASTER.TYPE is 'N',
                    // else 'R'.
                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TRAN_TYPE = "H";
                    if (SAMASTER.TYPE == "N")
                        SAEXTDET.DUPLICATED = "B";
                    else
                        SAEXTDET.DUPLICATED = "R";
                    SAEXTDET.Save();

                    // Restores the original row's key values so the GT find below continues from
                    // the 'I' row just copied; otherwise the search would start from the new 'H'
                    // copy's key.
                    SAEXTDET.RECNUM = recNum;
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                    SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = subLine;
                    SAEXTDET.TYPE = dupType;
                }

                SAEXTDET.Find(ref FOUND, GT, 3);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecs - LogPoint: 59999");
        }

        /// <summary>
        /// Copies the saextdet recs with update.
        /// </summary>
        private void copySAEXTDETRecsWithUpdate()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecsWithUpdate - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // A COSTING_UNIT of zero is treated as 1 so the divisions below never divide by zero.
            decimal calculationUnit = (SAMASTER.COSTING_UNIT == 0 ? 1 : SAMASTER.COSTING_UNIT);
            // Standard cost is used when SYSCONT.SO_COST is 'S', otherwise average cost; dividing
            // by the unit gives a per-unit cost, so average cost 50 over a costing unit of 10
            // gives 5.
            decimal calculationCost = (SYSCONT.SO_COST == "S" ? SAMASTER.STANDARD_COST : SAMASTER.AVERAGE_COST);
            decimal calculationCostPer = calculationCost / calculationUnit;
            decimal subLine = 0;
            string dupType = string.Empty;
            int recNum = 0;

            SAEXTDET.Clear();
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;

            SAEXTDET.Find(ref FOUND, GE, 3);
            while (FOUND)
            {
                if (SAEXTDET.TRAN_TYPE != "I") break;
                if (SAEXTDET.TRAN_NO != ARDETAIL.TRAN_NO) break;
                if (SAEXTDET.LINE_NO != ARDETAIL.LINE_NO) break;

                if (SAEXTDET.TYPE != "V")
                {
                    recNum = SAEXTDET.RECNUM;
                    subLine = SAEXTDET.SUB_LINE;
                    dupType = SAEXTDET.TYPE;

                    SAEXTDET.RECNUM = 0;
                    SAEXTDET.TRAN_TYPE = "H";
                    if (SAMASTER.TYPE == "N")
                        SAEXTDET.DUPLICATED = "B";
                    else
                        SAEXTDET.DUPLICATED = "R";

                    // Change cost
                    if (SAEXTDET.TYPE == "D")
                    {
                        // Only TYPE 'D' rows get a new cost, and only on the 'H' copy, since the
                        // 'I' row is not saved here. A row with a batch is costed from that batch,
                        // one without from the per-unit stock cost, so 3 units at 5 give 15.
                        if (SAEXTDET.BATCH.Trim() != "")
                        {
                            SABATCH.Clear();
                            SABATCH.WAREHOUSE = SAEXTDET.WAREHOUSE;
                            SABATCH.STOCK_CODE = SAEXTDET.STOCK_CODE;
                            SABATCH.BATCH = SAEXTDET.BATCH;
                            // This lookup reuses the shared FOUND flag; the loop still sees the
                            // right value because the GT find at the end of each pass sets FOUND
                            // again.
                            SABATCH.Find(ref FOUND, EQ, 1);
                            // The batch cost is divided by the same costing unit as the stock
                            // cost, so batch cost 40 with unit 10 and quantity 2 gives 8.
                            SAEXTDET.COST = SAEXTDET.QUANTITY * (SABATCH.COST / calculationUnit);
                        }
                        else
                        {
                            SAEXTDET.COST = SAEXTDET.QUANTITY * calculationCostPer;
                        }
                    }

                    SAEXTDET.Save();

                    SAEXTDET.RECNUM = recNum;
                    SAEXTDET.TRAN_TYPE = "I";
                    SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
                    SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;
                    SAEXTDET.SUB_LINE = subLine;
                    SAEXTDET.TYPE = dupType;

                }

                SAEXTDET.Find(ref FOUND, GT, 3);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.copySAEXTDETRecsWithUpdate - LogPoint: 59999");
        }

        /// <summary>
        /// Updates the saextdet recs.
        /// </summary>
        private void updateSAEXTDETRecs()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecs - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // sSQLUpdate is a shared builder, so it is cleared before each statement; TRAN_NO and
            // LINE_NO are passed as @Param1 and @Param2 rather than joined into the text.
            sSQLUpdate.Clear();
            sSQLUpdate.Append("UPDATE SAEXTDET ");
            sSQLUpdate.Append("SET [DUPLICATED] = 'Y' ");
            sSQLUpdate.Append("WHERE [TRAN_TYPE] = 'I' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2 AND ");
            // Only 'I' rows for this line are flagged 'Y', leaving TYPE 'V' and TYPE 'D' rows
            // unchanged.
            sSQLUpdate.Append("[TYPE] <> 'V' AND [TYPE] <> 'D'");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecs - LogPoint: 59999");
        }

        /// <summary>
        /// Updates the saextdet recs all.
        /// </summary>
        private void updateSAEXTDETRecsAll()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecsAll - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            sSQLUpdate.Clear();
            sSQLUpdate.Append("UPDATE SAEXTDET ");
            sSQLUpdate.Append("SET [DUPLICATED] = 'Y' ");
            sSQLUpdate.Append("WHERE [TRAN_TYPE] = 'I' AND [TRAN_NO] = @Param1 AND [LINE_NO] = @Param2 AND ");
            // Unlike updateSAEXTDETRecs, 'D' rows are flagged as well; only 'V' rows are left
            // unchanged.
            sSQLUpdate.Append("[TYPE] <> 'V'");

            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSAEXTDETRecsAll - LogPoint: 59999");
        }

        /// <summary>
        /// Updates the order number.
        /// </summary>
        private void updateOrderNumber()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 50000");

            // Once the value is 'MULTI' it stays so, and nothing further is recorded.
            if (sIncupdatOrder.Trim().Equals("MULTI"))
            {
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 59000");


            }
            else
            {
                // The first line seen sets the order number, and any later line whose trimmed
                // ORDER_NO differs switches it to 'MULTI', so orders A, A, B give A, A, MULTI.
                // Both sides are trimmed for the test, but the stored value is ARHISDET.ORDER_NO
                // as it stands.
                if (sIncupdatOrder.Trim().Equals(string.Empty))
                    sIncupdatOrder = ARHISDET.ORDER_NO;
                else if (!sIncupdatOrder.Trim().Equals(ARHISDET.ORDER_NO.Trim()))
                    sIncupdatOrder = "MULTI";

                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateOrderNumber - LogPoint: 59001");
            }
        }

        /// <summary>
        /// Updates the history detail.
        /// </summary>
        private void updateHistoryDetail()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateHistoryDetail - LogPoint: 50000");

            // The buffer is cleared first so nothing from a previous line carries over into
            // columns not set below.
            ARHISDET.Clear();
            ARHISDET.TRAN_NO = ARDETAIL.TRAN_NO;
            ARHISDET.LINE_NO = ARDETAIL.LINE_NO;
            ARHISDET.L_TYPE = ARDETAIL.L_TYPE;
            ARHISDET.L_SRL = ARDETAIL.L_SRL;
            ARHISDET.L_PRINT = ARDETAIL.L_PRINT;
            ARHISDET.BRANCH = ARDETAIL.BRANCH;
            // SALES_BRANCH is filled from the same ARDETAIL.BRANCH as BRANCH.
            ARHISDET.SALES_BRANCH = ARDETAIL.BRANCH;
            ARHISDET.DEBTOR = ARDETAIL.DEBTOR;
            ARHISDET.DESCRIPTION = ARDETAIL.DESCRIPTION;
            // Quantities and amounts are multiplied by iSign; prices, rates and percentages are
            // copied unsigned.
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

            // Freight, misc, other and comment items get a marker group; a stock code then
            // overwrites PRODUCT_GROUP, class and brand from the SAMASTER buffer, which must
            // already hold that item.
            if (IsFreight(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****F";
            else if (IsMisc(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****M";
            else if (IsOther(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = "****O";
            else if (IsComment(ARDETAIL.ITEM))
                ARHISDET.PRODUCT_GROUP = string.Empty;

            if (IsStockCode(ARDETAIL.ITEM))
            {
                ARHISDET.PRODUCT_GROUP = SAMASTER.PROD_GROUP;
                ARHISDET.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                ARHISDET.BRAND = SAMASTER.BRAND;
            }

            ARHISDET.ORDER_NO = ARDETAIL.ORDER_NO;
            ARHISDET.BO_QTY = ARDETAIL.BO_QTY * iSign;

            // Non-stock items always use a pricing unit of 1.
            if (!IsStockCode(ARDETAIL.ITEM))
                ARHISDET.PRICING_UNIT = 1;
            else
                ARHISDET.PRICING_UNIT = ARDETAIL.PRICING_UNIT;

            ARHISDET.DISSECTION = ARDETAIL.DISSECTION;
            ARHISDET.DISSECTION_COS = ARDETAIL.DISSECTION_COS;
            ARHISDET.SUPP_SA_EXTRA = ARDETAIL.SUPP_SA_EXTRA;
            // Cost is reduced by the rebate and raised by the freight factor before the sign is
            // applied, so cost 100, rebate 10, freight factor 5 and sign -1 give -95.
            ARHISDET.COST = (ARDETAIL.COST - dcRebateAmount + dcFreightFactor) * iSign;
            // The rebate is multiplied by the invoice rate, in the same direction as cost and
            // original cost. For example, rebate 10 at rate 1.5 gives 15, or -15 when the sign is -1.
            ARHISDET.REBATE_AMOUNT = this.DecimalEx.Round(dcRebateAmount * ARTRANS.INVOICE_RATE, 4) * iSign;
            ARHISDET.FREIGHT_FACTOR = dcFreightFactor * iSign;

            ARHISDET.CUST_VOLUME = ARDETAIL.CUST_VOLUME;
            ARHISDET.CUST_ORD_QTY = ARDETAIL.CUST_ORD_QTY * iSign;
            ARHISDET.CUST_SHIP_QTY = ARDETAIL.CUST_SHIP_QTY * iSign;
            ARHISDET.CUST_PRICE = ARDETAIL.CUST_PRICE;
            ARHISDET.CUST_DEC_PLACES = ARDETAIL.CUST_DEC_PLACES;

            // Except for freight items, the signed cost is then multiplied by the invoice rate and
            // rounded to four places, so -95 at rate 1.5 becomes -142.5. ORIG_COST is converted
            // the same way but is not signed.
            if (!IsFreight(ARHISDET.STOCK_CODE)) ARHISDET.COST = this.DecimalEx.Round(ARHISDET.COST * ARTRANS.INVOICE_RATE, 4);
            // COST_HEAD defaults to the transaction's and is replaced by the line's when that is
            // not blank.
            ARHISDET.COST_HEAD = ARTRANS.COST_HEAD;
            if (!ARDETAIL.COST_HEAD.Trim().Equals(string.Empty)) ARHISDET.COST_HEAD = ARDETAIL.COST_HEAD;
            ARHISDET.MD_COMMISSION = ARDETAIL.MD_COMMISSION;
            ARHISDET.DATE_RAISED = ARTRANS.DATE_RAISED;
            ARHISDET.DELIVERY_DATE = ARDETAIL.DELIVERY_DATE;
            ARHISDET.PRICE_OVERRIDE = ARDETAIL.PRICE_OVERRIDE;
            ARHISDET.ORIG_COST = this.DecimalEx.Round(ARDETAIL.ORIG_COST * ARTRANS.INVOICE_RATE, 4);
            ARHISDET.ORD_QTY = ARDETAIL.ORD_QTY * iSign;
            ARHISDET.CHARGE_TYPE = ARDETAIL.CHARGE_TYPE;
            ARHISDET.REASON_CODE = ARDETAIL.REASON_CODE;
            ARHISDET.REASON_SUBCODE = ARDETAIL.REASON_SUBCODE;
            ARHISDET.CHARGE_TYPE = ARDETAIL.CHARGE_TYPE;
            ARHISDET.PRICE_TYPE = ARDETAIL.USED_PRICE;
            ARHISDET.PROMO_PRICE = ARDETAIL.PROMO_PRICE;

            // These columns are optional: each is copied only when ARHISDET reports an ordinal
            // other than -1 for it, and the value is read from ARDETAIL by the same column name.
            if (!ARHISDET.Ordinal("ORIGINAL_LINE").Equals(-1)) ARHISDET[ARHISDET.Ordinal("ORIGINAL_LINE")] = ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_LINE")];
            if (!ARHISDET.Ordinal("ORIGINAL_QTY").Equals(-1)) ARHISDET[ARHISDET.Ordinal("ORIGINAL_QTY")] = ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")];
            ARHISDET.SPARE_NUM_1 = ARDETAIL.SPARE_NUM_1;
            ARHISDET.SPARE_NUM_2 = ARDETAIL.SPARE_NUM_2;
            ARHISDET.SPARE_NUM_3 = ARDETAIL.SPARE_NUM_3;
            ARHISDET.SPARE_NUM_4 = ARDETAIL.SPARE_NUM_4;
            ARHISDET.SPARE_NUM_5 = ARDETAIL.SPARE_NUM_5;
            ARHISDET.SPARE_NUM_6 = ARDETAIL.SPARE_NUM_6;
            ARHISDET.SPARE_DATE_1 = ARDETAIL.SPARE_DATE_1;
            ARHISDET.SPARE_STR = ARDETAIL.SPARE_STR;
            if (!ARHISDET.Ordinal("JOB_LINE").Equals(-1)) ARHISDET[ARHISDET.Ordinal("JOB_LINE")] = ARDETAIL[ARDETAIL.Ordinal("JOB_LINE")];

            // Signed optional columns are read as text and converted to decimal so they can be
            // multiplied by iSign.
            if (!ARHISDET.Ordinal("GROSS").Equals(-1)) ARHISDET[ARHISDET.Ordinal("GROSS")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("GROSS")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("TRADE_DISC_RATE").Equals(-1)) ARHISDET[ARHISDET.Ordinal("TRADE_DISC_RATE")] = ARDETAIL[ARDETAIL.Ordinal("TRADE_DISC_RATE")];
            if (!ARHISDET.Ordinal("TRADE_DISC_AMT").Equals(-1)) ARHISDET[ARHISDET.Ordinal("TRADE_DISC_AMT")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("TRADE_DISC_AMT")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("NR_VOID").Equals(-1)) ARHISDET[ARHISDET.Ordinal("NR_VOID")] = ARDETAIL[ARDETAIL.Ordinal("NR_VOID")];
            if (!ARHISDET.Ordinal("NR_DLYSUM_RN").Equals(-1)) ARHISDET[ARHISDET.Ordinal("NR_DLYSUM_RN")] = ARDETAIL[ARDETAIL.Ordinal("NR_DLYSUM_RN")];
            if (!ARHISDET.Ordinal("NR_TRADE_DISC").Equals(-1)) ARHISDET[ARHISDET.Ordinal("NR_TRADE_DISC")] = ARDETAIL[ARDETAIL.Ordinal("NR_TRADE_DISC")];
            if (!ARHISDET.Ordinal("NR_VOIDED_CODE").Equals(-1)) ARHISDET[ARHISDET.Ordinal("NR_VOIDED_CODE")] = ARDETAIL[ARDETAIL.Ordinal("NR_VOIDED_CODE")];
            if (!ARHISDET.Ordinal("NR_VOIDED_QTY").Equals(-1)) ARHISDET[ARHISDET.Ordinal("NR_VOIDED_QTY")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("NR_VOIDED_QTY")].ToString()) * iSign;
            if (!ARHISDET.Ordinal("UPDATE_SA_QTY").Equals(-1)) ARHISDET[ARHISDET.Ordinal("UPDATE_SA_QTY")] = ARDETAIL[ARDETAIL.Ordinal("UPDATE_SA_QTY")];
            if (!ARHISDET.Ordinal("CONTRACT_PRICE").Equals(-1)) ARHISDET[ARHISDET.Ordinal("CONTRACT_PRICE")] = ARDETAIL[ARDETAIL.Ordinal("CONTRACT_PRICE")];
            if (!ARHISDET.Ordinal("ALT_QTY_ENTERED").Equals(-1)) ARHISDET[ARHISDET.Ordinal("ALT_QTY_ENTERED")] = Convert.ToDecimal(ARDETAIL[ARDETAIL.Ordinal("ALT_QTY_ENTERED")].ToString()) * iSign;

            // EDIT_STATUS 11 is the same value updateWeeklySalesSummary sets on a new SMWKSHIS
            // row.
            ARHISDET.EDIT_STATUS = 11;

            ARHISDET.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateHistoryDetail - LogPoint: 59999");
        }

        /// <summary>
        /// Sets the week end date for the week of the transaction date.
        /// </summary>
        /// <param name="dttmTranDate">The DTTM tran date.</param>
        /// <param name="dttmReturnDate">The DTTM return date.</param>
        private void setCurrentWeek(DateTime dttmTranDate, ref DateTime dttmReturnDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setCurrentWeek - LogPoint: 50000");

            // Days run from Monday 1 to Sunday 7; the setting must be one digit in that range, and
            // any failure returns 1 January 1900 as a no-week marker.
            int iSalesEndDay = 0;
            int iDayOfWeek = 0;

            // The system variable must exist and be exactly one character after trailing spaces
            // are trimmed; a non-digit parses to 0 and so falls into the out-of-range branch.
            if (FindSysvars("DOW$SALES$ENDS") && SYSVARS.VALUE.TrimEnd().Length == 1)
            {
                if (!int.TryParse(SYSVARS.VALUE.TrimEnd(), out iSalesEndDay))
                    iSalesEndDay = 0;

                if (iSalesEndDay < 1 || iSalesEndDay > 7)
                    dttmReturnDate = new DateTime(1900, 1, 1).Date;
                else
                {

                    // .NET numbers Sunday as 0, so it is moved to 7 to match the Monday 1 to
                    // Sunday 7 scale of the setting.
                    iDayOfWeek = (int)dttmTranDate.DayOfWeek;

                    if (iDayOfWeek.Equals(0))
                        iDayOfWeek = 7;

                    // Exactly one of the three tests below holds, so the ref date is always set.
                    // With the week ending on day 5 (Friday), a Saturday (6) moves 7 - 6 + 5 = 6
                    // days to the next Friday, a Wednesday (3) moves 2 days, and a Friday stays;
                    // the time of day is dropped.
                    if (iDayOfWeek > iSalesEndDay)
                        dttmReturnDate = dttmTranDate.Date.AddDays(7 - iDayOfWeek + iSalesEndDay);

                    if (iDayOfWeek < iSalesEndDay)
                        dttmReturnDate = dttmTranDate.Date.AddDays(iSalesEndDay - iDayOfWeek);

                    if (iDayOfWeek.Equals(iSalesEndDay))
                        dttmReturnDate = dttmTranDate.Date;

                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setCurrentWeek - LogPoint: 59999");
                }
            }
            else
            {
                dttmReturnDate = new DateTime(1900, 1, 1).Date;
            }
        }

        /// <summary>
        /// Updates the weekly sales summary.
        /// </summary>
        private void updateWeeklySalesSummary()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateWeeklySalesSummary - LogPoint: 50000");

            // Nothing is posted unless bUpdateSalesStock is set.
            if (!bUpdateSalesStock) return;

            // The week end goes into the shared dttmWeekEndDate field; the 1900 marker from
            // setCurrentWeek means there is no valid sales end day, so no summary is written.
            setCurrentWeek(ARTRANS.DATE_RAISED, ref dttmWeekEndDate);
            DateTime dttmTemp = dttmWeekEndDate.Date;
            if (dttmTemp.Equals(new DateTime(1900, 1, 1).Date)) return;

            // One summary row is kept per week end date, warehouse, item and customer; a found row
            // is reread before it is changed.
            if (FindSmwkshis(dttmWeekEndDate, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARDETAIL.DEBTOR))
            {
                SMWKSHIS.Reread();
            }

            // The key fields are set in either case so a new row carries them.
            SMWKSHIS.WEEK_END_DATE = dttmWeekEndDate;
            SMWKSHIS.WAREHOUSE = ARDETAIL.WAREHOUSE;
            SMWKSHIS.STOCK_CODE = ARDETAIL.ITEM;
            SMWKSHIS.CUSTOMER = ARDETAIL.DEBTOR;

            // Quantity, local sales value and local cost are added with the sign, so an existing
            // QTY of 10 with a line of 4 and sign -1 becomes 6.
            SMWKSHIS.QTY = SMWKSHIS.QTY + (ARDETAIL.QUANTITY * iSign);
            SMWKSHIS.VALUE = SMWKSHIS.VALUE + (dcLocLineSales * iSign);
            SMWKSHIS.COST = SMWKSHIS.COST + (dcLocLineCost * iSign);
            // A zero RECNUM marks a new row, and only such a row gets EDIT_STATUS 11.
            if (SMWKSHIS.RECNUM.Equals(0)) SMWKSHIS.EDIT_STATUS = 11;
            SMWKSHIS.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateWeeklySalesSummary - LogPoint: 59999");
        }
        #endregion
    }
}
