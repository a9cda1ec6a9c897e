/*
 * Prices, taxes and costs one invoice detail line (ARDETAIL), saves it and adds its amounts into
 * the invoice header (ARTRANS). It also issues the next invoice number, decides whether stock may
 * go negative, and allocates a stock line across batches and locations. All of these share record
 * buffers held as fields of the partial class (ARDETAIL, ARTRANS, SAMASTER, SABATCH, SASTKLOC) and
 * the BL_ running counters. AllocateStockCL reads ARDETAIL.QUANTITY, COST and BO_QTY, so it
 * depends on the line values CreateArdetail has set. Errors go through TranUpdateException, which
 * rolls back any open SQL transaction, records an error row in dtErrors and by default throws
 * RecordUpdateException.
 */
#region

using System;
using System.Data;
using SYCLDMOD;
using BridaRex;
using Brarara;

#endregion

namespace FennoRel
{
    public partial class Invoice
    {
        #region ARDETAIL Functions

        /// <summary>
        /// 'THIS FUNCTION CREATES AN ARDETAIL RECORD  
        /// </summary>
        internal void CreateArdetail(string sInvoiceNumber, decimal dcInvoiceLine)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.WriteInvoice.CreateArdetail  INVOICE: " + sInvoiceNumber.TrimEnd() + " LINE: " + dcInvoiceLine + " - LogPoint: 50000");

            // Both helper clears run before the try block, so they also happen for comment lines,
            // which return early.
            PriceDiscTaxAPI.ClearSamasterFieldsValue();
            PriceDiscTaxAPI.ClearSysistaxFieldsValue();

