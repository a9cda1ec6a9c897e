/*
 * Validates and then releases a warehouse transfer out of its source warehouse, driven by an
 * import DataSet with OPTIONS, HEADER, LINES and optional LOCATIONS and BATCHES tables. Initialise
 * must run first; it records the paths on the shared data layer and, when a report is wanted,
 * loads the report schema. ValidateData checks every table against the stored transfer and, when
 * called with locking, sets the header ACTIVE flag. Import runs that validation itself, fixes
 * posting periods through the calendar module, and then works through the lines in passes:
 * allocation and release cost, overhead spreading, inter-branch invoices, then report, journals
 * and sent marking. All record access goes through the single _data object, and the private
 * routines pass their results to one another through its record buffers and this class's fields.
 * Problems are written as coded rows to _data's error table rather than thrown; the failure paths
 * put the header ACTIVE flag back to N.
 */
using IxdaNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using SYCLDMOD;
using TalvaLia;

namespace GalriZa
{
    /// <summary>
    /// One instance carries a single transfer through Initialise, ValidateData and Import. The
    /// fields below are working state that the private posting routines read and overwrite as the
    /// passes run, so the meaning of most of them depends on which pass is current. Two releases
    /// running at once on one instance would share them.
    /// </summary>
    public class Release
    {
        #region Constants
        /// <summary>
        /// Search-mode codes passed as the second argument of the record Find calls. This class
        /// passes EQ after setting every key field of a record. It passes GE to start a keyed scan
        /// and GT to step that scan, and every such loop rechecks the key fields itself before
        /// using a row.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;
        #endregion

        #region Attributes

        /// <summary>
        /// Shared data layer created for the release transfer type. It holds the current record
        /// buffers (sawathea, sawatdet, samaster and the others), the READ_ values copied from the
        /// import, the error table and the SQL interface. Every method in this class works through
        /// it.
        /// </summary>
        private ETDataLayer _data = new ETDataLayer(Transfer_Type.Release);

        /// <summary>
        /// Report data. Initialise loads the SAWARREL.xsd schema into it, the WriteReleaseReport
        /// methods add rows during Import, and PrintRelease hands the whole set to the report
        /// handler.
        /// </summary>
        private DataSet dsRelease = new DataSet();
        /// <summary>
        /// Copied from Initialise's bPrintReport. When it is false, every report writer returns at
        /// once and Import returns null instead of report bytes.
        /// </summary>
        private bool bPrintReleaseReport = true;

        /// <summary>
        /// Shared out-flag for Find calls and the scan loops. Many methods overwrite it,
        /// WriteReleaseReportBodyExtraDesc included, so it only means something straight after the
        /// call that set it.
        /// </summary>
        private bool FOUND = false;
        /// <summary>
        /// Stays false until an Initialise call gets past its checks. ValidateData refuses to run
        /// with error C700 while it is false.
        /// </summary>
        private bool bReleaseInitialised = false;
        /// <summary>
        /// AR invoice number of the invoice being built in the invoicing pass. A blank value makes
        /// the next invoiceable line draw a new number and set up new AR and AP headers.
        /// </summary>
        private string INVOICE_NO = string.Empty;
        /// <summary>
        /// Key of the last AP invoice saved while calendar periods are in use. It is kept so that
        /// invoice's ACTIVE flag can be put back to N once no more lines will be added to it.
        /// </summary>
        private string sApInvCreditor = string.Empty;
        private string sApInvNumber = string.Empty;
        /// <summary>
        /// Source warehouse of this release. ValidateData takes it from the first matching line and
        /// rejects lines from any other warehouse. In direct multi mode it is set from the detail
        /// lines instead and follows them as they change warehouse.
        /// </summary>
        private string REL_WH = string.Empty;
        /// <summary>
        /// Branch of the release warehouse. It becomes part of the inter-branch debtor and creditor
        /// codes built in Check_Transaction_Create_Conditions, and an invoice is not raised when it
        /// equals the destination branch.
        /// </summary>
        private string REL_BRANCH;
        /// <summary>
        /// Source warehouse of the previous invoiced line in direct multi mode. A change of
        /// warehouse closes the current invoice in Make_Invoice_This_Line.
        /// </summary>
        private string LAST_REL_WH;
        /// <summary>
        /// Source branch of the previous journalled line in direct multi mode. A change of branch
        /// deactivates the current journals and starts new ones.
        /// </summary>
        private string LAST_REL_BRANCH;
        /// <summary>
        /// Set from the header's MULTI_FROM_WH flag on a direct release. When it is off, REL_WH is
        /// taken from the transfer's first detail line.
        /// </summary>
        private bool IS_MULTI_FROM_WH = false;
        /// <summary>
        /// Handles from Tax.sstArgAlloc for separate AR and AP copies of the tax header, detail and
        /// detail-definition buffers. sstArgGet loads one copy into the shared Tax fields before
        /// each calculation, so AR and AP invoices can be built side by side. Import frees the
        /// handles after the report totals are written.
        /// </summary>
        private int iTAXHEADERDATAAR = 0;
        private int iTAXDETAILDATAAR = 0;
        private int iTAXDETAILDEF1AR = 0;
        private int iTAXHEADERDATAAP = 0;
        private int iTAXDETAILDATAAP = 0;
        private int iTAXDETAILDEF1AP = 0;
        /// <summary>
        /// Handle for the tax-type buffer that smtGetTaxType fills when Make_AP_Invoice_Line
        /// inspects each tax leg.
        /// </summary>
        private int iTAXTYPE = 0;
        /// <summary>
        /// Posting date. Import starts it from the import's DATE_SENT. When calendar periods are in
        /// use, it is replaced by the SA date the calendar module settles on.
        /// </summary>
        private DateTime DATE_RELEASED = DateTime.Now.Date;
        /// <summary>
        /// Transaction numbers of the DD and DJ journals that Update_WT_Dissec_Release_CL builds. A
        /// blank value makes the next journalled line allocate a new one.
        /// </summary>
        private string DR_JOURNAL = string.Empty;
        private string CR_JOURNAL = string.Empty;
        /// <summary>
        /// Sum of the overhead basis over the released lines: quantity times weight for type W,
        /// quantity times volume for type V, or line cost for type C. It is the divisor when the
        /// overhead is spread back onto the lines.
        /// </summary>
        private decimal OVHEAD_ACCUM = 0;
        /// <summary>
        /// During the allocation pass it totals line cost and then becomes the overhead amount to
        /// spread. In the invoicing pass it is reset and refilled from each line's OVERHEAD to
        /// price the overhead invoice line. At the end, a non-zero value clears the header's
        /// OVERHEAD_VALUE.
        /// </summary>
        private decimal OVHEAD_COST = 0;
        /// <summary>
        /// Overhead basis, percentage and fixed value, all copied from the transfer header at the
        /// start of Import's allocation pass.
        /// </summary>
        private string OVHEAD_TYPE = string.Empty;
        private decimal OVHEAD_PER = 0;
        private decimal OVHEAD_VALUE = 0;
        /// <summary>
        /// Calendar helper created in ValidateData on the data layer's connection. Import uses it
        /// to choose dates, periods and delay-EOP records, and the posting routines read its
        /// CLENDAR_ period fields and _FUT flags.
        /// </summary>
        private SYCLDMOD.SYCLDMOD sysCalendarModule = null;
        private bool bCheckAndDelayARModule = false;
        /// <summary>
        /// Last line number used on the current AR invoice or journal. It is reset to zero when a
        /// new invoice or DD journal is started and raised by one before each new line.
        /// </summary>
        private decimal AR_LINE_NO;
        /// <summary>
        /// True when AP postings belong to the next period. Without the calendar it comes from the
        /// year-period comparison in ValidateData; with the calendar, Import sets it from
        /// CLNDR_CR_FUT.
        /// </summary>
        private bool AP_FUTURE;
        /// <summary>
        /// Set once any line of the current invoice also raised an AP line. Do_OVHEAD_Line then
        /// mirrors the overhead line on the AP invoice.
        /// </summary>
        private bool DO_AP_OVHEAD_LINE;
        /// <summary>
        /// True when CR_INSTALL is Y. Without it no AP invoice is raised, and neither the AP
        /// calendar checks nor the AP period check take place.
        /// </summary>
        private bool CREDITORS;
        /// <summary>
        /// Results of Check_Transaction_Create_Conditions for the current line: DR_INV_CONDS raises
        /// an AR invoice line and CR_INV_CONDS a matching AP line. JRNL_CONDS set to 1 posts the
        /// cost through journals.
        /// </summary>
        private bool DR_INV_CONDS;
        private bool CR_INV_CONDS;
        private int JRNL_CONDS;
        /// <summary>
        /// Transaction type from OPTIONS: WHT_CREATE_I is true for I, and WHT_CREATE_J holds "Y"
        /// for J. With type N both are off and only stock movements are posted.
        /// </summary>
        private bool WHT_CREATE_I;
        private string WHT_CREATE_J;

        /// <summary>
        /// Full path of the .frx template. It is filled on the first print by SetReportTemplate and
        /// then kept for later prints by this instance.
        /// </summary>
        string sReportTemplate = string.Empty;
        #endregion

        /// <summary>
        /// Does no work; Initialise has to be called before ValidateData or Import.
        /// </summary>
        public Release()
        {
        }

        #region Public Release Methods
        /// <summary>
        /// Uses the folder of the executing assembly for the production XML, schema and template
        /// paths, with no named template and printing on.
        /// </summary>
        public string Initialise()
        {
            string sNexusPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return (Initialise(sNexusPath, sNexusPath, sNexusPath, string.Empty, true));
        }

        /// <summary>
        /// Same folder defaults as above, but with a named template that must exist as a
        /// lower-cased .frx file in that folder.
        /// </summary>
        public string Initialise(string sTemplate)
        {
            string sNexusPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return (Initialise(sNexusPath, sNexusPath, sNexusPath, sTemplate, true));
        }

        /// <summary>
        /// Separate folders, no named template, printing on.
        /// </summary>
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate)
        {
            return (Initialise(sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, string.Empty, true));
        }

