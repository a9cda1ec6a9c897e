/*
 * Serves a warehouse-transfer import as its database layer: it builds a SQL Server connection from
 * values in pfx.ini, creates one record object per table on a single shared SqlInterface, then
 * looks up, validates and changes stock records while it collects errors in a DataTable. Each
 * record object holds one current record, so most methods position an object with a Find call and
 * then read or save its fields; the shared FOUND flag and the READ_ fields carry state between
 * calls. A caller constructs it with a transfer type, calls InitialiseRequest (or Initialise then
 * Request_OpenTables), fills the READ_ fields for each import row and runs the validation and
 * allocation methods. Allocation writes saextdet detail rows while raising ALLOCATED on sastkloc
 * and sabatch, and RSB_Reverse_Saextdet_CL undoes those changes for a line. GetReturnDS, or
 * GetReturnDT when LOCK_RECORDS is off, hands back the results and closes the tables and the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LanveTor;
using Brarara;
using clsDocumentHandler;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Text;

namespace TalvaLia
{
    /// <summary>
    /// Implements ITaxDataLayer through the explicit members at the end of the class, which hand
    /// out the same table objects this class positions. One instance serves one transfer type,
    /// fixed in the constructor, and all of its table objects share one connection and one open
    /// transaction through sqlInterface.
    /// </summary>
    class ETDataLayer : ITaxDataLayer
    {
        #region "Global constants and variables"

        #region property variables containing column data for Request Transfer
        /// <summary>
        /// Backing field for EXTDET_TRAN_TYPE. SET_INCREPS_VARIABLES fills it, and the saextdet
        /// scans use it as the TRAN_TYPE part of the start key and as a stop condition, so it must
        /// be set before those scans run.
        /// </summary>
        private string _EXTDET_TRAN_TYPE;
        /// <summary>
        /// Backing field for EXTDET_FINAL_TYPE; SET_INCREPS_VARIABLES sets it only for type "R", so
        /// for other types it keeps its earlier value, null on a fresh instance.
        /// </summary>
        private string _EXTDET_FINAL_TYPE;
        /// <summary>
        /// Backing field for EXTDET_IN_OUT; set to "O" for the "QAS" types by
        /// SET_INCREPS_VARIABLES.
        /// </summary>
        private string _EXTDET_IN_OUT;
        private string _DETFILE_TRAN_NO;
        private string _DETFILE_DESCRIPTION;
        private decimal _DETFILE_LINE_NO;
        private DateTime _DETFILE_DATE;
        private string _DETFILE_WAREHOUSE;
        private string _DETFILE_ITEM;
        /// <summary>
        /// Backing field for BATCH_SOURCE; SET_INCREPS_VARIABLES sets it to "WT" for type "R".
        /// </summary>
        private string _BATCH_SOURCE;
        private string _BATCH_REFERENCE;
        /// <summary>
        /// Backing field for CSTCHG_TRAN_TYPE; set to "WR" for type "R".
        /// </summary>
        private string _CSTCHG_TRAN_TYPE;
        private string _SELL_EXTDET_TRAN_TYPE;
        private string _SELL_EXTDET_TRAN_NO;
        private decimal _SELL_EXTDET_LINE_NO;
        /// <summary>
        /// Backing field for SELL_SATRANS_TYPE; set to "JT" for type "R".
        /// </summary>
        private string _SELL_SATRANS_TYPE;
        private string _SELL_SATRANS_REFERENCE;
        private string _HEADFILE_TRAN_NO;
        #endregion

        /// <summary>
        /// Holds the transfer type given to the constructor, which picks ERROR_CODE_PREFIX once; a
        /// null value makes the constructor throw on the first CompareTo call.
        /// </summary>
        protected string TRANSFER_TYPE;

        /// <summary>
        /// When true, Get_Prod_Neg_Flag takes the negative-stock setting from the warehouse record
        /// first and falls back to the product group only when that gives an empty value.
        /// </summary>
        internal bool MULTI_WAREHOUSE;
        /// <summary>
        /// When false, location validation accepts at most one location row per line or batch and
        /// that row must match the default location; Create_Extdet_CL also looks up the location
        /// master with a blank warehouse instead of the item's warehouse.
        /// </summary>
        internal bool MULTI_LOCATION;
        /// <summary>
        /// When true, validation lets a quantity larger than the free stock pass, and
        /// Validate_Locations accepts a non-blank location code that has no sastkloc record.
        /// </summary>
        internal bool NEGATIVE_STOCK;
        /// <summary>
        /// Result of Get_Prod_Neg_Flag; after that method it is either empty or a value accepted by
        /// the In check against "YNA".
        /// </summary>
        internal string PROD_NEGATIVE;
        internal bool CHANGED_ACTIVE_FALG;
        internal bool DO_SELL_STRAIGHT_AWAY;
        internal bool UPD_STD_COST;
        internal decimal QTY_TO_SELL_STRAIGHT_AWAY;
        internal bool SELL_IS_ALLOCATION;
        internal decimal GBI_PASS_QTY;
        internal bool GBI_IS_PERM;
        internal bool GBI_IS_FOUND_PERM;
        /// <summary>
        /// Set to true by the validation methods whenever they reread a stock record while
        /// LOCK_RECORDS is on, so a caller can tell that records were reread during validation.
        /// </summary>
        internal bool TRANS_STARTED;
        internal bool TRANS_ABORTED;
        /// <summary>
        /// When true, the validation methods reread records they have checked, and GetReturnDT
        /// leaves the tables and the connection open so a later step can keep using those records.
        /// </summary>
        internal bool LOCK_RECORDS;
        //Allows Associated SO/JC to allocate
        internal bool DIRECT;
        internal bool DIRECT_MULTI;

        // SQL Server Connection string
        private string sSqlUserID = string.Empty;
        private string sSqlPassword = string.Empty;
        private string sSqlConnect = string.Empty;

        /// <summary>
        /// Comparison modes handed to each record object's Find: EQ finds the exact key, GE the
        /// first record at or after the key, GT the record after the current one. NOTUSED is passed
        /// as the key argument when a record is found again by its RECNUM.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;

        /// <summary>
        /// Shared result flag passed by ref to every Find call in the class. Each lookup overwrites
        /// it, so a caller must read it straight after the call it belongs to; the loops below also
        /// reuse it as their continue condition.
        /// </summary>
        private bool FOUND;       

        //Nexus Data Tables
        internal Syscont syscont;
        internal Systaxt systaxt;
        internal SysistaxEx sysistax;
        internal SystrateEx systrate;
        internal Sysdttax sysdttax;
        internal Salocmas salocmas;
        internal Saprdgrp saprdgrp;
        internal Safrtmtr safrtmtr;
        internal SamasterEx samaster;
        internal Sadepend sadepend;
        internal Saaltsup saaltsup;
        internal Sawhouse sawhouse;
        internal Sawathea sawathea;
        internal Sawatdet sawatdet;
        internal Saextdet saextdet;
        internal Sabatch sabatch;
        internal Sastkloc sastkloc;
        internal Satrans satrans;
        internal Sysbrnch sysbrnch;
        internal Arsales arsales;
        internal ArmasterEx armaster;
        internal Ardissec ardissec;
        internal Artrans artrans;
        internal Ardetail ardetail;
        internal Arglint arglint;
        internal Arhishea arhishea;
        internal Arhisdet arhisdet;
        internal ApmasterEx apmaster;
        internal Apdissec apdissec;
        internal AptransEx aptrans;
        internal Apglint apglint;
        internal Sacstchg sacstchg;
        internal Soheader soheader;
        internal Sodetail sodetail;
        internal Sobakord sobakord;
        internal Jcheader jcheader;
        internal Jcjobch jcjobch;
        internal Jcdissec jcdissec;
        internal Jcdetail jcdetail;
        internal Sysdeflt sysdeflt;
        internal Sysdesc sysdesc;
        internal Sysvars sysvars;
        internal Sysforms sysforms;
        internal Sysexdes sysexdes;

        /// <summary>
        /// Path fields for the caller; none of the methods in this class reads them.
        /// </summary>
        internal string NEXUS_PATH;
        internal string SCHEMA_PATH;
        internal string TEMPLATE_PATH;
        internal string TEMPLATE_PASSED;

        // Return tables
        internal DataTable SAWATHEA;
        internal DataTable SAWATDET;
        
        /// <summary>
        /// Rebuilt by GetReturnDS on each call from SAWATHEA, SAWATDET and dtErrors.
        /// </summary>
        internal DataSet dsReturn = new DataSet();
        /// <summary>
        /// Error rows written through addError; its four string columns are added by
        /// SetupErrorTable the first time the table is initialised.
        /// </summary>
        internal DataTable dtErrors = new DataTable();

        /// <summary>
        /// Written into the OPERATOR field of each saextdet and artrans record this class builds.
        /// </summary>
        internal string DEFAULT_OPERATOR = "WEBIMPORT";
        /// <summary>
        /// 1900-01-01 with the time part dropped; used to blank date fields and as the starting
        /// batch expiry in Validate_Batches.
        /// </summary>
        protected DateTime NEXUS_DEFAULT_NULL_DATE = Convert.ToDateTime("1900-01-01").Date;

        /// <summary>
        /// The one connection wrapper handed by ref to every record object, so all reads, saves and
        /// stored-procedure calls run on the same connection and transaction.
        /// </summary>
        internal SqlInterface sqlInterface = new SqlInterface();

        // Required internals
        internal string sErrorLogPath = string.Empty;
        internal string sErrorLogFile = string.Empty;
        internal string sErrorMessage;
        /// <summary>
        /// Count of rows written by WriteError whose final type letter is not "W"; the validation
        /// methods reread records only while this is still zero.
        /// </summary>
        internal Int32 iErrors;            // global error counter - total errors
        internal Int32 iWarnings;          // global warning counter - total warnings
        /// <summary>
        /// Five-character prefix chosen in the constructor and put before the two code characters
        /// of each error message.
        /// </summary>
        protected string ERROR_CODE_PREFIX = string.Empty;
        /// <summary>
        /// The comma-separated sSqlConnect value split into parts: element 0 is used as the data
        /// source and element 1 as the initial catalog. It is static, so every instance in the
        /// process sees the last value read.
        /// </summary>
        internal static string[] SSqlServerAndCatalog = null;

        // Doc Handling parameters
        internal string sDocumentServer = string.Empty;
        internal string sDocumentDatabase = string.Empty;
        internal string sDocumentUser = string.Empty;
        internal string sDocumentPassword = string.Empty;

        /// <summary>
        /// Returned by SELL_EXTDET_TRAN_TYPE; the caller sets this and Receive_To_SO_JC_T_No
        /// directly.
        /// </summary>
        internal string Receive_To_SO_JC_T_Type = string.Empty;
        internal string Receive_To_SO_JC_T_No = string.Empty;

        //Sql to send once data set
        private StringBuilder sSQLUpdate = new StringBuilder();
        private StringBuilder sSQLSelect = new StringBuilder();
        private StringBuilder sSQLInsert = new StringBuilder();
        private StringBuilder sSQLDelete = new StringBuilder();
        private SqlDataAdapter DbDataAdapter = new SqlDataAdapter();
        private SqlCommand DbCommand = new SqlCommand();
        private SqlDataReader rdr;
        /// <summary>
        /// Static connection string built by Initialise; being static, a later Initialise by any
        /// instance replaces it for all of them.
        /// </summary>
        internal static string sSqlConnectionString = string.Empty;

        /// <summary>
        /// Set only at the very end of the two-argument InitialiseRequest after every table opened
        /// and passed its check. CloseRequest does nothing while it is false, and
        /// Request_OpenTables does not set it.
        /// </summary>
        internal bool bTablesInitialised = false;

        #endregion

        #region "Import Tables"

        /// <summary>
        /// The READ_ fields hold the import row being processed. Callers fill the header and line
        /// values; the validation and selection loops overwrite the batch and location values row
        /// by row, and WriteError, the total methods and the DataTable filters read them back.
        /// </summary>
        internal string READ_TRANSFER_TYPE;
        internal string READ_ALLOCATE_STOCK;
        internal string READ_BATCHES_PROVIDED;
        internal string READ_LOCATIONS_PROVIDED;
        internal string READ_OVERHEADS_TYPE;
        internal string READ_TRANSACTION_TYPE;
        internal string READ_CANCEL_LINES_TYPE;
        internal string READ_TRANSFER_NO;
        internal string READ_NAME;
        internal string READ_ADDRESS1;
        internal string READ_ADDRESS2;
        internal string READ_ADDRESS3;
        internal Decimal READ_OVERHEAD_PER;
        internal Decimal READ_OVERHEAD_VALUE;
        internal string READ_OVERHEAD_TYPE;
        internal string READ_FROM_WAREHOUSE;
        internal string READ_TO_WAREHOUSE;
        internal string READ_FROM_BRANCH;
        internal string READ_TO_BRANCH;
        internal string READ_BRANCH;
        internal Decimal READ_LINE_NO;
        internal string READ_WAREHOUSE;
        internal string READ_ITEM_CODE;
        internal string READ_DESCRIPTION;
        internal Decimal READ_QTY_REQUESTED;
        internal DateTime READ_DATE_REQUIRED;
        internal Decimal READ_QTY_ALLOCATED;
        internal DateTime READ_DATE_SENT;
        internal Decimal READ_QTY_SENT;
        internal DateTime READ_DATE_RECEIVED;
        internal Decimal READ_QTY_RECEIVED;
        internal Decimal READ_OVERHEAD;
        internal string READ_BATCH_CODE;
        internal string READ_BATCH_DESC;
        internal DateTime READ_BATCH_EXPIRY;
        internal Decimal READ_BATCH_QTY;
        internal string READ_LOCN_CODE;
        internal Decimal READ_LOCN_QTY;

        #endregion

        #region "Construction" 
        /// <summary>
        /// Maps the transfer type to the error-code prefix, for example a Pick transfer gives
        /// "WTPCK" and any value matching none of the seven types gives "UNKNW". Nothing is opened
        /// here; InitialiseRequest must be called before any table access.
        /// </summary>
        internal ETDataLayer(string TransferType)
        {
            this.TRANSFER_TYPE = TransferType;

            if (TRANSFER_TYPE.CompareTo(Transfer_Type.Request) == 0)
            {
                ERROR_CODE_PREFIX = "WTREQ";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Pick) == 0)
            {
                ERROR_CODE_PREFIX = "WTPCK";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Allocate) == 0)
            {
                ERROR_CODE_PREFIX = "WTALC";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Release) == 0)
            {
                ERROR_CODE_PREFIX = "WTREL";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Receive) == 0)
            {
                ERROR_CODE_PREFIX = "WTREC";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Direct) == 0)
            {
                ERROR_CODE_PREFIX = "WTDIR";
            }
            else if (TRANSFER_TYPE.CompareTo(Transfer_Type.Cancel) == 0)
            {
                ERROR_CODE_PREFIX = "WTCAN";
            }
            else
            {
                ERROR_CODE_PREFIX = "UNKNW";
            }
        }
        #endregion

        // Initialise ReturnTables - Transfer and Detail tables for reads
        #region InitialiseReturnsTables

        internal void InitialiseReturnTables(bool bClearTables)
        {
            // initialise the return data table if not already done
            if (this.SAWATHEA == null)
            {
                // The return table can be built only once sawathea exists, so before the tables
                // are created SAWATHEA stays null and GetReturnDS leaves it out of the result.
                if (this.sawathea != null)
                {
                    this.SAWATHEA = this.sawathea.CreateDataTable();
                    // Clears the new table so it starts with no rows whatever CreateDataTable
                    // returns.
                    this.SAWATHEA.Clear();
                } 
            }
            else
            {
                // An existing table keeps its rows unless the caller asks for a clear; GetReturnDS
                // passes false so rows added during processing survive.
                if (bClearTables)
                {
                    this.SAWATHEA.Clear();
                }
            }

            // initialise the return data table for transfer detail
            if (this.SAWATDET == null)
            {
                // Same lazy build for the detail return table, again only once sawatdet exists.
                if (this.sawatdet != null)
                {
                    this.SAWATDET = this.sawatdet.CreateDataTable();
                    this.SAWATDET.Clear();
                }
            }
            else
            {
                if (bClearTables)
                {
                    this.SAWATDET.Clear();
                }
            }
        }
        #endregion
     
        #region Initialise and Open Tables
        // Set initial parameters for routines        
        internal void Initialise(ref DataTable dtErrors, string sPathToProductionXML, bool bConnect)
        {
            // Resets the error table and both counters first, so errors from a previous run of
            // this instance do not show in this one.
            initialiseErrorTable(ref dtErrors);

            // Points the shared LanveTor.Utils settings at the production XML folder before
            // GetNexusLocation is called.
            LanveTor.Utils.SProductionXMLPath = sPathToProductionXML;
            LanveTor.DordaRia.inDebug = 0;
            LanveTor.Utils.GetNexusLocation();

            // With bConnect false no ini file is read and sqlInterface is left without a
            // connection string; the later Open calls then run against an unconfigured connection.
            if (bConnect)
                //open the database connection
            {
                // Open main Nexus database
                IniFile iniNexus = new IniFile(System.IO.Path.Combine(sPathToProductionXML, "pfx.ini"));
                // Reads three values from the ConnectInfo section of pfx.ini in the production XML
                // folder; a missing key comes back as an empty string because IniReadValue passes
                // "" as the default.
                sSqlUserID = iniNexus.IniReadValue("ConnectInfo", "sSqlUserID");
                sSqlPassword = iniNexus.IniReadValue("ConnectInfo", "sSqlPassword");
                sSqlConnect = iniNexus.IniReadValue("ConnectInfo", "sSqlConnect");
                // Splits the connect value on commas, so "SRV-01,Stock" gives ["SRV-01", "Stock"];
                // extra parts after the second are ignored.
                SSqlServerAndCatalog = sSqlConnect.Split(',');

                // validate the connection parameters
                if (sSqlUserID.Trim() == string.Empty || sSqlConnect.Trim() == string.Empty)
                {
                    WriteError("D001 SQL User ID and Connection are blank");
                    return;
                }

                // make sure a reference for server and catalog exists
                if (SSqlServerAndCatalog.Length < 2 || SSqlServerAndCatalog[0].Trim().Equals(string.Empty) || SSqlServerAndCatalog[1].Trim().Equals(string.Empty))
                {
                    WriteError("D002 Server and Catalog not specified");
                    return;
                }

                // A server part containing a hyphen is trimmed and gets a trailing backslash, so
                // "SRV-01 " becomes "SRV-01\"; other server names pass through untrimmed.
                if (SSqlServerAndCatalog[0].Contains("-"))
                {
                    SSqlServerAndCatalog[0] = SSqlServerAndCatalog[0].Trim() + "\\";
                }

                // Builds the connection string by concatenation, for example "user id=u;pwd=p;data
                // source=SRV-01\;initial catalog=Stock".
                sSqlConnectionString = "user id=" + sSqlUserID + ";pwd=" + sSqlPassword + ";data source=" + SSqlServerAndCatalog[0] + ";initial catalog=" + SSqlServerAndCatalog[1];

                // connect
                try
                {
                    // A failed open is recorded as error D003 rather than thrown, so callers find
                    // out by checking dtErrors.Rows.Count, as InitialiseRequest does.
                    sqlInterface.sSqlConnectionString = sSqlConnectionString;
                    sqlInterface.dbConnection.ConnectionString = sSqlConnectionString;
                    sqlInterface.inDebug = 5;
                    sqlInterface.SQLOpenConnection();
                }
                catch (Exception e)
                {
                    WriteError("D003 Cannot connect to Nexus Database - " + e.Message.ToString());
                }
            }
        }

        // Open tables for Request Transfer Data Layer
        internal void Request_OpenTables()
        {
            // initialise Nexus table classes
            syscont = new Syscont(ref sqlInterface);
            // Creates a smaller set of tables than InitialiseRequest: no tax, AR ledger, AP,
            // cost-change or forms tables, so those fields stay null unless created earlier.
            // bTablesInitialised is not set here, so CloseRequest will not close these tables.
            salocmas = new Salocmas(ref sqlInterface);
            saprdgrp = new Saprdgrp(ref sqlInterface);
            safrtmtr = new Safrtmtr(ref sqlInterface);
            samaster = new SamasterEx(ref sqlInterface);
            sadepend = new Sadepend(ref sqlInterface);
            sawhouse = new Sawhouse(ref sqlInterface);
            sawathea = new Sawathea(ref sqlInterface);
            sawatdet = new Sawatdet(ref sqlInterface);
            saextdet = new Saextdet(ref sqlInterface);
            sabatch = new Sabatch(ref sqlInterface);
            sastkloc = new Sastkloc(ref sqlInterface);
            satrans = new Satrans(ref sqlInterface);
            sysbrnch = new Sysbrnch(ref sqlInterface);
            artrans = new Artrans(ref sqlInterface);
            ardetail = new Ardetail(ref sqlInterface);
            sysdeflt = new Sysdeflt(ref sqlInterface);
            soheader = new Soheader(ref sqlInterface);
            sodetail = new Sodetail(ref sqlInterface);
            sobakord = new Sobakord(ref sqlInterface);
            jcheader = new Jcheader(ref sqlInterface);
            jcjobch = new Jcjobch(ref sqlInterface);
            jcdissec = new Jcdissec(ref sqlInterface);
            jcdetail = new Jcdetail(ref sqlInterface);
            sysdesc = new Sysdesc(ref sqlInterface);
            sysvars = new Sysvars(ref sqlInterface);

            // Tables open in the listed order; the first exception stops the sequence, records
            // D004 with the exception text and leaves the remaining tables unopened.
            try
            {
                syscont.Open();
                salocmas.Open();
                saprdgrp.Open();
                safrtmtr.Open();
                samaster.Open();
                sadepend.Open();
                sawhouse.Open();
                sawathea.Open();
                sawatdet.Open();
                saextdet.Open();
                sabatch.Open();
                sastkloc.Open();
                satrans.Open();
                sysbrnch.Open();
                artrans.Open();
                ardetail.Open();
                sysdeflt.Open();
                soheader.Open();
                sodetail.Open();
                sobakord.Open();
                jcheader.Open();
                jcjobch.Open();
                jcdissec.Open();
                jcdetail.Open();
                sysdesc.Open();
                sysvars.Open();
            }
            catch (Exception e)
            {
                WriteError("D004 Cannot open Nexus tables - " + e.Message.ToString());
                return;
            }

            // A TableNumber below 1 after Open is treated as a failed open and reported as D005,
            // even when Open raised no exception.
            if (
                    syscont.TableNumber() < 1 || salocmas.TableNumber() < 1 || 
                    saprdgrp.TableNumber() < 1 || safrtmtr.TableNumber() < 1 ||
                    samaster.TableNumber() < 1 || sadepend.TableNumber() < 1 || 
                    sawathea.TableNumber() < 1 || sawatdet.TableNumber() < 1 ||
                    saextdet.TableNumber() < 1 || sabatch.TableNumber() < 1 || 
                    sastkloc.TableNumber() < 1 || satrans.TableNumber() < 1 ||
                    sawhouse.TableNumber() < 1 || sysbrnch.TableNumber() < 1 || 
                    artrans.TableNumber() < 1 || ardetail.TableNumber() < 1 ||
                    sysdeflt.TableNumber() < 1 || soheader.TableNumber() < 1 ||
                    sodetail.TableNumber() < 1 || sobakord.TableNumber() < 1 ||
                    jcheader.TableNumber() < 1 || jcjobch.TableNumber() < 1 ||
                    jcdissec.TableNumber() < 1 || jcdetail.TableNumber() < 1 ||
                    sysdesc.TableNumber() < 1 || sysvars.TableNumber() < 1 
                )
            {
                WriteError("D005 Cannot open Nexus tables");
                return;
            }
        }
        #endregion

        // Create instances of network interface - database and transfer objects
        #region Initialise Create Nexus Object Instances

        // Create instances of network interface - database and transfer objects
        internal void InitialiseRequest(string sPathToProductionXML)
        {
            // Convenience overload that always connects to SQL Server.
            InitialiseRequest(sPathToProductionXML, true);
        }

        /// <summary>
        /// Full set-up: connect, create every record object on the shared sqlInterface, open them
        /// all and check them, then mark the tables initialised so CloseRequest will close them.
        /// </summary>
        internal void InitialiseRequest(string sPathToProductionXML, bool bConnectToSQL)
        {
            // Initialise error table and open connection to Nexus database
            Initialise(ref dtErrors, sPathToProductionXML, bConnectToSQL);

            // check for errors in connection to Nexus db
            if (dtErrors.Rows.Count > 0)
            {
                // Any error from Initialise stops here, before any record object is created;
                // bTablesInitialised stays false, so a later GetReturnDS or GetReturnDT only
                // closes the connection.
                return;
            }

            // Every object receives the same sqlInterface by ref, which is why a single connection
            // and transaction are shared across all tables.
            syscont = new Syscont(ref sqlInterface);
            systaxt = new Systaxt(ref sqlInterface);
            sysistax = new SysistaxEx(ref sqlInterface);
            systrate = new SystrateEx(ref sqlInterface);
            sysdttax = new Sysdttax(ref sqlInterface);
            salocmas = new Salocmas(ref sqlInterface);
            saprdgrp = new Saprdgrp(ref sqlInterface);
            safrtmtr = new Safrtmtr(ref sqlInterface);
            samaster = new SamasterEx(ref sqlInterface);
            sadepend = new Sadepend(ref sqlInterface);
            saaltsup = new Saaltsup(ref sqlInterface);
            sawhouse = new Sawhouse(ref sqlInterface);
            sawathea = new Sawathea(ref sqlInterface);
            sawatdet = new Sawatdet(ref sqlInterface);
            saextdet = new Saextdet(ref sqlInterface);
            sabatch = new Sabatch(ref sqlInterface);
            sastkloc = new Sastkloc(ref sqlInterface);
            satrans = new Satrans(ref sqlInterface);
            sysbrnch = new Sysbrnch(ref sqlInterface);
            arsales = new Arsales(ref sqlInterface);
            armaster = new ArmasterEx(ref sqlInterface);
            ardissec = new Ardissec(ref sqlInterface);
            artrans = new Artrans(ref sqlInterface);
            ardetail = new Ardetail(ref sqlInterface);
            arglint = new Arglint(ref sqlInterface);
            arhishea = new Arhishea(ref sqlInterface);
            arhisdet = new Arhisdet(ref sqlInterface);
            apmaster = new ApmasterEx(ref sqlInterface);
            apdissec = new Apdissec(ref sqlInterface);
            aptrans = new AptransEx(ref sqlInterface);
            apglint = new Apglint(ref sqlInterface);
            sysdeflt = new Sysdeflt(ref sqlInterface);
            sacstchg = new Sacstchg(ref sqlInterface);
            soheader = new Soheader(ref sqlInterface);
            sodetail = new Sodetail(ref sqlInterface);
            sobakord = new Sobakord(ref sqlInterface);
            jcheader = new Jcheader(ref sqlInterface);
            jcjobch = new Jcjobch(ref sqlInterface);
            jcdissec = new Jcdissec(ref sqlInterface);
            jcdetail = new Jcdetail(ref sqlInterface);
            sysdesc = new Sysdesc(ref sqlInterface);
            sysvars = new Sysvars(ref sqlInterface);
            sysforms = new Sysforms(ref sqlInterface);
            sysexdes = new Sysexdes(ref sqlInterface);

            // Opens in creation order; the first exception records D004 and returns, leaving later
            // tables unopened and bTablesInitialised false.
            try
            {
                syscont.Open();
                systaxt.Open();
                sysistax.Open();
                systrate.Open();
                sysdttax.Open();
                salocmas.Open();
                saprdgrp.Open();
                safrtmtr.Open();
                samaster.Open();
                sadepend.Open();
                saaltsup.Open();
                sawhouse.Open();
                sawathea.Open();
                sawatdet.Open();
                saextdet.Open();
                sabatch.Open();
                sastkloc.Open();
                satrans.Open();
                sysbrnch.Open();
                arsales.Open();
                armaster.Open();
                ardissec.Open();
                artrans.Open();
                ardetail.Open();
                arglint.Open();
                arhishea.Open();
                arhisdet.Open();
                apmaster.Open();
                apdissec.Open();
                aptrans.Open();
                apglint.Open();
                sysdeflt.Open();
                sacstchg.Open();
                soheader.Open();
                sodetail.Open();
                sobakord.Open();
                jcheader.Open();
                jcjobch.Open();
                jcdissec.Open();
                jcdetail.Open();
                sysdesc.Open();
                sysvars.Open();
                sysforms.Open();
                sysexdes.Open();
            }
            catch (Exception e)
            {
                WriteError("D004 Cannot open Nexus tables - " + e.Message.ToString());
                return;
            }

            // Same TableNumber check as Request_OpenTables but across the full table set; any
            // table below 1 gives D005.
            if (
                    syscont.TableNumber() < 1 || systaxt.TableNumber() < 1 ||
                    sysistax.TableNumber() < 1 || systrate.TableNumber() < 1 ||
                    sysdttax.TableNumber() < 1 || salocmas.TableNumber() < 1 ||
                    saprdgrp.TableNumber() < 1 || safrtmtr.TableNumber() < 1 ||
                    samaster.TableNumber() < 1 || sadepend.TableNumber() < 1 ||
                    saaltsup.TableNumber() < 1 || sawathea.TableNumber() < 1 ||
                    sawatdet.TableNumber() < 1 || saextdet.TableNumber() < 1 ||
                    sabatch.TableNumber() < 1 || sastkloc.TableNumber() < 1 ||
                    satrans.TableNumber() < 1 || sawhouse.TableNumber() < 1 ||
                    sysbrnch.TableNumber() < 1 || arsales.TableNumber() < 1 ||
                    armaster.TableNumber() < 1 || ardissec.TableNumber() < 1 ||
                    artrans.TableNumber() < 1 || ardetail.TableNumber() < 1 ||
                    arglint.TableNumber() < 1 || arhishea.TableNumber() < 1 ||
                    arhisdet.TableNumber() < 1 || apmaster.TableNumber() < 1 ||
                    apdissec.TableNumber() < 1 || aptrans.TableNumber() < 1 ||
                    apglint.TableNumber() < 1 || sysdeflt.TableNumber() < 1 ||
                    sacstchg.TableNumber() < 1 || soheader.TableNumber() < 1 ||
                    sodetail.TableNumber() < 1 || sobakord.TableNumber() < 1 ||
                    jcheader.TableNumber() < 1 || jcjobch.TableNumber() < 1 ||
                    jcdissec.TableNumber() < 1 || jcdetail.TableNumber() < 1 ||
                    sysdesc.TableNumber() < 1 || sysvars.TableNumber() < 1 ||
                    sysforms.TableNumber() < 1 || sysexdes.TableNumber() < 1
                )
            {
                WriteError("D005 Cannot open Nexus tables");
                return;
            }


            // Reached only when every open and check succeeded; CloseRequest depends on this flag
            // before it closes the tables.
            bTablesInitialised = true;
        }
        #endregion

        #region "Return Properties"

        /// <summary>
        /// Read-only view of the 1900-01-01 null date for callers and for the blanking routines
        /// below.
        /// </summary>
        internal DateTime NEXUS_NULL_DATE
        {
            get
            {
                return NEXUS_DEFAULT_NULL_DATE;
            }
        }

        #endregion
 
        #region "Increment and View Variables"
        /// <summary>
        /// The parameter shadows the TRANSFER_TYPE field, so the type passed in, not the
        /// constructor's, drives the settings. Values passing In(1, "QAS") set only the saextdet
        /// type "R" and direction "O"; "R" sets five other values; any other value leaves every
        /// property unchanged.
        /// </summary>
        internal void SET_INCREPS_VARIABLES(string TRANSFER_TYPE)
        {
            if (TRANSFER_TYPE.In(1, "QAS"))
            {
                this.EXTDET_TRAN_TYPE = "R";
                this.EXTDET_IN_OUT = "O";
            }
            else if (TRANSFER_TYPE.CompareTo("R") == 0)
            {
                this.EXTDET_TRAN_TYPE = "W";
                this.EXTDET_FINAL_TYPE = "W";
                this.BATCH_SOURCE = "WT";
                this.CSTCHG_TRAN_TYPE = "WR";
                this.SELL_SATRANS_TYPE = "JT";
            }
        }

        /// <summary>
        /// Read by the saextdet scans as the TRAN_TYPE key and stop condition.
        /// </summary>
        internal string EXTDET_TRAN_TYPE
        {
            get
            {
                return this._EXTDET_TRAN_TYPE;
            }
            set
            {
                this._EXTDET_TRAN_TYPE = value;
            }
        }

        internal string EXTDET_FINAL_TYPE
        {
            get
            {
                return this._EXTDET_FINAL_TYPE;
            }
            set
            {
                this._EXTDET_FINAL_TYPE = value;
            }
        }

        internal string EXTDET_IN_OUT
        {
            get
            {
                return this._EXTDET_IN_OUT;
            }
            set
            {
                this._EXTDET_IN_OUT = value;
            }
        }

        /// <summary>
        /// Date part of READ_DATE_RECEIVED, so it follows whatever the caller last put into that
        /// field.
        /// </summary>
        internal DateTime DETFILE_DATE
        {
            get
            {
                return this.READ_DATE_RECEIVED.Date;
            }

        }

        internal string BATCH_SOURCE
        {
            get
            {
                return this._BATCH_SOURCE;
            }
            set
            {
                this._BATCH_SOURCE = value;
            }
        }

        /// <summary>
        /// Taken from the current sawathea record, so it is only meaningful after Find_Sawathea or
        /// ValidTransferNo has loaded the transfer header.
        /// </summary>
        internal string BATCH_REFERENCE
        {
            get
            {
                return this.sawathea.TRANSFER_NO;
            }
        }

        /// <summary>
        /// Same value as BATCH_REFERENCE: the transfer number of the loaded header.
        /// </summary>
        internal string HEADER_TRAN_NO
        {
            get
            {
                return this.sawathea.TRANSFER_NO;
            }
            
        }

        /// <summary>
        /// Taken from the current sawatdet record. The saextdet scans key on this value and
        /// DETFILE_LINE_NO, so the line record must be loaded before they run.
        /// </summary>
        internal string DETFILE_TRAN_NO
        {
            get
            {
                return this.sawatdet.TRANSFER_NO;
            }
        }

        /// <summary>
        /// Line number of the loaded sawatdet record, used with DETFILE_TRAN_NO to bound the
        /// saextdet scans.
        /// </summary>
        internal decimal DETFILE_LINE_NO
        {
            get
            {
                return this.sawatdet.LINE_NO;
            }
        }

        /// <summary>
        /// Gives the header's TO_WAREHOUSE, so it depends on sawathea being positioned on the
        /// transfer header.
        /// </summary>
        internal string DETFILE_WAREHOUSE
        {
            get
            {
                return this.sawathea.TO_WAREHOUSE;
            }

        }

        internal string DETFILE_ITEM
        {
            get
            {
                return this.sawatdet.STOCK_CODE;
            }

        }

        internal string DETFILE_DESCRIPTION
        {
            get
            {
                return this.sawatdet.DESCRIPTION;
            }
        }

        internal string CSTCHG_TRAN_TYPE
        {
            get
            {
                return this._CSTCHG_TRAN_TYPE;
            }
            set
            {
                this._CSTCHG_TRAN_TYPE = value;
            }
        }

        /// <summary>
        /// Returns the field the caller set, not a value from any table.
        /// </summary>
        internal string SELL_EXTDET_TRAN_TYPE
        {
            get
            {
                return Receive_To_SO_JC_T_Type;
            }
        }

        internal string SELL_EXTDET_TRAN_NO
        {
            get
            {
                return Receive_To_SO_JC_T_No;
            }
        }

        /// <summary>
        /// Read from the loaded transfer header.
        /// </summary>
        internal decimal SELL_EXTDET_LINE_NO
        {
            get
            {
                return this.sawathea.SO_JOB_LINE;
            }
        }

        internal string SELL_SATRANS_TYPE
        {
            get
            {
                return this._SELL_SATRANS_TYPE;
            }
            set
            {
                this._SELL_SATRANS_TYPE = value;
            }
        }

        internal string SELL_SATRANS_REFERENCE
        {
            get
            {
                return this.sawathea.JOB_NO;
            }
        }

        /// <summary>
        /// Runs stored procedure ETNextBranchNumber on the shared connection inside
        /// sqlInterface.dbSqlTran, so the number is taken within any open transaction.
        /// ExecuteScalar returns the first column of the first row, and Convert.ToString turns null
        /// or DBNull into an empty string. A failure is rethrown as a plain Exception whose message
        /// starts with "ETNexBranchNumber - "; the original exception is not kept as the inner
        /// exception.
        /// </summary>
        internal string ExecuteSqlETNextBranchNumber(string strDocumentType, string strDebtorCreditorHomeBranch, string strDebtorSalesBranchCreditorExpenseBranch, string strRetailModuleBranch)
        {
            SqlCommand cmdNextNum = new SqlCommand();
            cmdNextNum.CommandType = CommandType.StoredProcedure;
            cmdNextNum.Connection = sqlInterface.dbConnection;
            cmdNextNum.Transaction = sqlInterface.dbSqlTran;

            string retVal = string.Empty;

            string strProcName = "ETNextBranchNumber";
            try
            {
                cmdNextNum.Parameters.Clear();
                cmdNextNum.CommandText = strProcName;
                // Prepare needs a size on every variable-length parameter, so each one is declared
                // with its length: 50 for the document type, 5 for both branches, 1 for the retail
                // flag.
                cmdNextNum.Parameters.Add("@DocumentType", System.Data.SqlDbType.VarChar, 50).Value = strDocumentType;
                cmdNextNum.Parameters.Add("@DebtorCreditorHomeBranch", System.Data.SqlDbType.VarChar, 5).Value = strDebtorCreditorHomeBranch;
                cmdNextNum.Parameters.Add("@DebtorSalesBranch#CreditorExpenseBranch", System.Data.SqlDbType.VarChar, 5).Value = strDebtorSalesBranchCreditorExpenseBranch;
                cmdNextNum.Parameters.Add("@RetailModuleBranch", System.Data.SqlDbType.VarChar, 1).Value = strRetailModuleBranch;
                cmdNextNum.Prepare();
                retVal = Convert.ToString(cmdNextNum.ExecuteScalar());
            }
            catch (Exception e)
            {
                throw new Exception("ETNexBranchNumber - " + e.Message.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Single-parameter version using stored procedure ETSysnumsNextNumber, with the same
        /// transaction and error handling. NSAS_Adj_Glint_CL calls it with "DR_JOURNAL_NO" for each
        /// journal line it writes.
        /// </summary>
        internal string ExecuteSqlETSysnumsNextNumber(string strDocumentType)
        {
            SqlCommand cmdNextNum = new SqlCommand();
            cmdNextNum.CommandType = CommandType.StoredProcedure;
            cmdNextNum.Connection = sqlInterface.dbConnection;
            cmdNextNum.Transaction = sqlInterface.dbSqlTran;

            string retVal = string.Empty;

            string strProcName = "ETSysnumsNextNumber";
            try
            {
                cmdNextNum.Parameters.Clear();
                cmdNextNum.CommandText = strProcName;
                cmdNextNum.Parameters.Add("@DocumentType", System.Data.SqlDbType.VarChar, 50).Value = strDocumentType;
                cmdNextNum.Prepare();
                retVal = Convert.ToString(cmdNextNum.ExecuteScalar());
            }
            catch (Exception e)
            {
                throw new Exception("ETSysnumsNextNumber - " + e.Message.ToString());
            }
            return retVal;
        }
        #endregion
   
        // Returns the error table
        #region GetReturnsDT
        internal DataTable GetReturnDT()
        {
            // accept changes and return data table
            dtErrors.AcceptChanges();

            // With LOCK_RECORDS on, the tables and connection stay open after the error table is
            // returned, so the caller must close them later; GetReturnDS closes them whatever the
            // flag.
            if (!LOCK_RECORDS)
            {
                // commit any open sql transactions and close the table connection
                CloseRequest();
                CloseConnection();
            }

            return dtErrors;
        }
        #endregion

        #region GetReturnDS
        /// <summary>
        /// Builds the result set: header table, detail table when present, then errors, and then
        /// closes the tables and the connection, so no record object can be used afterwards without
        /// a new initialisation.
        /// </summary>
        internal DataSet GetReturnDS()
        {
            // Detaches every table from the previous call first; a DataTable can belong to only
            // one DataSet and adding it twice throws ArgumentException, so a second GetReturnDS
            // call would fail without this. Removing from the end keeps each index valid.
            while (dsReturn.Tables.Count > 0)
            {
                dsReturn.Tables.RemoveAt(dsReturn.Tables.Count - 1);
            }
            // Creates missing return tables without clearing rows already gathered.
            InitialiseReturnTables(false);

            // accept changes and return data set
            dtErrors.AcceptChanges();

            if (this.SAWATHEA != null)
            {
                dsReturn.Tables.Add(this.SAWATHEA);
            }

            if (this.SAWATDET != null)
            {
                dsReturn.Tables.Add(this.SAWATDET);
            }
            

            // The error table is added last, so the tables are in the order header, detail, errors
            // whenever both return tables exist.
            dsReturn.Tables.Add(dtErrors);

            // commit any open sql transactions and close the table connection
            CloseRequest();
            CloseConnection();

            return dsReturn;
        }
        #endregion

        #region CloseConnection
        /// <summary>
        /// Closes only an open connection, so calling it twice, or after a failed Initialise, does
        /// nothing.
        /// </summary>
        internal void CloseConnection()
        {
            if (sqlInterface.dbConnection.State == ConnectionState.Open)
            {
                sqlInterface.SqlCloseConnection();
            }
        }
        #endregion

        // Nexus Read & Set functions
        // Retrieve default value from SYSDEFLT table for WH and PG
        #region Get_Defaults_WH_PG
        internal bool Get_Defaults_WH_PG(string sDefltCode, string sWarehouse, string sProdGroup)
        {
            // Looks up a default by type with a falling name key: warehouse padded to five plus
            // product group, warehouse alone, five spaces plus product group, then a blank name.
            // For warehouse "MEL" and group "TOOLS" the names tried are "MEL  TOOLS", "MEL", "
            // TOOLS" and "". On success the value is in sysdeflt.VALUE.
            this.sysdeflt.Clear();
            this.sysdeflt.TYPE = sDefltCode;
            this.sysdeflt.NAME = sWarehouse.PadRight(5) + sProdGroup;
            this.sysdeflt.Find(ref FOUND, EQ, 1);

            if (!FOUND)
            {
                this.sysdeflt.NAME = sWarehouse;
                this.sysdeflt.Find(ref FOUND, EQ, 1);

                if (!FOUND)
                {
                    this.sysdeflt.NAME = "".PadRight(5) + sProdGroup;
                    this.sysdeflt.Find(ref FOUND, EQ, 1);

                    if (!FOUND)
                    {
                        this.sysdeflt.NAME = string.Empty;
                        this.sysdeflt.Find(ref FOUND, EQ, 1);
                    }
                }
            }
            return FOUND;
        }
        #endregion

        // Retrieve defaults from SYSDEFLT table for BR and DISS
        #region Get_Defaults_BR_DISS
        internal bool Get_Defaults_BR_DISS(string sDefltCode, string sBranch, string sDissection)
        {
            // Single exact lookup with branch padded to five characters plus the dissection, for
            // example "BR1  COSTS"; unlike the warehouse version there is no fallback.
            this.sysdeflt.Clear();
            this.sysdeflt.TYPE = sDefltCode;
            this.sysdeflt.NAME = sBranch.PadRight(5) + sDissection;
            this.sysdeflt.Find(ref FOUND, EQ, 1);

            return FOUND;
        }
        #endregion

        #region Find file records

        // Find SYSCONT record
        internal bool Find_Syscont()
        {
            // A GT search from a cleared record with no key argument loads the first control
            // record, which the cost and period code reads through syscont.
            this.syscont.Clear();
            this.syscont.Find(ref FOUND, GT, NOTUSED);

            return FOUND;
        }

        // Find specific SYSTAXT record for index number
        internal bool Find_Systaxt(decimal nIndexNo)
        {
            // Each Find_ helper clears the object first so no field from the record loaded before
            // becomes part of the key, sets the key fields and runs an exact search; the result
            // comes back both in FOUND and as the return value.
            this.systaxt.Clear();
            this.systaxt.INDEXNO = nIndexNo;
            this.systaxt.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific SYSISTAX record for type and code
        internal bool Find_Sysistax(string sType, string sCode)
        {
            this.sysistax.Clear();
            this.sysistax.TYPE = sType;
            this.sysistax.CODE = sCode;
            this.sysistax.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific SYSDTTAX record for line and index number
        internal bool Find_Sysdttax(string sTranType, string sCode, decimal nLine, decimal nTaxIndexNo)
        {
            this.sysdttax.Clear();
            this.sysdttax.TRAN_TYPE = sTranType;
            this.sysdttax.CODE = sCode;
            this.sysdttax.LINE = nLine;
            this.sysdttax.TAX_INDEX_NO = nTaxIndexNo;
            this.sysdttax.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific SYSTRATE record for state index number
        internal bool Find_Systrate(decimal nIndexNo, string sStateID, string sSuffix)
        {
            this.systrate.Clear();
            this.systrate.INDEX_NO = nIndexNo;
            this.systrate.STATE_ID = sStateID;
            this.systrate.SUFFIX = sSuffix;
            this.systrate.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sysdesc record for type and code
        internal bool Find_Sysdesc(string sRecordType, string sCode)
        {
            this.sysdesc.Clear();
            this.sysdesc.RECORD_TYPE = sRecordType;
            this.sysdesc.CODE = sCode;
            this.sysdesc.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sawathea record for transfer number
        internal bool Find_Sawathea(string sTransferNo)
        {
            this.sawathea.Clear();
            this.sawathea.TRANSFER_NO = sTransferNo;
            this.sawathea.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sawatdet record for transfer number and line number
        internal bool Find_Sawatdet(string sTransferNo, decimal nLineNo)
        {
            this.sawatdet.Clear();
            this.sawatdet.TRANSFER_NO = sTransferNo;
            this.sawatdet.LINE_NO = nLineNo;
            this.sawatdet.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Salocmas record for warehouse and location
        internal bool Find_Salocmas(string sWarehouse, string sLocation)
        {
            this.salocmas.Clear();
            this.salocmas.WAREHOUSE = sWarehouse;
            this.salocmas.LOCATION = sLocation;
            this.salocmas.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Saprdgrp record for product group
        internal bool Find_Saprdgrp(string sCode)
        {
            this.saprdgrp.Clear();
            this.saprdgrp.CODE = sCode;
            this.saprdgrp.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Safrtmtr record for sending and receiving warehouses
        internal bool Find_Safrtmtr(string sSendingWH, string sReceiveWH)
        {
            this.safrtmtr.Clear();
            this.safrtmtr.SENDING_WH = sSendingWH;
            this.safrtmtr.RECEIVING_WH = sReceiveWH;
            this.safrtmtr.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Samaster record for warehouse and code
        internal bool Find_Samaster(string sWarehouse, string sCode)
        {
            // Same pattern but searches with key argument 5, which takes warehouse and code; the
            // loaded item is what Locns_For_Batches, the cost routines and quantity validation
            // read afterwards.
            this.samaster.Clear();
            this.samaster.WAREHOUSE = sWarehouse;
            this.samaster.CODE = sCode;
            this.samaster.Find(ref FOUND, EQ, 5);

            return FOUND;
        }

        // Find specific Sawhouse record for warehouse
        internal bool Find_Sawhouse(string sCode)
        {
            this.sawhouse.Clear();
            this.sawhouse.CODE = sCode;
            this.sawhouse.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sabatch record for warehouse and stock code
        internal bool Find_Sabatch(string sWarehouse, string sStockCode, string sBatch)
        {
            this.sabatch.Clear();
            this.sabatch.WAREHOUSE = sWarehouse;
            this.sabatch.STOCK_CODE = sStockCode;
            this.sabatch.BATCH = sBatch;
            this.sabatch.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sastkloc record for warehouse and stock code
        internal bool Find_Sastkloc(string sWarehouse, string sStockCode, string sBatch, string sLocation)
        {
            this.sastkloc.Clear();
            this.sastkloc.WAREHOUSE = sWarehouse;
            this.sastkloc.STOCK_CODE = sStockCode;
            this.sastkloc.BATCH = sBatch;
            this.sastkloc.LOCATION = sLocation;
            this.sastkloc.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Sysbrnch record for branch
        internal bool Find_Sysbrnch(string sBranch)
        {
            this.sysbrnch.Clear();
            this.sysbrnch.BRANCH = sBranch;
            this.sysbrnch.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Arsales record for sales operator code
        internal bool Find_Arsales(string sCode)
        {
            this.arsales.Clear();
            this.arsales.CODE = sCode;
            this.arsales.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Armaster record for debtor code
        internal bool Find_Armaster(string sCode)
        {
            this.armaster.Clear();
            this.armaster.CODE = sCode;
            this.armaster.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Ardissec record for branch and code
        internal bool Find_Ardissec(string sBranch, string sCode)
        {
            this.ardissec.Clear();
            this.ardissec.BRANCH = sBranch;
            this.ardissec.CODE = sCode;
            this.ardissec.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Artrans record for transaction number
        internal bool Find_Artrans(string sTranNo)
        {
            // Searches with key argument 3 using only the transaction number.
            this.artrans.Clear();
            this.artrans.TRAN_NO = sTranNo;
            this.artrans.Find(ref FOUND, EQ, 3);

            return FOUND;
        }

        // Find specific Apmaster record for creditor code
        internal bool Find_Apmaster(string sCode)
        {
            this.apmaster.Clear();
            this.apmaster.CODE = sCode;
            this.apmaster.Find(ref FOUND, EQ, 1);

            return FOUND;
        }

        // Find specific Apdissec record for branch and code
        internal bool Find_Apdissec(string sBranch, string sCode)
        {
            this.apdissec.Clear();
            this.apdissec.BRANCH = sBranch;
            this.apdissec.CODE = sCode;
            this.apdissec.Find(ref FOUND, EQ, 1);

            return FOUND;
        }
        #endregion

        #region Set Active flag

        //Set Active flag for record
        internal string SetSawatheaActive(string sTransferNo, string sActive)
        {
            // check record exists
            FOUND = Find_Sawathea(sTransferNo);
            // Returns the same text ValidTransferNo uses when the header does not exist, and an
            // empty string after a successful change.
            if (!FOUND)
            {
                return "Transfer Number does not exist";
            }

            // find record with lock
            this.sawathea.Reread();
            // The header is reread before the change and unlocked after the save, so the update
            // applies to the record as it stands at save time.
            this.sawathea.ACTIVE = sActive;
            this.sawathea.Save();
            this.sawathea.Unlock();

            return string.Empty;
        }
        #endregion

        // Validate data entered
        #region Data validity checks

        // Check validity of string data
        internal bool ValidStringField(string sField, string sValue, int iLength, bool bFound, ref string sMessage)
        {
            // The existence test applies only when the format check passes, so a blank or too-long
            // value reports that error instead. bFound is worked out by the caller before this
            // call, so any lookup passed in runs and repositions its table even when the value is
            // rejected.
            if (ValidStringField(sField, sValue, iLength, ref sMessage))
            {
                if (!bFound)
                {
                    sMessage = sField + " does not exist.";
                }
            }
            return sMessage.Equals(string.Empty);
        }

        // Check validity of string data
        internal bool ValidStringField(string sField, string sValue, int iLength, ref string sMessage)
        {
            // Length is tested on the value as given, with no trim. An empty message means valid,
            // so the method returns true exactly when sMessage ends up empty.
            if (sValue.IsBlank())
            {
                sMessage = sField + " cannot be blank.";
            }
            else if (sValue.Length > iLength)
            {
                sMessage = sField + " cannot be greater than " + iLength.ToString() + " characters in length.";
            }
            else
            {
                sMessage = string.Empty;
            }
            return sMessage.Equals(string.Empty);
        }

        // Return Highest value
        internal decimal HighestLimit(int IntegralDigits, int FractionalDigits, int Sign)
        {
            // Normalises Sign to 0 or -1 and clamps the digit counts to 0..14 integral and 0 or
            // more fractional places before building the limit.
            if (Sign >= 0)
            {
                Sign = 0;
            }
            else
            {
                Sign = -1;
            }

            if (IntegralDigits < 0)
            {
                IntegralDigits = 0;
            }

            if (IntegralDigits > 14)
            {
                IntegralDigits = 14;
            }

            if (FractionalDigits < 0)
            {
                FractionalDigits = 0;
            }

            // A negative sign returns the smallest step with its sign flipped, for example -0.01
            // for two fractional digits, instead of a large negative bound.
            if (Sign < 0)
            {
                return LowestLimit(0, FractionalDigits, 1) * -1;
            }

            decimal tmpVal;

            // Builds the largest value as a string of nines: HighestLimit(8, 2, 1) gives
            // 99999999.99 and HighestLimit(8, 0, 1) gives 99999999.
            if (FractionalDigits > 0)
            {
                tmpVal = Convert.ToDecimal("".PadRight(IntegralDigits + Sign, '9') + "." + "".PadRight(FractionalDigits, '9'));
            }
            else
            {
                tmpVal = Convert.ToDecimal("".PadRight(IntegralDigits + Sign, '9'));
            }

            if (Sign == 0)
            {
                return tmpVal;
            }
            else
            {
                return tmpVal * -1;
            }
        }

        // Return min value
        internal decimal LowestLimit(int IntegralDigits, int FractionalDigits, int Sign)
        {
            // Normalises Sign to 1 or -1 and clamps the fractional digits at zero.
            if (Sign >= 0)
            {
                Sign = 1;
            }
            else
            {
                Sign = -1;
            }

            if (FractionalDigits < 0)
            {
                FractionalDigits = 0;
            }

            if (Sign < 0)
            {
                return HighestLimit(IntegralDigits, FractionalDigits, 1) * -1;
            }

            // Returns the smallest positive step, 1 / 10^FractionalDigits, so three places gives
            // 0.001. With the validation calls below, two decimal places accept 0.01 up to
            // 99999999.99, so zero and negative quantities fail the range check.
            return (decimal)1 / (decimal)Math.Pow(10, FractionalDigits) * Sign;
        }

        // Check validity of decimal data
        internal bool ValidDecimalField(string sField, decimal dValue, decimal dLowerLimit, decimal dUpperLimit, int iMaxDecValues, ref string sMessage)
        {
            // Checks decimal places before the range, so 1.234 with a limit of 2 reports the
            // places error even when it is also out of range; a limit of 0 uses separate wording.
            if (dValue.DecimalPlaces() > iMaxDecValues)
            {
                if (iMaxDecValues > 0)
                {
                    sMessage = sField + " cannot have more than " + iMaxDecValues.ToString() + " decimal place value(s).";
                }
                else
                {
                    sMessage = sField + " can not have decimal place value.";
                }
            }
            else if (dValue < dLowerLimit || dValue > dUpperLimit)
            {
                sMessage = sField + " must be between " + dLowerLimit.ToString() + " and " + dUpperLimit.ToString() + " (inclusive).";
            }
            else
            {
                sMessage = string.Empty;
            }
            return sMessage.Equals(string.Empty);
        }

        /// <summary>
        /// Writes an error with table and row context only when bValid is false and returns bValid
        /// so validations can be wrapped inline. Arguments are evaluated left to right, so in calls
        /// like ValidField(ValidStringField(..., ref sErrorMessage), sErrorMessage, ...) the inner
        /// check sets sErrorMessage before the second argument reads it.
        /// </summary>
        internal bool ValidField(bool bValid, string sMessage, string sTable, int iRow)
        {
            if (!bValid)
            {
                WriteError(sMessage, sTable, iRow);
            }

            return bValid;
        }

        /// <summary>
        /// Table-only variant for errors that have no row.
        /// </summary>
        internal bool ValidField(bool bValid, string sMessage, string sTable)
        {
            if (!bValid)
            {
                WriteError(sMessage, sTable);
            }

            return bValid;
        }
        #endregion

        #region Error Routine
        // Write data to error log
        internal void WriteError(string sMessage)
        {
            string sCode = ERROR_CODE_PREFIX + sMessage.Mid(3, 2);
            string sType = sMessage.Left(1);
            string sParty = string.Empty;

            if (sType.Equals("E") || sType.Equals("I"))
            {
                sParty = "Client data error";
            }
            else if (sType.Equals("N"))
            {
                sParty = "Internal Nexus error";
                sType = "E";
            }
            else if (sType.Equals("M"))
            {
                sParty = ".NET data error";
                sType = "I";
            }
            else if (sType.Equals("C"))
            {
                sParty = "Calling application";
                sType = "I";
            }
            else if (sType.Equals("D"))
            {
                sParty = "Calling application";
                sType = "E";
            }
            else if (sType.Equals("W"))
            {
                sParty = "Warning";
            }

            sMessage = sMessage.Mid(sMessage.Length - 5, 6);

            // Warnings get the "WARNING - " prefix once; a message that already starts with it is
            // left as it is.
            if (sType.Equals("W"))
            {
                if (!sMessage.StartsWith("WARNING - "))
                {
                    sMessage = "WARNING - " + sMessage;
                }
            }

            // add error to swerrors table
            addError(sCode, sParty, sMessage, sType);

            if (sType.Equals("W"))
            {
                iWarnings++;
            }
            else
            {
                iErrors++;
            }
        }

        /// <summary>
        /// Upper-cases the table name and appends it, so "lines" gives " (Table: LINES)".
        /// </summary>
        internal void WriteError(string sMessage, string sTable)
        {
            sTable = sTable.ToUpper();
            WriteError(sMessage + " (Table: " + sTable + ")");
        }

        /// <summary>
        /// Row indexes come in zero-based from DataRowCollection.IndexOf and are shown one-based,
        /// so index 3 prints "Row: 4". Context grows with the table: LINES adds READ_LINE_NO,
        /// BATCHES also READ_BATCH_CODE, and LOCATIONS adds the batch only when Locns_For_Batches
        /// holds for the loaded item, for example " (Table: LOCATIONS, Line: 2, Location: A01, Row:
        /// 4)".
        /// </summary>
        internal void WriteError(string sMessage, string sTable, int iRow)
        {
            iRow++;
            sTable = sTable.ToUpper();

            if (sTable.Equals("HEADER"))
            {
                sMessage = sMessage + " (Table: " + sTable + ")";
            }
            else if (sTable.Equals("LINES"))
            {
                sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO.ToString() +
                    ", Row: " + iRow.ToString() + ")";
            }
            else if (sTable.Equals("BATCHES"))
            {
                sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO.ToString() +
                    ", Batch: " + READ_BATCH_CODE + ", Row: " + iRow.ToString() + ")";
            }
            else if (sTable.Equals("LOCATIONS"))
            {
                if (Locns_For_Batches())
                {
                    sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO.ToString() +
                        ", Batch: " + READ_BATCH_CODE + ", Location: " + READ_LOCN_CODE +
                        ", Row: " + iRow.ToString() + ")";
                }
                else
                {
                    sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO.ToString() +
                        ", Location: " + READ_LOCN_CODE + ", Row: " + iRow.ToString() + ")";
                }
            }
            else
            {
                sMessage = sMessage + " (Table: " + sTable + ", Row: " + iRow.ToString() + ")";
            }

            WriteError(sMessage);
        }

        #endregion

        #region Validation Checks

        // Check if string is valid
        internal bool validField(string sValidationReturnMsg)
        {
            // Trims a copy, so the caller's string is unchanged; returns true when nothing but
            // whitespace was returned by a validation.
            sValidationReturnMsg = sValidationReturnMsg.Trim();

            if (sValidationReturnMsg.CompareTo(string.Empty) == 0)
            {
                return true;
            }

            return false;
        }

        // Check if string is valid and return true and error message
        internal bool validField(string sValidationReturnMsg, ref string sValidationErrorMsg)
        {
            // Same test, but hands the trimmed message back so the caller can log it.
            sValidationErrorMsg = sValidationReturnMsg.Trim();

            if (sValidationErrorMsg.CompareTo(string.Empty) == 0)
            {
                return true;
            }

            return false;
        }

        // Validate Transfer Number
        internal string ValidTransferNo(ref string sTransferNo)
        {
            // TrimEnd writes back through ref, so the caller keeps the trimmed number; leading
            // spaces remain. Limit is 8 characters, and a successful lookup leaves sawathea on the
            // header, which the properties above rely on.
            sTransferNo = sTransferNo.TrimEnd();

            if (sTransferNo.CompareTo(string.Empty) == 0)
            {
                return "Transfer Number cannot be blank";
            }
            else if (sTransferNo.Length > 8)
            {
                return "Transfer Number cannot be greater than 8 characters in length";
            }
            else
            {
                if (!Find_Sawathea(sTransferNo))
                {
                    return "Transfer Number does not exist";
                }
            }

            return string.Empty;
        }

        // Validate Warehouse
        internal string ValidWarehouse(ref string sWarehouse)
        {
            // Trims back through ref, limits to 5 characters and leaves sawhouse positioned on the
            // warehouse when it exists.
            sWarehouse = sWarehouse.TrimEnd();

            if (sWarehouse.CompareTo(string.Empty) == 0)
            {
                return "Warehouse Code cannot be blank";
            }
            else if (sWarehouse.Length > 5)
            {
                return "Warehouse Code cannot be greater than 5 characters in length";
            }
            else
            {
                if (!Find_Sawhouse(sWarehouse))
                {
                    return "Warehouse Code does not exist";
                }
            }

            return string.Empty;
        }

        // Validate Warehouse
        internal string ValidWarehouse(string sWarehouse)
        {
            // By-value overload; the trimmed value is not passed back to the caller.
            return ValidWarehouse(ref sWarehouse);
        }

        // Validate Branch
        internal string ValidSysbrnch(ref string sBranch)
        {
            // Same rules for branch codes with a 5-character limit; sysbrnch is left on the branch
            // when found.
            sBranch = sBranch.TrimEnd();

            if (sBranch.CompareTo(string.Empty) == 0)
            {
                return "Branch Code cannot be blank";
            }
            else if (sBranch.Length > 5)
            {
                return "Branch Code cannot be greater 5 characters on length";
            }
            else
            {
                if (!Find_Sysbrnch(sBranch))
                {
                    return "Branch Code does not exist";
                }
            }

            return string.Empty;
        }

        // Validate Branch
        internal string ValidSysbrnch(string sBranch)
        {
            return ValidSysbrnch(ref sBranch);
        }

        // Validate Stock Code
        internal string ValidStockCode(string sWarehouse, ref string sStockCode)
        {
            // Limit of 16 characters; the lookup leaves samaster on the item in that warehouse,
            // which later batch and location checks read for DECIMAL_PLACES, TYPE and
            // ALLOC_METHOD.
            sStockCode = sStockCode.TrimEnd();

            if (sStockCode.CompareTo(string.Empty) == 0)
            {
                return "Stock Code cannot be blank";
            }
            else if (sStockCode.Length > 16)
            {
                return "Stock Code cannot be greater than 16 characters in length";
            }
            else
            {
                if (!Find_Samaster(sWarehouse, sStockCode))
                {
                    return "Stock Code not found in Warehouse '" + sWarehouse + "'";
                }
            }

            return string.Empty;
        }

        // Validate Quantity
        internal string validQuantity(decimal nQuantity, int iDecimalPlaces)
        {
            // Scales the quantity and compares it with its Int32 conversion: for 2 places, 1.235
            // becomes 123.5, which converts to 124, so the check fails. The scaled value must fit
            // Int32 or Convert.ToInt32 throws OverflowException, and place counts other than 0 to
            // 4 skip the precision test.
            if (nQuantity < 0)
            {
                return "Quantity cannot be negative";
            }
            else
            {
                if (iDecimalPlaces == 0)
                {
                    if (((decimal)Convert.ToInt32(nQuantity)) != nQuantity)
                    {
                        return "Quantity cannot have decimal value";
                    }
                }
                else if (iDecimalPlaces == 1)
                {
                    if (((decimal)Convert.ToInt32(nQuantity * 10)) != nQuantity * 10)
                    {
                        return "Quantity cannot have more than 1 decimal value";
                    }
                }
                else if (iDecimalPlaces == 2)
                {
                    if (((decimal)Convert.ToInt32(nQuantity * 100)) != nQuantity * 100)
                    {
                        return "Quantity cannot have more than 2 decimal value";
                    }
                }
                else if (iDecimalPlaces == 3)
                {
                    if (((decimal)Convert.ToInt32(nQuantity * 1000)) != nQuantity * 1000)
                    {
                        return "Quantity cannot have more than 3 decimal value";
                    }
                }
                else if (iDecimalPlaces == 4)
                {
                    if (((decimal)Convert.ToInt32(nQuantity * 10000)) != nQuantity * 10000)
                    {
                        return "Quantity cannot have more than 4 decimal value";
                    }
                }
            }

            return string.Empty;
        }
        #endregion

        #region Other routines

        // Check if Locations needs to be checked for Batch alloc of a Batch stock item
        internal bool Locns_For_Batches()
        {
            // True for unit items (TYPE "U") or any allocation method other than "A"; when true
            // the sastkloc keys include the batch code, otherwise the batch part is blank. It
            // reads the loaded samaster record, so the right item must be loaded first.
            return (
                    (samaster.TYPE.CompareTo("U") == 0) ||
                    (samaster.ALLOC_METHOD.CompareTo("A") != 0)
                    );
        }

        // Calculates the new cost for a stock item based on the new quantity and cost of the new transaction
        internal void Calc_New_Stock_Avg_Cost(decimal nAdustQty, decimal nUnitCost, 
            bool bUpdateStdCost, bool bUpdateLastCost,
            ref decimal nCNSAC_C_Adj)
        {
            // Cost fields on samaster are per costing unit, so the unit cost is scaled up: 2.50
            // per item with a costing unit of 100 gives 250.0000, rounded to four places away from
            // zero. Dividing by COSTING_UNIT later turns it back into a per-item cost.
            decimal dReplacementCost;
            // The output adjustment starts at zero, so a zero quantity returns 0 and leaves the
            // item unchanged.
            nCNSAC_C_Adj = 0;

            // check for blank quantity and return unchanged.
            if (nAdustQty != 0)
            {

                // convert unit cost to item due in calc - processConfirm line is sending as a per unit per item
                dReplacementCost = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);

                // Calculate new stock level and total cost 
                if (bUpdateLastCost)
                {
                    //save last cost
                    if (dReplacementCost != samaster.LAST_COST)
                    {
                        // Previous last cost and change date move only when the cost actually
                        // differs, so repeated receipts at the same cost keep the older history.
                        samaster.PREV_LAST_COST = samaster.LAST_COST;
                        samaster.LST_COST_CHANGE = DateTime.Now.Date;
                    }

                    samaster.LAST_COST = dReplacementCost;
                }


                // Standard cost changes only when the caller asks and the value differs, keeping
                // the old value and today's date.
                if (bUpdateStdCost && dReplacementCost != samaster.STANDARD_COST)
                {
                    samaster.PREV_STD_COST = samaster.STANDARD_COST;
                    samaster.STD_COST_CHANGE = DateTime.Now.Date;
                    samaster.STANDARD_COST = dReplacementCost;
                }
                
                // Determine new average cost
                if (samaster.TYPE.CompareTo("N") == 0)
                {
                    // Non stock items
                    samaster.AVERAGE_COST = dReplacementCost;
                    // Non-stock items take the replacement cost and return before the quantity
                    // lines, so ON_HAND and AVAILABLE stay as they were.
                    return;
                }
                else
                {
                    // full nexus default
                    if (samaster.ON_HAND < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
                    {
                        // PadRight(15) keeps Substring(14, 1) in range for a short setting string.
                        // With stock negative and the fifteenth character not "A", the average is
                        // simply replaced.
                        samaster.AVERAGE_COST = dReplacementCost;
                    }
                    // Negative stock allowed - ave cost remains unchanged
                    else if (samaster.ON_HAND < 0 && (samaster.ON_HAND + nAdustQty) >= 0)
                    {
                        // Reached only when that character is "A", stock is negative and the
                        // receipt brings it to zero or above. The adjustment is the old per-item
                        // average minus the new unit cost times on-hand: average 300 per 100
                        // units, unit cost 2.50, on-hand -4 gives (3.00 - 2.50) × -4 = -2.00.
                        nCNSAC_C_Adj = (samaster.AVERAGE_COST / samaster.COSTING_UNIT - nUnitCost) *
                                       samaster.ON_HAND;
                        samaster.AVERAGE_COST = dReplacementCost;
                    }
                    else
                    {
                        // Weighted average: on-hand 10 at 3.00 per item plus 5 at 2.40 values 30 +
                        // 12 = 42; 42 / 15 = 2.80, scaled back to 280.0000.
                        decimal stockValuation = samaster.ON_HAND *
                                               (samaster.AVERAGE_COST / samaster.COSTING_UNIT);

                        stockValuation = stockValuation + (nAdustQty * nUnitCost);

                        samaster.AVERAGE_COST = Math.Round((stockValuation / (samaster.ON_HAND + nAdustQty)) *
                                                           samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);

                        // Negative costs allowed
                        if (samaster.AVERAGE_COST < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
                        {
                            // for negative stock adjustment
                            nCNSAC_C_Adj = (samaster.ON_HAND + nAdustQty) * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
                            samaster.AVERAGE_COST = 0;
                        }
                    }
                }
                // Quantities move only for stock items with a non-zero adjustment; nothing is
                // saved here, so the caller saves samaster.
                samaster.ON_HAND = samaster.ON_HAND + nAdustQty;
                samaster.AVAILABLE = samaster.AVAILABLE + nAdustQty;
            }
        }

        // Calculates the new cost for a stock item based on the new deduction quantity - Nexus Pro Testbench RQ6911
        internal void Calc_New_Stock_Avg_Cost_Down(decimal nAdjustQty, decimal nUnitCost, ref decimal nCNSAC_C_Adj)
        {
            // Reduction counterpart of Calc_New_Stock_Avg_Cost: same cost rules applied to stock
            // going out, returning zero when the quantity is zero.
            nCNSAC_C_Adj = 0;

            // check for blank quantity and return unchanged.
            if (nAdjustQty == 0)
                return;

            // Determine new average cost
            if (samaster.TYPE.CompareTo("N") == 0) // Non stock items
            {
                // Non-stock items take the unit cost scaled to the costing unit and keep their
                // quantities.
                samaster.AVERAGE_COST = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
                return;
            }
            else if (samaster.ON_HAND - nAdjustQty <= 0 &&
                     syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
            {
                // Stock that would reach zero or below without the "A" setting takes the unit cost
                // as its new average.
                samaster.AVERAGE_COST = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
            }
            else if (samaster.ON_HAND >= 0 && samaster.ON_HAND - nAdjustQty <= 0)
            {
                // Negative stock allowed - ave cost remains unchanged
                nCNSAC_C_Adj = (samaster.AVERAGE_COST / samaster.COSTING_UNIT - nUnitCost) * samaster.ON_HAND;
                // Reached only with the "A" setting: stock at or above zero falling to zero or
                // below keeps the difference between old and new per-item cost times on-hand as
                // the adjustment, then takes the unit cost.
                samaster.AVERAGE_COST = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Removes value at the given unit cost: on-hand 10 at 3.00 less 4 at 2.00 leaves
                // 30 - 8 = 22; 22 / 6 = 3.666…, scaled to 366.6667.
                decimal stockValuation = samaster.ON_HAND * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
                stockValuation = stockValuation - (nAdjustQty * nUnitCost);
                samaster.AVERAGE_COST = Math.Round((stockValuation / (samaster.ON_HAND - nAdjustQty)) * 
                                            samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
                // Negative costs allowed
                if (samaster.AVERAGE_COST < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
                {
                    nCNSAC_C_Adj = (samaster.ON_HAND - nAdjustQty) * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
                    samaster.AVERAGE_COST = 0;
                }
            }

            // Stock items lose the quantity from on-hand and available; samaster is not saved
            // here.
            samaster.ON_HAND = samaster.ON_HAND - nAdjustQty;
            samaster.AVAILABLE = samaster.AVAILABLE - nAdjustQty;
        }


        // Calculates the new cost for a stock item based on the new quantity and cost of the new transaction
        internal void Calc_New_Batch_Avg_Cost(decimal nAdjustQty, decimal nUnitCost, ref decimal nCNSAC_C_Adj)
        {
            // Batch version of the receipt costing, working on sabatch.COST and quantities but
            // taking COSTING_UNIT and the setting from samaster and syscont, so samaster must be
            // loaded on the batch's item.
            nCNSAC_C_Adj = 0;

            // check for blank quantity and return unchanged.
            if (nAdjustQty != 0)
            {
                 // Calculate new stock level and total cost 
                // Determine new avg cost 
                if (sabatch.ON_HAND < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
                {
                    // Same replacement, transition and weighted-average rules as the item version,
                    // applied to the batch cost.
                    sabatch.COST = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
                }
                // Negative stock allowed - ave cost remains unchanged
                else if (sabatch.ON_HAND < 0 && (sabatch.ON_HAND + nAdjustQty) >= 0)
                {
                    nCNSAC_C_Adj = (sabatch.COST / samaster.COSTING_UNIT - nUnitCost) * sabatch.ON_HAND;
                    sabatch.COST = Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
                }
                else
                {
                    decimal stockValuation = sabatch.ON_HAND * (sabatch.COST / samaster.COSTING_UNIT);
                    stockValuation = stockValuation + (nAdjustQty * nUnitCost);
                    sabatch.COST = 
                        Math.Round((stockValuation / (sabatch.ON_HAND + nAdjustQty)) * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);

                    // Negative costs allowed
                    if (sabatch.COST < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
                    {
                        nCNSAC_C_Adj = (sabatch.ON_HAND + nAdjustQty) * (sabatch.COST / samaster.COSTING_UNIT);
                        sabatch.COST = 0;
                    }
                }
                // The batch is changed in memory only; the caller saves sabatch.
                sabatch.ON_HAND = sabatch.ON_HAND + nAdjustQty;
                sabatch.AVAILABLE = sabatch.AVAILABLE + nAdjustQty;
            }
        }

        // Calculate new average cost for negative stock adjustments
        internal void Calc_New_Avg_Neg_Stock_Adjustment(decimal nAdjustment, 
                                                    string sWarehouse, string sTranNo, decimal nLineNo, 
                                                    ref decimal nCNSAC_C_Adj)
        {
            // Posts an adjustment only for average-costed, non-unit items allocated by method "P"
            // or "A". The amount is rounded to two places away from zero, so -2.005 becomes -2.01,
            // and a zero result posts nothing.
            if (syscont.SO_COST.CompareTo("A") == 0 && samaster.TYPE.CompareTo("U") != 0)
            {
                if (samaster.ALLOC_METHOD.CompareTo("P") == 0 || samaster.ALLOC_METHOD.CompareTo("A") == 0)
                {
                    nCNSAC_C_Adj = Math.Round(nAdjustment, 2, MidpointRounding.AwayFromZero);
                    
                    if (nCNSAC_C_Adj != 0)
                    {
                        // The current saextdet position is kept by RECNUM, the new entry is built
                        // on a cleared record keyed by warehouse, transfer and line, and the old
                        // record is found again afterwards; a RECNUM of 0 means nothing was
                        // loaded, so the object is left clear.
                        int tmpRecnum = this.saextdet.RECNUM;

                        this.saextdet.Clear();
                        this.saextdet.WAREHOUSE = sWarehouse;
                        this.saextdet.TRAN_NO = sTranNo;
                        this.saextdet.LINE_NO = nLineNo;

                        Neg_Stock_Adjustment_Sub(nCNSAC_C_Adj);

                        this.saextdet.Clear();
                        if (tmpRecnum != 0)
                        {
                            this.saextdet.RECNUM = tmpRecnum;
                            this.saextdet.Find(ref FOUND, EQ, NOTUSED);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a cost-only saextdet entry with quantity 0 and cost equal to the negated
        /// adjustment, so -2.00 gives 2.00. It then posts that cost to two dissections for the
        /// branch's "**S" debtor, each with its own journal and AR transaction, and restores the
        /// armaster and artrans positions.
        /// </summary>
        internal void Neg_Stock_Adjustment_Sub(decimal nCNSAC_C_Adj)
        {
            this.saextdet.TYPE = "C";
            this.saextdet.TRAN_TYPE = "X";
            this.saextdet.IN_OUT = "I";
            this.saextdet.DATE = DateTime.Now.Date;
            this.saextdet.STOCK_CODE = samaster.CODE;
            this.saextdet.QUANTITY = 0;
            this.saextdet.COST = nCNSAC_C_Adj * -1;
            this.saextdet.DUPLICATED = string.Empty;
            this.saextdet.PERIOD = syscont.SA_PERIOD;
            this.saextdet.YEAR = syscont.SA_FIN_YEAR;
            this.saextdet.AUDITED = string.Empty;
            this.saextdet.OPERATOR = DEFAULT_OPERATOR;
            this.saextdet.Save();

            // The artrans and armaster positions are saved because the posting below replaces both
            // current records.
            int tmpRecnum = this.artrans.RECNUM;

            int tmpMasterRecnum = this.armaster.RECNUM;
            this.armaster.Clear();
            // Loads the debtor whose code is "**S" followed by the default branch from syscont;
            // its sales branch selects the dissections below.
            this.armaster.CODE = "**S" + syscont.DEFAULT_BRANCH;
            this.armaster.Find(ref FOUND, EQ, 1);

            this.ardissec.Clear();
            this.ardissec.BRANCH = this.armaster.SALES_BRANCH;
            // The cost dissection comes from the SACOSADJ default for the branch and item cost
            // dissection, trimmed to 10 characters, or else from the item's COST_DISS.
            if (Get_Defaults_BR_DISS("SACOSADJ", this.ardissec.BRANCH, samaster.COST_DISS))
            {
                this.ardissec.CODE = sysdeflt.VALUE.Left(10);
            }
            else
            {
                this.ardissec.CODE = samaster.COST_DISS;
            }

            // An existing dissection is reread before its totals change; when none is found the
            // record keeps the key just set and gets a description before the save below.
            this.ardissec.Find(ref FOUND, EQ, 1);
            if (FOUND)
            {
                this.ardissec.Reread();
            }
            else
            {
                this.ardissec.DESCRIPTION = "Created by NEXSAC";
            }

            // Month and year sales fall by the cost on the cost dissection and rise by the same
            // amount on "***BA" below, so the two postings balance: a cost of 2.00 lowers one by
            // 2.00 and raises the other by 2.00.
            this.ardissec.MTD_SALES = this.ardissec.MTD_SALES - this.saextdet.COST;
            this.ardissec.YTD_SALES = this.ardissec.YTD_SALES - this.saextdet.COST;
            this.ardissec.Save();
            
            // Order matters: the dissection must be saved and current before NSAS_Adj_Glint_CL
            // copies its branch and accounts, and the ledger line must exist before
            // NSAS_Adj_Trans_CL copies its number and type.
            NSAS_Adj_Glint_CL();
            NSAS_Adj_Trans_CL();

            this.ardissec.Clear();
            this.ardissec.BRANCH = this.armaster.SALES_BRANCH;
            this.ardissec.CODE = "***BA";
            this.ardissec.Find(ref FOUND, EQ, 1);
            if (FOUND)
            {
                this.ardissec.Reread();
            }
            else
            {
                this.ardissec.DESCRIPTION = "Created by NEXSAC";
            }

            this.ardissec.MTD_SALES = this.ardissec.MTD_SALES + this.saextdet.COST;
            this.ardissec.YTD_SALES = this.ardissec.YTD_SALES + this.saextdet.COST;
            this.ardissec.Save();

            NSAS_Adj_Glint_CL();
            NSAS_Adj_Trans_CL();

            // Restores the debtor and transaction records found before; ardissec is left on
            // "***BA".
            this.armaster.Clear();
            if (tmpMasterRecnum != 0)
            {
                this.armaster.RECNUM = tmpMasterRecnum;
                this.armaster.Find(ref FOUND, EQ, NOTUSED);
            }

            this.artrans.Clear();
            if (tmpRecnum != 0)
            {
                this.artrans.RECNUM = tmpRecnum;
                this.artrans.Find(ref FOUND, EQ, NOTUSED);
            }
        }

        /// <summary>
        /// Builds one ledger-interface line from the current debtor, dissection and saextdet cost,
        /// using the absolute cost as both amount and outstanding amount and a rate of 1.
        /// </summary>
        internal void NSAS_Adj_Glint_CL()
        {
            // Set up AR general ledger interface file
            this.arglint.Clear();
            this.arglint.DEBTOR = armaster.CODE;
            this.arglint.BRANCH = this.ardissec.BRANCH;
            this.arglint.DEBIT_BRANCH = this.ardissec.DEBIT_BRANCH;
            this.arglint.DEBIT_ACCOUNT = this.ardissec.DEBIT_ACCOUNT;
            this.arglint.CREDIT_BRANCH = this.ardissec.CREDIT_BRANCH;
            this.arglint.CREDIT_ACCOUNT = this.ardissec.CREDIT_ACCOUNT;
            this.arglint.DATE = DateTime.Now.Date;
            this.arglint.EXCHANGE_RATE = 1;
            this.arglint.AMOUNT = Math.Abs(saextdet.COST);
            this.arglint.OS_AMOUNT = Math.Abs(saextdet.COST);

            // Type depends on side and sign: a positive cost gives "DD" on "***BA" and "DJ" on the
            // cost dissection, and a negative cost gives the reverse, so the two lines of one
            // adjustment always take opposite types.
            if (this.ardissec.CODE.CompareTo("***BA") == 0)
            {
                if (saextdet.COST > 0)
                {
                    this.arglint.TYPE = "DD";
                }
                else
                {
                    this.arglint.TYPE = "DJ";
                }
            }
            else if (saextdet.COST > 0)
            {
                this.arglint.TYPE = "DJ";
            }
            else
            {
                this.arglint.TYPE = "DD";
            }

            // Each line takes a fresh journal number from the "DR_JOURNAL_NO" sequence, so one
            // adjustment uses two numbers.
            this.arglint.TRAN_NO = ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            this.arglint.LINE_NO = 1;
            this.arglint.DISSECTION = this.ardissec.CODE;
            this.arglint.DESCRIPTION = "Neg stock adj " + saextdet.TRAN_NO + saextdet.LINE_NO.ToString();
            this.arglint.Save();
        }

        /// <summary>
        /// Builds the AR transaction matching the ledger line just saved, taking debtor, branch and
        /// central details from armaster and number and type from arglint; the amounts are the
        /// absolute cost and the amount paid equals it.
        /// </summary>
        internal void NSAS_Adj_Trans_CL()
        {
            // Generate ARTRANS - note a journal entry is always generated
            this.artrans.Clear();
            this.artrans.DEBTOR = this.armaster.CODE;
            this.artrans.BRANCH = this.armaster.BRANCH;
            this.artrans.CENTRAL_DEBTOR = this.armaster.CENTRAL_DEBTOR;
            this.artrans.CENTRAL_BRANCH = this.armaster.CENTRAL_BRANCH;

            // allocate the next transaction number
            this.artrans.TRAN_NO = this.arglint.TRAN_NO;
            this.artrans.TYPE = this.arglint.TYPE;
            this.artrans.DATE_RAISED = DateTime.Now.Date;
            this.artrans.NETT = Math.Abs(this.saextdet.COST);
            this.artrans.GROSS = Math.Abs(this.saextdet.COST);
            this.artrans.STATE_AMOUNT = Math.Abs(this.saextdet.COST);
            this.artrans.AMOUNT_PAID = Math.Abs(this.saextdet.COST);
            this.artrans.STATUS = 5;
            this.artrans.PERIOD_RAISED = syscont.SA_PERIOD;
            this.artrans.YEAR_RAISED = syscont.SA_FIN_YEAR;
            this.artrans.EXCHANGE_CODE = this.armaster.EXCHANGE_CODE;
            this.artrans.INVOICE_RATE = 1;
            this.artrans.OPERATOR = DEFAULT_OPERATOR;
            this.artrans.Save();
        }

        // Write a cost change to the cost change file
        internal bool Write_Cost_Change(decimal nAvgCostOld, decimal nAvgCostNew, 
                                         decimal nLastCostOld, decimal nLastCostNew)
        {

            // Only runs when the twenty-fifth character of the padded S2 setting is "Y" and the
            // average or last cost changed; otherwise it returns false. For an average change from
            // 250 to 280 with last cost unchanged, AVG_CHANGED is "Y" and LST_CHANGED "N".
            if (syscont.S2.PadRight(25).Substring(24, 1).CompareTo("Y") == 0)
            {
                if (nAvgCostNew != nAvgCostOld || nLastCostNew != nLastCostOld)
                {
                    // Write to SACSTCHG file
                    this.sacstchg.Clear();
                    this.sacstchg.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sacstchg.STOCK_CODE = this.samaster.CODE;
                    // Date, hour and minute come from a single DateTime.Now read, so they stay
                    // consistent with each other.
                    DateTime currentDateTime = DateTime.Now;
                    this.sacstchg.DATE = currentDateTime.Date;
                    this.sacstchg.HOUR = currentDateTime.Hour;
                    this.sacstchg.MIN = currentDateTime.Minute;
                    this.sacstchg.PERIOD = syscont.SA_PERIOD;
                    this.sacstchg.YEAR = syscont.SA_FIN_YEAR;
                    this.sacstchg.AVG_OLD = nAvgCostOld;
                    this.sacstchg.AVG_NEW = nAvgCostNew;
                    this.sacstchg.AVG_CHANGED = nAvgCostNew != nAvgCostOld ? "Y" : "N";
                    this.sacstchg.LST_OLD = nLastCostOld;
                    this.sacstchg.LST_NEW = nLastCostNew;
                    this.sacstchg.LST_CHANGED = nLastCostNew != nLastCostOld ? "Y" : "N";
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // determine whether the warehouse or production group are configured for negative stock
        internal void Get_Prod_Neg_Flag()
        {
            // Works out PROD_NEGATIVE for the loaded item: the product group is loaded first, and
            // FOUND is then set to true whatever the lookup returned.
            this.Find_Saprdgrp(samaster.PROD_GROUP);
            FOUND = true;

            if (MULTI_WAREHOUSE)
            {
                // The warehouse position is remembered so the lookup below can be undone.
                int iRecnumTmp = this.sawhouse.RECNUM;

                // A loaded sawhouse record is used only when its code matches. Otherwise a lookup
                // is made.
                FOUND = this.sawhouse.RECNUM != 0 && this.sawhouse.CODE.CompareTo(samaster.WAREHOUSE) == 0;
                if (!FOUND)
                {
                    FOUND = this.Find_Sawhouse(samaster.WAREHOUSE);
                }

                // Warehouse setting "Y" gives "A", "N" gives "N", and "S", any other value or a
                // missing warehouse gives empty, which lets the product group decide.
                if (FOUND)
                {
                    if (sawhouse.ALLOW_NEG.CompareTo("Y") == 0)
                    {
                        PROD_NEGATIVE = "A";
                    }
                    else if (sawhouse.ALLOW_NEG.CompareTo("S") == 0)
                    {
                        PROD_NEGATIVE = string.Empty;
                    }
                    else if (sawhouse.ALLOW_NEG.CompareTo("N") == 0)
                    {
                        PROD_NEGATIVE = "N";
                    }
                    else
                    {
                        PROD_NEGATIVE = string.Empty;
                    }
                }
                else
                {
                    PROD_NEGATIVE = string.Empty;
                }

                // The saved warehouse is found again only when the lookup actually moved the
                // record.
                if (this.sawhouse.RECNUM != iRecnumTmp)
                {
                    this.sawhouse.Clear();
                    if (iRecnumTmp != 0)
                    {
                        this.sawhouse.RECNUM = iRecnumTmp;
                        this.sawhouse.Find(ref FOUND, EQ, NOTUSED);
                    }
                }

                FOUND = true;
                // A non-empty warehouse result wins and the product group is not consulted.
                if (PROD_NEGATIVE.CompareTo(string.Empty) != 0)
                {
                    return;
                }
            }

            // The product group value is used only when a group record is loaded and its code
            // matches the item, so a failed lookup does not leak another group's setting.
            if (saprdgrp.RECNUM != 0 && saprdgrp.CODE.CompareTo(samaster.PROD_GROUP) == 0)
            {
                //General from Saprdgrp Negative Y/N
                PROD_NEGATIVE = saprdgrp.NEGATIVE;
            }

            //Convert to Constants
            if (!PROD_NEGATIVE.In(1, "YNA"))
            {
                PROD_NEGATIVE = string.Empty;
            }
        }

        // format 2D batches to meet Nexus format
        internal bool Make_2D_Batch(ref string sBatch)
        {
            // Checks and pads a two-dimension batch code around its first "/": a slash at index 7
            // is accepted as it is, a slash at index 6 or lower leads to 7 - index insert calls,
            // for example three when the slash is at index 4, and no slash or a later slash
            // returns false.
            int iPos;
            iPos = sBatch.IndexOf("/");

            if (iPos >= 0)
            {
                if (iPos == 7)
                {
                    return true;
                }
                else if (iPos <= 6)
                {
                    for (; iPos <= 6; iPos++)
                    {
                        sBatch = StringEx.Insert(" ", sBatch, iPos + 1, 15);
                    }
                    return true;
                }
                return false;
            }

            return false;
        }

        // Validate locations if using locations
        internal void Validate_Locations(Int32 iLineIndex, 
                                         DataRow[] drLocns,
                                         DataSet dsImport,
                                         out decimal nLocns_Total)
        {
            // Checks the location rows of one line against the line's allocated quantity and the
            // location records, writing errors against LINES or LOCATIONS rows.
            bool bValid, bValidQty;
            Int32 iLocnIndex;
            DataRow drLocn;

            // The sum of all location rows for the line is handed back first; when it differs from
            // READ_QTY_ALLOCATED the method returns at once so the caller can report the mismatch.
            // Allocated 10 with rows of 6 and 3 returns 9 with no row checks.
            nLocns_Total = LocnTotal(dsImport);
            if (nLocns_Total != READ_QTY_ALLOCATED)
            {
                return;
            }

            int iRows = drLocns.Length;
            // With single-location mode, two or more rows give E300. One row must match the
            // batch's default location when the item allocates by "P" and the batch has one;
            // otherwise it must match the item's default location, giving E301 or E302.
            if (!MULTI_LOCATION)
            {
                if (iRows > 1)
                {
                    WriteError("E300 Single Location in use - Cannot allocate stock from more than one Location",
                        "LINES", iLineIndex);
                    return;
                }
                else
                {
                    if (iRows > 0)
                    {
                        READ_LOCN_CODE = DataColumnEx.GetString(drLocns[0], "LOCATION");
                        if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && !sabatch.LOCATION.IsBlank())
                        {
                            if (READ_LOCN_CODE.CompareTo(sabatch.LOCATION) != 0)
                            {
                                WriteError("E301 Single Location in use - Must allocate stock from " +
                                    "Stock Batch default Location (" + sabatch.LOCATION.TrimEnd() + ")",
                                    "LINES", iLineIndex);
                                return;
                            }
                        }
                        else if (READ_LOCN_CODE.CompareTo(samaster.LOCATION) != 0)
                        {
                            WriteError("E302 Single Location in use - Must allocate stock from " +
                                    "Stock Master default Location (" + samaster.LOCATION.TrimEnd() + ")",
                                    "LINES", iLineIndex);
                            return;
                        }
                    }
                }
            }

            // iterate through the rows
            for (Int32 i = 0; i < iRows; i++)
            {
                drLocn = drLocns[i];
                // IndexOf gives the row's position in the whole LOCATIONS table, which WriteError
                // shows one-based.
                iLocnIndex = dsImport.Tables["LOCATIONS"].Rows.IndexOf(drLocn);
                READ_LOCN_CODE = DataColumnEx.GetString(drLocn, "LOCATION");
                READ_LOCN_QTY = DataColumnEx.GetDecimal(drLocn, "QUANTITY");

                // check Location code
                if (READ_LOCN_CODE.IsBlank())
                {
                    bValid = Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE);
                    if (!bValid)
                    {
                        this.WriteError("E303 Location does not exist", "LOCATIONS", iLocnIndex);
                    }
                }
                else
                {
                    // A non-blank code must be at most 15 characters and exist, unless
                    // NEGATIVE_STOCK is on, in which case a missing location passes.
                    bValid = ValidField(ValidStringField("E304 Location", 
                        READ_LOCN_CODE, 15, ref sErrorMessage), sErrorMessage,
                        "LOCATIONS", iLocnIndex);

                    if (bValid)
                    {
                        if (!Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, 
                            READ_BATCH_CODE, READ_LOCN_CODE) && !NEGATIVE_STOCK)
                        {
                            bValid = false;
                            WriteError("E304 Location does not exist", "LOCATIONS", iLocnIndex);
                        }
                    }
                }

                // Quantity must have no more places than the item allows and lie between the
                // smallest step and eight integral nines; unit items must be exactly 1.
                if (bValid)
                {
                    // check Quantity
                    bValidQty = ValidField(ValidDecimalField("E305 Location Quantity", READ_LOCN_QTY,
                     this.LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                     this.HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                     Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage),
                     sErrorMessage, "LOCATIONS", iLocnIndex);

                    if (bValidQty && READ_LOCN_QTY != 0)
                    {
                        if (samaster.TYPE.CompareTo("U") == 0)
                        {
                            bValidQty = (READ_LOCN_QTY == 1);
                            if (!bValidQty)
                            {
                                WriteError("E306 Quantity must be 1 for Unit Item", "LOCATIONS", iLocnIndex);
                            }
                        }

                        // Free stock is quantity less allocated plus what this line already holds
                        // at this location, so a line checked again counts its own allocation
                        // back: 20 on hand, 15 allocated, 5 of them this line's, gives 10 free,
                        // and 12 fails with E307 unless NEGATIVE_STOCK.
                        if (bValidQty && READ_LOCN_QTY > sastkloc.QUANTITY - sastkloc.ALLOCATED + LocnExistingAllocated())
                        {
                            bValidQty = NEGATIVE_STOCK;
                            if (!bValidQty)
                            {
                                WriteError("E307 Not enough quantity available", "LOCATIONS", iLocnIndex);
                            }
                            else if (this.iErrors == 0 && LOCK_RECORDS)
                            {
                                this.sastkloc.Reread();
                                TRANS_STARTED = true;
                            }
                        }
                    }
                }
            }
        }

        // Validate locations if using batches
        internal void Validate_Batch_Locations(Int32 iBatchIndex,
                                         DataRow[] drLocns,
                                         DataSet dsImport,
                                         out decimal nLocns_Total)
        {
            // Batch version of location validation: totals are compared with READ_BATCH_QTY,
            // single-location errors go against the BATCHES row, and existing allocation counts
            // only this batch at this location.
            bool bValid, bValidQty;
            Int32 iLocnIndex;
            DataRow drLocn;

            nLocns_Total = BatchLocnTotal(dsImport);
            if (nLocns_Total != READ_BATCH_QTY)
            {
                return;
            }

            int iRows = drLocns.Length;
            if (!MULTI_LOCATION)
            {
                if (iRows > 1)
                {
                    WriteError("E330 Single Location in use - Cannot allocate stock from more than one Location",
                        "BATCHES", iBatchIndex);
                    return;
                }
                else
                {
                    if (iRows > 0)
                    {
                        READ_LOCN_CODE = DataColumnEx.GetString(drLocns[0], "LOCATION");
                        if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && !sabatch.LOCATION.IsBlank())
                        {
                            if (READ_LOCN_CODE.CompareTo(sabatch.LOCATION) != 0)
                            {
                                WriteError("E331 Single Location in use - Must allocate stock from " +
                                    "Stock Batch default Location (" + sabatch.LOCATION.TrimEnd() + ")",
                                    "BATCHES", iBatchIndex);
                                return;
                            }
                        }
                        else if (READ_LOCN_CODE.CompareTo(samaster.LOCATION) != 0)
                        {
                            WriteError("E332 Single Location in use - Must allocate stock from " +
                                    "Stock Master default Location (" + samaster.LOCATION.TrimEnd() + ")",
                                    "BATCHES", iBatchIndex);
                            return;
                        }
                    }
                }
            }

            // iterate through the rows
            for (Int32 i = 0; i < iRows; i++)
            {
                drLocn = drLocns[i];
                iLocnIndex = dsImport.Tables["LOCATIONS"].Rows.IndexOf(drLocn);
                READ_LOCN_CODE = DataColumnEx.GetString(drLocn, "LOCATION");
                READ_LOCN_QTY = DataColumnEx.GetDecimal(drLocn, "QUANTITY");

                // check Location code
                if (READ_LOCN_CODE.IsBlank())
                {
                    bValid = Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE);
                    if (!bValid)
                    {
                        this.WriteError("E333 Location does not exist", "LOCATIONS", iLocnIndex);
                    }
                }
                else
                {
                    // Unlike the line version, a missing location is always an error here; the
                    // lookup argument runs before the call and leaves sastkloc positioned for the
                    // quantity check.
                    bValid = ValidField(ValidStringField("E334 Location",
                        READ_LOCN_CODE, 15, Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE,
                        READ_BATCH_CODE, READ_LOCN_CODE), ref sErrorMessage), sErrorMessage,
                        "LOCATIONS", iLocnIndex);
                }

                if (bValid)
                {
                    // check Quantity
                    bValidQty = ValidField(ValidDecimalField("E335 Location Quantity", READ_LOCN_QTY,
                     this.LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                     this.HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                     Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage),
                     sErrorMessage, "LOCATIONS", iLocnIndex);

                    if (bValidQty && READ_LOCN_QTY != 0)
                    {
                        if (samaster.TYPE.CompareTo("U") == 0)
                        {
                            bValidQty = (READ_LOCN_QTY == 1);
                            if (!bValidQty)
                            {
                                WriteError("E336 Quantity must be 1 for Unit Item", "LOCATIONS", iLocnIndex);
                            }
                        }

                        // Free stock adds back what this line already holds for this batch and
                        // location, as worked out by BatchLocnExistingAllocated.
                        if (bValidQty && READ_LOCN_QTY > sastkloc.QUANTITY - sastkloc.ALLOCATED + BatchLocnExistingAllocated())
                        {
                            bValidQty = NEGATIVE_STOCK;
                            if (!bValidQty)
                            {
                                WriteError("E337 Not enough quantity available", "LOCATIONS", iLocnIndex);
                            }
                            else if (this.iErrors == 0 && LOCK_RECORDS)
                            {
                                this.sastkloc.Reread();
                                TRANS_STARTED = true;
                            }
                        }
                    }
                }
            }
        }

        // Validate batches if they are being supplied
        internal void Validate_Batches(decimal nLineQty, Int32 iLineRow,
            DataRow drLine, DataRow[] drBatches, DataSet dsImport,
            out decimal nBatches_Total)
        {
            // Checks the batch rows of one line: total, code format and existence, two-dimension
            // format, quantity and availability, then the batch's locations.
            bool bValid, bValidQty, bValidLocns;
            Int32 iBatchIndex;
            DataRow drBatch;
            decimal nLocns_Total;

            // A batch total differing from the line quantity returns at once and hands the total
            // back for the caller's comparison.
            nBatches_Total = BatchTotal(dsImport);

            if (nBatches_Total != nLineQty)
            {
                return;
            }

            int iRows = drBatches.Length;
            for (Int32 i = 0; i < iRows; i++)
            {
                drBatch = drBatches[i];
                iBatchIndex = dsImport.Tables["BATCHES"].Rows.IndexOf(drBatch);
                READ_BATCH_CODE = DataColumnEx.GetString(drBatch, "BATCH");
                READ_BATCH_DESC = string.Empty;
                // Description and expiry are reset for each row and not read from the import, so
                // the description truncate works on an empty string.
                READ_BATCH_EXPIRY = this.NEXUS_NULL_DATE;
                READ_BATCH_QTY = DataColumnEx.GetDecimal(drBatch, "QUANTITY");

                READ_BATCH_DESC = READ_BATCH_DESC.Truncate(15);

                // Validate batch number
                bValid = ValidField(ValidStringField("E360 Batch/Serial Number",
                    READ_BATCH_CODE, 15, Find_Sabatch(READ_FROM_WAREHOUSE,
                    READ_ITEM_CODE, READ_BATCH_CODE), ref sErrorMessage),
                    sErrorMessage, "BATCHES", iBatchIndex);

                if (bValid && samaster.ALLOC_METHOD.CompareTo("P") == 0 &&
                    samaster.DIMENSIONS == 2)
                {
                    // Works on a copy, so READ_BATCH_CODE stays as imported and only the format
                    // result is used.
                    string sBatch = READ_BATCH_CODE;
                    bValid = Make_2D_Batch(ref sBatch);
                    if (!bValid)
                    {
                        WriteError("E361 Invalid format of 2 dimensional Batch.",
                            "BATCHES", iBatchIndex);
                    }
                }

                if (bValid)
                {
                    // Validate quantity
                    bValidQty = ValidField(ValidDecimalField("E362 Batch Quantity", READ_BATCH_QTY,
                    this.LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                    this.HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1),
                    Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage),
                    sErrorMessage, "BATCHES", iBatchIndex);

                    if (bValidQty && READ_BATCH_QTY != 0)
                    {
                        if (samaster.TYPE.CompareTo("U") == 0)
                        {
                            bValidQty = (READ_BATCH_QTY == 1);
                            if (!bValidQty)
                            {
                                WriteError("E363 Quantity must be 1 for Unit Item", "BATCHES", iBatchIndex);
                            }
                        }

                        // Free batch stock is AVAILABLE plus this line's existing allocation of
                        // the batch; NEGATIVE_STOCK lets a larger quantity pass.
                        if (bValidQty && READ_BATCH_QTY > sabatch.AVAILABLE + BatchExistingAllocated())
                        {
                            bValidQty = NEGATIVE_STOCK;
                            if (!bValidQty)
                            {
                                WriteError("E364 Not enough quantity available", "BATCHES", iBatchIndex);
                            }
                        }

                        if (bValidQty)
                        {
                            // check locations
                            if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                            {
                                // Select all locations for this transfer, line and batch
                                DataRow[] drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" +
                                    this.READ_TRANSFER_NO.Replace("'", "''") + "' AND LINE_NO = " + this.READ_LINE_NO.ToString() +
                                    " AND BATCH = '" + this.READ_BATCH_CODE.Replace("'", "''") + "'");

                                if (drLocns.Length == 0)
                                {
                                    // With no location rows the total is set to 0, so E366 follows
                                    // as well because the batch quantity is non-zero at this
                                    // point.
                                    nLocns_Total = 0; // batch cannot be 0
                                    WriteError("E365 No Location provided", "BATCHES", iBatchIndex);
                                }
                                else
                                {
                                    Validate_Batch_Locations(iBatchIndex, drLocns, dsImport, out nLocns_Total);
                                }
                            }
                            else
                            {
                                // Without supplied locations the total is set to the batch
                                // quantity so the match check below passes.
                                nLocns_Total = READ_BATCH_QTY;
                            }

                            bValidLocns = (nLocns_Total == READ_BATCH_QTY);

                            if (!bValidLocns)
                            {
                                WriteError("E366 Total number of Location Quantity does not match the Batch Quantity.", 
                                    "BATCHES", iBatchIndex);
                            }
                            else if (this.iErrors == 0 && LOCK_RECORDS)
                            {
                                // Only a fully matched batch with no errors so far is reread when
                                // locking is on.
                                this.sabatch.Reread();
                                TRANS_STARTED = true;
                            }
                        }
                    }
                }
            }
        }


        // Total this location allocation for this line
        internal decimal LocnExistingAllocated()
        {
            // Sums the allocations already held by the current line at READ_LOCN_CODE. The scan
            // starts at the first saextdet at or after the line's type, transfer and line, stops
            // at the first record whose line, transfer or type differs, and adds the absolute
            // quantity of each "D" row at that location: rows of 3 and -2 at A01 and 4 at B02 give
            // 5 for A01.
            decimal nExisting;

            nExisting = 0;

            this.saextdet.Clear();
            this.saextdet.TRAN_TYPE = this.EXTDET_TRAN_TYPE;
            this.saextdet.TRAN_NO = this.DETFILE_TRAN_NO;
            this.saextdet.LINE_NO = this.DETFILE_LINE_NO;
            this.saextdet.Find(ref FOUND, GE, 3);

            while (FOUND)
            {
                FOUND = this.saextdet.LINE_NO == this.DETFILE_LINE_NO;

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_NO.CompareTo(this.DETFILE_TRAN_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_TYPE.CompareTo(this.EXTDET_TRAN_TYPE) == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                if (this.saextdet.TYPE.CompareTo("D") == 0 &&
                    this.saextdet.LOCATION.CompareTo(this.READ_LOCN_CODE) == 0)
                {
                    nExisting = nExisting + Math.Abs(this.saextdet.QUANTITY);
                }

                this.saextdet.Find(ref FOUND, GT, 3);
            }

            return nExisting;
        }

        // Total this location allocation for this batch and this line
        internal decimal BatchLocnExistingAllocated()
        {
            // Same scan as LocnExistingAllocated, counting only "D" rows with both READ_BATCH_CODE
            // and READ_LOCN_CODE; saextdet is left past the line's rows.
            decimal nExisting;

            nExisting = 0;

            this.saextdet.Clear();
            this.saextdet.TRAN_TYPE = this.EXTDET_TRAN_TYPE;
            this.saextdet.TRAN_NO = this.DETFILE_TRAN_NO;
            this.saextdet.LINE_NO = this.DETFILE_LINE_NO;
            this.saextdet.Find(ref FOUND, GE, 3);

            while (FOUND)
            {
                FOUND = this.saextdet.LINE_NO == this.DETFILE_LINE_NO;

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_NO.CompareTo(this.DETFILE_TRAN_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_TYPE.CompareTo(this.EXTDET_TRAN_TYPE) == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                if (this.saextdet.TYPE.CompareTo("D") == 0 &&
                    this.saextdet.BATCH.CompareTo(this.READ_BATCH_CODE) == 0 &&
                    this.saextdet.LOCATION.CompareTo(this.READ_LOCN_CODE) == 0)
                {
                    nExisting = nExisting + Math.Abs(this.saextdet.QUANTITY);
                }

                this.saextdet.Find(ref FOUND, GT, 3);
            }

            return nExisting;
        }

        // Total this batch allocation for this line
        internal decimal BatchExistingAllocated()
        {
            // Same scan counting "D" rows for READ_BATCH_CODE at any location.
            decimal nExisting;
            nExisting = 0;

            this.saextdet.Clear();
            this.saextdet.TRAN_TYPE = this.EXTDET_TRAN_TYPE;
            this.saextdet.TRAN_NO = this.DETFILE_TRAN_NO;
            this.saextdet.LINE_NO = this.DETFILE_LINE_NO;
            this.saextdet.Find(ref FOUND, GE, 3);

            while (FOUND)
            {
                FOUND = this.saextdet.LINE_NO == this.DETFILE_LINE_NO;

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_NO.CompareTo(this.DETFILE_TRAN_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_TYPE.CompareTo(this.EXTDET_TRAN_TYPE) == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                if (this.saextdet.TYPE.CompareTo("D") == 0 &&
                    this.saextdet.BATCH.CompareTo(this.READ_BATCH_CODE) == 0)
                {
                    nExisting = nExisting + Math.Abs(this.saextdet.QUANTITY);
                }

                this.saextdet.Find(ref FOUND, GT, 3);
            }

            return nExisting;
        }

        // Returns batch quantity total for product line number selection
        internal decimal BatchTotal(DataSet dsImport)
        {
            // Sums QUANTITY of the BATCHES rows for the current transfer and line; row transfer
            // numbers are end-trimmed but READ_TRANSFER_NO is compared as it stands, so it must
            // already be trimmed, as ValidTransferNo does. No rows give 0, and a DBNull LINE_NO or
            // QUANTITY makes Convert.ToDecimal throw.
            return ((IEnumerable<DataRow>)dsImport.Tables["BATCHES"].AsEnumerable())
                .Cast<DataRow>()
                .Where(dr => (dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0) &&
                (Convert.ToDecimal(dr["LINE_NO"])) == READ_LINE_NO)
                .Select(dr => Convert.ToDecimal(dr["QUANTITY"]))
                .Sum();
        }

        // Returns batch location quantity total for product line number selection
        internal decimal BatchLocnTotal(DataSet dsImport)
        {
            // Location total for the current transfer, line and batch, with batch codes
            // end-trimmed before comparing.
            return ((IEnumerable<DataRow>)dsImport.Tables["LOCATIONS"].AsEnumerable())
                .Cast<DataRow>()
                .Where(dr => (dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0) &&
                (Convert.ToDecimal(dr["LINE_NO"])) == READ_LINE_NO &&
                dr["BATCH"].ToString().TrimEnd().CompareTo(READ_BATCH_CODE) == 0)
                .Select(dr => Convert.ToDecimal(dr["QUANTITY"]))
                .Sum();
        }

        // Returns location quantity total for product line number selection
        internal decimal LocnTotal(DataSet dsImport)
        {
            // Location total for the whole line across all batches, used when the item is not
            // batch-tracked.
            return ((IEnumerable<DataRow>)dsImport.Tables["LOCATIONS"].AsEnumerable())
                .Cast<DataRow>()
                .Where(dr => (dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0) &&
                (Convert.ToDecimal(dr["LINE_NO"])) == READ_LINE_NO)
                .Select(dr => Convert.ToDecimal(dr["QUANTITY"]))
                .Sum();
        }

        // Reverse SAXTEDET location data entries for this WT or SO line
        internal void RSB_Reverse_Saextdet_CL()
        {
            // Undoes every "D" allocation row of the current line, reversing what Create_Extdet_CL
            // did, then deletes the row; the samaster position is kept and found again at the end.
            int tmpSamaster;

            // Save Samaster file pointer
            tmpSamaster = this.samaster.RECNUM;

            // Process all saxtdet entries
            this.saextdet.Clear();
            this.saextdet.TRAN_TYPE = this.EXTDET_TRAN_TYPE;
            this.saextdet.TRAN_NO = this.DETFILE_TRAN_NO;
            this.saextdet.LINE_NO = this.DETFILE_LINE_NO;
            this.saextdet.Find(ref FOUND, GE, 3);

            while (FOUND)
            {
                FOUND = this.saextdet.LINE_NO == this.DETFILE_LINE_NO;

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_NO.CompareTo(this.DETFILE_TRAN_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = this.saextdet.TRAN_TYPE.CompareTo(this.EXTDET_TRAN_TYPE) == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                // The row's item is loaded because Locns_For_Batches below reads samaster to
                // decide whether the location key includes the batch.
                Find_Samaster(this.saextdet.WAREHOUSE, this.saextdet.STOCK_CODE);

                if (this.saextdet.TYPE.CompareTo("D") == 0)
                {

                    // reverse the cost and quantities in the SABATCH and SASTKLOC files
                    this.saextdet.Reread();
                    if (!this.saextdet.BATCH.IsBlank())
                    {
                        if (Find_Sabatch(this.saextdet.WAREHOUSE, this.saextdet.STOCK_CODE, this.saextdet.BATCH))
                        {
                            this.sabatch.Reread();
                        }

                        // Negative rows lower ON_CREDIT; positive rows give their quantity back: a
                        // row of 5 raises AVAILABLE by 5 and lowers ALLOCATED, WH_TFER_ALLOC and
                        // WH_TRANSFER_OUT by 5, the reverse of the batch update in
                        // Create_Extdet_CL.
                        if (this.saextdet.QUANTITY < 0 && this.saextdet.TYPE.CompareTo("D") == 0)
                        {
                            this.sabatch.ON_CREDIT = this.sabatch.ON_CREDIT - Math.Abs(this.saextdet.QUANTITY);
                        }

                        // Restock - if this is the allocation transaction
                        if (this.saextdet.QUANTITY > 0 && this.saextdet.TYPE.CompareTo("D") == 0)
                        {
                            this.sabatch.AVAILABLE = this.sabatch.AVAILABLE + Math.Abs(this.saextdet.QUANTITY);
                            this.sabatch.ALLOCATED = this.sabatch.ALLOCATED - Math.Abs(this.saextdet.QUANTITY);

                            this.sabatch.WH_TFER_ALLOC = this.sabatch.WH_TFER_ALLOC - Math.Abs(this.saextdet.QUANTITY);
                            this.sabatch.WH_TRANSFER_OUT = this.sabatch.WH_TRANSFER_OUT - Math.Abs(this.saextdet.QUANTITY);
                        }

                        this.sabatch.LAST_DATE = DateTime.Now.Date;

                        this.sabatch.Save();
                    }

                    // adjust allocated quantity for location data
                    if (this.saextdet.QUANTITY >= 0)
                    {
                        if (Find_Sastkloc(this.saextdet.WAREHOUSE, this.saextdet.STOCK_CODE,
                                        Locns_For_Batches() ? this.saextdet.BATCH : "", this.saextdet.LOCATION))
                        {
                            this.sastkloc.Reread();
                        }

                        this.sastkloc.ALLOCATED = this.sastkloc.ALLOCATED - Math.Abs(this.saextdet.QUANTITY);
                        this.sastkloc.Save();
                    }
                    this.saextdet.Delete();
                }

                // Continues from the deleted row's key with GT to reach the next row of the line.
                this.saextdet.Find(ref FOUND, GT, 3);

            }

            // restore Samaster file pointer
            if (tmpSamaster == 0)
            {
                this.samaster.Clear();
            }
            else
            {
                this.samaster.Clear();
                this.samaster.RECNUM = tmpSamaster;
                this.samaster.Find(ref FOUND, EQ, NOTUSED);
            }
        }

        // Manually select Locations when Allocate stock is false
        internal void Manually_Select_Locations_CL(string sType, string sTranType, string sInOut, string sTranNo,
                decimal nLineNo, bool bAllowNegative, DataRow[] drLocns,
                ref Int32 iblLocCount, ref Int32 iblSubline, ref decimal nTargetQty, ref decimal nBatchCost)
        {
            DataRow drLocn;
            decimal bLocnTargetQty;

            // A null or empty row set falls through to automatic location selection.
            Int32 Rows = drLocns == null ? 0 : drLocns.Length;

            // Select from manual entries
            if (Rows != 0)
            {
                Rows = drLocns.Length;
                for (Int32 i = 0; i < Rows; i++)
                {

                    drLocn = drLocns[i];
                    READ_LOCN_CODE = DataColumnEx.GetString(drLocn, "LOCATION");
                    READ_LOCN_QTY = DataColumnEx.GetDecimal(drLocn, "QUANTITY");

                    // Each supplied row is its own target, and the location is looked up under the
                    // current batch code.
                    bLocnTargetQty = READ_LOCN_QTY;
                    // read batch info
                    FOUND = Find_Sastkloc(samaster.WAREHOUSE, samaster.CODE, sabatch.BATCH, READ_LOCN_CODE);
                    // The parentheses make bAllowNegative override both the lookup and the
                    // free-stock test, so with negatives allowed every row is used.
                    if ((FOUND && (sastkloc.QUANTITY - sastkloc.ALLOCATED > 0)) | bAllowNegative)
                    {
                        iblLocCount++;
                        // lock record
                        this.sastkloc.Reread();
                        // create extdet with batches qty
                        Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo,
                            sastkloc.LOCATION, sabatch.BATCH, bAllowNegative,
                            ref iblSubline, ref bLocnTargetQty, ref nBatchCost);
                        // reduce targetqty by left over in locnqty
                        nTargetQty = nTargetQty - (READ_LOCN_QTY - bLocnTargetQty);
                    }
                }
            }
            else
            {
                // Select using Nexus Code
                Select_From_Locations_CL(sType, sTranType, sInOut, sTranNo, nLineNo, bAllowNegative,
                    ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost);
            }
        }

        // Manually select Batches when Allocate stock is false
        internal void Manually_Select_Batches_CL(string sType, string sTranType, string sInOut, string sTranNo,
                decimal nLineNo, bool bAllowNegative, DataRow[] drBatches, DataSet dsImport,
                ref decimal nTargetQty, ref decimal nBatchCost)
        {
            // Caps on how many batches and locations one line may draw from; the location count is
            // shared through the location calls for all batches.
            Int32 iMaxLocns = 9999; // Limit number of locations
            Int32 iMaxBatches = 1000; // Limit number of batches
            Int32 iblLocCount = 0;
            Int32 iblBatchCount = 0;
            Int32 iblSubline = 0;
            decimal nBatchTargetQty = 0;
            DataRow drBatch;
            DataRow[] drLocns;

            nBatchCost = 0;

            Int32 Rows = drBatches.Length;
            for (Int32 j = 0; j < Rows; j++)
            {
                if (nTargetQty <= 0 || iblBatchCount >= iMaxBatches || iblLocCount >= iMaxLocns)
                {
                    break;
                }
                drBatch = drBatches[j];
                READ_BATCH_CODE = DataColumnEx.GetString(drBatch, "BATCH");
                READ_BATCH_QTY = DataColumnEx.GetDecimal(drBatch, "QUANTITY");
                nBatchTargetQty = READ_BATCH_QTY;
                // read batch info
                FOUND = Find_Sabatch(samaster.WAREHOUSE, samaster.CODE, READ_BATCH_CODE);
                // Operator precedence makes this FOUND && (AVAILABLE > 0 | bAllowNegative), so the
                // batch must exist even when negatives are allowed.
                if (FOUND && sabatch.AVAILABLE > 0 | bAllowNegative)
                {

                    // check locations
                    if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                    {
                        // Select all locations from datatable filtering by type, DocNo & lineNo
                        drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" +
                            this.READ_TRANSFER_NO.Replace("'", "''") + "' AND LINE_NO = " + this.READ_LINE_NO.ToString() +
                            " AND BATCH = '" + this.READ_BATCH_CODE.Replace("'", "''") + "'");
                    }
                    else
                    {
                        drLocns = null;
                    }

                    iblBatchCount++;
                    // lock record
                    this.sabatch.Reread();

                    Manually_Select_Locations_CL(sType, sTranType, sInOut, sTranNo, nLineNo,
                        bAllowNegative, drLocns, ref iblLocCount, ref iblSubline, ref nBatchTargetQty, ref nBatchCost);

                    // reduce targetqty by left over in batchqty
                    nTargetQty = nTargetQty - (READ_BATCH_QTY - nBatchTargetQty);
                }
            }
        }

        // Select stock based on Nexus settings: 
        internal void Allocate_Stock_CL(string sType, string sTranType, string sInOut, string sTranNo,
                decimal nLineNo, bool bAllowNegative, ref decimal nTargetQty,
                ref decimal nBatchCost)
        {
            // Automatic selection: batch-tracked items and "F" costing walk the item's batches,
            // otherwise locations are chosen with no batch.
            Int32 iMaxLocns = 9999; // Limit number of locations
            Int32 iMaxBatches = 1000; // Limit number of batches
            Int32 iblLocCount = 0;
            Int32 iblBatchCount = 0;
            Int32 iblSubline = 0;

            nBatchCost = 0;

            //If this is a batch managed item select from the Sabatch table
            if (Locns_For_Batches() || syscont.SO_COST.CompareTo("F") == 0)
            {
                this.sabatch.Clear();
                this.sabatch.WAREHOUSE = samaster.WAREHOUSE;
                this.sabatch.STOCK_CODE = samaster.CODE;
                // Allocation method "E" walks the batches by key 3 and all others by key 2, with
                // the same key used to step.
                if (samaster.ALLOC_METHOD.CompareTo("E") == 0)
                {
                    this.sabatch.Find(ref FOUND, GE, 3);
                }
                else
                {
                    this.sabatch.Find(ref FOUND, GE, 2);
                }
                while (FOUND)
                {
                    FOUND = this.sabatch.STOCK_CODE.CompareTo(samaster.CODE) == 0;
                    if (FOUND)
                    {
                        FOUND = this.sabatch.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
                    }
                    if (FOUND)
                    {
                        // The walk stops when the batches of this item and warehouse run out, the
                        // target is met or either cap is reached.
                        FOUND = nTargetQty > 0 && iblBatchCount < iMaxBatches && iblLocCount < iMaxLocns;
                    }
                    if (!FOUND)
                    {
                        break;
                    }
                    // Batches with free stock, or any batch when negatives are allowed, are reread
                    // and handed to location selection, which lowers nTargetQty.
                    if (sabatch.AVAILABLE > 0 | bAllowNegative)
                    {

                        iblBatchCount = iblBatchCount + 1;

                        // lock record
                        this.sabatch.Reread();

                        Select_From_Locations_CL(sType, sTranType, sInOut, sTranNo, nLineNo, bAllowNegative,
                            ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost);
                    }
                    if (samaster.ALLOC_METHOD.CompareTo("E") == 0)
                    {
                        this.sabatch.Find(ref FOUND, GT, 3);
                    }
                    else
                    {
                        this.sabatch.Find(ref FOUND, GT, 2);
                    }
                }
            }
            else
            {
                // Clearing the batch leaves a blank batch code and RECNUM 0, which the location
                // selection treats as no batch.
                this.sabatch.Clear();

                Select_From_Locations_CL(sType, sTranType, sInOut, sTranNo, nLineNo, bAllowNegative,
                    ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost);
            }
        }

        // Select Locations based on Nexus settings 
        internal void Select_From_Locations_CL(string sType, string sTranType, string sInOut, string sTranNo, decimal nLineNo, bool bAllowNegative,
                ref Int32 iblLocCount, ref Int32 iblSubLine, ref decimal nTargetQty, ref decimal nBatchCost)
        {
            // Chooses locations for the current item and batch and creates an allocation row for
            // each through Create_Extdet_CL until the target is met.
            bool bFoundWarehouse;
            string sDefaultLocation;
            Int32 iMaxLocns = 9999; // Limit number of locations
            
            // The default location is the item's, replaced by the batch's own location when the
            // item allocates by "P" and the batch has one.
            sDefaultLocation = samaster.LOCATION;
            if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && sabatch.LOCATION.Trim().CompareTo(string.Empty) != 0)
            {
                sDefaultLocation = sabatch.LOCATION;
            }

            if (Locns_For_Batches() || syscont.SO_COST.CompareTo("F") == 0)
            {
                // check for direct location entry first
                this.sastkloc.Clear();
                this.sastkloc.WAREHOUSE = samaster.WAREHOUSE;
                this.sastkloc.STOCK_CODE = samaster.CODE;
                this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                this.sastkloc.LOCATION = sDefaultLocation;
                // This first exact lookup only records whether the default location exists; the
                // scan below starts from the first location of the item and batch.
                this.sastkloc.Find(ref FOUND, EQ, 1);

                bFoundWarehouse = FOUND;

                this.sastkloc.Clear();
                this.sastkloc.WAREHOUSE = samaster.WAREHOUSE;
                this.sastkloc.STOCK_CODE = samaster.CODE;
                this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                this.sastkloc.Find(ref FOUND, GE, 1);

                if (FOUND)
                {
                    FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                    if (FOUND)
                    {
                        FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                    }
                    if (FOUND)
                    {
                        FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                    }
                }

                // When the default location has no record, the first matching location is stepped
                // over before the loop begins.
                if (!bFoundWarehouse && FOUND)
                {
                    this.sastkloc.Find(ref FOUND, GT, 1);
                }

                while (FOUND)
                {
                    FOUND =  (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                    if (FOUND)
                    {
                        FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                    }
                    if (FOUND)
                    {
                        FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                    }
                    if (FOUND)
                    {
                        FOUND = nTargetQty > 0 && iblLocCount < iMaxLocns;
                    }

                    if (!FOUND)
                    {
                        break;
                    }
                    // Precedence makes this (free > 0) | bAllowNegative, so every location
                    // qualifies when negatives are allowed.
                    if (this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED > 0 | bAllowNegative)
                    {
                        iblLocCount = iblLocCount + 1;
                        this.sastkloc.Reread();
                        Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION,
                            sabatch.BATCH, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                    }
                    // With "F" costing on a non-batch-location item that has a batch loaded, the
                    // walk stops once the batch has no available stock, since Create_Extdet_CL
                    // lowers the batch's AVAILABLE for non-blank batch codes.
                    if (this.syscont.SO_COST.CompareTo("F") == 0 && !this.Locns_For_Batches() && sabatch.RECNUM != 0 && sabatch.AVAILABLE <= 0)
                    {
                        break;
                    }
                    this.sastkloc.Find(ref FOUND, GT, 1);
                }

                // Any remainder is taken from the default location, or from the first matching
                // location when the default has none.
                if (nTargetQty > 0 && iblLocCount < iMaxLocns)
                {
                    this.sastkloc.Clear();
                    this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sastkloc.STOCK_CODE = this.samaster.CODE;
                    this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                    if (bFoundWarehouse)
                    {
                        this.sastkloc.LOCATION = sDefaultLocation;
                        this.sastkloc.Find(ref FOUND, EQ, 1);
                    }
                    else
                    {
                        this.sastkloc.Find(ref FOUND, GE, 1);
                        if (FOUND)
                        {
                            FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);

                            if (FOUND)
                            {
                                FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                            }

                            if (FOUND)
                            {
                                FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                            }
                        }
                    }

                    if (this.syscont.SO_COST.CompareTo("F") == 0 && !this.Locns_For_Batches() && sabatch.RECNUM != 0 && sabatch.AVAILABLE <= 0)
                    {
                        FOUND = false;
                    }

                    if ((FOUND && (this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED > 0)) | bAllowNegative)
                    {
                        iblLocCount = iblLocCount + 1;
                        this.sastkloc.Reread();
                        Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION,
                            this.sabatch.BATCH, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                    }
                }
            }
            else
            {
                // Non-batch  managed item - select by location

                if (this.samaster.AVAILABLE >= nTargetQty)
                {
                    // Check for available stock
                    // check for direct location entry first
                    this.sastkloc.Clear();
                    this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sastkloc.STOCK_CODE = this.samaster.CODE;
                    this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                    this.sastkloc.LOCATION = sDefaultLocation;
                    this.sastkloc.Find(ref FOUND, EQ, 1);

                    if (FOUND && (this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED) > 0)
                    {
                        iblLocCount = iblLocCount + 1;
                        this.sastkloc.Reread();
                        Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                    }

                    this.sastkloc.Clear();
                    this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sastkloc.STOCK_CODE = this.samaster.CODE;
                    this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                    this.sastkloc.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                        }
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                        }

                        if (FOUND)
                        {
                            FOUND = nTargetQty > 0 && iblLocCount < iMaxLocns;
                        }

                        if (!FOUND)
                        {
                            break;
                        }

                        if ((this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED) > 0)
                        {
                            iblLocCount = iblLocCount + 1;
                            this.sastkloc.Reread();
                            // create with blank batch code
                            Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo,
                                sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                        }
                        this.sastkloc.Find(ref FOUND, GT, 1);
                    }


                    // & binds tighter than &&, so this requires a remaining target, negatives
                    // allowed and room under the cap.
                    if (nTargetQty > 0 & bAllowNegative && iblLocCount < iMaxLocns)
                    {
                        this.sastkloc.Clear();
                        this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                        this.sastkloc.STOCK_CODE = this.samaster.CODE;
                        this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                        this.sastkloc.LOCATION = sDefaultLocation;
                        this.sastkloc.Find(ref FOUND, EQ, 1);
                        if (!FOUND)
                        {
                            this.sastkloc.Clear();
                            this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                            this.sastkloc.STOCK_CODE = this.samaster.CODE;
                            this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                            // find any for costing
                            this.sastkloc.Find(ref FOUND, GE, 1);
                            if (FOUND)
                            {
                                FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                            }
                            if (FOUND)
                            {
                                FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                            }
                            if (FOUND)
                            {
                                FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                            }

                            // none found then create new location
                            if (!FOUND)
                            {
                                this.sastkloc.Clear();
                                this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                                this.sastkloc.STOCK_CODE = this.samaster.CODE;
                                this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                                this.sastkloc.LOCATION = sDefaultLocation;
                                // An exact lookup for the default location runs again before Save,
                                // so an existing record is used instead of a second one.
                                this.sastkloc.Find(ref FOUND, EQ, 1);
                                if (!FOUND)
                                {
                                    this.sastkloc.Save();
                                }
                            }
                        }

                        iblLocCount = iblLocCount + 1;
                        this.sastkloc.Reread();
                        // create with blank batch code
                        Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION, string.Empty, true, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                    }
                }
                else
                {
                    // for negative stock and less than required qty limit search to LT remainder quantity ie negative qty
                    this.sastkloc.Clear();
                    this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sastkloc.STOCK_CODE = this.samaster.CODE;
                    this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                    this.sastkloc.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                        }
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                        }
                        if (FOUND)
                        {
                            FOUND = nTargetQty > 0 && iblLocCount < iMaxLocns;
                        }
                        if (!FOUND)
                        {
                            break;
                        }
                        if (this.sastkloc.LOCATION.CompareTo(sDefaultLocation) != 0 &&
                            this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED > 0)
                        {
                            iblLocCount = iblLocCount + 1;
                            this.sastkloc.Reread();
                            Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION,
                                string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                        }
                        this.sastkloc.Find(ref FOUND, GT, 1);
                    }

                    // Select qty from default SAMASTER location
                    this.sastkloc.Clear();
                    this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                    this.sastkloc.STOCK_CODE = this.samaster.CODE;
                    this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                    this.sastkloc.LOCATION = sDefaultLocation;
                    this.sastkloc.Find(ref FOUND, EQ, 1);
                    if (!FOUND)
                    {
                        // Select qty from default SAMASTER location without specific sabatch.location
                        this.sastkloc.Clear();
                        this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                        this.sastkloc.STOCK_CODE = this.samaster.CODE;
                        this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                        this.sastkloc.Find(ref FOUND, GE, 1);
                        if (FOUND)
                        {
                            FOUND = (!this.Locns_For_Batches() || this.sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0);
                        }
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.STOCK_CODE.CompareTo(this.samaster.CODE) == 0;
                        }
                        if (FOUND)
                        {
                            FOUND = this.sastkloc.WAREHOUSE.CompareTo(this.samaster.WAREHOUSE) == 0;
                        }
                    }
                    // Without negatives, the default location takes only what it has free; with
                    // negatives a default record is made when none exists and the rest of the
                    // target is allocated there.
                    if (FOUND && !bAllowNegative)
                    {
                        if (((this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED) > 0) &&
                            (nTargetQty > 0) && (iblLocCount < iMaxLocns))
                        {
                            iblLocCount = iblLocCount + 1;
                            this.sastkloc.Reread();
                            Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION,
                                string.Empty, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                        }
                    }
                    else
                    {
                        if (!FOUND)
                        {
                            this.sastkloc.Clear();
                            this.sastkloc.WAREHOUSE = this.samaster.WAREHOUSE;
                            this.sastkloc.STOCK_CODE = this.samaster.CODE;
                            this.sastkloc.BATCH = this.Locns_For_Batches() ? sabatch.BATCH : string.Empty;
                            this.sastkloc.LOCATION = sDefaultLocation;
                            this.sastkloc.Find(ref FOUND, EQ, 1);
                            if (!FOUND)
                            {
                                this.sastkloc.Save();
                            }
                        }

                        if (bAllowNegative && nTargetQty > 0 && iblLocCount < iMaxLocns)
                        {
                            iblLocCount = iblLocCount + 1;
                            this.sastkloc.Reread();
                            Create_Extdet_CL(sType, sTranType, sInOut, sTranNo, nLineNo, sastkloc.LOCATION,
                                string.Empty, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost);
                        }
                    }
                }
            }
        }

        // Create a SAXTEDET record for the searched Location
        internal void Create_Extdet_CL(string sType, string sTranType, string sInOut, string sTranNo,
                decimal nLineNo, string sLocation, string sBatch,
                bool bAllowNegative, ref Int32 iSubLine, ref decimal nTargetQty,
                ref decimal nBatchCost)
        {

            // The location master is looked up with the item's warehouse in multi-location mode
            // and a blank warehouse otherwise; only its pick order is used.
            if (MULTI_LOCATION)
            {
                this.Find_Salocmas(this.samaster.WAREHOUSE, sLocation);
            }
            else
            {
                this.Find_Salocmas(string.Empty, sLocation);
            }

            this.saextdet.Clear();
            this.saextdet.TYPE = sType;
            this.saextdet.TRAN_TYPE = sTranType;
            this.saextdet.IN_OUT = sInOut;
            this.saextdet.DATE = DateTime.Now.Date;
            this.saextdet.TRAN_NO = sTranNo;
            this.saextdet.LINE_NO = nLineNo;
            // Sub-lines number the rows made for one line in creation order, starting from the
            // caller's counter, which is usually 0.
            this.saextdet.SUB_LINE = iSubLine;
            iSubLine = iSubLine + 1;
            this.saextdet.WAREHOUSE = samaster.WAREHOUSE;
            this.saextdet.STOCK_CODE = samaster.CODE;
            this.saextdet.BATCH = sBatch;
            this.saextdet.LOCATION = sLocation;

            // Quantity is the smallest of free location stock, batch available and target: 7 free,
            // 5 in the batch and a target of 10 give 5; without a batch only free stock and target
            // count.
            if (sBatch.Trim().CompareTo(string.Empty) != 0)
            {
                this.saextdet.QUANTITY = Math.Min(Math.Min((this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED), this.sabatch.AVAILABLE), nTargetQty);
            }
            else
            {
                this.saextdet.QUANTITY = Math.Min((this.sastkloc.QUANTITY - this.sastkloc.ALLOCATED), nTargetQty);
            }

            // Negatives allowed take the whole remaining target, whatever stock is free.
            if (bAllowNegative)
            {
                this.saextdet.QUANTITY = nTargetQty;
            }

            if (salocmas.RECNUM != 0)
            {
                this.saextdet.PICK_SEQ = this.salocmas.PICK_ORDER;
            }

            this.saextdet.DUPLICATED = "R";
            this.saextdet.PERIOD = syscont.SA_PERIOD;
            this.saextdet.YEAR = syscont.SA_FIN_YEAR;

            // Cost is the per-item cost times quantity: a batch cost of 250 per 100 units gives
            // 2.50 × 5 = 12.50; without a batch, "S" costing uses standard cost and all others use
            // average cost.
            if (sBatch.Trim().CompareTo(string.Empty) != 0)
            {
                this.saextdet.COST = this.sabatch.COST / this.samaster.COSTING_UNIT * this.saextdet.QUANTITY;
            }
            else
            {
                if (this.syscont.SO_COST.CompareTo("S") == 0)
                {
                    this.saextdet.COST = this.samaster.STANDARD_COST / this.samaster.COSTING_UNIT * this.saextdet.QUANTITY;
                }
                else
                {
                    this.saextdet.COST = this.samaster.AVERAGE_COST / this.samaster.COSTING_UNIT * this.saextdet.QUANTITY;
                }
            }

            this.saextdet.OPERATOR = DEFAULT_OPERATOR;
            this.saextdet.Save();

            // The location's ALLOCATED rises by the row quantity and is saved straight away, so
            // later rows in the same run see the reduced free stock.
            this.sastkloc.ALLOCATED = this.sastkloc.ALLOCATED + this.saextdet.QUANTITY;
            this.sastkloc.Save();

            // allocate batch data

            if (sBatch.Trim().CompareTo(string.Empty) != 0)
            {
                // A batch row moves its quantity from AVAILABLE to ALLOCATED and adds it to the
                // transfer allocation and transfer-out totals; RSB_Reverse_Saextdet_CL undoes each
                // of these.
                this.sabatch.ALLOCATED = this.sabatch.ALLOCATED + this.saextdet.QUANTITY;
                this.sabatch.AVAILABLE = this.sabatch.AVAILABLE - this.saextdet.QUANTITY;

                this.sabatch.WH_TFER_ALLOC = this.sabatch.WH_TFER_ALLOC + this.saextdet.QUANTITY;
                this.sabatch.WH_TRANSFER_OUT = this.sabatch.WH_TRANSFER_OUT + this.saextdet.QUANTITY;

                this.sabatch.LAST_DATE = DateTime.Now.Date;
                this.sabatch.Save();
            }

            // The caller's target falls by the row quantity and the row cost is added to the
            // running cost: a target of 10 with a row of 5 costing 12.50 leaves 5 and adds 12.50.
            nTargetQty = nTargetQty - this.saextdet.QUANTITY;
            nBatchCost = nBatchCost + this.saextdet.COST;
        }

        // clear SA master file values prior to SAMASTEREX.Save
        internal void ClearSamasterTransFigs_CL()
        {
            // Zeros every quantity, sales and cost history and previous-price figure and sets each
            // history date to the null date, keeping only the item's descriptive and setting
            // fields.
            this.samaster.LATEST_DELIVERY = this.NEXUS_NULL_DATE;
            this.samaster.OPENING_STOCK = 0;
            this.samaster.OP_DAMAGED = 0;
            this.samaster.OP_HELD = 0;
            this.samaster.OPENING_DATE = this.NEXUS_NULL_DATE;
            this.samaster.TENDER_COST = 0;
            this.samaster.UNASSIGNED_COST = 0;
            this.samaster.ON_HAND = 0;
            this.samaster.AVAILABLE = 0;
            this.samaster.BACK_ORDER = 0;
            this.samaster.DAMAGED = 0;
            this.samaster.ALLOCATED = 0;
            this.samaster.FORWARD_QTY = 0;
            this.samaster.HELD = 0;
            this.samaster.LAY_BY = 0;
            this.samaster.RETURNED = 0;
            this.samaster.PURCHASE_ORDER = 0;
            this.samaster.REC_NOT_INVOICE = 0;
            this.samaster.WH_TRANSFER_IN = 0;
            this.samaster.WH_TRANSFER_OUT = 0;
            this.samaster.WH_TFER_ALLOC = 0;
            this.samaster.WORK_ORDERS = 0;
            this.samaster.IN_PRODUCTION = 0;
            this.samaster.COMP_REQUIRED = 0;
            this.samaster.COMP_ALLOCATED = 0;
            this.samaster.COMP_IN_PROD = 0;
            this.samaster.IN_TRANSIT_QTY = 0;
            this.samaster.IN_TRANSIT_COST = 0;
            this.samaster.LAST_SOLD = this.NEXUS_NULL_DATE;
            this.samaster.MTD_RECEIPTS = 0;
            this.samaster.MTD_QTY = 0;
            this.samaster.MTD_VALUE = 0;
            this.samaster.MTD_COST = 0;
            this.samaster.MTD_COMP_QTY = 0;
            this.samaster.MTD_REBATE = 0;
            this.samaster.YTD_QTY = 0;
            this.samaster.YTD_VALUE = 0;
            this.samaster.YTD_COST = 0;
            this.samaster.YTD_COMP_QTY = 0;
            this.samaster.YTD_REBATE = 0;
            this.samaster.LY_QTY = 0;
            this.samaster.LY_VALUE = 0;
            this.samaster.LY_COST = 0;
            this.samaster.LY_COMP_QTY = 0;
            this.samaster.PREV_LAST_COST = 0;
            this.samaster.PREV_STD_COST = 0;
            this.samaster.PREV_PRICE1 = 0;
            this.samaster.PREV_PRICE2 = 0;
            this.samaster.PREV_PRICE3 = 0;
            this.samaster.PREV_PRICE4 = 0;
            this.samaster.PREV_PRICE5 = 0;
            this.samaster.PREV_PRICE6 = 0;
            this.samaster.PREV_PRICE7 = 0;
            this.samaster.PREV_PRICE8 = 0;
            this.samaster.PREV_PRICE9 = 0;
            this.samaster.PREV_PRICE10 = 0;
            this.samaster.PREV_PRICE11 = 0;
            this.samaster.PREV_PRICE12 = 0;
            this.samaster.PREV_PRICE13 = 0;
            this.samaster.PREV_PRICE14 = 0;
            this.samaster.PREV_PRICE15 = 0;
            this.samaster.LST_COST_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.COST_PAID = "";
            this.samaster.STD_COST_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE1_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE2_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE3_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE4_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE5_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE6_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE7_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE8_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE9_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE10_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE11_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE12_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE13_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE14_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.PRICE15_CHANGE = this.NEXUS_NULL_DATE;
            this.samaster.EDIT_STATUS = 0;
        }

        // Create a copy of the previously existing record for Warehouse Tranfers
        internal void CopySamasterFields(DateTime dDateRequired, string sFromBranch, string sToBranch)
        {
            // Turns the loaded item into a new record for the receiving warehouse: RECNUM is
            // cleared, the warehouse becomes READ_TO_WAREHOUSE and the location is blanked before
            // the figures are cleared. Nothing is saved here.
            this.samaster.RECNUM = 0;
            this.samaster.WAREHOUSE = READ_TO_WAREHOUSE;
            this.samaster.LOCATION = "";

            ClearSamasterTransFigs_CL();

            this.samaster.OPENING_DATE = dDateRequired;
            // The preferred supplier is kept only when both warehouses belong to the same branch.
            if (sToBranch.CompareTo(sFromBranch) != 0)
            {
                this.samaster.PREF_SUPPLIER = "";
            }

            // Each dissection is replaced by the receiving warehouse's default, trimmed to 10
            // characters, when the fallback lookup finds one; otherwise the copied value stays.
            if (Get_Defaults_WH_PG("SADISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.SALES_DISS = sysdeflt.VALUE.Left(10);
            }

            if (Get_Defaults_WH_PG("SACOSDISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.COST_DISS = sysdeflt.VALUE.Left(10);
            }

            if (Get_Defaults_WH_PG("SASRECDISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.STOCK_REC_DISS = sysdeflt.VALUE.Left(10);
            }

            if (Get_Defaults_WH_PG("SAWHTDISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.WH_TFER_DISS = sysdeflt.VALUE.Left(10);
            }

            if (Get_Defaults_WH_PG("SAWHTODISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.WH_TFER_OH_DISS = sysdeflt.VALUE.Left(10);
            }

            // For non-stock items a SANSADISS default overwrites the same field SAWHTODISS set
            // above, so it takes precedence when present.
            if (this.samaster.TYPE.CompareTo("N") == 0 && Get_Defaults_WH_PG("SANSADISS", READ_TO_WAREHOUSE, this.samaster.PROD_GROUP))
            {
                this.samaster.WH_TFER_OH_DISS = sysdeflt.VALUE.Left(10);
            }
        }

        // Create sastkloc record for the stock item if it does not exist
        internal void Create_Sastkloc_CL()
        {
            string sBatch;

            // Items not allocated by "A" use the batch code "OPENING/BAL"; others use a blank
            // batch.
            if (this.samaster.ALLOC_METHOD.CompareTo("A") != 0)
            {
                sBatch = "OPENING/BAL";
            }
            else
            {
                sBatch = "";
            }

            FOUND = this.Find_Sastkloc(this.samaster.WAREHOUSE, this.samaster.CODE, sBatch, "");

            // Find_Sastkloc has already cleared the record and set the key fields, so the save
            // writes a record with that warehouse, item, batch and blank location.
            if (!FOUND)
            {
                this.sastkloc.Save();
            }
        }

        // return the data access parameters from the document handling config file
        internal void getDocumentDatabase(string sSettingsLocation)
        {
            // Fills the document database settings from NexusSettings.xml, falling back to the
            // main connection's server and user with a fixed database name when the files are
            // missing or any step throws.
            DataSet dsdataSettings = new DataSet();

            try
            {
                string xsschemaFile = Path.Combine(sSettingsLocation, "NexusSettings.xsd");
                string xmlFile = Path.Combine(sSettingsLocation, "NexusSettings.xml");

                // Both the schema and the data file must exist; the password handed on is the main
                // SQL password encrypted with the fixed key string.
                if (!File.Exists(xsschemaFile) || !File.Exists(xmlFile))
                {
                    sDocumentServer = LanveTor.Utils.sSqlServerAndCatalog[0];
                    sDocumentDatabase = "NexusDMS";
                    sDocumentUser = LanveTor.Utils.sSqlUserID;
                    sDocumentPassword = ClsEncryptDecrypt.Encrypt(LanveTor.Utils.sSqlPassword, "DOCUMENT_KEY_PLACEHOLDER");
                }
                else
                {
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so a file with a DOCTYPE raises
                    // XmlException, which the catch below turns into the fallback settings.
                    xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                    xmlSettings.XmlResolver = null;

                    using (XmlReader schemaReader = XmlReader.Create(xsschemaFile, xmlSettings))
                    {
                        dsdataSettings.ReadXmlSchema(schemaReader);
                    }
                    using (XmlReader xmlReader = XmlReader.Create(xmlFile, xmlSettings))
                    {
                        dsdataSettings.ReadXml(xmlReader);
                    }

                    // Each DOCCENTRE row overwrites the fields, so the last matching row wins;
                    // with no matching row the fields keep their earlier values. A DBNull in a
                    // cast column throws InvalidCastException and leads to the fallback.
                    foreach (DataRow dr in dsdataSettings.Tables["DataBaseSettings"].AsEnumerable()
                                .Where(myRow => myRow.Field<string>("ConfigSettingID") == "DOCCENTRE"))
                    {
                        sDocumentServer = (string)dr["SQLServerName"];
                        sDocumentDatabase = (string)dr["SQLDatabaseName"];
                        sDocumentUser = (string)dr["UserName"];
                        // Pwd is in 005's cipher: read through DataAccessConfiguration, handed on in the store's own cipher (as 019).
                        sDocumentPassword = ClsEncryptDecrypt.Encrypt(new DataAccessConfiguration(xmlFile, "DOCCENTRE").DBUserPassword, "DOCUMENT_KEY_PLACEHOLDER");
                    }
                }
            }
            catch (Exception)
            {
                sDocumentServer = LanveTor.Utils.sSqlServerAndCatalog[0];
                sDocumentDatabase = "NexusDMS";
                sDocumentUser = LanveTor.Utils.sSqlUserID;
                sDocumentPassword = ClsEncryptDecrypt.Encrypt(LanveTor.Utils.sSqlPassword, "DOCUMENT_KEY_PLACEHOLDER");
            }
        }
        #endregion

        // ERROR ROUTINES
        #region Error Routines

        internal void initialiseErrorTable(ref DataTable dtErrors)
        {
            // A table with no columns gets its schema; one already set up just loses its rows.
            // Both counters reset either way.
            if (dtErrors.Columns.Count.Equals(0))
            {
                SetupErrorTable(ref dtErrors);
            }
            else
            {
                dtErrors.Clear();
            }

            this.iErrors = 0;
            this.iWarnings = 0;
        }

        private void SetupErrorTable(ref DataTable dtErrors)
        {
            // Four string columns; AcceptChanges leaves the new schema with no pending changes.
            dtErrors.Columns.Add("ErrorCode", System.Type.GetType("System.String"));
            dtErrors.Columns.Add("ErrorType", System.Type.GetType("System.String"));
            dtErrors.Columns.Add("ErrorMessage", System.Type.GetType("System.String"));
            dtErrors.Columns.Add("ErrorStatus", System.Type.GetType("System.String"));
            dtErrors.AcceptChanges();
        }

        internal void addError(string sErrorCode, string sErrorType, string sErrorMessage, string sErrorStatus)
        {
            // Lazily sets the table up when needed, which also resets iErrors and iWarnings to
            // zero before WriteError counts the new row.
            if (this.dtErrors.Columns.Count == 0)
            {
                initialiseErrorTable(ref dtErrors);
            }

            DataRow drEntry = this.dtErrors.NewRow();
            drEntry["ErrorCode"] = sErrorCode;
            drEntry["ErrorType"] = sErrorType;
            drEntry["ErrorMessage"] = sErrorMessage;
            drEntry["ErrorStatus"] = sErrorStatus;
            this.dtErrors.Rows.Add(drEntry); // Add the new row to the DataTable
        }
        #endregion

        #region IniFile class

        /// <summary>
        /// Reads values from an ini file through the Win32 GetPrivateProfileString call, which ties
        /// this part to Windows.
        /// </summary>
        internal class IniFile
        {
            internal string path;

            [System.Runtime.InteropServices.DllImport("kernel32")]
            private static extern int GetPrivateProfileString(
                string section,
                string key,
                string def,
                System.Text.StringBuilder retVal,
                int size,
                string filePath);

            // constructor
            internal IniFile(string INIPath)
            {
                path = INIPath;
            }

            /// <summary>
            /// The buffer holds 255 characters, so longer values come back truncated, and a missing
            /// section or key returns the empty default.
            /// </summary>
            internal string IniReadValue(string Section, string Key)
            {
                System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
                return temp.ToString();
            }
        }

        #endregion

        #region "Nexus Tables"

        // Close all nexus files
        internal void CloseRequest()
        {
            // Tables opened only by Request_OpenTables, or after a failed set-up, are not closed
            // here because the flag is false.
            if (!bTablesInitialised)
            {
                return;
            }

            this.syscont.Close();
            this.systaxt.Close();
            this.sysistax.Close();
            this.systrate.Close();
            this.salocmas.Close();
            this.saprdgrp.Close();
            this.safrtmtr.Close();
            this.samaster.Close();
            this.sadepend.Close();
            this.saaltsup.Close();
            this.sawhouse.Close();
            this.sawathea.Close();
            this.sawatdet.Close();
            this.saextdet.Close();
            this.sabatch.Close();
            this.sastkloc.Close();
            this.satrans.Close();
            this.sysbrnch.Close();
            this.arsales.Close();
            this.armaster.Close();
            this.ardissec.Close();
            this.artrans.Close();
            this.ardetail.Close();
            this.arglint.Close();
            this.arhishea.Close();
            this.arhisdet.Close();
            this.apmaster.Close();
            this.apdissec.Close();
            this.aptrans.Close();
            this.apglint.Close();
            this.sysdeflt.Close();
            this.sacstchg.Close();
            this.soheader.Close();
            this.sodetail.Close();
            this.sobakord.Close();
            this.jcheader.Close();
            this.jcjobch.Close();
            this.jcdissec.Close();
            this.jcdetail.Close();
            this.sysdesc.Close();
            this.sysvars.Close();
            this.sysforms.Close();
            this.sysexdes.Close();
        }

        #endregion

        #region ITaxDataLayer
        /// <summary>
        /// Explicit interface members expose the same table objects and lookups, so code using
        /// ITaxDataLayer reads and moves the same current records as this class.
        /// </summary>
        Apglint ITaxDataLayer.apglint { get { return apglint; } }
        ApmasterEx ITaxDataLayer.apmaster { get { return apmaster; } }
        AptransEx ITaxDataLayer.aptrans { get { return aptrans; } }
        Ardetail ITaxDataLayer.ardetail { get { return ardetail; } }
        Arhisdet ITaxDataLayer.arhisdet { get { return arhisdet; } }
        ArmasterEx ITaxDataLayer.armaster { get { return armaster; } }
        Artrans ITaxDataLayer.artrans { get { return artrans; } }
        Saaltsup ITaxDataLayer.saaltsup { get { return saaltsup; } }
        SamasterEx ITaxDataLayer.samaster { get { return samaster; } }
        Sodetail ITaxDataLayer.sodetail { get { return sodetail; } }
        Soheader ITaxDataLayer.soheader { get { return soheader; } }
        Syscont ITaxDataLayer.syscont { get { return syscont; } }
        Sysdttax ITaxDataLayer.sysdttax { get { return sysdttax; } }
        SysistaxEx ITaxDataLayer.sysistax { get { return sysistax; } }
        Systaxt ITaxDataLayer.systaxt { get { return systaxt; } }
        SystrateEx ITaxDataLayer.systrate { get { return systrate; } }
        bool ITaxDataLayer.Find_Systaxt(decimal nIndexNo) { return Find_Systaxt(nIndexNo); }
        bool ITaxDataLayer.Find_Sysistax(string sType, string sCode) { return Find_Sysistax(sType, sCode); }
        bool ITaxDataLayer.Find_Sysdttax(string sTranType, string sCode, decimal nLine, decimal nTaxIndexNo) { return Find_Sysdttax(sTranType, sCode, nLine, nTaxIndexNo); }
        bool ITaxDataLayer.Find_Systrate(decimal nIndexNo, string sStateID, string sSuffix) { return Find_Systrate(nIndexNo, sStateID, sSuffix); }
        #endregion
    }
}