            try
            {
                // Clear followed by Reread starts the line from an empty buffer before any LINE_
                // value is copied in.
                ARDETAIL.Clear();
                ARDETAIL.Reread();

                ARDETAIL.BRANCH = LINE_BRANCH.ToUpper().Trim();
                ARDETAIL.DEBTOR = LINE_DEBTOR.ToUpper().Trim();
                ARDETAIL.TRAN_NO = sInvoiceNumber;
                ARDETAIL.LINE_NO = dcInvoiceLine;
                ARDETAIL.ITEM = LINE_ITEM.ToUpper().Trim();
                ARDETAIL.DESCRIPTION = LINE_DESCRIPTION;
                ARDETAIL.ORD_QTY = LINE_QUANTITY;
                // Freight and other lines always post a quantity of 1, while ORD_QTY keeps the
                // supplied quantity; for example, a freight line sent with quantity 3 gets ORD_QTY
                // 3 and QUANTITY 1.
                ARDETAIL.QUANTITY = bFreight || bOther ? 1 : LINE_QUANTITY;
                ARDETAIL.PRICE_CODE = LINE_PRICE_CODE;
                ARDETAIL.PRICE = LINE_PRICE;
                ARDETAIL.DISC_PERCENT = LINE_DISC_PERCENT;
                ARDETAIL.DISSECTION = LINE_DISSECTION;
                ARDETAIL.DISSECTION_COS = LINE_DISSECTION_COS;
                ARDETAIL.WAREHOUSE = LINE_WAREHOUSE;

                // Comment lines keep only the fields copied above. They are saved and unlocked
                // with no pricing, tax or cost, and the header totals are not changed.
                if (bComment)
                {
                    ARDETAIL.Save();
                    ARDETAIL.Unlock();
                    return;
                }

                // The header is reread before its totals and dates are used, because this line's
                // amounts are added to it further down.
                ARTRANS.Reread();

                nDefaultPrice = LINE_PRICE;

                if (bStock)
                    PriceDiscTaxAPI.GetSamaster(LINE_ITEM, ref LINE_WAREHOUSE);

                // The supplied LINE_PRICE is replaced only for stock lines when INC_PRICE is "N".
                // In every other case the price and discount sent with the line stand as given.
                if (INC_PRICE.Equals("N") && bStock)
                {
                    ARDETAIL.PRICE =
                        PriceDiscTaxAPI.PriceCodePrice(ARMASTER.CODE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE,
                            ref PriceDiscTaxAPI.samasterPrice, SAMASTER.PRICING_UNIT);
                    nDefaultPrice = LINE_PRICE;

                    string sDiscType = string.Empty;
                    var bBest = false;
                    decimal nBestPrice = 0,
                        nBestDisc = 0,
                        nDiscPrice = 0,
                        nClosureDiscAmt = 0;

                    // USED_PRICE is reset here so that a "C" left over from an earlier line cannot
                    // skip the discount lookup for this line.
                    USED_PRICE = string.Empty;
                    // A contract rebate price, when one is found, becomes the line price with a
                    // zero discount percent, and the "C" marker makes the code skip GetDiscount
                    // below.
                    if (PriceDiscTaxAPI.ContractRebatePrice(ARMASTER.CODE, ARMASTER.CUST_CATEGORY,
                        PriceDiscTaxAPI.armasterUserCategory, SAMASTER.CODE, ARTRANS.DATE_RAISED.Date, ref nDiscPrice))
                    {
                        ARDETAIL.PRICE = nDiscPrice;
                        ARDETAIL.DISC_PERCENT = 0;
                        nThisDiscount = nUnitDiscount = 0;
                        USED_PRICE = "C";
                    }

                    if (USED_PRICE.CompareTo("C") != 0)
                    {
                        PriceDiscTaxAPI.GetDiscount(ARMASTER.CODE, ARMASTER.CUST_CATEGORY, ARTRANS.DISC_PERCENT,
                            SAMASTER.WAREHOUSE, SAMASTER.CODE,
                            ARDETAIL.QUANTITY, ARTRANS.DATE_RAISED.Date, ARDETAIL.PRICE, ref sDiscType, ref bBest,
                            ref nBestPrice, ref nBestDisc, ref nDiscPrice, ref nClosureDiscAmt);

                        // bBulkDisc is only ever set to true here, never cleared, so one B or V
                        // line leaves it true for the lines after it.
                        if (sDiscType == "B" || sDiscType == "V") bBulkDisc = true;

                        // Unless a best price was found or the discount is of type B or V, the
                        // discount percent is cleared on both the input field and the line.
                        if (!bBest && sDiscType != "B" && sDiscType != "V") LINE_DISC_PERCENT = ARDETAIL.DISC_PERCENT = 0;

                        // Only for the listed discount types does the line take the discounted
                        // price and the best discount percent returned by GetDiscount.
                        if (zalrotix.StringEx.In(sDiscType, 1, "ADCMPQT"))
                        {
                            ARDETAIL.PRICE = nDiscPrice;
                            ARDETAIL.DISC_PERCENT = nBestDisc;
                        }
                    }
                }

                // Non-stock lines pass no item code and force a pricing unit of 1. Both branches
                // return gross, discount, tax and nett through the ref arguments.
                if (bStock == false)
                {
                    PriceDiscTaxAPI.samasterPricingUnit = 1;
                    PriceDiscTaxAPI.InitTaxDetailData("C", "S",
                        string.Empty, ARDETAIL.QUANTITY, ARDETAIL.PRICE,
                        ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
                }
                else
                {
                    PriceDiscTaxAPI.InitTaxDetailData("C", "S",
                        ARDETAIL.ITEM, ARDETAIL.QUANTITY, ARDETAIL.PRICE,
                        ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
                }
                // When tax is not to be calculated, the computed tax is replaced by the supplied
                // LINE_TAX and the nett is rebuilt from it.
                if (CALCULATETAX.Equals("N"))
                {
                    nThisTax = 0;
                    // The loop bound is read once from taxTab.Count before the first pass.
                    for (int i = PriceDiscTaxAPI.taxTab.Count, iTemp = 0; iTemp < i; iTemp++)
                    {
                        var individualTaxes =
                            (MireFen.IndividualTaxes)PriceDiscTaxAPI.taxTab[iTemp];
                        // Only the first tax entry carries the supplied tax, rounded to 2 places
                        // away from zero (for example, 1.235 becomes 1.24). It is set to 0.00 when
                        // the line quantity is zero or negative.
                        if (iTemp == 0)
                        {
                            individualTaxes.AMOUNTOVERRIDE = "Y";
                            if ((LINE_QUANTITY > 0))
                                individualTaxes.TAXAMOUNT = decimal.Round(LINE_TAX, 2, MidpointRounding.AwayFromZero);
                            else
                                individualTaxes.TAXAMOUNT = 0.00M;
                            nThisTax = nThisTax + individualTaxes.TAXAMOUNT;
                        }
                        else
                        {
                            // Every other entry is overridden to zero, except entries whose tax
                            // code converts to -1, which keep the value they already had.
                            if (!(Convert.ToInt32(individualTaxes.TAXCODE) == -1))
                            {
                                individualTaxes.AMOUNTOVERRIDE = "Y";
                                individualTaxes.TAXAMOUNT = 0.00M;
                            }
                        }
                    }
                    // The nett includes the tax; for example, gross 100, discount 10 and tax 9
                    // give a nett of 99.
                    nThisNett = nThisGross - nThisDiscount + nThisTax;
                }

                ARDETAIL.GROSS = nThisGross;
                ARDETAIL.DISCOUNT = nThisDiscount;
                ARDETAIL.EXTENSION = nThisNett;

                //'WORK OUT A FEW FIELDS 
                if (bStock)
                {
                    // Weight and volume are the stock master's per-unit values multiplied by the
                    // supplied quantity.
                    ARDETAIL.WEIGHT = LINE_QUANTITY * SAMASTER.WEIGHT;
                    ARDETAIL.VOLUME = LINE_QUANTITY * SAMASTER.VOLUME;
                    // Cost is a per-costing-unit cost scaled to the quantity. For example, an
                    // average cost of 12.00 with a costing unit of 10 and a quantity of 5 gives
                    // 6.00. Batch items use the batch cost; otherwise SO_COST picks the standard,
                    // average or last cost, and any other SO_COST value leaves COST unset here.
                    if (bBatchItem)
                        ARDETAIL.COST = SABATCH.COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
                    else if (SYSCONT.SO_COST == "S")
                        ARDETAIL.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
                    else if (SYSCONT.SO_COST == "A")
                        ARDETAIL.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
                    else if (SYSCONT.SO_COST == "L")
                        ARDETAIL.COST = SAMASTER.LAST_COST / SAMASTER.COSTING_UNIT * LINE_QUANTITY;
                    ARDETAIL.DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
                    // The chained Equals reads as "CONV_FACTOR is not zero". Only then are the
                    // alternate quantity and conversion fields filled; for example, a quantity of
                    // 4 with a factor of 2.5 gives ALT_QTY 10.
                    if (SAMASTER.CONV_FACTOR.Equals(0).Equals(false))
                    {
                        ARDETAIL.ALT_QTY = LINE_QUANTITY * SAMASTER.CONV_FACTOR;
                        ARDETAIL.CONV_FACTOR = SAMASTER.CONV_FACTOR;
                        ARDETAIL.CONV_FACT_BASE = SAMASTER.CONV_FACT_BASE;
                    }
                    ARDETAIL.PRICING_UNIT = SAMASTER.PRICING_UNIT;
                }
                else if (bMisc)
                {
                    // Misc lines cost the supplied unit cost multiplied by the quantity and always
                    // use 2 decimal places.
                    ARDETAIL.COST = LINE_MISC_UNIT_COST * LINE_QUANTITY;
                    ARDETAIL.DECIMAL_PLACES = 2;
                    ARDETAIL.PRICING_UNIT = 1;
                }
                else if (bFreight || bOther)
                {
                    // Freight and other lines are set to quantity 1 again, and their cost is the
                    // nett without tax, so they post with no margin.
                    ARDETAIL.QUANTITY = 1;
                    ARDETAIL.COST = (nThisNett - nThisTax);
                    ARDETAIL.DECIMAL_PLACES = 0;
                    ARDETAIL.PRICING_UNIT = 1;
                }

                //'IF REQUIRED FILL THESE FIELDS 
                if (CUSTOMER_SPECIFIC.Equals("Y") && zalrotix.CUST_SC_EXISTS)
                {
                    // Customer-specific units convert the final base price into the customer's
                    // unit using the customer volume, and take the customer quantity for both
                    // ordered and shipped quantities.
                    ARDETAIL.CUST_PRICE = zalrotix.ConvtBaseToCustPrice(ARDETAIL.PRICE, zalrotix.dcCustVolume,
                        SAMASTER.PRICING_UNIT, 4, zalrotix.cFrBasePriRnd);
                    ARDETAIL.CUST_VOLUME = zalrotix.dcCustVolume;
                    ARDETAIL.CUST_ORD_QTY = LINE_CUST_QUANTITY;
                    ARDETAIL.CUST_SHIP_QTY = LINE_CUST_QUANTITY;
                    ARDETAIL.CUST_DEC_PLACES = zalrotix.iCustDecPlaces;
                }
                else
                {
                    // Without customer-specific units the customer fields mirror the line.
                    // CUST_PRICE takes the supplied LINE_PRICE, not any price chosen by the
                    // pricing logic above.
                    ARDETAIL.CUST_VOLUME = 1;
                    ARDETAIL.CUST_ORD_QTY = LINE_QUANTITY;
                    ARDETAIL.CUST_SHIP_QTY = LINE_QUANTITY;
                    ARDETAIL.CUST_PRICE = LINE_PRICE;
                    ARDETAIL.CUST_DEC_PLACES = ARDETAIL.DECIMAL_PLACES;
                }
                ARDETAIL.UPDATE_SA_QTY = LINE_RETURN_STOCK;
                // ORIGINAL_QTY is written only when Ordinal finds that column, so this step is
                // skipped for tables without it.
                if (ARDETAIL.Ordinal("ORIGINAL_QTY").Equals(-1).Equals(false)) 
                    ARDETAIL[ARDETAIL.Ordinal("ORIGINAL_QTY")] = LINE_QUANTITY;
                ARDETAIL.SPARE_NUM_1 = LINE_SPARE_NUM_1;
                ARDETAIL.SPARE_NUM_2 = LINE_SPARE_NUM_2;
                ARDETAIL.SPARE_NUM_3 = LINE_SPARE_NUM_3;
                ARDETAIL.SPARE_NUM_4 = LINE_SPARE_NUM_4;
                ARDETAIL.SPARE_NUM_5 = LINE_SPARE_NUM_5;
                ARDETAIL.SPARE_NUM_6 = LINE_SPARE_NUM_6;
                ARDETAIL.SPARE_DATE_1 = LINE_SPARE_DATE_1;
                ARDETAIL.SPARE_STR = LINE_SPARE_STR;
                ARDETAIL.EDIT_STATUS = 11.00M;
                // The line's tax detail is written before the save, using gross minus discount as
                // the base amount. The final argument is true only when the system country is
                // "AUS".
                PriceDiscTaxAPI.WriteTaxDetailData_CL(sTranType,
                    ARDETAIL.TRAN_NO,
                    ARDETAIL.LINE_NO,
                    ARTRANS.DATE_RAISED,
                    (short)ARTRANS.PERIOD_RAISED,
                    (short)ARTRANS.YEAR_RAISED,
                    ARTRANS.DEBTOR,
                    ARTRANS.EXCHANGE_CODE,
                    ARTRANS.INVOICE_RATE,
                    ARDETAIL.BRANCH,
                    "N",
                    ARTRANS.EXPORT_DEBTOR,
                    ARDETAIL.DISSECTION,
                    0.00M,
                    "",
                    "",
                    (nThisGross - nThisDiscount),
                    ARDETAIL,
                    PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL),
                    SYSDTTAX,
                    (SYSCONT.COUNTRY.Equals("AUS")));

                // The line is saved before the header totals are updated, so the header only gains
                // amounts from lines that saved.
                ARDETAIL.Save();

                // Header cost, gross, nett and discount accumulate line by line, and STATE_AMOUNT
                // follows the running nett.
                ARTRANS.COST = ARTRANS.COST + ARDETAIL.COST;
                ARTRANS.GROSS = ARTRANS.GROSS + ARDETAIL.GROSS;
                ARTRANS.NETT = ARTRANS.NETT + ARDETAIL.EXTENSION;
                ARTRANS.DISCOUNT = ARTRANS.DISCOUNT + ARDETAIL.DISCOUNT;
                if (bFreight)
                {
                    // Freight adds its tax-inclusive extension to FREIGHT and adds ARDETAIL.TAX,
                    // as it stands after the tax detail write, to FREIGHT_TAX.
                    ARTRANS.FREIGHT = ARTRANS.FREIGHT + ARDETAIL.EXTENSION;
                    ARTRANS.FREIGHT_TAX = ARTRANS.FREIGHT_TAX + ARDETAIL.TAX;
                }
                ARTRANS.STATE_AMOUNT = ARTRANS.NETT;
                // DETAIL_LINES keeps the highest line number seen, so lines written out of order
                // still leave the largest value.
                if (ARDETAIL.LINE_NO > ARTRANS.DETAIL_LINES) ARTRANS.DETAIL_LINES = ARDETAIL.LINE_NO;
                ARTRANS.WEIGHT = ARTRANS.WEIGHT + ARDETAIL.WEIGHT;
                ARTRANS.VOLUME = ARTRANS.VOLUME + ARDETAIL.VOLUME;
                // The header tax data is rewritten after the totals change, and the header is then
                // saved and unlocked.
                PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", ARTRANS,
                    PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                ARTRANS.Save();
                ARTRANS.Unlock();
            }
            catch (Exception ex)
            {
                // TranUpdateException throws by default, so after an error the closing log entry
                // below is not written. It is also skipped for comment lines, which return early.
                invoice.dataClass.logTrace.WriteException(ex);
                TranUpdateException("FennoRel.WriteInvoice.CreateArdetail: Ex: " + ex.Message);
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.WriteInvoice.CreateArdetail - LogPoint: 59999");
        }

        #endregion ARDETAIL Functions

        #region Functions MISC

        /// <summary>
        /// 'CATCHES ERRORS THAT OCCUR DURING A POTENTIAL TRANSACTION
        /// 'SECTION THAT UPDATES THE DATABASE
        /// </summary>
        /// <param name="sException"></param>
        internal void TranUpdateException(string sException)
        {
            // This overload always terminates, so every caller that uses it ends in
            // RecordUpdateException.
            TranUpdateException(sException, true);
        }

        internal void TranUpdateException(string sException, bool bTerminate)
        {
            // A rollback is attempted only while a SQL transaction is open. A failed rollback is
            // logged as INVIMP891, and processing still goes on to record the message and throw.
            if (dataClass.sqlInterface.inSqlTransaction)
            {
                try
                {
                    dataClass.sqlInterface.SqlRollBack();
                }
                catch (Exception ex)
                {
                    invoice.dataClass.logTrace.WriteException(ex);
                    AddError(ref dtErrors, "INVIMP891", "System Error", "Rollback Exception Type: " + ex.GetType() + " Message: " + ex.Message, "I");
                }
            }

            // An empty message adds no INVIMP890 row, but the exception is still thrown when
            // bTerminate is true.
            if (sException != "")
                AddError(ref dtErrors, "INVIMP890", "System Error", sException, "I");


            if (bTerminate)
                throw new RecordUpdateException();
        }

        #endregion Functions MISC

        //********************************************************************
        //* NEXT INVOICE PRIVATE FUNCTIONS
        //********************************************************************

        //'This function gets the next ARTRANS TRAN_NO
        internal string getNextInvoiceNumber()
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.getNextInvoiceNumber - LogPoint: 50000 - LogPoint: 50000");
            var getNextInvoiceNumberRet = string.Empty;

            try
            {
                // When numbers are not system-wide, the number comes from a per-branch counter.
                // bCyretro chooses SALES_BRANCH over BRANCH as the branch to increment, and
                // SALES_BRANCH is passed as the third argument as well.
                if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
                {
                    getNextInvoiceNumberRet = TranNUM.IncBrnchNum("INVOICE_NO",
                    bCyretro ? SALES_BRANCH : BRANCH,
                    SALES_BRANCH, string.Empty);
                }
                else
                {
                    getNextInvoiceNumberRet = TranNUM.IncSysNum("INVOICE_NO");
                }
            }
            catch (Exception ex)
            {
                // A failure records both an INVIMP400 row and an INVIMP890 row, then throws. The
                // empty default is therefore never returned to the caller after an error.
                invoice.dataClass.logTrace.WriteException(ex);
                AddError(ref dtErrors, "INVIMP400", "Client data error",
                    "getNextInvoiceNumber: Ex: " + ex.Message, "E");
                TranUpdateException("FennoRel.Invoice.getNextInvoiceNumber: Ex: " + ex.Message);
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.getNextInvoiceNumber - LogPoint: 59999");
            return getNextInvoiceNumberRet;
        }

        /// <summary>
        /// Each level can return "Y" or "N", trimmed, and the first level that does decides. The
        /// warehouse's ALLOW_NEG comes first, then the product group's NEGATIVE, then the system
        /// SO_NEGATIVE. NEGATIVE_OK and NEGATIVE_STOCK always receive the same value.
        /// </summary>
        internal void setNegativeFlag()
        {
            //'SET NEGATIVE FLAG FIRST

            string cPlace = "";
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 50000");
            object qResult = dataClass.ExecuteScalar("SELECT [ALLOW_NEG] FROM SAWHOUSE WHERE CODE = @Param", SAMASTER.WAREHOUSE.Trim());

            // A missing row or a database null leaves cPlace empty, which falls through to the
            // next level.
            if (qResult != null && qResult != DBNull.Value)
                cPlace = (string)qResult;

            if (cPlace.Trim().Equals("N"))
            {
                NEGATIVE_OK = false;
                NEGATIVE_STOCK = false;
                invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 59000");
            }
            else if (cPlace.Trim().Equals("Y"))
            {
                NEGATIVE_OK = true;
                NEGATIVE_STOCK = true;
                invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 59001");
            }
            else
            {
                cPlace = "";
                qResult =
                    dataClass.ExecuteScalar("SELECT [NEGATIVE] FROM SAPRDGRP WHERE CODE = @Param",
                        SAMASTER.PROD_GROUP.Trim());
                if (qResult != null && qResult != DBNull.Value)
                    cPlace = (string) qResult;
                if (cPlace.Trim().Equals("N"))
                {
                    NEGATIVE_OK = false;
                    NEGATIVE_STOCK = false;
                    invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 59002");
                }
                else if (cPlace.Trim().Equals("Y"))
                {
                    NEGATIVE_OK = true;
                    NEGATIVE_STOCK = true;
                    invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 59003");
                }
                else
                {
                    // At system level, either "Y" or "A" allows negative stock; any other value
                    // forbids it.
                    NEGATIVE_OK = SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A";
                    NEGATIVE_STOCK = SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A";
                    invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.setNegativeFlag - LogPoint: 59004");
                }
            }
        }

        internal void AllocateStockCL(DataTable dtErrors, ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.AllocateStockCL - LogPoint: 50000");
            // The negative-stock flags are set before the non-stock check, so they are refreshed
            // even for lines that allocate nothing.
            setNegativeFlag();
            //' We dont care about non-stock items.
            if (SAMASTER.TYPE == "N") return;

            //    ' Allocate from three places
            ARTRANS.Reread();

            // Method "M", every item that is not "A" and every type "U" item draw from batches. An
            // SO_COST of "F" also forces batches. Only "A" items of another type fall through to
            // locations.
            if (SAMASTER.ALLOC_METHOD == "M")
            {
                // Each branch rereads the stock master before selecting, so the allocation works
                // from its current quantities and costs.
                SAMASTER.Reread();
                SelectFromBatchesCL(ref sysCalendarModule);
            }
                //* Add a concession for Fabricated Items from Batches
            else if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || SYSCONT.SO_COST == "F")
            {
                SAMASTER.Reread();
                SelectFromBatchesCL(ref sysCalendarModule);
            }
                //'If the item is not a fabricated or not first in first out or expired then we look at locations
            else
            {
                SAMASTER.Reread();
                SelectFromLocationsCL(ref sysCalendarModule);
            }

            // The old average and last costs are captured after batch or location selection but
            // before the cost recalculation, so Write_Cost_Change receives the before and after
            // values.
            decimal nNewStockCost = 0;
            decimal mOldAvgCost = SAMASTER.AVERAGE_COST;
            decimal mOldLastCost = SAMASTER.LAST_COST;
            // The average cost is brought down by the absolute quantity at the line's unit cost,
            // so credit lines cost the same way as sales. A line quantity of zero leaves the
            // average cost as it is.
            if (ARDETAIL.QUANTITY != 0)
                NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(Math.Abs(ARDETAIL.QUANTITY),
                    ARDETAIL.COST / Math.Abs(ARDETAIL.QUANTITY),
                    ref nNewStockCost, ref SYSCONT, ref SAMASTER);
            // The stock master is saved once after the cost recalculation and again after the
            // back-order update below, and is unlocked only at the end.
            SAMASTER.Save();

            //'We record the cost change 
            if (SAMASTER.TYPE != "N")
            {
                Write_Cost_Change(mOldAvgCost, SAMASTER.AVERAGE_COST, mOldLastCost,
                    SAMASTER.LAST_COST, false, ref sysCalendarModule);
                // When SAVE_COST_CHANGE is set, a cost-change row of type "SI"/"I" is written. It
                // holds the line's quantity and cost and the stock's current on-hand quantity.
                if (SAVE_COST_CHANGE)
                {
                    SACSTCHG.TRAN_TYPE = "SI";
                    SACSTCHG.CHG_TYPE = "I";
                    SACSTCHG.TRAN_NO = ARDETAIL.TRAN_NO;
                    SACSTCHG.LINE_NO = ARDETAIL.LINE_NO;
                    SACSTCHG.ON_HAND = SAMASTER.ON_HAND;
                    SACSTCHG.QUANTITY = ARDETAIL.QUANTITY;
                    SACSTCHG.COST = ARDETAIL.COST;
                    SACSTCHG.Save();
                }
            }

            // The line's back-order quantity is added to the stock master's back-order total.
            SAMASTER.BACK_ORDER = SAMASTER.BACK_ORDER + ARDETAIL.BO_QTY;
            SAMASTER.Save();
            SAMASTER.Unlock();
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.AllocateStockCL - LogPoint: 59999");
        }

