/*
 * Loads the import one sales-order line per call: `ReadLine` takes the next row of the `DETAIL`
 * table in `importDataSet` and its parent header row. It copies their values into the class's
 * `READ_*` fields and flags, and sets `SEQEOF` once every row has been read. The fields are shared
 * state for the rest of the class, so each call overwrites the previous line's values. Before the
 * overwrite, it copies the previous PO number, debtor and order number into `LAST_*`. Stock-item
 * and customer lookups go through `dataClass`, with customer-specific item codes mapped to a base
 * stock code first. `Clear_SOHEADER_Fields` resets the sales-order header lookup fields held by
 * the class.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Works as a cursor: `detailRecordInProcess` is the index of the next `DETAIL` row, and it
        /// only advances at the very end. If any step throws, the same row is read again on the
        /// next call. Columns read without a `Contains` check must exist in their table, or the
        /// `DataRow` indexer throws. `sSubstitute` is an alternative item code tried only when the
        /// line's own item is not found in the stock lookup.
        /// </summary>
        internal void ReadLine(string sSubstitute)
        {
            // When the index equals the row count, every row has been consumed. Only `SEQEOF` is
            // set then, and no field is changed. An empty `DETAIL` table reaches this on the first
            // call.
            if (detailRecordInProcess == importDataSet.Tables["DETAIL"].Rows.Count)
            {
                SEQEOF = true;
            }
            else
            {
                // These copies must happen before the fields are reloaded below. After the call,
                // the `LAST_*` fields hold the previous line's values and the `READ_*` fields hold
                // the new ones.
                LAST_PO_NO = GENERATED_PO_NO;
                LAST_DEBTOR = READ_DEBTOR;
                LAST_ORDER_NO = READ_ORDER_NO;
                // The header is found through the `SalesOrder` relation, so each detail row needs
                // a parent row. A detail row without one leaves `headerRecordInProcess` null, and
                // the next line throws.
                headerRecordInProcess = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess].GetParentRow("SalesOrder");
                // Flag columns are true only for "Y" in any case. Blank, `DBNull` (which gives an
                // empty string) or any other text reads as false.
                OVERWRITE_SO = headerRecordInProcess["OVERWRITE_SO"].ToString().ToUpper() == "Y" ? true : false;
                // Optional columns are checked with `Columns.Contains`, so older files without
                // them still load. A missing `CUSTOMER_SPECIFIC` column means no customer item
                // mapping.
                if (headerRecordInProcess.Table.Columns.Contains("CUSTOMER_SPECIFIC"))
                {
                    CUST_SPECIFIC = headerRecordInProcess["CUSTOMER_SPECIFIC"].ToString().ToUpper() == "Y" ? true : false;
                }
                else
                    CUST_SPECIFIC = false;
                INC_PRICE = headerRecordInProcess["INC_PRICE"].ToString().ToUpper() == "Y" ? true : false;
                // `CHECK_PRICE` is kept as the uppercased text rather than a boolean, and defaults
                // to "N" when the column is absent.
                if (headerRecordInProcess.Table.Columns.Contains("CHECK_PRICE"))
                {
                    CHECK_PRICE = headerRecordInProcess["CHECK_PRICE"].ToString().ToUpper();
                }
                else
                    CHECK_PRICE = "N";
                INC_WAREHOUSE = headerRecordInProcess["INC_WAREHOUSE"].ToString().ToUpper() == "Y" ? true : false;
                SUPPLIED_LINE_NUMBERS = headerRecordInProcess["SUPPLIED_LINE_NUMBERS"].ToString().ToUpper() == "Y" ? true : false;
                // With supplied line numbers, the line number comes from the detail row, and text
                // that does not parse gives 0. Without them, `READ_LINE_NUMBER` is not touched
                // here.
                if (SUPPLIED_LINE_NUMBERS)
                {
                    READ_LINE_NUMBER = 0.00M;
                    ACCUMULATE_FIG = false;
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["LINE_NUMBER"].ToString(), out READ_LINE_NUMBER))
                    {
                        READ_LINE_NUMBER = 0.00M;
                    }
                }
                // The order number comes from the detail row but the debtor from the header. Both
                // are uppercased for comparison with `LAST_ORDER_NO` and `LAST_DEBTOR`.
                READ_ORDER_NO = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ORDER_NO"].ToString().ToUpper();
                READ_DEBTOR = headerRecordInProcess["DEBTOR"].ToString().ToUpper();
                // Called after `READ_DEBTOR` is set, so it sees the new line's debtor.
                CheckDebtorTag();

                // The customer record is looked up again only when none is loaded or the loaded
                // code differs. Consecutive lines for the same debtor reuse the record already in
                // `dataClass`.
                if (!dataClass.ARMASTER_Found || dataClass.armaster_CODE != READ_DEBTOR)
                    dataClass.ARMASTER_FIND(READ_DEBTOR);

                READ_DELIVERY_RUN = headerRecordInProcess["DELIVERY_RUN"].ToString().ToUpper();
                READ_CARRIER = headerRecordInProcess["CARRIER_CODE"].ToString().ToUpper();
                READ_DEL_CHARGE_TYPE = headerRecordInProcess["CHARGE_TYPE"].ToString().ToUpper();
                // Only the address type is trimmed. The name, address and instruction fields keep
                // their spacing as imported.
                DELIVERY_ADDRESS_TYPE = headerRecordInProcess["DELIVERY_ADDRESS_TYPE"].ToString().Trim().ToUpper();
                READ_DEL_NAME = headerRecordInProcess["DEL_NAME"].ToString();
                READ_DEL_ADDRESS1 = headerRecordInProcess["DEL_ADDRESS1"].ToString();
                READ_DEL_ADDRESS2 = headerRecordInProcess["DEL_ADDRESS2"].ToString();
                READ_DEL_ADDRESS3 = headerRecordInProcess["DEL_ADDRESS3"].ToString();
                READ_DEL_SUBURB = headerRecordInProcess["DEL_SUBURB"].ToString();
                READ_DEL_POST_CODE = headerRecordInProcess["DEL_POST_CODE"].ToString();
                READ_DEL_COUNTRY = headerRecordInProcess["DEL_COUNTRY"].ToString();
                READ_DEL_INST1 = headerRecordInProcess["DEL_INST1"].ToString();
                READ_DEL_INST2 = headerRecordInProcess["DEL_INST2"].ToString();

                // Only the two delivery instruction lines pass through `RemoveInvalidCharacters`.
                // The address fields above do not.
                READ_DEL_INST1 = RemoveInvalidCharacters(READ_DEL_INST1);
                READ_DEL_INST2 = RemoveInvalidCharacters(READ_DEL_INST2);

                // For these optional header columns, a field is assigned only when its column
                // exists. When the column is absent, the field keeps whatever value it already
                // had.
                if (headerRecordInProcess.Table.Columns.Contains("JOB_NO"))
                {
                    READ_JOB_NO = headerRecordInProcess["JOB_NO"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("SUPPLIER_ID"))
                {
                    READ_SUPPLIER_ID = headerRecordInProcess["SUPPLIER_ID"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("HELD"))
                {
                    READ_HEADER_HELD = headerRecordInProcess["HELD"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("CREATED_BY"))
                {
                    READ_CREATED_BY = headerRecordInProcess["CREATED_BY"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("OPERATOR"))
                {
                    READ_OPERATOR = headerRecordInProcess["OPERATOR"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("ORDER_SOURCE"))
                {
                    orderSource = headerRecordInProcess["ORDER_SOURCE"].ToString();
                }

                if (headerRecordInProcess.Table.Columns.Contains("CREATED_BY"))
                {
                    READ_CREATED_BY = headerRecordInProcess["CREATED_BY"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("CONTACT"))
                {
                    READ_CONTACT = headerRecordInProcess["CONTACT"].ToString();
                }

                if (headerRecordInProcess.Table.Columns.Contains("JOB_NO"))
                {
                    READ_JOB_NO = headerRecordInProcess["JOB_NO"].ToString().ToUpper();
                }
                READ_SALESMAN = headerRecordInProcess["SALESMAN"].ToString().ToUpper();
                // Header status must be 1, 2 or 4. Unparseable text or any other value falls back
                // to 1; for example, "3" or "abc" both give 1.
                if (!decimal.TryParse(headerRecordInProcess["STATUS"].ToString(), out READ_HEADER_STATUS))
                {
                    READ_HEADER_STATUS = 1.00M;
                }
                if (!(READ_HEADER_STATUS == 1 || READ_HEADER_STATUS == 2 || READ_HEADER_STATUS == 4))
                    READ_HEADER_STATUS = 1.00M;
                // FORWARD_ORDER is taken from the status before the bCyretro override, so
                // changing the status to 4 does not clear it.
                FORWARD_ORDER = (READ_HEADER_STATUS == 2);
                if (bCyretro) READ_HEADER_STATUS = 4;
                // The discount and charge rate default to 0 when the text does not parse,
                // including an empty or `DBNull` cell.
                READ_TRADE_DISC_PERCENT = 0.00M;
                if (!decimal.TryParse(headerRecordInProcess["DISC_PERCENT"].ToString(), out READ_TRADE_DISC_PERCENT))
                {
                    READ_TRADE_DISC_PERCENT = 0.00M;
                }
                READ_DEL_CHARGE_RATE = 0.00M;
                if (!decimal.TryParse(headerRecordInProcess["CHARGE_RATE"].ToString(), out READ_DEL_CHARGE_RATE))
                {
                    READ_DEL_CHARGE_RATE = 0.00M;
                }
                // A null date and 1900-01-01 are both treated as "no date" and replaced by today's
                // date. Any other value keeps only its date part.
                if (headerRecordInProcess["DATE_RAISED"] == System.DBNull.Value || Convert.ToDateTime(headerRecordInProcess["DATE_RAISED"]).Date == new DateTime(1900, 1, 1))
                {
                    ORDER_DATE = DateTime.Now.Date;
                }
                else
                {
                    ORDER_DATE = ((DateTime)headerRecordInProcess["DATE_RAISED"]).Date;
                }
                if (headerRecordInProcess["DEL_DATE"] == System.DBNull.Value || Convert.ToDateTime(headerRecordInProcess["DEL_DATE"]).Date == new DateTime(1900, 1, 1))
                {
                    READ_DEL_DATE = DateTime.Now.Date;
                }
                else
                {
                    READ_DEL_DATE = Convert.ToDateTime(headerRecordInProcess["DEL_DATE"]).Date;
                }
                // The generated PO number is the trimmed customer order, plus "/" and the subset
                // when the subset is neither blank nor "0". For example, "PO123" with subset "2"
                // gives "PO123/2", and with "0" gives "PO123".
                READ_CUST_ORDER = headerRecordInProcess["CUST_ORDER"].ToString().Trim();
                GENERATED_PO_NO = READ_CUST_ORDER;
                READ_PO_SUBSET = headerRecordInProcess["SUB_SET_NUM"].ToString().Trim();
                if (!READ_PO_SUBSET.Trim().Equals(string.Empty))
                    if (!READ_PO_SUBSET.Trim().Equals("0"))
                        GENERATED_PO_NO = GENERATED_PO_NO + "/" + READ_PO_SUBSET;
                // The delivery address code is kept both as text and as an integer. "12" gives 12,
                // while "A1" or blank gives 0.
                READ_DEL_ADDRESS_CODE = headerRecordInProcess["DELIV_NUM"].ToString().Trim();
                if (!int.TryParse(READ_DEL_ADDRESS_CODE, out READ_DEL_ADDRESS_CODE_INT))
                {
                    READ_DEL_ADDRESS_CODE_INT = 0;
                }
                // Any conversion failure, such as empty text or a value outside the `short` range,
                // sets the EDI flag to 0.
                if (headerRecordInProcess.Table.Columns.Contains("EDI_ORDER"))
                {
                    try
                    {
                        READ_EDI_ORDER = Convert.ToInt16(headerRecordInProcess["EDI_ORDER"].ToString());
                    }
                    catch (Exception)
                    {
                        READ_EDI_ORDER = 0;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SUPPLIER_ID"))
                {
                    READ_SUPPLIER_ID = headerRecordInProcess["SUPPLIER_ID"].ToString();
                }
                // Each header spare number defaults to 0 when its column exists but the text does
                // not parse.
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_1"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_1"].ToString(), out READ_HEADER_SPARE_NUM_1))
                    {
                        READ_HEADER_SPARE_NUM_1 = 0.00M;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_2"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_2"].ToString(), out READ_HEADER_SPARE_NUM_2))
                    {
                        READ_HEADER_SPARE_NUM_2 = 0.00M;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_3"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_3"].ToString(), out READ_HEADER_SPARE_NUM_3))
                    {
                        READ_HEADER_SPARE_NUM_3 = 0.00M;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_4"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_4"].ToString(), out READ_HEADER_SPARE_NUM_4))
                    {
                        READ_HEADER_SPARE_NUM_4 = 0.00M;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_5"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_5"].ToString(), out READ_HEADER_SPARE_NUM_5))
                    {
                        READ_HEADER_SPARE_NUM_5 = 0.00M;
                    }
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_NUM_6"))
                {
                    if (!decimal.TryParse(headerRecordInProcess["SPARE_NUM_6"].ToString(), out READ_HEADER_SPARE_NUM_6))
                    {
                        READ_HEADER_SPARE_NUM_6 = 0.00M;
                    }
                }
                // An unparseable spare date becomes 1900-01-01, the same value the header dates
                // above treat as empty. A parsed date keeps only its date part.
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_DATE_1"))
                {
                    if (!DateTime.TryParse(headerRecordInProcess["SPARE_DATE_1"].ToString(), out READ_HEADER_SPARE_DATE_1))
                    {
                        READ_HEADER_SPARE_DATE_1 = new DateTime(1900, 1, 1);
                    }
                    else
                        READ_HEADER_SPARE_DATE_1 = READ_HEADER_SPARE_DATE_1.Date;
                }
                if (headerRecordInProcess.Table.Columns.Contains("SPARE_STR"))
                {
                    READ_HEADER_SPARE_STR = headerRecordInProcess["SPARE_STR"].ToString();
                }
                if (headerRecordInProcess.Table.Columns.Contains("DROP_SEQUENCE"))
                {
                    // This conversion has no fallback or catch, so when the column exists it must
                    // hold a value `Convert.ToInt16` accepts.
                    READ_DROP_SEQUENCE = Convert.ToInt16(headerRecordInProcess["DROP_SEQUENCE"]);
                }
                // Detail status defaults to 1 when unparseable. For a forward order (header status
                // 2), it is replaced below.
                if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["STATUS"].ToString(), out READ_DETAIL_STATUS))
                {
                    READ_DETAIL_STATUS = 1.00M;
                }
                if (FORWARD_ORDER)
                    READ_DETAIL_STATUS = new decimal(200, 0, 0, false, 2);
                if (bCyretro) READ_HEADER_STATUS = 4;
                // The first two characters of the raw item code decide below whether the line is a
                // stock item. A short code is padded first, so "X" gives "X " and no `Substring`
                // exception occurs.
                string s = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ITEM"].ToString().ToUpper();
                String sLeftTwoOfItem = s.PadRight(2).Substring(0, 2);

                // These are reset per line, so a previous line's customer-item match cannot carry
                // over.
                CUST_SC_EXISTS = false;
                bConvertCustQuantity = true;

                // Customer-specific item codes are only mapped when a customer record is loaded.
                // The debtor's code and central debtor are passed so the lookup can resolve the
                // customer's own item code.
                if (CUST_SPECIFIC)
                {
                    READ_CUST_ITEM = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ITEM"].ToString().Trim().ToUpper();
                    READ_ITEM = READ_CUST_ITEM;
                    FOUND = dataClass.ARMASTER_Found;
                    if (FOUND)
                    {
                        if (Find_Base_Stock_Code(dataClass.armaster_CODE, dataClass.armaster_CENTRAL_DEBTOR, READ_CUST_ITEM))
                        {
                            // On a match, the stock item becomes the base stock code. The
                            // customer's unit conversion settings (volume, decimal places and the
                            // four rounding codes) are read from `SACUSSTK`.
                            READ_ITEM = SACUSSTK.STOCK_CODE;
                            CUST_SC_EXISTS = true;
                            // Quantities are converted unless the customer unit is "BASE" in any
                            // case.
                            bConvertCustQuantity = !SACUSSTK.CUST_UNIT.ToUpper().Equals("BASE");
                            dcCustVolume = SACUSSTK.CUST_VOLUME;
                            iCustDecPlaces = Convert.ToUInt16(SACUSSTK.CUST_DEC_PLACES);
                            cFrBaseQtyRnd = Convert.ToChar(SACUSSTK.FR_BASE_QTY_RND);
                            cFrBasePriRnd = Convert.ToChar(SACUSSTK.FR_BASE_PRI_RND);
                            cToBaseQtyRnd = Convert.ToChar(SACUSSTK.TO_BASE_QTY_RND);
                            cToBasePriRnd = Convert.ToChar(SACUSSTK.TO_BASE_PRI_RND);
                        }
                        else
                        {
                            // No mapping for this customer item: neutral settings are used, with
                            // volume 1, no decimal places and "N" for every rounding code.
                            CUST_SC_EXISTS = false;
                            dcCustVolume = 1.00M;
                            iCustDecPlaces = 0;
                            cFrBaseQtyRnd = 'N';
                            cFrBasePriRnd = 'N';
                            cToBaseQtyRnd = 'N';
                            cToBasePriRnd = 'N';
                        }
                    }
                }
                else
                {
                    CUST_SC_EXISTS = false;
                    dcCustVolume = 1.00M;
                    iCustDecPlaces = 0;
                    cFrBaseQtyRnd = 'N';
                    cFrBasePriRnd = 'N';
                    cToBaseQtyRnd = 'N';
                    cToBasePriRnd = 'N';
                }
                // When no customer mapping was applied, the raw item code is used directly. This
                // includes a mapping lookup that failed.
                if (!CUST_SC_EXISTS)
                {
                    READ_ITEM = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ITEM"].ToString().Trim().ToUpper();
                    // Codes whose trimmed first two characters occur in this text skip the stock
                    // lookup, so "/C", "/M", "/F" and "/O" lines are not looked up. An empty item
                    // trims to an empty string, which is also contained, so it skips the lookup
                    // too.
                    if (!"/C|/M|/F|/O".Contains(sLeftTwoOfItem.Trim()))
                    {
                        // The lookup is keyed by warehouse only when the file supplies warehouses
                        // and multi-warehouse is enabled. Otherwise it is by item alone.
                        if (INC_WAREHOUSE && MULTI_WAREHOUSE)
                        {
                            FOUND = dataClass.SAMASTER_FIND(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["WAREHOUSE"].ToString().ToUpper(), READ_ITEM);
                            // The substitute is tried only after the real item fails and only when
                            // it is not blank. `READ_ITEM` itself still holds the imported code.
                            if (!FOUND && !sSubstitute.Trim().Equals(string.Empty))
                                FOUND = dataClass.SAMASTER_FIND(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["WAREHOUSE"].ToString().ToUpper(), sSubstitute);
                        }
                        else
                        {
                            FOUND = dataClass.SAMASTER_FIND(READ_ITEM);
                            if (!FOUND && !sSubstitute.Trim().Equals(string.Empty))
                                FOUND = dataClass.SAMASTER_FIND(sSubstitute);
                        }
                        // When a stock record is loaded, its decimal places replace any customer
                        // decimal places taken from the mapping above.
                        if (dataClass.SAMASTER_Found)
                            iCustDecPlaces = (ushort)dataClass.samaster_DECIMAL_PLACES;
                    }
                }
                READ_DISSECTION = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DISSECTION"].ToString().Trim().ToUpper();
                READ_DISSECTION_COS = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DISSECTION_COS"].ToString().Trim().ToUpper();
                READ_DESCRIPTION = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DESCRIPTION"].ToString().Trim();
                READ_DESCRIPTION = RemoveInvalidCharacters(READ_DESCRIPTION);
                // A non-null quantity is unboxed straight to `decimal`, so the `QUANTITY` column
                // must be typed `decimal`. The customer quantity starts equal to the imported
                // quantity.
                if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["QUANTITY"] == DBNull.Value)
                {
                    READ_ORD_QTY = 0;
                    READ_CUST_ORD_QTY = 0;
                }
                else
                {
                    READ_ORD_QTY = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["QUANTITY"];
                    READ_CUST_ORD_QTY = READ_ORD_QTY;
                }
                // The back-order quantity starts at 0 and is only read when the `BO_QTY` column
                // exists.
                READ_BO_QTY = 0;
                if (importDataSet.Tables["DETAIL"].Columns.Contains("BO_QTY"))
                {
                    if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["BO_QTY"] == DBNull.Value)
                    {
                        READ_BO_QTY = 0;
                        READ_CUST_BO_QTY = 0;
                    }
                    else
                    {
                        READ_BO_QTY = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["BO_QTY"];
                        READ_CUST_BO_QTY = READ_BO_QTY;
                    }
                }
                // A back order can never exceed the order quantity, and is 0 for a negative
                // (credit) quantity. For example, order 5 with back order 8 gives back order 5,
                // and order -2 with back order 1 gives 0.
                if (READ_ORD_QTY < 0) READ_BO_QTY = 0;
                if (READ_BO_QTY != 0 && READ_BO_QTY > READ_ORD_QTY)
                {
                    READ_BO_QTY = READ_ORD_QTY;
                    READ_CUST_BO_QTY = READ_BO_QTY;
                }

                // The web order id is read from the header for every line and defaults to 0 when
                // unparseable.
                if (!decimal.TryParse(headerRecordInProcess["WEBORDERID"].ToString(), out READ_WEBORDERID))
                {
                    READ_WEBORDERID = 0.00M;
                }
                READ_BATCH = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["BATCH"].ToString().Trim().ToUpper();
                // With warehouses supplied, the line's warehouse is used. Otherwise only the
                // default-warehouse flag is set, and the warehouse fields are left as they were.
                if (INC_WAREHOUSE)
                {
                    READ_WAREHOUSE = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["WAREHOUSE"].ToString().Trim().ToUpper();
                    LINE_WAREHOUSE = READ_WAREHOUSE;
                }
                else
                {
                    USE_DEF_WH = true;
                }
                // `IMPORTED_PRICE` holds the price as read from the file next to `READ_PRICE`. It
                // is 0 for `DBNull`, and the column must be typed `decimal` for the unboxing cast.
                if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["PRICE"] == DBNull.Value)
                {
                    READ_PRICE = 0;
                    IMPORTED_PRICE = 0;
                }
                else
                {
                    READ_PRICE = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["PRICE"];
                    IMPORTED_PRICE = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["PRICE"];
                }
                READ_DISC_PERCENT = 0.00M;
                // Line discount defaults to 0. It is separate from the header trade discount read
                // earlier.
                if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DISC_PERCENT"].ToString(), out READ_DISC_PERCENT))
                {
                    READ_DISC_PERCENT = 0.00M;
                }

                // A line delivery date falls back to the header delivery date, which has already
                // been replaced by today when missing. This applies when the column is absent,
                // null, or converts to `DateTime.MinValue`.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("DELIVERY_DATE"))
                {
                    if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DELIVERY_DATE"] == DBNull.Value ||
                        Convert.ToDateTime(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DELIVERY_DATE"].ToString()) == DateTime.MinValue)
                    {
                        READ_DETAIL_DEL_DATE = READ_DEL_DATE;
                    }
                    else
                    {
                        READ_DETAIL_DEL_DATE = Convert.ToDateTime(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DELIVERY_DATE"]).Date;
                    }
                }
                else
                {
                    READ_DETAIL_DEL_DATE = READ_DEL_DATE;
                }
                // Tax and each of the six tax amounts are 0 when their column is absent or the
                // value does not parse.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX"].ToString(), out READ_TAX))
                    {
                        READ_TAX = 0.00M;
                    }
                }
                else
                {
                    READ_TAX = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT1"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT1"].ToString(), out READ_TAX_AMOUNT1))
                    {
                        READ_TAX_AMOUNT1 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT1 = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT2"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT2"].ToString(), out READ_TAX_AMOUNT2))
                    {
                        READ_TAX_AMOUNT2 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT2 = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT3"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT3"].ToString(), out READ_TAX_AMOUNT3))
                    {
                        READ_TAX_AMOUNT3 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT3 = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT4"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT4"].ToString(), out READ_TAX_AMOUNT4))
                    {
                        READ_TAX_AMOUNT4 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT4 = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT5"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT5"].ToString(), out READ_TAX_AMOUNT5))
                    {
                        READ_TAX_AMOUNT5 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT5 = 0.00M;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX_AMOUNT6"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX_AMOUNT6"].ToString(), out READ_TAX_AMOUNT6))
                    {
                        READ_TAX_AMOUNT6 = 0.00M;
                    }
                }
                else
                {
                    READ_TAX_AMOUNT6 = 0.00M;
                }
                // The branch is taken from this line's parent order header.
                READ_BRANCH_HEADER = headerRecordInProcess["BRANCH"].ToString().ToUpper();
                // A blank line branch is replaced further down by the header sales branch.
                READ_BRANCH_DETAIL = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["BRANCH"].ToString().ToUpper();
                // With no usable `SALES_BRANCH`, the branch is taken from the warehouse when
                // `SA_Sales_Branch_Def` is "W" and a warehouse record is loaded. It is taken from
                // the customer when the setting is "C" and a customer is loaded. If that still
                // gives an empty value, the header `BRANCH` is used.
                if (!importDataSet.Tables["HEADER"].Columns.Contains("SALES_BRANCH") || headerRecordInProcess["SALES_BRANCH"].ToString().Trim().Equals(string.Empty))
                {
                    if (SA_Sales_Branch_Def == "W" && dataClass.SAWHOUSE_Found)
                        READ_SALES_BRANCH_HEADER = dataClass.sawhouse_BRANCH.Trim();
                    else if (SA_Sales_Branch_Def == "C" && dataClass.ARMASTER_Found)
                        READ_SALES_BRANCH_HEADER = dataClass.armaster_SALES_BRANCH;
                    else
                        READ_SALES_BRANCH_HEADER = string.Empty;

                    if (READ_SALES_BRANCH_HEADER.Equals(string.Empty))
                        READ_SALES_BRANCH_HEADER = READ_BRANCH_HEADER;
                }
                else
                {
                    READ_SALES_BRANCH_HEADER = headerRecordInProcess["SALES_BRANCH"].ToString().ToUpper();
                }

                // Items beginning with "/" never carry a sales unit. An absent column also gives
                // an empty unit.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SALES_UNIT"))
                {
                    if (READ_ITEM.StartsWith("/"))
                        READ_SALES_UNIT = string.Empty;
                    else
                        READ_SALES_UNIT = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SALES_UNIT"].ToString().Trim();
                }
                else
                {
                    READ_SALES_UNIT = string.Empty;
                }
                // A blank or missing line type defaults to "N". Only trailing spaces are trimmed
                // before uppercasing.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("LINE_TYPE") && !importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["LINE_TYPE"].ToString().Trim().Equals(string.Empty))
                    sLineType = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["LINE_TYPE"].ToString().TrimEnd().ToUpper();
                else
                    sLineType = "N";

                // These component columns are read without a `Contains` check, so the `DETAIL`
                // table must define them.
                sComponentHistory = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["COMPONENT_HISTORY"].ToString().TrimEnd().ToUpper();
                sComponentPrint = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["COMPONENT_PRINT"].ToString().TrimEnd().ToUpper();
                // Filled only after the header sales branch is settled above, so a blank line
                // branch inherits the final header value.
                if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty))
                {
                    READ_BRANCH_DETAIL = READ_SALES_BRANCH_HEADER;
                }
                // The original line defaults to 0, and 0 is then replaced by the current line
                // number. For example, a file with no `ORIGINAL_LINE` column and line number 3
                // gives an original line of 3.
                READ_ORIGINAL_LINE = 0.00M;
                if (importDataSet.Tables["DETAIL"].Columns.Contains("ORIGINAL_LINE"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ORIGINAL_LINE"].ToString(), out READ_ORIGINAL_LINE))
                    {
                        READ_ORIGINAL_LINE = 0.00M;
                    }
                }
                if (READ_ORIGINAL_LINE.Equals(decimal.Zero)) READ_ORIGINAL_LINE = READ_LINE_NUMBER;
                // Detail spare numbers follow the header rule: 0 when unparseable, and unchanged
                // when the column is absent.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_1"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_1"].ToString(), out READ_DETAIL_SPARE_NUM_1))
                    {
                        READ_DETAIL_SPARE_NUM_1 = 0.00M;
                    }
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_2"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_2"].ToString(), out READ_DETAIL_SPARE_NUM_2))
                    {
                        READ_DETAIL_SPARE_NUM_2 = 0.00M;
                    }
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_3"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_3"].ToString(), out READ_DETAIL_SPARE_NUM_3))
                    {
                        READ_DETAIL_SPARE_NUM_3 = 0.00M;
                    }
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_4"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_4"].ToString(), out READ_DETAIL_SPARE_NUM_4))
                    {
                        READ_DETAIL_SPARE_NUM_4 = 0.00M;
                    }
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_5"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_5"].ToString(), out READ_DETAIL_SPARE_NUM_5))
                    {
                        READ_DETAIL_SPARE_NUM_5 = 0.00M;
                    }
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_NUM_6"))
                {
                    if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_NUM_6"].ToString(), out READ_DETAIL_SPARE_NUM_6))
                    {
                        READ_DETAIL_SPARE_NUM_6 = 0.00M;
                    }
                }
                // Same rule as the header spare date: an unparseable value gives 1900-01-01, and a
                // parsed one keeps only its date part.
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_DATE_1"))
                {
                    if (!DateTime.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_DATE_1"].ToString(), out READ_DETAIL_SPARE_DATE_1))
                    {
                        READ_DETAIL_SPARE_DATE_1 = new DateTime(1900, 1, 1);
                    }
                    else
                        READ_DETAIL_SPARE_DATE_1 = READ_DETAIL_SPARE_DATE_1.Date;
                }
                if (importDataSet.Tables["DETAIL"].Columns.Contains("SPARE_STR"))
                {
                    READ_DETAIL_SPARE_STR = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["SPARE_STR"].ToString();
                }
                // Advancing last means the next call reads the following row, and the check at the
                // top sets `SEQEOF` after the final row.
                detailRecordInProcess++;
            }
        }

        /// <summary>
        /// Resets the sales-order header fields held by the class. Afterwards `SOHEADER_Found` is
        /// false, the order number is empty and the status is 0.
        /// </summary>
        internal void Clear_SOHEADER_Fields()
        {
            soheader_ORDER_NO = string.Empty;
            soheader_STATUS = decimal.Zero;
            SOHEADER_Found = false;
        }
    }
}
