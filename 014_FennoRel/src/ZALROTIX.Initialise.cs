/*
 * Readies a ZALROTIX instance before it processes anything: initVariables clears every working
 * flag, date, amount, counter and text field, then calls SOEDIInitialise to build the table
 * objects, then reads the SYSCONT control record and one SYSVARS value to set the switches used
 * later. SOEDIInitialise builds all table objects on dataClass.sqlInterface, so that connection
 * must be set first, as Order.ZALROTIXGetDiscPrice_Initialise does. Both methods report failure as
 * a returned message instead of throwing, and "OK" on success. AddError is separate from that
 * path: it appends one row to an error table that the caller supplies.
 */
using System;
using System.Data;
using Brarara;
using BridaRex;

namespace FennoRel
{
    public partial class ZALROTIX
    {

        /// <summary>
        ///  Initilise all variables
        /// </summary>
        internal string initVariables()
        {
            // Every working value is reset before SYSCONT is read, so one ZALROTIX instance can run
            // several imports without flags or totals carrying over from the previous one.
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.iniVariables - LogPoint: 50000");

            ACCUMULATE_FIG = false;
            ADDRESS_ERROR = false;
            BACK_ORDER = false;
            bBulkDisc = false;
            CalculateTax = true;    // Default
            CAN_CANCEL = false;
            CANCEL_SO = false;
            // These two flags and LIMIT_EXCEEDED are kept on the shared dataClass, not on
            // ZALROTIX, so they are reset here as well. The credit-check flags are then set again
            // from SYSCONT.DR_CREDIT_CHK further down.
            dataClass.CHECK_DOLLAR = false;
            dataClass.CHECK_TERMS = false;
            DEBTOR_OK = false;
            DOING_NEGATIVE = false;
            DONE_BEFORE = false;
            ERROR_LINE = false;
            ERRORS_FOUND = false;
            FORWARD_ORDER = false;
            FOUND = false;
            HEADER_ERROR = false;
            INC_PRICE = false;
            // CHECK_PRICE is a text flag among the booleans, so its cleared value is "N", not
            // false.
            CHECK_PRICE = "N";
            INC_WAREHOUSE = false;
            KEY_PRESSED = false;
            dataClass.LIMIT_EXCEEDED = false;
            LOCATIONS_FOR_BATCHES = false;
            MANUAL_ALLOC = false;
            MULTI_WAREHOUSE = false;
            NEGATIVE_OK = false;
            NEGATIVE_STOCK = false;
            NOT_STOCK = false;
            OK_TO_PROCESS = false;
            ORDER_FOUND = false;
            ORDER_OK = false;
            OVERWRITE_SO = false;
            RELEASE_IT = false;
            SEQEOF = false;
            bProcessItAnyway = false;
            STOCK_ERROR = false;
            SUPPLIED_LINE_NUMBERS = false;
            USE_ARDELIV = false;
            USE_DEF_WH = false;
            USE_SUPPLIED_ADDRESS = false;
            WH_CHANGE = false;
            WH_DIFF = false;
            WH_ERROR = false;


            // DateTime.MinValue stands for "no date read yet", because a DateTime cannot be null.
            ORDER_DATE = System.DateTime.MinValue.Date;
            READ_DEL_DATE = System.DateTime.MinValue.Date;
            READ_DETAIL_DEL_DATE = System.DateTime.MinValue.Date;


            BL_COST = 0.00M;
            BL_QTY = 0.00M;
            DETAIL_LINES = 0.00M;
            FIELDINDEX = 0;
            LINE_NO = 0.00M;
            nDefaultPrice = 0.00M;
            nLineDisc = 0.00M;
            nLinePrice = 0.00M;
            nThisDiscount = 0.00M;
            nThisGross = 0.00M;
            nThisNett = 0.00M;
            nThisTax = 0.00M;
            nUnitDiscount = 0.00M;
            OLD_QUANTITY = 0.00M;
            OLD_EXTENSION = 0.00M;
            OLD_VOLUME = 0.00M;
            OLD_WEIGHT = 0.00M;
            ORIG_COST = 0.00M;
            READ_DEL_CHARGE_RATE = 0.00M;
            READ_DETAIL_STATUS = 0.00M;
            READ_HEADER_STATUS = 0.00M;
            READ_LINE_NUMBER = 0.00M;
            READ_ORD_QTY = 0.00M;
            READ_BO_QTY = 0.00M;
            READ_PRICE = 0.00M;
            READ_DISC_PERCENT = 0.00M;
            READ_TRADE_DISC_PERCENT = 0;
            READ_TAX = 0.00M;
            READ_WEBORDERID = 0.00M;
            SHIP_QTY = 0.00M;
            //
            BL_B_COUNT = 0;
            BL_L_COUNT = 0;
            BL_SUB_LINE = 0;
            CANCEL_ERROR_STATUS = 0;
            detailRecordInProcess = 0;
            DR_CONV_PER = 0;
            iTmpRecnum = 0;
            // Unlike the integers around them, these two start at 400, not zero.
            MAX_BATCHES = 400;
            MAX_LOCATIONS = 400;
            NO_OF_ERRORS = 0;
            NO_OF_WARNINGS = 0;
            ORDERS_PROCESSED = 0;
            returnInt = 0;
            SA_CONV_PER = 0;
            //
            ALLOW_NEG_RESP = string.Empty;
            DEF_WAREHOUSE = string.Empty;
            DEF_WARENAME = string.Empty;
            DELIVERY_ADDRESS_TYPE = string.Empty;
            EDI_IMPORT_NAME = string.Empty;
            errorsString = string.Empty;
            GENERATED_PO_NO = string.Empty;
            HAVE_PRICE = string.Empty;
            HAVE_WAREHOUSE = string.Empty;
            HEADER_WAREHOUSE = string.Empty;
            IMPORT_SALES_ORDERS = string.Empty;
            LAST_DEBTOR = string.Empty;
            LAST_ORDER_NO = string.Empty;
            LAST_PO_NO = string.Empty;
            ORDER_NO = string.Empty;
            ORDER_STATUS = string.Empty;
            READ_BATCH = string.Empty;
            READ_CARRIER = string.Empty;
            READ_CUST_ORDER = string.Empty;
            READ_DEBTOR = string.Empty;
            READ_DEL_ADDRESS_CODE = string.Empty;
            // The numeric form of the delivery address code is cleared together with its text
            // form.
            READ_DEL_ADDRESS_CODE_INT = 0;
            READ_DEL_ADDRESS1 = string.Empty;
            READ_DEL_ADDRESS2 = string.Empty;
            READ_DEL_ADDRESS3 = string.Empty;
            READ_DEL_CHARGE_TYPE = string.Empty;
            READ_DEL_COUNTRY = string.Empty;
            READ_DEL_INST1 = string.Empty;
            READ_DEL_INST2 = string.Empty;
            READ_JOB_NO = string.Empty;
            READ_CONTACT = string.Empty;
            READ_SALESMAN = string.Empty;
            READ_DEL_NAME = string.Empty;
            READ_DEL_POST_CODE = string.Empty;
            READ_DEL_SUBURB = string.Empty;
            READ_DELIVERY_RUN = string.Empty;
            READ_DESCRIPTION = string.Empty;
            READ_ITEM = string.Empty;
            READ_ORDER_NO = string.Empty;
            READ_PO_SUBSET = string.Empty;
            READ_WAREHOUSE = string.Empty;
            RERUN = string.Empty;
            STORE_CENDEB = string.Empty;
            USER_HEADING = string.Empty;
            //
            READ_DISSECTION = string.Empty;
            READ_DISSECTION_COS = string.Empty;
            READ_SALES_UNIT = string.Empty;

            //* EDI fields{
            READ_EDI_ORDER = 0;
            READ_SUPPLIER_ID = string.Empty;
            READ_ORIGINAL_LINE = 0.00M;

            READ_DETAIL_SPARE_NUM_1 = 0.00M;
            READ_DETAIL_SPARE_NUM_2 = 0.00M;
            READ_DETAIL_SPARE_NUM_3 = 0.00M;
            READ_DETAIL_SPARE_NUM_4 = 0.00M;
            READ_DETAIL_SPARE_NUM_5 = 0.00M;
            READ_DETAIL_SPARE_NUM_6 = 0.00M;

            READ_DETAIL_SPARE_DATE_1 = System.DateTime.MinValue.Date;
            READ_DETAIL_SPARE_STR = string.Empty;

            READ_HEADER_SPARE_NUM_1 = 0.00M;
            READ_HEADER_SPARE_NUM_2 = 0.00M;
            READ_HEADER_SPARE_NUM_3 = 0.00M;
            READ_HEADER_SPARE_NUM_4 = 0.00M;
            READ_HEADER_SPARE_NUM_5 = 0.00M;
            READ_HEADER_SPARE_NUM_6 = 0.00M;

            READ_HEADER_SPARE_DATE_1 = System.DateTime.MinValue.Date;
            READ_HEADER_SPARE_STR = string.Empty;

            //* EDI fields}
            // initialise EDI...
            string resultEDI = SOEDIInitialise();
            // An EDI setup failure is returned unchanged, so the caller sees which constructor
            // failed. Because the return comes before SYSCONT is touched or bVariablesInitialised
            // is set, nothing below runs.
            if (!resultEDI.Equals("OK"))
            {
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.iniVariables: " + resultEDI);
                return resultEDI;
            }

            dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.iniVariables - LogPoint: 10000");
            // The exception from Open is turned into a returned message, so callers only need to
            // check for "OK".
            try
            {
                SYSCONT.Open();
            }
            catch (System.Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                return "Cannot open SYSCONT table - " + ex.Message.ToString();
            }

            // A table number below 1 is treated as "not open" even when Open threw nothing, so
            // both failure paths give the same kind of message.
            if (SYSCONT.TableNumber() < 1)
            {
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.iniVariables: Cannot open Syscont table");
                return "Cannot open SYSCONT table";
            }
            // The column position of PERIOD_NAME_1 is looked up once and kept in a field, so later
            // reads need not search by name.
            syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");

            dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.iniVariables - LogPoint: 10001");

            // Clear empties the record buffer before the search, so no key value left over from an
            // earlier read steers the GT search on index 0. That search takes the first SYSCONT
            // record, and only that record feeds the switches below.
            SYSCONT.Clear();
            SYSCONT.Find(ref FOUND, GT, 0);
            if (!FOUND)
            {
                dataClass.logTrace.WriteCritical("FennoRel.ZALROTIX.iniVariables: No SYSCONT record found");
                return "No SYSCONT record found";
            }

            dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.iniVariables - LogPoint: 10002");

            //
            // setup global variables
            //
            NEGATIVE_OK = SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A";
            // Both negative-stock flags take the same value. SO_NEGATIVE "Y" or "A" sets both
            // true; any other value, such as "N" or blank, leaves both false.
            NEGATIVE_STOCK = SYSCONT.SO_NEGATIVE == "Y" || SYSCONT.SO_NEGATIVE == "A";
            MULTI_WAREHOUSE = SYSCONT.SO_MULTI_WHSE == "Y";
            // DR_CREDIT_CHK selects the credit checks. "D" turns on only the dollar check, "T"
            // only the terms check, "B" both, and any other value neither.
            dataClass.CHECK_DOLLAR = SYSCONT.DR_CREDIT_CHK == "D" || SYSCONT.DR_CREDIT_CHK == "B";
            dataClass.CHECK_TERMS = SYSCONT.DR_CREDIT_CHK == "T" || SYSCONT.DR_CREDIT_CHK == "B";
            // The SYSCONT values here are compared untrimmed, unlike the SYSVARS value below, so a
            // padded value such as "Y " does not count as "Y".
            SYSCONT_SA_COST_AUDIT = SYSCONT.SA_COST_AUDIT.CompareTo("Y") == 0;
            SA_Sales_Branch_Def = SYSCONT.SA_SALES_BRANCH_DEF;
            //
            bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");
            // -----------------------------------------------------------------------
            if (FindSysvars("SA$CONF$WS$STK"))
            {
                // When the SA$CONF$WS$STK variable exists, only a trimmed value of "Y" or "A"
                // turns this on; "N" or blank turns it off. When the variable is absent, the flag
                // defaults to true.
                bConfirmWeightSensitive = SYSVARS.VALUE.Trim().Equals("Y") || SYSVARS.VALUE.Trim().Equals("A");
            }
            else
                bConfirmWeightSensitive = true;

            // This is set only after every step above has succeeded. Every earlier return leaves
            // the flag as it was.
            bVariablesInitialised = true;
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.iniVariables - LogPoint: 59999");
            return "OK";
        }   // initVariables