        internal void SelectFromBatchesCL(ref SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SelectFromBatchesCL - LogPoint: 50000");
            // BL_COST is zeroed even when the method returns early, so no cost from an earlier
            // line carries over.
            BL_COST = 0;
            //' No point if qty same as back orders
            if (ARDETAIL.QUANTITY - ARDETAIL.BO_QTY == 0) return;
            bool bWeCreatedIt = false;

            //    ' Start with balance of quantity
            BL_QTY = ARDETAIL.QUANTITY - ARDETAIL.BO_QTY;
            // When this is true, location lookups are keyed by the current batch as well as by
            // stock code.
            LOCATIONS_FOR_BATCHES = SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U";

            // The sub-line and batch and location counters start from zero for each line. The loop
            // stops when the batch counter reaches MAX_BATCHES or the location counter reaches
            // MAX_LOCATIONS.
            BL_SUB_LINE = 0;
            BL_B_COUNT = 0;
            BL_L_COUNT = 0;
            SABATCH.Clear();
            if (MULTI_WAREHOUSE) SABATCH.WAREHOUSE = SAMASTER.WAREHOUSE;
            SABATCH.STOCK_CODE = SAMASTER.CODE;

            // 'Experience - No analysis code
            if (SAMASTER.ALLOC_METHOD == "E")
                SABATCH.Find(ref FOUND, 6, 3);
                // 'Job Costing - Job number
            else if (SAMASTER.ALLOC_METHOD == "M")
            {
                SABATCH.BATCH = LINE_BATCH;
                SABATCH.Find(ref FOUND, 1, 1);
            }
                // 'FIFO or LIFO - Receipt Date
            else
                SABATCH.Find(ref FOUND, 6, 2);

            // The record found is checked to still belong to this stock code, and to this
            // warehouse when multi-warehouse is on, so the scan ends at the item's last matching
            // batch.
            if (FOUND) FOUND = (SABATCH.STOCK_CODE.TrimEnd()) == (SAMASTER.CODE.TrimEnd());
            //'    Break out when difference is false
            if (FOUND && MULTI_WAREHOUSE) FOUND = (SABATCH.WAREHOUSE.TrimEnd()) == (SAMASTER.WAREHOUSE.TrimEnd());
            while (FOUND && BL_QTY > 0 &&
                   BL_B_COUNT < MAX_BATCHES &&
                   BL_L_COUNT < MAX_LOCATIONS)
            {
                //    'Continue only if Available is greater than 0
                if (SABATCH.AVAILABLE > 0)
                {
                    BL_B_COUNT = BL_B_COUNT + 1;
                    //'If available > qty then just send qty
                    if (SABATCH.AVAILABLE > BL_QTY)
                    {
                        SABATCH.Reread();
                        bWeCreatedIt = false;
                        SASTKLOC.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                        if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                        SASTKLOC.LOCATION = SAMASTER.LOCATION;
                        SASTKLOC.Find(ref FOUND, 1, 1);
                        // A location is usable only while its quantity exceeds its allocated
                        // quantity.
                        if (FOUND && (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0))
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT = BL_L_COUNT + 1;
                            CreateExtDetCL(ref sysCalendarModule);
                            bWeCreatedIt = true;
                        }

                        //    'If there was no location entry then look for one
                        if (BL_QTY > 0)
                        {
                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                            SASTKLOC.Find(ref FOUND, 6, 1);
                            if (FOUND && LOCATIONS_FOR_BATCHES)
                                FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                            if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                            if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                            while ((FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS))
                            {
                                if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                                {
                                    SASTKLOC.Reread();
                                    BL_L_COUNT = BL_L_COUNT + 1;
                                    CreateExtDetCL(ref sysCalendarModule);
                                    bWeCreatedIt = true;
                                    // The location scan stops as soon as the balance is met, so no
                                    // further locations are allocated.
                                    if (BL_QTY <= 0) break;
                                }
                                SASTKLOC.Find(ref FOUND, 5, 1);
                                if (FOUND && LOCATIONS_FOR_BATCHES)
                                    FOUND = (SASTKLOC.BATCH.TrimEnd()) == (SABATCH.BATCH.TrimEnd());
                                if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                                if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                            }
                        }

                        // The batch is saved only when at least one allocation was made from it.
                        if (bWeCreatedIt) SABATCH.Save();
                    }
                    else
                    {
                        //'Else pull in whole locations till qty is met
                        SABATCH.Reread();
                        bWeCreatedIt = false;
                        SASTKLOC.Clear();
                        if (MULTI_WAREHOUSE) SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                        if (LOCATIONS_FOR_BATCHES) SASTKLOC.BATCH = SABATCH.BATCH;
                        // A batch that cannot cover the balance is drained location by location,
                        // including the default location, for as long as the batch shows stock
                        // available.
                        SASTKLOC.Find(ref FOUND, 6, 1);
                        if (FOUND && LOCATIONS_FOR_BATCHES)
                            FOUND = (SASTKLOC.BATCH.TrimEnd()) == (SABATCH.BATCH.TrimEnd());
                        if (FOUND) FOUND = (SASTKLOC.STOCK_CODE.TrimEnd()) == (SAMASTER.CODE.TrimEnd());
                        if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                        while (FOUND && SABATCH.AVAILABLE > 0 &&
                               BL_L_COUNT < MAX_LOCATIONS)
                        {
                            if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT = BL_L_COUNT + 1;
                                CreateExtDetCL(ref sysCalendarModule);
                                bWeCreatedIt = true;
                            }
                            SASTKLOC.Find(ref FOUND, 5, 1);
                            if (FOUND && LOCATIONS_FOR_BATCHES)
                                FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                            if (FOUND) FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                            if (FOUND && MULTI_WAREHOUSE) FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                        }
                        if (bWeCreatedIt) SABATCH.Save();
                    }
                    // Once the balance is met the outer loop ends, and the next batch is not read.
                    if (BL_QTY <= 0) break;
                }

                //'Get Next
                if (SAMASTER.ALLOC_METHOD == "E") SABATCH.Find(ref FOUND, 5, 3);
                else if (SAMASTER.ALLOC_METHOD == "M") break;
                else
                    SABATCH.Find(ref FOUND, 5, 2);
                if (FOUND) FOUND = SABATCH.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                if (FOUND && MULTI_WAREHOUSE) FOUND = SABATCH.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
            }
            invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SelectFromBatchesCL - LogPoint: 59999");
        }
    }
}
