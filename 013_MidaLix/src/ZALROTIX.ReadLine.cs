/*
 * Reads an imported sales order one detail line per call, flattening each DETAIL row and its
 * parent header row into the class's READ_* and related fields. ReadLine uses
 * detailRecordInProcess as a cursor: each successful call fills the fields for the current row and
 * then advances it, and once the cursor reaches the row count it raises SEQEOF instead. Header
 * values are re-read for every line, and the values of the previous line's order are first copied
 * into the LAST_* fields. Debtor and stock records are looked up through dataClass, whose found
 * flags and record fields later steps of ReadLine depend on. SOHEADER_FIND and ARHISHEA_Exists are
 * separate parameterised lookups against the database, and the first caches what it finds in the
 * soheader_* fields.
 */
namespace MidaLix
{
    using System;

    public partial class ZALROTIX
    {
        /// <summary>
        /// Reads the DETAIL row at detailRecordInProcess and its parent header row into instance
        /// fields. Missing optional columns, unparsable numbers and null dates fall back to
        /// defaults. sSubstitute is a stock code tried when the line's own item is not found in the
        /// stock master; a blank value disables that retry.
        /// </summary>
        internal void ReadLine(string sSubstitute)
        {
            // The cursor equals the row count only after the last row has been consumed, so SEQEOF
            // is set and nothing else changes. With 3 detail rows, calls with the cursor at 0, 1
            // and 2 read lines, and the fourth call sets SEQEOF.
            if (this.detailRecordInProcess == this.importDataSet.Tables["DETAIL"].Rows.Count)
            {
                this.SEQEOF = true;
            }
            else
            {
                // These copies are taken before any field is overwritten, so LAST_* hold the
                // purchase order, debtor and order number of the line read by the previous call.
                this.LAST_PO_NO = this.GENERATED_PO_NO;
                this.LAST_DEBTOR = this.READ_DEBTOR;
                this.LAST_ORDER_NO = this.READ_ORDER_NO;
                // The header comes from the detail row's parent through the "SalesOrder" relation,
                // so every line takes its order-level settings from its own header and not from
                // the first one read.
                this.headerRecordInProcess = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess].GetParentRow("SalesOrder");
                this.OVERWRITE_SO = this.headerRecordInProcess["OVERWRITE_SO"].ToString().ToUpper() == "Y";
                // CUSTOMER_SPECIFIC and CHECK_PRICE are optional header columns. Without them,
                // customer-specific item mapping is off and CHECK_PRICE is "N".
                if (this.headerRecordInProcess.Table.Columns.Contains("CUSTOMER_SPECIFIC"))
                {
                    this.CUST_SPECIFIC = this.headerRecordInProcess["CUSTOMER_SPECIFIC"].ToString().ToUpper() == "Y";
                }
                else
                {
                    this.CUST_SPECIFIC = false;
                }
                this.INC_PRICE = this.headerRecordInProcess["INC_PRICE"].ToString().ToUpper() == "Y";
                if (this.headerRecordInProcess.Table.Columns.Contains("CHECK_PRICE"))
                {
                    this.CHECK_PRICE = this.headerRecordInProcess["CHECK_PRICE"].ToString().ToUpper();
                }
                else
                {
                    this.CHECK_PRICE = "N";
                }
                this.INC_WAREHOUSE = this.headerRecordInProcess["INC_WAREHOUSE"].ToString().ToUpper() == "Y";
                this.SUPPLIED_LINE_NUMBERS = this.headerRecordInProcess["SUPPLIED_LINE_NUMBERS"].ToString().ToUpper() == "Y";
                // Line numbers are taken from the file only when the header says they are
                // supplied, and ACCUMULATE_FIG is cleared in that case. When they are not
                // supplied, READ_LINE_NUMBER is not touched here.
                if (this.SUPPLIED_LINE_NUMBERS)
                {
                    this.READ_LINE_NUMBER = new decimal(0, 0, 0, false, 2);
                    this.ACCUMULATE_FIG = false;
                    // A blank or non-numeric LINE_NUMBER leaves the line number at 0.00.
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["LINE_NUMBER"].ToString(), out this.READ_LINE_NUMBER))
                    {
                        this.READ_LINE_NUMBER = new decimal(0, 0, 0, false, 2);
                    }
                }
                this.READ_ORDER_NO = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["ORDER_NO"].ToString().ToUpper();
                this.READ_DEBTOR = this.headerRecordInProcess["DEBTOR"].ToString().ToUpper();
                this.CheckDebtorTag();
                // The debtor master is fetched only when no record is loaded or the loaded one
                // belongs to another debtor, so consecutive lines for the same debtor reuse the
                // record already in dataClass.
                if (!this.dataClass.ARMASTER_Found || (this.dataClass.armaster_CODE != this.READ_DEBTOR))
                {
                    this.dataClass.ARMASTER_FIND(this.READ_DEBTOR);
                }
                this.READ_DELIVERY_RUN = this.headerRecordInProcess["DELIVERY_RUN"].ToString().ToUpper();
                this.READ_CARRIER = this.headerRecordInProcess["CARRIER_CODE"].ToString().ToUpper();
                this.READ_DEL_CHARGE_TYPE = this.headerRecordInProcess["CHARGE_TYPE"].ToString().ToUpper();
                this.DELIVERY_ADDRESS_TYPE = this.headerRecordInProcess["DELIVERY_ADDRESS_TYPE"].ToString().Trim().ToUpper();
                this.READ_DEL_NAME = this.headerRecordInProcess["DEL_NAME"].ToString();
                this.READ_DEL_ADDRESS1 = this.headerRecordInProcess["DEL_ADDRESS1"].ToString();
                this.READ_DEL_ADDRESS2 = this.headerRecordInProcess["DEL_ADDRESS2"].ToString();
                this.READ_DEL_ADDRESS3 = this.headerRecordInProcess["DEL_ADDRESS3"].ToString();
                this.READ_DEL_SUBURB = this.headerRecordInProcess["DEL_SUBURB"].ToString();
                this.READ_DEL_POST_CODE = this.headerRecordInProcess["DEL_POST_CODE"].ToString();
                this.READ_DEL_COUNTRY = this.headerRecordInProcess["DEL_COUNTRY"].ToString();
                this.READ_DEL_INST1 = this.headerRecordInProcess["DEL_INST1"].ToString();
                this.READ_DEL_INST2 = this.headerRecordInProcess["DEL_INST2"].ToString();
                // CalculateTax is changed only when the CALCULATETAX column exists. Then any value
                // except "N" (after trimming and upper-casing) turns it on, so blank or "Y" both
                // give true.
                if (this.headerRecordInProcess.Table.Columns.Contains("CALCULATETAX"))
                {
                    this.READ_CALCULATETAX = this.headerRecordInProcess["CALCULATETAX"].ToString().Trim().ToUpper();
                    this.CalculateTax = true;
                    if (this.READ_CALCULATETAX == "N")
                    {
                        this.CalculateTax = false;
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("CONTACT"))
                {
                    this.READ_CONTACT = this.headerRecordInProcess["CONTACT"].ToString();
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("JOB_NO"))
                {
                    this.READ_JOB_NO = this.headerRecordInProcess["JOB_NO"].ToString().ToUpper();
                }
                this.READ_SALESMAN = this.headerRecordInProcess["SALESMAN"].ToString().ToUpper();
                // An unparsable STATUS becomes 1.00, since decimal(100, 0, 0, false, 2) is 100
                // scaled by two places.
                if (!decimal.TryParse(this.headerRecordInProcess["STATUS"].ToString(), out this.READ_HEADER_STATUS))
                {
                    this.READ_HEADER_STATUS = new decimal(100, 0, 0, false, 2);
                }
                // Only 1, 2 and 4 are kept, compared by value, so "2.0" counts as 2. Any other
                // status, such as 3 or 0, becomes 1.00.
                if ((!this.READ_HEADER_STATUS.Equals(decimal.One) && !this.READ_HEADER_STATUS.Equals(new decimal(2))) && !this.READ_HEADER_STATUS.Equals(new decimal(4)))
                {
                    this.READ_HEADER_STATUS = new decimal(100, 0, 0, false, 2);
                }
                // FORWARD_ORDER comes from the status as imported, before the bCyretro override.
                // A status of 2 still marks a forward order even when the header status is then
                // forced to 4.
                this.FORWARD_ORDER = this.READ_HEADER_STATUS.Equals(new decimal(2));
                // When bCyretro is set, the header status is forced to 4 whatever was imported.
                if (this.bCyretro)
                {
                    this.READ_HEADER_STATUS = new decimal(4);
                }
                // The discount and charge rate default to 0.00 when the header value is blank or
                // non-numeric.
                this.READ_TRADE_DISC_PERCENT = new decimal(0, 0, 0, false, 2);
                if (!decimal.TryParse(this.headerRecordInProcess["DISC_PERCENT"].ToString(), out this.READ_TRADE_DISC_PERCENT))
                {
                    this.READ_TRADE_DISC_PERCENT = new decimal(0, 0, 0, false, 2);
                }
                this.READ_DEL_CHARGE_RATE = new decimal(0, 0, 0, false, 2);
                if (!decimal.TryParse(this.headerRecordInProcess["CHARGE_RATE"].ToString(), out this.READ_DEL_CHARGE_RATE))
                {
                    this.READ_DEL_CHARGE_RATE = new decimal(0, 0, 0, false, 2);
                }
                // A null DATE_RAISED, or one on DateTime.MinValue's date, is replaced with today's
                // date. Any other value is cut to its date part.
                if ((this.headerRecordInProcess["DATE_RAISED"] == DBNull.Value) || (Convert.ToDateTime(this.headerRecordInProcess["DATE_RAISED"]).Date == DateTime.MinValue.Date))
                {
                    this.ORDER_DATE = DateTime.Now.Date;
                }
                else
                {
                    this.ORDER_DATE = ((DateTime)this.headerRecordInProcess["DATE_RAISED"]).Date;
                }
                // DEL_DATE follows the same rule and becomes the default delivery date for each
                // line further down.
                if ((this.headerRecordInProcess["DEL_DATE"] == DBNull.Value) || (Convert.ToDateTime(this.headerRecordInProcess["DEL_DATE"]).Date == DateTime.MinValue.Date))
                {
                    this.READ_DEL_DATE = DateTime.Now.Date;
                }
                else
                {
                    this.READ_DEL_DATE = Convert.ToDateTime(this.headerRecordInProcess["DEL_DATE"]).Date;
                }
                this.READ_CUST_ORDER = this.headerRecordInProcess["CUST_ORDER"].ToString().Trim();
                // The generated purchase order number is the customer order with a non-zero subset
                // appended. For example, CUST_ORDER "PO123" with SUB_SET_NUM "3" gives "PO123/3",
                // while "0" or a blank subset leaves "PO123".
                this.GENERATED_PO_NO = this.READ_CUST_ORDER;
                this.READ_PO_SUBSET = this.headerRecordInProcess["SUB_SET_NUM"].ToString().Trim();
                if (!this.READ_PO_SUBSET.Trim().Equals(string.Empty))
                {
                    if (!this.READ_PO_SUBSET.Trim().Equals("0"))
                        this.GENERATED_PO_NO = this.GENERATED_PO_NO + "/" + this.READ_PO_SUBSET;
                }
                this.READ_DEL_ADDRESS_CODE = this.headerRecordInProcess["DELIV_NUM"].ToString().Trim();
                // DELIV_NUM is kept both as the raw trimmed text and as an integer. Text such as
                // "12" gives 12, and blank or non-numeric text gives 0.
                if (!int.TryParse(this.READ_DEL_ADDRESS_CODE, out this.READ_DEL_ADDRESS_CODE_INT))
                {
                    this.READ_DEL_ADDRESS_CODE_INT = 0;
                }
                // Convert.ToInt16 throws on blank, non-numeric or out-of-range text, and every
                // such failure is turned into 0.
                if (this.headerRecordInProcess.Table.Columns.Contains("EDI_ORDER"))
                {
                    try
                    {
                        this.READ_EDI_ORDER = Convert.ToInt16(this.headerRecordInProcess["EDI_ORDER"].ToString());
                    }
                    catch (Exception)
                    {
                        this.READ_EDI_ORDER = 0;
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SUPPLIER_ID"))
                {
                    this.READ_SUPPLIER_ID = this.headerRecordInProcess["SUPPLIER_ID"].ToString();
                }
                // Each header spare number is set only when its column exists, and an unparsable
                // value becomes 0.00. Without the column, the field keeps whatever value it
                // already had.
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_1"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_1"].ToString(), out this.READ_HEADER_SPARE_NUM_1))
                    {
                        this.READ_HEADER_SPARE_NUM_1 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_2"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_2"].ToString(), out this.READ_HEADER_SPARE_NUM_2))
                    {
                        this.READ_HEADER_SPARE_NUM_2 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_3"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_3"].ToString(), out this.READ_HEADER_SPARE_NUM_3))
                    {
                        this.READ_HEADER_SPARE_NUM_3 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_4"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_4"].ToString(), out this.READ_HEADER_SPARE_NUM_4))
                    {
                        this.READ_HEADER_SPARE_NUM_4 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_5"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_5"].ToString(), out this.READ_HEADER_SPARE_NUM_5))
                    {
                        this.READ_HEADER_SPARE_NUM_5 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_6"))
                {
                    if (!decimal.TryParse(this.headerRecordInProcess["SPARE_NUM_6"].ToString(), out this.READ_HEADER_SPARE_NUM_6))
                    {
                        this.READ_HEADER_SPARE_NUM_6 = new decimal(0, 0, 0, false, 2);
                    }
                }
                // A parsed spare date is cut to midnight, and unparsable text becomes
                // DateTime.MinValue.
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_DATE_1"))
                {
                    if (!DateTime.TryParse(this.headerRecordInProcess["SPARE_DATE_1"].ToString(), out this.READ_HEADER_SPARE_DATE_1))
                    {
                        this.READ_HEADER_SPARE_DATE_1 = DateTime.MinValue.Date;
                    }
                    else
                    {
                        this.READ_HEADER_SPARE_DATE_1 = this.READ_HEADER_SPARE_DATE_1.Date;
                    }
                }
                if (this.headerRecordInProcess.Table.Columns.Contains("SPARE_STR"))
                {
                    this.READ_HEADER_SPARE_STR = this.headerRecordInProcess["SPARE_STR"].ToString();
                }
                // The detail status defaults to 1.00 when unparsable. A forward order then
                // overrides it with 2.00 whatever the line carried.
                if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["STATUS"].ToString(), out this.READ_DETAIL_STATUS))
                {
                    this.READ_DETAIL_STATUS = new decimal(100, 0, 0, false, 2);
                }
                if (this.FORWARD_ORDER)
                    this.READ_DETAIL_STATUS = new decimal(200, 0, 0, false, 2);
                // The bCyretro override is applied again at this point, so the header status is 4
                // for every line when the flag is set.
                if (this.bCyretro)
                {
                    this.READ_HEADER_STATUS = new decimal(4);
                }
                string ITEM = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["ITEM"].ToString().ToUpper();
                // PadRight(2) makes the item code at least two characters long, so Substring
                // cannot throw. An item of "A" gives "A ", and an empty item gives two spaces.
                string mid = ITEM.PadRight(2).Substring(0, 2);
                // These flags are reset for every line, so a mapping found on one line does not
                // carry over to the next.
                this.CUST_SC_EXISTS = false;
                this.bConvertCustQuantity = true;
                // With customer-specific items, the file carries the customer's own code. That
                // code is mapped to a base stock code using the debtor and its central debtor, and
                // the mapping supplies the unit volume, decimal places and the four rounding
                // flags.
                if (this.CUST_SPECIFIC)
                {
                    this.READ_CUST_ITEM = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["ITEM"].ToString().Trim().ToUpper();
                    this.READ_ITEM = this.READ_CUST_ITEM;
                    // FOUND is assigned the debtor-found flag and tested in the same expression.
                    // With no debtor record, CUST_SC_EXISTS stays false and the item goes to the
                    // ordinary stock lookup below.
                    if (this.FOUND = this.dataClass.ARMASTER_Found)
                    {
                        if (this.Find_Base_Stock_Code(this.dataClass.armaster_CODE, this.dataClass.armaster_CENTRAL_DEBTOR, this.READ_CUST_ITEM))
                        {
                            this.READ_ITEM = this.SACUSSTK.STOCK_CODE;
                            this.CUST_SC_EXISTS = true;
                            // Quantities are marked for conversion unless the customer unit is
                            // "BASE", compared without regard to case.
                            this.bConvertCustQuantity = !this.SACUSSTK.CUST_UNIT.ToUpper().Equals("BASE");
                            this.dcCustVolume = this.SACUSSTK.CUST_VOLUME;
                            this.iCustDecPlaces = Convert.ToUInt16(this.SACUSSTK.CUST_DEC_PLACES);
                            this.cFrBaseQtyRnd = Convert.ToChar(this.SACUSSTK.FR_BASE_QTY_RND);
                            this.cFrBasePriRnd = Convert.ToChar(this.SACUSSTK.FR_BASE_PRI_RND);
                            this.cToBaseQtyRnd = Convert.ToChar(this.SACUSSTK.TO_BASE_QTY_RND);
                            this.cToBasePriRnd = Convert.ToChar(this.SACUSSTK.TO_BASE_PRI_RND);
                        }
                        else
                        {
                            // An unmapped customer item, like a non-customer-specific order, gets
                            // a volume of 1, zero decimal places and 'N' for every rounding flag.
                            this.CUST_SC_EXISTS = false;
                            this.dcCustVolume = decimal.One;
                            this.iCustDecPlaces = 0;
                            this.cFrBaseQtyRnd = 'N';
                            this.cFrBasePriRnd = 'N';
                            this.cToBaseQtyRnd = 'N';
                            this.cToBasePriRnd = 'N';
                        }
                    }
                }
                else
                {
                    this.CUST_SC_EXISTS = false;
                    this.dcCustVolume = decimal.One;
                    this.iCustDecPlaces = 0;
                    this.cFrBaseQtyRnd = 'N';
                    this.cFrBasePriRnd = 'N';
                    this.cToBaseQtyRnd = 'N';
                    this.cToBasePriRnd = 'N';
                }
                // Without a customer mapping, READ_ITEM is the raw item code from the file and is
                // checked against the stock master.
                if (!this.CUST_SC_EXISTS)
                {
                    this.READ_ITEM = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["ITEM"].ToString().Trim().ToUpper();
                    // Items whose first two characters are "/C", "/M", "/F" or "/O" skip the stock
                    // master lookup altogether. Any other item, including other codes starting
                    // with "/", is looked up.
                    if (!(mid.StartsWith("/") && "/C|/M|/F|/O".Contains(mid)))
                    {
                        // The warehouse-specific lookup is used only when the header includes
                        // warehouses and multiple warehouses are enabled. Otherwise the item is
                        // looked up without a warehouse. In both cases the substitute code is
                        // tried once if the first lookup fails.
                        if (this.INC_WAREHOUSE && this.MULTI_WAREHOUSE)
                        {
                            this.FOUND = this.dataClass.SAMASTER_FIND(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["WAREHOUSE"].ToString().ToUpper(), this.READ_ITEM);
                            if (!this.FOUND && !sSubstitute.Trim().Equals(string.Empty))
                                this.FOUND = this.dataClass.SAMASTER_FIND(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["WAREHOUSE"].ToString().ToUpper(), sSubstitute);

                        }
                        else
                        {
                            this.FOUND = this.dataClass.SAMASTER_FIND(this.READ_ITEM);
                            if (!this.FOUND && !sSubstitute.Trim().Equals(string.Empty))
                                this.FOUND = this.dataClass.SAMASTER_FIND(sSubstitute);
                        }
                        // When a stock record was found, its decimal places replace the zero set
                        // above.
                        if (this.dataClass.SAMASTER_Found)
                            this.iCustDecPlaces = (ushort)this.dataClass.samaster_DECIMAL_PLACES;
                    }
                }
                this.READ_DISSECTION = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DISSECTION"].ToString().Trim().ToUpper();
                this.READ_DISSECTION_COS = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DISSECTION_COS"].ToString().Trim().ToUpper();
                this.READ_DESCRIPTION = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DESCRIPTION"].ToString().Trim();
                // A null QUANTITY becomes 0. Any other value is unboxed directly, so the column
                // has to hold decimal values. The customer quantity starts equal to the ordered
                // quantity.
                if (this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["QUANTITY"] == DBNull.Value)
                {
                    this.READ_ORD_QTY = 0M;
                    this.READ_CUST_ORD_QTY = 0M;
                }
                else
                {
                    this.READ_ORD_QTY = (decimal)this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["QUANTITY"];
                    this.READ_CUST_ORD_QTY = this.READ_ORD_QTY;
                }
                this.READ_BO_QTY = 0M;
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("BO_QTY"))
                {
                    if (this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["BO_QTY"] == DBNull.Value)
                    {
                        this.READ_BO_QTY = 0M;
                        this.READ_CUST_BO_QTY = 0M;
                    }
                    else
                    {
                        this.READ_BO_QTY = (decimal)this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["BO_QTY"];
                        this.READ_CUST_BO_QTY = this.READ_BO_QTY;
                    }
                }
                // Back-order quantity is limited by the ordered quantity. A negative order gets no
                // back order, and a back order of 5 on an order of 3 is cut to 3.
                if (this.READ_ORD_QTY < decimal.Zero)
                    this.READ_BO_QTY = 0M;
                if (!this.READ_BO_QTY.Equals(decimal.Zero) && (this.READ_BO_QTY > this.READ_ORD_QTY))
                {
                    this.READ_BO_QTY = this.READ_ORD_QTY;
                    this.READ_CUST_BO_QTY = this.READ_BO_QTY;
                }
                // WEBORDERID is read from the header on every line and defaults to 0.00 when blank
                // or non-numeric.
                if (!decimal.TryParse(this.headerRecordInProcess["WEBORDERID"].ToString(), out this.READ_WEBORDERID))
                {
                    this.READ_WEBORDERID = new decimal(0, 0, 0, false, 2);
                }
                this.READ_BATCH = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["BATCH"].ToString().Trim().ToUpper();
                // With warehouses included, the line's warehouse is taken from the file. Otherwise
                // USE_DEF_WH is set to true.
                if (this.INC_WAREHOUSE)
                {
                    this.READ_WAREHOUSE = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["WAREHOUSE"].ToString().Trim().ToUpper();
                    this.LINE_WAREHOUSE = this.READ_WAREHOUSE;
                }
                else
                {
                    this.USE_DEF_WH = true;
                }
                // A null PRICE becomes 0. Any other value is unboxed as decimal, like QUANTITY.
                if (this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["PRICE"] == DBNull.Value)
                {
                    this.READ_PRICE = 0M;
                }
                else
                {
                    this.READ_PRICE = (decimal)this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["PRICE"];
                }
                this.READ_DISC_PERCENT = new decimal(0, 0, 0, false, 2);
                if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DISC_PERCENT"].ToString(), out this.READ_DISC_PERCENT))
                {
                    this.READ_DISC_PERCENT = new decimal(0, 0, 0, false, 2);
                }
                // A line delivery date that is missing, null or equal to DateTime.MinValue falls
                // back to the header's delivery date worked out above.
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("DELIVERY_DATE"))
                {
                    if ((this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DELIVERY_DATE"] == DBNull.Value) || (Convert.ToDateTime(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DELIVERY_DATE"].ToString()) == DateTime.MinValue))
                    {
                        this.READ_DETAIL_DEL_DATE = this.READ_DEL_DATE;
                    }
                    else
                    {
                        this.READ_DETAIL_DEL_DATE = Convert.ToDateTime(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["DELIVERY_DATE"]).Date;
                    }
                }
                else
                {
                    this.READ_DETAIL_DEL_DATE = this.READ_DEL_DATE;
                }
                // TAX defaults to 0.00 when the column is absent or the value is unparsable.
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("TAX"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["TAX"].ToString(), out this.READ_TAX))
                    {
                        this.READ_TAX = new decimal(0, 0, 0, false, 2);
                    }
                }
                else
                {
                    this.READ_TAX = new decimal(0, 0, 0, false, 2);
                }
                // The branch and sales branch come from this line's own order header row.
                this.READ_BRANCH_HEADER = this.headerRecordInProcess["BRANCH"].ToString().ToUpper();
                this.READ_BRANCH_DETAIL = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["BRANCH"].ToString().ToUpper();
                // When the header gives no sales branch, the SA_Sales_Branch_Def setting chooses
                // the source. "W" takes the branch of the warehouse record loaded in dataClass,
                // and "C" takes the debtor's sales branch. If the chosen record is not loaded, or
                // the setting is something else, the header BRANCH is used.
                if (!this.importDataSet.Tables["HEADER"].Columns.Contains("SALES_BRANCH") || this.headerRecordInProcess["SALES_BRANCH"].ToString().Trim().Equals(string.Empty))
                {
                    if ((this.SA_Sales_Branch_Def == "W") && this.dataClass.SAWHOUSE_Found)
                        this.READ_SALES_BRANCH_HEADER = this.dataClass.sawhouse_BRANCH.Trim();
                    else if ((this.SA_Sales_Branch_Def == "C") && this.dataClass.ARMASTER_Found)
                        this.READ_SALES_BRANCH_HEADER = this.dataClass.armaster_SALES_BRANCH;
                    else
                        this.READ_SALES_BRANCH_HEADER = string.Empty;
                    if (this.READ_SALES_BRANCH_HEADER.Equals(string.Empty))
                        this.READ_SALES_BRANCH_HEADER = this.READ_BRANCH_HEADER;
                }
                else
                {
                    this.READ_SALES_BRANCH_HEADER = this.headerRecordInProcess["SALES_BRANCH"].ToString().ToUpper();
                }
                // Items starting with "/" never carry a sales unit, even when the file supplies
                // one.
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SALES_UNIT"))
                {
                    if (this.READ_ITEM.StartsWith("/"))
                        this.READ_SALES_UNIT = string.Empty;
                    else
                        this.READ_SALES_UNIT = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SALES_UNIT"].ToString().Trim();
                }
                else
                {
                    this.READ_SALES_UNIT = string.Empty;
                }
                // A missing or blank LINE_TYPE defaults to "N". TrimEnd with an empty array
                // removes trailing whitespace.
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("LINE_TYPE") && !this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["LINE_TYPE"].ToString().Trim().Equals(string.Empty))
                    this.sLineType = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["LINE_TYPE"].ToString().TrimEnd(new char[0]).ToUpper();
                else
                    this.sLineType = "N";
                this.sComponentHistory = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["COMPONENT_HISTORY"].ToString().TrimEnd(new char[0]).ToUpper();
                this.sComponentPrint = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["COMPONENT_PRINT"].ToString().TrimEnd(new char[0]).ToUpper();
                // A line without its own branch inherits the sales branch worked out for the
                // header.
                if (this.READ_BRANCH_DETAIL.TrimEnd(new char[0]).Equals(string.Empty))
                {
                    this.READ_BRANCH_DETAIL = this.READ_SALES_BRANCH_HEADER;
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("ORIGINAL_LINE"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["ORIGINAL_LINE"].ToString(), out this.READ_ORIGINAL_LINE))
                    {
                        this.READ_ORIGINAL_LINE = new decimal(0, 0, 0, false, 2);
                    }
                }
                // An original line of zero, whether parsed or left at zero, falls back to the
                // current READ_LINE_NUMBER.
                if (this.READ_ORIGINAL_LINE.Equals(decimal.Zero))
                    this.READ_ORIGINAL_LINE = this.READ_LINE_NUMBER;
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_1"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_1"].ToString(), out this.READ_DETAIL_SPARE_NUM_1))
                    {
                        this.READ_DETAIL_SPARE_NUM_1 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_2"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_2"].ToString(), out this.READ_DETAIL_SPARE_NUM_2))
                    {
                        this.READ_DETAIL_SPARE_NUM_2 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_3"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_3"].ToString(), out this.READ_DETAIL_SPARE_NUM_3))
                    {
                        this.READ_DETAIL_SPARE_NUM_3 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_4"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_4"].ToString(), out this.READ_DETAIL_SPARE_NUM_4))
                    {
                        this.READ_DETAIL_SPARE_NUM_4 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_5"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_5"].ToString(), out this.READ_DETAIL_SPARE_NUM_5))
                    {
                        this.READ_DETAIL_SPARE_NUM_5 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_6"))
                {
                    if (!decimal.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_NUM_6"].ToString(), out this.READ_DETAIL_SPARE_NUM_6))
                    {
                        this.READ_DETAIL_SPARE_NUM_6 = new decimal(0, 0, 0, false, 2);
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_DATE_1"))
                {
                    if (!DateTime.TryParse(this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_DATE_1"].ToString(), out this.READ_DETAIL_SPARE_DATE_1))
                    {
                        this.READ_DETAIL_SPARE_DATE_1 = DateTime.MinValue.Date;
                    }
                    else
                    {
                        this.READ_DETAIL_SPARE_DATE_1 = this.READ_DETAIL_SPARE_DATE_1.Date;
                    }
                }
                if (this.importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_STR"))
                {
                    this.READ_DETAIL_SPARE_STR = this.importDataSet.Tables["DETAIL"].Rows[this.detailRecordInProcess]["SPARE_STR"].ToString();
                }
                // The cursor advances only after every field has been read, so the next call reads
                // the following row. An exception before this point leaves the cursor on the same
                // row.
                this.detailRecordInProcess++;
            }
        }

        /// <summary>
        /// Resets the cached sales order header values so that a failed or missing lookup does not
        /// leave a previous order's status behind.
        /// </summary>
        internal void Clear_SOHEADER_Fields()
        {
            this.soheader_ORDER_NO = string.Empty;
            this.soheader_STATUS = 0M;
            this.SOHEADER_Found = false;
        }

        /// <summary>
        /// Looks up a sales order header by order number and caches its status in soheader_STATUS.
        /// It returns whether a row exists, and on failure throws an exception that includes the
        /// query text.
        /// </summary>
        internal bool SOHEADER_FIND(string ORDER_NO)
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SOHEADER_FIND - LogPoint: 50000");
            // Setting Length to 0 empties the shared StringBuilder before the query is rebuilt, so
            // text from an earlier query is not kept.
            this.sSQLSelect.Length = 0;
            this.sSQLSelect.Append("SELECT [STATUS] FROM SOHEADER ");
            this.sSQLSelect.Append("WHERE [ORDER_NO] = @ORDER_NO");
            this.DbCommand.Parameters.Clear();
            // Trailing whitespace is trimmed from the parameter value, but soheader_ORDER_NO later
            // stores the order number as it was passed in.
            this.DbCommand.Parameters.AddWithValue("@ORDER_NO", ORDER_NO.TrimEnd(new char[0]));
            this.DbCommand.CommandType = System.Data.CommandType.Text;
            this.DbCommand.CommandText = this.sSQLSelect.ToString();
            this.DbCommand.Connection = this.dataClass.sqlInterface.dbConnection;
            // The command joins the open transaction when there is one. SqlCommand refuses to run
            // on a connection with a pending local transaction unless its Transaction is set.
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.DbCommand.Transaction = this.dataClass.sqlInterface.dbSqlTran;
            else
                this.DbCommand.Transaction = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            // The fields are cleared before the query runs, so after an exception SOHEADER_Found
            // is false and the status is 0.
            this.Clear_SOHEADER_Fields();
            try
            {
                dr = this.DbCommand.ExecuteReader();
                // Read returns true when at least one row matches. Only the first row's STATUS is
                // used.
                this.SOHEADER_Found = dr.Read();
                if (this.SOHEADER_Found)
                {
                    this.soheader_STATUS = Convert.ToDecimal(dr["STATUS"]);
                }
                dr.Close();
                dr.Dispose();
            }
            catch (Exception ex)
            {
                // The reader is closed on the error path before the exception is logged and
                // rethrown with the query text appended.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                this.dataClass.logTrace.WriteException(ex);
                throw new Exception("ZALROTIX.SOHEADER_FIND - Ex:" + ex.Message.ToString() + ", Query: " + this.sSQLSelect.ToString());
            }
            // The order number is recorded only after a lookup completes without error, whether or
            // not a row was found.
            this.soheader_ORDER_NO = ORDER_NO;
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SOHEADER_FIND - LogPoint: 59999");
            return this.SOHEADER_Found;
        }

        internal bool ARHISHEA_Exists(string TRAN_NO)
        {
            this.dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ARHISHEA_Exists - LogPoint: 50000");
            // Counts ARHISHEA rows with the given transaction number, after trimming trailing
            // whitespace, and returns true when there are one or more.
            return ((int)this.dataClass.ExecuteScalar("SELECT COUNT(*) FROM ARHISHEA WHERE [TRAN_NO] = @Param", TRAN_NO.TrimEnd(new char[0])) > 0);
        }

    }
}
