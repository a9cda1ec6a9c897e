/*
 * Validates and then posts the receipt of a warehouse transfer from an import DataSet with
 * OPTIONS, HEADER, LINES, BATCHES and LOCATIONS tables. ValidateData checks the import against the
 * transfer header and detail records held in the shared _data layer and collects errors. Import
 * runs it with record locking, and only when no errors come back walks each line to store batches
 * and locations, turn incoming detail records into receipts and update batch, location and stock
 * costs. It also sells straight to a sales order or job when one is linked, splits part-received
 * lines and writes branch journals. The header is marked active during validation and released
 * once posting ends or fails.
 */
using System;
using System.Data;
using Brarara;

namespace TalvaLia
{
    /// <summary>
    /// Holds per-run state shared across its methods: record buffers in _data, the current batch
    /// and location row arrays, the batch and location stores, journal numbers and line counters.
    /// Methods read and overwrite these fields rather than passing values, so the order in which
    /// Import calls them matters.
    /// </summary>
    public class Receive
    {

        #region Enumerated Constants

        /// <summary>
        /// Comparison modes passed as the second argument of the record Find calls below. The
        /// recurring pattern is Find with GE on a partly filled key to reach the first candidate
        /// record, then Find with GT to step on, stopping as soon as a key field no longer matches.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;
        #endregion


        #region Private Members
        /// <summary>
        /// Shared result flag of the most recent Find or lookup. Nearly every method overwrites it,
        /// so it only means something right after the call that set it; several loops below also
        /// use it as their continue condition.
        /// </summary>
        private bool FOUND;
        /// <summary>
        /// Child batch rows of the line being validated or imported; Validate_Batch_Rows reads this
        /// field instead of taking it as a parameter, so it must be set before that call.
        /// </summary>
        private DataRow[] drBatches;
        private DataRow BatchRow;
        /// <summary>
        /// Location rows for the current line or batch, either the line's LINES_LOCATIONS children
        /// or a Select on the LOCATIONS table by transfer, line and batch. Validate_Locn_Rows reads
        /// it as its input. It is null during batch validation when locations are not provided.
        /// </summary>
        private DataRow[] drLocns;
        /// <summary>
        /// Loop cursors for Validate_Batch_Rows and Validate_Locn_Rows; each method resets its own
        /// counter to 0 when it starts, and no other method reads them.
        /// </summary>
        private int iBatchRow,
                    iLocnRow;
        private DataRow LocnRow;
        /// <summary>
        /// Handles returned by Tax.sstArgAlloc at the start of posting and passed back to
        /// Tax.sstArgFree, in reverse order, once the transfer header has been saved.
        /// </summary>
        private int iTAXHEADERDATAAR,
                    iTAXDETAILDATAAR,
                    iTAXDETAILDEF1AR,
                    iTAXTYPE;

        /// <summary>
        /// Cost of the quantity sold straight away for the current line, summed as each incoming
        /// detail is matched to the sale document. Receive_To_SO_CL adds it to the order line cost
        /// and Receive_To_JC_CL posts it to the job. It is reset to zero for each posted line.
        /// </summary>
        private decimal nFRICost;

        /// <summary>
        /// Temporary stores for one line: Gbstore collects batch code, description, expiry and
        /// quantity; Glstore collects location quantities, each tagged with a pointer to the
        /// Gbstore record it belongs to, or 0 when batches are not tracked by location. Both are
        /// emptied by GB_Clear_Store.
        /// </summary>
        private GBStore Gbstore = new GBStore();
        private GLStore Glstore = new GLStore();

        internal DataTable dtSerials = new DataTable("SERIALS");

        /// <summary>
        /// True when the import's TRANSACTION_TYPE is "J"; Update_WT_Dissec_Received_CL and
        /// Check_Transaction_Create_Conditions write or enable nothing without it.
        /// </summary>
        private bool WHT_CREATE_J;
        /// <summary>
        /// Journal line counter for the overhead journals; AR_LINE_NO plays the same role for the
        /// cost journals. Each restarts at 0 when its journal is newly allocated.
        /// </summary>
        private int AR_LINE_NO_2;
        /// <summary>
        /// Amount being journalled for the current line, recomputed for the cost part and again for
        /// the overhead part.
        /// </summary>
        private decimal THIS_COST;


        /// <summary>
        /// Data layer for receipts: holds the import values read so far (the READ_ fields), the
        /// record buffers for every table touched, the error table and the return tables. Almost
        /// every step reads or writes it, so values set by one method are picked up by the next.
        /// </summary>
        private ETDataLayer _data = new ETDataLayer(Transfer_Type.Receive);
        /// <summary>
        /// Passed to GetString when reading batch codes during validation; posting reads the codes
        /// without this argument.
        /// </summary>
        internal bool ConvertToUpper = true;
        /// <summary>
        /// JRNL_CONDS and JRNL_OH_CONDS are set by Check_Transaction_Create_Conditions and decide
        /// whether the cost journals and the overhead journals are written for a line.
        /// </summary>
        private bool CREDITORS, DR_INV_CONDS, CR_INV_CONDS, JRNL_OH_CONDS, JRNL_CONDS;
        private int AR_LINE_NO;
        /// <summary>
        /// Journal numbers in use for the current run, so later lines add to the same journals
        /// instead of opening new ones; Import blanks them at the start. LAST_SEND_BRANCH holds the
        /// sending branch last journalled in direct multi mode.
        /// </summary>
        private string  DR_JOURNAL = String.Empty,
                        CR_JOURNAL = String.Empty,
                        DR_JOURNAL_2 = String.Empty,
                        CR_JOURNAL_2 = String.Empty,
                        LAST_SEND_BRANCH = String.Empty;
        /// <summary>
        /// Taken once when the object is created, not from the import's DATE_RECEIVED; it dates the
        /// journal headers and journal lines.
        /// </summary>
        private DateTime DATE_RECEIVED = DateTime.Now.Date;
        private string REL_BRANCH;
        #endregion


