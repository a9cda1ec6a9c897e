/*
 * Wraps an inner ZALROTIX object, held in the private `invoice` field, behind two entry points:
 * updating a transaction and producing an invoice document. Each entry point has an initialise
 * call that shares the caller's SqlInterface, checks the connection by reading syscont, and sets a
 * flag. The matching working call refuses to run until that flag is set. UpdateTransaction fills a
 * reused DataSet with ARTRANS, ARDETAIL and Errors tables through the inner object. PrintInvoice
 * has the inner object build the invoice data, exports it to a document store through the report
 * handler, and reads the stored bytes back; ReprintInvoice only reads back a document already
 * stored. The one Errors table is shared by both paths, and failures these methods catch are
 * recorded there as rows rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brarara;
using TalvaLia;
using ETARReceiptsX64;
using BridaRex;
using System.IO;
using AlroRia;
using System.Text;
using MireFen;

namespace MidaLix
{
    /// <summary>
    /// Summary description for Invoice.
    /// </summary>
    public partial class Invoice
    {
        #region Declarations

        /// <summary>
        /// A second ZALROTIX instance, separate from the private `invoice` field that the methods
        /// below call and log through.
        /// </summary>
        internal ZALROTIX zalrotix = new ZALROTIX();
        /// <summary>
        /// Gets its own trace log in the constructor, under the same name as the inner object's
        /// log.
        /// </summary>
        internal clsDataClass dataClass = new clsDataClass();
        internal clsDiscountTax PriceDiscTaxAPI;

        #region Private Variables
        /// <summary>
        /// The inner object that does the transaction, print and error-row work. The public methods
        /// here hand it the SQL interface, call it, and write to its trace log.
        /// </summary>
        private ZALROTIX invoice = new ZALROTIX();
        private ARReceiptsX64 arReceipts = null;
        private SqlInterface sqlInterface = null;
        private ETSignonX64 signon = null;
        /// <summary>
        /// Reused by every UpdateTransaction call: its tables are removed and replaced each time. A
        /// caller still holding the set from an earlier call therefore sees it change.
        /// </summary>
        private DataSet dsReturn = new DataSet();
        /// <summary>
        /// One error table shared by UpdateTransaction and PrintInvoice. A DataTable can belong to
        /// only one DataSet at a time, so each call first detaches it from whichever set last held
        /// it, then attaches it to the set it returns.
        /// </summary>
        private DataTable dtErrors = new DataTable("Errors");
        /// <summary>
        /// UpdateTransaction does no work while this is false. Only an inner initialise result of
        /// exactly "OK" sets it to true.
        /// </summary>
        private bool bUpdateTransactionInitialised = false;
        /// <summary>
        /// PrintInvoice returns null while this is false. It is set from the print initialise
        /// result in the same way as the update flag.
        /// </summary>
        private bool bPrintInvoiceInitialised = false;
        private bool bImportInvoiceInitialised = false;
        /// <summary>
        /// Stored by the print initialise. sNexusPath is later handed to getDocumentDatabase, and
        /// sTemplatePath is joined with the inner object's template file name.
        /// </summary>
        private string sNexusPath = string.Empty;
        private string sSchemaPath = string.Empty;
        private string sTemplatePath = string.Empty;
        /// <summary>
        /// Document store connection settings, passed to both the report export and the document
        /// handler. getDocumentDatabase is called only while sDocumentDatabase is still blank.
        /// </summary>
        private string sDocumentServer = string.Empty;
        private string sDocumentDatabase = string.Empty;
        private string sDocumentUser = string.Empty;
        private string sDocumentPassword = string.Empty;
        /// <summary>
        /// Handed by ref to the inner print initialise and print calls, then given to the report
        /// handler as its data.
        /// </summary>
        DataSet dsStockInvoice = new DataSet();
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
        private decimal thisCost = 0.00M;

        #region Declarations for stored procedures parameter value constants
        /// <summary>
        /// Comparison codes for stored-procedure parameters, numbered 1 to 6, with 0 meaning the
        /// parameter is not used.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;
        private bool FOUND = false;
        #endregion

        private string sSqlString = string.Empty;
        private StringBuilder sSQLUpdate = new StringBuilder();
        private StringBuilder sSQLSelect = new StringBuilder();
        private StringBuilder sSQLInsert = new StringBuilder();
        private StringBuilder sSQLDelete = new StringBuilder();
        private SqlDataAdapter DbDataAdapter = new SqlDataAdapter();
        private SqlCommand DbCommand = new SqlCommand();
        private SqlDataReader rdr;
        #endregion

        #region User Defined Variables
        /// <summary>
        /// Header values, then LINE_ values for one detail line. Amounts default to zero, the
        /// exchange rate to 1, and dates to DateTime.MinValue.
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
        private decimal EXCHANGE_RATE = 1.0000M;
        private decimal DISC_PERCENT = 0.00M;
        private decimal RECEIPT_AMOUNT = 0.00M;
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

        internal Apcheque APCHEQUE = null;
        internal Ardeliv ARDELIV = null;
        internal Ardissec ARDISSEC = null;
        internal Arglint ARGLINT = null;
        internal Armaster ARMASTER = null;
        internal Arsales ARSALES = null;
        internal Ardebstk ARDEBSTK = null;
        internal Arhishea ARHISHEA = null;
        internal Arhisdet ARHISDET = null;
        internal Artrans ARTRANS = null;
        internal Ardepsit ARDEPSIT = null;
        internal Arpaymnt ARPAYMNT = null;
        internal Arrecode ARRECODE = null;
        internal Arrescod ARRESCOD = null;
        internal Sabatch SABATCH = null;
        internal Sabatext SABATEXT = null;
        internal Sacstchg SACSTCHG = null;
        internal Saextdet SAEXTDET = null;
        internal Salocmas SALOCMAS = null;
        internal Samaster SAMASTER = null;
        internal Sacusstk SACUSSTK = null;
        internal Saprdgrp SAPRDGRP = null;
        internal Sastkloc SASTKLOC = null;
        internal Sastkloc SASTKLOCDef = null;
        internal Satrans SATRANS = null;
        internal Sawhouse SAWHOUSE = null;
        internal Sysbrnch SYSBRNCH = null;
        internal Syscont SYSCONT = null;
        internal Sysdeflt SYSDEFLT = null;
        internal Sysdesc SYSDESC = null;
        internal Sysdttax SYSDTTAX = null;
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
        internal Sysbank SYSBANK = null;
        internal Cbhistry CBHISTRY = null;

        internal NEXSAC NexSAC;
        internal TranNum TranNUM;

        internal bool MULTI_WAREHOUSE = false;
        internal bool SYSCONT_SA_COST_AUDIT = false;
        internal string SA_Sales_Branch_Def = String.Empty;

        internal bool bArmaster = false;
        internal bool bSysbrnch = false;
        internal bool bSamaster = false;
        internal bool bSawhouse = false;
        internal bool bSaBatch = false;
        internal bool bSalocmas = false;
        internal bool bSalesBranchWasBlank = false;

        internal int iFieldIndex = 0;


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

        /// <summary>
        /// Both start at -1, which no valid column position can be.
        /// </summary>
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
            // Every log call in the methods below goes through this inner log, not through the one
            // set on the outer dataClass on the next line.
            this.invoice.dataClass.logTrace = new Brarara.EtLogTrace("MidaLixInvoice");
            this.dataClass.logTrace = new Brarara.EtLogTrace("MidaLixInvoice");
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
            // Adds logging around testConnection. A false result writes a critical SYSCONT
            // message, whether the query failed or simply returned no rows.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SQLConnectionOK - LogPoint: 50000");

            string sMsg = string.Empty;
            if (testConnection())
            {
                this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SQLConnectionOK - LogPoint: 59000");
                return true;
            }

            sMsg += "Cannot find SYSCONT record:";
            this.invoice.dataClass.logTrace.WriteCritical(sMsg);

            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.SQLConnectionOK - LogPoint: 59001");
            return false;
        }

        /// <summary>
        /// Test the SQL Connection
        /// </summary>
        /// <returns>bool</returns>
        private bool testConnection()
        {
            // The connection counts as good only when a query of the whole syscont table succeeds
            // and returns at least one row. A query exception is logged and turned into false
            // instead of being passed on.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.testConnection - LogPoint: 50000");

            StringBuilder sbSQL = new StringBuilder();
            SqlCommand sqlCommand = new SqlCommand();
            sbSQL.Length = 0;
            sbSQL.Append("SELECT * FROM syscont");

            sqlCommand.CommandText = sbSQL.ToString();
            
            sqlCommand.Parameters.Clear();

            // Uses the connection held by the shared SqlInterface. If that connection is closed,
            // the adapter opens it for the fill and closes it again afterwards.
            sqlCommand.Connection = this.sqlInterface.dbConnection;

            SqlDataAdapter dbDataAdapter = new SqlDataAdapter();
            dbDataAdapter.SelectCommand = sqlCommand;

            DataTable dtTemp = new DataTable();

            try
            {
                // BeginLoadData suspends constraint checks and index upkeep while the rows load,
                // and EndLoadData restores them.
                dtTemp.BeginLoadData();
                dtTemp.Rows.Clear();
                dbDataAdapter.Fill(dtTemp);
                dtTemp.EndLoadData();
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);

                string sMsg = ex.Message + ";";

                this.invoice.dataClass.logTrace.WriteCritical(sMsg);
                return false;
            }

            // An empty syscont table is treated as a failed connection even though the query
            // itself ran.
            if (dtTemp.Rows.Count < 1) return false;

            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.testConnection - LogPoint: 59999");
            return true;
        }
        #endregion
        #endregion

        #region User Defined Methods

        /// <summary>
        /// Initialise the ZALROTIX transaction update
        /// </summary>
        /// <param name="sqlInterface">SQL Interface.</param>
        /// <returns>string</returns>
        public string ZALROTIXTransactionUpdate_Initialise(ref SqlInterface sqlInterface)
        {
            // Steps run in this order: share the interface, check the connection, set up the error
            // table, then run the inner initialise. Only an inner result of exactly "OK" enables
            // UpdateTransaction.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ZALROTIXTransactionUpdate_Initialise - LogPoint: 50000");

            // The interface is handed to this object (whose connection the check tests) and to the
            // inner object before the connection check, so the inner object has it even when the
            // check fails.
            this.invoice.dataClass.sqlInterface = this.sqlInterface = sqlInterface;

            // Returns before the flag is assigned. A connection failure here therefore leaves the
            // result of an earlier successful initialise in effect.
            if (!SQLConnectionOK()) return "No SQL connection";

            // The column count keeps the error columns from being built twice. The table object
            // and its columns persist across calls; only the rows are cleared.
            if (this.dtErrors.Columns.Count < 4) initialiseErrorTable();

            string sReturn = this.invoice.UpdateTransaction_Initialise();

            // Any other string, even "OK" followed by more text, leaves updates disabled. The
            // string is returned to the caller either way.
            this.bUpdateTransactionInitialised = sReturn.Equals("OK");

            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ZALROTIXTransactionUpdate_Initialise - LogPoint: 59999");
            return sReturn;
        }

        /// <summary>
        /// Update the ZALROTIX records for the given invoice number
        /// </summary>
        /// <param name="sInvoiceNumber">sInvoiceNumber</param>
        /// <returns>DataSet</returns>
        public DataSet UpdateTransaction(string sInvoiceNumber)
        {
            // sInvoiceNumber must not be null, since it is trimmed here for the log before any
            // catch. The inner call receives it trimmed on both sides.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.UpdateTransaction - TRAN NO: " + sInvoiceNumber.TrimEnd() + " - LogPoint: 50000");

            if (this.dsReturn.Tables.Count > 0)
            {
                // Tables are removed from the last index down, so removing one never shifts the
                // index of a table still to be visited.
                for (int i = this.dsReturn.Tables.Count - 1; i >= 0; i--)
                {
                    this.dsReturn.Tables.Remove(this.dsReturn.Tables[i].TableName);
                }
            }

            // The error rows are cleared on every call, so the returned Errors table holds only
            // this call's results. It is the same table object each time, not a new one, so it is
            // first taken out of the set that PrintInvoice last returned it in.
            if (this.dtErrors.DataSet != null) this.dtErrors.DataSet.Tables.Remove(this.dtErrors);
            this.dtErrors.Clear();

            if (this.dtErrors.Columns.Count < 4) initialiseErrorTable();

            // Without a successful initialise, the result still carries the three expected table
            // names: empty ARTRANS and ARDETAIL tables plus an ARUPD200 error. Callers can
            // therefore read it the same way as a real result.
            if (!this.bUpdateTransactionInitialised)
            {
                this.invoice.dataClass.logTrace.WriteCritical("MidaLix.Invoice.UpdateTransaction: ZALROTIXTransactionUpdate_Initialise method has not been called");

                this.invoice.AddError(ref this.dtErrors, "ARUPD200", "Calling application", "ZALROTIXTransactionUpdate_Initialise method has not been called", "I");

                // Marks the error rows as unchanged before they are handed back.
                this.dtErrors.AcceptChanges();

                DataTable dtTemp1 = new DataTable("ARTRANS");
                DataTable dtTemp2 = new DataTable("ARDETAIL");

                this.dsReturn.Tables.Add(dtTemp1);
                this.dsReturn.Tables.Add(dtTemp2);
                this.dsReturn.Tables.Add(this.dtErrors);
                return this.dsReturn;
            }

            // Clone copies only the inner object's column layout, not its rows. The inner update
            // then receives the whole set by ref.
            DataTable dtArtrans = this.invoice.dtArtrans.Clone();
            DataTable dtArdetail = this.invoice.dtArdetail.Clone();

            this.dsReturn.Tables.Add(dtArtrans);
            this.dsReturn.Tables.Add(dtArdetail);
            this.dsReturn.Tables.Add(this.dtErrors);
            try
            {
                // Any result other than "OK" is recorded as ARUPD201. If the inner object reports
                // its tables still open, they are closed here; a failure while closing becomes
                // warning ARUPD202 instead of being thrown.
                string sReturn = this.invoice.UpdateTransaction(sInvoiceNumber.Trim(), ref this.dsReturn);

                if (!sReturn.Equals("OK"))
                {
                    this.invoice.AddError(ref this.dtErrors, "ARUPD201", "Application error", sReturn, "I");

                    this.invoice.dataClass.logTrace.WriteCritical(sReturn);

                    if (this.invoice.TablesOpened)
                    {
                        try
                        {
                            this.invoice.UpdateTransactionCloseTables();
                        }
                        catch (Exception ex)
                        {
                            this.invoice.dataClass.logTrace.WriteException(ex);
                            this.invoice.AddError(ref this.dtErrors, "ARUPD202", "Application warning", "Error closing Nexus Tables - " + ex.Message.ToString(), "W");
                        }
                    }

                    this.dtErrors.AcceptChanges();
                    return this.dsReturn;
                }
            }
            catch (RecordUpdateException) 
            {
                // A RecordUpdateException adds no error row. PriceDiscTaxCloseConnection is called
                // and the set is returned as it stands.
                this.invoice.PriceDiscTaxCloseConnection();
            }
            catch (Exception ex)
            {
                // Any other exception closes the same connection and is recorded as ARUPD204 with
                // its message, so the caller gets the set back instead of the exception.
                this.invoice.PriceDiscTaxCloseConnection();
                this.invoice.dataClass.logTrace.WriteException(ex);
                this.invoice.AddError(ref this.dtErrors, "ARUPD204", "Application error", "Invoice.UpdateTransaction: Ex: " + ex.Message.ToString(), "I");
            }
            this.dtErrors.AcceptChanges();

            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.UpdateTransaction - LogPoint: 59999");
            return this.dsReturn;
        }

        /// <summary>
        /// Initialise ZALROTIXPrintInvoice
        /// </summary>
        /// <param name="sqlInterface">SQL Interface</param>
        /// <returns>string</returns>
        public string ZALROTIXPrintInvoice_Initialise(ref SqlInterface sqlInterface)
        {
            // Uses the running executable's folder for all three paths: production XML, schema and
            // template.
            string sDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            return ZALROTIXPrintInvoice_Initialise(sDirectory, sDirectory, sDirectory, ref sqlInterface);
        }

        /// <summary>
        /// Initialise ZALROTIXPrintInvoice
        /// </summary>
        /// <param name="sPathToProductionXML">Path to Production XML file</param>
        /// <param name="sPathToXMLSchema">Path to the XML Schema file</param>
        /// <param name="sPathToTemplate">Path to the Template file</param>
        /// <param name="sqlInterface">SQL Interface</param>
        /// <returns>string</returns>
        public string ZALROTIXPrintInvoice_Initialise(string sPathToProductionXML, 
                                                  string sPathToXMLSchema, 
                                                  string sPathToTemplate,
                                                  ref SqlInterface sqlInterface)
        {
            // Follows the same order as the update initialise: share the interface, check the
            // connection, then store the paths before the inner call.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ZALROTIXPrintInvoice_Initialise - LogPoint: 50000");

            this.invoice.dataClass.sqlInterface = this.sqlInterface = sqlInterface;

            if (!SQLConnectionOK()) return "No SQL connection";

            // The paths are stored only after the connection check passes. sNexusPath is read
            // later for the document store settings, and sTemplatePath for the template file.
            this.sNexusPath = sPathToProductionXML;
            this.sSchemaPath = sPathToXMLSchema;
            this.sTemplatePath = sPathToTemplate;

            if (this.dtErrors.Columns.Count < 4) initialiseErrorTable();
            string sReturn = string.Empty;
            try
            {
                // The inner initialise receives dsStockInvoice by ref. PrintInvoice then passes
                // that same set to the inner print for every invoice.
                sReturn = this.invoice.PrintInvoice_Initialise(sPathToProductionXML, sPathToXMLSchema, ref this.dsStockInvoice);
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                // When the call throws, sReturn is still empty, so the result starts with " Ex:".
                // It can never equal "OK", which leaves printing disabled.
                sReturn = sReturn + " Ex:" + ex.Message.ToString();
            }

            this.bPrintInvoiceInitialised = sReturn.Equals("OK");

            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ZALROTIXPrintInvoice_Initialise - LogPoint: 59999");
            return sReturn;
        }

        /// <summary>
        /// Print the Invoice
        /// </summary>
        /// <param name="sInvoiceNumber">sInvoiceNumber</param>
        /// <param name="dsReturn">dsReturn</param>
        /// <returns>Byte[]</returns>
        public Byte[] PrintInvoice(string sInvoiceNumber, ref DataSet dsReturn)
        {
            // Passes an empty template name, which the inner print call receives unchanged.
            return PrintInvoice(sInvoiceNumber, ref dsReturn, string.Empty);
        }

        /// <summary>
        /// Print the Invoice
        /// </summary>
        /// <param name="sInvoiceNumber">sInvoiceNumber</param>
        /// <param name="dsReturn">dsReturn</param>
        /// <returns>Byte[]</returns>
        public Byte[] PrintInvoice(string sInvoiceNumber, ref DataSet dsReturn, string sTemplate)
        {
            // Unlike UpdateTransaction, this fills the caller's own set after removing every table
            // it held. It returns the stored document bytes, or null when it is not initialised or
            // an error was recorded before the export.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.PrintInvoice - INVOICE NO: " + sInvoiceNumber.TrimEnd() + " - LogPoint: 50000");

            if (dsReturn.Tables.Count > 0)
            {
                for (int i = dsReturn.Tables.Count - 1; i >= 0; i--)
                {
                    dsReturn.Tables.Remove(dsReturn.Tables[i].TableName);
                }
            }
            // This shares the same error table as UpdateTransaction, so a print call clears any
            // errors still held from an earlier update, and takes the table out of the set that
            // call returned it in.
            if (this.dtErrors.DataSet != null) this.dtErrors.DataSet.Tables.Remove(this.dtErrors);
            this.dtErrors.Clear();

            if (this.dtErrors.Columns.Count < 4) initialiseErrorTable();

            // Not initialised: the caller's set gets empty ARTRANS and ARDETAIL tables plus an
            // INPRT200 error, and no bytes are returned.
            if (!this.bPrintInvoiceInitialised)
            {
                this.invoice.dataClass.logTrace.WriteCritical("MidaLix.Invoice.PrintInvoice: ZALROTIXPrintInvoice_Initialise method has not been called");

                this.invoice.AddError(ref this.dtErrors, "INPRT200", "Calling application", "ZALROTIXPrintInvoice_Initialise method has not been called", "I");

                this.dtErrors.AcceptChanges();

                DataTable dtTemp1 = new DataTable("ARTRANS");
                DataTable dtTemp2 = new DataTable("ARDETAIL");

                dsReturn.Tables.Add(dtTemp1);
                dsReturn.Tables.Add(dtTemp2);
                dsReturn.Tables.Add(this.dtErrors);
                return null;
            }

            string sReturn = "";
            try
            {
                // The inner print receives dsStockInvoice by ref together with the template name,
                // which may be empty. Any result other than "OK" is recorded as INPRT201.
                sReturn = this.invoice.PrintInvoice(sInvoiceNumber.Trim(), ref this.dsStockInvoice, sTemplate);

                if (!sReturn.Equals("OK"))
                {
                    this.invoice.AddError(ref this.dtErrors, "INPRT201", "Application error", sReturn, "I");
                    this.invoice.dataClass.logTrace.WriteCritical("MidaLix.Invoice.PrintInvoice: " + sReturn);
                }
            }
            catch(RecordUpdateException)
            {
            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                this.invoice.AddError(ref this.dtErrors, "INPRT202", "Application error", "invoice.PrintInvoice: Exception - Ex:" + ex.Message.ToString(), "I");
            }
            // Any error row stops the method before the export and returns null with empty tables.
            // No document is written for a print that failed here.
            if (this.dtErrors.Rows.Count > 0)
            {
                this.dtErrors.AcceptChanges();

                DataTable dtTemp1 = new DataTable("ARTRANS");
                DataTable dtTemp2 = new DataTable("ARDETAIL");

                dsReturn.Tables.Add(dtTemp1);
                dsReturn.Tables.Add(dtTemp2);
                dsReturn.Tables.Add(this.dtErrors);
                return null;
            }

            // Copy takes the rows as well as the columns, unlike the Clone in UpdateTransaction.
            // The caller gets the inner object's tables as they stand after the print.
            DataTable dtArtrans = this.invoice.dtArtrans.Copy();
            DataTable dtArdetail = this.invoice.dtArdetail.Copy();

            dsReturn.Tables.Add(dtArtrans);
            dsReturn.Tables.Add(dtArdetail);
            dsReturn.Tables.Add(this.dtErrors);
            // Joins the template folder set at initialise with the inner object's file name. For
            // example, folder C:\T and name X give C:\T\X; if the name is itself a rooted path,
            // Path.Combine returns the name alone.
            string sInvoiceTemplate = System.IO.Path.Combine(this.sTemplatePath, this.invoice.SInvoiceTemplate);

            // The document store settings are looked up from sNexusPath only while the database
            // name is blank, so later calls on this object reuse them.
            if (this.sDocumentDatabase.Trim().Equals(string.Empty)) getDocumentDatabase(this.sNexusPath);

            try
            {
                // The report handler takes its data from a member reached through its type, so
                // dsStockInvoice is placed there just before the export.
                ETFReportHandler.ETFReportHandler.dsFastReport = dsStockInvoice;

                // The debtor and transaction number come from the first ARTRANS row, so this path
                // needs the copied ARTRANS table to hold at least one row.
                sReturn = ETFReportHandler.ETFReportHandler.ExportDocumentToDocCentre(
                                                            sInvoiceTemplate,
                                                            "SAINVRPT",
                                                            string.Empty,
                                                            1,
                                                            this.sDocumentServer,
                                                            this.sDocumentDatabase,
                                                            this.sDocumentUser,
                                                            this.sDocumentPassword,
                                                            "DOCUMENT_KEY_PLACEHOLDER",
                                                            2011.12M,
                                                            "SA",
                                                            dtArtrans.Rows[0]["DEBTOR"].ToString(),
                                                            dtArtrans.Rows[0]["TRAN_NO"].ToString(),
                                                            "SYS",
                                                            "0"
                );

            }
            catch (Exception ex)
            {
                this.invoice.dataClass.logTrace.WriteException(ex);
                this.invoice.AddError(ref this.dtErrors, "INPRT203", "Application error", "invoice.PrintInvoice: ExportDocumentToDocCentre Exception - Ex:" + ex.Message.ToString(), "I");
            }

            // An empty result and "OK" both count as success; any other result becomes INPRT204.
            // These errors do not stop the read-back below, and they still reach the caller
            // because the Errors table already sits in the caller's set.
            if (sReturn != "" && sReturn != "OK")
            {
                this.invoice.AddError(ref this.dtErrors, "INPRT204", "Application error", "invoice.PrintInvoice - Error: " + sReturn, "I");
                this.invoice.dataClass.logTrace.WriteCritical("MidaLix.Invoice.PrintInvoice: " + sReturn);
            }
            // Connects to the same document store, with the same settings, that the export just
            // wrote to.
            clsDocumentHandler.clsDocumentHandler hDocuments = new
            clsDocumentHandler.clsDocumentHandler(
                                    this.sDocumentServer,
                                    this.sDocumentDatabase,
                                    this.sDocumentUser,
                                    this.sDocumentPassword,
                                    "DOCUMENT_KEY_PLACEHOLDER");
            string sSQLKeyName = string.Empty;
            // Reads the document back by type SAINVRPT and the right-trimmed TRAN_NO of the first
            // ARTRANS row, which is the key the export was given.
            Byte[] aBinary = hDocuments.GetDocument("SAINVRPT", dtArtrans.Rows[0]["TRAN_NO"].ToString().TrimEnd(), ref sSQLKeyName, -1);
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.PrintInvoice - LogPoint: 59999");
            return aBinary;
        }


        //Function to reprint an already printed Document.
        public Byte[] ReprintInvoice(string sNexusSettingsPath, string sInvoiceNumber)
        {
            // Needs no initialise call and no SQL check. Settings already loaded by an earlier
            // print on this object take precedence over sNexusSettingsPath, which is read only
            // while the database name is blank.
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ReprintInvoice - INVOICE NO: " + sInvoiceNumber.TrimEnd() + " - LogPoint: 50000");

            if (this.sDocumentDatabase.Trim().Equals(string.Empty)) getDocumentDatabase(sNexusSettingsPath);

            clsDocumentHandler.clsDocumentHandler hDocuments = new
            clsDocumentHandler.clsDocumentHandler(
                                    this.sDocumentServer,
                                    this.sDocumentDatabase,
                                    this.sDocumentUser,
                                    this.sDocumentPassword,
                                    "DOCUMENT_KEY_PLACEHOLDER");
            string sSQLKeyName = string.Empty;
            // Reads the stored SAINVRPT document for the right-trimmed invoice number and returns
            // its bytes directly.
            Byte[] aBinary = hDocuments.GetDocument("SAINVRPT", sInvoiceNumber.TrimEnd(), ref sSQLKeyName, -1);
            this.invoice.dataClass.logTrace.WriteInformation("MidaLix.Invoice.ReprintInvoice - LogPoint: 59999");
            return aBinary;
        }

        #endregion
    }
}
