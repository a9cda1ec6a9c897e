/*
 * Holds the state of one Invoice instance: connection and logger objects, flags for which
 * initialise steps have run, the header and line values of the transaction being imported, table
 * record objects, and per-line amounts and batch and location counters. The constructor gives
 * trace loggers to both the class's own data class and the data class of the invoice ZALROTIX, and
 * the connection check writes every log point through the latter. SQLConnectionOK asks
 * testConnection to read the syscont table over sqlInterface's connection, and treats a query that
 * fails or returns no rows as a failed connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brarara;
using ETARReceiptsX64;
using BridaRex;
using MireFen;

namespace FennoRel
{
    /// <summary>
    /// Summary description for Invoice.
    /// </summary>
    public partial class Invoice
    {
        #region Declarations

        /// <summary>
        /// Two separate ZALROTIX instances are kept: zalrotix here, and invoice below, the one
        /// whose data class the constructor and the connection check log through.
        /// </summary>
        internal ZALROTIX zalrotix = new ZALROTIX();
        internal clsDataClass dataClass = new clsDataClass();
        internal clsDiscountTax PriceDiscTaxAPI;

        #region Private Variables
        private ZALROTIX invoice = new ZALROTIX();
        private ARReceiptsX64 arReceipts = null;
        private SqlInterface sqlInterface = null;
        private ETSignonX64 signon = null;
        private DataSet dsReturn = new DataSet();
        /// <summary>
        /// The tables are named "Errors", "ARTRANS" and "ARDETAIL", the names under which callers
        /// find them in the DataSet the import returns.
        /// </summary>
        private DataTable dtErrors = new DataTable("Errors");
        private bool bImportInvoiceInitialised = false;
        internal DataTable dtArtrans = new DataTable("ARTRANS");
        internal DataTable dtArdetail = new DataTable("ARDETAIL");
        internal string sReturn = string.Empty;
        internal bool bCyretro = false;
        private bool bCreditStatusInitialised = false;
        private bool bCashUpInitialised = false;
        internal string sLoggedInUser = string.Empty;
        internal int iLoggedInUser = 0;
        #endregion

        #region SQL stored procedures and related functions defined here
        internal SqlCommand dbCommandSqlStoredProcedure = new SqlCommand();

        #region Declarations for stored procedures parameter value constants
        private bool FOUND = false;
        #endregion

        #endregion

        #region User Defined Variables
        /// <summary>
        /// Header fields start at empty, zero or DateTime.MinValue defaults, with the two
        /// exceptions below.
        /// </summary>
        private bool UPDATE_INVOICE = false;
        private string INC_PRICE = string.Empty;
        private string INC_WAREHOUSE = string.Empty;
        private string CUSTOMER_SPECIFIC = string.Empty;
        private string ADDRESS_TYPE = string.Empty;
        private decimal DELIV_NUM = 0.00M;
        private string SUB_SET_NUM = string.Empty;
        private string SUPPLIED_LINE_NUMBERS = string.Empty;
        private string TRAN_NO = string.Empty;
        private string APPLY_TRAN_NO = string.Empty;
        private string CALCULATETAX = string.Empty;
        private decimal WEBORDERID = 0.00M;
        private string DEBTOR = string.Empty;
        private string BRANCH = string.Empty;
        private string SALES_BRANCH = string.Empty;
        private string DEL_NAME = string.Empty;
        private string DEL_ADDRESS1 = string.Empty;
        private string DEL_ADDRESS2 = string.Empty;
        private string DEL_ADDRESS3 = string.Empty;
        private string DEL_SUBURB = string.Empty;
        private string DEL_POST_CODE = string.Empty;
        private string DEL_COUNTRY = string.Empty;
        private System.DateTime DATE_RAISED = DateTime.MinValue.Date;
        private string CUST_ORDER = string.Empty;
        private string COMMENT1 = string.Empty;
        private string COMMENT2 = string.Empty;
        private string CONTACT = string.Empty;
        private string SALESMAN = string.Empty;
        private string WAREHOUSE = string.Empty;
        private string EXCHANGE_CODE = string.Empty;
        /// <summary>
        /// EXCHANGE_RATE starts at 1.0000 rather than zero.
        /// </summary>
        private decimal EXCHANGE_RATE = 1.0000M;
        private decimal DISC_PERCENT = 0.00M;
        private decimal RECEIPT_AMOUNT = 0.00M;
        /// <summary>
        /// RECEIPT_TYPE starts as "EFT" rather than empty.
        /// </summary>
        private string RECEIPT_TYPE = "EFT";
        private int AGE = 0;
        private int DEFER_PERIODS = 0;
        private decimal SPARE_NUM_1 = 0.00M;
        private decimal SPARE_NUM_2 = 0.00M;
        private decimal SPARE_NUM_3 = 0.00M;
        private decimal SPARE_NUM_4 = 0.00M;
        private decimal SPARE_NUM_5 = 0.00M;
        private decimal SPARE_NUM_6 = 0.00M;
        private System.DateTime SPARE_DATE_1 = DateTime.MinValue.Date;
        private string SPARE_STR = string.Empty;
        /// <summary>
        /// The LINE_ fields hold the same kind of values for one detail line, all starting at
        /// empty, zero or DateTime.MinValue.
        /// </summary>
        private string LINE_CUST_ORDER = string.Empty;
        private string LINE_SUB_SET_NUM = string.Empty;
        private string LINE_TRAN_NO = string.Empty;
        private decimal LINE_NUMBER = 0.00M;
        private string LINE_DEBTOR = string.Empty;
        private string LINE_BRANCH = string.Empty;
        private string LINE_WAREHOUSE = string.Empty;
        private string LINE_ITEM = string.Empty;
        private string LINE_DESCRIPTION = string.Empty;
        private decimal LINE_QUANTITY = 0.00M;
        private decimal LINE_PRICE_CODE = 0.00M;
        private decimal LINE_PRICE = 0.00M;
        private decimal LINE_TAX = 0.00M;
        private decimal LINE_MISC_UNIT_COST = 0.00M;
        private decimal LINE_DISC_PERCENT = 0.00M;
        private string LINE_DISSECTION = string.Empty;
        private string LINE_DISSECTION_COS = string.Empty;
        private string LINE_BATCH = string.Empty;
        private string LINE_LOCATION = string.Empty;
        private string LINE_SALES_UNIT = string.Empty;
        private string LINE_REASON_CODE = string.Empty;
        private string LINE_REASON_SUBCODE = string.Empty;
        private string LINE_RETURN_STOCK = string.Empty;
        private decimal LINE_SPARE_NUM_1 = 0.00M;
        private decimal LINE_SPARE_NUM_2 = 0.00M;
        private decimal LINE_SPARE_NUM_3 = 0.00M;
        private decimal LINE_SPARE_NUM_4 = 0.00M;
        private decimal LINE_SPARE_NUM_5 = 0.00M;
        private decimal LINE_SPARE_NUM_6 = 0.00M;
        private System.DateTime LINE_SPARE_DATE_1 = DateTime.MinValue.Date;
        private string LINE_SPARE_STR = string.Empty;
        private string LINE_CUST_ITEM = string.Empty;
        private decimal LINE_CUST_QUANTITY = 0.00M;
        private decimal LINE_CUST_PRICE = 0.00M;
        #endregion

        #region ZALROTIX Variables

        /// <summary>
        /// Table record objects start null; each is its own field, so SASTKLOC and SASTKLOCDef are
        /// two separate records of the same Sastkloc type that can hold two rows at once.
        /// </summary>
        internal Apcheque APCHEQUE = null;
        internal Ardeliv ARDELIV = null;
        internal Ardissec ARDISSEC = null;
        internal Arglint ARGLINT = null;
        internal Armaster ARMASTER = null;
        internal Arsales ARSALES = null;
        internal Arhishea ARHISHEA = null;
        internal Artrans ARTRANS = null;
        internal Ardepsit ARDEPSIT = null;
        internal Arpaymnt ARPAYMNT = null;
        internal Arrecode ARRECODE = null;
        internal Arrescod ARRESCOD = null;
        internal Arcrdmas ARCRDMAS = null;
        internal Sabatch SABATCH = null;
        internal Sacstchg SACSTCHG = null;
        internal Saextdet SAEXTDET = null;
        internal Salocmas SALOCMAS = null;
        internal Samaster SAMASTER = null;
        internal Sacusstk SACUSSTK = null;
        internal Saprdgrp SAPRDGRP = null;
        internal Sastkloc SASTKLOC = null;
        internal Sastkloc SASTKLOCDef = null;
        internal Sawhouse SAWHOUSE = null;
        internal Sysbrnch SYSBRNCH = null;
        internal Syscont SYSCONT = null;
        internal Sysdesc SYSDESC = null;
        internal Sysdttax SYSDTTAX = null;
        internal Systags SYSTAGS = null;
        internal Sysexchn SYSEXCHN = null;
        internal Ardetail ARDETAIL = null;
        internal Sysvars SYSVARS = null;
        internal Syslogon SYSLOGON = null;
        internal Sysbank SYSBANK = null;
        internal Cbhistry CBHISTRY = null;

        internal NEXSAC NexSAC;
        internal TranNum TranNUM;

        internal bool MULTI_WAREHOUSE = false;
        internal bool SYSCONT_SA_COST_AUDIT = false;

        internal bool bArmaster = false;
        internal bool bSysbrnch = false;
        internal bool bSamaster = false;
        internal bool bSawhouse = false;
        internal bool bSaBatch = false;
        internal bool bSalesBranchWasBlank = false;



        internal decimal dcLastLineNumber = 0.00M;
        internal bool bComment = false;
        internal bool bMisc = false;
        internal bool bOther = false;
        internal bool bFreight = false;
        internal bool bStock = false;
        internal bool bBatchItem = false;

        internal decimal nThisNett = 0.00M;
        internal decimal nThisGross = 0.00M;
        internal decimal nThisTax = 0.00M;
        internal decimal nThisDiscount = 0.00M;
        internal decimal nUnitDiscount = 0.00M;
        internal decimal nDefaultPrice = 0.00M;
        internal string USED_PRICE = String.Empty;
        internal bool bBulkDisc = false;

        internal string sDeliveryRun = string.Empty;
        internal int iDropSeq = 1;

        internal int armaster_DELIVERY_RUN1_Ord = -1;
        internal int armaster_DROP_SEQUENCE1_Ord = -1;

        internal bool NEGATIVE_OK = false;
        internal bool NEGATIVE_STOCK = false;

        internal decimal BL_COST = 0.00M;
        internal decimal BL_QTY = 0.00M;
        internal bool LOCATIONS_FOR_BATCHES = false;
        internal int BL_B_COUNT = 0;
        internal int BL_L_COUNT = 0;
        internal int BL_SUB_LINE = 0;
        internal int MAX_BATCHES = 400;
        internal int MAX_LOCATIONS = 400;

        internal bool DOING_NEGATIVE = false;
        internal bool SAVE_COST_CHANGE = false;
        #endregion

        #endregion

        #region Constructors

        public Invoice()
        {
            // The logger on invoice.dataClass must exist before SQLConnectionOK or testConnection
            // run, since every log point there writes through it. this.dataClass gets its own
            // logger under the same name. Both use the one-argument EtLogTrace constructor, so
            // they take its default threshold and targets.
            this.invoice.dataClass.logTrace = new Brarara.EtLogTrace("FennoRelInvoice");
            this.dataClass.logTrace = new Brarara.EtLogTrace("FennoRelInvoice");
        }

        #endregion

        #region Helper Methods

        #region SQL Connection
        /// <summary>
        /// SQL Connection
        /// </summary>
        /// <returns>bool</returns>
        private bool SQLConnectionOK()
        {
            // Log points 50000 on entry and 59000 or 59001 on the two exits let a trace show which
            // way the check went.
            this.invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SQLConnectionOK - LogPoint: 50000");

            string sMsg = string.Empty;
            // Worked case: if the syscont table has one row, testConnection is true and this
            // returns true at log point 59000. If syscont is empty or the query throws, it returns
            // false at 59001.
            if (testConnection())
            {
                this.invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SQLConnectionOK - LogPoint: 59000");
                return true;
            }

            // The same critical message is logged whether syscont was empty or the query threw.
            // When the query threw, testConnection has already logged the exception and its
            // message.
            sMsg += "Cannot find SYSCONT record:";
            this.invoice.dataClass.logTrace.WriteCritical(sMsg);

            this.invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.SQLConnectionOK - LogPoint: 59001");
            return false;
        }

        /// <summary>
        /// Test the SQL Connection
        /// </summary>
        /// <returns>bool</returns>
        private bool testConnection()
        {
            // Log points 50000 and 59999 bracket a successful query. The two false exits write no
            // closing log point.
            this.invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.testConnection - LogPoint: 50000");

            StringBuilder sbSQL = new StringBuilder();
            SqlCommand sqlCommand = new SqlCommand();
            sbSQL.Length = 0;
            // SELECT * reads every syscont row and column, but only the row count is looked at
            // afterwards.
            sbSQL.Append("SELECT * FROM syscont");

            sqlCommand.CommandText = sbSQL.ToString();
            
            sqlCommand.Parameters.Clear();

            // The connection comes from sqlInterface, which must be set before this call. This
            // line is outside the try, so only errors raised by Fill are caught and turned into
            // false.
            sqlCommand.Connection = this.sqlInterface.dbConnection;

            // A SqlDataAdapter opens a closed connection for Fill and closes it again afterwards;
            // a connection that was already open is left open.
            SqlDataAdapter dbDataAdapter = new SqlDataAdapter();
            dbDataAdapter.SelectCommand = sqlCommand;

            DataTable dtTemp = new DataTable();

            try
            {
                // BeginLoadData suspends constraint checks and index upkeep while Fill adds rows,
                // and EndLoadData turns them back on.
                dtTemp.BeginLoadData();
                dtTemp.Rows.Clear();
                dbDataAdapter.Fill(dtTemp);
                dtTemp.EndLoadData();
            }
            catch (Exception ex)
            {
                // Any exception from Fill is logged twice, once as an exception and once as a
                // critical message ending in ";", and then reported as false.
                this.invoice.dataClass.logTrace.WriteException(ex);

                string sMsg = ex.Message + ";";

                this.invoice.dataClass.logTrace.WriteCritical(sMsg);
                return false;
            }

            // A syscont table with zero rows counts as a failed connection even though the query
            // ran.
            if (dtTemp.Rows.Count < 1) return false;

            this.invoice.dataClass.logTrace.WriteInformation("FennoRel.Invoice.testConnection - LogPoint: 59999");
            return true;
        }
        #endregion
        #endregion
    }
}
