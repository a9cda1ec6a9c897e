/*
 * Handles the database steps for cancelling a sales order line, deciding whether an existing order
 * may be cancelled and overwritten, finding stock records with a substitute fallback, allocating
 * location and batch stock to SAEXTDET rows, and building assemblies from components. The methods
 * share class-level record objects such as SODETAIL, SOHEADER, ARMASTER, SAMASTER, SASTKLOC and
 * SABATCH. Callers set key fields, call Find, then read or change the same object before Save, so
 * the order of Clear, key assignment, Find and Save decides which record a later step touches.
 * processAssembly chooses between disassembleAssembly and buildAssembly, and buildAssembly may
 * call transferStock and updateStockLevel for each component. Failures come back as message
 * strings, with "OK" for success, or are added to dtErrors through AddError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BridaRex;
using SYCLDMOD;
using GalriZa;
using Brarara;
using AlroRia;
using ETARReceiptsX64;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Database update

        /// <summary>
        /// Marks the line currently held in SODETAIL with STATUS 9 and EDIT_STATUS 11 and saves it.
        /// No Find is done here, so SODETAIL must already be on the line to change.
        /// </summary>
        internal void CancelLineCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelLineCL - LogPoint: 50000");

            SODETAIL.STATUS = 9;
            SODETAIL.EDIT_STATUS = 11.00M;
            SODETAIL.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelLineCL - LogPoint: 59999");
        }

        /// <summary>
        /// Takes the order value off the central debtor's UNRELEASED_ORD total, but only when
        /// SOHEADER.HELD is not "Y". For example, 1000 unreleased with an ORDER_VALUE of 250 leaves
        /// 750. ARMASTER must already be on the order's debtor, because its CENTRAL_DEBTOR picks
        /// the row.
        /// </summary>
        internal void CancelUpdateCentralDebtorCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelUpdateCentralDebtorCL - LogPoint: 50000");

            if (SOHEADER.HELD != "Y")
            {
                // The two values are passed in the order of @Param1 and @Param2.
                dataClass.ExecuteNonQuery("UPDATE ARMASTER SET [UNRELEASED_ORD] = [UNRELEASED_ORD] - @Param1 WHERE [CODE] = @Param2",
                    SOHEADER.ORDER_VALUE,
                    ARMASTER.CENTRAL_DEBTOR);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelUpdateCentralDebtorCL - LogPoint: 59999");
        }
        #endregion

        /// <summary>
        /// Sets ORDER_OK for an order whose header is in SOHEADER. A STATUS other than 9 sets
        /// DONE_BEFORE, and then only OVERWRITE_SO lets the order be cancelled. With STATUS 9,
        /// DONE_BEFORE is false and ORDER_OK takes whatever value CAN_CANCEL already holds, because
        /// this path does not assign it. With STATUS 6 and OVERWRITE_SO set, CAN_CANCEL becomes
        /// false, CANCEL_ERROR_STATUS becomes 6 and ORDER_OK is false. Without OVERWRITE_SO,
        /// ORDER_OK is false for every status except 9.
        /// </summary>
        internal void CheckToCancelOrder()
		{
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckToCancelOrder - LogPoint: 50000");

			DONE_BEFORE = SOHEADER.STATUS != 9;

			if (DONE_BEFORE && OVERWRITE_SO)
			{
				// STATUS 9 cannot reach this point because DONE_BEFORE already excludes it, so in
				// practice this rejects STATUS 6.
				CAN_CANCEL = SOHEADER.STATUS != 6 && SOHEADER.STATUS != 9;
                if (!CAN_CANCEL) CANCEL_ERROR_STATUS = Convert.ToInt32(SOHEADER.STATUS);

				if (CAN_CANCEL)
				{
                    try
                    {//set active status on soheader
                        SqlParameter[] sqlParams ={ new SqlParameter("@Param", SqlDbType.VarChar, 10) };
                        sqlParams[0].Value = SOHEADER.ORDER_NO;

                        // The WHERE clause only matches a header whose ACTIVE is not yet 'Y', so
                        // the update also works as a claim on the order. A result of zero rows
                        // means the flag was already set or no matching order exists, and this is
                        // reported as SOIMP308 to stop the cancel.
                        if (dataClass.ExecuteNonQueryNoTA("UPDATE SOHEADER SET [ACTIVE] = 'Y' WHERE [ORDER_NO] = @Param AND [ACTIVE] <> 'Y'", sqlParams) <= 0)
                        {
                            AddError(ref dtErrors, "SOIMP308", "Client data error", "Order maybe currently been accessed by another user/process", "E");
                            CAN_CANCEL = false;
                        }
                     }
                    catch (Exception ex)
                    {
                        // Any failure while claiming the order blocks the cancel and is logged and
                        // recorded as SOIMP309 with the exception message.
                        CAN_CANCEL = false;
                        dataClass.logTrace.WriteException(ex);
                        AddError(
                            ref dtErrors,
                            "SOIMP309",
                            "System error",
                            "MidaLix.ZALROTIX.CheckToCancelOrder: Ex: " + ex.Message,
                            "E");
                    }
                }
				// Checked again so that a failed claim in the block above also stops CancelOrder.
				if (CAN_CANCEL)
				{
                    CancelOrder();

					// Moves ARMASTER to the header's debtor when it holds a different code, so
					// later steps work on this order's debtor.
					if (!ARMASTER.CODE.Trim().Equals(SOHEADER.DEBTOR.Trim()))
					{
						ARMASTER.Clear();
						ARMASTER.CODE = SOHEADER.DEBTOR.Trim();
						ARMASTER.Find(ref FOUND, EQ, 1);
					}

					// Clearing DONE_BEFORE makes ORDER_OK true below, since CAN_CANCEL is true
					// here.
					DONE_BEFORE = false;
				}
			}

            ORDER_OK = !DONE_BEFORE && CAN_CANCEL;   
                 
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CheckToCancelOrder - LogPoint: 59999");
		}
	
		/// <summary>
		/// Finds SAMASTER for READ_ITEM, keyed also by LINE_WAREHOUSE when MULTI_WAREHOUSE is set.
		/// If that fails and sSubstitute is not blank, it tries the substitute. On a hit, READ_ITEM
		/// becomes the substitute and SUBSTITUTED_ITEM keeps the first code. For example, READ_ITEM
		/// "A1" not found and substitute "B2" found give READ_ITEM "B2" and SUBSTITUTED_ITEM "A1".
		/// If neither is found, FOUND is false and READ_ITEM is unchanged. READ_ITEM gets the
		/// untrimmed substitute, even though the lookup used the trimmed one.
		/// </summary>
		internal void FindStockRecord(string sSubstitute)
		{	
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindStockRecord - LogPoint: 50000");

			// Reset first so that a substitution from an earlier line does not carry over.
			SUBSTITUTED_ITEM = string.Empty;

            // For a component with a non-blank assembly warehouse, LINE_WAREHOUSE itself is
            // overwritten, so code that runs after this call sees the assembly warehouse too.
            if (bComponent && !sAssemblyWarehouse.Trim().Equals(string.Empty)) LINE_WAREHOUSE = sAssemblyWarehouse;

			SAMASTER.Clear();
			SAMASTER.CODE = READ_ITEM.Trim();

			if (MULTI_WAREHOUSE)
				SAMASTER.WAREHOUSE = LINE_WAREHOUSE.Trim();

			SAMASTER.Find(ref FOUND, EQ, 1);
			
			if (!FOUND && !sSubstitute.Trim().Equals(string.Empty))
			{
				SAMASTER.Clear();
				SAMASTER.CODE = sSubstitute.Trim();

				if (MULTI_WAREHOUSE)
					SAMASTER.WAREHOUSE = LINE_WAREHOUSE.Trim();

				SAMASTER.Find(ref FOUND, EQ, 1);

				if (FOUND)
				{
					SUBSTITUTED_ITEM = READ_ITEM;
					READ_ITEM = sSubstitute;
				}
			}

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindStockRecord - LogPoint: 59999");
		}
        #region Sub-routines

        /// <summary>
        /// Writes one SAEXTDET allocation row for the current SASTKLOC location and SABATCH batch
        /// against the line in SODETAIL, then raises both allocation counters and lowers BL_QTY by
        /// what was allocated. SAMASTER, SASTKLOC, SABATCH and SODETAIL must already be on the
        /// right records.
        /// </summary>
        internal void CreateExtDetCL()
		{
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetCL - LogPoint: 50000");

			// SALOCMAS is looked up only to supply PICK_SEQ. FOUND is not checked.
			SALOCMAS.Clear();

			if (MULTI_WAREHOUSE)
				SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;

			SALOCMAS.LOCATION = SASTKLOC.LOCATION;

			SALOCMAS.Find(ref FOUND, EQ, 1);
			
			SAEXTDET.Clear();

		    SAEXTDET.TYPE = "D";
		    SAEXTDET.TRAN_TYPE = "O";
		    SAEXTDET.IN_OUT = "O";
		    SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
		    SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
		    SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
		    // The post-increment gives each row written for the same line its own sub line number.
		    // Where BL_SUB_LINE starts is up to the caller.
		    SAEXTDET.SUB_LINE = BL_SUB_LINE;
		    BL_SUB_LINE++;

			if (MULTI_WAREHOUSE)
				SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;

			SAEXTDET.STOCK_CODE = SAMASTER.CODE;
		    SAEXTDET.BATCH = SABATCH.BATCH;
		    SAEXTDET.LOCATION = SASTKLOC.LOCATION;
		    // Allocates the smallest of the location's free stock, the batch's available stock and
		    // the quantity still needed. For example, QUANTITY 50 with ALLOCATED 20 leaves 30
		    // free; batch AVAILABLE 25 and BL_QTY 40 then give 25.
		    SAEXTDET.QUANTITY = Math.Min(Math.Min(SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED, SABATCH.AVAILABLE), BL_QTY);
		    SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
		    SAEXTDET.DUPLICATED = "R";
		    SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
		    SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

			// Cost is set only when both the batch cost and the quantity are non-zero. A zero
			// COSTING_UNIT gives a cost of 0. Otherwise SABATCH.COST is read per COSTING_UNIT: a
			// cost of 12 per 10 units for 25 units gives 12 / 10 * 25 = 30.
			if (!SABATCH.COST.Equals(0.00M) && !SAEXTDET.QUANTITY.Equals(0.00M))
			{
				if (SAMASTER.COSTING_UNIT == 0)
				{
					SAEXTDET.COST = 0.00M;
				}
				else
				{
					SAEXTDET.COST = SABATCH.COST / SAMASTER.COSTING_UNIT * SAEXTDET.QUANTITY;
				}
			}

		    SAEXTDET.EDIT_STATUS = 11.00M;
		    SAEXTDET.OPERATOR = READ_OPERATOR;
		    SAEXTDET.Save();

			// The location's and the batch's allocations move by exactly the quantity saved on the
			// row. The SABATCH changes stay in the buffer, because no Save is called on SABATCH in
			// this method.
			SASTKLOC.ALLOCATED = SASTKLOC.ALLOCATED + SAEXTDET.QUANTITY;
			SASTKLOC.Save();

			SABATCH.ALLOCATED = SABATCH.ALLOCATED + SAEXTDET.QUANTITY;
			SABATCH.AVAILABLE = SABATCH.AVAILABLE - SAEXTDET.QUANTITY;
            SABATCH.LAST_DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;

			// Continuing the example, BL_QTY falls from 40 to 15 and BL_COST grows by this row's
			// cost.
			BL_QTY -= SAEXTDET.QUANTITY;
			BL_COST = SAEXTDET.COST + BL_COST;

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetCL - LogPoint: 59999");
		}

		/// <summary>
		/// Returns true only when the date part of OrderDate is after today. An order dated
		/// tomorrow gives true, while today or any earlier day gives false, whatever the time of
		/// day.
		/// </summary>
		internal bool ForwardOrder(DateTime OrderDate) {

            DateTime s = OrderDate.Date;
            if (s.CompareTo(DateTime.Today.Date) > 0)
            {
			    return  true;
		    }
		    else
            {
                return false;
		    }
		}

        /// <summary>
        /// Works on the line held in SODETAIL. It first finds SAMASTER on the line's item and
        /// warehouse so that its LOCATION can be passed on. It then disassembles the line's
        /// QUANTITY, or builds the ordered quantity minus the backorder quantity; for example, 10
        /// ordered with 3 on backorder builds 7. It returns the string from the chosen routine.
        /// </summary>
        private string processAssembly(bool bDisassemble)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processAssembly - LogPoint: 50000");

            string sStockCode = SODETAIL.ITEM.TrimEnd();
            string sWarehouse = SODETAIL.WAREHOUSE.TrimEnd();
            string sLineNumber = string.Empty;

            // Reset because buildAssembly adds each component's cost into this field.
            dcAssemblyCost = 0.00M;

            SAMASTER.Clear();
            SAMASTER.CODE = sStockCode;
            SAMASTER.WAREHOUSE = sWarehouse;
            SAMASTER.Find(ref FOUND, EQ, 1);

            if (bDisassemble)
            {
                // The record number is kept so SODETAIL can be found again by RECNUM with index 0
                // afterwards, giving the caller the same line whatever disassembleAssembly did to
                // the buffer.
                int iRecnum = Convert.ToInt32(SODETAIL.RECNUM);

                sLineNumber = disassembleAssembly(SODETAIL.WAREHOUSE.TrimEnd(),
                    SODETAIL.ITEM.TrimEnd(),
                    SAMASTER.LOCATION.TrimEnd(),
                    SODETAIL.ORDER_NO.TrimEnd(),
                    SODETAIL.LINE_NO.ToString(),
                    SODETAIL.QUANTITY,
                    SOHEADER.JOB_NO);

                SODETAIL.Clear();
                SODETAIL.RECNUM = iRecnum;
                SODETAIL.Find(ref FOUND, EQ, 0);
            }
            else
            {
                sLineNumber = buildAssembly(SODETAIL.WAREHOUSE.TrimEnd(),
                    SODETAIL.ITEM.TrimEnd(),
                    SAMASTER.LOCATION.TrimEnd(),
                    SODETAIL.ORDER_NO.TrimEnd(),
                    SODETAIL.LINE_NO.ToString(),
                    READ_ORD_QTY - READ_BO_QTY,
                    SOHEADER.JOB_NO);
            }

            // Building and disassembling move SAMASTER onto component records, so it is found
            // again on the line's own item before returning.
            SAMASTER.Clear();
            SAMASTER.CODE = sStockCode;
            SAMASTER.WAREHOUSE = sWarehouse;
            SAMASTER.Find(ref FOUND, EQ, 1);

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.processAssembly - LogPoint: 59999");
            return sLineNumber;

           
        }
        
        /// <summary>
        /// Adds the on-hand and allocated changes to the SASTKLOC row for this warehouse and stock
        /// code, a blank batch and SAMASTER.LOCATION. SAMASTER must therefore already be on the
        /// item being changed. It tries one SQL UPDATE first. Only when no row matches does it find
        /// the record, add the changes to its stored values, or to zero if it is absent, and save.
        /// For example, QUANTITY 100 and ALLOCATED 5 with changes of -4 and 0 become 96 and 5. It
        /// returns "OK" on every path.
        /// </summary>
        private string updateStockLevel(string sWarehouse, string sStockCode, decimal dOnHandQuantity,
                                        decimal dAvailableQuantity, decimal dAllocatedQuantity, bool bComponent)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockLevel - LogPoint: 50000");
         
            decimal dAllocated = 0.00M;
            bool bFound = false;

            // sSQLUpdate is a shared builder, so setting its length to zero drops text left by
            // earlier calls.
            sSQLUpdate.Length = 0;
            sSQLUpdate.Append("UPDATE SASTKLOC SET ");
            sSQLUpdate.Append("[ALLOCATED] = [ALLOCATED] + @Param1, [QUANTITY] = [QUANTITY] + @Param2 ");
            sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [STOCK_CODE] = @Param4 AND [BATCH] = '' AND [LOCATION] = @Param5");
   

            int iRows = dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), dAllocatedQuantity, 
                dOnHandQuantity, 
                sWarehouse,
                sStockCode,
                SAMASTER.LOCATION);

            // One or more matched rows means the change is already stored, and the record-level
            // fallback below is skipped.
            if (iRows != 0) return "OK";

            decimal dSaved = 0.00M;

            SASTKLOC.Clear();
            SASTKLOC.WAREHOUSE = sWarehouse;                
            SASTKLOC.STOCK_CODE = sStockCode;
            SASTKLOC.BATCH = "";
            SASTKLOC.LOCATION = SAMASTER.LOCATION;
            SASTKLOC.Find(ref bFound, EQ, 1);

            if (bFound)
            {
                // Reread makes the added amounts build on the row's latest stored values, not on
                // what the buffer held.
                SASTKLOC.Reread();
                dSaved = SASTKLOC.QUANTITY;
                dAllocated = SASTKLOC.ALLOCATED; 
            }
            else
            {
                dSaved = 0.00M;
                dAllocated = 0.00M;
            }

            dSaved += dOnHandQuantity;
            dAllocated += dAllocatedQuantity;

            SASTKLOC.QUANTITY = dSaved;
            SASTKLOC.ALLOCATED = dAllocated;
            SASTKLOC.Save();

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateStockLevel - LogPoint: 59999");

            return "OK";          
        }

        /// <summary>
        /// Builds dQuantity of assembly sStockCode in sWarehouse. Components come from SAASSDET
        /// rows for the assembly when bStandardBuild is set. Otherwise they come from the DETAIL
        /// rows of importDataSet that follow detailRecordInProcess with LINE_TYPE "C". Each
        /// component is costed, written through updateSoextdetBuild as an "O" movement and taken
        /// out of stock. Its cost adds to dcAssemblyCost, which then becomes the cost of the
        /// assembly's "I" movement. The method returns a message at the first missing component or
        /// invalid stock type, otherwise "OK".
        /// </summary>
        private string buildAssembly(string sWarehouse, string sStockCode, string sLocation, string sOrderNumber, 
                                     string sLineNumber, decimal dQuantity, string sJobNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.buildAssembly - LogPoint: 50000");

            string sCode = string.Empty;
            string sWrhs = string.Empty;
            string sSourceLineNumber = string.Empty;

            decimal dcQuantity = 0.00M;
            decimal dCost = 0.00M;

            string sReturn = string.Empty;

            // i is a local copy, so detailRecordInProcess itself is not advanced here.
            int i = detailRecordInProcess;

            if (bStandardBuild)
            {
                SAASSDET.Clear();
                SAASSDET.ASS_CODE = sStockCode;
                bool bFound = false;
                // A GE search lands on the first row at or after the code, so the ASS_CODE
                // comparison below is what rejects an assembly with no rows of its own.
                SAASSDET.Find(ref bFound, GE, 1);

                if (!bFound)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: No components found");
                    return "No Components found";
                }

                if (!SAASSDET.ASS_CODE.Trim().Equals(sStockCode.Trim()))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: No components found");
                    return "No Components found";
                }
            }


            while (true)
            {
                if (bStandardBuild)
                {   //standard assembly build objects
                    // Only "S" rows give a component. Other rows leave sCode empty, are skipped by
                    // the check below, and still advance the loop. The code is the first 25
                    // characters of LINE_DESCRIP, trimmed.
                    if (SAASSDET.LINE_TYPE.Trim().Equals("S"))
                    {
                        sWrhs = sWarehouse;
                        sCode = (SAASSDET.LINE_DESCRIP.Trim().Length > 25
                                                   ? SAASSDET.LINE_DESCRIP.Substring(0, 25).Trim()
                                                   : SAASSDET.LINE_DESCRIP.Trim());
                        sSourceLineNumber = "0";

                        // A FIXED_OH of "Y" takes QTY as it is, whatever the build size. Otherwise
                        // QTY is per assembly: 2 per unit for a build of 5 uses 10.
                        if (SAASSDET.FIXED_OH.Trim().Equals("Y")) {
                            dcQuantity = SAASSDET.QTY;
                        }
                        else
                        { 
                            dcQuantity = SAASSDET.QTY * dQuantity;
                        }


                    }
                    else
                    {
                        sCode = string.Empty;
                    }
                }

                else
                {   //assembly build object
                    // The loop stops at the end of the table or at the first row that is not "C",
                    // so only components directly after the current row belong to this build.
                    if(i >= importDataSet.Tables["DETAIL"].Rows.Count)
                    {
                        break;
                    }

                    if(!importDataSet.Tables["DETAIL"].Rows[i]["LINE_TYPE"].ToString().ToUpper().Trim().Equals("C"))
                    {
                        break;
                    }

                    sCode = importDataSet.Tables["DETAIL"].Rows[i]["ITEM"].ToString().ToUpper().TrimEnd();
                    sWrhs = importDataSet.Tables["DETAIL"].Rows[i]["WAREHOUSE"].ToString().ToUpper().TrimEnd();                    
                    try
                    {
                        // A quantity that cannot be converted counts as 0 rather than ending the
                        // build.
                        dcQuantity = Convert.ToDecimal(importDataSet.Tables["DETAIL"].Rows[i]["QUANTITY"].ToString());
                    }
                    catch 
                    {
                        dcQuantity = 0.00M;
                    }
                    sSourceLineNumber = importDataSet.Tables["DETAIL"].Rows[i]["LINE_NUMBER"].ToString().TrimEnd();


                    // A component held in another warehouse is first moved into the build
                    // warehouse by transferStock and is then treated as stock in sWarehouse. The
                    // transfer's result is stored in the class field sReturn, not in the local
                    // variable.
                    if(!sWrhs.Trim().Equals(sWarehouse.Trim()))
                    {
                        this.sReturn = transferStock(sWrhs, sWarehouse, sOrderNumber, sCode, importDataSet.Tables["DETAIL"].Rows[i]["DESCRIPTION"].ToString().Trim(), dcQuantity);
                        sWrhs = sWarehouse;
                    }
                }
 
                if(!sCode.Equals(string.Empty))
                {
                    SAMASTER.Clear();
                    SAMASTER.CODE = sCode;
                    SAMASTER.WAREHOUSE = sWrhs;
                    bool bFound = false;

                    SAMASTER.Find(ref bFound, EQ, 1);
                    if (!bFound)
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: Component " + sCode + " not found");
                        return "Component " + sCode + " not found";
                    }

                    // Only stock types "N" and "Q" may take part. Any other type ends the build
                    // with a message.
                    if(!(SAMASTER.TYPE == "N" || SAMASTER.TYPE == "Q"))
                    {
                        sReturn = "Not a valid stock type on - " + sWrhs + "/" + sCode;
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: " + sReturn);
                        return sReturn;
                    }

                    decimal dNegQty = 0.00M;

                    try
                    {        
                        SAMASTER.Reread();

                        // The cost per COSTING_UNIT is the standard cost when SO_COST is "S",
                        // otherwise the average cost, times the absolute quantity. For example, an
                        // average of 40 per 10 units for 3 units gives 12.
                        if (SYSCONT.SO_COST == "S")
                            dCost = SAMASTER.STANDARD_COST/SAMASTER.COSTING_UNIT*Math.Abs(dcQuantity);
                        else
                            dCost = SAMASTER.AVERAGE_COST/SAMASTER.COSTING_UNIT*Math.Abs(dcQuantity);


                        dcAssemblyCost += dCost;

                        // The last argument is "B" for type "N" and "R" otherwise. The component's
                        // source line number goes with the movement.
                        sReturn = updateSoextdetBuild(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), sCode.TrimEnd(), 
                            SAMASTER.LOCATION,sOrderNumber, sSourceLineNumber.TrimEnd(), "B", "O", dCost,
                            Math.Abs(dcQuantity), 
                            sJobNumber, 
                            SAMASTER.TYPE.Equals("N") ? "B" : "R");

                        // The costs and on-hand quantity are captured before averaging, for
                        // Write_Cost_Change and the SACSTCHG record below.
                        decimal dLastAverPrice = SAMASTER.AVERAGE_COST;
                        decimal dLastPrice = SAMASTER.LAST_COST;
                        decimal dInitialOnHand = SAMASTER.ON_HAND;

                        decimal dcItemCost = dCost / dcQuantity;

                        // Under standard costing, a "Q" item with ALLOC_METHOD "A" is averaged at
                        // its own average cost rather than at dCost per unit.
                        if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A")) dcItemCost = SAMASTER.AVERAGE_COST;
                        
                        // The downward averaging call may report a quantity in dNegQty, which is
                        // handled after this try block.
                        NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(dcQuantity, 
                            dcItemCost, ref dNegQty, 
                            ref SYSCONT, 
                            ref SAMASTER);

                        if (SAMASTER.TYPE != "N")
                        {
                            //update financial stock quantities
                            bool bFuture = false;
                            // A movement counts as future only when the calendar period is in use
                            // and CLNDR_SA_FUT is set. If the YEAR_PERIOD column exists, it must
                            // also differ from year * 100 + period; for example, year 24 and
                            // period 3 give 2403.
                            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                            {
                                bFuture = sysCalendarModule.CLNDR_SA_FUT;
                                if(bFuture)
                                    if (SAMASTER.Ordinal("YEAR_PERIOD") != -1)
                                        bFuture = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("YEAR_PERIOD")]) != 
                                            (sysCalendarModule.CLENDAR_SA_FIN_YEAR * 100 + sysCalendarModule.CLENDAR_SA_PERIOD);
                            }
                                
                            if (bFuture)
                            {
                                // Ordinal returns -1 for a missing column, so FUT_COMP_QTY is
                                // updated only where the table has it.
                                if (SAMASTER.Ordinal("FUT_COMP_QTY") != -1)
                                {
                                    decimal val = Convert.ToDecimal(SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")]) + dcQuantity;
                                    SAMASTER[SAMASTER.Ordinal("FUT_COMP_QTY")] = val;
                                }
                            }
                            else
                            {
                                SAMASTER.MTD_COMP_QTY = SAMASTER.MTD_COMP_QTY + dcQuantity;
                                SAMASTER.YTD_COMP_QTY = SAMASTER.YTD_COMP_QTY + dcQuantity;
                            }                                                     
                        }

                        // SAMASTER is saved before updateStockLevel, which reads SAMASTER.LOCATION
                        // for its key.
                        SAMASTER.Save();

                        if (SAMASTER.TYPE != "N")
                        { //update on hand quantity
                            // Using 3 units passes -3 for on-hand and leaves the allocated
                            // quantity unchanged.
                            sReturn = updateStockLevel(sWrhs.TrimEnd(), sCode.TrimEnd(), (dcQuantity * -1), (dcQuantity * -1), 0.00M, true);
                        }

                        Write_Cost_Change(dLastAverPrice, SAMASTER.AVERAGE_COST, dLastPrice,
                                    SAMASTER.LAST_COST, false);
                        if (SAVE_COST_CHANGE)
                        {
                            // The component's cost change is recorded as "SB"/"O" with negative
                            // quantity and cost, on the assembly line's number. sLineNumber must
                            // hold a number.
                            SACSTCHG.TRAN_TYPE = "SB";
                            SACSTCHG.CHG_TYPE = "O";
                            SACSTCHG.TRAN_NO = sOrderNumber;
                            SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
                            SACSTCHG.ON_HAND = dInitialOnHand;
                            SACSTCHG.QUANTITY = (dcQuantity * -1);
                            SACSTCHG.COST = (dCost * -1);
                            SACSTCHG.Save();
                        }
                        
                        SAMASTER.Unlock();
                    }
                    catch (Exception ex)
                    {
                        // Any failure in this block is logged and passed to TranUpdateException,
                        // and the loop goes on to the negative-quantity check.
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.BuildAssembly1: Ex: " + ex.Message.ToString());
                    }

                    // The quantity is rounded to 2 places away from zero, so 0.004 skips the
                    // adjustment while 0.005 becomes 0.01 and triggers it.
                    if (Math.Round(dNegQty, 2, MidpointRounding.AwayFromZero) != 0.00M)
                    {
                        int iRowCount = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dNegQty,
                            SAMASTER.WAREHOUSE, sOrderNumber,
                            Convert.ToDecimal(sLineNumber),
                            ref SYSCONT, ref SYSDEFLT, ref SAMASTER,
                            ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
                    }
                }

                // Standard builds move to the next SAASSDET row and stop at the end or at a row
                // for another assembly. Import builds move to the next DETAIL row.
                if(bStandardBuild)
                {   //stand build get next record
                    bool bFound = false;

                    SAASSDET.Find(ref bFound, GT, 1);

                    if (!bFound)
                    {
                        break;
                    }

                    if(!SAASSDET.ASS_CODE.Trim().Equals(sStockCode.Trim()))
                    {
                        break;
                    }
                }

                else i++;

            }


            // SAMASTER is found again on the assembly, which must exist and be of type "N" or "Q",
            // before its receipt is posted.
            bool bFound2 = false;

			SAMASTER.Clear();
            SAMASTER.CODE = sStockCode;
			SAMASTER.WAREHOUSE = sWarehouse;

			SAMASTER.Find(ref bFound2, EQ, 1);
			if (!bFound2)
			{
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode);
                return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
			}

            if(!(SAMASTER.TYPE == "N" || SAMASTER.TYPE == "Q"))
            {
                sReturn = "Not a valid stock type on (Assembly) - " + sWarehouse + "/" + sStockCode;
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.BuildAssembly: " + sReturn);
                return sReturn;
            }

            decimal dNegPriceQty = 0.00M;

            try
            {
                SAMASTER.Reread();

                // The assembly's "I" movement carries the total component cost and a blank parent
                // code.
                sReturn = updateSoextdetBuild(sWarehouse, 
                                              "", 
                                              sStockCode.TrimEnd(), 
                                              sLocation.TrimEnd(), 
                                              sOrderNumber, 
                                              sLineNumber, 
                                              "B", 
                                              "I", 
                                              dcAssemblyCost,
                                              Math.Abs(dQuantity),
                                              sJobNumber, 
                                              "R");

                decimal dLastAveragePrice = SAMASTER.AVERAGE_COST;
                decimal dLastPrice = SAMASTER.LAST_COST;
                decimal dInitialOnHand = SAMASTER.ON_HAND;

                // The unit cost is the total over the build quantity; for example, 120 for 10
                // units gives 12.
                decimal dcItemCost = dcAssemblyCost / dQuantity;

                if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A")) dcItemCost = SAMASTER.AVERAGE_COST;
                
                NexSAC.CALC_NEW_STOCK_AVG_COST(dQuantity,
                                                dcItemCost,
                                                ref dNegPriceQty,
                                                ref SYSCONT,
                                                ref SAMASTER);
				 
                SAMASTER.Save();

                if (SAMASTER.TYPE != "N")
                { //update on hand quantity
                    // The assembly gains the built quantity on hand, mirroring the negative
                    // amounts passed for components.
                    sReturn = updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), dQuantity, dQuantity, 0.00M, false);
                }

                Write_Cost_Change(dLastAveragePrice, SAMASTER.AVERAGE_COST, dLastPrice,
                                                                SAMASTER.LAST_COST, false);

				// Recorded as "SB"/"I" with positive quantity and the total component cost.
				if(SAVE_COST_CHANGE)
				{
					SACSTCHG.TRAN_TYPE = "SB";
					SACSTCHG.CHG_TYPE = "I";
					SACSTCHG.TRAN_NO = sOrderNumber;
					SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
					SACSTCHG.ON_HAND = dInitialOnHand;
					SACSTCHG.QUANTITY = dQuantity;
					SACSTCHG.COST = dcAssemblyCost;
					SACSTCHG.Save();
				}

                SAMASTER.Unlock();
            }

            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.BuildAssembly2: Ex: " + ex.Message.ToString());
            }

            // The same rounding rule as for components decides whether the negative-stock
            // adjustment runs.
            if (Math.Round(dNegPriceQty, 2, MidpointRounding.AwayFromZero) != 0.00M)
            {
				int iRowCount = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dNegPriceQty, 
                                                                                                    SAMASTER.WAREHOUSE , sOrderNumber,
                                                                                                    Convert.ToDecimal(sLineNumber),
                                                                                                    ref SYSCONT, ref SYSDEFLT, ref SAMASTER, 
                                                                                                    ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT, sysCalendarModule);
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.buildAssembly - LogPoint: 59999");

            // "OK" is also returned after either catch block has run. Those errors reach only
            // TranUpdateException.
            return "OK";
        }     

        /// <summary>
        /// Posts a one-line warehouse transfer of dcQuantity from sFromWarehouse to sToWarehouse
        /// through direct.Import. The schema is loaded from WarehouseTransfers.xsd beside the
        /// running assembly, but only while dsWarehouseTransfers has no tables. direct is
        /// initialised once and bWTInitalised is set after that. It returns "OK" or the first error
        /// message, which is also added to dtErrors with severity "W".
        /// </summary>
        private string transferStock(string sFromWarehouse, string sToWarehouse, string sOrderNo,
                                     string sStockCode, string sDescription, decimal dcQuantity)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            String executablePath = assembly.CodeBase;       
            executablePath = executablePath.Normalize();
            executablePath = executablePath.Substring(0, executablePath.LastIndexOf('/') + 1).Remove(0, 8);

            if (dsWarehouseTransfers.Tables.Count.Equals(0))
            {
                dsWarehouseTransfers.Clear();

                try
                {
                    dsWarehouseTransfers.ReadXmlSchema(Path.Combine(executablePath, "WarehouseTransfers.xsd"));
                }

                catch (System.Exception)
                {
                    AddError(ref dtErrors, "SOIMP171", "Client data error", "WarehouseTransfers.xsd not found", "W");
                    return "WarehouseTransfers.xsd not found";
                }
            }

            if(!bWTInitalised)
            {
                string sReturn = direct.Initialise(executablePath, executablePath, executablePath, string.Empty, false);

                if (sReturn.CompareTo("OK") != 0)
                {
                    AddError(ref dtErrors, "SOIMP172", "Client data error", sReturn, "W");
                    return sReturn;
                }

                bWTInitalised = true;
            }


            // Clear empties the rows left by the previous transfer but keeps the loaded schema.
            dsWarehouseTransfers.Clear();
            DataRow drOption = dsWarehouseTransfers.Tables["OPTIONS"].NewRow();
            drOption["TRANSFER_TYPE"] = "D";
            drOption["ALLOCATE_STOCK"] = "Y";
            drOption["LOCATIONS_PROVIDED"] = "N";
            drOption["BATCHES_PROVIDED"] = "N";
            drOption["OVERHEADS_TYPE"] = "N";
            drOption["TRANSACTION_TYPE"] = "J";
            dsWarehouseTransfers.Tables["OPTIONS"].Rows.Add(drOption);


            DataRow drHeader = dsWarehouseTransfers.Tables["HEADER"].NewRow();
            drHeader["TRANSFER_NO"] = string.Empty;
            drHeader["TO_WAREHOUSE"] = sToWarehouse;
            // The SAWHOUSE record number is kept so that, after the to and from branches are
            // looked up, the buffer can be returned to its earlier warehouse by RECNUM. FOUND is
            // not checked on these lookups.
            int iRecnumWhs = SAWHOUSE.RECNUM;
            SAWHOUSE.Clear();
            SAWHOUSE.CODE = sToWarehouse;
            SAWHOUSE.Find(ref FOUND, EQ, 1);
            drHeader["TO_BRANCH"] = SAWHOUSE.BRANCH;
            drHeader["REFERENCE"] = sOrderNo;
            drHeader["DATE_RAISED"] = DateTime.Today.Date;
            drHeader["REQUESTED_BY"] = READ_CREATED_BY;
            dsWarehouseTransfers.Tables["HEADER"].Rows.Add(drHeader);


            DataRow drLine = dsWarehouseTransfers.Tables["LINES"].NewRow();
            drLine["LINE_NO"] = 1;
            drLine["FROM_WAREHOUSE"] = sFromWarehouse;			
            SAWHOUSE.Clear();
            SAWHOUSE.CODE = sFromWarehouse;
            SAWHOUSE.Find(ref FOUND, EQ, 1);
            drLine["FROM_BRANCH"] = SAWHOUSE.BRANCH;
            SAWHOUSE.Clear();
            SAWHOUSE.RECNUM = iRecnumWhs;
            SAWHOUSE.Find(ref FOUND, EQ, 0);
            drLine["TRANSFER_NO"] = string.Empty;
            drLine["STOCK_CODE"] = sStockCode;
            drLine["DESCRIPTION"] = sDescription;
            drLine["DATE_REQUIRED"] = DateTime.Today.Date;
            // The requested, allocated, sent and received quantities all equal dcQuantity.
            drLine["QTY_REQUESTED"] = dcQuantity;
            drLine["QTY_ALLOCATED"] = dcQuantity;
            drLine["QTY_SENT"] = dcQuantity;
            drLine["QTY_RECEIVED"] = dcQuantity;
            dsWarehouseTransfers.Tables["LINES"].Rows.Add(drLine);
            // Marks every added row as unchanged before the import.
            dsWarehouseTransfers.AcceptChanges();


            DataSet dsError = new DataSet();
            byte[] bResults = direct.Import(dsWarehouseTransfers, ref dsError);

            // With one error table, its first row's ErrorMessage is returned. With three tables,
            // the third table's first row is used. Any other shape, or a table without an
            // ErrorMessage column, ends in "OK".
            if (dsError.Tables.Count.Equals(1) && dsError.Tables[0].Rows.Count > 0)
            {
                if (dsError.Tables[0].Columns.Contains("ErrorMessage"))
                {
                    AddError(ref dtErrors, "SOIMP173", "Client data error", dsError.Tables[0].Rows[0]["ErrorMessage"].ToString().Trim(), "W");
                    return dsError.Tables[0].Rows[0]["ErrorMessage"].ToString().Trim();
                }
            }
            
            else if (dsError.Tables.Count.Equals(3) && dsError.Tables[2].Rows.Count > 0)
            {
                if (dsError.Tables[2].Columns.Contains("ErrorMessage"))
                {
                    AddError(ref dtErrors, "SOIMP173", "Client data error", dsError.Tables[2].Rows[0]["ErrorMessage"].ToString().Trim(), "W");
                    return dsError.Tables[2].Rows[0]["ErrorMessage"].ToString().Trim();
                }
            }

            return "OK";
        }        
        #endregion
    }
}