        #region "Shared code"

        /// <summary>
        /// Creates one object per table on the shared sqlInterface. A second call replaces every
        /// object, so any record an earlier object held is no longer reachable from these fields.
        /// </summary>
        public string SOEDIInitialise()
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.SOEDIInitialise - LogPoint: 50000");

            try
            {
                NexSAC = new NEXSAC(ref this.dataClass.sqlInterface);

                TranNUM = new TranNum(ref this.dataClass.sqlInterface);

                dataClass.logTrace.WriteVersbose("FennoRel.ZALROTIX.SOEDIInitialise - LogPoint: 10000");
                ARDELIV = new Brarara.Ardeliv(ref this.dataClass.sqlInterface);
                ARDISSEC = new Brarara.Ardissec(ref this.dataClass.sqlInterface);
                ARGLINT = new Brarara.Arglint(ref this.dataClass.sqlInterface);
                ARMASTER = new Brarara.Armaster(ref this.dataClass.sqlInterface);
                ARSALES = new Brarara.Arsales(ref this.dataClass.sqlInterface);
                ARDEBSTK = new Brarara.Ardebstk(ref this.dataClass.sqlInterface);
                ARHISHEA = new Brarara.Arhishea(ref this.dataClass.sqlInterface);
                ARHISDET = new Brarara.Arhisdet(ref this.dataClass.sqlInterface);
                ARTRANS = new Brarara.Artrans(ref this.dataClass.sqlInterface);
                ARPAYMNT = new Brarara.Arpaymnt(ref this.dataClass.sqlInterface);

                SABATCH = new Brarara.Sabatch(ref this.dataClass.sqlInterface);
                SABATEXT = new Brarara.Sabatext(ref this.dataClass.sqlInterface);
                SACSTCHG = new Brarara.Sacstchg(ref this.dataClass.sqlInterface);
                SAASSDET = new Brarara.Saassdet(ref this.dataClass.sqlInterface);
                SADEPEND = new Brarara.Sadepend(ref this.dataClass.sqlInterface);
                SAEXTDET = new Brarara.Saextdet(ref this.dataClass.sqlInterface);
                SALOCMAS = new Brarara.Salocmas(ref this.dataClass.sqlInterface);
                SAMASTER = new Brarara.Samaster(ref this.dataClass.sqlInterface);
                SACUSSTK = new Brarara.Sacusstk(ref this.dataClass.sqlInterface);
                SAPRDGRP = new Brarara.Saprdgrp(ref this.dataClass.sqlInterface);
                SASTKLOC = new Brarara.Sastkloc(ref this.dataClass.sqlInterface);
                // A second object on the same table, so two stock-location records can be held at
                // once without one overwriting the other.
                SASTKLOCDef = new Brarara.Sastkloc(ref this.dataClass.sqlInterface);
                SATRANS = new Brarara.Satrans(ref this.dataClass.sqlInterface);
                SAHISBUD = new Brarara.Sahisbud(ref this.dataClass.sqlInterface);
                SAWHOUSE = new Brarara.Sawhouse(ref this.dataClass.sqlInterface);
                SOBAKORD = new Brarara.Sobakord(ref this.dataClass.sqlInterface);
                SODETAIL = new Brarara.Sodetail(ref this.dataClass.sqlInterface);
                SOHEADER = new Brarara.Soheader(ref this.dataClass.sqlInterface);

                SYSBRNCH = new Brarara.Sysbrnch(ref this.dataClass.sqlInterface);
                SYSCONT = new Brarara.Syscont(ref this.dataClass.sqlInterface);
                SYSDEFLT = new Brarara.Sysdeflt(ref this.dataClass.sqlInterface);
                SYSDESC = new Brarara.Sysdesc(ref this.dataClass.sqlInterface);
                SYSEXDES = new Brarara.Sysexdes(ref this.dataClass.sqlInterface);
                SYSDTTAX = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSFORMS = new Brarara.Sysforms(ref this.dataClass.sqlInterface);
                SYSTAGS = new Brarara.Systags(ref this.dataClass.sqlInterface);
                SYSTAXT = new Brarara.Systaxt(ref this.dataClass.sqlInterface);
                SYSEXCHN = new Brarara.Sysexchn(ref this.dataClass.sqlInterface);
                SYSNUMS = new Brarara.Sysnums(ref this.dataClass.sqlInterface);

                ARCARIER = new Brarara.Arcarier(ref this.dataClass.sqlInterface);
                ARDETAIL = new Brarara.Ardetail(ref this.dataClass.sqlInterface);

                SMCUSPRO = new Brarara.Smcuspro(ref this.dataClass.sqlInterface);
                SMWKSHIS = new Brarara.Smwkshis(ref this.dataClass.sqlInterface);

                SYSVARS = new Brarara.Sysvars(ref this.dataClass.sqlInterface);
                SYSLOGON = new Brarara.Syslogon(ref this.dataClass.sqlInterface);

                SMCURENT = new Brarara.Smcurent(ref this.dataClass.sqlInterface);
                SMHISTRY = new Brarara.Smhistry(ref this.dataClass.sqlInterface);
                APCHEQUE = new Brarara.Apcheque(ref this.dataClass.sqlInterface);

                // Six independent objects on the same tax table, so up to six of its records can
                // be held at the same time.
                SYSDTTAXCOPIES = new Brarara.Sysdttax[6];
                SYSDTTAXCOPIES[0] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSDTTAXCOPIES[1] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSDTTAXCOPIES[2] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSDTTAXCOPIES[3] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSDTTAXCOPIES[4] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);
                SYSDTTAXCOPIES[5] = new Brarara.Sysdttax(ref this.dataClass.sqlInterface);

            }
            catch (Exception excep)
            {
                this.dataClass.logTrace.WriteException(excep);
                // Passing true asks for file and line details. Frame 0 is the method in which the
                // exception was thrown, which may be inside a table constructor rather than this
                // method.
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(excep, true);

                // Gives text such as "<message> Method = .ctor Line No:0". The line number is 0
                // when no debug symbols are available.
                return excep.Message + " Method = " + stackTrace.GetFrame(0).GetMethod().Name + " Line No:" + stackTrace.GetFrame(0).GetFileLineNumber();
            }
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.SOEDIInitialise - LogPoint: 59999");
            return "OK";
        }

        // One method to add all errors
        public void AddError(ref DataTable dtErrors, string sErrorCode, string sErrorType, string sErrorMessage, string sErrorStatus)
        {
            // dtErrors must already have the columns ErrorCode, ErrorType, ErrorMessage and
            // ErrorStatus; setting a column that does not exist throws. Each call adds one row and
            // does not check for duplicates.
            DataRow xRow;
            xRow = dtErrors.NewRow();
            xRow["ErrorCode"] = sErrorCode;
            xRow["ErrorType"] = sErrorType;
            xRow["ErrorMessage"] = sErrorMessage;
            xRow["ErrorStatus"] = sErrorStatus;
            // NewRow only creates a row with the table's layout; the row becomes part of dtErrors
            // only when it is added here.
            dtErrors.Rows.Add(xRow);
        }
        #endregion
    }
}
