/*
 * Builds and saves one sales order detail line from the READ_* input fields on this ZALROTIX
 * instance, then adds its values to the order header. CreateSoDetail first resets the per-line
 * flags, looks up the stock record for ordinary items and numbers the line. It then takes one of
 * four paths: the /C line, an assembly component with a stock record, an item whose stock record
 * was not found, or the general path for stock and non-stock items. The general path converts
 * units, calls AllocateStockCL, works out price, discount, tax and cost, may call CreateBoCL,
 * saves SODETAIL and applies the change to the SOHEADER totals. LINE_NO, DETAIL_LINES and the
 * assembly flags are instance fields that carry from one call to the next, so a component line
 * relies on values left by the earlier assembly line.
 */
using System;
using System.Data;
using System.Text;
using Brarara;
using MireFen;
using System.Linq;
using System.Runtime.InteropServices;

namespace FennoRel
{
public partial class ZALROTIX
{
#region Start of Internal Variables / Properties / Methods

  /// <summary>
  /// dtErrors is passed on to AllocateStockCL. sSubstitute is the item code already chosen as a
  /// substitute, which suppresses a second substitute check. Exceptions in each save path are
  /// logged and reported through TranUpdateException rather than rethrown, so the closing log line
  /// still runs.
  /// </summary>
  internal void CreateSoDetail(DataTable dtErrors, string sSubstitute)
  {
	  dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoDetail - ITEM: " + this.READ_ITEM.TrimEnd() + " WH: " + this.LINE_WAREHOUSE.TrimEnd() + " - LogPoint: 50000");
		// Collects a trail of step markers. Every catch block adds it to the error message, which
		// shows how far the method got before it failed.
		StringBuilder builder = new StringBuilder();
    builder.Append("Original Item: + " + READ_ITEM);
    // Resets the per-line state left by the previous call. NOT_STOCK starts true and is cleared
    // only once the item proves to be one that has a stock record.
    this.NOT_STOCK = true;
    this.STOCK_ERROR = false;
    this.ACCUMULATE_FIG = false;
    this.WH_CHANGE = false;
    this.OLD_QUANTITY = 0;
    this.OLD_EXTENSION = 0;
    this.OLD_WEIGHT = 0;
    this.OLD_VOLUME = 0;
    this.bAssembly = false;
    this.bComponent = false;
    this.bStandardBuild = false;
    SUBSTITUTED_ITEM = string.Empty;
    this.bAltUnit = false;

    // The SAMASTER record and the cached copies in dataClass and PriceDiscTaxAPI are all cleared,
    // so no values from the previous item can leak into this line.
    this.SAMASTER.Clear();
    dataClass.Clear_SAMASTER_Fields();
    PriceDiscTaxAPI.ClearSamasterFieldsValue();
    PriceDiscTaxAPI.ClearSysistaxFieldsValue();
    // Skips the stock lookup for the /C, /M and /O codes and for any item where IsFreight is true.
    // Those lines keep NOT_STOCK true and STOCK_ERROR false.
    if ((((this.READ_ITEM != "/C") && (this.READ_ITEM != "/M")) && !this.IsFreight(this.READ_ITEM)) && (this.READ_ITEM != "/O"))
    {
      this.NOT_STOCK = false;
      // The length test is needed because String.Contains("") returns true, so an empty line type
      // would otherwise count as an assembly.
      this.bAssembly = "A|B|S|T".Contains(this.sLineType) && this.sLineType.Length > 0;
      this.bComponent = this.sLineType.Equals("C");
      this.FindStockRecord(sSubstitute);
      builder.Append(" after finding stock record: + " + READ_ITEM);

      // Looks for a substitute only when the item was found, checking is enabled, the item is not
      // already the substitute, and available stock is below the ordered quantity.
      if ((this.FOUND && this.bCheckForSubstitute) && (!this.READ_ITEM.Equals(sSubstitute) && (this.SAMASTER.AVAILABLE < this.READ_ORD_QTY)))
      {
        this.CheckForSubstitute();
      }
      // A missing stock record sends the line down the STOCK_ERROR path below, with SAMASTER
      // cleared.
      this.STOCK_ERROR = !this.FOUND;
      if (this.STOCK_ERROR)
        this.SAMASTER.Clear();
      if (!this.STOCK_ERROR)
      {
        dataClass.Populate_SAMASTER_Fields(ref this.SAMASTER);
      }
     
      // For a component line, bSilent still holds the value set when an earlier assembly line of
      // type S or T went through this method. Components of silent builds are dropped here with no
      // detail record written.
      if (this.bComponent && this.bSilent)
      {
        this.SAMASTER.Clear();
        this.SODETAIL.Clear();
        return;
      }
      if (!this.STOCK_ERROR)
      {
        // LINE_WAREHOUSE is passed by ref, so this call can change the warehouse used for the rest
        // of the line.
        PriceDiscTaxAPI.GetSamaster(this.READ_ITEM, ref this.LINE_WAREHOUSE);

        builder.Append(" After price disc tax api get samaster ");
      }
      if (this.bAssembly)
      {
        // Line types B, S and T are builds, S and T are silent, A is exploded, and T alone is a
        // standard build. These flags and sAssemblyWarehouse stay set for the component lines that
        // follow.
        this.bBuild = (((this.sLineType == "B") || (this.sLineType == "S"))) || (this.sLineType == "T");
        this.bSilent = (this.sLineType == "S") || (this.sLineType == "T");
        this.bExplode = this.sLineType == "A";
        this.bStandardBuild = this.sLineType == "T";
        this.sAssemblyWarehouse = this.SAMASTER.WAREHOUSE;
      }
    }
    // With supplied line numbers, only whole numbers are counted. For example, 3.00 adds one to
    // DETAIL_LINES, while 3.01 has a fraction above zero and adds nothing.
    if (this.SUPPLIED_LINE_NUMBERS)
    {
      if (((READ_LINE_NUMBER - Math.Truncate(READ_LINE_NUMBER)) <= 0M))
        this.DETAIL_LINES += 1;
    }
    else
    {
      // Generated numbering: a main line moves to the next whole number, for example 4.02 is
      // truncated to 4 and becomes 5.00, while a component adds 0.01, so 5.00 becomes 5.01.
      if (!this.bComponent)
      {
        this.LINE_NO = Math.Truncate(this.LINE_NO);
        this.LINE_NO += 1.00m;
      }
      else
      {
		this.LINE_NO += 0.01m;
	  }
		}
    // Quantities are rounded away from zero to the item's places, or to the customer's places for
    // customer-specific units. For example, 2.345 at two places gives 2.35.
    if (this.SAMASTER.Found())
    {
		if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
		{
			this.READ_CUST_ORD_QTY = Math.Round(this.READ_CUST_ORD_QTY, Convert.ToInt32(iCustDecPlaces), MidpointRounding.AwayFromZero);
			this.READ_CUST_BO_QTY = Math.Round(this.READ_CUST_BO_QTY, Convert.ToInt32(iCustDecPlaces), MidpointRounding.AwayFromZero);
		}
		else
		{
			this.READ_ORD_QTY = Math.Round(this.READ_ORD_QTY, Convert.ToInt32(this.SAMASTER.DECIMAL_PLACES), MidpointRounding.AwayFromZero);
			this.READ_BO_QTY = Math.Round(this.READ_BO_QTY,Convert.ToInt32(this.SAMASTER.DECIMAL_PLACES), MidpointRounding.AwayFromZero);
		}
	}

    if (bComponent)
    {
      READ_BO_QTY = 0m;  //dont want back orders for assembly components
      READ_CUST_BO_QTY = 0m;
    }

    // When ACCUMULATE_FIG is false a fresh detail record is started. Otherwise the current
    // SODETAIL is kept so the quantities below can be added to it.
    if (!this.ACCUMULATE_FIG)
		{
      this.SODETAIL.Clear();
      this.AddNewSoLineDetailsCL();
    
    }
    if (this.READ_ITEM == "/C") // COMMENT
    {
      try
      {
        // Both records are reread before the /C line is filled in, so the header saved below
        // reflects its stored state.
        SOHEADER.Reread();
        SODETAIL.Reread();

        if (bAdjustDate) SODETAIL.DELIVERY_DATE = dtTmeAdjustedDeliveryDate;
        else SODETAIL.DELIVERY_DATE = READ_DETAIL_DEL_DATE;
        SODETAIL.STATUS = READ_DETAIL_STATUS;
        DateTime now = DateTime.Now;
        SODETAIL.CREATE_DATE = now.Date;
        // The parts are not zero-padded, so 9:05:03 is stored as "9:5:3".
        SODETAIL.CREATE_TIME = now.Hour.ToString() + ":" + now.Minute.ToString() + ":" + now.Second.ToString();
        SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
        SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
        SODETAIL.SPARE_NUM_3 = READ_DETAIL_SPARE_NUM_3;
        SODETAIL.SPARE_NUM_4 = READ_DETAIL_SPARE_NUM_4;
        SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
        SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
        SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;
        SODETAIL.CREATE_OPERATOR = this.READ_OPERATOR;
        SODETAIL.PRICE_CODE = this.ARMASTER.PRICE_CODE;

        // The line's own warehouse is used only when multi-warehouse and INC_WAREHOUSE are both on
        // and LINE_WAREHOUSE is not empty. Every other case takes the header warehouse.
        if (this.MULTI_WAREHOUSE)
        {
          if (INC_WAREHOUSE)
          {
            if (!string.IsNullOrEmpty(this.LINE_WAREHOUSE))
            {
              SODETAIL.WAREHOUSE = this.LINE_WAREHOUSE;
            }
            else
            {
              this.SODETAIL.WAREHOUSE = this.SOHEADER.WAREHOUSE;
            }
          }
          else
          {
            this.SODETAIL.WAREHOUSE = this.SOHEADER.WAREHOUSE;
          }
        }
        else
        {
          this.SODETAIL.WAREHOUSE = this.SOHEADER.WAREHOUSE;
        }

        // TIME_CREATED is written only when the table has that column. It holds seconds since
        // midnight, for example 9:05:03 gives 9*3600 + 5*60 + 3 = 32703.
        if (!SODETAIL.Ordinal("TIME_CREATED").Equals(-1)) SODETAIL[SODETAIL.Ordinal("TIME_CREATED")] = (int)now.TimeOfDay.TotalSeconds;
        SODETAIL.EDIT_STATUS = 11.00m;
        SODETAIL.Save();

        builder.Append(" After sodetail save point 1 ");

        // The header line count comes from DETAIL_LINES when numbers are supplied, otherwise from
        // the last generated LINE_NO. The same rule repeats in the other header-saving paths.
        if (this.SUPPLIED_LINE_NUMBERS)
        {
          this.SOHEADER.DETAIL_LINES = this.DETAIL_LINES;
        }
        else
        {
          this.SOHEADER.DETAIL_LINES = this.LINE_NO;
        }

        SOHEADER.OPERATOR = this.READ_OPERATOR;
        SOHEADER.CREATED_BY = this.READ_CREATED_BY;

        SOHEADER.Save();

        // Unlock follows Save, so the header is written before it is released. The /C path changes
        // no header value totals.
        SOHEADER.Unlock();
        builder.Append(" After soheader save and unlock point 1 ");
      }
      catch (Exception ex)
      {
				dataClass.logTrace.WriteException(ex);
				this.TranUpdateException("ZALROTIX.CreateSoDetail1:Ex:  " + ex.Message.ToString() + string.Format("Error tracer log is {0}", builder.ToString()));
      }
    }
    else
		{
			// The component path saves quantity, cost and line type only. It writes no price, tax
			// or header totals.
			if (this.bComponent && !this.STOCK_ERROR)
			{

				try
				{

					SODETAIL.QUANTITY = READ_ORD_QTY;


					// A forward order ships nothing now, so its cost below is zero.
					if (this.FORWARD_ORDER)
						SHIP_QTY = 0;
					else
						SHIP_QTY = READ_ORD_QTY;

					// Cost is the unit cost per costing unit times the shipped quantity. For
					// example, a standard cost of 12 with costing unit 6 and 3 shipped gives 12 /
					// 6 * 3 = 6. Other SO_COST codes leave COST untouched.
					if (this.SYSCONT.SO_COST == "S")
						this.SODETAIL.COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * this.SHIP_QTY;

					else if (this.SYSCONT.SO_COST == "A")
						SODETAIL.COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SHIP_QTY;

					else if (this.SYSCONT.SO_COST == "L")
						SODETAIL.COST =SAMASTER.LAST_COST / SAMASTER.COSTING_UNIT * SHIP_QTY;

					// Components of an exploded assembly (type A) are marked E and all other
					// components C.
					if (this.bExplode)
						SODETAIL.L_TYPE = "E";

					else
						SODETAIL.L_TYPE = "C";

					SODETAIL.L_HIST = this.sComponentHistory;
					SODETAIL.L_PRINT = this.sComponentPrint;

					SODETAIL.EDIT_STATUS = 11.00M;
					SODETAIL.Save();
					builder.Append(" After sodetail save point 2 ");
				}
				catch (Exception ex)
				{
					dataClass.logTrace.WriteException(ex);
					this.TranUpdateException("ZALROTIX.CreateSoDetail2:Ex: " + ex.Message.ToString() + string.Format(" Error tracer log: {0}" , builder.ToString()) );
				}
			}
			else if (this.STOCK_ERROR)
			{
				// The item was not found, so the line is saved with zero cost and no stock
				// allocation.
				try
				{
					SOHEADER.Reread();

					// With 10 ordered and 4 back ordered, 6 ship and the back order recorded is 10
					// - 6 = 4. A forward order records the full 10 as quantity and no back order.
					if (this.FORWARD_ORDER)
						this.SHIP_QTY = 0M;
					else
						this.SHIP_QTY = this.READ_ORD_QTY - this.READ_BO_QTY;

					if (!this.FORWARD_ORDER)
					{
						SODETAIL.QUANTITY = this.SHIP_QTY;
						this.SODETAIL.BO_QTY = (this.READ_ORD_QTY - this.SHIP_QTY);
					}
					else
					{
						SODETAIL.QUANTITY = this.READ_ORD_QTY;
						this.SODETAIL.BO_QTY = 0.00M;
					}

					// Price and discount are taken from the detail record as it stands after
					// AddNewSoLineDetailsCL. An empty item code is passed to the tax set-up.
					this.nLinePrice = this.SODETAIL.PRICE;
					this.nLineDisc = this.SODETAIL.DISC_PERCENT;
					this.USED_PRICE = string.Empty;

					this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", this.SHIP_QTY, this.nLinePrice, this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross);
					builder.Append(" After stock error initialisation of tax detail data ");

					this.SODETAIL.GROSS = this.nThisGross;
					this.SODETAIL.DISCOUNT = this.nThisDiscount;
					this.SODETAIL.EXTENSION = this.nThisNett;
					SODETAIL.COST = 0.00M;

					// Customer-unit fields mirror the base values one to one because no item
					// record exists to convert with.
					SODETAIL.ORD_QTY = SODETAIL.QUANTITY + SODETAIL.BO_QTY;
					SODETAIL.ORIG_ORD_QTY = SODETAIL.QUANTITY + SODETAIL.BO_QTY;
					SODETAIL.PRICING_UNIT = 1.00M;
					SODETAIL.CUST_VOLUME = 1;
					SODETAIL.CUST_ORD_QTY = SODETAIL.ORD_QTY;
					SODETAIL.CUST_SHIP_QTY = SODETAIL.QUANTITY;
					SODETAIL.CUST_PRICE = SODETAIL.PRICE;

					iCustDecPlaces = GetDecPlaces(SODETAIL.ORD_QTY);
					SODETAIL.DECIMAL_PLACES = iCustDecPlaces;
					SODETAIL.CUST_DEC_PLACES = iCustDecPlaces;

					if (bAdjustDate == true)
						SODETAIL.DELIVERY_DATE = dtTmeAdjustedDeliveryDate;
					else
						SODETAIL.DELIVERY_DATE = this.READ_DETAIL_DEL_DATE;
					SODETAIL.STATUS = this.READ_DETAIL_STATUS;
					SODETAIL.CREATE_OPERATOR = this.READ_CREATED_BY;
					DateTime Now = DateTime.Now;
					SODETAIL.CREATE_DATE = Now.Date;
					SODETAIL.CREATE_TIME = Now.Hour.ToString() + ":" + Now.Minute.ToString() + ":" + Now.Second.ToString();
					SODETAIL.SALES_UNIT = string.Empty;
					SODETAIL.EDIT_STATUS = 11.00M;
					SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
					SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
					SODETAIL.SPARE_NUM_3 = this.READ_DETAIL_SPARE_NUM_3;
					SODETAIL.SPARE_NUM_4 = this.READ_DETAIL_SPARE_NUM_4;
					SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
					SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
					SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;

					// For EDI order 99, a spare string under 21 characters once trimmed goes into
					// EQUIPMENT_SERL. Anything else goes into SPARE_STR.
					if (READ_EDI_ORDER.Equals(99) && READ_DETAIL_SPARE_STR.TrimEnd().Length < 21)
						SODETAIL.EQUIPMENT_SERL = this.READ_DETAIL_SPARE_STR.TrimEnd();
					else
						SODETAIL.SPARE_STR = this.READ_DETAIL_SPARE_STR.TrimEnd();

					SODETAIL.USED_PRICE = USED_PRICE;

					SODETAIL.EDIT_STATUS = 11.00m;

					PriceDiscTaxAPI.WriteTaxDetailData_CL("SO", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SOHEADER.DATE_RAISED,
						(short)SOHEADER.PERIOD_RAISED, (short)SOHEADER.YEAR_RAISED,
						SOHEADER.DEBTOR, SOHEADER.EXCHANGE_CODE,
						SOHEADER.EXCHANGE_RATE,
						SODETAIL.BRANCH, "N", SOHEADER.EXPORT_DEBTOR, SODETAIL.DISSECTION, 0, "", "",
						nThisGross - nThisDiscount, SODETAIL, PriceDiscTaxAPI.SodetailTaxField(SODETAIL), SYSDTTAX, SYSCONT.COUNTRY.Equals("AUS"));

					builder.Append(" After write tax detail data cl ");

					// Optional columns are written only when Ordinal finds them, so tables without
					// these columns still save.
					if (!SODETAIL.Ordinal("ORIGINAL_LINE").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("ORIGINAL_LINE")] = READ_ORIGINAL_LINE;

					if (!SODETAIL.Ordinal("ORIGINAL_QTY").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("ORIGINAL_QTY")] = SODETAIL.QUANTITY + SODETAIL.BO_QTY;

					if (bAdjustDate == true)
						SODETAIL.SPARE_DATE_1 = dtTmeAdjustedDeliveryDate;
					else
						SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_DEL_DATE;

					SODETAIL.Save();

					builder.Append(" After sodetail save point 3 ");

					// The header totals take the full line values here, since this path never
					// accumulates onto an existing line.
					SOHEADER.ORDER_VALUE = SOHEADER.ORDER_VALUE + SODETAIL.EXTENSION;
					SOHEADER.WEIGHT = SOHEADER.WEIGHT + SODETAIL.WEIGHT;
					SOHEADER.VOLUME = SOHEADER.VOLUME + SODETAIL.VOLUME;

					if ((SODETAIL.ITEM != "/F") && (SODETAIL.ITEM != "/O"))
					{
						// Only the whole part of the quantity counts as cartons, so 2.75 adds 2.
						SOHEADER.TOTL_CARTON_QTY =
							(SOHEADER.TOTL_CARTON_QTY
							+ Math.Truncate(SODETAIL.QUANTITY));
					}

					if (this.SUPPLIED_LINE_NUMBERS)
					{
						SOHEADER.DETAIL_LINES = DETAIL_LINES;
					}
					else
					{
						SOHEADER.DETAIL_LINES = LINE_NO;
					}
					SOHEADER.OPERATOR = READ_OPERATOR;
					SOHEADER.CREATED_BY = READ_CREATED_BY;

					PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOHEADER, PriceDiscTaxAPI.SoheaderTaxFields(SOHEADER));

					builder.Append(" After soheader write tax header data cl ");
					// A blank HELD flag is set to N before saving. A flag that is already set is
					// kept.
					if (SOHEADER.HELD.TrimEnd() == "")
						SOHEADER.HELD = "N";

					SOHEADER.Save();
					SOHEADER.Unlock();

					builder.Append(" After soheader save and unlock point 3 ");
				}
				catch (Exception ex)
				{
					dataClass.logTrace.WriteException(ex);
					this.TranUpdateException("ZALROTIX.CreateSoDetail3:Ex: " + ex.Message.ToString() + string.Format(" Error tracer log {0}" ,builder.ToString()));
				}
			}
			else
			{
				try
				{
					// Later tests win: type A gives X and type B gives R, while S and T set both
					// bBuild and bSilent and end with an empty line type.
					if (this.bAssembly && this.bExplode)
						SODETAIL.L_TYPE = "X";
					if (this.bAssembly && this.bBuild)
						SODETAIL.L_TYPE = "R";
					if (this.bAssembly && this.bSilent)
						SODETAIL.L_TYPE = string.Empty;

					// When adding to an existing line, its current totals are kept so the header
					// update near the end adds only the difference.
					if (this.ACCUMULATE_FIG)
					{
						this.OLD_QUANTITY = SODETAIL.QUANTITY;
						this.OLD_EXTENSION = SODETAIL.EXTENSION;
						this.OLD_WEIGHT = SODETAIL.WEIGHT;
						this.OLD_VOLUME = SODETAIL.VOLUME;
					}

					if (this.NOT_STOCK)
					{
						SOHEADER.Reread();

						// Non-stock lines go through no allocation, so the shipped quantity is the
						// ordered quantity less the back order.
						if (this.FORWARD_ORDER)
							this.SHIP_QTY = 0M;
						else
							this.SHIP_QTY = this.READ_ORD_QTY - this.READ_BO_QTY;

						// Lines where IsFreight or IsOther is true take the read price on the
						// whole ordered quantity, with no back order, discount or cost.
						if (IsFreight(READ_ITEM) || IsOther(READ_ITEM))
						{
							SODETAIL.QUANTITY = this.READ_ORD_QTY;
							SODETAIL.ORD_QTY = this.READ_ORD_QTY;
							SODETAIL.BO_QTY = 0;
							SODETAIL.PRICE = this.READ_PRICE;
							SODETAIL.DISC_PERCENT = 0;
							SODETAIL.COST = 0;
						}
					}
					else
					{
						// For customer-specific units, bConvertCustQuantity decides the direction
						// of conversion: customer quantities into base units, or base quantities
						// into customer units.
						if (CUST_SPECIFIC && CUST_SC_EXISTS)
						{
							if (bConvertCustQuantity)
							{
								READ_ORD_QTY = ConvtCustToBaseQty(READ_CUST_ORD_QTY, dcCustVolume, Convert.ToUInt16(SAMASTER.DECIMAL_PLACES), cToBaseQtyRnd);
								READ_BO_QTY = ConvtCustToBaseQty(READ_CUST_BO_QTY, dcCustVolume, Convert.ToUInt16(SAMASTER.DECIMAL_PLACES), cToBaseQtyRnd);
							}
							else
							{
								READ_CUST_ORD_QTY = ConvtBaseToCustQty(READ_ORD_QTY, dcCustVolume, iCustDecPlaces, cFrBaseQtyRnd);
								READ_CUST_BO_QTY = ConvtBaseToCustQty(READ_BO_QTY, dcCustVolume, iCustDecPlaces, cFrBaseQtyRnd);
							}
						}
						else
						{
							// The sales unit is matched against UNITS (B) and ALT_UNITS (A),
							// trimmed and case-insensitive. With no sales unit, or no match, the
							// item's default unit decides.
							string unitType = SAMASTER.DEFAULT_UNIT;

							if (!READ_SALES_UNIT.Trim().Equals(string.Empty))
							{
								if (READ_SALES_UNIT.Trim().ToUpper().Equals(SAMASTER.UNITS.Trim().ToUpper()))
									unitType = "B";
								else if (READ_SALES_UNIT.Trim().ToUpper().Equals(SAMASTER.ALT_UNITS.Trim().ToUpper()))
									unitType = "A";

							}

							if (unitType.Equals("A"))
							{

								bAltUnit = true;

								// The entered shipped quantity in alternate units is stored before
								// READ_ORD_QTY and READ_BO_QTY are overwritten with base
								// quantities, so this must stay ahead of the conversion.
								if (!SODETAIL.Ordinal("ALT_QTY_ENTERED").Equals(-1))
								{
									SODETAIL[SODETAIL.Ordinal("ALT_QTY_ENTERED")] = READ_ORD_QTY - READ_BO_QTY;
								}

								READ_ORD_QTY = getBaseQuantity(READ_ORD_QTY);

								READ_BO_QTY = getBaseQuantity(READ_BO_QTY);

								// When INC_PRICE is set, the supplied price is also converted to a
								// base-unit price, and CUST_PRICE is derived from it.
								if (INC_PRICE)
								{
									READ_PRICE = getBasePrice(READ_PRICE);
									SODETAIL.PRICE = READ_PRICE;

									if (CUST_SPECIFIC && CUST_SC_EXISTS)
										SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
									else
										SODETAIL.CUST_PRICE = SODETAIL.PRICE / SODETAIL.PRICING_UNIT;
								}
							}
						}
						// The alternate quantity and its factor are written only when the item has
						// a non-zero conversion factor.
						if (!SAMASTER.CONV_FACTOR.Equals(0M))
						{
							SODETAIL.ALT_QTY = this.getAltQuantity(this.READ_ORD_QTY - this.READ_BO_QTY);
							SODETAIL.CONV_FACTOR = this.SAMASTER.CONV_FACTOR;
						}

						SODETAIL.CONV_FACT_BASE = this.SAMASTER.CONV_FACT_BASE;

						// On the stock path SHIP_QTY is not assigned in this method before it is
						// used below. Its value comes from AllocateStockCL or from earlier state.
						AllocateStockCL(dtErrors);
						builder.Append(" After allocate stock cl ");
					}

					// With 10 ordered and 7 shipped, the line records 7 shipped and 3 back
					// ordered. When accumulating, both are added to the existing line's figures.
					if (!this.FORWARD_ORDER)
					{
						if (!this.ACCUMULATE_FIG)
						{
							SODETAIL.QUANTITY = this.SHIP_QTY;
							this.SODETAIL.BO_QTY = (this.READ_ORD_QTY - this.SHIP_QTY);
						}
						else
						{
							SODETAIL.QUANTITY = SODETAIL.QUANTITY + this.SHIP_QTY;
							this.SODETAIL.BO_QTY = this.SODETAIL.BO_QTY + (this.READ_ORD_QTY - this.SHIP_QTY);
						}
					}

					// A forward order records the full ordered quantity and leaves BO_QTY as it
					// is.
					if (this.FORWARD_ORDER)
					{
						if (!this.ACCUMULATE_FIG)
							SODETAIL.QUANTITY = this.READ_ORD_QTY;

						if (this.ACCUMULATE_FIG)
							SODETAIL.QUANTITY = SODETAIL.QUANTITY + this.READ_ORD_QTY;
					}

					//WEIGHT & VOLUME  -------------------------------------------

					if (!this.NOT_STOCK)
					{
						// Weight and volume scale with the shipped quantity only, not with the
						// back order.
						SODETAIL.WEIGHT = this.SAMASTER.WEIGHT * SODETAIL.QUANTITY;
						SODETAIL.VOLUME = this.SAMASTER.VOLUME * SODETAIL.QUANTITY;
					}

					//UPDATE PRICING ---------------------------------
					//INC_PRICE 'DO WE WANT TO UPDATE THE NEW PRICE
					this.nLinePrice = this.SODETAIL.PRICE;
					// The line price and discount start from the detail record. The lookups below
					// may replace them, and USED_PRICE records which source won.
					this.nLineDisc = this.SODETAIL.DISC_PERCENT;
					this.USED_PRICE = string.Empty;
					// The price and discount lookup runs only for stock lines when INC_PRICE is
					// false, that is when the supplied price is not being kept.
					if (!(this.INC_PRICE | this.NOT_STOCK))
					{
						// nDefaultPrice is set only inside this block. Its one reader, below, runs
						// under the same two conditions, so it always sees a value set for this
						// line.
						this.nDefaultPrice = this.SODETAIL.PRICE;
						string discountType = string.Empty;
						bool bDiscExists = false;
						decimal nManDiscount = 0; decimal nQuantityDiscount = 0; decimal nContractPrice = 0; decimal nRebatePrice = 0;

                        // A contract price replaces the line price and clears every discount.
                        if (PriceDiscTaxAPI.ContractRebatePrice(this.ARMASTER.CODE, this.ARMASTER.CUST_CATEGORY, PriceDiscTaxAPI.armasterUserCategory, this.SAMASTER.CODE, DateTime.Now.Date, ref nContractPrice))
						{
							nLinePrice = nContractPrice;
							nLineDisc = 0;
							this.nThisDiscount = 0;
							this.nUnitDiscount = 0;
							USED_PRICE = "C";
						}

						decimal nResellPrice = 0.00M;

						// A reseller rebate price is checked after the contract price, so when
						// both exist the reseller price is the one used, with USED_PRICE set to R.
						if (PriceDiscTaxAPI.ResellerRebatePrice(ARMASTER.CODE, SAMASTER.WAREHOUSE, SAMASTER.CODE, ref nResellPrice))
						{
							// ResellerPriceCode is one-based, hence the - 1 when indexing the
							// tax-inclusive flags. A tax-inclusive price is converted to an ex-tax
							// price first.
							if (PriceDiscTaxAPI.Disc_PriceIsTaxInclusive[Convert.ToInt32(PriceDiscTaxAPI.ResellerPriceCode) - 1] == true)
							{ 
								this.nLinePrice = PriceDiscTaxAPI.PriceTaxEx(ARMASTER.CODE, SAMASTER.WAREHOUSE, SAMASTER.CODE, nResellPrice);
							}
							else 
							{
								this.nLinePrice = nResellPrice;
							}
							
							nLineDisc = 0;
							nThisDiscount = 0;
							nUnitDiscount = 0;
							USED_PRICE = "R";
						} 
						
						builder.Append(" After check of rebate price ");
 
						// The discount lookup is skipped only when a contract price was used. A
						// reseller price can still be replaced by the discount result below.
						if (this.USED_PRICE.CompareTo("C") != 0)
						{
							nContractPrice = GetPriceExTax();
							nRebatePrice = nContractPrice;

							this.PriceDiscTaxAPI.GetDiscount(this.ARMASTER.CODE, this.ARMASTER.CUST_CATEGORY, this.SOHEADER.DISC_PERCENT, this.SAMASTER.WAREHOUSE, this.SAMASTER.CODE
							, SODETAIL.QUANTITY + SODETAIL.BO_QTY, DateTime.Now.Date, this.SODETAIL.PRICE, ref discountType, ref bDiscExists, ref nManDiscount, ref nQuantityDiscount,
												ref nContractPrice, ref nRebatePrice);

							builder.Append(" After retrieving discount records "); 

							// Discount types B and V mark the line as having a bulk discount.
							if ((discountType == "B") | (discountType == "V"))
								this.bBulkDisc = true;

							// The line discount is cleared when no discount record exists and the
							// type is neither B nor V.
							if ((!(bDiscExists | discountType == "B") & (discountType != "V")))
								this.nLineDisc = 0;

							// When StringEx.In matches discountType against the list ADCMPQT, the
							// returned contract price and quantity discount replace the line price
							// and discount.
							if (this.StringEx.In(discountType, 1, "ADCMPQT"))
							{
								this.nLinePrice = nContractPrice;
								this.nLineDisc = nQuantityDiscount;
							}
						}
					}
					// The looked-up discount is written back, and the price is written back only
					// when it differs from the starting price. A change is flagged as a price
					// override.
					if (!this.NOT_STOCK)
					{
						if (!this.INC_PRICE)
						{
							this.SODETAIL.DISC_PERCENT = this.nLineDisc;
							if (this.nLinePrice != this.nDefaultPrice)
							{
								this.SODETAIL.PRICE = this.nLinePrice;
								this.SODETAIL.PRICE_OVERRIDE = "Y";


								if (CUST_SPECIFIC && CUST_SC_EXISTS)
								SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
								else
									SODETAIL.CUST_PRICE = SODETAIL.PRICE;

							}
							else if (SODETAIL.PRICE != 0 && SODETAIL.CUST_PRICE == 0)
							{
								// This keeps CUST_PRICE filled when the price was unchanged but
								// the customer price was still zero.
								if (CUST_SPECIFIC && CUST_SC_EXISTS)
									SODETAIL.CUST_PRICE = ConvtBaseToCustPrice(SODETAIL.PRICE, dcCustVolume, SAMASTER.PRICING_UNIT, 4, cFrBasePriRnd);
								else
									SODETAIL.CUST_PRICE = SODETAIL.PRICE;
							}


						}
					}

					// Non-stock lines use a pricing unit of 1 and pass an empty item code, so the
					// tax set-up does not depend on an item record.
					if (this.NOT_STOCK)
					{
						PriceDiscTaxAPI.samasterPricingUnit = 1.00M;
						this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", this.SHIP_QTY, this.nLinePrice,
							this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross); builder.Append(" After InitTaxDetailData point 1 ");
					}
					else
					{
						this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", this.READ_ITEM, this.SHIP_QTY, this.nLinePrice,
							this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross); builder.Append(" After InitTaxDetailData point 2 ");
					}

					// When tax is not calculated here, the supplied amounts for tax index 1 to 6
					// replace the computed ones, rounded to 2 places and zeroed if nothing ships.
					// Lines with other indexes keep their computed amount and are still summed.
					if (!this.CalculateTax)
					{
						this.nThisTax = 0;
						int nA = this.PriceDiscTaxAPI.taxTab.Count - 1;
						for (int nB = 0; nB <= nA; nB++)
						{
							IndividualTaxes taxLine = (IndividualTaxes)this.PriceDiscTaxAPI.taxTab[nB];
							decimal IB = taxLine.INDEXNO;
							if (IB == 1)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT1, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							else if (IB == 2)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT2, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							else if (IB == 3)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT3, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							else if (IB == 4)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT4, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							else if (IB == 5)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT5, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							else if (IB == 6)
							{
								if (this.SHIP_QTY > 0)
									taxLine.TAXAMOUNT = Math.Round(this.READ_TAX_AMOUNT6, 2, MidpointRounding.AwayFromZero);
								else
									taxLine.TAXAMOUNT = 0.00M;
							}
							this.nThisTax += taxLine.TAXAMOUNT;
						}
						// Nett is rebuilt from the new tax. For example, gross 100, discount 10
						// and tax 9 give 99.
						this.nThisNett = this.nThisGross - this.nThisDiscount + this.nThisTax;
					}

                    // These three values feed the header order value and the tax detail written
                    // below.
                    this.SODETAIL.GROSS = this.nThisGross;
                    this.SODETAIL.DISCOUNT = this.nThisDiscount;
                    this.SODETAIL.EXTENSION = this.nThisNett;
                    

					//COST ------------------------------------------

					if (NOT_STOCK)
					{
						if (IsFreight(READ_ITEM) || IsOther(READ_ITEM))
							THIS_COST = (nThisNett - nThisTax);
					}
					else
					{
						// Items with ALLOC_METHOD P carry no cost. The other rules use BL_COST,
						// standard cost or average cost, and an assembly build finally takes
						// dcAssemblyCost.
						if (SAMASTER.ALLOC_METHOD == "P")
						{
							THIS_COST = 0;
						}
						else if (SAMASTER.TYPE != "N" && (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || SYSCONT.SO_COST == "F"))
						{
							// When adding to an existing line, BL_COST is added to the cost
							// already on the line.
							if (!ACCUMULATE_FIG)
								THIS_COST = BL_COST;
							else
								THIS_COST = SODETAIL.COST + BL_COST;
						}
						else if (SYSCONT.SO_COST == "S")
							THIS_COST = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * SHIP_QTY;
						else
							THIS_COST = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * SHIP_QTY;

						if (bAssembly && bBuild)
							THIS_COST = dcAssemblyCost;
					}

					// The unrounded cost is kept and stored as ORIG_COST only when rounding to 4
					// places changed it. For example, 1.23456 is stored as 1.2346 with ORIG_COST
					// 1.23456, while 1.5 stores ORIG_COST 0.
					ORIG_COST = THIS_COST;
					THIS_COST = Math.Round(THIS_COST, 4, MidpointRounding.AwayFromZero);
					SODETAIL.COST = THIS_COST;

					if (!NOT_STOCK)
					{
						if (ORIG_COST != THIS_COST)
							SODETAIL.ORIG_COST = ORIG_COST;
						else
							SODETAIL.ORIG_COST = 0;
					}

					// A back order record is created only when something is back ordered and the
					// item is neither a freight item nor /O.
					if (!IsFreight(READ_ITEM))
						if (READ_ITEM != "/O")
						{
							if (SODETAIL.BO_QTY > 0)
								CreateBoCL();
						}

					// The ordered totals are set after CreateBoCL, from the final shipped and
					// back-ordered quantities.
					SODETAIL.ORD_QTY = SODETAIL.QUANTITY + SODETAIL.BO_QTY;
					SODETAIL.ORIG_ORD_QTY = SODETAIL.QUANTITY + SODETAIL.BO_QTY;

					if (NOT_STOCK)
					{
						SODETAIL.CUST_VOLUME = 1;
						SODETAIL.CUST_ORD_QTY = SODETAIL.ORD_QTY;
						SODETAIL.CUST_SHIP_QTY = SODETAIL.QUANTITY;
						SODETAIL.CUST_PRICE = SODETAIL.PRICE;

						// Lines where IsMisc is true get decimal places from GetDecPlaces on the
						// ordered quantity. Other non-stock lines use 0.
						if (IsMisc(READ_ITEM))
						{
							iCustDecPlaces = GetDecPlaces(SODETAIL.ORD_QTY);
							SODETAIL.DECIMAL_PLACES = iCustDecPlaces;
							SODETAIL.CUST_DEC_PLACES = iCustDecPlaces;
						}
						else
						{
							SODETAIL.DECIMAL_PLACES = 0;
							SODETAIL.CUST_DEC_PLACES = 0;
						}

						SODETAIL.PRICING_UNIT = 1;
					}
					else
					{
						// The pricing unit comes from the item when one was found, otherwise it is
						// 1.
						if (SAMASTER.Found())
							SODETAIL.PRICING_UNIT = SAMASTER.PRICING_UNIT;
						else
							SODETAIL.PRICING_UNIT = 1.00M;

						if (CUST_SPECIFIC && CUST_SC_EXISTS)
						{
							SODETAIL.CUST_ORD_QTY = READ_CUST_ORD_QTY;
							// The customer-unit shipped quantity starts as customer ordered less
							// customer back ordered, and is recomputed below when part of the
							// order is back ordered.
							SODETAIL.CUST_SHIP_QTY = READ_CUST_ORD_QTY - READ_CUST_BO_QTY;

							// When part of the order is on back order, the shipped quantity in
							// customer units is converted from base units. If the conversion is
							// not exact at the customer's places (the flag reports an exact
							// result), it is redone at 4 places with code N.
							if (SODETAIL.ORD_QTY != SODETAIL.QUANTITY)
							{
								bool bLossOfPrecision = false;
								SODETAIL.CUST_SHIP_QTY = ConvtBaseToCustQty(SODETAIL.QUANTITY, dcCustVolume, iCustDecPlaces, cFrBaseQtyRnd, ref bLossOfPrecision);
								if (!bLossOfPrecision)
								{
									SODETAIL.CUST_SHIP_QTY = ConvtBaseToCustQty(SODETAIL.QUANTITY, dcCustVolume, 4, 'N');
									SODETAIL.CUST_DEC_PLACES = 4;
								}
							}
						}
						else
						{
							// When customer units exist but are not customer-specific, both
							// customer quantities are converted from base units. With no customer
							// units, the base values are copied.
							if (CUST_SC_EXISTS)
							{
								SODETAIL.CUST_ORD_QTY = ConvtBaseToCustQty(SODETAIL.ORD_QTY, dcCustVolume,
									iCustDecPlaces, cFrBaseQtyRnd);

								SODETAIL.CUST_SHIP_QTY = ConvtBaseToCustQty(SODETAIL.QUANTITY, dcCustVolume,
									iCustDecPlaces, cFrBaseQtyRnd);
								}
							else
							{
								SODETAIL.CUST_ORD_QTY = SODETAIL.ORD_QTY;
								SODETAIL.CUST_SHIP_QTY = SODETAIL.QUANTITY;
							}
						}
					}

					if (bAdjustDate == true)
						SODETAIL.DELIVERY_DATE = dtTmeAdjustedDeliveryDate;
					else
						SODETAIL.DELIVERY_DATE = this.READ_DETAIL_DEL_DATE;
					SODETAIL.STATUS = this.READ_DETAIL_STATUS;
					SODETAIL.CREATE_OPERATOR = this.READ_CREATED_BY;
					DateTime Now = DateTime.Now;
					SODETAIL.CREATE_DATE = Now.Date;
					SODETAIL.CREATE_TIME = Now.Hour.ToString() + ":" + Now.Minute.ToString() + ":" + Now.Second.ToString();
					// Items starting with / and component lines (C or E) carry no sales unit.
					// Otherwise the read unit is cut to at most 5 characters.
					if ((SODETAIL.ITEM.Trim().StartsWith("/") | (SODETAIL.L_TYPE.Trim().CompareTo("C") == 0) | (SODETAIL.L_TYPE.Trim().CompareTo("E") == 0)))
						SODETAIL.SALES_UNIT = string.Empty;
					else
						SODETAIL.SALES_UNIT = this.READ_SALES_UNIT.Length > 5 ? this.READ_SALES_UNIT.Substring(0, 5) : this.READ_SALES_UNIT;
					SODETAIL.EDIT_STATUS = 11.00M;
					SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
					SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
					SODETAIL.SPARE_NUM_3 = this.READ_DETAIL_SPARE_NUM_3;
					SODETAIL.SPARE_NUM_4 = this.READ_DETAIL_SPARE_NUM_4;
					SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
					SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
					SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;

					// For EDI order 99, a spare string under 21 characters once trimmed goes into
					// EQUIPMENT_SERL. Anything else goes into SPARE_STR.
					if (READ_EDI_ORDER.Equals(99) && READ_DETAIL_SPARE_STR.TrimEnd().Length < 21)
						SODETAIL.EQUIPMENT_SERL = this.READ_DETAIL_SPARE_STR.TrimEnd();
					else
						SODETAIL.SPARE_STR = this.READ_DETAIL_SPARE_STR.TrimEnd();

					SODETAIL.USED_PRICE = USED_PRICE;

					SODETAIL.EDIT_STATUS = 11.00m;

					PriceDiscTaxAPI.WriteTaxDetailData_CL("SO", SODETAIL.ORDER_NO, SODETAIL.LINE_NO, SOHEADER.DATE_RAISED,
						(short)SOHEADER.PERIOD_RAISED, (short)SOHEADER.YEAR_RAISED,
						SOHEADER.DEBTOR, SOHEADER.EXCHANGE_CODE,
						SOHEADER.EXCHANGE_RATE,
						SODETAIL.BRANCH, "N", SOHEADER.EXPORT_DEBTOR, SODETAIL.DISSECTION, 0, "", "",
						nThisGross - nThisDiscount, SODETAIL, PriceDiscTaxAPI.SodetailTaxField(SODETAIL), SYSDTTAX, SYSCONT.COUNTRY.Equals("AUS"));

					builder.Append(" After WriteTaxDetailData_CL point 1 ");

					// Optional columns are written only when Ordinal finds them, so tables without
					// these columns still save.
					if (!SODETAIL.Ordinal("IMPORTED_PRICE").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("IMPORTED_PRICE")] = IMPORTED_PRICE;

					if (!SODETAIL.Ordinal("ORIGINAL_LINE").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("ORIGINAL_LINE")] = READ_ORIGINAL_LINE;

					if (!SODETAIL.Ordinal("ORIGINAL_QTY").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("ORIGINAL_QTY")] = SODETAIL.QUANTITY + SODETAIL.BO_QTY;

					if (bAdjustDate == true)
						SODETAIL.SPARE_DATE_1 = dtTmeAdjustedDeliveryDate;
					else
						SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_DEL_DATE;

					// Part of workKEY: 01266176 where we want sodetails for weight sensitive products to remain 'held''
					if (SAMASTER.WGHT_SENSITIVE.Equals("Y") && bConfirmWeightSensitive)
						SODETAIL.RELEASE = "N";

					// For one company name held in SYSCONT.COMPANY, RELEASE is set on every line:
					// N only for an alternate-unit, weight-sensitive line when confirmation is on,
					// and Y otherwise. This overrides the setting just above.
					if (SYSCONT.COMPANY.ToUpper().Contains("HARBOURSIDE GROCERS"))
					{
						if (bAltUnit && SAMASTER.WGHT_SENSITIVE.ToString().Equals("Y") && bConfirmWeightSensitive)
							SODETAIL.RELEASE = "N";
						else
							SODETAIL.RELEASE = "Y";
					}

					if (!SODETAIL.Ordinal("TIME_CREATED").Equals(-1))
						SODETAIL[SODETAIL.Ordinal("TIME_CREATED")] = (int)Now.TimeOfDay.TotalSeconds;

					SODETAIL.Save();

					builder.Append(" After sodetail save point 4 ");

					// The line's old totals are subtracted, so an accumulated line adds only its
					// change. For example, an old extension of 50 and a new one of 80 raise the
					// order value by 30. For a new line the old values are zero.
					SOHEADER.ORDER_VALUE = SOHEADER.ORDER_VALUE + SODETAIL.EXTENSION - OLD_EXTENSION;
					SOHEADER.WEIGHT = SOHEADER.WEIGHT + SODETAIL.WEIGHT - OLD_WEIGHT;
					SOHEADER.VOLUME = SOHEADER.VOLUME + SODETAIL.VOLUME - OLD_VOLUME;

					// Cartons count only whole units, taking the truncated old quantity back out.
					if ((SODETAIL.ITEM != "/F") & (SODETAIL.ITEM != "/O"))
					{
						SOHEADER.TOTL_CARTON_QTY =
							(SOHEADER.TOTL_CARTON_QTY
							+ Math.Truncate(SODETAIL.QUANTITY)
							- Math.Truncate(OLD_QUANTITY));
					}

					if (this.SUPPLIED_LINE_NUMBERS)
					{
						SOHEADER.DETAIL_LINES = DETAIL_LINES;
					}
					else
					{
						SOHEADER.DETAIL_LINES = LINE_NO;
					}
					SOHEADER.OPERATOR = READ_OPERATOR;
					SOHEADER.CREATED_BY = READ_CREATED_BY;

					PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOHEADER, PriceDiscTaxAPI.SoheaderTaxFields(SOHEADER));

					builder.Append(" After WriteTaxHeaderData_CL point 2 ");
					// A blank HELD flag is set to N before saving. A flag that is already set is
					// kept.
					if (SOHEADER.HELD.TrimEnd() == "")
						SOHEADER.HELD = "N";

					SOHEADER.Save();
					SOHEADER.Unlock();

					builder.Append(" After soheader save and unlock  point 4 ");
				}
				catch (Exception ex)
				{
					// The catch logs the exception and reports it with the step trail. The header
					// may not have been saved or unlocked when the failure happened.
					dataClass.logTrace.WriteException(ex);
					this.TranUpdateException("ZALROTIX.CreateSoDetail4:Ex: " + ex.Message.ToString() + string.Format(" Error tracer log {0}",builder.ToString()));
				}
			}
		}
		// This closing trace runs on every path except the early return for silent components.
		dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoDetail - LogPoint: 59999");
  }
#endregion

}
}