        #region Public Properties
        /// <summary>
        /// Folder for the debug log; Import combines it with TalvaLia.log when it is not empty.
        /// </summary>
        public string ErrorLogPath
        {
            get { return _data.sErrorLogPath; }
            set { _data.sErrorLogPath = value; }
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Empties both temporary stores; called before a line's batches and locations are gathered
        /// and before Do_Split reloads the sent batches, so records from an earlier line cannot mix
        /// in.
        /// </summary>
        private void GB_Clear_Store()
        {
            Gbstore.Clear_Table();
            Glstore.Clear_Table();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select filter
        /// literal, e.g. AB'C becomes AB''C; null passes through unchanged.
        /// </summary>
        private static string EscapeFilterValue(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Adds the four key columns only on first use, taking WAREHOUSE as the sign they exist,
        /// then always clears the rows so duplicate detection starts fresh for each validation.
        /// </summary>
        internal void Setup_Serials_Table()
        {
            if (!this.dtSerials.Columns.Contains("WAREHOUSE"))
            {
                this.dtSerials.Columns.Add("LINE_NO", typeof(decimal));
                this.dtSerials.Columns.Add("WAREHOUSE", typeof(string));
                this.dtSerials.Columns.Add("STOCK_CODE", typeof(string));
                this.dtSerials.Columns.Add("SERIAL_NO", typeof(string));
                this.dtSerials.PrimaryKey = new DataColumn[] { this.dtSerials.Columns["LINE_NO"], this.dtSerials.Columns["WAREHOUSE"], this.dtSerials.Columns["STOCK_CODE"], this.dtSerials.Columns["SERIAL_NO"] };
            }
            this.dtSerials.Clear();
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Validation only: no record is locked or marked active, and direct mode is off.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
        {
            return this.ValidateData(dsImport, sPathToProductionXML, false, false);
        }

        /// <summary>
        /// Runs the checks in a fixed order: request setup, options, header counts, transfer
        /// status, warehouse and branch, system control, then every line. Header-level problems
        /// return at once; line-level problems are collected so all bad lines are reported
        /// together. When bLock is true and no errors are found, the transfer header stays ACTIVE
        /// and locked for Import; with errors it is released. Exceptions are caught and turned into
        /// M9xx error rows.
        /// </summary>
        private DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock, bool bDirect)
        {
            try
            {
                // Flags are reset on every call because the same _data object is reused;
                // CHANGED_ACTIVE_FALG records whether this call set the header ACTIVE, so only
                // then do the error paths undo it.
                _data.LOCK_RECORDS = bLock;
                _data.CHANGED_ACTIVE_FALG = false;
                _data.DIRECT = bDirect;
                _data.DIRECT_MULTI = _data.DIRECT;

                this.Setup_Serials_Table();

                // Any errors raised while initialising are already in dtErrors afterwards, so the
                // next check stops before the import is read.
                _data.InitialiseRequest(sPathToProductionXML);

                if (_data.dtErrors.Rows.Count > 0)
                    return _data.GetReturnDT();

                // Only the first OPTIONS row is read; an empty table stops validation.
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow drOptions = dsImport.Tables["OPTIONS"].Rows[0];

                // In direct mode the transfer type is forced to receipt; otherwise the import must
                // declare TRANSFER_TYPE "R" and any other value is rejected.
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

                _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);
                // Exactly one header row is allowed and at least one line row is needed.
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

                // These options decide later whether BATCHES and LOCATIONS rows are required; only
                // the exact value "Y" turns them on.
                _data.READ_LOCATIONS_PROVIDED = drOptions.GetString("LOCATIONS_PROVIDED");
                _data.READ_BATCHES_PROVIDED = drOptions.GetString("BATCHES_PROVIDED");
                _data.READ_DATE_RECEIVED = drOptions.GetDateTime("DATE_RECEIVED");

                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 && dsImport.Tables["LOCATIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E105 No records in Import Locations", "LOCATIONS");
                    return _data.GetReturnDT();
                }

                if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0 && dsImport.Tables["BATCHES"].Rows.Count < 1)
                {
                    _data.WriteError("E106 No records in Import Batches", "BATCHES");
                    return _data.GetReturnDT();
                }

                // NEXUS_NULL_DATE is the layer's empty date, so an unset DATE_RECEIVED is
                // rejected.
                if (_data.READ_DATE_RECEIVED.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                {
                    _data.WriteError("E116 Date Received not specified", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow drHeader = dsImport.Tables["HEADER"].Rows[0];

                _data.READ_TRANSFER_NO = drHeader.GetString("TRANSFER_NO");
                // ValidStringField checks the length limit of 8 and that the lookup found the
                // transfer. Find_Sawathea runs first as an argument, so the header record is
                // loaded into _data.sawathea even when validation fails.
                if (!_data.ValidField(_data.ValidStringField("E107 Transfer No.", _data.READ_TRANSFER_NO, 8, _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }

                // Header status 1, 5, 7 and 9 each stop validation with their own message; any
                // other status lets validation go on.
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

                // The to-warehouse is also copied into READ_WAREHOUSE, which the batch and serial
                // lookups in Validate_Batch_Rows use.
                _data.READ_TO_WAREHOUSE = drHeader.GetString("TO_WAREHOUSE");
                if (!_data.ValidField(_data.ValidStringField("E112 To Warehouse", _data.READ_TO_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }
                _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE; // for FIFO costing

                _data.READ_TO_BRANCH = drHeader.GetString("TO_BRANCH");
                if (!_data.ValidField(_data.ValidStringField("E113 To Branch", _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                {
                    return _data.GetReturnDT();
                }

                // System control settings are needed for the location and warehouse modes read
                // next.
                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }
                // Multi-location mode is the ninth character of SA_SPARE. PadRight(9) keeps
                // Substring(8, 1) in range for short values: an empty SA_SPARE becomes nine spaces
                // and gives false.
                _data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);
                _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);

                // Receipts require multi-warehouse mode.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E114 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                // Lock step: reread the header, refuse if ACTIVE is already "Y", otherwise set it,
                // save and unlock. The final reread reloads the header after that save for the
                // rest of the run.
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
                    _data.CHANGED_ACTIVE_FALG = true;
                    _data.sawathea.Reread();
                }

                // Each import line is checked on its own; errors carry the line's row index so
                // they can be reported against LINES.
                for (int iRow = 0; iRow < dsImport.Tables["LINES"].Rows.Count; iRow++)
                {
                    DataRow drLines = dsImport.Tables["LINES"].Rows[iRow];
                    if (drLines.GetString("TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0)
                    {
                        _data.WriteError("E200 Transfer Number must be the same on all line", "LINES", iRow);
                    }
                    else
                    {
                        // The line values are stored on _data because Validate_Batch_Rows and
                        // Validate_Locn_Rows read them from there.
                        _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                        _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                        _data.READ_FROM_BRANCH = drLines.GetString("FROM_BRANCH");
                        _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                        _data.READ_QTY_SENT = drLines.GetDecimal("QTY_SENT");
                        _data.READ_QTY_RECEIVED = drLines.GetDecimal("QTY_RECEIVED");

                        // The transfer line must exist on the detail table; its status then
                        // decides whether it may be received.
                        if (!_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO))
                        {
                            _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", iRow);
                        }
                        else
                        {
                            if (_data.LOCK_RECORDS)
                                _data.sawatdet.Reread();
                            // Detail status below 5 is an error except in direct mode, where the
                            // line is just skipped without further checks; status 7 or higher
                            // means already received. Only status 5 and 6 reach the stock checks.
                            if (_data.sawatdet.STATUS < 5)
                            {
                                if (!_data.DIRECT)
                                    _data.WriteError("E202 Line has not been released", "LINES", iRow);
                            }
                            else if (_data.sawatdet.STATUS >= 7)
                            {
                                _data.WriteError("E203 Line has already been fully received", "LINES", iRow);
                            }
                            else
                            {
                                // A stock code mismatch is logged here and again as E214 below,
                                // since the quantity checks depend on a matching code.
                                bool bStockCodesMatch = (_data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);
                                if (!bStockCodesMatch)
                                    _data.WriteError("E204 - Stock Code does not match the code on Warehouse Transfer Details", "LINES", iRow);

                                // "/C" marks a comment line, which has no stock and so skips every
                                // quantity, batch and location check.
                                if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                                {
                                    if (bStockCodesMatch)
                                    {
                                        if (_data.ValidField(_data.ValidStringField("E205 Stock Code", _data.READ_ITEM_CODE, 16, _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iRow))
                                        {
                                            // The quantity must lie between 0 and the largest
                                            // value that fits 8 digits with the stock item's
                                            // decimal places, and use no more decimals than that.
                                            bool bIsValid = _data.ValidField(_data.ValidDecimalField("E206 Quantity Received", _data.READ_QTY_RECEIVED, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iRow);
                                            // The received quantity is compared with QTY_SENT on
                                            // the stored detail record. The message depends on
                                            // whether the import's own QTY_SENT agrees with it:
                                            // E207 when it differs, E208 when it matches.
                                            if (bIsValid && _data.READ_QTY_RECEIVED > _data.sawatdet.QTY_SENT)
                                            {
                                                if (_data.READ_QTY_SENT != _data.sawatdet.QTY_SENT)
                                                    _data.WriteError("E207 Quantity Received greater than Quantity Sent on Warehouse Transfer Details", "LINES", iRow);
                                                else
                                                    _data.WriteError("E208 Quantity Received cannot be greater than Quantity Sent", "LINES", iRow);

                                                bIsValid = false;
                                            }
                                            // A valid zero quantity needs no batch or location
                                            // rows.
                                            if (bIsValid && _data.READ_QTY_RECEIVED != 0)
                                            {
                                                // When Locns_For_Batches holds, locations hang under
                                                // batches, so the line is checked through its
                                                // batches; otherwise its locations are checked
                                                // directly.
                                                if (_data.Locns_For_Batches())
                                                {
                                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                                    {
                                                        // Child rows are found through the LINES_BATCHES
                                                        // relation, so the import DataSet must define it.
                                                        // drBatches is set here for Validate_Batch_Rows.
                                                        drBatches = drLines.GetChildRows("LINES_BATCHES");
                                                        if (drBatches.Length < 1)
                                                        {
                                                            _data.WriteError("E209 No associated record found in BATCHES table.", "LINES", iRow);
                                                        }
                                                        else
                                                        {
                                                            decimal nBatches_Total = 0;
                                                            Validate_Batch_Rows(dsImport, ref nBatches_Total);
                                                            // Batches rejected on code, duplicate or
                                                            // unit-quantity checks are left out of the total, so
                                                            // such rows normally also trigger this mismatch
                                                            // error.
                                                            if (nBatches_Total != _data.READ_QTY_RECEIVED)
                                                                _data.WriteError("E210 Total number of Batch Quantity does not match the Line Quantity.", "LINES", iRow);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    decimal nLocns_Total = 0;
                                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                                    {
                                                        // drLocns is set here for Validate_Locn_Rows, which
                                                        // sums the accepted positive location quantities
                                                        // into nLocns_Total.
                                                        drLocns = drLines.GetChildRows("LINES_LOCATIONS");
                                                        if (drLocns.Length < 1)
                                                        {
                                                            _data.WriteError("E211 No Location provided.", "LINES", iRow);
                                                        }
                                                        else
                                                        {
                                                            Validate_Locn_Rows(iRow, dsImport, ref nLocns_Total);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without location rows the whole quantity is taken
                                                        // to go to the default location, so the total check
                                                        // below passes.
                                                        nLocns_Total = _data.READ_QTY_RECEIVED;
                                                    }
                                                    if (nLocns_Total != _data.READ_QTY_RECEIVED)
                                                        _data.WriteError("E212 Total number of Location Quantity does not match the Line Quantity.", "LINES", iRow);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _data.WriteError("E213 Quantity Received could not be validated - Stock Code not valid", "LINES", iRow);
                                        }
                                    }
                                    else
                                    {
                                        _data.WriteError("E214 Quantity Received could not be validated - Stock Code not match", "LINES", iRow);
                                    }
                                }
                            }
                        }
                    }
                }

                // With locking on, any error releases the header: ACTIVE is cleared only if this
                // call set it, then the record is unlocked. Without errors the header stays ACTIVE
                // and locked for Import to post.
                if (_data.LOCK_RECORDS && _data.iErrors > 0)
                {
                    if (_data.CHANGED_ACTIVE_FALG)
                    {
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }
                    _data.sawathea.Unlock();
                }
            }
            catch (Exception e)
            {
                // The inner try keeps a failure during cleanup from escaping; the rollback and the
                // ACTIVE reset only apply in lock mode.
                try
                {
                    if (_data.LOCK_RECORDS)
                        _data.sqlInterface.SqlRollBack();

                    _data.WriteError("M900 Receipt.ValidateData: Exception - " + e.Message.ToString());
                    _data.WriteError("M901 Stack Trace: " + e.StackTrace);

                    if (_data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FALG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }
                }
                catch (Exception m)
                {
                    _data.WriteError("M902 Receipt.ValidateData: Exception (Catch) - " + m.Message.ToString());
                    _data.WriteError("M903 Stack Trace: " + m.StackTrace);
                }
            }
            // If building the return table fails, the raw error table is returned instead so the
            // caller still gets the messages.
            try
            {
                return _data.GetReturnDT();
            }
            catch (Exception e)
            {
                _data.WriteError("M904 Receipt.ValidateData: Exception (Return) - " + e.Message.ToString());
                _data.WriteError("M905 Stack Trace: " + e.StackTrace);
                return _data.dtErrors;
            }
        }

        /// <summary>
        /// For each batch row of the current line: validate quantity and code, pick the location
        /// rows for that batch, then apply one of three rule sets. Unit items (samaster TYPE "U")
        /// are serials; items where GBI_IS_PERM holds are checked as permanent batches, including
        /// two-dimensional codes; all others as plain batches. Accepted batch quantities are summed
        /// into nBatches_Total for the caller to compare with the line quantity. Relies on
        /// drBatches, samaster and the READ_ fields being set by ValidateData.
        /// </summary>
        internal void Validate_Batch_Rows(DataSet dsImport, ref decimal nBatches_Total)
        {
            nBatches_Total = 0;
            decimal Locns_Total = 0;
            int iLineRow;
            int iBatches_Count = drBatches.Length;

            for (iBatchRow = 0; iBatchRow < iBatches_Count; iBatchRow++)
            {
                BatchRow = drBatches[iBatchRow];
                // Errors are reported against the row's index in the whole BATCHES table, not its
                // position among this line's children.
                iLineRow = dsImport.Tables["BATCHES"].Rows.IndexOf(BatchRow);

                _data.READ_BATCH_CODE = BatchRow.GetString("BATCH", ConvertToUpper);
                // Description and expiry are not taken from the import; the description is blanked
                // and then truncated to 15 characters, which leaves it empty.
                _data.READ_BATCH_DESC = string.Empty;
                _data.READ_BATCH_EXPIRY = _data.NEXUS_NULL_DATE;
                _data.READ_BATCH_QTY = BatchRow.GetDecimal("QUANTITY");
                _data.READ_BATCH_DESC = _data.READ_BATCH_DESC.Truncate(15);

                // The quantity check only reports an error; its result is not used, so processing
                // of the row continues.
                _data.ValidField(_data.ValidDecimalField("E250 Batch Received Quantity", _data.READ_BATCH_QTY, _data.LowestLimit(0, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "BATCHES", iLineRow);

                // Everything below depends on a valid batch code of at most 15 characters; a row
                // failing this adds nothing to the total.
                if (_data.ValidField(_data.ValidStringField("E251 Batch/Serial Number", _data.READ_BATCH_CODE, 15, ref _data.sErrorMessage), _data.sErrorMessage, "BATCHES", iLineRow))
                {
                    // Location rows for this batch are matched by transfer, line and batch code,
                    // with quotes escaped. drLocns is null when locations are not provided, and
                    // every later read of it in this method sits behind the same "Y" test.
                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                        drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + EscapeFilterValue(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString() + " AND BATCH = '" + EscapeFilterValue(_data.READ_BATCH_CODE) + "'");
                    else
                        drLocns = null;

                    // Unit item: the serial is recorded before the stock check, so a serial
                    // rejected as existing still blocks a second use later in the same import.
                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                    {
                        if (dtSerials.Rows.Find(new object[] { 0, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                        {
                            _data.WriteError("E252 Cannot receive stock with the same Serial Number more than once.", "BATCHES", iLineRow);
                        }
                        else
                        {
                            dtSerials.Rows.Add(new object[] { 0, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                            dtSerials.AcceptChanges();

                            // GBI_IS_FOUND_PERM tells Validate_Locn_Rows whether to compare
                            // against this batch's own default location.
                            FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                            _data.GBI_IS_FOUND_PERM = FOUND && _data.GBI_IS_PERM;
                            if (FOUND)
                            {
                                // An existing serial record with any available, allocated or
                                // on-credit quantity cannot be received again; continue skips this
                                // row's quantity and location checks and leaves it out of the
                                // total.
                                if (_data.sabatch.AVAILABLE != 0 || _data.sabatch.ALLOCATED != 0 || _data.sabatch.ON_CREDIT != 0)
                                {
                                    _data.WriteError("E253 Serial Number already exists.", "BATCHES", iLineRow);
                                    continue;
                                }
                            }
                            // A serial is a single unit, so any quantity but 1 fails, and the row
                            // then adds nothing to the total.
                            if (_data.READ_BATCH_QTY != 1)
                            {
                                _data.WriteError("E254 Received Quantity must be 1 for Unit Item.", "BATCHES", iLineRow);
                            }
                            else
                            {
                                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                {
                                    if (drLocns.Length < 1)
                                    {
                                        _data.WriteError("E255 No Location provided.", "BATCHES", iLineRow);
                                    }
                                    else
                                    {
                                        Validate_Locn_Rows(iLineRow, dsImport, ref Locns_Total);
                                    }
                                }
                                else
                                {
                                    // Without location rows the batch quantity counts as fully
                                    // located.
                                    Locns_Total = _data.READ_BATCH_QTY;
                                }
                                // Validate_Locn_Rows sums only rows with a valid or blank code and
                                // positive quantity, so e.g. a single location row of 0 gives 0
                                // and fails this check.
                                if (Locns_Total != _data.READ_BATCH_QTY)
                                    _data.WriteError("E256 Location Received Quantity must be 1 for Unit Item.", "BATCHES", iLineRow);

                                nBatches_Total += _data.READ_BATCH_QTY;
                            }
                        }
                    }
                    else if (_data.GBI_IS_PERM)
                    {
                        // Permanent batches: two-dimensional items must carry a slash in the batch
                        // code that Make_2D_Batch accepts. The duplicate key uses the real line
                        // number, so the same batch on different lines is allowed.
                        string sBatch = _data.READ_BATCH_CODE;
                        if (_data.samaster.DIMENSIONS == 2 && !Make_2D_Batch(ref sBatch))
                        {
                            _data.WriteError("E257 Invalid format of 2 dimensional Batch.", "BATCHES", iLineRow);
                        }
                        else if (dtSerials.Rows.Find(new object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                        {
                            _data.WriteError("E258 Duplicate Batch.", "BATCHES", iLineRow);
                        }
                        else
                        {
                            dtSerials.Rows.Add(new object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                            dtSerials.AcceptChanges();

                            FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                            // Here GBI_IS_FOUND_PERM follows the lookup directly, so an existing
                            // permanent batch's default location applies in the location checks.
                            _data.GBI_IS_FOUND_PERM = FOUND;

                            if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                            {
                                if (drLocns.Length < 1)
                                {
                                    _data.WriteError("E259 No Location provided.", "BATCHES", iLineRow);
                                }
                                else
                                {
                                    Validate_Locn_Rows(iLineRow, dsImport, ref Locns_Total);
                                }
                            }
                            else
                            {
                                Locns_Total = _data.READ_BATCH_QTY;
                            }

                            if (Locns_Total != _data.READ_BATCH_QTY)
                                _data.WriteError("E260 Total number of Location Quantity does not match the Batch Quantity.", "BATCHES", iLineRow);

                            nBatches_Total += _data.READ_BATCH_QTY;
                        }
                    }
                    else
                    {
                        // Plain batches: same duplicate and location rules as permanent ones, but
                        // GBI_IS_FOUND_PERM is forced false so the stock master default location
                        // is used in single-location mode.
                        if (dtSerials.Rows.Find(new object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE }) != null)
                        {
                            _data.WriteError("E261 Duplicate Batch.", "BATCHES", iLineRow);
                        }
                        else
                        {
                            dtSerials.Rows.Add(new object[] { _data.READ_LINE_NO, _data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE });
                            dtSerials.AcceptChanges();

                            FOUND = _data.Find_Sabatch(_data.READ_WAREHOUSE, _data.READ_ITEM_CODE, _data.READ_BATCH_CODE);
                            _data.GBI_IS_FOUND_PERM = false;

                            if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                            {
                                if (drLocns.Length < 1)
                                {
                                    _data.WriteError("E262 No Location provided.", "BATCHES", iLineRow);
                                }
                                else
                                {
                                    Validate_Locn_Rows(iLineRow, dsImport, ref Locns_Total);
                                }
                            }
                            else
                            {
                                Locns_Total = _data.READ_BATCH_QTY;
                            }

                            if (Locns_Total != _data.READ_BATCH_QTY)
                                _data.WriteError("E263 Total number of Location Quantity does not match the Batch Quantity.", "BATCHES", iLineRow);

                            nBatches_Total += _data.READ_BATCH_QTY;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a two-dimensional batch code when its first slash is at index 7, or at index 0
        /// to 6 after one Insert call per position up to 6, each at nPos + 1 with width 15; for
        /// example a slash at index 4 gives three calls. A code with no slash, or a first slash
        /// past index 7, is rejected.
        /// </summary>
        internal bool Make_2D_Batch(ref string sBatch)
        {
            int nPos = sBatch.IndexOf("/");
            if (nPos >= 0)
            {
                if (nPos == 7)
                    return true;
                else if (nPos <= 6)
                {
                    for (; nPos <= 6; nPos++)
                    {
                        sBatch = " ".Insert(sBatch, nPos + 1, 15);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Checks the location rows in drLocns for the current line or batch and returns their
        /// accepted total. In single-location mode there may be at most one row and its code must
        /// equal the default location; a bad row returns with a total of 0. Each row then adds its
        /// quantity when the code is blank or valid and the quantity is positive, e.g. rows of 3, 2
        /// and -1 give 5. Quantity range errors are reported per row but do not stop the sum.
        /// </summary>
        internal void Validate_Locn_Rows(int iParentRowIndex, DataSet dsImport, ref decimal nLocns_Total)
        {
            nLocns_Total = 0;

            int iLocns_Count = drLocns.Length;
            int iLineRow;

            if (!_data.MULTI_LOCATION)
            {
                // Single-location errors are reported against the parent row: its BATCHES index
                // when locations belong to batches, else its LINES index, matching what each
                // caller passes.
                string sTable = "LINES";
                if (_data.Locns_For_Batches())
                {
                    sTable = "BATCHES";
                }
                if (iLocns_Count > 1)
                {
                    _data.WriteError("E270 Single Location in use - Cannot receive stock into more than one Location", sTable, iParentRowIndex);
                    return;
                }
                else if (iLocns_Count > 0)
                {
                    _data.READ_LOCN_CODE = drLocns[0].GetString("LOCATION");
                    // An existing permanent batch with a non-blank default location decides the
                    // required location; otherwise the stock master's location is required. The
                    // comparison is exact.
                    if (_data.GBI_IS_FOUND_PERM && _data.sabatch.LOCATION.Trim().CompareTo(string.Empty) != 0)
                    {
                        if (_data.READ_LOCN_CODE.CompareTo(_data.sabatch.LOCATION) != 0)
                        {
                            _data.WriteError("E271 Single Location in use - Receipt Location must match Stock Batch (" + _data.sabatch.BATCH.TrimEnd() + ") default Location", sTable, iParentRowIndex);
                            return;
                        }
                    }
                    else if (_data.READ_LOCN_CODE.CompareTo(_data.samaster.LOCATION) != 0)
                    {
                        _data.WriteError("E272 Single Location in use - Receipt Location must match Stock Master default Location", sTable, iParentRowIndex);
                        return;
                    }
                }
            }

            for (iLocnRow = 0; iLocnRow < iLocns_Count; iLocnRow++)
            {
                LocnRow = drLocns[iLocnRow];
                // The row's index in the LOCATIONS table is used for error reporting.
                iLineRow = dsImport.Tables["LOCATIONS"].Rows.IndexOf(LocnRow);

                _data.READ_LOCN_CODE = LocnRow.GetString("LOCATION");
                _data.READ_LOCN_QTY = LocnRow.GetDecimal("QUANTITY");

                // A blank location code is accepted without the string check. Only positive
                // quantities are summed, so zero or negative rows leave the total short and the
                // caller reports a mismatch.
                if (StringEx.IsBlank(_data.READ_LOCN_CODE) || _data.ValidField(_data.ValidStringField("E273 Location Code", _data.READ_LOCN_CODE, 15, ref _data.sErrorMessage), _data.sErrorMessage, "LOCATIONS", iLineRow))
                {
                    if (_data.READ_LOCN_QTY > 0)
                        nLocns_Total += _data.READ_LOCN_QTY;
                }
                _data.ValidField(_data.ValidDecimalField("E274 Location Received Quantity", _data.READ_LOCN_QTY, _data.LowestLimit(0, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LOCATIONS", iLineRow);
            }
        }

        /// <summary>
        /// Imports a receipt outside direct mode.
        /// </summary>
        public DataSet Import(DataSet dsImport, string sPathToProductionXML)
        {
            return this.Import(dsImport, sPathToProductionXML, false);
        }

        /// <summary>
        /// Validates with locking first and returns the errors if any. Otherwise, for each import
        /// line with stock to post, it builds the batch and location stores, removes earlier
        /// incoming details, saves batches, writes new incoming details per location, splits
        /// part-received lines, turns the incoming details into receipts with cost and stock
        /// updates, handles straight sales to an order or job, writes journals and marks the line
        /// received. It ends by setting the header status and releasing it. Any exception rolls
        /// back and releases the header.
        /// </summary>
        internal DataSet Import(DataSet dsImport, string sPathToProductionXML, bool bDirect)
        {
            // File.WriteAllLines replaces the whole file each time, so the log only ever holds the
            // latest marker and shows how far the last run got.
            if (_data.sErrorLogPath.CompareTo(string.Empty) != 0)
                _data.sErrorLogFile = System.IO.Path.Combine(_data.sErrorLogPath, "TalvaLia.log");
            try
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 950" });

                // Validation with bLock true leaves the header ACTIVE and locked when it succeeds,
                // which the posting below relies on and clears at the end.
                _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true, bDirect);
                if (_data.dtErrors.Rows.Count > 0)
                    return _data.GetReturnDS();
            }
            catch (Exception e)
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 951" });

                _data.WriteError("M950 Receipt.Import.ValidateData: Exception - " + e.Message.ToString());
                _data.WriteError("M951 Stack Trace: " + e.StackTrace);

                DataSet dsReturn = new DataSet();
                dsReturn.Tables.Add(_data.dtErrors);
                return dsReturn;
            }

            try
            {

                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Import start" });

                _data.InitialiseReturnTables(true);

                Tax.Initialise(ref _data);

                // A non-empty error list from tax setup aborts posting through the catch below,
                // which rolls back and releases the header.
                string[] taxInitErrs = Tax.smtInitialise();
                if (taxInitErrs != null && taxInitErrs.Length > 0)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Tax.smtInitialise error" });
                    throw new Exception(taxInitErrs.ToString());
                }

                // Tax argument tables allocated here are used by the order tax recalculation in
                // Receive_To_SO_CL and freed after the header is saved.
                iTAXHEADERDATAAR = Tax.sstArgAlloc(ref Tax.taxHeaderData, Tax.dttaxHeaderData);
                iTAXDETAILDATAAR = Tax.sstArgAlloc(ref Tax.taxDetailData, Tax.dttaxDetailData);
                iTAXDETAILDEF1AR = Tax.sstArgAlloc(ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                iTAXTYPE = Tax.sstArgAlloc(ref Tax.taxType, Tax.dtTaxType);

                // The transaction type is only read here; "J" switches on the transfer journals.
                DataRow drOptions = dsImport.Tables["OPTIONS"].Rows[0];
                _data.READ_TRANSACTION_TYPE = drOptions.GetString("TRANSACTION_TYPE");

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

                // Journal numbers start blank so the first line needing a journal allocates new
                // ones.
                WHT_CREATE_J = (_data.READ_TRANSACTION_TYPE.CompareTo("J") == 0);
                DR_JOURNAL = "";
                CR_JOURNAL = "";
                DR_JOURNAL_2 = "";
                CR_JOURNAL_2 = "";
                LAST_SEND_BRANCH = "";
                _data.UPD_STD_COST = false;
                // Counts lines that end at status 7 or higher in this run; compared with the
                // header's DETAIL_LINES to decide whether the transfer is fully received.
                int iRec_Seq_Count = 0;

                DataRow drLines;
                int iTotRows;
                decimal nRet_Seq;
                bool ALL_REC_OK;
                int iLineRow;
                decimal nAVGSAL_A_CST = 0;
                decimal nSACOS;
                decimal nSACST;
                decimal nSAOnHand;
                int nLoCount;
                decimal nCNSAC_C_Adj = 0,
                    nCNSAC_C_CST,
                    nCNSAC_COS_qty;
                bool SASTKLOC_FOUND;

                // Lines are posted in import order; they were all validated already, so no checks
                // are repeated here.
                iTotRows = dsImport.Tables["LINES"].Rows.Count;
                for (iLineRow = 0; iLineRow < iTotRows; iLineRow++)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() });

                    drLines = dsImport.Tables["LINES"].Rows[iLineRow];
                    _data.READ_LINE_NO = drLines.GetDecimal("LINE_NO");
                    _data.READ_FROM_WAREHOUSE = drLines.GetString("FROM_WAREHOUSE");
                    _data.READ_FROM_BRANCH = drLines.GetString("FROM_BRANCH");
                    _data.READ_ITEM_CODE = drLines.GetString("STOCK_CODE");
                    _data.READ_QTY_SENT = drLines.GetDecimal("QTY_SENT");
                    _data.READ_QTY_RECEIVED = drLines.GetDecimal("QTY_RECEIVED");

                    // Comment lines are just marked received and added to the returned detail
                    // table.
                    if (_data.READ_ITEM_CODE.CompareTo("/C") == 0)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - comment line" });

                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                        Mark_Line_Received_CL();
                        _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                    }
                    else if (_data.READ_QTY_RECEIVED > 0)
                    {
                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                        if (_data.sawatdet.STATUS == 5)
                        {
                            // A line sent with zero quantity has nothing to move, so it is only
                            // marked received; it still counts toward the fully received total.
                            if (_data.sawatdet.QTY_SENT == 0)
                            {
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Qty Sent is zero" });

                                _data.sawatdet.Reread();
                                Mark_Line_Received_CL();
                                if (_data.sawatdet.STATUS >= 7)
                                {
                                    iRec_Seq_Count++;
                                }
                                _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                            }
                            else
                            {
                                _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);

                                // GBI_PASS_QTY carries the received quantity into the FIFO batch
                                // creation below; it is reset to 0 before the receipt loop, which
                                // adds each detail quantity back up.
                                _data.GBI_PASS_QTY = _data.READ_QTY_RECEIVED;
                                // Batch-tracked items build Gbstore from the import's BATCHES rows
                                // or, when none are provided, from the batches recorded when the
                                // transfer was sent. Glstore gets location entries pointing at
                                // their batch through Gbstore.Counter.
                                if (_data.Locns_For_Batches())
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Locns_For_Batches is TRUE" });

                                    GB_Clear_Store();

                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Batches_Provided = 'Y'" });

                                        drBatches = drLines.GetChildRows("LINES_BATCHES");
                                        foreach (DataRow drBatch in drBatches)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Batch: " + drBatch.GetString("BATCH") });

                                            _data.READ_BATCH_CODE = drBatch.GetString("BATCH");
                                            _data.READ_BATCH_DESC = string.Empty;
                                            _data.READ_BATCH_EXPIRY = _data.NEXUS_NULL_DATE;
                                            _data.READ_BATCH_QTY = drBatch.GetDecimal("QUANTITY");

                                            if (_data.READ_BATCH_QTY > 0)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Batch Quantity > 0" });

                                                // Repeated batch codes on one line are merged into
                                                // one store record by adding the quantity.
                                                if (Gbstore.Find_Record(_data.READ_BATCH_CODE))
                                                {
                                                    Gbstore.Update_Record(_data.READ_BATCH_CODE, _data.READ_BATCH_QTY);
                                                }
                                                else
                                                {
                                                    Gbstore.Create_Record(_data.READ_BATCH_CODE, _data.READ_BATCH_DESC, _data.READ_BATCH_EXPIRY, _data.READ_BATCH_QTY);
                                                }

                                                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                                {
                                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location_Provide = 'Y'" });

                                                    drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + EscapeFilterValue(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString() + " AND BATCH = '" + EscapeFilterValue(_data.READ_BATCH_CODE) + "'");
                                                    foreach (DataRow drLocn in drLocns)
                                                    {
                                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location: " + drLocn.GetString("LOCATION") });

                                                        // Gbstore.Counter identifies the batch record just
                                                        // created or updated, so each location can later be
                                                        // paired back to its batch through Glstore.Pointer.
                                                        Glstore.Create_Record(Gbstore.Counter, drLocn.GetString("LOCATION"), drLocn.GetDecimal("QUANTITY"));
                                                    }
                                                }
                                                else
                                                {
                                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location_Provide = 'N'" });
                                                    // Without location rows the batch goes to the stock
                                                    // master's default location.
                                                    Glstore.Create_Record(Gbstore.Counter, _data.samaster.LOCATION, Gbstore.Qty);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Batches_Provided not 'Y'" });

                                        // No batches in the import: the sent batch details (type
                                        // D, tran type W) for this transfer line are copied into
                                        // Gbstore. The batch record is looked up in the receiving
                                        // warehouse first, then the sending one, to get
                                        // description and expiry; if neither exists the code is
                                        // stored with a blank description and the empty date. All
                                        // go to the default location.
                                        _data.saextdet.Clear();
                                        _data.saextdet.TYPE = "D";
                                        _data.saextdet.TRAN_TYPE = "W";
                                        _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                                        _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                                        _data.saextdet.Find(ref FOUND, GE, 1);

                                        if (FOUND)
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Load default batches" });

                                        while (FOUND)
                                        {
                                            // The GE search may land on a record of another line
                                            // or transfer, so each key part is checked and the
                                            // loop stops at the first mismatch.
                                            FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                                            if (!FOUND)
                                                break;

                                            // Sent details with zero quantity are skipped.
                                            if (_data.saextdet.QUANTITY != 0)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Load default Batch: " + _data.saextdet.BATCH });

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
                                                {
                                                    Gbstore.Create_Record(_data.sabatch.BATCH, _data.sabatch.DESCRIPTION, _data.sabatch.EXPIRY_DATE, _data.saextdet.QUANTITY);
                                                }
                                                else
                                                {
                                                    Gbstore.Create_Record(_data.saextdet.BATCH, "", _data.NEXUS_NULL_DATE, _data.saextdet.QUANTITY);
                                                }
                                                Glstore.Create_Record(Gbstore.Counter, _data.samaster.LOCATION, _data.saextdet.QUANTITY);
                                            }

                                            _data.saextdet.Find(ref FOUND, GT, 1);
                                        }
                                    }
                                }
                                else
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Locns_For_Batches is FALSE" });

                                    // Non-batch items get location entries with pointer 0, either
                                    // from the import's location rows for this line or as the
                                    // whole received quantity at the default location.
                                    GB_Clear_Store();
                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Locations_Provided is 'Y'" });

                                        drLocns = dsImport.Tables["LOCATIONS"].Select("TRANSFER_NO = '" + EscapeFilterValue(_data.READ_TRANSFER_NO) + "' AND LINE_NO = " + _data.READ_LINE_NO.ToString());
                                        foreach (DataRow drLocn in drLocns)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Locatoin: " + drLocn.GetString("LOCATION") });

                                            Glstore.Create_Record(0, drLocn.GetString("LOCATION"), drLocn.GetDecimal("QUANTITY"));
                                        }
                                    }
                                    else
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Locations_Provided not 'Y'" });

                                        Glstore.Create_Record(0, _data.samaster.LOCATION, _data.READ_QTY_RECEIVED);
                                    }
                                }

                                // Earlier incoming detail records (type I) for this receipt line
                                // are removed, so the records written below replace them rather
                                // than add to them. Each removal also takes back the on-credit
                                // quantity it put on its batch, deleting the batch instead when
                                // that quantity is all it holds and the allocation method is not
                                // "P".
                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = "I";
                                _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
                                _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
                                _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;
                                _data.saextdet.Find(ref FOUND, GE, 1);
                                if (FOUND)
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Remove previous entered receipt detail" });

                                while (FOUND)
                                {
                                    FOUND = (_data.saextdet.LINE_NO == _data.DETFILE_LINE_NO);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.DETFILE_TRAN_NO) == 0);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.EXTDET_TRAN_TYPE) == 0);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                                    if (!FOUND)
                                        break;

                                    _data.saextdet.Reread();

                                    if (_data.saextdet.QUANTITY != 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Reverse SAEXTDET record: " + _data.saextdet.RECNUM });

                                        if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                                        {
                                            _data.sabatch.Reread();
                                            // Example: batch ON_CREDIT 5, detail quantity 5,
                                            // nothing available or allocated, method not P: the
                                            // batch is deleted. With ON_CREDIT 8 and the same
                                            // detail, ON_CREDIT drops to 3 and the batch stays.
                                            if (_data.samaster.ALLOC_METHOD.CompareTo("P") == 0 ||
                                               _data.saextdet.QUANTITY < _data.sabatch.ON_CREDIT || _data.sabatch.AVAILABLE != 0 || _data.sabatch.ALLOCATED != 0)
                                            {
                                                _data.sabatch.ON_CREDIT -= _data.saextdet.QUANTITY;
                                                _data.sabatch.Save();
                                            }
                                            else
                                            {
                                                _data.sabatch.Delete();
                                            }
                                        }
                                    }

                                    // Deleting the detail and stepping with GT continues from the
                                    // removed record's key.
                                    _data.saextdet.Delete();
                                    _data.saextdet.Find(ref FOUND, GT, 1);
                                }

                                // Each store batch with a positive quantity is found or created in
                                // the receiving warehouse and its ON_CREDIT raised by the
                                // quantity; ON_CREDIT is lowered again when the incoming detail is
                                // converted into a receipt below.
                                if (_data.Locns_For_Batches())
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Batches" });

                                    Gbstore.Clear();
                                    while (Gbstore.Next_Record())
                                    {
                                        if (Gbstore.Qty > 0)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Batches - Batch: " + Gbstore.Batch });

                                            // SBL_Find_Next_Seq moves the batch buffer, so the
                                            // sequence is fetched before the buffer is cleared and
                                            // keyed for this batch; a new batch gets it as
                                            // RCVD_SEQ.
                                            nRet_Seq = SBL_Find_Next_Seq();

                                            _data.sabatch.Clear();
                                            _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
                                            _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                            _data.sabatch.BATCH = Gbstore.Batch;
                                            _data.sabatch.Find(ref FOUND, EQ, 1);

                                            if (FOUND)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Batches - Batch: " + Gbstore.Batch + " - Reread" });

                                                _data.sabatch.Reread();
                                            }
                                            else
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Batches - Batch: " + Gbstore.Batch + " - Create" });

                                                _data.sabatch.DESCRIPTION = Gbstore.Desc;
                                                _data.sabatch.DATE_RCVD = _data.DETFILE_DATE;
                                                _data.sabatch.RCVD_SEQ = nRet_Seq;
                                                _data.sabatch.SOURCE = _data.BATCH_SOURCE;
                                                _data.sabatch.REFERENCE = _data.BATCH_REFERENCE;
                                                _data.sabatch.EXPIRY_DATE = Gbstore.Expiry;
                                                _data.sabatch.CONV_FACTOR = 1;
                                            }
                                            _data.sabatch.LAST_DATE = _data.DETFILE_DATE;
                                            _data.sabatch.ON_CREDIT += Gbstore.Qty;
                                            // Unit items keep no serial group on the batch record.
                                            if (_data.samaster.TYPE.CompareTo("U") == 0) // If it's a unit stock then blank out serial group
                                                _data.sabatch.SERIAL_GROUP = "";

                                            _data.sabatch.Save();
                                        }
                                    }
                                }
                                else if (_data.syscont.SO_COST.CompareTo("F") == 0)
                                { // Save batch

                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save FIFO Batches" });

                                    if (_data.GBI_PASS_QTY > 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save FIFO Batches - GBI_PASS_QTY > 0" });

                                        nRet_Seq = SBL_Find_Next_Seq();

                                        FOUND = true;
                                        while (FOUND)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save FIFO Batches - Get unique Stock_Batch_No" });

                                            _data.sabatch.Clear();
                                            _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
                                            _data.sabatch.STOCK_CODE = _data.samaster.CODE;
                                            _data.sabatch.BATCH = _data.ExecuteSqlETSysnumsNextNumber("STOCK_BATCH_NO");
                                            _data.sabatch.Find(ref FOUND, EQ, 1);

                                        }
                                        _data.sabatch.DATE_RCVD = _data.DETFILE_DATE;
                                        _data.sabatch.RCVD_SEQ = nRet_Seq;
                                        _data.sabatch.SOURCE = _data.BATCH_SOURCE;
                                        _data.sabatch.REFERENCE = _data.BATCH_REFERENCE;
                                        _data.sabatch.LAST_DATE = _data.DETFILE_DATE;
                                        _data.sabatch.CONV_FACTOR = 1;
                                        _data.sabatch.ON_CREDIT = _data.GBI_PASS_QTY;
                                        _data.sabatch.Save();
                                    }
                                }

                                // nRet_Seq is reused as the running SUB_LINE for the incoming
                                // details, starting at 0 and raised by one per record written.
                                nRet_Seq = 0;
                                Glstore.Set_Record_Order(3);
                                Glstore.Clear();
                                // One incoming detail (type I) is written per positive location
                                // entry; for batch-tracked items the batch comes from the Gbstore
                                // record the entry points to, or is blank if none is found.
                                while (Glstore.Next_Record_Pointer())
                                {
                                    if (Glstore.Qty > 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Location: " + Glstore.Locn });

                                        if (_data.Locns_For_Batches())
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Location (Locns_For_Batches true): " + Glstore.Locn });

                                            if (Gbstore.Find_Record(Glstore.Pointer))
                                            {
                                                SBL_Write_Saextdet(ref nRet_Seq, Gbstore.Batch, Glstore.Locn, Glstore.Qty);
                                            }
                                            else
                                            {
                                                SBL_Write_Saextdet(ref nRet_Seq, string.Empty, Glstore.Locn, Glstore.Qty);
                                            }
                                        }
                                        else
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Save Location (Locns_For_Batches false): " + Glstore.Locn });

                                            SBL_Write_Saextdet(ref nRet_Seq, string.Empty, Glstore.Locn, Glstore.Qty);
                                        }
                                    }
                                }

                                // The received quantity is saved on the line first, and
                                // SEND_ALLOCATED holds "R" until Mark_Line_Received_CL clears it.
                                _data.sawatdet.Reread();
                                _data.sawatdet.QTY_RECEIVED = _data.READ_QTY_RECEIVED;
                                _data.sawatdet.SEND_ALLOCATED = "R";
                                _data.sawatdet.Save();
                                // A part receipt splits the line: e.g. sent 10, received 6 leaves
                                // this line with 6 and adds a new line for the other 4, still
                                // waiting to be received.
                                if (_data.sawatdet.QTY_RECEIVED != _data.sawatdet.QTY_SENT && _data.sawatdet.QTY_RECEIVED != 0)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Do_Split()" });

                                    Do_Split();
                                }
                                _data.satrans.Clear();
                                _data.satrans.TYPE = "WT";

                                _data.satrans.DATE = _data.READ_DATE_RECEIVED.Date;

                                // Unit cost is the line's transfer value over quantity sent, to 4
                                // places away from zero. After a split both were reduced in
                                // proportion, so e.g. 120 over 10 and 72 over 6 both give 12.0000.
                                _data.satrans.COST = Math.Round(_data.sawatdet.TRANSFER_VALUE / _data.sawatdet.QTY_SENT, 4, MidpointRounding.AwayFromZero);
                                _data.satrans.EXCHANGE_CODE = "LOC";
                                _data.satrans.EXCHANGE_RATE = 1;
                                _data.satrans.REFERENCE = _data.sawathea.REFERENCE;
                                if (_data.sawathea.REFERENCE.Trim().CompareTo(string.Empty) == 0)
                                    _data.satrans.REFERENCE = "RECEIPT"; //DEFAULT
                                // The sales order check runs before the job check; when both
                                // apply, the job check's settings win, since it overwrites the
                                // flags and SELL_IS_ALLOCATION ends false.
                                _data.DO_SELL_STRAIGHT_AWAY = false;
                                Check_If_Receive_To_SO_CL();
                                Check_If_Receive_To_JC_CL();

                                // Per-line accumulators start from zero.
                                nFRICost = 0;
                                _data.GBI_PASS_QTY = 0;
                                nAVGSAL_A_CST = 0;
                                nCNSAC_COS_qty = 0;
                                nCNSAC_C_Adj = 0;

                                // Clearing the batch buffer makes the first incoming detail fail
                                // the same-batch test below, so for batch-tracked items it always
                                // starts a new stock transaction.
                                _data.sabatch.Clear();
                                _data.satrans.WAREHOUSE = _data.samaster.WAREHOUSE;
                                _data.satrans.CODE = _data.samaster.CODE;
                                _data.satrans.FROM_STATUS = 0;
                                _data.satrans.TO_STATUS = 1;

                                _data.saextdet.Clear();
                                _data.saextdet.TYPE = "I";
                                _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
                                _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
                                _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;

                                _data.saextdet.Find(ref FOUND, GE, 1);
                                if (FOUND)
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change the INCOMING-IN trans to actual receipts" });
                                while (FOUND)
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - RN:" + _data.saextdet.RECNUM });

                                    FOUND = (_data.saextdet.LINE_NO == _data.DETFILE_LINE_NO);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.DETFILE_TRAN_NO) == 0);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.EXTDET_TRAN_TYPE) == 0);
                                    if (FOUND)
                                        FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                                    if (!FOUND)
                                        break;

                                    _data.saextdet.Reread();
                                    _data.saextdet.TYPE = "P";
                                    _data.saextdet.TRAN_TYPE = _data.EXTDET_FINAL_TYPE;
                                    _data.saextdet.COST = _data.satrans.COST * _data.saextdet.QUANTITY;
                                    _data.saextdet.COST_ADJ_QTY = _data.saextdet.QUANTITY;
                                    _data.saextdet.Save();
                                    if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - Save batches" });

                                        // For batch-tracked items: a detail with the same batch as
                                        // the previous one adds its quantity to the open stock
                                        // transaction. A different batch first passes the previous
                                        // transaction to SBL_Sell_Satarns_CL, then saves a new one
                                        // with RECNUM 0 for this detail's quantity.
                                        if (_data.sabatch.WAREHOUSE.CompareTo(_data.samaster.WAREHOUSE) == 0
                                         && _data.sabatch.STOCK_CODE.CompareTo(_data.samaster.CODE) == 0
                                         && _data.sabatch.BATCH.CompareTo(_data.saextdet.BATCH) == 0)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - sabatch in recod buffer" });
                                            if (_data.Locns_For_Batches())
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - Locns_For_Batches true" });
                                                _data.satrans.Reread();
                                                _data.satrans.QTY += _data.saextdet.QUANTITY;
                                                _data.satrans.Save();
                                            }
                                        }
                                        else
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - sabatch not in recod buffer" });

                                            FOUND = _data.Find_Sabatch(_data.samaster.WAREHOUSE, _data.samaster.CODE, _data.saextdet.BATCH);
                                            if (_data.Locns_For_Batches())
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - Locns_For_Batches true" });

                                                SBL_Sell_Satarns_CL();

                                                _data.satrans.RECNUM = 0;
                                                _data.satrans.QTY = _data.saextdet.QUANTITY;
                                                _data.satrans.Save();
                                            }
                                        }
                                        _data.sabatch.Reread();
                                        // Batch cost and stock: with no straight sale the whole
                                        // quantity is averaged in; for an order allocation the
                                        // whole quantity is averaged and up to the amount still to
                                        // sell moves from available to allocated; for a job sale
                                        // only the unsold remainder is averaged, e.g. 10 received
                                        // with 4 to sell averages 6, and nothing when the sale
                                        // takes it all. ON_CREDIT drops by the full quantity in
                                        // every case.
                                        if (!_data.DO_SELL_STRAIGHT_AWAY)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - Not DO_SELL_STRAIGHT_AWAY" });

                                            _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY, (_data.saextdet.COST / _data.saextdet.QUANTITY), ref nCNSAC_C_Adj);
                                        }
                                        else if (_data.SELL_IS_ALLOCATION)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - SELL_IS_ALLOCATION" });

                                            _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY, (_data.saextdet.COST / _data.saextdet.QUANTITY), ref nCNSAC_C_Adj);

                                            if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0)
                                            {
                                                _data.sabatch.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                                _data.sabatch.AVAILABLE -= Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                            }
                                        }
                                        else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Change IN-COMING trans - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });

