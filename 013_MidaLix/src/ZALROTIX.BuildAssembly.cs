/*
 * Turns sales order lines for assembled items into stock movements. processAssembly finds the
 * line's stock master and then calls either disassembleAssembly or buildAssembly. buildAssembly
 * gets its components in one of two ways: from the assembly detail records, or from the "C" rows
 * that follow in the imported DETAIL table. It consumes each component (cost, extra-detail record,
 * stock level, cost-change record) and then receives the finished assembly at the summed component
 * cost. Components held in another warehouse are first moved by transferStock through a
 * warehouse-transfer import. The methods share the class's record buffers such as SAMASTER,
 * SODETAIL, SASTKLOC and SAWHOUSE, so several of them find a record again after a call that may
 * have moved the buffer.
 */
namespace MidaLix {
	using System;
	using System.Data;
	using System.IO;
	using TalvaLia;

	using Brarara;

	public partial class ZALROTIX {

		/// <summary>
		/// Writes one extra-detail allocation row for the current SODETAIL line from whatever
		/// SAMASTER, SABATCH and SASTKLOC currently hold, then books that quantity against the
		/// location and batch. Callers must position those buffers first. BL_QTY, BL_COST and
		/// BL_SUB_LINE carry running state across repeated calls for one line.
		/// </summary>
		internal void CreateExtDetCL() {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetCL - LogPoint: 50000");
			SALOCMAS.Clear();
			if (MULTI_WAREHOUSE) SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
			SALOCMAS.LOCATION = SASTKLOC.LOCATION;
			// The location master is read only so its PICK_ORDER can become the pick sequence;
			// with a single warehouse the warehouse key stays as cleared.
			SALOCMAS.Find(ref FOUND, EQ, (int)Index.IDX_SALOCMAS_WHSE_LOCATION);
			
			SAEXTDET.Clear();
			SAEXTDET.TYPE = "D";
			SAEXTDET.TRAN_TYPE = "O";
			SAEXTDET.IN_OUT = "O";
			SAEXTDET.DATE = System.DateTime.Now.Date;
			SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
			SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
			// Each call takes the next sub-line number, so successive allocations for the same
			// order line get distinct keys.
			SAEXTDET.SUB_LINE = BL_SUB_LINE;
			BL_SUB_LINE++;
			if (MULTI_WAREHOUSE) SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
			SAEXTDET.STOCK_CODE = SAMASTER.CODE;
			SAEXTDET.BATCH = SABATCH.BATCH;
			SAEXTDET.LOCATION = SASTKLOC.LOCATION;
			// Allocates the smallest of free location stock, batch availability and what remains
			// of the line. Example: location quantity 10 with 4 allocated gives 6, batch available
			// is 5 and BL_QTY is 8, so 5 is allocated and BL_QTY drops to 3.
			SAEXTDET.QUANTITY = Math.Min(Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, SABATCH.AVAILABLE), BL_QTY);
			SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
			SAEXTDET.DUPLICATED = "R";
			SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
			SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
			// Cost is set only when both batch cost and quantity are nonzero; otherwise COST keeps
			// its cleared value. Cost is per costing unit, so a batch cost of 12 with costing unit
			// 100 and quantity 50 gives 6.
			if (!SABATCH.COST.Equals(0.00M) && !SAEXTDET.QUANTITY.Equals(0.00M)) {
				SAEXTDET.COST = ((SABATCH.COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY);
			}
			SAEXTDET.EDIT_STATUS = 11.00M;
			SAEXTDET.OPERATOR = "WEBIMPORT";
			SAEXTDET.Save();

			// These updates add the quantity just written by the Save above. The SABATCH changes
			// are made here but not saved in this method.
			SASTKLOC.ALLOCATED = (SASTKLOC.ALLOCATED + SAEXTDET.QUANTITY);
			SASTKLOC.Save();
			SABATCH.ALLOCATED = (SABATCH.ALLOCATED + SAEXTDET.QUANTITY);
			SABATCH.AVAILABLE = (SABATCH.AVAILABLE - SAEXTDET.QUANTITY);
			SABATCH.LAST_DATE = System.DateTime.Now.Date;
			// BL_QTY and BL_COST accumulate across calls, so a caller can repeat this until BL_QTY
			// reaches zero.
			BL_QTY = (BL_QTY - SAEXTDET.QUANTITY);
			BL_COST = (SAEXTDET.COST + BL_COST);
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetCL - LogPoint: 59999");
		}

