/*
 * Validates a stock transfer request held in a DataSet with OPTIONS, HEADER, LINES and, when
 * flagged, LOCATIONS and BATCHES tables, then imports it as one transfer header record and one
 * detail record per line. ValidateData checks options and header in order and returns at the first
 * failure, then checks every line and collects each line's errors. Import runs that validation
 * with record locking on and stops if any error row comes back. Otherwise it reuses the READ_
 * values the validation left in the shared ETDataLayer to take a transfer number, build the header
 * and, for each line, update both warehouses' stock records, allocate stock and save a detail row.
 * It saves the header with its totals last, and any exception rolls back and is reported as error
 * rows.
 */
using System;
using System.Data;
using Brarara;
using System.Windows.Forms;

namespace TalvaLia {
	public class Request {

		///<summary />
		private const int NOTUSED = 0;
		///<summary />
		private const int EQ = 1;
		///<summary />
		private const int NE = 2;
		///<summary />
		private const int LT = 3;
		///<summary />
		private const int LE = 4;
		///<summary />
		private const int GT = 5;
		///<summary />
		private const int GE = 6;

		/// <summary>
		/// Holds whether the destination warehouse already had a stock master record for the
		/// current line during Import.
		/// </summary>
		private bool FOUND;		
	
		/// <summary>
		/// The single data layer shared by both public paths: it carries the READ_ values, the
		/// record buffers, the error table and the SQL interface. Import depends on the values
		/// ValidateData leaves here, so the two must run on the same instance and in that order.
		/// </summary>
		private ETDataLayer _data = new ETDataLayer(Transfer_Type.Request);


		///<summary />
		public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML) {
			// Public entry: validates without locking records and without direct mode.
			return ValidateData(dsImport, sPathToProductionXML, false, false);
		}


