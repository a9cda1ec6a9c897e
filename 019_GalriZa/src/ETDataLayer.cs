/*
 * Opens one SQL connection shared by many record-table objects and serves warehouse transfer
 * imports. It validates incoming header, line, batch and location rows, allocates stock from
 * batches and locations into saextdet rows, recalculates average costs, posts negative-stock cost
 * adjustments to debtor tables and builds assemblies. Callers construct it with a transfer type,
 * call InitialiseRequest before any lookup, set the READ_* fields to the current row, and finish
 * with GetReturnDS or GetReturnDT. Most routines read and move the current record of the shared
 * tables and write the shared FOUND flag, so the order of Find calls decides what later code sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Brarara;
using SYCLDMOD;
using TalvaLia;
using System.Linq;

namespace GalriZa
{
	/// <summary>
	/// Implements ITaxDataLayer explicitly at the end by handing out its table objects and four
	/// lookups; every other member is internal to the assembly.
	/// </summary>
	class ETDataLayer : ITaxDataLayer

	{
		/// <summary>
		/// Reads values from an INI-format file through the Windows GetPrivateProfileString call;
		/// the file path is fixed when the object is built.
		/// </summary>
		internal class IniFile
		{
			internal string path;
			[DllImport("kernel32")]
			private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

			internal IniFile(string INIPath)
			{
				path = INIPath;
			}

			/// <summary>
			/// Reads Key from Section into a 255-character buffer. A missing file, section or key
			/// yields an empty string because the default passed is empty, and the count the API
			/// returns is ignored.
			/// </summary>
			internal string IniReadValue(string Section, string Key)
			{
				StringBuilder temp = new StringBuilder(255);
				GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
				return temp.ToString();
			}
		}

		/// <summary>
		/// Transfer type given to the constructor, where it only picks ERROR_CODE_PREFIX;
		/// SET_INCREPS_VARIABLES works from its own argument of the same name instead.
		/// </summary>
		protected string TRANSFER_TYPE = null;
		/// <summary>
		/// MULTI_WAREHOUSE makes Get_Prod_Neg_Flag consult the warehouse negative-stock flag before
		/// the product group's. MULTI_LOCATION off means one location per line or batch, which must
		/// be the default location, and lets batch validation add that location row itself.
		/// </summary>
		internal bool MULTI_WAREHOUSE = false;
		internal bool MULTI_LOCATION = false;
		/// <summary>
		/// When true, validation accepts quantities above what a location or batch has free instead
		/// of writing E307, E337 or E364, and Validate_Locations accepts a named location that has
		/// no record.
		/// </summary>
		internal bool NEGATIVE_STOCK = false;
		/// <summary>
		/// Result of Get_Prod_Neg_Flag: "A", "N", "Y" or an empty string.
		/// </summary>
		internal string PROD_NEGATIVE = null;
		internal bool CHANGED_ACTIVE_FLAG = false;
		internal bool DO_SELL_STRAIGHT_AWAY = false;
		internal bool UPD_STD_COST = false;
		internal Decimal QTY_TO_SELL_STRAIGHT_AWAY = 0.00m;
		internal bool SELL_IS_ALLOCATION = false;
		internal decimal GBI_PASS_QTY = 0;
		internal bool GBI_IS_PERM = false;
		internal bool GBI_IS_FOUND_PERM = false;

		// Used to keep records locked if any part of the record is in use
		internal bool TRANS_STARTED = false;
		internal bool TRANS_ABORTED = false;
		/// <summary>
		/// When set, a location or batch that passes validation while no error has been written is
		/// reread and TRANS_STARTED is raised, and GetReturnDT leaves tables and connection open.
		/// </summary>
		internal bool LOCK_RECORDS = false;
		internal bool DIRECT = false;
		internal bool DIRECT_MULTI = false;

		// Numeric types equal range
		private const int NOTUSED = 0;
		/// <summary>
		/// These codes are the second argument of every table Find: EQ for exact key lookups, GE to
		/// position on the first record at or after a partial key, GT to step on from there, and LT
		/// once when numbering a built batch.
		/// </summary>
		private const int EQ = 1;
		private const int NE = 2;
		private const int LT = 3;
		private const int LE = 4;
		private const int GT = 5;
		private const int GE = 6;


		// Used to pass back an error...
		private System.Boolean FOUND;

		// Connection details set in the Initialise function
		internal static string[] SSqlServerAndCatalog;
		internal static string sSqlConnectionString = string.Empty;
		/// <summary>
		/// Set only by InitialiseRequest once all its tables opened with valid numbers;
		/// CloseRequest does nothing while it is false, so tables opened by Request_OpenTables are
		/// not closed there.
		/// </summary>
		internal bool bTablesInitialised;

		// Tables
		internal Brarara.Syscont syscont;
		/// <summary>
		/// Record-table objects, each built on sqlInterface. A Find or Clear on one changes the
		/// record its fields expose, and many methods rely on a record left current by an earlier
		/// call, above all samaster, sabatch, sastkloc, sawathea and sawatdet.
		/// </summary>
		internal Brarara.Systaxt systaxt;
		internal SysistaxEx sysistax;
		internal SystrateEx systrate;
		internal Brarara.Sysdttax sysdttax;
		internal Brarara.Salocmas salocmas;
		internal Brarara.Saprdgrp saprdgrp;
		internal Brarara.Safrtmtr safrtmtr;
		internal SamasterEx samaster;
		internal Brarara.Saasshea saasshea;
		internal Brarara.Sadepend sadepend;
		internal Brarara.Saaltsup saaltsup;
		internal Brarara.Saassdet saassdet;
		internal Brarara.Sawhouse sawhouse;
		internal Brarara.Sawathea sawathea;
		internal Brarara.Sawatdet sawatdet;
		internal Brarara.Saextdet saextdet;
		internal Brarara.Sabatch sabatch;
		internal Brarara.Sastkloc sastkloc;
		internal Brarara.Satrans satrans;
		internal Brarara.Sysbrnch sysbrnch;
		internal Brarara.Arsales arsales;
		internal ArmasterEx armaster;
		internal Brarara.Ardissec ardissec;
		internal Brarara.Artrans artrans;
		internal Brarara.Ardetail ardetail;
		internal Brarara.Arglint arglint;
		internal Brarara.Arhishea arhishea;
		internal Brarara.Arhisdet arhisdet;
		internal ApmasterEx apmaster;
		internal Brarara.Apdissec apdissec;
		internal AptransEx aptrans;
		internal Brarara.Apglint apglint;
		internal Brarara.Sacstchg sacstchg;
		internal Brarara.Soheader soheader;
		internal Brarara.Sodetail sodetail;
		internal Brarara.Sobakord sobakord;
		internal Brarara.Jcheader jcheader;
		internal Brarara.Jcjobch jcjobch;
		internal Brarara.Jcdissec jcdissec;
		internal Brarara.Jcdetail jcdetail;
		internal Brarara.Sysdeflt sysdeflt;
		internal Brarara.Sysdesc sysdesc;
		internal Brarara.Sysvars sysvars;
		internal Brarara.Sysforms sysforms;
		internal Brarara.Sysexdes sysexdes;

		// String paths
		internal string NEXUS_PATH;
		internal string SCHEMA_PATH;
		internal string TEMPLATE_PATH;
		internal string TEMPLATE_PASSED;

		// Return DataSet Warehouse Transfers
		internal System.Data.DataTable SAWATHEA;
		/// <summary>
		/// SAWATHEA and SAWATDET are the data tables handed back by GetReturnDS;
		/// InitialiseReturnTables builds them from the sawathea and sawatdet layouts.
		/// </summary>
		internal System.Data.DataTable SAWATDET;

		// Return table layout and data
		internal string READ_TRANSFER_TYPE = "";
		/// <summary>
		/// The READ_* fields hold the import row currently being handled. Callers set them before
		/// each validation or allocation call; WriteError, the total functions and the DataTable
		/// Select filters read READ_TRANSFER_NO, READ_LINE_NO, READ_BATCH_CODE and READ_LOCN_CODE
		/// from here.
		/// </summary>
		internal string READ_ALLOCATE_STOCK = "";
		internal string READ_BATCHES_PROVIDED = "";
		internal string READ_LOCATIONS_PROVIDED = "";
		internal string READ_OVERHEADS_TYPE = "";
		internal string READ_TRANSACTION_TYPE = "";
		internal string READ_CANCEL_LINES_TYPE = "";
		internal string READ_LINE_TYPE = "";
		internal string READ_TRANSFER_NO = "";
		internal string READ_NAME = "";
		internal string READ_ADDRESS1 = "";
		internal string READ_ADDRESS2 = "";
		internal string READ_ADDRESS3 = "";
		internal decimal READ_OVERHEAD_PER = 0;
		internal decimal READ_OVERHEAD_VALUE = 0;
		internal string READ_OVERHEAD_TYPE = "";
		internal string READ_FROM_WAREHOUSE = "";
		internal string READ_TO_WAREHOUSE = "";
		internal string READ_FROM_BRANCH = "";
		internal string READ_TO_BRANCH = "";
		internal string READ_BRANCH = "";
		internal decimal READ_LINE_NO = 0;
		internal string READ_WAREHOUSE = "";
		internal string READ_ITEM_CODE = "";
		internal string READ_DESCRIPTION = "";
		internal decimal READ_QTY_REQUESTED = 0;
		internal System.DateTime READ_DATE_RAISED;
		internal System.DateTime READ_DATE_REQUIRED;
		internal decimal READ_QTY_ALLOCATED = 0;
		internal System.DateTime READ_DATE_SENT;
		internal decimal READ_QTY_SENT = 0;
		internal System.DateTime READ_DATE_RECEIVED;
		internal decimal READ_QTY_RECEIVED = 0;
		internal decimal READ_OVERHEAD = 0;
		internal string READ_BATCH_CODE = "";
		internal string READ_BATCH_DESC = "";
		internal System.DateTime READ_BATCH_EXPIRY;
		internal decimal READ_BATCH_QTY = 0.0m;
		internal string READ_LOCN_CODE = "";
		internal decimal READ_LOCN_QTY = 0.0m;

		// Transport error messages
		internal string sErrorMessage = "";
		/// <summary>
		/// Counters raised by WriteError: warnings for status W, errors for everything else.
		/// initialiseErrorTable resets both, and the validators treat iErrors == 0 as the condition
		/// for rereading records under LOCK_RECORDS.
		/// </summary>
		internal int iErrors = 0;
		internal int iWarnings = 0;
		// Misc 
		internal string DEFAULT_OPERATOR = "WEBIMPORT";
		/// <summary>
		/// Date 1900-01-01, written wherever a date is reset or left unset, as in
		/// ClearSamasterTransFigs_CL and the batch validators; the read-only property below exposes
		/// it.
		/// </summary>
		protected System.DateTime NEXUS_DEFAULT_NULL_DATE = Convert.ToDateTime("1900-01-01").Date;

		/// <summary>
		/// Transaction type and number returned by SELL_EXTDET_TRAN_TYPE and SELL_EXTDET_TRAN_NO.
		/// </summary>
		internal string Receive_To_SO_JC_T_Type = string.Empty;
		internal string Receive_To_SO_JC_T_No = string.Empty;
		// Structured Error Handling Internal Variables
		protected string ERROR_CODE_PREFIX = "";

		// Variables used by Locns_Validation routine
		internal Dictionary<string, decimal> LocnsAllocated = new Dictionary<string, decimal>();

		// Properties
		private string _EXTDET_TRAN_TYPE = null;
		private string _EXTDET_FINAL_TYPE = null;
		private string _EXTDET_IN_OUT = null;
		private string _DETFILE_TRAN_NO = null;
		private string _DETFILE_DESCRIPTION = null;
		private decimal _DETFILE_LINE_NO = 0.0m;
		private System.DateTime _DETFILE_DATE;
		private string _DETFILE_WAREHOUSE = null;
		private string _DETFILE_ITEM = null;
		private string _BATCH_SOURCE = null;
		private string _BATCH_REFERENCE = null;
		private string _CSTCHG_TRAN_TYPE = null;
		private string _HEADFILE_TRAN_NO = null;
		private string _SELL_EXTDET_TRAN_TYPE = null;
		private string _SELL_EXTDET_TRAN_NO = null;
		private decimal _SELL_EXTDET_LINE_NO = 0.0m;
		private string _SELL_SATRANS_TYPE = null;
		private string _SELL_SATRANS_REFERENCE = null;

		/// <summary>
		/// When true, sBuildAssembly saves the sacstchg record that Write_Cost_Change prepared;
		/// when false the prepared record is never saved.
		/// </summary>
		internal bool SAVE_COST_CHANGE = false;

		/// <summary>
		/// Filled by getDocumentDatabase from the DOCCENTRE settings section; the password field
		/// receives the encrypted form.
		/// </summary>
		internal string sDocumentServer = string.Empty;
		internal string sDocumentDatabase = string.Empty;
		internal string sDocumentUser = string.Empty;
		internal string sDocumentPassword = string.Empty;

		internal string sabatch_DESCRIPTION = string.Empty;
		internal DateTime sabatch_EXPIRY = new DateTime(1900, 1, 1);

		/// <summary>
		/// dsReturn is emptied and refilled by each GetReturnDS call. dtErrors collects every
		/// WriteError row; Initialise passes it by ref to initialiseErrorTable, which adds its
		/// columns once and clears it.
		/// </summary>
		internal System.Data.DataSet dsReturn = new DataSet();
		internal System.Data.DataTable dtErrors = new DataTable();
		/// <summary>
		/// Single connection and transaction holder: every table object gets it by ref, and every
		/// Execute helper and stored-procedure call uses its dbConnection and dbSqlTran, so all
		/// work of one instance runs on one connection.
		/// </summary>
		internal SqlInterface sqlInterface = new SqlInterface();
		internal string sErrorLogPath = string.Empty;
		internal string sErrorLogFile = string.Empty;
		private SqlDataReader rdr;
		/// <summary>
		/// Reused builder for the UPDATE text of updateStockLevel; setting Length to 0 empties it
		/// before each use.
		/// </summary>
		private StringBuilder sSQLUpdate = new StringBuilder();
		private StringBuilder sSQLSelect = new StringBuilder();
		private StringBuilder sSQLInsert = new StringBuilder();
		private StringBuilder sSQLDelete = new StringBuilder();

		private SqlDataAdapter DbDataAdapter = new SqlDataAdapter();
		/// <summary>
		/// One SqlCommand reused by every ExecuteScalar and ExecuteNonQuery overload. Each call
		/// resets its text, parameters, connection, timeout and transaction, so those helpers must
		/// not run concurrently on one instance.
		/// </summary>
		private SqlCommand DbCommand = new SqlCommand();

		private string sSqlUserID = string.Empty;
		private string sSqlPassword = string.Empty;
		private string sSqlConnect = string.Empty;

		/// <summary>
		/// Settings file name joined to the folder passed to Initialise and getDocumentDatabase.
		/// </summary>
		public string NexusSettingFileName = "NexusSettings.xml";


		// Controlling
		internal ETDataLayer(string TransferType)
		{
			// TransferType must not be null, since CompareTo is called on it. The matching
			// Transfer_Type constant picks the five-letter ERROR_CODE_PREFIX that WriteError puts
			// in front of every error code; an unmatched type gets UNKNW.
			TRANSFER_TYPE = TransferType;
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Request) == 0)
			{
				ERROR_CODE_PREFIX = "WTREQ";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Pick) == 0)
			{
				ERROR_CODE_PREFIX = "WTPCK";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Allocate) == 0)
			{
				ERROR_CODE_PREFIX = "WTALC";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Release) == 0)
			{
				ERROR_CODE_PREFIX = "WTREL";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Receive) == 0)
			{
				ERROR_CODE_PREFIX = "WTREC";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Direct) == 0)
			{
				ERROR_CODE_PREFIX = "WTDIR";
			}
			else
			if (TRANSFER_TYPE.CompareTo(Transfer_Type.Cancel) == 0)
			{
				ERROR_CODE_PREFIX = "WTCAN";
			}
			else
			{
				ERROR_CODE_PREFIX = "UNKNW";
			}
		}

		/// <summary>
		/// Builds SAWATHEA and SAWATDET from the sawathea and sawatdet layouts the first time, but
		/// only if those table objects exist. An existing return table is cleared only when
		/// bClearTables is true, so GetReturnDS can keep rows already put there.
		/// </summary>
		internal void InitialiseReturnTables(bool bClearTables)
		{
			// Add the Return Tables if they haven't been initialised
			if (SAWATHEA == null)
			{
				if (sawathea != null)
				{
					// Return the Async reply values
					SAWATHEA = sawathea.CreateDataTable();
					SAWATHEA.Clear();
				}
			}
			else
			{
				if (bClearTables)
				{
					// Clear values from previous call
					SAWATHEA.Clear();
				}
			}
			if (SAWATDET == null)
			{
				if (sawatdet != null)
				{
					// Return the Async reply values
					SAWATDET = sawatdet.CreateDataTable();
					SAWATDET.Clear();
				}
			}
			else
			{
				if (bClearTables)
				{
					// Clear values from previous call
					SAWATDET.Clear();
				}
			}
		}

		/// <summary>
		/// Resets dtErrors and the counters, reads the named section of the settings file under
		/// sPathToProductionXML, puts its connection string on sqlInterface and opens the
		/// connection. Any failure is written as error D003 instead of thrown, so callers must test
		/// dtErrors.Rows.Count afterwards, as InitialiseRequest does.
		/// </summary>
		internal void Initialise(ref System.Data.DataTable dtErrors, string sPathToProductionXML, bool bConnect)
		{
			// Check for a valid connection and open if necessary...
			initialiseErrorTable(ref dtErrors);

			try
			{
				DataAccessConfiguration dataacessconfig = new DataAccessConfiguration(Path.Combine(sPathToProductionXML,NexusSettingFileName), "NEXUS");
				sqlInterface.sSqlConnectionString = dataacessconfig.DbConnectionString;
				sqlInterface.dbConnection.ConnectionString = dataacessconfig.DbConnectionString;
				sqlInterface.inDebug = 0;
				sqlInterface.SQLOpenConnection();
			}
			catch (System.Exception ex)
			{
				WriteError("D003 Cannot connect to Nexus Database - " + ex.Message.ToString());
			}
		}

		/// <summary>
		/// Creates and opens a smaller set of tables than InitialiseRequest: systaxt, sysistax,
		/// systrate, sysdttax, saaltsup, arsales, armaster, ardissec, arglint, arhishea, arhisdet,
		/// the ap* tables, sacstchg, sysforms and sysexdes are not created here, and
		/// bTablesInitialised is not set.
		/// </summary>
		internal void Request_OpenTables()
		{
			// Instantiate the tables
			syscont = new Syscont(ref sqlInterface);
			salocmas = new Brarara.Salocmas(ref sqlInterface);
			saprdgrp = new Brarara.Saprdgrp(ref sqlInterface);
			safrtmtr = new Brarara.Safrtmtr(ref sqlInterface);
			samaster = new SamasterEx(ref sqlInterface);
			sadepend = new Brarara.Sadepend(ref sqlInterface);
			sawhouse = new Brarara.Sawhouse(ref sqlInterface);
			sawathea = new Brarara.Sawathea(ref sqlInterface);
			sawatdet = new Brarara.Sawatdet(ref sqlInterface);
			saextdet = new Brarara.Saextdet(ref sqlInterface);
			saasshea = new Brarara.Saasshea(ref sqlInterface);
			saassdet = new Brarara.Saassdet(ref sqlInterface);
			sabatch = new Brarara.Sabatch(ref sqlInterface);
			sastkloc = new Brarara.Sastkloc(ref sqlInterface);
			satrans = new Brarara.Satrans(ref sqlInterface);
			sysbrnch = new Brarara.Sysbrnch(ref sqlInterface);

			artrans = new Brarara.Artrans(ref sqlInterface);
			ardetail = new Brarara.Ardetail(ref sqlInterface);

			sysdeflt = new Brarara.Sysdeflt(ref sqlInterface);

			soheader = new Brarara.Soheader(ref sqlInterface);
			sodetail = new Brarara.Sodetail(ref sqlInterface);
			sobakord = new Brarara.Sobakord(ref sqlInterface);
			jcheader = new Brarara.Jcheader(ref sqlInterface);
			jcjobch = new Brarara.Jcjobch(ref sqlInterface);
			jcdissec = new Brarara.Jcdissec(ref sqlInterface);
			jcdetail = new Brarara.Jcdetail(ref sqlInterface);

			sysdesc = new Brarara.Sysdesc(ref sqlInterface);
			sysvars = new Brarara.Sysvars(ref sqlInterface);

			// Open the tables
			try
			{
				// An exception from any Open stops the sequence and is reported as D004; tables
				// after the failing one stay unopened.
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
				saasshea.Open();
				saassdet.Open();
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
			catch (System.Exception ex)
			{
				WriteError("D004 Cannot open Nexus tables - " + ex.Message.ToString());
				return;
			}

			// A TableNumber below 1 on any table is taken as a failed open and reported as D005.
			if (syscont.TableNumber() < 1 || salocmas.TableNumber() < 1 || saprdgrp.TableNumber() < 1 || safrtmtr.TableNumber() < 1 || samaster.TableNumber() < 1 || sadepend.TableNumber() < 1 || sawathea.TableNumber() < 1 || sawatdet.TableNumber() < 1 || saextdet.TableNumber() < 1 || saasshea.TableNumber() < 1 || saassdet.TableNumber() < 1 || sabatch.TableNumber() < 1 || sastkloc.TableNumber() < 1 || satrans.TableNumber() < 1 || sawhouse.TableNumber() < 1 || sysbrnch.TableNumber() < 1 || artrans.TableNumber() < 1 || ardetail.TableNumber() < 1 || sysdeflt.TableNumber() < 1 || soheader.TableNumber() < 1 || sodetail.TableNumber() < 1 || sobakord.TableNumber() < 1 || jcheader.TableNumber() < 1 || jcjobch.TableNumber() < 1 || jcdissec.TableNumber() < 1 || jcdetail.TableNumber() < 1 || sysdesc.TableNumber() < 1 || sysvars.TableNumber() < 1)
			{
				WriteError("D005 Cannot open Nexus tables");
				return;
			}
		}


		internal void InitialiseRequest(string sPathToProductionXML)
		{
			// Connects by default; the flag is passed through to Initialise.
			InitialiseRequest(sPathToProductionXML, true);
		}

		/// <summary>
		/// Full set-up: connection, then every table object, then Open on each. It returns without
		/// creating any table when Initialise left an error row, so callers check dtErrors before
		/// using any lookup.
		/// </summary>
		internal void InitialiseRequest(string sPathToProductionXML, bool bConnectToSQL)
		{
			// Check for a valid connection and open if necessary...
			Initialise(ref this.dtErrors, sPathToProductionXML, bConnectToSQL);

			if (this.dtErrors.Rows.Count > 0)
			{
				return;
			}

			// Instantiate the tables
			syscont = new Syscont(ref sqlInterface);
			systaxt = new Brarara.Systaxt(ref sqlInterface);
			sysistax = new SysistaxEx(ref sqlInterface);
			systrate = new SystrateEx(ref sqlInterface);
			sysdttax = new Brarara.Sysdttax(ref sqlInterface);
			salocmas = new Brarara.Salocmas(ref sqlInterface);
			saprdgrp = new Brarara.Saprdgrp(ref sqlInterface);
			safrtmtr = new Brarara.Safrtmtr(ref sqlInterface);
			samaster = new SamasterEx(ref sqlInterface);
			sadepend = new Brarara.Sadepend(ref sqlInterface);
			saaltsup = new Brarara.Saaltsup(ref sqlInterface);
			sawhouse = new Brarara.Sawhouse(ref sqlInterface);
			sawathea = new Brarara.Sawathea(ref sqlInterface);
			sawatdet = new Brarara.Sawatdet(ref sqlInterface);
			saextdet = new Brarara.Saextdet(ref sqlInterface);
			saasshea = new Brarara.Saasshea(ref sqlInterface);
			saassdet = new Brarara.Saassdet(ref sqlInterface);
			sabatch = new Brarara.Sabatch(ref sqlInterface);
			sastkloc = new Brarara.Sastkloc(ref sqlInterface);
			satrans = new Brarara.Satrans(ref sqlInterface);
			sysbrnch = new Brarara.Sysbrnch(ref sqlInterface);
			arsales = new Brarara.Arsales(ref sqlInterface);
			armaster = new ArmasterEx(ref sqlInterface);
			ardissec = new Brarara.Ardissec(ref sqlInterface);
			artrans = new Brarara.Artrans(ref sqlInterface);
			ardetail = new Brarara.Ardetail(ref sqlInterface);
			arglint = new Brarara.Arglint(ref sqlInterface);
			arhishea = new Brarara.Arhishea(ref sqlInterface);
			arhisdet = new Brarara.Arhisdet(ref sqlInterface);
			apmaster = new ApmasterEx(ref sqlInterface);
			apdissec = new Brarara.Apdissec(ref sqlInterface);
			aptrans = new AptransEx(ref sqlInterface);
			apglint = new Brarara.Apglint(ref sqlInterface);

			sysdeflt = new Brarara.Sysdeflt(ref sqlInterface);
			sacstchg = new Brarara.Sacstchg(ref sqlInterface);

			soheader = new Brarara.Soheader(ref sqlInterface);
			sodetail = new Brarara.Sodetail(ref sqlInterface);
			sobakord = new Brarara.Sobakord(ref sqlInterface);
			jcheader = new Brarara.Jcheader(ref sqlInterface);
			jcjobch = new Brarara.Jcjobch(ref sqlInterface);
			jcdissec = new Brarara.Jcdissec(ref sqlInterface);
			jcdetail = new Brarara.Jcdetail(ref sqlInterface);

			sysdesc = new Brarara.Sysdesc(ref sqlInterface);
			sysvars = new Brarara.Sysvars(ref sqlInterface);

			sysforms = new Brarara.Sysforms(ref sqlInterface);
			sysexdes = new Brarara.Sysexdes(ref sqlInterface);

			// Open the tables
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
				saasshea.Open();
				saassdet.Open();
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
			catch (System.Exception ex)
			{
				WriteError("D004 Cannot open Nexus tables - " + ex.Message.ToString());
				return;
			}

			if (syscont.TableNumber() < 1 || systaxt.TableNumber() < 1 || sysistax.TableNumber() < 1 || systrate.TableNumber() < 1 || sysdttax.TableNumber() < 1 || salocmas.TableNumber() < 1 || saprdgrp.TableNumber() < 1 || safrtmtr.TableNumber() < 1 || samaster.TableNumber() < 1 || sadepend.TableNumber() < 1 || saaltsup.TableNumber() < 1 || sawathea.TableNumber() < 1 || sawatdet.TableNumber() < 1 || saextdet.TableNumber() < 1 || saasshea.TableNumber() < 1 || saassdet.TableNumber() < 1 || sabatch.TableNumber() < 1 || sastkloc.TableNumber() < 1 || satrans.TableNumber() < 1 || sawhouse.TableNumber() < 1 || sysbrnch.TableNumber() < 1 || arsales.TableNumber() < 1 || armaster.TableNumber() < 1 || ardissec.TableNumber() < 1 || artrans.TableNumber() < 1 || ardetail.TableNumber() < 1 || arglint.TableNumber() < 1 || arhishea.TableNumber() < 1 || arhisdet.TableNumber() < 1 || apmaster.TableNumber() < 1 || apdissec.TableNumber() < 1 || aptrans.TableNumber() < 1 || apglint.TableNumber() < 1 || sysdeflt.TableNumber() < 1 || sacstchg.TableNumber() < 1 || soheader.TableNumber() < 1 || sodetail.TableNumber() < 1 || sobakord.TableNumber() < 1 || jcheader.TableNumber() < 1 || jcjobch.TableNumber() < 1 || jcdissec.TableNumber() < 1 || jcdetail.TableNumber() < 1 || sysdesc.TableNumber() < 1 || sysvars.TableNumber() < 1 || sysforms.TableNumber() < 1 || sysexdes.TableNumber() < 1)
			{
				WriteError("D005 Cannot open Nexus tables");
				return;
			}
			else
			{
				// Only this path marks the tables as initialised, which is what lets CloseRequest
				// close them later.
				bTablesInitialised = true;
			}
		}

		internal DateTime NEXUS_NULL_DATE
		{
			get { return NEXUS_DEFAULT_NULL_DATE; }
		}

		// Helper routines (moved from Nexus header and detail calling transport)
		internal void SET_INCREPS_VARIABLES(String TRANSFER_TYPE)
		{
			// Uses its argument, not the TRANSFER_TYPE field. A type matched by StringEx.In
			// against "QAS" sets extdet type R and direction O; type R sets the W types, batch
			// source WT, cost-change type WR and satrans type JT. Any other type leaves all these
			// properties as they were.
			if (StringEx.In(TRANSFER_TYPE, 1, "QAS"))
			{
				EXTDET_TRAN_TYPE = "R";
				EXTDET_IN_OUT = "O";
			}
			else
			if (TRANSFER_TYPE.CompareTo("R") == 0)
			{
				EXTDET_TRAN_TYPE = "W";
				EXTDET_FINAL_TYPE = "W";
				BATCH_SOURCE = "WT";
				// Customizations
				CSTCHG_TRAN_TYPE = "WR";
				SELL_SATRANS_TYPE = "JT";
			}
		}

		internal string EXTDET_TRAN_TYPE
		{
			get { return this._EXTDET_TRAN_TYPE; }

			set { this._EXTDET_TRAN_TYPE = value; }
		}

		internal string EXTDET_FINAL_TYPE
		{
			get { return this._EXTDET_FINAL_TYPE; }

			set { this._EXTDET_FINAL_TYPE = value; }
		}

		internal string EXTDET_IN_OUT
		{
			get { return this._EXTDET_IN_OUT; }

			set { this._EXTDET_IN_OUT = value; }
		}


		/// <summary>
		/// Date part of READ_DATE_RECEIVED, so it follows whatever row the caller last read.
		/// </summary>
		internal System.DateTime DETFILE_DATE
		{
			get { return this.READ_DATE_RECEIVED.Date; }
		}

		internal string BATCH_SOURCE
		{
			get { return this._BATCH_SOURCE; }

			set { this._BATCH_SOURCE = value; }
		}

		/// <summary>
		/// This and the following read-only properties read straight from the current sawathea or
		/// sawatdet record, so their values change whenever those tables are repositioned, and they
		/// throw NullReferenceException while the tables are null.
		/// </summary>
		internal string BATCH_REFERENCE
		{
			get { return this.sawathea.TRANSFER_NO; }
		}

		internal string HEADER_TRAN_NO
		{
			get { return this.sawathea.TRANSFER_NO; }
		}

		/// <summary>
		/// DETFILE_TRAN_NO and DETFILE_LINE_NO, together with EXTDET_TRAN_TYPE, form the key the
		/// *ExistingAllocated scans and RSB_Reverse_Saextdet_CL use to find this line's saextdet
		/// rows.
		/// </summary>
		internal string DETFILE_TRAN_NO
		{
			get { return this.sawatdet.TRANSFER_NO; }
		}

		internal decimal DETFILE_LINE_NO
		{
			get { return this.sawatdet.LINE_NO; }
		}

		/// <summary>
		/// The line's warehouse comes from the header's TO_WAREHOUSE, not from the detail record.
		/// </summary>
		internal string DETFILE_WAREHOUSE
		{
			get { return this.sawathea.TO_WAREHOUSE; }
		}

		internal string DETFILE_ITEM
		{
			get { return this.sawatdet.STOCK_CODE; }
		}

		internal string DETFILE_DESCRIPTION
		{
			get { return this.sawatdet.DESCRIPTION; }
		}

		internal string CSTCHG_TRAN_TYPE
		{
			get { return this._CSTCHG_TRAN_TYPE; }

			set { this._CSTCHG_TRAN_TYPE = value; }
		}

		internal string SELL_EXTDET_TRAN_TYPE
		{
			get { return this.Receive_To_SO_JC_T_Type; }
		}

		internal string SELL_EXTDET_TRAN_NO
		{
			get { return this.Receive_To_SO_JC_T_No; }
		}

		/// <summary>
		/// Line number comes from the header's SO_JOB_LINE, while the type and number come from the
		/// Receive_To_SO_JC_T_* fields.
		/// </summary>
		internal decimal SELL_EXTDET_LINE_NO
		{
			get { return this.sawathea.SO_JOB_LINE; }
		}

		internal string SELL_SATRANS_TYPE
		{
			get { return this._SELL_SATRANS_TYPE; }

			set { this._SELL_SATRANS_TYPE = value; }
		}

		internal string SELL_SATRANS_REFERENCE
		{
			get { return this.sawathea.JOB_NO; }
		}
		/// <summary>
		/// Calls the ETNextBranchNumber stored procedure on the shared connection and current
		/// transaction and returns its scalar result as a string; a null or DBNull result becomes
		/// an empty string through Convert.ToString. Any failure is rethrown as a new Exception
		/// whose message starts with a procedure label.
		/// </summary>
		internal String ExecuteSqlETNextBranchNumber(String strDocumentType, String strDebtorCreditorHomeBranch, String strDebtorSalesBranchCreditorExpenseBranch, String strRetailModuleBranch)
		{
			SqlCommand myCommand = new SqlCommand();
			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.Connection = this.sqlInterface.dbConnection;
			myCommand.Transaction = this.sqlInterface.dbSqlTran;


			String ETNextBranchNumber = String.Empty;
			const string strCommandText = "ETNextBranchNumber";

			try
			{
				myCommand.Parameters.Clear();
				myCommand.CommandText = strCommandText;

				myCommand.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;
				myCommand.Parameters.Add("@DebtorCreditorHomeBranch", SqlDbType.VarChar, 5).Value = strDebtorCreditorHomeBranch;
				// The parameter name contains '#' and must match the stored procedure's parameter
				// exactly.
				myCommand.Parameters.Add("@DebtorSalesBranch#CreditorExpenseBranch", SqlDbType.VarChar, 5).Value = strDebtorSalesBranchCreditorExpenseBranch;
				myCommand.Parameters.Add("@RetailModuleBranch", SqlDbType.VarChar, 1).Value = strRetailModuleBranch;
				myCommand.Prepare();
				ETNextBranchNumber = Convert.ToString(myCommand.ExecuteScalar());
			}
			catch (Exception ex)
			{
				throw new Exception("ETNexBranchNumber - " + ex.Message.ToString());
			}
			return ETNextBranchNumber;
		}

		/// <summary>
		/// Same pattern for ETSysnumsNextNumber with one document type; NSAS_Adj_Glint_CL uses it
		/// to draw a new journal number inside the current transaction for each posting.
		/// </summary>
		internal String ExecuteSqlETSysnumsNextNumber(String strDocumentType)
		{
			SqlCommand myCommand = new SqlCommand();
			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.Connection = this.sqlInterface.dbConnection;
			myCommand.Transaction = this.sqlInterface.dbSqlTran;


			String ETSysnumsNextNumber = String.Empty;
			const string strCommandText = "ETSysnumsNextNumber";

			try
			{
				myCommand.Parameters.Clear();
				myCommand.CommandText = strCommandText;

				myCommand.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;
				myCommand.Prepare();
				ETSysnumsNextNumber = Convert.ToString(myCommand.ExecuteScalar());
			}
			catch (Exception ex)
			{
				throw new Exception("ETSysnumsNextNumber - " + ex.Message.ToString());
			}
			return ETSysnumsNextNumber;
		}


		/// <summary>
		/// Accepts pending changes on dtErrors and returns it. Tables and connection are closed
		/// unless LOCK_RECORDS is set, in which case both stay open.
		/// </summary>
		internal System.Data.DataTable GetReturnDT()
		{
			this.dtErrors.AcceptChanges();
			if (!this.LOCK_RECORDS)
			{
				CloseRequest();
				CloseConnection();
			}
			return dtErrors;
		}

		/// <summary>
		/// Rebuilds dsReturn with SAWATHEA and SAWATDET when they exist and dtErrors last, then
		/// closes tables and connection, so no lookup can follow it on this instance.
		/// </summary>
		internal System.Data.DataSet GetReturnDS()
		{
			// Clear any tables in the Dataset from previous calls
			while (dsReturn.Tables.Count > 0)
			{
				// A DataTable can belong to only one DataSet, so the tables added by a previous
				// call are removed first; adding them again without this would throw.
				dsReturn.Tables.RemoveAt(dsReturn.Tables.Count - 1);
			}

			// Initialise the return tables, but don't clear them as this routine has created the values I want to return.
			// Tthe calling code may have set it up from the database...
			InitialiseReturnTables(false);

			// Calling program may want to bring back the results of other tables as well...
			// Set up the Ouput tables
			dtErrors.AcceptChanges();

			// Add the output tables

			if (this.SAWATHEA != null)
			{
				this.dsReturn.Tables.Add(this.SAWATHEA);
			}
			if (this.SAWATDET != null)
			{
				this.dsReturn.Tables.Add(this.SAWATDET);
			}

			dsReturn.Tables.Add(this.dtErrors);

			CloseRequest();
			CloseConnection();

			return this.dsReturn;
		}

		/// <summary>
		/// Closes only an open connection, so a second call, or a call after a failed Initialise,
		/// does nothing.
		/// </summary>
		internal void CloseConnection()
		{
			if (sqlInterface.dbConnection.State == ConnectionState.Open)
			{
				sqlInterface.SqlCloseConnection();
			}
		}

		/// <summary>
		/// Looks up a sysdeflt record of type sDefltCode from most to least specific name, stopping
		/// at the first hit: warehouse padded to five characters plus product group, warehouse
		/// alone, five spaces plus product group, then an empty name. For warehouse "W1" and group
		/// "PG" the names tried are "W1   PG", "W1", "     PG" and "". On success sysdeflt holds
		/// the match and callers read sysdeflt.VALUE.
		/// </summary>
		internal System.Boolean Get_Defaults_WH_PG
			(System.String sDefltCode
			, System.String sWarehouse
			, System.String sProdGroup
			)
		{
			sysdeflt.Clear();
			sysdeflt.TYPE = sDefltCode;
			sysdeflt.NAME = sWarehouse.PadRight(5) + sProdGroup;

			sysdeflt.Find(ref this.FOUND, EQ, 1);
			if (!this.FOUND)
			{
				sysdeflt.NAME = sWarehouse;
				sysdeflt.Find(ref this.FOUND, EQ, 1);
				if (!this.FOUND)
				{
					sysdeflt.NAME = "".PadRight(5 - ("".Length)) + sProdGroup;
					sysdeflt.Find(ref this.FOUND, EQ, 1);
					if (!this.FOUND)
					{
						sysdeflt.NAME = string.Empty;
						sysdeflt.Find(ref this.FOUND, EQ, 1);
					}
				}
			}

			return this.FOUND;
		}

		/// <summary>
		/// Single lookup of branch padded to five characters plus dissection code; unlike
		/// Get_Defaults_WH_PG there is no fallback.
		/// </summary>
		internal System.Boolean Get_Defaults_BR_DISS
			(System.String sDefltCode
			, System.String sBranch
			, System.String sDissection
			)
		{
			sysdeflt.Clear();
			sysdeflt.TYPE = sDefltCode;
			sysdeflt.NAME = sBranch.PadRight(5) + sDissection;
			sysdeflt.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		/// <summary>
		/// Find with GT on a cleared buffer takes the first syscont record; sBuildAssembly does the
		/// same with GE when syscont has no current record.
		/// </summary>
		internal System.Boolean Find_Syscont()
		{
			syscont.Clear();
			syscont.Find(ref this.FOUND, GT, 0);
			return FOUND;
		}

		/// <summary>
		/// Every Find_ helper follows one pattern: clear the buffer, set only the key fields, Find
		/// with EQ, and return the result, which also stays in the shared FOUND field. On a hit the
		/// table object holds the matched record and later code reads its fields directly.
		/// </summary>
		internal System.Boolean Find_Systaxt(decimal nIndexNo)
		{
			systaxt.Clear();
			systaxt.INDEXNO = nIndexNo;
			systaxt.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sysistax(System.String sType
		 , System.String sCode
		 )
		{
			sysistax.Clear();
			sysistax.TYPE = sType;
			sysistax.CODE = sCode;
			sysistax.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sysdttax(System.String sTranType
		 , System.String sCode
		 , decimal nLine
		 , decimal nTaxIndexNo
		 )
		{
			sysdttax.Clear();
			sysdttax.TRAN_TYPE = sTranType;
			sysdttax.CODE = sCode;
			sysdttax.LINE = nLine;
			sysdttax.TAX_INDEX_NO = nTaxIndexNo;
			sysdttax.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Systrate(decimal nIndexNo
		 , string sStateID
		 , string sSuffix
		 )
		{
			systrate.Clear();
			systrate.INDEX_NO = nIndexNo;
			systrate.STATE_ID = sStateID;
			systrate.SUFFIX = sSuffix;
			systrate.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sysdesc(System.String sRecordType
			, System.String sCode
			)
		{
			sysdesc.Clear();
			sysdesc.RECORD_TYPE = sRecordType;
			sysdesc.CODE = sCode;
			sysdesc.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sawathea(System.String sTransferNo
			)
		{
			sawathea.Clear();
			sawathea.TRANSFER_NO = sTransferNo;
			sawathea.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sawatdet(System.String sTransferNo
			, decimal nLineNo
			)
		{
			sawatdet.Clear();
			sawatdet.TRANSFER_NO = sTransferNo;
			sawatdet.LINE_NO = nLineNo;
			sawatdet.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Salocmas(System.String sWarehouse
			, System.String sLocation
			)
		{
			salocmas.Clear();
			salocmas.WAREHOUSE = sWarehouse;
			salocmas.LOCATION = sLocation;
			salocmas.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Saprdgrp(System.String sCode
			)
		{
			saprdgrp.Clear();
			saprdgrp.CODE = sCode;
			saprdgrp.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Safrtmtr(System.String sSendingWH
			, System.String sReceiveWH
			)
		{
			safrtmtr.Clear();
			safrtmtr.SENDING_WH = sSendingWH;
			safrtmtr.RECEIVING_WH = sReceiveWH;
			safrtmtr.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		/// <summary>
		/// Passes 5 as the third Find argument where most lookups pass 1; the key fields set are
		/// still only warehouse and code.
		/// </summary>
		internal System.Boolean Find_Samaster(System.String sWarehouse
			, System.String sCode
			)
		{
			samaster.Clear();
			samaster.WAREHOUSE = sWarehouse;
			samaster.CODE = sCode;
			samaster.Find(ref this.FOUND, EQ, 5);

			return this.FOUND;
		}

		internal System.Boolean Find_Sawhouse(System.String sCode
			)
		{
			sawhouse.Clear();
			sawhouse.CODE = sCode;
			sawhouse.Find(ref FOUND, EQ, 1);

			return FOUND;
		}

		internal System.Boolean Find_Sabatch(System.String sWarehouse
			, System.String sStockCode
			, System.String sBatch
			)
		{
			sabatch.Clear();
			sabatch.WAREHOUSE = sWarehouse;
			sabatch.STOCK_CODE = sStockCode;
			sabatch.BATCH = sBatch;
			sabatch.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sastkloc(System.String sWarehouse
			, System.String sStockCode
			, System.String sBatch
			, System.String sLocation
			)
		{
			sastkloc.Clear();
			sastkloc.WAREHOUSE = sWarehouse;
			sastkloc.STOCK_CODE = sStockCode;
			sastkloc.BATCH = sBatch;
			sastkloc.LOCATION = sLocation;
			sastkloc.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Sysbrnch(System.String sBranch
			)
		{
			sysbrnch.Clear();
			sysbrnch.BRANCH = sBranch;
			sysbrnch.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Arsales(System.String sCode
			)
		{
			arsales.Clear();
			arsales.CODE = sCode;
			arsales.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Armaster(System.String sCode
			)
		{
			armaster.Clear();
			armaster.CODE = sCode;
			armaster.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Ardissec(System.String sBranch
			, System.String sCode
			)
		{
			ardissec.Clear();
			ardissec.BRANCH = sBranch;
			ardissec.CODE = sCode;
			ardissec.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		/// <summary>
		/// Looks up by TRAN_NO alone with 3 as the third Find argument.
		/// </summary>
		internal System.Boolean Find_Artrans(System.String sTranNo
			)
		{
			artrans.Clear();
			artrans.TRAN_NO = sTranNo;
			artrans.Find(ref this.FOUND, EQ, 3);

			return this.FOUND;
		}

		internal System.Boolean Find_Apmaster(System.String sCode
			)
		{
			apmaster.Clear();
			apmaster.CODE = sCode;
			apmaster.Find(ref this.FOUND, EQ, 1);

			return this.FOUND;
		}

		internal System.Boolean Find_Apdissec(System.String sBranch
			, System.String sCode
			)
		{
			apdissec.Clear();
			apdissec.BRANCH = sBranch;
			apdissec.CODE = sCode;
			apdissec.Find(ref FOUND, EQ, 1);

			return FOUND;
		}

		//Used to Set the active status on Sawathea
		internal String SetSawatheaActive(String sTransferNo, String sActive)
		{
			// Returns an error text or an empty string. On a hit the header is reread before
			// ACTIVE changes, then saved and unlocked so it is not left held.
			this.FOUND = this.Find_Sawathea(sTransferNo);
			if (!this.FOUND)
			{
				return "Transfer Number does not exist";
			}
			sawathea.Reread();
			sawathea.ACTIVE = sActive;
			sawathea.Save();
			sawathea.Unlock();

			return String.Empty;
		}

		/// <summary>
		/// Runs the blank and length checks first; only when they pass does a false bFound turn the
		/// message into "&lt;field&gt; does not exist." The caller evaluates bFound before this
		/// call, usually with a Find that also positions the table for later use.
		/// </summary>
		internal System.Boolean ValidStringField(
			System.String sField
			, System.String sValue
			, System.Int32 iLength
			, System.Boolean bFound
			, ref System.String sMessage
			)
		{
			// Check blank and size first, then recordset callers re-write message if this is false
			if (ValidStringField(sField, sValue, iLength, ref sMessage) == true && bFound == false)
			{
				sMessage = sField + " does not exist.";
			}

			// Return pass/fail flag
			return sMessage.Equals(string.Empty);
		}

		/// <summary>
		/// Sets sMessage to the first failure, blank then too long, or to empty on a pass, and
		/// returns true only when it is empty. Length is counted on the value as given, so "AB  "
		/// has length 4.
		/// </summary>
		internal System.Boolean ValidStringField(
			System.String sField
			, System.String sValue
			, System.Int32 iLength
			, ref System.String sMessage
			)
		{
			if (StringEx.IsBlank(sValue))
			{
				sMessage = sField + " cannot be blank.";
			}
			else if (sValue.Length > iLength)
			{
				sMessage = sField + " cannot be greater than " + iLength + " characters in length.";
			}
			else
			{
				sMessage = string.Empty;
			}

			// Return pass/fail flag
			return sMessage.Equals(string.Empty);
		}

		/// <summary>
		/// Largest value with the given digits: negative integral digits become 0, more than 14
		/// become 14, negative fractional digits become 0. HighestLimit(8, 2, 1) builds "99999999"
		/// + "." + "99" = 99999999.99 and HighestLimit(3, 0, 1) gives 999. A negative Sign returns
		/// -LowestLimit(0, FractionalDigits, 1) instead, for example -0.01 for two places.
		/// </summary>
		internal System.Decimal HighestLimit(int IntegralDigits, int FractionalDigits, int Sign)
		{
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

			if (Sign < 0)
			{
				return LowestLimit(0, FractionalDigits, 1) * (-1);
			}

			decimal dReturn;

			if (FractionalDigits > 0)
			{
				dReturn = Convert.ToDecimal("".PadRight(IntegralDigits + Sign, '9') + "." + "".PadRight(FractionalDigits, '9'));
			}
			else
			{
				// With no fractional and no integral digits the string is empty, and
				// Convert.ToDecimal throws FormatException on it.
				dReturn = Convert.ToDecimal("".PadRight(IntegralDigits + Sign, '9'));
			}

			if (Sign != 0)
			{
				return dReturn * (-1);
			}
			else
			{
				return dReturn;
			}
		}

		/// <summary>
		/// Smallest positive step for the given fractional digits: LowestLimit(0, 2, 1) = 1 / 10^2
		/// = 0.01 and LowestLimit(0, 0, 1) = 1. IntegralDigits matters only for a negative Sign,
		/// which returns -HighestLimit(IntegralDigits, FractionalDigits, 1), such as -999.99 for
		/// (3, 2, -1). Validators use this as the lower bound, so a zero quantity lies outside
		/// their range.
		/// </summary>
		internal System.Decimal LowestLimit(int IntegralDigits, int FractionalDigits, int Sign)
		{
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
				return HighestLimit(IntegralDigits, FractionalDigits, 1) * (-1);
			}

			// Math.Pow works in double and the result is cast to decimal; powers of ten in the
			// small range used here are exact in double.
			return 1 / (decimal)Math.Pow(10, FractionalDigits) * Sign;
		}

		/// <summary>
		/// Checks decimal places first, then the inclusive range, keeping only the first failure in
		/// sMessage. With limits 0.01 and 99999999.99 and two places, 1.234 fails on places, 0
		/// fails on range and 5.5 passes; DecimalEx.DecimalPlaces decides how places are counted.
		/// </summary>
		internal System.Boolean ValidDecimalField(
			System.String sField
			, System.Decimal dValue
			, System.Decimal dLowerLimit
			, System.Decimal dUpperLimit
			, System.Int32 iMaxDecValues
			, ref System.String sMessage
			)
		{
			if (DecimalEx.DecimalPlaces(dValue) > iMaxDecValues)
			{
				if (iMaxDecValues > 0)
				{
					sMessage = sField + " cannot have more than " + iMaxDecValues + " decimal place value(s).";
				}
				else
				{
					sMessage = sField + " can not have decimal place value.";
				}
			}
			else
			{
				if (dValue < dLowerLimit || dValue > dUpperLimit)
				{
					sMessage = sField + " must be between " + dLowerLimit + " and " + dUpperLimit + " (inclusive).";
				}
				else
				{
					sMessage = string.Empty;
				}
			}

			// Return pass/fail flag
			return sMessage.Equals(string.Empty);
		}

		/// <summary>
		/// Turns a validator's pass flag and message into an error row for a table and row index;
		/// the flag is passed back unchanged so calls can be nested inside conditions.
		/// </summary>
		internal System.Boolean ValidField(
			System.Boolean bValid
			, System.String sMessage
			, System.String sTable
			, System.Int32 iRow
			)
		{
			if (!bValid)
			{
				WriteError(sMessage, sTable, iRow);
			}
			return bValid;
		}

		/// <summary>
		/// Same without a row index, so WriteError appends only the table name.
		/// </summary>
		internal System.Boolean ValidField(
			System.Boolean bValid
			, System.String sMessage
			, System.String sTable
			)
		{
			if (!bValid)
			{
				WriteError(sMessage, sTable);
			}
			return bValid;
		}

		internal void WriteError(System.String sMessage)
		{
			String sErrorCode = ERROR_CODE_PREFIX + StringEx.Mid(sMessage, 3, 2);
			String sErrorStatus = StringEx.Left(sMessage, 1);
			String sErrorType = string.Empty;
			if (sErrorStatus.Equals("E") || sErrorStatus.Equals("I"))
			{
				sErrorType = "Client data error";
			}
			else if (sErrorStatus.Equals("N"))
			{
				sErrorType = "Internal Nexus error";
				sErrorStatus = "E";
			}
			else if (sErrorStatus.Equals("M"))
			{
				sErrorType = ".NET data error";
				sErrorStatus = "I";
			}
			else if (sErrorStatus.Equals("C"))
			{
				sErrorType = "Calling application";
				sErrorStatus = "I";
			}
			else if (sErrorStatus.Equals("D"))
			{
				sErrorType = "Calling application";
				sErrorStatus = "E";
			}
			else if (sErrorStatus.Equals("W"))
			{
				sErrorType = "Warning";
			}
			sMessage = StringEx.Mid(sMessage, sMessage.Length - 5, 6);
			// Warning messages get the WARNING prefix once; a message already starting with it is
			// not prefixed twice.
			if (sErrorStatus.Equals("W") && !(sMessage.StartsWith("WARNING - ")))
			{
				sMessage = "WARNING - " + sMessage;
			}
			addError(sErrorCode, sErrorType, sMessage, sErrorStatus);
			if (sErrorStatus.Equals("W"))
			{
				iWarnings++;
			}
			else
			{
				iErrors++;
			}
		}

		/// <summary>
		/// Appends the upper-cased table name as " (Table: X)" before the coded message is parsed.
		/// </summary>
		internal void WriteError(System.String sMessage, System.String sTable)
		{
			sTable = sTable.ToUpper();
			WriteError(sMessage + " (Table: " + sTable + ")");
		}

		/// <summary>
		/// Adds a position suffix: the row index is made one-based, HEADER gets only the table,
		/// LINES adds READ_LINE_NO, BATCHES adds READ_BATCH_CODE, LOCATIONS adds the location and,
		/// when Locns_For_Batches is true for the current samaster, the batch; any other table gets
		/// only the row. Index 0 is shown as "Row: 1".
		/// </summary>
		internal void WriteError(System.String sMessage, System.String sTable, System.Int32 iRow)
		{
			iRow++;
			sTable = sTable.ToUpper();
			if (sTable.Equals("HEADER"))
			{
				sMessage = sMessage + " (Table: " + sTable + ")";
			}
			else if (sTable.Equals("LINES"))
			{
				sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO + ", Row: " + iRow + ")";
			}
			else if (sTable.Equals("BATCHES"))
			{
				sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO + ", Batch: " + READ_BATCH_CODE + ", Row: " + iRow + ")";
			}
			else if (sTable.Equals("LOCATIONS"))
			{
				if (Locns_For_Batches())
				{
					sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO + ", Batch: " + READ_BATCH_CODE + ", Location: " + READ_LOCN_CODE + ", Row: " + iRow + ")";
				}
				else
				{
					sMessage = sMessage + " (Table: " + sTable + ", Line: " + READ_LINE_NO + ", Location: " + READ_LOCN_CODE + ", Row: " + iRow + ")";
				}
			}

			else
			{
				sMessage = sMessage + " (Table: " + sTable + ", Row: " + iRow + ")";
			}
			WriteError(sMessage);
		}

		/// <summary>
		/// True when the validator message is empty after trimming; a null message throws on Trim.
		/// </summary>
		internal System.Boolean validField(System.String sValidationReturnMsg)
		{
			// Returns true is field passes validation
			sValidationReturnMsg = sValidationReturnMsg.Trim();
			if (sValidationReturnMsg.CompareTo(String.Empty) == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Same test, also handing back the trimmed message through sValidationErrorMsg.
		/// </summary>
		internal System.Boolean validField(System.String sValidationReturnMsg, ref System.String sValidationErrorMsg)
		{
			// Returns true is field passes validation
			sValidationErrorMsg = sValidationReturnMsg.Trim();
			if (sValidationErrorMsg.CompareTo(String.Empty) == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Trims trailing spaces from the caller's variable, then checks blank, more than 8
		/// characters and existence; the lookup leaves sawathea on the found header. Returns the
		/// message or an empty string.
		/// </summary>
		internal System.String ValidTransferNo(ref System.String sTransferNo)
		{
			String sErrorMsg;

			sTransferNo = sTransferNo.TrimEnd();
			if (sTransferNo.CompareTo(String.Empty) == 0)
			{
				sErrorMsg = "Transfer Number cannot be blank";
			}
			else
			{
				if (sTransferNo.Length > 8)
				{
					sErrorMsg = "Transfer Number cannot be greater than 8 characters in length";
				}
				else
				{
					if (!Find_Sawathea(sTransferNo))
					{
						sErrorMsg = "Transfer Number does not exist";
					}
					else
					{
						sErrorMsg = String.Empty;
					}
				}
			}

			return sErrorMsg;
		}

		/// <summary>
		/// Same checks for a warehouse code of at most 5 characters against sawhouse, which is left
		/// on the found record.
		/// </summary>
		internal System.String ValidWarehouse(ref System.String sWarehouse)
		{
			String sErrorMsg;

			sWarehouse = sWarehouse.TrimEnd();
			if (sWarehouse.CompareTo(String.Empty) == 0)
			{
				sErrorMsg = "Warehouse Code cannot be blank";
			}
			else
			{
				if (sWarehouse.Length > 5)
				{
					sErrorMsg = "Warehouse Code cannot be greater than 5 characters in length";
				}
				else if (!Find_Sawhouse(sWarehouse))
				{
					sErrorMsg = "Warehouse Code does not exist";
				}
				else
				{
					sErrorMsg = String.Empty;
				}
			}

			return sErrorMsg;
		}

		/// <summary>
		/// By-value overload: the trimmed code stays local, so the caller's string is not changed.
		/// </summary>
		internal System.String ValidWarehouse(System.String sWarehouse)
		{
			// Check Stock Master for valid warehouse
			return ValidWarehouse(ref sWarehouse);
		}

		/// <summary>
		/// Same checks for a branch code of at most 5 characters against sysbrnch.
		/// </summary>
		internal System.String ValidSysbrnch(ref System.String sBranch)
		{
			String sErrorMsg;

			sBranch = sBranch.TrimEnd();
			if (sBranch.CompareTo(String.Empty) == 0)
			{
				sErrorMsg = "Branch Code cannot be blank";
			}
			else
			{
				if (sBranch.Length > 5)
				{
					sErrorMsg = "Branch Code cannot be greater 5 characters on length";
				}
				else if (!Find_Sysbrnch(sBranch))
				{
					sErrorMsg = "Branch Code does not exist";
				}
				else
				{
					sErrorMsg = String.Empty;
				}
			}

			return sErrorMsg;
		}

		internal System.String ValidSysbrnch(System.String sBranch)
		{
			// Check branch table for valid branch
			return ValidSysbrnch(ref sBranch);
		}

		/// <summary>
		/// Checks blank, more than 16 characters and presence in the given warehouse. The samaster
		/// lookup matters beyond the message: later validation reads TYPE, ALLOC_METHOD,
		/// DECIMAL_PLACES and LOCATION from the record it leaves current.
		/// </summary>
		internal System.String ValidStockCode(System.String sWarehouse
			, ref System.String sStockCode
			)
		{
			String sErrorMsg;

			sStockCode = sStockCode.TrimEnd();
			if (sStockCode.CompareTo(String.Empty) == 0)
			{
				sErrorMsg = "Stock Code cannot be blank";
			}
			else
			    if (sStockCode.Length > 16)
			{
				sErrorMsg = "Stock Code cannot be greater than 16 characters in length";
			}
			else
				if (!Find_Samaster(sWarehouse, sStockCode))
			{
				sErrorMsg = "Stock Code not found in Warehouse '" + sWarehouse + "'";
			}
			else
			{
				sErrorMsg = String.Empty;
			}

			return sErrorMsg;
		}
		/// <summary>
		/// Rejects negatives and, for 0 to 4 allowed places, values with more places, by scaling
		/// and comparing with Convert.ToInt32 of the scaled value. With 1 place, 1.25 scales to
		/// 12.5, which Convert.ToInt32 rounds to 12, so it fails, while 1.2 scales to 12 and
		/// passes. Other place counts skip the test, and scaled values beyond Int32 range make
		/// Convert.ToInt32 throw OverflowException.
		/// </summary>
		internal System.String validQuantity(Decimal nQuantity, int iDecimalPlaces)
		{
			if (nQuantity < 0)
			{
				return "Quantity cannot be negative";
			}
			if ((iDecimalPlaces == 0) && ((System.Convert.ToInt32(nQuantity)) != nQuantity))
			{
				return "Quantity cannot have decimal value";
			}
			if ((iDecimalPlaces == 1) && ((nQuantity * 10.00m) != (System.Convert.ToInt32(nQuantity * 10.00m))))
			{
				return "Quantity cannot have more than 1 decimal value";
			}
			if ((iDecimalPlaces == 2) && ((nQuantity * 100.00m) != (System.Convert.ToInt32(nQuantity * 100.00m))))
			{
				return "Quantity cannot have more than 2 decimal value";
			}

			if ((iDecimalPlaces == 3) && ((nQuantity * 1000.00m) != (System.Convert.ToInt32(nQuantity * 1000.00m))))
			{
				return "Quantity cannot have more than 3 decimal value";
			}

			if ((iDecimalPlaces == 4) && ((nQuantity * 10000.00m) != (System.Convert.ToInt32(nQuantity * 10000.00m))))
			{
				return "Quantity cannot have more than 4 decimal value";
			}
			return String.Empty;
		}

		// Routines used in Validate/Accept
		internal System.Boolean Locns_For_Batches()
		{
			// Are Bins or batches containing locations, varies depending on flags, so test it in one routine
			if (samaster.TYPE.CompareTo("U") == 0 || samaster.ALLOC_METHOD.CompareTo("A") != 0)
			{
				// Reads the current samaster record: unit items (TYPE U) and every allocation
				// method other than A return true, and then location records are looked up with
				// the batch code; otherwise locations use an empty batch.
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Receives nAdustQty units at nUnitCost per single unit into the current samaster record:
		/// optionally updates last and standard cost, recomputes AVERAGE_COST as a weighted average
		/// per costing unit, then adds the quantity to ON_HAND and AVAILABLE. nCNSAC_C_Adj returns
		/// a cost adjustment for stock that was negative and is 0 otherwise. A zero quantity
		/// changes nothing, and nothing is saved here.
		/// </summary>
		internal void Calc_New_Stock_Avg_Cost(decimal nAdustQty
			, decimal nUnitCost
			, bool bUpdateStdCost
			, bool bUpdateLastCost
			, ref decimal nCNSAC_C_Adj
			)
		{
			int iUpdLastCost;

			// Calculate Stock avg cost using formula:
			// ((Oh * Avg) + (AdjQty * Cost))
			//  ___________________________
			//         (Oh + AdjQty)

			nCNSAC_C_Adj = 0.0m;

			// Don't allow 0.0 Adj Qty
			if (nAdustQty != 0.0m)
			{
				decimal nOHA;
				decimal nCostingUnitCost;

				// Costs may be entered with a different costing unit...
				nCostingUnitCost = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);

				// Update last cost only if flag for it is set
				iUpdLastCost = 0;
				// The costing-unit cost is unit cost times COSTING_UNIT rounded to 4 places away
				// from zero; COSTING_UNIT 10 and unit cost 0.75 give 7.5, the basis for LAST_COST,
				// STANDARD_COST and AVERAGE_COST. Last cost changes only under bUpdateLastCost,
				// with previous value and date kept only when it differs.
				if (bUpdateLastCost)
				{
					iUpdLastCost = 1;
				}
				if (iUpdLastCost == 1)
				{
					// Keep a record of previous last_cost if it's different to new once...
					if (nCostingUnitCost != samaster.LAST_COST)
					{
						samaster.PREV_LAST_COST = samaster.LAST_COST;
						samaster.LST_COST_CHANGE = System.DateTime.Now.Date;
					}
					samaster.LAST_COST = nCostingUnitCost;
				}


				// Standard cost, its previous value and change date are written only when the flag
				// is set and the cost differs.
				if (bUpdateStdCost == true)
				{
					// Keep a record of previous std_cost if it's different to new once...
					if (nCostingUnitCost != samaster.STANDARD_COST)
					{
						samaster.PREV_STD_COST = samaster.STANDARD_COST;
						samaster.STD_COST_CHANGE = System.DateTime.Now.Date;
						samaster.STANDARD_COST = nCostingUnitCost;
					}
				}

				//
				// Stock Avg_cost calcualtion
				//
				if (samaster.TYPE.CompareTo("N") == 0)
				{
					// No avg;
					samaster.AVERAGE_COST = nCostingUnitCost;
					// TYPE N items take the incoming cost as their average and return here, before
					// ON_HAND and AVAILABLE are changed.
					return;
				}
				else
				{
					// With ON_HAND already negative and the 15th character of syscont.S6 (padded
					// so it always exists) not "A", the average is reset to the incoming cost and
					// no adjustment is returned.
					if (samaster.ON_HAND < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
					{
						// set on_hand to that IUP
						samaster.AVERAGE_COST = nCostingUnitCost;
					}
					else
					{
						// Reached only when that S6 character is "A". Stock that was negative and
						// ends at or above zero returns (old average per unit - new cost) * old on
						// hand: ON_HAND -4, average 5, cost 7 give (5 - 7) * -4 = 8, and the
						// average becomes 7.
						if (samaster.ON_HAND < 0 && samaster.ON_HAND + nAdustQty >= 0.0m)
						{
							// Set Cost Adjustment
							nCNSAC_C_Adj = (samaster.AVERAGE_COST / samaster.COSTING_UNIT - nUnitCost) * samaster.ON_HAND;
							samaster.AVERAGE_COST = nCostingUnitCost;
						}
						else
						{
							// Calculate
							nOHA = samaster.ON_HAND * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);

							nOHA = nOHA + nAdustQty * nUnitCost;

							// Weighted average: ON_HAND 10 at average 5 receiving 10 at 7 gives
							// (50 + 70) / 20 = 6 per unit, times COSTING_UNIT, rounded to 4
							// places. If ON_HAND plus the quantity is zero on this path, as
							// ON_HAND 5 with quantity -5, the division throws
							// DivideByZeroException.
							samaster.AVERAGE_COST = System.Math.Round((nOHA / (samaster.ON_HAND + nAdustQty)) * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
							// When the S6 character is "A" and the result went negative, the
							// negative value carried by the new on-hand figure becomes the
							// adjustment and the average is set to 0.
							if (samaster.AVERAGE_COST < 0.0m && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
							{
								// Set Cost Adjustment and reposition on_hand
								nCNSAC_C_Adj = (samaster.ON_HAND + nAdustQty) * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
								samaster.AVERAGE_COST = 0.0m;
							}
						}
					}
				}

				// Update On_Hand
				samaster.ON_HAND = samaster.ON_HAND + nAdustQty;
				samaster.AVAILABLE = samaster.AVAILABLE + nAdustQty;
			}
		}

		/// <summary>
		/// Mirror of Calc_New_Stock_Avg_Cost for stock going out: takes nAdjustQty off ON_HAND and
		/// AVAILABLE and recomputes the average without touching last or standard cost. ON_HAND 10
		/// at 5 issuing 4 at 6 gives (50 - 24) / 6 = 4.3333 per unit. Nothing is saved here.
		/// </summary>
		internal void Calc_New_Stock_Avg_Cost_Down(decimal nAdjustQty
			, decimal nUnitCost
			, ref decimal nCNSAC_C_Adj
			)
		{
			decimal nOHA;

			nCNSAC_C_Adj = 0.0m;
			if (nAdjustQty != 0.0m)
			{
				//
				// Stock Avg_cost calcualtion
				//
				if (samaster.TYPE.CompareTo("N") == 0)
				{
					// No avg;
					samaster.AVERAGE_COST = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
					return;
				}
				else
				{
					// Stock that would end at or below zero, with the S6 character not "A", takes
					// the issue cost as its new average.
					if (samaster.ON_HAND - nAdjustQty <= 0.0m && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
					{
						// Set New Avg
						samaster.AVERAGE_COST = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						// Reached only when the S6 character is "A". Stock going from zero or
						// above to zero or below returns (old average per unit - issue cost) * old
						// on hand: ON_HAND 3 at 5 issuing 5 at 4 gives (5 - 4) * 3 = 3.
						if (samaster.ON_HAND >= 0.0m && samaster.ON_HAND - nAdjustQty <= 0.0m)
						{
							// Set Cost Adjustment
							nCNSAC_C_Adj = (samaster.AVERAGE_COST / samaster.COSTING_UNIT - nUnitCost) * samaster.ON_HAND;
							samaster.AVERAGE_COST = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
						}
						else
						{
							// Calculate
							nOHA = samaster.ON_HAND * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
							nOHA = nOHA - nAdjustQty * nUnitCost;
							samaster.AVERAGE_COST = System.Math.Round((nOHA / (samaster.ON_HAND - nAdjustQty)) * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
							if (samaster.AVERAGE_COST < 0.0m && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
							{
								// Set Cost Adjustment and reposition on_hand
								nCNSAC_C_Adj = (samaster.ON_HAND - nAdjustQty) * (samaster.AVERAGE_COST / samaster.COSTING_UNIT);
								samaster.AVERAGE_COST = 0.0m;
							}
						}
					}
				}

				// Update On_Hand
				samaster.ON_HAND = samaster.ON_HAND - nAdjustQty;
				samaster.AVAILABLE = samaster.AVAILABLE - nAdjustQty;
			}
		}


		/// <summary>
		/// Same weighted average as Calc_New_Stock_Avg_Cost, applied to the current sabatch COST
		/// and ON_HAND with the item's COSTING_UNIT, without any TYPE N or last and standard cost
		/// handling. The batch is not saved here.
		/// </summary>
		internal void Calc_New_Batch_Avg_Cost(decimal nAdjustQty, decimal nUnitCost, ref decimal nCNSAC_C_Adj)
		{
			decimal nBOHA;

			nCNSAC_C_Adj = 0.0m;
			// Calculate Stock avg cost using formula:
			// ((Oh * Avg) + (AdjQty * Cost))
			//  ___________________________
			//         (Oh + AdjQty)

			// Don't allow 0.0 Adj Qty
			if (nAdjustQty != 0.0m)
			{
				if (sabatch.ON_HAND < 0 && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") != 0)
				{
					// set on_hand to that IUP
					sabatch.COST = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);

				}
				else
				{
					if (sabatch.ON_HAND < 0 && sabatch.ON_HAND + nAdjustQty >= 0.0m)
					{
						// Set Cost Adjustment
						nCNSAC_C_Adj = ((sabatch.COST / samaster.COSTING_UNIT) - nUnitCost) * sabatch.ON_HAND;
						sabatch.COST = System.Math.Round(nUnitCost * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						// Calculate
						nBOHA = sabatch.ON_HAND * (sabatch.COST / samaster.COSTING_UNIT);
						nBOHA = nBOHA + nAdjustQty * nUnitCost;
						sabatch.COST = System.Math.Round((nBOHA / (sabatch.ON_HAND + nAdjustQty)) * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
						if (sabatch.COST < 0.0m && syscont.S6.PadRight(15).Substring(14, 1).CompareTo("A") == 0)
						{
							// Set Cost Adjustment and reposition on_hand
							nCNSAC_C_Adj = (sabatch.ON_HAND + nAdjustQty) * (sabatch.COST / samaster.COSTING_UNIT);
							sabatch.COST = 0.0m;
						}
					}
				}
				// Update On_Hand
				sabatch.ON_HAND = sabatch.ON_HAND + nAdjustQty;
				sabatch.AVAILABLE = sabatch.AVAILABLE + nAdjustQty;
			}
		}

		/// <summary>
		/// Books a rounded adjustment only when syscont.SO_COST is "A", the item is not a unit item
		/// and its allocation method is P or A. The current saextdet record number is kept, the new
		/// row gets warehouse, transfer number and line before Neg_Stock_Adjustment_Sub fills and
		/// saves it, and the kept record is found again afterwards so the caller's saextdet
		/// position survives.
		/// </summary>
		internal void Calc_New_Avg_Neg_Stock_Adjustment(decimal nAdjustment
			, String sWarehouse
			, String sTranNo
			, decimal nLineNo
			, ref decimal nCNSAC_C_Adj
			, SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			int RECNUM = 0;

			// Given the stock cost adjustment, if the product group negative
			// is 'ADJUST COST', then adjust the StockAverageCost for any
			// negative stcok that has been adjusted.
			// parameters are NegStckAdj, Warehouse and ProdGrp
			// Calculation should take Status, Costing Unit and fact that IUP
			// may no longer be applicable into account
			if (syscont.SO_COST.CompareTo("A") == 0 && samaster.TYPE.CompareTo("U") != 0)
			{
				if ((samaster.ALLOC_METHOD.CompareTo("P") == 0) || (samaster.ALLOC_METHOD.CompareTo("A") == 0))
				{
					// Keep a record of our position in calling procedure...
					RECNUM = 0;
					// Do not %round site standard values as this can result in unacceptable
					// error values.
					// Gross profit adjustments are done in Rands and Cents
					nCNSAC_C_Adj = System.Math.Round(nAdjustment, 2, MidpointRounding.AwayFromZero);
					// Rounding to 2 places first means an adjustment under half a cent writes
					// nothing.
					if ((nCNSAC_C_Adj != 0))
					{
						RECNUM = saextdet.RECNUM;

						saextdet.Clear();

						saextdet.WAREHOUSE = sWarehouse;
						saextdet.TRAN_NO = sTranNo;
						saextdet.LINE_NO = nLineNo;

						Neg_Stock_Adjustment_Sub(nCNSAC_C_Adj, sysCalendarModule);
						saextdet.Clear();
						if (RECNUM != 0)
						{
							saextdet.RECNUM = RECNUM;
							saextdet.Find(ref FOUND, EQ, 0);

						}
					}
				}
			}
		}

		// Used to build the extdet component of the neg_stock_adjustments
		// called from any routine where the value is calc'd locally
		internal void Neg_Stock_Adjustment_Sub(decimal nCNSAC_C_Adj, SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Completes the saextdet row the caller started and saves it with quantity 0 and the
			// adjustment's opposite sign as COST, so an adjustment of 8 is saved as COST -8. The
			// rest of the method books that COST against two debtor dissections with opposite
			// signs and writes a journal line and a transaction for each.
			saextdet.TYPE = "C";
			saextdet.TRAN_TYPE = "X";
			saextdet.IN_OUT = "I";
			saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
			saextdet.STOCK_CODE = samaster.CODE;
			saextdet.QUANTITY = 0.0m;
			saextdet.COST = (nCNSAC_C_Adj * -1);
			saextdet.DUPLICATED = String.Empty;
			saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
			saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
			saextdet.AUDITED = String.Empty;
			saextdet.OPERATOR = DEFAULT_OPERATOR;
			saextdet.Save();
			// Assume that debtor master has been found in new_master module space
			// This appears to remain true even if different masters are used for dependent debtor
			int iArtransCount;
			int iArmasterCount;
	
			// Record numbers of artrans and armaster are kept so the end of the method can put
			// both tables back where the caller left them.
			iArtransCount = artrans.RECNUM;
			iArmasterCount = armaster.RECNUM;
	
			// Base DR control account on ***S'x'
			armaster.Clear();
			// All postings go to the debtor whose code is "**S" followed by
			// syscont.DEFAULT_BRANCH, and its SALES_BRANCH selects the dissections.
			armaster.CODE = "**S" + this.syscont.DEFAULT_BRANCH;
			armaster.Find(ref this.FOUND, EQ, 1);

			// According to sales default (50 = STOCK ADJUSTMENT field)
			// or according to Stock Master's CO_DISS
			ardissec.Clear();
			ardissec.BRANCH = armaster.SALES_BRANCH;
			// The first dissection is the SACOSADJ default for that branch and the item's
			// COST_DISS, cut to 10 characters, or COST_DISS itself when there is no default.
			if (Get_Defaults_BR_DISS("SACOSADJ", ardissec.BRANCH, samaster.COST_DISS))
			{
				ardissec.CODE = StringEx.Left(sysdeflt.VALUE, 10);
			}
			else
			{
				ardissec.CODE = samaster.COST_DISS;
			}

			// Get Ardissec (for update)
			ardissec.Find(ref this.FOUND, EQ, 1);
			// An existing dissection is reread before changing it; when none exists the buffer
			// gets a description and is saved below with it.
			if ((this.FOUND))
			{
				ardissec.Reread();
			}
			else
			{
				ardissec.DESCRIPTION = "Created by NEXSAC";
			}
			// In a future period the amount goes to FUTURE_SALES, otherwise to both MTD and YTD.
			// Because COST carries the opposite sign, an adjustment of 8 raises this dissection by
			// 8 and lowers "***BA" by 8 further down.
			if ((sysCalendarModule.CLNDR_DR_FUT))
			{
				ardissec.FUTURE_SALES = ardissec.FUTURE_SALES - (saextdet.COST);
			}
			else
			{
				ardissec.MTD_SALES = ardissec.MTD_SALES - (saextdet.COST);
				ardissec.YTD_SALES = ardissec.YTD_SALES - (saextdet.COST);
			}
			ardissec.Save();

			// The journal must come before the transaction: NSAS_Adj_Trans_CL copies TRAN_NO and
			// TYPE from the arglint record just saved.
			NSAS_Adj_Glint_CL(sysCalendarModule);
			NSAS_Adj_Trans_CL(sysCalendarModule);

			// Debit Branch account must be on a - specific debtor code
			// 
			ardissec.Clear();
			// Counter-posting to the "***BA" dissection of the same sales branch, with the
			// opposite sign to the first.
			ardissec.BRANCH = armaster.SALES_BRANCH;
			ardissec.CODE = "***BA";
			ardissec.Find(ref FOUND, EQ, 1);
			if ((FOUND))
			{
				ardissec.Reread();
			}
			else
			{
				ardissec.DESCRIPTION = "Created by NEXSAC";
			}
			if ((sysCalendarModule.CLNDR_DR_FUT))
			{
				ardissec.FUTURE_SALES = ardissec.FUTURE_SALES + (saextdet.COST);
			}
			else
			{
				ardissec.MTD_SALES = ardissec.MTD_SALES + (saextdet.COST);
				ardissec.YTD_SALES = ardissec.YTD_SALES + (saextdet.COST);
			}
			ardissec.Save();


			// Write the glint and artrans, then update the Saextdet
			NSAS_Adj_Glint_CL(sysCalendarModule);
			NSAS_Adj_Trans_CL(sysCalendarModule);
	
			// Restore our data set position and exit
			armaster.Clear();
			// A zero record number means the table had no current record on entry, so it is left
			// cleared.
			if (iArmasterCount != 0)
			{
				armaster.RECNUM = iArmasterCount; // FOUND not used...
				armaster.Find(ref FOUND, EQ, 0);
			}
			artrans.Clear();
			if (iArtransCount != 0)
			{
				artrans.RECNUM = iArtransCount; // FOUND not used...	
				artrans.Find(ref FOUND, EQ, 0);
			}
		}

		/// <summary>
		/// Writes one journal line for the current armaster, ardissec and saextdet: branches and
		/// accounts come from the dissection, the amount is the absolute COST, and a new journal
		/// number is drawn on every call, so the two postings in Neg_Stock_Adjustment_Sub get
		/// separate numbers.
		/// </summary>
		internal void NSAS_Adj_Glint_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Write GlTrans as we go...
			// this just writes out the base GL values of the Artrans transaction (dr_neg_stock_adjustment)
	
			//Add values to the GLINT transaction

			arglint.Clear();
			arglint.DEBTOR = armaster.CODE;
			// part of index 
			arglint.BRANCH = ardissec.BRANCH;
			arglint.DEBIT_BRANCH = ardissec.DEBIT_BRANCH;
			arglint.DEBIT_ACCOUNT = ardissec.DEBIT_ACCOUNT;
			arglint.CREDIT_BRANCH = ardissec.CREDIT_BRANCH;
			arglint.CREDIT_ACCOUNT = ardissec.CREDIT_ACCOUNT;
			arglint.DATE = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
			arglint.EXCHANGE_RATE = 1.0m;
			arglint.AMOUNT = (Math.Abs(saextdet.COST));
			arglint.OS_AMOUNT = (Math.Abs(saextdet.COST));
			// The type depends on dissection and sign: for "***BA" a positive COST gives DD and
			// otherwise DJ, for any other dissection the reverse. An adjustment of 8 (COST -8)
			// gives DD on the first dissection and DJ on "***BA".
			if ((ardissec.CODE.CompareTo("***BA") == 0))
			{
				if ((saextdet.COST > 0.00m))
				{
					arglint.TYPE = "DD";
				}
				else
				{
					arglint.TYPE = "DJ";
				}
			}
			else
			{
				if ((saextdet.COST > 0.00m))
				{
					arglint.TYPE = "DJ";
				}
				else
				{
					arglint.TYPE = "DD";
				}
			}
			arglint.TRAN_NO = ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
			arglint.LINE_NO = 1.0m;
			arglint.DISSECTION = ardissec.CODE;
			arglint.DESCRIPTION = "Neg stock adj " + saextdet.TRAN_NO + saextdet.LINE_NO;
			if ((sysCalendarModule.CLNDR_DR_FUT))
			{
				arglint.FUTURE_FLAG = "T";
			}
			else
			{
				arglint.FUTURE_FLAG = "";
			}
			arglint.Save();
		}

		/// <summary>
		/// Writes the debtor transaction matching the journal just saved, with debtor and branch
		/// fields from armaster and the absolute COST as nett, gross and state amount. A
		/// future-dated posting puts the amount in FUTURE_APPLY with age -1 and the next period;
		/// otherwise it goes to AMOUNT_PAID.
		/// </summary>
		internal void NSAS_Adj_Trans_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// Add values to the Nexus Debtors Transaction file
			artrans.Clear();
			artrans.DEBTOR = armaster.CODE;
			// Used for GL and reporting
			artrans.BRANCH = armaster.BRANCH;
			artrans.CENTRAL_DEBTOR = armaster.CENTRAL_DEBTOR;
			artrans.CENTRAL_BRANCH = armaster.CENTRAL_BRANCH;
			artrans.TRAN_NO = arglint.TRAN_NO;
			artrans.TYPE = arglint.TYPE;
			artrans.DATE_RAISED = sysCalendarModule.CLNDR_DR_DATE.Value.Date;
			artrans.NETT = Math.Abs(saextdet.COST);
			artrans.GROSS = Math.Abs(saextdet.COST);
			artrans.STATE_AMOUNT = Math.Abs(saextdet.COST);
			if ((sysCalendarModule.CLNDR_DR_FUT))
			{
				artrans.FUTURE_APPLY = Math.Abs(saextdet.COST);
			}
			else
			{
				artrans.AMOUNT_PAID = Math.Abs(saextdet.COST);
			}
			artrans.STATUS = 5.00m;
			artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
			artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_FA_FIN_YEAR;
			// The next period wraps past syscont.PERIODS: with 12 periods, period 12 becomes
			// period 1 of the next year.
			if ((sysCalendarModule.CLNDR_DR_FUT))
			{
				artrans.AGE = -1;
				artrans.PERIOD_RAISED = artrans.PERIOD_RAISED + 1;
				if ((artrans.PERIOD_RAISED > syscont.PERIODS))
				{
					artrans.PERIOD_RAISED = 1;
					artrans.YEAR_RAISED = artrans.YEAR_RAISED + 1;
				}
			}
			artrans.EXCHANGE_CODE = armaster.EXCHANGE_CODE;
			artrans.INVOICE_RATE = 1.0m;
			artrans.OPERATOR = DEFAULT_OPERATOR;
			artrans.Save();


			// Save the month and year postings if not a future flag..assumes detail also posted to AR
			if (sysCalendarModule.IsCalendarPeriodBeingUsed())
			{
				// The document is registered with the calendar module only when its period
				// tracking reports being in use.
				sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), artrans.DEBTOR, artrans.TYPE, 
					artrans.TRAN_NO);
			}
		}

		/// <summary>
		/// Prepares, but does not save, a sacstchg record when the 25th character of syscont.S2 is
		/// "Y" and either average or last cost changed, and returns true only then. The caller
		/// fills the transaction fields and calls Save, as sBuildAssembly does under
		/// SAVE_COST_CHANGE.
		/// </summary>
		internal System.Boolean Write_Cost_Change(decimal nAvgCostOld
			, decimal nAvgCostNew
			, decimal nLastCostOld
			, decimal nLastCostNew
			, SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			if (this.syscont.S2.PadRight(25).Substring(24, 1).CompareTo("Y") == 0)
			{
				if (nAvgCostNew != nAvgCostOld || nLastCostNew != nLastCostOld)
				{
					// Add a stock cost change record
					sacstchg.Clear();
					sacstchg.WAREHOUSE = this.samaster.WAREHOUSE;
					sacstchg.STOCK_CODE = this.samaster.CODE;
					// DateTime.Now is read once so date, hour and minute describe the same moment.
					System.DateTime dNow = System.DateTime.Now;
					sacstchg.DATE = dNow.Date;
					sacstchg.HOUR = dNow.Hour;
					sacstchg.MIN = dNow.Minute;
					sacstchg.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
					sacstchg.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
					sacstchg.AVG_OLD = nAvgCostOld;
					sacstchg.AVG_NEW = nAvgCostNew;
					sacstchg.AVG_CHANGED = ((nAvgCostNew != nAvgCostOld ? "Y" : "N"));
					sacstchg.LST_OLD = nLastCostOld;
					sacstchg.LST_NEW = nLastCostNew;
					sacstchg.LST_CHANGED = ((nLastCostNew != nLastCostOld ? "Y" : "N"));
					return true;
				}
				else
				{
					return false;
					// If none of it changed, don't make the code work any harder...
				}
			}
			else
			{
				return false;
				// User is not interested in any record to do with this...
			}
		}

		internal void Get_Prod_Neg_Flag()
		{
			// Warehouse flag overrules prod group flag...unless warehouse flag is 'N'
			// Reread the Product_Group record before using.

			Find_Saprdgrp(samaster.PROD_GROUP);
			// Works out PROD_NEGATIVE for the current samaster. With MULTI_WAREHOUSE the warehouse
			// ALLOW_NEG decides first: Y gives "A", N gives "N", S or anything else gives "" and
			// leaves it to the product group. Then the group's NEGATIVE is used when saprdgrp is
			// on that group, else PROD_NEGATIVE keeps its earlier value; a last filter keeps only
			// Y, N or A.
			FOUND = true;
			if (MULTI_WAREHOUSE)
			{
				int nCount;
				nCount = sawhouse.RECNUM;

				// The current sawhouse record is reused when it already is this item's warehouse;
				// only otherwise is it looked up.
				FOUND = sawhouse.RECNUM != 0 && sawhouse.CODE.CompareTo(samaster.WAREHOUSE) == 0;
				if (!FOUND)
				{
					FOUND = Find_Sawhouse(samaster.WAREHOUSE);
				}
				if ((FOUND))
				{
					if (sawhouse.ALLOW_NEG.CompareTo("Y") == 0)
					{
						// Allow                                                                "A"
						PROD_NEGATIVE = "A";
					}
					else
					{
						if (sawhouse.ALLOW_NEG.CompareTo("S") == 0)
						{
							// Stop includes prod_group's not containing Y/N/A..
							PROD_NEGATIVE = "";
						}
						else
						{
							if (sawhouse.ALLOW_NEG.CompareTo("N") == 0)
							{// No                                                                   "N"
								PROD_NEGATIVE = "N";
							}
							else
							{
								PROD_NEGATIVE = "";
							}
						}
					}
				}
				else
				{
					PROD_NEGATIVE = "";
				}
				// If the lookup moved sawhouse, the caller's record is found again by its saved
				// number, or the table is left cleared when there was none.
				if (sawhouse.RECNUM != nCount)
				{
					sawhouse.Clear();
					if (nCount != 0)
					{
						sawhouse.RECNUM = nCount;
						sawhouse.Find(ref FOUND, EQ, 0);
					}
				}
				FOUND = true;
				if (PROD_NEGATIVE.CompareTo("") != 0)
				{
					// Warehouse overrides prod_grp..
					return;
				}
			}
			if (saprdgrp.RECNUM != 0 && saprdgrp.CODE.CompareTo((samaster.PROD_GROUP)) == 0)
			{
				PROD_NEGATIVE = saprdgrp.NEGATIVE;
			}
			if (!StringEx.In(PROD_NEGATIVE, 1, "YNA"))
			{
				PROD_NEGATIVE = "";
			}
		}

		internal System.Boolean Make_2D_Batch(ref System.String sBatch)
		{
			// Called to attempt correction of 2 dimensional batch number prior to any subsequent
			// action/comparison.
			// check for existence of 2D environment and at least 15 character long batch code
			// check position of "/" which separate axes 7 characters from left if OK return True
			// pad with spaces after validation of length of batch currently passed by op system
			// Allow for multiple dimensions in the future, hence fixed at 7 wide per axis for the moment
			int d;

			// d is the zero-based index of the first "/". Index 7 passes as is, an index above 7
			// or no slash fails, and a smaller index gets one StringEx.Insert call per position
			// from d to 6, so "12/AB" with the slash at 2 gets 5 calls. Callers pass a copy of the
			// batch code, so only the true or false result reaches them.
			d = sBatch.IndexOf("/");
			// Return true if number correct or 
			if (d >= 0)
			{
				if (d == 7)
				{
					// Fine, exit
					return true;
				}
				if (d <= 6)
				{
					// Attempt to pad string
					for (; d <= 6; d++)
					{
						// The Insert function takes arguments in different order
						// to other string handling functions
						sBatch = StringEx.Insert(" ", sBatch, d + 1, 15);
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// No separator has been passed
				return false;
			}
		}

		/// <summary>
		/// Checks the location rows of one line. When their total from LocnTotal differs from
		/// READ_QTY_ALLOCATED it returns at once without an error, handing the total back in
		/// nLocns_Total. Otherwise it applies the single-location rule, then checks each row's
		/// record, quantity, unit-item rule and free stock, writing E300 to E307.
		/// </summary>
		internal void Validate_Locations(int iLineIndex, System.Data.DataRow[] drLocns, System.Data.DataSet dsImport, System.Boolean bBuild, out decimal nLocns_Total)
		{
			// The validation of the build is different to another locations validation, as the
			// locations are checked on warehouse, stockcode and batch/no batch rather than 
			// warehouse, transfer no, line no and batch/no batch
			nLocns_Total = LocnTotal(dsImport);
			if (nLocns_Total != READ_QTY_ALLOCATED)
			{
				return;
			}
			// This local FOUND hides the shared field inside the method; the Find_ helpers still
			// write the field, while the decisions here use the local.
			bool FOUND;
			bool bResult;
			int i;
			int iLocnsRowCount;
			int iLocnsRowIndex;
			DataRow drLocn;

			// See if the component can handle multiple locations for this batch..

			iLocnsRowCount = drLocns.Length;
			// With single locations only one row is allowed, and it must be samaster.LOCATION, the
			// item's default.
			if (!MULTI_LOCATION)
			{
				if (iLocnsRowCount > 1)
				{
					WriteError("E300 Single Location in use - Cannot allocate stock from more than one Location", "LINES", iLineIndex);
					return;
				}
				if (iLocnsRowCount > 0)
				{
					READ_LOCN_CODE = DataColumnEx.GetString(drLocns[0], "LOCATION");
					if (READ_LOCN_CODE.CompareTo(samaster.LOCATION) != 0)
					{
						WriteError("E302 Single Location in use - Must allocate stock from Stock Master default Location (" + samaster.LOCATION.TrimEnd() + ")", "LINES", iLineIndex);
						return;
					}
				}
			}

			for (i = 0; i < iLocnsRowCount; i++)
			{
				drLocn = drLocns[i];

				// fetch the index of the current location row
				iLocnsRowIndex = dsImport.Tables["LOCATIONS"].Rows.IndexOf(drLocn);
				READ_LOCN_CODE = DataColumnEx.GetString(drLocn, "LOCATION");
				READ_LOCN_QTY = DataColumnEx.GetDecimal(drLocn, "QUANTITY");

				if (!bBuild)
				{
					// A blank location code is looked up as given, and a missing record is E303.
					if (StringEx.IsBlank(READ_LOCN_CODE))
					{
						FOUND = Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE);
						if (!FOUND)
						{
							WriteError("E303 Location does not exist", "LOCATIONS", iLocnsRowIndex);
						}
					}
					else
					{
						// A named location gets the 15-character check; if it has no record this
						// is E304 unless NEGATIVE_STOCK is on.
						FOUND = ValidField(ValidStringField("E304 Location", READ_LOCN_CODE, 15, ref sErrorMessage), sErrorMessage, "LOCATIONS", iLocnsRowIndex);
						if (FOUND && !Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE))
						{
							if (NEGATIVE_STOCK == false)
							{
								FOUND = false;
							}
							if (!FOUND)
							{
								WriteError("E304 Location does not exist", "LOCATIONS", iLocnsRowIndex);
							}
						}
					}
				}
				else
				{
					FOUND = true;
				}

				if (FOUND)
				{
					// Quantity may have no more places than samaster.DECIMAL_PLACES and must lie
					// between the smallest step and eight integral nines, so 0 is rejected here;
					// unit items accept only 1.
					bResult = ValidField(ValidDecimalField("E305 Location Quantity", READ_LOCN_QTY, LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage), sErrorMessage, "LOCATIONS", iLocnsRowIndex);
					if (bResult)
					{
						if (READ_LOCN_QTY != 0.0m)
						{
							if (samaster.TYPE.CompareTo("U") == 0)
							{
								bResult = READ_LOCN_QTY == 1.0m;
								if (!bResult)
								{
									WriteError("E306 Quantity must be 1 for Unit Item", "LOCATIONS", iLocnsRowIndex );
								}
							}
							if (bResult)
							{
								if (!bBuild)
								{
									// Separation exists in the build routine for negative stock and stock levels...
									if (READ_LOCN_QTY > sastkloc.QUANTITY - sastkloc.ALLOCATED + LocnExistingAllocated())
									{
										// Free stock counts this line's own allocation at the
										// location back in, so revalidating a line does not
										// compete with itself: QUANTITY 10, ALLOCATED 6 and 4
										// already held by this line leave 8 free. Above that,
										// NEGATIVE_STOCK decides between E307 and acceptance.
										bResult = NEGATIVE_STOCK;
										if (!bResult)
										{
											WriteError("E307 Not enough quantity available", "LOCATIONS", iLocnsRowIndex);
										}
										else
										{
											// An accepted shortfall rereads the location record
											// only while no error has been written and
											// LOCK_RECORDS is on, and marks TRANS_STARTED.
											if (iErrors == 0 && LOCK_RECORDS)
											{
												sastkloc.Reread();
												TRANS_STARTED = true;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Batch counterpart of Validate_Locations: the rows' BatchLocnTotal must equal
		/// READ_BATCH_QTY, the single-location default is the batch's own LOCATION when the item
		/// uses method P and that is not blank, and free stock is offset by this line's allocations
		/// of the same batch and location. Codes run E330 to E337.
		/// </summary>
		internal void Validate_Batch_Locations(int iBatchIndex, System.Data.DataRow[] drLocns, System.Data.DataSet dsImport, System.Boolean bBuild, out decimal nLocns_Total)
		{
			// The validation of the build is different to another locations validation, as the
			// locations are checked on warehouse, stockcode and batch/no batch rather than 
			// warehouse, transfer no, line no and batch/no batch
			nLocns_Total = BatchLocnTotal(dsImport);
			if (nLocns_Total != READ_BATCH_QTY)
			{
				return;
			}
			bool FOUND;
			bool bResult;
			int i;
			int iLocnsRowCount;
			int iLocnsRowIndex;
			DataRow drLocn;

			// See if the component can handle multiple locations for this batch..

			iLocnsRowCount = drLocns.Length;
			if (!MULTI_LOCATION)
			{
				if (iLocnsRowCount > 1)
				{
					WriteError("E330 Single Location in use - Cannot allocate stock from more than one Location", "BATCHES", iBatchIndex);
					return;
				}
				if (iLocnsRowCount > 0)
				{
					READ_LOCN_CODE = DataColumnEx.GetString(drLocns[0], "LOCATION");
					if (samaster.ALLOC_METHOD.CompareTo("P") == 0 &&
						!StringEx.IsBlank(sabatch.LOCATION))
					{
						if (READ_LOCN_CODE.CompareTo(sabatch.LOCATION) != 0)
						{
							WriteError("E331 Single Location in use - Must allocate stock from Stock Batch default Location (" + sabatch.LOCATION.TrimEnd() + ")", "BATCHES", iBatchIndex);
							return;
						}
					}
					else if (READ_LOCN_CODE.CompareTo(samaster.LOCATION) != 0)
					{
						WriteError("E332 Single Location in use - Must allocate stock from Stock Master default Location (" + samaster.LOCATION.TrimEnd() + ")", "BATCHES", iBatchIndex);
						return;
					}
				}
			}

			for (i = 0; i < iLocnsRowCount; i++)
			{
				drLocn = drLocns[i];

				// fetch the index of the current location row
				iLocnsRowIndex = dsImport.Tables["LOCATIONS"].Rows.IndexOf(drLocn);
				READ_LOCN_CODE = DataColumnEx.GetString(drLocn, "LOCATION");
				READ_LOCN_QTY = DataColumnEx.GetDecimal(drLocn, "QUANTITY");

				if (!bBuild)
				{
					if (StringEx.IsBlank(READ_LOCN_CODE))
					{
						FOUND = Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE);
						if (!FOUND)
						{
							WriteError("E333 Location does not exist", "LOCATIONS", iLocnsRowIndex);
						}
					}
					else
					{
						// Unlike Validate_Locations, a named location with no record is always
						// E334 whatever NEGATIVE_STOCK says; the Find runs before the length check
						// because it is an argument.
						FOUND = ValidField(ValidStringField("E334 Location", READ_LOCN_CODE, 15, Find_Sastkloc(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE, READ_LOCN_CODE), ref sErrorMessage), sErrorMessage, "LOCATIONS", iLocnsRowIndex);

					}
				}
				else
				{
					FOUND = true;
				}

				if (FOUND)
				{
					bResult = ValidField(ValidDecimalField("E335 Location Quantity", READ_LOCN_QTY, LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage), sErrorMessage, "LOCATIONS", iLocnsRowIndex);
					if (bResult)
					{
						if (READ_LOCN_QTY != 0.0m)
						{
							if (samaster.TYPE.CompareTo("U") == 0)
							{
								bResult = READ_LOCN_QTY == 1.0m;
								if (!bResult)
								{
									WriteError("E336 Quantity must be 1 for Unit Item", "LOCATIONS", iLocnsRowIndex);
								}
							}
							if (bResult)
							{
								if (!bBuild)
								{
									// Separation exists in the build routine for negative stock and stock levels...
									if (READ_LOCN_QTY > sastkloc.QUANTITY - sastkloc.ALLOCATED + BatchLocnExistingAllocated())
									{
										// Free stock here is QUANTITY - ALLOCATED plus
										// BatchLocnExistingAllocated for READ_BATCH_CODE and
										// READ_LOCN_CODE.
										bResult = NEGATIVE_STOCK;
										if (!bResult)
										{
											WriteError("E337 Not enough quantity available", "LOCATIONS", iLocnsRowIndex);
										}
										else
										{
											if (iErrors == 0 && LOCK_RECORDS)
											{
												sastkloc.Reread();
												TRANS_STARTED = true;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks the batch rows of one line. It returns silently unless BatchTotal equals
		/// nLineQty, handing the total back in nBatches_Total. Each batch must exist in
		/// READ_FROM_WAREHOUSE, fit the two-dimensional format where the item needs it, have a
		/// valid quantity and enough available stock, and have location rows adding up to its
		/// quantity; errors run E360 to E366.
		/// </summary>
		internal void Validate_Batches(decimal nLineQty, int iLineRow, System.Data.DataRow drLine, System.Data.DataRow[] drBatches, System.Data.DataSet dsImport, System.Boolean bBuild, out decimal nBatches_Total)
		{
			// Quantities are as listed in lines, and have alread had negative stock validation done on them.
			nBatches_Total = BatchTotal(dsImport);
			// If this qty don't fit then exit with no further error messages
			// (although much work has been done when performing builds...)
			if (nBatches_Total != nLineQty)
			{
				return;
			}
			bool bResult;
			decimal nBatchLocationsTotal;
			int i;
			int iBatchRowCount;
			int iBatchRowIndex;
			DataRow drBatch;

			// Used to select drLocns
			DataRow[] drLocns;
			iBatchRowCount = drBatches.Length;
			for (i = 0; i < iBatchRowCount; i++)
			{
				drBatch = drBatches[i];

				// fetch the index of the current batches row
				iBatchRowIndex = dsImport.Tables["BATCHES"].Rows.IndexOf(drBatch);
				READ_BATCH_CODE = DataColumnEx.GetString(drBatch, "BATCH");
				READ_BATCH_DESC = String.Empty;
				// Description and expiry are reset per batch because this path reads neither from
				// the row.
				READ_BATCH_EXPIRY = NEXUS_NULL_DATE;
				READ_BATCH_QTY = DataColumnEx.GetDecimal(drBatch, "QUANTITY");


				// Java client passes 31 Char description....
				READ_BATCH_DESC = StringEx.Truncate(READ_BATCH_DESC, 15);

				// Find_Sabatch runs before ValidStringField as an argument, so sabatch is on this
				// batch, when it exists, for the availability check and the location defaults
				// below.
				bResult = ValidField(ValidStringField("E360 Batch/Serial Number"
					, READ_BATCH_CODE
					, 15
					, Find_Sabatch(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE)
					, ref sErrorMessage
					)
					, sErrorMessage
					, "BATCHES"
					, iBatchRowIndex
					);
				if (bResult)
				{
					// If Java passes cutdown 2 Dimensional batch...attempt to use it by appending "/" and spaces
					if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && samaster.DIMENSIONS == 2)
					{
						String sBatchTemp = READ_BATCH_CODE;
						bResult = Make_2D_Batch(ref sBatchTemp);
						if (!bResult)
						{
							WriteError("E361 Invalid format of 2 dimensional Batch.", "BATCHES", iBatchRowIndex);
						}
					}
				}

				if (bResult)
				{
					bResult = ValidField(ValidDecimalField("E362 Batch Quantity", READ_BATCH_QTY, LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1), Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage), sErrorMessage, "BATCHES", iBatchRowIndex);
					if (bResult)
					{
						if (READ_BATCH_QTY != 0.0m)
						{
							if (samaster.TYPE.CompareTo("U") == 0)
							{
								bResult = READ_BATCH_QTY == 1.0m;
								if (!bResult)
								{
									WriteError("E363 Quantity must be 1 for Unit Item", "BATCHES", iBatchRowIndex);
								}
							}
							if (bResult)
							{
								// Available stock adds back what this line already holds in the
								// batch, so AVAILABLE 3 with 2 held by the line lets up to 5 pass.
								if (READ_BATCH_QTY > sabatch.AVAILABLE + BatchExistingAllocated())
								{
									bResult = NEGATIVE_STOCK;
									if (!bResult)
									{
										WriteError("E364 Not enough quantity available", "BATCHES", iBatchRowIndex);
									}
								}
								if (bResult)
								{
									// OK Batch is OK for supplement to line, now validate the Locations table
									if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !MULTI_LOCATION)
									{
										// However validate locations table for this batch...
										drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO + " AND BATCH = '" + READ_BATCH_CODE + "'");

										// Locations are taken from dsImport by transfer, line and
										// batch, with the filter built from the READ_* values.
										nBatchLocationsTotal = 0.0m;
										if ((drLocns.Length == 0))
										{
											if ((MULTI_LOCATION) && READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
											{
												// Is locatable but none have been supplied...
												nBatchLocationsTotal = 0.0m;
												WriteError("E365 No Location provided", "BATCHES", iBatchRowIndex);
											}
											// Single-location mode with no rows: a row for the
											// whole batch quantity at the batch's or the item's
											// default location is added to the caller's LOCATIONS
											// table and reselected, so the caller's DataSet
											// changes and later passes see that row.
											if (!MULTI_LOCATION)
											{
												// The calling program doesn't want to supply my locations...besides there is only one
												DataRow drNewRow;
												// Add the batch to location table to avoid creating dummy batch in locations
												drNewRow = dsImport.Tables["LOCATIONS"].NewRow();
												drNewRow["TRANSFER_NO"] = READ_TRANSFER_NO;
												drNewRow["LINE_NO"] = READ_LINE_NO;
												drNewRow["BATCH"] = sabatch.BATCH;
												if ((samaster.ALLOC_METHOD.CompareTo("P") == 0 && 
													!StringEx.IsBlank(sabatch.LOCATION)) )
												{
													drNewRow["LOCATION"] = sabatch.LOCATION;
												}
												else
												{
													drNewRow["LOCATION"] = samaster.LOCATION;
												}
												drNewRow["QUANTITY"] = READ_BATCH_QTY;
												dsImport.Tables["LOCATIONS"].Rows.Add(drNewRow);

												drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO + " AND BATCH = '" + READ_BATCH_CODE + "'");
									        }
										}
										if (drLocns.Length != 0)
										{
											Validate_Batch_Locations(iBatchRowIndex, drLocns, dsImport, bBuild, out nBatchLocationsTotal);
										}
										else
										{
											if (MULTI_LOCATION && READ_LOCATIONS_PROVIDED.CompareTo("Y") != 0)
											{
												// There was no locations table, but we can work it out from the pallet...
												nBatchLocationsTotal = READ_BATCH_QTY;
											}
										}
									}
									else
									{
										// Multilocations on but no locations provided ..
										nBatchLocationsTotal = READ_BATCH_QTY;
									}
									// A total that differs from the batch quantity, including 0
									// after E365, writes E366; a match rereads the batch under
									// LOCK_RECORDS while no error has been written.
									if (nBatchLocationsTotal != READ_BATCH_QTY)
									{
										// Are all the locations here that match this batch..
										WriteError("E366 Total number of Location Quantity does not match the Batch Quantity.", "BATCHES", iBatchRowIndex);
									}
									else
									{
										if (iErrors == 0 && LOCK_RECORDS)
										{
											sabatch.Reread();
											TRANS_STARTED = true;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		// Used to validate batches during build, locations are updated elsewhere...
		internal void Validate_Build_Batches(decimal nLineQty, int iLineRow, System.Data.DataRow drLine, System.Data.DataRow[] drBatches, System.Data.DataSet dsImport, out decimal nBatches_Total)
		{
			// Quantities are as listed in lines, and have alread had negative stock validation done on them.
			nBatches_Total = BatchTotal(dsImport);
			// If this qty don't fit then exit with no further error messages
			// (although much work has been done when performing builds...)
			if (nBatches_Total != nLineQty)
			{
				return;
			}
			bool bResult;
			decimal nBatchLocationsTotal;
			int i;
			int iBatchRowCount;
			int iBatchRowIndex;
			DataRow drBatch;
			DataRow[] drLocns;

			iBatchRowCount = drBatches.Length;
			// Build variant: each batch must not exist yet (E370), its code gets only blank and
			// length checks, and its locations are checked with bBuild true, so neither location
			// records nor free stock are tested; in single-location mode the same location row is
			// added to dsImport.
			for (i = 0; i < iBatchRowCount; i++)
			{
				drBatch = drBatches[i];

				// fetch the index of the current batches row
				iBatchRowIndex = dsImport.Tables["BATCHES"].Rows.IndexOf(drBatch);
				READ_BATCH_CODE = DataColumnEx.GetString(drBatch, "BATCH");
				READ_BATCH_DESC = DataColumnEx.GetString(drBatch, "DESCRIPTION", true);
				READ_BATCH_EXPIRY = NEXUS_NULL_DATE;
				READ_BATCH_QTY = DataColumnEx.GetDecimal(drBatch, "QUANTITY");


				// Java client passes 31 Char description....
				READ_BATCH_DESC = StringEx.Truncate(READ_BATCH_DESC, 15);
				// Build item, batch must not exist...
				// Used for components and top level item
				if ((Find_Sabatch(READ_FROM_WAREHOUSE, READ_ITEM_CODE, READ_BATCH_CODE)))
				{
					bResult = false;
					WriteError("E370 Build batch already exists.", "BATCHES", iBatchRowIndex);
				}

				// Single part of validation given session list exists
				bResult = ValidField(ValidStringField("E360 Batch/Serial Number", READ_BATCH_CODE, 15, true, ref sErrorMessage), sErrorMessage, "BATCHES", iBatchRowIndex);
				if (bResult)
				{
					if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && samaster.DIMENSIONS == 2)
					{
						String sBatchTemp = READ_BATCH_CODE;
						bResult = Make_2D_Batch(ref sBatchTemp);
						if (!bResult)
						{
							WriteError("E361 Invalid format of 2 dimensional Batch.", "BATCHES", iBatchRowIndex);
						}
					}
				}
				if (bResult)
				{
					bResult = ValidField(ValidDecimalField("E362 Batch Quantity", READ_BATCH_QTY, (LowestLimit(0, Convert.ToInt32(samaster.DECIMAL_PLACES), 1)), (HighestLimit(8, Convert.ToInt32(samaster.DECIMAL_PLACES), 1)), Convert.ToInt32(samaster.DECIMAL_PLACES), ref sErrorMessage), sErrorMessage, "BATCHES", iBatchRowIndex);
					if (bResult)
					{
						if (READ_BATCH_QTY != 0.0m)
						{
							if (samaster.TYPE.CompareTo("U") == 0)
							{
								bResult = READ_BATCH_QTY == 1.0m;
								if (!bResult)
								{
									WriteError("E363 Quantity must be 1 for Unit Item", "BATCHES", iBatchRowIndex);
								}
							}

							if (bResult)
							{
								// OK Batch is OK for supplement to line, now validate the Locations table
								if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !MULTI_LOCATION)
								{
									// However validate locations table for this batch...
									drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO + " AND BATCH = '" + READ_BATCH_CODE + "'");

									nBatchLocationsTotal = 0.0m;
									if ((drLocns.Length == 0))
									{
										if ((MULTI_LOCATION) && READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
										{
											// Is locatable but none have been supplied...
											nBatchLocationsTotal = 0.0m;
											WriteError("E365 No Location provided", "BATCHES", iBatchRowIndex);
										}
										if (!MULTI_LOCATION)
										{
											// The calling program doesn't want to supply my locations...besides there is only one
											DataRow drNewRow;
											// Add the batch to location table to avoid creating dummy batch in locations
											drNewRow = dsImport.Tables["LOCATIONS"].NewRow();
											drNewRow["TRANSFER_NO"] = READ_TRANSFER_NO;
											drNewRow["LINE_NO"] = READ_LINE_NO;
											drNewRow["BATCH"] = sabatch.BATCH;
											if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && 
												!StringEx.IsBlank(sabatch.LOCATION))
											{
												drNewRow["LOCATION"] = sabatch.LOCATION;
											}
											else
											{
												drNewRow["LOCATION"] = samaster.LOCATION;
											}
											drNewRow["QUANTITY"] = READ_BATCH_QTY;
											dsImport.Tables["LOCATIONS"].Rows.Add(drNewRow);

                                            drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO + " AND BATCH = '" + READ_BATCH_CODE + "'");
									    }
									}
									// While manufacturing a new batch initially the locations are not passed,
									// then a single row is created for the entire batch quantity using default bin.
									if (drLocns.Length != 0)
									{
										Validate_Batch_Locations(iBatchRowIndex, drLocns, dsImport, true, out nBatchLocationsTotal);
									}
									else
									{
										if (MULTI_LOCATION && READ_LOCATIONS_PROVIDED.CompareTo("Y") != 0)
										{
											// There was no locations table, but we can work it out from the pallet...
											nBatchLocationsTotal = READ_BATCH_QTY;
										}
									}
								}
								else
								{
									// Multilocations on but no locations provided ..
									nBatchLocationsTotal = READ_BATCH_QTY;
								}
								if (nBatchLocationsTotal != READ_BATCH_QTY)
								{
									// Are all the locations here that match this batch..
									WriteError("E366 Total number of Location Quantity does not match the Batch Quantity.", "BATCHES", iBatchRowIndex);
								}
								else
								{
									if (iErrors == 0 && LOCK_RECORDS)
									{
										// Done to continue allocation routine without adding business qty...
										sabatch.Reread();
										TRANS_STARTED = true;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sums the absolute quantities of this line's TYPE D saextdet rows at READ_LOCN_CODE. The
		/// scan positions with GE on EXTDET_TRAN_TYPE, DETFILE_TRAN_NO and DETFILE_LINE_NO, steps
		/// with GT and stops at the first row whose line, number or type differs; rows of 3 and -2
		/// at the location give 5. It moves saextdet, so callers cannot rely on its earlier record.
		/// </summary>
		internal decimal LocnExistingAllocated()
		{
			// Pre-existing locations (in the extdet table) need to be offset when this stage is exceeded
			// (The soextdet table needs to be used as the validation/accept things aren't really present (post)
			// and were just added to allow validation...in a copy situation they may always be tested...

            decimal nAllocated;
			
			nAllocated = 0.0m;
			saextdet.Clear();
			saextdet.TRAN_TYPE = EXTDET_TRAN_TYPE;
			saextdet.TRAN_NO = DETFILE_TRAN_NO;
			saextdet.LINE_NO = DETFILE_LINE_NO;
			saextdet.Find(ref this.FOUND, GE, 3);
			while ((this.FOUND))
			{
				FOUND = saextdet.LINE_NO == DETFILE_LINE_NO;
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_NO.CompareTo(DETFILE_TRAN_NO) == 0;
				}
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_TYPE.CompareTo(EXTDET_TRAN_TYPE) == 0;
				}
				if (!(this.FOUND))
				{
					break;
					// Aargh, the end of the game, leave now...
				}

				if (saextdet.TYPE.CompareTo("D") == 0 && saextdet.LOCATION.CompareTo(READ_LOCN_CODE) == 0)
				{
					// If we're dealing with the same location...in the same record...
					nAllocated = nAllocated + Math.Abs(saextdet.QUANTITY);
				}
				saextdet.Find(ref this.FOUND, GT, 3);
			}
			return nAllocated;
		}

		/// <summary>
		/// Same scan, counting only rows whose batch is READ_BATCH_CODE and whose location is
		/// READ_LOCN_CODE.
		/// </summary>
		internal decimal BatchLocnExistingAllocated()
		{
			// Pre-existing locations (in the extdet table) need to be offset when this stage is exceeded
			// (The soextdet table needs to be used as the validation/accept things aren't really present (post)
			// and were just added to allow validation...in a copy situation they may always be tested...

            decimal nAllocated;
			
			nAllocated = 0.0m;
			saextdet.Clear();
			saextdet.TRAN_TYPE = EXTDET_TRAN_TYPE;
			saextdet.TRAN_NO = DETFILE_TRAN_NO;
			saextdet.LINE_NO = DETFILE_LINE_NO;
			saextdet.Find(ref this.FOUND, GE, 3);
			while ((this.FOUND))
			{
				FOUND = saextdet.LINE_NO == DETFILE_LINE_NO;
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_NO.CompareTo(DETFILE_TRAN_NO) == 0;
				}
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_TYPE.CompareTo(EXTDET_TRAN_TYPE) == 0;
				}
				if (!(this.FOUND))
				{
					break;
					// Aargh, the end of the game, leave now...
				}


				if (saextdet.TYPE.CompareTo("D") == 0 && saextdet.BATCH.CompareTo(READ_BATCH_CODE) == 0 && saextdet.LOCATION.CompareTo(READ_LOCN_CODE) == 0)
				{
					// If we're dealing with the same location...in the same record...
					nAllocated = nAllocated + Math.Abs(saextdet.QUANTITY);
				}
				saextdet.Find(ref this.FOUND, GT, 3);
			}
			return nAllocated;
		}

		/// <summary>
		/// Same scan, counting rows of READ_BATCH_CODE at any location; FIFOBatchQtyAvailable also
		/// calls it for each batch it visits.
		/// </summary>
		internal decimal BatchExistingAllocated()
		{
			// Pre-existing batches (in the extdet table) need to be offset when the qty
			// being validated is exceeded (The soextdetTable needs to to be used to accomodate
			// a process that can add reduce or do not change existing number alocated
			decimal nAllocated;
			
			nAllocated = 0.0m;
			saextdet.Clear();
			saextdet.TRAN_TYPE = EXTDET_TRAN_TYPE;
			saextdet.TRAN_NO = DETFILE_TRAN_NO;
			saextdet.LINE_NO = DETFILE_LINE_NO;
			saextdet.Find(ref this.FOUND, GE, 3);
			while ((this.FOUND))
			{
				FOUND = saextdet.LINE_NO == DETFILE_LINE_NO;
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_NO.CompareTo(DETFILE_TRAN_NO) == 0;
				}
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_TYPE.CompareTo(EXTDET_TRAN_TYPE) == 0;
				}
				if (!(this.FOUND))
				{
					break;
					// Aargh, the end of the game, leave now...
				}
				if (saextdet.TYPE.CompareTo("D") == 0 && saextdet.BATCH.CompareTo(READ_BATCH_CODE) == 0)
				{
					// If we're dealing with the same batch...in the same record...
					nAllocated = nAllocated + Math.Abs(saextdet.QUANTITY);
				}
				saextdet.Find(ref this.FOUND, GT, 3);
			}
			return nAllocated;
		}

		/// <summary>
		/// Sums QUANTITY over BATCHES rows whose trailing-trimmed TRANSFER_NO equals
		/// READ_TRANSFER_NO and whose LINE_NO equals READ_LINE_NO. No rows give 0, and a DBNull
		/// LINE_NO or QUANTITY makes Convert.ToDecimal throw InvalidCastException.
		/// </summary>
		internal decimal BatchTotal(System.Data.DataSet dsImport)
		{
			return
				(from dr in dsImport.Tables["BATCHES"].AsEnumerable().Cast<DataRow>()
				 where dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0
					   && Convert.ToDecimal(dr["LINE_NO"]) == READ_LINE_NO
				 select Convert.ToDecimal(dr["QUANTITY"])
				).Sum();
		}

		/// <summary>
		/// Same for LOCATIONS rows that also carry READ_BATCH_CODE.
		/// </summary>
		internal decimal BatchLocnTotal(System.Data.DataSet dsImport)
		{
			return
				(from dr in dsImport.Tables["LOCATIONS"].AsEnumerable().Cast<DataRow>()
				 where dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0
					   && Convert.ToDecimal(dr["LINE_NO"]) == READ_LINE_NO
					   && dr["BATCH"].ToString().TrimEnd().CompareTo(READ_BATCH_CODE) == 0
				 select Convert.ToDecimal(dr["QUANTITY"])
				).Sum();
		}

		/// <summary>
		/// Same for all LOCATIONS rows of the line, whatever their batch.
		/// </summary>
		internal decimal LocnTotal(System.Data.DataSet dsImport)
		{
			return
				(from dr in dsImport.Tables["LOCATIONS"].AsEnumerable().Cast<DataRow>()
				 where dr["TRANSFER_NO"].ToString().TrimEnd().CompareTo(READ_TRANSFER_NO) == 0
					   && Convert.ToDecimal(dr["LINE_NO"]) == READ_LINE_NO
				 select Convert.ToDecimal(dr["QUANTITY"])
				).Sum();
		}

		/// <summary>
		/// Undoes this line's allocations: every TYPE D saextdet row found by the same key as
		/// LocnExistingAllocated is reread, its quantity handed back to batch and location, and the
		/// row deleted; samaster is then restored. It reverses exactly what Create_Extdet_CL did:
		/// placing 5 raised batch ALLOCATED, WH_TFER_ALLOC, WH_TRANSFER_OUT and location ALLOCATED
		/// by 5 and cut AVAILABLE by 5, and reversing a row of 5 does the opposite.
		/// </summary>
		internal void RSB_Reverse_Saextdet_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// This used to be part of the RSB_Reverse_Allocations_CL Routine
			// Reverse the allocations made by stock allocation processing of sales or work orders
			// NOTE: Padkage info lost if prev processing proves unsuccesful...need to lock extdet file
			int ASAVE;

			// Reverse The record Pointer above...
			ASAVE = samaster.RECNUM;
			saextdet.Clear();
			saextdet.TRAN_TYPE = EXTDET_TRAN_TYPE;
			saextdet.TRAN_NO = DETFILE_TRAN_NO;
			saextdet.LINE_NO = DETFILE_LINE_NO;
			saextdet.Find(ref this.FOUND, GE, 3);
			while ((this.FOUND))
			{
				FOUND = saextdet.LINE_NO == DETFILE_LINE_NO;
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_NO.CompareTo(DETFILE_TRAN_NO) == 0;
				}
				if ((this.FOUND))
				{
					FOUND = saextdet.TRAN_TYPE.CompareTo(EXTDET_TRAN_TYPE) == 0;
				}
				if (!(this.FOUND))
				{
					break;
					// Aargh, the end of the game, leave now...
				}

				// samaster is moved to each row's item so Locns_For_Batches below answers for that
				// item.
				Find_Samaster(saextdet.WAREHOUSE, saextdet.STOCK_CODE);

				if (saextdet.TYPE.CompareTo("D") == 0)
				{
					// Records lock here and remain locked while the accept routine is being called
					saextdet.Reread();
					// Allocations will not touch the various other stock totals...
					if (!StringEx.IsBlank(saextdet.BATCH))
					{
						if (Find_Sabatch(saextdet.WAREHOUSE
												, saextdet.STOCK_CODE
												, saextdet.BATCH)
							)
						{
							sabatch.Reread();
						}

						// A negative row quantity only lowers the batch's ON_CREDIT; positive
						// quantities restore the allocation counters.
						if (saextdet.QUANTITY < 0.0m && saextdet.TYPE.CompareTo("D") == 0)
						{
							sabatch.ON_CREDIT = sabatch.ON_CREDIT - Math.Abs(saextdet.QUANTITY);
						}
						if (saextdet.QUANTITY > 0.00m && saextdet.TYPE.CompareTo("D") == 0)
						{
							sabatch.AVAILABLE = sabatch.AVAILABLE + Math.Abs(saextdet.QUANTITY);
							sabatch.ALLOCATED = sabatch.ALLOCATED - Math.Abs(saextdet.QUANTITY);
							sabatch.WH_TFER_ALLOC = sabatch.WH_TFER_ALLOC - Math.Abs(saextdet.QUANTITY);
							sabatch.WH_TRANSFER_OUT = sabatch.WH_TRANSFER_OUT - Math.Abs(saextdet.QUANTITY);
						}
						sabatch.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
						sabatch.Save();
					}

					// Location allocation is released only for non-negative quantities, looking
					// the location up with the batch code when the item keeps locations per batch.
					if (saextdet.QUANTITY >= 0.0m)
					{
						if ((Find_Sastkloc(saextdet.WAREHOUSE
								, saextdet.STOCK_CODE
								, Locns_For_Batches() ? saextdet.BATCH : ""
								, saextdet.LOCATION)))
						{
							sastkloc.Reread();
						}
						sastkloc.ALLOCATED = sastkloc.ALLOCATED - Math.Abs(saextdet.QUANTITY);
						sastkloc.Save();
					}
					// The row is deleted after its quantities are released; the scan then
					// continues with GT from it.
					saextdet.Delete();
				}

				// Prior location to recno's
				saextdet.Find(ref this.FOUND, GT, 3);
			}
			// samaster goes back to the record it held on entry, or is cleared if it held none.
			if (ASAVE == 0)
			{
				samaster.Clear();
			}
			else
			{
				samaster.Clear();
				samaster.RECNUM = ASAVE;
				samaster.Find(ref FOUND, EQ, 0);
			}
		}

		/// <summary>
		/// Allocates from the location rows supplied for the current batch or item in row order,
		/// calling Create_Extdet_CL for each usable location and lowering nTargetQty by what was
		/// taken. With null or no rows it falls back to Select_From_Locations_CL. iblLocCount and
		/// iblSubline are counters shared with the caller across batches.
		/// </summary>
		internal void Manually_Select_Locations_CL(
			String sType,
			String sTranType,
			String sInOut,
			String sTran_no,
			decimal nLine_no,
			System.Boolean bAllowNegative,
			System.Data.DataRow[] drLocns,
			ref System.Int32 iblLocCount,
			ref System.Int32 iblSubline,
			ref decimal nTargetQty,
			ref decimal nBatchCost,
			SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			DataRow drLoc;
			decimal nLocationQuantity;
			int i;
			int iLocnsRowCount = 0;
			if ((drLocns != null))
			{
				iLocnsRowCount = drLocns.Length;
			}
			if (iLocnsRowCount > 0)
			{
				iLocnsRowCount = drLocns.Length;
				for (i = 0; i < iLocnsRowCount; i++)
				{
					drLoc = drLocns[i];

					READ_LOCN_CODE = DataColumnEx.GetString(drLoc, "LOCATION");
					READ_LOCN_QTY = DataColumnEx.GetDecimal(drLoc, "QUANTITY");

					// In FIFO costing without batch locations the same location rows are offered
					// for every batch, so what was already taken at a location (LocnsAllocated) is
					// subtracted: a row asking 10 at L1 after 6 were taken offers 4, and never
					// less than 0.
					if (!Locns_For_Batches() && syscont.SO_COST.CompareTo("F") == 0 && LocnsAllocated.ContainsKey(READ_LOCN_CODE))
					{
						READ_LOCN_QTY = READ_LOCN_QTY - Convert.ToDecimal(LocnsAllocated[READ_LOCN_CODE]);
						if (READ_LOCN_QTY < 0.0m)
						{
							READ_LOCN_QTY = 0.0m;
						}
					}

					if (READ_LOCN_QTY > 0.0m)
					{
						nLocationQuantity = READ_LOCN_QTY;
						FOUND = Find_Sastkloc(samaster.WAREHOUSE, samaster.CODE, Locns_For_Batches() ? sabatch.BATCH : "", READ_LOCN_CODE);
						// && binds before ||, so bAllowNegative alone lets the location be used
						// even when it has no record or no free stock.
						if (FOUND && sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.00m || bAllowNegative)
						{
							iblLocCount += 1;
							sastkloc.Reread();
							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, sabatch.BATCH, bAllowNegative, ref iblSubline, ref nLocationQuantity, ref nBatchCost, sysCalendarModule);
							// nLocationQuantity comes back as what Create_Extdet_CL could not
							// place: asking 10 where 7 are free takes 7, leaves 3, and nTargetQty
							// falls by 7.
							nTargetQty = nTargetQty - (READ_LOCN_QTY - nLocationQuantity);
						}
						// If the batch is no longer available, then the Updates
						// will have since set sastkloc available to 0.00
						if ((Locns_For_Batches() || syscont.SO_COST.CompareTo("F") == 0) && sabatch.AVAILABLE <= 0.0m)
						{
							// Once the batch has nothing left available in batch or FIFO modes, no
							// further location rows are tried.
							return;
						}
					}
				}
			}
			else
			{
				// We don't have any bins to work from, so just reduce stock from wherever else we can find it
				Select_From_Locations_CL(sType, sTranType, sInOut, sTran_no, nLine_no, bAllowNegative, ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost, sysCalendarModule);

			}
		}

		/// <summary>
		/// Allocates in the order of the supplied batch rows, stopping when nTargetQty reaches 0,
		/// after 1000 batches or after 9999 location rows, and skipping missing or empty batches
		/// unless negatives are allowed. Each batch passes its own quantity as the target to
		/// Manually_Select_Locations_CL, and nTargetQty falls by what it gave: target 12 with a
		/// batch row of 5 fully placed leaves 7. nBatchCost restarts at 0 and sums every row's
		/// cost.
		/// </summary>
		internal void Manually_Select_Batches_CL(
			String sType,
			String sTranType,
			String sInOut,
			String sTran_no,
			decimal nLine_no,
			System.Boolean bAllowNegative,
			System.Data.DataRow[] drBatches,
			System.Data.DataSet dsImport,
			ref decimal nTargetQty,
			ref decimal nBatchCost,
			SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			int iblLocCount;
			int iblSubline;
			const int MAX_TRAN_DETAIL_ROWS = 9999;
			const int MAX_TRAN_HEAD_ROWS = 1000;
			DataRow drBatch;
			DataRow[] drLocns;
			Decimal nBatchQuantity;
			int i;
			int iBatchRowCount;
			int iHeadRows;

			iblLocCount = 0;
			iblSubline = 0;
			iHeadRows = 0;
			nBatchCost = 0.0m;

			iBatchRowCount = drBatches.Length;
			for (i = 0; i < iBatchRowCount; i++)
			{
				if (!(nTargetQty > 0.0m))
				{
					break;
				}
				if (iHeadRows >= MAX_TRAN_HEAD_ROWS)
				{
					break;
				}
				if (iblLocCount >= MAX_TRAN_DETAIL_ROWS)
				{
					break;
				}

				drBatch = drBatches[i];

				READ_BATCH_CODE = DataColumnEx.GetString(drBatch, "BATCH");
				READ_BATCH_QTY = DataColumnEx.GetDecimal(drBatch, "QUANTITY");
				nBatchQuantity = READ_BATCH_QTY;
				FOUND = (Find_Sabatch(samaster.WAREHOUSE,samaster.CODE,READ_BATCH_CODE));
				if (FOUND && ((sabatch.AVAILABLE > 0.0m) || bAllowNegative == true))
				{
					// First we need to validate how many locations we have to work with...
					if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !MULTI_LOCATION)
					{
						drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO + " AND BATCH = '" + READ_BATCH_CODE + "'");
					}
					else
					{
						drLocns = null;
					}
					iHeadRows += 1;
					sabatch.Reread();
					Manually_Select_Locations_CL(sType, sTranType, sInOut, sTran_no, nLine_no, bAllowNegative, drLocns, ref iblLocCount, ref iblSubline, ref nBatchQuantity, ref nBatchCost, sysCalendarModule);
					nTargetQty = nTargetQty - (READ_BATCH_QTY - nBatchQuantity);
				}
			}
		}

		/// <summary>
		/// Walks the current item's batches in Find order from warehouse and stock code, summing
		/// AVAILABLE plus what this line already holds in each, and stops once the sum reaches
		/// nTargetQty: batches offering 4 (+2 held) and 5 reach 11 for a target of 10. A target of
		/// 0 or less returns true without reading. READ_BATCH_CODE and saextdet are changed by the
		/// walk.
		/// </summary>
		internal System.Boolean FIFOBatchQtyAvailable(decimal nTargetQty)
		{
			decimal sumBatchesAvailable;

			sumBatchesAvailable = 0.00m;
			if (nTargetQty > 0.0m)
			{
				sabatch.Clear();
				sabatch.WAREHOUSE = samaster.WAREHOUSE;
				sabatch.STOCK_CODE = samaster.CODE;
				sabatch.Find(ref this.FOUND, GE, 2);
				while ((this.FOUND))
				{
					FOUND = sabatch.STOCK_CODE.CompareTo(samaster.CODE) == 0;
					if ((this.FOUND))
					{
						FOUND = sabatch.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
					}
					if (!(this.FOUND))
					{
						break;
					}

					READ_BATCH_CODE = sabatch.BATCH;

					sumBatchesAvailable = sumBatchesAvailable + sabatch.AVAILABLE + BatchExistingAllocated();
					if (sumBatchesAvailable >= nTargetQty)
					{
						// Don't bother trying to allocate more, we can do all we need here
						break;
					}
					sabatch.Find(ref this.FOUND, GT, 2);
				}
			}
			return (sumBatchesAvailable >= nTargetQty);
		}

		/// <summary>
		/// Allocates nTargetQty of the current samaster item. In batch or FIFO modes it walks the
		/// item's batches (third Find argument 3 for method E, 2 otherwise), skips empty ones
		/// unless negatives are allowed, and fills each from the line's supplied location rows or,
		/// when locations follow batches or none are supplied, through Select_From_Locations_CL. It
		/// stops at target 0, 1000 batches or 9999 location rows.
		/// </summary>
		internal void Allocate_Stock_CL(String sType, String sTranType, String sInOut, String sTran_no, decimal nLine_no,
			System.Boolean bAllowNegative,
			System.Data.DataSet dsImport,
			ref decimal nTargetQty,
			ref decimal nBatchCost,
			SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			int iblLocCount;
			int iblSubline;
			const int MAX_TRAN_DETAIL_ROWS = 9999;
			const int MAX_TRAN_HEAD_ROWS = 1000;

			iblLocCount = 0;
			iblSubline = 0;
			int iHeadRows = 0;
			nBatchCost = 0.0m;

			// LocnsAllocated records what this allocation has taken per location in FIFO mode; it
			// starts empty for every call.
			if (LocnsAllocated.Count > 0)
			{
				LocnsAllocated.Clear();
			}

			if (Locns_For_Batches() || syscont.SO_COST.CompareTo("F") == 0)
			{
				sabatch.Clear();
				sabatch.WAREHOUSE = samaster.WAREHOUSE;
				sabatch.STOCK_CODE = samaster.CODE;
				if (samaster.ALLOC_METHOD.CompareTo("E") == 0)
				{
					// Swap the FIFO date order around for ARR...
					sabatch.Find(ref this.FOUND, GE, 3);
				}
				else
				{
					sabatch.Find(ref this.FOUND, GE, 2);
				}
				while ((this.FOUND))
				{
					FOUND = sabatch.STOCK_CODE.CompareTo(samaster.CODE) == 0;
					if ((this.FOUND))
					{
						FOUND = sabatch.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
					}
					if ((this.FOUND))
					{
						FOUND = nTargetQty > 0.0m && iHeadRows < MAX_TRAN_HEAD_ROWS && iblLocCount < MAX_TRAN_DETAIL_ROWS;
					}
					if (!(this.FOUND))
					{
						break;
					}
					if ((sabatch.AVAILABLE > 0.0m) || bAllowNegative == true)
					{
						// First we need to validate how many locations we have to work with...
						// For an import operation if the quantity available in the batch doesnt exist in 
						// the location table then use the default bin location and create all the relationships
						// on the file. This consists of the location record, batch record, stock record and 
						// transaction record.
						DataRow[] locRows;
						// Items whose locations follow batches never use supplied location rows
						// here; Select_From_Locations_CL finds the batch's locations itself.
						if (Locns_For_Batches())
						{
							locRows = null;
						}
						else
						{
							if (READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !MULTI_LOCATION)
							{
								locRows = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + READ_TRANSFER_NO + "' AND LINE_NO = " + READ_LINE_NO);
							}
							else
							{
								locRows = null;
							}
						}

						iHeadRows = iHeadRows + 1;
						sabatch.Reread();
						if (locRows != null)
						{
							Manually_Select_Locations_CL(sType, sTranType, sInOut, sTran_no, nLine_no, bAllowNegative, locRows, ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost, sysCalendarModule);

                        }
						else
						{
							// Nexus will use batch loc otherwise main pallet otherwise any old pallet will suffice...
							Select_From_Locations_CL(sType, sTranType, sInOut, sTran_no, nLine_no, bAllowNegative, ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost, sysCalendarModule);
						}
					}
					if (samaster.ALLOC_METHOD.CompareTo("E") == 0)
					{
						sabatch.Find(ref this.FOUND, GT, 3);
					}
					else
					{
						sabatch.Find(ref this.FOUND, GT, 2);
					}
				}
			}
			else
			{
				// Clear Existing VaLues...I cant read FIFO quantities as the concept doesn't apply
				// (bins ideally should have expiry of oldest stock but rotation can't be guaranteed)
				sabatch.Clear();
				// A cleared sabatch means no batch code and no batch location are used below.
				Select_From_Locations_CL(sType, sTranType, sInOut, sTran_no, nLine_no, bAllowNegative, ref iblLocCount, ref iblSubline, ref nTargetQty, ref nBatchCost, sysCalendarModule);
			}
		}

		/// <summary>
		/// Finds locations for the current item, and batch when locations follow batches, calling
		/// Create_Extdet_CL until nTargetQty is met or 9999 rows exist. The preferred location is
		/// the batch's LOCATION for method P when set, else samaster.LOCATION. Batch and FIFO modes
		/// walk all locations and put any remainder on the preferred or first location; other items
		/// use the preferred location first when stock suffices, the others first when not, and
		/// with negatives allowed place the remainder on the preferred location, creating it if
		/// needed.
		/// </summary>
		internal void Select_From_Locations_CL(
			String sType,
			String sTranType,
			String sInOut,
			String sTran_no,
			decimal nLine_no,
			System.Boolean bAllowNegative,
			ref System.Int32 iblLocCount,
			ref System.Int32 iblSubLine,
			ref decimal nTargetQty,
			ref decimal nBatchCost,
			SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			System.Boolean bSValue;
			String sLocation;
			const int MAX_TRAN_DETAIL_ROWS = 9999;

			// There is no MatchDissection fields - no check done
			sLocation = samaster.LOCATION;
			if (samaster.ALLOC_METHOD.CompareTo("P") == 0 && sabatch.LOCATION.Trim().CompareTo(String.Empty) != 0)
			{
				sLocation = sabatch.LOCATION;
			}

			if (Locns_For_Batches() || syscont.SO_COST.CompareTo("F") == 0)
			{
				sastkloc.Clear();
				sastkloc.WAREHOUSE = samaster.WAREHOUSE;
				sastkloc.STOCK_CODE = samaster.CODE;
				sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
				sastkloc.LOCATION = sLocation;
				sastkloc.Find(ref this.FOUND, EQ, 1);
				// bSValue remembers whether the preferred location exists; it decides where a
				// remainder goes after the walk.
				bSValue = this.FOUND;
				sastkloc.Clear();
				sastkloc.WAREHOUSE = samaster.WAREHOUSE;
				sastkloc.STOCK_CODE = samaster.CODE;
				sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
				sastkloc.Find(ref this.FOUND, GE, 1);
				// Avoid duplicates...
				if ((FOUND))
				{
					FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
					if ((this.FOUND))
					{
						FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
					}
					if ((this.FOUND))
					{
						FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
					}
				}
				if (!(bSValue) && (FOUND))
				{
					sastkloc.Find(ref FOUND, GT, 1);
				}
				// Each pass confirms the record still belongs to this warehouse, item and, where
				// relevant, batch, and that target and row limit remain, before allocating from a
				// location with free stock or from any location when negatives are allowed.
				while (FOUND)
				{
					FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
					if ((this.FOUND))
					{
						FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
					}
					if ((this.FOUND))
					{
						FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
					}
					if ((this.FOUND))
					{
						FOUND = nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS;
					}
					if (!(this.FOUND))
					{
						break;
					}
					if ((sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.0m) || (bAllowNegative == true))
					{
						iblLocCount = iblLocCount + 1;
						sastkloc.Reread();
						Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, sabatch.BATCH, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);

					}
					// If the batch is no longer available, then the Updates
					// will have since set sastkloc available to 0.00
					if (syscont.SO_COST.CompareTo("F") == 0 && !Locns_For_Batches() && sabatch.RECNUM != 0 && sabatch.AVAILABLE <= 0.0m)
					{
						// In FIFO mode without batch locations, an exhausted batch ends the walk,
						// and Allocate_Stock_CL moves on to its next batch.
						break;
					}
					sastkloc.Find(ref this.FOUND, GT, 1);
				}
				// Since we're after quant onhand may have to signal new loc...NB!
				if (nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS)
				{
					// A remainder after the walk goes to the preferred location if it exists,
					// otherwise to the first location of the item and batch.
					sastkloc.Clear();
					sastkloc.WAREHOUSE = samaster.WAREHOUSE;
					sastkloc.STOCK_CODE = samaster.CODE;
					sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
					if ((bSValue))
					{
						sastkloc.LOCATION = sLocation;
						sastkloc.Find(ref this.FOUND, EQ, 1);
					}
					else
					{
						sastkloc.Find(ref this.FOUND, GE, 1);
						// Avoid duplicates...
						if ((this.FOUND))
						{
							FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
							if ((this.FOUND))
							{
								FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
							}
							if ((this.FOUND))
							{
								FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
							}
						}
					}

					if (syscont.SO_COST.CompareTo("F") == 0 && !Locns_For_Batches() && sabatch.RECNUM != 0 && sabatch.AVAILABLE <= 0.0m)
					{
						this.FOUND = false;
					}

					// && binds first here too: with negatives allowed the full remainder is placed
					// even on a location not found or with nothing free.
					if ((FOUND && sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.0m) || bAllowNegative == true)
					{
						iblLocCount = iblLocCount + 1;
						sastkloc.Reread();
						Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, sabatch.BATCH, bAllowNegative, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);
					}
				}
			}
			else
			{
				// Enough stock overall: the preferred location is used first, then every location
				// in key order, including the preferred one again, whose free stock already
				// reflects what was just placed. These calls pass false, so they never take more
				// than a location has free.
				if ((samaster.AVAILABLE >= nTargetQty))
				{
					sastkloc.Clear();
					sastkloc.WAREHOUSE = samaster.WAREHOUSE;
					sastkloc.STOCK_CODE = samaster.CODE;
					sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
					sastkloc.LOCATION = sLocation;
					sastkloc.Find(ref FOUND, EQ, 1);
					if ((this.FOUND))
					{
						if (sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.00m)
						{
							iblLocCount = iblLocCount + 1;
							sastkloc.Reread();
							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);

						}
					}
					sastkloc.Clear();
					sastkloc.WAREHOUSE = samaster.WAREHOUSE;
					sastkloc.STOCK_CODE = samaster.CODE;
					sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
					sastkloc.Find(ref FOUND, GE, 1);
					// Avoid duplicates...
					while ((this.FOUND))
					{
						FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
						if ((this.FOUND))
						{
							FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS;
						}
						if (!(this.FOUND))
						{
							break;
						}
						if (sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.00m)
						{
							iblLocCount = iblLocCount + 1;
							sastkloc.Reread();
							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);
						}
						sastkloc.Find(ref FOUND, GT, 1);
					}
					// Remainder with negatives allowed: the preferred location, else the first
					// location, else a new record for the preferred location saved from the keys
					// set on the cleared buffer, receives the whole remaining quantity.
					if (nTargetQty > 0.0m && bAllowNegative == true && iblLocCount < MAX_TRAN_DETAIL_ROWS)
					{

						// Make stuff for sabatch work...
						sastkloc.Clear();
						sastkloc.WAREHOUSE = samaster.WAREHOUSE;
						sastkloc.STOCK_CODE = samaster.CODE;
						sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
						sastkloc.LOCATION = sLocation;
						sastkloc.Find(ref FOUND, EQ, 1);
						if (!FOUND)
						{
							sastkloc.Clear();
							sastkloc.WAREHOUSE = samaster.WAREHOUSE;
							sastkloc.STOCK_CODE = samaster.CODE;
							sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
							sastkloc.Find(ref FOUND, GE, 1);
							// Avoid duplicates...
							if ((this.FOUND))
							{
								FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
							}
							if ((this.FOUND))
							{
								FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
							}
							if ((this.FOUND))
							{
								FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
							}
							if (!FOUND)
							{

								sastkloc.Clear();
								sastkloc.WAREHOUSE = samaster.WAREHOUSE;
								sastkloc.STOCK_CODE = samaster.CODE;
								sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
								sastkloc.LOCATION = sLocation;
								sastkloc.Find(ref FOUND, EQ, 1);
								// Recheck for dups...earlier searches will find duplidates, but bPreLoc_found will set the qty zero
								if (!FOUND)
								{
									sastkloc.Save();
								}

							}
						}
						iblLocCount = iblLocCount + 1;
						sastkloc.Reread();
						Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, true, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);

					}
				}
				else
				{
					// This code should not be reached if the Available needs are not met (on hand unknown)

					sastkloc.Clear();
					// Not enough stock overall: the other locations are drained first, skipping
					// the preferred one, then the preferred location is used, or the first
					// location when the preferred one has no record.
					sastkloc.WAREHOUSE = samaster.WAREHOUSE;
					sastkloc.STOCK_CODE = samaster.CODE;
					sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
					sastkloc.Find(ref FOUND, GE, 1);
					while ((this.FOUND))
					{

						FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
						if ((this.FOUND))
						{
							FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS;
						}
						if (!(this.FOUND))
						{
							break;
						}

						if ((sastkloc.LOCATION.CompareTo(sLocation) != 0) && (sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.00m))
						{
							iblLocCount = iblLocCount + 1;
							sastkloc.Reread();
							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);
						}
						sastkloc.Find(ref this.FOUND, GT, 1);
					}
					// Now apply left overs and a possible second round of negative stock
					sastkloc.Clear();
					sastkloc.WAREHOUSE = samaster.WAREHOUSE;
					sastkloc.STOCK_CODE = samaster.CODE;
					sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
					sastkloc.LOCATION = sLocation;
					sastkloc.Find(ref FOUND, EQ, 1);
					// FOUND is 1 or 0, we want to collect further batches if the loc/batch
					// does not exist OR if the available at the loc is <= 0.00
					if (!FOUND)
					{
						sastkloc.Clear();
						sastkloc.WAREHOUSE = samaster.WAREHOUSE;
						sastkloc.STOCK_CODE = samaster.CODE;
						sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
						sastkloc.Find(ref FOUND, GE, 1);
						// Avoid duplicates...
						if ((this.FOUND))
						{
							FOUND = !Locns_For_Batches() || sastkloc.BATCH.CompareTo(sabatch.BATCH) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = sastkloc.STOCK_CODE.CompareTo(samaster.CODE) == 0;
						}
						if ((this.FOUND))
						{
							FOUND = sastkloc.WAREHOUSE.CompareTo(samaster.WAREHOUSE) == 0;
						}
					}

					// Without negatives that location gives only what it has free; with negatives
					// a missing preferred record is created and the full remainder placed on it.
					if ((FOUND == true && !bAllowNegative == true))
					{
						if (sastkloc.QUANTITY - sastkloc.ALLOCATED > 0.00m && nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS)
						{
							iblLocCount = iblLocCount + 1;
							sastkloc.Reread();

							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, false, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);
						}
					}
					else
					{
						if (FOUND != true)
						{
							sastkloc.Clear();
							sastkloc.WAREHOUSE = samaster.WAREHOUSE;
							sastkloc.STOCK_CODE = samaster.CODE;
							sastkloc.BATCH = Locns_For_Batches() ? sabatch.BATCH : string.Empty;
							sastkloc.LOCATION = sLocation;
							sastkloc.Find(ref FOUND, EQ, 1);
							// Recheck for dups...earlier searches will find duplidates, but bPreLoc_found will set the qty zero
							if (!FOUND)
							{
								sastkloc.Save();
							}
						}
						if (bAllowNegative == true && nTargetQty > 0.0m && iblLocCount < MAX_TRAN_DETAIL_ROWS)
						{
							iblLocCount = iblLocCount + 1;
							sastkloc.Reread();
							Create_Extdet_CL(sType, sTranType, sInOut, sTran_no, nLine_no, sastkloc.LOCATION, string.Empty, true, ref iblSubLine, ref nTargetQty, ref nBatchCost, sysCalendarModule);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes one saextdet allocation row for the current samaster item at sLocation and
		/// sBatch, then raises the location's ALLOCATED and the batch counters, lowers nQty by what
		/// was placed and adds the row's cost to nBatchCost. sastkloc, and sabatch for a batch,
		/// must already hold the matching records. iSubLine numbers a line's rows and rises by one
		/// per call.
		/// </summary>
		internal void Create_Extdet_CL(
			String sType,
			String sTranType,
			String sInOut,
			String sTran_no,
			decimal nLine_no,
			String sLocation,
			String sBatch,
			System.Boolean bAllowNegative,
			ref System.Int32 iSubLine,
			ref decimal nQty,
			ref decimal nBatchCost,
			SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			// Used to decide whether to use dpExtQu, Avg_Cost, Std_Cost or Batch_Cost (newest code)
			Find_Salocmas(MULTI_LOCATION ? samaster.WAREHOUSE : string.Empty, sLocation);

			// salocmas is looked up only for its PICK_ORDER, with a blank warehouse unless
			// MULTI_LOCATION is on.
			saextdet.Clear();

			saextdet.TYPE = sType;
			saextdet.TRAN_TYPE = sTranType;
			saextdet.IN_OUT = sInOut;
			saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
			saextdet.TRAN_NO = sTran_no;
			saextdet.LINE_NO = nLine_no;
			saextdet.SUB_LINE = iSubLine;
			iSubLine = iSubLine + 1;
			// Cost Stuff

			saextdet.WAREHOUSE = samaster.WAREHOUSE;
			saextdet.STOCK_CODE = samaster.CODE;
			saextdet.BATCH = sBatch;
			saextdet.LOCATION = sLocation;
			// Qty Stuff
			if (sBatch.Trim().CompareTo(String.Empty) != 0)
			{
				// A batch row takes the smallest of location free stock, batch AVAILABLE and the
				// request: free 7, available 5 and request 10 give 5. Without a batch the batch
				// limit is left out.
				saextdet.QUANTITY = Math.Min(Math.Min((sastkloc.QUANTITY - sastkloc.ALLOCATED), sabatch.AVAILABLE), nQty);
			}
			else
			{
				saextdet.QUANTITY = Math.Min((sastkloc.QUANTITY - sastkloc.ALLOCATED), nQty);
			}
			if ((bAllowNegative))
			{
				// With negatives allowed the whole request is placed whatever is free.
				saextdet.QUANTITY = nQty;
			}
			if (salocmas.RECNUM != 0)
			{
				saextdet.PICK_SEQ = salocmas.PICK_ORDER;
			}
			saextdet.DUPLICATED = "R";
			saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
			saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
			// Cost is per single unit times quantity: batch COST 120 with COSTING_UNIT 12 gives 10
			// a unit, 50 for 5. Without a batch, standard cost is used when SO_COST is "S",
			// otherwise average cost.
			if (sBatch.Trim().CompareTo(String.Empty) != 0)
			{
				// Cost will come from batch
				saextdet.COST = (sabatch.COST / samaster.COSTING_UNIT) * saextdet.QUANTITY;
			}
			else
			{
				if (syscont.SO_COST.CompareTo("S") == 0)
				{
					// Std cost
					saextdet.COST = (samaster.STANDARD_COST / samaster.COSTING_UNIT) * saextdet.QUANTITY;
				}
				else
				{
					// Avg Cost
					saextdet.COST = (samaster.AVERAGE_COST / samaster.COSTING_UNIT) * saextdet.QUANTITY;
				}
			}
			saextdet.OPERATOR = DEFAULT_OPERATOR;
			saextdet.Save();

			// Admin allocations
			sastkloc.ALLOCATED = sastkloc.ALLOCATED + saextdet.QUANTITY;
			// The location is saved with its higher ALLOCATED right after the row, so the next
			// location scan sees less free stock there.
			sastkloc.Save();


			if (sBatch.Trim().CompareTo(String.Empty) != 0)
			{
				// Batch counters change together: ALLOCATED, WH_TFER_ALLOC and WH_TRANSFER_OUT
				// rise and AVAILABLE falls by the placed quantity; RSB_Reverse_Saextdet_CL undoes
				// the same four.
				sabatch.ALLOCATED = sabatch.ALLOCATED + saextdet.QUANTITY;
				// avail = OH - allocs
				sabatch.AVAILABLE = sabatch.AVAILABLE - saextdet.QUANTITY;
				sabatch.WH_TFER_ALLOC = sabatch.WH_TFER_ALLOC + saextdet.QUANTITY;
				sabatch.WH_TRANSFER_OUT = sabatch.WH_TRANSFER_OUT + saextdet.QUANTITY;
				sabatch.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
				sabatch.Save();
			}
			// nQty passes back what is still to place, which the callers use to lower their
			// targets.
			nQty = nQty - saextdet.QUANTITY;
			// Used to calc overheads
			nBatchCost = nBatchCost + saextdet.COST;

			// FIFO costing is based on actual stock on hand.  Save location allocations.
			if (!Locns_For_Batches() && syscont.SO_COST.CompareTo("F") == 0)
			{
				// LocnsAllocated is kept only for FIFO costing without batch locations, where
				// Manually_Select_Locations_CL reads it.
				if (LocnsAllocated.ContainsKey(sastkloc.LOCATION))
				{
					LocnsAllocated[sastkloc.LOCATION] = Convert.ToDecimal(LocnsAllocated[sastkloc.LOCATION]) + saextdet.QUANTITY;
				}
				else
				{
					LocnsAllocated.Add(sastkloc.LOCATION, saextdet.QUANTITY);
				}
			}
		}

		/// <summary>
		/// Resets the current samaster's quantities, period and year figures, previous costs and
		/// prices, and change dates to zero or the default null date, leaving codes, settings,
		/// current LAST, STANDARD and AVERAGE costs and current prices as they are. Nothing is
		/// saved here.
		/// </summary>
		internal void ClearSamasterTransFigs_CL()
		{
			// Replacement routine for keen dates - stock amounts reset to known values...
			samaster.LATEST_DELIVERY = NEXUS_NULL_DATE;
			samaster.OPENING_STOCK = 0.00m;
			samaster.OP_DAMAGED = 0.00m;
			samaster.OP_HELD = 0.00m;
			samaster.OPENING_DATE = NEXUS_NULL_DATE;
			samaster.TENDER_COST = 0.00m;
			samaster.UNASSIGNED_COST = 0.00m;
			samaster.ON_HAND = 0.00m;
			samaster.AVAILABLE = 0.00m;
			samaster.BACK_ORDER = 0.00m;
			samaster.DAMAGED = 0.00m;
			samaster.ALLOCATED = 0.00m;
			samaster.FORWARD_QTY = 0.00m;
			samaster.HELD = 0.00m;
			samaster.LAY_BY = 0.00m;
			samaster.RETURNED = 0.00m;
			samaster.PURCHASE_ORDER = 0.00m;
			samaster.REC_NOT_INVOICE = 0.00m;
			samaster.WH_TRANSFER_IN = 0.00m;
			samaster.WH_TRANSFER_OUT = 0.00m;
			samaster.WH_TFER_ALLOC = 0.00m;
			samaster.WORK_ORDERS = 0.00m;
			samaster.IN_PRODUCTION = 0.00m;
			samaster.COMP_REQUIRED = 0.00m;
			samaster.COMP_ALLOCATED = 0.00m;
			samaster.COMP_IN_PROD = 0.00m;
			samaster.IN_TRANSIT_QTY = 0.00m;
			samaster.IN_TRANSIT_COST = 0.00m;
			samaster.LAST_SOLD = NEXUS_NULL_DATE;
			samaster.MTD_RECEIPTS = 0.00m;
			samaster.MTD_QTY = 0.00m;
			samaster.MTD_VALUE = 0.00m;
			samaster.MTD_COST = 0.00m;
			samaster.MTD_COMP_QTY = 0.00m;
			samaster.MTD_REBATE = 0.00m;
			samaster.YTD_QTY = 0.00m;
			samaster.YTD_VALUE = 0.00m;
			samaster.YTD_COST = 0.00m;
			samaster.YTD_COMP_QTY = 0.00m;
			samaster.YTD_REBATE = 0.00m;
			samaster.LY_QTY = 0.00m;
			samaster.LY_VALUE = 0.00m;
			samaster.LY_COST = 0.00m;
			samaster.LY_COMP_QTY = 0.00m;
			samaster.LY_REBATE = 0.00m;
			samaster.FUT_RECEIPTS = 0.00m;
			samaster.FUT_QTY = 0.00m;
			samaster.FUT_VALUE = 0.00m;
			samaster.FUT_COST = 0.00m;
			samaster.FUT_COMP_QTY = 0.00m;
			samaster.FUT_REBATE = 0.00m;
			samaster.PREV_LAST_COST = 0.00m;
			samaster.PREV_STD_COST = 0.00m;
			samaster.PREV_PRICE1 = 0.00m;
			samaster.PREV_PRICE2 = 0.00m;
			samaster.PREV_PRICE3 = 0.00m;
			samaster.PREV_PRICE4 = 0.00m;
			samaster.PREV_PRICE5 = 0.00m;
			samaster.PREV_PRICE6 = 0.00m;
			samaster.PREV_PRICE7 = 0.00m;
			samaster.PREV_PRICE8 = 0.00m;
			samaster.PREV_PRICE9 = 0.00m;
			samaster.PREV_PRICE10 = 0.00m;
			samaster.PREV_PRICE11 = 0.00m;
			samaster.PREV_PRICE12 = 0.00m;
			samaster.PREV_PRICE13 = 0.00m;
			samaster.PREV_PRICE14 = 0.00m;
			samaster.PREV_PRICE15 = 0.00m;
			samaster.LST_COST_CHANGE = NEXUS_NULL_DATE;
			samaster.COST_PAID = "";
			samaster.STD_COST_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE1_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE2_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE3_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE4_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE5_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE6_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE7_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE8_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE9_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE10_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE11_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE12_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE13_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE14_CHANGE = NEXUS_NULL_DATE;
			samaster.PRICE15_CHANGE = NEXUS_NULL_DATE;
			samaster.YEAR_PERIOD = 0.00m;
			samaster.EDIT_STATUS = 0.0m;
		}

		/// <summary>
		/// Turns the current samaster record into a copy for READ_TO_WAREHOUSE: record number 0,
		/// blank location, cleared figures and dDateRequired as opening date. Between different
		/// branches the preferred supplier is cleared. Each dissection is replaced by its default
		/// for the destination warehouse and product group when Get_Defaults_WH_PG finds one, cut
		/// to 10 characters. Nothing is saved here.
		/// </summary>
		internal void CopySamasterFields(System.DateTime dDateRequired, String sFromBranch, String sToBranch)
		{
			// Warehouse and location indexes
			samaster.RECNUM = 0;
			samaster.WAREHOUSE = READ_TO_WAREHOUSE;
			samaster.LOCATION = "";
			ClearSamasterTransFigs_CL();
			// Set some values
			samaster.OPENING_DATE = dDateRequired;
			// A from and to branch may not be sold to, but details need to follow the header...
			if (sToBranch.CompareTo(sFromBranch) != 0)
			{
				samaster.PREF_SUPPLIER = "";
			}
			// Sales Nominals default from warehouse table
			if (Get_Defaults_WH_PG("SADISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.SALES_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
			if (Get_Defaults_WH_PG("SACOSDISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.COST_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
			if (Get_Defaults_WH_PG("SASRECDISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.STOCK_REC_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
			if (Get_Defaults_WH_PG("SAWHTDISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.WH_TFER_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
			if (Get_Defaults_WH_PG("SAWHTODISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.WH_TFER_OH_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
			// For TYPE N items a SANSADISS default, when found, replaces the WH_TFER_OH_DISS set
			// just above.
			if (samaster.TYPE.CompareTo("N") == 0 && Get_Defaults_WH_PG("SANSADISS", READ_TO_WAREHOUSE, samaster.PROD_GROUP) == true)
			{
				samaster.WH_TFER_OH_DISS = StringEx.Left(sysdeflt.VALUE, 10);
			}
		}

		/// <summary>
		/// Makes sure the item has its opening location record: batch "OPENING/BAL" unless the
		/// allocation method is A, and a blank location. When none exists, Save writes the buffer
		/// with the keys Find_Sastkloc put there.
		/// </summary>
		internal void Create_Sastkloc_CL()
		{
			FOUND = Find_Sastkloc(
				samaster.WAREHOUSE
				, samaster.CODE
				, samaster.ALLOC_METHOD.CompareTo("A") != 0 ? "OPENING/BAL" : ""
				, "");
			if (!FOUND)
			{
				sastkloc.Save();
			}
		}

        /// <summary>
        /// This sub will get the DMS connection string & other connection value from the
        /// NexusSetting.config file baes on the section 'DOCCENTRE'
        /// </summary>
        /// <param name="sSettingsLocation">NexusSettings.Config Path</param>
        internal void getDocumentDatabase(string sSettingsLocation)
        {
            try
            {
                DataAccessConfiguration dataacessconfig = new DataAccessConfiguration(Path.Combine(sSettingsLocation,NexusSettingFileName), "DOCCENTRE");

                sDocumentServer = dataacessconfig.DataSourceName;
                sDocumentDatabase = dataacessconfig.DataBaseName;
                sDocumentUser = dataacessconfig.DBUserName;
                // sDocumentPassword receives the password passed through
                // clsDocumentHandler.ClsEncryptDecrypt.Encrypt with a fixed key argument, not the
                // plain value.
                sDocumentPassword = clsDocumentHandler.ClsEncryptDecrypt.Encrypt(dataacessconfig.DBUserPassword, "DOCUMENT_KEY_PLACEHOLDER");
            }
            catch (System.Exception ex)
            {
                // Any failure becomes a new Exception carrying only the original message text.
                throw new Exception("Cannot find nexus dms connection. Error message is " + ex.Message);
            }          
        }

		// Validation Routines
		internal void initialiseErrorTable(ref System.Data.DataTable dtErrors)
		{
			// Columns are added only to a table that has none; rows and both counters are reset on
			// every call.
			if ((dtErrors.Columns.Count.Equals(0)))
			{
				SetupErrorTable(ref dtErrors);
			}
			dtErrors.Clear();
			iErrors = 0;
			iWarnings = 0;
		}

		/// <summary>
		/// The four columns are the layout GetReturnDT and GetReturnDS hand back: code, type,
		/// message and status.
		/// </summary>
		private void SetupErrorTable(ref System.Data.DataTable dtErrors)
		{
			dtErrors.Columns.Add("ErrorCode", typeof(System.String));
			dtErrors.Columns.Add("ErrorType", typeof(System.String));
			dtErrors.Columns.Add("ErrorMessage", typeof(String));
			dtErrors.Columns.Add("ErrorStatus", typeof(String));
			dtErrors.AcceptChanges();
		}

		internal void addError(
			System.String sErrorCode
			, System.String sErrorType
			, System.String sErrorMessage
			, System.String sErrorStatus
			)
		{
			// A table without columns is set up first, which also resets iErrors and iWarnings
			// before WriteError counts this row.
			if (dtErrors.Columns.Count == 0)
			{
				initialiseErrorTable(ref dtErrors);
			}
			System.Data.DataRow dr = dtErrors.NewRow();
			dr["ErrorCode"] = sErrorCode;
			dr["ErrorType"] = sErrorType;
			dr["ErrorMessage"] = sErrorMessage;
			dr["ErrorStatus"] = sErrorStatus;
			dtErrors.Rows.Add(dr);
		}

		internal void CloseRequest()
		{
			// Closes the full table set only after InitialiseRequest succeeded; otherwise several
			// of these fields would be null.
			if (!bTablesInitialised) return;
			syscont.Close();
			systaxt.Close();
			sysistax.Close();
			systrate.Close();
			salocmas.Close();
			saprdgrp.Close();
			safrtmtr.Close();
			samaster.Close();
			sadepend.Close();
			saaltsup.Close();
			sawhouse.Close();
			sawathea.Close();
			sawatdet.Close();
			saextdet.Close();
			saasshea.Close();
			saassdet.Close();
			sabatch.Close();
			sastkloc.Close();
			satrans.Close();
			sysbrnch.Close();
			arsales.Close();
			armaster.Close();
			ardissec.Close();
			artrans.Close();
			ardetail.Close();
			arglint.Close();
			arhishea.Close();
			arhisdet.Close();
			apmaster.Close();
			apdissec.Close();
			aptrans.Close();
			apglint.Close();
			sysdeflt.Close();
			sacstchg.Close();
			soheader.Close();
			sodetail.Close();
			sobakord.Close();
			jcheader.Close();
			jcjobch.Close();
			jcdissec.Close();
			jcdetail.Close();
			sysdesc.Close();
			sysvars.Close();
			sysforms.Close();
			sysexdes.Close();
		}

		#region  ExecuteScalar and ExecuteNonQuery Routines

		internal object ExecuteScalar(string Query)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteScalar();
		}

		internal object ExecuteScalar(string Query, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteScalar();
		}

		/// <summary>
		/// Caller-built SqlParameter objects are added as given; the Parameters.Clear at the start
		/// of the next call frees them, since a SqlParameter can sit in only one collection at a
		/// time.
		/// </summary>
		internal object ExecuteScalar(string Query, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			for (int i = 0; i < Param.Length; i++)
			{
				DbCommand.Parameters.Add(Param[i]);
			}
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}



			return DbCommand.ExecuteScalar();
		}

		internal object ExecuteScalar(string Query, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteScalar();
		}

		/// <summary>
		/// NoTA versions always run outside the transaction, even while one is open.
		/// </summary>
		internal object ExecuteScalarNoTA(string Query, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = null;


			return DbCommand.ExecuteScalar();
		}

		internal object ExecuteScalar(string Query, Object Param1, Object Param2, Object Param3)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Parameters.AddWithValue("@Param3", Param3);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteScalar();
		}

		internal int ExecuteNonQuery(string sQuery)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			for (int i = 0; i < Param.Length; i++)
			{
				DbCommand.Parameters.Add(Param[i]);
			}
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			if (this.sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = this.sqlInterface.dbSqlTran;
			}
			else
			{
				DbCommand.Transaction = null;
			}


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			// This overload and the next two assign dbSqlTran directly, without checking
			// inSqlTransaction.
			DbCommand.Transaction = this.sqlInterface.dbSqlTran;


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param1, Object Param2, Object Param3)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Parameters.AddWithValue("@Param3", Param3);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = this.sqlInterface.dbSqlTran;


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, params Object[] Params)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			if (Params.Length == 1)
			{
				DbCommand.Parameters.AddWithValue("@Param", Params[0]);
			}
			else if (Params.Length > 1)
			{
				for (int cnt = 0; cnt < Params.Length; cnt++)
				{
					DbCommand.Parameters.AddWithValue("@Param" + (cnt + 1), Params[cnt]);
				}
			}
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = this.sqlInterface.dbSqlTran;


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQueryNoTA(string sQuery, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = null;


			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQueryNoTA(string sQuery, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			for (int i = 0; i < Param.Length; i++)
			{
				DbCommand.Parameters.Add(Param[i]);
			}
			DbCommand.Connection = this.sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = null;


			return DbCommand.ExecuteNonQuery();
		}

		#endregion

		#region Direct Addition of Sales Transactions

		/// <summary>
		/// Builds dQuantity of an assembly with no transfer number and line "0", going down iLevels
		/// of sub-assemblies.
		/// </summary>
		public String sBuildAssembly(String sWarehouse, String sStockCode, String sLocation, String sBatch, String sBatchDescription, decimal dQuantity, String sReference, int iLevels, SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			return sBuildAssembly(sWarehouse, sStockCode, sLocation, sBatch, sBatchDescription, String.Empty, "0", dQuantity, sReference, iLevels, sysCalendarModule);
		}

		public String sBuildAssembly(String sWarehouse, String sStockCode, String sLocation, String sBatch, String sBatchDescription, String sTransferNumber, String sLineNumber, decimal dQuantity, String sReference, int iLevels, SYCLDMOD.SYCLDMOD sysCalendarModule)
		{
			// One level builds only this assembly. Deeper levels first collect short
			// sub-assemblies into a table of code, quantity and level, with 0 for the requested
			// item, then build from the deepest level up to 0, so sub-assemblies exist before
			// their parents take them as components.
			if (iLevels.Equals(1))
			{
				return sBuildAssembly(sWarehouse, sStockCode, sLocation, sBatch, sBatchDescription, sTransferNumber, sLineNumber, dQuantity, sReference, sysCalendarModule);
			}
			DataTable dtAssemblies = new DataTable();
			dtAssemblies.Columns.Add("AssemblyCode", typeof(String));
			dtAssemblies.Columns.Add("Quantity", typeof(decimal));
			dtAssemblies.Columns.Add("Level", typeof(System.Int32));
			dtAssemblies.AcceptChanges();

			int iLevel = 0;
			addAssembly(ref dtAssemblies, sStockCode, dQuantity, iLevel);
			// findLevelAssemblies adds rows for level iLevel + 1; the search stops once a level
			// has no assembly components or after level iLevels.
			while (iLevel <= iLevels)
			{
				if (!findLevelAssemblies(ref dtAssemblies, sWarehouse, iLevel))
				{
					break;
				}
				iLevel++;
			}
			String sResult = "OK";
			while (iLevel >= 0)
			{
				DataRow[] drAssemblies = dtAssemblies.Select("Level = " + iLevel);
				foreach (DataRow row in drAssemblies)
				{
					decimal dValue = decimal.One;
					// decimal.TryParse sets dValue to 0 when parsing fails, replacing the initial
					// one.
					Decimal.TryParse(row["Quantity"].ToString(), out dValue);
					// Only the level-0 build gets the caller's location, batch and description;
					// sub-assemblies get empty ones, so a batched sub-assembly gets a generated
					// batch number. The first result other than "OK" is returned at once, after
					// earlier builds have already been saved.
					sResult = sBuildAssembly(sWarehouse.Trim(), row["AssemblyCode"].ToString().Trim(), iLevel.Equals(0) ? sLocation : string.Empty, iLevel.Equals(0) ? sBatch : string.Empty, iLevel.Equals(0) ? sBatchDescription : string.Empty, sTransferNumber, sLineNumber, dValue, sReference, sysCalendarModule);
					if (!sResult.Equals("OK"))
					{
						return sResult;
					}
				}
				iLevel--;
			}
			return sResult;
		}

		/// <summary>
		/// For each assembly row at iLevel, reads its active header and that version's detail
		/// lines; every stock line whose component is itself an assembly in sWarehouse makes the
		/// result true and, when more is needed than available, adds a row at iLevel + 1. Parent
		/// quantity 2 and line quantity 3 need 6, and with AVAILABLE 4 the new row asks for 2. A
		/// component missing from samaster ends that assembly's line walk.
		/// </summary>
		private Boolean findLevelAssemblies(ref DataTable dtAssemblies, String sWarehouse, int iLevel)
		{
			int iNextLevel = iLevel + 1;
			Boolean bRtn = false;
			DataRow[] drAssemblies = dtAssemblies.Select("Level = " + iLevel);
			foreach (DataRow row in drAssemblies)
			{
				decimal dValue = decimal.One;
				Decimal.TryParse(row["Quantity"].ToString(), out dValue);
				saasshea.Clear();
				saasshea.ACTIVE = "Y";
				saasshea.ASS_CODE = row["AssemblyCode"].ToString().Trim();
				saasshea.Find(ref this.FOUND, GE, 2);
				if ((FOUND))
				{
					FOUND = saasshea.ASS_CODE.Trim().Equals(row["AssemblyCode"].ToString().Trim().Trim());
				}
				if ((FOUND))
				{
					FOUND = saasshea.ACTIVE.Trim().Equals("Y");
				}
				if ((FOUND))
				{
					decimal nAssOcc = saasshea.ASS_OCC;
					string cAssBatch = saasshea.ASS_BATCH;
					saassdet.Clear();
					saassdet.ASS_CODE = row["AssemblyCode"].ToString().Trim();
					saassdet.ASS_BATCH = cAssBatch;
					saassdet.ASS_OCC = nAssOcc;
					saassdet.Find(ref this.FOUND, GE, 1);
					if ((FOUND))
					{
						FOUND = saassdet.ASS_CODE.Trim().Equals(row["AssemblyCode"].ToString().Trim().Trim());
					}
					if ((FOUND))
					{
						FOUND = saassdet.ASS_BATCH.Trim().Equals(cAssBatch.Trim());
					}
					if ((FOUND))
					{
						FOUND = nAssOcc.Equals(saassdet.ASS_OCC);
					}
					while ((FOUND))
					{
						if (saassdet.LINE_TYPE.Trim().Equals("S"))
						{
							samaster.Clear();
							samaster.WAREHOUSE = sWarehouse;
							samaster.CODE = saassdet.COMP_CODE;
							samaster.Find(ref FOUND, EQ, 1);
							if (!FOUND)
							{
								break;
							}
							if (samaster.ASSEMBLY.Equals("Y"))
							{
								// Go down the list, add stock availability and make a new row in the dt
								bRtn = true;
								decimal nQty = dValue * saassdet.QTY;
								nQty = nQty - samaster.AVAILABLE;
								// Offset nQty available in batched stock, if FIFO applies
								if (!samaster.TYPE.Equals("N"))
								{
									// Batched components are judged by single batches instead: if
									// one batch alone holds the full need nothing is added,
									// otherwise the full need, not the shortfall, is added.
									// Batches with 2 and 5 available against a need of 6 add 6.
									if (!samaster.ALLOC_METHOD.Equals("A") || samaster.TYPE.Equals("U"))
									{
										sabatch.Clear();
										sabatch.WAREHOUSE = samaster.WAREHOUSE;
										sabatch.STOCK_CODE = samaster.CODE;
										sabatch.Find(ref FOUND, GE, 1);
										if ((FOUND))
										{
											FOUND = sabatch.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
										}
										if ((FOUND))
										{
											FOUND = sabatch.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
										}
										while ((FOUND))
										{
											if (sabatch.AVAILABLE >= dValue * saassdet.QTY)
											{
												break;
											}
											sabatch.Find(ref FOUND, GT, 1);
											if ((FOUND))
											{
												FOUND = sabatch.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
											}
											if ((FOUND))
											{
												FOUND = sabatch.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
											}
										}
										if (FOUND)
										{
											nQty = 0.0m;
										}
										else
										{
											nQty = dValue * saassdet.QTY;
										}
									}
								}
								if (nQty > 0.0m)
								{
									addAssembly(ref dtAssemblies, saassdet.COMP_CODE, nQty, iNextLevel);
								}
							}
						}
						saassdet.Find(ref this.FOUND, GT, 1);
						if ((this.FOUND))
						{
							FOUND = saassdet.ASS_CODE.Trim().Equals(row["AssemblyCode"].ToString().Trim().Trim());
						}
						if ((this.FOUND))
						{
							FOUND = saassdet.ASS_BATCH.Trim().Equals(cAssBatch.Trim());
						}
						if ((this.FOUND))
						{
							FOUND = nAssOcc.Equals(saassdet.ASS_OCC);
						}
					}
				}
			}
			return bRtn;
		}

		/// <summary>
		/// Appends one code, quantity and level row to the work table.
		/// </summary>
		private void addAssembly(ref DataTable dtAssemblies, String sAssemblyCode, decimal dQuantity, int iLevel)
		{
			DataRow drRow = dtAssemblies.NewRow();
			drRow["AssemblyCode"] = sAssemblyCode;
			drRow["Quantity"] = dQuantity;
			drRow["Level"] = iLevel;
			dtAssemblies.Rows.Add(drRow);
		}

		/// <summary>
		/// Builds dQuantity of one assembly in sWarehouse and returns "OK" or an error text. Each
		/// stock component of the active version is taken out at batch, standard or average cost
		/// with outgoing saextdet and satrans rows, average-cost and stock-level updates; then the
		/// assembly comes in at the summed cost, and a batched assembly gets its new batch.
		/// Components are saved one by one, so a later error returns after earlier ones are already
		/// updated.
		/// </summary>
		internal String sBuildAssembly(
			String sWarehouse
			, String sStockCode
			, String sLocation
			, String sBatch
			, String sBatchDescription
			, String sTransferNumber
			, String sLineNumber
			, decimal dQuantity
			, String sReference
			, SYCLDMOD.SYCLDMOD sysCalendarModule
			)
		{
			decimal tNum = 0.00m;
			decimal.TryParse(sLineNumber, out tNum);
			String sComponentCode = string.Empty;
			String sComponentWarehouse = string.Empty;
			String sComponentBatch = string.Empty;
			String sComponentLocation = string.Empty;
			decimal nTot_extdet_cost = 0.00m;
			decimal dCost;
			decimal nCNSAC_C_Adj;
			bool bFound;
			decimal dqty = 0;

			// syscont is put on its first record when nothing is current, since the costing below
			// reads SO_COST and its flag strings.
			int intSyscont = syscont.RECNUM;
			if (intSyscont.Equals(0))
			{
				syscont.Clear();
				syscont.Find(ref this.FOUND, GE, 0);
			}

			samaster.Clear();
			samaster.CODE = sStockCode;
			samaster.WAREHOUSE = sWarehouse;
			samaster.Find(ref this.FOUND, EQ, 1);
			if (!FOUND)
			{
				return "Assembly not found in warehouse: " + sWarehouse;
			}
			// Batched assemblies, meaning not TYPE N and either unit items or a method other than
			// A, need a batch that does not exist yet.
			if (!samaster.TYPE.Equals("N"))
			{
				if (samaster.TYPE.Equals("U") || !samaster.ALLOC_METHOD.Equals("A"))
				{
					// Only build a new batch if this doesn't exist as it's probably a sub assembly
					if (sBatch.Trim().Equals(String.Empty))
					{
						// Without a batch the next number comes from the NEXTBUILDBATCH variable:
						// stored 1041 gives 1042, a missing variable gives 1001, and an unreadable
						// value gives 1 because TryParse sets 0. The new value is saved and
						// unlocked at once.
						int iLastBatch = 1000;
						sysvars.Clear();
						sysvars.NAME = "NEXTBUILDBATCH";
						sysvars.Find(ref this.FOUND, EQ, 1);
						if ((FOUND))
						{
							int.TryParse(sysvars.VALUE.Trim(), out iLastBatch);
						}
						iLastBatch++;
						sysvars.Reread();
						sysvars.VALUE = iLastBatch.ToString();
						sysvars.Save();
						sysvars.Unlock();
						sBatch = iLastBatch.ToString();
					}
					sabatch.Clear();
					sabatch.WAREHOUSE = sWarehouse;
					sabatch.STOCK_CODE = sStockCode;
					sabatch.BATCH = sBatch;
					// An existing batch of that number for this warehouse and item stops the build
					// before any stock changes; a NEXTBUILDBATCH number drawn above stays used.
					sabatch.Find(ref this.FOUND, EQ, 1);
					if ((FOUND))
					{
						return "Batch, " + sBatch + " for warehouse, " + sWarehouse + " stock code, " + sStockCode + " already exists";
					}
				}
			}
			// The active version is the first header at or after ACTIVE "Y" and this code; both
			// must match.
			saasshea.Clear();
			saasshea.ACTIVE = "Y";
			saasshea.ASS_CODE = sStockCode;
			saasshea.Find(ref this.FOUND, GE, 2);
			if ((FOUND))
			{
				FOUND = saasshea.ASS_CODE.Trim().Equals(sStockCode.Trim());
			}
			if ((FOUND))
			{
				FOUND = saasshea.ACTIVE.Trim().Equals("Y");
			}
			if (!FOUND)
			{
				return "No active assembly version found";
			}
			// Detail lines are walked for the header's code, batch and occurrence; none at all
			// returns an error.
			saassdet.Clear();
			saassdet.ASS_CODE = saasshea.ASS_CODE;
			saassdet.ASS_BATCH = saasshea.ASS_BATCH;
			saassdet.ASS_OCC = saasshea.ASS_OCC;
			bFound = false;
			saassdet.Find(ref bFound, GE, 1);
			if ((bFound))
			{
				bFound = saassdet.ASS_CODE.Trim().Equals(saasshea.ASS_CODE.Trim());
			}
			if ((bFound))
			{
				bFound = saassdet.ASS_BATCH.Trim().Equals(saasshea.ASS_BATCH.Trim());
			}
			if ((bFound))
			{
				bFound = saassdet.ASS_OCC.Equals(saasshea.ASS_OCC);
			}
			if (!bFound)
			{
				return "No Components found";
			}
			while ((bFound))
			{
				if (saassdet.LINE_TYPE.Trim().Equals("S"))
				{
					sComponentWarehouse = sWarehouse;
					sComponentCode = saassdet.LINE_DESCRIP.Trim().Length > 25 ? saassdet.LINE_DESCRIP.Substring(0, 25).Trim() : saassdet.LINE_DESCRIP.Trim();
					if (saassdet.FIXED_OH.Trim().Equals("Y"))
					{
						dqty = saassdet.QTY;
					}
					else
					{
						dqty = saassdet.QTY * dQuantity;
					}
				}
				else
				{
					sComponentCode = string.Empty;
				}
				if (!sComponentCode.Equals(string.Empty))
				{
					samaster.Clear();
					samaster.CODE = sComponentCode;
					samaster.WAREHOUSE = sComponentWarehouse;
					bFound = false;
					samaster.Find(ref bFound, EQ, 1);
					if (!bFound)
					{
						return "Component " + sComponentCode + " not found";
					}
					sabatch.Clear();
					sComponentBatch = string.Empty;
					sComponentLocation = string.Empty;
					// Batched components use the first batch in key order whose AVAILABLE covers
					// the whole quantity; finding none is an error.
					if (!samaster.TYPE.Equals("N"))
					{
						if (!samaster.ALLOC_METHOD.Equals("A") || samaster.TYPE.Equals("U"))
						{
							// Validate Assembly Components Available
							sabatch.Clear();
							sabatch.WAREHOUSE = samaster.WAREHOUSE;
							sabatch.STOCK_CODE = samaster.CODE;
							sabatch.Find(ref FOUND, GE, 1);
							if ((FOUND))
							{
								FOUND = sabatch.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
							}
							if ((FOUND))
							{
								FOUND = sabatch.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
							}
							while ((FOUND))
							{
								if (sabatch.AVAILABLE >= dqty)
								{
									break;
								}
								sabatch.Find(ref FOUND, GT, 1);
								if ((FOUND))
								{
									FOUND = sabatch.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
								}
								if ((FOUND))
								{
									FOUND = sabatch.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
								}
							}
							if (FOUND == false)
							{
								return "Not enough stock of batched item: " + samaster.CODE + " for this build of assembly: " + sStockCode;
							}
							sComponentBatch = sabatch.BATCH;
						}
					}
					// Location is the first one of that batch with enough free stock; a shortfall
					// is an error only for batched components, otherwise sastkloc.LOCATION is used
					// as it stands.
					sComponentLocation = samaster.LOCATION;
					if (!samaster.TYPE.Equals("N"))
					{
						sastkloc.Clear();
						sastkloc.WAREHOUSE = samaster.WAREHOUSE;
						sastkloc.STOCK_CODE = samaster.CODE;
						sastkloc.BATCH = sComponentBatch;
						sastkloc.Find(ref FOUND, GE, 1);
						if ((FOUND))
						{
							FOUND = sastkloc.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
						}
						if ((FOUND))
						{
							FOUND = sastkloc.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
						}
						if ((FOUND))
						{
							FOUND = sastkloc.BATCH.Trim().Equals(sComponentBatch.Trim());
						}
						while ((FOUND))
						{
							if (sastkloc.QUANTITY - sastkloc.ALLOCATED >= dqty)
							{
								break;
							}
							sastkloc.Find(ref FOUND, GT, 1);
							if ((FOUND))
							{
								FOUND = sastkloc.WAREHOUSE.Trim().Equals(samaster.WAREHOUSE.Trim());
							}
							if ((FOUND))
							{
								FOUND = sastkloc.STOCK_CODE.Trim().Equals(samaster.CODE.Trim());
							}
							if ((FOUND))
							{
								FOUND = sastkloc.BATCH.Trim().Equals(sComponentBatch.Trim());
							}
						}
						if (!FOUND)
						{
							if (!samaster.ALLOC_METHOD.Equals("A") || samaster.TYPE.Equals("U"))
							{
								return "Not enough stock in any location of item: " + samaster.CODE + " for this build of assembly: " + sStockCode;
							}
						}
						sComponentLocation = sastkloc.LOCATION;
					}

					// Update the Component averages
					nCNSAC_C_Adj = 0;
					try
					{
						samaster.Reread();
						// Cost per single unit times quantity, from the batch when one was found,
						// else standard cost under SO_COST "S", else average cost.
						if (sabatch.RECNUM > 0)
						{
							dCost = (sabatch.COST / samaster.COSTING_UNIT) * Math.Abs(dqty);
						}
						else if (syscont.SO_COST == "S")
						{
							dCost = (samaster.STANDARD_COST / samaster.COSTING_UNIT) * Math.Abs(dqty);
						}
						else
						{
							dCost = (samaster.AVERAGE_COST / samaster.COSTING_UNIT) * Math.Abs(dqty);
						}
						nTot_extdet_cost = nTot_extdet_cost + dCost;
						// The outgoing row records the assembly in the B_ fields and the component
						// as the stock item; TYPE N components are written with DUPLICATED "B",
						// others with "R".
						updateSoextdetBuild(
							sWarehouse.TrimEnd()
							, sStockCode.TrimEnd()
							, sComponentCode.TrimEnd()
							, sBatch
							, sLocation
							, sTransferNumber
							, sLineNumber.TrimEnd()
							, "B"
							, "O"
							, dCost
							, Math.Abs(dqty)
							, sReference
							, sComponentLocation
							, sComponentBatch
							, samaster.TYPE.Equals("N") ? "B" : "R"
							, sysCalendarModule
							);
						decimal nAvgCostOld;
						decimal nLastCostOld;
						decimal nOnHandOld;
						decimal nUnitCost;

						nAvgCostOld = samaster.AVERAGE_COST;
						nLastCostOld = samaster.LAST_COST;
						nOnHandOld = samaster.ON_HAND;
						// Unit cost is the line cost over the quantity, so a zero quantity throws
						// DivideByZeroException here, which the catch returns as the error text.
						// Under standard costing, TYPE Q items with method A go out at their
						// current average.
						nUnitCost = dCost / dqty;
						if (syscont.SO_COST.Equals("S") && samaster.TYPE.Equals("Q") && samaster.ALLOC_METHOD.Equals("A"))
						{
							nUnitCost = samaster.AVERAGE_COST;
						}
						Calc_New_Stock_Avg_Cost_Down(dqty, nUnitCost, ref nCNSAC_C_Adj);
						if (samaster.TYPE != "N")
						{
							samaster.MTD_COMP_QTY = samaster.MTD_COMP_QTY + dqty;
							samaster.YTD_COMP_QTY = samaster.YTD_COMP_QTY + dqty;
						}
						samaster.Save();
						if (samaster.TYPE != "N")
						{
							// The component's location loses the quantity through
							// updateStockLevel, and a batch used also loses it from AVAILABLE and
							// ON_HAND.
							updateStockLevel(
								sComponentWarehouse.TrimEnd()
								, sComponentCode.TrimEnd()
								, sComponentBatch.TrimEnd()
								, sComponentLocation.TrimEnd()
								, dqty * -1
								, dqty * -1
								, 0
								, true
								);
						}
						if (!sComponentBatch.TrimEnd().Equals(string.Empty))
						{
							sabatch.Reread();
							sabatch.AVAILABLE = sabatch.AVAILABLE - dqty;
							sabatch.ON_HAND = sabatch.ON_HAND - dqty;
							sabatch.Save();
							sabatch.Unlock();
						}
						// The cost-change row is completed and saved only when one was prepared
						// and SAVE_COST_CHANGE is set.
						if (Write_Cost_Change(nAvgCostOld, samaster.AVERAGE_COST, nLastCostOld, samaster.LAST_COST, sysCalendarModule) && SAVE_COST_CHANGE)
						{
							sacstchg.TRAN_TYPE = "SB";
							sacstchg.CHG_TYPE = "O";
							sacstchg.TRAN_NO = sTransferNumber;
							sacstchg.LINE_NO = Convert.ToDecimal(sLineNumber);
							sacstchg.ON_HAND = nOnHandOld;
							sacstchg.QUANTITY = dqty * -1;
							sacstchg.COST = dCost * -1;
							sacstchg.Save();
						}
						samaster.Unlock();
					}
					catch (Exception ex)
					{
						return ex.Message;
					}

					// End Comps from Stock Avg_cost
					if ((Math.Round(nCNSAC_C_Adj, 2, MidpointRounding.AwayFromZero) != 0))
					{
						// A non-zero adjustment from stock going negative is booked with the
						// transfer number and the parsed line number.
						Calc_New_Avg_Neg_Stock_Adjustment(nCNSAC_C_Adj, samaster.WAREHOUSE, sTransferNumber, tNum, ref nCNSAC_C_Adj, sysCalendarModule);
					}
				}

				bFound = false;
				saassdet.Find(ref bFound, GT, 1);
				if (!bFound || !saassdet.ASS_CODE.Trim().Equals(saasshea.ASS_CODE.Trim()) || !saassdet.ASS_BATCH.Trim().Equals(saasshea.ASS_BATCH.Trim()) || !saassdet.ASS_OCC.Equals(saasshea.ASS_OCC))
				{
					break;
				}
			}
			//End Comps Loop...
			// Go to assembly record for stock avg cost...
			bool bFound2 = false;
			samaster.Clear();
			samaster.CODE = sStockCode;
			samaster.WAREHOUSE = sWarehouse;
			// The second argument 1 here is the value of EQ.
			samaster.Find(ref bFound2, 1, 1);
			if (!bFound2)
			{
				return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
			}

			// set nNewOH to on_hand + qty
			decimal nAvgCostOld2;
			decimal nLastCostOld2;
			decimal nOnHandOld2;
			decimal nUnitCost2;

			nCNSAC_C_Adj = 0;

			try
			{
				samaster.Reread();
				// The incoming row is the assembly itself at the summed component cost, placed at
				// the caller's location and batch, with empty B_ fields.
				updateSoextdetBuild(
					sWarehouse
					, string.Empty
					, sStockCode.TrimEnd()
					, string.Empty
					, string.Empty
					, sTransferNumber
					, sLineNumber
					, "B"
					, "I"
					, nTot_extdet_cost
					, Math.Abs(dQuantity)
					, sReference
					, sLocation.TrimEnd()
					, sBatch.TrimEnd()
					, "R"
					, sysCalendarModule
					);
				nAvgCostOld2 = samaster.AVERAGE_COST;
				nLastCostOld2 = samaster.LAST_COST;
				nOnHandOld2 = samaster.ON_HAND;
				// The assembly's unit cost is total component cost over build quantity: components
				// costing 84 for a build of 12 give 7. Last cost is updated, standard cost is not.
				nUnitCost2 = nTot_extdet_cost / dQuantity;
				if (syscont.SO_COST.Equals("S") && samaster.TYPE.Equals("Q") && samaster.ALLOC_METHOD.Equals("A"))
				{
					nUnitCost2 = samaster.AVERAGE_COST;
				}
				// Update last cost but not standard cost
				Calc_New_Stock_Avg_Cost(dQuantity, nUnitCost2, false, true, ref nCNSAC_C_Adj);
				samaster.Save();
				if (samaster.TYPE != "N")
				{
					// Assemblies other than TYPE N gain the build quantity at the caller's
					// location and batch.
					updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), sBatch, sLocation, dQuantity, dQuantity, 0, false);
				}
				if (Write_Cost_Change(nAvgCostOld2, samaster.AVERAGE_COST, nLastCostOld2, samaster.LAST_COST, sysCalendarModule) && SAVE_COST_CHANGE)
				{
					sacstchg.TRAN_TYPE = "SB";
					sacstchg.CHG_TYPE = "I";
					sacstchg.TRAN_NO = sTransferNumber;
					sacstchg.LINE_NO = tNum;
					sacstchg.ON_HAND = nOnHandOld2;
					sacstchg.QUANTITY = dQuantity;
					sacstchg.COST = nTot_extdet_cost;
					sacstchg.Save();
				}
				samaster.Unlock();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}

			// End Assy from Stock Avg Cost
			if ((Math.Round(nCNSAC_C_Adj, 2, MidpointRounding.AwayFromZero) != 0))
			{
				Calc_New_Avg_Neg_Stock_Adjustment(nCNSAC_C_Adj, samaster.WAREHOUSE, sTransferNumber, tNum, ref nCNSAC_C_Adj, sysCalendarModule);
			}

			// Batched assemblies get their new batch record, keyed and dated like the saextdet row
			// just written.
			if (Locns_For_Batches())
			{
				decimal nRcvSeqno = 0.0M;
				sabatch.Clear();
				sabatch.WAREHOUSE = saextdet.WAREHOUSE;
				sabatch.STOCK_CODE = saextdet.STOCK_CODE;
				sabatch.DATE_RCVD = saextdet.DATE;
				sabatch.RCVD_SEQ = 999999;
				// RCVD_SEQ is one more than the last batch of the same item received the same day,
				// found with LT just below sequence 999999, and 0 when there is none; a batch at
				// sequence 2 that day makes this one 3.
				sabatch.Find(ref FOUND, LT, 2);
				if ((FOUND))
				{
					if((sabatch.WAREHOUSE.Equals(saextdet.WAREHOUSE) && sabatch.STOCK_CODE.Equals(saextdet.STOCK_CODE)))
					{
						if(sabatch.DATE_RCVD.Equals(saextdet.DATE))
						{
							nRcvSeqno = sabatch.RCVD_SEQ;
							nRcvSeqno = nRcvSeqno + 1.00M;
						}	
					}
				}

				sabatch.Clear();
				sabatch.WAREHOUSE = saextdet.WAREHOUSE;
				sabatch.STOCK_CODE = saextdet.STOCK_CODE;
				if (!sBatchDescription.Trim().Equals(String.Empty))
				{
					sabatch.DESCRIPTION = sBatchDescription;
				}
				else
				{
					sabatch.DESCRIPTION = sReference;
				}
				sabatch.DATE_RCVD = saextdet.DATE;
				sabatch.RCVD_SEQ = nRcvSeqno;
				sabatch.BATCH = sBatch;
				sabatch.SOURCE = "WT";
				sabatch.REFERENCE = sTransferNumber;
				sabatch.EXPIRY_DATE = Convert.ToDateTime("1900-01-01");
				// COST is per costing unit; ON_HAND and AVAILABLE are those of the whole build.
				sabatch.COST = System.Math.Round((nTot_extdet_cost / dQuantity) * samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
				sabatch.ON_HAND = dQuantity;
				sabatch.AVAILABLE = dQuantity;
				sabatch.CONV_FACTOR = 1.0M;
				sabatch.Save();
			}
			//end build batch in sabatch..
			return "OK";
		}

		/// <summary>
		/// Adds dOnHandQuantity to QUANTITY and dAllocatedQuantity to ALLOCATED of one location
		/// with a single UPDATE in the current transaction. When no row matches, the record is
		/// looked up and otherwise created from the keys, so building 5 into a new location creates
		/// QUANTITY 5 and ALLOCATED 0, and a component taken from a missing location creates a
		/// negative QUANTITY. It always returns "OK".
		/// </summary>
		private String updateStockLevel(
			String sWarehouse
			, String sStockCode
			, String sBatch
			, String sLocation
			, decimal dOnHandQuantity
			, decimal dAvailableQuantity
			, decimal dAllocatedQuantity
			, bool bComponent
			)
		{
			decimal nExist;
			bool bEnterNew;
			sSQLUpdate.Length = 0;
			sSQLUpdate.Append("UPDATE sastkloc SET ");
			sSQLUpdate.Append("[ALLOCATED] = [ALLOCATED] + @Param1, [QUANTITY] = [QUANTITY] + @Param2 ");
			sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [STOCK_CODE] = @Param4 AND [BATCH] = @Param5 AND [LOCATION] = @Param6");
			int iRow;
			// Values are bound @Param1 to @Param6 in this order, matching the statement:
			// allocated, quantity, warehouse, stock code, batch, location.
			iRow = ExecuteNonQuery(sSQLUpdate.ToString(),
				new object[]{dAllocatedQuantity,
						dOnHandQuantity,
						sWarehouse,
						sStockCode,
						sBatch,
						sLocation});
			if (iRow == 0) // If no records updated then insert a new record
			{
				decimal buildDqty;
				bEnterNew = false;
				buildDqty = 0;
				nExist = 0.00M;
				sastkloc.Clear();
				sastkloc.WAREHOUSE = sWarehouse;
				sastkloc.STOCK_CODE = sStockCode;
				sastkloc.BATCH = sBatch;
				sastkloc.LOCATION = sLocation;
				sastkloc.Find(ref bEnterNew, EQ, 1);
				if (bEnterNew)
				{
					// A record found after the update missed is reread, and its current values are
					// carried forward before the change is added.
					sastkloc.Reread();
					buildDqty = sastkloc.QUANTITY;
					nExist = sastkloc.ALLOCATED;
				}
				else
				{
					buildDqty = 0;
					nExist = 0;
				}

				//get the sum of ondhand,on credit,in transit,allocated
				buildDqty = buildDqty + dOnHandQuantity;
				nExist = nExist + dAllocatedQuantity;
				sastkloc.QUANTITY = buildDqty;
				sastkloc.ALLOCATED = nExist;
				sastkloc.Save();
			}
			return "OK";
		}

		/// <summary>
		/// Writes one build movement as an saextdet row and a satrans ST row with the same transfer
		/// number, line, warehouse, stock code, quantity and cost, both dated today rather than by
		/// the calendar module. The line number is parsed from sLineNumber and is 0 when it is not
		/// a number.
		/// </summary>
		private String updateSoextdetBuild(String sWarehouse, String sAssCode, String sStockCode, String sBatch,
			String sLocation, String sTransferNumber, String sLineNumber, String sType, String sInOut, decimal dCost,
			decimal dQuantity, string sReference, string sThisLocation, String sThisBatch, String sDuplicated, SYCLDMOD.SYCLDMOD calendarModule)
		{
			decimal nLine = new decimal(0, 0, 0, false, 2);
			decimal.TryParse(sLineNumber, out nLine);
			// Component AvgCost->Assembly AvgCost
			// 		do the extdet
			saextdet.Clear();
			saextdet.TYPE = sType;
			saextdet.TRAN_TYPE = string.Empty;
			saextdet.IN_OUT = sInOut;
			saextdet.DATE = System.DateTime.Today.Date;
			saextdet.TRAN_NO = sTransferNumber;
			saextdet.LINE_NO = nLine;
			saextdet.SUB_LINE = new decimal(0, 0, 0, false, 2);
			// Component rows, called with sAssCode, record the assembly's warehouse, code,
			// location and batch in the B_ fields; the assembly's own row is called with those
			// empty. Every row of a line gets SUB_LINE 0.
			saextdet.B_WAREHOUSE = sAssCode == "" ? "" : sWarehouse;
			saextdet.B_STOCK_CODE = sAssCode;
			saextdet.B_LOCATION = sLocation;
			saextdet.B_BATCH = sAssCode == "" ? "" : sBatch;
			saextdet.WAREHOUSE = sWarehouse;
			saextdet.STOCK_CODE = sStockCode;
			saextdet.BATCH = sThisBatch;
			saextdet.LOCATION = sThisLocation;
			saextdet.REFERENCE = sReference;
			saextdet.QUANTITY = dQuantity;
			saextdet.COST = dCost;
			saextdet.PERIOD = calendarModule.CLENDAR_SA_PERIOD;
			saextdet.YEAR = calendarModule.CLENDAR_SA_FIN_YEAR;
			saextdet.OPERATOR = "WEBIMPORT";
			saextdet.DUPLICATED = sDuplicated;
			// new decimal(1100, 0, 0, false, 2) is 11.00, and new decimal(0, 0, 0, false, 2) above
			// is 0.00 with a scale of two.
			saextdet.EDIT_STATUS = new decimal(1100, 0, 0, false, 2);
			saextdet.Save();


			// Create the StockTrans file record 
			satrans.Clear();
			satrans.TYPE = "ST";
			satrans.DATE = System.DateTime.Today.Date;
			satrans.TRAN_NO = sTransferNumber;
			satrans.LINE_NO = nLine;
			satrans.WAREHOUSE = sWarehouse;
			satrans.CODE = sStockCode;
			satrans.REFERENCE = "#R" + sTransferNumber;
			satrans.QTY = dQuantity;
			satrans.COST = dCost;
			// Outgoing rows (sInOut "O") get statuses 1 to 2, incoming rows 0 to 1.
			satrans.FROM_STATUS = sInOut.Equals("O") ? 1 : 0;
			satrans.TO_STATUS = sInOut.Equals("O") ? 2 : 1;
			satrans.EDIT_STATUS = new decimal(1100, 0, 0, false, 2);
			satrans.Save();
			return "OK";
		}
		#endregion


		#region ITaxDataLayer
		/// <summary>
		/// Explicit ITaxDataLayer members return the table objects and four lookups. Several of
		/// these tables are created only by InitialiseRequest, so after Request_OpenTables alone
		/// they return null.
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
	//END ETDataLayer
}