		/// <summary>
		/// True only when the date part of OrderDate is later than today; an order dated today or
		/// earlier gives false, and time of day is ignored.
		/// </summary>
		internal bool ForwardOrder(System.DateTime OrderDate) {
			if(OrderDate.Date.CompareTo(System.DateTime.Today.Date) > 0) {
				return true;
			} else {
				return false;
			}
		}




		#region CP01.01 COMPONENT PROCESSING NO BACKORDER
		/// <summary>
		/// Prepares assembly processing for the current SODETAIL line and returns the status string
		/// from the build or disassembly. dcAssemblyCost is reset here because buildAssembly adds
		/// component costs into it.
		/// </summary>
		private string processAssembly(bool bDisassemble) {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processAssembly - LogPoint: 50000");
			string sComponentNumber = SODETAIL.ITEM.TrimEnd();
			string sComponentWarehouse = SODETAIL.WAREHOUSE.TrimEnd();
			string sUpdate = string.Empty;

			dcAssemblyCost = 0.00M;
			SAMASTER.Clear();
			SAMASTER.CODE = sComponentNumber;
			SAMASTER.WAREHOUSE = sComponentWarehouse;
			// Positions SAMASTER on the assembly item so its LOCATION can be passed as the
			// assembly's stock location.
			SAMASTER.Find(ref FOUND, EQ, (int)Index.IDX_SAMASTER_CODE_WAREHOUSE);

			if (bDisassemble) {
				// The record number is kept so the order line can be read again by it after
				// disassembly, leaving SODETAIL on the same line for the caller.
				int	iODRecord = System.Convert.ToInt32(SODETAIL.RECNUM);
				sUpdate = disassembleAssembly(SODETAIL.WAREHOUSE.TrimEnd(), SODETAIL.ITEM.TrimEnd(), SAMASTER.LOCATION.TrimEnd() , SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO.ToString(), SODETAIL.QUANTITY, SOHEADER.JOB_NO);
				SODETAIL.Clear();
				SODETAIL.RECNUM = iODRecord;
				SODETAIL.Find(ref FOUND, EQ, (int)Index.IDX_SODETAIL_RECNUM);
			} else {
				// A build uses the ordered quantity less the backorder quantity. Example: 10
				// ordered with 3 on backorder builds 7.
				sUpdate = buildAssembly(SODETAIL.WAREHOUSE.TrimEnd(), SODETAIL.ITEM.TrimEnd(), SAMASTER.LOCATION.TrimEnd(), SODETAIL.ORDER_NO.TrimEnd(), SODETAIL.LINE_NO.ToString(), READ_ORD_QTY - READ_BO_QTY, SOHEADER.JOB_NO);
			}

			// buildAssembly leaves SAMASTER on whichever record it read last, so the assembly's
			// master is found again before returning.
			SAMASTER.Clear();
			SAMASTER.CODE = sComponentNumber;
			SAMASTER.WAREHOUSE = sComponentWarehouse;
			SAMASTER.Find(ref FOUND, EQ, (int)Index.IDX_SAMASTER_CODE_WAREHOUSE);

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processAssembly - LogPoint: 59999");
			return sUpdate;
		} // processAssembly()

