/*
 * Posts the current ARDETAIL line into the ARDEBSTK summary for its branch, debtor, salesman,
 * dissection, product group, stock code, warehouse and batch. updateSalesSummary first works out
 * signed cost, rebate, sales and quantity. It then looks the summary row up with
 * SqlCommandARDEBSTKFind and, when a row comes back, applies the amounts with one or two UPDATE
 * statements chosen by bInvoice, bUpdateSalesStock, bStockLineNoUpdate, FUTURE_PERIOD and the
 * calendar setting. When none of them changes a row, it loads or defaults the ARDEBSTK record,
 * applies the same rules in memory and saves it. Each UPDATE runs on dataClass.sqlInterface's
 * connection and transaction.
 */
namespace FennoRel;

using System;
using Brarara;
using System.Data;
using System.Data.SqlClient;
using Columns = Brarara.Columns;

public partial class ZALROTIX

{
    #region CLASS METHODS

    /// <summary>
    /// Updates one ARDEBSTK summary row for the current ARDETAIL line, reading ARDETAIL, ARTRANS,
    /// ARMASTER, SAMASTER and several class flags set by the caller. The set-based UPDATE path runs
    /// first, and the method returns early when the last statement it ran reports at least one
    /// changed row. Otherwise it goes through FindArdebstk or SetArdebstkDefaults, changes the
    /// record in memory and calls Save. It returns nothing; its effects are the database rows, the
    /// shared command objects and SQL fields it rebuilds, and dcLocLineSales when bDoWeeklySales is
    /// on.
    /// </summary>
    private void updateSalesSummary()
    {
        // The entry trace at information level carries the transaction and line number, so each
        // posted line can be matched with the verbose LogPoint 10000.xx entries written after each
        // UPDATE further down.
        dataClass.logTrace.WriteInformation($"MidaLix.ZALROTIX.updateSalesSummary - TRAN: {this.ARDETAIL.TRAN_NO.TrimEnd()} LINE: {this.ARDETAIL.LINE_NO} - LogPoint: 50000");
        // The key values are trimmed once here, so the same strings feed the find command, every
        // UPDATE and FindArdebstk. The marker tests below also compare against these trimmed
        // copies rather than the raw record fields.
        string TempItem, TempProdGroup, TempDissn, TempBatch;
        TempItem = ARDETAIL.ITEM.TrimEnd();
        TempProdGroup = SAMASTER.PROD_GROUP.TrimEnd();
        TempDissn = ARDETAIL.DISSECTION.TrimEnd();
        // Freight items replace both dissection and product group with the marker ****F, and other
        // items use ****O, so their summary rows are keyed by the marker instead of the real
        // dissection and group. The checks run in order, so an item for which both IsFreight and
        // IsOther return true is treated as freight.
        if (IsFreight(TempItem))
        {
            TempDissn = "****F";
            TempProdGroup = "****F";
        }
        else if (IsOther(TempItem))
        {
            TempDissn = "****O";
            TempProdGroup = "****O";
        }
        else if (IsMisc(TempItem))
        {
            // Misc items replace only the product group with ****M and keep their real dissection,
            // so they still split by dissection. The ****M marker also stops brand and product
            // class from being filled from SAMASTER later on.
            TempProdGroup = "****M";
        } // if misc
        // Batch is always empty here, so every lookup and UPDATE in this method matches on an
        // empty batch value.
        TempBatch = "";

        this.SqlCommandARDEBSTKFind.CommandType = CommandType.Text;
        // The find command is prepared only once: while its CommandText is empty, the SQL from
        // sSQLSelectARDEBSTKFind and eight VarChar parameters are attached. Later calls reuse both
        // and only overwrite values by position, so the order of these Add calls fixes the meaning
        // of indexes 0 to 7 used just below.
        if (this.SqlCommandARDEBSTKFind.CommandText == "")
        {
            this.SqlCommandARDEBSTKFind.CommandText = this.sSQLSelectARDEBSTKFind;
            this.SqlCommandARDEBSTKFind.Parameters.Clear();
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
            this.SqlCommandARDEBSTKFind.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
        }
        // Values are assigned by index in the Add order above: 0 branch, 1 debtor, 2 salesman, 3
        // dissection, 4 product group, 5 stock code, 6 warehouse, 7 batch. Reordering one list
        // without the other would search with values bound to the wrong parameter names.
        this.SqlCommandARDEBSTKFind.Parameters[0].Value = this.ARDETAIL.BRANCH.TrimEnd();
        this.SqlCommandARDEBSTKFind.Parameters[1].Value = this.ARDETAIL.DEBTOR.TrimEnd();
        this.SqlCommandARDEBSTKFind.Parameters[2].Value = this.ARTRANS.SALESMAN.TrimEnd();
        this.SqlCommandARDEBSTKFind.Parameters[3].Value = TempDissn;
        this.SqlCommandARDEBSTKFind.Parameters[4].Value = TempProdGroup;
        this.SqlCommandARDEBSTKFind.Parameters[5].Value = TempItem;
        this.SqlCommandARDEBSTKFind.Parameters[6].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
        this.SqlCommandARDEBSTKFind.Parameters[7].Value = TempBatch;

        Decimal DecLocCost,
                DecLocRebate,
                DecLocSales,
                DecLocLastCost;
        // Posted cost is the rounded line cost less the rebate, multiplied by iSign and then
        // passed through DecimalEx.Round. For example dcRoundedCost 100, dcRebateAmount 10 and
        // iSign -1 give -90. This value feeds the cost columns of every UPDATE and the MTD, YTD or
        // FUTURE cost fields of the in-memory path.
        DecLocCost = this.DecimalEx.Round((this.dcRoundedCost - this.dcRebateAmount) * this.iSign);
        // Rebate is posted separately with the same sign, so with the figures above it becomes
        // -10; cost and rebate together add back to the signed rounded cost of -100.
        DecLocRebate = this.DecimalEx.Round(this.dcRebateAmount * this.iSign);
        // Last cost is a per-unit figure, unsigned and not rounded. Lines whose dissection became
        // ****F or ****O use dcRoundedCost; all others use ARDETAIL.COST. For example COST 120,
        // rebate 20 and QUANTITY 4 give 25. Because it divides by QUANTITY, a zero quantity raises
        // DivideByZeroException here, before any database work, even on paths that never use the
        // result.
        if ((TempDissn == "****F") || (TempDissn == "****O"))
            DecLocLastCost = (this.dcRoundedCost - this.dcRebateAmount) / this.ARDETAIL.QUANTITY;
        else
            DecLocLastCost = (this.ARDETAIL.COST - this.dcRebateAmount) / this.ARDETAIL.QUANTITY;
        // Sales is gross less discount divided by INVOICE_RATE and rounded, so GROSS 220, DISCOUNT
        // 20 and INVOICE_RATE 2 give 100. An INVOICE_RATE of zero raises DivideByZeroException.
        // This unsigned value is what dcLocLineSales receives for weekly sales.
        DecLocSales = this.DecimalEx.Round((this.ARDETAIL.GROSS - this.ARDETAIL.DISCOUNT) / this.ARTRANS.INVOICE_RATE);
        Decimal DecLocSalesSigned, DecLocQty;
        // Signed sales and quantity are what the totals receive: with iSign -1, sales of 100 post
        // as -100 and a QUANTITY of 4 posts as -4. The last-purchase fields instead take the raw
        // QUANTITY and the unsigned per-unit cost.
        DecLocSalesSigned = DecLocSales * this.iSign;
        DecLocQty = this.ARDETAIL.QUANTITY * this.iSign;
        // rowsAffected stays 0 unless an UPDATE runs, and each UPDATE overwrites it. Its final
        // value decides whether a current-period UPDATE follows a future-period one, and whether
        // the method returns early or moves on to the in-memory record.
        int rowsAffected = 0;
        string sDebugLevelInfo;
        // Holds the parameter dump for verbose logging; each UPDATE branch restarts it before
        // appending its own values.
        sDebugLevelInfo = string.Empty;
        // Columns 0 to 2 of the result are compared with the transaction date in every date-slot
        // test below, and columns 3 to 5 supply customer category, brand and product class.
        Brarara.Columns dtSelect = this.dataClass.FindARow(this.SqlCommandARDEBSTKFind);
        // Only a non-empty result enters the UPDATE paths. An empty result skips them entirely and
        // leaves rowsAffected at 0, so the line is posted through FindArdebstk and Save instead.
        if (dtSelect.Count > 0)

        {
            // LogPoint 10000.00 marks that the find returned a row and the UPDATE path is being
            // taken.
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.00");
            string TempCustCatg, TempBrand, TempProdClass;
            // Customer category comes from the stored row and falls back to ARMASTER.CUST_CATEGORY
            // only when the stored value is empty, so a stored category is passed back unchanged
            // and only an empty one gets filled.
            TempCustCatg = dtSelect.Column(3).AsString();
            if (TempCustCatg == "")
                TempCustCatg = this.ARMASTER.CUST_CATEGORY;
            TempBrand = dtSelect.Column(4).AsString();
            TempProdClass = dtSelect.Column(5).AsString();
            // Brand and product class are filled from SAMASTER only for real product groups. For
            // the ****F, ****O and ****M markers an empty stored brand or class stays empty and is
            // passed to the UPDATE as an empty string.
            if ((TempProdGroup != "****F") && (TempProdGroup != "****O") && (TempProdGroup != "****M"))

            {
                if (TempBrand == "")
                    TempBrand = this.SAMASTER.BRAND;
                if (TempProdClass == "")
                    TempProdClass = this.SAMASTER.PROD_CLASS;
            }
            // The invoice branch can also refresh the last-purchase date, quantity, cost and price
            // through an extra SET fragment; the else branch never touches those fields. Within
            // each branch, bUpdateSalesStock decides whether cost, rebate, sales and quantity
            // totals move at all.
            if (bInvoice)

            {
                // With bUpdateSalesStock set, totals are posted. Without it, an invoice only
                // refreshes last-purchase details through SqlCommandARDEBSTKUpdate5.
                if (bUpdateSalesStock)

                {
                    // When bStockLineNoUpdate is false, Update1 and Update2 run and both include
                    // quantity fragments. When it is true, the else branch uses Update3 and
                    // Update4, which post cost, rebate and sales but leave quantity totals alone.
                    if (!this.bStockLineNoUpdate)

                    {
                        // A future-period line first tries SqlCommandARDEBSTKUpdate1, which uses
                        // the F fragments. With calendar periods in use it excludes rows whose
                        // YEAR_PERIOD equals the transaction period, so a row already in that
                        // period matches nothing here and is picked up by the current-period
                        // statement that follows.
                        if (this.FUTURE_PERIOD)

                        {
                            // Unlike Update6 and Update8, this command is rebuilt from empty text
                            // and an empty parameter list on every call. The optional last-date
                            // fragment and its four parameters depend on this line's date, and
                            // they shift every later parameter position.
                            this.SqlCommandARDEBSTKUpdate1.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate1.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Clear();
                            // The four amount parameters are decimal with precision 22, scale 4
                            // and InputOutput direction, starting at 0; real values are assigned
                            // after the SQL is assembled. Positions 0 to 3 are cost, rebate, sales
                            // and quantity.
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@CostF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate1.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@RebateF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate1.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@SalesF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate1.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[2].Value = 0;
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@QtyF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate1.Parameters[3].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[3].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[3].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[3].Value = 0;

                            // Picks the last-purchase slot for the transaction by comparing dates
                            // without time against stored columns 0, 1 and 2 in that order. The
                            // field is reset first so a choice from an earlier call cannot carry
                            // over. With stored dates on days 10, 6 and 2 of a month, a line
                            // raised on day 8 takes the second fragment, and one raised on day 1
                            // takes none and leaves the last-purchase fields alone.
                            this.sSQLUpdateARDEBSTKUpdate1LD1 = string.Empty;
                            if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(0).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate1LD1 = this.sSQLUpdateARDEBSTKLastDate1;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(1).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate1LD1 = this.sSQLUpdateARDEBSTKLastDate2;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(2).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate1LD1 = this.sSQLUpdateARDEBSTKLastDate3;
                            }
                            // Only when a slot was chosen are @Date, @Qty, @Cost and @Price added,
                            // at positions 4 to 7. @Date starts as NEXUS_NULL_DATE and the
                            // decimals at 0, and all four are overwritten before execution. Their
                            // presence shifts every later parameter up by four.
                            if (this.sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE;
                                this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Qty", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Value = 0;
                                this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Cost", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Value = 0;
                                this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Price", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Value = 0;
                            }
                            // The eleven VarChar parameters carry customer category, brand and
                            // product class for the SET list, followed by the eight key values;
                            // their sizes match the key parameters of the find command.
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            // @TranPeriod is added only when calendar periods are in use. It must
                            // come last, because its index is taken as the one after the batch
                            // parameter.
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                            {
                                this.SqlCommandARDEBSTKUpdate1.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate1.Parameters["@TranPeriod"].Value = 0;
                            }
                            // sSQLUpdate is a shared builder, and setting Length to 0 clears text
                            // left by an earlier statement. The SET list is cost and rebate,
                            // sales, quantity, the optional slot fragment, then
                            // sSQLUpdateARDEBSTKOthers, followed by the condition, with commas
                            // only between items.
                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateF);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesF);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyF);
                            if (this.sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(String.Empty) != 0)

                            {
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKUpdate1LD1);
                            }
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            // With calendar periods on, the NOT condition limits this future
                            // UPDATE to rows whose YEAR_PERIOD differs from the transaction
                            // period. This complements the equality condition that the
                            // current-period UPDATE adds below.
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                this.sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");
                            this.SqlCommandARDEBSTKUpdate1.CommandText = this.sSQLUpdate.ToString();

                            // Connection and transaction are taken from dataClass.sqlInterface on
                            // each call, so this UPDATE joins whatever transaction the caller has
                            // open and is committed or rolled back with it.
                            this.SqlCommandARDEBSTKUpdate1.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate1.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // The amount values are the signed figures from the top of the method:
                            // cost, rebate, signed sales and signed quantity.
                            this.SqlCommandARDEBSTKUpdate1.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[1].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[2].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate1.Parameters[3].Value = DecLocQty;
                            // Values from index 4 on depend on the same slot test used to build
                            // the SQL. With a slot, 4 to 7 take date, raw quantity, per-unit last
                            // cost and price, and the text values start at 8. Without one, the
                            // text values start at 4. Both lists must stay in step with the Add
                            // calls above.
                            if (this.sSQLUpdateARDEBSTKUpdate1LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate1.Parameters[4].Value = this.ARTRANS.DATE_RAISED;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Value = this.ARDETAIL.QUANTITY;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Value = DecLocLastCost;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Value = this.ARDETAIL.PRICE;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[8].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[9].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[10].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[11].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[12].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[13].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[14].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[15].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[16].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[17].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[18].Value = TempBatch;
                                // The transaction period is year times 100 plus period, so
                                // YEAR_RAISED 31 and PERIOD_RAISED 4 give 3104. It sits at index
                                // 19 with a slot and at 15 without.
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.SqlCommandARDEBSTKUpdate1.Parameters[19].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            else
                            {
                                this.SqlCommandARDEBSTKUpdate1.Parameters[4].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[5].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[6].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[7].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[8].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[9].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[10].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[11].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[12].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate1.Parameters[13].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate1.Parameters[14].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.SqlCommandARDEBSTKUpdate1.Parameters[15].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            // ExecuteNonQuery returns the number of rows updated, which both the
                            // current-period condition and the final early-return check read.
                            rowsAffected = this.SqlCommandARDEBSTKUpdate1.ExecuteNonQuery();
                            // Above debug level 2, the SQL text, every parameter value followed by
                            // a | separator, and the row count are written as verbose trace under
                            // LogPoint 10000.01.
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate1.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.01: " + this.SqlCommandARDEBSTKUpdate1.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                        // Operator precedence makes this read as: not future, or (calendar periods
                        // on and future and rowsAffected is 0). A current-period line always runs
                        // Update2. A future line with calendar periods runs it only when Update1
                        // matched nothing, which includes a row already in the transaction's
                        // YEAR_PERIOD. A future line without calendar periods never runs it, even
                        // when Update1 found no row.
                        if (!this.FUTURE_PERIOD || this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD && rowsAffected == 0)

                        {
                            // Update2 posts into the month and year totals using the C fragments,
                            // and like Update1 it is rebuilt in full on every call.
                            this.SqlCommandARDEBSTKUpdate2.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate2.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Clear();

                            // Amounts come in M and Y pairs at positions 0 to 7. Cost, rebate,
                            // sales and quantity are each bound twice, once under the M name and
                            // once under the Y name, and both receive the same value below.
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[2].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[3].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[3].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[3].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[3].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[4].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[4].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[4].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[4].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[5].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[5].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[5].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[5].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[6].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[6].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[6].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[6].Value = 0;
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate2.Parameters[7].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[7].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[7].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[7].Value = 0;

                            // The slot test is repeated into Update2's own field, so the fragment
                            // and parameter positions fit this command whether or not Update1 ran
                            // first.
                            this.sSQLUpdateARDEBSTKUpdate2LD1 = string.Empty;
                            if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(0).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate2LD1 = this.sSQLUpdateARDEBSTKLastDate1;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(1).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate2LD1 = this.sSQLUpdateARDEBSTKLastDate2;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(2).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate2LD1 = this.sSQLUpdateARDEBSTKLastDate3;
                            }
                            // With a slot, @Date, @Qty, @Cost and @Price take positions 8 to 11,
                            // and the text parameters move from 8 to 12.
                            if (this.sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE;
                                this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Qty", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Value = 0;
                                this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Cost", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Value = 0;
                                this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Price", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Value = 0;
                            }
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            // @TranPeriod is added here only when calendar periods are on and the
                            // line is future-period, which is exactly when this statement runs
                            // after Update1 matched nothing. A current-period line gets no period
                            // condition at all.
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.SqlCommandARDEBSTKUpdate2.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate2.Parameters["@TranPeriod"].Value = 0;
                            }
                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyC);
                            if (this.sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(String.Empty) != 0)

                            {
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKUpdate2LD1);
                            }
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)

                            {
                                // The equality limits the update to rows whose YEAR_PERIOD is the
                                // transaction period, the same rows Update1 excluded. Because
                                // Update2 runs in this case only after Update1 changed no row,
                                // these two statements never post one calendar future line into
                                // both future and current columns.
                                this.sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                            }
                            this.SqlCommandARDEBSTKUpdate2.CommandText = this.sSQLUpdate.ToString();
                            this.SqlCommandARDEBSTKUpdate2.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate2.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // Each pair receives the same signed amount. With the earlier figures,
                            // CostM and CostY are both -90, so month and year totals move
                            // together.
                            this.SqlCommandARDEBSTKUpdate2.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[1].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[2].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[3].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[4].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[5].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[6].Value = DecLocQty;
                            this.SqlCommandARDEBSTKUpdate2.Parameters[7].Value = DecLocQty;
                            // The index layout mirrors the Add calls. With a slot, 8 to 11 hold
                            // date, raw quantity, per-unit cost and price, text values start at
                            // 12, and @TranPeriod is 23. Without a slot, text values start at 8
                            // and @TranPeriod is 19.
                            if (this.sSQLUpdateARDEBSTKUpdate2LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate2.Parameters[8].Value = this.ARTRANS.DATE_RAISED;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Value = this.ARDETAIL.QUANTITY;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Value = DecLocLastCost;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Value = this.ARDETAIL.PRICE;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[12].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[13].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[14].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[15].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[16].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[17].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[18].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[19].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[20].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[21].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[22].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                    this.SqlCommandARDEBSTKUpdate2.Parameters[23].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            else
                            {
                                this.SqlCommandARDEBSTKUpdate2.Parameters[8].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[9].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[10].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[11].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[12].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[13].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[14].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[15].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[16].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate2.Parameters[17].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate2.Parameters[18].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                    this.SqlCommandARDEBSTKUpdate2.Parameters[19].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            // Update2's row count replaces Update1's and is the one the
                            // early-return check sees.
                            rowsAffected = this.SqlCommandARDEBSTKUpdate2.ExecuteNonQuery();
                            // The verbose dump under LogPoint 10000.02 uses the same format as the
                            // Update1 one.
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate2.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.02: " + this.SqlCommandARDEBSTKUpdate2.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                    }

                    else

                    {
                        // The stock-line-no-update variants mirror Update1 and Update2 but drop
                        // every quantity fragment and parameter. Quantity totals are left
                        // unchanged while cost, rebate and sales still post. When a date slot
                        // applies, the last-purchase quantity still comes from ARDETAIL.QUANTITY.
                        if (this.FUTURE_PERIOD)

                        {
                            this.SqlCommandARDEBSTKUpdate3.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate3.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Clear();

                            // Only three amounts are bound here, cost, rebate and sales at 0 to 2,
                            // so the optional slot parameters start at 3 instead of 4.
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@CostF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate3.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@RebateF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate3.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@SalesF", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate3.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[2].Value = 0;

                            // The slot test is repeated into Update3's own field, with the same
                            // three-column comparison as for Update1.
                            this.sSQLUpdateARDEBSTKUpdate3LD1 = string.Empty;
                            if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(0).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate3LD1 = this.sSQLUpdateARDEBSTKLastDate1;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(1).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate3LD1 = this.sSQLUpdateARDEBSTKLastDate2;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(2).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate3LD1 = this.sSQLUpdateARDEBSTKLastDate3;
                            }
                            // With a slot, positions 3 to 6 carry date, quantity, cost and price,
                            // and the text parameters start at 7.
                            if (this.sSQLUpdateARDEBSTKUpdate3LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE;
                                this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Qty", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Value = 0;
                                this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Cost", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Value = 0;
                                this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Price", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Value = 0;
                            }
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                            {
                                this.SqlCommandARDEBSTKUpdate3.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate3.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate3.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate3.Parameters["@TranPeriod"].Value = 0;
                            }

                            // The SET list has no quantity fragment: cost and rebate, sales, the
                            // optional slot fragment, then the shared remainder and the condition,
                            // with the same NOT period test as Update1.
                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateF);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesF);
                            if (this.sSQLUpdateARDEBSTKUpdate3LD1.CompareTo(String.Empty) != 0)

                            {
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKUpdate3LD1);
                            }
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                this.sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");
                            this.SqlCommandARDEBSTKUpdate3.CommandText = this.sSQLUpdate.ToString();

                            this.SqlCommandARDEBSTKUpdate3.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate3.Transaction = dataClass.sqlInterface.dbSqlTran;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[1].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate3.Parameters[2].Value = DecLocSalesSigned;
                            // With a slot, text values start at 7 and @TranPeriod is 18. Without
                            // one, they start at 3 and @TranPeriod is 14.
                            if (this.sSQLUpdateARDEBSTKUpdate3LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate3.Parameters[3].Value = this.ARTRANS.DATE_RAISED;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Value = this.ARDETAIL.QUANTITY;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Value = DecLocLastCost;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Value = this.ARDETAIL.PRICE;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[7].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[8].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[9].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[10].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[11].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[12].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[13].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[14].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[15].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[16].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[17].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.SqlCommandARDEBSTKUpdate3.Parameters[18].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            else
                            {
                                this.SqlCommandARDEBSTKUpdate3.Parameters[3].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[4].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[5].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[6].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[7].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[8].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[9].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[10].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[11].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate3.Parameters[12].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate3.Parameters[13].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.SqlCommandARDEBSTKUpdate3.Parameters[14].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            // This result feeds the following current-period decision in the same
                            // way Update1's does.
                            rowsAffected = this.SqlCommandARDEBSTKUpdate3.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate3.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.03: " + this.SqlCommandARDEBSTKUpdate3.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                        // Same precedence rule as for Update2: it runs for every current-period
                        // line, and for calendar future lines only when Update3 changed no row.
                        if (!this.FUTURE_PERIOD || this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD && rowsAffected == 0)

                        {
                            // Update4 is the quantity-free counterpart of Update2, with six
                            // amounts in M and Y pairs for cost, rebate and sales at positions 0
                            // to 5.
                            this.SqlCommandARDEBSTKUpdate4.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate4.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Clear();

                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@CostM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@CostY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@RebateM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[2].Value = 0;
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@RebateY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[3].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[3].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[3].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[3].Value = 0;
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@SalesM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[4].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[4].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[4].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[4].Value = 0;
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@SalesY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate4.Parameters[5].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[5].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[5].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[5].Value = 0;

                            // The slot test is repeated into Update4's own field; with a slot,
                            // positions 6 to 9 are added.
                            this.sSQLUpdateARDEBSTKUpdate4LD1 = string.Empty;
                            if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(0).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate4LD1 = this.sSQLUpdateARDEBSTKLastDate1;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(1).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate4LD1 = this.sSQLUpdateARDEBSTKLastDate2;
                            }
                            else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(2).AsDateTime().Date)

                            {
                                this.sSQLUpdateARDEBSTKUpdate4LD1 = this.sSQLUpdateARDEBSTKLastDate3;
                            }
                            if (this.sSQLUpdateARDEBSTKUpdate4LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE;
                                this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Qty", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Value = 0;
                                this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Cost", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Value = 0;
                                this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Price", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Value = 0;
                            }
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            // The @TranPeriod parameter and the equality condition appear together
                            // only for calendar future lines, which matches this statement's role
                            // after Update3.
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.SqlCommandARDEBSTKUpdate4.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate4.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate4.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate4.Parameters["@TranPeriod"].Value = 0;
                            }
                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesC);
                            if (this.sSQLUpdateARDEBSTKUpdate4LD1.CompareTo(String.Empty) != 0)

                            {
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKUpdate4LD1);
                            }
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                            }
                            this.SqlCommandARDEBSTKUpdate4.CommandText = this.sSQLUpdate.ToString();

                            this.SqlCommandARDEBSTKUpdate4.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate4.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // Each pair again shares one value. With a slot, text values start at
                            // 10 and @TranPeriod is 21; otherwise they start at 6 and @TranPeriod
                            // is 17.
                            this.SqlCommandARDEBSTKUpdate4.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[1].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[2].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[3].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[4].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate4.Parameters[5].Value = DecLocSalesSigned;
                            if (this.sSQLUpdateARDEBSTKUpdate4LD1.CompareTo(String.Empty) != 0)

                            {
                                this.SqlCommandARDEBSTKUpdate4.Parameters[6].Value = this.ARTRANS.DATE_RAISED;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Value = this.ARDETAIL.QUANTITY;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Value = DecLocLastCost;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Value = this.ARDETAIL.PRICE;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[10].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[11].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[12].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[13].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[14].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[15].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[16].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[17].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[18].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[19].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[20].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                    this.SqlCommandARDEBSTKUpdate4.Parameters[21].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            else
                            {
                                this.SqlCommandARDEBSTKUpdate4.Parameters[6].Value = TempCustCatg;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[7].Value = TempBrand;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[8].Value = TempProdClass;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[9].Value = this.ARDETAIL.BRANCH.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[10].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[11].Value = this.ARTRANS.SALESMAN.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[12].Value = TempDissn;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[13].Value = TempProdGroup;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[14].Value = TempItem;
                                this.SqlCommandARDEBSTKUpdate4.Parameters[15].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                                this.SqlCommandARDEBSTKUpdate4.Parameters[16].Value = TempBatch;
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                    this.SqlCommandARDEBSTKUpdate4.Parameters[17].Value =
                                        (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            }
                            rowsAffected = this.SqlCommandARDEBSTKUpdate4.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate4.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.04: " + this.SqlCommandARDEBSTKUpdate4.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                    }
                }
                else

                {
                    // An invoice line that does not update sales stock only refreshes the
                    // last-purchase slot, and only when the transaction date reaches one of the
                    // stored dates. When no slot applies, no UPDATE runs, rowsAffected stays 0,
                    // and the line goes on to the in-memory path, which repeats the date checks on
                    // the loaded record.
                    this.sSQLUpdateARDEBSTKUpdate5LD1 = string.Empty;
                    if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(0).AsDateTime().Date)
                    {
                        this.sSQLUpdateARDEBSTKUpdate5LD1 = this.sSQLUpdateARDEBSTKLastDate1;
                    }
                    else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(1).AsDateTime().Date)
                    {
                        this.sSQLUpdateARDEBSTKUpdate5LD1 = this.sSQLUpdateARDEBSTKLastDate2;
                    }
                    else if (this.ARTRANS.DATE_RAISED.Date >= dtSelect.Column(2).AsDateTime().Date)
                    {
                        this.sSQLUpdateARDEBSTKUpdate5LD1 = this.sSQLUpdateARDEBSTKLastDate3;
                    }

                    if (this.sSQLUpdateARDEBSTKUpdate5LD1.CompareTo(String.Empty) != 0)

                    {
                        // Update5 is rebuilt for each call and has no amount parameters. The four
                        // slot parameters come first at 0 to 3, then the eleven text parameters at
                        // 4 to 14, and no period condition is ever added.
                        this.SqlCommandARDEBSTKUpdate5.CommandType = CommandType.Text;
                        this.SqlCommandARDEBSTKUpdate5.CommandText = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Clear();
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.NEXUS_NULL_DATE;
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Qty", SqlDbType.Decimal);
                        this.SqlCommandARDEBSTKUpdate5.Parameters[1].Direction = ParameterDirection.InputOutput;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[1].Precision = 22;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[1].Scale = 4;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[1].Value = 0;
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Cost", SqlDbType.Decimal);
                        this.SqlCommandARDEBSTKUpdate5.Parameters[2].Direction = ParameterDirection.InputOutput;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[2].Precision = 22;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[2].Scale = 4;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[2].Value = 0;
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Price", SqlDbType.Decimal);
                        this.SqlCommandARDEBSTKUpdate5.Parameters[3].Direction = ParameterDirection.InputOutput;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[3].Precision = 22;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[3].Scale = 4;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[3].Value = 0;
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                        this.SqlCommandARDEBSTKUpdate5.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                        this.sSQLUpdate.Length = 0;
                        this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                        // The SET list is just the chosen slot fragment and the shared remainder,
                        // followed by the key condition.
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKUpdate5LD1);
                        this.sSQLUpdate.Append(", ");
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                        this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                        this.SqlCommandARDEBSTKUpdate5.CommandText = this.sSQLUpdate.ToString();

                        this.SqlCommandARDEBSTKUpdate5.Connection = dataClass.sqlInterface.dbConnection;
                        this.SqlCommandARDEBSTKUpdate5.Transaction = dataClass.sqlInterface.dbSqlTran;
                        // Values follow the Add order. Last cost is the unsigned per-unit figure
                        // and quantity is the raw line quantity, not the signed posting values.
                        this.SqlCommandARDEBSTKUpdate5.Parameters[0].Value = this.ARTRANS.DATE_RAISED;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[1].Value = this.ARDETAIL.QUANTITY;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[2].Value = DecLocLastCost;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[3].Value = this.ARDETAIL.PRICE;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[4].Value = TempCustCatg;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[5].Value = TempBrand;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[6].Value = TempProdClass;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[7].Value = this.ARDETAIL.BRANCH.TrimEnd();
                        this.SqlCommandARDEBSTKUpdate5.Parameters[8].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                        this.SqlCommandARDEBSTKUpdate5.Parameters[9].Value = this.ARTRANS.SALESMAN.TrimEnd();
                        this.SqlCommandARDEBSTKUpdate5.Parameters[10].Value = TempDissn;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[11].Value = TempProdGroup;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[12].Value = TempItem;
                        this.SqlCommandARDEBSTKUpdate5.Parameters[13].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                        this.SqlCommandARDEBSTKUpdate5.Parameters[14].Value = TempBatch;

                        // A changed row here lets the method return early without touching
                        // dcLocLineSales; a zero count sends the line to FindArdebstk.
                        rowsAffected = this.SqlCommandARDEBSTKUpdate5.ExecuteNonQuery();
                        if (this.dataClass.iDebugLevel > 2)

                        {
                            sDebugLevelInfo = " - Params: ";
                            foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate5.Parameters)

                            {
                                sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                            }
                            dataClass.logTrace.WriteVersbose(
                                "MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.05: " + this.SqlCommandARDEBSTKUpdate5.CommandText
                                + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            
                        }
                    }
                }
            }
            else

            {
                // Non-invoice lines never touch last-purchase fields and post only totals, and
                // only when bUpdateSalesStock is set. With it off nothing runs here, rowsAffected
                // stays 0, and the in-memory path then calls Save without adding any totals.
                if (bUpdateSalesStock)

                {
                    if (!this.bStockLineNoUpdate)

                    {
                        // A future-period non-invoice line tries Update6 first. Its SQL has no
                        // slot fragment, so its parameter layout never changes from one line to
                        // the next.
                        if (this.FUTURE_PERIOD)

                        {
                            this.SqlCommandARDEBSTKUpdate6.CommandType = CommandType.Text;
                            // Because the layout is fixed, Update6's text and parameters are built
                            // only while sSQLUpdateARDEBSTKUpdate6 is empty, and later calls reuse
                            // both and only assign values. The stored form keeps whatever
                            // IsCalendarPeriodBeingUsed returned when it was built, including
                            // whether @TranPeriod and the NOT condition exist. Clearing the stored
                            // string forces a rebuild.
                            if (sSQLUpdateARDEBSTKUpdate6 == "")
                            {
                                this.SqlCommandARDEBSTKUpdate6.CommandText = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Clear();
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@CostF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate6.Parameters[0].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[0].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[0].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[0].Value = 0;
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate6.Parameters[1].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[1].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[1].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[1].Value = 0;
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate6.Parameters[2].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[2].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[2].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[2].Value = 0;
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@QtyF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate6.Parameters[3].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[3].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[3].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate6.Parameters[3].Value = 0;
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                {
                                    this.SqlCommandARDEBSTKUpdate6.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                    this.SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Precision = 8;
                                    this.SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Scale = 0;
                                    this.SqlCommandARDEBSTKUpdate6.Parameters["@TranPeriod"].Value = 0;
                                }
                                this.sSQLUpdate.Length = 0;
                                this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateF);
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesF);
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyF);
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");
                                this.sSQLUpdateARDEBSTKUpdate6 = this.sSQLUpdate.ToString();
                            }
                            // CommandText is reassigned from the stored string on every call, and
                            // connection and transaction are refreshed, so the reused command
                            // always joins the caller's current transaction.
                            this.SqlCommandARDEBSTKUpdate6.CommandText = this.sSQLUpdateARDEBSTKUpdate6;
                            this.SqlCommandARDEBSTKUpdate6.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate6.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // Fixed layout: four amounts at 0 to 3, text values at 4 to 14, and
                            // @TranPeriod at 15 when calendar periods are in use.
                            this.SqlCommandARDEBSTKUpdate6.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[1].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[2].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[3].Value = DecLocQty;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[4].Value = TempCustCatg;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[5].Value = TempBrand;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[6].Value = TempProdClass;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[7].Value = this.ARDETAIL.BRANCH.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate6.Parameters[8].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate6.Parameters[9].Value = this.ARTRANS.SALESMAN.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate6.Parameters[10].Value = TempDissn;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[11].Value = TempProdGroup;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[12].Value = TempItem;
                            this.SqlCommandARDEBSTKUpdate6.Parameters[13].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate6.Parameters[14].Value = TempBatch;
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                this.SqlCommandARDEBSTKUpdate6.Parameters[15].Value =
                                    (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            // This row count again decides whether the current-period statement
                            // follows and whether the method returns early.
                            rowsAffected = this.SqlCommandARDEBSTKUpdate6.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate6.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.06: " + this.SqlCommandARDEBSTKUpdate6.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                        // Same precedence as before: always for current-period lines, and for
                        // calendar future lines only when Update6 matched no row.
                        if (!this.FUTURE_PERIOD || this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD && rowsAffected == 0)

                        {
                            // Update7 is the non-invoice counterpart of Update2, without a slot
                            // fragment. It is rebuilt on every call, since its optional
                            // @TranPeriod depends on FUTURE_PERIOD as well as the calendar
                            // setting, and one stored copy would not fit both kinds of line.
                            this.SqlCommandARDEBSTKUpdate7.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate7.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Clear();

                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[2].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[3].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[3].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[3].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[3].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[4].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[4].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[4].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[4].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[5].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[5].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[5].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[5].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[6].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[6].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[6].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[6].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate7.Parameters[7].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[7].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[7].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[7].Value = 0;
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.SqlCommandARDEBSTKUpdate7.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate7.Parameters["@TranPeriod"].Value = 0;
                            }

                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKQtyC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                            }
                            // The built text is kept in sSQLUpdateARDEBSTKUpdate7 and then
                            // assigned to the command. Unlike Update6 and Update8, this statement
                            // always rebuilds it first.
                            this.sSQLUpdateARDEBSTKUpdate7 = this.sSQLUpdate.ToString();

                            this.SqlCommandARDEBSTKUpdate7.CommandText = this.sSQLUpdateARDEBSTKUpdate7;
                            this.SqlCommandARDEBSTKUpdate7.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate7.Transaction = dataClass.sqlInterface.dbSqlTran;
                            // M and Y pairs for cost, rebate, sales and quantity fill 0 to 7, text
                            // values fill 8 to 18, and @TranPeriod sits at 19 for calendar future
                            // lines.
                            this.SqlCommandARDEBSTKUpdate7.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[1].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[2].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[3].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[4].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[5].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[6].Value = DecLocQty;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[7].Value = DecLocQty;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[8].Value = TempCustCatg;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[9].Value = TempBrand;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[10].Value = TempProdClass;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[11].Value = this.ARDETAIL.BRANCH.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate7.Parameters[12].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate7.Parameters[13].Value = this.ARTRANS.SALESMAN.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate7.Parameters[14].Value = TempDissn;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[15].Value = TempProdGroup;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[16].Value = TempItem;
                            this.SqlCommandARDEBSTKUpdate7.Parameters[17].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate7.Parameters[18].Value = TempBatch;
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                this.SqlCommandARDEBSTKUpdate7.Parameters[19].Value =
                                    (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            rowsAffected = this.SqlCommandARDEBSTKUpdate7.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate7.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.07: " + this.SqlCommandARDEBSTKUpdate7.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                    }

                    else

                    {
                        // Non-invoice, stock-line-no-update, future-period lines use Update8, the
                        // quantity-free version of Update6.
                        if (this.FUTURE_PERIOD)

                        {
                            this.SqlCommandARDEBSTKUpdate8.CommandType = CommandType.Text;
                            // Update8 is stored in sSQLUpdateARDEBSTKUpdate8 and reused the same
                            // way as Update6. It has three amounts at 0 to 2, text values at 3 to
                            // 13, and @TranPeriod at 14 when calendar periods were in use at build
                            // time.
                            if (this.sSQLUpdateARDEBSTKUpdate8 == "")
                            {
                                this.SqlCommandARDEBSTKUpdate8.CommandText = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Clear();
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@CostF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate8.Parameters[0].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[0].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[0].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[0].Value = 0;
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate8.Parameters[1].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[1].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[1].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[1].Value = 0;
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate8.Parameters[2].Direction = ParameterDirection.InputOutput;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[2].Precision = 22;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[2].Scale = 4;
                                this.SqlCommandARDEBSTKUpdate8.Parameters[2].Value = 0;
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                {
                                    this.SqlCommandARDEBSTKUpdate8.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                    this.SqlCommandARDEBSTKUpdate8.Parameters["@TranPeriod"].Precision = 8;
                                    this.SqlCommandARDEBSTKUpdate8.Parameters["@TranPeriod"].Scale = 0;
                                    this.SqlCommandARDEBSTKUpdate8.Parameters["@TranPeriod"].Value = 0;
                                }
                                this.sSQLUpdate.Length = 0;
                                this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateF);
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesF);
                                this.sSQLUpdate.Append(", ");
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                                this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                    this.sSQLUpdate.Append(" AND NOT([YEAR_PERIOD] = @TranPeriod)");
                                this.sSQLUpdateARDEBSTKUpdate8 = this.sSQLUpdate.ToString();
                            }
                            // The stored text is reassigned, and connection and transaction are
                            // refreshed, in the same way as for Update6.
                            this.SqlCommandARDEBSTKUpdate8.CommandText = this.sSQLUpdateARDEBSTKUpdate8;
                            this.SqlCommandARDEBSTKUpdate8.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate8.Transaction = dataClass.sqlInterface.dbSqlTran;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[1].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[2].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[3].Value = TempCustCatg;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[4].Value = TempBrand;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[5].Value = TempProdClass;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[6].Value = this.ARDETAIL.BRANCH.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate8.Parameters[7].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate8.Parameters[8].Value = this.ARTRANS.SALESMAN.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate8.Parameters[9].Value = TempDissn;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[10].Value = TempProdGroup;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[11].Value = TempItem;
                            this.SqlCommandARDEBSTKUpdate8.Parameters[12].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate8.Parameters[13].Value = TempBatch;
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())
                                this.SqlCommandARDEBSTKUpdate8.Parameters[14].Value =
                                    (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            rowsAffected = this.SqlCommandARDEBSTKUpdate8.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate8.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.08: " + this.SqlCommandARDEBSTKUpdate8.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                        // Current-period follow-up with the same precedence rule, here for the
                        // quantity-free Update9.
                        if (!this.FUTURE_PERIOD || this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD && rowsAffected == 0)

                        {
                            // Update9 is rebuilt on every call. It binds cost, rebate and sales in
                            // M and Y pairs at 0 to 5 and text values at 6 to 16, and for calendar
                            // future lines it adds @TranPeriod at 17 with the equality condition.
                            this.SqlCommandARDEBSTKUpdate9.CommandType = CommandType.Text;
                            this.SqlCommandARDEBSTKUpdate9.CommandText = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Clear();

                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@CostM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[0].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[0].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[0].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[0].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@CostY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[1].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[1].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[1].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[1].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@RebateM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[2].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[2].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[2].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[2].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@RebateY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[3].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[3].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[3].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[3].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@SalesM", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[4].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[4].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[4].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[4].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@SalesY", SqlDbType.Decimal);
                            this.SqlCommandARDEBSTKUpdate9.Parameters[5].Direction = ParameterDirection.InputOutput;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[5].Precision = 22;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[5].Scale = 4;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[5].Value = 0;
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                            this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.SqlCommandARDEBSTKUpdate9.Parameters.Add("@TranPeriod", SqlDbType.Decimal);
                                this.SqlCommandARDEBSTKUpdate9.Parameters["@TranPeriod"].Precision = 8;
                                this.SqlCommandARDEBSTKUpdate9.Parameters["@TranPeriod"].Scale = 0;
                                this.SqlCommandARDEBSTKUpdate9.Parameters["@TranPeriod"].Value = 0;
                            }
                            this.sSQLUpdate.Length = 0;
                            this.sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCostRebateC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKSalesC);
                            this.sSQLUpdate.Append(", ");
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKOthers);
                            this.sSQLUpdate.Append(this.sSQLUpdateARDEBSTKCondition);
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                            {
                                this.sSQLUpdate.Append(" AND ([YEAR_PERIOD] = @TranPeriod)");
                            }
                            this.sSQLUpdateARDEBSTKUpdate9 = this.sSQLUpdate.ToString();

                            this.SqlCommandARDEBSTKUpdate9.CommandText = this.sSQLUpdateARDEBSTKUpdate9;
                            this.SqlCommandARDEBSTKUpdate9.Connection = dataClass.sqlInterface.dbConnection;
                            this.SqlCommandARDEBSTKUpdate9.Transaction = dataClass.sqlInterface.dbSqlTran;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[0].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[1].Value = DecLocCost;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[2].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[3].Value = DecLocRebate;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[4].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[5].Value = DecLocSalesSigned;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[6].Value = TempCustCatg;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[7].Value = TempBrand;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[8].Value = TempProdClass;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[9].Value = this.ARDETAIL.BRANCH.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate9.Parameters[10].Value = this.ARDETAIL.DEBTOR.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate9.Parameters[11].Value = this.ARTRANS.SALESMAN.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate9.Parameters[12].Value = TempDissn;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[13].Value = TempProdGroup;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[14].Value = TempItem;
                            this.SqlCommandARDEBSTKUpdate9.Parameters[15].Value = this.ARDETAIL.WAREHOUSE.TrimEnd();
                            this.SqlCommandARDEBSTKUpdate9.Parameters[16].Value = TempBatch;
                            if (this.sysCalendarModule.IsCalendarPeriodBeingUsed() && this.FUTURE_PERIOD)
                                this.SqlCommandARDEBSTKUpdate9.Parameters[17].Value =
                                    (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED;
                            rowsAffected = this.SqlCommandARDEBSTKUpdate9.ExecuteNonQuery();
                            if (this.dataClass.iDebugLevel > 2)

                            {
                                sDebugLevelInfo = " - Params: ";
                                foreach (SqlParameter param in this.SqlCommandARDEBSTKUpdate9.Parameters)

                                {
                                    sDebugLevelInfo = string.Concat(sDebugLevelInfo, param.Value, "|");
                                }
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.09: " + this.SqlCommandARDEBSTKUpdate9.CommandText + sDebugLevelInfo + " Result: " + rowsAffected.ToString());
                            }
                        }
                    }
                }
            }
            // rowsAffected holds the count from the last UPDATE that ran. A positive count ends
            // the method here, so FindArdebstk, the in-memory changes and Save are all skipped.
            // For example, a calendar future line where Update1 matched nothing but Update2
            // changed one row returns here with a count of 1.
            if (rowsAffected > 0)

            {
                if (bUpdateSalesStock)

                {
                    // Weekly sales receive the unsigned sales value only when totals were posted.
                    // An invoice that only refreshed last-purchase details through Update5 leaves
                    // dcLocLineSales unchanged.
                    if (this.bDoWeeklySales)
                        dcLocLineSales = DecLocSales;
                }
                return;
            }
        }
        // This in-memory path is reached when the find returned nothing, or when the UPDATE that
        // ran last changed no row. FindArdebstk receives the same eight trimmed key values as the
        // SQL statements. When it returns true the record is reread; otherwise SetArdebstkDefaults
        // prepares ARDEBSTK, and the changes below are made to it before Save.
        if (this.FindArdebstk(this.ARDETAIL.BRANCH.TrimEnd(),
                              this.ARDETAIL.DEBTOR.TrimEnd(),
                              this.ARTRANS.SALESMAN.TrimEnd(),
                              TempDissn,
                              TempProdGroup,
                              TempItem,
                              this.ARDETAIL.WAREHOUSE.TrimEnd(),
                              TempBatch))

        {
            this.ARDEBSTK.Reread();
            // This is the same defaulting as on the SQL path: an empty customer category takes
            // ARMASTER's value, and for non-marker product groups an empty brand or product class
            // takes SAMASTER's value.
            if (this.ARDEBSTK.CUST_CATEGORY == "")
                this.ARDEBSTK.CUST_CATEGORY = this.ARMASTER.CUST_CATEGORY;
            if ((TempProdGroup != "****F") && (TempProdGroup != "****O") && (TempProdGroup != "****M"))

            {
                if (this.ARDEBSTK.BRAND == "")
                    this.ARDEBSTK.BRAND = this.SAMASTER.BRAND;
                if (this.ARDEBSTK.PRODUCT_CLASS == "")
                    this.ARDEBSTK.PRODUCT_CLASS = this.SAMASTER.PROD_CLASS;
            }
        }
        else

        {
            // With no existing record, SetArdebstkDefaults prepares ARDEBSTK. The category, brand
            // and class defaulting above is not applied in this case, so those fields keep
            // whatever SetArdebstkDefaults left in them.
            this.SetArdebstkDefaults();
        }
        if (bInvoice)

        {
            // Invoices rotate the three last-purchase slots in memory. A date at or after
            // LAST_DATE_1 shifts slot 2 to 3 and slot 1 to 2, then fills slot 1. A date at or
            // after LAST_DATE_2 shifts 2 to 3 and fills 2. A date at or after LAST_DATE_3 fills
            // only slot 3, and an older date changes nothing. Unlike the SQL path, these
            // comparisons use full DateTime values with time included.
            if (this.ARTRANS.DATE_RAISED >= this.ARDEBSTK.LAST_DATE_1)

            {
                this.ARDEBSTK.LAST_DATE_3 = this.ARDEBSTK.LAST_DATE_2;
                this.ARDEBSTK.LAST_DATE_2 = this.ARDEBSTK.LAST_DATE_1;
                this.ARDEBSTK.LAST_DATE_1 = this.ARTRANS.DATE_RAISED;
                this.ARDEBSTK.LAST_QTY_3 = this.ARDEBSTK.LAST_QTY_2;
                this.ARDEBSTK.LAST_QTY_2 = this.ARDEBSTK.LAST_QTY_1;
                this.ARDEBSTK.LAST_QTY_1 = this.ARDETAIL.QUANTITY;
                this.ARDEBSTK.LAST_COST_3 = this.ARDEBSTK.LAST_COST_2;
                this.ARDEBSTK.LAST_COST_2 = this.ARDEBSTK.LAST_COST_1;
                this.ARDEBSTK.LAST_COST_1 = DecLocLastCost;
                this.ARDEBSTK.LAST_PRICE_3 = this.ARDEBSTK.LAST_PRICE_2;
                this.ARDEBSTK.LAST_PRICE_2 = this.ARDEBSTK.LAST_PRICE_1;
                this.ARDEBSTK.LAST_PRICE_1 = this.ARDETAIL.PRICE;
            }
            else if (this.ARTRANS.DATE_RAISED >= this.ARDEBSTK.LAST_DATE_2)

            {
                // Slot 1 is kept here. With slots dated on days 10, 6 and 2, a line raised on day
                // 8 drops the day-2 entry, moves day 6 into slot 3 and takes slot 2 itself, along
                // with its quantity, cost and price.
                this.ARDEBSTK.LAST_DATE_3 = this.ARDEBSTK.LAST_DATE_2;
                this.ARDEBSTK.LAST_DATE_2 = this.ARTRANS.DATE_RAISED;
                this.ARDEBSTK.LAST_QTY_3 = this.ARDEBSTK.LAST_QTY_2;
                this.ARDEBSTK.LAST_QTY_2 = this.ARDETAIL.QUANTITY;
                this.ARDEBSTK.LAST_COST_3 = this.ARDEBSTK.LAST_COST_2;
                this.ARDEBSTK.LAST_COST_2 = DecLocLastCost;
                this.ARDEBSTK.LAST_PRICE_3 = this.ARDEBSTK.LAST_PRICE_2;
                this.ARDEBSTK.LAST_PRICE_2 = this.ARDETAIL.PRICE;
            }
            else if (this.ARTRANS.DATE_RAISED >= this.ARDEBSTK.LAST_DATE_3)

            {
                // Only the oldest slot is replaced; slots 1 and 2 stay as they are.
                this.ARDEBSTK.LAST_DATE_3 = this.ARTRANS.DATE_RAISED;
                this.ARDEBSTK.LAST_QTY_3 = this.ARDETAIL.QUANTITY;
                this.ARDEBSTK.LAST_COST_3 = DecLocLastCost;
                this.ARDEBSTK.LAST_PRICE_3 = this.ARDETAIL.PRICE;
            }
        }
        // Totals are added only when bUpdateSalesStock is set, the same gate that controls the
        // totals on the SQL paths.
        if (bUpdateSalesStock)

        {
            // IU_ARDEBSTK_FUT starts as FUTURE_PERIOD. With calendar periods on, it is cleared
            // when the record's YEAR_PERIOD equals year times 100 plus period, matching the NOT
            // and equality conditions of the SQL paths. A future line for a record already in the
            // transaction period therefore posts to month and year totals.
            this.IU_ARDEBSTK_FUT = this.FUTURE_PERIOD;
            if (this.IU_ARDEBSTK_FUT)

            {
                if (this.sysCalendarModule.IsCalendarPeriodBeingUsed())

                {
                    // When Ordinal gives -1 the comparison is skipped and the flag stays equal to
                    // FUTURE_PERIOD. Otherwise the field value is converted to decimal and
                    // compared, for example 3104 against YEAR_RAISED 31 and PERIOD_RAISED 4.
                    if (ARDEBSTK.Ordinal("YEAR_PERIOD") != -1)
                        this.IU_ARDEBSTK_FUT = !(Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) == (this.ARTRANS.YEAR_RAISED * 100) + this.ARTRANS.PERIOD_RAISED);
                }
            }
            // dcLocLineSales takes the unsigned sales value here, whether the record was found or
            // newly defaulted.
            if (bDoWeeklySales)
                dcLocLineSales = DecLocSales;

            // Current-period lines add the signed cost, rebate and sales to both MTD and YTD
            // fields, so with the earlier figures MTD_COST and YTD_COST each drop by 90.
            if (!this.IU_ARDEBSTK_FUT)

            {
                this.ARDEBSTK.MTD_COST = ARDEBSTK.MTD_COST + DecLocCost;
                this.ARDEBSTK.YTD_COST = ARDEBSTK.YTD_COST + DecLocCost;
                this.ARDEBSTK.MTD_REBATE = ARDEBSTK.MTD_REBATE + DecLocRebate;
                this.ARDEBSTK.YTD_REBATE = ARDEBSTK.YTD_REBATE + DecLocRebate;
                this.ARDEBSTK.MTD_SALES = ARDEBSTK.MTD_SALES + DecLocSalesSigned;
                this.ARDEBSTK.YTD_SALES = ARDEBSTK.YTD_SALES + DecLocSalesSigned;
                // Quantity totals are skipped for stock-line-no-update lines, in the same way as
                // in Update3, Update4, Update8 and Update9.
                if (!this.bStockLineNoUpdate)

                {
                    this.ARDEBSTK.MTD_QTY = ARDEBSTK.MTD_QTY + DecLocQty;
                    this.ARDEBSTK.YTD_QTY = ARDEBSTK.YTD_QTY + DecLocQty;
                }
            }
            else

            {
                // Future-period lines add into the single set of FUTURE fields instead of the MTD
                // and YTD pairs, and again leave quantity alone when bStockLineNoUpdate is set.
                this.ARDEBSTK.FUTURE_COST = ARDEBSTK.FUTURE_COST + DecLocCost;
                this.ARDEBSTK.FUTURE_REBATE = ARDEBSTK.FUTURE_REBATE + DecLocRebate;
                this.ARDEBSTK.FUTURE_SALES = ARDEBSTK.FUTURE_SALES + DecLocSalesSigned;
                if (!this.bStockLineNoUpdate)

                {
                    this.ARDEBSTK.FUTURE_QTY = ARDEBSTK.FUTURE_QTY + DecLocQty;
                }
            }
        }
        // Save is called on every path that reaches here, including lines that changed no totals
        // or last-purchase fields, so a record prepared by SetArdebstkDefaults is also passed to
        // Save.
        this.ARDEBSTK.Save();
    }

    #endregion

}
