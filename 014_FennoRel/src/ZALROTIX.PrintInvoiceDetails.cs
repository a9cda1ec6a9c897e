/*
 * Builds one printable invoice detail row in the dataset's "SaInvDetails" table from the current
 * transaction line held in ARDETAIL, then appends it. Stock lines first load their item record
 * into SAMASTER through FindSamaster, and the row takes prices, tax and quantities from SAMASTER,
 * ARMASTER, ARTRANS and PriceDiscTaxAPI. SAMASTER is refreshed only for stock codes, so lines of
 * other kinds read whatever it last held. After the row is added, a comment line can get a parent
 * line number from the row before it. Stock lines then hand the dataset to the extra-description,
 * batch and back-order writers, and back-ordered lines also get a "SaInvBoStr" row.
 */
using System;
using Brarara;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using IxdaNia;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Reads the shared ARDETAIL line, so it must be loaded before the call. Each Convert call
        /// here throws on bad input and nothing catches it, so the only value it returns is "OK".
        /// </summary>
        private string updateTransactionDetails(DataSet dsStockInvoice)
        {
            // These are the out targets for all three getCombinedQty_R calls (ordered, shipped,
            // back-ordered). Each call overwrites them, so their values must be copied into the
            // row before the next call.
            Int32 nOrdAltQty = 0;
            Decimal nOrdBaseQty = Convert.ToDecimal("0.00");

            // The row stays detached while its columns are filled and joins the table only once it
            // is complete, so the table never holds a half-built row.
            DataRow rw = dsStockInvoice.Tables["SaInvDetails"].NewRow();

            rw["tran_no"] = ARDETAIL.TRAN_NO;
            rw["lineno"] = ARDETAIL.LINE_NO;
            rw["order_no"] = ARDETAIL.ORDER_NO;
            rw["description"] = ARDETAIL.DESCRIPTION;
            // Gives non-stock lines a value; the stock branch replaces it with the item's
            // alternate code.
            rw["altstkcode"] = string.Empty;

            // Loads SAMASTER for this warehouse and item with trailing spaces trimmed; every
            // SAMASTER read in this block depends on that load.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());

                rw["det_warehouse"] = ARDETAIL.WAREHOUSE;

                // The flag chooses between the price already stored on the line and a fresh lookup
                // through the debtor's price code in ARMASTER.
                if (bTransCustPrice)
                    rw["customer_price"] = ARDETAIL.CUST_PRICE;
                else
                    rw["customer_price"] = PriceDiscTaxAPI.PriceCodePrice(ARDETAIL.DEBTOR, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE);

                rw["alt_units"] = SAMASTER.ALT_UNITS;
                rw["prod_group"] = SAMASTER.PROD_GROUP;
                rw["prod_class"] = SAMASTER.PROD_CLASS;
                rw["brand"] = SAMASTER.BRAND;
                rw["units"] = SAMASTER.UNITS;
                rw["price1"] = SAMASTER.PRICE1;
                rw["price2"] = SAMASTER.PRICE2;
                rw["price3"] = SAMASTER.PRICE3;
                rw["price4"] = SAMASTER.PRICE4;
                rw["price5"] = SAMASTER.PRICE5;
                rw["price6"] = SAMASTER.PRICE6;
                rw["price7"] = SAMASTER.PRICE7;
                rw["price8"] = SAMASTER.PRICE8;
                rw["price9"] = SAMASTER.PRICE9;
                rw["price10"] = SAMASTER.PRICE10;
                rw["price11"] = SAMASTER.PRICE11;
                rw["price12"] = SAMASTER.PRICE12;
                rw["price13"] = SAMASTER.PRICE13;
                rw["price14"] = SAMASTER.PRICE14;
                rw["price15"] = SAMASTER.PRICE15;
                rw["brand_description"] = getBrandDesc();
                rw["altstkcode"] = SAMASTER.ALT_STOCK_CODE;

                // A line marked "*" is printed with the word PROMOTION; any other marker is copied
                // as it is.
                if (ARDETAIL.PROMO_PRICE.Equals("*"))
                    rw["promotional_flag"] = "PROMOTION";
                else
                    rw["promotional_flag"] = ARDETAIL.PROMO_PRICE;


                // SPARE_NUM_6 is converted to an integer key for the extended-detail lookup, and
                // the pick fields are read right after this call.
                getSaextdetRecord(Convert.ToInt32(ARDETAIL.SPARE_NUM_6));
                
                rw["pick_seq"] = sPickSeq;
                rw["pick_seq"] = sLocation;

                rw["weight"] = SAMASTER.WEIGHT;
                rw["volume"] = SAMASTER.VOLUME;
                rw["barcode"] = SAMASTER.BAR_CODE;                
            }

            // Pricing, tax, quantity and warranty columns are filled only for non-comment lines;
            // comment lines leave them unassigned.
            if (!IsComment(ARDETAIL.ITEM))
            {
                // special_price is set only for a positive quantity; zero and negative lines leave
                // it unassigned.
                if (ARDETAIL.QUANTITY > Convert.ToDecimal("0"))
                    rw["special_price"] = ARDETAIL.PRICE;

                rw["amount"] = ARDETAIL.EXTENSION;

                // Loads this line's stored tax detail into PriceDiscTaxAPI before the per-unit tax
                // figures are worked out below.
                PriceDiscTaxAPI.ReadTaxDetailData("C", ARTRANS.TYPE, ARDETAIL.TRAN_NO,
                    ARDETAIL.LINE_NO, "", ARDETAIL,
                    PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX);



                // Both branches work on a quantity of 1, so nThisNett, nThisTax, nThisDiscount and
                // nThisGross are per-unit figures. Non-stock lines clear the API's item fields and
                // set its pricing unit to 1 instead of looking up an item.
                if (IsStockCode(ARDETAIL.ITEM))
                {
                    string sSamasterWarehouse = ARDETAIL.WAREHOUSE;
                    PriceDiscTaxAPI.GetSamaster(ARDETAIL.ITEM, ref sSamasterWarehouse);
                    PriceDiscTaxAPI.EnterTaxDetailData("C", "S",
                            ARDETAIL.ITEM,
                            Convert.ToDecimal(1),
                            ARDETAIL.PRICE,
                            ARDETAIL.DISC_PERCENT,
                            ref nThisNett,
                            ref nThisTax,
                            ref nThisDiscount,
                            ref nThisGross);
                }
                else
                {
                    PriceDiscTaxAPI.ClearSamasterFieldsValue();
                    PriceDiscTaxAPI.samasterPricingUnit = Convert.ToDecimal(1);
                    PriceDiscTaxAPI.EnterTaxDetailData("C", "S",
                            string.Empty,
                            Convert.ToDecimal(1),
                            ARDETAIL.PRICE,
                            ARDETAIL.DISC_PERCENT,
                            ref nThisNett,
                            ref nThisTax,
                            ref nThisDiscount,
                            ref nThisGross);
                }

                // Uses the per-unit net figure from the call above, not the line's extension.
                rw["price_inc_tax"] = nThisNett;
                rw["price"] = ARDETAIL.PRICE;

                rw["tax_value"] = ARDETAIL.TAX;

                // Any non-zero tax prints "*"; zero tax prints a blank.
                if (ARDETAIL.TAX.Equals(0))
                    rw["tax_flag"] = "";
                else
                    rw["tax_flag"] = "*";

                rw["extension"] = ARDETAIL.EXTENSION;

                // Non-misc lines round every quantity to SAMASTER.DECIMAL_PLACES. Each _str column
                // holds that rounded value, trimmed and right-aligned in 20 characters; for
                // example 3.456 at two places becomes "3.46" with 16 leading spaces. The order
                // quantity is shipped plus back-ordered.
                if (!IsMisc(ARDETAIL.ITEM))
                {
                    rw["order_qty"] = DecimalEx.Round(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES));
                    rw["order_qty_str"] = DecimalEx.Round(Convert.ToDecimal(rw["order_qty"]), Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["order_qty_str"] = rw["order_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    // The alternate-unit columns come from splGetAltUnitQty on the same ordered,
                    // shipped and back-ordered amounts and are rounded the same way.
                    rw["order_qty1"] = splGetAltUnitQty(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY);
                    rw["order_qty1_str"] = DecimalEx.Round(Convert.ToDecimal(rw["order_qty1"]), Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["order_qty1_str"] = rw["order_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

                    rw["quantity1"] = splGetAltUnitQty(ARDETAIL.QUANTITY);
                    rw["quantity1_str"] = DecimalEx.Round(Convert.ToDecimal(rw["quantity1"]), Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["quantity1_str"] = rw["quantity1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    rw["bo_qty1"] = splGetAltUnitQty(ARDETAIL.BO_QTY);
                    rw["bo_qty1_str"] = DecimalEx.Round(Convert.ToDecimal(rw["bo_qty1"]), Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["bo_qty1_str"] = rw["bo_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

                    rw["item"] = ARDETAIL.ITEM;
                    rw["quantity"] = DecimalEx.Round(ARDETAIL.QUANTITY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES));
                    rw["quantity_str"] = DecimalEx.Round(ARDETAIL.QUANTITY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["quantity_str"] = rw["quantity_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

                    rw["bo_qty"] = DecimalEx.Round(ARDETAIL.BO_QTY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES));
                    rw["bo_qty_str"] = DecimalEx.Round(ARDETAIL.BO_QTY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES)).ToString();
                    rw["bo_qty_str"] = rw["bo_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                }
                else
                {
                    // Misc lines keep the raw quantities with default decimal formatting, still
                    // padded to 20 characters.
                    rw["order_qty"] = ARDETAIL.QUANTITY + ARDETAIL.BO_QTY;
                    rw["order_qty_str"] = rw["order_qty"].ToString();
                    rw["order_qty_str"] = rw["order_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    rw["order_qty1"] = splGetAltUnitQty(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY);
                    rw["order_qty1_str"] = rw["order_qty1"].ToString();
                    rw["order_qty1_str"] = rw["order_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    rw["quantity1"] = splGetAltUnitQty(ARDETAIL.QUANTITY);
                    rw["quantity1_str"] = rw["quantity1"].ToString();
                    rw["quantity1_str"] = rw["quantity1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    rw["bo_qty1"] = splGetAltUnitQty(ARDETAIL.BO_QTY);
                    rw["bo_qty1_str"] = rw["bo_qty1"].ToString();
                    rw["bo_qty1_str"] = rw["bo_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

                    rw["item"] = ARDETAIL.ITEM;
                    rw["quantity"] = ARDETAIL.QUANTITY;
                    rw["quantity_str"] = ARDETAIL.QUANTITY.ToString();
                    rw["quantity_str"] = rw["quantity_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                    rw["bo_qty"] = ARDETAIL.BO_QTY;
                    rw["bo_qty_str"] = ARDETAIL.BO_QTY.ToString();
                    rw["bo_qty_str"] = rw["bo_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                }

                rw["disc_percent"] = ARDETAIL.DISC_PERCENT;
                rw["discount"] = ARDETAIL.DISCOUNT;

                rw["special_price_flag"] = splGetSpecialPriceFlag();
                // Price less its discount percent, rounded to the system price rounding; for
                // example 20.00 at 15% gives 20 - 3 = 17.00.
                rw["price_inc_discount"] = DecimalEx.Round(ARDETAIL.PRICE - ((ARDETAIL.DISC_PERCENT / 100) * ARDETAIL.PRICE), SYSCONT_SA_PRICE_ROUND);
                // Extension with the line tax taken out; an extension of 110 with tax 10 gives
                // 100.
                rw["extextax"] = ARDETAIL.EXTENSION - ARDETAIL.TAX;
                // Fetches six per-line tax detail amounts, slots 1 to 6, all under type "DI" for
                // this transaction and line.
                rw["taxdetamount1"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 1);
                rw["taxdetamount2"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 2);
                rw["taxdetamount3"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 3);
                rw["taxdetamount4"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 4);
                rw["taxdetamount5"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 5);
                rw["taxdetamount6"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO,
                            ARDETAIL.LINE_NO, 6);
                // Adds one tenth of the price to itself, so 50 gives 55, whatever the tax detail
                // above holds.
                rw["price_inc_tax1"] = ARDETAIL.PRICE + (ARDETAIL.PRICE / 10);
                rw["warranty_link"] = ARDETAIL.WARRANTY_LINK;
                rw["warranty_serial"] = ARDETAIL.WARRANTY_SERIAL;
                rw["warranty_start"] = ARDETAIL.WARRANTY_START;
                rw["warranty_end"] = ARDETAIL.WARRANTY_END;
                rw["failure_date"] = ARDETAIL.FAILURE_DATE;
                rw["repair_date"] = ARDETAIL.REPAIR_DATE;
                rw["claim_amount"] = ARDETAIL.CLAIM_AMOUNT;
                rw["equipment_code"] = ARDETAIL.EQUIPMENT_CODE;
                rw["equipment_serial"] = ARDETAIL.EQUIPMENT_SERL;
                rw["gross"] = ARDETAIL.GROSS;
            }
            // Splits quantities three ways. Comment lines get zeros and empty strings, stock lines
            // get alternate and base parts from the item's conversion factor, and all other lines
            // get an alternate part of zero and a base part equal to the raw quantities.
            if (IsComment(ARDETAIL.ITEM))
            {
                rw["ord_alt_qty"] = Convert.ToDecimal("0.00");
                rw["shp_alt_qty"] = Convert.ToDecimal("0.00");
                rw["bo_alt_qty"] = Convert.ToDecimal("0.00");
                rw["ord_base_qty"] = Convert.ToDecimal("0.00");
                rw["shp_base_qty"] = Convert.ToDecimal("0.00");
                rw["bo_base_qty"] = Convert.ToDecimal("0.00");
                rw["ord_qty_comb"] = string.Empty;
                rw["shp_qty_comb"] = string.Empty;
                rw["bo_qty_comb"] = string.Empty;
                rw["ord_qty_extn"] = string.Empty;
                rw["shp_qty_extn"] = string.Empty;
                rw["bo_qty_extn"] = string.Empty;
            }
            else if (IsStockCode(ARDETAIL.ITEM))
            {
                // getCombinedQty_R returns the display string and puts the alternate and base
                // parts in the out variables. Those parts are stored at once because the shipped
                // and back-order calls reuse the same variables.
                rw["ord_qty_comb"] =
                    getCombinedQty_R(ARDETAIL.QUANTITY +
                        ARDETAIL.BO_QTY,
                        Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                        ARDETAIL.CONV_FACTOR, out nOrdAltQty,
                        out nOrdBaseQty);

                rw["ord_alt_qty"] = nOrdAltQty;
                rw["ord_base_qty"] = nOrdBaseQty;
                rw["shp_qty_comb"] = getCombinedQty_R(ARDETAIL.QUANTITY,
                        Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                        ARDETAIL.CONV_FACTOR, out nOrdAltQty,
                        out nOrdBaseQty);
                rw["shp_alt_qty"] = nOrdAltQty;
                rw["shp_base_qty"] = nOrdBaseQty;
                rw["bo_qty_comb"] = getCombinedQty_R(ARDETAIL.BO_QTY,
                        Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                        ARDETAIL.CONV_FACTOR, out nOrdAltQty,
                        out nOrdBaseQty);
                rw["bo_alt_qty"] = nOrdAltQty;
                rw["bo_base_qty"] = nOrdBaseQty;

                // The alternate and base parts are read back from the row, so each extended
                // quantity matches the parts of its combined string.
                rw["ord_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY +
                                    ARDETAIL.BO_QTY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                                    ARDETAIL.CONV_FACTOR, Convert.ToInt32(rw["ord_alt_qty"].ToString()),
                                    Convert.ToDecimal(rw["ord_base_qty"].ToString()));
                rw["shp_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY,
                                    Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                                    ARDETAIL.CONV_FACTOR, Convert.ToInt32(rw["shp_alt_qty"].ToString()), Convert.ToDecimal(rw["shp_base_qty"].ToString()));
                rw["bo_qty_extn"] = getExtendedQty_E(ARDETAIL.BO_QTY,
                                    Convert.ToInt32(SAMASTER.DECIMAL_PLACES),
                                    ARDETAIL.CONV_FACTOR, Convert.ToInt32(rw["bo_alt_qty"].ToString()), Convert.ToDecimal(rw["bo_base_qty"].ToString()));
            }
            else
            {
                rw["ord_alt_qty"] = Convert.ToDecimal("0.00");
                rw["shp_alt_qty"] = Convert.ToDecimal("0.00");
                rw["bo_alt_qty"] = Convert.ToDecimal("0.00");

                rw["ord_base_qty"] = ARDETAIL.QUANTITY + ARDETAIL.BO_QTY;
                rw["shp_base_qty"] = ARDETAIL.QUANTITY;
                rw["bo_base_qty"] = ARDETAIL.BO_QTY;

                // Misc lines are formatted to the line's own decimal places and other non-stock
                // lines to 0, then padded to 20 characters. The extension columns copy these
                // combined strings.
                rw["ord_qty_comb"] = FormatDecimalPlaces((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY).ToString(), IsMisc(ARDETAIL.ITEM) ? Convert.ToInt32(ARDETAIL.DECIMAL_PLACES) : 0);
                rw["ord_qty_comb"] = rw["ord_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                rw["shp_qty_comb"] = FormatDecimalPlaces(ARDETAIL.QUANTITY.ToString(), IsMisc(ARDETAIL.ITEM) ? Convert.ToInt32(ARDETAIL.DECIMAL_PLACES) : 0);
                rw["shp_qty_comb"] = rw["shp_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));
                rw["bo_qty_comb"] = FormatDecimalPlaces(ARDETAIL.BO_QTY.ToString(), IsMisc(ARDETAIL.ITEM) ? Convert.ToInt32(ARDETAIL.DECIMAL_PLACES) : 0);
                rw["bo_qty_comb"] = rw["bo_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

                rw["ord_qty_extn"] = rw["ord_qty_comb"].ToString();
                rw["shp_qty_extn"] = rw["shp_qty_comb"].ToString();
                rw["bo_qty_extn"] = rw["bo_qty_comb"].ToString();
            }

            if (IsStockCode(ARDETAIL.ITEM))
            {
                // Stock lines look up the debtor's own code, description and unit for the item,
                // with the central debtor also passed for the code. Non-stock lines use their own
                // item and description and an empty unit.
                rw["custspecitem"] = Get_Cust_Stock_Code(ARDETAIL.DEBTOR,
                        ARMASTER.CENTRAL_DEBTOR,
                        ARDETAIL.ITEM);

                rw["custspecitemdesc"] = Get_Cust_Stock_Desc(ARDETAIL.DEBTOR,
                        ARDETAIL.ITEM,
                        ARDETAIL.DESCRIPTION);

                rw["cust_units"] = Get_Cust_Unit(ARDETAIL.DEBTOR,
                        ARDETAIL.ITEM,
                        rw["units"].ToString());
            }
            else
            {
                rw["custspecitem"] = ARDETAIL.ITEM;
                rw["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
                rw["cust_units"] = string.Empty;
            }

            // A blank customer code, description or unit falls back to the line's item, its
            // description and the row's units column.
            if (rw["custspecitem"].ToString().TrimEnd().Equals(string.Empty))
                rw["custspecitem"] = ARDETAIL.ITEM;

            if (rw["custspecitemdesc"].ToString().TrimEnd().Equals(string.Empty))
                rw["custspecitemdesc"] = ARDETAIL.DESCRIPTION;

            if (rw["cust_units"].ToString().TrimEnd().Equals(string.Empty))
                rw["cust_units"] = rw["units"].ToString();

            rw["cust_price"] = ARDETAIL.CUST_PRICE;
            // Customer quantities are rounded to the line's decimal places. The back-order is
            // ordered minus shipped, so 10 ordered and 7 shipped gives 3.
            rw["cust_ord_qty"] = DecimalEx.Round(ARDETAIL.CUST_ORD_QTY,
                    Convert.ToInt32(ARDETAIL.DECIMAL_PLACES));
            rw["cust_ord_qty_str"] = rw["cust_ord_qty"].ToString().Trim().PadLeft(20,
                    Convert.ToChar(" "));
            rw["cust_ship_qty"] = DecimalEx.Round(ARDETAIL.CUST_SHIP_QTY,
                    Convert.ToInt32(ARDETAIL.DECIMAL_PLACES));
            rw["cust_ship_qty_str"] = rw["cust_ship_qty"].ToString().Trim().PadLeft(20,
                    Convert.ToChar(" "));
            rw["cust_bo_qty"] = DecimalEx.Round(ARDETAIL.CUST_ORD_QTY -
                    ARDETAIL.CUST_SHIP_QTY,
                    Convert.ToInt32(ARDETAIL.DECIMAL_PLACES));
            rw["cust_bo_qty_str"] = rw["cust_bo_qty"].ToString().Trim().PadLeft(20,
                    Convert.ToChar(" "));
            rw["dissection"] = ARDETAIL.DISSECTION;
            // Defaults to 0; only a comment line that follows a row of the same order gets a
            // different value below.
            rw["parentline"] = 0;

            // Once added, this row is the table's last row, and the parent lookup below relies on
            // its position. AcceptChanges marks every row as unchanged.
            dsStockInvoice.Tables["SaInvDetails"].Rows.Add(rw);
            dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();

            Decimal nParentLine;

            // A comment line placed right after a row of the same order inherits a parent. If that
            // row is itself a comment, judged by its dissection column, its parent is copied;
            // otherwise its line number is truncated. For example, a row with lineno 4.5 makes the
            // comment's parent 4, and a run of comments that follow all get 4.
            if (IsComment(ARDETAIL.ITEM) && dsStockInvoice.Tables["SaInvDetails"].Rows.Count > 1)
            {
                if (dsStockInvoice.Tables["SaInvDetails"].Rows[dsStockInvoice.Tables["SaInvDetails"].Rows.Count - 2]["order_no"].ToString().TrimEnd().Equals(ARDETAIL.ORDER_NO.TrimEnd()))
                {
                    if (IsComment(dsStockInvoice.Tables["SaInvDetails"].Rows[dsStockInvoice.Tables["SaInvDetails"].Rows.Count - 2]["dissection"].ToString()))
                    {
                        nParentLine = Convert.ToInt32(dsStockInvoice.Tables["SaInvDetails"].Rows[dsStockInvoice.Tables["SaInvDetails"].Rows.Count - 2]["parentline"].ToString());
                    }
                    else
                    {
                        var v = Convert.ToDecimal(dsStockInvoice.Tables["SaInvDetails"].Rows[dsStockInvoice.Tables["SaInvDetails"].Rows.Count - 2]["lineno"].ToString());
                        nParentLine = Math.Truncate(v);
                    }

                    dsStockInvoice.Tables["SaInvDetails"].Rows[dsStockInvoice.Tables["SaInvDetails"].Rows.Count - 1]["parentline"] = nParentLine;
                    dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();
                }
            }

            // These helpers get the whole dataset and run only after this stock row has been added
            // to the table.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                if (tblCheckForExtraDesc(dsStockInvoice))
                    writeExtraDescriptions(dsStockInvoice);

                if (tblCheckForBatches(dsStockInvoice))
                    writeBatches(dsStockInvoice);

                tblAddBoQty(dsStockInvoice);

            }

            // Each back-ordered line that is not a comment, freight or other item adds an "On Back
            // Order" row with the same transaction and line numbers.
            if (!IsComment(ARDETAIL.ITEM) && !IsFreight(ARDETAIL.ITEM)
                && !IsOther(ARDETAIL.ITEM) && ARDETAIL.BO_QTY > 0)
            {
                DataRow row = dsStockInvoice.Tables["SaInvBoStr"].NewRow();

                row["tran_no"] = ARDETAIL.TRAN_NO;
                row["lineno"] = ARDETAIL.LINE_NO;
                row["bo_str"] = "On Back Order";

                dsStockInvoice.Tables["SaInvBoStr"].Rows.Add(row);
                dsStockInvoice.Tables["SaInvBoStr"].AcceptChanges();
            }

            return "OK";
        }

    }
}
