/*
 * Holds the shared state for one sales-order object: table wrappers, cached column ordinals,
 * buffers for values read from an import, flags, running totals and paired SQL command and text
 * fields. SOEDIInitialise builds NexSAC, TranNUM and every Brarara table wrapper. Each one is
 * built on the same dataClass.sqlInterface, so dataClass must be assigned before that call. Errors
 * come back from SOEDIInitialise as a returned message rather than a thrown exception.
 * initialiseErrorTable and AddError work as a pair: the first gives an empty table its four
 * columns and the second writes one row into them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;
using AlroRia;
using BridaRex;
using TalvaLia;
using ETARReceiptsX64;
using MireFen;

namespace MidaLix
{
	public partial class ZALROTIX
	{
		// Shared variables
		internal System.Collections.ArrayList BLSum;
		/// <summary>
		/// LSum and BLSum are non-generic ArrayLists, so every element comes back as object and
		/// must be cast to its real type when read.
		/// </summary>
		internal System.Collections.ArrayList LSum;

		/// <summary>
		/// A DateTime field starts at DateTime.MinValue until it is assigned, so comparisons
		/// against this value see MinValue before then.
		/// </summary>
		internal DateTime NEXUS_NULL_DATE;
		/// <summary>
		/// SOEDIInitialise does not construct these helpers or dataClass below them; each stays
		/// null until it is assigned, and dataClass must be set before SOEDIInitialise runs.
		/// </summary>
		internal clsDiscountTax PriceDiscTaxAPI;
		/// <summary>
		/// The field and its type share the name DecimalEx, which C# accepts; member access through
		/// the name resolves to the field or the type as the member requires.
		/// </summary>
		internal DecimalEx DecimalEx;
		internal StringEx StringEx;
		internal DataTableEx DataTableEx;
        internal DataColumnEx DataColumnEx;
		internal Systaxsf Systaxsf;
		internal clsDataClass dataClass;
		/// <summary>
		/// SOEDIInitialise creates NexSAC and TranNUM first, before any table wrapper, from the
		/// same sqlInterface.
		/// </summary>
		internal NEXSAC NexSAC;
		internal TranNum TranNUM;

		internal DataSet dsWarehouseTransfers;
		internal Direct direct;
		/// <summary>
		/// The flag starts false, and SOEDIInitialise does not change it or dsWarehouseTransfers.
		/// </summary>
		internal bool bWTInitalised = false;

		/// <summary>
		/// Const fields are implicitly static, so these codes are compile-time values shared by
		/// every instance and copied into each use site; changing a value needs a rebuild of every
		/// caller.
		/// </summary>
		const int NOTUSED = 0; // for use with dataClass.CreateDataView
		const int EQ = 1;
		const int NE = 2;
		const int LT = 3;
		const int LE = 4;
		const int GT = 5;
		const int GE = 6;

		/// <summary>
		/// Each Brarara wrapper from here to APCHEQUE is null until SOEDIInitialise constructs it,
		/// and all of them are built on the one dataClass.sqlInterface.
		/// </summary>
		internal Brarara.Ardeliv ARDELIV;
		internal Brarara.Ardissec ARDISSEC;
		internal Brarara.Arglint ARGLINT;
		internal Brarara.Armaster ARMASTER;
		internal Brarara.Arsales ARSALES;
		internal Brarara.Ardebstk ARDEBSTK;
		internal Brarara.Arhishea ARHISHEA;
		internal Brarara.Arhisdet ARHISDET;
		internal Brarara.Artrans ARTRANS;
		internal Brarara.Arpaymnt ARPAYMNT;

		internal Brarara.Sabatch SABATCH;
		internal Brarara.Sabatext SABATEXT;
		internal Brarara.Sacstchg SACSTCHG;
		internal Brarara.Saassdet SAASSDET;
		internal Brarara.Sadepend SADEPEND;
		internal Brarara.Saextdet SAEXTDET;
		internal Brarara.Salocmas SALOCMAS;
		internal Brarara.Samaster SAMASTER;
		internal Brarara.Sacusstk SACUSSTK;
		internal Brarara.Saprdgrp SAPRDGRP;
		internal Brarara.Sastkloc SASTKLOC;
		/// <summary>
		/// SASTKLOCDef is a second, separate Sastkloc object from SASTKLOC, so each one keeps its
		/// own instance state.
		/// </summary>
		internal Brarara.Sastkloc SASTKLOCDef;
		internal Brarara.Satrans SATRANS;
		internal Brarara.Sawhouse SAWHOUSE;
		internal Brarara.Sobakord SOBAKORD;
		internal Brarara.Sodetail SODETAIL;
		internal Brarara.Soheader SOHEADER;
		internal Brarara.Sysbrnch SYSBRNCH;
		internal Brarara.Syscont SYSCONT;
		internal Brarara.Sysdeflt SYSDEFLT;
		internal Brarara.Sysdesc SYSDESC;
		internal Brarara.Sysexdes SYSEXDES;
		internal Brarara.Sysdttax SYSDTTAX;
		/// <summary>
		/// SOEDIInitialise fills this array with six separate Sysdttax objects at indexes 0 to 5.
		/// Together with SYSDTTAX that makes seven instances; an index of 6 or more throws
		/// IndexOutOfRangeException.
		/// </summary>
		internal Brarara.Sysdttax[] SYSDTTAXCOPIES;
		internal Brarara.Sysforms SYSFORMS;
		internal Brarara.Systags SYSTAGS;
		internal Brarara.Systaxt SYSTAXT;
		internal Brarara.Sysexchn SYSEXCHN;
		internal Brarara.Sysnums SYSNUMS;

		internal Brarara.Arcarier ARCARIER;
		internal Brarara.Ardetail ARDETAIL;

		internal Brarara.Smcuspro SMCUSPRO;
		internal Brarara.Smwkshis SMWKSHIS;

		internal Brarara.Sysvars SYSVARS;
		internal Brarara.Syslogon SYSLOGON;

		internal Brarara.Smcurent SMCURENT;
		internal Brarara.Smhistry SMHISTRY;

		internal Brarara.Arrecode ARRECODE;
		internal Brarara.Arrescod ARRESCOD;
		internal Brarara.Apcheque APCHEQUE;

		/// <summary>
		/// These ordinals start at 0, which is also a valid column index, so a value of 0 alone
		/// cannot show whether the ordinal has been looked up.
		/// </summary>
		internal int syscont_PERIOD_NAME_1_Ord;

		internal int sysexchn_SELL_RATE1_Ord;

		internal int samaster_PRICE1_Ord;

		/// <summary>
		/// Unlike the ordinals above, these three start at -1, a value no DataColumn ordinal can
		/// take.
		/// </summary>
		internal int armaster_TAX_EXEMPTION1_Ord = -1;
		internal int armaster_DELIVERY_RUN1_Ord = -1;
		internal int armaster_DROP_SEQUENCE1_Ord = -1;

		internal int artrans_TAX_AMOUNT1_Ord;

		internal DataTable dtSodetail;
		internal DataTable dtSoheader;
		internal DataTable dtArtrans;

		internal DataTable dtArdetail;

		internal DataSet returnDs;
		internal bool TRANS_STARTED;
		internal bool TRANS_ALLOCATED;
		
		public bool bPassedFromCredit = false;
		public bool bCyretro = false;
		internal bool bWorldmark = false;

		internal bool CO_ORDER_UPDATED;
		internal bool bVariablesInitialised;

		internal bool ACCUMULATE_FIG;
		internal bool ADDRESS_ERROR;
		internal bool BACK_ORDER;
		internal bool bBulkDisc;
		internal bool CalculateTax;
		internal bool CAN_CANCEL;
		internal bool CANCEL_SO;
		internal bool DEBTOR_OK;
		internal bool DOING_NEGATIVE;
		internal bool DONE_BEFORE;
		internal bool ERROR_LINE;
		internal bool ERRORS_FOUND;
		internal bool FORWARD_ORDER;
		internal bool FOUND;
		internal bool HEADER_ERROR;
		internal bool INC_PRICE;
		/// <summary>
		/// CHECK_PRICE is a string even though it sits among boolean flags, so compare it as text.
		/// </summary>
		internal string CHECK_PRICE;
		internal bool INC_WAREHOUSE;
		internal bool KEY_PRESSED;
		internal bool LOCATIONS_FOR_BATCHES;
		internal bool MANUAL_ALLOC;
		internal bool MULTI_WAREHOUSE;
		internal bool NEGATIVE_OK;
		internal bool NEGATIVE_STOCK;
		internal bool NOT_STOCK;
		internal bool OK_TO_PROCESS;
		internal bool ORDER_FOUND;
		internal bool ORDER_OK;
		internal bool IN_HISTORY;
		internal bool OVERWRITE_SO;
		internal bool RELEASE_IT;
		internal bool SEQEOF;
		internal bool bProcessItAnyway;
		internal bool STOCK_ERROR;
		internal bool SUPPLIED_LINE_NUMBERS;
		internal bool USE_ARDELIV;
		internal bool USE_DEF_WH;
		internal bool USE_SUPPLIED_ADDRESS;
		internal bool WH_CHANGE;
		internal bool WH_DIFF;
		internal bool WH_ERROR;
		internal DateTime ORDER_DATE;
		internal DateTime READ_DEL_DATE;
		internal DateTime READ_DETAIL_DEL_DATE;
		internal decimal BL_COST;
		internal decimal BL_QTY;
		/// <summary>
		/// These counters are decimals, so assigning them to an int or using them as an index needs
		/// an explicit cast.
		/// </summary>
		internal decimal DETAIL_LINES;
		internal decimal FIELDINDEX;
		internal decimal LINE_NO;
		internal decimal nDefaultPrice;
		internal decimal nLineDisc;
		internal decimal nLinePrice;
		internal decimal nThisDiscount;
		internal decimal nThisGross;
		internal decimal nThisNett;
		internal decimal nThisTax;
		internal decimal nUnitDiscount;
		internal decimal OLD_QUANTITY;
		internal decimal OLD_EXTENSION;
		internal decimal OLD_VOLUME;
		internal decimal OLD_WEIGHT;
		internal decimal ORIG_COST;
		internal decimal THIS_COST;
		internal decimal READ_DEL_CHARGE_RATE;
		internal decimal READ_DETAIL_STATUS;
		internal decimal READ_HEADER_STATUS;
		internal decimal READ_LINE_NUMBER;
		internal decimal READ_ORD_QTY;
		internal decimal READ_BO_QTY;
		internal decimal READ_PRICE;
		internal decimal READ_DISC_PERCENT;
		internal decimal READ_TRADE_DISC_PERCENT;
		internal decimal READ_TAX;
		/// <summary>
		/// READ_WEBORDERID is kept as a decimal, like the other numeric read buffers, not as an
		/// integer.
		/// </summary>
		internal decimal READ_WEBORDERID;
		internal decimal SHIP_QTY;
		internal int BL_B_COUNT;
		internal int BL_L_COUNT;
		internal int BL_SUB_LINE;
		internal int CANCEL_ERROR_STATUS;
		internal int detailRecordInProcess;
		internal int DR_CONV_PER;
		internal int iTmpRecnum;
		internal int MAX_BATCHES;
		internal int MAX_LOCATIONS;
		internal int NO_OF_ERRORS;
		internal int NO_OF_WARNINGS;
		internal int ORDERS_PROCESSED;
		internal int returnInt;
		internal int SA_CONV_PER;
		internal string ALLOW_NEG_RESP;
		internal string DEF_WAREHOUSE;
		internal string DEF_WARENAME;
		internal string DELIVERY_ADDRESS_TYPE;
		internal string EDI_IMPORT_NAME;
		internal string errorsString;
		internal string GENERATED_PO_NO;
		internal string HAVE_PRICE;
		internal string HAVE_WAREHOUSE;
		internal string HEADER_WAREHOUSE;
		internal string LINE_WAREHOUSE;
		internal string IMPORT_SALES_ORDERS;
		internal string LAST_DEBTOR;
		internal string LAST_ORDER_NO;
		internal string LAST_PO_NO;
		internal string ORDER_NO;
		internal string ORDER_STATUS;
		internal string READ_BATCH;
		internal string READ_CALCULATETAX;
		internal string READ_CARRIER;
		internal string READ_CUST_ORDER;
		internal string READ_DEBTOR;
		internal string READ_DEL_ADDRESS_CODE;
		/// <summary>
		/// The integer field sits beside the string READ_DEL_ADDRESS_CODE; nothing here keeps the
		/// two in step.
		/// </summary>
		internal int READ_DEL_ADDRESS_CODE_INT;
		internal string READ_DEL_ADDRESS1;
		internal string READ_DEL_ADDRESS2;
		internal string READ_DEL_ADDRESS3;
		internal string READ_DEL_CHARGE_TYPE;
		internal string READ_DEL_COUNTRY;
		internal string READ_DEL_INST1;
		internal string READ_DEL_INST2;
		internal string READ_CONTACT;
		internal string READ_JOB_NO;
		internal string READ_SALESMAN;
		internal string READ_DEL_NAME;
		internal string READ_DEL_POST_CODE;
		internal string READ_DEL_SUBURB;
		internal string READ_DELIVERY_RUN;
		/// <summary>
		/// iDropSeq is a short, so values outside -32768 to 32767 cannot be stored in it.
		/// </summary>
		internal short iDropSeq;
		internal string READ_DESCRIPTION;
		internal string READ_ITEM;
		internal string SUBSTITUTED_ITEM;
		internal string READ_ORDER_NO;
		internal string READ_PO_SUBSET;
		internal string READ_WAREHOUSE;
		internal string RERUN;
		internal string STORE_CENDEB;
		internal string USER_HEADING;
		internal string READ_DISSECTION;
		internal string READ_DISSECTION_COS;
		internal string READ_BRANCH_HEADER;
		internal string READ_SALES_BRANCH_HEADER;
		internal string READ_BRANCH_DETAIL;
		internal string READ_SALES_UNIT;
		internal string sOrderNumber;

		// Datasets to be used in readers
		internal DataRow headerRecordInProcess;
		/// <summary>
		/// Together with headerRecordInProcess, these hold the imported data that the readers step
		/// through.
		/// </summary>
		internal DataSet importDataSet;
		internal DataTable ImportTable;

		//'ET6.19
		internal DataTable dtTaxDetails;

		//'ET6.20
		internal decimal dcLastLineNumber;
		internal decimal dcLastCompLine;
		internal bool bAssembly;
		internal bool bComponent;
		internal bool bExplode;
		internal bool bBuild;
		internal bool bSilent;
		internal bool bStandardBuild;
		internal bool bProcessAssembly;
		internal string sLineType;
		internal string sComponentPrint;
		internal string sComponentHistory;
		internal decimal dcAssemblyCost;
		internal string sAssemblyWarehouse;
		internal bool bAllocateStock;

		//'ET7.4
		internal int READ_EDI_ORDER;
		internal decimal READ_ORIGINAL_LINE;
		internal string READ_SUPPLIER_ID;
		internal decimal READ_DETAIL_SPARE_NUM_1;
		internal decimal READ_DETAIL_SPARE_NUM_2;
		internal decimal READ_DETAIL_SPARE_NUM_3;
		internal decimal READ_DETAIL_SPARE_NUM_4;
		internal decimal READ_DETAIL_SPARE_NUM_5;
		internal decimal READ_DETAIL_SPARE_NUM_6;
		internal DateTime READ_DETAIL_SPARE_DATE_1;
		internal string READ_DETAIL_SPARE_STR;
		internal decimal READ_HEADER_SPARE_NUM_1;
		internal decimal READ_HEADER_SPARE_NUM_2;
		internal decimal READ_HEADER_SPARE_NUM_3;
		internal decimal READ_HEADER_SPARE_NUM_4;
		internal decimal READ_HEADER_SPARE_NUM_5;
		internal decimal READ_HEADER_SPARE_NUM_6;
		internal DateTime READ_HEADER_SPARE_DATE_1;
		internal string READ_HEADER_SPARE_STR;

		internal bool CUST_SPECIFIC;

		// 'ET7.22
		internal decimal dcCustVolume;
		/// <summary>
		/// iCustDecPlaces is unsigned, so it cannot hold a negative place count; subtracting past
		/// zero wraps around in an unchecked context.
		/// </summary>
		internal UInt16 iCustDecPlaces;
		internal decimal dcBasePricingUnit;
		internal char cFrBaseQtyRnd;
		internal char cToBaseQtyRnd;
		internal char cFrBasePriRnd;
		internal char cToBasePriRnd;

		// 'ET7.24
		internal string READ_CUST_ITEM;
		internal bool CUST_SC_EXISTS;
		internal decimal READ_CUST_ORD_QTY;
		internal decimal READ_CUST_BO_QTY;
		internal bool bConvertCustQuantity;

		// ET7.29 
		internal string SA_Sales_Branch_Def;

		// ET7.30
		internal string USED_PRICE;

		// ET7.31
		internal bool bAdjustDate;
		internal DateTime dtTmeAdjustedDeliveryDate;

		// ET7.36
		internal bool bAllowDuplicateCustomerOrders;
		internal bool bConfirmWeightSensitive;

		// ET8.00
		internal bool bAltUnit;

		/// <summary>
		/// These private fields hold the state of the current header lookup; soheader_STATUS is a
		/// decimal so that negative values fit.
		/// </summary>
		private bool SOHEADER_Found;
		private string soheader_ORDER_NO;
		// H826 soheader.STATUS can be negative
		private decimal soheader_STATUS;

		internal bool TablesOpened;

		private int RELEASE_COUNT;
		
		/// <summary>
		/// Each SqlCommand field starts null and sits beside the SQL text it belongs to. The
		/// SASTKLOC adjust command is the exception: it sits with two texts, ReduceAllocated and
		/// IncreaseOnHand.
		/// </summary>
		private System.Data.SqlClient.SqlCommand SqlCommandSABATCHReduceStock = null;
		private string SQLUpdateSABATCHReduceStock;
		private System.Data.SqlClient.SqlCommand SqlCommandSABATCHSaCreditUpdate = null;
		private string SQLUpdateSABATCHSaCreditUpdate;
		private System.Data.SqlClient.SqlCommand SqlCommandSABATCHReverseAllocated = null;
		private string SQLUpdateSABATCHReverseAllocated;
		private System.Data.SqlClient.SqlCommand SqlCommandSASTKLOCReduceStock = null;
		private string SQLUpdateSASTKLOCReduceStock;
		private System.Data.SqlClient.SqlCommand SqlCommandSASTKLOCAdjustStock = null;
		private string SQLUpdateSASTKLOCReduceAllocated;
		private string SQLUpdateSASTKLOCIncreaseOnHand;
		private decimal roCNSAC_C_Adj;
		internal string SQLUpdateARTRANSTotalLine;
		internal string SQLUpdateARTRANSTotalValuesNoFrght;
		internal string SQLUpdateARTRANSTotalValues;
		private decimal SODETAIL_STATUS;
		private bool DELETE_SOBAKORD;
		private bool ZERO_SYSDTTAX;

		internal DataSet dsReturn;
		internal DataSet dsRelease;
		/// <summary>
		/// Starts at -1 rather than the int default of 0, so 0 can stand as a real state apart from
		/// the starting one.
		/// </summary>
		internal int iReleaseOrderInitialised = -1;
		internal DataTable dtErrors;
		internal DataTable InvoicesLst;
		/// <summary>
		/// Neither list is created here; each stays null until assigned, so calling Add before that
		/// throws NullReferenceException.
		/// </summary>
		internal List<string> LockedTables;
		internal List<string> OpenedTables;
		internal decimal nLineTaxTotal;
		/// <summary>
		/// The array is not allocated here; it is null until sized, and any index beyond its length
		/// throws.
		/// </summary>
		internal decimal[] nLineTaxAmount;

		internal bool SYSCONT_GL_INSTALL;
		internal bool SYSCONT_SM_INSTALL;
		internal bool SYSCONT_SO_INSTALL;
		internal bool SYSCONT_CM_INSTALL;
		internal bool PASSED_INVOICE_NUMBER;
		internal bool RELEASE_ORDER_ON_HOLD;
		internal bool STOCK_LINES_RELEASED;
		internal bool MORE_LINES_TO_RELEASE;
		internal bool SKIP_TRANS;
		internal bool ONE_INVOICE;
		internal bool UPDATING_INVOICE;
		internal bool SAVE_COST_CHANGE;
		internal bool FUTURE_PERIOD;
		internal bool SYSCONT_SA_COST_AUDIT;
		internal bool SYSCONT_SM_WeeklySales;

		internal string SYSCONT_SYSTEM_WIDE_NOS;
		internal string SYSCONT_SO_NO_VALUE;
		internal string SYSCONT_SO_INVOICE;
		internal string SYSCONT_BRANCH_FOR_PREFIX;
		internal string SYSCONT_SO_BACKORDER_YN;
		internal string SYSCONT_SO_BACK_ORDER;
		internal string SYSCONT_SO_COST;
		internal string SYSCONT_GL_DEBIT_BR;
		internal string SYSCONT_GL_CREDIT_BR;

		internal string SYSVARS_RELEASE_ZERO;
		internal string SYSVARS_RELEASE_AT_CURRENT_COST;
		internal decimal SYSVARS_DR_FUEL_LEVY;
		internal string MOVE_RATE;
		internal string UPDATE_LINE_COST;

		/// <summary>
		/// An int setting among the SYSCONT strings and flags; it defaults to 0 until read.
		/// </summary>
		internal int SYSCONT_SA_PRICE_ROUND;

		internal int SEL_STATUS;
		internal int LAST_STATUS;
		internal int PASSED_DEFER;
		internal decimal START_LINE;
		internal decimal THIS_LINE_COST;
		internal decimal THIS_LINE_COST_CALC;
		internal decimal CTN_COUNT;
		internal decimal ORDER_VALUE_RELEASED;
		internal decimal ORDER_VOLUME_RELEASED;
		internal decimal ORDER_WEIGHT_RELEASED;

		private decimal dcLocalTotal;
		private decimal dcDissectionTotal;
		private decimal dcFreightFactor;
		private decimal dcFreightFactorTotal;
		private decimal dcRoundedCost;
		private decimal dcRoundedCost2;

		/// <summary>
		/// The explicit = 0 on these totals matches the default value of a decimal field.
		/// </summary>
		private decimal dcRebateAmount = 0;
		private decimal dcRebateTotal = 0;
		private decimal dcOSRebateTotal = 0;
		private decimal dcOSRebateTotal2 = 0;
		private decimal dcRebateAmtPerUnit;
		private decimal dcLocalAmount;

		private decimal dcCustomerRebateAmount = 0;
		private decimal dcCustomerRebateTotal = 0;

		private decimal dcExchangeRate;

		private string sContractNumber;

		private bool bCustomerRebates;
		private bool bEquipment;
		private bool bUpdateSmcuspro;

		private string sReturn;

		private string sFuelLevyDissection;
		private bool bUpdateSalesStock;
		private bool bUpdateSalesMaster;
		private bool bStockLineNoUpdate;
		private bool bInvoice;
		private int iSign;
		private decimal dcTranSalesRebate;
		private decimal dcTranSalesCost;
		private decimal dcTranSalesSales;
		private decimal dcIncupdatCost;
		private decimal uiCNSAC_C_Adj;

		private bool bDoCredit = false;
		private bool bArdebstkForBatches = false;
		private bool bDoWeeklySales;

		private decimal dcLocLineCost;
		private decimal dcLocLineSales;

		private DateTime dttmWeekEndDate;

		private string sIncupdatOrder;

		private decimal dcSupRebateAmount = 0;
		private decimal dcReslRebateAmount = 0;
		private decimal dcOSCost = 0;

		/// <summary>
		/// The StringBuilders are not created here and stay null until constructed.
		/// </summary>
		private StringBuilder sSQLSelect;
		private StringBuilder sSQLUpdate;
		private StringBuilder sSQLDelete;
		private StringBuilder sSQLInsert;
		/// <summary>
		/// DbCommand and rdr share one command and one reader slot. On SqlClient a connection
		/// allows only one open data reader unless MultipleActiveResultSets is enabled, so rdr
		/// should be closed before the next command runs on that connection.
		/// </summary>
		private System.Data.SqlClient.SqlCommand DbCommand;
		private System.Data.SqlClient.SqlDataReader rdr;

		internal string SAEXTDET_COLUMNS;
		internal string SAEXTDET_COPY_COLUMNS_BASE;
		
		internal string SQLUpdateARTRANSTotalCostsSales;

		/// <summary>
		/// The ARDEBSTK commands follow one pattern: Update1 to Update5 each have a base text plus
		/// three LD variants, while Update6 to Update9, FFF and FFC each have a single text.
		/// </summary>
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKFind = null;
		private string sSQLSelectARDEBSTKFind;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate1 = null;
		private string sSQLUpdateARDEBSTKUpdate1;
		private string sSQLUpdateARDEBSTKUpdate1LD1;
		private string sSQLUpdateARDEBSTKUpdate1LD2;
		private string sSQLUpdateARDEBSTKUpdate1LD3;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate2 = null;
		private string sSQLUpdateARDEBSTKUpdate2;
		private string sSQLUpdateARDEBSTKUpdate2LD1;
		private string sSQLUpdateARDEBSTKUpdate2LD2;
		private string sSQLUpdateARDEBSTKUpdate2LD3;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate3 = null;
		private string sSQLUpdateARDEBSTKUpdate3;
		private string sSQLUpdateARDEBSTKUpdate3LD1;
		private string sSQLUpdateARDEBSTKUpdate3LD2;
		private string sSQLUpdateARDEBSTKUpdate3LD3;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate4 = null;
		private string sSQLUpdateARDEBSTKUpdate4;
		private string sSQLUpdateARDEBSTKUpdate4LD1;
		private string sSQLUpdateARDEBSTKUpdate4LD2;
		private string sSQLUpdateARDEBSTKUpdate4LD3;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate5 = null;
		private string sSQLUpdateARDEBSTKUpdate5;
		private string sSQLUpdateARDEBSTKUpdate5LD1;
		private string sSQLUpdateARDEBSTKUpdate5LD2;
		private string sSQLUpdateARDEBSTKUpdate5LD3;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate6 = null;
		private string sSQLUpdateARDEBSTKUpdate6;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate7 = null;
		private string sSQLUpdateARDEBSTKUpdate7;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate8 = null;
		private string sSQLUpdateARDEBSTKUpdate8;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdate9 = null;
		private string sSQLUpdateARDEBSTKUpdate9;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdateFFF = null;
		private string sSQLUpdateARDEBSTKUpdateFFF;
		private System.Data.SqlClient.SqlCommand SqlCommandARDEBSTKUpdateFFC = null;
		private string sSQLUpdateARDEBSTKUpdateFFC;

		/// <summary>
		/// These ARDEBSTK strings are not tied to any command field.
		/// </summary>
		private string sSQLUpdateARDEBSTKLastDate1;
		private string sSQLUpdateARDEBSTKLastDate2;
		private string sSQLUpdateARDEBSTKLastDate3;
		private string sSQLUpdateARDEBSTKCostC;
		private string sSQLUpdateARDEBSTKCostF;
		private string sSQLUpdateARDEBSTKCostRebateC;
		private string sSQLUpdateARDEBSTKCostRebateF;
		private string sSQLUpdateARDEBSTKSalesC;
		private string sSQLUpdateARDEBSTKQtyC;
		private string sSQLUpdateARDEBSTKSalesF;
		private string sSQLUpdateARDEBSTKQtyF;
		private string sSQLUpdateARDEBSTKOthers;
		private string sSQLUpdateARDEBSTKCustCatg;
		private string sSQLUpdateARDEBSTKCondition;

		/// <summary>
		/// These update texts have no SqlCommand fields next to them, unlike the ones above.
		/// </summary>
		private string SQLUpdateSAPRDGRPCostsSales;
		private string SQLUpdateSAPRDGRPDescCostsSales;
		private string SQLUpdateSAMASTERCostsSales;
		private string SQLUpdateSAMASTERQtysCostsSales;
		private string SQLUpdateARMASTERCostsSales;
		private string SQLUpdateARSALESCostsSales;

		private DataSet dsPrint;
		private string sXMLSchemaPath;

		private bool bTransCustPrice;

		private string sPickSeq;
		private string sLocation;

		// Data Defaults
		public string SInvoiceTemplate;

		/// <summary>
		/// The command starts null beside its SQL text, like the other command and text pairs.
		/// </summary>
		private string SQLCalcOpenTranVal;
		private System.Data.SqlClient.SqlCommand SqlCommandCalcOpenTranVal = null;

		public string SCreditTemplate;

		#region "Shared code"

		/// <summary>
		/// Builds NexSAC, TranNUM and every Brarara wrapper in turn, each on dataClass.sqlInterface
		/// passed by ref, and returns "OK". If a constructor throws, it returns the exception
		/// message together with the throwing method's name and line number. Calling it again
		/// replaces every wrapper with a new instance.
		/// </summary>
		public string SOEDIInitialise()
		{
			// This log call sits outside the try, so a null dataClass or logTrace throws to the
			// caller instead of being turned into a returned message.
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SOEDIInitialise - LogPoint: 50000");

            try
            {
                // The constructors run in order. If one throws, the rest are skipped, and every
                // wrapper after it keeps its earlier value, which is null on a first call. For
                // example, a failure in the Arsales constructor leaves ARDEBSTK through APCHEQUE
                // and the SYSDTTAXCOPIES array unset.
                NexSAC = new NEXSAC(ref this.dataClass.sqlInterface);

                TranNUM = new TranNum(ref this.dataClass.sqlInterface);

                dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.SOEDIInitialise - LogPoint: 10000");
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
                // A second Sastkloc is built on the same sqlInterface, giving SASTKLOCDef its own
                // object.
                SASTKLOCDef = new Brarara.Sastkloc(ref this.dataClass.sqlInterface);
                SATRANS = new Brarara.Satrans(ref this.dataClass.sqlInterface);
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

                // The array is sized at six, and each slot is filled on the lines below; a slot
                // that is never filled would stay null.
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
                // The exception is logged before the returned text is built, so the log keeps the
                // full exception while the caller gets only a summary.
                this.dataClass.logTrace.WriteException(excep);
                // Passing true asks the trace to capture file and line information.
                // GetFileLineNumber returns 0 when no debug symbols are available.
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(excep, true);

                // Frame 0 is the frame where the exception was thrown, which may be inside a
                // wrapper constructor. For example, a throw there yields text such as "<message>
                // Method = .ctor Line No:0" when no symbols are present.
                return excep.Message + " Method = " + stackTrace.GetFrame(0).GetMethod().Name + " Line No:" + stackTrace.GetFrame(0).GetFileLineNumber();
            }
            // This point is reached only when every constructor succeeded.
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SOEDIInitialise - LogPoint: 59999");
			return "OK";
		}

		/// <summary>
		/// Gives an empty error table the four string columns that AddError fills.
		/// </summary>
		internal static void initialiseErrorTable(DataTable dtErrors)
		{
			// A table that already has any column is left alone, even if it lacks these four.
			// AddError then throws ArgumentException on the first missing column name, so callers
			// must pass either an empty table or one with these exact columns.
			if (dtErrors.Columns.Count > 0) return;
			dtErrors.Columns.Add("ErrorCode", typeof(string));
			dtErrors.Columns.Add("ErrorType", typeof(string));
			dtErrors.Columns.Add("ErrorMessage", typeof(string));
			dtErrors.Columns.Add("ErrorStatus", typeof(string));
			// AcceptChanges commits row state only. Rows that AddError adds later stay in the
			// Added state until changes are accepted again.
			dtErrors.AcceptChanges();
		}

		// One method to add all errors
		public void AddError(ref DataTable dtErrors, string sErrorCode, string sErrorType, string sErrorMessage, string sErrorStatus)
		{
			// dtErrors is passed by ref but is never reassigned, so the caller's variable still
			// names the same table afterwards. The table must already have the four columns that
			// initialiseErrorTable adds.
			DataRow xRow;
			xRow = dtErrors.NewRow();
			xRow["ErrorCode"] = sErrorCode;
			xRow["ErrorType"] = sErrorType;
			xRow["ErrorMessage"] = sErrorMessage;
			xRow["ErrorStatus"] = sErrorStatus;
			// Rows are appended with no check for an existing matching row, so reporting the same
			// error twice gives two rows.
			dtErrors.Rows.Add(xRow);
		}
		#endregion
	}
}
