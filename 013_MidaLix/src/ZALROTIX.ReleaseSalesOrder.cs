/*
 * Reverses assembly builds on sales order lines and opens and closes the tables that order release
 * and cancellation work on. disassembleAssembly walks the component lines (L_TYPE "C") that follow
 * a parent line in SODETAIL. For each component it recosts the stock item, adds its cost to the
 * shared field dcAssemblyCost and posts the movement. It then takes the parent item out at that
 * summed cost. updateSoextdetBuild writes one SAEXTDET and one SATRANS row per movement, while the
 * other methods open and close table sets, load an order into in-memory tables, or store release
 * options before delegating to ReleaseSalesOrder_Internal.
 */
using BridaRex;
using System;
using System.Data;


namespace MidaLix
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// SODETAIL must already sit on the parent line when this is called: dLineNo is read from
        /// the current record and each component is found with a GT search from there.
        /// dcAssemblyCost is only added to here and never reset, so whatever it holds on entry is
        /// part of the parent's cost.
        /// </summary>
        private string disassembleAssembly(string sWarehouse, string sStockCode, string sLocation, string sOrderNumber, string sLineNumber, decimal dQuantity, string sJobNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.disassembleAssembly - LogPoint: 50000");

            string sCompCode = string.Empty;
            string sCompWarehouse = string.Empty;
            decimal dCompQty;
            dCompQty = 0;
            decimal dCompCost;
            dCompCost = 0;
            decimal dLineNo;

            // Get order number/line number of the parent (A/B/C)
            dLineNo = SODETAIL.LINE_NO;
            // Holds the current component's own line number; only the OVERWRITE_SO delete uses it,
            // while cost-change rows use the parent's sLineNumber.
            decimal lineNumber;
            lineNumber = 0;

            string sErrMsg = string.Empty;

            #region Find components & assemblies and update inventory
            // The walk goes on only while the next record in key order belongs to this order and
            // is a component line, so the first line of any other type, such as the next parent,
            // ends it.
            bool bFoundComponent = false;
            ((Brarara.AbstractTable)SODETAIL).Find(ref bFoundComponent, GT, 1);
            if (bFoundComponent)
                bFoundComponent = (SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber));
            if (bFoundComponent)
                bFoundComponent = SODETAIL.L_TYPE.Equals("C");

            while (bFoundComponent)
            {
                // Reset for each component so that one component's leftover cost is not carried
                // into the next one's adjustment.
                decimal dInvCost;
                dInvCost = 0;

                try
                {
                    // Get line number of the component
                    lineNumber = SODETAIL.LINE_NO;

                    // Setup Warehouse / component code
                    sCompCode = SODETAIL.ITEM.TrimEnd();
                    sCompWarehouse = SODETAIL.WAREHOUSE.TrimEnd();

                    ((Brarara.AbstractTable)SAMASTER).Clear();
                    // SAMASTER is cleared first so that no key field from an earlier search leaks
                    // into this exact-match lookup on code and warehouse.
                    SAMASTER.CODE = sCompCode;
                    SAMASTER.WAREHOUSE = sCompWarehouse;
                    ((Brarara.AbstractTable)SAMASTER).Find(ref bFoundComponent, EQ, 1);
                    // Because continue skips the advance at the bottom of the loop, this branch
                    // moves the cursor itself; without that the loop would revisit the same line
                    // forever. Skipped components also bypass the leftover-cost release below.
                    if (!bFoundComponent)
                    {
                        sErrMsg = "MidaLix.ZALROTIX.disassembleAssembly: Component " + sCompCode + " not found" + (MULTI_WAREHOUSE ? " in WH: " + sCompWarehouse : "");
                        AddError(ref dtErrors, "SOIMP124", "Client data error", sErrMsg, "W");
                        dataClass.logTrace.WriteCritical(sErrMsg);
                        // Get order number/line number of the parent (A/B/C)
                        ((Brarara.AbstractTable)SODETAIL).Find(ref bFoundComponent, GT, 1);
                        if (bFoundComponent)
                            bFoundComponent = (SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber));
                        if (bFoundComponent)
                            bFoundComponent = SODETAIL.L_TYPE.Equals("C");
                        continue;
                    }

                    // Check stock type
                    if (!(SAMASTER.TYPE == "N" || SAMASTER.TYPE == "Q"))
                    {
                        // Only stock types "N" and "Q" are processed; any other type is reported
                        // as a warning and skipped the same way as a missing component.
                        sErrMsg = "MidaLix.ZALROTIX.disassembleAssembly: Not a valid stock type on - " + SAMASTER.WAREHOUSE + "/" + SAMASTER.CODE;
                        AddError(ref dtErrors, "SOIMP125", "Client data error", "disassembleAssembly: " + sErrMsg, "W");
                        dataClass.logTrace.WriteCritical(sErrMsg);
                        // Get order number/line number of the parent (A/B/C)
                        ((Brarara.AbstractTable)SODETAIL).Find(ref bFoundComponent, GT, 1);
                        if (bFoundComponent)
                            bFoundComponent = (SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber));
                        if (bFoundComponent)
                            bFoundComponent = SODETAIL.L_TYPE.Equals("C");
                        continue;
                    }

                    ((Brarara.AbstractTable)SAMASTER).Reread();

                    // Get component quantity
                    try
                    {
                        // If reading the quantity throws, the component is costed as zero units.
                        dCompQty = SODETAIL.QUANTITY;
                    }
                    catch
                    {
                        dCompQty = 0;
                    }
                    // Calculate inventory cost
                    if (SYSCONT.SO_COST == "S")
                        dCompCost = SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT * System.Math.Abs(dCompQty);
                    else
                        dCompCost = SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT * System.Math.Abs(dCompQty);
                    // Sum component cost for Assemblies
                    dcAssemblyCost = dcAssemblyCost + dCompCost;
                    // Records the component as an inward ("I") movement under the parent code,
                    // flagged "B" for type N and "R" for type Q. The returned message is
                    // overwritten by later calls and is not checked.
                    sErrMsg = updateSoextdetBuild(sCompWarehouse, sStockCode.TrimEnd(), sCompCode.TrimEnd(), SAMASTER.LOCATION, sOrderNumber, SODETAIL.LINE_NO.ToString(), "U", "I", dCompCost, System.Math.Abs(dCompQty), sJobNumber, SAMASTER.TYPE.Equals("N") ? "B" : "R");

                    // Keep track of current values
                    decimal avg_cost_before;
                    // Average cost, last cost and on-hand are captured before recosting so that
                    // Write_Cost_Change and the SACSTCHG row can show before and after values.
                    avg_cost_before = SAMASTER.AVERAGE_COST;
                    decimal last_cost_before;
                    last_cost_before = SAMASTER.LAST_COST;
                    decimal on_hand_before;
                    on_hand_before = SAMASTER.ON_HAND;

                    decimal dCompCostPerUnit;
                    // The per-unit cost takes its sign from the quantity, because dCompCost is
                    // built from the absolute quantity: 6.00 over 5 gives 1.20, over -5 gives
                    // -1.20.
                    dCompCostPerUnit = dCompCost / dCompQty;
                    // Under standard costing, a type Q item with allocation method "A" is recosted
                    // at its current average cost instead of the derived figure.
                    if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
                        dCompCostPerUnit = SAMASTER.AVERAGE_COST;

                    // dInvCost comes back by reference; if it rounds to a nonzero amount, the
                    // down-stock adjustment after the try block posts it.
                    NexSAC.CALC_NEW_STOCK_AVG_COST(dCompQty, dCompCostPerUnit, ref dInvCost, ref SYSCONT, ref SAMASTER);

                    // Only type Q reaches this branch, since N and Q are the only types let
                    // through, so type N items get no MTD/YTD component counts and no stock-level
                    // change.
                    if (SAMASTER.TYPE != "N")
                    {
                        // Update MTD and YTD comp qty's
                        SAMASTER.MTD_COMP_QTY -= dCompQty;
                        SAMASTER.YTD_COMP_QTY -= dCompQty;
                    }

                    ((Brarara.AbstractTable)SAMASTER).Save();

                    // Update stock level
                    if (SAMASTER.TYPE != "N")
                    {
                        // The component quantity goes to updateStockLevel with its own sign and
                        // the final flag true, whereas the parent below is passed the negated
                        // quantity and false.
                        sErrMsg = updateStockLevel(sCompWarehouse.TrimEnd(), sCompCode.TrimEnd(), dCompQty, dCompQty, 0, true);
                    }

                    // Write cost change
                    Write_Cost_Change(avg_cost_before, SAMASTER.AVERAGE_COST, last_cost_before, SAMASTER.LAST_COST, false);
                    // The cost-change row is tied to the parent's line number and stores the
                    // on-hand figure captured before recosting.
                    if (SAVE_COST_CHANGE)
                    {
                        // Write cost change
                        SACSTCHG.TRAN_TYPE = "SD";
                        SACSTCHG.CHG_TYPE = "I";
                        SACSTCHG.TRAN_NO = sOrderNumber;
                        SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
                        SACSTCHG.ON_HAND = on_hand_before;
                        SACSTCHG.QUANTITY = dCompQty;
                        SACSTCHG.COST = dCompCost;
                        SACSTCHG.EDIT_STATUS = 11.00M;
                        ((Brarara.AbstractTable)SACSTCHG).Save();
                    }

                    if (OVERWRITE_SO)
                    {
                        // With OVERWRITE_SO set, the component line is deleted from SODETAIL by
                        // order and line number once its stock has been posted.
                        dataClass.ExecuteNonQuery("DELETE FROM SODETAIL WHERE [ORDER_NO] = @Param1 AND [LINE_NO] = @Param2", sOrderNumber, lineNumber);
                    }
                    ((Brarara.AbstractTable)SAMASTER).Unlock();

                }
                catch (System.Exception exc)
                {
                    // An exception in one component is logged and passed to TranUpdateException,
                    // and the walk still goes on to the next line.
                    dataClass.logTrace.WriteException(exc);
                    TranUpdateException("ZALROTIX.DisassembleAssembly1: Ex: " + exc.Message.ToString());
                }

                // Release any remaining down stock
                if (System.Math.Round(dInvCost, 2, MidpointRounding.AwayFromZero) != 0)
                {
                    // Runs when the leftover cost rounds to at least a cent: 0.004 rounds to 0.00
                    // and is dropped, while 0.005 rounds to 0.01 and is posted against the
                    // component's warehouse.
                    int retVal;
                    retVal = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dInvCost, SAMASTER.WAREHOUSE, sOrderNumber, Convert.ToDecimal(sLineNumber), ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT);
                }

                // Get order number/line number of the parent (A/B/C)
                ((Brarara.AbstractTable)SODETAIL).Find(ref bFoundComponent, GT, 1);
                // Moves to the next line and applies the same order and component checks that
                // control the loop.
                if (bFoundComponent)
                    bFoundComponent = (SODETAIL.ORDER_NO.Trim().Equals(sOrderNumber));
                if (bFoundComponent)
                    bFoundComponent = SODETAIL.L_TYPE.Equals("C");
            }
            #endregion

            #region Update parent inventory
            ((Brarara.AbstractTable)SODETAIL).Clear();
            // The walk has moved the cursor past the parent, so the parent line is found again by
            // order number and the line number saved on entry.
            SODETAIL.ORDER_NO = sOrderNumber;
            SODETAIL.LINE_NO = dLineNo;
            ((Brarara.AbstractTable)SODETAIL).Find(ref FOUND, EQ, 1);

            bool bFound;
            bFound = false;
            ((Brarara.AbstractTable)SAMASTER).Clear();
            // The parent item is looked up by the warehouse and stock code passed in, not by the
            // fields of the SODETAIL line.
            SAMASTER.CODE = sStockCode;
            SAMASTER.WAREHOUSE = sWarehouse;
            ((Brarara.AbstractTable)SAMASTER).Find(ref bFound, EQ, 1);
            if (!bFound)
            {
                AddError(ref dtErrors, "SOIMP127", "Client data error", "disassembleAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode, "W");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.disassembleAssembly: Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode);
                // A missing parent master returns this message instead of "OK", after the
                // component postings have already been saved.
                return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
            }
            if (!(SAMASTER.TYPE == "N" || SAMASTER.TYPE == "Q"))
            {
                sErrMsg = "Not a valid stock type on (Assembly) - " + sWarehouse + "/" + sStockCode;
                AddError(ref dtErrors, "SOIMP128", "Client data error", "disassembleAssembly: " + sErrMsg, "W");
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.disassembleAssembly: " + sErrMsg);
                // The parent is checked against the same N/Q rule as its components; any other
                // type returns the message.
                return sErrMsg;
            }


            decimal dCost;
            dCost = 0;

            try
            {
                ((Brarara.AbstractTable)SAMASTER).Reread();
                // Records the parent as an outward ("O") movement. With an empty assembly code,
                // updateSoextdetBuild leaves its B_ warehouse and location blank, and the cost is
                // the summed component cost.
                sErrMsg = updateSoextdetBuild(sWarehouse, "", sStockCode.TrimEnd(), sLocation.TrimEnd(), sOrderNumber, sLineNumber, "U", "O", dcAssemblyCost, System.Math.Abs(dQuantity), sJobNumber, "R");

                // Keep track of current values
                decimal avg_cost_before;
                avg_cost_before = SAMASTER.AVERAGE_COST;
                decimal last_cost_before;
                last_cost_before = SAMASTER.LAST_COST;
                decimal on_hand_before;
                on_hand_before = SAMASTER.ON_HAND;

                // SAMASTER.AVERAGE_COST & SAMASTER.LAST_COST are cost per unit
                decimal dAssemblyComponentCostPerUnit;
                // Per-unit cost is the summed component cost over the parent quantity, e.g. 30.00
                // over 5 units gives 6.00.
                dAssemblyComponentCostPerUnit = dcAssemblyCost / dQuantity;
                if (SYSCONT.SO_COST.Equals("S") && SAMASTER.TYPE.Equals("Q") && SAMASTER.ALLOC_METHOD.Equals("A"))
                    dAssemblyComponentCostPerUnit = SAMASTER.AVERAGE_COST;

                // This uses the DOWN variant of the average-cost routine, and any leftover cost it
                // leaves in dCost is released below.
                NexSAC.CALC_NEW_STOCK_AVG_COST_DOWN(dQuantity, dAssemblyComponentCostPerUnit, ref dCost, ref SYSCONT, ref SAMASTER);

                ((Brarara.AbstractTable)SAMASTER).Save();

                // Update stock level
                if (SAMASTER.TYPE != "N")
                {
                    // The negated quantity takes the parent out of stock, for example 5 units are
                    // passed as -5.
                    sErrMsg = updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), -dQuantity, -dQuantity, 0, false);
                }

                // Write cost change
                Write_Cost_Change(avg_cost_before, SAMASTER.AVERAGE_COST, last_cost_before, SAMASTER.LAST_COST, false);

                if (SAVE_COST_CHANGE)
                {
                    // Assembly cost changes
                    SACSTCHG.TRAN_TYPE = "SD";
                    SACSTCHG.CHG_TYPE = "I";
                    SACSTCHG.TRAN_NO = sOrderNumber;
                    SACSTCHG.LINE_NO = Convert.ToDecimal(sLineNumber);
                    SACSTCHG.ON_HAND = on_hand_before;
                    // Quantity and cost are both logged negated, so a parent of 5 units costed at
                    // 30.00 is recorded as -5 and -30.00.
                    SACSTCHG.QUANTITY = -dQuantity;
                    SACSTCHG.COST = -dcAssemblyCost;
                    SACSTCHG.EDIT_STATUS = 11.00M;
                    ((Brarara.AbstractTable)SACSTCHG).Save();
                }

                ((Brarara.AbstractTable)SAMASTER).Unlock();

            }
            catch (System.Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                TranUpdateException("ZALROTIX.DisassembleAssembly2: Ex: " + exc.Message.ToString());
            }

            // Release any remaining down stock
            if (System.Math.Round(dCost, 2, MidpointRounding.AwayFromZero) != 0)
            {
                // Same rounding rule as for the components: only a leftover that rounds to a
                // nonzero cent is posted.
                int retVal;
                retVal = NexSAC.CALC_NEW_AVG_NEG_STOCK_ADJUSTMENT(ref dCost, SAMASTER.WAREHOUSE, sOrderNumber, Convert.ToDecimal(sLineNumber), ref SYSCONT, ref SYSDEFLT, ref SAMASTER, ref SAEXTDET, ref ARMASTER, ref ARDISSEC, ref ARTRANS, ref ARGLINT);
            }
            #endregion

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.disassembleAssembly - LogPoint: 59999");
            // Exceptions caught in either try block are reported through TranUpdateException, not
            // through this return value.
            return "OK";
        }

        /// <summary>
        /// Writes one SAEXTDET detail row and one SATRANS transaction row for a single stock
        /// movement and always returns "OK". An empty sAssCode marks a movement with no parent
        /// assembly, which blanks the B_ warehouse and location.
        /// </summary>
        private string updateSoextdetBuild(string sWarehouse, string sAssCode, string sStockCode, string sLocation, string sOrderNumber, string sLineNumber, string sType, string sInOut, decimal dCost, decimal dQuantity, string sJobNumber, string sDuplicated)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSoextdetBuild - LogPoint: 50000");
            #region Write extra details to SAEXTDET
            ((Brarara.AbstractTable)SAEXTDET).Clear();
            SAEXTDET.TYPE = sType;
            // TRAN_TYPE is blank when bCyretro is set, and also when bSilent is set. Otherwise it
            // is "O".
            if (bCyretro)
                SAEXTDET.TRAN_TYPE = string.Empty;
            else
                SAEXTDET.TRAN_TYPE = bSilent ? string.Empty : "O";
            SAEXTDET.IN_OUT = sInOut;
            // Both rows are dated with today's date rather than a date from the order.
            SAEXTDET.DATE = System.DateTime.Today.Date;
            SAEXTDET.TRAN_NO = sOrderNumber;
            // The line number arrives as text; Convert.ToDecimal throws a FormatException if it is
            // not numeric.
            SAEXTDET.LINE_NO = Convert.ToDecimal(sLineNumber);
            SAEXTDET.SUB_LINE = 0.00M;
            SAEXTDET.B_WAREHOUSE = sAssCode == "" ? "" : sWarehouse;
            SAEXTDET.B_STOCK_CODE = sAssCode;
            SAEXTDET.B_LOCATION = sAssCode == "" ? "" : sLocation;
            SAEXTDET.WAREHOUSE = sWarehouse;
            SAEXTDET.STOCK_CODE = sStockCode;
            SAEXTDET.LOCATION = sLocation;
            SAEXTDET.REFERENCE = sJobNumber;
            SAEXTDET.QUANTITY = dQuantity;
            SAEXTDET.COST = dCost;
            // Period and year come from the SYSCONT record that is current at the time of the
            // call.
            SAEXTDET.PERIOD = SYSCONT.SA_PERIOD;
            SAEXTDET.YEAR = SYSCONT.SA_FIN_YEAR;
            SAEXTDET.OPERATOR = "WEBIMPORT";
            SAEXTDET.DUPLICATED = sDuplicated;
            SAEXTDET.EDIT_STATUS = 11.00M;
            ((Brarara.AbstractTable)SAEXTDET).Save();
            #endregion
            #region Write SATRANS
            ((Brarara.AbstractTable)SATRANS).Clear();
            SATRANS.TYPE = "ST";
            SATRANS.DATE = System.DateTime.Today.Date;
            SATRANS.TRAN_NO = sOrderNumber;
            SATRANS.LINE_NO = Convert.ToDecimal(sLineNumber);
            SATRANS.WAREHOUSE = sWarehouse;
            SATRANS.CODE = sStockCode;
            // The transaction reference is the order number with a "#R" prefix.
            SATRANS.REFERENCE = "#R" + sOrderNumber;
            SATRANS.QTY = dQuantity;
            SATRANS.COST = dCost;
            // An outward movement ("O") goes from status 1 to 2; any other direction goes from 0
            // to 1.
            SATRANS.FROM_STATUS = sInOut.Equals("O") ? 1 : 0;
            SATRANS.TO_STATUS = sInOut.Equals("O") ? 2 : 1;
            SATRANS.EDIT_STATUS = 11.00M;
            ((Brarara.AbstractTable)SATRANS).Save();
            #endregion
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.updateSoextdetBuild - LogPoint: 59999");
            return "OK";
        }

        /// <summary>
        /// Opens the tables used for cancellation. An exception while opening is logged as
        /// SOIMP013, and then every table is checked for a table number of 1 or more, which adds
        /// SOIMP014 if any failed, so one failure can produce both errors.
        /// </summary>
        internal void CancelOpenTables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOpenTables - LogPoint: 50000");
            try
            {
                ((Brarara.AbstractTable)ARMASTER).Open();
                ((Brarara.AbstractTable)SABATCH).Open();
                ((Brarara.AbstractTable)SABATEXT).Open();
                ((Brarara.AbstractTable)SADEPEND).Open();
                ((Brarara.AbstractTable)SACSTCHG).Open();
                ((Brarara.AbstractTable)SAEXTDET).Open();
                ((Brarara.AbstractTable)SAMASTER).Open();
                ((Brarara.AbstractTable)SASTKLOC).Open();
                ((Brarara.AbstractTable)SATRANS).Open();
                ((Brarara.AbstractTable)SOBAKORD).Open();
                ((Brarara.AbstractTable)SODETAIL).Open();
                ((Brarara.AbstractTable)SOHEADER).Open();
                ((Brarara.AbstractTable)ARTRANS).Open();
                ((Brarara.AbstractTable)ARGLINT).Open();
                ((Brarara.AbstractTable)ARDISSEC).Open();
            }
            catch (System.Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                AddError(ref dtErrors, "SOIMP013", "System error", "Cannot open Nexus Tables - " + exc.Message.ToString(), "I");
            }

            if (!(ARMASTER.TableNumber() >= 1
                && SABATCH.TableNumber() >= 1
                && SABATEXT.TableNumber() >= 1
                && SADEPEND.TableNumber() >= 1
                && SACSTCHG.TableNumber() >= 1
                && SAEXTDET.TableNumber() >= 1
                && SAMASTER.TableNumber() >= 1
                && SASTKLOC.TableNumber() >= 1
                && SATRANS.TableNumber() >= 1
                && SOBAKORD.TableNumber() >= 1
                && SODETAIL.TableNumber() >= 1
                && SOHEADER.TableNumber() >= 1
                && ARTRANS.TableNumber() >= 1
                && ARGLINT.TableNumber() >= 1
                && ARDISSEC.TableNumber() >= 1))
            {
                AddError(ref dtErrors, "SOIMP014", "System error", "Cannot open Nexus Tables", "I");
            }

            // Column ordinals are cached in fields for later by-position access; these lookups run
            // even when the open checks above failed.
            samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
            armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
            armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
            armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
            artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelOpenTables - LogPoint: 59999");
        }

        /// <summary>
        /// Closes the same fifteen tables that CancelOpenTables opens, then the price, discount and
        /// tax connection.
        /// </summary>
        internal void CancelCloseTables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelCloseTables - LogPoint: 50000");
            ((Brarara.AbstractTable)ARMASTER).Close();
            ((Brarara.AbstractTable)SABATCH).Close();
            ((Brarara.AbstractTable)SABATEXT).Close();
            ((Brarara.AbstractTable)SADEPEND).Close();
            ((Brarara.AbstractTable)SACSTCHG).Close();
            ((Brarara.AbstractTable)SAEXTDET).Close();
            ((Brarara.AbstractTable)SAMASTER).Close();
            ((Brarara.AbstractTable)SASTKLOC).Close();
            ((Brarara.AbstractTable)SATRANS).Close();
            ((Brarara.AbstractTable)SOBAKORD).Close();
            ((Brarara.AbstractTable)SODETAIL).Close();
            ((Brarara.AbstractTable)SOHEADER).Close();
            ((Brarara.AbstractTable)ARTRANS).Close();
            ((Brarara.AbstractTable)ARGLINT).Close();
            ((Brarara.AbstractTable)ARDISSEC).Close();
            PriceDiscTaxCloseConnection();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CancelCloseTables - LogPoint: 59999");
        }

        internal string FindOrder(string sOrderNumber)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindOrder - LogPoint: 50000");
            // Both tables are cleared first, so an order that is not found leaves them empty
            // instead of holding the previous order.
            dtSoheader.Clear();
            dtSodetail.Clear();
            dataClass.PopulateHeaderTable("SELECT * FROM SOHEADER WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSoheader);
            if (!(dtSoheader.Rows.Count > 0))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.FindOrder: Order not found");
                return "Order not found";
            }
            // Detail lines are loaded only after the header query has returned at least one row.
            dataClass.PopulateDetailTable("SELECT * FROM SODETAIL WHERE ORDER_NO = @Param", sOrderNumber.TrimEnd(), ref dtSodetail);
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.FindOrder - LogPoint: 59999");
            return "OK";
        }

        #region xConvertSalesOrderToInvoice
        /// <summary>
        /// Each overload stores the caller's DataSet in the dsReturn field and sets
        /// RELEASE_ORDER_ON_HOLD before delegating; overloads without an on-hold flag set it to
        /// false.
        /// </summary>
        public int ReleaseSalesOrder(string sOrderNumber, ref DataSet dsReturn)
        {
            this.dsReturn = dsReturn;
            RELEASE_ORDER_ON_HOLD = false;
            return ReleaseSalesOrder_Internal(sOrderNumber, string.Empty);
        }

        public int ReleaseSalesOrder(string sOrderNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn)
        {
            this.dsReturn = dsReturn;
            RELEASE_ORDER_ON_HOLD = bReleaseOrderOnHold;
            return ReleaseSalesOrder_Internal(sOrderNumber, string.Empty);
        }

        /// <summary>
        /// Overloads that take an invoice number pass it through; the others pass an empty string.
        /// </summary>
        public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, ref DataSet dsReturn)
        {
            this.dsReturn = dsReturn;
            RELEASE_ORDER_ON_HOLD = false;
            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber);
        }

        public int ReleaseSalesOrder(string sOrderNumber, string sInvoiceNumber, bool bReleaseOrderOnHold, ref DataSet dsReturn)
        {
            this.dsReturn = dsReturn;
            RELEASE_ORDER_ON_HOLD = bReleaseOrderOnHold;
            return ReleaseSalesOrder_Internal(sOrderNumber, sInvoiceNumber);
        }

        internal string ReleaseOrderInitialise()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderInitialise - LogPoint: 50000");
            // The flag is set to 0 first and to 1 only at the end, so any early return leaves it
            // at 0.
            iReleaseOrderInitialised = 0;
            string ret;
            // SOEDIInitialise must return exactly "OK"; any other text is logged and returned
            // as-is.
            ret = SOEDIInitialise();
            if (ret.CompareTo("OK") != 0)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: " + ret);
                return ret;
            }

            try
            {
                ((Brarara.AbstractTable)SYSCONT).Open();
                ((Brarara.AbstractTable)SYSVARS).Open();
                ((Brarara.AbstractTable)APCHEQUE).Open();
            }
            catch (System.Exception exc)
            {
                dataClass.logTrace.WriteException(exc);
                return "Cannot open Nexus Table - " + exc.Message.ToString();
            }

            // Opening without an exception is not enough; each table must also report a table
            // number of 1 or more.
            if (!(SYSCONT.TableNumber() >= 1
                && SYSVARS.TableNumber() >= 1
                && APCHEQUE.TableNumber() >= 1))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: Cannot open Nexus Table");
                return "Cannot open Nexus Table";
            }

            syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");
            ((Brarara.AbstractTable)SYSCONT).Clear();
            ((Brarara.AbstractTable)SYSCONT).Find(ref FOUND, GT, 0);
            if (!FOUND)
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ReleaseOrderInitialise: No records found in SYSCONT");
                return "No records found in SYSCONT";
            }

            // These install flags decide which SM tables ReleaseSalesOrderCloseTables closes.
            SYSCONT_SM_INSTALL = SYSCONT.SM_INSTALL.Equals("Y");
            SYSCONT_CM_INSTALL = SYSCONT.CM_INSTALL.Equals("Y");
            iReleaseOrderInitialised = 1;
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseOrderInitialise - LogPoint: 59999");
            return "OK";
        }

        internal void ReleaseSalesOrderCloseTables()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrderCloseTables - LogPoint: 50000");
            ((Brarara.AbstractTable)SYSCONT).Close();
            ((Brarara.AbstractTable)SYSVARS).Close();
            ((Brarara.AbstractTable)APCHEQUE).Close();
            ((Brarara.AbstractTable)SYSDEFLT).Close();
            ((Brarara.AbstractTable)SYSDESC).Close();
            ((Brarara.AbstractTable)SYSLOGON).Close();
            ((Brarara.AbstractTable)SYSEXCHN).Close();
            ((Brarara.AbstractTable)SOHEADER).Close();
            ((Brarara.AbstractTable)SODETAIL).Close();
            ((Brarara.AbstractTable)SOBAKORD).Close();
            ((Brarara.AbstractTable)SAMASTER).Close();
            ((Brarara.AbstractTable)SAEXTDET).Close();
            ((Brarara.AbstractTable)SABATCH).Close();
            ((Brarara.AbstractTable)SASTKLOC).Close();
            ((Brarara.AbstractTable)SADEPEND).Close();
            ((Brarara.AbstractTable)SACSTCHG).Close();
            // SMCURENT and SMHISTRY are closed only when both the SM and CM install flags are set,
            // and SMWKSHIS and SMCUSPRO only when SM is set. The flags keep whatever values they
            // last had if initialisation stopped before setting them.
            if (SYSCONT_SM_INSTALL && SYSCONT_CM_INSTALL)
            {
                ((Brarara.AbstractTable)SMCURENT).Close();
                ((Brarara.AbstractTable)SMHISTRY).Close();
            }
            if (SYSCONT_SM_INSTALL)
            {
                ((Brarara.AbstractTable)SMWKSHIS).Close();
                ((Brarara.AbstractTable)SMCUSPRO).Close();
            }
            ((Brarara.AbstractTable)ARMASTER).Close();
            ((Brarara.AbstractTable)ARDISSEC).Close();
            ((Brarara.AbstractTable)ARTRANS).Close();
            ((Brarara.AbstractTable)ARDETAIL).Close();
            ((Brarara.AbstractTable)ARGLINT).Close();
            ((Brarara.AbstractTable)ARPAYMNT).Close();
            ((Brarara.AbstractTable)ARHISHEA).Close();
            ((Brarara.AbstractTable)ARHISDET).Close();
            ((Brarara.AbstractTable)ARDEBSTK).Close();
            ((Brarara.AbstractTable)ARSALES).Close();
            ((Brarara.AbstractTable)SABATEXT).Close();
            ((Brarara.AbstractTable)SAPRDGRP).Close();
            ((Brarara.AbstractTable)SATRANS).Close();
            ((Brarara.AbstractTable)SYSDTTAX).Close();
            ((Brarara.AbstractTable)SYSTAXT).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[0]).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[1]).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[2]).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[3]).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[4]).Close();
            ((Brarara.AbstractTable)SYSDTTAXCOPIES[5]).Close();
            // The price, discount and tax connection is closed last, after all the tables.
            PriceDiscTaxCloseConnection();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ReleaseSalesOrderCloseTables - LogPoint: 59999");
        }
        #endregion
    }
}
