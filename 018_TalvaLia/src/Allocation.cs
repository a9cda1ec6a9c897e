/*
 * Validates an allocation import held in a DataSet with OPTIONS, HEADER, LINES and optional
 * LOCATIONS and BATCHES tables, then applies the allocated quantities to the stored transfer
 * lines. Import first runs the private ValidateData with locking on. That pass checks the import's
 * structure, its header and every line, writes each problem through the shared ETDataLayer
 * instance, and sets the transfer header's ACTIVE to Y so a concurrent import is refused with
 * E113. Only when validation records no errors does Import walk the lines again: it reverses any
 * earlier allocation, allocates the new quantity by batch, location or automatic selection, and
 * updates product totals, line cost and header value. All working state lives in the single _data
 * object, so values read for one line stay in its fields until the next line overwrites them.
 * ACTIVE is set back to N after a failed validation, after an exception, and at the end of a
 * successful import.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using Brarara;

namespace TalvaLia
{
    ///<summary>
    /// Allocate imports allocates Quantities to Warehouse Transfer Details
    ///</summary>
    public class Allocation
    {
        const int NOTUSED = 0;
        const int EQ = 1;
        const int NE = 2;
        const int LT = 3;
        const int LE = 4;
        const int GT = 5;
        const int GE = 6;

        private bool FOUND;

        /// <summary>
        /// The one data-layer object shared by validation and import; it holds the current header,
        /// line, product and control records, the values read from the import, and the error table
        /// that both public methods return.
        /// </summary>
        ETDataLayer _data = new ETDataLayer(Transfer_Type.Allocate);

        #region PUBLIC METHODS
        ///<summary>
        /// Validates data and returns a DataTable of the Import Errors
        ///</summary>
        public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
        {
            // Validates without locking, so the transfer header is neither reread nor marked
            // ACTIVE and nothing is saved. Callers can therefore check an import and see its
            // errors without touching the stored transfer.
            return ValidateData(dsImport, sPathToProductionXML, false);
        }

        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// Checks run in a fixed order: options, header and lines present, then SYSCONT, then the
        /// header fields, then each line. Each check sits in the else branch of the one before it,
        /// so the first structural failure stops the rest of the checks. Per-line checks instead
        /// record an error and move on to the next line.
        /// </summary>
        private DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, Boolean bLock)
        {
            // Import passes true here. That turns on the Reread, ACTIVE marking and Unlock steps
            // below, and the rollback in the catch block.
            _data.LOCK_RECORDS = bLock;

            // Cleared at the start of each call so the cleanup at the end and in the catch block
            // only undoes an ACTIVE flag that this call set itself.
            _data.CHANGED_ACTIVE_FALG = false;

            try
            {
                // If initialisation records any errors, every check below is skipped and control
                // falls through to the final lock cleanup and the returned error table.
                _data.InitialiseRequest(sPathToProductionXML);

                if (!(_data.dtErrors.Rows.Count > 0))
                {
                    if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                    {
                        _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    }
                    else
                    {
                        // Only the first OPTIONS row is read; any further rows are ignored. This
                        // same row is reused below for the LOCATIONS_PROVIDED and BATCHES_PROVIDED
                        // flags.
                        DataRow row = dsImport.Tables["OPTIONS"].Rows[0];

                        _data.READ_TRANSFER_TYPE = DataColumnEx.GetString(row, "TRANSFER_TYPE");

                        // CompareTo returns 0 only for an exact match, so any transfer type other
                        // than "A" is rejected with E101 before anything else is checked.
                        if (_data.READ_TRANSFER_TYPE.CompareTo("A") != 0)
                        {
                            _data.WriteError("E101 This Import is not an Allocation", "OPTIONS");
                        }
                        else
                        {
                            _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

                            if (dsImport.Tables["HEADER"].Rows.Count < 1)
                            {
                                _data.WriteError("E102 No records in Import Header", "HEADER");
                            }
                            else
                            {
                                // The header must hold exactly one row: zero rows gives E102 and
                                // two or more gives E103. That is why later code can safely read
                                // Rows[0].
                                if (dsImport.Tables["HEADER"].Rows.Count > 1)
                                {
                                    _data.WriteError("E103 There must not be more than 1 record in the Import Header", "HEADER");
                                }
                                else
                                {
                                    if (dsImport.Tables["LINES"].Rows.Count < 1)
                                    {
                                        _data.WriteError("E104 No records in Import Lines", "LINES");
                                    }
                                    else
                                    {
                                        // Both provided flags come from the OPTIONS row, not from
                                        // the header. Only the exact value "Y" counts as provided;
                                        // anything else, blank included, means not provided.
                                        _data.READ_LOCATIONS_PROVIDED = DataColumnEx.GetString(row, "LOCATIONS_PROVIDED");
                                        _data.READ_BATCHES_PROVIDED = DataColumnEx.GetString(row, "BATCHES_PROVIDED");

                                        // A LOCATIONS table is only required to hold rows when the
                                        // flag is Y. With the flag off, an empty table passes here
                                        // and Import falls back to automatic allocation.
                                        if ((_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0) && (dsImport.Tables["LOCATIONS"].Rows.Count < 1))
                                        {
                                            _data.WriteError("E105 No records in Import Locations", "LOCATIONS");
                                        }
                                        else
                                        {
                                            if ((_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0) && (dsImport.Tables["BATCHES"].Rows.Count < 1))
                                            {
                                                _data.WriteError("E106 No records in Import Batches", "BATCHES");
                                            }
                                            else
                                            {
                                                // populate records

                                                if (!_data.Find_Syscont())
                                                {
                                                    // Everything after this point reads syscont fields
                                                    // (SA_SPARE, SO_MULTI_WHSE, SO_NEGATIVE, SO_COST).
                                                    // That is why a missing SYSCONT record ends
                                                    // validation here.
                                                    _data.WriteError("N800 Unable to find SYSCONT record");
                                                }
                                                else
                                                {
                                                    DataRow HeaderRow = dsImport.Tables["HEADER"].Rows[0];

                                                    _data.READ_TRANSFER_NO = DataColumnEx.GetString(HeaderRow, "TRANSFER_NO");

                                                    // C# evaluates arguments left to right. So
                                                    // Find_Sawathea runs before ValidStringField, and
                                                    // the second sErrorMessage argument is read after
                                                    // ValidStringField has filled it through ref. The
                                                    // message passed to ValidField is therefore the one
                                                    // produced by this check. The 8 is the maximum
                                                    // length for the transfer number.
                                                    if (_data.ValidField(_data.ValidStringField("E107 Transfer No.", _data.READ_TRANSFER_NO, 8, _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                                                    {
                                                        // STATUS 7 and 9 stop the whole import with E108 or
                                                        // E109, as the messages say. Any other status goes
                                                        // on to the warehouse checks.
                                                        if (_data.sawathea.STATUS == 7)
                                                        {
                                                            _data.WriteError("E108 This Transfer has been fully received", "HEADER");
                                                        }
                                                        else if (_data.sawathea.STATUS == 9)
                                                        {
                                                            _data.WriteError("E109 This Transfer has been cancelled", "HEADER");
                                                        }
                                                        else
                                                        {
                                                            _data.READ_TO_WAREHOUSE = DataColumnEx.GetString(HeaderRow, "TO_WAREHOUSE");

                                                            // The same pattern as the transfer number, with a
                                                            // maximum length of 5 and a lookup through
                                                            // Find_Sawhouse. The line-level from-warehouse and
                                                            // from-branch checks use it the same way.
                                                            if (_data.ValidField(_data.ValidStringField("E110 To Warehouse", _data.READ_TO_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                                                            {
                                                                _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;   // to be used for Stock Code check after validation of record for check on swhouse.BATCH_TRACKING

                                                                _data.READ_TO_BRANCH = DataColumnEx.GetString(HeaderRow, "TO_BRANCH");

                                                                if (_data.ValidField(_data.ValidStringField("E111 To Branch", _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage), _data.sErrorMessage, "HEADER"))
                                                                {
                                                                    // PadRight(9) makes sure the string has at least 9
                                                                    // characters, so Substring(8, 1) cannot go out of
                                                                    // range. For example, "ABC" becomes "ABC" followed
                                                                    // by six spaces, the ninth character is a space, and
                                                                    // MULTI_LOCATION is false. Only a "Y" in the ninth
                                                                    // position sets it.
                                                                    _data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);

                                                                    _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);

                                                                    // E112 is written without a table name because it
                                                                    // comes from the SYSCONT setting, not from any
                                                                    // import row.
                                                                    if (!_data.MULTI_WAREHOUSE)
                                                                    {
                                                                        _data.WriteError("E112 Multi-Warehouse not in use");
                                                                    }
                                                                    else
                                                                    {
                                                                        // Only runs when locking. The header is reread to
                                                                        // see the current ACTIVE value. Every branch below
                                                                        // ends with Unlock, so the header record is released
                                                                        // whether this call claims the transfer or refuses
                                                                        // it.
                                                                        if (_data.LOCK_RECORDS)
                                                                        {
                                                                            _data.sawathea.Reread();

                                                                            // ACTIVE already Y means another import holds the
                                                                            // transfer. This call returns at once with E113. It
                                                                            // leaves ACTIVE untouched, so CHANGED_ACTIVE_FALG
                                                                            // stays false and no cleanup is needed.
                                                                            if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                                                                            {
                                                                                _data.sawathea.Unlock();
                                                                                _data.WriteError("E113 Transfer was accessed by another user", "HEADER");
                                                                                return _data.GetReturnDT();
                                                                            }
                                                                            else
                                                                            {
                                                                                // Claims the transfer by saving ACTIVE = Y. The flag
                                                                                // set afterwards tells every later error or
                                                                                // exception path to put it back to N. The final
                                                                                // Reread refreshes the in-memory header after the
                                                                                // save.
                                                                                _data.sawathea.ACTIVE = "Y";

                                                                                _data.sawathea.Save();
                                                                                _data.sawathea.Unlock();

                                                                                _data.CHANGED_ACTIVE_FALG = true;
                                                                                _data.sawathea.Reread();
                                                                            }
                                                                        }

                                                                        DataRow LinesRow;

                                                                        Boolean TEMP;
                                                                        // PROCEED is declared outside the loop, but every
                                                                        // path that reaches the quantity test at the PROCEED
                                                                        // check assigns it first. A value left from an
                                                                        // earlier line is therefore never used.
                                                                        Boolean PROCEED = false;
                                                                        Boolean FOUND;

                                                                        // Every line is checked even after earlier lines
                                                                        // fail. Each error is written with the row index i,
                                                                        // so the returned table lists all line problems at
                                                                        // once.
                                                                        for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; i++)
                                                                        {
                                                                            LinesRow = dsImport.Tables["LINES"].Rows[i];

                                                                            // Every line must carry the header's transfer number
                                                                            // exactly. A mismatch skips all other checks for
                                                                            // that line.
                                                                            if (DataColumnEx.GetString(LinesRow, "TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0)
                                                                            {
                                                                                _data.WriteError("E200 Transfer Number must be the same on all line", "LINES", i);
                                                                            }
                                                                            else
                                                                            {
                                                                                _data.READ_LINE_NO = DataColumnEx.GetDecimal(LinesRow, "LINE_NO");
                                                                                _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(LinesRow, "FROM_WAREHOUSE");
                                                                                _data.READ_FROM_BRANCH = DataColumnEx.GetString(LinesRow, "FROM_BRANCH");
                                                                                _data.READ_ITEM_CODE = DataColumnEx.GetString(LinesRow, "STOCK_CODE");
                                                                                _data.READ_QTY_REQUESTED = DataColumnEx.GetDecimal(LinesRow, "QTY_REQUESTED");
                                                                                _data.READ_QTY_ALLOCATED = DataColumnEx.GetDecimal(LinesRow, "QTY_ALLOCATED");

                                                                                // The transfer detail is looked up by transfer
                                                                                // number and line number. If it is not found, E201
                                                                                // is written and nothing else about the line is
                                                                                // checked.
                                                                                if (!_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO))
                                                                                {
                                                                                    _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", i);
                                                                                }
                                                                                else if ((_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0) && (_data.READ_ITEM_CODE.CompareTo("/C") != 0))
                                                                                {
                                                                                    _data.WriteError("E206 Stock Code does not match the code on Warehouse Transfer Details", "LINES", i);
                                                                                }
                                                                                else if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                                                                                {

                                                                                    if (_data.LOCK_RECORDS)
                                                                                    {
                                                                                        _data.sawatdet.Reread();    // as this record was read by 'full_table_db.GetDataTable' 
                                                                                    }

                                                                                    // As E202 says, a STATUS of 5 or more means the line
                                                                                    // has been sent and its allocation can no longer be
                                                                                    // changed.
                                                                                    if (_data.sawatdet.STATUS >= 5)
                                                                                    {
                                                                                        _data.WriteError("E202 Line has already been sent", "LINES", i);
                                                                                    }
                                                                                    else
                                                                                    {

                                                                                        // A line with SEND_ALLOCATED = Y is refused with
                                                                                        // E203 until it is released.
                                                                                        if (_data.sawatdet.SEND_ALLOCATED.CompareTo("Y") == 0)
                                                                                        {
                                                                                            _data.WriteError("E203 Line cannot be changed - must be released first", "LINES", i);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // The from-warehouse and from-branch in the import
                                                                                            // must match the stored detail exactly before the
                                                                                            // stock code is looked at. A mismatch stops the line
                                                                                            // with E204 or E205.
                                                                                            if (_data.READ_FROM_WAREHOUSE.CompareTo(_data.sawatdet.FROM_WAREHOUSE) != 0)
                                                                                            {
                                                                                                _data.WriteError("E204 From Warehouse Code does not match the code on Warehouse Transfer detail", "LINES", i);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (_data.READ_FROM_BRANCH.CompareTo(_data.sawatdet.FROM_BRANCH) != 0)
                                                                                                {
                                                                                                    _data.WriteError("E205 From Branch Code does not match the code on Warehouse Transfer detail", "LINES", i);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // A stock code mismatch is recorded here, but the
                                                                                                    // warehouse and branch lookups below still run, so
                                                                                                    // their errors are reported for the same line too.
                                                                                                    // FOUND is tested again further down to choose
                                                                                                    // between E219 and the quantity checks.
                                                                                                    FOUND = (_data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);
                                                                                                    if (!FOUND)
                                                                                                    {
                                                                                                        _data.WriteError("E206 Stock Code does not match the code on Warehouse Transfer Details", "LINES", i);
                                                                                                    }

                                                                                                    // Only the warehouse result is kept, in TEMP. It
                                                                                                    // decides whether the stock code can be looked up,
                                                                                                    // because the product is found by warehouse and
                                                                                                    // code. The branch check's result is not stored.
                                                                                                    TEMP = _data.ValidField(_data.ValidStringField("E207 From Warehouse", _data.READ_FROM_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                                                                                    _data.ValidField(_data.ValidStringField("E208 From Branch", _data.READ_FROM_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_FROM_BRANCH), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                                                                                    // If the imported code is "/C" while the stored one
                                                                                                    // is not, FOUND is false and E206 has already been
                                                                                                    // written. The quantity checks are skipped with no
                                                                                                    // further message.
                                                                                                    if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                                                                                                    {
                                                                                                        if (FOUND)
                                                                                                        {
                                                                                                            if (TEMP)
                                                                                                            {
                                                                                                                // The product is looked up by from-warehouse and
                                                                                                                // stock code, with a maximum code length of 16. When
                                                                                                                // it is found, the samaster fields used below (TYPE,
                                                                                                                // DECIMAL_PLACES, ALLOC_METHOD) belong to this
                                                                                                                // product.
                                                                                                                PROCEED = _data.ValidField(_data.ValidStringField("E209 Stock Code", _data.READ_ITEM_CODE, 16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                                                                                                if (PROCEED)
                                                                                                                {
                                                                                                                    // Products of TYPE "N" are refused. This message has
                                                                                                                    // no code prefix, unlike the others.
                                                                                                                    PROCEED = _data.ValidField((_data.samaster.TYPE.CompareTo("N") != 0), "Non-Stock Item cannot be transferred", "LINES", i);
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                PROCEED = false;
                                                                                                                // E210 reports that the stock code was never checked
                                                                                                                // because the warehouse it depends on was invalid.
                                                                                                                // PROCEED is false, so E218 also follows for this
                                                                                                                // line.
                                                                                                                _data.WriteError("E210 From Warehouse Code not valid - Stock Code validation skipped", "LINES", i);
                                                                                                            }


                                                                                                            if (PROCEED)
                                                                                                            {
                                                                                                                // The allocated quantity must lie between 0 and the
                                                                                                                // upper bound from HighestLimit. The allowed decimal
                                                                                                                // places come from the product's DECIMAL_PLACES.
                                                                                                                TEMP = _data.ValidField(_data.ValidDecimalField("E211 Quantity Allocated", _data.READ_QTY_ALLOCATED, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", i);

                                                                                                                // The comparison is against the stored requested
                                                                                                                // quantity, not the imported one. If stored is 10
                                                                                                                // and the import says 12 while allocating 11, the
                                                                                                                // import's request is out of date and E212 is
                                                                                                                // written. If the import says 10 and allocates 11,
                                                                                                                // E213 is written. Either way TEMP becomes false and
                                                                                                                // the batch and location checks are skipped.
                                                                                                                if ((TEMP) && (_data.READ_QTY_ALLOCATED > _data.sawatdet.QTY_REQUESTED))
                                                                                                                {
                                                                                                                    if (_data.READ_QTY_REQUESTED != _data.sawatdet.QTY_REQUESTED)
                                                                                                                    {
                                                                                                                        _data.WriteError("E212 Quantity Allocated greater than Quantity Requested on Warehouse Transfer detail", "LINES", i);
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        _data.WriteError("E213 Quantity Allocated cannot be greater than Quantity Requested", "LINES", i);
                                                                                                                    }
                                                                                                                    TEMP = false;
                                                                                                                }

                                                                                                                // A zero allocation skips the negative-stock and
                                                                                                                // batch or location checks. Import treats zero as
                                                                                                                // clearing the line.
                                                                                                                if ((TEMP) && (_data.READ_QTY_ALLOCATED != 0))
                                                                                                                {
                                                                                                                    // The negative-stock setting starts from the SYSCONT
                                                                                                                    // flag and is replaced by the product flag when that
                                                                                                                    // flag is not blank. The three rules below can only
                                                                                                                    // turn it off, so they must come after both flags
                                                                                                                    // have been applied. Import repeats the same steps
                                                                                                                    // before allocating.
                                                                                                                    _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");

                                                                                                                    _data.Get_Prod_Neg_Flag();
                                                                                                                    if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                                                                                                                    {
                                                                                                                        _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                                                                                                                    }

                                                                                                                    // If Allocation method is not FIFO then negative stock is NEVER allowed
                                                                                                                    if ((_data.samaster.ALLOC_METHOD.CompareTo("A") != 0)
                                                                                                                    && (_data.samaster.ALLOC_METHOD.CompareTo("P") != 0))
                                                                                                                    {
                                                                                                                        // Any ALLOC_METHOD other than "A" or "P" forces
                                                                                                                        // negative stock off, whatever either flag says.
                                                                                                                        _data.NEGATIVE_STOCK = false;
                                                                                                                    }

                                                                                                                    // Special Requirement #2 - No negative stock with Ultimates  
                                                                                                                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                                                                                                                    {
                                                                                                                        _data.NEGATIVE_STOCK = false;
                                                                                                                    }

                                                                                                                    //Special Requirement #4 - No negative stock with FIFO stock taken at WAC level
                                                                                                                    if ((_data.samaster.ALLOC_METHOD.CompareTo("A") == 0)
                                                                                                                     && (_data.syscont.SO_COST.CompareTo("F") == 0))
                                                                                                                    {
                                                                                                                        _data.NEGATIVE_STOCK = false;
                                                                                                                    }


                                                                                                                    // Products that Locns_For_Batches accepts are
                                                                                                                    // checked against BATCHES rows; all others are
                                                                                                                    // checked against LOCATIONS rows. When the matching
                                                                                                                    // provided flag is not Y, nothing is checked here
                                                                                                                    // and Import allocates automatically.
                                                                                                                    if (_data.Locns_For_Batches())
                                                                                                                    {
                                                                                                                        //'If Parameter then Batches is Provided
                                                                                                                        if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                                                                                                        {
                                                                                                                            //'Get Batch Child
                                                                                                                            DataRow[] BatchRows = LinesRow.GetChildRows("LINES_BATCHES");
                                                                                                                            // With batches declared as provided, each allocated
                                                                                                                            // line needs at least one child row through the
                                                                                                                            // LINES_BATCHES relation; otherwise E214 is written.
                                                                                                                            if (BatchRows.Length == 0)
                                                                                                                            {
                                                                                                                                _data.WriteError("E214 No Batches/Serial Numbers provided.", "LINES", i);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                //'Attempt to validate a single Batch
                                                                                                                                decimal TotalBatches;
                                                                                                                                _data.Validate_Batches(_data.READ_QTY_ALLOCATED, i, LinesRow, BatchRows, dsImport, out TotalBatches);

                                                                                                                                //'Confirm that total match line qty
                                                                                                                                if (TotalBatches != _data.READ_QTY_ALLOCATED)
                                                                                                                                {
                                                                                                                                    _data.WriteError("E215 Total number of Batch Quantity does not match the Line Quantity.", "LINES", i);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        //'If Parameter Locations is Provided
                                                                                                                        if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                                                                                                        {
                                                                                                                            DataRow[] LocsRows = LinesRow.GetChildRows("LINES_LOCATIONS");
                                                                                                                            if (LocsRows.Length == 0)
                                                                                                                            {
                                                                                                                                _data.WriteError("E216 No Locations provided.", "LINES", i);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                //'Attempt to validate a single Location
                                                                                                                                decimal TotalLocations;
                                                                                                                                // READ_BATCH_CODE is a shared field and may still
                                                                                                                                // hold a value from an earlier line. It is emptied
                                                                                                                                // so that value is not present while this line's
                                                                                                                                // locations are validated.
                                                                                                                                _data.READ_BATCH_CODE = string.Empty;
                                                                                                                                _data.Validate_Locations(i, LocsRows, dsImport, out TotalLocations);

                                                                                                                                //'Confirm that total match line qty
                                                                                                                                if (TotalLocations != _data.READ_QTY_ALLOCATED)
                                                                                                                                {
                                                                                                                                    _data.WriteError("E217 Total number of Location Quantity does not match the Line Quantity.", "LINES", i);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                _data.WriteError("E218 Quantity Allocated could not be validated - Stock Code not valid or validation skipped", "LINES", i);
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            _data.WriteError("E219 Quantity Allocated could not be validated - Stock Code not match", "LINES", i);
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
                        }
                    }
                }

                // On a locked run with errors, the claim on the header is undone and the record
                // unlocked, so Import will not continue. On a locked run without errors, ACTIVE
                // stays Y for Import, which resets it when it finishes.
                if (_data.LOCK_RECORDS)
                {
                    if (_data.iErrors > 0)                              // there are errors.  Cannot process this Transfer at this time.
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
            }
            catch (Exception ex)
            {
                // Only a locked run has written anything (the ACTIVE save), so only then is there
                // something to roll back.
                if (_data.LOCK_RECORDS) { _data.sqlInterface.SqlRollBack(); }

                _data.WriteError("M900 Allocation.ValidateData: Exception - " + ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + ex.StackTrace);

                // After the rollback, the header is reread and ACTIVE is saved back to N. This
                // only happens when this call had set it, so a claim made by another user is never
                // cleared.
                if (_data.LOCK_RECORDS && _data.CHANGED_ACTIVE_FALG)
                {
                    _data.sawathea.Reread();
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FALG = false;
                }
            }

            // The same error table is returned on every path. An empty table means the import
            // passed.
            return _data.GetReturnDT();
        }
        #endregion
        #region Import data
        ///<summary>
        /// Imports the Allocations to the Warehouse Transfer
        ///</summary>
        public DataSet Import(DataSet dsImport, string sPathToProductionXML)
        {
            // Validation runs with locking, so on success the transfer header is left marked
            // ACTIVE for the loop below. Any error skips the import and the error table is
            // returned as it is.
            _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true);

            if (!(_data.dtErrors.Rows.Count > 0))
            {
                try
                {
                    // Prepares the return tables that the loop fills through AddCurrentRowToTable.
                    _data.InitialiseReturnTables(true);

                    DataRow header = dsImport.Tables["HEADER"].Rows[0];

                    // Read Sawatdet, Samaster, Saextdet/Satrans/Sabatch/Sastkloc

                    _data.sawatdet.Clear();
                    // Each record object the loop uses is cleared and reread before the first
                    // line. The loop then finds each line's own records again.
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

                    //================================================================================
                    //==    Import Line Details
                    //================================================================================
                    for (int i = 0; i < dsImport.Tables["LINES"].Rows.Count; i++)
                    {
                        DataRow LinesRow = dsImport.Tables["LINES"].Rows[i];

                        _data.READ_LINE_NO = DataColumnEx.GetDecimal(LinesRow, "LINE_NO");
                        _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(LinesRow, "FROM_WAREHOUSE");
                        _data.READ_FROM_BRANCH = DataColumnEx.GetString(LinesRow, "FROM_BRANCH");
                        _data.READ_ITEM_CODE = DataColumnEx.GetString(LinesRow, "STOCK_CODE");
                        _data.READ_QTY_ALLOCATED = DataColumnEx.GetDecimal(LinesRow, "QTY_ALLOCATED");

                        // Lines with stock code "/C" are passed over entirely: no stock is moved
                        // and no row is added to the returned SAWATDET table.
                        if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                        {
                            //'Check line/sawhouse records already located


                            _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                            // The detail, warehouse, branch and product are found again for this
                            // line, because the shared record objects still hold whatever the
                            // previous line left in them.
                            _data.sawatdet.Reread();
                            _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE); // Removed lock records
                            _data.Find_Sysbrnch(_data.READ_FROM_BRANCH);    // Removed lock records
                            _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);

                            //'Reimport Existing Allocation from LS Records
                            if (_data.sawatdet.QTY_ALLOCATED > 0)
                            {

                                // An existing allocation is reversed first, so the imported
                                // quantity replaces it and is not added to it. For example, an old
                                // allocation of 4 takes ALLOCATED from 10 to 6, AVAILABLE from 20
                                // to 24, and WH_TFER_ALLOC down by 4. The line's old value also
                                // comes off the header's TRANSFER_VALUE.
                                _data.samaster.Reread();
                                _data.RSB_Reverse_Saextdet_CL();

                                _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
                                _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;
                                _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;


                                _data.samaster.Save();

                                _data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;

                                _data.sawathea.Save();
                            }
                            else if (_data.READ_QTY_ALLOCATED != 0)
                            {
                                // With no earlier allocation to reverse, the product is still
                                // reread before a new non-zero allocation changes its totals.
                                _data.samaster.Reread();
                            }

                            //'Perform Normal Allocation of New Records

                            decimal DEC_PLACES = _data.samaster.DECIMAL_PLACES;

                            // A zero quantity only resets the detail to zero quantity, cost and
                            // value. Any old allocation was already reversed above.
                            if (_data.READ_QTY_ALLOCATED == 0)
                            {
                                Update_Sawatdet_CL(DEC_PLACES, 0, 0, 0);

                            }
                            else
                            {
                                // The allocation routines receive QTY_TO_ALLOCATE by ref. Whatever
                                // is left in it afterwards is treated as the part that could not
                                // be allocated.
                                decimal QTY_TO_ALLOCATE = _data.READ_QTY_ALLOCATED;
                                decimal QTY_ALLOCATED;
                                decimal VALUE_ALLOCATED = 0;

                                // The negative-stock setting is worked out again in the same order
                                // as in validation, now from the reread product record, and handed
                                // to the allocation routines.
                                _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");

                                _data.Get_Prod_Neg_Flag();
                                if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                                {
                                    _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                                }

                                // If Allocation method is not FIFO then negative stock is NEVER allowed
                                if ((_data.samaster.ALLOC_METHOD.CompareTo("A") != 0)
                                && (_data.samaster.ALLOC_METHOD.CompareTo("P") != 0))
                                {
                                    _data.NEGATIVE_STOCK = false;
                                }

                                // Special Requirement #2 - No negative stock with Ultimates  
                                if (_data.samaster.TYPE.CompareTo("U") == 0)
                                {
                                    _data.NEGATIVE_STOCK = false;
                                }

                                //Special Requirement #4 - No negative stock with FIFO stock taken at WAC level
                                if ((_data.samaster.ALLOC_METHOD.CompareTo("A") == 0)
                                 && (_data.syscont.SO_COST.CompareTo("F") == 0))
                                {
                                    _data.NEGATIVE_STOCK = false;
                                }


                                // Batch-handled products use the import's batch rows when batches
                                // were declared as provided; otherwise stock is chosen
                                // automatically by Allocate_Stock_CL. The location branch below
                                // follows the same pattern with location rows.
                                if (_data.Locns_For_Batches())
                                {
                                    DataRow[] BatchRows;
                                    //'If Parameter then Batches is Provided
                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                    {
                                        //'Get Batch Child
                                        BatchRows = LinesRow.GetChildRows("LINES_BATCHES");
                                    }
                                    else
                                    {
                                        BatchRows = null;
                                    }

                                    if (BatchRows != null)
                                    {
                                        _data.Manually_Select_Batches_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, BatchRows, dsImport, ref QTY_TO_ALLOCATE, ref VALUE_ALLOCATED);
                                    }
                                    else
                                    {
                                        _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, ref QTY_TO_ALLOCATE, ref VALUE_ALLOCATED);
                                    }

                                }
                                else
                                {
                                    DataRow[] LocsRows;
                                    //'If Parameter Locations is Provided
                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                    {
                                        LocsRows = LinesRow.GetChildRows("LINES_LOCATIONS");
                                    }
                                    else
                                    {
                                        LocsRows = null;
                                    }

                                    if (LocsRows != null)
                                    {
                                        // Both counters start at zero for each line and are passed
                                        // by ref to the manual location routine.
                                        int NEXT_FREE_SPACE = 0;
                                        int RECORD_COUNT = 0;
                                        _data.Manually_Select_Locations_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, LocsRows, ref NEXT_FREE_SPACE, ref RECORD_COUNT, ref QTY_TO_ALLOCATE, ref VALUE_ALLOCATED);
                                    }
                                    else
                                    {
                                        _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT, _data.READ_TRANSFER_NO, _data.READ_LINE_NO, _data.NEGATIVE_STOCK, ref QTY_TO_ALLOCATE, ref VALUE_ALLOCATED);
                                    }
                                }

                                // The quantity actually allocated is what was asked for minus what
                                // is left. For example, a request of 10 with 3 left over gives 7,
                                // and W200 is written below because 7 differs from 10.
                                QTY_ALLOCATED = _data.READ_QTY_ALLOCATED - QTY_TO_ALLOCATE;

                                if (QTY_ALLOCATED > 0)
                                {
                                    // The product totals change only by the quantity actually
                                    // allocated, mirroring the reversal above.
                                    _data.samaster.ALLOCATED += QTY_ALLOCATED;
                                    _data.samaster.AVAILABLE -= QTY_ALLOCATED;
                                    _data.samaster.WH_TFER_ALLOC += QTY_ALLOCATED;

                                    decimal COST = 0;
                                    decimal TRANSF_VALUE;

                                    // Batch-handled products, and any product when SO_COST is "F",
                                    // take the value returned by the allocation routine. Otherwise
                                    // the cost is standard or average cost per COSTING_UNIT times
                                    // quantity: a standard cost of 50 with a costing unit of 10
                                    // and 7 allocated gives 35. A COSTING_UNIT of zero throws and
                                    // ends in the catch block, which rolls back.
                                    if ((_data.Locns_For_Batches()) || (_data.syscont.SO_COST.CompareTo("F") == 0))
                                    {
                                        COST = VALUE_ALLOCATED;
                                    }
                                    else
                                    {
                                        if (_data.syscont.SO_COST.CompareTo("S") == 0)
                                        {
                                            COST = _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT * QTY_ALLOCATED;
                                        }
                                        else
                                        {
                                            COST = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * QTY_ALLOCATED;
                                        }
                                    }

                                    // The cost is rounded to four decimal places. That one value
                                    // is passed to Update_Sawatdet_CL as both cost and transfer
                                    // value.
                                    TRANSF_VALUE = DecimalEx.Round(COST, 4);

                                    _data.samaster.Save();

                                    Update_Sawatdet_CL(DEC_PLACES, QTY_ALLOCATED, TRANSF_VALUE, TRANSF_VALUE);

                                    // The header value grows by the TRANSFER_VALUE just saved on
                                    // the detail, which balances the amount taken off when an
                                    // earlier allocation was reversed.
                                    _data.sawathea.TRANSFER_VALUE += _data.sawatdet.TRANSFER_VALUE;

                                    _data.sawathea.Save();
                                }
                                else // all that we have done is to clear out any record already there.
                                {
                                    // Nothing could be allocated, so the detail is zeroed and the
                                    // product totals and header value stay as the reversal left
                                    // them.
                                    Update_Sawatdet_CL(DEC_PLACES, 0, 0, 0);
                                }

                                //'If QTY Allocated is not the same as we originally requested
                                if (QTY_ALLOCATED != _data.READ_QTY_ALLOCATED)
                                {
                                    // The warning is written without a table name or row index, so
                                    // it does not say which line was short.
                                    _data.WriteError("W200 Requested Allocation Quantity cannot be fufilled");
                                }
                            }

                            // Every processed line that is not "/C" adds its updated detail row to
                            // the returned SAWATDET table, whether or not any quantity was
                            // allocated.
                            _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                        }
                    }

                    // After all lines are done, the header is reread, its claim is released by
                    // saving ACTIVE = N, and it is unlocked. Clearing the flag keeps the catch
                    // block from resetting it again.
                    _data.sawathea.Reread();

                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FALG = false;

                    // Cleared first, so the returned SAWATHEA table ends up with just the header
                    // as it stands after this import.
                    _data.SAWATHEA.Clear();
                    _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
                }
                catch (Exception ex)
                {
                    // Any exception rolls back the line updates, records the message and stack
                    // trace, then releases ACTIVE if this run set it.
                    _data.sqlInterface.SqlRollBack();

                    _data.WriteError("M902 Allocation.Import: Exception - " + ex.Message.ToString());
                    _data.WriteError("M903 Stack Trace: " + ex.StackTrace);

                    if (_data.CHANGED_ACTIVE_FALG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }
                    // The return tables are initialised again, as they were before the loop, so
                    // rows added before the exception are not returned with the errors.
                    _data.InitialiseReturnTables(true);

                }
            }
            // The returned DataSet carries the error table and any updated detail and header rows.
            return _data.GetReturnDS();
        }
        /// <summary>
        /// Writes the line's decimal places, allocated quantity and cost, sets the
        /// special-processing flag when the product needs it, and saves the detail. It is called
        /// both for zero allocations and for real ones.
        /// </summary>
        private void Update_Sawatdet_CL(decimal nDecimalPlaces, decimal nQtyAllocated, decimal nCost, decimal nTransferValue)
        {
            _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
            _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
            _data.sawatdet.COST = nCost;
            _data.sawatdet.TRANSFER_VALUE = nCost;

            // The flag is also set on zero allocations, because this check depends only on the
            // product and not on the quantity.
            if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
            {
                // Special Processing Requirement #1
                if ((StringEx.In(_data.samaster.ALLOC_METHOD, 1, "EF"))
                    || ((_data.samaster.TYPE.CompareTo("U") == 0) && (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0)))
                {
                    // Only the 100th character of SPARE_STR becomes "Y"; the first 99 are kept.
                    // Padding to 100 keeps Substring in range. "ABC" becomes "ABC", then 96
                    // spaces, then "Y", and any text beyond 100 characters is dropped.
                    _data.sawatdet.SPARE_STR = _data.sawatdet.SPARE_STR.PadRight(100).Substring(0, 99) + "Y";
                }
            }

            _data.sawatdet.Save();

        }
        #endregion
    }
}
