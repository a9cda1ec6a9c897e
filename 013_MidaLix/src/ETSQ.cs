/*
 * Imports sales quotes from a header-and-detail DataSet into the quote header (SOQUOHEA) and quote
 * line (SOQUODET) tables, and later releases a stored quote into a sales order. The import path
 * runs initVariables, then ValidateData, then MainLoop. MainLoop calls ReadLine to copy one detail
 * row and its parent header row into the READ_* fields, CreateSqHeader to write a header for each
 * group of rows sharing debtor, customer order and quote number, CreateSOQUODET to write each
 * line, and DoErrors to report each line's problems. The release path runs InitialiseRelease and
 * then ReleaseQuote, which copies the quote to history tables, rebuilds it as an order DataSet,
 * hands it to the order importer and deletes the quote. Nearly all state is held in instance
 * fields shared between these methods, and errors collect as rows in the dtErrors table. A failed
 * database write rolls back through TranUpdateException, which throws RecordUpdateException to end
 * the current run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using Brarara;
using System.Windows.Forms;

namespace MidaLix
{
	/// <summary>
	/// Keeps all import and release state in instance fields, so one instance handles one run at a
	/// time. initVariables must be called again before reusing it, because it resets the detail
	/// cursor and the flags.
	/// </summary>
	public class ETSQ
	{
		internal DateTime NEXUS_NULL_DATE = new DateTime(1900, 1, 1);
		internal MireFen.clsDiscountTax PriceDiscTaxAPI;

		/// <summary>
		/// Allocates quote and sales order numbers. It is constructed by SQEDIInitialise or
		/// QuoteRelease_LoadSchemaAndInitTables over the shared SQL interface.
		/// </summary>
		internal BridaRex.TranNum TranNUM;

		/// <summary>
		/// Comparison codes passed as the second argument of the table wrappers' Find calls. EQ
		/// looks for an exact key match and GT for the next record after the key in the buffer.
		/// </summary>
		const int NOTUSED = 0;
		const int EQ = 1;
		const int NE = 2;
		const int LT = 3;
		const int LE = 4;
		const int GT = 5;
		const int GE = 6;

		internal DecimalEx DecimalEx = new DecimalEx();
		internal StringEx StringEx = new StringEx();

		internal clsDataClass dataClass = new clsDataClass();

		StringBuilder sSQLSelect = new StringBuilder();
		StringBuilder sSQLUpdate = new StringBuilder();
		StringBuilder sSQLDelete = new StringBuilder();
		/// <summary>
		/// One builder shared by both history-insert builders. It is emptied with Length = 0 before
		/// each use, so its text never carries over between statements.
		/// </summary>
		StringBuilder sSQLInsert = new StringBuilder();
		/// <summary>
		/// A single command object reused for the history inserts. It takes its connection, and the
		/// current transaction when one is active, just before each execution.
		/// </summary>
		SqlCommand DbCommand = new SqlCommand();

		/// <summary>
		/// Records whether the current method's set of tables was opened, so the matching close
		/// method can return early when an open failed part way.
		/// </summary>
		internal bool bTablesOpened = false;
		internal DataSet returnDs = new DataSet();
		#region "Table Variate Declaration"
		/// <summary>
		/// Table wrappers stay null until SQEDIInitialise, or the release or cancel initialisers,
		/// construct them. A method that opens a wrapper fails if the wrong initialiser was run
		/// first.
		/// </summary>
		internal Brarara.Ardeliv ARDELIV = null;
		internal Brarara.Ardissec ARDISSEC = null;
		internal Brarara.Armaster ARMASTER = null;
		internal Brarara.Arsales ARSALES = null;
		internal Brarara.Samaster SAMASTER = null;
		internal Brarara.Saprdgrp SAPRDGRP = null;
		internal Brarara.Sawhouse SAWHOUSE = null;
		internal Brarara.Soquohea SOQUOHEA = null;
		internal Brarara.Soquodet SOQUODET = null;

		internal Brarara.Sohisqhd SOHISQHD = null;
		internal Brarara.Sohisqdt SOHISQDT = null;

		internal Brarara.Sysbrnch SYSBRNCH = null;
		internal Brarara.Syscont SYSCONT = null;
		internal Brarara.Sysdeflt SYSDEFLT = null;
		internal Brarara.Sysdesc SYSDESC = null;
		internal Brarara.Sysexdes SYSEXDES = null;
		internal Brarara.Sysdttax SYSDTTAX = null;
		internal Brarara.Systaxt SYSTAXT = null;
		internal Brarara.Sysexchn SYSEXCHN = null;
		internal Brarara.Sysnums SYSNUMS = null;
		internal Brarara.Arcarier ARCARIER = null;
		internal Brarara.Sysvars SYSVARS = null;
		internal Brarara.Syslogon SYSLOGON = null;
		#endregion

		#region "Import Variables"
		/// <summary>
		/// Order importer used by ReleaseQuote to turn the rebuilt quote in dsSOImport into a sales
		/// order.
		/// </summary>
		private Order order = new Order();
		/// <summary>
		/// Receives its tables from SalesOrder.xsd in QuoteRelease_LoadSchemaAndInitTables.
		/// PopulateDataToImport then fills its HEADER and DETAIL rows.
		/// </summary>
		internal DataSet dsSOImport = new DataSet("DSSOIMPORT");
		internal DataTable dtSoheader = new DataTable("SOHEADER");
		internal DataTable dtSodetail = new DataTable("SODETAIL");
		/// <summary>
		/// Filled at the end of a successful MainLoop with the quote just written, read back from
		/// the database. checkComponentStock adds stock figures to the detail copy.
		/// </summary>
		internal DataTable dtSoquohea = new DataTable("SOQUOHEA");
		internal DataTable dtSoquodet = new DataTable("SOQUODET");
		internal string sXMLSchemaPath = string.Empty;

		/// <summary>
		/// Working flags for the import. initVariables resets all of them, and CreateSqHeader,
		/// CreateSOQUODET and DoErrors set and clear them per header and per line.
		/// </summary>
		internal bool ACCUMULATE_FIG = false;
		internal bool ADDRESS_ERROR = false;
		internal bool bBulkDisc = false;
		internal bool CalculateTax = true;
		internal bool CAN_CANCEL = false;
		internal bool DEBTOR_OK = false;
		internal bool DOING_NEGATIVE = false;
		internal bool DONE_BEFORE = false;
		internal bool ERROR_LINE = false;
		internal bool ERRORS_FOUND = false;
		internal bool FOUND = false;
		internal bool HEADER_ERROR = false;
		internal bool INC_PRICE = false;
		internal bool INC_WAREHOUSE = false;
		internal bool KEY_PRESSED = false;
		internal bool LIMIT_EXCEEDED = false;
		internal bool LOCATIONS_FOR_BATCHES = false;
		internal bool MANUAL_ALLOC = false;
		internal bool MULTI_WAREHOUSE = false;
		internal bool NEGATIVE_OK = false;
		internal bool NEGATIVE_STOCK = false;
		internal bool NOT_STOCK = false;
		internal bool OK_TO_PROCESS = false;
		internal bool ORDER_FOUND = false;
		internal bool ORDER_OK = false;
		internal bool OVERWRITE_SQ = false;
		internal bool RELEASE_IT = false;
		internal bool SEQEOF = false;
		internal bool STOCK_ERROR = false;
		internal bool SUPPLIED_LINE_NUMBERS = false;
		internal bool USE_ARDELIV = false;
		internal bool USE_DEF_WH = false;
		internal bool USE_SUPPLIED_ADDRESS = false;
		internal bool WH_CHANGE = false;
		internal bool WH_DIFF = false;
		internal bool WH_ERROR = false;

		internal DateTime ORDER_DATE = DateTime.MinValue.Date;
		/// <summary>
		/// Default expiry used when the import gives none. Day and month are both 1, so the
		/// culture-dependent string parse gives the same date under either date order.
		/// </summary>
		internal DateTime EXPIRY_DATE = Convert.ToDateTime("01/01/2100").Date;
		internal DateTime READ_DEL_DATE = DateTime.MinValue.Date;
		internal DateTime READ_DETAIL_DEL_DATE = DateTime.MinValue.Date;

		internal decimal BL_COST = 0;
		internal decimal BL_QTY = 0;
		internal decimal DETAIL_LINES = 0;
		internal decimal FIELDINDEX = 0;
		internal decimal LINE_NO = 0;
		internal decimal nDefaultPrice = 0;
		internal decimal nLineDisc = 0;
		internal decimal nLinePrice = 0;
		internal decimal nThisDiscount = 0;
		internal decimal nThisGross = 0;
		internal decimal nThisNett = 0;
		internal decimal nThisTax = 0;
		internal decimal nUnitDiscount = 0;
		internal decimal OLD_EXTENSION = 0;
		internal decimal OLD_VOLUME = 0;
		internal decimal OLD_WEIGHT = 0;
		internal decimal ORIG_COST = 0;
		internal decimal READ_DEL_CHARGE_RATE = 0;
		internal decimal READ_DETAIL_STATUS = 0;
		internal decimal READ_HEADER_STATUS = 0;
		internal decimal READ_LINE_NUMBER = 0;
		internal decimal READ_ORD_QTY = 0;
		internal decimal READ_PRICE = 0;
		internal decimal READ_DISC_PERCENT = 0;
		internal decimal READ_TAX = 0;
		/// <summary>
		/// Parsed from the header's WEBORDERID column and stored on the quote header as
		/// SPARE_NUM_6. It falls back to 0 when the value is not numeric.
		/// </summary>
		internal decimal READ_WEBORDERID = 0;
		internal decimal SHIP_QTY = 0;

		internal int BL_B_COUNT = 0;
		internal int BL_L_COUNT = 0;
		internal int BL_SUB_LINE = 0;
		internal int CANCEL_ERROR_STATUS = 0;
		/// <summary>
		/// Index of the next DETAIL row for ReadLine to read. ReadLine sets SEQEOF once this equals
		/// the row count, so it must be reset to 0 before another import.
		/// </summary>
		internal int detailRecordInProcess = 0;
		internal int DR_CONV_PER = 0;
		internal int iTmpRecnum = 0;
		internal int MAX_BATCHES = 400;
		internal int MAX_LOCATIONS = 400;
		internal int NO_OF_ERRORS = 0;
		internal int NO_OF_WARNINGS = 0;
		internal int ORDERS_PROCESSED = 0;
		internal int returnInt = 0;
		internal int SA_CONV_PER = 0;

		internal string ALLOW_NEG_RESP = string.Empty;
		internal string DEF_WAREHOUSE = string.Empty;
		internal string DEF_WARENAME = string.Empty;
		internal string DELIVERY_ADDRESS_TYPE = string.Empty;
		internal string EDI_IMPORT_NAME = string.Empty;
		internal string errorsString = string.Empty;
		internal string GENERATED_PO_NO = string.Empty;
		internal string HAVE_PRICE = string.Empty;
		internal string HAVE_WAREHOUSE = string.Empty;
		internal string HEADER_WAREHOUSE = string.Empty;
		internal string LINE_WAREHOUSE = string.Empty;
		internal string IMPORT_SALES_ORDERS = string.Empty;
		internal string LAST_DEBTOR = string.Empty;
		internal string LAST_QUOTE_NO = string.Empty;
		internal string LAST_PO_NO = string.Empty;
		internal string QUOTE_NO = string.Empty;
		internal string ORDER_STATUS = string.Empty;
		internal string READ_CALCULATETAX = string.Empty;
		internal string READ_CARRIER = string.Empty;
		internal string READ_CUST_ORDER = string.Empty;
		internal string READ_DEBTOR = string.Empty;
		internal string READ_DEL_ADDRESS_CODE = string.Empty;
		/// <summary>
		/// Integer form of the DELIV_NUM column, used as the ARDELIV address number. It is 0 when
		/// the text does not parse as an integer.
		/// </summary>
		internal int READ_DEL_ADDRESS_CODE_INT = 0;
		internal string READ_DEL_ADDRESS1 = string.Empty;
		internal string READ_DEL_ADDRESS2 = string.Empty;
		internal string READ_DEL_ADDRESS3 = string.Empty;
		internal string READ_DEL_CHARGE_TYPE = string.Empty;
		internal string READ_DEL_COUNTRY = string.Empty;
		internal string READ_DEL_INST1 = string.Empty;
		internal string READ_DEL_INST2 = string.Empty;
		internal string READ_CONTACT = string.Empty;
		internal string READ_SALESMAN = string.Empty;
		internal string READ_JOB_NO = string.Empty;
		internal decimal READ_TRADE_DISC_PERCENT = 0;
		internal string READ_DEL_NAME = string.Empty;
		internal string READ_DEL_POST_CODE = string.Empty;
		internal string READ_DEL_SUBURB = string.Empty;
		internal string READ_DELIVERY_RUN = string.Empty;
		internal string READ_DESCRIPTION = string.Empty;
		internal string READ_ITEM = string.Empty;
		internal string READ_QUOTE_NO = string.Empty;
		internal string READ_PO_SUBSET = string.Empty;
		internal string READ_WAREHOUSE = string.Empty;
		internal string RERUN = string.Empty;
		internal string STORE_CENDEB = string.Empty;
		internal string USER_HEADING = string.Empty;
		internal string READ_DISSECTION = string.Empty;
		internal string READ_DISSECTION_COS = string.Empty;
		internal string READ_BRANCH_HEADER = string.Empty;
		internal string READ_SALES_BRANCH_HEADER = string.Empty;
		internal string READ_BRANCH_DETAIL = string.Empty;
		internal string READ_SOURCE = string.Empty;
		/// <summary>
		/// Header row of the detail row last read, found through the DataSet relation named
		/// "Quote".
		/// </summary>
		internal DataRow headerRecordInProcess;
		#endregion

		/// <summary>
		/// Constructs every table wrapper used by the import over the shared SQL interface. It
		/// returns "OK", or the exception message with the method name and line of the frame that
		/// threw; frame 0 of an exception's stack trace is the throwing point. The returnDs
		/// argument is not read.
		/// </summary>
		public string SQEDIInitialise(ref System.Data.DataSet returnDs)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.SQEDIInitialise - LogPoint: 50000");

			try {
				// Built first so quote numbers can be allocated once CreateSqHeader runs.
				TranNUM = new BridaRex.TranNum(ref dataClass.sqlInterface);
				dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.SQEDIInitialise - LogPoint: 10000");


				ARDELIV = new Brarara.Ardeliv(ref dataClass.sqlInterface);
				ARDISSEC = new Brarara.Ardissec(ref dataClass.sqlInterface);
				ARMASTER = new Brarara.Armaster(ref dataClass.sqlInterface);

				ARSALES = new Brarara.Arsales(ref dataClass.sqlInterface);
				SAMASTER = new Brarara.Samaster(ref dataClass.sqlInterface);

				SAPRDGRP = new Brarara.Saprdgrp(ref dataClass.sqlInterface);
				SAWHOUSE = new Brarara.Sawhouse(ref dataClass.sqlInterface);
				SOQUOHEA = new Brarara.Soquohea(ref dataClass.sqlInterface);
				SOQUODET = new Brarara.Soquodet(ref dataClass.sqlInterface);

				SOHISQHD = new Brarara.Sohisqhd(ref dataClass.sqlInterface);
				SOHISQDT = new Brarara.Sohisqdt(ref dataClass.sqlInterface);

				SYSBRNCH = new Brarara.Sysbrnch(ref dataClass.sqlInterface);
				SYSCONT = new Brarara.Syscont(ref dataClass.sqlInterface);
				SYSDEFLT = new Brarara.Sysdeflt(ref dataClass.sqlInterface);
				SYSDESC = new Brarara.Sysdesc(ref dataClass.sqlInterface);
				SYSEXDES = new Brarara.Sysexdes(ref dataClass.sqlInterface);
				SYSDTTAX = new Brarara.Sysdttax(ref dataClass.sqlInterface);
				SYSTAXT = new Brarara.Systaxt(ref dataClass.sqlInterface);
				SYSEXCHN = new Brarara.Sysexchn(ref dataClass.sqlInterface);
				SYSNUMS = new Brarara.Sysnums(ref dataClass.sqlInterface);

				ARCARIER = new Brarara.Arcarier(ref dataClass.sqlInterface);
				SYSVARS = new Brarara.Sysvars(ref dataClass.sqlInterface);
				SYSLOGON = new Brarara.Syslogon(ref dataClass.sqlInterface);

			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				return ex.Message + " Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber();
			}
			dataClass.logTrace.WriteInformation("MidaLix.ETSQ.SQEDIInitialise - LogPoint: 59999");
			return "OK";

		}
		/// <summary>
		/// Must run before ValidateData and MainLoop. It resets every working field to its declared
		/// default, rebuilds the table wrappers through SQEDIInitialise, then reads the system
		/// control record that sets the warehouse and credit-check modes. It returns "OK" or the
		/// first error message. SYSCONT is left open, because CreateSqHeader and CreateSOQUODET
		/// later read numbering, period, cost-method and country values from its current record.
		/// </summary>
		public string initVariables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.initVariables - LogPoint: 50000");

			ACCUMULATE_FIG = false;
			ADDRESS_ERROR = false;
			bBulkDisc = false;
			CalculateTax = true;
			CAN_CANCEL = false;
			// The credit-check flags live on dataClass, not on this class, so they are reset there
			// and then set again from SYSCONT below.
			dataClass.CHECK_DOLLAR = false;
			dataClass.CHECK_TERMS = false;
			DEBTOR_OK = false;
			DOING_NEGATIVE = false;
			DONE_BEFORE = false;
			ERROR_LINE = false;
			ERRORS_FOUND = false;
			FOUND = false;
			HEADER_ERROR = false;
			INC_PRICE = false;
			INC_WAREHOUSE = false;
			KEY_PRESSED = false;
			LIMIT_EXCEEDED = false;
			LOCATIONS_FOR_BATCHES = false;
			MANUAL_ALLOC = false;
			MULTI_WAREHOUSE = false;
			NEGATIVE_OK = false;
			NEGATIVE_STOCK = false;
			NOT_STOCK = false;
			OK_TO_PROCESS = false;
			ORDER_FOUND = false;
			ORDER_OK = false;
			OVERWRITE_SQ = false;
			RELEASE_IT = false;
			SEQEOF = false;
			STOCK_ERROR = false;
			SUPPLIED_LINE_NUMBERS = false;
			USE_ARDELIV = false;
			USE_DEF_WH = false;
			USE_SUPPLIED_ADDRESS = false;
			WH_CHANGE = false;
			WH_DIFF = false;
			WH_ERROR = false;

			// The dates return to the same defaults as their declarations, so a second import
			// starts from the same state as a fresh instance.
			ORDER_DATE = DateTime.MinValue.Date;
			EXPIRY_DATE = Convert.ToDateTime("01/01/2100").Date;
			READ_DEL_DATE = DateTime.MinValue.Date;
			READ_DETAIL_DEL_DATE = DateTime.MinValue.Date;

			BL_COST = 0;
			BL_QTY = 0;
			DETAIL_LINES = 0;
			FIELDINDEX = 0;
			LINE_NO = 0;
			nDefaultPrice = 0;
			nLineDisc = 0;
			nLinePrice = 0;
			nThisDiscount = 0;
			nThisGross = 0;
			nThisNett = 0;
			nThisTax = 0;
			nUnitDiscount = 0;
			OLD_EXTENSION = 0;
			OLD_VOLUME = 0;
			OLD_WEIGHT = 0;
			ORIG_COST = 0;
			READ_DEL_CHARGE_RATE = 0;
			READ_DETAIL_STATUS = 0;
			READ_HEADER_STATUS = 0;
			READ_LINE_NUMBER = 0;
			READ_ORD_QTY = 0;
			READ_PRICE = 0;
			READ_DISC_PERCENT = 0;
			READ_TAX = 0;
			READ_WEBORDERID = 0;
			SHIP_QTY = 0;

			BL_B_COUNT = 0;
			BL_L_COUNT = 0;
			BL_SUB_LINE = 0;
			CANCEL_ERROR_STATUS = 0;
			// Resetting the cursor here is what allows MainLoop to read the DETAIL table from its
			// first row again.
			detailRecordInProcess = 0;
			DR_CONV_PER = 0;
			iTmpRecnum = 0;
			MAX_BATCHES = 400;
			MAX_LOCATIONS = 400;
			NO_OF_ERRORS = 0;
			NO_OF_WARNINGS = 0;
			ORDERS_PROCESSED = 0;
			returnInt = 0;
			SA_CONV_PER = 0;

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
			LAST_QUOTE_NO = string.Empty;
			LAST_PO_NO = string.Empty;
			QUOTE_NO = string.Empty;
			ORDER_STATUS = string.Empty;
			READ_CALCULATETAX = string.Empty;
			READ_CARRIER = string.Empty;
			READ_CUST_ORDER = string.Empty;
			READ_DEBTOR = string.Empty;
			READ_DEL_ADDRESS_CODE = string.Empty;
			READ_DEL_ADDRESS_CODE_INT = 0;
			READ_DEL_ADDRESS1 = string.Empty;
			READ_DEL_ADDRESS2 = string.Empty;
			READ_DEL_ADDRESS3 = string.Empty;
			READ_DEL_CHARGE_TYPE = string.Empty;
			READ_DEL_COUNTRY = string.Empty;
			READ_DEL_INST1 = string.Empty;
			READ_DEL_INST2 = string.Empty;
			READ_CONTACT = string.Empty;
			READ_SALESMAN = string.Empty;
			READ_JOB_NO = string.Empty;
			READ_TRADE_DISC_PERCENT = 0;
			READ_DEL_NAME = string.Empty;
			READ_DEL_POST_CODE = string.Empty;
			READ_DEL_SUBURB = string.Empty;
			READ_DELIVERY_RUN = string.Empty;
			READ_DESCRIPTION = string.Empty;
			READ_ITEM = string.Empty;
			READ_QUOTE_NO = string.Empty;
			READ_PO_SUBSET = string.Empty;
			READ_WAREHOUSE = string.Empty;
			RERUN = string.Empty;
			STORE_CENDEB = string.Empty;
			USER_HEADING = string.Empty;
			READ_DISSECTION = string.Empty;
			READ_DISSECTION_COS = string.Empty;
			READ_BRANCH_HEADER = string.Empty;
			READ_SALES_BRANCH_HEADER = string.Empty;
			READ_BRANCH_DETAIL = string.Empty;
			READ_SOURCE = string.Empty;
			READ_HEADER_SPARE_STR = string.Empty;


			// These fields, declared near the end of the class, hold assembly and line-number
			// state that ValidateData and CreateSOQUODET use across consecutive rows.
			dcLastLineNumber = 0;
			dcLastCompLine = 0;
			bAssembly = false;
			bComponent = false;
			bBuild = false;
			bExplode = false;
			bProcessAssembly = false;

			// Rebuilds all wrappers on each call, so wrappers left open by an earlier run are
			// replaced rather than reused.
			string rc = SQEDIInitialise(ref returnDs);
			if (rc.Equals("OK") == false) {
				return rc;
			}

			try {
				SYSCONT.Open();
			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				return "ETSQ.initVariables: Can not open Nexus Table SYSCONT - Ex:" + ex.Message;
			}

			// A TableNumber below 1 is treated as a failed open even when Open threw no exception.
			if (SYSCONT.TableNumber() < 1) {
				dataClass.logTrace.WriteCritical("ETSQ.initVariables: Can not open Nexus Table SYSCONT");
				return "ETSQ.initVariables: Can not open Nexus Table SYSCONT";
			}

			SYSCONT.Clear();
			// Clearing the buffer first makes the GT search start below every key, so the first
			// control record is read. Without a control record the import cannot continue.
			SYSCONT.Find(ref FOUND, GT, 0);
			if (!FOUND) {
			    dataClass.logTrace.WriteCritical("No SYSCONT record found");
				return "No SYSCONT record found";
			}


			MULTI_WAREHOUSE = SYSCONT.SO_MULTI_WHSE == "Y";
			// DR_CREDIT_CHK selects the credit checks: "D" turns on the dollar check, "T" the
			// terms check, and "B" both. Any other value turns both off.
			dataClass.CHECK_DOLLAR = (SYSCONT.DR_CREDIT_CHK == "D" || SYSCONT.DR_CREDIT_CHK == "B");
			dataClass.CHECK_TERMS = (SYSCONT.DR_CREDIT_CHK == "T" || SYSCONT.DR_CREDIT_CHK == "B");

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.initVariables - LogPoint: 59999");

			// Case-insensitive match on the company name against a fixed marker. When set, quote
			// and sales order numbers are allocated under the sales branch instead of the header
			// branch.
			bCyretro = SYSCONT.COMPANY.ToUpper().Contains("CYRETRO");

			// A copy of the numbering mode. CreateSqHeader and sGetNextTransactionNumber read the
			// value directly from SYSCONT.
			SYSCONT_SYSTEM_WIDE_NOS = SYSCONT.SYSTEM_WIDE_NOS;

			return "OK";

		}
		/// <summary>
		/// Appends one row to an error table that must already have ErrorCode, ErrorType,
		/// ErrorMessage and ErrorStatus columns. Status "E" marks data errors and "I" system
		/// errors; ReleaseQuote treats rows with status "W" as warnings that do not stop a release.
		/// </summary>
		public void AddError(ref System.Data.DataTable dtErrors, string sErrorCode, string sErrorType, string sErrorMessage, string sErrorStatus)
		{

			DataRow drAdd = dtErrors.NewRow();

			drAdd["ErrorCode"] = sErrorCode;
			drAdd["ErrorType"] = sErrorType;
			drAdd["ErrorMessage"] = sErrorMessage;
			drAdd["ErrorStatus"] = sErrorStatus;

			dtErrors.Rows.Add(drAdd);

		}
		/// <summary>
		/// Checks an import DataSet against the master tables before anything is written, adding
		/// one row to dtErrors per problem and returning that same table. Missing or extra header
		/// rows end the check at once. Every other check is run for each detail row even after
		/// errors have been found. Tables are opened here and closed through
		/// ValidateDataCloseTables, including after an exception.
		/// </summary>
		public System.Data.DataTable ValidateData(System.Data.DataSet ImportDataSet, ref System.Data.DataTable dtErrors)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ValidateData - LogPoint: 50000");
			// Cleared first, so ValidateDataCloseTables does nothing if the opens below fail.
			bTablesOpened = false;
			try {

				SYSDESC.Open();
				ARCARIER.Open();
				ARDELIV.Open();

			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				AddError(ref dtErrors, "SQIMP003", "System error", "Cannot open Nexus Tables - " + ex.Message.ToString(), "I");
				return dtErrors;
			}

			// The method returns here without closing, because bTablesOpened is still false.
			if (SYSDESC.TableNumber() < 1 || ARCARIER.TableNumber() < 1 || ARDELIV.TableNumber() < 1) {
				AddError(ref dtErrors, "SQIMPP004", "System error", "Cannot open Nexus Tables", "I");
				dataClass.logTrace.WriteCritical("Cannot open Nexus Tables");
				return dtErrors;
			}

			bTablesOpened = true;
			bool bDebug = false;
			// bDebug is fixed to false above, so the WriteEntry calls below are skipped. Setting
			// it to true writes numbered progress markers to the Application event log.
			EventLog myLog = new EventLog("Application");
			myLog.Source = "MidaLix";


			try {
				// validate header data
				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:1");

				// The import must carry exactly one header row; 0 rows and 2 or more rows each end
				// validation with a single error.
				if (ImportDataSet.Tables["HEADER"].Rows.Count < 1) {
					AddError(ref dtErrors, "SQIMP100", "Client data error", "No Records in Import Header", "E");
					dataClass.logTrace.WriteCritical("No Records in Import Header");
					return dtErrors;
				}
				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:2");

				if (ImportDataSet.Tables["HEADER"].Rows.Count > 1) {
					AddError(ref dtErrors, "SQIMP101", "Client data error", "There must not be more than 1 record in the Import Header", "E");
					dataClass.logTrace.WriteCritical("There must not be more than 1 record in the Import Header");
					return dtErrors;
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:3");

				// Flags count as true only for "Y", compared after upper-casing, so "y" counts as
				// well.
				OVERWRITE_SQ = ImportDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SQ"].ToString().ToUpper() == "Y";
				SUPPLIED_LINE_NUMBERS = ImportDataSet.Tables["HEADER"].Rows[0]["SUPPLIED_LINE_NUMBERS"].ToString().ToUpper() == "Y";
				INC_WAREHOUSE = ImportDataSet.Tables["HEADER"].Rows[0]["INC_WAREHOUSE"].ToString().ToUpper() == "Y";

				// The quote's existence must match the overwrite flag. With OVERWRITE_SQ set the
				// quote must already exist, otherwise SQIMP118 is added; without it the quote must
				// be new, otherwise SQIMP305 is added.
				if ((int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM SOQUOHEA WHERE [QUOTE_NO] = @Param", ImportDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim()) == 0) {
					if (OVERWRITE_SQ) {
						AddError(ref dtErrors, "SQIMP118", "Client data error", "Quote No '" + ImportDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim() + "' not found", "E");
					}
				} else {
					if (!OVERWRITE_SQ) {
						AddError(ref dtErrors, "SQIMP305", "Client data error", "Quote No '" + ImportDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim() + "' already exists", "E");
					}
				}
				// The debtor lookup also sets dataClass.ARMASTER_Found and the armaster_* values
				// used below to default the branches.
				FOUND = dataClass.ARMASTER_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().TrimEnd());
				if (!FOUND) {
					AddError(ref dtErrors, "SQIMP102", "Client data error", "Debtor '" + ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().Trim() + "' not found", "E");
				}

				if (!ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().TrimEnd().Equals(string.Empty)) {
					FOUND = dataClass.ARSALES_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().ToUpper().TrimEnd());
					if (!FOUND) {
						AddError(ref dtErrors, "SQIMP180", "Client data error", "Salesman '" + ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().ToUpper().Trim() + "' not found", "E");
					}
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:4");

				// A blank header branch takes the debtor's branch. When the debtor was not found
				// it stays empty, and the branch lookup that follows then reports SQIMP103.
				if (ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().Trim().Equals(string.Empty)) {
					if (dataClass.ARMASTER_Found)
						READ_BRANCH_HEADER = dataClass.armaster_BRANCH;
					else
						READ_BRANCH_HEADER = string.Empty;
				} else {
					READ_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().ToUpper();
				}
				FOUND = dataClass.SYSBRNCH_FIND(READ_BRANCH_HEADER);
				if (!FOUND) {
					AddError(ref dtErrors, "SQIMP103", "Client data error", "Branch '" + ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().ToUpper().Trim() + "' not found", "E");
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:5");

				// The sales branch is defaulted the same way as the branch, and it feeds the
				// dissection check for detail lines that have no branch of their own.
				if (ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().Trim().Equals(string.Empty)) {
					if (dataClass.ARMASTER_Found)
						READ_SALES_BRANCH_HEADER = dataClass.armaster_SALES_BRANCH;
					else
						READ_SALES_BRANCH_HEADER = string.Empty;
				} else {
					READ_SALES_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().ToUpper();
				}
				FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);
				if (!FOUND) {
					AddError(ref dtErrors, "SQIMP104", "Client data error", "Sales Branch '" + READ_SALES_BRANCH_HEADER.Trim() + "' not found", "E");
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:6");

				// Delivery runs are stored as SYSDESC records of type RUNCD. The check runs only
				// when a run is supplied.
				if (!ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().TrimEnd().Equals(string.Empty)) {
					SYSDESC.Clear();
					SYSDESC.RECORD_TYPE = "RUNCD";
					SYSDESC.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().ToUpper();
					SYSDESC.Find(ref FOUND, EQ, 1);
					if (!FOUND) {
						AddError(ref dtErrors, "SQIMP105", "Client data error", "Delivery run not found", "E");
					}
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:7");

				if (!ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().TrimEnd().Equals(string.Empty)) {
					ARCARIER.Clear();
					ARCARIER.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().ToUpper();
					ARCARIER.Find(ref FOUND, EQ, 1);
					if (!FOUND) {
						AddError(ref dtErrors, "SQIMP106", "Client data error", "Carrier code not found", "E");
					}
				}

				// A value that does not parse is reported and the percent stays 0. For example,
				// "5" parses to 5, and a positive percent then requires a stock item coded
				// DISCOUNT in the header warehouse, reported as a system-level "I" error when
				// missing. The table is named "Header" here; DataSet table names match
				// case-insensitively when only one table differs by case.
				decimal READ_TRADE_DISC_PERCENT = (decimal)0.00;
				if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DISC_PERCENT"].ToString(), out READ_TRADE_DISC_PERCENT)) {
					AddError(ref dtErrors, "SQIMP181", "Client data error", "Not a valid header discount percent, must be a decimal value", "E");
				}
				if (READ_TRADE_DISC_PERCENT > 0) {
					FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["Header"].Rows[0]["WAREHOUSE"].ToString().ToUpper(), "DISCOUNT");
					if (!FOUND) {
						AddError(ref dtErrors, "SQIMP182", "Client data error", "Discount stock code has not been setup in header warehouse", "I");
					}
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:8");

				// A blank address type is rejected. Only type "Y" leads to more checks: DELIV_NUM
				// must parse as a decimal and must exist as an ARDELIV address for the header
				// debtor.
				if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().TrimEnd().Equals(string.Empty)) {
					AddError(ref dtErrors, "SQIMP107", "Client data error", "Delivery address type must be 'Y','S', or 'N'", "E");
				} else {
					if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().ToUpper().Equals("Y")) {
						decimal nDELIV_NUM = 0;
						if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DELIV_NUM"].ToString(), out nDELIV_NUM)) {
							AddError(ref dtErrors, "SQIMP108", "Client data error", "Delivery address number invalid format, must be a decimal value", "E");
						} else {
							ARDELIV.Clear();
							ARDELIV.DEBTOR_CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper();
							ARDELIV.NUMBER = Convert.ToDecimal(ImportDataSet.Tables["HEADER"].Rows[0]["DELIV_NUM"].ToString());
							ARDELIV.Find(ref FOUND, EQ, 1);
							if (!FOUND) {
								AddError(ref dtErrors, "SQIMP109", "Client data error", "Delivery address number invalid", "E");
							}
						}
					}
				}

				if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:10");

				// An empty detail table is reported, but the header checks above still stand.
				if (ImportDataSet.Tables["DETAIL"].Rows.Count < 1) {
					AddError(ref dtErrors, "SQIMP120", "Client data error", "No Detail Lines Found", "E");
				}

				// Assembly tracking restarts for each validation, so state from an earlier call
				// cannot affect the first detail row.
				dcLastLineNumber = 0;
				dcLastCompLine = 0;
				bAssembly = false;
				bComponent = false;
				bBuild = false;
				bExplode = false;
				bProcessAssembly = false;


				for (int i = 0; i < ImportDataSet.Tables["DETAIL"].Rows.Count; i++) {
					// Validate and Prepare Line Data

					sLineType = ImportDataSet.Tables["DETAIL"].Rows[i]["LINE_TYPE"].ToString().ToUpper().TrimEnd();
					// Line types A, N, B and C are accepted. Contains also matches an empty
					// string, which is why the length test is needed to reject a blank type.
					if (!"A|N|B|C".Contains(sLineType) || sLineType.Length < 1) {
						AddError(ref dtErrors, "SQIMP150", "Client data error", "Invalid line type for Line no: '" + (i + 1).ToString() + "'", "E");
					}
					// bProcessAssembly remembers whether the last non-component row was an
					// assembly, which makes component rows legal after it. For example, types A,
					// C, C, N, C give SQIMP151 only on the last row, because the N row cleared the
					// assembly state.
					bAssembly = "A|B".Contains(sLineType) && sLineType.Length > 0;
					bComponent = sLineType.Equals("C");
					if (bComponent && !bProcessAssembly) {
						AddError(ref dtErrors, "SQIMP151", "Client data error", "Component line without an assembly for Line no: '" + (i + 1).ToString() + "'", "E");
					}
					if (!bComponent) bProcessAssembly = bAssembly;

					// An assembly must be followed directly by a component row. For example, with
					// 3 rows an assembly at index 2 gives 2 + 2 > 3, meaning no next row exists.
					if (bAssembly) {
						if (i + 2 > ImportDataSet.Tables["DETAIL"].Rows.Count
							|| !ImportDataSet.Tables["DETAIL"].Rows[i + 1]["LINE_TYPE"].ToString().ToUpper().TrimEnd().Equals("C")) {
							AddError(ref dtErrors, "SQIMP152", "Client data error", "No Component lines supplied for assembly on Line no: '" + (i + 1).ToString() + "'", "E");
						}
					}

					if (bComponent) {
						if (!ImportDataSet.Tables["DETAIL"].Rows[i]["COMPONENT_HISTORY"].ToString().ToUpper().TrimEnd().Equals("Y")
							&& !ImportDataSet.Tables["DETAIL"].Rows[i]["COMPONENT_HISTORY"].ToString().ToUpper().TrimEnd().Equals("N")) {
							AddError(ref dtErrors, "SQIMP160", "Client data error", "Invalid Component History flag on Line no: '" + (i + 1).ToString() + "'", "E");
						}
						if (!ImportDataSet.Tables["DETAIL"].Rows[i]["COMPONENT_PRINT"].ToString().ToUpper().TrimEnd().Equals("Y")
							&& !ImportDataSet.Tables["DETAIL"].Rows[i]["COMPONENT_PRINT"].ToString().ToUpper().TrimEnd().Equals("N")) {
							AddError(ref dtErrors, "SQIMP161", "Client data error", "Invalid Component Print flag on Line no: '" + (i + 1).ToString() + "'", "E");
						}
					}

					// With supplied numbers, main lines must run 1, 2, 3 with no gaps, and each
					// component must step 0.01 past the previous component or its assembly. For
					// example, an assembly numbered 2 sets dcLastCompLine to 2, its components
					// must be 2.01 and 2.02, and the next main line must be 3. A number that does
					// not parse becomes 0 and fails the test.
					if (SUPPLIED_LINE_NUMBERS) {
						if (!decimal.TryParse(ImportDataSet.Tables["DETAIL"].Rows[i]["LINE_NUMBER"].ToString().TrimEnd(), out READ_LINE_NUMBER)) {
							READ_LINE_NUMBER = 0;
						}
						if (bAssembly) dcLastCompLine = READ_LINE_NUMBER;

						if (!bComponent && READ_LINE_NUMBER != (dcLastLineNumber + (decimal)1.00)) {
							AddError(ref dtErrors, "SQIMP153", "Client data error", "Line numbers must be consecutive on Line no: '" + (i + 1).ToString() + "'", "E");
						}
						if (bComponent && READ_LINE_NUMBER != (dcLastCompLine + (decimal)0.01)) {
							AddError(ref dtErrors, "SQIMP154", "Client data error", "Component line numbers must be consecutive on Line no: '" + (i + 1).ToString() + "'", "E");
						}

						if (bComponent) dcLastCompLine = READ_LINE_NUMBER; else dcLastLineNumber = READ_LINE_NUMBER;
					}


					// Every detail row must carry the header's debtor; the comparison is
					// upper-cased and ignores trailing spaces.
					if (!ImportDataSet.Tables["DETAIL"].Rows[i]["DEBTOR"].ToString().ToUpper().TrimEnd()
						.Equals(ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().TrimEnd())) {
						AddError(ref dtErrors, "SQIMP110", "Client data error", "The debtor code for Line no: '" + (i + 1).ToString() + "' not the same as the header", "E");
					}

					// Warehouses are checked per line only when the import includes them and the
					// system runs multiple warehouses; otherwise the warehouse column is not
					// looked up.
					if (INC_WAREHOUSE && MULTI_WAREHOUSE) {
						FOUND = dataClass.SAWHOUSE_FIND(ImportDataSet.Tables["DETAIL"].Rows[i]["WAREHOUSE"].ToString().ToUpper());
						if (!FOUND) {
							AddError(ref dtErrors, "SQIMP111", "Client data error", "Invalid warehouse on Line no: '" + (i + 1).ToString() + "'", "E");
						}
					}
					if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:12");

					string sDebug;

					sDebug = ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper();
					string sSubStr;
					// PadRight(2) lets Substring(0, 2) work on codes of 0 or 1 characters. For
					// example, "/F12" gives "/F" and "A" gives "A ". Codes starting /C, /M, /F or
					// /O are special codes and skip the stock lookup.
					sSubStr = sDebug.PadRight(2).Substring(0, 2);

					if (INC_WAREHOUSE && MULTI_WAREHOUSE) {
						if (!(sSubStr.StartsWith("/") && "/C|/M|/F|/O".Contains(sSubStr))) {
							FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[i]["WAREHOUSE"].ToString().ToUpper(), ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper());
							if (!FOUND) {
								AddError(ref dtErrors, "SQIMP112", "Client data error",
									"Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper().Trim()
									+ "' not found at wh:'"
									+ ImportDataSet.Tables["DETAIL"].Rows[i]["WAREHOUSE"].ToString().Trim()
									+ "', Line no:'"
									+ (i + 1).ToString().Trim() + "'", "E");
							} else {
								// A line typed A or B must point to a stock item whose ASSEMBLY
								// flag is "Y".
								if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y")) {
									AddError(ref dtErrors, "SQIMP155", "Client data error", "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper().Trim() + "' is not an assembly, Line no:'" + (i + 1).ToString() + "'", "E");
								}
							}
						}
					} else {
						// In single-warehouse mode the stock item is looked up by code alone.
						if (!(sSubStr.StartsWith("/") && "/C|/M|/F|/O".Contains(sSubStr))) {
							FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper());
							if (FOUND) {
								if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y")) {
									AddError(ref dtErrors, "SQIMP155", "Client data error", "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper().Trim() + "' is not an assembly, Line no:'" + (i + 1).ToString() + "'", "E");
								}
							} else {
								AddError(ref dtErrors, "SQIMP113", "Client data error", "Can not find stock code '" + ImportDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper().Trim() + "', Line no:'" + (i + 1).ToString() + "'", "E");
							}
						}
					}

					if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:13");

					if (sSubStr.Equals("\\M")) {
						AddError(ref dtErrors, "SQIMP114", "Client data error", "Can not accept /M stock code", "E");
					}

					// For stock lines, blank sales and cost dissections take the stock item's
					// defaults from the lookup just above. A blank line branch takes the header's
					// sales branch. Each dissection left non-blank must then exist for that
					// branch.
					if (!(sSubStr.StartsWith("/") && "/C|/M|/F|/O".Contains(sSubStr))) {
						string sBr = ImportDataSet.Tables["DETAIL"].Rows[i]["DISSECTION"].ToString().ToUpper();
						string sBr2 = ImportDataSet.Tables["DETAIL"].Rows[i]["DISSECTION_COS"].ToString().ToUpper();

						string sBranch = ImportDataSet.Tables["DETAIL"].Rows[i]["BRANCH"].ToString().ToUpper();
						if (sBranch.Equals(string.Empty)) sBranch = READ_SALES_BRANCH_HEADER;

						if (sBr.TrimEnd().Equals(string.Empty) && dataClass.SAMASTER_Found) {
							sBr = dataClass.samaster_SALES_DISS.TrimEnd();
						}
						if (sBr2.TrimEnd().Equals(string.Empty) && dataClass.SAMASTER_Found) {
							sBr2 = dataClass.samaster_COST_DISS.TrimEnd();
						}

						if (!sBr.TrimEnd().Equals(string.Empty)) {
							FOUND = dataClass.ARDISSEC_FIND(sBranch, sBr);
							if (!FOUND) {
								AddError(ref dtErrors, "SQIMP115", "Client data error", "Branch '" + sBranch + "' Dissection not found '" + sBr.Trim() + "' line no:'" + (i + 1).ToString() + "'", "E");
							}
						}

						if (!sBr2.TrimEnd().Equals(string.Empty)) {
							FOUND = dataClass.ARDISSEC_FIND(sBranch, sBr2);
							if (!FOUND) {
								AddError(ref dtErrors, "SQIMP116", "Client data error", "Branch '" + sBranch + "' COS Dissection not found '" + sBr2.Trim() + "' line no:'" + (i + 1).ToString() + "'", "E");
							}
						}
					}
					if (bDebug) myLog.WriteEntry("MidaLix:ValidateData:Read Line:14");
				}

			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				// Any unexpected exception becomes one SQIMP117 system error holding the full
				// exception text and its throwing frame. The tables are still closed below.
				AddError(ref dtErrors, "SQIMP117", ".Net data error", ex.ToString() + ":Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber(), "I");
			}
			ValidateDataCloseTables();
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ValidateData - LogPoint: 59999");
			return dtErrors;
		}
		/// <summary>
		/// Closes the three tables ValidateData opens. Returns at once when they were not all
		/// opened, which makes a second call harmless.
		/// </summary>
		internal void ValidateDataCloseTables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ValidateDataCloseTables - LogPoint: 50000");
			if (!bTablesOpened) return;

			SYSDESC.Close();
			ARCARIER.Close();
			ARDELIV.Close();

			bTablesOpened = false;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ValidateDataCloseTables - LogPoint: 59999");
		}

		/// <summary>
		/// Returns an empty string when the dissection is blank or exists for the branch, and
		/// otherwise a message that is also logged. As a side effect the lookup overwrites the
		/// shared FOUND flag.
		/// </summary>
		private string sValidateDissection(string sBranch, string sDissection)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sValidateDissection - LogPoint: 50000");

			string returnString = string.Empty;

			if (!sDissection.TrimEnd().Equals(string.Empty)) {
				FOUND = dataClass.ARDISSEC_FIND(sBranch, sDissection);
				if (!FOUND) {
					returnString = returnString + "Dissection not found '" + sDissection.Trim() + "\r\n";
				}
			}

			if (returnString != string.Empty) dataClass.logTrace.WriteCritical(returnString);
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sValidateDissection - LogPoint: 59999");
			return returnString;
		}
		/// <summary>
		/// Writes every quote in the import and returns the last quote number written. It returns
		/// an empty string when tables fail to open or when any error row was added. It opens its
		/// tables, reads the detail rows in order, and writes a header for each group of rows
		/// sharing debtor, generated customer order and quote number, followed by that group's
		/// lines. It may then add a trade discount line and reloads the result into dtSoquohea and
		/// dtSoquodet.
		/// </summary>
		public string MainLoop(System.Data.DataSet ImportDataSet, ref System.Data.DataTable dtErrors)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.MainLoop - LogPoint: 50000");
			// Kept in a field so TranUpdateException, which receives no table, can still add
			// errors to the caller's table.
			this.dtErrors = dtErrors;
			bTablesOpened = false;

			try {

				SAWHOUSE.Open();
				SAMASTER.Open();
				SOQUOHEA.Open();
				SOQUODET.Open();
				ARMASTER.Open();
				SYSVARS.Open();
				SYSBRNCH.Open();
				SYSDESC.Open();
				SYSDTTAX.Open();
				SYSDEFLT.Open();
				SYSEXCHN.Open();
				ARCARIER.Open();
				ARDELIV.Open();
				ARDISSEC.Open();

			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				AddError(ref dtErrors, "SQIMP005", "System error", "Cannot open Nexus Tables - " + ex.Message.ToString(), "I");
				return "";
			}

			// A TableNumber below 1 on any table counts as a failed open, so the import stops
			// before touching data.
			if (SAWHOUSE.TableNumber() < 1
				|| SAMASTER.TableNumber() < 1
				|| SOQUOHEA.TableNumber() < 1
				|| SOQUODET.TableNumber() < 1
				|| ARMASTER.TableNumber() < 1
				|| SYSVARS.TableNumber() < 1
				|| SYSBRNCH.TableNumber() < 1
				|| SYSDESC.TableNumber() < 1
				|| SYSDTTAX.TableNumber() < 1
				|| SYSDEFLT.TableNumber() < 1
				|| SYSEXCHN.TableNumber() < 1
				|| ARCARIER.TableNumber() < 1
				|| ARDELIV.TableNumber() < 1
				|| ARDISSEC.TableNumber() < 1) {
				dataClass.logTrace.WriteCritical("Cannot open Nexus Tables");
				AddError(ref dtErrors, "SQIMP006", "System error", "Cannot open Nexus Tables", "I");
				return "";
			}
			bTablesOpened = true;
			try {
				// The pricing, discount and tax helper opens its own connection from the
				// connection string. PriceDiscTaxCloseConnection closes it on every exit path
				// below.
				PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
				// Any rows already in the table passed in are discarded here, so only errors from
				// this run are returned.
				dtErrors.Clear();
				sQuoteNumber = string.Empty;

				importDataSet = ImportDataSet;
				importDataSet.AcceptChanges();
				// Reads the first detail row so the READ_* fields hold a current row before the
				// loops below. With no rows, SEQEOF is set and the write loop is skipped.
				ReadLine();

				// Reached only when no detail row was left to read. An overwrite request still
				// checks the named quote: a missing quote adds SQIMP301 and an empty detail table
				// adds SQIMP300.
				if (SEQEOF) {
					if (importDataSet.Tables["HEADER"].Rows.Count > 0) {
						OVERWRITE_SQ = importDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SQ"].ToString().ToUpper() == "Y";
						if (OVERWRITE_SQ) {
							if (!importDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().TrimEnd().Equals(string.Empty)) {
								SOQUOHEA.Clear();
								SOQUOHEA.QUOTE_NO = importDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim();
								SOQUOHEA.Find(ref FOUND, EQ, 2);
								if (FOUND) {
									if (importDataSet.Tables["DETAIL"].Rows.Count > 0) {
										if (SOQUOHEA.STATUS != 9)
										{
											CheckToCancelquote();
										}
									} else {
										AddError(ref dtErrors, "SQIMP300", "Client data error", "There are no lines on this quote", "E");
									}
								} else {
									AddError(ref dtErrors, "SQIMP301", "Client data error", "Quote No '" + importDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim() + "' not found in system", "E");
								}
							}
						}
					} else {
						OVERWRITE_SQ = false;
					}
				}


				// The outer loop writes one header per group and the inner loop writes that
				// group's lines. ReadLine copies the old READ_* values into LAST_* before reading
				// the next row, so the inner condition ends the group when debtor, generated
				// customer order or quote number changes. For example, rows for quotes Q1, Q1, Q2
				// give one header with two lines, then a second header.
				while (!SEQEOF) {
					// Uses the READ_* values of the row already read, which is the first row of
					// the new group.
					CreateSqHeader(dtErrors);
					DETAIL_LINES = 0;
					LINE_NO = 0;
					HEADER_ERROR = false;

					LAST_PO_NO = GENERATED_PO_NO;
					LAST_DEBTOR = READ_DEBTOR;
					LAST_QUOTE_NO = READ_QUOTE_NO;

					if (MULTI_WAREHOUSE) {
						HEADER_WAREHOUSE = READ_WAREHOUSE;
					}

					// The group's first row was read before CreateSqHeader, so each pass writes
					// the current row and then reads ahead to the next.
					while (READ_DEBTOR == LAST_DEBTOR && GENERATED_PO_NO == LAST_PO_NO && LAST_QUOTE_NO == READ_QUOTE_NO && !SEQEOF) {
						// Lines are written only for an accepted header. DoErrors still runs for
						// every row so that rejected groups are reported.
						if (ORDER_OK) CreateSOQUODET();
						DoErrors(dtErrors);
						ReadLine();
					}
					// After the group's last line, a direct SQL update marks the header inactive
					// and sets EDIT_STATUS to 11, replacing the ACTIVE "Y" set by CreateSqHeader.
					if (ORDER_OK) {
						if (INC_PRICE == false) {
							bBulkDisc = false;
						}
						try {
							// The SYSVARS Reread and Unlock pair brackets this update, as it does
							// the other direct SQL updates in this class.
							SYSVARS.Clear();
							SYSVARS.Reread();

							dataClass.ExecuteNonQuery("UPDATE SOQUOHEA SET [ACTIVE] = 'N', [EDIT_STATUS] = 11 WHERE [QUOTE_NO] = @Param", SOQUOHEA.QUOTE_NO);

							SYSVARS.Unlock();
						} catch (Exception ex) {
							dataClass.logTrace.WriteException(ex);
							// Rolls back, records SQIMP890 and throws RecordUpdateException, which
							// the catch below handles.
							TranUpdateException("ETSQ.MainLoop: Ex: " + ex.Message.ToString());
						}
					}
				}
			}
			catch (RecordUpdateException)
			{
				// The error was already recorded by TranUpdateException, so only the pricing
				// connection needs closing.
				PriceDiscTaxCloseConnection();
			} catch (Exception ex) {
				PriceDiscTaxCloseConnection();
				dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				AddError(ref dtErrors, "SQIMP302", ".Net data error", "Exception: " + ex.Message.ToString().Trim() + " method =" + st.GetFrame(0).GetMethod().Name + " line no:" + st.GetFrame(0).GetFileLineNumber(), "I");
			}


			// Runs only when the whole import succeeded and the header carries a trade discount.
			// The discount is a percentage of the last written quote's value net of tax, rounded
			// to cents. For example, a quote value of 1100 with tax of 100 gives a net of 1000,
			// and 5 percent gives a DISCOUNT line with quantity -1 and price 50.00.
			if (READ_TRADE_DISC_PERCENT > (decimal)0.00 && dtErrors.Rows.Count == 0) {
				SAMASTER.Clear();
				SAMASTER.CODE = "DISCOUNT";
				SAMASTER.WAREHOUSE = HEADER_WAREHOUSE;
				SAMASTER.Find(ref FOUND, EQ, 1);
				if (FOUND) {
					decimal dcQuoteNet = SOQUOHEA.QUOTE_VALUE - SOQUOHEA.TAX;
					decimal dcThisDisc = System.Math.Round(dcQuoteNet / 100m * READ_TRADE_DISC_PERCENT, 2, MidpointRounding.AwayFromZero);
					// The new row goes to the end of the DETAIL table, so the cursor still points
					// at it and the ReadLine below reads it before CreateSOQUODET writes it.
					DataRow dtrecord = importDataSet.Tables["DETAIL"].NewRow();
					dtrecord["CUST_ORDER"] = READ_CUST_ORDER;
					dtrecord["SUB_SET_NUM"] = 0;
					dtrecord["QUOTE_NO"] = READ_QUOTE_NO;
					// The discount takes the next whole line number. For example, a last LINE_NO
					// of 3.02 gives Truncate(4.02), which is 4.
					dtrecord["LINE_NUMBER"] = System.Math.Truncate(LINE_NO + 1m);
					dtrecord["DEBTOR"] = READ_DEBTOR;
					dtrecord["BRANCH"] = READ_SALES_BRANCH_HEADER;
					dtrecord["WAREHOUSE"] = HEADER_WAREHOUSE;
					dtrecord["ITEM"] = "DISCOUNT";
					dtrecord["DESCRIPTION"] = SAMASTER.DESCRIPTION;
					dtrecord["QUANTITY"] = -1;
					dtrecord["PRICE_CODE"] = 1;
					dtrecord["PRICE"] = dcThisDisc;
					dtrecord["TAX"] = 0;
					dtrecord["DISC_PERCENT"] = 0;
					dtrecord["DISSECTION"] = string.Empty;
					dtrecord["DISSECTION_COS"] = string.Empty;
					dtrecord["DELIVERY_DATE"] = DateTime.Today.Date;
					dtrecord["LINE_TYPE"] = "N";
					dtrecord["COMPONENT_HISTORY"] = string.Empty;
					dtrecord["COMPONENT_PRINT"] = string.Empty;

					importDataSet.Tables["DETAIL"].Rows.Add(dtrecord);
					importDataSet.Tables["DETAIL"].AcceptChanges();
					ReadLine();
					CreateSOQUODET();
				}
			}

			// Rereads the written quote into the returned tables; if either comes back empty, an
			// internal error is added. On any earlier error the quote number is cleared, so the
			// caller gets an empty string.
			if (dtErrors.Rows.Count == 0) {
				dtSoquohea.Clear();
				dtSoquodet.Clear();

				dataClass.PopulateHeaderTable("SELECT * FROM SOQUOHEA WHERE [QUOTE_NO] = @Param", sQuoteNumber, ref dtSoquohea);
				if (dtSoquohea.Rows.Count == 0) {
					AddError(ref dtErrors, "SQIMP303", "Internal Nexus error", "Cannot refind quote header", "E");
				}

				dataClass.PopulateDetailTable("SELECT * FROM SOQUODET WHERE [QUOTE_NO] = @Param", sQuoteNumber, ref dtSoquodet);
				if (dtSoquodet.Rows.Count == 0) {
					AddError(ref dtErrors, "SQIMP304", "Internal Nexus error", "Cannot refind quote details", "E");
				}
				checkComponentStock();

			} else sQuoteNumber = string.Empty;
			// Closes every table this method opened and, through ImportQuoteCloseTables, the
			// pricing connection.
			ImportQuoteCloseTables();
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.MainLoop - LogPoint: 59999");
			return sQuoteNumber;
		} // end MainLoop

		/// <summary>
		/// Closes the pricing helper's connection only while it is open, so calling it twice is
		/// harmless. A failed close is logged, not rethrown. PriceDiscTaxAPI must already exist,
		/// which MainLoop ensures before any call.
		/// </summary>
		internal void PriceDiscTaxCloseConnection()
		{
			if (PriceDiscTaxAPI.dbConnection.State == ConnectionState.Open) {
				try {
					PriceDiscTaxAPI.dbConnection.Close();
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
				}
			}
		}
		/// <summary>
		/// Closes the import table set and the pricing connection. It returns at once when the
		/// opens in MainLoop did not all succeed.
		/// </summary>
		internal void ImportQuoteCloseTables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ImportQuoteCloseTables - LogPoint: 50000");
			if (!bTablesOpened) return;

			SAWHOUSE.Close();
			SAMASTER.Close();
			SOQUOHEA.Close();
			SOQUODET.Close();
			ARMASTER.Close();
			SYSVARS.Close();
			SYSBRNCH.Close();
			SYSDESC.Close();
			SYSDTTAX.Close();
			SYSDEFLT.Close();
			SYSTAXT.Close();
			ARCARIER.Close();
			ARDELIV.Close();
			ARDISSEC.Close();
			PriceDiscTaxCloseConnection();
			bTablesOpened = false;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ImportQuoteCloseTables - LogPoint: 59999");
		}

		/// <summary>
		/// Reports a failed write and ends the current run by throwing RecordUpdateException.
		/// </summary>
		internal void TranUpdateException(string sException)
		{
			TranUpdateException(sException, true);
		}
		/// <summary>
		/// Rolls back any open SQL transaction and records a non-empty message as SQIMP890. When
		/// bTerminate is false it returns normally, which sGetNextTransactionNumber and
		/// RemoveQuoteFromQuotationFiles rely on to report the failure through their own return
		/// values.
		/// </summary>
		internal void TranUpdateException(string sException, bool bTerminate)
		{
			if (dataClass.sqlInterface.inSqlTransaction) {
				dataClass.sqlInterface.SqlRollBack();
			}
			if (sException != "") {
				AddError(ref dtErrors, "SQIMP890", "System Error", sException, "I");
			}
			if (bTerminate) {
				throw new RecordUpdateException();
			}
		}
		/// <summary>
		/// For component lines (L_TYPE "E" or "C") in the returned detail table, stores the
		/// warehouse's available stock minus the line quantity in SPARE_NUM_1. For example, 10
		/// available with a quantity of 4 stores 6. The value is written only to the in-memory
		/// table, not saved. Lines whose stock item is not found are left unchanged.
		/// </summary>
		private void checkComponentStock()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.checkComponentStock - LogPoint: 50000");
			int nRows = dtSoquodet.Rows.Count;
			decimal dcAvailable = 0;
			decimal dcTempQty = 0;


			for (int i = 0; i < nRows; i++) {
				if (!dtSoquodet.Rows[i]["L_TYPE"].ToString().Equals("E") && !dtSoquodet.Rows[i]["L_TYPE"].ToString().Equals("C")) continue;

				FOUND = dataClass.SAMASTER_FIND(dtSoquodet.Rows[i]["WAREHOUSE"].ToString().TrimEnd(), dtSoquodet.Rows[i]["ITEM"].ToString().TrimEnd());
				if (!FOUND) continue;

				dcAvailable = dataClass.samaster_AVAILABLE;
				dcTempQty = 0;
				if (!decimal.TryParse(dtSoquodet.Rows[i]["QUANTITY"].ToString(), out dcTempQty)) {
					dcTempQty = 0;
				}
				dtSoquodet.Rows[i]["SPARE_NUM_1"] = dcAvailable - dcTempQty;

			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.checkComponentStock - LogPoint: 59999");

		}

		/// <summary>
		/// Copies the detail row at the cursor, together with its parent header row, into the
		/// READ_* fields and then moves the cursor on. When the cursor has reached the end it only
		/// sets SEQEOF. Numeric text that does not parse falls back to 0, and missing or minimum
		/// dates fall back to defaults.
		/// </summary>
		internal void ReadLine()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ReadLine - LogPoint: 50000");

			if (detailRecordInProcess == importDataSet.Tables["DETAIL"].Rows.Count) {
				SEQEOF = true;
				dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ReadLine - LogPoint: 59999");
				return;
			}

			// Saves the previous row's grouping values before they are overwritten, so MainLoop's
			// inner loop can tell when a new group begins.
			LAST_PO_NO = GENERATED_PO_NO;
			LAST_DEBTOR = READ_DEBTOR;
			LAST_QUOTE_NO = READ_QUOTE_NO;

			// Requires a DataSet relation named "Quote" linking each detail row to its header row.
			// Without it, the reads below fail and MainLoop's catch reports the exception.
			headerRecordInProcess = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess].GetParentRow("Quote");

			OVERWRITE_SQ = (headerRecordInProcess["OVERWRITE_SQ"].ToString().ToUpper() == "Y");
			INC_PRICE = (headerRecordInProcess["INC_PRICE"].ToString().ToUpper() == "Y");
			INC_WAREHOUSE = (headerRecordInProcess["INC_WAREHOUSE"].ToString().ToUpper() == "Y");
			SUPPLIED_LINE_NUMBERS = (headerRecordInProcess["SUPPLIED_LINE_NUMBERS"].ToString().ToUpper() == "Y");

			// Line numbers are read only when the header says they are supplied; otherwise
			// CreateSOQUODET numbers lines itself.
			if (SUPPLIED_LINE_NUMBERS) {
				READ_LINE_NUMBER = 0;
				ACCUMULATE_FIG = false;


				if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["LINE_NUMBER"].ToString(), out READ_LINE_NUMBER)) {
					READ_LINE_NUMBER = 0;
				}
			}

			READ_QUOTE_NO = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["QUOTE_NO"].ToString().ToUpper();
			READ_DEBTOR = headerRecordInProcess["DEBTOR"].ToString().ToUpper();

			READ_DELIVERY_RUN = headerRecordInProcess["DELIVERY_RUN"].ToString().ToUpper();
			READ_CARRIER = headerRecordInProcess["CARRIER_CODE"].ToString().ToUpper();
			READ_DEL_CHARGE_TYPE = headerRecordInProcess["CHARGE_TYPE"].ToString().ToUpper();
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
			// CALCULATETAX, CONTACT, JOB_NO and SPARE_STR are optional columns, checked with
			// Columns.Contains before they are read.
			if (headerRecordInProcess.Table.Columns.Contains("CALCULATETAX")) {
				READ_CALCULATETAX = headerRecordInProcess["CALCULATETAX"].ToString().Trim();
				CalculateTax = true;
				// Only an exact "N" (after trimming, and case-sensitive) turns tax calculation
				// off; CreateSOQUODET then uses the imported TAX amount.
				if (READ_CALCULATETAX == "N") {
					CalculateTax = false;
				}
			}
			if (headerRecordInProcess.Table.Columns.Contains("CONTACT")) {
				READ_CONTACT = headerRecordInProcess["CONTACT"].ToString();
			}
			if (headerRecordInProcess.Table.Columns.Contains("JOB_NO")) {
				READ_JOB_NO = headerRecordInProcess["JOB_NO"].ToString().ToUpper();
			}
			READ_SALESMAN = headerRecordInProcess["SALESMAN"].ToString().ToUpper();
			READ_HEADER_STATUS = 1;
			READ_TRADE_DISC_PERCENT = 0;
			if (!decimal.TryParse(headerRecordInProcess["DISC_PERCENT"].ToString(), out READ_TRADE_DISC_PERCENT)) {
				READ_TRADE_DISC_PERCENT = 0;
			}
			READ_DEL_CHARGE_RATE = 0;

			if (!decimal.TryParse(headerRecordInProcess["CHARGE_RATE"].ToString(), out READ_DEL_CHARGE_RATE)) {
				READ_DEL_CHARGE_RATE = 0;
			}

			// A null or minimum-value expiry date becomes the default far-future date; any other
			// value is kept without its time part.
			if (headerRecordInProcess["EXPIRY_DATE"] == System.DBNull.Value || Convert.ToDateTime(headerRecordInProcess["EXPIRY_DATE"]).Date == DateTime.MinValue.Date) {
				EXPIRY_DATE = Convert.ToDateTime("01/01/2100").Date;
			} else {
				EXPIRY_DATE = ((DateTime)headerRecordInProcess["EXPIRY_DATE"]).Date;
			}

			// Missing raise and delivery dates default to today.
			if (headerRecordInProcess["DATE_RAISED"] == System.DBNull.Value || Convert.ToDateTime(headerRecordInProcess["DATE_RAISED"]).Date == DateTime.MinValue.Date) {
				ORDER_DATE = System.DateTime.Now.Date;
			} else {
				ORDER_DATE = ((DateTime)headerRecordInProcess["DATE_RAISED"]).Date;
			}

			if (headerRecordInProcess["DEL_DATE"] == System.DBNull.Value || Convert.ToDateTime(headerRecordInProcess["DEL_DATE"]).Date == DateTime.MinValue.Date) {
				READ_DEL_DATE = System.DateTime.Now.Date;
			} else {
				READ_DEL_DATE = Convert.ToDateTime(headerRecordInProcess["DEL_DATE"]).Date;
			}
			READ_CUST_ORDER = headerRecordInProcess["CUST_ORDER"].ToString().Trim();

			// The customer order with its subset appended forms the grouping key. For example,
			// "PO123" with subset "2" gives "PO123/2"; a subset of 0 is non-blank text and gives
			// "PO123/0".
			GENERATED_PO_NO = READ_CUST_ORDER;
			READ_PO_SUBSET = headerRecordInProcess["SUB_SET_NUM"].ToString().Trim();
			if (READ_PO_SUBSET.TrimEnd() != "") {
				GENERATED_PO_NO = GENERATED_PO_NO + "/" + READ_PO_SUBSET;
			}

			READ_DEL_ADDRESS_CODE = headerRecordInProcess["DELIV_NUM"].ToString().Trim();
			if (!int.TryParse(READ_DEL_ADDRESS_CODE, out READ_DEL_ADDRESS_CODE_INT)) {
				READ_DEL_ADDRESS_CODE_INT = 0;
			}

			READ_DETAIL_STATUS = 1;

			READ_ITEM = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["ITEM"].ToString().ToUpper().Trim();

			READ_DESCRIPTION = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DESCRIPTION"].ToString().Trim();

			// The QUANTITY and PRICE casts need decimal-typed columns; any other type throws
			// InvalidCastException, which MainLoop reports.
			if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["QUANTITY"] == System.DBNull.Value) {
				READ_ORD_QTY = 0;
			} else {
				READ_ORD_QTY = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["QUANTITY"];
			}

			if (!decimal.TryParse(headerRecordInProcess["WEBORDERID"].ToString(), out READ_WEBORDERID)) {
				READ_WEBORDERID = 0;
			}

			// When the warehouse is not included, USE_DEF_WH tells CreateSqHeader to use the
			// branch's default warehouse. It is not cleared here when the warehouse is included.
			if (INC_WAREHOUSE) {
				READ_WAREHOUSE = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["WAREHOUSE"].ToString().ToUpper().Trim();
			} else {
				USE_DEF_WH = true;
			}

			// The price is read only for imports that include prices. Otherwise READ_PRICE keeps
			// its previous value, which AddNewSqLineDetailsCL uses for non-stock lines.
			if (INC_PRICE) {
				if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["PRICE"] == System.DBNull.Value) {
					READ_PRICE = 0;
				} else {
					READ_PRICE = (decimal)importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["PRICE"];
				}
			}
			READ_DISC_PERCENT = 0;
			if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DISC_PERCENT"].ToString(), out READ_DISC_PERCENT)) {
				READ_DISC_PERCENT = 0;
			}

			// A line without its own delivery date takes the header's delivery date, which itself
			// defaults to today.
			if (importDataSet.Tables["DETAIL"].Columns.Contains("DELIVERY_DATE")) {
				if (importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DELIVERY_DATE"] == System.DBNull.Value) {
					READ_DETAIL_DEL_DATE = READ_DEL_DATE;
				} else {
					READ_DETAIL_DEL_DATE = Convert.ToDateTime(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["DELIVERY_DATE"]).Date;
				}
			} else {
				READ_DETAIL_DEL_DATE = READ_DEL_DATE;
			}
			// When the TAX column exists but its value does not parse, the tax is 0; when the
			// column is missing, the previous value is kept.
			if (importDataSet.Tables["DETAIL"].Columns.Contains("TAX")) {
				if (!decimal.TryParse(importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["TAX"].ToString(), out READ_TAX)) {
					READ_TAX = 0;
				}
			}
			// Both header branches come from the first HEADER row, not from the parent row found
			// above.
			READ_SALES_BRANCH_HEADER = importDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().ToUpper();
			READ_BRANCH_HEADER = importDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().ToUpper();
			READ_BRANCH_DETAIL = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["BRANCH"].ToString().ToUpper();

			sLineType = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["LINE_TYPE"].ToString().ToUpper().TrimEnd();
			sComponentHistory = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["COMPONENT_HISTORY"].ToString().ToUpper().TrimEnd();
			sComponentPrint = importDataSet.Tables["DETAIL"].Rows[detailRecordInProcess]["COMPONENT_PRINT"].ToString().ToUpper().TrimEnd();

			if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty)) {
				READ_BRANCH_DETAIL = READ_SALES_BRANCH_HEADER;
			}
			READ_SOURCE = string.Empty;

			if (headerRecordInProcess.Table.Columns.Contains("SPARE_STR")) {
				READ_HEADER_SPARE_STR = headerRecordInProcess["SPARE_STR"].ToString();
			}


			// The cursor moves only after a full read, so the end test at the top sees a row count
			// reached exactly.
			detailRecordInProcess++;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ReadLine - LogPoint: 59999");
		}
		/// <summary>
		/// Sets up and saves the quote header for the current group. It looks up the debtor and
		/// fills blank charge, carrier and run values from it, then picks the warehouse and decides
		/// ORDER_OK. It deals with an existing quote of the same number, chooses the delivery
		/// address and allocates a number when none was supplied. Failures to find records only
		/// clear ORDER_OK or set error flags for DoErrors; a failed save goes through
		/// TranUpdateException.
		/// </summary>
		internal void CreateSqHeader(System.Data.DataTable dtErrors)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CreateSqHeader - LogPoint: 50000");

			WH_CHANGE = false;
			MANUAL_ALLOC = false;
			bBulkDisc = false;

			ARMASTER.Clear();
			ARMASTER.CODE = READ_DEBTOR;
			ARMASTER.Find(ref FOUND, EQ, 1);
			// A blank charge type takes both the debtor's charge type and the debtor's rate,
			// replacing any imported rate.
			if (READ_DEL_CHARGE_TYPE.TrimEnd() == "") {
				READ_DEL_CHARGE_TYPE = ARMASTER.CHARGE_TYPE;
				READ_DEL_CHARGE_RATE = ARMASTER.RATE;

			}
			if (READ_CARRIER.TrimEnd() == "") {
				READ_CARRIER = ARMASTER.CARRIER;

			}
			if (READ_DELIVERY_RUN.TrimEnd() == "") {
				READ_DELIVERY_RUN = ARMASTER.DELIVERY_RUN;

			}
			// A missing debtor blocks writing this group, and DoErrors reports it as SQIMP400.
			ORDER_OK = FOUND;
			DEBTOR_OK = FOUND;


			SYSBRNCH.Clear();

			if (READ_BRANCH_HEADER.TrimEnd().Equals(string.Empty)) {
				READ_BRANCH_HEADER = ARMASTER.BRANCH.TrimEnd();
			}
			if (READ_SALES_BRANCH_HEADER.TrimEnd().Equals(string.Empty)) {
				READ_SALES_BRANCH_HEADER = ARMASTER.SALES_BRANCH;
			}
			if (READ_BRANCH_DETAIL.TrimEnd().Equals(string.Empty)) {
				READ_BRANCH_DETAIL = READ_SALES_BRANCH_HEADER;
			}

			SYSBRNCH.BRANCH = READ_SALES_BRANCH_HEADER;
			SYSBRNCH.Find(ref FOUND, EQ, 1);

			// Line warehouse precedence is: imported warehouse, then the branch default when
			// USE_DEF_WH is set, then DEF_WAREHOUSE. The SAWHOUSE assignments below apply the same
			// order, with the last assignment winning.
			if (MULTI_WAREHOUSE) {
				if (INC_WAREHOUSE) LINE_WAREHOUSE = READ_WAREHOUSE; else if (USE_DEF_WH) LINE_WAREHOUSE = SYSBRNCH.DEFAULT_WAREHSE; else LINE_WAREHOUSE = DEF_WAREHOUSE;

				SAWHOUSE.Clear();
				if (USE_DEF_WH) SAWHOUSE.CODE = SYSBRNCH.DEFAULT_WAREHSE;
				if (!USE_DEF_WH) SAWHOUSE.CODE = DEF_WAREHOUSE;
				if (INC_WAREHOUSE) SAWHOUSE.CODE = READ_WAREHOUSE;

				SAWHOUSE.Find(ref FOUND, EQ, 1);

				// WH_ERROR lets DoErrors report SQIMP405, and ORDER_OK stops writing when the
				// warehouse is missing.
				WH_ERROR = !(FOUND);
				if (ORDER_OK) ORDER_OK = FOUND;

			}
			DONE_BEFORE = false;
			CAN_CANCEL = true;

			// Handles a quote number already on file. Overwrite with a STATUS other than 9 deletes
			// the old quote through CheckToCancelquote; without overwrite, SQIMP305 is added. A
			// missing quote combined with overwrite adds SQIMP306.
			if (ORDER_OK) {
				if (READ_QUOTE_NO.TrimEnd() != "") {
					SOQUOHEA.Clear();
					SOQUOHEA.QUOTE_NO = READ_QUOTE_NO;
					SOQUOHEA.Find(ref FOUND, EQ, 2);
					if (FOUND) {
						if (SOQUOHEA.STATUS != 9 && (OVERWRITE_SQ)) {
							CheckToCancelquote();
						} else {
							if (!OVERWRITE_SQ) {
								AddError(ref dtErrors, "SQIMP305", "Client data error", "Quote No '" + importDataSet.Tables["HEADER"].Rows[0]["QUOTE_NO"].ToString().ToUpper().Trim() + "' already exists", "E");
							}
							else
							{
								CANCEL_ERROR_STATUS = Convert.ToInt32(SOQUOHEA.STATUS);
							}
						}
					} else {
						if (OVERWRITE_SQ) {
							AddError(ref dtErrors, "SQIMP306", "Client data error", "Must supply a valid Order Number if overwriting a quote", "E");
						}
					}
				} else {
					if (OVERWRITE_SQ) {
						AddError(ref dtErrors, "SQIMP306", "Client data error", "Must supply a valid Quote No if overwriting a quote", "E");
					}
					// Without a quote number, an overwrite searches for an existing quote by
					// debtor and generated customer order. Records with STATUS 9 are skipped, and
					// the first other match is deleted through CheckToCancelquote.
					if (OVERWRITE_SQ) {
						SOQUOHEA.Clear();
						SOQUOHEA.DEBTOR = READ_DEBTOR.TrimEnd();
						SOQUOHEA.CUST_ORDER = GENERATED_PO_NO;
						ORDER_FOUND = false;

						// GT steps forward through the index used here. Each step is accepted only
						// while customer order and debtor still match, which ends the scan at the
						// first record for another order.
						SOQUOHEA.Find(ref FOUND, GT, 4);
						if (FOUND) FOUND = SOQUOHEA.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd();
						if (FOUND) FOUND = SOQUOHEA.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd();
						ORDER_OK = !FOUND;
						while (FOUND && !ORDER_FOUND) {
							ORDER_FOUND = SOQUOHEA.STATUS != 9;
							if (!ORDER_FOUND) {
								SOQUOHEA.Find(ref FOUND, GT, 4);
								if (FOUND) FOUND = SOQUOHEA.CUST_ORDER.TrimEnd() == GENERATED_PO_NO.TrimEnd();
								if (FOUND) FOUND = SOQUOHEA.DEBTOR.TrimEnd() == READ_DEBTOR.TrimEnd();

							}
						}
						ORDER_OK = !ORDER_FOUND;
						if (!ORDER_OK) CheckToCancelquote();
					}
				}
			}

			// The branch lookup is repeated so USE_DEF_WH ends true only when the sales branch
			// exists and, under multiple warehouses, its default warehouse exists too.
			if (ORDER_OK) {
				ORDERS_PROCESSED++;

				SYSBRNCH.Clear();
				SYSBRNCH.BRANCH = READ_SALES_BRANCH_HEADER;
				SYSBRNCH.Find(ref FOUND, EQ, 1);
				USE_DEF_WH = FOUND;
				if (MULTI_WAREHOUSE && USE_DEF_WH) {
					SAWHOUSE.Clear();
					SAWHOUSE.CODE = SYSBRNCH.DEFAULT_WAREHSE;
					SAWHOUSE.Find(ref FOUND, EQ, 1);
					USE_DEF_WH = FOUND;
				}
			}

			ADDRESS_ERROR = false;
			// Address type "Y" uses the debtor's numbered delivery address and falls back with
			// ADDRESS_ERROR when it is missing. Type "S" uses the address in the import. Any other
			// type uses the debtor's own delivery details.
			USE_ARDELIV = (DELIVERY_ADDRESS_TYPE == "Y");
			USE_SUPPLIED_ADDRESS = (DELIVERY_ADDRESS_TYPE == "S");

			if (ORDER_OK && USE_ARDELIV) {
				ARDELIV.Clear();
				ARDELIV.DEBTOR_CODE = ARMASTER.CODE;
				ARDELIV.NUMBER = READ_DEL_ADDRESS_CODE_INT;
				ARDELIV.Find(ref FOUND, EQ, 1);
				USE_ARDELIV = FOUND;
				ADDRESS_ERROR = !FOUND;
			}

			ARSALES.Clear();
			// A blank imported salesman takes the debtor's salesman. The header later stores
			// whichever code this lookup used.
			if (READ_SALESMAN.Trim().Equals(string.Empty)) ARSALES.CODE = ARMASTER.SALESMAN; else ARSALES.CODE = READ_SALESMAN;
			ARSALES.Find(ref FOUND, EQ, 1);

			if (ORDER_OK) {
				try {
					// Loads the debtor and the branch's tax header data into the pricing helper;
					// CreateSOQUODET's pricing and tax calls depend on this state.
					PriceDiscTaxAPI.ClearArmasterFieldsValue();
					dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.CreateSqheader - LogPoint: 10000");
					PriceDiscTaxAPI.GetArmaster(READ_DEBTOR.TrimEnd());
					dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.CreateSqheader - LogPoint: 10001");
					PriceDiscTaxAPI.InitTaxHeaderData("C", READ_SALES_BRANCH_HEADER);
					dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.CreateSqheader - LogPoint: 10002");

					string sNewQuoteNumber = string.Empty;
					// A supplied quote number is used as given. Otherwise one is allocated per
					// branch when SYSTEM_WIDE_NOS is "N", and from the system-wide sequence
					// otherwise.
					if (!READ_QUOTE_NO.TrimEnd().Equals(string.Empty)) {
						sNewQuoteNumber = READ_QUOTE_NO;
						dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CreateSqheader - QUOTE NO READ: " + sNewQuoteNumber.TrimEnd() + " - LogPoint: 50001");
					} else {
						// TRANS_ALLOCATED is true only between a successful allocation and the
						// header save below.
						TRANS_ALLOCATED = false;
						if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N")) {
							// When bCyretro is set, the sales branch is used as the numbering
							// branch instead of the header branch.
							sNewQuoteNumber = TranNUM.IncBrnchNum("QUOTE_NO", bCyretro ? READ_SALES_BRANCH_HEADER : READ_BRANCH_HEADER, READ_SALES_BRANCH_HEADER, "");
							dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CreateSqheader - BRNCH QUOTE NO ALLOC: " + sNewQuoteNumber.TrimEnd() + " - LogPoint: 50002");
						} else {
							sNewQuoteNumber = TranNUM.IncSysNum("QUOTE_NO");
							dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CreateSqheader - SYS QUOTE NO ALLOC: " + sNewQuoteNumber.TrimEnd() + " - LogPoint: 50003");
						}
						TRANS_ALLOCATED = true;
						dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.CreateSqheader - LogPoint: 10003");
					}

					SOQUOHEA.Clear();
					SOQUOHEA.Reread();

					SOQUOHEA.QUOTE_NO = sNewQuoteNumber;
					SOQUOHEA.DEBTOR = READ_DEBTOR.TrimEnd();
					SOQUOHEA.CARRIER = READ_CARRIER.TrimEnd();
					SOQUOHEA.DELIVERY_RUN = READ_DELIVERY_RUN.TrimEnd();

					SOQUOHEA.CHARGE_TYPE = READ_DEL_CHARGE_TYPE.TrimEnd();
					SOQUOHEA.CHARGE_RATE = READ_DEL_CHARGE_RATE;
					SOQUOHEA.STATUS = READ_HEADER_STATUS;
					SOQUOHEA.RELEASE_TYPE = "S";

					SOQUOHEA.BRANCH = READ_BRANCH_HEADER.TrimEnd();
					SOQUOHEA.STATUS = 1;
					SOQUOHEA.SALES_BRANCH = READ_SALES_BRANCH_HEADER.TrimEnd();
					if (READ_CONTACT.Trim().Equals(string.Empty)) SOQUOHEA.CONTACT = ARMASTER.CONTACT1.TrimEnd(); else SOQUOHEA.CONTACT = READ_CONTACT.TrimEnd();
					SOQUOHEA.JOB_NO = READ_JOB_NO.TrimEnd();
					if (USE_ARDELIV) {
						SOQUOHEA.DEL_NAME = ARDELIV.NAME;
						SOQUOHEA.DEL_ADDRESS1 = ARDELIV.ADDRESS1;
						SOQUOHEA.DEL_ADDRESS2 = ARDELIV.ADDRESS2;
						SOQUOHEA.DEL_ADDRESS3 = ARDELIV.ADDRESS3;
						SOQUOHEA.DEL_SUBURB = ARDELIV.SUBURB;
						SOQUOHEA.DEL_POST_CODE = ARDELIV.POST_CODE;
						SOQUOHEA.DEL_COUNTRY = ARDELIV.COUNTRY;
						SOQUOHEA.DEL_INST1 = ARDELIV.DELIVERY_INST1;
						SOQUOHEA.DEL_INST2 = ARDELIV.DELIVERY_INST2;
					}

					// Debtor delivery details are trimmed and cut to each column's maximum length.
					// For example, a 45-character name going into a 40-character column keeps its
					// first 40 characters.
					if (!USE_ARDELIV && !USE_SUPPLIED_ADDRESS) {
						string strString;
						strString = ARMASTER.DEL_NAME.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_NAME")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_NAME"));
						}
						SOQUOHEA.DEL_NAME = strString;

						strString = ARMASTER.DEL_ADDRESS1.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_ADDRESS1")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS1"));
						}
						SOQUOHEA.DEL_ADDRESS1 = strString;

						strString = ARMASTER.DEL_ADDRESS2.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_ADDRESS2")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS2"));
						}
						SOQUOHEA.DEL_ADDRESS2 = strString;

						strString = ARMASTER.DEL_ADDRESS3.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_ADDRESS3")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS3"));
						}
						SOQUOHEA.DEL_ADDRESS3 = strString;

						strString = ARMASTER.DEL_SUBURB.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_SUBURB")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_SUBURB"));
						}
						SOQUOHEA.DEL_SUBURB = strString;

						strString = ARMASTER.DEL_POST_CODE.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_POST_CODE")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_POST_CODE"));
						}
						SOQUOHEA.DEL_POST_CODE = strString;

						strString = ARMASTER.DEL_COUNTRY.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_COUNTRY")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_COUNTRY"));
						}
						SOQUOHEA.DEL_COUNTRY = strString;

						strString = ARMASTER.COMMENT1.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_INST1")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_INST1"));
						}
						SOQUOHEA.DEL_INST1 = strString;

						strString = ARMASTER.COMMENT2.TrimEnd();
						if (strString.Length > SOQUOHEA.MaxLength("DEL_INST2")) {
							strString = strString.Substring(0, SOQUOHEA.MaxLength("DEL_INST2"));
						}
						SOQUOHEA.DEL_INST2 = strString;
					}

					if (!USE_ARDELIV && USE_SUPPLIED_ADDRESS) {
						// Supplied values are trimmed, then cut to the column's maximum length.
						if (READ_DEL_NAME.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_NAME")) {
							SOQUOHEA.DEL_NAME = READ_DEL_NAME.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_NAME"));
						} else SOQUOHEA.DEL_NAME = READ_DEL_NAME.TrimEnd();

						if (READ_DEL_ADDRESS1.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_ADDRESS1")) {
							SOQUOHEA.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS1"));
						} else SOQUOHEA.DEL_ADDRESS1 = READ_DEL_ADDRESS1.TrimEnd();

						if (READ_DEL_ADDRESS2.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_ADDRESS2")) {
							SOQUOHEA.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS2"));
						} else SOQUOHEA.DEL_ADDRESS2 = READ_DEL_ADDRESS2.TrimEnd();

						if (READ_DEL_ADDRESS3.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_ADDRESS3")) {
							SOQUOHEA.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_ADDRESS3"));
						} else SOQUOHEA.DEL_ADDRESS3 = READ_DEL_ADDRESS3.TrimEnd();

						if (READ_DEL_SUBURB.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_SUBURB")) {
							SOQUOHEA.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_SUBURB"));
						} else SOQUOHEA.DEL_SUBURB = READ_DEL_SUBURB.TrimEnd();

						if (READ_DEL_POST_CODE.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_POST_CODE")) {
							SOQUOHEA.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_POST_CODE"));
						} else SOQUOHEA.DEL_POST_CODE = READ_DEL_POST_CODE.TrimEnd();

						if (READ_DEL_COUNTRY.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_COUNTRY")) {
							SOQUOHEA.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_COUNTRY"));
						} else SOQUOHEA.DEL_COUNTRY = READ_DEL_COUNTRY.TrimEnd();

						if (READ_DEL_INST1.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_INST1")) {
							SOQUOHEA.DEL_INST1 = READ_DEL_INST1.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_INST1"));
						} else SOQUOHEA.DEL_INST1 = READ_DEL_INST1.TrimEnd();

						if (READ_DEL_INST2.TrimEnd().Length > SOQUOHEA.MaxLength("DEL_INST2")) {
							SOQUOHEA.DEL_INST2 = READ_DEL_INST2.TrimEnd().Substring(0, SOQUOHEA.MaxLength("DEL_INST2"));
						} else SOQUOHEA.DEL_INST2 = READ_DEL_INST2.TrimEnd();
					}

					SOQUOHEA.SALESMAN = ARSALES.CODE.TrimEnd();
					SOQUOHEA.EXCHANGE_CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();
					SOQUOHEA.PRICE_CODE = ARMASTER.PRICE_CODE;
					SOQUOHEA.DATE_RAISED = ORDER_DATE;
					SOQUOHEA.EXPIRY_DATE = EXPIRY_DATE;
					SOQUOHEA.PERIOD_RAISED = SYSCONT.SA_PERIOD;
					SOQUOHEA.YEAR_RAISED = SYSCONT.SA_FIN_YEAR;
					SOQUOHEA.DEL_DATE = READ_DEL_DATE;
					SOQUOHEA.DISC_PERCENT = READ_TRADE_DISC_PERCENT;
					SOQUOHEA.HELD = ARMASTER.HOLD;

					if (SOQUOHEA.HELD.TrimEnd() == "") SOQUOHEA.HELD = "N";
					SOQUOHEA.DIRECT = SYSCONT.SO_DIRECT;

					// The header warehouse follows the same precedence as the line warehouse, with
					// an included warehouse taking priority.
					if (MULTI_WAREHOUSE) {
						if (USE_DEF_WH) SOQUOHEA.WAREHOUSE = SYSBRNCH.DEFAULT_WAREHSE.TrimEnd();
						if (!USE_DEF_WH) SOQUOHEA.WAREHOUSE = DEF_WAREHOUSE.TrimEnd();
						if (INC_WAREHOUSE) SOQUOHEA.WAREHOUSE = READ_WAREHOUSE.TrimEnd();
					}

					SOQUOHEA.COMMISSION = ARSALES.COMMISSION;
					SOQUOHEA.DEPARTMENT = ARMASTER.DEPARTMENT.TrimEnd();
					// The debtor's carrier is used only when no carrier was imported or defaulted
					// above.
					if (READ_CARRIER.TrimEnd() == "") SOQUOHEA.CARRIER = ARMASTER.CARRIER.TrimEnd();

					// The exchange record is looked up again only when the current one is for a
					// different currency.
					if (SYSEXCHN.CODE.TrimEnd() != ARMASTER.EXCHANGE_CODE.TrimEnd()) {
						SYSEXCHN.Clear();
						SYSEXCHN.CODE = ARMASTER.EXCHANGE_CODE.TrimEnd();
						SYSEXCHN.Find(ref FOUND, EQ, 1);
					}
					SOQUOHEA.EXCHANGE_CODE = SYSEXCHN.CODE.TrimEnd();

					// Sell rates sit in columns starting at SELL_RATE1, three columns apart per
					// exchange type. For example, exchange type 1 reads SELL_RATE1 itself and type
					// 2 reads the column three places after it.
					FIELDINDEX = (ARMASTER.EXCHANGE_TYPE - 1) * 3;
					int ordinal = SYSEXCHN.Ordinal("SELL_RATE1");
					SOQUOHEA.EXCHANGE_RATE = Convert.ToDecimal(SYSEXCHN[ordinal + (int)FIELDINDEX]);

					SOQUOHEA.TRADING_TERMS = ARMASTER.TRADING_TERMS.TrimEnd();
					SOQUOHEA.CUST_ORDER = GENERATED_PO_NO;

					//Set defaults - May be overridden later
					SOQUOHEA.ACTIVE = "Y";
					SOQUOHEA.SPARE_STR = READ_HEADER_SPARE_STR.TrimEnd();
					SOQUOHEA.SPARE_NUM_6 =  READ_WEBORDERID;

					SOQUOHEA.OPERATOR = "WEBIMPORT";

					SOQUOHEA.EDIT_STATUS = 11.0m;
					// MainLoop returns this value, so after several groups it holds the number of
					// the last header written.
					sQuoteNumber = SOQUOHEA.QUOTE_NO;
					// Tax header data is written into the record before it is saved.
					PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOQUOHEA, PriceDiscTaxAPI.SoquoheaTaxFields(SOQUOHEA));
					SOQUOHEA.Save();
					SOQUOHEA.Unlock();

					TRANS_ALLOCATED = false;
					dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.CreateSqheader - LogPoint: 10004");
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					// Rolls back, records the error and throws, which ends MainLoop's processing.
					TranUpdateException("ZALROTIX.CreateSqHeader:Ex: " + ex.Message.ToString());
				}
			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CreateSqHeader - LogPoint: 59999");
		} // end CreateSqHeader

		/// <summary>
		/// Writes the current row as a quote line and updates the header's totals. Comment lines
		/// are saved without pricing. Component lines get cost and component flags but no pricing
		/// or header totals. Lines whose stock item is missing are saved as "/M" lines with zero
		/// price. All other lines are priced, taxed and costed in full.
		/// </summary>
		internal void CreateSOQUODET()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.createSOQUODET - ITEM: " + READ_ITEM.TrimEnd() + " WH: " + LINE_WAREHOUSE.TrimEnd() + " - LogPoint: 50000");
			NOT_STOCK = true;
			STOCK_ERROR = false;
			ACCUMULATE_FIG = false;
			WH_CHANGE = false;
			OLD_EXTENSION = 0;
			OLD_WEIGHT = 0;
			OLD_VOLUME = 0;
			bAssembly = false;
			bComponent = false;

			SAMASTER.Clear();

			dataClass.Clear_SAMASTER_Fields();

			PriceDiscTaxAPI.ClearSamasterFieldsValue();
			PriceDiscTaxAPI.ClearSysistaxFieldsValue();

			// "/C", "/M", "/O" and any code starting "/F" are non-stock lines and skip the stock
			// lookup.
			if (READ_ITEM != "/C" && READ_ITEM != "/M" && !IsFreight(READ_ITEM) && READ_ITEM != "/O") {
				NOT_STOCK = false;
				FindStockRecord();
				STOCK_ERROR = !FOUND;
				if (STOCK_ERROR) SAMASTER.Clear();


				if (!STOCK_ERROR) dataClass.Populate_SAMASTER_Fields(ref SAMASTER);

				// bBuild and bExplode change only on assembly lines. The components that follow
				// therefore keep their assembly's kind: under an "A" line they are saved with
				// L_TYPE "E", and under a "B" line with "C".
				bAssembly = "A|B".Contains(sLineType) && sLineType.Length > 0;
				bComponent = sLineType.Equals("C");
				if (bAssembly) {
					bBuild = sLineType.Equals("B");
					bExplode = sLineType.Equals("A");
				}

				if (!STOCK_ERROR) PriceDiscTaxAPI.GetSamaster(READ_ITEM, ref LINE_WAREHOUSE);
			}

			if (SUPPLIED_LINE_NUMBERS) {
				if (!(READ_LINE_NUMBER - Math.Truncate(READ_LINE_NUMBER) > 0)) {
					DETAIL_LINES++;
				}
			} else {
				if (!bComponent) {
					LINE_NO = System.Math.Truncate(LINE_NO);
					LINE_NO += 1.00m;
				} else LINE_NO += 0.01m;
			}

			// The quantity is rounded to the stock item's decimal places. For example, 2.345 with
			// 2 places becomes 2.35.
			if (SAMASTER.Found()) READ_ORD_QTY = System.Math.Round(READ_ORD_QTY, Convert.ToInt32(SAMASTER.DECIMAL_PLACES), MidpointRounding.AwayFromZero);

			// ACCUMULATE_FIG is cleared at the start of this method, so each call starts a fresh
			// line record here.
			if (!ACCUMULATE_FIG) {
				SOQUODET.Clear();
				AddNewSqLineDetailsCL();
			}

			// Comment lines carry no pricing. Only the line count on the header is updated,
			// through direct SQL.
			if (READ_ITEM == "/C") {
				// Comment line
				try {
					SYSVARS.Clear();
					SYSVARS.Reread();
					SOQUODET.EDIT_STATUS = 11.0m;
					SOQUODET.Save();

					if (SUPPLIED_LINE_NUMBERS) {
						SOQUOHEA.DETAIL_LINES = DETAIL_LINES;
					} else {
						SOQUOHEA.DETAIL_LINES = LINE_NO;
					}

					dataClass.ExecuteNonQuery("UPDATE SOQUOHEA SET [DETAIL_LINES] = @Param1, [EDIT_STATUS] = 11, [OPERATOR] = 'WEBIMPORT' WHERE [QUOTE_NO] = @Param2", SOQUOHEA.DETAIL_LINES, SOQUOHEA.QUOTE_NO);

					SYSVARS.Unlock();
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					TranUpdateException("ETSQ.CreateSOQUODET1:Ex: " + ex.Message.ToString());
				}
			} else if (bComponent && !STOCK_ERROR) {
				try {
					SYSVARS.Clear();
					SYSVARS.Reread();

					SOQUODET.QUANTITY = READ_ORD_QTY;

					// Cost is the chosen cost divided by the costing unit, times the quantity. For
					// example, a standard cost of 20 per costing unit of 10 with a quantity of 5
					// gives 10. SO_COST "S" uses standard cost, "A" average and "L" last; any
					// other value leaves COST unchanged.
					if (SYSCONT.SO_COST == "S") SOQUODET.COST = (SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY; else if (SYSCONT.SO_COST == "A") SOQUODET.COST = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY; else if (SYSCONT.SO_COST == "L") SOQUODET.COST = (SAMASTER.LAST_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY;

					if (bExplode) SOQUODET.L_TYPE = "E"; else SOQUODET.L_TYPE = "C";
					SOQUODET.L_HIST = sComponentHistory;
					SOQUODET.L_PRINT = sComponentPrint;

					SOQUODET.EDIT_STATUS = 11.0m;

					SOQUODET.Save();
					SYSVARS.Unlock();
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					TranUpdateException("ZALROTIX.CreateSOQUODET2:Ex: " + ex.Message.ToString());
				}
			} else if (STOCK_ERROR) {

				try {
					SOQUOHEA.Reread();
					SOQUODET.QUANTITY = READ_ORD_QTY;

					nLinePrice = SOQUODET.PRICE;
					nLineDisc = SOQUODET.DISC_PERCENT;
					USED_PRICE = string.Empty;
					PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", SOQUODET.QUANTITY,
						nLinePrice, nLineDisc, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);

					SOQUODET.GROSS = nThisGross;
					SOQUODET.DISCOUNT = nThisDiscount;
					SOQUODET.EXTENSION = nThisNett;

					SOQUODET.COST = 0;
					SOQUODET.PRICING_UNIT = 1.00m;
					SOQUODET.CUST_VOLUME = 1;
					SOQUODET.CUST_QTY = SOQUODET.QUANTITY;
					SOQUODET.CUST_PRICE = SOQUODET.PRICE;

					// Without a stock record, the decimal places are taken from the quantity
					// itself.
					int decPlace = dataClass.GetDecPlaces(SOQUODET.QUANTITY);

					SOQUODET.DECIMAL_PLACES = decPlace;
					SOQUODET.CUST_DEC_PLACES = decPlace;

					SOQUODET.DELIVERY_DATE = READ_DETAIL_DEL_DATE;


					SOQUODET.USED_PRICE = USED_PRICE;


					SOQUODET.EDIT_STATUS = 11.0m;


					PriceDiscTaxAPI.WriteTaxDetailData_CL("SQ", SOQUODET.QUOTE_NO, SOQUODET.LINE_NO, SOQUOHEA.DATE_RAISED, (short)SOQUOHEA.PERIOD_RAISED, (short)SOQUOHEA.YEAR_RAISED,
						SOQUOHEA.DEBTOR, SOQUOHEA.EXCHANGE_CODE, SOQUOHEA.EXCHANGE_RATE,
						SOQUODET.BRANCH, "N", SOQUOHEA.EXPORT_DEBTOR, SOQUODET.DISSECTION, 0, "", "",
						nThisGross - nThisDiscount,
						SOQUODET, PriceDiscTaxAPI.SoquodetTaxField(SOQUODET), SYSDTTAX, SYSCONT.COUNTRY.Equals("AUS"));

					SOQUODET.Save();
					SOQUOHEA.QUOTE_VALUE = SOQUOHEA.QUOTE_VALUE + SOQUODET.EXTENSION;
					SOQUOHEA.WEIGHT = SOQUOHEA.WEIGHT + SOQUODET.WEIGHT;
					SOQUOHEA.VOLUME = SOQUOHEA.VOLUME + SOQUODET.VOLUME;

					if (SUPPLIED_LINE_NUMBERS) {
						SOQUOHEA.DETAIL_LINES = DETAIL_LINES;
					} else {
						SOQUOHEA.DETAIL_LINES = LINE_NO;
					}

					SOQUOHEA.OPERATOR = "WEBIMPORT";

					PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOQUOHEA, PriceDiscTaxAPI.SoquoheaTaxFields(SOQUOHEA));
					SOQUOHEA.Save();
					SOQUOHEA.Unlock();

				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					TranUpdateException("ZALROTIX.CreateSOQUODET3:Ex: " + ex.Message.ToString());
				}

			} else {
				SOQUOHEA.Reread();

				// Assembly lines are saved as "X" for explode and "R" for build;
				// PopulateDataToImport maps these back to "A" and "B".
				if (bAssembly && bExplode) SOQUODET.L_TYPE = "X";
				if (bAssembly && bBuild) SOQUODET.L_TYPE = "R";

				if (ACCUMULATE_FIG) {
					OLD_EXTENSION = SOQUODET.EXTENSION;
					OLD_WEIGHT = SOQUODET.WEIGHT;
					OLD_VOLUME = SOQUODET.VOLUME;
				}

				SHIP_QTY = READ_ORD_QTY;

				if (NOT_STOCK) SHIP_QTY = READ_ORD_QTY;
				if (!ACCUMULATE_FIG) {
					SOQUODET.QUANTITY = SHIP_QTY;
				} else {
					SOQUODET.QUANTITY = SOQUODET.QUANTITY + SHIP_QTY;
				}
				if (!NOT_STOCK) {
					// Weight and volume scale the stock item's per-unit figures by the line
					// quantity.
					SOQUODET.WEIGHT = SAMASTER.WEIGHT * SOQUODET.QUANTITY;
					SOQUODET.VOLUME = SAMASTER.VOLUME * SOQUODET.QUANTITY;
				}

				nLinePrice = SOQUODET.PRICE;
				nLineDisc = SOQUODET.DISC_PERCENT;
				USED_PRICE = string.Empty;

				// Prices stock lines only when the import carries no price. A contract price wins
				// outright with no discount. Otherwise GetDiscount sets the guarantee type: "B" or
				// "V" marks a bulk discount, any type without a limit other than those clears the
				// line discount, and types StringEx.In accepts against "ADCMPQT" take the returned
				// price and discount percent.
				if (!(INC_PRICE) && !NOT_STOCK) {
					nDefaultPrice = SOQUODET.PRICE;
					string sGUARTYPE = string.Empty;
					bool bLIMIT = false;
					decimal dcGL = 0, dcSL = 0, dcMU = 0, dcCP = 0;

					if (PriceDiscTaxAPI.ContractRebatePrice(ARMASTER.CODE, ARMASTER.CUST_CATEGORY, PriceDiscTaxAPI.armasterUserCategory, SAMASTER.CODE, ORDER_DATE.Date, ref dcCP)) {
						nLinePrice = dcCP;
						nLineDisc = 0;
						nThisDiscount = 0;
						nUnitDiscount = 0;
						USED_PRICE = "C";
					}
					if (USED_PRICE.CompareTo("C")!=0)
					{
						PriceDiscTaxAPI.GetDiscount(ARMASTER.CODE, ARMASTER.CUST_CATEGORY, SOQUOHEA.DISC_PERCENT, SAMASTER.WAREHOUSE, SAMASTER.CODE, SOQUODET.QUANTITY, ORDER_DATE.Date, SOQUODET.PRICE,
							ref sGUARTYPE, ref bLIMIT, ref dcGL, ref dcSL, ref dcCP, ref dcMU);
						if (sGUARTYPE == "B" || sGUARTYPE == "V") bBulkDisc = true;
						if (!bLIMIT && sGUARTYPE != "B" && sGUARTYPE != "V") nLineDisc = 0;
						if (StringEx.In(sGUARTYPE, 1, "ADCMPQT")) {
							nLinePrice = dcCP;
							nLineDisc = dcSL;
						}
					}
				}

				if (!NOT_STOCK) {
					if (!(INC_PRICE)) {
						SOQUODET.DISC_PERCENT = nLineDisc;
						// A price that differs from the default price-code price is saved with
						// PRICE_OVERRIDE "Y".
						if (nLinePrice != nDefaultPrice) {
							SOQUODET.PRICE = nLinePrice;
							SOQUODET.PRICE_OVERRIDE = "Y";
						}
					}
				}

				// Non-stock lines are priced with a pricing unit of 1 and no item code, so no
				// stock tax rules are looked up.
				if (NOT_STOCK) {
					PriceDiscTaxAPI.samasterPricingUnit = 1;
					PriceDiscTaxAPI.InitTaxDetailData("C", "S", "", SOQUODET.QUANTITY,
						nLinePrice, nLineDisc, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
				} else {
					PriceDiscTaxAPI.InitTaxDetailData("C", "S", READ_ITEM, SOQUODET.QUANTITY,
						nLinePrice, nLineDisc, ref nThisNett, ref nThisTax, ref nThisDiscount, ref nThisGross);
				}

				// With tax calculation off, the first tax entry is forced to the imported tax
				// rounded to cents, and the others with a TAXCODE other than -1 are forced to 0;
				// net is then rebuilt. For example, gross 100, discount 10 and imported tax 9.005
				// give tax 9.01 and net 99.01. Lines with quantity 0 or less get tax 0.
				if (!CalculateTax) {
					nThisTax = 0;
					for (int a = 0, loopTo = PriceDiscTaxAPI.taxTab.Count; a < loopTo; a++) {
						var singleTax = (MireFen.IndividualTaxes)PriceDiscTaxAPI.taxTab[a];
						if (a == 0) {
							singleTax.AMOUNTOVERRIDE = "Y";
							if (SOQUODET.QUANTITY > 0) singleTax.TAXAMOUNT = System.Math.Round(READ_TAX, 2, MidpointRounding.AwayFromZero); else singleTax.TAXAMOUNT = 0;
							nThisTax += singleTax.TAXAMOUNT;
						} else {
							if (System.Convert.ToInt32(singleTax.TAXCODE) != -1) {
								singleTax.AMOUNTOVERRIDE = "Y";
								singleTax.TAXAMOUNT = 0;
							}
						}
					}
					nThisNett = nThisGross - nThisDiscount + nThisTax;
				}

				SOQUODET.GROSS = nThisGross;
				SOQUODET.DISCOUNT = nThisDiscount;
				SOQUODET.EXTENSION = nThisNett;

				decimal dcThisCost = 0;

				// Freight and "/O" lines cost their net amount excluding tax, other non-stock
				// lines cost 0, and stock lines use the SO_COST method as for components.
				if (NOT_STOCK) {
					if (IsFreight(READ_ITEM) || READ_ITEM == "/O") dcThisCost = nThisNett - nThisTax;
				} else {
					if (SYSCONT.SO_COST == "S") dcThisCost = (SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY; else if (SYSCONT.SO_COST == "A") dcThisCost = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY; else if (SYSCONT.SO_COST == "L") dcThisCost = (SAMASTER.LAST_COST / SAMASTER.COSTING_UNIT) * SOQUODET.QUANTITY;

				}

				ORIG_COST = dcThisCost;
				// Cost is saved to 4 places, and the unrounded cost is kept in ORIG_COST only when
				// rounding changed it. For example, 1.234567 is saved as 1.2346 with ORIG_COST
				// 1.234567, while 1.25 leaves ORIG_COST at 0.
				dcThisCost = System.Math.Round(dcThisCost, 4, MidpointRounding.AwayFromZero);
				SOQUODET.COST = dcThisCost;

				if (!NOT_STOCK) {
					if (ORIG_COST != dcThisCost) SOQUODET.ORIG_COST = ORIG_COST; else SOQUODET.ORIG_COST = 0;
				}

				SOQUODET.DELIVERY_DATE = READ_DETAIL_DEL_DATE;
				SOQUODET.STATUS = READ_DETAIL_STATUS;

				SOQUODET.EDIT_STATUS = 11.0m;

				if (NOT_STOCK) SOQUODET.PRICING_UNIT = 1; else SOQUODET.PRICING_UNIT = SAMASTER.PRICING_UNIT;
				SOQUODET.CUST_QTY = SOQUODET.QUANTITY;
				SOQUODET.CUST_PRICE = SOQUODET.PRICE;
				SOQUODET.CUST_VOLUME = 1.00m;
				SOQUODET.CUST_DEC_PLACES = SOQUODET.DECIMAL_PLACES;

				SOQUODET.USED_PRICE = USED_PRICE;

				PriceDiscTaxAPI.WriteTaxDetailData_CL("SQ", SOQUODET.QUOTE_NO, SOQUODET.LINE_NO, SOQUOHEA.DATE_RAISED, (short)SOQUOHEA.PERIOD_RAISED, (short)SOQUOHEA.YEAR_RAISED,
					SOQUOHEA.DEBTOR, SOQUOHEA.EXCHANGE_CODE, SOQUOHEA.EXCHANGE_RATE,
					SOQUODET.BRANCH, "N", SOQUOHEA.EXPORT_DEBTOR, SOQUODET.DISSECTION, 0, "", "",
					nThisGross - nThisDiscount,
					SOQUODET, PriceDiscTaxAPI.SoquodetTaxField(SOQUODET), SYSDTTAX, SYSCONT.COUNTRY.Equals("AUS"));

				SOQUODET.Save();
				// OLD_* values are 0 unless an existing line was being added to, so a new line
				// simply adds its extension, weight and volume to the header.
				SOQUOHEA.QUOTE_VALUE = SOQUOHEA.QUOTE_VALUE + SOQUODET.EXTENSION - OLD_EXTENSION;
				SOQUOHEA.WEIGHT = SOQUOHEA.WEIGHT + SOQUODET.WEIGHT - OLD_WEIGHT;
				SOQUOHEA.VOLUME = SOQUOHEA.VOLUME + SOQUODET.VOLUME - OLD_VOLUME;

				if (SUPPLIED_LINE_NUMBERS) {
					SOQUOHEA.DETAIL_LINES = DETAIL_LINES;
				} else {
					SOQUOHEA.DETAIL_LINES = LINE_NO;
				}

				SOQUOHEA.OPERATOR = "WEBIMPORT";

				SOQUOHEA.EDIT_STATUS = 11.0m;

				PriceDiscTaxAPI.WriteTaxHeaderData_CL("C", SOQUOHEA, PriceDiscTaxAPI.SoquoheaTaxFields(SOQUOHEA));

				SOQUOHEA.Save();
				SOQUOHEA.Unlock();


			}

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.createSOQUODET - LogPoint: 59999");
		}

		/// <summary>
		/// Adds the errors found for the current line, then clears the per-line flags for the next
		/// row. HEADER_ERROR carries the previous call's header result, so a line directly after
		/// one with a header problem adds no rows. DEBTOR_OK is set true afterwards, so a missing
		/// debtor is reported once, on the group's first line.
		/// </summary>
		internal void DoErrors(System.Data.DataTable dtErrors)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.DoErrors - LogPoint: 50000");
			// A quote already on file counts as an error even when the other checks pass.
			ERROR_LINE = DONE_BEFORE;
			if (!ERROR_LINE) ERROR_LINE = !(DEBTOR_OK && !ADDRESS_ERROR && !STOCK_ERROR) || WH_ERROR;

			if (ERROR_LINE && !HEADER_ERROR) {
				ERRORS_FOUND = true;

				if (!DEBTOR_OK) {
					AddError(ref dtErrors, "SQIMP400", "Client data error", "Cannot find customer code (" + READ_DEBTOR.Trim() + ")", "E");
				}

				if (DONE_BEFORE) {
					if (!OVERWRITE_SQ) {
						AddError(ref dtErrors, "SQIMP402", "Client data error", "This quote has already been processed", "E");
					}
					if (OVERWRITE_SQ) {
						AddError(ref dtErrors, "SQIMP403", "Client data error", "This quote has already been processed and cannot be cancelled because it has a staus of " + SOQUOHEA.STATUS, "E");
					}
				}

				if (STOCK_ERROR) {
					AddError(ref dtErrors, "SQIMP404", "Client data error", "Stock code (" + READ_ITEM + ") not found", "E");
				}

				if (MULTI_WAREHOUSE) {
					if (WH_ERROR) {
						AddError(ref dtErrors, "SQIMP405", "Client data error", "Warehouse (" + READ_WAREHOUSE + ") specified in import file does not exist", "E");
					}
				}
			}
			// Computed before DEBTOR_OK and DONE_BEFORE are reset below, so it reflects the line
			// just checked.
			HEADER_ERROR = !(DEBTOR_OK && !DONE_BEFORE) || WH_ERROR;
			DEBTOR_OK = true;
			CAN_CANCEL = true;
			ADDRESS_ERROR = false;
			DONE_BEFORE = false;
			STOCK_ERROR = false;
			WH_DIFF = false;
			WH_ERROR = false;
			WH_CHANGE = false;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.DoErrors - LogPoint: 59999");

		} // end DoErrors


		/// <summary>
		/// For CL, populates new detail record fields with defaults from the header
		/// or default values.
		/// </summary>
		internal void AddNewSqLineDetailsCL()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.AddNewSqLineDetailsCL - LogPoint: 50000");
			SOQUODET.QUOTE_NO = SOQUOHEA.QUOTE_NO;

			// Supplied numbers are copied into LINE_NO as well, so the discount line in MainLoop
			// numbers itself after the last supplied line.
			if (SUPPLIED_LINE_NUMBERS) {
				SOQUODET.LINE_NO = READ_LINE_NUMBER;
				LINE_NO = READ_LINE_NUMBER;
			} else {
				SOQUODET.LINE_NO = LINE_NO;
			}

			SOQUODET.STATUS = 1;
			SOQUODET.DEBTOR = SOQUOHEA.DEBTOR.TrimEnd();
			SOQUODET.BRANCH = READ_BRANCH_DETAIL;
			SOQUODET.WAREHOUSE = SOQUOHEA.WAREHOUSE.TrimEnd();

			// Non-stock lines use their item code as the dissection, and "/M" lines use a fixed
			// dissection code instead. Blank descriptions on "/F" and "/O" lines get default text.
			// Comment lines are zeroed, and others take the imported price with unit pricing.
			if (NOT_STOCK) {
				SOQUODET.ITEM = READ_ITEM;
				SOQUODET.DESCRIPTION = READ_DESCRIPTION;
				SOQUODET.DISSECTION = READ_ITEM;

				if (READ_ITEM == "/F") {
					if (SOQUODET.DESCRIPTION.Trim() == "") SOQUODET.DESCRIPTION = "FREIGHT";
				} else if (READ_ITEM == "/O") {
					if (SOQUODET.DESCRIPTION.Trim() == "") SOQUODET.DESCRIPTION = "OTHERS CHARGES";
				} else if (READ_ITEM == "/M") {
					SOQUODET.DISSECTION = "***BA";
					SOQUODET.DISSECTION_COS = "***BA";
				}
				if (READ_ITEM == "/C") {
					SOQUODET.PRICE = 0;
					SOQUODET.CUST_PRICE = 0;
					SOQUODET.CUST_VOLUME = 0;
					SOQUODET.CUST_DEC_PLACES = 0;
					SOQUODET.PRICING_UNIT = 0;
				} else {
					SOQUODET.PRICE = READ_PRICE;
					SOQUODET.CUST_PRICE = READ_PRICE;
					SOQUODET.CUST_VOLUME = 1;
					SOQUODET.CUST_DEC_PLACES = 0;
					SOQUODET.PRICING_UNIT = 1;
				}
			}

			// A missing stock item is saved as an "/M" line with zero price and discount, keeping
			// the imported description.
			if (STOCK_ERROR) {
				SOQUODET.ITEM = "/M";
				SOQUODET.DESCRIPTION = READ_DESCRIPTION;
				SOQUODET.PRICE_CODE = ARMASTER.PRICE_CODE;
				SOQUODET.DISSECTION = "***BA";
				SOQUODET.DISSECTION_COS = "***BA";
				SOQUODET.PRICE = 0.00m;
				SOQUODET.DISC_PERCENT = 0.00m;
				SOQUODET.CUST_PRICE = 0;
				SOQUODET.CUST_VOLUME = 1;
				SOQUODET.CUST_DEC_PLACES = 0;
				SOQUODET.PRICING_UNIT = 1;
			}

			// Stock lines take warehouse, decimal places and a default description from the stock
			// record.
			if (!NOT_STOCK && !STOCK_ERROR) {
				SOQUODET.WAREHOUSE = SAMASTER.WAREHOUSE;
				SOQUODET.ITEM = READ_ITEM;

				if (READ_DESCRIPTION.Trim() != "") SOQUODET.DESCRIPTION = READ_DESCRIPTION; else SOQUODET.DESCRIPTION = SAMASTER.DESCRIPTION;

				SOQUODET.DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
				SOQUODET.PRICE_CODE = ARMASTER.PRICE_CODE;

				if (!INC_PRICE) {
					// Price codes 1 to 15 look up the debtor's price for the item, any other code
					// gives price 0, and the debtor's discount applies. An imported price replaces
					// both and is flagged as an override.
					if (ARMASTER.PRICE_CODE >= 1 && ARMASTER.PRICE_CODE <= 15) {
						SOQUODET.PRICE = PriceDiscTaxAPI.PriceCodePrice(ARMASTER.CODE, SOQUODET.ITEM, ARMASTER.PRICE_CODE, ref PriceDiscTaxAPI.samasterPrice, SAMASTER.PRICING_UNIT);
					} else {
						SOQUODET.PRICE = 0;
					}
					SOQUODET.DISC_PERCENT = ARMASTER.DISCOUNT;
				}

				if (INC_PRICE) {
					SOQUODET.PRICE = READ_PRICE;
					SOQUODET.PRICE_OVERRIDE = "Y";
					SOQUODET.DISC_PERCENT = READ_DISC_PERCENT;
				}

				string sErr = string.Empty;
				// An imported dissection that fails validation is dropped, and the stock item's
				// default dissection is used in its place; the cost dissection follows the same
				// rule.
				if (!READ_DISSECTION.TrimEnd().Equals(string.Empty)) {
					sErr = sValidateDissection(READ_BRANCH_DETAIL, READ_DISSECTION);
				}
				if (!sErr.TrimEnd().Equals(string.Empty)) {
					READ_DISSECTION = string.Empty;
				}
				if (READ_DISSECTION.TrimEnd().Equals(string.Empty)) {
					SOQUODET.DISSECTION = SAMASTER.SALES_DISS;
				} else {
					SOQUODET.DISSECTION = READ_DISSECTION;
				}

				sErr = string.Empty;
				if (!READ_DISSECTION_COS.TrimEnd().Equals(string.Empty)) {
					sErr = sValidateDissection(READ_BRANCH_DETAIL, READ_DISSECTION_COS);
				}
				if (!sErr.Equals(string.Empty)) {
					READ_DISSECTION_COS = string.Empty;
				}
				if (READ_DISSECTION_COS.TrimEnd().Equals(string.Empty)) {
					SOQUODET.DISSECTION_COS = SAMASTER.COST_DISS;
				} else {
					SOQUODET.DISSECTION_COS = READ_DISSECTION_COS;
				}
			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.AddNewSqLineDetailsCL - LogPoint: 59999");
		} // end AddNewSqLineDetailsCL

		/// <summary>
		/// Deletes a quote's tax detail rows, lines and header. It opens SYSVARS only when no table
		/// set is already open, and closes it again only in that case. A failed delete rolls back
		/// and throws RecordUpdateException to the caller.
		/// </summary>
		public void CancelQuote(string QUOTE_NO)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CancelQuote - QUOTE NO: " + QUOTE_NO.TrimEnd() + " - LogPoint: 50000");
			// When called during an import, SYSVARS is already open and stays open for the caller.
			bool bCallerTablesOpened = bTablesOpened;
			if (!bCallerTablesOpened) {
				bTablesOpened = false;
				try {
					SYSVARS.Open();
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					throw new Exception("ETSQ.CancelQuote: Error opening SYSVARS table - Ex:" + ex.Message.ToString());
				}

				if (SYSVARS.TableNumber() < 1) {
					throw new Exception("ETSQ.CancelQuote: Error opening SYSVARS table");
				}

				bTablesOpened = true;
			}

			try {
				SYSVARS.Clear();
				SYSVARS.Reread();
				dataClass.ExecuteScalar("DELETE FROM SYSDTTAX WHERE [TRAN_TYPE] = 'SQ' AND [CODE] = @Param", QUOTE_NO);
				dataClass.ExecuteScalar("DELETE FROM SOQUODET WHERE [QUOTE_NO] = @Param",QUOTE_NO);
				dataClass.ExecuteScalar("DELETE FROM SOQUOHEA WHERE [QUOTE_NO] = @Param", QUOTE_NO);
				SYSVARS.Unlock();

			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				TranUpdateException("ETSQ.CancelQuote: Ex:" + ex.Message.ToString());
			}
			if (!bCallerTablesOpened) CloseQuoteCancelTables();
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CancelQuote - LogPoint: 59999");
		} // end CancelQuote

		/// <summary>
		/// Decides whether the header being written may replace an existing quote. A STATUS other
		/// than 9 marks it as done before; with overwrite it is deleted and the mark is cleared.
		/// For example, status 1 with overwrite deletes the old quote and leaves ORDER_OK true,
		/// while status 1 without overwrite gives ORDER_OK false and DoErrors adds SQIMP402.
		/// </summary>
		internal void CheckToCancelquote()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CheckToCancelquote - LogPoint: 50000");
			DONE_BEFORE = (SOQUOHEA.STATUS != 9);
			if (DONE_BEFORE && OVERWRITE_SQ) {
				CAN_CANCEL = (SOQUOHEA.STATUS != 9);
				if (!CAN_CANCEL) CANCEL_ERROR_STATUS = Convert.ToInt32(SOQUOHEA.STATUS);
				if (CAN_CANCEL) {
					CancelQuote(SOQUOHEA.QUOTE_NO);
					DONE_BEFORE = false;
				}
			}
			ORDER_OK = !DONE_BEFORE && CAN_CANCEL;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CheckToCancelquote - LogPoint: 59999");
		}

		/// <summary>
		/// Looks up the line's stock item and sets FOUND for CreateSOQUODET. The warehouse is part
		/// of the key only under multiple warehouses; an included warehouse replaces the line
		/// warehouse chosen in CreateSqHeader.
		/// </summary>
		internal void FindStockRecord()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.FindStockRecord - LogPoint: 50000");
			SAMASTER.Clear();
			SAMASTER.CODE = READ_ITEM;

			if (MULTI_WAREHOUSE && INC_WAREHOUSE) LINE_WAREHOUSE = READ_WAREHOUSE;
			if (MULTI_WAREHOUSE) SAMASTER.WAREHOUSE = LINE_WAREHOUSE;

			SAMASTER.Find(ref FOUND, EQ, 1);
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.FindStockRecord - LogPoint: 59999");
		}

		/// <summary>
		/// Freight is any code beginning "/F"; for example, "/FX" matches, while "/" is padded to
		/// "/ " and does not. Padding keeps Substring from throwing on codes shorter than 2
		/// characters.
		/// </summary>
		internal bool IsFreight(string StockCode)
		{
			if (StockCode.PadRight(2).Substring(0, 2) == "/F") {
				return true;
			} else {
				return false;
			}
		}

		#region "Special Code"
		/// <summary>
		/// Prepares the release path. It builds the table wrappers ReleaseQuote uses and loads the
		/// sales order schema into dsSOImport. It returns "OK" or the first error message, and a
		/// schema that yields no tables counts as an error.
		/// </summary>
		internal string QuoteRelease_LoadSchemaAndInitTables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.QuoteRelease_LoadSchemaAndInitTables - LogPoint: 50000");
			try {
				TranNUM = new BridaRex.TranNum(ref dataClass.sqlInterface);
				dataClass.logTrace.WriteVersbose("MidaLix.ETSQ.QuoteRelease_LoadSchemaAndInitTables - LogPoint: 10000");


				SYSCONT = new Brarara.Syscont(ref dataClass.sqlInterface);
				SYSVARS = new Brarara.Sysvars(ref dataClass.sqlInterface);
				SYSDTTAX = new Brarara.Sysdttax(ref dataClass.sqlInterface);

				SOQUOHEA = new Brarara.Soquohea(ref dataClass.sqlInterface);
				SOQUODET = new Brarara.Soquodet(ref dataClass.sqlInterface);

				SOHISQHD = new Brarara.Sohisqhd(ref dataClass.sqlInterface);
				SOHISQDT = new Brarara.Sohisqdt(ref dataClass.sqlInterface);
			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				return ex.Message + " Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber();
			}
			try {
				// The schema file name is appended after a backslash, so sXMLSchemaPath must be a
				// folder path without a trailing backslash.
				dsSOImport.ReadXmlSchema(sXMLSchemaPath + @"\SalesOrder.xsd");
				if (dsSOImport.Tables.Count <= 0) {
					dataClass.logTrace.WriteCritical(@"ETSQ.QuoteRelease_LoadSchemaAndInitTables: Error loading Schema File (SalesOrder.xsd)");
					return @"ETSQ.QuoteRelease_LoadSchemaAndInitTables: Error loading Schema File (SalesOrder.xsd)";
				}
			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				return ex.Message;
			}

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.QuoteRelease_LoadSchemaAndInitTables - LogPoint: 59999");
            return "OK";

		}

		/// <summary>
		/// An empty schema path falls back to the production path before the release tables are
		/// initialised.
		/// </summary>
		public string InitialiseRelease(string sProductionXMLPath, string sXMLSchemaPath)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.InitialiseRelease - LogPoint: 50000");
			if (sXMLSchemaPath == "")
				this.sXMLSchemaPath = sProductionXMLPath;
			else
				this.sXMLSchemaPath = sXMLSchemaPath;

			string returnString = QuoteRelease_LoadSchemaAndInitTables();

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.InitialiseRelease - LogPoint: 59999");
		    return returnString;
		}

		/// <summary>
		/// Builds only SYSVARS, which is the one table CancelQuote opens.
		/// </summary>
		public string InitialiseCancel()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.InitialiseCancel - LogPoint: 50000");
			try {
				SYSVARS = new Brarara.Sysvars(ref dataClass.sqlInterface);
			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				return ex.Message + " Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber();
			}

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.InitialiseCancel - LogPoint: 59999");
		    return "OK";
		}


		/// <summary>
		/// Copies the quote header into the history header table with an INSERT ... SELECT,
		/// recording the new order number and history type 'R'. It does nothing when a history
		/// header for the quote already exists. A blank debtor is replaced by NDQ_DEBTOR. The SQL
		/// text is built once and cached, and the command joins the current transaction when one is
		/// open.
		/// </summary>
		private void sTransferHeaderToHistory(string sQuoteNumber, string sOrderNumber)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sTransferHeaderToHistory - LogPoint: 50000");
			if ((int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM SOHISQHD WHERE [QUOTE_NO] = @Param", sQuoteNumber.TrimEnd()) == 0)
			{
				if (SQLInsertSOHISQHD == "") {
					sSQLInsert.Length = 0;

					sSQLInsert.Append("INSERT INTO SOHISQHD ");
					sSQLInsert.Append("([QUOTE_NO], [DEBTOR], [BRANCH], [SALES_BRANCH], [NDQ_FLAG], [DATE_RAISED], [PERIOD_RAISED], [YEAR_RAISED], [DEL_DATE], ");
					sSQLInsert.Append("[EXPIRY_DATE], [CUST_ORDER], [RELEASE_TYPE], [SALESMAN], [WAREHOUSE], [EXCHANGE_CODE], [PRICE_CODE], [DISC_PERCENT], ");
					sSQLInsert.Append("[DETAIL_LINES], [TAX], [QUOTE_VALUE], [CHARGE_TYPE], [CHARGE_RATE], [JOB_NO], [SALES_ORDER_NO], [HISTORY_TYPE], [EDIT_STATUS]) ");
					sSQLInsert.Append("SELECT ");
					sSQLInsert.Append("H.[QUOTE_NO], CASE H.[DEBTOR] WHEN '' THEN H.[NDQ_DEBTOR] ELSE H.[DEBTOR] END, H.[BRANCH], H.[SALES_BRANCH], H.[NDQ_FLAG], H.[DATE_RAISED], H.[PERIOD_RAISED], H.[YEAR_RAISED], H.[DEL_DATE], ");
					sSQLInsert.Append("H.[EXPIRY_DATE], H.[CUST_ORDER], H.[RELEASE_TYPE], H.[SALESMAN], H.[WAREHOUSE], H.[EXCHANGE_CODE], H.[PRICE_CODE], H.[DISC_PERCENT], ");
					sSQLInsert.Append("H.[DETAIL_LINES], H.[TAX], H.[QUOTE_VALUE], H.[CHARGE_TYPE], H.[CHARGE_RATE], H.[JOB_NO], @OrderNo, 'R', 11 ");
					sSQLInsert.Append("FROM SOQUOHEA H WHERE H.[QUOTE_NO] = @QuoteNo");

					SQLInsertSOHISQHD = sSQLInsert.ToString();
				}
				DbCommand.CommandType = CommandType.Text;
				DbCommand.CommandText = SQLInsertSOHISQHD;
				DbCommand.Parameters.Clear();
				DbCommand.Parameters.AddWithValue("@OrderNo", sOrderNumber);
				DbCommand.Parameters.AddWithValue("@QuoteNo", sQuoteNumber.TrimEnd());

				DbCommand.Connection = dataClass.sqlInterface.dbConnection;
				if (dataClass.sqlInterface.inSqlTransaction) DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
				DbCommand.ExecuteNonQuery();
			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sTransferHeaderToHistory - LogPoint: 59999");
		}
		/// <summary>
		/// Copies every quote line not yet in the history line table. The LEFT JOIN with the IS
		/// NULL test skips lines already copied, so a second run for the same quote adds only
		/// missing lines.
		/// </summary>
		private void sTransferDetailToHistory(string sQuoteNumber)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sTransferDetailToHistory - LogPoint: 50000");
			if(SQLInsertSOHISQDT == "")
			{
				sSQLInsert.Length = 0;

				sSQLInsert.Append("INSERT INTO SOHISQDT ");
				sSQLInsert.Append("([QUOTE_NO], [L_TYPE], [LINE_NO], [L_HIST], [L_PRINT], [DEBTOR], [BRANCH], [WAREHOUSE], [ITEM], [DESCRIPTION], [QUANTITY], ");
				sSQLInsert.Append("[DELIVERY_DATE], [DECIMAL_PLACES], [ALT_QTY], [CONV_FACTOR], [PRICE_CODE], [PRICE], [GROSS], [TAX], [BULK_DISC_PERC], ");
				sSQLInsert.Append("[DISC_PERCENT], [DISCOUNT], [EXTENSION], [COST], [CHARGE_TYPE], [DISSECTION], [DISSECTION_COS], [USED_PRICE], [EDIT_STATUS]) ");
				sSQLInsert.Append("SELECT ");
				sSQLInsert.Append("D.[QUOTE_NO], D.[L_TYPE], D.[LINE_NO], D.[L_HIST], D.[L_PRINT], D.[DEBTOR], D.[BRANCH], D.[WAREHOUSE], D.[ITEM], D.[DESCRIPTION], D.[QUANTITY], ");
				sSQLInsert.Append("D.[DELIVERY_DATE], D.[DECIMAL_PLACES], D.[ALT_QTY], D.[CONV_FACTOR], D.[PRICE_CODE], D.[PRICE], D.[GROSS], D.[TAX], D.[BULK_DISC_PERC], ");
				sSQLInsert.Append("D.[DISC_PERCENT], D.[DISCOUNT], D.[EXTENSION], D.[COST], D.[CHARGE_TYPE], D.[DISSECTION], D.[DISSECTION_COS], D.[USED_PRICE], 11 ");
				sSQLInsert.Append("FROM SOQUODET D ");
				sSQLInsert.Append("LEFT JOIN SOHISQDT ON SOHISQDT.[QUOTE_NO] = D.[QUOTE_NO] AND SOHISQDT.[LINE_NO] = D.[LINE_NO] ");
				sSQLInsert.Append("WHERE SOHISQDT.[QUOTE_NO] IS NULL AND D.[QUOTE_NO] = @QuoteNo");

				SQLInsertSOHISQDT = sSQLInsert.ToString();
			}
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = SQLInsertSOHISQDT;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@QuoteNo", sQuoteNumber.TrimEnd());

			DbCommand.Connection = dataClass.sqlInterface.dbConnection;
			if (dataClass.sqlInterface.inSqlTransaction) DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
			DbCommand.ExecuteNonQuery();
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sTransferDetailToHistory - LogPoint: 59999");

		}

		/// <summary>
		/// Turns a stored quote into a sales order and returns the order number used, including on
		/// failure. Callers must therefore check dtErrors. It opens its tables and finds or
		/// allocates the order number, then copies the quote to history and rebuilds it in
		/// dsSOImport. After the order importer runs, the quote is deleted only when the importer
		/// reported nothing but warnings.
		/// </summary>
		public string ReleaseQuote(string sQuoteNumber, string sOrderNumber, bool bAllocateStock, ref System.Data.DataTable dtErrors)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ReleaseQuote - QUOTE NO: " + sQuoteNumber.TrimEnd() + " ORDER NO: " + sOrderNumber.TrimEnd() + " - LogPoint: 50000");
			string rc = string.Empty;
			this.dtErrors = dtErrors;
			bTablesOpened = false;
			try {
				SYSCONT.Open();
				SYSVARS.Open();
				SYSDTTAX.Open();
				SOQUOHEA.Open();
				SOQUODET.Open();
				SOHISQHD.Open();
				SOHISQDT.Open();
			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				AddError(ref dtErrors, "SQREL111", "System error", "Cannot open Nexus Tables - " + ex.Message.ToString(), "I");
				return sOrderNumber;
			}


			if (SYSCONT.TableNumber() < 1
				|| SYSVARS.TableNumber() < 1
				|| SYSDTTAX.TableNumber() < 1
				|| SOQUOHEA.TableNumber() < 1
				|| SOQUODET.TableNumber() < 1
				|| SOHISQHD.TableNumber() < 1|| SOHISQDT.TableNumber() < 1) {
			    AddError(ref dtErrors, "SQREL112", "System error", "Cannot open Nexus Tables", "I");
				dataClass.logTrace.WriteCritical("Cannot open Nexus Tables");
				return sOrderNumber;
			}

			bTablesOpened = true;

			SYSCONT.Clear();
			// The control record supplies the numbering mode and SO_PICK, which
			// PopulateDataToImport reads.
			SYSCONT.Find(ref FOUND, GT, 0);

			try {
				Columns theDataInfo;

				// The quote's branch and sales branch are needed to allocate a branch-based order
				// number.
				theDataInfo = dataClass.FindARow("SELECT [BRANCH], [SALES_BRANCH] FROM SOQUOHEA WHERE [QUOTE_NO] = @Param", sQuoteNumber);

				if (theDataInfo.Count == 0) {
					closeQuoteTables();
					AddError(ref dtErrors, "SQREL110", "Client data error", "Failed to find Quote!", "E");
					dataClass.logTrace.WriteCritical("Failed to find Quote!");
					return sOrderNumber;
				}

				// A blank order number is allocated; a supplied one must not already exist in
				// SOHEADER.
				if (sOrderNumber.Trim().Equals(string.Empty)) {
					sOrderNumber = sGetNextTransactionNumber(theDataInfo.Column(0).AsString().TrimEnd(), theDataInfo.Column(1).AsString().TrimEnd());
				} else {
					if ((int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM SOHEADER WHERE [ORDER_NO] = @Param", sOrderNumber) != 0) {
						AddError(ref dtErrors, "SQREL101", "Client data error", "Sales order already exists", "E");
						closeQuoteTables();
						dataClass.logTrace.WriteCritical("Sales order already exists");
						return sOrderNumber;
					}
				}
				// sGetNextTransactionNumber returns an error message in place of a number when
				// allocation fails. Text containing "error" in any case, or longer than 10
				// characters, is rejected. For example, a returned "...Error getting next sales
				// order number..." stops the release here.
				if (sOrderNumber.ToUpper().Contains("ERROR") || sOrderNumber.TrimEnd().Length > 10) {
					AddError(ref dtErrors, "SQREL102", "Client data error", "Error allocating order number - " + sOrderNumber, "E");
					closeQuoteTables();
					dataClass.logTrace.WriteCritical("Error allocating order number - " + sOrderNumber);
					return sOrderNumber;
				}

				try {
					SYSVARS.Clear();
					SYSVARS.Reread();

					sTransferHeaderToHistory(sQuoteNumber, sOrderNumber);
					sTransferDetailToHistory(sQuoteNumber);

					SYSVARS.Unlock();
				} catch (Exception ex) {
					dataClass.logTrace.WriteException(ex);
					TranUpdateException("ETSQ.ReleaseQuote: Error updating Quote History - Ex:" + ex.Message.ToString());
				}

				rc = PopulateDataToImport(sQuoteNumber, sOrderNumber);
				if (!rc.Equals(string.Empty)) {
					AddError(ref dtErrors, "SQREL103", "Client data error", "Error populating order dataset - " + rc, "E");
					closeQuoteTables();
					dataClass.logTrace.WriteCritical("Error populating order dataset - " + rc);
					return sOrderNumber;
				}

				order.ZALROTIXImport_Initialise(ref dataClass.sqlInterface);
				DataSet returnDs = order.ImportOrder(dsSOImport, bAllocateStock);
				// set return tables
				dtSoheader = returnDs.Tables[0].Copy();
				dtSodetail = returnDs.Tables[1].Copy();
				// Because dtErrors is a ref parameter, the caller receives the importer's error
				// table in place of the one passed in; errors added below go into that table.
				dtErrors = returnDs.Tables[2].Copy();
				// check return for errors - errors will leave quote in file
				int iErrorCount = 0;
				// Only rows not marked "W" count. For example, two warnings and no errors let the
				// release continue to deleting the quote.
				foreach (DataRow drCheckSO in dtErrors.Rows) {
					if (!drCheckSO["ErrorStatus"].ToString().Trim().Equals("W")) iErrorCount++;
				}
				if (iErrorCount > 0) { closeQuoteTables(); return sOrderNumber; }

				rc = RemoveQuoteFromQuotationFiles(sQuoteNumber);
				// An empty result means the quote was deleted; otherwise SQREL104 is added and the
				// tables are closed below.
				if (rc.Equals(string.Empty)) { closeQuoteTables(); return sOrderNumber; }
				AddError(ref dtErrors, "SQREL104", "Client data error", "Error removing released quote - " + rc, "E");
				dataClass.logTrace.WriteCritical("Error removing released quote - " + rc);

			} catch (Exception ex) {
			    dataClass.logTrace.WriteException(ex);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				AddError(ref dtErrors, "SQREL200", ".Net data error", ex.ToString() + ":Method = " + st.GetFrame(0).GetMethod().Name + " Line No:" + st.GetFrame(0).GetFileLineNumber(), "I");
			}

			closeQuoteTables();
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.ReleaseQuote - LogPoint: 59999");

		    return sOrderNumber;
		} // end ReleaseQuote

		/// <summary>
		/// Closes the release table set; returns at once when ReleaseQuote's opens did not all
		/// succeed.
		/// </summary>
		private void closeQuoteTables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.closeQuoteTables - LogPoint: 50000");
			if (!bTablesOpened) return;

			SYSCONT.Close();
			SYSVARS.Close();
			SYSDTTAX.Close();
			SOQUOHEA.Close();
			SOQUODET.Close();
			SOHISQHD.Close();
			SOHISQDT.Close();
			bTablesOpened = false;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.closeQuoteTables - LogPoint: 59999");
		}

		/// <summary>
		/// Allocates the next sales order number, per branch when SYSTEM_WIDE_NOS is "N" and
		/// system-wide otherwise. On failure it returns an error message in place of a number,
		/// after rolling back and recording SQIMP890 without throwing.
		/// </summary>
		public string sGetNextTransactionNumber(string Branch, string sales_branch)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sGetNextTranactionNumber - LogPoint: 50000");
			string strReturn = string.Empty;

			try {
				TRANS_ALLOCATED = false;
				if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N")) {
					strReturn = TranNUM.IncBrnchNum("SALES_NO", bCyretro ? sales_branch : Branch, sales_branch, "");
				} else {
					strReturn = TranNUM.IncSysNum("SALES_NO");
				}

				TRANS_ALLOCATED = true;
			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				strReturn = "ETSQ.sGetNextTransactionNumber: Error getting next sales order number - Ex:" + ex.Message.ToString();
				TranUpdateException("ETSQ.sGetNextTransactionNumber: Error getting next sales order number - Ex:" + ex.Message.ToString(), false);
			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.sGetNextTranactionNumber - LogPoint: 59999");
		    return strReturn;
		}

		/// <summary>
		/// Rebuilds the quote as a one-header order import in dsSOImport and returns an empty
		/// string on success or the error text. The header asks for included prices and warehouses,
		/// a supplied address, supplied line numbers and calculated tax.
		/// </summary>
		private string PopulateDataToImport(string sQuoteNumber, string sOrderNumber)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.PopulateDataToImport - LogPoint: 50000");
			string rc = string.Empty;
			// Order lines start at status 1 when SO_PICK is "N" and at 4 otherwise.
			int nStatus = SYSCONT.SO_PICK.Equals("N") ? 1 : 4;

			SOQUOHEA.Clear();
			SOQUOHEA.QUOTE_NO = sQuoteNumber;
			SOQUOHEA.Find(ref FOUND, EQ, 2);
			if (!FOUND) {
				dataClass.logTrace.WriteCritical("Can not re-find SOQUOHEA record!");
				return "Can not re-find SOQUOHEA record!";
			}


			try {
				// Removes rows left from an earlier release, while the schema's tables and columns
				// stay in place.
				dsSOImport.Clear();
				DataRow drHeaderRow = dsSOImport.Tables["HEADER"].NewRow();
				drHeaderRow["OVERWRITE_SO"] = "N";
				drHeaderRow["INC_PRICE"] = "Y";
				drHeaderRow["INC_WAREHOUSE"] = "Y";
				drHeaderRow["DELIVERY_ADDRESS_TYPE"] = "S";
				drHeaderRow["DELIV_NUM"] = 0;
				drHeaderRow["SUB_SET_NUM"] = 0;
				drHeaderRow["SUPPLIED_LINE_NUMBERS"] = "Y";
				drHeaderRow["ORDER_NO"] = sOrderNumber.TrimEnd();
				drHeaderRow["CALCULATETAX"] = "Y";
				drHeaderRow["WEBORDERID"] = 0;
				drHeaderRow["STATUS"] = nStatus;
				drHeaderRow["DEBTOR"] = SOQUOHEA.DEBTOR;
				drHeaderRow["BRANCH"] = SOQUOHEA.BRANCH;
				drHeaderRow["SALES_BRANCH"] = SOQUOHEA.SALES_BRANCH;
				drHeaderRow["DEL_NAME"] = SOQUOHEA.DEL_NAME;
				drHeaderRow["DEL_ADDRESS1"] = SOQUOHEA.DEL_ADDRESS1;
				drHeaderRow["DEL_ADDRESS2"] = SOQUOHEA.DEL_ADDRESS2;
				drHeaderRow["DEL_ADDRESS3"] = SOQUOHEA.DEL_ADDRESS3;
				drHeaderRow["DEL_SUBURB"] = SOQUOHEA.DEL_SUBURB;
				drHeaderRow["DEL_POST_CODE"] = SOQUOHEA.DEL_POST_CODE;
				drHeaderRow["DEL_COUNTRY"] = SOQUOHEA.DEL_COUNTRY;
				drHeaderRow["DEL_INST1"] = SOQUOHEA.DEL_INST1;
				drHeaderRow["DEL_INST2"] = SOQUOHEA.DEL_INST2;
				drHeaderRow["APPLY_DELIVERY_CHARGE"] = "N";
				drHeaderRow["CHARGE_TYPE"] = string.Empty;
				drHeaderRow["CHARGE_RATE"] = 0;

				// The order is dated today rather than with the quote's raise date.
				drHeaderRow["DATE_RAISED"] = System.DateTime.Today.Date;
				drHeaderRow["DEL_DATE"] = SOQUOHEA.DEL_DATE;
				drHeaderRow["CUST_ORDER"] = SOQUOHEA.CUST_ORDER;
				drHeaderRow["JOB_NO"] = SOQUOHEA.JOB_NO;
				drHeaderRow["SALESMAN"] = SOQUOHEA.SALESMAN;
				drHeaderRow["WAREHOUSE"] = SOQUOHEA.WAREHOUSE;
				drHeaderRow["EXCHANGE_CODE"] = SOQUOHEA.EXCHANGE_CODE;
				drHeaderRow["EXCHANGE_RATE"] = SOQUOHEA.EXCHANGE_RATE;
				drHeaderRow["DISC_PERCENT"] = SOQUOHEA.DISC_PERCENT;
				drHeaderRow["CARRIER_CODE"] = SOQUOHEA.CARRIER;
				drHeaderRow["DELIVERY_RUN"] = SOQUOHEA.DELIVERY_RUN;
				drHeaderRow["SPARE_DATE_1"] = Convert.ToDateTime("01/01/1900");
				drHeaderRow["SPARE_STR"] = SOQUOHEA.SPARE_STR;

				dsSOImport.Tables["HEADER"].Rows.Add(drHeaderRow);
				drHeaderRow = null;

				SOQUODET.Clear();
				SOQUODET.QUOTE_NO = SOQUOHEA.QUOTE_NO;
				// Starting from the quote number, GT steps through the lines in key order and
				// stops at the first line of another quote.
				while (true) {
					SOQUODET.Find(ref FOUND, GT, 1);
					if (FOUND) FOUND = SOQUODET.QUOTE_NO == SOQUOHEA.QUOTE_NO;
					if (!FOUND) {
						break;
					}

					DataRow drDetail = dsSOImport.Tables["DETAIL"].NewRow();
					drDetail["CUST_ORDER"] = SOQUOHEA.CUST_ORDER;
					drDetail["SUB_SET_NUM"] = 0;
					drDetail["ORDER_NO"] = sOrderNumber.TrimEnd();
					drDetail["LINE_NUMBER"] = SOQUODET.LINE_NO;
					drDetail["STATUS"] = nStatus;
					drDetail["DEBTOR"] = SOQUODET.DEBTOR;
					drDetail["BRANCH"] = SOQUODET.BRANCH;
					drDetail["WAREHOUSE"] = SOQUODET.WAREHOUSE;
					drDetail["ITEM"] = SOQUODET.ITEM;
					drDetail["DESCRIPTION"] = SOQUODET.DESCRIPTION;
					drDetail["QUANTITY"] = SOQUODET.QUANTITY;
					drDetail["PRICE_CODE"] = SOQUODET.PRICE_CODE;
					drDetail["PRICE"] = SOQUODET.PRICE;
					// Tax is passed as 0, with CALCULATETAX set to "Y" on the header row.
					drDetail["TAX"] = 0;
					drDetail["DISC_PERCENT"] = SOQUODET.DISC_PERCENT;
					drDetail["DISSECTION"] = SOQUODET.DISSECTION;
					drDetail["DISSECTION_COS"] = SOQUODET.DISSECTION_COS;
					drDetail["DELIVERY_DATE"] = SOQUODET.DELIVERY_DATE;
					drDetail["BATCH"] = string.Empty;
					// Reverses the line types saved by CreateSOQUODET. "E" and "C" become
					// components ("C"), "X" becomes "A", "R" becomes "B", and everything else is a
					// normal line ("N").
					if (SOQUODET.L_TYPE.Equals("E")) drDetail["LINE_TYPE"] = "C"; else if (SOQUODET.L_TYPE.Equals("C")) drDetail["LINE_TYPE"] = "C"; else if (SOQUODET.L_TYPE.Equals("X")) drDetail["LINE_TYPE"] = "A"; else if (SOQUODET.L_TYPE.Equals("R")) drDetail["LINE_TYPE"] = "B"; else drDetail["LINE_TYPE"] = "N";
					drDetail["COMPONENT_HISTORY"] = SOQUODET.L_HIST;
					drDetail["COMPONENT_PRINT"] = SOQUODET.L_PRINT;

					drDetail["SPARE_DATE_1"] = Convert.ToDateTime("01/01/1900");

					dsSOImport.Tables["DETAIL"].Rows.Add(drDetail);
				}
				dsSOImport.AcceptChanges();
			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				rc = rc + ex.Message;
			}

		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.PopulateDataToImport - LogPoint: 59999");
		    return rc;
		}

		/// <summary>
		/// Deletes the quote's tax detail rows, lines and header, as CancelQuote does. It returns
		/// the error text on failure rather than throwing; the rollback runs with an empty message
		/// so no extra error row is added.
		/// </summary>
		private string RemoveQuoteFromQuotationFiles(string sQuoteNumber)
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.RemoveQuoteFromQuotationFiles - LogPoint: 50000");
			string rc = string.Empty;

			try {
				SYSVARS.Clear();
				SYSVARS.Reread();
				dataClass.ExecuteScalar("DELETE FROM SYSDTTAX WHERE [TRAN_TYPE] = 'SQ' AND [CODE] = @Param", sQuoteNumber);
				dataClass.ExecuteScalar("DELETE FROM SOQUODET WHERE [QUOTE_NO] = @Param", sQuoteNumber);
				dataClass.ExecuteScalar("DELETE FROM SOQUOHEA WHERE [QUOTE_NO] = @Param", sQuoteNumber);
				SYSVARS.Unlock();
			} catch (Exception ex) {
				dataClass.logTrace.WriteException(ex);
				rc = "ETSQ.RemoveQuoteFromQuotationFiles: Ex:" + ex.Message.ToString();
				TranUpdateException("", false);
			}
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.RemoveQuoteFromQuotationFiles - LogPoint: 59999");
		    return rc;
		}

		/// <summary>
		/// Closes SYSVARS after a standalone CancelQuote; returns at once when it was not opened.
		/// </summary>
		internal void CloseQuoteCancelTables()
		{
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CloseQuoteCancelTables - LogPoint: 50000");
			if (!bTablesOpened) return;

			SYSVARS.Close();

			bTablesOpened = false;
		    dataClass.logTrace.WriteInformation("MidaLix.ETSQ.CloseQuoteCancelTables - LogPoint: 59999");
		}

		#endregion

		#region "ReleaseQuote Data"
		/// <summary>
		/// The import DataSet being processed; MainLoop sets it, ReadLine reads it, and MainLoop
		/// may append a discount row to its DETAIL table.
		/// </summary>
		internal DataSet importDataSet = new DataSet();
		internal DataTable ImportTable = new DataTable();
		internal DataTable dtTaxDetails = new DataTable();

		internal string sQuoteNumber = string.Empty;
		/// <summary>
		/// Last main line number and last assembly or component number seen, used by ValidateData
		/// to check that supplied line numbers run in sequence.
		/// </summary>
		internal decimal dcLastLineNumber = 0;
		internal decimal dcLastCompLine = 0;
		internal bool bAssembly = false;
		internal bool bComponent = false;
		internal bool bExplode = false;
		internal bool bBuild = false;
		internal bool bProcessAssembly = false;
		/// <summary>
		/// Line type of the current row; ValidateData sets it per row, and ReadLine sets it for
		/// CreateSOQUODET.
		/// </summary>
		internal string sLineType = string.Empty;
		internal string sComponentPrint = string.Empty;
		internal string sComponentHistory = string.Empty;
		internal string READ_HEADER_SPARE_STR = string.Empty;
		/// <summary>
		/// Saved on the line; "C" marks a contract price, and it is empty when the price came from
		/// elsewhere.
		/// </summary>
		internal string USED_PRICE = string.Empty;
		/// <summary>
		/// Set by initVariables from the company name; chooses the sales branch as the numbering
		/// branch.
		/// </summary>
		public bool bCyretro = false;
		#endregion

		internal string SYSCONT_SYSTEM_WIDE_NOS = string.Empty;
		/// <summary>
		/// The error table of the current MainLoop or ReleaseQuote, so helpers without a table
		/// parameter can add rows.
		/// </summary>
		internal DataTable dtErrors;
		/// <summary>
		/// True only between a successful number allocation and the save that uses it.
		/// </summary>
		bool TRANS_ALLOCATED = false;

		/// <summary>
		/// Cached history insert statements, built on first use by the two history transfer
		/// methods.
		/// </summary>
		internal string SQLInsertSOHISQHD = "";
		internal string SQLInsertSOHISQDT = "";
	}
}
