/*
 * Builds sales-order stock allocation records, decides whether an imported order is released or
 * held, collects import errors, fills a new order line from imported values, and cancels or
 * deletes a whole order, working through the shared record buffers and flags of the partial class.
 * The READ_* fields carry the imported values into SODETAIL. CreateExtDetNoBatchDefltLocnCL draws
 * BL_QTY down by each record it writes, so repeated calls spread a line's quantity over several
 * SAEXTDET records. CancelOrder first lines up the AR and SA calendar periods and then walks every
 * SODETAIL record of the order, filling the BLSum and LSum summaries that CancelStockLevelsCL
 * uses. DoErrors carries HEADER_ERROR from one call to the next and resets the per-record flags,
 * so it expects to be called once per imported record. The shared builders sSQLSelect and
 * sSQLUpdate and the shared DbCommand are reset before each use, so a method must finish with one
 * before another method reuses it.
 */
#region Using Directives

using System;
using System.Data;
using Brarara;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Schema;



#endregion

namespace FennoRel
{
    public partial class ZALROTIX
    {

        /// <summary>
        /// Writes one SAEXTDET record of type "D", "O", "O" for the current SODETAIL line from the
        /// default location in SASTKLOCDef. It then raises that location's ALLOCATED by the
        /// quantity written and lowers BL_QTY by the same amount. SASTKLOCDef, SAMASTER and
        /// SODETAIL must already be positioned, and the calendar's SA date must hold a value,
        /// because .Value is read without a check.
        /// </summary>
        internal void CreateExtDetNoBatchDefltLocnCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchDefltLocnCL - LogPoint: 50000");

            // SALOCMAS is keyed by location, and by warehouse only in multi-warehouse mode, so
            // that its PICK_ORDER can be copied into PICK_SEQ further down. The FOUND result of
            // the lookup is not checked here.
            SALOCMAS.Clear();

            if (MULTI_WAREHOUSE)
            {
                SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            }

            SALOCMAS.LOCATION = SASTKLOCDef.LOCATION;

            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.Reread();

            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.IN_OUT = "O";
            SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            // SUB_LINE takes the running counter, which is then incremented, so successive calls
            // for the same line number their records 1, 2, 3 and so on, counting on from wherever
            // the counter started.
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE)
            {
                SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            }
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOCDef.LOCATION;

