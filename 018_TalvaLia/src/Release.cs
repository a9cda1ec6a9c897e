/*
 * Validates an imported warehouse-transfer release and then posts it against the transfer records,
 * returning errors in a table and the release report as bytes. Initialise must succeed first;
 * ValidateData then checks the options, header and lines, and Import runs it in locking mode
 * before any posting. Import may split partly allocated lines in direct mode, then reallocates
 * stock, posts stock, cost and overhead figures, and can raise inter-branch AR and AP invoices or
 * DD/DJ journals. It then marks lines as sent and fills dsRelease for printing. Almost all state
 * is held in _data, whose record cursors are positioned by one method's Find calls and read by the
 * next, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Brarara;

using ETFReportHandler;

namespace TalvaLia
{
    public partial class Release
    {
		/// <summary>
		/// Shared data layer for the release transfer type. It holds the READ_ values taken from
		/// the import, the control flags and every record cursor (sawathea, sawatdet, samaster and
		/// so on), so most private methods act on whichever record the last Find or Reread left
		/// current.
		/// </summary>
		private ETDataLayer _data = new ETDataLayer(Transfer_Type.Release);
        /// <summary>
        /// Report dataset whose tables come from SAWARREL.xsd in Initialise; the WriteReleaseReport
        /// methods append rows to it and PrintRelease hands it to the report handler.
        /// </summary>
        private DataSet dsRelease = new DataSet();
        /// <summary>
        /// Set from the last argument of Initialise; when false, Import still posts everything but
        /// returns null instead of a PDF.
        /// </summary>
        private bool bPrintReleaseReport = true;

        /// <summary>
        /// Number of the AR invoice being built; blank means none is open, and
        /// Make_Invoice_This_Line starts a new invoice when it finds it blank.
        /// </summary>
        private string INVOICE_NO = string.Empty;
        /// <summary>
        /// Warehouse the release comes from. The first checked line sets it in non-direct
        /// validation, later lines must match it, and it is written into invoice, AP and overhead
        /// descriptions.
        /// </summary>
        private string REL_WH = string.Empty;
        /// <summary>
        /// Today's date when the object is built; it is used as the raised date for invoices, AP
        /// lines and journals, while READ_DATE_SENT is used for stock and send dates.
        /// </summary>
        private DateTime DATE_RELEASED = DateTime.Now.Date;

        /// <summary>
        /// Journal numbers for the DD and DJ pair. Blank makes Update_WT_Dissec_Release_CL allocate
        /// a new header; Import clears them before the report loop and again on each branch change
        /// in direct multi mode.
        /// </summary>
        private string DR_JOURNAL = string.Empty;
        private string CR_JOURNAL = string.Empty;

        /// <summary>
        /// Full path to the report template, resolved on the first print and reused by later prints
        /// from the same object.
        /// </summary>
        private string sReportTemplate = string.Empty;

		// Sqlcruncher Conditional IN field etc. settings...
		private const int NOTUSED = 0;
		/// <summary>
		/// Search modes for Find. The literal 5 and 6 passed to Find elsewhere in this class have
		/// the same values as GT and GE.
		/// </summary>
		private const int EQ = 1;
		private const int NE = 2;
		private const int LT = 3;
		private const int LE = 4;
		private const int GT = 5;
		private const int GE = 6;

		// General Data
		bool FOUND = false;

		/// <summary>
		/// Set only at the end of a successful Initialise; ValidateData refuses with C700 while it
		/// is false.
		/// </summary>
		private bool bReleaseInitialised = false;

		/// <summary>
		/// Read from the header only in direct mode; when false in direct multi mode, REL_WH is
		/// taken from the first detail line.
		/// </summary>
		private bool IS_MULTI_FROM_WH = false;


		// Tax releated variables
		int iTAXHEADERDATAAR = 0;
		/// <summary>
		/// Slot handles from Tax.sstArgAlloc. AR and AP each have their own header, detail and def1
		/// slots over the same shared Tax tables, so sstArgGet with a handle reloads that side's
		/// data before each tax call. All seven are freed near the end of Import.
		/// </summary>
		int iTAXDETAILDATAAR = 0;
		int iTAXDETAILDEF1AR = 0;
		int iTAXHEADERDATAAP = 0;
		int iTAXDETAILDATAAP = 0;
		int iTAXDETAILDEF1AP = 0;
		int iTAXTYPE = 0;

		/// <summary>
		/// Overhead working values. ACCUM sums the distribution basis (weight, volume or cost), and
		/// COST first sums line costs, then holds the amount to distribute. During invoicing COST
		/// is reused as the running overhead for the open invoice.
		/// </summary>
		decimal OVHEAD_ACCUM;
		decimal OVHEAD_COST;
		string OVHEAD_TYPE;
		decimal OVHEAD_PER;
		decimal OVHEAD_VALUE;

		/// <summary>
		/// Last warehouse and branch seen, used in direct multi mode to detect when the next line
		/// starts a new invoice or a new journal pair.
		/// </summary>
		private string LAST_REL_WH = string.Empty;
		private string LAST_REL_BRANCH = string.Empty;
		/// <summary>
		/// Running line number on the open AR invoice or DR journal; it is reset to 0 when a new
		/// invoice or DR journal header is set up.
		/// </summary>
		private decimal AR_LINE_NO = 0;
		/// <summary>
		/// Outputs of the latest tax calculation; callers read them right after
		/// Calc_Save_Tax_AR_Line or the AP tax calls, before the next calculation overwrites them.
		/// </summary>
		private decimal THIS_GROSS_AR = 0;
		private decimal THIS_DISC_AR = 0;
		private decimal THIS_TAX_AR = 0;
		private decimal THIS_NETT_AR = 0;
		private decimal THIS_GROSS_AP = 0;
		private decimal THIS_DISC_AP = 0;
		private decimal THIS_TAX_AP = 0;
		private decimal THIS_NETT_AP = 0;
		/// <summary>
		/// True when debtors and stock are both in a later period than creditors; AP postings then
		/// go to the next creditors period and to the future buckets.
		/// </summary>
		private bool AP_FUTURE = false;
		/// <summary>
		/// Set when any line on the open invoice also needs an AP side, so Do_OVHEAD_Line knows to
		/// add the AP overhead line.
		/// </summary>
		private bool DO_AP_OVHEAD_LINE = false;
		/// <summary>
		/// Whether creditors is installed, taken from syscont CR_INSTALL; without it no AP side is
		/// ever created.
		/// </summary>
		private bool CREDITORS = false;
		/// <summary>
		/// Results of Check_Transaction_Create_Conditions for the current line; each call clears
		/// all three first, so they reflect only the most recent line.
		/// </summary>
		private bool DR_INV_CONDS = false;
		private bool CR_INV_CONDS = false;
		private int JRNL_CONDS = 0;
		/// <summary>
		/// Document options from TRANSACTION_TYPE: 'I' sets WHT_CREATE_I for invoices, 'J' sets
		/// WHT_CREATE_J to "Y" for journals, and 'N' leaves neither set.
		/// </summary>
		private bool WHT_CREATE_I = false;
		private string WHT_CREATE_J = string.Empty;
		private string REL_BRANCH = string.Empty;

		#region Public Methods...

        /// <summary>
		/// Initialises the Release Receipt object for EXE Use.
		/// </summary>
		/// <returns>String: Returns "OK" or a error message.</returns>
        public string Initialise()
        {
			// Launch from Executable...
			string sPathToProductionXML = Path.GetDirectoryName( Application.ExecutablePath );
			// Uses the executable's folder for the XML, schema and template paths, with no forced
			// template and printing on.
			return Initialise( sPathToProductionXML, sPathToProductionXML, sPathToProductionXML, string.Empty, true );
		} // Initialise()...

        /// <summary>
		/// Initialises the Release Receipt object.
		/// </summary>
        /// <param name="sTemplate">Release Report Template. If not null, then will force this template to be used.</param>
		/// <returns>String: Returns "OK" or a error message.</returns>
		public string Initialise( string sTemplate )
		{
			// Launch from Executable...
			string sPathToProductionXML = Path.GetDirectoryName( Application.ExecutablePath );
			// Same as the parameterless form, but a non-blank sTemplate is checked to exist in the
			// executable's folder and then overrides the stored form setting.
			return Initialise( sPathToProductionXML, sPathToProductionXML, sPathToProductionXML, sTemplate, true );
        } // Initialise()...

        /// <summary>
		/// Initialises the Release Receipt object.
		/// </summary>
		/// <param name="sPathToProductionXML">Directory of XML file if Import options do not specify Nexus location.</param>
		/// <param name="sPathToXMLSchema">Directory of XML Schemas.</param>
        /// <param name="sPathToTemplate">Directory of Reporting Templates.</param>
		/// <returns>String: Returns "OK" or a error message.</returns>
		public string Initialise( string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate )
		{
			// Forwards with no forced template and printing on.
			return Initialise( sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, string.Empty, true );
		} // Initialise()...

        /// <summary>
		/// Initialises the Release Receipt object.
		/// </summary>
		/// <param name="sPathToProductionXML">Directory of XML file if Import options do not specify Nexus location.</param>
		/// <param name="sPathToXMLSchema">Directory of XML Schemas.</param>
		/// <param name="sPathToTemplate">Directory of Reporting Templates.</param>
		/// <param name="sTemplate">Release Report Template. If not null, then will force this template to be used.</param>
        /// <returns>String: Returns "OK" or a error message.</returns>
		public string Initialise( string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate )
		{
			// Forwards with printing on.
			return Initialise( sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, sTemplate, true );
        } // Initialise()...

        /// <summary>
		/// Initialises the Release Receipt object.
		/// </summary>
        /// <param name="sPathToProductionXML">Directory of XML file if Import options do not specify Nexus location.</param>
        /// <param name="sPathToXMLSchema">Directory of XML Schemas.</param>
        /// <param name="sPathToTemplate">Directory of Reporting Templates.</param>
		/// <param name="sTemplate">Release Report Template. If not null, then will force this template to be used.</param>
		/// <param name="bPrintReport">Specifies if print a release report.</param>
		/// <returns>String: Returns "OK" or a error message.</returns>
		public string Initialise( string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate, bool bPrintReport )
		{
			// The paths are stored on _data because ValidateData, SetReportTemplate and
			// PrintRelease read them later, not the arguments.
			_data.NEXUS_PATH	= sPathToProductionXML;
			_data.SCHEMA_PATH	= sPathToXMLSchema;
			_data.TEMPLATE_PATH	= sPathToTemplate;
			_data.TEMPLATE_PASSED = sTemplate;

            // Load the Schema File into the Template Device....
            dsRelease.Clear();
            // ReadXmlSchema throws if the file cannot be read, and that exception reaches the
            // caller; the count check catches a schema that loads but defines no tables.
            dsRelease.ReadXmlSchema( _data.SCHEMA_PATH + @"\SAWARREL.xsd" );
			if( dsRelease.Tables.Count <= 0 )
			{
				return "Error loading Schema File (SAWARREL.xsd)";
			}

            // Only a non-blank template name is checked. Path.Combine returns the second part
            // unchanged when it is rooted, so an absolute template path is checked as given.
            if (!StringEx.IsBlank(_data.TEMPLATE_PASSED) && !File.Exists(Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED)))
            {
						return "Error: Specified Release Report Template does not exist in the specified Template Folder: '" + Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED) + "'";
            }

            // The ready flag and print choice are set only after both checks pass, so a failed
            // call returns its message without changing them.
            bReleaseInitialised = true;
			bPrintReleaseReport = bPrintReport;
			return "OK";
		} // Initialise()...

		/// <summary>
		/// Validate the data for the receipt.
		/// </summary>
		/// <param name="dsImport">Import DataSet that holds the data to be imported.</param>
		/// <returns>Errors as datatable that can be bound to datagrid.</returns>
		public DataTable ValidateData( DataSet dsImport )
		{
			// Public form: no record locking and not direct, so the header ACTIVE flag is never
			// touched and nothing is written to the transfer.
			return ValidateData( dsImport, false, false );
		} // ValidateData()...

        private DataTable ValidateData( DataSet dsImport, bool bLock)
        {
            return ValidateData(dsImport, bLock, false);
        }

        /// <summary>
        /// Core validation shared with Import. Errors accumulate in _data.dtErrors and come back as
        /// a table, where an empty table means valid. With bLock the header is claimed by setting
        /// ACTIVE to "Y"; it is released again on errors or an exception, but left claimed on
        /// success for Import to clear.
        /// </summary>
        private DataTable ValidateData( DataSet dsImport, bool bLock, bool bDirect)
        {
			_data.LOCK_RECORDS = bLock;
            _data.DIRECT = bDirect;
            // DIRECT_MULTI is set equal to DIRECT here, so the later checks on either flag agree
            // for this run.
            _data.DIRECT_MULTI = _data.DIRECT;

			REL_WH = "";

			// Records whether this run set ACTIVE to "Y", so the error and exception paths reset
			// the flag only when this run set it.
			_data.CHANGED_ACTIVE_FALG = false;
            try
            {
				if( bReleaseInitialised == false )
				{
					_data.WriteError( "C700 Initialise method has not been called" );
					return _data.GetReturnDT();
				}

				// Check we've got a connection to Nexus...
				_data.InitialiseRequest(_data.NEXUS_PATH);
				if( _data.dtErrors.Rows.Count > 0 )
				{
					return _data.GetReturnDT();
				}

				//****************************************
				// OPTIONS...
				//****************************************
				if( dsImport.Tables["OPTIONS"].Rows.Count < 1 )
				{
					_data.WriteError( "E100 No records in Import Options", "OPTIONS" );
					return _data.GetReturnDT();
				}

				// Only the first OPTIONS row is read.
				DataRow rOptions = dsImport.Tables["OPTIONS"].Rows[0];

                // DIRECT always uses 'S', overriding the XML value which will generally read 'D'...
				if( _data.DIRECT == true )
				{
					_data.READ_TRANSFER_TYPE = @"S";
				}
				else
				{
					_data.READ_TRANSFER_TYPE = rOptions.GetString( "TRANSFER_TYPE" );
					if( _data.READ_TRANSFER_TYPE.CompareTo( @"S" ) != 0 )
					{
						_data.WriteError( "E101 This Import is not a Release", "OPTIONS" );
						return _data.GetReturnDT();
					}
				}

				// Called once the transfer type is settled, before any header or line checks.
				_data.SET_INCREPS_VARIABLES( _data.READ_TRANSFER_TYPE );
				//****************************************
				// END OF OPTIONS...
				//****************************************

				//****************************************
				// HEADER...
				//****************************************
				if( dsImport.Tables["HEADER"].Rows.Count < 1 )
				{
					// Exactly one header row is accepted; zero gives E102 and two or more give
					// E103.
					_data.WriteError( "E102 No records in Import Header", "HEADER" );
					return _data.GetReturnDT();
				}
				if( dsImport.Tables["HEADER"].Rows.Count > 1 )
				{
					_data.WriteError( "E103 There must not be more than 1 record in the Import Header", "HEADER" );
					return _data.GetReturnDT();
				}

				// Check memory variables of detail and don't go on to validate lines if errors...
				if( dsImport.Tables["LINES"].Rows.Count < 1 )
				{
					// Validation stops at once if there are no lines, so the per-line loop below
					// always has at least one row.
					_data.WriteError( "E104 No records in Import Lines", "LINES" );
					return _data.GetReturnDT();
				}

				// These option flags are compared only with "Y", so any other value, blank
				// included, counts as not provided.
				_data.READ_ALLOCATE_STOCK		= rOptions.GetString( "ALLOCATE_STOCK" );
				_data.READ_LOCATIONS_PROVIDED	= rOptions.GetString( "LOCATIONS_PROVIDED" );
				_data.READ_BATCHES_PROVIDED		= rOptions.GetString( "BATCHES_PROVIDED" );
				_data.READ_OVERHEADS_TYPE		= rOptions.GetString( "OVERHEADS_TYPE" );
				_data.READ_TRANSACTION_TYPE		= rOptions.GetString( "TRANSACTION_TYPE" );
				_data.READ_DATE_SENT			= rOptions.GetDateTime( "DATE_SENT" );

				// Declaring locations or batches as provided requires at least one row in that
				// table; whether each line has its own child rows is checked in the lines loop.
				if( _data.READ_LOCATIONS_PROVIDED.CompareTo( @"Y" ) == 0 && dsImport.Tables["LOCATIONS"].Rows.Count < 1 )
				{
					_data.WriteError( "E105 No records in Import Locations", "LOCATIONS" );
					return _data.GetReturnDT();
				}
				if( _data.READ_BATCHES_PROVIDED.CompareTo( @"Y" ) == 0 && dsImport.Tables["BATCHES"].Rows.Count < 1 )
				{
					_data.WriteError( "E106 No records in Import Batches", "BATCHES" );
					return _data.GetReturnDT();
				}

				// A date equal to NEXUS_NULL_DATE counts as not sent.
				if( _data.READ_DATE_SENT.CompareTo( _data.NEXUS_NULL_DATE ) == 0 )
				{
					_data.WriteError( "E119 Date Sent not specified", "OPTIONS" );
					return _data.GetReturnDT();
				}
				
				// Overhead type must be one of D, P or N, and transaction type one of I, J or N.
				if( !StringEx.In( _data.READ_OVERHEADS_TYPE, 1, @"DPN" ) )
				{
					_data.WriteError( "E107 Overhead Type in Import Options must be 'D', 'P' or 'N'", "OPTIONS" );
					return _data.GetReturnDT();
				}
				if( !StringEx.In( _data.READ_TRANSACTION_TYPE, 1, @"IJN" ) )
				{
					_data.WriteError( "E108 Transaction Type in Import Options must be 'I', 'J' or 'N'", "OPTIONS" );
					return _data.GetReturnDT();
				}
				// Per-line overheads ('P') are accepted only when an invoice or journal will be
				// made; 'P' with transaction type 'N' gives E109.
				if( StringEx.In( _data.READ_OVERHEADS_TYPE, 1, @"P" ) && !StringEx.In( _data.READ_TRANSACTION_TYPE, 1, @"IJ" ) )
				{
					_data.WriteError( "E109 Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable", "OPTIONS" );
					return _data.GetReturnDT();
				}

				// syscont supplies the picking, multi-location, multi-warehouse, creditors and
				// period settings read below.
				if( _data.Find_Syscont() == false )
				{
					_data.WriteError( "N800 Unable to find SYSCONT record" );
					return _data.GetReturnDT();
				}

                DataRow rHeader = dsImport.Tables["HEADER"].Rows[0];

				_data.READ_TRANSFER_NO = rHeader.GetString( "TRANSFER_NO" );
				// Find_Sawathea both checks that the transfer exists and makes it the current
				// header. ValidStringField checks the value and its length against 8 and fills
				// sErrorMessage, and ValidField writes that message against HEADER row 0 and
				// returns false.
				if( _data.ValidField( _data.ValidStringField( "E110 Transfer No.", _data.READ_TRANSFER_NO, 8, _data.Find_Sawathea( _data.READ_TRANSFER_NO ), ref _data.sErrorMessage ), _data.sErrorMessage, "HEADER", 0 ) == false )
				{
					return _data.GetReturnDT();
				}

				if( _data.DIRECT == false )
				{
					// When the 15th character of SA_SPARE is "Y" (padding makes a short value read
					// as not set), an unpicked header (status 1) gives E111. Validation then
					// carries on, unlike the status 7 and 9 checks that return.
					if( _data.syscont.SA_SPARE.PadRight(15).Substring(14, 1).CompareTo( @"Y" ) == 0 )
					{
						if( _data.sawathea.STATUS == 1 )
						{
							_data.WriteError( "E111 Transfer has not been picked", "HEADER" );
						}
					}
				}

				if( _data.sawathea.STATUS == 7 )
				{
					_data.WriteError( "E112 This Transfer has been fully received", "HEADER" );
					return _data.GetReturnDT();
				}

				if( _data.sawathea.STATUS == 9 )
				{
					_data.WriteError( "E113 This Transfer has been cancelled", "HEADER" );
					return _data.GetReturnDT();
				}

				// The destination warehouse is also copied to READ_WAREHOUSE for the data layer's
				// later use.
				_data.READ_TO_WAREHOUSE = rHeader.GetString( "TO_WAREHOUSE" );
				if( _data.ValidField( _data.ValidStringField( "E114 To Warehouse", _data.READ_TO_WAREHOUSE, 5, _data.Find_Sawhouse( _data.READ_TO_WAREHOUSE ), ref _data.sErrorMessage ), _data.sErrorMessage, "HEADER", 0 ) == false )
				{
					return _data.GetReturnDT();
				}
				_data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;

				_data.READ_TO_BRANCH = rHeader.GetString( "TO_BRANCH" );
				if( _data.ValidField( _data.ValidStringField( "E115 To Branch", _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch( _data.READ_TO_BRANCH ), ref _data.sErrorMessage ), _data.sErrorMessage, "HEADER", 0 ) == false )
				{
					return _data.GetReturnDT();
				}

				// MULTI_LOCATION comes from the 9th character of SA_SPARE, padded the same way as
				// the picking flag.
				CREDITORS = _data.syscont.CR_INSTALL.CompareTo( @"Y" ) == 0;
				_data.MULTI_LOCATION = _data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo( @"Y" ) == 0;
				_data.MULTI_WAREHOUSE = _data.syscont.SO_MULTI_WHSE.CompareTo( @"Y" ) == 0;

                // Releases require multi-warehouse, and without it nothing further is checked.
                if (_data.MULTI_WAREHOUSE == false)
                {
                    _data.WriteError("E116 Multi-Warehouse not in use" );
                    return _data.GetReturnDT();
                }

				// WHT_CREATE_J is kept as "Y" or "N" and WHT_CREATE_I as a bool; transaction type
				// 'N' leaves both off, and Check_Transaction_Create_Conditions then returns at
				// once.
				WHT_CREATE_J = _data.READ_TRANSACTION_TYPE.CompareTo( "J" ) == 0 ? "Y" : "N";
                WHT_CREATE_I = _data.READ_TRANSACTION_TYPE.CompareTo( "I" ) == 0;

				if( CREDITORS )
				{
					if( WHT_CREATE_I )
					{
						// Period keys are year * 100 + period so they compare in order; for
						// example year 5 period 12 gives 512, which is less than year 6 period 1
						// at 601.
						decimal dfTranDate = (_data.syscont.CR_FIN_YEAR * 100) + _data.syscont.CR_PERIOD;
						decimal dfDrTranDate = (_data.syscont.DR_FIN_YEAR * 100) + _data.syscont.DR_PERIOD;
						decimal dfStockTranDate = (_data.syscont.SA_FIN_YEAR * 100) + _data.syscont.SA_PERIOD;
						// AP_FUTURE needs both debtors and stock to be ahead of creditors. It is
						// then allowed only when CR_ALLOW_FUTURE is 'Y' or 'A', and otherwise
						// validation stops with E117.
						AP_FUTURE = ((dfDrTranDate > dfTranDate) && (dfStockTranDate > dfTranDate));
						if( AP_FUTURE && !StringEx.In( _data.syscont.CR_ALLOW_FUTURE, 1, @"YA" ) )
						{
							_data.WriteError( "E117 Creditors are in a prior period to Debtors and Stock" );
							return _data.GetReturnDT();
						}
					}
				}

				// In locking mode the header is reread and rejected if another session has already
				// set ACTIVE. Otherwise this run sets ACTIVE to "Y", saves and unlocks, records
				// that it changed the flag, and rereads so Import starts from the saved copy.
				if( _data.LOCK_RECORDS )
				{
					_data.sawathea.Reread();
					if( _data.sawathea.ACTIVE.CompareTo( @"Y" ) == 0 )
					{
						_data.sawathea.Unlock();
						_data.WriteError( "E118 Transfer was accessed by another user", "HEADER" );
						return _data.GetReturnDT();
					}
					_data.sawathea.ACTIVE = "Y";
					_data.sawathea.Save();
					_data.sawathea.Unlock();

					_data.CHANGED_ACTIVE_FALG = true;

					_data.sawathea.Reread();
				}
				//****************************************
				// END OF HEADER...
				//****************************************

				//****************************************
				// LINES...
				//****************************************
				bool VALID_STOCK_CODE;
				bool VALID_FROM_WAREHOUSE;
                bool VALID_STOCK = false;

				// REL_WH and REL_BRANCH start blank for non-direct runs so the first valid line
				// sets them. In direct runs REL_WH stays blank here and Import fills it.
				if( _data.DIRECT == false )
				{
					REL_WH = "";
					REL_BRANCH = "";
				}

				// Each failing line writes its error and moves to the next row with continue, so
				// one run reports problems on every line, not just the first.
				for( int row = 0; row < dsImport.Tables["LINES"].Rows.Count; row++ )
				{
					DataRow rLines = dsImport.Tables["LINES"].Rows[row];

					// Every line must name the transfer given in the header.
					if( rLines.GetString( "TRANSFER_NO" ).CompareTo( _data.READ_TRANSFER_NO ) != 0 )
					{
						_data.WriteError( "E200 Transfer Number must be the same on all line", "LINES", row );
						continue;
					}

					_data.READ_LINE_NO	= rLines.GetDecimal( "LINE_NO" );
					_data.READ_FROM_WAREHOUSE = rLines.GetString( "FROM_WAREHOUSE" );
					_data.READ_FROM_BRANCH = rLines.GetString( "FROM_BRANCH" );
					_data.READ_ITEM_CODE = rLines.GetString( "STOCK_CODE" );
					_data.READ_QTY_SENT	= rLines.GetDecimal( "QTY_SENT" );
					_data.READ_OVERHEAD	= rLines.GetDecimal( "OVERHEAD" );
					// The quantity sent is taken as the quantity to allocate; both batch and
					// location totals are compared against it.
					_data.READ_QTY_ALLOCATED = _data.READ_QTY_SENT;


					// Find_Sawatdet makes the stored detail line current, and every later check on
					// this row compares against it.
					if( _data.Find_Sawatdet( _data.READ_TRANSFER_NO, _data.READ_LINE_NO ) == false )
					{
						_data.WriteError( "E201 Line not found on Warehouse Transfer Details", "LINES", row );
						continue;
					}

					if( _data.LOCK_RECORDS )
					{
						_data.sawatdet.Reread();
					}

                    // Non-direct releases must come from one warehouse. The first line's stored
                    // FROM_WAREHOUSE becomes REL_WH and later lines from another warehouse are
                    // rejected; for example lines from W1, W1 and W2 fail on the third.
                    if (_data.DIRECT == false || _data.DIRECT_MULTI == false)
                    {
							if (StringEx.IsBlank(REL_WH))
							{
								REL_WH = _data.sawatdet.FROM_WAREHOUSE;
							}
							else if( _data.sawatdet.FROM_WAREHOUSE.CompareTo( REL_WH ) != 0 )
							{
								_data.WriteError( "E201 This line does not release from Warehouse (" + REL_WH.TrimEnd() + ")", "LINES", row );
								continue;
							}
					}

					// Per-line picking check, under the same SA_SPARE flag as the header check.
					if( _data.DIRECT == false )
					{
						if( _data.syscont.SA_SPARE.PadRight(15).Substring(14, 1).CompareTo( @"Y" ) == 0 )
						{
							if( _data.sawatdet.STATUS == 1 )
							{
								_data.WriteError( "E202 Line has not been picked", "LINES", row );
								continue;
							}
						}
                    }

					// Status 5 and above means the line was already sent; Mark_Line_Release_CL
					// sets status 5, so a line cannot be released twice.
					if( _data.sawatdet.STATUS >= 5 )
					{
						_data.WriteError( "E202 Line has already been sent", "LINES", row );
						continue;
					}

					// The imported warehouse and branch must match the stored detail exactly, as
					// CompareTo does no trimming.
					if( _data.READ_FROM_WAREHOUSE.CompareTo( _data.sawatdet.FROM_WAREHOUSE ) != 0 )
					{
						_data.WriteError( "E201 From Warehouse Code does not match the code on Warehouse Transfer detail",
							"LINES", row );
						continue;
					}

					if( _data.READ_FROM_BRANCH.CompareTo( _data.sawatdet.FROM_BRANCH ) != 0 )
					{
						_data.WriteError( "E201 From Branch Code does not match the code on Warehouse Transfer detail",
							"LINES", row );
						continue;
					}

					// A stock code mismatch is recorded but does not skip the row, so the
					// warehouse and branch checks below still report; quantity checks are skipped
					// later with E204.
					VALID_STOCK_CODE = _data.READ_ITEM_CODE.CompareTo( _data.sawatdet.STOCK_CODE ) == 0;
					if( VALID_STOCK_CODE == false )
					{
						_data.WriteError( "E201 Stock Code does not match the code on Warehouse Transfer Details", "LINES", row );
					}

					// Find_Sawhouse inside this call also makes the source warehouse current,
					// which the REL_BRANCH step reads next.
					VALID_FROM_WAREHOUSE = _data.ValidField( _data.ValidStringField( "E201 From Warehouse",
						_data.READ_FROM_WAREHOUSE, 5, _data.Find_Sawhouse( _data.READ_FROM_WAREHOUSE ), ref _data.sErrorMessage ),
						_data.sErrorMessage, "LINES", row );

					// REL_BRANCH comes from the first valid source warehouse's branch in
					// non-direct runs and is not changed by later lines.
					if( VALID_FROM_WAREHOUSE && _data.DIRECT == false )
					{
						if (StringEx.IsBlank(REL_BRANCH))
						{
							REL_BRANCH = _data.sawhouse.BRANCH;
						}
					}

					_data.ValidField( _data.ValidStringField( "E202 From Branch",
						_data.READ_FROM_BRANCH, 5, _data.Find_Sysbrnch( _data.READ_FROM_BRANCH ), ref _data.sErrorMessage ),
						_data.sErrorMessage, "LINES", row );

					// Lines with stock code "/C" carry no stock, so all stock, quantity, batch,
					// location and overhead checks are skipped for them.
					if( _data.READ_ITEM_CODE.CompareTo(@"/C") != 0 )
					{
						if( VALID_STOCK_CODE == true )
						{
							if( VALID_FROM_WAREHOUSE )
							{
								// Find_Samaster makes the source warehouse's stock record current.
								// Non-stock items (type "N") are rejected, and the quantity checks
								// below run only when the item passes.
								VALID_STOCK = _data.ValidField( _data.ValidStringField( "E203 Stock Code",
									_data.READ_ITEM_CODE, 16, _data.Find_Samaster( _data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE ), ref _data.sErrorMessage ),
									_data.sErrorMessage, "LINES", row );
								if( VALID_STOCK == true )
								{
									VALID_STOCK = _data.ValidField( _data.samaster.TYPE.CompareTo( @"N" ) != 0,
										"Non-Stock Item cannot be transferred", "LINES", row );
								}
							}
							else
							{
								VALID_STOCK = false;
								_data.WriteError( "E204 From Warehouse Code not valid - Stock Code validation skipped", "LINES", row );
							}
							if( VALID_STOCK == true )
							{
								// The quantity must lie between 0 and HighestLimit(8, item decimal
								// places, 1), with at most the item's DECIMAL_PLACES.
								bool bValid = _data.ValidField( _data.ValidDecimalField( "E204 Quantity Sent",
									_data.READ_QTY_SENT, 0, _data.HighestLimit( 8, Convert.ToInt32( _data.samaster.DECIMAL_PLACES ), 1 ), Convert.ToInt32( _data.samaster.DECIMAL_PLACES ), ref _data.sErrorMessage ),
									_data.sErrorMessage, "LINES", row );

								if( bValid == true )
								{
									// More sent than requested is refused. Both branches give E205
									// and differ only in wording.
									if( _data.READ_QTY_SENT > _data.sawatdet.QTY_REQUESTED )
									{
                                        if (_data.READ_QTY_REQUESTED != _data.sawatdet.QTY_REQUESTED)
                                        {
										    _data.WriteError( "E205 Quantity Sent greater than Quantity Requested on Warehouse Transfer detail", "LINES", row );
                                        }
                                        else
                                        {
									        _data.WriteError( "E205 Quantity Sent cannot be greater than Quantity Requested", "LINES", row );
                                        }
										bValid = false;
									}

									// When stock is not being allocated during the import, the
									// quantity sent must equal what is already allocated on the
									// line; for example 6 allocated and 5 sent gives E205.
									if( bValid == true && _data.READ_ALLOCATE_STOCK.CompareTo( @"Y" ) != 0 )
									{
										bValid = _data.READ_QTY_SENT == _data.sawatdet.QTY_ALLOCATED;
										if( bValid == false )
										{
											_data.WriteError( "E205 Quantity Sent not equal to Quantity Allocated", "LINES", row );
										}
									}
								}

								// Negative stock starts from the system SO_NEGATIVE flag and a
								// non-blank product flag overrides it. It is then forced off for
								// allocation methods other than A or P, for type "U" items, and
								// for method A under SO_COST "F". Import repeats the same rules
								// before allocating.
								if( bValid == true && _data.READ_ALLOCATE_STOCK.CompareTo( @"Y" ) == 0 && _data.READ_QTY_ALLOCATED != 0 )
								{
									_data.NEGATIVE_STOCK = StringEx.In( _data.syscont.SO_NEGATIVE, 1, @"YA" );
									_data.Get_Prod_Neg_Flag();
									if( !StringEx.IsBlank(_data.PROD_NEGATIVE) )
									{
										_data.NEGATIVE_STOCK = StringEx.In( _data.PROD_NEGATIVE, 1, @"YA" );
									}

									if( _data.samaster.ALLOC_METHOD.CompareTo( @"A" ) != 0 && _data.samaster.ALLOC_METHOD.CompareTo( @"P" ) != 0 )
									{
										_data.NEGATIVE_STOCK = false;
									}

									if( _data.samaster.TYPE.CompareTo( @"U" ) == 0 )
									{
										_data.NEGATIVE_STOCK = false;
									}

									if( _data.samaster.ALLOC_METHOD.CompareTo( @"A" ) == 0 && _data.syscont.SO_COST.CompareTo( @"F" ) == 0 )
									{
										_data.NEGATIVE_STOCK = false;
									}

									// Batch-tracked items take the batch path and others the
									// location path. Each requires its child rows when that option
									// is on, and their quantities must add up to the line
									// quantity; for example batches of 4 and 2 pass for 6 sent.
									if( _data.Locns_For_Batches() == true )
									{
										if( _data.READ_BATCHES_PROVIDED.CompareTo( @"Y" ) == 0 )
										{
											DataRow[] drBatches = rLines.GetChildRows( "LINES_BATCHES" );
											if( drBatches.Length == 0 )
											{
												_data.WriteError( "E209 No Batches/Serial Numbers provided.", "LINES", row );
												continue;
											}

											decimal TOTAL_BATCH_QTY;
											_data.Validate_Batches( _data.READ_QTY_ALLOCATED, row, rLines, drBatches, dsImport, out TOTAL_BATCH_QTY );
											if( TOTAL_BATCH_QTY != _data.READ_QTY_ALLOCATED )
											{
												_data.WriteError( "E210 Total number of Batch Quantity does not match the Line Quantity.", "LINES", row );
											}
										}
									}
									else
									{
										if( _data.READ_LOCATIONS_PROVIDED.CompareTo( @"Y" ) == 0 )
										{
											DataRow[] drLocations = rLines.GetChildRows("LINES_LOCATIONS");
											if( drLocations.Length == 0 )
											{
												_data.WriteError( "E211 No Locations provided.", "LINES", row );
												continue;
											}

											decimal TOTAL_LOCATION_QTY;
											// The batch code is cleared so a value left by an
											// earlier row does not affect this location check.
											_data.READ_BATCH_CODE = string.Empty;
											_data.Validate_Locations( row, drLocations, dsImport, out TOTAL_LOCATION_QTY );
											if( TOTAL_LOCATION_QTY != _data.READ_QTY_ALLOCATED )
											{
												_data.WriteError( "E212 Total number of Location Quantity does not match the Line Quantity.", "LINES", row );
											}
										}
									}
								}
							}
							else
							{
								_data.WriteError( "E204 Quantity Sent could not be validated - Stock Code not valid or validation skipped", "LINES", row );
							}
						}
						else
						{
							_data.WriteError( "E204 Quantity Sent could not be validated - Stock Code not match", "LINES", row );
						}

						// Per-line overheads are checked to 4 decimal places within LowestLimit(0,
						// 4, 1) and HighestLimit(9, 4, 1), and only for non-"/C" lines.
						if( _data.READ_OVERHEADS_TYPE.CompareTo( @"P" ) == 0 )
						{
							_data.ValidField( _data.ValidDecimalField( "E204 Overhead", _data.READ_OVERHEAD, _data.LowestLimit(0, 4, 1), _data.HighestLimit( 9, 4, 1 ), 4, ref _data.sErrorMessage ), _data.sErrorMessage, "LINES", row );
						}
					}
				}
				//****************************************
				// END OF LINES...
				//****************************************

				if( _data.LOCK_RECORDS == true && _data.iErrors > 0 )
				{
					// After a locked run with errors, ACTIVE is reset only if this run set it, and
					// the header is unlocked either way so the transfer stays free for other
					// sessions.
					if( _data.CHANGED_ACTIVE_FALG == true )
					{
						_data.sawathea.ACTIVE = "N";
						_data.sawathea.Save();
						_data.CHANGED_ACTIVE_FALG = false;
					}
					_data.sawathea.Unlock();
				}
			} // try...
			catch( Exception ex )
			{
				if( _data.LOCK_RECORDS )
				{
					// The rollback runs only in locking mode, since only that mode has written
					// anything (the ACTIVE flag).
					_data.sqlInterface.SqlRollBack();
				}

				_data.WriteError( "M900 Release.ValidateData: Exception - " + ex.Message.ToString() );
				_data.WriteError( "M901 Stack Trace: " + ex.StackTrace );

				// ACTIVE is reread and reset so the header does not stay claimed after an
				// exception.
				if( _data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FALG == true )
				{
					_data.sawathea.Reread();
					_data.sawathea.ACTIVE = "N";
					_data.sawathea.Save();
					_data.sawathea.Unlock();
					_data.CHANGED_ACTIVE_FALG = false;
				}
			} // catch()...
			// An empty table means the import passed every check.
			return _data.GetReturnDT();
        } // ValidateData()...

		/// <summary>
		/// Imports the data into Nexus.
		/// </summary>
		/// <param name="dsImport">Import DataSet that holds the data to be imported.</param>
		/// <param name="dsReturn">Return DataSet that holds the return data</param>
		/// <returns>PDF: Receipt in PDF Byte[] format or null if there was an error.</returns>
		public byte[] Import( DataSet dsImport, ref DataSet dsReturn )
		{
			// Public entry point: a normal, non-direct release.
			return Import(dsImport, ref dsReturn, false);
		} // Import()...

		/// <summary>
		/// Imports the data into Nexus.
		/// </summary>
		/// <param name="dsImport">Import DataSet that holds the data to be imported.</param>
		/// <param name="dsReturn">Return DataSet that holds the return data</param>
		/// <returns>PDF: Receipt in PDF Byte[] format or null if there was an error.</returns>
		internal byte[] Import( DataSet dsImport, ref DataSet dsReturn, bool bDirect )
		{
			// Validate all lines - function also sets up variables and flags...
			_data.dtErrors = ValidateData( dsImport, true, bDirect );

			// Validation runs in locking mode first. Any error, warnings included, returns null
			// and a copy of the return dataset before anything is posted, and on success the
			// header is left claimed with ACTIVE "Y".
			if( _data.dtErrors.Rows.Count > 0 )
			{
				dsReturn = _data.GetReturnDS().Copy();
				return null;
			}

			try
			{
				// Load the document database now that we've got an active connection and any database stuff has been validated...
				_data.getDocumentDatabase( LanveTor.Utils.SNexusLocation );

				// Resets the return tables that posting fills, for example the SAWATDET and
				// SAWATHEA rows added later.
				_data.InitialiseReturnTables(true);


				// Initialise tax releated variables
				Tax.Initialise(ref _data);
				// Tax set-up messages abort the import through the catch block, which rolls back
				// and releases the header.
				string[] sResult = Tax.smtInitialise();
				if( sResult != null && sResult.Length > 0 )
				{
					throw new Exception( sResult.ToString() );
				}

				// Seven slots over the shared tax tables. The three AR and three AP slots let
				// invoice lines switch sides without losing either side's header and default data.
				iTAXHEADERDATAAR	= Tax.sstArgAlloc( ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				iTAXDETAILDATAAR	= Tax.sstArgAlloc( ref Tax.taxDetailData, Tax.dttaxDetailData );
				iTAXDETAILDEF1AR	= Tax.sstArgAlloc( ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );

				iTAXHEADERDATAAP	= Tax.sstArgAlloc( ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				iTAXDETAILDATAAP	= Tax.sstArgAlloc( ref Tax.taxDetailData, Tax.dttaxDetailData );
				iTAXDETAILDEF1AP	= Tax.sstArgAlloc( ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				iTAXTYPE			= Tax.sstArgAlloc( ref Tax.taxType, Tax.dtTaxType ) ;


                DataRow rHeader = dsImport.Tables["HEADER"].Rows[0];

                // Clear the table-adaptor and lock out the tables required...
				_data.sawatdet.Clear();
				_data.sawatdet.Reread();
				_data.samaster.Clear();
				_data.samaster.Reread();
				_data.saextdet.Clear();
				_data.saextdet.Reread();
				_data.satrans.Clear();
				_data.satrans.Reread();
				_data.sabatch.Clear();
				_data.sabatch.Reread();
				_data.sastkloc.Clear();
				_data.sastkloc.Reread();
				_data.sacstchg.Clear();
				_data.sacstchg.Reread();

				// Direct mode prepares the lines before posting: it finds the releasing warehouse
				// and branch and splits any partly allocated line.
				if (_data.DIRECT == true)
				{
					IS_MULTI_FROM_WH = _data.sawathea.MULTI_FROM_WH.CompareTo(@"Y") == 0;
					// With direct multi and a header not marked multi-from-warehouse, REL_WH is
					// taken from the first detail line after the transfer key.
					if (_data.DIRECT_MULTI == true && IS_MULTI_FROM_WH == false)
					{
						_data.sawatdet.Clear();
						_data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
						_data.sawatdet.Find(ref FOUND, GT, 1);
						if (FOUND && _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0)
						{
							REL_WH = _data.sawatdet.FROM_WAREHOUSE;
						}
					}

					if (StringEx.IsBlank(REL_WH) == false)
					{
						// A blank branch is used when the warehouse record cannot be found.
						REL_BRANCH = _data.Find_Sawhouse(REL_WH) ? _data.sawhouse.BRANCH : "";
					}


					// Loop through the lines and if Qty is split, then break the line into 2...
					decimal LINE_NO = 0;

					_data.sawatdet.Clear();
					_data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
					// Scans every detail line of the transfer in key order, starting at the first
					// one at or after the transfer number.
					_data.sawatdet.Find(ref FOUND, GE, 1);

					while (FOUND)
					{
						FOUND = _data.sawatdet.TRANSFER_NO.CompareTo(_data.READ_TRANSFER_NO) == 0;
						if (FOUND)
						{
							// Splitting stops once the header records more than 989 detail lines,
							// and the scan ends there too.
							FOUND = _data.sawathea.DETAIL_LINES <= 989;
						}
						if (!FOUND)
						{
							break;
						}

						if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
						{
							// Only partly allocated stock lines are split: allocated must be
							// non-zero and differ from requested; fully allocated and unallocated
							// lines are left as they are.
							if (_data.sawatdet.QTY_ALLOCATED != _data.sawatdet.QTY_REQUESTED && _data.sawatdet.QTY_ALLOCATED != 0)
							{
								if (_data.DIRECT_MULTI == true || _data.sawatdet.FROM_WAREHOUSE.CompareTo(REL_WH) == 0)
								{
									LINE_NO = _data.sawatdet.LINE_NO;

									// Do_Split leaves the cursor on the new line. Resetting RECNUM
									// and LINE_NO to the original line makes the following GT
									// search go on from there, and the new line is reached later
									// and not split again because its allocated quantity is 0.
									Do_Split();

									_data.sawatdet.RECNUM = 0;
									_data.sawatdet.LINE_NO = LINE_NO;
								}
							}
						}

						_data.sawatdet.Find(ref FOUND, GT, 1);
					}
				}

				// Counts lines that actually released stock; only a non-zero count moves the
				// header to status 3 and sets the sent dates.
				int iUPDATED = 0;
				OVHEAD_TYPE		= _data.sawathea.OVERHEAD_TYPE;
				OVHEAD_PER		= _data.sawathea.OVERHEAD_PER;
				OVHEAD_VALUE	= _data.sawathea.OVERHEAD_VALUE;
				OVHEAD_ACCUM	= 0;
				OVHEAD_COST		= 0;

				// Main posting pass. Validation has already passed, so the Find results here are
				// not checked again.
				for( int row = 0; row < dsImport.Tables["LINES"].Rows.Count; row++ )
				{
					DataRow rLines = dsImport.Tables["LINES"].Rows[row];

					_data.READ_LINE_NO	= rLines.GetDecimal( "LINE_NO" );
					_data.READ_FROM_WAREHOUSE = rLines.GetString( "FROM_WAREHOUSE" );
					_data.READ_FROM_BRANCH = rLines.GetString( "FROM_BRANCH" );
					_data.READ_ITEM_CODE = rLines.GetString( "STOCK_CODE" );
					_data.READ_QTY_SENT	= rLines.GetDecimal( "QTY_SENT" );
					_data.READ_OVERHEAD	= rLines.GetDecimal( "OVERHEAD" );

					_data.READ_QTY_ALLOCATED = _data.READ_QTY_SENT;

					_data.Find_Sawatdet( _data.READ_TRANSFER_NO, _data.READ_LINE_NO );
					if( _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0 )
					{
						_data.Find_Samaster( _data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE );

						// In allocate-stock mode an existing allocation is first reversed when
						// batches or locations are supplied or the quantity differs, so stock can
						// then be allocated again to match the import.
						if( _data.READ_ALLOCATE_STOCK.CompareTo( @"Y" ) == 0 )
						{
							if( _data.sawatdet.QTY_ALLOCATED != 0 )
							{
								if( _data.Locns_For_Batches() == true )
								{
									if( _data.READ_BATCHES_PROVIDED.CompareTo( @"Y" ) == 0 ||
										_data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED )
									{
										// Reversal: extended details are reversed, then the
										// allocation returns to available; for example 6 allocated
										// gives ALLOCATED -6, AVAILABLE +6 and WH_TFER_ALLOC -6.
										// The line's value is also taken off the header total.
										_data.samaster.Reread();
                                        _data.RSB_Reverse_Saextdet_CL();
										_data.samaster.ALLOCATED		-= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.AVAILABLE		+= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.WH_TFER_ALLOC	-= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.Save();

										_data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
										_data.sawathea.Save();
									}
								}
								else
								{
									if( _data.READ_LOCATIONS_PROVIDED.CompareTo( @"Y" ) == 0 || _data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED )
									{
										_data.samaster.Reread();
                                        _data.RSB_Reverse_Saextdet_CL();
										_data.samaster.ALLOCATED		-= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.AVAILABLE		+= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.WH_TFER_ALLOC	-= _data.sawatdet.QTY_ALLOCATED;
										_data.samaster.Save();

										_data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
										_data.sawathea.Save();
									}
								}
							}

							// Stock is allocated again only for a non-zero import quantity that
							// differs from the line's allocated quantity.
							if( _data.READ_QTY_ALLOCATED != 0 && _data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED )
							{
								_data.samaster.Reread();

								decimal DECIMAL_PLACES			= _data.samaster.DECIMAL_PLACES;

								decimal QTY_UNALLOCATED			= _data.READ_QTY_ALLOCATED;
								decimal QTY_ALLOCATED			= 0;
								decimal TOTAL_COST				= 0;

								_data.NEGATIVE_STOCK = StringEx.In( _data.syscont.SO_NEGATIVE, 1, @"YA" );
								_data.Get_Prod_Neg_Flag();
								if( !StringEx.IsBlank( _data.PROD_NEGATIVE ))
								{
									_data.NEGATIVE_STOCK = StringEx.In( _data.PROD_NEGATIVE, 1, @"YA" );
								}

								if( _data.samaster.ALLOC_METHOD.CompareTo( @"A" ) != 0 && _data.samaster.ALLOC_METHOD.CompareTo( @"P" ) != 0 )
								{
									_data.NEGATIVE_STOCK = false;
								}

								if( _data.samaster.TYPE.CompareTo( @"U" ) == 0 )
								{
									_data.NEGATIVE_STOCK = false;
								}

								if( _data.samaster.ALLOC_METHOD.CompareTo( @"A" ) == 0 && _data.syscont.SO_COST.CompareTo( @"F" ) == 0 )
								{
									_data.NEGATIVE_STOCK = false;
								}

								// Supplied batches or locations are applied by hand, otherwise
								// Allocate_Stock_CL chooses. In both cases QTY_UNALLOCATED falls
								// by what was placed and TOTAL_COST collects the cost.
								if( _data.Locns_For_Batches() == true )
								{
									DataRow[] drBatches;
									if( _data.READ_BATCHES_PROVIDED.CompareTo( @"Y" ) == 0 )
									{
										drBatches = rLines.GetChildRows( "LINES_BATCHES" );
									}
									else
									{
										drBatches = null;
									}

									if( drBatches != null )
									{
										_data.Manually_Select_Batches_CL( @"D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, drBatches, dsImport,
											ref QTY_UNALLOCATED, ref TOTAL_COST );
									}
									else
									{
										_data.Allocate_Stock_CL( @"D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK,
											ref QTY_UNALLOCATED, ref TOTAL_COST );
									}
								}
								else
								{
									DataRow[] drLocations;
									if( _data.READ_LOCATIONS_PROVIDED.CompareTo( @"Y" ) == 0 )
									{
										drLocations = rLines.GetChildRows( "LINES_LOCATIONS" );
									}
									else
									{
										drLocations = null;
									}

									if( drLocations != null )
									{
										int NoLines = 0;
										int iLine = 0;
										_data.Manually_Select_Locations_CL( @"D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, drLocations,
											ref NoLines, ref iLine,
											ref QTY_UNALLOCATED, ref TOTAL_COST );
									}
									else
									{
										_data.Allocate_Stock_CL( @"D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK,
											ref QTY_UNALLOCATED, ref TOTAL_COST );
									}
								}

								// Allocated quantity is what was asked for minus what could not be
								// placed; for example 10 asked with 3 unplaced gives 7.
								QTY_ALLOCATED = _data.READ_QTY_ALLOCATED - QTY_UNALLOCATED;
								if( QTY_ALLOCATED > 0 )
								{
									_data.samaster.ALLOCATED		+= QTY_ALLOCATED;
									_data.samaster.AVAILABLE		-= QTY_ALLOCATED;
									_data.samaster.WH_TFER_ALLOC	+= QTY_ALLOCATED;

									// Batch-tracked items and SO_COST "F" keep the cost built up
									// by the allocation routine. Otherwise standard or average
									// cost per costing unit is used, so standard cost 12 per unit
									// of 1 for 7 units gives 84, and the result is rounded to 4
									// places.
									if( _data.Locns_For_Batches() == true || _data.syscont.SO_COST.CompareTo( @"F" ) == 0 )
									{
										TOTAL_COST					= TOTAL_COST;
									}
									else
									{
										if( _data.syscont.SO_COST.CompareTo( @"S" ) == 0 )
										{
											TOTAL_COST				= _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT * QTY_ALLOCATED;
										}
										else
										{
											TOTAL_COST				= _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * QTY_ALLOCATED;
										}
									}

									TOTAL_COST						= DecimalEx.Round( TOTAL_COST, 4 );
									_data.samaster.Save();

									// Saves the new allocation, cost and transfer value on the
									// line before the header value is raised by it.
									Update_Sawatdet_CL( DECIMAL_PLACES, QTY_ALLOCATED, TOTAL_COST, TOTAL_COST );

									_data.sawathea.TRANSFER_VALUE += _data.sawatdet.TRANSFER_VALUE;
									_data.sawathea.Save();
								}

								if( QTY_ALLOCATED != _data.READ_QTY_ALLOCATED )
								{
									// A partly filled quantity is reported as a W200 message but
									// does not stop or roll back the import.
									_data.WriteError( "W200 Requested Sent Quantity cannot be fufilled" );
								}
							}
						}

						// Only lines with stock allocated are released and counted.
						if( _data.sawatdet.QTY_ALLOCATED != 0 )
						{
							// For distributed overheads (type 'D') on a C, W or V basis, each line
							// adds its weight, volume or cost to ACCUM and its cost to OVHEAD_COST
							// for the percentage case.
							if( _data.READ_OVERHEADS_TYPE.CompareTo( @"D" ) == 0 && 
								StringEx.In( OVHEAD_TYPE, 1, @"CWV" ) )
							{
								if( OVHEAD_TYPE.CompareTo(@"W") == 0 )
								{
									OVHEAD_ACCUM += _data.sawatdet.QTY_ALLOCATED * _data.samaster.WEIGHT;
								}
								else if( OVHEAD_TYPE.CompareTo(@"V") == 0 )
								{
									OVHEAD_ACCUM += _data.sawatdet.QTY_ALLOCATED * _data.samaster.VOLUME;
								}
								else
								{
									OVHEAD_ACCUM += _data.sawatdet.COST;
								}

								OVHEAD_COST += _data.sawatdet.COST;
							}

							// The detail is reread before the extended-detail, stock-transaction
							// and stock-master updates.
							_data.sawatdet.Reread();
							
							decimal REL_COST;
							// The order matters: the extended-detail update works out the actual
							// release cost from batch costs, and that cost then feeds both the WT
							// stock transaction and the average-cost update.
							UpdateExtdetsRelease_cl( out REL_COST );

							UpdateSatransRelease_cl( _data.READ_DATE_SENT, REL_COST );

							UpdateSamasterRelease_cl( REL_COST );

							// The stock-master update leaves samaster in its own state, so the
							// source record is found again for the weight, volume and report use
							// that follows.
							_data.Find_Samaster( _data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE );

							
							// When batch costing changed the cost, the header value swaps the old
							// line value for the new cost; for example header 500, line value 120
							// and release cost 126 give 506.
							if( REL_COST != _data.sawatdet.COST )
							{
								_data.sawathea.TRANSFER_VALUE	-= _data.sawatdet.TRANSFER_VALUE;
								_data.sawathea.TRANSFER_VALUE	+= REL_COST;
								_data.sawathea.Save();

								_data.sawatdet.COST				= REL_COST;
								_data.sawatdet.TRANSFER_VALUE	= REL_COST;
								_data.sawatdet.Save();
							}

							// Per-line overheads from the import are added to both the line and
							// the header transfer value.
							if( _data.READ_OVERHEADS_TYPE.CompareTo( @"P" ) == 0 )
							{
								_data.sawatdet.OVERHEAD			= _data.READ_OVERHEAD;
								_data.sawatdet.TRANSFER_VALUE	+= _data.sawatdet.OVERHEAD;

								_data.sawathea.TRANSFER_VALUE	+= _data.sawatdet.OVERHEAD;
								_data.sawatdet.Save();
								_data.sawathea.Save();
							}

							// Keep track of any allocated lines...
							iUPDATED++;
						}
					}
				}

				if( _data.READ_OVERHEADS_TYPE.CompareTo( @"D" ) == 0 )
				{
					// A zero percentage uses the header's fixed overhead value; otherwise the
					// overhead is that percentage of the summed line cost, so cost 1000 at 5 gives
					// 50.
					if( OVHEAD_PER == 0 )
					{
						OVHEAD_COST = OVHEAD_VALUE;
					}
					else
					{
						OVHEAD_COST = (OVHEAD_COST * OVHEAD_PER) / 100;
					}

					// Second pass that shares out the overhead by basis; the ACCUM check avoids
					// dividing by zero. For example a line weighing 2 per unit with 10 units is 20
					// of an ACCUM of 80, so with 50 to share it gets 12.5.
					if( OVHEAD_ACCUM != 0 && StringEx.In( OVHEAD_TYPE, 1, @"CWV" ) )
					{
						for( int row = 0; row < dsImport.Tables["LINES"].Rows.Count; row++ )
						{
							DataRow rLines = dsImport.Tables["LINES"].Rows[row];

							_data.READ_LINE_NO	= rLines.GetDecimal( "LINE_NO" );
							_data.READ_FROM_WAREHOUSE = rLines.GetString( "FROM_WAREHOUSE" );
							_data.READ_ITEM_CODE = rLines.GetString( "STOCK_CODE" );

							_data.Find_Sawatdet( _data.READ_TRANSFER_NO, _data.READ_LINE_NO );
							if( _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0 && _data.sawatdet.QTY_ALLOCATED != 0 )
							{
								_data.sawathea.Reread();
								_data.sawatdet.Reread();
								if( StringEx.In( OVHEAD_TYPE, 1, @"WV" ) )
								{
									_data.Find_Samaster( _data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE );

									if( OVHEAD_TYPE.CompareTo(@"W") == 0 )
									{
										_data.sawatdet.OVERHEAD = _data.samaster.WEIGHT * _data.sawatdet.QTY_ALLOCATED / OVHEAD_ACCUM * OVHEAD_COST;
									}
									else
									{
										_data.sawatdet.OVERHEAD = _data.samaster.VOLUME * _data.sawatdet.QTY_ALLOCATED / OVHEAD_ACCUM * OVHEAD_COST;
									}
								}
								else
								{
									_data.sawatdet.OVERHEAD = _data.sawatdet.COST / OVHEAD_ACCUM * OVHEAD_COST;
								}

								_data.sawatdet.TRANSFER_VALUE	+= _data.sawatdet.OVERHEAD;
								_data.sawathea.TRANSFER_VALUE	+= _data.sawatdet.OVERHEAD;
								_data.sawatdet.Save();
								_data.sawathea.Save();
							}
						}
					}
				}


				// Invoice mode: lines are invoiced in import order, and one invoice stays open
				// until the releasing warehouse changes or the lines run out.
				if( WHT_CREATE_I )
				{
					if( _data.DIRECT == true && _data.DIRECT_MULTI == true )
					{
						// Blanking LAST_REL_WH makes the first line count as a warehouse change,
						// so its warehouse and branch are taken up.
						LAST_REL_WH = "";
					}

					INVOICE_NO = "";
					// OVHEAD_COST now sums the overheads of lines on the open invoice;
					// Make_AR_Invoice_Line adds to it and Do_OVHEAD_Line bills it.
					OVHEAD_COST = 0;
					DO_AP_OVHEAD_LINE = false;

					for( int row = 0; row < dsImport.Tables["LINES"].Rows.Count; row++ )
					{
						DataRow rLines = dsImport.Tables["LINES"].Rows[row];

						_data.READ_LINE_NO	= rLines.GetDecimal( "LINE_NO" );
						_data.READ_FROM_WAREHOUSE = rLines.GetString( "FROM_WAREHOUSE" );
						_data.READ_ITEM_CODE = rLines.GetString( "STOCK_CODE" );

						_data.Find_Sawatdet( _data.READ_TRANSFER_NO, _data.READ_LINE_NO );
						// Lines with stock allocated, and "/C" lines, are invoiced; unallocated
						// stock lines are skipped.
						if( _data.sawatdet.QTY_ALLOCATED != 0 || _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0 )
						{
							Make_Invoice_This_Line();
						}
					}

					// Earlier invoices get their overhead line when the warehouse changes, so only
					// the last open one is finished here.
					if( !StringEx.IsBlank(INVOICE_NO) ) // Last supplier so ends up here...
					{
						if( OVHEAD_COST != 0 )
						{
							Do_OVHEAD_Line();
						}
					}
				}

				// Lines Loop (2nd) is for writing the Report detail...
                int iDETAIL_LINES = 0; // Running total for detail lines...
                // Clearing the journal numbers makes the first journalled line in this pass
                // allocate a fresh DD and DJ pair.
                DR_JOURNAL = "";
				CR_JOURNAL = "";
				LAST_REL_BRANCH = "";
				JRNL_CONDS = 0;
				// One header row is written for the report from the current transfer header.
				WriteReleaseReportHeader();
				for( int row = 0; row < dsImport.Tables["LINES"].Rows.Count; row++ )
				{
					DataRow rLines = dsImport.Tables["LINES"].Rows[row];
					_data.READ_LINE_NO			= rLines.GetDecimal( "LINE_NO" );
					_data.READ_FROM_WAREHOUSE	= rLines.GetString( "FROM_WAREHOUSE" );
					_data.READ_ITEM_CODE		= rLines.GetString( "STOCK_CODE" );

					_data.Find_Sawatdet( _data.READ_TRANSFER_NO, _data.READ_LINE_NO );
					// Same line filter as invoicing: allocated stock lines and "/C" lines.
					if( _data.sawatdet.QTY_ALLOCATED != 0 || _data.sawatdet.STOCK_CODE.CompareTo( @"/C" ) == 0 )
					{
						// Cleared first so a "/C" line reports blank brand and unit instead of the
						// previous item's.
						_data.samaster.Clear();
						if( _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0 )
						{
							_data.Find_Samaster( _data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE );
							// Only stock lines are counted for the report's released total.
							iDETAIL_LINES++;
						}

						// One report row per line...
						WriteReleaseReportBody();

                        // Extra descriptions, locations and batches for stock lines...
                        if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                        {
						    WriteReleaseReportBodyExtraDesc();
                            // Locations or batches are listed from the extended details stamped
                            // with TRAN_TYPE "W" during release. The scan ends at the first record
                            // whose key no longer matches this line.
                            if (_data.MULTI_LOCATION == true || _data.Locns_For_Batches() == true)
                            {
                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = @"D";
                                _data.saextdet.TRAN_TYPE = @"W";
                                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                                _data.saextdet.Find( ref FOUND, 6, 1 );
                                while( FOUND == true )
                                {
                                    FOUND = _data.saextdet.LINE_NO == _data.sawatdet.LINE_NO;
                                    if( FOUND == true )
                                    {
                                        FOUND = _data.saextdet.TRAN_NO.CompareTo( _data.sawatdet.TRANSFER_NO ) == 0;
                                    }
                                    if( FOUND == true )
                                    {
                                        FOUND = _data.saextdet.TRAN_TYPE.CompareTo( @"W" ) == 0;
                                    }
                                    if( FOUND == true )
                                    {
                                        FOUND = _data.saextdet.TYPE.CompareTo( @"D" ) == 0;
                                    }
                                    if( FOUND != true )
                                    {
                                        break;
                                    }

                                    // Extended details with zero quantity add no report row;
                                    // Find_Sabatch makes the batch current for its description.
                                    if( _data.saextdet.QUANTITY != 0 )
                                    {
                                        _data.Find_Sabatch( _data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH );

                                        // One row per location/batch of the line...
                                        WriteReleaseReportBody2();
                                    }

                                    _data.saextdet.Find( ref FOUND, 5, 1 );
                                }
                            }
                        } // Not /C

                        // Reset for each line so a previous line's journal decision cannot carry
                        // over when journals are off.
                        JRNL_CONDS = 0;

						// Journals created this way (DD and DJ) only at I Document Creation and No other Document Type...
						if( WHT_CREATE_J.CompareTo( "N" ) != 0 )
						{
							// In direct multi mode a change of source branch starts a new journal
							// pair and switches REL_BRANCH to that branch.
							if( _data.DIRECT == true && _data.DIRECT_MULTI == true &&
								_data.sawatdet.FROM_BRANCH.CompareTo( LAST_REL_BRANCH ) != 0 )
							{
								DR_JOURNAL = "";
								CR_JOURNAL = "";
								REL_BRANCH = _data.sawatdet.FROM_BRANCH;
								LAST_REL_BRANCH = _data.sawatdet.FROM_BRANCH;
							}

							Check_Transaction_Create_Conditions();
						}

						if( JRNL_CONDS != 0 ) // Transfer To be Journalled...
						{
							// Posts the DD and DJ lines at the line's cost.
							Update_WT_Dissec_Release_CL();
						}
						
						// Marks the line sent with the import's date sent.
						Mark_Line_Release_CL( _data.READ_DATE_SENT );						
						
						// Add Sawatdet...
						_data.sawatdet.AddCurrentRowToTable( ref _data.SAWATDET );
					}
				}
				//****************************************
				// END OF LINES...
				//****************************************

				// Write the Release Report Totals (only one row needed)...
				WriteReleaseReportTotal(iDETAIL_LINES);

				// Release any remaining lines flagged as Send Allocated...
				_data.sawatdet.Clear();
				// Lines flagged SEND_ALLOCATED for this transfer (and for REL_WH unless direct
				// multi) are also marked sent, each with its own DATE_SENT.
				_data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
				_data.sawatdet.SEND_ALLOCATED = @"Y";
				if( _data.DIRECT_MULTI == false )
				{
					_data.sawatdet.FROM_WAREHOUSE = REL_WH;
				}
				// The first search is GE on the send-allocated index. Marking a line clears its
				// flag, so after each one the key is rebuilt and a GT search finds the next
				// flagged line.
				_data.sawatdet.Find( ref FOUND, 6, 2 );
				while( FOUND == true )
				{
					FOUND = _data.DIRECT_MULTI == true || _data.sawatdet.FROM_WAREHOUSE.CompareTo( REL_WH ) == 0;
					if( FOUND == true )
					{
						FOUND = _data.sawatdet.SEND_ALLOCATED.CompareTo(@"Y") == 0;
					}
					if( FOUND == true )
					{
						FOUND = _data.sawatdet.TRANSFER_NO.CompareTo( _data.READ_TRANSFER_NO ) == 0;
					}
					if( FOUND != true )
					{
						break;
					}

					Mark_Line_Release_CL( _data.sawatdet.DATE_SENT );

					// Find another One...
					_data.sawatdet.Clear();
					_data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
					_data.sawatdet.SEND_ALLOCATED = @"Y";
					if( _data.DIRECT_MULTI == false )
					{
						_data.sawatdet.FROM_WAREHOUSE = REL_WH;
					}
					_data.sawatdet.Find( ref FOUND, 5, 2 );
				}


				if( _data.DIRECT == true )
				{
					// Close off Fully Allocated Lines (OOS)...
					_data.sawatdet.Clear();
					_data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
					// Direct mode also closes out lines with nothing requested that are still
					// below status 5, for every warehouse in multi mode or only REL_WH otherwise.
					_data.sawatdet.Find( ref FOUND, 6, 1 );
					while( FOUND == true )
					{
						if( FOUND == true )
						{
							FOUND = _data.sawatdet.TRANSFER_NO.CompareTo( _data.READ_TRANSFER_NO ) == 0;
						}
						if( FOUND != true )
						{
							break;
						}

						if( _data.DIRECT_MULTI == true || _data.sawatdet.FROM_WAREHOUSE.CompareTo( REL_WH ) == 0 )
						{
							if( _data.sawatdet.STATUS < 5 )
							{
								if( _data.sawatdet.QTY_REQUESTED == 0 ) // OOS... 
								{
									Mark_Line_Release_CL( _data.sawatdet.DATE_SENT );
								}
							}
						}

						_data.sawatdet.Find( ref FOUND, 5, 1 );
					}
				}

				// Update the status on the Header Record...
				_data.sawathea.Reread();
				// The header moves to status 3 only when a line released stock. FIRST_SENT is set
				// only while its date part is NEXUS_NULL_DATE, and LAST_SENT takes every release's
				// date.
				if( iUPDATED > 0 )
				{
					_data.sawathea.STATUS = 3;

					DateTime dtFirstSent = _data.sawathea.FIRST_SENT;
					dtFirstSent = dtFirstSent.Date;

					if( dtFirstSent.CompareTo( _data.NEXUS_NULL_DATE ) == 0 )
					{
						_data.sawathea.FIRST_SENT = _data.READ_DATE_SENT;
					}
					_data.sawathea.LAST_SENT = _data.READ_DATE_SENT;

					// Zeroing the stored value means a later release reads 0 as its fixed
					// overhead.
					if( OVHEAD_COST != 0 )
					{
						_data.sawathea.OVERHEAD_VALUE	= 0;
					}
				}
				// The header is released in every successful run, whether or not any line moved.
				_data.sawathea.ACTIVE = @"N";
				_data.sawathea.Save();

				_data.sawathea.Unlock();
				_data.CHANGED_ACTIVE_FALG = false;

				// Set SAWATHEA Headers for FOR EACH...
				_data.SAWATHEA.Clear();
				// The final header is returned as the single SAWATHEA row.
				_data.sawathea.AddCurrentRowToTable( ref _data.SAWATHEA );
				
				// Free memory variables...
				Tax.sstArgFree( iTAXTYPE, ref Tax.taxType, Tax.dtTaxType );

				Tax.sstArgFree( iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				Tax.sstArgFree( iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData );
				Tax.sstArgFree( iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData );

				Tax.sstArgFree( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				Tax.sstArgFree( iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData );
				Tax.sstArgFree( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );

			} // try...
			catch( Exception ex )
			{
				// Any posting failure rolls back, releases the header if this run claimed it, and
				// resets the return tables before returning them with the error messages.
				_data.sqlInterface.SqlRollBack();
				_data.WriteError( "M902 Release.Import: Exception - " + ex.Message.ToString() );
				_data.WriteError( "M903 Stack Trace: " + ex.StackTrace );
				if( _data.CHANGED_ACTIVE_FALG == true )
				{
					_data.sawathea.Reread();
					_data.sawathea.ACTIVE = "N";
					_data.sawathea.Save();
					_data.sawathea.Unlock();
					_data.CHANGED_ACTIVE_FALG = false;
				}

				_data.InitialiseReturnTables(true);

				dsReturn = _data.GetReturnDS().Copy();
                return null;
            }

            // Printing is kept apart from posting: a print failure adds M904 and M905 messages but
            // does not undo the posted release.
            try
            {
                dsReturn = _data.GetReturnDS().Copy();
                // Returning null here still means success when printing is turned off; callers can
                // check dsReturn for errors.
                if (bPrintReleaseReport)
                {
                    return PrintRelease(dsRelease);
                }
                return null;
            }
            catch (Exception ex)
            {
                _data.WriteError("M904 Release.Import.PrintRelease: Exception - " + ex.Message.ToString());
                _data.WriteError("M905 Stack Trace: " + ex.StackTrace);
                dsReturn = _data.GetReturnDS().Copy();
                return null;
            }  // catch()...
		} // Import()...
		#endregion Public Methods...

        #region Hacks

        
        /// <summary>
        /// Saves allocation results on the current detail line; the transfer value is set to the
        /// cost.
        /// </summary>
        private void Update_Sawatdet_CL(decimal nDecimalPlaces, decimal nQtyAllocated, decimal nCost, decimal nTransferValue)
        {   
            _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
            _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
            _data.sawatdet.COST = nCost;
            _data.sawatdet.TRANSFER_VALUE = nCost;
            _data.sawatdet.Save();
        }
        #endregion


		#region Private Methods...
        /// <summary>
		/// Write the header part of the Release Report...
		/// </summary>
		private void WriteReleaseReportHeader()
		{
			// ReportId 1 ties the header, body, description, location and total rows of one report
			// together.
			DataRow drReport = dsRelease.Tables["WarehouseRelHeader"].NewRow();

			drReport.SetInt32( "ReportId", 1 );
			drReport.SetString( "User_Heading", "WEBIMPORT Warehouse Release Report" );
			drReport.SetString( "Transfer_No", _data.sawathea.TRANSFER_NO );
			drReport.SetString( "To_Warehouse", _data.sawathea.TO_WAREHOUSE );
			// If the destination warehouse record is missing, the description is written blank.
			if( _data.Find_Sawhouse( _data.sawathea.TO_WAREHOUSE ) == true )
			{
				drReport.SetString( "To_Warehouse_Desc", _data.sawhouse.DESCRIPTION );
			}
			else
			{
				drReport.SetString( "To_Warehouse_Desc", "" );
			}
			drReport.SetString( "Requested_By", _data.sawathea.REQUESTED_BY );
			drReport.SetDateTime( "Date_Released", _data.READ_DATE_SENT );
			drReport.SetString( "Reference", _data.sawathea.REFERENCE );
			drReport.SetString( "Comment1", _data.sawathea.COMMENT1 );
			drReport.SetString( "Comment2", _data.sawathea.COMMENT2 );

			dsRelease.Tables["WarehouseRelHeader"].Rows.Add( drReport );
		} // WriteReleaseReportHeader()...

        /// <summary>
		/// Write the detail part of the Release Report...
		/// </summary>
		private void WriteReleaseReportBody()
		{
			// One body row per released line. Brand and unit come from whatever samaster is
			// current, which is cleared for "/C" lines.
			DataRow drReport = dsRelease.Tables["WarehouseRelBody"].NewRow();

			drReport.SetInt32( "ReportId", 1 );

			drReport.SetString( "Transfer_No", _data.sawathea.TRANSFER_NO );
			drReport.SetString( "To_Warehouse", _data.sawathea.TO_WAREHOUSE );
			drReport.SetString( "Send_Whouse", _data.sawatdet.FROM_WAREHOUSE );
			if( _data.Find_Sawhouse( _data.sawatdet.FROM_WAREHOUSE ) == true )
			{
				drReport.SetString( "Send_Whouse_Desc", _data.sawhouse.DESCRIPTION );
			}
			else
			{
				drReport.SetString( "Send_Whouse_Desc", "" );
			}
			drReport.SetString( "Stock_Code", _data.sawatdet.STOCK_CODE );
			drReport.SetString( "Description", _data.sawatdet.DESCRIPTION );
			drReport.SetDateTime( "Date_Required", _data.sawatdet.DATE_REQUIRED );
			drReport.SetDecimal( "Qty_Requested", _data.sawatdet.QTY_REQUESTED );
			drReport.SetDecimal( "Qty_Allocated", _data.sawatdet.QTY_ALLOCATED );
			drReport.SetString( "SO_Number", _data.sawathea.SO_NUMBER );
			drReport.SetString( "Job_No", _data.sawathea.JOB_NO );
			drReport.SetString( "Cost_Head", _data.sawathea.COST_HEAD );
			drReport.SetDecimal( "SO_Job_Line", _data.sawathea.SO_JOB_LINE );
			drReport.SetDecimal( "Line_No", _data.sawatdet.LINE_NO );
			drReport.SetString( "Brand", _data.samaster.BRAND );
			drReport.SetString( "Unit", _data.samaster.UNITS );

			dsRelease.Tables["WarehouseRelBody"].Rows.Add( drReport );
		} // WriteReleaseReportBody()...

        /// <summary>
		/// Write the Extra Description of the detail part of the Release Report...
		/// </summary>
		private void WriteReleaseReportBodyExtraDesc()
		{
			// Extra descriptions are read from sysexdes type "S" keyed by stock code, and the scan
			// stops at the first record for another type or code.
			_data.sysexdes.Clear();
			_data.sysexdes.TYPE = @"S";
			_data.sysexdes.CODE = _data.sawatdet.STOCK_CODE;
			_data.sysexdes.Find( ref FOUND, 5, 1 );
			while( FOUND == true )
			{
				FOUND = _data.sysexdes.TYPE.CompareTo(@"S") == 0;
				if( FOUND == true )
				{
					FOUND = _data.sysexdes.CODE.CompareTo( _data.sawatdet.STOCK_CODE ) == 0;
				}
				if( FOUND != true )
				{
					break;
				}

				// Only descriptions whose USAGE passes StringEx.In for "*" or "3" reach the
				// report.
				if( StringEx.In( @"*", _data.sysexdes.USAGE ) || StringEx.In( @"3", _data.sysexdes.USAGE ) )
				{
					DataRow drReport = dsRelease.Tables["WarehouseRelDesc"].NewRow();

					drReport.SetInt32( "ReportId", 1 );
					drReport.SetString( "Transfer_No", _data.sawatdet.TRANSFER_NO );
					drReport.SetString( "Send_Whouse", _data.sawatdet.FROM_WAREHOUSE );
					drReport.SetString( "Stock_Code", _data.sawatdet.STOCK_CODE );
					drReport.SetDecimal( "Line_No", _data.sawatdet.LINE_NO );
					drReport.SetString( "Extra_Desc", _data.sysexdes.DESCRIPTION );

					dsRelease.Tables["WarehouseRelDesc"].Rows.Add( drReport );
				}

				_data.sysexdes.Find( ref FOUND, 5, 1 );
			}
		} // WriteReleaseReportBodyExtraDesc()...

		/// <summary>
		/// Write the detail part of the Release Report...
		/// </summary>
		private void WriteReleaseReportBody2()
		{
			DataRow drReport = dsRelease.Tables["WarehouseRelBody2"].NewRow();

			drReport.SetInt32( "ReportId", 1 );

			drReport.SetString( "Transfer_No", _data.sawathea.TRANSFER_NO );
			drReport.SetString( "Send_Whouse", _data.sawatdet.FROM_WAREHOUSE );
			drReport.SetString( "Stock_Code", _data.sawatdet.STOCK_CODE );
			drReport.SetDecimal( "Line_No", _data.sawatdet.LINE_NO );
            // Batch code and batch description are filled only for batch-tracked items; the
            // location and quantity always come from the extended detail.
            if (_data.Locns_For_Batches() == true)
            {
                drReport.SetString("Batch", _data.saextdet.BATCH);
                drReport.SetString("Description", _data.sabatch.DESCRIPTION);
            }
            else
            {
                drReport.SetString("Batch", "");
                drReport.SetString("Description", "");
            }
			drReport.SetString( "Location", _data.saextdet.LOCATION );
			drReport.SetDecimal( "Quantity", _data.saextdet.QUANTITY );
			dsRelease.Tables["WarehouseRelBody2"].Rows.Add( drReport );
		} // WriteReleaseReportBody2()...

        /// <summary>
		/// Write the totals part of the Release Report...
		/// </summary>
		private void WriteReleaseReportTotal(int iTotal)
		{
			// A single totals row holding the count of stock lines released.
			DataRow drReport = dsRelease.Tables["WarehouseRelTotals"].NewRow();

			drReport.SetInt32( "ReportId", 1 );
			drReport.SetInt32( "Stock_Released", iTotal );

			dsRelease.Tables["WarehouseRelTotals"].Rows.Add( drReport );
		} // WriteReleaseReportTotal()...

		private void Do_Split()
		{
			// Reread first so the split works from the saved quantities.
			_data.sawatdet.Reread();
			// For example, with 10 requested and 6 allocated, the original line keeps 6 and a new
			// unallocated line at status 1 takes the remaining 4.
			decimal IMPORT_QTY = _data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED;
			// The original line is saved with requested equal to allocated before the cursor is
			// reused for the remainder line.
			_data.sawatdet.QTY_REQUESTED = _data.sawatdet.QTY_ALLOCATED;
			_data.sawatdet.Save();

			_data.sawathea.Reread();
			_data.sawatdet.RECNUM = 0;
			_data.sawatdet.LINE_NO = (decimal)((int)_data.sawathea.DETAIL_LINES + 1);
			_data.sawatdet.QTY_REQUESTED = IMPORT_QTY;
			_data.sawatdet.QTY_ALLOCATED = 0;
			_data.sawatdet.SEND_ALLOCATED = "";
			_data.sawatdet.COST = 0;
			_data.sawatdet.TRANSFER_VALUE = 0;
			_data.sawatdet.STATUS = 1;
			_data.sawatdet.EDIT_STATUS = 0;
			// With RECNUM reset and a new line number, this Save stores the remainder line; the
			// header count then grows by one to match.
			_data.sawatdet.Save();
			_data.sawathea.DETAIL_LINES += 1;
			_data.sawathea.Save();
		} // Do_Split()...
		
		/// <summary>
		/// Update a group of extdets and their items...
		/// </summary>
		/// <param name="nReleaseCost">Release Cost</param>
		private void UpdateExtdetsRelease_cl( out decimal nReleaseCost)
		{
			// Starts from the stored line cost and, for batch records, swaps each one's old cost
			// for the batch cost; for example 100 stored, one record of 9 units at cost 40 and a
			// batch cost of 5 per unit give 100 - 40 + 45 = 105.
			nReleaseCost = _data.sawatdet.COST;

			// Each pass finds the first remaining record of TYPE "D" and TRAN_TYPE "R" for this
			// line. The record's TRAN_TYPE becomes "W" once processed, so it drops out of the
			// search, and the loop ends when none are left.
			while(true)
			{
				_data.saextdet.Clear();
				_data.saextdet.TYPE = "D";
				_data.saextdet.TRAN_TYPE = "R";
				_data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
				_data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
				_data.saextdet.SUB_LINE = 0;
				_data.saextdet.RECNUM = 0;
				_data.saextdet.Find( ref FOUND, 6, 1);
				if( FOUND == false ||
					_data.saextdet.LINE_NO != _data.sawatdet.LINE_NO ||
					_data.saextdet.TRAN_NO.CompareTo( _data.sawatdet.TRANSFER_NO ) != 0 ||
					_data.saextdet.TRAN_TYPE.CompareTo( "R" ) != 0 ||
					_data.saextdet.TYPE.CompareTo( "D" ) != 0 )
				{
					break;
				}

				_data.saextdet.Reread();

				// Batch counters drop by the record's quantity: allocated, on hand,
				// transfer-allocated and transfer-out.
				if( _data.saextdet.BATCH.Trim().CompareTo( string.Empty ) != 0)
				{
					_data.sabatch.Clear();
					_data.sabatch.WAREHOUSE		= _data.saextdet.WAREHOUSE;
					_data.sabatch.STOCK_CODE	= _data.saextdet.STOCK_CODE;
					_data.sabatch.BATCH			= _data.saextdet.BATCH;
					_data.sabatch.Find( ref FOUND, 1, 1);
					_data.sabatch.Reread();

		 			_data.sabatch.ALLOCATED	-= _data.saextdet.QUANTITY;
					_data.sabatch.ON_HAND	-= _data.saextdet.QUANTITY;
					_data.sabatch.WH_TFER_ALLOC -= _data.saextdet.QUANTITY;
					_data.sabatch.WH_TRANSFER_OUT -= _data.saextdet.QUANTITY;
					_data.sabatch.Save();

					nReleaseCost			= nReleaseCost - _data.saextdet.COST;
					_data.saextdet.COST		= DecimalEx.Round( (_data.sabatch.COST / _data.samaster.COSTING_UNIT * _data.saextdet.QUANTITY), 4);
                    nReleaseCost			= nReleaseCost + _data.saextdet.COST;
				}

				_data.sastkloc.Clear();
				_data.sastkloc.WAREHOUSE	= _data.saextdet.WAREHOUSE;
				_data.sastkloc.STOCK_CODE	= _data.saextdet.STOCK_CODE;
				// The location key includes the batch except for method A items that are not type
				// "U".
				if( _data.samaster.ALLOC_METHOD.CompareTo( "A" ) != 0 ||
					_data.samaster.TYPE.CompareTo( "U" ) == 0 )
				{
					_data.sastkloc.BATCH		= _data.saextdet.BATCH;
				}
				_data.sastkloc.LOCATION		= _data.saextdet.LOCATION;
				_data.sastkloc.Find( ref FOUND, 1, 1);
				_data.sastkloc.Reread();

				// Location stock falls by both the allocated and on-hand quantity as the goods
				// leave.
				_data.sastkloc.ALLOCATED		-= _data.saextdet.QUANTITY;
				_data.sastkloc.QUANTITY			-= _data.saextdet.QUANTITY;
				_data.sastkloc.Save();

				// Stamps the stock period and year and changes TRAN_TYPE to "W", which moves the
				// record out of the loop's search and into the report's.
				_data.saextdet.PERIOD			= _data.syscont.SA_PERIOD;
				_data.saextdet.YEAR				= _data.syscont.SA_FIN_YEAR;
				_data.saextdet.TRAN_TYPE		= @"W";
				_data.saextdet.OPERATOR			= _data.DEFAULT_OPERATOR;
				_data.saextdet.Save();
			} // while(true)...
		} // UpdateExtdetsRelease_cl()...

		private void UpdateSatransRelease_cl( DateTime dDateReleased, decimal nReleaseCost )
		{
			_data.satrans.Clear();
			_data.satrans.WAREHOUSE = _data.samaster.WAREHOUSE;
			_data.satrans.CODE = _data.samaster.CODE;
			_data.satrans.TYPE = @"WT";
			_data.satrans.DATE = dDateReleased;
			_data.satrans.QTY = _data.sawatdet.QTY_ALLOCATED;

			// Unit cost is the release cost divided by quantity, rounded to 4 places; for example
			// 126 over 7 gives 18. Callers reach this only for lines with a non-zero allocation,
			// so the division is defined.
			_data.satrans.COST = DecimalEx.Round( (nReleaseCost / _data.sawatdet.QTY_ALLOCATED), 4);
			_data.satrans.REFERENCE = _data.sawathea.REFERENCE;
            
            if (_data.satrans.REFERENCE.Trim().CompareTo(string.Empty) == 0)
            {
                // A blank transfer reference is recorded as "RELEASE".
                _data.satrans.REFERENCE = "RELEASE";
            }
            
            _data.satrans.FROM_STATUS = 1;
			_data.satrans.TO_STATUS = 2;
			_data.satrans.EDIT_STATUS = 0x0b;

			_data.satrans.Save();
		} // UpdateSatransRelease_cl()...

		private void UpdateSamasterRelease_cl( decimal nReleaseCost )
		{
			_data.samaster.Reread();
			
			decimal OLD_COST = _data.samaster.AVERAGE_COST;
			decimal OLD_LAST_COST = _data.samaster.LAST_COST;
			decimal OLD_ON_HAND = _data.samaster.ON_HAND;
			decimal NEW_NEG_ADJ = 0;

			// Unit cost is release cost per unit, except under standard costing for type "Q",
			// method "A" items, which use the current average cost.
			decimal UNIT_COST_LESS_TAX = nReleaseCost / _data.sawatdet.QTY_ALLOCATED;
			if( _data.syscont.SO_COST.CompareTo( @"S" ) == 0 &&
				_data.samaster.TYPE.CompareTo( @"Q" ) == 0 &&
				_data.samaster.ALLOC_METHOD.CompareTo( @"A" ) == 0 )
			{
				UNIT_COST_LESS_TAX = _data.samaster.AVERAGE_COST;
			}
				

			// Lowers on-hand and the average cost by the released quantity; NEW_NEG_ADJ is filled
			// when a negative-stock adjustment is needed.
			_data.Calc_New_Stock_Avg_Cost_Down( _data.sawatdet.QTY_ALLOCATED, UNIT_COST_LESS_TAX, ref NEW_NEG_ADJ );

			_data.samaster.AVAILABLE		+= _data.sawatdet.QTY_ALLOCATED;
			_data.samaster.ALLOCATED		-= _data.sawatdet.QTY_ALLOCATED;
			// Transfer-out is reduced by the requested quantity, while allocated, available and
			// transfer-allocated move by the allocated quantity.
			_data.samaster.WH_TRANSFER_OUT	-= _data.sawatdet.QTY_REQUESTED;
			_data.samaster.WH_TFER_ALLOC	-= _data.sawatdet.QTY_ALLOCATED;
			_data.samaster.Save();
            
            
			// When the costs changed, a cost-change record is written with negative quantity and
			// cost because the stock is leaving.
			if( _data.Write_Cost_Change( OLD_COST, _data.samaster.AVERAGE_COST, OLD_LAST_COST, _data.samaster.LAST_COST ) == true )
			{
				_data.sacstchg.TRAN_TYPE	= @"WR";
				_data.sacstchg.CHG_TYPE		= @"O";
				_data.sacstchg.TRAN_NO		= _data.sawatdet.TRANSFER_NO;
				_data.sacstchg.LINE_NO		= _data.sawatdet.LINE_NO;
				_data.sacstchg.ON_HAND		= OLD_ON_HAND;
				_data.sacstchg.QUANTITY		= _data.sawatdet.QTY_ALLOCATED * -1;
				_data.sacstchg.COST			= nReleaseCost * -1;
				_data.sacstchg.OPERATOR		= _data.DEFAULT_OPERATOR;
				_data.sacstchg.Save();
			}

			// The negative-stock adjustment is posted only when one was worked out above.
			if( NEW_NEG_ADJ != 0 )
			{
				_data.Calc_New_Avg_Neg_Stock_Adjustment( NEW_NEG_ADJ, _data.samaster.WAREHOUSE, _data.sawatdet.TRANSFER_NO,
					_data.sawatdet.LINE_NO, ref NEW_NEG_ADJ );
			}
		} // UpdateSamasterRelease_cl()...

		private void Mark_Line_Release_CL( DateTime dDateReleased )
		{
			// Status 5 is what validation treats as already sent. Quantity sent is the allocated
			// quantity and the send-allocated flag is cleared, which also drops the line from the
			// send-allocated sweep.
			_data.sawatdet.SEND_ALLOCATED	= string.Empty;
			_data.sawatdet.STATUS			= 5;
			_data.sawatdet.QTY_SENT			= _data.sawatdet.QTY_ALLOCATED;
			_data.sawatdet.DATE_SENT		= dDateReleased;
			_data.sawatdet.Save();

			if( _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0 )
			{
				// "/C" lines stop after the detail is saved and affect no stock records.
				return;
			}

			// The destination warehouse's stock record gets the goods in transit at the line's
			// transfer value.
			_data.Find_Samaster( _data.sawathea.TO_WAREHOUSE, _data.sawatdet.STOCK_CODE );
			_data.samaster.Reread();

			if( _data.sawatdet.QTY_ALLOCATED != 0 )
			{
				_data.samaster.IN_TRANSIT_QTY	+= _data.sawatdet.QTY_SENT;
				_data.samaster.IN_TRANSIT_COST	+= _data.sawatdet.TRANSFER_VALUE;
			}

			// Any shortfall comes off the destination's expected transfer-in; for example 10
			// requested and 7 allocated gives WH_TRANSFER_IN -3.
			if( _data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED )
			{
				_data.samaster.WH_TRANSFER_IN	-= _data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED;
			}

			// The stock record is saved only when one of the two updates above applied.
			if( _data.sawatdet.QTY_ALLOCATED != 0 ||
				_data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED )
			{
				_data.samaster.Save();
			}

			// The same shortfall is taken off the linked sales order line and job cost line when
			// the header names them and the line is found.
			if( _data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED )
			{
				if( !StringEx.IsBlank( _data.sawathea.SO_NUMBER ) )
				{
					_data.sodetail.Clear();
					_data.sodetail.ORDER_NO = _data.sawathea.SO_NUMBER;
					_data.sodetail.LINE_NO = _data.sawathea.SO_JOB_LINE;
					_data.sodetail.Find( ref FOUND, 1, 1 );
					if( FOUND == true )
					{
						_data.sodetail.Reread();
						_data.sodetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED;
						_data.sodetail.Save();
					}
				}

				if( !StringEx.IsBlank( _data.sawathea.JOB_NO ) )
				{
					_data.jcdetail.Clear();
					_data.jcdetail.JOB_NO = _data.sawathea.JOB_NO;
					_data.jcdetail.COST_HEAD = _data.sawathea.COST_HEAD;
					_data.jcdetail.LINE = _data.sawathea.SO_JOB_LINE;
					_data.jcdetail.Find( ref FOUND, 1, 1 );
					if( FOUND == true )
					{
						_data.jcdetail.Reread();
						_data.jcdetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED;
						_data.jcdetail.Save();
					}
				}
			}

			// Ends with the source warehouse record current again for the caller.
			_data.Find_Samaster( _data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE );
		} // Mark_Line_Release_CL()...

		/// <summary>
		/// Make the invoice for this transaction...
		/// </summary>
		private void Make_Invoice_This_Line()
		{
			if( _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0 )
			{
				_data.Find_Samaster( _data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE );
			}

			// In direct multi mode a new source warehouse closes the open invoice, adding its
			// overhead line if needed, and makes the new warehouse and branch the releasing ones.
			if( _data.DIRECT == true && _data.DIRECT_MULTI == true )
			{
				if( _data.sawatdet.FROM_WAREHOUSE.CompareTo( LAST_REL_WH ) != 0 && !StringEx.IsBlank( INVOICE_NO ) )
				{
					if( OVHEAD_COST != 0 )
					{
						Do_OVHEAD_Line();
					}

					INVOICE_NO = "";
					OVHEAD_COST = 0;
					DO_AP_OVHEAD_LINE = false;
				}
				if( _data.sawatdet.FROM_WAREHOUSE.CompareTo( LAST_REL_WH ) != 0 )
				{
					LAST_REL_WH = _data.sawatdet.FROM_WAREHOUSE;
					REL_WH = _data.sawatdet.FROM_WAREHOUSE;
					REL_BRANCH = _data.sawatdet.FROM_BRANCH;
				}
			}

			Check_Transaction_Create_Conditions();
			// Without debtor conditions the line gets no invoice and its stored transfer value is
			// left unchanged.
			if( DR_INV_CONDS == false )
			{
				return;
			}

			if( CR_INV_CONDS == true )
			{
				DO_AP_OVHEAD_LINE = true;
			}

			// A blank INVOICE_NO starts a new invoice. Its number comes from the system-wide
			// sequence or the debtor's branch sequence, and the AR header (and the AP header when
			// needed) is set up with the line count reset.
			if( StringEx.IsBlank( INVOICE_NO ))
			{
				if( _data.syscont.SYSTEM_WIDE_NOS.CompareTo( @"Y" ) == 0 )
				{
					INVOICE_NO = _data.ExecuteSqlETSysnumsNextNumber( @"INVOICE_NO" );
				}
				else
				{
					_data.Find_Sysbrnch( _data.armaster.BRANCH );
					INVOICE_NO = _data.ExecuteSqlETNextBranchNumber( @"INVOICE_NO", _data.armaster.BRANCH,
						_data.armaster.SALES_BRANCH, string.Empty );
				}

				Setup_Artrans_Record();
				if( CR_INV_CONDS == true )
				{
					Setup_Aptrans_Record();
				}

				AR_LINE_NO = 0;

				// Warehouse-transfer sales go to the "*WT" sales record, which is created in
				// memory if missing.
				if( _data.Find_Arsales( @"*WT" ) == true )
				{
					_data.arsales.Reread();
				}
				else
				{
					_data.arsales.DESCRIPTION = "WAREHOUSE TRANSFERS";
				}
			}
			else
			{
				// For a continuing invoice the AR tax slots are reloaded and the tax header read
				// back, and the AP side too when it applies.
				Tax.sstArgGet( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				Tax.sstArgGet( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				Tax.sctReadTaxHeaderData( "C", _data.artrans.SALES_BRANCH, _data.artrans.TYPE );

				if( CR_INV_CONDS == true && StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
				{
					Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
					Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
					Tax.sctReadTaxHeaderData("S", _data.aptrans.EXPENSE_BRANCH, _data.aptrans.TYPE);
				}
			}

			Make_AR_Invoice_Line();

			// The AR header is written after every line, with its tax header and state amount
			// refreshed, so it always matches the lines saved so far.
			_data.artrans.STATE_AMOUNT = _data.artrans.NETT;

			Tax.sstArgGet( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
			Tax.sstArgGet( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
			Tax.sctWriteTaxHeaderData("C", _data.artrans.TYPE);

			_data.artrans.Save();
			_data.arsales.Save();

			_data.sawatdet.AR_INVOICE = INVOICE_NO;

			if( CR_INV_CONDS == true )
			{
				Make_AP_Invoice_Line();

				if( StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
				{
					Tax.sstArgGet( iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
					Tax.sstArgGet( iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
					Tax.sctWriteTaxHeaderData( "S", _data.aptrans.TYPE );
				}

				_data.aptrans.Save();
				_data.apmaster.Save();

				// AP tax in local currency, rounded to 2 places with halves away from zero; for
				// example 15.005 at rate 1 gives 15.01.
				decimal nLocalAmount = Math.Round( (_data.aptrans.TAX_AMOUNT - _data.aptrans.TAX_NR_AMOUNT) / _data.aptrans.INVOICE_RATE, 2, MidpointRounding.AwayFromZero  );
				// The tax dissections are rebuilt from the updated AP header after each line.
				SaveTaxDissection_CL( nLocalAmount, AP_FUTURE );

				_data.sawatdet.AP_INVOICE = INVOICE_NO;
			}

			// The line's value becomes the invoiced amount without tax plus its overhead, and the
			// header swaps the line cost for it; for example header 500, cost 120, extension 150
			// and tax 15 give 500 - 120 + 135 = 515.
			_data.sawatdet.TRANSFER_VALUE = _data.ardetail.EXTENSION - _data.ardetail.TAX + _data.sawatdet.OVERHEAD;
			_data.sawathea.TRANSFER_VALUE = (_data.sawathea.TRANSFER_VALUE - _data.sawatdet.COST) + ( _data.ardetail.EXTENSION - _data.ardetail.TAX);

			_data.sawatdet.Save();
			_data.sawathea.Save();
		} // Make_Invoice_This_Line()...

		private void SaveTaxDissection_CL( decimal nLocalAmount, bool bFuturePeriod )
		{
			// Tax arrays are read from 1 to 6, so index 0 is unused.
			int iIdx, ix;

			decimal[] dLocalTaxTotal = new decimal[7];
			decimal[] dOSTaxTotal = new decimal[7];
			decimal dLocalTaxDifference;

			dLocalTaxDifference = 0;

			for( iIdx = 1; iIdx <= 6; iIdx++ )
			{
				dOSTaxTotal[iIdx] = _data.aptrans.TAX_AMOUNTS( iIdx ) - _data.aptrans.TAX_NR_AMOUNTS( iIdx );
				// Each tax slot's local amount is its outstanding tax divided by the rate and
				// rounded. Their sum is then compared with nLocalAmount.
				dLocalTaxTotal[iIdx] = DecimalEx.Round( dOSTaxTotal[iIdx] / _data.aptrans.INVOICE_RATE );
				dLocalTaxDifference = dLocalTaxDifference + dLocalTaxTotal[iIdx];
			}

			dLocalTaxDifference = nLocalAmount - dLocalTaxDifference;

			// Any rounding gap is spread 0.01 at a time over non-zero slots; for example slots of
			// 3.33 each against 10.00 leave 0.01, which goes to the first. The loop ends when the
			// gap is gone or no slot is non-zero.
			while (dLocalTaxDifference != 0)
			{
				bool bDone = false;
				for( ix = 1; ix <= 6; ix++ )
				{
					if( dLocalTaxDifference != 0 && dLocalTaxTotal[ix] != 0 )
					{
						if( dLocalTaxDifference > 0 )
						{
							dLocalTaxTotal[ix] = dLocalTaxTotal[ix] + 0.01M;
							dLocalTaxDifference = dLocalTaxDifference - 0.01M;
							bDone = true;
						}
						else
						{
							dLocalTaxTotal[ix] = dLocalTaxTotal[ix] - 0.01M;
							dLocalTaxDifference = dLocalTaxDifference + 0.01M;
							bDone = true;
						}
					}
				}

				if( !bDone )
				{
					dLocalTaxDifference = 0;
				}
			}

			// Save the Meta Dissections...
			_data.apglint.Clear();
			// Existing tax lines for this AP transaction are reversed and deleted first, because
			// they are written again on every invoice line.
			_data.apglint.CREDITOR			= _data.aptrans.CREDITOR;
			_data.apglint.TYPE				= _data.aptrans.TYPE;
			_data.apglint.TRAN_NO			= _data.aptrans.TRAN_NO;
			_data.apglint.LINE_NO			= 999.00M;

			_data.apglint.Find( ref FOUND, 6, 3 );
			while( FOUND == true )
			{
				FOUND = _data.apglint.CREDITOR.CompareTo( _data.aptrans.CREDITOR ) == 0;
				if( FOUND == true )
				{
					FOUND = _data.apglint.TYPE.CompareTo( _data.aptrans.TYPE ) == 0;
				}
				if( FOUND == true )
				{
					FOUND = _data.apglint.TRAN_NO.CompareTo( _data.aptrans.TRAN_NO ) == 0;
				}
				if( FOUND != true )
				{
					break;
				}

				reverseOneTaxDissection_CL();

				_data.apglint.Find( ref FOUND, 5, 3 );
			}

			decimal nLocalTotal = 0;
			decimal nForextotal = 0;
			for( iIdx = 1; iIdx <= 6; iIdx++ )
			{
				if( SaveOneTaxDissection_CL( iIdx, dLocalTaxTotal[iIdx], dOSTaxTotal[iIdx], bFuturePeriod) == false )
				{
					nLocalTotal = nLocalTotal + dLocalTaxTotal[iIdx];
					nForextotal = nForextotal + dOSTaxTotal[iIdx];
				}
			}

			SaveOneTaxDissection_CL( 0, nLocalTotal, nForextotal, bFuturePeriod );
		} // SaveTaxDissection_CL()...

		/// <summary>
		/// Common Tax Dissection Save Routine
		/// </summary>
		private bool SaveOneTaxDissection_CL( int iIdx, decimal dLocalThisTax, decimal dOSThisTax, bool bFuturePeriod )
		{
			// Returns true when both amounts are zero (nothing to write) or when a line is
			// written, so the caller adds to the catch-all only the slots that failed.
			bool SAVETAX;
			decimal LINE_NO;

			LINE_NO = 0;

			if( dLocalThisTax == 0 && dOSThisTax == 0 )
			{
				return true;
			}
			SAVETAX = false;

			if( iIdx > 0 )
			{
				string lsTaxType;
				lsTaxType = Tax.smtGetTaxID( iIdx );
				if( !StringEx.IsBlank( lsTaxType ) )
				{
					SAVETAX = _data.Find_Apdissec( _data.apmaster.BRANCH, "**TAX" + lsTaxType );
					if( SAVETAX == true )
					{
						_data.apdissec.Reread();
					}
					else
					{
						_data.apdissec.Clear();
					}
				}
				// Slot lines are numbered 999 plus hundredths of the index; slot 2 gives 999.02.
				LINE_NO = 999.00M + (iIdx*0.01M);
			}
			else
			{
				FOUND = _data.Find_Apdissec( _data.apmaster.BRANCH, "**TAX" );
				if( FOUND == true )
				{
					_data.apdissec.Reread();
				}
				else
				{
					// The catch-all always writes at 999; a missing "**TAX" dissection keeps a set
					// description.
					_data.apdissec.DESCRIPTION = "Created by RalviNo";
				}
				SAVETAX = true;
				LINE_NO = 999;
			}

			if( SAVETAX )
			{

				_data.apglint.Clear();
				_data.apglint.BRANCH	= _data.apmaster.BRANCH;
				_data.apglint.CREDITOR	= _data.aptrans.CREDITOR;
				_data.apglint.TYPE		= _data.aptrans.TYPE;
				_data.apglint.TRAN_NO	= _data.aptrans.TRAN_NO;
				_data.apglint.LINE_NO	= LINE_NO;

				_data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
				_data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
				_data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
				_data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;
				_data.apglint.DATE		= _data.aptrans.DATE_RAISED;
				_data.apglint.AMOUNT	= dLocalThisTax;
				_data.apglint.OS_AMOUNT	= dOSThisTax;
				_data.apglint.EXCHANGE_RATE = _data.aptrans.INVOICE_RATE;
				_data.apglint.SOURCE	= _data.aptrans.CREDITOR;
				_data.apglint.DESCRIPTION = _data.apdissec.DESCRIPTION;
				_data.apglint.DISSECTION = _data.apdissec.CODE;
				_data.apglint.FUTURE_FLAG = bFuturePeriod ? "T" : ""; 

				_data.apglint.Save();

				// Totals go to month and year, or to future for a future period; type "CC"
				// reverses the sign.
				if( !bFuturePeriod )
				{
					if( _data.apglint.TYPE.CompareTo( @"CC" ) == 0 )
					{
						_data.apdissec.MTD_SALES -= dLocalThisTax;
						_data.apdissec.YTD_SALES -= dLocalThisTax;
					}
					else
					{
						_data.apdissec.MTD_SALES += dLocalThisTax;
						_data.apdissec.YTD_SALES += dLocalThisTax;
					}
				}
				else
				{
					if( _data.apglint.TYPE.CompareTo( @"CC" ) == 0 )
					{
						_data.apdissec.FUTURE_SALES -= dLocalThisTax;
					}
					else
					{
						_data.apdissec.FUTURE_SALES += dLocalThisTax;
					}
				}

				_data.apdissec.Save();
			}
			return SAVETAX;

		} // SaveOneTaxDissection_CL()...

		private void reverseOneTaxDissection_CL()
		{
			if( _data.apglint.LINE_NO < 999 || _data.apglint.LINE_NO > 999.06M )
			{
				return;
			}

			_data.apglint.Reread();
			if( _data.Find_Apdissec( _data.apglint.BRANCH, _data.apglint.DISSECTION ) )
			{
				_data.apdissec.Reread();
				// Undoes the amount in the same bucket and with the opposite sign to the way
				// SaveOneTaxDissection_CL added it, then deletes the line.
				if( _data.apglint.FUTURE_FLAG.CompareTo(@"T") == 0 )
				{
					if( _data.apglint.TYPE.CompareTo( @"CC" ) == 0 )
					{
						_data.apdissec.FUTURE_SALES += _data.apglint.AMOUNT;
					}
					else
					{
						_data.apdissec.FUTURE_SALES -= _data.apglint.AMOUNT;
					}
				}
				else
				{
					if( _data.apglint.TYPE.CompareTo( @"CC" ) == 0 )
					{
						_data.apdissec.MTD_SALES += _data.apglint.AMOUNT;
						_data.apdissec.YTD_SALES += _data.apglint.AMOUNT;
					}
					else
					{
						_data.apdissec.MTD_SALES -= _data.apglint.AMOUNT;
						_data.apdissec.YTD_SALES -= _data.apglint.AMOUNT;
					}
				}
				_data.apdissec.Save();
			}

			_data.apglint.Delete();
		}

		private void Make_AP_Invoice_Line()
		{
			// Work out any meta dissections...
			_data.Find_Samaster( _data.READ_TO_WAREHOUSE, _data.sawatdet.STOCK_CODE );

            if (StringEx.IsBlank(_data.samaster.STOCK_REC_DISS))
            {
                if (_data.Get_Defaults_WH_PG("SASRECDISS", _data.READ_TO_WAREHOUSE, _data.samaster.PROD_GROUP))
                {
                    if (StringEx.IsBlank(_data.sysdeflt.VALUE.PadRight(10).Substring(0, 10)))
                    {
                        if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR" ))
                        {
                            _data.apdissec.Reread();
                        }
                    }
                    else if (_data.Find_Apdissec(_data.READ_TO_BRANCH, _data.sysdeflt.VALUE.PadRight(10).Substring(0, 10) ))
                    {
                        _data.apdissec.Reread();
                    }
                }
                else if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR" ))
                {
                    _data.apdissec.Reread();
                }
            }
            else 
            {
                if (_data.Find_Apdissec(_data.READ_TO_BRANCH, _data.samaster.STOCK_REC_DISS ))
                {
                    _data.apdissec.Reread();
                }
            }

			_data.apglint.Clear();
			_data.apglint.BRANCH = _data.apmaster.BRANCH;
			_data.apglint.CREDITOR = _data.apmaster.CODE;
			_data.apglint.TYPE = @"CI";
			// The AP line uses the AR invoice number and line number, so each AP line matches its
			// AR line.
			_data.apglint.TRAN_NO = _data.artrans.TRAN_NO;
			_data.apglint.LINE_NO = _data.ardetail.LINE_NO;
			_data.apglint.DISSECTION =  _data.apdissec.CODE;
			_data.apglint.DESCRIPTION = "T/F FROM W/HOUSE: " + REL_WH;
			_data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
			_data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
			_data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
			_data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;

            _data.apglint.DATE = DateTime.Now.Date;
			_data.apglint.SOURCE = _data.armaster.CODE; // Customer Debtor Code from Master...
			_data.apglint.EXCHANGE_RATE = 1;
			if( AP_FUTURE )
			{
				_data.apglint.FUTURE_FLAG = @"T";
			}

			// Tax-type 'I' or 'E' creditors have AP tax worked out from the AR line's quantity,
			// price and discount. If the AR line has no tax, the AP line is made tax exempt.
			if( StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
			{
				Tax.sstArgGet( iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				Tax.sstArgGet( iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				Tax.sstArgGet( iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData );
						
				Tax.sctInitTaxDetailData( "S", "P", _data.apdissec.CODE, _data.ardetail.QUANTITY, _data.ardetail.PRICE,
					_data.ardetail.DISC_PERCENT, out THIS_NETT_AP, out THIS_TAX_AP, out THIS_DISC_AP, out THIS_GROSS_AP);

				Tax.sctEnterTaxDetailData( true, false, "S", _data.apmaster.CODE, "P", _data.apdissec.CODE, "",
					_data.aptrans.EXPENSE_BRANCH, _data.ardetail.QUANTITY, _data.ardetail.PRICE, 
					_data.ardetail.DISC_PERCENT, out THIS_NETT_AP, out THIS_TAX_AP, out THIS_DISC_AP, out THIS_GROSS_AP);

				if( _data.ardetail.TAX == 0 )
				{
					setLineTaxExempted( ref THIS_NETT_AP, ref THIS_TAX_AP, ref THIS_DISC_AP, ref THIS_GROSS_AP );
				}
				else
				{
					// Work out Quantity Overrides for ByWeight and ByVolume Tax Types...
					for( int i = 1 ; i <= 6 ; i++ )
					{
						// Each applicable flat-rate tax type uses the line quantity as its
						// quantity override.
						if( Tax.taxDetailData.GetInt32( @"iApplicable" + i.ToString() ) > 0 )
						{
							Tax.smtGetTaxType( i.ToString() );
							if( Tax.taxType.GetBoolean( @"bIsValid" ) == true &&
								Tax.taxType.GetString( @"sPercentFlat" ).CompareTo( @"F" ) == 0 )
							{
								Tax.taxDetailData.SetString( @"sQtyOverrideFlag" + i.ToString(), @"Y" );
								Tax.taxDetailData.SetDecimal( @"nQtyOverride" + i.ToString(), _data.ardetail.QUANTITY );
								Tax.taxDetailData.AcceptChanges();
							}
						}
					}
				
				}

				Tax.sctWriteTaxDetailData(_data.apglint.TYPE, _data.apglint.CREDITOR.PadRight(10) + _data.apglint.TRAN_NO,
					_data.apglint.LINE_NO, 
					false, _data.aptrans.DATE_RAISED, 
					(int)_data.aptrans.PERIOD_RAISED, (int)_data.aptrans.YEAR_RAISED, _data.apmaster.CODE, 
					_data.aptrans.EXCHANGE_CODE, _data.aptrans.INVOICE_RATE, _data.apglint.BRANCH, 
					_data.aptrans.ADJ_NOTE, "N", 
					_data.apglint.DISSECTION, _data.aptrans.PRIVATE_PERCENT, "", _data.aptrans.TAX_TYPE );

				// The AP amount is nett less tax plus any tax marked non-recoverable.
				_data.apglint.AMOUNT = (THIS_NETT_AP - THIS_TAX_AP) + _data.apglint.TAX_NR_AMOUNT;
				_data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
			}
			else
			{
				_data.apglint.AMOUNT = _data.ardetail.EXTENSION;
				_data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
				_data.apglint.TAX_AMOUNT = 0;
				_data.apglint.TAX_NR_AMOUNT = 0;
				THIS_NETT_AP = _data.apglint.AMOUNT;
			}
			_data.apglint.Save();

			if( AP_FUTURE )
			{
				_data.apdissec.FUTURE_SALES += _data.apglint.AMOUNT;
			}
			else
			{
				_data.apdissec.MTD_SALES += _data.apglint.AMOUNT;
				_data.apdissec.YTD_SALES += _data.apglint.AMOUNT;
			}
			_data.apdissec.Save();

			// The AP header and creditor totals grow by the nett; a future period moves the
			// creditor's future buckets and not current.
			_data.aptrans.TOTAL_DUE += THIS_NETT_AP;
			_data.apmaster.LAST_INVOICE = DATE_RELEASED;

			if( AP_FUTURE )
			{
				_data.apmaster.FUTURE += THIS_NETT_AP;
				_data.apmaster.FUTURE_INVOICES += THIS_NETT_AP;
			}
			else
			{
				_data.apmaster.TOTAL_DUE += THIS_NETT_AP;
				_data.apmaster.CURRENT += THIS_NETT_AP;
				_data.apmaster.MTD_INVOICES += THIS_NETT_AP;
				_data.apmaster.YTD_INVOICES += THIS_NETT_AP;
			}
		} // Make_AP_Invoice_Line()...

		/// <summary>
		/// Turns every applicable tax slot (iApplicable at 0 or above) off by setting -1, and
		/// recalculates the line only if any slot changed.
		/// </summary>
		private void setLineTaxExempted(ref decimal nNett, ref decimal nTax, ref decimal nDiscount, ref decimal nGros)
		{
			bool bUnapply = false;
			for(int i = 1 ; i <= 6 ; i++)
			{
				if(Tax.taxDetailData.GetInt32(@"iApplicable" + i.ToString()) >= 0)
				{
					Tax.taxDetailData.SetInt32(@"iApplicable" + i.ToString(), -1);
					bUnapply = true;
				}
			}
			if(bUnapply)
			{
				Tax.sctCalcTax(false, "S", "P", _data.ardetail.QUANTITY, _data.ardetail.PRICE,
					_data.ardetail.DISC_PERCENT, out nNett, out nTax, out nDiscount, out nGros);
			}
		}

		private void Make_AR_Invoice_Line()
		{
			// The line number goes up before the line is built, so the first line on an invoice is
			// 1.
			AR_LINE_NO ++;
			_data.ardetail.Clear();
			_data.ardetail.TRAN_NO = INVOICE_NO;
			_data.ardetail.LINE_NO = AR_LINE_NO;
			_data.ardetail.BRANCH = _data.armaster.SALES_BRANCH;
			_data.ardetail.DEBTOR = _data.armaster.CODE;
			_data.ardetail.WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;
			_data.ardetail.ITEM = _data.sawatdet.STOCK_CODE;
			_data.ardetail.DESCRIPTION = _data.sawatdet.DESCRIPTION;

			// "/C" lines carry only the description and the dissection "/C", and add nothing to
			// the totals.
			if( _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0 )
			{
				_data.ardetail.DISSECTION = "/C";
				_data.artrans.DETAIL_LINES = AR_LINE_NO;
				_data.ardetail.Save();
				return;
			}

			_data.ardetail.QUANTITY = _data.sawatdet.QTY_ALLOCATED;
			_data.ardetail.DECIMAL_PLACES = _data.sawatdet.DECIMAL_PLACES;
			_data.ardetail.WEIGHT = _data.ardetail.QUANTITY * _data.samaster.WEIGHT;
			_data.ardetail.VOLUME = _data.ardetail.QUANTITY * _data.samaster.VOLUME;
			
			_data.ardetail.PRICE_CODE = _data.armaster.PRICE_CODE;
			// Price comes from the debtor's price code, with tax removed if that price includes
			// tax.
			_data.ardetail.PRICE = Samaster_Price_Tax_Ex( (int)_data.armaster.PRICE_CODE );
            
			Calc_Save_Tax_AR_Line();
		
			_data.ardetail.GROSS = THIS_GROSS_AR;
			_data.ardetail.DISC_PERCENT = _data.artrans.DISC_PERCENT;
			_data.ardetail.DISCOUNT = THIS_DISC_AR;
			_data.ardetail.EXTENSION = THIS_NETT_AR;
			_data.ardetail.COST = _data.sawatdet.COST;
			_data.ardetail.DISSECTION = _data.samaster.WH_TFER_DISS;
			_data.ardetail.DISSECTION_COS = _data.samaster.WH_TFER_OH_DISS;
			_data.ardetail.Save();

			// The line's overhead is added to the open invoice's total for the later "/O" line.
			OVHEAD_COST += _data.sawatdet.OVERHEAD;
			_data.artrans.GROSS += THIS_GROSS_AR;
			_data.artrans.NETT += THIS_NETT_AR;
			_data.artrans.DISCOUNT += THIS_DISC_AR;
			_data.artrans.COST += _data.sawatdet.COST;
			_data.artrans.DETAIL_LINES = AR_LINE_NO;

			_data.arsales.MTD_SALES += THIS_NETT_AR;
			_data.arsales.YTD_SALES += THIS_NETT_AR;
			_data.arsales.MTD_COST += _data.sawatdet.COST;
			_data.arsales.YTD_COST += _data.sawatdet.COST;
		} // Make_AR_Invoice_Line()...

		private bool Price_Has_Tax( int Which_Price )
		{
			// Reads one flag character of STOCK_PRICES_INC, chosen by Which_Price, and treats "Y"
			// as tax included.
			return StringEx.Mid( _data.syscont.STOCK_PRICES_INC, 1, Which_Price ).CompareTo( @"Y" ) == 0;
		} // Price_Has_Tax()...

		private decimal Subtract_Tax(decimal Passed_Cost, string Passed_Item)
		{
			decimal UNIT_TAX_EXCLUSIVE, THIS_DISC, THIS_TAX, THIS_NETT;
			// Uses its own temporary tax slots and frees them before returning, so the AR and AP
			// slots are not disturbed.
			int iTAXHEADERDATA = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
			int iTAXDETAILDATA = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);
			Tax.sctInitTaxHeaderData( @"C", string.Empty );
			Tax.sctInitTaxDetailData( @"C", @"S", Passed_Item, 1, Passed_Cost, 0, out UNIT_TAX_EXCLUSIVE, out THIS_TAX,
				out THIS_DISC, out THIS_NETT);
			Tax.sctCalcExcl( true, @"C", @"S", 1, out UNIT_TAX_EXCLUSIVE, 0, Passed_Cost * 100, out THIS_TAX, out THIS_DISC,
				out THIS_NETT );

			Tax.sstArgFree( iTAXHEADERDATA, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
			Tax.sstArgFree( iTAXDETAILDATA, ref Tax.taxDetailData, Tax.dttaxDetailData );
			
            // The calculation takes the price times 100, so its result is divided by 100 and then
            // by the pricing unit; for example 1800 with pricing unit 2 gives 9.
            return UNIT_TAX_EXCLUSIVE / 100 / _data.samaster.PRICING_UNIT;
		} // Subtract_Tax()...

		private decimal Samaster_Price_Tax_Ex( int Which_Price )
		{
			if( Price_Has_Tax( Which_Price ) )
			{
				// Price codes below 1 read price 1.
				return Subtract_Tax( _data.samaster.PRICES(Math.Max(Which_Price, 1)), _data.samaster.CODE );
			}
			return _data.samaster.PRICES(Math.Max(Which_Price, 1));
		} // Samaster_Price_Tax_Ex()...

        
        /// <summary>
		/// Calculate the tax and write to the dissections table...
		/// </summary>
		private void Calc_Save_Tax_AR_Line()
		{
			// Loads the AR slots, fills the THIS_*_AR values for the current ardetail, and writes
			// the detail tax record under its invoice and line.
			Tax.sstArgGet( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
			Tax.sstArgGet( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
			Tax.sstArgGet( iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData );

			Tax.sctInitTaxDetailData( @"C", @"S", _data.samaster.CODE, _data.ardetail.QUANTITY, _data.ardetail.PRICE,
				_data.ardetail.DISC_PERCENT, out THIS_NETT_AR, out THIS_TAX_AR, out THIS_DISC_AR, out THIS_GROSS_AR);

			Tax.sctWriteTaxDetailData( _data.artrans.TYPE, _data.ardetail.TRAN_NO, _data.ardetail.LINE_NO, false,
				_data.artrans.DATE_RAISED, (int)_data.artrans.PERIOD_RAISED,(int)_data.artrans.YEAR_RAISED,
				_data.armaster.CODE, _data.artrans.EXCHANGE_CODE, _data.artrans.INVOICE_RATE, _data.ardetail.BRANCH,
				_data.artrans.ADJ_NOTE, _data.artrans.EXPORT_DEBTOR, _data.ardetail.DISSECTION, 0, string.Empty, string.Empty );
		} // Calc_Save_Tax_AR_Line()...

		private void Setup_Artrans_Record()
		{
			_data.artrans.Clear();
			_data.artrans.TRAN_NO = INVOICE_NO;
			_data.artrans.DEBTOR = _data.armaster.CODE;
			_data.artrans.CENTRAL_DEBTOR = _data.armaster.CENTRAL_DEBTOR;
			_data.artrans.STATUS = 1;
			// AR invoice type "DI" raised on the release date in the current debtors period, for
			// salesman "*WT" and warehouse REL_WH.
			_data.artrans.TYPE = @"DI";
			_data.artrans.BRANCH = _data.armaster.BRANCH;
			_data.artrans.CENTRAL_BRANCH = _data.armaster.CENTRAL_BRANCH;
			_data.artrans.SALES_BRANCH = _data.armaster.SALES_BRANCH;
			_data.artrans.CREATED_IN = @"W";
			_data.artrans.TRANS_TYPE = @"N";
			_data.artrans.PRINT_TRANS = @"Y";
			_data.artrans.PRICE_CODE = _data.armaster.PRICE_CODE;
			_data.artrans.DISC_PERCENT = _data.armaster.DISCOUNT;
			_data.artrans.EXCHANGE_CODE = @"LOC";
			_data.artrans.INVOICE_RATE = 1;
			_data.artrans.SALESMAN = @"*WT";
			_data.artrans.WAREHOUSE = REL_WH;
			_data.artrans.YEAR_RAISED = _data.syscont.DR_FIN_YEAR;
			_data.artrans.PERIOD_RAISED = _data.syscont.DR_PERIOD;
			_data.artrans.DEL_NAME = _data.sawathea.NAME;
			_data.artrans.DEL_ADDRESS1 = _data.sawathea.ADDRESS1;
			_data.artrans.DEL_SUBURB = _data.sawathea.SUBURB;
			_data.artrans.DEL_POST_CODE = _data.sawathea.POST_CODE;
			_data.artrans.DEL_COUNTRY = _data.sawathea.COUNTRY;
			_data.artrans.DEL_INST1 = _data.sawathea.DEL_INST1;
			_data.artrans.DATE_RAISED = DATE_RELEASED;
			_data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;

			Tax.sstArgGet( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
			Tax.sstArgGet( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
			// The AR tax header is started for the debtor's sales branch in the AR slot.
			Tax.sctInitTaxHeaderData( @"C", _data.artrans.SALES_BRANCH );
		} // Setup_Artrans_Record()...


		private void Setup_Aptrans_Record()
		{
			_data.aptrans.Clear();
			_data.aptrans.CREDITOR = _data.apmaster.CODE;
			// The AP transaction has the same number as the AR invoice.
			_data.aptrans.TRAN_NO = _data.artrans.TRAN_NO;
			_data.aptrans.TYPE = @"CI";
			_data.aptrans.REFERENCE = "WT " + REL_WH.TrimEnd() + "-" + _data.READ_TO_WAREHOUSE;
			_data.aptrans.DESCRIPTION = "T/F FROM W/HOUSE: " + REL_WH;
			// The payment due date is the release date plus the creditor's terms in days.
			_data.aptrans.PAYMENT_DUE = DATE_RELEASED.AddDays(Convert.ToDouble(_data.apmaster.TERMS));
			_data.aptrans.TERMS = _data.apmaster.TERMS;
			_data.aptrans.SETTLEMENT_DISC = _data.apmaster.SETTLEMENT_DISC;
			_data.aptrans.DATE_RAISED = DATE_RELEASED;

			_data.aptrans.YEAR_RAISED = _data.syscont.CR_FIN_YEAR;
			_data.aptrans.PERIOD_RAISED = _data.syscont.CR_PERIOD;
			// Future periods move one period ahead and wrap at the year end; for example period 12
			// of 12 becomes period 1 of the next year.
			if( AP_FUTURE )
			{
				_data.aptrans.AGE = -1;
				_data.aptrans.PERIOD_RAISED += 1;
				if( _data.aptrans.PERIOD_RAISED > _data.syscont.PERIODS )
				{
					_data.aptrans.YEAR_RAISED += 1;
					_data.aptrans.PERIOD_RAISED = 1;
				}
			}

			_data.aptrans.HOLD = _data.syscont.CR_HOLD.CompareTo( @"Y" ) == 0 ? @"Y" : @"N";
			_data.aptrans.EXCHANGE_CODE = _data.apmaster.EXCHANGE_CODE;
			_data.aptrans.BRANCH = _data.apmaster.BRANCH;
			_data.aptrans.EXPENSE_BRANCH = _data.apmaster.EXPENSE_BRANCH;
			_data.aptrans.INVOICE_RATE = 1;
			_data.aptrans.TAX_TYPE = _data.apmaster.TAX_TYPE;
			_data.aptrans.OPERATOR = _data.DEFAULT_OPERATOR;

			if( StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
			{
				Tax.sstArgGet( iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				Tax.sstArgGet( iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );

				Tax.sctInitTaxHeaderData( "S", _data.aptrans.EXPENSE_BRANCH );
			}
		} // Setup_Aptrans_Record()...

		private void Do_OVHEAD_Line()
		{
			// samaster is cleared, so the "/O" line and the AP overhead default lookup that
			// follows use no item or product group.
			_data.samaster.Clear();
			AR_LINE_NO ++;
			_data.ardetail.Clear();
			_data.ardetail.TRAN_NO = INVOICE_NO;
			_data.ardetail.LINE_NO = AR_LINE_NO;
			_data.ardetail.BRANCH = _data.armaster.SALES_BRANCH;
			_data.ardetail.DEBTOR = _data.armaster.CODE;
			_data.ardetail.WAREHOUSE = REL_WH;
			_data.ardetail.ITEM = "/O";
			_data.ardetail.DESCRIPTION = "OTHER CHARGES";

			// A single "/O" line priced at the summed overhead; its cost is the nett less tax.
			_data.ardetail.QUANTITY = 1;
			_data.ardetail.DECIMAL_PLACES = 0;
			
			_data.ardetail.PRICE_CODE = _data.armaster.PRICE_CODE;
			_data.ardetail.PRICE = OVHEAD_COST;
            
			Calc_Save_Tax_AR_Line();
			
			_data.ardetail.GROSS = THIS_GROSS_AR;
			_data.ardetail.DISC_PERCENT = _data.artrans.DISC_PERCENT;
			_data.ardetail.DISCOUNT = THIS_DISC_AR;
			_data.ardetail.EXTENSION = THIS_NETT_AR;
			_data.ardetail.COST = THIS_NETT_AR - THIS_TAX_AR;
			_data.ardetail.DISSECTION = "/O";
			_data.ardetail.DISSECTION_COS = string.Empty;
			_data.ardetail.Save();

			_data.artrans.GROSS += THIS_GROSS_AR;
			_data.artrans.NETT += THIS_NETT_AR;
			_data.artrans.DISCOUNT += THIS_DISC_AR;
			_data.artrans.COST += OVHEAD_COST;
			_data.artrans.DETAIL_LINES = AR_LINE_NO;
			// The header totals and tax header are saved here, as this line is added after the
			// last stock line on the invoice.
			_data.artrans.STATE_AMOUNT = _data.artrans.NETT;

			Tax.sstArgGet( iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
			Tax.sstArgGet( iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
			Tax.sctWriteTaxHeaderData("C", _data.artrans.TYPE);
			_data.artrans.Save();

			_data.arsales.MTD_SALES += THIS_NETT_AR;
			_data.arsales.YTD_SALES += THIS_NETT_AR;
			_data.arsales.MTD_COST += OVHEAD_COST;
			_data.arsales.YTD_COST += OVHEAD_COST;
			_data.arsales.Save();

			// An AP overhead line is added only when a line on this invoice had an AP side.
			if( DO_AP_OVHEAD_LINE )
			{
				Make_AP_Invoice_OVHEAD_Line();
			}
		} // Do_OVHEAD_Line()...

		private void Make_AP_Invoice_OVHEAD_Line()
		{
            // The dissection is chosen as in Make_AP_Invoice_Line but without the item's own code:
            // the default first, then "***SR".
            if (_data.Get_Defaults_WH_PG("SASRECDISS", _data.READ_TO_WAREHOUSE, _data.samaster.PROD_GROUP))
            {
                if (StringEx.IsBlank(_data.sysdeflt.VALUE.PadRight(10).Substring(0, 10)))
                {
                    if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR"))
                    {
                        _data.apdissec.Reread();
                    }
                }
                else if (_data.Find_Apdissec(_data.READ_TO_BRANCH, _data.sysdeflt.VALUE.PadRight(10).Substring(0, 10)))
                {
                    _data.apdissec.Reread();
                }
            }
            else if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR"))
            {
                _data.apdissec.Reread();
            }

			_data.apglint.Clear();
            _data.apglint.BRANCH = _data.apmaster.BRANCH;
			_data.apglint.CREDITOR = _data.apmaster.CODE;
			_data.apglint.TYPE = @"CI";
			_data.apglint.TRAN_NO = _data.artrans.TRAN_NO;
			_data.apglint.LINE_NO = _data.ardetail.LINE_NO;
			_data.apglint.DISSECTION = _data.apdissec.CODE;
			_data.apglint.DESCRIPTION = "O/HEAD FROM W/HOUSE: " + REL_WH;
			_data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
			_data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
			_data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
			_data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;

			_data.apglint.DATE = DateTime.Now.Date;
			_data.apglint.SOURCE = _data.armaster.CODE; // Customer Debtor Code from Master...
			_data.apglint.EXCHANGE_RATE = 1;
			if( AP_FUTURE )
			{
				_data.apglint.FUTURE_FLAG = @"T";
			}

			if( StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
			{
				Tax.sstArgGet( iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData );
				Tax.sstArgGet( iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1 );
				Tax.sstArgGet( iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData );

				Tax.sctInitTaxDetailData( "S", "P", _data.apdissec.CODE, 1, OVHEAD_COST, _data.ardetail.DISC_PERCENT,
					out THIS_NETT_AP, out THIS_TAX_AP, out THIS_DISC_AP, out THIS_GROSS_AP);

				Tax.sctEnterTaxDetailData( true, false, "S", _data.apmaster.CODE, "P", _data.apdissec.CODE, "",
					_data.aptrans.EXPENSE_BRANCH, 1, OVHEAD_COST, _data.ardetail.DISC_PERCENT, out THIS_NETT_AP, out THIS_TAX_AP,
					out THIS_DISC_AP, out THIS_GROSS_AP);

				Tax.sctWriteTaxDetailData( _data.apglint.TYPE, _data.apglint.CREDITOR.PadRight(10) + _data.apglint.TRAN_NO,
					_data.apglint.LINE_NO, 
					false, _data.aptrans.DATE_RAISED, 
					(int)_data.aptrans.PERIOD_RAISED, (int)_data.aptrans.YEAR_RAISED, _data.apmaster.CODE, 
					_data.aptrans.EXCHANGE_CODE, _data.aptrans.INVOICE_RATE, _data.apglint.BRANCH, 
					_data.aptrans.ADJ_NOTE, "N", 
					_data.apglint.DISSECTION, _data.aptrans.PRIVATE_PERCENT, "", _data.aptrans.TAX_TYPE );


				// The AP amount is the overhead plus any tax marked non-recoverable.
				_data.apglint.AMOUNT = OVHEAD_COST + _data.apglint.TAX_NR_AMOUNT;
				_data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
			}
			else
			{
				_data.apglint.AMOUNT = OVHEAD_COST;
				_data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
				_data.apglint.TAX_AMOUNT = 0;
				_data.apglint.TAX_NR_AMOUNT = 0;
				THIS_NETT_AP = OVHEAD_COST;
			}
			_data.apglint.Save();

			if( AP_FUTURE )
			{
				_data.apdissec.FUTURE_SALES += _data.apglint.AMOUNT;
			}
			else
			{
				_data.apdissec.MTD_SALES += _data.apglint.AMOUNT;
				_data.apdissec.YTD_SALES += _data.apglint.AMOUNT;
			}
			_data.apdissec.Save();

			// Unlike the stock-line AP, this method also saves the AP header, rebuilds the tax
			// dissections and saves the creditor itself.
			_data.aptrans.TOTAL_DUE += THIS_NETT_AP;
			if( AP_FUTURE )
			{
				_data.aptrans.FUTURE_APPLY += THIS_NETT_AP;
			}
			
			if( StringEx.In( _data.apmaster.TAX_TYPE, 1, @"IE" ) )
			{
				Tax.sctWriteTaxHeaderData( "S", _data.aptrans.TYPE );
			}
			
      		_data.aptrans.Save();

			// Tax
			decimal nLocalAmount;
			nLocalAmount = Math.Round( (_data.aptrans.TAX_AMOUNT - _data.aptrans.TAX_NR_AMOUNT) / _data.aptrans.INVOICE_RATE,
				2, MidpointRounding.AwayFromZero );
			SaveTaxDissection_CL( nLocalAmount, AP_FUTURE );

			_data.apmaster.LAST_INVOICE = DATE_RELEASED;

			if( AP_FUTURE )
			{
				_data.apmaster.FUTURE += THIS_NETT_AP;
				_data.apmaster.FUTURE_INVOICES += THIS_NETT_AP;
			}
			else
			{
				_data.apmaster.TOTAL_DUE += THIS_NETT_AP;
				_data.apmaster.CURRENT += THIS_NETT_AP;
				_data.apmaster.MTD_INVOICES += THIS_NETT_AP;
				_data.apmaster.YTD_INVOICES += THIS_NETT_AP;
			}
			_data.apmaster.Save();
		} // Make_AP_Invoice_OVHEAD_Line()...

		private void Update_WT_Dissec_Release_CL()
		{
			// Warehouse-transfer dissection totals grow by the line cost; a missing dissection
			// still gets the amount added and saved.
			if( _data.Find_Ardissec( _data.armaster.BRANCH, _data.samaster.WH_TFER_DISS ) )
			{
				_data.ardissec.Reread();
			}
			_data.ardissec.MTD_SALES += _data.sawatdet.COST;
			_data.ardissec.YTD_SALES += _data.sawatdet.COST;
			_data.ardissec.Save();

			// The DR journal header is created the first time it is needed; its net, gross, paid
			// and state amounts all equal the running cost total.
			if(StringEx.IsBlank(DR_JOURNAL))
			{
				Allocate_DR_Journal_CL();
			}

			_data.Find_Artrans( DR_JOURNAL );
			_data.artrans.NETT += _data.sawatdet.COST;
			_data.artrans.GROSS = _data.artrans.NETT;
			_data.artrans.AMOUNT_PAID = _data.artrans.NETT;
			_data.artrans.STATE_AMOUNT = _data.artrans.NETT;
			_data.artrans.Save();

			// The line number goes up once, so the DD and DJ lines for a line share it.
			AR_LINE_NO ++;
			_data.arglint.Clear();
			_data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
			_data.arglint.BRANCH = _data.artrans.BRANCH;
			_data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
			_data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
			_data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
			_data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
			_data.arglint.DATE = DATE_RELEASED;
			_data.arglint.EXCHANGE_RATE = 1;
			_data.arglint.OS_AMOUNT = _data.sawatdet.COST;
			_data.arglint.AMOUNT = _data.sawatdet.COST;
			_data.arglint.TYPE = @"DD";
			_data.arglint.SOURCE = @"SAW/TD";
			_data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
			_data.arglint.LINE_NO = AR_LINE_NO;
			_data.arglint.DISSECTION = _data.ardissec.CODE;
			_data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
			_data.arglint.Save();

			// The "***BA" dissection takes the opposite amount, balancing the DD posting.
			if( _data.Find_Ardissec( _data.armaster.BRANCH, @"***BA" ) )
			{
				_data.ardissec.Reread();
			}
			_data.ardissec.MTD_SALES -= _data.sawatdet.COST;
			_data.ardissec.YTD_SALES -= _data.sawatdet.COST;
			_data.ardissec.Save();

			if(StringEx.IsBlank(CR_JOURNAL))
			{
				Allocate_CR_Journal_CL();
			}

			_data.Find_Artrans( CR_JOURNAL );
			_data.artrans.NETT += _data.sawatdet.COST;
			_data.artrans.GROSS = _data.artrans.NETT;
			_data.artrans.AMOUNT_PAID = _data.artrans.NETT;
			_data.artrans.STATE_AMOUNT = _data.artrans.NETT;
			_data.artrans.Save();

			_data.arglint.Clear();
			_data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
			_data.arglint.BRANCH = _data.artrans.BRANCH;
			_data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
			_data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
			_data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
			_data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
			_data.arglint.DATE = DATE_RELEASED;
			_data.arglint.EXCHANGE_RATE = 1;
			_data.arglint.OS_AMOUNT = _data.sawatdet.COST;
			_data.arglint.AMOUNT = _data.sawatdet.COST;
			_data.arglint.TYPE = @"DJ";
			_data.arglint.SOURCE = @"SAW/TD";
			_data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
			_data.arglint.LINE_NO = AR_LINE_NO;
			_data.arglint.DISSECTION = _data.ardissec.CODE;
			_data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
			_data.arglint.Save();
		} // Update_WT_Dissec_Release_CL()...

        private void Allocate_CR_Journal_CL()
        {
            // Numbers are drawn until one is not used by an existing transaction, then a DJ header
            // with status 5 is saved.
            do
            {
                CR_JOURNAL = _data.ExecuteSqlETSysnumsNextNumber( "DR_JOURNAL_NO" );
            } while( _data.Find_Artrans( CR_JOURNAL ) == true );

            _data.artrans.Clear();
            _data.artrans.TRAN_NO = CR_JOURNAL;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DJ";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RELEASED;
            _data.artrans.YEAR_RAISED = _data.syscont.DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = _data.syscont.DR_PERIOD;
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            _data.artrans.Save();
        } // Allocate_CR_Journal_CL()...

        private void Allocate_DR_Journal_CL()
        {
            // Same number loop for the DD header; AR_LINE_NO is reset so its first journal line is
            // 1.
            do
            {
                DR_JOURNAL = _data.ExecuteSqlETSysnumsNextNumber( "DR_JOURNAL_NO" );
            } while( _data.Find_Artrans( DR_JOURNAL ) == true );

            _data.artrans.Clear();
            _data.artrans.TRAN_NO = DR_JOURNAL;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DD";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RELEASED;
            _data.artrans.YEAR_RAISED = _data.syscont.DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = _data.syscont.DR_PERIOD;
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            _data.artrans.Save();

            AR_LINE_NO = 0;
        } // Allocate_DR_Journal_CL()...

		private void Check_Transaction_Create_Conditions()
		{
			DR_INV_CONDS = false;
			CR_INV_CONDS = false;
			JRNL_CONDS = 0;

			// With neither invoices nor journals requested, all three results stay off.
			if( !WHT_CREATE_I && WHT_CREATE_J.CompareTo( "N" ) == 0 )
			{
				return;
			}

			// Invoicing needs different source and destination branches.
			if( WHT_CREATE_I && _data.READ_TO_BRANCH.CompareTo( REL_BRANCH ) == 0 )
			{
				return;
			}

			string ARMASTER_CODE = string.Empty;

			// The inter-branch debtor code is "*" plus source and destination branch, for example
			// "*A1B2". When the company name contains a particular text the "*" is left off, and
			// the debtor must belong to the source branch.
			if ( _data.syscont.COMPANY.ToUpper().Contains("CYRETRO"))
            {
                ARMASTER_CODE = REL_BRANCH + _data.READ_TO_BRANCH.Trim();
            }
			else
			{
				ARMASTER_CODE = "*" + REL_BRANCH + _data.READ_TO_BRANCH.Trim();
			}

			FOUND = _data.Find_Armaster( ARMASTER_CODE );
			if( FOUND == true )
			{
				FOUND = _data.armaster.BRANCH.CompareTo( REL_BRANCH ) == 0;
			}
			if( FOUND != true )
			{
				return;
			}

			// "/C" lines need only the debtor to be invoiced.
			if( _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0 )
			{
				DR_INV_CONDS = true;
				return;
			}

			// Stock lines need a transfer dissection, and for invoices also an overhead
			// dissection, and those must exist in the debtor's branch; journals need "***BA" in
			// its place.
			if( StringEx.IsBlank( _data.samaster.WH_TFER_DISS ) )
			{
				return;
			}

			if( WHT_CREATE_I && StringEx.IsBlank( _data.samaster.WH_TFER_OH_DISS ) )
			{
				return;
			}

			FOUND = _data.Find_Ardissec( _data.armaster.BRANCH, _data.samaster.WH_TFER_DISS );
			if( FOUND != true )
			{
				return;
			}

			if( WHT_CREATE_J.CompareTo( "Y" ) == 0 )
			{
				FOUND = _data.Find_Ardissec( _data.armaster.BRANCH, "***BA" );
				if( FOUND != true )
				{
					return;
				}
			}
			else if( WHT_CREATE_I )
			{
				FOUND = _data.Find_Ardissec( _data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS );
				if( FOUND != true )
				{
					return;
				}
			}

			// For journals the check stops here with JRNL_CONDS set; invoices go on to the debtor
			// and creditor checks.
			if( WHT_CREATE_J.CompareTo( "Y" ) == 0 )
			{
				JRNL_CONDS = 1;
				return;
			}

			DR_INV_CONDS = true;
			// A missing "*WT" sales record is created so the invoice has one to update.
			if( _data.Find_Arsales( @"*WT" ) != true )
			{
				_data.arsales.DESCRIPTION = "WAREHOUSE TRANSFERS";
				_data.arsales.Save();
			}

			if( CREDITORS != true )
			{
				return;
			}

			// The creditor code reverses the branch order ("*" plus destination then source) and
			// must belong to the destination branch.
			FOUND = _data.Find_Apmaster( "*" + _data.READ_TO_BRANCH + REL_BRANCH );
			if( FOUND == true )
			{
				FOUND = _data.apmaster.BRANCH.CompareTo( _data.READ_TO_BRANCH ) == 0;
			}
			if( FOUND != true )
			{
				return;
			}

			CR_INV_CONDS = true;
		} // Check_Transaction_Create_Conditions()...

		/// <summary>
		/// A passed template takes priority, then the operator's form setting, then "sawarrel". The
		/// name from the form setting is lower-cased and ".frx" is added.
		/// </summary>
		private void SetReportTemplate()
		{
			string sCompanyReportName;
			if( StringEx.IsBlank( _data.TEMPLATE_PASSED ))
			{
				// The operator's form setting is looked up by blank branch, operator, program
				// "SAWARREL" and sequence 0.
				_data.sysforms.Clear();
				_data.sysforms.BRANCH = string.Empty;
				_data.sysforms.USER = _data.DEFAULT_OPERATOR;
				_data.sysforms.PROGRAM = "SAWARREL";
				_data.sysforms.SEQUENCE = 0;
				_data.sysforms.Find( ref FOUND, 1, 1 );

				sCompanyReportName = FOUND ? _data.sysforms.TEMPLATE : @"SAWARREL";
			}
			else
			{
				sCompanyReportName = _data.TEMPLATE_PASSED;
			}

			// A form name such as "MyRel" becomes "myrel.frx", a passed template is used exactly
			// as given, and a blank name falls back to "sawarrel.frx".
			sCompanyReportName = StringEx.IsBlank(sCompanyReportName) ? "sawarrel.frx" : (StringEx.IsBlank(_data.TEMPLATE_PASSED) ? sCompanyReportName.ToLower() + ".frx" : sCompanyReportName);
			sReportTemplate = Path.Combine( _data.TEMPLATE_PATH, sCompanyReportName );
		}

		/// <summary>
		/// Prints the FastReport file...
		/// </summary>
		/// <returns>PDF as byte[]</returns>
		private byte[] PrintRelease( DataSet dsRelease )
		{
			// Set the report name from the Release file...
			if( StringEx.IsBlank( sReportTemplate ) )
			{
				SetReportTemplate();
			}
	
			// The dataset is handed over through a static field on the handler, so it must be set
			// just before the export.
			ETFReportHandler.ETFReportHandler.dsFastReport = dsRelease;
			// The report is stored under program "SAWARREL" and the transfer number, and then read
			// back by the same key.
			ETFReportHandler.ETFReportHandler.ExportDocumentToDocCentre( sReportTemplate, "SAWARREL",
				"", 1,
                _data.sDocumentServer, _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER",
                201112.00M,
                "SA", "", _data.READ_TRANSFER_NO, "SYS", "0");

            clsDocumentHandler.clsDocumentHandler hDocHandler = new clsDocumentHandler.clsDocumentHandler(_data.sDocumentServer, _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER");
			string sDocError = string.Empty;

			// Returns the stored document as bytes; sDocError receives any message from the
			// handler but is not checked here.
			return hDocHandler.GetDocument("SAWARREL", _data.READ_TRANSFER_NO, ref sDocError, -1);
		}

		#endregion Private Methods...
    }
}