        /// <summary>
        /// Separate folders and a named template, printing on.
        /// </summary>
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate)
        {
            return (Initialise(sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, sTemplate, true));
        }

        /// <summary>
        /// Returns "OK" or an error text, and only an OK result lets ValidateData proceed. The
        /// schema and template checks run only when bPrintReport is true, because nothing else
        /// needs them.
        /// </summary>
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate, bool bPrintReport)
        {
            _data.NEXUS_PATH = sPathToProductionXML;
            _data.SCHEMA_PATH = sPathToXMLSchema;
            _data.TEMPLATE_PATH = sPathToTemplate;
            _data.TEMPLATE_PASSED = sTemplate;

            if (bPrintReport)
            {
                // Empties rows left by a previous run before the schema is read again.
                dsRelease.Clear();
                dsRelease.ReadXmlSchema(_data.SCHEMA_PATH + @"\SAWARREL.xsd");

                // A schema that yields no tables counts as a load failure. An exception thrown by
                // ReadXmlSchema itself, such as one for a missing file, is not caught here and
                // reaches the caller.
                if (dsRelease.Tables.Count <= 0)
                {
                    return "Error loading Schema File (SAWARREL.xsd)";
                }

                // Only a named template is checked. Its file is the lower-cased name plus .frx, so
                // "RelWide" must exist as relwide.frx in the template folder.
                if (!StringEx.IsBlank(_data.TEMPLATE_PASSED) && !File.Exists(Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED.ToLower() + ".frx")))
                {
                    return "Error: Specified Release Report Template does not exist in the specified Template Folder: '" + Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED.ToLower() + ".frx") + "'";
                }
            }

            // Set even when printing is off, because the schema and template are only needed for
            // the report.
            this.bReleaseInitialised = true;
            this.bPrintReleaseReport = bPrintReport;

            return "OK";

        }
        #endregion

        #region ValidateData methods
        /// <summary>
        /// Validation only: no record locking and not a direct release, so the header ACTIVE flag
        /// is never touched. The result is the error table, which has no rows when the import is
        /// acceptable.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport) {

            return ValidateData(dsImport, false, false);

        }

        private DataTable ValidateData(DataSet dsImport, bool bLock)
        {
            return ValidateData(dsImport, bLock, false);
        }

        /// <summary>
        /// Checks, in order, initialisation, system control, the calendar stored procedures,
        /// OPTIONS, HEADER and then each LINES row, writing coded errors to _data. Most
        /// header-level failures return at once. Line errors are collected instead, so every bad
        /// line is reported in one pass. With bLock it also claims the header by setting ACTIVE to
        /// Y, and gives it back if any error was written. Import relies on the READ_ values,
        /// REL_WH, REL_BRANCH and the calendar module left behind here.
        /// </summary>
        private DataTable ValidateData(DataSet dsImport, bool bLock, bool bDirect)
        {
            this._data.LOCK_RECORDS = bLock;
            this._data.DIRECT = bDirect;
            // DIRECT_MULTI starts as a copy of DIRECT.
            _data.DIRECT_MULTI = _data.DIRECT;
            REL_WH = "";
            // Reset so the unlock paths below only clear an ACTIVE flag that this run itself set.
            _data.CHANGED_ACTIVE_FLAG = false;

            try
            {
                if (!this.bReleaseInitialised)
                {
                    _data.WriteError("C700 Initialise method has not been called");
                    return _data.GetReturnDT();
                }

                // Any error rows written by the request setup stop validation before the system
                // control record is read.
                _data.InitialiseRequest(_data.NEXUS_PATH);
                if (_data.dtErrors.Rows.Count > 0)
                {
                    return _data.GetReturnDT();
                }

                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }
                CREDITORS = _data.syscont.CR_INSTALL.CompareTo("Y") == 0;
                // The ninth character of SA_SPARE is the multi-location switch. Padding to 9 first
                // makes a shorter value read as blank instead of throwing.
                _data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);
                _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);

                // Built for today's date on the data layer's connection and initialised for the SA
                // module. Every later calendar call, including those in Import, uses this
                // instance.
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(_data.DEFAULT_OPERATOR, DateTime.Now.Date, _data.sqlInterface.dbConnection);
                sysCalendarModule.CLNDR_INITIALISE("ETWarehouseTransfer", "", sysCalendarModule.GetSaModuleCode(), "");

                bCheckAndDelayARModule = false;

                // When calendar periods are in use, the SA re-ageing stored procedures must exist
                // before any posting can happen.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                    {
                        _data.WriteError("E120 - SYCLDMOD Could not find stored procedures for re-ageing SA transactions");
                        return _data.GetReturnDT();
                    }
                }

                // Only the first OPTIONS row is read. A missing OPTIONS, HEADER or LINES table
                // throws, and the catch below reports that as M900.
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow dr1 = dsImport.Tables["OPTIONS"].Rows[0];

                // A direct release is always treated as transfer type S. Otherwise the import
                // itself must say S.
                if (_data.DIRECT)
                {
                    _data.READ_TRANSFER_TYPE = "S";
                }
                else
                {
                    _data.READ_TRANSFER_TYPE = dr1.GetString ("TRANSFER_TYPE");
                    if (_data.READ_TRANSFER_TYPE.CompareTo("S") != 0)
                    {
                        _data.WriteError("E101 This Import is not a Release", "OPTIONS");
                        return _data.GetReturnDT();
                    }
                }

                _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

                // HEADER must hold exactly one row, and LINES at least one.
                if (dsImport.Tables["HEADER"].Rows.Count < 1)
                {
                    _data.WriteError("E102 No records in Import Header", "HEADER");
                    return _data.GetReturnDT();
                }

                if (dsImport.Tables["HEADER"].Rows.Count > 1)
                {
                    _data.WriteError("E103 There must not be more than 1 record in the Import Header", "HEADER");
                    return _data.GetReturnDT();
                }

                if (dsImport.Tables["LINES"].Rows.Count < 1)
                {
                    _data.WriteError("E104 No records in Import Lines", "LINES");
                    return _data.GetReturnDT();
                }

                _data.READ_ALLOCATE_STOCK = dr1.GetString ("ALLOCATE_STOCK");
                _data.READ_LOCATIONS_PROVIDED = dr1.GetString ("LOCATIONS_PROVIDED");
                _data.READ_BATCHES_PROVIDED = dr1.GetString ("BATCHES_PROVIDED");
                _data.READ_OVERHEADS_TYPE = dr1.GetString ("OVERHEADS_TYPE");
                _data.READ_TRANSACTION_TYPE = dr1.GetString ("TRANSACTION_TYPE");
                _data.READ_DATE_SENT = dr1.GetDateTime ("DATE_SENT");

                // With multi-location on and locations said to be provided, at least one LOCATIONS
                // row is required.
                if (_data.MULTI_LOCATION
                    && _data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0
                    && dsImport.Tables["LOCATIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E105 No records in Import Locations", "LOCATIONS");
                    return _data.GetReturnDT();
                }

                // A DATE_SENT equal to the data layer's null date means the date was not supplied.
                if (_data.READ_DATE_SENT.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                {
                    _data.WriteError("E119 Date Sent not specified", "OPTIONS");
                    return _data.GetReturnDT();
                }

                if (!StringEx.In(_data.READ_OVERHEADS_TYPE, 1, "DPN"))
                {
                    _data.WriteError("E107 Overhead Type in Import Options must be 'D', 'P' or 'N'", "OPTIONS");
                    return _data.GetReturnDT();
                }

                if (!StringEx.In(_data.READ_TRANSACTION_TYPE, 1, "IJN"))
                {
                    _data.WriteError("E108 Transaction Type in Import Options must be 'I', 'J' or 'N'", "OPTIONS");
                    return _data.GetReturnDT();
                }

                // Overheads type P is refused when the transaction type is N.
                if (StringEx.In(_data.READ_OVERHEADS_TYPE, 1, "P")
                    && !StringEx.In(_data.READ_TRANSACTION_TYPE, 1, "IJ"))
                {
                    _data.WriteError("E109 Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow drH = dsImport.Tables["HEADER"].Rows[0];
                _data.READ_TRANSFER_NO = drH.GetString("TRANSFER_NO");

                // ValidStringField combines the length limit of 8 with the Find_Sawathea result,
                // and ValidField writes any message against HEADER row 0. Find_Sawathea also fills
                // _data.sawathea, whose STATUS and ACTIVE the checks below read.
                if (!_data.ValidField(_data.ValidStringField("E110 Transfer No.", _data.READ_TRANSFER_NO, 8, _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER", 0))
                {
                    return _data.GetReturnDT();
                }

                // When the fifteenth SA_SPARE character is Y, a non-direct release of a header
                // still at status 1 gets E111. Validation goes on so that line errors are still
                // reported.
                if (!_data.DIRECT
                    && _data.syscont.SA_SPARE.PadRight(15).Substring(14, 1).CompareTo("Y") == 0
                    && _data.sawathea.STATUS == 1)
                {
                    _data.WriteError("E111 Transfer has not been picked", "HEADER");
                }

                if (_data.sawathea.STATUS == 7)
                {
                    _data.WriteError("E112 This Transfer has been fully received", "HEADER");
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 9)
                {
                    _data.WriteError("E113 This Transfer has been cancelled", "HEADER");
                    return _data.GetReturnDT();
                }
                
                _data.READ_TO_WAREHOUSE = drH.GetString("TO_WAREHOUSE");
                

                // The destination warehouse must pass the length check of 5 and be found by
                // Find_Sawhouse.
                if (!_data.ValidField(_data.ValidStringField("E114 To Warehouse", _data.READ_TO_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER", 0))
                {
                    return _data.GetReturnDT();
                }

                _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;
                
                _data.READ_TO_BRANCH = drH.GetString("TO_BRANCH");

                if (!_data.ValidField(_data.ValidStringField("E115 To Branch", _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER", 0))
                {
                    return _data.GetReturnDT();
                }

                // Releases require SO_MULTI_WHSE to be Y; without it validation stops here.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E116 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                WHT_CREATE_J = _data.READ_TRANSACTION_TYPE.CompareTo("J") == 0 ? "Y" : "N";
                WHT_CREATE_I = _data.READ_TRANSACTION_TYPE.CompareTo("I") == 0;

                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // The AR module needs checking whenever invoices or journals will be posted,
                    // or when SO_COST is A.
                    bCheckAndDelayARModule = WHT_CREATE_I || WHT_CREATE_J.CompareTo("N") != 0 || _data.syscont.SO_COST.CompareTo("A") == 0;
                    if (bCheckAndDelayARModule)
                    {
                        if (!sysCalendarModule.CLNDR_SPROCS_EXIST((sysCalendarModule.GetDrModuleCodeNumber())))
                        {
                            _data.WriteError("E121 - SYCLDMOD Could not find stored procedures for re-ageing AR transactions");
                            return (_data.GetReturnDT());
                        }
                    }

                    // The AP stored procedures are needed only when invoices are raised and
                    // creditors are installed.
                    if (WHT_CREATE_I && CREDITORS)
                    {
                        if (!sysCalendarModule.CLNDR_SPROCS_EXIST((sysCalendarModule.GetCrModuleCodeNumber())))
                        {
                            _data.WriteError("E122 - SYCLDMOD Could not find stored procedures for re-ageing AP transactions");
                            return (_data.GetReturnDT());
                        }
                    }

                }

                // Without the calendar, AP counts as future when both AR and SA are in a later
                // year-period than creditors. That case is refused unless CR_ALLOW_FUTURE is Y or
                // A. For example, creditors at 1012 with AR and SA at 1101 give AP_FUTURE true.
                if (!sysCalendarModule.IsCalendarPeriodBeingUsed() && CREDITORS && WHT_CREATE_I)
                {
                    // Year times 100 plus period gives one comparable number; year 11, period 1
                    // becomes 1101.
                    decimal nCR_FY_P = _data.syscont.CR_FIN_YEAR * 100 + _data.syscont.CR_PERIOD;
                    decimal nDR_FY_P = _data.syscont.DR_FIN_YEAR * 100 + _data.syscont.DR_PERIOD;
                    decimal nSA_FY_P = _data.syscont.SA_FIN_YEAR * 100 + _data.syscont.SA_PERIOD;
                    AP_FUTURE = (nDR_FY_P > nCR_FY_P && nSA_FY_P > nCR_FY_P);
                    if (AP_FUTURE
                        && !StringEx.In(_data.syscont.CR_ALLOW_FUTURE, 1, "YA"))
                    {
                        _data.WriteError("E117 Creditors are in a prior period to Debtors and Stock");
                        return _data.GetReturnDT();
                    }
                }

                // Rereads the header before testing ACTIVE, so a flag another user set after the
                // first lookup is seen. A header already ACTIVE Y is refused. Otherwise this run
                // sets Y, saves, and records CHANGED_ACTIVE_FLAG so every later exit can put the
                // flag back to N.
                if (this._data.LOCK_RECORDS)
                {
                    _data.sawathea.Reread();

                    if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                    {
                        _data.sawathea.Unlock();
                        _data.WriteError("E118 Transfer was accessed by another user", "HEADER");
                        return _data.GetReturnDT();
                    }

                    _data.sawathea.ACTIVE = "Y";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FLAG = true;
                    _data.sawathea.Reread();
                }
               

                // bValidLocn tracks whether the current line's source warehouse validated. Stock,
                // quantity and location checks depend on it.
                bool bValidLocn = false;
                
                FOUND = false;
                // For a non-direct release the release branch is cleared here and refilled from
                // the first line whose source warehouse validates.
                if (!_data.DIRECT)
                {
                    REL_WH = "";
                    REL_BRANCH = "";
                }
                // Each error carries the LINES row index i, so the caller can see which row
                // failed. Most checks write an error and move to the next check or row instead of
                // returning.
                for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; ++i)
                {
                    DataRow drLines = dsImport.Tables["LINES"].Rows[i];

                    if (drLines.GetString("TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0)
                    {
                        _data.WriteError("E200 Transfer Number must be the same on all line", "LINES", i);
                    }
                    else
                    {
                        _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                        _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                        _data.READ_FROM_BRANCH = drLines.GetString("FROM_BRANCH");
                        _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                        _data.READ_QTY_SENT = drLines.GetDecimal("QTY_SENT");
                        _data.READ_OVERHEAD = drLines.GetDecimal("OVERHEAD");

                        bValidLocn = false;
                        // The whole sent quantity is the quantity to allocate; Import makes the
                        // same assumption.
                        _data.READ_QTY_ALLOCATED = _data.READ_QTY_SENT;

                        if (!_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO))
                        {
                            _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", i);
                        }
                        else
                        {
                            if (_data.LOCK_RECORDS)
                            {
                                _data.sawatdet.Reread();
                            }

                            // Unless both DIRECT and DIRECT_MULTI are set, the first matched
                            // line's source warehouse becomes REL_WH. Later lines from another
                            // warehouse are reported and skipped, so one release only sends from
                            // one warehouse.
                            if (!_data.DIRECT || !_data.DIRECT_MULTI)
                            {
                                if (StringEx.IsBlank(REL_WH))
                                {
                                    REL_WH = _data.sawatdet.FROM_WAREHOUSE;
                                }
                                else if (_data.sawatdet.FROM_WAREHOUSE.CompareTo(REL_WH) != 0)
                                {
                                    _data.WriteError("E201 This line does not release from Warehouse (" + REL_WH.TrimEnd() + ")", "LINES", i);
                                    continue;
                                }
                            }

                            // Only the first failing check of this chain is reported. Stock and
                            // quantity checks run only when the line is at an allowed status and
                            // its warehouse and branch match the stored detail.
                            if (!_data.DIRECT
                                && _data.syscont.SA_SPARE.PadRight(15).Substring(14, 1).CompareTo("Y") == 0
                                && _data.sawatdet.STATUS == 1)
                            {
                                _data.WriteError("E202 Line has not been picked", "LINES", i);
                            }
                            else if (_data.sawatdet.STATUS >= 5)
                            {
                                _data.WriteError("E202 Line has already been sent", "LINES", i);
                            }
                            else if (_data.READ_FROM_WAREHOUSE.CompareTo(_data.sawatdet.FROM_WAREHOUSE) != 0)
                            {
                                _data.WriteError("E201 From Warehouse Code does not match the code on Warehouse Transfer detail", "LINES", i);
                            }
                            else if (_data.READ_FROM_BRANCH.CompareTo(_data.sawatdet.FROM_BRANCH) != 0)
                            {
                                _data.WriteError("E201 From Branch Code does not match the code on Warehouse Transfer detail", "LINES", i);
                            }
                            else
                            {
                                // A stock code mismatch is reported, but the warehouse and branch
                                // lookups below still run, so their errors appear as well.
                                bool FOUND_STOCK_CODE = (_data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);

                                if (!FOUND_STOCK_CODE)
                                    _data.WriteError("E201 Stock Code does not match the code on Warehouse Transfer Details", "LINES", i);

                                bValidLocn = _data.ValidField(_data.ValidStringField("E201 From Warehouse", _data.READ_FROM_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                // REL_BRANCH is the branch of the first line whose source
                                // warehouse validates, read from the sawhouse record that
                                // Find_Sawhouse just loaded.
                                if (bValidLocn && !_data.DIRECT && StringEx.IsBlank(REL_BRANCH))
                                {
                                    REL_BRANCH = _data.sawhouse.BRANCH;
                                }

                                _data.ValidField(_data.ValidStringField("E202 From Branch", _data.READ_FROM_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_FROM_BRANCH), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                // /C lines carry no stock, so the stock, quantity, allocation and
                                // overhead checks are all skipped for them.
                                if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                                {
                                    if (FOUND_STOCK_CODE)
                                    {
                                        if (bValidLocn)
                                        {
                                            // The item must exist in the source warehouse and must
                                            // not be of type N, which the message calls non-stock.
                                            FOUND = _data.ValidField(_data.ValidStringField("E203 Stock Code", _data.READ_ITEM_CODE, 16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);
                                            if (FOUND)
                                            {
                                                FOUND = _data.ValidField(_data.samaster.TYPE.CompareTo("N") != 0, "Non-Stock Item cannot be transferred", "LINES", i);
                                            }
                                        }
                                        else
                                        {
                                            FOUND = false;
                                            _data.WriteError("E204 From Warehouse Code not valid - Stock Code validation skipped", "LINES", i);
                                        }

                                        if (FOUND)
                                        {
                                            // The quantity must lie between 0 and the HighestLimit
                                            // value for 8 digits at the item's DECIMAL_PLACES,
                                            // with no more decimal places than the item allows.
                                            bool bValidQty = _data.ValidField(_data.ValidDecimalField("E204 Quantity Sent", _data.READ_QTY_SENT, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                            if (bValidQty)
                                            {
                                                // Sending more than the detail line requested is
                                                // refused, and bValidQty is cleared so no allocation
                                                // checks follow.
                                                if (_data.READ_QTY_SENT > _data.sawatdet.QTY_REQUESTED)
                                                {
                                                    if (_data.READ_QTY_REQUESTED != _data.sawatdet.QTY_REQUESTED)
                                                    {
                                                        _data.WriteError("E205 Quantity Sent greater than Quantity Requested on Warehouse Transfer detail", "LINES", i);
                                                    }
                                                    else
                                                    {
                                                        _data.WriteError("E205 Quantity Sent cannot be greater than Quantity Requested", "LINES", i);
                                                    }

                                                    bValidQty = false;
                                                }

                                                if (bValidQty)
                                                {
                                                    // When the import does not allocate stock itself,
                                                    // the sent quantity must equal what is already
                                                    // allocated on the detail line.
                                                    if (_data.READ_ALLOCATE_STOCK.CompareTo("Y") != 0)
                                                    {
                                                        bValidQty = (_data.READ_QTY_SENT == _data.sawatdet.QTY_ALLOCATED);
                                                        if (!bValidQty)
                                                        {
                                                            _data.WriteError("E205 Quantity Sent not equal to Quantity Allocated", "LINES", i);
                                                        }
                                                    }

                                                }
                                            }

                                            // Batches and locations are validated only when the
                                            // import allocates the stock and the quantity is not
                                            // zero.
                                            if (bValidQty && _data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0)
                                            {
                                                if (_data.READ_QTY_ALLOCATED != decimal.Zero)
                                                {
                                                    // Negative stock starts from system control
                                                    // (SO_NEGATIVE Y or A), and a non-blank product flag
                                                    // from Get_Prod_Neg_Flag overrides it. It is then
                                                    // forced off for allocation methods other than A or
                                                    // P, for items of type U, and for method A under
                                                    // SO_COST F. Import repeats these same rules before
                                                    // it allocates.
                                                    _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");
                                                    _data.Get_Prod_Neg_Flag();

                                                    if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                                                    {
                                                        _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                                                    }

                                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0
                                                        && _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }

                                                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }

                                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0
                                                        && _data.syscont.SO_COST.CompareTo("F") == 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }

                                                    // Items for which Locns_For_Batches is true are
                                                    // checked through their batches, when batches are
                                                    // provided. Other items are checked through
                                                    // locations, when locations are provided or
                                                    // multi-location is off.
                                                    if (_data.Locns_For_Batches())
                                                    {
                                                        if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                                        {
                                                            DataRow[] arr = drLines.GetChildRows("LINES_BATCHES");

                                                            // With batches promised but none attached to this
                                                            // line, the rest of the line's checks are skipped.
                                                            if (arr.Length == 0)
                                                            {
                                                                _data.WriteError("E209 No Batches/Serial Numbers provided.", "LINES", i);
                                                                continue;
                                                            }

                                                            decimal dQtyValidated;
                                                            // Validate_Batches reports through dQtyValidated the
                                                            // total it accepted; any difference from the line
                                                            // quantity is error E210.
                                                            _data.Validate_Batches(_data.READ_QTY_ALLOCATED, i, drLines, arr, dsImport, _data.READ_LINE_TYPE.Equals("B"), out dQtyValidated);

                                                            if (dQtyValidated != _data.READ_QTY_ALLOCATED)
                                                            {
                                                                _data.WriteError("E210 Total number of Batch Quantity does not match the Line Quantity.", "LINES", i);
                                                            }
                                                        }
                                                    }
                                                    else if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0
                                                        || !_data.MULTI_LOCATION)
                                                    {
                                                        DataRow[] arrExtras = drLines.GetChildRows("LINES_LOCATIONS");
                                                        decimal dQtyValidated;

                                                        // No location rows on the line: with multi-location
                                                        // on and locations promised this is error E211, and
                                                        // without multi-location a default row is made
                                                        // below.
                                                        if (arrExtras.Length == 0)
                                                        {
                                                            if (_data.MULTI_LOCATION && _data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                                            {
                                                                _data.WriteError("E211 No Locations provided.", "LINES", i);
                                                                continue;
                                                            }

                                                            // Without multi-location, one LOCATIONS row is made
                                                            // from the item's own LOCATION for the whole
                                                            // quantity. It is then read back through the
                                                            // LINES_LOCATIONS relation so Validate_Locations
                                                            // sees it. The row stays in dsImport, and Import's
                                                            // allocation pass finds it through the same
                                                            // relation.
                                                            if (!_data.MULTI_LOCATION)
                                                            {
                                                                DataRow drx = dsImport.Tables["LOCATIONS"].NewRow();
                                                                drx["TRANSFER_NO"] = _data.READ_TRANSFER_NO;
                                                                drx["LINE_NO"] = _data.READ_LINE_NO;
                                                                drx["BATCH"] = string.Empty;
                                                                drx["LOCATION"] = _data.samaster.LOCATION;
                                                                drx["QUANTITY"] = _data.READ_QTY_ALLOCATED;
                                                                dsImport.Tables["LOCATIONS"].Rows.Add(drx);
                                                                arrExtras = drLines.GetChildRows("LINES_LOCATIONS");
                                                            }
                                                        }

                                                        // The batch code is cleared because this path
                                                        // validates locations only.
                                                        _data.READ_BATCH_CODE = string.Empty;
                                                        _data.Validate_Locations(i, arrExtras, dsImport, false, out dQtyValidated);

                                                        if (dQtyValidated != _data.READ_QTY_ALLOCATED)
                                                        {
                                                            _data.WriteError("E212 Total number of Location Quantity does not match the Line Quantity.", "LINES", i);
                                                        }

                                                        // Under SO_COST F there must also be enough batch
                                                        // quantity for FIFOBatchQtyAvailable to accept the
                                                        // whole allocation.
                                                        if (_data.syscont.SO_COST.CompareTo("F") == 0
                                                            && !_data.FIFOBatchQtyAvailable(_data.READ_QTY_ALLOCATED))
                                                        {
                                                            _data.WriteError("E213 Not enough FIFO batch quantity available.", "LINES", i);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _data.WriteError("E204 Quantity Sent could not be validated - Stock Code not valid or validation skipped", "LINES", i);
                                        }
                                    }
                                    else
                                    {
                                        _data.WriteError("E204 Quantity Sent could not be validated - Stock Code not match", "LINES", i);
                                    }

                                    // A per-line overhead is checked only for overheads type P, as
                                    // a value with up to 4 decimal places within the LowestLimit
                                    // and HighestLimit bounds.
                                    if (_data.READ_OVERHEADS_TYPE.CompareTo("P") == 0)
                                    {
                                        _data.ValidField(_data.ValidDecimalField("E204 Overhead", _data.READ_OVERHEAD, _data.LowestLimit(0, 4, 1), _data.HighestLimit(9, 4, 1), 4, ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // With locking on, any error gives the header back (ACTIVE N) and unlocks it so
                // the release can be retried. On success the flag stays Y for Import to clear at
                // its end.
                if (_data.LOCK_RECORDS
                    && _data.iErrors> 0)
                {
                    if (this._data.CHANGED_ACTIVE_FLAG)
                    {
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }

                    _data.sawathea.Unlock();
                }
            }
            catch (Exception ex)
            {
                // An exception rolls back the SQL work when locking was on, reports the message
                // and stack trace, and restores ACTIVE to N if this run had set it.
                if (_data.LOCK_RECORDS)
                {
                    _data.sqlInterface.SqlRollBack();
                }
                _data.WriteError("M900 Release.ValidateData: Exception - " + ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + ex.StackTrace);

                if (_data.LOCK_RECORDS)
                {
                    if (this._data.CHANGED_ACTIVE_FLAG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }
                }
            }

            // Returns the error table on every path. Import treats any row in it as a failure.
            return _data.GetReturnDT();
        }
        #endregion

        #region Import methods
        /// <summary>
        /// Non-direct entry point. It returns the rendered report bytes, or null when printing is
        /// off or anything failed. dsReturn always receives a copy of the return tables, including
        /// any errors.
        /// </summary>
        public byte[] Import(DataSet dsImport, ref DataSet dsReturn)
        {
            return Import(dsImport, ref dsReturn, false);
        }

        /// <summary>
        /// Revalidates with locking, then posts inside one try block. The steps are: fix periods;
        /// age or create the *WT sales record; split partly allocated lines on a direct release;
        /// allocate and cost each line; spread overheads; raise invoices; write the report and
        /// journals; mark lines sent; update the header. An exception rolls back and clears ACTIVE.
        /// Calendar problems jump to EXIT_ERR instead.
        /// </summary>
        internal byte[] Import(DataSet dsImport, ref DataSet dsReturn, bool bDirect)
        {
            // ValidateData sets LOCK_RECORDS from its bLock argument on the next line, so the
            // value from here on is true.
            _data.LOCK_RECORDS = false;

            // On any validation error ValidateData has already cleared ACTIVE and unlocked the
            // header, so only the return tables need copying.
            this._data.dtErrors = ValidateData(dsImport, true, bDirect);
            if (this._data.dtErrors.Rows.Count > 0)
            {
                dsReturn = _data.GetReturnDS().Copy();
                return null;
            }

            try
            {
                this._data.InitialiseReturnTables(true);

                // A non-empty message array from smtInitialise aborts through the catch below,
                // which rolls back and clears ACTIVE.
                Tax.Initialise(ref _data);
                string[] sTEXT = Tax.smtInitialise();

                if (sTEXT != null && sTEXT.Length > 0)
                {
                    throw new Exception(sTEXT.ToString());
                }

                // Seven buffers are allocated: AR and AP copies of the header, detail and
                // detail-definition buffers, plus one tax-type buffer. The frees near the end of
                // the try block run in reverse order.
                iTAXHEADERDATAAR = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                iTAXDETAILDATAAR = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);
                iTAXDETAILDEF1AR = Tax.sstArgAlloc(ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                iTAXHEADERDATAAP = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                iTAXDETAILDATAAP = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);
                iTAXDETAILDEF1AP = Tax.sstArgAlloc(ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                iTAXTYPE = Tax.sstArgAlloc(ref Tax.taxType, Tax.dtTaxType);

                DataRow drH = dsImport.Tables["HEADER"].Rows[0];
                DATE_RELEASED = _data.READ_DATE_SENT.Date;

                // Settles one consistent date and set of periods: SA first, then AR and AP where
                // needed. For each module the period is set for DATE_RELEASED, and a delay-EOP
                // record is created unless that module is already in a future period. If the
                // record could not be created, the whole attempt restarts with continue. Any
                // inconsistency between modules writes an error and jumps to EXIT_ERR. The break
                // at the end is reached only when every needed module succeeded.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // Error counters for the three modules start at zero, once per Import and not
                    // once per attempt.
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetCrModuleCodeNumber()] = 0;

                    for (; ; )
                    {
                        sysCalendarModule.CLNDR_INITIALISE_VARIABLES();

                        int iDatePeriodReturnCode = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), false, DATE_RELEASED.Date);
                        // A positive return code is fatal unless it equals
                        // GetCalendarErrorDateCode; that one code is tolerated and the loop goes
                        // on with the date the calendar chose.
                        if (iDatePeriodReturnCode > 0 && iDatePeriodReturnCode != sysCalendarModule.GetCalendarErrorDateCode())
                        {
                            _data.WriteError("E250 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                            goto EXIT_ERR;
                        }

                        // A module already in a future period only records its starting
                        // year-period. A delay-EOP record is created only when the module is not
                        // future.
                        if (sysCalendarModule.CLNDR_SA_FUT)
                        {
                            sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());
                        }

                        if (sysCalendarModule.CLNDR_SA_FUT == false)
                        {
                            int iDelayEopRecordCreated = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);

                            if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iDelayEopRecordCreated))
                            {
                                _data.WriteError("E251 SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                goto EXIT_ERR;
                            }

                            // No record was created, so the period may have moved; the attempt
                            // restarts from CLNDR_INITIALISE_VARIABLES.
                            if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                            {
                                continue;
                            }

                        }

                        // From here on the release date is the SA date the calendar settled on,
                        // and the AR and AP periods are set from it.
                        DATE_RELEASED = sysCalendarModule.CLNDR_SA_DATE.Value.Date;

                        if (bCheckAndDelayARModule)
                        {
                            iDatePeriodReturnCode = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetDrModuleCodeNumber(), true, DATE_RELEASED.Date);

                            // A positive code from setting the AR period is always an error; the
                            // difference between the AR and SA periods only picks the message.
                            // Going by the messages, a negative difference means SA is ahead of AR
                            // and a positive one means AR is ahead. Every path ends at EXIT_ERR,
                            // falling through to E256 when no specific case matches.
                            if (iDatePeriodReturnCode > 0)
                            {
                                sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR, sysCalendarModule.CLNDR_MDL_PERIOD[sysCalendarModule.GetSaModuleCodeNumber()], sysCalendarModule.CLNDR_MDL_FIN_YEAR[sysCalendarModule.GetSaModuleCodeNumber()]);

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] < -1)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E252 SYCLDMOD SA Period is more than 1 Period ahead of AR");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] == -1 && sysCalendarModule.CLNDR_SA_FUT)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E253 SYCLDMOD SA Period has closed - It's considered now > 1 Period ahead of AR");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] > 0)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E254 SYCLDMOD AR Period is ahead of SA");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] == 0 && sysCalendarModule.CLNDR_DR_FUT)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E255 SYCLDMOD AR Period has closed - It's considered now ahead of SA");
                                    goto EXIT_ERR;
                                }

                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                _data.WriteError("E256 SYCLDMOD Error setting AR Period - Reason unknown");
                                goto EXIT_ERR;
                            }

                            if (sysCalendarModule.CLNDR_DR_FUT)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                            }

                            if (sysCalendarModule.CLNDR_DR_FUT == false)
                            {
                                int iDelayEopRecordCreated = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                                if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iDelayEopRecordCreated))
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E257 SYCLDMOD Error creating delay EOP record for AR module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                    goto EXIT_ERR;
                                }

                                if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                                {
                                    // Records already created in this attempt are deleted before
                                    // the retry, so each pass starts with none.
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    continue;
                                }

                            }
                        }
                        // The AP period is fixed only when invoices are raised and creditors are
                        // installed.
                        if (WHT_CREATE_I && CREDITORS)
                        {
                            iDatePeriodReturnCode = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetCrModuleCodeNumber(), true, DATE_RELEASED.Date);

                            // As for AR, a positive code is always an error; the difference
                            // against SA picks E258 to E261, or E266 when none applies.
                            if (iDatePeriodReturnCode > 0)
                            {
                                sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_CR_PERIOD, sysCalendarModule.CLENDAR_CR_FIN_YEAR, sysCalendarModule.CLNDR_MDL_PERIOD[sysCalendarModule.GetSaModuleCodeNumber()], sysCalendarModule.CLNDR_MDL_FIN_YEAR[sysCalendarModule.GetSaModuleCodeNumber()]);

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] < -1)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E258 SYCLDMOD SA Period is more than 1 Period ahead of AP");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] == -1 && sysCalendarModule.CLNDR_SA_FUT)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E259 SYCLDMOD SA Period has closed - It's considered now > 1 Period ahead of AP");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] > 0)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E260 SYCLDMOD AP Period is ahead of SA");
                                    goto EXIT_ERR;
                                }

                                if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] == 0 && sysCalendarModule.CLNDR_CR_FUT)
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E261 SYCLDMOD AP Period has closed - It's considered now ahead of SA");
                                    goto EXIT_ERR;
                                }

                                // When an AR period was also set, AP must be within one period of
                                // AR: beyond that gives E262 or E263. A difference of exactly +1
                                // or -1 is still refused when the later module's period has
                                // closed, shown by CLNDR_CR_FUT or CLNDR_DR_FUT.
                                if (bCheckAndDelayARModule)
                                {
                                    sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] = sysCalendarModule.GetPeriodDifference(sysCalendarModule.CLENDAR_CR_PERIOD, sysCalendarModule.CLENDAR_CR_FIN_YEAR, sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                                    if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] < -1 || sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] > 1)
                                    {
                                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                        if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] < -1)
                                        {
                                            _data.WriteError("E262 SYSCLDMOD AP is more than one period behind of AR");
                                        }
                                        else
                                        {
                                            _data.WriteError("E263 SYSCLDMOD AP is more than one period ahead of AR");
                                        }

                                        goto EXIT_ERR;
                                    }

                                    if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] == 1 && sysCalendarModule.CLNDR_CR_FUT)
                                    {
                                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                        _data.WriteError("E264 SYCLDMOD AP Period has closed - It's considered now > 1 Period ahead of AR");
                                        goto EXIT_ERR;
                                    }

                                    if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetCrModuleCodeNumber()] == -1 && sysCalendarModule.CLNDR_DR_FUT)
                                    {
                                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                        _data.WriteError("E265 SYCLDMOD AR Period has closed - It's considered now > 1 Period ahead of AP");
                                        goto EXIT_ERR;
                                    }

                                }

                                sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                _data.WriteError("E266 SYCLDMOD Error setting AP Period - Reason unknown");
                                goto EXIT_ERR;
                            }

                            if (sysCalendarModule.CLNDR_CR_FUT)
                            {
                                sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetCrModuleCodeNumber());
                            }

                            if (sysCalendarModule.CLNDR_CR_FUT == false)
                            {
                                // Same pattern as SA and AR: a fatal create result ends at
                                // EXIT_ERR, and a record that was not created restarts the loop.
                                int iDelayEopRecordCreated = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetCrModuleCode(), sysCalendarModule.CLENDAR_CR_PERIOD, sysCalendarModule.CLENDAR_CR_FIN_YEAR);

                                if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iDelayEopRecordCreated))
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    _data.WriteError("E267 SYCLDMOD Error creating delay EOP record for AP module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                    goto EXIT_ERR;
                                }

                                if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                                {
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                    continue;
                                }

                            }

                            // With the calendar in use, AP_FUTURE is replaced by the calendar's
                            // own view of the AP period.
                            AP_FUTURE = sysCalendarModule.CLNDR_CR_FUT;
                        }

                        break;
                    }
                }


                // The *WT sales record collects the totals of these inter-warehouse sales. An
                // existing one is reread and its period totals are rolled forward when it is
                // behind; otherwise one is created with default values.
                if (_data.Find_Arsales("*WT"))
                {
                    _data.arsales.Reread();
                    CheckAndAgeArsales(sysCalendarModule);
                }
                else
                {
                    CreateArsales(sysCalendarModule);
                }

                // Each buffer used by the posting passes is cleared and reread before posting
                // starts.
                _data.sawatdet.Clear();
                _data.sawatdet.Reread();
                _data.sawathea.Reread();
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
               
                // A direct release first splits partly allocated lines, so only the allocated part
                // is sent and the rest stays on a new open line.
                if (_data.DIRECT)
                {
                    IS_MULTI_FROM_WH = _data.sawathea.MULTI_FROM_WH.CompareTo("Y") == 0;
                    // In direct multi mode, a header without MULTI_FROM_WH takes REL_WH from its
                    // first detail line; the Find result is checked to belong to this transfer.
                    if (_data.DIRECT_MULTI && !IS_MULTI_FROM_WH)
                    {
                        _data.sawatdet.Clear();
                        _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                        _data.sawatdet.Find(ref FOUND, GT, 1);

                        if (FOUND
                            && _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0)
                        {
                            REL_WH = _data.sawatdet.FROM_WAREHOUSE;
                        }
                    }

                    if (!StringEx.IsBlank(REL_WH))
                    {
                        REL_BRANCH = _data.Find_Sawhouse(REL_WH) ? _data.sawhouse.BRANCH : "";
                    }
                    decimal REL_LINE_NO;
                    REL_LINE_NO = 0;
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.READ_TRANSFER_NO) == 0);

                        // The scan stops once the header has more than 989 detail lines, so no
                        // further splits are made past that count.
                        if (FOUND)
                            FOUND = (_data.sawathea.DETAIL_LINES <= 989);

                        if (!FOUND)
                            break;

                        // A stock line whose allocation is non-zero but differs from the request
                        // is split. For example, requested 10 and allocated 6 leaves this line at
                        // 10 requested and 6 allocated, and adds a new line requesting 4 with
                        // nothing allocated.
                        if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0
                            && _data.sawatdet.QTY_ALLOCATED != _data.sawatdet.QTY_REQUESTED
                            && _data.sawatdet.QTY_ALLOCATED != 0.0m)
                        {
                            if (this._data.DIRECT_MULTI || _data.sawatdet.FROM_WAREHOUSE.CompareTo(REL_WH) == 0)
                            {
                                REL_LINE_NO = _data.sawatdet.LINE_NO;
                                Do_Split();
                                // Do_Split leaves the buffer holding the new line. Restoring the
                                // original LINE_NO with RECNUM 0 makes the next GT step continue
                                // after the original line. The new line is met later in the scan,
                                // but with nothing allocated it is not split again.
                                _data.sawatdet.RECNUM = 0;
                                _data.sawatdet.LINE_NO = REL_LINE_NO;
                            }
                        }

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }

                // iTotal counts lines that end up with an allocation. Only then does the header
                // move to status 3 and get its sent dates.
                int iTotal = 0;
                OVHEAD_TYPE = _data.sawathea.OVERHEAD_TYPE;
                OVHEAD_PER = _data.sawathea.OVERHEAD_PER;
                OVHEAD_VALUE = _data.sawathea.OVERHEAD_VALUE;
                OVHEAD_ACCUM = 0.0m;
                OVHEAD_COST = 0.0m;

                // Allocation and costing pass. Each line's allocation is settled, its release cost
                // is posted to stock, and the overhead basis is accumulated.
                for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; ++i)
                {
                    DataRow drLines = dsImport.Tables["LINES"].Rows[i];
                    _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                    _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                    _data.READ_FROM_BRANCH = drLines.GetString("FROM_BRANCH");
                    _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                    _data.READ_QTY_SENT = drLines.GetDecimal("QTY_SENT");
                    _data.READ_OVERHEAD = drLines.GetDecimal("OVERHEAD");

                    _data.READ_QTY_ALLOCATED = _data.READ_QTY_SENT;
                    

                    // Every line was found during validation, so the lookup result is not tested
                    // here.
                    _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                    if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                    {
                        _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);

                        if (_data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0)
                        {
                            // An existing allocation is reversed when new batches or locations are
                            // supplied or the quantity differs. The extended detail is reversed,
                            // the samaster ALLOCATED, AVAILABLE and WH_TFER_ALLOC counts move back
                            // by the old quantity, and the line's value comes off the header
                            // total. An allocation that already matches, with no new detail
                            // supplied, is kept as it is.
                            if (_data.sawatdet.QTY_ALLOCATED != decimal.Zero)
                            {
                                // Reverse Previous Allocation
                                if (_data.Locns_For_Batches())
                                {
                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0
                                        || _data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED)
                                    {
                                        _data.samaster.Reread();
                                        _data.RSB_Reverse_Saextdet_CL(sysCalendarModule);
                                        _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
                                        _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;
                                        _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;
                                        _data.samaster.Save();
                                        _data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
                                        _data.sawathea.Save();
                                    }
                                }
                                else if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0
                                    || _data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED)
                                {
                                    _data.samaster.Reread();
                                    _data.RSB_Reverse_Saextdet_CL(sysCalendarModule);
                                    _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
                                    _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;
                                    _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;
                                    _data.samaster.Save();
                                    _data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
                                    _data.sawathea.Save();
                                }
                            }


                            // The condition below selects exactly the cases where the block above
                            // reversed the allocation, or where nothing was allocated to begin
                            // with.
                            if (_data.READ_QTY_ALLOCATED != decimal.Zero)
                            {
                                // Must allocate again, nothing allocated or previous allocation reversed above
                                if (_data.sawatdet.QTY_ALLOCATED == decimal.Zero
                                    || (_data.Locns_For_Batches() ? _data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0 : _data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                    || _data.sawatdet.QTY_ALLOCATED != _data.READ_QTY_ALLOCATED)
                                {
                                    // The previous line's list of allocated locations is emptied
                                    // so it cannot carry into this line's allocation.
                                    if (_data.LocnsAllocated.Count > 0)
                                    {
                                        _data.LocnsAllocated.Clear();
                                    }

                                    // Now allocate completely new
                                    _data.samaster.Reread();

                                    decimal nDecimalPlaces = _data.samaster.DECIMAL_PLACES;
                                    // nQtyToAllocate goes into the allocation routines by
                                    // reference, and they reduce it by what they manage to place.
                                    // nTotalCost comes back with the cost they found.
                                    decimal nQtyToAllocate = _data.READ_QTY_ALLOCATED;
                                    decimal nQtyAllocated = decimal.Zero;
                                    decimal nTotalCost = decimal.Zero;

                                    // Same negative-stock rules as in validation, recomputed
                                    // because values from validation may have been overwritten
                                    // since.
                                    _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");
                                    _data.Get_Prod_Neg_Flag();

                                    if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                                    {
                                        _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                                    }

                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0
                                        && _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                                    {
                                        _data.NEGATIVE_STOCK = false;
                                    }

                                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                                    {
                                        _data.NEGATIVE_STOCK = false;
                                    }

                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0
                                        && _data.syscont.SO_COST.CompareTo("F") == 0)
                                    {
                                        _data.NEGATIVE_STOCK = false;
                                    }

                                    // Go read from Batches & Locations line tables

                                    if (_data.Locns_For_Batches())
                                    {
                                        // Batch items use the supplied batches when batches were
                                        // provided, and otherwise let Allocate_Stock_CL choose.
                                        DataRow[] arr;

                                        if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                        {
                                            arr = drLines.GetChildRows("LINES_BATCHES");
                                        }
                                        else
                                        {
                                            arr = null;
                                        }

                                        if (arr != null)
                                        {
                                            _data.Manually_Select_Batches_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, arr, dsImport, ref nQtyToAllocate, ref nTotalCost, sysCalendarModule);
                                        }
                                        else
                                        {
                                            _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, dsImport, ref nQtyToAllocate, ref nTotalCost, sysCalendarModule);
                                        }
                                    }
                                    else if (_data.syscont.SO_COST.CompareTo("F") == 0)
                                    {
                                        // Under SO_COST F, non-batch items are always allocated
                                        // automatically, and any supplied locations are ignored.
                                        _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, dsImport, ref nQtyToAllocate, ref nTotalCost, sysCalendarModule);
                                    }
                                    else
                                    {
                                        DataRow[] arr;

                                        // Locations are taken from the import when provided, or
                                        // from the default row ValidateData added when
                                        // multi-location is off.
                                        if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0
                                            || !_data.MULTI_LOCATION)
                                        {
                                            arr = drLines.GetChildRows("LINES_LOCATIONS");
                                        }
                                        else
                                        {
                                            arr = null;
                                        }

                                        if (arr != null)
                                        {
                                            // Position counters for Manually_Select_Locations_CL
                                            // start at zero. The batch buffer is cleared because
                                            // these items carry no batch.
                                            int iLPos = 0;
                                            int iVPos = 0;
                                            _data.sabatch.Clear();
                                            _data.Manually_Select_Locations_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, arr, ref iLPos, ref iVPos, ref nQtyToAllocate, ref nTotalCost, sysCalendarModule);
                                        }
                                        else
                                        {
                                            _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, dsImport, ref nQtyToAllocate, ref nTotalCost, sysCalendarModule);
                                        }
                                    }

                                    // What was actually allocated is the request minus what the
                                    // routines left over. For example, 10 asked with 2 left gives
                                    // 8 allocated and a W200 message below.
                                    nQtyAllocated = _data.READ_QTY_ALLOCATED - nQtyToAllocate;

                                    if (nQtyAllocated > decimal.Zero)
                                    {
                                        _data.samaster.ALLOCATED += nQtyAllocated;
                                        _data.samaster.AVAILABLE -= nQtyAllocated;
                                        _data.samaster.WH_TFER_ALLOC += nQtyAllocated;

                                        // Batch and FIFO allocation keep the cost the routine
                                        // accumulated. Otherwise the cost is standard cost
                                        // (SO_COST S) or average cost, per costing unit, times the
                                        // quantity. For example, an average cost of 50 per
                                        // COSTING_UNIT 10 for 4 units gives 20.
                                        if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                                        {
                                            nTotalCost = nTotalCost;
                                        }
                                        else if (_data.syscont.SO_COST.CompareTo("S") == 0)
                                        {
                                            nTotalCost = _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT * nQtyAllocated;
                                        }
                                        else
                                        {
                                            nTotalCost = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * nQtyAllocated;
                                        }

                                        // Rounded to 4 places before it is written as the line's
                                        // COST and TRANSFER_VALUE.
                                        nTotalCost = DecimalEx.Round(nTotalCost, 4);
                                        _data.samaster.Save();
                                        Update_Sawatdet_CL(nDecimalPlaces, nQtyAllocated, nTotalCost, nTotalCost);
                                        _data.sawathea.TRANSFER_VALUE += _data.sawatdet.TRANSFER_VALUE;
                                        _data.sawathea.Save();
                                    }

                                    // A shortfall is only reported as W200; posting continues with
                                    // the smaller quantity.
                                    if (nQtyAllocated != _data.READ_QTY_ALLOCATED)
                                    {
                                        _data.WriteError("W200 Requested Sent Quantity cannot be fufilled");
                                    }
                                }
                            }
                        }

                        if (_data.sawatdet.QTY_ALLOCATED != decimal.Zero)
                        {
                            // Overall total need for C,W,V calc used to calc overhead lines
                            if (_data.READ_OVERHEADS_TYPE.CompareTo("D") == 0
                                && StringEx.In(OVHEAD_TYPE, 1, "CWV"))
                            {
                                // For example, with basis W, 5 units weighing 2 each add 10 to the
                                // accumulated basis. OVHEAD_COST gathers line cost for the
                                // percentage calculation whatever the basis.
                                if (OVHEAD_TYPE.CompareTo("W") == 0)
                                {
                                    OVHEAD_ACCUM += _data.sawatdet.QTY_ALLOCATED * _data.samaster.WEIGHT;
                                }
                                else if (OVHEAD_TYPE.CompareTo("V") == 0)
                                {
                                    OVHEAD_ACCUM += _data.sawatdet.QTY_ALLOCATED * _data.samaster.VOLUME;
                                }
                                else
                                {
                                    OVHEAD_ACCUM += _data.sawatdet.COST;
                                }

                                OVHEAD_COST += _data.sawatdet.COST;
                            }

                            // The line is reread because Update_Sawatdet_CL or the earlier
                            // reversal may have saved new values.
                            _data.sawatdet.Reread();

                            decimal nReleaseCost;

                            // UpdateExtdetsRelease_cl reprices batch rows and returns the release
                            // cost, so the stock transaction and samaster updates must come after
                            // it, since both use that figure.
                            UpdateExtdetsRelease_cl(out nReleaseCost, sysCalendarModule);
                            UpdateSatransRelease_cl(nReleaseCost, sysCalendarModule);
                            UpdateSamasterRelease_cl(nReleaseCost, sysCalendarModule);
                            // The source item is loaded again because UpdateSamasterRelease_cl's
                            // follow-up routines may have moved the samaster buffer.
                            _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);

                            // When batch costs changed the release cost, the line's cost and value
                            // are replaced, and the header total swaps the old value for the new
                            // one.
                            if (nReleaseCost != _data.sawatdet.COST)
                            {
                                _data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
                                _data.sawathea.TRANSFER_VALUE += nReleaseCost;
                                _data.sawathea.Save();
                                _data.sawatdet.COST = nReleaseCost;
                                _data.sawatdet.TRANSFER_VALUE = nReleaseCost;
                                _data.sawatdet.Save();
                            }

                            // Overheads type P add the imported per-line overhead to the line and
                            // header values.
                            if (_data.READ_OVERHEADS_TYPE.CompareTo("P") == 0)
                            {
                                _data.sawatdet.OVERHEAD = _data.READ_OVERHEAD;
                                _data.sawatdet.TRANSFER_VALUE += _data.sawatdet.OVERHEAD;
                                _data.sawathea.TRANSFER_VALUE += _data.sawatdet.OVERHEAD;
                                _data.sawatdet.Save();
                                _data.sawathea.Save();
                            }

                            iTotal++;
                        }
                    }
                }


                // Overheads type D: an OVHEAD_PER of 0 means the fixed OVHEAD_VALUE is used;
                // otherwise the overhead is a percentage of the summed line cost. For example, a
                // cost of 800 at 5 per cent gives 40.
                if (_data.READ_OVERHEADS_TYPE.CompareTo("D") == 0)
                {
                    if (OVHEAD_PER == 0.0m)
                    {
                        OVHEAD_COST = OVHEAD_VALUE;
                    }
                    else
                    {
                        OVHEAD_COST = OVHEAD_COST * OVHEAD_PER / 100.0m;
                    }

                    // The overhead is spread in proportion to each line's share of the accumulated
                    // basis. For example, with basis W, lines weighing 30 and 10 share an overhead
                    // of 40 as 30 and 10. A zero basis leaves the overhead unspread, so no line
                    // divides by zero.
                    if (OVHEAD_ACCUM != decimal.Zero
                        && StringEx.In(OVHEAD_TYPE, 1, "CWV"))
                    {
                        for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; ++i)
                        {
                            DataRow drLines = dsImport.Tables["LINES"].Rows[i];
                            _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                            _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                            _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");

                            _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0
                                && _data.sawatdet.QTY_ALLOCATED != decimal.Zero)
                            {
                                _data.sawathea.Reread();
                                _data.sawatdet.Reread();

                                if (StringEx.In(OVHEAD_TYPE, 1, "WV"))
                                {
                                    _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);

                                    if (OVHEAD_TYPE.CompareTo("W") == 0)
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
                                    // Basis C: the line's share is its cost over the total cost.
                                    _data.sawatdet.OVERHEAD = _data.sawatdet.COST / OVHEAD_ACCUM * OVHEAD_COST;
                                }

                                _data.sawatdet.TRANSFER_VALUE += _data.sawatdet.OVERHEAD;
                                _data.sawathea.TRANSFER_VALUE += _data.sawatdet.OVERHEAD;
                                _data.sawatdet.Save();
                                _data.sawathea.Save();
                            }
                        }
                    }
                }


                // Invoicing pass for transaction type I. Invoiceable lines and /C comment lines
                // are added to AR invoices, and matching AP invoices where creditors allow.
                // OVHEAD_COST is rebuilt from the line overheads for the closing overhead line.
                if (WHT_CREATE_I)
                {
                    // In direct multi mode, clearing LAST_REL_WH makes the first line start a new
                    // warehouse group.
                    if (_data.DIRECT && _data.DIRECT_MULTI)
                    {
                        LAST_REL_WH = "";
                    }

                    INVOICE_NO = "";
                    OVHEAD_COST = 0.0m;
                    DO_AP_OVHEAD_LINE = false;
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    {
                        sApInvCreditor = string.Empty;
                        sApInvNumber = string.Empty;
                    }

                    for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; ++i)
                    {
                        DataRow drLines = dsImport.Tables["LINES"].Rows[i];
                        _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                        _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                        _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);

                        if (_data.sawatdet.QTY_ALLOCATED != decimal.Zero || _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
                        {
                            Make_Invoice_This_Line(sysCalendarModule);
                        }
                    }
                    // Once all lines are added, a non-zero overhead becomes the last line of the
                    // open invoice.
                    if (!StringEx.IsBlank(INVOICE_NO)
                        && OVHEAD_COST != decimal.Zero)
                    {
                        Do_OVHEAD_Line(sysCalendarModule);
                    }
                    
                    // The last AP invoice of the run is set back to ACTIVE N.
                    // Make_Invoice_This_Line does the same for earlier invoices when the warehouse
                    // changes.
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed()
                        && sApInvCreditor.Trim().CompareTo(string.Empty) != 0
                        && sApInvNumber.Trim().CompareTo(string.Empty) != 0)
                    {
                        // The key is rebuilt only when the buffer holds a different AP invoice, so
                        // a buffer already on the right invoice is searched as it stands.
                        if (_data.aptrans.CREDITOR.CompareTo(sApInvCreditor) != 0
                            || _data.aptrans.TYPE.CompareTo("CI") != 0
                            || _data.aptrans.TRAN_NO.CompareTo(sApInvNumber) != 0)
                        {
                            _data.aptrans.Clear();
                            _data.aptrans.CREDITOR = sApInvCreditor;
                            _data.aptrans.TYPE = "CI";
                            _data.aptrans.TRAN_NO = sApInvNumber;
                        }

                        _data.aptrans.Find(ref FOUND, EQ, 1);

                        if (FOUND
                            && _data.aptrans.ACTIVE.CompareTo("Y") == 0)
                        {
                            _data.aptrans.Reread();
                            _data.aptrans.ACTIVE = "N";
                            _data.aptrans.Save();
                        }
                    }
                }

                // Report, journal and marking pass. Each released or /C line gets its report rows,
                // any journal posting, and is marked sent.
                int iNoLines = 0;
                DR_JOURNAL = "";
                CR_JOURNAL = "";
                LAST_REL_BRANCH = "";
                JRNL_CONDS = 0;

                // One header row is written per release, before any body rows.
                WriteReleaseReportHeader();

                for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; ++i)
                {
                    DataRow drLines = dsImport.Tables["LINES"].Rows[i];
                    _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                    _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                    _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                    _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);

                    if (_data.sawatdet.QTY_ALLOCATED != decimal.Zero
                        || _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
                    {
                        // Cleared so a /C line's report row shows a blank brand and unit.
                        _data.samaster.Clear();

                        if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                        {
                            _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                            // The report total counts stock lines only, not /C comment lines.
                            iNoLines++;
                        }

                        WriteReleaseReportBody();

                        if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                        {
                            WriteReleaseReportBodyExtraDesc();

                            // Lists the saextdet rows of type D and transaction type W for this
                            // line, which are the type UpdateExtdetsRelease_cl gave them when the
                            // line was released. Each non-zero quantity becomes a batch or
                            // location report row.
                            if (_data.MULTI_LOCATION
                                || _data.Locns_For_Batches())
                            {
                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = "D";
                                _data.saextdet.TRAN_TYPE = "W";
                                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                                _data.saextdet.Find(ref FOUND, GE, 1);

                                while (FOUND)
                                {
                                    FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);

                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0);

                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);

                                    if (FOUND)
                                        FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);

                                    if (!FOUND)
                                        break;

                                    if (_data.saextdet.QUANTITY != decimal.Zero)
                                    {
                                        _data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH);

                                        WriteReleaseReportBody2();
                                    }

                                    _data.saextdet.Find(ref FOUND, GT, 1);
                                }
                            }
                        }

                        JRNL_CONDS = 0;

                        if (WHT_CREATE_J.CompareTo("N") != 0)
                        {
                            // In direct multi mode, a new source branch deactivates the current
                            // journals and starts new ones, with REL_BRANCH following the line.
                            if (_data.DIRECT && _data.DIRECT_MULTI && _data.sawatdet.FROM_BRANCH.CompareTo(LAST_REL_BRANCH) != 0)
                            {
                                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                                {
                                    Set_Artrans_Active_N();
                                }

                                DR_JOURNAL = "";
                                CR_JOURNAL = "";
                                REL_BRANCH = _data.sawatdet.FROM_BRANCH;
                                LAST_REL_BRANCH = _data.sawatdet.FROM_BRANCH;
                            }

                            // Check_Transaction_Create_Conditions sets JRNL_CONDS to 1 only for
                            // type J lines whose debtor and dissections all exist.
                            Check_Transaction_Create_Conditions(sysCalendarModule);
                        }

                        if (JRNL_CONDS != 0)
                        {
                            Update_WT_Dissec_Release_CL(sysCalendarModule);
                        }

                        // Marked sent on the release date, and added to the return table so the
                        // caller sees the final state of the line.
                        Mark_Line_Release_CL(DATE_RELEASED);
                        _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                    }
                }

                WriteReleaseReportTotal(iNoLines);

                // The journals left open by the last line are set back to ACTIVE N.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    Set_Artrans_Active_N();
                }

                // Reread for 'skipped' lines
                _data.sawatdet.Clear();
                // Other lines of this transfer still marked SEND_ALLOCATED Y are also marked sent:
                // those from the release warehouse, or all of them in direct multi mode.
                // Mark_Line_Release_CL clears SEND_ALLOCATED, so each line drops out of the index
                // 2 key. The search is rebuilt from the same values after each one.
                _data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
                _data.sawatdet.SEND_ALLOCATED = "Y";
                if (!_data.DIRECT_MULTI)
                {
                    _data.sawatdet.FROM_WAREHOUSE = REL_WH;
                }

                _data.sawatdet.Find(ref FOUND, GE, 2);
                while (FOUND)
                {
                    FOUND = _data.DIRECT_MULTI || _data.sawatdet.FROM_WAREHOUSE.CompareTo(REL_WH) == 0;

                    if (FOUND)
                        FOUND = (_data.sawatdet.SEND_ALLOCATED.CompareTo("Y") == 0);

                    if (FOUND)
                        FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.READ_TRANSFER_NO) == 0);

                    if (!FOUND)
                        break;

                    Mark_Line_Release_CL(DATE_RELEASED);
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
                    _data.sawatdet.SEND_ALLOCATED = "Y";
                    if (!_data.DIRECT_MULTI)
                    {
                        _data.sawatdet.FROM_WAREHOUSE = REL_WH;
                    }

                    _data.sawatdet.Find(ref FOUND, GT, 2);
                }

                // A direct release also marks as sent any line of the transfer with nothing
                // requested and a status below 5.
                if (_data.DIRECT)
                {
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.READ_TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        if (FOUND)
                            FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.READ_TRANSFER_NO) == 0);

                        if (!FOUND)
                            break;

                        if (_data.DIRECT_MULTI || _data.sawatdet.FROM_WAREHOUSE.CompareTo(REL_WH) == 0)
                        {
                            if (_data.sawatdet.STATUS < 5
                                && _data.sawatdet.QTY_REQUESTED == decimal.Zero)
                            {
                                Mark_Line_Release_CL(DATE_RELEASED);
                            }
                        }

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }

                _data.sawathea.Reread();

                // Only when at least one line had an allocation does the header move to status 3.
                // FIRST_SENT is set only while it is still the null date, and LAST_SENT is always
                // set. A non-zero overhead at this point clears OVERHEAD_VALUE.
                if (iTotal > 0)
                {
                    _data.sawathea.STATUS = 3;

                    if (_data.sawathea.FIRST_SENT.Date.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                    {
                        _data.sawathea.FIRST_SENT = DATE_RELEASED;
                    }

                    _data.sawathea.LAST_SENT = DATE_RELEASED;

                    if (OVHEAD_COST != decimal.Zero)
                    {
                        _data.sawathea.OVERHEAD_VALUE = 0.0m;
                    }
                }
                // ACTIVE goes back to N whether or not anything was sent, ending this run's claim
                // on the header.
                _data.sawathea.ACTIVE = "N";
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                this._data.CHANGED_ACTIVE_FLAG = false;

                // With the calendar in use, the delay-EOP records are removed and transactions are
                // re-aged once posting is complete.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                    sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
                }

                // The return header table is cleared first so it ends up holding only the final
                // header row.
                _data.SAWATHEA.Clear();
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
                Tax.sstArgFree(iTAXTYPE, ref Tax.taxType, Tax.dtTaxType);
                Tax.sstArgFree(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgFree(iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData);
                Tax.sstArgFree(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                Tax.sstArgFree(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgFree(iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData);
                Tax.sstArgFree(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);

            }
            catch (Exception ex)
            {
                // Any exception in posting rolls back the SQL work, reports M902 and M903,
                // restores ACTIVE if this run set it, and returns null.
                _data.sqlInterface.SqlRollBack();
                _data.WriteError("M902 Release.Import: Exception - " + ex.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + ex.StackTrace);

                if (_data.CHANGED_ACTIVE_FLAG)
                {
                    _data.sawathea.Reread();
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FLAG = false;
                }

                _data.InitialiseReturnTables(true);
                dsReturn = _data.GetReturnDS().Copy();
                return null;
            }

            // Printing sits outside the posting try block, so a report failure only adds M904 and
            // M905 and never rolls back the release.
            try
            {
                dsReturn = _data.GetReturnDS().Copy();
                if (bPrintReleaseReport)
                {
                    _data.getDocumentDatabase(_data.NEXUS_PATH);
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
            }


            // Reached only by goto from the calendar loop; normal flow has already returned from
            // one of the try blocks above.
            EXIT_ERR: // Error Condition sets this label

            if (_data.LOCK_RECORDS)
            {
                if (this._data.CHANGED_ACTIVE_FLAG)
                {
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    this._data.CHANGED_ACTIVE_FLAG = false;
                }
                _data.sawathea.Unlock();
            }

            dsReturn = _data.GetReturnDS().Copy();
            return null;

        }

        /// <summary>
        /// TRANSFER_VALUE starts equal to cost; overheads are added to it later.
        /// </summary>
        private void Update_Sawatdet_CL(decimal nDecimalPlaces, decimal nQtyAllocated, decimal nCost, decimal nTransferValue)
        {
            _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
            _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
            _data.sawatdet.COST = nCost;
            _data.sawatdet.TRANSFER_VALUE = nCost;
            _data.sawatdet.Save();
        }

        #region Write Release Report
        /// <summary>
        /// Writes the single header row of the release report, using the destination warehouse's
        /// description when Find_Sawhouse finds it and a blank otherwise.
        /// </summary>
        private void WriteReleaseReportHeader()
        {
            if (!bPrintReleaseReport) return;
            DataRow dr = dsRelease.Tables["WarehouseRelHeader"].NewRow();

            dr.SetInt32("ReportId", 1);
            dr.SetString("User_Heading", "WEBIMPORT Warehouse Release Report");
            dr.SetString("Transfer_No", _data.sawathea.TRANSFER_NO);
            dr.SetString("To_Warehouse", _data.sawathea.TO_WAREHOUSE);

            if (_data.Find_Sawhouse(_data.sawathea.TO_WAREHOUSE))
            {
                dr.SetString("To_Warehouse_Desc", _data.sawhouse.DESCRIPTION);
            }
            else
            {
                dr.SetString("To_Warehouse_Desc", "");
            }
            dr.SetString("Requested_By", _data.sawathea.REQUESTED_BY);
            dr.SetDateTime("Date_Released", DATE_RELEASED);
            dr.SetString("Reference", _data.sawathea.REFERENCE);
            dr.SetString("Comment1", _data.sawathea.COMMENT1);
            dr.SetString("Comment2", _data.sawathea.COMMENT2);

            dsRelease.Tables["WarehouseRelHeader"].Rows.Add(dr);
        }

        /// <summary>
        /// One body row per released or /C line, taken from the current sawatdet, sawathea and
        /// samaster buffers.
        /// </summary>
        private void WriteReleaseReportBody()
        {
            if (!bPrintReleaseReport) return;
            DataRow dr = dsRelease.Tables["WarehouseRelBody"].NewRow();

            dr.SetInt32("ReportId", 1);
            dr.SetString("Transfer_No", _data.sawathea.TRANSFER_NO);
            dr.SetString("To_Warehouse", _data.sawathea.TO_WAREHOUSE);
            dr.SetString("Send_Whouse", _data.sawatdet.FROM_WAREHOUSE);
            if (_data.Find_Sawhouse(_data.sawatdet.FROM_WAREHOUSE))
            {
                dr.SetString("Send_Whouse_Desc", _data.sawhouse.DESCRIPTION);
            }
            else
            {
                dr.SetString("Send_Whouse_Desc", "");
            }
            dr.SetString("Stock_Code", _data.sawatdet.STOCK_CODE);
            dr.SetString("Description", _data.sawatdet.DESCRIPTION);
            dr.SetDateTime("Date_Required", _data.sawatdet.DATE_REQUIRED);
            dr.SetDecimal("Qty_Requested", _data.sawatdet.QTY_REQUESTED);
            dr.SetDecimal("Qty_Allocated", _data.sawatdet.QTY_ALLOCATED);
            dr.SetString("SO_Number", _data.sawathea.SO_NUMBER);
            dr.SetString("Job_No", _data.sawathea.JOB_NO);
            dr.SetString("Cost_Head", _data.sawathea.COST_HEAD);
            dr.SetDecimal("SO_Job_Line", _data.sawathea.SO_JOB_LINE);
            dr.SetDecimal("Line_No", _data.sawatdet.LINE_NO);
            dr.SetString("Brand", _data.samaster.BRAND);
            dr.SetString("Unit", _data.samaster.UNITS);

            dsRelease.Tables["WarehouseRelBody"].Rows.Add(dr);
        }

        /// <summary>
        /// Walks the sysexdes rows of type S for the line's stock code and adds a description row
        /// for each whose USAGE contains * or 3. It overwrites the shared FOUND flag.
        /// </summary>
        private void WriteReleaseReportBodyExtraDesc()
        {
            if (!bPrintReleaseReport) return;
            _data.sysexdes.Clear();
            _data.sysexdes.TYPE = "S";
            _data.sysexdes.CODE = _data.sawatdet.STOCK_CODE;
            _data.sysexdes.Find(ref FOUND, GT, 1);

            while (FOUND)
            {
                FOUND = (_data.sysexdes.TYPE.CompareTo("S") == 0);

                if (FOUND)
                    FOUND = (_data.sysexdes.CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);

                if (!FOUND)
                    break;

                if (StringEx.In("*", _data.sysexdes.USAGE)
                    || StringEx.In("3", _data.sysexdes.USAGE))
                {
                    DataRow dr = dsRelease.Tables["WarehouseRelDesc"].NewRow();

                    dr.SetInt32("ReportId", 1);
                    dr.SetString("Transfer_No", _data.sawatdet.TRANSFER_NO);
                    dr.SetString("Send_Whouse", _data.sawatdet.FROM_WAREHOUSE);
                    dr.SetString("Stock_Code", _data.sawatdet.STOCK_CODE);
                    dr.SetDecimal("Line_No", _data.sawatdet.LINE_NO);
                    dr.SetString("Extra_Desc", _data.sysexdes.DESCRIPTION);

                    dsRelease.Tables["WarehouseRelDesc"].Rows.Add(dr);
                }

                _data.sysexdes.Find(ref FOUND, GT, 1);
            }
        }

        /// <summary>
        /// One row per extended detail record with a non-zero quantity. The batch and its
        /// description are filled only for batch items.
        /// </summary>
        private void WriteReleaseReportBody2()
        {
            if (!bPrintReleaseReport) return;
            DataRow dr = dsRelease.Tables["WarehouseRelBody2"].NewRow();

            dr.SetInt32("ReportId", 1);
            dr.SetString("Transfer_No", _data.sawathea.TRANSFER_NO);
            dr.SetString("Send_Whouse", _data.sawatdet.FROM_WAREHOUSE);
            dr.SetString("Stock_Code", _data.sawatdet.STOCK_CODE);
            dr.SetDecimal("Line_No", _data.sawatdet.LINE_NO);

            if (_data.Locns_For_Batches())
            {
                dr.SetString("Batch", _data.saextdet.BATCH);
                dr.SetString("Description", _data.sabatch.DESCRIPTION);
            }
            else
            {
                dr.SetString("Batch", "");
                dr.SetString("Description", "");
            }

            dr.SetString("Location", _data.saextdet.LOCATION);
            dr.SetDecimal("Quantity", _data.saextdet.QUANTITY);

            dsRelease.Tables["WarehouseRelBody2"].Rows.Add(dr);
        }

        /// <summary>
        /// Stock_Released receives the count of stock lines, not iTotal.
        /// </summary>
        private void WriteReleaseReportTotal(int iTotal)
        {
            if (!bPrintReleaseReport) return;
            DataRow dr = dsRelease.Tables["WarehouseRelTotals"].NewRow();

            dr.SetInt32("ReportId", 1);
            dr.SetInt32("Stock_Released", iTotal);

            dsRelease.Tables["WarehouseRelTotals"].Rows.Add(dr);
        }

        #endregion

        #region Release Split RSB update article sections
        /// <summary>
        /// Cuts the current line's request down to its allocation, then reuses the buffer for a new
        /// remainder line. The new line is numbered DETAIL_LINES plus 1, carries nothing allocated,
        /// no cost, status 1 and a blank SEND_ALLOCATED. For example, requested 10 and allocated 6
        /// becomes 6 requested on the old line and 4 on the new one.
        /// </summary>
        private void Do_Split()
        {
            decimal nNewReqdQty;
            decimal nOrigReqdQty;

            _data.sawatdet.Reread();
            nOrigReqdQty = _data.sawatdet.QTY_REQUESTED;
            nNewReqdQty = nOrigReqdQty - _data.sawatdet.QTY_ALLOCATED;
            _data.sawatdet.QTY_REQUESTED = _data.sawatdet.QTY_ALLOCATED;
            _data.sawatdet.Save();

            _data.sawathea.Reread();
            // RECNUM is cleared while the buffer still holds the original line's other fields, so
            // the remainder line copies them under its new line number.
            _data.sawatdet.RECNUM = 0;
            _data.sawatdet.LINE_NO = _data.sawathea.DETAIL_LINES + 1;
            _data.sawatdet.QTY_REQUESTED = nNewReqdQty;
            _data.sawatdet.QTY_ALLOCATED = decimal.Zero;
            _data.sawatdet.SEND_ALLOCATED = "";
            _data.sawatdet.COST = decimal.Zero;
            _data.sawatdet.TRANSFER_VALUE = decimal.Zero;
            _data.sawatdet.STATUS = 1;
            _data.sawatdet.EDIT_STATUS = decimal.Zero;
            _data.sawatdet.Save();
            _data.sawathea.DETAIL_LINES++;
            _data.sawathea.Save();
        }
        
        
        /// <summary>
        /// Each turn finds the first saextdet row of type D and transaction type R for this line,
        /// and ends by saving it as type W. The next GE search therefore reaches the next R row,
        /// and the loop ends when none is left. nReleaseCost starts at the line cost and is
        /// adjusted as batch rows are repriced.
        /// </summary>
        private void UpdateExtdetsRelease_cl(out decimal nReleaseCost, SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            nReleaseCost = _data.sawatdet.COST;

            for (; ; )
            {
                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "R";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                _data.saextdet.SUB_LINE = decimal.Zero;
                _data.saextdet.RECNUM = 0;

                _data.saextdet.Find(ref FOUND, GE, 1);
                if (!FOUND
                    || _data.saextdet.LINE_NO != _data.sawatdet.LINE_NO
                    || _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) != 0
                    || _data.saextdet.TRAN_TYPE.CompareTo("R") != 0
                    || _data.saextdet.TYPE.CompareTo("D") != 0)
                {
                    break;
                }

                _data.saextdet.Reread();

                // Batch rows leave the batch's allocated, on-hand and transfer counts, and are
                // repriced from the batch's own cost. For example, a batch COST of 12 per
                // COSTING_UNIT 1 for 5 units gives 60.
                if (_data.saextdet.BATCH.Trim().CompareTo(string.Empty) != 0)
                {
                    _data.sabatch.Clear();
                    _data.sabatch.WAREHOUSE = _data.saextdet.WAREHOUSE;
                    _data.sabatch.STOCK_CODE = _data.saextdet.STOCK_CODE;
                    _data.sabatch.BATCH = _data.saextdet.BATCH;

                    _data.sabatch.Find(ref FOUND, EQ, 1);
                    _data.sabatch.Reread();

                    _data.sabatch.ALLOCATED -= _data.saextdet.QUANTITY;
                    _data.sabatch.ON_HAND -= _data.saextdet.QUANTITY;
                    _data.sabatch.WH_TFER_ALLOC -= _data.saextdet.QUANTITY;
                    _data.sabatch.WH_TRANSFER_OUT -= _data.saextdet.QUANTITY;

                    _data.sabatch.Save();

                    // The row's old cost is swapped for the repriced one. Old 50 and new 60 raise
                    // the release cost by 10.
                    nReleaseCost = nReleaseCost - _data.saextdet.COST;
                    _data.saextdet.COST = DecimalEx.Round(_data.sabatch.COST / _data.samaster.COSTING_UNIT * _data.saextdet.QUANTITY, 4);
                    nReleaseCost = nReleaseCost + _data.saextdet.COST;
                }

                _data.sastkloc.Clear();
                _data.sastkloc.WAREHOUSE = _data.saextdet.WAREHOUSE;
                _data.sastkloc.STOCK_CODE = _data.saextdet.STOCK_CODE;

                // The batch is part of the location key except for allocation method A on items
                // that are not type U.
                if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0
                    || _data.samaster.TYPE.CompareTo("U") == 0)
                {
                    _data.sastkloc.BATCH = _data.saextdet.BATCH;
                }

                _data.sastkloc.LOCATION = _data.saextdet.LOCATION;

                _data.sastkloc.Find(ref FOUND, EQ, 1);
                _data.sastkloc.Reread();

                _data.sastkloc.ALLOCATED -= _data.saextdet.QUANTITY;
                _data.sastkloc.QUANTITY -= _data.saextdet.QUANTITY;

                _data.sastkloc.Save();

                // The row is stamped with the SA calendar period and year and turned into type W,
                // which removes it from this loop's search.
                _data.saextdet.PERIOD = sysCalendarPeriod.CLENDAR_SA_PERIOD;
                _data.saextdet.YEAR = sysCalendarPeriod.CLENDAR_SA_FIN_YEAR;
                _data.saextdet.TRAN_TYPE = "W";

                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                _data.saextdet.Save();
            }
        }

        /// <summary>
        /// Writes one WT stock transaction per released line at the SA calendar date. Unit cost is
        /// the release cost over the quantity, rounded to 4 places, so 60 over 5 units gives
        /// 12.0000. Import calls this only for lines with a non-zero allocation, so the divisor is
        /// never zero.
        /// </summary>
        private void UpdateSatransRelease_cl(decimal nReleaseCost,
                                             SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            _data.satrans.Clear();
            _data.satrans.WAREHOUSE = _data.samaster.WAREHOUSE;
            _data.satrans.CODE = _data.samaster.CODE;
            _data.satrans.TYPE = "WT";
            _data.satrans.DATE = sysCalendarPeriod.CLNDR_SA_DATE.Value.Date;
            _data.satrans.QTY = _data.sawatdet.QTY_ALLOCATED;
            _data.satrans.COST = DecimalEx.Round(nReleaseCost / _data.sawatdet.QTY_ALLOCATED, 4);

            _data.satrans.REFERENCE = _data.sawathea.REFERENCE;
            // A blank header reference is replaced by RELEASE.
            if (_data.satrans.REFERENCE.Trim().CompareTo(string.Empty) == 0)
            {
                _data.satrans.REFERENCE = "RELEASE";
            }

            _data.satrans.PERIOD = sysCalendarPeriod.CLENDAR_SA_PERIOD;
            _data.satrans.YEAR = sysCalendarPeriod.CLENDAR_SA_FIN_YEAR;
            _data.satrans.FROM_STATUS = decimal.One;
            _data.satrans.TO_STATUS = 2;
            _data.satrans.EDIT_STATUS = 11;
            _data.satrans.Save();
        }
        
        /// <summary>
        /// Takes the released stock out of the source item. It snapshots the costs and on-hand
        /// quantity, lets Calc_New_Stock_Avg_Cost_Down adjust the average cost, moves the counts,
        /// then logs any cost change and any negative-stock adjustment.
        /// </summary>
        private void UpdateSamasterRelease_cl(decimal nReleaseCost,
                                              SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            _data.samaster.Reread();
            decimal nStockAvgCost = _data.samaster.AVERAGE_COST;
            decimal nStockLastCost = _data.samaster.LAST_COST;
            decimal nStockOnHand = _data.samaster.ON_HAND;

            decimal nAdjust;
            nAdjust = decimal.Zero;

            // Unit release cost; for example, 60 over 5 units is 12.
            decimal sCost = nReleaseCost / _data.sawatdet.QTY_ALLOCATED;

            // Standard-costed items of type Q with allocation method A are released at average
            // cost instead.
            if (_data.syscont.SO_COST.CompareTo("S") == 0
                && _data.samaster.TYPE.CompareTo("Q") == 0
                && _data.samaster.ALLOC_METHOD.CompareTo("A") == 0)
            {
                sCost = _data.samaster.AVERAGE_COST;
            }

            _data.Calc_New_Stock_Avg_Cost_Down(_data.sawatdet.QTY_ALLOCATED, sCost, ref nAdjust);

            _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;
            _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
            // The transfer-out count drops by the requested quantity, while allocated and
            // transfer-allocated drop by the quantity actually allocated.
            _data.samaster.WH_TRANSFER_OUT -= _data.sawatdet.QTY_REQUESTED;
            _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;
            _data.samaster.Save();

            // When Write_Cost_Change reports true, the sacstchg record it prepared is completed
            // with this release's details and saved. Quantity and cost are negative because stock
            // leaves the warehouse.
            if (_data.Write_Cost_Change(nStockAvgCost,
                                        _data.samaster.AVERAGE_COST,
                                        nStockLastCost,
                                        _data.samaster.LAST_COST, sysCalendarPeriod))
            {
                _data.sacstchg.TRAN_TYPE = "WR";
                _data.sacstchg.CHG_TYPE = "O";
                _data.sacstchg.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.sacstchg.LINE_NO = _data.sawatdet.LINE_NO;
                _data.sacstchg.ON_HAND = nStockOnHand;
                _data.sacstchg.QUANTITY = _data.sawatdet.QTY_ALLOCATED * -1;
                _data.sacstchg.COST = nReleaseCost * -1;
                _data.sacstchg.OPERATOR = _data.DEFAULT_OPERATOR;
                _data.sacstchg.Save();
            }

            // A non-zero adjustment from the average-cost step is posted as a negative-stock
            // adjustment.
            if (nAdjust != decimal.Zero)
            {
                _data.Calc_New_Avg_Neg_Stock_Adjustment(nAdjust, _data.samaster.WAREHOUSE,
                                                    _data.sawatdet.TRANSFER_NO, _data.sawatdet.LINE_NO, ref nAdjust, sysCalendarPeriod);
            }
        }

        /// <summary>
        /// Marks the current line sent: status 5, QTY_SENT equal to the allocation, the release
        /// date, and a cleared SEND_ALLOCATED. For stock lines it then updates the destination
        /// warehouse's item and any linked sales-order or job line. It ends with samaster reloaded
        /// for the source warehouse, which later steps of the calling loops read.
        /// </summary>
        private void Mark_Line_Release_CL(DateTime dDateReleased)
        {
            _data.sawatdet.SEND_ALLOCATED = string.Empty;
            _data.sawatdet.STATUS = 5;
            _data.sawatdet.QTY_SENT = _data.sawatdet.QTY_ALLOCATED;
            _data.sawatdet.DATE_SENT = dDateReleased;
            _data.sawatdet.Save();

            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
            {
                return;
            }

            _data.Find_Samaster(_data.sawathea.TO_WAREHOUSE, _data.sawatdet.STOCK_CODE);

            _data.samaster.Reread();

            // The destination item's in-transit quantity and cost grow by what was sent.
            if (_data.sawatdet.QTY_ALLOCATED != 0.0m)
            {
                _data.samaster.IN_TRANSIT_QTY += _data.sawatdet.QTY_SENT;
                _data.samaster.IN_TRANSIT_COST += _data.sawatdet.TRANSFER_VALUE;
            }

            if (_data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED)
            {
                // The expected incoming quantity drops by the shortfall. For example, requested 10
                // and allocated 6 lowers WH_TRANSFER_IN by 4.
                _data.samaster.WH_TRANSFER_IN = _data.samaster.WH_TRANSFER_IN - _data.sawatdet.QTY_REQUESTED + _data.sawatdet.QTY_ALLOCATED;
            }

            // Saved only when one of the two updates above changed something.
            if (_data.sawatdet.QTY_ALLOCATED != 0.0m || _data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED)
            {
                _data.samaster.Save();
            }

            if (_data.sawatdet.QTY_REQUESTED != _data.sawatdet.QTY_ALLOCATED)
            {

                // The shortfall is also taken off the linked sales-order line and job line, when
                // the header names them and the line exists.
                if (!StringEx.IsBlank(_data.sawathea.SO_NUMBER))
                {
                    _data.sodetail.Clear();

                    _data.sodetail.ORDER_NO = _data.sawathea.SO_NUMBER;

                    _data.sodetail.LINE_NO = _data.sawathea.SO_JOB_LINE;

                    _data.sodetail.Find(ref FOUND, EQ, 1);

                    if (FOUND)
                    {
                        _data.sodetail.Reread();

                        _data.sodetail.WH_TRANSFER_QTY -= (_data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED);

                        _data.sodetail.Save();
                    }
                }

                if (!StringEx.IsBlank(_data.sawathea.JOB_NO))
                {
                    _data.jcdetail.Clear();

                    _data.jcdetail.JOB_NO = _data.sawathea.JOB_NO;

                    _data.jcdetail.COST_HEAD = _data.sawathea.COST_HEAD;

                    _data.jcdetail.LINE = _data.sawathea.SO_JOB_LINE;

                    _data.jcdetail.Find(ref FOUND, EQ, 1);

                    if (FOUND)
                    {
                        _data.jcdetail.Reread();

                        _data.jcdetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED;

                        _data.jcdetail.Save();
                    }
                }
            }
            _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE);
        }

        #endregion

        /// <summary>
        /// Adds the current line to the open inter-branch invoice, starting a new one when none is
        /// open. In direct multi mode it first closes the previous warehouse's invoice with its
        /// overhead line. The line's value becomes the invoice amount without tax, plus overhead.
        /// </summary>
        private void Make_Invoice_This_Line(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
            {
                _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE);
            }

            // A change of source warehouse in direct multi mode closes the open invoice: its
            // overhead line is written, its AP invoice is set back to ACTIVE N, and the invoice
            // state is reset.
            if (_data.DIRECT && _data.DIRECT_MULTI)
            {
                if (_data.sawatdet.FROM_WAREHOUSE.CompareTo(LAST_REL_WH) != 0 && !StringEx.IsBlank(INVOICE_NO))
                {
                    if (OVHEAD_COST != decimal.Zero)
                    {
                        Do_OVHEAD_Line(sysCalendarPeriod);
                    }

                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    {
                        if (_data.aptrans.CREDITOR.CompareTo(sApInvCreditor) != 0
                            || _data.aptrans.TYPE.CompareTo("CI") != 0
                            || _data.aptrans.TRAN_NO.CompareTo(sApInvNumber) != 0)
                        {
                            _data.aptrans.Clear();
                            _data.aptrans.CREDITOR = sApInvCreditor;
                            _data.aptrans.TYPE = "CI";
                            _data.aptrans.TRAN_NO = sApInvNumber;
                        }

                        _data.aptrans.Find(ref FOUND, EQ, 1);

                        if (FOUND
                            && _data.aptrans.ACTIVE.CompareTo("Y") == 0)
                        {
                            _data.aptrans.Reread();
                            _data.aptrans.ACTIVE = "N";
                            _data.aptrans.Save();
                        }

                        sApInvCreditor = string.Empty;
                        sApInvNumber = string.Empty;
                    }
                    INVOICE_NO = "";
                    OVHEAD_COST = 0.0m;
                    DO_AP_OVHEAD_LINE = false;
                }
                if (_data.sawatdet.FROM_WAREHOUSE.CompareTo(LAST_REL_WH) != 0)
                {
                    LAST_REL_WH = _data.sawatdet.FROM_WAREHOUSE;
                    REL_WH = _data.sawatdet.FROM_WAREHOUSE;
                    REL_BRANCH = _data.sawatdet.FROM_BRANCH;
                }
            }
            // Fills DR_INV_CONDS and CR_INV_CONDS for this line and loads the armaster, apmaster
            // and dissection records they depend on.
            Check_Transaction_Create_Conditions(sysCalendarModule);
            if (DR_INV_CONDS)
            {
                if (CR_INV_CONDS)
                {
                    DO_AP_OVHEAD_LINE = true;
                }

                // The invoice number comes from a system-wide sequence when SYSTEM_WIDE_NOS is Y,
                // and otherwise from the debtor's branch sequence. New AR and, where allowed, AP
                // headers are then set up, and line numbering restarts.
                if (StringEx.IsBlank(INVOICE_NO))
                {
                    if (_data.syscont.SYSTEM_WIDE_NOS.CompareTo("Y") == 0)
                    {
                        INVOICE_NO = _data.ExecuteSqlETSysnumsNextNumber("INVOICE_NO");
                    }
                    else
                    {
                        _data.Find_Sysbrnch(_data.armaster.BRANCH);
                        INVOICE_NO = _data.ExecuteSqlETNextBranchNumber("INVOICE_NO", _data.armaster.BRANCH, _data.armaster.SALES_BRANCH, string.Empty);
                    }

                    Setup_Artrans_Record(sysCalendarPeriod);

                    if (CR_INV_CONDS)
                    {
                        Setup_Aptrans_Record(sysCalendarPeriod);
                    }

                    AR_LINE_NO = decimal.Zero;
                }
                else
                {
                    Tax.sstArgGet(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                    Tax.sstArgGet(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                    Tax.sctReadTaxHeaderData("C", _data.artrans.SALES_BRANCH, _data.artrans.TYPE);

                    if (CR_INV_CONDS
                        && StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
                    {
                        Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                        Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                        Tax.sctReadTaxHeaderData("S", _data.aptrans.EXPENSE_BRANCH, _data.aptrans.TYPE);
                    }
                }
                Make_AR_Invoice_Line(sysCalendarPeriod);

                // STATE_AMOUNT follows the running nett, and the AR tax header is rewritten before
                // the invoice and the *WT sales totals are saved.
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                Tax.sstArgGet(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                Tax.sstArgGet(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sctWriteTaxHeaderData("C", _data.artrans.TYPE);

                _data.artrans.Save();
                _data.arsales.Save();
                _data.sawatdet.AR_INVOICE = INVOICE_NO;



                // The AP invoice mirrors the AR one, using the same number and line numbers.
                if (CR_INV_CONDS)
                {
                    Make_AP_Invoice_Line();

                    if (StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
                    {
                        Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                        Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                        Tax.sctWriteTaxHeaderData("S", _data.aptrans.TYPE);
                    }

                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    {
                        if (_data.aptrans.ACTIVE.CompareTo("Y") != 0)
                        {
                            _data.aptrans.ACTIVE = "Y";
                        }
                    }
                    _data.aptrans.Save();

                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    {
                        sApInvCreditor = _data.aptrans.CREDITOR;
                        sApInvNumber = _data.aptrans.TRAN_NO;
                    }

                    _data.apmaster.Save();

                    // Local tax is (TAX_AMOUNT minus TAX_NR_AMOUNT) over INVOICE_RATE, rounded to
                    // 2 places away from zero; 15.005 becomes 15.01. The rate is 1 on these
                    // invoices.
                    decimal nLocalAmount = System.Math.Round((_data.aptrans.TAX_AMOUNT - _data.aptrans.TAX_NR_AMOUNT) / _data.aptrans.INVOICE_RATE, 2, MidpointRounding.AwayFromZero);
                    SaveTaxDissection_CL(nLocalAmount, AP_FUTURE);

                    _data.sawatdet.AP_INVOICE = INVOICE_NO;
                }

                // For example, cost 80 and an extension of 110 including tax of 10 give a line
                // value of 100 plus overhead. The header total swaps 80 for 100.
                _data.sawatdet.TRANSFER_VALUE = _data.ardetail.EXTENSION - _data.ardetail.TAX + _data.sawatdet.OVERHEAD;
                _data.sawathea.TRANSFER_VALUE = _data.sawathea.TRANSFER_VALUE - _data.sawatdet.COST + (_data.ardetail.EXTENSION - _data.ardetail.TAX);
                _data.sawatdet.Save();
                _data.sawathea.Save();
            }
        }

        /// <summary>
        /// Splits the invoice's local tax across tax legs 1 to 6. Each leg is its outstanding tax
        /// over the rate, rounded, and any rounding gap from nLocalAmount is moved one cent at a
        /// time onto the non-zero legs in order. The invoice's existing tax lines are reversed,
        /// then each leg is written. Legs that cannot be placed are summed into the generic line.
        /// </summary>
        private void SaveTaxDissection_CL(decimal nLocalAmount, bool bFuturePeriod)
        {
            int i;
            decimal[] nLocalThisTax = new decimal[7];
            decimal[] nOSThisTax = new decimal[7];
            decimal diff;

            diff = decimal.Zero;
            // Index 0 of both arrays is not used; the legs are 1 to 6.
            for (i = 1; i <= 6; i++)
            {
                nOSThisTax[i] = _data.aptrans.TAX_AMOUNTS(i) - _data.aptrans.TAX_NR_AMOUNTS(i);
                nLocalThisTax[i] = DecimalEx.Round(nOSThisTax[i] / _data.aptrans.INVOICE_RATE);
                diff = diff + nLocalThisTax[i];
            }

            diff = nLocalAmount - diff;

            // For example, three legs of 3.33 against a total of 10.00 leave a gap of 0.01, which
            // goes to the first non-zero leg as 3.34. When every leg is zero, the gap is dropped
            // so the loop ends.
            while (diff != decimal.Zero)
            {
                bool wasChg = false;
                for (i = 1; i <= 6; i++)
                {
                    if (diff != decimal.Zero)
                    {
                        if (nLocalThisTax[i] != decimal.Zero)
                        {
                            if (diff > decimal.Zero)
                            {
                                nLocalThisTax[i] = nLocalThisTax[i] + 0.01m;
                                diff = diff - 0.01m;
                                wasChg = true;
                            }
                            else
                            {
                                nLocalThisTax[i] = nLocalThisTax[i] - 0.01m;
                                diff = diff + 0.01m;
                                wasChg = true;
                            }
                        }
                    }
                }

                if (!wasChg)
                {
                    // if all legs are zero, drop out of loop
                    diff = decimal.Zero;
                }
            }

            _data.apglint.Clear();
            _data.apglint.CREDITOR = _data.aptrans.CREDITOR;
            _data.apglint.TYPE = _data.aptrans.TYPE;
            _data.apglint.TRAN_NO = _data.aptrans.TRAN_NO;
            // Tax lines are numbered from 999.00 (99900 over 100), so the scan starts at the first
            // of them.
            _data.apglint.LINE_NO = 99900.0m / 100.0m;

            _data.apglint.Find(ref FOUND, GE, 3);

            while (FOUND)
            {
                FOUND = (_data.apglint.CREDITOR.CompareTo(_data.aptrans.CREDITOR) == 0);

                if (FOUND)
                    FOUND = (_data.apglint.TYPE.CompareTo(_data.aptrans.TYPE) == 0);

                if (FOUND)
                    FOUND = (_data.apglint.TRAN_NO.CompareTo(_data.aptrans.TRAN_NO) == 0);

                if (!FOUND)
                    break;

                // We should reverse preexisting dissection
                reverseOneTaxDissection_CL();
                _data.apglint.Find(ref FOUND, GT, 3);
            }

            decimal nTotalLocal;
            decimal nTotalOSThisTax;
            bool bDidWrite;

            nTotalLocal = 0.0m;
            nTotalOSThisTax = 0.0m;
            for (i = 1; i <= 6; i++)
            {
                // A leg with no tax ID, or with no **TAX dissection for that ID, is not written.
                // Its amounts are added to the generic totals instead.
                bDidWrite = SaveOneTaxDissection_CL(i, nLocalThisTax[i], nOSThisTax[i], bFuturePeriod);
                if (!bDidWrite)
                {
                    nTotalLocal = nTotalLocal + nLocalThisTax[i];
                    nTotalOSThisTax = nTotalOSThisTax + nOSThisTax[i];
                }
            }

            bDidWrite = SaveOneTaxDissection_CL(0, nTotalLocal, nTotalOSThisTax, bFuturePeriod);

        }

        /// <summary>
        /// Writes one tax line of the AP invoice and updates its dissection totals. It returns
        /// false only when a numbered leg has no tax ID or no matching dissection. A leg with
        /// nothing to post returns true, so it is not added to the generic line.
        /// </summary>
        private bool SaveOneTaxDissection_CL(int iIdx, decimal dLocalThisTax, decimal dOSThisTax, bool bFuturePeriod)
        {
            bool plDoneSave;
            decimal plLineNo;

            plLineNo = 0.0m;

            if (dLocalThisTax == decimal.Zero && dOSThisTax == decimal.Zero)
            {
                return (true);
            }

            plDoneSave = false;
            if (iIdx > 0)
            {
                string sTaxID = Tax.smtGetTaxID(iIdx);
                if (!StringEx.IsBlank(sTaxID))
                {
                    plDoneSave = _data.Find_Apdissec(_data.apmaster.BRANCH, "**TAX" + sTaxID);
                    if (plDoneSave)
                    {
                        _data.apdissec.Reread();
                    }
                    else
                    {
                        _data.apdissec.Clear();
                    }
                }

                // Leg lines are numbered 999.00 plus the leg over 100, so leg 3 becomes 999.03.
                plLineNo = 99900.0m / 100.0m + iIdx / 100.0m;
            }
            else
            {
                // The generic line uses the **TAX dissection and is always written. When that
                // dissection is not found, only its description is set here.
                FOUND = _data.Find_Apdissec(_data.apmaster.BRANCH, "**TAX");
                if (FOUND)
                {
                    _data.apdissec.Reread();
                }
                else
                {
                    _data.apdissec.DESCRIPTION = "Created by ETWarehouseTransfer";
                }
                plDoneSave = true;
                plLineNo = 99900.0m / 100.0m;
            }

            if (plDoneSave)
            {
                _data.apglint.Clear();
                _data.apglint.BRANCH = _data.apmaster.BRANCH;
                _data.apglint.CREDITOR = _data.aptrans.CREDITOR;
                _data.apglint.TYPE = _data.aptrans.TYPE;
                _data.apglint.TRAN_NO = _data.aptrans.TRAN_NO;
                _data.apglint.LINE_NO = plLineNo;
                _data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
                _data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
                _data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
                _data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;
                _data.apglint.DATE = _data.aptrans.DATE_RAISED;
                _data.apglint.AMOUNT = dLocalThisTax;
                _data.apglint.OS_AMOUNT = dOSThisTax;
                _data.apglint.EXCHANGE_RATE = _data.aptrans.INVOICE_RATE;
                _data.apglint.SOURCE = _data.aptrans.CREDITOR;
                _data.apglint.DESCRIPTION = _data.apdissec.DESCRIPTION;
                _data.apglint.DISSECTION = _data.apdissec.CODE;
                _data.apglint.FUTURE_FLAG = bFuturePeriod ? "T" : "";
                _data.apglint.Save();

                // Type CC reduces the dissection totals and other types add to them. Future
                // postings go to FUTURE_SALES instead of the month and year figures.
                if (bFuturePeriod == false)
                {
                    if (_data.apglint.TYPE.CompareTo("CC") == 0)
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
                    if (_data.apglint.TYPE.CompareTo("CC") == 0)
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

            return (plDoneSave);
        }

        /// <summary>
        /// Undoes one existing tax line: only lines numbered 999.00 to 999.06 are touched. Its
        /// dissection totals are reversed with the opposite signs of SaveOneTaxDissection_CL,
        /// following the saved future flag and type, and the line is deleted even when the
        /// dissection is not found.
        /// </summary>
        private void reverseOneTaxDissection_CL()
        {
            const decimal nFirstTaxLine = 99900.0m / 100.0m;
            const decimal nLastTaxLine = (99900.0m + 6.0m) / 100.0m;

            if (_data.apglint.LINE_NO < nFirstTaxLine || _data.apglint.LINE_NO > nLastTaxLine)
            {
                return;
            }

            _data.apglint.Reread();

            FOUND = _data.Find_Apdissec(_data.apglint.BRANCH, _data.apglint.DISSECTION);
            if (FOUND)
            {
                _data.apdissec.Reread();
                if (_data.apglint.FUTURE_FLAG.CompareTo("T") == 0)
                {
                    if (_data.apglint.TYPE.CompareTo("CC") == 0)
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
                    if (_data.apglint.TYPE.CompareTo("CC") == 0)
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

        /// <summary>
        /// Writes the AP line that mirrors the current AR invoice line at the destination branch.
        /// The dissection is the destination item's STOCK_REC_DISS. Failing that, it is the first
        /// 10 characters of the SASRECDISS default for the destination warehouse and product group,
        /// or ***SR. samaster is left holding the destination warehouse's item.
        /// </summary>
        private void Make_AP_Invoice_Line()
        {
            _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.sawatdet.STOCK_CODE);

            if (StringEx.IsBlank(_data.samaster.STOCK_REC_DISS))
            {
                if (_data.Get_Defaults_WH_PG("SASRECDISS", _data.READ_TO_WAREHOUSE, _data.samaster.PROD_GROUP))
                {
                    if (StringEx.IsBlank(_data.sysdeflt.VALUE.PadRight(10).Substring(0, 10)))
                    {
                        if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR"))
                        {
                            _data.apdissec.Reread();
                        }
                    }
                    else if (_data.Find_Apdissec(_data.READ_TO_BRANCH,
                                                 _data.sysdeflt.VALUE.PadRight(10).Substring(0, 10)))
                    {
                        _data.apdissec.Reread();
                    }
                }
                else if (_data.Find_Apdissec(_data.READ_TO_BRANCH, "***SR"))
                {
                    _data.apdissec.Reread();
                }
            }
            else if (_data.Find_Apdissec(_data.READ_TO_BRANCH,
                                         _data.samaster.STOCK_REC_DISS))
            {
                _data.apdissec.Reread();
            }

            // The AP line takes the AR invoice number and line number, so the two invoices match
            // line for line.
            _data.apglint.Clear();
            _data.apglint.BRANCH = _data.apmaster.BRANCH;
            _data.apglint.CREDITOR = _data.apmaster.CODE;
            _data.apglint.TYPE = "CI";
            _data.apglint.TRAN_NO = _data.artrans.TRAN_NO;
            _data.apglint.LINE_NO = _data.ardetail.LINE_NO;
            _data.apglint.DISSECTION = _data.apdissec.CODE;
            _data.apglint.DESCRIPTION = "T/F FROM W/HOUSE: " + REL_WH;
            _data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
            _data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
            _data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
            _data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;
            _data.apglint.DATE = DATE_RELEASED;
            _data.apglint.SOURCE = _data.armaster.CODE;
            _data.apglint.EXCHANGE_RATE = decimal.One;

            if (AP_FUTURE)
            {
                _data.apglint.FUTURE_FLAG = "T";
            }

            if (StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
            {
                Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgGet(iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData);

                Tax.sctInitTaxDetailData(
                        "S",
                        "P",
                        _data.apdissec.CODE,
                        _data.ardetail.QUANTITY,
                        _data.ardetail.PRICE,
                        _data.ardetail.DISC_PERCENT,
                        out THIS_NETT_AP,
                        out THIS_TAX_AP,
                        out THIS_DISC_AP,
                        out THIS_GROSS_AP);

                Tax.sctEnterTaxDetailData(
                                            true,
                                            false,
                                            "S",
                                            _data.apmaster.CODE,
                                            "P",
                                            _data.apdissec.CODE,
                                            "",
                                            _data.aptrans.EXPENSE_BRANCH,
                                            _data.ardetail.QUANTITY,
                                            _data.ardetail.PRICE,
                                            _data.ardetail.DISC_PERCENT,
                                            out THIS_NETT_AP,
                                            out THIS_TAX_AP,
                                            out THIS_DISC_AP,
                                            out THIS_GROSS_AP);

                // A line with no AR tax is made tax-exempt on AP as well.
                if (_data.ardetail.TAX == decimal.Zero)
                {
                    setLineTaxExempted(ref THIS_NETT_AP, ref THIS_TAX_AP, ref THIS_DISC_AP, ref THIS_GROSS_AP);
                }
                else
                {
                    // Replace Qty & Price override with NR equivalent for non-Price type Taxes if they've only supplied Price in the import
                    for (int i = 1; i <= 6; i++)
                    {
                        // Only legs marked applicable (iApplicable above 0) are examined.
                        if (Convert.ToInt32(Tax.taxDetailData["iApplicable" + i.ToString()]) > 0)
                        {
                            Tax.smtGetTaxType(i.ToString());
                            if (Convert.ToBoolean(Tax.taxType["bIsValid"]))
                            {
                                if (Tax.taxType["sPercentFlat"].ToString().CompareTo("F") == 0)
                                {
                                    Tax.taxDetailData["sQtyOverrideFlag" + i.ToString()] = "Y";
                                    Tax.taxDetailData["nQtyOverride" + i.ToString()] = _data.ardetail.QUANTITY;
                                    Tax.taxDetailData.AcceptChanges();
                                }
                            }
                        }
                    }
                }

                Tax.sctWriteTaxDetailData(
                            _data.apglint.TYPE,
                            _data.apglint.CREDITOR.PadRight(10) + _data.apglint.TRAN_NO,
                            _data.apglint.LINE_NO,
                            false, // Insert?
                            _data.aptrans.DATE_RAISED,
                            Convert.ToInt32(_data.aptrans.PERIOD_RAISED),
                            Convert.ToInt32(_data.aptrans.YEAR_RAISED),
                            _data.apmaster.CODE,
                            _data.aptrans.EXCHANGE_CODE,
                            _data.aptrans.INVOICE_RATE,
                            _data.apglint.BRANCH,
                            _data.aptrans.ADJ_NOTE,
                            "N",  // Export Creditor doesn't apply on Stock Code
                            _data.apglint.DISSECTION,
                            _data.aptrans.PRIVATE_PERCENT,
                            "",
                            _data.aptrans.TAX_TYPE
                            );

                // The AP amount excludes recoverable tax. For example, a nett of 110 with tax of
                // 10 and no non-recoverable part gives 100.
                _data.apglint.AMOUNT = THIS_NETT_AP - THIS_TAX_AP + _data.apglint.TAX_NR_AMOUNT;
                _data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
            }
            else
            {
                // Other tax types post the AR extension with no tax.
                _data.apglint.AMOUNT = _data.ardetail.EXTENSION;
                _data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
                _data.apglint.TAX_AMOUNT = decimal.Zero;
                _data.apglint.TAX_NR_AMOUNT = decimal.Zero;

                THIS_NETT_AP = _data.apglint.AMOUNT;
            }
            _data.apglint.Save();

            if (AP_FUTURE)
            {
                _data.apdissec.FUTURE_SALES += _data.apglint.AMOUNT;
            }
            else
            {
                _data.apdissec.MTD_SALES += _data.apglint.AMOUNT;
                _data.apdissec.YTD_SALES += _data.apglint.AMOUNT;
            }

            _data.apdissec.Save();

            // The creditor's totals go to FUTURE or the current buckets depending on AP_FUTURE.
            // The caller saves apmaster.
            _data.aptrans.TOTAL_DUE += THIS_NETT_AP;

            _data.apmaster.LAST_INVOICE = DATE_RELEASED;
            if (AP_FUTURE)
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
        }

        /// <summary>
        /// Every leg applicable at 0 or more is set to -1. When any leg changed, net, tax, discount
        /// and gross are recalculated from the AR line figures through the out parameters.
        /// </summary>
        private void setLineTaxExempted(ref decimal nNett, ref decimal nTax, ref decimal nDiscount, ref decimal nGros)
        {
            bool bSomeChange = false;
            for (int i = 1; i <= 6; i++)
            {
                if (Convert.ToInt32(Tax.taxDetailData["iApplicable" + i.ToString()]) >= 0)
                {
                    Tax.taxDetailData["iApplicable" + i.ToString()] = -1;
                    bSomeChange = true;
                }
            }

            if (bSomeChange)
            {
                Tax.sctCalcTax(
                false, "S", "P", _data.ardetail.QUANTITY, _data.ardetail.PRICE, _data.ardetail.DISC_PERCENT,
                out nNett, out nTax, out nDiscount, out nGros);
            }

        }

        /// <summary>
        /// Adds the current line to the open AR invoice under the next AR_LINE_NO. A /C line is
        /// saved with dissection /C and nothing else. A stock line is priced from the debtor's
        /// price code without tax, taxed, and added to the invoice and the *WT sales totals, and
        /// its overhead is added to OVHEAD_COST.
        /// </summary>
        private void Make_AR_Invoice_Line(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            AR_LINE_NO = AR_LINE_NO + 1.0m;

            _data.ardetail.Clear();
            _data.ardetail.TRAN_NO = INVOICE_NO;
            _data.ardetail.LINE_NO = AR_LINE_NO;
            _data.ardetail.BRANCH = _data.armaster.SALES_BRANCH;
            _data.ardetail.DEBTOR = _data.armaster.CODE;
            _data.ardetail.WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;
            _data.ardetail.ITEM = _data.sawatdet.STOCK_CODE;
            _data.ardetail.DESCRIPTION = _data.sawatdet.DESCRIPTION;

            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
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
            // A tax-inclusive price has its tax removed first, so the tax calculation starts from
            // an exclusive price.
            _data.ardetail.PRICE = Samaster_Price_Tax_Ex((int)_data.armaster.PRICE_CODE);

            Calc_Save_Tax_AR_Line();

            _data.ardetail.GROSS = THIS_GROSS_AR;
            _data.ardetail.DISC_PERCENT = _data.artrans.DISC_PERCENT;
            _data.ardetail.DISCOUNT = THIS_DISC_AR;
            _data.ardetail.EXTENSION = THIS_NETT_AR;
            _data.ardetail.COST = _data.sawatdet.COST;
            _data.ardetail.DISSECTION = _data.samaster.WH_TFER_DISS;
            _data.ardetail.DISSECTION_COS = _data.samaster.WH_TFER_OH_DISS;
            _data.ardetail.Save();
            OVHEAD_COST += _data.sawatdet.OVERHEAD;

            _data.artrans.GROSS += THIS_GROSS_AR;
            _data.artrans.NETT += THIS_NETT_AR;
            _data.artrans.DISCOUNT += THIS_DISC_AR;
            _data.artrans.COST += _data.sawatdet.COST;
            _data.artrans.DETAIL_LINES = AR_LINE_NO;

            // Counted as future only when the AR period is future and the *WT record is not
            // already on the invoice's year-period. For example, YEAR_PERIOD 1105 with the invoice
            // raised in year 11, period 5 counts as current.
            bool bIsFuturePeriod = sysCalendarPeriod.CLNDR_DR_FUT;
            if (bIsFuturePeriod)
                bIsFuturePeriod = !(_data.arsales.YEAR_PERIOD == (_data.artrans.YEAR_RAISED * 100 + _data.artrans.PERIOD_RAISED));

            if (bIsFuturePeriod)
            {
                _data.arsales.FUTURE_SALES += THIS_NETT_AR;
                _data.arsales.FUTURE_COST += _data.sawatdet.COST;
            }
            else
            {
                _data.arsales.MTD_SALES += THIS_NETT_AR;
                _data.arsales.YTD_SALES += THIS_NETT_AR;
                _data.arsales.MTD_COST += _data.sawatdet.COST;
                _data.arsales.YTD_COST += _data.sawatdet.COST;
            }
        }

        #region Routines To Tax Inclusive Price - Surprise!!
        /// <summary>
        /// Y in the character of STOCK_PRICES_INC that StringEx.Mid selects for Which_Price marks
        /// that price as tax-inclusive.
        /// </summary>
        private bool Price_Has_Tax(int Which_Price)
        {
            return (StringEx.Mid(_data.syscont.STOCK_PRICES_INC, 1, Which_Price) == "Y");
        }

        /// <summary>
        /// Uses its own temporary tax header and detail buffers, freed before it returns, so the AR
        /// and AP buffers are not disturbed. The price is passed times 100 and the result is
        /// divided back by 100 and by PRICING_UNIT. An EndCost of 10000 with a PRICING_UNIT of 10
        /// returns 10.
        /// </summary>
        private decimal Subtract_Tax(decimal Passed_Cost, string Passed_Item)
        {
            decimal nNet, nTax, nDisc, nGros, EndCost;
            int iTAXHEADERDATAZ = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            int iTAXDETAILDATAZ = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);

            Tax.sctInitTaxHeaderData("C", "");
            Tax.sctInitTaxDetailData("C", "S", Passed_Item, 1, Passed_Cost, decimal.Zero, out nNet, out nTax, out nDisc, out nGros);
            Tax.sctCalcExcl(true, "C", "S", 1, out EndCost, 0, Passed_Cost * 100, out nTax, out nDisc, out nGros);

            Tax.sstArgFree(iTAXHEADERDATAZ, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            Tax.sstArgFree(iTAXDETAILDATAZ, ref Tax.taxDetailData, Tax.dttaxDetailData);

            return (EndCost / 100 / _data.samaster.PRICING_UNIT);
        }

        private decimal Samaster_Price_Tax_Ex(int Which_Price)
        {
            if (Price_Has_Tax(Which_Price))
            {
                // A price code below 1 reads price 1.
                return Subtract_Tax(_data.samaster.PRICES(System.Math.Max((int)Which_Price, 1)), _data.samaster.CODE);
            }
            else
            {
                return _data.samaster.PRICES(System.Math.Max((int)Which_Price, 1));
            }
        }
        #endregion


        /// <summary>
        /// Results of the last AR tax calculation. Calc_Save_Tax_AR_Line fills them, and the
        /// invoice and overhead line writers copy them into ardetail and artrans.
        /// </summary>
        decimal THIS_NETT_AR = decimal.Zero;
        decimal THIS_TAX_AR = decimal.Zero;
        decimal THIS_DISC_AR = decimal.Zero;
        decimal THIS_GROSS_AR = decimal.Zero;

        /// <summary>
        /// Results of the last AP tax calculation. The AP line writers set them when no tax
        /// applies, and they drive the creditor and invoice totals.
        /// </summary>
        decimal THIS_NETT_AP = decimal.Zero;
        decimal THIS_TAX_AP = decimal.Zero;
        decimal THIS_DISC_AP = decimal.Zero;
        decimal THIS_GROSS_AP = decimal.Zero;


        /// <summary>
        /// Loads the AR tax buffers, calculates the current ardetail line and writes its tax detail
        /// under the invoice type, number and line. The results land in the THIS_ AR fields.
        /// </summary>
        private void Calc_Save_Tax_AR_Line()
        {
            Tax.sstArgGet(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            Tax.sstArgGet(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
            Tax.sstArgGet(iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData);

            Tax.sctInitTaxDetailData(
                            "C",
                            "S",
                             _data.samaster.CODE,
                             _data.ardetail.QUANTITY,
                             _data.ardetail.PRICE,
                             _data.ardetail.DISC_PERCENT,
                             out THIS_NETT_AR,
                             out THIS_TAX_AR,
                             out THIS_DISC_AR,
                             out THIS_GROSS_AR);

            Tax.sctWriteTaxDetailData(
                            _data.artrans.TYPE,
                            _data.ardetail.TRAN_NO,
                            _data.ardetail.LINE_NO,
                            false, // Insert?
                            _data.artrans.DATE_RAISED,
                            Convert.ToInt32(_data.artrans.PERIOD_RAISED),
                            Convert.ToInt32(_data.artrans.YEAR_RAISED),
                            _data.armaster.CODE,
                            _data.artrans.EXCHANGE_CODE,
                            _data.artrans.INVOICE_RATE,
                            _data.ardetail.BRANCH,
                            _data.artrans.ADJ_NOTE,
                            _data.artrans.EXPORT_DEBTOR,
                            _data.ardetail.DISSECTION,
                            0.0m,
                            "", // Ext Tax Ref
                            "");
        }

        private void Setup_Artrans_Record(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            //.TRAN_NO;		//      X     Sales  Invoice Number
            _data.artrans.Clear();
            // Builds a new DI invoice to the inter-branch debtor, in local currency at rate 1,
            // with salesman *WT and the release warehouse. Periods come from the AR calendar, and
            // its tax header is initialised for the sales branch.
            _data.artrans.TRAN_NO = INVOICE_NO;

            //.DEBTOR;		//      X     Debtor Code
            _data.artrans.DEBTOR = _data.armaster.CODE;

            //.CENTRAL_DEBTOR;	//      X     Central Debtor Code
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CENTRAL_DEBTOR;

            //.STATUS;		//      X     Processed or Unprocessed
            _data.artrans.STATUS = decimal.One;

            //.TYPE;			//      X     Type Of Transaction (CS,CD,DC,DD,DI,DJ)
            _data.artrans.TYPE = "DI";

            //.BRANCH;		//      X     Branch Code
            _data.artrans.BRANCH = _data.armaster.BRANCH;

            //.CENTRAL_BRANCH;	//      X     Central Debtors Branch Code
            _data.artrans.CENTRAL_BRANCH = _data.armaster.CENTRAL_BRANCH;

            //.SALES_BRANCH;		//      X     Sales Branch Code
            _data.artrans.SALES_BRANCH = _data.armaster.SALES_BRANCH;

            //.CREATED_IN;		//      X     Creation Module
            _data.artrans.CREATED_IN = "W";

            //.TRANS_TYPE;	//      X     Normal Or Special Transaction (N,*)
            _data.artrans.TRANS_TYPE = "N";

            //.PRINT_TRANS;	//      X     Print Transaction
            _data.artrans.PRINT_TRANS = "Y";

            //.PRICE_CODE;		//      X     Selling Price Code
            _data.artrans.PRICE_CODE = _data.armaster.PRICE_CODE;

            //.DISC_PERCENT;      //      X     Discount Percentage
            _data.artrans.DISC_PERCENT = _data.armaster.DISCOUNT;

            //.EXCHANGE_CODE;     //      X     Exchange Code
            _data.artrans.EXCHANGE_CODE = "LOC";

            //.INVOICE_RATE;      //      X     Exchange Rate
            _data.artrans.INVOICE_RATE = decimal.One;

            //.SALESMAN;          //      X     Salesman Code
            _data.artrans.SALESMAN = "*WT";

            //.WAREHOUSE;         //      X      Warehouse Code
            _data.artrans.WAREHOUSE = REL_WH;



            //.YEAR_RAISED;
            _data.artrans.YEAR_RAISED = sysCalendarPeriod.CLENDAR_DR_FIN_YEAR;

            //.PERIOD_RAISED;
            _data.artrans.PERIOD_RAISED = sysCalendarPeriod.CLENDAR_DR_PERIOD;

            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                // *** Delay to the 1st day of the next period
                _data.artrans.AGE = decimal.MinusOne;
                // With PERIODS of 12, period 12 rolls to period 1 of the following year.
                _data.artrans.PERIOD_RAISED += decimal.One;
                if (_data.artrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.artrans.PERIOD_RAISED = decimal.One;
                    _data.artrans.YEAR_RAISED += decimal.One;
                }
            }


            //.DEL_NAME;          //      X     Delivery Name
            _data.artrans.DEL_NAME = _data.sawathea.NAME;

            //.DEL_ADDRESS1;      //      X     Delivery Address
            _data.artrans.DEL_ADDRESS1 = _data.sawathea.ADDRESS1;

            //.DEL_SUBURB;        //      X     Delivery Suburb
            _data.artrans.DEL_SUBURB = _data.sawathea.SUBURB;

            //.DEL_POST_CODE;     //      X     Delivery Post Code
            _data.artrans.DEL_POST_CODE = _data.sawathea.POST_CODE;

            //.DEL_COUNTRY;		//      X     Delivery Country
            _data.artrans.DEL_COUNTRY = _data.sawathea.COUNTRY;

            //.DEL_INST1;         //      X     Delivery Instruction 1
            _data.artrans.DEL_INST1 = _data.sawathea.DEL_INST1;

            //.DATE_RAISED;       //      X     Date Raised
            _data.artrans.DATE_RAISED = DATE_RELEASED;

            //.OPERATOR;			//      X     Operator ID
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;

            Tax.sstArgGet(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            Tax.sstArgGet(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
            Tax.sctInitTaxHeaderData("C", _data.artrans.SALES_BRANCH);

            // With calendar periods in use, the new invoice is registered with the calendar module
            // so it can be re-aged later.
            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                sysCalendarPeriod.CLNDR_DOCUMENT_CREATED(sysCalendarPeriod.GetDrModuleCode(), _data.artrans.DEBTOR, _data.artrans.TYPE, _data.artrans.TRAN_NO);
            }
        }

        /// <summary>
        /// Builds the AP invoice under the same number as the AR invoice, type CI, from the
        /// creditor's terms and branches. The reference combines the two warehouses: release
        /// warehouse A1 to destination B2 gives "WT A1-B2". Payment is due the creditor's TERMS in
        /// days after the release date.
        /// </summary>
        private void Setup_Aptrans_Record(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            _data.aptrans.Clear();
            _data.aptrans.CREDITOR = _data.apmaster.CODE;
            _data.aptrans.TRAN_NO = _data.artrans.TRAN_NO;
            _data.aptrans.TYPE = "CI";
            _data.aptrans.REFERENCE = "WT " + REL_WH.TrimEnd()
                                            + "-" + _data.READ_TO_WAREHOUSE;
            _data.aptrans.DESCRIPTION = "T/F FROM W/HOUSE: " + REL_WH;
            _data.aptrans.PAYMENT_DUE = DATE_RELEASED.AddDays(Convert.ToDouble(_data.apmaster.TERMS));
            _data.aptrans.TERMS = _data.apmaster.TERMS;
            _data.aptrans.SETTLEMENT_DISC = _data.apmaster.SETTLEMENT_DISC;
            _data.aptrans.DATE_RAISED = DATE_RELEASED;
            _data.aptrans.YEAR_RAISED = sysCalendarPeriod.CLENDAR_CR_FIN_YEAR;
            _data.aptrans.PERIOD_RAISED = sysCalendarPeriod.CLENDAR_CR_PERIOD;

            // Same roll-over as the AR header: period 12 of 12 becomes period 1 of the next year.
            if (AP_FUTURE)
            {
                // *** Delay to the 1st day of the next period
                _data.aptrans.AGE = decimal.MinusOne;
                _data.aptrans.PERIOD_RAISED += decimal.One;
                if (_data.aptrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.aptrans.YEAR_RAISED += decimal.One;
                    _data.aptrans.PERIOD_RAISED = decimal.One;
                }
            }
            _data.aptrans.HOLD = (_data.syscont.CR_HOLD.CompareTo("Y") == 0) ? "Y" : "N";
            _data.aptrans.EXCHANGE_CODE = _data.apmaster.EXCHANGE_CODE;
            _data.aptrans.BRANCH = _data.apmaster.BRANCH;
            _data.aptrans.EXPENSE_BRANCH = _data.apmaster.EXPENSE_BRANCH;
            _data.aptrans.INVOICE_RATE = decimal.One;
            // AP need Tax Type
            _data.aptrans.TAX_TYPE = _data.apmaster.TAX_TYPE;
            _data.aptrans.OPERATOR = _data.DEFAULT_OPERATOR;

            if (StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
            {
                Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sctInitTaxHeaderData("S", _data.aptrans.EXPENSE_BRANCH);
            }

            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                sysCalendarPeriod.CLNDR_DOCUMENT_CREATED(sysCalendarPeriod.GetCrModuleCode(), _data.aptrans.CREDITOR, _data.aptrans.TYPE, _data.aptrans.TRAN_NO);
            }
        }

        /// <summary>
        /// Adds an "OTHER CHARGES" line, item /O, quantity 1 priced at OVHEAD_COST, to the open
        /// invoice. Its cost is set to net minus tax, the invoice and *WT sales totals are saved,
        /// and the line is mirrored on AP when DO_AP_OVHEAD_LINE is set.
        /// </summary>
        private void Do_OVHEAD_Line(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            // Clearing samaster means the AP overhead line's SASRECDISS default is looked up with
            // a blank product group.
            _data.samaster.Clear();

            AR_LINE_NO = AR_LINE_NO + decimal.One;

            _data.ardetail.Clear();
            _data.ardetail.TRAN_NO = INVOICE_NO;
            _data.ardetail.LINE_NO = AR_LINE_NO;
            _data.ardetail.BRANCH = _data.armaster.SALES_BRANCH;
            _data.ardetail.DEBTOR = _data.armaster.CODE;
            _data.ardetail.WAREHOUSE = REL_WH;
            _data.ardetail.ITEM = "/O";
            _data.ardetail.DESCRIPTION = "OTHER CHARGES";
            _data.ardetail.QUANTITY = decimal.One;
            _data.ardetail.DECIMAL_PLACES = decimal.Zero;
            _data.ardetail.PRICE_CODE = _data.armaster.PRICE_CODE;
            _data.ardetail.PRICE = OVHEAD_COST;
            
            Calc_Save_Tax_AR_Line();

            _data.ardetail.GROSS = THIS_GROSS_AR;
            _data.ardetail.DISC_PERCENT = _data.artrans.DISC_PERCENT;
            _data.ardetail.DISCOUNT = THIS_DISC_AR;
            _data.ardetail.EXTENSION = THIS_NETT_AR;
            _data.ardetail.COST = THIS_NETT_AR - THIS_TAX_AR;
            _data.ardetail.DISSECTION = "/O";
            _data.ardetail.DISSECTION_COS = "";

            _data.ardetail.Save();

            _data.artrans.GROSS += THIS_GROSS_AR;
            _data.artrans.NETT += THIS_NETT_AR;
            _data.artrans.DISCOUNT += THIS_DISC_AR;
            _data.artrans.COST += OVHEAD_COST;
            _data.artrans.DETAIL_LINES = AR_LINE_NO;
            _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
            Tax.sstArgGet(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            Tax.sstArgGet(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
            Tax.sctWriteTaxHeaderData("C", _data.artrans.TYPE);

            _data.artrans.Save();

            // Same future test as Make_AR_Invoice_Line, against the *WT record's year-period.
            bool bIsFuturePeriod = sysCalendarPeriod.CLNDR_DR_FUT;

            if (bIsFuturePeriod)
                bIsFuturePeriod = !(_data.arsales.YEAR_PERIOD == (_data.artrans.YEAR_RAISED * 100 + _data.artrans.PERIOD_RAISED));

            if (bIsFuturePeriod)
            {
                _data.arsales.FUTURE_SALES += THIS_NETT_AR;
                _data.arsales.FUTURE_COST += OVHEAD_COST;
            }
            else
            {
                _data.arsales.MTD_SALES += THIS_NETT_AR;
                _data.arsales.YTD_SALES += THIS_NETT_AR;
                _data.arsales.MTD_COST += OVHEAD_COST;
                _data.arsales.YTD_COST += OVHEAD_COST;
            }

            _data.arsales.Save();

            if (DO_AP_OVHEAD_LINE)
            {
                Make_AP_Invoice_OVHEAD_Line();
            }
        }

        /// <summary>
        /// Mirrors the overhead line on the AP invoice, using the SASRECDISS default or ***SR for
        /// the destination branch. It writes the tax detail and header, saves the invoice, redoes
        /// the tax dissection, and updates and saves the creditor totals.
        /// </summary>
        private void Make_AP_Invoice_OVHEAD_Line()
        {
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
            _data.apglint.TYPE = "CI";
            _data.apglint.TRAN_NO = _data.artrans.TRAN_NO;
            _data.apglint.LINE_NO = _data.ardetail.LINE_NO;
            _data.apglint.DISSECTION = _data.apdissec.CODE;
            _data.apglint.DESCRIPTION = "O/HEAD FROM W/HOUSE: " + REL_WH;
            _data.apglint.CREDIT_BRANCH = _data.apdissec.CREDIT_BRANCH;
            _data.apglint.CREDIT_ACCOUNT = _data.apdissec.CREDIT_ACCOUNT;
            _data.apglint.DEBIT_BRANCH = _data.apdissec.DEBIT_BRANCH;
            _data.apglint.DEBIT_ACCOUNT = _data.apdissec.DEBIT_ACCOUNT;
            _data.apglint.DATE = DATE_RELEASED;
            _data.apglint.SOURCE = _data.armaster.CODE;
            _data.apglint.EXCHANGE_RATE = decimal.One;

            if (AP_FUTURE)
            {
                _data.apglint.FUTURE_FLAG = "T";
            }

            if (StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
            {
                Tax.sstArgGet(iTAXHEADERDATAAP, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                Tax.sstArgGet(iTAXDETAILDEF1AP, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgGet(iTAXDETAILDATAAP, ref Tax.taxDetailData, Tax.dttaxDetailData);

                Tax.sctInitTaxDetailData(
                        "S",
                        "P",
                        _data.apdissec.CODE,
                        decimal.One,
                        OVHEAD_COST,
                        _data.ardetail.DISC_PERCENT,
                        out THIS_NETT_AP,
                        out THIS_TAX_AP,
                        out THIS_DISC_AP,
                        out THIS_GROSS_AP);

                Tax.sctEnterTaxDetailData(
                                            true,
                                            false,
                                            "S",
                                            _data.apmaster.CODE,
                                            "P",
                                            _data.apdissec.CODE,
                                            "",
                                            _data.aptrans.EXPENSE_BRANCH,
                                            decimal.One,
                                            OVHEAD_COST,
                                            _data.ardetail.DISC_PERCENT,
                                            out THIS_NETT_AP,
                                            out THIS_TAX_AP,
                                            out THIS_DISC_AP,
                                            out THIS_GROSS_AP);
                Tax.sctWriteTaxDetailData(
                        _data.apglint.TYPE,
                        _data.apglint.CREDITOR.PadRight(10) + _data.apglint.TRAN_NO,
                        _data.apglint.LINE_NO,
                        false, // Insert?
                        _data.aptrans.DATE_RAISED,
                        Convert.ToInt32(_data.aptrans.PERIOD_RAISED),
                        Convert.ToInt32(_data.aptrans.YEAR_RAISED),
                        _data.apmaster.CODE,
                        _data.aptrans.EXCHANGE_CODE,
                        _data.aptrans.INVOICE_RATE,
                        _data.apglint.BRANCH,
                        _data.aptrans.ADJ_NOTE,
                        "N",  // Export Creditor doesn't apply on Stock Code
                        _data.apglint.DISSECTION,
                        _data.aptrans.PRIVATE_PERCENT,
                        "",
                        _data.aptrans.TAX_TYPE
                        );

                // With tax, the AP amount is the overhead plus any non-recoverable tax.
                _data.apglint.AMOUNT = OVHEAD_COST + _data.apglint.TAX_NR_AMOUNT;
                _data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
            }
            else
            {
                _data.apglint.AMOUNT = OVHEAD_COST;
                _data.apglint.OS_AMOUNT = _data.apglint.AMOUNT;
                _data.apglint.TAX_AMOUNT = decimal.Zero;
                _data.apglint.TAX_NR_AMOUNT = decimal.Zero;

                THIS_NETT_AP = OVHEAD_COST;
            }
            _data.apglint.Save();

            if (AP_FUTURE)
            {
                _data.apdissec.FUTURE_SALES += _data.apglint.AMOUNT;
            }
            else
            {
                _data.apdissec.MTD_SALES += _data.apglint.AMOUNT;
                _data.apdissec.YTD_SALES += _data.apglint.AMOUNT;
            }

            _data.apdissec.Save();

            _data.aptrans.TOTAL_DUE += THIS_NETT_AP;
            if (AP_FUTURE)
            {
                _data.aptrans.FUTURE_APPLY += THIS_NETT_AP;
            }

            if (StringEx.In(_data.apmaster.TAX_TYPE, 1, "IE"))
            {
                Tax.sctWriteTaxHeaderData("S", _data.aptrans.TYPE);
            }

            _data.aptrans.Save();

            // Same local tax rounding as for stock lines: 2 places, away from zero.
            decimal nLocalAmount = System.Math.Round((_data.aptrans.TAX_AMOUNT - _data.aptrans.TAX_NR_AMOUNT) / _data.aptrans.INVOICE_RATE, 2, MidpointRounding.AwayFromZero);
            SaveTaxDissection_CL(nLocalAmount, AP_FUTURE);

            _data.apmaster.LAST_INVOICE = DATE_RELEASED;
            if (AP_FUTURE)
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
        }

        /// <summary>
        /// Sets ACTIVE back to N on the open DD and DJ journals, found by transaction number
        /// through key 3. A blank journal number is skipped.
        /// </summary>
        private void Set_Artrans_Active_N()
        {
            if (DR_JOURNAL.Trim().CompareTo(string.Empty) != 0)
            {
                if (_data.artrans.TRAN_NO.CompareTo(DR_JOURNAL) != 0)
                {
                    _data.artrans.Clear();
                    _data.artrans.TRAN_NO = DR_JOURNAL;
                }

                _data.artrans.Find(ref FOUND, EQ, 3);
                if (FOUND
                    && _data.artrans.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.artrans.Reread();
                    _data.artrans.ACTIVE = "N";
                    _data.artrans.Save();
                }
            }

            if (CR_JOURNAL.Trim().CompareTo(string.Empty) != 0)
            {
                if (_data.artrans.TRAN_NO.CompareTo(CR_JOURNAL) != 0)
                {
                    _data.artrans.Clear();
                    _data.artrans.TRAN_NO = CR_JOURNAL;
                }

                _data.artrans.Find(ref FOUND, EQ, 3);
                if (FOUND
                    && _data.artrans.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.artrans.Reread();
                    _data.artrans.ACTIVE = "N";
                    _data.artrans.Save();
                }
            }
        }

        /// <summary>
        /// Posts the line's cost through two journals. A DD line goes against the item's
        /// WH_TFER_DISS dissection, and a DJ line against ***BA, each in its own transaction
        /// allocated on first use. Both transactions are marked paid by setting AMOUNT_PAID, or
        /// FUTURE_APPLY in a future AR period, to their NETT. Both lines share the same AR_LINE_NO.
        /// </summary>
        private void Update_WT_Dissec_Release_CL(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            if (_data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS))
            {
                _data.ardissec.Reread();
            }

            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.ardissec.FUTURE_SALES += _data.sawatdet.COST;
            }
            else
            {
                _data.ardissec.MTD_SALES += _data.sawatdet.COST;
                _data.ardissec.YTD_SALES += _data.sawatdet.COST;
            }
            _data.ardissec.Save();

            if (StringEx.IsBlank(DR_JOURNAL))
            {
                Allocate_DR_Journal_CL(sysCalendarPeriod);
            }

            // The journal transaction is reloaded, because the dissection lookups and journal
            // allocation above may have moved the artrans buffer.
            _data.Find_Artrans(DR_JOURNAL);
            _data.artrans.NETT += _data.sawatdet.COST;
            _data.artrans.GROSS = _data.artrans.NETT;

            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.artrans.FUTURE_APPLY = _data.artrans.NETT;
            }
            else
            {
                _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
            }
            _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
            _data.artrans.Save();

            AR_LINE_NO = AR_LINE_NO + decimal.One;

            _data.arglint.Clear();
            _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
            _data.arglint.BRANCH = _data.artrans.BRANCH;
            // Trn Currency = Debtor Currency		
            _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
            _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
            _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
            _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
            _data.arglint.DATE = DATE_RELEASED;
            _data.arglint.EXCHANGE_RATE = decimal.One;
            _data.arglint.OS_AMOUNT = _data.sawatdet.COST;
            _data.arglint.AMOUNT = _data.sawatdet.COST;
            _data.arglint.TYPE = "DD";
            _data.arglint.SOURCE = "SAW/TD";
            _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
            _data.arglint.LINE_NO = AR_LINE_NO;
            _data.arglint.DISSECTION = _data.ardissec.CODE;
            _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.arglint.FUTURE_FLAG = "T";
            }
            else
            {
                _data.arglint.FUTURE_FLAG = "";
            }
            _data.arglint.Save();

            // The ***BA dissection takes the opposite movement of the transfer dissection, so the
            // two sides net to zero.
            if (_data.Find_Ardissec(_data.armaster.BRANCH, "***BA"))
            {
                _data.ardissec.Reread();
            }

            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.ardissec.FUTURE_SALES -= _data.sawatdet.COST;
            }
            else
            {
                _data.ardissec.MTD_SALES -= _data.sawatdet.COST;
                _data.ardissec.YTD_SALES -= _data.sawatdet.COST;
            }
            _data.ardissec.Save();

            if (StringEx.IsBlank(CR_JOURNAL))
            {
                Allocate_CR_Journal_CL(sysCalendarPeriod);
            }

            _data.Find_Artrans(CR_JOURNAL);
            _data.artrans.NETT += _data.sawatdet.COST;
            _data.artrans.GROSS = _data.artrans.NETT;

            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.artrans.FUTURE_APPLY = _data.artrans.NETT;
            }
            else
            {
                _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
            }
            _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
            _data.artrans.Save();

            _data.arglint.Clear();
            _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
            _data.arglint.BRANCH = _data.artrans.BRANCH;
            // Trn Currency = Debtor Currency		
            _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
            _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
            _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
            _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
            _data.arglint.DATE = DATE_RELEASED;
            _data.arglint.EXCHANGE_RATE = decimal.One;
            _data.arglint.OS_AMOUNT = _data.sawatdet.COST;
            _data.arglint.AMOUNT = _data.sawatdet.COST;
            _data.arglint.TYPE = "DJ";
            _data.arglint.SOURCE = "SAW/TD";
            _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
            _data.arglint.LINE_NO = AR_LINE_NO;
            _data.arglint.DISSECTION = _data.ardissec.CODE;
            _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.arglint.FUTURE_FLAG = "T";
            }
            else
            {
                _data.arglint.FUTURE_FLAG = "";
            }
            _data.arglint.Save();
        }

        /// <summary>
        /// Draws numbers until one is not already an AR transaction, then creates the DJ journal
        /// for the inter-branch debtor. It is created as status 5, in local currency, and in the
        /// next period when AR is future. With the calendar, it starts ACTIVE Y and is registered
        /// for re-ageing.
        /// </summary>
        private void Allocate_CR_Journal_CL(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            do
            {
                CR_JOURNAL = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            }
            while (_data.Find_Artrans(CR_JOURNAL));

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
            _data.artrans.YEAR_RAISED = sysCalendarPeriod.CLENDAR_DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = sysCalendarPeriod.CLENDAR_DR_PERIOD;
            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.artrans.AGE = decimal.MinusOne;
                _data.artrans.PERIOD_RAISED += decimal.One;
                if (_data.artrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.artrans.PERIOD_RAISED = decimal.One;
                    _data.artrans.YEAR_RAISED += decimal.One;
                }
            }
            _data.artrans.STATUS = 5; // Paid
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = decimal.One;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;

            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                _data.artrans.ACTIVE = "Y";
            }

            _data.artrans.Save();

            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                sysCalendarPeriod.CLNDR_DOCUMENT_CREATED(sysCalendarPeriod.GetDrModuleCode(), _data.artrans.DEBTOR, _data.artrans.TYPE, _data.artrans.TRAN_NO);
            }
        }

        /// <summary>
        /// Same as the DJ journal but type DD. It also restarts AR_LINE_NO, so journal line numbers
        /// begin at 1.
        /// </summary>
        private void Allocate_DR_Journal_CL(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            do
            {
                DR_JOURNAL = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            }
            while (_data.Find_Artrans(DR_JOURNAL));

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
            _data.artrans.YEAR_RAISED = sysCalendarPeriod.CLENDAR_DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = sysCalendarPeriod.CLENDAR_DR_PERIOD;
            if (sysCalendarPeriod.CLNDR_DR_FUT)
            {
                _data.artrans.AGE = decimal.MinusOne;
                _data.artrans.PERIOD_RAISED += decimal.One;
                if (_data.artrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.artrans.PERIOD_RAISED = decimal.One;
                    _data.artrans.YEAR_RAISED += decimal.One;
                }
            }
            _data.artrans.STATUS = 5; // Paid
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = decimal.One;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;

            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                _data.artrans.ACTIVE = "Y";
            }

            _data.artrans.Save();

            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                sysCalendarPeriod.CLNDR_DOCUMENT_CREATED(sysCalendarPeriod.GetDrModuleCode(), _data.artrans.DEBTOR, _data.artrans.TYPE, _data.artrans.TRAN_NO);
            }

            AR_LINE_NO = decimal.Zero;
        }

        /// <summary>
        /// When AR is future and the *WT record's year-period is behind system control, its future
        /// figures become the month figures and are added to the year figures. Previous year
        /// figures are kept only when the year is the same. For example, 1011 behind 1012 keeps
        /// YTD, while 1012 behind 1101 starts YTD again. The future buckets are zeroed and the
        /// year-period moves forward.
        /// </summary>
        private void CheckAndAgeArsales(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed()
                && sysCalendarPeriod.CLNDR_DR_FUT && _data.arsales.YEAR_PERIOD != decimal.Zero)
            {
                // System control is reread so the comparison uses its current AR year and period.
                _data.syscont.Find(ref FOUND, EQ, 0);

                if (_data.arsales.YEAR_PERIOD < (_data.syscont.DR_FIN_YEAR * 100 + _data.syscont.DR_PERIOD))
                {
                    bool bSameYear = decimal.Truncate(_data.arsales.YEAR_PERIOD / 100) == _data.syscont.DR_FIN_YEAR;
                    _data.arsales.MTD_SALES = _data.arsales.FUTURE_SALES;
                    _data.arsales.YTD_SALES = (bSameYear ? _data.arsales.YTD_SALES : decimal.Zero) + _data.arsales.FUTURE_SALES;
                    _data.arsales.MTD_COST = _data.arsales.FUTURE_COST;
                    _data.arsales.YTD_COST = (bSameYear ? _data.arsales.YTD_COST : decimal.Zero) + _data.arsales.FUTURE_COST;
                    _data.arsales.MTD_REBATE = _data.arsales.FUTURE_REBATE;
                    _data.arsales.YTD_REBATE = (bSameYear ? _data.arsales.YTD_REBATE : decimal.Zero) + _data.arsales.FUTURE_REBATE;
                    _data.arsales.MTD_FACTOR = _data.arsales.FUTURE_FACTOR;
                    _data.arsales.YTD_FACTOR = (bSameYear ? _data.arsales.YTD_FACTOR : decimal.Zero) + _data.arsales.FUTURE_FACTOR;

                    _data.arsales.FUTURE_SALES = decimal.Zero;
                    _data.arsales.FUTURE_COST = decimal.Zero;
                    _data.arsales.FUTURE_REBATE = decimal.Zero;
                    _data.arsales.FUTURE_FACTOR = decimal.Zero;

                    _data.arsales.YEAR_PERIOD = (_data.syscont.DR_FIN_YEAR * 100 + _data.syscont.DR_PERIOD);

                    _data.arsales.Save();
                }
            }
        }

        /// <summary>
        /// A new *WT record is stamped with the current AR year-period; system control is reread
        /// first when the calendar is in use.
        /// </summary>
        private void SetArsalesDefaults(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            _data.arsales.DESCRIPTION = "WAREHOUSE TRANSFERS";
            _data.arsales.EXCHANGE_CODE = "LOC";
            if (sysCalendarPeriod.IsCalendarPeriodBeingUsed())
            {
                _data.syscont.Find(ref FOUND, EQ, 0);
            }

            _data.arsales.YEAR_PERIOD = (_data.syscont.DR_FIN_YEAR * 100 + _data.syscont.DR_PERIOD);
            _data.arsales.EDIT_STATUS = 11;
        }

        private void CreateArsales(SYCLDMOD.SYCLDMOD sysCalendarPeriod)
        {
            SetArsalesDefaults(sysCalendarPeriod);

            _data.arsales.Save();
        }

        private void Check_Transaction_Create_Conditions(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            DR_INV_CONDS = false;
            CR_INV_CONDS = false;
            JRNL_CONDS = 0;
            if (!WHT_CREATE_I && WHT_CREATE_J.CompareTo("N") == 0)
            {
                return;
            }

            if (WHT_CREATE_I && _data.READ_TO_BRANCH.CompareTo(REL_BRANCH) == 0)
            {
                return;
            }

            string Cust_Code = string.Empty;
            // When the system control company name contains a particular upper-case text, the
            // debtor code omits the leading *. For example, branches 01 to 02 give *0102 normally.
            if (_data.syscont.COMPANY.ToUpper().Contains("CYRETRO"))
            {
                Cust_Code = REL_BRANCH + _data.READ_TO_BRANCH.Trim();
            }
            else
            {
                Cust_Code = "*" + REL_BRANCH + _data.READ_TO_BRANCH.Trim();
            }

            FOUND = _data.Find_Armaster(Cust_Code);
            if (FOUND)
            {
                FOUND = (_data.armaster.BRANCH.CompareTo(REL_BRANCH) == 0);
            }

            if (!FOUND)
            {
                return;
            }

            // A comment line posts nothing but still takes a place on the invoice.
            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
            {
                DR_INV_CONDS = true;
                return;
            }

            if (StringEx.IsBlank(_data.samaster.WH_TFER_DISS))
            {
                return;
            }

            if (WHT_CREATE_I && StringEx.IsBlank(_data.samaster.WH_TFER_OH_DISS))
            {
                return;
            }

            FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS);
            if (!FOUND)
            {
                return;
            }



            if (WHT_CREATE_J.CompareTo("Y") == 0)
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, "***BA");
                if (!FOUND)
                {
                    return;
                }
            }
            else if (WHT_CREATE_I)
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS);
                if (!FOUND)
                {
                    return;
                }
            }

            if (WHT_CREATE_J.CompareTo("Y") == 0)
            {
                JRNL_CONDS = 1;
            }
            else
            {
                DR_INV_CONDS = true;
                if (!CREDITORS)
                {
                    return;
                }

                // The creditor code reverses the branch order, so 01 to 02 looks for *0201. It
                // must belong to the destination branch before CR_INV_CONDS is set.
                string nBranch = "*" + _data.READ_TO_BRANCH + REL_BRANCH;
                FOUND = _data.Find_Apmaster(nBranch);
                if (FOUND)
                {
                    FOUND = (_data.apmaster.BRANCH.CompareTo(_data.READ_TO_BRANCH) == 0);
                }

                if (!FOUND)
                {
                    return;
                }

                CR_INV_CONDS = true;
            }
        }

        #region Print
        /// <summary>
        /// Without a named template, the operator's sysforms entry for program SAWARREL is used, or
        /// SAWARREL itself when there is none. The name is lower-cased and .frx is added, so
        /// RelWide becomes relwide.frx, and a blank name falls back to sawarrel.frx.
        /// </summary>
        private void SetReportTemplate()
        {
            string sTemplate = string.Empty;

            if (StringEx.IsBlank(_data.TEMPLATE_PASSED)) // No Template specified
            {
                _data.sysforms.Clear();
                _data.sysforms.BRANCH = string.Empty;
                _data.sysforms.USER = _data.DEFAULT_OPERATOR;
                _data.sysforms.PROGRAM = "SAWARREL";
                _data.sysforms.SEQUENCE = decimal.Zero;
                _data.sysforms.Find(ref FOUND, EQ, 1);

                sTemplate = FOUND ? _data.sysforms.TEMPLATE : "SAWARREL";
            }
            else
            {
                sTemplate = _data.TEMPLATE_PASSED;
            }

            sTemplate = StringEx.IsBlank(sTemplate) ? "sawarrel.frx" : sTemplate.ToLower() + ".frx";

            sReportTemplate = Path.Combine(_data.TEMPLATE_PATH, sTemplate);
        }

        /// <summary>
        /// Renders dsRelease with the template, exports it to the document store under program
        /// SAWARREL and the transfer number, then reads that document back as bytes. The template
        /// path is resolved only on the first print by this instance.
        /// </summary>
        private byte[] PrintRelease(DataSet dsRelease)
        {
            IxdaNia.ETFReportHandler reporter = new IxdaNia.ETFReportHandler();

            if (StringEx.IsBlank(sReportTemplate))
            {
                SetReportTemplate();
            }

            reporter.dsFastReport = dsRelease;
            reporter.ExportDocumentToDocCentre(sReportTemplate, "SAWARREL", string.Empty, 1, _data.sDocumentServer, _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER", 2011.12M, "SA", "", _data.READ_TRANSFER_NO, "SYS", "0");

            clsDocumentHandler.clsDocumentHandler docHandle = new clsDocumentHandler.clsDocumentHandler(_data.sDocumentServer, _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER");
            string ErrMsg = string.Empty;
            return (docHandle.GetDocument("SAWARREL", _data.READ_TRANSFER_NO, ref ErrMsg, -1));
        }
        #endregion

        #endregion
    }
}
