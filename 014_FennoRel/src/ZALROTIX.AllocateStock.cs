/*
 * Allocates stock for one sales-order line held in the shared record buffers (SODETAIL, SAMASTER,
 * SYSCONT) and records the outcome in SHIP_QTY and the item's stock totals. AllocateStockCL is the
 * entry point: it first calls setNegativeFlag, then chooses a strategy per item, either walking
 * batches with SelectFromBatchesCL or walking stock locations with SelectFromLocationsCL. Both
 * selection methods create detail records through the CreateExtDet helpers as they work down the
 * outstanding quantity. The outstanding quantity BL_QTY, the cursor flag FOUND, the counters
 * BL_L_COUNT and BL_B_COUNT and the buffer positions are shared fields, so each step depends on
 * what the previous one left in them. CreateBoCL separately writes or updates the back-order
 * record for the current line.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;
using SYCLDMOD;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        #region Should Create BO
        /// <summary>
        /// Runs only when the system allows back orders and the customer's TAKES_BO is anything but
        /// N, so a blank value counts as accepting them. The back-order record is keyed by debtor,
        /// order number and line number from SODETAIL. A new record also takes branch, item and,
        /// with multiple warehouses, warehouse, while an existing one is reread before its quantity
        /// is set. BO_QTY is replaced, not added to, so calling this again for the same line
        /// updates that record with the latest SODETAIL.BO_QTY.
        /// </summary>
        internal void CreateBoCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateBoCL - LogPoint: 50000");
            if (SYSCONT.SO_BACK_ORDER == "Y" && ARMASTER.TAKES_BO != "N")
            {
                SOBAKORD.Clear();

                SOBAKORD.DEBTOR = SODETAIL.DEBTOR;
                SOBAKORD.ORDER_NO = SODETAIL.ORDER_NO;
                SOBAKORD.LINE_NO = SODETAIL.LINE_NO;
                SOBAKORD.Find(ref FOUND, EQ, 2);

                if (!FOUND)
                {
                    SOBAKORD.BRANCH = SODETAIL.BRANCH;
                    SOBAKORD.ITEM = SODETAIL.ITEM;
                    if (MULTI_WAREHOUSE)
                        SOBAKORD.WAREHOUSE = SODETAIL.WAREHOUSE;
                }
                else
                {
                    SOBAKORD.Reread();
                }

                SOBAKORD.BO_QTY = SODETAIL.BO_QTY;
                SOBAKORD.Save();
                // FOUND is a shared field and is forced true after the save, so code reading it
                // after this call sees true whether or not the record already existed.
                FOUND = true;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateBoCL - LogPoint: 59999");
        }
        #endregion

        #region Set Negative Flag
        /// <summary>
        /// Sets NEGATIVE_OK and NEGATIVE_STOCK together from the first setting that is exactly Y or
        /// N after trimming: the warehouse's ALLOW_NEG, then the product group's NEGATIVE, then the
        /// system SO_NEGATIVE, where Y or A allow negatives. A missing row or database null reads
        /// as an empty string and falls through to the next level, so a warehouse with ALLOW_NEG
        /// blank defers to its product group.
        /// </summary>
        internal void setNegativeFlag()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 50000");
            string allowNeg = "";
            // SAMASTER.WAREHOUSE must not be null before this call, because it is trimmed to form
            // the query parameter.
            object sScalar = dataClass.ExecuteScalar("SELECT [ALLOW_NEG] FROM SAWHOUSE WHERE CODE = @Param", SAMASTER.WAREHOUSE.Trim());
            if (sScalar != null && sScalar != DBNull.Value)
                allowNeg = (string)sScalar;

            if (allowNeg.Trim().Equals("N"))
            {
                NEGATIVE_OK = false;
                NEGATIVE_STOCK = false;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59000");


            }
            else if (allowNeg.Trim().Equals("Y"))
            {
                NEGATIVE_OK = true;
                NEGATIVE_STOCK = true;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59001");
            }
            else
            {
                string negative = "";
                sScalar = dataClass.ExecuteScalar("SELECT [NEGATIVE] FROM SAPRDGRP WHERE CODE = @Param", SAMASTER.PROD_GROUP.Trim());
                if (sScalar != null && sScalar != DBNull.Value)
                    negative = (string)sScalar;

                if (negative.Trim().Equals("N"))
                {
                    NEGATIVE_OK = false;
                    NEGATIVE_STOCK = false;
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59002");
                }
                else if (negative.Trim().Equals("Y"))
                {
                    NEGATIVE_OK = true;
                    NEGATIVE_STOCK = true;
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59003");
                }
                else
                {
                    // Unlike the two lookups above, SO_NEGATIVE is compared untrimmed. Example:
                    // SO_NEGATIVE A gives both flags true; N, blank or any other value gives both
                    // false.
                    NEGATIVE_OK = ((SYSCONT.SO_NEGATIVE == "Y") || (SYSCONT.SO_NEGATIVE == "A"));
                    NEGATIVE_STOCK = ((SYSCONT.SO_NEGATIVE == "Y") || (SYSCONT.SO_NEGATIVE == "A"));
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.setNegativeFlag - LogPoint: 59004");
                }
            }
        }

        #endregion

        #region Allocate Stock

        /// <summary>
        /// Entry point for allocating one line. Errors are appended to dtErrors rather than thrown,
        /// so an assembly build failure is logged and the allocation still goes ahead.
        /// setNegativeFlag must run first because location selection reads NEGATIVE_STOCK.
        /// </summary>
        internal void AllocateStockCL(DataTable dtErrors)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateStockCL - LogPoint: 50000");
            setNegativeFlag();
            // For type N items no stock is touched: SHIP_QTY is simply what remains after the
            // back-ordered quantity, e.g. ordered 10 with 4 back-ordered ships 6, or zero for a
            // forward order.
            if (SAMASTER.TYPE == "N")
            {
                SOHEADER.Reread();
                SHIP_QTY = READ_ORD_QTY - READ_BO_QTY;
                if (FORWARD_ORDER)
                    SHIP_QTY = new decimal(0, 0, 0, false, 2);
            }
            else
            {
                // Only assemblies flagged for building are built here; any result other than OK
                // becomes an E error row with code SOIMP600.
                if (bAssembly && bBuild)
                {
                    string sBuildResult = processAssembly(false);
                    if (!sBuildResult.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.AllocateStockCL: Assembly code (" + READ_ITEM + ") build error: " + sBuildResult);
                        AddError(ref dtErrors, "SOIMP600", "Client data error", "Assembly code (" + READ_ITEM + ") build error: " + sBuildResult, "E");
                    }
                }

                SOHEADER.Reread();

                // The order of these tests matters. Forward orders, disabled allocation and
                // unbuilt assemblies ship nothing before any allocation method is considered, and
                // components ship their full order quantity without searching batches or
                // locations.
                if (FORWARD_ORDER)
                {
                    SHIP_QTY = new decimal(0, 0, 0, false, 2);
                }
                else if (!bAllocateStock)
                {
                    SHIP_QTY = 0;
                }
                else if (bAssembly && !bBuild && !bExplode)
                {
                    // No SHIP_QTY to be created for sales of Assembly
                    // this will be created by the sales of the components
                    SHIP_QTY = 0;
                }
                else if (bComponent)
                {
                    SHIP_QTY = READ_ORD_QTY;
                }
                else if (SAMASTER.ALLOC_METHOD == "P")
                {
                    // Manual allocation ships nothing automatically and raises MANUAL_ALLOC. With
                    // SHIP_QTY zero, the line then falls into the zero-ship branch below, and its
                    // whole order quantity is added to BACK_ORDER.
                    SHIP_QTY = 0;
                    BL_COST = 0;
                    MANUAL_ALLOC = true;
                }
                else if (SAMASTER.ALLOC_METHOD == "M")
                {
                    // Method M reaches SelectFromBatchesCL, which for M looks up only the single
                    // batch named in READ_BATCH.
                    SAMASTER.Reread();
                    SelectFromBatchesCL();
                }
                else if (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U" || SYSCONT.SO_COST == "F")
                {
                    // Batch selection is used for any method other than A, for items of type U, or
                    // when SO_COST is F; only method A with a non-U item and other costing reaches
                    // location selection.
                    SAMASTER.Reread();
                    SelectFromBatchesCL();
                }
                else
                {
                    SAMASTER.Reread();
                    SelectFromLocationsCL();
                }

                // Exactly one stock update follows. Forward orders add the order quantity to
                // FORWARD_QTY, and a zero shipment adds it to BACK_ORDER. Components move SHIP_QTY
                // from AVAILABLE to ALLOCATED by direct SQL, and every other line changes the
                // buffered SAMASTER and saves it.
                if (FORWARD_ORDER)
                {
                    dataClass.ExecuteNonQuery("UPDATE SAMASTER SET [FORWARD_QTY] = [FORWARD_QTY] + @Param1 WHERE [WAREHOUSE] = @Param2" +
                    " AND [CODE] = @Param3", READ_ORD_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
                else if (SHIP_QTY == decimal.Zero)
                {
                    // A zero shipment with a zero or negative order quantity changes nothing.
                    // Example: ordered 5 with nothing shipped adds 5 to BACK_ORDER.
                    if (READ_ORD_QTY > 0)
                    {
                        sSQLUpdate.Length = 0;
                        sSQLUpdate.Append("UPDATE SAMASTER SET ");
                        sSQLUpdate.Append("[BACK_ORDER] = [BACK_ORDER] + @Param1 WHERE [WAREHOUSE] = @Param2 AND [CODE] = @Param3");
                        dataClass.ExecuteNonQuery(sSQLUpdate.ToString(),
                            READ_ORD_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                    }
                }
                else if (bComponent)
                {
                    sSQLUpdate.Length = 0;
                    sSQLUpdate.Append("UPDATE SAMASTER SET ");
                    sSQLUpdate.Append("[AVAILABLE] = [AVAILABLE] - @Param1, [ALLOCATED] = [ALLOCATED] + @Param2 ");
                    sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [CODE] = @Param4");
                    dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), 
                        SHIP_QTY, SHIP_QTY, SAMASTER.WAREHOUSE, SAMASTER.CODE);
                }
                else
                {
                    // Example: ordered 10 and shipped 7 adds 3 to BACK_ORDER, takes 7 from
                    // AVAILABLE and adds 7 to ALLOCATED; a full shipment leaves BACK_ORDER
                    // unchanged.
                    if (READ_ORD_QTY - SHIP_QTY > 0)
                        SAMASTER.BACK_ORDER = SAMASTER.BACK_ORDER + READ_ORD_QTY - SHIP_QTY;
                    SAMASTER.AVAILABLE = SAMASTER.AVAILABLE - SHIP_QTY;
                    SAMASTER.ALLOCATED = SAMASTER.ALLOCATED + SHIP_QTY;
                    SAMASTER.Save();
                }
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.AllocateStockCL - LogPoint: 59999");
            }
        }
        #endregion
        #region Select From Batches

        /// <summary>
        /// Fills BL_QTY, the order quantity less the back-ordered quantity, from the item's batches
        /// in key order. Each batch is allocated through its stock locations with CreateExtDetCL,
        /// and SHIP_QTY is set to whatever was covered.
        /// </summary>
        internal void SelectFromBatchesCL()
        {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromBatchesCL - LogPoint: 50000");
			BL_COST = 0;
            // Nothing is left to ship after back orders, so no batch is searched and BL_COST stays
            // zero.
            if (READ_ORD_QTY - READ_BO_QTY == decimal.Zero)
            {
                SHIP_QTY = 0;
            }
            else
            {
                bool updated = false;
                BL_QTY = READ_ORD_QTY - READ_BO_QTY;
                // Locations are searched by batch except when this runs for method A with a non-U
                // item, which AllocateStockCL only does when SO_COST is F; then the location scan
                // covers the item's locations regardless of batch.
                LOCATIONS_FOR_BATCHES = (SAMASTER.ALLOC_METHOD != "A" || SAMASTER.TYPE == "U");
                BL_SUB_LINE = 0;
                BL_B_COUNT = 0;
                BL_L_COUNT = 0;

                SABATCH.Clear();
                if (MULTI_WAREHOUSE)
                    SABATCH.WAREHOUSE = SAMASTER.WAREHOUSE;
                SABATCH.STOCK_CODE = SAMASTER.CODE;

                // Method E walks batches by key 3 and other methods by key 2, starting at the
                // first key not below the item. Method M reads only the requested batch, by exact
                // match.
                if (SAMASTER.ALLOC_METHOD == "E")
                    SABATCH.Find(ref FOUND, GE, 3);
                else if (SAMASTER.ALLOC_METHOD == "M")
                {
                    SABATCH.BATCH = READ_BATCH;
                    SABATCH.Find(ref FOUND, EQ, 1);
                }
                else
                    SABATCH.Find(ref FOUND, GE, 2);

                // A positioned search can land on a later item's or warehouse's record, so the
                // item and warehouse are rechecked after this and after every later step.
                if (FOUND)
                    FOUND = SABATCH.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                if (FOUND && MULTI_WAREHOUSE)
                    FOUND = SABATCH.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();

                // Each pass handles one batch. The walk stops when nothing remains, when
                // MAX_BATCHES batches with stock or MAX_LOCATIONS locations have been used, or
                // when no matching batch remains.
                while (FOUND && BL_QTY > 0 && BL_B_COUNT < MAX_BATCHES && BL_L_COUNT < MAX_LOCATIONS)
                {
                    // Batches with no available stock are passed over and do not count towards
                    // MAX_BATCHES.
                    if (SABATCH.AVAILABLE > 0)
                    {
                        BL_B_COUNT++;
                        // When the batch holds more than is needed, the item's main location
                        // (SAMASTER.LOCATION) is tried first, then the other locations in key
                        // order. The loop condition already kept BL_L_COUNT under MAX_LOCATIONS,
                        // so the main location needs no separate cap check.
                        if (SABATCH.AVAILABLE > BL_QTY)
                        {
                            SABATCH.Reread();
                            updated = false;

                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE)
                                SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES)
                                SASTKLOC.BATCH = SABATCH.BATCH;

                            SASTKLOC.LOCATION = SAMASTER.LOCATION;
                            SASTKLOC.Find(ref FOUND, EQ, 1);

                            // A location is used only if it has free stock, meaning its quantity
                            // less allocated is above zero.
                            if (FOUND && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetCL();
                                updated = true;
                            }

                            // Any remainder after the main location comes from the other locations
                            // of the same batch, skipping the main one already handled.
                            if (BL_QTY > 0)
                            {
                                SASTKLOC.Clear();
                                if (MULTI_WAREHOUSE)
                                    SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                                SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                                if (LOCATIONS_FOR_BATCHES)
                                    SASTKLOC.BATCH = SABATCH.BATCH;

                                SASTKLOC.Find(ref FOUND, GE, 1);

                                if (FOUND && LOCATIONS_FOR_BATCHES)
                                    FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                                if (FOUND)
                                    FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                                if (FOUND && MULTI_WAREHOUSE)
                                    FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();

                                while (FOUND && BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                                {
                                    if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                                    {
                                        SASTKLOC.Reread();
                                        BL_L_COUNT++;
                                        CreateExtDetCL();
                                        updated = true;
                                        
                                        // Stop scanning as soon as the requirement is met, so no
                                        // further detail is created.
                                        if (BL_QTY <= 0)
                                        {
                                            break;
                                        }
                                    }

                                    SASTKLOC.Find(ref FOUND, GT, 1);

                                    if (FOUND && LOCATIONS_FOR_BATCHES)
                                        FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                                    if (FOUND)
                                        FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                                    if (FOUND && MULTI_WAREHOUSE)
                                        FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                                }
                            }

                            // The batch record is saved only if at least one detail was created
                            // from it.
                            if (updated)
                                SABATCH.Save();
                        }
                        else
                        {
                            // When the batch holds no more than is needed, every location of the
                            // batch with free stock is used in key order, with no preference for
                            // the main location, while the batch still shows stock available.
                            SABATCH.Reread();
                            updated = false;

                            SASTKLOC.Clear();
                            if (MULTI_WAREHOUSE)
                                SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                            if (LOCATIONS_FOR_BATCHES)
                                SASTKLOC.BATCH = SABATCH.BATCH;

                            SASTKLOC.Find(ref FOUND, GE, 1);

                            if (FOUND && LOCATIONS_FOR_BATCHES)
                                FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                            if (FOUND)
                                FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                            if (FOUND && MULTI_WAREHOUSE)
                                FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();

                            while (FOUND && SABATCH.AVAILABLE > 0 && BL_L_COUNT < MAX_LOCATIONS)
                            {
                                if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                                {
                                    SASTKLOC.Reread();
                                    BL_L_COUNT++;
                                    CreateExtDetCL();
                                    updated = true;
                                }

                                SASTKLOC.Find(ref FOUND, GT, 1);

                                if (FOUND && LOCATIONS_FOR_BATCHES)
                                    FOUND = SASTKLOC.BATCH.TrimEnd() == SABATCH.BATCH.TrimEnd();
                                if (FOUND)
                                    FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                                if (FOUND && MULTI_WAREHOUSE)
                                    FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                            }

                            if (updated)
                                SABATCH.Save();
                        }

                        // Once the requirement is met the batch walk ends without moving the
                        // cursor.
                        if (BL_QTY <= 0)
                            break;
                    }

                    // Method M handles one batch only, so the walk ends after it whether or not
                    // the need was met.
                    if (SAMASTER.ALLOC_METHOD == "E")
                        SABATCH.Find(ref FOUND, GT, 3);
                    else if (SAMASTER.ALLOC_METHOD == "M")
                        break;
                    else
                        SABATCH.Find(ref FOUND, GT, 2);

                    if (FOUND)
                        FOUND = SABATCH.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = SABATCH.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();

                }

                // Example: ordered 10, back-ordered 2 and 3 still uncovered gives SHIP_QTY 5.
                SHIP_QTY = READ_ORD_QTY - READ_BO_QTY - BL_QTY;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromBatchesCL - LogPoint: 59999");
            }
        }
        #endregion
        #region Select From Locations

        /// <summary>
        /// Fills BL_QTY from the item's stock locations without batches, then sets SHIP_QTY to the
        /// covered quantity. Ordinary locations get details from CreateExtDetNoBatchCL, and the
        /// default or main location gets its detail from CreateExtDetNoBatchDefltLocnCL. Which
        /// location is preferred depends on whether the master AVAILABLE exceeds the need.
        /// DOING_NEGATIVE is cleared here and set only just before a default-location detail, so
        /// ordinary details created here always take the capped quantity.
        /// </summary>
        internal void SelectFromLocationsCL()
        {
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromLocationsCL - LogPoint: 50000");
			// The zero test is on the order quantity alone, so a line whose whole quantity is
			// back-ordered still goes through the search with BL_QTY zero.
			if (READ_ORD_QTY == 0)
            {
                SHIP_QTY = 0;
            }
            else
            {
                string defLoc = string.Empty;
                decimal dDefLocBalQty = 0;
                bool FOUND_DEF = false,
                    BOUGHT_FROM_MAIN = false;

                BL_QTY = READ_ORD_QTY - READ_BO_QTY;
                DOING_NEGATIVE = false;
                BL_SUB_LINE = 0;

                BL_L_COUNT = 0;

                // Example of this branch: need 10 with 4 free at the default location. The 4 is
                // held back, leaving BL_QTY at 6, and the other locations supply up to 6. The 4 is
                // then added back to whatever remains, and the default location gets its detail
                // last, so it covers what the others could not.
                if (SAMASTER.AVAILABLE > BL_QTY)
                {
                    // Amount available in master - try for amount available in default
                    // Try to negate amount where possible by using master loc as default
                    BOUGHT_FROM_MAIN = false;
                    defLoc = "";
                    dDefLocBalQty = 0;
                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE)
                        SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                    SASTKLOCDef.Find(ref FOUND, EQ, 1);
                    FOUND_DEF = FOUND;
                    // The default is the main location if it has a record, otherwise the first
                    // location record for the item.
                    if (!FOUND_DEF)
                    {
                        SASTKLOCDef.Clear();
                        if (MULTI_WAREHOUSE)
                            SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                        SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                        SASTKLOCDef.Find(ref FOUND, GE, 1);
                        if (FOUND)
                            FOUND = SASTKLOCDef.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                        if (FOUND && MULTI_WAREHOUSE)
                            FOUND = SASTKLOCDef.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                        FOUND_DEF = FOUND;
                    }
                    if (FOUND_DEF)
                    {
                        defLoc = SASTKLOCDef.LOCATION;
                        if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > decimal.Zero)
                        {
                            SASTKLOCDef.Reread();
                            // dDefLocBalQty is the default's free stock capped at the need, e.g.
                            // free 4 and need 10 gives 4.
                            dDefLocBalQty = Math.Min((SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED), BL_QTY);
                            BL_QTY -= dDefLocBalQty;
                        }
                    }

                    // Loop for other Locations
                    SASTKLOC.Clear();
                    if (MULTI_WAREHOUSE)
                        SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOC.Find(ref FOUND, GE, 1);
                    if (FOUND)
                        FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                    while (FOUND && BL_QTY > decimal.Zero && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > decimal.Zero)
                        {
                            // When no default was found, every location with free stock is used.
                            // Otherwise the default is skipped here because it is handled after
                            // the loop. BOUGHT_FROM_MAIN records whether the main location was
                            // used.
                            if (!FOUND_DEF)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchCL();
                                if (SASTKLOC.LOCATION == SAMASTER.LOCATION)
                                    BOUGHT_FROM_MAIN = true;
                            }
                            else if (SASTKLOC.LOCATION != defLoc)
                            {
                                SASTKLOC.Reread();
                                BL_L_COUNT++;
                                CreateExtDetNoBatchCL();
                                if (SASTKLOC.LOCATION == SAMASTER.LOCATION)
                                    BOUGHT_FROM_MAIN = true;
                            }
                        }

                        SASTKLOC.Find(ref FOUND, GT, 1);
                        if (FOUND)
                            FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                        if (FOUND && MULTI_WAREHOUSE)
                            FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                    }

                    // Take from negative stock
                    if (FOUND_DEF)
                    {
                        // The held-back amount is returned to BL_QTY before the default-location
                        // detail is written; with negative stock allowed, that detail is flagged
                        // as negative.
                        if (SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > decimal.Zero)
                        {
                            BL_QTY += dDefLocBalQty;

                            if (BL_L_COUNT < MAX_LOCATIONS)
                            {
                                BL_L_COUNT++;
                                if (NEGATIVE_STOCK)
                                    DOING_NEGATIVE = true;

                                CreateExtDetNoBatchDefltLocnCL();
                            }
                        }
                        else if (BL_QTY > 0 && NEGATIVE_STOCK && BL_L_COUNT < MAX_LOCATIONS)
                        {
                            //Just take default location
                            SASTKLOCDef.Reread();
                            // A default with no free stock is used only when negatives are allowed
                            // and a remainder exists.
                            BL_L_COUNT++;
                            DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                    else if (BL_QTY > 0 && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        // No location record was found for the item. Unless the main location
                        // already supplied stock in the loop, it is looked up again, and with
                        // negative stock allowed it takes the remainder even when no record
                        // exists.
                        if (!BOUGHT_FROM_MAIN)
                        {
                            SASTKLOCDef.Clear();
                            if (MULTI_WAREHOUSE)
                                SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                            SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                            SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                            SASTKLOCDef.Find(ref FOUND, EQ, 1);

                            if (NEGATIVE_STOCK)
                            {
                                if (FOUND)
                                    SASTKLOCDef.Reread();

                                BL_L_COUNT++;
                                DOING_NEGATIVE = true;
                                CreateExtDetNoBatchDefltLocnCL();
                            }
                            else
                            {
                                if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > decimal.Zero)
                                {
                                    SASTKLOCDef.Reread();
                                    BL_L_COUNT++;
                                    CreateExtDetNoBatchDefltLocnCL();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Stock control takes priority
                    SASTKLOC.Clear();
                    // Master stock cannot cover the need, so the other locations are used first
                    // and the main location last.
                    if (MULTI_WAREHOUSE)
                        SASTKLOC.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOC.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOC.Find(ref FOUND, GE, 1);
                    if (FOUND)
                        FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                    if (FOUND && MULTI_WAREHOUSE)
                        FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                    while (FOUND && BL_QTY > decimal.Zero && BL_L_COUNT < MAX_LOCATIONS)
                    {
                        if (SASTKLOC.LOCATION != SAMASTER.LOCATION && SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED > 0)
                        {
                            SASTKLOC.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchCL();
                        }

                        SASTKLOC.Find(ref FOUND, GT, 1);
                        if (FOUND)
                            FOUND = SASTKLOC.STOCK_CODE.TrimEnd() == SAMASTER.CODE.TrimEnd();
                        if (FOUND && MULTI_WAREHOUSE)
                            FOUND = SASTKLOC.WAREHOUSE.TrimEnd() == SAMASTER.WAREHOUSE.TrimEnd();
                    }

                    SASTKLOCDef.Clear();
                    if (MULTI_WAREHOUSE)
                        SASTKLOCDef.WAREHOUSE = SAMASTER.WAREHOUSE;
                    SASTKLOCDef.STOCK_CODE = SAMASTER.CODE;
                    SASTKLOCDef.LOCATION = SAMASTER.LOCATION;
                    SASTKLOCDef.Find(ref FOUND, EQ, 1);
                    // With negative stock allowed, the main location takes any remainder even when
                    // it has no record or no free balance, within the location cap.
                    if (NEGATIVE_STOCK)
                    {
                        if (BL_QTY > decimal.Zero && BL_L_COUNT < MAX_LOCATIONS)
                        {
                            if (FOUND)
                                SASTKLOCDef.Reread();

                            BL_L_COUNT++;
                            DOING_NEGATIVE = true;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                    else
                    {
                        // Without negative stock, the main location is used only if it has a
                        // record with free balance.
                        if (FOUND && SASTKLOCDef.QUANTITY - SASTKLOCDef.ALLOCATED > decimal.Zero)
                        {
                            SASTKLOCDef.Reread();
                            BL_L_COUNT++;
                            CreateExtDetNoBatchDefltLocnCL();
                        }
                    }
                }

                // BL_QTY is what no location covered; e.g. a need of 8 after back orders with 2
                // uncovered ships 6.
                SHIP_QTY = READ_ORD_QTY - READ_BO_QTY - BL_QTY;
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SelectFromLocationsCL - LogPoint: 59999");

            }
        }
        #endregion
        #region Create SAEXTDET - No Batch

        /// <summary>
        /// Writes one outgoing order detail (SAEXTDET) for the location SASTKLOC is positioned on,
        /// allocates its quantity there and reduces BL_QTY by it. That reduction is what ends the
        /// location loops in SelectFromLocationsCL, which rereads SASTKLOC before each call.
        /// </summary>
        internal void CreateExtDetNoBatchCL()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchCL - LogPoint: 50000");
            // The location master supplies the pick sequence for the detail.
            SALOCMAS.Clear();
            if (MULTI_WAREHOUSE)
                SALOCMAS.WAREHOUSE = SAMASTER.WAREHOUSE;
            SALOCMAS.LOCATION = SASTKLOC.LOCATION;
            SALOCMAS.Find(ref FOUND, EQ, 1);

            SAEXTDET.Clear();
            SAEXTDET.Reread();

            SAEXTDET.TYPE = "D";
            SAEXTDET.TRAN_TYPE = "O";
            SAEXTDET.IN_OUT = "O";
            // CLNDR_SA_DATE must hold a value since Value is read; only the date part is kept.
            SAEXTDET.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            SAEXTDET.TRAN_NO = SODETAIL.ORDER_NO;
            SAEXTDET.LINE_NO = SODETAIL.LINE_NO;
            // Each detail for the order line takes the next sub-line number, counting from the
            // zero set by the selection method, so details for one line do not collide.
            SAEXTDET.SUB_LINE = BL_SUB_LINE;
            BL_SUB_LINE++;
            if (MULTI_WAREHOUSE)
                SAEXTDET.WAREHOUSE = SAMASTER.WAREHOUSE;
            SAEXTDET.STOCK_CODE = SAMASTER.CODE;
            SAEXTDET.LOCATION = SASTKLOC.LOCATION;

            // Example: a location holding 12 with 7 allocated has 5 free, so with a need of 8 the
            // detail takes 5 and BL_QTY drops to 3. With DOING_NEGATIVE set, the whole need is
            // taken regardless of free stock.
            SAEXTDET.QUANTITY = Math.Min((SASTKLOC.QUANTITY - SASTKLOC.ALLOCATED), BL_QTY);
            if (DOING_NEGATIVE)
                SAEXTDET.QUANTITY = BL_QTY;

            SAEXTDET.PICK_SEQ = SALOCMAS.PICK_ORDER;
            SAEXTDET.DUPLICATED = "R";

            SAEXTDET.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
            SAEXTDET.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;

            // Cost uses standard cost when SO_COST is S and average cost otherwise, divided by the
            // costing unit and multiplied by the quantity: standard 50 per 10 units for 3 units
            // costs 15. A zero unit cost leaves COST as it stood after Clear and Reread, and
            // COSTING_UNIT must be non-zero here.
            if (SYSCONT.SO_COST == "S")
            {
                if (!SAMASTER.STANDARD_COST.Equals(new decimal(0, 0, 0, false, 2)))
                    SAEXTDET.COST = (SAMASTER.STANDARD_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
            }
            else
            {
                if (!SAMASTER.AVERAGE_COST.Equals(new decimal(0, 0, 0, false, 2)))
                    SAEXTDET.COST = (SAMASTER.AVERAGE_COST / SAMASTER.COSTING_UNIT) * SAEXTDET.QUANTITY;
            }

            // A built assembly takes its cost from dcAssemblyCost instead, replacing the per-unit
            // calculation.
            if (bAssembly && bBuild)
                SAEXTDET.COST = dcAssemblyCost;

            SAEXTDET.EDIT_STATUS = new decimal(1100, 0, 0, false, 2);
            SAEXTDET.OPERATOR = READ_OPERATOR;
            SAEXTDET.Save();

            // The allocation is recorded on the location, so later passes see less free stock
            // there.
            SASTKLOC.ALLOCATED = SASTKLOC.ALLOCATED + SAEXTDET.QUANTITY;
            SASTKLOC.Save();

            BL_QTY -= SAEXTDET.QUANTITY;
			dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateExtdetNoBatchCL - LogPoint: 59999");
        }
        #endregion
    }
}