                                            _data.Calc_New_Batch_Avg_Cost((_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY), (_data.saextdet.COST / _data.saextdet.QUANTITY), ref nCNSAC_C_Adj);
                                        }
                                        _data.sabatch.ON_CREDIT -= _data.saextdet.QUANTITY;
                                        _data.sabatch.Save();
                                    }
                                    // The location record uses the batch only when locations are
                                    // kept per batch. Its quantity follows the same cases as the
                                    // batch; when everything is sold straight to a job, a missing
                                    // location record is still saved, without quantity.
                                    SASTKLOC_FOUND = _data.Find_Sastkloc(_data.samaster.WAREHOUSE, _data.samaster.CODE, (_data.Locns_For_Batches()) ? _data.saextdet.BATCH : string.Empty, _data.saextdet.LOCATION);
                                    _data.sastkloc.Reread();
                                    if (!_data.DO_SELL_STRAIGHT_AWAY)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location - Not DO_SELL_STRAIGHT_AWAY" });

                                        _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY;
                                        _data.sastkloc.Save();
                                    }
                                    else if (_data.SELL_IS_ALLOCATION)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location - SELL_IS_ALLOCATION" });

                                        _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY;
                                        if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0)
                                        {
                                            _data.sastkloc.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                        }
                                        _data.sastkloc.Save();
                                    }
                                    else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Location - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });
                                        _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                        _data.sastkloc.Save();
                                    }
                                    else if (!SASTKLOC_FOUND)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - SASTKLOC_FOUND is false" });

                                        _data.sastkloc.Save();
                                    }

                                    // Old average cost, last cost and on-hand are kept to record a
                                    // cost change afterwards.
                                    _data.samaster.Reread();

                                    nSACOS = _data.samaster.AVERAGE_COST;
                                    nSACST = _data.samaster.LAST_COST;
                                    nSAOnHand = _data.samaster.ON_HAND;
                                    nCNSAC_COS_qty = 0;
                                    nCNSAC_C_Adj = 0;
                                    // The stock master follows the same cases. nCNSAC_COS_qty is
                                    // the quantity that entered stock at cost, and each adjustment
                                    // returned through nCNSAC_C_Adj is added to nAVGSAL_A_CST for
                                    // GBI_Write_Adjustment_CL.
                                    if (!_data.DO_SELL_STRAIGHT_AWAY)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - SAMASTER - Not DO_SELL_STRAIGHT_AWAY" });

                                        _data.Calc_New_Stock_Avg_Cost(_data.saextdet.QUANTITY, (_data.saextdet.COST / _data.saextdet.QUANTITY), _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                        nCNSAC_COS_qty = _data.saextdet.QUANTITY;
                                        nAVGSAL_A_CST += nCNSAC_C_Adj;
                                    }
                                    else if (_data.SELL_IS_ALLOCATION)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - SAMASTER - SELL_IS_ALLOCATION" });

                                        _data.Calc_New_Stock_Avg_Cost(_data.saextdet.QUANTITY, (_data.saextdet.COST / _data.saextdet.QUANTITY), _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                        nCNSAC_COS_qty = _data.saextdet.QUANTITY;

                                        if (_data.QTY_TO_SELL_STRAIGHT_AWAY > 0)
                                        {
                                            _data.samaster.ALLOCATED += Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                            _data.samaster.AVAILABLE -= Math.Min(_data.saextdet.QUANTITY, _data.QTY_TO_SELL_STRAIGHT_AWAY);
                                        }
                                        nAVGSAL_A_CST += nCNSAC_C_Adj;
                                    }
                                    else if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.saextdet.QUANTITY)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - SAMASTER - QTY_TO_SEL_STRAIGHT_AWAY < saextdet.quantity " });

                                        _data.Calc_New_Stock_Avg_Cost((_data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY), (_data.saextdet.COST / _data.saextdet.QUANTITY), _data.UPD_STD_COST, true, ref nCNSAC_C_Adj);
                                        nCNSAC_COS_qty = _data.saextdet.QUANTITY - _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                        nAVGSAL_A_CST += nCNSAC_C_Adj;
                                    }
                                    else
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - SAMASTER - ELSE" });

                                        // Everything sold straight to a job: stock is not
                                        // averaged, only the last cost moves to this receipt's
                                        // unit cost scaled by COSTING_UNIT, e.g. cost 50 for 5
                                        // units at costing unit 10 gives 100. Standard cost
                                        // follows only when UPD_STD_COST is set.
                                        _data.samaster.PREV_LAST_COST = _data.samaster.LAST_COST;
                                        _data.samaster.LST_COST_CHANGE = DateTime.Now.Date;
                                        _data.samaster.LAST_COST = (_data.saextdet.COST / _data.saextdet.QUANTITY * _data.samaster.COSTING_UNIT);
                                        if (_data.UPD_STD_COST && _data.samaster.LAST_COST != _data.samaster.STANDARD_COST)
                                        {
                                            _data.samaster.PREV_STD_COST = _data.samaster.STANDARD_COST;
                                            _data.samaster.STD_COST_CHANGE = DateTime.Now.Date;
                                            _data.samaster.STANDARD_COST = _data.samaster.LAST_COST;
                                        }
                                        nCNSAC_COS_qty = 0;
                                    }
                                    _data.samaster.Save();

                                    // When the costs changed, a cost change record stores the
                                    // quantity that entered stock and its cost at this receipt's
                                    // unit cost, against the on-hand figure from before.
                                    if (_data.Write_Cost_Change(nSACOS, _data.samaster.AVERAGE_COST, nSACST, _data.samaster.LAST_COST))
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " Write_Cost_Change" });

                                        _data.sacstchg.TRAN_TYPE = _data.CSTCHG_TRAN_TYPE;
                                        _data.sacstchg.CHG_TYPE = "I";
                                        _data.sacstchg.TRAN_NO = _data.DETFILE_TRAN_NO;
                                        _data.sacstchg.LINE_NO = _data.DETFILE_LINE_NO;
                                        _data.sacstchg.ON_HAND = nSAOnHand;
                                        _data.sacstchg.QUANTITY = nCNSAC_COS_qty;
                                        _data.sacstchg.COST = nCNSAC_COS_qty * (_data.saextdet.COST / _data.saextdet.QUANTITY);
                                        _data.sacstchg.Save();
                                    }
                                    // Straight sale: the sold part of this detail is added to the
                                    // sale document's outgoing detail (type D) at the same
                                    // location and, for batch or FIFO items, the same batch, or is
                                    // written as a new one. Record number, batch and location of
                                    // the incoming detail are kept first because the buffer is
                                    // reused for the search.
                                    if (_data.DO_SELL_STRAIGHT_AWAY && _data.QTY_TO_SELL_STRAIGHT_AWAY > 0)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 100" });
                                        int iSellRecnum = _data.saextdet.RECNUM;
                                        string sSellBatch = _data.saextdet.BATCH;
                                        string sSellLocn = _data.saextdet.LOCATION;
                                        nCNSAC_COS_qty = _data.saextdet.QUANTITY;
                                        nCNSAC_C_CST = _data.saextdet.COST;
                                        nLoCount = 0;
                                        // Only the quantity still to sell is taken: e.g. a detail
                                        // of 10 costing 100 with 4 left to sell gives 4 units at
                                        // 40.
                                        if (_data.saextdet.QUANTITY > _data.QTY_TO_SELL_STRAIGHT_AWAY)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 101" });

                                            nCNSAC_C_CST = (_data.saextdet.COST / _data.saextdet.QUANTITY) * _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                            nCNSAC_COS_qty = _data.QTY_TO_SELL_STRAIGHT_AWAY;
                                        }
                                        // For an order allocation the sold cost is taken instead
                                        // from the batch cost, or from standard or average cost
                                        // when SO_COST is "S" or otherwise, divided by
                                        // COSTING_UNIT.
                                        if (_data.SELL_IS_ALLOCATION)
                                        {
                                            if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 102" });

                                                nCNSAC_C_CST = (_data.sabatch.COST / _data.samaster.COSTING_UNIT) * nCNSAC_COS_qty;
                                            }
                                            else
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 103" });

                                                if (_data.syscont.SO_COST.CompareTo("S") == 0)
                                                    nCNSAC_C_CST = (_data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT) * nCNSAC_COS_qty;
                                                else
                                                    nCNSAC_C_CST = (_data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT) * nCNSAC_COS_qty;
                                            }
                                        }
                                        nLoCount = 0;
                                        _data.saextdet.Clear();
                                        _data.saextdet.TYPE = "D";
                                        _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                        _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                        _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;
                                        _data.saextdet.Find(ref FOUND, GE, 1);
                                        if (FOUND)
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104" });
                                        while (FOUND)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104.1 - RN: " + _data.saextdet.RECNUM });

                                            FOUND = (_data.saextdet.LINE_NO == _data.SELL_EXTDET_LINE_NO);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.SELL_EXTDET_TRAN_NO) == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.SELL_EXTDET_TRAN_TYPE) == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                                            if (!FOUND)
                                                break;
                                            if (_data.saextdet.LOCATION.CompareTo(sSellLocn) == 0)
                                            {
                                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104.2 - RN: " + _data.saextdet.RECNUM });

                                                // Without batch-tracked items or FIFO, any batch on
                                                // the matching location is accepted.
                                                if (_data.saextdet.BATCH.CompareTo(sSellBatch) == 0 || (!_data.Locns_For_Batches() && _data.syscont.SO_COST.CompareTo("F") != 0))
                                                {
                                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104.3 - RN: " + _data.saextdet.RECNUM });

                                                    bool bRecordMoved = false;
                                                    // For a job sale, a matching detail from another
                                                    // year or period, or already audited, is not just
                                                    // updated: two new records are written from its
                                                    // values, one of type A with tran type N and one in
                                                    // the current period, and the original is reloaded
                                                    // by record number and moved into the current period
                                                    // before the quantity is added.
                                                    if (!_data.SELL_IS_ALLOCATION)
                                                    {
                                                        if ((_data.saextdet.YEAR != _data.syscont.SA_FIN_YEAR) || (_data.saextdet.PERIOD != _data.syscont.SA_PERIOD) || (_data.saextdet.AUDITED.CompareTo("Y") == 0))
                                                        {
                                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104.4 - RN: " + _data.saextdet.RECNUM });

                                                            int iOrigRecnum = _data.saextdet.RECNUM;
                                                            _data.saextdet.RECNUM = 0;
                                                            _data.saextdet.TYPE = "A";
                                                            _data.saextdet.TRAN_TYPE = "N";
                                                            _data.saextdet.DATE = DateTime.Now.Date;
                                                            _data.saextdet.TRAN_NO = String.Empty;
                                                            _data.saextdet.LINE_NO = 0;
                                                            _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                                            _data.saextdet.Save();

                                                            _data.saextdet.RECNUM = 0;
                                                            _data.saextdet.IN_OUT = "I";
                                                            _data.saextdet.DUPLICATED = "R";
                                                            _data.saextdet.PERIOD = _data.syscont.SA_PERIOD;
                                                            _data.saextdet.YEAR = _data.syscont.SA_FIN_YEAR;
                                                            _data.saextdet.AUDITED = String.Empty;
                                                            _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                                            _data.saextdet.Save();

                                                            _data.saextdet.Clear();
                                                            _data.saextdet.RECNUM = iOrigRecnum;
                                                            _data.saextdet.Find(ref FOUND, EQ, 0);
                                                            _data.saextdet.Reread();
                                                            _data.saextdet.PERIOD = _data.syscont.SA_PERIOD;
                                                            _data.saextdet.YEAR = _data.syscont.SA_FIN_YEAR;
                                                            _data.saextdet.AUDITED = string.Empty;

                                                            bRecordMoved = true;
                                                        }
                                                    }
                                                    if (!bRecordMoved)
                                                    {
                                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 104.5 - RN: " + _data.saextdet.RECNUM });

                                                        _data.saextdet.Reread();
                                                    }
                                                    // The found record gets the sold quantity and cost
                                                    // added; nLoCount = 1 and FOUND = false end the
                                                    // search.
                                                    _data.saextdet.DUPLICATED = "R";
                                                    _data.saextdet.DATE = DateTime.Now.Date;
                                                    _data.saextdet.QUANTITY += nCNSAC_COS_qty;
                                                    _data.saextdet.COST += nCNSAC_C_CST;
                                                    _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                                    _data.saextdet.Save();
                                                    nLoCount = 1;
                                                    FOUND = false;
                                                }
                                            }
                                            if (nLoCount > 0)
                                                break;

                                            _data.saextdet.Find(ref FOUND, GT, 1);
                                        }

                                        // No matching outgoing detail: the next SUB_LINE is found
                                        // by searching LE from 9999 on this key and adding 1, or
                                        // is 1 when none exists. The incoming detail is reloaded
                                        // by record number to copy its fields, then rekeyed as a
                                        // new outgoing record.
                                        if (nLoCount == 0)
                                        {
                                            if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                                System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 105" });

                                            decimal nNdx = 1;

                                            _data.saextdet.Clear();
                                            _data.saextdet.TYPE = "D";
                                            _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                            _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                            _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;
                                            _data.saextdet.SUB_LINE = 9999;

                                            _data.saextdet.Find(ref FOUND, LE, 1);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.LINE_NO == _data.SELL_EXTDET_LINE_NO);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.SELL_EXTDET_TRAN_NO) == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TRAN_TYPE.CompareTo(_data.SELL_EXTDET_TRAN_TYPE) == 0);
                                            if (FOUND)
                                                FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);

                                            if (FOUND)
                                                nNdx = _data.saextdet.SUB_LINE + 1;

                                            _data.saextdet.Clear();
                                            _data.saextdet.RECNUM = iSellRecnum;
                                            _data.saextdet.Find(ref FOUND, EQ, 0);

                                            _data.saextdet.RECNUM = 0;
                                            _data.saextdet.TYPE = "D";
                                            _data.saextdet.TRAN_TYPE = _data.SELL_EXTDET_TRAN_TYPE;
                                            _data.saextdet.IN_OUT = "O";
                                            _data.saextdet.TRAN_NO = _data.SELL_EXTDET_TRAN_NO;
                                            _data.saextdet.LINE_NO = _data.SELL_EXTDET_LINE_NO;
                                            _data.saextdet.SUB_LINE = nNdx;
                                            _data.saextdet.QUANTITY = nCNSAC_COS_qty;
                                            _data.saextdet.COST = nCNSAC_C_CST;
                                            _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                            _data.saextdet.Save();
                                        }
                                        // Lowers the quantity left for the following details and
                                        // adds the sold cost to nFRICost; the incoming detail is
                                        // reloaded so the loop can continue from it.
                                        _data.QTY_TO_SELL_STRAIGHT_AWAY -= nCNSAC_COS_qty;
                                        nFRICost += nCNSAC_C_CST;
                                        _data.saextdet.Clear();
                                        _data.saextdet.RECNUM = iSellRecnum;
                                        _data.saextdet.Find(ref FOUND, EQ, 0);
                                    }
                                    _data.GBI_PASS_QTY += _data.saextdet.QUANTITY;
                                    _data.saextdet.RECNUM = 0;
                                    _data.saextdet.TYPE = "I";
                                    _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;

                                    _data.saextdet.Find(ref FOUND, GE, 1);
                                }
                                // Non-batch items get a single stock transaction carrying the
                                // whole received quantity; batch-tracked items already saved one
                                // per batch in the loop.
                                if (!(_data.Locns_For_Batches()))
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 106" });

                                    _data.satrans.QTY = _data.GBI_PASS_QTY;
                                    _data.satrans.Save();
                                }
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 107" });

                                // Writes the sell-side transaction for the last open stock
                                // transaction when selling straight to a job.
                                SBL_Sell_Satarns_CL();
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 108" });

                                // Passes the average-cost adjustments gathered across the line's
                                // details to the data layer.
                                GBI_Write_Adjustment_CL(nAVGSAL_A_CST, _data.samaster.WAREHOUSE, _data.DETFILE_TRAN_NO, _data.DETFILE_LINE_NO, ref nCNSAC_C_Adj);
                                // The order line is updated for the straight sale, then its
                                // WH_TRANSFER_QTY drops by the line's sent quantity, but only if
                                // the sodetail buffer still holds that order line from
                                // Check_If_Receive_To_SO_CL.
                                if (!StringEx.IsBlank(_data.sawathea.SO_NUMBER))
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 109" });

                                    if (_data.DO_SELL_STRAIGHT_AWAY)
                                        Receive_To_SO_CL();
                                    if (_data.sodetail.RECNUM != 0 && _data.sodetail.ORDER_NO.CompareTo(_data.sawathea.SO_NUMBER) == 0 && _data.sodetail.LINE_NO == _data.sawathea.SO_JOB_LINE)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 110" });

                                        _data.sodetail.Reread();
                                        _data.sodetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_SENT;
                                        _data.sodetail.Save();
                                    }
                                }
                                // Same for a job: the job detail takes the straight sale, then its
                                // WH_TRANSFER_QTY drops by the sent quantity if the buffer still
                                // holds the header's job, cost head and line.
                                if (!StringEx.IsBlank(_data.sawathea.JOB_NO))
                                {
                                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 111" });

                                    if (_data.DO_SELL_STRAIGHT_AWAY)
                                        Receive_To_JC_CL();
                                    if (_data.jcdetail.RECNUM != 0 && _data.jcdetail.JOB_NO.CompareTo(_data.sawathea.JOB_NO) == 0 && _data.jcdetail.COST_HEAD.CompareTo(_data.sawathea.COST_HEAD) == 0 && _data.jcdetail.LINE == _data.sawathea.SO_JOB_LINE)
                                    {
                                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 112" });

                                        _data.jcdetail.Reread();
                                        _data.jcdetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_SENT;
                                        _data.jcdetail.Save();
                                    }
                                }
                                // Transfer-in and in-transit figures drop by this line's sent
                                // quantity and value; after a split these cover the received part
                                // only, so the remainder stays in transit on the new line.
                                _data.samaster.WH_TRANSFER_IN -= _data.sawatdet.QTY_SENT;
                                _data.samaster.IN_TRANSIT_QTY -= _data.sawatdet.QTY_SENT;
                                _data.samaster.IN_TRANSIT_COST -= _data.sawatdet.TRANSFER_VALUE;
                                _data.samaster.Save();
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 113" });

                                // Journals are written only for received stock.
                                if (_data.sawatdet.QTY_RECEIVED != 0)
                                    Update_WT_Dissec_Received_CL();

                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 114" });

                                // Reaching status 7 counts toward the fully received total.
                                Mark_Line_Received_CL();
                                if (_data.sawatdet.STATUS >= 7)
                                {
                                    iRec_Seq_Count++;
                                }
                                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { "Importing row: " + iLineRow.ToString() + " - Debug PT: 115" });

                                // Adds the posted line to the returned detail table.
                                _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                            }
                        }
                    }
                }

                // Counted lines are compared with DETAIL_LINES. Splits add detail lines, so a
                // shortfall triggers a scan of every detail of the transfer: e.g. 3 lines with one
                // split gives DETAIL_LINES 4 and a count of 3, and the scan then meets the new
                // line at status 5.
                ALL_REC_OK = (Convert.ToDecimal(iRec_Seq_Count) >= _data.sawathea.DETAIL_LINES);

                if (!ALL_REC_OK)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 116" });

                    ALL_REC_OK = true;
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 117" });

                        FOUND = _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0;
                        if (!FOUND)
                            break;
                        ALL_REC_OK = _data.sawatdet.STATUS >= 7;
                        if (!ALL_REC_OK)
                            break;

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }

                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 118" });

                // Status 7 is set only when every line is received; FIRST_RECEIVED is set once,
                // LAST_RECEIVED every time, and the header is released.
                _data.sawathea.Reread();
                if (ALL_REC_OK)
                    _data.sawathea.STATUS = 7;
                if (_data.sawathea.FIRST_RECEIVED.Date.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                    _data.sawathea.FIRST_RECEIVED = _data.READ_DATE_RECEIVED;
                _data.sawathea.LAST_RECEIVED = _data.READ_DATE_RECEIVED;
                _data.sawathea.ACTIVE = "N";
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.CHANGED_ACTIVE_FALG = false;
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 119" });

                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);

                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 120" });

                // Frees the tax arguments in the reverse order of allocation.
                Tax.sstArgFree(iTAXTYPE, ref Tax.taxType, Tax.dtTaxType);
                Tax.sstArgFree(iTAXDETAILDEF1AR, ref Tax.taxDetailDef1, Tax.dttaxDetailDef1);
                Tax.sstArgFree(iTAXDETAILDATAAR, ref Tax.taxDetailData, Tax.dttaxDetailData);
                Tax.sstArgFree(iTAXHEADERDATAAR, ref Tax.taxHeaderData, Tax.dttaxHeaderData);

            }
            catch (Exception e)
            {
                try
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 952" });

                    // On failure posting is rolled back, the header's ACTIVE flag is cleared if
                    // this run set it, and the return tables are initialised again before the
                    // errors are returned.
                    _data.sqlInterface.SqlRollBack();

                    _data.WriteError("M952 Receipt.Import: Exception - " + e.Message.ToString());
                    _data.WriteError("M953 Stack Trace: " + e.StackTrace);

                    if (_data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FALG)
                    {
                        if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                            System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 953" });

                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }

                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 954" });

                    _data.InitialiseReturnTables(true);

                }
                catch (Exception m)
                {
                    if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                        System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 955" });

                    _data.WriteError("M954 Receipt.Import: Exception (Catch) - " + m.Message.ToString());
                    _data.WriteError("M955 Stack Trace: " + m.StackTrace);
                }
            }
            try
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 956" });

                return _data.GetReturnDS();
            }
            catch (Exception e)
            {
                if (_data.sErrorLogFile.CompareTo(string.Empty) != 0)
                    System.IO.File.WriteAllLines(_data.sErrorLogFile, new string[] { " - Debug PT: 957" });

                _data.WriteError("M956 Receipt.Import: Exception (Return) - " + e.Message.ToString());
                _data.WriteError("M957 Stack Trace: " + e.StackTrace);
                DataSet dsReturn = new DataSet();
                dsReturn.Tables.Add(_data.dtErrors);
                return dsReturn;
            }
        }

        /// <summary>
        /// Posts a straight sale to the job: the received quantity is allocated to the job detail,
        /// and when a sold cost exists it is added to the job header, cost head, job detail and a
        /// job dissection. The dissection branch is the cost head's sales branch when the third
        /// character of JC_SPARE is "Y", else the job's branch. If the detail now has cost or
        /// quantity, a header or cost head at status 0 moves to 1, and first activation of the cost
        /// head snapshots original estimates.
        /// </summary>
        private void Receive_To_JC_CL()
        {
            _data.jcdetail.Reread();
            _data.jcdetail.QTY_ALLOCATED += _data.sawatdet.QTY_RECEIVED;
            if (nFRICost != 0)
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
                _data.jcdissec.BRANCH = (_data.syscont.JC_SPARE.PadRight(3).Substring(2, 1).CompareTo("Y") == 0 ? _data.jcjobch.SALES_BRANCH : _data.jcheader.BRANCH);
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
                _data.jcdetail.YEAR = _data.syscont.JC_FIN_YEAR;
                _data.jcdetail.PERIOD = _data.syscont.JC_PERIOD;
            }
            // The billing extension always follows the allocated quantity, e.g. 3 allocated at a
            // billing price of 20 gives 60.
            _data.jcdetail.BILLING_EXTN = _data.jcdetail.QTY_ALLOCATED * _data.jcdetail.BILLING_PRICE;
            _data.jcdetail.Save();

            if (_data.jcdetail.ACTUAL_COST != 0 || _data.jcdetail.QTY_ALLOCATED != 0)
            {
                // Header and cost head are only loaded here when the cost branch above did not
                // already load them.
                if (nFRICost == 0)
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
                if (_data.jcheader.STATUS == 0) _data.jcheader.STATUS = 1;
                if (_data.jcjobch.STATUS == 0)
                {
                    _data.jcjobch.STATUS = 1;
                    SaveOriginalEstimate_CL();
                }
            }
            _data.jcheader.Save();
            _data.jcjobch.Save();
        }

        /// <summary>
        /// Copies EST_COST and JOB_QTY into the original estimate fields for every detail line of
        /// the cost head, then reloads the job detail the caller was using by record number, since
        /// Import later checks jcdetail.RECNUM and its keys.
        /// </summary>
        private void SaveOriginalEstimate_CL()
        {
            int iRec = _data.jcdetail.RECNUM;
            _data.jcdetail.Clear();
            _data.jcdetail.JOB_NO = _data.jcjobch.JOB_NO;
            _data.jcdetail.COST_HEAD = _data.jcjobch.CHCODE;
            _data.jcdetail.Find(ref FOUND, GT, 1);
            while (FOUND)
            {
                FOUND = _data.jcdetail.JOB_NO.CompareTo(_data.jcjobch.JOB_NO) == 0;
                if (FOUND)
                    FOUND = _data.jcdetail.COST_HEAD.CompareTo(_data.jcjobch.CHCODE) == 0;
                if (!FOUND)
                    break;
                _data.jcdetail.Reread();
                _data.jcdetail.ORIG_EST_COST = _data.jcdetail.EST_COST;
                _data.jcdetail.ORIG_JOB_QTY = _data.jcdetail.JOB_QTY;
                _data.jcdetail.Save();
                _data.jcdetail.Find(ref FOUND, GT, 1);
            }
            _data.jcdetail.Clear();
            if (iRec != 0)
            {
                _data.jcdetail.RECNUM = iRec;
                _data.jcdetail.Find(ref FOUND, EQ, 0);
            }
        }

        /// <summary>
        /// Applies the straight sale to the order line: the quantity is the smaller of received and
        /// back-ordered, e.g. 6 received against 4 back-ordered sells 4. With back orders in use or
        /// the line at status 7, the back order record shrinks or is deleted and stock master
        /// BACK_ORDER drops. Order weight, volume and value are rebuilt by removing the line's old
        /// figures and adding the new ones, and tax is recalculated.
        /// </summary>
        private void Receive_To_SO_CL()
        {
            _data.sodetail.Reread();
            _data.QTY_TO_SELL_STRAIGHT_AWAY = Math.Min(_data.sawatdet.QTY_RECEIVED, _data.sodetail.BO_QTY);
            if (_data.sodetail.STATUS == 7 || (_data.syscont.SO_BACK_ORDER.CompareTo("Y") == 0))
            {
                _data.sobakord.Reread();
                if (_data.QTY_TO_SELL_STRAIGHT_AWAY < _data.sobakord.BO_QTY)
                {
                    _data.sobakord.BO_QTY -= _data.QTY_TO_SELL_STRAIGHT_AWAY;
                    _data.sobakord.Save();
                }
                else
                {
                    _data.sobakord.Delete();
                }
                _data.samaster.Reread();
                _data.samaster.BACK_ORDER -= _data.QTY_TO_SELL_STRAIGHT_AWAY;
                _data.samaster.Save();
                // A line already at status 1 adds to its quantity; a back-ordered line takes the
                // sold quantity as its whole quantity.
                if (_data.sodetail.STATUS == 1)
                {
                    _data.sodetail.QUANTITY += _data.QTY_TO_SELL_STRAIGHT_AWAY;
                }
                else
                {
                    _data.sodetail.QUANTITY = _data.QTY_TO_SELL_STRAIGHT_AWAY;
                }
                _data.sodetail.BO_QTY -= _data.QTY_TO_SELL_STRAIGHT_AWAY;
            }
            else
            {
                _data.sodetail.BO_QTY -= _data.QTY_TO_SELL_STRAIGHT_AWAY;
                _data.sodetail.QUANTITY += _data.QTY_TO_SELL_STRAIGHT_AWAY;
            }
            _data.soheader.Clear();
            _data.soheader.ORDER_NO = _data.sawathea.SO_NUMBER;
            _data.soheader.Find(ref FOUND, EQ, 2);
            if (FOUND) _data.soheader.Reread();
            // Find_Armaster replaces the debtor buffer, so its record number is kept to reload it
            // at the end.
            int iRec = _data.armaster.RECNUM;
            _data.Find_Armaster(_data.soheader.DEBTOR);
            // Tax header and line data are read, the line is re-entered with its new quantity to
            // get extension, discount and gross, then written back; the header tax is written just
            // before the order is saved.
            Tax.sctReadTaxHeaderData("C", _data.soheader.SALES_BRANCH, "SO");
            _data.soheader.WEIGHT -= _data.sodetail.WEIGHT;
            _data.soheader.VOLUME -= _data.sodetail.VOLUME;
            _data.sodetail.WEIGHT = _data.sodetail.QUANTITY * _data.samaster.WEIGHT;
            _data.sodetail.VOLUME = _data.sodetail.QUANTITY * _data.samaster.VOLUME;
            _data.soheader.WEIGHT += _data.sodetail.WEIGHT;
            _data.soheader.VOLUME += _data.sodetail.VOLUME;
            _data.soheader.ORDER_VALUE -= _data.sodetail.EXTENSION;
            Tax.sctReadTaxDetailData("C", "SO", _data.sodetail.ORDER_NO, _data.sodetail.LINE_NO, "");
            decimal nEXTN, zVatOnTot, zNetOfVat, zGrsOfVat;
            Tax.sctEnterTaxDetailData(true, false, "C", _data.armaster.CODE, "S", _data.samaster.CODE, _data.samaster.WAREHOUSE, _data.sodetail.BRANCH, _data.sodetail.QUANTITY, _data.sodetail.PRICE, _data.sodetail.DISC_PERCENT, out nEXTN, out zVatOnTot, out zNetOfVat, out zGrsOfVat);
            Tax.sctWriteTaxDetailData("SO", _data.sodetail.ORDER_NO, _data.sodetail.LINE_NO, false, _data.soheader.DATE_RAISED, (int)_data.soheader.PERIOD_RAISED, (int)_data.soheader.YEAR_RAISED, _data.armaster.CODE, _data.soheader.EXCHANGE_CODE, _data.soheader.EXCHANGE_RATE, _data.sodetail.BRANCH, "N", _data.armaster.EXPORT_DEBTOR, _data.sodetail.DISSECTION, 0, "", "");
            _data.sodetail.EXTENSION = nEXTN;
            _data.sodetail.DISCOUNT = zNetOfVat;
            _data.sodetail.GROSS = zGrsOfVat;
            _data.sodetail.COST += nFRICost;
            _data.sodetail.STATUS = 1;
            _data.sodetail.Save();
            _data.soheader.ORDER_VALUE += _data.sodetail.EXTENSION;
            // An order at status 5 keeps it; any other status becomes 1.
            if (_data.soheader.STATUS != 5)
                _data.soheader.STATUS = 1;
            Tax.sctWriteTaxHeaderData("C", "SO");
            _data.soheader.Save();
            _data.armaster.Clear();
            _data.armaster.RECNUM = iRec;
            _data.armaster.Find(ref FOUND, EQ, 0);
        }

        /// <summary>
        /// Marks the line fully received with the import's date and clears the "R" in
        /// SEND_ALLOCATED; it rereads first so the save works on the current record.
        /// </summary>
        private void Mark_Line_Received_CL()
        {
            _data.sawatdet.Reread();
            _data.sawatdet.SEND_ALLOCATED = "";
            _data.sawatdet.STATUS = 7;
            _data.sawatdet.DATE_RECEIVED = _data.READ_DATE_RECEIVED;
            _data.sawatdet.Save();
        }

        /// <summary>
        /// A job sale applies only when the header names a job and the exact job detail line
        /// exists. Then the whole received quantity is to be sold straight away, as a sale rather
        /// than an allocation.
        /// </summary>
        private void Check_If_Receive_To_JC_CL()
        {
            if (StringEx.IsBlank(_data.sawathea.JOB_NO)) return;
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
        /// An order allocation applies only when the header names an order, the order line exists
        /// at status 1 or 7 with a blank L_TYPE, and, where back orders are in use or the line is
        /// at status 7, a back order record exists. The quantity to sell is the smaller of received
        /// and back-ordered.
        /// </summary>
        private void Check_If_Receive_To_SO_CL()
        {
            if (StringEx.IsBlank(_data.sawathea.SO_NUMBER)) return;
            _data.sodetail.Clear();
            _data.sodetail.ORDER_NO = _data.sawathea.SO_NUMBER;
            _data.sodetail.LINE_NO = _data.sawathea.SO_JOB_LINE;
            _data.sodetail.Find(ref FOUND, EQ, 1);
            if (!FOUND) return;
            if (_data.sodetail.STATUS != 1 && _data.sodetail.STATUS != 7) return;
            if (!StringEx.IsBlank(_data.sodetail.L_TYPE)) return;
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
        /// Hands the adjustment accumulated over the line's details to the data layer.
        /// </summary>
        private void GBI_Write_Adjustment_CL(decimal nGBIAdjustment, string sWarehouse, string sTranNo, decimal nLineNo, ref decimal nCNSAC_C_Adj)
        {
            _data.Calc_New_Avg_Neg_Stock_Adjustment(nGBIAdjustment, sWarehouse, sTranNo, nLineNo, ref nCNSAC_C_Adj);
        }

        /// <summary>
        /// When selling straight to a job with a nonzero open stock transaction, saves a copy as a
        /// new record with the quantity negated, e.g. 5 becomes -5, status 1 to 2 and the sell type
        /// and reference. Allocations to an order write nothing here. FOUND is overwritten.
        /// </summary>
        private void SBL_Sell_Satarns_CL()
        {
            FOUND = _data.DO_SELL_STRAIGHT_AWAY && _data.satrans.QTY != 0 && !_data.SELL_IS_ALLOCATION;
            if (FOUND)
            {
                _data.satrans.RECNUM = 0;
                _data.satrans.TYPE = _data.SELL_SATRANS_TYPE;
                _data.satrans.QTY = _data.satrans.QTY * -1;
                _data.satrans.OS_COST = _data.satrans.COST;
                _data.satrans.EXCHANGE_CODE = "LOC";
                _data.satrans.EXCHANGE_RATE = 1;
                _data.satrans.REFERENCE = _data.SELL_SATRANS_REFERENCE;
                _data.satrans.FROM_STATUS = 1;
                _data.satrans.TO_STATUS = 2;
                _data.satrans.Save();
            }
        }

        /// <summary>
        /// Writes one incoming detail (type I) for this receipt line and raises the sequence.
        /// SUB_LINE is set only when the tran number is not blank. Cost is provisional at average
        /// cost per costing unit, e.g. average 20, costing unit 10, 5 units gives 10, and is
        /// replaced when the detail becomes a receipt. For FIFO items the batch is read from the
        /// batch buffer.
        /// </summary>
        private void SBL_Write_Saextdet(ref decimal nSblNextSeq, string sBatch, string sLocation, decimal nQuantity)
        {
            _data.saextdet.Clear();
            _data.saextdet.TYPE = "I";
            _data.saextdet.TRAN_TYPE = _data.EXTDET_TRAN_TYPE;
            _data.saextdet.IN_OUT = "I";
            _data.saextdet.DATE = _data.DETFILE_DATE;
            _data.saextdet.TRAN_NO = _data.DETFILE_TRAN_NO;
            _data.saextdet.LINE_NO = _data.DETFILE_LINE_NO;
            if (_data.DETFILE_TRAN_NO.Trim().CompareTo(string.Empty) != 0)
                _data.saextdet.SUB_LINE = nSblNextSeq;

            _data.saextdet.WAREHOUSE = _data.samaster.WAREHOUSE;
            _data.saextdet.STOCK_CODE = _data.samaster.CODE;

            if (_data.Locns_For_Batches())
                _data.saextdet.BATCH = sBatch;
            else if (_data.syscont.SO_COST.CompareTo("F") == 0)
                _data.saextdet.BATCH = _data.sabatch.BATCH;

            _data.saextdet.LOCATION = sLocation;
            _data.saextdet.QUANTITY = nQuantity;
            _data.saextdet.COST = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * nQuantity;
            _data.saextdet.DUPLICATED = "R";
            _data.saextdet.PERIOD = _data.syscont.SA_PERIOD;
            _data.saextdet.YEAR = _data.syscont.SA_FIN_YEAR;
            _data.saextdet.COST_ADJ_QTY = nQuantity;
            _data.saextdet.Save();
            nSblNextSeq = nSblNextSeq + 1;
        }

        /// <summary>
        /// Finds the next receive sequence for this item's batches received on DETFILE_DATE: an LT
        /// search from sequence 99999999 on key 2 reaches the highest one, and the result is that
        /// plus 1, e.g. sequences 0, 1 and 2 give 3; 0 when there is none. It leaves the batch
        /// buffer on the record found.
        /// </summary>
        private decimal SBL_Find_Next_Seq()
        {
            decimal _holder;
            _holder = 0;

            _data.sabatch.Clear();
            _data.sabatch.WAREHOUSE = _data.samaster.WAREHOUSE;
            _data.sabatch.STOCK_CODE = _data.samaster.CODE;
            _data.sabatch.DATE_RCVD = _data.DETFILE_DATE;
            _data.sabatch.RCVD_SEQ = 99999999;


            _data.sabatch.Find(ref FOUND, LT, 2);
            if (FOUND)
                FOUND = _data.sabatch.WAREHOUSE.CompareTo(_data.samaster.WAREHOUSE) == 0;
            if (FOUND)
                FOUND = _data.sabatch.STOCK_CODE.CompareTo(_data.samaster.CODE) == 0;
            if (FOUND)
                FOUND = _data.sabatch.DATE_RCVD.Date.CompareTo(_data.DETFILE_DATE) == 0;
            if (FOUND)
                _holder = _data.sabatch.RCVD_SEQ + 1;

            return _holder;
        }

        /// <summary>
        /// Writes the transfer journals for a received line when
        /// Check_Transaction_Create_Conditions allows. The cost part moves from the item's transfer
        /// dissection to the "***BA" dissection through a credit journal line and a debit journal
        /// line; the overhead part moves the other way through the second pair of journals. Each
        /// amount is added to its journal header's totals, and one line is added per journal.
        /// </summary>
        private void Update_WT_Dissec_Received_CL()
        {
            if (!WHT_CREATE_J) return;
            // Journal numbers are cleared so each sending branch gets its own journals in direct
            // multi mode. This only happens when the branch differs from the last one seen.
            if (_data.DIRECT && _data.DIRECT_MULTI && _data.sawatdet.FROM_BRANCH.CompareTo(LAST_SEND_BRANCH) != 0)
            {
                DR_JOURNAL = "";
                CR_JOURNAL = "";
                DR_JOURNAL_2 = "";
                CR_JOURNAL_2 = "";
                LAST_SEND_BRANCH = _data.sawatdet.FROM_BRANCH;
            }
            Check_Transaction_Create_Conditions();
            if (JRNL_CONDS)
            {
                // Cost received, prorated and rounded to 4 places: e.g. cost 100, sent 10,
                // received 6 gives 60.0000. After a split QTY_SENT equals QTY_RECEIVED, so this is
                // the line's cost.
                THIS_COST = Math.Round(_data.sawatdet.COST / _data.sawatdet.QTY_SENT * _data.sawatdet.QTY_RECEIVED, 4, MidpointRounding.AwayFromZero);
                if (_data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS))
                    _data.ardissec.Reread();
                _data.ardissec.MTD_SALES -= THIS_COST;
                _data.ardissec.YTD_SALES -= THIS_COST;
                _data.ardissec.Save();

                // A credit journal is allocated only while CR_JOURNAL is blank, and its line
                // counter restarts with it.
                if (StringEx.IsBlank(CR_JOURNAL))
                {
                    CR_JOURNAL = Allocate_CR_Journal_CL();
                    AR_LINE_NO = 0;
                }
                _data.Find_Artrans(CR_JOURNAL);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                _data.artrans.Save();

                // The credit and debit lines share one line number, since the counter is only
                // raised before the credit line.
                AR_LINE_NO++;
                _data.arglint.Clear();
                _data.arglint.DEBTOR = _data.artrans.CENTRAL_DEBTOR;
                _data.arglint.BRANCH = _data.artrans.BRANCH;
                _data.arglint.DEBIT_BRANCH = _data.ardissec.DEBIT_BRANCH;
                _data.arglint.DEBIT_ACCOUNT = _data.ardissec.DEBIT_ACCOUNT;
                _data.arglint.CREDIT_BRANCH = _data.ardissec.CREDIT_BRANCH;
                _data.arglint.CREDIT_ACCOUNT = _data.ardissec.CREDIT_ACCOUNT;
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DJ";
                _data.arglint.SOURCE = "SAW/TD";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = (decimal)AR_LINE_NO;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.Save();

                // The matching entry goes to the "***BA" dissection of the same branch, posted
                // through the debit journal.
                if (_data.Find_Ardissec(_data.armaster.BRANCH, "***BA"))
                    _data.ardissec.Reread();
                _data.ardissec.MTD_SALES += THIS_COST;
                _data.ardissec.YTD_SALES += THIS_COST;
                _data.ardissec.Save();

                if (StringEx.IsBlank(DR_JOURNAL)) { DR_JOURNAL = Allocate_DR_Journal_CL(); }
                _data.Find_Artrans(DR_JOURNAL);
                _data.artrans.NETT += THIS_COST;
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
                _data.arglint.DATE = DATE_RECEIVED;
                _data.arglint.EXCHANGE_RATE = 1;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DD";
                _data.arglint.SOURCE = "SAW/TD";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = (decimal)AR_LINE_NO;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.Save();
            }

            if (JRNL_OH_CONDS)
            {
                // Overhead is prorated the same way as cost but not rounded.
                THIS_COST = _data.sawatdet.OVERHEAD / _data.sawatdet.QTY_SENT * _data.sawatdet.QTY_RECEIVED;
                if (_data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS))
                    _data.ardissec.Reread();
                _data.ardissec.MTD_SALES += THIS_COST;
                _data.ardissec.YTD_SALES += THIS_COST;
                _data.ardissec.Save();

                if (StringEx.IsBlank(DR_JOURNAL_2))
                {
                    DR_JOURNAL_2 = Allocate_DR_Journal_CL();
                    AR_LINE_NO_2 = 0;
                }
                _data.Find_Artrans(DR_JOURNAL_2);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
                _data.artrans.STATE_AMOUNT = _data.artrans.NETT;
                // Overhead journals carry a freight name in place of the header's default name.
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
                _data.arglint.EXCHANGE_RATE = 1;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DD";
                _data.arglint.SOURCE = "SAW/TF";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = (decimal)AR_LINE_NO_2;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.Save();

                if (_data.Find_Ardissec(_data.armaster.BRANCH, "***BA"))
                    _data.ardissec.Reread();
                _data.ardissec.MTD_SALES -= THIS_COST;
                _data.ardissec.YTD_SALES -= THIS_COST;
                _data.ardissec.Save();

                if (StringEx.IsBlank(CR_JOURNAL_2)) { CR_JOURNAL_2 = Allocate_CR_Journal_CL(); }
                _data.Find_Artrans(CR_JOURNAL_2);
                _data.artrans.NETT += THIS_COST;
                _data.artrans.GROSS = _data.artrans.NETT;
                _data.artrans.AMOUNT_PAID = _data.artrans.NETT;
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
                _data.arglint.EXCHANGE_RATE = 1;
                _data.arglint.OS_AMOUNT = THIS_COST;
                _data.arglint.AMOUNT = THIS_COST;
                _data.arglint.TYPE = "DJ";
                _data.arglint.SOURCE = "SAW/TF";
                _data.arglint.TRAN_NO = _data.artrans.TRAN_NO;
                _data.arglint.LINE_NO = (decimal)AR_LINE_NO_2;
                _data.arglint.DISSECTION = _data.ardissec.CODE;
                _data.arglint.DESCRIPTION = _data.artrans.DEL_NAME;
                _data.arglint.Save();
            }
        }

        /// <summary>
        /// Draws numbers until one is not an existing transaction, then creates the credit journal
        /// header (type DJ) for the relationship debtor, dated DATE_RECEIVED with the transfer
        /// number as customer order.
        /// </summary>
        private string Allocate_CR_Journal_CL()
        {
            string sReturn;
            do
            {
                sReturn = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            } while (_data.Find_Artrans(sReturn));

            _data.artrans.Clear();
            _data.artrans.TRAN_NO = sReturn;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DJ";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RECEIVED;
            _data.artrans.YEAR_RAISED = _data.syscont.DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = _data.syscont.DR_PERIOD;
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            _data.artrans.Save();

            return sReturn;
        }

        /// <summary>
        /// Same as Allocate_CR_Journal_CL from the same number series, but creates a debit journal
        /// header (type DD).
        /// </summary>
        private string Allocate_DR_Journal_CL()
        {
            string sReturn;
            do
            {
                sReturn = _data.ExecuteSqlETSysnumsNextNumber("DR_JOURNAL_NO");
            } while (_data.Find_Artrans(sReturn));

            _data.artrans.Clear();
            _data.artrans.TRAN_NO = sReturn;
            _data.artrans.DEBTOR = _data.armaster.CODE;
            _data.artrans.BRANCH = _data.armaster.BRANCH;
            _data.artrans.CENTRAL_DEBTOR = _data.armaster.CODE;
            _data.artrans.CENTRAL_BRANCH = _data.armaster.BRANCH;
            _data.artrans.TYPE = "DD";
            _data.artrans.DEL_NAME = "INTER-WAREHOUSE TRANSFER";
            _data.artrans.CUST_ORDER = _data.READ_TRANSFER_NO;
            _data.artrans.DATE_RAISED = DATE_RECEIVED;
            _data.artrans.YEAR_RAISED = _data.syscont.DR_FIN_YEAR;
            _data.artrans.PERIOD_RAISED = _data.syscont.DR_PERIOD;
            _data.artrans.STATUS = 5;
            _data.artrans.EXCHANGE_CODE = "LOC";
            _data.artrans.INVOICE_RATE = 1;
            _data.artrans.OPERATOR = _data.DEFAULT_OPERATOR;
            _data.artrans.Save();

            return sReturn;
        }

        /// <summary>
        /// Decides which journals a line needs. A relationship debtor code is built from the to and
        /// from branches, e.g. to B1 and from B2 gives *B1B2, without the leading * when the
        /// company name contains a particular text. The debtor must exist and belong to the to
        /// branch, and its branch must have a "***BA" dissection; each journal type is then enabled
        /// when the item names its dissection and that dissection exists. The debtor buffer stays
        /// on this debtor for journal allocation.
        /// </summary>
        private void Check_Transaction_Create_Conditions()
        {
            JRNL_CONDS = false;
            JRNL_OH_CONDS = false;
            if (!WHT_CREATE_J) return;
            if (StringEx.IsBlank(_data.samaster.WH_TFER_DISS) && StringEx.IsBlank(_data.samaster.WH_TFER_OH_DISS))
                return;
            string sReltBranch = string.Empty;

            if (_data.syscont.COMPANY.ToUpper().Contains("CYRETRO"))
                sReltBranch += _data.sawathea.TO_BRANCH.Trim() + _data.sawatdet.FROM_BRANCH.Trim();
            else
                sReltBranch += "*" + _data.sawathea.TO_BRANCH.Trim() + _data.sawatdet.FROM_BRANCH.Trim();
            FOUND = false;
            if (_data.Find_Armaster(sReltBranch))
                FOUND = (_data.armaster.BRANCH.CompareTo(_data.sawathea.TO_BRANCH) == 0);

            if (!FOUND) return;
            FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, "***BA");
            if (!FOUND) return;
            if (!StringEx.IsBlank(_data.samaster.WH_TFER_DISS))
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_DISS);
                if (FOUND)
                    JRNL_CONDS = true;
            }
            if (!StringEx.IsBlank(_data.samaster.WH_TFER_OH_DISS))
            {
                FOUND = _data.Find_Ardissec(_data.armaster.BRANCH, _data.samaster.WH_TFER_OH_DISS);
                if (FOUND)
                    JRNL_OH_CONDS = true;

            }
        }

        /// <summary>
        /// Splits a part-received line. This line keeps the received quantity, with cost and
        /// transfer value prorated to 4 places, and requested and allocated drop by the shortfall.
        /// Sent batch details for the unreceived part move to a new line numbered DETAIL_LINES + 1,
        /// and the detail is saved again as that new line with the remainder at status 5.
        /// DETAIL_LINES is raised by one and the original line reloaded for the caller.
        /// </summary>
        private void Do_Split()
        {
            _data.sawatdet.Reread();
            decimal nDiffQty = _data.sawatdet.QTY_SENT - _data.sawatdet.QTY_RECEIVED;
            decimal nTempCost = _data.sawatdet.COST;
            decimal nTempTransValue = _data.sawatdet.TRANSFER_VALUE;

            // Example: sent 10, received 6, cost 100, value 120: this line keeps cost 60 and value
            // 72, the remainder line gets 40 and 48, and requested and allocated drop by 4.
            _data.sawatdet.COST = DecimalEx.Round(_data.sawatdet.COST / _data.sawatdet.QTY_SENT * _data.sawatdet.QTY_RECEIVED, 4);
            nTempCost -= _data.sawatdet.COST;

            _data.sawatdet.TRANSFER_VALUE = DecimalEx.Round(_data.sawatdet.TRANSFER_VALUE / _data.sawatdet.QTY_SENT * _data.sawatdet.QTY_RECEIVED, 4);
            nTempTransValue -= _data.sawatdet.TRANSFER_VALUE;

            _data.sawatdet.QTY_SENT = _data.sawatdet.QTY_RECEIVED;
            _data.sawatdet.QTY_REQUESTED -= nDiffQty;
            _data.sawatdet.QTY_ALLOCATED -= nDiffQty;
            _data.sawatdet.Save();

            _data.sawathea.Reread();

            // Sent batch details are collected into Gbstore one per record, with a blank batch
            // when the batch record is missing.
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
                if (FOUND)
                    FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                if (FOUND)
                    FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                if (FOUND)
                    FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                if (!FOUND) break;

                if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                {
                    Gbstore.Create_Record(_data.sabatch.BATCH, _data.sabatch.DESCRIPTION, _data.sabatch.EXPIRY_DATE, _data.saextdet.QUANTITY);
                }
                else
                {
                    Gbstore.Create_Record("", "", _data.NEXUS_NULL_DATE, _data.saextdet.QUANTITY);
                }
                _data.saextdet.Find(ref FOUND, GT, 1);
            }

            decimal nQty;
            string sKey;

            // nBLS_SENT is the quantity still to move to the new line. For each sent batch, the
            // received quantity for that batch is summed from the incoming details with tran type
            // W; any shortfall, capped by nBLS_SENT, is moved from that batch's sent details.
            decimal nBLS_SENT = nDiffQty;
            Gbstore.Clear();
            while (Gbstore.Next_Record() && nBLS_SENT > 0)
            {
                sKey = Gbstore.Batch;
                nQty = 0;

                _data.saextdet.Clear();
                _data.saextdet.TYPE = "I";
                _data.saextdet.TRAN_TYPE = "W";
                _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                _data.saextdet.Find(ref FOUND, GE, 1);
                while (FOUND)
                {
                    FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                    if (FOUND)
                        FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                    if (FOUND)
                        FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                    if (FOUND)
                        FOUND = (_data.saextdet.TYPE.CompareTo("I") == 0);
                    if (!FOUND) break;

                    if (_data.saextdet.BATCH.CompareTo(sKey) == 0)
                        nQty += _data.saextdet.QUANTITY;

                    _data.saextdet.Find(ref FOUND, GT, 1);
                }

                if (nQty < Gbstore.Qty)
                {
                    decimal nSBLS_QTY = Gbstore.Qty - nQty;
                    nSBLS_QTY = Math.Min(nSBLS_QTY, nBLS_SENT);

                    _data.saextdet.Clear();
                    _data.saextdet.TYPE = "D";
                    _data.saextdet.TRAN_TYPE = "W";
                    _data.saextdet.TRAN_NO = _data.sawathea.TRANSFER_NO;
                    _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                    _data.saextdet.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                        if (FOUND)
                            FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                        if (FOUND)
                            FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                        if (FOUND)
                            FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                        if (!FOUND || nSBLS_QTY <= 0) break;

                        if (_data.saextdet.BATCH.CompareTo(sKey) == 0)
                        {
                            _data.saextdet.Reread();

                            decimal nSubLine = _data.saextdet.SUB_LINE;
                            int iRec = _data.saextdet.RECNUM;

                            // A whole sent detail is moved by renumbering its line; otherwise it
                            // is split: the kept part gets cost prorated to the remaining quantity
                            // and a new record takes the moved part. E.g. 10 costing 50 with 4 to
                            // move leaves 6 at 30 and creates 4 at 20.
                            if (nSBLS_QTY >= _data.saextdet.QUANTITY)
                            {
                                nSBLS_QTY -= _data.saextdet.QUANTITY;
                                nBLS_SENT -= _data.saextdet.QUANTITY;

                                _data.saextdet.LINE_NO = (int)_data.sawathea.DETAIL_LINES + 1;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();
                            }
                            else
                            {
                                _data.saextdet.COST = DecimalEx.Round(_data.saextdet.COST / _data.saextdet.QUANTITY * (_data.saextdet.QUANTITY - nSBLS_QTY), 4);
                                _data.saextdet.QUANTITY -= nSBLS_QTY;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();

                                _data.saextdet.RECNUM = 0;
                                _data.saextdet.LINE_NO = (int)_data.sawathea.DETAIL_LINES + 1;
                                _data.saextdet.COST = DecimalEx.Round(_data.saextdet.COST / _data.saextdet.QUANTITY * nSBLS_QTY, 4);
                                _data.saextdet.QUANTITY = nSBLS_QTY;
                                _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                                _data.saextdet.Save();

                                nBLS_SENT -= nSBLS_QTY;
                                nSBLS_QTY = 0;
                            }
                            // Key fields are restored to the original line, sub-line and record
                            // number so the GT step continues from where the search was.
                            _data.saextdet.RECNUM = 0;
                            _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                            _data.saextdet.SUB_LINE = nSubLine;
                            _data.saextdet.RECNUM = iRec;
                        }
                        _data.saextdet.Find(ref FOUND, GT, 1);
                    }
                }
            }

            // The line buffer becomes the remainder line: with RECNUM set to 0, as for the other
            // new records in this file, it is saved with the shortfall and the leftover cost and
            // value.
            _data.sawatdet.RECNUM = 0;
            _data.sawatdet.LINE_NO = (int)_data.sawathea.DETAIL_LINES + 1;
            _data.sawatdet.QTY_REQUESTED = nDiffQty;
            _data.sawatdet.QTY_ALLOCATED = nDiffQty;
            _data.sawatdet.QTY_SENT = nDiffQty;
            _data.sawatdet.QTY_RECEIVED = 0;
            _data.sawatdet.COST = nTempCost;
            _data.sawatdet.TRANSFER_VALUE = nTempTransValue;
            _data.sawatdet.SEND_ALLOCATED = "";
            _data.sawatdet.STATUS = 5;
            _data.sawatdet.EDIT_STATUS = 0;
            _data.sawatdet.Save();

            _data.sawathea.DETAIL_LINES += 1;
            _data.sawathea.Save();

            // Reloads the received line so the caller goes on with it rather than the new one.
            _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
        }
        #endregion
    }
}