		/// <summary>
		/// Adds dOnHandQuantity to QUANTITY and dAllocatedQuantity to ALLOCATED on the unbatched
		/// stock location row for the item, keyed by SAMASTER.LOCATION. Negative amounts reduce
		/// stock, as when components are consumed.
		/// </summary>
		private string updateStockLevel(string sWarehouse, string sStockCode, decimal dOnHandQuantity, decimal dAvailableQuantity, decimal dAllocatedQuantity, bool bComponent) {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockLevel - LogPoint: 50000");
			decimal dAllocated = 0.0M;

			// This local hides the class-level FOUND, so the lookup below reports into it.
			bool FOUND = false;

			sSQLUpdate.Length = 0;
			sSQLUpdate.Append("UPDATE SASTKLOC SET ");
			sSQLUpdate.Append("[ALLOCATED] = [ALLOCATED] + @Param1, [QUANTITY] = [QUANTITY] + @Param2 ");
			sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [STOCK_CODE] = @Param4 AND [BATCH] = '' AND [LOCATION] = @Param5");

			// The SQL statement adjusts an existing row in one step; the record-level path below
			// runs only when no row matched.
			int iRecordsUpdated = dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), dAllocatedQuantity, dOnHandQuantity, sWarehouse, sStockCode, SAMASTER.LOCATION);

