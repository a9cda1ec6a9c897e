/*
 * Copies one credit transaction into a DataSet of tables: a SaCreHeader row, SaCreDetails rows
 * with their SaCreBatches and SaCreExtraDesc children, and a SaCreTotals row. Every method reads
 * shared record buffers of the partial class (ARTRANS, ARDETAIL, ARMASTER, SYSBRNCH, SAMASTER,
 * SAEXTDET, SYSEXDES) rather than taking parameters, so the buffer contents at call time decide
 * the output. The header method loads ARMASTER and leaves SYSBRNCH on the sales branch. The
 * details and totals methods read those buffers without reloading them, so the header must be
 * built first. The details method runs once per ARDETAIL line, and each builder always returns
 * "OK".
 */
using System;
using System.Linq;
using System.Data;
using AlroRia;
using MireFen;
using Brarara;

namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Reloads each lookup record keyed from ARTRANS before copying it, and loads the sales
        /// order header only when sales orders are installed. The branch lookup is keyed by the
        /// warehouse's branch, so FindSawhouse must run before FindSysbrnch.
        /// </summary>
        private string updateCreditTransactionHeader(DataSet dsStockCredit)
        {
            FindSawhouse(ARTRANS.WAREHOUSE.TrimEnd());
            FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            FindArsales(ARTRANS.SALESMAN.TrimEnd());
            FindSysbrnch(SAWHOUSE.BRANCH.TrimEnd());
            FindArcarier(ARTRANS.CARRIER_CODE.TrimEnd());
            FindSysexchn(ARTRANS.EXCHANGE_CODE.TrimEnd());
            if (SYSCONT_SO_INSTALL) FindSoheader(ARDETAIL.ORDER_NO.TrimEnd());

            DataRow dRHeader = dsStockCredit.Tables["SaCreHeader"].NewRow();

            dRHeader["branch"] = ARTRANS.SALES_BRANCH;
            dRHeader["tran_no"] = ARTRANS.TRAN_NO;
            dRHeader["company_no"] = splGetCompanyNo();
            dRHeader["tterms_description"] = splGetTtermsDesc();
            dRHeader["gst_rego"] = splGetGSTRego();
            dRHeader["company_abn"] = ARMASTER.REGISTRATION1;
            dRHeader["sys_phone"] = SYSCONT.PHONE;
            dRHeader["sys_company"] = SYSBRNCH.COMPANY;
            dRHeader["sys_add1"] = SYSBRNCH.ADDRESS1;
            dRHeader["sys_add2"] = SYSBRNCH.ADDRESS2;
            dRHeader["sys_add3"] = SYSBRNCH.ADDRESS3;
            dRHeader["sys_suburb"] = SYSBRNCH.SUBURB;
            dRHeader["sys_postcode"] = SYSBRNCH.POST_CODE;
            dRHeader["sys_country"] = SYSBRNCH.COUNTRY;
            dRHeader["sys_companyno"] = SYSBRNCH.COMPANY_NO;
            // Debtor codes starting "**S" take name and address from the transaction's delivery
            // fields instead of the debtor master. Substring(0, 3) throws if DEBTOR is shorter
            // than three characters.
            if (ARTRANS.DEBTOR.Substring(0, 3).Equals("**S"))
            {
                dRHeader["legal_entity"] = ARTRANS.DEL_NAME;
                dRHeader["name"] = ARTRANS.DEL_NAME;
                dRHeader["address1"] = ARTRANS.DEL_ADDRESS1;
                dRHeader["address2"] = ARTRANS.DEL_ADDRESS2;
                dRHeader["address3"] = ARTRANS.DEL_ADDRESS3;
                dRHeader["suburb"] = ARTRANS.DEL_SUBURB;
                dRHeader["post_code"] = ARTRANS.DEL_POST_CODE;
                dRHeader["country"] = ARTRANS.DEL_COUNTRY;
            }
            else
            {
                dRHeader["legal_entity"] = ARMASTER.LEGAL_ENTITY;
                dRHeader["name"] = ARMASTER.NAME;
                dRHeader["address1"] = ARMASTER.ADDRESS1;
                dRHeader["address2"] = ARMASTER.ADDRESS2;
                dRHeader["address3"] = ARMASTER.ADDRESS3;
                dRHeader["suburb"] = ARMASTER.SUBURB;
                dRHeader["post_code"] = ARMASTER.POST_CODE;
                dRHeader["country"] = ARMASTER.COUNTRY;
            }

            dRHeader["phone_no"] = ARMASTER.PHONE;
            dRHeader["fax_no"] = ARMASTER.FAX_NO;
            dRHeader["email"] = ARMASTER.EMAIL1;
            dRHeader["contact1"] = ARMASTER.CONTACT1;
            dRHeader["contact2"] = ARMASTER.CONTACT2;
            dRHeader["terms"] = ARMASTER.TERMS;
            dRHeader["price_code"] = ARMASTER.PRICE_CODE;
            dRHeader["debtor"] = ARTRANS.DEBTOR;
            dRHeader["del_name"] = ARTRANS.DEL_NAME;
            dRHeader["del_add1"] = ARTRANS.DEL_ADDRESS1;
            dRHeader["del_add2"] = ARTRANS.DEL_ADDRESS2;
            dRHeader["del_add3"] = ARTRANS.DEL_ADDRESS3;
            dRHeader["del_sub"] = ARTRANS.DEL_SUBURB;
            dRHeader["del_postcode"] = ARTRANS.DEL_POST_CODE;
            dRHeader["del_country"] = ARTRANS.DEL_COUNTRY;
            dRHeader["del_inst1"] = ARTRANS.DEL_INST1;
            dRHeader["del_inst2"] = ARTRANS.DEL_INST2;
            dRHeader["date_raised"] = ARTRANS.DATE_RAISED;
            dRHeader["cust_order"] = ARTRANS.CUST_ORDER;
            dRHeader["department"] = ARTRANS.DEPARTMENT;
            dRHeader["salesman"] = ARTRANS.SALESMAN;
            dRHeader["hdr_warehouse"] = ARTRANS.WAREHOUSE;
            dRHeader["rating"] = ARMASTER.RATING;
            dRHeader["delivery_run"] = ARTRANS.DELIVERY_RUN;
            dRHeader["exchange_code"] = ARTRANS.EXCHANGE_CODE;
            dRHeader["trading_terms"] = ARTRANS.TRADING_TERMS;
            dRHeader["no_of_boxes"] = ARTRANS.NUM_OF_BOXES;
            dRHeader["carrier"] = ARCARIER.NAME;

            // When sales orders are not installed or no header was found, order_no and order_date
            // stay unset in the new row.
            if (SYSCONT_SO_INSTALL && SOHEADER.Found())
            {
                dRHeader["order_no"] = SOHEADER.ORDER_NO;
                dRHeader["order_date"] = SOHEADER.DATE_RAISED;
            }

            dRHeader["exch_country"] = SYSEXCHN.COUNTRY;
            dRHeader["carrier_name"] = ARCARIER.NAME;
            dRHeader["branch_fax1"] = SYSBRNCH.FAX_NO1;
            dRHeader["branch_phone1"] = SYSBRNCH.PHONE1;
            dRHeader["operator"] = ARTRANS.OPERATOR;
            dRHeader["usercategory1"] = ARMASTER.USER_CATEGORY_1;
            dRHeader["usercategory2"] = ARMASTER.USER_CATEGORY_2;
            dRHeader["usercategory3"] = ARMASTER.USER_CATEGORY_3;
            dRHeader["usercategory4"] = ARMASTER.USER_CATEGORY_4;
            dRHeader["usercategory5"] = ARMASTER.USER_CATEGORY_5;
            dRHeader["usercategory6"] = ARMASTER.USER_CATEGORY_6;
            dRHeader["drop_sequence"] = ARTRANS.DROP_SEQ;

            dRHeader["postal_string"] = sGetPostalString();
            dRHeader["warehouse"] = ARTRANS.WAREHOUSE;
            dRHeader["abn_number"] = ARMASTER.REGISTRATION1;
            dRHeader["salesmanname"] = ARTRANS.SALESMAN;

            dRHeader["cust_territory"] = ARMASTER.CUST_TERRITORY;

            dRHeader["sales_branch"] = ARTRANS.SALES_BRANCH;

            // The sys_* columns above were already filled from the warehouse's branch, so this
            // reload only changes the sb_sys_* columns below. When the two branches match, both
            // sets of columns carry the same branch data. The SYSBRNCH buffer stays on the sales
            // branch after this method, and the totals method reads it from there.
            if (!SYSBRNCH.BRANCH.TrimEnd().Equals(ARTRANS.SALES_BRANCH.TrimEnd()))
            {
                //populate sales branch Data if different to transaction branch
                FindSysbrnch(ARTRANS.SALES_BRANCH.TrimEnd());
            }

            dRHeader["sales_branchdesc"] = SYSBRNCH.COMPANY;
            dRHeader["sb_sys_contact1"] = SYSBRNCH.CONTACT1;
            dRHeader["sb_sys_position1"] = SYSBRNCH.POSITION1;
            dRHeader["sb_sys_email1"] = SYSBRNCH.EMAIL1;
            dRHeader["sb_sys_company"] = SYSBRNCH.COMPANY;
            dRHeader["sb_sys_phone1"] = SYSBRNCH.PHONE1;
            dRHeader["sb_sys_fax"] = SYSBRNCH.FAX_NO1;
            dRHeader["sb_sys_add1"] = SYSBRNCH.ADDRESS1;
            dRHeader["sb_sys_add2"] = SYSBRNCH.ADDRESS2;
            dRHeader["sb_sys_add3"] = SYSBRNCH.ADDRESS3;
            dRHeader["sb_sys_suburb"] = SYSBRNCH.SUBURB;
            dRHeader["sb_sys_postcode"] = SYSBRNCH.POST_CODE;
            dRHeader["sb_sys_country"] = SYSBRNCH.COUNTRY;
            dRHeader["sb_sys_companyno"] = SYSBRNCH.COMPANY_NO;
            dRHeader["sb_sys_registration1"] = SYSBRNCH.REGISTRATION1;

            dsStockCredit.Tables["SaCreHeader"].Rows.Add(dRHeader);
            // AcceptChanges marks the new row Unchanged, so the DataSet holds no pending row
            // states after each builder runs.
            dsStockCredit.Tables["SaCreHeader"].AcceptChanges();

            return ("OK");
        }

        /// <summary>
        /// Builds one SaCreDetails row from the current ARDETAIL line and then appends its batch
        /// and extra-description rows. Stock-master columns are set only for stock codes. Pricing
        /// and tax columns are skipped for comment lines.
        /// </summary>
        private string updateCreditTransactionDetails(DataSet dsStockCredit)
        {
            decimal dBaseQty = (decimal)0.00;
            int nConversion = 0;
            DataRow dRDetail = dsStockCredit.Tables["SaCreDetails"].NewRow();

            dRDetail["tran_no"] = ARDETAIL.TRAN_NO;
            dRDetail["lineno"] = ARDETAIL.LINE_NO;
            dRDetail["description"] = ARDETAIL.DESCRIPTION;
            dRDetail["altstkcode"] = string.Empty;

            // Loads SAMASTER for this line's warehouse and item. The price, units and batch
            // decimal-place values below come from it, as does writeCreditBatches.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());
                dRDetail["det_warehouse"] = ARDETAIL.WAREHOUSE;

                //If we are transferring the customer price use the value as is else use be existing calc.
                if (bTransCustPrice) dRDetail["customer_price"] = ARDETAIL.CUST_PRICE;
                else dRDetail["customer_price"] = PriceDiscTaxAPI.PriceCodePrice(ARDETAIL.DEBTOR, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE);

                dRDetail["prod_group"] = SAMASTER.PROD_GROUP;
                dRDetail["prod_class"] = SAMASTER.PROD_CLASS;
                dRDetail["brand"] = SAMASTER.BRAND;
                dRDetail["units"] = SAMASTER.UNITS;
                dRDetail["price1"] = SAMASTER.PRICE1;
                dRDetail["price2"] = SAMASTER.PRICE2;
                dRDetail["price3"] = SAMASTER.PRICE3;
                dRDetail["price4"] = SAMASTER.PRICE4;
                dRDetail["price5"] = SAMASTER.PRICE5;
                dRDetail["price6"] = SAMASTER.PRICE6;
                dRDetail["price7"] = SAMASTER.PRICE7;
                dRDetail["price8"] = SAMASTER.PRICE8;
                dRDetail["price9"] = SAMASTER.PRICE9;
                dRDetail["price10"] = SAMASTER.PRICE10;
                dRDetail["price11"] = SAMASTER.PRICE11;
                dRDetail["price12"] = SAMASTER.PRICE12;
                dRDetail["price13"] = SAMASTER.PRICE13;
                dRDetail["price14"] = SAMASTER.PRICE14;
                dRDetail["price15"] = SAMASTER.PRICE15;
                dRDetail["brand_description"] = getBrandDesc();

                dRDetail["altstkcode"] = SAMASTER.ALT_STOCK_CODE;

                dRDetail["barcode"] = SAMASTER.BAR_CODE;

            }

            if (!IsComment(ARDETAIL.ITEM))
            {
                dRDetail["item"] = ARDETAIL.ITEM;

                // special_price is written only for positive quantities. Zero or negative quantity
                // lines leave the column unset.
                if (ARDETAIL.QUANTITY > 0)
                    dRDetail["special_price"] = ARDETAIL.PRICE;

                dRDetail["amount"] = ARDETAIL.EXTENSION;

                //The following is required to fill-in TAX data items - in the same 
                //way they were filled-in by the software creating the transaction.
                PriceDiscTaxAPI.ReadTaxDetailData("C", ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "", ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX);

                if (IsStockCode(ARDETAIL.ITEM))
                {
                    string wh = ARDETAIL.WAREHOUSE;
                    PriceDiscTaxAPI.GetSamaster(ARDETAIL.ITEM, ref wh);
                    // Calculates for a quantity of 1.00, so nThisNett, nThisTax, nThisDiscount and
                    // nThisGross (class fields) hold single-unit values after the call, and
                    // nThisNett becomes price_inc_tax.
                    PriceDiscTaxAPI.EnterTaxDetailData("C",
                                                       "S",
                                                       ARDETAIL.ITEM,
                                                       1.00M,
                                                       ARDETAIL.PRICE,
                                                       ARDETAIL.DISC_PERCENT,
                                                       ref nThisNett,
                                                       ref nThisTax,
                                                       ref nThisDiscount,
                                                       ref nThisGross);
                }
                else
                {
                    // Non-stock lines clear the engine's stock-master values and set the pricing
                    // unit to 1, so values from an earlier stock line cannot carry into this
                    // calculation.
                    PriceDiscTaxAPI.ClearSamasterFieldsValue();
                    PriceDiscTaxAPI.samasterPricingUnit = (decimal)1.0;
                    PriceDiscTaxAPI.EnterTaxDetailData("C",
                                                      "S",
                                                      "",
                                                      1.00M,
                                                      ARDETAIL.PRICE,
                                                      ARDETAIL.DISC_PERCENT,
                                                      ref nThisNett,
                                                      ref nThisTax,
                                                      ref nThisDiscount,
                                                      ref nThisGross);
                }
                dRDetail["price_inc_tax"] = nThisNett;
                dRDetail["price"] = ARDETAIL.PRICE;
                dRDetail["tax_value"] = ARDETAIL.TAX;
                // Any non-zero line tax sets the flag to "*". Zero tax leaves it blank.
                dRDetail["tax_flag"] = ARDETAIL.TAX.Equals(0.0M) ? "" : "*";
                dRDetail["extension"] = ARDETAIL.EXTENSION;
                dRDetail["disc_percent"] = ARDETAIL.DISC_PERCENT;
                dRDetail["discount"] = ARDETAIL.DISCOUNT;
                dRDetail["special_price_flag"] = splGetSpecialPriceFlag();

                // Applies the percent discount to the unit price and rounds to
                // SYSCONT_SA_PRICE_ROUND places. For example, a price of 20.00 with DISC_PERCENT
                // 15 gives 20.00 - 3.00 = 17.00.
                dRDetail["price_inc_discount"] = DecimalEx.Round((ARDETAIL.PRICE - (ARDETAIL.DISC_PERCENT / 100 * ARDETAIL.PRICE)), SYSCONT_SA_PRICE_ROUND);
                dRDetail["extextax"] = ARDETAIL.EXTENSION - ARDETAIL.TAX;

                // Fetches the six per-line tax detail amounts separately, one call for each index
                // 1 to 6.
                dRDetail["taxdetamount1"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 1);
                dRDetail["taxdetamount2"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 2);
                dRDetail["taxdetamount3"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 3);
                dRDetail["taxdetamount4"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 4);
                dRDetail["taxdetamount5"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 5);
                dRDetail["taxdetamount6"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 6);
                // Adds one tenth of the price to the price. For example, 50.00 becomes 55.00.
                dRDetail["price_inc_tax1"] = ARDETAIL.PRICE + (ARDETAIL.PRICE / 10);

                dRDetail["gross"] = ARDETAIL.GROSS;

            }

            // Customer-specific code, description and units are looked up for stock items only.
            // Other lines copy their own item and description and get empty units.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                dRDetail["custspecitem"] = Get_Cust_Stock_Code(ARDETAIL.DEBTOR, ARMASTER.CENTRAL_DEBTOR, ARDETAIL.ITEM);
                dRDetail["custspecitemdesc"] = Get_Cust_Stock_Desc(ARDETAIL.DEBTOR, ARDETAIL.ITEM, ARDETAIL.DESCRIPTION);
                // Reads "units" back from the row. It was filled in the stock-code branch above,
                // so this lookup depends on that earlier step.
                dRDetail["cust_units"] = Get_Cust_Unit(ARDETAIL.DEBTOR, ARDETAIL.ITEM, dRDetail["units"].ToString());
            }
            else
            {
                dRDetail["custspecitem"] = ARDETAIL.ITEM;
                dRDetail["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
                dRDetail["cust_units"] = string.Empty;
            }

            // Any blank customer-specific value falls back to the line's own item, description or
            // stock units. Non-stock lines never had "units" set, so their cust_units stays empty.
            if (dRDetail["custspecitem"].ToString().TrimEnd().Equals(string.Empty))
                dRDetail["custspecitem"] = ARDETAIL.ITEM;
            if (dRDetail["custspecitemdesc"].ToString().TrimEnd().Equals(string.Empty))
                dRDetail["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
            if (dRDetail["cust_units"].ToString().TrimEnd().Equals(string.Empty))
                dRDetail["cust_units"] = dRDetail["units"].ToString();

            dRDetail["cust_price"] = ARDETAIL.CUST_PRICE;
            dRDetail["reasoncode"] = ARDETAIL.REASON_CODE;
            dRDetail["reasoncodedesc1"] = getReasonCodeDesc1(ARDETAIL.REASON_CODE);
            dRDetail["reasoncodedesc2"] = getReasonCodeDesc2(ARDETAIL.REASON_CODE);

            // The detail row is added before the child rows below, so the detail row comes before
            // its batches and extra descriptions in the DataSet.
            dsStockCredit.Tables["SaCreDetails"].Rows.Add(dRDetail);
            dsStockCredit.Tables["SaCreDetails"].AcceptChanges();

            if (IsStockCode(ARDETAIL.ITEM))
            {
                // Children are written only for stock items, and only when the check methods
                // report matching records. The writers then start from the record those checks
                // leave in SYSEXDES and SAEXTDET.
                if (tblCheckForExtraDesc(dsStockCredit))
                    writeCreditExtraDescriptions(dsStockCredit);
                if (tblCheckForBatches(dsStockCredit))
                    writeCreditBatches(dsStockCredit);

            }
            return ("OK");
        }

        /// <summary>
        /// Clears the buffer, keys it by the trimmed reason code and does an exact match on index
        /// 1. Returns the first description, or an empty string when no record matches.
        /// </summary>
        private string getReasonCodeDesc1(string sReasonCode)
        {
            ARRECODE.Clear();

            ARRECODE.REASON_CODE = sReasonCode.Trim();
            ARRECODE.Find(ref FOUND, EQ, 1);

            if (!FOUND) return string.Empty;
            else return ARRECODE.DESCRIPTION_1;
        }

        /// <summary>
        /// Repeats the same exact lookup to return the second description. Each detail line
        /// therefore reads ARRECODE twice.
        /// </summary>
        private string getReasonCodeDesc2(string sReasonCode)
        {
            ARRECODE.Clear();

            ARRECODE.REASON_CODE = sReasonCode.Trim();
            ARRECODE.Find(ref FOUND, EQ, 1);

            if (!FOUND) return string.Empty;
            else return ARRECODE.DESCRIPTION_2;
        }

        /// <summary>
        /// Builds the single SaCreTotals row from the transaction totals and the debtor's ageing
        /// buckets in ARMASTER. Tax columns are filled by position, and a freight check runs last.
        /// </summary>
        private string updateCreditTransactionTotals(DataSet dsStockCredit)
        {
            DataRow dRTotals = dsStockCredit.Tables["SaCreTotals"].NewRow();

            decimal owedAmount;
            decimal owedTotal;
            decimal zeroOut;

            // owedAmount sums the five ageing buckets. For example, CURRENT 100, OVER30 50, OVER60
            // 0, OVER90 20 and OVER120 10 give 180, of which 80 is overdue.
            owedAmount = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT;
            owedTotal = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT + ARMASTER.DEFERRED + ARMASTER.RETENTION + ARMASTER.IN_DISPUTE;
            zeroOut = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT + ARMASTER.FUTURE + ARMASTER.DEFERRED + ARMASTER.RETENTION + ARMASTER.IN_DISPUTE;

            int i = 0;
            // Takes the ordinal of the first column of each tax group. The loop writes to ordinal
            // + i, so each group's columns 1 to 6 must sit next to each other in the table schema,
            // in order.
            int tax_id1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_id1"].Ordinal;
            int tax_name1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_name1"].Ordinal;
            int tax_at_str1 = dsStockCredit.Tables["SaCreTotals"].Columns["at_str1"].Ordinal;
            int tax_rate1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_rate1"].Ordinal;
            int percent_str1 = dsStockCredit.Tables["SaCreTotals"].Columns["percent_str1"].Ordinal;
            int sales_tax1 = dsStockCredit.Tables["SaCreTotals"].Columns["sales_tax1"].Ordinal;

            // Gets the transaction's tax exemption values once, then passes them to every tax-form
            // lookup in the loop.
            string[] sTaxExemptions = PriceDiscTaxAPI.TaxExemptionFieldsValue(ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
            for (i = 0; i < 6; i++)
            {
                dRTotals[tax_id1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_ID, SYSBRNCH, SYSDTTAX);
                dRTotals[tax_name1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_Name, SYSBRNCH, SYSDTTAX);
                dRTotals[tax_at_str1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_At, SYSBRNCH, SYSDTTAX);
                dRTotals[tax_rate1 + i] = Systaxsf.sfrwTaxGetFormsNum("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_Rate, SYSBRNCH, SYSDTTAX);
                dRTotals[percent_str1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_Pcnt, SYSBRNCH, SYSDTTAX);
                dRTotals[sales_tax1 + i] = Systaxsf.sfrwTaxGetFormsNum("DC", ARTRANS.TRAN_NO, sTaxExemptions, Systaxsf.iSFRWField_Tax_Amount, SYSBRNCH, SYSDTTAX);
            }

            dRTotals["tran_no"] = ARTRANS.TRAN_NO;
            dRTotals["terms_str"] = makeTermsString();
            dRTotals["total_value"] = ARTRANS.NETT - ARTRANS.TAX;
            // total_value1 takes the freight out of the tax-exclusive total and then adds the
            // freight tax back. For example, NETT 110, TAX 10, FREIGHT 22 and FREIGHT_TAX 2 give
            // 80.
            dRTotals["total_value1"] = ARTRANS.NETT - ARTRANS.TAX - ARTRANS.FREIGHT + ARTRANS.FREIGHT_TAX;
            dRTotals["total_value2"] = ARTRANS.NETT - ARTRANS.DISCOUNT;
            dRTotals["total_value3"] = ARTRANS.NETT - ARTRANS.FREIGHT;
            dRTotals["inv_message"] = SYSCONT.DR_INV_MESS;
            dRTotals["invoice_rate"] = ARTRANS.INVOICE_RATE;

            dRTotals["weight"] = ARTRANS.WEIGHT;
            dRTotals["volume"] = ARTRANS.VOLUME;
            dRTotals["discount"] = ARTRANS.DISCOUNT;
            dRTotals["tax"] = ARTRANS.TAX;
            dRTotals["freight"] = ARTRANS.FREIGHT;
            dRTotals["nett"] = ARTRANS.NETT;

            // The local-currency totals are each requested with the argument 2.
            dRTotals["total_tax_local"] = splGetTaxLocal(2);
            dRTotals["tot_bef_tax_loc"] = splGetBeforeTaxLocal(2);
            dRTotals["tot_aft_tax_loc"] = splGetAfterTaxLocal(2);

            dRTotals["freight_ex_tax"] = ARTRANS.FREIGHT - ARTRANS.FREIGHT_TAX;
            dRTotals["freight_tax"] = ARTRANS.FREIGHT_TAX;
            // Uses the same "*" convention as the line tax flag: blank when freight tax is zero.
            dRTotals["freight_tax_flag"] = ARTRANS.FREIGHT_TAX.Equals(0) ? string.Empty : "*";

            dRTotals["tax_less_freight"] = ARTRANS.TAX - ARTRANS.FREIGHT_TAX;
            dRTotals["acct_balance"] = splGetAcctBalance();

            // The caption is left empty for a zero balance, so a form shows no label without an
            // amount.
            if (Convert.ToDecimal(dRTotals["acct_balance"]).Equals(0))
                dRTotals["acct_balance_str"] = string.Empty;
            else
                dRTotals["acct_balance_str"] = "Account Balance";

            dRTotals["artrans_tax_amt1"] = ARTRANS.TAX_AMOUNT1;
            dRTotals["artrans_tax_amt2"] = ARTRANS.TAX_AMOUNT2;
            dRTotals["artrans_tax_amt3"] = ARTRANS.TAX_AMOUNT3;
            dRTotals["artrans_tax_amt4"] = ARTRANS.TAX_AMOUNT4;
            dRTotals["artrans_tax_amt5"] = ARTRANS.TAX_AMOUNT5;
            dRTotals["artrans_tax_amt6"] = ARTRANS.TAX_AMOUNT6;

            dRTotals["current"] = ARMASTER.CURRENT;
            dRTotals["over1"] = ARMASTER.OVER30;
            dRTotals["over2"] = ARMASTER.OVER60;
            // The third ageing column combines OVER90 and OVER120, and its caption gets a "+"
            // suffix. The over3only and over4 columns below split the same two buckets apart
            // again.
            dRTotals["over3"] = ARMASTER.OVER90 + ARMASTER.OVER120;
            dRTotals["over1_str"] = splGetOver1Str((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over2_str"] = splGetOver2Str((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over3_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "+");
            dRTotals["over1_str1"] = splGetOver1Str1((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over2_str1"] = splGetOver2Str1((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over3_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "+");
            dRTotals["current_1"] = splGetFormatAmount3(ARMASTER.CURRENT);
            dRTotals["over1_1"] = splGetFormatAmount3(ARMASTER.OVER30);
            dRTotals["over2_1"] = splGetFormatAmount3(ARMASTER.OVER60);
            dRTotals["over3_1"] = splGetFormatAmount3(ARMASTER.OVER90 + ARMASTER.OVER120);

            dRTotals["amount_str"] = splGetAmountStr();
            // total_amount holds the absolute value and total_amount_1 keeps the sign. For
            // example, an owed amount of -180 is written as 180 and -180.
            dRTotals["total_amount"] = Math.Abs(owedAmount);
            dRTotals["total_amount_1"] = owedAmount;
            dRTotals["overdue"] = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30;
            // owedAmount minus CURRENT equals the four overdue buckets, the same value as
            // "overdue" above, but formatted as text.
            dRTotals["overdue_1"] = splGetFormatAmount3(owedAmount - ARMASTER.CURRENT);
            dRTotals["over4"] = ARMASTER.OVER120;
            dRTotals["over4_str"] = splGetOver4Str((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over4_str1"] = splGetOver4Str1((int)ARMASTER.AGEING_PERIOD);
            dRTotals["over4_1"] = splGetFormatAmount3(ARMASTER.OVER120);
            dRTotals["over3only"] = ARMASTER.OVER90;
            dRTotals["over3only_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "");
            dRTotals["over3only_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "");
            dRTotals["over3only_1"] = splGetFormatAmount3(ARMASTER.OVER90);

            dsStockCredit.Tables["SaCreTotals"].Rows.Add(dRTotals);
            dsStockCredit.Tables["SaCreTotals"].AcceptChanges();

            tblCreditCheckFreight(dsStockCredit);
            return ("OK");
        }

        /// <summary>
        /// Acts only when SaCreDetails is still empty. It reads the lowest-numbered line of the
        /// transaction, and when that line's item is freight it adds a stub detail row holding only
        /// branch, transaction number and line number.
        /// </summary>
        private void tblCheckCreditFreight(DataSet dsStockCredit)
        {
            if (dsStockCredit.Tables["SaCreDetails"].Rows.Count > 0)
                return;

            // The query is parameterised on the transaction number. Columns 0 to 3 follow the
            // SELECT order, so Column(3) is ITEM.
            Columns row = dataClass.FindARow("SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", ARTRANS.TRAN_NO);
            bool foundRow = row.Count > 0;

            if (foundRow) foundRow = IsFreight(row.Column(3).AsString());

            if (foundRow)
            {
                DataRow dRDetail = dsStockCredit.Tables["SaCreDetails"].NewRow();

                dRDetail["branch"] = row.Column(0).AsString();
                dRDetail["tran_no"] = row.Column(1).AsString();
                dRDetail["lineno"] = row.Column(2).AsDecimal();

                dsStockCredit.Tables["SaCreDetails"].Rows.Add(dRDetail);
                dsStockCredit.Tables["SaCreDetails"].AcceptChanges();
            }
        }


        /// <summary>
        /// Writes one SaCreBatches row per SAEXTDET record of the current detail line, starting
        /// from the record already in the buffer. Each row is written before the next record is
        /// read, so the first record is always written.
        /// </summary>
        private void writeCreditBatches(DataSet dsStockCredit)
        {
            decimal dBaseQty = (decimal)0.00;
            int nConversion = 0;

            bool bOkay = true;
            while (bOkay)
            {
                // Reloads the batch master for each record to get its description and expiry date.
                FindSabatch(ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, SAEXTDET.BATCH);

                DataRow dRBatches = dsStockCredit.Tables["SaCreBatches"].NewRow();

                dRBatches["tran_no"] = ARDETAIL.TRAN_NO;
                dRBatches["lineno"] = ARDETAIL.LINE_NO;
                dRBatches["batchserial"] = SAEXTDET.BATCH;
                dRBatches["description"] = SABATCH.DESCRIPTION;
                dRBatches["expiry"] = SABATCH.EXPIRY_DATE;
                // Rounds to the stock item's decimal places, which come from the SAMASTER loaded
                // by the details method.
                dRBatches["quantity"] = DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);
                dRBatches["expirystr"] = SABATCH.EXPIRY_DATE.ToShortDateString();
                // getCombinedQty_R returns the combined quantity and also fills nConversion and
                // dBaseQty through its out parameters. Those two values go into alt_qty and
                // base_qty.
                dRBatches["qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY,
                                                               (int)SAMASTER.DECIMAL_PLACES,
                                                               ARDETAIL.CONV_FACTOR,
                                                               out nConversion,
                                                               out dBaseQty);

                dRBatches["alt_qty"] = nConversion;
                dRBatches["base_qty"] = dBaseQty;
                // Extends the line's total QUANTITY plus BO_QTY, not the batch quantity. The
                // unboxing casts require alt_qty to be an Int32 column and base_qty a Decimal
                // column.
                dRBatches["qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY,
                                                               (int)SAMASTER.DECIMAL_PLACES,
                                                               ARDETAIL.CONV_FACTOR,
                                                               (int)dRBatches["alt_qty"],
                                                               (decimal)dRBatches["base_qty"]);

                dsStockCredit.Tables["SaCreBatches"].Rows.Add(dRBatches);

                // Moves to the next record on index 1. The loop continues only while that record's
                // type is "S" for lines with L_SRL "Y" ("D" otherwise), its TRAN_TYPE is "I", and
                // its transaction and line numbers match this line.
                SAEXTDET.Find(ref bOkay, GT, 1);

                if (bOkay)
                    bOkay = SAEXTDET.TYPE.Equals((ARDETAIL.L_SRL.Equals("Y") ? "S" : "D"));
                if (bOkay)
                    bOkay = SAEXTDET.TRAN_TYPE.Equals("I");
                if (bOkay)
                    bOkay = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
                if (bOkay)
                    bOkay = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);
            }
            dsStockCredit.Tables["SaCreExtraDesc"].AcceptChanges();
        }

        /// <summary>
        /// Writes SaCreExtraDesc rows for the extra descriptions of the current stock item,
        /// starting from the SYSEXDES record already in the buffer. The first record is always
        /// written.
        /// </summary>
        private void writeCreditExtraDescriptions(DataSet dsStockCredit)
        {
            bool bOkay = true;

            while (true)
            {
                if (bOkay)
                {
                    DataRow dRDesc = dsStockCredit.Tables["SaCreExtraDesc"].NewRow();

                    dRDesc["tran_no"] = ARDETAIL.TRAN_NO;
                    dRDesc["lineno"] = ARDETAIL.LINE_NO;
                    dRDesc["extra_desc"] = SYSEXDES.DESCRIPTION;

                    dsStockCredit.Tables["SaCreExtraDesc"].Rows.Add(dRDesc);
                }

                // Stops when there is no next record, or when the next record's TYPE is not "S" or
                // its CODE differs from the line item. Those checks end the scan.
                SYSEXDES.Find(ref bOkay, GT, 1);
                if (!bOkay)
                    break;

                bOkay = SYSEXDES.TYPE.Equals("S");
                if (bOkay)
                    bOkay = SYSEXDES.CODE.TrimEnd().Equals(ARDETAIL.ITEM.TrimEnd());
                if (!bOkay)
                    break;

                // The usage check only decides whether a record is written, not whether the scan
                // goes on. For example, a usage of "*" or "13" is written, while "23" is skipped
                // and the scan reads the next record.
                bOkay = SYSEXDES.USAGE.TrimEnd().Equals("*");
                if (!bOkay)
                    bOkay = SYSEXDES.USAGE.Contains("1");
            }

            dsStockCredit.Tables["SaCreExtraDesc"].AcceptChanges();
        }
    }
}
