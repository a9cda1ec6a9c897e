/*
 * Checks one imported order header and, if every check passes, writes a new sales order header for
 * it. When a period calendar is in use, it first lines up the sales and debtor module periods. It
 * then checks, in turn, the debtor, invoice history, branches, warehouse, an existing or
 * overwritten order, and the delivery address. Along the way it fills blank READ_ fields with
 * defaults from the debtor master. If ORDER_OK is still true at the end, it takes a supplied or
 * newly allocated order number, fills SOHEADER, writes the tax header data and saves it. Any
 * failure in that step releases or voids the allocated number and throws RecordUpdateException.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;


namespace FennoRel
{
    #region "ZALROTIX"

    public partial class ZALROTIX
    {
        #region "CreateSoheader"

        /// <summary>
        /// Errors are added to dtErrors through AddError. Nothing is returned: the outcome is left
        /// in ORDER_OK and in flags such as DEBTOR_OK, IN_HISTORY, WH_ERROR and ADDRESS_ERROR, and
        /// the number used is left in sOrderNumber.
        /// </summary>
        internal void CreateSoHeader(DataTable dtErrors)
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CreateSoheader - LogPoint: 50000");
            // ORDER_OK starts true and each later assignment can only keep or lower it. Every one
            // sits inside an ORDER_OK guard or sets false outright. Lookups after a failure still
            // run, but the writing block is skipped.
            ORDER_OK = true;

            // Period alignment runs only when periods are in use. Otherwise CLENDAR_SO_PERIOD and
            // CLENDAR_SO_FIN_YEAR are stamped on the header with whatever values they already
            // hold.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                // The period and financial year found for ORDER_DATE become PERIOD_RAISED and
                // YEAR_RAISED on the saved header.
                sysCalendarModule.CLNDR_GET_PERIOD_FOR_DATE(ORDER_DATE, ref sysCalendarModule.CLENDAR_SO_PERIOD, ref sysCalendarModule.CLENDAR_SO_FIN_YEAR);

                sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), true, System.DateTime.Now.Date);

                bCalendarSaDatePeriodSet = true;
                // iDetail counts this order's detail lines with LINE_TYPE B, S or T. It stays 0
                // when DETAIL has no LINE_TYPE column, and the debtor period check below is then
                // skipped.
                int iDetail = 0;

                if (importDataSet.Tables["DETAIL"].Columns.Contains("LINE_TYPE"))
                {
                    // Case sensitivity is switched off only for the Select, so 'b' matches 'B' and
                    // order numbers match in any case. It is then switched back so other readers
                    // of the table keep the original setting.
                    bool CaseSensitive = importDataSet.Tables["DETAIL"].CaseSensitive;

                    if (CaseSensitive)
                        importDataSet.Tables["DETAIL"].CaseSensitive = false;

                    // Single quotes are doubled to keep the filter expression valid: O'NEIL
                    // becomes O''NEIL. A null order number becomes empty, which matches only rows
                    // whose ORDER_NO is empty.
                    iDetail = importDataSet.Tables["DETAIL"].Select("ORDER_NO = '" + (READ_ORDER_NO ?? string.Empty).Replace("'", "''") + "' AND (LINE_TYPE = 'B' OR LINE_TYPE = 'S' OR LINE_TYPE = 'T')").Length;

                    if (CaseSensitive)
                        importDataSet.Tables["DETAIL"].CaseSensitive = true;
                }

                if (iDetail > 0)
                {
                    // The DR module date is set from the SA date chosen just above, so both
                    // modules start from the same day before their periods are compared.
                    sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber(),
                                    true, sysCalendarModule.CLNDR_SA_DATE.Value.Date);

                    // This increment pairs with the decrement after the comparison, so the stored
                    // DR period ends where it started. If the flag is only set in the -1 branch
                    // below, that branch's own increment is undone by the same decrement. Either
                    // way, only the date and flag changes remain.
                    if (sysCalendarModule.CLNDR_DR_FUT)
                        sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                    // A gap of 0 needs nothing. A gap of 1 or -1 is absorbed by flagging one
                    // module as in a future period. Any larger gap is an error.
                    int iDiff = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_DR_PERIOD,
                                                    sysCalendarModule.CLENDAR_DR_FIN_YEAR,
                                                    sysCalendarModule.CLENDAR_SA_PERIOD,
                                                    sysCalendarModule.CLENDAR_SA_FIN_YEAR);

                    if (iDiff != 0)
                    {
                        // A one-period gap is absorbed once. If SA is not yet flagged future, it
                        // is moved on one period and takes the DR date. If it already is flagged,
                        // SOIMP307 is raised and the order fails.
                        if (iDiff == 1)
                        {
                            if (sysCalendarModule.CLNDR_SA_FUT)
                            {
                                AddError(ref dtErrors, "SOIMP307", "Client data eror", "AR is more than one period ahead of SA", "E");
                                ORDER_OK = false;
                            }
                            else
                            {
                                sysCalendarModule.CLNDR_SA_FUT = true;
                                sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_SA_PERIOD,
                                                                             ref sysCalendarModule.CLENDAR_SA_FIN_YEAR);

                                sysCalendarModule.CLNDR_SA_DATE = sysCalendarModule.CLNDR_DR_DATE;
                            }
                        }
                        else if (iDiff == -1)
                        {
                            // This mirrors the case above: DR is flagged future, advanced and
                            // given the SA date. If it was already flagged, SOIMP308 fails the
                            // order.
                            if (sysCalendarModule.CLNDR_DR_FUT)
                            {
                                AddError(ref dtErrors, "SOIMP308", "Client data error", "AR is more than one period behind of SA", "E");
                                ORDER_OK = false;
                            }
                            else
                            {
                                sysCalendarModule.CLNDR_DR_FUT = true;
                                sysCalendarModule.CLNDR_INCREMENT_PERIOD(1, ref sysCalendarModule.CLENDAR_DR_PERIOD,
                                                                            ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                                sysCalendarModule.CLNDR_DR_DATE = sysCalendarModule.CLNDR_SA_DATE;
                            }
                        }
                        else if (iDiff > 1)
                        {
                            // Gaps of two or more periods in either direction fail the order with
                            // SOIMP309 or SOIMP310, whatever the future flags hold.
                            AddError(ref dtErrors, "SOIMP309", "Client data error", "AR is more than one period ahead of SA", "E");
                            ORDER_OK = false;
                        }
                        else if (iDiff < -1)
                        {
                            AddError(ref dtErrors, "SOIMP310", "Client data error", "AR is more than one period behind of SA", "E");
                            ORDER_OK = false;
                        }
                    }

                    if (sysCalendarModule.CLNDR_DR_FUT)
                        sysCalendarModule.CLNDR_INCREMENT_PERIOD(-1, ref sysCalendarModule.CLENDAR_DR_PERIOD, ref sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                    // This flag stays false when the order has no B, S or T lines, because the DR
                    // module date is then never set.
                    bCalendarDrDatePeriodSet = true;
                }
            }

            // These flags are cleared on each call so values left by an earlier call do not carry
            // into this order.
            WH_CHANGE = false;
            MANUAL_ALLOC = false;
            bBulkDisc = false;

            //** see if debtor exists ** 
            ARMASTER.Clear();
            // FOUND is a shared field that every lookup below overwrites. Each result has to be
            // read straight after its own Find or lookup call.
            ARMASTER.CODE = READ_DEBTOR;
            ARMASTER.Find(ref FOUND, EQ, 1);

            if (ORDER_OK)
                ORDER_OK = FOUND;

            // DEBTOR_OK reflects the debtor lookup alone. ORDER_OK keeps any earlier calendar
            // error.
            DEBTOR_OK = FOUND;

            // Debtor fields are cleared before the optional populate, so a missing debtor leaves
            // them blank instead of holding the previous debtor's values.
            dataClass.Clear_ARMASTER_Fields();

            if (DEBTOR_OK)
                dataClass.Populate_ARMASTER_Fields(ref ARMASTER);

            if (DEBTOR_OK)
            {
                // A blank charge type takes both type and rate from the debtor. A supplied type
                // keeps the imported rate as read, even when that rate is zero.
                if (READ_DEL_CHARGE_TYPE.TrimEnd() == "")
                {
                    READ_DEL_CHARGE_TYPE = ARMASTER.CHARGE_TYPE;
                    READ_DEL_CHARGE_RATE = ARMASTER.RATE;
                }

                if (READ_CARRIER.TrimEnd() == "")
                {
                    READ_CARRIER = ARMASTER.CARRIER;
                }

                // With a delivery run supplied, a drop sequence of -1 means none was given, and
                // the debtor's value is used. Convert.ToInt16 throws OverflowException for values
                // outside the short range. Without a run, getDeliveryRun works from the delivery
                // date instead.
                if (!READ_DELIVERY_RUN.TrimEnd().Equals(string.Empty))
                {
                    if (!(READ_DROP_SEQUENCE == (-1)))
                    {
                        iDropSeq = READ_DROP_SEQUENCE;
                    }
                    else
                    {
                        iDropSeq = Convert.ToInt16(ARMASTER.DROP_SEQUENCE);
                    }
                    // Ordinal returns -1 when the table has no such column, so DELIVERY_TIME is
                    // read only where the debtor table carries it.
                    if (!(ARMASTER.Ordinal("DELIVERY_TIME") == -1))
                        iDeliveryTime = Convert.ToInt16(ARMASTER[ARMASTER.Ordinal("DELIVERY_TIME")]);
                }
                else
                {
                    getDeliveryRun(READ_DEL_DATE);
                }
            }

            // The history check runs only when SO_INVOICE is "Y" and an order number was supplied.
            // A number already in invoice history fails the order and sets IN_HISTORY.
            if (SYSCONT.SO_INVOICE == "Y")
            {
                if (!READ_ORDER_NO.Trim().Equals(string.Empty))
                {
                    FOUND = ARHISHEA_Exists(READ_ORDER_NO);
                    if (ORDER_OK)
                        ORDER_OK = !FOUND;

                    IN_HISTORY = FOUND;
                }
            }

            // Blank branches fall back in a chain. The header branch comes from the debtor BRANCH
            // and the sales branch from the debtor SALES_BRANCH. The detail branch then takes the
            // sales branch resolved here, so this order of steps matters.
            if (READ_BRANCH_HEADER.TrimEnd().Equals(string.Empty))
            {
                READ_BRANCH_HEADER = ARMASTER.BRANCH.TrimEnd();
            }
            if (READ_SALES_BRANCH_HEADER.TrimEnd().Equals(string.Empty))
            {
                READ_SALES_BRANCH_HEADER = ARMASTER.SALES_BRANCH.TrimEnd();
            }
            if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty))
            {
                READ_BRANCH_DETAIL = READ_SALES_BRANCH_HEADER;
            }

            //** see if sales branch exists **
            FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);

            // The warehouse source is chosen in order: the imported warehouse when INC_WAREHOUSE
            // is set, else the branch default when USE_DEF_WH is set, else DEF_WAREHOUSE. An
            // unknown warehouse sets WH_ERROR and fails the order.
            if (MULTI_WAREHOUSE)
            {
                if (INC_WAREHOUSE)
                    LINE_WAREHOUSE = READ_WAREHOUSE;
                else if (USE_DEF_WH)
                    LINE_WAREHOUSE = dataClass.sysbrnch_DEFAULT_WAREHSE;
                else
                    LINE_WAREHOUSE = DEF_WAREHOUSE;

                FOUND = dataClass.SAWHOUSE_FIND(LINE_WAREHOUSE);

                WH_ERROR = !FOUND;

                if (ORDER_OK)
                    ORDER_OK = FOUND;
            }
            else
            {
                // Without multi-warehouse, LINE_WAREHOUSE is blank and the header WAREHOUSE is
                // never assigned further down.
                LINE_WAREHOUSE = string.Empty;
            }

            DONE_BEFORE = false;
            CAN_CANCEL = true;
            //** see if order already exists in Sales Order
            if (ORDER_OK)
            {
                // A supplied number is looked up on key 2. Found with STATUS other than 9 and
                // overwrite on goes to CheckToCancelOrder. Found with overwrite off adds SOIMP305
                // and fails the order. Found with STATUS 9 and overwrite on records
                // CANCEL_ERROR_STATUS and carries on. Not found with overwrite on adds SOIMP306
                // while ORDER_OK is left unchanged.
                if (READ_ORDER_NO.TrimEnd() != "")
                {
                    SOHEADER.Clear();
                    SOHEADER.ORDER_NO = READ_ORDER_NO;

                    SOHEADER.Find(ref FOUND, EQ, 2);

                    if (FOUND)
                    {
                        if (SOHEADER.STATUS != Convert.ToDecimal("9") && OVERWRITE_SO == true)
                        {
                            CheckToCancelOrder();
                        }
                        else
                        {
                            if (OVERWRITE_SO != true)
                            {
                                // The message quotes ORDER_NO from the first HEADER row,
                                // upper-cased and trimmed, rather than READ_ORDER_NO.
                                AddError(ref dtErrors, "SOIMP305", "Client data error", "Order No '" + importDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().ToUpper().Trim() + "' already exists", "E");
                                ORDER_OK = false;
                            }
                            else
                            {
                                CANCEL_ERROR_STATUS = Convert.ToInt32(SOHEADER.STATUS);
                            }
                        }
                    }
                    else
                    {
                        if (OVERWRITE_SO == true)
                        {
                            AddError(ref dtErrors, "SOIMP306", "Client data error", "Must supply a valid Order Number if overwriting an order", "E");
                        }
                    }
                }
                else
                {
                    // With no order number and overwrite on, SOIMP306 is added and the code then
                    // looks for an existing order for this debtor with the same GENERATED_PO_NO.
                    if (OVERWRITE_SO == true)
                    {
                        AddError(ref dtErrors, "SOIMP306", "Client data error", "Must supply a valid Order Number if overwriting an order", "E");
                    }

                    if (OVERWRITE_SO == true)
                    {
                        SOHEADER.Clear();
                        SOHEADER.DEBTOR = READ_DEBTOR.TrimEnd();
                        SOHEADER.CUST_ORDER = GENERATED_PO_NO.TrimEnd();

                        ORDER_FOUND = false;

                        // A GT search on key 4 can land on another debtor's or another PO's
                        // record. Each hit is checked by comparing the trimmed CUST_ORDER and
                        // DEBTOR, and FOUND goes false at the first record that does not match
                        // both.
                        SOHEADER.Find(ref FOUND, GT, 4);

                        if (FOUND)
                            FOUND = SOHEADER.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd();

                        if (FOUND)
                            FOUND = SOHEADER.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd();

                        ORDER_OK = !FOUND;
                        // The loop skips matches whose STATUS is 9 until it reaches one with any
                        // other status, or until the matches run out. Example: matches with status
                        // 9, 9 and 3 stop on the third, leaving ORDER_FOUND true and SOHEADER
                        // positioned on that record.
                        while (FOUND && !ORDER_FOUND)
                        {
                            ORDER_FOUND = SOHEADER.STATUS != Convert.ToDecimal("9");

                            if (!ORDER_FOUND)
                            {
                                SOHEADER.Find(ref FOUND, GT, 4);
                                if (FOUND)
                                    FOUND = SOHEADER.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd();

                                if (FOUND)
                                    FOUND = SOHEADER.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd();
                            }
                        }
                        // Only a live (not cancelled) match blocks the new order.
                        ORDER_OK = !ORDER_FOUND;

                        if (INC_WAREHOUSE && FOUND && ORDER_OK)
                        {
                            ORDER_OK = !WH_DIFF;
                        }
                        // CheckToCancelOrder runs with SOHEADER still positioned on the blocking
                        // match that the loop stopped on.
                        if (!ORDER_OK)
                        {
                            CheckToCancelOrder();
                        }
                    }
                }
            }

            // This block runs only for an accepted order. It counts the order, then recomputes
            // USE_DEF_WH from whether the sales branch exists and, for multi-warehouse without an
            // imported warehouse, whether that branch's default warehouse exists. LINE_WAREHOUSE
            // was already chosen from the earlier value.
            if (ORDER_OK)
            {
                ORDERS_PROCESSED++;

                FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);
                USE_DEF_WH = FOUND;

                if (MULTI_WAREHOUSE)
                {
                    if (USE_DEF_WH && !INC_WAREHOUSE)
                    {
                        FOUND = dataClass.SAWHOUSE_FIND(dataClass.sysbrnch_DEFAULT_WAREHSE);

                        USE_DEF_WH = FOUND;
                    }
                }
            }

            ADDRESS_ERROR = false;

            //** importing into ardeliv **
            USE_ARDELIV = DELIVERY_ADDRESS_TYPE == "Y";
            // "Y" uses a stored debtor delivery address and "S" uses the imported address fields.
            // Any other value uses the debtor master's own delivery fields.
            USE_SUPPLIED_ADDRESS = DELIVERY_ADDRESS_TYPE == "S";

            if (ORDER_OK)
            {
                if (USE_ARDELIV)
                {
                    // The stored address is keyed on debtor code and READ_DEL_ADDRESS_CODE_INT. If
                    // it is missing, ADDRESS_ERROR is set and USE_ARDELIV turned off, but the
                    // order still goes ahead. Because the type was "Y", not "S", the header then
                    // takes the debtor master address.
                    ARDELIV.Clear();
                    ARDELIV.DEBTOR_CODE = ARMASTER.CODE.TrimEnd();
                    ARDELIV.NUMBER = READ_DEL_ADDRESS_CODE_INT;
                    ARDELIV.Find(ref FOUND, EQ, 1);
                    USE_ARDELIV = FOUND;
                    ADDRESS_ERROR = !FOUND;
                }
            }

            //** see if salesman exists
            if (READ_SALESMAN.Trim().Equals(string.Empty))
                FOUND = dataClass.ARSALES_FIND(ARMASTER.SALESMAN.TrimEnd());
            else
                FOUND = dataClass.ARSALES_FIND(READ_SALESMAN.TrimEnd());


            // The salesman lookup just above, using the imported code or else the debtor's, is not
            // tested. SALESMAN and COMMISSION on the header take whatever dataClass.arsales_CODE
            // and arsales_COMMISSION hold after it. All writing happens in this try so any failure
            // can hand back an allocated number.
            if (ORDER_OK)
            {
                try
                {
                    // The tax API is loaded with this debtor and sales branch before the header is
                    // built. WriteTaxHeaderData_CL uses it just before the save.
                    PriceDiscTaxAPI.ClearArmasterFieldsValue();

                    dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.CreateSoheader - LogPoint: 10000");
                    PriceDiscTaxAPI.GetArmaster(READ_DEBTOR.TrimEnd());
                    dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.CreateSoheader - LogPoint: 10001");
                    PriceDiscTaxAPI.InitTaxHeaderData("C", READ_SALES_BRANCH_HEADER);
                    dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.CreateSoheader - LogPoint: 10002");

                    // A supplied number, also when overwriting, is reused and nothing is allocated.
                    // TRANS_ALLOCATED stays false so a failure cannot release it.
                    if (!READ_ORDER_NO.TrimEnd().Equals(string.Empty))
                    {
                        TRANS_ALLOCATED = false;

                        sOrderNumber = READ_ORDER_NO.TrimEnd();
                        dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CreateSoheader - ORDER NO READ: " + sOrderNumber + " - LogPoint: 50001");
                    }
                    else
                    {
                        // TRANS_ALLOCATED is false while IncBrnchNum or IncSysNum runs, so an
                        // exception there does not try to release a number that was never issued.
                        // It turns true only once sOrderNumber holds the new number.
                        TRANS_ALLOCATED = false;

                        if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
                        {
                            // The branch used for allocation depends on bCyretro. The number is
                            // still released against the sales branch if the save fails.
                            sOrderNumber = TranNUM.IncBrnchNum("SALES_NO", bCyretro ? READ_SALES_BRANCH_HEADER : READ_BRANCH_HEADER,
                                            Convert.ToString(READ_SALES_BRANCH_HEADER), "");
                            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - BRNCH ORD NO ALLOC: " + sOrderNumber + " - LogPoint: 50002");
                        }
                        else
                        {
                            sOrderNumber = TranNUM.IncSysNum("SALES_NO");
                            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - SYS ORD NO ALLOC: " + sOrderNumber + " - LogPoint: 50003");
                        }

                        TRANS_ALLOCATED = true;
                        dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10003");
                    }

                    // Clear and Reread start from a blank record, so no field from the duplicate
                    // lookups above leaks into the new header.
                    SOHEADER.Clear(); //fresh start
                    SOHEADER.Reread();
                    SOHEADER.ORDER_NO = sOrderNumber;
                    SOHEADER.DEBTOR = READ_DEBTOR.TrimEnd();
                    SOHEADER.CARRIER_CODE = READ_CARRIER.TrimEnd();
                    SOHEADER.DELIVERY_RUN = READ_DELIVERY_RUN.TrimEnd();
                    SOHEADER.DROP_SEQ = iDropSeq;
                    // This value is replaced further down by the debtor's DELIVERY_TIME whenever
                    // both tables have that column.
                    if (!(SOHEADER.Ordinal("DELIVERY_TIME") == -1))
                        SOHEADER[SOHEADER.Ordinal("DELIVERY_TIME")] = iDeliveryTime;
                    SOHEADER.CHARGE_TYPE = READ_DEL_CHARGE_TYPE.TrimEnd();
                    SOHEADER.CHARGE_RATE = READ_DEL_CHARGE_RATE;
                    // The imported status is used unless FORWARD_ORDER is set, which forces STATUS
                    // to 2.
                    SOHEADER.STATUS = READ_HEADER_STATUS;
                    SOHEADER.BRANCH = READ_BRANCH_HEADER;

                    if (FORWARD_ORDER)
                        SOHEADER.STATUS = new decimal(2);

                    SOHEADER.SALES_BRANCH = READ_SALES_BRANCH_HEADER;

                    // A blank imported contact falls back to the debtor's CONTACT1.
                    if (READ_CONTACT.Trim().Equals(string.Empty))
                        SOHEADER.CONTACT = ARMASTER.CONTACT1.TrimEnd();
                    else
                        SOHEADER.CONTACT = READ_CONTACT.TrimEnd();

                    SOHEADER.JOB_NO = READ_JOB_NO.TrimEnd();

                    // Stored delivery address fields are copied as they are, with no trimming or
                    // length cut, unlike the other two sources.
                    if (USE_ARDELIV)
                    {
                        SOHEADER.DEL_NAME = ARDELIV.NAME;
                        SOHEADER.DEL_ADDRESS1 = ARDELIV.ADDRESS1;
                        SOHEADER.DEL_ADDRESS2 = ARDELIV.ADDRESS2;
                        SOHEADER.DEL_ADDRESS3 = ARDELIV.ADDRESS3;
                        SOHEADER.DEL_SUBURB = ARDELIV.SUBURB;
                        SOHEADER.DEL_POST_CODE = ARDELIV.POST_CODE;
                        SOHEADER.DEL_COUNTRY = ARDELIV.COUNTRY;
                        SOHEADER.DEL_INST1 = ARDELIV.DELIVERY_INST1;
                        SOHEADER.DEL_INST2 = ARDELIV.DELIVERY_INST2;
                    }

                    // Each debtor master field is trimmed and cut to the header column's
                    // MaxLength. For example, a 45-character name into a 40-character DEL_NAME
                    // keeps the first 40 characters. The instruction lines use the imported text
                    // when it is not exactly empty, else the debtor's COMMENT1 and COMMENT2. A
                    // spaces-only value counts as supplied and trims to empty.
                    if (!USE_ARDELIV && !USE_SUPPLIED_ADDRESS)
                    {
                        string strDeliveryFieldValueToUpdate = ARMASTER.DEL_NAME.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_NAME"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_NAME"));
                        }

                        SOHEADER.DEL_NAME = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_ADDRESS1.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_ADDRESS1"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS1"));
                        }
                        SOHEADER.DEL_ADDRESS1 = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_ADDRESS2.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_ADDRESS2"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS2"));
                        }
                        SOHEADER.DEL_ADDRESS2 = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_ADDRESS3.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_ADDRESS3"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_ADDRESS3"));
                        }
                        SOHEADER.DEL_ADDRESS3 = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_SUBURB.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_SUBURB"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_SUBURB"));
                        }
                        SOHEADER.DEL_SUBURB = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_POST_CODE.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_POST_CODE"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_POST_CODE"));
                        }
                        SOHEADER.DEL_POST_CODE = strDeliveryFieldValueToUpdate;

                        strDeliveryFieldValueToUpdate = ARMASTER.DEL_COUNTRY.TrimEnd();
                        if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_COUNTRY"))
                        {
                            strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_COUNTRY"));
                        }
                        SOHEADER.DEL_COUNTRY = strDeliveryFieldValueToUpdate;

                        if (READ_DEL_INST1.Equals(string.Empty))
                        {
                            strDeliveryFieldValueToUpdate = ARMASTER.COMMENT1.TrimEnd();
                            if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_INST1"))
                            {
                                strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_INST1"));
                            }
                            SOHEADER.DEL_INST1 = strDeliveryFieldValueToUpdate;
                        }
                        else
                        {
                            if (READ_DEL_INST1.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST1"))
                            {
                                SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST1"));
                            }
                            else
                                SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd();
                        }

                        if (READ_DEL_INST2.Equals(string.Empty))
                        {
                            strDeliveryFieldValueToUpdate = ARMASTER.COMMENT2.TrimEnd();
                            if (strDeliveryFieldValueToUpdate.Length > SOHEADER.MaxLength("DEL_INST2"))
                            {
                                strDeliveryFieldValueToUpdate = strDeliveryFieldValueToUpdate.Substring(0, SOHEADER.MaxLength("DEL_INST2"));
                            }
                            SOHEADER.DEL_INST2 = strDeliveryFieldValueToUpdate;
                        }
                        else
                        {
                            if (READ_DEL_INST2.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST1"))
                            {
                                SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST2"));
                            }
                            else
                                SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd();
                        }
                    }

                    // Imported fields are trimmed and cut to MaxLength the same way. Blank
                    // imported fields give blank header fields, with no debtor fallback.
                    if (!USE_ARDELIV && USE_SUPPLIED_ADDRESS)
                    {
                        if (READ_DEL_NAME.TrimEnd().Length > SOHEADER.MaxLength("DEL_NAME"))
                        {
                            SOHEADER.DEL_NAME = READ_DEL_NAME.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_NAME"));
                        }
                        else
                            SOHEADER.DEL_NAME = READ_DEL_NAME.TrimEnd();

                        if (READ_DEL_ADDRESS1.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS1"))
                        {
                            SOHEADER.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS1"));
                        }
                        else
                            SOHEADER.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd();

                        if (READ_DEL_ADDRESS2.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS2"))
                        {
                            SOHEADER.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS2"));
                        }
                        else
                            SOHEADER.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd();

                        if (READ_DEL_ADDRESS3.TrimEnd().Length > SOHEADER.MaxLength("DEL_ADDRESS3"))
                        {
                            SOHEADER.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_ADDRESS3"));
                        }
                        else
                            SOHEADER.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd();

                        if (READ_DEL_SUBURB.TrimEnd().Length > SOHEADER.MaxLength("DEL_SUBURB"))
                        {
                            SOHEADER.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_SUBURB"));
                        }
                        else
                            SOHEADER.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd();

                        if (READ_DEL_POST_CODE.TrimEnd().Length > SOHEADER.MaxLength("DEL_POST_CODE"))
                        {
                            SOHEADER.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_POST_CODE"));
                        }
                        else
                            SOHEADER.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd();

                        if (READ_DEL_COUNTRY.TrimEnd().Length > SOHEADER.MaxLength("DEL_COUNTRY"))
                        {
                            SOHEADER.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_COUNTRY"));
                        }
                        else
                            SOHEADER.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd();

                        if (READ_DEL_INST1.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST1"))
                        {
                            SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST1"));
                        }
                        else
                            SOHEADER.DEL_INST1 = READ_DEL_INST1.TrimEnd();

                        if (READ_DEL_INST2.TrimEnd().Length > SOHEADER.MaxLength("DEL_INST2"))
                        {
                            SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd().Substring(0, SOHEADER.MaxLength("DEL_INST2"));
                        }
                        else
                            SOHEADER.DEL_INST2 = READ_DEL_INST2.TrimEnd();
                    }

                    SOHEADER.SALESMAN = dataClass.arsales_CODE;
                    SOHEADER.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();
                    SOHEADER.PRICE_CODE = ARMASTER.PRICE_CODE;
                    // Period and year come from the calendar step at the top. The delivery date is
                    // the adjusted one, time removed, when bAdjustDate is set, otherwise the
                    // imported date.
                    SOHEADER.DATE_RAISED = ORDER_DATE;
                    SOHEADER.PERIOD_RAISED = sysCalendarModule.CLENDAR_SO_PERIOD;
                    SOHEADER.YEAR_RAISED = sysCalendarModule.CLENDAR_SO_FIN_YEAR;
                    if (bAdjustDate)
                        SOHEADER.DEL_DATE = dtTmeAdjustedDeliveryDate.Date;
                    else
                        SOHEADER.DEL_DATE = READ_DEL_DATE;

                    SOHEADER.DISC_PERCENT = ARMASTER.DISCOUNT;
                    SOHEADER.DIRECT = SYSCONT.SO_DIRECT;
                    SOHEADER.ALLOW_PARTIAL = ARMASTER.ALLOW_PARTIAL;

                    if (MULTI_WAREHOUSE)
                    {
                        SOHEADER.WAREHOUSE = LINE_WAREHOUSE;
                    }

                    SOHEADER.COMMISSION = dataClass.arsales_COMMISSION;
                    SOHEADER.DEPARTMENT = ARMASTER.DEPARTMENT;
                    // The carrier is the imported one, or the debtor's default when none was supplied.
                    SOHEADER.CARRIER_CODE = READ_CARRIER.TrimEnd();

                    // The exchange record is re-read only when the one already loaded has a
                    // different code, so consecutive orders in the same currency reuse it.
                    if (SYSEXCHN.CODE != ARMASTER.EXCHANGE_CODE.TrimEnd())
                    {
                        SYSEXCHN.Clear();
                        SYSEXCHN.CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();

                        SYSEXCHN.Find(ref FOUND, EQ, 1);
                    }

                    SOHEADER.EXCHANGE_CODE = SYSEXCHN.CODE.TrimEnd();


                    // The rate column is offset from sysexchn_SELL_RATE1_Ord by (EXCHANGE_TYPE -
                    // 1) * 3. Type 1 reads offset 0, type 2 offset 3, and type 3 offset 6.
                    FIELDINDEX = ((ARMASTER.EXCHANGE_TYPE) - 1) * 3;
                    SOHEADER.EXCHANGE_RATE = Convert.ToDecimal(SYSEXCHN[sysexchn_SELL_RATE1_Ord + (int)FIELDINDEX]);

                    SOHEADER.TRADING_TERMS = ARMASTER.TRADING_TERMS.TrimEnd();

                    // CUST_ORDER is GENERATED_PO_NO, the same value the overwrite search above
                    // matches existing orders on.
                    SOHEADER.CUST_ORDER = GENERATED_PO_NO.TrimEnd();

                    SOHEADER.ACTIVE = "Y";

                    // Optional columns are written only when the header table has them, so the
                    // same code runs against tables with or without these fields.
                    if (!SOHEADER.Ordinal("SUPPLIER_ID").Equals(-1))
                        SOHEADER[SOHEADER.Ordinal("SUPPLIER_ID")] = READ_SUPPLIER_ID;

                    if (!SOHEADER.Ordinal("EDI_ORDER").Equals(-1))
                        SOHEADER[SOHEADER.Ordinal("EDI_ORDER")] = READ_EDI_ORDER;

                    PopulateFmsDeliveryWindow();

                    //** set cross references **
                    SOHEADER.SPARE_NUM_1 = READ_HEADER_SPARE_NUM_1;
                    SOHEADER.SPARE_NUM_2 = READ_HEADER_SPARE_NUM_2;
                    SOHEADER.SPARE_NUM_3 = READ_HEADER_SPARE_NUM_3;
                    SOHEADER.SPARE_NUM_4 = READ_HEADER_SPARE_NUM_4;
                    SOHEADER.SPARE_NUM_5 = READ_HEADER_SPARE_NUM_5;
                    // SPARE_NUM_6 carries READ_WEBORDERID rather than a sixth imported spare
                    // number.
                    SOHEADER.SPARE_NUM_6 = READ_WEBORDERID;
                    SOHEADER.SPARE_DATE_1 = READ_HEADER_SPARE_DATE_1;
                    SOHEADER.SPARE_STR = READ_HEADER_SPARE_STR;

                    //** set date/time fields **
                    SOHEADER.OPERATOR = READ_OPERATOR;
                    SOHEADER.CREATED_BY = READ_CREATED_BY;
                    DateTime dtNow = DateTime.Now;
                    if (!SOHEADER.Ordinal("CREATE_DATE").Equals(-1))
                        SOHEADER[SOHEADER.Ordinal("CREATE_DATE")] = dtNow.Date;

                    if (!SOHEADER.Ordinal("CREATE_TIME").Equals(-1))
                    {
                        // Seconds since midnight, truncated by the cast. For example, 14:30:15.8
                        // gives 14*3600 + 30*60 + 15 = 52215.
                        SOHEADER[SOHEADER.Ordinal("CREATE_TIME")] = (int)dtNow.TimeOfDay.TotalSeconds;
                    }

                    // When both tables have DELIVERY_TIME, the debtor's value overwrites the one
                    // set from iDeliveryTime earlier.
                    if (!SOHEADER.Ordinal("DELIVERY_TIME").Equals(-1) && !(ARMASTER.Ordinal("DELIVERY_TIME") == -1))
                        SOHEADER[SOHEADER.Ordinal("DELIVERY_TIME")] = ARMASTER[ARMASTER.Ordinal("DELIVERY_TIME")];
					
					if (!SOHEADER.Ordinal("ORDER_SOURCE").Equals(-1))
                        SOHEADER[SOHEADER.Ordinal("ORDER_SOURCE")] = orderSource;

                    // The constructor builds 11.00: a low part of 1100 with a scale of 2.
                    SOHEADER.EDIT_STATUS = new decimal(1100, 0, 0, false, 2);

                    PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOHEADER, PriceDiscTaxAPI.SoheaderTaxFields(SOHEADER));

                    SOHEADER.Save();
                    SOHEADER.Unlock();
                    // The number is now on a saved record, so TRANS_ALLOCATED is cleared. A later
                    // exception in this block then voids nothing.
                    TRANS_ALLOCATED = false;

                    dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 10004");
                }
                catch (Exception ex)
                {
                    // The failure is logged and reported first. An allocated number is then handed
                    // back to the same series it came from. Errors while handing it back are
                    // logged and swallowed, so the original failure is still reported and
                    // rethrown.
                    dataClass.logTrace.WriteException(ex);
                    TranUpdateException("ZALROTIX.CreateSoHeader:Ex: " + ex.Message.ToString(), false);

                    if (TRANS_ALLOCATED)
                    {
                        bool bAllocCancelled = false;
                        try
                        {
                            if (SYSCONT.SYSTEM_WIDE_NOS == "N")
                            {
                                bAllocCancelled = TranNUM.DecBrnchNum("SALES_NO", READ_SALES_BRANCH_HEADER, sOrderNumber);
                            }
                            else
                            {
                                // Convert.ToInt32 throws FormatException for a non-numeric
                                // sOrderNumber. The inner catch handles it, leaving
                                // bAllocCancelled false.
                                bAllocCancelled = TranNUM.DecSysNum("SALES_NO", Convert.ToInt32(sOrderNumber));
                            }
                        }
                        catch (Exception ex2)
                        {
                            dataClass.logTrace.WriteException(ex2);
                            TranUpdateException("ZALROTIX.CreateSoHeader2:Ex: " + ex2.Message.ToString(), false);
                        }

                        TRANS_ALLOCATED = false;

                        // When the number could not be handed back, it is left on a header with
                        // debtor zzzzzzzzzz, STATUS 6 and ACTIVE "N". An existing row is updated
                        // by SQL; otherwise a new record is saved.
                        if (!bAllocCancelled)
                        {
                            if (SOHEADER_FIND(sOrderNumber))
                            {
                                SYSVARS.Clear();
                                SYSVARS.Reread();

                                // The shared StringBuilder is emptied before the statement is
                                // built so no text from an earlier use remains.
                                sSQLUpdate.Length = 0;

                                sSQLUpdate.Append("UPDATE SOHEADER SET [DEBTOR] = 'zzzzzzzzzz', [DEL_NAME] = @Param4, [DATE_RAISED] = @Param1, ");
                                sSQLUpdate.Append("[DATE_REL_CAN] = @Param2, [STATUS] = 6, [ACTIVE] = 'N', [OPERATOR] = @Param5 WHERE [ORDER_NO] = @Param3");

                                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), DateTime.Now.Date, DateTime.Now.Date, sOrderNumber, "CANCELLED BY " + READ_OPERATOR, READ_OPERATOR);

                                SYSVARS.Unlock();
                            }
                            else
                            {
                                SOHEADER.Clear(); //fresh start
                                SOHEADER.Reread();
                                SOHEADER.ORDER_NO = sOrderNumber;
                                SOHEADER.DEBTOR = "zzzzzzzzzz";
                                SOHEADER.DEL_NAME = "CANCELLED BY " + READ_OPERATOR;
                                SOHEADER.DATE_RAISED = DateTime.Now.Date;
                                SOHEADER.DATE_REL_CAN = DateTime.Now.Date;
                                SOHEADER.STATUS = new decimal(6);
                                SOHEADER.CREATED_BY = READ_CREATED_BY;
                                SOHEADER.OPERATOR = READ_OPERATOR;
                                SOHEADER.ACTIVE = "N";

                                SOHEADER.Save();
                                SOHEADER.Unlock();
                            }
                        }
                    }

                    // RecordUpdateException is thrown after every failure in the try block. The
                    // method never returns normally once the save path has failed, and the caught
                    // exception is not attached.
                    throw new RecordUpdateException();
                }

                // This is reached only after a successful save, because the catch always throws.
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateSoheader - LogPoint: 59999");
            }
        }

        #endregion

    }

    #endregion
}