			// Returning here skips the closing log point, which is written only on the fallback
			// path.
			if (iRecordsUpdated != 0) return "OK";
			else {
				decimal dWork;
				SASTKLOC.Clear();
				SASTKLOC.WAREHOUSE = sWarehouse;
				SASTKLOC.STOCK_CODE = sStockCode;
				SASTKLOC.BATCH = "";
				SASTKLOC.LOCATION = SAMASTER.LOCATION;
				// When no row is found the buffer keeps the keys set above with zero figures, so
				// Save writes a new location row holding just the amounts passed in.
				SASTKLOC.Find(ref FOUND, EQ, (int)Index.IDX_SASTKLOC_WHSE_STKCODE_BATCH_LOC);

				if (FOUND){
					// Re-reading refreshes the row so the additions apply to its current figures.
					SASTKLOC.Reread();
					dWork = SASTKLOC.QUANTITY;
					dAllocated = SASTKLOC.ALLOCATED;

				} else {
					dWork = 0.00M;
					dAllocated = 0.00M;
				}

				dWork  += dOnHandQuantity;
				dAllocated  += dAllocatedQuantity;

				SASTKLOC.QUANTITY = dWork;
				SASTKLOC.ALLOCATED = dAllocated;
				SASTKLOC.Save();
			
				dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockLevel - LogPoint: 59999");
				return "OK";
			}
		}


		/// <summary>
		/// Builds dQuantity of sStockCode. Each component is consumed at standard or average cost
		/// depending on SYSCONT.SO_COST, and the total accumulates in dcAssemblyCost. The assembly
		/// is then received at that total. Returns "OK" or a message; exceptions inside the try
		/// blocks are passed to TranUpdateException and processing continues.
		/// </summary>
		private string buildAssembly(string sWarehouse, string sStockCode, string sLocation, string sOrderNumber, string sLineNumber, decimal dQuantity, string sJobNumber) {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.buildAssembly - LogPoint: 50000");
			string componentCode = string.Empty;
			string componentWhse = string.Empty;
			string lineNumber = string.Empty;

			decimal linequantity = 0.00M;
			decimal transferCost = 0.00M;
			string sUpdate = string.Empty;

			// When the build is not standard, component rows are read from the import table
			// starting at the row in process; curRow advances once per component.
			int curRow = this.detailRecordInProcess;
			bool bFoundStockMaster;
			int iTransferNegAdjust;
			decimal dcNegAdjust;


			#region STANDARD BUILD
			if (bStandardBuild) {
				// ASSEMBLY - standard build
				SAASSDET.Clear();
				SAASSDET.ASS_CODE = sStockCode;
				bool bFound = false;
				// A GE search on the assembly code lands on its first detail line. If the record
				// found belongs to another code, the assembly has no components.
				SAASSDET.Find(ref bFound, GE, 1);

				if (!bFound) {
					dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: No components found");
					return "No Components found";
				} else {  // check that this is a valid stock code.
					if (SAASSDET.ASS_CODE.Trim() != sStockCode.Trim()) {
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: No components found");
						return "No Components found";
					}
				}
			}
			#endregion // Assembly - standard build


			while (true) {  // Get the next line

				#region STANDARD BUILD
				// this goes through the assembly detail recs
				if (bStandardBuild) {
					// Only lines of type S name a component, taken from the first 25 characters of
					// the line description; other lines give an empty code and are skipped below.
					if (SAASSDET.LINE_TYPE.Trim() == "S") {
						componentWhse = sWarehouse;
						componentCode = (SAASSDET.LINE_DESCRIP.Trim().Length > 25 ? SAASSDET.LINE_DESCRIP.Substring(0,25).Trim() : SAASSDET.LINE_DESCRIP.Trim());
						lineNumber = "0";

						// A fixed line uses its quantity once per build; otherwise it scales with
						// the build. Example: QTY 2 for a build of 7 consumes 14, while a fixed
						// QTY 2 consumes 2.
						if (SAASSDET.FIXED_OH.Trim() == "Y") {
							linequantity = SAASSDET.QTY;
						} else {
							linequantity = SAASSDET.QTY * dQuantity;
						}

					} else {
						componentCode = string.Empty;
					}
				}
				#endregion STANDARD BUILD



				#region CP01.02 COMPONENT PROCESSING NO BACKORDER
				else { // goes through the component rec
					// Component rows follow the assembly row. The loop ends at the table end or at
					// the first row whose LINE_TYPE is not C. A QUANTITY that will not convert
					// becomes zero.
					if(curRow >= importDataSet.Tables["DETAIL"].Rows.Count) {
						break;
					} else if(!importDataSet.Tables["DETAIL"].Rows[curRow]["LINE_TYPE"].ToString().ToUpper().Trim().Equals("C")) {
						break;
					} else {
						componentCode = importDataSet.Tables["DETAIL"].Rows[curRow]["ITEM"].ToString().ToUpper().TrimEnd();
						componentWhse = importDataSet.Tables["DETAIL"].Rows[curRow]["WAREHOUSE"].ToString().ToUpper().TrimEnd();
						try {
							linequantity = System.Convert.ToDecimal(importDataSet.Tables["DETAIL"].Rows[curRow]["QUANTITY"].ToString());
						} catch { linequantity = 0.00M; }
						lineNumber = importDataSet.Tables["DETAIL"].Rows[curRow]["LINE_NUMBER"].ToString().TrimEnd();

						// Somehow Web Customer orders need to have the warehouse of the component setup with the item.  Therefore they need a transfer to warehouse.
						if(!componentWhse.Trim().Equals(sWarehouse.Trim())) {
							sReturn = transferStock(componentWhse, sWarehouse, sOrderNumber, componentCode, importDataSet.Tables["DETAIL"].Rows[curRow]["DESCRIPTION"].ToString().Trim(), linequantity);
							// After the transfer the component is consumed from the assembly's
							// warehouse.
							componentWhse = sWarehouse;
						}
					} //else							
				}
				#endregion CP01.02 COMPONENT PROCESSING NO BACKORDER


				if (!componentCode.Equals(string.Empty)) {
					// from here on treat it as standard component
					SAMASTER.Clear();
					SAMASTER.CODE = componentCode;
					SAMASTER.WAREHOUSE = componentWhse;
					bFoundStockMaster = false;
					SAMASTER.Find(ref bFoundStockMaster, EQ, (int)Index.IDX_SAMASTER_CODE_WAREHOUSE);

					if (!bFoundStockMaster) {
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: Component " + componentCode + " not found");
						return "Component " + componentCode + " not found";
					}

					// Only stock types N and Q are accepted; any other type stops the build with a
					// message after the earlier components have been consumed.
					if(!(SAMASTER.TYPE.Equals("N") || SAMASTER.TYPE.Equals("Q"))) {
						sUpdate = "Not a valid stock type on - " + componentWhse + "/" + componentCode;
						dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: " + sUpdate);
						return sUpdate;
					}

					// check if we need to adjust - work on the amounts 
					iTransferNegAdjust = 0;
					dcNegAdjust = 0.00M;				
					try {
						// just to refresh the current stock balances
						SAMASTER.Reread();
						// total costs
						if(SYSCONT.SO_COST == "S")
							transferCost = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * Math.Abs(linequantity);
						else
							transferCost = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * Math.Abs(linequantity);
						// Component cost is per costing unit and uses the absolute quantity.
						// Example: average cost 30 per costing unit of 10 with quantity 4 adds 12
						// to the assembly cost.
						this.dcAssemblyCost = this.dcAssemblyCost + transferCost;
						// update the sales order extra detail recs

						sUpdate = updateSoextdetBuild(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), componentCode, SAMASTER.LOCATION, sOrderNumber, lineNumber.TrimEnd(), "B", "O", transferCost, Math.Abs(linequantity), sJobNumber, (SAMASTER.TYPE.Equals("N") ? "B" : "R"));
		
						decimal dcTempOldAvgCost = SAMASTER.AVERAGE_COST;
						decimal dcOldLastCost = SAMASTER.LAST_COST;
						decimal dcOldOnHand = SAMASTER.ON_HAND;
						// Unit cost for the average-cost routine; a zero component quantity makes
						// this division throw, which the catch below logs and reports. For
						// standard costing of a Q item with allocation method A, the current
						// average cost is used instead.
						decimal dcNewCost = transferCost / linequantity;
						if(SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
							dcNewCost = SAMASTER.AVERAGE_COST;

						// SAMASTER is passed by reference and its costs may be changed;
						// dcNegAdjust returns any value difference to post afterwards.
						NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(linequantity, dcNewCost, ref dcNegAdjust, ref SYSCONT, ref SAMASTER);
						// Component quantities are not updated if stock type is 'N'
						if(SAMASTER.TYPE != "N") {
							SAMASTER.MTD_COMP_QTY += linequantity;
							SAMASTER.YTD_COMP_QTY += linequantity;
						}

						// The master is saved with its new cost and component totals. SAMASTER
						// must still be on this component when updateStockLevel runs, because that
						// method takes the location from it.
						SAMASTER.Save();

						// 4.6.3 - don't move stock for a nonstock item
						if(SAMASTER.TYPE != "N") {
							// update: stock on hand, available and allocated
							sUpdate = updateStockLevel(componentWhse.TrimEnd(), componentCode.TrimEnd(), linequantity * -1, linequantity * -1, 0, true);
						}

						// Compares the average and last costs captured before the cost routine
						// with the values it left.
						Write_Cost_Change(dcTempOldAvgCost, SAMASTER.AVERAGE_COST, dcOldLastCost, SAMASTER.LAST_COST, false);

						//Save Cost Change Record
						if(SAVE_COST_CHANGE) {
							// A component is logged as an outgoing change with negative quantity
							// and cost, against the order line number passed in rather than the
							// component row's own line number.
							SACSTCHG.TRAN_TYPE = "SB";
							SACSTCHG.CHG_TYPE = "O";
							SACSTCHG.TRAN_NO = sOrderNumber;
							SACSTCHG.LINE_NO = System.Convert.ToDecimal(sLineNumber);
							SACSTCHG.ON_HAND = dcOldOnHand;
							SACSTCHG.QUANTITY = linequantity * -1;
							SACSTCHG.COST = transferCost * -1;
							SACSTCHG.Save();
						}
						///////Write Ends/////////////////////////////

						SAMASTER.Unlock();
					}catch(Exception ex) {
						dataClass.logTrace.WriteException(ex);
						this.TranUpdateException("ZALROTIX.BuildAssembly1: Ex: " + ex.Message.ToString());
					}
					// post any value differences to P&L
					if(Math.Round(dcNegAdjust, 2, MidpointRounding.AwayFromZero) != 0.00M) {
						// The rounding to two places means differences under half a cent are not
						// posted. This runs after the try, so it also runs when the try stopped
						// part way.
						iTransferNegAdjust = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dcNegAdjust, SAMASTER.WAREHOUSE, sOrderNumber, System.Convert.ToDecimal(sLineNumber), ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT);
					} //if(Math.Round(dcNegAdjust, 2) != 0.00M) 
				} // if (componentCode != "") 

				if (bStandardBuild) {
					bool bFoundNext = false;
					// GT advances to the next assembly detail record; the loop ends when none is
					// left or the record belongs to another assembly.
					SAASSDET.Find(ref bFoundNext, GT, 1);

					if (!bFoundNext) {
						 break;
					} else  {  // check that this is a valid stock code.
						if (SAASSDET.ASS_CODE.Trim() != sStockCode.Trim()) {
							break;
						}
					}
				} else
					curRow++;
			} // while (true) 


			#region BUILD IT

			// Build the assembly
			bFoundStockMaster = false;
			// With all components consumed, the assembly item is found again, since SAMASTER was
			// moved to each component.
			SAMASTER.Clear();
			SAMASTER.CODE = sStockCode;
			SAMASTER.WAREHOUSE = sWarehouse;
			SAMASTER.Find(ref bFoundStockMaster, EQ, (int)Index.IDX_SAMASTER_CODE_WAREHOUSE);

			if (!bFoundStockMaster) {
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode);
				return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
			}


			if (!SAMASTER.TYPE.Equals("N") && !SAMASTER.TYPE.Equals("Q")) {
				sUpdate = "Not a valid stock type on (Assembly) - " + sWarehouse + "/" + sStockCode;
				dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: " + sUpdate);
				return sUpdate;
			}


			iTransferNegAdjust = 0;
			dcNegAdjust = 0.00M;

			try {
				//Write Starts/////////////////////////////
				SAMASTER.Reread();

				// The incoming record carries the summed component cost for the absolute build
				// quantity.
				sUpdate = updateSoextdetBuild(sWarehouse, "", sStockCode.TrimEnd(), sLocation.TrimEnd(), sOrderNumber, sLineNumber, "B", "I", dcAssemblyCost, Math.Abs(dQuantity), sJobNumber, "R");
				decimal dcTempOldAvgCost = SAMASTER.AVERAGE_COST;		
				decimal dcOldLastCost = SAMASTER.LAST_COST;		
				decimal dcOldOnHand = SAMASTER.ON_HAND;
				// Example: components totalling 84 for a build of 7 give a unit cost of 12; a zero
				// build quantity throws here and is reported by the catch.
				decimal dcNewCost = dcAssemblyCost / dQuantity;
				if(SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
					dcNewCost = SAMASTER.AVERAGE_COST;

				NexSAC.CALC_NEW_STOCK_AVG_COST(dQuantity, dcNewCost, ref dcNegAdjust, ref SYSCONT, ref SAMASTER);
				SAMASTER.Save();
				
				// 4.6.3 - don't move stock for a nonstock item
				if(SAMASTER.TYPE != "N") {
					// Finished stock is added to the location quantity with nothing allocated, at
					// SAMASTER.LOCATION.
					sUpdate = updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), dQuantity, dQuantity, 0.00M, false);
				}
				
				Write_Cost_Change(dcTempOldAvgCost, SAMASTER.AVERAGE_COST, dcOldLastCost, SAMASTER.LAST_COST, false);

				//Save Cost Change Record
				if(SAVE_COST_CHANGE) {
					// The assembly is logged as an incoming change at its full quantity and total
					// component cost.
					SACSTCHG.TRAN_TYPE = "SB";
					SACSTCHG.CHG_TYPE = "I";
					SACSTCHG.TRAN_NO = sOrderNumber;
					SACSTCHG.LINE_NO = System.Convert.ToDecimal(sLineNumber);
					SACSTCHG.ON_HAND = dcOldOnHand;
					SACSTCHG.QUANTITY = dQuantity;
					SACSTCHG.COST = dcAssemblyCost;
					SACSTCHG.Save();
				}
				///////Write Ends/////////////////////////////

				SAMASTER.Unlock();

			}catch(Exception ex) {
				dataClass.logTrace.WriteException(ex);
				this.TranUpdateException("ZALROTIX.BuildAssembly2: Ex: " + ex.Message.ToString());
			}

			// post any value differences to P&L
			if(Math.Round(dcNegAdjust, 2, MidpointRounding.AwayFromZero) != 0.00M) {
				// Posts any value difference from the assembly's cost update, as in the component
				// loop.
				iTransferNegAdjust = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dcNegAdjust, SAMASTER.WAREHOUSE, sOrderNumber, System.Convert.ToDecimal(sLineNumber), ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT);
			}
			#endregion BUILD IT

			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.buildAssembly - LogPoint: 59999");
			// "OK" is returned even when a try block above caught an exception; those failures
			// surface only through TranUpdateException.
			return "OK";
		} // BuildAssembly()



		#region DC01.01 DISASSEMBLE COMPONENTS ONLY
		/// <summary>
		/// Moves dcQuantity of a stock item between warehouses. It builds a one-line direct
		/// transfer data set and passes it to the transfer import component. Returns "OK", or an
		/// error message after recording it in dtErrors.
		/// </summary>
		private string transferStock(string sFromWarehouse, string sToWarehouse, string sOrderNo, string sStockCode, string sDescription, decimal dcQuantity) {
			// create a warehouse transfer to move components to the assembly warehouse for order creation
			// The folder of this assembly, from its CodeBase (a file URI).
			string processingFolder = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);

			// The schema is loaded only while the data set has no tables, so it is read from the
			// running assembly's folder on the first call.
			if(dsWarehouseTransfers.Tables.Count.Equals(0)) {
				dsWarehouseTransfers.Clear();
				try {
					dsWarehouseTransfers.ReadXmlSchema(Path.Combine(processingFolder, "WarehouseTransfers.xsd"));
				} catch(Exception) {
					this.AddError(ref dtErrors, "SOIMP171", "Client data error", "WarehouseTransfers.xsd not found" ,"W");
					return "WarehouseTransfers.xsd not found";
				}
			}

			// The import component is initialised once and bWTInitalised remembers success; a
			// failed start is reported and tried again on the next call.
			if(!bWTInitalised) {
				string sRet = direct.Initialise(processingFolder, processingFolder, processingFolder, string.Empty, false);
				if(sRet.CompareTo("OK") != 0) {
					// cant run - not installed
					AddError(ref dtErrors, "SOIMP172", "Client data error", sRet, "W");
					return sRet;
				}
				bWTInitalised = true;
			}

			// Clearing removes rows left from the previous transfer while the schema stays loaded.
			dsWarehouseTransfers.Clear();

			// create a new options rec
			DataRow drOptRec = dsWarehouseTransfers.Tables["OPTIONS"].NewRow();
			drOptRec["TRANSFER_TYPE"] = "D";					// direct transfer
			drOptRec["ALLOCATE_STOCK"] = "Y";
			drOptRec["LOCATIONS_PROVIDED"] = "N";
			drOptRec["BATCHES_PROVIDED"] = "N";
			drOptRec["OVERHEADS_TYPE"] = "N";
			drOptRec["TRANSACTION_TYPE"] = "J"; // journal
			dsWarehouseTransfers.Tables["OPTIONS"].Rows.Add(drOptRec);

			// create a new header and add this rec now (so that we can save the to branch and this rec reference no)
			DataRow drHeadRec = dsWarehouseTransfers.Tables["HEADER"].NewRow();
			drHeadRec["TRANSFER_NO"] = string.Empty; // auto created
			drHeadRec["TO_WAREHOUSE"] = sToWarehouse;
			// SAWHOUSE is shared, so its current record number is saved here and restored after
			// the two branch lookups.
			int iSaveWhouseRec = SAWHOUSE.RECNUM;
			SAWHOUSE.Clear();
			SAWHOUSE.CODE = sToWarehouse;
			SAWHOUSE.Find(ref FOUND, EQ, (int)Index.IDX_SAWHOUSE_CODE);
			drHeadRec["TO_BRANCH"] = SAWHOUSE.BRANCH;
			drHeadRec["REFERENCE"] = sOrderNo;
			drHeadRec["DATE_RAISED"] = DateTime.Today.Date;
			drHeadRec["REQUESTED_BY"] = "WEBIMPORT";
			dsWarehouseTransfers.Tables["HEADER"].Rows.Add(drHeadRec);

			// create new detail record
			DataRow drDetRec = dsWarehouseTransfers.Tables["LINES"].NewRow();
			drDetRec["LINE_NO"] = 1;
			drDetRec["FROM_WAREHOUSE"] = sFromWarehouse;
			SAWHOUSE.Clear();
			SAWHOUSE.CODE = sFromWarehouse;
			SAWHOUSE.Find(ref FOUND, EQ, (int)Index.IDX_SAWHOUSE_CODE);
			drDetRec["FROM_BRANCH"] = SAWHOUSE.BRANCH;
			SAWHOUSE.Clear();
			SAWHOUSE.RECNUM = iSaveWhouseRec;
			SAWHOUSE.Find(ref FOUND, EQ, 0); // EQ on index 0: back to the saved record number
			drDetRec["TRANSFER_NO"] = string.Empty; // auto created
			drDetRec["STOCK_CODE"] = sStockCode;
			drDetRec["DESCRIPTION"] = sDescription;
			drDetRec["DATE_REQUIRED"] = DateTime.Today.Date;
			drDetRec["QTY_REQUESTED"] = dcQuantity;
			// All four quantities are set equal, so the transfer is requested, allocated, sent and
			// received in one step.
			drDetRec["QTY_ALLOCATED"] = dcQuantity;
			drDetRec["QTY_SENT"] = dcQuantity;
			drDetRec["QTY_RECEIVED"] = dcQuantity;
			dsWarehouseTransfers.Tables["LINES"].Rows.Add(drDetRec);

			dsWarehouseTransfers.AcceptChanges();

			// call import()
			DataSet dsErrors = new DataSet();
			byte[] b;
			// Problems come back in dsErrors; the returned bytes are not examined.
			b = direct.Import(dsWarehouseTransfers, ref dsErrors);

			// One error table means a general error, and three tables mean a line error held in
			// the third. Either way only the first row's ErrorMessage is recorded and returned;
			// without that column the method goes on to return "OK".
			if(dsErrors.Tables.Count.Equals(1) && dsErrors.Tables[0].Rows.Count > 0) {
				// general error - assume nothing has been written
				if(dsErrors.Tables[0].Columns.Contains("ErrorMessage")) {
					AddError(ref dtErrors, "SOIMP173", "Client data error", dsErrors.Tables[0].Rows[0]["ErrorMessage"].ToString().Trim(), "W");
					return dsErrors.Tables[0].Rows[0]["ErrorMessage"].ToString().Trim();
				}

			} else if(dsErrors.Tables.Count.Equals(3) && dsErrors.Tables[2].Rows.Count > 0) {
				// line specific error - assume nothing has been written due to stock control options being used
				if(dsErrors.Tables[2].Columns.Contains("ErrorMessage")) {
					AddError(ref dtErrors, "SOIMP173", "Client data error", dsErrors.Tables[2].Rows[0]["ErrorMessage"].ToString().Trim(), "W");
					return dsErrors.Tables[2].Rows[0]["ErrorMessage"].ToString().Trim();
				}
			}

			return "OK";
		}
		#endregion DC01.01 DISASSEMBLE COMPONENTS ONLY
		#endregion CP01.01 COMPONENT PROCESSING NO BACKORDER


	} // ZALROTIX

} // MidaLix
