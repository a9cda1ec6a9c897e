/*
 * Validates a finished credit transaction, fills a caller-supplied DataSet with one SaCreHeader
 * row and a SaCreDetails row per printable line, marks the transaction as printed and picks the
 * report template file name. PrintCredit drives the flow: after its header checks it walks
 * ARDETAIL rows for the transaction in line order, calls updateCreditTransactionHeader once on the
 * first row, then updateCreditTransactionDetails per printable row, then the totals step. The
 * helpers take no record arguments and read shared buffers (ARTRANS, ARDETAIL, ARMASTER, SYSBRNCH,
 * SAMASTER and others) that earlier Find calls have positioned, so the order of calls matters. Any
 * helper result other than "OK" is logged and returned to the caller unchanged.
 */
using System;
using Brarara;
using System.Data;
using BridaRex;
using AlroRia;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Returns "OK" on success, a message string on a failed check or helper, or "" when an
        /// unexpected exception reaches the outer catch, so callers should treat anything but "OK"
        /// as failure. On success the chosen template file name is left in SCreditTemplate, and
        /// dtArtrans and dtArdetail hold freshly read rows.
        /// </summary>
        public string PrintCredit(string sTransactionNumber, ref DataSet dsStockCredit, string sTemplate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit - CREDIT NO: " + sTransactionNumber.TrimEnd() + " - LogPoint: 50000");
            string sResult = "";
            // FindArtrans positions the ARTRANS buffer, and every later check and helper reads the
            // transaction from it.
            if (!FindArtrans(sTransactionNumber))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: Transaction not found");
                return "Transaction not found";
            }
            if (!ARTRANS.TYPE.Equals("DC"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: Not a valid transaction type");
                return "Not a valid transaction type";
            }
            // This is a substring test on "S|O", so "S" or "O" passes while a value such as "SO"
            // does not.
            if (!"S|O".Contains(ARTRANS.CREATED_IN))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: This is not a stock Credit");
                return "This is not a stock Credit";
            }
            if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: This transaction is active");
                return "This transaction is active";
            }
            if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber) == null)
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: No detail lines found");
                return "No detail lines found";
            }

            sResult = string.Empty;

            try
            {
                // A new discount/tax object is built on the current connection string and passed
                // by ref to Systaxsf, whose Initialise runs before any tax data is read.
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                Systaxsf = new Systaxsf(ref PriceDiscTaxAPI, ref dataClass.sqlInterface);
                Systaxsf.Initialise();

                // Debtor and header-level tax data are loaded once here;
                // updateCreditTransactionDetails later reads line-level tax data through this same
                // PriceDiscTaxAPI instance.
                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                // bFirstPass turns true once the header row has been written, so the header is
                // added only once and only if at least one detail row exists.
                bool bFirstPass = false;
                ARDETAIL.Clear();
                // Seeding the key with this transaction and LINE_NO 0 makes the first GT Find land
                // on its lowest line; each later Find steps on from the row now in the buffer.
                ARDETAIL.TRAN_NO = sTransactionNumber;
                ARDETAIL.LINE_NO = 0.00M;
                while (true)
                {
                    ARDETAIL.Find(ref FOUND, GT, 1);
                    if (!FOUND) break;
                    // A different TRAN_NO means the scan has moved past this transaction's last
                    // line; both sides are trimmed so padded key values still compare equal.
                    if (!ARDETAIL.TRAN_NO.TrimEnd().Equals(sTransactionNumber.TrimEnd())) break;

                    // The header is written inside the loop because updateCreditTransactionHeader
                    // reads ARDETAIL.ORDER_NO, which needs the first detail row in the buffer.
                    if (!bFirstPass)
                    {
                        try
                        {
                            sResult = updateCreditTransactionHeader(dsStockCredit);
                        }
                        catch (Exception Ex)
                        {
                            dataClass.logTrace.WriteException(Ex);
                            return "MidaLix.Credit.PrintCredit: updateTransactionHeader Ex: " + Ex.Message.ToString();
                        }
                        if (!sResult.Equals("OK"))
                        {
                            dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + sResult);
                            return sResult;
                        }
                        bFirstPass = true;
                    }

                    // Need to only print the booking-in lines if they're "active" lines and the Y flag is set.
                    if ((ARDETAIL.L_TYPE.TrimEnd().Equals("C") || ARDETAIL.L_TYPE.TrimEnd().Equals("E"))
                        && !ARDETAIL.L_PRINT.TrimEnd().Equals("Y"))
                    {
                        // A skipped line gets no SaCreDetails row, but it may already have
                        // triggered the header write above if it was the first line.
                        continue;
                    }

                    try
                    {
                        sResult = updateCreditTransactionDetails(dsStockCredit);
                    }
                    catch (Exception Ex)
                    {
                        dataClass.logTrace.WriteException(Ex);
                        return "MidaLix.Credit.PrintCredit: updateTransactionDetails Ex: " + Ex.Message.ToString();
                    }
                    if (!sResult.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + sResult);
                        return sResult;
                    }
                }
                // Totals are built only after every line has been processed, so a failure on any
                // line returns before this point.
                try
                {
                    sResult = updateCreditTransactionTotals(dsStockCredit);
                }
                catch (Exception Ex)
                {
                    dataClass.logTrace.WriteException(Ex);
                    return "MidaLix.Credit.PrintCredit: updateTransactionTotals Ex: " + Ex.Message.ToString();
                }
                if (!sResult.Equals("OK"))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + sResult);
                    return sResult;
                }

                // Status needs to be changed to 2 once printed
                if (ARTRANS.STATUS < 2)
                {
                    try
                    {
                        // SYSVARS is reread before and unlocked after the status update; any
                        // exception here is logged and passed to TranUpdateException, but printing
                        // carries on and can still return "OK".
                        SYSVARS.Clear();
                        SYSVARS.Reread();
                        dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [STATUS] = 2 WHERE [TRAN_NO] = @Param", ARTRANS.TRAN_NO);
                        SYSVARS.Unlock();
                    }
                    catch (Exception Ex)
                    {
                        dataClass.logTrace.WriteException(Ex);
                        this.TranUpdateException("MidaLix.Credit.PrintCredit: Ex: " + Ex.Message.ToString());
                    }
                }


                // Both tables are cleared and reloaded from the database so they reflect the
                // STATUS change made just above.
                dtArtrans.Clear();
                dtArdetail.Clear();

                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArdetail);

                // An explicit sTemplate wins; otherwise the order is the debtor's EBSCREDIT tag,
                // then the user's SACRERPT form entry, then the group admin's entry, then the
                // literal "SACRERPT".
                if (sTemplate.Trim().Equals(string.Empty))
                {
                    // look for a EBSCREDIT SYSTAGS entry for this customer. 
                    SYSTAGS.Clear();
                    SYSTAGS.TAG_TYPE = "ARMASTER";
                    SYSTAGS.TAG_OWNER1 = ARTRANS.DEBTOR.TrimEnd();
                    SYSTAGS.TAG_OWNER2 = string.Empty;
                    SYSTAGS.TAG_CODE = "EBSCREDIT";
                    // A GE Find lands on the first key at or after the seed, so the following test
                    // checks type, owner and code to confirm an exact match rather than the next
                    // record.
                    SYSTAGS.Find(ref FOUND, GE, 1);
                    if (FOUND && SYSTAGS.TAG_CODE.TrimEnd().Equals("EBSCREDIT") && SYSTAGS.TAG_OWNER1.TrimEnd().Equals(ARTRANS.DEBTOR.TrimEnd()) && SYSTAGS.TAG_TYPE.TrimEnd().Equals("ARMASTER"))
                        SCreditTemplate = SYSTAGS.TAG_VALUE.TrimEnd();
                    else
                    {
                        string sUserName = "WEBIMPORT";
                        string sAdminOverride = "";
                        string sGroupAdmin1 = "";
                        string sGroupAdmin2 = "";
                        // The values are passed by ref, so GetGroupAdminSetting may replace
                        // sUserName as well as fill the three admin settings used below.
                        GetGroupAdminSetting(ref sUserName, ref sAdminOverride, ref sGroupAdmin1, ref sGroupAdmin2);

                        // look for a SYSFORMS entry for this user. 
                        SYSFORMS.Clear();
                        SYSFORMS.BRANCH = string.Empty;
                        SYSFORMS.USER = sUserName;
                        SYSFORMS.PROGRAM = "SACRERPT";
                        SYSFORMS.SEQUENCE = 0;
                        SYSFORMS.Find(ref FOUND, EQ, 1);
                        if (!FOUND)
                        {
                            // If not found, fall back to the group admin's entry.
                            if (sGroupAdmin2.CompareTo("Y") == 0 && sAdminOverride.CompareTo("N") == 0 &&
                                sGroupAdmin1.CompareTo("") != 0 && sUserName.TrimEnd().CompareTo(sGroupAdmin1) != 0)

                            {
                                SYSFORMS.Clear();
                                SYSFORMS.BRANCH = string.Empty;
                                SYSFORMS.USER = sGroupAdmin1;
                                SYSFORMS.PROGRAM = "SACRERPT";
                                SYSFORMS.SEQUENCE = 0;
                                SYSFORMS.Find(ref FOUND, EQ, 1);
                            }
                        }
                        // FOUND holds the result of whichever SYSFORMS Find ran last, the user's
                        // or the group admin's.
                        if (FOUND) SCreditTemplate = SYSFORMS.TEMPLATE.TrimEnd();
                        else SCreditTemplate = "SACRERPT";
                    }
                }
                else
                    SCreditTemplate = sTemplate.Trim();

                // An empty name becomes "SACRERPT.frx"; any other is lowercased and given ".frx",
                // so the fallback "SACRERPT" becomes "sacrerpt.frx" and a tag value "CredA"
                // becomes "creda.frx".
                if (SCreditTemplate.Trim().Equals(string.Empty))
                    SCreditTemplate = "SACRERPT.frx";
                else
                    SCreditTemplate = SCreditTemplate.ToLower() + ".frx";

                dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit - LogPoint: 59999");
                return "OK";
            }
            catch (Exception Ex)
            {
                // Only this failure path closes the discount/tax connection before logging;
                // control then falls through to return "".
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(Ex);
            }
            return "";
        }

        /// <summary>
        /// Builds the single SaCreHeader row from ARTRANS and the records looked up below; it
        /// expects ARTRANS to be positioned and ARDETAIL to hold the transaction's first line.
        /// </summary>
        private string updateCreditTransactionHeader(DataSet dsStockCredit)
        {

            FindSawhouse(ARTRANS.WAREHOUSE.TrimEnd());
            FindArmaster(ARTRANS.DEBTOR.TrimEnd());
            FindArsales(ARTRANS.SALESMAN.TrimEnd());
            // The branch lookup uses the warehouse's BRANCH, so FindSawhouse has to run first.
            FindSysbrnch(SAWHOUSE.BRANCH.TrimEnd());
            FindArcarier(ARTRANS.CARRIER_CODE.TrimEnd());
            FindSysexchn(ARTRANS.EXCHANGE_CODE.TrimEnd());

            // The order header is looked up only when SYSCONT_SO_INSTALL is set, keyed by the
            // first detail line's order number.
            if (SYSCONT_SO_INSTALL) FindSoheader(ARDETAIL.ORDER_NO.TrimEnd());

            DataRow NewRowInsert = dsStockCredit.Tables["SaCreHeader"].NewRow();
            NewRowInsert["branch"] = ARTRANS.SALES_BRANCH;
            NewRowInsert["tran_no"] = ARTRANS.TRAN_NO;
            NewRowInsert["company_no"] = splGetCompanyNo();
            NewRowInsert["tterms_description"] = splGetTtermsDesc();

            NewRowInsert["gst_rego"] = splGetGSTRego();
            NewRowInsert["company_abn"] = ARMASTER.REGISTRATION1;

            NewRowInsert["sys_phone"] = SYSCONT.PHONE;
            NewRowInsert["sys_company"] = SYSBRNCH.COMPANY;
            NewRowInsert["sys_add1"] = SYSBRNCH.ADDRESS1;
            NewRowInsert["sys_add2"] = SYSBRNCH.ADDRESS2;
            NewRowInsert["sys_add3"] = SYSBRNCH.ADDRESS3;
            NewRowInsert["sys_suburb"] = SYSBRNCH.SUBURB;
            NewRowInsert["sys_postcode"] = SYSBRNCH.POST_CODE;
            NewRowInsert["sys_country"] = SYSBRNCH.COUNTRY;
            NewRowInsert["sys_companyno"] = SYSBRNCH.COMPANY_NO;

            // A debtor code starting "**S" takes legal entity, name and address from the
            // transaction's delivery fields instead of ARMASTER; Substring throws on a code
            // shorter than three characters, which PrintCredit catches and returns as a message.
            if (ARTRANS.DEBTOR.Substring(0, 3).Equals("**S"))
            {
                NewRowInsert["legal_entity"] = ARTRANS.DEL_NAME;
                NewRowInsert["name"] = ARTRANS.DEL_NAME;
                NewRowInsert["address1"] = ARTRANS.DEL_ADDRESS1;
                NewRowInsert["address2"] = ARTRANS.DEL_ADDRESS2;
                NewRowInsert["address3"] = ARTRANS.DEL_ADDRESS3;
                NewRowInsert["suburb"] = ARTRANS.DEL_SUBURB;
                NewRowInsert["post_code"] = ARTRANS.DEL_POST_CODE;
                NewRowInsert["country"] = ARTRANS.DEL_COUNTRY;
            }
            else
            {
                NewRowInsert["legal_entity"] = ARMASTER.LEGAL_ENTITY;
                NewRowInsert["name"] = ARMASTER.NAME;
                NewRowInsert["address1"] = ARMASTER.ADDRESS1;
                NewRowInsert["address2"] = ARMASTER.ADDRESS2;
                NewRowInsert["address3"] = ARMASTER.ADDRESS3;
                NewRowInsert["suburb"] = ARMASTER.SUBURB;
                NewRowInsert["post_code"] = ARMASTER.POST_CODE;
                NewRowInsert["country"] = ARMASTER.COUNTRY;
            }

            NewRowInsert["phone_no"] = ARMASTER.PHONE;
            NewRowInsert["fax_no"] = ARMASTER.FAX_NO;
            NewRowInsert["email"] = ARMASTER.EMAIL1;
            NewRowInsert["contact1"] = ARMASTER.CONTACT1;
            NewRowInsert["contact2"] = ARMASTER.CONTACT2;
            NewRowInsert["terms"] = ARMASTER.TERMS;
            NewRowInsert["price_code"] = ARMASTER.PRICE_CODE;

            NewRowInsert["debtor"] = ARTRANS.DEBTOR;
            NewRowInsert["del_name"] = ARTRANS.DEL_NAME;
            NewRowInsert["del_add1"] = ARTRANS.DEL_ADDRESS1;
            NewRowInsert["del_add2"] = ARTRANS.DEL_ADDRESS2;
            NewRowInsert["del_add3"] = ARTRANS.DEL_ADDRESS3;
            NewRowInsert["del_sub"] = ARTRANS.DEL_SUBURB;
            NewRowInsert["del_postcode"] = ARTRANS.DEL_POST_CODE;
            NewRowInsert["del_country"] = ARTRANS.DEL_COUNTRY;
            NewRowInsert["del_inst1"] = ARTRANS.DEL_INST1;
            NewRowInsert["del_inst2"] = ARTRANS.DEL_INST2;
            NewRowInsert["date_raised"] = ARTRANS.DATE_RAISED;
            NewRowInsert["cust_order"] = ARTRANS.CUST_ORDER;
            NewRowInsert["department"] = ARTRANS.DEPARTMENT;
            NewRowInsert["salesman"] = ARTRANS.SALESMAN;
            NewRowInsert["hdr_warehouse"] = ARTRANS.WAREHOUSE;
            NewRowInsert["rating"] = ARMASTER.RATING;
            NewRowInsert["delivery_run"] = ARTRANS.DELIVERY_RUN;
            NewRowInsert["exchange_code"] = ARTRANS.EXCHANGE_CODE;
            NewRowInsert["trading_terms"] = ARTRANS.TRADING_TERMS;
            NewRowInsert["no_of_boxes"] = ARTRANS.NUM_OF_BOXES;

            NewRowInsert["carrier"] = ARCARIER.NAME;

            // When no order header is found, order_no and order_date keep the column defaults.
            if (SYSCONT_SO_INSTALL && SOHEADER.Found())
            {
                NewRowInsert["order_no"] = SOHEADER.ORDER_NO;
                NewRowInsert["order_date"] = SOHEADER.DATE_RAISED;
            }

            NewRowInsert["exch_country"] = SYSEXCHN.COUNTRY;
            NewRowInsert["carrier_name"] = ARCARIER.NAME;

            NewRowInsert["branch_fax1"] = SYSBRNCH.FAX_NO1;
            NewRowInsert["branch_phone1"] = SYSBRNCH.PHONE1;

            NewRowInsert["operator"] = ARTRANS.OPERATOR;

            NewRowInsert["usercategory1"] = ARMASTER.USER_CATEGORY_1;
            NewRowInsert["usercategory2"] = ARMASTER.USER_CATEGORY_2;
            NewRowInsert["usercategory3"] = ARMASTER.USER_CATEGORY_3;
            NewRowInsert["usercategory4"] = ARMASTER.USER_CATEGORY_4;
            NewRowInsert["usercategory5"] = ARMASTER.USER_CATEGORY_5;
            NewRowInsert["usercategory6"] = ARMASTER.USER_CATEGORY_6;
            NewRowInsert["drop_sequence"] = ARTRANS.DROP_SEQ;
            NewRowInsert["postal_string"] = sGetPostalString();
            NewRowInsert["warehouse"] = ARTRANS.WAREHOUSE;
            NewRowInsert["abn_number"] = ARMASTER.REGISTRATION1;
            NewRowInsert["salesmanname"] = ARTRANS.SALESMAN;
            NewRowInsert["cust_territory"] = ARMASTER.CUST_TERRITORY;

            // Use the transaction's sales branch rather than the default branch when there are multiple branches
            NewRowInsert["sales_branch"] = ARTRANS.SALES_BRANCH;

            // The sys_ columns above describe the warehouse's branch; when the sales branch
            // differs, SYSBRNCH is reloaded so the sb_sys_ columns describe the sales branch, and
            // the buffer stays on it afterwards.
            if (!SYSBRNCH.BRANCH.TrimEnd().Equals(ARTRANS.SALES_BRANCH.TrimEnd()))
            {
                FindSysbrnch(ARTRANS.SALES_BRANCH.TrimEnd());
            }

            NewRowInsert["sales_branchdesc"] = SYSBRNCH.COMPANY;
            NewRowInsert["sb_sys_contact1"] = SYSBRNCH.CONTACT1;
            NewRowInsert["sb_sys_position1"] = SYSBRNCH.POSITION1;
            NewRowInsert["sb_sys_email1"] = SYSBRNCH.EMAIL1;
            NewRowInsert["sb_sys_company"] = SYSBRNCH.COMPANY;
            NewRowInsert["sb_sys_phone1"] = SYSBRNCH.PHONE1;
            NewRowInsert["sb_sys_fax"] = SYSBRNCH.FAX_NO1;
            NewRowInsert["sb_sys_add1"] = SYSBRNCH.ADDRESS1;
            NewRowInsert["sb_sys_add2"] = SYSBRNCH.ADDRESS2;
            NewRowInsert["sb_sys_add3"] = SYSBRNCH.ADDRESS3;
            NewRowInsert["sb_sys_suburb"] = SYSBRNCH.SUBURB;
            NewRowInsert["sb_sys_postcode"] = SYSBRNCH.POST_CODE;
            NewRowInsert["sb_sys_country"] = SYSBRNCH.COUNTRY;
            NewRowInsert["sb_sys_companyno"] = SYSBRNCH.COMPANY_NO;
            NewRowInsert["sb_sys_registration1"] = SYSBRNCH.REGISTRATION1;

            // AcceptChanges marks the new row Unchanged, leaving the DataSet with no pending
            // changes.
            dsStockCredit.Tables["SaCreHeader"].Rows.Add(NewRowInsert);
            dsStockCredit.Tables["SaCreHeader"].AcceptChanges();

            return "OK";
        }
        /// <summary>
        /// Adds one SaCreDetails row for the ARDETAIL line now in the buffer; stock items get
        /// product and price data, non-comment lines get pricing and tax, and every line gets
        /// customer-specific and reason-code columns.
        /// </summary>
        private string updateCreditTransactionDetails(DataSet dsStockCredit)
        {
            decimal nLineValue = 0.00M;
            int InsertLines = 0;

            DataRow NewRowInsert = dsStockCredit.Tables["SaCreDetails"].NewRow();

            NewRowInsert["tran_no"] = ARDETAIL.TRAN_NO;
            NewRowInsert["lineno"] = ARDETAIL.LINE_NO;
            NewRowInsert["description"] = ARDETAIL.DESCRIPTION;
            NewRowInsert["altstkcode"] = string.Empty;

            // For stock items SAMASTER is found by warehouse and item, and the stock-only columns
            // (prices, brand, units, barcode) are filled from it.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                FindSamaster(ARDETAIL.WAREHOUSE.TrimEnd(), ARDETAIL.ITEM.TrimEnd());

                NewRowInsert["det_warehouse"] = ARDETAIL.WAREHOUSE;

                // bTransCustPrice chooses between the price stored on the line and one recomputed
                // from the customer's price code.
                if (bTransCustPrice)
                    NewRowInsert["customer_price"] = ARDETAIL.CUST_PRICE;
                else
                    NewRowInsert["customer_price"] = PriceDiscTaxAPI.PriceCodePrice(ARDETAIL.DEBTOR, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARMASTER.PRICE_CODE);

                NewRowInsert["prod_group"] = SAMASTER.PROD_GROUP;
                NewRowInsert["prod_class"] = SAMASTER.PROD_CLASS;

                NewRowInsert["brand"] = SAMASTER.BRAND;
                NewRowInsert["units"] = SAMASTER.UNITS;
                NewRowInsert["price1"] = SAMASTER.PRICE1;
                NewRowInsert["price2"] = SAMASTER.PRICE2;
                NewRowInsert["price3"] = SAMASTER.PRICE3;
                NewRowInsert["price4"] = SAMASTER.PRICE4;
                NewRowInsert["price5"] = SAMASTER.PRICE5;
                NewRowInsert["price6"] = SAMASTER.PRICE6;
                NewRowInsert["price7"] = SAMASTER.PRICE7;
                NewRowInsert["price8"] = SAMASTER.PRICE8;
                NewRowInsert["price9"] = SAMASTER.PRICE9;
                NewRowInsert["price10"] = SAMASTER.PRICE10;
                NewRowInsert["price11"] = SAMASTER.PRICE11;
                NewRowInsert["price12"] = SAMASTER.PRICE12;
                NewRowInsert["price13"] = SAMASTER.PRICE13;
                NewRowInsert["price14"] = SAMASTER.PRICE14;
                NewRowInsert["price15"] = SAMASTER.PRICE15;

                NewRowInsert["brand_description"] = getBrandDesc();
                NewRowInsert["altstkcode"] = SAMASTER.ALT_STOCK_CODE;
                NewRowInsert["barcode"] = SAMASTER.BAR_CODE;
            }

            // Comment lines skip all pricing and tax columns and keep only description,
            // customer-specific and reason data.
            if (!IsComment(ARDETAIL.ITEM))
            {
                NewRowInsert["item"] = ARDETAIL.ITEM;
                // special_price is set only for a positive quantity; otherwise it keeps the column
                // default.
                if (ARDETAIL.QUANTITY > 0.00M) NewRowInsert["special_price"] = ARDETAIL.PRICE;
                NewRowInsert["amount"] = ARDETAIL.EXTENSION;

                // The line's stored tax data is loaded first; EnterTaxDetailData is then called
                // with quantity 1, so nThisNett, nThisTax, nThisDiscount and nThisGross hold
                // per-unit values in shared fields.
                PriceDiscTaxAPI.ReadTaxDetailData("C", ARTRANS.TYPE, ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, "", ARDETAIL, PriceDiscTaxAPI.ArdetailTaxField(ARDETAIL), SYSDTTAX);

                if (IsStockCode(ARDETAIL.ITEM))
                {
                    string sBCWarehouse = ARDETAIL.WAREHOUSE;
                    PriceDiscTaxAPI.GetSamaster(ARDETAIL.ITEM, ref sBCWarehouse);

                    PriceDiscTaxAPI.EnterTaxDetailData("C", "S", ARDETAIL.ITEM, 1.00M, ARDETAIL.PRICE, ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
                }
                else
                {
                    // For non-stock items the stock fields are cleared and the pricing unit set to
                    // 1, so values left from an earlier stock line do not feed this calculation.
                    PriceDiscTaxAPI.ClearSamasterFieldsValue();
                    PriceDiscTaxAPI.samasterPricingUnit = 1.00M;
                    PriceDiscTaxAPI.EnterTaxDetailData("C", "S", "", 1.00M, ARDETAIL.PRICE, ARDETAIL.DISC_PERCENT, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
                }

                NewRowInsert["price_inc_tax"] = nThisNett;
                NewRowInsert["price"] = ARDETAIL.PRICE;
                NewRowInsert["tax_value"] = ARDETAIL.TAX;
                // "*" flags any line whose tax is non-zero, including negative tax.
                NewRowInsert["tax_flag"] = (!ARDETAIL.TAX.Equals(0.00M) ? "*" : "");
                NewRowInsert["extension"] = ARDETAIL.EXTENSION;

                NewRowInsert["disc_percent"] = ARDETAIL.DISC_PERCENT;
                NewRowInsert["discount"] = ARDETAIL.DISCOUNT;
                NewRowInsert["special_price_flag"] = splGetSpecialPriceFlag();
                // PRICE 50 with DISC_PERCENT 10 gives 50 - 0.10 × 50 = 45, rounded to
                // SYSCONT_SA_PRICE_ROUND places.
                NewRowInsert["price_inc_discount"] = DecimalEx.Round(ARDETAIL.PRICE - (ARDETAIL.DISC_PERCENT / 100) * ARDETAIL.PRICE, SYSCONT_SA_PRICE_ROUND);
                NewRowInsert["extextax"] = ARDETAIL.EXTENSION - ARDETAIL.TAX;

                // Six separate lookups fetch the "DI" tax detail amounts for slots 1 to 6 of this
                // line.
                NewRowInsert["taxdetamount1"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 1);
                NewRowInsert["taxdetamount2"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 2);
                NewRowInsert["taxdetamount3"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 3);
                NewRowInsert["taxdetamount4"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 4);
                NewRowInsert["taxdetamount5"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 5);
                NewRowInsert["taxdetamount6"] = splGetDetailTaxAmount("DI", ARDETAIL.TRAN_NO, ARDETAIL.LINE_NO, 6);
                // A fixed tenth is added regardless of the line's tax, so PRICE 50 gives 55.
                NewRowInsert["price_inc_tax1"] = ARDETAIL.PRICE + (ARDETAIL.PRICE / 10);

                NewRowInsert["gross"] = ARDETAIL.GROSS;
            }

            if (IsStockCode(ARDETAIL.ITEM))
            {
                // Customer-specific code, description and units are looked up only for stock
                // items; other lines use their own item and description.
                NewRowInsert["custspecitem"] = Get_Cust_Stock_Code(ARDETAIL.DEBTOR, ARMASTER.CENTRAL_DEBTOR, ARDETAIL.ITEM);
                NewRowInsert["custspecitemdesc"] = Get_Cust_Stock_Desc(ARDETAIL.DEBTOR, ARDETAIL.ITEM, ARDETAIL.DESCRIPTION);
                NewRowInsert["cust_units"] = Get_Cust_Unit(ARDETAIL.DEBTOR, ARDETAIL.ITEM, NewRowInsert["units"].ToString());
            }
            else
            {
                NewRowInsert["custspecitem"] = ARDETAIL.ITEM;
                NewRowInsert["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
                NewRowInsert["cust_units"] = string.Empty;
            }

            // Empty customer-specific values fall back to the line's item, description and units;
            // "units" is filled only for stock items, so other lines end up with an empty or
            // default value.
            if (NewRowInsert["custspecitem"].ToString().TrimEnd().Equals(string.Empty)) NewRowInsert["custspecitem"] = ARDETAIL.ITEM;
            if (NewRowInsert["custspecitemdesc"].ToString().TrimEnd().Equals(string.Empty)) NewRowInsert["custspecitemdesc"] = ARDETAIL.DESCRIPTION;
            if (NewRowInsert["cust_units"].ToString().TrimEnd().Equals(string.Empty)) NewRowInsert["cust_units"] = NewRowInsert["units"].ToString();

            NewRowInsert["cust_price"] = ARDETAIL.CUST_PRICE;
            NewRowInsert["reasoncode"] = ARDETAIL.REASON_CODE;
            NewRowInsert["reasoncodedesc1"] = getReasonCodeDesc1(ARDETAIL.REASON_CODE);
            NewRowInsert["reasoncodedesc2"] = getReasonCodeDesc2(ARDETAIL.REASON_CODE);

            dsStockCredit.Tables["SaCreDetails"].Rows.Add(NewRowInsert);
            dsStockCredit.Tables["SaCreDetails"].AcceptChanges();

            // Extra descriptions and batches are written only for stock items and only after the
            // detail row has been added.
            if (IsStockCode(ARDETAIL.ITEM))
            {
                if (tblCheckForExtraDesc(dsStockCredit)) writeCreditExtraDescriptions(dsStockCredit);
                if (tblCheckForBatches(dsStockCredit)) writeCreditBatches(dsStockCredit);
            }

            return "OK";
        }
        /// <summary>
        /// Returns the reason code's first description, or an empty string when the trimmed code
        /// has no ARRECODE record.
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
        /// Runs its own Find rather than reusing the one above, so each detail line costs two
        /// reason-code lookups; returns an empty string when none is found.
        /// </summary>
        private string getReasonCodeDesc2(string sReasonCode)
        {
            ARRECODE.Clear();
            ARRECODE.REASON_CODE = sReasonCode.Trim();
            ARRECODE.Find(ref FOUND, EQ, 1);
            if (!FOUND) return string.Empty;
            else return ARRECODE.DESCRIPTION_2;
        }
    }
}
