/*
 * Declares the working state of ZALROTIX as instance fields: handles to table wrappers, cached
 * column ordinals, values read for the current order and line, running cost, sales and rebate
 * totals, and SQL text paired with empty SqlCommand objects. The SQL shown reduces or restores
 * stock in SABATCH and SASTKLOC, keeps three-deep last-sale history and month, year and future
 * totals in ARDEBSTK, and sums open debtor transactions from ARTRANS. Nothing here runs logic;
 * every default comes from a field initialiser, and the constructor body is empty. Because the
 * fields belong to the instance, values set while handling one order stay until code resets them,
 * so each flag and total carries over between calls on the same object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brarara;  
using ETARReceiptsX64;
using MireFen;
using GalriZa;

namespace FennoRel
{
	/// <summary>
	/// Summary description for ZALROTIX.
	/// </summary>
	public partial class ZALROTIX
	{
		#region Data Tables

        /// <summary>
        /// Both lists are untyped ArrayLists, so they accept any object and each item read back has
        /// to be cast to its real type.
        /// </summary>
        internal ArrayList BLSum = new ArrayList();
        internal ArrayList LSum = new ArrayList();
        /// <summary>
        /// Holds 1 January 1900; the header and detail spare-date fields further down start at this
        /// same date.
        /// </summary>
        internal DateTime NEXUS_NULL_DATE = new DateTime(1900, 1, 1);

        /// <summary>
        /// Each helper field has the same name as its type, which C# allows; an expression such as
        /// DecimalEx.Member then resolves to either an instance member of the field or a static
        /// member of the type.
        /// </summary>
        internal DecimalEx DecimalEx = new DecimalEx();
        internal StringEx StringEx = new StringEx();
        internal DataTableEx DataTableEx = new DataTableEx();
        internal DataColumnEx DataColumnEx = new DataColumnEx();
        /// <summary>
        /// Every ZALROTIX gets its own helper objects; none of them is shared between instances.
        /// </summary>
        internal clsDataClass dataClass = new clsDataClass();

        /// <summary>
        /// dsWarehouseTransfers starts with no tables; bWTInitalised below starts false and is kept
        /// next to it.
        /// </summary>
        internal DataSet dsWarehouseTransfers = new DataSet();
        internal TalvaLia.Direct direct = new TalvaLia.Direct();
        internal bool bWTInitalised = false;

        /// <summary>
        /// Every table handle in this region starts null, so any member access on one before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        internal Ardeliv ARDELIV = null;
        internal Ardissec ARDISSEC = null;
        internal Arglint ARGLINT = null;
        internal Armaster ARMASTER = null;
        internal Arsales ARSALES = null;
        internal Ardebstk ARDEBSTK = null;
        internal Arhishea ARHISHEA = null;
        internal Arhisdet ARHISDET = null;
        internal Artrans ARTRANS = null;
        internal Arpaymnt ARPAYMNT = null;
        internal Sabatch SABATCH = null;
        internal Sabatext SABATEXT = null;
        internal Sacstchg SACSTCHG = null;
        internal Saassdet SAASSDET = null;
        internal Sadepend SADEPEND = null;
		internal Saextdet SAEXTDET = null;
        internal Salocmas SALOCMAS = null;
        internal Samaster SAMASTER = null;
        internal Sacusstk SACUSSTK = null;
        internal Saprdgrp SAPRDGRP = null;
        internal Sastkloc SASTKLOC = null;
        /// <summary>
        /// A second handle of the same Sastkloc type, so two SASTKLOC handles can be held at the
        /// same time, one in SASTKLOC and one here.
        /// </summary>
        internal Sastkloc SASTKLOCDef = null;
        internal Satrans SATRANS = null;
        internal Sawhouse SAWHOUSE = null;
        internal Sobakord SOBAKORD = null;
        internal Sodetail SODETAIL = null;
        internal Soheader SOHEADER = null;
        internal Sysbrnch SYSBRNCH = null;
        internal Syscont SYSCONT = null;
        internal Sysdeflt SYSDEFLT = null;
        internal Sysdesc SYSDESC = null;
        internal Sysexdes SYSEXDES = null;
        internal Sysdttax SYSDTTAX = null;
        /// <summary>
        /// The array itself is null, not empty; it has to be created with a length before any
        /// element can be read or assigned.
        /// </summary>
        internal Sysdttax[] SYSDTTAXCOPIES = null;
        internal Sysforms SYSFORMS = null;
        internal Systags SYSTAGS = null;
        internal Systaxt SYSTAXT = null;
        internal Sysexchn SYSEXCHN = null;
        internal Sysnums SYSNUMS = null;
        internal Arcarier ARCARIER = null;
        internal Ardetail ARDETAIL = null;
        internal Smcuspro SMCUSPRO = null;
        internal Smwkshis SMWKSHIS = null;
        internal Sysvars SYSVARS = null;
        internal Syslogon SYSLOGON = null;
        internal Smcurent SMCURENT = null;
        internal Smhistry SMHISTRY = null;
        internal Arrecode ARRECODE = null;
        internal Arrescod ARRESCOD = null;
        internal Apcheque APCHEQUE = null;
        /// <summary>
        /// This handle is private, while every other table handle in the region is internal.
        /// </summary>
        private Sahisbud SAHISBUD = null;

        #endregion

        #region RecordOrdinals


        // SYSCONT
        internal int syscont_PERIOD_NAME_1_Ord = -1;

        // SYSEXCHN
        internal int sysexchn_SELL_RATE1_Ord = -1;

        // SAMASTER
        internal int samaster_PRICE1_Ord = -1;

        // ARMASTER
        internal int armaster_TAX_EXEMPTION1_Ord = -1;
        /// <summary>
        /// Each ordinal starts at -1, which lies outside the range of real column ordinals (those
        /// start at 0), so an unresolved ordinal can be told apart from a looked-up one.
        /// </summary>
        internal int armaster_DELIVERY_RUN1_Ord = -1;
        internal int armaster_DROP_SEQUENCE1_Ord = -1;
        internal int armaster_DELIVERY_TIME1_Ord = -1;

        // ARTRANS
        internal int artrans_TAX_AMOUNT1_Ord = -1;

        #endregion

		/// <summary>
		/// Each DataTable is given the table name at construction; the TableName is what identifies
		/// it once added to a DataSet or written out as XML.
		/// </summary>
		internal DataTable dtSodetail = new DataTable("SODETAIL");
		internal DataTable dtSoheader = new DataTable("SOHEADER");
		internal DataTable dtArtrans = new DataTable("ARTRANS");
		internal DataTable dtArdetail = new DataTable("ARDETAIL");

		/// <summary>
		/// Starts as an empty DataSet with no tables.
		/// </summary>
		internal DataSet returnDs = new DataSet();

		/// <summary>
		/// Both transaction flags start false on a new instance and keep whatever value is set
		/// last.
		/// </summary>
		internal bool TRANS_STARTED = false;
		internal bool TRANS_ALLOCATED = false;

		public bool bPassedFromCredit = false;
		public bool bCyretro = false;
		/// <summary>
		/// No initialiser, so it starts false like every bool field left unassigned here.
		/// </summary>
		internal bool	CO_ORDER_UPDATED;

        private bool futureStock = false;

        #region IncrementalUpdateVars

        /// <summary>
        /// Fields in this region have no initialisers except the strings: the bools start false and
        /// the decimals start at 0.
        /// </summary>
        private bool	IU_SAMASTER_AGED;
        private bool	IU_SAMASTER_FUT;
        private decimal IU_MT_HIST_QTY;
        private decimal IU_MT_HIST_CST;
        private decimal IU_MT_HIST_RBT;
        private decimal IU_MT_HIST_SLS;

        /// <summary>
        /// Starts as an empty string, not null, unlike any string field left without an
        /// initialiser.
        /// </summary>
        private string  IU_PG_HIST_PGC = "";
        private decimal IU_PG_HIST_CST;
        private decimal IU_PG_HIST_RBT;
        private decimal IU_PG_HIST_SLS;

        private bool isStockCode = false;
        private bool isComponent = false;
        private bool isVoidedLine = false;

        // SAPRDGRP

        private bool    IU_SAPRDGRP_AGED;
        private bool    IU_SAPRDGRP_FUT;
        private string  productGroupCode = "";
        /// <summary>
        /// Starts at 0, the default for an unassigned int field.
        /// </summary>
        private int     IU_PERIOD_INDEX;
        /// <summary>
        /// Both SQL texts start empty; a SqlCommand given empty command text throws
        /// InvalidOperationException when executed, so text has to be assigned first.
        /// </summary>
        private string  SQLUpdateSAPRDGRPCostsSales = "";
        private string  SQLUpdateSAPRDGRPDescCostsSales = "";

        // Credit Notes
        internal bool	bCheckForSubstitute 	= false;
        #endregion

        #region ReadVariables

        /// <summary>
        /// READ_CREATED_BY and READ_OPERATOR start with the same literal value.
        /// </summary>
        private string READ_CREATED_BY						= "WEBIMPORT";
        private string READ_OPERATOR						= "WEBIMPORT";
        private string READ_HEADER_HELD						= "";
        /// <summary>
        /// Six tax amounts, numbered 1 to 6; nLineTaxAmount further down has seven elements,
        /// indices 0 to 6.
        /// </summary>
        private decimal READ_TAX_AMOUNT1					= 0.00M;
        private decimal READ_TAX_AMOUNT2					= 0.00M;
        private decimal READ_TAX_AMOUNT3					= 0.00M;
        private decimal READ_TAX_AMOUNT4					= 0.00M;
        private decimal READ_TAX_AMOUNT5					= 0.00M;
        private decimal READ_TAX_AMOUNT6					= 0.00M;
        private string orderSource							= "";

        #endregion

        /// <summary>
        /// Starts false on every new instance.
        /// </summary>
        internal bool bVariablesInitialised = false;

		/// <summary>
		/// Bools here without an initialiser start false; the ones written with = false start the
		/// same way.
		/// </summary>
		internal bool	ACCUMULATE_FIG;
		internal bool	ADDRESS_ERROR;
		internal bool	BACK_ORDER;
		internal bool bBulkDisc = false;
		/// <summary>
		/// Starts true, the opposite default to the other flags in this block.
		/// </summary>
		internal bool CalculateTax = true;
		internal bool	CAN_CANCEL;
		internal bool	CANCEL_SO;
		internal bool	DEBTOR_OK;
		internal bool	DOING_NEGATIVE;
		internal bool	DONE_BEFORE;
		internal bool	ERROR_LINE;
		internal bool	ERRORS_FOUND;
		internal bool	FORWARD_ORDER;
		internal bool	FOUND;
		internal bool	HEADER_ERROR;
		internal bool	INC_PRICE;
		/// <summary>
		/// A string rather than a bool, starting as "N".
		/// </summary>
		internal string CHECK_PRICE		= "N";
		internal bool	INC_WAREHOUSE;
		internal bool	KEY_PRESSED;
		internal bool	LOCATIONS_FOR_BATCHES;
		internal bool	MANUAL_ALLOC;
		internal bool	MULTI_WAREHOUSE;
		internal bool	NEGATIVE_OK;
		internal bool	NEGATIVE_STOCK;
		internal bool	NOT_STOCK;
		internal bool	OK_TO_PROCESS;
		internal bool	ORDER_FOUND;
		internal bool	ORDER_OK;
		internal bool	IN_HISTORY;
		internal bool	OVERWRITE_SO;
		internal bool	RELEASE_IT;
		internal bool	SEQEOF;
		internal bool   bProcessItAnyway = false;
		internal bool	STOCK_ERROR;
		internal bool	SUPPLIED_LINE_NUMBERS;
		internal bool	USE_ARDELIV;
		internal bool	USE_DEF_WH;
		internal bool	USE_SUPPLIED_ADDRESS;
		internal bool	WH_CHANGE;
		internal bool	WH_DIFF;
		internal bool	WH_ERROR;

		/// <summary>
		/// DateTime.Now.Date is evaluated once, when the object is built, so an instance kept past
		/// midnight still holds the day it was created.
		/// </summary>
		internal DateTime ORDER_DATE				= DateTime.Now.Date;
		internal DateTime READ_DEL_DATE				= DateTime.Now.Date;
		internal DateTime READ_DETAIL_DEL_DATE		= DateTime.Now.Date;
		/// <summary>
		/// 0.00M and decimal.Zero compare equal, but 0.00M carries a scale of two, so ToString
		/// gives "0.00" for it and "0" for decimal.Zero.
		/// </summary>
		internal decimal BL_COST					= 0.00M;
		internal decimal BL_QTY						= 0.00M;
		/// <summary>
		/// Line counters are decimals rather than ints, so they hold line numbers in the same type
		/// as other decimal line values.
		/// </summary>
		internal decimal DETAIL_LINES				= 0.00M;
		internal decimal FIELDINDEX					= decimal.Zero;
		internal decimal LINE_NO					= 0.00M;
		internal decimal nDefaultPrice				= 0.00M;
		internal decimal nLineDisc					= 0.00M;
		internal decimal nLinePrice					= 0.00M;
		internal decimal nThisDiscount				= 0.00M;
		internal decimal nThisGross					= 0.00M;
		internal decimal nThisNett					= 0.00M;
		internal decimal nThisTax					= 0.00M;
		internal decimal nUnitDiscount				= 0.00M;
		internal decimal OLD_QUANTITY				= 0.00M;
        internal decimal OLD_EXTENSION              = 0.00M;
		internal decimal OLD_VOLUME					= 0.00M;
		internal decimal OLD_WEIGHT					= 0.00M;
		internal decimal ORIG_COST					= 0.00M;
		internal decimal THIS_COST					= decimal.Zero;
		internal decimal READ_DEL_CHARGE_RATE		= 0.00M;
		internal decimal READ_DETAIL_STATUS			= 0.00M;
		internal decimal READ_HEADER_STATUS			= 0.00M;
		internal decimal READ_LINE_NUMBER			= 0.00M;
		internal decimal READ_ORD_QTY				= 0.00M;
		internal decimal READ_BO_QTY				= 0.00M;
		internal decimal READ_PRICE					= 0.00M;
		internal decimal IMPORTED_PRICE				= 0.00M;
		internal decimal READ_DISC_PERCENT			= 0.00M;
		internal decimal READ_TRADE_DISC_PERCENT	= 0.00M;
		internal decimal READ_TAX					= 0.00M;
        internal decimal READ_WEBORDERID            = 0.00M;
		internal decimal SHIP_QTY					= 0.00M;

        /// <summary>
        /// Counters in this block start at 0 and are not reset by any initialiser after
        /// construction.
        /// </summary>
        internal int BL_B_COUNT = 0;
        internal int BL_L_COUNT = 0;
        internal int BL_SUB_LINE = 0;
        internal int CANCEL_ERROR_STATUS			= 0;
        internal int detailRecordInProcess          = 0;
		internal int DR_CONV_PER					= 0;
		internal int iTmpRecnum						= 0;
		/// <summary>
		/// Both limits are 400 but are plain mutable fields, not constants, so they can be changed
		/// at run time.
		/// </summary>
		internal int MAX_BATCHES					= 400;
		internal int MAX_LOCATIONS					= 400;
		internal int NO_OF_ERRORS					= 0;
		internal int NO_OF_WARNINGS					= 0;
		internal int ORDERS_PROCESSED				= 0;
		internal int returnInt						= 0;
		internal int SA_CONV_PER					= 0;

		/// <summary>
		/// Strings in this block start as string.Empty, not null.
		/// </summary>
		internal string ALLOW_NEG_RESP				= string.Empty;
		internal string DEF_WAREHOUSE				= string.Empty;
		internal string DEF_WARENAME				= string.Empty;
		internal string DELIVERY_ADDRESS_TYPE		= string.Empty;
		internal string EDI_IMPORT_NAME				= string.Empty;
		internal string errorsString				= string.Empty;
		internal string GENERATED_PO_NO				= string.Empty;
		internal string HAVE_PRICE					= string.Empty;
		internal string HAVE_WAREHOUSE				= string.Empty;
		internal string HEADER_WAREHOUSE			= string.Empty;
		internal string LINE_WAREHOUSE				= string.Empty;
		internal string IMPORT_SALES_ORDERS			= string.Empty;
		internal string LAST_DEBTOR					= string.Empty;
		internal string LAST_ORDER_NO				= string.Empty;
		internal string LAST_PO_NO					= string.Empty;
		internal string ORDER_NO					= string.Empty;
		internal string ORDER_STATUS				= string.Empty;
		internal string READ_BATCH					= string.Empty;
		internal string READ_CARRIER				= string.Empty;
		internal string READ_CUST_ORDER				= string.Empty;
		internal string READ_DEBTOR					= string.Empty;
		internal string READ_DEL_ADDRESS_CODE		= string.Empty;
        /// <summary>
        /// An int kept next to the string READ_DEL_ADDRESS_CODE; the two are separate fields and
        /// neither initialiser links them.
        /// </summary>
        internal int    READ_DEL_ADDRESS_CODE_INT   = 0;
		internal string READ_DEL_ADDRESS1			= string.Empty;
		internal string READ_DEL_ADDRESS2			= string.Empty;
		internal string READ_DEL_ADDRESS3			= string.Empty;
		internal string READ_DEL_CHARGE_TYPE		= string.Empty;
		internal string READ_DEL_COUNTRY			= string.Empty;
		internal string READ_DEL_INST1				= string.Empty;
		internal string READ_DEL_INST2				= string.Empty;
		internal string READ_CONTACT				= string.Empty;
		internal string READ_JOB_NO					= string.Empty;
		internal string READ_SALESMAN				= string.Empty;
		internal string READ_DEL_NAME				= string.Empty;
		internal string READ_DEL_POST_CODE			= string.Empty;
		internal string READ_DEL_SUBURB				= string.Empty;
		internal string READ_DELIVERY_RUN			= string.Empty;
        /// <summary>
        /// Both shorts start at 0, while READ_DROP_SEQUENCE further down starts at -1.
        /// </summary>
        internal short  iDropSeq                    = 0;
        internal short  iDeliveryTime               = 0;
		internal string READ_DESCRIPTION			= string.Empty;
		internal string READ_ITEM					= string.Empty;
		internal string SUBSTITUTED_ITEM			= string.Empty;
		internal string READ_ORDER_NO				= string.Empty;
		internal string READ_PO_SUBSET				= string.Empty;
		internal string READ_WAREHOUSE				= string.Empty;
		internal string RERUN						= string.Empty;
		internal string STORE_CENDEB				= string.Empty;
		internal string USER_HEADING				= string.Empty;
		internal string READ_DISSECTION				= string.Empty;
		internal string READ_DISSECTION_COS			= string.Empty;
		internal string READ_BRANCH_HEADER			= string.Empty;
		internal string READ_SALES_BRANCH_HEADER	= string.Empty;
		internal string READ_BRANCH_DETAIL			= string.Empty;
		internal string READ_SALES_UNIT				= string.Empty;
		internal string sOrderNumber				= string.Empty;

		/// <summary>
		/// importDataSet and ImportTable are separate objects; the initialisers do not add
		/// ImportTable to importDataSet.
		/// </summary>
		internal DataSet    importDataSet = new DataSet();      // Contains ED Data
        internal DataTable  ImportTable = new DataTable();      //  ''     ''     ''

        /// <summary>
        /// Created with no columns; columns have to be added before rows can hold values.
        /// </summary>
        internal DataTable dtTaxDetails = new DataTable();

        /// <summary>
        /// Both start at decimal.Zero.
        /// </summary>
        internal decimal dcLastLineNumber = decimal.Zero;
        internal decimal dcLastCompLine = decimal.Zero;
        
        
        /// <summary>
        /// The assembly and build flags all start false.
        /// </summary>
        internal bool bAssembly = false;
		internal bool bComponent = false;
        internal bool bExplode = false;
        internal bool bBuild = false;
        internal bool bSilent = false;
        internal bool bStandardBuild = false;
        internal bool bProcessAssembly = false;
		
        internal string	sLineType = string.Empty;
        internal string	sComponentPrint = string.Empty;
        internal string sComponentHistory = string.Empty;
        internal decimal dcAssemblyCost = 0.00M;
        internal string sAssemblyWarehouse = string.Empty;
        /// <summary>
        /// Starts true, unlike the false defaults of the flags above it.
        /// </summary>
        internal bool bAllocateStock = true;

        internal int READ_EDI_ORDER                 = 0;
        internal decimal READ_ORIGINAL_LINE         = 0.00M;
        internal string READ_SUPPLIER_ID            = string.Empty;
        internal decimal READ_DETAIL_SPARE_NUM_1    = 0.00M;
        internal decimal READ_DETAIL_SPARE_NUM_2    = 0.00M;
        internal decimal READ_DETAIL_SPARE_NUM_3    = 0.00M;
        internal decimal READ_DETAIL_SPARE_NUM_4    = 0.00M;
        internal decimal READ_DETAIL_SPARE_NUM_5    = 0.00M;
        internal decimal READ_DETAIL_SPARE_NUM_6    = 0.00M;
        /// <summary>
        /// The detail spare date starts at 1 January 1900, the same value as NEXUS_NULL_DATE.
        /// </summary>
        internal DateTime READ_DETAIL_SPARE_DATE_1  = new DateTime(1900, 1, 1);
        internal string READ_DETAIL_SPARE_STR       = string.Empty;
        
        internal decimal READ_HEADER_SPARE_NUM_1    = 0.00M;
        internal decimal READ_HEADER_SPARE_NUM_2    = 0.00M;
        internal decimal READ_HEADER_SPARE_NUM_3    = 0.00M;
        internal decimal READ_HEADER_SPARE_NUM_4    = 0.00M;
        internal decimal READ_HEADER_SPARE_NUM_5    = 0.00M;
        internal decimal READ_HEADER_SPARE_NUM_6    = 0.00M;
        /// <summary>
        /// The header spare date also starts at 1 January 1900.
        /// </summary>
        internal DateTime READ_HEADER_SPARE_DATE_1  = new DateTime(1900, 1, 1);
        internal string READ_HEADER_SPARE_STR       = string.Empty;

        internal bool  CUST_SPECIFIC                = false;
        internal decimal dcCustVolume   = 0.00M;
        /// <summary>
        /// UInt16 cannot hold a negative value; its range is 0 to 65535.
        /// </summary>
        internal UInt16 iCustDecPlaces  = 0;
        internal decimal dcBasePricingUnit = 0.00M;
        internal string READ_CUST_ITEM  = string.Empty;
        internal bool CUST_SC_EXISTS = false;
        internal decimal READ_CUST_ORD_QTY = 0.00M;
        internal decimal READ_CUST_BO_QTY = 0.00M;
        /// <summary>
        /// Starts true.
        /// </summary>
        internal bool bConvertCustQuantity = true;

        internal string SA_Sales_Branch_Def = string.Empty;
        internal string USED_PRICE = string.Empty;

        internal bool bAdjustDate = false;
        /// <summary>
        /// DateTime.Today is taken when the object is built and is not refreshed afterwards.
        /// </summary>
        internal DateTime dtTmeAdjustedDeliveryDate = DateTime.Today.Date;

        /// <summary>
        /// Both flags start true.
        /// </summary>
        internal bool bAllowDuplicateCustomerOrders = true;
        internal bool bConfirmWeightSensitive = true;

        internal bool bAltUnit = false;

        /// <summary>
        /// Starts at -1, while iDropSeq starts at 0.
        /// </summary>
        private short READ_DROP_SEQUENCE = -1;
        private bool bCalendarSaDatePeriodSet = false;
        private bool bCalendarDrDatePeriodSet = false;
        private bool SOHEADER_Found = false;
        private string soheader_ORDER_NO = string.Empty;
        private decimal soheader_STATUS = decimal.Zero;
        internal bool TablesOpened = false;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int RELEASE_COUNT = 0;

        /// <summary>
        /// The command is created with no connection and no text; the UPDATE it is meant for is
        /// held in the string on the next line.
        /// </summary>
        private SqlCommand SqlCommandSABATCHReduceStock = new SqlCommand();
        private string SQLUpdateSABATCHReduceStock = "UPDATE SABATCH SET [ON_HAND] = [ON_HAND] - @OnHandQty, [ALLOCATED] = [ALLOCATED] - @AllocQty, [LAST_DATE] = @LastDate, [WARRANTY_STARTS] = @WarntStart, [WARRANTY_ENDS] = @WarntEnd, [SOLD_TO] = @SoldTo, [SOLD_INVOICE] = @SoldInv WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";
        private SqlCommand SqlCommandSABATCHSaCreditUpdate = new SqlCommand();
        /// <summary>
        /// Lowers ON_CREDIT and raises ON_HAND and AVAILABLE on the keyed batch row. With ON_CREDIT
        /// 5 and all three parameters at 2, ON_CREDIT becomes 3 while ON_HAND and AVAILABLE each
        /// rise by 2.
        /// </summary>
        private string SQLUpdateSABATCHSaCreditUpdate = "UPDATE SABATCH SET [ON_CREDIT] = [ON_CREDIT] - @OnCrdQty, [ON_HAND] = [ON_HAND] + @OnHandQty, [AVAILABLE] = [AVAILABLE] + @AvailQty WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";
        private SqlCommand SqlCommandSABATCHReverseAllocated = new SqlCommand();
        /// <summary>
        /// Raises AVAILABLE and lowers ALLOCATED; with both parameters equal, for example 4, four
        /// units move from allocated back to available and the total of the two columns is
        /// unchanged.
        /// </summary>
        private string SQLUpdateSABATCHReverseAllocated = "UPDATE SABATCH SET [AVAILABLE] = [AVAILABLE] + @AvailQty, [ALLOCATED] = [ALLOCATED] - @AllocQty, [LAST_DATE] = @LastDate WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch";
        private SqlCommand SqlCommandSASTKLOCReduceStock = new SqlCommand();
        /// <summary>
        /// The SASTKLOC key adds LOCATION to warehouse, stock code and batch, so the statement
        /// changes one location row and not the whole batch.
        /// </summary>
        private string SQLUpdateSASTKLOCReduceStock = "UPDATE SASTKLOC SET [ALLOCATED] = [ALLOCATED] - @AllocQty, [QUANTITY] = [QUANTITY] - @OnHandQty WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch AND [LOCATION] = @Location";
        private SqlCommand SqlCommandSASTKLOCAdjustStock = new SqlCommand();
        private string SQLUpdateSASTKLOCReduceAllocated = "UPDATE SASTKLOC SET [ALLOCATED] = [ALLOCATED] - @AdjustQty WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch AND [LOCATION] = @Location";
        private string SQLUpdateSASTKLOCIncreaseOnHand = "UPDATE SASTKLOC SET [QUANTITY] = [QUANTITY] + @AdjustQty WHERE [WAREHOUSE] = @Warehouse AND [STOCK_CODE] = @StockCode AND [BATCH] = @Batch AND [LOCATION] = @Location";
        private decimal roCNSAC_C_Adj = decimal.Zero;

        /// <summary>
        /// The ARTRANS total texts start empty.
        /// </summary>
        internal string SQLUpdateARTRANSTotalLine = "";
        internal string SQLUpdateARTRANSTotalValuesNoFrght = "";
        internal string SQLUpdateARTRANSTotalValues = "";
        private decimal SODETAIL_STATUS = decimal.Zero;
        private bool DELETE_SOBAKORD = false;
        private bool ZERO_SYSDTTAX = false;

        internal DataSet dsRelease = new DataSet();
        /// <summary>
        /// Starts at -1.
        /// </summary>
        internal int iReleaseOrderInitialised = -1;
        internal DataTable InvoicesLst = new DataTable();
        /// <summary>
        /// 50 is only the starting capacity; both lists grow past it when more names are added.
        /// </summary>
        internal List<string> LockedTables = new List<string>(50);
        internal List<string> OpenedTables = new List<string>(50);
        internal decimal nLineTaxTotal = decimal.Zero;
        /// <summary>
        /// Seven elements, indices 0 to 6, all starting at zero.
        /// </summary>
        internal decimal[] nLineTaxAmount = new decimal[7];

        private decimal dcLocalTotal = 0.00M;
        private decimal dcDissectionTotal = 0.00M;
        private decimal dcFreightFactor = 0.00M;
        private decimal dcFreightFactorTotal = 0.00M;
        private decimal dcRoundedCost = 0.00M;
        private decimal dcRoundedCost2 = 0.00M;
        private decimal dcRebateAmount = 0.00M;
        private decimal dcRebateTotal = 0.00M;
        private decimal dcOSRebateTotal = 0.00M;
        private decimal dcOSRebateTotal2 = 0.00M;
        private decimal dcRebateAmtPerUnit = 0.00M;
        private decimal dcLocalAmount = 0.00M;
        private decimal dcCustomerRebateAmount = 0.00M;
        private decimal dcCustomerRebateTotal = 0.00M;
        /// <summary>
        /// Starts at one, so multiplying an amount by it leaves the amount unchanged until another
        /// rate is assigned.
        /// </summary>
        private decimal dcExchangeRate = decimal.One;
        private string sContractNumber = string.Empty;
        private bool bCustomerRebates = false;
        private bool bEquipment = false;
        private bool bUpdateSmcuspro = false;
        private string sReturn = string.Empty;
        private string sFuelLevyDissection = string.Empty;
        private bool bUpdateSalesStock = false;
        private bool bUpdateSalesMaster = false;
        private bool bStockLineNoUpdate = false;
        /// <summary>
        /// Starts true, with iSign on the next line starting at 1.
        /// </summary>
        private bool bInvoice = true;
        /// <summary>
        /// 1 leaves a value's sign as it is when multiplied; -1 would flip it, for example 5 * -1 =
        /// -5.
        /// </summary>
        private int iSign = 1;
        private decimal dcTranSalesRebate = 0.00M;
        private decimal dcTranSalesCost = 0.00M;
        private decimal dcTranSalesSales = 0.00M;
        private decimal dcIncupdatCost = 0.00M;
        private decimal uiCNSAC_C_Adj = 0.00M;
        private bool bDoCredit = false;
        private bool bArdebstkForBatches = false;
        private bool bDoWeeklySales = false;
        private decimal dcLocLineCost = 0.00M;
        private decimal dcLocLineSales = 0.00M;
        private string sIncupdatOrder = string.Empty;
        private decimal dcSupRebateAmount = 0.00M;
        private decimal dcReslRebateAmount = 0.00M;
        private decimal dcOSCost = 0.00M;

        /// <summary>
        /// One builder per statement kind is held by the instance, so appended text stays in it
        /// until its Length is set back to 0.
        /// </summary>
        private StringBuilder sSQLSelect = new StringBuilder();
        private StringBuilder sSQLUpdate = new StringBuilder();
        private StringBuilder sSQLDelete = new StringBuilder();
        private StringBuilder sSQLInsert = new StringBuilder();
        /// <summary>
        /// A single command object shared by the instance; its text and parameters stay as last
        /// set.
        /// </summary>
        private SqlCommand DbCommand = new SqlCommand();

        /// <summary>
        /// The SAEXTDET column lists start empty.
        /// </summary>
        internal string SAEXTDET_COLUMNS = string.Empty;
        internal string SAEXTDET_COPY_COLUMNS_BASE = string.Empty;
        internal string SQLUpdateARTRANSTotalCostsSales = "";

        private SqlCommand SqlCommandARDEBSTKFind = new SqlCommand();
        /// <summary>
        /// Reads the three last-sale dates plus category, brand and class for one ARDEBSTK row
        /// keyed by eight columns; its WHERE clause matches sSQLUpdateARDEBSTKCondition below.
        /// </summary>
        private string sSQLSelectARDEBSTKFind = "SELECT [LAST_DATE_1], [LAST_DATE_2], [LAST_DATE_3], [CUST_CATEGORY], [BRAND], [PRODUCT_CLASS] FROM ARDEBSTK WHERE [BRANCH] = @Branch AND [DEBTOR] = @Debtor AND [SALESPERSON] = @Salesman AND [DISSECTION] = @Dissn AND [PRODUCT_GROUP] = @ProdGroup AND [STOCK_CODE] = @StockCode AND [WAREHOUSE] = @Warehouse AND [BATCH] = @Batch";
        private SqlCommand SqlCommandARDEBSTKUpdate1 = new SqlCommand();
        /// <summary>
        /// The numbered ARDEBSTK update texts start empty; each is paired with a SqlCommand created
        /// with no text.
        /// </summary>
        private string sSQLUpdateARDEBSTKUpdate1 = "";
        private string sSQLUpdateARDEBSTKUpdate1LD1 = "";
        private string sSQLUpdateARDEBSTKUpdate1LD2 = "";
        private string sSQLUpdateARDEBSTKUpdate1LD3 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate2 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate2 = "";
        private string sSQLUpdateARDEBSTKUpdate2b = "";
        private string sSQLUpdateARDEBSTKUpdate2Actl = "";
        private string sSQLUpdateARDEBSTKUpdate2LD1 = "";
        private string sSQLUpdateARDEBSTKUpdate2LD2 = "";
        private string sSQLUpdateARDEBSTKUpdate2LD3 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate3 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate3 = "";
        private string sSQLUpdateARDEBSTKUpdate3LD1 = "";
        private string sSQLUpdateARDEBSTKUpdate3LD2 = "";
        private string sSQLUpdateARDEBSTKUpdate3LD3 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate4 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate4 = "";
        private string sSQLUpdateARDEBSTKUpdate4b = "";
        private string sSQLUpdateARDEBSTKUpdate4Actl = "";
        private string sSQLUpdateARDEBSTKUpdate4LD1 = "";
        private string sSQLUpdateARDEBSTKUpdate4LD2 = "";
        private string sSQLUpdateARDEBSTKUpdate4LD3 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate5 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate5 = "";
        private string sSQLUpdateARDEBSTKUpdate5LD1 = "";
        private string sSQLUpdateARDEBSTKUpdate5LD2 = "";
        private string sSQLUpdateARDEBSTKUpdate5LD3 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate6 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate6 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate7 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate7 = "";
        private string sSQLUpdateARDEBSTKUpdate7b = "";
        private string sSQLUpdateARDEBSTKUpdate7Actl = "";
        private SqlCommand SqlCommandARDEBSTKUpdate8 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate8 = "";
        private SqlCommand SqlCommandARDEBSTKUpdate9 = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdate9 = "";
        private string sSQLUpdateARDEBSTKUpdate9b = "";
        private string sSQLUpdateARDEBSTKUpdate9Actl = "";
        private SqlCommand SqlCommandARDEBSTKUpdateFFF = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdateFFF = "";
        private SqlCommand SqlCommandARDEBSTKUpdateFFC = new SqlCommand();
        private string sSQLUpdateARDEBSTKUpdateFFC = "";
        /// <summary>
        /// Shifts history down one slot and writes the new sale into slot 1. In an SQL Server
        /// UPDATE every SET expression reads the row's values from before the update, so dates A,
        /// B, C become new, A, B and the old slot 3 is dropped; the same holds for quantity, cost
        /// and price.
        /// </summary>
        private string sSQLUpdateARDEBSTKLastDate1 = "[LAST_DATE_3] = [LAST_DATE_2], [LAST_DATE_2] = [LAST_DATE_1], [LAST_DATE_1] = @Date, [LAST_QTY_3] = [LAST_QTY_2], [LAST_QTY_2] = [LAST_QTY_1], [LAST_QTY_1] = @Qty, [LAST_COST_3] = [LAST_COST_2], [LAST_COST_2] = [LAST_COST_1], [LAST_COST_1] = @Cost, [LAST_PRICE_3] = [LAST_PRICE_2], [LAST_PRICE_2] = [LAST_PRICE_1], [LAST_PRICE_1] = @Price";
        /// <summary>
        /// Keeps slot 1, writes the new sale into slot 2 and moves the old slot 2 into slot 3, so
        /// A, B, C become A, new, B.
        /// </summary>
        private string sSQLUpdateARDEBSTKLastDate2 = "[LAST_DATE_3] = [LAST_DATE_2], [LAST_DATE_2] = @Date, [LAST_QTY_3] = [LAST_QTY_2], [LAST_QTY_2] = @Qty, [LAST_COST_3] = [LAST_COST_2], [LAST_COST_2] = @Cost, [LAST_PRICE_3] = [LAST_PRICE_2], [LAST_PRICE_2] = @Price";
        /// <summary>
        /// Overwrites only slot 3, so A, B, C become A, B, new.
        /// </summary>
        private string sSQLUpdateARDEBSTKLastDate3 = "[LAST_DATE_3] = @Date, [LAST_QTY_3] = @Qty, [LAST_COST_3] = @Cost, [LAST_PRICE_3] = @Price";
        /// <summary>
        /// The fragments below are comma-separated SET assignments with no UPDATE keyword or WHERE
        /// clause; the ones whose names end in C change the MTD and YTD columns, those ending in F
        /// change the FUTURE columns.
        /// </summary>
        private string sSQLUpdateARDEBSTKCostC = "[MTD_COST] = [MTD_COST] + @CostM, [YTD_COST] = [YTD_COST] + @CostY";
        private string sSQLUpdateARDEBSTKCostF = "[FUTURE_COST] = [FUTURE_COST] + @CostF";
        private string sSQLUpdateARDEBSTKCostRebateC = "[MTD_COST] = [MTD_COST] + @CostM, [YTD_COST] = [YTD_COST] + @CostY, [MTD_REBATE] = [MTD_REBATE] + @RebateM, [YTD_REBATE] = [YTD_REBATE] + @RebateY";
        private string sSQLUpdateARDEBSTKCostRebateF = "[FUTURE_COST] = [FUTURE_COST] + @CostF, [FUTURE_REBATE] = [FUTURE_REBATE] + @RebateF";
        private string sSQLUpdateARDEBSTKSalesC = "[MTD_SALES] = [MTD_SALES] + @SalesM, [YTD_SALES] = [YTD_SALES] + @SalesY";
        private string sSQLUpdateARDEBSTKQtyC = "[MTD_QTY] = [MTD_QTY] + @QtyM, [YTD_QTY] = [YTD_QTY] + @QtyY";
        private string sSQLUpdateARDEBSTKSalesF = "[FUTURE_SALES] = [FUTURE_SALES] + @SalesF";
        private string sSQLUpdateARDEBSTKQtyF = "[FUTURE_QTY] = [FUTURE_QTY] + @QtyF";
        /// <summary>
        /// Sets all three descriptive columns, while the fragment on the next line sets only the
        /// category.
        /// </summary>
        private string sSQLUpdateARDEBSTKOthers = "[CUST_CATEGORY] = @CustCatg, [BRAND] = @Brand, [PRODUCT_CLASS] = @ProdClass";
        private string sSQLUpdateARDEBSTKCustCatg = "[CUST_CATEGORY] = @CustCatg";
        /// <summary>
        /// Starts with a space, so it can be appended straight after a SET list; it keys on the
        /// same eight columns as the find query.
        /// </summary>
        private string sSQLUpdateARDEBSTKCondition = " WHERE [BRANCH] = @Branch AND [DEBTOR] = @Debtor AND [SALESPERSON] = @Salesman AND [DISSECTION] = @Dissn AND [PRODUCT_GROUP] = @ProdGroup AND [STOCK_CODE] = @StockCode AND [WAREHOUSE] = @Warehouse AND [BATCH] = @Batch";
        private bool IU_ARDEBSTK_FUT = false;

        /// <summary>
        /// The master and sales total texts start empty.
        /// </summary>
        private string SQLUpdateSAMASTERCostsSales = "";
        private string SQLUpdateSAMASTERQtysCostsSales = "";
        private string SQLUpdateARMASTERCostsSales = "";
        private string SQLUpdateARSALESCostsSales = "";

        /// <summary>
        /// The print DataSet starts empty, with the schema path, pick sequence and location held as
        /// empty strings.
        /// </summary>
        private DataSet dsPrint = new DataSet();
        private string sXMLSchemaPath = string.Empty;
        private bool bTransCustPrice = false;
        private string sPickSeq = string.Empty;
        private string sLocation = string.Empty;

        /// <summary>
        /// The invoice and credit template names are public strings starting empty.
        /// </summary>
        public string SInvoiceTemplate = string.Empty;
        /// <summary>
        /// Sums NETT minus AMOUNT_PAID for open (STATUS below 5) DI and DC rows of one central
        /// debtor, counting DI as plus and DC as minus; the type filter means the ELSE branch only
        /// ever applies to DC. An invoice of 100 with 40 paid and a credit of 25 give 60 - 25 = 35.
        /// With no matching rows SUM returns NULL, which ExecuteScalar hands back as DBNull.Value.
        /// </summary>
        private string SQLCalcOpenTranVal = "SELECT SUM(([NETT] - [AMOUNT_PAID]) * (CASE [TYPE] WHEN 'DI' THEN 1 ELSE -1 END)) FROM ARTRANS WHERE [CENTRAL_DEBTOR] = @CentralDebtor AND [STATUS] < 5 AND ([TYPE] = 'DI' OR [TYPE] = 'DC')";
        private SqlCommand SqlCommandCalcOpenTranVal = new SqlCommand();
        public string SCreditTemplate = string.Empty;

		/// <summary>
		/// Field initialisers run before this empty body, so every default above is already in
		/// place when construction ends, and each new instance gets its own commands, tables and
		/// lists.
		/// </summary>
		public ZALROTIX()
		{
		}
	}
}
