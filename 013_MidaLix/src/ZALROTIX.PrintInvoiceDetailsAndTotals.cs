/*
 * Builds the printable data for a stock invoice by filling rows in a DataSet:
 * updateTransactionDetails adds an SaInvDetails row for the current line and
 * updateTransactionTotals adds one SaInvTotals row for the transaction. Neither method takes line
 * or header data as arguments. Both read shared instance state (the line in ARDETAIL, the
 * transaction in ARTRANS, the customer in ARMASTER and item data in SAMASTER), so the caller has
 * to load that state before each call. The detail method picks a path by line kind (comment,
 * stock, miscellaneous or other), fills pricing, tax and quantity fields, links comment lines to
 * the line above, and may add a back-order note. The totals method fills six tax column groups,
 * transaction totals and ageing buckets, then calls tblCheckFreight.
 */
using System;
using System.Data;

using Brarara;
using ET = BridaRex;
using System.Data.SqlClient;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		#region updateTransactionDetails

		/// <summary>
		/// Expects the table "SaInvDetails" and, for back-ordered lines, "SaInvBoStr" in the
		/// DataSet; a missing table or column throws.
		/// </summary>
		string updateTransactionDetails(System.Data.DataSet dsStockInvoice)
		{
			// Out targets for getCombinedQty_R, reused in turn for the ordered, shipped and
			// back-ordered quantities.
			decimal dBaseconvqty = 0.00m;
			int iAltconvqty = 0;
			
			// The row stays detached until it is added near the end, so every column can be set
			// without events firing on a live table row.
			DataRow drwResult = dsStockInvoice.Tables["SaInvDetails"].NewRow();

			//retrieve the warehouse to view the item information.

			drwResult["tran_no"] = ARDETAIL.TRAN_NO;
			drwResult["lineno"] = ARDETAIL.LINE_NO;
			drwResult["order_no"] = ARDETAIL.ORDER_NO;
			drwResult["description"] = ARDETAIL.DESCRIPTION;
			drwResult["altstkcode"] = string.Empty;

			//know if the item is stock type.

			if (IsStockCode(ARDETAIL.ITEM))
			{
				// Runs with trimmed warehouse and item codes ahead of every SAMASTER read in this
				// block.
				FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
				drwResult["det_warehouse"] = ARDETAIL.WAREHOUSE;
				// When bTransCustPrice is set, the price stored on the line is used; otherwise the
				// price is looked up from the customer's price code for this debtor, warehouse and
				// item.
				if (bTransCustPrice)
					drwResult["customer_price"] = ARDETAIL.CUST_PRICE;
				else drwResult["customer_price"] = PriceDiscTaxAPI.PriceCodePrice(ARDETAIL.DEBTOR, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE);

				drwResult["alt_units"] = SAMASTER.ALT_UNITS;
				drwResult["prod_group"] = SAMASTER.PROD_GROUP;
				drwResult["prod_class"] = SAMASTER.PROD_CLASS;

				drwResult["brand"] = SAMASTER.BRAND;

				drwResult["units"] = SAMASTER.UNITS;



				drwResult["price1"] = SAMASTER.PRICE1;
				drwResult["price2"] = SAMASTER.PRICE2;
				drwResult["price3"] = SAMASTER.PRICE3;
				drwResult["price4"] = SAMASTER.PRICE4;
				drwResult["price5"] = SAMASTER.PRICE5;
				drwResult["price6"] = SAMASTER.PRICE6;
				drwResult["price7"] = SAMASTER.PRICE7;
				drwResult["price8"] = SAMASTER.PRICE8;
				drwResult["price9"] = SAMASTER.PRICE9;
				drwResult["price10"] = SAMASTER.PRICE10;
				drwResult["price11"] = SAMASTER.PRICE11;
				drwResult["price12"] = SAMASTER.PRICE12;
				drwResult["price13"] = SAMASTER.PRICE13;
				drwResult["price14"] = SAMASTER.PRICE14;
				drwResult["price15"] = SAMASTER.PRICE15;

				drwResult["brand_description"] = getBrandDesc();
				drwResult["altstkcode"] = SAMASTER.ALT_STOCK_CODE;

				// A "*" marker is widened to the word PROMOTION; any other value is copied
				// unchanged.
				if (ARDETAIL.PROMO_PRICE.Equals("*"))
					drwResult["promotional_flag"] = "PROMOTION";
				else
					drwResult["promotional_flag"] = ARDETAIL.PROMO_PRICE;

				// SPARE_NUM_6 goes through Convert.ToInt32, which rounds a fraction to the nearest
				// even integer and throws if the value is out of int range; it runs before
				// sPickSeq and sLocation are read below.
				this.getSaextdetRecord(Convert.ToInt32(ARDETAIL.SPARE_NUM_6));

				//28/10/05 needed for Compatibility withe existing Reports
				//but the frx still uses a mapping to saextdet fields
				drwResult["pick_seq"] = this.sPickSeq;

				drwResult["pick_seq"] = this.sLocation;

				drwResult["weight"] = SAMASTER.WEIGHT;
				drwResult["volume"] = SAMASTER.VOLUME;
				drwResult["barcode"] = SAMASTER.BAR_CODE;

			}

			// Everything in this block applies to every line except comments, so pricing, tax and
			// quantity columns stay unset on comment rows.
			if (!IsComment(ARDETAIL.ITEM))
			{
				// special_price is only written for a positive quantity, so zero or negative
				// quantities leave the column at its default.
				if (ARDETAIL.QUANTITY > 0)
					drwResult["special_price"] = ARDETAIL.PRICE;

				drwResult["amount"] = ARDETAIL.EXTENSION;

				// Reads this line's tax detail before EnterTaxDetailData runs, and that call fills
				// nThisNett, nThisTax, nThisDiscount and nThisGross through ref parameters.
				PriceDiscTaxAPI.ReadTaxDetailData("C", ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "", ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), this.SYSDTTAX);

				if (IsStockCode(ARDETAIL.ITEM))
				{
					string warehouse = ARDETAIL.WAREHOUSE;
					PriceDiscTaxAPI.GetSamaster(ARDETAIL.ITEM, ref warehouse);
					// The quantity passed is 1, so the values returned are per unit; nThisNett
					// becomes price_inc_tax below.
					PriceDiscTaxAPI.EnterTaxDetailData("C", "S", ARDETAIL.ITEM, 1, ARDETAIL.PRICE,
												ARDETAIL.DISC_PERCENT, ref nThisNett,
												ref nThisTax, ref nThisDiscount, ref nThisGross);
				}
				else
				{
					// Non-stock lines have no item master, so the item fields are cleared and the
					// pricing unit is set to 1 before the same per-unit calculation with an empty
					// item code.
					PriceDiscTaxAPI.ClearSamasterFieldsValue();
					PriceDiscTaxAPI.samasterPricingUnit = 1;
					PriceDiscTaxAPI.EnterTaxDetailData("C", "S", "", 1, ARDETAIL.PRICE,
													ARDETAIL.DISC_PERCENT, ref nThisNett,
													ref nThisTax, ref nThisDiscount, ref nThisGross);
				}

				// New Fields to handle Price inc Tax & Total Price inc Tax
				drwResult["price_inc_tax"] = nThisNett;

				drwResult["price"] = ARDETAIL.PRICE;
				drwResult["tax_value"] = ARDETAIL.TAX;
				drwResult["tax_flag"] = (ARDETAIL.TAX.Equals(0) ? string.Empty : "*");
				drwResult["extension"] = ARDETAIL.EXTENSION;

				// Miscellaneous items keep their raw quantities; all other lines round to the
				// item's decimal places.
				if (!IsMisc(ARDETAIL.ITEM))
				{
					//30/08/05 every new field that displayes a Qty has to have a new
					//string field added as Sage can't cope with textboxes.

					drwResult["order_qty"] = this.DecimalEx.Round((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY), (int)(SAMASTER.DECIMAL_PLACES));
					// Each quantity also gets a text twin, trimmed and left-padded to 20
					// characters so it prints right-aligned; e.g. a shipped quantity of 3 with 2
					// back-ordered and 0 decimal places gives "5" padded to width 20.
					drwResult["order_qty_str"] = this.DecimalEx.Round(Convert.ToDecimal(drwResult["order_qty"]), (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["order_qty_str"] = drwResult["order_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					// Alternate-unit figures come from splGetAltUnitQty for the ordered total
					// (shipped plus back-ordered), the shipped quantity and the back-ordered
					// quantity.
					drwResult["order_qty1"] = splGetAltUnitQty((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY));
					drwResult["order_qty1_str"] = this.DecimalEx.Round(Convert.ToDecimal(drwResult["order_qty1"]), (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["order_qty1_str"] = drwResult["order_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["quantity1"] = splGetAltUnitQty(ARDETAIL.QUANTITY);
					drwResult["quantity1_str"] = this.DecimalEx.Round(Convert.ToDecimal(drwResult["quantity1"]), (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["quantity1_str"] = drwResult["quantity1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["bo_qty1"] = splGetAltUnitQty(ARDETAIL.BO_QTY);
					drwResult["bo_qty1_str"] = this.DecimalEx.Round(Convert.ToDecimal(drwResult["bo_qty1"]), (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["bo_qty1_str"] = drwResult["bo_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["item"] = ARDETAIL.ITEM;
					drwResult["quantity"] = this.DecimalEx.Round(ARDETAIL.QUANTITY, (int)(SAMASTER.DECIMAL_PLACES));
					drwResult["quantity_str"] = this.DecimalEx.Round(ARDETAIL.QUANTITY, (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["quantity_str"] = drwResult["quantity_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["bo_qty"] = this.DecimalEx.Round(ARDETAIL.BO_QTY, (int)(SAMASTER.DECIMAL_PLACES));
					drwResult["bo_qty_str"] = this.DecimalEx.Round(ARDETAIL.BO_QTY, (int)(SAMASTER.DECIMAL_PLACES)).ToString();
					drwResult["bo_qty_str"] = drwResult["bo_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));


				}
				else
				{
					// Unrounded values are written here, so the text form shows however many
					// decimals the stored values carry.
					drwResult["order_qty"] = ARDETAIL.QUANTITY + ARDETAIL.BO_QTY;
					drwResult["order_qty_str"] = drwResult["order_qty"].ToString();
					drwResult["order_qty_str"] = drwResult["order_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["order_qty1"] = this.splGetAltUnitQty((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY));
					drwResult["order_qty1_str"] = drwResult["order_qty1"].ToString();
					drwResult["order_qty1_str"] = drwResult["order_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["quantity1"] = this.splGetAltUnitQty(ARDETAIL.QUANTITY);
					drwResult["quantity1_str"] = drwResult["quantity1"].ToString();
					drwResult["quantity1_str"] = drwResult["quantity1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["bo_qty1"] = this.splGetAltUnitQty(ARDETAIL.BO_QTY);
					drwResult["bo_qty1_str"] = drwResult["bo_qty1"].ToString();
					drwResult["bo_qty1_str"] = drwResult["bo_qty1_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["item"] = ARDETAIL.ITEM;
					drwResult["quantity"] = ARDETAIL.QUANTITY;
					drwResult["quantity_str"] = ARDETAIL.QUANTITY.ToString();
					drwResult["quantity_str"] = drwResult["quantity_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

					drwResult["bo_qty"] = ARDETAIL.BO_QTY;
					drwResult["bo_qty_str"] = ARDETAIL.BO_QTY.ToString();
					drwResult["bo_qty_str"] = drwResult["bo_qty_str"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

				}

				drwResult["disc_percent"] = ARDETAIL.DISC_PERCENT;
				drwResult["discount"] = ARDETAIL.DISCOUNT;
				drwResult["special_price_flag"] = splGetSpecialPriceFlag();

				// Unit price less the discount percentage; e.g. price 20.00 with 10 percent gives
				// 20 - 0.10 * 20 = 18.00, then rounded to SYSCONT_SA_PRICE_ROUND places.
				decimal tmp = ARDETAIL.PRICE - (ARDETAIL.DISC_PERCENT / 100) * (ARDETAIL.PRICE);

				drwResult["price_inc_discount"] = this.DecimalEx.Round(tmp, SYSCONT_SA_PRICE_ROUND);
				// Extension excluding tax, e.g. 110.00 extension with 10.00 tax gives 100.00.
				drwResult["extextax"] = ARDETAIL.EXTENSION - ARDETAIL.TAX;


				// One tax amount per tax slot 1 to 6 for this transaction line, each fetched
				// separately.
				drwResult["taxdetamount1"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 1);
				drwResult["taxdetamount2"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 2);
				drwResult["taxdetamount3"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 3);
				drwResult["taxdetamount4"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 4);
				drwResult["taxdetamount5"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 5);
				drwResult["taxdetamount6"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 6);

				// Adds a tenth of the unit price, e.g. 50.00 becomes 55.00, independent of the tax
				// detail figures computed above.
				drwResult["price_inc_tax1"] = ARDETAIL.PRICE + (ARDETAIL.PRICE / 10);

				//warranty and repair fields. These are carried on to the dataset, and can be added
				//to the html stock invoice using DMN field commands

				drwResult["warranty_link"] = ARDETAIL.WARRANTY_LINK;
				drwResult["warranty_serial"] = ARDETAIL.WARRANTY_SERIAL;
				drwResult["warranty_start"] = ARDETAIL.WARRANTY_START;
				drwResult["warranty_end"] = ARDETAIL.WARRANTY_END;
				drwResult["failure_date"] = ARDETAIL.FAILURE_DATE;
				drwResult["repair_date"] = ARDETAIL.REPAIR_DATE;
				drwResult["claim_amount"] = ARDETAIL.CLAIM_AMOUNT;
				drwResult["equipment_code"] = ARDETAIL.EQUIPMENT_CODE;
				drwResult["equipment_serial"] = ARDETAIL.EQUIPMENT_SERL;
				drwResult["gross"] = ARDETAIL.GROSS;

			}

			// Comment lines carry no quantities, so the numeric fields are zeroed and the text
			// fields blanked.
			if (IsComment(ARDETAIL.ITEM))
			{
				drwResult["ord_alt_qty"] = 0.00m;
				drwResult["shp_alt_qty"] = 0.00m;
				drwResult["bo_alt_qty"] = 0.00m;
				drwResult["ord_base_qty"] = 0.00m;
				drwResult["shp_base_qty"] = 0.00m;
				drwResult["bo_base_qty"] = 0.00m;
				drwResult["ord_qty_comb"] = string.Empty;
				drwResult["shp_qty_comb"] = string.Empty;
				drwResult["bo_qty_comb"] = string.Empty;
				drwResult["ord_qty_extn"] = string.Empty;
				drwResult["shp_qty_extn"] = string.Empty;
				drwResult["bo_qty_extn"] = string.Empty;
			}

			else if (IsStockCode(ARDETAIL.ITEM))
			{
				// Each getCombinedQty_R call overwrites both out values, so they are stored in the
				// row right after each call and before the next one.
				drwResult["ord_qty_comb"] = getCombinedQty_R((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY), (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out iAltconvqty, out dBaseconvqty);
				drwResult["ord_alt_qty"] = iAltconvqty;
				drwResult["ord_base_qty"] = dBaseconvqty;
				drwResult["shp_qty_comb"] = getCombinedQty_R((ARDETAIL.QUANTITY), (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out iAltconvqty, out dBaseconvqty);
				drwResult["shp_alt_qty"] = iAltconvqty;
				drwResult["shp_base_qty"] = dBaseconvqty;
				drwResult["bo_qty_comb"] = getCombinedQty_R(ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out iAltconvqty, out dBaseconvqty);
				drwResult["bo_alt_qty"] = iAltconvqty;
				drwResult["bo_base_qty"] = dBaseconvqty;
				
				// The extended text reuses the alternate and base splits stored just above, read
				// back from the row through string conversion.
				drwResult["ord_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, Convert.ToInt32(drwResult["ord_alt_qty"].ToString()), Convert.ToDecimal(drwResult["ord_base_qty"].ToString()));
				drwResult["shp_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, Convert.ToInt32(drwResult["shp_alt_qty"].ToString()), Convert.ToDecimal(drwResult["shp_base_qty"].ToString()));
				drwResult["bo_qty_extn"] = getExtendedQty_E(ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, Convert.ToInt32(drwResult["bo_alt_qty"].ToString()), Convert.ToDecimal(drwResult["bo_base_qty"].ToString()));
			}
			else
			{
				// Lines that are neither comments nor stock have no alternate unit: the whole
				// quantity counts as base quantity.
				drwResult["ord_alt_qty"] = 0.00m;
				drwResult["shp_alt_qty"] = 0.00m;
				drwResult["bo_alt_qty"] = 0.00m;
				drwResult["ord_base_qty"] = (ARDETAIL.QUANTITY + ARDETAIL.BO_QTY);
				drwResult["shp_base_qty"] = ARDETAIL.QUANTITY;
				drwResult["bo_base_qty"] = ARDETAIL.BO_QTY;
				// Miscellaneous lines are formatted to the line's own decimal places and all other
				// non-stock lines to zero places, then padded to 20 characters.
				drwResult["ord_qty_comb"] = FormatDecimalPlaces(((ARDETAIL.QUANTITY + ARDETAIL.BO_QTY).ToString()), (IsMisc(ARDETAIL.ITEM) ? (int)ARDETAIL.DECIMAL_PLACES : 0));
				drwResult["ord_qty_comb"] = drwResult["ord_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

				drwResult["shp_qty_comb"] = FormatDecimalPlaces((ARDETAIL.QUANTITY.ToString()), (IsMisc(ARDETAIL.ITEM) ? (int)ARDETAIL.DECIMAL_PLACES : 0));
				drwResult["shp_qty_comb"] = drwResult["shp_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

				drwResult["bo_qty_comb"] = FormatDecimalPlaces((ARDETAIL.BO_QTY.ToString()), (IsMisc(ARDETAIL.ITEM) ? (int)ARDETAIL.DECIMAL_PLACES : 0));
				drwResult["bo_qty_comb"] = drwResult["bo_qty_comb"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

				// For these lines the extended text is identical to the combined text.
				drwResult["ord_qty_extn"] = drwResult["ord_qty_comb"].ToString();
				drwResult["shp_qty_extn"] = drwResult["shp_qty_comb"].ToString();
				drwResult["bo_qty_extn"] = drwResult["bo_qty_comb"].ToString();
			}

			// 25/11/99 need to display customers Item details
			if (IsStockCode(ARDETAIL.ITEM))
			{

				// Stock lines look up the customer's own code, description and unit for this item;
				// other lines use the line's own item and description.
				drwResult["custspecitem"] = Get_Cust_Stock_Code(ARDETAIL.DEBTOR,
								ARMASTER.CENTRAL_DEBTOR, ARDETAIL.ITEM);
				drwResult["custspecitemdesc"] = Get_Cust_Stock_Desc(ARDETAIL.DEBTOR,
							ARDETAIL.ITEM, ARDETAIL.DESCRIPTION);
				drwResult["cust_units"] = Get_Cust_Unit(ARDETAIL.DEBTOR, ARDETAIL.ITEM, drwResult["units"].ToString());
			}
			else
			{
				drwResult["custspecitem"] = ARDETAIL.ITEM;
				drwResult["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
				drwResult["cust_units"] = string.Empty;
			}

			// A blank lookup result falls back to the line's own value, so the customer columns
			// are never left blank when the line has a value.
			if (drwResult["custspecitem"].ToString().TrimEnd().Equals(string.Empty))
				drwResult["custspecitem"] = ARDETAIL.ITEM;

			if (drwResult["custspecitemdesc"].ToString().TrimEnd().Equals(string.Empty))
				drwResult["custspecitemdesc"] = ARDETAIL.DESCRIPTION;

			// units is only written for stock items above, so on other lines this fallback copies
			// whatever that column holds by default.
			if (drwResult["cust_units"].ToString().TrimEnd().Equals(string.Empty))
				drwResult["cust_units"] = drwResult["units"].ToString();

			// 25/11/99 open
			drwResult["cust_price"] = ARDETAIL.CUST_PRICE;

			// Customer quantities are rounded to the line's decimal places, not the item master's.
			drwResult["cust_ord_qty"] = this.DecimalEx.Round((ARDETAIL.CUST_ORD_QTY), (int)(ARDETAIL.DECIMAL_PLACES));
			drwResult["cust_ord_qty_str"] = drwResult["cust_ord_qty"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

			drwResult["cust_ship_qty"] = this.DecimalEx.Round((ARDETAIL.CUST_SHIP_QTY), (int)(ARDETAIL.DECIMAL_PLACES));
			drwResult["cust_ship_qty_str"] = drwResult["cust_ship_qty"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

			// Customer back-order is ordered minus shipped; e.g. 10 ordered and 7 shipped gives 3.
			drwResult["cust_bo_qty"] = this.DecimalEx.Round((ARDETAIL.CUST_ORD_QTY - ARDETAIL.CUST_SHIP_QTY), (int)(ARDETAIL.DECIMAL_PLACES));
			drwResult["cust_bo_qty_str"] = drwResult["cust_bo_qty"].ToString().Trim().PadLeft(20, Convert.ToChar(" "));

			// 25/11/99 ..close

			drwResult["dissection"] = ARDETAIL.DISSECTION;
			// Defaults to 0 and is only replaced below for a comment line that follows a line of
			// the same order.
			drwResult["parentline"] = 0;

			// The row is added before the parent-line logic, because that logic reads the new row
			// as the last row and the one before it as its neighbour.
			dsStockInvoice.Tables["SaInvDetails"].Rows.Add(drwResult);

			dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();

			// The count check guarantees that a previous row exists at index Count - 2.
			if ((IsComment(ARDETAIL.ITEM) && dsStockInvoice.Tables["SaInvDetails"].Rows.Count > 1))
			{
				// A comment line is only linked when the row above belongs to the same order
				// number, compared after trimming trailing spaces.
				if (dsStockInvoice.Tables["SaInvDetails"].Rows[(dsStockInvoice.Tables["SaInvDetails"].Rows.Count) - 2]["order_no"].ToString().TrimEnd().Equals(ARDETAIL.ORDER_NO.TrimEnd()))
				{
					decimal tmp;
					// When the row above is itself a comment, its parentline is inherited, so a
					// run of comments all point to the same line; otherwise the line number above
					// is truncated, e.g. 4.5 gives 4.
					if (IsComment(dsStockInvoice.Tables["SaInvDetails"].Rows[(dsStockInvoice.Tables["SaInvDetails"].Rows.Count) - 2]["dissection"].ToString()))
					{
						tmp = Convert.ToInt32(dsStockInvoice.Tables["SaInvDetails"].Rows[(dsStockInvoice.Tables["SaInvDetails"].Rows.Count) - 2]["parentline"].ToString());
					}
					else
					{
						decimal nLineNo = Convert.ToDecimal(dsStockInvoice.Tables["SaInvDetails"].Rows[(dsStockInvoice.Tables["SaInvDetails"].Rows.Count) - 2]["lineno"].ToString());
						tmp = Math.Truncate(nLineNo);
					}

					// Writes onto the row just added (index Count - 1), then accepts the change so
					// the table has no pending edits.
					dsStockInvoice.Tables["SaInvDetails"].Rows[(dsStockInvoice.Tables["SaInvDetails"].Rows.Count) - 1]["parentline"] = tmp;
					dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();

				}

			}

			// These steps run only after the stock line's own row is in the table.
			if (IsStockCode(ARDETAIL.ITEM))
			{
				if (tblCheckForExtraDesc(dsStockInvoice))
					writeExtraDescriptions(dsStockInvoice);

				if (tblCheckForBatches(dsStockInvoice))
					writeBatches(dsStockInvoice);

				tblAddBoQty(dsStockInvoice);
			}
			// Comment, freight and other lines never get a back-order note.
			if (!IsComment(ARDETAIL.ITEM) && !IsFreight(ARDETAIL.ITEM) && !IsOther(ARDETAIL.ITEM))
			{
				if (ARDETAIL.BO_QTY > 0)
				{
					// A separate SaInvBoStr row, keyed by transaction and line number, carries the
					// back-order text for lines with a positive back-order quantity.
					DataRow drwNote = dsStockInvoice.Tables["SaInvBoStr"].NewRow();

					drwNote["tran_no"] = ARDETAIL.TRAN_NO;
					drwNote["lineno"] = ARDETAIL.LINE_NO;
					drwNote["bo_str"] = "On Back Order";

					dsStockInvoice.Tables["SaInvBoStr"].Rows.Add(drwNote);

					dsStockInvoice.Tables["SaInvBoStr"].AcceptChanges();
				}
			}

			// The only return value is "OK", so the caller cannot tell from it which path the line
			// took.
			return "OK";
		}

		#endregion

		#region updateTransactionTotals

		//see the updateTransactionDetails comments.
		string updateTransactionTotals(System.Data.DataSet dsStockInvoice)
		{
			// Fills the single totals row for ARTRANS, using ARMASTER for ageing and SYSCONT for
			// the invoice message.
			DataRow drwResult = dsStockInvoice.Tables["SaInvTotals"].NewRow();

			// Sum of all ageing buckets; used for total_amount, total_amount_1 and overdue_1
			// below.
			decimal dSubTotal = ARMASTER.OVER120 +
								ARMASTER.OVER90 +
								ARMASTER.OVER60 +
								ARMASTER.OVER30 +
								ARMASTER.CURRENT;

			//_____________________TAX HANDLING CODE_______________________
			int iLoop = 0;

			// Ordinals of the first column in each six-column tax group; base + iLoop addresses
			// later members only if the table lays out, e.g., tax_id1 to tax_id6 in consecutive
			// order.
			int iBaseCol1 = drwResult.Table.Columns["tax_id1"].Ordinal;
			int iBaseCol2 = drwResult.Table.Columns["tax_name1"].Ordinal;
			int iBaseCol3 = drwResult.Table.Columns["at_str1"].Ordinal;
			int iBaseCol4 = drwResult.Table.Columns["tax_rate1"].Ordinal;
			int iBaseCol5 = drwResult.Table.Columns["percent_str1"].Ordinal;
			int iBaseCol6 = drwResult.Table.Columns["sales_tax1"].Ordinal;

			//Gets the exemption settings on customer's data.
			//Handling the exemption cases here.

			string[] exemption = PriceDiscTaxAPI.TaxExemptionFieldsValue(ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

			// Each pass writes one member of each group, e.g. iLoop 2 writes tax_id3, tax_name3
			// and so on, under that layout.
			for (iLoop = 0; iLoop < 6; iLoop++)
			{
				drwResult[iBaseCol1 + iLoop] = this.Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_ID,
															this.SYSBRNCH,
															this.SYSDTTAX);

				drwResult[iBaseCol2 + iLoop] = this.Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_Name,
															this.SYSBRNCH,
															this.SYSDTTAX);

				drwResult[iBaseCol3 + iLoop] = this.Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_At,
															this.SYSBRNCH,
															this.SYSDTTAX);

				drwResult[iBaseCol4 + iLoop] = this.Systaxsf.sfrwTaxGetFormsNum("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_Rate,
															this.SYSBRNCH,
															this.SYSDTTAX);

				drwResult[iBaseCol5 + iLoop] = this.Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_Pcnt,
															this.SYSBRNCH,
															this.SYSDTTAX);

				drwResult[iBaseCol6 + iLoop] =
						this.Systaxsf.sfrwTaxGetFormsNum("DI", ARTRANS.TRAN_NO, exemption,
															this.Systaxsf.iSFRWField_Tax_Amount,
															this.SYSBRNCH,
															this.SYSDTTAX);

			}

			//_______________________ TAX HANDLING ENDS __________________  

			drwResult["tran_no"] = ARTRANS.TRAN_NO;
			drwResult["terms_str"] = makeTermsString();
			// Nett less tax; e.g. NETT 110 and TAX 10 give 100.
			drwResult["total_value"] = ARTRANS.NETT - ARTRANS.TAX;
			// Also takes out freight excluding its tax; with FREIGHT 11 and FREIGHT_TAX 1 that is
			// 110 - 10 - 11 + 1 = 90.
			drwResult["total_value1"] = ARTRANS.NETT - ARTRANS.TAX - ARTRANS.FREIGHT + ARTRANS.FREIGHT_TAX;
			drwResult["total_value2"] = ARTRANS.NETT - ARTRANS.DISCOUNT;
			drwResult["total_value3"] = ARTRANS.NETT - ARTRANS.FREIGHT;
			drwResult["inv_message"] = this.SYSCONT.DR_INV_MESS;
			drwResult["invoice_rate"] = ARTRANS.INVOICE_RATE;
			drwResult["weight"] = ARTRANS.WEIGHT;
			drwResult["volume"] = ARTRANS.VOLUME;
			drwResult["discount"] = ARTRANS.DISCOUNT;
			drwResult["tax"] = ARTRANS.TAX;
			drwResult["freight"] = ARTRANS.FREIGHT;
			drwResult["nett"] = ARTRANS.NETT;
			drwResult["total_tax_local"] = splGetTaxLocal(2);
			drwResult["tot_bef_tax_loc"] = splGetBeforeTaxLocal(2);
			drwResult["tot_aft_tax_loc"] = splGetAfterTaxLocal(2);
			// Freight without its tax, e.g. 11 - 1 = 10.
			drwResult["freight_ex_tax"] = ARTRANS.FREIGHT - ARTRANS.FREIGHT_TAX;
			drwResult["freight_tax"] = ARTRANS.FREIGHT_TAX;
			drwResult["freight_tax_flag"] = (ARTRANS.FREIGHT_TAX.Equals(0) ? string.Empty : "*");
			drwResult["tax_less_freight"] = ARTRANS.TAX - ARTRANS.FREIGHT_TAX;
			drwResult["acct_balance"] = splGetAcctBalance();
			// The label is only filled when the account balance stored just above is non-zero.
			drwResult["acct_balance_str"] = (Convert.ToDecimal(drwResult["acct_balance"]).Equals(0) ? string.Empty : "Account Balance");

			//New fields to cater for the Altera tax setup v2.0.7
			drwResult["artrans_tax_amt1"] = ARTRANS.TAX_AMOUNT1;
			drwResult["artrans_tax_amt2"] = ARTRANS.TAX_AMOUNT2;
			drwResult["artrans_tax_amt3"] = ARTRANS.TAX_AMOUNT3;
			drwResult["artrans_tax_amt4"] = ARTRANS.TAX_AMOUNT4;
			drwResult["artrans_tax_amt5"] = ARTRANS.TAX_AMOUNT5;
			drwResult["artrans_tax_amt6"] = ARTRANS.TAX_AMOUNT6;

			//GB Conversion Enable
			drwResult["gb_inv_disc_p"] = splGet_GB_INV_DISC_P();
			// Must follow the line above: the percentage is read back from the row and unboxed
			// with a decimal cast, which throws if the column does not hold a decimal.
			drwResult["gb_inv_disc"] = splGet_GB_INV_DISC((decimal)drwResult["gb_inv_disc_p"]);
			drwResult["gb_inv_due"] = splGet_GB_INV_DUE();

			//--------------------------------
			//______Aging's special code______
			//--------------------------------

			drwResult["current"] = ARMASTER.CURRENT;
			// over3 merges the two oldest buckets, while over4 and over3only below give them
			// separately.
			drwResult["over1"] = ARMASTER.OVER30;
			drwResult["over2"] = ARMASTER.OVER60;
			drwResult["over3"] = ARMASTER.OVER90 + ARMASTER.OVER120;

			drwResult["over1_str"] = splGetOver1Str((int)ARMASTER.AGEING_PERIOD);
			drwResult["over2_str"] = splGetOver2Str((int)ARMASTER.AGEING_PERIOD);
			// The "+" argument is passed for the merged bucket's labels, and an empty string for
			// the 90-only labels further down.
			drwResult["over3_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "+");

			drwResult["over1_str1"] = splGetOver1Str1((int)ARMASTER.AGEING_PERIOD);
			drwResult["over2_str1"] = splGetOver2Str1((int)ARMASTER.AGEING_PERIOD);
			drwResult["over3_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "+");

			drwResult["current_1"] = splGetFormatAmount3(ARMASTER.CURRENT);
			drwResult["over1_1"] = splGetFormatAmount3(ARMASTER.OVER30);
			drwResult["over2_1"] = splGetFormatAmount3(ARMASTER.OVER60);
			drwResult["over3_1"] = splGetFormatAmount3(ARMASTER.OVER90 + ARMASTER.OVER120);

			drwResult["amount_str"] = splGetAmountStr();

			// total_amount is the absolute value and total_amount_1 keeps the sign; e.g. a sum of
			// -50 gives 50 and -50.
			drwResult["total_amount"] = Math.Abs(dSubTotal);
			drwResult["total_amount_1"] = dSubTotal;
			// Overdue is every bucket except current; overdue_1 is the same amount as formatted
			// text.
			drwResult["overdue"] = ARMASTER.OVER120 +
								ARMASTER.OVER90 +
								ARMASTER.OVER60 +
								ARMASTER.OVER30;
			drwResult["overdue_1"] = splGetFormatAmount3(dSubTotal - ARMASTER.CURRENT);

			drwResult["over4"] = ARMASTER.OVER120;
			drwResult["over4_str"] = splGetOver4Str((int)ARMASTER.AGEING_PERIOD);
			drwResult["over4_str1"] = splGetOver4Str1((int)ARMASTER.AGEING_PERIOD);
			drwResult["over4_1"] = splGetFormatAmount3(ARMASTER.OVER120);

			drwResult["over3only"] = ARMASTER.OVER90;
			drwResult["over3only_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "");
			drwResult["over3only_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "");
			drwResult["over3only_1"] = splGetFormatAmount3(ARMASTER.OVER90);

			// The row is added and accepted before tblCheckFreight runs, so that call sees the
			// finished totals row.
			dsStockInvoice.Tables["SaInvTotals"].Rows.Add(drwResult);

			dsStockInvoice.Tables["SaInvTotals"].AcceptChanges();

			tblCheckFreight(dsStockInvoice);

			// Like the detail method, this method only returns "OK".
			return "OK";
		}

		#endregion

	}
}
