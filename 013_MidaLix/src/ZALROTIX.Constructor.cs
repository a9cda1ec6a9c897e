/*
 * Sets up a new instance of this partial class so that every shared field starts in a known state
 * before any other method of the class runs. Helper objects, data sets and empty tables are
 * created. Table-object fields are nulled, and cached column ordinals are set to -1. Flags,
 * amounts, counters and strings are reset, with a few deliberate non-zero or true defaults. Fixed
 * SQL text is prepared for batch, location and per-customer stock updates, each beside a
 * SqlCommand created with no text or connection. That text must therefore be attached to its
 * command before the command can run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		/// <summary>
		/// Parameterless constructor that does no I/O. It only allocates objects and assigns
		/// defaults, so building an instance cannot fail on database state.
		/// </summary>
		public ZALROTIX()
		{
            BLSum = new System.Collections.ArrayList();
            LSum = new System.Collections.ArrayList();
            // A fixed 1 January 1900 value, distinct from the DateTime.MinValue dates set further
            // down. DateTime.MinValue (year 1) is outside the SQL Server datetime range, which
            // begins in 1753, while 1900-01-01 fits inside it. A comparison against one of the two
            // never matches the other.
            this.NEXUS_NULL_DATE = new System.DateTime(1900, 1, 1);
            // One helper instance of each kind is created per object and shared by every method of
            // the class, rather than each method creating its own.
            this.DecimalEx = new DecimalEx();
            this.StringEx = new StringEx();
            this.DataTableEx = new DataTableEx();
            this.DataColumnEx = new DataColumnEx();

            dataClass = new clsDataClass();

            dsWarehouseTransfers = new DataSet();
            direct = new TalvaLia.Direct();

            bWTInitalised = false;

            // Reference fields already default to null, so these assignments change nothing at
            // runtime. They make the reset list complete, and any code that reads one of these
            // fields on a fresh instance sees null until a table object is assigned.
            ARDELIV = null;
            ARDISSEC = null;
            ARGLINT = null;
            ARMASTER = null;
            ARSALES = null;
            ARDEBSTK = null;
            ARHISHEA = null;
            ARHISDET = null;
            ARTRANS = null;
            ARPAYMNT = null;
            SABATCH = null;
            SABATEXT = null;
            SACSTCHG = null;
            SAASSDET = null;
            SADEPEND = null;
            SAEXTDET = null;
            SALOCMAS = null;
            SAMASTER = null;
            SACUSSTK = null;
            SAPRDGRP = null;
            SASTKLOC = null;
            SASTKLOCDef = null;
            SATRANS = null;
            SAWHOUSE = null;
            SOBAKORD = null;
            SODETAIL = null;
            SOHEADER = null;
            SYSBRNCH = null;
            SYSCONT = null;
            SYSDEFLT = null;
            SYSDESC = null;
            SYSEXDES = null;
            SYSDTTAX = null;
            SYSDTTAXCOPIES = null;
            SYSFORMS = null;
            SYSTAGS = null;
            SYSTAXT = null;
            SYSEXCHN = null;
            SYSNUMS = null;
            ARCARIER = null;
            ARDETAIL = null;

            SMCUSPRO = null;
            SMWKSHIS = null;
            SYSVARS = null;
            SYSLOGON = null;
            SMCURENT = null;
            SMHISTRY = null;
            ARRECODE = null;
            ARRESCOD = null;
            APCHEQUE = null;


            // -1 lies outside the zero-based column index range of DataTable and data reader
            // columns. It therefore marks these cached ordinals as not yet resolved, whereas 0
            // would be mistaken for the first column.
            syscont_PERIOD_NAME_1_Ord = -1;
            sysexchn_SELL_RATE1_Ord = -1;
            samaster_PRICE1_Ord = -1;
            armaster_TAX_EXEMPTION1_Ord = -1;
            armaster_DELIVERY_RUN1_Ord = -1;
            armaster_DROP_SEQUENCE1_Ord = -1;
            artrans_TAX_AMOUNT1_Ord = -1;


           
            // Each table gets a name but no columns or rows, so its schema must be added or loaded
            // before rows can be stored.
            dtSodetail = new DataTable("SODETAIL");
            dtSoheader = new DataTable("SOHEADER");
            dtArtrans = new DataTable("ARTRANS");
            dtArdetail = new DataTable("ARDETAIL");

            returnDs = new System.Data.DataSet();


            TRANS_STARTED = false;
            TRANS_ALLOCATED = false;

            bPassedFromCredit = false;
            bWorldmark = false;

            CO_ORDER_UPDATED = false;
            bVariablesInitialised = false;

            ACCUMULATE_FIG = false;
            ADDRESS_ERROR = false;
            BACK_ORDER = false;
            bBulkDisc = false;
            // CalculateTax is one of the few flags that start true. bAllocateStock,
            // bConvertCustQuantity, bAllowDuplicateCustomerOrders, bConfirmWeightSensitive and
            // bInvoice below also start true, and every other bool here starts false.
            CalculateTax = true;
            CAN_CANCEL = false;
            CANCEL_SO = false;
            DEBTOR_OK = false;
            DOING_NEGATIVE = false;
            DONE_BEFORE = false;
            ERROR_LINE = false;
            ERRORS_FOUND = false;
            FORWARD_ORDER = false;
            FOUND = false;
            HEADER_ERROR = false;
            INC_PRICE = false;
            // CHECK_PRICE is a string holding "N", not a bool. Code comparing it must use string
            // values, unlike HAVE_PRICE and HAVE_WAREHOUSE further down, which start empty.
            CHECK_PRICE = "N";
            INC_WAREHOUSE = false;
            KEY_PRESSED = false;
            LOCATIONS_FOR_BATCHES = false;
            MANUAL_ALLOC = false;
            MULTI_WAREHOUSE = false;
            NEGATIVE_OK = false;
            NEGATIVE_STOCK = false;
            NOT_STOCK = false;
            OK_TO_PROCESS = false;
            ORDER_FOUND = false;
            ORDER_OK = false;
            IN_HISTORY = false;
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

            // DateTime.MinValue already has a zero time part, so .Date returns the same value.
            // These dates differ from NEXUS_NULL_DATE, so each empty-date check must use the
            // matching constant.
            ORDER_DATE = DateTime.MinValue.Date;
            READ_DEL_DATE = DateTime.MinValue.Date;
            READ_DETAIL_DEL_DATE = DateTime.MinValue.Date;

            BL_COST = 0.00m;
            BL_QTY = 0.00m;
            DETAIL_LINES = 0.00m;
            FIELDINDEX = 0;
            LINE_NO = 0.00m;
            nDefaultPrice = 0.00m;
            nLineDisc = 0.00m;
            nLinePrice = 0.00m;
            nThisDiscount = 0.00m;
            nThisGross = 0.00m;
            nThisNett = 0.00m;
            nThisTax = 0.00m;
            nUnitDiscount = 0.00m;
            OLD_QUANTITY = 0.00m;
            OLD_EXTENSION = 0.00m;
            OLD_VOLUME = 0.00m;
            OLD_WEIGHT = 0.00m;
            ORIG_COST = 0.00m;
            THIS_COST = 0;
            READ_DEL_CHARGE_RATE = 0.00m;
            READ_DETAIL_STATUS = 0.00m;
            READ_HEADER_STATUS = 0.00m;
            READ_LINE_NUMBER = 0.00m;
            READ_ORD_QTY = 0.00m;
            READ_BO_QTY = 0.00m;
            READ_PRICE = 0.00m;
            READ_DISC_PERCENT = 0.00m;
            READ_TRADE_DISC_PERCENT = 0.00m;
            READ_TAX = 0.00m;
            READ_WEBORDERID = 0.00m;
            SHIP_QTY = 0.00m;

            BL_B_COUNT = 0;
            BL_L_COUNT = 0;
            BL_SUB_LINE = 0;
            CANCEL_ERROR_STATUS = 0;
            detailRecordInProcess = 0;
            DR_CONV_PER = 0;
            iTmpRecnum = 0;
            // MAX_BATCHES and MAX_LOCATIONS are the only counts in this block that start above
            // zero. Both start at 400, while every other counter here starts at 0.
            MAX_BATCHES = 400;
            MAX_LOCATIONS = 400;
            NO_OF_ERRORS = 0;
            NO_OF_WARNINGS = 0;
            ORDERS_PROCESSED = 0;
            returnInt = 0;
            SA_CONV_PER = 0;

            ALLOW_NEG_RESP = String.Empty;
            DEF_WAREHOUSE = String.Empty;
            DEF_WARENAME = String.Empty;
            DELIVERY_ADDRESS_TYPE = String.Empty;
            EDI_IMPORT_NAME = String.Empty;
            errorsString = String.Empty;
            GENERATED_PO_NO = String.Empty;
            HAVE_PRICE = String.Empty;
            HAVE_WAREHOUSE = String.Empty;
            HEADER_WAREHOUSE = String.Empty;
            LINE_WAREHOUSE = String.Empty;
            IMPORT_SALES_ORDERS = String.Empty;
            LAST_DEBTOR = String.Empty;
            LAST_ORDER_NO = String.Empty;
            LAST_PO_NO = String.Empty;
            ORDER_NO = String.Empty;
            ORDER_STATUS = String.Empty;
            READ_BATCH = String.Empty;
            READ_CALCULATETAX = String.Empty;
            READ_CARRIER = String.Empty;
            READ_CUST_ORDER = String.Empty;
            READ_DEBTOR = String.Empty;
            READ_DEL_ADDRESS_CODE = String.Empty;
            // A numeric companion to the string READ_DEL_ADDRESS_CODE set just above. The two are
            // reset separately, so neither is derived from the other here.
            READ_DEL_ADDRESS_CODE_INT = 0;
            READ_DEL_ADDRESS1 = String.Empty;
            READ_DEL_ADDRESS2 = String.Empty;
            READ_DEL_ADDRESS3 = String.Empty;
            READ_DEL_CHARGE_TYPE = String.Empty;
            READ_DEL_COUNTRY = String.Empty;
            READ_DEL_INST1 = String.Empty;
            READ_DEL_INST2 = String.Empty;
            READ_CONTACT = String.Empty;
            READ_JOB_NO = String.Empty;
            READ_SALESMAN = String.Empty;
            READ_DEL_NAME = String.Empty;
            READ_DEL_POST_CODE = String.Empty;
            READ_DEL_SUBURB = String.Empty;
            READ_DELIVERY_RUN = String.Empty;
            iDropSeq = 0;
            READ_DESCRIPTION = String.Empty;
            READ_ITEM = String.Empty;
            SUBSTITUTED_ITEM = String.Empty;
            READ_ORDER_NO = String.Empty;
            READ_PO_SUBSET = String.Empty;
            READ_WAREHOUSE = String.Empty;
            RERUN = String.Empty;
            STORE_CENDEB = String.Empty;
            USER_HEADING = String.Empty;
            READ_DISSECTION = String.Empty;
            READ_DISSECTION_COS = String.Empty;
            READ_BRANCH_HEADER = String.Empty;
            READ_SALES_BRANCH_HEADER = String.Empty;
            READ_BRANCH_DETAIL = String.Empty;
            READ_SALES_UNIT = String.Empty;
            sOrderNumber = String.Empty;

            importDataSet = new System.Data.DataSet();
            ImportTable = new System.Data.DataTable();
            dtTaxDetails = new System.Data.DataTable();
            dcLastLineNumber = 0;
            dcLastCompLine = 0;
            bAssembly = false;
            bComponent = false;
            bExplode = false;
            bBuild = false;
            bSilent = false;
            bStandardBuild = false;
            bProcessAssembly = false;
            sLineType = String.Empty;
            sComponentPrint = String.Empty;
            sComponentHistory = String.Empty;
            dcAssemblyCost = 0.00m;
            sAssemblyWarehouse = String.Empty;
            bAllocateStock = true;

            READ_EDI_ORDER = 0;
            READ_ORIGINAL_LINE = 0.00m;
            READ_SUPPLIER_ID = String.Empty;
            READ_DETAIL_SPARE_NUM_1 = 0.00m;
            READ_DETAIL_SPARE_NUM_2 = 0.00m;
            READ_DETAIL_SPARE_NUM_3 = 0.00m;
            READ_DETAIL_SPARE_NUM_4 = 0.00m;
            READ_DETAIL_SPARE_NUM_5 = 0.00m;
            READ_DETAIL_SPARE_NUM_6 = 0.00m;
            READ_DETAIL_SPARE_DATE_1 = DateTime.MinValue.Date;
            READ_DETAIL_SPARE_STR = String.Empty;
            READ_HEADER_SPARE_NUM_1 = 0.00m;
            READ_HEADER_SPARE_NUM_2 = 0.00m;
            READ_HEADER_SPARE_NUM_3 = 0.00m;
            READ_HEADER_SPARE_NUM_4 = 0.00m;
            READ_HEADER_SPARE_NUM_5 = 0.00m;
            READ_HEADER_SPARE_NUM_6 = 0.00m;
            READ_HEADER_SPARE_DATE_1 = DateTime.MinValue.Date;
            READ_HEADER_SPARE_STR = String.Empty;

            CUST_SPECIFIC = false;
            dcCustVolume = 0.00m;
            iCustDecPlaces = 0;
            dcBasePricingUnit = 0.00m;
            READ_CUST_ITEM = String.Empty;
            CUST_SC_EXISTS = false;
            READ_CUST_ORD_QTY = 0.00m;
            READ_CUST_BO_QTY = 0.00m;
            bConvertCustQuantity = true;

            SA_Sales_Branch_Def = String.Empty;
            USED_PRICE = String.Empty;
            bAdjustDate = false;
            // Captures today's date when the instance is built. The value does not move forward by
            // itself if the object lives past midnight.
            dtTmeAdjustedDeliveryDate = System.DateTime.Today.Date;
            bAllowDuplicateCustomerOrders = true;
            bConfirmWeightSensitive = true;

            bAltUnit = false;

            SOHEADER_Found = false;
            soheader_ORDER_NO = String.Empty;
            soheader_STATUS = 0;

            TablesOpened = false;
            RELEASE_COUNT = 0;

            // The command object is created empty, and its text lives in the string below. The
            // update is relative, so the database subtracts from its current values instead of
            // writing back amounts read earlier. For example, with ON_HAND 10 and ALLOCATED 4,
            // @OnHandQty 3 and @AllocQty 3 leave ON_HAND 7 and ALLOCATED 1. The row is chosen by
            // warehouse, stock code and batch together.
            SqlCommandSABATCHReduceStock = new SqlCommand();

            SQLUpdateSABATCHReduceStock = "UPDATE SABATCH SET [ON_HAND] = [ON_HAND] - @OnHandQty, " +
                                                            "[ALLOCATED] = [ALLOCATED] - @AllocQty, " +
                                                            "[LAST_DATE] = @LastDate, " +
                                                            "[WARRANTY_STARTS] = @WarntStart, " +
                                                            "[WARRANTY_ENDS] = @WarntEnd, " +
                                                            "[SOLD_TO] = @SoldTo, " +
                                                            "[SOLD_INVOICE] = @SoldInv " + 
                                            "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";


            SqlCommandSABATCHSaCreditUpdate = new SqlCommand();

            // The credit quantity moves in the opposite direction to the stock figures. For
            // example, with ON_CREDIT 5, ON_HAND 2 and AVAILABLE 2, passing 5 for all three
            // parameters gives ON_CREDIT 0, ON_HAND 7 and AVAILABLE 7.
            SQLUpdateSABATCHSaCreditUpdate = "UPDATE SABATCH SET [ON_CREDIT] = [ON_CREDIT] - @OnCrdQty, " +
                                                            "[ON_HAND] = [ON_HAND] + @OnHandQty, " +
                                                            "[AVAILABLE] = [AVAILABLE] + @AvailQty " +
                                            "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";

            SqlCommandSABATCHReverseAllocated = new SqlCommand();

            // Moves quantity from allocated back to available. For example, with AVAILABLE 5 and
            // ALLOCATED 3, @AvailQty 3 and @AllocQty 3 give AVAILABLE 8 and ALLOCATED 0. Each
            // quantity has its own parameter, so the two amounts need not match.
            SQLUpdateSABATCHReverseAllocated = "UPDATE SABATCH SET [AVAILABLE] = [AVAILABLE] + @AvailQty, " +
                                                               "[ALLOCATED] = [ALLOCATED] - @AllocQty, " +
                                                               "[LAST_DATE] = @LastDate " +
                                                "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";
            

            SqlCommandSASTKLOCReduceStock = new SqlCommand();

            // Same pattern as the batch update above, applied to location rows. LOCATION is added
            // to the key, so one batch can be spread over several location rows and only the named
            // one changes.
            SQLUpdateSASTKLOCReduceStock = "UPDATE SASTKLOC SET [ALLOCATED] = [ALLOCATED] - @AllocQty, " +
                                                             "[QUANTITY] = [QUANTITY] - @OnHandQty " +
                                           "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND " +
                                                 "[BATCH] = @Batch AND [LOCATION] = @Location";

            // One command object is paired with the two strings below. Both strings use the same
            // four key parameters plus @AdjustQty, so one parameter set fits either text and only
            // the command text has to be switched.
            SqlCommandSASTKLOCAdjustStock = new SqlCommand();

            SQLUpdateSASTKLOCReduceAllocated = "UPDATE SASTKLOC SET [ALLOCATED] = [ALLOCATED] - @AdjustQty " +
                                               "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND " +
                                                     "[BATCH] = @Batch AND [LOCATION] = @Location";

            SQLUpdateSASTKLOCIncreaseOnHand = "UPDATE SASTKLOC SET [QUANTITY] = [QUANTITY] + @AdjustQty " +
                                              "WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND " +
                                                    "[BATCH] = @Batch AND [LOCATION] = @Location";

            roCNSAC_C_Adj = 0;

            // These strings start empty. Executing a SqlCommand whose CommandText is empty raises
            // InvalidOperationException, so they must be filled in before they are used.
            SQLUpdateARTRANSTotalLine = "";
            SQLUpdateARTRANSTotalValuesNoFrght = "";
            SQLUpdateARTRANSTotalValues = "";

            SODETAIL_STATUS = 0;
            DELETE_SOBAKORD = false;
            ZERO_SYSDTTAX = false;
            dsRelease = new System.Data.DataSet();

            // An int rather than a bool, starting at -1. This lets it hold a third state apart
            // from 0 and 1.
            iReleaseOrderInitialised = -1;

            InvoicesLst = new System.Data.DataTable();
            // The 50 is only a starting capacity. Both lists begin with zero entries and grow past
            // 50 when needed.
            LockedTables = new System.Collections.Generic.List<string>(50);
            OpenedTables = new System.Collections.Generic.List<string>(50);

            nLineTaxTotal = 0;
            // Seven decimal slots, indexed 0 to 6, and all of them start at zero. An index outside
            // that range throws IndexOutOfRangeException.
            nLineTaxAmount = new decimal[7];
            dcLocalTotal = 0.00m;
            dcDissectionTotal = 0.00m;
            dcFreightFactor = 0.00m;
            dcFreightFactorTotal = 0.00m;
            dcRoundedCost = 0.00m;
            dcRoundedCost2 = 0.00m;
            dcRebateAmount = 0.00m;
            dcRebateTotal = 0.00m;
            dcOSRebateTotal = 0.00m;
            dcOSRebateTotal2 = 0.00m;
            dcRebateAmtPerUnit = 0.00m;
            dcLocalAmount = 0.00m;
            dcCustomerRebateAmount = 0.00m;
            dcCustomerRebateTotal = 0.00m;

            // The exchange rate starts at 1 rather than 0, so an amount multiplied by it stays
            // unchanged until a real rate is set. For example, 250 × 1 = 250, whereas a 0 default
            // would turn every converted amount into 0.
            dcExchangeRate = 1;
            sContractNumber = String.Empty;
            bCustomerRebates = false;
            bEquipment = false;
            bUpdateSmcuspro = false;
            sReturn = String.Empty;
            sFuelLevyDissection = String.Empty;
            bUpdateSalesStock = false;
            bUpdateSalesMaster = false;
            bStockLineNoUpdate = false;
            bInvoice = true;
            // iSign starts at 1, so a value multiplied by it keeps its sign, while -1 would flip
            // it. For example, 40 × 1 = 40 and 40 × -1 = -40.
            iSign = 1;
            dcTranSalesRebate = 0.00m;
            dcTranSalesCost = 0.00m;
            dcTranSalesSales = 0.00m;
            dcIncupdatCost = 0.00m;
            uiCNSAC_C_Adj = 0.00m;
            bDoCredit = false;
            bArdebstkForBatches = false;
            bDoWeeklySales = false;
            dcLocLineCost = 0.00m;
            dcLocLineSales = 0.00m;
            sIncupdatOrder = String.Empty;
            dcSupRebateAmount = 0.00m;
            dcReslRebateAmount = 0.00m;
            dcOSCost = 0.00m;
            // The builders are created once and kept on the instance, so each use must clear any
            // text left from a previous statement before appending new text.
            sSQLSelect = new StringBuilder();
            sSQLUpdate = new StringBuilder();
            sSQLDelete = new StringBuilder();
            sSQLInsert = new StringBuilder();
            DbCommand = new SqlCommand();
            SAEXTDET_COLUMNS = String.Empty;
            SAEXTDET_COPY_COLUMNS_BASE = String.Empty;

            SQLUpdateARTRANSTotalCostsSales = "";

            SqlCommandARDEBSTKFind = new SqlCommand();

            // Reads one row by an eight-column key. The same eight columns and parameter names
            // appear in sSQLUpdateARDEBSTKCondition below, so the row this select finds is the row
            // those updates change.
            sSQLSelectARDEBSTKFind = "SELECT [LAST_DATE_1], [LAST_DATE_2], [LAST_DATE_3], " +
                                     "[CUST_CATEGORY], [BRAND], [PRODUCT_CLASS] FROM ARDEBSTK WHERE " +
                                     "[BRANCH] = @Branch AND [DEBTOR] = @Debtor AND " +
                                     "[SALESPERSON] = @Salesman AND [DISSECTION] = @Dissn AND " +
                                     "[PRODUCT_GROUP] = @ProdGroup AND [STOCK_CODE] = @StockCode AND " +
                                     "[WAREHOUSE] = @Warehouse AND [BATCH] = @Batch";


            // Each of the first five numbered update commands has a base string plus LD1 to LD3
            // variants. The numbered commands from 6 onward, and FFF and FFC, have a single string
            // each. All of these strings start empty.
            SqlCommandARDEBSTKUpdate1 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate1 = "";
            sSQLUpdateARDEBSTKUpdate1LD1 = "";          
            sSQLUpdateARDEBSTKUpdate1LD2 = "";         
            sSQLUpdateARDEBSTKUpdate1LD3 = ""; 


            SqlCommandARDEBSTKUpdate2 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate2 = "";
            sSQLUpdateARDEBSTKUpdate2LD1 = "";
            sSQLUpdateARDEBSTKUpdate2LD2 = "";
            sSQLUpdateARDEBSTKUpdate2LD3 = "";


            SqlCommandARDEBSTKUpdate3 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate3 = "";
            sSQLUpdateARDEBSTKUpdate3LD1 = "";
            sSQLUpdateARDEBSTKUpdate3LD2 = "";
            sSQLUpdateARDEBSTKUpdate3LD3 = "";

            
            SqlCommandARDEBSTKUpdate4 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate4 = "";
            sSQLUpdateARDEBSTKUpdate4LD1 = "";
            sSQLUpdateARDEBSTKUpdate4LD2 = "";
            sSQLUpdateARDEBSTKUpdate4LD3 = "";


            SqlCommandARDEBSTKUpdate5 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate5 = "";
            sSQLUpdateARDEBSTKUpdate5LD1 = "";
            sSQLUpdateARDEBSTKUpdate5LD2 = "";
            sSQLUpdateARDEBSTKUpdate5LD3 = "";


            SqlCommandARDEBSTKUpdate6 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate6 = "";


            SqlCommandARDEBSTKUpdate7 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate7 = "";


            SqlCommandARDEBSTKUpdate8 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate8 = "";


            SqlCommandARDEBSTKUpdate9 = new SqlCommand();

            sSQLUpdateARDEBSTKUpdate9 = "";


            SqlCommandARDEBSTKUpdateFFF = new SqlCommand();

            sSQLUpdateARDEBSTKUpdateFFF = "";


            SqlCommandARDEBSTKUpdateFFC = new SqlCommand();

            sSQLUpdateARDEBSTKUpdateFFC = "";

            // A SET fragment with no UPDATE keyword or WHERE clause. In a single SQL Server
            // UPDATE, every right-hand side reads the values from before the update, so the order
            // of the assignments does not matter. For example, with dates A, B and C in slots 1 to
            // 3 and a new date D, the result is D, A, B, and C is dropped. Quantity, cost and
            // price shift the same way.
            sSQLUpdateARDEBSTKLastDate1 = "[LAST_DATE_3] = [LAST_DATE_2], " +
                                          "[LAST_DATE_2] = [LAST_DATE_1], " +
                                          "[LAST_DATE_1] = @Date, " +
                                          "[LAST_QTY_3] = [LAST_QTY_2], " +
                                          "[LAST_QTY_2] = [LAST_QTY_1], " +
                                          "[LAST_QTY_1] = @Qty, " +
                                          "[LAST_COST_3] = [LAST_COST_2], " +
                                          "[LAST_COST_2] = [LAST_COST_1], " +
                                          "[LAST_COST_1] = @Cost, " +
                                          "[LAST_PRICE_3] = [LAST_PRICE_2], " +
                                          "[LAST_PRICE_2] = [LAST_PRICE_1], " +
                                          "[LAST_PRICE_1] = @Price";

            // Leaves slot 1 untouched and puts the new values in slot 2. The old slot 2 values
            // move to slot 3. For example, A, B, C with a new D becomes A, D, B.
            sSQLUpdateARDEBSTKLastDate2 = "[LAST_DATE_3] = [LAST_DATE_2], " +
                                          "[LAST_DATE_2] = @Date, " +
                                          "[LAST_QTY_3] = [LAST_QTY_2], " +
                                          "[LAST_QTY_2] = @Qty, " +
                                          "[LAST_COST_3] = [LAST_COST_2], " +
                                          "[LAST_COST_2] = @Cost, " +
                                          "[LAST_PRICE_3] = [LAST_PRICE_2], " +
                                          "[LAST_PRICE_2] = @Price";

            // Replaces slot 3 only and shifts nothing. For example, A, B, C with a new D becomes
            // A, B, D.
            sSQLUpdateARDEBSTKLastDate3 = "[LAST_DATE_3] = @Date, " +
                                          "[LAST_QTY_3] = @Qty, " +
                                          "[LAST_COST_3] = @Cost, " +
                                          "[LAST_PRICE_3] = @Price";

            // Month and year totals take separate parameters (@CostM and @CostY), so the amounts
            // added to each can differ. Passing 0 for one of them leaves that total unchanged.
            sSQLUpdateARDEBSTKCostC = "[MTD_COST] = [MTD_COST] + @CostM, " +
                                      "[YTD_COST] = [YTD_COST] + @CostY";

            sSQLUpdateARDEBSTKCostF = "[FUTURE_COST] = [FUTURE_COST] + @CostF";

            // Adds to cost and rebate totals in the same statement, so the four columns change
            // together in one UPDATE.
            sSQLUpdateARDEBSTKCostRebateC = "[MTD_COST] = [MTD_COST] + @CostM, " +
                                            "[YTD_COST] = [YTD_COST] + @CostY, " +
                                            "[MTD_REBATE] = [MTD_REBATE] + @RebateM, " +
                                            "[YTD_REBATE] = [YTD_REBATE] + @RebateY";

            sSQLUpdateARDEBSTKCostRebateF = "[FUTURE_COST] = [FUTURE_COST] + @CostF, " +
                                            "[FUTURE_REBATE] = [FUTURE_REBATE] + @RebateF";

            // Like the cost fragments, these add to running totals rather than overwrite them, so
            // sending the same statement twice adds its amounts twice.
            sSQLUpdateARDEBSTKSalesC = "[MTD_SALES] = [MTD_SALES] + @SalesM, " +
                                       "[YTD_SALES] = [YTD_SALES] + @SalesY";

            sSQLUpdateARDEBSTKQtyC = "[MTD_QTY] = [MTD_QTY] + @QtyM, " +
                                     "[YTD_QTY] = [YTD_QTY] + @QtyY";

            sSQLUpdateARDEBSTKSalesF = "[FUTURE_SALES] = [FUTURE_SALES] + @SalesF";

            sSQLUpdateARDEBSTKQtyF = "[FUTURE_QTY] = [FUTURE_QTY] + @QtyF";

            // Unlike the totals above, these columns are overwritten with the supplied values, so
            // repeating the update leaves the same result.
            sSQLUpdateARDEBSTKOthers = "[CUST_CATEGORY] = @CustCatg, " +    
                                       "[BRAND] = @Brand, " +                      
                                       "[PRODUCT_CLASS] = @ProdClass"; 

            sSQLUpdateARDEBSTKCustCatg = "[CUST_CATEGORY] = @CustCatg";

            // Starts with a space, so appending it straight after a SET fragment yields text such
            // as "... = @Price WHERE ..." without the words running together.
            sSQLUpdateARDEBSTKCondition = " WHERE [BRANCH] = @Branch AND [DEBTOR] = @Debtor AND " +
                                                "[SALESPERSON] = @Salesman AND [DISSECTION] = @Dissn AND " +
                                                "[PRODUCT_GROUP] = @ProdGroup AND [STOCK_CODE] = @StockCode AND " +
                                                "[WAREHOUSE] = @Warehouse AND [BATCH] = @Batch";

            // These strings start empty, like the ARTRANS strings above.
            SQLUpdateSAPRDGRPCostsSales = "";

            SQLUpdateSAPRDGRPDescCostsSales = "";

            SQLUpdateSAMASTERCostsSales = "";

            SQLUpdateSAMASTERQtysCostsSales = "";

            SQLUpdateARMASTERCostsSales = "";

            SQLUpdateARSALESCostsSales = "";

            dsPrint = new System.Data.DataSet();
            sXMLSchemaPath = String.Empty;

            bTransCustPrice = false;

            sPickSeq = String.Empty;
            sLocation = String.Empty;

            SInvoiceTemplate = String.Empty;

            // Sums the unpaid part of open transactions, counting type DI as positive and type DC
            // as negative. For example, a DI with NETT 100 and AMOUNT_PAID 40 gives 60, a DC with
            // NETT 30 and nothing paid gives -30, and the result is 30. Only rows with STATUS
            // below 5 are counted. When no rows match, SQL SUM returns NULL, which ExecuteScalar
            // reports as DBNull.Value rather than 0.
            SQLCalcOpenTranVal = "SELECT SUM(([NETT] - [AMOUNT_PAID]) * " +
                                               "(CASE [TYPE] WHEN 'DI' THEN 1 ELSE -1 END)) FROM ARTRANS " +
                                 "WHERE [CENTRAL_DEBTOR] = @CentralDebtor AND [STATUS] < 5 AND " +
                                       "([TYPE] = 'DI' OR [TYPE] = 'DC')";

            // The command is created empty, so the SELECT text above and a connection must be
            // attached to it before it runs.
            SqlCommandCalcOpenTranVal = new SqlCommand();

            SCreditTemplate = String.Empty;
        }
	}
}
