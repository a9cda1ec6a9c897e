/*
 * Folds one transaction line into an ARDEBSTK summary row, using the class's ARDETAIL, ARTRANS,
 * ARMASTER and SAMASTER members. The row is looked up by branch, debtor, salesman, dissection,
 * product group, stock code, warehouse and batch. updateSalesSummary first runs a reusable
 * parameterised lookup. When a row comes back, it picks one of nine UPDATE commands by the
 * invoice, sales-stock, line-no-update and future-period flags, and returns as soon as an update
 * reports affected rows. Otherwise it falls back to the ARDEBSTK record object, which it rereads,
 * fills, adjusts and saves. Command texts and parameter lists are built on first use and kept in
 * class fields, so each later call only rebinds values by index.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Brarara;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        // --------------------------------------------------------------------------
        private void updateSalesSummary()
        {
            // iRowCount starts at 0 and is changed only by an update command. The fallback at the
            // end runs whenever it is still 0. That covers three cases: no row was found, the
            // chosen update matched nothing, or the non-invoice path ran with bUpdateSalesStock
            // clear, where no command executes at all.
            int iRowCount = 0;
            // strPrmVal is bound to @Batch in the lookup and in every update, and is passed to
            // FindArdebstk. It is set to empty below and never reassigned, so every match this
            // method makes uses the same empty batch value.
            string strPrmVal;
            // Cols holds the lookup result. Its Count decides between the SQL update path and the
            // record-object fallback, and its columns supply the last-date tiers and the stored
            // category, brand and class.
            Columns Cols;
            string sStockCode;
            string sProdGroup;
            string sDissection;
            // Written before any work with the trimmed transaction number and line number, so any
            // later failure in this method can be tied back to the line being summarised.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSalesSummary - TRAN: " + ARDETAIL.TRAN_NO.TrimEnd() + " LINE: " + ARDETAIL.LINE_NO.ToString() + " - LogPoint: 50000");

            // Trailing blanks are trimmed so the values bind to the VarChar parameters and compare
            // against the marker strings without padding. TrimEnd throws NullReferenceException if
            // any of these fields is null, so they must be populated before this method is called.
            sStockCode = ARDETAIL.ITEM.TrimEnd();
            sProdGroup = SAMASTER.PROD_GROUP.TrimEnd();
            sDissection = ARDETAIL.DISSECTION.TrimEnd();

            // The else-if chain gives IsFreight priority over IsOther, and IsOther over IsMisc.
            // The first two replace both dissection and product group with a marker, so every such
            // line lands in one summary bucket per marker. IsMisc changes only the product group
            // and keeps the line's own dissection. These markers steer later choices: F and O
            // dissections change the unit-cost formula, and any of the three product-group markers
            // stops brand and class being taken from SAMASTER.
            if (IsFreight(sStockCode))
            {
                sDissection = "****F";
                sProdGroup = "****F";
            }
            else if (IsOther(sStockCode))
            {
                sDissection = "****O";
                sProdGroup = "****O";
            }
            else if (IsMisc(sStockCode))
            {
                sProdGroup = "****M";
            }

            // Kept empty for every call; see its declaration for where it is bound.
            strPrmVal = "";

            // The lookup is configured once, detected by its CommandText still being empty; later
            // calls only replace parameter values. The Add order here (branch, debtor, salesman,
            // dissection, product group, stock code, warehouse, batch) is what the Parameters[0]
            // to [7] assignments below rely on. The SQL text in sSQLSelectARDEBSTKFind refers to
            // the same values by their @ names, so renaming one here requires the matching change
            // there.
            if (SqlCommandARDEBSTKFind.CommandText == "")
            {
                SqlCommandARDEBSTKFind.CommandType = CommandType.Text;
                SqlCommandARDEBSTKFind.CommandText = sSQLSelectARDEBSTKFind;

                SqlCommandARDEBSTKFind.Parameters.Clear();
                // The empty values are placeholders only; every one is overwritten before
                // execution. The declared sizes cap what is sent, so for example a stock code
                // longer than 25 characters is cut to 25 by the parameter rather than rejected,
                // and it may then match a different row.
                SqlCommandARDEBSTKFind.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                SqlCommandARDEBSTKFind.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";
            }

            // Every value is reassigned on each call because the one command object is shared
            // across all lines. Leaving any of these out would send the previous line's key value
            // and could match the wrong summary row.
            SqlCommandARDEBSTKFind.Parameters[0].Value = ARDETAIL.BRANCH.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[1].Value = ARDETAIL.DEBTOR.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[2].Value = ARTRANS.SALESMAN.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[3].Value = sDissection;
            SqlCommandARDEBSTKFind.Parameters[4].Value = sProdGroup;
            SqlCommandARDEBSTKFind.Parameters[5].Value = sStockCode;
            SqlCommandARDEBSTKFind.Parameters[6].Value = ARDETAIL.WAREHOUSE.TrimEnd();
            SqlCommandARDEBSTKFind.Parameters[7].Value = strPrmVal;

            decimal dcCostFMinusDiscount; // Costf minus discount
            // decRebateF is the signed cost net of rebate, (dcRoundedCost - dcRebateAmount) *
            // iSign, then passed through DecimalEx.Round. With dcRoundedCost 100, dcRebateAmount
            // 10 and iSign -1 it is -90 before rounding. This is the figure every update binds to
            // its cost slots (@CostF, @CostM, @CostY). The fallback adds the same figure to
            // MTD_COST and YTD_COST, or to FUTURE_COST.
            decimal decRebateF = this.DecimalEx.Round((dcRoundedCost - dcRebateAmount) * iSign);
            // dcRebate is the rebate on its own with the same sign: 10 * -1 gives -10 before
            // rounding. It feeds the rebate slots of the updates and the REBATE totals of the
            // fallback.
            decimal dcRebate = this.DecimalEx.Round(dcRebateAmount * iSign);

            // This unit cost is unsigned and unrounded, and feeds @Cost and the last-cost history.
            // F and O dissection lines start from dcRoundedCost; all others start from
            // ARDETAIL.COST. Both subtract the rebate and divide by the quantity. For example,
            // COST 120, rebate 10 and quantity 3 give 36.666..., while a marker line with
            // dcRoundedCost 100 gives 30. QUANTITY must be non-zero: decimal division by zero
            // throws DivideByZeroException before any database work is done.
            if (sDissection == "****F" || sDissection == "****O")
                dcCostFMinusDiscount = (dcRoundedCost - dcRebateAmount) / ARDETAIL.QUANTITY;
            else
                dcCostFMinusDiscount = (ARDETAIL.COST - dcRebateAmount) / ARDETAIL.QUANTITY;

            // The local amount excluding discount is (GROSS - DISCOUNT) / INVOICE_RATE, then
            // rounded. GROSS 250, DISCOUNT 50 and rate 2 give 100 before rounding. INVOICE_RATE
            // must be non-zero for the same reason as QUANTITY. dcLocExclAmt itself stays
            // unsigned, and that unsigned value is what is copied into dcLocLineSales later.
            decimal dcLocExclAmt = this.DecimalEx.Round((ARDETAIL.GROSS - ARDETAIL.DISCOUNT) / ARTRANS.INVOICE_RATE);
            // decSales and decQty carry iSign, so the summary totals move up or down with it. A
            // quantity of 3 with iSign -1 gives decQty -3. The unsigned ARDETAIL.QUANTITY is still
            // what @Qty and the last-quantity history receive.
            decimal decSales = dcLocExclAmt * iSign;
            decimal decQty = ARDETAIL.QUANTITY * iSign;
            // strLogParams is filled only when the debug level is above 2, and is rebuilt from
            // scratch each time an update is logged.
            string strLogParams = string.Empty;

            // Count is the only test of whether a row came back. Columns are then read by
            // position: 0 to 2 as dates for the last-date tiers, and 3 to 5 as the stored
            // category, brand and class. Reordering the select list in sSQLSelectARDEBSTKFind
            // would silently shift all of these.
            Cols = dataClass.FindARow(SqlCommandARDEBSTKFind);

            if (Cols.Count > 0)
            {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.00");

                // Column 3 becomes the category bound to @CustCatg in every update. It is compared
                // with "" only, and the comment below covers the blank case.
                string str_CUST_CATEGORY = Cols.Column(3).AsString();

                // If the categories are stored as blank then get them from the master file.

                if (str_CUST_CATEGORY == "")
                    str_CUST_CATEGORY = ARMASTER.CUST_CATEGORY;

                // Brand and class are read from columns 4 and 5. They receive a blank-fill step
                // for ordinary stock only.
                string str_BRAND = Cols.Column(4).AsString();
                string str_PROD_CLASS = Cols.Column(5).AsString();

                // For ordinary product groups, a blank brand or class is replaced from SAMASTER.
                // Lines under the F, O or M product-group markers keep whatever the row holds,
                // even when it is blank. Customer category, by contrast, is filled from ARMASTER
                // for every line.
                if (sProdGroup != "****F" && sProdGroup != "****O" && sProdGroup != "****M")
                {
                    if (str_BRAND == "")
                        str_BRAND = SAMASTER.BRAND;

                    if (str_PROD_CLASS == "")
                        str_PROD_CLASS = SAMASTER.PROD_CLASS;
                }

                // bInvoice selects between two families. Update1 to Update5 bind date, quantity,
                // unit cost and price, and can add a last-date fragment. Update6 to Update9 bind
                // only the totals, the category values and the key, and have no last-date tiers.
                // The same split appears in the fallback, where the three-deep history is kept
                // only for invoices.
                if (bInvoice)
                {
                    // With bUpdateSalesStock set, the sales, cost, rebate and possibly quantity
                    // totals are updated. With it clear, Update5 writes only the "others" columns
                    // and an optional last-date fragment.
                    if (bUpdateSalesStock)
                    {
                        // With bStockLineNoUpdate clear, the quantity fragment and its Qty
                        // parameters are included (Update1, Update2). With it set, Update3 and
                        // Update4 leave quantity totals untouched. The fallback follows the same
                        // rule for MTD_QTY, YTD_QTY and FUTURE_QTY.
                        if (!bStockLineNoUpdate)
                        {
                            // FUTURE_PERIOD selects the F-suffixed fragments, which have one
                            // future slot per figure. Otherwise the C-suffixed fragments are used,
                            // whose M and Y slots each receive the same value. This mirrors the
                            // fallback's choice between the FUTURE_ totals and the paired
                            // MTD_/YTD_ totals.
                            if (FUTURE_PERIOD)
                            {
                                // This one-time setup is guarded by the cached body string being
                                // empty, not by the command text. It rebuilds the parameter list
                                // and stores the SET-clause body without the "UPDATE ARDEBSTK SET"
                                // prefix, because the prefix and an optional last-date fragment
                                // are added per call below. Setting sSQLUpdateARDEBSTKUpdate1 back
                                // to "" is therefore what forces this block to run again.
                                if (sSQLUpdateARDEBSTKUpdate1 == "")
                                {
                                    SqlCommandARDEBSTKUpdate1.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate1.CommandText = "";

                                    SqlCommandARDEBSTKUpdate1.Parameters.Clear();
                                    // NEXUS_NULL_DATE is only the initial value; @Date is
                                    // overwritten with ARTRANS.DATE_RAISED before every execution.
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Qty", SqlDbType.Decimal);
                                    // The decimal slots are declared as decimal(22,4) and
                                    // InputOutput. After ExecuteNonQuery, each holds the value the
                                    // server returns for it, which is the bound value unless the
                                    // SQL text assigns to that parameter. The debug log below
                                    // prints these post-execution values.
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[6].Value = 0;
                                    SqlCommandARDEBSTKUpdate1.Parameters.Add("@QtyF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate1.Parameters[7].Value = 0;
                                    // The string parameters follow the eight decimal and date
                                    // slots, so their indexes are 8 to 18 here. The bindings below
                                    // depend on that exact count and order.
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

                                    // sSQLUpdate is one shared StringBuilder, and setting Length
                                    // to 0 empties it before every build. Fragments go in this
                                    // order: cost/rebate, sales, quantity, then others, each
                                    // separated by ", ". sSQLUpdateARDEBSTKCondition is appended
                                    // directly with no separator.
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

                                // Both sides drop their time parts, and the raised date is tested
                                // against row columns 0, 1 and 2 in turn; the first one it equals
                                // or passes picks the LastDate1, 2 or 3 fragment. For example,
                                // with column days 10, 5 and 2 and a raised day of 7, the test
                                // fails on 10 and passes on 5, so LD2 is chosen. A date older than
                                // all three adds no last-date fragment.
                                if (ARTRANS.DATE_RAISED.Date >= Cols.Column(0).AsDateTime().Date)
                                {
                                    // Each tier caches its complete statement in its own field,
                                    // built once as the prefix, then LastDate1, then ", ", then
                                    // the cached body. Later lines that hit the same tier reuse
                                    // that text unchanged.
                                    if (sSQLUpdateARDEBSTKUpdate1LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                        sSQLUpdateARDEBSTKUpdate1LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD1;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(1).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate1LD2 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                        sSQLUpdateARDEBSTKUpdate1LD2 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD2;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(2).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate1LD3 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate1);
                                        sSQLUpdateARDEBSTKUpdate1LD3 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate1.CommandText = sSQLUpdateARDEBSTKUpdate1LD3;
                                }
                                else
                                {
                                    // The no-tier statement is rebuilt by concatenation on every
                                    // call instead of being cached like the three tiered texts.
                                    SqlCommandARDEBSTKUpdate1.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate1;
                                }

                                // Connection and Transaction are reassigned before every run, so
                                // the command always follows what dataClass.sqlInterface currently
                                // holds. The update therefore commits or rolls back together with
                                // that transaction.
                                SqlCommandARDEBSTKUpdate1.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate1.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update1 bindings: 0 raised date, 1 unsigned quantity, 2 unit
                                // cost, 3 price, 4 decRebateF, 5 dcRebate, 6 decSales, 7 decQty, 8
                                // to 10 category, brand and class. Slots 11 to 18 carry the same
                                // key values as the lookup, so the update targets the row just
                                // found.
                                SqlCommandARDEBSTKUpdate1.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate1.Parameters[1].Value = ARDETAIL.QUANTITY;
                                SqlCommandARDEBSTKUpdate1.Parameters[2].Value = dcCostFMinusDiscount;
                                SqlCommandARDEBSTKUpdate1.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate1.Parameters[4].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate1.Parameters[5].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate1.Parameters[6].Value = decSales;
                                SqlCommandARDEBSTKUpdate1.Parameters[7].Value = decQty;
                                SqlCommandARDEBSTKUpdate1.Parameters[8].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate1.Parameters[9].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate1.Parameters[10].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate1.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[14].Value = sDissection;
                                SqlCommandARDEBSTKUpdate1.Parameters[15].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate1.Parameters[16].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate1.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate1.Parameters[18].Value = strPrmVal;

                                // The affected-row count replaces iRowCount. A count of zero, for
                                // example when the key no longer matches, sends control on to the
                                // record-object fallback.
                                iRowCount = SqlCommandARDEBSTKUpdate1.ExecuteNonQuery();

                                // At debug levels above 2, every parameter value is logged in Add
                                // order, separated by "|", with the command text and row count.
                                // This is the only place the bound values of this command become
                                // visible.
                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate1.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.01: " + SqlCommandARDEBSTKUpdate1.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                            else
                            {
                                // Update2 is the current-period, with-quantity variant. Each of
                                // cost, rebate, sales and quantity gets a pair of M and Y slots,
                                // giving 23 parameters in all.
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
                                    SqlCommandARDEBSTKUpdate2.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[6].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[7].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[8].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[9].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[10].Value = 0;
                                    SqlCommandARDEBSTKUpdate2.Parameters.Add("@QtyY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Precision = 22;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Scale = 4;
                                    SqlCommandARDEBSTKUpdate2.Parameters[11].Value = 0;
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

                                    // The body is built from the C-suffixed cost/rebate, sales and
                                    // quantity fragments, then the others and the condition, in
                                    // the same order as Update1.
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

                                // These are the same three date tiers as Update1, but each tier's
                                // full text is cached in the Update2 fields, so the two commands
                                // never share statement text.
                                if (ARTRANS.DATE_RAISED.Date >= Cols.Column(0).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate2LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                        sSQLUpdateARDEBSTKUpdate2LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD1;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(1).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate2LD2 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                        sSQLUpdateARDEBSTKUpdate2LD2 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD2;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(2).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate2LD3 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate2);
                                        sSQLUpdateARDEBSTKUpdate2LD3 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate2.CommandText = sSQLUpdateARDEBSTKUpdate2LD3;
                                }
                                else
                                {
                                    SqlCommandARDEBSTKUpdate2.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate2;
                                }

                                SqlCommandARDEBSTKUpdate2.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate2.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update2 bindings: each total is sent twice, decRebateF to slots
                                // 4 and 5, dcRebate to 6 and 7, decSales to 8 and 9, and decQty to
                                // 10 and 11, so month and year figures move by identical amounts.
                                // The key occupies slots 15 to 22.
                                SqlCommandARDEBSTKUpdate2.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate2.Parameters[1].Value = ARDETAIL.QUANTITY;
                                SqlCommandARDEBSTKUpdate2.Parameters[2].Value = dcCostFMinusDiscount;
                                SqlCommandARDEBSTKUpdate2.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate2.Parameters[4].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate2.Parameters[5].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate2.Parameters[6].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[7].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate2.Parameters[8].Value = decSales;
                                SqlCommandARDEBSTKUpdate2.Parameters[9].Value = decSales;
                                SqlCommandARDEBSTKUpdate2.Parameters[10].Value = decQty;
                                SqlCommandARDEBSTKUpdate2.Parameters[11].Value = decQty;
                                SqlCommandARDEBSTKUpdate2.Parameters[12].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate2.Parameters[13].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate2.Parameters[14].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate2.Parameters[15].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[16].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[17].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[18].Value = sDissection;
                                SqlCommandARDEBSTKUpdate2.Parameters[19].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate2.Parameters[20].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate2.Parameters[21].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate2.Parameters[22].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate2.ExecuteNonQuery();

                                // Logged with its own log point, so the trace shows which of the
                                // nine variants ran.
                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate2.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.02: " + SqlCommandARDEBSTKUpdate2.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                        }
                        else
                        {
                            // This branch handles bStockLineNoUpdate set on an invoice: Update3
                            // and Update4 repeat Update1 and Update2 without any quantity-total
                            // slot. @Qty, which carries the unsigned line quantity, is still
                            // bound.
                            if (FUTURE_PERIOD)
                            {
                                // Update3 is the future-period variant without quantity totals,
                                // with 18 parameters.
                                if (sSQLUpdateARDEBSTKUpdate3 == "")
                                {
                                    SqlCommandARDEBSTKUpdate3.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate3.CommandText = "";

                                    SqlCommandARDEBSTKUpdate3.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Qty", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate3.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate3.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate3.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate3.Parameters[6].Value = 0;
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate3.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // The body leaves out sSQLUpdateARDEBSTKQtyF; otherwise it has
                                    // the same fragment order as Update1.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate3 = sSQLUpdate.ToString();
                                }

                                if (ARTRANS.DATE_RAISED.Date >= Cols.Column(0).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate3LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate3);
                                        sSQLUpdateARDEBSTKUpdate3LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate3.CommandText = sSQLUpdateARDEBSTKUpdate3LD1;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(1).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate3LD2 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate3);
                                        sSQLUpdateARDEBSTKUpdate3LD2 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate3.CommandText = sSQLUpdateARDEBSTKUpdate3LD2;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(2).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate3LD3 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate3);
                                        sSQLUpdateARDEBSTKUpdate3LD3 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate3.CommandText = sSQLUpdateARDEBSTKUpdate3LD3;
                                }
                                else
                                {
                                    SqlCommandARDEBSTKUpdate3.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate3;
                                }

                                SqlCommandARDEBSTKUpdate3.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate3.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update3 bindings: 0 to 3 date, quantity, unit cost and price; 4
                                // decRebateF, 5 dcRebate, 6 decSales; 7 to 9 category, brand and
                                // class; 10 to 17 the key.
                                SqlCommandARDEBSTKUpdate3.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate3.Parameters[1].Value = ARDETAIL.QUANTITY;
                                SqlCommandARDEBSTKUpdate3.Parameters[2].Value = dcCostFMinusDiscount;
                                SqlCommandARDEBSTKUpdate3.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate3.Parameters[4].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate3.Parameters[5].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate3.Parameters[6].Value = decSales;
                                SqlCommandARDEBSTKUpdate3.Parameters[7].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate3.Parameters[8].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate3.Parameters[9].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate3.Parameters[10].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate3.Parameters[11].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate3.Parameters[12].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate3.Parameters[13].Value = sDissection;
                                SqlCommandARDEBSTKUpdate3.Parameters[14].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate3.Parameters[15].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate3.Parameters[16].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate3.Parameters[17].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate3.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate3.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.03: " + SqlCommandARDEBSTKUpdate3.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                            else
                            {
                                // Update4 is the current-period variant without quantity totals,
                                // with paired M and Y slots for cost, rebate and sales only.
                                if (sSQLUpdateARDEBSTKUpdate4 == "")
                                {
                                    SqlCommandARDEBSTKUpdate4.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate4.CommandText = "";

                                    SqlCommandARDEBSTKUpdate4.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Date", SqlDbType.DateTime).Value = NEXUS_NULL_DATE;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Qty", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Cost", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Price", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[6].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[7].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[8].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[8].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[8].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[8].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate4.Parameters[9].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate4.Parameters[9].Precision = 22;
                                    SqlCommandARDEBSTKUpdate4.Parameters[9].Scale = 4;
                                    SqlCommandARDEBSTKUpdate4.Parameters[9].Value = 0;
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate4.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // The body leaves out sSQLUpdateARDEBSTKQtyC; otherwise it has
                                    // the same order as Update2.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate4 = sSQLUpdate.ToString();
                                }

                                if (ARTRANS.DATE_RAISED.Date >= Cols.Column(0).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate4LD1 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate1);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate4);
                                        sSQLUpdateARDEBSTKUpdate4LD1 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate4.CommandText = sSQLUpdateARDEBSTKUpdate4LD1;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(1).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate4LD2 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate2);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate4);
                                        sSQLUpdateARDEBSTKUpdate4LD2 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate4.CommandText = sSQLUpdateARDEBSTKUpdate4LD2;
                                }
                                else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(2).AsDateTime().Date)
                                {
                                    if (sSQLUpdateARDEBSTKUpdate4LD3 == "")
                                    {
                                        sSQLUpdate.Length = 0;
                                        sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKLastDate3);
                                        sSQLUpdate.Append (", ");
                                        sSQLUpdate.Append(sSQLUpdateARDEBSTKUpdate4);
                                        sSQLUpdateARDEBSTKUpdate4LD3 = sSQLUpdate.ToString();
                                    }
                                    SqlCommandARDEBSTKUpdate4.CommandText = sSQLUpdateARDEBSTKUpdate4LD3;
                                }
                                else
                                {
                                    SqlCommandARDEBSTKUpdate4.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKUpdate4;
                                }

                                SqlCommandARDEBSTKUpdate4.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate4.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update4 bindings: decRebateF, dcRebate and decSales are each
                                // bound twice (slots 4 to 9) for the M and Y columns. Category,
                                // brand and class follow at 10 to 12, and the key at 13 to 20.
                                SqlCommandARDEBSTKUpdate4.Parameters[0].Value = ARTRANS.DATE_RAISED;
                                SqlCommandARDEBSTKUpdate4.Parameters[1].Value = ARDETAIL.QUANTITY;
                                SqlCommandARDEBSTKUpdate4.Parameters[2].Value = dcCostFMinusDiscount;
                                SqlCommandARDEBSTKUpdate4.Parameters[3].Value = ARDETAIL.PRICE;
                                SqlCommandARDEBSTKUpdate4.Parameters[4].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate4.Parameters[5].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate4.Parameters[6].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate4.Parameters[7].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate4.Parameters[8].Value = decSales;
                                SqlCommandARDEBSTKUpdate4.Parameters[9].Value = decSales;
                                SqlCommandARDEBSTKUpdate4.Parameters[10].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate4.Parameters[11].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate4.Parameters[12].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate4.Parameters[13].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate4.Parameters[14].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate4.Parameters[15].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate4.Parameters[16].Value = sDissection;
                                SqlCommandARDEBSTKUpdate4.Parameters[17].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate4.Parameters[18].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate4.Parameters[19].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate4.Parameters[20].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate4.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate4.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.04: " + SqlCommandARDEBSTKUpdate4.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Update5 runs for invoices when bUpdateSalesStock is clear. It binds
                        // date, quantity, unit cost and price plus category, brand and class, and
                        // no totals at all, so FUTURE_PERIOD makes no difference here.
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
                            SqlCommandARDEBSTKUpdate5.Parameters[1].Value = 0;
                            SqlCommandARDEBSTKUpdate5.Parameters.Add("@Cost", SqlDbType.Decimal);
                            SqlCommandARDEBSTKUpdate5.Parameters[2].Direction = ParameterDirection.InputOutput;
                            SqlCommandARDEBSTKUpdate5.Parameters[2].Precision = 22;
                            SqlCommandARDEBSTKUpdate5.Parameters[2].Scale = 4;
                            SqlCommandARDEBSTKUpdate5.Parameters[2].Value = 0;
                            SqlCommandARDEBSTKUpdate5.Parameters.Add("@Price", SqlDbType.Decimal);
                            SqlCommandARDEBSTKUpdate5.Parameters[3].Direction = ParameterDirection.InputOutput;
                            SqlCommandARDEBSTKUpdate5.Parameters[3].Precision = 22;
                            SqlCommandARDEBSTKUpdate5.Parameters[3].Scale = 4;
                            SqlCommandARDEBSTKUpdate5.Parameters[3].Value = 0;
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

                            // The cached body begins with ", ". A tier text is therefore prefix,
                            // then LastDateN, then ", ", then others and condition, with no extra
                            // separator added in the tier blocks.
                            sSQLUpdate.Length = 0;
                            sSQLUpdate.Append(", ");
                            sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                            sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                            sSQLUpdateARDEBSTKUpdate5 = sSQLUpdate.ToString();
                        }

                        if (ARTRANS.DATE_RAISED.Date >= Cols.Column(0).AsDateTime().Date)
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
                        else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(1).AsDateTime().Date)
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
                        else if (ARTRANS.DATE_RAISED.Date >= Cols.Column(2).AsDateTime().Date)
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
                            // With no tier, the prefix is joined directly to the others and
                            // condition fragments, skipping the cached body's leading ", ".
                            // Otherwise the statement would read "SET ," with a stray comma.
                            SqlCommandARDEBSTKUpdate5.CommandText = "UPDATE ARDEBSTK SET " + sSQLUpdateARDEBSTKOthers + sSQLUpdateARDEBSTKCondition;
                        }

                        SqlCommandARDEBSTKUpdate5.Connection = dataClass.sqlInterface.dbConnection;
                        SqlCommandARDEBSTKUpdate5.Transaction = dataClass.sqlInterface.dbSqlTran;

                        // Update5 bindings: 0 to 3 date, unsigned quantity, unit cost and price; 4
                        // to 6 category, brand and class; 7 to 14 the key.
                        SqlCommandARDEBSTKUpdate5.Parameters[0].Value = ARTRANS.DATE_RAISED;
                        SqlCommandARDEBSTKUpdate5.Parameters[1].Value = ARDETAIL.QUANTITY;
                        SqlCommandARDEBSTKUpdate5.Parameters[2].Value = dcCostFMinusDiscount;
                        SqlCommandARDEBSTKUpdate5.Parameters[3].Value = ARDETAIL.PRICE;
                        SqlCommandARDEBSTKUpdate5.Parameters[4].Value = str_CUST_CATEGORY;
                        SqlCommandARDEBSTKUpdate5.Parameters[5].Value = str_BRAND;
                        SqlCommandARDEBSTKUpdate5.Parameters[6].Value = str_PROD_CLASS;
                        SqlCommandARDEBSTKUpdate5.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                        SqlCommandARDEBSTKUpdate5.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                        SqlCommandARDEBSTKUpdate5.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                        SqlCommandARDEBSTKUpdate5.Parameters[10].Value = sDissection;
                        SqlCommandARDEBSTKUpdate5.Parameters[11].Value = sProdGroup;
                        SqlCommandARDEBSTKUpdate5.Parameters[12].Value = sStockCode;
                        SqlCommandARDEBSTKUpdate5.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                        SqlCommandARDEBSTKUpdate5.Parameters[14].Value = strPrmVal;

                        iRowCount = SqlCommandARDEBSTKUpdate5.ExecuteNonQuery();

                        if (dataClass.iDebugLevel > 2)
                        {
                            strLogParams = " - Params: ";

                            foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate5.Parameters)
                            {
                                strLogParams = strLogParams + lp.Value + "|";
                            }
                            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.05: " + SqlCommandARDEBSTKUpdate5.CommandText + strLogParams + " Result: " + iRowCount);
                        }
                    }
                }
                else
                {
                    // On the non-invoice side, Update6 to Update9 mirror Update1 to Update4 but
                    // have no date, quantity, cost or price slots and no last-date tiers. Their
                    // cached strings already include the "UPDATE ARDEBSTK SET" prefix. If
                    // bUpdateSalesStock is clear here, no statement runs and the method goes
                    // straight to the fallback.
                    if (bUpdateSalesStock)
                    {
                        if (!bStockLineNoUpdate)
                        {
                            if (FUTURE_PERIOD)
                            {
                                if (sSQLUpdateARDEBSTKUpdate6 == "")
                                {
                                    SqlCommandARDEBSTKUpdate6.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate6.CommandText = "";

                                    SqlCommandARDEBSTKUpdate6.Parameters.Clear();
                                    // The parameter list starts with the decimal totals at index
                                    // 0, because this variant has no @Date, @Qty, @Cost or @Price.
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[0].Value = 0;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate6.Parameters.Add("@QtyF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate6.Parameters[3].Value = 0;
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

                                // The cached string is the complete statement, so it is assigned
                                // as it is with no tier choice.
                                SqlCommandARDEBSTKUpdate6.CommandText = sSQLUpdateARDEBSTKUpdate6;

                                SqlCommandARDEBSTKUpdate6.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate6.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update6 bindings: decRebateF to slot 0 (@CostF), dcRebate to 1,
                                // decSales to 2, decQty to 3; category, brand and class at 4 to 6;
                                // the key at 7 to 14.
                                SqlCommandARDEBSTKUpdate6.Parameters[0].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate6.Parameters[1].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate6.Parameters[2].Value = decSales;
                                SqlCommandARDEBSTKUpdate6.Parameters[3].Value = decQty;
                                SqlCommandARDEBSTKUpdate6.Parameters[4].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate6.Parameters[5].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate6.Parameters[6].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate6.Parameters[7].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[8].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[9].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[10].Value = sDissection;
                                SqlCommandARDEBSTKUpdate6.Parameters[11].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate6.Parameters[12].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate6.Parameters[13].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate6.Parameters[14].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate6.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate6.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.06: " + SqlCommandARDEBSTKUpdate6.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                            else
                            {
                                // Update7 is the current-period, with-quantity variant of the
                                // non-invoice path, with paired M and Y slots for all four totals.
                                if (sSQLUpdateARDEBSTKUpdate7 == "")
                                {
                                    SqlCommandARDEBSTKUpdate7.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate7.CommandText = "";

                                    SqlCommandARDEBSTKUpdate7.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[0].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[6].Value = 0;
                                    SqlCommandARDEBSTKUpdate7.Parameters.Add("@QtyY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Precision = 22;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Scale = 4;
                                    SqlCommandARDEBSTKUpdate7.Parameters[7].Value = 0;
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

                                // Update7 bindings: each of decRebateF, dcRebate, decSales and
                                // decQty fills two adjacent slots (0 to 7). Category, brand and
                                // class are at 8 to 10, and the key at 11 to 18.
                                SqlCommandARDEBSTKUpdate7.Parameters[0].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate7.Parameters[1].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate7.Parameters[2].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[3].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate7.Parameters[4].Value = decSales;
                                SqlCommandARDEBSTKUpdate7.Parameters[5].Value = decSales;
                                SqlCommandARDEBSTKUpdate7.Parameters[6].Value = decQty;
                                SqlCommandARDEBSTKUpdate7.Parameters[7].Value = decQty;
                                SqlCommandARDEBSTKUpdate7.Parameters[8].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate7.Parameters[9].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate7.Parameters[10].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate7.Parameters[11].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[12].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[13].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[14].Value = sDissection;
                                SqlCommandARDEBSTKUpdate7.Parameters[15].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate7.Parameters[16].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate7.Parameters[17].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate7.Parameters[18].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate7.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate7.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.07: " + SqlCommandARDEBSTKUpdate7.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                        }
                        else
                        {
                            // With bStockLineNoUpdate set on a non-invoice line, Update8 and
                            // Update9 drop the quantity totals, just as Update3 and Update4 do for
                            // invoices.
                            if (FUTURE_PERIOD)
                            {
                                if (sSQLUpdateARDEBSTKUpdate8 == "")
                                {
                                    SqlCommandARDEBSTKUpdate8.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate8.CommandText = "";

                                    SqlCommandARDEBSTKUpdate8.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@CostF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate8.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate8.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate8.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate8.Parameters[0].Value = 0;
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@RebateF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate8.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate8.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate8.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate8.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@SalesF", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate8.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate8.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate8.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate8.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate8.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // Future fragments for cost/rebate and sales only, with no
                                    // quantity fragment.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesF);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate8 = sSQLUpdate.ToString();
                                }

                                SqlCommandARDEBSTKUpdate8.CommandText = sSQLUpdateARDEBSTKUpdate8;

                                SqlCommandARDEBSTKUpdate8.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate8.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update8 bindings: decRebateF, dcRebate and decSales at 0 to 2;
                                // category, brand and class at 3 to 5; the key at 6 to 13.
                                SqlCommandARDEBSTKUpdate8.Parameters[0].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate8.Parameters[1].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate8.Parameters[2].Value = decSales;
                                SqlCommandARDEBSTKUpdate8.Parameters[3].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate8.Parameters[4].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate8.Parameters[5].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate8.Parameters[6].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate8.Parameters[7].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate8.Parameters[8].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate8.Parameters[9].Value = sDissection;
                                SqlCommandARDEBSTKUpdate8.Parameters[10].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate8.Parameters[11].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate8.Parameters[12].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate8.Parameters[13].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate8.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate8.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.08: " + SqlCommandARDEBSTKUpdate8.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                            else
                            {
                                if (sSQLUpdateARDEBSTKUpdate9 == "")
                                {
                                    SqlCommandARDEBSTKUpdate9.CommandType = CommandType.Text;

                                    SqlCommandARDEBSTKUpdate9.CommandText = "";

                                    SqlCommandARDEBSTKUpdate9.Parameters.Clear();
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@CostM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[0].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[0].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[0].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[0].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@CostY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[1].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[1].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[1].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[1].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@RebateM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[2].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[2].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[2].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[2].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@RebateY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[3].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[3].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[3].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[3].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@SalesM", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[4].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[4].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[4].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[4].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@SalesY", SqlDbType.Decimal);
                                    SqlCommandARDEBSTKUpdate9.Parameters[5].Direction = ParameterDirection.InputOutput;
                                    SqlCommandARDEBSTKUpdate9.Parameters[5].Precision = 22;
                                    SqlCommandARDEBSTKUpdate9.Parameters[5].Scale = 4;
                                    SqlCommandARDEBSTKUpdate9.Parameters[5].Value = 0;
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@CustCatg", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Brand", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@ProdClass", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Branch", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Salesman", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Dissn", SqlDbType.VarChar, 10).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@ProdGroup", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = "";
                                    SqlCommandARDEBSTKUpdate9.Parameters.Add("@Batch", SqlDbType.VarChar, 20).Value = "";

                                    // Current-period C fragments for cost/rebate and sales only,
                                    // with no quantity fragment.
                                    sSQLUpdate.Length = 0;
                                    sSQLUpdate.Append("UPDATE ARDEBSTK SET ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCostRebateC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKSalesC);
                                    sSQLUpdate.Append(", ");
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKOthers);
                                    sSQLUpdate.Append(sSQLUpdateARDEBSTKCondition);
                                    sSQLUpdateARDEBSTKUpdate9 = sSQLUpdate.ToString();
                                }

                                SqlCommandARDEBSTKUpdate9.CommandText = sSQLUpdateARDEBSTKUpdate9;

                                SqlCommandARDEBSTKUpdate9.Connection = dataClass.sqlInterface.dbConnection;
                                SqlCommandARDEBSTKUpdate9.Transaction = dataClass.sqlInterface.dbSqlTran;

                                // Update9 bindings: decRebateF, dcRebate and decSales each fill
                                // two slots (0 to 5). Category, brand and class are at 6 to 8, and
                                // the key at 9 to 16.
                                SqlCommandARDEBSTKUpdate9.Parameters[0].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate9.Parameters[1].Value = decRebateF;
                                SqlCommandARDEBSTKUpdate9.Parameters[2].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate9.Parameters[3].Value = dcRebate;
                                SqlCommandARDEBSTKUpdate9.Parameters[4].Value = decSales;
                                SqlCommandARDEBSTKUpdate9.Parameters[5].Value = decSales;
                                SqlCommandARDEBSTKUpdate9.Parameters[6].Value = str_CUST_CATEGORY;
                                SqlCommandARDEBSTKUpdate9.Parameters[7].Value = str_BRAND;
                                SqlCommandARDEBSTKUpdate9.Parameters[8].Value = str_PROD_CLASS;
                                SqlCommandARDEBSTKUpdate9.Parameters[9].Value = ARDETAIL.BRANCH.TrimEnd();
                                SqlCommandARDEBSTKUpdate9.Parameters[10].Value = ARDETAIL.DEBTOR.TrimEnd();
                                SqlCommandARDEBSTKUpdate9.Parameters[11].Value = ARTRANS.SALESMAN.TrimEnd();
                                SqlCommandARDEBSTKUpdate9.Parameters[12].Value = sDissection;
                                SqlCommandARDEBSTKUpdate9.Parameters[13].Value = sProdGroup;
                                SqlCommandARDEBSTKUpdate9.Parameters[14].Value = sStockCode;
                                SqlCommandARDEBSTKUpdate9.Parameters[15].Value = ARDETAIL.WAREHOUSE.TrimEnd();
                                SqlCommandARDEBSTKUpdate9.Parameters[16].Value = strPrmVal;

                                iRowCount = SqlCommandARDEBSTKUpdate9.ExecuteNonQuery();

                                if (dataClass.iDebugLevel > 2)
                                {
                                    strLogParams = " - Params: ";

                                    foreach (SqlParameter lp in SqlCommandARDEBSTKUpdate9.Parameters)
                                    {
                                        strLogParams = strLogParams + lp.Value + "|";
                                    }
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.updateSalesSummary - LogPoint: 10000.09: " + SqlCommandARDEBSTKUpdate9.CommandText + strLogParams + " Result: " + iRowCount);
                                }
                            }
                        }
                    }
                }

                // Any affected row ends the method here. The ARDEBSTK record object is not touched
                // and Save is not called, so the fallback's additions to the totals are never
                // applied on top of a line the SQL update has already counted.
                if (iRowCount > 0)
                {
                    // Store the sales value in a global variable so that DoWeeklySalesStock can use this value

                    if (bUpdateSalesStock)
                    {
                        // The unsigned dcLocExclAmt is copied only when both flags are set;
                        // otherwise dcLocLineSales keeps whatever value it held before this call.
                        if (bDoWeeklySales)
                            dcLocLineSales = dcLocExclAmt;
                    }

                    return;
                }
            }

            // Create an ARDEBSTK record for valid DEBTOR values

            if (FindArdebstk(ARDETAIL.BRANCH.TrimEnd(), ARDETAIL.DEBTOR.TrimEnd(), ARTRANS.SALESMAN.TrimEnd(), sDissection, sProdGroup, sStockCode, ARDETAIL.WAREHOUSE.TrimEnd(), strPrmVal))
            {
                // This point is reached when no row was found, when the update affected none, or
                // when no update ran. FindArdebstk gets the same key values as the lookup, and on
                // success the existing record is reread and only blank category, brand and class
                // values are filled.
                ARDEBSTK.Reread();

                if (ARDEBSTK.CUST_CATEGORY == "")
                    ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;

                if (sProdGroup != "****F" && sProdGroup != "****O" && sProdGroup != "****M")
                {
                    if (ARDEBSTK.BRAND == "")
                        ARDEBSTK.BRAND = SAMASTER.BRAND;

                    if (ARDEBSTK.PRODUCT_CLASS == "")
                        ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                }
            }
            else
            {
                // When no record is found, category is always overwritten from ARMASTER. Brand and
                // class are overwritten from SAMASTER for ordinary product groups, and EDIT_STATUS
                // is set to 11. This is the only path in the method that sets EDIT_STATUS.
                ARDEBSTK.Reread();

                ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;

                if (sProdGroup != "****F" && sProdGroup != "****O" && sProdGroup != "****M")
                {
                    ARDEBSTK.BRAND = SAMASTER.BRAND;
                    ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
                }

                ARDEBSTK.EDIT_STATUS = new decimal(11);
            }

            // Only invoices maintain the three-deep history of date, quantity, unit cost and
            // price, newest first. These tests compare full DateTime values including any time
            // part, whereas the SQL tiers compare .Date only.
            if (bInvoice)
            {
                // A date equal to or later than LAST_DATE_1 pushes everything down one place. Each
                // field is shifted oldest first so no value is overwritten before it is copied.
                // With history days 10, 5 and 2 and a new day of 12, the result is 12, 10, 5, and
                // day 2 is dropped.
                if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_1)
                {
                    ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                    ARDEBSTK.LAST_DATE_2 = ARDEBSTK.LAST_DATE_1;
                    ARDEBSTK.LAST_DATE_1 = ARTRANS.DATE_RAISED;

                    ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                    ARDEBSTK.LAST_QTY_2 = ARDEBSTK.LAST_QTY_1;
                    ARDEBSTK.LAST_QTY_1 = ARDETAIL.QUANTITY;

                    ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                    ARDEBSTK.LAST_COST_2 = ARDEBSTK.LAST_COST_1;
                    ARDEBSTK.LAST_COST_1 = dcCostFMinusDiscount;

                    ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                    ARDEBSTK.LAST_PRICE_2 = ARDEBSTK.LAST_PRICE_1;
                    ARDEBSTK.LAST_PRICE_1 = ARDETAIL.PRICE;
                }
                else
                {
                    // A date between the first two entries goes into second place and pushes the
                    // old second entry to third. With days 10, 5 and 2 and a new day of 7, the
                    // result is 10, 7, 5.
                    if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_2)
                    {
                        ARDEBSTK.LAST_DATE_3 = ARDEBSTK.LAST_DATE_2;
                        ARDEBSTK.LAST_DATE_2 = ARTRANS.DATE_RAISED;

                        ARDEBSTK.LAST_QTY_3 = ARDEBSTK.LAST_QTY_2;
                        ARDEBSTK.LAST_QTY_2 = ARDETAIL.QUANTITY;

                        ARDEBSTK.LAST_COST_3 = ARDEBSTK.LAST_COST_2;
                        ARDEBSTK.LAST_COST_2 = dcCostFMinusDiscount;

                        ARDEBSTK.LAST_PRICE_3 = ARDEBSTK.LAST_PRICE_2;
                        ARDEBSTK.LAST_PRICE_2 = ARDETAIL.PRICE;
                    }
                    else
                    {
                        // Only the third slot is replaced: with days 10, 5 and 2, a new day of 3
                        // gives 10, 5, 3. A date older than LAST_DATE_3 leaves the history
                        // unchanged.
                        if (ARTRANS.DATE_RAISED >= ARDEBSTK.LAST_DATE_3)
                        {
                            ARDEBSTK.LAST_DATE_3 = ARTRANS.DATE_RAISED;

                            ARDEBSTK.LAST_QTY_3 = ARDETAIL.QUANTITY;

                            ARDEBSTK.LAST_COST_3 = dcCostFMinusDiscount;

                            ARDEBSTK.LAST_PRICE_3 = ARDETAIL.PRICE;
                        }
                    }
                }
            }

            // Totals change only when bUpdateSalesStock is set, the same flag that gates the
            // totals in the SQL path. dcLocLineSales is set here too, because this path never
            // reaches the early return.
            if (bUpdateSalesStock)
            {
                if (bDoWeeklySales)
                    dcLocLineSales = dcLocExclAmt;

                // In the current period each figure is added to both its MTD and YTD total,
                // matching the paired M and Y slots of the SQL variants. Quantities are skipped
                // when bStockLineNoUpdate is set.
                if (!FUTURE_PERIOD)
                {
                    ARDEBSTK.MTD_COST += decRebateF;
                    ARDEBSTK.YTD_COST += decRebateF;

                    ARDEBSTK.MTD_REBATE += dcRebate;
                    ARDEBSTK.YTD_REBATE += dcRebate;

                    ARDEBSTK.MTD_SALES += decSales;
                    ARDEBSTK.YTD_SALES += decSales;

                    if (!bStockLineNoUpdate)
                    {
                        ARDEBSTK.MTD_QTY += decQty;
                        ARDEBSTK.YTD_QTY += decQty;
                    }
                }
                else
                {
                    // In a future period each figure goes into a single FUTURE_ total instead, and
                    // the quantity again follows bStockLineNoUpdate.
                    ARDEBSTK.FUTURE_COST += decRebateF;
                    ARDEBSTK.FUTURE_REBATE += dcRebate;
                    ARDEBSTK.FUTURE_SALES += decSales;

                    if (!bStockLineNoUpdate)
                    {
                        ARDEBSTK.FUTURE_QTY += decQty;
                    }
                }
            }

            // Save runs on every fallback path, even when neither history nor totals changed (a
            // non-invoice line with bUpdateSalesStock clear). The category, brand, class and, for
            // a new record, EDIT_STATUS values are therefore still written.
            ARDEBSTK.Save();
        }
    }
}
