/*
 * Posts one sales line into the ARDEBSTK summary table, split by the batches the line drew from,
 * so each customer, stock item and batch row carries its own cost, rebate, sales and quantity
 * totals and its last-sale history. The method walks the BLSum list and merges runs of consecutive
 * entries with the same warehouse, stock code and batch. For each run it derives update amounts
 * from ARDETAIL, ARTRANS and the class-level sign, rebate and mode flags. It first tries
 * parameterised UPDATE statements on the shared connection and transaction. If none of them
 * changes a row, it loads or defaults the ARDEBSTK record, applies the same amounts to its fields
 * and saves it. The line totals dcLocLineSales and dcLocLineCost are class fields, and this method
 * only adds to them.
 */
using Brarara;
using Eu = BridaRex;
namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Expects ARDETAIL, ARTRANS, ARMASTER and SAMASTER to hold the current line, its header,
        /// the customer and the stock item, and expects BLSum to hold that line's batch entries. It
        /// also reads iSign, bInvoice, bUpdateSalesStock, FUTURE_PERIOD, bDoWeeklySales and
        /// dcRebateAmtPerUnit from the class. It returns nothing, and its only results are database
        /// writes and additions to dcLocLineSales and dcLocLineCost.
        /// </summary>
        private void updateSalesSummaryArdebstkForBatches()
        {
            // Log point 50000 marks entry and names the transaction and line number, so a trace
            // can be matched to the ARDETAIL row being posted.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatches - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // The trimmed item, product group and dissection are computed once because every
            // statement and lookup below reuses them as key values. TrimEnd strips the trailing
            // padding so they bind cleanly to the VarChar parameters.
            string sStockCode = ARDETAIL.ITEM.TrimEnd();
            string sProdGrp = SAMASTER.PROD_GROUP.TrimEnd();
            string sDissn = ARDETAIL.DISSECTION.TrimEnd();

            // iIx is the shared cursor into BLSum: only the inner grouping loop advances it, and
            // the outer loop stops when it reaches iCount.
            int iCount = 0;
            int iIx = 0;
            string sWh = string.Empty;
            string sStockCd = string.Empty;
            string sBatch = string.Empty;
            string sYearPer = string.Empty;
            // dcLocBatQty is the signed net quantity of the current run. dcLocBatQtyAbs is the sum
            // of absolute quantities, and dcLocBatCost is the summed cost. All three are reset at
            // the start of every run.
            decimal dcLocBatQty = 0.0000M;
            decimal dcLocBatQtyAbs = 0.0000M;

            decimal dcLocBatCost = 0.00M;
            decimal dcLocUnitCost = 0.0000M;

            // These hold the per-run amounts that are sent to the database or added to the record.
            // Each one already carries iSign, so a value of -1 reverses every posting.
            decimal dcLocUpdateCost = 0.00M;
            decimal dcLocUpdateRebate = 0.00M;
            decimal dcLocBatQtyPercentage = 0.0000M;

            // Net value of the whole line in the converted currency: gross less discount, divided
            // by the invoice rate. For example, gross 110, discount 10 and rate 2 give 50. An
            // INVOICE_RATE of zero throws DivideByZeroException here, before any batch is posted.
            decimal dcLocBatMoneyValue = (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE;
            decimal dcLocUpdateSales = 0.00M;
            decimal dcLocUpdateQty = 0.0000M;

            // The magnitude of the per-unit rebate is used for the unit cost and for the
            // non-invoice amounts. The invoice amounts use the signed dcRebateAmtPerUnit directly.
            decimal dcLocRebateAmtPer = System.Math.Abs(dcRebateAmtPerUnit);

            // The find command is built once and then reused. An empty CommandText is the only
            // sign that it has not been prepared yet. Its parameters are addressed by index later,
            // so the Add order is fixed: branch 0, debtor 1, salesman 2, dissection 3, product
            // group 4, stock code 5, warehouse 6, batch 7.
            SqlCommandARDEBSTKFind.CommandType = System.Data.CommandType.Text;
            if (SqlCommandARDEBSTKFind.CommandText == "")
            {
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
            // Indexes 0 to 6 are the same for every run, so they are set once before the loop, and
            // only the batch at index 7 changes per run. The warehouse and stock code here come
            // from the line, while the fallback lookup further down uses the summary entry's
            // warehouse and stock code.
            SqlCommandARDEBSTKFind.Parameters[0].Value = ARDETAIL.BRANCH.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[1].Value = ARDETAIL.DEBTOR.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[2].Value = ARTRANS.SALESMAN.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[3].Value = sDissn;
            SqlCommandARDEBSTKFind.Parameters[4].Value = sProdGrp;
            SqlCommandARDEBSTKFind.Parameters[5].Value = sStockCode;
            SqlCommandARDEBSTKFind.Parameters[6].Value = ARDETAIL.WAREHOUSE.TrimEnd();

            // These are filled from the found summary row, with master values used where the row
            // is blank. They are declared outside the loop and reassigned each time a row is
            // found, and they are read only inside that branch.
            string custCatg = "";
            string brand = "";
            string prodClass = "";

            int noUpdated = 0;
            string nfo = string.Empty;

            // The count is taken once, so BLSum must not grow or shrink while the method runs, or
            // indexing goes out of range or skips entries.
            iCount = BLSum.Count;
            while (iIx < iCount)
            {
                // The first entry of a run supplies the key that the following entries are
                // compared with.
                sWh = ((Batch_Locn_Summary)BLSum[iIx]).WAREHOUSE;
                sStockCd = ((Batch_Locn_Summary)BLSum[iIx]).STOCK_CODE;
                sBatch = ((Batch_Locn_Summary)BLSum[iIx]).BATCH;

                // Each run queries the summary with its own batch. The other seven key values stay
                // as they were set above.
                SqlCommandARDEBSTKFind.Parameters[7].Value = sBatch;

                dcLocBatQty = 0.0000M;
                dcLocBatQtyAbs = 0.0000M;
                dcLocBatCost = 0.00M;
                // The loop always consumes at least one entry, then keeps absorbing entries while
                // the next entry has the same warehouse, stock code and batch. Only neighbours
                // merge. For keys A, A, B, A there are three runs (A with two entries, then B,
                // then A), and the last A is posted separately.
                while (true)
                {
                    dcLocBatQty = dcLocBatQty + ((Batch_Locn_Summary)BLSum[iIx]).QUANTITY;
                    // This adds the absolute value of each entry. With quantities 2 and -3 it
                    // gives 5 while the net quantity is -1, so an invoice rebate on grouped
                    // entries is taken on this figure and not on the net quantity.
                    dcLocBatQtyAbs = dcLocBatQtyAbs + System.Math.Abs(((Batch_Locn_Summary)BLSum[iIx]).QUANTITY);
                    // Costs are summed as stored, so the run cost is the total cost of all merged
                    // entries, not a per-unit figure.
                    dcLocBatCost = dcLocBatCost + ((Batch_Locn_Summary)BLSum[iIx]).COST;

                    iIx++;
                    // The run ends at the end of the list or at the first change in warehouse,
                    // stock code or batch. The string comparisons are ordinal and case-sensitive,
                    // so keys that differ only in case or padding start a new run.
                    if (iIx >= iCount)
                        break;
                    if (((Batch_Locn_Summary)BLSum[iIx]).WAREHOUSE != sWh)
                        break;
                    if (((Batch_Locn_Summary)BLSum[iIx]).STOCK_CODE != sStockCd)
                        break;
                    if (((Batch_Locn_Summary)BLSum[iIx]).BATCH != sBatch)
                        break;
                }
                // Unit cost of the run is the average cost less the rebate magnitude. For example,
                // cost 30 over quantity 3 with a rebate of 1.5 gives 10 - 1.5 = 8.5. If the run's
                // quantities net to zero, for example 2 and -2, this decimal division throws
                // DivideByZeroException.
                dcLocUnitCost = (dcLocBatCost / dcLocBatQty) - dcLocRebateAmtPer;
                // For invoices the rebate is taken on the absolute quantity with the signed
                // per-unit rebate. For example, cost 30, entries 1 and 2, rebate 1.5 and iSign 1
                // give cost 30 - 4.5 = 25.5 and rebate 4.5.
                if (bInvoice)
                {
                    dcLocUpdateCost = (dcLocBatCost - (dcRebateAmtPerUnit * dcLocBatQtyAbs)) * iSign;
                    dcLocUpdateRebate = (dcRebateAmtPerUnit * dcLocBatQtyAbs) * iSign;
                }
                else
                {
                    // Otherwise the rebate magnitude is taken on the signed net quantity. For
                    // example, cost 30, quantity 3, rebate 1.5 and iSign -1 give cost -(30 - 4.5)
                    // = -25.5 and rebate -4.5.
                    dcLocUpdateCost = (dcLocBatCost - (dcLocRebateAmtPer * dcLocBatQty)) * iSign;
                    dcLocUpdateRebate = (dcLocRebateAmtPer * dcLocBatQty) * iSign;
                }
                // The run's share of the line value is in proportion to quantity. For example, a
                // line value of 100 with ARDETAIL.QUANTITY 4 and a run quantity of 1 gives 25
                // before DecimalEx.Round. Because each share is rounded on its own, the shares may
                // not add up exactly to the line value. A line quantity of zero throws here.
                dcLocBatQtyPercentage = DecimalEx.Round(dcLocBatMoneyValue * (dcLocBatQty / ARDETAIL.QUANTITY));
                dcLocUpdateSales = dcLocBatQtyPercentage * iSign;
                dcLocUpdateQty = dcLocBatQty * iSign;
                // noUpdated must start at zero for each run. Otherwise a count left over from the
                // previous batch would wrongly skip the record fallback at the end of this run.
                noUpdated = 0;
                // A non-empty result means a summary row exists for this key. Columns 0 to 2 are
                // read as the three last-sale dates, and columns 3 to 5 as category, brand and
                // product class.
                Brarara.Columns DR = dataClass.FindARow(SqlCommandARDEBSTKFind);
                if (DR.Count > 0)
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint 10000.00");
                    // A blank category, brand or class on the row is replaced with the customer or
                    // stock master value. The result is passed to every update statement below as
                    // @CustCatg, @Brand and @ProdClass.
                    custCatg = DR.Column(3).AsString();
                    if (custCatg == "") custCatg = ARMASTER.CUST_CATEGORY;
                    brand = DR.Column(4).AsString();
                    prodClass = DR.Column(5).AsString();
                    if (brand == "") brand = SAMASTER.BRAND;
                    if (prodClass == "") prodClass = SAMASTER.PROD_CLASS;

                    if (bInvoice)
                    {
                        if (bUpdateSalesStock)
                        {
                            // For an invoice posted to a future period, the first statement adds
                            // to the future-period columns. Its text and parameters are rebuilt on
                            // every call, because the last-sale fragment and the parameter layout
                            // depend on this row's dates.
                            if (FUTURE_PERIOD)
                            {
                                SqlCommandARDEBSTKUpdate1.CommandType = System.Data.CommandType.Text;
                                SqlCommandARDEBSTKUpdate1.CommandText = "";
                                // MTD& YTD
                                SqlCommandARDEBSTKUpdate1.Parameters.Clear();
                                // The four amount parameters are decimal(22,4) and are added
                                // first, so they take indexes 0 to 3. The Set block below depends
                                // on exactly this Add order.
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@CostF", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Precision = 22;
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Scale = 4;
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Value = 0.00;
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@RebateF", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Precision = 22;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Scale = 4;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Value = 0.00;
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@SalesF", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Precision = 22;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Scale = 4;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Value = 0.00;
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@QtyF", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Precision = 22;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Scale = 4;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Value = 0.00;
                                // Last Date 1Fields
                                sSQLUpdateARDEBSTKUpdate1LD1 = string.Empty;
                                // LD1
                                if (ARTRANS.DATE_RAISED.Date >= DR.Column(0).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate1LD1 = sSQLUpdateARDEBSTKLastDate1;
                                }
                                // LD2
                                else if (ARTRANS.DATE_RAISED.Date >= DR.Column(1).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate1LD1 = sSQLUpdateARDEBSTKLastDate2;
                                }
                                // LD3
                                else if (ARTRANS.DATE_RAISED.Date >= DR.Column(2).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate1LD1 = sSQLUpdateARDEBSTKLastDate3;
                                }
                                // LD is valid
                                if (sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(string.Empty) != 0)
                                {
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Date", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Qty", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Cost", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Price", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Value = 0.00;
                                }
                                // Unique Condition
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Brand", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdClass", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate1.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                                // With calendar periods, @TranPeriod is added last, so its index
                                // is 19 or 15 depending on whether the last-sale parameters are
                                // present.
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                {
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@TranPeriod", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Precision = 8;
                                    SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Scale = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Value = 0;
                                }

                                // Construct Sql
                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateF);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesF);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyF);
                                if (sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(string.Empty) != 0)
                                {
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1LD1);
                                }
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                // With calendar periods, the future-column update skips rows whose
                                // YEAR_PERIOD already equals the transaction's period. Those rows
                                // are left for the month and year statement that follows, which
                                // matches exactly that period.
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");

                                SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdate.ToString();
                                // Every statement is bound to the shared connection and
                                // transaction, so these updates commit or roll back together with
                                // the rest of the posting.
                                SqlCommandARDEBSTKUpdate1.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate1.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Set
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Value = dcLocUpdateQty;
                                if (sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(string.Empty) != 0)
                                {
                                    // In this layout the transaction date, run quantity, unit cost
                                    // after rebate and line price fill indexes 4 to 7, and the
                                    // keys fill 8 to 18.
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Value = ARTRANS.DATE_RAISED;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Value = dcLocBatQty;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Value = dcLocUnitCost;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Value = ARDETAIL.PRICE;
                                    SqlCommandARDEBSTKUpdate1.Parameters[8].Value = custCatg;
                                    SqlCommandARDEBSTKUpdate1.Parameters[9].Value = brand;
                                    SqlCommandARDEBSTKUpdate1.Parameters[10].Value = prodClass;
                                    SqlCommandARDEBSTKUpdate1.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[14].Value = sDissn;
                                    SqlCommandARDEBSTKUpdate1.Parameters[15].Value = sProdGrp;
                                    SqlCommandARDEBSTKUpdate1.Parameters[16].Value = sStockCode;
                                    SqlCommandARDEBSTKUpdate1.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[18].Value = sBatch;
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                        SqlCommandARDEBSTKUpdate1.Parameters[19].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                }
                                else
                                {
                                    // Without a last-sale fragment, the keys move down to indexes
                                    // 4 to 14, and @TranPeriod, if present, sits at 15.
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Value = custCatg;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Value = brand;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Value = prodClass;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[10].Value = sDissn;
                                    SqlCommandARDEBSTKUpdate1.Parameters[11].Value = sProdGrp;
                                    SqlCommandARDEBSTKUpdate1.Parameters[12].Value = sStockCode;
                                    SqlCommandARDEBSTKUpdate1.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                    SqlCommandARDEBSTKUpdate1.Parameters[14].Value = sBatch;
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                        SqlCommandARDEBSTKUpdate1.Parameters[15].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                }
                                // The affected-row count is the only result used. It decides
                                // whether the month and year statement runs next, and whether the
                                // record fallback runs at the end of the run.
                                noUpdated = SqlCommandARDEBSTKUpdate1.ExecuteNonQuery();

                                // Above debug level 2, the statement text, each parameter value
                                // separated by '|', and the row count are traced for this
                                // statement.
                                if (dataClass.iDebugLevel > 2)
                                {
                                    nfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter arg in SqlCommandARDEBSTKUpdate1.Parameters)
                                    {
                                        nfo = nfo + arg.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.01: " + SqlCommandARDEBSTKUpdate1.CommandText + nfo + " Result: " + noUpdated);
                                }
                            }
                            // The month and year statement runs for any non-future posting. For a
                            // future posting it runs only when calendar periods are in use and the
                            // future update changed nothing, because the row's YEAR_PERIOD matched
                            // the transaction period. Without calendar periods, a future update
                            // that changed nothing goes straight to the fallback.
                            if (!FUTURE_PERIOD || (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD && noUpdated == 0))
                            {

                                // This statement adds each amount to both the month-to-date and
                                // year-to-date columns, so each amount is bound twice, at indexes
                                // 0 to 7. Like the future statement, it is rebuilt on every call.
                                SqlCommandARDEBSTKUpdate2.CommandType = System.Data.CommandType.Text;
                                SqlCommandARDEBSTKUpdate2.CommandText = "";
                                // MTD& YTD
                                SqlCommandARDEBSTKUpdate2.Parameters.Clear();
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Value = 0.00;
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Precision = 22;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Scale = 4;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Value = 0.00;
                                // Last Date 1Fields
                                sSQLUpdateARDEBSTKUpdate2LD1 = string.Empty;
                                // LD1
                                if (ARTRANS.DATE_RAISED.Date >= DR.Column(0).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate2LD1 = sSQLUpdateARDEBSTKLastDate1;
                                }
                                // LD2
                                else if (ARTRANS.DATE_RAISED.Date >= DR.Column(1).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate2LD1 = sSQLUpdateARDEBSTKLastDate2;
                                }
                                // LD3
                                else if (ARTRANS.DATE_RAISED.Date >= DR.Column(2).AsDateTime().Date)
                                {
                                    sSQLUpdateARDEBSTKUpdate2LD1 = sSQLUpdateARDEBSTKLastDate3;
                                }
                                // LD is valid
                                if (sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(string.Empty) != 0)
                                {
                                    // When a slot is chosen, @Date, @Qty, @Cost and @Price take
                                    // indexes 8 to 11 after the eight amounts. This moves the keys
                                    // to 12 to 22.
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Date", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Qty", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Cost", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Price", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Value = 0.00;
                                }
                                // Unique Condition
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Brand", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdClass", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate2.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                                // Here @TranPeriod is added only for a calendar future posting. In
                                // that case the statement is a fallback that must reach only the
                                // row in the transaction's own period.
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                {
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@TranPeriod", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Precision = 8;
                                    SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Scale = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Value = 0;
                                }

                                // Construct Sql
                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateC);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesC);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyC);
                                if (sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(string.Empty) != 0)
                                {
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2LD1);
                                }
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                {
                                    // This equality complements the NOT clause of the future
                                    // statement, so a calendar future posting lands either in the
                                    // future columns or in the month and year columns, never in
                                    // both.
                                    sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                                }
                                SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdate.ToString();
                                SqlCommandARDEBSTKUpdate2.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate2.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Set 
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Value = dcLocUpdateQty;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Value = dcLocUpdateQty;
                                if (sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(string.Empty) != 0)
                                {
                                    // With a slot chosen, the last-sale values go to indexes 8 to
                                    // 11, the keys to 12 to 22 and @TranPeriod to 23. Without one,
                                    // the keys go to 8 to 18 and @TranPeriod to 19.
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Value = ARTRANS.DATE_RAISED;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Value = dcLocBatQty;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Value = dcLocUnitCost;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Value = ARDETAIL.PRICE;
                                    SqlCommandARDEBSTKUpdate2.Parameters[12].Value = custCatg;
                                    SqlCommandARDEBSTKUpdate2.Parameters[13].Value = brand;
                                    SqlCommandARDEBSTKUpdate2.Parameters[14].Value = prodClass;
                                    SqlCommandARDEBSTKUpdate2.Parameters[15].Value = ARDETAIL.BRANCH.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[16].Value = ARDETAIL.DEBTOR.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[17].Value = ARTRANS.SALESMAN.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[18].Value = sDissn;
                                    SqlCommandARDEBSTKUpdate2.Parameters[19].Value = sProdGrp;
                                    SqlCommandARDEBSTKUpdate2.Parameters[20].Value = sStockCode;
                                    SqlCommandARDEBSTKUpdate2.Parameters[21].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[22].Value = sBatch;
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                        SqlCommandARDEBSTKUpdate2.Parameters[23].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                }
                                else
                                {
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Value = custCatg;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Value = brand;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Value = prodClass;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[14].Value = sDissn;
                                    SqlCommandARDEBSTKUpdate2.Parameters[15].Value = sProdGrp;
                                    SqlCommandARDEBSTKUpdate2.Parameters[16].Value = sStockCode;
                                    SqlCommandARDEBSTKUpdate2.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                    SqlCommandARDEBSTKUpdate2.Parameters[18].Value = sBatch;
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                        SqlCommandARDEBSTKUpdate2.Parameters[19].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                }
                                // This count overwrites the one from the future statement, so
                                // noUpdated now reflects only this statement.
                                noUpdated = SqlCommandARDEBSTKUpdate2.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    nfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter arg in SqlCommandARDEBSTKUpdate2.Parameters)
                                    {
                                        nfo = nfo + arg.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.02: " + SqlCommandARDEBSTKUpdate2.CommandText + nfo + " Result: " + noUpdated);
                                }
                            }
                        }
                        else
                        {
                            // Last Date 1Fields
                            sSQLUpdateARDEBSTKUpdate5LD1 = string.Empty;
                            // LD1
                            if (ARTRANS.DATE_RAISED.Date >= DR.Column(0).AsDateTime().Date)
                            {
                                sSQLUpdateARDEBSTKUpdate5LD1 = sSQLUpdateARDEBSTKLastDate1;
                            }
                            // LD2
                            else if (ARTRANS.DATE_RAISED.Date >= DR.Column(1).AsDateTime().Date)
                            {
                                sSQLUpdateARDEBSTKUpdate5LD1 = sSQLUpdateARDEBSTKLastDate2;
                            }
                            // LD3
                            else if (ARTRANS.DATE_RAISED.Date >= DR.Column(2).AsDateTime().Date)
                            {
                                sSQLUpdateARDEBSTKUpdate5LD1 = sSQLUpdateARDEBSTKLastDate3;
                            }
                            // An invoice without sales-stock updating only refreshes the last-sale
                            // slot, through the fifth statement. When the sale is older than all
                            // three slots no statement runs, noUpdated stays 0, and the fallback
                            // below rereads or defaults the record and saves it.
                            if (sSQLUpdateARDEBSTKUpdate5LD1.CompareTo(string.Empty) != 0)
                            {
                                // The fifth statement is rebuilt on every call. Its parameters
                                // start with @Date at 0 and @Qty, @Cost and @Price at 1 to 3,
                                // followed by the eleven keys at 4 to 14.
                                SqlCommandARDEBSTKUpdate5.CommandType = System.Data.CommandType.Text;
                                SqlCommandARDEBSTKUpdate5.CommandText = "";
                                // Others
                                SqlCommandARDEBSTKUpdate5.Parameters.Clear();
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Date", System.Data.SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Qty", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Value = 0.00;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Cost", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Value = 0.00;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Price", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Value = 0.00;
                                // Unique Condition
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Brand", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdClass", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";

                                // Construct Sql
                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                // The SET list holds only the chosen slot fragment and the shared
                                // fragment, so no cost, rebate, sales or quantity column is
                                // changed on this path.
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate5LD1);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                SqlCommandARDEBSTKUpdate5.CommandText = sSQLUpdate.ToString();
                                SqlCommandARDEBSTKUpdate5.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate5.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Set 
                                SqlCommandARDEBSTKUpdate5.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Value = dcLocBatQty;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Value = dcLocUnitCost;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate5.Parameters[4].Value = custCatg;
                                SqlCommandARDEBSTKUpdate5.Parameters[5].Value = brand;
                                SqlCommandARDEBSTKUpdate5.Parameters[6].Value = prodClass;
                                SqlCommandARDEBSTKUpdate5.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate5.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate5.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate5.Parameters[10].Value = sDissn;
                                SqlCommandARDEBSTKUpdate5.Parameters[11].Value = sProdGrp;
                                SqlCommandARDEBSTKUpdate5.Parameters[12].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate5.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate5.Parameters[14].Value = sBatch;

                                // The result feeds the same noUpdated check as the other
                                // statements, which decides whether the record fallback runs for
                                // this run.
                                noUpdated = SqlCommandARDEBSTKUpdate5.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    nfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter arg in SqlCommandARDEBSTKUpdate5.Parameters)
                                    {
                                        nfo = nfo + arg.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.03: " + SqlCommandARDEBSTKUpdate5.CommandText + nfo + " Result: " + noUpdated);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-invoice postings never touch the last-sale slots, on the SQL path or
                        // in the record fallback. Without sales-stock updating, this branch runs
                        // no statement, and the record fallback follows.
                        if (bUpdateSalesStock)
                        {
                            if (FUTURE_PERIOD)
                            {
                                SqlCommandARDEBSTKUpdate6.CommandType = System.Data.CommandType.Text;
                                // The sixth statement's text and parameter collection are built
                                // only while sSQLUpdateARDEBSTKUpdate6 is empty. Later calls reuse
                                // both and only reassign values by index, so nothing else may
                                // clear or reorder these parameters. The calendar check inside is
                                // also taken only at that first build.
                                if (sSQLUpdateARDEBSTKUpdate6 == "")
                                {
                                    SqlCommandARDEBSTKUpdate6.CommandText = "";
                                    // MTD& YTD
                                    SqlCommandARDEBSTKUpdate6.Parameters.Clear();
                                    // The layout is fixed, with no last-sale fields: amounts at 0
                                    // to 3, the eleven keys at 4 to 14, and @TranPeriod at 15 when
                                    // calendar periods are in use.
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@CostF", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@RebateF", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@SalesF", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Value = 0.00;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@QtyF", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Value = 0.00;
                                    // Unique Condition
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Brand", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdClass", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    {
                                        SqlCommandARDEBSTKUpdate6.Parameters.Add("@TranPeriod", System.Data.SqlDbType.Decimal);
                                        SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Precision = 8;
                                        SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Scale = 0;
                                        SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Value = 0;
                                    }

                                    // Construct Sql
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                        sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");
                                    sSQLUpdateARDEBSTKUpdate6 = sSQLUpdate.ToString();
                                }
                                // The cached text is reassigned and the connection and transaction
                                // are rebound on every call, because these may differ between
                                // calls even when the text does not.
                                SqlCommandARDEBSTKUpdate6.CommandText = sSQLUpdateARDEBSTKUpdate6;
                                SqlCommandARDEBSTKUpdate6.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate6.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Set 
                                SqlCommandARDEBSTKUpdate6.Parameters[0].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate6.Parameters[1].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate6.Parameters[2].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate6.Parameters[3].Value = dcLocUpdateQty;
                                SqlCommandARDEBSTKUpdate6.Parameters[4].Value = custCatg;
                                SqlCommandARDEBSTKUpdate6.Parameters[5].Value = brand;
                                SqlCommandARDEBSTKUpdate6.Parameters[6].Value = prodClass;
                                SqlCommandARDEBSTKUpdate6.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[10].Value = sDissn;
                                SqlCommandARDEBSTKUpdate6.Parameters[11].Value = sProdGrp;
                                SqlCommandARDEBSTKUpdate6.Parameters[12].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate6.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[14].Value = sBatch;
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    SqlCommandARDEBSTKUpdate6.Parameters[15].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                // A count of 0 here, with calendar periods in use, is what lets
                                // the month and year statement below run for this run.
                                noUpdated = SqlCommandARDEBSTKUpdate6.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    nfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter arg in SqlCommandARDEBSTKUpdate6.Parameters)
                                    {
                                        nfo = nfo + arg.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.04: " + SqlCommandARDEBSTKUpdate6.CommandText + nfo + " Result: " + noUpdated);
                                }
                            }
                            // This uses the same gate as the invoice path: every non-future
                            // posting, or a calendar future posting whose future update matched no
                            // row.
                            if (!FUTURE_PERIOD || (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD && noUpdated == 0))
                            {

                                // Unlike the sixth statement, the seventh is rebuilt on every
                                // call. Its text is also stored in sSQLUpdateARDEBSTKUpdate7
                                // before use. Its parameters are the eight month and year amounts
                                // at 0 to 7, the keys at 8 to 18 and @TranPeriod at 19.
                                SqlCommandARDEBSTKUpdate7.CommandType = System.Data.CommandType.Text;
                                SqlCommandARDEBSTKUpdate7.CommandText = "";
                                // MTD & YTD
                                SqlCommandARDEBSTKUpdate7.Parameters.Clear();
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyM", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Value = 0.00;
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyY", System.Data.SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Direction = System.Data.ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Precision = 22;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Scale = 4;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Value = 0.00;
                                // Unique Condition
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@CustCatg", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Brand", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdClass", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Branch", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Debtor", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Salesman", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Dissn", System.Data.SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdGroup", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@StockCode", System.Data.SqlDbType.VarChar, 25).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate7.Parameters.Add("@Batch", System.Data.SqlDbType.VarChar, 20).Value = "";
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                {
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@TranPeriod", System.Data.SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Precision = 8;
                                    SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Scale = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Value = 0;
                                }

                                // Construct Sql
                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateC);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesC);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyC);
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                {
                                    // Restricts the update to the row in the transaction's own
                                    // period, completing the split started by the sixth
                                    // statement's NOT clause.
                                    sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                                }
                                sSQLUpdateARDEBSTKUpdate7 = sSQLUpdate.ToString();
                                SqlCommandARDEBSTKUpdate7.CommandText = sSQLUpdateARDEBSTKUpdate7;
                                SqlCommandARDEBSTKUpdate7.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate7.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Set 
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Value = dcLocUpdateCost;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Value = dcLocUpdateRebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Value = dcLocUpdateSales;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Value = dcLocUpdateQty;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Value = dcLocUpdateQty;
                                SqlCommandARDEBSTKUpdate7.Parameters[8].Value = custCatg;
                                SqlCommandARDEBSTKUpdate7.Parameters[9].Value = brand;
                                SqlCommandARDEBSTKUpdate7.Parameters[10].Value = prodClass;
                                SqlCommandARDEBSTKUpdate7.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[14].Value = sDissn;
                                SqlCommandARDEBSTKUpdate7.Parameters[15].Value = sProdGrp;
                                SqlCommandARDEBSTKUpdate7.Parameters[16].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate7.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[18].Value = sBatch;
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && FUTURE_PERIOD)
                                    SqlCommandARDEBSTKUpdate7.Parameters[19].Value = ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED;
                                // The last statement run decides the fallback. A row matched here
                                // means the record path is skipped for this run.
                                noUpdated = SqlCommandARDEBSTKUpdate7.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    nfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter arg in SqlCommandARDEBSTKUpdate7.Parameters)
                                    {
                                        nfo = nfo + arg.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.05: " + SqlCommandARDEBSTKUpdate7.CommandText + nfo + " Result: " + noUpdated);
                                }
                            }
                        }
                    }
                    // When the SQL path changed a row, the run's rounded sales share and total
                    // cost are added to the line totals for weekly sales. This check is nested in
                    // the found-row branch, so it never runs when no summary row was found.
                    if (noUpdated != 0)
                    {
                        if (bUpdateSalesStock)
                        {
                            if (bDoWeeklySales)
                            {
                                dcLocLineSales = dcLocLineSales + dcLocBatQtyPercentage;
                                dcLocLineCost = dcLocLineCost + dcLocBatCost;
                            }
                        }
                    }
                }
                // The record fallback runs when no summary row was found, when every statement run
                // changed nothing, or when the branch ran no statement at all, as for a
                // non-invoice posting without sales-stock updating.
                if (noUpdated == 0)
                {
                    // The lookup uses the summary entry's own stock code and warehouse, not the
                    // line's item and warehouse used by the SQL find.
                    if (FindArdebstk(ARDETAIL.BRANCH.TrimEnd(), ARDETAIL.DEBTOR.TrimEnd(), ARTRANS.SALESMAN.TrimEnd(), sDissn, sProdGrp, sStockCd, sWh, sBatch))
                    {
                        ARDEBSTK.Reread();
                        // After reloading, blank category, brand and class are filled from the
                        // masters, the same defaults the SQL path used for its key parameters.
                        if (ARDEBSTK.CUST_CATEGORY == "") ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
                        if (ARDEBSTK.BRAND == "") ARDEBSTK.BRAND = SAMASTER.BRAND;
                        if (ARDEBSTK.PRODUCT_CLASS == "") ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                    }
                    else
                    {
                        // With no existing record, SetArdebstkDefaults prepares ARDEBSTK, and the
                        // code below then fills it and Save writes it.
                        SetArdebstkDefaults();
                    }
                    if (bInvoice)
                    {
                        // The three last-sale slots are kept newest first. A sale on or after slot
                        // 1 shifts slot 1 to 2 and slot 2 to 3, dropping the old slot 3, and takes
                        // slot 1. This compares full date and time, while the SQL path compares
                        // dates only.
                        if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_1)
                        {
                            ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                            ARDEBSTK.LAST_DATE_2 = ARDEBSTK.LAST_DATE_1;
                            ARDEBSTK.LAST_DATE_1 = ARTRANS.DATE_RAISED;
                            ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                            ARDEBSTK.LAST_QTY_2 = ARDEBSTK.LAST_QTY_1;
                            ARDEBSTK.LAST_QTY_1 = dcLocBatQty;
                            ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                            ARDEBSTK.LAST_COST_2 = ARDEBSTK.LAST_COST_1;
                            ARDEBSTK.LAST_COST_1 = dcLocUnitCost;
                            ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                            ARDEBSTK.LAST_PRICE_2 = ARDEBSTK.LAST_PRICE_1;
                            ARDEBSTK.LAST_PRICE_1 = ARDETAIL.PRICE;
                        }
                        else if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_2)
                        {
                            // A sale older than slot 1 but not older than slot 2 keeps slot 1,
                            // moves slot 2 into slot 3 and takes slot 2 itself.
                            ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                            ARDEBSTK.LAST_DATE_2 = ARTRANS.DATE_RAISED;
                            ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                            ARDEBSTK.LAST_QTY_2 = dcLocBatQty;
                            ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                            ARDEBSTK.LAST_COST_2 = dcLocUnitCost;
                            ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                            ARDEBSTK.LAST_PRICE_2 = ARDETAIL.PRICE;
                        }
                        else if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_3)
                        {
                            // A sale that only beats slot 3 replaces slot 3 alone. A sale older
                            // than all three slots leaves the history unchanged.
                            ARDEBSTK.LAST_DATE_3 = ARTRANS.DATE_RAISED;
                            ARDEBSTK.LAST_QTY_3 = dcLocBatQty;
                            ARDEBSTK.LAST_COST_3 = dcLocUnitCost;
                            ARDEBSTK.LAST_PRICE_3 = ARDETAIL.PRICE;
                        }
                    }
                    if (bUpdateSalesStock)
                    {

                        // IU_ARDEBSTK_FUT decides between the future fields and the month and year
                        // fields. It starts true for future postings.
                        if (FUTURE_PERIOD)
                        {
                            IU_ARDEBSTK_FUT = true;
                            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                            {
                                // With calendar periods, a record whose YEAR_PERIOD equals the
                                // transaction's year times 100 plus period is treated as current,
                                // the same split the SQL statements make. If the record has no
                                // YEAR_PERIOD column, Ordinal returns -1 and the posting stays
                                // future.
                                if (ARDEBSTK.Ordinal("YEAR_PERIOD") != -1)
                                    IU_ARDEBSTK_FUT = !(System.Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) == (ARTRANS.YEAR_RAISED * 100 + ARTRANS.PERIOD_RAISED));
                            }
                        }
                        else
                            IU_ARDEBSTK_FUT = false;

                        // The weekly sales total always gets the run's rounded share. The cost
                        // total is added in whichever of the two branches below runs, so it is
                        // also added once per run.
                        if (bDoWeeklySales) dcLocLineSales = dcLocLineSales + dcLocBatQtyPercentage;
                        if (!IU_ARDEBSTK_FUT)
                        {
                            if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + dcLocBatCost;
                            // Both sides add the same fields. The invoice and non-invoice
                            // difference is already inside dcLocUpdateCost and dcLocUpdateRebate,
                            // which were computed before the lookup.
                            if (bInvoice)
                            {
                                ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + dcLocUpdateCost;
                                ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + dcLocUpdateCost;
                                ARDEBSTK.MTD_REBATE = ARDEBSTK.MTD_REBATE + dcLocUpdateRebate;
                                ARDEBSTK.YTD_REBATE = ARDEBSTK.YTD_REBATE + dcLocUpdateRebate;
                            }
                            else
                            {
                                ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + dcLocUpdateCost;
                                ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + dcLocUpdateCost;
                                ARDEBSTK.MTD_REBATE = ARDEBSTK.MTD_REBATE + dcLocUpdateRebate;
                                ARDEBSTK.YTD_REBATE = ARDEBSTK.YTD_REBATE + dcLocUpdateRebate;
                            }
                            ARDEBSTK.MTD_SALES = ARDEBSTK.MTD_SALES + dcLocUpdateSales;
                            ARDEBSTK.YTD_SALES = ARDEBSTK.YTD_SALES + dcLocUpdateSales;
                            ARDEBSTK.MTD_QTY = ARDEBSTK.MTD_QTY + dcLocUpdateQty;
                            ARDEBSTK.YTD_QTY = ARDEBSTK.YTD_QTY + dcLocUpdateQty;
                        }
                        else
                        {
                            // Future postings go only to the four future fields, and the month and
                            // year totals are left as they are.
                            if (bInvoice)
                            {
                                ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + dcLocUpdateCost;
                                ARDEBSTK.FUTURE_REBATE = ARDEBSTK.FUTURE_REBATE + dcLocUpdateRebate;
                                if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + dcLocBatCost;

                            }
                            else
                            {
                                ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + dcLocUpdateCost;
                                ARDEBSTK.FUTURE_REBATE = ARDEBSTK.FUTURE_REBATE + dcLocUpdateRebate;
                                if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + dcLocBatCost;
                            }
                            ARDEBSTK.FUTURE_SALES = ARDEBSTK.FUTURE_SALES + dcLocUpdateSales;
                            ARDEBSTK.FUTURE_QTY = ARDEBSTK.FUTURE_QTY + dcLocUpdateQty;
                        }
                    }

                    // The record is written in every fallback case, whether it was reread or
                    // defaulted, including cases where only the category defaults or nothing else
                    // changed.
                    ARDEBSTK.Save();
                }
            }
            // Log point 59999 marks that all BLSum runs have been posted.
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 59999");
        }

    }
}
