/*
 * Builds and saves one sales-order detail line from the current import values held in the READ_*
 * fields, then rolls the line's figures into the order header. It first resets the per-line flags.
 * Items other than "/C", "/M", "/O" and freight get a stock lookup and are classified as assembly
 * or component, and the line is then numbered. One of four branches runs after that: comment
 * lines, assembly components, items whose stock record was not found, or the main path that
 * converts units, prices, taxes, costs, allocates and back-orders the line. Each branch ends by
 * saving SODETAIL, and all except the component branch also update, save and unlock SOHEADER.
 * Exceptions inside a branch are logged and passed to TranUpdateException rather than thrown to
 * the caller.
 */
using System;

namespace MidaLix
{
public partial class ZALROTIX
{
/// <summary>
/// dtErrors is only handed on to AllocateStockCL and sSubstitute only to FindStockRecord;
/// everything else comes from this class's shared fields.
/// </summary>
internal void CreateSoDetail(System.Data.DataTable dtErrors, string sSubstitute)
{this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoDetail - ITEM: " + this.READ_ITEM.TrimEnd() + " WH: " + this.LINE_WAREHOUSE.TrimEnd() + " - LogPoint: 50000");
// Reset the per-line state so nothing carries over from the previous line; the OLD_* figures are
// subtracted from header totals at the end, so they must start at zero.
this.NOT_STOCK = true;
this.STOCK_ERROR = false;
this.ACCUMULATE_FIG = false;
this.WH_CHANGE = false;
this.OLD_QUANTITY = 0m;
this.OLD_EXTENSION = 0m;
this.OLD_WEIGHT = 0m;
this.OLD_VOLUME = 0m;
this.bAssembly = false;
this.bComponent = false;
this.bStandardBuild = false;
this.SUBSTITUTED_ITEM = string.Empty;
this.bAltUnit = false;
// Clear the cached item record and the pricing API's item and tax fields before any lookup
// repopulates them.
this.SAMASTER.Clear();
this.dataClass.Clear_SAMASTER_Fields();
this.PriceDiscTaxAPI.ClearSamasterFieldsValue();
this.PriceDiscTaxAPI.ClearSysistaxFieldsValue();
// Comment ("/C"), "/M", "/O" and freight codes skip the stock lookup and leave NOT_STOCK true.
if (this.READ_ITEM != "/C" && this.READ_ITEM != "/M" && !this.IsFreight(this.READ_ITEM) && this.READ_ITEM != "/O")
{
this.NOT_STOCK = false;
// The Length check is needed because "A|B|S|T".Contains("") is true, which would otherwise mark a
// blank line type as an assembly.
this.bAssembly = "A|B|S|T".Contains(this.sLineType) && this.sLineType.Length > 0;
this.bComponent = this.sLineType.CompareTo("C") == 0;
this.FindStockRecord(sSubstitute);
// STOCK_ERROR mirrors FOUND after the lookup; a miss clears the item record so SAMASTER.Found() is
// false further down.
this.STOCK_ERROR = this.FOUND == false;
if (this.STOCK_ERROR)
{
this.SAMASTER.Clear();
}
if (!this.STOCK_ERROR)
{
this.dataClass.Populate_SAMASTER_Fields(ref this.SAMASTER);
}
// A component of a silent assembly is not written at all. Both records are cleared and the method
// returns before numbering, so LINE_NO does not advance. bSilent is only reset in the assembly
// block below, so here it still holds the value from an earlier assembly line.
if (this.bComponent && this.bSilent)
{
this.SAMASTER.Clear();
this.SODETAIL.Clear();
return;
}
if (!this.STOCK_ERROR)
{
// Load the item into the pricing API; the warehouse is passed by reference, so the call may change
// LINE_WAREHOUSE.
this.PriceDiscTaxAPI.GetSamaster(this.READ_ITEM, ref this.LINE_WAREHOUSE);
}
if (this.bAssembly)
{
// Line type mapping: "A" explodes, "B" builds, "S" builds silently, and "T" is a silent standard
// build.
this.bBuild = this.sLineType.CompareTo("B") == 0 || this.sLineType.CompareTo("S") == 0 || this.sLineType.CompareTo("T") == 0;
this.bSilent = this.sLineType.CompareTo("S") == 0 || this.sLineType.CompareTo("T") == 0;
this.bExplode = this.sLineType.CompareTo("A") == 0;
this.bStandardBuild = this.sLineType.CompareTo("T") == 0;
this.sAssemblyWarehouse = this.SAMASTER.WAREHOUSE;
}
}
// With supplied numbers, only whole line numbers are counted: 3.00 counts and 3.01 does not.
// Otherwise a main line truncates then adds one (4.02 becomes 5), and a component adds 0.01 (5,
// 5.01, 5.02).
if (this.SUPPLIED_LINE_NUMBERS)
{
if (!(this.READ_LINE_NUMBER - Math.Truncate(this.READ_LINE_NUMBER) > 0m))
{
this.DETAIL_LINES++;
}
}
else
{
if (!this.bComponent)
{
this.LINE_NO = Math.Truncate(this.LINE_NO);
this.LINE_NO += 1m;
}
else
{
this.LINE_NO += 0.01m;
}
}
// Quantities are rounded to the item's decimal places, or to iCustDecPlaces for customer-specific
// units, midpoint away from zero: at 2 places 1.005 becomes 1.01.
if (this.SAMASTER.Found())
{
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
this.READ_CUST_ORD_QTY = Math.Round(this.READ_CUST_ORD_QTY, (int)this.iCustDecPlaces, MidpointRounding.AwayFromZero);
this.READ_CUST_BO_QTY = Math.Round(this.READ_CUST_BO_QTY, (int)this.iCustDecPlaces, MidpointRounding.AwayFromZero);
}
else
{
this.READ_ORD_QTY = Math.Round(this.READ_ORD_QTY, Convert.ToInt32(this.SAMASTER.DECIMAL_PLACES), MidpointRounding.AwayFromZero);
this.READ_BO_QTY = Math.Round(this.READ_BO_QTY, Convert.ToInt32(this.SAMASTER.DECIMAL_PLACES), MidpointRounding.AwayFromZero);
}
}
// Components never carry a back order.
if (this.bComponent)
{
this.READ_BO_QTY = 0m;
this.READ_CUST_BO_QTY = 0m;
}
// Start a fresh detail record unless figures are being accumulated onto the one already loaded.
if (!this.ACCUMULATE_FIG)
{
this.SODETAIL.Clear();
this.AddNewSoLineDetailsCL();
}
// Comment lines only get dates, status and spare fields stamped; no pricing, tax or header totals
// apart from the line count.
if (this.READ_ITEM.CompareTo("/C") == 0)
{
try
{
this.SOHEADER.Reread();
this.SODETAIL.Reread();
if (this.bAdjustDate)
{
this.SODETAIL.DELIVERY_DATE = this.dtTmeAdjustedDeliveryDate;
}
else
{
this.SODETAIL.DELIVERY_DATE = this.READ_DETAIL_DEL_DATE;
}
this.SODETAIL.STATUS = this.READ_DETAIL_STATUS;
DateTime createdtime = DateTime.Now;
this.SODETAIL.CREATE_DATE = createdtime.Date;
// CREATE_TIME is built without zero padding, so 09:05:03 is stored as "9:5:3".
this.SODETAIL.CREATE_TIME = createdtime.Hour + ":" + createdtime.Minute + ":" + createdtime.Second;
this.SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
this.SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
this.SODETAIL.SPARE_NUM_3 = this.READ_DETAIL_SPARE_NUM_3;
this.SODETAIL.SPARE_NUM_4 = this.READ_DETAIL_SPARE_NUM_4;
this.SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
this.SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
this.SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;
// EDIT_STATUS is set to 11.00 on every record this method saves.
this.SODETAIL.EDIT_STATUS = 11.00m;
this.SODETAIL.Save();
// The header line count is the number of whole supplied lines, or else the current LINE_NO.
if (this.SUPPLIED_LINE_NUMBERS)
{
this.SOHEADER.DETAIL_LINES = this.DETAIL_LINES;
}
else
{
this.SOHEADER.DETAIL_LINES = this.LINE_NO;
}
this.SOHEADER.OPERATOR = "WEBIMPORT";
this.SOHEADER.CREATED_BY = "WEBIMPORT";
this.SOHEADER.Save();
this.SOHEADER.Unlock();
}
catch (System.Exception excep)
{
this.dataClass.logTrace.WriteException(excep);
TranUpdateException("ZALROTIX.CreateSoDetail1:Ex: " + excep.Message.ToString());
}
}
else
{
// Component lines take the full ordered quantity and are costed by SYSCONT.SO_COST. For example,
// standard cost 12.00 per costing unit 12 with 5 shipped gives 5.00. Any other SO_COST value
// leaves COST as it was, and the header totals are not touched.
if (this.bComponent && !this.STOCK_ERROR)
{
try
{
// SYSVARS is cleared and reread here and unlocked after the save.
this.SYSVARS.Clear();
this.SYSVARS.Reread();
this.SODETAIL.QUANTITY = this.READ_ORD_QTY;
this.SHIP_QTY = this.FORWARD_ORDER ? 0m : this.READ_ORD_QTY;
if (this.SYSCONT.SO_COST == "S")
{
this.SODETAIL.COST = (this.SAMASTER.STANDARD_COST / this.SAMASTER.COSTING_UNIT) * this.SHIP_QTY;
}
else
{
if (this.SYSCONT.SO_COST == "A")
{
this.SODETAIL.COST = (this.SAMASTER.AVERAGE_COST / this.SAMASTER.COSTING_UNIT) * this.SHIP_QTY;
}
else
{
if (this.SYSCONT.SO_COST == "L")
{
this.SODETAIL.COST = (this.SAMASTER.LAST_COST / this.SAMASTER.COSTING_UNIT) * this.SHIP_QTY;
}
}
}
// Components of an exploded assembly are typed "E"; all other components are "C".
if (this.bExplode)
{
this.SODETAIL.L_TYPE = "E";
}
else
{
this.SODETAIL.L_TYPE = "C";
}
this.SODETAIL.L_HIST = this.sComponentHistory;
this.SODETAIL.L_PRINT = this.sComponentPrint;
this.SODETAIL.EDIT_STATUS = 11.00m;
this.SODETAIL.Save();
this.SYSVARS.Unlock();
}
catch (System.Exception excep)
{
this.dataClass.logTrace.WriteException(excep);
TranUpdateException("ZALROTIX.CreateSoDetail2:Ex: " + excep.Message.ToString());
}
}
else
{
// Item not found: the line is still saved with zero cost, pricing unit 1 and a blank sales unit.
// For example, ordered 10 with back order 3 gives QUANTITY 7 and BO_QTY 3; a forward order gives
// QUANTITY 10, BO_QTY 0 and SHIP_QTY 0.
if (this.STOCK_ERROR)
{
try
{
this.SOHEADER.Reread();
this.SHIP_QTY = this.FORWARD_ORDER ? 0m : (this.READ_ORD_QTY - this.READ_BO_QTY);
if (this.FORWARD_ORDER == false)
{
this.SODETAIL.QUANTITY = this.SHIP_QTY;
this.SODETAIL.BO_QTY = this.READ_ORD_QTY - this.SHIP_QTY;
}
else
{
this.SODETAIL.QUANTITY = this.READ_ORD_QTY;
this.SODETAIL.BO_QTY = 0m;
}
// The price and discount are whatever SODETAIL already holds, because no item lookup supplied
// them.
this.nLinePrice = this.SODETAIL.PRICE;
this.nLineDisc = this.SODETAIL.DISC_PERCENT;
this.USED_PRICE = string.Empty;
// InitTaxDetailData returns gross, discount, tax and nett by reference; an empty item code is
// passed because there is no item record.
this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", this.SHIP_QTY, this.nLinePrice, this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross);
this.SODETAIL.GROSS = this.nThisGross;
this.SODETAIL.DISCOUNT = this.nThisDiscount;
this.SODETAIL.EXTENSION = this.nThisNett;
this.SODETAIL.COST = 0m;
this.SODETAIL.ORD_QTY = this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY;
this.SODETAIL.ORIG_ORD_QTY = this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY;
this.SODETAIL.PRICING_UNIT = 1.00m;
this.SODETAIL.CUST_VOLUME = 1m;
this.SODETAIL.CUST_ORD_QTY = this.SODETAIL.ORD_QTY;
this.SODETAIL.CUST_SHIP_QTY = this.SODETAIL.QUANTITY;
this.SODETAIL.CUST_PRICE = this.SODETAIL.PRICE;
// Decimal places for both base and customer quantities are derived by GetDecPlaces from the
// ordered quantity.
this.iCustDecPlaces = this.GetDecPlaces(this.SODETAIL.ORD_QTY);
this.SODETAIL.DECIMAL_PLACES = this.iCustDecPlaces;
this.SODETAIL.CUST_DEC_PLACES = this.iCustDecPlaces;
if (this.bAdjustDate)
{
this.SODETAIL.DELIVERY_DATE = this.dtTmeAdjustedDeliveryDate;
}
else
{
this.SODETAIL.DELIVERY_DATE = this.READ_DETAIL_DEL_DATE;
}
this.SODETAIL.STATUS = this.READ_DETAIL_STATUS;
this.SODETAIL.CREATE_OPERATOR = "WEBIMPORT";
DateTime createdtime = DateTime.Now;
this.SODETAIL.CREATE_DATE = createdtime.Date;
this.SODETAIL.CREATE_TIME = createdtime.Hour + ":" + createdtime.Minute + ":" + createdtime.Second;
this.SODETAIL.SALES_UNIT = "";
this.SODETAIL.EDIT_STATUS = 11.00m;
this.SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
this.SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
this.SODETAIL.SPARE_NUM_3 = this.READ_DETAIL_SPARE_NUM_3;
this.SODETAIL.SPARE_NUM_4 = this.READ_DETAIL_SPARE_NUM_4;
this.SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
this.SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
this.SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;
this.SODETAIL.SPARE_STR = this.READ_DETAIL_SPARE_STR.TrimEnd();
this.SODETAIL.USED_PRICE = this.USED_PRICE;
this.SODETAIL.EDIT_STATUS = 11.00m;
// Tax detail is written on gross minus discount; the last argument is true only when
// SYSCONT.COUNTRY is "AUS".
this.PriceDiscTaxAPI.WriteTaxDetailData_CL("SO", this.SODETAIL.ORDER_NO, this.SODETAIL.LINE_NO, this.SOHEADER.DATE_RAISED, (short)this.SOHEADER.PERIOD_RAISED, (short)this.SOHEADER.YEAR_RAISED, this.SOHEADER.DEBTOR, this.SOHEADER.EXCHANGE_CODE, this.SOHEADER.EXCHANGE_RATE, this.SODETAIL.BRANCH, "N", this.SOHEADER.EXPORT_DEBTOR, this.SODETAIL.DISSECTION, 0m, "", "", (this.nThisGross) - (this.nThisDiscount), this.SODETAIL, this.PriceDiscTaxAPI.SodetailTaxField(this.SODETAIL), this.SYSDTTAX, (this.SYSCONT.COUNTRY.CompareTo("AUS") == 0));
// Ordinal returns -1 when the column is absent, so these optional columns are only written where
// the table has them.
if (!this.SODETAIL.Ordinal("ORIGINAL_LINE").Equals(-1))
{
this.SODETAIL[this.SODETAIL.Ordinal("ORIGINAL_LINE")] = this.READ_ORIGINAL_LINE;
}
if (!this.SODETAIL.Ordinal("ORIGINAL_QTY").Equals(-1))
{
this.SODETAIL[this.SODETAIL.Ordinal("ORIGINAL_QTY")] = (this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY);
}
// This assignment to SPARE_DATE_1 overrides the imported spare date copied earlier.
if (this.bAdjustDate)
{
this.SODETAIL.SPARE_DATE_1 = this.dtTmeAdjustedDeliveryDate;
}
else
{
this.SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_DEL_DATE;
}
this.SODETAIL.Save();
// Header totals accumulate the line's extension, weight and volume. Carton count adds whole units
// only (7.5 adds 7), and "/F" and "/O" items are skipped.
this.SOHEADER.ORDER_VALUE = this.SOHEADER.ORDER_VALUE + this.SODETAIL.EXTENSION;
this.SOHEADER.WEIGHT = this.SOHEADER.WEIGHT + this.SODETAIL.WEIGHT;
this.SOHEADER.VOLUME = this.SOHEADER.VOLUME + this.SODETAIL.VOLUME;
if (!(this.SODETAIL.ITEM.CompareTo("/F") == 0) && !(this.SODETAIL.ITEM.CompareTo("/O") == 0))
{
this.SOHEADER.TOTL_CARTON_QTY = this.SOHEADER.TOTL_CARTON_QTY + decimal.Truncate(this.SODETAIL.QUANTITY);
}
if (this.SUPPLIED_LINE_NUMBERS)
{
this.SOHEADER.DETAIL_LINES = this.DETAIL_LINES;
}
else
{
this.SOHEADER.DETAIL_LINES = this.LINE_NO;
}
this.SOHEADER.OPERATOR = "WEBIMPORT";
this.SOHEADER.CREATED_BY = "WEBIMPORT";
this.PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", this.SOHEADER, this.PriceDiscTaxAPI.SoheaderTaxFields(this.SOHEADER));
this.SOHEADER.Save();
this.SOHEADER.Unlock();
}
catch (System.Exception excep)
{
this.dataClass.logTrace.WriteException(excep);
TranUpdateException("ZALROTIX.CreateSoDetail3:Ex: " + excep.Message.ToString());
}
}
else
{
// Main path, used for found stock items and for the non-stock codes "/M", "/O" and freight.
try
{
// Assembly line types are "X" for explode, "R" for build, and blank for silent. Because "S" and
// "T" set both bBuild and bSilent, the blank from the last check wins.
if (this.bAssembly && this.bExplode)
{
this.SODETAIL.L_TYPE = "X";
}
if (this.bAssembly && this.bBuild)
{
this.SODETAIL.L_TYPE = "R";
}
if (this.bAssembly && this.bSilent)
{
this.SODETAIL.L_TYPE = "";
}
// When accumulating, keep the existing figures so the header is adjusted by the difference rather
// than the full amount.
if (this.ACCUMULATE_FIG)
{
this.OLD_QUANTITY = this.SODETAIL.QUANTITY;
this.OLD_EXTENSION = this.SODETAIL.EXTENSION;
this.OLD_WEIGHT = this.SODETAIL.WEIGHT;
this.OLD_VOLUME = this.SODETAIL.VOLUME;
}
DateTime createdtime;
// Freight and other codes take the imported quantity and price with no discount or cost; non-stock
// codes that are neither keep SODETAIL's existing quantity and price here.
if (this.NOT_STOCK)
{
this.SOHEADER.Reread();
this.SHIP_QTY = this.FORWARD_ORDER ? 0m : (this.READ_ORD_QTY - this.READ_BO_QTY);
if (this.IsFreight(this.READ_ITEM) || this.IsOther(this.READ_ITEM))
{
this.SODETAIL.QUANTITY = this.READ_ORD_QTY;
this.SODETAIL.ORD_QTY = this.READ_ORD_QTY;
this.SODETAIL.BO_QTY = 0m;
this.SODETAIL.PRICE = this.READ_PRICE;
this.SODETAIL.DISC_PERCENT = 0m;
this.SODETAIL.COST = 0m;
}
}
else
{
// For customer-specific units, either the customer quantities are converted to base units or the
// base quantities to customer units, depending on bConvertCustQuantity, using dcCustVolume and the
// configured rounding.
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
if (this.bConvertCustQuantity)
{
this.READ_ORD_QTY = this.ConvtCustToBaseQty(this.READ_CUST_ORD_QTY, this.dcCustVolume, Convert.ToUInt16(this.SAMASTER.DECIMAL_PLACES), this.cToBaseQtyRnd);
this.READ_BO_QTY = this.ConvtCustToBaseQty(this.READ_CUST_BO_QTY, this.dcCustVolume, Convert.ToUInt16(this.SAMASTER.DECIMAL_PLACES), this.cToBaseQtyRnd);
}
else
{
this.READ_CUST_ORD_QTY = this.ConvtBaseToCustQty(this.READ_ORD_QTY, this.dcCustVolume, this.iCustDecPlaces, this.cFrBaseQtyRnd);
this.READ_CUST_BO_QTY = this.ConvtBaseToCustQty(this.READ_BO_QTY, this.dcCustVolume, this.iCustDecPlaces, this.cFrBaseQtyRnd);
}
}
else
{
// The unit starts as the item's default and becomes "B" or "A" when the imported sales unit
// matches UNITS or ALT_UNITS ignoring case. For example, "ctn" against ALT_UNITS "CTN" selects the
// alternate unit.
string sAppliedUnit = this.SAMASTER.DEFAULT_UNIT;
if (this.READ_SALES_UNIT.Trim().CompareTo("") != 0)
{
if (this.READ_SALES_UNIT.Trim().ToUpper().CompareTo(this.SAMASTER.UNITS.Trim().ToUpper()) == 0)
{
sAppliedUnit = "B";
}
else
{
if (this.READ_SALES_UNIT.Trim().ToUpper().CompareTo(this.SAMASTER.ALT_UNITS.Trim().ToUpper()) == 0)
{
sAppliedUnit = "A";
}
}
}
// Alternate-unit quantities are converted to base quantities before allocation; a supplied price
// is likewise turned into a base price and its customer price derived.
if (sAppliedUnit.CompareTo("A") == 0)
{
this.bAltUnit = true;
this.READ_ORD_QTY = this.getBaseQuantity(this.READ_ORD_QTY);
this.READ_BO_QTY = this.getBaseQuantity(this.READ_BO_QTY);
if (!this.SODETAIL.Ordinal("ALT_QTY_ENTERED").Equals(-1))
{
this.SODETAIL[this.SODETAIL.Ordinal("ALT_QTY_ENTERED")] = (this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY);
}
if (this.INC_PRICE)
{
this.READ_PRICE = this.getBasePrice(this.READ_PRICE);
this.SODETAIL.PRICE = this.READ_PRICE;
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
this.SODETAIL.CUST_PRICE = this.ConvtBaseToCustPrice(this.SODETAIL.PRICE, this.dcCustVolume, this.SAMASTER.PRICING_UNIT, 4, this.cFrBasePriRnd);
}
else
{
this.SODETAIL.CUST_PRICE = this.SODETAIL.PRICE / this.SODETAIL.PRICING_UNIT;
}
}
}
}
// A nonzero conversion factor records the alternate-unit equivalent of the shipping portion,
// ordered minus back-ordered.
if (this.SAMASTER.CONV_FACTOR != 0m)
{
this.SODETAIL.ALT_QTY = this.getAltQuantity(this.READ_ORD_QTY - this.READ_BO_QTY);
this.SODETAIL.CONV_FACTOR = this.SAMASTER.CONV_FACTOR;
}
// For stock items this branch does not set SHIP_QTY itself, so the split below uses whatever value
// SHIP_QTY holds once AllocateStockCL returns.
this.AllocateStockCL(dtErrors);
}
// Normal orders split into shipped and back-ordered parts: ordered 10 with SHIP_QTY 6 gives
// QUANTITY 6 and BO_QTY 4. Forward orders put the full ordered amount in QUANTITY. Accumulation
// adds to the existing figures instead of replacing them.
if (this.FORWARD_ORDER == false)
{
if (!this.ACCUMULATE_FIG)
{
this.SODETAIL.QUANTITY = this.SHIP_QTY;
this.SODETAIL.BO_QTY = this.READ_ORD_QTY - this.SHIP_QTY;
}
else
{
this.SODETAIL.QUANTITY = this.SODETAIL.QUANTITY + this.SHIP_QTY;
this.SODETAIL.BO_QTY = this.SODETAIL.BO_QTY + (this.READ_ORD_QTY - this.SHIP_QTY);
}
}
if (this.FORWARD_ORDER)
{
if (!this.ACCUMULATE_FIG)
{
this.SODETAIL.QUANTITY = this.READ_ORD_QTY;
}
if (this.ACCUMULATE_FIG)
{
this.SODETAIL.QUANTITY = this.SODETAIL.QUANTITY + this.READ_ORD_QTY;
}
}
// Weight and volume are per-unit values times the shipped quantity: 0.5 times 6 gives 3.
if (this.NOT_STOCK == false)
{
this.SODETAIL.WEIGHT = this.SAMASTER.WEIGHT * this.SODETAIL.QUANTITY;
this.SODETAIL.VOLUME = this.SAMASTER.VOLUME * this.SODETAIL.QUANTITY;
}
this.nLinePrice = this.SODETAIL.PRICE;
this.nLineDisc = this.SODETAIL.DISC_PERCENT;
this.USED_PRICE = string.Empty;
// Price lookup runs only when no price was supplied and the item is stocked. A contract rebate
// price wins outright, with no discount and USED_PRICE "C". Otherwise GetDiscount runs: methods
// "B" and "V" set bBulkDisc, an invalid non-bulk discount zeroes the line discount, and methods
// accepted by StringEx.In against "ADCMPQT" take the returned price and discount.
if (!this.INC_PRICE && !this.NOT_STOCK)
{
this.nDefaultPrice = this.SODETAIL.PRICE;
string sDiscMethod = "";
bool bValidDiscount = false;
decimal nDummyDiscMethod = 0m;
decimal nDummyLineDisc = 0m, nDummyValidFor = 0m;
decimal dummyPrice = 0m;
if (this.PriceDiscTaxAPI.ContractRebatePrice(this.ARMASTER.CODE, this.ARMASTER.CUST_CATEGORY, this.PriceDiscTaxAPI.armasterUserCategory, this.SAMASTER.CODE, DateTime.Now.Date, ref dummyPrice))
{
this.nLinePrice = dummyPrice;
this.nLineDisc = 0m;
this.nThisDiscount = 0m;
this.nUnitDiscount = 0m;
this.USED_PRICE = "C";
}
if (this.USED_PRICE.CompareTo("C") != 0)
{
this.PriceDiscTaxAPI.GetDiscount(this.ARMASTER.CODE, this.ARMASTER.CUST_CATEGORY, this.SOHEADER.DISC_PERCENT, this.SAMASTER.WAREHOUSE, this.SAMASTER.CODE, (this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY), DateTime.Now.Date, this.SODETAIL.PRICE, ref sDiscMethod, ref bValidDiscount, ref nDummyDiscMethod, ref nDummyLineDisc, ref dummyPrice, ref nDummyValidFor);
if (sDiscMethod == "B" || sDiscMethod == "V")
this.bBulkDisc = true;
if (!bValidDiscount && sDiscMethod != "B" && sDiscMethod != "V")
nLineDisc = 0m;
if (this.StringEx.In(sDiscMethod, 1, "ADCMPQT"))
{
this.nLinePrice = dummyPrice;
this.nLineDisc = nDummyLineDisc;
}
}
}
// A price that differs from the default is written back with PRICE_OVERRIDE "Y". Otherwise
// CUST_PRICE is only filled in when it is still zero and a price exists.
if (this.NOT_STOCK == false)
{
if (!this.INC_PRICE)
{
this.SODETAIL.DISC_PERCENT = this.nLineDisc;
if (this.nLinePrice != this.nDefaultPrice)
{
this.SODETAIL.PRICE = this.nLinePrice;
this.SODETAIL.PRICE_OVERRIDE = "Y";
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
this.SODETAIL.CUST_PRICE = this.ConvtBaseToCustPrice(this.SODETAIL.PRICE, this.dcCustVolume, this.SAMASTER.PRICING_UNIT, 4, this.cFrBasePriRnd);
}
else
{
this.SODETAIL.CUST_PRICE = this.SODETAIL.PRICE;
}
}
else
{
if (this.SODETAIL.PRICE != 0m && this.SODETAIL.CUST_PRICE == 0m)
{
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
this.SODETAIL.CUST_PRICE = this.ConvtBaseToCustPrice(this.SODETAIL.PRICE, this.dcCustVolume, this.SAMASTER.PRICING_UNIT, 4, this.cFrBasePriRnd);
}
else
{
this.SODETAIL.CUST_PRICE = this.SODETAIL.PRICE;
}
}
}
}
}
// Non-stock lines are taxed with pricing unit 1 and no item code.
if (this.NOT_STOCK)
{
this.PriceDiscTaxAPI.samasterPricingUnit = 1m;
this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", this.SHIP_QTY, this.nLinePrice, this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross);
}
else
{
this.PriceDiscTaxAPI.InitTaxDetailData("C", "S", this.READ_ITEM, this.SHIP_QTY, this.nLinePrice, this.nLineDisc, ref this.nThisNett, ref this.nThisTax, ref this.nThisDiscount, ref this.nThisGross);
}
// When tax is not calculated, the imported READ_TAX, rounded to 2 places, overrides the first tax
// entry only if something ships. Other entries with a TAXCODE other than -1 are forced to zero,
// and nett is rebuilt: gross 100, discount 10, tax 9 gives 99.
if (this.CalculateTax == false)
{
this.nThisTax = 0m;
for (int ctr = 0, loopTo = this.PriceDiscTaxAPI.taxTab.Count; ctr < loopTo; ctr++)
{
MireFen.IndividualTaxes tax = (MireFen.IndividualTaxes)this.PriceDiscTaxAPI.taxTab[ctr];
if (ctr == 0)
{
tax.AMOUNTOVERRIDE = "Y";
if (this.SHIP_QTY > 0m)
{
tax.TAXAMOUNT = Math.Round(this.READ_TAX, 2, MidpointRounding.AwayFromZero);
}
else
{
tax.TAXAMOUNT = 0.00m;
}
nThisTax += tax.TAXAMOUNT;
}
else
{
if ((Convert.ToInt32(tax.TAXCODE) != -1))
{
tax.AMOUNTOVERRIDE = "Y";
tax.TAXAMOUNT = 0.00m;
}
}
}
this.nThisNett = this.nThisGross - this.nThisDiscount + this.nThisTax;
}
this.SODETAIL.GROSS = this.nThisGross;
this.SODETAIL.DISCOUNT = this.nThisDiscount;
this.SODETAIL.EXTENSION = this.nThisNett;
// Freight and other lines cost their nett excluding tax.
if (this.NOT_STOCK)
{
if (this.IsFreight(this.READ_ITEM) || this.IsOther(this.READ_ITEM))
{
this.THIS_COST = this.nThisNett - this.nThisTax;
}
}
else
{
// Items with ALLOC_METHOD "P" cost nothing. Those matching the allocation condition take BL_COST,
// added to the existing cost when accumulating. The rest use standard or average cost per costing
// unit times SHIP_QTY. Build assemblies then override with dcAssemblyCost.
if (this.SAMASTER.ALLOC_METHOD == "P")
{
this.THIS_COST = 0m;
}
else
{
if (this.SAMASTER.TYPE != "N" && ((this.SAMASTER.ALLOC_METHOD != "A" || this.SAMASTER.TYPE == "U") || this.SYSCONT.SO_COST == "F"))
{
if (this.ACCUMULATE_FIG == false)
this.THIS_COST = this.BL_COST;
if (this.ACCUMULATE_FIG)
this.THIS_COST = this.SODETAIL.COST + this.BL_COST;
}
else
{
if (this.SYSCONT.SO_COST == "S")
{
this.THIS_COST = (this.SAMASTER.STANDARD_COST / this.SAMASTER.COSTING_UNIT) * this.SHIP_QTY;
}
else
{
this.THIS_COST = (this.SAMASTER.AVERAGE_COST / this.SAMASTER.COSTING_UNIT) * this.SHIP_QTY;
}
}
}
if (this.bAssembly && this.bBuild)
{
this.THIS_COST = this.dcAssemblyCost;
}
}
// Cost is rounded to 4 places, and ORIG_COST keeps the unrounded value only when rounding changed
// it: 1.23456 is stored as 1.2346 with ORIG_COST 1.23456, while an unchanged cost stores 0.
this.ORIG_COST = this.THIS_COST;
this.THIS_COST = Math.Round(this.THIS_COST, 4, MidpointRounding.AwayFromZero);
this.SODETAIL.COST = this.THIS_COST;
if (this.NOT_STOCK == false)
{
if (this.ORIG_COST != this.THIS_COST)
this.SODETAIL.ORIG_COST = this.ORIG_COST;
else
this.SODETAIL.ORIG_COST = 0;
}
// A back-order record is created for any positive BO_QTY except on freight and "/O" lines.
if (!this.IsFreight(this.READ_ITEM) && this.READ_ITEM.CompareTo("/O") != 0 && this.SODETAIL.BO_QTY > 0m)
{
this.CreateBoCL();
}
this.SODETAIL.ORD_QTY = this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY;
this.SODETAIL.ORIG_ORD_QTY = this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY;
// Non-stock lines mirror base quantities and price into the customer fields; only misc items get
// decimal places derived from the quantity, and the others use 0.
if (this.NOT_STOCK)
{
this.SODETAIL.CUST_VOLUME = 1m;
this.SODETAIL.CUST_ORD_QTY = this.SODETAIL.ORD_QTY;
this.SODETAIL.CUST_SHIP_QTY = this.SODETAIL.QUANTITY;
this.SODETAIL.CUST_PRICE = this.SODETAIL.PRICE;
if (this.IsMisc(this.READ_ITEM))
{
this.iCustDecPlaces = this.GetDecPlaces(this.SODETAIL.ORD_QTY);
this.SODETAIL.DECIMAL_PLACES = this.iCustDecPlaces;
this.SODETAIL.CUST_DEC_PLACES = this.iCustDecPlaces;
}
else
{
this.SODETAIL.DECIMAL_PLACES = 0;
this.SODETAIL.CUST_DEC_PLACES = 0;
}
this.SODETAIL.PRICING_UNIT = 1m;
}
else
{
if (this.SAMASTER.Found())
this.SODETAIL.PRICING_UNIT = this.SAMASTER.PRICING_UNIT;
else
this.SODETAIL.PRICING_UNIT = 1;
// Customer ship quantity starts as ordered minus back-ordered. On a partial shipment it is
// recomputed from the base quantity; if that call reports no override through bFGOverride, it is
// converted again at 4 places with rounding 'N' and CUST_DEC_PLACES becomes 4.
if (this.CUST_SPECIFIC && this.CUST_SC_EXISTS)
{
this.SODETAIL.CUST_ORD_QTY = this.READ_CUST_ORD_QTY;
this.SODETAIL.CUST_SHIP_QTY = this.READ_CUST_ORD_QTY - this.READ_CUST_BO_QTY;
if (this.SODETAIL.ORD_QTY != this.SODETAIL.QUANTITY)
{
bool bFGOverride = false;
this.SODETAIL.CUST_SHIP_QTY = this.ConvtBaseToCustQty(this.SODETAIL.QUANTITY, this.dcCustVolume, this.iCustDecPlaces, this.cFrBaseQtyRnd, ref bFGOverride);
if (!bFGOverride)
{
this.SODETAIL.CUST_SHIP_QTY = this.ConvtBaseToCustQty(this.SODETAIL.QUANTITY, this.dcCustVolume, 4, 'N');
this.SODETAIL.CUST_DEC_PLACES = 4;
}
}
}
else
{
// Without customer-specific ordering, an existing customer conversion still converts base
// quantities; otherwise the customer fields copy the base ones.
if (this.CUST_SC_EXISTS)
{
this.SODETAIL.CUST_ORD_QTY = this.ConvtBaseToCustQty(this.SODETAIL.ORD_QTY, this.dcCustVolume, this.iCustDecPlaces, this.cFrBaseQtyRnd);
this.SODETAIL.CUST_SHIP_QTY = this.ConvtBaseToCustQty(this.SODETAIL.QUANTITY, this.dcCustVolume, this.iCustDecPlaces, this.cFrBaseQtyRnd);
}
else
{
this.SODETAIL.CUST_ORD_QTY = this.SODETAIL.ORD_QTY;
this.SODETAIL.CUST_SHIP_QTY = this.SODETAIL.QUANTITY;
}
}
}
if (this.bAdjustDate)
{
this.SODETAIL.DELIVERY_DATE = this.dtTmeAdjustedDeliveryDate;
}
else
{
this.SODETAIL.DELIVERY_DATE = this.READ_DETAIL_DEL_DATE;
}
this.SODETAIL.STATUS = this.READ_DETAIL_STATUS;
this.SODETAIL.CREATE_OPERATOR = "WEBIMPORT";
createdtime = DateTime.Now;
this.SODETAIL.CREATE_DATE = createdtime.Date;
this.SODETAIL.CREATE_TIME = createdtime.Hour + ":" + createdtime.Minute + ":" + createdtime.Second;
// The sales unit is blank for codes starting with "/" and for "C" and "E" lines; otherwise the
// imported unit is cut to 5 characters, so "CARTON" is stored as "CARTO".
if (!(!this.SODETAIL.ITEM.Trim().StartsWith("/") && this.SODETAIL.L_TYPE.Trim().CompareTo("C") != 0) || this.SODETAIL.L_TYPE.Trim().CompareTo("E") == 0)
this.SODETAIL.SALES_UNIT = "";
else
this.SODETAIL.SALES_UNIT = this.READ_SALES_UNIT.Length > 5 ? this.READ_SALES_UNIT.Substring(0, 5) : this.READ_SALES_UNIT;
this.SODETAIL.EDIT_STATUS = 11.00m;
this.SODETAIL.SPARE_NUM_1 = this.READ_DETAIL_SPARE_NUM_1;
this.SODETAIL.SPARE_NUM_2 = this.READ_DETAIL_SPARE_NUM_2;
this.SODETAIL.SPARE_NUM_3 = this.READ_DETAIL_SPARE_NUM_3;
this.SODETAIL.SPARE_NUM_4 = this.READ_DETAIL_SPARE_NUM_4;
this.SODETAIL.SPARE_NUM_5 = this.READ_DETAIL_SPARE_NUM_5;
this.SODETAIL.SPARE_NUM_6 = this.READ_DETAIL_SPARE_NUM_6;
this.SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1;
// When READ_EDI_ORDER.Equals(99) holds and the trimmed spare string is under 21 characters, it is
// stored as EQUIPMENT_SERL instead of SPARE_STR.
if (this.READ_EDI_ORDER.Equals(99) && this.READ_DETAIL_SPARE_STR.TrimEnd().Length < 21)
this.SODETAIL.EQUIPMENT_SERL = this.READ_DETAIL_SPARE_STR.TrimEnd();
else
this.SODETAIL.SPARE_STR = this.READ_DETAIL_SPARE_STR.TrimEnd();
this.SODETAIL.USED_PRICE = this.USED_PRICE;
this.SODETAIL.EDIT_STATUS = 11.00m;
this.PriceDiscTaxAPI.WriteTaxDetailData_CL("SO", this.SODETAIL.ORDER_NO, this.SODETAIL.LINE_NO, this.SOHEADER.DATE_RAISED, (short)this.SOHEADER.PERIOD_RAISED, (short)this.SOHEADER.YEAR_RAISED, this.SOHEADER.DEBTOR, this.SOHEADER.EXCHANGE_CODE, this.SOHEADER.EXCHANGE_RATE, this.SODETAIL.BRANCH, "N", this.SOHEADER.EXPORT_DEBTOR, this.SODETAIL.DISSECTION, 0.00m, "", "", (this.nThisGross) - (this.nThisDiscount), this.SODETAIL, this.PriceDiscTaxAPI.SodetailTaxField(this.SODETAIL), this.SYSDTTAX, (this.SYSCONT.COUNTRY.CompareTo("AUS") == 0));
if (!this.SODETAIL.Ordinal("ORIGINAL_LINE").Equals(-1))
{
this.SODETAIL[this.SODETAIL.Ordinal("ORIGINAL_LINE")] = this.READ_ORIGINAL_LINE;
}
if (!this.SODETAIL.Ordinal("ORIGINAL_QTY").Equals(-1))
{
this.SODETAIL[this.SODETAIL.Ordinal("ORIGINAL_QTY")] = (this.SODETAIL.QUANTITY + this.SODETAIL.BO_QTY);
}
if (this.bAdjustDate)
{
this.SODETAIL.SPARE_DATE_1 = this.dtTmeAdjustedDeliveryDate;
}
else
{
this.SODETAIL.SPARE_DATE_1 = this.READ_DETAIL_DEL_DATE;
}
// Weight-sensitive items hold the line unreleased when confirmation is enabled.
if (this.SAMASTER.WGHT_SENSITIVE.CompareTo("Y") == 0 && this.bConfirmWeightSensitive)
this.SODETAIL.RELEASE = "N";
// For one company name, release is decided only here: "N" just for alternate-unit,
// weight-sensitive lines with confirmation enabled, otherwise "Y", replacing the value set above.
if (this.SYSCONT.COMPANY.Contains("BRIGHTFIELD GROCERS"))
{
if (this.bAltUnit && this.SAMASTER.WGHT_SENSITIVE.ToString().CompareTo("Y") == 0 && this.bConfirmWeightSensitive)
this.SODETAIL.RELEASE = "N";
else
this.SODETAIL.RELEASE = "Y";
}
this.SODETAIL.Save();
// Header totals move by the difference from the OLD_* figures, which are zero for a fresh line. An
// accumulated extension going from 50 to 80 adds 30.
this.SOHEADER.ORDER_VALUE = this.SOHEADER.ORDER_VALUE + this.SODETAIL.EXTENSION - this.OLD_EXTENSION;
this.SOHEADER.WEIGHT = this.SOHEADER.WEIGHT + this.SODETAIL.WEIGHT - this.OLD_WEIGHT;
this.SOHEADER.VOLUME = this.SOHEADER.VOLUME + this.SODETAIL.VOLUME - this.OLD_VOLUME;
if (!(this.SODETAIL.ITEM.CompareTo("/F") == 0) && !(this.SODETAIL.ITEM.CompareTo("/O") == 0))
{
this.SOHEADER.TOTL_CARTON_QTY += decimal.Truncate(this.SODETAIL.QUANTITY) - decimal.Truncate(this.OLD_QUANTITY);
}
if (this.SUPPLIED_LINE_NUMBERS)
{
this.SOHEADER.DETAIL_LINES = this.DETAIL_LINES;
}
else
{
this.SOHEADER.DETAIL_LINES = this.LINE_NO;
}
this.SOHEADER.OPERATOR = "WEBIMPORT";
this.SOHEADER.CREATED_BY = "WEBIMPORT";
// Header tax data is written before the header is saved and unlocked.
this.PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", this.SOHEADER, this.PriceDiscTaxAPI.SoheaderTaxFields(this.SOHEADER));
this.SOHEADER.Save();
this.SOHEADER.Unlock();
}
catch (System.Exception excep)
{
// The branch number in the message identifies which branch failed.
this.dataClass.logTrace.WriteException(excep);
TranUpdateException("ZALROTIX.CreateSoDetail4:Ex: " + excep.Message.ToString());
}
}
}
}
// Closing trace point, reached on every path except the early return for silent components.
this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoDetail - LogPoint: 59999");
}
}
}
