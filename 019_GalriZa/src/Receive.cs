/*
 * Validates and posts the receipt of an inter-warehouse stock transfer supplied as a DataSet with
 * OPTIONS, HEADER, LINES, BATCHES and LOCATIONS tables. ValidateData checks the file against the
 * transfer header and detail lines and gathers errors in the data layer. Import runs that check
 * with a soft lock on the header and, when no errors come back, posts each line to batches,
 * location details, stock movements, costs and any linked sales order, job or AR journals. Helpers
 * share state through the _data record buffers, the READ_* values and fields such as FOUND and
 * drLocns, so each depends on buffers its caller left loaded.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using Brarara;
using tableEx = Brarara;
using TalvaLia;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace GalriZa
{
    /// <summary>
    /// Holds per-run state for one receipt; the fields below carry values between the validation
    /// and posting methods, so one instance works on one import at a time.
    /// </summary>
    public class Receive
    {
        // Constants for select condition
        const int NOTUSED = 0;
        /// <summary>
        /// EQ to GE are the comparison modes passed as the second argument of the record buffers'
        /// Find: EQ fetches an exact key, GE and GT start or advance ordered scans, and LE and LT
        /// locate the last key at or below a probe value, as the sub-line and receipt-sequence
        /// searches below do.
        /// </summary>
        const int EQ = 1;
        const int NE = 2;
        const int LT = 3;
        const int LE = 4;
        const int GT = 5;
        const int GE = 6;

        /// <summary>
        /// Result flag shared by almost every lookup in the class: Find writes it by ref and the
        /// scan loops reuse it as their continuation test, so any lookup made in between overwrites
        /// it.
        /// </summary>
        internal bool FOUND;

        /// <summary>
        /// Calendar and period module created in ValidateData; Import calls it without creating it,
        /// so Import depends on ValidateData having run first, which Import itself ensures.
        /// </summary>
        SYCLDMOD.SYCLDMOD sysCalendarModule;
        /// <summary>
        /// Set in ValidateData when calendar periods are in use and either the receipt creates
        /// journals ("J") or stock costing is "A"; it tells Set_Calendar_Periods_CL to set and
        /// delay the AR module period as well as the SA one.
        /// </summary>
        bool bCheckAndDelayARModule;
        /// <summary>
        /// Child BATCHES rows of the line being processed; the caller sets it before
        /// Validate_Batch_Rows iterates it, and the Import batch loop reuses it.
        /// </summary>
        DataRow[] drBatches;
        /// <summary>
        /// Current batch row inside Validate_Batch_Rows, used to find its index in the BATCHES
        /// table for error reporting.
        /// </summary>
        DataRow BatchRow;
        /// <summary>
        /// Location rows for the current line or batch; filled by the caller or by
        /// Validate_Batch_Rows and then read by Validate_Locn_Rows, which takes no rows argument of
        /// its own.
        /// </summary>
        DataRow[] drLocns;
        int iBatchRow;
        /// <summary>
        /// Loop cursor of Validate_Locn_Rows, kept as a field together with LocnRow.
        /// </summary>
        int iLocnRow;
        DataRow LocnRow;
        /// <summary>
        /// Handles returned by Tax.sstArgAlloc in Import and handed back to Tax.sstArgFree, in
        /// reverse order, at the end of a successful import.
        /// </summary>
        int iTAXHEADERDATAAR;
        int iTAXDETAILDATAAR;
        int iTAXDETAILDEF1AR;
        int iTAXTYPE;
        /// <summary>
        /// Running cost of stock passed straight to a sales order or job while one line is posted;
        /// it is reset per line and then added to the order line cost or to the job's cost fields.
        /// </summary>
        Decimal nFRICost;
        /// <summary>
        /// True when the OPTIONS TRANSACTION_TYPE is "J"; it gates the AR journals written in
        /// Update_WT_Dissec_Received_CL and widens the calendar check in ValidateData.
        /// </summary>
        bool WHT_CREATE_J;
        /// <summary>
        /// Line counter for the second journal pair (the overhead pair); reset only when
        /// DR_JOURNAL_2 is newly allocated.
        /// </summary>
        internal int AR_LINE_NO_2;
        /// <summary>
        /// Amount posted by the current journal pair in Update_WT_Dissec_Received_CL, either the
        /// prorated cost or the prorated overhead.
        /// </summary>
        Decimal THIS_COST;
        /// <summary>
        /// Batch store for one line; Glstore records point back to a Gbstore record through its
        /// Counter, so both stores are cleared together by GB_Clear_Store.
        /// </summary>
        internal GBStore Gbstore = new GBStore();
        internal GLStore Glstore = new GLStore();
        /// <summary>
        /// Line counter for the first journal pair; reset when CR_JOURNAL is allocated and advanced
        /// once per CR line, so the matching DR line reuses the same number.
        /// </summary>
        int AR_LINE_NO;
        /// <summary>
        /// Seen-key table used by Validate_Batch_Rows to reject repeated serial numbers and batches
        /// within one import; its columns and key are added by Setup_Serials_Table.
        /// </summary>
        internal DataTable dtSerials = new DataTable("SERIALS");
        /// <summary>
        /// Journal transaction numbers, allocated on the first journal line that needs them and
        /// reused for later lines; blank means not yet allocated. Set_Artrans_Active_N reads all
        /// four at the end of Import.
        /// </summary>
        string DR_JOURNAL = string.Empty;
        string CR_JOURNAL = string.Empty;
        string DR_JOURNAL_2 = string.Empty;
        string CR_JOURNAL_2 = string.Empty;

        bool CREDITORS;
        bool DR_INV_CONDS;
        bool CR_INV_CONDS;
        bool JRNL_OH_CONDS;
        bool JRNL_CONDS;
        /// <summary>
        /// Sending branch of the last journalled line; in direct multi mode a change of sending
        /// branch starts a fresh set of journals.
        /// </summary>
        string LAST_SEND_BRANCH = string.Empty;
        string REL_BRANCH;
        /// <summary>
        /// Receipt date, defaulting to today; Import replaces it with the OPTIONS date and
        /// Set_Calendar_Periods_CL may replace it again with the calendar's SA date.
        /// </summary>
        DateTime DATE_RECEIVED = DateTime.Now.Date;

        /// <summary>
        /// Data layer built for the receive transfer type; it holds the record buffers, the READ_*
        /// import values, the error table and the return tables that every method here uses.
        /// </summary>
        ETDataLayer _data = new ETDataLayer(Transfer_Type.Receive);
        /// <summary>
        /// Passed to GetString when batch codes are read during validation, so that lookups and
        /// duplicate checks use the converted code.
        /// </summary>
        internal bool ConvertToUpper = true;

        /// <summary>
        /// Directory for the debug log; Import builds the log file path from it only when it is
        /// non-empty.
        /// </summary>
        public String ErrorLogPath { get { return _data.sErrorLogPath; } set { _data.sErrorLogPath = value; } }

        #region batches
        /// <summary>
        /// Empties both stores so batch and location entries from the previous line are not carried
        /// into the next one.
        /// </summary>
        private void GB_Clear_Store()
        {
            Gbstore.Clear_Table();
            Glstore.Clear_Table();
        }
        #endregion batches

        #region Creating the Serials Table
        /// <summary>
        /// Adds the four columns and the composite primary key only on the first call, using the
        /// WAREHOUSE column as the marker, then removes all rows, so every validation starts with
        /// no recorded serials or batches. The key LINE_NO, WAREHOUSE, STOCK_CODE, SERIAL_NO is
        /// what Rows.Find matches to detect a repeat.
        /// </summary>
        internal void Setup_Serials_Table()
        {
            if (!dtSerials.Columns.Contains("WAREHOUSE"))
            {
                dtSerials.Columns.Add("LINE_NO", typeof(Decimal));
                dtSerials.Columns.Add("WAREHOUSE", typeof(String));
                dtSerials.Columns.Add("STOCK_CODE", typeof(String));
                dtSerials.Columns.Add("SERIAL_NO", typeof(String));

                DataColumn[] dca = { dtSerials.Columns["LINE_NO"], dtSerials.Columns["WAREHOUSE"], dtSerials.Columns["STOCK_CODE"], dtSerials.Columns["SERIAL_NO"] };

                dtSerials.PrimaryKey = dca;
            }

            dtSerials.Clear();
        }

        #endregion Creating the Serials Table

        #region Validation

        /// <summary>
        /// Prepares a value for a DataTable.Select filter literal: null becomes empty and each
        /// single quote is doubled, so "AB'C" becomes "AB''C" and cannot close the quoted literal
        /// early.
        /// </summary>
        private static String Escape_Filter(String sValue)
        {
            return (sValue ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Public validation entry that neither locks the transfer header nor runs in direct mode;
        /// it returns the data layer's error table.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
        {
            return ValidateData(dsImport, sPathToProductionXML, false, false);
        }

        /// <summary>
        /// Validates in fixed stages, returning at the first header-level failure but collecting
        /// per-row errors across all lines. With bLock the header's ACTIVE flag is set to "Y" as a
        /// soft lock, which is undone here if any error is found; on success it stays set for
        /// Import to clear. Exceptions are written into the error table rather than thrown.
        /// </summary>
        DataTable ValidateData(DataSet dsImport, string sPathToProductionXML,
            bool bLock, bool bDirect)
        {
            try
            {
                // Run flags are reset first so that the error paths know whether this call changed
                // the header's ACTIVE flag.
                _data.LOCK_RECORDS = bLock;
                _data.CHANGED_ACTIVE_FLAG = false;
                _data.DIRECT = bDirect;
                // DIRECT_MULTI mirrors DIRECT; Update_WT_Dissec_Received_CL needs both to restart
                // journals per sending branch.
                _data.DIRECT_MULTI = _data.DIRECT;
                // Clears duplicate-detection keys left from any earlier run on this instance.
                Setup_Serials_Table();
                _data.InitialiseRequest(sPathToProductionXML);

                // Errors raised by InitialiseRequest stop validation before any record lookups are
                // made.
                if (_data.dtErrors.Rows.Count > 0)
                    return _data.GetReturnDT();

                // The system control record supplies the multi-location, multi-warehouse, costing
                // and job costing settings read below.
                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }

                // The ninth character of SA_SPARE flags multi-location stock; PadRight(9) keeps
                // Substring(8, 1) from throwing on shorter values, so "ABC" pads to nine
                // characters, reads a space and gives false.
                _data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);
                _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);
                // The calendar module is built with today's date and the data layer's connection;
                // Import later uses this same object for periods and delay records.
                sysCalendarModule = new SYCLDMOD.SYCLDMOD(_data.DEFAULT_OPERATOR, DateTime.Now.Date, _data.sqlInterface.dbConnection);
                sysCalendarModule.CLNDR_INITIALISE("ETWarehouseTransfer", "", sysCalendarModule.GetSaModuleCode(), "");
                bCheckAndDelayARModule = false;
                
                // When calendar periods are used, the re-ageing stored procedures for the SA
                // module must exist or validation stops here.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed() && !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                {
                    _data.WriteError("E117 - SYCLDMOD Could not find stored procedures for re-ageing SA transactions");
                    return _data.GetReturnDT();
                }

                // Only the first OPTIONS row is read; an empty table is an error.
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow drOptions = dsImport.Tables["OPTIONS"].Rows[0];

                // In direct mode the OPTIONS TRANSFER_TYPE is ignored and set to "R"; otherwise
                // the file must itself declare "R".
                if (_data.DIRECT)
                {
                    _data.READ_TRANSFER_TYPE = "R";
                }
                else
                {
                    _data.READ_TRANSFER_TYPE = drOptions.GetString("TRANSFER_TYPE");
                    if (_data.READ_TRANSFER_TYPE.CompareTo("R") != 0)
                    {
                        _data.WriteError("E101 This Import is not a Receipt", "OPTIONS");
                        return _data.GetReturnDT();
                    }
                }
                // Lets the data layer set up the values that depend on the transfer type before
                // any line is read.
                _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

                // Exactly one header row and at least one line row are required.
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

                // These option flags decide later whether batch and location rows are read from
                // the file or defaulted.
                _data.READ_LOCATIONS_PROVIDED = drOptions.GetString("LOCATIONS_PROVIDED");
                _data.READ_BATCHES_PROVIDED = drOptions.GetString("BATCHES_PROVIDED");
                _data.READ_TRANSACTION_TYPE = drOptions.GetString("TRANSACTION_TYPE");
                _data.READ_DATE_RECEIVED = drOptions.GetDateTime("DATE_RECEIVED");

                // Location rows are required only when multi-location is on and the file says
                // locations are provided; in other cases locations are defaulted later.
                if (_data.MULTI_LOCATION && (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0))
                {
                    if (dsImport.Tables["LOCATIONS"].Rows.Count < 1)
                    {
                        _data.WriteError("E105 No records in Import Locations", "LOCATIONS");
                        return _data.GetReturnDT();
                    }
                }

                // A date equal to the data layer's null date counts as missing.
                if (_data.READ_DATE_RECEIVED.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                {
                    _data.WriteError("E116 Date Received not specified", "OPTIONS");
                    return _data.GetReturnDT();
                }


                DataRow drHeader = dsImport.Tables["HEADER"].Rows[0];

                _data.READ_TRANSFER_NO = drHeader.GetString("TRANSFER_NO");

                // ValidStringField checks the transfer number against length 8 and whether
                // Find_Sawathea found it, and ValidField writes any message against the HEADER
                // table. Find_Sawathea also loads _data.sawathea, which the status checks below
                // read.
                if (!_data.ValidField(
                    _data.ValidStringField(
                        "E107 Transfer No.",
                        _data.READ_TRANSFER_NO,
                        8, _data.Find_Sawathea(_data.READ_TRANSFER_NO),
                        ref _data.sErrorMessage),
                    _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }

                // Header statuses 1, 5, 7 and 9 each block the receipt with the message shown; any
                // other status passes.
                if (_data.sawathea.STATUS == 1)
                {
                    _data.WriteError("E108 This Transfer has not been released", "HEADER");
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 5)
                {
                    _data.WriteError("E109 This Transfer has been sent", "HEADER");
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 7)
                {
                    _data.WriteError("E110 This Transfer has been fully received", "HEADER");
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 9)
                {
                    _data.WriteError("E111 This Transfer has been cancelled", "HEADER");
                    return _data.GetReturnDT();
                }

                _data.READ_TO_WAREHOUSE = drHeader.GetString("TO_WAREHOUSE");

                // Validates the destination warehouse against length 5 and loads it;
                // READ_WAREHOUSE is then set to it so batch lookups use the receiving warehouse.
                if (!_data.ValidField(
                    _data.ValidStringField(
                    "E112 To Warehouse",
                    _data.READ_TO_WAREHOUSE,
                    5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE),
                    ref _data.sErrorMessage),
                    _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }
                _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;

                _data.READ_TO_BRANCH = drHeader.GetString("TO_BRANCH");
                if (!_data.ValidField(
                    _data.ValidStringField("E113 To Branch",
                     _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH),
                      ref _data.sErrorMessage),
                      _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }

                // Transfers require multi-warehouse; this is checked after the header fields, so a
                // bad header field is reported instead of this.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E114 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                WHT_CREATE_J = (_data.READ_TRANSACTION_TYPE.CompareTo("J") == 0);

                // With calendar periods in use, the AR period matters too when journals are
                // created ("J") or costing is "A"; then the AR re-ageing procedures must also
                // exist.
                if(sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    bCheckAndDelayARModule = (WHT_CREATE_J || (_data.syscont.SO_COST.CompareTo("A") == 0));
                    if(bCheckAndDelayARModule && !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()))
                    {
                        _data.WriteError("E118 - SYCLDMOD Could not find stored procedures for re-ageing AR transactions");
                        return _data.GetReturnDT();
                    }
                }

                // Soft lock: reread the header, refuse if ACTIVE is already "Y", otherwise set it,
                // save, unlock and reread. CHANGED_ACTIVE_FLAG records that this run owns the flag
                // so every error path can reset it.
                if (_data.LOCK_RECORDS)
                {
                    _data.sawathea.Reread();

                    if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                    {
                        _data.sawathea.Unlock();
                        _data.WriteError("E115 Transfer was accessed by another user", "HEADER");
                        return _data.GetReturnDT();
                    }
                    _data.sawathea.ACTIVE = "Y";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FLAG = true;
                    _data.sawathea.Reread();
                }

                DataRow drLines;

                // Each line is checked on its own and errors carry its row index; processing
                // continues with the next line, so all line errors are reported in one pass.
                for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; i++)
                {
                    drLines = dsImport.Tables["LINES"].Rows[i]; 

                    // Every line must carry the header's transfer number; a mismatch skips all
                    // other checks for that line.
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
                        _data.READ_QTY_RECEIVED = drLines.GetDecimal("QTY_RECEIVED");

                        // Find_Sawatdet loads the stored detail line, which supplies the status,
                        // stock code and QTY_SENT used below.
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

                            // A detail status below 5 is an error except in direct mode, where the
                            // line is passed over with no error and no further checks; status 7 or
                            // more means already received; only statuses 5 and 6 go on.
                            if (_data.sawatdet.STATUS < 5) { if (!_data.DIRECT) _data.WriteError("E202 Line has not been released", "LINES", i); }
                            else if (_data.sawatdet.STATUS >= 7)
                                _data.WriteError("E203 Line has already been fully received", "LINES", i);
                            else
                            {
                                // A stock code mismatch is reported here and, unless the line is a
                                // "/C" comment line, again as E214 below.
                                bool boolStockCodeMatches = (_data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);
                                if (!boolStockCodeMatches)
                                {
                                    _data.WriteError("E204 - Stock Code does not match the code on Warehouse Transfer Details", "LINES", i);
                                }

                                // "/C" lines are comment lines; nothing beyond the transfer,
                                // status and code checks applies to them.
                                if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                                {
                                    if (boolStockCodeMatches )
                                    {
                                        // Validates the code against the receiving warehouse's
                                        // stock master, loading _data.samaster, whose decimal
                                        // places, location, type and allocation method drive the
                                        // checks that follow.
                                        if (_data.ValidField(
                                            _data.ValidStringField("E205 Stock Code",
                                                _data.READ_ITEM_CODE, 16, 
                                                _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE),
                                                ref _data.sErrorMessage),
                                            _data.sErrorMessage, "LINES", i))
                                        {
                                            // ALLOC_METHOD "P" sets GBI_IS_PERM, which changes how
                                            // batch locations are defaulted and checked in
                                            // Validate_Batch_Rows.
                                            _data.GBI_IS_PERM = (_data.samaster.ALLOC_METHOD.CompareTo("P") == 0);
                                            // The received quantity must be at least 0 and within
                                            // the limit HighestLimit derives from 8 and the item's
                                            // DECIMAL_PLACES, with that many decimals allowed.
                                            bool validDecimalFieldResult = _data.ValidField(
                                                    _data.ValidDecimalField("E206 Quantity Received",
                                                        _data.READ_QTY_RECEIVED, 0,
                                                        _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                                                        Convert.ToInt32(_data.samaster.DECIMAL_PLACES),
                                                        ref _data.sErrorMessage),
                                                    _data.sErrorMessage, "LINES", i);

                                            // Over-receipt gives E207 when the file's QTY_SENT
                                            // differs from the stored one and E208 when they
                                            // agree; either way the batch and location checks are
                                            // skipped. Example: stored sent 10, file sent 10,
                                            // received 12 gives E208.
                                            if (validDecimalFieldResult && (_data.READ_QTY_RECEIVED > _data.sawatdet.QTY_SENT))
                                            {
                                                if (_data.READ_QTY_SENT != _data.sawatdet.QTY_SENT)
                                                {
                                                    _data.WriteError("E207 Quantity Received greater than Quantity Sent on Warehouse Transfer Details", "LINES", i);
                                                }
                                                else
                                                {
                                                    _data.WriteError("E208 Quantity Received cannot be greater than Quantity Sent", "LINES", i);
                                                }

                                                validDecimalFieldResult = false;
                                            }

                                            // A zero quantity passes without batch or location
                                            // checks; Import skips such lines.
                                            if (validDecimalFieldResult && (_data.READ_QTY_RECEIVED != 0.0m))
                                            {
                                                // Batch-tracked path: with batches provided, child
                                                // BATCHES rows must exist and their accepted
                                                // quantities must add up to the line quantity.
                                                // Without batches provided nothing more is checked
                                                // here, since Import later takes the batches from
                                                // the dispatch details.
                                                if (_data.Locns_For_Batches())
                                                {
                                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                                    {

                                                        // LINES_BATCHES is a DataRelation in the import
                                                        // DataSet; the result is stored in the field that
                                                        // Validate_Batch_Rows iterates.
                                                        drBatches = drLines.GetChildRows("LINES_BATCHES");
                                                        if (drBatches.Length < 1)
                                                        {
                                                            _data.WriteError("E209 No associated record found in BATCHES table.", "LINES", i);
                                                        }
                                                        else
                                                        {
                                                            Decimal nBatches_Total = 0.0m;
                                                            // Rows rejected inside Validate_Batch_Rows are not
                                                            // added to the total, so a rejected batch row also
                                                            // produces E210 here.
                                                            Validate_Batch_Rows(dsImport, ref nBatches_Total);
                                                            if (nBatches_Total != _data.READ_QTY_RECEIVED)
                                                            {
                                                                _data.WriteError("E210 Total number of Batch Quantity does not match the Line Quantity.",
                                                                    "LINES", i);
                                                            }
                                                        }
                                                    }
                                                }

                                                else
                                                {
                                                    // Non-batch path: no stock batch is involved, so
                                                    // Validate_Locn_Rows compares a single location with
                                                    // the stock master's default location.
                                                    _data.GBI_IS_FOUND_PERM = false;
                                                    Decimal nLocns_Total = 0.0m;

                                                    // Location rows are read when the file says they are
                                                    // provided or when single-location is in use; under
                                                    // multi-location without provided rows the full
                                                    // quantity is taken as located.
                                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                                                    {
                                                        drLocns = drLines.GetChildRows("LINES_LOCATIONS");
                                                        if (drLocns.Length < 1)
                                                        {
                                                            // Multi-location needs explicit rows;
                                                            // single-location gets a generated row at the stock
                                                            // master's default location carrying the full line
                                                            // quantity, which Import later reads like any other
                                                            // row.
                                                            if (_data.MULTI_LOCATION)
                                                            {
                                                                _data.WriteError("E211 No Location provided.", "LINES", i);
                                                            }
                                                            else
                                                            {
                                                                DataRow drNewRowLocns = dsImport.Tables["LOCATIONS"].NewRow();
                                                                drNewRowLocns["TRANSFER_NO"] = _data.READ_TRANSFER_NO;
                                                                drNewRowLocns["LINE_NO"] = _data.READ_LINE_NO;
                                                                drNewRowLocns["BATCH"] = string.Empty;
                                                                drNewRowLocns["LOCATION"] = _data.samaster.LOCATION;
                                                                drNewRowLocns["QUANTITY"] = _data.READ_QTY_RECEIVED;
                                                                dsImport.Tables["LOCATIONS"].Rows.Add(drNewRowLocns);

                                                                // Reading the relation again picks up the row just
                                                                // added.
                                                                drLocns = drLines.GetChildRows("LINES_LOCATIONS");

                                                                if (drLocns.Length != 0)
                                                                    Validate_Locn_Rows(i, dsImport, ref nLocns_Total);
                                                            }

                                                        }
                                                        else
                                                        {
                                                            Validate_Locn_Rows(i, dsImport, ref nLocns_Total);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        nLocns_Total = _data.READ_QTY_RECEIVED;
                                                    }

                                                    // The accepted location quantities must equal the
                                                    // line quantity. Example: a line of 10 with rows of
                                                    // 6 and 3 totals 9 and gives E212.
                                                    if (nLocns_Total != _data.READ_QTY_RECEIVED)
                                                    {
                                                        _data.WriteError("E212 Total number of Location Quantity does not match the Line Quantity.",
                                                            "LINES", i);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _data.WriteError("E213 Quantity Received could not be validated - Stock Code not valid", "LINES", i);
                                        }
                                    }
                                    else
                                    {
                                        _data.WriteError("E214 Quantity Received could not be validated - Stock Code not match", "LINES", i);
                                    } //End code matches
                                }
                            }
                        }   // End sawatdet found
                    }   // End transfer numbers match
                }

                // With errors under lock, the ACTIVE flag set above is reset and the header
                // unlocked, so the transfer can be imported again.
                if (_data.LOCK_RECORDS && _data.iErrors > 0)
                {
                    if (_data.CHANGED_ACTIVE_FLAG)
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
                // The inner try keeps a failure during rollback or unlock from escaping; it is
                // logged as M902 and M903 instead.
                try
                {
                    // Rollback is done only under lock, the only case where this method writes the
                    // header.
                    if (_data.LOCK_RECORDS)
                        _data.sqlInterface.SqlRollBack();

                    _data.WriteError("M900 Receipt.ValidateData: Exception - " + ex.Message.ToString());
                    _data.WriteError("M901 Stack Trace: " + ex.StackTrace);

                    // Resets the header's ACTIVE flag only when this call set it, so a flag owned
                    // by another run is left alone.
                    if (_data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FLAG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }
                }
                catch (Exception exCatch)
                {
                    _data.WriteError("M902 Receipt.ValidateData: Exception (Catch) - " + exCatch.Message.ToString());
                    _data.WriteError("M903 Stack Trace: " + exCatch.StackTrace);
                }
            }

            // Building the return table is guarded too; if it fails, the raw error table is
            // returned.
            try
            {
                return _data.GetReturnDT();
            }

            catch (Exception exReturn)
            {
                _data.WriteError("M904 Receipt.ValidateData: Exception (Return) - " + exReturn.Message.ToString());
                _data.WriteError("M905 Stack Trace: " + exReturn.StackTrace);
                return _data.dtErrors;
            }
        }

       
        #region Batch Validation
        /// <summary>
        /// Checks each batch row of the current line in drBatches and returns the sum of accepted
        /// quantities in nBatches_Total. It relies on _data.samaster, the READ_* line values,
        /// GBI_IS_PERM and dtSerials set by ValidateData, and each branch sets drLocns before
        /// calling Validate_Locn_Rows. Unit items ("U") must have quantity 1 and a serial unused
        /// across the whole import; other batch codes need only be unique within the line.
        /// </summary>
        internal void Validate_Batch_Rows(DataSet dsImport, ref Decimal nBatches_Total)
        {
            nBatches_Total = 0.0m;
            Decimal nLocns_Total;
            int iBatchRow_In_dsImport;

            foreach(DataRow drBatchRow in drBatches)
            {
                BatchRow = drBatchRow;
                // The row's index in the BATCHES table, so errors point at the batch row rather
                // than at its line.
                iBatchRow_In_dsImport = dsImport.Tables["BATCHES"].Rows.IndexOf(BatchRow);

                // Batch codes are upper-cased when ConvertToUpper is set; description and expiry
                // are not imported and take empty and null-date values.
                _data.READ_BATCH_CODE = BatchRow.GetString("BATCH", ConvertToUpper);
                _data.READ_BATCH_DESC = string.Empty;
                _data.READ_BATCH_EXPIRY = _data.NEXUS_NULL_DATE;
                _data.READ_BATCH_QTY = BatchRow.GetDecimal("QUANTITY");

                _data.READ_BATCH_DESC = _data.READ_BATCH_DESC.Truncate(15);

                // An invalid batch quantity is reported but does not stop the row; only a bad
                // batch code (E251) skips it entirely.
                _data.ValidField(
                   _data.ValidDecimalField(
                   "E250 Batch Received Quantity",
                   _data.READ_BATCH_QTY,
                   _data.LowestLimit(0, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                   _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                   Convert.ToInt32(_data.samaster.DECIMAL_PLACES),
                   ref _data.sErrorMessage),
                   _data.sErrorMessage, "BATCHES", iBatchRow_In_dsImport);

                if (_data.ValidField(
                    _data.ValidStringField(
                        "E251 Batch/Serial Number",
                        _data.READ_BATCH_CODE, 15,
                        ref _data.sErrorMessage),
                    _data.sErrorMessage, "BATCHES", iBatchRow_In_dsImport))
                {
                    // Finds the location rows for this line and batch. Under single-location with
                    // none supplied, one is generated at the stock master's location, or at the
                    // stock batch's own location when ALLOC_METHOD is "P" and that batch already
                    // has a non-blank one.
                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                    {
                        drLocns = dsImport.Tables["LOCATIONS"]
                            .Select("TRANSFER_NO = '" + Escape_Filter(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString()
                            + " AND BATCH = '" + Escape_Filter(_data.READ_BATCH_CODE) + "'");

                        if (drLocns.Length < 1 && !(_data.MULTI_LOCATION))
                        {
                            DataRow drNewRowLocns = dsImport.Tables["LOCATIONS"].NewRow();
                            drNewRowLocns["TRANSFER_NO"] = _data.READ_TRANSFER_NO;
                            drNewRowLocns["LINE_NO"] = _data.READ_LINE_NO;
                            drNewRowLocns["BATCH"] = _data.READ_BATCH_CODE;
                            drNewRowLocns["LOCATION"] = _data.samaster.LOCATION;
                            if(_data.GBI_IS_PERM)
                            {
                                if (_data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE))
                                {
                                    if(_data.sabatch.LOCATION.Trim().CompareTo(string.Empty) != 0)
                                    {
                                        drNewRowLocns["LOCATION"] = _data.sabatch.LOCATION;
                                    }
                                }
                            }
                            drNewRowLocns["QUANTITY"] = _data.READ_BATCH_QTY;
                            dsImport.Tables["LOCATIONS"].Rows.Add(drNewRowLocns);
                            drLocns = dsImport.Tables["LOCATIONS"]
                                .Select("TRANSFER_NO = '" + Escape_Filter(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString()
                                + " AND BATCH = '" + Escape_Filter(_data.READ_BATCH_CODE) + "'"); 
                        }
                    }
                    else
                    {
                        // Multi-location without provided rows: no location rows are needed, and
                        // the quantity is taken as located below.
                        drLocns = null;
                    }
                    
                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                    {
                        if (dtSerials.Rows.Find(new Object[] { 0, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                        {

                            _data.WriteError("E252 Cannot receive stock with the same Serial Number more than once.",
                                "BATCHES", iBatchRow_In_dsImport);
                        }
                        else
                        {
                            dtSerials.Rows.Add(new Object[] { 0, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                            dtSerials.AcceptChanges();

                            // An existing stock batch holding any available, allocated or
                            // on-credit quantity means the serial is already in stock; E253 skips
                            // the row.
                            FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                            // GBI_IS_FOUND_PERM tells Validate_Locn_Rows to compare against the
                            // stock batch's own location instead of the stock master's.
                            _data.GBI_IS_FOUND_PERM = (FOUND && _data.GBI_IS_PERM);

                            if (FOUND)
                            {
                                if (_data.sabatch.AVAILABLE != 0.0m || _data.sabatch.ALLOCATED != 0.0m ||
                                    _data.sabatch.ON_CREDIT != 0.0m)
                                {
                                    _data.WriteError("E253 Serial Number already exists.", "BATCHES", iBatchRow_In_dsImport);
                                    continue;
                                }
                            }

                            // Unit items must arrive one per row; E254 skips the row so it is not
                            // totalled.
                            if(_data.READ_BATCH_QTY != 1)
                            {
                                _data.WriteError("E254 Received Quantity must be 1 for Unit Item.",
                                   "BATCHES", iBatchRow_In_dsImport);
                                continue;
                            }

                            nLocns_Total = 0.0m;

                            // Same location rule as for the line: rows are needed when provided or
                            // single-location, and otherwise the batch quantity counts as located.
                            if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                            {
                                if (drLocns.Length < 1)
                                {
                                    _data.WriteError("E255 No Location provided.",
                                        "BATCHES", iBatchRow_In_dsImport);
                                }
                                else
                                {
                                    Validate_Locn_Rows(iBatchRow_In_dsImport, dsImport, ref nLocns_Total);
                                }
                            }
                            else
                            {
                                nLocns_Total = _data.READ_BATCH_QTY;
                            }

                            // For a unit item the location total must equal its quantity of 1.
                            if(nLocns_Total != _data.READ_BATCH_QTY)
                            {
                                _data.WriteError("E256 Location Received Quantity must be 1 for Unit Item.",
                                        "BATCHES", iBatchRow_In_dsImport);
                            }

                            // Only rows that reach this point count toward the line total compared
                            // in ValidateData.
                            nBatches_Total = nBatches_Total + _data.READ_BATCH_QTY;
                        }
                    }
                    else
                    {
                        // ALLOC_METHOD "P" batch: two-dimensional items need a slash in the batch
                        // code, and the key includes the line number, so a batch may repeat across
                        // lines but not within one.
                        if (_data.GBI_IS_PERM)
                        {
                            string tmpBatch = _data.READ_BATCH_CODE;

                            if (_data.samaster.DIMENSIONS == 2)
                            {
                                // An invalid two-dimensional format skips the row with E257 before
                                // any duplicate check.
                                if (!Make_2D_Batch(ref tmpBatch))
                                {
                                    _data.WriteError("E257 Invalid format of 2 dimensional Batch.", "BATCHES", iBatchRow_In_dsImport);
                                    continue;
                                }
                            }

                            if (dtSerials.Rows.Find(new Object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                            {
                                _data.WriteError("E258 Duplicate Batch.", "BATCHES", iBatchRow_In_dsImport);
                            }
                            else
                            {

                                dtSerials.Rows.Add(new Object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                                dtSerials.AcceptChanges();

                                FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                                // For "P" batches any existing stock batch sets GBI_IS_FOUND_PERM,
                                // so a single receipt location must match that batch's location.
                                _data.GBI_IS_FOUND_PERM = (FOUND);

                                nLocns_Total = 0.0m;

                                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                                {
                                    if (drLocns.Length < 1)
                                    {
                                        _data.WriteError("E259 No Location provided.",
                                            "BATCHES", iBatchRow_In_dsImport);
                                    }
                                    else
                                    {
                                        Validate_Locn_Rows(iBatchRow_In_dsImport, dsImport, ref nLocns_Total);
                                    }
                                }
                                else
                                {
                                    nLocns_Total = _data.READ_BATCH_QTY;
                                }

                                if (nLocns_Total != _data.READ_BATCH_QTY)
                                {
                                    _data.WriteError("E260 Total number of Location Quantity does not match the Batch Quantity.",
                                            "BATCHES", iBatchRow_In_dsImport);
                                }

                                nBatches_Total = nBatches_Total + _data.READ_BATCH_QTY;
                            }
                        }
                        else
                        {
                            // Other batch items get the same duplicate and location checks, but an
                            // existing stock batch never forces its location because
                            // GBI_IS_FOUND_PERM is false.
                            if (dtSerials.Rows.Find(new Object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                            {
                                _data.WriteError("E261 Duplicate Batch.", "BATCHES", iBatchRow_In_dsImport);
                            }
                            else
                            {
                                dtSerials.Rows.Add(new Object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                                dtSerials.AcceptChanges();

                                FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                                _data.GBI_IS_FOUND_PERM = false;
                                nLocns_Total = 0.0m;

                                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                                {
                                    if (drLocns.Length < 1)
                                    {
                                        _data.WriteError("E262 No Location provided.",
                                            "BATCHES", iBatchRow_In_dsImport);
                                    }
                                    else
                                    {
                                        Validate_Locn_Rows(iBatchRow_In_dsImport, dsImport, ref nLocns_Total);
                                    }
                                }
                                else
                                {
                                    nLocns_Total = _data.READ_BATCH_QTY;
                                }

                                if (nLocns_Total != _data.READ_BATCH_QTY)
                                {
                                    _data.WriteError("E263 Total number of Location Quantity does not match the Batch Quantity.",
                                            "BATCHES", iBatchRow_In_dsImport);
                                }

                                nBatches_Total = nBatches_Total + _data.READ_BATCH_QTY;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks a two-dimensional batch code by the position of its first "/": index 7 is
        /// accepted as is; index 0 to 6 is accepted after the Insert extension is called once for
        /// each position from the slash index up to 6; no slash or a slash after index 7 is
        /// rejected. Example: "AB/12" has its slash at index 2, so Insert runs for i = 2 to 6, five
        /// times.
        /// </summary>
        internal Boolean Make_2D_Batch(ref String sBatch)
        {
            int i = sBatch.IndexOf("/");
            if (i >= 0)
            {
                if (i == 7)
                {
                    return true;
                }
                if (i <= 6)
                {
                    for (; i <= 6; i++)
                    {
                        sBatch = " ".Insert(sBatch, i + 1, 15);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion Batch Validation

        #region Location Validation
        /// <summary>
        /// Totals the rows in drLocns into nLocns_Total and reports bad rows against LOCATIONS. In
        /// single-location mode it first allows at most one row and requires it to match the stock
        /// batch's location, when GBI_IS_FOUND_PERM is set and that location is non-blank, or else
        /// the stock master's; these errors return before totalling, so the caller then sees a
        /// total of 0. iParentRowIndex is a LINES or BATCHES index depending on batch tracking.
        /// </summary>
        internal void Validate_Locn_Rows(int iParentRowIndex, DataSet dsImport, ref Decimal nLocns_Total)
        {
            nLocns_Total = 0.0m;
            int nRecords = drLocns.Length;
            int iLocnRow_In_dsImport;

            if (!_data.MULTI_LOCATION)
            {
                String TableTag = "LINES";
                // Errors name the BATCHES table for batch-tracked items because the caller then
                // passes a batch row index.
                if (_data.Locns_For_Batches()) { TableTag = "BATCHES"; }

                if (nRecords > 1)
                {
                    _data.WriteError("E270 Single Location in use - Cannot receive stock into more than one Location", TableTag, iParentRowIndex);
                    return;
                }

                if (nRecords > 0)
                {
                    _data.READ_LOCN_CODE = drLocns[0].GetString("LOCATION");
                    if(_data.GBI_IS_FOUND_PERM && _data.sabatch.LOCATION.Trim().CompareTo(string.Empty) != 0)
                    {
                        if (_data.READ_LOCN_CODE.CompareTo(_data.sabatch.LOCATION) != 0)
                        {
                            _data.WriteError("E271 Single Location in use - Receipt Location must match Stock Batch (" +
                                _data.sabatch.BATCH.TrimEnd(Array.Empty<Char>()) + ") default Location", TableTag, iParentRowIndex);
                            return;
                        }
                    }
                    else if (_data.READ_LOCN_CODE.CompareTo(_data.samaster.LOCATION) != 0)
                    {
                        _data.WriteError("E272 Single Location in use - Receipt Location must match Stock Master default Location", TableTag, iParentRowIndex);
                        return;
                    }

                }

            }

            // Uses the fields iLocnRow and LocnRow as the loop cursor.
            for (iLocnRow = 0; iLocnRow < nRecords; iLocnRow++)
            {
                LocnRow = drLocns[iLocnRow];
                iLocnRow_In_dsImport = dsImport.Tables["LOCATIONS"].Rows.IndexOf(LocnRow);

                _data.READ_LOCN_CODE = LocnRow.GetString("LOCATION");
                _data.READ_LOCN_QTY = LocnRow.GetDecimal("QUANTITY");

                // A blank location code is accepted without validation; only rows whose code is
                // blank or valid and whose quantity is above zero are totalled. Example: rows ("",
                // 2), ("A1", 3) and ("A2", -1) total 5.
                if (_data.READ_LOCN_CODE.IsBlank() || _data.ValidField(
                    _data.ValidStringField("E273 Location Code", _data.READ_LOCN_CODE, 15,
                    ref _data.sErrorMessage),
                    _data.sErrorMessage, "LOCATIONS", iLocnRow_In_dsImport))
                {
                    if(_data.READ_LOCN_QTY > 0.0m)
                    {
                        nLocns_Total = nLocns_Total + _data.READ_LOCN_QTY;
                    }
                }

                // Quantity range errors are reported per row but do not change the total already
                // added above.
                _data.ValidField(
                    _data.ValidDecimalField("E274 Location Received Quantity",
                    _data.READ_LOCN_QTY,
                    _data.LowestLimit(0, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                    _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                    Convert.ToInt32(_data.samaster.DECIMAL_PLACES),
                    ref _data.sErrorMessage),
                    _data.sErrorMessage, "LOCATIONS", iLocnRow_In_dsImport);
            }
        }
        #endregion Location Validation

        #endregion Validation

        #region Import

        /// <summary>
        /// Public entry that imports without direct mode; the returned DataSet carries the result
        /// tables or the errors.
        /// </summary>
        public DataSet Import(DataSet dsImport, string sPathToProductionXML)
        {
            return Import(dsImport, sPathToProductionXML, false);
        }
        
        /// <summary>
        /// Runs ValidateData with locking and returns its errors if any; otherwise posts every line
        /// inside one try block. Any exception rolls back through the SQL interface, resets the
        /// ACTIVE flag if this run set it and reinitialises the return tables before the error
        /// DataSet is returned. The debug log is written with File.WriteAllLines, which replaces
        /// the file each time, so it holds only the latest progress marker.
        /// </summary>
        internal DataSet Import(DataSet dsImport, string sPathToProductionXML, bool bDirect)
        {
            // The log file path is built only when ErrorLogPath is non-empty; every later debug
            // write tests the resulting path the same way.
            if (_data.sErrorLogPath.CompareTo(string.Empty) != 0)
            {
                _data.sErrorLogFile = Path.Combine(_data.sErrorLogPath, "ETWarehouseTransfers.log");
            }

            // ValidateData sets this back to true, because it is called with bLock true.
            _data.LOCK_RECORDS = false;

            try
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 950" });
                }

                // On success ValidateData leaves the header ACTIVE "Y" and CHANGED_ACTIVE_FLAG
                // true; the end of this method, Release_Transfer_CL or the catch block below
                // resets it.
                _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true, bDirect);
                if (_data.dtErrors.Rows.Count > 0)
                {
                    return _data.GetReturnDS();
                }
            }
            catch (Exception ex)
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 951" });
                }

                _data.WriteError("M950 Receipt.Import.ValidateData: Exception - " + ex.Message.ToString());
                _data.WriteError("M951 Stack Trace: " + ex.StackTrace);
                // Wraps the error table in a new DataSet for the caller.
                return new DataSet { Tables = { _data.dtErrors } };
            }

            try
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Import start" });
                }

                // Posting starts: the return tables are reset, then the tax engine is initialised;
                // a non-empty response array aborts the import through the catch block.
                _data.InitialiseReturnTables(true);
                Tax.Initialise(ref _data);
                string[] response;
                response = Tax.smtInitialise();
                if(response != null)
                {
                    if (response.Length > 0)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Tax.smtInitialise error" });
                        }
                        throw new Exception(response.ToString());
                    }
                }
                

                // Allocates the tax argument areas that Receive_To_SO_CL's tax calls use; they are
                // freed in reverse order at the end of a successful run.
                iTAXHEADERDATAAR = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                iTAXDETAILDATAAR = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);
                iTAXDETAILDEF1AR = Tax.sstArgAlloc(ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                iTAXTYPE = Tax.sstArgAlloc(ref Tax.taxType, Tax.dtTaxType);
                DataRow drOPTIONS = dsImport.Tables["OPTIONS"].Rows[0];

                // The OPTIONS date without its time becomes the posting date, before the calendar
                // may override it.
                DATE_RECEIVED = _data.READ_DATE_RECEIVED.Date;

                // Resets the delay error counters for SA, AR and, when job costing is installed,
                // JC, then sets periods; if that fails the transfer is released and the errors
                // returned without posting anything.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;
                    sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;
                    if (_data.syscont.JC_INSTALL.CompareTo("Y") == 0)
                    {
                        sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetJcModuleCodeNumber()] = 0;
                    }

                    if (!Set_Calendar_Periods_CL())
                    {
                        return Release_Transfer_CL();
                    }
                }

                // Clears and rereads each record buffer used by posting so nothing loaded during
                // validation carries over into the first line.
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

                // Journals start unallocated, so the first line needing one creates new journal
                // transactions.
                DR_JOURNAL = "";
                CR_JOURNAL = "";
                DR_JOURNAL_2 = "";
                CR_JOURNAL_2 = "";
                LAST_SEND_BRANCH = "";
                _data.UPD_STD_COST = false;
                // Counts lines reaching status 7 during this run; it is compared with the header's
                // DETAIL_LINES at the end.
                int iFullyReceivedCount = 0;

                int nLines = dsImport.Tables["LINES"].Rows.Count;
                DataRow drLines;
                // Lines are processed in file order; each line's key and quantities are copied
                // into READ_* fields that the helper methods read.
                for (int iLinesRow = 0; iLinesRow < nLines; iLinesRow++)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    {
                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() });
                    }

                    drLines = dsImport.Tables["LINES"].Rows[iLinesRow];

                    _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                    _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                    _data.READ_FROM_BRANCH = drLines.GetString("FROM_BRANCH");
                    _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                    _data.READ_QTY_SENT = drLines.GetDecimal("QTY_SENT");
                    _data.READ_QTY_RECEIVED = drLines.GetDecimal("QTY_RECEIVED");

                    // Comment lines are marked received and returned, with no stock posting.
                    if (_data.READ_ITEM_CODE.CompareTo("/C") == 0)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - comment line" });
                        }
                        
                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                        Mark_Line_Received_CL();
                        _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                        continue;
                    }

                    // Lines with a zero or negative quantity are skipped and keep their present
                    // status.
                    if (_data.READ_QTY_RECEIVED <= 0.0m) { continue; }

                    // Only detail lines at status 5 are posted; any other status is passed over
                    // without a message.
                    _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);

                    if (_data.sawatdet.STATUS == 5)
                    {
                        // Nothing was sent for this line, so it is simply marked received and
                        // counted.
                        if (_data.sawatdet.QTY_SENT == 0)
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Qty Sent is zero" });
                            }
                            _data.sawatdet.Reread();
                            Mark_Line_Received_CL();
                            if (_data.sawatdet.STATUS >= 7)
                                iFullyReceivedCount++;
                            _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                            continue;
                        }

                        _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);

                        // GBI_PASS_QTY first holds the received quantity for the FIFO batch
                        // created below; it is reset before the detail loop and then reused as a
                        // running total.
                        _data.GBI_PASS_QTY = _data.READ_QTY_RECEIVED;

                        // Batch-tracked: Gbstore gets one record per batch code and Glstore that
                        // batch's locations, linked through Gbstore.Counter.
                        if (_data.Locns_For_Batches())
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Locns_For_Batches is TRUE" });
                            }

                            GB_Clear_Store();
                            if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Batches_Provided = 'Y'" });
                                }

                                drBatches = drLines.GetChildRows("LINES_BATCHES");
                                foreach (DataRow drBatchRow in drBatches)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Batch: " + drBatchRow.GetString("BATCH") });
                                    }

                                    _data.READ_BATCH_CODE = drBatchRow.GetString("BATCH");
                                    _data.READ_BATCH_DESC = string.Empty;
                                    _data.READ_BATCH_EXPIRY = _data.NEXUS_NULL_DATE;
                                    _data.READ_BATCH_QTY = drBatchRow.GetDecimal("QUANTITY");

                                    if (_data.READ_BATCH_QTY > 0.0m)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Batch Quantity > 0" });
                                        }

                                        // A repeated batch code in the file is merged into one
                                        // store record by Update_Record instead of creating a
                                        // second.
                                        if (Gbstore.Find_Record(_data.READ_BATCH_CODE))
                                            Gbstore.Update_Record(_data.READ_BATCH_CODE, _data.READ_BATCH_QTY);
                                        else
                                            Gbstore.Create_Record(_data.READ_BATCH_CODE, _data.READ_BATCH_DESC,
                                                _data.READ_BATCH_EXPIRY, _data.READ_BATCH_QTY);

                                        // Location rows are matched by transfer, line and batch;
                                        // under multi-location without rows, the batch goes to the
                                        // stock master location with the store record's quantity.
                                        if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            {
                                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Location_Provide = 'Y'" });
                                            }

                                            drLocns = dsImport.Tables["LOCATIONS"]
                                                .Select("TRANSFER_NO = '" + Escape_Filter(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString()
                                                + " AND BATCH = '" + Escape_Filter(_data.READ_BATCH_CODE) + "'");

                                            foreach (DataRow drLocnRow in drLocns)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                {
                                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Location: " + drLocnRow.GetString("LOCATION") });
                                                }
                                                Glstore.Create_Record(Gbstore.Counter, drLocnRow.GetString("LOCATION"), drLocnRow.GetDecimal("QUANTITY"));
                                            }
                                        }
                                        else
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            {
                                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Location_Provide = 'N'" });
                                            }
                                            Glstore.Create_Record(Gbstore.Counter, _data.samaster.LOCATION, Gbstore.Qty);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Batches_Provided not 'Y'" });
                                }

                                // No batches in the file: the batches come from the detail records
                                // of type "D", tran type "W" for this transfer line, and zero
                                // quantities are skipped.
                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = "D";
                                _data.saextdet.TRAN_TYPE = "W";
                                _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                                // Scan pattern used throughout: Find GE positions on the first key
                                // at or after the probe, the loop stops at the first record whose
                                // key fields differ, and Find GT moves to the next record.
                                _data.saextdet.Find(ref FOUND, GE, 1);

                                if (FOUND && _data.sErrorLogFile.CompareTo(string.Empty) != 0) { File.WriteAllLines(_data.sErrorLogFile,
                                    new string[] { "Importing row: " + iLinesRow.ToString() + " - Load default batches" }); }

                                while (FOUND)
                                {
                                    FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                                    if (!FOUND) break;

                                    if (_data.saextdet.QUANTITY != 0.0m)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Load default Batch: " + _data.saextdet.BATCH });
                                        }

                                        // The batch's description and expiry are copied from the
                                        // receiving warehouse's stock batch if it exists, else
                                        // from the sending warehouse's, else left blank with the
                                        // null date.
                                        _data.sabatch.Clear();
                                        _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
                                        _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                        _data.sabatch.BATCH = _data.saextdet.BATCH;

                                        _data.sabatch.Find(ref FOUND, EQ, 1);
                                        if (!FOUND)
                                        {
                                            _data.sabatch.Clear();
                                            _data.sabatch.WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;
                                            _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                            _data.sabatch.BATCH = _data.saextdet.BATCH;

                                            _data.sabatch.Find(ref FOUND, EQ, 1);
                                        }

                                        if (FOUND)
                                            Gbstore.Create_Record(_data.sabatch.BATCH, _data.sabatch.DESCRIPTION,
                                                _data.sabatch.EXPIRY_DATE, _data.saextdet.QUANTITY);
                                        else
                                            Gbstore.Create_Record(_data.saextdet.BATCH, "", _data.NEXUS_NULL_DATE,
                                                _data.saextdet.QUANTITY);

                                        // Each default batch is placed at the stock master's
                                        // location.
                                        Glstore.Create_Record(Gbstore.Counter, _data.samaster.LOCATION, _data.saextdet.QUANTITY);
                                    }

                                    _data.saextdet.Find(ref FOUND, GT, 1);
                                }
                            }
                        }
                        else
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Locns_For_Batches is FALSE" });
                            }

                            // Not batch tracked: Glstore holds one record per location, each with
                            // pointer 0.
                            GB_Clear_Store();

                            if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || !(_data.MULTI_LOCATION))
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Locations_Provided is 'Y'" });
                                }

                                // Location rows for the whole line are taken, regardless of their
                                // batch column.
                                drLocns = dsImport.Tables["LOCATIONS"]
                                    .Select("TRANSFER_NO = '" + Escape_Filter(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString());

                                foreach (DataRow drLocnRow in drLocns)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() +
                                        " - Locatoin: " + drLocnRow.GetString("LOCATION") });
                                    }

                                    Glstore.Create_Record(0, drLocnRow.GetString("LOCATION"), drLocnRow.GetDecimal("QUANTITY"));
                                }
                            }
                            else
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Locations_Provided not 'Y'" });
                                }
                                // Multi-location without rows: the whole received quantity goes to
                                // the stock master's location.
                                Glstore.Create_Record(0, _data.samaster.LOCATION, _data.READ_QTY_RECEIVED);
                            }

                        }

                        // Reverses any type "I" receipt details already held under this line's
                        // detail keys before new ones are written, so the on-credit batch
                        // quantities are not counted twice.
                        _data.saextdet.Clear();
                        _data.saextdet.TYPE = "I";
                        _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
                        _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
                        _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;

                        _data.saextdet.Find(ref FOUND, GE, 1);
                        if (FOUND && _data.sErrorLogFile.CompareTo(string.Empty) != 0) { File.WriteAllLines(_data.sErrorLogFile,
                            new string[] { "Importing row: " + iLinesRow.ToString() + " - Remove previous entered receipt detail" }); }
                        while (FOUND)
                        {
                            FOUND = (_data.saextdet.LINE_NO == _data.DETFILE_LINE_NO);
                            if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.DETFILE_TRAN_NO) == 0);
                            if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.EXTDET_TRAN_TYPE) == 0);
                            if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                            if (!FOUND) break;

                            _data.saextdet.Reread();
                            if (_data.saextdet.QUANTITY != 0.0m)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Reverse SAEXTDET record: " + _data.saextdet.RECNUM.ToString()  });
                                }

                                if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                                {
                                    _data.sabatch.Reread();
                                    // The stock batch is deleted only when ALLOC_METHOD is not
                                    // "P", nothing is available or allocated, and the detail
                                    // quantity is at least ON_CREDIT; otherwise ON_CREDIT is
                                    // reduced. Example: ON_CREDIT 8 with a detail of 5 becomes 3;
                                    // ON_CREDIT 5 with a detail of 5 and nothing else held is
                                    // deleted.
                                    if (_data.samaster.ALLOC_METHOD.CompareTo("P") == 0 || _data.saextdet.QUANTITY < _data.sabatch.ON_CREDIT ||
                                        _data.sabatch.AVAILABLE != 0.0m || _data.sabatch.ALLOCATED != 0.0m)
                                    { _data.sabatch.ON_CREDIT = _data.sabatch.ON_CREDIT - _data.saextdet.QUANTITY; _data.sabatch.Save(); }
                                    else _data.sabatch.Delete();
                                }
                            }

                            _data.saextdet.Delete();
                            _data.saextdet.Find(ref FOUND, GT, 1);
                        }

                        // Batch-tracked items write or update one stock batch per Gbstore record,
                        // adding the received quantity to ON_CREDIT.
                        if (_data.Locns_For_Batches())
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Save Batches" });
                            }

                            // Clear here rewinds the store before the Next_Record walk over the
                            // records built above, unlike Clear_Table in GB_Clear_Store.
                            Gbstore.Clear();
                            while (Gbstore.Next_Record())
                            {
                                if (Gbstore.Qty > 0.0m)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() +
                                        " - Save Batches - Batch: " + Gbstore.Batch });
                                    }

                                    // SBL_Find_Next_Seq clears and repositions the sabatch buffer,
                                    // so it must run before the batch itself is loaded.
                                    Decimal nSblNextSeq = SBL_Find_Next_Seq();
                                    _data.sabatch.Clear();
                                    _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
                                    _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                    _data.sabatch.BATCH = Gbstore.Batch;

                                    _data.sabatch.Find(ref FOUND, EQ, 1);
                                    // An existing batch is reread; a new one gets its receipt
                                    // date, sequence, source, reference, expiry and a conversion
                                    // factor of 1. Both then take the receipt date as LAST_DATE
                                    // and gain the quantity on credit.
                                    if (FOUND)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                                + " - Save Batches - Batch: " + Gbstore.Batch + " - Reread" });
                                        }
                                        _data.sabatch.Reread();
                                    }
                                    else
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                                + " - Save Batches - Batch: " + Gbstore.Batch + " - Create" });
                                        }
                                        _data.sabatch.DESCRIPTION = Gbstore.Desc;
                                        _data.sabatch.DATE_RCVD = DATE_RECEIVED;
                                        _data.sabatch.RCVD_SEQ = nSblNextSeq;
                                        _data.sabatch.SOURCE = _data.BATCH_SOURCE;
                                        _data.sabatch.REFERENCE = _data.BATCH_REFERENCE;
                                        _data.sabatch.EXPIRY_DATE = Gbstore.Expiry;
                                        _data.sabatch.CONV_FACTOR = 1.0m;
                                    }
                                    _data.sabatch.LAST_DATE = DATE_RECEIVED;
                                    _data.sabatch.ON_CREDIT += Gbstore.Qty;

                                    // Unit items get a blank SERIAL_GROUP.
                                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                                    {
                                        _data.sabatch.SERIAL_GROUP = "";
                                    }

                                    _data.sabatch.Save();
                                }
                            }
                        }
                        else if (_data.syscont.SO_COST.CompareTo("F") == 0)
                        {
                            // FIFO costing without batch tracking: one new batch per line,
                            // numbered from the STOCK_BATCH_NO sequence and holding the whole
                            // received quantity on credit.
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) { 
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                + " - Save FIFO Batches" }); }
                            if (_data.GBI_PASS_QTY > 0.0m)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                + " - Save FIFO Batches - GBI_PASS_QTY > 0" });
                                }
                                Decimal nSblNextSeq = SBL_Find_Next_Seq();

                                // Draws numbers until one is not already a batch for this stock;
                                // the failed lookup leaves the buffer keyed by the new number, so
                                // the fields set below create it, and SBL_Write_Saextdet then
                                // copies this batch number into each detail.
                                FOUND = true;
                                while (FOUND)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                + " - Save FIFO Batches - Get unique Stock_Batch_No" });
                                    }
                                    _data.sabatch.Clear();
                                    _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
                                    _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                    _data.sabatch.BATCH = _data.ExecuteSqlETSysnumsNextNumber("STOCK_BATCH_NO");
                                    _data.sabatch.Find(ref FOUND, EQ, 1);
                                }

                                _data.sabatch.DATE_RCVD = DATE_RECEIVED;
                                _data.sabatch.RCVD_SEQ = nSblNextSeq;
                                _data.sabatch.SOURCE = _data.BATCH_SOURCE;
                                _data.sabatch.REFERENCE = _data.BATCH_REFERENCE;
                                _data.sabatch.LAST_DATE = DATE_RECEIVED;
                                _data.sabatch.CONV_FACTOR = 1.0m;
                                _data.sabatch.ON_CREDIT = _data.GBI_PASS_QTY;
                                _data.sabatch.Save();
                            }
                        }
                        
                        // Sub-line counter for the new detail records, starting at 0 and advanced
                        // by SBL_Write_Saextdet.
                        Decimal nNextLocationSeq = 0.0m;

                        // Walks Glstore in record order 3, writing a type "I" detail for each
                        // location with positive quantity; batch-tracked entries take the batch of
                        // the Gbstore record their pointer names, or blank if that record is not
                        // found.
                        Glstore.Set_Record_Order(3);
                        Glstore.Clear();

                        while (Glstore.Next_Record_Pointer())
                        {
                            if (Glstore.Qty > 0.0m)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() +
                                    " - Save Location: " + Glstore.Locn });
                                }
                                if (_data.Locns_For_Batches())
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() +
                                        " - Save Location (Locns_For_Batches true): " + Glstore.Locn });
                                    }
                                    if (Gbstore.Find_Record(Glstore.Pointer))
                                        SBL_Write_Saextdet(ref nNextLocationSeq, Gbstore.Batch, Glstore.Locn, Glstore.Qty, sysCalendarModule);
                                    else
                                        SBL_Write_Saextdet(ref nNextLocationSeq, String.Empty, Glstore.Locn, Glstore.Qty, sysCalendarModule);
                                }
                                else
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() +
                                        " - Save Location (Locns_For_Batches false): " + Glstore.Locn });
                                    }
                                    SBL_Write_Saextdet(ref nNextLocationSeq, String.Empty, Glstore.Locn, Glstore.Qty, sysCalendarModule);
                                }
                            }
                        }

                        // Stores the received quantity on the detail line and marks it "R".
                        _data.sawatdet.Reread();
                        _data.sawatdet.QTY_RECEIVED = _data.READ_QTY_RECEIVED;
                        _data.sawatdet.SEND_ALLOCATED = "R";
                        _data.sawatdet.Save();

                        // A partial receipt splits the line. Example: sent 10 and received 6
                        // leaves a new line of 4 awaiting receipt.
                        if (_data.sawatdet.QTY_RECEIVED != _data.sawatdet.QTY_SENT && _data.sawatdet.QTY_RECEIVED != 0.0m)
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Do_Split()" });
                            }
                            Do_Split();
                        }

                        // One "WT" movement is prepared per line; its unit cost is TRANSFER_VALUE
                        // divided by QTY_SENT, rounded to 4 places away from zero, using the
                        // values after any split. Example: value 100 over 8 sent gives 12.5.
                        _data.satrans.Clear();
                        _data.satrans.TYPE = "WT";
                        _data.satrans.DATE = DATE_RECEIVED;
                        _data.satrans.COST = Math.Round((_data.sawatdet.TRANSFER_VALUE / _data.sawatdet.QTY_SENT), 4, MidpointRounding.AwayFromZero);
                        _data.satrans.EXCHANGE_CODE = "LOC";
                        _data.satrans.EXCHANGE_RATE = 1.0m;
                        _data.satrans.REFERENCE = _data.sawathea.REFERENCE;
                        // A blank header reference is replaced by "RECEIPT".
                        if (_data.sawathea.REFERENCE.Trim().CompareTo(string.Empty) == 0)
                        {
                            _data.satrans.REFERENCE = "RECEIPT";
                        }
                        _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                        _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

                        // Checks the sales order link, then the job link; each may turn on selling
                        // straight away, and the job check runs second, so its settings replace
                        // the order's when both apply.
                        _data.DO_SELL_STRAIGHT_AWAY = false;

                        Check_If_Receive_To_SO_CL();
                        Check_If_Receive_To_JC_CL();

                        // Per-line accumulators; nCNSACCAN sums the stock-level cost adjustments
                        // passed later to GBI_Write_Adjustment_CL.
                        nFRICost = 0.0m;
                        _data.GBI_PASS_QTY = 0.0m;
                        Decimal nCNSACCAN = 0.0m;
                        Decimal nCNSAC_C_Adj = 0.0m;

                        // Clearing sabatch makes the first batch comparison in the loop fail, so
                        // the first record always loads its batch.
                        _data.sabatch.Clear();
                        _data.satrans.WAREHOUSE = _data.samaster.WAREHOUSE;
                        _data.satrans.CODE = _data.samaster.CODE;
                        // The receipt movement goes from status 0 to 1.
                        _data.satrans.FROM_STATUS = 0;
                        _data.satrans.TO_STATUS = 1;

                        // Converts each type "I" detail to type "P" with the final tran type and
                        // posts its effects on batch, location and stock master, selling straight
                        // away where set. The converted record no longer matches "I", so the Find
                        // GE at the end of each pass lands on the next unposted record.
                        _data.saextdet.Clear();
                        _data.saextdet.TYPE = "I";
                        _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
                        _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
                        _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;

                        _data.saextdet.Find(ref FOUND, GE, 1);
                        if (FOUND && _data.sErrorLogFile.CompareTo(string.Empty) != 0) { File.WriteAllLines(_data.sErrorLogFile,
                            new string[] { "Importing row: " + iLinesRow.ToString() + " - Change the INCOMING-IN trans to actual receipts" }); }

                        while (FOUND)
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Change IN-COMING trans - RN:" + _data.saextdet.RECNUM.ToString() });
                            }
                            FOUND = (_data.saextdet.LINE_NO == _data.DETFILE_LINE_NO);
                            if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.DETFILE_TRAN_NO) == 0);
                            if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.EXTDET_TRAN_TYPE) == 0);
                            if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                            if (!FOUND) break;

                            _data.saextdet.Reread();
                            _data.saextdet.TYPE = "P";
                            _data.saextdet.TRAN_TYPE = _data.EXTDET_FINAL_TYPE;
                            // The detail cost becomes the movement's unit cost times its quantity.
                            // Example: 12.5 × 4 gives 50.
                            _data.saextdet.COST = _data.satrans.COST * _data.saextdet.QUANTITY;
                            _data.saextdet.COST_ADJ_QTY = _data.saextdet.QUANTITY;
                            _data.saextdet.Save();

                            if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Change IN-COMING trans - Save batches" });
                                }
                                // If the buffer still holds this record's batch and the item is
                                // batch tracked, its quantity joins the current movement; if not,
                                // the batch is loaded, any movement just finished is sold, and a
                                // new movement starts with this record's quantity.
                                if (_data.sabatch.WAREHOUSE.CompareTo(_data.samaster.WAREHOUSE) == 0
                                    && _data.sabatch.STOCK_CODE.CompareTo(_data.samaster.CODE) == 0
                                    && _data.sabatch.BATCH.CompareTo(_data.saextdet.BATCH) == 0)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Change IN-COMING trans - sabatch in recod buffer" });
                                    }
                                    if (_data.Locns_For_Batches())
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Change IN-COMING trans - Locns_For_Batches true" });
                                        }

                                        _data.satrans.Reread();

                                        _data.satrans.QTY = _data.satrans.QTY + _data.saextdet.QUANTITY;
                                        if(_data.satrans.YEAR == 0.0m)
                                        {
                                            _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                                            _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                                        }
                                        _data.satrans.Save();
                                    }
                                } //sabatch in record buffer?
                                else
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Change IN-COMING trans - sabatch not in recod buffer" });
                                    }
                                   FOUND = _data.Find_Sabatch(_data.samaster.WAREHOUSE, _data.samaster.CODE, _data.saextdet.BATCH);

                                    if (_data.Locns_For_Batches())
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Change IN-COMING trans - Locns_For_Batches true" });
                                        }

                                        // On the first pass the prepared movement has no quantity,
                                        // so SBL_Sell_Satarns_CL writes nothing then.
                                        SBL_Sell_Satarns_CL();
                                        // With RECNUM 0 the next Save writes a new movement rather
                                        // than updating the last one.
                                        _data.satrans.RECNUM = 0;
                                        _data.satrans.QTY = _data.saextdet.QUANTITY;

                                        if (_data.satrans.YEAR == 0.0m)
                                        {
                                            _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                                            _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                                        }

                                        _data.satrans.Save();
                                    }
                                }
                                
                                // Rereads the batch before its costs and ON_CREDIT are changed.
                                _data.sabatch.Reread();
                                
                                // Three cases, repeated for the location and the stock master: no
                                // selling, the whole quantity is costed in; allocation, the whole
                                // quantity is costed in and up to the sell quantity moves from
                                // available to allocated; direct selling, only the part above the
                                // sell quantity is costed in. Example: a detail of 10 with 4 to
                                // sell allocates 4, or costs in 6 when sold directly.
                                if (!_data.DO_SELL_STRAIGHT_AWAY)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Change IN-COMING trans - Not DO_SELL_STRAIGHT_AWAY" });
                                    }

                                    _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY, _data.saextdet.COST / _data.saextdet.QUANTITY, ref nCNSAC_C_Adj);
                                }
                                else if (_data.SELL_IS_ALLOCATION)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Change IN-COMING trans - SELL_IS_ALLOCATION" });
                                    }

                                    _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY,
                                        _data.saextdet.COST / _data.saextdet.QUANTITY, ref nCNSAC_C_Adj);

                                    if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0.0m)
                                    {
                                        _data.sabatch.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                        _data.sabatch.AVAILABLE -= Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                    }
                                }
                                else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Change IN-COMING trans - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });
                                    }

                                    _data.Calc_New_Batch_Avg_Cost((_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY),
                                       _data.saextdet.COST / _data.saextdet.QUANTITY, ref nCNSAC_C_Adj);
                                }

                                // ON_CREDIT drops by the whole detail quantity in every case.
                                _data.sabatch.ON_CREDIT = _data.sabatch.ON_CREDIT - _data.saextdet.QUANTITY;
                                _data.sabatch.Save();
                            }

                            // The stock location key includes the batch only when the item is
                            // batch tracked.
                            Boolean SASTKLOC_FOUND = _data.Find_Sastkloc(_data.samaster.WAREHOUSE, _data.samaster.CODE, (_data.Locns_For_Batches() ? _data.saextdet.BATCH : String.Empty), _data.saextdet.LOCATION);
                            _data.sastkloc.Reread();

                            if (!_data.DO_SELL_STRAIGHT_AWAY)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Location - Not DO_SELL_STRAIGHT_AWAY" });
                                }
                                _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY;
                                _data.sastkloc.Save();
                            }
                            else if (_data.SELL_IS_ALLOCATION)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Location - SELL_IS_ALLOCATION" });
                                }
                                _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY;

                                if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0.0m)
                                {
                                    _data.sastkloc.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                }
                                _data.sastkloc.Save();
                            }
                            else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Location - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });
                                }
                                _data.sastkloc.QUANTITY += (_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                _data.sastkloc.Save();
                            }
                            else if (!SASTKLOC_FOUND)
                            {
                                // When the whole quantity goes straight to the buyer, the location
                                // record is only created if missing, with no quantity added.
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - SASTKLOC_FOUND is false" });
                                }
                                _data.sastkloc.Save();
                            }

                            // The original costs and on-hand quantity are kept for the cost change
                            // record written below.
                            _data.samaster.Reread();
                            Decimal nOriginalAverageCost = _data.samaster.AVERAGE_COST;
                            Decimal nOriginalLastCost = _data.samaster.LAST_COST;
                            Decimal nOriginalOnHand = _data.samaster.ON_HAND;

                            Decimal nQtyAdjusted = 0.0m;
                            // Reset so that only the stock-master adjustment is accumulated into
                            // nCNSACCAN.
                            nCNSAC_C_Adj = 0.0m;
                            if (!_data.DO_SELL_STRAIGHT_AWAY)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                +" - SAMASTER - Not DO_SELL_STRAIGHT_AWAY" });
                                }
                                    _data.Calc_New_Stock_Avg_Cost(_data.saextdet.QUANTITY, _data.saextdet.COST / _data.saextdet.QUANTITY, 
                                    _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                nQtyAdjusted = _data.saextdet.QUANTITY;
                                nCNSACCAN = nCNSACCAN + nCNSAC_C_Adj;
                            }
                            else if (_data.SELL_IS_ALLOCATION)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - SAMASTER - SELL_IS_ALLOCATION" });
                                }

                                _data.Calc_New_Stock_Avg_Cost(_data.saextdet.QUANTITY, _data.saextdet.COST / _data.saextdet.QUANTITY, _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                nQtyAdjusted = _data.saextdet.QUANTITY;
                                if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0.0m)
                                {
                                    _data.samaster.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                    _data.samaster.AVAILABLE -= Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                }
                                nCNSACCAN = nCNSACCAN + nCNSAC_C_Adj;
                            }
                            else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - SAMASTER - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });
                                }

                                _data.Calc_New_Stock_Avg_Cost((_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY), 
                                    _data.saextdet.COST / _data.saextdet.QUANTITY, 
                                _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                nQtyAdjusted = (_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                nCNSACCAN = nCNSACCAN + nCNSAC_C_Adj;
                            }
                            else
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - SAMASTER - ELSE" });
                                }

                                // Whole quantity sold straight away: only the last cost is
                                // updated, as unit cost times COSTING_UNIT, and the standard cost
                                // follows it when UPD_STD_COST is set and the two differ. Example:
                                // unit cost 2.5 and costing unit 10 give a last cost of 25.
                                _data.samaster.PREV_LAST_COST = _data.samaster.LAST_COST;
                                _data.samaster.LST_COST_CHANGE = DateTime.Now.Date;
                                _data.samaster.LAST_COST = (_data.saextdet.COST / _data.saextdet.QUANTITY) * _data.samaster.COSTING_UNIT;
                                if (_data.UPD_STD_COST && (_data.samaster.LAST_COST != _data.samaster.STANDARD_COST))
                                {
                                    _data.samaster.PREV_STD_COST = _data.samaster.STANDARD_COST;
                                    _data.samaster.STD_COST_CHANGE = DateTime.Now.Date;
                                    _data.samaster.STANDARD_COST = _data.samaster.LAST_COST;
                                }
                                nQtyAdjusted = 0.0m;
                            }
                            _data.samaster.Save();

                            // A cost change record is written only when Write_Cost_Change reports
                            // a change; its quantity is what was costed in, which is zero in the
                            // last case.
                            if (_data.Write_Cost_Change(nOriginalAverageCost, _data.samaster.AVERAGE_COST, nOriginalLastCost, _data.samaster.LAST_COST, sysCalendarModule))
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " Write_Cost_Change" });
                                }
                                _data.sacstchg.TRAN_TYPE = _data.CSTCHG_TRAN_TYPE;
                                _data.sacstchg.CHG_TYPE = "I";
                                _data.sacstchg.TRAN_NO = _data.DETFILE_TRAN_NO;
                                _data.sacstchg.LINE_NO = _data.DETFILE_LINE_NO;
                                _data.sacstchg.ON_HAND = nOriginalOnHand;
                                _data.sacstchg.QUANTITY = nQtyAdjusted;
                                _data.sacstchg.COST = nQtyAdjusted * (_data.saextdet.COST / _data.saextdet.QUANTITY);
                                _data.sacstchg.Save();
                            }

                            // Selling straight away: moves up to the remaining sell quantity from
                            // this receipt detail to a detail on the order or job. The record
                            // number, batch, location, quantity and cost are kept because the
                            // buffer is reused for the search.
                            if (_data.DO_SELL_STRAIGHT_AWAY && _data.QTY_TO_SELL_STRAIGHT_AWAY > 0.0m)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) { 
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 100" }); 
                                }

                                Int32 nIN_RECNUM = _data.saextdet.RECNUM;
                                String sIN_BATCH = _data.saextdet.BATCH;
                                String sIN_LOCN = _data.saextdet.LOCATION;
                                Decimal nOrdinal_Qty = _data.saextdet.QUANTITY;
                                Decimal nOrdinal_Cost = _data.saextdet.COST;

                                // Only part of this detail is sold, so its cost is prorated.
                                // Example: quantity 10 costing 50 with 4 to sell gives 20.
                                if (_data.saextdet.QUANTITY > _data.QTY_TO_SELL_STRAIGHT_AWAY)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 101" });
                                    }
                                    nOrdinal_Cost = (_data.saextdet.COST / _data.saextdet.QUANTITY) * _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                    nOrdinal_Qty = _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                }

                                // Allocation uses stock cost instead: batch cost for batch-tracked
                                // or FIFO items, otherwise standard cost when costing is "S",
                                // otherwise average cost, each divided by COSTING_UNIT and
                                // multiplied by the quantity.
                                if (_data.SELL_IS_ALLOCATION)
                                {
                                    if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 102" });
                                        }
                                        nOrdinal_Cost = (_data.sabatch.COST / _data.samaster.COSTING_UNIT) * nOrdinal_Qty;
                                    }
                                    else
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 103" });
                                        }
                                        if (_data.syscont.SO_COST.CompareTo("S") == 0)
                                        {
                                            nOrdinal_Cost = (_data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT) * nOrdinal_Qty;
                                        }
                                        else
                                        {
                                            nOrdinal_Cost = (_data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT) * nOrdinal_Qty;
                                        }
                                    }
                                }

                                // Looks for an existing "D" detail on the selling document at the
                                // same location, and with the same batch when batches or FIFO
                                // apply, to add this quantity to.
                                int nDetailFound = 0;
                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = "D";
                                _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;

                                _data.saextdet.Find(ref FOUND, GE, 1);
                                if(FOUND && _data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 104" });
                                }

                                while (FOUND)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                            + " - Debug PT: 104.1 - RN: " + _data.saextdet.RECNUM.ToString()
                                        });
                                    }

                                    FOUND = (_data.saextdet.LINE_NO == _data.SELL_EXTDET_LINE_NO);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.SELL_EXTDET_TRAN_NO) == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.SELL_EXTDET_TRAN_TYPE) == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                                    if (!FOUND) break;
                                    // Try to add these qty to a record with the same location
                                    if (_data.saextdet.LOCATION.CompareTo(sIN_LOCN) == 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        {
                                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                            + " - Debug PT: 104.2 - RN: " + _data.saextdet.RECNUM.ToString()
                                        });
                                        }
                                        if (_data.saextdet.BATCH.CompareTo(sIN_BATCH) == 0
                                            || (!_data.Locns_For_Batches() && _data.syscont.SO_COST.CompareTo("F") != 0))
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            {
                                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                            + " - Debug PT: 104.3 - RN: " + _data.saextdet.RECNUM.ToString()
                                        });
                                            }

                                            // In non-allocation mode, when GetPeriodDifference
                                            // from the detail's period to the current SA period is
                                            // negative or the detail is audited, it is first
                                            // copied out: one new type "A", tran type "N" record
                                            // keeping its values, then another with IN_OUT "I" in
                                            // the current period; the original is refetched by
                                            // record number and moved to the current period before
                                            // the quantity is added.
                                            if (!_data.SELL_IS_ALLOCATION &&
                                                (sysCalendarModule.GetPeriodDifference((int)_data.saextdet.PERIOD, (int)_data.saextdet.YEAR, 
                                                    sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR) < 0 ||
                                                    _data.saextdet.AUDITED.CompareTo("Y") == 0))
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                {
                                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                        + " - Debug PT: 104.4 - RN: " + _data.saextdet.RECNUM.ToString()
                                    });
                                                }

                                                int RECNUM = _data.saextdet.RECNUM;
                                                _data.saextdet.RECNUM = 0;
                                                _data.saextdet.TYPE = "A";
                                                _data.saextdet.TRAN_TYPE = "N";
                                                _data.saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                                                _data.saextdet.TRAN_NO = string.Empty;
                                                _data.saextdet.LINE_NO = 0.0m;
                                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                                _data.saextdet.Save();

                                                _data.saextdet.RECNUM = 0;
                                                _data.saextdet.IN_OUT = "I";
                                                _data.saextdet.DUPLICATED = "R";
                                                _data.saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                                                _data.saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                                                _data.saextdet.AUDITED = string.Empty;
                                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                                _data.saextdet.Save();

                                                _data.saextdet.Clear();
                                                _data.saextdet.RECNUM = RECNUM;
                                                _data.saextdet.Find(ref FOUND, EQ, 0);
                                                _data.saextdet.Reread();
                                                _data.saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                                                _data.saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                                                _data.saextdet.AUDITED = string.Empty;
                                            }
                                            else
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                {
                                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                                + " - Debug PT: 104.5 - RN: " + _data.saextdet.RECNUM.ToString()
                                            });
                                                }
                                                _data.saextdet.Reread();
                                            }
                                            // Adds the sold portion to the matched detail and
                                            // stamps it with the SA date.
                                            _data.saextdet.DUPLICATED = "R";
                                            _data.saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                                            _data.saextdet.QUANTITY = _data.saextdet.QUANTITY + nOrdinal_Qty;
                                            _data.saextdet.COST = _data.saextdet.COST + nOrdinal_Cost;
                                            _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                            _data.saextdet.Save();

                                            nDetailFound = 1;
                                            // Stops the scan once the quantity has been merged.
                                            FOUND = false;
                                        }
                                    } // Ends location match check
                                    if (nDetailFound > 0) break;
                                    _data.saextdet.Find(ref FOUND, GT, 1);
                                }

                                // Create a seperate record
                                if (nDetailFound == 0)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    {
                                        File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 105" });
                                    }
                                    Decimal nNextSub_Line;
                                    nNextSub_Line = 1.0m;
                                    _data.saextdet.Clear();
                                    _data.saextdet.TYPE = "D";
                                    _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                    _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                    _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;
                                    _data.saextdet.SUB_LINE = 9999;

                                    _data.saextdet.Find(ref FOUND, LE, 1);
                                    if (FOUND) FOUND = (_data.saextdet.LINE_NO == _data.SELL_EXTDET_LINE_NO);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.SELL_EXTDET_TRAN_NO) == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.SELL_EXTDET_TRAN_TYPE) == 0);
                                    if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                                    if (FOUND) nNextSub_Line = _data.saextdet.SUB_LINE + 1;

                                    // The new record starts as a copy of the receipt detail,
                                    // refetched by number, and is retargeted as an "O" detail on
                                    // the selling document.
                                    _data.saextdet.Clear();
                                    _data.saextdet.RECNUM = nIN_RECNUM;
                                    _data.saextdet.Find(ref FOUND, EQ, 0);
                                    _data.saextdet.RECNUM = 0;
                                    _data.saextdet.TYPE = "D";
                                    _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                    _data.saextdet.IN_OUT = "O";
                                    _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                    _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;
                                    _data.saextdet.SUB_LINE = nNextSub_Line;
                                    _data.saextdet.QUANTITY = nOrdinal_Qty;
                                    _data.saextdet.COST = nOrdinal_Cost;
                                    _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                    _data.saextdet.Save(); 
                                }

                                // Lowers the remaining sell quantity and adds the cost to nFRICost
                                // for the order or job.
                                _data.QTY_TO_SELL_STRAIGHT_AWAY = _data.QTY_TO_SELL_STRAIGHT_AWAY - nOrdinal_Qty;
                                nFRICost = nFRICost + nOrdinal_Cost;

                                // Refetches the receipt detail so the key below continues from it.
                                _data.saextdet.Clear();
                                _data.saextdet.RECNUM = nIN_RECNUM;
                                _data.saextdet.Find(ref FOUND, EQ, 0);
                            }

                            // Running total of posted quantities, used for the single non-batch
                            // movement.
                            _data.GBI_PASS_QTY = _data.GBI_PASS_QTY + _data.saextdet.QUANTITY;

                            // Sets the type back to "I" in the buffer and finds GE from this key;
                            // the current record is now "P", so the next unposted "I" record is
                            // found.
                            _data.saextdet.RECNUM = 0;
                            _data.saextdet.TYPE = "I";
                            _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;

                            _data.saextdet.Find(ref FOUND, GE, 1);
                        }

                        // The non-batch movement is saved once, with the total quantity.
                        if (!_data.Locns_For_Batches())
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) { 
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() 
                            + " - Debug PT: 106" }); 
                            }

                            _data.satrans.QTY = _data.GBI_PASS_QTY;
                            if (_data.satrans.YEAR == 0.0m)
                            {
                                _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                                _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                            }
                            _data.satrans.Save();
                        }

                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) { File.WriteAllLines(_data.sErrorLogFile,
                            new string[] { "Importing row: " + iLinesRow.ToString() + " - Debug PT: 107" }); }
                        // Sells the last movement built in the loop, when selling straight away
                        // without allocation.
                        SBL_Sell_Satarns_CL();

                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                            + " - Debug PT: 108" });
                        }
                        // Applies the accumulated stock-level adjustment for this line.
                        GBI_Write_Adjustment_CL(nCNSACCAN, _data.samaster.WAREHOUSE,
                                   _data.DETFILE_TRAN_NO, _data.DETFILE_LINE_NO, ref nCNSAC_C_Adj, sysCalendarModule);

                        // Sales order link: posts to the order line when selling, then lowers its
                        // WH_TRANSFER_QTY by the quantity sent, but only if the sodetail buffer
                        // holds the header's order line.
                        if (!_data.sawathea.SO_NUMBER.IsBlank())
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Debug PT: 109" });
                            }

                            if (_data.DO_SELL_STRAIGHT_AWAY)
                            {
                                Receive_To_SO_CL();
                            }

                            if(_data.sodetail.RECNUM != 0 &&
                                _data.sodetail.ORDER_NO.CompareTo(_data.sawathea.SO_NUMBER) == 0 &&
                                _data.sodetail.LINE_NO == _data.sawathea.SO_JOB_LINE)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Debug PT: 110" });
                                }
                                _data.sodetail.Reread();
                                _data.sodetail.WH_TRANSFER_QTY = _data.sodetail.WH_TRANSFER_QTY - _data.sawatdet.QTY_SENT;
                                _data.sodetail.Save();
                            }
                        }

                        // Job link: same pattern, matching job, cost head and line.
                        if (!_data.sawathea.JOB_NO.IsBlank())
                        {
                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            {
                                File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Debug PT: 111" });
                            }

                            if (_data.DO_SELL_STRAIGHT_AWAY)
                            {
                                Receive_To_JC_CL(sysCalendarModule);
                            }

                            if (_data.jcdetail.RECNUM != 0 &&
                                _data.jcdetail.JOB_NO.CompareTo(_data.sawathea.JOB_NO) == 0 &&
                                _data.jcdetail.COST_HEAD.CompareTo(_data.sawathea.COST_HEAD) == 0 &&
                                _data.jcdetail.LINE == _data.sawathea.SO_JOB_LINE)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                {
                                    File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                                    + " - Debug PT: 112" });
                                }

                                _data.jcdetail.Reread();
                                _data.jcdetail.WH_TRANSFER_QTY = _data.jcdetail.WH_TRANSFER_QTY - _data.sawatdet.QTY_SENT;
                                _data.jcdetail.Save();
                            }
                        }

                        // The sent quantity and transfer value leave the in-transit totals of the
                        // receiving stock master; after a split these are the received portion
                        // only.
                        _data.samaster.WH_TRANSFER_IN = _data.samaster.WH_TRANSFER_IN - _data.sawatdet.QTY_SENT;
                        _data.samaster.IN_TRANSIT_QTY = _data.samaster.IN_TRANSIT_QTY - _data.sawatdet.QTY_SENT;
                        _data.samaster.IN_TRANSIT_COST = _data.samaster.IN_TRANSIT_COST - _data.sawatdet.TRANSFER_VALUE;
                        _data.samaster.Save();

                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                            + " - Debug PT: 113" });
                        }

                        // AR journals are written only when something was received.
                        if (_data.sawatdet.QTY_RECEIVED != 0.0m)
                        {
                            Update_WT_Dissec_Received_CL(sysCalendarModule);
                        }

                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) 
                        { File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString() 
                        + " - Debug PT: 114" }); }
                        // Marks the line received and counts it toward the fully-received test.
                        Mark_Line_Received_CL();
                        if (_data.sawatdet.STATUS >= 7)
                            iFullyReceivedCount++;

                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLinesRow.ToString()
                            + " - Debug PT: 115" });
                        }
                        _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                    }
                }

                // Clears ACTIVE on any journals created, which were marked "Y" while calendar
                // periods are in use.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    Set_Artrans_Active_N();
                
                // Fully received if this run counted at least as many received lines as the header
                // has; otherwise every detail line is scanned, stopping at the first below status
                // 7. Example: 3 lines, 2 counted now and the third received earlier, so the scan
                // finds all at 7.
                Boolean blnFullyReceived = ((Decimal) iFullyReceivedCount >= _data.sawathea.DETAIL_LINES);

                if (!blnFullyReceived)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    {
                        File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 116" });
                    }
                    blnFullyReceived = true;
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 117" });
                        }
                        FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                        if (!FOUND) break;
                        blnFullyReceived = (_data.sawatdet.STATUS >= 7);
                        if (!blnFullyReceived) break;
                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }

                }
                
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 118" });
                }
                // The header is reread; status 7 is set only when fully received, FIRST_RECEIVED
                // only when still the null date, LAST_RECEIVED on every receipt.
                _data.sawathea.Reread();

                if (blnFullyReceived)
                    _data.sawathea.STATUS = 7;

                if (_data.sawathea.FIRST_RECEIVED.Date.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                    _data.sawathea.FIRST_RECEIVED= DATE_RECEIVED;

                _data.sawathea.LAST_RECEIVED = DATE_RECEIVED;

                // Releases the soft lock taken in ValidateData.
                _data.sawathea.ACTIVE = "N";
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.CHANGED_ACTIVE_FLAG = false;

                // Removes this run's delay records and re-ages transactions.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                    sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
                }

                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 119" });
                }
                // Adds the header row to the returned SAWATHEA table.
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);

                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 120" });
                }
                Tax.sstArgFree(iTAXTYPE, ref Tax.taxType, Tax.dtTaxType);
                Tax.sstArgFree(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgFree(iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData);
                Tax.sstArgFree(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);
            }


            catch (Exception ex)
            {
                // Error path: rolls back, resets the ACTIVE flag if this run owns it and
                // reinitialises the return tables; its own failure is logged as M954 and M955.
                try
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0) { File.WriteAllLines(_data.sErrorLogFile,
                        new string[] { " - Debug PT: 952" }); }
                    _data.sqlInterface.SqlRollBack();

                    _data.WriteError("M952 Receipt.Import: Exception - " + ex.Message.ToString());
                    _data.WriteError("M953 Stack Trace: " + ex.StackTrace);

                    if (_data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FLAG)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        {
                            File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 953" });
                        }
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }

                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    {
                        File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 954" });
                    }
                    _data.InitialiseReturnTables(true);
                }

                catch (Exception exCatch)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    {
                        File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 955" });
                    }
                    _data.WriteError("M954 Receipt.Import: Exception (Catch) - " + exCatch.Message.ToString());
                    _data.WriteError("M955 Stack Trace: " + exCatch.StackTrace);
                }
            }

            // Returns the result DataSet; if building it fails, a DataSet holding only the error
            // table is returned.
            try
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 956" });
                }
                return _data.GetReturnDS();
            }

            catch (Exception exReturn)
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                {
                    File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 957" });
                }
                _data.WriteError("M956 Receipt.Import: Exception (Return) - " + exReturn.Message.ToString());
                _data.WriteError("M957 Stack Trace: " + exReturn.StackTrace);
                return new DataSet { Tables = { _data.dtErrors } };
            }
        }

        /// <summary>
        /// Sets the SA and, when needed, AR and JC posting periods for DATE_RECEIVED, creating a
        /// delay end-of-period record for each non-future period. It retries from the top whenever
        /// the module says a delay record was not created. Any fatal condition returns false with
        /// an error, deleting delay records already made. On success DATE_RECEIVED becomes the
        /// calendar's SA date.
        /// </summary>
        private Boolean Set_Calendar_Periods_CL()
        {
            int nReturn_Ind;
            int nDelayState;

            while (true)
            {
                sysCalendarModule.CLNDR_INITIALISE_VARIABLES();

                nReturn_Ind = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), false, DATE_RECEIVED.Date);

                // A positive return is an error unless it equals the calendar's error-date code.
                if (nReturn_Ind > 0 && nReturn_Ind != sysCalendarModule.GetCalendarErrorDateCode())
                {
                    _data.WriteError("E280 SYCLDMOD Error setting date & period for SA module - " +
                                sysCalendarModule.CLNDR_RET_MSGS);
                    return false;
                }

                // A future SA period stores its started year and period instead of creating a
                // delay record.
                if (sysCalendarModule.CLNDR_SA_FUT)
                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());

                if (!sysCalendarModule.CLNDR_SA_FUT)
                {
                    nDelayState = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(),
                        sysCalendarModule.CLENDAR_SA_PERIOD,
                        sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                    if(sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(nDelayState))
                    {
                        _data.WriteError("E281 SYCLDMOD Error creating delay EOP record for SA module - " +
                                        sysCalendarModule.CLNDR_RET_MSGS);
                        return false;
                    }
                    if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                    {
                        continue;
                    }
                }
                
                // The posting date follows the SA date the calendar chose.
                DATE_RECEIVED = sysCalendarModule.CLNDR_SA_DATE.Value.Date;

                if(bCheckAndDelayARModule)
                {
                    nReturn_Ind = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetDrModuleCodeNumber(), true, DATE_RECEIVED.Date);

                    // Any positive return for AR ends here: the period difference only picks the
                    // message, and even the last branch fails.
                    if(nReturn_Ind > 0)
                    {
                        sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] = sysCalendarModule.GetPeriodDifference(
                            sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR,
                            sysCalendarModule.CLNDR_MDL_PERIOD[sysCalendarModule.GetSaModuleCodeNumber()], sysCalendarModule.CLNDR_MDL_FIN_YEAR[sysCalendarModule.GetSaModuleCodeNumber()]);
                        // By the messages: below -1 means SA is more than one period ahead of AR;
                        // -1 with SA future is treated the same; above 0 means AR is ahead; 0 with
                        // AR future means AR has closed.
                        if ((sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] < -1))
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E282 SYCLDMOD SA Period is more than 1 Period ahead of AR");
                            return false;
                        }
                        else if ((sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] == -1)
                                && sysCalendarModule.CLNDR_SA_FUT)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E283 SYCLDMOD SA Period has closed - It's considered now > 1 Period ahead of AR");
                            return false;
                        }
                        else if (sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] > 0)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E284 SYCLDMOD AR Period is ahead of SA");
                            return false;
                        }
                        else if ((sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetDrModuleCodeNumber()] == 0)
                                && sysCalendarModule.CLNDR_DR_FUT)
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E285 SYCLDMOD AR Period has closed - It's considered now ahead of SA");
                            return false;
                        }
                        else
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E286 SYCLDMOD Error setting AR Period - Reason unknown");
                            return false;
                        }
                    }

                    // Same future and delay logic for AR, deleting delay records already made
                    // before a retry.
                    if (sysCalendarModule.CLNDR_DR_FUT)
                        sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());

                    if (!sysCalendarModule.CLNDR_DR_FUT)
                    {
                        nDelayState = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(),
                           sysCalendarModule.CLENDAR_DR_PERIOD,
                           sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(nDelayState))
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E287 SYCLDMOD Error creating delay EOP record for AR module - " +
                                            sysCalendarModule.CLNDR_RET_MSGS);
                            return false;
                        }
                        if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            continue;
                        }
                    }
                }

                // JC only when installed and the transfer names a job: JC must not be future, must
                // sit in the same period as SA and SA must not be future; then a JC delay record
                // is made, and if it was not created the records are deleted and the loop retries.
                if (_data.syscont.JC_INSTALL.CompareTo("Y") == 0 && !_data.sawathea.JOB_NO.IsBlank())
                {
                    nReturn_Ind = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetJcModuleCodeNumber(), false, DATE_RECEIVED.Date);
                    if(sysCalendarModule.CLNDR_JC_FUT)
                    {
                        _data.WriteError("E288 SYCLDMOD JC Period has closed - Warehouse Receipt cannot be processed");
                        return false;
                    }
                    sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetJcModuleCodeNumber()] = sysCalendarModule.GetPeriodDifference(
                        sysCalendarModule.CLENDAR_JC_PERIOD, sysCalendarModule.CLENDAR_JC_FIN_YEAR, sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                    if(sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetJcModuleCodeNumber()] < 0)
                    {
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        if (sysCalendarModule.CLNDR_SA_FUT)
                        {
                            _data.WriteError("E289 SYCLDMOD SA Period has closed - It's considered now ahead of JC");
                            return false;
                        }
                        _data.WriteError("E290 SYCLDMOD SA Period is ahead JC");
                        return false;
                    } 
                    else if(sysCalendarModule.CLNDR_MDL_PERIOD_DIFF[sysCalendarModule.GetJcModuleCodeNumber()] > 0 )
                    {
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        _data.WriteError("E291 SYCLDMOD JC Period is ahead SA");
                        return false;
                    }
                    else if (sysCalendarModule.CLNDR_SA_FUT)
                    {
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                        _data.WriteError("E292 SYCLDMOD JC Period is ahead of SA");
                        return false;
                    }
                    else
                    {
                        nDelayState = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetJcModuleCode(),
                           sysCalendarModule.CLENDAR_JC_PERIOD,
                           sysCalendarModule.CLENDAR_JC_FIN_YEAR);
                        if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(nDelayState))
                        {
                            sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                            _data.WriteError("E293 SYCLDMOD Error creating delay EOP record for JC module - " +
                                            sysCalendarModule.CLNDR_RET_MSGS);
                            return false;
                        }
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                        {
                            return true;
                        }

                    }
                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Releases the header after a calendar failure: resets ACTIVE if this run set it, unlocks
        /// and returns the result DataSet.
        /// </summary>
        private DataSet Release_Transfer_CL()
        {
            if (_data.LOCK_RECORDS)
            {
                if (_data.CHANGED_ACTIVE_FLAG)
                {
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.CHANGED_ACTIVE_FLAG = false;
                }
                _data.sawathea.Unlock();
            }
            return _data.GetReturnDS();
        }

        /// <summary>
        /// Posts a direct receipt to the job detail loaded by Check_If_Receive_To_JC_CL. The
        /// received quantity is added to QTY_ALLOCATED and, when nFRICost is non-zero, that cost is
        /// added to the dissection's sales, the job and cost head cost to date and the detail's
        /// actual cost and movement. The billing extension is recalculated and statuses at 0 are
        /// moved to 1.
        /// </summary>
        private void Receive_To_JC_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            _data.jcdetail.Reread();
            _data.jcdetail.QTY_ALLOCATED += _data.sawatdet.QTY_RECEIVED;
            if (nFRICost != 0.0m)
            {
                _data.jcheader.Clear();
                _data.jcheader.JOB_NO = _data.sawathea.JOB_NO;
                _data.jcheader.Find(ref FOUND, EQ, 1);
                if (FOUND) _data.jcheader.Reread();

                _data.jcjobch.Clear();
                _data.jcjobch.JOB_NO = _data.sawathea.JOB_NO;
                _data.jcjobch.CHCODE = _data.sawathea.COST_HEAD;
                _data.jcjobch.Find(ref FOUND, EQ, 1);
                if (FOUND) _data.jcjobch.Reread();

                _data.jcdissec.Clear();
                // The third character of JC_SPARE picks the dissection branch: "Y" uses the cost
                // head's sales branch, anything else the job's branch.
                if (_data.syscont.JC_SPARE.PadRight(3).Substring(2, 1).CompareTo("Y") == 0)
                    _data.jcdissec.BRANCH = _data.jcjobch.SALES_BRANCH;
                else
                    _data.jcdissec.BRANCH = _data.jcheader.BRANCH;
                _data.jcdissec.DIRECTION = _data.jcdetail.DISSECTION;
                _data.jcdissec.Find(ref FOUND, EQ, 1);
                if (FOUND) _data.jcdissec.Reread();

                _data.jcdissec.MTD_SALES += nFRICost;
                _data.jcdissec.YTD_SALES += nFRICost;
                _data.jcdissec.Save();

                _data.jcheader.COST_TO_DATE += nFRICost;
                _data.jcjobch.COST_TO_DATE += nFRICost;

                _data.jcdetail.ACTUAL_COST += nFRICost;
                _data.jcdetail.MTD_MOVEMENT += nFRICost;
                _data.jcdetail.YEAR = sysCalendarModule.CLENDAR_JC_FIN_YEAR;
                _data.jcdetail.PERIOD = sysCalendarModule.CLENDAR_JC_PERIOD;
            }

            // Example: 6 allocated at a billing price of 3 gives an extension of 18.
            _data.jcdetail.BILLING_EXTN = _data.jcdetail.QTY_ALLOCATED * _data.jcdetail.BILLING_PRICE;
            _data.jcdetail.Save();

            /* Job must be in at least worksheet state to record issues against it.  It can be in the quotation state
               when used for * engineering jobs etc.  Once issues are recorded job status no longer remains quotation. */

            if (_data.jcdetail.ACTUAL_COST != 0.0m || _data.jcdetail.QTY_ALLOCATED != 0.0m)
            {
                // Loads the job and cost head when they were not loaded above.
                if (nFRICost == 0.0m)
                {
                    _data.jcheader.Clear();
                    _data.jcheader.JOB_NO = _data.sawathea.JOB_NO;
                    _data.jcheader.Find(ref FOUND, EQ, 1);
                    if (FOUND) _data.jcheader.Reread();

                    _data.jcjobch.Clear();
                    _data.jcjobch.JOB_NO = _data.sawathea.JOB_NO;
                    _data.jcjobch.CHCODE = _data.sawathea.COST_HEAD;
                    _data.jcjobch.Find(ref FOUND, EQ, 1);
                    if (FOUND) _data.jcjobch.Reread();
                }

                // A status of 0 becomes 1; a cost head moving to 1 also freezes its original
                // estimates.
                if (_data.jcheader.STATUS == 0.0m)
                    _data.jcheader.STATUS = 1;
                if (_data.jcjobch.STATUS == 0.0m)
                {
                    _data.jcjobch.STATUS = 1;
                    SaveOriginalEstimate_CL();
                }
            }

            _data.jcheader.Save();
            _data.jcjobch.Save();
        }

        /// <summary>
        /// Copies EST_COST and JOB_QTY into the original-estimate fields for every detail under the
        /// cost head, then refetches the caller's jcdetail by record number so Import's job check
        /// still sees that line.
        /// </summary>
        private void SaveOriginalEstimate_CL()
        {
            int nJCDRecnum = _data.jcdetail.RECNUM;

            _data.jcdetail.Clear();
            _data.jcdetail.JOB_NO = _data.jcjobch.JOB_NO;
            _data.jcdetail.COST_HEAD = _data.jcjobch.CHCODE;
            // Find GT from the job and cost head with the remaining key fields cleared begins the
            // scan after that probe key.
            _data.jcdetail.Find(ref FOUND, GT, 1);

            while (FOUND)
            {
                FOUND = (_data.jcdetail.JOB_NO.CompareTo(_data.jcjobch.JOB_NO) == 0);
                if (FOUND) FOUND = (_data.jcdetail.COST_HEAD.CompareTo(_data.jcjobch.CHCODE) == 0);
                if (!FOUND) break;

                _data.jcdetail.Reread();
                _data.jcdetail.ORIG_EST_COST = _data.jcdetail.EST_COST;
                _data.jcdetail.ORIG_JOB_QTY = _data.jcdetail.JOB_QTY;
                _data.jcdetail.Save();
                _data.jcdetail.Find(ref FOUND, GT, 1);
            }

            _data.jcdetail.Clear();
            if (nJCDRecnum != 0)
            {
                _data.jcdetail.RECNUM = nJCDRecnum;
                _data.jcdetail.Find(ref FOUND, EQ, 0);
            }

        }

        /// <summary>
        /// Moves the received quantity into the sales order line loaded by
        /// Check_If_Receive_To_SO_CL. The sell quantity is the smaller of received and
        /// back-ordered; example: received 6 with 4 back-ordered gives 4. Then the back order is
        /// lowered, line and header weight, volume, value and tax recalculated, nFRICost added to
        /// the line cost and statuses set.
        /// </summary>
        private void Receive_To_SO_CL()
        {
            _data.sodetail.Reread();

            _data.QTY_TO_SELL_STRAIGHT_AWAY = Math.Min(_data.sawatdet.QTY_RECEIVED, _data.sodetail.BO_QTY);

            // With a status 7 line or back orders in use, the sobakord record found by the check
            // is reread: reduced when the sell quantity is smaller, otherwise deleted; the stock
            // master's BACK_ORDER drops too.
            if (_data.sodetail.STATUS == 7 || _data.syscont.SO_BACK_ORDER.CompareTo("Y") == 0)
            {
                _data.sobakord.Reread();
                if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.sobakord.BO_QTY)
                {
                    _data.sobakord.BO_QTY = _data.sobakord.BO_QTY - _data.QTY_TO_SELL_STRAIGHT_AWAY;
                    _data.sobakord.Save();
                }
                else
                {
                    _data.sobakord.Delete();
                }

                _data.samaster.Reread();
                _data.samaster.BACK_ORDER = _data.samaster.BACK_ORDER - _data.QTY_TO_SELL_STRAIGHT_AWAY;
                _data.samaster.Save();

                // A status 1 line adds the sell quantity to its quantity; other statuses replace
                // it.
                if (_data.sodetail.STATUS == 1)
                    _data.sodetail.QUANTITY = _data.sodetail.QUANTITY + _data.QTY_TO_SELL_STRAIGHT_AWAY;
                else
                    _data.sodetail.QUANTITY = _data.QTY_TO_SELL_STRAIGHT_AWAY;

                _data.sodetail.BO_QTY = _data.sodetail.BO_QTY - _data.QTY_TO_SELL_STRAIGHT_AWAY;
            }
            else
            {
                _data.sodetail.BO_QTY = _data.sodetail.BO_QTY - _data.QTY_TO_SELL_STRAIGHT_AWAY;
                _data.sodetail.QUANTITY = _data.sodetail.QUANTITY + _data.QTY_TO_SELL_STRAIGHT_AWAY;

            }

            _data.soheader.Clear();
            _data.soheader.ORDER_NO = _data.sawathea.SO_NUMBER;
            _data.soheader.Find(ref FOUND, EQ, 2);
            if (FOUND) _data.soheader.Reread();

            // The current AR account is remembered and restored at the end, since Find_Armaster
            // replaces the buffer for the tax calls.
            Int32 nCurrentARRecnum = _data.armaster.RECNUM;
            _data.Find_Armaster(_data.soheader.DEBTOR);

            Tax.sctReadTaxHeaderData("C", _data.soheader.SALES_BRANCH, "SO");

            // Weight and volume: the line's old values are removed from the header, recomputed
            // from the new quantity and added back.
            _data.soheader.WEIGHT = _data.soheader.WEIGHT - _data.sodetail.WEIGHT;
            _data.soheader.VOLUME = _data.soheader.VOLUME - _data.sodetail.VOLUME;

            _data.sodetail.WEIGHT = _data.sodetail.QUANTITY * _data.samaster.WEIGHT;
            _data.sodetail.VOLUME = _data.sodetail.QUANTITY * _data.samaster.VOLUME;

            _data.soheader.WEIGHT = _data.soheader.WEIGHT + _data.sodetail.WEIGHT;
            _data.soheader.VOLUME = _data.soheader.VOLUME + _data.sodetail.VOLUME;

            // Order value: the old extension is removed, the line is re-priced through the tax
            // engine and the new extension added.
            _data.soheader.ORDER_VALUE = _data.soheader.ORDER_VALUE - _data.sodetail.EXTENSION;

            Tax.sctReadTaxDetailData("C", "SO", _data.sodetail.ORDER_NO, _data.sodetail.LINE_NO, "");
            decimal nEffective_Price, nBOPrice, nDiscount, nGross;

            Tax.sctEnterTaxDetailData(true, false, "C", _data.armaster.CODE,
                "S", _data.samaster.CODE, _data.samaster.WAREHOUSE,
                _data.sodetail.BRANCH, _data.sodetail.QUANTITY,
                _data.sodetail.PRICE, _data.sodetail.DISC_PERCENT,
                out nEffective_Price, out nBOPrice, out nDiscount, out nGross);

            Tax.sctWriteTaxDetailData("SO", _data.sodetail.ORDER_NO, _data.sodetail.LINE_NO, false,
            _data.soheader.DATE_RAISED, (int)_data.soheader.PERIOD_RAISED, (int)_data.soheader.YEAR_RAISED,
            _data.armaster.CODE, _data.soheader.EXCHANGE_CODE, _data.soheader.EXCHANGE_RATE,
            _data.sodetail.BRANCH, "N", _data.armaster.EXPORT_DEBTOR, _data.sodetail.DISSECTION, 0.0m, "", "");

            _data.sodetail.EXTENSION = nEffective_Price;
            _data.sodetail.DISCOUNT = nDiscount;
            _data.sodetail.GROSS = nGross;

            _data.sodetail.COST = _data.sodetail.COST + nFRICost;
            _data.sodetail.STATUS = 1;
            _data.sodetail.Save();
            _data.soheader.ORDER_VALUE = _data.soheader.ORDER_VALUE + _data.sodetail.EXTENSION;

            // The header status becomes 1 unless it is 5.
            if (_data.soheader.STATUS != 5) { _data.soheader.STATUS = 1; }

            Tax.sctWriteTaxHeaderData("C", "SO");

            _data.soheader.Save();

            _data.armaster.Clear();
            _data.armaster.RECNUM = nCurrentARRecnum;
            _data.armaster.Find(ref FOUND, EQ, 0);
        }

        /// <summary>
        /// Rereads the detail line, sets status 7 with the receipt date and clears SEND_ALLOCATED.
        /// </summary>
        private void Mark_Line_Received_CL()
        {
            _data.sawatdet.Reread();
            _data.sawatdet.SEND_ALLOCATED = "";
            _data.sawatdet.STATUS = 7;
            _data.sawatdet.DATE_RECEIVED = DATE_RECEIVED;
            _data.sawatdet.Save();
        }

        /// <summary>
        /// When the job line exists, the whole received quantity goes to the job without
        /// allocation, and jcdetail stays loaded for Receive_To_JC_CL.
        /// </summary>
        private void Check_If_Receive_To_JC_CL()
        {
            if (_data.sawathea.JOB_NO.IsBlank()) { return; }
            _data.jcdetail.Clear();
            _data.jcdetail.JOB_NO = _data.sawathea.JOB_NO;
            _data.jcdetail.COST_HEAD = _data.sawathea.COST_HEAD;
            _data.jcdetail.LINE = _data.sawathea.SO_JOB_LINE;

            _data.jcdetail.Find(ref FOUND, EQ, 1);
            if (!FOUND) return;

            _data.QTY_TO_SELL_STRAIGHT_AWAY = _data.sawatdet.QTY_RECEIVED;
            _data.DO_SELL_STRAIGHT_AWAY = true;
            _data.SELL_IS_ALLOCATION = false;
            _data.Receive_To_SO_JC_T_Type = "J";
            _data.Receive_To_SO_JC_T_No = _data.sawathea.JOB_NO;
        }


        /// <summary>
        /// Qualifies a sales order line: it must exist, have status 1 or 7 and a blank L_TYPE, and
        /// have a back-order record when its status is 7 or back orders are in use. Any failed test
        /// returns leaving earlier flags as they were; otherwise allocation selling is set with
        /// type "O".
        /// </summary>
        private void Check_If_Receive_To_SO_CL()
        {
            if(_data.sawathea.SO_NUMBER.IsBlank()) { return; }

            _data.sodetail.Clear();
            _data.sodetail.ORDER_NO = _data.sawathea.SO_NUMBER;
            _data.sodetail.LINE_NO = _data.sawathea.SO_JOB_LINE;

            _data.sodetail.Find(ref FOUND, EQ, 1);

            if (!FOUND) return;

            if (_data.sodetail.STATUS != 1 && _data.sodetail.STATUS != 7) { return; }
            if (!_data.sodetail.L_TYPE.IsBlank()) { return; }

            _data.QTY_TO_SELL_STRAIGHT_AWAY = Math.Min(_data.sawatdet.QTY_RECEIVED, _data.sodetail.BO_QTY);

            if (_data.sodetail.STATUS == 7 || _data.syscont.SO_BACK_ORDER.CompareTo("Y") == 0)
            {
                _data.sobakord.Clear();
                _data.sobakord.ORDER_NO = _data.sodetail.ORDER_NO;
                _data.sobakord.LINE_NO = _data.sodetail.LINE_NO;
                _data.sobakord.Find(ref FOUND, EQ, 1);
                if (!FOUND) return;

            }

            _data.DO_SELL_STRAIGHT_AWAY = true;
            _data.SELL_IS_ALLOCATION = true;
            _data.Receive_To_SO_JC_T_Type = "O";
            _data.Receive_To_SO_JC_T_No = _data.sawathea.SO_NUMBER;
        }

        /// <summary>
        /// Passes the accumulated adjustment to the data layer's negative-stock adjustment.
        /// </summary>
        private void GBI_Write_Adjustment_CL(Decimal nGBIAdjustment, String sWarehouse, String sTranNo, Decimal nLineNo, ref decimal nCNSAC_C_Adj, SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            _data.Calc_New_Avg_Neg_Stock_Adjustment(nGBIAdjustment, sWarehouse, sTranNo, nLineNo, ref nCNSAC_C_Adj, sysCalendarModule);
            
        }

        /// <summary>
        /// Sells the current movement by writing a copy with the quantity negated, moving status 1
        /// to 2; example: a quantity of 6 is written as -6. This happens only when selling straight
        /// away, not as allocation, and with a non-zero quantity; RECNUM 0 makes the save a new
        /// record.
        /// </summary>
        private void SBL_Sell_Satarns_CL()
        {
            FOUND = (_data.DO_SELL_STRAIGHT_AWAY && _data.satrans.QTY != 0 && !_data.SELL_IS_ALLOCATION);
            if (FOUND)
            {
                _data.satrans.RECNUM = 0;
                _data.satrans.TYPE = _data.SELL_SATRANS_TYPE;
                _data.satrans.QTY = _data.satrans.QTY * (-1);
                _data.satrans.OS_COST = _data.satrans.COST;
                _data.satrans.EXCHANGE_CODE = "LOC";
                _data.satrans.EXCHANGE_RATE = 1.0m;
                _data.satrans.REFERENCE = _data.SELL_SATRANS_REFERENCE;
                _data.satrans.FROM_STATUS = 1;
                _data.satrans.TO_STATUS = 2;

                if (_data.satrans.YEAR == 0.0m)
                {
                    _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                }

                _data.satrans.Save();
            }
        }

        /// <summary>
        /// Writes one type "I" detail record at average cost per costing unit; example: average 20,
        /// costing unit 10, quantity 5 gives 10, which the conversion in Import later replaces. The
        /// sub line is set only for a non-blank transaction number; the batch comes from the
        /// argument when batch tracked, from the sabatch buffer for FIFO, and is otherwise left as
        /// cleared. The sequence is then advanced.
        /// </summary>
        private void SBL_Write_Saextdet(ref Decimal nSblNextSeq, String sBatch, String sLocation, Decimal nQuantity, SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            _data.saextdet.Clear();
            _data.saextdet.TYPE = "I";
            _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
            _data.saextdet.IN_OUT = "I";
            _data.saextdet.DATE = DATE_RECEIVED;
            _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
            _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;
            if (_data.DETFILE_TRAN_NO.Trim().CompareTo(String.Empty) != 0)
            {
                _data.saextdet.SUB_LINE = nSblNextSeq;
            }
            _data.saextdet.WAREHOUSE = _data.samaster.WAREHOUSE;
            _data.saextdet.STOCK_CODE = _data.samaster.CODE;
            if (_data.Locns_For_Batches())
            {
                _data.saextdet.BATCH = sBatch;
            }
            else if (_data.syscont.SO_COST.CompareTo("F") == 0)
            {
                _data.saextdet.BATCH = _data.sabatch.BATCH;
            }
            _data.saextdet.LOCATION = sLocation;
            _data.saextdet.QUANTITY = nQuantity;
            _data.saextdet.COST = (_data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT) * nQuantity;
            _data.saextdet.DUPLICATED = "R";
            _data.saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
            _data.saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            _data.saextdet.COST_ADJ_QTY = nQuantity;
            _data.saextdet.Save();

            nSblNextSeq = nSblNextSeq + 1.0m;
        }

        /// <summary>
        /// Finds the next receipt sequence for the same warehouse, stock and date: Find LT from a
        /// sequence of 99999999 on key 2 lands on the highest, giving one more, or 0 if none.
        /// Example: existing 0, 1 and 2 give 3. It leaves the sabatch buffer on that batch or
        /// cleared.
        /// </summary>
        private Decimal SBL_Find_Next_Seq()
        {
            Decimal nSblNextSeq = 0.0m;

            _data.sabatch.Clear();
            _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
            _data.sabatch.STOCK_CODE = _data.samaster.CODE;
            _data.sabatch.DATE_RCVD = DATE_RECEIVED;
            _data.sabatch.RCVD_SEQ = 99999999.0m;

            _data.sabatch.Find(ref FOUND, LT, 2);
            if (FOUND) FOUND = (_data.sabatch.WAREHOUSE.CompareTo(_data.samaster.WAREHOUSE) == 0);
            if (FOUND) FOUND = (_data.sabatch.STOCK_CODE.CompareTo(_data.samaster.CODE) == 0);
            if (FOUND) FOUND = (_data.sabatch.DATE_RCVD.Date.CompareTo(DATE_RECEIVED) == 0);

            if (FOUND) nSblNextSeq = _data.sabatch.RCVD_SEQ + 1;

            return nSblNextSeq;
        }

        /// <summary>
        /// For each non-blank journal number, sets ACTIVE to "N" if it is "Y"; Clear is skipped
        /// when the buffer already holds that number, as Find EQ uses the buffer's key.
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
                if (FOUND && _data.artrans.ACTIVE.CompareTo("Y") == 0)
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
                if (FOUND && _data.artrans.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.artrans.Reread();
                    _data.artrans.ACTIVE = "N";
                    _data.artrans.Save();
                }
            }

            if (DR_JOURNAL_2.Trim().CompareTo(string.Empty) != 0)
            {
                if (_data.artrans.TRAN_NO.CompareTo(DR_JOURNAL_2) != 0)
                {
                    _data.artrans.Clear();
                    _data.artrans.TRAN_NO = DR_JOURNAL_2;
                }

                _data.artrans.Find(ref FOUND, EQ, 3);
                if (FOUND && _data.artrans.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.artrans.Reread();
                    _data.artrans.ACTIVE = "N";
                    _data.artrans.Save();
                }
            }

            if (CR_JOURNAL_2.Trim().CompareTo(string.Empty) != 0)
            {
                if (_data.artrans.TRAN_NO.CompareTo(CR_JOURNAL_2) != 0)
                {
                    _data.artrans.Clear();
                    _data.artrans.TRAN_NO = CR_JOURNAL_2;
                }

                _data.artrans.Find(ref FOUND, EQ, 3);
                if (FOUND && _data.artrans.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.artrans.Reread();
                    _data.artrans.ACTIVE = "N";
                    _data.artrans.Save();
                }
            }
        }

        /// <summary>
        /// Writes AR journal entries for the cost and the overhead of the received portion, only
        /// for transaction type "J". In direct multi mode a new sending branch closes the current
        /// journals first. The cost pair takes the amount off the item's transfer dissection and
        /// adds it to the "***BA" dissection; the overhead pair does the opposite. A future AR
        /// period posts to future buckets.
        /// </summary>
        private void Update_WT_Dissec_Received_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (!(WHT_CREATE_J)) { return; }

            if (_data.DIRECT && _data.DIRECT_MULTI &&
                (_data.sawatdet.FROM_BRANCH.CompareTo(LAST_SEND_BRANCH) != 0))
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    Set_Artrans_Active_N();
                DR_JOURNAL = "";
                CR_JOURNAL = "";
                DR_JOURNAL_2 = "";
                CR_JOURNAL_2 = "";
                LAST_SEND_BRANCH = _data.sawatdet.FROM_BRANCH;
            }

            Check_Transaction_Create_Conditions();

            if (JRNL_CONDS)
            {
                // Example: cost 90, sent 9, received 6 gives 60.0000.
                THIS_COST = Math.Round((_data.sawatdet.COST / _data.sawatdet.QTY_SENT) * _data.sawatdet.QTY_RECEIVED, 4, MidpointRounding.AwayFromZero);

                // Removes the cost from the item's transfer dissection, in the future bucket when
                // the AR period is future.
                if (_data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS)) _data.ardissec.Reread();
                if(sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.ardissec.FUTURE_SALES -= THIS_COST;
                }
                else
                {
                    _data.ardissec.MTD_SALES -= THIS_COST;
                    _data.ardissec.YTD_SALES -= THIS_COST;
                }
                _data.ardissec.Save();

                // The CR journal (type DJ) is allocated once and its nett grows with each line.
                if (CR_JOURNAL.IsBlank()) { CR_JOURNAL = Allocate_CR_Journal_CL(sysCalendarModule); AR_LINE_NO = 0; }
                _data.Find_Artrans(CR_JOURNAL);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                if(sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.artrans.FUTURE_APPLY = _data.artrans.NETT;
                }
                else
                {
                    _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
                }
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                _data.artrans.Save();
                // The line number advances once per pair; the DR line below reuses it.
                AR_LINE_NO++;

                // Interface line taking its accounts from the dissection just updated.
                _data.arglint.Clear();
                _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
                _data.arglint.BRANCH = _data.artrans.BRANCH;
                _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
                _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
                _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
                _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1.0m;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DJ";
                _data.arglint.SOURCE = "SAW/TD";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = AR_LINE_NO;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");

                _data.arglint.Save();

                // The balancing dissection takes the opposite movement.
                if (_data.Find_Ardissec(_data.armaster.BRANCH, "***BA")) _data.ardissec.Reread();
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.ardissec.FUTURE_SALES += THIS_COST;
                }
                else
                {
                    _data.ardissec.MTD_SALES += THIS_COST;
                    _data.ardissec.YTD_SALES += THIS_COST;
                }
                _data.ardissec.Save();

                if (DR_JOURNAL.IsBlank()) { DR_JOURNAL = Allocate_DR_Journal_CL(sysCalendarModule); }
                _data.Find_Artrans(DR_JOURNAL);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                if (sysCalendarModule.CLNDR_DR_FUT)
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
                _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
                _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
                _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
                _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1.0m;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DD";
                _data.arglint.SOURCE = "SAW/TD";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = AR_LINE_NO;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");

                _data.arglint.Save();
            }

            if (JRNL_OH_CONDS)
            {
                // Overhead is prorated the same way but not rounded.
                THIS_COST = (_data.sawatdet.OVERHEAD / _data.sawatdet.QTY_SENT) * _data.sawatdet.QTY_RECEIVED;

                if (_data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS)) _data.ardissec.Reread();
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.ardissec.FUTURE_SALES += THIS_COST;
                }
                else
                {
                    _data.ardissec.MTD_SALES += THIS_COST;
                    _data.ardissec.YTD_SALES += THIS_COST;
                }
                _data.ardissec.Save();

                // The overhead pair uses the second journals, DR first.
                if (DR_JOURNAL_2.IsBlank()) { DR_JOURNAL_2 = Allocate_DR_Journal_CL(sysCalendarModule); AR_LINE_NO_2 = 0; }
                _data.Find_Artrans(DR_JOURNAL_2);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.artrans.FUTURE_APPLY = _data.artrans.NETT;
                }
                else
                {
                    _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
                }
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                _data.artrans.DEL_NAME = "INTER-WH TRANSFER FREIGHT";
                _data.artrans.Save();
                AR_LINE_NO_2++;

                _data.arglint.Clear();
                _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
                _data.arglint.BRANCH = _data.artrans.BRANCH;
                _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
                _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
                _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
                _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1.0m;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DD";
                _data.arglint.SOURCE = "SAW/TF";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = AR_LINE_NO_2;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");

                _data.arglint.Save();

                if (_data.Find_Ardissec(_data.armaster.BRANCH, "***BA")) _data.ardissec.Reread();
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.ardissec.FUTURE_SALES -= THIS_COST;
                }
                else
                {
                    _data.ardissec.MTD_SALES -= THIS_COST;
                    _data.ardissec.YTD_SALES -= THIS_COST;
                }
                _data.ardissec.Save();

                if (CR_JOURNAL_2.IsBlank())
                    CR_JOURNAL_2 = Allocate_CR_Journal_CL(sysCalendarModule);
                _data.Find_Artrans(CR_JOURNAL_2);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                if (sysCalendarModule.CLNDR_DR_FUT)
                {
                    _data.artrans.FUTURE_APPLY = _data.artrans.NETT;
                }
                else
                {
                    _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
                }
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                _data.artrans.DEL_NAME = "INTER-WH TRANSFER FREIGHT";
                _data.artrans.Save();

                _data.arglint.Clear();
                _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
                _data.arglint.BRANCH = _data.artrans.BRANCH;
                _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
                _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
                _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
                _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1.0m;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DJ";
                _data.arglint.SOURCE = "SAW/TF";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = AR_LINE_NO_2;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.FUTURE_FLAG = (sysCalendarModule.CLNDR_DR_FUT ? "T" : "");

                _data.arglint.Save();
            }
        }

        /// <summary>
        /// Draws DR_JOURNAL_NO numbers until one has no AR transaction, then creates a type DJ
        /// journal on the account found by Check_Transaction_Create_Conditions. A future AR period
        /// ages it at -1 and moves it one period on, wrapping at syscont.PERIODS; example: with 12
        /// periods, period 12 becomes period 1 of the next year. Under calendar periods it is
        /// marked ACTIVE and registered with the calendar.
        /// </summary>
        private String Allocate_CR_Journal_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            string sAlloc_CR_Journal;
            // Look for next available transaction number
             do
             {
                  sAlloc_CR_Journal = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
              } while(_data.Find_Artrans(sAlloc_CR_Journal)); 
            _data.artrans.Clear();
            _data.artrans.TRAN_NO = sAlloc_CR_Journal;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DJ";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RECEIVED;
            _data.artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
            if (sysCalendarModule.CLNDR_DR_FUT)
            {
                _data.artrans.AGE = -1.0m;
                _data.artrans.PERIOD_RAISED = _data.artrans.PERIOD_RAISED + 1.0m;
                if(_data.artrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.artrans.PERIOD_RAISED = 1.0m;
                    _data.artrans.YEAR_RAISED = _data.artrans.YEAR_RAISED + 1.0m;
                }
            }
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1.0m;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                _data.artrans.ACTIVE = "Y";
            _data.artrans.Save();
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), _data.artrans.DEBTOR, _data.artrans.TYPE, _data.artrans.TRAN_NO);
            return sAlloc_CR_Journal;
        }

        /// <summary>
        /// Same as Allocate_CR_Journal_CL, but creates a type DD journal.
        /// </summary>
        private String Allocate_DR_Journal_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            string sAlloc_DR_Journal;
            // Look for next available transaction number
            do
            {
                sAlloc_DR_Journal = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            } while (_data.Find_Artrans(sAlloc_DR_Journal));
            _data.artrans.Clear();
            _data.artrans.TRAN_NO = sAlloc_DR_Journal;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DD";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RECEIVED;
            _data.artrans.YEAR_RAISED = sysCalendarModule.CLENDAR_DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = sysCalendarModule.CLENDAR_DR_PERIOD;
            if (sysCalendarModule.CLNDR_DR_FUT)
            {
                _data.artrans.AGE = -1.0m;
                _data.artrans.PERIOD_RAISED = _data.artrans.PERIOD_RAISED + 1.0m;
                if (_data.artrans.PERIOD_RAISED > _data.syscont.PERIODS)
                {
                    _data.artrans.PERIOD_RAISED = 1.0m;
                    _data.artrans.YEAR_RAISED = _data.artrans.YEAR_RAISED + 1.0m;
                }
            }
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1.0m;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                _data.artrans.ACTIVE = "Y";
            _data.artrans.Save();
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                sysCalendarModule.CLNDR_DOCUMENT_CREATED(sysCalendarModule.GetDrModuleCode(), _data.artrans.DEBTOR, _data.artrans.TYPE, _data.artrans.TRAN_NO);
            return sAlloc_DR_Journal;
        }

        /// <summary>
        /// Decides which journal pairs Update_WT_Dissec_Received_CL writes, after resetting both
        /// flags. It needs type "J" and at least one transfer dissection on the item. The account
        /// code joins the to-branch and from-branch, prefixed "*" unless the company name contains
        /// the literal tested; example: "B1" and "B2" give "*B1B2". The account must belong to the
        /// to-branch and the "***BA" dissection must exist; armaster stays loaded for the journals.
        /// </summary>
        private void Check_Transaction_Create_Conditions()
        {
            JRNL_CONDS = false;
            JRNL_OH_CONDS = false;

            if (!(WHT_CREATE_J)) { return; }

            if (_data.samaster.WH_TFER_DISS.IsBlank() && _data.samaster.WH_TFER_OH_DISS.IsBlank()) { return; }

            String sTemp;
            if (_data.syscont.COMPANY.ToUpper().Contains("CYRETRO"))
            {
                sTemp = _data.sawathea.TO_BRANCH.Trim() + _data.sawatdet.FROM_BRANCH.Trim();
            }
            else
            {
                sTemp = "*" + _data.sawathea.TO_BRANCH.Trim() + _data.sawatdet.FROM_BRANCH.Trim();
            }

            FOUND = _data.Find_Armaster(sTemp);
            if (FOUND) FOUND = (_data.armaster.BRANCH.CompareTo(_data.sawathea.TO_BRANCH) == 0);

            if (!FOUND) { return; }

            FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, "***BA");

            if (!FOUND) { return; }

            if (!_data.samaster.WH_TFER_DISS.IsBlank())
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS);
                if (FOUND) JRNL_CONDS = true;
            }
            if (!_data.samaster.WH_TFER_OH_DISS.IsBlank())
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS);
                if (FOUND) JRNL_OH_CONDS = true;
            }
        }

        /// <summary>
        /// Splits a partially received line: the received part stays on this line with prorated
        /// cost and value, batches sent beyond what was received move to a new line, and that new
        /// line is saved at status 5 awaiting receipt. The header's line count grows by one and
        /// this line is then refetched for Import.
        /// </summary>
        private void Do_Split()
        {
            _data.sawatdet.Reread();
            // Remainder still in transit. Example: sent 10, received 6 gives 4.
            Decimal nOriginal_Qty_Sent = _data.sawatdet.QTY_SENT - _data.sawatdet.QTY_RECEIVED;
            Decimal tmpOriginal_Cost = _data.sawatdet.COST;
            Decimal tmpOriginal_Transfer = _data.sawatdet.TRANSFER_VALUE;

            // Example: cost 100 gives 60 on this line and 40 for the new one; a value of 120 gives
            // 72 and 48.
            _data.sawatdet.COST = DecimalEx.Round((_data.sawatdet.COST / _data.sawatdet.QTY_SENT) * _data.sawatdet.QTY_RECEIVED, 4);
            tmpOriginal_Cost = tmpOriginal_Cost - _data.sawatdet.COST;

            _data.sawatdet.TRANSFER_VALUE = DecimalEx.Round((_data.sawatdet.TRANSFER_VALUE / _data.sawatdet.QTY_SENT) * _data.sawatdet.QTY_RECEIVED, 4);
            tmpOriginal_Transfer = tmpOriginal_Transfer - _data.sawatdet.TRANSFER_VALUE;

            _data.sawatdet.QTY_SENT = _data.sawatdet.QTY_RECEIVED;
            _data.sawatdet.QTY_REQUESTED = _data.sawatdet.QTY_REQUESTED - nOriginal_Qty_Sent;
            _data.sawatdet.QTY_ALLOCATED = _data.sawatdet.QTY_ALLOCATED - nOriginal_Qty_Sent;
            _data.sawatdet.Save();

            _data.sawathea.Reread();
            // Gbstore is reused to list the batches sent on this line from its "D", "W" details.
            GB_Clear_Store();

            _data.saextdet.Clear();
            _data.saextdet.TYPE = "D";
            _data.saextdet.TRAN_TYPE = "W";
            _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
            _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

            _data.saextdet.Find(ref FOUND, GE, 1);
            while (FOUND)
            {
                FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                if (!FOUND) break;

                if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                    Gbstore.Create_Record(_data.sabatch.BATCH, _data.sabatch.DESCRIPTION,
                        _data.sabatch.EXPIRY_DATE, _data.saextdet.QUANTITY);
                else
                    Gbstore.Create_Record("", "", _data.NEXUS_NULL_DATE, _data.saextdet.QUANTITY);

                _data.saextdet.Find(ref FOUND, GT, 1);
            }

            String sTmpBatch;
            Decimal nTmpQty;
            Decimal nQty_For_Split = nOriginal_Qty_Sent;
            Gbstore.Clear();
            // For each batch sent, sums the received "I" details of that batch; any shortfall,
            // capped at what is left to split, is moved off this line.
            while(Gbstore.Next_Record() && nQty_For_Split > 0.0m)
            {
                sTmpBatch = Gbstore.Batch;
                nTmpQty = 0.0m;

                _data.saextdet.Clear();
                _data.saextdet.TYPE = "I";
                _data.saextdet.TRAN_TYPE = "W";
                _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                _data.saextdet.Find(ref FOUND, GE, 1);
                while (FOUND)
                {
                    FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                    if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                    if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                    if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                    if (!FOUND) break;

                    if (_data.saextdet.BATCH.CompareTo(sTmpBatch) == 0)
                        nTmpQty += _data.saextdet.QUANTITY;

                    _data.saextdet.Find(ref FOUND, GT, 1);
                }

                if (nTmpQty < Gbstore.Qty)
                {
                    Decimal nTmpOutDiff = Gbstore.Qty - nTmpQty;
                    
                    nTmpOutDiff = Math.Min(nTmpOutDiff, nQty_For_Split);

                    _data.saextdet.Clear();
                    _data.saextdet.TYPE = "D";
                    _data.saextdet.TRAN_TYPE = "W";
                    _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                    _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                    _data.saextdet.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                        if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                        if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                        if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                        if (!FOUND || !(nTmpOutDiff > 0.0m)) break;

                        if (_data.saextdet.BATCH.CompareTo(sTmpBatch) == 0)
                        {
                            _data.saextdet.Reread();
                            Decimal nTmpSubLine = _data.saextdet.SUB_LINE;
                            int nTmpRecnum = _data.saextdet.RECNUM;
                            // A detail that fits entirely in the shortfall moves to the new line;
                            // otherwise it is split. Example: cost 50 for 5 with a shortfall of 2
                            // leaves 3 costing 30 here and writes 2 costing 20 on the new line.
                            if (nTmpOutDiff >= _data.saextdet.QUANTITY)
                            {
                                nTmpOutDiff = nTmpOutDiff - _data.saextdet.QUANTITY;
                                nQty_For_Split -= _data.saextdet.QUANTITY;
                                _data.saextdet.LINE_NO = _data.sawathea.DETAIL_LINES + 1;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();
                            }
                            else
                            {
                                _data.saextdet.COST = DecimalEx.Round(_data.saextdet.COST / _data.saextdet.QUANTITY * (_data.saextdet.QUANTITY - nTmpOutDiff), 4);
                                _data.saextdet.QUANTITY = _data.saextdet.QUANTITY - nTmpOutDiff;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();

                                _data.saextdet.RECNUM = 0;			// offline write
                                _data.saextdet.LINE_NO = _data.sawathea.DETAIL_LINES + 1;
                                _data.saextdet.COST = DecimalEx.Round(_data.saextdet.COST / _data.saextdet.QUANTITY * nTmpOutDiff, 4);
                                _data.saextdet.QUANTITY = nTmpOutDiff;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();

                                nQty_For_Split = nQty_For_Split - nTmpOutDiff;
                                nTmpOutDiff = 0.0m;
                            }
                            // Restores the original key in the buffer so Find GT continues from
                            // the record just handled.
                            _data.saextdet.RECNUM = 0;			// offline create
                            _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                            _data.saextdet.SUB_LINE = nTmpSubLine;
                            _data.saextdet.RECNUM = nTmpRecnum;
                        }
                        _data.saextdet.Find(ref FOUND, GT, 1);
                    }
                }
            }
            // The new line reuses the buffered fields with the remainder's quantities, cost and
            // value, status 5 and nothing received.
            _data.sawatdet.RECNUM = 0;				// offline add to table
            _data.sawatdet.LINE_NO = _data.sawathea.DETAIL_LINES + 1;
            _data.sawatdet.QTY_REQUESTED = nOriginal_Qty_Sent;
            _data.sawatdet.QTY_ALLOCATED = nOriginal_Qty_Sent;
            _data.sawatdet.QTY_SENT = nOriginal_Qty_Sent;
            _data.sawatdet.QTY_RECEIVED = 0.0m;
            _data.sawatdet.COST = tmpOriginal_Cost;
            _data.sawatdet.TRANSFER_VALUE = tmpOriginal_Transfer;
            _data.sawatdet.SEND_ALLOCATED = "";
            _data.sawatdet.STATUS = 5;
            _data.sawatdet.EDIT_STATUS = 0.0m;
            _data.sawatdet.Save();

            _data.sawathea.DETAIL_LINES = _data.sawathea.DETAIL_LINES + 1;
            _data.sawathea.Save();

            // Reloads the received line so Import continues with it in the buffer.
            _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
        }
        #endregion Import
    }
}