		///<summary />
		internal DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock) {
			// Validates with the given locking flag and direct mode off.
			return ValidateData(dsImport, sPathToProductionXML, bLock, false);
		}


		///<summary />
		internal DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock, bool bDirect) {

			// Both flags are stored on the data layer before anything else, because the catch
			// block and the later steps read them from there.
			_data.LOCK_RECORDS = bLock;
			_data.DIRECT = bDirect;

			try {

				// Each run starts with no transaction marked as open.
				_data.TRANS_STARTED = false;

				_data.InitialiseRequest(sPathToProductionXML);

				// Any error raised while initialising, for example while reading the production
				// XML, ends validation before the import tables are touched.
				if (_data.dtErrors.Rows.Count > 0) {
					return _data.GetReturnDT();
				}

				// Only the first OPTIONS row is read. With none, E100 is returned at once.
				if (dsImport.Tables["OPTIONS"].Rows.Count < 1) {
					_data.WriteError("E100 No records in Import Options", "OPTIONS");
					return _data.GetReturnDT();
				}
				DataRow rowData = dsImport.Tables["OPTIONS"].Rows[0];

				//TRANSFER_TYPE
				if (_data.DIRECT) {
					_data.READ_TRANSFER_TYPE = "Q";
				}
				else {
					_data.READ_TRANSFER_TYPE = rowData.GetString("TRANSFER_TYPE");
					if (_data.READ_TRANSFER_TYPE.CompareTo("Q") != 0) {
						_data.WriteError("E101 This Import is not a Request", "OPTIONS");
						return _data.GetReturnDT();
					}
				}

				_data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

				// The header must hold exactly one row: zero gives E102 and two or more give E103.
				// Import later reads Rows[0] on the strength of this check.
				if (dsImport.Tables["HEADER"].Rows.Count < 1) {
					_data.WriteError("E102 No records in Import Header", "HEADER");
					return _data.GetReturnDT();
				}
				if (dsImport.Tables["HEADER"].Rows.Count > 1) {
					_data.WriteError("E103 There must not be more than 1 record in the Import Header", "HEADER");
					return _data.GetReturnDT();
				}
				if (dsImport.Tables["LINES"].Rows.Count < 1) {
					_data.WriteError("E104 No records in Import Lines", "LINES");
					return _data.GetReturnDT();
				}

				// A request has no transfer number yet. Import assigns one.
				_data.READ_TRANSFER_NO = "";

				//ALLOCATE_STOCK
				if (_data.DIRECT) {
					_data.READ_ALLOCATE_STOCK = "Y";
				}
				else {
					_data.READ_ALLOCATE_STOCK = rowData.GetString("ALLOCATE_STOCK");
				}
				_data.READ_LOCATIONS_PROVIDED = rowData.GetString("LOCATIONS_PROVIDED");
				_data.READ_BATCHES_PROVIDED = rowData.GetString("BATCHES_PROVIDED");
				_data.READ_OVERHEADS_TYPE = rowData.GetString("OVERHEADS_TYPE");
				_data.READ_TRANSACTION_TYPE = rowData.GetString("TRANSACTION_TYPE");

				//LOCATIONS_PROVIDED

				if ((_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0) &&
					(dsImport.Tables["LOCATIONS"].Rows.Count < 1)) {
					_data.WriteError("E105 No records in Import Locations", "LOCATIONS");
					return _data.GetReturnDT();
				}

				//BATCHES_PROVIDED

				if ((_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0) &&
					(dsImport.Tables["BATCHES"].Rows.Count < 1)) {
					_data.WriteError("E106 No records in Import Batches", "BATCHES");
					return _data.GetReturnDT();
				}

				//OVERHEADS_TYPE

				if (!_data.READ_OVERHEADS_TYPE.In(EQ, "DPN")) {
					_data.WriteError("E107 Overhead Type in Import Options must be 'D', 'P' or 'N'", "OPTIONS");
					return _data.GetReturnDT();
				}

				//TRANSACTION_TYPE

				if (!_data.READ_TRANSACTION_TYPE.In(EQ, "IJN")) {
					_data.WriteError("E108 Transaction Type in Import Options must be 'I', 'J' or 'N'", "OPTIONS");
					return _data.GetReturnDT();
				}

				//OVERHEADS_TYPE against TRANSACTIONS_TYPE

				if (_data.READ_OVERHEADS_TYPE.In(EQ, "P") &&
					_data.READ_TRANSACTION_TYPE.In(EQ, "IJ") == false) {
					_data.WriteError("E109 Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable", "OPTIONS");
					return _data.GetReturnDT();
				}

				DataRow rowHeader = dsImport.Tables["HEADER"].Rows[0];

				//TO_WAREHOUSE
				_data.READ_TO_WAREHOUSE = rowHeader.GetString("TO_WAREHOUSE");
				// The warehouse code is checked for length 5 and for existence through
				// Find_Sawhouse. On failure ValidField records the message held in sErrorMessage,
				// and validation stops.
				if (!_data.ValidField(_data.ValidStringField("E110 To Warehouse", _data.READ_TO_WAREHOUSE,
					5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage),
					_data.sErrorMessage, "HEADER", NOTUSED)) {
					return _data.GetReturnDT();
				}
				// The destination warehouse also becomes the current warehouse for later lookups.
				_data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;

				//TO_BRANCH
				_data.READ_TO_BRANCH = rowHeader.GetString("TO_BRANCH");
				if (!_data.ValidField(_data.ValidStringField("E111 To Branch", _data.READ_TO_BRANCH,
					5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage),
					_data.sErrorMessage, "HEADER", NOTUSED)) {
					return _data.GetReturnDT();
				}

				//DATE_RAISED
				if (rowHeader.GetDateTime("DATE_RAISED").CompareTo(_data.NEXUS_NULL_DATE) == 0) {
					_data.WriteError("E117 Date Raised not specified", "HEADER");
					return _data.GetReturnDT();
				}

				//OVERHEADS_TYPE <--> OVERHEAD_PER/OVERHEAD_VALUE/OVERHEAD_TYPE
				if (_data.READ_OVERHEADS_TYPE.CompareTo("P") == 0) {

					//OVERHEAD_PER
					_data.READ_OVERHEAD_PER = rowHeader.GetDecimal("OVERHEAD_PER");
					if (!_data.ValidField(_data.ValidDecimalField("E112 Overhead Per", _data.READ_OVERHEAD_PER,
						_data.LowestLimit(NOTUSED, 2, 1), _data.HighestLimit(4, 2, 1), 2, ref _data.sErrorMessage),
						_data.sErrorMessage, "HEADER", NOTUSED)) {
						return _data.GetReturnDT();
					}
					// OVERHEAD_VALUE is read and checked only when OVERHEAD_PER is zero. A
					// non-zero percentage forces the value to 0.00, so at most one of the two is
					// non-zero. For example, per 2.50 gives value 0.00, while per 0 with value 0
					// gives E114.
					if (_data.READ_OVERHEAD_PER == 0) {
						//OVERHEAD_VALUE
						_data.READ_OVERHEAD_VALUE = rowHeader.GetDecimal("OVERHEAD_VALUE");
						if (!_data.ValidField(_data.ValidDecimalField("E113 Overhead Value", _data.READ_OVERHEAD_VALUE,
							_data.LowestLimit(NOTUSED, 2, 1), _data.HighestLimit(6, 2, 1), 2, ref _data.sErrorMessage),
							_data.sErrorMessage, "HEADER", NOTUSED)) {
							return _data.GetReturnDT();
						}
					}
					else {
						_data.READ_OVERHEAD_VALUE = 0.00M;
					}

					if (_data.READ_OVERHEAD_PER == 0 && _data.READ_OVERHEAD_VALUE == 0) {
						_data.WriteError("E114 Overhead Per and Overhead Value cannot both be zero", "HEADER");
						return _data.GetReturnDT();
					}
					//OVERHEAD_TYPE
					_data.READ_OVERHEAD_TYPE = rowHeader.GetString("OVERHEAD_TYPE");
					if (!_data.READ_OVERHEAD_TYPE.In(EQ, "CWV")) {
						_data.WriteError("E115 Overhead Type must be 'C', 'W' or 'V'", "HEADER");
						return _data.GetReturnDT();
					}
				}
				else {
					_data.READ_OVERHEAD_TYPE = "";
					_data.READ_OVERHEAD_PER = 0.00M;
					_data.READ_OVERHEAD_VALUE = 0.00M;
				} //and if (OVERHEADS_TYPE) ...

				//SYSCONT record

				if (_data.Find_Syscont() == false) {
					_data.WriteError("N800 Unable to find SYSCONT record");
					return _data.GetReturnDT();
				}
				// MULTI_LOCATION is the ninth character of SA_SPARE. Padding to 9 keeps Substring
				// in range for short values: "ABCDEFGHY" gives true, and "ABC" pads to blanks and
				// gives false.
				_data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);
				_data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);

				// Requests need multi-warehouse enabled in the control record. Without it, E116
				// stops validation before any line is checked.
				if (!_data.MULTI_WAREHOUSE) {
					_data.WriteError("E116 Multi-Warehouse not in use");
					return _data.GetReturnDT();
				}

				//--------
				//Lines
				//--------

				DataRow rowLine;
				// nLinesCount counts every LINES row, including rejected ones, so it gives the
				// expected LINE_NO for the line-number check.
				Decimal nLinesCount = new Decimal();
				bool bLineValid;
				bool bLineQuantityValid;
				// Starts true and, once false, stays false, so one gap or misordering is reported
				// once after the loop as E216.
				bool bLineNumbersCorrect = true;

				// From here on, errors are recorded per line and the loop goes on, so one run can
				// report problems on many lines.
				for (int iIndex = 0; iIndex < dsImport.Tables["LINES"].Rows.Count; iIndex++) {

					rowLine = dsImport.Tables["LINES"].Rows[iIndex];

					nLinesCount++;

					//TRANSFER_NO always blank

					if (rowLine.GetString("TRANSFER_NO").CompareTo(string.Empty) != 0) {
						// A line that already carries a transfer number gets E200 and no other
						// checks.
						_data.WriteError("E200 Transfer Number must be blank for a Request line", "LINES", iIndex);
					}
					else {
						_data.READ_LINE_NO = rowLine.GetDecimal("LINE_NO");
						_data.READ_FROM_WAREHOUSE = rowLine.GetString("FROM_WAREHOUSE");
						_data.READ_FROM_BRANCH = rowLine.GetString("FROM_BRANCH");
						_data.READ_ITEM_CODE = rowLine.GetString("STOCK_CODE");
						_data.READ_QTY_REQUESTED = rowLine.GetDecimal("QTY_REQUESTED");
						_data.READ_DATE_REQUIRED = rowLine.GetDateTime("DATE_REQUIRED");
						_data.READ_QTY_ALLOCATED = rowLine.GetDecimal("QTY_ALLOCATED");

						//Line numbers must start at 1 and increase incrementally

						if (bLineNumbersCorrect) {
							// Compares LINE_NO with the running count. Lines numbered 1, 2, 4 fail
							// on the third row, where 4 is compared with 3.
							bLineNumbersCorrect = (_data.READ_LINE_NO == nLinesCount);
						}

						//FROM_WAREHOUSE
						bLineValid = _data.ValidField(_data.ValidStringField("E201 From Warehouse", _data.READ_FROM_WAREHOUSE,
							5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage),
							_data.sErrorMessage, "LINES", iIndex);

						//FROM_BRANCH 
						_data.ValidField(_data.ValidStringField("E202 From Branch", _data.READ_FROM_BRANCH,
							5, _data.Find_Sysbrnch(_data.READ_FROM_BRANCH), ref _data.sErrorMessage),
							_data.sErrorMessage, "LINES", iIndex);

						// The same-warehouse check runs only when the from-warehouse code itself
						// was valid.
						if (bLineValid && _data.READ_FROM_WAREHOUSE.CompareTo(_data.READ_TO_WAREHOUSE) == 0) {
							_data.WriteError("E203 Cannot transfer to same Warehouse", "LINES", iIndex);
						}

						// Lines with item code "/C" skip the stock, quantity and DATE_REQUIRED
						// checks.
						if (_data.READ_ITEM_CODE.CompareTo("/C") != 0) {

							if (bLineValid) {

								//STOCK_CODE
								bLineValid = _data.ValidField(_data.ValidStringField("E204 Stock Code", _data.READ_ITEM_CODE,
									16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE),
									ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iIndex);

								if (bLineValid) {
									// Items of TYPE "N" are rejected.
									bLineValid = _data.ValidField((_data.samaster.TYPE.CompareTo("N") != 0),
										"Non-Stock Item cannot be transferred", "LINES", iIndex);
								}

								if (bLineValid) {
									//SSTAT
									if (_data.Find_Sysdesc("SSTAT", _data.samaster.STATUS)) {
										if (_data.sysdesc.VALUE.PadRight(6).Substring(5, 1).CompareTo("N") == 0) {
											bLineValid = false;
										}
									}
									if (!bLineValid) {
										_data.WriteError("E205 - This Stock Item cannot be transferred to other warehouses", "LINES", iIndex);
									}
								}

								// Quantity limits and decimal places come from the item's
								// DECIMAL_PLACES, so they differ from item to item.
								if (bLineValid) {

									//QTY_REQUESTED

									bLineQuantityValid = _data.ValidField(_data.ValidDecimalField("E206 Quantity Requested",
										_data.READ_QTY_REQUESTED, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
										Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iIndex);

									//Move on if quantity valid, if allocations required

									if (bLineQuantityValid && _data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0) {

										//QTY_ALLOCATED

										bLineQuantityValid = _data.ValidField(_data.ValidDecimalField("E207 Quantity Allocated",
											_data.READ_QTY_ALLOCATED, 0, _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
											Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage), _data.sErrorMessage, "LINES", iIndex);
										//Move on if quantity valid
										if (bLineQuantityValid) {
											// Allocation may not exceed the request: requested 10
											// with allocated 12 gives E208. E208 is also written
											// when E207 already failed, because bLineQuantityValid
											// is false either way.
											bLineQuantityValid = (_data.READ_QTY_ALLOCATED <= _data.READ_QTY_REQUESTED);
										}
										if (!bLineQuantityValid) {
											_data.WriteError("E208 Quantity Allocated cannot be greater than Quantity Requested", "LINES", iIndex);
										}
									}

									if (bLineQuantityValid && _data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0) {

										// Batch and location detail is checked only for non-zero
										// allocations. A zero allocation needs no child rows.
										if (_data.READ_QTY_ALLOCATED != 0) {

											// Same derivation as in Import, kept so that
											// validation and import agree. The control flag is set
											// first, a non-blank production flag replaces it, and
											// the three later tests can only turn it off, so their
											// order cannot re-enable negative stock.
											_data.NEGATIVE_STOCK = _data.syscont.SO_NEGATIVE.In(1, "YA");

											//Check Negative flag for production
											_data.Get_Prod_Neg_Flag();
											if (!_data.PROD_NEGATIVE.IsBlank()) {
												_data.NEGATIVE_STOCK = _data.PROD_NEGATIVE.In(1, "YA");
											}
											if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 &&
												_data.samaster.ALLOC_METHOD.CompareTo("P") != 0) {
												_data.NEGATIVE_STOCK = false;
											}
											if (_data.samaster.TYPE.CompareTo("U") == 0) {
												_data.NEGATIVE_STOCK = false;
											}
											if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 &&
												_data.syscont.SO_COST.CompareTo("F") == 0) {
												_data.NEGATIVE_STOCK = false;
											}
											//Take Locations/Batches for Batches
											if (_data.Locns_For_Batches()) {

												if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0) {

													// Batch rows come through the LINES_BATCHES relation
													// of this line. The continue skips the rest of this
													// line's checks, including DATE_REQUIRED.
													DataRow[] rowBatches = rowLine.GetChildRows("LINES_BATCHES");
													if (rowBatches.Length == 0) {
														_data.WriteError("E209 No Batches/Serial Numbers provided.", "LINES", iIndex);
														continue;
													}

													Decimal nTotalBatchQuantity;
													// Validate_Batches returns the sum of the batch
													// quantities. It must equal the allocation:
													// allocated 5 with batches of 2 and 2 gives 4, so
													// E210.
													_data.Validate_Batches(_data.READ_QTY_ALLOCATED, iIndex, rowLine, rowBatches, dsImport, out nTotalBatchQuantity);
													if (nTotalBatchQuantity != _data.READ_QTY_ALLOCATED) {
														_data.WriteError("E210 Total number of Batch Quantity does not match the Line Quantity.", "LINES", iIndex);
													}
                                                }
                                            }
                                            else {

                                                if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0) {

													// Location rows come through the LINES_LOCATIONS
													// relation of this line. As with batches, an empty
													// set ends this line's checks early.
													DataRow[] rowLocations = rowLine.GetChildRows("LINES_LOCATIONS");
													if (rowLocations.Length == 0) {
														_data.WriteError("E211 No Locations provided.", "LINES", iIndex);
														continue;
													}

													Decimal nTotalLocationQuantity;
													// The batch code is cleared so the location check
													// does not carry one over from an earlier line.
													_data.READ_BATCH_CODE = string.Empty;
													_data.Validate_Locations(iIndex, rowLocations, dsImport, out nTotalLocationQuantity);
													if (nTotalLocationQuantity != _data.READ_QTY_ALLOCATED) {
														_data.WriteError("E212 Total number of Location Quantity does not match the Line Quantity.", "LINES", iIndex);
													}
												}
											}
										}
									}
								}
								else {
									//Cannot lookup either of the Req Quantities
									_data.WriteError("E213 Quantity Requested could not be validated - Stock Code not valid", "LINES", iIndex);
								}
							}
							else {
								// Written when the from-warehouse failed, so the stock code could
								// not be looked up in it.
								_data.WriteError("E214 From Warehouse Code not valid - Stock Code validation skipped", "LINES", iIndex);
							}//and if (bLineValid) ...

							//DATE_REQUIRED 

							if (_data.READ_DATE_REQUIRED.CompareTo(_data.NEXUS_NULL_DATE) == 0) {
								_data.WriteError("E215 Date Required not specified", "LINES", iIndex);
							}
						}//and if (_data.read_item_code.CompareTo("/C") != 0 ...
					} //and if (rowLine.GetString("TRANSFER_NO").CompareTo(string.Empty) != 0) ...
				} //and for (int iIndex = 0; ...

				// Reported once for the whole LINES table rather than against a row.
				if (!bLineNumbersCorrect) {
					_data.WriteError("E216 Line Number (LINE_NO) not in consecutive order or there is gaps in line numbers", "LINES");
				}
			}
			catch (Exception e) {

				// A rollback happens only when records were locked, that is, when called from
				// Import.
				if (_data.LOCK_RECORDS) {
					_data.sqlInterface.SqlRollBack();
				}

				// The exception is reported as two error rows and the method then returns the
				// error table like any other failure.
				_data.WriteError("M900 Request.ValidateData: Exception - " + e.Message.ToString());
				_data.WriteError("M901 Stack Trace: " + e.StackTrace);
			}

			// An empty table from here means the data passed every check.
			return _data.GetReturnDT();
		}


		///<summary />
		public DataSet Import(DataSet dsImport, string sPathToProductionXML) {
			// Public entry: imports with direct mode off.
			return Import(dsImport, sPathToProductionXML, false);
        }

        ///<summary />
        internal DataSet Import(DataSet dsImport, string sPathToProductionXML, bool bDirect) {

            // Always validate before doing anything in this method
            _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true, bDirect);
            // Any validation error, including the W200-free header and line errors, returns the
            // result set without writing anything.
            if (_data.dtErrors.Rows.Count > 0) {
                return _data.GetReturnDS();
            }

            try {

                // The return tables are reset before the import starts filling them.
                _data.InitialiseReturnTables(true);

                DataRow rowData = dsImport.Tables["HEADER"].Rows[0];

				// Every record buffer used below is cleared and reread so none holds data from the
				// validation lookups.
				_data.sawathea.Clear();
                _data.sawathea.Reread();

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

                //Create Sawathea

                string sTransferNo = _data.ExecuteSqlETSysnumsNextNumber("WH_TFER_NO");
                // Period and year raised come from the control record, not from the import.
                int iPeriodRaised = Convert.ToInt32(_data.syscont.SA_PERIOD);
                int iYearRaised = Convert.ToInt32(_data.syscont.SA_FIN_YEAR);
                _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE);

                // A blank NAME falls back to the destination warehouse's name, loaded by the
                // Find_Sawhouse call just above.
                _data.READ_NAME = rowData.GetString("NAME", true);
                if (_data.READ_NAME.IsBlank()) {
                    _data.READ_NAME = _data.sawhouse.NAME;
                }
                _data.READ_ADDRESS1 = rowData.GetString("ADDRESS1", true);
                _data.READ_ADDRESS2 = rowData.GetString("ADDRESS2", true);
                _data.READ_ADDRESS3 = rowData.GetString("ADDRESS3", true);
                // When all three address lines are blank, the whole address, including suburb,
                // post code and country, comes from the destination warehouse. Otherwise every
                // address field comes from the header, even the blank ones.
                if (_data.READ_ADDRESS1.IsBlank() && _data.READ_ADDRESS2.IsBlank() && _data.READ_ADDRESS3.IsBlank()) {
                    // The header starts with MULTI_FROM_WH "N", zero lines, zero value, status 1
                    // and ACTIVE "N". The loop below updates lines and value, and the real
                    // MULTI_FROM_WH is set after the loop.
                    CreateSawathea(sTransferNo, _data.READ_TO_WAREHOUSE, _data.READ_TO_BRANCH, _data.READ_NAME,
                        _data.sawhouse.ADDRESS1, _data.sawhouse.ADDRESS2, _data.sawhouse.ADDRESS3, _data.sawhouse.SUBURB, _data.sawhouse.POST_CODE, _data.sawhouse.COUNTRY,
                        rowData.GetString("DEL_INST1", true), rowData.GetString("DEL_INST2", true), "N", rowData.GetString("REFERENCE", true),
                        rowData.GetString("COMMENT1", true), rowData.GetString("COMMENT2", true), rowData.GetDateTime("DATE_RAISED"), iPeriodRaised, iYearRaised,
                        rowData.GetString("REQUESTED_BY"), 0, _data.READ_OVERHEAD_PER, _data.READ_OVERHEAD_VALUE, _data.READ_OVERHEAD_TYPE, 0.00M, 1, "N",
                        rowData.GetDecimal("SPARE_NUM_1"), rowData.GetDecimal("SPARE_NUM_2"), rowData.GetDecimal("SPARE_NUM_3"), rowData.GetDecimal("SPARE_NUM_4"),
                        rowData.GetDateTime("SPARE_DATE_1"), rowData.GetString("SPARE_STR", true));
                }
                else {
                    CreateSawathea(sTransferNo, _data.READ_TO_WAREHOUSE, _data.READ_TO_BRANCH, _data.READ_NAME,
                        rowData.GetString("ADDRESS1", true), rowData.GetString("ADDRESS2", true), rowData.GetString("ADDRESS3", true), rowData.GetString("SUBURB", true),
                        rowData.GetString("POST_CODE", true), rowData.GetString("COUNTRY", true),
                        rowData.GetString("DEL_INST1", true), rowData.GetString("DEL_INST2", true), "N", rowData.GetString("REFERENCE", true),
                        rowData.GetString("COMMENT1", true), rowData.GetString("COMMENT2", true), rowData.GetDateTime("DATE_RAISED"), iPeriodRaised, iYearRaised,
                        rowData.GetString("REQUESTED_BY"), 0, _data.READ_OVERHEAD_PER, _data.READ_OVERHEAD_VALUE, _data.READ_OVERHEAD_TYPE, 0.00M, 1, "N",
                        rowData.GetDecimal("SPARE_NUM_1"), rowData.GetDecimal("SPARE_NUM_2"), rowData.GetDecimal("SPARE_NUM_3"), rowData.GetDecimal("SPARE_NUM_4"),
                        rowData.GetDateTime("SPARE_DATE_1"), rowData.GetString("SPARE_STR", true));
                }

                //Create Sawatdet

                DataRow rowLine;
                Decimal nLinesCount = 0.00M;
                Decimal nLineValue;
                Decimal nTransferValue;
                Decimal nDecimalPlaces;
                DataRow[] rowBatches;
                DataRow[] rowLocations;
                int iLocationIndex;
                int iSelected;
                // Becomes "Y" once any line's from-warehouse differs from the first non-blank one.
                // Lines from A, A, B give "Y".
                string sMultiFromWH = "N";
                string sFirstFromWH = "";

                for (int iIndex = 0; iIndex < dsImport.Tables["LINES"].Rows.Count; iIndex++) {

                    rowLine = dsImport.Tables["LINES"].Rows[iIndex];

                    nLinesCount++;

                    _data.READ_LINE_NO = rowLine.GetDecimal("LINE_NO");
                    _data.READ_FROM_WAREHOUSE = rowLine.GetString("FROM_WAREHOUSE");
                    _data.READ_FROM_BRANCH = rowLine.GetString("FROM_BRANCH");
                    _data.READ_ITEM_CODE = rowLine.GetString("STOCK_CODE");
                    _data.READ_DESCRIPTION = rowLine.GetString("DESCRIPTION", true);
                    _data.READ_DATE_REQUIRED = rowLine.GetDateTime("DATE_REQUIRED");
                    _data.READ_QTY_REQUESTED = rowLine.GetDecimal("QTY_REQUESTED");
                    _data.READ_QTY_ALLOCATED = rowLine.GetDecimal("QTY_ALLOCATED");

                    if (sFirstFromWH.IsBlank()) {
                        sFirstFromWH = _data.READ_FROM_WAREHOUSE;
                    }
                    else {
                        if (_data.READ_FROM_WAREHOUSE.CompareTo(sFirstFromWH) != 0 && sMultiFromWH.CompareTo("Y") != 0) {
                            sMultiFromWH = "Y";
                        }
                    }

                    //Overheads from Freight Matrix

                    if (_data.READ_OVERHEADS_TYPE.CompareTo("D") == 0 && nLinesCount == 1) {
                        if (_data.Find_Safrtmtr(_data.READ_FROM_WAREHOUSE, _data.READ_TO_WAREHOUSE) == true) {
                            _data.READ_OVERHEAD_TYPE = _data.safrtmtr.TYPE;
                            if (_data.safrtmtr.PERC_DOLL_VALUE.CompareTo("P") == 0) {
                                _data.READ_OVERHEAD_PER = _data.safrtmtr.AMOUNT;
                            }
                            else {
                                _data.READ_OVERHEAD_VALUE = _data.safrtmtr.AMOUNT;
                            }
                        }
                    }

                    // These lookups load the from-warehouse and from-branch records for the
                    // current line.
                    _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE);
                    _data.Find_Sysbrnch(_data.READ_FROM_BRANCH);

                    // "/C" lines carry no stock: no decimal places, allocation or value, and no
                    // stock master changes.
                    if (_data.READ_ITEM_CODE.CompareTo("/C") == 0) {
                        nDecimalPlaces = 0.00M;
                        nTransferValue = 0.00M;
                        nLineValue = 0.0000M;
                    }
                    else {

                        // Stock master counters change only for a positive requested quantity.
                        if (_data.READ_QTY_REQUESTED > 0) {

                            // If the destination warehouse has the item, its WH_TRANSFER_IN grows
                            // by the request. Otherwise a record is made by copying the
                            // from-warehouse record, with WH_TRANSFER_IN set to the request, and a
                            // stock location record is created.
                            FOUND = _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);
                            if (FOUND) {
                                //increment Trfin In by Req Qty
                                _data.samaster.Reread();
                                _data.samaster.WH_TRANSFER_IN += _data.READ_QTY_REQUESTED;
                                _data.samaster.Save();
                            }
                            else {
                                _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                                _data.CopySamasterFields(_data.READ_DATE_REQUIRED, _data.READ_FROM_BRANCH, _data.READ_TO_BRANCH);
                                _data.samaster.WH_TRANSFER_IN = _data.READ_QTY_REQUESTED;
                                _data.samaster.Save();
                                _data.Create_Sastkloc_CL();
                            }

                            // The from-warehouse record is reloaded because the steps above left
                            // the destination's record in samaster. Allocation and the counters
                            // below apply to the source.
                            _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                            _data.samaster.Reread();
                            nDecimalPlaces = _data.samaster.DECIMAL_PLACES;

                            //Allocations

                            if (_data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0 && _data.READ_QTY_ALLOCATED != 0) {

                                //Negative Flag "Y" | "A", Allocation Method "A" | "P", NonStock not allowed - no info.
                                _data.NEGATIVE_STOCK = _data.syscont.SO_NEGATIVE.In(1, "YA");
                                //Check Negative flag for production
                                _data.Get_Prod_Neg_Flag();
                                if (!_data.PROD_NEGATIVE.IsBlank()) {
                                    _data.NEGATIVE_STOCK = _data.PROD_NEGATIVE.In(1, "YA");
                                }
                                if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 &&
                                    _data.samaster.ALLOC_METHOD.CompareTo("P") != 0) {
                                    _data.NEGATIVE_STOCK = false;
                                }
                                if (_data.samaster.TYPE.CompareTo("U") == 0) {
                                    _data.NEGATIVE_STOCK = false;
                                }
                                if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 &&
                                    _data.syscont.SO_COST.CompareTo("F") == 0) {
                                    _data.NEGATIVE_STOCK = false;
                                }

                                // The allocation routines reduce nQtyRemaining by what they take
                                // and add the cost of what they take to nCost, both by reference.
                                Decimal nQtyRemaining = _data.READ_QTY_ALLOCATED;
                                nTransferValue = 0.00M;
                                Decimal nCost = 0.00M;

                                if (_data.Locns_For_Batches()) {

                                    // Batches listed in the import are used when BATCHES_PROVIDED
                                    // is "Y". Otherwise stock is allocated automatically.
                                    if (_data.READ_BATCHES_PROVIDED.CompareTo("Y") == 0) {
                                        rowBatches = rowLine.GetChildRows("LINES_BATCHES");
                                    }
                                    else {
                                        rowBatches = null;
                                    }

                                    if (rowBatches != null) {
                                        _data.Manually_Select_Batches_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            sTransferNo, nLinesCount, _data.NEGATIVE_STOCK, rowBatches, dsImport, ref nQtyRemaining, ref nCost);
                                    }
                                    else {
                                        // For allocation method "P", negative stock is switched
                                        // off only on the automatic path.
                                        if (_data.samaster.ALLOC_METHOD.CompareTo("P") == 0) {
                                            _data.NEGATIVE_STOCK = false;
                                        }
                                        _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            sTransferNo, nLinesCount, _data.NEGATIVE_STOCK, ref nQtyRemaining, ref nCost);
                                    }
                                }
                                else {

                                    // The batch buffer is cleared so the location path does not
                                    // reuse a batch from an earlier line.
                                    _data.sabatch.Clear();

                                    if (_data.READ_LOCATIONS_PROVIDED.CompareTo("Y") == 0) {
                                        rowLocations = rowLine.GetChildRows("LINES_LOCATIONS");
                                    }
                                    else {
                                        rowLocations = null;
                                    }

                                    if (rowLocations != null) {
                                        iSelected = 0;
                                        iLocationIndex = 0;
                                        _data.Manually_Select_Locations_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            sTransferNo, nLinesCount, _data.NEGATIVE_STOCK, rowLocations, ref iSelected, ref iLocationIndex, ref nQtyRemaining, ref nCost);
                                    }
                                    else {
                                        _data.Allocate_Stock_CL("D", _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                            sTransferNo, nLinesCount, _data.NEGATIVE_STOCK, ref nQtyRemaining, ref nCost);
                                    }
                                }

                                // Despite its name, nTransferValue holds the quantity actually
                                // allocated. Allocated 10 with 3 left gives 7.
                                nTransferValue = _data.READ_QTY_ALLOCATED - nQtyRemaining;
                                if (nTransferValue > 0) {

                                    //Qty Allocated, Avail, TRI - POSTING NOT NECESSARY
                                    _data.samaster.ALLOCATED += nTransferValue;
                                    _data.samaster.AVAILABLE -= nTransferValue;
                                    _data.samaster.WH_TFER_ALLOC += nTransferValue;

                                    // Batch-located items and costing mode "F" take the cost
                                    // gathered during allocation. "S" uses standard cost and
                                    // anything else uses average cost, per costing unit. Standard
                                    // cost 12.00 per unit of 1 for 7 units gives 84.0000.
                                    if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo("F") == 0) {
                                        nLineValue = nCost;
                                    }
                                    else if (_data.syscont.SO_COST.CompareTo("S") == 0) {
                                        nLineValue = _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT * nTransferValue;
                                    }
                                    else {
                                        nLineValue = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * nTransferValue;
                                    }
                                    nLineValue = DecimalEx.Round(nLineValue, 4);
                                }
                                else {
                                    nLineValue = 0;
                                }

                                // A partly filled allocation writes W200 and the import goes on
                                // with the quantity actually allocated.
                                if (nTransferValue != _data.READ_QTY_ALLOCATED) {
                                    _data.WriteError("W200 Requested Allocation Quantity cannot be fufilled");
                                }
                            }
                            else {
                                nTransferValue = 0;
                                nLineValue = 0;
                            }

                            //Increment Trfin Out by Req Qty
                            _data.samaster.WH_TRANSFER_OUT += _data.READ_QTY_REQUESTED;
                            _data.samaster.Save();
                        }
                        else {

                            // A zero or negative request still ensures the destination has a stock
                            // master record, but changes no counters.
                            FOUND = _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);
                            if (!FOUND) {
                                _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                                _data.CopySamasterFields(_data.READ_DATE_REQUIRED, _data.READ_FROM_BRANCH, _data.READ_TO_BRANCH);
                                _data.samaster.Save();
                                _data.Create_Sastkloc_CL();
                            }

                            _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                            nDecimalPlaces = _data.samaster.DECIMAL_PLACES;

                            nTransferValue = 0.00M;
                            nLineValue = 0.00M;
                        }
                    }

                    // The allocated quantity goes in as QTY_ALLOCATED, and the line value fills
                    // both COST and TRANSFER_VALUE. The line number is the running count, not the
                    // imported LINE_NO.
                    CreateSawatdet(sTransferNo, nLinesCount, _data.READ_FROM_WAREHOUSE, _data.READ_FROM_BRANCH, _data.READ_ITEM_CODE, _data.READ_DESCRIPTION, nDecimalPlaces,
                        _data.READ_DATE_REQUIRED, _data.READ_QTY_REQUESTED, nTransferValue, nLineValue, nLineValue, 1,
                        rowLine.GetDecimal("SPARE_NUM_1"), rowLine.GetDecimal("SPARE_NUM_2"), rowLine.GetDecimal("SPARE_NUM_3"), rowLine.GetDecimal("SPARE_NUM_4"),
                        rowLine.GetDateTime("SPARE_DATE_1"), rowLine.GetString("SPARE_STR", true));

                    // Each saved detail row is also added to the SAWATDET return table.
                    _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);

                    // In direct mode the import row gets the assigned number, the line number, and
                    // the allocated quantity as both sent and received. AcceptChanges makes these
                    // edits count as unchanged data.
                    if (_data.DIRECT) {
						rowLine["TRANSFER_NO"] = sTransferNo;
						rowLine["LINE_NO"] = nLinesCount;
						rowLine["QTY_SENT"] = nTransferValue;
						rowLine["QTY_RECEIVED"] = nTransferValue;
						rowLine.AcceptChanges();
					}
                    // The header total adds each line's value, and DETAIL_LINES follows the
                    // running count.
                    _data.sawathea.TRANSFER_VALUE += nLineValue;
                    _data.sawathea.DETAIL_LINES = nLinesCount;
                    // Overheads found in the freight matrix are written to the header once, on the
                    // first line.
                    if (_data.READ_OVERHEADS_TYPE.CompareTo("D") == 0 && nLinesCount == 1) {
                        _data.sawathea.OVERHEAD_PER = _data.READ_OVERHEAD_PER;
                        _data.sawathea.OVERHEAD_VALUE = _data.READ_OVERHEAD_VALUE;
                        _data.sawathea.OVERHEAD_TYPE = _data.READ_OVERHEAD_TYPE;
                    }

                } //and for (int iIndex = 0; ...

				// The header is saved only here, after all lines, with the multi-warehouse flag
				// and the totals. It is then unlocked and becomes the only row of the SAWATHEA
				// return table.
				_data.sawathea.MULTI_FROM_WH = sMultiFromWH;
				_data.sawathea.Save();
				_data.sawathea.Unlock();
                _data.SAWATHEA.Clear();
                _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
                // In direct mode the header row of the import also gets the transfer number.
                if (_data.DIRECT) {
					rowData["TRANSFER_NO"] = sTransferNo;
					rowData.AcceptChanges();
				}
			}
            catch (Exception e) {

                // Rollback is unconditional here, because Import always validates with locking on.
                _data.sqlInterface.SqlRollBack();
                _data.WriteError("M902 Request.Import: Exception - " + e.Message.ToString());
                _data.WriteError("M903 Stack Trace: " + e.StackTrace);

                // The return tables are reset after the error rows are written.
                _data.InitialiseReturnTables(true);
            }

            return _data.GetReturnDS();
        }

        /// <summary>
        /// Fills the header buffer, cutting text to field widths (NAME to 35, ADDRESS lines to 30
        /// and so on) and setting all picked, sent and received dates to NEXUS_NULL_DATE. It does
        /// not save: Import saves after the line loop.
        /// </summary>
        private void CreateSawathea(string sTransferNo, string sToWarehouse, string sToBranch, string sName, string sAddress1,
            string sAddress2, string sAddress3, string sSuburb, string sPostCode, string sCountry, string sDelInst1, string sDelInst2,
            string sMultiFromWh, string sReference, string sComment1, string sComment2, DateTime dDateRaised, int iPeriodRaised, int iYearRaised,
            string sRequestedBy, int iDetailLines, decimal nOverheadPer, decimal nOverheadValue, string sOverheadType, decimal nTransferValue,
            int iStatus, string sActive, decimal nSpareNum1, decimal nSpareNum2, decimal nSpareNum3, decimal nSpareNum4, DateTime dSpareDate1, string sSpareStr) {

            _data.sawathea.Clear();

            _data.sawathea.TRANSFER_NO = sTransferNo;
            _data.sawathea.TO_WAREHOUSE = sToWarehouse;
            _data.sawathea.TO_BRANCH = sToBranch;
            _data.sawathea.NAME = sName.Truncate(35);
            _data.sawathea.ADDRESS1 = sAddress1.Truncate(30);
            _data.sawathea.ADDRESS2 = sAddress2.Truncate(30);
            _data.sawathea.ADDRESS3 = sAddress3.Truncate(30);
            _data.sawathea.SUBURB = sSuburb.Truncate(15);
            _data.sawathea.POST_CODE = sPostCode.Truncate(10);
            _data.sawathea.COUNTRY = sCountry.Truncate(20);
            _data.sawathea.DEL_INST1 = sDelInst1.Truncate(25);
            _data.sawathea.DEL_INST2 = sDelInst2.Truncate(25);
            _data.sawathea.MULTI_FROM_WH = sMultiFromWh;
            _data.sawathea.REFERENCE = sReference.Truncate(10);
            _data.sawathea.COMMENT1 = sComment1.Truncate(65);
            _data.sawathea.COMMENT2 = sComment2.Truncate(65);
            _data.sawathea.DATE_RAISED = dDateRaised;
            _data.sawathea.PERIOD_RAISED = iPeriodRaised;
            _data.sawathea.YEAR_RAISED = iYearRaised;
            _data.sawathea.REQUESTED_BY = sRequestedBy.Truncate(10);
            _data.sawathea.DETAIL_LINES = iDetailLines;
            _data.sawathea.OVERHEAD_PER = nOverheadPer;
            // As in validation, a non-zero percentage wins and the overhead value is stored as 0.
            if (nOverheadPer == 0) {
                _data.sawathea.OVERHEAD_VALUE = nOverheadValue;
            }
            else {
                _data.sawathea.OVERHEAD_VALUE = 0;
            }
            _data.sawathea.OVERHEAD_TYPE = sOverheadType;
            _data.sawathea.TRANSFER_VALUE = nTransferValue;
            _data.sawathea.STATUS = iStatus;
            _data.sawathea.ACTIVE = sActive;
            _data.sawathea.EDIT_STATUS = 11;
            _data.sawathea.SPARE_NUM_1 = nSpareNum1;
            _data.sawathea.SPARE_NUM_2 = nSpareNum2;
            _data.sawathea.SPARE_NUM_3 = nSpareNum3;
            _data.sawathea.SPARE_NUM_4 = nSpareNum4;
            _data.sawathea.SPARE_DATE_1 = dSpareDate1;
            _data.sawathea.SPARE_STR = sSpareStr.Truncate(100);
            _data.sawathea.FIRST_PICKED = _data.NEXUS_NULL_DATE;
            _data.sawathea.LAST_PICKED = _data.NEXUS_NULL_DATE;
            _data.sawathea.FIRST_SENT = _data.NEXUS_NULL_DATE;
            _data.sawathea.LAST_SENT = _data.NEXUS_NULL_DATE;
            _data.sawathea.FIRST_RECEIVED = _data.NEXUS_NULL_DATE;
            _data.sawathea.LAST_RECEIVED = _data.NEXUS_NULL_DATE;
            _data.sawathea.EDIT_STATUS = 11;
        }

        /// <summary>
        /// Reloads the header if the buffer holds another transfer, then adds nTransferValue to the
        /// total, sets the line count and saves. Reread refreshes the record before the update.
        /// </summary>
        private void UpdateSawathea(string sTransferNo, decimal nTransferValue, int iDetailLines) {

            //We should always have one at this stage, but we should check nevertheless
            if (_data.sawathea.TRANSFER_NO.CompareTo(sTransferNo) != 0) {
                _data.Find_Sawathea(sTransferNo);
            }

            _data.sawathea.Reread();
            _data.sawathea.TRANSFER_VALUE += nTransferValue;
            _data.sawathea.DETAIL_LINES = iDetailLines;
            _data.sawathea.Save();
        }

        /// <summary>
        /// Builds and saves one detail record. It reads READ_ALLOCATE_STOCK, READ_ITEM_CODE and
        /// samaster from the shared layer, so it expects the from-warehouse item record to be
        /// loaded, as Import leaves it.
        /// </summary>
        private void CreateSawatdet(string sTransferNo, decimal nLineNo, string sFromWarehouse, string sFromBranch, string sStockCode, string sDescription, decimal nDecimalPlaces, DateTime dDateRequired,
            decimal nQtyRequested, decimal nQtyAllocated, decimal nCost, decimal nTransferValue, int iStatus,
            decimal nSpareNum1, decimal nSpareNum2, decimal nSpareNum3, decimal nSpareNum4, DateTime dSpareDate1, string sSpareStr) {

            _data.sawatdet.Clear();

            _data.sawatdet.TRANSFER_NO = sTransferNo;
            _data.sawatdet.LINE_NO = nLineNo;
            _data.sawatdet.FROM_WAREHOUSE = sFromWarehouse;
            _data.sawatdet.FROM_BRANCH = sFromBranch;
            _data.sawatdet.STOCK_CODE = sStockCode;
            _data.sawatdet.DESCRIPTION = sDescription.Truncate(60);
            _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
            _data.sawatdet.DATE_REQUIRED = dDateRequired;
            _data.sawatdet.QTY_REQUESTED = nQtyRequested;
            _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
            _data.sawatdet.COST = nCost;
            _data.sawatdet.TRANSFER_VALUE = nTransferValue;
            _data.sawatdet.STATUS = iStatus;
            _data.sawatdet.EDIT_STATUS = 11;
            _data.sawatdet.SPARE_NUM_1 = nSpareNum1;
            _data.sawatdet.SPARE_NUM_2 = nSpareNum2;
            _data.sawatdet.SPARE_NUM_3 = nSpareNum3;
            _data.sawatdet.SPARE_NUM_4 = nSpareNum4;
            _data.sawatdet.SPARE_DATE_1 = dSpareDate1;
            _data.sawatdet.SPARE_STR = sSpareStr.Truncate(100);

            // When stock is allocated for a real item whose method is "E" or "F", or which is type
            // "U" with method "A", SPARE_STR's hundredth character becomes "Y". For example, "ABC"
            // pads to 100 characters, keeps the first 99 and ends in "Y".
            if (_data.READ_ALLOCATE_STOCK.CompareTo("Y") == 0 && _data.READ_ITEM_CODE.CompareTo("/C") != 0) {
                if (_data.samaster.ALLOC_METHOD.In(EQ, "EF") ||
                    (_data.samaster.TYPE.CompareTo("U") == 0 && _data.samaster.ALLOC_METHOD.CompareTo("A") == 0)) {
                    _data.sawatdet.SPARE_STR = _data.sawatdet.SPARE_STR.PadRight(100).Substring(0, 99) + "Y";
                }
            }
            // Sent and received dates start as NEXUS_NULL_DATE.
            _data.sawatdet.DATE_SENT = _data.NEXUS_NULL_DATE;
            _data.sawatdet.DATE_RECEIVED = _data.NEXUS_NULL_DATE;

            _data.sawatdet.EDIT_STATUS = 11;

            _data.sawatdet.Save();
        }
    }
}
