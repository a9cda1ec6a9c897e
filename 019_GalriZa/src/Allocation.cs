/*
 * Checks an allocation import against an existing warehouse transfer, then posts it. The import is
 * a DataSet with OPTIONS, HEADER and LINES tables, plus LOCATIONS and BATCHES child rows reached
 * through the LINES_LOCATIONS and LINES_BATCHES relations. Lines are checked one by one, and then
 * stock is allocated and the item, transfer detail and transfer header records are updated. All
 * record buffers, option flags, READ_* values and the error table live in one shared data-layer
 * object, so whatever one step finds or sets is what the next step reads. Import always runs the
 * locking form of ValidateData first and returns before posting any stock if an error row comes
 * back. While that check runs, the transfer header is marked ACTIVE. Error paths, exception paths
 * and a finished import each clear the mark again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Text;
using Brarara;
using BridaRex;
using SYCLDMOD;
using TalvaLia;

namespace GalriZa
{
    public class Allocation
    {
        /// <summary>
        /// One data layer per Allocation object, built for the Allocate transfer type. ValidateData
        /// and Import both work through it, so Import on the same instance reuses the syscont
        /// record, the claimed header, READ_TRANSFER_NO and the option flags that validation
        /// loaded, and never reads them again.
        /// </summary>
        private ETDataLayer _data = new ETDataLayer(Transfer_Type.Allocate);

        const int NOTUSED = 0;
        const int EQ = 1;
        const int NE = 2;
        const int LT = 3;
        const int LE = 4;
        const int GT = 5;
        const int GE = 6;

        bool FOUND;

        /// <summary>
        /// Created inside ValidateData and reused by Import for period setting and as an argument
        /// to every allocation helper. Import therefore depends on validation having run on this
        /// same instance first.
        /// </summary>
        SYCLDMOD.SYCLDMOD sysCalendarModule;

        #region Routines Common to ValidateData and Import Routines
        #region Import_ValidateData_Allocate
        /// <summary>
        /// Check-only entry point: runs the same validation with locking off. The header's ACTIVE
        /// flag is never touched, and the header and detail are not reread under the lock setting.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
        {
            return ValidateData(dsImport, sPathToProductionXML, false);
        }
        /// <summary>
        /// Returns the data layer's error table; Import treats any row in it as failure. Checks run
        /// in a fixed order: setup and control record, options, table row counts, header fields,
        /// then each line. Most header failures return at once. Line failures are recorded and the
        /// loop moves on, so one call reports every bad line. With bLock true, the transfer header
        /// is claimed by setting ACTIVE to Y, and the claim is given up again if any error was
        /// counted.
        /// </summary>
        private DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock)
        {
            int iIndex;

            DataRow row;
            DataRow header;
            DataRow[] childRows;

            decimal nQtyUsedToday;

            bool bValid = false;
            bool bValidFrom;

            // LOCK_RECORDS must be set before anything else, because every later reread, header
            // claim and rollback branch tests it. CHANGED_ACTIVE_FLAG starts false so that cleanup
            // only undoes a claim made by this call.
            _data.LOCK_RECORDS = bLock;
            _data.CHANGED_ACTIVE_FLAG = false;

            try
            {
                // Setup failures land in dtErrors. Returning here means the calendar module and
                // control record are never touched when setup failed.
                _data.InitialiseRequest(sPathToProductionXML);
                if (_data.dtErrors.Rows.Count > 0)
                {
                    return _data.GetReturnDT();
                }

                sysCalendarModule = new SYCLDMOD.SYCLDMOD(_data.DEFAULT_OPERATOR, DateTime.Now.Date, _data.sqlInterface.dbConnection);
                sysCalendarModule.CLNDR_INITIALISE("ETWarehouseTransfer", "", sysCalendarModule.GetSaModuleCode(), "");

                // *** Find Syscont Record ***
                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }

                // Multi-location is read from the ninth character of SA_SPARE. Padding to nine
                // first keeps Substring in range: a short value such as "ABC" gives a space at
                // index 8, so multi-location is off.
                _data.MULTI_LOCATION = _data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0;
                // Read here but enforced only after the header transfer, warehouse and branch have
                // passed (E112).
                _data.MULTI_WAREHOUSE = _data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0;

                // *** Check correct number of records in Import sections ***
                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }
                // Only the first OPTIONS row is used; any further option rows are ignored.
                row = dsImport.Tables["OPTIONS"].Rows[0];

                // *** Load & Check Option Field Contents ***
                _data.READ_TRANSFER_TYPE = DataColumnEx.GetString(row, "TRANSFER_TYPE");
                // Only transfer type A is accepted. The type then drives SET_INCREPS_VARIABLES
                // before any header or line is examined.
                if (_data.READ_TRANSFER_TYPE.CompareTo("A") != 0)
                {
                    _data.WriteError("E101 This Import is not an Allocation", "OPTIONS");
                    return _data.GetReturnDT();
                }
                _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

                if (dsImport.Tables["HEADER"].Rows.Count < 1)
                {
                    _data.WriteError("E102 No records in Import Header", "HEADER");
                    return _data.GetReturnDT();
                }
                // Exactly one header row is required, because both validation and Import read only
                // Rows[0] of HEADER.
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

                _data.READ_LOCATIONS_PROVIDED = DataColumnEx.GetString(row, "LOCATIONS_PROVIDED");
                _data.READ_BATCHES_PROVIDED = DataColumnEx.GetString(row, "BATCHES_PROVIDED");
                // A LOCATIONS table is demanded only when the system is multi-location and the
                // options say locations are provided. In a single-location system, missing
                // location rows are built per line further down.
                if (_data.MULTI_LOCATION && _data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 &&
                        dsImport.Tables["LOCATIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E105 No records in Import Locations", "LOCATIONS");
                    return _data.GetReturnDT();
                }

                // *** Load & Check Details contained in Header Table ***
                header = dsImport.Tables["HEADER"].Rows[0];

                // *** Header Transfer Number ***
                _data.READ_TRANSFER_NO = DataColumnEx.GetString(header, "TRANSFER_NO");
                // ValidStringField is given the field label, a length of 8 and the result of
                // Find_Sawathea. That lookup also positions the sawathea record used by the status
                // checks and locking below. On failure, ValidField writes the message against
                // HEADER row 0 and validation stops.
                if (_data.ValidField(_data.ValidStringField("E107 Transfer No.", _data.READ_TRANSFER_NO, 8,
                        _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage),
                        _data.sErrorMessage, "HEADER", 0) == false)
                {
                    return _data.GetReturnDT();
                }

                if (_data.sawathea.STATUS == 7)
                {
                    _data.WriteError("E108 This Transfer has been fully received", "HEADER");
                    return _data.GetReturnDT();
                }
                if (_data.sawathea.STATUS == 9)
                {
                    _data.WriteError("E109 This Transfer has been cancelled", "HEADER");
                    return _data.GetReturnDT();
                }

                // *** Header To Warehouse ***
                _data.READ_TO_WAREHOUSE = DataColumnEx.GetString(header, "TO_WAREHOUSE");
                if (_data.ValidField(_data.ValidStringField("E110 To Warehouse", _data.READ_TO_WAREHOUSE, 5,
                        _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage),
                        _data.sErrorMessage, "HEADER", 0) == false)
                {
                    return _data.GetReturnDT();
                }

                // The destination warehouse is also copied into the data layer's general
                // READ_WAREHOUSE field.
                _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;

                // *** Header To Branch ***
                _data.READ_TO_BRANCH = DataColumnEx.GetString(header, "TO_BRANCH");
                if (_data.ValidField(_data.ValidStringField("E111 To Branch", _data.READ_TO_BRANCH, 5,
                        _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage),
                        _data.sErrorMessage, "HEADER", 0) == false)
                {
                    return _data.GetReturnDT();
                }
                // Checked only after the header fields pass, so a bad transfer, warehouse or
                // branch is reported in preference to this error.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E112 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                // Claim: the header is reread, and if ACTIVE is already Y the call unlocks and
                // fails with E113 without changing anything. Otherwise ACTIVE is set to Y and
                // saved, and the record lock is released at once. CHANGED_ACTIVE_FLAG then records
                // that this call owns the claim, so the error and exception paths reset it. The
                // last reread refreshes the buffer after the save.
                if (_data.LOCK_RECORDS)
                {
                    _data.sawathea.Reread();
                    if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                    {
                        _data.sawathea.Unlock();
                        _data.WriteError("E113 Transfer was accessed by another user", "HEADER");
                        return _data.GetReturnDT();
                    }

                    _data.sawathea.ACTIVE = "Y";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FLAG = true;
                    _data.sawathea.Reread();
                }

                // *** Check correctness of details contained on each line ***
                for (iIndex = 0; iIndex < dsImport.Tables["LINES"].Rows.Count; iIndex++)
                {
                    row = dsImport.Tables["LINES"].Rows[iIndex];

                    // *** Line Transfer Number ***
                    if (DataColumnEx.GetString(row, "TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0)
                    {
                        _data.WriteError("E200 Transfer Number must be the same on all line", "LINES", iIndex);
                        continue;
                    }

                    // *** Line Number ***
                    _data.READ_LINE_NO = DataColumnEx.GetDecimal(row, "LINE_NO");

                    // *** Line From Warehouse ***
                    _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(row, "FROM_WAREHOUSE");

                    // *** Line From Branch ***
                    _data.READ_FROM_BRANCH = DataColumnEx.GetString(row, "FROM_BRANCH");

                    //*** Line Stock Code ***
                    _data.READ_ITEM_CODE = DataColumnEx.GetString(row, "STOCK_CODE");

                    // *** Line Quantity Requested ***
                    _data.READ_QTY_REQUESTED = DataColumnEx.GetDecimal(row, "QTY_REQUESTED");

                    // *** Line Quantity Allocated ***
                    _data.READ_QTY_ALLOCATED = DataColumnEx.GetDecimal(row, "QTY_ALLOCATED");

                    // *** Find details on Warehouse Transfer Detail File ***
                    if (_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO) == false)
                    {
                        _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", iIndex);
                        continue;
                    }
                    else
                    {
                        // Detail lines whose stock code is "/C" get no further checks and produce
                        // no errors.
                        if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                        {
                            if (_data.LOCK_RECORDS)
                            {
                                // Under locking, the detail is read again so the status and
                                // SEND_ALLOCATED tests see current values.
                                _data.sawatdet.Reread();
                            }
                            // Status, the release flag, warehouse and branch are tested in this
                            // order, and only the first failure is reported. The field checks in
                            // the final branch run only when all four pass.
                            if (_data.sawatdet.STATUS >= 5)
                            {
                                _data.WriteError("E202 Line has already been sent", "LINES", iIndex);
                            }
                            else if (_data.sawatdet.SEND_ALLOCATED.CompareTo("Y") == 0)
                            {
                                _data.WriteError("E203 Line cannot be changed - must be released first", "LINES", iIndex);
                            }
                            else if (_data.READ_FROM_WAREHOUSE.CompareTo(_data.sawatdet.FROM_WAREHOUSE) != 0)
                            {
                                _data.WriteError("E204 From Warehouse Code does not match the code on Warehouse Transfer detail", "LINES", iIndex);
                            }
                            else if (_data.READ_FROM_BRANCH.CompareTo(_data.sawatdet.FROM_BRANCH) != 0)
                            {
                                _data.WriteError("E205 From Branch Code does not match the code on Warehouse Transfer detail", "LINES", iIndex);
                            }
                            else
                            {
                                // A stock code mismatch is recorded but does not stop the
                                // warehouse and branch checks that follow.
                                bValid = _data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0;
                                if (!bValid)
                                {
                                    _data.WriteError("E206 Stock Code does not match the code on Warehouse Transfer Details", "LINES", iIndex);
                                }

                                // Warehouse and branch codes are validated even when the stock
                                // code does not match, so their errors appear alongside it. Only
                                // the warehouse result is kept, because the item lookup below is
                                // keyed by that warehouse.
                                bValidFrom = _data.ValidField(_data.ValidStringField("E207 From Warehouse", _data.READ_FROM_WAREHOUSE, 5,
                                        _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage),
                                        _data.sErrorMessage, "LINES", iIndex);

                                _data.ValidField(_data.ValidStringField("E208 From Branch", _data.READ_FROM_BRANCH, 5,
                                        _data.Find_Sysbrnch(_data.READ_FROM_BRANCH), ref _data.sErrorMessage),
                                        _data.sErrorMessage, "LINES", iIndex);

                                // When the import line itself says "/C", no item or quantity
                                // checks are made.
                                if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                                {
                                    // Stock Code
                                    if (bValid)
                                    {
                                        // Stock Code Ok
                                        if (bValidFrom)
                                        {
                                            // Find_Samaster loads the item for the source
                                            // warehouse. Its TYPE, DECIMAL_PLACES, ALLOC_METHOD
                                            // and LOCATION feed every later check on this line.
                                            bValid = _data.ValidField(_data.ValidStringField("E209 Stock Code", _data.READ_ITEM_CODE, 16,
                                                    _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE),
                                                    ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iIndex);

                                            if (bValid)
                                            {
                                                // Items of type N are rejected outright.
                                                bValid = _data.ValidField(_data.samaster.TYPE.CompareTo("N") != 0,
                                                        "Non-Stock Item cannot be transferred", "LINES", iIndex);
                                            }
                                        }
                                        else
                                        {
                                            bValid = false;
                                            _data.WriteError("E210 From Warehouse Code not valid - Stock Code validation skipped", "LINES", iIndex);
                                        }

                                        if (bValid)
                                        {
                                            // The allowed range runs from 0 to the HighestLimit
                                            // value for 8 digits at the item's decimal places, and
                                            // those decimal places are also passed as the
                                            // precision. The quantity limit therefore varies with
                                            // the item.
                                            bValid = _data.ValidField(_data.ValidDecimalField("E211 Quantity Allocated", _data.READ_QTY_ALLOCATED, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1), Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage),
                                                    _data.sErrorMessage, "LINES", iIndex);

                                            if (bValid)
                                            {
                                                // The allocation is compared with the detail's
                                                // requested quantity. Example: the detail requests
                                                // 10 and the line allocates 12. If the line's own
                                                // QTY_REQUESTED is also 10, the error is E213; if
                                                // the line claims 12 requested, the error is E212.
                                                if (_data.READ_QTY_ALLOCATED > _data.sawatdet.QTY_REQUESTED)
                                                {
                                                    if (_data.READ_QTY_REQUESTED != _data.sawatdet.QTY_REQUESTED)
                                                    {
                                                        _data.WriteError("E212 Quantity Allocated greater than Quantity Requested on Warehouse Transfer detail", "LINES", iIndex);
                                                    }
                                                    else
                                                    {
                                                        _data.WriteError("E213 Quantity Allocated cannot be greater than Quantity Requested", "LINES", iIndex);
                                                    }
                                                    bValid = false;
                                                }
                                            }

                                            if (bValid)
                                            {
                                                // A zero allocation skips all stock, batch and
                                                // location checks; Import then clears the line's
                                                // allocation.
                                                if (_data.READ_QTY_ALLOCATED != 0)
                                                {
                                                    // Negative stock starts from the first character of
                                                    // the system SO_NEGATIVE setting, tested against
                                                    // "YA". A non-blank product flag from
                                                    // Get_Prod_Neg_Flag replaces it. It is then forced
                                                    // off for allocation methods other than A and P, for
                                                    // items of type U, and for method A under FIFO
                                                    // costing (SO_COST F). The overrides come last, so
                                                    // the product flag cannot turn it back on. Import
                                                    // repeats the same sequence.
                                                    _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");

                                                    _data.Get_Prod_Neg_Flag();

                                                    if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                                                    {
                                                        _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                                                    }

                                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 &&
                                                            _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }
                                                    if (_data.samaster.TYPE.CompareTo("U") == 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }
                                                    if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 && _data.syscont.SO_COST.CompareTo("F") == 0)
                                                    {
                                                        _data.NEGATIVE_STOCK = false;
                                                    }

                                                    // Items for which Locns_For_Batches holds are
                                                    // checked through their batch rows; all others go
                                                    // through location rows.
                                                    if (_data.Locns_For_Batches())
                                                    {
                                                        // When batches are not provided, nothing is checked
                                                        // here, and Import selects this line's stock
                                                        // automatically with Allocate_Stock_CL.
                                                        if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                                        {
                                                            childRows = row.GetChildRows("LINES_BATCHES");
                                                            if (childRows.Length == 0)
                                                            {
                                                                _data.WriteError("E214 No Batches/Serial Numbers provided.", "LINES", iIndex);
                                                            }
                                                            else
                                                            {
                                                                //Batches
                                                                _data.Validate_Batches(_data.READ_QTY_ALLOCATED, iIndex, row, childRows, dsImport, _data.READ_LINE_TYPE.Equals("B"), out nQtyUsedToday);
                                                                if (nQtyUsedToday != _data.READ_QTY_ALLOCATED)
                                                                {
                                                                    _data.WriteError("E215 Total number of Batch Quantity does not match the Line Quantity.", "LINES", iIndex);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Locations are checked when the options supply them
                                                        // or when the system is single-location. A
                                                        // multi-location system without supplied locations
                                                        // gets no location check here, and Import allocates
                                                        // automatically.
                                                        if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 ||
                                                                _data.MULTI_LOCATION == false)
                                                        {
                                                            childRows = row.GetChildRows("LINES_LOCATIONS");
                                                            if (_data.MULTI_LOCATION && _data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0)
                                                            {
                                                                // In multi-location mode with locations promised but
                                                                // none given for this line, the quantity checks are
                                                                // skipped.
                                                                if (childRows.Length == 0)
                                                                {
                                                                    _data.WriteError("E216 No Locations provided.", "LINES", iIndex);
                                                                    continue;
                                                                }
                                                            }
                                                            else if (_data.MULTI_LOCATION == false)
                                                            {
                                                                // Single-location with no rows supplied: one
                                                                // LOCATIONS row is built for the item's own
                                                                // location, holding the whole allocated quantity,
                                                                // and added to the import DataSet. The child rows
                                                                // are then fetched again to include it. Import
                                                                // validates this same DataSet before posting, so
                                                                // Import later finds this row under LINES_LOCATIONS.
                                                                if (childRows.Length == 0)
                                                                {
                                                                    DataRow locationRow = dsImport.Tables["LOCATIONS"].NewRow();
                                                                    locationRow["TRANSFER_NO"] = _data.READ_TRANSFER_NO;
                                                                    locationRow["LINE_NO"] = _data.READ_LINE_NO;
                                                                    locationRow["BATCH"] = string.Empty;
                                                                    locationRow["LOCATION"] = _data.samaster.LOCATION;
                                                                    locationRow["QUANTITY"] = _data.READ_QTY_ALLOCATED;
                                                                    dsImport.Tables["LOCATIONS"].Rows.Add(locationRow);
                                                                    childRows = row.GetChildRows("LINES_LOCATIONS");
                                                                }
                                                            }

                                                            //Locations
                                                            _data.READ_BATCH_CODE = string.Empty;
                                                            _data.Validate_Locations(iIndex, childRows, dsImport,
                                                                    false, out nQtyUsedToday);

                                                            // The location quantities must total the allocation.
                                                            // Example: 5 and 2 against 7 pass; 5 alone gives
                                                            // E217.
                                                            if (nQtyUsedToday != _data.READ_QTY_ALLOCATED)
                                                            {
                                                                _data.WriteError("E217 Total number of Location Quantity does not match the Line Quantity.", "LINES", iIndex);
                                                            }

                                                            // Under FIFO costing, FIFOBatchQtyAvailable must
                                                            // also confirm enough batch quantity for the
                                                            // allocation.
                                                            if (_data.syscont.SO_COST.CompareTo("F") == 0)
                                                            {
                                                                // ***  Check extra quantities selected not more than Batch quantities ***
                                                                if (!_data.FIFOBatchQtyAvailable(_data.READ_QTY_ALLOCATED))
                                                                {
                                                                    _data.WriteError("E220 Not enough FIFO batch quantity available.", "LINES", iIndex);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _data.WriteError("E218 Quantity Allocated could not be validated - Stock Code not valid or validation skipped", "LINES", iIndex);
                                        }
                                    }
                                    else
                                    {
                                        _data.WriteError("E219 Quantity Allocated could not be validated - Stock Code not match", "LINES", iIndex);
                                    }
                                }
                            }
                        }
                    }
                }
                // After the loop, a locked call that recorded errors gives up its claim. ACTIVE is
                // reset only if this call set it, then the header is unlocked. With no errors the
                // header stays ACTIVE, and Import clears it when posting ends.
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
            catch (Exception err)
            {
                // On an exception, locked runs roll back the pending SQL work before writing the
                // message and stack trace. The claim is then undone on a freshly reread header.
                if (_data.LOCK_RECORDS)
                {
                    _data.sqlInterface.SqlRollBack();
                }
                _data.WriteError("M900 Allocation.ValidateData: Exception - " + err.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + err.StackTrace);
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
                }
            }
            return _data.GetReturnDT();
        }
        #endregion
        #endregion

        #region Import_Allocate
        /// <summary>
        /// Posts the allocation once validation passes. Each line's old allocation is reversed,
        /// then the new quantity is allocated through batch, location or automatic selection,
        /// updating the item master, transfer detail and header value as it goes. Returns
        /// GetReturnDS, which this code fills with error rows, one SAWATDET row per posted line,
        /// and the single SAWATHEA row.
        /// </summary>
        public DataSet Import(DataSet dsImport, string sPathToProductionXML)
        {
            // *** Validate all the Data Before making any changes ***
            _data.LOCK_RECORDS = false;
            // Validation runs with locking on, which also claims the header, and the locking
            // setting it leaves stays in force while posting. Any error row stops the import
            // before stock is touched.
            _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true);
            if (_data.dtErrors.Rows.Count > 0)
            {
                return _data.GetReturnDS();
            }

            // *** Import all the Data ***

            try
            {
                // The return tables are reset for the posting results once validation has passed.
                _data.InitialiseReturnTables(true);

                DataRow row;
                DataRow header;

                decimal nCost;
                decimal nTransferValue;

                DataRow[] batchLines;
                DataRow[] locationLines;

                header = dsImport.Tables["HEADER"].Rows[0];

                // When calendar periods are in use, the SA module date and period are set to today
                // before posting. A positive return code stops the import, except the code from
                // GetCalendarErrorDateCode, which is let through. When stopping, the header claim
                // is released the same way validation does it.
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    int iError;
                    iError = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true,
                            sysCalendarModule.GetSaModuleCodeNumber(),
                            false,
                            DateTime.Now.Date);
                    if (iError > 0 && iError != sysCalendarModule.GetCalendarErrorDateCode())
                    {
                        _data.WriteError("E250 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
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
                }

                // The detail, item, extended detail, transaction, batch, location and cost-change
                // buffers are each cleared and reread before the lines are posted. The sawathea
                // header buffer is left alone, so the claimed header stays positioned.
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

                // Line fields are read again from the import rows. Header and option values come
                // from what validation left on the data layer.
                for (int iIndex = 0; iIndex < dsImport.Tables["LINES"].Rows.Count; iIndex++)
                {
                    row = dsImport.Tables["LINES"].Rows[iIndex];

                    _data.READ_LINE_NO = DataColumnEx.GetDecimal(row, "LINE_NO");
                    _data.READ_FROM_WAREHOUSE = DataColumnEx.GetString(row, "FROM_WAREHOUSE");
                    _data.READ_FROM_BRANCH = DataColumnEx.GetString(row, "FROM_BRANCH");
                    _data.READ_ITEM_CODE = DataColumnEx.GetString(row, "STOCK_CODE");
                    _data.READ_QTY_ALLOCATED = DataColumnEx.GetDecimal(row, "QTY_ALLOCATED");

                    // Lines that are "/C" on either side, and lines with no detail record, are
                    // skipped and produce no output row. The detail is then found and reread
                    // again, so changes start from its current values.
                    if (_data.READ_ITEM_CODE.CompareTo("/C") != 0 &&
                            _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO) &&
                            _data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
                    {
                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);
                        _data.sawatdet.Reread();

                        // The source warehouse, branch and item are found again, so the shared
                        // buffers hold this line's records for the allocation helpers.
                        _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE);
                        _data.Find_Sysbrnch(_data.READ_FROM_BRANCH);
                        _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);

                        // Any allocation already on the detail is reversed first. Its quantity
                        // leaves ALLOCATED and WH_TFER_ALLOC and returns to AVAILABLE, and the
                        // detail's old value comes off the header total. Example: the detail holds
                        // 4 and the import says 6; 4 is released here and 6 allocated below, a net
                        // change of 2 on ALLOCATED.
                        if (_data.sawatdet.QTY_ALLOCATED > 0)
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
                        else if (_data.READ_QTY_ALLOCATED != 0)
                        {
                            _data.samaster.Reread();
                        }

                        // Captured once and passed to whichever Update_Sawatdet_CL call ends this
                        // line.
                        decimal nDecimalPlaces = _data.samaster.DECIMAL_PLACES;

                        // A zero quantity writes zero quantity, cost and value. The header total
                        // was already reduced by any old value above.
                        if (_data.READ_QTY_ALLOCATED == 0)
                        {
                            Update_Sawatdet_CL(nDecimalPlaces, 0, 0, 0);
                        }
                        else
                        {
                            // Emptied so that locations recorded for an earlier line are not
                            // counted for this one.
                            if (_data.LocnsAllocated.Count > 0)
                            {
                                _data.LocnsAllocated.Clear();
                            }

                            // nTotalAllocated starts at the full quantity and nRunningCost at
                            // zero. Both are passed by reference to whichever selection helper
                            // runs.
                            decimal nTotalAllocated = _data.READ_QTY_ALLOCATED;
                            decimal nTotalBeingAllocated = 0;
                            decimal nRunningCost = 0;

                            // Recomputed for this line, because the shared flag holds whatever the
                            // last validated line left in it.
                            _data.NEGATIVE_STOCK = StringEx.In(_data.syscont.SO_NEGATIVE, 1, "YA");

                            _data.Get_Prod_Neg_Flag();

                            if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                            {
                                _data.NEGATIVE_STOCK = StringEx.In(_data.PROD_NEGATIVE, 1, "YA");
                            }

                            if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 &&
                                    _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                            {
                                _data.NEGATIVE_STOCK = false;
                            }
                            if (_data.samaster.TYPE.CompareTo("U") == 0)
                            {
                                _data.NEGATIVE_STOCK = false;
                            }
                            if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 && _data.syscont.SO_COST.CompareTo("F") == 0)
                            {
                                _data.NEGATIVE_STOCK = false;
                            }

                            // Path choice: batch-tracked items use the supplied batch rows, or
                            // automatic selection when there are none. Other items under FIFO
                            // costing are always allocated automatically. Otherwise, supplied
                            // locations (or the single-location row built during validation) are
                            // used, else automatic selection.
                            if (_data.Locns_For_Batches())
                            {
                                // ********************************************************************************************
                                // *** Manually select Batch/Serials ***
                                // ********************************************************************************************
                                if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0)
                                {
                                    batchLines = row.GetChildRows("LINES_BATCHES");
                                }
                                else
                                {
                                    // A null batch array sends the line to automatic selection.
                                    batchLines = null;
                                }
                                if (batchLines != null)
                                {
                                    _data.Manually_Select_Batches_CL("D",
                                            _data.EXTDET_TRAN_TYPE,
                                            _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO,
                                            _data.READ_LINE_NO,
                                            _data.NEGATIVE_STOCK,
                                            batchLines,
                                            dsImport,
                                            ref nTotalAllocated,
                                            ref nRunningCost,
                                            sysCalendarModule);
                                }
                                else
                                {
                                    _data.Allocate_Stock_CL("D",
                                            _data.EXTDET_TRAN_TYPE,
                                            _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO,
                                            _data.READ_LINE_NO,
                                            _data.NEGATIVE_STOCK,
                                            dsImport,
                                            ref nTotalAllocated,
                                            ref nRunningCost,
                                            sysCalendarModule);
                                }
                            }
                            else
                            {
                                if (_data.syscont.SO_COST.CompareTo("F") == 0)
                                {
                                    _data.Allocate_Stock_CL("D",
                                            _data.EXTDET_TRAN_TYPE,
                                            _data.EXTDET_IN_OUT,
                                            _data.READ_TRANSFER_NO,
                                            _data.READ_LINE_NO,
                                            _data.NEGATIVE_STOCK,
                                            dsImport,
                                            ref nTotalAllocated,
                                            ref nRunningCost,
                                            sysCalendarModule);
                                }
                                else
                                {
                                    // ********************************************************************************************
                                    // *** Manually select Locations ***
                                    // ********************************************************************************************
                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0 || _data.MULTI_LOCATION == false)
                                    {
                                        locationLines = row.GetChildRows("LINES_LOCATIONS");
                                    }
                                    else
                                    {
                                        locationLines = null;
                                    }
                                    if (locationLines != null)
                                    {
                                        // Both counters start at zero and the batch buffer is
                                        // emptied before manual location selection, which takes
                                        // the counters by reference.
                                        int iStockLoc = 0;
                                        int iBatch = 0;

                                        _data.sabatch.Clear();

                                        _data.Manually_Select_Locations_CL("D",
                                                _data.EXTDET_TRAN_TYPE,
                                                _data.EXTDET_IN_OUT,
                                                _data.READ_TRANSFER_NO,
                                                _data.READ_LINE_NO,
                                                _data.NEGATIVE_STOCK,
                                                locationLines,
                                                ref iStockLoc,
                                                ref iBatch,
                                                ref nTotalAllocated,
                                                ref nRunningCost,
                                                sysCalendarModule);
                                    }
                                    else
                                    {
                                        _data.Allocate_Stock_CL("D",
                                                _data.EXTDET_TRAN_TYPE,
                                                _data.EXTDET_IN_OUT,
                                                _data.READ_TRANSFER_NO,
                                                _data.READ_LINE_NO,
                                                _data.NEGATIVE_STOCK,
                                                dsImport,
                                                ref nTotalAllocated,
                                                ref nRunningCost,
                                                sysCalendarModule);
                                    }
                                }
                            }

                            // The quantity actually allocated is the request minus what the
                            // helpers left in nTotalAllocated. Example: allocating 10 where the
                            // helper leaves 3 gives 7.
                            nTotalBeingAllocated = _data.READ_QTY_ALLOCATED - nTotalAllocated;
                            // Only when something was allocated do the item totals move, by that
                            // amount, and a line value get worked out.
                            if (nTotalBeingAllocated > 0)
                            {
                                _data.samaster.ALLOCATED += nTotalBeingAllocated;
                                _data.samaster.AVAILABLE -= nTotalBeingAllocated;
                                _data.samaster.WH_TFER_ALLOC += nTotalBeingAllocated;

                                // Batch-tracked and FIFO lines take the cost the helpers
                                // accumulated. Others use standard cost (SO_COST S) or average
                                // cost, divided by COSTING_UNIT to give a unit cost. Example: a
                                // standard cost of 50 with a costing unit of 10 gives 5 each, so 7
                                // units are worth 35. A zero COSTING_UNIT throws and ends in the
                                // catch block's rollback.
                                if (_data.Locns_For_Batches() || _data.syscont.SO_COST == "F")
                                {
                                    nTransferValue = nRunningCost;
                                }
                                else
                                {
                                    if (_data.syscont.SO_COST == "S")
                                    {
                                        nCost = _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT;
                                    }
                                    else
                                    {
                                        nCost = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT;
                                    }
                                    nTransferValue = nCost * nTotalBeingAllocated;
                                }

                                // The line value is rounded to 4 decimal places before it is
                                // stored.
                                nTransferValue = DecimalEx.Round(nTransferValue, 4);

                                _data.samaster.Save();

                                // The cost and value arguments both take the line value. The
                                // header total then adds the detail's saved value, mirroring the
                                // subtraction made when the old allocation was reversed.
                                Update_Sawatdet_CL(nDecimalPlaces, nTotalBeingAllocated, nTransferValue, nTransferValue);

                                _data.sawathea.TRANSFER_VALUE += _data.sawatdet.TRANSFER_VALUE;
                                _data.sawathea.Save();
                            }
                            else
                            {
                                // Nothing could be allocated, so the line is cleared to zero.
                                Update_Sawatdet_CL(nDecimalPlaces, 0, 0, 0);
                            }

                            // Any shortfall raises the warning, including allocating nothing at
                            // all, for example 7 of 10 or 0 of 10. It is written with no table
                            // name or line index.
                            if (nTotalBeingAllocated != _data.READ_QTY_ALLOCATED)
                            {
                                _data.WriteError("W200 Requested Allocation Quantity cannot be fufilled");
                            }
                        }
                        // Each posted line's detail row, including zeroed and shortfall lines, is
                        // appended to SAWATDET for the return DataSet.
                        _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                    }
                }
                // After the last line the claim is released: the header is reread, ACTIVE is set
                // to N, and the header is saved and unlocked. SAWATHEA is cleared so it returns
                // only this one header row.
                _data.sawathea.Reread();
                _data.sawathea.ACTIVE = "N";
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.CHANGED_ACTIVE_FLAG = false;

                _data.SAWATHEA.Clear();
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
            }
            catch (Exception err)
            {
                // On an exception, pending SQL work is rolled back and the message and stack trace
                // are written. The claim is released if this run still holds it, and the return
                // tables are reset.
                _data.sqlInterface.SqlRollBack();
                _data.WriteError("M902 Allocation.Import: Exception - " + err.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + err.StackTrace);
                if (_data.CHANGED_ACTIVE_FLAG)
                {
                    _data.sawathea.Reread();
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.CHANGED_ACTIVE_FLAG = false;
                }
                _data.InitialiseReturnTables(true);
            }
            return _data.GetReturnDS();
        }
        #endregion

        #region Import_Allocate - Update Sawatdet Record
        /// <summary>
        /// Writes an allocation result into the current sawatdet and saves it; Import passes zeros
        /// to clear a line. Both callers pass the same figure for nCost and nTransferValue.
        /// </summary>
        private void Update_Sawatdet_CL(decimal nDecimalPlaces,
                decimal nQtyAllocated, decimal nCost, decimal nTransferValue)
        {
            _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
            _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
            _data.sawatdet.COST = nCost;
            _data.sawatdet.TRANSFER_VALUE = nCost;

            // For items with allocation method E or F, or of type U with method A, the 100th
            // character of SPARE_STR is set to Y. The string is padded to 100, cut to its first 99
            // characters and Y appended, so "ABC" becomes ABC, 96 spaces and Y.
            if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
            {
                if (StringEx.In(_data.samaster.ALLOC_METHOD, 1, "EF") ||
                        (_data.samaster.TYPE.CompareTo("U") == 0 && _data.samaster.ALLOC_METHOD.CompareTo("A") == 0))
                {
                    _data.sawatdet.SPARE_STR = _data.sawatdet.SPARE_STR.PadRight(100).Substring(0, 99) + "Y";
                }
            }

            _data.sawatdet.Save();
        }
        #endregion
    }
}
