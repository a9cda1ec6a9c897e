/*
 * Validates an imported cancel request for one warehouse transfer, then cancels the requested
 * detail lines and reverses the stock, allocation, batch, location, sales order and job quantities
 * they reserved or moved. ImportCancel first runs ValidateData in locking mode, which marks the
 * transfer header ACTIVE as "Y" and keeps it read for update. It then walks the detail lines in
 * the chosen mode, and Cancel_Line runs the per-line reversal helpers. Finally it derives the
 * header status from all lines and clears ACTIVE. Every step shares the single _data layer and the
 * FOUND flag, so each helper leaves the record buffers positioned where the next one expects them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LanveTor;
using System.Collections;

namespace TalvaLia
{
    /// <summary>
    /// Holds no state between requests other than the data layer and the flags below, which each
    /// ValidateData call resets or overwrites.
    /// </summary>
    public class Cancel
    {
        /// <summary>
        /// The one data layer that every method reads and writes through, holding the current
        /// header, detail and related record buffers.
        /// </summary>
        private ETDataLayer _data = new ETDataLayer(Transfer_Type.Cancel);

        /// <summary>
        /// Comparison modes passed as the second argument of the record Find calls; the loops use
        /// GE to start at a key and GT to step to the next record.
        /// </summary>
        private const int  NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;

        /// <summary>
        /// Shared result flag for every Find and every hand-made key check. A helper called inside
        /// a loop overwrites it, which is why each caller runs a fresh Find before testing it
        /// again.
        /// </summary>
        private bool FOUND = false;

        /// <summary>
        /// Transfer number whose ACTIVE flag this instance set to "Y", kept so the ImportCancel
        /// exception handler can find that header again and reset it.
        /// </summary>
        private String _ACTIVE_TRANSFER_NO = "";
        
        /// <summary>
        /// Set by Set_All_Cancel_Complete_Flags and read by ImportCancel to choose the final header
        /// status.
        /// </summary>
        private bool _All_Cancel;
        private bool _All_Complete;

        /// <summary>
        /// Checks an import without locking: LOCK_RECORDS is false, so the header ACTIVE flag is
        /// never touched and no records stay held.
        /// </summary>
        public DataTable ValidateData(DataSet dsImport, String sPathToProductionXML)
        {
            return ValidateData(dsImport, sPathToProductionXML, false);
        }

        /// <summary>
        /// Runs every header check and, for explicit line lists, every line check, collecting line
        /// errors rather than stopping at the first. With bLock set and no errors, the header is
        /// left re-read and marked active for ImportCancel to carry on with.
        /// </summary>
        internal DataTable ValidateData(DataSet dsImport, String sPathToProductionXML, bool bLock)
        {
            // Reset on every call so a flag left over from an earlier request cannot trigger the
            // ACTIVE reset in the cleanup paths below.
            _data.LOCK_RECORDS = bLock;
            _data.CHANGED_ACTIVE_FALG = false;
            
            try
            {
                _data.InitialiseRequest(sPathToProductionXML);

                // Errors raised while loading the production settings end the request before the
                // import is read at all.
                if (_data.dtErrors.Rows.Count > 0)
                {
                    return _data.GetReturnDT();
                }

                if (dsImport.Tables["OPTIONS"].Rows.Count < 1)
                {
                    _data.WriteError("E100 No records in Import Options", "OPTIONS");
                    return _data.GetReturnDT();
                }

                DataRow rOptionsRow = dsImport.Tables["OPTIONS"].Rows[0];

                // The request must declare itself as a cancel with the code "C"; any other
                // transfer type is rejected.
                _data.READ_TRANSFER_TYPE = rOptionsRow.GetString("TRANSFER_TYPE");
                if (_data.READ_TRANSFER_TYPE.CompareTo("C") != 0)
                {
                    _data.WriteError("E101 This Import is not a Cancel", "OPTIONS");
                    return _data.GetReturnDT();
                }

                // The column is optional. When it is missing the type stays empty and is resolved
                // further down once the LINES row count is known.
                if (dsImport.Tables["OPTIONS"].Columns.Contains("CANCEL_LINES_TYPE"))
                {
                    _data.READ_CANCEL_LINES_TYPE = rOptionsRow.GetString("CANCEL_LINES_TYPE");
                    // Checks the value against the letters L, A, U and S, the four modes that
                    // ImportCancel handles.
                    if (_data.READ_CANCEL_LINES_TYPE.In(1, "LAUS") == false)
                    {
                        _data.WriteError("E102 Cancel Lines Types must be 'L', 'A', 'U' or 'S'");
                        return _data.GetReturnDT();
                    }
                }
                else
                {
                    _data.READ_CANCEL_LINES_TYPE = String.Empty;
                }

                if (dsImport.Tables["HEADER"].Rows.Count < 1)
                {
                    _data.WriteError("E103 No records in Import Header", "HEADER");
                    return _data.GetReturnDT();
                }
                else if (dsImport.Tables["HEADER"].Rows.Count > 1)
                {
                    _data.WriteError("E104 There must not be more than 1 record in the Import Header", "HEADER");
                    return _data.GetReturnDT();
                }

                // Only an explicit "L" is tested here. An empty type cannot be "L" yet, so a
                // request with no LINES rows and no type falls through and becomes "A" below.
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0
                    && dsImport.Tables["LINES"].Rows.Count < 1)
                {
                    _data.WriteError("E105 No records in Import Lines", "LINES");
                    return _data.GetReturnDT();
                }

                // Find the SYSCONT record
                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    return _data.GetReturnDT();
                }

                DataRow rHeaderRow = dsImport.Tables["HEADER"].Rows[0];

                _data.READ_TRANSFER_NO = rHeaderRow.GetString("TRANSFER_NO");
                // Find_Sawathea runs as an argument before the validation call, and the status
                // checks below read the header through _data.sawathea after this lookup; the
                // transfer number is checked with a length of 8.
                if (!_data.ValidField(_data.ValidStringField("E106 Transfer No.", _data.READ_TRANSFER_NO, 8, _data.Find_Sawathea(_data.READ_TRANSFER_NO), ref _data.sErrorMessage),_data.sErrorMessage, "HEADER", 0)) return _data.GetReturnDT();

                // Per the error texts, header status 7 means received and 9 means cancelled;
                // either one blocks the whole request.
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

                // Without an explicit type, an empty LINES table means cancel all lines ("A") and
                // any rows mean cancel just those lines ("L").
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo(String.Empty) == 0)
                {
                    if (dsImport.Tables["LINES"].Rows.Count == 0)
                    {
                        _data.READ_CANCEL_LINES_TYPE = "A";
                    }
                    else
                    {
                        _data.READ_CANCEL_LINES_TYPE = "L";
                    }
                }


                // PadRight(9) guarantees a ninth character, so Substring(8, 1) cannot throw on a
                // short SA_SPARE. For example, "ABC" becomes "ABC" plus six spaces, its ninth
                // character is a space, and MULTI_LOCATION is false.
                _data.MULTI_LOCATION = _data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0;

                _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);
                if (_data.MULTI_WAREHOUSE == false)
                {
                    _data.WriteError("E109 Multi-Warehouse not in use");
                    return _data.GetReturnDT();
                }

                // Claims the transfer for this request. Re-read the header, refuse it if ACTIVE is
                // already "Y", otherwise set and save "Y", release the lock, then re-read to hold
                // the header again for the rest of the import.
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

                    _data.sawathea.ACTIVE = "Y";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                    _data.TRANS_STARTED = false;

                    // Recorded only once ACTIVE is saved as "Y", so the cleanup paths reset a flag
                    // only when this request set it.
                    _ACTIVE_TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                    _data.CHANGED_ACTIVE_FALG = true;

                    _data.sawathea.Reread();
                    _data.TRANS_STARTED = true;
                }

                if(_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0)
                {
                    // Each row is checked in full and errors accumulate in the error table;
                    // nothing returns inside the loop, so the caller sees every bad row at once.
                    for(int iRow = 0; iRow < dsImport.Tables["LINES"].Rows.Count; iRow++)
                    {
                        DataRow rLinesRow = dsImport.Tables["LINES"].Rows[iRow];

                        // A mismatch is logged, but the row is still checked against the transfer
                        // number given in the header.
                        if(rLinesRow.GetString("TRANSFER_NO").CompareTo(_data.READ_TRANSFER_NO) != 0) _data.WriteError("E200 Transfer Number must be the same on all line","LINES",iRow);

                        _data.READ_LINE_NO = rLinesRow.GetDecimal("LINE_NO");
                        _data.READ_FROM_WAREHOUSE = rLinesRow.GetString("FROM_WAREHOUSE");
                        _data.READ_ITEM_CODE = rLinesRow.GetString("STOCK_CODE");

                        if (_data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO) == false)
                        {
                            _data.WriteError("E201 Line not found on Warehouse Transfer Details", "LINES", iRow);
                        }
                        else
                        {
                            if (_data.LOCK_RECORDS)
                            {
                                // In locking mode the detail is re-read so the status tested below
                                // is current and the line stays held for the cancel that follows.
                                _data.sawatdet.Reread();
                            }

                            // Lines at status 5 or below pass. Anything higher is rejected: 7 as
                            // received, 9 as already cancelled, and any other value, such as 6 or
                            // 8, as unknown.
                            if (_data.sawatdet.STATUS > 5)
                            {
                                if (_data.sawatdet.STATUS == 7)
                                {
                                    _data.WriteError("E202 Cannot cancel received line", "LINES", iRow);
                                }
                                else if (_data.sawatdet.STATUS == 9)
                                {
                                    _data.WriteError("E203 Line has already been cancelled", "LINES", iRow);
                                }
                                else
                                {
                                    _data.WriteError("E204 Cannot cancel line (Unknown line status " + _data.sawatdet.STATUS.ToString() + ")", "LINES", iRow);
                                }
                            }

                            if (_data.READ_FROM_WAREHOUSE.CompareTo(_data.sawatdet.FROM_WAREHOUSE) != 0)
                            {
                                _data.WriteError("E205 From Warehouse Code does not match the code on Warehouse Transfer detail", "LINES", iRow);
                            }

                            bool bItemCodeMatch =(_data.READ_ITEM_CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);
                            if (!bItemCodeMatch)
                            {
                                _data.WriteError("E206 Stock Code does not match the code on Warehouse Transfer Details", "LINES", iRow);
                            };

                            // The from-warehouse code is validated with a length of 5 and
                            // Find_Sawhouse, and the result decides whether the stock code lookup
                            // below can run.
                            bool bFromWhouseOk = _data.ValidField(_data.ValidStringField("E207 From Warehouse", _data.READ_FROM_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage),_data.sErrorMessage, "LINES", iRow);

                            // Lines with the stock code "/C" have no stock master record to check.
                            // The master lookup runs only when the code matches the detail,
                            // because a mismatch already logged E206, and when the warehouse is
                            // valid, because the lookup is keyed on it.
                            if (_data.READ_ITEM_CODE.CompareTo("/C") != 0)
                            {
                                if (bItemCodeMatch)
                                {
                                    if (bFromWhouseOk)
                                    {
                                        _data.ValidField(_data.ValidStringField("E208 Stock Code", _data.READ_ITEM_CODE, 16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iRow);
                                    }
                                    else
                                    {
                                        _data.WriteError("E209 From Warehouse Code not valid - Stock Code validation skipped", "LINES", iRow);
                                    }
                                }
                            }
                        }
                    }
                }

                // On errors in locking mode the header is put back to ACTIVE "N" and released. On
                // success it stays active and held, because ImportCancel continues straight on
                // with it.
                if (_data.LOCK_RECORDS && _data.iErrors > 0)
                {
                    if (_data.CHANGED_ACTIVE_FALG)
                    {
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }
                    _data.sawathea.Unlock();
                    _data.TRANS_STARTED = false;
                }
            }
            catch (Exception Ex)
            {
                // The rollback comes before the errors are written, and the ACTIVE reset uses a
                // fresh Reread, because the buffer may hold values from the update that failed.
                if (_data.LOCK_RECORDS)
                {
                    _data.sqlInterface.SqlRollBack();
                }
                _data.WriteError("M900 Cancel.ValidateData: Exception - " + Ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + Ex.StackTrace);

                if (_data.LOCK_RECORDS)
                {
                    if (_data.CHANGED_ACTIVE_FALG)
                    {
                        _data.sawathea.Reread();
                        _data.sawathea.ACTIVE = "N";
                        _data.sawathea.Save();
                        _data.sawathea.Unlock();
                        _data.CHANGED_ACTIVE_FALG = false;
                    }
                    _data.TRANS_STARTED = false;
                }
            }
            return _data.GetReturnDT();
        }

        /// <summary>
        /// Validates with locking and, only if the error table is empty, cancels the lines, sets
        /// the header status and returns the updated header and detail rows.
        /// </summary>
        public DataSet ImportCancel(DataSet dsImport, String sPathToProductionXML)
        {
            // The returned table is stored as the layer's error table, so GetReturnDS returns
            // these validation errors when the import stops here.
            _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true);

            if (_data.dtErrors.Rows.Count > 0)
            {
                return _data.GetReturnDS();
            }

            try
            {
                // Starts fresh return tables; Cancel_Sawatdet_Line_CL and Cancel_Line add each
                // detail they cancel to SAWATDET.
                _data.InitialiseReturnTables(true);
                if (_data.READ_CANCEL_LINES_TYPE.CompareTo("L") == 0)
                {
                    for (int iRow = 0; iRow < dsImport.Tables["LINES"].Rows.Count; iRow++)
                    {
                        DataRow rLinesRow = dsImport.Tables["LINES"].Rows[iRow];

                        _data.READ_LINE_NO = rLinesRow.GetDecimal("LINE_NO");
                        _data.READ_FROM_WAREHOUSE = rLinesRow.GetString("FROM_WAREHOUSE");
                        _data.READ_ITEM_CODE = rLinesRow.GetString("STOCK_CODE");

                        // The result goes unchecked because ValidateData already rejected any line
                        // number it could not find.
                        _data.Find_Sawatdet(_data.READ_TRANSFER_NO, _data.READ_LINE_NO);

                        Cancel_Line();
                    }
                }
                else if (_data.READ_CANCEL_LINES_TYPE.CompareTo("A") == 0)
                {
                    _data.sawatdet.Clear();
                    _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;

                    _data.sawatdet.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                        if (_data.sawatdet.STATUS <= 5)
                        {
                            Cancel_Line();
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
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                        if (_data.sawatdet.STATUS < 5)
                        {
                            Cancel_Line();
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
                        if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                        if (_data.sawatdet.STATUS == 5)
                        {
                            Cancel_Line();
                        }
                        _data.sawatdet.Find(ref FOUND, GT, 1);
                    }
                }

                // Runs after all cancels so the final header status reflects every line, including
                // those this request did not touch.
                Set_All_Cancel_Complete_Flags();

                // Re-read so the save below works from a fresh copy of the header, which
                // Cancel_Sawatdet_Line_CL has already saved once per line.
                _data.sawathea.Reread();
                _data.sawathea.ACTIVE = "N";

                // Cancelled takes priority. All lines at 9 gives 9; a mix of 7 and 9 gives 7; if
                // any line is still below 7, the status is left unchanged.
                if (_All_Cancel) _data.sawathea.STATUS = 9;
                if (_All_Cancel == false && _All_Complete == true) _data.sawathea.STATUS = 7;

                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.CHANGED_ACTIVE_FALG = false;


                // The returned header table holds exactly one row, the header as saved above.
                _data.SAWATHEA.Clear();
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
            }
            catch (Exception Ex)
            {
                // The header number saved during validation is used to find the header again,
                // because the header buffer may be positioned on, or partly changed for, the
                // failed update. ACTIVE is reset only if it still reads "Y" after the rollback.
                _data.sqlInterface.SqlRollBack();
                _data.WriteError("M902 Cancel.Import: Exception - " + Ex.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + Ex.StackTrace);

                if (_data.CHANGED_ACTIVE_FALG)
                {
                    if (_data.Find_Sawathea(_ACTIVE_TRANSFER_NO))
                    {
                        if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
                        {
                            _data.sawathea.Reread();
                            _data.sawathea.ACTIVE = "N";
                            _data.sawathea.Save();
                            _data.sawathea.Unlock();
                            _data.CHANGED_ACTIVE_FALG = false;
                        }
                    }
                }

                _data.InitialiseReturnTables(true);
            }
            return _data.GetReturnDS();
        }

        /// <summary>
        /// Scans every detail of the transfer. _All_Cancel stays true only if every status is 9 or
        /// more, and _All_Complete only if every status is 7 or more. A transfer with no details
        /// leaves both true.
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
                if (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                if (_data.sawatdet.STATUS < 9) _All_Cancel = false;
                if (_data.sawatdet.STATUS < 7) _All_Complete = false;

                // Once both flags are false, no later line can change the outcome, so the scan
                // stops early.
                if (_All_Cancel == false && _All_Complete == false) break;

                _data.sawatdet.Find(ref FOUND, GT, 1);
            }
        }

        /// <summary>
        /// Cancels the current detail, then every "/C" detail that directly follows it on the same
        /// transfer, stopping at the first other line or a change of transfer. It then sets the
        /// detail key to the last line cancelled so the caller's GT step continues after it.
        /// </summary>
        private void Cancel_Line()
        {
            decimal dLastLineNoCancelled = _data.sawatdet.LINE_NO;

            Cancel_Sawatdet_Line_CL();

            // A "/C" line passed in directly cancels only itself; only a stock line sweeps the
            // "/C" lines that follow it.
            FOUND = (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0);
            if(FOUND) _data.sawatdet.Find(ref FOUND, GT, 1);

            while (FOUND)
            {
                FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                if (FOUND) FOUND = (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0);

                if (FOUND == false) break;

                // "/C" lines already at status 9 are skipped, so they are neither saved again nor
                // returned twice.
                if (_data.sawatdet.STATUS != 9)
                {
                    _data.sawatdet.Reread();
                    _data.sawatdet.STATUS = 9;
                    _data.sawatdet.Save();
                    _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
                }
                dLastLineNoCancelled = _data.sawatdet.LINE_NO;

                _data.sawatdet.Find(ref FOUND, GT, 1);
            }

            // Cleared and rebuilt because the scan above has moved the buffer one record past the
            // last cancelled line.
            _data.sawatdet.Clear();
            _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
            _data.sawatdet.LINE_NO = dLastLineNoCancelled;
        }

        /// <summary>
        /// The helpers read the line's status as it was before cancelling, branching on below 5
        /// versus 5 and above, so STATUS is set to 9 only after they all run.
        /// </summary>
        private void Cancel_Sawatdet_Line_CL()
        {
            _data.sawatdet.Reread();

            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0)
            {
                Cancel_Samaster_CL();
                Cancel_PO_Allocation_CL();
                Cancel_Extdet_CL();
                Cancel_Satrans_CL();
                Cancel_SO_JC_CL();

                // The header total drops by this line's value and is saved line by line, so a
                // transfer cancelled in full through its stock lines reaches a TRANSFER_VALUE of
                // zero.
                _data.sawathea.TRANSFER_VALUE -= _data.sawatdet.TRANSFER_VALUE;
                _data.sawathea.Save();
            }

            _data.sawatdet.STATUS = 9;
            _data.sawatdet.Save();
            _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
        }

        /// <summary>
        /// Reverses the stock master quantities for one line. The destination warehouse loses its
        /// expected inbound quantity, plus its in-transit quantity and cost once the line is at
        /// status 5 or above. The source warehouse either releases its allocation or takes the sent
        /// stock back at cost.
        /// </summary>
        private void Cancel_Samaster_CL()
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

            // Below status 5 nothing has left the source warehouse, so only the reservation is
            // undone. For example, with 10 requested and 6 allocated: WH_TRANSFER_OUT -10,
            // WH_TFER_ALLOC -6, ALLOCATED -6 and AVAILABLE +6.
            if (_data.sawatdet.STATUS < 5)
            {
                _data.samaster.WH_TRANSFER_OUT -= _data.sawatdet.QTY_REQUESTED;
                _data.samaster.WH_TFER_ALLOC -= _data.sawatdet.QTY_ALLOCATED;
                _data.samaster.ALLOCATED -= _data.sawatdet.QTY_ALLOCATED;
                _data.samaster.AVAILABLE += _data.sawatdet.QTY_ALLOCATED;

                _data.samaster.Save();
            }
            else
            {

                // The old costs and on-hand quantity are captured before the recalculation so
                // Write_Cost_Change can compare them with the values the recalculation leaves on
                // samaster.
                decimal dAvgCostOld = _data.samaster.AVERAGE_COST;
                decimal dLastCostOld = _data.samaster.LAST_COST;
                decimal dOnHandOld = _data.samaster.ON_HAND;

                decimal dLinkAdjustmentCost = 0;

                // Unit cost of the returned stock; for example, a COST of 50 for 5 sent gives 10.
                // The condition below replaces it with the master's current average cost.
                decimal dTranCostPerUnit = _data.sawatdet.COST / _data.sawatdet.QTY_SENT;

                if (_data.syscont.SO_COST.CompareTo("S") == 0
                    && _data.samaster.TYPE.CompareTo("Q") == 0
                    && _data.samaster.ALLOC_METHOD.CompareTo("A") == 0)
                {
                    dTranCostPerUnit = _data.samaster.AVERAGE_COST;
                }

                _data.Calc_New_Stock_Avg_Cost(_data.sawatdet.QTY_SENT
                                        , dTranCostPerUnit
                                        , false
                                        , false
                                        , ref dLinkAdjustmentCost);

                _data.samaster.Save();

                if (_data.Write_Cost_Change(dAvgCostOld, _data.samaster.AVERAGE_COST, dLastCostOld, _data.samaster.LAST_COST))
                {
                    // A change is recorded as transaction type "WR" with TRAN_REV "Y", keyed by
                    // transfer and line, holding the on-hand quantity before the return plus the
                    // sent quantity and cost.
                    _data.sacstchg.TRAN_TYPE = "WR";
                    _data.sacstchg.TRAN_REV = "Y";
                    _data.sacstchg.CHG_TYPE = "O";
                    _data.sacstchg.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                    _data.sacstchg.LINE_NO = _data.sawatdet.LINE_NO;
                    _data.sacstchg.ON_HAND = dOnHandOld;
                    _data.sacstchg.QUANTITY = _data.sawatdet.QTY_SENT;
                    _data.sacstchg.COST = _data.sawatdet.COST;

                    _data.sacstchg.Save();
                }

                if (_data.syscont.DR_INSTALL.CompareTo("Y") == 0)
                {
                    // Runs only when DR_INSTALL is "Y", passing on the adjustment cost returned by
                    // the average cost calculation.
                    _data.Calc_New_Avg_Neg_Stock_Adjustment(dLinkAdjustmentCost
                                                                , _data.samaster.WAREHOUSE
                                                                , _data.sawatdet.TRANSFER_NO
                                                                , _data.sawatdet.LINE_NO
                                                                , ref dLinkAdjustmentCost);
                }

            }
        }

        /// <summary>
        /// Deletes every dependency record linking this transfer line to purchase order children,
        /// identified by the key "D", "W", transfer number, line number and "P".
        /// </summary>
        private void  Cancel_PO_Allocation_CL()
        {
            _data.sadepend.Clear();
            _data.sadepend.RECORD_TYPE = "D";
            _data.sadepend.PARENT_TYPE = "W";
            _data.sadepend.PARENT_ID = _data.sawatdet.TRANSFER_NO;
            _data.sadepend.PARENT_LINE_NO = _data.sawatdet.LINE_NO;
            _data.sadepend.CHILD_TYPE = "P";

            // GE lands on the first candidate, and every key field is then checked by hand, so the
            // loop ends at the first record belonging to another line, parent or child type.
            _data.sadepend.Find(ref FOUND, GE, 1);
            while (FOUND)
            {
                FOUND = (_data.sadepend.CHILD_TYPE.CompareTo("P") == 0);
                if (FOUND) FOUND = (_data.sadepend.PARENT_LINE_NO == _data.sawatdet.LINE_NO);
                if (FOUND) FOUND = (_data.sadepend.PARENT_ID.CompareTo(_data.sawatdet.TRANSFER_NO) == 0);
                if (FOUND) FOUND = (_data.sadepend.PARENT_TYPE.CompareTo("W") == 0);
                if (FOUND) FOUND = (_data.sadepend.RECORD_TYPE.CompareTo("D") == 0);

                if (FOUND == false) break;

                _data.sadepend.Reread();
                _data.sadepend.Delete();

                _data.sadepend.Find(ref FOUND, GT, 1);
            }
        }

        /// <summary>
        /// At status 5 or above, each "D"/"W" movement record of the line puts its stock back into
        /// batch and location and is then removed or reversed. Below status 5, each "D"/"R"
        /// reservation record undoes its batch and location allocation and is deleted.
        /// </summary>
        private void  Cancel_Extdet_CL()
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
                    FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                    if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0);
                    if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("W") == 0);
                    if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);

                    if (FOUND == false) break;

                    // The batch record is updated when locations are kept per batch or SO_COST is
                    // "F". Its unit cost is the record's COST over QUANTITY; for example, 30 over
                    // 3 gives 10.
                    if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0)
                    {
                        if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                        {
                            _data.sabatch.Reread();
                        }
                        
                        decimal dNewBatchAvgCost = 0;
                        
                        _data.Calc_New_Batch_Avg_Cost(_data.saextdet.QUANTITY, (_data.saextdet.COST / _data.saextdet.QUANTITY), ref dNewBatchAvgCost);

                        _data.sabatch.LAST_DATE = System.DateTime.Now.Date;
                        _data.sabatch.Save();
                    }

                    // Batch forms part of the location key only when locations are kept per batch;
                    // otherwise a blank batch is passed.
                    if (_data.Find_Sastkloc(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, (_data.Locns_For_Batches() ? _data.saextdet.BATCH : ""), _data.saextdet.LOCATION))
                    {
                        _data.sastkloc.Reread();
                    }
                    
                    _data.sastkloc.QUANTITY += _data.saextdet.QUANTITY;
                    _data.sastkloc.Save();

                    // A movement from another year or period, or one already audited, is not
                    // deleted. The original is retyped to "A"/"N", and a copy with IN_OUT flipped
                    // ("I" becomes "O", anything else becomes "I"), DUPLICATED "R" and the current
                    // period and year is saved as the reversal.
                    if (_data.saextdet.YEAR != _data.syscont.SA_FIN_YEAR || _data.saextdet.PERIOD != _data.syscont.SA_PERIOD || _data.saextdet.AUDITED.CompareTo("Y") == 0)
                    {
                        _data.saextdet.Reread();
                        _data.saextdet.TYPE = "A";
                        _data.saextdet.TRAN_TYPE = "N";
                        _data.saextdet.DATE = System.DateTime.Now.Date;
                        _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                        _data.saextdet.Save();

                        _data.saextdet.RECNUM = 0;
                        _data.saextdet.IN_OUT = (_data.saextdet.IN_OUT.CompareTo("I") == 0 ? "O" : "I");

                        _data.saextdet.DUPLICATED = "R";
                        _data.saextdet.PERIOD = _data.syscont.SA_PERIOD;
                        _data.saextdet.YEAR = _data.syscont.SA_FIN_YEAR;
                        _data.saextdet.AUDITED = "";
                        _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
                        _data.saextdet.Save();

                        // Rebuilds the line's "D"/"W" key so the next GT step continues from this
                        // line; the retyped original no longer matches that key.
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
                // Cleared so the buffer comparisons below cannot match a batch or location left
                // over from an earlier line.
                _data.sabatch.Clear();
                _data.sastkloc.Clear();

                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "R";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                _data.saextdet.Find(ref FOUND, GE, 1);
                if (FOUND) FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0);
                if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("R") == 0);
                if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);

                if (FOUND)
                {
                    _data.Find_Samaster(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE);

                    // The first record has already been matched above; each record after it is
                    // checked against this line's key the same way.
                    FOUND = true;

                    while (FOUND)
                    {
                        _data.saextdet.Reread();

                        if (StringEx.IsBlank(_data.saextdet.BATCH) == false)
                        {
                            if (_data.sabatch.BATCH.CompareTo(_data.saextdet.BATCH) != 0
                                || _data.sabatch.STOCK_CODE.CompareTo(_data.saextdet.STOCK_CODE) != 0
                                || _data.sabatch.WAREHOUSE.CompareTo(_data.saextdet.WAREHOUSE) != 0)
                            {
                                if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                                {
                                    _data.sabatch.Reread();
                                }
                            }
                            
                            // A negative quantity reduces ON_CREDIT by its size. A positive one
                            // reverses the allocation; for example, 4 gives AVAILABLE +4 and
                            // ALLOCATED, WH_TFER_ALLOC and WH_TRANSFER_OUT each -4. Zero only
                            // stamps the date.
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

                            _data.sabatch.LAST_DATE = System.DateTime.Now.Date;
                            _data.sabatch.Save();
                        }

                        // The location's allocation is reduced only for quantities of zero or
                        // more; a negative quantity leaves the location record alone.
                        if (_data.saextdet.QUANTITY >= 0)
                        {
                            // The lookup is repeated only when the buffered location differs from
                            // this record's key, so consecutive records for one location reuse the
                            // record already held.
                            if (_data.sastkloc.LOCATION.CompareTo(_data.saextdet.LOCATION) != 0
                                || (_data.Locns_For_Batches() && _data.sastkloc.BATCH.CompareTo(_data.saextdet.BATCH) != 0)
                                || _data.sastkloc.STOCK_CODE.CompareTo(_data.saextdet.STOCK_CODE) != 0
                                || _data.sastkloc.WAREHOUSE.CompareTo(_data.saextdet.WAREHOUSE) != 0
                                )
                            {
                                if (_data.Find_Sastkloc(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, 
                                                    (_data.Locns_For_Batches() ? _data.saextdet.BATCH : ""), _data.saextdet.LOCATION))
                                {
                                    _data.sastkloc.Reread();
                                }
                            }

                            _data.sastkloc.ALLOCATED -= _data.saextdet.QUANTITY;
                            _data.sastkloc.Save();
                        }

                        _data.saextdet.Delete();

                        _data.saextdet.Find(ref FOUND, GT, 1);
                        if (FOUND) FOUND = (_data.saextdet.LINE_NO == _data.sawatdet.LINE_NO);
                        if (FOUND) FOUND = (_data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) == 0);
                        if (FOUND) FOUND = (_data.saextdet.TRAN_TYPE.CompareTo("R") == 0);
                        if (FOUND) FOUND = (_data.saextdet.TYPE.CompareTo("D") == 0);
                    }
                }
            }
        }

        /// <summary>
        /// Only lines at status 5 or above moved stock, so only they get this "WT" transaction. It
        /// is written for the source warehouse with the sent quantity negated and a unit cost
        /// rounded to 4 places; for example, a COST of 100 for 3 sent gives 33.3333.
        /// </summary>
        private void Cancel_Satrans_CL()
        {
            if (_data.sawatdet.STATUS < 5) return;

            _data.satrans.Clear();
            _data.satrans.WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;
            _data.satrans.CODE = _data.sawatdet.STOCK_CODE;
            _data.satrans.TYPE = "WT";
            _data.satrans.DATE = System.DateTime.Now.Date;
            _data.satrans.QTY = (_data.sawatdet.QTY_SENT * -1);
            _data.satrans.COST = DecimalEx.Round((_data.sawatdet.COST / _data.sawatdet.QTY_SENT), 4);
            _data.satrans.REFERENCE = _data.sawathea.REFERENCE;
            if (StringEx.IsBlank(_data.satrans.REFERENCE)) _data.satrans.REFERENCE = "CANCEL";
            _data.satrans.FROM_STATUS = 2;
            _data.satrans.TO_STATUS = 1;
            _data.satrans.EDIT_STATUS = 11;
            _data.satrans.Save();
        }

        /// <summary>
        /// Reduces the transfer quantity on the linked sales order line or job line by the
        /// requested quantity, and for sales orders trims that line's dependency records to what is
        /// still committed.
        /// </summary>
        private void Cancel_SO_JC_CL()
        {
            if (StringEx.IsBlank(_data.sawathea.SO_NUMBER) == false && _data.syscont.SO_INSTALL.CompareTo("Y") == 0)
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

                    decimal dPODemand = 0;
                    int nDeleteRecNum = 0;

                    // Committed is the back-order quantity minus the transfer quantity that
                    // remains after the reduction above; the dependency quantities below are
                    // capped to it.
                    decimal dTotalCommitted = _data.sobakord.BO_QTY - _data.sodetail.WH_TRANSFER_QTY;

                    _data.sadepend.Clear();
                    _data.sadepend.RECORD_TYPE = "D";
                    _data.sadepend.PARENT_TYPE = "S";
                    _data.sadepend.PARENT_ID = _data.sodetail.ORDER_NO;

                    _data.sadepend.Find(ref FOUND, GE, 1);
                    while (FOUND)
                    {
                        FOUND = (_data.sadepend.PARENT_ID.CompareTo(_data.sodetail.ORDER_NO) == 0);
                        if(FOUND) FOUND = (_data.sadepend.PARENT_TYPE.CompareTo("S") == 0);
                        if(FOUND) FOUND = (_data.sadepend.RECORD_TYPE.CompareTo("D") == 0);

                        if (FOUND == false) break;

                        if (_data.sadepend.PARENT_LINE_NO == _data.sodetail.LINE_NO)
                        {
                            // A child of type "F" larger than the committed quantity is cut down
                            // to it, or deleted when nothing is committed.
                            if (_data.sadepend.CHILD_TYPE.CompareTo("F") == 0
                                && _data.sadepend.QUANTITY > dTotalCommitted)
                            {
                                _data.sadepend.Reread();

                                if (dTotalCommitted <= 0)
                                {
                                    // The RECNUM read before Delete is written back afterwards, so
                                    // the buffer holds the deleted record's number again when Find
                                    // GT steps on.
                                    nDeleteRecNum = _data.sadepend.RECNUM;
                                    _data.sadepend.Delete();
                                    _data.sadepend.RECNUM = nDeleteRecNum;
                                }
                                else
                                {
                                    _data.sadepend.QUANTITY = dTotalCommitted;
                                    _data.sadepend.OPERATOR = _data.DEFAULT_OPERATOR;
                                    _data.sadepend.Save();
                                }
                            }

                            if (_data.sadepend.CHILD_TYPE.CompareTo("P") == 0)
                            { 
                                _data.sadepend.Reread();

                                // Child records of type "P" share the committed quantity in scan
                                // order. For example, with 10 committed and records of 6, 7 and 3:
                                // 6 fits (running total 6), 7 is trimmed to 4 (total 10), and 3 is
                                // deleted.
                                if (dPODemand >= dTotalCommitted)
                                {
                                    nDeleteRecNum = _data.sadepend.RECNUM;
                                    _data.sadepend.Delete();
                                    _data.sadepend.RECNUM = nDeleteRecNum;
                                }
                                else if (dPODemand + _data.sadepend.QUANTITY <= dTotalCommitted)
                                {
                                    dPODemand += _data.sadepend.QUANTITY;
                                }
                                else
                                {
                                    _data.sadepend.QUANTITY = dTotalCommitted - dPODemand;
                                    _data.sadepend.OPERATOR = _data.DEFAULT_OPERATOR;
                                    _data.sadepend.Save();
                                    dPODemand = dTotalCommitted;
                                }                            
                            }
                        }

                        _data.sadepend.Find(ref FOUND, GT, 1);
                    }
                }
            }

            // Job lines are matched exactly on job, cost head and SO_JOB_LINE, and only their
            // WH_TRANSFER_QTY is reduced; a missing job line is skipped without error.
            if (StringEx.IsBlank(_data.sawathea.JOB_NO) == false && _data.syscont.JC_INSTALL.CompareTo("Y") == 0)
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
