/*
 * Posts one invoice or credit line's batch and location breakdown into per-customer, per-stock
 * summary rows in ARDEBSTK. The method walks BLSum and merges each run of adjacent entries that
 * share warehouse, stock code and batch. For each run it derives the quantity, the unit cost net
 * of rebate, the cost, the rebate and a pro-rata share of the line's sales. It looks the summary
 * row up with SqlCommandARDEBSTKFind and, when the row exists, runs one of five lazily built
 * UPDATE statements chosen by bInvoice, bUpdateSalesStock and FUTURE_PERIOD. If the row is
 * missing, if no statement applies, or if the statement changes no rows, it edits and saves the
 * ARDEBSTK record object instead. ARDETAIL, ARTRANS, ARMASTER, SAMASTER, BLSum, iSign and the
 * rebate field must already describe the current line when the method is called.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Brarara;

namespace MidaLix
{
    /// <summary>
    /// Summary description for ZALROTIX.
    /// </summary>
    public partial class ZALROTIX
	{
        /// <summary>
        /// Handles one sales line per call. Every SQL update it runs is enlisted in
        /// dataClass.sqlInterface.dbSqlTran, and nothing here commits or rolls back. Besides
        /// ARDEBSTK it changes the class fields dcLocLineSales and dcLocLineCost, which keep their
        /// values after the call returns.
        /// </summary>
        private void updateSalesSummaryArdebstkForBatches()
        {
            // Log point 50000 marks entry and log point 59999 marks exit. Nothing here catches
            // exceptions, so a trace that has the first entry but not the second shows that this
            // line failed part way through.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatches - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");
            // The three key values are trimmed once and then reused, so the find command, every
            // update command and FindArdebstk all receive the same text.
            var sItemCode = ARDETAIL.ITEM.TrimEnd();
            var sProductGroup = SAMASTER.PROD_GROUP.TrimEnd();
            var sDissn = ARDETAIL.DISSECTION.TrimEnd();
            // iItem is the cursor into BLSum that is shared by the outer and inner loops. Only the
            // inner loop moves it forward.
            var iItem = 0;
            var maxItems = 0;
            var sLocn = string.Empty;
            var sStockCode = string.Empty;
            var sBatchNo = string.Empty;
            var sCustCategory = string.Empty;
            decimal dcCost = 0.0000M;
            decimal dcCostX = 0.0000M;
            var dcPrice = 0.00M;
            // The local copy is always non-negative, but the field this.dcRebateAmtPerUnit keeps
            // its sign and is read directly in the invoice formulas. For a field value of -1.5,
            // the local holds 1.5 while the invoice formulas use -1.5.
            decimal dcRebateAmtPerUnit = Math.Abs(this.dcRebateAmtPerUnit);
            // This is the line's net sales after discount, divided by the invoice rate. Example:
            // gross 120, discount 20 and rate 2 give (120 - 20) / 2 = 50. Decimal division is
            // always checked, so a zero INVOICE_RATE throws DivideByZeroException before anything
            // is written.
            decimal dcLineSales = (ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE;

            // The find command is set up only on the first call, when its CommandText is still
            // empty; later calls reuse it. The order of the Add calls fixes each parameter's
            // position, and the index-based assignments below depend on it: 0 Branch, 1 Debtor, 2
            // Salesman, 3 Dissn, 4 ProdGroup, 5 StockCode, 6 Warehouse, 7 Batch.
            if (SqlCommandARDEBSTKFind.CommandText == "")
            {
                SqlCommandARDEBSTKFind.CommandType = CommandType.Text;
                SqlCommandARDEBSTKFind.CommandText = sSQLSelectARDEBSTKFind;
                SqlCommandARDEBSTKFind.Parameters.Clear();
                // The empty strings are only initial values. Each VarChar size sets the declared
                // parameter length, and every value is overwritten before the command runs.
                SqlCommandARDEBSTKFind.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
            }

            // Parameters 0 to 6 hold the same values for every group of this line, so they are set
            // once here. Only parameter 7, the batch, is changed inside the loop.
            SqlCommandARDEBSTKFind.Parameters[0].Value = ARDETAIL.BRANCH.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[1].Value = ARDETAIL.DEBTOR.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[2].Value = ARTRANS.SALESMAN.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[3].Value = sDissn;
            SqlCommandARDEBSTKFind.Parameters[4].Value = sProductGroup;
            SqlCommandARDEBSTKFind.Parameters[5].Value = sItemCode;
            SqlCommandARDEBSTKFind.Parameters[6].Value = ARDETAIL.WAREHOUSE.TrimEnd();

            // Category, brand and product class are filled only from a summary row the find
            // command returns. Blank columns fall back to the customer and stock master values.
            string sCatg = "";
            string sBrand = "";
            string sProdClass = "";

            // The lb_ results are declared outside the loop, but each one is reassigned for every
            // group before it is read, so no value carries over from the previous group.
            decimal lb_balance;
            lb_balance = 0.0M;

            decimal lb_QtyTotal;
            lb_QtyTotal = 0.0M;

            decimal lb_Sales;
            lb_Sales = 0.0M;

            decimal lb_SalesBatchTotal;
            lb_SalesBatchTotal = 0.0M;

            decimal lb_Cost;
            lb_Cost = 0.0M;
            
            decimal lb_Rebate;
            lb_Rebate = 0.0M;


            // iResult holds the affected-row count from the last ExecuteNonQuery. A zero, which is
            // also its value when no statement ran, sends the group to the record-object path.
            int iResult = 0;
            string sCommonInfo = string.Empty;


            // The count is read only once, so BLSum must not change while the loop runs. When
            // BLSum is empty, neither loop body runs, and the method writes nothing except its two
            // log entries.
            maxItems = BLSum.Count;
            // Each pass of the outer loop handles one group. The inner loop always takes at least
            // one entry before it can break, so iItem strictly increases and the outer loop ends.
            while (iItem < maxItems)
            {
                // The group key is taken from the first entry of the run. The later entries are
                // compared against this key to decide whether they belong to the same group.
                sLocn = ((Batch_Locn_Summary)BLSum[iItem]).WAREHOUSE;
                sStockCode = ((Batch_Locn_Summary)BLSum[iItem]).STOCK_CODE;
                sBatchNo = ((Batch_Locn_Summary)BLSum[iItem]).BATCH;

                // Only the batch comes from the summary entry. The warehouse and stock code
                // parameters stay those of ARDETAIL, even when sLocn or sStockCode differ from
                // them.
                SqlCommandARDEBSTKFind.Parameters[7].Value = sBatchNo;
                // The accumulators are reset for each group. dcCost collects the signed sum of
                // QUANTITY and dcPrice collects the sum of COST, whatever their names suggest.
                dcCost = 0.0000M;
                dcCostX = 0.0000M;
                dcPrice = 0.00M;
                // Only adjacent entries are merged. With keys A, A, B, A the groups are [A, A],
                // [B] and [A], so the summary row for A is posted twice, once for each run.
                while (true)
                {
                    dcCost = dcCost + ((Batch_Locn_Summary)BLSum[iItem]).QUANTITY;
                    // dcCostX adds each entry's own absolute quantity. Example: quantities 2 then 3
                    // give dcCostX = 2 + 3 = 5. With a single entry it equals |quantity|.
                    dcCostX = dcCostX + Math.Abs(((Batch_Locn_Summary)BLSum[iItem]).QUANTITY);
                    dcPrice = dcPrice + ((Batch_Locn_Summary)BLSum[iItem]).COST;
                    // The cursor moves forward first and the next entry is tested afterwards. The
                    // bounds check must come before the key checks, or BLSum[iItem] would be read
                    // past the end.
                    iItem++;
                    if (iItem >= maxItems) break;
                    // The key fields are compared with ordinal string equality, so values that
                    // differ only in case or trailing spaces start a new group.
                    if (((Batch_Locn_Summary)BLSum[iItem]).WAREHOUSE != sLocn) break;
                    if (((Batch_Locn_Summary)BLSum[iItem]).STOCK_CODE != sStockCode) break;
                    if (((Batch_Locn_Summary)BLSum[iItem]).BATCH != sBatchNo) break;
                }

                // This is the group's average unit cost minus the absolute rebate per unit.
                // Example: COST values 10 and 20 with quantities 2 and 3 give 30 / 5 = 6, and a
                // rebate field of -1.5 gives 6 - 1.5 = 4.5. If the quantities cancel out, as 2 and
                // -2 do, dcCost is zero and the division throws.
                lb_balance = dcPrice / dcCost - dcRebateAmtPerUnit;
                // Invoices multiply the signed rebate field by the absolute quantity sum. Credits
                // multiply the absolute rebate by the signed quantity sum. Example invoice: field
                // 1.5, quantities 2 and 3, dcPrice 30, iSign 1 give a rebate of 7.5 and a cost of
                // 30 - 7.5 = 22.5.
                if (bInvoice)
                {
                    lb_Cost = (dcPrice - this.dcRebateAmtPerUnit * dcCostX) * iSign;
                    lb_Rebate = (this.dcRebateAmtPerUnit * dcCostX) * iSign;
                }
                else
                {
                    // Example credit: field -1.5, quantities 2 and 3, dcPrice 30, iSign -1. The
                    // rebate is 1.5 × 5 × -1 = -7.5 and the cost is (30 - 7.5) × -1 = -22.5, so
                    // both totals are reduced.
                    lb_Cost = (dcPrice - (dcRebateAmtPerUnit * dcCost)) * iSign;
                    lb_Rebate = (dcRebateAmtPerUnit * dcCost) * iSign;
                }
                // The line's net sales are split between groups in proportion to each group's
                // quantity. Example: dcLineSales 50, group quantity 2 and line quantity 5 give 50
                // × 0.4 = 20 before DecimalEx.Round. A zero ARDETAIL.QUANTITY makes this division
                // throw.
                lb_SalesBatchTotal = this.DecimalEx.Round(dcLineSales * (dcCost / ARDETAIL.QUANTITY));

                // The posted sales and quantity take their sign from iSign. lb_SalesBatchTotal
                // stays unsigned because the weekly accumulators add it as it is.
                lb_Sales = lb_SalesBatchTotal * iSign;
                lb_QtyTotal = dcCost * iSign;

                // The count is cleared for each group so that a non-zero result from the previous
                // group cannot skip this group's record-object path.
                iResult = 0;
                // The code relies on the column order of the returned row: columns 0 to 2 are
                // dates compared with DATE_RAISED, and columns 3, 4 and 5 are category, brand and
                // product class.
                Columns LDataRow = dataClass.FindARow(SqlCommandARDEBSTKFind);
                if (LDataRow.Count > 0)
                {
                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint 10000.00");
                    // A blank stored value is replaced by the master value before it is passed to
                    // the update, so the update writes the master value into a blank column.
                    sCatg = LDataRow.Column(3).AsString();
                    if (sCatg == "") sCatg = ARMASTER.CUST_CATEGORY;
                    sBrand = LDataRow.Column(4).AsString();
                    sProdClass = LDataRow.Column(5).AsString();
                    if (sBrand == "") sBrand = SAMASTER.BRAND;
                    if (sProdClass == "") sProdClass = SAMASTER.PROD_CLASS;

                    // Five cases choose the statement. Invoice with sales stock picks Update1 in a
                    // future period and Update2 otherwise. Invoice without sales stock picks
                    // Update5. A credit with sales stock picks Update6 in a future period and
                    // Update7 otherwise. A credit without sales stock runs no statement, so
                    // iResult stays 0 and the record-object path runs even though the row exists.
                    if (bInvoice)
                    {
                        if (bUpdateSalesStock)
                        {
                            if (FUTURE_PERIOD)
                            {
                                // Setup is guarded by the cached SQL string, not by the command,
                                // so the parameter list and the statement text are built together
                                // exactly once. The 19 positions are: 0 Date, 1 Qty, 2 Cost, 3
                                // Price, 4 to 7 future cost, rebate, sales and quantity, 8 to 10
                                // category, brand and class, and 11 to 18 the key.
                                if (sSQLUpdateARDEBSTKUpdate1 == "")
                                {
                                    SqlCommandARDEBSTKUpdate1.CommandType = CommandType.Text;
                                    SqlCommandARDEBSTKUpdate1.CommandText = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Clear();
                                    // NEXUS_NULL_DATE is only a placeholder. DATE_RAISED
                                    // overwrites it before every execution.
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    // Each decimal parameter is declared with precision 22 and
                                    // scale 4 and is marked InputOutput. Its initial 0 is replaced
                                    // before each run.
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Qty", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@QtyF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Value = 0.0M;

                                    // The attribute parameters come before the key parameters.
                                    // This order matches the index assignments made just before
                                    // the statement is executed.
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // sSQLUpdate is a StringBuilder shared by all branches, and
                                    // setting Length to 0 clears whatever the last branch left in
                                    // it. The cached body has no "UPDATE ARDEBSTK SET" prefix, so
                                    // the date branches can place a last-date fragment in front of
                                    // it. The Condition fragment follows Others directly, with no
                                    // separator.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate1 = sSQLUpdate.ToString();
                                }
                                // The slot is chosen by comparing only the date part of
                                // DATE_RAISED with the row's three dates, in order. The first slot
                                // whose date is on or before the transaction date selects that
                                // slot's LastDate fragment. Example: stored dates of the 10th, 5th
                                // and 1st with a transaction on the 7th select fragment 2.
                                if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(0).AsDateTime().Date)
                                {
                                    // Each last-date variant is cached in its own field the first
                                    // time it is needed, so the shared builder is used at most
                                    // once for each variant.
                                    if (sSQLUpdateARDEBSTKUpdate1LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append(", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                        sSQLUpdateARDEBSTKUpdate1LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD1;
                                }
                                else
                                {
                                    // This test is reached only when the transaction is older than
                                    // slot 1. It then checks whether the transaction is on or
                                    // after slot 2's date.
                                    if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(1).AsDateTime().Date)
                                    {
                                        if (sSQLUpdateARDEBSTKUpdate1LD2 == "")
                                        {
                                            sSQLUpdate.Length = 0;
                                            sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                            sSQLUpdate.Append(", ");
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                            sSQLUpdateARDEBSTKUpdate1LD2 = sSQLUpdate.ToString();
                                        }
                                        SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD2;
                                    }
                                    else
                                    {
                                        // This test is reached only when the transaction is older
                                        // than slots 1 and 2. It then checks slot 3's date.
                                        if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(2).AsDateTime().Date)
                                        {
                                            if (sSQLUpdateARDEBSTKUpdate1LD3 == "")
                                            {
                                                sSQLUpdate.Length = 0;
                                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                                sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                                sSQLUpdate.Append(", ");
                                                sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                                sSQLUpdateARDEBSTKUpdate1LD3 = sSQLUpdate.ToString();
                                            }
                                            SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD3;
                                        }
                                        else
                                        {
                                            // When the transaction is older than all three stored
                                            // dates, the totals are still posted but no last-date
                                            // fragment is included. This variant is concatenated
                                            // each time and is not cached.
                                            SqlCommandARDEBSTKUpdate1.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate1;
                                        }
                                    }
                                }
                                // The connection and transaction are assigned on every execution,
                                // not during setup, so the command always uses whatever
                                // dataClass.sqlInterface holds at that moment.
                                SqlCommandARDEBSTKUpdate1.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate1.Transaction = dataClass.sqlInterface.dbSqlTran;
                                // Qty receives the group quantity without iSign, Cost receives
                                // lb_balance and Price receives the line price. These are the same
                                // values the record-object path stores in LAST_QTY, LAST_COST and
                                // LAST_PRICE. They are bound even when the chosen text has no
                                // last-date fragment.
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Value = dcCost;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Value = lb_balance;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Value = ARDETAIL.PRICE;
                                // The future totals already carry iSign, so the values added to
                                // the row are negative for a credit sign of -1.
                                SqlCommandARDEBSTKUpdate1.Parameters[4].Value = lb_Cost;
                                SqlCommandARDEBSTKUpdate1.Parameters[5].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate1.Parameters[6].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate1.Parameters[7].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate1.Parameters[8].Value = sCatg;
                                SqlCommandARDEBSTKUpdate1.Parameters[9].Value = sBrand;
                                SqlCommandARDEBSTKUpdate1.Parameters[10].Value = sProdClass;

                                // The key values are the same ones given to the find command, so
                                // the update targets the row the find located.
                                SqlCommandARDEBSTKUpdate1.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[14].Value = sDissn;
                                SqlCommandARDEBSTKUpdate1.Parameters[15].Value = sProductGroup;
                                SqlCommandARDEBSTKUpdate1.Parameters[16].Value = sItemCode;
                                SqlCommandARDEBSTKUpdate1.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[18].Value = sBatchNo;

                                // ExecuteNonQuery returns the number of rows changed. A result of
                                // zero sends this group to the record-object path below.
                                iResult = SqlCommandARDEBSTKUpdate1.ExecuteNonQuery();

                                // Above debug level 2, every parameter value is written in
                                // parameter order, each followed by "|". The ?. operator turns a
                                // null Value into empty text instead of throwing.
                                if (dataClass.iDebugLevel > 2)
                                {
                                    sCommonInfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter SqlParm in SqlCommandARDEBSTKUpdate1.Parameters)
                                    {
                                        sCommonInfo = sCommonInfo + SqlParm.Value?.ToString() + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.01: "
                                                                    + SqlCommandARDEBSTKUpdate1.CommandText
                                                                    + sCommonInfo + " Result: " + iResult);
                                }
                            }
                            else
                            {
                                // Update2 has the same structure as Update1 but posts
                                // current-period totals. Cost, rebate, sales and quantity each
                                // appear twice, as an M and Y pair at positions 4 to 11, which
                                // makes 23 parameters with the key at 15 to 22.
                                if (sSQLUpdateARDEBSTKUpdate2 == "")
                                {
                                    SqlCommandARDEBSTKUpdate2.CommandType = CommandType.Text;
                                    SqlCommandARDEBSTKUpdate2.CommandText = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Qty", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[1].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Value = 0.0M;

                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // Update2 uses the C fragments where Update1 uses the F
                                    // fragments. The rest of the assembly is the same, and the
                                    // text is cached in sSQLUpdateARDEBSTKUpdate2.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKQtyC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate2 = sSQLUpdate.ToString();
                                }

                                // The slot is chosen by the same date-part cascade as in Update1,
                                // but the three variants are cached in the Update2 LD fields, so
                                // the two commands never share text.
                                if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(0).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate2LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append(", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                        sSQLUpdateARDEBSTKUpdate2LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD1;
                                }
                                else
                                {
                                    if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(1).AsDateTime().Date)
                                    {
                                        if (sSQLUpdateARDEBSTKUpdate2LD2 == "")
                                        {
                                            sSQLUpdate.Length = 0;
                                            sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                            sSQLUpdate.Append(", ");
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                            sSQLUpdateARDEBSTKUpdate2LD2 = sSQLUpdate.ToString();
                                        }
                                        SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD2;
                                    }
                                    else
                                    {
                                        if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(2).AsDateTime().Date)
                                        {
                                            if (sSQLUpdateARDEBSTKUpdate2LD3 == "")
                                            {
                                                sSQLUpdate.Length = 0;
                                                sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                                sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                                sSQLUpdate.Append(", ");
                                                sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                                sSQLUpdateARDEBSTKUpdate2LD3 = sSQLUpdate.ToString();
                                            }
                                            SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD3;
                                        }
                                        else
                                        {
                                            // When the transaction is older than all three slots,
                                            // only the current-period totals and attributes are
                                            // updated.
                                            SqlCommandARDEBSTKUpdate2.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate2;
                                        }
                                    }
                                }
                                SqlCommandARDEBSTKUpdate2.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate2.Transaction = dataClass.sqlInterface.dbSqlTran;
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Value = dcCost;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Value = lb_balance;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Value = lb_Cost;
                                // Each total is passed to both its month and year parameter. This
                                // matches the record-object path, which adds the same lb_ amount
                                // to both the MTD_ and YTD_ fields.
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Value = lb_Cost;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[8].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate2.Parameters[9].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate2.Parameters[10].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate2.Parameters[11].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate2.Parameters[12].Value = sCatg;
                                SqlCommandARDEBSTKUpdate2.Parameters[13].Value = sBrand;
                                SqlCommandARDEBSTKUpdate2.Parameters[14].Value = sProdClass;

                                SqlCommandARDEBSTKUpdate2.Parameters[15].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[16].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[17].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[18].Value = sDissn;
                                SqlCommandARDEBSTKUpdate2.Parameters[19].Value = sProductGroup;
                                SqlCommandARDEBSTKUpdate2.Parameters[20].Value = sItemCode;
                                SqlCommandARDEBSTKUpdate2.Parameters[21].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[22].Value = sBatchNo;

                                // Zero rows changed here sends the group to the record-object
                                // path, which adds to MTD and YTD in memory instead.
                                iResult = SqlCommandARDEBSTKUpdate2.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    sCommonInfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter SqlParm in SqlCommandARDEBSTKUpdate2.Parameters)
                                    {
                                        sCommonInfo = sCommonInfo + SqlParm.Value?.ToString() + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.02: "
                                                                    + SqlCommandARDEBSTKUpdate2.CommandText
                                                                    + sCommonInfo + " Result: " + iResult);
                                }
                            }
                        }
                        else
                        {
                            // Update5 covers an invoice when sales stock posting is off. It has
                            // only Date, Qty, Cost and Price followed by the attributes and the
                            // key, 15 parameters in all, and posts no totals.
                            if (sSQLUpdateARDEBSTKUpdate5 == "")
                            {
                                SqlCommandARDEBSTKUpdate5.CommandType = CommandType.Text;
                                SqlCommandARDEBSTKUpdate5.CommandText = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Clear();
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Qty", SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Direction = ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[1].Value = 0.0M;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Cost", SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Direction = ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[2].Value = 0.0M;
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Price", SqlDbType.Decimal);
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Direction = ParameterDirection.InputOutput;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Precision = 22;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Scale = 4;
                                SqlCommandARDEBSTKUpdate5.Parameters[3].Value = 0.0M;

                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                SqlCommandARDEBSTKUpdate5.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                // The cached Update5 text starts with ", " so that it can follow a
                                // LastDate fragment directly. This is why the three date variants
                                // append it with no separator of their own.
                                sSQLUpdate.Length = 0;
                                sSQLUpdate.Append(", ");
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                sSQLUpdateARDEBSTKUpdate5 = sSQLUpdate.ToString();
                            }
                            // The slot is chosen by the same three-date cascade as the other
                            // invoice statements. Here the slot decides which last-date columns
                            // are written along with the attributes.
                            if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(0).AsDateTime().Date)
                            {
                                if (sSQLUpdateARDEBSTKUpdate5LD1 == "")
                                {
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate5);
                                    sSQLUpdateARDEBSTKUpdate5LD1 = sSQLUpdate.ToString();
                                }
                                SqlCommandARDEBSTKUpdate5.CommandText = sSQLUpdateARDEBSTKUpdate5LD1;
                            }
                            else
                            {
                                if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(1).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate5LD2 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate5);
                                        sSQLUpdateARDEBSTKUpdate5LD2 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate5.CommandText = sSQLUpdateARDEBSTKUpdate5LD2;
                                }
                                else
                                {
                                    if (ARTRANS.DATE_RAISED.Date >= LDataRow.Column(2).AsDateTime().Date)
                                    {
                                        if (sSQLUpdateARDEBSTKUpdate5LD3 == "")
                                        {
                                            sSQLUpdate.Length = 0;
                                            sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                            sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate5);
                                            sSQLUpdateARDEBSTKUpdate5LD3 = sSQLUpdate.ToString();
                                        }
                                        SqlCommandARDEBSTKUpdate5.CommandText = sSQLUpdateARDEBSTKUpdate5LD3;
                                    }
                                    else
                                    {
                                        // When no slot matches, the cached text cannot be used
                                        // because it starts with a comma. Others and Condition are
                                        // therefore joined directly, and only the attribute
                                        // columns change.
                                        SqlCommandARDEBSTKUpdate5.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKOthers + sSQLUpdateARDEBSTKCondition;
                                    }
                                }
                            }
                            SqlCommandARDEBSTKUpdate5.Connection = dataClass.sqlInterface.dbConnection;
                            SqlCommandARDEBSTKUpdate5.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // Date, Qty, Cost and Price are bound even when the text has no
                            // last-date fragment. Positions 4 onward follow the same
                            // attribute-then-key order as in the other commands.
                            SqlCommandARDEBSTKUpdate5.Parameters[0].Value = ARTRANS.DATE_RAISED;
                            SqlCommandARDEBSTKUpdate5.Parameters[1].Value = dcCost;
                            SqlCommandARDEBSTKUpdate5.Parameters[2].Value = lb_balance;
                            SqlCommandARDEBSTKUpdate5.Parameters[3].Value = ARDETAIL.PRICE;
                            SqlCommandARDEBSTKUpdate5.Parameters[4].Value = sCatg;
                            SqlCommandARDEBSTKUpdate5.Parameters[5].Value = sBrand;
                            SqlCommandARDEBSTKUpdate5.Parameters[6].Value = sProdClass;


                            SqlCommandARDEBSTKUpdate5.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                            SqlCommandARDEBSTKUpdate5.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                            SqlCommandARDEBSTKUpdate5.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                            SqlCommandARDEBSTKUpdate5.Parameters[10].Value = sDissn;
                            SqlCommandARDEBSTKUpdate5.Parameters[11].Value = sProductGroup;
                            SqlCommandARDEBSTKUpdate5.Parameters[12].Value = sItemCode;
                            SqlCommandARDEBSTKUpdate5.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                            SqlCommandARDEBSTKUpdate5.Parameters[14].Value = sBatchNo;

                            // Even though no totals are posted, a zero row count still sends this
                            // group to the record-object path.
                            iResult = SqlCommandARDEBSTKUpdate5.ExecuteNonQuery();

                            if (dataClass.iDebugLevel > 2)
                            {
                                sCommonInfo = " - Params: ";
                                foreach (System.Data.SqlClient.SqlParameter SqlParm in SqlCommandARDEBSTKUpdate5.Parameters)
                                {
                                    sCommonInfo = sCommonInfo + SqlParm.Value?.ToString() + "|";
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.03: "
                                                                    + SqlCommandARDEBSTKUpdate5.CommandText
                                                                    + sCommonInfo + " Result: " + iResult);
                            }
                        }
                    }
                    else
                    {
                        // Credit lines never update the last-date history, so Update6 and Update7
                        // carry no date parameter and need no variant for each slot.
                        if (bUpdateSalesStock)
                        {
                            if (FUTURE_PERIOD)
                            {
                                // Update6 posts future-period totals for a credit. Its four totals
                                // take positions 0 to 3, followed by the attributes and the key,
                                // 15 parameters in all. The cached text includes the full UPDATE
                                // prefix because there is only one variant.
                                if (sSQLUpdateARDEBSTKUpdate6 == "")
                                {
                                    SqlCommandARDEBSTKUpdate6.CommandType = CommandType.Text;
                                    SqlCommandARDEBSTKUpdate6.CommandText = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@QtyF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Value = 0.0M;

                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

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
                                    sSQLUpdateARDEBSTKUpdate6 = sSQLUpdate.ToString();

                                }
                                // The text is assigned from the cache on every execution because
                                // the command's own text is only set here.
                                SqlCommandARDEBSTKUpdate6.CommandText = sSQLUpdateARDEBSTKUpdate6;
                                SqlCommandARDEBSTKUpdate6.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate6.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // The future totals are signed by iSign, so the row is adjusted by
                                // the same signed amounts the record-object path adds to its
                                // FUTURE_ fields.
                                SqlCommandARDEBSTKUpdate6.Parameters[0].Value = lb_Cost;
                                SqlCommandARDEBSTKUpdate6.Parameters[1].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate6.Parameters[2].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate6.Parameters[3].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate6.Parameters[4].Value = sCatg;
                                SqlCommandARDEBSTKUpdate6.Parameters[5].Value = sBrand;
                                SqlCommandARDEBSTKUpdate6.Parameters[6].Value = sProdClass;


                                SqlCommandARDEBSTKUpdate6.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[10].Value = sDissn;
                                SqlCommandARDEBSTKUpdate6.Parameters[11].Value = sProductGroup;
                                SqlCommandARDEBSTKUpdate6.Parameters[12].Value = sItemCode;
                                SqlCommandARDEBSTKUpdate6.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[14].Value = sBatchNo;

                                iResult = SqlCommandARDEBSTKUpdate6.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    sCommonInfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter SqlParm in SqlCommandARDEBSTKUpdate6.Parameters)
                                    {
                                        sCommonInfo = sCommonInfo + SqlParm.Value?.ToString() + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.04: "
                                                                    + SqlCommandARDEBSTKUpdate6.CommandText
                                                                    + sCommonInfo + " Result: " + iResult);
                                }
                            }
                            else
                            {
                                // Update7 posts current-period totals for a credit as M and Y
                                // pairs at positions 0 to 7, followed by the attributes at 8 to 10
                                // and the key at 11 to 18.
                                if (sSQLUpdateARDEBSTKUpdate7 == "")
                                {
                                    SqlCommandARDEBSTKUpdate7.CommandType = CommandType.Text;
                                    SqlCommandARDEBSTKUpdate7.CommandText = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Value = 0.0M;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Value = 0.0M;

                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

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
                                    sSQLUpdateARDEBSTKUpdate7 = sSQLUpdate.ToString();
                                }
                                SqlCommandARDEBSTKUpdate7.CommandText = sSQLUpdateARDEBSTKUpdate7;
                                SqlCommandARDEBSTKUpdate7.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate7.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Each pair receives the same amount. This mirrors the
                                // record-object path, where both branches add lb_Cost and
                                // lb_Rebate to MTD and YTD alike.
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Value = lb_Cost;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Value = lb_Cost;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Value = lb_Rebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Value = lb_Sales;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Value = lb_QtyTotal;
                                SqlCommandARDEBSTKUpdate7.Parameters[8].Value = sCatg;
                                SqlCommandARDEBSTKUpdate7.Parameters[9].Value = sBrand;
                                SqlCommandARDEBSTKUpdate7.Parameters[10].Value = sProdClass;


                                SqlCommandARDEBSTKUpdate7.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[14].Value = sDissn;
                                SqlCommandARDEBSTKUpdate7.Parameters[15].Value = sProductGroup;
                                SqlCommandARDEBSTKUpdate7.Parameters[16].Value = sItemCode;
                                SqlCommandARDEBSTKUpdate7.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[18].Value = sBatchNo;

                                // A zero row count here also sends the group to the record-object
                                // path, which makes the same current-period additions in memory.
                                iResult = SqlCommandARDEBSTKUpdate7.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    sCommonInfo = " - Params: ";
                                    foreach (System.Data.SqlClient.SqlParameter SqlParm in SqlCommandARDEBSTKUpdate7.Parameters)
                                    {
                                        sCommonInfo = sCommonInfo + SqlParm.Value?.ToString() + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 10000.05: "
                                                                    + SqlCommandARDEBSTKUpdate7.CommandText
                                                                    + sCommonInfo + " Result: " + iResult);
                                }
                            }
                        }
                    }
                    // The weekly accumulators are updated only when a statement actually changed a
                    // row. The record-object path adds the same unsigned amounts,
                    // lb_SalesBatchTotal and dcPrice, whenever bUpdateSalesStock and
                    // bDoWeeklySales hold. As a result, each group adds to the weekly totals once,
                    // whichever path posts it.
                    if (iResult != 0)
                    {
                        if (bUpdateSalesStock)
                        {
                            if (bDoWeeklySales)
                            {
                                dcLocLineSales = dcLocLineSales + lb_SalesBatchTotal;
                                dcLocLineCost = dcLocLineCost + (dcPrice);
                            }
                        }
                    }
                }
                // This path runs when no summary row was found, when neither flag selected a
                // statement, or when the update changed no rows.
                if (iResult == 0)
                {
                    // The record lookup uses sStockCode and sLocn from the summary entry. The SQL
                    // path used the line's item and warehouse instead.
                    if (FindArdebstk(ARDETAIL.BRANCH.TrimEnd(), ARDETAIL.DEBTOR.TrimEnd(),
                        ARTRANS.SALESMAN.TrimEnd(), sDissn,
                        sProductGroup, sStockCode, sLocn, sBatchNo))
                    {
                        // For an existing record, the record is reread and only blank attributes
                        // are filled from the masters. Values already stored are kept.
                        ARDEBSTK.Reread();
                        if (ARDEBSTK.CUST_CATEGORY == "")
                            ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
                        if (ARDEBSTK.BRAND == "")
                            ARDEBSTK.BRAND = SAMASTER.BRAND;
                        if (ARDEBSTK.PRODUCT_CLASS == "")
                            ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                    }
                    else
                    {
                        // For a missing record, the attributes are always taken from the masters,
                        // and EDIT_STATUS is set to 11 before the save at the end.
                        ARDEBSTK.Reread();
                        ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
                        ARDEBSTK.BRAND = SAMASTER.BRAND;
                        ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;

                        ARDEBSTK.EDIT_STATUS = 11;
                    }

                    // Only invoices update the three-slot history, which holds the newest entry
                    // first. Example: with slots of the 10th, 5th and 1st, a transaction on the
                    // 12th gives 12th, 10th, 5th; one on the 7th gives 10th, 7th, 5th; one older
                    // than the 1st leaves the slots unchanged. These tests compare full DateTime
                    // values, whereas the SQL path compares only the date part.
                    if (bInvoice)
                    {
                        if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_1)
                        {
                            // The older slots are shifted first, so no value is overwritten before
                            // it has been copied into the next slot.
                            ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                            ARDEBSTK.LAST_DATE_2 = ARDEBSTK.LAST_DATE_1;
                            ARDEBSTK.LAST_DATE_1 = ARTRANS.DATE_RAISED;

                            ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                            ARDEBSTK.LAST_QTY_2 = ARDEBSTK.LAST_QTY_1;
                            ARDEBSTK.LAST_QTY_1 = dcCost;

                            ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                            ARDEBSTK.LAST_COST_2 = ARDEBSTK.LAST_COST_1;
                            ARDEBSTK.LAST_COST_1 = lb_balance;

                            ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                            ARDEBSTK.LAST_PRICE_2 = ARDEBSTK.LAST_PRICE_1;
                            ARDEBSTK.LAST_PRICE_1 = ARDETAIL.PRICE;
                        }
                        else
                        {
                            // A transaction older than slot 1 but not older than slot 2 shifts
                            // only slots 2 and 3. Slot 1 is left as it is.
                            if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_2)
                            {
                                ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                                ARDEBSTK.LAST_DATE_2 = ARTRANS.DATE_RAISED;

                                ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                                ARDEBSTK.LAST_QTY_2 = dcCost;

                                ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                                ARDEBSTK.LAST_COST_2 = lb_balance;

                                ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                                ARDEBSTK.LAST_PRICE_2 = ARDETAIL.PRICE;
                            }
                            else
                            {
                                // A transaction that only reaches slot 3 replaces slot 3 and
                                // shifts nothing.
                                if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_3)
                                {
                                    ARDEBSTK.LAST_DATE_3 = ARTRANS.DATE_RAISED;

                                    ARDEBSTK.LAST_QTY_3 = dcCost;

                                    ARDEBSTK.LAST_COST_3 = lb_balance;

                                    ARDEBSTK.LAST_PRICE_3 = ARDETAIL.PRICE;
                                }
                            }
                        }
                    }

                    // Totals are posted only when bUpdateSalesStock is set. Without it, the save
                    // stores only the history and attribute changes.
                    if (bUpdateSalesStock)
                    {
                        // Weekly sales are added in both current and future periods, using the
                        // share before iSign is applied.
                        if (bDoWeeklySales) dcLocLineSales = dcLocLineSales + lb_SalesBatchTotal;

                        // In the current period, the same signed amounts go to both MTD and YTD.
                        // The invoice and credit branches add identical expressions, because iSign
                        // and the rebate sign are already in lb_Cost and lb_Rebate.
                        if (!FUTURE_PERIOD)
                        {
                            if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + (dcPrice);
                            if (bInvoice)
                            {
                                ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + lb_Cost;
                                ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + lb_Cost;
                                ARDEBSTK.MTD_REBATE = ARDEBSTK.MTD_REBATE + lb_Rebate;
                                ARDEBSTK.YTD_REBATE = ARDEBSTK.YTD_REBATE + lb_Rebate;
                            }
                            else
                            {
                                ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + (lb_Cost);
                                ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + (lb_Cost);
                                ARDEBSTK.MTD_REBATE = ARDEBSTK.MTD_REBATE + (lb_Rebate);
                                ARDEBSTK.YTD_REBATE = ARDEBSTK.YTD_REBATE + (lb_Rebate);
                            }

                            ARDEBSTK.MTD_SALES = ARDEBSTK.MTD_SALES + lb_Sales;
                            ARDEBSTK.YTD_SALES = ARDEBSTK.YTD_SALES + lb_Sales;
                            ARDEBSTK.MTD_QTY = ARDEBSTK.MTD_QTY + lb_QtyTotal;
                            ARDEBSTK.YTD_QTY = ARDEBSTK.YTD_QTY + lb_QtyTotal;
                        }
                        else
                        {
                            // In a future period, only the FUTURE_ fields change, and MTD and YTD
                            // are left alone. Weekly cost is still added in both branches.
                            if (bInvoice)
                            {
                                ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + lb_Cost;
                                ARDEBSTK.FUTURE_REBATE = ARDEBSTK.FUTURE_REBATE + lb_Rebate;
                                if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + (dcPrice);
                            }
                            else
                            {
                                ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + (lb_Cost);
                                ARDEBSTK.FUTURE_REBATE = ARDEBSTK.FUTURE_REBATE + (lb_Rebate);
                                if (bDoWeeklySales) dcLocLineCost = dcLocLineCost + (dcPrice);
                            }
                            ARDEBSTK.FUTURE_SALES = ARDEBSTK.FUTURE_SALES + lb_Sales;
                            ARDEBSTK.FUTURE_QTY = ARDEBSTK.FUTURE_QTY + lb_QtyTotal;
                        }
                    }
                    // The record is saved for every group that reaches this path, even when only
                    // attributes or EDIT_STATUS changed.
                    ARDEBSTK.Save();
                }
            }
            // Reached after every group has been posted. The matching entry log point is 50000.
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummaryArdebstkForBatche - LogPoint: 59999");
        }
    }
}
