/*
 * Cancels a warehouse transfer, in whole or line by line, from an imported DataSet with OPTIONS,
 * HEADER and LINES tables. ValidateData checks the import against the transfer header and detail
 * records held in the ETDataLayer `_data`. In locking mode it also marks the header ACTIVE "Y", so
 * a second locking validation that finds "Y" stops with E110. ImportCancel runs that locking
 * validation and prepares the SA calendar period, plus AR when SO_COST is "A". It then picks lines
 * by cancel type and passes each to Cancel_Line, which reverses stock, PO allocation, extended
 * detail, stock transaction and sales order or job links before setting the line to status 9.
 * Afterwards the header status and ACTIVE flag are updated and the header row is returned. All
 * methods share the `_data` record buffers and the FOUND flag, so the order of Find, Reread and
 * Save calls matters.
 */
using System;
using System.Data;
using TalvaLia;

namespace GalriZa
{
    public class Cancel
    {
        /// <summary>
        /// Comparison modes passed as the second argument of the record Find calls and of
        /// StringEx.In; this class passes EQ, GE and GT.
        /// </summary>
        const int NOTUSED = 0;
        const int EQ = 1;
        const int NE = 2;
        const int LT = 3;
        const int LE = 4;
        const int GT = 5;
        const int GE = 6;

        /// <summary>
        /// Shared result flag for every Find in the class. Nested calls such as Cancel_Line
        /// overwrite it, so each calling loop runs Find again before it tests FOUND.
        /// </summary>
        bool FOUND;

        /// <summary>
        /// Created in ValidateData for the default operator, today's date and the data layer's
        /// connection, then reused by ImportCancel and the line-cancel methods for dates and
        /// periods. The two flags are reset on each validation and record whether SA, and then AR,
        /// delay end-of-period records must be created before lines are cancelled.
        /// </summary>
        SYCLDMOD.SYCLDMOD sysCalendarModule;
        bool bCheckAndDelaySAModule;
        bool bCheckAndDelayARModule;

        /// <summary>
        /// Holds the request settings, the current record buffers (header, detail, stock, batch,
        /// location, dependency and so on), the error table and the return tables that every method
        /// reads and writes.
        /// </summary>
        ETDataLayer _data = new ETDataLayer(Transfer_Type.Cancel);

        /// <summary>
        /// Transfer number whose header this object set ACTIVE "Y"; ImportCancel's catch block uses
        /// it to find the header again after a rollback.
        /// </summary>
        string _ACTIVE_TRANSFER_NO = "";
        /// <summary>
        /// Set by Set_All_Cancel_Complete_Flags: `_All_Cancel` is true when every detail line has
        /// status 9 or more, `_All_Complete` when every line has status 7 or more.
        /// </summary>
        bool _All_Cancel;
        bool _All_Complete;

        /// <summary>
        /// Validation without locking: records are only checked, and the header ACTIVE flag is left
        /// unchanged.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
        {
            return ValidateData(dsImport, sPathToProductionXML, false);
        }

        /// <summary>
        /// Validates the import and returns the error table from GetReturnDT. Checks stop at the
        /// first header-level error, while LINES errors build up row by row. With bLock true, the
        /// header is marked ACTIVE "Y" and stays re-read so ImportCancel can work on it. If errors
        /// remain in that mode, the flag is put back to "N".
        /// </summary>
        internal DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock)
        {
            // Both flags are set before the try block, because the catch block reads them to
            // decide whether to roll back and reset ACTIVE.
            _data.LOCK_RECORDS = bLock;
            _data.CHANGED_ACTIVE_FLAG = false;

            try
            {
                _data.InitialiseRequest(sPathToProductionXML);

                // Errors raised while loading the production settings end validation before any
                // import table is read.
                if (_data.dtErrors.Rows.Count > 0)
                    return _data.GetReturnDT();

                sysCalendarModule = new SYCLDMOD.SYCLDMOD(_data.DEFAULT_OPERATOR, DateTime.Now.Date, _data.sqlInterface.dbConnection);
                // Initialises the calendar for the SA module; the delay flags are cleared here so
                // values from an earlier call on the same object do not carry over.
                sysCalendarModule.CLNDR_INITIALISE("ETWarehouseTransfer", "", sysCalendarModule.GetSaModuleCode(), "");
                bCheckAndDelaySAModule = false;
                bCheckAndDelayARModule = false;

                // Only the first OPTIONS row is read; the table must have at least one.
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow drOptions = dsImport.Tables["OPTIONS"].Rows[0];

                _data.READ_TRANSFER_TYPE = DataColumnEx.GetString(drOptions, "TRANSFER_TYPE");

                // TRANSFER_TYPE must be exactly "C" for this import.
                if (_data.READ_TRANSFER_TYPE.CompareTo("C") != 0)
                {
                    _data.WriteError("E101 This Import is not a Cancel", "OPTIONS");
                    return _data.GetReturnDT();
                }

                // CANCEL_LINES_TYPE is optional. When the column is absent, the type is left empty
                // here and chosen at E103's later step from the number of LINES rows.
                if ( dsImport.Tables["OPTIONS"].Columns.Contains("CANCEL_LINES_TYPE") )
                {
                    _data.READ_CANCEL_LINES_TYPE = DataColumnEx.GetString(drOptions, "CANCEL_LINES_TYPE");

                    // Checked with StringEx.In against the string "LAUS"; the E102 message names
                    // the accepted letters.
                    if (!StringEx.In(_data.READ_CANCEL_LINES_TYPE, EQ, "LAUS"))
                    {
                        _data.WriteError("E102 Cancel Lines Types must be 'L', 'A', 'U' or 'S'");
                        return _data.GetReturnDT();
                    }
                }
                else
                {
                    _data.READ_CANCEL_LINES_TYPE = String.Empty;
                }

                // The HEADER table must hold exactly one row: zero rows give E103 and two or more
                // give E104.
                if (dsImport.Tables["HEADER"].Rows.Count < 1)
                {
                    _data.WriteError("E103 No records in Import Header", "HEADER");
                    return _data.GetReturnDT();
                }

                if (dsImport.Tables["HEADER"].Rows.Count > 1)
                {
                    _data.WriteError("E104 There must not be more than 1 record in the Import Header", "HEADER");
                    return _data.GetReturnDT();
                }

                // An explicit "L" needs at least one LINES row. An empty type is not checked here,
                // because it is resolved only after the header checks.
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0 && dsImport.Tables["LINES"].Rows.Count < 1)
                {
                    _data.WriteError("E105 No records in Import Lines", "LINES");
                    return _data.GetReturnDT();
                }

                // SYSCONT supplies the multi-location, multi-warehouse, cost method and install
                // settings used below and during the import.
                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }
                