            // Takes the free quantity at the location, capped by what is still to allocate. For
            // example, a location quantity of 10, ALLOCATED 4 and BL_QTY 9 give Min(6, 9) = 6,
            // ALLOCATED then becomes 10 and BL_QTY becomes 3.
            SAEXTDET.QUANTITY = System.Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);

            // When DOING_NEGATIVE is set the cap is ignored and the whole balance is written. In
            // the example above the record gets 9, ALLOCATED goes to 13, above the location
            // quantity, and BL_QTY ends at 0.
            if (DOING_NEGATIVE)
            {
                SAEXTDET.QUANTITY = BL_QTY;
            }

            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";
            SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
            SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

            // SO_COST "S" costs the record at standard cost and any other value uses average cost,
            // taken per costing unit and multiplied by the quantity. For example, a standard cost
            // of 50 with COSTING_UNIT 10 and a quantity of 6 gives 30. A zero cost leaves COST
            // unassigned. With a non-zero cost, COSTING_UNIT must not be zero, because decimal
            // division by zero throws.
            if (SYSCONT.SO_COST == "S")
            {
                if (!SAMASTER.STANDARD_COST.Equals(decimal.Zero))
                    SAEXTDET.COST = (SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
            }
            else
            {
                if (!SAMASTER.AVERAGE_COST.Equals(decimal.Zero))
                    SAEXTDET.COST = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
            }

            // For an assembly being built, the computed cost is replaced by dcAssemblyCost as a
            // whole figure, not scaled by this record's quantity.
            if (bAssembly && bBuild)
                SAEXTDET.COST = dcAssemblyCost;

            SAEXTDET.EDIT_STATUS = (decimal)11.00;
            SAEXTDET.OPERATOR = READ_OPERATOR;
            SAEXTDET.Save();

            // increment allocated qty in SASTKLOCDef
            SASTKLOCDef.ALLOCATED += SAEXTDET.QUANTITY;
            // The location is saved after the SAEXTDET record, so its ALLOCATED figure already
            // includes the quantity just written. The BL_QTY left over is what a further call
            // would still have to place.
            SASTKLOCDef.Save();

            // re-calculate balance to allocate
            BL_QTY -= SAEXTDET.QUANTITY;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchDefltLocnCL - LogPoint: 59999");

        }

        /// <summary>
        /// Decides whether the current order is released or held, adds a released order's value to
        /// the central debtor's unreleased total, and marks the SOHEADER row inactive with
        /// EDIT_STATUS 11 and HELD set to match the decision. SQL failures are logged and passed to
        /// TranUpdateException rather than rethrown.
        /// </summary>
        internal void UpdateCentralDebtorAndUnlock()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateCentralDebtorAndUnlock - LogPoint: 50000");

            // LIMIT_EXCEEDED is cleared before the credit decision and cleared again under
            // bCyretro, so under bCyretro any value set while deciding is discarded.
            dataClass.LIMIT_EXCEEDED = false;

            // The order of precedence is the imported held flag, then the customer's hold, then
            // the credit check. A non-empty READ_HEADER_HELD releases only when it is exactly "N";
            // any other value, such as "Y", holds the order whatever the customer's hold or credit
            // position.
            if (!String.IsNullOrEmpty(READ_HEADER_HELD))
            {
                RELEASE_IT = (READ_HEADER_HELD == "N");
            }
            else if (ARMASTER.HOLD == "Y")
            {
                RELEASE_IT = false;
            }
            else
            {
                if (IgnoreCreditLimitCheck)
                {
                    RELEASE_IT = true;
                }
                else
                {
                    // The credit check is asked about the customer code with the whole order
                    // value. Only an answer of "N" releases the order, so any other reply holds
                    // it.
                    RELEASE_IT = (CheckUserCredit(ARMASTER.CODE, SOHEADER.ORDER_VALUE) == "N");
                }
            }

            // bCyretro releases the order whatever was decided above.
            if (bCyretro)
            {
                dataClass.LIMIT_EXCEEDED = false;
                RELEASE_IT = true;
            }

            try
            {
                if (RELEASE_IT)
                {
                    // The value goes to the row named by ARMASTER.CENTRAL_DEBTOR, not
                    // ARMASTER.CODE. For example, an order of 1200 for a customer whose central
                    // debtor is another account raises that other account's UNRELEASED_ORD by
                    // 1200. Held orders add nothing.
                    dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [UNRELEASED_ORD] = [UNRELEASED_ORD] + @Param1 WHERE [CODE] = @Param2"
                        , SOHEADER.ORDER_VALUE, ARMASTER.CENTRAL_DEBTOR);
                }

                // This is a separate statement from the ARMASTER update, so a failure here is
                // reported after the unreleased total has already been raised.
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE SOHEADER SET ");
                if (!RELEASE_IT)
                    sSQLUpdate.Append("[HELD] = 'Y', ");
                else
                    sSQLUpdate.Append("[HELD] = 'N', ");
                // For a released order the finished text reads UPDATE SOHEADER SET [HELD] = 'N',
                // [ACTIVE] = 'N', [EDIT_STATUS] = 11 WHERE [ORDER_NO] = @Param.
                sSQLUpdate.Append("[ACTIVE] = 'N', [EDIT_STATUS] = 11 WHERE [ORDER_NO] = @Param");

                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), SOHEADER.ORDER_NO);

            }
            catch (System.Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.UpdateCentralDebtorAndUnlock: Ex: " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateCentralDebtorAndUnlock - LogPoint: 59999");
        }

        /// <summary>
        /// Turns the per-record flags set by the import checks into rows of dtErrors, computes
        /// HEADER_ERROR for the next call, and resets the per-record flags. IN_HISTORY,
        /// OVERWRITE_SO and HEADER_ERROR are not reset here.
        /// </summary>
        internal void DoErrors(DataTable dtErrors)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DoErrors - LogPoint: 50000");

            // A record is in error when it was done before, when the debtor is missing, when any
            // of the address, stock or warehouse flags is set, or when the order is in history.
            ERROR_LINE = DONE_BEFORE;
            if (!ERROR_LINE)
                ERROR_LINE = !(DEBTOR_OK && !ADDRESS_ERROR && !STOCK_ERROR && !WH_DIFF && !WH_ERROR && !WH_CHANGE) || IN_HISTORY;

            // Errors are added only when the previous call left HEADER_ERROR false. A header-level
            // problem repeated on the following records of the same order is therefore reported
            // once, not once per line.
            if (ERROR_LINE && !HEADER_ERROR)
            {
                ERRORS_FOUND = true;
                if (!DEBTOR_OK)
                {
                    AddError(ref dtErrors, "SOIMP400", "Client data error", "Cannot find customer code (" + READ_DEBTOR.Trim() + ") - Order ignored", "E");
                }
                if (IN_HISTORY)
                {
                    AddError(ref dtErrors, "SOIMP410", "Client data error", "Order: " + READ_ORDER_NO + " is in history", "E");
                }
                if (ADDRESS_ERROR)
                {
                }
                // An order already processed gets SOIMP402 when overwriting is off. With
                // overwriting on it gets SOIMP403, which quotes the current SOHEADER status.
                if (DONE_BEFORE)
                {
                    if (!OVERWRITE_SO)
                    {
                        AddError(ref dtErrors, "SOIMP402", "Client data error", "This order has already been processed", "E");
                    }
                    if (OVERWRITE_SO)
                    {
                        AddError(ref dtErrors, "SOIMP403", "Client data error", "This order has already been processed and cannot be cancelled because it has a staus of " + SOHEADER.STATUS.ToString(), "E");
                    }
                }
                if (STOCK_ERROR)
                {
                    AddError(ref dtErrors, "SOIMP404", "Client data error", "Stock code (" + READ_ITEM + ") not found in Warehouse (" + LINE_WAREHOUSE + ")", "E");
                }
                // The missing-warehouse message is added only in multi-warehouse mode, but
                // WH_ERROR still counts toward ERROR_LINE above and HEADER_ERROR below in either
                // mode.
                if (MULTI_WAREHOUSE)
                {
                    if (WH_DIFF)
                    {
                    }
                    if (WH_ERROR)
                    {
                        AddError(ref dtErrors, "SOIMP405", "Client data error", "Warehouse (" + READ_WAREHOUSE + ") specified in import file does not exist", "E");
                    }
                    if (WH_CHANGE)
                    {
                    }
                }
            }

            // Computed from this record's flags before they are reset, and read by the next call.
            // For example, a STOCK_ERROR alone leaves HEADER_ERROR false so later lines still
            // report, while a WH_ERROR, a missing debtor or a DONE_BEFORE sets it true.
            HEADER_ERROR = !(DEBTOR_OK && !DONE_BEFORE && !WH_DIFF) || WH_ERROR;

            DEBTOR_OK = true;
            CAN_CANCEL = true;
            ADDRESS_ERROR = false;
            DONE_BEFORE = false;
            STOCK_ERROR = false;
            WH_DIFF = false;
            WH_ERROR = false;
            WH_CHANGE = false;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DoErrors - LogPoint: 59999");
        }

        /// <summary>
        /// Fills the SODETAIL buffer for a new line of the current SOHEADER from the imported
        /// values, SAMASTER, ARMASTER and SACUSSTK; saving is left to the caller. The non-stock and
        /// stock-error branches both run when both flags are set, and the stock-error values then
        /// overwrite the non-stock ones. Only the third branch handles a valid stock item.
        /// </summary>
        internal void AddNewSoLineDetailsCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AddNewSoLineDetailsCL - LogPoint: 50000");

            SODETAIL.ORDER_NO = SOHEADER.ORDER_NO;
            // Line numbers supplied in the file replace LINE_NO, so the shared counter follows the
            // file. Otherwise LINE_NO is used as it stands and is not advanced here.
            if (SUPPLIED_LINE_NUMBERS)
            {
                SODETAIL.LINE_NO = READ_LINE_NUMBER;
                LINE_NO = READ_LINE_NUMBER;
            }
            else
            {
                SODETAIL.LINE_NO = LINE_NO;
            }

            // A forward order always gets status 2 and ignores READ_DETAIL_STATUS.
            if (!FORWARD_ORDER)
                SODETAIL.STATUS = READ_DETAIL_STATUS;
            if (FORWARD_ORDER)
                SODETAIL.STATUS = 2;

            SODETAIL.DEBTOR = SOHEADER.DEBTOR.TrimEnd();

            // A blank or space-only branch falls back to the header's sales branch.
            // READ_BRANCH_DETAIL must not be null, because TrimEnd is called on it.
            if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty))
            {
                SODETAIL.BRANCH = SOHEADER.SALES_BRANCH;
            }
            else
            {
                SODETAIL.BRANCH = READ_BRANCH_DETAIL;
            }

            // This is a default only; the non-stock branch replaces it with a line or header
            // warehouse, and the stock branch sets SAMASTER's warehouse again.
            SODETAIL.WAREHOUSE = SAMASTER.WAREHOUSE;

            if (NOT_STOCK)
            {
                SODETAIL.ITEM = READ_ITEM;
                SODETAIL.DESCRIPTION = READ_DESCRIPTION;
                SODETAIL.DISSECTION = READ_ITEM;
                // A non-stock line takes LINE_WAREHOUSE only when multi-warehouse mode,
                // INC_WAREHOUSE and a non-empty line warehouse all hold, and otherwise takes the
                // header's warehouse.
                if (MULTI_WAREHOUSE)
                {
                    if (INC_WAREHOUSE)
                    {
                        if (!String.IsNullOrEmpty(LINE_WAREHOUSE))
                        {
                            SODETAIL.WAREHOUSE = LINE_WAREHOUSE;
                        }
                        else
                        {
                            SODETAIL.WAREHOUSE = SOHEADER.WAREHOUSE;
                        }
                    }
                    else
                    {
                        SODETAIL.WAREHOUSE = SOHEADER.WAREHOUSE;
                    }
                }
                else
                {
                    SODETAIL.WAREHOUSE = SOHEADER.WAREHOUSE;
                }

                // Freight and other-charge lines get a default description only when the imported
                // one is blank. Miscellaneous lines instead get the fixed dissection codes, which
                // replace the item code set above.
                if (IsFreight(READ_ITEM))
                {
                    if (SODETAIL.DESCRIPTION.Trim() == "")
                        SODETAIL.DESCRIPTION = "FREIGHT";
                }
                else if (IsOther(READ_ITEM))
                {
                    if (SODETAIL.DESCRIPTION.Trim() == "")
                        SODETAIL.DESCRIPTION = "OTHERS CHARGES";
                }
                else if (IsMisc(READ_ITEM))
                {
                    SODETAIL.DISSECTION = "***BA";
                    SODETAIL.DISSECTION_COS = "***BA";
                }

                // Comment items carry zero price, volume and pricing unit. Other non-stock items
                // take the imported price with a volume and pricing unit of 1.
                SODETAIL.PRICE = IsComment(READ_ITEM) ? 0 : READ_PRICE;
                SODETAIL.CUST_PRICE = IsComment(READ_ITEM) ? 0 : READ_PRICE;
                SODETAIL.CUST_VOLUME = IsComment(READ_ITEM) ? 0 : 1;
                SODETAIL.CUST_DEC_PLACES = 0;
                SODETAIL.PRICING_UNIT = IsComment(READ_ITEM) ? 0 : 1;
            }
            // An item code not found in stock is kept as a "/M" line with the imported
            // description, zero price and discount, and the fixed dissection codes, so the order
            // line is still written.
            if (STOCK_ERROR)
            {
                SODETAIL.ITEM = "/M";
                SODETAIL.DESCRIPTION = READ_DESCRIPTION;
                SODETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
                SODETAIL.DISSECTION = "***BA";
                SODETAIL.DISSECTION_COS = "***BA";
                SODETAIL.PRICE = 0.00m;
                SODETAIL.DISC_PERCENT = 0.00m;
                SODETAIL.CUST_PRICE = 0;
                SODETAIL.CUST_VOLUME = 1;
                SODETAIL.CUST_DEC_PLACES = 0;
                SODETAIL.PRICING_UNIT = 1;
            }
            if (!NOT_STOCK && !STOCK_ERROR)
            {
                SODETAIL.WAREHOUSE = SAMASTER.WAREHOUSE;
                SODETAIL.ITEM = READ_ITEM;

                // The description comes from the file first, then from a non-blank customer stock
                // description when one exists, and otherwise from SAMASTER.
                if (READ_DESCRIPTION.Trim() != "")
                    SODETAIL.DESCRIPTION = READ_DESCRIPTION;
                else
                {
                    if (CUST_SC_EXISTS)
                    {
                        if (!SACUSSTK.CUST_STOCK_DESC.Trim().Equals(string.Empty))
                        {
                            SODETAIL.DESCRIPTION = SACUSSTK.CUST_STOCK_DESC;
                        }
                        else
                        {
                            SODETAIL.DESCRIPTION = SAMASTER.DESCRIPTION;
                        }
                    }
                    else
                    {
                        SODETAIL.DESCRIPTION = SAMASTER.DESCRIPTION;
                    }
                }

                SODETAIL.DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
                SODETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
                // Without an imported price, price codes 1 to 15 are priced by PriceCodePrice
                // unless SUBSTITUTED_ITEM is non-blank, in which case READ_PRICE is kept. Any
                // other code, such as 0 or 16, prices the line at 0. The discount then comes from
                // the customer.
                if (!INC_PRICE)
                {
                    if (ARMASTER.PRICE_CODE >= 1 && ARMASTER.PRICE_CODE <= 15)
                    {
                        if (SUBSTITUTED_ITEM.Trim().Equals(string.Empty))
                        {
                            SODETAIL.PRICE = PriceDiscTaxAPI.PriceCodePrice(ARMASTER.CODE, SODETAIL.ITEM, ARMASTER.PRICE_CODE, ref PriceDiscTaxAPI.samasterPrice, SAMASTER.PRICING_UNIT);
                        }
                        else SODETAIL.PRICE = READ_PRICE;
                    }
                    else
                    {
                        SODETAIL.PRICE = 0;
                    }
                    SODETAIL.DISC_PERCENT = ARMASTER.DISCOUNT;
                    // The customer-unit price is converted only when the customer-specific setting
                    // is on and a customer stock record exists; otherwise it equals the base
                    // price.
                    if (CUST_SPECIFIC && CUST_SC_EXISTS)
                        SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
                    else
                        SODETAIL.CUST_PRICE = SODETAIL.PRICE;
                }
                // With an imported price and customer-quantity conversion in force, READ_PRICE is
                // taken as a customer-unit price and converted to base, and REFRESH_PRICE is set
                // to "N". Otherwise READ_PRICE is the base price and the customer price is derived
                // from it. Either way the line is marked as a price override with the imported
                // discount.
                if (INC_PRICE)
                {
                    if (CUST_SPECIFIC && CUST_SC_EXISTS && bConvertCustQuantity)
                    {
                            SODETAIL.PRICE = ConvtCustToBasePrice(READ_PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cToBasePriRnd);
                            SODETAIL.CUST_PRICE = READ_PRICE;
                            SODETAIL.REFRESH_PRICE = "N";
                    }
                    else
                    {
                        SODETAIL.PRICE = READ_PRICE;
                        if (CUST_SC_EXISTS)
                            SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
                        else
                            SODETAIL.CUST_PRICE = READ_PRICE;
                    }
                   
                    SODETAIL.PRICE_OVERRIDE = "Y";
                    SODETAIL.DISC_PERCENT = READ_DISC_PERCENT;
                }

                // A dissection rejected by sValidateDissection, shown by a non-blank message,
                // clears the shared READ_DISSECTION field, so the line falls back to
                // SAMASTER.SALES_DISS exactly as for a blank code.
                string errMsg = string.Empty;

                if (!READ_DISSECTION.TrimEnd().Equals(string.Empty))
                {
                    errMsg = sValidateDissection(SODETAIL.BRANCH, READ_DISSECTION);
                }

                if (!errMsg.TrimEnd().Equals(string.Empty))
                {
                    READ_DISSECTION = string.Empty;
                }

                if (READ_DISSECTION.TrimEnd().Equals(string.Empty))
                {
                    SODETAIL.DISSECTION = SAMASTER.SALES_DISS;
                }
                else
                {
                    SODETAIL.DISSECTION = READ_DISSECTION;
                }

                // errMsg is reset so that a rejection of the sales dissection does not also clear
                // a valid cost-of-sales dissection. The same fallback then applies, using
                // SAMASTER.COST_DISS.
                errMsg = string.Empty;
                
                if (!READ_DISSECTION_COS.TrimEnd().Equals(string.Empty))
                {
                    errMsg = sValidateDissection(SODETAIL.BRANCH, READ_DISSECTION_COS);
                }
                
                if (!errMsg.TrimEnd().Equals(string.Empty))
                {
                    READ_DISSECTION_COS = string.Empty;
                }

                if (READ_DISSECTION_COS.TrimEnd().Equals(string.Empty))
                {
                    SODETAIL.DISSECTION_COS = SAMASTER.COST_DISS;
                }
                else
                {
                    SODETAIL.DISSECTION_COS = READ_DISSECTION_COS;
                }
                // dcCustVolume and iCustDecPlaces are read as they stand, so they must already
                // hold this line's customer values.
                SODETAIL.CUST_VOLUME = dcCustVolume;
                SODETAIL.CUST_DEC_PLACES = iCustDecPlaces;
                SODETAIL.PRICING_UNIT = SAMASTER.PRICING_UNIT;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AddNewSoLineDetailsCL - LogPoint: 59999");
        }

        /// <summary>
        /// Cancels the current order, or deletes it when OVERWRITE_SO is set. It first makes sure a
        /// calendar exists and that the AR and SA periods lie at most one apart when the order has
        /// open regular lines. It then releases stock for each open line, removes dependants and
        /// tax rows, and cancels or deletes the line. Last it updates the central debtor and
        /// deletes the header or marks it as status 9. A period mismatch sets ORDER_OK false and
        /// returns before any record is touched.
        /// </summary>
        internal void CancelOrder()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOrder - LogPoint: 50000");

            bool FoundDetail = false;
            bool bFreight = false;
            string thisOrder = string.Empty;
            decimal currentLine;
            currentLine = 0.00m;
            int batchedItems = 0;
            int lsItems = 0;

            CO_ORDER_UPDATED = false;
            bool ICalledCalendarInitialise = false;

            // The calendar is built only when none exists. ICalledCalendarInitialise then picks
            // the SOCAN error codes below instead of the SOIMP ones, and both period-set flags are
            // cleared so that both periods are set here.
            if (sysCalendarModule == null)
            {
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(READ_OPERATOR, DateTime.Now.Date, dataClass.sqlInterface.dbConnection);
                sysCalendarModule.CLNDR_INITIALISE("MidaLix", "", sysCalendarModule.GetSaModuleCode(), "");

                bCalendarSaDatePeriodSet = false;
                bCalendarDrDatePeriodSet = false;
                ICalledCalendarInitialise = true;
            }

            // The order number is kept apart from SODETAIL, whose buffer moves from record to
            // record, and serves as the loop bound and the header key.
            thisOrder = SOHEADER.ORDER_NO;

            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                if (!bCalendarSaDatePeriodSet)
                {
                    sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), true, DateTime.Now.Date);
                }

                // The DR period is aligned only when the order has at least one regular line that
                // is not status 6 or 9 and has a positive quantity. A failing count query is
                // treated as zero, which skips the alignment.
                if (!bCalendarDrDatePeriodSet)
                {
                    sSQLSelect.Length = 0;
                    sSQLSelect.Append("SELECT Count(*) FROM sodetail ");
                    sSQLSelect.Append("WHERE sodetail.ORDER_NO = @OrderNo AND ");
                    sSQLSelect.Append("sodetail.STATUS <> 6 AND sodetail.STATUS <> 9 AND ");
                    sSQLSelect.Append("sodetail.L_TYPE = 'R' AND sodetail.quantity > 0 ");

                    DbCommand.CommandText = sSQLSelect.ToString();
                    DbCommand.CommandType = CommandType.Text;
                    DbCommand.Connection = dataClass.sqlInterface.dbConnection;

                    DbCommand.Parameters.Clear();
                    DbCommand.Parameters.AddWithValue("@OrderNo", thisOrder);

                    int RecordCount = 0;
                    try
                    {
                        RecordCount = (int)DbCommand.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        RecordCount = 0;
                    }

                    if (RecordCount > 0)
                    {
                        // The DR period is set from the SA date and stepped on one period while
                        // DR_FUT is set, and the period difference is then taken. The step is
                        // undone after the switch whenever DR_FUT is set at that point.
                        sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber(), true, sysCalendarModule.CLNDR_SA_DATE.Value.Date);
                        if (sysCalendarModule.CLNDR_DR_FUT) sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        int iPD = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR
                                                                , sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                        if (iPD != 0)
                        {
                            // A difference of 1 moves SA on one period to the DR date unless SA is
                            // already marked future. A difference of -1 marks DR future and sets
                            // its date to the SA date. Any difference beyond one in either
                            // direction is an error that ends the cancel.
                            switch (iPD)
                            {
                                case 1:
                                    if (sysCalendarModule.CLNDR_SA_FUT)
                                    {
                                        AddError(ref dtErrors, ICalledCalendarInitialise ? "SOCAN105" : "SOIMP310", "Client data error", "AR is more than one period ahead of SA", "E");
                                        ORDER_OK = false;
                                        return;
                                    }

                                    sysCalendarModule.CLNDR_SA_FUT = true;
                                    sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_SA_PERIOD, ref sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                                     sysCalendarModule.CLNDR_SA_DATE = sysCalendarModule.CLNDR_DR_DATE;
                                    break;
                                case -1:
                                    if (sysCalendarModule.CLNDR_DR_FUT)
                                    {
                                        AddError(ref dtErrors, ICalledCalendarInitialise ? "SOCAN106" : "SOIMP311", "Client data error", "AR is more than one period behind of SA", "E");
                                        ORDER_OK = false;
                                        return;
                                    }

                                    // Because DR_FUT is now true, the step-back after the switch
                                    // reverses this increment, so the DR period number ends
                                    // unchanged while the DR date and flag move.
                                    sysCalendarModule.CLNDR_DR_FUT = true;
                                    sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                                    sysCalendarModule.CLNDR_DR_DATE = sysCalendarModule.CLNDR_SA_DATE;
                                    break;
                                default:
                                    if (iPD > 1)
                                    {
                                        AddError(ref dtErrors, ICalledCalendarInitialise ? "SOCAN107" : "SOIMP312", "Client data error", "AR is more than one period ahead of SA", "E");
                                        ORDER_OK = false;
                                        return;
                                    }
                                    else if (iPD < -1)
                                    {
                                        AddError(ref dtErrors, ICalledCalendarInitialise ? "SOCAN108" : "SOIMP313", "Client data error", "AR is more than one period behind of SA", "E");
                                        ORDER_OK = false;
                                        return;
                                    }
                                    break;
                            }
                        }

                        if (sysCalendarModule.CLNDR_DR_FUT) sysCalendarModule.CLNDR_INCREMENT_PERIOD(-1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                    }
                }
            }

            try
            {
                SODETAIL.Clear();
                SODETAIL.ORDER_NO = thisOrder;
                // Each Find result is narrowed to records whose trimmed ORDER_NO matches the
                // order, so the loop ends at the first record of another order or when no record
                // is found.
                SODETAIL.Find(ref FoundDetail, GT, 1);
                if (FoundDetail) FoundDetail = SODETAIL.ORDER_NO.TrimEnd() == thisOrder.TrimEnd();
                while (FoundDetail)
                {
                    currentLine = SODETAIL.LINE_NO;
                    batchedItems = 0;
                    lsItems = 0;
                    BLSum.Clear();
                    // Freight, "/O", "/C" and "/M" lines have no stock record to look up. For them
                    // the SAMASTER fields are cleared, so their batch and location counts stay
                    // zero.
                    bFreight = IsFreight(SODETAIL.ITEM) || SODETAIL.ITEM == "/O" || SODETAIL.ITEM == "/C" || SODETAIL.ITEM == "/M";

                    if (SODETAIL.STATUS != 6 && SODETAIL.STATUS != 9)
                    {
                        if (bFreight)
                        {
                            dataClass.Clear_SAMASTER_Fields();
                        }
                        else
                        {
                            dataClass.SAMASTER_FIND(SODETAIL.WAREHOUSE, SODETAIL.ITEM);

                            // Items that are not auto-allocated, or are of type "U", are
                            // summarised by batch and location into BLSum. Auto items get a FIFO
                            // batch summary only when SO_COST is "F", and always get a
                            // location-only summary into LSum. An auto item without FIFO costing
                            // therefore passes zero batched items.
                            if (dataClass.samaster_ALLOC_METHOD != "A" || dataClass.samaster_TYPE == "U")
                            {
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10003");
                                // batches or unit cost items
                                GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO, dataClass.samaster_ALLOC_METHOD, false);
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.00");
                                // The counts are passed to CancelStockLevelsCL. They are reset
                                // for each line, so a line that skips the lookup passes zero.
                                batchedItems = BLSum.Count;


                            }
                            else if (dataClass.samaster_ALLOC_METHOD == "A")
                            {
                                if (SYSCONT.SO_COST == "F")
                                {
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10005");
                                    // fifo cost items
                                    GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO, dataClass.samaster_ALLOC_METHOD, false);
                                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10006.00");
                                    batchedItems = BLSum.Count;
                                }

                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10007");
                                // fifo or lifo location only items
                                GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO, false);
                                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10008.00");
                                lsItems = LSum.Count;
                            }   // "A"
                        }
                    }

                    // APCHEQUE is reread at the start of each line and unlocked at its end. It is
                    // also unlocked just before processAssembly and reread just after it.
                    APCHEQUE.Clear();
                    APCHEQUE.Reread();

                    // clean up dependent items - for non optional extra bundles
                    if (SODETAIL.L_TYPE != "C" && SODETAIL.L_TYPE != "E")
                    {
                        if (!bFreight || SODETAIL.ITEM == "/M")
                        {
                            dataClass.ExecuteNonQuery("DELETE FROM SADEPEND WHERE [RECORD_TYPE] = 'D' AND [PARENT_TYPE] = 'S' AND [PARENT_ID] = @Param1 AND [PARENT_LINE_NO] = @Param2",
                                SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
                        }
                    }

                    // Invoiced or credited lines, status 6 or 9, are left as they are apart from
                    // the dependant and tax cleanup.
                    if (SODETAIL.STATUS != 6 && SODETAIL.STATUS != 9)
                    {
                        if (!IsFreight(SODETAIL.ITEM) && SODETAIL.ITEM != "/O" && SODETAIL.ITEM != "/C")
                        {
                            // A status 7 line goes through CancelDeleteSobakordCL. Other lines
                            // release stock through the counts gathered above, unless their L_TYPE
                            // is "E" or "C".
                            if (SODETAIL.STATUS == 7)
                            {
                                CancelDeleteSobakordCL(bFreight);
                            }
                            else
                            {
                                if (SODETAIL.L_TYPE != "E" && SODETAIL.L_TYPE != "C")
                                {
                                    CancelStockLevelsCL(batchedItems, lsItems);
                                }
                            }

                            if (SODETAIL.ITEM != "/M")
                            {
                                // Assembly processing runs only for regular lines with a positive
                                // quantity, and never for "/M" lines.
                                if (SODETAIL.L_TYPE.Trim().Equals("R") && SODETAIL.QUANTITY > decimal.Zero)
                                {
                                    APCHEQUE.Unlock();
                                    processAssembly(true);
                                    APCHEQUE.Reread();
                                }
                            }
                        }

                        SODETAIL.Reread();

                        // With overwriting, lines are deleted here and the header is deleted after
                        // the loop. Otherwise lines are cancelled and the header is kept with
                        // status 9.
                        if (OVERWRITE_SO)
                        {
                            DeleteLineCL();
                        }
                        else
                        {
                            CancelLineCL();
                        }
                    } // if not invoiced/credited

                    // Tax rows are looked up for tax indices 1 to 6, one Find each, and deleted
                    // where found. FoundDetail is reused as the flag, which is safe only because
                    // the Find after this loop sets it again before the loop test.
                    for (int TaxMod = 1; TaxMod < 7; TaxMod++)
                    {
                        SYSDTTAX.Clear();
                        SYSDTTAX.TRAN_TYPE = "SO";
                        SYSDTTAX.CODE = SODETAIL.ORDER_NO;
                        SYSDTTAX.LINE = SODETAIL.LINE_NO;
                        SYSDTTAX.TAX_INDEX_NO = TaxMod;
                        SYSDTTAX.Find(ref FoundDetail, EQ, 1);
                        if (FoundDetail)
                        {
                            SYSDTTAX.Reread();
                            SYSDTTAX.Delete();
                        }
                    }

                    APCHEQUE.Unlock();

                    SODETAIL.Find(ref FoundDetail, GT, 1);
                    if (FoundDetail) FoundDetail = SODETAIL.ORDER_NO.TrimEnd() == thisOrder.TrimEnd();
                } // while FoundDetail

                SYSVARS.Clear();
                SYSVARS.Reread();

                // The central debtor is updated only when the debtor was found during the checks.
                if (DEBTOR_OK)
                {
                    CancelUpdateCentralDebtorCL();
                }

                if (OVERWRITE_SO)
                {
                    dataClass.ExecuteNonQuery("DELETE FROM SOHEADER WHERE [ORDER_NO] = @Param", thisOrder);
                }
                else
                {
                    // For example, cancelling an order today leaves its header with ACTIVE 'N',
                    // STATUS 9, ORDER_VALUE 0 and DATE_REL_CAN set to today's date.
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE SOHEADER SET ");
                    sSQLUpdate.Append("[ACTIVE] = 'N', [STATUS] = 9, [ORDER_VALUE] = 0, ");
                    sSQLUpdate.Append("[DATE_REL_CAN] = @Param1, [EDIT_STATUS] = 11 WHERE [ORDER_NO] = @Param2"); 
                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), DateTime.Now.Date, thisOrder);
                }

                SYSVARS.Unlock();
            }
            catch (System.Exception ex)
            {
                // Failures inside the loop are logged and passed to TranUpdateException. Lines
                // already processed before the failure have already been changed, and ORDER_OK is
                // not altered here.
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.CancelOrder: Ex: " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOrder - LogPoint: 59999");
        }

        /// <summary>
        /// Loads every SAEXTDET row for one type, transaction type, transaction number and line
        /// into BLSum, which is cleared first, in warehouse, stock code, batch, location and RECNUM
        /// order. For example, a line allocated from two batches yields a BLSum.Count of 2, and no
        /// rows leave BLSum empty.
        /// </summary>
        internal void GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [WAREHOUSE], [STOCK_CODE], [BATCH], [LOCATION], [QUANTITY], [COST] ");
            sSQLSelect.Append("FROM SAEXTDET ");
            sSQLSelect.Append("WHERE [TYPE] = @Type AND [TRAN_TYPE] = @TranType AND [TRAN_NO] = @TranNo AND [LINE_NO] = @LineNo ");
            sSQLSelect.Append("ORDER BY [WAREHOUSE], [STOCK_CODE], [BATCH], [LOCATION], [RECNUM]");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();

            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Type", TYPE);
            DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
            DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
            DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;

            // Enlisting in the open transaction is needed because SqlClient rejects a command on a
            // connection with a pending transaction unless the command carries that transaction.
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            SqlDataReader dr = null;

            BLSum.Clear();
            try
            {
                dr = DbCommand.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        Batch_Locn_Summary MyItem = new Batch_Locn_Summary();

                        MyItem.WAREHOUSE= dr["WAREHOUSE"].ToString();
                        MyItem.STOCK_CODE= dr["STOCK_CODE"].ToString();
                        MyItem.BATCH = dr["BATCH"].ToString();
                        MyItem.LOCATION = dr["LOCATION"].ToString();
                        // A null QUANTITY or COST makes Convert.ToDecimal throw, which sends the
                        // read to the catch below with BLSum holding only the rows already added.
                        MyItem.QUANTITY = Convert.ToDecimal(dr["QUANTITY"]);
                        MyItem.COST = Convert.ToDecimal(dr["COST"]);

                        BLSum.Add(MyItem);
                    }
                }
                dr.Close();
                dr.Dispose();
            }
            catch (Exception ex)
            {
                // The reader is closed here as well, so the connection is free for later commands.
                // The new exception carries the original message and the query text.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                
                dataClass.logTrace.WriteException(ex);
                throw new Exception("ZALROTIX.GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING - Ex:" + ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
        }

    }   // ZALROTIX
}   // namespace
