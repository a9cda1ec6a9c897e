/*
 * Handles the stock, credit and cancellation side of importing sales orders. It allocates a line's
 * outstanding quantity to a default location through SAEXTDET rows and decides whether an order is
 * released or held. It also turns validation flags into error rows, fills a new SODETAIL line from
 * imported values, and cancels or deletes an existing order line by line. The methods share the
 * record buffers (SOHEADER, SODETAIL, SAMASTER, ARMASTER), the running quantities BL_QTY and
 * BL_SUB_LINE, the shared builders sSQLUpdate and sSQLSelect, the shared DbCommand and the BLSum
 * list. CancelOrder fills BLSum through the summary readers for each line before
 * CancelStockLevelsCL receives the counts.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BridaRex;
using AlroRia;

namespace MidaLix
{
  public partial class ZALROTIX
  {
    /// <summary>
    /// Writes one SAEXTDET row that takes part of BL_QTY from the default location SASTKLOCDef for
    /// the current SODETAIL line. It then raises that location's ALLOCATED by the same amount and
    /// lowers BL_QTY, so repeated calls keep going until BL_QTY reaches zero. Each call uses the
    /// next BL_SUB_LINE.
    /// </summary>
    internal void CreateExtDetNoBatchDefltLocnCL()
    {
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchDefltLocnCL - LogPoint: 50000");
      // The location master is read only so that its PICK_ORDER can be copied into PICK_SEQ below;
      // the warehouse is part of the key only in multi-warehouse mode.
      SALOCMAS.Clear();
      if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
      SALOCMAS.LOCATION = SASTKLOCDef.LOCATION;
      SALOCMAS.Find(ref FOUND, EQ, 1);

      SAEXTDET.Clear();
      SAEXTDET.Reread();
      SAEXTDET.TYPE = "D";
      SAEXTDET.TRAN_TYPE = "O";
      SAEXTDET.IN_OUT = "O";
      SAEXTDET.DATE = DateTime.Now.Date;
      SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
      SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
      // The sub-line is taken and then incremented, so a later row for the same order line gets
      // the next number.
      SAEXTDET.SUB_LINE = BL_SUB_LINE;
      BL_SUB_LINE++;
      if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
      SAEXTDET.STOCK_CODE = SAMASTER.CODE;
      SAEXTDET.LOCATION = SASTKLOCDef.LOCATION;
      // Takes the lesser of the free stock at the location and the quantity still needed. For
      // example, with QUANTITY 10, ALLOCATED 4 and BL_QTY 8 this gives 6, and BL_QTY is left at 2
      // after the last step.
      SAEXTDET.QUANTITY = Math.Min(SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED, BL_QTY);
      // In negative mode the whole remaining quantity is taken whatever the free stock, so BL_QTY
      // ends at zero.
      if (DOING_NEGATIVE) SAEXTDET.QUANTITY = BL_QTY;
      SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
      SAEXTDET.DUPLICATED = "R";
      SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
      SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
      // Cost is the unit cost divided by COSTING_UNIT, times the quantity. SO_COST "S" uses
      // standard cost and any other value uses average cost. For example, a standard cost of 50
      // per costing unit of 10 on a quantity of 6 gives 30. A zero cost leaves COST unassigned.
      if (SYSCONT.SO_COST == "S")
      {
        if (!SAMASTER.STANDARD_COST.Equals(0.00M)) SAEXTDET.COST = (SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
      }
      else
      {
        if (!SAMASTER.AVERAGE_COST.Equals(0.00M)) SAEXTDET.COST = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
      }
      // When an assembly is being built, the cost is replaced by dcAssemblyCost as a whole and is
      // not scaled by quantity.
      if (bAssembly && bBuild) SAEXTDET.COST = dcAssemblyCost;
      SAEXTDET.EDIT_STATUS = 11.00M;
      SAEXTDET.OPERATOR = "WEBIMPORT";
      SAEXTDET.Save();
      // Allocation and the remaining quantity are both adjusted by the quantity actually saved, so
      // they stay consistent with the rows written.
      SASTKLOCDef.ALLOCATED = SASTKLOCDef.ALLOCATED + SAEXTDET.QUANTITY;
      SASTKLOCDef.Save();
      BL_QTY -= SAEXTDET.QUANTITY;

      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchDefltLocnCL - LogPoint: 59999");
    }

    /// <summary>
    /// Decides whether the imported order is released or held and writes the result. A released
    /// order adds ORDER_VALUE to the central debtor's UNRELEASED_ORD. SOHEADER always gets HELD Y
    /// or N, ACTIVE N and EDIT_STATUS 11.
    /// </summary>
    internal void UpdateCentralDebtorAndUnlock()
    {
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateCentralDebtorAndUnlock - LogPoint: 50000");
      // update the armaster record with the order value if released
      dataClass.LIMIT_EXCEEDED = false;
      // LIMIT_EXCEEDED is cleared first so a value left from an earlier order cannot hold this
      // one. A debtor on hold is held without running the credit check. Otherwise the check runs
      // against the central debtor's limit using this order's value.
      if (ARMASTER.HOLD == "Y")
      {
        RELEASE_IT = false;
      }
      else
      {
        RELEASE_IT = true;
        dataClass.DoCreditCheckLimit(ARMASTER.CENTRAL_DEBTOR, SOHEADER.ORDER_VALUE);
        if (dataClass.LIMIT_EXCEEDED) RELEASE_IT = false;
      }
      // When bCyretro is set, both the hold and the credit-limit outcome are overridden and the
      // order is always released.
      if (bCyretro)
      {
        dataClass.LIMIT_EXCEEDED = false; // We can now continue as normal
        RELEASE_IT = true;
      }
      try
      {
        if (RELEASE_IT)
        {
          dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [UNRELEASED_ORD] = [UNRELEASED_ORD] + @Param1 WHERE [CODE] = @Param2", SOHEADER.ORDER_VALUE, ARMASTER.CENTRAL_DEBTOR);
        }
        // sSQLUpdate is shared, so it is emptied before reuse. Only the HELD value varies, and the
        // order number is passed as a parameter.
        sSQLUpdate.Length = 0;
        sSQLUpdate.Append("UPDATE SOHEADER SET ");
        if (!RELEASE_IT) sSQLUpdate.Append("[HELD] = 'Y', ");
        else sSQLUpdate.Append("[HELD] = 'N', ");
        sSQLUpdate.Append("[ACTIVE] = 'N', [EDIT_STATUS] = 11 WHERE [ORDER_NO] = @Param");
        dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), SOHEADER.ORDER_NO);
      }
      catch (Exception e)
      {
        // Failures are logged and handed to TranUpdateException; this method does not rethrow them
        // itself.
        dataClass.logTrace.WriteException(e);
        TranUpdateException("ZALROTIX.UpdateCentralDebtorAndUnlock: Ex: " + e.Message.ToString());
      }
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.UpdateCentralDebtorAndUnlock - LogPoint: 59999");
    }

    /// <summary>
    /// Turns the current record's validation flags into rows in dtErrors, then resets the
    /// per-record flags for the next record.
    /// </summary>
    internal void DoErrors(DataTable dtErrors)
    {
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.DoErrors - LogPoint: 50000");
      // This is called after all validation has been performed
      // We just need to check if errors were found
      // If so add to datatable and set invalid flag
      ERROR_LINE = DONE_BEFORE;
      // DONE_BEFORE alone is enough to mark the line. ADDRESS_ERROR, WH_DIFF and WH_CHANGE also
      // mark it but add no message row of their own below.
      if (!ERROR_LINE) ERROR_LINE = (!DEBTOR_OK || ADDRESS_ERROR || STOCK_ERROR || WH_DIFF || WH_ERROR || WH_CHANGE) || IN_HISTORY;

      // HEADER_ERROR still holds the value computed at the end of the previous call. If it was
      // set, this record adds no rows even when ERROR_LINE is true, and ERRORS_FOUND is left as it
      // was.
      if (ERROR_LINE && !HEADER_ERROR)        // error found for the first time
      {
        ERRORS_FOUND = true;
        if (!DEBTOR_OK)
        {
          // add error to datatable
          AddError(ref dtErrors, "SOIMP400", "Client data error",
           "Cannot find customer code (" + READ_DEBTOR.Trim() + ") - Order ignored", "E");
        }
        if (IN_HISTORY)
        {
          // add error to datatable
          AddError(ref dtErrors, "SOIMP410", "Client data error",
           "Order: " + READ_ORDER_NO + " is in history", "E");
        }
        if (DONE_BEFORE)
        {
          // The message depends on OVERWRITE_SO. Without overwrite SOIMP402 is added; with
          // overwrite SOIMP403 is added, quoting the header's STATUS.
          if (!OVERWRITE_SO)
          {
            // add error to datatable
            AddError(ref dtErrors, "SOIMP402", "Client data error",
             "This order has already been processed", "E");
          }
          if (OVERWRITE_SO)
          {
            // add error to datatable
            AddError(ref dtErrors, "SOIMP403", "Client data error",
             "This order has already been processed and cannot be cancelled because it has a staus of " + SOHEADER.STATUS.ToString(), "E");
          }
        }
        if (STOCK_ERROR)
        {
          // add error to datatable
          AddError(ref dtErrors, "SOIMP404", "Client data error",
           "Stock code (" + READ_ITEM + ") not found in Warehouse (" + LINE_WAREHOUSE + ")", "E");
        }
        // The missing-warehouse message is written only in multi-warehouse mode, though WH_ERROR
        // marks the line in either mode.
        if (MULTI_WAREHOUSE)
        {
          if (WH_ERROR)
          {
            // add error to datatable
            AddError(ref dtErrors, "SOIMP405", "Client data error",
             "Warehouse (" + READ_WAREHOUSE +
             ") specified in import file does not exist", "E");
          }
        }
      }
      // HEADER_ERROR is computed from this record's flags before they are cleared, and the next
      // call reads it. IN_HISTORY, STOCK_ERROR and ADDRESS_ERROR do not feed it.
      HEADER_ERROR = ((!DEBTOR_OK || DONE_BEFORE || WH_DIFF) || WH_ERROR);
      // The flags return to their no-error defaults. IN_HISTORY is not among those reset here.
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
    /// Fills, but does not save, the SODETAIL record for a new imported line from the READ_ values,
    /// the header, the debtor and the stock master. There are three blocks: non-stock items, stock
    /// codes that failed validation, and valid stock items. If both NOT_STOCK and STOCK_ERROR are
    /// set, the STOCK_ERROR block runs second and its values win.
    /// </summary>
    internal void AddNewSoLineDetailsCL()
    {
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AddNewSoLineDetailsCL - LogPoint: 50000");
      SODETAIL.ORDER_NO = SOHEADER.ORDER_NO;
      // With supplied line numbers, the file's number is used and also copied into LINE_NO.
      // Otherwise the running LINE_NO is used.
      if (SUPPLIED_LINE_NUMBERS)
      {
        SODETAIL.LINE_NO = READ_LINE_NUMBER;
        LINE_NO = READ_LINE_NUMBER;
      }
      else
      {
        SODETAIL.LINE_NO = LINE_NO;
      }
      if (!FORWARD_ORDER) SODETAIL.STATUS = READ_DETAIL_STATUS;
      // A forward order always gets status 2, whatever status was read.
      if (FORWARD_ORDER) SODETAIL.STATUS = 2.00M;
      SODETAIL.DEBTOR = SOHEADER.DEBTOR.TrimEnd();
      // A blank detail branch falls back to the header's sales branch.
      if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty))
      {
        SODETAIL.BRANCH = SOHEADER.SALES_BRANCH;
      }
      else
      {
        SODETAIL.BRANCH = READ_BRANCH_DETAIL;
      }
      SODETAIL.WAREHOUSE = SOHEADER.WAREHOUSE;
      if (NOT_STOCK)
      {
        SODETAIL.ITEM = READ_ITEM;
        SODETAIL.DESCRIPTION = READ_DESCRIPTION;
        SODETAIL.DISSECTION = READ_ITEM;
        // Freight and other-charge items get a default description only when the read description
        // is blank. Misc items instead get fixed dissection codes.
        if (IsFreight(READ_ITEM))
        {
          if (SODETAIL.DESCRIPTION.Trim() == "") SODETAIL.DESCRIPTION = "FREIGHT";
        }
        else if (IsOther(READ_ITEM))
        {
          if (SODETAIL.DESCRIPTION.Trim() == "") SODETAIL.DESCRIPTION = "OTHERS CHARGES";
        }
        else if (IsMisc(READ_ITEM))
        {
          SODETAIL.DISSECTION = "***BA";  // Stops errors in AR on unknown transactions
          SODETAIL.DISSECTION_COS = "***BA";  // Stops errors in AR on unknown transactions
        }
        // Comment items get zero price, volume and pricing unit. Other non-stock items use
        // READ_PRICE with a volume and pricing unit of 1.
        SODETAIL.PRICE = IsComment(READ_ITEM) ? 0 : READ_PRICE;
        SODETAIL.CUST_PRICE = IsComment(READ_ITEM) ? 0 : READ_PRICE;
        SODETAIL.CUST_VOLUME = IsComment(READ_ITEM) ? 0 : 1;
        SODETAIL.CUST_DEC_PLACES = 0;
        SODETAIL.PRICING_UNIT = IsComment(READ_ITEM) ? 0 : 1;
      }
      if (STOCK_ERROR)
      {
        // A stock code that failed validation is stored as item "/M" with the read description and
        // zero price and discount.
        SODETAIL.ITEM = "/M";
        SODETAIL.DESCRIPTION = READ_DESCRIPTION;
        SODETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
        SODETAIL.DISSECTION = "***BA";  // Stops errors in AR on unknown transactions
        SODETAIL.DISSECTION_COS = "***BA";  // Stops errors in AR on unknown transactions
        SODETAIL.PRICE = 0.00M;
        SODETAIL.DISC_PERCENT = 0.00M;
        SODETAIL.CUST_PRICE = 0;
        SODETAIL.CUST_VOLUME = 1;
        SODETAIL.CUST_DEC_PLACES = 0;
        SODETAIL.PRICING_UNIT = 1;
      }
      if (!NOT_STOCK && !STOCK_ERROR)
      {
        // For a valid stock item, the stock master's warehouse replaces the header warehouse set
        // earlier.
        SODETAIL.WAREHOUSE = SAMASTER.WAREHOUSE;
        SODETAIL.ITEM = READ_ITEM;
        // Description priority is the imported text first, then a non-blank customer-specific
        // stock description when that record exists, then the stock master description.
        if (READ_DESCRIPTION.Trim() != "") SODETAIL.DESCRIPTION = READ_DESCRIPTION;
        else
        {
          if (CUST_SC_EXISTS && !SACUSSTK.CUST_STOCK_DESC.Trim().Equals(string.Empty))
            SODETAIL.DESCRIPTION = SACUSSTK.CUST_STOCK_DESC;
          else SODETAIL.DESCRIPTION = SAMASTER.DESCRIPTION;
        }
        SODETAIL.DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
        SODETAIL.PRICE_CODE = ARMASTER.PRICE_CODE;
        if (!INC_PRICE)           //price not given in import file
        {
          // Without an imported price, a price is looked up only for price codes 1 to 15 and only
          // when no substituted item is recorded. A substituted item keeps READ_PRICE and other
          // price codes give 0. The discount always comes from the debtor.
          if (ARMASTER.PRICE_CODE >= 1 && ARMASTER.PRICE_CODE <= 15)
          {
            if (SUBSTITUTED_ITEM.Trim().Equals(string.Empty)) //check for a substituted item here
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
          // The customer price is converted from the base price only for customer-specific pricing
          // with an existing customer stock record; otherwise it equals the base price.
          if (CUST_SPECIFIC && CUST_SC_EXISTS)
            SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
          else SODETAIL.CUST_PRICE = SODETAIL.PRICE;
        }
        if (INC_PRICE)              // price given in import file
        {
          // With an imported price, the line is marked as a price override. When customer
          // quantities are converted, the imported figure is the customer price and the base price
          // is derived from it, with REFRESH_PRICE set to N. Otherwise the imported figure is the
          // base price.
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
            else SODETAIL.CUST_PRICE = READ_PRICE;
          }
          SODETAIL.PRICE_OVERRIDE = "Y";
          SODETAIL.DISC_PERCENT = READ_DISC_PERCENT;
        }
        string sDissectionError = string.Empty;
        // An imported sales dissection is checked against the detail branch. Any non-blank message
        // from sValidateDissection discards it, so the stock master's SALES_DISS is used.
        // READ_DISSECTION stays empty afterwards.
        if (!READ_DISSECTION.TrimEnd().Equals(string.Empty))
        {
          sDissectionError = sValidateDissection(READ_BRANCH_DETAIL, READ_DISSECTION);
        }
        if (!sDissectionError.TrimEnd().Equals(string.Empty))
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
        sDissectionError = string.Empty;
        // The cost-of-sales dissection follows the same rule, falling back to the stock master's
        // COST_DISS.
        if (!READ_DISSECTION_COS.TrimEnd().Equals(string.Empty))
        {
          sDissectionError = sValidateDissection(READ_BRANCH_DETAIL, READ_DISSECTION_COS);
        }
        if (!sDissectionError.TrimEnd().Equals(string.Empty))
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
        // Customer volume and decimal places come from dcCustVolume and iCustDecPlaces, which are
        // set outside this method.
        SODETAIL.CUST_VOLUME = dcCustVolume;
        SODETAIL.CUST_DEC_PLACES = iCustDecPlaces;
        SODETAIL.PRICING_UNIT = SAMASTER.PRICING_UNIT;
      }
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AddNewSoLineDetailsCL - LogPoint: 59999");
    }

    /// <summary>
    /// Walks every SODETAIL line of the current SOHEADER order in key order. For each line it
    /// releases stock, dependency and tax records and then cancels or deletes the line. It then
    /// updates the central debtor. With OVERWRITE_SO the header is deleted; otherwise it is set
    /// inactive with STATUS 9, ORDER_VALUE 0 and today's date in DATE_REL_CAN.
    /// </summary>
    internal void CancelOrder()
    {
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOrder - LogPoint: 50000");
      bool found = false;
      bool bLineError = false;
      string sOrderNo = string.Empty;
      int iSumCount = 0;
      int iSumCount3 = 0;

      CO_ORDER_UPDATED = false;

      sOrderNo = SOHEADER.ORDER_NO;

      try
      {
        // The search is positioned with a greater-than lookup on the order number. Records of
        // other orders can follow, so the walk continues only while the found line's trimmed order
        // number matches.
        SODETAIL.Clear();
        SODETAIL.ORDER_NO = sOrderNo;
        SODETAIL.Find(ref found, GT, 1);
        if (found) found = (SODETAIL.ORDER_NO.TrimEnd() == sOrderNo.TrimEnd());
        while (found)
        {
          iSumCount = 0;
          iSumCount3 = 0;
          // Freight and the /O, /C and /M items are treated as non-stock lines: the stock master
          // fields are cleared instead of looked up.
          bLineError = IsFreight(SODETAIL.ITEM) || (SODETAIL.ITEM == "/O") || (SODETAIL.ITEM == "/C") || (SODETAIL.ITEM == "/M");
          // Lines with STATUS 6 or 9 skip the summary reads and the stock and line cancellation,
          // but still get the dependency and tax cleanup below.
          if (SODETAIL.STATUS != 6.00M && SODETAIL.STATUS != 9.00M)
          {
            if (bLineError)
            {
              dataClass.Clear_SAMASTER_Fields();
            }
            else
            {
              dataClass.SAMASTER_FIND(SODETAIL.WAREHOUSE, SODETAIL.ITEM);
              // Items not using allocation method A, or of type U, get a batch/location summary in
              // BLSum. Method A items get a FIFO batch summary only when SO_COST is F, and always
              // get a location-only summary in LSum.
              if (dataClass.samaster_ALLOC_METHOD != "A" || dataClass.samaster_TYPE == "U")
              {
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10003");
                GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO,
                 dataClass.samaster_ALLOC_METHOD, false);
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10004.00");
                // These counts are reset per line, so a line that skips the summaries passes zero.
                iSumCount = BLSum.Count;
              }
              else if (dataClass.samaster_ALLOC_METHOD == "A")
              {
                if (SYSCONT.SO_COST == "F")
                {
                  dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10005");
                  GET_B_SUMM_FOR_AUTO_FIFO_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO,
                   dataClass.samaster_ALLOC_METHOD, false);
                  dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10006.00");
                  iSumCount = BLSum.Count;
                }
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10007");
                GET_L_ONLY_SUMM_FOR_AUTO_ITEM("D", "O", SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO, false);
                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CancelStockLevelsCL - LogPoint: 10008.00");
                iSumCount3 = LSum.Count;
              }
            }
          }
          APCHEQUE.Clear();
          APCHEQUE.Reread();
          // SADEPEND rows are removed only when L_TYPE is neither C nor E, and only for stock
          // items or /M.
          if (SODETAIL.L_TYPE != "C" && SODETAIL.L_TYPE != "E")
          {
            if (!bLineError || SODETAIL.ITEM == "/M")
            {
              dataClass.ExecuteNonQuery("DELETE FROM SADEPEND WHERE [RECORD_TYPE] = 'D' AND [PARENT_TYPE] = 'S' AND [PARENT_ID] = @Param1 AND [PARENT_LINE_NO] = @Param2", SODETAIL.ORDER_NO, SODETAIL.LINE_NO);
            }
          }
          if (SODETAIL.STATUS != 6.00M && SODETAIL.STATUS != 9.00M)
          {
            if (!IsFreight(SODETAIL.ITEM) && SODETAIL.ITEM != "/O" && SODETAIL.ITEM != "/C")
            {
              // STATUS 7 lines go through CancelDeleteSobakordCL. Other lines that are not E or C
              // types release stock using the two summary counts.
              if (SODETAIL.STATUS == 7.00M)
              {
                CancelDeleteSobakordCL(bLineError);
              }
              else if (SODETAIL.L_TYPE != "E" && SODETAIL.L_TYPE != "C")       //process if not an estimate/credit
              {
                CancelStockLevelsCL(iSumCount, iSumCount3);
              }
              if (SODETAIL.ITEM != "/M")
              {
                // R-type lines with a positive quantity release the APCHEQUE lock while
                // processAssembly(true) runs, then reread it.
                if (SODETAIL.L_TYPE.Trim().Equals("R") && SODETAIL.QUANTITY > 0.00M)
                {
                  APCHEQUE.Unlock();
                  processAssembly(true);
                  APCHEQUE.Reread();
                }
              }
            }
            // The line is reread before it is deleted or cancelled.
            SODETAIL.Reread();
            if (OVERWRITE_SO)
            {
              DeleteLineCL();
            }
            else
            {
              CancelLineCL();
            }
          }
          // Tax rows for indexes 1 to 6 are looked up by exact key and deleted one at a time;
          // missing indexes are skipped. found is reused here and set again by the next line read.
          for (int jj = 1; jj < 7; jj++)
          {
            SYSDTTAX.Clear();
            SYSDTTAX.TRAN_TYPE = "SO";
            SYSDTTAX.CODE = SODETAIL.ORDER_NO;
            SYSDTTAX.LINE = SODETAIL.LINE_NO;
            SYSDTTAX.TAX_INDEX_NO = jj;
            SYSDTTAX.Find(ref found, EQ, 1);
            if (found)
            {
              SYSDTTAX.Reread();
              SYSDTTAX.Delete();
            }
          }
          APCHEQUE.Unlock();
          // The next line is read from the current SODETAIL position, and the order-number check
          // ends the loop at the first line of another order.
          SODETAIL.Find(ref found, GT, 1);
          if (found) found = (SODETAIL.ORDER_NO.TrimEnd() == sOrderNo.TrimEnd());
        }
        SYSVARS.Clear();
        SYSVARS.Reread();
        // The central debtor is updated only when DEBTOR_OK is set.
        if (DEBTOR_OK)
        {
          CancelUpdateCentralDebtorCL();
        }
        if (OVERWRITE_SO)
        {
          dataClass.ExecuteNonQuery("DELETE FROM SOHEADER WHERE [ORDER_NO] = @Param", sOrderNo);
        }
        else
        {
          sSQLUpdate.Length = 0;
          sSQLUpdate.Append("UPDATE SOHEADER SET ");
          sSQLUpdate.Append("[ACTIVE] = 'N', [STATUS] = 9, [ORDER_VALUE] = 0, ");
          sSQLUpdate.Append("[DATE_REL_CAN] = @Param1, [EDIT_STATUS] = 11 WHERE [ORDER_NO] = @Param2");
          dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), DateTime.Now.Date, sOrderNo);
        }
        SYSVARS.Unlock();
      }
      catch (Exception e)
      {
        // Any failure ends the walk, including the exceptions rethrown by the summary readers. It
        // is logged and handed to TranUpdateException.
        dataClass.logTrace.WriteException(e);
        TranUpdateException("ZALROTIX.CancelOrder: Ex: " + e.Message.ToString());
      }
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOrder - LogPoint: 59999");
    }

    /// <summary>
    /// Loads the individual SAEXTDET rows for one transaction line into BLSum, with quantity and
    /// cost, ordered by warehouse, stock code, batch, location and RECNUM. No totals are made.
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
      // DbCommand is shared, so parameters left from a previous query are cleared first.
      DbCommand.Parameters.Clear();
      DbCommand.Parameters.AddWithValue("@Type", TYPE);
      DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
      DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
      DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
      DbCommand.Connection = dataClass.sqlInterface.dbConnection;
      // A SqlCommand on a connection with an open local transaction must carry that transaction,
      // or it throws when executed.
      if (dataClass.sqlInterface.inSqlTransaction) DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran; else DbCommand.Transaction = null;
      SqlDataReader dbReader = null;

      // BLSum is cleared before the read, so a query with no rows leaves it empty.
      BLSum.Clear();

      try
      {
        dbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
        if (dbReader.HasRows)
        {
          while (dbReader.Read())
          {
            Batch_Locn_Summary BL = new Batch_Locn_Summary();
            BL.WAREHOUSE = dbReader["WAREHOUSE"].ToString();
            BL.STOCK_CODE = dbReader["STOCK_CODE"].ToString();
            BL.BATCH = dbReader["BATCH"].ToString();
            BL.LOCATION = dbReader["LOCATION"].ToString();
            BL.QUANTITY = Convert.ToDecimal(dbReader["QUANTITY"]);
            BL.COST = Convert.ToDecimal(dbReader["COST"]);
            BLSum.Add(BL);
          }
        }
        dbReader.Close();
        dbReader.Dispose();
      }
      catch (Exception eExcept)
      {
        // On failure the reader is closed if it was opened, and the error is rethrown with the
        // query text.
        if (dbReader != null)
        {
          dbReader.Close();
          dbReader.Dispose();
        }
        dataClass.logTrace.WriteException(eExcept);
        throw new Exception("ZALROTIX.GET_BL_FOR_BATCHED_OR_UNIT_ITEM_OR_FIFO_COSTING - Ex:" + eExcept.Message.ToString() + ", Query: "+sSQLSelect.ToString());
      }
    }

    /// <summary>
    /// Totals SAEXTDET quantities for one transaction line per warehouse, stock code, batch,
    /// location and batch receipt data, and puts one summary per group into BLSum. With
    /// DO_CRED_CALC, absolute values are summed: rows of +5 and -2 give 7 instead of 3.
    /// </summary>
    internal void GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM(string TYPE, string TRAN_TYPE, string TRAN_NO, decimal LINE_NO, string ALLOC_METHOD, bool DO_CRED_CALC)
    {
      sSQLSelect.Length = 0;
      if (ALLOC_METHOD == "E") 
        sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION], ");
      else
        sSQLSelect.Append("SELECT SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION], ");
      if (DO_CRED_CALC) sSQLSelect.Append("SUM(ABS(SAEXTDET.[QUANTITY])) AS [SUMM_QUANTITY] ");
      else sSQLSelect.Append("SUM(SAEXTDET.[QUANTITY]) AS [SUMM_QUANTITY] ");
      sSQLSelect.Append("FROM SAEXTDET ");
      // SABATCH is joined on warehouse, stock code and batch. The ordering by expiry
      // date for method "E", then received date and sequence, decides the order of the summaries.
      sSQLSelect.Append("LEFT JOIN SABATCH ON SABATCH.[WAREHOUSE] = SAEXTDET.[WAREHOUSE] AND SABATCH.[STOCK_CODE] = SAEXTDET.[STOCK_CODE] AND SABATCH.[BATCH] = SAEXTDET.[BATCH] ");
      // Because of the left join, rows with no matching SABATCH record are still summed, and their
      // null batch dates group them together.
      sSQLSelect.Append("WHERE SAEXTDET.[TYPE] = @Type AND SAEXTDET.[TRAN_TYPE] = @TranType AND SAEXTDET.[TRAN_NO] = @TranNo AND SAEXTDET.[LINE_NO] = @LineNo ");
      if (ALLOC_METHOD == "E")
      {
        sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
        sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[EXPIRY_DATE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
      }
      else
      {
        sSQLSelect.Append("GROUP BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
        sSQLSelect.Append("ORDER BY SAEXTDET.[WAREHOUSE], SAEXTDET.[STOCK_CODE], SABATCH.[DATE_RCVD], SABATCH.[RCVD_SEQ], SAEXTDET.[BATCH], SAEXTDET.[LOCATION] ");
      }

      DbCommand.CommandType = CommandType.Text;
      DbCommand.CommandText = sSQLSelect.ToString();
      DbCommand.Parameters.Clear();
      DbCommand.Parameters.AddWithValue("@Type", TYPE);
      DbCommand.Parameters.AddWithValue("@TranType", TRAN_TYPE);
      DbCommand.Parameters.AddWithValue("@TranNo", TRAN_NO);
      DbCommand.Parameters.AddWithValue("@LineNo", LINE_NO);
      DbCommand.Connection = dataClass.sqlInterface.dbConnection;
      // The command joins the open transaction for the same reason as in the unsummed reader.
      if (dataClass.sqlInterface.inSqlTransaction) DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran; else DbCommand.Transaction = null;
      SqlDataReader dbReader = null;

      BLSum.Clear();

      try
      {
        dbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
        if (dbReader.HasRows)
        {
          while (dbReader.Read())
          {
            Batch_Locn_Summary BL = new Batch_Locn_Summary();
            BL.WAREHOUSE = dbReader["WAREHOUSE"].ToString();
            BL.STOCK_CODE = dbReader["STOCK_CODE"].ToString();
            BL.BATCH = dbReader["BATCH"].ToString();
            BL.LOCATION = dbReader["LOCATION"].ToString();
            // Only the summed quantity is read into each summary; COST is not assigned here.
            BL.QUANTITY = Convert.ToDecimal(dbReader["SUMM_QUANTITY"]);
            BLSum.Add(BL);
          }
        }
        dbReader.Close();
        dbReader.Dispose();
      }
      catch (Exception eExcept)
      {
        // The reader is closed on failure, and the exception is rethrown with the query text so
        // CancelOrder's handler reports it.
        if (dbReader != null)
        {
          dbReader.Close();
          dbReader.Dispose();
        }
        dataClass.logTrace.WriteException(eExcept);
        throw new Exception("ZALROTIX.GET_BL_SUMM_FOR_BATCHED_OR_UNIT_ITEM - Ex:" + eExcept.Message.ToString() + ", Query: " + sSQLSelect.ToString());
      }
    }
  }
}