                DataRow drHeader = dsImport.Tables["HEADER"].Rows[0];

                _data.READ_TRANSFER_NO = DataColumnEx.GetString(drHeader, "TRANSFER_NO");

                // The transfer number goes through ValidStringField with 8 and the result of
                // Find_Sawathea, which also loads the header into `_data.sawathea`. A false
                // ValidField result, reported against HEADER row 0, ends validation.
                if (!_data.ValidField(_data.ValidStringField("E106 Transfer No.", _data.READ_TRANSFER_NO,
                    8, _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER", 0))
                    return _data.GetReturnDT();

                // Header status 7 reports E107 and status 9 reports E108; any other status may be
                // cancelled.
                if (_data.sawathea.STATUS == 7)
                {
                    _data.WriteError("E107 Cannot cancel received Transfer", "HEADER");
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 9)
                {
                    _data.WriteError("E108 This Transfer has already been cancelled", "HEADER");
                    return _data.GetReturnDT();
                }

                // Infers the type when the option was absent: no LINES rows gives "A" (for
                // example, an import with only a header), and one or more rows gives "L".
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo(string.Empty) == 0)
                {
                    if (dsImport.Tables["LINES"].Rows.Count == 0)
                        _data.READ_CANCEL_LINES_TYPE = "A";
                    else
                        _data.READ_CANCEL_LINES_TYPE = "L";
                }

                // Takes the ninth character of SA_SPARE. PadRight(9) keeps Substring from failing
                // on a short value; for example, "ABC" pads to nine characters, position 8 is a
                // space, and MULTI_LOCATION becomes false.
                _data.MULTI_LOCATION = _data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0;
                _data.MULTI_WAREHOUSE = _data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0;

                // Cancelling requires multi-warehouse; only that flag stops validation here.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E109 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                // Delay records are needed only when the calendar period is in use. Type "U" skips
                // the SA delay; ImportCancel then only sets the SA date and period.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    bCheckAndDelaySAModule = (_data.READ_CANCEL_LINES_TYPE.CompareTo("U") != 0);

                    if (bCheckAndDelaySAModule)
                    {
                        if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                        {
                            _data.WriteError("E111 - SYCLDMOD Could not find stored procedures for re-ageing SA transactions");
                            return _data.GetReturnDT();
                        }

                        // The AR delay is needed in addition only when SO_COST is "A", and its
                        // stored procedures must exist as well.
                        bCheckAndDelayARModule = (_data.syscont.SO_COST.CompareTo("A") == 0);

                        if (bCheckAndDelayARModule)
                        {
                            if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()))
                            {
                                _data.WriteError("E112 - SYCLDMOD Could not find stored procedures for re-ageing AR transactions");
                                return _data.GetReturnDT();
                            }
                        }
                    }
                }

                // The header is re-read with TRANS_STARTED set. If ACTIVE is already "Y", the flag
                // was set by another run, so validation releases the header and stops with E110.
                if (_data.LOCK_RECORDS)
                {
                    _data.sawathea.Reread();
                    _data.TRANS_STARTED = true;

                    if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                    {
                        _data.sawathea.Unlock();
                        _data.TRANS_STARTED = false;
                        _data.WriteError("E110 Transfer was accessed by another user", "HEADER");
                        return _data.GetReturnDT();
                    }

                    // Claims the header by saving ACTIVE "Y" and releasing it. The transfer number
                    // and CHANGED_ACTIVE_FLAG are recorded so that error paths can reset the flag.
                    // The header is then re-read and TRANS_STARTED is set again, leaving it
                    // current for ImportCancel.
                    _data.sawathea.ACTIVE = "Y";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.TRANS_STARTED = false;
                    _ACTIVE_TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.CHANGED_ACTIVE_FLAG = true;
                    _data.sawathea.Reread();
                    _data.TRANS_STARTED = true;
                }

                // Only type "L" checks individual rows; types A, U and S choose lines from the
                // detail records during the import.
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0)
                {
                    DataRow drLine;
                    bool bValidOrCheckSkipped;
                    bool bStockCodeOk;

                    for (int iRow = 0; iRow < dsImport.Tables["LINES"].Rows.Count; iRow++)
                    {
                        drLine = dsImport.Tables["LINES"].Rows[iRow];

                        // A wrong TRANSFER_NO is reported, but the row is still checked, so one
                        // row can raise several errors.
                        if (DataColumnEx.GetString(drLine, "TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0)
                        {
                            _data.WriteError("E200 Transfer Number must be the same on all line", "LINES", iRow);
                        }
                        _data.READ_LINE_NO = DataColumnEx.GetDecimal(drLine, "LINE_NO");
                        _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(drLine, "FROM_WAREHOUSE");
                        _data.READ_ITEM_CODE = DataColumnEx.GetString(drLine, "STOCK_CODE");

                        // A missing detail line stops checks for that row only, because the later
                        // checks compare against the `sawatdet` buffer.
                        if (!_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO))
                        {
                            _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", iRow);
                            continue;
                        }

                        if (_data.LOCK_RECORDS)
                            _data.sawatdet.Reread();

                        // Status 5 or below may be cancelled. Above 5, status 7 and status 9 get
                        // their own messages, and any other value is reported with its number, for
                        // example "Unknown line status 6".
                        if (_data.sawatdet.STATUS > 5)
                        {
                            if (_data.sawatdet.STATUS == 7)
                                _data.WriteError("E202 Cannot cancel received line", "LINES", iRow);
                            else if (_data.sawatdet.STATUS == 9)
                                _data.WriteError("E203 Line has already been cancelled", "LINES", iRow);
                            else
                                _data.WriteError("E204 Cannot cancel line (Unknown line status " + _data.sawatdet.STATUS.ToString() + ")", "LINES", iRow);
                        }

                        if (_data.READ_FROM_WAREHOUSE.CompareTo(_data.sawatdet.FROM_WAREHOUSE) != 0)
                        {
                            _data.WriteError("E205 From Warehouse Code does not match the code on Warehouse Transfer detail", "LINES", iRow);
                        }

                        bStockCodeOk = _data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0;

                        if (!bStockCodeOk)
                        {
                            _data.WriteError("E206 Stock Code does not match the code on Warehouse Transfer Details", "LINES", iRow);
                        }

                        // The warehouse result gates the stock check: if the warehouse is not
                        // valid, Find_Samaster is not attempted and E209 is written instead.
                        bValidOrCheckSkipped = _data.ValidField(_data.ValidStringField("E207 From Warehouse", _data.READ_FROM_WAREHOUSE,
                            5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iRow);

                        // Lines with stock code "/C" skip the stock master check entirely.
                        if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                        {
                            if (bStockCodeOk)
                            {
                                if (bValidOrCheckSkipped)
                                {
                                    _data.ValidField(_data.ValidStringField("E208 Stock Code", _data.READ_ITEM_CODE,
                                        16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iRow);
                                }
                                else
                                {
                                    _data.WriteError("E209 From Warehouse Code not valid - Stock Code validation skipped", "LINES", iRow);
                                }
                            }
                        }
                    }
                }

                // In locking mode, any error undoes the ACTIVE "Y" claim and releases the header,
                // so ImportCancel never gets a claimed header together with errors.
                if (_data.LOCK_RECORDS && _data.iErrors > 0)
                {
                    if (_data.CHANGED_ACTIVE_FLAG)
                    {
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }

                    _data.sawathea.Unlock();
                    _data.TRANS_STARTED = false;
                }
            }
            catch (Exception ex)
            {
                // The rollback comes first; the header is then re-read and ACTIVE reset to "N"
                // only if this call set it.
                if (_data.LOCK_RECORDS)
                    _data.sqlInterface.SqlRollBack();

                _data.WriteError("M900 Cancel.ValidateData: Exception - " + ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + ex.StackTrace);

                if (_data.LOCK_RECORDS)
                {
                    if (_data.CHANGED_ACTIVE_FLAG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }

                    _data.TRANS_STARTED = false;
                }
            }

            return _data.GetReturnDT();
        }

        /// <summary>
        /// Runs validation in locking mode and returns at once if there are any error rows.
        /// Otherwise it sets up the calendar delay records, cancels the chosen lines, and sets the
        /// header's final status with ACTIVE "N". Calendar failures jump to STOP, which releases
        /// the header without cancelling lines. Exceptions roll back and reset ACTIVE.
        /// </summary>
        public DataSet ImportCancel(DataSet dsImport, string sPathToProductionXML)
        {
            _data.LOCK_RECORDS = false;
            // The locking call sets LOCK_RECORDS true and, on success, leaves the header claimed
            // and re-read; its error table becomes dtErrors.
            _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true);

            if (_data.dtErrors.Rows.Count > 0)
            {
                return _data.GetReturnDS();
            }

            try
            {
                _data.InitialiseReturnTables(true);

                // The three branches follow the flags chosen during validation: SA and AR delay,
                // SA delay only, or only setting the SA date and period (type "U").
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (bCheckAndDelaySAModule)
                    {
                        if (bCheckAndDelayARModule)
                        {
                            // Error counts for both modules are zeroed before the retry loop. The
                            // loop exits only on success (break) or on a fatal calendar error
                            // (goto STOP).
                            sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;
                            sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;

                            while (true)
                            {
                                sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                                // A positive ID other than the calendar's error-date code is
                                // fatal; zero or the error-date code lets the loop go on.
                                int ID = sysCalendarModule.CLNDR_SET_SA_DR_DATE_PERIOD(true, false, DateTime.Now.Date);

                                if ((ID > 0) && (ID != sysCalendarModule.GetCalendarErrorDateCode()))
                                {
                                    _data.WriteError("E250 SYCLDMOD Error setting date & period for SA and/or AR module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                    goto STOP;
                                }

                                // A future SA or AR period stores the started year and period. SA
                                // needs a delay record only when it is not in a future period.
                                if (sysCalendarModule.CLNDR_SA_FUT)
                                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());

                                if (sysCalendarModule.CLNDR_DR_FUT)
                                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());

                                if (!sysCalendarModule.CLNDR_SA_FUT)
                                {
                                    int iErr = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);

                                    if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErr))
                                    {
                                        _data.WriteError("E251 SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                        goto STOP;
                                    }

                                    // If the SA delay record was not created, the pass starts
                                    // again from re-initialising the variables.
                                    if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                                        continue;
                                }

                                // When AR is in a future period, no AR delay record is needed, so
                                // the SA record alone ends the loop.
                                if (sysCalendarModule.CLNDR_DR_FUT)
                                    break;

                                {
                                    int iErr = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(), sysCalendarModule.CLENDAR_DR_PERIOD, sysCalendarModule.CLENDAR_DR_FIN_YEAR);

                                    if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErr))
                                    {
                                        // A fatal AR error deletes the delay records already made,
                                        // including SA's, before stopping.
                                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                        _data.WriteError("E252 SYCLDMOD Error creating delay EOP record for AR module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                        goto STOP;
                                    }

                                    if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                                        break;

                                    // The AR record was not created: the delay records are deleted
                                    // and the loop starts again, so SA's record is made again on
                                    // the next pass.
                                    sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
                                }
                            }
                        }
                        else
                        {
                            // SA-only version of the retry loop; it repeats until
                            // CLNDR_DELAY_EOP_RECORD_CREATED reports success, and ends early when
                            // SA is in a future period or a fatal error occurs.
                            sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;

                            do
                            {
                                sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                                int ID = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), false, DateTime.Now.Date);

                                if ((ID > 0) && (ID != sysCalendarModule.GetCalendarErrorDateCode()))
                                {
                                    _data.WriteError("E253 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                    goto STOP;
                                }

                                if (sysCalendarModule.CLNDR_SA_FUT)
                                    sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());

                                if (sysCalendarModule.CLNDR_SA_FUT)
                                    break;

                                int iErr = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(), sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR);

                                if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iErr))
                                {
                                    _data.WriteError("E254 SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                                    goto STOP;
                                }

                            } while (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED());
                        }
                    }
                    else
                    {
                        // For type "U" only the SA date and period are set; no delay record is
                        // created.
                        int ID = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true, sysCalendarModule.GetSaModuleCodeNumber(), false, DateTime.Now.Date);

                        if ((ID > 0) && (ID != sysCalendarModule.GetCalendarErrorDateCode()))
                        {
                            _data.WriteError("E255 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                            goto STOP;
                        }
                    }
                }

                // For "L", each imported row's detail line is found again and cancelled in import
                // order.
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0)
                {
                    DataRow drLine;

                    for (int iRow = 0; iRow < dsImport.Tables["LINES"].Rows.Count; iRow++)
                    {
                        drLine = dsImport.Tables["LINES"].Rows[iRow];

                        _data.READ_LINE_NO = DataColumnEx.GetDecimal(drLine, "LINE_NO");
                        _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(drLine, "FROM_WAREHOUSE");
                        _data.READ_ITEM_CODE = DataColumnEx.GetString(drLine, "STOCK_CODE");

                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO); // Lock already exists
                        Cancel_Line(sysCalendarModule);
                    }
                }
                else if (_data.READ_CANCEL_LINES_TYPE.CompareTo("A") == 0)
                {
                    // Types A, U and S walk the transfer's detail records from the first key at or
                    // after the transfer number. Each walk stops when TRANSFER_NO changes, and
                    // they differ only in the status filter: A takes 5 or below, U takes below 5,
                    // and S takes exactly 5.
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0)
                            break;

                        if (_data.sawatdet.STATUS <= 5)
                        {
                            // Cancel_Line leaves the buffer keyed on the last line it handled, so
                            // the following Find(GT) resumes after that line and any "/C" lines it
                            // cancelled.
                            Cancel_Line(sysCalendarModule);
                        }

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }
                else if (_data.READ_CANCEL_LINES_TYPE.CompareTo("U") == 0)
                {
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0)
                            break;

                        if (_data.sawatdet.STATUS < 5)
                        {
                            Cancel_Line(sysCalendarModule);
                        }

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }
                else if (_data.READ_CANCEL_LINES_TYPE.CompareTo("S") == 0)
                {
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.sawatdet.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0)
                            break;

                        if (_data.sawatdet.STATUS == 5)
                        {
                            Cancel_Line(sysCalendarModule);
                        }

                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }

                // Runs after every cancellation so the flags see the new line statuses. If every
                // line is 9, the header gets 9; if every line is 7 or 9 but not all 9, it gets 7;
                // otherwise the status is kept.
                Set_All_Cancel_Complete_Flags();

                // The header is re-read before its final save. In any of these outcomes ACTIVE
                // goes back to "N" and the claim made in ValidateData is released.
                _data.sawathea.Reread();
                _data.sawathea.ACTIVE = "N";

                if (_All_Cancel)
                    _data.sawathea.STATUS = 9;

                if ((!_All_Cancel) && _All_Complete)
                    _data.sawathea.STATUS = 7;

                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.CHANGED_ACTIVE_FLAG = false;

                // The SAWATHEA return table is cleared and receives only the final header row.
                _data.SAWATHEA.Clear();
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);

            }
            catch (Exception ex)
            {
                // After rollback, the header is found again by the saved transfer number, and
                // ACTIVE is reset only if it still reads "Y" after the rollback.
                _data.sqlInterface.SqlRollBack();

                _data.WriteError("M902 Cancel.Import: Exception - " + ex.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + ex.StackTrace);

                if (_data.CHANGED_ACTIVE_FLAG && _data.Find_Sawathea(_ACTIVE_TRANSFER_NO))
                {
                    if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FLAG = false;
                    }
                }

                // Return tables are initialised again after the failure; the error rows written
                // above are part of the returned data.
                _data.InitialiseReturnTables(true);
            }

            return _data.GetReturnDS();

        // Reached only through goto from a calendar failure before any line is cancelled. The
        // locking validation left LOCK_RECORDS true, so the header's ACTIVE flag is reset and the
        // header released.
        STOP:

            if (_data.LOCK_RECORDS)
            {
                if (_data.CHANGED_ACTIVE_FLAG)
                {
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.CHANGED_ACTIVE_FLAG = false;
                }

                _data.sawathea.Unlock();
                _data.TRANS_STARTED = false;
            }

            return _data.GetReturnDS();
        }

        /// <summary>
        /// Scans all detail lines of the current header from its first key. A line below 9 clears
        /// `_All_Cancel`, and a line below 7 clears `_All_Complete`. The scan stops once both are
        /// false. For example, statuses 9 and 7 give Cancel false and Complete true, while a
        /// transfer with no lines keeps both true.
        /// </summary>
        private void Set_All_Cancel_Complete_Flags()
        {
            _All_Cancel = true;
            _All_Complete = true;

            _data.sawatdet.Clear();
            _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
            _data.sawatdet.Find(ref FOUND, GE, 1);

            while (FOUND)
            {
                if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0)
                    break;

                if (_data.sawatdet.STATUS < 9)
                    _All_Cancel = false;

                if (_data.sawatdet.STATUS < 7)
                    _All_Complete = false;

                if (!(_All_Cancel || _All_Complete))
                    break;

                _data.sawatdet.Find(ref FOUND, GT, 1);
            }
        }
                   
        private void Cancel_Line(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            decimal dLine = _data.sawatdet.LINE_NO;

            Cancel_Sawatdet_Line_CL(sysCalendarModule);

            // A "/C" line being cancelled on its own does not sweep following lines, and dLine
            // stays its own number.
            FOUND = _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0;

            if (FOUND)
            {
                _data.sawatdet.Find(ref FOUND, GT, 1);
            }

            while (FOUND)
            {
                FOUND = _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0;

                if (FOUND)
                {
                    FOUND = _data.sawatdet.STOCK_CODE.CompareTo("/C") == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                // Lines already at status 9 are skipped, but their number still advances dLine.
                if (_data.sawatdet.STATUS != 9)
                {
                    _data.sawatdet.Reread();
                    _data.sawatdet.STATUS = 9;
                    _data.sawatdet.Save();
                    _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                }

                dLine = _data.sawatdet.LINE_NO;
                _data.sawatdet.Find(ref FOUND, GT, 1);
            }

            _data.sawatdet.Clear();
            _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
            _data.sawatdet.LINE_NO = dLine;
        }

        /// <summary>
        /// Stock-bearing lines are reversed in stock master, PO allocation, extended detail, stock
        /// transaction and SO/JC links, and the header's TRANSFER_VALUE is reduced by the line
        /// value. Status 9 is set last because every reversal method reads the line's current
        /// status to decide what to undo. "/C" lines get only the status change.
        /// </summary>
        private void Cancel_Sawatdet_Line_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            _data.sawatdet.Reread();

            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
            {
                Cancel_Samaster_CL(sysCalendarModule);
                Cancel_PO_Allocation_CL();
                Cancel_Extdet_CL(sysCalendarModule);
                Cancel_Satrans_CL(sysCalendarModule);
                Cancel_SO_JC_CL();

                _data.sawathea.TRANSFER_VALUE = _data.sawathea.TRANSFER_VALUE - _data.sawatdet.TRANSFER_VALUE;
                _data.sawathea.Save();
            }

            _data.sawatdet.STATUS = 9;
            _data.sawatdet.Save();
            _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
        }

        /// <summary>
        /// The destination warehouse loses the requested inbound quantity, and from status 5 it
        /// also loses the in-transit quantity and cost. The source warehouse is handled in two
        /// ways. Below status 5, its requested and allocated figures are reversed; from status 5,
        /// the sent quantity's cost is put back into stock.
        /// </summary>
        private void Cancel_Samaster_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            _data.Find_Samaster(_data.sawathea.TO_WAREHOUSE, _data.sawatdet.STOCK_CODE);

            _data.samaster.WH_TRANSFER_IN -= _data.sawatdet.QTY_REQUESTED;

            if (_data.sawatdet.STATUS >= 5)
            {
                _data.samaster.IN_TRANSIT_QTY -= _data.sawatdet.QTY_SENT;
                _data.samaster.IN_TRANSIT_COST -= _data.sawatdet.TRANSFER_VALUE;
            }

            _data.samaster.Save();

            _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE);

            if (_data.sawatdet.STATUS < 5)
            {
                // Below status 5 the allocation returns to available stock. For example,
                // QTY_ALLOCATED 4 moves ALLOCATED from 10 to 6 and AVAILABLE from 2 to 6.
                _data.samaster.WH_TRANSFER_OUT -= _data.sawatdet.QTY_REQUESTED;
                _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;

                _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
                _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;
                _data.samaster.Save();
            }
            else
            {
                decimal OldAverageCost = _data.samaster.AVERAGE_COST;
                decimal OldLastCost = _data.samaster.LAST_COST;
                decimal OldOnHand = _data.samaster.ON_HAND;

                decimal NewIndividualCost;

                NewIndividualCost = 0;

                // Unit cost of the sent quantity, for example COST 50 over QTY_SENT 5 gives 10.
                // Standard-cost quantity items with allocation method "A" use the current average
                // cost instead.
                decimal Costs = _data.sawatdet.COST / _data.sawatdet.QTY_SENT;

                if (_data.syscont.SO_COST.CompareTo("S") == 0 && _data.samaster.TYPE.CompareTo("Q") == 0 
                    && _data.samaster.ALLOC_METHOD.CompareTo("A") == 0)
                {
                    Costs = _data.samaster.AVERAGE_COST;
                }

                // Recalculates the stock costs for the sent quantity at that unit cost; the old
                // average cost, last cost and on-hand figures captured above feed the cost-change
                // record.
                _data.Calc_New_Stock_Avg_Cost(_data.sawatdet.QTY_SENT, Costs, false, false, ref NewIndividualCost);

                _data.samaster.Save();

                // When Write_Cost_Change reports a change, the change record is filled as a
                // reversed "WR" entry for this transfer line, with the old on-hand value and the
                // sent quantity and cost.
                if (_data.Write_Cost_Change(OldAverageCost, _data.samaster.AVERAGE_COST, OldLastCost, _data.samaster.LAST_COST, sysCalendarModule))
                {
                    _data.sacstchg.TRAN_TYPE = "WR";
                    _data.sacstchg.TRAN_REV = "Y";
                    _data.sacstchg.CHG_TYPE = "O";
                    _data.sacstchg.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                    _data.sacstchg.LINE_NO = _data.sawatdet.LINE_NO;
                    _data.sacstchg.ON_HAND = OldOnHand;
                    _data.sacstchg.QUANTITY = _data.sawatdet.QTY_SENT;
                    _data.sacstchg.COST = _data.sawatdet.COST;
                    _data.sacstchg.Save();
                }

                // With DR installed, a negative-stock adjustment is calculated from the new
                // individual cost for this warehouse and line.
                if (_data.syscont.DR_INSTALL.CompareTo("Y") == 0)
                {
                    _data.Calc_New_Avg_Neg_Stock_Adjustment(NewIndividualCost, _data.samaster.WAREHOUSE,
                     _data.sawatdet.TRANSFER_NO, _data.sawatdet.LINE_NO, ref NewIndividualCost, sysCalendarModule);
                }
            }
        }

        /// <summary>
        /// Deletes every dependency record of record type "D" whose parent is this transfer line
        /// ("W", transfer number, line) and whose child type is "P". The walk starts from the first
        /// key at or after those values and ends at the first record where any of the five key
        /// fields differs.
        /// </summary>
        private void Cancel_PO_Allocation_CL()
        {
            _data.sadepend.Clear();
            _data.sadepend.RECORD_TYPE = "D";
            _data.sadepend.PARENT_TYPE = "W";
            _data.sadepend.PARENT_ID = _data.sawatdet.TRANSFER_NO;
            _data.sadepend.PARENT_LINE_NO = _data.sawatdet.LINE_NO;
            _data.sadepend.CHILD_TYPE = "P";
            _data.sadepend.Find(ref FOUND, GE, 1);

            while (FOUND)
            {
                FOUND = _data.sadepend.CHILD_TYPE.CompareTo("P") == 0;

                if (FOUND)
                {
                    FOUND = _data.sadepend.PARENT_LINE_NO == _data.sawatdet.LINE_NO;
                }

                if (FOUND)
                {
                    FOUND = _data.sadepend.PARENT_ID.CompareTo(_data.sawatdet.TRANSFER_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = _data.sadepend.PARENT_TYPE.CompareTo("W") == 0;
                }

                if (FOUND)
                {
                    FOUND = _data.sadepend.RECORD_TYPE.CompareTo("D") == 0;
                }

                if (!FOUND)
                {
                    break;
                }

                _data.sadepend.Reread();
                _data.sadepend.Delete();
                _data.sadepend.Find(ref FOUND, GT, 1);
            }
        }

        /// <summary>
        /// From status 5, each extended detail record of type "D"/"W" for this line returns its
        /// quantity to its stock location. Where batches are tracked, the batch cost is updated
        /// too. Records from an earlier period or already audited are kept and reversed by a new
        /// entry, and the others are deleted. Below status 5, the type "D"/"R" records are removed
        /// and their batch and location allocations released.
        /// </summary>
        private void Cancel_Extdet_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (_data.sawatdet.STATUS >= 5)
            {
                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "W";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                _data.saextdet.Find(ref FOUND, GE, 1);

                while (FOUND)
                {
                    FOUND = _data.saextdet.LINE_NO == _data.sawatdet.LINE_NO;

                    if (FOUND)
                    {
                        FOUND = _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0;
                    }

                    if (FOUND)
                    {
                        FOUND = _data.saextdet.TRAN_TYPE.CompareTo("W") == 0;
                    }

                    if (FOUND)
                    {
                        FOUND = _data.saextdet.TYPE.CompareTo("D") == 0;
                    }

                    if (!FOUND)
                    {
                        break;
                    }

                    // Batch cost is kept when locations track batches or SO_COST is "F"; unit cost
                    // is COST divided by QUANTITY.
                    if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                    {
                        if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                        {
                            _data.sabatch.Reread();
                        }

                        decimal NewBatchAverageCost;

                        NewBatchAverageCost = 0;

                        _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY,
                            _data.saextdet.COST / _data.saextdet.QUANTITY, ref NewBatchAverageCost);

                        _data.sabatch.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                        _data.sabatch.Save();
                    }

                    // The location key includes the batch only when locations track batches;
                    // otherwise an empty batch is passed.
                    if (_data.Find_Sastkloc(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE,
                        _data.Locns_For_Batches() ? _data.saextdet.BATCH : "", _data.saextdet.LOCATION))
                    {
                        _data.sastkloc.Reread();
                    }

                    _data.sastkloc.QUANTITY = _data.sastkloc.QUANTITY + _data.saextdet.QUANTITY;
                    _data.sastkloc.Save();

                    // A record is kept when GetPeriodDifference from its period to the current SA
                    // period is negative or when it is audited. It is re-typed "A"/"N" and a
                    // mirror entry is saved in the current period. Otherwise it is deleted.
                    if ((sysCalendarModule.GetPeriodDifference(
                        (int)_data.saextdet.PERIOD, (int)_data.saextdet.YEAR,
                        sysCalendarModule.CLENDAR_SA_PERIOD, sysCalendarModule.CLENDAR_SA_FIN_YEAR) < 0) ||
                        (_data.saextdet.AUDITED.CompareTo("Y") == 0))
                    {
                        _data.saextdet.Reread();
                        _data.saextdet.TYPE = "A"; // Can't just change RECNUM, because NODUPS structure
                        _data.saextdet.TRAN_TYPE = "N";
                        _data.saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                        _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                        _data.saextdet.Save();

                        // Now do the proper reverse entry
                        _data.saextdet.RECNUM = 0;
                        // The reversing entry flips direction: "I" becomes "O", and any other
                        // value becomes "I".
                        _data.saextdet.IN_OUT = _data.saextdet.IN_OUT.CompareTo("I") == 0 ? "O" : "I";
                        _data.saextdet.DUPLICATED = "R";

                        _data.saextdet.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
                        _data.saextdet.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;

                        _data.saextdet.AUDITED = string.Empty;
                        _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                        _data.saextdet.Save();

                        // Put all back the way it was, so a subsequent Find gets the next record
                        _data.saextdet.Clear();
                        _data.saextdet.TYPE = "D";
                        _data.saextdet.TRAN_TYPE = "W";
                        _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                        _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                    }
                    else
                    {
                        _data.saextdet.Reread();
                        _data.saextdet.Delete();
                    }

                    _data.saextdet.Find(ref FOUND, GT, 1);
                }
            }
            else
            {
                // Cleared so that the first match checks below look up the batch and location for
                // this line, rather than using records left from an earlier call.
                _data.sabatch.Clear();
                _data.sastkloc.Clear();

                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "R";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                _data.saextdet.Find(ref FOUND, GE, 1);

                if (FOUND)
                {
                    FOUND = _data.saextdet.LINE_NO == _data.sawatdet.LINE_NO;
                }

                if (FOUND)
                {
                    FOUND = _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0;
                }

                if (FOUND)
                {
                    FOUND = _data.saextdet.TRAN_TYPE.CompareTo("R") == 0;
                }

                if (FOUND)
                {
                    FOUND = _data.saextdet.TYPE.CompareTo("D") == 0;
                }

                if (FOUND)
                {
                    _data.Find_Samaster(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE);

                    // The first record has already matched the key. After that, each delete is
                    // followed by Find(GT), and each later record is checked against this line's
                    // key the same way.
                    FOUND = true;

                    while (FOUND)
                    {
                        _data.saextdet.Reread();

                        if (!StringEx.IsBlank(_data.saextdet.BATCH))
                        {
                            if (_data.sabatch.BATCH.CompareTo(_data.saextdet.BATCH) != 0 ||
                                _data.sabatch.STOCK_CODE.CompareTo(_data.saextdet.STOCK_CODE) != 0 ||
                                _data.sabatch.WAREHOUSE.CompareTo(_data.saextdet.WAREHOUSE) != 0)
                            {
                                if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                                {
                                    _data.sabatch.Reread();
                                }
                            }

                            // A negative quantity lowers ON_CREDIT by its size. A positive
                            // quantity returns stock to available and lowers the allocated and
                            // transfer-out figures; for example, 3 adds 3 to AVAILABLE and takes 3
                            // from each of the other three. Zero changes only LAST_DATE.
                            if (_data.saextdet.QUANTITY < 0) 
                            {
                                _data.sabatch.ON_CREDIT -= Math.Abs(_data.saextdet.QUANTITY);
                            }
                            else if (_data.saextdet.QUANTITY > 0)
                            {
                                _data.sabatch.AVAILABLE += _data.saextdet.QUANTITY;
                                _data.sabatch.ALLOCATED -= _data.saextdet.QUANTITY;
                                _data.sabatch.WH_TFER_ALLOC -= _data.saextdet.QUANTITY;
                                _data.sabatch.WH_TRANSFER_OUT -= _data.saextdet.QUANTITY;
                            }

                            _data.sabatch.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                            _data.sabatch.Save();
                        }

                        // Location allocation is released only for zero or positive quantities,
                        // and the location record is looked up again only when its key differs
                        // from the current one.
                        if (_data.saextdet.QUANTITY >= 0) 
                        {
                            if (_data.sastkloc.LOCATION.CompareTo(_data.saextdet.LOCATION) != 0 ||
                                (_data.Locns_For_Batches() && _data.sastkloc.BATCH.CompareTo(_data.saextdet.BATCH) != 0) ||
                                _data.sastkloc.STOCK_CODE.CompareTo(_data.saextdet.STOCK_CODE) != 0 ||
                                _data.sastkloc.WAREHOUSE.CompareTo(_data.saextdet.WAREHOUSE) != 0)
                            {
                                if (_data.Find_Sastkloc(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, 
                                    _data.Locns_For_Batches() ? _data.saextdet.BATCH : "", _data.saextdet.LOCATION))
                                {
                                    _data.sastkloc.Reread();
                                }
                            }

                            _data.sastkloc.ALLOCATED -= _data.saextdet.QUANTITY;
                            _data.sastkloc.Save();
                        }

                        // After each delete, the next record must still match all four key fields
                        // of this line; the first mismatch ends the loop.
                        _data.saextdet.Delete();
                        _data.saextdet.Find(ref FOUND, GT, 1);
                        if (FOUND) FOUND = _data.saextdet.LINE_NO == _data.sawatdet.LINE_NO;
                        if (FOUND) FOUND = _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0;
                        if (FOUND) FOUND = _data.saextdet.TRAN_TYPE.CompareTo("R") == 0;
                        if (FOUND) FOUND = _data.saextdet.TYPE.CompareTo("D") == 0;
                    }
                }
            }
        }

        /// <summary>
        /// Only lines at status 5 or above get a stock transaction. It is a "WT" entry in the
        /// source warehouse for minus the sent quantity, dated and dated to the period of the SA
        /// calendar. For example, QTY_SENT 3 with COST 10 writes QTY -3 at cost 3.3333, rounded to
        /// 4 places. A blank header reference is replaced by "CANCEL".
        /// </summary>
        private void Cancel_Satrans_CL(SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            if (_data.sawatdet.STATUS < 5)
                return;

            _data.satrans.Clear();
            _data.satrans.WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;
            _data.satrans.CODE = _data.sawatdet.STOCK_CODE;
            _data.satrans.TYPE = "WT";
            _data.satrans.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            _data.satrans.QTY = _data.sawatdet.QTY_SENT * -1;
            _data.satrans.COST = DecimalEx.Round(_data.sawatdet.COST / _data.sawatdet.QTY_SENT, 4);
            _data.satrans.REFERENCE = _data.sawathea.REFERENCE;

            if (StringEx.IsBlank(_data.satrans.REFERENCE))
            {
                _data.satrans.REFERENCE = "CANCEL";
            }

            _data.satrans.FROM_STATUS = 2;
            _data.satrans.TO_STATUS = 1;
            _data.satrans.PERIOD = (decimal)sysCalendarModule.CLENDAR_SA_PERIOD;
            _data.satrans.YEAR = (decimal)sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            _data.satrans.EDIT_STATUS = 11;
            _data.satrans.Save();
        }
        /// <summary>
        /// Two links are handled. When the header names a sales order and SO is installed, the
        /// order line's transfer quantity is reduced and its "F" and "P" dependencies are trimmed
        /// to the remaining back-order balance. When the header names a job and JC is installed,
        /// the job line's transfer quantity is reduced. Each part is skipped if its record is not
        /// found.
        /// </summary>
        private void Cancel_SO_JC_CL()
        {
            if (!StringEx.IsBlank(_data.sawathea.SO_NUMBER) && _data.syscont.SO_INSTALL.CompareTo("Y") == 0)
            {
                _data.sodetail.Clear();
                _data.sodetail.ORDER_NO = _data.sawathea.SO_NUMBER;
                _data.sodetail.LINE_NO = _data.sawathea.SO_JOB_LINE;
                _data.sodetail.Find(ref FOUND, EQ, 1);

                if (FOUND)
                {
                    _data.sodetail.Reread();
                    _data.sodetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_REQUESTED;
                    _data.sodetail.Save();

                    _data.sobakord.Clear();
                    _data.sobakord.ORDER_NO = _data.sodetail.ORDER_NO;
                    _data.sobakord.LINE_NO = _data.sodetail.LINE_NO;
                    _data.sobakord.Find(ref FOUND, EQ, 1);

                    if (FOUND)
                    {
                        _data.sobakord.Reread();
                    }

                    decimal RunningTotal;

                    RunningTotal = 0;

                    int iRecNum = 0;
                    // The balance uses WH_TRANSFER_QTY after the reduction above. For example,
                    // BO_QTY 12 and a new WH_TRANSFER_QTY of 2 give a balance of 10.
                    decimal BalFromSobakord = _data.sobakord.BO_QTY - _data.sodetail.WH_TRANSFER_QTY;

                    // The walk covers every dependency of record type "D" for this sales order,
                    // ending when the order, parent type or record type changes. Only records on
                    // the order line are adjusted.
                    _data.sadepend.Clear();
                    _data.sadepend.RECORD_TYPE = "D";
                    _data.sadepend.PARENT_TYPE = "S";
                    _data.sadepend.PARENT_ID = _data.sodetail.ORDER_NO;
                    _data.sadepend.Find(ref FOUND, GE, 1);

                    while (FOUND)
                    {
                        FOUND = _data.sadepend.PARENT_ID.CompareTo(_data.sodetail.ORDER_NO) == 0;

                        if (FOUND)
                        {
                            FOUND = _data.sadepend.PARENT_TYPE.CompareTo("S") == 0;
                        }

                        if (FOUND)
                        {
                            FOUND = _data.sadepend.RECORD_TYPE.CompareTo("D") == 0;
                        }
                                               
                        if (!FOUND)
                        {
                            break;
                        }
                                              
                        if (_data.sadepend.PARENT_LINE_NO == _data.sodetail.LINE_NO)
                        {
                            // An "F" child larger than the balance is deleted when the balance is
                            // zero or less; otherwise its quantity is cut to the balance.
                            if (_data.sadepend.CHILD_TYPE.CompareTo("F") == 0 && _data.sadepend.QUANTITY > BalFromSobakord)
                            {
                                _data.sadepend.Reread();

                                if (BalFromSobakord <= 0)
                                {
                                    // RECNUM is put back into the buffer after Delete, keeping it
                                    // as the starting key for the Find(GT) at the end of the loop.
                                    iRecNum = _data.sadepend.RECNUM;
                                    _data.sadepend.Delete();
                                    _data.sadepend.RECNUM = iRecNum;
                                }
                                else
                                {
                                    _data.sadepend.QUANTITY = BalFromSobakord;
                                    _data.sadepend.OPERATOR = _data.DEFAULT_OPERATOR;
                                    _data.sadepend.Save();
                                }
                            }

                            // "P" children share the balance in key order. With a balance of 10
                            // and quantities 4, 5 and 3, the first two are kept (running total 9),
                            // the third is cut to 1, and any further "P" records are deleted.
                            if (_data.sadepend.CHILD_TYPE.CompareTo("P") == 0)
                            {
                                _data.sadepend.Reread();

                                if (RunningTotal >= BalFromSobakord)
                                {
                                    iRecNum = _data.sadepend.RECNUM;
                                    _data.sadepend.Delete();
                                    _data.sadepend.RECNUM = iRecNum;
                                }
                                else if (RunningTotal + _data.sadepend.QUANTITY <= BalFromSobakord)
                                {
                                    RunningTotal += _data.sadepend.QUANTITY;
                                }
                                else
                                {
                                    _data.sadepend.QUANTITY = BalFromSobakord - RunningTotal;
                                    _data.sadepend.OPERATOR = _data.DEFAULT_OPERATOR;
                                    _data.sadepend.Save();
                                    RunningTotal = BalFromSobakord;
                                }
                            }
                        }

                        _data.sadepend.Find(ref FOUND, GT, 1);
                    }
                }
            }
            
            // The job detail line is found by job, cost head and the header's SO_JOB_LINE, and
            // loses the requested quantity only if it exists.
            if (!StringEx.IsBlank(_data.sawathea.JOB_NO) && _data.syscont.JC_INSTALL.CompareTo("Y") == 0)
            {
                _data.jcdetail.Clear();
                _data.jcdetail.JOB_NO = _data.sawathea.JOB_NO;
                _data.jcdetail.COST_HEAD = _data.sawathea.COST_HEAD;
                _data.jcdetail.LINE = _data.sawathea.SO_JOB_LINE;
                _data.jcdetail.Find(ref FOUND, EQ, 1);

                if (FOUND)
                {
                    _data.jcdetail.Reread();
                    _data.jcdetail.WH_TRANSFER_QTY -= _data.sawatdet.QTY_REQUESTED;
                    _data.jcdetail.Save();
                }
            }
        }
    }
}
